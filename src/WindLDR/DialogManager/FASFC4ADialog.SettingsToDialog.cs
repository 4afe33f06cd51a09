/*
 * Fills the FC4A function area settings dialog from the settings object held in objFAS, read as
 * FAS_FC4A. FunctionAreaSettingsDataToDialogData decodes each stored byte or word into checkboxes,
 * radio buttons, combo indexes and text boxes. It also copies some raw values into dialog arrays
 * (arrInputFunction, arrHscOutput, the arrComm arrays, arrSlaves). After each group it calls the
 * matching handler on a tab helper object (fasBaseTabsCode, fasCommunicationGroupBoxTabCode,
 * fasExternalDevicesTabCode, fasProtectionTabCode), so the dependent controls follow the values
 * just loaded. Operand numbers are first written as allocation-format text, and only at the end
 * does CheckTagNameAllTextBox pass those boxes through tag-name conversion. ClearAllTextBoxes
 * separately empties the password and range boxes.
 */
using System;
using System.Windows.Forms;

using WindLDR.Globals;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Enums;

using WindLDR.DataClasses.PLCs;
using WindLDR.DataClasses.PLCs.FunctionAreaSettings;


namespace WindLDR.DialogManager
{
    /// <summary>
    /// Dialog contains all FAS tabs for used for different PLC types
    /// </summary>
    public partial class FASFC4ADialog : Form, IFASBaseTabs, IFASCommunicationGroupBoxTab, IFASExternalDevicesTab, IFASProtectionTab
    {
        /// <summary>
        /// Every setting is read through a cast of objFAS to FAS_FC4A, so objFAS must hold that
        /// type before this runs.
        /// </summary>
        private void FunctionAreaSettingsDataToDialogData()
        {
            // 0xFF is the no-input value that InitializeFunctionAreaSetting stores, so a fresh
            // settings image shows an unchecked box and the localized none text.
            byte byteValue = ((FAS_FC4A)objFAS).StopInput;
            if (byteValue == 0xFF)
            {
                chkBoxUseStopInput.Checked = false;
                txtStopInput.Text = xmlResourceManager.GetMLString("IDS_NONE");
            }
            else
            {
                chkBoxUseStopInput.Checked = true;
                // For a stop input of 5, the text is the IDS_INPUT_CHARACTER resource followed by
                // "5", and the next line rewrites it into allocation number format.
                txtStopInput.Text = xmlResourceManager.GetMLString("IDS_INPUT_CHARACTER") + ((FAS_FC4A)objFAS).StopInput.ToString();
                txtStopInput.Text = GlobalFunctions.ConvertStringIntoAllocationNumberFormat(txtStopInput.Text);
            }

            // Same decoding as the stop input: 0xFF unchecks the box, and any other value becomes
            // formatted input text.
            if (((FAS_FC4A)objFAS).ResetInput == 0xFF)
            {
                chkBoxUseResetInput.Checked = false;
                txtResetInput.Text = xmlResourceManager.GetMLString("IDS_NONE");
            }
            else
            {
                chkBoxUseResetInput.Checked = true;
                txtResetInput.Text = xmlResourceManager.GetMLString("IDS_INPUT_CHARACTER") + ((FAS_FC4A)objFAS).ResetInput.ToString();
                txtResetInput.Text = GlobalFunctions.ConvertStringIntoAllocationNumberFormat(txtResetInput.Text);
            }

            // Only 0x00 selects run at error; any nonzero byte selects stop.
            if (((FAS_FC4A)objFAS).RunStopSelectionAtError == 0x00)
            {
                rBtnRun.Checked = true;
            }
            else
            {
                rbtnStop.Checked = true;
            }

            ushort uiStartingOperandNumber = ((FAS_FC4A)objFAS).InternalRelayFirstOperand;
            ushort uiEndingOperandNumber = ((FAS_FC4A)objFAS).InternalRelayLastOperand;

            // For internal relays, 0xFFFF at either end means clear. The FC5A checks below accept
            // an end at or above the last keep/clear operand, while other types need an exact
            // match. Any other pair becomes a keep range shown in the M text boxes.
            if (uiStartingOperandNumber == 0xFFFF || uiEndingOperandNumber == 0xFFFF)
            {
                rBtnInternalRelayClear.Checked = true;
            }
            else if ((GlobalFunctions.IsFC5A(GlobalFunctions.PLCType) || GlobalFunctions.PLCType == EnumPLCTypes.FC5A_MICRO) &&
                     uiStartingOperandNumber == 0 &&
                     uiEndingOperandNumber >= utility.GetLastOperandNumberForKeepClear(EnumOperandTypes.InternalRelay, 0))
            {
                // Keep-all for FC5A types needs a first operand of 0; the end may be equal to or
                // beyond the last operand that GetLastOperandNumberForKeepClear returns.
                rBtnInternalRelayKeep.Checked = true;
            }
            else if (!(GlobalFunctions.IsFC5A(GlobalFunctions.PLCType) || GlobalFunctions.PLCType == EnumPLCTypes.FC5A_MICRO) &&
                     uiStartingOperandNumber == 0 && 
                     uiEndingOperandNumber == utility.GetLastOperandNumberForKeepClear(EnumOperandTypes.InternalRelay, 0))
            {
                // Keep-all for the other types needs the range to be exactly 0 to the last
                // keep/clear operand; a shorter or longer end falls through to the range case.
                rBtnInternalRelayKeep.Checked = true;
            }
            else
            {
                rBtnInternalRelayKeepRange.Checked = true;
                txtRelayStartRange.Text = xmlResourceManager.GetMLString("IDS_INTERNAL_RELAY_CHAR_M") + uiStartingOperandNumber.ToString();
                txtRelayStartRange.Text = GlobalFunctions.ConvertStringIntoAllocationNumberFormat(txtRelayStartRange.Text);

                txtRelayEndRange.Text = xmlResourceManager.GetMLString("IDS_INTERNAL_RELAY_CHAR_M") + uiEndingOperandNumber.ToString();
                txtRelayEndRange.Text = GlobalFunctions.ConvertStringIntoAllocationNumberFormat(txtRelayEndRange.Text);
            }
            // Runs the range radio button's handler directly, with null sender and args, after the
            // relay radio state is set, so the controls tied to it follow the loaded choice.
            fasBaseTabsCode.rBtnInternalRelayKeepRange_CheckedChanged(null, null);
            
            uiStartingOperandNumber = 0xFF;
            uiEndingOperandNumber = 0xFF;
            uiStartingOperandNumber = ((FAS_FC4A)objFAS).ShiftRegisterFirstOperand;
            uiEndingOperandNumber = ((FAS_FC4A)objFAS).ShiftRegisterLastOperand;
            // Shift registers compare both ends against 0xFF for clear. The pair 0 to the last
            // keep/clear operand means keep all, and anything else is shown as an R range.
            if (uiStartingOperandNumber == 0xFF || uiEndingOperandNumber == 0xFF)
            {
                rBtnShiftRegisterClear.Checked = true;
            }
            else if (uiStartingOperandNumber == 0 && uiEndingOperandNumber == utility.GetLastOperandNumberForKeepClear(EnumOperandTypes.ShiftRegister, 0))
            {
                rBtnShiftRegisterKeep.Checked = true;
            }
            else
            {
                rBtnShiftRegisterKeepRange.Checked = true;
                txtShiftRegStartRange.Text = xmlResourceManager.GetMLString("IDS_SHIFT_REGISTER_CHAR_R") + uiStartingOperandNumber.ToString();
                txtShiftRegStartRange.Text = GlobalFunctions.ConvertStringIntoAllocationNumberFormat(txtShiftRegStartRange.Text);

                txtShiftRegEndRange.Text = xmlResourceManager.GetMLString("IDS_SHIFT_REGISTER_CHAR_R") + uiEndingOperandNumber.ToString();
                txtShiftRegEndRange.Text = GlobalFunctions.ConvertStringIntoAllocationNumberFormat(txtShiftRegEndRange.Text);
            }
            // Same direct handler call as for relays, for the shift register range controls.
            fasBaseTabsCode.rBtnShiftRegisterKeepRange_CheckedChanged(null, null);
            
            uiStartingOperandNumber = 0xFF;
            uiEndingOperandNumber = 0xFF;
            uiStartingOperandNumber = ((FAS_FC4A)objFAS).CounterFirstOperand;
            uiEndingOperandNumber = ((FAS_FC4A)objFAS).CounterLastOperand;
            // For counters the meaning is reversed: 0xFF at either end selects keep, the full
            // 0-to-last range selects clear all, and anything else selects a clear range.
            if (uiStartingOperandNumber == 0xFF || uiEndingOperandNumber == 0xFF)
            {
                rBtnCounterKeep.Checked = true;
            }
            else if (uiStartingOperandNumber == 0 && uiEndingOperandNumber == utility.GetLastOperandNumberForKeepClear(EnumOperandTypes.Counter, 0))
            {
                rBtnCounterClear.Checked = true;
            }
            else
            {
                rBtnCounterClearRange.Checked = true;
                txtCounterStartRange.Text = xmlResourceManager.GetMLString("IDS_COUNTER_CHAR_C") + uiStartingOperandNumber.ToString();
                txtCounterStartRange.Text = GlobalFunctions.ConvertStringIntoAllocationNumberFormat(txtCounterStartRange.Text);

                txtCounterEndRange.Text = xmlResourceManager.GetMLString("IDS_COUNTER_CHAR_C") + uiEndingOperandNumber.ToString();
                txtCounterEndRange.Text = GlobalFunctions.ConvertStringIntoAllocationNumberFormat(txtCounterEndRange.Text);
            }
            // Applies the counter radio state to the dependent counter range controls.
            fasBaseTabsCode.rBtnCounterClearRange_CheckedChanged(null, null);

            uiStartingOperandNumber = 0xFF;
            uiEndingOperandNumber = 0xFF;
            uiStartingOperandNumber = ((FAS_FC4A)objFAS).DataRegisterFirstOperand;
            uiEndingOperandNumber = ((FAS_FC4A)objFAS).DataRegisterLastOperand;
            // Data registers follow the counter pattern but with a 0xFFFF sentinel: 0xFFFF selects
            // keep, the full range selects clear, and anything else is a D clear range.
            if (uiStartingOperandNumber == 0xFFFF || uiEndingOperandNumber == 0xFFFF)
            {
                rBtnDataRegisterKeep.Checked = true;
            }
            else if (uiStartingOperandNumber == 0 && uiEndingOperandNumber == utility.GetLastOperandNumberForKeepClear(EnumOperandTypes.DataRegister, 0))
            {
                rBtnDataRegisterClear.Checked = true;
            }
            else
            {
                rBtnDataRegisterClearRange.Checked = true;
                txtDataRegStartRange.Text = xmlResourceManager.GetMLString("IDS_DATA_REGISTER_CHAR_D") + uiStartingOperandNumber.ToString();
                txtDataRegStartRange.Text = GlobalFunctions.ConvertStringIntoAllocationNumberFormat(txtDataRegStartRange.Text);

                txtDataRegEndRange.Text = xmlResourceManager.GetMLString("IDS_DATA_REGISTER_CHAR_D") + uiEndingOperandNumber.ToString();
                txtDataRegEndRange.Text = GlobalFunctions.ConvertStringIntoAllocationNumberFormat(txtDataRegEndRange.Text);
            }
            // Applies the data register radio state to its dependent range controls.
            fasBaseTabsCode.rBtnDataRegisterClearRange_CheckedChanged(null, null);
            
            // This group
            arrInputFunction[0] = ((FAS_FC4A)objFAS).SpecialInputGroup1;
            arrHscOutput[0] = ((FAS_FC4A)objFAS).HSCComparisonOutputGroup1;
            // Bit 0x80 clear gives index 0. With 0x80 set, bit 0x40 gives index 1, else bit 0x04
            // gives index 2, else index 3. Because 0x40 is tested first, 0xC4 gives index 1, not
            // 2.
            if ((arrInputFunction[0] & 0x80) == 0)
            {
                cmbGroup1.SelectedIndex = 0;
            }
            else if ((arrInputFunction[0] & 0x40) != 0)
            {
                cmbGroup1.SelectedIndex = 1;
            }
            else if ((arrInputFunction[0] & 0x04) != 0)
            {
                cmbGroup1.SelectedIndex = 2;
            }
            else
            {
                cmbGroup1.SelectedIndex = 3;
            }
            // The handler runs after both arrInputFunction[0] and arrHscOutput[0] are filled, so
            // those array entries are current when the group 1 controls are refreshed.
            fasBaseTabsCode.OnCmbGroup1_SelectedIndexChanged(null, null);

            // This group
            arrInputFunction[1] = ((FAS_FC4A)objFAS).SpecialInputGroup2;
            arrHscOutput[1] = ((FAS_FC4A)objFAS).HSCComparisonOutputGroup2;
            // Group 2 uses the same bit tests as group 1, on arrInputFunction[1].
            if ((arrInputFunction[1] & 0x80) == 0)
            {
                cmbGroup2.SelectedIndex = 0;
            }
            else if ((arrInputFunction[1] & 0x40) != 0)
            {
                cmbGroup2.SelectedIndex = 1;
            }
            else if ((arrInputFunction[1] & 0x04) != 0)
            {
                cmbGroup2.SelectedIndex = 2;
            }
            else
            {
                cmbGroup2.SelectedIndex = 3;
            }
            // Refreshes the group 2 controls from the index and arrays set just above.
            fasBaseTabsCode.OnCmbGroup2_SelectedIndexChanged(null, null);

            // This group
            arrInputFunction[2] = ((FAS_FC4A)objFAS).SpecialInputGroup3;
            arrHscOutput[2] = ((FAS_FC4A)objFAS).HSCComparisonOutputGroup3;
            // Group 3 uses the same bit tests, on arrInputFunction[2].
            if ((arrInputFunction[2] & 0x80) == 0)
            {
                cmbGroup3.SelectedIndex = 0;
            }
            else if ((arrInputFunction[2] & 0x40) != 0)
            {
                cmbGroup3.SelectedIndex = 1;
            }
            else if ((arrInputFunction[2] & 0x04) != 0)
            {
                cmbGroup3.SelectedIndex = 2;
            }
            else
            {
                cmbGroup3.SelectedIndex = 3;
            }
            // Refreshes the group 3 controls.
            fasBaseTabsCode.OnCmbGroup3_SelectedIndexChanged(null, null);

            // This group
            arrInputFunction[3] = ((FAS_FC4A)objFAS).SpecialInputGroup4;
            arrHscOutput[3] = ((FAS_FC4A)objFAS).HSCComparisonOutputGroup4;
            // Group 4 uses the same bit tests, on arrInputFunction[3].
            if ((arrInputFunction[3] & 0x80) == 0)
            {
                cmbGroup4.SelectedIndex = 0;
            }
            else if ((arrInputFunction[3] & 0x40) != 0)
            {
                cmbGroup4.SelectedIndex = 1;
            }
            else if ((arrInputFunction[3] & 0x04) != 0)
            {
                cmbGroup4.SelectedIndex = 2;
            }
            else
            {
                cmbGroup4.SelectedIndex = 3;
            }
            // Refreshes the group 4 controls.
            fasBaseTabsCode.OnCmbGroup4_SelectedIndexChanged(null, null);
            
            // An interval of 0 means the timer interrupt is off. The interval control is then
            // disabled and parked at its minimum, and any nonzero value is shown as stored.
            if (((FAS_FC4A)objFAS).TimerInterruptInterval == 0)
            {
                chkUserTimerInterrupt.Checked = false;
                lblInterval.Enabled = false;
                nudTimerInterval.Enabled = false;
                nudTimerInterval.Value = nudTimerInterval.MinValue;
            }
            else
            {
                chkUserTimerInterrupt.Checked = true;
                lblInterval.Enabled = true;
                nudTimerInterval.Enabled = true;
                nudTimerInterval.Value = ((FAS_FC4A)objFAS).TimerInterruptInterval;
            }

            // BitConverter gives the bytes in machine order, so on a little-endian machine
            // 0x10020304 splits into select input 0x04, time over 0x03, format 0x02 and mode 0x10.
            byte[] tempArray = BitConverter.GetBytes(((FAS_FC4A)objFAS).CommunicationParametersPort1);
            arrCommSelectInput[0] = tempArray[0];
            arrCommTimeOver[0] = tempArray[1];
            arrCommFormat[0] = tempArray[2];
            arrCommMode[0] = tempArray[3];
            arrCommDevice[0] = ((FAS_FC4A)objFAS).CommunicationDeviceNoPort1;

            // Port 2 parameters are split the same way into the second slot of each array.
            tempArray = BitConverter.GetBytes(((FAS_FC4A)objFAS).CommunicationParametersPort2);
            arrCommSelectInput[1] = tempArray[0];
            arrCommTimeOver[1] = tempArray[1];
            arrCommFormat[1] = tempArray[2];
            arrCommMode[1] = tempArray[3];
            arrCommDevice[1] = ((FAS_FC4A)objFAS).CommunicationDeviceNoPort2;

            // Set selectedindex of Mode Combo
            cmbPort1.SelectedIndexChanged -= fasCommunicationGroupBoxTabCode.cmbPort1_SelectedIndexChanged;
            // The change handler is detached while the index is set and reattached afterwards, so
            // loading does not run the user-change logic. Any bit in the high nibble of the mode
            // selects index 1.
            if ((arrCommMode[0] & 0xF0) != 0)
            {
                cmbPort1.SelectedIndex = 1;
            }
            else
            {
                cmbPort1.SelectedIndex = 0;
            }
            cmbPort1.SelectedIndexChanged += fasCommunicationGroupBoxTabCode.cmbPort1_SelectedIndexChanged;
            // Update OldIndexofCommPort1Combo
            indexOfCommPort1Combo = cmbPort1.SelectedIndex;
            // Show relevant controls
            fasCommunicationGroupBoxTabCode.DisplayPortSettings(0);

            // Set selectedindex of Mode Combo
            cmbPort2.SelectedIndexChanged -= fasCommunicationGroupBoxTabCode.cmbPort2_SelectedIndexChanged;
            // Any low-nibble bit selects index 2 whatever the high nibble holds. Otherwise the
            // high nibble maps out of order, for example 0x40 to index 6 and 0x50 to index 5. A
            // high nibble of 0x80 or more matches no case, so the combo keeps its previous index.
            if ((arrCommMode[1] & 0x0F) != 0)
            {
                cmbPort2.SelectedIndex = 2;
            }
            else
            {
                switch (arrCommMode[1] & 0xF0)
                {
                    case 0x00:
                        cmbPort2.SelectedIndex = 0;
                        break;
                    case 0x10:
                        cmbPort2.SelectedIndex = 1;
                        break;
                    case 0x20:
                        cmbPort2.SelectedIndex = 3;
                        break;
                    case 0x30:
                        cmbPort2.SelectedIndex = 4;
                        break;
                    case 0x40:
                        cmbPort2.SelectedIndex = 6;
                        break;
                    case 0x50:
                        cmbPort2.SelectedIndex = 5;
                        break;
                    case 0x60:
                        cmbPort2.SelectedIndex = 8;
                        break;
                    case 0x70:
                        cmbPort2.SelectedIndex = 7;
                        break;
                }
            }
            // The handler is reattached only after the index is final. The following lines record
            // that index and then refresh the port 2 controls.
            cmbPort2.SelectedIndexChanged += fasCommunicationGroupBoxTabCode.cmbPort2_SelectedIndexChanged;
            // Update OldIndexofCommPort2Combo
            indexOfCommPort2Combo = cmbPort2.SelectedIndex;
            // Show relevant controls
            fasCommunicationGroupBoxTabCode.DisplayPortSettings(1);

            // Takes the data link slave settings as they are, with no decoding here.
            arrSlaves = ((FAS_FC4A)objFAS).DatalinkCommunicationSettings;

            int iValue = ((FAS_FC4A)objFAS).InputFilterGroup1;
            // Stored 0 and stored 2 both select index 0; any other value selects value minus 2, so
            // stored 5 selects index 3.
            if (iValue == 0)
            {
                cmbInputFilterGroup1.SelectedIndex = 0;
            }
            else
            {
              cmbInputFilterGroup1.SelectedIndex = iValue - 2;
            }

            // Group 2 filter uses the same value-minus-2 mapping.
            iValue = ((FAS_FC4A)objFAS).InputFilterGroup2;
            if (iValue == 0)
            {
                cmbInputFilterGroup2.SelectedIndex = 0;
            }
            else
            {
                cmbInputFilterGroup2.SelectedIndex = iValue - 2;
            }

            // Group 3 filter uses the same value-minus-2 mapping.
            iValue = ((FAS_FC4A)objFAS).InputFilterGroup3;
            if (iValue == 0)
            {
                cmbInputFilterGroup3.SelectedIndex = 0;
            }
            else
            {
                cmbInputFilterGroup3.SelectedIndex = iValue - 2;
            }

            // Group 4 filter uses the same value-minus-2 mapping.
            iValue = ((FAS_FC4A)objFAS).InputFilterGroup4;
            if (iValue == 0)
            {
                cmbInputFilterGroup4.SelectedIndex = 0;
            }
            else
            {
                cmbInputFilterGroup4.SelectedIndex = iValue - 2;
            }

            iValue = ((FAS_FC4A)objFAS).ClockCartridgeAccuracy;
            // 0xff means the clock cartridge is not in use. Any other value is loaded as the
            // adjustment and checks the box. Only the disabled branch calls the checkbox handler
            // directly.
            if (iValue != 0xff)
            {
                chkEnableClock.Checked = true;
                nudClockAdjustment.Value = iValue;
            }
            else
            {
                chkEnableClock.Checked = false;
                nudClockAdjustment.Value = 0;
                fasExternalDevicesTabCode.chkEnableClock_CheckedChanged(null, null);
            }

            // Only the two low bits of the protection mode are kept: bit 0 is tested for write
            // protection and bit 1 for read protection.
            byte byteUserProtection = (byte)((objFAS as FAS_FC4A).UserProgramProtectionMode & 0x03);
            byte byteDownloadData = ((FAS_FC4A)objFAS).MemoryCatridgeDownload;
            bool bPasswordProtection = false;
            // The write and read combo handlers are detached while their indexes are set, so
            // loading does not run the protection change logic.
            this.cmbProtectWriteProgram.SelectedIndexChanged -= fasProtectionTabCode.cmbProtectUserProgram_SelectedIndexChanged;
            // Write protection bit 0 selects index 1 and marks that a password must be loaded.
            if ((byteUserProtection & 1) == 1)
            {
                cmbProtectWriteProgram.SelectedIndex = 1;
                bPasswordProtection = true;
            }
            else
            {
                cmbProtectWriteProgram.SelectedIndex = 0;
            }
            this.cmbProtectWriteProgram.SelectedIndexChanged += fasProtectionTabCode.cmbProtectUserProgram_SelectedIndexChanged;

            this.cmbProtectReadProgram.SelectedIndexChanged -= fasProtectionTabCode.cmbProtectUserProgram_SelectedIndexChanged;
            // Download bit 0x40 takes precedence over read protection bit 1. It selects index 2
            // without setting bPasswordProtection, so the password is only loaded then if write
            // protection is also set.
            if ((byteDownloadData & 0x40) == 0x40)
            {
                cmbProtectReadProgram.SelectedIndex = 2;
            }
            else if ((byteUserProtection & 2) == 2)
            {
                cmbProtectReadProgram.SelectedIndex = 1;
                bPasswordProtection = true;
            }
            else
            {
                cmbProtectReadProgram.SelectedIndex = 0;
            }
            this.cmbProtectReadProgram.SelectedIndexChanged += fasProtectionTabCode.cmbProtectUserProgram_SelectedIndexChanged;

            // When no password is needed, the else branch empties both password boxes and disables
            // the password controls.
            if (bPasswordProtection)
            {
                fasProtectionTabCode.EnablePasswordControl(true);
                strPassword = string.Empty;
                // Each password byte up to the first zero becomes one character, so a zero byte
                // ends the password and the byte width of the stored value limits its length.
                tempArray = BitConverter.GetBytes((objFAS as FAS_FC4A).UserProgramProtectionPassword);
                for(int counter = 0;counter < tempArray.Length;counter++)
                {
                    if (tempArray[counter] == 0)
                    {
                        break;
                    }

                    // Only the first byte is adjusted, and only when the read combo shows index 2:
                    // 0xC1 becomes 0x41.
                    if (counter == 0 && cmbProtectReadProgram.SelectedIndex == 2)
                    {
                        this.strPassword += ((char)(tempArray[counter] - 0x80));
                    }
                    else
                    {
                        this.strPassword += ((char)tempArray[counter]);
                    }
                }

                // Both boxes get the same decoded text, so the confirmation matches the new
                // password on load.
                txtNewPassword.Text = txtConfirmPassword.Text = this.strPassword;
            }
            else
            {
                txtNewPassword.Text = string.Empty;
                txtConfirmPassword.Text = string.Empty;
                fasProtectionTabCode.EnablePasswordControl(false);
            }

            // Only bit 0 of ASInterfaceMaster is tested.
            chkASInterfaceMaster.Checked = (((FAS_FC4A)objFAS).ASInterfaceMaster & 0x01) == 0x01;
            // Bit 0x80 of the download byte checks the download box, independently of bit 0x40
            // used for the read protection combo above.
            chkDownload.Checked = ((objFAS as FAS_FC4A).MemoryCatridgeDownload & 0x80) == 0x80;

            // Must run after every operand box has been written, because it rewrites their current
            // text, including the none text of unused stop or reset inputs.
            CheckTagNameAllTextBox();
        }

