/*
 * Two WinForms tab controls copy FC6A function-area settings between a FAS_FC6A_Book object and
 * their widgets. Each tab has SetData, which fills the controls from the object, and GetData,
 * which reads the controls back into it. The network tab also has SetData2 and GetData2 for
 * Ping2Timeout, and these use the same ping-timeout spin box. MemoryBackupTab maps six operand
 * ranges onto a three-way radio choice. It uses UInt32.MaxValue in both ends as the marker for one
 * choice and the fixed span from utility.GetLastOperandNumberForKeepClearEx for another.
 * NetworkManagementTab packs and unpacks SNTP options as bit fields, a time-zone byte that holds
 * four times the shown UTC offset, and a ping timeout scaled by ten.
 */
using System;
using System.Windows.Forms;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Enums;
using WindLDR.DataClasses.PLCs;
using WindLDR.DataClasses.PLCs.FunctionAreaSettings;
using WindLDR.TagManager;
using WindLDR.DataClasses.Online;

namespace WindLDR.DialogManager.FC6ABook
{
    /// <summary>
    /// The radio buttons, labels and text boxes come from UctrlMemoryBackup; this class only fills
    /// and reads them.
    /// </summary>
    internal class MemoryBackupTab : UctrlMemoryBackup
    {
        public MemoryBackupTab()
        {
            // Hooks Load so the fixed labels for the second ranges are written once the control
            // loads.
            Load += MemoryBackupTab_Load;
        }

        private void MemoryBackupTab_Load(object sender, EventArgs e)
        {
            // Shows the fixed bounds of the second internal-relay range and, on the next line, of
            // the second data-register range, both through the RANGE_0 pattern.
            lblRelay2.Text = String.Format(XMLResourceManager.Default.GetMLString("RANGE_0", "{0} to {1}"), "M10000", "M21247");
            lblDR2.Text = String.Format(XMLResourceManager.Default.GetMLString("RANGE_0", "{0} to {1}"), "D10000", "D61999");
        }

        /// <summary>
        /// Registers each of the twelve range text boxes with this control through
        /// SetCtrlAutoCompListAdd, covering every start and end pair that SetData and GetData use.
        /// </summary>
        public void SetOwner()
        {
            txtRelayStartRange.SetCtrlAutoCompListAdd(this);
            txtRelayEndRange.SetCtrlAutoCompListAdd(this);

            txtRelayStartRange1.SetCtrlAutoCompListAdd(this);
            txtRelayEndRange1.SetCtrlAutoCompListAdd(this);

            txtShiftRegStartRange.SetCtrlAutoCompListAdd(this);
            txtShiftRegEndRange.SetCtrlAutoCompListAdd(this);

            txtCounterStartRange.SetCtrlAutoCompListAdd(this);
            txtCounterEndRange.SetCtrlAutoCompListAdd(this);

            txtDataReg1stStartRange.SetCtrlAutoCompListAdd(this);
            txtDataReg1stEndRange.SetCtrlAutoCompListAdd(this);

            txtDataReg2ndStartRange.SetCtrlAutoCompListAdd(this);
            txtDataReg2ndEndRange.SetCtrlAutoCompListAdd(this);
        }

