/*
 * Handles the analog side of the touch PID dialog: choosing the PV data type, opening the function
 * area settings dialog, checking whether the selected analog input and output points are
 * configured, and pushing value ranges into the set point, AT bias, hysteresis and alarm controls.
 * Two paths run side by side. When GlobalFunctions.IsFC6A is true, parameters come from PIDTouch
 * into the fc6aAi and fc6aAq fields. Otherwise they are read straight from an FAS_FT1A settings
 * object. Several handlers share previousSelectedDataType, isAnalogInputConfigured,
 * isAnalogOutputConfigured and functionAreaSettings, so the order in which these fields are
 * refreshed matters.
 */
namespace WindLDR.DialogManager
{
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Windows.Forms;

    using WindLDR.CommonInterfaces;
    using WindLDR.CommonInterfaces.DialogManager;
    using WindLDR.CommonInterfaces.RungManagement;
    using WindLDR.DataClasses.Instructions.AdvancedInstructions;
    using WindLDR.DataClasses.PLCs.FunctionAreaSettings;
    using WindLDR.Globals;
    using WindLDR.Globals.Enums;
    using WindLDR.Globals.Functions;
    using WindLDR.MonitorSimulationManager;
    using WindLDR.UserControls;
    using WindLDR.DialogManager;
    using WindLDR.Globals.Constants;

    /// <summary>
    /// Description of PIDInstructionFT1ATouch.
    /// </summary>
    public partial class PIDInstructionFT1ATouchDialog : Form
    {
        /// <summary>
        /// DataType changed event handler
        /// </summary>
        /// <param name="sender">Source control</param>
        /// <param name="e">Event arguments</param>
        private void cmbDataType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Selection 0 gives the signed 16-bit range -32768..32767 and selection 1 the unsigned
            // range 0..65535. Any other index leaves the current bounds and values untouched.
            if (this.cmbDataType.SelectedIndex == 0)
            {
                // The alarm value controls and both PV limit controls get the same bounds, so an
                // alarm limit can never fall outside the PV range the user can enter.
                this.highAlarmValueControl.Maximum =
                this.lowAlarmValueControl.Maximum = Int16.MaxValue;
                this.highAlarmValueControl.Minimum =
                this.lowAlarmValueControl.Minimum = Int16.MinValue;
                this.diMaximum.Maximum =
                this.diMinimum.Maximum = Int16.MaxValue;
                this.diMaximum.Minimum =
                this.diMinimum.Minimum = Int16.MinValue;
                // Both PV limits are reset to the full bounds of the new type. Switching to
                // unsigned, for example, gives minimum 0 and maximum 65535, so neither old value
                // is left out of range.
                this.diMinimum.Value = (int)this.diMaximum.Minimum;
                this.diMaximum.Value = (int)this.diMaximum.Maximum;
            }

            if (this.cmbDataType.SelectedIndex == 1)
            {
                this.highAlarmValueControl.Maximum =
                this.lowAlarmValueControl.Maximum = UInt16.MaxValue;
                this.highAlarmValueControl.Minimum =
                this.lowAlarmValueControl.Minimum = UInt16.MinValue;
                this.diMaximum.Maximum =
                this.diMinimum.Maximum = UInt16.MaxValue;
                this.diMaximum.Minimum =
                this.diMinimum.Minimum = UInt16.MinValue;
                this.diMinimum.Value = (int)this.diMaximum.Minimum;
                this.diMaximum.Value = (int)this.diMaximum.Maximum;
            }

            // Range labels are rebuilt as "(min<localized separator>max)" from the control bounds,
            // not from the current values.
            lblMaxValueRangeForPV.Text = "(" + this.diMaximum.Minimum.ToString() + xmlResourceManager.GetMLString("PID_RANGE_1") + this.diMaximum.Maximum.ToString() + ")";
            lblMinValueRangeForPV.Text = "(" + this.diMinimum.Minimum.ToString() + xmlResourceManager.GetMLString("PID_RANGE_1") + this.diMinimum.Maximum.ToString() + ")";

