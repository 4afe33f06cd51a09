/*
 * Converts one raw process-variable reading from the PID monitor into a scaled value and writes it
 * into row rowIndex of functionTableGrid. The scale factor, unit suffix, increment and decimal
 * places are chosen from form fields shared with the rest of the class: selectedModule,
 * selectedModuleType, signalType, strPVDatatype and, for resistance readings, dminValue and
 * dmaxValue, so these must be set before the call. Signal-type and data-type tests compare against
 * localized text from the resource managers, while module types are matched against literal module
 * names. Most cell writes go through helper setters on the same form, and any exception ends the
 * call with a logged warning instead of propagating.
 */
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.SuperGrid;
using DevComponents.DotNetBar.SuperGrid.Style;
using WindLDR.Globals.Enums;
using WindLDR.CommonInterfaces.DialogManager;
using WindLDR.Globals.ResourceManagement;
using CommonClasses.DataClasses;
using CommonClasses.DataClasses.ErrorLogHandler;
using CommonInterfaces;
using WindLDR.DataClasses.Instructions.AdvancedInstructions;

namespace WindLDR.DialogManager
{
    public partial class PIDAMonitor : Form, IModelessDialog
    {
        /// <summary>
        /// Expects rungElementConfigurationData to be a PIDTouchSettings: any other type throws
        /// InvalidCastException at the first cast and null throws NullReferenceException, both
        /// ending in the catch with no cell changed. monitorValue must be a whole number for the
        /// scaled branches, because Convert.ToInt32 throws FormatException on text such as "12.5"
        /// and OverflowException beyond Int32 range; a null string converts to 0.
        /// </summary>
        private void FormatProcessVariableValue(int rowIndex, string monitorValue, IRungElementConfiguration rungElementConfigurationData)
        {
            // Holds the scaled value as text for the helpers; branches that skip conversion leave
            // it empty, and the sub CPU path receives it by reference, so that method may change
            // it.
            string empty = string.Empty;
            // Wraps the whole conversion so a bad reading or unexpected configuration only logs a
            // warning; grid settings applied before the failing step stay in place.
            try
            {
                // Readings whose input is not flagged as analog skip all scaling and go to the
                // no-conversion setter in the final else.
                if (((PIDTouchSettings)rungElementConfigurationData).PIDTouchInputSettings.AnalogInput)
                {
                    // Module type 0 selects the path driven by selectedModule and its expansion
                    // module type; any other value goes to the branch keyed on selectedModuleType
                    // strings further down.
                    if (((PIDTouchSettings)rungElementConfigurationData).PIDTouchInputSettings.ModuleTypeForInputTab == 0)
                    {
                        // With no selected module, the reading is handled by the sub CPU built-in
                        // analog input method instead of the expansion module switch.
                        if (selectedModule != null)
                        {
                            ((NumericUpDown)((GridRow)functionTableGrid.Rows[rowIndex]).Cells[2].EditControl).Increment = ((decimal)0.01);
                            ((NumericUpDown)((GridRow)functionTableGrid.Rows[rowIndex]).Cells[2].EditControl).DecimalPlaces = 2;
                            // Matching is by exact, case-sensitive module name; a module type not
                            // listed hits the empty default and leaves the cell values unchanged,
                            // apart from the two-decimal increment and precision set just above.
                            switch (selectedModule.FC6AExpansionModuleType)
                            {
                                // Branch order matters here: the CmbAnalogInput == 1 test comes
                                // first, so when it holds with binary data the 0.01 scaling is
                                // used whatever signalType says.
                                case "FC6A-PJ2A":
                                    {
                                        ((NumericUpDown)((GridRow)functionTableGrid.Rows[rowIndex]).Cells[2].EditControl).Increment = ((decimal)0.01);
                                        ((NumericUpDown)((GridRow)functionTableGrid.Rows[rowIndex]).Cells[2].EditControl).DecimalPlaces = 2;
                                        // Every scaled branch in this case requires the binary
                                        // data type; any other data type reaches the else at the
                                        // end of the chain.
                                        if (((PIDTouchSettings)rungElementConfigurationData).PIDTouchInputSettings.CmbAnalogInput == 1 && strPVDatatype == XMLResourceManager.Default.GetMLString("IDS_ANST_12BIT", "Binary data"))
                                        {
                                            // Worked example: a raw reading of 500 gives 0.01 ×
                                            // 500 = 5.00 V. The product is computed as a double
                                            // and then converted, so Convert.ToDecimal keeps at
                                            // most 15 significant digits.
                                            decimal d = Convert.ToDecimal(0.01 * Convert.ToInt32(monitorValue));
                                            // decimal.ToString uses the current culture, so the
                                            // text in empty carries that culture's decimal
                                            // separator.
                                            empty = d.ToString();
                                            ((GridDoubleInputEditControl)((GridRow)functionTableGrid.Rows[rowIndex]).Cells[2].RenderControl).DisplayFormat = "0.00 V";
                                            // The helper receives the raw text, the scaled text
                                            // and the decimal together; the DisplayFormat set just
                                            // before makes the cell render with two decimals and a
                                            // V suffix.
                                            SetRowCellValueInVolt(rowIndex, monitorValue, empty, d);
                                        }
                                        else if (strPVDatatype == XMLResourceManager.Default.GetMLString("IDS_ANST_12BIT", "Binary data") && signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_1", "0 to 10V DC"))
                                        {
                                            // Worked example: raw 2048 gives 0.002442002442002442
                                            // × 2048 ≈ 5.0012, rendered as 5.00 V; raw 0 gives
                                            // 0.00 V.
                                            decimal d2 = Convert.ToDecimal(0.002442002442002442 * Convert.ToInt32(monitorValue));
                                            empty = d2.ToString();
                                            ((GridDoubleInputEditControl)((GridRow)functionTableGrid.Rows[rowIndex]).Cells[2].RenderControl).DisplayFormat = "0.00 V";
                                            SetRowCellValueInVolt(rowIndex, monitorValue, empty, d2);
                                        }
                                        else if (signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_2", "0 to 20mA DC") && strPVDatatype == XMLResourceManager.Default.GetMLString("IDS_ANST_12BIT", "Binary data"))
                                        {
                                            // Worked example: raw 1000 gives 0.004884004884004884
                                            // × 1000 ≈ 4.884, rendered as 4.88 mA.
                                            decimal d3 = Convert.ToDecimal(0.004884004884004884 * Convert.ToInt32(monitorValue));
                                            empty = d3.ToString();
                                            ((GridDoubleInputEditControl)((GridRow)functionTableGrid.Rows[rowIndex]).Cells[2].RenderControl).DisplayFormat = "0.00 mA";
                                            // Current readings go through SetIfRowValeIsMA rather
                                            // than the volt setter, in line with the mA display
                                            // format set above.
                                            SetIfRowValeIsMA(rowIndex, monitorValue, empty, d3);
                                        }
                                        else if (signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_3", "4 to 20mA DC") && strPVDatatype == XMLResourceManager.Default.GetMLString("IDS_ANST_12BIT", "Binary data"))
                                        {
                                            // The 4 is added after scaling, so raw 0 shows 4.00 mA
                                            // and raw 1000 gives 3.9072 + 4 ≈ 7.91 mA.
                                            decimal d4 = Convert.ToDecimal(0.003907203907203907 * Convert.ToInt32(monitorValue)) + new decimal(4);
                                            empty = d4.ToString();
                                            ((GridDoubleInputEditControl)((GridRow)functionTableGrid.Rows[rowIndex]).Cells[2].RenderControl).DisplayFormat = "0.00 mA";
                                            SetIfRowValeIsMA(rowIndex, monitorValue, empty, d4);
                                        }
                                        else
                                        {
                                            // Any other signal type or data type on this module,
                                            // temperature units included, is passed through
                                            // without scaling.
                                            SetDefaultWhenDataRegisterAndNoConversionRequired(rowIndex, monitorValue);
                                        }
                                        break;
                                    }
                                // Placement among the cases does not affect matching in a C#
                                // switch, so the cases below are still reached by their exact
                                // names.
                                default:
                                    {
                                        break;
                                    }
                                // Repeats the voltage and current conversions of the previous
                                // case, preceded by a temperature branch.
                                case "FC6A-PJ2CP":
                                    {
                                        ((NumericUpDown)((GridRow)functionTableGrid.Rows[rowIndex]).Cells[2].EditControl).Increment = ((decimal)0.01);
                                        ((NumericUpDown)((GridRow)functionTableGrid.Rows[rowIndex]).Cells[2].EditControl).DecimalPlaces = 2;
                                        // Thermocouple, resistance-thermometer and thermistor
                                        // signal types are scaled here only when the data type is
                                        // Celsius or Fahrenheit; the same signal types with binary
                                        // data fall through to the later tests.
                                        if ((signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_4", "Type K") || signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_5", "Type J") || signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_6", "Type R") || signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_7", "Type S") || signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_8", "Type B") || signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_9", "Type E") || signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_10", "Type T") || signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_11", "Type N") || signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_12", "Type C") || signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_12", "Type C") || signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_13", "Pt 100") || signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_14", "Pt 1000") || signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_15", "Ni 100") || signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_16", "Ni 1000") || signalType == xmlResourceManager.GetMLString("ANALOG_PARAM_CONFIG_SIGNAL_TYPE_NTC_THERMISTOR_0", "NTC Thermistor") || signalType == xmlResourceManager.GetMLString("ANALOG_PARAM_CONFIG_SIGNAL_TYPE_PTC_THERMISTOR_0", "PTC Thermistor") || signalType == xmlResourceManager.GetMLString("ANALOG_PARAM_CONFIG_SIGNAL_TYPE_PTC_THERMISTOR_1", "PTC Thermistor (Threshold)"))
                                            && (strPVDatatype == XMLResourceManager.Default.GetMLString("TEMP_MODULE_CELSIUS", "Celsius") || strPVDatatype == XMLResourceManager.Default.GetMLString("TEMP_MODULE_FAHRENHEIT", "Fahrenheit")))
                                        {
                                            ((NumericUpDown)((GridRow)functionTableGrid.Rows[rowIndex]).Cells[2].EditControl).Increment = ((decimal)0.1);
                                            ((NumericUpDown)((GridRow)functionTableGrid.Rows[rowIndex]).Cells[2].EditControl).DecimalPlaces = 1;
                                            // Worked example: raw 253 gives 0.1 × 253 = 25.3 and
                                            // raw -50 gives -5.0. The increment and precision were
                                            // just reset to 0.1 and one decimal, replacing the
                                            // two-decimal settings applied before the switch.
                                            decimal d9 = Convert.ToDecimal(0.1 * Convert.ToInt32(monitorValue));
                                            empty = d9.ToString();
                                            // Only the rendered suffix depends on the unit; the
                                            // stored value d9 is the same for Celsius and
                                            // Fahrenheit.
                                            if (strPVDatatype == XMLResourceManager.Default.GetMLString("TEMP_MODULE_CELSIUS", "Celsius"))
                                            {
                                                ((GridDoubleInputEditControl)((GridRow)functionTableGrid.Rows[rowIndex]).Cells[2].RenderControl).DisplayFormat = "0.0 '℃'";
                                            }
                                            else if (strPVDatatype == XMLResourceManager.Default.GetMLString("TEMP_MODULE_FAHRENHEIT", "Fahrenheit"))
                                            {
                                                ((GridDoubleInputEditControl)((GridRow)functionTableGrid.Rows[rowIndex]).Cells[2].RenderControl).DisplayFormat = "0.0 '℉";
                                            }
                                            // The null test on column 2 picks between two setters
                                            // depending on whether the cell already holds a value.
                                            if (((GridRow)functionTableGrid.Rows[rowIndex]).Cells[2].Value != null)
                                            {
                                                SetValueToDecimal(rowIndex, monitorValue, d9);
                                            }
                                            else
                                            {
                                                SetIfRowCellValueNull(rowIndex, monitorValue, d9);
                                            }
                                        }
                                        else if (((PIDTouchSettings)rungElementConfigurationData).PIDTouchInputSettings.CmbAnalogInput == 1 && strPVDatatype == XMLResourceManager.Default.GetMLString("IDS_ANST_12BIT", "Binary data"))
                                        {
                                            // Reached only when the temperature test failed; as in
                                            // the previous case, CmbAnalogInput == 1 with binary
                                            // data takes priority over the signal type.
                                            decimal d5 = Convert.ToDecimal(0.01 * Convert.ToInt32(monitorValue));
                                            empty = d5.ToString();
                                            ((GridDoubleInputEditControl)((GridRow)functionTableGrid.Rows[rowIndex]).Cells[2].RenderControl).DisplayFormat = "0.00 V";
                                            SetRowCellValueInVolt(rowIndex, monitorValue, empty, d5);
                                        }
                                        else if (strPVDatatype == XMLResourceManager.Default.GetMLString("IDS_ANST_12BIT", "Binary data") && signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_1", "0 to 10V DC"))
                                        {
                                            // Worked example: raw 4095 gives 0.002442002442002442
                                            // × 4095 ≈ 10.00 V.
                                            decimal d6 = Convert.ToDecimal(0.002442002442002442 * Convert.ToInt32(monitorValue));
                                            empty = d6.ToString();
                                            ((GridDoubleInputEditControl)((GridRow)functionTableGrid.Rows[rowIndex]).Cells[2].RenderControl).DisplayFormat = "0.00 V";
                                            SetRowCellValueInVolt(rowIndex, monitorValue, empty, d6);
                                        }
                                        else if (signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_2", "0 to 20mA DC") && strPVDatatype == XMLResourceManager.Default.GetMLString("IDS_ANST_12BIT", "Binary data"))
                                        {
                                            // Worked example: raw 2048 gives ≈ 10.00 mA.
                                            decimal d7 = Convert.ToDecimal(0.004884004884004884 * Convert.ToInt32(monitorValue));
                                            empty = d7.ToString();
                                            ((GridDoubleInputEditControl)((GridRow)functionTableGrid.Rows[rowIndex]).Cells[2].RenderControl).DisplayFormat = "0.00 mA";
                                            SetIfRowValeIsMA(rowIndex, monitorValue, empty, d7);
                                        }
                                        else if (signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_3", "4 to 20mA DC") && strPVDatatype == XMLResourceManager.Default.GetMLString("IDS_ANST_12BIT", "Binary data"))
                                        {
                                            // Worked example: raw 4095 gives ≈ 16.00 + 4 = 20.00
                                            // mA.
                                            decimal d8 = Convert.ToDecimal(0.003907203907203907 * Convert.ToInt32(monitorValue)) + new decimal(4);
                                            empty = d8.ToString();
                                            ((GridDoubleInputEditControl)((GridRow)functionTableGrid.Rows[rowIndex]).Cells[2].RenderControl).DisplayFormat = "0.00 mA";
                                            SetIfRowValeIsMA(rowIndex, monitorValue, empty, d8);
                                        }
                                        else
                                        {
                                            // Signal types not matched above pass through on this
                                            // module without scaling.
                                            SetDefaultWhenDataRegisterAndNoConversionRequired(rowIndex, monitorValue);
                                        }
                                        break;
                                    }
                                // Both of these module types take the no-conversion setter
                                // whatever signal or data type is configured, after the
                                // two-decimal settings applied before the switch.
                                case "FC6A-PK2AV":
                                    SetDefaultWhenDataRegisterAndNoConversionRequired(rowIndex, monitorValue);
                                    break;
                                case "FC6A-PK2AW":
                                    SetDefaultWhenDataRegisterAndNoConversionRequired(rowIndex, monitorValue);
                                    break;
                            }
                        }
                        else
                        {
                            // empty is passed by reference, so its content after this call is
                            // whatever that method leaves in it.
                            FormatProcessVariableValueSubCPUBuiltInAnalogInput(rowIndex, monitorValue, rungElementConfigurationData, ref empty);
                        }
                    }
                    else if (((PIDTouchSettings)rungElementConfigurationData).PIDTouchInputSettings.ModuleTypeForInputTab != 0)
                    {
                        ((NumericUpDown)((GridRow)functionTableGrid.Rows[rowIndex]).Cells[2].EditControl).Increment = ((decimal)0.01);
                        ((NumericUpDown)((GridRow)functionTableGrid.Rows[rowIndex]).Cells[2].EditControl).DecimalPlaces = 2;
                        // This branch tests selectedModuleType rather than selectedModule. If the
                        // module is in this group but the data type is not binary, the later
                        // module group, temperature and resistance tests are tried instead.
                        if ((selectedModuleType == "FC6A-J4A1" || selectedModuleType == "FC6A-J8A1" || selectedModuleType == "FC6A-L06A1") && strPVDatatype == XMLResourceManager.Default.GetMLString("IDS_ANST_12BIT", "Binary data"))
                        {
                            // This chain has no final else, so a signal type not listed here
                            // leaves column 2 and empty unchanged apart from the two-decimal
                            // settings above.
                            if (signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_1", "0 to 10V DC") && strPVDatatype == XMLResourceManager.Default.GetMLString("IDS_ANST_12BIT", "Binary data"))
                            {
                                // Worked example: raw 4095 gives ≈ 10.00 V.
                                decimal d10 = Convert.ToDecimal(0.002442002442002442 * Convert.ToInt32(monitorValue));
                                empty = d10.ToString();
                                ((GridDoubleInputEditControl)((GridRow)functionTableGrid.Rows[rowIndex]).Cells[2].RenderControl).DisplayFormat = "0.00 V";
                                SetRowCellValueInVolt(rowIndex, monitorValue, empty, d10);
                            }
                            else if (signalType == xmlResourceManager.GetMLString("FC6A_SIGNALTYPE_0", "-10 to +10V DC") && strPVDatatype == XMLResourceManager.Default.GetMLString("IDS_ANST_12BIT", "Binary data"))
                            {
                                // Convert.ToInt32 accepts a leading minus sign, so bipolar
                                // readings scale both ways: raw -2048 gives ≈ -10.00 V and raw
                                // 2048 ≈ 10.00 V.
                                decimal d11 = Convert.ToDecimal(0.004884004884004884 * Convert.ToInt32(monitorValue));
                                empty = d11.ToString();
                                ((GridDoubleInputEditControl)((GridRow)functionTableGrid.Rows[rowIndex]).Cells[2].RenderControl).DisplayFormat = "0.00 V";
                                SetRowCellValueInVolt(rowIndex, monitorValue, empty, d11);
                            }
                            else if (signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_2", "0 to 20mA DC") && strPVDatatype == XMLResourceManager.Default.GetMLString("IDS_ANST_12BIT", "Binary data"))
                            {
                                // Worked example: raw 4095 gives ≈ 20.00 mA.
                                decimal d12 = Convert.ToDecimal(0.004884004884004884 * Convert.ToInt32(monitorValue));
                                empty = d12.ToString();
                                ((GridDoubleInputEditControl)((GridRow)functionTableGrid.Rows[rowIndex]).Cells[2].RenderControl).DisplayFormat = "0.00 mA";
                                SetIfRowValeIsMA(rowIndex, monitorValue, empty, d12);
                            }
                            else if (signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_3", "4 to 20mA DC") && strPVDatatype == XMLResourceManager.Default.GetMLString("IDS_ANST_12BIT", "Binary data"))
                            {
                                // Worked example: raw 0 gives 4.00 mA and raw 4095 gives ≈ 20.00
                                // mA.
                                decimal d13 = Convert.ToDecimal(0.003907203907203907 * Convert.ToInt32(monitorValue)) + new decimal(4);
                                empty = d13.ToString();
                                ((GridDoubleInputEditControl)((GridRow)functionTableGrid.Rows[rowIndex]).Cells[2].RenderControl).DisplayFormat = "0.00 mA";
                                SetIfRowValeIsMA(rowIndex, monitorValue, empty, d13);
                            }
                            else if (signalType == xmlResourceManager.GetMLString("ANALOG_PARAM_CONFIG_SIGNAL_TYPE_CURRENT_0", "Expansion 0 to 20mA DC") && strPVDatatype == XMLResourceManager.Default.GetMLString("IDS_ANST_12BIT", "Binary data"))
                            {
                                // Uses the same factor as the plain 0 to 20mA branch: raw 2048
                                // gives ≈ 10.00 mA.
                                decimal d14 = Convert.ToDecimal(0.004884004884004884 * Convert.ToInt32(monitorValue));
                                empty = d14.ToString();
                                ((GridDoubleInputEditControl)((GridRow)functionTableGrid.Rows[rowIndex]).Cells[2].RenderControl).DisplayFormat = "0.00 mA";
                                SetIfRowValeIsMA(rowIndex, monitorValue, empty, d14);
                            }
                            else if (signalType == xmlResourceManager.GetMLString("ANALOG_PARAM_CONFIG_SIGNAL_TYPE_CURRENT_1", "Expansion 4 to 20mA DC") && strPVDatatype == XMLResourceManager.Default.GetMLString("IDS_ANST_12BIT", "Binary data"))
                            {
                                // Worked example: raw 2048 gives ≈ 8.00 + 4 = 12.00 mA.
                                decimal d15 = Convert.ToDecimal(0.003907203907203907 * Convert.ToInt32(monitorValue)) + new decimal(4);
                                empty = d15.ToString();
                                ((GridDoubleInputEditControl)((GridRow)functionTableGrid.Rows[rowIndex]).Cells[2].RenderControl).DisplayFormat = "0.00 mA";
                                SetIfRowValeIsMA(rowIndex, monitorValue, empty, d15);
                            }
                        }
                        else if ((selectedModuleType == "FC6A-J2C1" || selectedModuleType == "FC6A-J4CN1" || selectedModuleType == "FC6A-J8CU1" || selectedModuleType == "FC6A-L03CN1") && strPVDatatype == XMLResourceManager.Default.GetMLString("IDS_ANST_12BIT", "Binary data"))
                        {
                            // This group uses much smaller factors than the previous one, so the
                            // same raw reading yields a far smaller value; 4095 gives about 0.62 V
                            // here instead of 10.00 V.
                            if (signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_1", "0 to 10V DC") && strPVDatatype == XMLResourceManager.Default.GetMLString("IDS_ANST_12BIT", "Binary data"))
                            {
                                // Worked example: raw 32768 gives 0.00015259021896696422 × 32768 ≈
                                // 5.00 V, and raw 65535 gives ≈ 10.00 V.
                                decimal d16 = Convert.ToDecimal(0.00015259021896696422 * Convert.ToInt32(monitorValue));
                                empty = d16.ToString();
                                ((GridDoubleInputEditControl)((GridRow)functionTableGrid.Rows[rowIndex]).Cells[2].RenderControl).DisplayFormat = "0.00 V";
                                SetRowCellValueInVolt(rowIndex, monitorValue, empty, d16);
                            }
                            else if (signalType == xmlResourceManager.GetMLString("FC6A_SIGNALTYPE_0", "-10 to +10V DC") && strPVDatatype == XMLResourceManager.Default.GetMLString("IDS_ANST_12BIT", "Binary data"))
                            {
                                // Worked example: raw -32768 gives ≈ -10.00 V and raw 16384 gives
                                // ≈ 5.00 V.
                                decimal d17 = Convert.ToDecimal(0.00030518043793392844 * Convert.ToInt32(monitorValue));
                                empty = d17.ToString();
                                ((GridDoubleInputEditControl)((GridRow)functionTableGrid.Rows[rowIndex]).Cells[2].RenderControl).DisplayFormat = "0.00 V";
                                SetRowCellValueInVolt(rowIndex, monitorValue, empty, d17);
                            }
                            else if (signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_2", "0 to 20mA DC") && strPVDatatype == XMLResourceManager.Default.GetMLString("IDS_ANST_12BIT", "Binary data"))
                            {
                                // Worked example: raw 16384 gives ≈ 5.00 mA.
                                decimal d18 = Convert.ToDecimal(0.00030518043793392844 * Convert.ToInt32(monitorValue));
                                empty = d18.ToString();
                                ((GridDoubleInputEditControl)((GridRow)functionTableGrid.Rows[rowIndex]).Cells[2].RenderControl).DisplayFormat = "0.00 mA";
                                SetIfRowValeIsMA(rowIndex, monitorValue, empty, d18);
                            }
                            else if (signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_3", "4 to 20mA DC") && strPVDatatype == XMLResourceManager.Default.GetMLString("IDS_ANST_12BIT", "Binary data"))
                            {
                                // Worked example: raw 32768 gives ≈ 8.00 + 4 = 12.00 mA; raw 0
                                // gives 4.00 mA.
                                decimal d19 = Convert.ToDecimal(0.00024414435034714275 * Convert.ToInt32(monitorValue)) + new decimal(4);
                                empty = d19.ToString();
                                ((GridDoubleInputEditControl)((GridRow)functionTableGrid.Rows[rowIndex]).Cells[2].RenderControl).DisplayFormat = "0.00 mA";
                                SetIfRowValeIsMA(rowIndex, monitorValue, empty, d19);
                            }
                            else if (signalType == xmlResourceManager.GetMLString("ANALOG_PARAM_CONFIG_SIGNAL_TYPE_CURRENT_0", "Expansion 0 to 20mA DC") && strPVDatatype == XMLResourceManager.Default.GetMLString("IDS_ANST_12BIT", "Binary data"))
                            {
                                // Uses the same factor as the plain 0 to 20mA branch of this
                                // group.
                                decimal d20 = Convert.ToDecimal(0.00030518043793392844 * Convert.ToInt32(monitorValue));
                                empty = d20.ToString();
                                ((GridDoubleInputEditControl)((GridRow)functionTableGrid.Rows[rowIndex]).Cells[2].RenderControl).DisplayFormat = "0.00 mA";
                                SetIfRowValeIsMA(rowIndex, monitorValue, empty, d20);
                            }
                            else if (signalType == xmlResourceManager.GetMLString("ANALOG_PARAM_CONFIG_SIGNAL_TYPE_CURRENT_1", "Expansion 4 to 20mA DC") && strPVDatatype == XMLResourceManager.Default.GetMLString("IDS_ANST_12BIT", "Binary data"))
                            {
                                // Worked example: raw 0 gives 4.00 mA and raw 65535 gives ≈ 20.00
                                // mA.
                                decimal d21 = Convert.ToDecimal(0.00024414435034714275 * Convert.ToInt32(monitorValue)) + new decimal(4);
                                empty = d21.ToString();
                                ((GridDoubleInputEditControl)((GridRow)functionTableGrid.Rows[rowIndex]).Cells[2].RenderControl).DisplayFormat = "0.00 mA";
                                SetIfRowValeIsMA(rowIndex, monitorValue, empty, d21);
                            }
                            else if (signalType == xmlResourceManager.GetMLString("ANALOG_PARAM_CONFIG_SIGNAL_TYPE_OHM_0", "Ohm meter") && strPVDatatype == XMLResourceManager.Default.GetMLString("IDS_ANST_12BIT", "Binary data"))
                            {
                                // Ohm meter readings with binary data on these modules pass
                                // through without scaling, the same outcome as the final else
                                // below.
                                SetDefaultWhenDataRegisterAndNoConversionRequired(rowIndex, monitorValue);
                            }
                            else
                            {
                                SetDefaultWhenDataRegisterAndNoConversionRequired(rowIndex, monitorValue);
                            }
                        }
                        else if ((signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_4", "Type K") || signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_5", "Type J") || signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_6", "Type R") || signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_7", "Type S") || signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_8", "Type B") || signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_9", "Type E") || signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_10", "Type T") || signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_11", "Type N") || signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_12", "Type C") || signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_12", "Type C") || signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_13", "Pt 100") || signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_14", "Pt 1000") || signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_15", "Ni 100") || signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_16", "Ni 1000") || signalType == xmlResourceManager.GetMLString("ANALOG_PARAM_CONFIG_SIGNAL_TYPE_NTC_THERMISTOR_0", "NTC Thermistor") || signalType == xmlResourceManager.GetMLString("ANALOG_PARAM_CONFIG_SIGNAL_TYPE_PTC_THERMISTOR_0", "PTC Thermistor") || signalType == xmlResourceManager.GetMLString("ANALOG_PARAM_CONFIG_SIGNAL_TYPE_PTC_THERMISTOR_1", "PTC Thermistor (Threshold)"))
                            && (strPVDatatype == XMLResourceManager.Default.GetMLString("TEMP_MODULE_CELSIUS", "Celsius") || strPVDatatype == XMLResourceManager.Default.GetMLString("TEMP_MODULE_FAHRENHEIT", "Fahrenheit")))
                        {
                            ((NumericUpDown)((GridRow)functionTableGrid.Rows[rowIndex]).Cells[2].EditControl).Increment = ((decimal)0.1);
                            ((NumericUpDown)((GridRow)functionTableGrid.Rows[rowIndex]).Cells[2].EditControl).DecimalPlaces = 1;
                            // Applies the same 0.1 temperature scaling as the PJ2CP case to any
                            // module type here when the data type is Celsius or Fahrenheit and
                            // neither binary-data module group above matched; raw -25 gives -2.5.
                            decimal d22 = Convert.ToDecimal(0.1 * Convert.ToInt32(monitorValue));
                            empty = d22.ToString();
                            if (strPVDatatype == XMLResourceManager.Default.GetMLString("TEMP_MODULE_CELSIUS", "Celsius"))
                            {
                                ((GridDoubleInputEditControl)((GridRow)functionTableGrid.Rows[rowIndex]).Cells[2].RenderControl).DisplayFormat = "0.0 '℃'";
                            }
                            else if (strPVDatatype == XMLResourceManager.Default.GetMLString("TEMP_MODULE_FAHRENHEIT", "Fahrenheit"))
                            {
                                ((GridDoubleInputEditControl)((GridRow)functionTableGrid.Rows[rowIndex]).Cells[2].RenderControl).DisplayFormat = "0.0 '℉";
                            }
                            // As in the PJ2CP case, the setter is chosen by whether column 2
                            // already holds a value.
                            if (((GridRow)functionTableGrid.Rows[rowIndex]).Cells[2].Value != null)
                            {
                                SetValueToDecimal(rowIndex, monitorValue, d22);
                            }
                            else
                            {
                                SetIfRowCellValueNull(rowIndex, monitorValue, d22);
                            }
                        }
                        else if (strPVDatatype == xmlResourceManager.GetMLString("ANALOG_PARAM_CONFIG_R_UNIT_0", "Resistance (Ω)") && signalType == xmlResourceManager.GetMLString("ANALOG_PARAM_CONFIG_SIGNAL_TYPE_OHM_0", "Ohm meter"))
                        {
                            ((GridDoubleInputEditControl)((GridRow)functionTableGrid.Rows[rowIndex]).Cells[2].RenderControl).DisplayFormat = "0 Ω";
                            ((NumericUpDown)((GridRow)functionTableGrid.Rows[rowIndex]).Cells[2].EditControl).DecimalPlaces = 0;
                            ((NumericUpDown)((GridRow)functionTableGrid.Rows[rowIndex]).Cells[2].EditControl).Increment = decimal.One;
                            // Row 13 skips the bounds check and always shows the reading; every
                            // other row blanks column 2 when the reading lies outside
                            // dminValue..dmaxValue. Zero decimal places and a unit increment make
                            // the value render as whole ohms.
                            if (rowIndex != 13)
                            {
                                // Convert.ToDecimal parses the string with the current culture.
                                // Worked example with dminValue 0 and dmaxValue 1000: "1500" sets
                                // column 2 to null while column 3 still receives "1500", and "400"
                                // fills both cells.
                                if (Convert.ToDecimal(monitorValue) > dmaxValue || Convert.ToDecimal(monitorValue) < dminValue)
                                {
                                    ((GridRow)functionTableGrid.Rows[rowIndex]).Cells[2].Value = null;
                                }
                                else
                                {
                                    ((GridRow)functionTableGrid.Rows[rowIndex]).Cells[2].Value = monitorValue;
                                }
                            }
                            else
                            {
                                ((GridRow)functionTableGrid.Rows[rowIndex]).Cells[2].Value = monitorValue;
                            }
                            ((GridRow)functionTableGrid.Rows[rowIndex]).Cells[3].Value = monitorValue;
                            // Setting NumericUpDown.Value outside its Minimum..Maximum throws
                            // ArgumentOutOfRangeException, which lands in the catch after both
                            // cells are already written. When column 2 was blanked, the editor
                            // keeps its previous value.
                            if (((GridRow)functionTableGrid.Rows[rowIndex]).Cells[2].Value != null)
                            {
                                ((NumericUpDown)((GridRow)functionTableGrid.Rows[rowIndex]).Cells[2].EditControl).Value = Convert.ToDecimal(((GridRow)functionTableGrid.Rows[rowIndex]).Cells[2].Value);
                            }
                        }
                        else
                        {
                            // Reached for any combination not matched above, including a
                            // resistance data type with a signal type other than Ohm meter.
                            SetDefaultWhenDataRegisterAndNoConversionRequired(rowIndex, monitorValue);
                        }
                    }
                }
                else
                {
                    // Non-analog inputs always take this no-conversion path, whatever module or
                    // signal type is selected.
                    SetDefaultWhenDataRegisterAndNoConversionRequired(rowIndex, monitorValue);
                }
            }
            catch (Exception ex)
            {
                // Records only the stack trace, not the exception message or type, under the "PID
                // Monitoring" source with warning severity.
                ErrorLog log = new ErrorLog("PID Monitoring", ex.StackTrace, ErrorType.Warning);
                // The exception is not rethrown, so the caller cannot tell the reading failed; the
                // row keeps whatever was written before the throw.
                ErrorLogHandler.Instance.AddErrorLog(log);
            }
        }
    }
}
