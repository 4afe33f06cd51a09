using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using WindLDR.GlobalPropertySheetManager.GirdProperties;
using WindLDR.GlobalPropertySheetManager.PropertyClassess;

namespace WindLDR.GlobalPropertySheetManager.Controls
{
    /// <summary>
    /// Editor of a plain text row: the text is typed in the grid, with no button.
    /// </summary>
    public class TextBoxControl : UITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.None;
        }
    }

    /// <summary>
    /// Editor of a row whose value is picked from a list of the property grid item: the list
    /// drops down below the row and a click on an item takes it.
    /// </summary>
    public abstract class DropDownListEditor : UITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.DropDown;
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            IWindowsFormsEditorService editorService = (provider == null) ? null : (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
            PropertyGridItem gridItem = (context.Instance is ExpandedProperty) ? ((ExpandedProperty)context.Instance).PropertyInfo : context.Instance as PropertyGridItem;
            if (editorService == null || gridItem == null)
            {
                return value;
            }
            ListBox listBox = new ListBox();
            listBox.BorderStyle = BorderStyle.None;
            foreach (string item in GetItems(gridItem))
            {
                listBox.Items.Add(item);
            }
            listBox.SelectedItem = (value == null) ? null : value.ToString();
            listBox.Height = listBox.ItemHeight * (Math.Min(Math.Max(listBox.Items.Count, 1), 12) + 1);
            listBox.Click += delegate { editorService.CloseDropDown(); };
            editorService.DropDownControl(listBox);
            return (listBox.SelectedItem == null) ? value : listBox.SelectedItem;
        }

        /// <summary>
        /// The items offered for the row.
        /// </summary>
        protected abstract IEnumerable<string> GetItems(PropertyGridItem gridItem);
    }

    /// <summary>
    /// Drop-down of the instructions the element can be changed to.
    /// </summary>
    public class InstructionDropDownList : DropDownListEditor
    {
        protected override IEnumerable<string> GetItems(PropertyGridItem gridItem)
        {
            return gridItem.Instrutions.Keys;
        }
    }

    /// <summary>
    /// Drop-down of the data types.
    /// </summary>
    public class DataTypeDropDownList : DropDownListEditor
    {
        protected override IEnumerable<string> GetItems(PropertyGridItem gridItem)
        {
            return gridItem.ListOfDataTypes;
        }
    }

    /// <summary>
    /// Drop-down of the repeat result (and other option) items.
    /// </summary>
    public class RepeatResultDropDown : DropDownListEditor
    {
        protected override IEnumerable<string> GetItems(PropertyGridItem gridItem)
        {
            return gridItem.ListOfRepeatResult;
        }
    }

    /// <summary>
    /// Drop-down of the counter types.
    /// </summary>
    public class CounterTypeDropDownList : DropDownListEditor
    {
        protected override IEnumerable<string> GetItems(PropertyGridItem gridItem)
        {
            return gridItem.ListOfCounterType;
        }
    }
}
