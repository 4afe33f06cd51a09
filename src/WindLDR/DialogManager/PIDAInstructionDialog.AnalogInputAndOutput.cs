using System;
using System.ComponentModel;
using System.Windows.Forms;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using WindLDR.Globals.Enums;
using WindLDR.DataClasses.Instructions.AdvancedInstructions;
using WindLDR.DataClasses.PLCs.FunctionAreaSettings;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.DataClasses.Instructions;
using WindLDR.Globals.PLCTypeDependentFunctionalities;
using DevComponents.DotNetBar.SuperGrid;
using System.Globalization;

namespace WindLDR.DialogManager
{
    /// <summary>
    /// Form to enter pid instructions
    /// </summary>
    public partial class PIDAInstructionDialog : System.Windows.Forms.Form
    {
        #region Events

        /// <summary>
        /// Index 0 selects the signed range -32768..32767 and index 1 the unsigned range 0..65535;
        /// other indexes leave the bounds unchanged. The bounds and range labels are refreshed on
        /// every call, but the hysteresis rows, alarm values, set point format and grid limits are
        /// recomputed only when the index differs from the one last handled.
        /// </summary>
        private void cmbDataType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.cmbDataType.SelectedIndex == 0)
            {
                highAlarmValueControl.Maximum = lowAlarmValueControl.Maximum = 32767; 
                highAlarmValueControl.Minimum = lowAlarmValueControl.Minimum = -32768; 
                this.diMaximum.Maximum = this.diMinimum.Maximum = 32767; 
                this.diMaximum.Minimum = this.diMinimum.Minimum = -32768;
                // Both values are reset to the full range of the new type, so switching to index 1
                // leaves Minimum at 0 and Maximum at 65535 and discards earlier user limits.
                diMinimum.Value = diMaximum.Minimum;
                diMaximum.Value = diMaximum.Maximum;

            }
            if (this.cmbDataType.SelectedIndex == 1)
            {
                highAlarmValueControl.Maximum = lowAlarmValueControl.Maximum = 65535; 
                highAlarmValueControl.Minimum = lowAlarmValueControl.Minimum = 0; 
                this.diMaximum.Maximum = this.diMinimum.Maximum = 65535; 
                this.diMaximum.Minimum = this.diMinimum.Minimum = 0;
                diMinimum.Value = diMaximum.Minimum;
                diMaximum.Value = diMaximum.Maximum;
                
            }
            // Each label shows the permitted range as an opening bracket, the minimum, the
            // localized range separator, the maximum and a closing bracket, e.g. -32768 and 32767
            // for index 0.
            lblMaxValueRangeForPV.Text = "(" + this.diMaximum.Minimum + xmlResourceManager.GetMLString("PID_RANGE_1") + this.diMaximum.Maximum + ")";
            lblMinValueRangeForPV.Text = "(" + this.diMinimum.Minimum + xmlResourceManager.GetMLString("PID_RANGE_1") + this.diMinimum.Maximum + ")";
            UpdatePVLabel();
            // previousSelectedDataType at -1 marks that no type has been handled yet, so the first
            // event always runs the recalculation below.
            if (previousSelectedDataType == -1 || previousSelectedDataType != ((ComboBox)sender).SelectedIndex)
            {
                previousSelectedDataType = ((ComboBox)sender).SelectedIndex;
                // Rows 2 through 5 inclusive are recalculated, four calls in all.
                for (int i = 2; i <= 5; i++)
                {
                    this.UpdateHysteresiesValuesForInt(i);

                }
                // With a data-register input, the hysteresis column header shows a fixed range of
                // 1 to 65535, whichever data type was chosen.
                if (chkDataRegisterInput.Checked)
                {
                    string str = xmlResourceManager.GetMLString("TEMP_MODULE_WARNINGS_SUKIMA", "Hysteresis") + " " + xmlResourceManager.GetMLString("IDS_CONSTANT_RANGE_FORMAT");
                    alarmTableGrid.Columns[3].HeaderText = string.Format(str, 1, 65535);
                }
                for (int i = 0; i < NumberOfAlarms; i++)
                {
                    // Rows with an empty alarm type in column 1 are skipped, so only configured
                    // alarms are re-evaluated against the new range.
                    if (((GridRow)alarmTableGrid.Rows[i]).Cells[1].Value != null)
                        UpdateAlarmValueColumn(i, ((GridRow)alarmTableGrid.Rows[i]).Cells[1].Value.ToString(), true);
                }
                // Both calls use the new diMinimum/diMaximum values, so the set point format and
                // the high/low alarm limits follow the range reset above.
                SetSPDisplayFormatWithoutDecimalPoint((int)diMinimum.Value, (int)diMaximum.Value);
                SetMinMaxForGridHighAlarmLowAlarm(Convert.ToDecimal(diMinimum.Value), Convert.ToDecimal(diMaximum.Value));
            }

        }

        private void cmbAnalogOutput_SelectedIndexChanged(object sender, EventArgs e)
        {

            // The output fields must be refreshed first because UpdateMVLabel builds its text from
            // fc6aAq* and isAnalogOutputConfigured.
            GetAnalogOutputParametersFromFAS();
            UpdateMVLabel();
        }

        private void diMaximum_Leave(object sender, EventArgs e)
        {
            // The set point value is saved before the update and written back afterward, so
            // whatever the update does to the set point control, the earlier value is put back
            // once the user leaves the maximum box.
            double ipSetPointControlValue = ipSetPointControl.Value;
            UpdateIntegerInputAndLableControls(Convert.ToDouble(diMinimum.Value), Convert.ToDouble(diMaximum.Value));
            ipSetPointControl.Value = ipSetPointControlValue;
        }

        private void diMinimum_Leave(object sender, EventArgs e)
        {

            // Same save-and-restore of the set point as when leaving the maximum box, so either
            // limit can be edited without losing the set point.
            double ipSetPointControlValue = ipSetPointControl.Value;
            UpdateIntegerInputAndLableControls(Convert.ToDouble(diMinimum.Value), Convert.ToDouble(diMaximum.Value));
            ipSetPointControl.Value = ipSetPointControlValue;
        }

        private void diMaximum_MouseLeave(object sender, EventArgs e)
        {
            // Refreshes both summary labels so they show the current limit values after the
            // pointer leaves the maximum box.
            UpdatePVLabel();
            UpdateMVLabel();
        }

        void PIDInstructionDialog_HelpButtonClicked(object sender, CancelEventArgs e)
        {
            // The help topic number is taken from the data-text part of the dialog's Tag string
            // and converted to an integer.
            HelperFunctions.ShowHelpOnRungElement(Convert.ToInt32(this.Tag.ToString().GetTextPart(TextPart.DATA_TEXT)));
        }
       
        #endregion

        #region Methods

        /// <summary>
        /// To enable/disable the control on analog input item is configured[(or)] input configured is other than
        /// touch embedded input
        /// </summary>
        /// <param name="enabled">indicates enable /disable of controls</param>
        private void EnableDisableControlsOnAnalogInputConfigured(bool enabled)
        {
            // A data-register input always enables the set point and AT bias controls, whatever
            // the caller passes.
            if (this.chkDataRegisterInput.Checked)
                enabled = true;
            ipATBais.Enabled = ipSetPointControl.Enabled = enabled;
            lblPidSetPointRange.Visible = lblATBaisRange.Visible = enabled;            
            // The set point label copies the control's text only while the control is enabled;
            // otherwise it is blanked.
            lblSetPoint.Text = ipSetPointControl.Enabled == true ? ipSetPointControl.Text : string.Empty;
              if (!enabled)
                {
                // When disabled, both inputs are emptied so no stale value stays visible.
                ipATBais.Text = ipSetPointControl.Text = null;
                }
            // The module type combo follows the direct-entry radio button alone, independent of
            // the enabled argument.
            cmbModuleType.Enabled = rdbInputTextDirectly.Checked;
        }

        /// <summary>
        /// Function to update the input controls associated with the min and max value.
        /// </summary>
        /// <param name="min">The min value</param>
        /// <param name="max">the max value</param>
        private void UpdateIntegerInputAndLableControls(double min, double max)
        {
            // The set point format reads diMinimum/diMaximum directly, while the grid limits use
            // the arguments; the callers in this class pass those same two values.
            SetSPDisplayFormatWithoutDecimalPoint((int)diMinimum.Value, (int)diMaximum.Value);
            SetMinMaxForGridHighAlarmLowAlarm(Convert.ToDecimal(min), Convert.ToDecimal(max));
        }

        private void diMaximum_ValueChanged(object sender, EventArgs e)
        {
        }

        private void diMinimum_ValueChanged(object sender, EventArgs e)
        {
        }

        private void GetAnalogInputParametersFromFAS()
        {
            // -1 means nothing is selected or the item text could not be parsed; the else branch
            // then marks the input as not configured and leaves the fc6aAi* fields with their
            // earlier values.
            int selectedAddress = GetSelectedAddressForCmbAnalogInput();
            if (selectedAddress != -1)
            {
                //The PID may be any combination of the PLC's base configuration and Node 1-3 as long as it's
                //in the input range of any cartridge of those nodes.
                //Case I
                //If it's a base cartridge then get the stuffing location of the  base using cmbNodeNumberInput.SelectedIndex
                //the module number is calculated in the following way
                //          module number = 0 (for base cartridge)
                //Case II
                // If it's a expansion node1, 2, or 3 cartridge, then get the stuffing location of the node using cmbNodeNumberInput.SelectedIndex
                //the module number is calculated in the following way
                //          module number = modules type selected  + 1

                int selectedNodeNumber = cmbNodeNumberInput.SelectedIndex < 0 ? 0 : cmbNodeNumberInput.SelectedIndex;
                // A negative node index is treated as node 0 (the base). On the base the module
                // type index is used as is; on an expansion node it is shifted by one, e.g. node 2
                // with module type index 0 gives module 1.
                int selectedModuleType = selectedNodeNumber == 0 ? cmbModuleType.SelectedIndex : cmbModuleType.SelectedIndex + 1;
                // Fills the five fc6aAi* out fields and reports whether the address is configured
                // as an analog input in the function area settings.
                isAnalogInputConfigured = PIDTouch.GetAnalogInputParametersFromFAS(
                                                                                    selectedNodeNumber, 
                                                                                    selectedModuleType, 
                                                                                    selectedAddress, 
                                                                                    Program.AsLadder, 
                                                                                    out fc6aAiSignalType, 
                                                                                    out fc6aAiDataType, 
                                                                                    out fc6aAiValueDataType, 
                                                                                    out fc6aAiMin, 
                                                                                    out  fc6aAiMax);
            // Thermocouple K/J limits are divided by 10 and rounded to an integer, e.g. -2000
            // becomes -200; AssignAnalogInputMinMaxValues multiplies them back by 10.
            if (fc6aAiDataType == EnumAnalogCartridgeDataType.Thermocouple_K || fc6aAiDataType == EnumAnalogCartridgeDataType.Thermocouple_J)
            {
                fc6aAiMin = Convert.ToInt32(Convert.ToDouble(fc6aAiMin) * 0.1);
                fc6aAiMax = Convert.ToInt32(Convert.ToDouble(fc6aAiMax) * 0.1);
            }
            // The cartridge limits are copied as adjusted, so for thermocouples they also hold the
            // divided values.
            minAnalogCartridgeValue = fc6aAiMin;
            maxAnalogCartridgeValue = fc6aAiMax;
            }
            else
                isAnalogInputConfigured = false;
        }
        private void AssignAnalogInputMinMaxValues()
        {
            // Undoes the division made in GetAnalogInputParametersFromFAS for thermocouples, e.g.
            // a stored -200 is written to the PV minimum as -2000, so the configuration gets the
            // unscaled limits.
            if (fc6aAiDataType == EnumAnalogCartridgeDataType.Thermocouple_J || fc6aAiDataType == EnumAnalogCartridgeDataType.Thermocouple_K)
            {
                this.pidInputConfiguration.MinValuePV = fc6aAiMin * 10;
                this.pidInputConfiguration.MaxValuePV = fc6aAiMax * 10;
            }
            else
            {
                this.pidInputConfiguration.MinValuePV = fc6aAiMin;
                this.pidInputConfiguration.MaxValuePV = fc6aAiMax;
            }
            // The PV data type comes from the last parameter read, so
            // GetAnalogInputParametersFromFAS must have run for the current selection.
            pidInputConfiguration.DataTypeForPV = fc6aAiValueDataType;
        }

        private void SetInputConfigure()
        {
            // The parameter read comes first because the label, ranges, hysteresis column and AT
            // bias and set point ranges below all depend on the fc6aAi* fields it sets.
            GetAnalogInputParametersFromFAS();
            UpdatePVLabel();
            SetMinMaxRange(this.rdbInputTextDirectly.Name);
            UpdateHysteresiesColumn(fc6aAiDataType, string.Empty);           
            UpdateATBiasRange(fc6aAiDataType);
            UpdateSPRange(fc6aAiDataType);

            // Each configured alarm row is re-evaluated against the cartridge's range, as in the
            // data type change handler.
            for (int i = 0; i < NumberOfAlarms; i++)
            {
                if (((GridRow)alarmTableGrid.Rows[i]).Cells[1].Value != null)
                {
                    UpdateAlarmValueColumn(i, ((GridRow)alarmTableGrid.Rows[i]).Cells[1].Value.ToString(), true);
                }
            }
            
        }

        private void GetAnalogOutputParametersFromFAS()
        {
            int selectedAddress = GetSelectedAddressForCmbAnalogOutput();
            // As for input, -1 marks no selection or unreadable item text, and the output is then
            // flagged as not configured.
            if (selectedAddress != -1)
            {
            //The PID may be any combination of the PLC's base configuration and Node 1-3 as long as it's
            //in the output range of any cartridge of those nodes.
            //Case I
            //If it's a base cartridge then get the stuffing location of the  base using cmbNodeNumberOutput.SelectedIndex
            //the module number is calculated in the following way
            //          module number = 0 (for base cartridge)
            //Case II
            // If it's a expansion node1, 2, or 3 cartridge, then get the stuffing location of the node using cmbNodeNumberOutput.SelectedIndex
            //the module number is calculated in the following way
            //          module number = modules type selected  + 1

            int selectedNodeNumber = cmbNodeNumberOutput.SelectedIndex < 0 ? 0: cmbNodeNumberOutput.SelectedIndex;
            // Same node and module mapping as for input: a negative node index counts as the base,
            // and expansion nodes shift the module type index by one.
            int selectedModuleType = selectedNodeNumber == 0 ? cmbModuleTypeOutput.SelectedIndex : cmbModuleTypeOutput.SelectedIndex + 1;

            // Unlike the input path, output limits are stored exactly as returned, with no
            // thermocouple scaling.
            isAnalogOutputConfigured = PIDTouch.GetAnalogOutputParametersFromFAS
                                                                                (
                                                                                    selectedNodeNumber, 
                                                                                    selectedModuleType, 
                                                                                    selectedAddress, 
                                                                                    Program.AsLadder, 
                                                                                    out fc6aAqSignalType, 
                                                                                    out fc6aAqDataType, 
                                                                                    out fc6aAqValueDataType, 
                                                                                    out fc6aAqMin, 
                                                                                    out fc6aAqMax
                                                                                );
            }
            else
                isAnalogOutputConfigured = false;

        }

        private void AssignAnalogOutputMinMaxValues()
        {
            // The MV limits are always copied, but the output data type is taken only while the
            // analog output option is checked.
            pidOutputConfiguration.MinValueMV = fc6aAqMin;
            pidOutputConfiguration.MaxValueMV = fc6aAqMax;
            if (this.chkAnalogOutput.Checked)
                pidOutputConfiguration.DataTypeForOutput = fc6aAqValueDataType;
        }

        private void UpdatePVLabel()
        {
            // A data-register PV is labeled with its device number, "(I)" for the signed type at
            // index 0 or "(W)" for any other index, and the current minimum and maximum limit
            // values.
            if (this.chkDataRegisterInput.Checked)
            {
                string dataType;
                if (cmbDataType.SelectedIndex == 0)
                    dataType = "(I)";
                else
                    dataType = "(W)";
                lblPVSettings.Text = xmlResourceManager.GetMLString("PROCESS_VARIABLE_0") + this.txtSource1AllocationNo.Text + " " + dataType + " (" + this.diMinimum.Value + xmlResourceManager.GetMLString("PID_RANGE_1") + this.diMaximum.Value + ")";
            }
            else
            {
                string strSelectedAddress = GetSelectedItemForCmbAnalogInput();
            // Full details are shown only for a selected and configured analog input; otherwise
            // the label holds just the prefix and the address text, which may be empty.
            if (!string.IsNullOrEmpty(strSelectedAddress) && isAnalogInputConfigured)
            {
                string minValue = fc6aAiMin.ToString();
                string maxValue = fc6aAiMax.ToString();
                // Thermocouple limits are stored divided by 10, so a decimal separator and a zero
                // are appended, e.g. 1370 is shown as 1370.0 where the culture uses a period.
                if (fc6aAiDataType == EnumAnalogCartridgeDataType.Thermocouple_K || fc6aAiDataType == EnumAnalogCartridgeDataType.Thermocouple_J)
                {
                    minValue = minValue + CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator + "0";
                    maxValue = maxValue + CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator + "0";
                }
                    // The function area settings are fetched from the PLC only once and then
                    // reused from the field by both label methods.
                    if (functionAreaSettings == null)
                    {
                    IPlc plc = this.Program.GetPlc();
                    functionAreaSettings = plc.GetFunctionAreaSettings();
                }
                // The settings object is cast to the class matching the PLC type, FT2A touch,
                // FT1J, or FC6A for any other type, and the first entry of its data type text is
                // used.
                if (GlobalFunctions.IsFT2ATouch(GlobalFunctions.PLCType))
                    {
                        lblPVSettings.Text = xmlResourceManager.GetMLString("PROCESS_VARIABLE_0") + " " + strSelectedAddress + " " + fc6aAiSignalType + " " + ((FAS_FT2A_Touch)functionAreaSettings).GetStringFormAnalogCartridgeDataType(fc6aAiDataType)[0].ToString() + " (" + minValue + xmlResourceManager.GetMLString("PID_RANGE_1") + maxValue + ")";
                    }
                else if (GlobalFunctions.IsFT1J(GlobalFunctions.PLCType))
                    {
                        lblPVSettings.Text = xmlResourceManager.GetMLString("PROCESS_VARIABLE_0") + " " + strSelectedAddress + " " + fc6aAiSignalType + " " + ((FAS_FT1J)functionAreaSettings).GetStringFormAnalogCartridgeDataType(fc6aAiDataType)[0].ToString() + " (" + minValue + xmlResourceManager.GetMLString("PID_RANGE_1") + maxValue + ")";
                    }
                else
                    {
                        lblPVSettings.Text = xmlResourceManager.GetMLString("PROCESS_VARIABLE_0") + " " + strSelectedAddress + " " + fc6aAiSignalType + " " + ((FAS_FC6A)functionAreaSettings).GetStringFormAnalogCartridgeDataType(fc6aAiDataType)[0].ToString() + " (" + minValue + xmlResourceManager.GetMLString("PID_RANGE_1") + maxValue + ")";
                }
            }
            else
                lblPVSettings.Text = xmlResourceManager.GetMLString("PROCESS_VARIABLE_0") + " " + strSelectedAddress;
        }
        }

        private void UpdateMVLabel()
        {
            // Same pattern as the PV label, using the output device address, the output data type
            // combo and the output minimum and maximum controls.
            if (this.chkDataRegisterOutput.Checked)
            {
                string dataType;
                if(cmbDataTypeForOutputTab.SelectedIndex == 0)
                    dataType = "(I)";
                else
                    dataType = "(W)";
                lblMVSettings.Text = xmlResourceManager.GetMLString("MANIPULATED_VARIABLE_1") + " " + this.txtDeviceAddressOutput.Text + " " + dataType + " (" + this.ipMinValueOutput.Value + xmlResourceManager.GetMLString("PID_RANGE_1") + this.ipMaxValueOutput.Value + ") " ;
            }
            else
            {
                string strSelectedAddress = GetSelectedItemForCmbAnalogOutput();
            // Output limits are displayed as stored, with no decimal suffix, because no scaling is
            // applied to them.
            if (!string.IsNullOrEmpty(strSelectedAddress) && isAnalogOutputConfigured)
            {

                if (functionAreaSettings == null)
                {
                    IPlc plc = this.Program.GetPlc();
                    functionAreaSettings = plc.GetFunctionAreaSettings();
                }

                    // As in the PV label, the settings class is chosen by PLC type, with FC6A as
                    // the fallback.
                    if (GlobalFunctions.IsFT2ATouch(GlobalFunctions.PLCType))
                    {
                        lblMVSettings.Text = xmlResourceManager.GetMLString("MANIPULATED_VARIABLE_1") + " " + strSelectedAddress + " " + fc6aAqSignalType + " " + ((FAS_FT2A_Touch)functionAreaSettings).GetStringFormAnalogCartridgeDataType(fc6aAqDataType)[0].ToString() + " (" + fc6aAqMin + xmlResourceManager.GetMLString("PID_RANGE_1") + fc6aAqMax + ")";
                    }
                else if (GlobalFunctions.IsFT1J(GlobalFunctions.PLCType))
                    {
                        lblMVSettings.Text = xmlResourceManager.GetMLString("MANIPULATED_VARIABLE_1") + " " + strSelectedAddress + " " + fc6aAqSignalType + " " + ((FAS_FT1J)functionAreaSettings).GetStringFormAnalogCartridgeDataType(fc6aAqDataType)[0].ToString() + " (" + fc6aAqMin + xmlResourceManager.GetMLString("PID_RANGE_1") + fc6aAqMax + ")";
                    }
                else
                    {
                        lblMVSettings.Text = xmlResourceManager.GetMLString("MANIPULATED_VARIABLE_1") + " " + strSelectedAddress + " " + fc6aAqSignalType + " " + ((FAS_FC6A)functionAreaSettings).GetStringFormAnalogCartridgeDataType(fc6aAqDataType)[0].ToString() + " (" + fc6aAqMin + xmlResourceManager.GetMLString("PID_RANGE_1") + fc6aAqMax + ")";
                }
            }
            else
                lblMVSettings.Text = xmlResourceManager.GetMLString("MANIPULATED_VARIABLE_1") + " " + strSelectedAddress;
        }
        }

        protected string GetSelectedItemForCmbAnalogInput()
        {
            string returnItem = string.Empty;
            // Returns an empty string when nothing is selected, which callers use to signal no
            // analog input.
            if (cmbAnalogInput.SelectedIndex != -1)
                returnItem = cmbAnalogInput.SelectedItem.ToString();
            return returnItem;
        }

        /// <summary>
        /// This is to avoid the sorted order of comboboxitems from windldr. Here we'll have numbers sorted rather than
        /// the default sort of 01,011,...,12,13......21,22,...,20,30,40,....90,100,101... 
        /// </summary>
        /// <param name="address"></param>
        /// <param name="combobox"></param>
        private void SetComboboxWithAddresss(int address, ComboBoxEx combobox)
        {
            // Each item's text after its first two characters is read as a number, and the first
            // item whose number equals the address is selected; e.g. an item whose suffix is 12
            // matches address 12. Items whose suffix is not a number are skipped.
            for (int i = 0; i < combobox.Items.Count; i++)
            {
                int itemNumber;
                if (int.TryParse(combobox.Items[i].ToString().Substring(2), out itemNumber))
                {
                    if (address == itemNumber)
                    {
                        combobox.SelectedIndex = i;
                        return;
                    }
                }
            }
            // No item matched, so the selection is cleared rather than left on a previous address.
            combobox.SelectedIndex = -1;
        }

        protected int GetSelectedAddressForCmbAnalogInput()
        {
            try
            {
                // The address is the number after the first two characters of the selected item's
                // text; no selection gives -1, and a suffix that is not a number is caught and
                // also gives -1.
                int retValue = -1;
                string strSelectedAddress = GetSelectedItemForCmbAnalogInput();
                if (!string.IsNullOrEmpty(strSelectedAddress))
                    retValue = int.Parse(strSelectedAddress.Substring(2));

                return retValue;
            }
            catch
            {
                return - 1;
            }
        }

        protected EnumModuleTypesOfAnalogInputForPIDs GetSelectedModuleTypeForAnalogInput()
        {
            EnumModuleTypesOfAnalogInputForPIDs modType;
            // The CPU/HMI range is used when the PLC has no expansion modules or when both node
            // and module type are at index 0; any other combination, including an unselected node
            // while expansion is supported, counts as an expansion module.
            if (!PLCTypeDependentFunctionality.Instance.SupportsExpansionModules() || 
                (cmbNodeNumberInput.SelectedIndex == 0 && cmbModuleType.SelectedIndex == 0))
            {
                modType = EnumModuleTypesOfAnalogInputForPIDs.CPUorHMIModule;
            }
            else
            {
                modType = EnumModuleTypesOfAnalogInputForPIDs.FC6AExpansionModule;
            }
            return modType;
        }

        protected bool SetAnalogInputCombobox(int address)
        {
            EnumModuleTypesOfAnalogInputForPIDs modType = GetSelectedModuleTypeForAnalogInput();
            // An address outside the range for the current module type clears the selection and
            // returns false. An address in range returns true even if no item matches, in which
            // case the combo is still left with no selection.
            if (!PLCTypeDependentFunctionality.Instance.GetAnalogInputAddressRange(modType).Contains(address))
            {
                cmbAnalogInput.SelectedIndex = -1;
                return false;
            }
            SetComboboxWithAddresss(address, cmbAnalogInput);
            return true;
        }

        protected string GetSelectedItemForCmbAnalogOutput()
        {            
            string returnItem = string.Empty ;
            if(cmbAnalogOutput.SelectedIndex != -1)
                returnItem = cmbAnalogOutput.SelectedItem.ToString();
            return returnItem;
        }


        protected int GetSelectedAddressForCmbAnalogOutput()
        {            
            try
            {
            // Same parsing as the input address: the number after the first two characters of the
            // selected item, or -1 when nothing is selected or parsing fails.
            int retValue = -1;
            string strSelectedAddress = GetSelectedItemForCmbAnalogOutput();
            if (!string.IsNullOrEmpty(strSelectedAddress))
                retValue = int.Parse(strSelectedAddress.Substring(2));

            return retValue;       
            }
            catch
            {
                return -1;
            }
        }

        protected EnumModuleTypesOfAnalogOutputForPIDs GetSelectedModuleTypeForAnalogOutput()
        {
            EnumModuleTypesOfAnalogOutputForPIDs modType;
            // Same rule as for input, using the output node and module type combos.
            if (!PLCTypeDependentFunctionality.Instance.SupportsExpansionModules() ||
                (cmbNodeNumberOutput.SelectedIndex == 0 && cmbModuleTypeOutput.SelectedIndex == 0))
            {
                modType = EnumModuleTypesOfAnalogOutputForPIDs.CPUorHMIModule;
            }
            else
            {
                modType = EnumModuleTypesOfAnalogOutputForPIDs.FC6AExpansionModule;
            }
            return modType;
        }

        protected bool SetAnalogOutputCombobox(int address)
        {
            EnumModuleTypesOfAnalogOutputForPIDs modType = GetSelectedModuleTypeForAnalogOutput();
            // Mirrors the input check: out of range clears the selection and returns false, while
            // in range returns true whether or not an item matches.
            if (!PLCTypeDependentFunctionality.Instance.GetAnalogOutputAddressRange(modType).Contains(address))
            {
                cmbAnalogOutput.SelectedIndex = -1;
                return false;
            }
            SetComboboxWithAddresss(address, cmbAnalogOutput);
            return true;
        }

        #endregion

        #region Dispose() - Protected method

        /// <summary>
        /// Dispose() - Releases unmanaged and other resources used.
        /// </summary>
        /// 
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on an explicit dispose; the base form then
            // releases its own resources in both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}
