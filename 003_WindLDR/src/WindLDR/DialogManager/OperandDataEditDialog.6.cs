using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.DialogManager;
using WindLDR.DataClasses;
using WindLDR.DataClasses.Online;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Serialization;

namespace WindLDR.DialogManager
{
    /// <summary>
    /// The operand list, the grid's cell handlers and the buttons of the operand data editor.
    /// </summary>
    public partial class OperandDataEditDialog : Form
    {
        /// <summary>
        /// Operand types whose data the editor keeps (its device memory holds them and its save
        /// code stores them; timer and counter values it does not store).
        /// </summary>
        private static readonly EnumOperandTypes[] EditableOperandTypes = { EnumOperandTypes.DataRegister };

        /// <summary>
        /// Opens the connection to the controller for Read from PLC / Write to PLC.
        /// </summary>
        public DelMakeConnectionWithPLC MainControllerMakeConnectionWithPLC { get; set; }

        /// <summary>
        /// Closes the connection MainControllerMakeConnectionWithPLC opened.
        /// </summary>
        public Func<bool> MainControllerCloseConnectionWithPLC { get; set; }

        /// <summary>
        /// The number of data register ranges of the controller.
        /// </summary>
        private static int GetNumberOfDataRegisterType()
        {
            List<int> starts = new List<int>();
            List<int> ends = new List<int>();
            TagManager.TagValidator.Instance.GetPLCTagRange(EnumOperandTypes.DataRegister, ref starts, ref ends);
            return starts.Count;
        }

        /// <summary>
        /// The operand types offered: those the editor keeps that the controller has.
        /// </summary>
        private void InitializeOperandList()
        {
            validOperandTypes = EditableOperandTypes.Where(type =>
            {
                List<int> starts = new List<int>();
                List<int> ends = new List<int>();
                tagValidator.GetPLCTagRange(type, ref starts, ref ends);
                return starts.Count > 0;
            }).ToArray();
        }

        private void OperandDataEditDialog_Load(object sender, EventArgs e)
        {
            UpdateGrid();
            PositionMonitorTypeComboBox(GetCurrentDataType());
            EnableUIEvents();
            isModified = false;
        }

        private void OperandDataEditDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (DialogResult == DialogResult.OK || !isModified)
            {
                return;
            }
            // Changes not saved are given up only when the user agrees.
            if (MessageBox.Show(this, xmlResourceManager.GetMLString("IDS_DISCARD_CHANGES", "Discard the changes?"), Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                e.Cancel = true;
            }
        }

        private void OperandDataEditDialog_HelpButtonClicked(object sender, CancelEventArgs e)
        {
            ShowOperandDataBackupHelp();
            if (e != null)
            {
                e.Cancel = true;
            }
        }

        private void OperandDataEditDialog_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            ShowOperandDataBackupHelp();
            hlpevent.Handled = true;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            dgvOperands.EndEdit();
            if (SaveOperandData(operandDataBackup, true))
            {
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void btnWriteToPLC_Click(object sender, EventArgs e)
        {
            dgvOperands.EndEdit();
            IOperandDataBackup data = new OperandDataBackup();
            if (SaveOperandData(data, true))
            {
                WriteOperandDataToPLC(data);
            }
        }

        /// <summary>
        /// Reads the values of the range shown from the controller into the grid.
        /// </summary>
        private void btnReadFromPLC_Click(object sender, EventArgs e)
        {
            IOperandDataBackup data = new OperandDataBackup();
            if (SaveOperandData(data, true) && ReadOperandDataFromPLC(data))
            {
                SetDialogControls(data.StartNumber, data.EndNumber, data.OperandType, data.DataType, data.BackupData);
                isModified = true;
            }
        }

        /// <summary>
        /// Writes the range shown to a CSV file (the serializer asks for the file).
        /// </summary>
        private void btnExportCSV_Click(object sender, EventArgs e)
        {
            dgvOperands.EndEdit();
            IOperandDataBackup data = new OperandDataBackup();
            if (SaveOperandData(data, true))
            {
                new OperandDataBackupSerializer().ExportToCSV(data);
            }
        }

        /// <summary>
        /// Reads the values of the range shown from a CSV file into the grid.
        /// </summary>
        private void btnImportCSV_Click(object sender, EventArgs e)
        {
            IOperandDataBackup data = new OperandDataBackup();
            if (SaveOperandData(data, true) && new OperandDataBackupSerializer().ImportFromCSV(data))
            {
                SetDialogControls(data.StartNumber, data.EndNumber, data.OperandType, data.DataType, data.BackupData);
                isModified = true;
            }
        }

        private void dgvOperands_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            orgValue = Convert.ToString(dgvOperands[e.ColumnIndex, e.RowIndex].Value);
        }