        /// <summary>
        /// Picks one radio button per section from the stored bounds and writes both ends into the
        /// text boxes only for a custom range. For the other two choices the text boxes keep
        /// whatever text they had. Always returns true.
        /// </summary>
        public bool SetData(FAS_FC6A_Book objFAS)
        {
            // Internal Relay (M)
            if (objFAS.InternalRelayFirstOperand == UInt32.MaxValue || objFAS.InternalRelayLastOperand == UInt32.MaxValue)
            {
                // Either end at UInt32.MaxValue selects this choice, which matches the MaxValue
                // pair GetData writes when Clear is checked.
                rBtnInternalRelayClear.Checked = true;
            }
            else if ((objFAS.InternalRelayFirstOperand == 0)
                && (objFAS.InternalRelayLastOperand == utility.GetLastOperandNumberForKeepClearEx(EnumOperandTypes.InternalRelay, 0)))
            {
                // Only the exact span from 0 to the keep/clear last operand for InternalRelay
                // selects Keep; any other pair falls through to the custom range.
                rBtnInternalRelayKeep.Checked = true;
            }
            else
            {
                // Custom range: the prefix letter comes from a resource string and is joined to
                // the number, and ConvertStringIntoAllocationNumberFormat then turns the result
                // into the text the box shows.
                rBtnInternalRelayKeepRange.Checked = true;

                txtRelayStartRange.Text = GlobalFunctions.ConvertStringIntoAllocationNumberFormat(XMLResourceManager.Default.GetMLString("IDS_INTERNAL_RELAY_CHAR_M")
                    + objFAS.InternalRelayFirstOperand.ToString());
                txtRelayEndRange.Text = GlobalFunctions.ConvertStringIntoAllocationNumberFormat(XMLResourceManager.Default.GetMLString("IDS_INTERNAL_RELAY_CHAR_M")
                    + objFAS.InternalRelayLastOperand.ToString());
            }

            // Internal Relay (M10000-M21247)
            if (objFAS.InternalRelayFirstOperandM10000 == UInt32.MaxValue || objFAS.InternalRelayLastOperandM17497 == UInt32.MaxValue)
            {
                // This second relay block uses 10000 rather than 0 as its fixed start, the same
                // base GetData writes for rBtnInternalRelayKeep1.
                rBtnInternalRelayClear1.Checked = true;
            }
            else if (objFAS.InternalRelayFirstOperandM10000 == 10000 && objFAS.InternalRelayLastOperandM17497 == utility.GetLastOperandNumberForKeepClearEx(EnumOperandTypes.InternalRelay, 10000))
            {
                rBtnInternalRelayKeep1.Checked = true;
            }
            else
            {
                rBtnInternalRelayKeepRange1.Checked = true;

                txtRelayStartRange1.Text = GlobalFunctions.ConvertStringIntoAllocationNumberFormat(XMLResourceManager.Default.GetMLString("IDS_INTERNAL_RELAY_CHAR_M")
                    + objFAS.InternalRelayFirstOperandM10000.ToString());
                txtRelayEndRange1.Text = GlobalFunctions.ConvertStringIntoAllocationNumberFormat(XMLResourceManager.Default.GetMLString("IDS_INTERNAL_RELAY_CHAR_M")
                    + objFAS.InternalRelayLastOperandM17497.ToString());
            }

            // Shift RegisteR
            if (objFAS.ShiftRegisterFirstOperand == UInt32.MaxValue || objFAS.ShiftRegisterLastOperand == UInt32.MaxValue)
            {
                rBtnShiftRegisterClear.Checked = true;
            }
            else if ((objFAS.ShiftRegisterFirstOperand == 0)
                && (objFAS.ShiftRegisterLastOperand == utility.GetLastOperandNumberForKeepClearEx(EnumOperandTypes.ShiftRegister, 0)))
            {
                rBtnShiftRegisterKeep.Checked = true;
            }
            else
            {
                rBtnShiftRegisterKeepRange.Checked = true;

                txtShiftRegStartRange.Text = GlobalFunctions.ConvertStringIntoAllocationNumberFormat(XMLResourceManager.Default.GetMLString("IDS_SHIFT_REGISTER_CHAR_R")
                    + objFAS.ShiftRegisterFirstOperand.ToString());
                txtShiftRegEndRange.Text = GlobalFunctions.ConvertStringIntoAllocationNumberFormat(XMLResourceManager.Default.GetMLString("IDS_SHIFT_REGISTER_CHAR_R")
                    + objFAS.ShiftRegisterLastOperand.ToString());
            }

            // Counter
            if (objFAS.CounterFirstOperand == UInt32.MaxValue || objFAS.CounterLastOperand == UInt32.MaxValue)
            {
                // For counters the roles differ from the relay and shift-register blocks: the
                // MaxValue pair selects rBtnCounterKeep and the fixed 0-based span selects
                // rBtnCounterClear, the same mapping GetData uses.
                rBtnCounterKeep.Checked = true;
            }
            else if ((objFAS.CounterFirstOperand == 0)
                && (objFAS.CounterLastOperand == utility.GetLastOperandNumberForKeepClearEx(EnumOperandTypes.Counter, 0)))
            {
                rBtnCounterClear.Checked = true;
            }
            else
            {
                rBtnCounterRange.Checked = true;

                txtCounterStartRange.Text = GlobalFunctions.ConvertStringIntoAllocationNumberFormat(XMLResourceManager.Default.GetMLString("IDS_COUNTER_CHAR_C")
                    + objFAS.CounterFirstOperand.ToString());
                txtCounterEndRange.Text = GlobalFunctions.ConvertStringIntoAllocationNumberFormat(XMLResourceManager.Default.GetMLString("IDS_COUNTER_CHAR_C")
                    + objFAS.CounterLastOperand.ToString());
            }

            // Data Register 1st Range
            if (objFAS.DataRegisterFirstOperand == UInt32.MaxValue || objFAS.DataRegisterLastOperand == UInt32.MaxValue)
            {
                // Same mapping as the counter block: the MaxValue pair selects Keep for data
                // registers.
                rBtnDataRegister1stKeep.Checked = true;
            }
            else if ((objFAS.DataRegisterFirstOperand == 0)
                && (objFAS.DataRegisterLastOperand == utility.GetLastOperandNumberForKeepClearEx(EnumOperandTypes.DataRegister, 0)))
            {
                rBtnDataRegister1stClear.Checked = true;
            }
            else
            {
                rBtnDataRegister1stRange.Checked = true;

                txtDataReg1stStartRange.Text = GlobalFunctions.ConvertStringIntoAllocationNumberFormat(XMLResourceManager.Default.GetMLString("IDS_DATA_REGISTER_CHAR_D")
                    + objFAS.DataRegisterFirstOperand.ToString());
                txtDataReg1stEndRange.Text = GlobalFunctions.ConvertStringIntoAllocationNumberFormat(XMLResourceManager.Default.GetMLString("IDS_DATA_REGISTER_CHAR_D")
                    + objFAS.DataRegisterLastOperand.ToString());
            }

            // Data Register 2nd Range (D10000-D61999)
            if (objFAS.DataRegisterFirstOperandD10000 == UInt32.MaxValue || objFAS.DataRegisterLastOperandD55999 == UInt32.MaxValue)
            {
                rBtnDataRegister2ndKeep.Checked = true;
            }
            else if (objFAS.DataRegisterFirstOperandD10000 == 10000 && objFAS.DataRegisterLastOperandD55999 == utility.GetLastOperandNumberForKeepClearEx(EnumOperandTypes.DataRegister, 10000))
            {
                // The fixed span for the second data-register range starts at 10000, matching what
                // GetData writes for rBtnDataRegister2ndClear.
                rBtnDataRegister2ndClear.Checked = true;
            }
            else
            {
                rBtnDataRegister2ndRange.Checked = true;

                txtDataReg2ndStartRange.Text = GlobalFunctions.ConvertStringIntoAllocationNumberFormat(XMLResourceManager.Default.GetMLString("IDS_DATA_REGISTER_CHAR_D")
                    + objFAS.DataRegisterFirstOperandD10000.ToString());
                txtDataReg2ndEndRange.Text = GlobalFunctions.ConvertStringIntoAllocationNumberFormat(XMLResourceManager.Default.GetMLString("IDS_DATA_REGISTER_CHAR_D")
                    + objFAS.DataRegisterLastOperandD55999.ToString());
            }

            // Runs after every range text box has received its final text.
            CheckTagNameAllTextBox();

            return true;
        }

