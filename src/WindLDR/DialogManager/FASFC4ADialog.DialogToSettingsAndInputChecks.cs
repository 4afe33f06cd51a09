/*
 * Turns the controller settings dialog into a FAS_FC4A settings object and checks the entries
 * before that copy. IsAllInputedDatasOk runs the stop/reset, keep/clear and protection checks in
 * order and stops at the first failure. DialogDataToFunctionAreaSettingsData then turns check
 * boxes, radio buttons, combo indexes, numeric boxes and text boxes into the bytes, words and
 * packed integers stored in objFAS. If an operand does not validate, it sets canCloseBaseForm to
 * false and returns at once. The copy reads byte arrays held by the form, such as arrInputFunction
 * and arrCommMode, and changes some of them in place, so a second call starts from the bits the
 * first call left. ReturnUInt32, Swap and ShowErrorMessageUsingValidationResult are small helpers
 * for packing bytes, ordering a range and reporting validation codes.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Xml.XPath;
using System.Xml.Xsl;
using WindLDR.Globals.Enums;
using WindLDR.Globals;
using WindLDR.Globals.Functions;
using WindLDR.DataClasses.PLCs.FunctionAreaSettings;
using WindLDR.DataClasses.PLCs;
using WindLDR.TagManager;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Rendering;
using DevComponents.DotNetBar.SuperGrid;
using DevComponents.DotNetBar.SuperGrid.Style;
using WindLDR.UserControls;

namespace WindLDR.DialogManager
{
    public partial class FASFC4ADialog
    {
        #region WindLDR 6.00 private functions

        /// <summary>
        /// Copy data from the dialog to the appropriate data class for storing into the project file.
        /// </summary>
        private void DialogDataToFunctionAreaSettingsData()
        {
            // One validator instance is passed to every Utility.ValidateInput call below, so all
            // operand entries are checked against the same rules.
            TagValidator tagValidator = TagValidator.Instance;

            // ushort.MaxValue means "no range". Each keep/clear section below resets both values
            // to it before use.
            ushort usValidAreaStart = ushort.MaxValue;
            ushort usValidAreaEnd = ushort.MaxValue;

            #region Stop input/Reset input/start Stop/User program protection page data

            // ValidateInput writes the accepted operand text back through this ref string, and
            // that text is what MonitorOperand parses next.
            string strValidInput = string.Empty;
            if (chkBoxUseStopInput.Checked)
            {
                // The "I" argument limits the entry to the operand type used for stop/reset
                // inputs. Any result other than 1 leaves StopInput unchanged and keeps the dialog
                // open through canCloseBaseForm.
                if (Utility.ValidateInput(tagValidator, ref strValidInput, txtStopInput, "I") != 1)
                {
                    canCloseBaseForm = false;
                    return;
                }
                // Only the allocation number of the parsed operand is stored, cast to a byte. The
                // unchecked branch stores 255 instead.
                DataClasses.Online.MonitorOperand tmpMonitorOperand = new DataClasses.Online.MonitorOperand(strValidInput);
                ((FAS_FC4A)objFAS).StopInput = (byte)tmpMonitorOperand.AllocationNumber;
            }
            else
            {
                ((FAS_FC4A)objFAS).StopInput = 255;
            }

            // Cleared again so the stop-input text cannot reach the reset-input parse if
            // validation does not write to it.
            strValidInput = string.Empty;
            if (chkBoxUseResetInput.Checked)
            {
                if (Utility.ValidateInput(tagValidator, ref strValidInput, txtResetInput, "I") != 1)
                {
                    canCloseBaseForm = false;
                    return;
                }

                // Same conversion as the stop input: the operand is parsed and its allocation
                // number is stored as a byte.
                DataClasses.Online.MonitorOperand tmpMonitorOperand = new DataClasses.Online.MonitorOperand(strValidInput);
                ((FAS_FC4A)objFAS).ResetInput = (byte)tmpMonitorOperand.AllocationNumber;
            }
            else
            {
                ((FAS_FC4A)objFAS).ResetInput = 255;
            }

            // Run at error is stored as 0; every other state, including neither button checked, is
            // stored as 1.
            if (rBtnRun.Checked)
                ((FAS_FC4A)objFAS).RunStopSelectionAtError = 0;
            else
                ((FAS_FC4A)objFAS).RunStopSelectionAtError = 1;

            #endregion Stop input/Reset input/start Stop/User program protection page data

            #region Internal relays with hold area page data

            // Three outcomes for internal relays: Clear leaves both bounds at ushort.MaxValue,
            // Keep spans the whole area, and the range option reads two text boxes.
            if (!rBtnInternalRelayClear.Checked)
            {
                // Keep covers the whole area, from operand 0 to the last number allowed for this
                // operand type. Clear leaves both ends at ushort.MaxValue.
                if (rBtnInternalRelayKeep.Checked)
                {
                    // A keep-all range always starts at operand 0, whatever the operand type.
                    usValidAreaStart = 0;
                    // The same helper, called with each operand type and 0, gives the upper bound
                    // for every keep-all or clear-all section in this method.
                    usValidAreaEnd = utility.GetLastOperandNumberForKeepClear(EnumOperandTypes.InternalRelay, 0);
                }
                else
                {
                    #region Validations checking user's input data

                    // The value read here becomes usValidAreaStart, and the next box becomes
                    // usValidAreaEnd. The swap below puts them in order, so the order in which the
                    // boxes are read does not change the stored range.
                    string strStartInput = string.Empty;
                    // A result other than 1 aborts the copy. Sections already written keep their
                    // new values, and the remaining sections keep their old ones.
                    if (Utility.ValidateInput(tagValidator, ref strStartInput, txtRelayEndRange, "M") != 1)
                    {
                        canCloseBaseForm = false;
                        return;
                    }

                    // A fresh MonitorOperand is built from the validated text, and only its
                    // allocation number is kept, narrowed to ushort.
                    DataClasses.Online.MonitorOperand tmpMonitorOperand = new DataClasses.Online.MonitorOperand(strStartInput);
                    usValidAreaStart = (ushort)tmpMonitorOperand.AllocationNumber;

                    // A separate string is used for the second bound so the first bound's text is
                    // not reused if validation leaves it unchanged.
                    string strEndInput = string.Empty;
                    if (Utility.ValidateInput(tagValidator, ref strEndInput, txtRelayStartRange, "M") != 1)
                    {
                        canCloseBaseForm = false;
                        return;
                    }
                    DataClasses.Online.MonitorOperand tmpMonitorOperand1 = new DataClasses.Online.MonitorOperand(strEndInput);
                    // After this line both bounds come from user entries, and the comparison below
                    // decides their final order.
                    usValidAreaEnd = (ushort)tmpMonitorOperand1.AllocationNumber;

                    // Either text box may hold the smaller number; after the swap, first ≤ last
                    // always holds.
                    if (usValidAreaStart > usValidAreaEnd)
                    {
                        // Example: entries 50 and 10 are read as start 50 and end 10, then
                        // swapped, so the stored range is 10 to 50.
                        Swap(ref usValidAreaStart, ref usValidAreaEnd);
                    }

                    #endregion Validations checking user's input data
                }
            }

            ((FAS_FC4A)objFAS).InternalRelayFirstOperand = usValidAreaStart;
            ((FAS_FC4A)objFAS).InternalRelayLastOperand = usValidAreaEnd;

            #endregion Internal relays with hold area page data

            #region Shift registesr with hold area page data

            // Resets the values left over from the internal-relay section. Without this, "Clear"
            // here would reuse that section's range.
            usValidAreaEnd = ushort.MaxValue;
            // Both bounds now mean "no range" again before the shift-register radio buttons are
            // read.
            usValidAreaStart = ushort.MaxValue;

            // Same pattern as internal relays: Clear gives no range, Keep gives the whole area,
            // and the range option reads the start and end boxes with the "R" type.
            if (!rBtnShiftRegisterClear.Checked)
            {
                if (rBtnShiftRegisterKeep.Checked)
                {
                    usValidAreaStart = 0;
                    // Keep-all upper bound for shift registers. Like the range values, it is later
                    // stored through a byte cast.
                    usValidAreaEnd = utility.GetLastOperandNumberForKeepClear(EnumOperandTypes.ShiftRegister, 0); ;
                }
                else
                {
                    #region Validations checking user's input data

                    string strStartInput = string.Empty;
                    // The start box is read first here, and "R" limits the entry to shift-register
                    // operands.
                    if (Utility.ValidateInput(tagValidator, ref strStartInput, txtShiftRegStartRange, "R") != 1)
                    {
                        canCloseBaseForm = false;
                        return;
                    }

                    DataClasses.Online.MonitorOperand tmpMonitorOperand = new DataClasses.Online.MonitorOperand(strStartInput);
                    usValidAreaStart = (ushort)tmpMonitorOperand.AllocationNumber;

                    string strEndInput = string.Empty;
                    if (Utility.ValidateInput(tagValidator, ref strEndInput, txtShiftRegEndRange, "R") != 1)
                    {
                        canCloseBaseForm = false;
                        return;
                    }
                    DataClasses.Online.MonitorOperand tmpMonitorOperand1 = new DataClasses.Online.MonitorOperand(strEndInput);
                    // The end value is taken from the second text box. If it is smaller than the
                    // start, the swap below orders the pair.
                    usValidAreaEnd = (ushort)tmpMonitorOperand1.AllocationNumber;

                    if (usValidAreaStart > usValidAreaEnd)
                    {
                        Swap(ref usValidAreaStart, ref usValidAreaEnd);
                    }

                    #endregion Validations checking user's input data
                }
            }

            ((FAS_FC4A)objFAS).ShiftRegisterFirstOperand = (byte)usValidAreaStart;
            ((FAS_FC4A)objFAS).ShiftRegisterLastOperand = (byte)usValidAreaEnd;

            #endregion Shift registesr with hold area page data

            #region Counter with hold area page data

            // Counters reverse the radio-button logic: Keep leaves both bounds at ushort.MaxValue,
            // while Clear spans the whole area.
            usValidAreaEnd = ushort.MaxValue;
            usValidAreaStart = ushort.MaxValue;

            // So a "no range" value here means keep-all, whereas for relays and shift registers it
            // means clear-all.
            if (!rBtnCounterKeep.Checked)
            {
                if (rBtnCounterClear.Checked)
                {
                    usValidAreaStart = 0;
                    // Clear-all bounds for counters: 0 up to the last counter number from the
                    // helper.
                    usValidAreaEnd = utility.GetLastOperandNumberForKeepClear(EnumOperandTypes.Counter, 0); ;
                }
                else
                {
                    #region Validations checking user's input data

                    string strStartInput = string.Empty;
                    // "C" limits both entries to counter operands, and either failure aborts the
                    // whole copy.
                    if (Utility.ValidateInput(tagValidator, ref strStartInput, txtCounterStartRange, "C") != 1)
                    {
                        canCloseBaseForm = false;
                        return;
                    }

                    DataClasses.Online.MonitorOperand tmpMonitorOperand = new DataClasses.Online.MonitorOperand(strStartInput);
                    usValidAreaStart = (ushort)tmpMonitorOperand.AllocationNumber;

                    string strEndInput = string.Empty;
                    if (Utility.ValidateInput(tagValidator, ref strEndInput, txtCounterEndRange, "C") != 1)
                    {
                        canCloseBaseForm = false;
                        return;
                    }
                    DataClasses.Online.MonitorOperand tmpMonitorOperand1 = new DataClasses.Online.MonitorOperand(strEndInput);
                    usValidAreaEnd = (ushort)tmpMonitorOperand1.AllocationNumber;

                    if (usValidAreaStart > usValidAreaEnd)
                    {
                        // Orders the counter range the same way as the earlier sections, so the
                        // first operand is never larger than the last.
                        Swap(ref usValidAreaStart, ref usValidAreaEnd);
                    }

                    #endregion Validations checking user's input data
                }
            }

            ((FAS_FC4A)objFAS).CounterFirstOperand = (byte)usValidAreaStart;
            ((FAS_FC4A)objFAS).CounterLastOperand = (byte)usValidAreaEnd;

            #endregion Counter with hold area page data

            #region Data register with hold area page data

            // Reset before the data-register section so it does not inherit the counter bounds.
            usValidAreaEnd = ushort.MaxValue;
            usValidAreaStart = ushort.MaxValue;

            // Data registers follow the counter logic, and their bounds are stored as full ushort
            // values, not bytes.
            if (!rBtnDataRegisterKeep.Checked)
            {
                if (rBtnDataRegisterClear.Checked)
                {
                    usValidAreaStart = 0;
                    // Clear-all for data registers covers 0 up to the helper's last data-register
                    // number.
                    usValidAreaEnd = utility.GetLastOperandNumberForKeepClear(EnumOperandTypes.DataRegister, 0); ;
                }
                else
                {
                    #region Validations checking user's input data

                    string strStartInput = string.Empty;
                    // "D" limits both range entries to data-register operands.
                    if (Utility.ValidateInput(tagValidator, ref strStartInput, txtDataRegStartRange, "D") != 1)
                    {
                        canCloseBaseForm = false;
                        return;
                    }

                    DataClasses.Online.MonitorOperand tmpMonitorOperand = new DataClasses.Online.MonitorOperand(strStartInput);
                    usValidAreaStart = (ushort)tmpMonitorOperand.AllocationNumber;

                    string strEndInput = string.Empty;
                    if (Utility.ValidateInput(tagValidator, ref strEndInput, txtDataRegEndRange, "D") != 1)
                    {
                        canCloseBaseForm = false;
                        return;
                    }
                    DataClasses.Online.MonitorOperand tmpMonitorOperand1 = new DataClasses.Online.MonitorOperand(strEndInput);
                    usValidAreaEnd = (ushort)tmpMonitorOperand1.AllocationNumber;

                    if (usValidAreaStart > usValidAreaEnd)
                    {
                        // After the swap, DataRegisterFirstOperand is always at most
                        // DataRegisterLastOperand.
                        Swap(ref usValidAreaStart, ref usValidAreaEnd);
                    }

                    #endregion Validations checking user's input data
                }
            }

            ((FAS_FC4A)objFAS).DataRegisterFirstOperand = usValidAreaStart;
            ((FAS_FC4A)objFAS).DataRegisterLastOperand = usValidAreaEnd;

            #endregion Data register with hold area page data

            #region Special input page data

            // Each of the four groups maps its combo index to bits in one byte of
            // arrInputFunction, and that byte is then stored as the group's special-input setting.
            int index = cmbGroup1.SelectedIndex;
            switch (index)
            {
                case 0:
                    // Index 0 overwrites the whole byte, so no bits kept from an earlier setting
                    // survive.
                    arrInputFunction[0] = 0;
                    break;

                case 1:
                    // Keeps bits 2–5 of the previous value and adds 0xC8. With a previous value of
                    // 15: 15 & 60 = 12, then 12 | 200 = 204.
                    arrInputFunction[0] &= 60;
                    arrInputFunction[0] |= 200;
                    break;

                case 2:
                    // Keeps only bits 0–1 before adding 0x84 (132). Index 3 and above add 0x80
                    // (128) instead.
                    arrInputFunction[0] &= 3;
                    arrInputFunction[0] |= 132;
                    break;

                // The default case also catches SelectedIndex -1, which WinForms reports when
                // nothing is selected.
                default:
                    arrInputFunction[0] &= 3;
                    arrInputFunction[0] |= 128;
                    break;
            }

            ((FAS_FC4A)objFAS).SpecialInputGroup1 = arrInputFunction[0];
            ((FAS_FC4A)objFAS).HSCComparisonOutputGroup1 = this.arrHscOutput[0];

            // Groups 2 and 3 clear bit 2 and bits 6–7 before the switch (59 = 0x3B). Case 1 then
            // keeps only bits 3–5 (56 = 0x38), unlike groups 1 and 4, which keep bits 2–5 (60).
            arrInputFunction[1] &= 59;
            // Group 2 uses the same index-to-bits mapping as group 1, but applies its pre-mask
            // first.
            index = cmbGroup2.SelectedIndex;
            switch (index)
            {
                case 0:
                    // Index 0 still zeroes the byte completely, which makes the pre-mask above
                    // irrelevant for this choice.
                    arrInputFunction[1] = 0;
                    break;

                case 1:
                    arrInputFunction[1] &= 56;
                    arrInputFunction[1] |= 200;
                    break;

                case 2:
                    arrInputFunction[1] &= 3;
                    arrInputFunction[1] |= 132;
                    break;

                default:
                    arrInputFunction[1] &= 3;
                    arrInputFunction[1] |= 128;
                    break;
            }
            ((FAS_FC4A)objFAS).SpecialInputGroup2 = arrInputFunction[1];
            ((FAS_FC4A)objFAS).HSCComparisonOutputGroup2 = this.arrHscOutput[1];

            // Same pre-mask and mapping as group 2, applied to the third byte.
            arrInputFunction[2] &= 59;
            index = cmbGroup3.SelectedIndex;
            switch (index)
            {
                case 0:
                    arrInputFunction[2] = 0;
                    break;

                case 1:
                    arrInputFunction[2] &= 56;
                    arrInputFunction[2] |= 200;
                    break;

                case 2:
                    arrInputFunction[2] &= 3;
                    arrInputFunction[2] |= 132;
                    break;

                default:
                    arrInputFunction[2] &= 3;
                    arrInputFunction[2] |= 128;
                    break;
            }
            ((FAS_FC4A)objFAS).SpecialInputGroup3 = arrInputFunction[2];
            ((FAS_FC4A)objFAS).HSCComparisonOutputGroup3 = this.arrHscOutput[2];

            // Group 4 has no pre-mask and uses the same masks as group 1.
            index = cmbGroup4.SelectedIndex;
            switch (index)
            {
                case 0:
                    arrInputFunction[3] = 0;
                    break;

                case 1:
                    arrInputFunction[3] &= 60;
                    arrInputFunction[3] |= 200;
                    break;

                case 2:
                    arrInputFunction[3] &= 3;
                    arrInputFunction[3] |= 132;
                    break;

                default:
                    arrInputFunction[3] &= 3;
                    arrInputFunction[3] |= 128;
                    break;
            }
            ((FAS_FC4A)objFAS).SpecialInputGroup4 = arrInputFunction[3];
            ((FAS_FC4A)objFAS).HSCComparisonOutputGroup4 = this.arrHscOutput[3];

            // Example: a value of 10.5 rounds away from zero to 11 and is stored as a byte. The
            // unchecked box stores 0.
            if (chkUserTimerInterrupt.Checked)
                ((FAS_FC4A)objFAS).TimerInterruptInterval = (byte)(Math.Round((decimal)nudTimerInterval.Value, MidpointRounding.AwayFromZero));
            else
                ((FAS_FC4A)objFAS).TimerInterruptInterval = 0;

            #endregion Special input page data

            #region Communication page data

            // Keeps bits 0–3 and clears bit 4 and above, so only index 1 sets bit 4 (for example
            // 0x1F becomes 0x0F, then 0x1F again).
            arrCommMode[0] &= 15;
            // Any index other than 1, including -1 for no selection, leaves bit 4 clear after the
            // mask above.
            if (cmbPort1.SelectedIndex == 1)
            {
                arrCommMode[0] |= 16;
            }
            ((FAS_FC4A)objFAS).CommunicationParametersPort1 = ReturnUInt32(arrCommSelectInput[0], arrCommTimeOver[0], arrCommFormat[0], arrCommMode[0]);
            ((FAS_FC4A)objFAS).CommunicationDeviceNoPort1 = arrCommDevice[0];

            // Port 2's mode byte is rebuilt from zero on every call, unlike port 1, which keeps
            // its low four bits.
            arrCommMode[1] = 0;
            index = cmbPort2.SelectedIndex;
            switch (index)
            {
                case 1:
                    arrCommMode[1] |= 16;
                    break;

                case 2:
                    // Index 2 is the only choice that sets bit 0, and it leaves bits 4–6 clear.
                    arrCommMode[1] |= 1;
                    break;

                case 3:
                    arrCommMode[1] |= 32;
                    break;

                case 4:
                    // 48 sets bits 4 and 5 together, that is, the values of cases 1 and 3
                    // combined.
                    arrCommMode[1] |= 48;
                    break;

                // Indexes 5/6 and 7/8 are paired with their values in swapped order (5→80, 6→64,
                // 7→112, 8→96). Index 0 and any index not listed leave the mode at 0.
                case 6:
                    arrCommMode[1] |= 64;
                    break;

                case 5:
                    arrCommMode[1] |= 80;
                    break;

                case 8:
                    arrCommMode[1] |= 96;
                    break;

                case 7:
                    arrCommMode[1] |= 112;
                    break;
            }

            ((FAS_FC4A)objFAS).CommunicationParametersPort2 = ReturnUInt32(arrCommSelectInput[1], arrCommTimeOver[1], arrCommFormat[1], arrCommMode[1]);
            ((FAS_FC4A)objFAS).CommunicationDeviceNoPort2 = arrCommDevice[1];

            #endregion Communication page data

            #region Slave page data

            ((FAS_FC4A)objFAS).DatalinkCommunicationSettings = arrSlaves;

            #endregion Slave page data

            #region Filter page data

            // Index 0 stores 0, and every other index is shifted up by 2 (index 1 → 3, index 2 →
            // 4), so the stored values 1 and 2 never occur.
            if (cmbInputFilterGroup1.SelectedIndex == 0)
                ((FAS_FC4A)objFAS).InputFilterGroup1 = 0;
            else
                ((FAS_FC4A)objFAS).InputFilterGroup1 = (byte)(cmbInputFilterGroup1.SelectedIndex + 2);

            // Same mapping as group 1: index 0 stores 0, and index n stores n + 2.
            if (cmbInputFilterGroup2.SelectedIndex == 0)
                ((FAS_FC4A)objFAS).InputFilterGroup2 = 0;
            else
                ((FAS_FC4A)objFAS).InputFilterGroup2 = (byte)(cmbInputFilterGroup2.SelectedIndex + 2);

            // Same mapping again. A -1 index (no selection) is not 0, so it is stored as (byte)1.
            if (cmbInputFilterGroup3.SelectedIndex == 0)
                ((FAS_FC4A)objFAS).InputFilterGroup3 = 0;
            else
                ((FAS_FC4A)objFAS).InputFilterGroup3 = (byte)(cmbInputFilterGroup3.SelectedIndex + 2);

            // Same mapping for the fourth filter group.
            if (cmbInputFilterGroup4.SelectedIndex == 0)
                ((FAS_FC4A)objFAS).InputFilterGroup4 = 0;
            else
                ((FAS_FC4A)objFAS).InputFilterGroup4 = (byte)(cmbInputFilterGroup4.SelectedIndex + 2);

            #endregion Filter page data

            #region First Options Tag Page

            // The clock adjustment is rounded away from zero and cast to a byte. 255 is stored
            // when the clock option is off.
            if (chkEnableClock.Checked)
                ((FAS_FC4A)objFAS).ClockCartridgeAccuracy = (byte)(Math.Round((decimal)nudClockAdjustment.Value, MidpointRounding.AwayFromZero));
            else
                ((FAS_FC4A)objFAS).ClockCartridgeAccuracy = 255;

            #endregion First Options Tag Page

            #region Second Options Tag Page

            ((FAS_FC4A)objFAS).UserProgramProtectionMode = 0;
            ((FAS_FC4A)objFAS).MemoryCatridgeDownload = 0;

            // These flags decide, after both combos are read, whether the password text is copied
            // and whether download permission is marked in the password.
            bool bProtectionEnabled = false;
            bool bDownloadEnabled = false;
            // Bit 0 is write protection and bit 1 is read protection. Both read options set bit 1,
            // but only option 2 also sets 0x40 in the download byte.
            if (cmbProtectWriteProgram.SelectedIndex == 1)
            {
                ((FAS_FC4A)objFAS).UserProgramProtectionMode |= (byte)(0x01);
                // Write protection on its own is enough to copy the password text.
                bProtectionEnabled = true;
            }

            // Read option 2 is tested before option 1, and the two are exclusive because
            // SelectedIndex has only one value.
            if (cmbProtectReadProgram.SelectedIndex == 2)
            {
                ((FAS_FC4A)objFAS).UserProgramProtectionMode |= (byte)(0x02);
                ((FAS_FC4A)objFAS).MemoryCatridgeDownload |= (byte)0x40;
                // This choice alone does not set bProtectionEnabled. If write protection is also
                // off, the password stays all zero apart from the marker bit added below.
                bDownloadEnabled = true;
            }
            else if (cmbProtectReadProgram.SelectedIndex == 1)
            {
                ((FAS_FC4A)objFAS).UserProgramProtectionMode |= (byte)(0x02);
                // Read option 1 copies the password, just as write protection does.
                bProtectionEnabled = true;
            }

            // Starts as eight zero bytes, so any byte not written below stays 0.
            byte[] arrPassword = new byte[8];

            // The text is copied only for write protection or read-protect option 1. Read-protect
            // option 2 leaves the password bytes zero and sets the download flag instead.
            if (bProtectionEnabled == true)
            {
                // The text is taken as UTF-16 chars. The protection-tab checks keep each one in
                // the printable ASCII range, so each fits in one byte.
                char[] arrCharacters;
                arrCharacters = txtNewPassword.Text.ToCharArray();
                // The loop always runs eight times, so passwords shorter than eight characters end
                // in zero bytes.
                for (int iCount = 0; iCount < 8; ++iCount)
                {
                    if (iCount < arrCharacters.Length)
                    {
                        // Each character fits in one byte because IsProtectionTabOk accepts only
                        // codes 32–126 and at most 8 characters. Shorter passwords are zero-padded
                        // to 8 bytes.
                        arrPassword[iCount] = (byte)arrCharacters[iCount];
                    }
                    else
                    {
                        // Padding bytes are written explicitly, although the new array already
                        // holds zeros.
                        arrPassword[iCount] = 0;
                    }
                }
            }

            // Runs after the copy, so the marker is ORed onto any first character already placed.
            // BitConverter.ToUInt64 then follows machine byte order; on little-endian machines
            // arrPassword[0] is the lowest byte, so "AB" gives 0x4241.
            if (bDownloadEnabled == true)
            {
                // ASCII password characters are at most 126, so bit 7 of the first byte is never
                // set by the text and marks download permission on its own. With no password
                // copied, the first byte is just 0x80.
                arrPassword[0] |= (byte)0x80;
            }

            ((FAS_FC4A)objFAS).UserProgramProtectionPassword = BitConverter.ToUInt64(arrPassword, 0);

            ((FAS_FC4A)objFAS).ASInterfaceMaster = (byte)(chkASInterfaceMaster.Checked == true ? 0x01 : 0x00);

            // Added after the password handling, so this 0x80 in the download byte is separate
            // from the 0x80 placed in the password's first byte.
            if (chkDownload.Checked)
                ((FAS_FC4A)objFAS).MemoryCatridgeDownload |= (byte)(0x80);

            #endregion Second Options Tag Page
        }

        /// <summary>
        /// Checks run in order, and the first failing tab stops the rest. Any exception while
        /// checking is reported with one generic message and returns false.
        /// </summary>
        private bool IsAllInputedDatasOk()
        {
            // Any exception thrown by the checks below is caught and turned into a false result.
            try
            {
                // Stop/reset inputs are checked first. On failure, the tag-name text boxes are
                // checked again before returning.
                if (!IsStopResetTabOk())
                {
                    CheckTagNameAllTextBox();
                    return false;
                }
                // Keep/clear ranges are checked only after stop/reset passes, so at most one tab's
                // failure is handled per call.
                if (!IsKeepTabOk())
                {
                    CheckTagNameAllTextBox();
                    return false;
                }
                // Protection failures have already shown their own message and moved focus, so tag
                // names are not rechecked here.
                if (!IsProtectionTabOk())
                {
                    return false;
                }
                return true;
            }
            catch (Exception)
            {
                // The text is a fixed, untranslated string, unlike the resource-based messages
                // used elsewhere.
                MessageBox.Show("Input data not correct.");
                return false;
            }
        }

        /// <summary>
        /// Unchecked inputs are not validated, so leftover text in a disabled stop or reset box
        /// never blocks closing.
        /// </summary>
        private bool IsStopResetTabOk()
        {
            if (chkBoxUseStopInput.Checked)
            {
                // The first failing input returns false at once, so the reset input is not checked
                // when the stop input fails.
                if (!IsStopResetInputOperandValid(txtStopInput))
                    return false;
            }
            if (chkBoxUseResetInput.Checked)
            {
                if (!IsStopResetInputOperandValid(txtResetInput))
                    return false;
            }
            return true;
        }

        private bool IsKeepTabOk()
        {
            // Only the "range" choice needs text validation; keep-all and clear-all take their
            // bounds from the operand type.
            if (rBtnInternalRelayKeepRange.Checked)
            {
                // Both range boxes are checked against the same operand type. The first failure
                // returns false before the second box is checked.
                if (!IsKeepClearOperandValid(txtRelayEndRange, EnumOperandTypes.InternalRelay))
                    return false;
                if (!IsKeepClearOperandValid(txtRelayStartRange, EnumOperandTypes.InternalRelay))
                    return false;
            }

            if (rBtnShiftRegisterKeepRange.Checked)
            {
                // The shift-register boxes are checked in start-then-end order, the same order the
                // copy reads them.
                if (!IsKeepClearOperandValid(txtShiftRegStartRange, EnumOperandTypes.ShiftRegister))
                    return false;
                if (!IsKeepClearOperandValid(txtShiftRegEndRange, EnumOperandTypes.ShiftRegister))
                    return false;
            }

            // For counters and data registers the range option is the clear range, the reverse of
            // internal relays and shift registers.
            if (rBtnCounterClearRange.Checked)
            {
                // The counter range boxes are validated only when the clear-range option is
                // chosen.
                if (!IsKeepClearOperandValid(txtCounterStartRange, EnumOperandTypes.Counter))
                    return false;
                if (!IsKeepClearOperandValid(txtCounterEndRange, EnumOperandTypes.Counter))
                    return false;
            }

            if (rBtnDataRegisterClearRange.Checked)
            {
                // The data-register range boxes are validated only when the clear-range option is
                // chosen.
                if (!IsKeepClearOperandValid(txtDataRegStartRange, EnumOperandTypes.DataRegister))
                    return false;
                if (!IsKeepClearOperandValid(txtDataRegEndRange, EnumOperandTypes.DataRegister))
                    return false;
            }
            return true;
        }

        private bool IsSpecialInputTabOk()
        {
            return true;
        }

        private bool IsProtectionTabOk()
        {
            // Stays true when the password box is disabled, so no password rules apply then.
            bool bIsOk = true;
            // Checked only while the new-password box is enabled. The checks run in order and each
            // runs only if the earlier ones passed, so at most one message is shown.
            if (txtNewPassword.Enabled)
            {
                // An empty new password is reported first, and focus moves to that box.
                if (txtNewPassword.Text.Equals(string.Empty))
                {//if New Password text box is empty
                    SelectTab(btnProtection, tbpProtection);
                    txtNewPassword.Focus();

                    MessageBox.Show(xmlResourceManager.GetMLString("IDS_SET_SAME_PASSWORD_IN_BOTH_AREA"),
                                                                xmlResourceManager.GetMLString("IDS_MESSAGE_102"),
                                                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                    bIsOk = false;
                }
                // The confirm box is checked only after the new password is known to be non-empty.
                if (bIsOk && txtConfirmPassword.Text.Equals(string.Empty))
                {//if Confirm Password text box is empty
                    SelectTab(btnProtection, tbpProtection);
                    txtConfirmPassword.Focus();

                    MessageBox.Show(xmlResourceManager.GetMLString("IDS_PASSWORD_IS_NOT_CORRECT"),
                                                                     xmlResourceManager.GetMLString("IDS_MESSAGE_102"),
                                                                     MessageBoxButtons.OK, MessageBoxIcon.Error);
                    bIsOk = false;
                }

                // string.Equals compares ordinally, so the two entries must match exactly,
                // including case.
                if (bIsOk && !(txtNewPassword.Text.Equals(txtConfirmPassword.Text)))
                {//if both text boxes do no match
                    SelectTab(btnProtection, tbpProtection);
                    txtConfirmPassword.Focus();

                    MessageBox.Show(xmlResourceManager.GetMLString("IDS_PASSWORD_IS_NOT_CORRECT"),
                                                                     xmlResourceManager.GetMLString("IDS_MESSAGE_102"),
                                                                     MessageBoxButtons.OK, MessageBoxIcon.Error);
                    bIsOk = false;
                }

                // This limit and the character check below keep the password within the 8 single
                // bytes that DialogDataToFunctionAreaSettingsData packs.
                if (bIsOk && (txtNewPassword.Text.Length > 8))
                {//if greater than 8 then show 
                    SelectTab(btnProtection, tbpProtection);
                    txtNewPassword.Focus();

                    MessageBox.Show(xmlResourceManager.GetMLString("IDS_PASSWORD_MUST_BE_WITHIN_8_DIGITS"),
                                                                     xmlResourceManager.GetMLString("IDS_MESSAGE_102"),
                                                                     MessageBoxButtons.OK, MessageBoxIcon.Error);
                    bIsOk = false;
                }

                if (bIsOk)
                {//now check for characters
                    // Only the new password is scanned, because it has already been shown to equal
                    // the confirm text.
                    string strPassword = txtNewPassword.Text;
                    for (int iCount = 0; iCount < strPassword.Length; ++iCount)
                    {
                        // Converting a char gives its UTF-16 code value. For example, 'A' gives
                        // 65, which is inside the accepted range.
                        int iValue = Convert.ToInt32(strPassword[iCount]);

                        // Only printable ASCII (space to '~') is accepted, so every character
                        // converts to one byte with bit 7 clear.
                        if (iValue < 32 || iValue > 126)
                        {
                            SelectTab(btnProtection, tbpProtection);
                            txtNewPassword.Focus();
                            MessageBox.Show(xmlResourceManager.GetMLString("ONLY_ASCII_CHARACTERS_CAN_BE_USED"),
                                                                             xmlResourceManager.GetMLString("IDS_MESSAGE_102"),
                                                                             MessageBoxButtons.OK, MessageBoxIcon.Error);
                            bIsOk = false;
                            // Stops at the first bad character, so only one message is shown.
                            break;
                        }
                    }
                }
            }
            return bIsOk;
        }

        #endregion WindLDR 6.00 private functions

        #region Private Functions

        /// <summary>
        /// Packs four bytes into one 32-bit value. The port settings pass select input, time-over,
        /// format and mode in that order, lowest byte first.
        /// </summary>
        private uint ReturnUInt32(
            byte byte1
            , byte byte2
            , byte byte3
            , byte byte4
            )
        {
            // With little-endian byte order, byte1 is the lowest byte: (1, 2, 3, 4) gives
            // 0x04030201.
            byte[] byteArray = { byte1, byte2, byte3, byte4 };
            // BitConverter follows the machine's byte order, which sets where byte1 ends up in the
            // result.
            return BitConverter.ToUInt32(byteArray, 0);
        }

        /// <summary>
        /// Exchanges two ushort values through a temporary. The keep/clear sections use it to put a
        /// range in ascending order.
        /// </summary>
        private void Swap(
            ref ushort wStart
            , ref ushort wEnd
            )
        {
            ushort usTemp = wStart;
            wStart = wEnd;
            wEnd = usTemp;
        }

        /// <summary>
        /// Maps a validation code to a localized error box. txtBox is read only for code 3, where
        /// its text goes into the message.
        /// </summary>
        private void ShowErrorMessageUsingValidationResult(int validationResult, TextBox txtBox)
        {
            // Only codes 0, 2 and 3 show a message. Code 1, which the callers above treat as
            // accepted, and any other code show nothing.
            switch (validationResult)
            {
                case 0:
                    // Code 0 reports an out-of-range allocation number, with no operand-specific
                    // text.
                    MessageBox.Show(xmlResourceManager.GetMLString("IDS_OUT_OF_RANGE_ALLOCATION_NUMBER"), xmlResourceManager.GetMLString("IDS_MESSAGE_102"), MessageBoxButtons.OK, MessageBoxIcon.Error); //"Out of range allocation number entered."
                    break;

                case 2:
                    // The %s placeholder is filled with the current PLC name, while code 3 fills
                    // it with the entered text.
                    MessageBox.Show(xmlResourceManager.GetMLString("IDS_INSTRUCTION_ALLOCATION_NUMBER").Replace("%s", GlobalFunctions.CurrentPLC), xmlResourceManager.GetMLString("IDS_MESSAGE_102"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;

                case 3:
                    // The entered text replaces %s, so the message names the operand that was
                    // rejected.
                    MessageBox.Show(xmlResourceManager.GetMLString("IDS_INVALID_ALLOCATION_NUMBER_BY_PLC").Replace("%s", txtBox.Text), xmlResourceManager.GetMLString("IDS_MESSAGE_102"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
            }
        }
        #endregion Private Functions
    }
}
