using DevComponents.DotNetBar;
using DevComponents.Editors;
using DevComponents.DotNetBar.Controls;
using System.Windows.Forms;

namespace WindLDR.DialogManager
{
    /// <summary>
    /// This interface is used to define all the control objects to avoid 
    /// crossing of the control when the implementing class is shared between 
    /// different implementations
    /// </summary>
    public interface IFASKeyMatrixTab
    {
        /// <summary>
        /// The whole key matrix is exposed as one grid, so the row and column layout is defined
        /// wholly by the implementing class.
        /// </summary>
        DataGridView DgvKeyMatrixSettings
        {
            get;
        }
    }
}
