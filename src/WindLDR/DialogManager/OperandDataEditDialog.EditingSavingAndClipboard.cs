/*
 * Edits, checks, saves and transfers a range of PLC operand values shown in the dgvOperands grid,
 * and copies, pastes and clears blocks of its cells. Typed or pasted text goes through
 * CommitCellValue, which parses it with ConvertToUINT32 for the selected data type, writes it to
 * device memory and redisplays the stored value. When an entry is rejected, the cell gets back
 * orgValue, so callers must set orgValue before each commit. SaveOperandData reads the start and
 * end numbers, checks the range and refills the backup's data list from device memory. The PLC
 * read and write methods wrap one protocol call between opening and closing a connection. The
 * combo box and text box handlers keep the start and end numbers inside the limits that
 * tagValidator reports, then rebuild the grid.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using WindLDR.CommonInterfaces;
using WindLDR.DataClasses.Online;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Structures;
using WindLDR.TagManager;
using DialogResult = System.Windows.Forms.DialogResult;

namespace WindLDR.DialogManager
{
    public partial class OperandDataEditDialog : Form
    {
        #region Private Methods

        /// <summary>
        /// Turns cell text into the raw 16- or 32-bit pattern for the given display type. Bad text
        /// makes the Convert or Parse calls throw, and callers treat any exception as a rejected
        /// entry. Signed types are parsed signed and then cast, so DECI "-1" becomes 0xFFFF (65535)
        /// and DECL "-1" becomes 0xFFFFFFFF.
        /// </summary>
        private uint ConvertToUINT32(string currentValue, EnumMonitorDataType dataType)
        {
            try
            {
                uint value = 0;
                switch (dataType)
                {
                    case EnumMonitorDataType.BIN1:
                        value = Convert.ToUInt16(currentValue);
                        // OR-ing in bit 0 leaves only 0 and 1 at or below 1: "1" gives 1 and
                        // passes, while "2" gives 3 and throws.
                        if ((value | 0x1) > 1)
                        {
                            throw new Exception("Not a binary value");
                        }
                        break;

                    case EnumMonitorDataType.DECW:
                        value = Convert.ToUInt16(currentValue);
                        break;

                    case EnumMonitorDataType.DECI:
                        value = (UInt16)(Convert.ToInt16(currentValue));
                        break;

                    case EnumMonitorDataType.DECD:
                        value = Convert.ToUInt32(currentValue);
                        break;

                    case EnumMonitorDataType.DECL:
                        value = (UInt32)(Convert.ToInt32(currentValue));
                        break;

                    case EnumMonitorDataType.DECF:
                        // Keeps the IEEE single-precision bit pattern rather than a rounded
                        // integer, so "1.5" is stored as 0x3FC00000.
                        value = BitConverter.ToUInt32(BitConverter.GetBytes(float.Parse(currentValue, System.Globalization.NumberStyles.Float)), 0);
                        break;

                    case EnumMonitorDataType.HEXW:
                        // Text is read as base 16 and must fit 16 bits, so "FFFF" gives 65535 and
                        // "10000" throws an overflow exception.
                        value = Convert.ToUInt16(currentValue, 16);
                        break;

                    case EnumMonitorDataType.HEXD:
                        value = Convert.ToUInt32(currentValue, 16);
                        break;

                    case EnumMonitorDataType.BinarySwitch:
                        // Spaces are allowed as group separators, so "1010 0001" becomes
                        // "10100001", which is 161.
                        value = Convert.ToUInt16(currentValue.Replace(" ", ""), 2);
                        break;

                    case EnumMonitorDataType.Ascii1Character:
                        // One cell holds one or two characters; empty or longer text is rejected
                        // here.
                        if (currentValue.Length < 1 || currentValue.Length > 2)
                        {
                            throw new Exception("Invalid DataType");
                        }

                        System.Text.Encoding enc = System.Text.Encoding.ASCII;
                        byte[] asciibytes = new byte[2];
                        // Encoding.ASCII turns any non-ASCII character into '?', so such input is
                        // stored as that character instead of failing.
                        byte[] tmpbytes = enc.GetBytes(currentValue.ToCharArray());
                        // Right-aligns the bytes in the two-byte buffer: a single character "A"
                        // lands in the second byte and the first byte stays zero.
                        int offset = 2 - tmpbytes.Length;
                        Array.Copy(tmpbytes, 0, asciibytes, offset, tmpbytes.Length);
                        value = GlobalFunctions.MakeWord(asciibytes[1], asciibytes[0]);
                        break;

                    case EnumMonitorDataType.Ascii2Character:
                        System.Text.Encoding encd = System.Text.Encoding.ASCII;
                        byte[] asciiDoublebytes = new byte[4];
                        // Unlike the one-word case there is no length check here. Text of up to
                        // four characters is right-aligned with leading zero bytes, and longer
                        // text gives a negative offset, so Array.Copy throws and the entry is
                        // rejected.
                        byte[] tmpDoublebytes = encd.GetBytes(currentValue.ToCharArray());
                        int offset1 = 4 - tmpDoublebytes.Length;
                        Array.Copy(tmpDoublebytes, 0, asciiDoublebytes, offset1, tmpDoublebytes.Length);
                        value = (UInt32)GlobalFunctions.MakeDoubleWord(asciiDoublebytes[0], asciiDoublebytes[1], asciiDoublebytes[2], asciiDoublebytes[3]);
                        break;

                    default:
                        throw new Exception("Invalid DataType");
                }
                return value;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Applies one edited cell value to device memory and to the grid. The caller must set
        /// orgValue to the cell's old text first, because every rejection path writes orgValue back
        /// into the cell. isModified is set at once, so even a rejected edit marks the dialog as
        /// changed.
        /// </summary>
        private void CommitCellValue(int col, int row, string cellValue)
        {
            isModified = true;
            EnumOperandTypes operandType = GetCurrentOperandType();
            EnumMonitorDataType dataType = GetCurrentDataType();

            #region Ladder Comment column
            // With BIN1 data, column 16 is the ladder comment column. Its text is handed to
            // CommitCol16Editing instead of being parsed as a number, and the row is refreshed
            // whether or not the edit was accepted.
            if ((col == 16) && (dataType == EnumMonitorDataType.BIN1))
            {
                if (!CommitCol16Editing(operandType, row, cellValue))
                {
                    dgvOperands[col, row].Value = orgValue.ToString();
                }
                this.UpdateData(row, operandType, dataType);
                return;
            }
            #endregion

            bool hex = isHex(dataType);
            // The operand address is worked out from the cell position before any parsing, so the
            // write target does not depend on the entered text.
            string operand = GetOperandAtCell(col, row);
            UInt32 nValue = 0;
            bool bOK = false;

            try
            {
                nValue = ConvertToUINT32(cellValue, dataType);
                bOK = true;
            }
            catch
            {
                bOK = false;
            }
            // BIN1 accepts only 0 or 1; the same rule is applied here to the converted value.
            if ((dataType == EnumMonitorDataType.BIN1) && ((nValue | 0x1) > 1))
            {
                bOK = false;
            }
            if (!bOK)
            {
                dgvOperands[col, row].Value = orgValue.ToString();
                return;
            }

            MonitorOperand mOper = new MonitorOperand(operand);
            // Only a value that parsed for the current data type reaches device memory.
            this.WriteValue(mOper, operandType, dataType, nValue);

            // Hex entries are reformatted right away with the word or double-word format, so
            // typing "ff" shows the same way as other hex cells.
            if (hex)
            {
                string sformat = this.GetDataFormat(hex, GlobalFunctions.IsLongMonitorDataType(dataType));
                dgvOperands[col, row].Value = nValue.ToString(sformat);
            }

            #region Bit Types
            // For bit data without the comment column, only the last column of the row needs
            // refreshing; the edited cell keeps the typed text.
            if (dataType == EnumMonitorDataType.BIN1 && !chkComment.Checked)
            {
                this.UpdateLastColumnCell(row, operandType);
                return;
            }
            #endregion

            if (bOK)
            {
                // Reads the value back from device memory and shows its display form, so the cell
                // shows what was actually stored rather than the raw typed text.
                nValue = this.GetValueOfOperand(mOper, operandType, dataType, GlobalFunctions.IsLongMonitorDataType(dataType));
                cellValue = this.GetValueToDisplay(nValue, dataType, mOper.OperandString);
                dgvOperands[col, row].Value = cellValue;
            }
            return;
        }

        /// <summary>
        /// Copies the dialog's selections into tempOperandDataBackup and fills its BackupData from
        /// device memory. It returns false only when the range check fails. On success the project
        /// window is refreshed through the global callback, if one is set.
        /// </summary>
        private bool SaveOperandData(IOperandDataBackup tempOperandDataBackup, bool showError)
        {
            #region Validate Input

            EnumOperandTypes operandType = GetCurrentOperandType();
            EnumMonitorDataType dataType = GetCurrentDataType();

            bool isLongMonitorDataType = GlobalFunctions.IsLongMonitorDataType(dataType);

            uint startNumber = 0;
            uint endNumber = 0;

            try
            {
                // TryParse does not throw; on empty or non-numeric text it leaves 0, so a blank
                // field is saved as number 0.
                UInt32.TryParse(txtStartNo.Text, out startNumber);
            }
            catch
            {
                startNumber = 0;
            }
            try
            {
                UInt32.TryParse(txtEndNo.Text, out endNumber);
            }
            catch
            {
                endNumber = 0;
            }

            #endregion


            #region Assign Values to the Tag

            tempOperandDataBackup.DataName = this.Text;
            tempOperandDataBackup.OperandType = operandType;
            tempOperandDataBackup.StartNumber = startNumber;
            tempOperandDataBackup.EndNumber = endNumber;
            tempOperandDataBackup.DataType = dataType;
            tempOperandDataBackup.Enabled = true;
            // Selected is taken from the dialog's own backup, not from the temporary one, so
            // saving does not change the selection flag.
            tempOperandDataBackup.Selected = operandDataBackup.Selected;

            if (!tempOperandDataBackup.CheckOperandRange(showError))
            {
                // When showError is false, the dialog shows its own out-of-range message here;
                // when it is true, no message is shown at this point.
                if (!showError)
                {
                    string sTitle = xmlResourceManager.GetMLString("IDS_MESSAGE_102");
                    MessageBox.Show(xmlResourceManager.GetMLString("IDS_DATA_OUT_OF_RANGE"), sTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                return false;
            }

            #region Simulate data and store in operandData.BackupData

            // The list is cleared first, so operand types not handled in the switch below are
            // saved with an empty data list.
            tempOperandDataBackup.BackupData.Clear();
            List<long> backupData = tempOperandDataBackup.BackupData;
            // moper starts at the start number and is advanced after each read, so reads walk
            // through consecutive allocation numbers.
            MonitorOperand moper = new MonitorOperand(GlobalFunctions.GetOperandTypePrefix(operandType) + startNumber);
            uint nValue = 0;
            switch (operandType)
            {
                #region Handle Discrete operand types
                case EnumOperandTypes.CoilRelay:
                case EnumOperandTypes.ForceInput:
                case EnumOperandTypes.OutputUnit:
                case EnumOperandTypes.DataMemoryBit:
                    // Bits are stored one per entry as 0 or 1, so start 10 and end 12 give three
                    // entries.
                    for (uint index = startNumber; index <= endNumber; index++)
                    {
                        nValue = deviceMemory.ReadBit(operandType, moper.AllocationNumber) ? (uint)1 : (uint)0;
                        moper.IncrementOperand(1);
                        backupData.Add(nValue);
                    }
                    break;
                #endregion

                #region Handle Register operand types
                case EnumOperandTypes.UnitMemoryBit:
                case EnumOperandTypes.Word_x_BitDataMemory:
                case EnumOperandTypes.DataRegister:
                case EnumOperandTypes.DataRegisterMemory:
                case EnumOperandTypes.ChannelInputMemoryBit_x_Bit:
                case EnumOperandTypes.HighSpeedCounterUnit:
                case EnumOperandTypes.PulseOutputUnit:
                case EnumOperandTypes.SpecialDataRegister:
                case EnumOperandTypes.SpecialFunctionInputUnit:
                case EnumOperandTypes.SpecialFunctionOutputUnit:
                case EnumOperandTypes.AnalogIOUnit:
                case EnumOperandTypes.PIDUnit:
                case EnumOperandTypes.TimerUnit:
                case EnumOperandTypes.CounterUnit:
                case EnumOperandTypes.LabelUnit:
                case EnumOperandTypes.LadderStageUnit:
                case EnumOperandTypes.UpperCaseDataRegister:
                    if (isLongMonitorDataType)
                    {
                        // The counter rounds an odd start up to even and steps by two, so start 5
                        // and end 9 run for 6 and 8, giving two entries. Each entry is a double
                        // word read from moper, which advances two numbers per read.
                        for (uint wordIndex = (GlobalFunctions.IsOddValue(startNumber.ToString())) ? startNumber + 1 : startNumber; wordIndex <= endNumber; wordIndex += 2)
                        {
                            nValue = GlobalFunctions.GetDoubleWordValue(deviceMemory.ReadDouble(operandType, moper.AllocationNumber), moper.OperandString);
                            moper.IncrementOperand(2);
                            backupData.Add(nValue);
                        }
                    }
                    else
                    {
                        // One 16-bit entry per operand number, inclusive of both ends; if end is
                        // below start, nothing is added.
                        for (uint wordIndex = startNumber; wordIndex <= endNumber; wordIndex++)
                        {
                            nValue = GlobalFunctions.GetWordValue(deviceMemory.ReadWord(operandType, moper.AllocationNumber), moper.OperandString);
                            moper.IncrementOperand(1);
                            backupData.Add(nValue);
                        }
                    }
                    break;
                #endregion

                #region NotHandle Miscellaneous operand types
                case EnumOperandTypes.XWRAM:
                case EnumOperandTypes.UnitMemoryWord:
                case EnumOperandTypes.TimerPreset:
                case EnumOperandTypes.CounterPreset:
                case EnumOperandTypes.TimerElapsedValue:
                case EnumOperandTypes.CounterElapsedValue:
                case EnumOperandTypes.StageTimerPresetValue:
                case EnumOperandTypes.StageCounterPresetValue:
                case EnumOperandTypes.StageTimerElapsedValue:
                case EnumOperandTypes.StageCounterElapsedValue:
                case EnumOperandTypes.Internal32BitIntegerRegister:
                case EnumOperandTypes.Internal32BitFloatRegister:
                case EnumOperandTypes.IndexRegister:
                case EnumOperandTypes.HighSpeedTimer:
                case EnumOperandTypes.TimingPulseRelay:
                case EnumOperandTypes.FindSetFlag:
                case EnumOperandTypes.FindEqualFlag:
                case EnumOperandTypes.FindResetFlag:
                    break;
                #endregion
            }

            #endregion  //Simulate data and store in operandData.BackupData

            // The callback is optional; it is called only when something has assigned it.
            if (GlobalFunctions.RefreshOperandDataFromProjectWindow != null)
            {
                GlobalFunctions.RefreshOperandDataFromProjectWindow();
            }

            #endregion  //Assign values to Tag

            return true;
        }
       
        public void ShowOperandDataBackupHelp()
        {
            GlobalFunctions.ShowHelp(this, HelpFileType.OnlineHelp, 844);
        }

        /// <summary>
        /// Bounds are inclusive, and text that is not an integer counts as out of range. With
        /// limits 0 and 7999, "7999" passes while "8000" and "abc" fail.
        /// </summary>
        private static bool IsOperandNumberOutOfRange(string text, int lower, int upper)
        {
            int number;
            return !int.TryParse(text, out number) || number < lower || upper < number;
        }

        private void ShowInvalidDataError()
        {
            string sText = xmlResourceManager.GetMLString("IDS_InvalidData");
            string sTitle = xmlResourceManager.GetMLString("IDS_MESSAGE_102");
            MessageBox.Show(sText, sTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Loads a saved range and its data into the controls. UI events are disabled for the whole
        /// update, so setting the text boxes and combo boxes does not run the change handlers,
        /// which would reset start and end to the full range and mark the dialog modified.
        /// </summary>
        private void SetDialogControls(uint startAllocNo, uint endAllocNo, EnumOperandTypes operandType, EnumMonitorDataType dataType, List<long> backupData)
        {
            DisableUIEvents();

            txtStartNo.Text = startAllocNo.ToString();
            txtEndNo.Text = endAllocNo.ToString();

            // The backup is updated before the data-type combo is built, because the combo is
            // filled using operandDataBackup.DataType.
            operandDataBackup.StartNumber = startAllocNo;
            operandDataBackup.EndNumber = endAllocNo;
            operandDataBackup.DataType = dataType;

            InitDeviceListComboBox(operandType);
            if (IsPLCHavingTripleDataRegisterRanges)
            {
                InitDataTypesComboBox(GetCurrentOperandType(), operandDataBackup.DataType);
            }
            else if (cmbOperandType.SelectedIndex > validOperandTypes.Length - 1)
            {
                InitDataTypesComboBox(validOperandTypes[validOperandTypes.Length - 1], operandDataBackup.DataType);
            }
            else
            {
                InitDataTypesComboBox(GetCurrentOperandType(), operandDataBackup.DataType);
            }
            // The comment column is switched off before device memory is loaded and the grid is
            // built, so the grid always opens in value view.
            this.chkComment.Checked = false;
            SetDeviceMemory(operandType, dataType, startAllocNo, endAllocNo, backupData);
            UpdateGrid();
            EnableUIEvents();
        }

        /// <summary>
        /// Sends the backup to the PLC over the protocol connection. On a failed connect, the
        /// connection is closed and false is returned without a message from this method. The
        /// dialog is disabled while the transfer runs and re-enabled on both result paths before
        /// the result message is shown.
        /// </summary>
        private bool WriteOperandDataToPLC(IOperandDataBackup tempOperandDataBackup)
        {
            if (!MainControllerMakeConnectionWithPLC(ref this.protocol, true))
            {
                MainControllerCloseConnectionWithPLC();
                return false;
            }
            this.Enabled = false;

            XMLResourceManager xmlResMan = XMLResourceManager.Default;
            string mes0 = xmlResMan.GetMLString("OPERAND_DATA_0");
            if (!this.protocol.WriteOperandDataToPLC(tempOperandDataBackup))
            {
                MainControllerCloseConnectionWithPLC();
                this.Enabled = true;
                string errmes = xmlResMan.GetMLString("OPEBAK_WRITE_PLC_FAIL");
                MessageBox.Show(this, errmes, mes0, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            MainControllerCloseConnectionWithPLC();
            this.Enabled = true;
            string endmes = xmlResMan.GetMLString("OPEBAK_WRITE_PLC_END");
            MessageBox.Show(this, endmes, mes0, MessageBoxButtons.OK, MessageBoxIcon.Information);
            return true;
        }

        /// <summary>
        /// Fills tempOperandDataBackup from the PLC using the same connect, disable, transfer,
        /// close and re-enable order as the write. A failed connect returns false with no message
        /// from here.
        /// </summary>
        private bool ReadOperandDataFromPLC(IOperandDataBackup tempOperandDataBackup)
        {
            if (!MainControllerMakeConnectionWithPLC(ref this.protocol, true))
            {
                MainControllerCloseConnectionWithPLC();
                return false;
            }

            this.Enabled = false;

            XMLResourceManager xmlResMan = XMLResourceManager.Default;

            string mes0 = xmlResMan.GetMLString("OPERAND_DATA_0");
            if (!this.protocol.ReadOperandDataFromPLC(tempOperandDataBackup))
            {
                MainControllerCloseConnectionWithPLC();
                this.Enabled = true;
                string errmes = xmlResMan.GetMLString("OPEBAK_READ_PLC_FAIL");
                MessageBox.Show(this, errmes, mes0, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            MainControllerCloseConnectionWithPLC();
            this.Enabled = true;
            string endmes = xmlResMan.GetMLString("OPEBAK_READ_PLC_END");
            MessageBox.Show(this, endmes, mes0, MessageBoxButtons.OK, MessageBoxIcon.Information);

            return true;
        }

        private void CopyTextToClipBoard(string text)
        {
            DataObject dataObj = new DataObject();
            // Stores the text with autoConvert on, so other text formats can be requested from it.
            dataObj.SetData(DataFormats.Text, true, text);
            // Passing true keeps the data on the clipboard after the application exits.
            Clipboard.SetDataObject(dataObj, true);
        }

        /// <summary>
        /// Returns null when the clipboard is empty or holds no text; callers treat null as nothing
        /// to paste.
        /// </summary>
        private string GetClipBoardText()
        {
            IDataObject data = Clipboard.GetDataObject();
            if (data != null && data.GetDataPresent(DataFormats.Text))
            {
                return (string)data.GetData(DataFormats.Text);
            }
            return null;
        }

        /// <summary>
        /// Pastes a block of tab-separated columns and newline-separated rows, starting at the
        /// current cell. Cells are written one by one through CommitCellValue, so each value is
        /// checked and invalid ones are rolled back. The block is clipped at the grid's right and
        /// bottom edges.
        /// </summary>
        private void CopyClipBoardDataToCurrentCell()
        {
            int c = dgvOperands.CurrentCell.ColumnIndex;
            int r = dgvOperands.CurrentCell.RowIndex;

            // If the current cell is read-only, the whole paste is skipped, even when cells around
            // it could be edited.
            if (dgvOperands[c, r].ReadOnly)
            {
                return;
            }

            EnumOperandTypes operandType = GetCurrentOperandType();
            EnumMonitorDataType dataType = GetCurrentDataType();


            int nRows = dgvOperands.RowCount;
            int nCols = dgvOperands.ColumnCount;

            string text = GetClipBoardText();
            if (text == null)
            {
                return;
            }

            // Splits on '\n' only; the '\r' of a Windows line break stays on each row and is
            // removed by TrimEnd below.
            string[] allRows = text.Split('\n');
            string[] rowContent;
            int i_rowCount = allRows.Length;
            int i_nCols = 0;

            // A trailing newline leaves an empty last segment, which is dropped from the row
            // count. For "1\t2\r\n3\t4\r\n" the split gives three parts and two rows are pasted.
            if (text.EndsWith(Environment.NewLine))
            {
                i_rowCount--;
            }
            int i;
            int j;
            int row;
            int j1 = 0;
            for (i = 0, row = r; row < nRows && i < i_rowCount; row++, i++)
            {
                // TrimEnd(null) strips trailing whitespace, including the '\r', before splitting
                // into columns.
                allRows[i] = allRows[i].TrimEnd(null);
                rowContent = allRows[i].Split('\t');
                i_nCols = rowContent.Length;

                for (j1 = 0, j = c; j < nCols && j1 < i_nCols; j++, j1++)
                {
                    // Read-only targets and empty fields are skipped but still use up a column, so
                    // "\t5" leaves the first cell as it is and writes 5 into the next.
                    if (!dgvOperands[j, row].ReadOnly && !(rowContent[j1].Equals(string.Empty)))
                    {
                        // Saving the old text first lets CommitCellValue put it back if the pasted
                        // value is rejected.
                        this.orgValue = dgvOperands[j, row].Value.ToString();
                        this.CommitCellValue(j, row, rowContent[j1]);
                    }
                }
            }
            dgvOperands.Invalidate();
        }

        /// <summary>
        /// Copies selected editable cells as tab-separated text, one line per row. Only the first
        /// vertical run of rows that have a selection is copied. For two editable columns selected
        /// in rows 2 and 3, holding a, b, c and d, the result is "a\tb" + newline + "c\td" +
        /// newline.
        /// </summary>
        private void CopyCurrentCellDataToClipBoard()
        {

            object objVal = dgvOperands.CurrentCell.Value;
            string cellValue;
            if (objVal == null)
            {
                cellValue = string.Empty;
            }
            else
            {
                cellValue = objVal.ToString();
            }
            System.Text.StringBuilder textFragment = new System.Text.StringBuilder();


            int nRows = dgvOperands.RowCount;
            int nCols = dgvOperands.ColumnCount;

            bool bSelected = false;
            bool bSelect = false;
            for (int r = 0; r < nRows; r++)
            {
                bSelected = false;
                for (int c = 0; c < nCols; c++)
                {
                    // Read-only cells are left out entirely: they are not copied and do not end
                    // the row.
                    if (!dgvOperands[c, r].ReadOnly)
                    {
                        if (dgvOperands[c, r].Selected)
                        {
                            textFragment.Append(dgvOperands[c, r].Value.ToString());
                            // A tab is added only when the next cell to the right is selected, so
                            // no trailing tab ends a row.
                            if (c < nCols - 1 && dgvOperands[c + 1, r].Selected)
                            {
                                textFragment.Append("\t");
                            }
                            bSelected = true;
                            bSelect = true;
                        }
                        else if (bSelected)
                        {
                            break;
                        }
                    }
                }
                if (r < (nRows - 1))
                {
                    // A row with no selection after rows that had one ends the copy. Rows with no
                    // selection before the first selected row are passed over.
                    if (!bSelected && bSelect)
                    {
                        break;
                    }
                    else if (bSelected)
                    {
                        // Each row that had a selection ends with a newline, except the grid's
                        // last row, matching the trailing newline that the paste method drops.
                        textFragment.Append(Environment.NewLine);
                    }
                }
            }
            CopyTextToClipBoard(textFragment.ToString());
        }

        /// <summary>
        /// Resets every selected editable cell to zero. With the comment column shown, only column
        /// 0 is scanned.
        /// </summary>
        private void DeleteSelectedContents()
        {
            int nRows = dgvOperands.RowCount;
            int nCols = dgvOperands.ColumnCount;

            if (this.chkComment.Checked)
            {
                nCols = 1;
            }

            EnumMonitorDataType dataType = GetCurrentDataType();
            EnumOperandTypes operandType = GetCurrentOperandType();
            for (int r = 0; r < nRows; r++)
            {
                for (int c = 0; c < nCols; c++)
                {
                    if (!dgvOperands[c, r].ReadOnly && dgvOperands[c, r].Selected)
                    {
                        // orgValue is set before each reset so that a value rejected by
                        // CommitCellValue can be restored.
                        this.orgValue = dgvOperands[c, r].Value.ToString();
                        switch (dataType)
                        {
                            // ASCII cells are written with 0 directly, because committing the text
                            // "0" would store the character '0' instead of zero.
                            case EnumMonitorDataType.Ascii1Character:
                            case EnumMonitorDataType.Ascii2Character:
                                string operand = GetOperandAtCell(c, r);
                                this.WriteValue(new MonitorOperand(operand), operandType, dataType, 0);
                                dgvOperands[c, r].Value = this.GetValueToDisplay(0, dataType, operand);
                                break;
                            default:
                                // For the numeric types, "0" parses to zero in every format,
                                // including hex, binary switch and float.
                                this.CommitCellValue(c, r, "0");
                                break;
                        }
                    }
                }
            }
            dgvOperands.Invalidate();
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Sets isBinFinalColHex to true only when the selected text equals strHEX; any other
        /// choice sets it to false.
        /// </summary>
        private void cmbMonitorTypeForBitOperand_SelectedIndexChanged(object sender, EventArgs e)
        {
            string selectedItemString = cmbMonitorTypeForBitOperand.SelectedItem.ToString();
            isBinFinalColHex = selectedItemString.Equals(this.strHEX) ? true : false;
        }

        /// <summary>
        /// Swallows any key the positive-integer check rejects. The sender is cast to TextBox, so
        /// this handler only works on TextBox controls.
        /// </summary>
        private void HandlePositiveInteger_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!HelperFunctions.ValidateChar(NumberValidation.PositiveInteger, e.KeyChar, (TextBox)sender))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Checks the start and end numbers when focus leaves either box. If a number is out of
        /// range, it shows one error and sets the bad field to the range limit: start goes to the
        /// lower limit and end to the upper limit. With limits 0 and 7999, a start of "9000"
        /// becomes "0". The grid is rebuilt and the dialog marked modified in all cases.
        /// </summary>
        private void txtOperandNumber_Leave(object sender, EventArgs e)
        {
            bool startNoOutOfRange = false;
            bool endNoOutOfRange = false;
            List<int> lowerLimit = new List<int>();
            List<int> upperLimit = new List<int>();

            // Items at or after indexOfExtraAddedDRItem are one place past their entry in
            // validOperandTypes, so the index is shifted down by one. These items are checked
            // against the last range the validator returns.
            if (IsPLCHavingMultipleRanges && cmbOperandType.SelectedIndex >= indexOfExtraAddedDRItem)
            {
                this.tagValidator.GetPLCTagRange(validOperandTypes[cmbOperandType.SelectedIndex - 1], ref lowerLimit, ref upperLimit);
                // Empty limit lists are padded with 0 so that indexing cannot fail; the check then
                // allows only 0.
                if (upperLimit.Count == 0)
                    upperLimit.Add(0);
                if (lowerLimit.Count == 0)
                    lowerLimit.Add(0);

                if (IsOperandNumberOutOfRange(this.txtStartNo.Text, lowerLimit[lowerLimit.Count - 1], upperLimit[upperLimit.Count - 1]))
                    startNoOutOfRange = true;
                if (IsOperandNumberOutOfRange(this.txtEndNo.Text, lowerLimit[lowerLimit.Count - 1], upperLimit[upperLimit.Count - 1]))
                    endNoOutOfRange = true;

                if (startNoOutOfRange || endNoOutOfRange)
                {
                    string title = xmlResourceManager.GetMLString("IDS_MESSAGE_102");
                    MessageBox.Show(xmlResourceManager.GetMLString("IDS_DATA_OUT_OF_RANGE"), title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    txtStartNo.Text = (startNoOutOfRange) ? lowerLimit[lowerLimit.Count - 1].ToString() : txtStartNo.Text;
                    txtEndNo.Text = (endNoOutOfRange) ? upperLimit[upperLimit.Count - 1].ToString() : txtEndNo.Text;
                }
            }
            else
            {
                int lower = 0;
                int upper = 0;
                if (IsPLCHavingTripleDataRegisterRanges)
                {
                    if (((ComboBox)cmbOperandType).SelectedItem.Equals(this.LowerDataRegister) || ((ComboBox)cmbOperandType).SelectedItem.Equals(this.MiddleDataRegister) || ((ComboBox)cmbOperandType).SelectedItem.Equals(this.UpperDataRegister) || ((ComboBox)cmbOperandType).SelectedItem.Equals(this.SpecialDataRegister))
                    {
                        // Lower and middle data registers share the DataRegisterMemory ranges and
                        // use entries 0 and 1. Upper and special registers each use the first
                        // range of their own operand type.
                        if (((ComboBox)cmbOperandType).SelectedItem.Equals(this.LowerDataRegister))
                        {
                            this.tagValidator.GetPLCTagRange(EnumOperandTypes.DataRegisterMemory, ref lowerLimit, ref upperLimit);
                            lower = lowerLimit[0];
                            upper = upperLimit[0];
                        }
                        else if (((ComboBox)cmbOperandType).SelectedItem.Equals(this.MiddleDataRegister))
                        {
                            this.tagValidator.GetPLCTagRange(EnumOperandTypes.DataRegisterMemory, ref lowerLimit, ref upperLimit);
                            lower = lowerLimit[1];
                            upper = upperLimit[1];
                        }
                        else if (((ComboBox)cmbOperandType).SelectedItem.Equals(this.UpperDataRegister))
                        {
                            this.tagValidator.GetPLCTagRange(EnumOperandTypes.UpperCaseDataRegister, ref lowerLimit, ref upperLimit);
                            lower = lowerLimit[0];
                            upper = upperLimit[0];
                        }
                        else if (((ComboBox)cmbOperandType).SelectedItem.Equals(this.SpecialDataRegister))
                        {
                            this.tagValidator.GetPLCTagRange(EnumOperandTypes.SpecialDataRegister, ref lowerLimit, ref upperLimit);
                            lower = lowerLimit[0];
                            upper = upperLimit[0];
                        }
                    }
                    else
                    {
                        // Other items on a PLC with three data register ranges use the current
                        // operand type's first range.
                        this.tagValidator.GetPLCTagRange(GetCurrentOperandType(), ref lowerLimit, ref upperLimit);
                        if (upperLimit.Count == 0)
                            upperLimit.Add(0);
                        if (lowerLimit.Count == 0)
                            lowerLimit.Add(0);
                        lower = lowerLimit[0];
                        upper = upperLimit[0];
                    }
                }
                else
                {
                    // PLCs without extra ranges map the combo index straight to validOperandTypes.
                    this.tagValidator.GetPLCTagRange(validOperandTypes[cmbOperandType.SelectedIndex], ref lowerLimit, ref upperLimit);
                    if (upperLimit.Count == 0)
                        upperLimit.Add(0);
                    if (lowerLimit.Count == 0)
                        lowerLimit.Add(0);
                    lower = lowerLimit[0];
                    upper = upperLimit[0];
                }

                if (IsOperandNumberOutOfRange(this.txtStartNo.Text, lower, upper))
                    startNoOutOfRange = true;
                if (IsOperandNumberOutOfRange(this.txtEndNo.Text, lower, upper))
                    endNoOutOfRange = true;

                if (startNoOutOfRange || endNoOutOfRange)
                {
                    string title = xmlResourceManager.GetMLString("IDS_MESSAGE_102");
                    MessageBox.Show(xmlResourceManager.GetMLString("IDS_DATA_OUT_OF_RANGE"), title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    txtStartNo.Text = (startNoOutOfRange) ? lower.ToString() : txtStartNo.Text;
                    txtEndNo.Text = (endNoOutOfRange) ? upper.ToString() : txtEndNo.Text;
                }
            }
            isModified = true;
            UpdateGrid();
        }

        /// <summary>
        /// On a new operand type, rebuilds the data-type list and resets start and end to the full
        /// range of that type, then rebuilds the grid. The old data type is read before the rebuild
        /// and passed to it.
        /// </summary>
        private void cmbOperandType_SelectedIndexChanged(object sender, EventArgs e)
        {
            EnumMonitorDataType oldType = GetCurrentDataType();
            List<int> lowerLimit = new List<int>();
            List<int> upperLimit = new List<int>();

            if (IsPLCHavingMultipleRanges && cmbOperandType.SelectedIndex >= indexOfExtraAddedDRItem)
            {
                // Same one-place index shift as in the leave handler, for items from
                // indexOfExtraAddedDRItem onward.
                InitDataTypesComboBox(validOperandTypes[cmbOperandType.SelectedIndex - 1], oldType);
                this.tagValidator.GetPLCTagRange(validOperandTypes[cmbOperandType.SelectedIndex - 1], ref lowerLimit, ref upperLimit);
                if (upperLimit.Count == 0)
                    upperLimit.Add(0);
                if (lowerLimit.Count == 0)
                    lowerLimit.Add(0);
                txtStartNo.Text = lowerLimit[upperLimit.Count - 1].ToString();
                // The end number becomes the last upper limit the validator returned.
                txtEndNo.Text = upperLimit[upperLimit.Count - 1].ToString();
            }
            else
            {
                #region All others must be modified individually

                if (IsPLCHavingTripleDataRegisterRanges)
                {
                    if (cmbOperandType.SelectedItem.Equals(this.LowerDataRegister) || cmbOperandType.SelectedItem.Equals(this.MiddleDataRegister) || cmbOperandType.SelectedItem.Equals(this.UpperDataRegister) || cmbOperandType.SelectedItem.Equals(this.SpecialDataRegister))
                    {
                        if (cmbOperandType.SelectedItem.Equals(this.LowerDataRegister))
                        {
                            InitDataTypesComboBox(EnumOperandTypes.DataRegisterMemory, oldType);
                            this.tagValidator.GetPLCTagRange(EnumOperandTypes.DataRegisterMemory, ref lowerLimit, ref upperLimit);
                            txtStartNo.Text = lowerLimit[0].ToString();
                            txtEndNo.Text = upperLimit[0].ToString();
                        }
                        else if (cmbOperandType.SelectedItem.Equals(this.MiddleDataRegister))
                        {
                            InitDataTypesComboBox(EnumOperandTypes.DataRegisterMemory, oldType);
                            this.tagValidator.GetPLCTagRange(EnumOperandTypes.DataRegisterMemory, ref lowerLimit, ref upperLimit);
                            txtStartNo.Text = lowerLimit[1].ToString();
                            txtEndNo.Text = upperLimit[1].ToString();
                        }
                        else if (cmbOperandType.SelectedItem.Equals(this.UpperDataRegister))
                        {
                            // The upper data register builds its data types from
                            // DataRegisterMemory but takes its range from UpperCaseDataRegister.
                            InitDataTypesComboBox(EnumOperandTypes.DataRegisterMemory, oldType);
                            this.tagValidator.GetPLCTagRange(EnumOperandTypes.UpperCaseDataRegister, ref lowerLimit, ref upperLimit);
                            txtStartNo.Text = lowerLimit[0].ToString();
                            txtEndNo.Text = upperLimit[0].ToString();
                        }
                        else if (cmbOperandType.SelectedItem.Equals(this.SpecialDataRegister))
                        {
                            InitDataTypesComboBox(EnumOperandTypes.SpecialDataRegister, oldType);
                            this.tagValidator.GetPLCTagRange(EnumOperandTypes.SpecialDataRegister, ref lowerLimit, ref upperLimit);
                            txtStartNo.Text = lowerLimit[0].ToString();
                            txtEndNo.Text = upperLimit[0].ToString();
                        }
                    }
                    else
                    {
                        InitDataTypesComboBox(GetCurrentOperandType(), oldType);
                        this.tagValidator.GetPLCTagRange(GetCurrentOperandType(), ref lowerLimit, ref upperLimit);
                        // Empty limit lists are padded with 0, which sets both fields to 0.
                        if (upperLimit.Count == 0)
                            upperLimit.Add(0);
                        if (lowerLimit.Count == 0)
                            lowerLimit.Add(0);
                        txtStartNo.Text = lowerLimit[0].ToString();
                        txtEndNo.Text = upperLimit[0].ToString();
                    }
                }
                else
                {
                    InitDataTypesComboBox(validOperandTypes[cmbOperandType.SelectedIndex], oldType);
                    this.tagValidator.GetPLCTagRange(validOperandTypes[cmbOperandType.SelectedIndex], ref lowerLimit, ref upperLimit);
                    if (upperLimit.Count == 0)
                        upperLimit.Add(0);
                    if (lowerLimit.Count == 0)
                        lowerLimit.Add(0);
                    txtStartNo.Text = lowerLimit[0].ToString();
                    txtEndNo.Text = upperLimit[0].ToString();
                }

                #endregion
            }
            UpdateGrid();
            this.isModified = true;
        }

        /// <summary>
        /// Changing the display type only rebuilds the grid from device memory; no stored value is
        /// converted.
        /// </summary>
        private void cmbMonitorType_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateGrid();
            this.isModified = true;
        }

        #endregion
    }
}