        /// <summary>
        /// Reads each section back in the same order as SetData and returns false as soon as a
        /// custom range fails ValidateInput. Sections handled before the failure are already
        /// written to objFAS, and later ones keep their old values.
        /// </summary>
        public bool GetData(FAS_FC6A_Book objFAS)
        {
            // MaxValue is the default, so a section whose Clear button (Keep for counters and data
            // registers) is checked stores the MaxValue pair that SetData recognises.
            UInt32 uiStartOperand = UInt32.MaxValue, uiEndOperand = UInt32.MaxValue;

            // Internal Relay (M)
            if ((!rBtnInternalRelayClear.Checked))
            {
                if (rBtnInternalRelayKeep.Checked)
                {
                    uiStartOperand = 0;
                    uiEndOperand = utility.GetLastOperandNumberForKeepClearEx(EnumOperandTypes.InternalRelay, 0);
                }
                else
                {
                    string strOperand = string.Empty;
                    // ValidateInput returns 1 on success and fills strOperand through the ref
                    // argument; MonitorOperand then parses that text for its AllocationNumber.
                    if (Utility.ValidateInput(TagValidator.Instance, ref strOperand, txtRelayStartRange, "M") != 1)
                    {
                        return false;
                    }

                    // strOperand is reused for the end box, so the next ValidateInput call
                    // overwrites it.
                    uiStartOperand = (UInt32)(new MonitorOperand(strOperand)).AllocationNumber;

                    if (Utility.ValidateInput(TagValidator.Instance, ref strOperand, txtRelayEndRange, "M") != 1)
                    {
                        return false;
                    }

                    uiEndOperand = (UInt32)(new MonitorOperand(strOperand)).AllocationNumber;

                    // Swap the values to make the start range smaller in case it is greater
                    if (uiStartOperand > uiEndOperand)
                        Utility.Swap(ref uiStartOperand, ref uiEndOperand);
                }
            }

            // These assignments sit outside the radio checks, so the Clear choice stores MaxValue
            // in both ends. A range typed in reverse order is stored with the smaller allocation
            // number first.
            objFAS.InternalRelayFirstOperand = uiStartOperand;
            objFAS.InternalRelayLastOperand = uiEndOperand;

            // Internal Relay (M10000-M21247)
            uiStartOperand = UInt32.MaxValue;
            // Both ends are reset before each section; without this, a Clear choice here would
            // inherit the previous section's values.
            uiEndOperand = UInt32.MaxValue;
            if ((!rBtnInternalRelayClear1.Checked))
            {
                if (rBtnInternalRelayKeep1.Checked)
                {
                    // 10000 matches the base SetData tests for rBtnInternalRelayKeep1.
                    uiStartOperand = 10000;
                    uiEndOperand = utility.GetLastOperandNumberForKeepClearEx(EnumOperandTypes.InternalRelay, 10000);
                }
                else
                {
                    string strOperand = string.Empty;
                    if (Utility.ValidateInput(TagValidator.Instance, ref strOperand, txtRelayStartRange1, "M") != 1)
                    {
                        return false;
                    }

                    uiStartOperand = (UInt32)(new MonitorOperand(strOperand)).AllocationNumber;

                    if (Utility.ValidateInput(TagValidator.Instance, ref strOperand, txtRelayEndRange1, "M") != 1)
                    {
                        return false;
                    }

                    uiEndOperand = (UInt32)(new MonitorOperand(strOperand)).AllocationNumber;

                    // Swap the values to make the start range smaller in case it is greater
                    if (uiStartOperand > uiEndOperand)
                        Utility.Swap(ref uiStartOperand, ref uiEndOperand);
                }
            }

            objFAS.InternalRelayFirstOperandM10000 = uiStartOperand;
            objFAS.InternalRelayLastOperandM17497 = uiEndOperand;

            // Shift Register
            uiStartOperand = UInt32.MaxValue;
            uiEndOperand = UInt32.MaxValue;
            if ((!rBtnShiftRegisterClear.Checked))
            {
                if (rBtnShiftRegisterKeep.Checked)
                {
                    uiStartOperand = 0;
                    uiEndOperand = utility.GetLastOperandNumberForKeepClearEx(EnumOperandTypes.ShiftRegister, 0);
                }
                else
                {
                    string strOperand = string.Empty;
                    if (Utility.ValidateInput(TagValidator.Instance, ref strOperand, txtShiftRegStartRange, "R") != 1)
                    {
                        return false;
                    }

                    uiStartOperand = (UInt32)(new MonitorOperand(strOperand)).AllocationNumber;

                    if (Utility.ValidateInput(TagValidator.Instance, ref strOperand, txtShiftRegEndRange, "R") != 1)
                    {
                        return false;
                    }

                    uiEndOperand = (UInt32)(new MonitorOperand(strOperand)).AllocationNumber;

                    // Swap the values to make the start range smaller in case it is greater
                    if (uiStartOperand > uiEndOperand)
                        Utility.Swap(ref uiStartOperand, ref uiEndOperand);
                }
            }

            objFAS.ShiftRegisterFirstOperand = uiStartOperand;
            objFAS.ShiftRegisterLastOperand = uiEndOperand;

            // Counter
            uiStartOperand = UInt32.MaxValue;
            uiEndOperand = UInt32.MaxValue;
            // For counters, Keep leaves the MaxValue pair and Clear writes the fixed 0-based span.
            if (!rBtnCounterKeep.Checked)
            {
                if (rBtnCounterClear.Checked)
                {
                    uiStartOperand = 0;
                    uiEndOperand = utility.GetLastOperandNumberForKeepClearEx(EnumOperandTypes.Counter, 0);
                }
                else
                {
                    string strOperand = string.Empty;
                    if (Utility.ValidateInput(TagValidator.Instance, ref strOperand, txtCounterStartRange, "C") != 1)
                    {
                        return false;
                    }

                    uiStartOperand = (UInt32)(new MonitorOperand(strOperand)).AllocationNumber;

                    if (Utility.ValidateInput(TagValidator.Instance, ref strOperand, txtCounterEndRange, "C") != 1)
                    {
                        return false;
                    }

                    uiEndOperand = (UInt32)(new MonitorOperand(strOperand)).AllocationNumber;

                    // Swap the values to make the start range smaller in case it is greater
                    if (uiStartOperand > uiEndOperand)
                        Utility.Swap(ref uiStartOperand, ref uiEndOperand);
                }
            }

            objFAS.CounterFirstOperand = uiStartOperand;
            objFAS.CounterLastOperand = uiEndOperand;

            // Data register 1st Range
            uiStartOperand = UInt32.MaxValue;
            uiEndOperand = UInt32.MaxValue;
            // As with counters, Keep leaves MaxValue and Clear writes the fixed span.
            if (!rBtnDataRegister1stKeep.Checked)
            {
                if (rBtnDataRegister1stClear.Checked)
                {
                    uiStartOperand = 0;
                    uiEndOperand = utility.GetLastOperandNumberForKeepClearEx(EnumOperandTypes.DataRegister, 0);
                }
                else
                {
                    string strOperand = string.Empty;
                    if (Utility.ValidateInput(TagValidator.Instance, ref strOperand, txtDataReg1stStartRange, "D") != 1)
                    {
                        return false;
                    }

                    uiStartOperand = (UInt32)(new MonitorOperand(strOperand)).AllocationNumber;

                    if (Utility.ValidateInput(TagValidator.Instance, ref strOperand, txtDataReg1stEndRange, "D") != 1)
                    {
                        return false;
                    }

                    uiEndOperand = (UInt32)(new MonitorOperand(strOperand)).AllocationNumber;

                    // Swap the values to make the start range smaller in case it is greater
                    if (uiStartOperand > uiEndOperand)
                        Utility.Swap(ref uiStartOperand, ref uiEndOperand);
                }
            }

            objFAS.DataRegisterFirstOperand = uiStartOperand;
            objFAS.DataRegisterLastOperand = uiEndOperand;

            // Data register 2nd Range (D10000-D61999)
            uiStartOperand = UInt32.MaxValue;
            uiEndOperand = UInt32.MaxValue;
            if (!rBtnDataRegister2ndKeep.Checked)
            {
                if (rBtnDataRegister2ndClear.Checked)
                {
                    // The second data-register range uses 10000 as its fixed start.
                    uiStartOperand = 10000;
                    uiEndOperand = utility.GetLastOperandNumberForKeepClearEx(EnumOperandTypes.DataRegister, 10000);
                }
                else
                {
                    string strOperand = string.Empty;
                    if (Utility.ValidateInput(TagValidator.Instance, ref strOperand, txtDataReg2ndStartRange, "D") != 1)
                    {
                        return false;
                    }

                    uiStartOperand = (UInt32)(new MonitorOperand(strOperand)).AllocationNumber;

                    if (Utility.ValidateInput(TagValidator.Instance, ref strOperand, txtDataReg2ndEndRange, "D") != 1)
                    {
                        return false;
                    }

                    uiEndOperand = (UInt32)(new MonitorOperand(strOperand)).AllocationNumber;

                    // Swap the values to make the start range smaller in case it is greater
                    if (uiStartOperand > uiEndOperand)
                        Utility.Swap(ref uiStartOperand, ref uiEndOperand);
                }
            }

            objFAS.DataRegisterFirstOperandD10000 = uiStartOperand;
            objFAS.DataRegisterLastOperandD55999 = uiEndOperand;

            // Reached only when every custom range has validated.
            return true;
        }
    }

