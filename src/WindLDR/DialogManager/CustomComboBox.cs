using System.Collections;
using DevComponents.DotNetBar.SuperGrid;

namespace WindLDR.DialogManager
{
    /// <summary>
    /// The drop-down list editor of the dialogs' grid cells. A cell names it as its EditorType and passes
    /// its list of choices through EditorParams; the grid then creates it with that list.
    /// </summary>
    public class CustomComboBox : GridComboBoxExEditControl
    {
        /// <summary>
        /// Creates the editor holding the choices in <paramref name="items"/>, in their order.
        /// </summary>
        public CustomComboBox(IEnumerable items) : base(items)
        {
        }
    }
}
