using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace WindLDR.DialogManager
{
    /// <summary>
    /// Import Subroutine and Import User Defined Macro: the names offered, of which the ones
    /// checked are imported.
    /// </summary>
    public class ImportListDialog : PlainDialog
    {
        private readonly CheckedListBox names = new CheckedListBox { Name = "names", Width = 260, Height = 200, CheckOnClick = true };

        public ImportListDialog(string name, string key, string title, List<string> offered)
            : base(name, key, title)
        {
            names.Items.AddRange(offered.ToArray());
            AddRow(names);
            AddOkCancel();
        }

        /// <summary>
        /// The names checked, none when the dialog is cancelled.
        /// </summary>
        public List<string> ShowForImport()
        {
            return ShowDialog() == DialogResult.OK ? names.CheckedItems.Cast<string>().ToList() : new List<string>();
        }
    }
}
