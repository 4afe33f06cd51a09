/*
 * Validates what the user entered in this settings dialog and copies it into the function area
 * settings object, cast to FAS_FC5A_Brick. DialogDataToFunctionAreaSettingsData reads check boxes,
 * radio buttons, combo boxes and text boxes in a fixed order and writes each result to objFAS. It
 * merges the choices into per-group byte arrays (arrInputFunction, arrHscOutput, arrCommMode and
 * the other arrComm arrays) that live on the form and keep their values between calls. It stops at
 * the first operand text that fails validation, and any settings written before that point stay
 * written. IsAllInputedDatasOk runs the tab checks in order and calls CheckTagNameAllTextBox when
 * the stop/reset or keep check fails.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using WindLDR.Globals;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Enums;
using WindLDR.TagManager;
using WindLDR.DataClasses.Online;
using WindLDR.DataClasses.PLCs;
using WindLDR.DataClasses.PLCs.FunctionAreaSettings;
using WLRNV4CommonDialog;
using System.Data.OleDb;


namespace WindLDR.DialogManager
{
    public partial class FC5AC10C16Dialog : System.Windows.Forms.Form, IFASBaseTabs, IFASCommunicationGroupBoxTab, IFASExternalDevicesTab, IFASProtectionTab, IFASDeviceSettingsTab, IFASSelfDiagnosticTab
    {

        /// <summary>
        /// Passes each of the ten operand text boxes (stop, reset and the four start/end range
        /// pairs) through HelperFunctions.ConvertTagName with tagManager and writes the result back
        /// to the box. Its only caller here is IsAllInputedDatasOk, after the stop/reset or keep
        /// tab check fails.
        /// </summary>
        private void CheckTagNameAllTextBox()
        {
            txtStopInput.Text = HelperFunctions.ConvertTagName(tagManager, txtStopInput.Text);
            txtResetInput.Text = HelperFunctions.ConvertTagName(tagManager, txtResetInput.Text);
            txtDataRegEndRange.Text = HelperFunctions.ConvertTagName(tagManager, txtDataRegEndRange.Text);
            txtDataRegStartRange.Text = HelperFunctions.ConvertTagName(tagManager, txtDataRegStartRange.Text);
            txtRelayEndRange.Text = HelperFunctions.ConvertTagName(tagManager, txtRelayEndRange.Text);
            txtRelayStartRange.Text = HelperFunctions.ConvertTagName(tagManager, txtRelayStartRange.Text);
            txtShiftRegEndRange.Text = HelperFunctions.ConvertTagName(tagManager, txtShiftRegEndRange.Text);
            txtShiftRegStartRange.Text = HelperFunctions.ConvertTagName(tagManager, txtShiftRegStartRange.Text);
            txtCounterEndRange.Text = HelperFunctions.ConvertTagName(tagManager, txtCounterEndRange.Text);
            txtCounterStartRange.Text = HelperFunctions.ConvertTagName(tagManager, txtCounterStartRange.Text);

        }
        

		#region Stop/Reset , incorrect operand numbers ,input relay check
        /// <summary>
        /// Data assigned to Function area settings data
        /// </summary>
        private void DialogDataToFunctionAreaSettingsData()
        {
            // One validator instance is used by every ValidateInput call below, and a result of 1
            // is the only one treated as success.
            TagValidator validator = TagValidator.Instance;
            int iResult;

            // 0xffff is the default for a range start and end; each range section resets both to
            // it before choosing a value.
            UInt16 startOP=0xffff, endOP=0xffff;
			string txtSTopValidationString;
            // When checked, the stop input text must validate as an "I" operand. On failure the
            // method returns at once without changing canCloseBaseForm, and nothing after this
            // point is written.
            if (chkBoxUseStopInput.Checked)
            {
                txtSTopValidationString = String.Empty;
                iResult = Utility.ValidateInput(validator, ref txtSTopValidationString, txtStopInput, "I");
                if (iResult != 1)
                {
                    return;
                }
                // Only the allocation number of the validated operand is stored, cast to Byte;
                // when the box is unchecked, 0xff is stored instead.
                MonitorOperand mop = new MonitorOperand(txtSTopValidationString);
                ((FAS_FC5A_Brick)objFAS).StopInput = (Byte)mop.AllocationNumber;
            }
            else
            {
                ((FAS_FC5A_Brick)objFAS).StopInput = 0xff;
            }

            string txtResetValidationString;

            // Same pattern as the stop input: validate as "I", store the allocation number as a
            // Byte, or store 0xff when the box is unchecked.
            if (chkBoxUseResetInput.Checked)
            {
                txtResetValidationString = String.Empty;
                iResult = Utility.ValidateInput(validator, ref txtResetValidationString, txtResetInput, "I");
                if (iResult != 1)
                {
                    return;
                }
                MonitorOperand mop = new MonitorOperand(txtResetValidationString);
                ((FAS_FC5A_Brick)objFAS).ResetInput = (Byte)mop.AllocationNumber;
            }
            else
            {
                ((FAS_FC5A_Brick)objFAS).ResetInput = 0xff;
            }

            // Stores 0 when the run option is selected and 1 for any other choice.
            if (rBtnRun.Checked)
            {
                ((FAS_FC5A_Brick)objFAS).RunStopSelectionAtError = 0;
            }
            else
            {
                ((FAS_FC5A_Brick)objFAS).RunStopSelectionAtError = 1;
            }
            // Keep previous state gives 0 with SystemVersion 1, force run gives 1 and force stop
            // gives 2, both with SystemVersion 5. If none of the three is checked, neither
            // property is written and both keep their old values.
            if (rbtnKeepPreviousState.Checked)
            {
                ((FAS_FC5A_Brick)objFAS).RunStopSelectionAtPowerUp = 0;
                ((FAS_FC5A_Brick)objFAS).SystemVersion = 1;
            }
            else if (rbtnForceRun.Checked)
            {
                ((FAS_FC5A_Brick)objFAS).RunStopSelectionAtPowerUp = 1;
                ((FAS_FC5A_Brick)objFAS).SystemVersion = 5;
            }
            else if (rbtnForceStop.Checked)
            {
                ((FAS_FC5A_Brick)objFAS).RunStopSelectionAtPowerUp = 2;
                ((FAS_FC5A_Brick)objFAS).SystemVersion = 5;
            }

            // The range sections all follow one pattern. One option writes the 0xffff pair, one
            // writes 0 through the last operand number from GetLastOperandNumberForKeepClear, and
            // the third reads a start and end from text boxes.
            int defValue = 0xffff;
            endOP = (UInt16)defValue;
            startOP = (UInt16)defValue;

            // For internal relays, Clear writes the 0xffff pair unchanged and Keep writes 0
            // through the last internal relay operand.
            if (rBtnInternalRelayClear.Checked)
            {
            }
            else if (rBtnInternalRelayKeep.Checked)
            {
                startOP = 0;
                endOP = utility.GetLastOperandNumberForKeepClear(EnumOperandTypes.InternalRelay, 0);
            }
            else
            {
                // User range: start and end must both validate as "M" operands. A failure clears
                // canCloseBaseForm and returns, so this section and all later ones are not
                // written.
                string txtInternalRelayStartValidationString = String.Empty;
                iResult = Utility.ValidateInput(validator, ref txtInternalRelayStartValidationString, this.txtRelayStartRange, "M");
                if (iResult != 1)
                {
                    canCloseBaseForm = false;
                    return;
                }
                MonitorOperand mOp = new MonitorOperand(txtInternalRelayStartValidationString);
                startOP = (UInt16)mOp.AllocationNumber;

                string txtInternalRelayEndValidationString = String.Empty;
                iResult = Utility.ValidateInput(validator, ref txtInternalRelayEndValidationString, this.txtRelayEndRange, "M");
                if (iResult != 1)
                {
                    canCloseBaseForm = false;
                    return;
                }
                MonitorOperand mOp1 = new MonitorOperand(txtInternalRelayEndValidationString);
                endOP = (UInt16)mOp1.AllocationNumber;

                // The stored range is always ordered; for example, a start of 50 and an end of 10
                // are stored as first 10 and last 50.
                if (startOP > endOP)
                {
                    Utility.Swap(ref startOP, ref endOP);
                }
            }

            ((FAS_FC5A_Brick)objFAS).InternalRelayFirstOperand = startOP;
            ((FAS_FC5A_Brick)objFAS).InternalRelayLastOperand = endOP;

            // Shift registers use the same pattern as internal relays: Clear gives the 0xffff
            // pair, Keep gives 0 through the last shift register, and otherwise a user range of
            // "R" operands.
            defValue = 0xffff;
            endOP = (UInt16)defValue;
            startOP = (UInt16)defValue;
            if (rBtnShiftRegisterClear.Checked)
            {
            }
            else if (rBtnShiftRegisterKeep.Checked)
            {
                startOP = 0;
                endOP = utility.GetLastOperandNumberForKeepClear(EnumOperandTypes.ShiftRegister, 0);
            }
            else
            {
                string txtShiftRegisterStartValidationString = String.Empty;
                iResult = Utility.ValidateInput(validator, ref txtShiftRegisterStartValidationString, txtShiftRegStartRange, "R");
                if (iResult != 1)
                {
                    canCloseBaseForm = false;
                    return;
                }
                MonitorOperand mOp = new MonitorOperand(txtShiftRegisterStartValidationString);
                startOP = (UInt16)mOp.AllocationNumber;

                string txtShiftRegisterEndValidationString = String.Empty;
                iResult = Utility.ValidateInput(validator, ref txtShiftRegisterEndValidationString, txtShiftRegEndRange, "R");
                if (iResult != 1)
                {
                    canCloseBaseForm = false;
                    return;
                }
                MonitorOperand mOp1 = new MonitorOperand(txtShiftRegisterEndValidationString);
                endOP = (UInt16)mOp1.AllocationNumber;

                if (startOP > endOP)
                {
                    Utility.Swap(ref startOP, ref endOP);
                }
            }
            ((FAS_FC5A_Brick)objFAS).ShiftRegisterFirstOperand = startOP;
            ((FAS_FC5A_Brick)objFAS).ShiftRegisterLastOperand = endOP;

            defValue = 0xffff;
            endOP = (UInt16)defValue;
            startOP = (UInt16)defValue;
            // For counters the roles are the other way round: Keep writes the 0xffff pair and
            // Clear writes 0 through the last counter operand.
            if (rBtnCounterKeep.Checked)
            {

            }
            else if (rBtnCounterClear.Checked)
            {
                startOP = 0;
                endOP = utility.GetLastOperandNumberForKeepClear(EnumOperandTypes.Counter, 0);
            }
            else
            {
                // User counter range: both ends must validate as "C" operands. A failure clears
                // canCloseBaseForm and stops the method.
                string txtCounterStartValidationString = String.Empty;
                iResult = Utility.ValidateInput(validator, ref txtCounterStartValidationString, txtCounterStartRange, "C");
                if (iResult != 1)
                {
                    canCloseBaseForm = false;
                    return;
                }
                MonitorOperand mOp = new MonitorOperand(txtCounterStartValidationString);
                startOP = (UInt16)mOp.AllocationNumber;

                string txtCounterEndValidationString = String.Empty;
                iResult = Utility.ValidateInput(validator, ref txtCounterEndValidationString, txtCounterEndRange, "C");
                if (iResult != 1)
                {
                    canCloseBaseForm = false;
                    return;
                }
                MonitorOperand mOp1 = new MonitorOperand(txtCounterEndValidationString);
                endOP = (UInt16)mOp1.AllocationNumber;

                if (startOP > endOP)
                {
                    Utility.Swap(ref startOP, ref endOP);
                }
            }
            ((FAS_FC5A_Brick)objFAS).CounterFirstOperand = startOP;
            ((FAS_FC5A_Brick)objFAS).CounterLastOperand = endOP;

            defValue = 0xffff;
            endOP = (UInt16)defValue;
            startOP = (UInt16)defValue;
            // Data registers use the same order as counters: Keep gives the 0xffff pair and Clear
            // gives 0 through the last data register.
            if (rBtnDataRegisterKeep.Checked)
            {
            }
            else if (rBtnDataRegisterClear.Checked)
            {
                startOP = 0;
                endOP = utility.GetLastOperandNumberForKeepClear(EnumOperandTypes.DataRegister, 0);
            }
            else
            {
                // User data register range: both ends must validate as "D" operands, with the same
                // failure handling as the other ranges.
                string txtDataRegisterStartValidationString = String.Empty;
                iResult = Utility.ValidateInput(validator, ref txtDataRegisterStartValidationString, txtDataRegStartRange, "D");
                if (iResult != 1)
                {
                    canCloseBaseForm = false;
                    return;
                }
                MonitorOperand mOp = new MonitorOperand(txtDataRegisterStartValidationString);
                startOP = (UInt16)mOp.AllocationNumber;

                string txtDataRegisterEndValidationString = String.Empty;
                iResult = Utility.ValidateInput(validator, ref txtDataRegisterEndValidationString, txtDataRegEndRange, "D");
                if (iResult != 1)
                {
                    canCloseBaseForm = false;
                    return;
                }
                MonitorOperand mOp1 = new MonitorOperand(txtDataRegisterEndValidationString);
                endOP = (UInt16)mOp1.AllocationNumber;

                if (startOP > endOP)
                {
                    Utility.Swap(ref startOP, ref endOP);
                }
            }
            ((FAS_FC5A_Brick)objFAS).DataRegisterFirstOperand = startOP;
            ((FAS_FC5A_Brick)objFAS).DataRegisterLastOperand = endOP;

            // Builds the group 1 special input byte from its previous value. Index 0 zeroes it.
            // Index 1 keeps the bits in 0x3c and sets 0xc8, so 0x07 becomes 0xcc. Index 2 keeps
            // the bits in 0x03 and sets 0x84, so 0x07 becomes 0x87. Any other index keeps 0x03 and
            // sets 0x80.
            int selectedIndex = cmbGroup1.SelectedIndex;
            switch (selectedIndex)
            {
                case 0:
                    {
                        arrInputFunction[0] = 0;
                        break;
                    }
                case 1:
                    {
                        arrInputFunction[0] &= 0x3c;
                        arrInputFunction[0] |= 0xc8;
                        break;
                    }
                case 2:
                    {
                        arrInputFunction[0] &= 0x03;
                        arrInputFunction[0] |= 0x84;
                        break;
                    }
                default:
                    {
                        arrInputFunction[0] &= 0x03;
                        arrInputFunction[0] |= 0x80;
                        break;
                    }
            }
            ((FAS_FC5A_Brick)objFAS).SpecialInputGroup1 = arrInputFunction[0];
            ((FAS_FC5A_Brick)objFAS).HSCComparisonOutputGroup1 = arrHscOutput[0];
            // Groups 2 and 3 first mask with 0x3b, which clears bit 0x04 and the top two bits, and
            // case 1 masks with 0x38 instead of 0x3c. For example, 0xff becomes 0x3b, and then
            // case 1 gives 0x38 | 0xc8 = 0xf8.
            arrInputFunction[1] &= 0x3b;
            selectedIndex = cmbGroup2.SelectedIndex;
            switch (selectedIndex)
            {
                case 0:
                    {
                        arrInputFunction[1] = 0;
                        break;
                    }
                case 1:
                    {
                        arrInputFunction[1] &= 0x38;
                        arrInputFunction[1] |= 0xc8;
                        break;
                    }
                case 2:
                    {
                        arrInputFunction[1] &= 0x03;
                        arrInputFunction[1] |= 0x84;
                        break;
                    }
                default:
                    {
                        arrInputFunction[1] &= 0x03;
                        arrInputFunction[1] |= 0x80;
                        break;
                    }
            }
            ((FAS_FC5A_Brick)objFAS).SpecialInputGroup2 = arrInputFunction[1];
            ((FAS_FC5A_Brick)objFAS).HSCComparisonOutputGroup2 = arrHscOutput[1];

            // Group 3 uses the same masks and codes as group 2.
            arrInputFunction[2] &= 0x3b;
            selectedIndex = cmbGroup3.SelectedIndex;
            switch (selectedIndex)
            {
                case 0:
                    {
                        arrInputFunction[2] = 0;
                        break;
                    }
                case 1:
                    {
                        arrInputFunction[2] &= 0x38;
                        arrInputFunction[2] |= 0xc8;
                        break;
                    }
                case 2:
                    {
                        arrInputFunction[2] &= 0x03;
                        arrInputFunction[2] |= 0x84;
                        break;
                    }
                default:
                    {
                        arrInputFunction[2] &= 0x03;
                        arrInputFunction[2] |= 0x80;
                        break;
                    }
            }
            ((FAS_FC5A_Brick)objFAS).SpecialInputGroup3 = arrInputFunction[2];
            ((FAS_FC5A_Brick)objFAS).HSCComparisonOutputGroup3 = arrHscOutput[2];

            // Group 4 has no pre-mask and uses the same masks as group 1.
            selectedIndex = cmbGroup4.SelectedIndex;
            switch (selectedIndex)
            {
                case 0:
                    {
                        arrInputFunction[3] = 0;
                        break;
                    }
                case 1:
                    {
                        arrInputFunction[3] &= 0x3c;
                        arrInputFunction[3] |= 0xc8;
                        break;
                    }
                case 2:
                    {
                        arrInputFunction[3] &= 0x03;
                        arrInputFunction[3] |= 0x84;
                        break;
                    }
                default:
                    {
                        arrInputFunction[3] &= 0x03;
                        arrInputFunction[3] |= 0x80;
                        break;
                    }
            }

            ((FAS_FC5A_Brick)objFAS).SpecialInputGroup4 = arrInputFunction[3];
            ((FAS_FC5A_Brick)objFAS).HSCComparisonOutputGroup4 = arrHscOutput[3];

            // The interval is rounded half away from zero before the Byte cast, so 2.5 becomes 3;
            // an unchecked box stores 0.
            if (chkUserTimerInterrupt.Checked)
            {
                ((FAS_FC5A_Brick)objFAS).TimerInterruptInterval = (Byte)Math.Round((decimal)nudTimerInterval.Value, System.MidpointRounding.AwayFromZero);
            }
            else
            {
                ((FAS_FC5A_Brick)objFAS).TimerInterruptInterval = 0;
            }

            // Clears the upper nibble of the port 1 mode and keeps the lower one. It then ORs in a
            // protocol code found by comparing the selected item's text with localized resource
            // strings. A maintenance match, or no match at all, leaves the upper nibble 0.
            arrCommMode[0] &= 0x0f;
            if (cmbPort1.SelectedItem.ToString().Equals(xmlResourceManager.GetMLString("IDS_MAINTENANCE_PROTOCOL")))
            {
                arrCommMode[0] |= 0x00;
            }
            if (cmbPort1.SelectedItem.ToString().Equals(xmlResourceManager.GetMLString("IDS_USER_PROTOCOL")))
            {
                arrCommMode[0] |= 0x10;
            }
            if (cmbPort1.SelectedItem.ToString().Equals(xmlResourceManager.GetMLString("IDS_MODBUS_ASCII_SLAVE")))
            {
                arrCommMode[0] |= 0x50;
            }
            if (cmbPort1.SelectedItem.ToString().Equals(xmlResourceManager.GetMLString("IDS_MODBUS_RTU_SLAVE")))
            {
                arrCommMode[0] |= 0x40;
            }
            if (cmbPort1.SelectedItem.ToString().Equals(xmlResourceManager.GetMLString("IDS_MODBUS_TCP_SLAVE")))
            {
                arrCommMode[0] |= 0x90;
            }
            ((FAS_FC5A_Brick)objFAS).CommunicationParametersPort1 = Utility.ReturnUInt32(arrCommSelectInput[0], arrCommTimeOver[0], arrCommFormat[0], arrCommMode[0]);
            ((FAS_FC5A_Brick)objFAS).CommunicationDeviceNoPort1 = arrCommDevice[0];

            // Port 2 mode starts from 0 and is set from the combo index. Index 0, and any index
            // not listed, leave it 0. Index 2 sets the low bit 0x01. Indexes 5 and 6 map to 0x50
            // and 0x40, and 7 and 8 map to 0x70 and 0x60.
            arrCommMode[1] = 0;
            selectedIndex = cmbPort2.SelectedIndex;
            switch (selectedIndex)
            {
                case 1:
                    {
                        arrCommMode[1] |= 0x10;
                        break;
                    }
                case 2:
                    {
                        arrCommMode[1] |= 0x01;
                        break;
                    }
                case 3:
                    {
                        arrCommMode[1] |= 0x20;
                        break;
                    }
                case 4:
                    {
                        arrCommMode[1] |= 0x30;
                        break;
                    }
                case 6:
                    {
                        arrCommMode[1] |= 0x40;
                        break;
                    }
                case 5:
                    {
                        arrCommMode[1] |= 0x50;
                        break;
                    }
                case 8:
                    {
                        arrCommMode[1] |= 0x60;
                        break;
                    }
                case 7:
                    {
                        arrCommMode[1] |= 0x70;
                        break;
                    }
                case 9:
                    {
                        arrCommMode[1] |= 0x80;
                        break;
                    }
                case 10:
                    {
                        arrCommMode[1] |= 0x90;
                        break;
                    }
            }
            ((FAS_FC5A_Brick)objFAS).CommunicationParametersPort2 = Utility.ReturnUInt32(arrCommSelectInput[1], arrCommTimeOver[1], arrCommFormat[1], arrCommMode[1]);
            ((FAS_FC5A_Brick)objFAS).CommunicationDeviceNoPort2 = arrCommDevice[1];
            ((FAS_FC5A_Brick)objFAS).DatalinkCommunicationSettings = arrSlaves;

            // ModbusInfo is kept only when port 2 mode is 0x60, 0x70 or 0x80 (indexes 8, 7 and 9);
            // any other mode clears it.
            if (arrCommMode[1] != 0x60 && arrCommMode[1] != 0x70 && arrCommMode[1] != 0x80)
            {
                ModbusInfo.Clear();
            }
            // Clearing first means the Hashtable.Add calls cannot fail on keys left from an
            // earlier call; the actual table ends up holding exactly the local entries.
            htModbusInfoActual.Clear();
            foreach (DictionaryEntry entry in htModbusInfoLocal)
            {
                htModbusInfoActual.Add(entry.Key, entry.Value);
            }
            ((FAS_FC5A_Brick)objFAS).IsClearDRsForSlaveAddresses = chkClearDRsForSlaveAddress.Checked;

            // Index 0 stores 0 and any other index stores the index plus 2, so index 1 stores 3;
            // the values 1 and 2 are never produced.
            if (cmbInputFilterGroup1.SelectedIndex == 0)
            {
                ((FAS_FC5A_Brick)objFAS).InputFilterGroup1 = 0;
            }
            else
            {
                ((FAS_FC5A_Brick)objFAS).InputFilterGroup1 = (Byte)(cmbInputFilterGroup1.SelectedIndex + 2);
            }
            // Group 2 uses the same index mapping as group 1.
            if (cmbInputFilterGroup2.SelectedIndex == 0)
            {
                ((FAS_FC5A_Brick)objFAS).InputFilterGroup2 = 0;
            }
            else
            {
                ((FAS_FC5A_Brick)objFAS).InputFilterGroup2 = (Byte)(cmbInputFilterGroup2.SelectedIndex + 2);
            }
            // Group 3 uses the same index mapping.
            if (cmbInputFilterGroup3.SelectedIndex == 0)
            {
                ((FAS_FC5A_Brick)objFAS).InputFilterGroup3 = 0;
            }
            else
            {
                ((FAS_FC5A_Brick)objFAS).InputFilterGroup3 = (Byte)(cmbInputFilterGroup3.SelectedIndex + 2);
            }
            // Group 4 uses the same index mapping.
            if (cmbInputFilterGroup4.SelectedIndex == 0)
            {
                ((FAS_FC5A_Brick)objFAS).InputFilterGroup4 = 0;
            }
            else
            {
                ((FAS_FC5A_Brick)objFAS).InputFilterGroup4 = (Byte)(cmbInputFilterGroup4.SelectedIndex + 2);
            }

            // The clock adjustment is rounded half away from zero like the timer interval; an
            // unchecked box stores 0xff.
            if (chkEnableClock.Checked)
            {
                ((FAS_FC5A_Brick)objFAS).ClockCartridgeAccuracy = (Byte)Math.Round((decimal)nudClockAdjustment.Value, System.MidpointRounding.AwayFromZero);
            }
            else
            {
                ((FAS_FC5A_Brick)objFAS).ClockCartridgeAccuracy = 0xff;
            }

            ((FAS_FC5A_Brick)objFAS).UserProgramProtectionMode = 0;
            // The protection mode is rebuilt from 0. Write protect index 1 sets bit 0x01. Read
            // protect index 2 sets 0x06 and marks reading as prohibited, and index 1 sets 0x02.
            // Both index-1 cases also require the password.
            bool usePassword = false;
            bool readProhibited = false;
            if (cmbProtectWriteProgram.SelectedIndex == 1)
            {
                ((FAS_FC5A_Brick)objFAS).UserProgramProtectionMode |= 0x01;
                usePassword = true;
            }
            if (cmbProtectReadProgram.SelectedIndex == 2)
            {
                ((FAS_FC5A_Brick)objFAS).UserProgramProtectionMode |= 0x06;
                readProhibited = true;
            }
            else if (cmbProtectReadProgram.SelectedIndex == 1)
            {
                ((FAS_FC5A_Brick)objFAS).UserProgramProtectionMode |= 0x02;
                usePassword = true;
            }

            // Each character is cast to a Byte, which keeps only its low 8 bits. Text longer than
            // 8 characters is cut to the first 8 and shorter text is padded with zeros, so "abc"
            // gives 'a','b','c',0,0,0,0,0. Without a password, all 8 bytes stay 0.
            Byte[] passwordBytes = new Byte[8];
            if (usePassword)
            {
                char[] passwordChars = txtNewPassword.Text.ToCharArray();
                for (int index = 0; index < 8; index++)
                {
                    if (index < passwordChars.Length)
                    {
                        passwordBytes[index] = (Byte)passwordChars[index];
                    }
                    else
                    {
                        passwordBytes[index] = 0;
                    }
                }
            }
            // Read prohibited sets the high bit of the first byte, whether or not a password was
            // copied. BitConverter.ToUInt64 then packs the 8 bytes using the machine's byte order.
            if (readProhibited)
            {
                passwordBytes[0] |= 0x80;
            }
            ((FAS_FC5A_Brick)objFAS).UserProgramProtectionPassword = BitConverter.ToUInt64(passwordBytes, 0);

            ((FAS_FC5A_Brick)objFAS).ASInterfaceMaster = (Byte)(chkASInterfaceMaster.Checked ? 1 : 0);
            // The download option adds bit 0x80 to the protection mode; this happens after the
            // password has been packed, so the password is not affected.
            if (chkDownload.Checked)
            {
                ((FAS_FC5A_Brick)objFAS).UserProgramProtectionMode |= 0x80;
            }
            // The extra data register choice is also stored in a global flag, so it applies beyond
            // this settings object.
            GlobalFunctions.IsEnableExtraDataRegister = chkEnableDataRegisters.Checked;
            // ASInterfaceMaster starts as 0 or 1 from its check box and then collects flag bits:
            // 0x80 for extra data registers, 0x40 for the clock cartridge, 0x10 when data storage
            // index 0 is selected, and 0x08 for the run LED.
            if (chkEnableDataRegisters.Checked)
            {
                ((FAS_FC5A_Brick)objFAS).ASInterfaceMaster |= 0x80;
            }
            if (chkUseClockCartridge.Checked)
            {
                ((FAS_FC5A_Brick)objFAS).ASInterfaceMaster |= 0x40;
            }
            ((FAS_FC5A_Brick)objFAS).ASInterfaceMaster |= (Byte)(cmbDataStorage.SelectedIndex == 0 ? 0x10 : 0);
            // The global word order flag is the inverse of the 0x10 bit: it is true exactly when
            // data storage index 0 is not selected.
            GlobalFunctions.IsEndianUpperWord = cmbDataStorage.SelectedIndex != 0;
            ((FAS_FC5A_Brick)objFAS).ASInterfaceMaster |= (Byte)(chkEnableRunLED.Checked ? 0x08 : 0);
        }    

        /// <summary>
        /// Runs the stop/reset, keep and protection checks in that order and returns false at the
        /// first one that fails. The operand text boxes are rewritten only after the first two
        /// checks fail.
        /// </summary>
        private bool IsAllInputedDatasOk()
        {
            try
            {
                if (!IsStopResetTabOk())
                {
                    CheckTagNameAllTextBox();
                    return false;
                }
                if (!IsKeepTabOk())
                {
                    CheckTagNameAllTextBox();
                    return false;
                }
                // A failed protection check returns false without rewriting the operand text
                // boxes.
                if (!IsProtectionTabOk())
                    return false;

                return true;
            }
            catch (Exception)
            {
                // Any exception thrown by the checks or by the text box rewriting is caught here,
                // shown as a single generic message, and reported as invalid input.
                MessageBox.Show("Input data not correct.");
                return false;
            }
        }
		#endregion Stop/Reset , incorrect operand numbers ,input relay check


    }
}
