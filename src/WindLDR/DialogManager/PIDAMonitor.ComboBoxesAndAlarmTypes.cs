/*
 * Builds the localized option lists behind the PID monitor's grid combo boxes, maps alarm-type
 * indexes to labels, and sets the value range an alarm setting editor accepts. The alarm type and
 * its numeric range depend on shared form state: strPVDatatype decides whether values use a tenths
 * scale, and dminValue/dmaxValue supply the process-value limits. When the user picks an alarm
 * type, the handler pauses updateTimer, writes the selected index to the operand address in the
 * grid row, refreshes that row and, for some rows, the row below, then resumes the timer. The
 * analog helpers fill a combo box with AI or AQ names from the PLC's address range and select the
 * entry matching a device number.
 */
namespace WindLDR.DialogManager
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;
    using DevComponents.DotNetBar.Controls;
    using DevComponents.DotNetBar.SuperGrid;
    using WindLDR.CommonInterfaces.DialogManager;
    using WindLDR.CommonInterfaces.MonitorSimulationManager;
    using WindLDR.CommonInterfaces.RungManagement;
    using WindLDR.DialogManager;
    using WindLDR.Globals;
    using WindLDR.Globals.ResourceManagement;
    
    /// <summary>
    /// Maintains the user interactions performed on the PIDA Monitoring function.
    /// </summary>
    public partial class PIDAMonitor : Form, IModelessDialog
    {
        /// <summary>
        /// Fills each field's option array, where an item's position is the index the matching
        /// combo box reports. Order matters: operatingStatus and outputManipulatedVariableLimit put
        /// Disable at index 0, while kdStatus and derivativeActionExecutionMonitor put Enable at
        /// index 0.
        /// </summary>
        private void InitializeComboboxItems()
        {
            controlMode = new string[] { xmlResourceManager.GetMLString("INST_PID"),xmlResourceManager.GetMLString("PID_CONTROL_MODEE_2"),xmlResourceManager.GetMLString("PID_CONTROL_MODE_3"),xmlResourceManager.GetMLString("PID_CONTROL_MODE_4") };
            controlAction = new string[] { xmlResourceManager.GetMLString("PID_REVERSE"),xmlResourceManager.GetMLString("PID_DIRECT")};
            autoMode = new string[] { xmlResourceManager.GetMLString("PID_AUTO_MODE"),xmlResourceManager.GetMLString("PID_MANUAL_MODE")};
            outputManipulatedVariableLimit = new string[] { xmlResourceManager.GetMLString("IDS_DISABLE"), xmlResourceManager.GetMLString("IDS_ENABLE")};
            operatingStatus = new string[] { xmlResourceManager.GetMLString("IDS_DISABLE"), xmlResourceManager.GetMLString("IDS_ENABLE")};
            atExecution = new string[] { xmlResourceManager.GetMLString("PID_STOP"), xmlResourceManager.GetMLString("PID_START")};
            // These ten labels are in the same order as the cases 0 to 9 in SetAlarmType. The
            // chosen index is written to the controller as the value, so reordering this list
            // changes what is written.
            alarmType = new string[] { xmlResourceManager.GetMLString("PID_MON_NO_ALARM_0"),
										xmlResourceManager.GetMLString("PID_MON_UPPER_LIMIT_0"),
                                        xmlResourceManager.GetMLString("PID_MON_LOWER_LIMIT_0"),
                                        xmlResourceManager.GetMLString("PID_MON_UPLOW_LIMITS_0"),
                                        xmlResourceManager.GetMLString("PID_MON_UPLOW_LIMITS_RANGE_0"),
                                        xmlResourceManager.GetMLString("PID_MON_PROCESS_HIGH_0"),
                                        xmlResourceManager.GetMLString("PID_MON_PROCESS_LOW_0"),
                                        xmlResourceManager.GetMLString("PID_MON_UPPER_LIMIT_STANDBY_0"),
                                        xmlResourceManager.GetMLString("PID_MON_LOWER_LIMIT_STANDBY_0"),
                                        xmlResourceManager.GetMLString("PID_MON_UPLOW_LIMITS_STANDBY_0")
            };
            // The first entry is a literal "-" rather than a localized string.
            controlModeSelect = new string[]{"-", xmlResourceManager.GetMLString("PIDD_MODE_SELECT_0" )};
            autoModeActive = new string[]{xmlResourceManager.GetMLString("PIDD_OTHER_MODE_0"), xmlResourceManager.GetMLString("PID_AUTO_MODE")};
            manualModeActive = new string[]{xmlResourceManager.GetMLString("PIDD_OTHER_MODE_0"), xmlResourceManager.GetMLString("PID_MANUAL_MODE")};
            cascadeModeActive = new string[]{xmlResourceManager.GetMLString("PIDD_OTHER_MODE_0"), xmlResourceManager.GetMLString("PIDD_CASCADE_MODE_0")};
            kdStatus = new string[]{xmlResourceManager.GetMLString("IDS_ENABLE"), xmlResourceManager.GetMLString("IDS_DISABLE")};
            kpDependentStatus = new string[]{xmlResourceManager.GetMLString("PIDD_KP_DEPENDENT_0"), xmlResourceManager.GetMLString("PIDD_KP_INDEPENDENT_0")};
            pidInhibit = new string[]{xmlResourceManager.GetMLString("PIDD_DISINHIBIT_0"), xmlResourceManager.GetMLString("PIDD_INHIBIT_0")};
            pidControlInhibitMonitor = new string[]{xmlResourceManager.GetMLString("PIDD_DISINHIBIT_0"), xmlResourceManager.GetMLString("PIDD_INHIBIT_0")};
            derivativeActionExecutionMonitor = new string[]{xmlResourceManager.GetMLString("IDS_ENABLE"), xmlResourceManager.GetMLString("IDS_DISABLE")};
            mvDigitalValue = new string[] { xmlResourceManager.GetMLString("OFF_SETTING"), xmlResourceManager.GetMLString("ON_SETTING") };
            autoTuning = new string[] { xmlResourceManager.GetMLString("OFF_SETTING"), xmlResourceManager.GetMLString("ON_SETTING") };
            autoTuningGain = new string[] { xmlResourceManager.GetMLString("OFF_SETTING"), xmlResourceManager.GetMLString("ON_SETTING") };
            autoTuningProgress = new string[] { xmlResourceManager.GetMLString("OFF_SETTING"), xmlResourceManager.GetMLString("ON_SETTING") };
        }

        /// <summary>
        /// Formats the value according to the display format.
        /// </summary>
        /// <param name="displayformat"></param>
        /// <param name="val"></param>
        /// <param name="str"></param>
        private string GetDisplayFormat(string displayformat, double val, string str)
        {
            // Only the presence of a '.' matters, not how many digits follow it. A null
            // displayformat throws before any formatting.
            if (displayformat.ToString().Contains('.'))
            {
                // Temperature process values show one decimal, so 25 becomes "25.0". Other types
                // show two decimals, so 25 becomes "25.00".
                if ((strPVDatatype == XMLResourceManager.Default.GetMLString("TEMP_MODULE_CELSIUS", "Celsius")) || (strPVDatatype == XMLResourceManager.Default.GetMLString("TEMP_MODULE_FAHRENHEIT", "Fahrenheit")))
                {
                    str = string.Format("{0:0.0}", val);
                }
                else
                {
                    str = string.Format("{0:0.00}", val);
               }
            }
            else
            {
                // With no '.' in the format, the value uses default formatting, so 25 stays "25".
                str = string.Format("{0}", val);
            }
            return str;
        }
        
        private void alarmType_SelectedIndexChanged(object sender, EventArgs e)
        {
			var pidSettings = tempPidInstructions[selectedInstruction].RungElementConfiguration;
            // SelectedIndex is -1 when nothing is selected, and in that case the handler does
            // nothing.
            var tempObj = Convert.ToInt32(((CustomComboBox)sender).SelectedIndex);
			if (tempObj != -1)
			{
				// Stops the periodic refresh while the write and grid update run. It is started
				// again at the end of this block.
				updateTimer.Stop();
				// The sender is cast both to GridComboBoxExEditControl and to CustomComboBox, so
				// it must be usable as both, or an InvalidCastException is raised.
				GridRow modifyValue = ((GridComboBoxExEditControl)sender).EditorCell.GridRow;
				// Column 4 of the edited row holds the operand address that the new alarm type is
				// written to.
				string addressToBeModified = ((GridRow)functionTableGrid.Rows[modifyValue.RowIndex]).Cells[4].Value.ToString();
				string selectedIndex = ((CustomComboBox)sender).SelectedIndex.ToString();
				// The selected index, not the displayed label, is sent as the new value.
				monitorSimulationManager.WriteOperandNewValue(addressToBeModified, 3, selectedIndex, true);					
				UpdateSettingColumnForChangedValue(modifyValue.RowIndex, selectedIndex);

				// for upper limit
				int upperlimitRow = modifyValue.RowIndex+1;
				// Alarm-type rows 22, 26, 30 and 34 each have a row directly below them that is
				// refreshed here. For example, a change on row 22 re-submits row 23's column-3
				// value through UpdateSettingColumnForChangedValue. A change on any other row
				// skips this step.
				switch (upperlimitRow)
				{
					case 23:
					case 27:
					case 31:
					case 35:
						// The row below is refreshed only when it already holds a value, which
						// avoids calling ToString on null.
						if (((GridRow)functionTableGrid.Rows[upperlimitRow]).Cells[3].Value != null)
						{
							UpdateSettingColumnForChangedValue(upperlimitRow, ((GridRow)functionTableGrid.Rows[upperlimitRow]).Cells[3].Value.ToString());
						}
						break;
				}
				updateTimer.Start();
			}
        }

		/// <summary>
		/// Returns the same label the alarmType array holds at this index. Any index outside 0 to
		/// 9, including -1, falls back to the no-alarm label.
		/// </summary>
		private string SetAlarmType(int selectedIndex)
		{
			switch (selectedIndex)
			{
				case 0:
					return xmlResourceManager.GetMLString("PID_MON_NO_ALARM_0");
				case 1:
					return xmlResourceManager.GetMLString("PID_MON_UPPER_LIMIT_0");
				case 2:
					return xmlResourceManager.GetMLString("PID_MON_LOWER_LIMIT_0");
				case 3:
					return xmlResourceManager.GetMLString("PID_MON_UPLOW_LIMITS_0");
				case 4:
					return xmlResourceManager.GetMLString("PID_MON_UPLOW_LIMITS_RANGE_0");
				case 5:
					return xmlResourceManager.GetMLString("PID_MON_PROCESS_HIGH_0");
				case 6:
					return xmlResourceManager.GetMLString("PID_MON_PROCESS_LOW_0");
				case 7:
					return xmlResourceManager.GetMLString("PID_MON_UPPER_LIMIT_STANDBY_0");
				case 8:
					return xmlResourceManager.GetMLString("PID_MON_LOWER_LIMIT_STANDBY_0");
				case 9:
					return xmlResourceManager.GetMLString("PID_MON_UPLOW_LIMITS_STANDBY_0");
			}
			return xmlResourceManager.GetMLString("PID_MON_NO_ALARM_0");
		}
        #region Set Range For AlarmSetting

        /// <summary>
        /// Sets Range Of AlarmSeeting.
        /// </summary>
        /// <param name="numericControl"></param>
        /// <param name="selectedIndex"></param>
        private void SetMinMaxRangeForAlarmSettings(GridNumericUpDownEditControl numericControl, int selectedIndex)
        {
            // Picks the editor's limits from the alarm type index. For a Celsius or Fahrenheit
            // process value, each range is scaled down by ten to allow one decimal.
            switch (selectedIndex)
            {
                // Cases 1, 2, 7 and 8 use the signed 16-bit range -32768 to 32767. For temperature
                // this becomes -3276.8 to 3276.7.
                case 1:
                case 2:
                case 7:
                case 8:
                    if ((strPVDatatype == XMLResourceManager.Default.GetMLString("TEMP_MODULE_CELSIUS", "Celsius")) || (strPVDatatype == XMLResourceManager.Default.GetMLString("TEMP_MODULE_FAHRENHEIT", "Fahrenheit")))
                    {
                        // Converts the double literal to decimal, because the control's limits are
                        // decimal.
                        numericControl.Minimum = Convert.ToDecimal(-3276.8);
                        numericControl.Maximum = Convert.ToDecimal(3276.7);
                    }
                    else
                    {
                        numericControl.Minimum = -32768;
                        numericControl.Maximum = 32767;
                    }
                    break;

                // Cases 3, 4 and 9 use the unsigned range 0 to 65535. For temperature this becomes
                // 0 to 6553.5.
                case 3:
                case 4:
                case 9:

                    if ((strPVDatatype == XMLResourceManager.Default.GetMLString("TEMP_MODULE_CELSIUS", "Celsius")) || (strPVDatatype == XMLResourceManager.Default.GetMLString("TEMP_MODULE_FAHRENHEIT", "Fahrenheit")))
                    {
                        numericControl.Minimum = Convert.ToInt32(0);
                        numericControl.Maximum = Convert.ToDecimal(6553.5);
                    }
                    else
                    {
                        numericControl.Minimum = 0;
                        numericControl.Maximum = 65535;
                    }
                    break;

                // Cases 5 and 6 take their limits from dminValue and dmaxValue, so those fields
                // must be set before this runs.
                case 5: 
                case 6:
                    
                    numericControl.Minimum = dminValue;
			        numericControl.Maximum = dmaxValue;
					break;

                // No alarm (case 0) and any unlisted index fall back to 0 to 65535, with no
                // temperature scaling.
                case 0:
                    numericControl.Minimum = 0;
                    numericControl.Maximum = 65535;
                    break;

                default:
                    numericControl.Minimum = 0;
                    numericControl.Maximum = 65535;
                    break;
            }
        }
        #endregion Set Range For AlarmSetting

        #region Helper Methods

        /// <summary>
        /// Sets the AnalogInputModule Selected Item
        /// </summary>
        /// <param name="combobox">The ComboBox</param>
        /// <param name="moduleType">The Module Type</param>
        /// <param name="selectedDeviceNo">The Selected Device No</param>
        protected static void SetAnalogInputCombobox(ComboBox combobox, WindLDR.Globals.PLCTypeDependentFunctionalities.EnumModuleTypesOfAnalogInputForPIDs moduleType, int selectedDeviceNo)
        {
            // The item list is rebuilt from the PLC's address range on every call.
            List<string> analogInputModules = new List<string>();
            // A PLC without expansion-module support always uses the CPU or HMI address range,
            // whatever module type was passed in.
            if (!WindLDR.Globals.PLCTypeDependentFunctionalities.PLCTypeDependentFunctionality.Instance.SupportsExpansionModules())
            {
                moduleType = WindLDR.Globals.PLCTypeDependentFunctionalities.EnumModuleTypesOfAnalogInputForPIDs.CPUorHMIModule;
            }
            List<int> analogInputAddresses = WindLDR.Globals.PLCTypeDependentFunctionalities.PLCTypeDependentFunctionality.Instance.GetAnalogInputAddressRange(moduleType);
            int selectedIndex = -1;
            // Each address becomes "AI" plus at least three digits. For example, 5 becomes "AI005"
            // and 1234 becomes "AI1234". If the same address appears more than once, the last
            // match sets selectedIndex.
            for (int i = 0; i < analogInputAddresses.Count; i++)
            {
                if (analogInputAddresses[i] == selectedDeviceNo)
                {
                    selectedIndex = (i);
                }
                analogInputModules.Add(string.Format("AI{0:000}", analogInputAddresses[i]));
            }
            WindLDR.DialogManager.Utility.AddItemsToComboBox(combobox, analogInputModules.ToArray());

            // When selectedDeviceNo is not in the range, the selection is left as
            // AddItemsToComboBox set it.
            if (selectedIndex != -1)
                combobox.SelectedIndex = selectedIndex;
        }
        
        /// <summary>
        /// Sets the AnalogOutputModule Selected Item
        /// </summary>
        /// <param name="combobox">The Combo Box</param>
        /// <param name="moduleType">The Module Type</param>
        /// <param name="selectedDeviceNo">The Selected Device No</param>
        protected static void SetAnalogOutputCombobox(ComboBox combobox, WindLDR.Globals.PLCTypeDependentFunctionalities.EnumModuleTypesOfAnalogOutputForPIDs moduleType, int selectedDeviceNo)
        {
            // Mirrors SetAnalogInputCombobox, but uses the output address range and the "AQ"
            // prefix.
            List<string> analogOuputModules = new List<string>();
            // Without expansion-module support, the CPU or HMI output range is used regardless of
            // moduleType.
            if (!WindLDR.Globals.PLCTypeDependentFunctionalities.PLCTypeDependentFunctionality.Instance.SupportsExpansionModules())
            {
                moduleType = WindLDR.Globals.PLCTypeDependentFunctionalities.EnumModuleTypesOfAnalogOutputForPIDs.CPUorHMIModule;
            }

            List<int> analogOutputAddresses = WindLDR.Globals.PLCTypeDependentFunctionalities.PLCTypeDependentFunctionality.Instance.GetAnalogOutputAddressRange(moduleType);
            int selectedIndex = -1;
            // For example, address 12 becomes "AQ012". With duplicate addresses, the last match to
            // selectedDeviceNo is the one selected.
            for (int i = 0; i < analogOutputAddresses.Count; i++)
            {
                if (analogOutputAddresses[i] == selectedDeviceNo)
                {
                    selectedIndex = (i);
                }
                analogOuputModules.Add(string.Format("AQ{0:000}", analogOutputAddresses[i]));
            }
            WindLDR.DialogManager.Utility.AddItemsToComboBox(combobox, analogOuputModules.ToArray());

            // An unmatched device number leaves the combo box selection unchanged by this method.
            if (selectedIndex != -1)
                combobox.SelectedIndex = selectedIndex;
        }

        #endregion Helper Methods
    }
}