    /// <summary>
    /// SNTP and ping-timeout tab; its controls come from UctrlNetworkManagement.
    /// </summary>
    internal class NetworkManagementTab : UctrlNetworkManagement
    {
        /// <summary>
        /// Fills the SNTP controls and the first ping timeout and returns true. It throws if
        /// SntpServerAddress holds fewer than four bytes or if the stored cycle index is beyond
        /// cmbCycle's items.
        /// </summary>
        public bool SetData(FAS_FC6A_Book objFAS)
        {
            chkEnableSntpAdjustment.Checked = (objFAS.SntpSetting == 0x01);
            // Server setting 0 means the address bytes are a four-byte IP address; any other value
            // is treated as a host name, and exactly one of the two boxes ends up checked.
            chkIpAddress.Checked = (objFAS.SntpServerSetting == 0x00);
            chkHostName.Checked = !chkIpAddress.Checked;

            if (chkIpAddress.Checked)
            {
                Byte[] arrBits = new Byte[4];
                Array.Copy(objFAS.SntpServerAddress, arrBits, 4);
                txtIPAddressManagment.SetAddressBytes(arrBits);
            }
            else
            {
                // In host-name mode the IP box is reset to four zero bytes.
                txtHostName.Text = objFAS.GetStringFromByteArray(objFAS.SntpServerAddress);
                Byte[] arrBits = new Byte[4];
                txtIPAddressManagment.SetAddressBytes(arrBits);
            }

            nudSNTPServerPort.Value = objFAS.SntpServerPort;

            if (objFAS.SntpUseTheSettingInCalendarAndClock)
            {
                cmbSntpTimezone.Text = XMLResourceManager.Default.GetMLString("TIME_ZONE_IN_CALENDAR_AND_CLOCK_0");
            }
            else
            {
                // The stored byte is read as signed and divided by four with integer division. For
                // example, 0xE4 is -28 and shows -7, while -22 truncates toward zero to -5. Values
                // of zero or more get an explicit plus sign.
                Int32 lTimeZone = ((SByte)objFAS.SntpTimeZone) / 4;
                if (lTimeZone < 0)
                    cmbSntpTimezone.Text = string.Format(XMLResourceManager.Default.GetMLString("UTC_0"), lTimeZone);
                else
                    cmbSntpTimezone.Text = string.Format(XMLResourceManager.Default.GetMLString("UTC_0"), "+" + lTimeZone.ToString());
            }

            // Bit layout of SntpAutoAcqui: bit 0 is auto acquisition, bit 1 is cycle, bits 2 to 4
            // hold the cycle index and bit 5 is power-on.
            chkAutoAcqusition.Checked = (objFAS.SntpAutoAcqui & 0x01) == 0x01;
            chkCycle.Checked = (objFAS.SntpAutoAcqui & 0x02) == 0x02;
            chkPowerOn.Checked = (objFAS.SntpAutoAcqui & 0x20) == 0x20;
            int lAcquiCycle = objFAS.SntpAutoAcqui & 0x1C;
            // Masking with 0x1C and dividing by 4 moves the index bits down; for example, 0x33 has
            // 0x10 in those bits and selects index 4. The index can range from 0 to 7.
            cmbCycle.SelectedIndex = lAcquiCycle / 0x4;

            // ToInt16 reads only the first two bytes in the machine's byte order, and the box
            // shows ten times the stored value, so a stored 150 shows as 1500.
            Int32 lPingTimeout = BitConverter.ToInt16(objFAS.PingTimeout, 0);
            nudPingTimeout.Value = lPingTimeout * 10;

            return true;
        }

