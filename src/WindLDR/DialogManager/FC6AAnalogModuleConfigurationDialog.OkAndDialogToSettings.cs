/*
 * Validates the OK click on an FC6A analog module dialog, then packs the grid and address fields
 * into a 128-byte function area settings block and hands it to the PLC. btnOK_Click checks the
 * data register address first, then the optional relay for the write parameter, then each grid
 * row's min/max pair. Every failed check shows a message, moves focus and returns, so the dialog
 * stays open and nothing is stored. Only when every check passes does it call ConvertDialogToFAS,
 * mark the ladder modified and close with OK. Both methods share dialog state such as repeat,
 * selectedModuleType, noOfRows and the selected node and slot numbers.
 */
using System;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using System.Data;
using System.Windows.Forms;
using WindLDR.Globals;
using WindLDR.TagManager;
using WindLDR.DataClasses.ExpansionModules;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.UserControls;
using WLRNV4CommonDialog.Controls.TagControlLib;
using DevComponents.DotNetBar.SuperGrid;
using DevComponents.DotNetBar.Controls;
using WindLDR.DataClasses.PLCs.FunctionAreaSettings;
using System.Linq;
using CommonClasses.DataClasses.ErrorLogHandler;

namespace WindLDR.DialogManager
{
    public partial class FC6AAnalogModuleConfigurationDialog : Form
    {
        private void btnOK_Click(object sender, EventArgs e)
        {
            // minValue1 and maxValue1 are fields, not locals. The row loop below overwrites them,
            // so after it they hold the scaled values of the last row it examined.
            minValue1 = 0;
            maxValue1 = 0;
            bool error = false;
            bool isPTCSignalInRange = false;
            // rowIndex is shared by the fetch of the first row before the loop and by the loop
            // itself, which starts from it.
            int rowIndex = 0;
            string msg = string.Empty;
            TagValidator validator = TagValidator.Instance;

            string strAllocationNumber;
            // For HGxG_V PLC types the text box shows the NV4 form of the address. It is converted
            // to WindLDR form for checking and written back in NV4 form. Other PLC types only
            // resolve a tag name to its address.
            if (GlobalFunctions.IsHGxG_V(GlobalFunctions.PLCType))
            {
                if (IsValidAllocationNumberForNV4(this.txtDRAllocation.Text))
                {
                    strAllocationNumber = GlobalFunctions.ConvertAllocationNumberToWindLDR(this.txtDRAllocation.Text);
                    strAllocationNumber = ConvertAllocationNoFromTag(strAllocationNumber);
                    this.txtDRAllocation.Text = GlobalFunctions.ConvertAllocationNumberToNV4(strAllocationNumber);
                }
                else
                {
                    // On an HGxG_V PLC, text that is not a valid NV4 address but is a valid
                    // WindLDR address is rejected, so the user must type the NV4 form. Any other
                    // text is passed on unchanged as a possible tag name and is checked further
                    // down.
                    if (GlobalFunctions.IsValidAllocationNumber(this.txtDRAllocation.Text))
                    {
                        HelperFunctions.ShowError(WLRNV4CommonDialog.Functions.CommonErrorCodes.INVALIDALLOCATIONNUMBER1, this.txtDRAllocation.Text, string.Empty);
                        this.txtDRAllocation.Focus();
                        this.txtDRAllocation.SelectAll();
                        return;
                    }
                    strAllocationNumber = this.txtDRAllocation.Text;
                }
            }
            else
            {
                strAllocationNumber = ConvertAllocationNoFromTag(this.txtDRAllocation.Text);
                this.txtDRAllocation.Text = strAllocationNumber;
            }

            // A detached TextBoxX carries the converted address so the helper checks, which take
            // text boxes, see the WindLDR form and not the displayed text.
            TextBoxX tbx = new TextBoxX();
            tbx.Text = strAllocationNumber;

            //no need to convert it to windLDR, it is already windldr.
            this.txtRelayForWriteParameter.Text = ConvertAllocationNoFromTag(this.txtRelayForWriteParameter.Text);

            if (!HelperFunctions.CheckForBlankOperand(new TextBoxX[] { tbx }))
            {
                this.txtDRAllocation.Focus();
                this.txtDRAllocation.SelectAll();
                return;
            }
            if (!HelperFunctions.CheckforUnregisteredTags(tagManager.GetSymbolTable(symbolTableID), new TextBoxX[] { tbx }))
            {
                this.txtDRAllocation.Focus();
                this.txtDRAllocation.SelectAll();
                return;
            }

            string allocationNumber = tbx.Text;
            // err is saved here but reported only after the type checks below. allocationNumber is
            // passed by ref, so the validator may rewrite it, and that rewritten form is the one
            // quoted in error messages.
            int err = validator.ValidateAllocationNumberByPLCRange(GlobalFunctions.CurrentPLC, ref allocationNumber);

            // SetRepeatForDRAllocation must run before the range check, because it sets repeat,
            // the count of consecutive operands the address has to cover.
            SetRepeatForDRAllocation();

            // In FC4A compatible mode the range is checked by a separate rule instead of the
            // repeat-based check.
            if (chkFC4ACompatibleMode.Checked)
            {
                if (!OperandRangeCheckOnFC4ACompatibleMode())
                {
                    HelperFunctions.ShowError(WLRNV4CommonDialog.Functions.CommonErrorCodes.HEXALLOCATIONNUMBER, this.txtDRAllocation.Text, string.Empty);
                    this.txtDRAllocation.Focus();
                    this.txtDRAllocation.SelectAll();
                    return;
                }
            }
            else
            {
                if (!validator.OperandRangeCheck(tbx.Text, EnumDataTypes.NoDataType, (uint)repeat))
                {
                    HelperFunctions.ShowError(WLRNV4CommonDialog.Functions.CommonErrorCodes.HEXALLOCATIONNUMBER, this.txtDRAllocation.Text, string.Empty);
                    this.txtDRAllocation.Focus();
                    this.txtDRAllocation.SelectAll();
                    return;
                }
            }


            // A valid address is accepted here only as a direct D register. Any other type, or an
            // indirect form, is rejected. The message names the field by its label text with the
            // colon removed.
            if (GlobalFunctions.IsValidAllocationNumber(tbx.Text))
            {
                if (!tbx.Text.StartsWith("D") || GlobalFunctions.IsValidIndirectionAllocationNumber(tbx.Text))
                {
                    MessageBox.Show(xmlResourceManager.GetMLString("IDS_INSTRUCTION_ALLOCATION_NUMBER").Replace("%s", label1.Text.Replace(":", "")), GlobalFunctions.GetMessageBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.txtDRAllocation.Focus();
                    return;
                }
            }

            // Timer and counter preset operands are rejected even though they passed the checks
            // above.
            EnumOperandTypes operandType = GlobalFunctions.GetOperandTypeFromAllocationNumber(tbx.Text);
            if (operandType == EnumOperandTypes.TimerPresent || operandType == EnumOperandTypes.CounterPresent)
            {
                MessageBox.Show(xmlResourceManager.GetMLString("IDS_INSTRUCTION_ALLOCATION_NUMBER").Replace("%s", label1.Text.Replace(":", "")), GlobalFunctions.GetMessageBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.txtDRAllocation.Focus();
                return;
            }


            // The relay field is checked only when the write parameter option is on. These two
            // failures return without moving focus.
            if (chkInvertWithQuery.Checked)
            {
                if (!HelperFunctions.CheckForBlankOperand(new TextBox[] { this.txtRelayForWriteParameter }))
                {
                    return;
                }

                if (!HelperFunctions.CheckforUnregisteredTags(tagManager.GetSymbolTable(symbolTableID), new TextBox[] { this.txtRelayForWriteParameter }))
                {
                    return;
                }
            }

            // Each known error code maps to its own localized text. The fallback strings are used
            // when no resource entry exists.
            if (err != (int)EnumAllocationNumberRetVals.E_SUCCESS)
            {
                if (err == (int)EnumAllocationNumberRetVals.E_INVALID_ORIGIN_AND_ORIGIN_BASE)
                {
                    msg = xmlResourceManager.GetMLString("IDS_ALLOCATION_NUMBER_MUST_BE_OCTAL", "Device address must be octal.");
                }
                else if (err == (int)EnumAllocationNumberRetVals.E_INVALID_TYPE_CHARACTER)
                {
                    msg = xmlResourceManager.GetMLString("IDS_UNKNOWN_ALLOCATION_NUMBER_TYPE_CHARACTER", "Unknown device address type character '{0}'");
                    // The first character of the address is its type character, for example 'X'
                    // from "X100".
                    msg = string.Format(msg, allocationNumber.Substring(0, 1));
                }
                else if (err == (int)EnumAllocationNumberRetVals.E_OUT_OF_PLC_OPERAND_RANGE)
                {
                    msg = xmlResourceManager.GetMLString("IDS_ALLOCATION_NUMBER_IS_NOT_VALID_FOR_SELECTED_PLC", "Device address '{0}' is not valid.");
                    msg = string.Format(msg, allocationNumber);
                }

                MessageBox.Show(msg, GlobalFunctions.GetMessageBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                this.txtDRAllocation.Focus();
                this.txtDRAllocation.SelectAll();
                return;
            }

            err = validator.ValidateAllocationNumberByPLCRange(GlobalFunctions.CurrentPLC, ref allocationNumber);

            if (chkInvertWithQuery.Checked)
            {
                // The relay must cover three consecutive operands, since the repeat count passed
                // here is fixed at 3.
                if (!validator.OperandRangeCheck(this.txtRelayForWriteParameter.Text, EnumDataTypes.NoDataType, 3))
                {
                    HelperFunctions.ShowError(WLRNV4CommonDialog.Functions.CommonErrorCodes.HEXALLOCATIONNUMBER, this.txtRelayForWriteParameter.Text, string.Empty);
                    this.txtRelayForWriteParameter.Focus();
                    this.txtRelayForWriteParameter.SelectAll();
                    return;
                }

                allocationNumber = this.txtRelayForWriteParameter.Text;
                // Only direct M internal relays are accepted here, and special internal relays are
                // rejected just below.
                if (GlobalFunctions.IsValidAllocationNumber(allocationNumber))
                {
                    if (!allocationNumber.StartsWith("M") || GlobalFunctions.IsValidIndirectionAllocationNumber(allocationNumber))
                    {
                        MessageBox.Show(xmlResourceManager.GetMLString("IDS_INSTRUCTION_ALLOCATION_NUMBER").Replace("%s", lblRelayForWriteParameter.Text.Replace(":", "")), GlobalFunctions.GetMessageBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        this.txtRelayForWriteParameter.Focus();
                        return;
                    }
                }
                if (GlobalFunctions.GetOperandTypeFromAllocationNumber(this.txtRelayForWriteParameter.Text) == EnumOperandTypes.SpecialInternalRelay)
                {
                    MessageBox.Show(xmlResourceManager.GetMLString("IDS_INSTRUCTION_ALLOCATION_NUMBER").Replace("%s", lblRelayForWriteParameter.Text.Replace(":", "")), GlobalFunctions.GetMessageBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.txtRelayForWriteParameter.Focus();
                    return;
                }

                err = validator.ValidateAllocationNumberByPLCRange(GlobalFunctions.CurrentPLC, ref allocationNumber);
                if (err != (int)EnumAllocationNumberRetVals.E_SUCCESS)
                {
                    if (err == (int)EnumAllocationNumberRetVals.E_INVALID_ORIGIN_AND_ORIGIN_BASE)
                    {
                        msg = xmlResourceManager.GetMLString("IDS_ALLOCATION_NUMBER_MUST_BE_OCTAL", "Device address must be octal.");
                    }
                    else if (err == (int)EnumAllocationNumberRetVals.E_INVALID_TYPE_CHARACTER)
                    {
                        msg = xmlResourceManager.GetMLString("IDS_UNKNOWN_ALLOCATION_NUMBER_TYPE_CHARACTER", "Unknown device address type character '{0}'");
                        msg = string.Format(msg, allocationNumber.Substring(0, 1));
                    }
                    else if (err == (int)EnumAllocationNumberRetVals.E_OUT_OF_PLC_OPERAND_RANGE)
                    {
                        msg = xmlResourceManager.GetMLString("IDS_ALLOCATION_NUMBER_IS_NOT_VALID_FOR_SELECTED_PLC", "Device address '{0}' is not valid for the selected PLC.");
                        msg = string.Format(msg, allocationNumber);
                    }

                    MessageBox.Show(msg, GlobalFunctions.GetMessageBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    this.txtRelayForWriteParameter.Focus();
                    this.txtRelayForWriteParameter.SelectAll();
                    return;
                }
            }

            // row is fetched before the loop so it is always assigned when the error branches
            // below read row.RowIndex.
            GridRow row = (GridRow)this.dgvConfigureParameterAnalogCartridges.PrimaryGrid.Rows[rowIndex];

            // Only rows with both a min (cell 8) and a max (cell 9) value are checked. The loop
            // breaks at the first bad row, so row then identifies the row to highlight.
            for (; rowIndex < this.dgvConfigureParameterAnalogCartridges.PrimaryGrid.Rows.Count; rowIndex++)
            {
                row = (GridRow)this.dgvConfigureParameterAnalogCartridges.PrimaryGrid.Rows[rowIndex];
                if (row.Cells[8].Value != null && row.Cells[9].Value != null)
                {
                    // Celsius and Fahrenheit values carry one decimal place and are scaled to
                    // tenths, so 25.5 becomes 255. Both ends are scaled alike, so the comparison
                    // holds.
                    if (row.Cells[4].Value.ToString() == strCelsiusdataType || row.Cells[4].Value.ToString() == strFahrenheitdataType)
                    {
                        minValue1 = Convert.ToInt32(Convert.ToDouble(row.Cells[8].Value) * 10.0);
                        maxValue1 = Convert.ToInt32(Convert.ToDouble(row.Cells[9].Value) * 10.0);
                    }
                    else
                    {
                        minValue1 = Convert.ToInt32(row.Cells[8].Value);
                        maxValue1 = Convert.ToInt32(row.Cells[9].Value);
                    }

                    if (minValue1 > maxValue1)
                    {
                        error = true;
                        break;
                    }

                  // A PTC thermistor threshold row with the optional range type needs a span above
                  // 40 in raw units. For example, min 100 and max 140 gives 40, so the row is
                  // flagged.
                  if (row.Cells[3].Value.ToString() == xmlResourceManager.GetMLString("ANALOG_PARAM_CONFIG_SIGNAL_TYPE_PTC_THERMISTOR_1", "PTC Thermistor (Threshold)") &&
                        row.Cells[4].Value.ToString() == strOptionalRangedataType && (maxValue1 - minValue1) <= 40)
                    {
                        isPTCSignalInRange = true;
                        break;
                    }
                }
            }

            if (error)
            {
                MessageBox.Show(xmlResourceManager.GetMLString("IDS_CONSTANT_MINMAX_INVALID"), GlobalFunctions.GetMessageBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Setting DialogResult to None keeps the form open. The max cell (cell 9) of the
                // failing row index is then selected in functionTableGrid.
                DialogResult = DialogResult.None;
                functionTableGrid.ClearSelectedCells();
                functionTableGrid.Select(((GridRow)functionTableGrid.Rows[row.RowIndex]).Cells[9]);
                DialogResult = DialogResult.None;
                return;
            }

            if (isPTCSignalInRange)
            {
                MessageBox.Show(xmlResourceManager.GetMLString("IDS_PTC_THERMISTOR_MINMAX_INVALID"), GlobalFunctions.GetMessageBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                DialogResult = DialogResult.None;
                functionTableGrid.ClearSelectedCells();
                functionTableGrid.Select(((GridRow)functionTableGrid.Rows[row.RowIndex]).Cells[9]);
                DialogResult = DialogResult.None;
                return;
            }

            // The settings are written before the ladder is marked modified and the dialog closes
            // with OK.
            ConvertDialogToFAS();
            ladder.SetIsModifiedForExpansionModuleEditor();
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Builds the block from fixed offsets. Byte 0 is the module type code, bytes 1 to 4 are
        /// zero and byte 5 holds flags. From byte 6 there are 2 bytes per row, from byte 22 six
        /// bytes per row for the range, and from byte 70 six bytes per row for NTC values. The
        /// address follows at 118 or 120. Each per-row area is sized for eight rows: 6 + 2×8 = 22
        /// and 22 + 6×8 = 70.
        /// </summary>
        private void ConvertDialogToFAS()
        {
            byte[] byteFASData = new byte[128];
            FC6AExpansionModuleType eFC6AExpansionModuleType = FC6AExpansionModulesInfo.GetExpansionModuleTypeForAnalogModule(selectedModuleType);
            byteFASData[0] = Convert.ToByte((int)eFC6AExpansionModuleType);
            byteFASData[1] = 0;
            byteFASData[2] = 0;
            byteFASData[3] = 0;
            byteFASData[4] = 0;

            // Bit 7 of byte 5 marks the write parameter option. The low bits get the code of the
            // chosen FC4A compatible model. For example, FC4A-K4A1 with the option on gives 0x8D.
            // A model not listed leaves the low bits at zero.
            if (chkInvertWithQuery.Checked)
                byteFASData[5] = 0x80;
            else
                byteFASData[5] = 0x00;

            if (chkFC4ACompatibleMode.Checked)
            {
                switch (cmbFC4ACompatibleMode.SelectedItem.ToString())
                {
                    case "FC4A-J2A1":
                        byteFASData[5] |= (byte)0x01;
                        break;
                    case "FC4A-J4CN1":
                        byteFASData[5] |= (byte)0x03;
                        break;
                    case "FC4A-J8C1":
                        byteFASData[5] |= (byte)0x05;
                        break;
                    case "FC4A-J8AT1":
                        byteFASData[5] |= (byte)0x07;
                        break;
                    case "FC4A-K4A1":
                        byteFASData[5] |= (byte)0x0D;
                        break;
                    case "FC4A-K1A1":
                        byteFASData[5] |= (byte)0x09;
                        break;
                    case "FC4A-K2C1":
                        byteFASData[5] |= (byte)0x0B;
                        break;
                    case "FC4A-L03A1":
                        byteFASData[5] |= (byte)0x0F;
                        break;
                    case "FC4A-L03AP1":
                        byteFASData[5] |= (byte)0x11;
                        break;
                }
            }

            // Unused rows are skipped but index still advances. Each row therefore keeps its fixed
            // slot, and unused channels stay zero.
            int index = 6;

            for (int i = 0; i < this.noOfRows; i++)
            {
                GridRow row = (GridRow)this.dgvConfigureParameterAnalogCartridges.PrimaryGrid.Rows[i];
                if (row.Cells[3].Value.ToString() != xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_17", "Unused"))
                {
                    string strSignalType = row.Cells[3].Value.ToString();
                    string strSignalDataType = row.Cells[4].Value.ToString();
                    int tempDataTypeValue = GetDataTypeValue(strSignalDataType);

                    int tmpFirstByte = 0;
                    // Bit 6 (64) marks digital data and bit 5 (32) marks input sampling selection
                    // value 1. The other bits stay zero.
                    tmpFirstByte |= (GetSignalDataType(strSignalType, strSignalDataType, i) == (int)EnumSignalDataType.Digital) ? 64 : 0x00;
                    tmpFirstByte |= (GetInputSamplingSelectionValue(strSignalType, row) == 1) ? 32 : 0x00;
                    byteFASData[index] = Convert.ToByte(tmpFirstByte);

                    int tmpSecondByte = 0;
                    // The data type value goes into bits 5 and up, and the signal item index into
                    // the low bits. For example, data type 2 with item 3 gives 0x43.
                    // Convert.ToByte throws OverflowException if the result passes 255.
                    tmpSecondByte |= (tempDataTypeValue << 5);
                    tmpSecondByte |= (GetSignalItemIndex(strSignalType));
                    byteFASData[index + 1] = Convert.ToByte(tmpSecondByte);
                }
                index += 2;
            }

            // Each row gets min, max and a divided cell 1 value, two bytes each, taken from the
            // low two bytes of BitConverter output. On a little-endian host that is low byte
            // first, so -100 is stored as 0x9C then 0xFF.
            index = 22;
            for (int i = 0; i < this.noOfRows; i++)
            {
                GridRow row = (GridRow)this.dgvConfigureParameterAnalogCartridges.PrimaryGrid.Rows[i];
                if (row.Cells[3].Value.ToString() != xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_17", "Unused"))
                {
                    int roa = 0;
                    if (row.Cells[8].Value != null)
                        roa = ((((SuperGridControl)dgvConfigureParameterAnalogCartridges).PrimaryGrid.Rows[i] as GridRow).Cells[8].EditControl as System.Windows.Forms.NumericUpDown).DecimalPlaces == 1 ? Convert.ToInt32(Convert.ToDecimal(row.Cells[8].Value) * 10) : Convert.ToInt32(row.Cells[8].Value);

                    // For FC6A-J8CU1 rows with binary data, the grid values are replaced by a
                    // fixed min of 1 and a max of 4.
                    if (selectedModuleType == "FC6A-J8CU1" && row.Cells[4].Value.ToString() == xmlResourceManager.GetMLString("IDS_ANST_12BIT", "Binary data"))
                        roa = 1;

                    byte[] temp = BitConverter.GetBytes(roa);
                    byteFASData[index] = temp[0];
                    byteFASData[index + 1] = temp[1];

                    int roo = 0;
                    if (row.Cells[9].Value != null)
                        roo = ((((SuperGridControl)dgvConfigureParameterAnalogCartridges).PrimaryGrid.Rows[i] as GridRow).Cells[9].EditControl as System.Windows.Forms.NumericUpDown).DecimalPlaces == 1 ? Convert.ToInt32(Convert.ToDecimal(row.Cells[9].Value) * 10) : Convert.ToInt32(row.Cells[9].Value);


                    if (selectedModuleType == "FC6A-J8CU1" && row.Cells[4].Value.ToString() == xmlResourceManager.GetMLString("IDS_ANST_12BIT", "Binary data"))
                        roo = 4;

                    temp = BitConverter.GetBytes(roo);
                    byteFASData[index + 2] = temp[0];
                    byteFASData[index + 3] = temp[1];

                    // Cell 1 is stored divided by 50 with integer division, so 150 becomes 3 and
                    // 120 becomes 2. An empty cell stores 0.
                    temp = BitConverter.GetBytes((row.Cells[1].Value == null ? 0 : Convert.ToInt32(row.Cells[1].Value.ToString())) / 50);
                    byteFASData[index + 4] = temp[0];
                    byteFASData[index + 5] = temp[1];
                }
                index += 6;
            }

            // NTC values are filled only for FC6A-J8CU1 NTC thermistor rows, and other rows write
            // zeros. Cells 5, 6 and 7 are read, but the stored order is cell 5, cell 7, then cell
            // 6.
            index = 70;
            for (int i = 0; i < this.noOfRows; i++)
            {
                GridRow row = (GridRow)this.dgvConfigureParameterAnalogCartridges.PrimaryGrid.Rows[i];
                if (row.Cells[3].Value.ToString() != xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_17", "Unused"))
                {
                    int ntcBAValue = 0;
                    int ntcRR0Value = 0;
                    int ntcTAValue = 0;

                    string signalTypeValue = row.Cells[3].Value.ToString();
                    if (selectedModuleType == "FC6A-J8CU1" && signalTypeValue == xmlResourceManager.GetMLString("ANALOG_PARAM_CONFIG_SIGNAL_TYPE_NTC_THERMISTOR_0", "NTC Thermistor"))
                    {
                        ntcBAValue = row.Cells[5].Value == null ? 0 : Convert.ToInt32(row.Cells[5].Value.ToString());
                        ntcTAValue = row.Cells[6].Value == null ? 0 : Convert.ToInt32(row.Cells[6].Value.ToString());
                        ntcRR0Value = row.Cells[7].Value == null ? 0 : Convert.ToInt32(row.Cells[7].Value.ToString());
                    }
                    else
                    {
                        ntcBAValue = 0;
                        ntcRR0Value = 0;
                        ntcTAValue = 0;
                    }

                    byte[] temp = BitConverter.GetBytes(ntcBAValue);
                    byteFASData[index] = temp[0];
                    byteFASData[index + 1] = temp[1];
                    
                    temp = BitConverter.GetBytes(ntcRR0Value);
                    byteFASData[index + 2] = temp[0];
                    byteFASData[index + 3] = temp[1];

                    temp = BitConverter.GetBytes(ntcTAValue);
                    byteFASData[index + 4] = temp[0];
                    byteFASData[index + 5] = temp[1];
                }
                index += 6;
            }

            // FC6A book types store the address at 118 in two bytes. Other types store it at 120
            // in four bytes. Either way the relay goes right after it, at 120 or 124.
            if (GlobalFunctions.IsUnderFC6ABook(GlobalFunctions.PLCType) || GlobalFunctions.IsFC6ABookCutDown(GlobalFunctions.PLCType))
                index = 118;
            else
                index = 120;

            int drAllocationValue;
            // On HGxG_V types the text box holds the NV4 form, so it is turned back into WindLDR
            // form before its numeric value is taken.
            if (GlobalFunctions.IsHGxG_V(GlobalFunctions.PLCType))
                drAllocationValue = GlobalFunctions.GetAllocationNumberValue(GlobalFunctions.ConvertAllocationNumberToWindLDR(txtDRAllocation.Text));
            else
                drAllocationValue = GlobalFunctions.GetAllocationNumberValue(txtDRAllocation.Text);

            byte[] allocationValue = BitConverter.GetBytes(drAllocationValue);
            byteFASData[index] = allocationValue[0];
            byteFASData[index + 1] = allocationValue[1];

            if (GlobalFunctions.IsUnderFC6ABook(GlobalFunctions.PLCType) || GlobalFunctions.IsFC6ABookCutDown(GlobalFunctions.PLCType))
                index += 2;
            else
            {
                byteFASData[index + 2] = allocationValue[2];
                byteFASData[index + 3] = allocationValue[3];
                index += 4;
            }

            if (chkInvertWithQuery.Checked)
            {
                // Only two bytes of the relay value are stored. When the write parameter option is
                // off these bytes stay zero.
                byte[] relayForWriteParameterValue = BitConverter.GetBytes(GlobalFunctions.GetAllocationNumberValue(txtRelayForWriteParameter.Text));
                byteFASData[index] = relayForWriteParameterValue[0];
                byteFASData[index + 1] = relayForWriteParameterValue[1];
            }

            // A result of -1 means no unit matches the node and slot. That case is logged and
            // nothing is stored, but btnOK_Click still closes the dialog with OK.
            int nFASUnitNumber = ladder.FC6AExpansionModulesInfo.GetExpansionModuleTotalNoEx(selectedNodeNumber, selectedSlotNo);
            if (nFASUnitNumber == -1)
            {
                string msg = string.Format("ConvertDialogToFAS error line:{0}, slotNo:{1}", selectedNodeNumber, selectedSlotNo);
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(msg, string.Empty, ErrorType.Error));
                return;
            }

            ((IFASforExpansionModule)ladder.GetPlc().GetFunctionAreaSettings()).SetExpansionModuleDataToFAS(nFASUnitNumber, byteFASData,
                selectedSlotNo, selectedNodeNumber, actualSelectionModuleName);
        }
    }
}
