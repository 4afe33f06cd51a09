/*
 * Converts set-point values and combo-box choices edited in the PID monitor grid into the strings
 * written to the PLC or simulator. UpdateSPValueToPLC picks a scaling rule from the input
 * settings, the selected module, the signal type and the PV data type. The result is shown in the
 * grid's setting column and then sent through monitorSimulationManager. The five combo-box
 * handlers write the chosen index for the row's operand, pausing updateTimer while they do so.
 */
namespace WindLDR.DialogManager {
    public partial class PIDAMonitor : System.Windows.Forms.Form, WindLDR.CommonInterfaces.DialogManager.IModelessDialog {
        /// <summary>
        /// Chooses a scaling rule for selectedValue, records the text in the setting column, then
        /// writes it. The branch order matters: earlier tests win, so a case listed later is
        /// reached only when every earlier test fails. A module type that matches none of the four
        /// cases in the switch leaves writeValue as the empty string, and that empty string is
        /// still written.
        /// </summary>
        private void UpdateSPValueToPLC(global::CommonInterfaces.IRungElementConfiguration rungElementConfigurationData, decimal selectedValue, int rowIndex, string device, int monitorType) {
            string writeValue = string.Empty;
            WindLDR.DataClasses.Instructions.AdvancedInstructions.PIDTouchSettings pidTouchSettings = (WindLDR.DataClasses.Instructions.AdvancedInstructions.PIDTouchSettings)rungElementConfigurationData;
            if (pidTouchSettings.PIDTouchInputSettings.AnalogInput) {
                // All signal-type and data-type tests compare against localized display text.
                // signalType and strPVDatatype match only when they hold exactly the strings these
                // resource lookups return.
                string binaryData = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("IDS_ANST_12BIT", "Binary data");
                if (pidTouchSettings.PIDTouchInputSettings.ModuleTypeForInputTab == 0) {
                    // A null selectedModule sends the work to the built-in analog input routine.
                    // That routine fills writeValue through the ref argument.
                    if (selectedModule != null) {
                        switch (selectedModule.FC6AExpansionModuleType) {
                        case "FC6A-PJ2CP":
                        case "FC6A-PJ2A":
                            // For these modules a temperature signal with a Celsius or Fahrenheit
                            // PV type is tested first. For example, 25.3 becomes "253".
                            if (IsTemperatureSignal() && IsTemperatureDataType()) {
                                writeValue = ScaleValue(selectedValue, 10d);
                            } else if (((WindLDR.DataClasses.PLCs.FunctionAreaSettings.IFASforExpansionModule)functionAreaSettings).TypeForAI1 == 1 && pidTouchSettings.PIDTouchInputSettings.CmbAnalogInput == 1) {
                                decimal scaledValue = System.Convert.ToDecimal(100d * System.Convert.ToDouble(selectedValue));
                                writeValue = scaledValue.ToString();
                            } else if (pidTouchSettings.PIDTouchInputSettings.CmbAnalogInput == 1 && strPVDatatype == binaryData && signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_1", "0 to 10V DC")) {
                                writeValue = System.Convert.ToDecimal(100d * System.Convert.ToDouble(selectedValue)).ToString();
                            } else if (signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_1", "0 to 10V DC") && strPVDatatype == binaryData) {
                                // For example, 5 × 409.5 = 2047.5, which Convert.ToInt32 rounds to
                                // the even integer 2048.
                                writeValue = ScaleValue(selectedValue, 409.5);
                            } else if (signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_2", "0 to 20mA DC") && strPVDatatype == binaryData) {
                                writeValue = ScaleValue(selectedValue, 204.75);
                            } else if (signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_3", "4 to 20mA DC") && strPVDatatype == binaryData) {
                                // The current range is first shifted down by 4 in
                                // ScaleOffsetValue. For example, 12 gives (12 − 4) × 255.9375 =
                                // 2047.5, which becomes "2048".
                                writeValue = ScaleOffsetValue(selectedValue, 255.9375);
                            } else {
                                writeValue = selectedValue.ToString();
                            }
                            break;
                        case "FC6A-PK2AV":
                        case "FC6A-PK2AW":
                            // These two module types write the value unscaled, whatever the signal
                            // type.
                            writeValue = selectedValue.ToString();
                            break;
                        }
                    } else {
                        UpdateSPValueToPLCSubCPUBuiltInAnalogInput(rungElementConfigurationData, selectedValue, rowIndex, device, monitorType, ref writeValue);
                    }
                } else if (pidTouchSettings.PIDTouchInputSettings.ModuleTypeForInputTab != 0) {
                    // This group of expansion modules uses the smaller factors. A PV type other
                    // than binary data falls through to the temperature test at the end.
                    if ((selectedModuleType == "FC6A-J4A1" || selectedModuleType == "FC6A-J8A1" || selectedModuleType == "FC6A-L06A1") && strPVDatatype == binaryData) {
                        if (signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_1", "0 to 10V DC")) {
                            writeValue = ScaleValue(selectedValue, 409.5);
                        } else if (signalType == xmlResourceManager.GetMLString("FC6A_SIGNALTYPE_0", "-10 to +10V DC")) {
                            writeValue = ScaleValue(selectedValue, 204.75);
                        } else if (signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_2", "0 to 20mA DC")) {
                            writeValue = ScaleValue(selectedValue, 204.75);
                        } else if (signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_3", "4 to 20mA DC")) {
                            // Both 4 to 20mA variants, plain and "Expansion", share the offset
                            // rule with factor 255.9375.
                            writeValue = ScaleOffsetValue(selectedValue, 255.9375);
                        } else if (signalType == xmlResourceManager.GetMLString("ANALOG_PARAM_CONFIG_SIGNAL_TYPE_CURRENT_0", "Expansion 0 to 20mA DC")) {
                            writeValue = ScaleValue(selectedValue, 204.75);
                        } else if (signalType == xmlResourceManager.GetMLString("ANALOG_PARAM_CONFIG_SIGNAL_TYPE_CURRENT_1", "Expansion 4 to 20mA DC")) {
                            writeValue = ScaleOffsetValue(selectedValue, 255.9375);
                        } else if (IsTemperatureSignal() && IsTemperatureDataType()) {
                            writeValue = ScaleValue(selectedValue, 10d);
                        } else {
                            writeValue = selectedValue.ToString();
                        }
                    } else if ((selectedModuleType == "FC6A-J2C1" || selectedModuleType == "FC6A-J4CN1" || selectedModuleType == "FC6A-J8CU1" || selectedModuleType == "FC6A-L03CN1") && strPVDatatype == binaryData) {
                        if (signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_1", "0 to 10V DC")) {
                            writeValue = ScaleValue(selectedValue, 6553.5);
                        } else if (signalType == xmlResourceManager.GetMLString("FC6A_SIGNALTYPE_0", "-10 to +10V DC")) {
                            writeValue = ScaleValue(selectedValue, 3276.75);
                        } else if (signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_2", "0 to 20mA DC")) {
                            writeValue = ScaleValue(selectedValue, 3276.75);
                        } else if (signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_3", "4 to 20mA DC")) {
                            // For example, 12mA gives 8 × 4095.9375 = 32767.5, which becomes
                            // "32768".
                            writeValue = ScaleOffsetValue(selectedValue, 4095.9375);
                        } else if (signalType == xmlResourceManager.GetMLString("ANALOG_PARAM_CONFIG_SIGNAL_TYPE_CURRENT_0", "Expansion 0 to 20mA DC")) {
                            writeValue = ScaleValue(selectedValue, 3276.75);
                        } else if (signalType == xmlResourceManager.GetMLString("ANALOG_PARAM_CONFIG_SIGNAL_TYPE_CURRENT_1", "Expansion 4 to 20mA DC")) {
                            writeValue = ScaleOffsetValue(selectedValue, 4095.9375);
                        } else if (signalType == xmlResourceManager.GetMLString("ANALOG_PARAM_CONFIG_SIGNAL_TYPE_OHM_0", "Ohm meter")) {
                            // Resistance readings are passed through unscaled.
                            writeValue = selectedValue.ToString();
                        } else if (IsTemperatureSignal() && IsTemperatureDataType()) {
                            writeValue = ScaleValue(selectedValue, 10d);
                        } else {
                            writeValue = selectedValue.ToString();
                        }
                    } else if (IsTemperatureSignal() && IsTemperatureDataType()) {
                        writeValue = ScaleValue(selectedValue, 10d);
                    } else {
                        writeValue = selectedValue.ToString();
                    }
                }
            } else {
                // When the input is not analog, no scaling is applied and the decimal's own text
                // is written.
                writeValue = selectedValue.ToString();
            }
            // The grid is updated before the write, so it shows the value even if the write itself
            // fails.
            UpdateSettingColumnForChangedValue(rowIndex, writeValue.ToString());
            // The two helpers may each replace monitorType. The value left after both calls is the
            // one passed to WriteOperandNewValue.
            monitorType = SetMonitorType(rowIndex, monitorType);
            monitorType = SetMonitorWhenCurrentValueType(rowIndex, monitorType);
            monitorSimulationManager.WriteOperandNewValue(device, monitorType, writeValue.ToString(), true);
        }

