/*
 * Copies the FC5A book-settings dialog into the function-area object objFAS (as FAS_FC5A_Book),
 * step by step in a fixed order. Each step first checks the operand text through the shared
 * TagValidator and Utility.ValidateInput, then turns checkbox, radio and combo choices into bytes,
 * bit fields and packed integers. The method also updates state the dialog shares with its other
 * tabs: the per-group bytes in listHscParameters, serverConnections, clientConnections,
 * maintenanceServer and htModbusInfoLocal. It sets two global flags as well,
 * GlobalFunctions.IsEnableExtraDataRegister and IsEndianUpperWord. The network, email, connection
 * and web-server fields are written only when the PLC type is FC5A_D32S3.
 */
using System;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using WindLDR.DataClasses;
using WindLDR.DataClasses.Online;
using WindLDR.DataClasses.PLCs.FunctionAreaSettings;
using static WindLDR.DataClasses.PLCs.FunctionAreaSettings.ConnectionSettings;
using WindLDR.Globals.Constants;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.MonitorSimulationManager;
using WindLDR.TagManager;
using CommonInterfaces;

namespace WindLDR.DialogManager
{
    /// <summary>
    /// Rest Dialog of FC5A
    /// </summary>
    public partial class RestFC5ADialog : Form, IFASBaseTabs, IFASCommunicationGridTab, IFASKeyMatrixTab, IFASExternalDevicesTab, IFASProtectionTab, IFASDeviceSettingsTab, IFASSelfDiagnosticTab, IFASNetworkSettingsTab, IFASEmailSettingsTab, IFASNetworkManagementTab, IFASConnectionsTab, IFASWebServerTabCode
    {
        #region Private Methods

