/*
 * Turns a raw monitored PID value, given as an integer string, into what row rowIndex of
 * functionTableGrid shows, in two cases: auto-tuning bias rows and alarm rows. For temperature
 * sources whose PV unit is Celsius or Fahrenheit, column 2 gets the raw value scaled by 0.1 with a
 * ℃ or ℉ display format. Other recognised cases go to
 * SetDefaultWhenDataRegisterAndNoConversionRequired, and column 3 gets the raw string on every
 * path that does not throw. Both methods read form state (selectedModule, signalType,
 * strPVDatatype, functionTableGrid), so that state must be set before they run. Failures are
 * logged and not rethrown.
 */
using CommonInterfaces;
using DevComponents.DotNetBar.SuperGrid;
using DevComponents.Editors;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.DialogManager;
using WindLDR.DataClasses.Instructions.AdvancedInstructions;
using WindLDR.Globals.ResourceManagement;
using System;
using System.Windows.Forms;
using WindLDR.Globals.Enums;
using CommonClasses.DataClasses.ErrorLogHandler;

namespace WindLDR.DialogManager
{
    public partial class PIDAMonitor : Form, IModelessDialog
    {
        #region method to format Process variable Value when slot configured for AT bias
        /// <summary>
        /// Tries four routes in order: PV not from an analog input, CPU built-in analog input (by
        /// expansion module or the sub handler), 12/14-bit CPU analog input, then six 4-channel
        /// thermocouple or temperature module types. If AnalogInput is true but none of these
        /// match, column 2 is left as it was and only column 3 is refreshed.
        /// </summary>
        private void FormatProcessVariableValueForATBias(int rowIndex, string monitorValue, IRungElementConfiguration rungElementConfigurationData)
        {
            // A wrong configuration type, a non-integer or out-of-range monitorValue, or a bad
            // rowIndex all land in the catch below. Column 3 is then not updated for this call.
            try
            {
                // The cast to PIDTouchSettings assumes the element is a PID touch instruction; any
                // other type throws InvalidCastException and is logged. With AnalogInput false the
                // value is shown without scaling (see the else branch at the end).
                if (((PIDTouchSettings)rungElementConfigurationData).PIDTouchInputSettings.AnalogInput)
                {
                    // For the CPU built-in analog input, the shape of the value depends on which
                    // module is selected. With no module, the separate sub handler decides
                    // instead.
                    if (((PIDTouchSettings)rungElementConfigurationData).PIDTouchInputSettings.ModuleTypeForInputTab == ControllerNamesResource.eCPUBUILTIN_ANALOGINPUT)
                    {
                        if (selectedModule != null)
                        {
                            // Switches on the module's type string, so an exact text match is
                            // needed. Types not listed fall to default and leave column 2
                            // untouched.
                            switch (selectedModule.FC6AExpansionModuleType)
                            {
                                #region Analog Input Modules
                                // This module's value is shown as delivered, with no scaling.
                                case "FC6A-PJ2A":
                                    {
                                        SetDefaultWhenDataRegisterAndNoConversionRequired(rowIndex, monitorValue);
                                        break;
                                    }
                                #endregion

                                #region Thermocouple and RTD Modules
                                // Only temperature signal types (thermocouple, RTD and thermistor)
                                // are scaled here; any other signal type on this module falls back
                                // to the unscaled display.
                                case "FC6A-PJ2CP":
                                    {
                                        // GetMLString returns the localized text, or the given
                                        // default when no translation exists. signalType therefore
                                        // has to hold text from the same resource set for any of
                                        // these comparisons to succeed.
                                        if (signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_4", "Type K") ||
                                        signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_5", "Type J") ||
                                        signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_6", "Type R") ||
                                        signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_7", "Type S") ||
                                        signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_8", "Type B") ||
                                        signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_9", "Type E") ||
                                        signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_10", "Type T") ||
                                        signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_11", "Type N") ||
                                        signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_12", "Type C") ||
                                        signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_12", "Type C") ||
                                        signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_13", "Pt 100") ||
                                        signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_14", "Pt 1000") ||
                                        signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_15", "Ni 100") ||
                                        signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_16", "Ni 1000") ||
                                        signalType == xmlResourceManager.GetMLString("ANALOG_PARAM_CONFIG_SIGNAL_TYPE_NTC_THERMISTOR_0", "NTC Thermistor") ||
                                        signalType == xmlResourceManager.GetMLString("ANALOG_PARAM_CONFIG_SIGNAL_TYPE_PTC_THERMISTOR_0", "PTC Thermistor") ||
                                        signalType == xmlResourceManager.GetMLString("ANALOG_PARAM_CONFIG_SIGNAL_TYPE_PTC_THERMISTOR_1", "PTC Thermistor (Threshold)"))
                                        {
                                            // The scaling applies only when the PV unit is a
                                            // temperature; any other unit goes to the unscaled
                                            // default.
                                            if (strPVDatatype == XMLResourceManager.Default.GetMLString("TEMP_MODULE_CELSIUS", "Celsius") || strPVDatatype == XMLResourceManager.Default.GetMLString("TEMP_MODULE_FAHRENHEIT", "Fahrenheit"))
                                            {
                                                ((GridNumericUpDownEditControl)((GridRow)functionTableGrid.Rows[rowIndex]).Cells[ConstantResource.COLUMNINDEX_2].EditControl).Increment = new decimal(1, 0, ConstantResource.INTEGER_0, ConstantResource.BOOL_FALSE, ConstantResource.INTEGER_1);
                                                ((GridNumericUpDownEditControl)((GridRow)functionTableGrid.Rows[rowIndex]).Cells[ConstantResource.COLUMNINDEX_2].EditControl).DecimalPlaces = ConstantResource.INTEGER_1;
                                                // The raw register holds tenths of a degree: "253"
                                                // becomes 0.1 × 253 = 25.3, and "-57" becomes -5.7.
                                                // Convert.ToDecimal(double) rounds to 15 significant
                                                // digits, so binary noise from the multiply does not
                                                // show. The step and decimal places above are
                                                // already changed before this parse, so a throw here
                                                // leaves them set.
                                                decimal finalValue = Convert.ToDecimal(0.1 * Convert.ToInt32(monitorValue));

                                                // The outer check already allows only Celsius or
                                                // Fahrenheit, so exactly one of these format
                                                // branches runs. The format sets only how the render
                                                // control shows the value.
                                                if (strPVDatatype == XMLResourceManager.Default.GetMLString("TEMP_MODULE_CELSIUS", "Celsius"))
                                                {
                                                    ((GridDoubleInputEditControl)((GridRow)functionTableGrid.Rows[rowIndex]).Cells[ConstantResource.COLUMNINDEX_2].RenderControl).DisplayFormat = "0.0 '℃'";
                                                }
                                                else if (strPVDatatype == XMLResourceManager.Default.GetMLString("TEMP_MODULE_FAHRENHEIT", "Fahrenheit"))
                                                {
                                                    ((GridDoubleInputEditControl)((GridRow)functionTableGrid.Rows[rowIndex]).Cells[ConstantResource.COLUMNINDEX_2].RenderControl).DisplayFormat = "0.0 '℉";
                                                }

                                                ((GridRow)functionTableGrid.Rows[rowIndex]).Cells[ConstantResource.COLUMNINDEX_2].Value = (object)finalValue;
                                                ((GridNumericUpDownEditControl)((GridRow)functionTableGrid.Rows[rowIndex]).Cells[ConstantResource.COLUMNINDEX_2].EditControl).Value = finalValue;
                                            }
                                            else
                                            {
                                                // A temperature signal whose PV unit is neither
                                                // Celsius nor Fahrenheit is shown unscaled.
                                                SetDefaultWhenDataRegisterAndNoConversionRequired(rowIndex, monitorValue);
                                            }
                                        }
                                        else SetDefaultWhenDataRegisterAndNoConversionRequired(rowIndex, monitorValue);
                                        // Every path through this case fills column 2 once; the
                                        // shared column 3 write follows after the outer ifs.
                                        break;
                                    }
                                #endregion
                                #region 4Ch Analog Input Module
                                // The 4-channel analog input module gets no temperature scaling
                                // here, whatever its signal type.
                                case "FC6A-PK2AV":
                                {
                                        SetDefaultWhenDataRegisterAndNoConversionRequired(rowIndex, monitorValue);
                                        break;
                                    }
                                #endregion
                                #region Analog Mixed Module 4 CH IN + 4 CH OUT.
                                // The mixed input/output module is also shown unscaled.
                                case "FC6A-PK2AW":
                                {
                                    SetDefaultWhenDataRegisterAndNoConversionRequired(rowIndex, monitorValue);
                                    break;
                                }
                                #endregion
                                // An unlisted module type sets nothing in column 2. A stale value
                                // from an earlier refresh of this row can remain.
                                default:
                                    break;
                            }
                        }
                        else
                        {
                            // With no module selected, the same three arguments go to the sub
                            // handler, which fills column 2 for the CPU built-in input itself.
                            FormatProcessVariableValueForATBiasSubCPUBuiltInAnalogInput(rowIndex, monitorValue, rungElementConfigurationData);
                        }
                    }
                    else if(((PIDTouchSettings)rungElementConfigurationData).PIDTouchInputSettings.CmbAnalogInput == ControllerNamesResource.eCPU_ANALOGINPUT_12BITV||
                        ((PIDTouchSettings)rungElementConfigurationData).PIDTouchInputSettings.CmbAnalogInput == ControllerNamesResource.eCPU_ANALOGINPUT_14BITV)
                    {
                        // For 12-bit and 14-bit CPU analog inputs, only the PV unit decides
                        // whether scaling applies; there is no signal-type check as in the module
                        // case.
                        if (strPVDatatype == XMLResourceManager.Default.GetMLString("TEMP_MODULE_CELSIUS", "Celsius") || strPVDatatype == XMLResourceManager.Default.GetMLString("TEMP_MODULE_FAHRENHEIT", "Fahrenheit"))
                        {
                            ((GridNumericUpDownEditControl)((GridRow)functionTableGrid.Rows[rowIndex]).Cells[ConstantResource.COLUMNINDEX_2].EditControl).Increment = new decimal(1, 0, ConstantResource.INTEGER_0, ConstantResource.BOOL_FALSE, ConstantResource.INTEGER_1);
                            ((GridNumericUpDownEditControl)((GridRow)functionTableGrid.Rows[rowIndex]).Cells[ConstantResource.COLUMNINDEX_2].EditControl).DecimalPlaces = ConstantResource.INTEGER_1;
                            // Same tenths scaling: "1000" gives 100.0.
                            decimal finalValue = Convert.ToDecimal(0.1 * Convert.ToInt32(monitorValue));

                            // The matching unit suffix is chosen here; the same value is then
                            // written to both the cell and the spinner so they agree.
                            if (strPVDatatype == XMLResourceManager.Default.GetMLString("TEMP_MODULE_CELSIUS", "Celsius"))
                            {
                                ((GridDoubleInputEditControl)((GridRow)functionTableGrid.Rows[rowIndex]).Cells[ConstantResource.COLUMNINDEX_2].RenderControl).DisplayFormat = "0.0 '℃'";
                            }
                            else if (strPVDatatype == XMLResourceManager.Default.GetMLString("TEMP_MODULE_FAHRENHEIT", "Fahrenheit"))
                            {
                                ((GridDoubleInputEditControl)((GridRow)functionTableGrid.Rows[rowIndex]).Cells[ConstantResource.COLUMNINDEX_2].RenderControl).DisplayFormat = "0.0 '℉";
                            }

                            ((GridRow)functionTableGrid.Rows[rowIndex]).Cells[ConstantResource.COLUMNINDEX_2].Value = (object)finalValue;
                            ((GridNumericUpDownEditControl)((GridRow)functionTableGrid.Rows[rowIndex]).Cells[ConstantResource.COLUMNINDEX_2].EditControl).Value = finalValue;
                        }
                        else
                        {
                            // A non-temperature unit on these inputs is shown unscaled.
                            SetDefaultWhenDataRegisterAndNoConversionRequired(rowIndex, monitorValue);
                        }
                    }
                    else if(((PIDTouchSettings)rungElementConfigurationData).PIDTouchInputSettings.CmbAnalogInput == ControllerNamesResource.eCPU_ANALOGINPUT_4CHTCMODULE_A_TYPE ||
                        ((PIDTouchSettings)rungElementConfigurationData).PIDTouchInputSettings.CmbAnalogInput == ControllerNamesResource.eCPU_ANALOGINPUT_4CHTCMODULE_B_TYPE||
                        ((PIDTouchSettings)rungElementConfigurationData).PIDTouchInputSettings.CmbAnalogInput == ControllerNamesResource.eCPU_ANALOGINPUT_4CHTEMPERATUREINMODULE_A_TYPE||
                        ((PIDTouchSettings)rungElementConfigurationData).PIDTouchInputSettings.CmbAnalogInput == ControllerNamesResource.eCPU_ANALOGINPUT_4CHTCMODULE_D_TYPE ||
                        ((PIDTouchSettings)rungElementConfigurationData).PIDTouchInputSettings.CmbAnalogInput == ControllerNamesResource.eCPU_ANALOGINPUT_4CHTEMPERATUREINMODULE_B_TYPE ||
                        ((PIDTouchSettings)rungElementConfigurationData).PIDTouchInputSettings.CmbAnalogInput == ControllerNamesResource.eCPU_ANALOGINPUT_4CHTEMPERATUREINMODULE_C_TYPE)
                    {
                        // The six 4-channel thermocouple and temperature module types share the
                        // scaling rule used for the 12/14-bit inputs.
                        if (strPVDatatype == XMLResourceManager.Default.GetMLString("TEMP_MODULE_CELSIUS", "Celsius") || strPVDatatype == XMLResourceManager.Default.GetMLString("TEMP_MODULE_FAHRENHEIT", "Fahrenheit"))
                        {
                            ((GridNumericUpDownEditControl)((GridRow)functionTableGrid.Rows[rowIndex]).Cells[ConstantResource.COLUMNINDEX_2].EditControl).Increment = new decimal(1, 0, ConstantResource.INTEGER_0, ConstantResource.BOOL_FALSE, ConstantResource.INTEGER_1);
                            ((GridNumericUpDownEditControl)((GridRow)functionTableGrid.Rows[rowIndex]).Cells[ConstantResource.COLUMNINDEX_2].EditControl).DecimalPlaces = ConstantResource.INTEGER_1;
                            // For example, "-2000" gives -200.0.
                            decimal finalValue = Convert.ToDecimal(0.1 * Convert.ToInt32(monitorValue));

                            if (strPVDatatype == XMLResourceManager.Default.GetMLString("TEMP_MODULE_CELSIUS", "Celsius"))
                            {
                                ((GridDoubleInputEditControl)((GridRow)functionTableGrid.Rows[rowIndex]).Cells[ConstantResource.COLUMNINDEX_2].RenderControl).DisplayFormat = "0.0 '℃'";
                            }
                            else if (strPVDatatype == XMLResourceManager.Default.GetMLString("TEMP_MODULE_FAHRENHEIT", "Fahrenheit"))
                            {
                                ((GridDoubleInputEditControl)((GridRow)functionTableGrid.Rows[rowIndex]).Cells[ConstantResource.COLUMNINDEX_2].RenderControl).DisplayFormat = "0.0 '℉";
                            }

                            ((GridRow)functionTableGrid.Rows[rowIndex]).Cells[ConstantResource.COLUMNINDEX_2].Value = (object)finalValue;
                            ((GridNumericUpDownEditControl)((GridRow)functionTableGrid.Rows[rowIndex]).Cells[ConstantResource.COLUMNINDEX_2].EditControl).Value = finalValue;
                        }
                        else
                        {
                            // Without a temperature unit, these modules are shown unscaled too.
                            SetDefaultWhenDataRegisterAndNoConversionRequired(rowIndex, monitorValue);
                        }
                    }
                }
                else
                {
                    // A PV that is not from an analog input is shown as read, with no unit or
                    // scaling.
                    SetDefaultWhenDataRegisterAndNoConversionRequired(rowIndex, monitorValue);
                }

                ((GridRow)functionTableGrid.Rows[rowIndex]).Cells[ConstantResource.COLUMNINDEX_3].Value = (object)monitorValue;
            }
            catch (Exception ex)
            {
                // Only the exception's stack trace is recorded, under the "PID Monitoring" source.
                // The row may be partly updated, for example with the step set but not the value.
                ErrorLog s_ErrorContainer = new ErrorLog("PID Monitoring", ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Error);
                ErrorLogHandler.Instance.AddErrorLog(s_ErrorContainer);
            }
        }
        #endregion

