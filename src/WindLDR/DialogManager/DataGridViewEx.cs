/*
 * Grid whose copy puts only plain text on the clipboard, dropping any other formats the base grid
 * offers.
 */
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;

namespace WindLDR.DialogManager
{
    public class DataGridViewEx : DataGridViewX
    {
        public override DataObject GetClipboardContent()
        {
            DataObject obj = base.GetClipboardContent();
            // Null means there is nothing to copy, so it passes through unchanged.
            if (obj == null)
            {
                return null;
            }
            else
            {
                // A new object built from the text alone carries only that one format.
                return new DataObject(DataFormats.Text, obj.GetText(TextDataFormat.Text));
            }
            
        }
    }
}
