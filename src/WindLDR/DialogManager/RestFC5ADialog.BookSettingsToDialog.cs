/*
 * Copies a stored FC5A-format function area settings book (objFAS cast to FAS_FC5A_Book) into the
 * controls of the RestFC5ADialog form, tab by tab. Raw values are decoded as it goes: 65535 or 255
 * sentinels mean "not used", packed bytes such as ASInterfaceMaster and UserProgramProtectionMode
 * are split into check boxes by bit masks, and numeric codes become combo indexes or localized
 * strings from xmlResourceManager. After a control is set, the matching handler on a tab helper
 * object is often called directly with null arguments so that dependent controls follow the loaded
 * state. Network, e-mail, SNTP, connection and web server fields are loaded only when
 * GlobalFunctions reports an FC5A PLC type, and CheckTagNameAllTextBox runs last, after every text
 * box has been filled.
 */
#region | NameSpace |

using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.DataClasses;
using WLRNV4CommonDialog.Controls.TagControlLib;
using System.IO.Ports;
using System.Security.Cryptography;
using WindLDR.DataClasses.PLCs.FunctionAreaSettings;
using System.Linq;
using static WindLDR.DataClasses.PLCs.FunctionAreaSettings.ConnectionSettings;

#endregion

namespace WindLDR.DialogManager
{
    public partial class RestFC5ADialog : Form, IFASBaseTabs, IFASCommunicationGridTab, IFASKeyMatrixTab,
        IFASExternalDevicesTab, IFASProtectionTab, IFASDeviceSettingsTab,
        IFASSelfDiagnosticTab, IFASNetworkSettingsTab, IFASEmailSettingsTab,
        IFASNetworkManagementTab, IFASConnectionsTab, IFASWebServerTabCode
    {
        /// <summary>
        /// Fills every function area settings control from objFAS, which must already hold a
        /// FAS_FC5A_Book because each read casts it without checking. The steps run in a fixed
        /// order: communication arrays are filled before the grid display calls, and tag names are
        /// applied only at the end. The dialog's own event handlers are either detached or called
        /// by hand along the way, so the order of these steps matters.
        /// </summary>
        private void FunctionAreaSettingsDataToDialogDataForBook()
        {
            #region For StopInput
            // A stop input of 255 means no input is assigned. Any other value is shown as the
            // input prefix string followed by the number, for example prefix plus 5, and is then
            // passed through the allocation number formatter.
            if (((FAS_FC5A_Book)objFAS).StopInput == 255)
            {
                chkBoxUseStopInput.Checked = false;
                txtStopInput.Text = xmlResourceManager.GetMLString("IDS_NONE");
            }
            else
            {
                chkBoxUseStopInput.Checked = true;

                txtStopInput.Text = xmlResourceManager.GetMLString("IDS_INPUT_CHARACTER") + ((FAS_FC5A_Book)objFAS).StopInput;
                // The second assignment reformats the text just built, so the prefix and the
                // number must be joined before the formatter sees them.
                txtStopInput.Text = GlobalFunctions.ConvertStringIntoAllocationNumberFormat(txtStopInput.Text);
            }

            #endregion

            #region For ResetInput

            // Uses the same 255-means-none rule as the stop input, applied to the reset input.
            if (((FAS_FC5A_Book)objFAS).ResetInput == 255)
            {
                chkBoxUseResetInput.Checked = false;
                txtResetInput.Text = xmlResourceManager.GetMLString("IDS_NONE");
            }
            else
            {
                chkBoxUseResetInput.Checked = true;
                txtResetInput.Text = xmlResourceManager.GetMLString("IDS_INPUT_CHARACTER") + ((FAS_FC5A_Book)objFAS).ResetInput;
                txtResetInput.Text = GlobalFunctions.ConvertStringIntoAllocationNumberFormat(txtResetInput.Text);
            }

            #endregion

            #region For RunStopSelectionAtError

            // Only 0 selects Run when an error occurs; any other value, not just 1, selects Stop.
            if (((FAS_FC5A_Book)objFAS).RunStopSelectionAtError == 0)
            {
                rBtnRun.Checked = true;
            }
            else
            {
                rbtnStop.Checked = true;
            }

            #endregion

            #region For RunStopSelectionAtPowerUp

            // Codes 0, 1 and 2 map to keep previous state, force run and force stop. Any unknown
            // code falls back to keep previous state, so one of the three buttons is always
            // selected.
            switch (((FAS_FC5A_Book)objFAS).RunStopSelectionAtPowerUp)
            {
                case 0:
                    rbtnKeepPreviousState.Checked = true;
                    break;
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

            #endregion

            #region For Clear/Keep Internal Relay
            // These two variables are reused for the internal relay, shift register and counter
            // ranges in turn. Each block reloads them before it tests them.
            ushort nInternalRelayStart;
            ushort nInternalRelayEnd;

            nInternalRelayStart = ((FAS_FC5A_Book)objFAS).InternalRelayFirstOperand;
            nInternalRelayEnd = ((FAS_FC5A_Book)objFAS).InternalRelayLastOperand;
            // If either bound is 65535 the whole range is treated as Clear. Otherwise the range is
            // Keep-all when it starts at 0 and reaches the last keep/clear operand number, and
            // anything else becomes an explicit Keep range.
            if (nInternalRelayStart == 65535 || nInternalRelayEnd == 65535)
            {
                rBtnInternalRelayClear.Checked = true;
            }
            else if (((GlobalFunctions.IsFC6A(GlobalFunctions.PLCType)) ||
                      (GlobalFunctions.IsFC6ABrickCutDown(GlobalFunctions.PLCType))) &&
                     nInternalRelayStart == 0 &&
                     nInternalRelayEnd >= utility.GetLastOperandNumberForKeepClear(EnumOperandTypes.InternalRelay, 0))
            {
                rBtnInternalRelayKeep.Checked = true;
            }
            else if (!(GlobalFunctions.IsFC6A(GlobalFunctions.PLCType) || GlobalFunctions.IsFC6ABrickCutDown(GlobalFunctions.PLCType)) &&
                     (nInternalRelayStart == 0) &&
                     (nInternalRelayEnd == utility.GetLastOperandNumberForKeepClear(EnumOperandTypes.InternalRelay, 0)))
            {
                rBtnInternalRelayKeep.Checked = true;
            }
            else
            {
                // Only this branch writes the start and end text boxes, so in the Clear and Keep
                // cases those boxes keep whatever text they held before.
                rBtnInternalRelayKeepRange.Checked = true;
                txtRelayStartRange.Text = xmlResourceManager.GetMLString("IDS_INTERNAL_RELAY_CHAR_M") + nInternalRelayStart;
                txtRelayStartRange.Text = GlobalFunctions.ConvertStringIntoAllocationNumberFormat(txtRelayStartRange.Text);

                txtRelayEndRange.Text = xmlResourceManager.GetMLString("IDS_INTERNAL_RELAY_CHAR_M") + nInternalRelayEnd;
                txtRelayEndRange.Text = GlobalFunctions.ConvertStringIntoAllocationNumberFormat(txtRelayEndRange.Text);
            }

            // Runs the range radio button's handler directly, because setting Checked here may not
            // raise it when the value does not change, and the range controls must follow the
            // loaded state.
            fasBaseTabsCode.rBtnInternalRelayKeepRange_CheckedChanged(null, null);
            #endregion

            #region For Clear/Keep Shift Register
            nInternalRelayStart = 0xFFFF; //65535
            nInternalRelayEnd = 0xFFFF; //65535

            nInternalRelayStart = ((FAS_FC5A_Book)objFAS).ShiftRegisterFirstOperand;
            nInternalRelayEnd = ((FAS_FC5A_Book)objFAS).ShiftRegisterLastOperand;
            // Same decision as for internal relays, without the FC6A special case: 65535 means
            // Clear, and 0 to the last shift register operand means Keep-all.
            if (nInternalRelayStart == 65535 || nInternalRelayEnd == 65535)
            {
                rBtnShiftRegisterClear.Checked = true;
            }
            else if ((nInternalRelayStart == 0) &&
                     (nInternalRelayEnd == utility.GetLastOperandNumberForKeepClear(EnumOperandTypes.ShiftRegister, 0)))
            {
                rBtnShiftRegisterKeep.Checked = true;
            }
            else
            {
                rBtnShiftRegisterKeepRange.Checked = true;
                txtShiftRegStartRange.Text = xmlResourceManager.GetMLString("IDS_SHIFT_REGISTER_CHAR_R") + nInternalRelayStart;
                txtShiftRegStartRange.Text = GlobalFunctions.ConvertStringIntoAllocationNumberFormat(txtShiftRegStartRange.Text);

                txtShiftRegEndRange.Text = xmlResourceManager.GetMLString("IDS_SHIFT_REGISTER_CHAR_R") + nInternalRelayEnd;
                txtShiftRegEndRange.Text = GlobalFunctions.ConvertStringIntoAllocationNumberFormat(txtShiftRegEndRange.Text);
            }

            fasBaseTabsCode.rBtnShiftRegisterKeepRange_CheckedChanged(null, null);
            #endregion

            #region For Clear/Keep Counter Status
            nInternalRelayStart = 0xFFFF; //65535
            nInternalRelayEnd = 0xFFFF; //65535

            nInternalRelayStart = ((FAS_FC5A_Book)objFAS).CounterFirstOperand;
            nInternalRelayEnd = ((FAS_FC5A_Book)objFAS).CounterLastOperand;
            // For counters the meaning is reversed compared with relays and shift registers: 65535
            // selects Keep, the full 0-to-last range selects Clear, and anything else is a Clear
            // range.
            if (nInternalRelayStart == 65535 || nInternalRelayEnd == 65535)
            {
                rBtnCounterKeep.Checked = true;
            }
            else if ((nInternalRelayStart == 0) &&
                     (nInternalRelayEnd == utility.GetLastOperandNumberForKeepClear(EnumOperandTypes.Counter, 0)))
            {
                rBtnCounterClear.Checked = true;
            }
            else
            {
                rBtnCounterClearRange.Checked = true;
                txtCounterStartRange.Text = xmlResourceManager.GetMLString("IDS_COUNTER_CHAR_C") + nInternalRelayStart;
                txtCounterStartRange.Text = GlobalFunctions.ConvertStringIntoAllocationNumberFormat(txtCounterStartRange.Text);

                txtCounterEndRange.Text = xmlResourceManager.GetMLString("IDS_COUNTER_CHAR_C") + nInternalRelayEnd;
                txtCounterEndRange.Text = GlobalFunctions.ConvertStringIntoAllocationNumberFormat(txtCounterEndRange.Text);
            }

            // Runs the counter range handler by hand so the range text boxes match the radio
            // button selected above.
            fasBaseTabsCode.rBtnCounterClearRange_CheckedChanged(null, null);
            #endregion

            #region For Clear/Keep Data Register
            ushort nDataRegStart = 255;
            ushort nDataRegEnd = 255;

            nDataRegStart = ((FAS_FC5A_Book)objFAS).DataRegisterFirstOperand;
            nDataRegEnd = ((FAS_FC5A_Book)objFAS).DataRegisterLastOperand;
            // Data registers follow the counter pattern: 65535 means Keep, the full range means
            // Clear, and any other pair is shown as a Clear range with the D prefix.
            if (nDataRegStart == 65535 || nDataRegEnd == 65535)
            {
                rBtnDataRegisterKeep.Checked = true;
            }
            else if ((nDataRegStart == 0) &&
                     (nDataRegEnd == utility.GetLastOperandNumberForKeepClear(EnumOperandTypes.DataRegister, 0)))
            {
                rBtnDataRegisterClear.Checked = true;
            }
            else
            {
                rBtnDataRegisterClearRange.Checked = true;
                txtDataRegStartRange.Text = xmlResourceManager.GetMLString("IDS_DATA_REGISTER_CHAR_D") + nDataRegStart;
                txtDataRegStartRange.Text = GlobalFunctions.ConvertStringIntoAllocationNumberFormat(txtDataRegStartRange.Text);

                txtDataRegEndRange.Text = xmlResourceManager.GetMLString("IDS_DATA_REGISTER_CHAR_D") + nDataRegEnd;
                txtDataRegEndRange.Text = GlobalFunctions.ConvertStringIntoAllocationNumberFormat(txtDataRegEndRange.Text);
            }

            // Runs the data register range handler by hand so the range controls match the radio
            // button just set.
            fasBaseTabsCode.rBtnDataRegisterClearRange_CheckedChanged(null, null);
            #endregion

            #region For HSC Function Parameters

            // Each of the four high-speed counter groups is built from its special input value and
            // its overflow/underflow/comparison output value. The results are stored in
            // listHscParameters, and element 0 of each later drives the group's combo box.
            listHscParameters[0] = ReturnHSCParamArray(((FAS_FC5A_Book)objFAS).SpecialInputGroup1,
                                                       ((FAS_FC5A_Book)objFAS).OverflowUnderflowComparisonOutputGroup1);

            listHscParameters[1] = ReturnHSCParamArray(((FAS_FC5A_Book)objFAS).SpecialInputGroup2,
                                                       ((FAS_FC5A_Book)objFAS).OverflowUnderflowComparisonOutputGroup2);

            listHscParameters[2] = ReturnHSCParamArray(((FAS_FC5A_Book)objFAS).SpecialInputGroup3,
                                                       ((FAS_FC5A_Book)objFAS).OverflowUnderflowComparisonOutputGroup3);

            listHscParameters[3] = ReturnHSCParamArray(((FAS_FC5A_Book)objFAS).SpecialInputGroup4,
            ((FAS_FC5A_Book)objFAS).OverflowUnderflowComparisonOutputGroup4);

            // Each group's combo is selected first and its change handler is then run by hand. The
            // handler therefore sees the new selection together with the listHscParameters entry
            // filled above.
            SelectSpecialInputComboBoxIndex(listHscParameters[0][0], cmbGroup1);
            fasBaseTabsCode.OnCmbGroup1_SelectedIndexChanged(null, null);

            SelectSpecialInputComboBoxIndex(listHscParameters[1][0], cmbGroup2);
            fasBaseTabsCode.OnCmbGroup2_SelectedIndexChanged(null, null);

            SelectSpecialInputComboBoxIndex(listHscParameters[2][0], cmbGroup3);
            fasBaseTabsCode.OnCmbGroup3_SelectedIndexChanged(null, null);

            SelectSpecialInputComboBoxIndex(listHscParameters[3][0], cmbGroup4);
            fasBaseTabsCode.OnCmbGroup4_SelectedIndexChanged(null, null);
            #endregion

            #region For User Timer Interrupt
            // An interval of 0 means the user timer interrupt is off. The numeric box is then
            // disabled and reset to its minimum, because 0 may lie below the control's allowed
            // range.
            if (((FAS_FC5A_Book)objFAS).TimerInterruptInterval == 0)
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
                nudTimerInterval.Value = ((FAS_FC5A_Book)objFAS).TimerInterruptInterval;
            }

            #endregion

            #region For Communication Parameters

            #region Port 1

            // The 32-bit port 1 parameter word is split into bytes in machine byte order, which on
            // little-endian hosts puts the lowest byte first. Byte 0 feeds select input, byte 1
            // time-over, byte 2 format and byte 3 mode, all stored at array index 0 for port 1.
            byte[] commParam_P1 = System.BitConverter.GetBytes(((FAS_FC5A_Book)objFAS).CommunicationParametersPort1);
            arrCommSelectInput[0] = commParam_P1[0];
            arrCommTimeOver[0] = commParam_P1[1];
            arrCommFormat[0] = commParam_P1[2];
            arrCommMode[0] = commParam_P1[3];

            arrCommDevice[0] = ((FAS_FC5A_Book)objFAS).CommunicationDeviceNoPort1;
            #endregion

            #region Port 2

            // Port 2 is unpacked the same way into array index 1.
            byte[] commParam_P2 = System.BitConverter.GetBytes(((FAS_FC5A_Book)objFAS).CommunicationParametersPort2);
            arrCommSelectInput[1] = commParam_P2[0];
            arrCommTimeOver[1] = commParam_P2[1];
            arrCommFormat[1] = commParam_P2[2];
            arrCommMode[1] = commParam_P2[3];

            arrCommDevice[1] = ((FAS_FC5A_Book)objFAS).CommunicationDeviceNoPort2;
            #endregion

            // Ports 3 to 7 use a separate settings structure per port, which the helper reads by
            // port number instead of by byte splitting.
            ReadCommunicationParametersForPort(((FAS_FC5A_Book)objFAS).CommunicationSettingsPort3, 3);
            ReadCommunicationParametersForPort(((FAS_FC5A_Book)objFAS).CommunicationSettingsPort4, 4);
            ReadCommunicationParametersForPort(((FAS_FC5A_Book)objFAS).CommunicationSettingsPort5, 5);
            ReadCommunicationParametersForPort(((FAS_FC5A_Book)objFAS).CommunicationSettingsPort6, 6);
            ReadCommunicationParametersForPort(((FAS_FC5A_Book)objFAS).CommunicationSettingsPort7, 7);

            // Display index 0 is port 1. It is shown as a USB port only on FC5A, and every other
            // index from 1 to 6 always uses the general display routine.
            if (GlobalFunctions.IsFC5A(GlobalFunctions.PLCType))
            {
                fasCommunicationGridTabCode.DisplayPortSettingUSB(0);
            }
            else
            {
                fasCommunicationGridTabCode.DisplayPortSetting2(0);
            }
            fasCommunicationGridTabCode.DisplayPortSetting2(1);
            fasCommunicationGridTabCode.DisplayPortSetting2(2);
            fasCommunicationGridTabCode.DisplayPortSetting2(3);
            fasCommunicationGridTabCode.DisplayPortSetting2(4);
            fasCommunicationGridTabCode.DisplayPortSetting2(5);
            fasCommunicationGridTabCode.DisplayPortSetting2(6);
            #endregion

            #region For Communication Parameters Options

            // The extra option settings exist only for ports 3 to 7, so ports 1 and 2 get no
            // options call.
            ReadCommunicationOptionsForPort(((FAS_FC5A_Book)objFAS).CommunicationOptions3, 3);
            ReadCommunicationOptionsForPort(((FAS_FC5A_Book)objFAS).CommunicationOptions4, 4);
            ReadCommunicationOptionsForPort(((FAS_FC5A_Book)objFAS).CommunicationOptions5, 5);
            ReadCommunicationOptionsForPort(((FAS_FC5A_Book)objFAS).CommunicationOptions6, 6);
            ReadCommunicationOptionsForPort(((FAS_FC5A_Book)objFAS).CommunicationOptions7, 7);
            #endregion
            #region For Data Link Communication Settings
            // The data link slave settings are taken from the book into arrSlaves, where the data
            // link tab code reads them.
            arrSlaves = ((FAS_FC5A_Book)objFAS).DatalinkCommunicationSettings;
            #endregion

            // The two refresh radio buttons are set as exact opposites, so exactly one of them is
            // checked.
            rdoEvery10Ms.Checked = ((FAS_FC5A_Book)objFAS).IsRefreshIn10msSelected;
            rdoENDProcessing.Checked = !rdoEvery10Ms.Checked;

            chkClearDRsForSlaveAddress.Checked = ((FAS_FC5A_Book)objFAS).IsClearDRsForSlaveAddresses;

            #region Input Response Time Settings

            // A stored filter value of 0 maps to the first entry. Any other value v maps to index
            // v - 2, so for example a value of 3 selects index 1.
            switch (((FAS_FC5A_Book)objFAS).InputFilterGroup1)
            {
                case 0:
                    cmbInputFilterGroup1.SelectedIndex = 0;
                    break;
                default:
                    cmbInputFilterGroup1.SelectedIndex = ((FAS_FC5A_Book)objFAS).InputFilterGroup1 - 2;
                    break;
            }
            switch (((FAS_FC5A_Book)objFAS).InputFilterGroup2)
            {
                case 0:
                    cmbInputFilterGroup2.SelectedIndex = 0;
                    break;
                default:
                    cmbInputFilterGroup2.SelectedIndex = ((FAS_FC5A_Book)objFAS).InputFilterGroup2 - 2;
                    break;
            }
            switch (((FAS_FC5A_Book)objFAS).InputFilterGroup3)
            {
                case 0:
                    cmbInputFilterGroup3.SelectedIndex = 0;
                    break;
                default:
                    cmbInputFilterGroup3.SelectedIndex = ((FAS_FC5A_Book)objFAS).InputFilterGroup3 - 2;
                    break;
            }
            switch (((FAS_FC5A_Book)objFAS).InputFilterGroup4)
            {
                case 0:
                    cmbInputFilterGroup4.SelectedIndex = 0;
                    break;
                default:
                    cmbInputFilterGroup4.SelectedIndex = ((FAS_FC5A_Book)objFAS).InputFilterGroup4 - 2;
                    break;
            }
            #endregion

            #region For Clock
            // 0x40 is Clock Settings
            // 0x80 is Extra Data Registers
            byte clockCartridgeSettings = ((FAS_FC5A_Book)objFAS).ASInterfaceMaster;
            // The clock cartridge flag shares the ASInterfaceMaster byte with other options. 0x40
            // is tested here, while 0x01, 0x08, 0x10 and 0x80 are read further down.
            chkUseClockCartridge.Checked = (clockCartridgeSettings & 0x40) != 0;

            byte bClockCartridgeSetting = ((FAS_FC5A_Book)objFAS).ClockCartridgeAccuracy;
            // An accuracy value of 255 means the clock adjustment is disabled. Any other value is
            // loaded straight into the numeric control, which must accept it within its range.
            if (bClockCartridgeSetting != 255)
            {
                chkEnableClock.Checked = true;
                nudClockAdjustment.Value = bClockCartridgeSetting;
            }
            else
            {
                chkEnableClock.Checked = false;
                nudClockAdjustment.Value = nudClockAdjustment.MinValue;
            }
            // Runs the clock check box handler by hand so the adjustment control is enabled or
            // disabled to match chkEnableClock.
            fasExternalDevicesTabCode.chkEnableClock_CheckedChanged(null, null);
            #endregion

            #region FOR PROTECTION

            #region For user program protection
            byte bPassword;

            // Only the three low bits of the protection mode are used here. Bit 0x01 protects
            // writing, 0x02 protects reading with a password, and 0x04 selects read index 2. Bit
            // 0x80 is read later for the download check box.
            bPassword = (byte)(((FAS_FC5A_Book)objFAS).UserProgramProtectionMode & 0x07);

            bool fIsPswdActive = false;

           
            // remove the event otherwise we cause an infinite loop due to the selectionchanged override
            cmbProtectWriteProgram.SelectedIndexChanged -= fasProtectionTabCode.cmbProtectUserProgram_SelectedIndexChanged;
            
            // Write protection sets index 1 and marks that a password is in use.
            if ((bPassword & 0x01) == 0x01)
            {
                cmbProtectWriteProgram.SelectedIndex = 1;
                fIsPswdActive = true;
            }
            else
                cmbProtectWriteProgram.SelectedIndex = 0;

            // The handler is reattached right after the programmatic selection, so later user
            // changes to the combo still reach the protection tab code.
            cmbProtectWriteProgram.SelectedIndexChanged += fasProtectionTabCode.cmbProtectUserProgram_SelectedIndexChanged;

            #region Select index for Read program password protection

            // The same detach and reattach guard is used for the read combo while it is set from
            // the stored bits.
            cmbProtectReadProgram.SelectedIndexChanged -= fasProtectionTabCode.cmbProtectUserProgram_SelectedIndexChanged;
            // Bit 0x04 is tested before 0x02 and wins over it. This branch does not set
            // fIsPswdActive, so the password is loaded only if write protection or bit 0x02 also
            // applies.
            if ((bPassword & 0x04) == 0x04)
            {
                cmbProtectReadProgram.SelectedIndex = 2;
            }
            else
                if ((bPassword & 0x02) == 0x02)
                {
                    cmbProtectReadProgram.SelectedIndex = 1;
                    fIsPswdActive = true;
                }
                else
                    cmbProtectReadProgram.SelectedIndex = 0;
            cmbProtectReadProgram.SelectedIndexChanged += fasProtectionTabCode.cmbProtectUserProgram_SelectedIndexChanged;

            #endregion

            // The password fields are filled and enabled only when at least one protection mode
            // that uses a password is active. Otherwise both boxes are cleared and disabled.
            if (fIsPswdActive)
            {
                fasProtectionTabCode.EnablePasswordControl(true);

                #region for Decode Password
                strPassword = string.Empty;

                // The stored password value is turned into bytes and read one byte per character,
                // stopping at the first zero byte. A password shorter than the byte count must
                // therefore be zero-terminated.
                byte[] DecodedPasswordString = BitConverter.GetBytes(((FAS_FC5A_Book)objFAS).UserProgramProtectionPassword);

                for (int nCounter = 0; nCounter < DecodedPasswordString.Length; nCounter++)
                {
                    if (DecodedPasswordString[nCounter] == 0)
                    {
                        break;
                    }

                    // When read index 2 is selected, the first byte carries an extra 128 that is
                    // removed before it becomes a character. For example, a first byte of 193
                    // becomes character code 65. Later bytes are taken unchanged.
                    if (nCounter == 0 && cmbProtectReadProgram.SelectedIndex == 2)
                    {
                        strPassword += (char)(DecodedPasswordString[nCounter] - 128);
                    }
                    else
                    {
                        strPassword += (char)(DecodedPasswordString[nCounter]);
                    }


                }

                // The new and confirm boxes are given the same text so that the dialog's matching
                // check passes for a loaded password.
                txtNewPassword.Text = txtConfirmPassword.Text = strPassword;
                #endregion
            }
            else
            {
                txtNewPassword.Text = string.Empty;
                txtConfirmPassword.Text = string.Empty;
                fasProtectionTabCode.EnablePasswordControl(false);
            }
            #endregion

            #region For AS-Interface Master Function
            // 0x01 is AS-Interface Master Function
            // 0x08 is Run LED
            chkASInterfaceMaster.Checked = (((FAS_FC5A_Book)objFAS).ASInterfaceMaster & 0x01) != 0;
            // Bit 0x80 of the protection mode, not of ASInterfaceMaster, drives the download check
            // box.
            chkDownload.Checked = (((FAS_FC5A_Book)objFAS).UserProgramProtectionMode & 0x80) != 0 ? true : false;
            #endregion

            // Bit 0x80 of ASInterfaceMaster enables the extra data registers. Both flags record
            // the loaded state, which other dialog code can compare against later changes.
            chkEnableDataRegisters.Checked = (((FAS_FC5A_Book)objFAS).ASInterfaceMaster & 0x80) != 0;
            isExtraDataRegisterAlreadySelected = chkEnableDataRegisters.Checked;
            enableExtraDataRegisters = chkEnableDataRegisters.Checked;

            // Program capacity and the watchdog timer are loaded only for FC5A. For other types
            // these controls keep their current values.
            if (GlobalFunctions.IsFC5A(GlobalFunctions.PLCType))
            {
                #region For Program Capacity

                if (((FAS_FC5A_Book)objFAS).Is128kbEnabled)
                {
                    cmbProgramCapacity.SelectedIndex = 1;
                }
                else
                {
                    cmbProgramCapacity.SelectedIndex = 0;
                }

                // Remembers the capacity as loaded, so later code can tell whether the user
                // changed it.
                isProgramCapacity128kbAlreadySelected = ((FAS_FC5A_Book)objFAS).Is128kbEnabled;

                #endregion


                #region For Watchdog Timer
                // The stored watchdog value is halved to get a combo index. For example, 6 gives
                // index 3, and a result outside the item list falls back to index 0.
                int nWatchdogTimerSettingSpecified = ((FAS_FC5A_Book)objFAS).WatchdogTimerSetting / 2;

                if (nWatchdogTimerSettingSpecified < 0 || cmbWatchdogTimerPreset.Items.Count <= nWatchdogTimerSettingSpecified)
                {
                    nWatchdogTimerSettingSpecified = 0;
                }
                cmbWatchdogTimerPreset.SelectedIndex = nWatchdogTimerSettingSpecified;
                #endregion
                                
            }

            #region DataStorage
            // Bit 0x10 of ASInterfaceMaster set selects index 0, and a clear bit selects index 1.
            int dataStorageIndex = (((((FAS_FC5A_Book)objFAS).ASInterfaceMaster & 0x10) >> 4) == 1) ? 0 : 1;

            cmbDataStorage.SelectedIndex = dataStorageIndex;

            // The handler is detached, called once by hand with null arguments so dependent
            // controls follow the loaded index, and then reattached for later user changes.
            cmbDataStorage.SelectedIndexChanged -= fasDeviceSettingsTabCode.cmbDataStorage_SelectedIndexChanged;
            
            fasDeviceSettingsTabCode.cmbDataStorage_SelectedIndexChanged(null, null);
            cmbDataStorage.SelectedIndexChanged += fasDeviceSettingsTabCode.cmbDataStorage_SelectedIndexChanged;

            #endregion
            #endregion

            #region RunLED
            // Bit 0x08 of ASInterfaceMaster is shifted down to 0 or 1 to set the Run LED check
            // box.
            byte bRunLED = (byte)((((FAS_FC5A_Book)objFAS).ASInterfaceMaster & 0x08) >> 3);

            chkEnableRunLED.Checked = (bRunLED != 0);
            #endregion

            #region For FC5A
            if (GlobalFunctions.IsFC5A(GlobalFunctions.PLCType))
            {
                #region For Network Settings
                // Every setting from here to the end of the FC5A block applies only to FC5A. Byte
                // arrays are turned into text with the global helper.
                txtNetworkHostName.Text = GlobalFunctions.ByteArrayToString(((FAS_FC5A_Book)objFAS).NetworkHostName);

                // DHCP code 1 means automatic, 2 means taken from data registers, and any other
                // value, including 0, falls back to manual.
                if (((FAS_FC5A_Book)objFAS).NetworkDhcpIp == 0x01)
                {
                    chkIpAddressAuto.Checked = true;
                }
                else if (((FAS_FC5A_Book)objFAS).NetworkDhcpIp == 0x02)
                {
                    chkIpAddressDR.Checked = true;
                }
                else
                {
                    chkIpAddressManual.Checked = true;
                }

                // The address controls take the raw byte arrays directly, in the order stored in
                // the book.
                txtIPAddress.SetAddressBytes(((FAS_FC5A_Book)objFAS).NetworkIpAddress);
                txtSubnetMask.SetAddressBytes(((FAS_FC5A_Book)objFAS).NetworkSubnetMask);
                txtDefaultGateway.SetAddressBytes(((FAS_FC5A_Book)objFAS).NetworkDefaultGateway);

                // DNS uses the same 1 = automatic, 2 = data register, otherwise manual coding as
                // the IP address.
                if (((FAS_FC5A_Book)objFAS).NetworkDhcpDns == 0x01)
                {
                    chkDnsAuto.Checked = true;
                }
                else if (((FAS_FC5A_Book)objFAS).NetworkDhcpDns == 0x02)
                {
                    chkDnsDR.Checked = true;
                }
                else
                {
                    chkDnsManual.Checked = true;
                }

                txtPrimaryDns.SetAddressBytes(((FAS_FC5A_Book)objFAS).NetworkPrimaryDns);
                txtSecondaryDns.SetAddressBytes(((FAS_FC5A_Book)objFAS).NetworkSecondaryDns);

                // The data register number is first written as plain digits and then replaced by
                // its tag name through the tag manager, where one exists.
                txtUseDRForEMailSettings.Text = ((FAS_FC5A_Book)objFAS).UseDRToConfigureEmailSetting.ToString();
                txtUseDRForEMailSettings.Text = HelperFunctions.ConvertTagName(tagManager, txtUseDRForEMailSettings.Text);
                // Only a stored value of exactly 1 checks the box; any other value leaves it
                // unchecked.
                chkUseDRForEMailSettings.Checked = ((FAS_FC5A_Book)objFAS).IsUseDRToConfigureEmailSettingChecked == 1;
                #endregion

                #region For Email Settings
                txtSMTPServer.Text = GlobalFunctions.ByteArrayToString(((FAS_FC5A_Book)objFAS).SmtpServerAddress);
                txtSenderEmail.Text = GlobalFunctions.ByteArrayToString(((FAS_FC5A_Book)objFAS).SenderEmailAddress);
                txtSenderName.Text = GlobalFunctions.ByteArrayToString(((FAS_FC5A_Book)objFAS).SenderName);

                chkUseAuthentication.Checked = ((FAS_FC5A_Book)objFAS).SmtpAuthSetting == 1;
                txtAccountName.Text = GlobalFunctions.ByteArrayToString(((FAS_FC5A_Book)objFAS).SmtpAccountName);
                txtAccountPassword.Text = GlobalFunctions.ByteArrayToString(((FAS_FC5A_Book)objFAS).SmtpAccountPassword);

                string strCharacterSet;
                // Each character set code becomes the localized name that the combo is expected to
                // list. Unknown codes fall back to ASCII.
                switch (((FAS_FC5A_Book)objFAS).EmailTextCharSet)
                {
                    case EmailCharacterSet.ASCII: strCharacterSet = xmlResourceManager.GetMLString("EMAIL_CHAR_SET_ASCII"); break;
                    case EmailCharacterSet.ISO2022JP: strCharacterSet = xmlResourceManager.GetMLString("EMAIL_CHAR_SET_JAPANESE"); break;
                    case EmailCharacterSet.GB2312: strCharacterSet = xmlResourceManager.GetMLString("CHAR_SET_CHINESE"); break;
                    case EmailCharacterSet.ISO88591: strCharacterSet = xmlResourceManager.GetMLString("CHAR_SET_EUROPEAN"); break;
                    case EmailCharacterSet.Unicode: strCharacterSet = xmlResourceManager.GetMLString("EMAIL_CHAR_SET_UNICODE"); break;
                    default: strCharacterSet = xmlResourceManager.GetMLString("EMAIL_CHAR_SET_ASCII"); break;
                }
                // Selection is done by item text, so the localized strings must match the combo
                // items exactly or no item is chosen.
                cmbCharacterSet.SelectedItem = strCharacterSet;

                string encodingtype;
                // Only None maps to the no-encoding entry; every other encoding value is shown as
                // Base64.
                switch (((FAS_FC5A_Book)objFAS).EmailTextEncoding)
                {
                    case EmailTextEncodingType.None: encodingtype = xmlResourceManager.GetMLString("EMAIL_ENCODING_NONE"); break;
                    default: encodingtype = xmlResourceManager.GetMLString("EMAIL_ENCODING_BASE64"); break;
                }
                cmbEncodingType.SelectedItem = encodingtype;

                //Decimal Symbol shows under Email Settings in HMI
                string strDecimalSymbol;
                // The stored decimal symbol picks the decimal combo entry, with unknown values
                // shown as a period.
                switch (((FAS_FC5A_Book)objFAS).DecimalSymbol)
                {
                    case EnumEmailDecimalSymbol.Period: strDecimalSymbol = xmlResourceManager.GetMLString("DECIMAL_SYMBOL_PERIOD"); break;
                    case EnumEmailDecimalSymbol.Comma: strDecimalSymbol = xmlResourceManager.GetMLString("DECIMAL_SYMBOL_COMMA"); break;
                    default: strDecimalSymbol = xmlResourceManager.GetMLString("DECIMAL_SYMBOL_PERIOD"); break;
                }
                cmbDecimalSymbol.SelectedItem = strDecimalSymbol;

                //Seperating Character shows under Email Settings in HMI
                switch (((FAS_FC5A_Book)objFAS).DecimalSymbol)
                {
                    case EnumEmailDecimalSymbol.Period: strDecimalSymbol = xmlResourceManager.GetMLString("DECIMAL_SYMBOL_COMMA"); break;
                    case EnumEmailDecimalSymbol.Comma: strDecimalSymbol = xmlResourceManager.GetMLString("SEPARATING_CHARACTER_SEMICOLON"); break;
                    default: strDecimalSymbol = xmlResourceManager.GetMLString("DECIMAL_SYMBOL_COMMA"); break;
                }
                cmbSeperator.SelectedItem = strDecimalSymbol;

                // The port is assigned directly, so it must lie inside the numeric control's
                // range.
                NudSMTPServerPort.Value = ((FAS_FC5A_Book)objFAS).SmtpServerPort;
                #endregion

                #region For SNTP Settings
                // The date and time codes are used as combo indexes without change, so they must
                // fall within each combo's item count.
                chkEnableSntpAdjustment.Checked = ((FAS_FC5A_Book)objFAS).SntpSetting == 1;
                txtSntpServerName.Text = GlobalFunctions.ByteArrayToString(((FAS_FC5A_Book)objFAS).SntpServerAddress);
                NudSNTPServerPort.Value = ((FAS_FC5A_Book)objFAS).SntpServerPort;
                cmbSntpAdjustDate.SelectedIndex = ((FAS_FC5A_Book)objFAS).SntpUpdateDate;
                cmbSntpAdjustTime.SelectedIndex = ((FAS_FC5A_Book)objFAS).SntpUpdateTime;

                // The time zone byte is read as signed and counted in quarter hours. Dividing by 4
                // truncates toward zero to whole hours, and 12 is added to reach the index. For
                // example, 36 gives 9 hours and index 21, and -20 gives -5 and index 7.
                int nCountryIndex = (((sbyte)((FAS_FC5A_Book)objFAS).SntpTimeZone) / 4); // convert to total hours
                cmbSntpTimezone.SelectedIndex = (nCountryIndex + 12);
                #endregion

                #region For Network Management
                nudPingTimeout.Value = ((FAS_FC5A_Book)objFAS).PingTimeout;
                // The maintenance server check box is on whenever the stored server allows at
                // least one connection.
                maintenanceServer = ((FAS_FC5A_Book)objFAS).MaintenanceCommunicationServer;
                chkMaintenanceServer.Checked = maintenanceServer.NumberOfConnections > 0;
                #endregion

                #region For Network Connections
                // The server grid has 8 rows, and each row's mode becomes a localized combo value.
                // An unknown mode is shown as Unused.
                serverConnections = ((FAS_FC5A_Book)objFAS).ServerConnections;

                for (int i = 0; i < 8; i++)
                {
                    string strCommMode;
                    switch (serverConnections[i].GetCommunicationMode())
                    {
                        case CommunicationMode.Unused:
                            strCommMode = xmlResourceManager.GetMLString("NETWORK_CONNECTIONS_UNUSED_0");
                            break;
                        case CommunicationMode.User:
                            strCommMode = xmlResourceManager.GetMLString("NETWORK_CONNECTIONS_USER_SERVER_0");
                            break;
                        case CommunicationMode.Modbus:
                            strCommMode = xmlResourceManager.GetMLString("NETWORK_CONNECTIONS_MODBUS_SERVER_0");
                            break;
                        case CommunicationMode.Maintenance:
                            strCommMode = xmlResourceManager.GetMLString("NETWORK_CONNECTIONS_MAINTENANCE_SERVER_0");
                            break;
                        default:
                            strCommMode = xmlResourceManager.GetMLString("NETWORK_CONNECTIONS_UNUSED_0");
                            break;
                    }

                    ((DataGridViewComboBoxCell)dgvServerConnections.Rows[i].Cells[ColConnectionCommunicationType]).Value =
                        strCommMode;

                    // Called after each cell value is set so that row's configuration button
                    // matches the mode just shown.
                    UpdateConfigurationButtonForConnection(dgvServerConnections, strCommMode, i);
                }

                // The client grid has 3 rows and no Maintenance case, so a Maintenance mode on a
                // client is shown as Unused.
                clientConnections = ((FAS_FC5A_Book)objFAS).ClientConnections;

                for (int i = 0; i < 3; i++)
                {
                    string strCommMode;
                    switch (clientConnections[i].GetCommunicationMode())
                    {
                        case CommunicationMode.Unused:
                            strCommMode = xmlResourceManager.GetMLString("NETWORK_CONNECTIONS_UNUSED_0");
                            break;
                        case CommunicationMode.User:
                            strCommMode = xmlResourceManager.GetMLString("NETWORK_CONNECTIONS_USER_CLIENT_0");
                            break;
                        case CommunicationMode.Modbus:
                            strCommMode = xmlResourceManager.GetMLString("NETWORK_CONNECTIONS_MODBUS_CLIENT_0");
                            break;
                        default:
                            strCommMode = xmlResourceManager.GetMLString("NETWORK_CONNECTIONS_UNUSED_0");
                            break;
                    }

                    ((DataGridViewComboBoxCell)dgvClientConnections.Rows[i].Cells[ColConnectionCommunicationType]).Value =
                        strCommMode;

                    UpdateConfigurationButtonForConnection(dgvClientConnections, strCommMode, i);
                }
                #endregion

                #region For Web Server Settings

                // Bit 0x02 of the options enables the web server and bit 0x01 enables SSL.
                chkEnableWebServer.Checked = (((FAS_FC5A_Book)objFAS).EnableWSOptions & 0x02).Equals(0x02);
                chkEnableSSL.Checked = (((FAS_FC5A_Book)objFAS).EnableWSOptions & 0x01).Equals(0x01);
                txtWebServerUserName.Text = GlobalFunctions.ByteArrayToString(((FAS_FC5A_Book)objFAS).WebServerUserName);
                txtwebServerPassword.Text = GlobalFunctions.ByteArrayToString(((FAS_FC5A_Book)objFAS).WebServerPassword);
                // The port is read from the first two bytes of the stored array in machine byte
                // order.
                nudWebServerPort.Value = System.BitConverter.ToUInt16(((FAS_FC5A_Book)objFAS).WebServerPortNumber, 0);

                ChkDataRegMonitoring.Checked = ((FAS_FC5A_Book)objFAS).EnableDataRegisterMonitoring;
                // Both the monitoring interval controls and the trend monitor controls are enabled
                // only when data register monitoring is checked.
                LblMonitoringInterval.Enabled = NudMonitoringInterval.Enabled = ChkDataRegMonitoring.Checked ? true : false;
                NudMonitoringInterval.Value = ((FAS_FC5A_Book)objFAS).MonitoringInterval;

                // These two stored values are resource keys and are shown by their localized text.
                // Any other value is looked up literally in the combo, and if it is not found the
                // second item is chosen when one exists.
                if (((FAS_FC5A_Book)objFAS).RedirectLocation == "DISABLE_REDIRECT" || ((FAS_FC5A_Book)objFAS).RedirectLocation == "SYSTEM_WEB_TOP_PAGE")
                {
                    cmbRedirectTarget.SelectedIndex = cmbRedirectTarget.Items.IndexOf(xmlResourceManager.GetMLString(((FAS_FC5A_Book)objFAS).RedirectLocation));
                }
                else
                {
                    cmbRedirectTarget.SelectedIndex = cmbRedirectTarget.Items.IndexOf(((FAS_FC5A_Book)objFAS).RedirectLocation);
                    if (cmbRedirectTarget.SelectedIndex == -1 && cmbRedirectTarget.Items.Count > 1)
                    {
                        cmbRedirectTarget.SelectedIndex = 1;
                    }
                }

                LblTrendMonitorInterval.Enabled = LblTrendMonitorIntervalUnit.Enabled = NudTrendMonitorInterval.Enabled = ChkDataRegMonitoring.Checked ? true : false;
                NudTrendMonitorInterval.Value = ((FAS_FC5A_Book)objFAS).TrendMonitorInterval;

                // The stored language name must match an item exactly. If it does not, the first
                // item is used when the list is not empty.
                cmbLanguage.SelectedIndex = cmbLanguage.FindStringExact(((FAS_FC5A_Book)objFAS).WebServerSelectedLanguage);
                if (cmbLanguage.SelectedIndex == -1 && cmbLanguage.Items.Count > 0)
                {
                    cmbLanguage.SelectedIndex = 0;
                }
                // Asks the form to repaint after the many programmatic updates in this block.
                this.Invalidate();
                #endregion
            }
            #endregion
            //To write tagnames for various textboxes
            CheckTagNameAllTextBox();
        }
    }
}
