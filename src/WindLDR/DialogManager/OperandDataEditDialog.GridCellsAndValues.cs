/*
 * Builds, fills and writes back the operand monitor grid of this dialog. UpdateGrid reads the
 * start and end numbers, asks an OperandDataBackup for the grid size, and rebuilds columns and
 * rows while the CellValidating and CellValueNeeded handlers are detached. In BIN mode a row has
 * one cell per bit plus a final column at index 16 that shows the whole word in hex or decimal,
 * with cmbMonitorTypeForBitOperand laid over its header; in comment mode the grid has a value
 * column and a read-only comment column. Each cell's operand is rebuilt from its row header plus
 * its column header offset. Values are read from and written to the shared deviceMemory.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.SuperGrid;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Enums;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.DataClasses.Online;
using WindLDR.DataClasses;
using WindLDR.CommonInterfaces;

namespace WindLDR.DialogManager
{
    /// <summary>
    /// This is a dialog to monitor operand data or multi-monitor
    /// </summary>
    public partial class OperandDataEditDialog : Form
    {
        /// <summary>
        /// Returns one header text per column. Each header is either a "." bit suffix or a "+"
        /// offset, and GetOperandAtCell later parses it back into an operand. In BIN mode the list
        /// still has colCount entries, because the last slot is filled after the loop.
        /// </summary>
        private List<string> GetColumnHeaders(int colCount, EnumOperandTypes operandType, EnumMonitorDataType dataType)
        {
            bool isLong = GlobalFunctions.IsLongMonitorDataType(dataType);
            List<string> colHeaders = new List<string>();
            string colHeaderTitle = string.Empty;
            if (dataType == EnumMonitorDataType.BIN)
            {
                // In BIN mode the last column shows the whole word rather than one bit, so it is
                // left out of the numbered headers here and added at the end.
                colCount--;
            }
            for (int i = 1; i <= colCount; i++)
            {
                // Only these operand types get bit-style headers in BIN mode. For any other type,
                // BIN falls through to the plain "+0", "+1", … offsets below.
                if (GlobalFunctions.IsDataRegister(operandType) ||
                    operandType == EnumOperandTypes.CounterContacts ||
                    operandType == EnumOperandTypes.TimerContacts ||
                    operandType == EnumOperandTypes.OutputPoints)
                {
                    if (dataType == EnumMonitorDataType.BIN)
                    {
                        switch(operandType)
                        {
                            case EnumOperandTypes.Accumulator:
                            case EnumOperandTypes.CounterContacts:
                            case EnumOperandTypes.DisplayDataRegisterWrite:
                            case EnumOperandTypes.NetworkDataRegister:
                            case EnumOperandTypes.EthernetNetworkRegister:
                            case EnumOperandTypes.NetworkDataRegisterSys2:
                            case EnumOperandTypes.EthernetNetworkRegisterSys2:
                                // Headers run downward from the most significant bit: i = 1 gives
                                // ".15" and i = 16 gives ".00". Column 0 is therefore bit 15,
                                // which is what the bit-filling methods assume.
                                colHeaderTitle = string.Format(".{0:d2}", 16 - i);
                                break;
                            case EnumOperandTypes.OutputPoints:
                                colHeaderTitle = string.Format("+{0:d2}", 16 - i);
                                break;
                            default:
                                // Gives digits 0–7 within each group of eight. i = 1: 16 − 1 = 15,
                                // 15 / 8 = 1, 15 % 8 = 7, so the header is "+17". i = 8 gives
                                // "+10", and i = 9 gives "+7". The list runs +17…+10, then +7…+0.
                                colHeaderTitle = string.Format("+{0:d}", ((16 - i) / 8) * 10 + (16 - i) % 8);
                                break;
                        }
                        
                        colHeaders.Add(colHeaderTitle);
                        continue;
                    }
                }

                // A double word spans two addresses, so offsets step by 2. With an odd start
                // number the offsets are +1, +3, +5…; with an even one they are +0, +2, +4….
                if (isLong)
                {
                    if (GlobalFunctions.IsOddValue(txtStartNo.Text))
                    {
                        colHeaderTitle = string.Format("+{0}", (i - 1) * 2 + 1);
                    }
                    else
                    {
                        colHeaderTitle = string.Format("+{0}", (i - 1) * 2);
                    }
                }
                else
                {
                    colHeaderTitle = string.Format("+{0}", i - 1);
                }
                colHeaders.Add(colHeaderTitle);
            }
            if (dataType == EnumMonitorDataType.BIN)
            {
                // The last header names the number base of the whole-word column. It is taken from
                // isBinFinalColHex, the same flag that UpdateLastColumnCellForCellValueNeeded uses
                // to format the value.
                colHeaders.Add(isBinFinalColHex ? strHEX : strDEC);
            }

            return colHeaders;
        }

        /// <summary>
        /// Rebuilds the columns from scratch for the current mode. In BIN mode it also sizes the
        /// whole-word column at index 16 to the monitor-type combo and moves the combo over that
        /// column's header, so the two line up.
        /// </summary>
        private void SetupCols(bool isComment, int noOfCols, EnumOperandTypes operandType, EnumMonitorDataType dataType)
        {
            // Clearing first keeps a rebuild from adding to columns left over from an earlier mode
            // or range.
            dgvOperands.Columns.Clear();
            if (isComment)
            {
                DataGridViewColumn colCurrentValue = new DataGridViewColumn(dgCellTemplate);
                colCurrentValue.SortMode = DataGridViewColumnSortMode.NotSortable;
                colCurrentValue.Name = "currentValue";
                colCurrentValue.HeaderText = captionCurrentValue;
                colCurrentValue.MinimumWidth = 2;
                colCurrentValue.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                colCurrentValue.ReadOnly = false;
                dgvOperands.Columns.Add(colCurrentValue);

                DataGridViewColumn colComment = new DataGridViewColumn(dgCellTemplate);
                colComment.SortMode = DataGridViewColumnSortMode.NotSortable;
                colComment.Name = "comment";
                colComment.HeaderText = captionComment;
                colComment.MinimumWidth = 2;
                // The selection color is set to the same gray as the background. Selecting a
                // read-only comment cell then shows no highlight.
                colComment.DefaultCellStyle.SelectionBackColor = colComment.DefaultCellStyle.BackColor = SystemColors.Control;
                colComment.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                colComment.ReadOnly = true;
                dgvOperands.Columns.Add(colComment);

                cmbMonitorTypeForBitOperand.Visible = false;
            }
            else
            {
                // colHeaders has exactly noOfCols entries, so colHeaders[i] below is valid for
                // every column created.
                List<string> colHeaders = GetColumnHeaders(noOfCols, operandType, dataType);
                for(int i=0; i < noOfCols; i++)
                {
                    DataGridViewColumn colOp = new DataGridViewColumn(dgCellTemplate);
                    colOp.SortMode = DataGridViewColumnSortMode.NotSortable;
                    colOp.Name = "col" + i.ToString();
                    colOp.HeaderText = colHeaders[i];
                    colOp.MinimumWidth = 2;
                    dgvOperands.Columns.Add(colOp);
                }

                if (dataType == EnumMonitorDataType.BIN)
                {

                    // Index 16 is the whole-word column. This line assumes BIN mode produced at
                    // least 17 columns.
                    dgvOperands.Columns[16].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                    dgvOperands.Columns[16].Width = cmbMonitorTypeForBitOperand.Width;
                    dgvOperands.Columns[16].ReadOnly = false;
                    cmbMonitorTypeForBitOperand.Visible = true;

                    // Row index −1 asks for the column header cell's rectangle. The combo is then
                    // offset into the coordinates of its container.
                    Rectangle rect = dgvOperands.GetCellDisplayRectangle(dgvOperands.Columns[16].Index, -1, false);
                    cmbMonitorTypeForBitOperand.Location = new Point(rect.X - gpbOperand.Location.X,dgvOperands.Location.Y + rect.Y);
                }
                else
                {
                    cmbMonitorTypeForBitOperand.Visible = false;
                }
            }
        }
        
        /// <summary>
        /// Gets the operand back information from the row header column
        /// </summary>
        /// <param name="row">Row number to adjust by</param>
        private string GetOperandAtCell(int col, int row)
        {
            return GetOperandAtCell(col, row, GetCurrentOperandType());
        }
        /// <summary>
        /// Rebuilds the operand a cell stands for. With comments on, each row is one operand, so
        /// the row header is returned unchanged. A "." column header is appended as a bit suffix. A
        /// "+" header is parsed as a number and added to the row's number. Example: a row header
        /// with a one-character prefix followed by 100, and column "+3", gives that prefix followed
        /// by 103. Any other first character returns an empty string.
        /// </summary>
        private string GetOperandAtCell(int col, int row, EnumOperandTypes currentOperandType)
        {
            string addrRow = dgvOperands.Rows[row].HeaderCell.Value.ToString();
            if (chkComment.Checked)
                return addrRow;
            string addrCol = dgvOperands.Columns[col].HeaderText;

            string res = string.Empty;
            if (string.IsNullOrEmpty(addrCol))
                return res;
            if (addrCol[0] == '.')
            {
                res = addrRow + addrCol;
            }
            else if (addrCol[0] == '+')
            {
                int adjustValue = 0;
                int addrRowVal = 0;
                // The prefix length is 1, or 2 for the timer and counter value types listed below.
                // The split between prefix and number depends on this.
                int axeRowVal = 1;
                if (currentOperandType == EnumOperandTypes.CounterSetValues ||
                    currentOperandType == EnumOperandTypes.HighSpeedCounterSetValues ||
                    currentOperandType == EnumOperandTypes.TimerSetValues ||
                    currentOperandType == EnumOperandTypes.TimerCurrentValues ||
                    currentOperandType == EnumOperandTypes.CounterCurrentValues ||
                    currentOperandType == EnumOperandTypes.HighSpeedCounterCurrentValues)
                {
                    axeRowVal = 2;
                }
                // TryParse leaves 0 on text it cannot parse, so a bad number falls back to the
                // bare offset.
                int.TryParse(addrRow.Substring(axeRowVal), out addrRowVal);
                int.TryParse(addrCol.Substring(1), out adjustValue);
                addrRowVal += adjustValue;

                // The sum is written without padding, so any leading zeros in the row header's
                // number are lost.
                res = addrRow.Substring(0, axeRowVal) + addrRowVal.ToString();
            }
            return res;
        }

        /// <summary>
        /// Turns a raw monitored value into display text for the given data type. Note operands
        /// produce text only in BIN mode; any other type not listed in the switch gives an empty
        /// string.
        /// </summary>
        public string GetValueToDisplay(uint monitorValue, EnumMonitorDataType monitorDataType,string operandString)
        {
            string monitorResult = string.Empty;
            MonitorOperand monitorOp = new MonitorOperand(operandString);
            if (monitorOp == null)
                return monitorResult;
            if (monitorOp.OperandType == EnumOperandTypes.Note && monitorDataType != EnumMonitorDataType.BIN)
                return monitorResult;
            switch (monitorDataType)
            {
                case EnumMonitorDataType.TEXTString:
                    // The four bytes of the value are shown as characters in BitConverter byte
                    // order. Bytes below 32, from 128 to 159, or 224 and above are shown as '.'.
                    byte[] INTBytes = BitConverter.GetBytes(monitorValue);
                    for(int i=0; i<4; i++)
                    {
                        if (INTBytes[i] < 32 || (128 <= INTBytes[i] && INTBytes[i] <= 159 || 224 <= INTBytes[i]))
                        {
                            INTBytes[i] = Convert.ToByte('.');
                        }
                    }
                    StringBuilder value = new StringBuilder();
                    for (int i = 0; i < 4; i++)
                    {
                        if (INTBytes[i] == 38)
                        {
                            value.Append("&");
                        }
                        else
                        {
                            value.Append(Convert.ToChar(INTBytes[i]).ToString());
                        }
                    }
                    monitorResult = value.ToString();
                    break;
                case EnumMonitorDataType.TEXTStringInt8:
                    // Only the low 16 bits are used here, giving two characters.
                    byte[] SHORTBytes = BitConverter.GetBytes((ushort)monitorValue);
                    for (int i = 0; i < 2; i++)
                    {
                        if (SHORTBytes[i] < 32 || (128 <= SHORTBytes[i] && SHORTBytes[i] <= 159 || 224 <= SHORTBytes[i]))
                        {
                            SHORTBytes[i] = Convert.ToByte('.');
                        }
                    }
                    for (int i = 0; i < 2; i++)
                    {
                        if (SHORTBytes[i] == 38)
                        {
                            monitorResult += "&";
                        }
                        else
                        {
                            monitorResult += Convert.ToChar(SHORTBytes[i]).ToString();
                        }
                        
                    }
                    break;
                case EnumMonitorDataType.BINW:
                    // The word is printed as 16 binary digits with a space after the first eight.
                    // Example: 0x00A5 becomes "00000000 10100101".
                    monitorResult = Convert.ToString(GlobalFunctions.GetWordValue(monitorValue, monitorOp.OperandString), 2).PadLeft(16, '0');
                    //insert a space here
                    monitorResult = monitorResult.Insert(8, " ");
                    break;
                case EnumMonitorDataType.DECD:
                    monitorResult = GlobalFunctions.GetDoubleWordValue(monitorValue, monitorOp.OperandString).ToString();
                    break;
                case EnumMonitorDataType.DECF:
                    // The 32-bit pattern is reinterpreted as a single-precision float, not
                    // converted numerically.
                    monitorResult = GlobalFunctions.FormatValue(BitConverter.ToSingle(BitConverter.GetBytes(GlobalFunctions.GetDoubleWordValue(monitorValue, monitorOp.OperandString)), 0));
                    break;
                case EnumMonitorDataType.DECI:
                    // The short cast makes the word signed, so 0xFFFF shows as "-1". The DECL case
                    // does the same for a double word with int.
                    monitorResult = ((short)GlobalFunctions.GetWordValue(monitorValue, monitorOp.OperandString)).ToString();
                    break;
                case EnumMonitorDataType.DECL:
                    monitorResult = ((int)GlobalFunctions.GetDoubleWordValue(monitorValue, monitorOp.OperandString)).ToString();
                    break;
                case EnumMonitorDataType.DECW:
                case EnumMonitorDataType.WORDBCDDec:
                    monitorResult = GlobalFunctions.GetWordValue(monitorValue, monitorOp.OperandString).ToString();
                    break;
                case EnumMonitorDataType.HEXD:
                    monitorResult = GlobalFunctions.GetDoubleWordValue(monitorValue, monitorOp.OperandString).ToString("X").PadLeft(8, '0');
                    break;
                case EnumMonitorDataType.HEXW:
                    // Hex output is zero-padded to 4 digits for a word and to 8 for a double word.
                    // Example: 0x1A becomes "001A".
                    monitorResult = GlobalFunctions.GetWordValue(monitorValue, monitorOp.OperandString).ToString("X").PadLeft(4, '0');
                    break;
                case EnumMonitorDataType.BIN:
                    uint operandValue = GlobalFunctions.GetWordValue(monitorValue, monitorOp.OperandString);
                    if (EnumOperandTypes.Note == monitorOp.OperandType ||
                        monitorOp.OperandType == EnumOperandTypes.HighSpeedCounterContacts)
                    {
                        // For Note and high-speed counter contacts, the value holds several bits,
                        // and only the operand's own BitNumber is picked out. Example: value
                        // 0b0100 with BitNumber 2 gives 1. Every other type uses bit 0.
                        operandValue = (ushort)(((operandValue >> monitorOp.BitNumber) & 1)>=1? 1 : 0);
                    }
                    else
                    {
                        operandValue = (ushort)((operandValue & 1) >= 1 ? 1: 0);
                    }
                    monitorResult = operandValue.ToString();
                    break;
            }
            return monitorResult;
        }
        /// <summary>
        /// Reads one operand from deviceMemory. A long value reads a double word. Note and
        /// high-speed counter contacts read their single bit as 1 or 0. Everything else reads a
        /// word.
        /// </summary>
        private uint GetValueOfOperand(MonitorOperand monitorOperand, EnumOperandTypes operandType, EnumMonitorDataType dataType, bool isLong)
        {
            uint result = 0;
            if (isLong)
            {
                result = deviceMemory.ReadDouble(operandType, monitorOperand.AllocationNumber);
            }
            else
            {
                if (operandType == EnumOperandTypes.Note ||
                    operandType == EnumOperandTypes.HighSpeedCounterContacts)
                {
                    result = deviceMemory.ReadBit(operandType, monitorOperand.AllocationNumber, monitorOperand.BitNumber) == true ? 1u : 0u;
                }
                else
                {
                    result = deviceMemory.ReadWord(operandType, monitorOperand.AllocationNumber);
                }
            }
            return result;
        }
        /// <summary>
        /// Reads the word for the row-header operand and formats it for the whole-word column.
        /// Example: 26 becomes "001A" when isBinFinalColHex is set, otherwise "26".
        /// </summary>
        private string UpdateLastColumnCellForCellValueNeeded(int row, EnumOperandTypes operandType)
        {
            uint newValue = 0;
        
            MonitorOperand monitorOperand = new MonitorOperand(dgvOperands.Rows[row].HeaderCell.Value.ToString());
            newValue = GlobalFunctions.GetWordValue(GetValueOfOperand(monitorOperand, operandType, EnumMonitorDataType.HEXW, false), monitorOperand.OperandString);

            return newValue.ToString(GetDataFormat(isBinFinalColHex, false));
        }
        private void UpdateLastColumnCell(int row, EnumOperandTypes operandType)
        {
            dgvOperands[16, row].Value = 
                UpdateLastColumnCellForCellValueNeeded(row, operandType);
        }
        /// <summary>
        /// Fills one BIN row's 16 bit cells from the word read at the row's starting operand. For
        /// OutputPoints the start is column 15, whose header is "+00"; for other types it is column
        /// 0. A failed read shows all bits as 0.
        /// </summary>
        private void UpdateBinaryDataTypeValues(int row, EnumOperandTypes operandType, EnumMonitorDataType dataType)
        {
            string operand = string.Empty;
            int columnStart = 0;
            if(operandType == EnumOperandTypes.OutputPoints)
            {
                columnStart = 15;
            }

            operand = GetOperandAtCell(columnStart, row);
            if (string.IsNullOrEmpty(operand))
                return;
            MonitorOperand monitorOperand = new MonitorOperand(operand);
            uint newValue = 0;
            try
            {
                newValue = GlobalFunctions.GetWordValue(GetValueOfOperand(monitorOperand, operandType, dataType, false), monitorOperand.OperandString);
            }
            catch
            {
                newValue = 0;
            }

            uint curValue = 0;
            // The walk runs from column 15 down to 0 while the word is shifted right, so column 15
            // receives bit 0 and column 0 receives bit 15. This matches the descending headers.
            // Example: 0x0005 sets columns 15 and 13 to "1". The operand is advanced on each step
            // so that each cell gets its own range check.
            for (int colCnt = 15; colCnt >= 0; colCnt--)
            {
                // Cells outside the start–end range are grayed and locked. Note operands skip the
                // range check and stay editable.
                if (monitorOperand.OperandType != EnumOperandTypes.Note && !IsInRange(monitorOperand, false))
                {
                    dgvOperands[colCnt, row].Style.BackColor = SystemColors.ButtonFace;
                    dgvOperands[colCnt, row].ReadOnly = true;
                }
                else
                {
                    dgvOperands[colCnt, row].Style.BackColor = SystemColors.Window;
                    dgvOperands[colCnt, row].ReadOnly = false;
                    curValue = ((newValue & 1) != 0) ? (uint)1 : 0;  // convert non-zero to 1
                    dgvOperands[colCnt, row].Value = curValue.ToString();
                }
                monitorOperand.IncrementOperand(1);
                newValue >>= 1;
            }

            // The whole-word column is refreshed after the bits so that both show the same read.
            UpdateLastColumnCell(row, operandType);
        }

        /// <summary>
        /// Supplies a single bit cell in virtual mode. It computes the word the same way as
        /// UpdateBinaryDataTypeValues, but fills only the requested column.
        /// </summary>
        private void UpdateBinaryDataTypeValuesForCellValueNeeded(DataGridViewCellValueEventArgs e, EnumOperandTypes operandType, EnumMonitorDataType dataType)
        {
            string operand = string.Empty;
            int columnStart = 0;
            if (operandType == EnumOperandTypes.OutputPoints)
            {
                columnStart = 15;
            }

            operand = GetOperandAtCell(columnStart, e.RowIndex);
            if (string.IsNullOrEmpty(operand))
                return;
            MonitorOperand monitorOperand = new MonitorOperand(operand);
            uint newValue = 0;
            try
            {
                newValue = GlobalFunctions.GetWordValue(GetValueOfOperand(monitorOperand, operandType, dataType, false), monitorOperand.OperandString);
            }
            catch
            {
                newValue = 0;
            }

            // The range check here is done once, for the row's starting operand, and not for each
            // column. An out-of-range cell is locked and gets no value.
            if (monitorOperand.OperandType != EnumOperandTypes.Note && !IsInRange(monitorOperand, false))
            {
                dgvOperands[e.ColumnIndex, e.RowIndex].Style.BackColor = SystemColors.ButtonFace;
                dgvOperands[e.ColumnIndex, e.RowIndex].ReadOnly = true;
                return;
            }

            // Column 15 maps to bit 0 and column 0 to bit 15. Example: column 13 uses mask 1 << 2.
            uint bitPosition = ((uint)1 << (15 - e.ColumnIndex));
            uint curValue = ((newValue & bitPosition) != 0) ? (uint)1 : 0;  // convert non-zero to 1
            e.Value = curValue.ToString();
        }

        /// <summary>
        /// This sets the operand back into the cell headers or the "Comment" column.
        /// </summary>
        /// <param name="row">Row value to adjust the 16 bit cells by</param>
        private void UpdateBinaryDataTypeValuesForComment(int row, EnumOperandTypes operandType, EnumMonitorDataType dataType)
        {
            // Column 0 is the current-value column in comment mode. An empty result leaves the
            // existing cell value unchanged.
            string operandData = UpdateBinaryDataTypeValuesForCommentForCellValueNeeded(row, operandType,dataType);
            if(operandData != string.Empty)
                dgvOperands[0, row].Value = operandData;
            if (chkComment.Checked)
            {
                operandData = UpdateCommentForBinaryDataTypeForCellValueNeeded(row, operandType, dataType);
                if (operandData != string.Empty)
                    dgvOperands["comment", row].Value = operandData;
            }
        }

        /// <summary>
        /// In comment mode the operand is the row header itself. Note and high-speed counter
        /// contacts are read as a single bit using their own operand type. Other types keep only
        /// bit 0 of the read value, through % 2. A read failure gives 0 only in the second path; in
        /// the first path the exception is not caught here.
        /// </summary>
        private string UpdateBinaryDataTypeValuesForCommentForCellValueNeeded(int row, EnumOperandTypes operandType, EnumMonitorDataType dataType)
        {
            string operand = string.Empty;

            operand = GetOperandAtCell(0, row);
            if (string.IsNullOrEmpty(operand))
                return string.Empty;
            MonitorOperand monitorOperand = new MonitorOperand(operand);
            uint result = 0;
            if (monitorOperand.OperandType == EnumOperandTypes.Note ||
                                monitorOperand.OperandType == EnumOperandTypes.HighSpeedCounterContacts)
            {
                operandType = monitorOperand.OperandType;
                result = GetValueOfOperand(monitorOperand, operandType, dataType, false);
            }
            else
            {
                try
                {
                    result = GlobalFunctions.GetWordValue(GetValueOfOperand(monitorOperand, operandType, dataType, false) % 2, monitorOperand.OperandString);
                }
                catch
                {
                    result = 0;
                }
            }
            return result.ToString();
        }

        /// <summary>
        /// Looks up the row operand's comment in symbolTable. It returns empty when comments are
        /// off or no symbol is found.
        /// </summary>
        private string UpdateCommentForBinaryDataTypeForCellValueNeeded(int row, EnumOperandTypes operandType, EnumMonitorDataType dataType)
        {
            if (!chkComment.Checked) return string.Empty;

            string operand = string.Empty;

            //Read dialog operands
            operand = GetOperandAtCell(0, row);
            if (string.IsNullOrEmpty(operand))
                return string.Empty;

            ////Read comment in Project file
            ISymbol symbol = symbolTable.GetSymbol(operand);
            string comment = string.Empty;
            if (symbol != null)
            {
                comment = symbol.GetComment();
            }
            return comment;
        }
        /// <summary>
        /// Rebuilds the dialog's start–end range from the text boxes, with unparsable text counting
        /// as 0, and asks OperandDataBackup whether the operand falls inside it. Any exception is
        /// treated as out of range.
        /// </summary>
        private bool IsInRange(MonitorOperand monitorOperand, bool isLongValue)
        {
            try
            {
                uint startNo = 0, endNo = 0;
                uint.TryParse(txtStartNo.Text, out startNo);
                uint.TryParse(txtEndNo.Text, out endNo);
                IOperandDataBackup operandBackup = new OperandDataBackup();
                operandBackup.StartNumber = startNo;
                operandBackup.EndNumber = endNo;
                return operandBackup.IsInRange(monitorOperand, isLongValue);
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Builds the numeric format string. Example: 255 becomes "00FF" with "X4", "000000FF" with
        /// "X8", and "255" with "D".
        /// </summary>
        private string GetDataFormat(bool isHex, bool isLong)
        {
            string fmt = string.Empty;
            if (isHex)
            {
                fmt = "X";
                if (isLong)
                {
                    fmt += "8";
                }
                else
                {
                    fmt += "4";
                }
            }
            else
            {
                fmt = "D";
            }
            return fmt;
        }

        /// <summary>
        /// Writes a list of saved values back to deviceMemory, one entry per operand, starting at
        /// startAllocNo. Operand types not listed below are not written.
        /// </summary>
        private void SetDeviceMemory(EnumOperandTypes operandType, EnumMonitorDataType dataType, uint startAllocNo, uint endAllocNo, List<long> backupData)
        {
            MonitorOperand ap = new MonitorOperand(GlobalFunctions.GetOperandTypePrefix(operandType)+startAllocNo.ToString());
            bool isLong = GlobalFunctions.IsLongMonitorDataType(dataType);
            uint value = 0;
            uint countList = (uint)backupData.Count;
            switch (operandType)
            {
                case EnumOperandTypes.InputRelays:
                case EnumOperandTypes.InternalRelays:
                case EnumOperandTypes.TimerContacts:
                case EnumOperandTypes.OutputPoints:
                    for(uint i=0;i< countList; i++)
                    {
                        value = (uint)backupData[(int)i];
                        // For bit operands, only a stored value of exactly 1 writes true. Any
                        // other value clears the bit.
                        deviceMemory.WriteBit(operandType, ap.AllocationNumber, value == 1);
                        ap.IncrementOperand(1);
                    }
                    return;
                case EnumOperandTypes.DataRegister:
                case EnumOperandTypes.CounterSetValues:
                case EnumOperandTypes.HighSpeedCounterSetValues:
                case EnumOperandTypes.Accumulator:
                case EnumOperandTypes.CounterContacts:
                case EnumOperandTypes.HighSpeedCounterContacts:
                case EnumOperandTypes.DisplayDataRegisterRead:
                case EnumOperandTypes.DisplayDataRegisterWrite:
                case EnumOperandTypes.NetworkDataRegister:
                case EnumOperandTypes.EthernetNetworkRegister:
                case EnumOperandTypes.Note:
                case EnumOperandTypes.TimerSetValues:
                case EnumOperandTypes.TimerCurrentValues:
                case EnumOperandTypes.CounterCurrentValues:
                case EnumOperandTypes.HighSpeedCounterCurrentValues:
                case EnumOperandTypes.NetworkDataRegisterSys2:
                case EnumOperandTypes.EthernetNetworkRegisterSys2:
                    if (isLong)
                    {
                        for(uint i =0; i< countList; i++)
                        {
                            value = (uint)backupData[(int)i];
                            deviceMemory.WriteDouble(operandType, ap.AllocationNumber, value);
                            // A long value occupies two addresses, so the operand advances by 2
                            // for each entry written.
                            ap.IncrementOperand(2);
                        }
                    }
                    else
                    {
                        for(uint i=0; i<countList; i++)
                        {
                            value = (uint)backupData[(int)i];
                            deviceMemory.WriteWord(operandType, ap.AllocationNumber, value);
                            ap.IncrementOperand(1);
                        }
                    }
                    return;
            }
        }
        /// <summary>
        /// Refreshes one row in whichever layout is active: 16 bit cells, or a value cell plus a
        /// comment cell.
        /// </summary>
        private void UpdateData(int row, EnumOperandTypes operandType, EnumMonitorDataType dataType)
        {
            bool toComment = chkComment.Checked;
            if (!toComment)
            {
                UpdateBinaryDataTypeValues(row, operandType, dataType);
            }
            else
            {
                UpdateBinaryDataTypeValuesForComment(row, operandType, dataType);
            }
        }
        /// <summary>
        /// Shows the hex/decimal combo only in BIN mode without comments. It is placed and sized to
        /// fill the header cell of the last column, which is why that header's row index, −1, is
        /// used.
        /// </summary>
        private void PositionMonitorTypeComboBox(EnumMonitorDataType dataType)
        {
            if (dataType == EnumMonitorDataType.BIN && !chkComment.Checked)
            {
                cmbMonitorTypeForBitOperand.Visible = true;
                cmbMonitorTypeForBitOperand.BringToFront();

                Rectangle rect = dgvOperands.GetCellDisplayRectangle(dgvOperands.Columns.Count - 1, dgvOperands.Columns[dgvOperands.Columns.Count - 1].HeaderCell.RowIndex, false);
                cmbMonitorTypeForBitOperand.Location = new Point(rect.Location.X, rect.Location.Y + 1);
                cmbMonitorTypeForBitOperand.Size = rect.Size;
            }
            else
            {
                cmbMonitorTypeForBitOperand.Visible = false;
            }
        }
        /// <summary>
        /// Rebuilds the grid for the current operand type, data type and range. If the start is
        /// greater than the end, or the range check fails, it returns and leaves the grid as it
        /// was.
        /// </summary>
        private void UpdateGrid()
        {
            bool toComment = chkComment.Checked;
            EnumOperandTypes currentOperandType = GetCurrentOperandType();
            EnumMonitorDataType currentDataType = GetCurrentDataType();
            uint startNo = 0, endNo = 0;
            
            try
            {
                uint.TryParse(txtStartNo.Text, out startNo);
            }
            catch { startNo = 0; }

            try
            {
                uint.TryParse(txtEndNo.Text, out endNo);
            }
            catch { endNo = 0; } 

            if(startNo > endNo)
            {
                return;
            }
            IOperandDataBackup operandBackup = new OperandDataBackup(string.Empty, currentOperandType, currentDataType, startNo, endNo, new List<long>());
            if (operandBackup.CheckOperandRange(false) == false)
            {
                return;
            }
            // Width is the number of columns and Height the number of rows for the chosen layout.
            Size newGrid = operandBackup.GetRowAndColumnCount(toComment);

            // The handlers are detached while columns and rows are rebuilt, so they do not fire on
            // a half-built grid. Removing them before adding them back also keeps them from being
            // attached twice.
            dgvOperands.CellValidating -= new DataGridViewCellValidatingEventHandler(dgvOperands_CellValidating);
            dgvOperands.CellValueNeeded -= new DataGridViewCellValueEventHandler(dgvOperands_CellValueNeeded);
    
            SetupCols(toComment, newGrid.Width, currentOperandType, currentDataType);
            SetupRows(toComment, newGrid.Height, currentOperandType, currentDataType);   
            
            dgvOperands.CellValidating += new DataGridViewCellValidatingEventHandler(dgvOperands_CellValidating);
            dgvOperands.CellValueNeeded += new DataGridViewCellValueEventHandler(dgvOperands_CellValueNeeded);
        }
        /// <summary>
        /// This will set the position for a bit in a 32 bit integer.
        /// </summary>
        /// <param name="value">32 bit integer</param>
        /// <param name="offset">bit position to set or clear</param>
        /// <param name="valueToSet">indicates whether this bit is being set or cleared</param>
        /// <returns>modified 32 bit integer</returns>
        private uint SetBitValue(uint value, int offset, bool valueToSet)
        {
            // Clearing uses ~(~value | mask), which equals value & ~mask. Example: value 0b1010
            // with offset 1 cleared gives 0b1000.
            if (valueToSet == true)
                return (value | ((uint)1 << offset));
            else
                return (~(~value | ((uint)1 << offset)));
        }
        /// <summary>
        /// Writes one edited value. A long data type writes a double word. For Note and
        /// OutputPoints operands, the value is a single bit, so the current word is read, that bit
        /// is set or cleared, and the whole word is written back. Other types write the value as
        /// given.
        /// </summary>
        private void WriteValue(MonitorOperand monitorOperand, EnumOperandTypes operandType, EnumMonitorDataType dataType, uint value)
        {
            if (GlobalFunctions.IsLongMonitorDataType(dataType))
            {
                deviceMemory.WriteDouble(operandType, monitorOperand.AllocationNumber, value);
            }
            else
            {
                //Read operand again before commit the value
                if (monitorOperand.OperandType == EnumOperandTypes.Note)
                {
                    // Note bits are read from the Accumulator word at the same allocation number.
                    // CommitCol16Editing writes through the dialog's operand type.
                    uint tempOperandValue = GlobalFunctions.GetWordValue(deviceMemory.ReadWord(EnumOperandTypes.Accumulator, monitorOperand.AllocationNumber), monitorOperand.OperandString);
                    value = SetBitValue(tempOperandValue, monitorOperand.BitNumber, value == 1);

                }
                else if (monitorOperand.OperandType == EnumOperandTypes.OutputPoints)
                {
                    uint tempOperandValue = GlobalFunctions.GetWordValue(deviceMemory.ReadWord(EnumOperandTypes.OutputPoints, monitorOperand.AllocationNumber), monitorOperand.OperandString);
                    value = SetBitValue(tempOperandValue, monitorOperand.BitNumber, value == 1);
                }
                deviceMemory.WriteWord(operandType, monitorOperand.AllocationNumber, value);
            }
        }
        private bool isHex(EnumMonitorDataType dataType)
        {
            if (dataType == EnumMonitorDataType.HEXW || dataType == EnumMonitorDataType.HEXD)
                return true;
            return false;
        }
        /// <summary>
        /// Commits an edit made in the whole-word column. The text is parsed as hex when the combo
        /// shows strHEX, otherwise as decimal. Bad text, overflow or a missing combo selection is
        /// caught and returns false.
        /// </summary>
        private bool CommitCol16Editing(EnumOperandTypes operandType,int row, string cellValue)
        {
            int nTypesOrder = 10;
            if (cellValue == null)
                return false;
            try
            {
                if (cmbMonitorTypeForBitOperand.SelectedItem.ToString().Equals(strHEX))
                    nTypesOrder = 16;
                uint nValue = Convert.ToUInt32(cellValue, nTypesOrder);
                MonitorOperand monitorOperand = new MonitorOperand(dgvOperands.Rows[row].HeaderCell.Value.ToString());
                // Output points are written bit by bit, lowest bit first, starting at the
                // row-header operand. Operands outside the range are skipped. Example: hex "5"
                // sets the row operand and the one two places after it, and clears the other 14
                // in-range bits.
                if (operandType == EnumOperandTypes.OutputPoints)
                {
                    for (int i = 15; i >= 0; i--)
                    {
                        if (IsInRange(monitorOperand, false))
                        {
                            deviceMemory.WriteBit(operandType, monitorOperand.AllocationNumber, (nValue & 1) == 1);
                        }
                        monitorOperand.IncrementOperand(1);
                        nValue >>= 1;
                    }
                }
                else
                {
                    // Passing BIN forces the word path in WriteValue, never the double-word write.
                    WriteValue(monitorOperand, operandType, EnumMonitorDataType.BIN, nValue);
                }
                return true;
            }
            catch { return false; }
        }
    }
}
