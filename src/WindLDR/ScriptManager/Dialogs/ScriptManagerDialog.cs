/*
 * Lists the scripts of an IScriptTable in a details ListView and lets the user add, edit or delete
 * them through the shared ScriptHandler editor. Each list item's Tag holds the script number,
 * which SelectedScriptId reads back, and after every change FillList rebuilds the whole list from
 * the table and reselects the affected number. Before the editor opens, the table's current keys
 * are copied into ScriptHandler.Instance.UsedScriptNos. The table changes only when the editor
 * returns OK, while this dialog's OK and Cancel just close it and leave the caller to read
 * SelectedScriptId.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindLDR.ScriptManager.Enums;
using WindLDR.ScriptManager.Interfaces;

namespace WindLDR.ScriptManager.Dialogs
{
    /// <summary>
    /// "Script Manager": lists the scripts of the project's script table and opens the script
    /// editor to add or edit one; OK gives the number of the selected script (for the SCRPT
    /// instruction), otherwise 0.
    /// </summary>
    public class ScriptManagerDialog : Form
    {
        /// <summary>
        /// Topic number handed unchanged to GlobalFunctions.ShowHelp.
        /// </summary>
        private const int HelpTopicId = 887;

        private IScriptTable scriptTable;
        private ListView lstScripts = new ListView();
        private XMLResourceManager res = XMLResourceManager.Default;

        public ScriptManagerDialog(IScriptTable scriptTable, int selectedScriptId)
        {
            this.scriptTable = scriptTable;
            Text = res.GetMLString("SCRIPT_MANAGER", "Script Manager");
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            ShowInTaskbar = false;
            // Windows shows the caption help button only while both the minimize and maximize
            // buttons are hidden, which the lines around this one ensure.
            HelpButton = true;
            MaximizeBox = false;
            ClientSize = new Size(560, 320);

            lstScripts.View = View.Details;
            lstScripts.FullRowSelect = true;
            lstScripts.HideSelection = false;
            lstScripts.MultiSelect = false;
            lstScripts.SetBounds(12, 12, 440, 296);
            // The list is anchored on all sides and the dialog keeps its default sizable border,
            // so the list grows with the window while AddButton keeps the buttons on the right.
            lstScripts.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            lstScripts.Columns.Add(res.GetMLString("SCRIPT_NO", "No."), 45);
            lstScripts.Columns.Add(res.GetMLString("SCRIPT_NAME", "Name"), 150);
            lstScripts.Columns.Add(res.GetMLString("DATA_TYPE", "Data Type"), 80);
            lstScripts.Columns.Add(res.GetMLString("SCRIPT_USED", "Used"), 60);
            lstScripts.Columns.Add(res.GetMLString("SCRIPT_ERROR", "Error"), 100);
            lstScripts.DoubleClick += delegate { EditScript(); };
            Controls.Add(lstScripts);

            AddButton(res.GetMLString("NEW", "New..."), 12, delegate { NewScript(); });
            AddButton(res.GetMLString("EDIT", "Edit..."), 42, delegate { EditScript(); });
            AddButton(res.GetMLString("DELETE", "Delete"), 72, delegate { DeleteScript(); });
            Button btnOK = AddButton(res.GetMLString("OK", "OK"), 254, delegate { DialogResult = DialogResult.OK; });
            Button btnCancel = AddButton(res.GetMLString("CANCEL", "Cancel"), 284, null);
            btnCancel.DialogResult = DialogResult.Cancel;
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            HelpButtonClicked += delegate(object sender, System.ComponentModel.CancelEventArgs e)
            {
                GlobalFunctions.ShowHelp(this, HelpFileType.WindLDR, HelpTopicId);
                // Cancelling stops WinForms from entering its question-mark cursor mode after the
                // help page is shown.
                e.Cancel = true;
            };

            FillList(selectedScriptId);
        }

        /// <summary>
        /// Number of the selected script, 0 when none is selected.
        /// </summary>
        public int SelectedScriptId
        {
            // The cast works because FillList stores each ScriptId in Tag; with MultiSelect off,
            // at most one item is selected.
            get { return lstScripts.SelectedItems.Count > 0 ? (int)lstScripts.SelectedItems[0].Tag : 0; }
        }

        private Button AddButton(string text, int y, EventHandler click)
        {
            Button button = new Button();
            button.Text = text;
            button.SetBounds(464, y, 84, 24);
            // Buttons below 200 (OK at 254, Cancel at 284) stay at the bottom-right edge when the
            // window is resized; New, Edit and Delete stay at the top right.
            button.Anchor = y > 200 ? AnchorStyles.Bottom | AnchorStyles.Right : AnchorStyles.Top | AnchorStyles.Right;
            if (click != null)
            {
                button.Click += click;
            }
            Controls.Add(button);
            return button;
        }

        private void FillList(int selectedScriptId)
        {
            lstScripts.Items.Clear();
            foreach (KeyValuePair<int, IScript> pair in scriptTable.GetScriptList)
            {
                IScript script = pair.Value;
                ListViewItem item = new ListViewItem(new string[] { script.ScriptId.ToString(), script.ScriptName, script.ScriptDataType, script.IsUsed, script.Error });
                item.Tag = script.ScriptId;
                lstScripts.Items.Add(item);
                // Passing 0 selects nothing unless a script numbered 0 exists, which is how
                // DeleteScript leaves the list without a selection.
                if (script.ScriptId == selectedScriptId)
                {
                    item.Selected = true;
                    item.EnsureVisible();
                }
            }
        }

        /// <summary>
        /// Numbers already taken, so the editor proposes a free one and refuses a duplicate.
        /// </summary>
        private void SetUsedScriptNumbers()
        {
            ScriptHandler.Instance.UsedScriptNos = new List<int>(scriptTable.GetScriptList.Keys);
        }

        private void NewScript()
        {
            IScript script = scriptTable.CreateNewScript();
            SetUsedScriptNumbers();
            // The editor takes the script by ref and may hand back another object; only on OK is
            // it added to the table and the list reselected on its number.
            if (ScriptHandler.Instance.ShowScriptEditorDialog(ref script, ScriptLauncher.WLR, false, false) == DialogResult.OK)
            {
                scriptTable.AddScript(script);
                FillList(script.ScriptId);
            }
        }

        private void EditScript()
        {
            if (lstScripts.SelectedItems.Count == 0)
            {
                return;
            }
            // The editor works on a deep clone, so cancelling leaves the stored script unchanged
            // and OK swaps the clone in through ReplaceScript.
            IScript script = scriptTable.GetScript(SelectedScriptId).DeepClone();
            SetUsedScriptNumbers();
            if (ScriptHandler.Instance.ShowScriptEditorDialog(ref script, ScriptLauncher.WLR, true, false) == DialogResult.OK)
            {
                scriptTable.ReplaceScript(script);
                FillList(script.ScriptId);
            }
        }

        private void DeleteScript()
        {
            if (lstScripts.SelectedItems.Count == 0)
            {
                return;
            }
            int scriptId = SelectedScriptId;
            // The prompt comes from resources with the number filled into {0}; for script 3 the
            // default text reads "Delete script 3?".
            if (MessageBox.Show(this, string.Format(res.GetMLString("DELETE_SCRIPT_CONFIRM", "Delete script {0}?"), scriptId),
                Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                scriptTable.DeleteSript(scriptId);
                FillList(0);
            }
        }
    }
}