            // Joystick Scaling [FT1A PID]- in the case of FC6A, do not call SetInputSettingProcessVariable() and SetOutputSettingProcessVariable()
            if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
            {
                // The PV label is refreshed on every selection, even when the type did not change.
                this.UpdatePVLabelForFC6A();

                // The value -1 marks the first call. The guard lets reselecting the same type skip
                // the costly refresh of hysteresis, alarms and set point below.
                if (this.previousSelectedDataType == -1 || this.previousSelectedDataType != ((ComboBox)sender).SelectedIndex)
                {
                    this.previousSelectedDataType = ((ComboBox)sender).SelectedIndex;
                    // Indexes 2 through 5 are passed one at a time so each is recalculated for the
                    // new integer range.
                    for (int index = 2; index <= 5; index++)
                    {
                        this.UpdateHysteresiesValuesForInt(index);
                    }

                    if (this.chkDataRegisterInput.Checked == true)
                    {
                        // With data register input the hysteresis header always shows a range of 1
                        // to 65535, whatever data type is chosen.
                        string resourceString = xmlResourceManager.GetMLString("TEMP_MODULE_WARNINGS_SUKIMA", "Hysteresis") + " " + xmlResourceManager.GetMLString("IDS_CONSTANT_RANGE_FORMAT");
                        this.alarmTableGrid.Columns[3].HeaderText = string.Format(resourceString, 1, 65535);
                    }

                    // Only alarm rows whose second cell holds a value are rewritten. Empty rows
                    // are skipped, which avoids calling ToString on null.
                    for (int rowindex = 0; rowindex < this.NumberOfAlarms; rowindex++)
                    {
                        if (this.alarmTableGrid.Rows[rowindex].Cells[1].Value != null)
                        {
                            this.UpdateAlarmValueColumn(rowindex, this.alarmTableGrid.Rows[rowindex].Cells[1].Value.ToString(), true);
                        }
                    }

                    // This uses the PV values just reset to the type bounds, so here they equal
                    // Minimum and Maximum.
                    this.SetSPDisplayFormatWithoutDecimalPoint((int)this.diMinimum.Value, (int)this.diMaximum.Value);
                    this.SetMinMaxForGridHighAlarmLowAlarm(Convert.ToDecimal(this.diMinimum.Value), Convert.ToDecimal(this.diMaximum.Value));
                }
            }
            else
            {
                // Other PLC types recompute the input process variable from the source allocation
                // text before the shared refresh below.
                this.SetInputSettingProcessVariable(this.txtSource1AllocationNo.Text);
            }

            if (!GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
            {
                // This is the same first-call and change guard as the other path, but it updates
                // the AT bias format instead of the set point format.
                if (this.previousSelectedDataType == -1 || this.previousSelectedDataType != ((ComboBox)sender).SelectedIndex)
                {
                    this.previousSelectedDataType = ((ComboBox)sender).SelectedIndex;
                    for (int index = 2; index <= 5; index++)
                    {
                        this.UpdateHysteresiesValuesForInt(index);
                    }

                    for (int rowindex = 0; rowindex < this.NumberOfAlarms; rowindex++)
                    {
                        if (this.alarmTableGrid.Rows[rowindex].Cells[1].Value != null)
                        {
                            this.UpdateAlarmValueColumn(rowindex, this.alarmTableGrid.Rows[rowindex].Cells[1].Value.ToString(), true);
                        }
                    }

                    this.SetATBiasDisplayFormatWithoutDecimalPoint();
                    // The bounds (Minimum/Maximum) are passed here rather than the values. After
                    // the reset above they are identical, for example 0 and 65535 for unsigned.
                    this.UpdateIntegerInputAndLableControls(Convert.ToDouble(this.diMinimum.Minimum), Convert.ToDouble(this.diMaximum.Maximum));
                    this.SetMinMaxForGridHighAlarmLowAlarm(Convert.ToDecimal(this.diMinimum.Minimum), Convert.ToDecimal(this.diMaximum.Maximum));
                }
            }
        }