        #region method to format process variable for alarm settings
        /// <summary>
        /// Applies the same temperature rule as the auto-tuning bias method, but without any module
        /// or input-type distinction. Any analog-input PV with a Celsius or Fahrenheit unit is
        /// scaled by 0.1, and everything else is shown unscaled. Column 3 gets the raw string
        /// afterwards.
        /// </summary>
        private void FormatProcessVariableValueForAlarmSettings(int rowIndex, string monitorValue, IRungElementConfiguration rungElementConfigurationData)
        {
            // Cast, parse and grid-access failures are caught below, and column 3 then keeps its
            // previous value.
            try
            {
                // Only analog-input PVs can carry a temperature unit worth scaling;
                // register-sourced PVs go straight to the default display.
                if (((PIDTouchSettings)rungElementConfigurationData).PIDTouchInputSettings.AnalogInput)
                {
                    // Any temperature unit triggers scaling here, without checking the signal type
                    // or input type first.
                    if (strPVDatatype == XMLResourceManager.Default.GetMLString("TEMP_MODULE_CELSIUS", "Celsius") || strPVDatatype == XMLResourceManager.Default.GetMLString("TEMP_MODULE_FAHRENHEIT", "Fahrenheit"))
                    {
                        ((GridNumericUpDownEditControl)((GridRow)functionTableGrid.Rows[rowIndex]).Cells[ConstantResource.COLUMNINDEX_2].EditControl).Increment = new decimal(1, 0, ConstantResource.INTEGER_0, ConstantResource.BOOL_FALSE, ConstantResource.INTEGER_1);
                        ((GridNumericUpDownEditControl)((GridRow)functionTableGrid.Rows[rowIndex]).Cells[ConstantResource.COLUMNINDEX_2].EditControl).DecimalPlaces = ConstantResource.INTEGER_1;
                        // Alarm values use the same tenths encoding: "355" gives 35.5, and "0"
                        // gives 0.0.
                        decimal finalValue = Convert.ToDecimal(0.1 * Convert.ToInt32(monitorValue));

                        // Column 2's cells must use a numeric up-down edit control and a
                        // double-input render control, or these casts throw and the row is logged
                        // as an error.
                        if (strPVDatatype == XMLResourceManager.Default.GetMLString("TEMP_MODULE_CELSIUS", "Celsius"))
                        {
                            ((GridDoubleInputEditControl)((GridRow)functionTableGrid.Rows[rowIndex]).Cells[ConstantResource.COLUMNINDEX_2].RenderControl).DisplayFormat = "0.0 '℃'";
                        }
                        else if (strPVDatatype == XMLResourceManager.Default.GetMLString("TEMP_MODULE_FAHRENHEIT", "Fahrenheit"))
                        {
                            ((GridDoubleInputEditControl)((GridRow)functionTableGrid.Rows[rowIndex]).Cells[ConstantResource.COLUMNINDEX_2].RenderControl).DisplayFormat = "0.0 '℉'";
                        }

                        ((GridRow)functionTableGrid.Rows[rowIndex]).Cells[ConstantResource.COLUMNINDEX_2].Value = (object)finalValue;
                        ((GridNumericUpDownEditControl)((GridRow)functionTableGrid.Rows[rowIndex]).Cells[ConstantResource.COLUMNINDEX_2].EditControl).Value = finalValue;
                    }
                    else
                    {
                        // A non-temperature unit on an analog input is shown unscaled.
                        SetDefaultWhenDataRegisterAndNoConversionRequired(rowIndex, monitorValue);
                    }
                }
                else
                {
                    // A PV not from an analog input is shown unscaled.
                    SetDefaultWhenDataRegisterAndNoConversionRequired(rowIndex, monitorValue);
                }

                ((GridRow)functionTableGrid.Rows[rowIndex]).Cells[ConstantResource.COLUMNINDEX_3].Value = (object)monitorValue;
            }
            catch (Exception ex)
            {
                // Logging replaces rethrowing, so a single bad sample does not interrupt
                // monitoring; the next refresh simply tries this row again.
                ErrorLog s_ErrorContainer = new ErrorLog("PID Monitoring", ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Error);
                ErrorLogHandler.Instance.AddErrorLog(s_ErrorContainer);
            }
        }
        #endregion
    }


}