        /// <summary>
        /// Loads Ping2Timeout into the same nudPingTimeout that SetData uses, so whichever of the
        /// two runs last decides what the box shows.
        /// </summary>
        public bool SetData2(FAS_FC6A_Book objFAS)
        {
            Int32 lPingTimeout = BitConverter.ToInt16(objFAS.Ping2Timeout, 0);
            nudPingTimeout.Value = lPingTimeout * 10;

            return true;
        }

        /// <summary>
        /// Writes the full SNTP settings when adjustment is enabled and fixed defaults when it is
        /// not. The ping timeout is written in both cases, and the method always returns true.
        /// </summary>
        public bool GetData(FAS_FC6A_Book objFAS)
        {
            if (chkEnableSntpAdjustment.Checked)
            {
                objFAS.SntpSetting = 0x01;
                // 0x00 marks an IP address and 0x01 a host name, matching the 0x00 test in
                // SetData.
                objFAS.SntpServerSetting = (byte)(chkIpAddress.Checked ? 0x00 : 0x01);
                if (chkIpAddress.Checked)
                {
                    objFAS.SntpServerAddress = txtIPAddressManagment.GetAddressBytes();
                }
                else
                {
                    // The host name is converted to a byte array sized by the text box's
                    // MaxLength.
                    objFAS.SntpServerAddress = GlobalFunctions.GetByteArrayFromString(txtHostName.Text, txtHostName.MaxLength);
                }

                // Starts from zero and ORs in each flag.
                objFAS.SntpAutoAcqui = 0x00;
                if (chkAutoAcqusition.Checked)
                {
                    objFAS.SntpAutoAcqui |= 0x01;
                    if (chkCycle.Checked)
                    {
                        objFAS.SntpAutoAcqui |= 0x02;
                        // The selected index goes into bits 2 to 4. Index 4 and any unlisted
                        // index, including -1 for no selection, give 0x10.
                        switch (cmbCycle.SelectedIndex)
                        {
                            case 0:
                                objFAS.SntpAutoAcqui |= 0x00;
                                break;
                            case 1:
                                objFAS.SntpAutoAcqui |= 0x01 << 2;
                                break;
                            case 2:
                                objFAS.SntpAutoAcqui |= 0x02 << 2;
                                break;
                            case 3:
                                objFAS.SntpAutoAcqui |= 0x03 << 2;
                                break;
                            case 4:
                            default:
                                objFAS.SntpAutoAcqui |= 0x04 << 2;
                                break;
                        }
                    }
                    else
                    {
                        // With the cycle option off, the index field is still set to 4 (0x10), as
                        // it is when auto acquisition is off.
                        objFAS.SntpAutoAcqui |= 0x04 << 2;
                    }

                    if (chkPowerOn.Checked)
                    {
                        objFAS.SntpAutoAcqui |= 0x20;
                    }
                    else
                    {
                        objFAS.SntpAutoAcqui |= 0x00;
                    }
                }
                else
                {
                    objFAS.SntpAutoAcqui |= 0x04 << 2;
                }

                // The special entry is recognised by comparing its localized text, and the
                // time-zone byte is then zeroed.
                if (cmbSntpTimezone.Text == XMLResourceManager.Default.GetMLString("TIME_ZONE_IN_CALENDAR_AND_CLOCK_0"))
                {
                    objFAS.SntpUseTheSettingInCalendarAndClock = true;
                    objFAS.SntpTimeZone = 0x00;
                }
                else
                {
                    objFAS.SntpUseTheSettingInCalendarAndClock = false;
                    // Removing the UTC_0 pattern formatted with an empty string should leave the
                    // signed number, which is then multiplied by 4. A negative result wraps when
                    // cast to Byte in an unchecked context, so -7 gives -28, stored as 0xE4.
                    // Convert.ToInt32 throws if the remaining text is not a plain integer.
                    objFAS.SntpTimeZone = (Byte)(Convert.ToInt32(cmbSntpTimezone.Text.Replace
                                                            (String.Format(XMLResourceManager.Default.GetMLString("UTC_0"),String.Empty),String.Empty)) * 4);
                }

                // The decimal spin value is cast to UInt16.
                objFAS.SntpServerPort = (UInt16)nudSNTPServerPort.Value;
            }
            else
            {
                // Disabled defaults: host-name mode, an address built from an empty string at the
                // existing array's length, time zone 0 and port 123, the standard NTP port.
                // SntpUseTheSettingInCalendarAndClock is left unchanged.
                objFAS.SntpSetting = 0x00;
                objFAS.SntpServerSetting = 0x01;
                objFAS.SntpServerAddress = GlobalFunctions.GetByteArrayFromString(String.Empty,objFAS.SntpServerAddress.Length);
                // << binds tighter than |, so this is 0x01 | 0x02 | 0x10 | 0x30 = 0x33, which sets
                // auto acquisition, cycle, index 4 and the power-on bit.
                objFAS.SntpAutoAcqui = 00 |
                                                   0x01 |
                                                   0x02 |
                                                   0x04 << 2 |
                                                   0x30;
                objFAS.SntpTimeZone = 0x00;
                objFAS.SntpServerPort = 123;
            }

            // The spin value is divided by ten and truncated to int, so 1505 gives 150. GetBytes
            // on an int produces four bytes, of which SetData reads back only the first two.
            Byte[] byteArrPingTimeout = BitConverter.GetBytes((int)(nudPingTimeout.Value / 10));
            objFAS.PingTimeout = byteArrPingTimeout;

            return true;
        }

        /// <summary>
        /// Counterpart of SetData2: writes the same spin box into Ping2Timeout with the same
        /// divide-by-ten scaling.
        /// </summary>
        public bool GetData2(FAS_FC6A_Book objFAS)
        {
            Byte[] byteArrPingTimeout = BitConverter.GetBytes((int)(nudPingTimeout.Value / 10));
            objFAS.Ping2Timeout = byteArrPingTimeout;

            return true;
        }
    }
}