        /// <summary>
        /// Configure button click event handler
        /// </summary>
        /// <param name="sender">Source control</param>
        /// <param name="e">Event arguments</param>
        private void btnInputConfigure_Click(object sender, EventArgs e)
        {
            // A fresh dialog manager and an empty remote host list are created on each click. The
            // settings passed in come from the current PLC.
            IDialogManager dialogManager = new WindLDR.DialogManager.dialogManager();
            IFunctionAreaSettings functionAreaSettings = Program.GetPlc().GetFunctionAreaSettings();
            Hashtable modbusInfo = Program.GetModbusInfo();
            IRemoteHostList remoteHostInfo = new WindLDR.DataClasses.PLCs.FunctionAreaSettings.RemoteHostList();
            // Input selections 0 and 1 open the settings dialog on the axisOption tab. Every other
            // selection, including -1, opens it on the SocketServer tab.
            if (this.cmbAnalogInput.SelectedIndex == 1 || this.cmbAnalogInput.SelectedIndex == 0)
            {
                functionAreaSettings = dialogManager.ShowFASDialog(functionAreaSettings, FASTab.axisOption, GlobalFunctions.CurrentPLC, modbusInfo, ref remoteHostInfo, false, this.tagManager, null);
            }
            else
            {
                functionAreaSettings = dialogManager.ShowFASDialog(functionAreaSettings, FASTab.SocketServer, GlobalFunctions.CurrentPLC, modbusInfo, ref remoteHostInfo, false, this.tagManager, null);
            }

            // A null result skips all refreshing, so the dialog keeps its previous ranges.
            if (functionAreaSettings != null)
            {
                this.isAnalogInputConfigured = false;
                // The configured flags must be recalculated from the returned settings before the
                // process variable and ranges are refreshed.
                this.SetAnalogInputConfigurationSetting(functionAreaSettings);
                this.SetInputSettingProcessVariable(this.txtSource1AllocationNo.Text);
                this.SetMinMaxRange(this.rdbInputTextDirectly.Name);
                // dataType starts as NotUsed and keeps that value for input selections 0 and 1,
                // because GetDataTypeForPV only assigns it for selections 2 through 5.
                EnumAnalogCartridgeDataType dataType = EnumAnalogCartridgeDataType.NotUsed;
                int analogCartridgeByteIndex = 288;
                // The returned signal type is discarded. The call also reloads
                // functionAreaSettings from the PLC and may change
                // pidInputConfiguration.DataTypeForPV.
                this.GetDataTypeForPV(analogCartridgeByteIndex, string.Empty, ref dataType);
                this.UpdateHysteresiesColumn(dataType, string.Empty);
                this.UpdateATBiasRange(dataType);
                this.UpdateSPRange(dataType);

                // Alarm rows are refreshed last so they pick up the new set point and bias ranges.
                for (int rowindex = 0; rowindex < this.NumberOfAlarms; rowindex++)
                {
                    if (this.alarmTableGrid.Rows[rowindex].Cells[1].Value != null)
                    {
                        this.UpdateAlarmValueColumn(rowindex, this.alarmTableGrid.Rows[rowindex].Cells[1].Value.ToString(), true);
                    }
                }
            }
        }

