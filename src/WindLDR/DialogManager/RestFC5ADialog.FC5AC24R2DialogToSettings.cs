/*
 * Copies the controller settings dialog's controls and the form's cached per-group and per-port
 * arrays into objFAS, which is treated as FAS_FC5A_Brick throughout. Operand text boxes are
 * checked with TagValidator and Utility.ValidateInput, then turned into allocation numbers through
 * MonitorOperand. On the first validation failure the method sets canCloseBaseForm to false and
 * returns, so every field assigned before that point keeps its new value and every later field
 * keeps its old one. Besides objFAS, it writes two static GlobalFunctions flags and may clear
 * ModbusInfo.
 */
using System;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Windows.Forms;
using System.Net.NetworkInformation;

using DevComponents.DotNetBar;
using DevComponents.DotNetBar.SuperGrid;
using DevComponents.DotNetBar.Keyboard;
using DevComponents.DotNetBar.Rendering;


using WindLDR.UserControls;
using WindLDR.DataClasses;
using WindLDR.DataClasses.Online;
using WindLDR.DataClasses.PLCs;
using WindLDR.DataClasses.PLCs.FunctionAreaSettings;
using WindLDR.MessageHandler;
using WindLDR.PLCCommunication;
using WindLDR.WebPageEditor;

using WindLDR.Globals;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Enums;

using WindLDR.TagManager;

using WindLDR.ConfigurationManagement;