        /// <summary>
        /// Each stop, reset and range box is passed through HelperFunctions.ConvertTagName with the
        /// dialog's tagManager, and the result replaces the box's text.
        /// </summary>
        private void CheckTagNameAllTextBox()
        {
            this.txtStopInput.Text = HelperFunctions.ConvertTagName(this.tagManager, this.txtStopInput.Text);
            this.txtResetInput.Text = HelperFunctions.ConvertTagName(this.tagManager, this.txtResetInput.Text);

            this.txtDataRegEndRange.Text = HelperFunctions.ConvertTagName(this.tagManager, this.txtDataRegEndRange.Text);
            this.txtDataRegStartRange.Text = HelperFunctions.ConvertTagName(this.tagManager, this.txtDataRegStartRange.Text);

            this.txtRelayEndRange.Text = HelperFunctions.ConvertTagName(this.tagManager, this.txtRelayEndRange.Text);
            this.txtRelayStartRange.Text = HelperFunctions.ConvertTagName(this.tagManager, this.txtRelayStartRange.Text);

            this.txtShiftRegEndRange.Text = HelperFunctions.ConvertTagName(this.tagManager, this.txtShiftRegEndRange.Text);
            this.txtShiftRegStartRange.Text = HelperFunctions.ConvertTagName(this.tagManager, this.txtShiftRegStartRange.Text);

            this.txtCounterEndRange.Text = HelperFunctions.ConvertTagName(this.tagManager, this.txtCounterEndRange.Text);
            this.txtCounterStartRange.Text = HelperFunctions.ConvertTagName(this.tagManager, this.txtCounterStartRange.Text);
        }

        private void ClearAllTextBoxes()
        {
            // Empties the password and range boxes in one chained assignment. The stop and reset
            // input boxes are left untouched.
            TxtNewPassword.Text = TxtConfirmPassword.Text = TxtCounterStartRange.Text =
            TxtCounterEndRange.Text = TxtDataRegStartRange.Text = txtDataRegEndRange.Text =
            txtRelayStartRange.Text = TxtRelayEndRange.Text = TxtShiftRegStartRange.Text =
            TxtShiftRegEndRange.Text = string.Empty;
        }
    }
}
