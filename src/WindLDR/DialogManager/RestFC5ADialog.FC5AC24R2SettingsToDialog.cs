/*
 * Copies the stored function area settings, read through a FAS_FC5A_Brick cast of objFAS, into the
 * controls of this dialog. It covers stop and reset inputs, run/stop choices, keep/clear ranges,
 * special inputs, the timer interrupt, communication ports, input filters, the clock, protection
 * and device flags. After each group of controls is set, the matching handler on a tab helper
 * object (fasBaseTabsCode, fasCommunicationGridTabCode and others) is called with null arguments
 * so dependent controls follow the new state. Raw bytes also go into the dialog's shared arrays
 * (arrInputFunction, arrHscOutput, arrComm*, arrSlaves), and strPassword and the extra data
 * register flags are set. The last step passes the input and range text boxes through the tag
 * manager.
 */
using System;
using System.Windows.Forms;
using WindLDR.DataClasses.PLCs.FunctionAreaSettings;
using System.Threading;
using WindLDR.Globals.Functions;
using System.Text;
using WindLDR.DataClasses.PLCs;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WLRNV4CommonDialog.Controls.TagControlLib;
// FC5A Tab 5 Start
// FC5A Tab 5 End
namespace WindLDR.DialogManager
{
  /// <summary>
  /// Summary description for RestFC5ADialog.
  /// </summary>
  public partial class RestFC5ADialog : System.Windows.Forms.Form,
                                IFASBaseTabs,
                                IFASCommunicationGridTab,
                                IFASKeyMatrixTab,
                                IFASExternalDevicesTab,
                                IFASProtectionTab,
                                IFASDeviceSettingsTab,
                                IFASSelfDiagnosticTab,
                                IFASNetworkSettingsTab,
                                IFASEmailSettingsTab,
                                IFASNetworkManagementTab,
                                IFASConnectionsTab,
    // FC5A Tab 5 Start
                                IFASWebServerTabCode
  // FC5A Tab 5 End
  {


    #region FUNCTION AREA SETTING METHODS




    /// <summary>
    /// function area Settings Data To Dialog Data For FC5A C24 R2 System
    /// </summary>
    private void FunctionAreaSettingsDataToDialogDataForFC5AC24R2()
    {
      // baddrIRFirst and raddrIRLast are reused for each of the four operand ranges in turn:
      // internal relay, shift register, counter and data register.
      ushort baddrIRFirst, raddrIRLast;
      byte bPLCStatu;
      // A stored 255 means no stop input is used. Any other value is the input number, appended to
      // the input prefix text and then reformatted.
      if (((FAS_FC5A_Brick)objFAS).StopInput == 255)
      {
        chkBoxUseStopInput.Checked = false;
        txtStopInput.Text = xmlResourceManager.GetMLString("IDS_NONE");
      }
      else
      {
        chkBoxUseStopInput.Checked = true;
        txtStopInput.Text = xmlResourceManager.GetMLString("IDS_INPUT_CHARACTER") + ((FAS_FC5A_Brick)objFAS).StopInput;
        // This reformats the raw prefix-plus-number text written on the line above, so the two
        // assignments must stay in this order.
        txtStopInput.Text = GlobalFunctions.ConvertStringIntoAllocationNumberFormat(txtStopInput.Text);
      }
      // Reset input follows the same rule: 255 means none, and any other value is an input number.
      if (((FAS_FC5A_Brick)objFAS).ResetInput == 255)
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
      // Only 0 selects Run. Any nonzero value selects Stop.
      if (((FAS_FC5A_Brick)objFAS).RunStopSelectionAtError == 0) // Ladder Program stop opeartion selection at PLC error
      {
        rBtnRun.Checked = true;
      }
      else
      {
        rbtnStop.Checked = true;
      }

      bPLCStatu = ((FAS_FC5A_Brick)objFAS).RunStopSelectionAtPowerUp;
      // Values 0, 1 and 2 map to Keep Previous State, Force Run and Force Stop. Any other value
      // falls back to Keep Previous State, as 0 does.
      switch (bPLCStatu)
      {
        case 0:
          {
            rbtnKeepPreviousState.Checked = true;
          }
          break;
        case 1: // 1:Run  
          {
            rbtnForceRun.Checked = true;
          }
          break;
        case 2: // 2:Stop 
          {
            rbtnForceStop.Checked = true;
          }
          break;
       
        default: // By default this option will be used
          {
            rbtnKeepPreviousState.Checked = true;
          }
          break;
      }

      baddrIRFirst = ((FAS_FC5A_Brick)objFAS).InternalRelayFirstOperand;
      raddrIRLast = ((FAS_FC5A_Brick)objFAS).InternalRelayLastOperand;
      // 65535 in either bound selects Clear. Keep needs a first operand of 0 and a last operand
      // matching GetLastOperandNumberForKeepClear. The two PLC types named below accept any last
      // operand at or above that number, while all other types need an exact match. Example: first
      // 0 and last one above that number gives Keep for those two types but Keep Range with
      // M-prefixed bounds for the others.
      if (baddrIRFirst == 65535 || raddrIRLast == 65535)
      {
        rBtnInternalRelayClear.Checked = true;
      }
      else if (((GlobalFunctions.PLCType == EnumPLCTypes.FC5A_24_R1_Ver_05B00_ExtraDR) ||
                (GlobalFunctions.PLCType == EnumPLCTypes.FC5A_24_R1_Ver_06BOO_Logici3))
               &&
                (baddrIRFirst == 0
                 &&
                 raddrIRLast >= utility.GetLastOperandNumberForKeepClear(EnumOperandTypes.InternalRelay, 0)))
      {
        rBtnInternalRelayKeep.Checked = true;
      }
      else if (GlobalFunctions.PLCType != EnumPLCTypes.FC5A_24_R1_Ver_05B00_ExtraDR
               &&
               GlobalFunctions.PLCType != EnumPLCTypes.FC5A_24_R1_Ver_06BOO_Logici3
               &&
               baddrIRFirst == 0
               &&
               raddrIRLast == utility.GetLastOperandNumberForKeepClear(EnumOperandTypes.InternalRelay,
                                                                       0))
      {
        rBtnInternalRelayKeep.Checked = true;
      }
      else
      {
        rBtnInternalRelayKeepRange.Checked = true;
        txtRelayStartRange.Text = xmlResourceManager.GetMLString("IDS_INTERNAL_RELAY_CHAR_M") + baddrIRFirst;
        txtRelayStartRange.Text = GlobalFunctions.ConvertStringIntoAllocationNumberFormat(txtRelayStartRange.Text);
        txtRelayEndRange.Text = xmlResourceManager.GetMLString("IDS_INTERNAL_RELAY_CHAR_M") + raddrIRLast;
        txtRelayEndRange.Text = GlobalFunctions.ConvertStringIntoAllocationNumberFormat(txtRelayEndRange.Text);
      }
      // Called with null sender and args whichever radio button was chosen, so the range controls
      // follow the new selection.
      fasBaseTabsCode.rBtnInternalRelayKeepRange_CheckedChanged(null, null);

      // Shift registers use the same 65535 and exact-match rules, with no PLC type exception.
      baddrIRFirst = ((FAS_FC5A_Brick)objFAS).ShiftRegisterFirstOperand;
      raddrIRLast = ((FAS_FC5A_Brick)objFAS).ShiftRegisterLastOperand;
      if (baddrIRFirst == 65535 || raddrIRLast == 65535)
      {
        rBtnShiftRegisterClear.Checked = true;
      }
      else if (baddrIRFirst == 0
               &&
               raddrIRLast == utility.GetLastOperandNumberForKeepClear(EnumOperandTypes.ShiftRegister, 0))
      {
        rBtnShiftRegisterKeep.Checked = true;
      }
      else
      {
        rBtnShiftRegisterKeepRange.Checked = true;
        txtShiftRegStartRange.Text = xmlResourceManager.GetMLString("IDS_SHIFT_REGISTER_CHAR_R") + baddrIRFirst;
        txtShiftRegStartRange.Text =
          GlobalFunctions.ConvertStringIntoAllocationNumberFormat(txtShiftRegStartRange.Text);
        txtShiftRegEndRange.Text = xmlResourceManager.GetMLString("IDS_SHIFT_REGISTER_CHAR_R") + raddrIRLast;
        txtShiftRegEndRange.Text = GlobalFunctions.ConvertStringIntoAllocationNumberFormat(txtShiftRegEndRange.Text);
      }
      fasBaseTabsCode.rBtnShiftRegisterKeepRange_CheckedChanged(null, null);

      // The mapping here is the reverse of relays and shift registers: 65535 selects Keep, a full
      // 0-to-last range selects Clear, and anything else selects Clear Range with C-prefixed
      // bounds.
      baddrIRFirst = ((FAS_FC5A_Brick)objFAS).CounterFirstOperand;
      raddrIRLast = ((FAS_FC5A_Brick)objFAS).CounterLastOperand;
      if (baddrIRFirst == 65535 || raddrIRLast == 65535)
      {
        rBtnCounterKeep.Checked = true;
      }
      else if (baddrIRFirst == 0
               &&
               raddrIRLast == utility.GetLastOperandNumberForKeepClear(EnumOperandTypes.Counter, 0))
      {
        rBtnCounterClear.Checked = true;
      }
      else
      {
        rBtnCounterClearRange.Checked = true;
        txtCounterStartRange.Text = xmlResourceManager.GetMLString("IDS_COUNTER_CHAR_C") + baddrIRFirst;
        txtCounterStartRange.Text = GlobalFunctions.ConvertStringIntoAllocationNumberFormat(txtCounterStartRange.Text);
        txtCounterEndRange.Text = xmlResourceManager.GetMLString("IDS_COUNTER_CHAR_C") + raddrIRLast;
        txtCounterEndRange.Text = GlobalFunctions.ConvertStringIntoAllocationNumberFormat(txtCounterEndRange.Text);
      }
      fasBaseTabsCode.rBtnCounterClearRange_CheckedChanged(null, null);

      // Data registers use the same reversed mapping as counters: 65535 gives Keep, the full range
      // gives Clear, and anything else gives Clear Range.
      baddrIRFirst = ((FAS_FC5A_Brick)objFAS).DataRegisterFirstOperand;
      raddrIRLast = ((FAS_FC5A_Brick)objFAS).DataRegisterLastOperand;
      if (baddrIRFirst == 65535 || raddrIRLast == 65535)
      {
        rBtnDataRegisterKeep.Checked = true;
      }
      else if (baddrIRFirst == 0
               &&
               raddrIRLast == utility.GetLastOperandNumberForKeepClear(EnumOperandTypes.DataRegister, 0))
      {
        rBtnDataRegisterClear.Checked = true;
      }
      else
      {
        rBtnDataRegisterClearRange.Checked = true;
        txtDataRegStartRange.Text = xmlResourceManager.GetMLString("IDS_DATA_REGISTER_CHAR_D") + baddrIRFirst;
        txtDataRegStartRange.Text = GlobalFunctions.ConvertStringIntoAllocationNumberFormat(txtDataRegStartRange.Text);
        txtDataRegEndRange.Text = xmlResourceManager.GetMLString("IDS_DATA_REGISTER_CHAR_D") + raddrIRLast;
        txtDataRegEndRange.Text = GlobalFunctions.ConvertStringIntoAllocationNumberFormat(txtDataRegEndRange.Text);
      }
      fasBaseTabsCode.rBtnDataRegisterClearRange_CheckedChanged(null, null);

      // Special input setting data conversion

      arrInputFunction[0] = ((FAS_FC5A_Brick)objFAS).SpecialInputGroup1;
      // The raw group bytes are kept in arrInputFunction and arrHscOutput. The combo index comes
      // from bits: 0x80 clear gives 0; otherwise 0x40 gives 1, 0x04 gives 2, and neither gives 3.
      // Examples: 0xC4 gives 1 because 0x40 is tested first, 0x84 gives 2, and 0x80 gives 3.
      arrHscOutput[0] = ((FAS_FC5A_Brick)objFAS).HSCComparisonOutputGroup1;

      if ((arrInputFunction[0] & 0x80) == 0)
        cmbGroup1.SelectedIndex = 0;
      else if ((arrInputFunction[0] & 0x40) != 0)
        cmbGroup1.SelectedIndex = 1;
      else if ((arrInputFunction[0] & 0x04) != 0)
        cmbGroup1.SelectedIndex = 2;
      else
        cmbGroup1.SelectedIndex = 3;
      // The group handler is called only once both the stored bytes and the combo index are in
      // place.
      fasBaseTabsCode.OnCmbGroup1_SelectedIndexChanged(null, null);

      // Groups 2 to 4 repeat the same bit test and handler call, each with its own array slot.
      arrInputFunction[1] = ((FAS_FC5A_Brick)objFAS).SpecialInputGroup2;
      arrHscOutput[1] = ((FAS_FC5A_Brick)objFAS).HSCComparisonOutputGroup2;
      if ((arrInputFunction[1] & 0x80) == 0)
        cmbGroup2.SelectedIndex = 0;
      else if ((arrInputFunction[1] & 0x40) != 0)
        cmbGroup2.SelectedIndex = 1;
      else if ((arrInputFunction[1] & 0x04) != 0)
        cmbGroup2.SelectedIndex = 2;
      else
        cmbGroup2.SelectedIndex = 3;
      fasBaseTabsCode.OnCmbGroup2_SelectedIndexChanged(null, null);
      arrInputFunction[2] = ((FAS_FC5A_Brick)objFAS).SpecialInputGroup3;
      arrHscOutput[2] = ((FAS_FC5A_Brick)objFAS).HSCComparisonOutputGroup3;
      if ((arrInputFunction[2] & 0x80) == 0)
        cmbGroup3.SelectedIndex = 0;
      else if ((arrInputFunction[2] & 0x40) != 0)
        cmbGroup3.SelectedIndex = 1;
      else if ((arrInputFunction[2] & 0x04) != 0)
        cmbGroup3.SelectedIndex = 2;
      else
        cmbGroup3.SelectedIndex = 3;
      fasBaseTabsCode.OnCmbGroup3_SelectedIndexChanged(null, null);
      arrInputFunction[3] = ((FAS_FC5A_Brick)objFAS).SpecialInputGroup4;
      arrHscOutput[3] = ((FAS_FC5A_Brick)objFAS).HSCComparisonOutputGroup4;
      if ((arrInputFunction[3] & 0x80) == 0)
        cmbGroup4.SelectedIndex = 0;
      else if ((arrInputFunction[3] & 0x40) != 0)
        cmbGroup4.SelectedIndex = 1;
      else if ((arrInputFunction[3] & 0x04) != 0)
        cmbGroup4.SelectedIndex = 2;
      else
        cmbGroup4.SelectedIndex = 3;
      fasBaseTabsCode.OnCmbGroup4_SelectedIndexChanged(null, null);

      // Timer Interrupt Interval

      if (((FAS_FC5A_Brick)objFAS).TimerInterruptInterval == 0)
      {
        // A zero interval means the timer interrupt is unused. The interval box is disabled and
        // reset to its MinValue.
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
        // A nonzero interval enables the controls and shows the stored value.
        nudTimerInterval.Value = (int)((FAS_FC5A_Brick)objFAS).TimerInterruptInterval;
      }

      //Communication parameters

      byte[] arrCommunicationPara = BitConverter.GetBytes(((FAS_FC5A_Brick)objFAS).CommunicationParametersPort1);
      // The port 1 parameter value is split into bytes in BitConverter order; on little-endian
      // machines index 0 is the least significant byte. The bytes go to select input, time-over,
      // format and mode, in that order.
      arrCommSelectInput[0] = arrCommunicationPara[0];
      arrCommTimeOver[0] = arrCommunicationPara[1];
      arrCommFormat[0] = arrCommunicationPara[2];
      arrCommMode[0] = arrCommunicationPara[3];
      arrCommDevice[0] = ((FAS_FC5A_Brick)objFAS).CommunicationDeviceNoPort1;
      // Port 2 is unpacked the same way into slot 1 of each array.
      arrCommunicationPara = BitConverter.GetBytes(((FAS_FC5A_Brick)objFAS).CommunicationParametersPort2);
      arrCommSelectInput[1] = arrCommunicationPara[0];
      arrCommTimeOver[1] = arrCommunicationPara[1];
      arrCommFormat[1] = arrCommunicationPara[2];
      arrCommMode[1] = arrCommunicationPara[3];
      arrCommDevice[1] = ((FAS_FC5A_Brick)objFAS).CommunicationDeviceNoPort2;
      // Ports 3 to 5 come from their own settings values, handled by
      // ReadCommunicationParametersForPort with the port numbers 3, 4 and 5.
      ReadCommunicationParametersForPort(((FAS_FC5A_Brick)objFAS).CommunicationSettingsPort3, 3);
      ReadCommunicationParametersForPort(((FAS_FC5A_Brick)objFAS).CommunicationSettingsPort4, 4);
      ReadCommunicationParametersForPort(((FAS_FC5A_Brick)objFAS).CommunicationSettingsPort5, 5);
      // DisplayPortSetting2 is called with indices 0 to 4, one per port, after all five ports'
      // data have been loaded above.
      fasCommunicationGridTabCode.DisplayPortSetting2(0);
      fasCommunicationGridTabCode.DisplayPortSetting2(1);
      fasCommunicationGridTabCode.DisplayPortSetting2(2);
      fasCommunicationGridTabCode.DisplayPortSetting2(3);
      fasCommunicationGridTabCode.DisplayPortSetting2(4);

      // Extra options are read only for ports 3 to 5, after the port display calls.
      ReadCommunicationOptionsForPort(((FAS_FC5A_Brick)objFAS).CommunicationOptions3, 3);
      ReadCommunicationOptionsForPort(((FAS_FC5A_Brick)objFAS).CommunicationOptions4, 4);
      ReadCommunicationOptionsForPort(((FAS_FC5A_Brick)objFAS).CommunicationOptions5, 5);

      arrSlaves = ((FAS_FC5A_Brick)objFAS).DatalinkCommunicationSettings;
      rdoEvery10Ms.Checked = ((FAS_FC5A_Brick)objFAS).IsRefreshIn10msSelected;
      // Set as the opposite of the 10 ms option so exactly one refresh choice shows as selected.
      rdoENDProcessing.Checked = !rdoEvery10Ms.Checked;
      chkClearDRsForSlaveAddress.Checked = ((FAS_FC5A_Brick)objFAS).IsClearDRsForSlaveAddresses;

      // Input Filter
      byte bInputFilter = ((FAS_FC5A_Brick)objFAS).InputFilterGroup1;
      // A filter byte of 0 maps to index 0. Any other value v maps to v - 2, e.g. 2 gives 0 and 5
      // gives 3; a stored 1 would give -1.
      if ((bInputFilter) == 0)
      {
        cmbInputFilterGroup1.SelectedIndex = 0;
      }
      else
      {
        cmbInputFilterGroup1.SelectedIndex = bInputFilter - 2;
      }
      // Filter groups 2 to 4 use the same 0 or v - 2 mapping.
      bInputFilter = ((FAS_FC5A_Brick)objFAS).InputFilterGroup2;

      if ((bInputFilter) == 0)
      {
        cmbInputFilterGroup2.SelectedIndex = 0;
      }
      else
      {
        cmbInputFilterGroup2.SelectedIndex = bInputFilter - 2;
      }
      bInputFilter = ((FAS_FC5A_Brick)objFAS).InputFilterGroup3;

      if ((bInputFilter) == 0)
      {
        cmbInputFilterGroup3.SelectedIndex = 0;
      }
      else
      {
        cmbInputFilterGroup3.SelectedIndex = bInputFilter - 2;
      }
      bInputFilter = ((FAS_FC5A_Brick)objFAS).InputFilterGroup4;

      if ((bInputFilter) == 0)
      {
        cmbInputFilterGroup4.SelectedIndex = 0;
      }
      else
      {
        cmbInputFilterGroup4.SelectedIndex = bInputFilter - 2;
      }

      //Clock setting
      byte bClockAdjust = ((FAS_FC5A_Brick)objFAS).ClockCartridgeAccuracy;
      // 255 means the clock adjustment is off, shown as unchecked with a value of 0. Any other
      // byte is shown as the adjustment value.
      if (bClockAdjust != 255)
      {
        chkEnableClock.Checked = true;
        nudClockAdjustment.Value = bClockAdjust;
      }
      else
      {
        chkEnableClock.Checked = false;
        nudClockAdjustment.Value = 0;
      }
      // Called after the checkbox and value are set so the clock controls follow the checkbox.
      fasExternalDevicesTabCode.chkEnableClock_CheckedChanged(null, null);
      byte bData = ((FAS_FC5A_Brick)objFAS).ASInterfaceMaster;
      // ASInterfaceMaster is a bit field read several times below: 0x40 clock cartridge, 0x01
      // AS-Interface master, 0x80 extra data registers, 0x10 data storage and 0x08 run LED.
      chkUseClockCartridge.Checked = (bData & 0x40) != 0;

      // Protection Tab
      byte bTemp = (byte)(((FAS_FC5A_Brick)objFAS).UserProgramProtectionMode & 0x07);
      // Only the low three bits of the protection mode are used here. bPass records whether a
      // password-bearing protection is set.
      bool bPass = false;
      // The handler is detached while SelectedIndex is assigned so the assignment does not raise
      // it, then reattached. Removal with a new delegate works because delegates compare by target
      // and method.
      this.cmbProtectWriteProgram.SelectedIndexChanged -= new System.EventHandler(this.fasProtectionTabCode.cmbProtectUserProgram_SelectedIndexChanged);
      if ((bTemp & 0x01) == 0x01)
      {
        cmbProtectWriteProgram.SelectedIndex = 1;
        bPass = true;
      }
      else
      {
        cmbProtectWriteProgram.SelectedIndex = 0;
      }
      cmbProtectWriteProgram.SelectedIndexChanged += new System.EventHandler(this.fasProtectionTabCode.cmbProtectUserProgram_SelectedIndexChanged);

      cmbProtectReadProgram.SelectedIndexChanged -= new System.EventHandler(this.fasProtectionTabCode.cmbProtectUserProgram_SelectedIndexChanged);
      // 0x04 takes precedence over 0x02. Index 2 does not set bPass, but index 1 does. Example:
      // 0x06 gives index 2, so bPass depends only on the write bit.
      if ((bTemp & 0x04) == 0x04)
      {
        cmbProtectReadProgram.SelectedIndex = 2;
      }
      else if ((bTemp & 0x02) == 0x02)
      {
        cmbProtectReadProgram.SelectedIndex = 1;
        bPass = true;
      }
      else
      {
        cmbProtectReadProgram.SelectedIndex = 0;
      }
      cmbProtectReadProgram.SelectedIndexChanged += new System.EventHandler(this.fasProtectionTabCode.cmbProtectUserProgram_SelectedIndexChanged);

      if (bPass) // if Set R/W WRITE or Read Program protection
      {
        fasProtectionTabCode.EnablePasswordControl(true);
        // Cleared first because the loop below appends to it.
        strPassword = string.Empty;
        
        // The password bytes are taken in BitConverter order, one character per byte.
        byte[] bPasswordBuffer = BitConverter.GetBytes(((FAS_FC5A_Brick)objFAS).UserProgramProtectionPassword);
        for (int k = 0; k < bPasswordBuffer.Length; k++)
        {
          if (bPasswordBuffer[k] == byte.MinValue)
          {
            // Stops at the first zero byte, so a zero first byte leaves the password empty.
            break;
          }
          else if (k == 0 && cmbProtectReadProgram.SelectedIndex == 2)
          {
            // With read index 2, 128 is subtracted from the first byte only; e.g. 193 becomes 65.
            strPassword += (char)(bPasswordBuffer[k] - 128);
          }
          else
          {
            strPassword += (char)bPasswordBuffer[k];
          }
        }
        // Both boxes get the same text so the confirmation matches on load.
        txtNewPassword.Text = txtConfirmPassword.Text = strPassword;
      }
      else
      {
        fasProtectionTabCode.EnablePasswordControl(false);
      }

      //Device - Setting
      chkASInterfaceMaster.Checked = (((((FAS_FC5A_Brick)objFAS).ASInterfaceMaster)
                                       &
                                       0x01) != 0)
                                       ? true
                                       : false;
      // The download flag is bit 0x80 of the protection mode, outside the 0x07 mask used above.
      chkDownload.Checked = ((((FAS_FC5A_Brick)objFAS).UserProgramProtectionMode
                              &
                              0x80) != 0)
                             ? true
                             : false;
      chkEnableDataRegisters.Checked = ((((FAS_FC5A_Brick)objFAS).ASInterfaceMaster)
                                        &
                                        0x80)
                                       != 0;

      // Both fields record the state of the extra data register checkbox as loaded.
      isExtraDataRegisterAlreadySelected = chkEnableDataRegisters.Checked;

      enableExtraDataRegisters = chkEnableDataRegisters.Checked;

      // Bit 0x10 set gives index 0; clear gives index 1.
      int iIndex = (((((FAS_FC5A_Brick)objFAS).ASInterfaceMaster) & 0x10) >> 4) ==
                   1
                     ? 0
                     : 1;
      // The index is assigned while the handler is still attached, so a change may raise it. It is
      // then detached, called directly once with null arguments, and reattached, so it also runs
      // when the index did not change.
      cmbDataStorage.SelectedIndex = iIndex;
      cmbDataStorage.SelectedIndexChanged -= new EventHandler(this.fasDeviceSettingsTabCode.cmbDataStorage_SelectedIndexChanged);
      this.fasDeviceSettingsTabCode.cmbDataStorage_SelectedIndexChanged(null, null);
      cmbDataStorage.SelectedIndexChanged += new EventHandler(this.fasDeviceSettingsTabCode.cmbDataStorage_SelectedIndexChanged);

      // Bit 0x08 is shifted down to 0 or 1.
      byte RunLED = (byte)((((FAS_FC5A_Brick)objFAS).ASInterfaceMaster & 0x08) >> 3);
      chkEnableRunLED.Checked = (RunLED != 0) ? true : false;
      // Runs last, after every text box it touches may have been filled above.
      CheckTagNameAllTextBox();
    }


    /// <summary>
    /// Check Tag Name All TextBox
    /// </summary>
    private void CheckTagNameAllTextBox()
    {

      // Each of the ten input and range boxes is passed through HelperFunctions.ConvertTagName
      // with tagManager and the result is written back. This includes boxes holding the none text
      // and range boxes that were not refilled on this load because Keep or Clear was selected.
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

    #endregion FUNCTION AREA SETTING METHODS



  }
}
