/*
 * Builds a find or find-and-replace dialog in code and turns every button click into one
 * OnScripReplaceTex event that carries the chosen action, both texts and the two match options.
 * The constructor lays out a shorter form for Find and a taller one with a replace row for any
 * other action. The three static fields carry the dialog's mode and last action to code outside
 * the instance. Raise is the single path from every button: it may turn Replace into Find after a
 * confirmation, skips the event when the find box is empty, and closes the form only on Cancel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using WindLDR.Globals.ResourceManagement;
using ScriptManager.Dialogs;
using WindLDR.ScriptManager.Enums;

namespace WindLDR.ScriptManager.Dialogs
{
    /// <summary>
    /// Find / Replace dialog of the script editor. Each button raises OnScripReplaceTex with the
    /// action; the editor does the search and replacement. The statics tell the editor how the
    /// dialog was used.
    /// </summary>
    public class FindAndReplaceForm : Form
    {
        /// <summary>
        /// Matches the editor may replace; -1 replaces all of them.
        /// </summary>
        public static int MatchCount;

        public static bool IsCalledFromReplaceDialog;

        /// <summary>
        /// Inside this class, ReplaceType.X still names the enum member, because C# resolves a
        /// member that has the same name as its type either way.
        /// </summary>
        public static ReplaceType ReplaceType = ReplaceType.Find;

        public event EventHandler<ReplaceTextEventArg> OnScripReplaceTex;

        private TextBox txtFind = new TextBox();
        private TextBox txtReplace = new TextBox();
        private CheckBox chkMatchCase = new CheckBox();
        private CheckBox chkWholeWord = new CheckBox();

        public FindAndReplaceForm(string displayText, ReplaceType actionType)
        {
            XMLResourceManager res = XMLResourceManager.Default;
            // Any action other than Find builds the replace layout, and the static mode flag set
            // just below stays true until the FormClosed handler at the end clears it.
            bool replace = actionType != ReplaceType.Find;
            IsCalledFromReplaceDialog = replace;
            ReplaceType = actionType;
            Text = displayText;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(420, replace ? 130 : 100);

            AddLabel(res.GetMLString("FIND_WHAT", "Find what:"), 12);
            txtFind.SetBounds(100, 12, 200, 20);
            Controls.Add(txtFind);
            // y is the top of the checkbox rows: 40 under the find box alone, or 70 when the
            // replace row takes 40.
            int y = 40;
            if (replace)
            {
                AddLabel(res.GetMLString("REPLACE_WITH", "Replace with:"), 40);
                txtReplace.SetBounds(100, 40, 200, 20);
                Controls.Add(txtReplace);
                y = 70;
            }
            chkMatchCase.Text = res.GetMLString("MATCH_CASE", "Match case");
            chkMatchCase.SetBounds(12, y, 140, 20);
            chkWholeWord.Text = res.GetMLString("MATCH_WHOLE_WORD", "Match whole word");
            chkWholeWord.SetBounds(12, y + 24, 160, 20);
            Controls.Add(chkMatchCase);
            Controls.Add(chkWholeWord);

            Button btnFind = AddButton(res.GetMLString("FIND_NEXT", "Find Next"), 12, ReplaceType.Find);
            AcceptButton = btnFind;
            if (replace)
            {
                AddButton(res.GetMLString("REPLACE_0", "Replace"), 40, ReplaceType.Replace);
                AddButton(res.GetMLString("REPLACE_ALL", "Replace All"), 68, ReplaceType.ReplaceAll);
            }
            // Cancel moves from 40 to 96 in replace mode so that it sits below Replace All at 68.
            Button btnCancel = AddButton(res.GetMLString("CANCEL", "Cancel"), replace ? 96 : 40, ReplaceType.Cancel);
            CancelButton = btnCancel;
            // Only closing resets the flag, so it stays set for as long as this form exists
            // unclosed.
            FormClosed += delegate { IsCalledFromReplaceDialog = false; };
        }

        private void AddLabel(string text, int y)
        {
            Label label = new Label();
            label.Text = text;
            label.SetBounds(12, y + 3, 88, 16);
            Controls.Add(label);
        }

        private Button AddButton(string text, int y, ReplaceType type)
        {
            Button button = new Button();
            button.Text = text;
            button.SetBounds(310, y, 98, 23);
            button.Click += delegate { Raise(type); };
            Controls.Add(button);
            return button;
        }

        private void Raise(ReplaceType type)
        {
            // The static records the clicked action before the confirmation, so after a declined
            // Replace it still reads Replace while the event carries Find.
            ReplaceType = type;
            if (type == ReplaceType.Replace && ScriptConfirmationDialogForReplace.Ask(this) == ConfirmationDialogBoxResult.No)
            {
                type = ReplaceType.Find;
            }
            if (type == ReplaceType.ReplaceAll)
            {
                MatchCount = -1;
            }
            // Empty find text ends here for every action but Cancel, after the static action and,
            // for Replace All, MatchCount have already been set.
            if (type != ReplaceType.Cancel && string.IsNullOrEmpty(txtFind.Text))
            {
                return;
            }
            if (OnScripReplaceTex != null)
            {
                OnScripReplaceTex(this, new ReplaceTextEventArg(type, txtFind.Text, txtReplace.Text, chkMatchCase.Checked, chkWholeWord.Checked));
            }
            if (type == ReplaceType.Cancel)
            {
                Close();
            }
        }
    }
}
