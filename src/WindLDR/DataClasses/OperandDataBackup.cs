using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using WindLDR.CommonInterfaces;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;

namespace WindLDR.DataClasses
{
    /// <summary>
    /// A named backup of the values of a range of operands (for example D0100 to D0199), shown as a
    /// grid of ten operands a row, or one operand a row with its comment.
    /// </summary>
    public class OperandDataBackup : IOperandDataBackup
    {
        /// <summary>
        /// Operands shown in one row of the grid.
        /// </summary>
        private const int OperandsPerRow = 10;

        /// <summary>
        /// An empty slot: no name, not enabled, no data.
        /// </summary>
        public OperandDataBackup()
        {
            this.DataName = string.Empty;
            this.BackupData = new List<long>();
        }

        public OperandDataBackup(string dataName, EnumOperandTypes operandType, EnumMonitorDataType dataType, uint startNumber, uint endNumber, List<long> backupData)
        {
            this.DataName = dataName ?? string.Empty;
            this.OperandType = operandType;
            this.DataType = dataType;
            this.StartNumber = startNumber;
            this.EndNumber = endNumber;
            this.BackupData = backupData ?? new List<long>();
        }

        #region Properties

        public List<long> BackupData { get; set; }

        public string DataName { get; set; }

        public EnumMonitorDataType DataType { get; set; }

        public bool Enabled { get; set; }

        public uint EndNumber { get; set; }

        public EnumOperandTypes OperandType { get; set; }

        public bool Selected { get; set; }

        public uint StartNumber { get; set; }

        #endregion

        #region Methods

        /// <summary>
        /// The range is valid when it does not run backwards and its first and last operands exist
        /// on the controller; with showError the user is told when it is not.
        /// </summary>
        public bool CheckOperandRange(bool showError)
        {
            string prefix = GlobalFunctions.GetOperandTypePrefix(this.OperandType);
            bool valid = this.StartNumber <= this.EndNumber
                && GlobalFunctions.IsValidAllocationNumber(prefix + this.StartNumber)
                && GlobalFunctions.IsValidAllocationNumber(prefix + this.EndNumber);
            if (!valid && showError)
            {
                XMLResourceManager resources = XMLResourceManager.Default;
                MessageBox.Show(resources.GetMLString("IDS_DATA_OUT_OF_RANGE"), resources.GetMLString("IDS_MESSAGE_102"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return valid;
        }

        /// <summary>
        /// Ten operands a row, or one with its comment.
        /// </summary>
        public uint GetNoOfDataCols(bool isComment)
        {
            return isComment ? 1u : OperandsPerRow;
        }

        /// <summary>
        /// Width: data columns; height: rows needed from the row holding the first operand to the
        /// row holding the last (rows start at multiples of ten).
        /// </summary>
        public Size GetRowAndColumnCount(bool isComment)
        {
            int columns = (int)this.GetNoOfDataCols(isComment);
            int count = this.EndNumber >= this.StartNumber ? (int)(this.EndNumber - this.StartNumber) + 1 : 0;
            int rows;
            if (isComment)
            {
                rows = count;
            }
            else
            {
                uint firstRow = this.StartNumber / OperandsPerRow;
                uint lastRow = this.EndNumber / OperandsPerRow;
                rows = count == 0 ? 0 : (int)(lastRow - firstRow) + 1;
            }
            return new Size(columns, rows);
        }

        /// <summary>
        /// The first operand of each row: every tenth from the row of the first operand (D0100,
        /// D0110, …).
        /// </summary>
        public List<string> GetRowHeaders(int rowCount)
        {
            List<string> rowHeaders = new List<string>();
            string prefix = GlobalFunctions.GetOperandTypePrefix(this.OperandType);
            uint first = (this.StartNumber / OperandsPerRow) * OperandsPerRow;
            for (int i = 0; i < rowCount; i++)
            {
                rowHeaders.Add(prefix + (first + (uint)i * OperandsPerRow).ToString("0000"));
            }
            return rowHeaders;
        }

        /// <summary>
        /// Offsets to the row operand: "+0" to "+9".
        /// </summary>
        public List<string> GetColumnHeaders(int colCount)
        {
            List<string> colHeaders = new List<string>();
            for (int i = 0; i < colCount; i++)
            {
                colHeaders.Add("+" + i);
            }
            return colHeaders;
        }

        /// <summary>
        /// The operand of a cell: the row operand with a "." bit suffix appended, or moved on by a
        /// "+" offset; empty for any other header.
        /// </summary>
        public string GetOperandAtCell(int col, int row, List<string> colHeaders, List<string> rowHeaders)
        {
            string addrRow = rowHeaders[row];
            string addrCol = colHeaders[col];
            if (string.IsNullOrEmpty(addrCol))
            {
                return string.Empty;
            }
            if (addrCol[0] == '.')
            {
                return addrRow + addrCol;
            }
            if (addrCol[0] != '+')
            {
                return string.Empty;
            }
            string prefix = GlobalFunctions.GetOperandTypePrefix(this.OperandType);
            int rowNumber = int.Parse(addrRow.Substring(prefix.Length));
            int offset = int.Parse(addrCol.Substring(1));
            return prefix + (rowNumber + offset).ToString("0000");
        }

        /// <summary>
        /// Whether the number of the monitored operand (and, for long data, the next one too) lies in
        /// the range (the editor asks with the numbers of its range only).
        /// </summary>
        public bool IsInRange(IMonitorOperand monitorOperand, bool isLongDataType)
        {
            long number = monitorOperand.AllocationNumber;
            long last = isLongDataType ? number + 1 : number;
            return number >= this.StartNumber && last <= this.EndNumber;
        }

        #endregion
    }
}