        /// <summary>
        /// Copies every control on the dialog into the FC5A function-area object (objFAS cast to
        /// FAS_FC5A_Book). Validation failures clear canCloseBaseForm and return early, so fields
        /// after the failing one keep their previous values while fields before it are already
        /// written.
        /// </summary>
        private void DialogDataToFunctionAreaSettingsDataForBook()
        {
            // One validator instance serves every ValidateInput call below; each call returns 1 on
            // success, and any other result stops the copy.
            TagValidator tagValidator = TagValidator.Instance;
            // uStart and uEnd are reused as the first/last operand pair for each operand block
            // below; every block sets them back to 0xFFFF before deciding.
            ushort uStart = 0xFFFF;
            ushort uEnd = 0xFFFF;
            // When the stop input is not used, StopInput gets 0xFF; otherwise it gets the byte
            // form of the validated input operand's allocation number.
            if (chkBoxUseStopInput.Checked)
            {
                // The validated text comes back through the ref argument, and MonitorOperand
                // parses it to get the allocation number.
                string szRngValStop = string.Empty;
                if (Utility.ValidateInput(tagValidator, ref szRngValStop, (TextBox)txtStopInput, "I") != 1)
                {
                    canCloseBaseForm = false;
                    return;
                }

                // Only the low byte of the allocation number is kept by the cast to byte.
                MonitorOperand localOperand = new MonitorOperand(szRngValStop);

                ((FAS_FC5A_Book)objFAS).StopInput = (byte)localOperand.AllocationNumber;
            }
            else
            {
                ((FAS_FC5A_Book)objFAS).StopInput = 0xFF;
            }
            // Same pattern as the stop input: unused gives 0xFF, used gives the validated "I"
            // operand's allocation number as a byte.
            if (chkBoxUseResetInput.Checked)
            {
                //Validate reset input
                string szRngValReset = string.Empty;
                if (Utility.ValidateInput(tagValidator, ref szRngValReset, (TextBox)txtResetInput, "I") != 1)
                {
                    canCloseBaseForm = false;
                    return;
                }
                var localOperand = new MonitorOperand(szRngValReset);
                ((FAS_FC5A_Book)objFAS).ResetInput = (byte)localOperand.AllocationNumber;
            }
            else
            {
                ((FAS_FC5A_Book)objFAS).ResetInput = 0xFF;
            }

            // Error behaviour is a single flag: 0 when Run is chosen, 1 for any other choice.
            if (rBtnRun.Checked)
            {
                ((FAS_FC5A_Book)objFAS).RunStopSelectionAtError = 0;
            }
            else
            {
                ((FAS_FC5A_Book)objFAS).RunStopSelectionAtError = 1;
            }
            // Power-up mode and SystemVersion are set together: keep previous state gives 0 and 1,
            // force run gives 1 and 5, force stop gives 2 and 5. If none of the three radios is
            // checked, both fields keep their old values.
            if (rbtnKeepPreviousState.Checked)
            {
                ((FAS_FC5A_Book)objFAS).RunStopSelectionAtPowerUp = 0;
                ((FAS_FC5A_Book)objFAS).SystemVersion = 1;
            }
            else if (rbtnForceRun.Checked)
            {
                ((FAS_FC5A_Book)objFAS).RunStopSelectionAtPowerUp = 1;
                ((FAS_FC5A_Book)objFAS).SystemVersion = 5;
            }
            else if (rbtnForceStop.Checked)
            {
                ((FAS_FC5A_Book)objFAS).RunStopSelectionAtPowerUp = 2;
                ((FAS_FC5A_Book)objFAS).SystemVersion = 5;
            }
            // Start from the 0xFFFF/0xFFFF pair; for internal relays that pair is what gets stored
            // when Clear is selected.
            int operandSize = 0xFFFF;

            uStart = (ushort)(operandSize);
            uEnd = (ushort)(operandSize);
            // For internal relays, Clear stores 0xFFFF/0xFFFF, Keep stores 0 up to the last relay
            // number reported by GetLastOperandNumberForKeepClear, and the remaining choice stores
            // the user's start and end operands.
            if (!rBtnInternalRelayClear.Checked)
            {
                if (rBtnInternalRelayKeep.Checked)
                {
                    uStart = 0;
                    uEnd = utility.GetLastOperandNumberForKeepClear(EnumOperandTypes.InternalRelay, 0);
                }
                else
                {
                    //Read Relay start range
                    string szRngValRelayStart = string.Empty;
                    // A failed start operand aborts before the end box is read, so neither relay
                    // field is written on this path.
                    if (Utility.ValidateInput(tagValidator, ref szRngValRelayStart, (TextBox)txtRelayStartRange, "M") != 1)
                    {
                        canCloseBaseForm = false;
                        return;
                    }

                    MonitorOperand localOperand = new MonitorOperand(szRngValRelayStart);
                    uStart = (ushort)(localOperand.AllocationNumber);
                    //Read Relay end range
                    string szRngValRelayEnd = szRngValRelayStart;
                    if (Utility.ValidateInput(tagValidator, ref szRngValRelayEnd, (TextBox)txtRelayEndRange, "M") != 1)
                    {
                        canCloseBaseForm = false;
                        return;
                    }

                    MonitorOperand localOperand2 = new MonitorOperand(szRngValRelayEnd);
                    uEnd = (ushort)(localOperand2.AllocationNumber);
                    // Reversed input is accepted and put in order: entering M20 as start and M10
                    // as end stores 10 as first and 20 as last.
                    if (uStart > uEnd)
                    {
                        Utility.Swap(ref uStart, ref uEnd);
                    }
                }
            }
            ((FAS_FC5A_Book)objFAS).InternalRelayFirstOperand = uStart;
            ((FAS_FC5A_Book)objFAS).InternalRelayLastOperand = uEnd;


            // Reset the pair for the shift-register block so no relay value carries over.
            operandSize = 0xFFFF;

            uStart = (ushort)(operandSize);
            uEnd = (ushort)(operandSize);

            // Shift registers follow the relay rule: Clear gives 0xFFFF/0xFFFF, Keep gives the
            // full 0..last range, and the third choice gives the validated "R" start and end.
            if (!rBtnShiftRegisterClear.Checked)
            {
                if (rBtnShiftRegisterKeep.Checked)
                {
                    uStart = 0;
                    uEnd = utility.GetLastOperandNumberForKeepClear(EnumOperandTypes.ShiftRegister, 0);
                }
                else
                {
                    //Read Shift Register start range
                    string szRngValShStart = string.Empty;
                    if (Utility.ValidateInput(tagValidator, ref szRngValShStart, (TextBox)txtShiftRegStartRange, "R") != 1)
                    {
                        canCloseBaseForm = false;
                        return;
                    }

                    MonitorOperand localOperand = new MonitorOperand(szRngValShStart);
                    uStart = (ushort)(localOperand.AllocationNumber);

                    //Read Shift Regiser end range
                    string szRngValShEnd = szRngValShStart;
                    if (Utility.ValidateInput(tagValidator, ref szRngValShEnd, (TextBox)txtShiftRegEndRange, "R") != 1)
                    {
                        canCloseBaseForm = false;
                        return;
                    }

                    MonitorOperand localOperand2 = new MonitorOperand(szRngValShEnd);
                    uEnd = (ushort)(localOperand2.AllocationNumber);
                    // Same ordering as for relays: a start above the end is swapped, so first is
                    // never greater than last.
                    if (uStart > uEnd)
                    {
                        Utility.Swap(ref uStart, ref uEnd);
                    }
                }
            }
            ((FAS_FC5A_Book)objFAS).ShiftRegisterFirstOperand = uStart;
            ((FAS_FC5A_Book)objFAS).ShiftRegisterLastOperand = uEnd;

            // Reset the pair for the counter block.
            operandSize = 0xFFFF;

            uStart = (ushort)(operandSize);
            uEnd = (ushort)(operandSize);
            // For counters the roles are reversed compared with relays: Keep stores 0xFFFF/0xFFFF,
            // and Clear stores the full 0..last range. The third choice still stores the validated
            // "C" start and end in order.
            if (!rBtnCounterKeep.Checked)
            {
                if (rBtnCounterClear.Checked)
                {
                    uStart = 0;
                    uEnd = utility.GetLastOperandNumberForKeepClear(EnumOperandTypes.Counter, 0);
                }
                else
                {
                    //Read counter start range
                    string szRngValCtrStart = string.Empty;
                    if (Utility.ValidateInput(tagValidator, ref szRngValCtrStart, (TextBox)txtCounterStartRange, "C") != 1)
                    {
                        canCloseBaseForm = false;
                        return;
                    }

                    MonitorOperand localOperand = new MonitorOperand(szRngValCtrStart);
                    uStart = (ushort)(localOperand.AllocationNumber);
                    //Read Counter end range
                    string szRngValCtrEnd = szRngValCtrStart;
                    if (Utility.ValidateInput(tagValidator, ref szRngValCtrEnd, (TextBox)txtCounterEndRange, "C") != 1)
                    {
                        canCloseBaseForm = false;
                        return;
                    }

                    MonitorOperand localOperand2 = new MonitorOperand(szRngValCtrEnd);
                    uEnd = (ushort)(localOperand2.AllocationNumber);
                    // Swap keeps the stored counter range ascending whatever order the two boxes
                    // were filled in.
                    if (uStart > uEnd)
                    {
                        Utility.Swap(ref uStart, ref uEnd);
                    }
                }
            }
            ((FAS_FC5A_Book)objFAS).CounterFirstOperand = uStart;
            ((FAS_FC5A_Book)objFAS).CounterLastOperand = uEnd;


            // Reset the pair for the data-register block.
            operandSize = 0xFFFF;

            uStart = (ushort)(operandSize);
            uEnd = (ushort)(operandSize);

            // Data registers use the counter rule: Keep stores 0xFFFF/0xFFFF, Clear stores 0 up to
            // the last data register, and the third choice stores the validated "D" range.
            if (!rBtnDataRegisterKeep.Checked)
            {
                if (rBtnDataRegisterClear.Checked)
                {
                    uStart = 0;
                    uEnd = utility.GetLastOperandNumberForKeepClear(EnumOperandTypes.DataRegister, 0);
                }
                else
                {
                    //Read data register start range
                    string szRngValDgrStart = string.Empty;
                    if (Utility.ValidateInput(tagValidator, ref szRngValDgrStart, (TextBox)txtDataRegStartRange, "D") != 1)
                    {
                        canCloseBaseForm = false;
                        return;
                    }

                    MonitorOperand localOperand = new MonitorOperand(szRngValDgrStart);
                    uStart = (ushort)(localOperand.AllocationNumber);
                    //Read Data Register end range
                    string szRngValDgrEnd = szRngValDgrStart;
                    if (Utility.ValidateInput(tagValidator, ref szRngValDgrEnd, (TextBox)txtDataRegEndRange, "D") != 1)
                    {
                        canCloseBaseForm = false;
                        return;
                    }
                    MonitorOperand localOperand2 = new MonitorOperand(szRngValDgrEnd);
                    uEnd = (ushort)(localOperand2.AllocationNumber);
                    // A reversed data-register range is put in order here, as in the other three
                    // blocks.
                    if (uStart > uEnd)
                    {
                        Utility.Swap(ref uStart, ref uEnd);
                    }
                }
            }
            ((FAS_FC5A_Book)objFAS).DataRegisterFirstOperand = uStart;
            ((FAS_FC5A_Book)objFAS).DataRegisterLastOperand = uEnd;
            ///Group 1
            int cmbSelectionIndexGroup1 = cmbGroup1.SelectedIndex;

            // Only byte 0 of the group's parameter bytes depends on the mode. Index 0 zeroes it,
            // index 1 and 2 mask and set bits, and any other index goes to the default branch,
            // including -1 when nothing is selected.
            switch (cmbSelectionIndexGroup1)
            {
                case 0: //not used
                    {
                        listHscParameters[0][0] = 0;
                    }
                    break;
                case 1: //1 phase
                    {
                        // Keeps bits 2–5 and sets bits 6 and 7; for example 0xFF becomes 0x3C and
                        // then 0xFC, and 0x00 becomes 0xC0.
                        listHscParameters[0][0] &= 0x3C;
                        listHscParameters[0][0] |= 0xC0;
                    }
                    break;
                case 2: //2 phase
                    {
                        // Keeps bits 0–1 and sets bits 2 and 7; for example 0xFF becomes 0x03 and
                        // then 0x87, and 0x00 becomes 0x84.
                        listHscParameters[0][0] &= 0x03;
                        listHscParameters[0][0] |= 0x84;
                    }
                    break;
                default:
                    {
                        // Keeps bits 0–1 and sets bit 7, so 0xFF becomes 0x83. This branch also
                        // writes the same comparison bytes 2–11 as the block below.
                        listHscParameters[0][0] &= 0x03;
                        listHscParameters[0][0] |= 0x80;
                        listHscParameters[0][2] = 0x00;
                        listHscParameters[0][3] = 0x00;
                        listHscParameters[0][4] = 0xFF;
                        listHscParameters[0][5] = 0xFF;
                        listHscParameters[0][6] = 0xFF;
                        listHscParameters[0][7] = 0xFF;
                        listHscParameters[0][8] = 0xFF;
                        listHscParameters[0][9] = 0xFF;
                        listHscParameters[0][10] = 0xFF;
                        listHscParameters[0][11] = 0xFF;
                    }
                    break;
            }

            // For every mode except index 1, bytes 2 and 3 are zeroed and bytes 4–11 set to 0xFF.
            // The array must hold at least 12 bytes, because ToUInt32 at offset 0 reads bytes 0–3
            // and ToUInt64 at offset 4 reads bytes 4–11. On a non-1 mode the second value is
            // therefore 0xFFFFFFFFFFFFFFFF. Byte 1 is never changed here and goes into the first
            // value as it already stands.
            if (cmbGroup1.SelectedIndex != 1)
            {
                listHscParameters[0][2] = 0x00;
                listHscParameters[0][3] = 0x00;
                listHscParameters[0][4] = 0xFF;
                listHscParameters[0][5] = 0xFF;
                listHscParameters[0][6] = 0xFF;
                listHscParameters[0][7] = 0xFF;
                listHscParameters[0][8] = 0xFF;
                listHscParameters[0][9] = 0xFF;
                listHscParameters[0][10] = 0xFF;
                listHscParameters[0][11] = 0xFF;
            }

            ((FAS_FC5A_Book)objFAS).SpecialInputGroup1 = BitConverter.ToUInt32(listHscParameters[0], 0);
            ((FAS_FC5A_Book)objFAS).OverflowUnderflowComparisonOutputGroup1 = BitConverter.ToUInt64(listHscParameters[0], 4);


            ///Group 2
            cmbSelectionIndexGroup1 = cmbGroup2.SelectedIndex;

            // Group 2 is encoded into listHscParameters[1] with the same byte 0 masks as group 1.
            // The default branch here does not touch bytes 2–11; the block below still resets them
            // for any mode other than index 1.
            switch (cmbSelectionIndexGroup1)
            {
                case 0://not used
                    {
                        listHscParameters[1][0] = 0;
                    }
                    break;
                case 1://1 phase
                    {
                        listHscParameters[1][0] &= 0x3C;
                        listHscParameters[1][0] |= 0xC0;
                    }
                    break;
                case 2:
                    {
                        listHscParameters[1][0] &= 0x03;
                        listHscParameters[1][0] |= 0x84;
                    }
                    break;
                default:
                    {
                        listHscParameters[1][0] &= 0x03;
                        listHscParameters[1][0] |= 0x80;
                    }
                    break;
            }

            // Clear the group 2 comparison bytes unless the group is 1-phase, so the packed 64-bit
            // value is all ones in that case.
            if (cmbGroup2.SelectedIndex != 1)
            {
                listHscParameters[1][2] = 0x00;
                listHscParameters[1][3] = 0x00;
                listHscParameters[1][4] = 0xFF;
                listHscParameters[1][5] = 0xFF;
                listHscParameters[1][6] = 0xFF;
                listHscParameters[1][7] = 0xFF;
                listHscParameters[1][8] = 0xFF;
                listHscParameters[1][9] = 0xFF;
                listHscParameters[1][10] = 0xFF;
                listHscParameters[1][11] = 0xFF;
            }

            ((FAS_FC5A_Book)objFAS).SpecialInputGroup2 = BitConverter.ToUInt32(listHscParameters[1], 0);
            ((FAS_FC5A_Book)objFAS).OverflowUnderflowComparisonOutputGroup2 = BitConverter.ToUInt64(listHscParameters[1], 4);

            ///Group 3
            cmbSelectionIndexGroup1 = cmbGroup3.SelectedIndex;

            // Group 3 uses listHscParameters[2] with the same mode masks and the same reset of
            // bytes 2–11 for non-1 modes.
            switch (cmbSelectionIndexGroup1)
            {
                case 0:
                    {
                        listHscParameters[2][0] = 0;
                    }
                    break;
                case 1://1 phase
                    {
                        listHscParameters[2][0] &= 0x3C;
                        listHscParameters[2][0] |= 0xC0;
                    }
                    break;
                case 2://2 phase
                    {
                        listHscParameters[2][0] &= 0x03;
                        listHscParameters[2][0] |= 0x84;
                    }
                    break;
                default:
                    {
                        listHscParameters[2][0] &= 0x03;
                        listHscParameters[2][0] |= 0x80;
                    }
                    break;
            }

            // Apart from index 1, every mode leaves group 3 with zeroed bytes 2–3 and 0xFF in
            // bytes 4–11 before packing.
            if (cmbGroup3.SelectedIndex != 1)
            {
                listHscParameters[2][2] = 0x00;
                listHscParameters[2][3] = 0x00;
                listHscParameters[2][4] = 0xFF;
                listHscParameters[2][5] = 0xFF;
                listHscParameters[2][6] = 0xFF;
                listHscParameters[2][7] = 0xFF;
                listHscParameters[2][8] = 0xFF;
                listHscParameters[2][9] = 0xFF;
                listHscParameters[2][10] = 0xFF;
                listHscParameters[2][11] = 0xFF;
            }

            ((FAS_FC5A_Book)objFAS).SpecialInputGroup3 = BitConverter.ToUInt32(listHscParameters[2], 0);
            ((FAS_FC5A_Book)objFAS).OverflowUnderflowComparisonOutputGroup3 = BitConverter.ToUInt64(listHscParameters[2], 4);

            ///Group 4
            cmbSelectionIndexGroup1 = cmbGroup4.SelectedIndex;

            // Group 4 uses listHscParameters[3], encoded the same way as the other three groups.
            switch (cmbSelectionIndexGroup1)
            {
                case 0:
                    {
                        listHscParameters[3][0] = 0;
                    }
                    break;
                case 1://1 phase
                    {
                        listHscParameters[3][0] &= 0x3C;
                        listHscParameters[3][0] |= 0xC0;
                    }
                    break;
                case 2://2 phase
                    {
                        listHscParameters[3][0] &= 0x03;
                        listHscParameters[3][0] |= 0x84;
                    }
                    break;
                default:
                    {
                        listHscParameters[3][0] &= 0x03;
                        listHscParameters[3][0] |= 0x80;
                    }
                    break;
            }

            // Group 4 comparison bytes are reset for any mode except index 1, matching the other
            // groups.
            if (cmbGroup4.SelectedIndex != 1)
            {
                listHscParameters[3][2] = 0x00;
                listHscParameters[3][3] = 0x00;
                listHscParameters[3][4] = 0xFF;
                listHscParameters[3][5] = 0xFF;
                listHscParameters[3][6] = 0xFF;
                listHscParameters[3][7] = 0xFF;
                listHscParameters[3][8] = 0xFF;
                listHscParameters[3][9] = 0xFF;
                listHscParameters[3][10] = 0xFF;
                listHscParameters[3][11] = 0xFF;
            }

            ((FAS_FC5A_Book)objFAS).SpecialInputGroup4 = BitConverter.ToUInt32(listHscParameters[3], 0);
            ((FAS_FC5A_Book)objFAS).OverflowUnderflowComparisonOutputGroup4 = BitConverter.ToUInt64(listHscParameters[3], 4);

            //device settings
            if (chkUserTimerInterrupt.Checked)
            {
                ((FAS_FC5A_Book)objFAS).TimerInterruptInterval = (byte)Math.Round((decimal)nudTimerInterval.Value, MidpointRounding.AwayFromZero);
            }
            else
            {
                ((FAS_FC5A_Book)objFAS).TimerInterruptInterval = 0;
            }

            ((FAS_FC5A_Book)objFAS).CommunicationParametersPort1 = Utility.ReturnUInt32(arrCommSelectInput[0], arrCommTimeOver[0], arrCommFormat[0], arrCommMode[0]);
            ((FAS_FC5A_Book)objFAS).CommunicationDeviceNoPort1 = arrCommDevice[0];

            ((FAS_FC5A_Book)objFAS).CommunicationParametersPort2 = Utility.ReturnUInt32(arrCommSelectInput[1], arrCommTimeOver[1], arrCommFormat[1], arrCommMode[1]);
            ((FAS_FC5A_Book)objFAS).CommunicationDeviceNoPort2 = arrCommDevice[1];
            ((FAS_FC5A_Book)objFAS).CommunicationSettingsPort3 = new[] { arrCommSelectInput[2], arrCommTimeOver[2], arrCommFormat[2], arrCommMode[2], arrCommDevice[2] };
            ((FAS_FC5A_Book)objFAS).CommunicationSettingsPort4 = new[] { arrCommSelectInput[3], arrCommTimeOver[3], arrCommFormat[3], arrCommMode[3], arrCommDevice[3] };
            ((FAS_FC5A_Book)objFAS).CommunicationSettingsPort5 = new[] { arrCommSelectInput[4], arrCommTimeOver[4], arrCommFormat[4], arrCommMode[4], arrCommDevice[4] };
            ((FAS_FC5A_Book)objFAS).CommunicationSettingsPort6 = new[] { arrCommSelectInput[5], arrCommTimeOver[5], arrCommFormat[5], arrCommMode[5], arrCommDevice[5] };
            ((FAS_FC5A_Book)objFAS).CommunicationSettingsPort7 = new[] { arrCommSelectInput[6], arrCommTimeOver[6], arrCommFormat[6], arrCommMode[6], arrCommDevice[6] };

            ((FAS_FC5A_Book)objFAS).CommunicationOptions3 = new[] { arrCommOptions[2, 0], arrCommOptions[2, 1] };
            ((FAS_FC5A_Book)objFAS).CommunicationOptions4 = new[] { arrCommOptions[3, 0], arrCommOptions[3, 1] };
            ((FAS_FC5A_Book)objFAS).CommunicationOptions5 = new[] { arrCommOptions[4, 0], arrCommOptions[4, 1] };
            ((FAS_FC5A_Book)objFAS).CommunicationOptions6 = new[] { arrCommOptions[5, 0], arrCommOptions[5, 1] };
            ((FAS_FC5A_Book)objFAS).CommunicationOptions7 = new[] { arrCommOptions[6, 0], arrCommOptions[6, 1] };

            ((FAS_FC5A_Book)objFAS).DatalinkCommunicationSettings = arrSlaves;

            ((FAS_FC5A_Book)objFAS).IsRefreshIn10msSelected = rdoEvery10Ms.Checked;
            ((FAS_FC5A_Book)objFAS).IsClearDRsForSlaveAddresses = chkClearDRsForSlaveAddress.Checked;

            // Program capacity and the watchdog preset are written only for FC5A_D32S3, so other
            // types keep their previous Is128kbEnabled and WatchdogTimerSetting.
            if (GlobalFunctions.PLCType == EnumPLCTypes.FC5A_D32S3)
            {
                ((FAS_FC5A_Book)objFAS).Is128kbEnabled = (cmbProgramCapacity.SelectedIndex == 1);

                //watchdog timer settings
                int iWatchdogTimer = (cmbWatchdogTimerPreset.SelectedIndex * 2);

                // The preset is the combo index times two, with 0 raised to 1: index 0 gives 1,
                // index 1 gives 2, and index 3 gives 6.
                if (iWatchdogTimer == 0)
                {
                    iWatchdogTimer = 1;
                }
                ((FAS_FC5A_Book)objFAS).WatchdogTimerSetting = (byte)iWatchdogTimer;
            }

            // Filter index 0 stores 0, and any other index is shifted up by 2: index 1 gives 3 and
            // index 4 gives 6, so 1 and 2 are never stored. The same mapping is used for all four
            // groups.
            if (cmbInputFilterGroup1.SelectedIndex == 0)
            {
                ((FAS_FC5A_Book)objFAS).InputFilterGroup1 = 0;
            }
            else
            {
                ((FAS_FC5A_Book)objFAS).InputFilterGroup1 = (byte)(cmbInputFilterGroup1.SelectedIndex + 2);
            }
            if (cmbInputFilterGroup2.SelectedIndex == 0)
            {
                ((FAS_FC5A_Book)objFAS).InputFilterGroup2 = 0;
            }
            else
            {
                ((FAS_FC5A_Book)objFAS).InputFilterGroup2 = (byte)(cmbInputFilterGroup2.SelectedIndex + 2);
            }
            if (cmbInputFilterGroup3.SelectedIndex == 0)
            {
                ((FAS_FC5A_Book)objFAS).InputFilterGroup3 = 0;
            }
            else
            {
                ((FAS_FC5A_Book)objFAS).InputFilterGroup3 = (byte)(cmbInputFilterGroup3.SelectedIndex + 2);
            }
            if (cmbInputFilterGroup4.SelectedIndex == 0)
            {
                ((FAS_FC5A_Book)objFAS).InputFilterGroup4 = 0;
            }
            else
            {
                ((FAS_FC5A_Book)objFAS).InputFilterGroup4 = (byte)(cmbInputFilterGroup4.SelectedIndex + 2);
            }
            // The adjustment is rounded half away from zero (2.5 gives 3) before the byte cast,
            // and a disabled clock stores 0xFF. A decimal outside 0–255 would make the byte
            // conversion throw an OverflowException.
            if (chkEnableClock.Checked)
            {
                ((FAS_FC5A_Book)objFAS).ClockCartridgeAccuracy = (byte)Math.Round((decimal)nudClockAdjustment.Value, MidpointRounding.AwayFromZero);
            }
            else
            {
                ((FAS_FC5A_Book)objFAS).ClockCartridgeAccuracy = 0xFF;
            }

            ((FAS_FC5A_Book)objFAS).UserProgramProtectionMode = 0;
            // The protection mode is rebuilt from 0 each time. Bit 0 is for write protection, and
            // bit 1 is for read protection by password; read prohibition sets bits 1 and 2 (0x06)
            // instead. A password is collected only when one of the password options is chosen.
            bool isPasswordProtected = false;
            bool isReadProhibited = false;
            if (cmbProtectWriteProgram.SelectedIndex == 1)
            {
                ((FAS_FC5A_Book)objFAS).UserProgramProtectionMode |= 0x01;
                isPasswordProtected = true;
            }
            // Read prohibition (index 2) takes priority in this else-if chain, so bits 1–2 are
            // set, and the password stays empty unless write protection also asked for it.
            if (cmbProtectReadProgram.SelectedIndex == 2)
            {
                ((FAS_FC5A_Book)objFAS).UserProgramProtectionMode |= 0x06;
                isReadProhibited = true;
            }
            else if (cmbProtectReadProgram.SelectedIndex == 1)
            {
                ((FAS_FC5A_Book)objFAS).UserProgramProtectionMode |= 0x02;
                isPasswordProtected = true;
            }

            // The stored password is always exactly 8 bytes, and it stays all zero when no
            // password option is chosen.
            byte[] pwd = new byte[8];
            if (isPasswordProtected)
            {
                char[] ch = this.txtNewPassword.Text.ToCharArray();
                // Text is cut to 8 characters and padded with zero bytes; each char keeps only its
                // low byte. For example, "abc" becomes 61 62 63 00 00 00 00 00. BitConverter then
                // packs the 8 bytes in the host byte order, so pwd[0] is the lowest byte on a
                // little-endian machine.
                for (int i = 0; i < 8; i++)
                {
                    if (i < ch.Length)
                    {
                        pwd[i] = (byte)(ch[i]);
                    }
                    else
                    {
                        pwd[i] = 0;
                    }
                }
            }
            // Read prohibition is also flagged inside the password itself by setting the top bit
            // of its first byte, even when that byte holds a password character.
            if (isReadProhibited)
            {
                pwd[0] |= 0x80;
            }
            ((FAS_FC5A_Book)objFAS).UserProgramProtectionPassword = BitConverter.ToUInt64(pwd, 0);

            ((FAS_FC5A_Book)objFAS).ASInterfaceMaster = (byte)(chkASInterfaceMaster.Checked ? 1 : 0);

            // The download checkbox adds bit 7 to the protection mode after the password bits have
            // been decided.
            if (chkDownload.Checked)
            {
                ((FAS_FC5A_Book)objFAS).UserProgramProtectionMode |= 0x80;
            }

            //Mark all programs as modified when extra data registers get disabled
            if (objFAS.IsEnableExtraDataRegister() && !chkEnableDataRegisters.Checked)
            {
                // The stored extra-data-register state is read before the global flag is
                // overwritten just below. Only a change from enabled to unchecked marks every
                // program as modified.
                this.ladder.SetIsModifiedForAllPrograms(true);
            }

            //Enable Extra Data Registers
            GlobalFunctions.IsEnableExtraDataRegister = chkEnableDataRegisters.Checked;
            
            // ASInterfaceMaster is a bit field: bit 0 is the AS-Interface master checkbox, 0x80
            // extra data registers, 0x40 clock cartridge, 0x10 data storage index 0, and 0x08 the
            // run LED. Each step ORs onto the value written above.
            if (chkEnableDataRegisters.Checked)
            {
                ((FAS_FC5A_Book)objFAS).ASInterfaceMaster = (byte)(((FAS_FC5A_Book)objFAS).ASInterfaceMaster | 0x80);
            }

            //Use Clock Cartridge
            if (chkUseClockCartridge.Checked)
            {
                ((FAS_FC5A_Book)objFAS).ASInterfaceMaster = (byte)(((FAS_FC5A_Book)objFAS).ASInterfaceMaster | 0x40);
            }

            //Data Storage Selection
            ((FAS_FC5A_Book)objFAS).ASInterfaceMaster = (byte)(((FAS_FC5A_Book)objFAS).ASInterfaceMaster | (byte)(cmbDataStorage.SelectedIndex == 0 ? 0x10 : 0));

            // The global word-order flag is the opposite of the 0x10 bit set just above: index 0
            // sets the bit and clears the flag, and any other index does the reverse.
            GlobalFunctions.IsEndianUpperWord = cmbDataStorage.SelectedIndex != 0;
            
            ((FAS_FC5A_Book)objFAS).ASInterfaceMaster = (byte)(((FAS_FC5A_Book)objFAS).ASInterfaceMaster | (byte)(chkEnableRunLED.Checked ? 0x08 : 0));

            // Everything from here to the end is written only for FC5A_D32S3. Each string field is
            // converted into a byte array whose length is taken from the existing array, so those
            // arrays must already exist at their field sizes.
            if (GlobalFunctions.PLCType == EnumPLCTypes.FC5A_D32S3)
            {
                ((FAS_FC5A_Book)objFAS).NetworkHostName = GlobalFunctions.GetByteArrayFromString(txtNetworkHostName.Text, ((FAS_FC5A_Book)objFAS).NetworkHostName.Length);
                // IP assignment mode: manual gives 0, automatic gives 1, and neither checkbox
                // gives 2. The address, mask and gateway bytes are stored whatever the mode.
                if (chkIpAddressManual.Checked)
                {
                    ((FAS_FC5A_Book)objFAS).NetworkDhcpIp = 0x00;
                }
                else if (chkIpAddressAuto.Checked)
                {
                    ((FAS_FC5A_Book)objFAS).NetworkDhcpIp = 0x01;
                }
                else
                {
                    ((FAS_FC5A_Book)objFAS).NetworkDhcpIp = 0x02;
                }
                ((FAS_FC5A_Book)objFAS).NetworkIpAddress = this.txtIPAddress.GetAddressBytes();
                ((FAS_FC5A_Book)objFAS).NetworkSubnetMask = this.txtSubnetMask.GetAddressBytes();
                ((FAS_FC5A_Book)objFAS).NetworkDefaultGateway = this.txtDefaultGateway.GetAddressBytes();
                // DNS mode uses the same 0/1/2 mapping as the IP mode, and both DNS addresses are
                // always copied.
                if (chkDnsManual.Checked)
                {
                    ((FAS_FC5A_Book)objFAS).NetworkDhcpDns = 0x00;
                }
                else if (chkDnsAuto.Checked)
                {
                    ((FAS_FC5A_Book)objFAS).NetworkDhcpDns = 0x01;
                }
                else
                {
                    ((FAS_FC5A_Book)objFAS).NetworkDhcpDns = 0x02;
                }
                ((FAS_FC5A_Book)objFAS).NetworkPrimaryDns = this.txtPrimaryDns.GetAddressBytes();
                ((FAS_FC5A_Book)objFAS).NetworkSecondaryDns = this.txtSecondaryDns.GetAddressBytes();

                ((FAS_FC5A_Book)objFAS).SmtpServerAddress = GlobalFunctions.GetByteArrayFromString(txtSMTPServer.Text, ((FAS_FC5A_Book)objFAS).SmtpServerAddress.Length);
                ((FAS_FC5A_Book)objFAS).SenderEmailAddress = GlobalFunctions.GetByteArrayFromString(txtSenderEmail.Text, ((FAS_FC5A_Book)objFAS).SenderEmailAddress.Length);
                ((FAS_FC5A_Book)objFAS).SenderName = GlobalFunctions.GetByteArrayFromString(txtSenderName.Text, ((FAS_FC5A_Book)objFAS).SenderName.Length);
                // Without authentication, the account name and password are overwritten with the
                // encoding of an empty string at their full lengths, so earlier credentials do not
                // stay in the settings.
                if (chkUseAuthentication.Checked)
                {
                    ((FAS_FC5A_Book)objFAS).SmtpAuthSetting = 0x01;
                    ((FAS_FC5A_Book)objFAS).SmtpAccountName = GlobalFunctions.GetByteArrayFromString(txtAccountName.Text, ((FAS_FC5A_Book)objFAS).SmtpAccountName.Length);
                    ((FAS_FC5A_Book)objFAS).SmtpAccountPassword = GlobalFunctions.GetByteArrayFromString(txtAccountPassword.Text, ((FAS_FC5A_Book)objFAS).SmtpAccountPassword.Length);
                }
                else
                {
                    ((FAS_FC5A_Book)objFAS).SmtpAuthSetting = 0x00;
                    ((FAS_FC5A_Book)objFAS).SmtpAccountName = GlobalFunctions.GetByteArrayFromString(string.Empty, ((FAS_FC5A_Book)objFAS).SmtpAccountName.Length);
                    ((FAS_FC5A_Book)objFAS).SmtpAccountPassword = GlobalFunctions.GetByteArrayFromString(string.Empty, ((FAS_FC5A_Book)objFAS).SmtpAccountPassword.Length);
                }

                // When the data-register option is off, the checked flag is 0 and the stored
                // operand text is emptied; when on, the box text is converted to allocation-number
                // format.
                if (chkUseDRForEMailSettings.Checked)
                {
                    ((FAS_FC5A_Book)objFAS).IsUseDRToConfigureEmailSettingChecked = 1;
                    ((FAS_FC5A_Book)objFAS).UseDRToConfigureEmailSetting = GlobalFunctions.ConvertStringIntoAllocationNumberFormat(txtUseDRForEMailSettings.Text);
                }
                else
                {
                    ((FAS_FC5A_Book)objFAS).IsUseDRToConfigureEmailSettingChecked = 0;
                    ((FAS_FC5A_Book)objFAS).UseDRToConfigureEmailSetting = string.Empty;
                }

                EmailCharacterSet emailCharacterSet = EmailCharacterSet.UTF8;
                // The character set is chosen by comparing the selected item's text with localized
                // resource strings. Anything that matches none of them stays UTF8, and a null
                // SelectedItem would throw on ToString.
                if (cmbCharacterSet.SelectedItem.ToString() == xmlResourceManager.GetMLString("EMAIL_CHAR_SET_ASCII"))
                {
                    emailCharacterSet = EmailCharacterSet.ASCII;
                }
                else if (cmbCharacterSet.SelectedItem.ToString() == xmlResourceManager.GetMLString("EMAIL_CHAR_SET_JAPANESE"))
                {
                    emailCharacterSet = EmailCharacterSet.ISO2022JP;
                }
                else if (cmbCharacterSet.SelectedItem.ToString() == xmlResourceManager.GetMLString("CHAR_SET_CHINESE"))
                {
                    emailCharacterSet = EmailCharacterSet.GB2312;
                }
                else if (cmbCharacterSet.SelectedItem.ToString() == xmlResourceManager.GetMLString("CHAR_SET_EUROPEAN"))
                {
                    emailCharacterSet = EmailCharacterSet.ISO88591;
                }
                ((FAS_FC5A_Book)objFAS).EmailTextCharSet = emailCharacterSet;

                EmailTextEncodingType emailTextEncodingType = EmailTextEncodingType.None;
                // Only the Base64 resource text selects Base64; every other item leaves the
                // encoding as None.
                if (cmbEncodingType.SelectedItem.ToString() == xmlResourceManager.GetMLString("EMAIL_ENCODING_BASE64"))
                {
                    emailTextEncodingType = EmailTextEncodingType.Base64;
                }
                ((FAS_FC5A_Book)objFAS).EmailTextEncoding = emailTextEncodingType;

                EnumEmailDecimalSymbol decimalsymbol = EnumEmailDecimalSymbol.Period;
                // The decimal symbol is Comma only when the localized comma text is selected, and
                // Period otherwise.
                if (cmbDecimalSymbol.SelectedItem.ToString() == xmlResourceManager.GetMLString("DECIMAL_SYMBOL_COMMA"))
                {
                    decimalsymbol = EnumEmailDecimalSymbol.Comma;
                }
                ((FAS_FC5A_Book)objFAS).DecimalSymbol = decimalsymbol;

                // The separator is derived from the decimal-symbol combo: a comma decimal symbol
                // means a semicolon separator, as the separator box shows, and anything else means
                // TAB.
                EnumEmailSeperator seperator = EnumEmailSeperator.TabChar;
                if (cmbDecimalSymbol.SelectedItem.ToString() == xmlResourceManager.GetMLString("DECIMAL_SYMBOL_COMMA"))
                {
                    seperator = EnumEmailSeperator.Semicolon;
                }
                ((FAS_FC5A_Book)objFAS).Seperator = seperator;

                // With SNTP off, the server name is blanked at its full length and the date, time
                // and time zone are all zeroed.
                if (chkEnableSntpAdjustment.Checked)
                {
                    ((FAS_FC5A_Book)objFAS).SntpSetting = 0x01;
                    ((FAS_FC5A_Book)objFAS).SntpServerAddress = GlobalFunctions.GetByteArrayFromString(txtSntpServerName.Text, ((FAS_FC5A_Book)objFAS).SntpServerAddress.Length);
                    ((FAS_FC5A_Book)objFAS).SntpUpdateDate = (byte)cmbSntpAdjustDate.SelectedIndex;

                    // An update-date index of 0 forces the update time to 0, whatever the time
                    // combo shows. After that, the time zone is stored as (index − 12) × 4: index
                    // 12 gives 0 and index 13 gives 4. Index 11 gives −4, which the byte cast
                    // wraps to 252 in the default unchecked context.
                    if (cmbSntpAdjustDate.SelectedIndex == 0)
                    {
                        ((FAS_FC5A_Book)objFAS).SntpUpdateTime = 0;
                    }
                    else
                    {
                        ((FAS_FC5A_Book)objFAS).SntpUpdateTime = (byte)cmbSntpAdjustTime.SelectedIndex;
                    }
                    ((FAS_FC5A_Book)objFAS).SntpTimeZone = (byte)((cmbSntpTimezone.SelectedIndex - 12) * 4);

                }
                else
                {
                    ((FAS_FC5A_Book)objFAS).SntpSetting = 0x00;
                    ((FAS_FC5A_Book)objFAS).SntpServerAddress = GlobalFunctions.GetByteArrayFromString(string.Empty, ((FAS_FC5A_Book)objFAS).SntpServerAddress.Length);
                    ((FAS_FC5A_Book)objFAS).SntpUpdateDate = 0;
                    ((FAS_FC5A_Book)objFAS).SntpUpdateTime = 0;
                    ((FAS_FC5A_Book)objFAS).SntpTimeZone = 0;
                }

                ((FAS_FC5A_Book)objFAS).SmtpServerPort = (ushort)NudSMTPServerPort.Value;
                ((FAS_FC5A_Book)objFAS).SntpServerPort = (ushort)NudSNTPServerPort.Value;
                ((FAS_FC5A_Book)objFAS).PingTimeout = Convert.ToByte(nudPingTimeout.Value);

                // Turning the maintenance server off sets its connection count to 0. Turning it on
                // with a count of 0 restores 3, and any other existing count is kept.
                if (!chkMaintenanceServer.Checked)
                {
                    maintenanceServer.NumberOfConnections = 0;
                }
                else if (maintenanceServer.NumberOfConnections == 0)
                {
                    maintenanceServer.NumberOfConnections = 3;
                }

                ((FAS_FC5A_Book)objFAS).MaintenanceCommunicationServer = maintenanceServer;

                // The server grid must have at least 8 rows, each with a non-null
                // communication-type cell. Only rows whose type resolves to Maintenance are
                // reinitialized here; the other entries keep whatever serverConnections already
                // holds.
                for (int i = 0; i < 8; i++)
                {
                    string strSelectedItem = dgvServerConnections.Rows[i].Cells[ColConnectionCommunicationType].Value.ToString();
                    var selectedItemMode = GetConnectionCommunicationMode(dgvServerConnections, strSelectedItem);
                    if (CommunicationMode.Maintenance == selectedItemMode)
                    {
                        serverConnections[i].Initialize(selectedItemMode);
                    }
                }

                ((FAS_FC5A_Book)objFAS).ServerConnections = serverConnections;

                for (int i = 0; i < 3; i++)
                {
                    string strSelectedItem = this.dgvClientConnections.Rows[i].Cells[ColConnectionCommunicationType].Value.ToString();

                    // Client rows 0–2 are handled like server rows, resetting only Maintenance
                    // entries.
                    var selectedItemMode = GetConnectionCommunicationMode(dgvClientConnections, strSelectedItem);
                    if (CommunicationMode.Maintenance == selectedItemMode)
                    {
                        clientConnections[i].Initialize(selectedItemMode); //HostLink
                    }

                    // Modbus details for client rows are keyed after the 8 server rows, so client
                    // row 0 uses key 8. The entry is dropped whenever that row is no longer
                    // Modbus.
                    if (CommunicationMode.Modbus != selectedItemMode)
                    {
                        this.htModbusInfoLocal.Remove(i + 8);
                    }
                }
                ((FAS_FC5A_Book)objFAS).ClientConnections = clientConnections;

                ((FAS_FC5A_Book)objFAS).EnableDataRegisterMonitoring = ChkDataRegMonitoring.Checked;
                ((FAS_FC5A_Book)objFAS).MonitoringInterval = NudMonitoringInterval.Value;

                // Index 0 and 1 store the fixed tokens shown, and any other index stores the
                // selected item's own text as the redirect target.
                if (cmbRedirectTarget.SelectedIndex == 0)
                {
                    ((FAS_FC5A_Book)objFAS).RedirectLocation = "DISABLE_REDIRECT";
                }
                else if (cmbRedirectTarget.SelectedIndex == 1)
                {
                    ((FAS_FC5A_Book)objFAS).RedirectLocation = "SYSTEM_WEB_TOP_PAGE";
                }
                else
                {
                    ((FAS_FC5A_Book)objFAS).RedirectLocation = cmbRedirectTarget.SelectedItem.ToString();
                }

                ((FAS_FC5A_Book)objFAS).TrendMonitorInterval = NudTrendMonitorInterval.Value;
                ((FAS_FC5A_Book)objFAS).WebServerSelectedLanguage = cmbLanguage.SelectedItem.ToString();

                // An enabled web server stores 0x02, plus 0x01 when SSL is checked, so the options
                // byte is 2 or 3. Disabled stores 0 with the default credentials and the port
                // bytes {80, 0}. Those bytes are the same as BitConverter.GetBytes((ushort)80) on
                // a little-endian machine.
                if (chkEnableWebServer.Checked)
                {
                    ((FAS_FC5A_Book)objFAS).EnableWSOptions = 0x02;

                    //lsb bit is reserved to enable ssl 
                    ((FAS_FC5A_Book)objFAS).EnableWSOptions = (byte)(((FAS_FC5A_Book)objFAS).EnableWSOptions | (chkEnableSSL.Checked ? 0x01 : 0x00));
                    ((FAS_FC5A_Book)objFAS).WebServerUserName = GlobalFunctions.GetByteArrayFromString(this.txtWebServerUserName.Text, ((FAS_FC5A_Book)objFAS).WebServerUserName.Length);
                    ((FAS_FC5A_Book)objFAS).WebServerPassword = GlobalFunctions.GetByteArrayFromString(this.txtwebServerPassword.Text, ((FAS_FC5A_Book)objFAS).WebServerPassword.Length);
                    ((FAS_FC5A_Book)objFAS).WebServerPortNumber = BitConverter.GetBytes((ushort)nudWebServerPort.Value);
                }
                else
                {
                    ((FAS_FC5A_Book)objFAS).EnableWSOptions = 0x00;
                    ((FAS_FC5A_Book)objFAS).WebServerUserName = GlobalFunctions.GetByteArrayFromString(defaultUserName, ((FAS_FC5A_Book)objFAS).WebServerUserName.Length);
                    ((FAS_FC5A_Book)objFAS).WebServerPassword = GlobalFunctions.GetByteArrayFromString(defaultPassword, ((FAS_FC5A_Book)objFAS).WebServerPassword.Length);
                    ((FAS_FC5A_Book)objFAS).WebServerPortNumber = new byte[] { 80, 0x00 };
                }
            }
        }
        #endregion
    }
}
