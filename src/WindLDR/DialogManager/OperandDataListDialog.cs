/*
 * Lists programEditor's operand data backups in a grid with a Use check box, a name and an operand
 * range. The Use box can be edited only for enabled entries. Edit, or a double-click on a name or
 * operand cell, opens the editor for the current row through Opener and then rebuilds the grid
 * from the list. OK commits any pending cell edit and copies each row's check state into the
 * Selected flag of the backup at the same index.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals.ResourceManagement;

namespace WindLDR.DialogManager
{
    /// <summary>
    /// The operand data of the program (its operand data backups): which of them go with the
    /// download, and an editor for each one's values.
    /// </summary>
    public class OperandDataListDialog : Form
    {
        private readonly global::CommonInterfaces.IProgramEditor programEditor;
        private readonly bool fromDownload;
        private readonly ISymbolTable symbolTable;
        private DataGridView grdData;
        private ButtonX btnEdit;
        private ButtonX btnOk;
        private ButtonX btnCancel;

        /// <summary>
        /// The dialog manager that opened this list; its editor dialogs are opened through it.
        /// </summary>
        internal dialogManager Opener { get; set; }

        /// <summary>
        /// fromDownload: opened from the download dialog (the editor then writes nothing to the controller).
        /// </summary>
        public OperandDataListDialog(global::CommonInterfaces.IProgramEditor programEditor, bool fromDownload, ISymbolTable symbolTable)
        {
            this.programEditor = programEditor;
            this.fromDownload = fromDownload;
            this.symbolTable = symbolTable;
            InitializeComponent();
            FillRows();
        }

        private void FillRows()
        {
            grdData.Rows.Clear();
            // Row i is built from list entry i, and btnEdit_Click and btnOk_Click depend on that
            // match between grid rows and list indexes.
            foreach (IOperandDataBackup data in programEditor.LstOperandDataBackup)
            {
                if (data == null)
                {
                    // Rows stop at the first null entry, so entries after it get no row.
                    break;
                }
                // Disabled entries show an empty operand cell; enabled ones show OperandType,
                // StartNumber and EndNumber as "type start - end".
                int row = grdData.Rows.Add(data.Selected, data.DataName, data.Enabled ? data.OperandType + " " + data.StartNumber + " - " + data.EndNumber : string.Empty);
                grdData.Rows[row].Cells[0].ReadOnly = !data.Enabled;
            }
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            if (grdData.CurrentRow == null)
            {
                return;
            }
            (Opener ?? new dialogManager()).ShowOperandDataEditDialog(grdData.CurrentRow.Index, programEditor, fromDownload, symbolTable);
            // The rows are rebuilt from the list, so unsaved Use check changes made before Edit
            // are replaced by each entry's Selected value.
            FillRows();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Commits a check box still being edited, so the last click counts when the values are
            // read.
            grdData.EndEdit();
            List<IOperandDataBackup> dataList = programEditor.LstOperandDataBackup;
            for (int i = 0; i < grdData.Rows.Count; i++)
            {
                // Row i is written to list entry i; rows were only added for entries before any
                // null one.
                dataList[i].Selected = (bool)grdData.Rows[i].Cells[0].Value;
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        private void InitializeComponent()
        {
            XMLResourceManager resources = XMLResourceManager.Default;
            grdData = new DataGridView { Name = "grdData", Location = new Point(12, 12), Size = new Size(420, 260), AllowUserToAddRows = false, AllowUserToDeleteRows = false, RowHeadersVisible = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false };
            grdData.Columns.Add(new DataGridViewCheckBoxColumn { HeaderText = resources.GetMLString("IDS_USE", "Use"), Width = 50 });
            grdData.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = resources.GetMLString("IDS_NAME", "Name"), Width = 150, ReadOnly = true });
            grdData.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = resources.GetMLString("IDS_OPERAND", "Operands"), Width = 200, ReadOnly = true });
            grdData.CellDoubleClick += (sender, e) => { if (e.RowIndex >= 0 && e.ColumnIndex > 0) { btnEdit_Click(sender, e); } };
            btnEdit = new ButtonX { Name = "btnEdit", Text = resources.GetMLString("IDS_EDIT", "&Edit..."), Location = new Point(12, 282), Size = new Size(75, 23) };
            btnOk = new ButtonX { Name = "btnOk", Text = resources.GetMLString("OK_0", "OK"), Location = new Point(276, 282), Size = new Size(75, 23) };
            btnCancel = new ButtonX { Name = "btnCancel", Text = resources.GetMLString("CANCEL_0", "Cancel"), Location = new Point(357, 282), Size = new Size(75, 23), DialogResult = DialogResult.Cancel };
            btnEdit.Click += btnEdit_Click;
            btnOk.Click += btnOk_Click;
            Controls.AddRange(new Control[] { grdData, btnEdit, btnOk, btnCancel });
            AcceptButton = btnOk;
            CancelButton = btnCancel;
            ClientSize = new Size(444, 317);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Name = "OperandDataListDialog";
            Text = resources.GetMLString("OPERAND_DATA_SETTINGS_0", "Operand Data Settings");
        }
    }
}