        /// <summary>
        /// The multiply runs in double, then the product is converted to decimal and rounded by
        /// Convert.ToInt32. That rounding is to the nearest integer, with ties going to the even
        /// neighbour, so 0.5 gives 0 and 1.5 gives 2. A product outside the Int32 range throws
        /// OverflowException.
        /// </summary>
        private static string ScaleValue(decimal value, double factor) {
            return System.Convert.ToInt32(System.Convert.ToDecimal(factor * System.Convert.ToDouble(value))).ToString();
        }

        /// <summary>
        /// Subtracts 4 before scaling, so the result is (value − 4) × factor rounded to an integer.
        /// Values below 4 produce negatives: 3 × … gives (3 − 4) × 255.9375 = −255.9375, which
        /// becomes "-256".
        /// </summary>
        private static string ScaleOffsetValue(decimal value, double factor) {
            // Convert.ToDecimal on a value that is already a decimal returns it unchanged. The
            // subtraction is exact decimal arithmetic.
            decimal offsetValue = System.Convert.ToDecimal(value) - new decimal(4);
            offsetValue = System.Convert.ToDecimal(factor * System.Convert.ToDouble(offsetValue));
            return System.Convert.ToInt32(offsetValue).ToString();
        }

        /// <summary>
        /// True when signalType equals any one of 16 localized temperature-sensor names: the
        /// thermocouple types, the Pt and Ni resistance types, and the NTC and PTC thermistor
        /// entries.
        /// </summary>
        private bool IsTemperatureSignal() {
            return signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_4", "Type K") || signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_5", "Type J") || signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_6", "Type R") || signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_7", "Type S") || signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_8", "Type B") || signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_9", "Type E") || signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_10", "Type T") || signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_11", "Type N") || signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_12", "Type C") || signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_13", "Pt 100") || signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_14", "Pt 1000") || signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_15", "Ni 100") || signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_16", "Ni 1000") || signalType == xmlResourceManager.GetMLString("ANALOG_PARAM_CONFIG_SIGNAL_TYPE_NTC_THERMISTOR_0", "NTC Thermistor") || signalType == xmlResourceManager.GetMLString("ANALOG_PARAM_CONFIG_SIGNAL_TYPE_PTC_THERMISTOR_0", "PTC Thermistor") || signalType == xmlResourceManager.GetMLString("ANALOG_PARAM_CONFIG_SIGNAL_TYPE_PTC_THERMISTOR_1", "PTC Thermistor (Threshold)");
        }

        /// <summary>
        /// True only for the localized Celsius or Fahrenheit labels. Callers pair it with
        /// IsTemperatureSignal before applying the ×10 scale.
        /// </summary>
        private bool IsTemperatureDataType() {
            return strPVDatatype == WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("TEMP_MODULE_CELSIUS", "Celsius") || strPVDatatype == WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("TEMP_MODULE_FAHRENHEIT", "Fahrenheit");
        }

        /// <summary>
        /// Writes the chosen list index as the new value of the row's operand, with monitor type 1,
        /// and then shows it in the setting column.
        /// </summary>
        private void atExecution_SelectedIndexChanged(object sender, System.EventArgs e) {
            // SelectedIndex is −1 when nothing is selected. In that case nothing is written and
            // updateTimer keeps running.
            if (System.Convert.ToInt32(((System.Windows.Forms.ListControl)(WindLDR.DialogManager.CustomComboBox)sender).SelectedIndex) != -1) {
                // The refresh timer is stopped before the write and started again after it. It is
                // restarted only on this path.
                updateTimer.Stop();
                DevComponents.DotNetBar.SuperGrid.GridRow gridRow = ((DevComponents.DotNetBar.SuperGrid.GridComboBoxExEditControl)sender).EditorCell.GridRow;
                // The operand is read from column 4 of the function table grid. The row is the one
                // whose index matches the row of the edited cell.
                string operand = ((object)((DevComponents.DotNetBar.SuperGrid.Primitives.CustomCollection<DevComponents.DotNetBar.SuperGrid.GridCell>)((DevComponents.DotNetBar.SuperGrid.GridRow)(object)((DevComponents.DotNetBar.SuperGrid.Primitives.CustomCollection<DevComponents.DotNetBar.SuperGrid.GridElement>)((DevComponents.DotNetBar.SuperGrid.GridContainer)functionTableGrid).Rows)[((DevComponents.DotNetBar.SuperGrid.GridContainer)gridRow).RowIndex]).Cells)[4].Value).ToString();
                string selectedIndex = ((System.Windows.Forms.ListControl)(WindLDR.DialogManager.CustomComboBox)sender).SelectedIndex.ToString();
                // The value sent is the index as text, for example "0" or "1", not the item's
                // display text.
                monitorSimulationManager.WriteOperandNewValue(operand, 1, selectedIndex, true);
                UpdateSettingColumnForChangedValue(((DevComponents.DotNetBar.SuperGrid.GridContainer)gridRow).RowIndex, selectedIndex);
                updateTimer.Start();
            }
        }

        /// <summary>
        /// Follows the same write-and-refresh steps as atExecution_SelectedIndexChanged, with
        /// monitor type 1 and the index text.
        /// </summary>
        private void enableDisable_SelectedIndexChanged(object sender, System.EventArgs e) {
            if (System.Convert.ToInt32(((System.Windows.Forms.ListControl)(WindLDR.DialogManager.CustomComboBox)sender).SelectedIndex) != -1) {
                updateTimer.Stop();
                DevComponents.DotNetBar.SuperGrid.GridRow gridRow = ((DevComponents.DotNetBar.SuperGrid.GridComboBoxExEditControl)sender).EditorCell.GridRow;
                string operand = ((object)((DevComponents.DotNetBar.SuperGrid.Primitives.CustomCollection<DevComponents.DotNetBar.SuperGrid.GridCell>)((DevComponents.DotNetBar.SuperGrid.GridRow)(object)((DevComponents.DotNetBar.SuperGrid.Primitives.CustomCollection<DevComponents.DotNetBar.SuperGrid.GridElement>)((DevComponents.DotNetBar.SuperGrid.GridContainer)functionTableGrid).Rows)[((DevComponents.DotNetBar.SuperGrid.GridContainer)gridRow).RowIndex]).Cells)[4].Value).ToString();
                string selectedIndex = ((System.Windows.Forms.ListControl)(WindLDR.DialogManager.CustomComboBox)sender).SelectedIndex.ToString();
                monitorSimulationManager.WriteOperandNewValue(operand, 1, selectedIndex, true);
                UpdateSettingColumnForChangedValue(((DevComponents.DotNetBar.SuperGrid.GridContainer)gridRow).RowIndex, selectedIndex);
                updateTimer.Start();
            }
        }

        /// <summary>
        /// Writes the selected mode index for the row's operand with monitor type 1, in the same
        /// order as the other handlers.
        /// </summary>
        private void autoManualMode_SelectedIndexChanged(object sender, System.EventArgs e) {
            if (System.Convert.ToInt32(((System.Windows.Forms.ListControl)(WindLDR.DialogManager.CustomComboBox)sender).SelectedIndex) != -1) {
                updateTimer.Stop();
                DevComponents.DotNetBar.SuperGrid.GridRow gridRow = ((DevComponents.DotNetBar.SuperGrid.GridComboBoxExEditControl)sender).EditorCell.GridRow;
                string operand = ((object)((DevComponents.DotNetBar.SuperGrid.Primitives.CustomCollection<DevComponents.DotNetBar.SuperGrid.GridCell>)((DevComponents.DotNetBar.SuperGrid.GridRow)(object)((DevComponents.DotNetBar.SuperGrid.Primitives.CustomCollection<DevComponents.DotNetBar.SuperGrid.GridElement>)((DevComponents.DotNetBar.SuperGrid.GridContainer)functionTableGrid).Rows)[((DevComponents.DotNetBar.SuperGrid.GridContainer)gridRow).RowIndex]).Cells)[4].Value).ToString();
                string selectedIndex = ((System.Windows.Forms.ListControl)(WindLDR.DialogManager.CustomComboBox)sender).SelectedIndex.ToString();
                monitorSimulationManager.WriteOperandNewValue(operand, 1, selectedIndex, true);
                UpdateSettingColumnForChangedValue(((DevComponents.DotNetBar.SuperGrid.GridContainer)gridRow).RowIndex, selectedIndex);
                updateTimer.Start();
            }
        }

        /// <summary>
        /// Writes the index with monitor type 1 while updateTimer is paused. Unlike its neighbours,
        /// this handler does not call UpdateSettingColumnForChangedValue.
        /// </summary>
        private void controlAction_SelectedIndexChanged(object sender, System.EventArgs e) {
            if (System.Convert.ToInt32(((System.Windows.Forms.ListControl)(WindLDR.DialogManager.CustomComboBox)sender).SelectedIndex) != -1) {
                updateTimer.Stop();
                DevComponents.DotNetBar.SuperGrid.GridRow gridRow = ((DevComponents.DotNetBar.SuperGrid.GridComboBoxExEditControl)sender).EditorCell.GridRow;
                string operand = ((object)((DevComponents.DotNetBar.SuperGrid.Primitives.CustomCollection<DevComponents.DotNetBar.SuperGrid.GridCell>)((DevComponents.DotNetBar.SuperGrid.GridRow)(object)((DevComponents.DotNetBar.SuperGrid.Primitives.CustomCollection<DevComponents.DotNetBar.SuperGrid.GridElement>)((DevComponents.DotNetBar.SuperGrid.GridContainer)functionTableGrid).Rows)[((DevComponents.DotNetBar.SuperGrid.GridContainer)gridRow).RowIndex]).Cells)[4].Value).ToString();
                string selectedIndex = ((System.Windows.Forms.ListControl)(WindLDR.DialogManager.CustomComboBox)sender).SelectedIndex.ToString();
                monitorSimulationManager.WriteOperandNewValue(operand, 1, selectedIndex, true);
                updateTimer.Start();
            }
        }

        /// <summary>
        /// Matches the other handlers, except that it passes monitor type 3 to
        /// WriteOperandNewValue.
        /// </summary>
        private void controlMode_SelectedIndexChanged(object sender, System.EventArgs e) {
            if (System.Convert.ToInt32(((System.Windows.Forms.ListControl)(WindLDR.DialogManager.CustomComboBox)sender).SelectedIndex) != -1) {
                updateTimer.Stop();
                DevComponents.DotNetBar.SuperGrid.GridRow gridRow = ((DevComponents.DotNetBar.SuperGrid.GridComboBoxExEditControl)sender).EditorCell.GridRow;
                string operand = ((object)((DevComponents.DotNetBar.SuperGrid.Primitives.CustomCollection<DevComponents.DotNetBar.SuperGrid.GridCell>)((DevComponents.DotNetBar.SuperGrid.GridRow)(object)((DevComponents.DotNetBar.SuperGrid.Primitives.CustomCollection<DevComponents.DotNetBar.SuperGrid.GridElement>)((DevComponents.DotNetBar.SuperGrid.GridContainer)functionTableGrid).Rows)[((DevComponents.DotNetBar.SuperGrid.GridContainer)gridRow).RowIndex]).Cells)[4].Value).ToString();
                string selectedIndex = ((System.Windows.Forms.ListControl)(WindLDR.DialogManager.CustomComboBox)sender).SelectedIndex.ToString();
                // The 3 here sets how the operand is written. All the other handlers in this file
                // pass 1.
                monitorSimulationManager.WriteOperandNewValue(operand, 3, selectedIndex, true);
                UpdateSettingColumnForChangedValue(((DevComponents.DotNetBar.SuperGrid.GridContainer)gridRow).RowIndex, selectedIndex);
                updateTimer.Start();
            }
        }
    }
}
