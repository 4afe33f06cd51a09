/*
 * Validates the PID dialog's input, output, alarm and operand fields when OK is pressed, then
 * saves the results. Each check that fails shows a message, usually switches to the tab that holds
 * the bad value and focuses the control, then returns, so the dialog stays open. When every check
 * passes, the handler registers or reuses symbols for the four source operands. If the
 * GetSymbolRef callback is set, it hands that callback the rebuilt operand list. It then copies
 * the input, control and output settings into aPIDTouchConfig and closes with OK. Closing by any
 * other route passes through FormClosing, which may ask the user to confirm in edit mode and can
 * cancel the close.
 */
using DevComponents.DotNetBar.Controls;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar.SuperGrid;
using WindLDR.UserControls;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Structures;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.DialogManager;
using DevComponents.DotNetBar.SuperGrid.Primitives;
using WindLDR.Globals.Functions;
using System.Linq;
using WindLDR.DataClasses.Instructions.AdvancedInstructions;
using WLRNV4CommonDialog.Controls.TagControlLib;
using DevComponents.Editors;
using WindLDR.Globals.PLCTypeDependentFunctionalities;

namespace WindLDR.DialogManager
{
    public partial class PIDInstructionFT1ATouchDialog : Form
    {
        #region OKButtonClick

