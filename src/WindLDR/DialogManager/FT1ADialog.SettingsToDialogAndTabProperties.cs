/*
 * Moves the FT1A controller's function area settings between the settings object and the dialog's
 * controls, and hands those controls to shared tab code through interface properties. The loading
 * methods read objFAS as FAS_FT1A and turn marker values such as 255, 0xFFFF and 0 into unchecked,
 * none or whole-area states. The LCD method and the OK handler carry control values back into the
 * settings. Helper objects such as fasBaseTabsCode and fasCommunicationGridTabCode work on the
 * same fields, reaching arrays like arrCommDevice and listHscParameters by reference through the
 * getters. Combo items must be rebuilt before a stored value is selected, and range handlers must
 * run after their radio buttons are set.
 */
using CommonClasses;
using CommonInterfaces;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar.SuperGrid;
using DevComponents.DotNetBar.SuperGrid.Style;
using FBDDataClasses;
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
using WindLDR.TagManager;
using WindLDR.CommonInterfaces.RungManagement;
using WLRNV4CommonDialog.Controls.IPAddressControlLib;
using DevComponents.Editors;

namespace WindLDR.DialogManager {
    public partial class FT1ADialog : Form, IFASBaseTabsForFT1A, IFASCommunicationGridTab, IFASProtectionTab,
                                      IFASDeviceSettingsTab, IFASNetworkSettingsTab, IFASConnectionsTab,
                                      IFASCalendarClockTab, IFASExternalDevicesTabForFT1A,
                                      IFASSelfDiagnosticTab, IFASLCDSettingsTab {
        #region LCDSettingsTab

        /// <summary>
        /// Copies the LCD tab controls into the LCDSetting of objFAS, which must be an FAS_FT1A or
        /// every cast throws. Besides storing values it enables or disables the turn-off input, so
        /// it changes the dialog as well as the data. All four message combos need a selected item,
        /// because SelectedItem.ToString() is called on each. Their text goes to the LCDSetting
        /// setters unchanged.
        /// </summary>
        private void LCDSettingsToFunctionAreaSettingsData() {
            // FBD programs always store ladder editing as enabled, whatever the checkbox shows.
            if (GlobalFunctions.IsFBDProgram() || chkEnableLadderProgramEditingMonitoring.Checked)
                ((FAS_FT1A)objFAS).LCDSetting.LadderProgramEditingEnabled = true;
            else
                ((FAS_FT1A)objFAS).LCDSetting.LadderProgramEditingEnabled = false;

            // Both branches set the always-on flag and the backlight bytes together, so after this
            // method the two always agree.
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
                // This compares with FT1A_512 alone, not with the wider IsFT1A check used by the
                // run/stop loader. Other models that IsFT1A recognises therefore still store the
                // turn-off control value.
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

        /// <summary>
        /// Fills the run/stop tab from objFAS: the stop and reset inputs, the action on error and
        /// the action at power up. Each input becomes a checkbox state plus a label text. The label
        /// is a resource prefix followed by the byte value, passed through the allocation-number
        /// formatter. For example, a StopInput of 5 first becomes the prefix followed by 5, and is
        /// then formatted.
        /// </summary>
        private void FunctionAreaSettingsDataToRunStopData() {
            // This one local is reused for the stop input, the reset input and the power-up
            // selection in turn, so it holds whichever value was read last.
            byte byteToDisplay;
            // 255 is the "no input assigned" marker. The checkbox is cleared and the text shows
            // the none string instead of an input number.
            if (((FAS_FT1A)objFAS).StopInput == 255) {
                chkBoxUseStopInput.Checked = false;
                txtStopInput.Text = xmlResourceManager.GetMLString("IDS_NONE");
            }
            else {
                // Any value other than 255, including 0, counts as an assigned input and checks
                // the box.
                chkBoxUseStopInput.Checked = true;
                // Models recognised by IsFT1A build the label from a different prefix resource
                // than the rest. Both are then passed through the allocation-number formatter.
                if (GlobalFunctions.IsFT1A(GlobalFunctions.PLCType)) {
                    byteToDisplay = ((FAS_FT1A)objFAS).StopInput;
                    txtStopInput.Text = xmlResourceManager.GetMLString("IDS_INPUT_CHARACTER_I") + byteToDisplay.ToString();
                    // The text is written twice. The raw prefix plus number is set first, then the
                    // formatted result replaces it, so only the second value stays visible.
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
                // As with the stop input, 0 is a real input number here and not an off value.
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
                // Example: a stored 0 checks Run, while a stored 1 or 2 both check Stop.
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
                    // Example: a stored 3 or 255 shows as keep previous state, the same as a
                    // stored 0.
                    rbtnKeepPreviousState.Checked = true;
                    break;
            }
        }

        /// <summary>
        /// Sets the memory backup tab for four operand areas from their stored first and last
        /// operands. Every area runs the same three tests in the same order: a 0xFFFF bound first,
        /// then the whole-area case, then a range. After each area the matching range handler is
        /// called, so its range controls follow the chosen button. The range text boxes are written
        /// only in the range case, so in the other two cases they keep whatever text they held
        /// before.
        /// </summary>
        private void FunctionAreaSettingsDataToMemoryBackup() {
            #region Internal Relays

            // temp holds the first operand and temp1 the last. Both are reused by every area
            // below.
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
                // Example: a first operand of 10 and a last of 20 land here. Both boxes get the
                // IDS_INTERNAL_RELAY_CHAR_M text followed by 10 and 20, and are then formatted.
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

            // The same pair of locals now holds the shift register bounds, replacing the internal
            // relay values.
            temp = ((FAS_FT1A)objFAS).ShiftRegisterFirstOperand;
            temp1 = ((FAS_FT1A)objFAS).ShiftRegisterLastOperand;
            // 0xFFFF is tested first, so a first operand of 0 with a last of 0xFFFF still takes
            // this first branch and never the whole-area one.
            if (temp == 0xFFFF || temp1 == 0xFFFF)
                rBtnShiftRegisterClear.Checked = true;
            else if (temp == 0 && temp1 == utility.GetLastOperandNumberForKeepClear(EnumOperandTypes.ShiftRegister, 0))
                rBtnShiftRegisterKeep.Checked = true;
            else {
                // Unlike the internal relay test, the whole-area test for shift registers needs an
                // exact match. A first operand of 0 with a last above the model's last number
                // therefore comes to this range branch.
                rBtnShiftRegisterKeepRange.Checked = true;
                txtShiftRegStartRange.Text = xmlResourceManager.GetMLString("IDS_SHIFT_REGISTER_CHAR_R") + temp.ToString();
                txtShiftRegStartRange.Text = GlobalFunctions.ConvertStringIntoAllocationNumberFormat(txtShiftRegStartRange.Text);
                txtShiftRegEndRange.Text = xmlResourceManager.GetMLString("IDS_SHIFT_REGISTER_CHAR_R") + temp1.ToString();
                txtShiftRegEndRange.Text = GlobalFunctions.ConvertStringIntoAllocationNumberFormat(txtShiftRegEndRange.Text);
            }
            // Same null-argument handler call as for internal relays, made only after this area's
            // button is set.
            fasBaseTabsCode.rBtnShiftRegisterKeepRange_CheckedChanged(null, null);
            #endregion
            #region Counter

            // Counter bounds replace the shift register values in the shared locals.
            temp = ((FAS_FT1A)objFAS).CounterFirstOperand;
            temp1 = ((FAS_FT1A)objFAS).CounterLastOperand;
            // For counters and data registers the 0xFFFF and whole-area cases map to the radio
            // buttons as written here. The range branch sets the ClearRange button.
            if (temp == 0xFFFF || temp1 == 0xFFFF)
                rBtnCounterKeep.Checked = true;
            else if (temp == 0 && temp1 == utility.GetLastOperandNumberForKeepClear(EnumOperandTypes.Counter, 0))
                rBtnCounterClear.Checked = true;
            else {
                // Example: a first operand of 5 and a last of 9 fail both earlier tests and land
                // here. Both boxes get the IDS_COUNTER_CHAR_C text followed by the number, and are
                // then formatted.
                rBtnCounterClearRange.Checked = true;
                txtCounterStartRange.Text = xmlResourceManager.GetMLString("IDS_COUNTER_CHAR_C") + temp.ToString();
                txtCounterStartRange.Text = GlobalFunctions.ConvertStringIntoAllocationNumberFormat(txtCounterStartRange.Text);
                txtCounterEndRange.Text = xmlResourceManager.GetMLString("IDS_COUNTER_CHAR_C") + temp1.ToString();
                txtCounterEndRange.Text = GlobalFunctions.ConvertStringIntoAllocationNumberFormat(txtCounterEndRange.Text);
            }
            // Runs after the counter buttons are set so the range controls match the chosen one.
            fasBaseTabsCode.rBtnCounterClearRange_CheckedChanged(null, null);
            #endregion
            #region DataRegister

            // Data register bounds go through the same three tests, in the same order as counters.
            temp = ((FAS_FT1A)objFAS).DataRegisterFirstOperand;
            temp1 = ((FAS_FT1A)objFAS).DataRegisterLastOperand;
            if (temp == 0xFFFF || temp1 == 0xFFFF)
                rBtnDataRegisterKeep.Checked = true;
            else if (temp == 0 && temp1 == utility.GetLastOperandNumberForKeepClear(EnumOperandTypes.DataRegister, 0))
                rBtnDataRegisterClear.Checked = true;
            else {
                // Example: a first operand of 100 with any last below 0xFFFF reaches this branch,
                // because only a first of 0 can match the whole-area test.
                rBtnDataRegisterClearRange.Checked = true;
                txtDataRegStartRange.Text = xmlResourceManager.GetMLString("IDS_DATA_REGISTER_CHAR_D") + temp.ToString();
                txtDataRegStartRange.Text = GlobalFunctions.ConvertStringIntoAllocationNumberFormat(txtDataRegStartRange.Text);
                txtDataRegEndRange.Text = xmlResourceManager.GetMLString("IDS_DATA_REGISTER_CHAR_D") + temp1.ToString();
                txtDataRegEndRange.Text = GlobalFunctions.ConvertStringIntoAllocationNumberFormat(txtDataRegEndRange.Text);
            }
            // Last handler call of the method; it keeps the data register range controls in step
            // with the button just set.
            fasBaseTabsCode.rBtnDataRegisterClearRange_CheckedChanged(null, null);
            #endregion

        }

        /// <summary>
        /// Fills the input configuration tab: the special input group combos, the dialog's working
        /// copies of the special input values and HSC parameters, the input filter grid, the
        /// analog/digital input grid and the timer interrupt. On the enhanced touch analog model it
        /// also fills the analog output grid. Each grid is filled by walking its rows and cells and
        /// using the column index to decide what each cell gets.
        /// </summary>
        private void FunctionAreaSettingsDataToInputConfigration() {
            // Only groups 1 and 3 have their combo items rebuilt from the HSC parameter lists, at
            // zero-based group indexes 0 and 2. This must happen before the index selection below,
            // so the stored value exists among the items when it is selected.
            fasBaseTabsCode.UpdateSpecialInputComboBox(((FAS_FT1A)objFAS).ListHSCParametersGroup1, 0, ((FAS_FT1A)objFAS).SpecialInputGroup1);
            fasBaseTabsCode.UpdateSpecialInputComboBox(((FAS_FT1A)objFAS).ListHSCParametersGroup3, 2, ((FAS_FT1A)objFAS).SpecialInputGroup3);
            // Groups 2, 4, 5 and 6 are selected against whatever items their combos already hold,
            // since only groups 1 and 3 are rebuilt above.
            SelectSpecialInputComboBoxIndex(((FAS_FT1A)objFAS).SpecialInputGroup1, cmbGroup1);
            SelectSpecialInputComboBoxIndex(((FAS_FT1A)objFAS).SpecialInputGroup2, cmbGroup2);
            SelectSpecialInputComboBoxIndex(((FAS_FT1A)objFAS).SpecialInputGroup3, cmbGroup3);
            SelectSpecialInputComboBoxIndex(((FAS_FT1A)objFAS).SpecialInputGroup4, cmbGroup4);
            SelectSpecialInputComboBoxIndex(((FAS_FT1A)objFAS).SpecialInputGroup5, cmbGroup5);
            SelectSpecialInputComboBoxIndex(((FAS_FT1A)objFAS).SpecialInputGroup6, cmbGroup6);
            // Group N's stored value goes to specialInputs at index N-1, so group 1 is at index 0
            // and group 6 is at index 5.
            specialInputs[0] = ((FAS_FT1A)objFAS).SpecialInputGroup1;
            specialInputs[1] = ((FAS_FT1A)objFAS).SpecialInputGroup2;
            specialInputs[2] = ((FAS_FT1A)objFAS).SpecialInputGroup3;
            specialInputs[3] = ((FAS_FT1A)objFAS).SpecialInputGroup4;
            specialInputs[4] = ((FAS_FT1A)objFAS).SpecialInputGroup5;
            // After this last special input, the six HSC parameter groups are copied element by
            // element into listHscParameters. That list starts empty, because 6 is only its
            // capacity. It must already hold six arrays, each at least as long as its source
            // group, or the copy throws. The dialog then edits its own bytes and not the settings
            // object's arrays.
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
            // Example: with InputFilters { 0, 3, 1 } and two filter columns per row, row 0 shows 0
            // ms and 3 ms. Row 1 shows 15 ms in its first filter cell, because 1 has no entry of
            // its own.
            foreach (DataGridViewRow row in this.inputFilters.Rows) {
                foreach (DataGridViewCell cell in row.Cells) {
                    // Both tests are needed. Column 0 never takes a value, and the length test
                    // stops the read past the end of InputFilters when the grid has more cells
                    // than entries.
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
                        // index moves only when a cell was filled, so skipped column-0 cells use
                        // up no entry.
                        index++;
                    }
                }
            }

            // The filter loop's index is reset so the analog/digital grid starts at entry 0.
            index = 0;
            // Cells in columns other than 1, 2 and 3 are left as they are. Column 3 is touched
            // only on the enhanced touch analog model.
            foreach (DataGridViewRow row in this.gridViewADInput.Rows) {
                foreach (DataGridViewCell cell in row.Cells) {
                    if (cell.ColumnIndex == 1) {
                        // Starting empty means an unknown selection byte clears the cell rather
                        // than leaving its old text.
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
                        // The filter byte is shown as its plain decimal number, so 12 becomes
                        // "12", with no unit text.
                        cell.Value = ((FAS_FT1A)objFAS).AnalogDigitalSetting[index].filter.ToString();
                        // Only selection 0x80 counts as digital when the filter cell's properties
                        // are updated. 0x00 and 0x40 are both treated as analog.
                        bool isDigitalSelected = ((FAS_FT1A)objFAS).AnalogDigitalSetting[index].selection == 0x80;
                        // UpdateADGridViewPropery gets the filter cell and the digital flag for
                        // this row. It runs after the cell value is set.
                        UpdateADGridViewPropery(cell, isDigitalSelected);
                    }
                    else if (cell.ColumnIndex == 3 && GlobalFunctions.IsEnhancedFT1ATouchAnalogSelected) {
                        // The SignalType column is made visible only inside this branch. On other
                        // models its visibility is left as it was.
                        SignalType.Visible = true;
                        // This default survives only for selection bytes the switch below does not
                        // list. Any such nonzero byte, for example 0x20, shows signal type 1,
                        // while a listed 0x80 gives an empty cell.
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
                        // SetSignalType runs last, after the cell holds its text and its
                        // properties are updated. It gets the same row index used to read
                        // AnalogDigitalSetting.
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
                // Example: a stored 10 checks the box, enables the label and the input, and puts
                // 10 in the numeric control.
                chkUserTimerInterrupt.Checked = true;
                this.lblInterval.Enabled = true;
                this.nudTimerInterval.Enabled = true;
                nudTimerInterval.Value = ((FAS_FT1A)objFAS).TimerInterruptInterval;
            }
            // Reset so the output grid starts at entry 0 of IsAnalogOutputSettingTouchOnly. The
            // returned index is stored back into the same local.
            index = 0;
            index = SetAnalogOuputSettingOnlyForTouch(index);
        }

        /// <summary>
        /// Fills column 1 of the analog output grid from IsAnalogOutputSettingTouchOnly, one byte
        /// per row starting at the given index. It returns the index after the last row used.
        /// Example: starting at 0 with two rows, entries 0 and 1 are read and 2 is returned. The
        /// array must have at least as many entries past the start as the grid has rows.
        /// </summary>
        private int SetAnalogOuputSettingOnlyForTouch(int index) {
            // Only the enhanced touch analog model fills the output grid. Otherwise index is
            // returned unchanged.
            if (GlobalFunctions.IsEnhancedFT1ATouchAnalogSelected) {
                foreach (DataGridViewRow row in this.gridViewAOutput.Rows) {
                    foreach (DataGridViewCell cell in row.Cells) {
                        if (cell.ColumnIndex == 1) {
                            // Starting empty means any byte the switch does not list blanks the
                            // cell.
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
                    // Advances once per row, even though only column 1 is written, so each row
                    // maps to exactly one entry.
                    index++;
                }
            }
            return index;
        }

        #endregion
        #region CommunicationGridTab

        /// <summary>
        /// Loads the serial port settings for the FT1A models named in its two branches. For any
        /// other PLC type it changes nothing. Each port's packed parameters are split into bytes
        /// and decoded with the port number. The options word is passed on as one value. The slave
        /// number goes straight into arrCommDevice, which the communication grid code reaches
        /// through ArrCommDevice.
        /// </summary>
        private void FunctionAreaSettingsDataToCommPorts() {
            // FT1A_12_C14 has only port 2 besides USB. The 24 and 40 point models below also have
            // port 3.
            if (GlobalFunctions.PLCType == EnumPLCTypes.FT1A_X12) {
                // The packed parameter value is split into bytes in machine order before being
                // decoded for the port number given.
                byte[] commParams = BitConverter.GetBytes(((FAS_FT1A)objFAS).CommunicationParametersPort2);
                ReadCommunicationParametersForPort(commParams, 2);
                // arrCommDevice is zero-based, so slot 1 holds port 2 and slot 2 holds port 3.
                // Slot 0 belongs to USB and is not set here.
                arrCommDevice[1] = ((FAS_FT1A)objFAS).CommunicationSlaveNoPort2;
                // Row 0 always shows USB, whatever the stored ports hold. No USB values are loaded
                // from objFAS here.
                fasCommunicationGridTabCode.DisplayPortSettingUSB(0);
                // Grid row 0 is USB, and row 1 shows COM2.
                fasCommunicationGridTabCode.DisplayPortSetting2(1); //ForCOM2 instead of USB
                // The options word is handed over whole; any splitting into bits happens in the
                // port reader, not here.
                ushort commOptions = ((FAS_FT1A)objFAS).CommunicationOptionsPort2;
                ReadCommunicationOptionsForPort(commOptions, 2);
            }
            else if (GlobalFunctions.PLCType == EnumPLCTypes.FT1A_X24 || GlobalFunctions.PLCType == EnumPLCTypes.FT1A_X40) {
                // Both ports are split into bytes before either is decoded. They are then read in
                // port order, 2 before 3.
                byte[] commParamsPort2 = BitConverter.GetBytes(((FAS_FT1A)objFAS).CommunicationParametersPort2);
                byte[] commParamsPort3 = BitConverter.GetBytes(((FAS_FT1A)objFAS).CommunicationParametersPort3);
                ReadCommunicationParametersForPort(commParamsPort2, 2);
                ReadCommunicationParametersForPort(commParamsPort3, 3);
                // Both slave numbers are stored before any row is displayed.
                arrCommDevice[1] = ((FAS_FT1A)objFAS).CommunicationSlaveNoPort2;
                arrCommDevice[2] = ((FAS_FT1A)objFAS).CommunicationSlaveNoPort3;
                fasCommunicationGridTabCode.DisplayPortSettingUSB(0);
                fasCommunicationGridTabCode.DisplayPortSetting2(1);//ForCOM2 instead of USB
                // Row 2 shows port 3.
                fasCommunicationGridTabCode.DisplayPortSetting2(2);
                // Options are read last for both ports, port 2 before port 3.
                ushort commOptionsPort2 = ((FAS_FT1A)objFAS).CommunicationOptionsPort2;
                ReadCommunicationOptionsForPort(commOptionsPort2, 2);
                ushort commOptionsPort3 = ((FAS_FT1A)objFAS).CommunicationOptionsPort3;
                ReadCommunicationOptionsForPort(commOptionsPort3, 3);
            }
        }

        #endregion
    
        #region Fields of the tabs

        /// <summary>
        /// Provides the model's last operand numbers that the memory backup tests compare against.
        /// </summary>
        private Utility utility = new Utility();
        /// <summary>
        /// Holds the shared TagValidator instance rather than creating a new one.
        /// </summary>
        private TagValidator tagValidator = TagValidator.Instance;
        /// <summary>
        /// Set to false by a tab whose input fails its check; OK then keeps the dialog open.
        /// </summary>
        private bool canCloseBaseForm = true;
        private CheckBoxX chkAlwaysOn;
        private IntegerInput intTurnOffIn;
        private CheckBoxX chkDownload;
        /// <summary>
        /// Starts null, so ArrFunctionAreaSettings returns null until something assigns this field.
        /// </summary>
        private byte[] arrFunctionAreaSettings = null;
        /// <summary>
        /// Fixed at six bytes. The getter hands out this same array, so writes through ArrHscOutput
        /// land here.
        /// </summary>
        private byte[] arrHscOutput = new byte[6];
        /// <summary>
        /// Also six bytes, shared through ArrInputFunction in the same way.
        /// </summary>
        private byte[] arrInputFunction = new byte[6];
        private ButtonX btnChangeGroup1;
        private ButtonX btnChangeGroup2;
        private ButtonX btnChangeGroup3;
        private ButtonX btnChangeGroup4;
        private ButtonX btnChangeGroup5;
        private ButtonX btnChangeGroup6;
        private ButtonX btnCounterEndRange;
        private ButtonX btnCounterStartRange;
        private ButtonX btnDataRegEndRange;
        private ButtonX btnDataRegStartRange;
        private ButtonX btnRelayEndRange;
        private ButtonX btnRelayStartRange;
        private ButtonX btnResetInput;
        private ButtonX btnShiftRegEndRange;
        private ButtonX btnShiftRegStartRange;
        private ButtonX btnStopInput;
        private CheckBoxX chkBoxUseResetInput;
        private CheckBoxX chkBoxUseStopInput;
        private CheckBoxX chkUserTimerInterrupt;
        private ComboBoxEx cmbGroup1;
        private ComboBoxEx cmbGroup2;
        private ComboBoxEx cmbGroup3;
        private ComboBoxEx cmbGroup4;
        private ComboBoxEx cmbGroup5;
        private ComboBoxEx cmbGroup6;
        private ItemContainer contrMemoryBackupError;
        private ItemContainer contrUseResetInput;
        private ItemContainer contrUseStopInput;
        private DataGridView gridViewACartridges;
        private DataGridView gridViewADInput;
        private DataGridView gridViewAOutput;
        private LabelItem grpBoxGroup1;
        private LabelItem grpBoxGroup2;
        private LabelItem grpBoxGroup3;
        private LabelItem grpBoxGroup4;
        /// <summary>
        /// One stored combo position per special input group. These are plain ints with public
        /// setters, so tab code can store a position and read it back later.
        /// </summary>
        private int indexOfGroup1Combo;
        private int indexOfGroup2Combo;
        private int indexOfGroup3Combo;
        private int indexOfGroup4Combo;
        private int indexOfGroup5Combo;
        private int indexOfGroup6Combo;
        private DataGridView inputFilters;
        private LabelItem lblInterval;
        private LabelX lblThroughCounter;
        private LabelX lblThroughDataReg;
        private LabelX lblThroughRelay;
        private LabelX lblThroughShiftReg;
        private LabelItem lblTimerInterruptHeader;
        private List<byte[]> listHscParameters = new List<byte[]>(6);
        private IntegerInput nudTimerInterval;
        private ControlContainerItem nudTimerIntervalContainer;
        private CheckBoxX rBtnCounterClear;
        private CheckBoxX rBtnCounterClearRange;
        private CheckBoxX rBtnCounterKeep;
        private CheckBoxX rBtnDataRegisterClear;
        private CheckBoxX rBtnDataRegisterClearRange;
        private CheckBoxX rBtnDataRegisterKeep;
        private CheckBoxX rBtnInternalRelayClear;
        private CheckBoxX rBtnInternalRelayKeep;
        private CheckBoxX rBtnInternalRelayKeepRange;
        private CheckBoxX rBtnRun;
        private CheckBoxX rBtnShiftRegisterClear;
        private CheckBoxX rBtnShiftRegisterKeep;
        private CheckBoxX rBtnShiftRegisterKeepRange;
        private CheckBoxX rbtnStop;
        /// <summary>
        /// Starts as a new grid, so SelectedGrid is not null before a caller assigns it.
        /// </summary>
        private DataGridViewX selectedGrid = new DataGridViewX();
        private TagTextBox txtCounterEndRange;
        private TagTextBox txtCounterStartRange;
        private TagTextBox txtDataRegEndRange;
        private TagTextBox txtDataRegStartRange;
        private TagTextBox txtRelayEndRange;
        private TagTextBox txtRelayStartRange;
        private TagTextBox txtResetInput;
        private TagTextBox txtShiftRegEndRange;
        private TagTextBox txtShiftRegStartRange;
        private TagTextBox txtStopInput;
        private ControlContainerItem useTimerInterruptContainer;
        /// <summary>
        /// Nine slots indexed by port position. The comm port loader fills slot 1 and, on the 24
        /// and 40 point models, slot 2.
        /// </summary>
        private byte[] arrCommDevice = new byte[9];
        /// <summary>
        /// Same nine-slot size as arrCommDevice, shared through ArrCommFormat.
        /// </summary>
        private byte[] arrCommFormat = new byte[9];
        private byte[] arrCommMode = new byte[9];
        /// <summary>
        /// Eight rows of two bytes each, returned as the same two-dimensional array through
        /// ArrCommOptions.
        /// </summary>
        private byte[,] arrCommOptions = new byte[8, 2];
        private byte[] arrCommSelectInput = new byte[9];
        private byte[] arrCommTimeOver = new byte[9];
        /// <summary>
        /// 31 entries, returned by reference through ArrSlaves.
        /// </summary>
        private byte[] arrSlaves = new byte[31];
        private byte canSetting;
        private DataGridView dgvPortCommunicationMode;
        private int indexOfCommPort1Combo;
        private int indexOfCommPort2Combo;
        private ILadder ladder;
        /// <summary>
        /// Starts as an empty list. The ModbusInfo setter can swap in a different list object.
        /// </summary>
        private List<ushort> modbusInfo = new List<ushort>();
        /// <summary>
        /// Every loading method casts this to FAS_FT1A. The OK handler commits it and raises the
        /// settings event with it.
        /// </summary>
        private FAS objFAS;
        /// <summary>
        /// Starts true and is reached only through RepeatFlag.
        /// </summary>
        private bool repeatFlag = true;
        private ComboBoxEx cmbProtectReadProgram;
        private ComboBoxEx cmbProtectWriteProgram;
        private TextBoxX txtConfirmPassword;
        private ControlContainerItem txtConfirmPasswordContainer;
        private TextBoxX txtNewPassword;
        private ControlContainerItem txtNewPasswordContainer;
        private CheckBoxX chkEnableDataRegisters;
        private ComboBoxEx cmbDataStorage;
        private ComboBoxEx cmbProgramCapacity;
        private ItemContainer iCChkEnableDataRegisters;
        private ItemContainer itemContainerProgramCapacity;
        private LabelItem lblExtraDataRegistersHeader;
        private LabelItem lblProgramCapacityGroup;
        private LabelItem lblUpperWord;
        private CheckBoxItem chkDnsAuto;
        private CheckBoxItem chkDnsDR;
        private CheckBoxItem chkDnsManual;
        private CheckBoxItem chkIpAddressAuto;
        private CheckBoxItem chkIpAddressDR;
        private CheckBoxItem chkIpAddressManual;
        private LabelX lblDefaultGateway;
        private LabelX lblIpAddress;
        private LabelX lblPrimaryDns;
        private LabelX lblSecondaryDns;
        private LabelX lblSubnetMask;
        private IPAddressControl txtDefaultGateway;
        private IPAddressControl txtIPAddress;
        private IPAddressControl txtPrimaryDns;
        private IPAddressControl txtSecondaryDns;
        private IPAddressControl txtSubnetMask;
        private ButtonX btnEditMaintenanceServer;
        private CheckBoxX chkMaintenanceServer;
        private int colConnectionCommunicationType;
        private int colConnectionConfiguration;
        private int colConnectionNumber;
        private int colConnectionTcpType;
        private DataGridViewX dgvClientConnections;
        private DataGridViewX dgvServerConnections;
        /// <summary>
        /// Starts true, like repeatFlag, and is reached through RepeatFlagConnection.
        /// </summary>
        private bool repeatFlagConnection = true;
        private CheckBoxX chkEnableDaylightSavingTime;
        private ComboBoxEx cmbRegion;
        private int colDayOfTheWeek;
        private int colMonth;
        private int colStartEndTime;
        private int colTime;
        private int colWeek;
        private DataGridViewX dgvDaylightSavingTime;
        private LabelX lblRegion;
        private ComboBoxEx cmbDecimalSymbol;
        private ComboBoxEx cmbSeparatingCharacter;
        private CheckBoxX chkEnableRunLED;
        private ComboBoxEx cmbWatchdogTimerPreset;
        private ItemContainer itemContainerEnableRunLED;
        private ItemContainer itemContainerWDT;
        private LabelItem lblEnableRunLEDGroup;
        private LabelItem lblWatchDogTimerGroup;
        private CheckBoxX chkEnableLadderProgramEditingMonitoring;
        private ComboBoxEx cmbLCDTabOptions;
        private ComboBoxEx cmbMSGBlinkSpeed;
        private ComboBoxEx cmbMSGCharacterSet;
        private ComboBoxEx cmbMSGScrollSpeed;
        private ComboBoxEx cmbMSGScrollUnit;
        private LabelItem ladderProgramEditingMonitoring;
        private ItemContainer ladderProgramEditingMonitoringContainer;

        #endregion

        #region PUBLIC PROPERTIES

        #region IFASBaseTabsForFT1A

        /// <summary>
        /// Lets interface-based tab code treat the dialog as a Form.
        /// </summary>
        public Form This {
            get { return this; }
        }

        /// <summary>
        /// The getters in this region return the dialog's own controls, not copies, so tab code
        /// that changes them changes what the user sees.
        /// </summary>
        public CheckBoxX ChkBoxUseStopInput {
            get { return this.chkBoxUseStopInput; }
        }

        /// <summary>
        /// Typed as TextBoxX while the field is a TagTextBox, so callers see only the TextBoxX
        /// members.
        /// </summary>
        public TextBoxX TxtStopInput {
            get { return this.txtStopInput; }
        }

        public ButtonX BtnStopInput {
            get { return this.btnStopInput; }
        }

        public CheckBoxX ChkBoxUseResetInput {
            get { return this.chkBoxUseResetInput; }
        }

        public TextBoxX TxtResetInput {
            get { return this.txtResetInput; }
        }

        public ButtonX BtnResetInput {
            get { return this.btnResetInput; }
        }

        public CheckBoxX RBtnRun {
            get { return this.rBtnRun; }
        }

        public CheckBoxX RBtnStop {
            get { return this.rbtnStop; }
        }

        public ItemContainer ContrUseStopInput {
            get { return this.contrUseStopInput; }
        }

        public ItemContainer ContrUseResetInput {
            get { return this.contrUseResetInput; }
        }

        public ItemContainer ContrMemoryBackupError {
            get { return this.contrMemoryBackupError; }
        }

        public CheckBoxX RBtnInternalRelayClear {
            get { return this.rBtnInternalRelayClear; }
        }

        public CheckBoxX RBtnInternalRelayKeep {
            get { return this.rBtnInternalRelayKeep; }
        }

        public CheckBoxX RBtnInternalRelayKeepRange {
            get { return this.rBtnInternalRelayKeepRange; }
        }

        public TextBoxX TxtRelayStartRange {
            get { return this.txtRelayStartRange; }
        }

        public ButtonX BtnRelayStartRange {
            get { return this.btnRelayStartRange; }
        }

        public LabelX LblThroughRelay {
            get { return this.lblThroughRelay; }
        }

        public TextBoxX TxtRelayEndRange {
            get { return this.txtRelayEndRange; }
        }

        public ButtonX BtnRelayEndRange {
            get { return this.btnRelayEndRange; }
        }

        public CheckBoxX RBtnShiftRegisterClear {
            get { return this.rBtnShiftRegisterClear; }
        }

        public CheckBoxX RBtnShiftRegisterKeep {
            get { return this.rBtnShiftRegisterKeep; }
        }

        public CheckBoxX RBtnShiftRegisterKeepRange {
            get { return this.rBtnShiftRegisterKeepRange; }
        }

        public TextBoxX TxtShiftRegStartRange {
            get { return this.txtShiftRegStartRange; }
        }

        public ButtonX BtnShiftRegStartRange {
            get { return this.btnShiftRegStartRange; }
        }

        public LabelX LblThroughShiftReg {
            get { return this.lblThroughShiftReg; }
        }

        public TextBoxX TxtShiftRegEndRange {
            get { return this.txtShiftRegEndRange; }
        }

        public ButtonX BtnShiftRegEndRange {
            get { return this.btnShiftRegEndRange; }
        }

        public CheckBoxX RBtnCounterClear {
            get { return this.rBtnCounterClear; }
        }

        public CheckBoxX RBtnCounterKeep {
            get { return this.rBtnCounterKeep; }
        }

        public CheckBoxX RBtnCounterClearRange {
            get { return this.rBtnCounterClearRange; }
        }

        public TextBoxX TxtCounterStartRange {
            get { return this.txtCounterStartRange; }
        }

        public ButtonX BtnCounterStartRange {
            get { return this.btnCounterStartRange; }
        }

        public LabelX LblThroughCounter {
            get { return this.lblThroughCounter; }
        }

        public TextBoxX TxtCounterEndRange {
            get { return this.txtCounterEndRange; }
        }

        public ButtonX BtnCounterEndRange {
            get { return this.btnCounterEndRange; }
        }

        public CheckBoxX RBtnDataRegisterClear {
            get { return this.rBtnDataRegisterClear; }
        }

        public CheckBoxX RBtnDataRegisterKeep {
            get { return this.rBtnDataRegisterKeep; }
        }

        public CheckBoxX RBtnDataRegisterClearRange {
            get { return this.rBtnDataRegisterClearRange; }
        }

        public TextBoxX TxtDataRegStartRange {
            get { return this.txtDataRegStartRange; }
        }

        public ButtonX BtnDataRegStartRange {
            get { return this.btnDataRegStartRange; }
        }

        public LabelX LblThroughDataReg {
            get { return this.lblThroughDataReg; }
        }

        public TextBoxX TxtDataRegEndRange {
            get { return this.txtDataRegEndRange; }
        }

        public ButtonX BtnDataRegEndRange {
            get { return this.btnDataRegEndRange; }
        }

        public LabelItem GrpBoxGroup1 {
            get { return this.grpBoxGroup1; }
        }

        public LabelItem GrpBoxGroup2 {
            get { return this.grpBoxGroup2; }
        }

        public LabelItem GrpBoxGroup3 {
            get { return this.grpBoxGroup3; }
        }

        public LabelItem GrpBoxGroup4 {
            get { return this.grpBoxGroup4; }
        }

        public ComboBoxEx CmbGroup1 {
            get { return this.cmbGroup1; }
        }

        public ComboBoxEx CmbGroup2 {
            get { return this.cmbGroup2; }
        }

        public ComboBoxEx CmbGroup3 {
            get { return this.cmbGroup3; }
        }

        public ComboBoxEx CmbGroup4 {
            get { return this.cmbGroup4; }
        }

        public ComboBoxEx CmbGroup5 {
            get { return this.cmbGroup5; }
        }

        public ComboBoxEx CmbGroup6 {
            get { return this.cmbGroup6; }
        }

        public ButtonX BtnChangeGroup1 {
            get { return this.btnChangeGroup1; }
        }

        public ButtonX BtnChangeGroup2 {
            get { return this.btnChangeGroup2; }
        }

        public ButtonX BtnChangeGroup3 {
            get { return this.btnChangeGroup3; }
        }

        public ButtonX BtnChangeGroup4 {
            get { return this.btnChangeGroup4; }
        }

        public ButtonX BtnChangeGroup5 {
            get { return this.btnChangeGroup5; }
        }

        public ButtonX BtnChangeGroup6 {
            get { return this.btnChangeGroup6; }
        }

        public ControlContainerItem UseTimerInterruptContainer {
            get { return this.useTimerInterruptContainer; }
        }

        public CheckBoxX ChkUserTimerInterrupt {
            get { return this.chkUserTimerInterrupt; }
        }

        public LabelItem LblTimerInterruptHeader {
            get { return this.lblTimerInterruptHeader; }
        }

        public LabelItem LblInterval {
            get { return this.lblInterval; }
        }

        public IntegerInput NudTimerInterval {
            get { return this.nudTimerInterval; }
        }

        public ControlContainerItem NudTimerIntervalContainer {
            get { return this.nudTimerIntervalContainer; }
        }

        public DataGridView InputFilters {
            get { return this.inputFilters; }
        }

        public DataGridView GridViewADInput {
            get { return this.gridViewADInput; }
        }

        public DataGridView GridViewAOuput {
            get { return this.gridViewAOutput; }
        }

        /// <summary>
        /// The one settable grid property in this region. Tab code can point SelectedGrid at any
        /// DataGridViewX, including null.
        /// </summary>
        public DataGridViewX SelectedGrid {
            get { return this.selectedGrid; }
            set { this.selectedGrid = value; }
        }

        public DataGridView GridViewACartridges {
            get { return this.gridViewACartridges; }
        }

        /// <summary>
        /// Returns null until arrFunctionAreaSettings is assigned.
        /// </summary>
        public byte[] ArrFunctionAreaSettings {
            get { return this.arrFunctionAreaSettings; }
        }

        /// <summary>
        /// Returns the same six-byte array each time, so every caller shares it and can change it.
        /// </summary>
        public byte[] ArrInputFunction {
            get { return this.arrInputFunction; }
        }

        public byte[] ArrHscOutput {
            get { return this.arrHscOutput; }
        }

        /// <summary>
        /// Callers get the list object itself. The input configuration loader copies bytes into its
        /// entries.
        /// </summary>
        public List<byte[]> ListHscParameters {
            get { return this.listHscParameters; }
        }

        /// <summary>
        /// The six group index properties are plain stores with no range check, so any int can be
        /// written and read back.
        /// </summary>
        public int IndexOfGroup1Combo {
            get { return this.indexOfGroup1Combo; }
            set { this.indexOfGroup1Combo = value; }
        }

        public int IndexOfGroup2Combo {
            get { return this.indexOfGroup2Combo; }
            set { this.indexOfGroup2Combo = value; }
        }

        public int IndexOfGroup3Combo {
            get { return this.indexOfGroup3Combo; }
            set { this.indexOfGroup3Combo = value; }
        }

        public int IndexOfGroup4Combo {
            get { return this.indexOfGroup4Combo; }
            set { this.indexOfGroup4Combo = value; }
        }

        public int IndexOfGroup5Combo {
            get { return this.indexOfGroup5Combo; }
            set { this.indexOfGroup5Combo = value; }
        }

        public int IndexOfGroup6Combo {
            get { return this.indexOfGroup6Combo; }
            set { this.indexOfGroup6Combo = value; }
        }

        #endregion

        #region IFASCommunicationGridTab

        /// <summary>
        /// Grid for the serial port rows. The comm port loader displays USB in row 0 and the serial
        /// ports in the rows after it.
        /// </summary>
        public DataGridView DgvPortCommunicationMode {
            get { return this.dgvPortCommunicationMode; }
        }

        /// <summary>
        /// Only FC6A controllers have this; the tab code reaches it only for them, so null here.
        /// </summary>
        public DataGridView DgvPortCanMode {
            get { return null; }
        }

        /// <summary>
        /// The settings object shared with the tab code. It is the same object the OK handler
        /// commits and passes to GetFT1AFASEvent.
        /// </summary>
        public FAS ObjFAS {
            get { return this.objFAS; }
        }

        public ILadder Ladder {
            get { return this.ladder; }
        }

        /// <summary>
        /// Plain int stores with no checks, like the group combo indexes.
        /// </summary>
        public int IndexOfCommPort1Combo {
            get { return this.indexOfCommPort1Combo; }
            set { this.indexOfCommPort1Combo = value; }
        }

        public int IndexOfCommPort2Combo {
            get { return this.indexOfCommPort2Combo; }
            set { this.indexOfCommPort2Combo = value; }
        }

        /// <summary>
        /// These byte arrays are returned by reference, so tab code writes directly into the
        /// dialog's own arrays.
        /// </summary>
        public byte[] ArrCommSelectInput {
            get { return this.arrCommSelectInput; }
        }

        public byte[] ArrCommTimeOver {
            get { return this.arrCommTimeOver; }
        }

        public byte[] ArrCommFormat {
            get { return this.arrCommFormat; }
        }

        public byte[] ArrCommMode {
            get { return this.arrCommMode; }
        }

        /// <summary>
        /// Slots 1 and 2 are filled by the comm port loader before the grid rows are displayed.
        /// </summary>
        public byte[] ArrCommDevice {
            get { return this.arrCommDevice; }
        }

        public byte[] ArrSlaves {
            get { return this.arrSlaves; }
        }

        /// <summary>
        /// Only FC6A controllers have this; the tab code reaches it only for them, so null here.
        /// </summary>
        public string[] ArrCommSlot {
            get { return null; }
        }

        /// <summary>
        /// Only FC6A controllers have this; the tab code reaches it only for them, so null here.
        /// </summary>
        public string[] ArrEnableSettingDevise {
            get { return null; }
        }

        /// <summary>
        /// Plain byte store with no check on the value.
        /// </summary>
        public byte CanSetting {
            get { return this.canSetting; }
            set { this.canSetting = value; }
        }

        /// <summary>
        /// Two-dimensional, eight by two, returned by reference.
        /// </summary>
        public byte[,] ArrCommOptions {
            get { return this.arrCommOptions; }
        }

        /// <summary>
        /// The setter replaces the whole list object, so earlier references to the old list stop
        /// following this property.
        /// </summary>
        public List<ushort> ModbusInfo {
            get { return this.modbusInfo; }
            set { this.modbusInfo = value; }
        }

        public bool RepeatFlag {
            get { return this.repeatFlag; }
            set { this.repeatFlag = value; }
        }

        #endregion

        #region IFASProtectionTab

        /// <summary>
        /// The protection getters return the dialog's combos and password boxes directly.
        /// </summary>
        public ComboBoxEx CmbProtectReadProgram {
            get { return this.cmbProtectReadProgram; }
        }

        public ComboBoxEx CmbProtectWriteProgram {
            get { return this.cmbProtectWriteProgram; }
        }

        public TextBoxX TxtNewPassword {
            get { return this.txtNewPassword; }
        }

        public TextBoxX TxtConfirmPassword {
            get { return this.txtConfirmPassword; }
        }

        public ControlContainerItem TxtNewPasswordContainer {
            get { return this.txtNewPasswordContainer; }
        }

        public ControlContainerItem TxtConfirmPasswordContainer {
            get { return this.txtConfirmPasswordContainer; }
        }

        /// <summary>
        /// This dialog has no such control: null, which the callers check for.
        /// </summary>
        public ComboBoxEx CmbSecurityLevel {
            get { return null; }
        }

        /// <summary>
        /// This dialog has no such control: null, which the callers check for.
        /// </summary>
        public LabelX LblEnhancedProtectionMode {
            get { return null; }
        }

        #endregion

        #region IFASDeviceSettingsTab

        /// <summary>
        /// Device settings controls handed to the device settings tab code unchanged.
        /// </summary>
        public ComboBoxEx CmbDataStorage {
            get { return this.cmbDataStorage; }
        }

        public LabelItem LblUpperWord {
            get { return this.lblUpperWord; }
        }

        public LabelItem LblExtraDataRegistersHeader {
            get { return this.lblExtraDataRegistersHeader; }
        }

        public CheckBoxX ChkEnableDataRegisters {
            get { return this.chkEnableDataRegisters; }
        }

        public ItemContainer ICChkEnableDataRegisters {
            get { return this.iCChkEnableDataRegisters; }
        }

        public LabelItem LblProgramCapacityGroup {
            get { return this.lblProgramCapacityGroup; }
        }

        public ItemContainer ItemContainerProgramCapacity {
            get { return this.itemContainerProgramCapacity; }
        }

        public ComboBoxEx CmbProgramCapacity {
            get { return this.cmbProgramCapacity; }
        }

        #endregion

        #region IFASNetworkSettingsTab

        /// <summary>
        /// Automatic, DR and manual checkbox items for the IP address, then the address controls
        /// and their labels. The DNS group below repeats the same pattern.
        /// </summary>
        public CheckBoxItem ChkIpAddressAuto {
            get { return this.chkIpAddressAuto; }
        }

        public CheckBoxItem ChkIpAddressDR {
            get { return this.chkIpAddressDR; }
        }

        public CheckBoxItem ChkIpAddressManual {
            get { return this.chkIpAddressManual; }
        }

        public LabelX LblIpAddress {
            get { return this.lblIpAddress; }
        }

        public IPAddressControl TxtIPAddress {
            get { return this.txtIPAddress; }
        }

        public LabelX LblSubnetMask {
            get { return this.lblSubnetMask; }
        }

        public IPAddressControl TxtSubnetMask {
            get { return this.txtSubnetMask; }
        }

        public LabelX LblDefaultGateway {
            get { return this.lblDefaultGateway; }
        }

        public IPAddressControl TxtDefaultGateway {
            get { return this.txtDefaultGateway; }
        }

        public CheckBoxItem ChkDnsAuto {
            get { return this.chkDnsAuto; }
        }

        public CheckBoxItem ChkDnsDR {
            get { return this.chkDnsDR; }
        }

        public CheckBoxItem ChkDnsManual {
            get { return this.chkDnsManual; }
        }

        public LabelX LblPrimaryDns {
            get { return this.lblPrimaryDns; }
        }

        public IPAddressControl TxtPrimaryDns {
            get { return this.txtPrimaryDns; }
        }

        public LabelX LblSecondaryDns {
            get { return this.lblSecondaryDns; }
        }

        public IPAddressControl TxtSecondaryDns {
            get { return this.txtSecondaryDns; }
        }

        #endregion

        #region IFASConnectionsTab

        /// <summary>
        /// Server and client connection grids, returned as the dialog's own instances.
        /// </summary>
        public DataGridViewX DgvServerConnections {
            get { return this.dgvServerConnections; }
        }

        public DataGridViewX DgvClientConnections {
            get { return this.dgvClientConnections; }
        }

        public bool RepeatFlagConnection {
            get { return this.repeatFlagConnection; }
            set { this.repeatFlagConnection = value; }
        }

        public CheckBoxX ChkMaintenanceServer {
            get { return this.chkMaintenanceServer; }
        }

        public ButtonX BtnEditMaintenanceServer {
            get { return this.btnEditMaintenanceServer; }
        }

        /// <summary>
        /// The column index fields start at 0 and have no setters here, so they read 0 unless other
        /// members assign the fields.
        /// </summary>
        public int ColConnectionNumber {
            get { return this.colConnectionNumber; }
        }

        public int ColConnectionCommunicationType {
            get { return this.colConnectionCommunicationType; }
        }

        public int ColConnectionTcpType {
            get { return this.colConnectionTcpType; }
        }

        public int ColConnectionConfiguration {
            get { return this.colConnectionConfiguration; }
        }

        #endregion

        #region IFASCalendarClockTab

        /// <summary>
        /// Calendar and clock controls, handed out unchanged.
        /// </summary>
        public LabelX LblRegion {
            get { return this.lblRegion; }
        }

        public ComboBoxEx CmbRegion {
            get { return this.cmbRegion; }
        }

        public DataGridViewX DgvDaylightSavingTime {
            get { return this.dgvDaylightSavingTime; }
        }

        public CheckBoxX ChkEnableDaylightSavingTime {
            get { return this.chkEnableDaylightSavingTime; }
        }

        /// <summary>
        /// Like the connection columns, these ints read 0 until their fields are assigned.
        /// </summary>
        public int ColStartEndTime {
            get { return this.colStartEndTime; }
        }

        public int ColWeek {
            get { return this.colWeek; }
        }

        public int ColDayOfTheWeek {
            get { return this.colDayOfTheWeek; }
        }

        public int ColMonth {
            get { return this.colMonth; }
        }

        public int ColTime {
            get { return this.colTime; }
        }

        #endregion

        #region IFASExternalDevicesTabForFT1A

        /// <summary>
        /// Combos for the external devices tab, returned directly.
        /// </summary>
        public ComboBoxEx CmbSeparatingCharacter {
            get { return this.cmbSeparatingCharacter; }
        }

        public ComboBoxEx CmbDecimalSymbol {
            get { return this.cmbDecimalSymbol; }
        }

        #endregion

        #region IFASSelfDiagnosticTab

        /// <summary>
        /// Self diagnostic controls, returned directly.
        /// </summary>
        public CheckBoxX ChkEnableRunLED {
            get { return this.chkEnableRunLED; }
        }

        public ItemContainer ItemContainerEnableRunLED {
            get { return this.itemContainerEnableRunLED; }
        }

        public LabelItem LblEnableRunLEDGroup {
            get { return this.lblEnableRunLEDGroup; }
        }

        public LabelItem LblWatchDogTimerGroup {
            get { return this.lblWatchDogTimerGroup; }
        }

        public ItemContainer ItemContainerWDT {
            get { return this.itemContainerWDT; }
        }

        public ComboBoxEx CmbWatchdogTimerPreset {
            get { return this.cmbWatchdogTimerPreset; }
        }

        #endregion

        #region IFASLCDSettingsTab

        /// <summary>
        /// Message combos whose selected text the LCD writer passes to the LCDSetting setters.
        /// </summary>
        public ComboBoxEx CmbMSGCharacterSet {
            get { return this.cmbMSGCharacterSet; }
        }

        public ComboBoxEx CmbMSGScrollUnit {
            get { return this.cmbMSGScrollUnit; }
        }

        public ComboBoxEx CmbMSGScrollSpeed {
            get { return this.cmbMSGScrollSpeed; }
        }

        public ComboBoxEx CmbMSGBlinkSpeed {
            get { return this.cmbMSGBlinkSpeed; }
        }

        public ComboBoxEx CmbLCDTabOptions {
            get { return this.cmbLCDTabOptions; }
        }

        /// <summary>
        /// Named differently from its field. It returns chkEnableLadderProgramEditingMonitoring,
        /// the box the LCD writer reads.
        /// </summary>
        public CheckBoxX CheckBoxEnableLadMonitorMode {
            get { return this.chkEnableLadderProgramEditingMonitoring; }
        }

        public LabelItem LadderProgramEditingMonitoring {
            get { return this.ladderProgramEditingMonitoring; }
        }

        public ItemContainer LadderProgramEditingMonitoringContainer {
            get { return this.ladderProgramEditingMonitoringContainer; }
        }

        #endregion

        #endregion


        /// <summary>
        /// OK button: the pages shown (run/stop control, special inputs, device settings, program
        /// protection, self diagnostic) write their controls into
        /// the settings and their image; the settings are marked modified and the dialog closes with OK.
        /// </summary>
        public void btnDialogOK_Click(object sender, EventArgs e) {
            // The control-to-settings writers run first, so every tab's values are in objFAS
            // before the commit steps below.
            RunStopToFunctionAreaSettingsData();
            InputConfigrationToFunctionAreaSettingsData();
            DeviceSettingToFunctionAreaSettingsData();
            ProgramProtectionToFunctionAreaSettingsData();
            SelfDiagnosisToFunctionAreaSettingsData();
            CommPortsToFunctionAreaSettingsData();
            ModbusInfoToProject();
            // Runs after all the writers, so it works on the values they have just set.
            objFAS.DataMembersToFAS();
            // Raised with the same objFAS. With no subscribers the null-conditional call is
            // skipped.
            GetFT1AFASEvent?.Invoke(objFAS);
            // Marked modified whether or not any value actually changed.
            objFAS.IsModified = true;
            // OK becomes the result the caller of ShowDialog receives. Close then ends the dialog.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
