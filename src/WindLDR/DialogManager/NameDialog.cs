/*
 * Asks for a new custom monitor name using PlainDialog's row and button helpers; OK accepts only a
 * trimmed, non-empty name that is the current name or not in takenNames, and otherwise shows a
 * message and stays open.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace WindLDR.DialogManager
{
    /// <summary>
    /// Rename of a custom monitor: the new name, which no other custom monitor may have.
    /// </summary>
    public class NameDialog : PlainDialog
    {
        private readonly TextBox name = new TextBox { Name = "name", Width = 200 };

        public NameDialog(List<string> takenNames, string currentName)
            : base("NameDialog", "IDS_RENAME", "Rename")
        {
            name.Text = currentName;
            AddRow(Caption("IDS_NAME", "Name:"), name);
            Button ok = Command("btnOk", "OK_0", "OK", (s, e) =>
            {
                string text = name.Text.Trim();
                // The check uses the trimmed text and List.Contains, which is case-sensitive, so "
                // Monitor " is accepted when the current name is "Monitor".
                if (text.Length == 0 || text != currentName && takenNames.Contains(text))
                {
                    MessageBox.Show(this, Resource("IDS_NAME_IN_USE", "Enter a name that is not in use."), Text);
                    return;
                }
                DialogResult = DialogResult.OK;
            });
            AddOkCancel(ok);
        }

        public string NewName
        {
            // Trims again, so the caller gets the same text OK checked.
            get { return name.Text.Trim(); }
        }
    }
}
