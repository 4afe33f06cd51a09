using System;
using System.ComponentModel;
using System.Drawing.Design;

namespace WindLDR.GlobalPropertySheetManager.Controls
{
    /// <summary>
    /// Editor of a text row with a "..." button: the button opens the selection dialog of the
    /// row (ShowInfoSelectionDialog), and the allocation number chosen there becomes the value.
    /// </summary>
    public class TextBoxWithButton : UITypeEditor
    {
        /// <summary>
        /// The value returned to the grid; the dialog replaces it with its choice.
        /// </summary>
        protected string allocationNumber = string.Empty;

        /// <summary>
        /// Display name of the row being edited.
        /// </summary>
        protected string propertyName = string.Empty;

        /// <summary>
        /// Name the row is stored under.
        /// </summary>
        protected string internalPropertyName = string.Empty;

        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }

        /// <summary>
        /// Shows the selection dialog of the row; closing it without a choice keeps the value.
        /// </summary>
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            if (value == null)
            {
                value = string.Empty;
            }
            allocationNumber = value.ToString();
            propertyName = context.PropertyDescriptor.DisplayName;
            internalPropertyName = context.PropertyDescriptor.Name;
            ShowInfoSelectionDialog(context, value);
            return allocationNumber;
        }

        /// <summary>
        /// Shows the dialog that selects the value and stores the choice in allocationNumber; a
        /// row without a dialog of its own keeps its value.
        /// </summary>
        public virtual void ShowInfoSelectionDialog(ITypeDescriptorContext context, object value)
        {
        }
    }
}