        /// <summary>
        /// Method to set analog input configuration setting
        /// </summary>
        /// <param name="functionAreaSettings">FAS configured for analog input</param>
        private void SetAnalogInputConfigurationSetting(IFunctionAreaSettings functionAreaSettings)
        {
            // Both flags start false, so any selection or settings value that matches no branch
            // below leaves the point marked unconfigured. A null settings object also skips the
            // control update.
            this.isAnalogInputConfigured = false;
            this.isAnalogOutputConfigured = false;
            
            // When analog input is array or JS
            if (functionAreaSettings != null)
            {
                // The settings object must be an FAS_FT1A; every cast below throws
                // InvalidCastException otherwise.
                if (this.cmbAnalogInput.SelectedIndex == 1 || this.cmbAnalogInput.SelectedIndex == 0)
                {
                    // Input selection 0 checks entry 0 and selection 1 checks entry 1; either
                    // counts when that entry is Input or Split. For example, selection 1 with
                    // entry 1 set to Split marks the input configured.
                    if (((FAS_FT1A)functionAreaSettings).AnalogDigitalSetting[0].selection == (int)EnumAnalogPoints.Input || ((FAS_FT1A)functionAreaSettings).AnalogDigitalSetting[0].selection == (int)EnumAnalogPoints.Split)
                    {
                        if (this.cmbAnalogInput.SelectedIndex == 0)
                        {
                            this.isAnalogInputConfigured = true;
                        }
                    }
                    
                    if (((FAS_FT1A)functionAreaSettings).AnalogDigitalSetting[1].selection == (int)EnumAnalogPoints.Split || ((FAS_FT1A)functionAreaSettings).AnalogDigitalSetting[1].selection == (int)EnumAnalogPoints.Input)
                    {
                        if (this.cmbAnalogInput.SelectedIndex == 1)
                        {
                            this.isAnalogInputConfigured = true;
                        }
                    }

                    this.EnableDisableControlsOnAnalogInputConfigured(this.isAnalogInputConfigured);
                }
                else if (this.cmbAnalogInput.SelectedIndex == 2 || this.cmbAnalogInput.SelectedIndex == 3 || this.cmbAnalogInput.SelectedIndex == 4 || this.cmbAnalogInput.SelectedIndex == 5)
                {
                    string moduleType = string.Empty;
                    // Selections 2 and 3 read the cartridge type at byte index 288, and selections
                    // 4 and 5 read it 16 bytes later at 304. Only two specific type names count as
                    // configured.
                    if (this.cmbAnalogInput.SelectedIndex == 2 || this.cmbAnalogInput.SelectedIndex == 3)
                    {
                        moduleType = ((FAS_FT1A)functionAreaSettings).GetAnalogCartridgeType(288);
                        if (moduleType == "FC6A-PJ2A" || moduleType == "FC6A-PJ2CP")
                        {
                            this.isAnalogInputConfigured = true;
                        }
                    }
                    else
                    {
                        moduleType = ((FAS_FT1A)functionAreaSettings).GetAnalogCartridgeType(288 + 16);
                        if (moduleType == "FC6A-PJ2A" || moduleType == "FC6A-PJ2CP")
                        {
                            this.isAnalogInputConfigured = true;
                        }
                    }
                    
                    this.EnableDisableControlsOnAnalogInputConfigured(this.isAnalogInputConfigured);
                }
                
                // The output check matches the input check: selection 0 uses entry 0 and selection
                // 1 uses entry 1 of IsAnalogOutputSettingTouchOnly, and Split or Output counts as
                // configured.
                if (this.cmbAnalogOutput.SelectedIndex == 1 || this.cmbAnalogOutput.SelectedIndex == 0)
                {
                    if (((FAS_FT1A)functionAreaSettings).IsAnalogOutputSettingTouchOnly[0] == (int)EnumAnalogPoints.Split || ((FAS_FT1A)functionAreaSettings).IsAnalogOutputSettingTouchOnly[0] == (int)EnumAnalogPoints.Output)
                    {
                        if (this.cmbAnalogOutput.SelectedIndex == 0)
                        {
                            this.isAnalogOutputConfigured = true;
                        }
                    }
                    
                    if (((FAS_FT1A)functionAreaSettings).IsAnalogOutputSettingTouchOnly[1] == (int)EnumAnalogPoints.Split || ((FAS_FT1A)functionAreaSettings).IsAnalogOutputSettingTouchOnly[1] == (int)EnumAnalogPoints.Output)
                    {
                        if (this.cmbAnalogOutput.SelectedIndex == 1)
                        {
                            this.isAnalogOutputConfigured = true;
                        }
                    }

                    // The controls are enabled from the input flag here, and the method then
                    // returns.
                    this.EnableDisableControlsOnAnalogInputConfigured(this.isAnalogInputConfigured);
                    return;
                }
                else if (this.cmbAnalogOutput.SelectedIndex == 2 || this.cmbAnalogOutput.SelectedIndex == 3 || this.cmbAnalogOutput.SelectedIndex == 4 || this.cmbAnalogOutput.SelectedIndex == 5)
                {
                    string moduleType = string.Empty;
                    string signalType = string.Empty;

                    int analogCartridgeByteIndex = 288;
                    // For output selections 2 and 3 the signal type is read at 290 (selection 2)
                    // or 291 (selection 3).
                    if (this.cmbAnalogOutput.SelectedIndex == 2 || this.cmbAnalogOutput.SelectedIndex == 3)
                    {
                        moduleType = ((FAS_FT1A)functionAreaSettings).GetAnalogCartridgeType(288);
                        string outputType = this.cmbAnalogOutput.SelectedIndex == 2 ? ((FAS_FT1A)functionAreaSettings).GetAnalogCartridgeSignalTypeAsString(analogCartridgeByteIndex + 2) : ((FAS_FT1A)functionAreaSettings).GetAnalogCartridgeSignalTypeAsString(analogCartridgeByteIndex + 3);
                        // The signal type is compared with the localized "Unused" text, so the
                        // comparison depends on the same resource string being returned here and
                        // by the settings object.
                        if (outputType != xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_17", "Unused"))
                        {
                            if (moduleType == "FC6A-PK2AV" || moduleType == "FC6A-PK2AW")
                            {
                                this.isAnalogOutputConfigured = true;
                                return;
                            }
                        }
                    }
                    else
                    {
                        moduleType = ((FAS_FT1A)functionAreaSettings).GetAnalogCartridgeType(288 + 16);
                        // For selections 4 and 5 the offsets are 16 bytes further on: 306 for
                        // selection 4 and 307 for selection 5.
                        string outputType = this.cmbAnalogOutput.SelectedIndex == 4 ? ((FAS_FT1A)functionAreaSettings).GetAnalogCartridgeSignalTypeAsString(analogCartridgeByteIndex + 16 + 2) : ((FAS_FT1A)functionAreaSettings).GetAnalogCartridgeSignalTypeAsString(analogCartridgeByteIndex + 16 + 3);
                        if (outputType != xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_17", "Unused"))
                        {
                            if (moduleType == "FC6A-PK2AV" || moduleType == "FC6A-PK2AW")
                            {
                                this.isAnalogOutputConfigured = true;
                            }
                        }

                    }
                }
            }
        }

        /// <summary>
        /// Event handler for value change event of AO type combo box
        /// </summary>
        /// <param name="sender">Source of event</param>
        /// <param name="e">Event arguments</param>
        private void cmbAnalogOutput_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Changes for joystick Scalingg
            if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
            {
                // The other PLC path returns early, so the FT1A configured flags and the output
                // process variable are not recalculated here.
                this.GetAnalogOutputParametersFromFASForFC6A();
                this.UpdateMVLabelForFC6A();
                return;
            }

            // This uses the stored functionAreaSettings field, which the settings dialog and
            // GetDataTypeForPV keep up to date, rather than reading the PLC again.
            this.SetAnalogInputConfigurationSetting(this.functionAreaSettings);
            this.SetOutputSettingProcessVariable(this.txtDeviceAddressOutput.Text);
        }

        /// <summary>
        /// Event handler for leave event of diMaximum control
        /// </summary>
        /// <param name="sender">Source of event</param>
        /// <param name="e">Event arguments</param>
        private void diMaximum_Leave(object sender, EventArgs e)
        {
            // The set point is saved and then restored, so the user's value survives whatever the
            // display format update does to the set point control.
            double spValue = ipSetPointControl.Value;
            // The current PV limit values are passed here, so the alarm grid is bounded by the
            // range the user typed, not by the data type limits.
            this.UpdateIntegerInputAndLableControls(Convert.ToDouble(this.diMinimum.Value), Convert.ToDouble(this.diMaximum.Value));
            ipSetPointControl.Value = spValue;
        }

        /// <summary>
        /// Event handler for leave event of diMinimum control
        /// </summary>
        /// <param name="sender">Source of event</param>
        /// <param name="e">Event arguments</param>
        private void diMinimum_Leave(object sender, EventArgs e)
        {
            double spValue = ipSetPointControl.Value;
            this.UpdateIntegerInputAndLableControls(Convert.ToDouble(this.diMinimum.Value), Convert.ToDouble(this.diMaximum.Value));
            ipSetPointControl.Value = spValue;
        }

        /// <summary>
        /// Event handler for mouse leave event of diMaximum control
        /// </summary>
        /// <param name="sender">Source of event</param>
        /// <param name="e">Event arguments</param>
        private void diMaximum_MouseLeave(object sender, EventArgs e)
        {
            // Changes for joystick scaling
            if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
            {
                // Only the PV and MV labels are refreshed for this PLC type; the configured flags
                // stay as they are.
                this.UpdatePVLabelForFC6A();
                this.UpdateMVLabelForFC6A();
                return;
            }
            // The configured flags are recalculated first because both process variable updates
            // below may depend on them.
            this.SetAnalogInputConfigurationSetting(this.functionAreaSettings);
            this.SetInputSettingProcessVariable(this.txtSource1AllocationNo.Text);
            this.SetOutputSettingProcessVariable(this.txtDeviceAddressOutput.Text);
        }

        /// <summary>
        /// Help button click event handler
        /// </summary>
        /// <param name="sender">Source control</param>
        /// <param name="e">Cancel event arguments</param>
        private void PIDInstructionFT1ATouchDialog_HelpButtonClicked(object sender, CancelEventArgs e)
        {
            // The Tag must hold text whose data part parses as an integer. Otherwise
            // Convert.ToInt32 throws, and a null Tag throws before that.
            HelperFunctions.ShowHelpOnRungElement(Convert.ToInt32(GlobalFunctions.GetTextPart(this.Tag.ToString(), TextPart.DATA_TEXT)));
        }

        /// <summary>
        /// Method to enable or disable controls on analog input configured
        /// </summary>
        /// <param name="enabled">Boolean value indicating whether analog input configured or not</param>
        private void EnableDisableControlsOnAnalogInputConfigured(bool enabled)
        {
            // A checked data register input forces the controls on, whatever the analog
            // configuration result is.
            if (this.chkDataRegisterInput.Checked)
            {
                enabled = true;
            }

            this.ipATBais.Enabled = this.ipSetPointControl.Enabled = enabled;
            this.lblPidSetPointRange.Visible = this.lblATBaisRange.Visible = enabled;
            // When enabled, the read-only set point label mirrors the control text; when disabled
            // it is blanked.
            this.lblSetPoint.Text = this.ipSetPointControl.Enabled ? this.ipSetPointControl.Text : string.Empty;
            if (!enabled)
            {
                // Clearing both texts stops stale values from an unconfigured point from staying
                // on screen.
                this.ipSetPointControl.Text = this.ipATBais.Text = null;
            }

            // Changes for joystick
            if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
            {
                // The module type combo follows only the direct-input radio button, independent of
                // the enabled argument.
                this.cmbModuleType.Enabled = this.rdbInputTextDirectly.Checked;
            }
        }

        /// <summary>
        /// Method to update integer input and lable controls
        /// </summary>
        /// <param name="min">Minimum value for the data type</param>
        /// <param name="max">Maximum value for the data type</param>
        private void UpdateIntegerInputAndLableControls(double min, double max)
        {
            // The set point format always comes from the current PV limit values. The min and max
            // arguments only bound the alarm grid.
            this.SetSPDisplayFormatWithoutDecimalPoint((int)this.diMinimum.Value, (int)this.diMaximum.Value);
            this.SetMinMaxForGridHighAlarmLowAlarm(Convert.ToDecimal(min), Convert.ToDecimal(max));
        }

        /// <summary>
        /// Event handler for value change event of diMaximum control
        /// </summary>
        /// <param name="sender">Source of event</param>
        /// <param name="e">Event arguments</param>
        private void diMaximum_ValueChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Event handler for value change event of diMinimum control
        /// </summary>
        /// <param name="sender">Source of event</param>
        /// <param name="e">Event arguments</param>
        private void diMinimum_ValueChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Method to get data type for PV
        /// </summary>
        /// <param name="analogCartridgeByteIndex">Analog cartridge byte index</param>
        /// <param name="signalType">Signal type</param>
        /// <param name="dataType">Data type of input or output</param>
        /// <returns>Signal type</returns>   
        private string GetDataTypeForPV(int analogCartridgeByteIndex, string signalType, ref EnumAnalogCartridgeDataType dataType)
        {
            // An index of -1 (nothing selected) falls back to the selection stored in
            // pidInputConfiguration.
            int cmbAnalogInputType = (this.cmbAnalogInput.SelectedIndex == -1) ? this.pidInputConfiguration.CmbAnalogInput : this.cmbAnalogInput.SelectedIndex;           
          
            IPlc plc = Program.GetPlc();
            // This refreshes the shared functionAreaSettings field from the PLC as a side effect,
            // replacing whatever was assigned earlier.
            this.functionAreaSettings = plc.GetFunctionAreaSettings();
            switch (cmbAnalogInputType)
            {
                // Selections 0 and 1 set the PV type to integer and leave signalType and dataType
                // exactly as they were passed in.
                case 0: case 1:
                    this.pidInputConfiguration.DataTypeForPV = this.DataTypeInteger;
                    break;
                // With the usual base index 288, selections 2 through 5 read bytes 290, 291, 306
                // and 307. Any other selection changes nothing.
                case 2:
                    signalType = ((FAS_FT1A)this.functionAreaSettings).GetAnalogCartridgeSignalTypeAsString(analogCartridgeByteIndex + 2);
                    dataType = ((FAS_FT1A)this.functionAreaSettings).GetAnalogCartridgeDataTypeAsEnum(analogCartridgeByteIndex + 2);
                    break;
                case 3:
                    signalType = ((FAS_FT1A)this.functionAreaSettings).GetAnalogCartridgeSignalTypeAsString(analogCartridgeByteIndex + 3);
                    dataType = ((FAS_FT1A)this.functionAreaSettings).GetAnalogCartridgeDataTypeAsEnum(analogCartridgeByteIndex + 3);
                    break;
                case 4:
                    signalType = ((FAS_FT1A)this.functionAreaSettings).GetAnalogCartridgeSignalTypeAsString(analogCartridgeByteIndex + 16 + 2);
                    dataType = ((FAS_FT1A)this.functionAreaSettings).GetAnalogCartridgeDataTypeAsEnum(analogCartridgeByteIndex + 16 + 2);
                    break;
                case 5:
                    signalType = ((FAS_FT1A)this.functionAreaSettings).GetAnalogCartridgeSignalTypeAsString(analogCartridgeByteIndex + 16 + 3);
                    dataType = ((FAS_FT1A)this.functionAreaSettings).GetAnalogCartridgeDataTypeAsEnum(analogCartridgeByteIndex + 16 + 3);
                    break;
            }
            
            // Added for Joystick scaling
            if (signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_8")
                || signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_12")) 
            {
                // The PV type becomes word only when the signal type matches one of two localized
                // items and the data type is Binary. Otherwise selections 2 through 5 leave
                // DataTypeForPV unchanged.
                if (dataType == EnumAnalogCartridgeDataType.Binary)
                {
                    this.pidInputConfiguration.DataTypeForPV = this.DataTypeWord;
                }
            }

            // This is either the signal type read from the settings or, for selections 0, 1 and
            // unmatched values, the string passed in.
            return signalType;
        }

        /// <summary>
        /// Method to get analog input parameters from FAs
        /// </summary>
        private void GetAnalogInputParametersFromFASForFC6A()
        {
            // A result of -1 means no address is selected. The point is then marked unconfigured
            // and the fc6aAi fields keep their old values.
            int analogCartridgeByteIndex = this.GetSelectedAddressForCmbAnalogInput();
            if (analogCartridgeByteIndex != -1)
            {
                // A negative node index is treated as node 0.
                int nodeNumber = this.cmbNodeNumberInput.SelectedIndex < 0 ? 0 : this.cmbNodeNumberInput.SelectedIndex;
                // For nodes other than 0 the module type index is shifted up by one. For example,
                // node 2 with combo index 0 passes 1.
                int moduleType = nodeNumber == 0 ? this.cmbModuleType.SelectedIndex : this.cmbModuleType.SelectedIndex + 1;
                this.isAnalogInputConfigured = PIDTouch.GetAnalogInputParametersFromFAS(
                                                                                        nodeNumber,
                                                                                        moduleType,
                                                                                        analogCartridgeByteIndex,
                                                                                        Program.AsLadder,
                                                                                        out this.fc6aAiSignalType,
                                                                                        out this.fc6aAiDataType,
                                                                                        out this.fc6aAiValueDataType,
                                                                                        out this.fc6aAiMin,
                                                                                        out this.fc6aAiMax);
                
                // For these two data types the limits are scaled down by ten. Convert.ToInt32
                // rounds to the nearest integer, so 1234 becomes 123.4 and is stored as 123.
                if (this.fc6aAiDataType == EnumAnalogCartridgeDataType.TwosComplementSignedBinary
                    || this.fc6aAiDataType == EnumAnalogCartridgeDataType.Binary)
                {
                    // Value has occurred at accuracy of 0.1
                    this.fc6aAiMin = Convert.ToInt32(Convert.ToDouble(this.fc6aAiMin) * 0.1);
                    this.fc6aAiMax = Convert.ToInt32(Convert.ToDouble(this.fc6aAiMax) * 0.1);
                }

                // The scaled limits are also kept as the cartridge minimum and maximum for use
                // elsewhere in the dialog.
                this.minAnalogCartridgeValue = this.fc6aAiMin;
                this.maxAnalogCartridgeValue = this.fc6aAiMax;
            }
            else
            {
                this.isAnalogInputConfigured = false;
            }
        }

        /// <summary>
        /// Method to assign analog input min max values for fco6a
        /// </summary>
        private void AssignAnalogInputMinMaxValuesForFC6A()
        {
            // The same two data types are scaled back up by ten, so the 123 from the example
            // becomes 1230. The last digit lost during reading is not recovered.
            if (EnumAnalogCartridgeDataType.Binary == this.fc6aAiDataType || EnumAnalogCartridgeDataType.TwosComplementSignedBinary == this.fc6aAiDataType)
            {
                this.pidInputConfiguration.MinValuePV = this.fc6aAiMin * 10;
                this.pidInputConfiguration.MaxValuePV = this.fc6aAiMax * 10;
            }
            else
            {
                this.pidInputConfiguration.MinValuePV = this.fc6aAiMin;
                this.pidInputConfiguration.MaxValuePV = this.fc6aAiMax;
            }

            // This relies on GetAnalogInputParametersFromFASForFC6A having already filled the
            // fc6aAi fields.
            this.pidInputConfiguration.DataTypeForPV = this.fc6aAiValueDataType;
        }

        /// <summary>
        /// Method to set input configuration for fc6a
        /// </summary>
        private void SetInputConfigureForFC6A()
        {
            // The parameters must be fetched first, because the label, hysteresis, AT bias and set
            // point ranges below all read the fc6aAi fields it fills.
            this.GetAnalogInputParametersFromFASForFC6A();
            this.UpdatePVLabelForFC6A();
          
            // analog input Data type maping to target tag(ex: R1 = UnsignedBinary)
            this.SetMinMaxRange(this.rdbInputTextDirectly.Name);
            
            this.UpdateHysteresiesColumn(this.fc6aAiDataType, string.Empty);
           
            this.UpdateATBiasRange(this.fc6aAiDataType);            
            this.UpdateSPRange(this.fc6aAiDataType);
            
            // BiasRange update
            for (int rowindex = 0; rowindex < this.NumberOfAlarms; rowindex++)
            {
                // Alarm rows are rewritten last so they use the updated ranges. Rows with an empty
                // second cell are skipped.
                if (this.alarmTableGrid.Rows[rowindex].Cells[1].Value != null)
                {
                    this.UpdateAlarmValueColumn(rowindex, this.alarmTableGrid.Rows[rowindex].Cells[1].Value.ToString(), true);
                }
            }
        }
        
        /// <summary>
        /// Method to get analog output parameters from FAS for fc6a
        /// </summary>
        private void GetAnalogOutputParametersFromFASForFC6A()
        {
            // As on the input side, -1 means no address is selected and the output is marked
            // unconfigured.
            int analogCartridgeByteIndex = this.GetSelectedAddressForCmbAnalogOutput();
            if (analogCartridgeByteIndex != -1)
            {
                int nodeNumber = this.cmbNodeNumberOutput.SelectedIndex < 0 ? 0 : this.cmbNodeNumberOutput.SelectedIndex;
                // Nodes other than 0 shift the output module type index up by one, the same way as
                // for input.
                int moduleType = nodeNumber == 0 ? this.cmbModuleTypeOutput.SelectedIndex : this.cmbModuleTypeOutput.SelectedIndex + 1;
                this.isAnalogOutputConfigured = PIDTouch.GetAnalogOutputParametersFromFAS(
                                                                                          nodeNumber,
                                                                                          moduleType,
                                                                                          analogCartridgeByteIndex,
                                                                                          Program.AsLadder,
                                                                                          out this.fc6aAqSignalType,
                                                                                          out this.fc6aAqDataType,
                                                                                          out this.fc6aAqValueDataType,
                                                                                          out this.fc6aAqMin,
                                                                                          out this.fc6aAqMax);
            }
            else
            {
                this.isAnalogOutputConfigured = false;
            }
        }

        /// <summary>
        /// Method to assign analog output min max values from fc6a
        /// </summary>
        private void AssignAnalogOutputMinMaxValuesForFC6A()
        {
            // Output limits are copied unscaled; unlike the input side, no factor of ten is
            // applied.
            this.pidOutputConfiguration.MinValueMV = this.fc6aAqMin;
            this.pidOutputConfiguration.MaxValueMV = this.fc6aAqMax;
            // The output data type is only taken over while the analog output box is checked;
            // otherwise the previous type is kept.
            if (this.chkAnalogOutput.Checked)
            {
                this.pidOutputConfiguration.DataTypeForOutput = this.fc6aAqValueDataType;
            }
        }
    }
}
