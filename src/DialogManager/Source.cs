using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;

namespace DialogManager
{
    /// <summary>
    /// Edits the communication data items (source) of a transmit or receive instruction: the
    /// items are listed in the given list box, one item is typed in the text box and added,
    /// replaced or deleted. On OK listOfSelectedString holds the items and numberOfbytes their
    /// count as GlobalFunctions.GetNumberOfBytes gives it.
    /// </summary>
    public class Source : Form
    {
        /// <summary>
        /// Number of data bytes of the items; set by the caller from the instruction and updated on
        /// OK.
        /// </summary>
        public int numberOfbytes;

        /// <summary>
        /// Items chosen with OK.
        /// </summary>
        public List<string> listOfSelectedString = new List<string>();

        private readonly ListBox listItems;
        private readonly TextBox txtItem = new TextBox();
        private readonly int cursorType;

        /// <summary>
        /// Builds the dialog around the list box that shows the items.
        /// </summary>
        /// <param name="guiRichEdit">list box that shows the items</param>
        /// <param name="cursorType">cursor ID of the instruction</param>
        /// <param name="tagManager">tag provider of the project</param>
        /// <param name="symbolTableID">symbol table of the program</param>
        public Source(ListBox guiRichEdit, int cursorType, ITagProvider tagManager, int symbolTableID)
        {
            XMLResourceManager resources = XMLResourceManager.Default;
            this.listItems = guiRichEdit;
            this.cursorType = cursorType;
            this.Size = new Size(420, 340);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MinimizeBox = false;
            this.MaximizeBox = false;

            listItems.SetBounds(8, 8, 300, 240);
            listItems.SelectedIndexChanged += (sender, e) => { if (listItems.SelectedItem != null) { txtItem.Text = listItems.SelectedItem.ToString(); } };
            txtItem.SetBounds(8, 256, 300, 22);

            Button btnAdd = new Button { Text = resources.GetMLString("IDS_ADD", "Add") };
            btnAdd.SetBounds(316, 8, 80, 24);
            btnAdd.Click += (sender, e) => { if (txtItem.Text.Length > 0) { listItems.Items.Add(txtItem.Text); } };
            Button btnReplace = new Button { Text = resources.GetMLString("IDS_REPLACE", "Replace") };
            btnReplace.SetBounds(316, 40, 80, 24);
            btnReplace.Click += (sender, e) => { if (listItems.SelectedIndex >= 0 && txtItem.Text.Length > 0) { listItems.Items[listItems.SelectedIndex] = txtItem.Text; } };
            Button btnDelete = new Button { Text = resources.GetMLString("IDS_DELETE", "Delete") };
            btnDelete.SetBounds(316, 72, 80, 24);
            btnDelete.Click += (sender, e) => { if (listItems.SelectedIndex >= 0) { listItems.Items.RemoveAt(listItems.SelectedIndex); } };

            Button btnOk = new Button { Text = resources.GetMLString("IDS_OK", "OK"), DialogResult = DialogResult.OK };
            btnOk.SetBounds(236, 284, 75, 24);
            btnOk.Click += (sender, e) => this.SaveItems();
            Button btnCancel = new Button { Text = resources.GetMLString("IDS_CANCEL", "Cancel"), DialogResult = DialogResult.Cancel };
            btnCancel.SetBounds(317, 284, 75, 24);
            this.Controls.AddRange(new Control[] { listItems, txtItem, btnAdd, btnReplace, btnDelete, btnOk, btnCancel });
            this.AcceptButton = btnOk;
            this.CancelButton = btnCancel;
        }

        /// <summary>
        /// Shows the given items in the list.
        /// </summary>
        public void LoadSymbol(List<string> items)
        {
            listItems.Items.Clear();
            foreach (string item in items)
            {
                listItems.Items.Add(item);
            }
        }

        private void SaveItems()
        {
            listOfSelectedString.Clear();
            foreach (object item in listItems.Items)
            {
                listOfSelectedString.Add(item.ToString());
            }
            numberOfbytes = GlobalFunctions.GetNumberOfBytes(listOfSelectedString.ToArray(), cursorType);
        }
    }
}
