using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals.Enums;
using WindLDR.Globals.ResourceManagement;
using CommentSettings = WindLDR.DataClasses.CommentSettings;

namespace WindLDR.DialogManager
{
    /// <summary>
    /// Chooses which kinds of comment data (tag comments, rung comments, remote host list ...)
    /// are downloaded with the program, and shows each kind's size. OK stores the choice in the
    /// program's comment download settings.
    /// </summary>
    public class CommentDownloadDialog : Form
    {
        /// <summary>
        /// Slot of the overall "download comments" flag, after the comment kinds.
        /// </summary>
        private const int DownloadCommentsSlot = 14;

        private readonly global::CommonInterfaces.IProgramEditor ladder;
        private readonly List<int> kinds = new List<int>();
        private CheckBoxX chkDownloadComments;
        private DataGridView grdKinds;
        private LabelX lblTotal;
        private ButtonX btnOk;
        private ButtonX btnCancel;

        /// <summary>
        /// Shows the comment download settings of the ladder program; the sizes are worked out
        /// from its symbol table.
        /// </summary>
        public CommentDownloadDialog(ILadder ladder, ISymbolTable symbolTable) : this((global::CommonInterfaces.IProgramEditor)ladder, symbolTable)
        {
        }

        /// <summary>
        /// Shows the comment download settings of the function block diagram; the opener converts
        /// the circuit into its code file through DelConvertCircuitToCodeFile when the sizes are needed.
        /// </summary>
        public CommentDownloadDialog(FBCommonInterfaces.ICircuitDiagram circuit, ISymbolTable symbolTable) : this((global::CommonInterfaces.IProgramEditor)circuit, symbolTable)
        {
        }

        /// <summary>
        /// Converts the function block diagram into its code file before OK keeps the settings.
        /// </summary>
        public event WindLDR.CommonInterfaces.DialogManager.DelCircuitToCodeFile DelConvertCircuitToCodeFile;

        private CommentDownloadDialog(global::CommonInterfaces.IProgramEditor ladder, ISymbolTable symbolTable)
        {
            this.ladder = ladder;
            InitializeComponent();
            ladder.UpdateCommentDownloadData(symbolTable, false);
            foreach (CommentSettings kind in Enum.GetValues(typeof(CommentSettings)))
            {
                int slot = (int)kind;
                if (kinds.Contains(slot))
                {
                    continue;
                }
                kinds.Add(slot);
                string name = Regex.Replace(Enum.GetName(typeof(CommentSettings), kind).Replace("_", string.Empty), "(?<=[a-z])(?=[A-Z])", " ");
                grdKinds.Rows.Add(ladder.GetCommentDownloadSetting(slot), name, ladder.GetDataSizeForCommentDownload(slot));
            }
            // The total follows the ticks once every row holds its size.
            grdKinds.CellValueChanged += grdKinds_CellValueChanged;
            chkDownloadComments.Checked = ladder.GetCommentDownloadSetting(DownloadCommentsSlot);
            ShowTotal();
        }

        /// <summary>
        /// The sum of the sizes of the kinds that are chosen.
        /// </summary>
        private void ShowTotal()
        {
            int total = 0;
            foreach (DataGridViewRow row in grdKinds.Rows)
            {
                if ((bool)row.Cells[0].Value)
                {
                    total += (int)row.Cells[2].Value;
                }
            }
            lblTotal.Text = "Total: " + total + " bytes";
        }

        private void grdKinds_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0 && e.ColumnIndex == 0)
            {
                ShowTotal();
            }
        }

        private void grdKinds_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // A check box commits at once, so the total follows each click.
            grdKinds.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < kinds.Count; i++)
            {
                ladder.SetCommentDownloadSetting(kinds[i], (bool)grdKinds.Rows[i].Cells[0].Value);
            }
            ladder.SetCommentDownloadSetting(DownloadCommentsSlot, chkDownloadComments.Checked);
            string codeFileName = string.Empty;
            if (DelConvertCircuitToCodeFile != null && !DelConvertCircuitToCodeFile(ref codeFileName, chkDownloadComments.Checked, true, true))
            {
                return;
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        private void InitializeComponent()
        {
            XMLResourceManager resources = XMLResourceManager.Default;
            chkDownloadComments = new CheckBoxX { Text = "Download comments with the program", Location = new Point(12, 12), Size = new Size(360, 21) };
            grdKinds = new DataGridView
            {
                Location = new Point(12, 40),
                Size = new Size(400, 300),
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                RowHeadersVisible = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect
            };
            grdKinds.Columns.Add(new DataGridViewCheckBoxColumn { HeaderText = "Download", Width = 70 });
            grdKinds.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Comment data", Width = 220, ReadOnly = true });
            grdKinds.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Size (bytes)", Width = 90, ReadOnly = true });
            grdKinds.CellContentClick += grdKinds_CellContentClick;
            lblTotal = new LabelX { Location = new Point(12, 348), Size = new Size(220, 21) };
            btnOk = new ButtonX { Text = resources.GetMLString("OK_0", "OK"), Location = new Point(256, 348), Size = new Size(75, 23) };
            btnCancel = new ButtonX { Text = resources.GetMLString("CANCEL_0", "Cancel"), Location = new Point(337, 348), Size = new Size(75, 23), DialogResult = DialogResult.Cancel };
            btnOk.Click += btnOk_Click;
            SuspendLayout();
            Controls.AddRange(new Control[] { chkDownloadComments, grdKinds, lblTotal, btnOk, btnCancel });
            AcceptButton = btnOk;
            CancelButton = btnCancel;
            ClientSize = new Size(424, 384);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Comment Download";
            ResumeLayout(false);
        }
    }
}