        /// <summary>
        /// A value typed into a cell is written into the device memory when the cell is left.
        /// </summary>
        private void dgvOperands_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            if (!dgvOperands.IsCurrentCellInEditMode || Convert.ToString(e.FormattedValue) == orgValue)
            {
                return;
            }
            CommitCellValue(e.ColumnIndex, e.RowIndex, Convert.ToString(e.FormattedValue));
        }

        /// <summary>
        /// The grid holds no values: each cell shows its operand's value in the device memory.
        /// </summary>
        private void dgvOperands_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            if (e.RowIndex >= dgvOperands.RowCount || dgvOperands.Rows[e.RowIndex].HeaderCell.Value == null)
            {
                return;
            }
            EnumOperandTypes operandType = GetCurrentOperandType();
            EnumMonitorDataType dataType = GetCurrentDataType();
            if (chkComment.Checked)
            {
                e.Value = e.ColumnIndex == 0 ? UpdateBinaryDataTypeValuesForCommentForCellValueNeeded(e.RowIndex, operandType, dataType)
                    : UpdateCommentForBinaryDataTypeForCellValueNeeded(e.RowIndex, operandType, dataType);
                return;
            }
            if (dataType == EnumMonitorDataType.BIN)
            {
                if (e.ColumnIndex == 16)
                {
                    e.Value = UpdateLastColumnCellForCellValueNeeded(e.RowIndex, operandType);
                }
                else
                {
                    UpdateBinaryDataTypeValuesForCellValueNeeded(e, operandType, dataType);
                }
                return;
            }
            string operand = GetOperandAtCell(e.ColumnIndex, e.RowIndex, operandType);
            if (string.IsNullOrEmpty(operand))
            {
                return;
            }
            MonitorOperand monitorOperand = new MonitorOperand(operand);
            bool isLong = GlobalFunctions.IsLongMonitorDataType(dataType);
            DataGridViewCell cell = dgvOperands[e.ColumnIndex, e.RowIndex];
            // Cells beyond the start/end range are greyed out and cannot be edited.
            cell.ReadOnly = !IsInRange(monitorOperand, isLong);
            cell.Style.BackColor = cell.ReadOnly ? SystemColors.ButtonFace : SystemColors.Window;
            if (!cell.ReadOnly)
            {
                e.Value = GetValueToDisplay(GetValueOfOperand(monitorOperand, operandType, dataType, isLong), dataType, operand);
            }
        }

        private void dgvOperands_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (dgvOperands.IsCurrentCellInEditMode || dgvOperands.CurrentCell == null)
            {
                return;
            }
            if (e.KeyCode == Keys.Delete)
            {
                DeleteSelectedContents();
            }
            else if (e.Control && e.KeyCode == Keys.C)
            {
                CopyCurrentCellDataToClipBoard();
            }
            else if (e.Control && e.KeyCode == Keys.X)
            {
                cmnuItemCut_Click(sender, e);
            }
            else if (e.Control && e.KeyCode == Keys.V)
            {
                CopyClipBoardDataToCurrentCell();
            }
        }

        private void cmnuItemCut_Click(object sender, EventArgs e)
        {
            CopyCurrentCellDataToClipBoard();
            DeleteSelectedContents();
        }

        private void cmnuItemCopy_Click(object sender, EventArgs e)
        {
            CopyCurrentCellDataToClipBoard();
        }

        private void cmnuPaste_Click(object sender, EventArgs e)
        {
            CopyClipBoardDataToCurrentCell();
        }

        private void chkComment_CheckedChanged(object sender, EventArgs e)
        {
            UpdateGrid();
            PositionMonitorTypeComboBox(GetCurrentDataType());
        }

        /// <summary>
        /// Enter in the start or end number takes the number as leaving the box does.
        /// </summary>
        private void txtStartEndNo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                txtOperandNumber_Leave(sender, e);
                e.SuppressKeyPress = true;
            }
        }
    }
}