        private void btnOK_Click(object sender, EventArgs e)
        {

            // The symbol table is fetched once and reused by the blank and unregistered tag
            // checks, operand validation, symbol registration and the allocation lookups when the
            // operand list is built.
            ISymbolTable symbolTable = tagManager.GetSymbolTable(symbolTableID);
            IPlc plc = Program.GetPlc();
            // Function area settings are read again on every OK press, so the configuration step
            // below works from the PLC's current settings.
            functionAreaSettings = plc.GetFunctionAreaSettings();

            // These selection checks run only for PLC types that support expansion modules or a
            // cartridge node. Both the module type combo and the channel combo must have a
            // selection, and a SelectedIndex of -1 means nothing is chosen.
            if (PLCTypeDependentFunctionality.Instance.SupportsExpansionModules() ||
                PLCTypeDependentFunctionality.Instance.SupportsCartridgeNodeOnProjectWindow())
            {
                if (rdbInputTextDirectly.Checked)
                {
                    if (cmbModuleType.SelectedIndex == -1 || cmbAnalogInput.SelectedIndex == -1)
                    {
                        MessageBox.Show(xmlResourceManager.GetMLString("ERROR_MSG_ANALOG_INPUT_IS_NOT_SELECTED_0", "Analog Input is not selected."), GlobalFunctions.GetMessageBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        cmbAnalogInput.Focus();
                        tabParameters.SelectedTab = tabItemInput;
                        // Setting DialogResult to None stops this click from closing the dialog.
                        // The validation failures below follow the same pattern, except where
                        // noted.
                        DialogResult = DialogResult.None;
                        return;
                    }
                }
                if (chkAnalogOutput.Checked)
                {
                    if (cmbModuleTypeOutput.SelectedIndex == -1 || cmbAnalogOutput.SelectedIndex == -1)
                    {
                        MessageBox.Show(xmlResourceManager.GetMLString("ERROR_MSG_ANALOG_OUTPUT_IS_NOT_SELECTED_0", "Analog Output is not selected."), GlobalFunctions.GetMessageBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        cmbAnalogOutput.Focus();
                        tabParameters.SelectedTab = tabItemOutput;
                        DialogResult = DialogResult.None;
                        return;
                    }
                }
            }

            // On PLC types other than FC6A, SetAnalogInputConfigurationSetting runs before the
            // next block tests isAnalogInputConfigured and isAnalogOutputConfigured.
            if (!GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
            {
                SetAnalogInputConfigurationSetting(functionAreaSettings);
            }

            if (!GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
            {
                // Because of the else-if, the input check takes priority. If both input and output
                // are unconfigured, only the input message appears on this click.
                if (!isAnalogInputConfigured && rdbInputTextDirectly.Checked)
                {
                    string tabErrorMessage;
                    // If no channel is selected, the generic message is shown. Otherwise the
                    // selected item is converted to a display address and inserted into the
                    // formatted message.
                    if (cmbAnalogInput.SelectedIndex == -1)
                    {
                        tabErrorMessage = xmlResourceManager.GetMLString("ERROR_MSG_ANALOG_INPUT_IS_NOT_SELECTED_0", "Analog Input is not selected.");
                    }
                    else
                    {
                        string ioAddress = GetAnalogInputOutputAddressForDisplay(cmbAnalogInput.SelectedItem.ToString());
                        tabErrorMessage = string.Format(xmlResourceManager.GetMLString("PID_ERROR_MSG_1", "Analog input '{0}' is not configured. Please configure it on Function Area Settings dialog."), ioAddress);
                    }
                    MessageBox.Show(this, tabErrorMessage, GlobalFunctions.GetMessageBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    tabParameters.SelectedTab = tabItemInput;
                    cmbAnalogInput.Focus();
                    DialogResult = DialogResult.None;
                    return;
                }
                else if (!isAnalogOutputConfigured && chkAnalogOutput.Checked)
                {
                    string tabErrorMessage;
                    if (cmbAnalogOutput.SelectedIndex == -1)
                    {
                        tabErrorMessage = xmlResourceManager.GetMLString("ERROR_MSG_ANALOG_OUTPUT_IS_NOT_SELECTED_0", "Analog Output is not selected.");
                    }
                    else
                    {
                        string ioAddress = GetAnalogInputOutputAddressForDisplay(cmbAnalogOutput.SelectedItem.ToString());
                        tabErrorMessage = string.Format(xmlResourceManager.GetMLString("PID_ERROR_MSG_2", "Analog output '{0}' is not configured. Please configure it on Function Area Settings dialog."), ioAddress);
                    }
                    MessageBox.Show(this, tabErrorMessage, GlobalFunctions.GetMessageBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    tabParameters.SelectedTab = tabItemOutput;
                    cmbAnalogOutput.Focus();
                    DialogResult = DialogResult.None;
                    return;
                }
            }

            bool isShowErrorMessage = true;
            // The min/max check runs only when at least one of the data register options is
            // checked.
            if (chkDataRegisterInput.Checked == true || chkDataRegisterOutput.Checked == true)
            {
                // The outer test is true when either pair is invalid (minimum at or above
                // maximum), whatever the checkboxes say. The inner steps decide whether a failing
                // pair belongs to a checked option. For example, input 0..0 with input unchecked
                // and output 0..100 with output checked: the input branch clears the flag, the
                // output pair is valid, so no message appears and validation continues.
                if (((diMinimum.Value > diMaximum.Value) || (diMinimum.Value == diMaximum.Value)) || ((ipMinValueOutput.Value > ipMaxValueOutput.Value)  || (ipMinValueOutput.Value == ipMaxValueOutput.Value)))
                {
                    string sMessage;

                    sMessage = xmlResourceManager.GetMLString("IDS_CONSTANT_MINMAX_INVALID", "Maximum value must be larger than minimum value.");

                    if ((diMinimum.Value > diMaximum.Value) || (diMinimum.Value == diMaximum.Value))
                    {
                        if (chkDataRegisterInput.Checked)
                        {
                            sMessage = string.Format(sMessage);
                            diMaximum.Focus();
                            tabParameters.SelectedTab = tabItemInput;
                            isShowErrorMessage = true;
                        }
                        else
                        {
                            isShowErrorMessage = false;
                        }
                    }
                    else
                    {
                        isShowErrorMessage = false;
                    }

                    if ((ipMinValueOutput.Value > ipMaxValueOutput.Value) || (ipMinValueOutput.Value == ipMaxValueOutput.Value))
                    {
                        // An output error is claimed only if the input pair did not already claim
                        // one, so the input tab wins when both pairs fail.
                        if (chkDataRegisterOutput.Checked && !isShowErrorMessage)
                        {
                            sMessage = string.Format(sMessage);
                            ipMaxValueOutput.Focus();
                            tabParameters.SelectedTab = tabItemOutput;
                            isShowErrorMessage = true;
                        }
                        else
                        {
                            // Leaves the flag unchanged, so an input error found above is still
                            // reported.
                            isShowErrorMessage = isShowErrorMessage ? true : false;
                        }
                    }

                    if (isShowErrorMessage)
                    {
                        string sTitle = xmlResourceManager.GetMLString("IDS_WINDLDR_TITLE", "WindLDR");
                        MessageBox.Show(this, sMessage, sTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        // After the message, the focus target is worked out again, with the same
                        // order of priority: input first if its pair fails and its option is
                        // checked, otherwise output.
                        if (diMinimum.Value >= diMaximum.Value && chkDataRegisterInput.Checked)
                        {
                            tabParameters.SelectedTab = tabItemInput;
                            diMaximum.Focus();
                        }
                        else if (ipMinValueOutput.Value >= ipMaxValueOutput.Value && chkDataRegisterOutput.Checked)
                        {
                            tabParameters.SelectedTab = tabItemOutput;
                            ipMaxValueOutput.Focus();
                        }
                        DialogResult = DialogResult.None;
                        return;
                    }
                }
            }

            if (!GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
            {
                double dProcessAlarmValue = Convert.ToDouble((alarmTableGrid.Rows[0] as GridRow).Cells[2].Value);
                double dDeviationAlarmValue = Convert.ToDouble((alarmTableGrid.Rows[1] as GridRow).Cells[2].Value);

                if (dProcessAlarmValue <= dDeviationAlarmValue)
                {
                    string sMessage = xmlResourceManager.GetMLString("ERROR_MSG_PID_PROCESS_ALARM_0");

                    sMessage = string.Format(sMessage);
                    string sTitle = xmlResourceManager.GetMLString("IDS_WINDLDR_TITLE", "WindLDR");
                    MessageBox.Show(this, sMessage, sTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    tabParameters.SelectedTab = tabItemInput;
                    alarmTableGrid.Select((alarmTableGrid.Rows[0] as GridRow).Cells[2]);
                    DialogResult = DialogResult.None;
                    return;
                }
            }

            // This check applies only when the limit combo is at index 1. Both limits are cast to
            // int and compared with a strict greater-than, so equal limits pass. For example,
            // lower 20 and upper 10 fails.
            if (cmbManipulatedVariableLimit.SelectedIndex == 1 && (int)ipOutputLowerLimit.Value > (int)ipOutputUpperLimit.Value)
            {
                String sMessage = xmlResourceManager.GetMLString("ERROR_MESSAGE_PID_DIALOG_2");

                sMessage = string.Format(sMessage);
                String sTitle = xmlResourceManager.GetMLString("IDS_WINDLDR_TITLE", "WindLDR");
                MessageBox.Show(this, sMessage, sTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                tabParameters.SelectedTab = tabItemOutput;
                ipOutputUpperLimit.Focus();
                DialogResult = DialogResult.None;
                return;
            }

            // Rows 2 through 5 (four rows) are scanned. Column 1 holds the alarm type text,
            // compared against the localized names. Only the two upper/lower limit types need
            // their hysteresis in column 3 to be strictly less than the limit in column 2. For
            // example, limit 10 with hysteresis 10 fails, while 10 with 9.5 passes.
            for (int rows = 2; rows < 6; rows++)
            {
                string value = ((alarmTableGrid.Rows[rows] as GridRow).Cells[1].Value).ToString();
                if (value == xmlResourceManager.GetMLString("TEMP_MODULE_WARNINGS_UPPER_LOWER", "Upper/Lower Limits Alarm") ||
                    value == xmlResourceManager.GetMLString("TEMP_MODULE_WARNINGS_UPPER_LOWER_WAIT", "Upper/Lower Limits Alarm with Standby"))
                {
                    double dAlarmLimitValue = Convert.ToDouble((alarmTableGrid.Rows[rows] as GridRow).Cells[2].Value);
                    double dHysteresisValue = Convert.ToDouble((alarmTableGrid.Rows[rows] as GridRow).Cells[3].Value);

                    if (dHysteresisValue >= dAlarmLimitValue)
                    {
                        string sMessage = xmlResourceManager.GetMLString("ERROR_MSG_PID_HYSTERESIS_0", "Hysteresis must be smaller than alarm value.");
                        sMessage = string.Format(sMessage);
                        string sTitle = xmlResourceManager.GetMLString("IDS_WINDLDR_TITLE", "WindLDR");
                        MessageBox.Show(this, sMessage, sTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        tabParameters.SelectedTab = tabItemInput;
                        // Clearing the selection first leaves only the offending hysteresis cell
                        // selected.
                        alarmTableGrid.ClearSelectedCells();
                        alarmTableGrid.Select((alarmTableGrid.Rows[rows] as GridRow).Cells[3]);
                        DialogResult = DialogResult.None;
                        return;
                    }
                }
            }

            // Rejects the instruction when the helper reports it is not valid for the current PLC.
            // No tab or focus change is made.
            if (HelperFunctions.IsInstructionValidForPLC(commandID) == false)
            {
                String sTemp = xmlResourceManager.GetMLString("INVALID_INSTRUCTION_MESSAGE_0", "Instruction is invalid for this PLC");
                String sError = xmlResourceManager.GetMLString("IDS_Error", "Error");
                MessageBox.Show(sTemp, sError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                DialogResult = DialogResult.None;
                return;
            }

            // The device tab is selected before the operand checks. Those checks return without
            // setting DialogResult to None or changing the tab.
            tabParameters.SelectedTab = tabItemDevice;

            // The blank operand check covers sources 1 to 3 only. S4 is not part of this check,
            // and it is registered below only when its tag name is not blank.
            if (!HelperFunctions.CheckForBlankOperand(new TextBox[] { txtSource1TagName, txtSource2TagName, txtSource3TagName }))
                return;

            if (!HelperFunctions.CheckforUnregisteredTags(symbolTable, new TextBox[] { txtSource1TagName, txtSource2TagName, txtSource3TagName }))
            {
                return;
            }

            // The instruction name is the form caption up to the first '('. The caption must
            // contain '(', because IndexOf would return -1 and Substring(0, -1) throws. A caption
            // such as "ABC (x)" gives "ABC " with its trailing space.
            string instructionName = this.Text.Substring(0, this.Text.IndexOf('('));

            if (!ValidateOperand(symbolTable, commandID, instructionName, true))
            {
                return;
            }


            // The s1IsSymbol flag picks the path. When it is false, a new bit symbol is added
            // through the tag manager. When it is true, CheckAndAddNewSymbol runs, and the id is
            // updated and the symbol marked as used only if a symbol comes back. Otherwise
            // symbolIdS1 keeps its previous value.
            if (!s1IsSymbol)
            {
                symbolIdS1 = this.tagManager.AddNewSymbol(symbolTableID, txtSource1TagName.Text, txtSource1Comment.Text, txtSource1AllocationNo.Text, true, (byte)EnumDataTypes.Bit, EnumOperandFieldType.BIT);
            }
            else
            {
                ISymbol aSymbol = HelperFunctions.CheckAndAddNewSymbol(symbolTable, txtSource1TagName.Text, txtSource1AllocationNo.Text, txtSource1Comment.Text, true);
                if (aSymbol != null)
                {
                    symbolIdS1 = aSymbol.GetSymbolId();
                    aSymbol.SetIsUsed(true);
                }
            }

            // Source 2 follows the same two paths as source 1, driven by s2IsSymbol.
            if (!s2IsSymbol)
            {
                symbolIdS2 = this.tagManager.AddNewSymbol(symbolTableID, txtSource2TagName.Text, txtSource2Comment.Text, txtSource2AllocationNo.Text, true, (byte)EnumDataTypes.Bit, EnumOperandFieldType.BIT);
            }
            else
            {
                ISymbol aSymbol = HelperFunctions.CheckAndAddNewSymbol(symbolTable, txtSource2TagName.Text, txtSource2AllocationNo.Text, txtSource2Comment.Text, true);
                if (aSymbol != null)
                {
                    symbolIdS2 = aSymbol.GetSymbolId();
                    aSymbol.SetIsUsed(true);
                }
            }

            // Sources 3 and S4 are optional. A name that is empty or only whitespace skips
            // registration, leaving symbolIdS3 or symbolIdS4 unchanged.
            if (!String.IsNullOrEmpty(txtSource3TagName.Text.Trim()))
            {
                if (!s3IsSymbol)
                {
                    symbolIdS3 = this.tagManager.AddNewSymbol(symbolTableID, txtSource3TagName.Text, txtSource3Comment.Text, txtSource3AllocationNo.Text, true, (byte)EnumDataTypes.Bit, EnumOperandFieldType.BIT);
                }
                else
                {
                    ISymbol aSymbol = HelperFunctions.CheckAndAddNewSymbol(symbolTable, txtSource3TagName.Text, txtSource3AllocationNo.Text, txtSource3Comment.Text, true);
                    if (aSymbol != null)
                    {
                        symbolIdS3 = aSymbol.GetSymbolId();
                        aSymbol.SetIsUsed(true);
                    }
                }
            }
            if (!String.IsNullOrEmpty(txtS4TagName.Text.Trim()))
            {
                if (!s4IsSymbol)
                {
                    symbolIdS4 = this.tagManager.AddNewSymbol(symbolTableID, txtS4TagName.Text, txtS4Comment.Text, txtS4AllocationNo.Text, true, (byte)EnumDataTypes.Bit, EnumOperandFieldType.BIT);
                }
                else
                {
                    ISymbol aSymbol = HelperFunctions.CheckAndAddNewSymbol(symbolTable, txtS4TagName.Text, txtS4AllocationNo.Text, txtS4Comment.Text, true);
                    if (aSymbol != null)
                    {
                        symbolIdS4 = aSymbol.GetSymbolId();
                        aSymbol.SetIsUsed(true);
                    }
                }
            }
            // The list is cleared and rebuilt with five entries in a fixed order. A placeholder
            // with an empty allocation comes first, then sources 1, 2, 3 and S4, matching operand
            // numbers 1 to 4 in ValidateOperand.
            if (GetSymbolRef != null)
            {
                symbolRefSource.Clear();

                #region No Input

                var operandStruct = new OperandStruct();
                symbolRefSource.Add(operandStruct);
                operandStruct.AllocationNumber = string.Empty;
                #endregion No Input

                operandStruct = new OperandStruct();
                operandStruct.EnumOperandFieldType = EnumOperandFieldType.BIT;

                // If the allocation box is empty, the allocation is looked up in the symbol table
                // by the trimmed tag name. Otherwise the untrimmed box text is used as is. The
                // same rule applies to each source below.
                if (String.IsNullOrEmpty(txtSource1AllocationNo.Text.Trim()))
                {
                    operandStruct.AllocationNumber = symbolTable.GetAllocationNumber(txtSource1TagName.Text.Trim());
                }
                else
                {
                    operandStruct.AllocationNumber = txtSource1AllocationNo.Text;
                }
                symbolRefSource.Add(operandStruct);

                operandStruct = new OperandStruct();
                operandStruct.EnumOperandFieldType = EnumOperandFieldType.BIT;

                if (String.IsNullOrEmpty(txtSource2AllocationNo.Text.Trim()))
                {
                    operandStruct.AllocationNumber = symbolTable.GetAllocationNumber(txtSource2TagName.Text.Trim());
                }
                else
                {
                    operandStruct.AllocationNumber = txtSource2AllocationNo.Text;
                }
                symbolRefSource.Add(operandStruct);

                operandStruct = new OperandStruct();
                operandStruct.EnumOperandFieldType = EnumOperandFieldType.BIT;

                // Source 3 and S4 entries are always added here, even when their tag names were
                // blank and no symbol was registered above.
                if (String.IsNullOrEmpty(txtSource3AllocationNo.Text.Trim()))
                {
                    operandStruct.AllocationNumber = symbolTable.GetAllocationNumber(txtSource3TagName.Text.Trim());
                }
                else
                {
                    operandStruct.AllocationNumber = txtSource3AllocationNo.Text;
                }
                symbolRefSource.Add(operandStruct);

                operandStruct = new OperandStruct();
                operandStruct.EnumOperandFieldType = EnumOperandFieldType.BIT;

                if (String.IsNullOrEmpty(txtS4AllocationNo.Text.Trim()))
                {
                    operandStruct.AllocationNumber = symbolTable.GetAllocationNumber(txtS4TagName.Text.Trim());
                }
                else
                {
                    operandStruct.AllocationNumber = txtS4AllocationNo.Text;
                }
                symbolRefSource.Add(operandStruct);

                // The callback receives the operand list, the command id and NoDataType. It runs
                // before the PID settings are copied into the configuration.
                GetSymbolRef(symbolRefSource, commandID, EnumDataTypes.NoDataType);
            }

            // UpdatePIDTouchSettings runs before the three configuration objects are assigned, so
            // aPIDTouchConfig receives the values just gathered.
            UpdatePIDTouchSettings();
            aPIDTouchConfig.PIDTouchInputSettings = pidInputConfiguration;
            aPIDTouchConfig.PIDTouchControlSettingss = pidControlConfiguration;
            aPIDTouchConfig.PIDTouchOutputSettingss = pidOutputConfiguration;
            // VisibleSettings is 1 when the toggle button's caption does not contain the
            // ADVANCED_1 text, and 0 when it does.
            aPIDTouchConfig.VisibleSettings = !(btnVisibleSettings.Text.Contains(xmlResourceManager.GetMLString("ADVANCED_1"))) ? 1 : 0;
            
            // DialogResult is set to OK before Close, so FormClosing skips the discard
            // confirmation.
            DialogResult = DialogResult.OK;
            Close();
        }
        #endregion OKButtonClick

        #region Tab Button Click
        /// <summary>
        /// These buttons select tabs by fixed index (1, 2 and 3), so they depend on the order of
        /// the tabs in tabParameters.
        /// </summary>
        private void btnInput_Click(object sender, EventArgs e)
        {
            tabParameters.SelectedTabIndex = 1;
        }
        private void btnControl_Click(object sender, EventArgs e)
        {
            tabParameters.SelectedTabIndex = 2;
        }
        private void btnOutput_Click(object sender, EventArgs e)
        {
            tabParameters.SelectedTabIndex = 3;
        }
        #endregion Tab Button Click

        /// <summary>
        /// Sets the Setting value to Set Point/Reference Value Directly
        /// </summary>
        private void ipSetPointControl_ValueChanged(object sender, EventArgs e)
        {
            // The set point label mirrors the control's display text each time the value changes.
            lblSetPoint.Text = ipSetPointControl.Text;
        }

        #region Close the Form
        /// <summary>
        /// Any close whose result is not OK reaches this check, whether from Cancel or from the
        /// window's close box. If confirmation is given or not needed, the result becomes Cancel
        /// and the close proceeds. Otherwise e.Cancel keeps the dialog open.
        /// </summary>
        private void PIDInstructionFT1ATouchDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.DialogResult != DialogResult.OK)
            {
                if (ShowErrorMessageOnClose())
                {
                    this.DialogResult = DialogResult.Cancel;
                    e.Cancel = false;
                    return;
                }
                else
                {
                    e.Cancel = true;
                    return;
                }
            }
        }
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Only closes the form. The FormClosing handler decides whether a confirmation prompt
            // appears.
            Close();
        }
        #endregion Close

        #region User-defined Function

        /// <summary>
        /// Builds tag operands for four operand slots from the allocation and tag name boxes. It
        /// applies extra range rules to D-prefixed source 1 and M-prefixed source 3, then passes
        /// all four operands to HelperFunctions.ValidateOperands. It returns false at the first
        /// failure and true otherwise.
        /// </summary>
        private bool ValidateOperand(ISymbolTable symbolTable, int commandId, string instructionName, bool showErrorMessage)
        {
            bool isValid = true;
            // These constants are the operand numbers passed to GetTagOperand. They match the
            // order of the operand list built in the OK handler.
            const int Input = 1;
            const int DeviceType = 2;
            const int RampControl = 3;
            const int Ramp = 4;

            TagOperand inputTagOperand = HelperFunctions.GetTagOperand(commandId, EnumDataTypes.NoDataType, symbolTable, Input, txtSource1AllocationNo.Text, false, -1, txtSource1TagName);
            TagOperand deviceTypeTagOperand = HelperFunctions.GetTagOperand(commandId, EnumDataTypes.NoDataType, symbolTable, DeviceType, txtSource2AllocationNo.Text, false, -1, txtSource2TagName);
            TagOperand rampControlTagOperand = HelperFunctions.GetTagOperand(commandId, EnumDataTypes.NoDataType, symbolTable, RampControl, txtSource3AllocationNo.Text, false, -1, txtSource3TagName);
            TagOperand rampTagOperand = HelperFunctions.GetTagOperand(commandId, EnumDataTypes.NoDataType, symbolTable, Ramp, txtS4AllocationNo.Text, false, -1, txtS4TagName);

            // The extra range checks run only when showErrorMessage is true. Source 1 is checked
            // only when its allocation begins with "D", using a limit of 40 passed to
            // OperandRangeCheck.
            if (showErrorMessage && txtSource1AllocationNo.Text.StartsWith("D"))
            {
                var t = WindLDR.TagManager.TagValidator.Instance;
                uint dBitMax = 40u;
                if (!t.OperandRangeCheck(txtSource1AllocationNo.Text, EnumDataTypes.NoDataType, dBitMax))
                {
                    HelperFunctions.ShowError(WLRNV4CommonDialog.Functions.CommonErrorCodes.INVALIDALLOCATIONNUMBER1, txtSource1AllocationNo.Text, string.Empty);
                    txtSource1TagName.Focus();
                    txtSource1TagName.SelectAll();
                    isValid = false;
                    return isValid;
                }
            }

            // Source 3 is checked only when its allocation begins with "M", using a limit of 16.
            // It must then also pass the first digit check: a zero first digit is required,
            // otherwise the LEAST_ALLOCATION_NUMBER_ZERO error is shown.
            if (showErrorMessage && txtSource3AllocationNo.Text.StartsWith("M"))
            {
                var t = WindLDR.TagManager.TagValidator.Instance;
                uint mBitMax = 16u;
                if (!t.OperandRangeCheck(txtSource3AllocationNo.Text, EnumDataTypes.NoDataType, mBitMax))
                {
                    HelperFunctions.ShowError(WLRNV4CommonDialog.Functions.CommonErrorCodes.INVALIDALLOCATIONNUMBER1, txtSource3AllocationNo.Text, string.Empty);
                    txtSource3TagName.Focus();
                    txtSource3TagName.SelectAll();
                    isValid = false;
                    return isValid;
                }
                if (!GlobalFunctions.IsZeroFirstDigit(rampControlTagOperand))
                {
                    HelperFunctions.ShowError(WLRNV4CommonDialog.Functions.CommonErrorCodes.LEAST_ALLOCATION_NUMBER_ZERO, string.Empty, string.Empty);
                    txtSource3TagName.Focus();
                    txtSource3TagName.SelectAll();
                    return false;
                }
            }

            // The final combined check runs for every call. Whether it shows its own messages
            // depends on showErrorMessage.
            if (!HelperFunctions.ValidateOperands(instructionName,
                                                  commandId.ToString(),
                                                  EnumDataTypes.NoDataType,
                                                  showErrorMessage,
                                                  inputTagOperand,
                                                  deviceTypeTagOperand,
                                                  rampControlTagOperand,
                                                  rampTagOperand))
            {
                isValid = false;
                return isValid;
            }

            return isValid;
        }

        private bool ShowErrorMessageOnClose()
        {
            // Outside edit mode, closing is allowed at once with no prompt.
            if (!isInEditMode)
            {
                return true;
            }

            string sMessage = xmlResourceManager.GetMLString("PID_CANCEL_ERROR_1", "When the dialog box is closed, configured or modified settings will be lost. OK to continue?");
            string sTitle = xmlResourceManager.GetMLString("IDS_WINDLDR_TITLE", "WindLDR");

            // Only a Yes answer allows the close. No returns false, and FormClosing then cancels
            // the close.
            if (DialogResult.Yes == MessageBox.Show(sMessage, sTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Warning))
            {
                return true;
            }

            return false;
        }
        #endregion User-defined Function
    }
}
