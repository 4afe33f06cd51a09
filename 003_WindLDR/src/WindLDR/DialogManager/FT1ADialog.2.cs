using CommonClasses;
using CommonInterfaces;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar.SuperGrid;
using DevComponents.DotNetBar.SuperGrid.Style;
using FBDDataClasses;
using FBDScreenManager;
using MonitorSimulationManager;
using PLCCommunication;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing.Imaging;
using System.Windows.Forms;
using WindLDR.DataClasses.PLCs.FunctionAreaSettings;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WLRNV4CommonDialog.Controls.TagControlLib;

namespace WindLDR.DialogManager {
    public partial class FT1ADialog : Form, IFASBaseTabsForFT1A, IFASCommunicationGridTab, IFASProtectionTab,
                                      IFASDeviceSettingsTab, IFASNetworkSettingsTab, IFASConnectionsTab,
                                      IFASCalendarClockTab, IFASExternalDevicesTabForFT1A,
                                      IFASSelfDiagnosticTab, IFASLCDSettingsTab {
        #region LCDSettingsTab

        private void LCDSettingsToFunctionAreaSettingsData() {
            // FBD programs always store ladder editing as enabled, whatever the checkbox shows.
            if (GlobalFunctions.IsFBDProgram() || chkEnableLadderProgramEditingMonitoring.Checked)
                ((FAS_FT1A)objFAS).LCDSetting.LadderProgramEditingEnabled = true;
            else
                ((FAS_FT1A)objFAS).LCDSetting.LadderProgramEditingEnabled = false;

            if (chkAlwaysOn.Checked) {
                ((FAS_FT1A)objFAS).LCDSetting.IsAlwaysOnChecked = true;
                // Turn-off time is editable only while always-on is unchecked.
                this.intTurnOffIn.Enabled = false;
                ((FAS_FT1A)objFAS).LCDSetting.BackLightSettings = BitConverter.GetBytes(0);
            }
            else {
                ((FAS_FT1A)objFAS).LCDSetting.IsAlwaysOnChecked = false;
                this.intTurnOffIn.Enabled = true;

                byte[] temp;
                bool isFT1A = GlobalFunctions.PLCType == EnumPLCTypes.FT1A_512;
                // On FT1A_512 the backlight bytes are always { 10, 0 }, whatever the turn-off
                // control holds. Other models store the control value as a ushort in machine byte
                // order, so 30 becomes { 30, 0 } on little-endian Windows. The always-on branch
                // writes BitConverter.GetBytes(0) of an int, which is 4 bytes, not 2.
                if (isFT1A)
                    temp = new byte[] { 10, 0 };
                else
                    temp = BitConverter.GetBytes((ushort)this.intTurnOffIn.Value);
                ((FAS_FT1A)objFAS).LCDSetting.BackLightSettings = temp;
            }

            ((FAS_FT1A)objFAS).LCDSetting.SetMSGCharacterSet(this.cmbMSGCharacterSet.SelectedItem.ToString());
            ((FAS_FT1A)objFAS).LCDSetting.SetMSGScrollUnit(this.cmbMSGScrollUnit.SelectedItem.ToString());
            ((FAS_FT1A)objFAS).LCDSetting.SetMSGScrollSpeed(this.cmbMSGScrollSpeed.SelectedItem.ToString());
            ((FAS_FT1A)objFAS).LCDSetting.SetMSGBlinkSpeed(this.cmbMSGBlinkSpeed.SelectedItem.ToString());
        }

        #endregion

        #region BaseTab

        private void FunctionAreaSettingsDataToRunStopData() {
            byte byteToDisplay;
            // 255 is the "no input assigned" marker. The checkbox is cleared and the text shows
            // the none string instead of an input number.
            if (((FAS_FT1A)objFAS).StopInput == 255) {
                chkBoxUseStopInput.Checked = false;
                txtStopInput.Text = xmlResourceManager.GetMLString("IDS_NONE");
            }
            else {
                chkBoxUseStopInput.Checked = true;
                // Models recognised by IsFT1A build the label from a different prefix resource
                // than the rest. Both are then passed through the allocation-number formatter.
                if (GlobalFunctions.IsFT1A(GlobalFunctions.PLCType)) {
                    byteToDisplay = ((FAS_FT1A)objFAS).StopInput;
                    txtStopInput.Text = xmlResourceManager.GetMLString("IDS_INPUT_CHARACTER_I") + byteToDisplay.ToString();
                    txtStopInput.Text =
                        GlobalFunctions.ConvertStringIntoAllocationNumberFormat(txtStopInput.Text);
                }
                else {
                    byteToDisplay = ((FAS_FT1A)objFAS).StopInput;
                    txtStopInput.Text = xmlResourceManager.GetMLString("IDS_INPUT_CHARACTER") + byteToDisplay.ToString();
                    txtStopInput.Text =
                        GlobalFunctions.ConvertStringIntoAllocationNumberFormat(txtStopInput.Text);
                }
            }
            // Same 255 "not used" rule as the stop input.
            if (((FAS_FT1A)objFAS).ResetInput == 255) {
                chkBoxUseResetInput.Checked = false;
                txtResetInput.Text = xmlResourceManager.GetMLString("IDS_NONE");
            }
            else {
                chkBoxUseResetInput.Checked = true;
                if (GlobalFunctions.IsFT1A(GlobalFunctions.PLCType)) {
                    byteToDisplay = ((FAS_FT1A)objFAS).ResetInput;
                    txtResetInput.Text = xmlResourceManager.GetMLString("IDS_INPUT_CHARACTER_I") + byteToDisplay.ToString();
                    txtResetInput.Text =
                        GlobalFunctions.ConvertStringIntoAllocationNumberFormat(txtResetInput.Text);
                }
                else {
                    byteToDisplay = ((FAS_FT1A)objFAS).ResetInput;
                    txtResetInput.Text = xmlResourceManager.GetMLString("IDS_INPUT_CHARACTER") + byteToDisplay.ToString();
                    txtResetInput.Text =
                        GlobalFunctions.ConvertStringIntoAllocationNumberFormat(txtResetInput.Text);
                }
            }
            // 0 selects Run on error, and any nonzero value selects Stop.
            if (((FAS_FT1A)objFAS).RunStopSelectionAtError == 0) {
                rBtnRun.Checked = true;
            }
            else {
                rbtnStop.Checked = true;
            }
            byteToDisplay = ((FAS_FT1A)objFAS).RunStopSelectionAtPowerUp;
            // 1 is force run and 2 is force stop. Every other value, including 0, falls back to
            // keeping the previous state.
            switch (byteToDisplay) {
                case 1:
                    rbtnForceRun.Checked = true;
                    break;
                case 2:
                    rbtnForceStop.Checked = true;
                    break;
                default:
                    rbtnKeepPreviousState.Checked = true;
                    break;
            }
        }

        private void FunctionAreaSettingsDataToMemoryBackup() {
            #region Internal Relays

            ushort temp = ((FAS_FT1A)objFAS).InternalRelayFirstOperand;
            ushort temp1 = ((FAS_FT1A)objFAS).InternalRelayLastOperand;
            // 0xFFFF in either bound selects Clear. First 0 with last at or above the model's last
            // keep/clear operand selects Keep for the whole area. Anything else is a partial
            // range, and only that case fills the start and end text boxes.
            if (temp == 0xFFFF || temp1 == 0xFFFF)
                rBtnInternalRelayClear.Checked = true;
            else if (temp == 0 && temp1 >= utility.GetLastOperandNumberForKeepClear(EnumOperandTypes.InternalRelay, 0))
                rBtnInternalRelayKeep.Checked = true;
            else {
                rBtnInternalRelayKeepRange.Checked = true;
                txtRelayStartRange.Text = xmlResourceManager.GetMLString("IDS_INTERNAL_RELAY_CHAR_M") + temp.ToString();
                txtRelayStartRange.Text = GlobalFunctions.ConvertStringIntoAllocationNumberFormat(txtRelayStartRange.Text);
                txtRelayEndRange.Text = xmlResourceManager.GetMLString("IDS_INTERNAL_RELAY_CHAR_M") + temp1.ToString();
                txtRelayEndRange.Text = GlobalFunctions.ConvertStringIntoAllocationNumberFormat(txtRelayEndRange.Text);
            }
            // Called with null sender and args after the radio state is set, so the handler must
            // not touch its parameters. It refreshes the range controls for the option just
            // chosen, so it must run after the Checked assignments above.
            fasBaseTabsCode.rBtnInternalRelayKeepRange_CheckedChanged(null, null);
            #endregion
            #region Shift Register

            temp = ((FAS_FT1A)objFAS).ShiftRegisterFirstOperand;
            temp1 = ((FAS_FT1A)objFAS).ShiftRegisterLastOperand;
            if (temp == 0xFFFF || temp1 == 0xFFFF)
                rBtnShiftRegisterClear.Checked = true;
            else if (temp == 0 && temp1 == utility.GetLastOperandNumberForKeepClear(EnumOperandTypes.ShiftRegister, 0))
                rBtnShiftRegisterKeep.Checked = true;
            else {
                rBtnShiftRegisterKeepRange.Checked = true;
                txtShiftRegStartRange.Text = xmlResourceManager.GetMLString("IDS_SHIFT_REGISTER_CHAR_R") + temp.ToString();
                txtShiftRegStartRange.Text = GlobalFunctions.ConvertStringIntoAllocationNumberFormat(txtShiftRegStartRange.Text);
                txtShiftRegEndRange.Text = xmlResourceManager.GetMLString("IDS_SHIFT_REGISTER_CHAR_R") + temp1.ToString();
                txtShiftRegEndRange.Text = GlobalFunctions.ConvertStringIntoAllocationNumberFormat(txtShiftRegEndRange.Text);
            }
            fasBaseTabsCode.rBtnShiftRegisterKeepRange_CheckedChanged(null, null);
            #endregion
            #region Counter

            temp = ((FAS_FT1A)objFAS).CounterFirstOperand;
            temp1 = ((FAS_FT1A)objFAS).CounterLastOperand;
            // For counters and data registers the 0xFFFF and whole-area cases map to the radio
            // buttons as written here. The range branch sets the ClearRange button.
            if (temp == 0xFFFF || temp1 == 0xFFFF)
                rBtnCounterKeep.Checked = true;
            else if (temp == 0 && temp1 == utility.GetLastOperandNumberForKeepClear(EnumOperandTypes.Counter, 0))
                rBtnCounterClear.Checked = true;
            else {
                rBtnCounterClearRange.Checked = true;
                txtCounterStartRange.Text = xmlResourceManager.GetMLString("IDS_COUNTER_CHAR_C") + temp.ToString();
                txtCounterStartRange.Text = GlobalFunctions.ConvertStringIntoAllocationNumberFormat(txtCounterStartRange.Text);
                txtCounterEndRange.Text = xmlResourceManager.GetMLString("IDS_COUNTER_CHAR_C") + temp1.ToString();
                txtCounterEndRange.Text = GlobalFunctions.ConvertStringIntoAllocationNumberFormat(txtCounterEndRange.Text);
            }
            fasBaseTabsCode.rBtnCounterClearRange_CheckedChanged(null, null);
            #endregion
            #region DataRegister

            temp = ((FAS_FT1A)objFAS).DataRegisterFirstOperand;
            temp1 = ((FAS_FT1A)objFAS).DataRegisterLastOperand;
            if (temp == 0xFFFF || temp1 == 0xFFFF)
                rBtnDataRegisterKeep.Checked = true;
            else if (temp == 0 && temp1 == utility.GetLastOperandNumberForKeepClear(EnumOperandTypes.DataRegister, 0))
                rBtnDataRegisterClear.Checked = true;
            else {
                rBtnDataRegisterClearRange.Checked = true;
                txtDataRegStartRange.Text = xmlResourceManager.GetMLString("IDS_DATA_REGISTER_CHAR_D") + temp.ToString();
                txtDataRegStartRange.Text = GlobalFunctions.ConvertStringIntoAllocationNumberFormat(txtDataRegStartRange.Text);
                txtDataRegEndRange.Text = xmlResourceManager.GetMLString("IDS_DATA_REGISTER_CHAR_D") + temp1.ToString();
                txtDataRegEndRange.Text = GlobalFunctions.ConvertStringIntoAllocationNumberFormat(txtDataRegEndRange.Text);
            }
            fasBaseTabsCode.rBtnDataRegisterClearRange_CheckedChanged(null, null);
            #endregion

        }

        private void FunctionAreaSettingsDataToInputConfigration() {
            // Only groups 1 and 3 have their combo items rebuilt from the HSC parameter lists, at
            // zero-based group indexes 0 and 2. This must happen before the index selection below,
            // so the stored value exists among the items when it is selected.
            fasBaseTabsCode.UpdateSpecialInputComboBox(((FAS_FT1A)objFAS).ListHSCParametersGroup1, 0, ((FAS_FT1A)objFAS).SpecialInputGroup1);
            fasBaseTabsCode.UpdateSpecialInputComboBox(((FAS_FT1A)objFAS).ListHSCParametersGroup3, 2, ((FAS_FT1A)objFAS).SpecialInputGroup3);
            SelectSpecialInputComboBoxIndex(((FAS_FT1A)objFAS).SpecialInputGroup1, cmbGroup1);
            SelectSpecialInputComboBoxIndex(((FAS_FT1A)objFAS).SpecialInputGroup2, cmbGroup2);
            SelectSpecialInputComboBoxIndex(((FAS_FT1A)objFAS).SpecialInputGroup3, cmbGroup3);
            SelectSpecialInputComboBoxIndex(((FAS_FT1A)objFAS).SpecialInputGroup4, cmbGroup4);
            SelectSpecialInputComboBoxIndex(((FAS_FT1A)objFAS).SpecialInputGroup5, cmbGroup5);
            SelectSpecialInputComboBoxIndex(((FAS_FT1A)objFAS).SpecialInputGroup6, cmbGroup6);
            specialInputs[0] = ((FAS_FT1A)objFAS).SpecialInputGroup1;
            specialInputs[1] = ((FAS_FT1A)objFAS).SpecialInputGroup2;
            specialInputs[2] = ((FAS_FT1A)objFAS).SpecialInputGroup3;
            specialInputs[3] = ((FAS_FT1A)objFAS).SpecialInputGroup4;
            specialInputs[4] = ((FAS_FT1A)objFAS).SpecialInputGroup5;
            specialInputs[5] = ((FAS_FT1A)objFAS).SpecialInputGroup6;
            ((FAS_FT1A)objFAS).ListHSCParametersGroup1.CopyTo(this.listHscParameters[0], 0);
            ((FAS_FT1A)objFAS).ListHSCParametersGroup2.CopyTo(this.listHscParameters[1], 0);
            ((FAS_FT1A)objFAS).ListHSCParametersGroup3.CopyTo(this.listHscParameters[2], 0);
            ((FAS_FT1A)objFAS).ListHSCParametersGroup4.CopyTo(this.listHscParameters[3], 0);
            ((FAS_FT1A)objFAS).ListHSCParametersGroup5.CopyTo(this.listHscParameters[4], 0);
            ((FAS_FT1A)objFAS).ListHSCParametersGroup6.CopyTo(this.listHscParameters[5], 0);
            // index runs across all rows, so filter values fill cells row by row, left to right.
            // Column 0 is skipped in every row. Once InputFilters is used up, the remaining cells
            // keep their current value.
            int index = 0;
            foreach (DataGridViewRow row in this.inputFilters.Rows) {
                foreach (DataGridViewCell cell in row.Cells) {
                    if (cell.ColumnIndex != 0 && index < ((FAS_FT1A)objFAS).InputFilters.Length) {
                        // Stored values 0 and 3 to 14 map to their own millisecond text. Any other
                        // value, including 1, 2 and 15, shows as 15 ms.
                        string temp = ((((FAS_FT1A)objFAS).InputFilters[index] == 0) ? xmlResourceManager.GetMLString("IDS_0_MS") :
                            (((FAS_FT1A)objFAS).InputFilters[index] == 3) ? xmlResourceManager.GetMLString("IDS_3_MS") :
                            (((FAS_FT1A)objFAS).InputFilters[index] == 4) ? xmlResourceManager.GetMLString("IDS_4_MS") :
                            (((FAS_FT1A)objFAS).InputFilters[index] == 5) ? xmlResourceManager.GetMLString("IDS_5_MS") :
                            (((FAS_FT1A)objFAS).InputFilters[index] == 6) ? xmlResourceManager.GetMLString("IDS_6_MS") :
                            (((FAS_FT1A)objFAS).InputFilters[index] == 7) ? xmlResourceManager.GetMLString("IDS_7_MS") :
                            (((FAS_FT1A)objFAS).InputFilters[index] == 8) ? xmlResourceManager.GetMLString("IDS_8_MS") :
                            (((FAS_FT1A)objFAS).InputFilters[index] == 9) ? xmlResourceManager.GetMLString("IDS_9_MS") :
                            (((FAS_FT1A)objFAS).InputFilters[index] == 10) ? xmlResourceManager.GetMLString("IDS_10_MS") :
                            (((FAS_FT1A)objFAS).InputFilters[index] == 11) ? xmlResourceManager.GetMLString("IDS_11_MS") :
                            (((FAS_FT1A)objFAS).InputFilters[index] == 12) ? xmlResourceManager.GetMLString("IDS_12_MS") :
                            (((FAS_FT1A)objFAS).InputFilters[index] == 13) ? xmlResourceManager.GetMLString("IDS_13_MS") :
                            (((FAS_FT1A)objFAS).InputFilters[index] == 14) ? xmlResourceManager.GetMLString("IDS_14_MS") :
                             xmlResourceManager.GetMLString("IDS_15_MS"));
                        cell.Value = temp;
                        index++;
                    }
                }
            }

            index = 0;
            foreach (DataGridViewRow row in this.gridViewADInput.Rows) {
                foreach (DataGridViewCell cell in row.Cells) {
                    if (cell.ColumnIndex == 1) {
                        string temp = string.Empty;
                        // 0x00 and 0x40 both show as analog, and 0x80 as digital. Any other byte
                        // leaves the cell empty.
                        switch (((FAS_FT1A)objFAS).AnalogDigitalSetting[index].selection) {
                            case 0x00:
                            case 0x40:
                                temp = xmlResourceManager.GetMLString("INPUT_SETTING_ANALOG_01");
                                break;
                            case 0x80:
                                temp = xmlResourceManager.GetMLString("INPUT_SETTING_DIGITAL_01");
                                break;

                        }
                        cell.Value = temp;
                    }
                    else if (cell.ColumnIndex == 2) {
                        cell.Value = ((FAS_FT1A)objFAS).AnalogDigitalSetting[index].filter.ToString();
                        // Only selection 0x80 counts as digital when the filter cell's properties
                        // are updated. 0x00 and 0x40 are both treated as analog.
                        bool isDigitalSelected = ((FAS_FT1A)objFAS).AnalogDigitalSetting[index].selection == 0x80;
                        UpdateADGridViewPropery(cell, isDigitalSelected);
                    }
                    else if (cell.ColumnIndex == 3 && GlobalFunctions.IsEnhancedFT1ATouchAnalogSelected) {
                        SignalType.Visible = true;
                        string tempSignalType = ((FAS_FT1A)objFAS).AnalogDigitalSetting[index].selection == 0 ?
                        xmlResourceManager.GetMLString("SIGNALTYPE_0") : xmlResourceManager.GetMLString("SIGNALTYPE_1");
                        // 0x00 and 0x40 give signal types 0 and 1, and digital (0x80) gives an
                        // empty cell.
                        switch (((FAS_FT1A)objFAS).AnalogDigitalSetting[index].selection) {
                            case 0x00:
                                tempSignalType = xmlResourceManager.GetMLString("SIGNALTYPE_0");
                                break;
                            case 0x80:
                                tempSignalType = "";
                                break;
                            case 0x40:
                                tempSignalType = xmlResourceManager.GetMLString("SIGNALTYPE_1");
                                break;
                        }
                        cell.Value = tempSignalType;
                        bool isDigitalSelected = ((FAS_FT1A)objFAS).AnalogDigitalSetting[index].selection == 0x80;
                        UpdateADGridViewPropery(cell, isDigitalSelected);
                        SetSignalType(isDigitalSelected, cell, index);
                    }
                }
                // index advances once per row, not per cell, so each grid row maps to one
                // AnalogDigitalSetting entry. The array must have at least as many entries as the
                // grid has rows.
                index++;
            }

            // An interval of 0 means the timer interrupt is off. The control then shows its
            // minimum value and is disabled, so the stored 0 never reaches the numeric control.
            if (((FAS_FT1A)objFAS).TimerInterruptInterval == 0x00) {
                chkUserTimerInterrupt.Checked = false;
                this.lblInterval.Enabled = false;
                this.nudTimerInterval.Enabled = false;
                nudTimerInterval.Value = nudTimerInterval.MinValue;
            }
            else {
                chkUserTimerInterrupt.Checked = true;
                this.lblInterval.Enabled = true;
                this.nudTimerInterval.Enabled = true;
                nudTimerInterval.Value = ((FAS_FT1A)objFAS).TimerInterruptInterval;
            }
            index = 0;
            index = SetAnalogOuputSettingOnlyForTouch(index);
        }

        private int SetAnalogOuputSettingOnlyForTouch(int index) {
            // Only the enhanced touch analog model fills the output grid. Otherwise index is
            // returned unchanged.
            if (GlobalFunctions.IsEnhancedFT1ATouchAnalogSelected) {
                foreach (DataGridViewRow row in this.gridViewAOutput.Rows) {
                    foreach (DataGridViewCell cell in row.Cells) {
                        if (cell.ColumnIndex == 1) {
                            string temp = string.Empty;
                            // 0x80 shows as unused, and 0x00 and 0x40 as signal types 0 and 1.
                            // Other values give an empty cell. Entries are taken one per row.
                            switch (((FAS_FT1A)objFAS).IsAnalogOutputSettingTouchOnly[index]) {
                                case 0x00:
                                    temp = xmlResourceManager.GetMLString("SIGNALTYPE_0");
                                    break;
                                case 0x80:
                                    temp = xmlResourceManager.GetMLString("IDS_UNUSED_1");
                                    break;
                                case 0x40:
                                    temp = xmlResourceManager.GetMLString("SIGNALTYPE_1");
                                    break;
                            }
                            cell.Value = temp;
                        }
                    }
                    index++;
                }
            }
            return index;
        }

        #endregion
        #region CommunicationGridTab

        private void FunctionAreaSettingsDataToCommPorts() {
            // FT1A_12_C14 has only port 2 besides USB. The 24 and 40 point models below also have
            // port 3.
            if (GlobalFunctions.PLCType == EnumPLCTypes.FT1A_12_C14) {
                // The packed parameter value is split into bytes in machine order before being
                // decoded for the port number given.
                byte[] commParams = BitConverter.GetBytes(((FAS_FT1A)objFAS).CommunicationParametersPort2);
                ReadCommunicationParametersForPort(commParams, 2);
                // arrCommDevice is zero-based, so slot 1 holds port 2 and slot 2 holds port 3.
                // Slot 0 belongs to USB and is not set here.
                arrCommDevice[1] = ((FAS_FT1A)objFAS).CommunicationSlaveNoPort2;
                fasCommunicationGridTabCode.DisplayPortSettingUSB(0);
                // Grid row 0 is USB, and row 1 shows COM2.
                fasCommunicationGridTabCode.DisplayPortSetting2(1); //ForCOM2 instead of USB
                ushort commOptions = ((FAS_FT1A)objFAS).CommunicationOptionsPort2;
                ReadCommunicationOptionsForPort(commOptions, 2);
            }
            else if (GlobalFunctions.PLCType == EnumPLCTypes.FT1A_24_C24 || GlobalFunctions.PLCType == EnumPLCTypes.FT1A_40_C40) {
                byte[] commParamsPort2 = BitConverter.GetBytes(((FAS_FT1A)objFAS).CommunicationParametersPort2);
                byte[] commParamsPort3 = BitConverter.GetBytes(((FAS_FT1A)objFAS).CommunicationParametersPort3);
                ReadCommunicationParametersForPort(commParamsPort2, 2);
                ReadCommunicationParametersForPort(commParamsPort3, 3);
                arrCommDevice[1] = ((FAS_FT1A)objFAS).CommunicationSlaveNoPort2;
                arrCommDevice[2] = ((FAS_FT1A)objFAS).CommunicationSlaveNoPort3;
                fasCommunicationGridTabCode.DisplayPortSettingUSB(0);
                fasCommunicationGridTabCode.DisplayPortSetting2(1);//ForCOM2 instead of USB
                // Row 2 shows port 3.
                fasCommunicationGridTabCode.DisplayPortSetting2(2);
                ushort commOptionsPort2 = ((FAS_FT1A)objFAS).CommunicationOptionsPort2;
                ReadCommunicationOptionsForPort(commOptionsPort2, 2);
                ushort commOptionsPort3 = ((FAS_FT1A)objFAS).CommunicationOptionsPort3;
                ReadCommunicationOptionsForPort(commOptionsPort3, 3);
            }
        }

        #endregion
    }
}
