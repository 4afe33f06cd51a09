/*
 * Copies the settings held in objFAS, read as FAS_FC5A_Brick, into the controls of this dialog's
 * tabs. FunctionAreaSettingsDataToDialogData walks the stored fields tab by tab. It turns sentinel
 * values such as 0xFF and 0xFFFF into unchecked or default choices, decodes packed bytes and bit
 * flags into combo indexes, and formats operand numbers as text. After each group it calls the
 * matching handler on the fasBaseTabsCode, fasCommunicationGroupBoxTabCode,
 * fasExternalDevicesTabCode, fasProtectionTabCode or fasDeviceSettingsTabCode helper, so dependent
 * controls are refreshed with the values just set. It also fills dialog-level state beside the
 * controls, such as arrInputFunction, arrHscOutput, the arrComm arrays, arrSlaves, strPassword and
 * enableExtraDataRegisters. Several combos have their SelectedIndexChanged handler detached while
 * their value is set, so loading stored data does not run the user-change path.
 */
#region Using Directives

using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using WindLDR.Globals.Functions;
using WindLDR.DataClasses.PLCs.FunctionAreaSettings;
using Enums = WindLDR.Globals.Enums;

#endregion

namespace WindLDR.DialogManager
{
    /// <summary>
    /// Summary description for FC5AC10C16Dialog.
    /// </summary>
    public partial class FC5AC10C16Dialog : Form, IFASBaseTabs, IFASCommunicationGroupBoxTab, IFASExternalDevicesTab, IFASProtectionTab, IFASDeviceSettingsTab,
        IFASSelfDiagnosticTab
    {
        #region Object Data to Dialog Data

        /// <summary>
        /// Every read casts objFAS to FAS_FC5A_Brick, so objFAS must hold that type or the first
        /// cast throws InvalidCastException. Sections run in a fixed order, and each helper handler
        /// is called only after the controls and arrays set above it.
        /// </summary>
        private void FunctionAreaSettingsDataToDialogData()
        {
            // Scratch operands shared by the four retentive-range sections; each section reloads
            // them from objFAS before testing them.
            ushort usFirstOperand = 0;
            ushort usLastOperand = 0;

            #region Use Function

            // A StopInput of 0xFF means no stop input, so the box is unchecked and the none text
            // is shown. Any other value is shown as the input prefix plus the number: a StopInput
            // of 12 gives prefix + "12", which ConvertStringIntoAllocationNumberFormat then
            // reformats.
            if (((FAS_FC5A_Brick)objFAS).StopInput == 0xFF)
            {
                chkBoxUseStopInput.Checked = false;
                txtStopInput.Text = xmlResourceManager.GetMLString("IDS_NONE");
            }
            else
            {
                chkBoxUseStopInput.Checked = true;
                txtStopInput.Text = xmlResourceManager.GetMLString("IDS_INPUT_CHARACTER") + ((FAS_FC5A_Brick)objFAS).StopInput;
                txtStopInput.Text = GlobalFunctions.ConvertStringIntoAllocationNumberFormat(txtStopInput.Text);
            }
            // The reset input follows the same 0xFF rule as the stop input.
            if (((FAS_FC5A_Brick)objFAS).ResetInput == 0xFF)
            {
                chkBoxUseResetInput.Checked = false;
                txtResetInput.Text = xmlResourceManager.GetMLString("IDS_NONE");
            }
            else
            {
                chkBoxUseResetInput.Checked = true;
                txtResetInput.Text = xmlResourceManager.GetMLString("IDS_INPUT_CHARACTER") + ((FAS_FC5A_Brick)objFAS).ResetInput;
                txtResetInput.Text = GlobalFunctions.ConvertStringIntoAllocationNumberFormat(txtResetInput.Text);
            }

            #endregion

            #region When PLC Fatal Error Occurs, Set to

            // Only 0 selects Run; every nonzero value shows Stop.
            if (((FAS_FC5A_Brick)objFAS).RunStopSelectionAtError == 0)
                rBtnRun.Checked = true;
            else
                rbtnStop.Checked = true;

            #endregion

            #region At Power Up

            // 1 forces run and 2 forces stop; 0 and every other value fall to keep previous state.
            switch (((FAS_FC5A_Brick)objFAS).RunStopSelectionAtPowerUp)
            {
                case 0x01:
                    rbtnForceRun.Checked = true;
                    break;
                case 0x02:
                    rbtnForceStop.Checked = true;
                    break;
                default:
                    rbtnKeepPreviousState.Checked = true;
                    break;
            }

            #endregion

            #region Internal Relay M,Clear/Keep/Keep Range

            // 0xFFFF in either bound means Clear. Otherwise Keep needs a first operand of 0 and a
            // last operand at the limit from GetLastOperandNumberForKeepClear. On FC5A_C20R2 and
            // FC5A_C24R2_2AD_2DA the last operand may also exceed that limit, while other types
            // need it exactly. With a limit L, 0..L is Keep on every type, 0..L+1 is Keep only on
            // those two types, and 5..L is a range.
            usFirstOperand = ((FAS_FC5A_Brick)objFAS).InternalRelayFirstOperand;
            usLastOperand = ((FAS_FC5A_Brick)objFAS).InternalRelayLastOperand;
            if (usFirstOperand == 0xFFFF || usLastOperand == 0xFFFF)
                rBtnInternalRelayClear.Checked = true;
            else if ((((GlobalFunctions.PLCType == Enums.EnumPLCTypes.FC5A_C20R2) || (GlobalFunctions.PLCType == Enums.EnumPLCTypes.FC5A_C24R2_2AD_2DA))
                && ((usFirstOperand == 0) && (usLastOperand >= utility.GetLastOperandNumberForKeepClear(Enums.EnumOperandTypes.InternalRelay, 0))))
                || ((GlobalFunctions.PLCType != Enums.EnumPLCTypes.FC5A_C20R2) && (GlobalFunctions.PLCType != Enums.EnumPLCTypes.FC5A_C24R2_2AD_2DA)
                && ((usFirstOperand == 0) && (usLastOperand == utility.GetLastOperandNumberForKeepClear(Enums.EnumOperandTypes.InternalRelay, 0)))))

                rBtnInternalRelayKeep.Checked = true;
            else
            {
                // Only the range choice fills the start and end text boxes. Clear and Keep leave
                // whatever text the boxes already hold.
                rBtnInternalRelayKeepRange.Checked = true;
                txtRelayStartRange.Text = xmlResourceManager.GetMLString("IDS_INTERNAL_RELAY_CHAR_M") + usFirstOperand.ToString();
                txtRelayStartRange.Text = GlobalFunctions.ConvertStringIntoAllocationNumberFormat(txtRelayStartRange.Text);
                txtRelayEndRange.Text = xmlResourceManager.GetMLString("IDS_INTERNAL_RELAY_CHAR_M") + usLastOperand.ToString();
                txtRelayEndRange.Text = GlobalFunctions.ConvertStringIntoAllocationNumberFormat(txtRelayEndRange.Text);
            }
            // enable the "Internal Relay" section accordingly
            fasBaseTabsCode.rBtnInternalRelayKeepRange_CheckedChanged(null, null); // first update these text boxes

            #endregion

            usFirstOperand = 0xFFFF;
            usLastOperand = 0xFFFF;

            #region Shift Register R,Clear/Keep/Keep Range

            // Shift registers follow the relay rule without the per-model exception: 0xFFFF in
            // either bound gives Clear, exactly 0..limit gives Keep, and anything else gives a
            // range.
            usFirstOperand = ((FAS_FC5A_Brick)objFAS).ShiftRegisterFirstOperand;
            usLastOperand = ((FAS_FC5A_Brick)objFAS).ShiftRegisterLastOperand;
            if (usFirstOperand == 0xFFFF || usLastOperand == 0xFFFF)
                rBtnShiftRegisterClear.Checked = true;
            else if (usFirstOperand == 0 && usLastOperand == utility.GetLastOperandNumberForKeepClear(Enums.EnumOperandTypes.ShiftRegister, 0))
                rBtnShiftRegisterKeep.Checked = true;
            else
            {
                rBtnShiftRegisterKeepRange.Checked = true;
                txtShiftRegStartRange.Text = xmlResourceManager.GetMLString("IDS_SHIFT_REGISTER_CHAR_R") + usFirstOperand.ToString();
                txtShiftRegStartRange.Text = GlobalFunctions.ConvertStringIntoAllocationNumberFormat(txtShiftRegStartRange.Text);
                txtShiftRegEndRange.Text = xmlResourceManager.GetMLString("IDS_SHIFT_REGISTER_CHAR_R") + usLastOperand.ToString();
                txtShiftRegEndRange.Text = GlobalFunctions.ConvertStringIntoAllocationNumberFormat(txtShiftRegEndRange.Text);
            }
            // enable the "Shift Register" section accordingly
            fasBaseTabsCode.rBtnShiftRegisterKeepRange_CheckedChanged(null, null); // first update these text boxes

            #endregion

            usFirstOperand = 0xFFFF;
            usLastOperand = 0xFFFF;

            #region Counter C,Clear/Keep/Keep Range

            // Counters map the cases the other way round from relays and shift registers. 0xFFFF
            // in either bound selects Keep, exactly 0..limit selects Clear, and anything else
            // selects the clear range, with its bounds shown as C-prefixed text.
            usFirstOperand = ((FAS_FC5A_Brick)objFAS).CounterFirstOperand;
            usLastOperand = ((FAS_FC5A_Brick)objFAS).CounterLastOperand;
            if (usFirstOperand == 0xFFFF || usLastOperand == 0xFFFF)
                rBtnCounterKeep.Checked = true;
            else if (usFirstOperand == 0 && usLastOperand == utility.GetLastOperandNumberForKeepClear(Enums.EnumOperandTypes.Counter, 0))
                rBtnCounterClear.Checked = true;
            else
            {
                rBtnCounterClearRange.Checked = true;
                txtCounterStartRange.Text = xmlResourceManager.GetMLString("IDS_COUNTER_CHAR_C") + usFirstOperand.ToString();
                txtCounterStartRange.Text = GlobalFunctions.ConvertStringIntoAllocationNumberFormat(txtCounterStartRange.Text);
                txtCounterEndRange.Text = xmlResourceManager.GetMLString("IDS_COUNTER_CHAR_C") + usLastOperand.ToString();
                txtCounterEndRange.Text = GlobalFunctions.ConvertStringIntoAllocationNumberFormat(txtCounterEndRange.Text);
            }
            // enable the "Counter" section accordingly
            fasBaseTabsCode.rBtnCounterClearRange_CheckedChanged(null, null); // first update these text boxes

            #endregion

            usFirstOperand = 0xFFFF;
            usLastOperand = 0xFFFF;

            #region Data Register D,Clear/Keep/Keep Range

            // Data registers use the same mapping as counters: 0xFFFF gives Keep, 0..limit gives
            // Clear, and anything else gives the clear range.
            usFirstOperand = ((FAS_FC5A_Brick)objFAS).DataRegisterFirstOperand;
            usLastOperand = ((FAS_FC5A_Brick)objFAS).DataRegisterLastOperand;
            if (usFirstOperand == 0xFFFF || usLastOperand == 0xFFFF)
                rBtnDataRegisterKeep.Checked = true;
            else if (usFirstOperand == 0 && usLastOperand == utility.GetLastOperandNumberForKeepClear(Enums.EnumOperandTypes.DataRegister, 0))
                rBtnDataRegisterClear.Checked = true;
            else
            {
                rBtnDataRegisterClearRange.Checked = true;
                txtDataRegStartRange.Text = xmlResourceManager.GetMLString("IDS_DATA_REGISTER_CHAR_D") + usFirstOperand.ToString();
                txtDataRegStartRange.Text = GlobalFunctions.ConvertStringIntoAllocationNumberFormat(txtDataRegStartRange.Text);
                txtDataRegEndRange.Text = xmlResourceManager.GetMLString("IDS_DATA_REGISTER_CHAR_D") + usLastOperand.ToString();
                txtDataRegEndRange.Text = GlobalFunctions.ConvertStringIntoAllocationNumberFormat(txtDataRegEndRange.Text);
            }
            // enable the "Data Register" section accordingly
            fasBaseTabsCode.rBtnDataRegisterClearRange_CheckedChanged(null, null); // first update these text boxes

            #endregion

            // Each special input group byte is decoded by bit tests in order. If bit 0x80 is
            // clear, index 0 is chosen. Otherwise 0x40 selects HSCMode1_4, then 0x04 selects
            // CounterMode, and with neither bit set it is QuadratureMode. For example, 0x04 gives
            // 0, 0xC4 gives HSCMode1_4, 0x84 gives CounterMode and 0x80 gives QuadratureMode.
            arrInputFunction[0] = ((FAS_FC5A_Brick)objFAS).SpecialInputGroup1;	//For Overwriting Main data
            arrHscOutput[0] = ((FAS_FC5A_Brick)objFAS).HSCComparisonOutputGroup1;
            if ((arrInputFunction[0] & 0x80) == 0)
                cmbGroup1.SelectedIndex = 0;
            else if ((arrInputFunction[0] & 0x40) != 0)
                cmbGroup1.SelectedIndex = (int)Enums.EnumSpecialInputFunction.HSCMode1_4;
            else if ((arrInputFunction[0] & 0x04) != 0)
                cmbGroup1.SelectedIndex = (int)Enums.EnumSpecialInputFunction.CounterMode;
            else
                cmbGroup1.SelectedIndex = (int)Enums.EnumSpecialInputFunction.QuadratureMode;

            // The group handler is called directly with null arguments once the raw bytes are in
            // arrInputFunction[0] and arrHscOutput[0]. It therefore runs even when SelectedIndex
            // did not change.
            fasBaseTabsCode.OnCmbGroup1_SelectedIndexChanged(null, null);
            //For Overwriting Main data
            arrInputFunction[1] = ((FAS_FC5A_Brick)objFAS).SpecialInputGroup2;
            // Groups 2 to 4 repeat the same bit decoding into their own slot of arrInputFunction
            // and arrHscOutput and their own combo, each followed by its own handler call.
            arrHscOutput[1] = ((FAS_FC5A_Brick)objFAS).HSCComparisonOutputGroup2;
            if ((arrInputFunction[1] & 0x80) == 0)
                cmbGroup2.SelectedIndex = 0;
            else if ((arrInputFunction[1] & 0x40) != 0)
                cmbGroup2.SelectedIndex = (int)Enums.EnumSpecialInputFunction.HSCMode1_4;
            else if ((arrInputFunction[1] & 0x04) != 0)
                cmbGroup2.SelectedIndex = (int)Enums.EnumSpecialInputFunction.CounterMode;
            else
                cmbGroup2.SelectedIndex = (int)Enums.EnumSpecialInputFunction.QuadratureMode;

            fasBaseTabsCode.OnCmbGroup2_SelectedIndexChanged(null, null);
            //For Overwriting Main data

            arrInputFunction[2] = ((FAS_FC5A_Brick)objFAS).SpecialInputGroup3;
            arrHscOutput[2] = ((FAS_FC5A_Brick)objFAS).HSCComparisonOutputGroup3;
            if ((arrInputFunction[2] & 0x80) == 0)
                cmbGroup3.SelectedIndex = 0;
            else if ((arrInputFunction[2] & 0x40) != 0)
                cmbGroup3.SelectedIndex = (int)Enums.EnumSpecialInputFunction.HSCMode1_4;
            else if ((arrInputFunction[2] & 0x04) != 0)
                cmbGroup3.SelectedIndex = (int)Enums.EnumSpecialInputFunction.CounterMode;
            else
                cmbGroup3.SelectedIndex = (int)Enums.EnumSpecialInputFunction.QuadratureMode;

            fasBaseTabsCode.OnCmbGroup3_SelectedIndexChanged(null, null);
            //For Overwriting Main data
            arrInputFunction[3] = ((FAS_FC5A_Brick)objFAS).SpecialInputGroup4;
            arrHscOutput[3] = ((FAS_FC5A_Brick)objFAS).HSCComparisonOutputGroup4;
            if ((arrInputFunction[3] & 0x80) == 0)
                cmbGroup4.SelectedIndex = 0;
            else if ((arrInputFunction[3] & 0x40) != 0)
                cmbGroup4.SelectedIndex = (int)Enums.EnumSpecialInputFunction.HSCMode1_4;
            else if ((arrInputFunction[3] & 0x04) != 0)
                cmbGroup4.SelectedIndex = (int)Enums.EnumSpecialInputFunction.CounterMode;
            else
                cmbGroup4.SelectedIndex = (int)Enums.EnumSpecialInputFunction.QuadratureMode;

            fasBaseTabsCode.OnCmbGroup4_SelectedIndexChanged(null, null);

            #region Check IO Interrupt

            // An interval of 0 means the timer interrupt is off. The checkbox, label and interval
            // control are turned off and the value is reset to the control's minimum. Any other
            // stored value is loaded as it stands.
            if (((FAS_FC5A_Brick)objFAS).TimerInterruptInterval == 0x00)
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
                nudTimerInterval.Value = (int)((FAS_FC5A_Brick)objFAS).TimerInterruptInterval;
            }

            #endregion

            #region Port 1 Communication Parameters and Device No.

            // BitConverter.GetBytes splits CommunicationParametersPort1 using the machine's byte
            // order, so on little-endian Windows byte 0 is the lowest-order byte. Bytes 0 to 3 go
            // to index 0 of the select-input, time-over, format and mode arrays, and the device
            // number is stored beside them.
            byte[] bCommParamArray = BitConverter.GetBytes(((FAS_FC5A_Brick)objFAS).CommunicationParametersPort1);
            arrCommSelectInput[0] = bCommParamArray[0];
            arrCommTimeOver[0] = bCommParamArray[1];
            arrCommFormat[0] = bCommParamArray[2];
            arrCommMode[0] = bCommParamArray[3];
            arrCommDevice[0] = ((FAS_FC5A_Brick)objFAS).CommunicationDeviceNoPort1;

            #endregion

            #region Port 2 Communication Parameters and Device No.

            // Port 2 is unpacked the same way into index 1 of each array.
            byte[] bCommParamArray2 = BitConverter.GetBytes(((FAS_FC5A_Brick)objFAS).CommunicationParametersPort2);
            arrCommSelectInput[1] = bCommParamArray2[0];
            arrCommTimeOver[1] = bCommParamArray2[1];
            arrCommFormat[1] = bCommParamArray2[2];
            arrCommMode[1] = bCommParamArray2[3];
            arrCommDevice[1] = ((FAS_FC5A_Brick)objFAS).CommunicationDeviceNoPort2;

            #endregion

            // for communication ports
            this.cmbPort1.SelectedIndexChanged -= new EventHandler(fasCommunicationGroupBoxTabCode.cmbPort1_SelectedIndexChanged);
            // The port 1 handler is detached around this selection, so setting SelectedItem does
            // not run the user-change path. Only the high nibble of the mode byte is matched, and
            // unlisted values fall to the maintenance protocol; for example, mode 0x45 masks to
            // 0x40 and selects Modbus RTU slave.
            switch ((arrCommMode[0] & 0xf0))
            {
                case (byte)Enums.EnumCommunicationMode._016_UserCommunication:
                    cmbPort1.SelectedItem = xmlResourceManager.GetMLString("IDS_USER_PROTOCOL");
                    break;
                case 0x40:
                    cmbPort1.SelectedItem = xmlResourceManager.GetMLString("IDS_MODBUS_RTU_SLAVE");
                    break;
                case 0x50:
                    cmbPort1.SelectedItem = xmlResourceManager.GetMLString("IDS_MODBUS_ASCII_SLAVE");
                    break;
                case 0x90:
                    cmbPort1.SelectedItem = xmlResourceManager.GetMLString("IDS_MODBUS_TCP_SLAVE");
                    break;
                default:
                    cmbPort1.SelectedItem = xmlResourceManager.GetMLString("IDS_MAINTENANCE_PROTOCOL");
                    break;
            }
            this.cmbPort1.SelectedIndexChanged +=
                new EventHandler(fasCommunicationGroupBoxTabCode.cmbPort1_SelectedIndexChanged);
            // The index chosen from the stored byte is kept after the handler is reattached, and
            // DisplayPortSettings(0) is then called for port 1.
            indexOfCommPort1Combo = cmbPort1.SelectedIndex;
            fasCommunicationGroupBoxTabCode.DisplayPortSettings(0); //0 for port 1, 1 for port;
            this.cmbPort2.SelectedIndexChanged -= new EventHandler(fasCommunicationGroupBoxTabCode.cmbPort2_SelectedIndexChanged);
            // Any nonzero low nibble selects the Modbus/data link entry, whatever the high nibble
            // holds. For example, 0x21 selects it, while 0x20 goes to the switch below.
            if ((arrCommMode[1] & 0x0f) != 0)
            {
                cmbPort2.SelectedIndex = (int)Enums.EnumFAS_CommMode_Selection.EnumModbus_DataLink;
            }
            else
            {
                // High-nibble values map to fixed indexes, several written as literal numbers. A
                // value with no case leaves cmbPort2's current index unchanged.
                switch ((arrCommMode[1] & 0xf0))
                {
                    case (byte)Enums.EnumCommunicationMode.NoProtocol:
                        cmbPort2.SelectedIndex = (int)Enums.EnumFAS_CommMode_Selection.EnumMaintenanceProtocol;
                        break;
                    case (byte)Enums.EnumCommunicationMode._016_UserCommunication:
                        cmbPort2.SelectedIndex = (int)Enums.EnumFAS_CommMode_Selection.EnumUserProtocol;
                        break;
                    case (byte)Enums.EnumCommunicationMode.DataLinkMaster:
                        cmbPort2.SelectedIndex = (int)Enums.EnumFAS_CommMode_Selection.EnumDataLinkMaster;
                        break;
                    case (byte)Enums.EnumCommunicationMode._048_DataLinkSlave_Loop_CPU:
                        cmbPort2.SelectedIndex = (int)Enums.EnumFAS_CommMode_Selection.EnumDataLinkSlave;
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
                    case 0x80:
                        cmbPort2.SelectedIndex = 9;
                        break;
                    case 0x90:
                        cmbPort2.SelectedIndex = 10;
                        break;
                }
            }
            this.cmbPort2.SelectedIndexChanged += new EventHandler(fasCommunicationGroupBoxTabCode.cmbPort2_SelectedIndexChanged);
            // Port 2's index is recorded and its settings displayed after its handler is
            // reattached, in the same order as port 1.
            indexOfCommPort2Combo = cmbPort2.SelectedIndex;
            fasCommunicationGroupBoxTabCode.DisplayPortSettings(1);//0 for port 1,1 for port 2;

            // The data link slave settings are taken from objFAS as stored, together with the flag
            // for clearing data registers per slave address.
            arrSlaves = ((FAS_FC5A_Brick)objFAS).DatalinkCommunicationSettings;
            chkClearDRsForSlaveAddress.Checked = ((FAS_FC5A_Brick)objFAS).IsClearDRsForSlaveAddresses;

            #region External Devices Tab

            // A filter byte of 0 selects NONE, and any other value maps to index value - 2; for
            // example, 5 selects index 3. Groups 2 to 4 repeat the same rule.
            byte bFilterGopup1 = ((FAS_FC5A_Brick)objFAS).InputFilterGroup1;
            if (bFilterGopup1 == 0)
                cmbInputFilterGroup1.SelectedIndex = (int)Enums.EnumFilterValue.NONE;
            else
                cmbInputFilterGroup1.SelectedIndex = bFilterGopup1 - 2;

            byte bFilterGopup2 = ((FAS_FC5A_Brick)objFAS).InputFilterGroup2;
            if (bFilterGopup2 == 0)
                cmbInputFilterGroup2.SelectedIndex = (int)Enums.EnumFilterValue.NONE;
            else
                cmbInputFilterGroup2.SelectedIndex = bFilterGopup2 - 2;

            byte bFilterGopup3 = ((FAS_FC5A_Brick)objFAS).InputFilterGroup3;
            if (bFilterGopup3 == 0)
                cmbInputFilterGroup3.SelectedIndex = (int)Enums.EnumFilterValue.NONE;
            else
                cmbInputFilterGroup3.SelectedIndex = bFilterGopup3 - 2;

            byte bFilterGopup4 = ((FAS_FC5A_Brick)objFAS).InputFilterGroup4;
            if (bFilterGopup4 == 0)
                cmbInputFilterGroup4.SelectedIndex = (int)Enums.EnumFilterValue.NONE;
            else
                cmbInputFilterGroup4.SelectedIndex = bFilterGopup4 - 2;

            // 0xFF means no clock accuracy is stored, so the checkbox is cleared and the
            // adjustment set to 0. Any other value is loaded as the adjustment, and then the
            // checkbox handler is called directly so it runs with the values just set.
            byte bClockCartridgeAccuracy = ((FAS_FC5A_Brick)objFAS).ClockCartridgeAccuracy;
            if (bClockCartridgeAccuracy != 0xFF)
            {
                chkEnableClock.Checked = true;
                nudClockAdjustment.Value = bClockCartridgeAccuracy;
            }
            else
            {
                chkEnableClock.Checked = false;
                nudClockAdjustment.Value = 0;
            }
            fasExternalDevicesTabCode.chkEnableClock_CheckedChanged(null, null);
            // ASInterfaceMaster is a bit field that the self-diagnostic section reads again; here
            // only the UseClockCartridge bit is tested.
            byte asInterfaceMaster = ((FAS_FC5A_Brick)objFAS).ASInterfaceMaster;
            chkUseClockCartridge.Checked = ((asInterfaceMaster & (byte)Enums.EnumASInterfaceMaster.UseClockCartridge) != 0);

            #endregion

            #region Protection Tab

            // Only the bits under UserProtectionMask are kept. Write protection counts as on when
            // every EnableProtection_Write bit is set, and the combo handler is detached while the
            // index is set, as it is for the read combo below.
            byte bProtectUserProgram = (byte)(((FAS_FC5A_Brick)objFAS).UserProgramProtectionMode & (byte)Enums.EnumUserProgramProtectionMode.UserProtectionMask);
            bool bIsEnablePasswordControl = false;
            this.cmbProtectWriteProgram.SelectedIndexChanged -= new EventHandler(fasProtectionTabCode.cmbProtectUserProgram_SelectedIndexChanged);
            if ((bProtectUserProgram & (byte)Enums.EnumUserProgramProtectionMode.EnableProtection_Write) == (byte)Enums.EnumUserProgramProtectionMode.EnableProtection_Write)
            {
                cmbProtectWriteProgram.SelectedIndex = (int)Enums.EnumUserProgramProtection_ProtectType.Enum_EnableProtect;
                bIsEnablePasswordControl = true;
            }
            else
                cmbProtectWriteProgram.SelectedIndex = (int)Enums.EnumUserProgramProtection_ProtectType.Enum_DisableProtect;
            this.cmbProtectWriteProgram.SelectedIndexChanged += new EventHandler(fasProtectionTabCode.cmbProtectUserProgram_SelectedIndexChanged);

            this.cmbProtectReadProgram.SelectedIndexChanged -= new EventHandler(fasProtectionTabCode.cmbProtectUserProgram_SelectedIndexChanged);
            // Copy prohibition is tested before plain read protection, so a mode matching both
            // shows copy protection. Copy prohibition alone does not turn on the password
            // controls; write or read protection does.
            if ((bProtectUserProgram & (byte)Enums.EnumUserProgramProtectionMode.ReadProtectionCopyProhibition) == (byte)Enums.EnumUserProgramProtectionMode.ReadProtectionCopyProhibition)
                cmbProtectReadProgram.SelectedIndex = (int)Enums.EnumUserProgramProtection_ReadProtection.Enum_CopyProtection;
            else if ((bProtectUserProgram & (byte)Enums.EnumUserProgramProtectionMode.EnableProtection_Read) == (byte)Enums.EnumUserProgramProtectionMode.EnableProtection_Read)
            {
                cmbProtectReadProgram.SelectedIndex = (int)Enums.EnumUserProgramProtection_ReadProtection.Enum_EnableProtect;
                bIsEnablePasswordControl = true;
            }
            else
                cmbProtectReadProgram.SelectedIndex = (int)Enums.EnumUserProgramProtection_ReadProtection.Enum_DisableProtect;
            this.cmbProtectReadProgram.SelectedIndexChanged += new EventHandler(fasProtectionTabCode.cmbProtectUserProgram_SelectedIndexChanged);

            // With password control on, the stored password is split into bytes and read as
            // characters up to the first zero byte. When read protection shows copy protection,
            // 128 is taken off the first byte before conversion, so 0xC1 (193) becomes 65, 'A'.
            // Both password boxes get the same text.
            if (bIsEnablePasswordControl)
            {
                fasProtectionTabCode.EnablePasswordControl(true);

                strPassword = string.Empty;
                byte[] bPasswordArray = BitConverter.GetBytes(((FAS_FC5A_Brick)objFAS).UserProgramProtectionPassword);
                for (int i = 0; i < bPasswordArray.Length; i++)
                {
                    if (bPasswordArray[i] == 0x00)
                        break;
                    if (i == 0 && cmbProtectReadProgram.SelectedIndex == (int)Enums.EnumUserProgramProtection_ReadProtection.Enum_CopyProtection)
                        strPassword += (char)(bPasswordArray[i] - 128);
                    else
                        strPassword += (char)bPasswordArray[i];
                }
                txtNewPassword.Text = txtConfirmPassword.Text = strPassword;
            }
            else
            {
                // When neither write nor read protection needs a password, both boxes are cleared
                // before the password controls are disabled.
                txtNewPassword.Text = string.Empty;
                txtConfirmPassword.Text = string.Empty;
                fasProtectionTabCode.EnablePasswordControl(false);
            }

            #endregion

            #region Self-diagnostic Tab
            // Bit 0x01 of ASInterfaceMaster drives the AS-Interface master box. The download
            // option is a flag in the protection mode byte, not in ASInterfaceMaster.
            chkASInterfaceMaster.Checked = ((((FAS_FC5A_Brick)objFAS).ASInterfaceMaster & 0x01) != 0);
            chkDownload.Checked = (((FAS_FC5A_Brick)objFAS).UserProgramProtectionMode & (byte)Enums.EnumUserProgramProtectionMode.EnableDownloadFromExternalDevice) != 0;
            chkEnableDataRegisters.Checked = (((((FAS_FC5A_Brick)objFAS).ASInterfaceMaster & (byte)Enums.EnumASInterfaceMaster.EnableExtraDataRegisters) != 0));
            // The checkbox state is also kept in enableExtraDataRegisters, so it can be read
            // without going through the control.
            enableExtraDataRegisters = chkEnableDataRegisters.Checked;
            // The UseMainDataRegisters bits are masked, shifted right by four and compared to 1:
            // equal selects Unit, anything else Core. For example, a masked 0x10 shifts to 1 and
            // selects Unit, while 0x00 or 0x20 selects Core.
            int iDataStorageIndex = (((FAS_FC5A_Brick)objFAS).ASInterfaceMaster & (byte)Enums.EnumASInterfaceMaster.UseMainDataRegisters) >> 4 == 1 ? (int)Enums.EnumDataStorage.Unit : (int)Enums.EnumDataStorage.Core;
            cmbDataStorage.SelectedIndex = iDataStorageIndex;
            // The storage handler is detached, called once directly with null arguments and then
            // reattached, so any SelectedIndexChanged raised while it runs does not call it again.
            // The index itself is set just above, while the handler is still attached.
            cmbDataStorage.SelectedIndexChanged -= fasDeviceSettingsTabCode.cmbDataStorage_SelectedIndexChanged;
            fasDeviceSettingsTabCode.cmbDataStorage_SelectedIndexChanged(null, null);
            cmbDataStorage.SelectedIndexChanged += fasDeviceSettingsTabCode.cmbDataStorage_SelectedIndexChanged;
            // The RunLEDSetting bits are shifted right by three, and the LED box is checked for
            // any result other than Disable.
            byte runLEDSettings = (byte)((((FAS_FC5A_Brick)objFAS).ASInterfaceMaster & (byte)Enums.EnumASInterfaceMaster.RunLEDSetting) >> 3);
            chkEnableRunLED.Checked = (runLEDSettings != (byte)Enums.EnumRunLEDSettings.Disable);
            // Called last, after the text boxes on every tab have been filled from objFAS.
            CheckTagNameAllTextBox();
            #endregion
        }

        #endregion
    }
}