namespace WindLDR.DialogManager
{
    public partial class RestFC5ADialog : Form, IFASBaseTabs, IFASCommunicationGridTab, IFASKeyMatrixTab, IFASExternalDevicesTab, IFASProtectionTab, IFASDeviceSettingsTab, IFASSelfDiagnosticTab, IFASNetworkSettingsTab, IFASEmailSettingsTab, IFASNetworkManagementTab, IFASConnectionsTab, IFASWebServerTabCode
    {
        /// <summary>
        /// Runs straight down with no loops over areas, so each area block repeats the same
        /// validate, parse and store pattern. The two ushort locals are shared by all four area
        /// blocks and must be reset at the start of each block before they are reused.
        /// </summary>
        private void DialogDataToFunctionAreaSettingsDataForFC5AC24R2()
        {
            TagValidator objValidator = TagValidator.Instance;
            // 0xFFFF is the value stored for both ends of an area range when no range is selected,
            // so it is assigned before every area block.
            ushort firstOperand = 0xFFFF, lastOperand = 0xFFFF;

            /// Set the Input Settings.
            if (this.chkBoxUseStopInput.Checked == true)
            {
                // A stop or reset input that fails validation returns with
                // canCloseBaseForm false. Settings written before this point remain.
                string strInputOperand = string.Empty;
                // A return value of 1 is the only result treated as valid; on success
                // strInputOperand holds the operand text that MonitorOperand parses next.
                if (Utility.ValidateInput(objValidator, ref strInputOperand, this.txtStopInput, "I") != 1)
                {
                    this.canCloseBaseForm = false;
                    return;
                }
                // The allocation number is narrowed to a byte. When the stop input is not used,
                // 0xFF is stored in its place.
                MonitorOperand objMonitorOperand = new MonitorOperand(strInputOperand);
                ((FAS_FC5A_Brick)objFAS).StopInput = (byte)objMonitorOperand.AllocationNumber;    
            }
            else
                ((FAS_FC5A_Brick)objFAS).StopInput = 0xFF;

            // Reset input follows the stop input pattern: a validated "I" operand stored as a
            // byte, or 0xFF when unused.
            if (this.chkBoxUseResetInput.Checked == true)
            {
                string strInputOperand = string.Empty;
                if (Utility.ValidateInput(objValidator, ref strInputOperand, this.txtResetInput, "I") != 1)
                {
                    this.canCloseBaseForm = false;
                    return;
                }
                MonitorOperand objMonitorOperand = new MonitorOperand(strInputOperand);
                ((FAS_FC5A_Brick)objFAS).ResetInput = (byte)objMonitorOperand.AllocationNumber;
            }
            else
                ((FAS_FC5A_Brick)objFAS).ResetInput = 0xFF;

            /// Set the Run/Stop selection.
            if (this.rBtnRun.Checked)
                ((FAS_FC5A_Brick)objFAS).RunStopSelectionAtError = 0;
            else
                ((FAS_FC5A_Brick)objFAS).RunStopSelectionAtError = 1;

            // Each power-up choice also sets SystemVersion: keep previous state gives 0 and 1,
            // force run gives 1 and 5, force stop gives 2 and 5. If none of the three buttons is
            // checked, both fields keep their previous values.
            if (this.rbtnKeepPreviousState.Checked)
            {
                ((FAS_FC5A_Brick)objFAS).RunStopSelectionAtPowerUp = 0;
                ((FAS_FC5A_Brick)objFAS).SystemVersion = 1;
            }
            else if (this.rbtnForceRun.Checked)
            {
                ((FAS_FC5A_Brick)objFAS).RunStopSelectionAtPowerUp = 1;
                ((FAS_FC5A_Brick)objFAS).SystemVersion = 5;
            }
            else if (this.rbtnForceStop.Checked)
            {
                ((FAS_FC5A_Brick)objFAS).RunStopSelectionAtPowerUp = 2;
                ((FAS_FC5A_Brick)objFAS).SystemVersion = 5;
            }
            /// Area Settings
            /// 1. Internal Relay.
            lastOperand = 0xFFFF;
            // With both ends at 0xFFFF, the Clear choice below stores 0xFFFF to 0xFFFF as the
            // internal relay range.
            firstOperand = lastOperand;
            // The Clear branch is empty on purpose so that the sentinel range from the two lines
            // above is what gets stored.
            if (this.rBtnInternalRelayClear.Checked == true)
            {
            }
            else if (this.rBtnInternalRelayKeep.Checked == true)
            {
                // Keep covers the whole area, from 0 up to the last operand number the utility
                // reports for internal relays.
                firstOperand = 0;
                lastOperand = this.utility.GetLastOperandNumberForKeepClear(EnumOperandTypes.InternalRelay, 0);
            }
            else
            {
                // The same string is reused for the start box and then the end box. The start
                // value is parsed before the end box is validated, so a bad end value still
                // returns with nothing written for this area.
                string strInternalRelayOperand = string.Empty;
                if (Utility.ValidateInput(objValidator, ref strInternalRelayOperand, this.txtRelayStartRange, "M") != 1)
                {
                    this.canCloseBaseForm = false;
                    return;
                }
                MonitorOperand objMonitorOperand = new MonitorOperand(strInternalRelayOperand);
                firstOperand = (ushort)objMonitorOperand.AllocationNumber;
                if (Utility.ValidateInput(objValidator, ref strInternalRelayOperand, this.txtRelayEndRange, "M") != 1)
                {
                    this.canCloseBaseForm = false;
                    return;
                }
                objMonitorOperand = new MonitorOperand(strInternalRelayOperand);
                lastOperand = (ushort)objMonitorOperand.AllocationNumber;
                // The stored range is always ascending. For example, allocation numbers 40 for the
                // start and 8 for the end are stored as first 8 and last 40.
                if (firstOperand > lastOperand)
                    Utility.Swap(ref firstOperand, ref lastOperand);
            }
            ((FAS_FC5A_Brick)objFAS).InternalRelayFirstOperand = firstOperand;
            ((FAS_FC5A_Brick)objFAS).InternalRelayLastOperand = lastOperand;


            // Shift registers use the same layout as internal relays: Clear keeps the 0xFFFF
            // sentinel, Keep spans the full area, and the custom range is read from "R" operands.
            lastOperand = 0xFFFF;
            firstOperand = lastOperand;
            if (this.rBtnShiftRegisterClear.Checked == true)
            {
            }
            else if (this.rBtnShiftRegisterKeep.Checked == true)
            {
                firstOperand = 0;
                lastOperand = this.utility.GetLastOperandNumberForKeepClear(EnumOperandTypes.ShiftRegister, 0);
            }
            else
            {
                string strShiftRegisterOperand = string.Empty;
                if (Utility.ValidateInput(objValidator, ref strShiftRegisterOperand, this.txtShiftRegStartRange, "R") != 1)
                {
                    this.canCloseBaseForm = false;
                    return;
                }
                MonitorOperand objMonitorOperand = new MonitorOperand(strShiftRegisterOperand);
                firstOperand = (ushort)objMonitorOperand.AllocationNumber;
                if (Utility.ValidateInput(objValidator, ref strShiftRegisterOperand, this.txtShiftRegEndRange, "R") != 1)
                {
                    this.canCloseBaseForm = false;
                    return;
                }
                objMonitorOperand = new MonitorOperand(strShiftRegisterOperand);
                lastOperand = (ushort)objMonitorOperand.AllocationNumber;
                if (firstOperand > lastOperand)
                    Utility.Swap(ref firstOperand, ref lastOperand);
            }
                        
            ((FAS_FC5A_Brick)objFAS).ShiftRegisterFirstOperand = firstOperand;
            ((FAS_FC5A_Brick)objFAS).ShiftRegisterLastOperand = lastOperand;



            // For counters the roles are reversed. Keep is the empty branch that stores the 0xFFFF
            // sentinel, and Clear stores the full range from 0.
            lastOperand = 0xFFFF;
            firstOperand = lastOperand;
            if (this.rBtnCounterKeep.Checked == true)
            {
            }
            else if (this.rBtnCounterClear.Checked == true)
            {
                firstOperand = 0;
                lastOperand = this.utility.GetLastOperandNumberForKeepClear(EnumOperandTypes.Counter, 0);
            }
            else
            {
                string strCounterOperand = string.Empty;
                if (Utility.ValidateInput(objValidator, ref strCounterOperand, this.txtCounterStartRange, "C") != 1)
                {
                    this.canCloseBaseForm = false;
                    return;
                }
                MonitorOperand objMonitorOperand = new MonitorOperand(strCounterOperand);
                firstOperand = (ushort)objMonitorOperand.AllocationNumber;
                if (Utility.ValidateInput(objValidator, ref strCounterOperand, this.txtCounterEndRange, "C") != 1)
                {
                    this.canCloseBaseForm = false;
                    return;
                }
                objMonitorOperand = new MonitorOperand(strCounterOperand);
                lastOperand = (ushort)objMonitorOperand.AllocationNumber;
                if (firstOperand > lastOperand)
                    Utility.Swap(ref firstOperand, ref lastOperand);
            }

            ((FAS_FC5A_Brick)objFAS).CounterFirstOperand = firstOperand;
            ((FAS_FC5A_Brick)objFAS).CounterLastOperand = lastOperand;


            // Data registers follow the counter layout: Keep stores the sentinel, Clear stores the
            // full range, and the custom range uses "D" operands.
            lastOperand = 0xFFFF;
            firstOperand = lastOperand;
            if (this.rBtnDataRegisterKeep.Checked == true)
            {
            }
            else if (this.rBtnDataRegisterClear.Checked == true)
            {
                firstOperand = 0;
                lastOperand = this.utility.GetLastOperandNumberForKeepClear(EnumOperandTypes.DataRegister, 0);
            }
            else
            {
                string strDataOperand = string.Empty;
                if (Utility.ValidateInput(objValidator, ref strDataOperand, this.txtDataRegStartRange, "D") != 1)
                {
                    this.canCloseBaseForm = false;
                    return;
                }
                MonitorOperand objMonitorOperand = new MonitorOperand(strDataOperand);
                firstOperand = (ushort)objMonitorOperand.AllocationNumber;
                if (Utility.ValidateInput(objValidator, ref strDataOperand, this.txtDataRegEndRange, "D") != 1)
                {
                    this.canCloseBaseForm = false;
                    return;
                }
                objMonitorOperand = new MonitorOperand(strDataOperand);
                lastOperand = (ushort)objMonitorOperand.AllocationNumber;
                if (firstOperand > lastOperand)
                    Utility.Swap(ref firstOperand, ref lastOperand);
            }
            ((FAS_FC5A_Brick)objFAS).DataRegisterFirstOperand = firstOperand;
            ((FAS_FC5A_Brick)objFAS).DataRegisterLastOperand = lastOperand;

            //Set Input Function Group1
            int iCurrentIndex = this.cmbGroup1.SelectedIndex;
            // Index 0 zeroes the group byte. Every other index keeps some existing bits and sets
            // bit 7. Index 1 keeps bits 2 to 5 (mask 0x3C) and ORs in 0xC8. For example, 0x17
            // becomes 0x14 after the mask and 0xDC after the OR. Index 2 and any higher index keep
            // only bits 0 and 1, then OR in 0x84 or 0x80.
            switch (iCurrentIndex)
            {
                case 0:
                    this.arrInputFunction[0] = 00;
                    break;
                case 1:
                    this.arrInputFunction[0] &= (0x3C);
                    this.arrInputFunction[0] |= (0xC8);
                    break;
                case 2:
                    this.arrInputFunction[0] &= (0x03);
                    this.arrInputFunction[0] |= (0x84);
                    break;
                default:
                    this.arrInputFunction[0] &= (0x03);
                    this.arrInputFunction[0] |= (0x80);
                    break;
            }

            ((FAS_FC5A_Brick)objFAS).SpecialInputGroup1 = this.arrInputFunction[0];
            ((FAS_FC5A_Brick)objFAS).HSCComparisonOutputGroup1 = this.arrHscOutput[0];

            //Set Input Function Group2
            this.arrInputFunction[1] &= 0x3B;
            // Group 2 is masked with 0x3B just before the switch, which clears bits 2, 6 and 7
            // first. Its index 1 case then uses mask 0x38 instead of group 1's 0x3C. For example,
            // 0xFF becomes 0x3B, then 0x38, then 0xF8 after ORing in 0xC8.
            iCurrentIndex = this.cmbGroup2.SelectedIndex;
            switch (iCurrentIndex)
            {
                case 0:
                    this.arrInputFunction[1] = 00;
                    break;
                case 1:
                    // Bit 2 is already cleared by the mask 0x38 here, so for groups 2 and 3 bit 2
                    // ends up set only through the 0xC8 and 0x84 constants.
                    this.arrInputFunction[1] &= (0x38);
                    this.arrInputFunction[1] |= (0xC8);
                    break;
                case 2:
                    this.arrInputFunction[1] &= (0x03);
                    this.arrInputFunction[1] |= (0x84);
                    break;
                default:
                    this.arrInputFunction[1] &= (0x03);
                    this.arrInputFunction[1] |= (0x80);
                    break;
            }
            ((FAS_FC5A_Brick)objFAS).SpecialInputGroup2 = this.arrInputFunction[1];
            ((FAS_FC5A_Brick)objFAS).HSCComparisonOutputGroup2 = this.arrHscOutput[1];

            //Set Input Function Group3
            this.arrInputFunction[2] &= 0x3B;
            // Group 3 repeats group 2 exactly, including the 0x3B pre-mask and the 0x38 mask for
            // index 1.
            iCurrentIndex = this.cmbGroup3.SelectedIndex;
            switch (iCurrentIndex)
            {
                case 0:
                    this.arrInputFunction[2] = 00;
                    break;
                case 1:
                    this.arrInputFunction[2] &= (0x38);
                    this.arrInputFunction[2] |= (0xC8);
                    break;
                case 2:
                    this.arrInputFunction[2] &= (0x03);
                    this.arrInputFunction[2] |= (0x84);
                    break;
                default:
                    this.arrInputFunction[2] &= (0x03);
                    this.arrInputFunction[2] |= (0x80);
                    break;
            }
            ((FAS_FC5A_Brick)objFAS).SpecialInputGroup3 = this.arrInputFunction[2];
            ((FAS_FC5A_Brick)objFAS).HSCComparisonOutputGroup3 = this.arrHscOutput[2];

            //Set Input Function Group4
            iCurrentIndex = this.cmbGroup4.SelectedIndex;
            // Group 4 matches group 1: it has no pre-mask and uses 0x3C for index 1. The resulting
            // byte goes out together with the HSC output byte cached for this group.
            switch (iCurrentIndex)
            {
                case 0:
                    this.arrInputFunction[3] = 00;
                    break;
                case 1:
                    this.arrInputFunction[3] &= (0x3C);
                    this.arrInputFunction[3] |= (0xC8);
                    break;
                case 2:
                    this.arrInputFunction[3] &= (0x03);
                    this.arrInputFunction[3] |= (0x84);
                    break;
                default:
                    this.arrInputFunction[3] &= (0x03);
                    this.arrInputFunction[3] |= (0x80);
                    break;
            }
            ((FAS_FC5A_Brick)objFAS).SpecialInputGroup4 = this.arrInputFunction[3];
            ((FAS_FC5A_Brick)objFAS).HSCComparisonOutputGroup4 = this.arrHscOutput[3];


            /// Set the User Timer Interrupt.
            if (this.chkUserTimerInterrupt.Checked == true)
                ((FAS_FC5A_Brick)objFAS).TimerInterruptInterval = (byte)Math.Round((decimal)this.nudTimerInterval.Value, MidpointRounding.AwayFromZero);
            else
                ((FAS_FC5A_Brick)objFAS).TimerInterruptInterval = 0x00;

            /// Setting the communication settings for port one.
            ((FAS_FC5A_Brick)objFAS).CommunicationParametersPort1 = Utility.ReturnUInt32(this.arrCommSelectInput[0],
                this.arrCommTimeOver[0], this.arrCommFormat[0], this.arrCommMode[0]);
            ((FAS_FC5A_Brick)objFAS).CommunicationDeviceNoPort1 = this.arrCommDevice[0];

            /// Setting the communication settings for port two.
            ((FAS_FC5A_Brick)objFAS).CommunicationParametersPort2 = Utility.ReturnUInt32(this.arrCommSelectInput[1],
                this.arrCommTimeOver[1], this.arrCommFormat[1], this.arrCommMode[1]);
            ((FAS_FC5A_Brick)objFAS).CommunicationDeviceNoPort2 = this.arrCommDevice[1];

            ((FAS_FC5A_Brick)objFAS).CommunicationSettingsPort3 = new byte[] { arrCommSelectInput[2], arrCommTimeOver[2],
                arrCommFormat[2], arrCommMode[2], arrCommDevice[2] };
            ((FAS_FC5A_Brick)objFAS).CommunicationSettingsPort4 = new byte[] { arrCommSelectInput[3], arrCommTimeOver[3],
                arrCommFormat[3], arrCommMode[3], arrCommDevice[3] };
            ((FAS_FC5A_Brick)objFAS).CommunicationSettingsPort5 = new byte[] { arrCommSelectInput[4], arrCommTimeOver[4],
                arrCommFormat[4], arrCommMode[4], arrCommDevice[4] };

            ((FAS_FC5A_Brick)objFAS).CommunicationOptions3 = new byte[] { arrCommOptions[2, 0], arrCommOptions[2, 1] };
            ((FAS_FC5A_Brick)objFAS).CommunicationOptions4 = new byte[] { arrCommOptions[3, 0], arrCommOptions[3, 1] };
            ((FAS_FC5A_Brick)objFAS).CommunicationOptions5 = new byte[] { arrCommOptions[4, 0], arrCommOptions[4, 1] };

            /// Setting the Slave Addresses.

            ((FAS_FC5A_Brick)objFAS).DatalinkCommunicationSettings = arrSlaves;



            // ModbusInfo is kept only while port 2's mode byte is 0x60, 0x70 or 0x80. Any other
            // mode clears it.
            if ((this.arrCommMode[1] != 0x60) && (this.arrCommMode[1] != 0x70) && (this.arrCommMode[1] != 0x80))
            {
                // This clear affects the shared ModbusInfo collection, not objFAS, so it takes
                // effect even though the settings object is not saved by this method.
                ModbusInfo.Clear();
            }



            /// Setting the Periodic Refusher I/O Refresh.

            ((FAS_FC5A_Brick)objFAS).IsRefreshIn10msSelected = this.rdoEvery10Ms.Checked;

            ((FAS_FC5A_Brick)objFAS).IsClearDRsForSlaveAddresses = this.chkClearDRsForSlaveAddress.Checked;

            /// Setting the Input Filters.
            if (this.cmbInputFilterGroup1.SelectedIndex == 0)
                ((FAS_FC5A_Brick)objFAS).InputFilterGroup1 = 0x0;
            else
                ((FAS_FC5A_Brick)objFAS).InputFilterGroup1 = (byte)(this.cmbInputFilterGroup1.SelectedIndex + 2);

            // Each input filter group uses the same mapping: index 0 stores 0, and any other index
            // stores the index plus 2. For example, index 1 stores 3 and index 4 stores 6.
            if (this.cmbInputFilterGroup2.SelectedIndex == 0)
                ((FAS_FC5A_Brick)objFAS).InputFilterGroup2 = 0x0;
            else
                ((FAS_FC5A_Brick)objFAS).InputFilterGroup2 = (byte)(this.cmbInputFilterGroup2.SelectedIndex + 2);

            // Group 3 filter uses the index-plus-2 mapping; nothing is stored for index values 1
            // and 2.
            if (this.cmbInputFilterGroup3.SelectedIndex == 0)
                ((FAS_FC5A_Brick)objFAS).InputFilterGroup3 = 0x0;
            else
                ((FAS_FC5A_Brick)objFAS).InputFilterGroup3 = (byte)(this.cmbInputFilterGroup3.SelectedIndex + 2);

            // Group 4 filter is mapped the same way as groups 1 to 3.
            if (this.cmbInputFilterGroup4.SelectedIndex == 0)
                ((FAS_FC5A_Brick)objFAS).InputFilterGroup4 = 0x0;
            else
                ((FAS_FC5A_Brick)objFAS).InputFilterGroup4 = (byte)(this.cmbInputFilterGroup4.SelectedIndex + 2);


            /// Set the Clock Cartridge Settings.

            ((FAS_FC5A_Brick)objFAS).ClockCartridgeAccuracy =
                (this.chkEnableClock.Checked == true) ? (byte)Math.Round((decimal)this.nudClockAdjustment.Value, MidpointRounding.AwayFromZero) : (byte)0xFF;


             /// Set the Protection Settings.

            ((FAS_FC5A_Brick)objFAS).UserProgramProtectionMode = 0x00;
            // The two flags collect what the protection combos ask for. Either write protection or
            // password-based read protection copies the password text, while the other read mode
            // only marks the first password byte.
            bool bSetPassword = false;
            bool bSetProtectRead = false;
            // Write protection index 1 sets bit 0 of the mode byte, which was reset to 0 just
            // above, so each call starts the mode from scratch.
            if (this.cmbProtectWriteProgram.SelectedIndex == 1)
            {
                ((FAS_FC5A_Brick)objFAS).UserProgramProtectionMode = (byte)(((FAS_FC5A_Brick)objFAS).UserProgramProtectionMode | 1);
                bSetPassword = true;
            }
            // Read index 2 sets bits 1 and 2 and needs no password text. Read index 1 sets only
            // bit 1 and requires the password. Any other index adds no read bits.
            if (this.cmbProtectReadProgram.SelectedIndex == 2)
            {
                ((FAS_FC5A_Brick)objFAS).UserProgramProtectionMode = (byte)(((FAS_FC5A_Brick)objFAS).UserProgramProtectionMode | 6);
                bSetProtectRead = true;
            }
            else if (this.cmbProtectReadProgram.SelectedIndex == 1)
            {
                ((FAS_FC5A_Brick)objFAS).UserProgramProtectionMode = (byte)(((FAS_FC5A_Brick)objFAS).UserProgramProtectionMode | 2);
                bSetPassword = true;
            }


            // The buffer starts as eight zero bytes, so with no protection selected the stored
            // password value is 0.
            byte[] bPassword = new byte[8];
            if (bSetPassword)
            {
                // The casts keep the low eight bits of each character. Characters after the eighth
                // are ignored, and shorter text is padded with zeros, so "abc" fills bytes 0 to 2
                // and leaves five zero bytes.
                char[] charPassWord = this.txtNewPassword.Text.ToCharArray();
                for (int i = 0; i < 8; i++)
                {
                    if (i < charPassWord.Length)
                        bPassword[i] = (byte)charPassWord[i];
                    else
                        bPassword[i] = 0x00;
                }
            }
            // The read-protect marker is ORed in after the password copy so it is not overwritten.
            // BitConverter then packs the eight bytes in the platform's byte order, so on
            // little-endian hardware bPassword[0] becomes the least significant byte.
            if (bSetProtectRead)
            {
                bPassword[0] = (byte)(bPassword[0] | 0x80);
            }

            ((FAS_FC5A_Brick)objFAS).UserProgramProtectionPassword = BitConverter.ToUInt64(bPassword, 0);
            ((FAS_FC5A_Brick)objFAS).ASInterfaceMaster = (byte)(this.chkASInterfaceMaster.Checked ? 1 : 0);
            // The download option adds bit 7 to the mode byte after the read and write bits, so it
            // combines with any protection choice.
            if (this.chkDownload.Checked)
                ((FAS_FC5A_Brick)objFAS).UserProgramProtectionMode = (byte)(((FAS_FC5A_Brick)objFAS).UserProgramProtectionMode | 0x80);


            // ASInterfaceMaster is used as a bit field after its plain assignment just above. That
            // assignment sets bit 0 from the AS-Interface checkbox and resets all other bits. The
            // ORs that follow add 0x80, 0x40, 0x10 and 0x08, so they must stay after it. For
            // example, with every option on and storage index 0 the byte is 0xD9.
            GlobalFunctions.IsEnableExtraDataRegister = this.chkEnableDataRegisters.Checked;
            if (this.chkEnableDataRegisters.Checked)
                ((FAS_FC5A_Brick)objFAS).ASInterfaceMaster = (byte)(((FAS_FC5A_Brick)objFAS).ASInterfaceMaster | 0x80);
            // Bit 6 is set from the clock cartridge checkbox, which is separate from the clock
            // accuracy byte written earlier.
            if (this.ChkUseClockCartridge.Checked)
                ((FAS_FC5A_Brick)objFAS).ASInterfaceMaster = (byte)(((FAS_FC5A_Brick)objFAS).ASInterfaceMaster | 0x40);
            ((FAS_FC5A_Brick)objFAS).ASInterfaceMaster = (byte)(((FAS_FC5A_Brick)objFAS).ASInterfaceMaster | (this.cmbDataStorage.SelectedIndex == 0 ? 0x10 : 0x00));
            // The global flag is the inverse of bit 4: storage index 0 sets 0x10 in the byte but
            // leaves IsEndianUpperWord false, and any other index does the reverse.
            GlobalFunctions.IsEndianUpperWord = this.cmbDataStorage.SelectedIndex != 0;
            ((FAS_FC5A_Brick)objFAS).ASInterfaceMaster = (byte)(((FAS_FC5A_Brick)objFAS).ASInterfaceMaster | (this.chkEnableRunLED.Checked ? 0x08 : 0x00));
        }
    }
}
