/*
 * Converts a raw PID process-variable reading, passed in as a numeric string, into a scaled value
 * with a unit format and writes it into one row of functionTableGrid. The third cell (index 2)
 * holds the value that is shown and edited. Both methods cast the rung configuration to
 * PIDTouchSettings and branch on whether the input is analog and on CmbAnalogInput. Values 0 and 1
 * take their signal type from the ladder's PLC settings, while 2 to 5 read cartridge settings
 * through the functionAreaSettings field cast to FAS_FT1A. Scaled results go to shared row helpers
 * such as SetRowCellValueInVolt and SetIfRowValeIsMA, and unscaled ones mostly go to
 * SetDefaultWhenDataRegisterAndNoConversionRequired. Any exception, including a failed parse of
 * the reading, is logged under "PID Monitoring" and ends the call without rethrowing.
 */
using DevComponents.DotNetBar;
using System;
using System.Windows.Forms;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.DialogManager;
using WindLDR.Globals;
using Enums = WindLDR.Globals.Enums;
using WindLDR.Globals.ResourceManagement;

namespace DialogManager
{
    /// <summary>
    /// Class PIDMonitor, the modeless dialog used for PID monitoring
    /// </summary>
    /// <seealso cref="System.Windows.Forms.Form" />
    /// <seealso cref="WindLDR.CommonInterfaces.DialogManager.IModelessDialog" />
    public partial class PIDMonitor : Form, IModelessDialog
    {
        #region USER DEFINED METHOD

        /// <summary>
        /// To format the process variable value for alarm settings.
        /// </summary>
        /// <param name="rowIndex">the index of the row which need to be formatted.</param>
        /// <param name="monitorValue">the value of the process variable.</param>
        /// <param name="rungElementConfigurationData">The ElementConfigurationData.</param>
        private void FormatProcessVariableValueForAlarmSettings(int rowIndex, string monitorValue, CommonInterfaces.IRungElementConfiguration rungElementConfigurationData)
        {
            string formatedPValue = string.Empty;
            try
            {
                // Every path through this block that does not throw ends by copying the raw
                // monitorValue string into the fourth cell (index 3), so the unscaled reading
                // stays beside the formatted one. An exception anywhere skips that write.
                if (((WindLDR.DataClasses.Instructions.AdvancedInstructions.PIDTouchSettings)rungElementConfigurationData).PIDTouchInputSettings.AnalogInput)
                {
                    // Inputs 0 and 1 get no unit conversion here and are shown as read.
                    // FormatProcessVariableValue does scale the same inputs to volts or milliamps.
                    if (((WindLDR.DataClasses.Instructions.AdvancedInstructions.PIDTouchSettings)rungElementConfigurationData).PIDTouchInputSettings.CmbAnalogInput == 0 || ((WindLDR.DataClasses.Instructions.AdvancedInstructions.PIDTouchSettings)rungElementConfigurationData).PIDTouchInputSettings.CmbAnalogInput == 1)
                    {
                        SetDefaultWhenDataRegisterAndNoConversionRequired(rowIndex, monitorValue);
                    }
                    else if (((WindLDR.DataClasses.Instructions.AdvancedInstructions.PIDTouchSettings)rungElementConfigurationData).PIDTouchInputSettings.CmbAnalogInput >= 2 && ((WindLDR.DataClasses.Instructions.AdvancedInstructions.PIDTouchSettings)rungElementConfigurationData).PIDTouchInputSettings.CmbAnalogInput <= 5)
                    {
                        // Each cartridge channel index is mapped to a settings offset from this
                        // base: 2 → 290, 3 → 291, 4 → 306 and 5 → 307.
                        int cartridge1Offset = 288;

                        // This initial value is replaced by the switch for every index from 2 to
                        // 5, so it survives only if the lookup itself returns it.
                        Enums.EnumAnalogCartridgeDataType analogCartridgeDataType = Enums.EnumAnalogCartridgeDataType.NOCARTRIDGE;
                        switch (((WindLDR.DataClasses.Instructions.AdvancedInstructions.PIDTouchSettings)rungElementConfigurationData).PIDTouchInputSettings.CmbAnalogInput)
                        {
                            case 2: analogCartridgeDataType = ((WindLDR.DataClasses.PLCs.FunctionAreaSettings.FAS_FT1A)functionAreaSettings).GetAnalogCartridgeDataTypeAsEnum(cartridge1Offset + 2); break;
                            case 3: analogCartridgeDataType = ((WindLDR.DataClasses.PLCs.FunctionAreaSettings.FAS_FT1A)functionAreaSettings).GetAnalogCartridgeDataTypeAsEnum(cartridge1Offset + 3); break;
                            case 4: analogCartridgeDataType = ((WindLDR.DataClasses.PLCs.FunctionAreaSettings.FAS_FT1A)functionAreaSettings).GetAnalogCartridgeDataTypeAsEnum(cartridge1Offset + 18); break;
                            case 5: analogCartridgeDataType = ((WindLDR.DataClasses.PLCs.FunctionAreaSettings.FAS_FT1A)functionAreaSettings).GetAnalogCartridgeDataTypeAsEnum(cartridge1Offset + 19); break;
                        }
                        ((DevComponents.DotNetBar.SuperGrid.GridNumericUpDownEditControl)((DevComponents.DotNetBar.SuperGrid.GridRow)functionTableGrid.Rows[rowIndex]).Cells[2].EditControl).DecimalPlaces = 2;
                        // Two decimal places are set before the type test, so non-temperature
                        // types keep them. The two float temperature types then narrow the editor
                        // to one decimal place with a 0.1 step.
                        if (analogCartridgeDataType == Enums.EnumAnalogCartridgeDataType.TemperatureFloat || analogCartridgeDataType == Enums.EnumAnalogCartridgeDataType.ThermocoupleFloat)
                        {
                            ((DevComponents.DotNetBar.SuperGrid.GridNumericUpDownEditControl)((DevComponents.DotNetBar.SuperGrid.GridRow)functionTableGrid.Rows[rowIndex]).Cells[2].EditControl).Increment = Convert.ToDecimal(0.1);

                            ((DevComponents.DotNetBar.SuperGrid.GridNumericUpDownEditControl)((DevComponents.DotNetBar.SuperGrid.GridRow)functionTableGrid.Rows[rowIndex]).Cells[2].EditControl).DecimalPlaces = 1;

                            // The raw reading counts tenths of a degree, so "253" becomes 0.1 ×
                            // 253. Convert.ToDecimal(double) rounds to 15 significant digits,
                            // which gives 25.3 rather than a long binary fraction. A non-numeric
                            // string throws FormatException and a number beyond Int32 throws
                            // OverflowException, and both are caught below.
                            decimal d = Convert.ToDecimal(0.1 * Convert.ToInt32(monitorValue));

                            formatedPValue = d.ToString();
                            // TemperatureFloat gets a Celsius display format and ThermocoupleFloat
                            // gets its own format string. The decimal d is then stored as both the
                            // cell value and the editor value, so the display and the edit control
                            // agree.
                            if (analogCartridgeDataType == Enums.EnumAnalogCartridgeDataType.TemperatureFloat)
                            {
                                ((DevComponents.DotNetBar.SuperGrid.GridDoubleInputEditControl)((DevComponents.DotNetBar.SuperGrid.GridRow)functionTableGrid.Rows[rowIndex]).Cells[2].RenderControl).DisplayFormat = "0.0 '℃'";
                            }
                            else if (analogCartridgeDataType == Enums.EnumAnalogCartridgeDataType.ThermocoupleFloat)
                            {
                                ((DevComponents.DotNetBar.SuperGrid.GridDoubleInputEditControl)((DevComponents.DotNetBar.SuperGrid.GridRow)functionTableGrid.Rows[rowIndex]).Cells[2].RenderControl).DisplayFormat = "0.0 '℉";
                            }

                            ((DevComponents.DotNetBar.SuperGrid.GridRow)functionTableGrid.Rows[rowIndex]).Cells[2].Value = d;
                            ((DevComponents.DotNetBar.SuperGrid.GridNumericUpDownEditControl)((DevComponents.DotNetBar.SuperGrid.GridRow)functionTableGrid.Rows[rowIndex]).Cells[2].EditControl).Value = d;
                        }
                        else
                        {
                            // Cartridge data types other than the two float temperature types are
                            // shown unscaled.
                            SetDefaultWhenDataRegisterAndNoConversionRequired(rowIndex, monitorValue);
                        }
                    }
                }
                else
                {
                    // When the input is not analog, the reading is shown without conversion.
                    SetDefaultWhenDataRegisterAndNoConversionRequired(rowIndex, monitorValue);
                }
                ((DevComponents.DotNetBar.SuperGrid.GridRow)functionTableGrid.Rows[rowIndex]).Cells[3].Value = monitorValue;
            }
            catch (Exception e)
            {
                // Only the stack trace is recorded, under a fixed source label, and nothing is
                // rethrown to the caller.
                CommonClasses.DataClasses.ErrorLogHandler.ErrorLog errorLog = new CommonClasses.DataClasses.ErrorLogHandler.ErrorLog(
                    "PID Monitoring", e.StackTrace, Enums.ErrorType.Error);
                CommonClasses.DataClasses.ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(errorLog);
            }
        }

        /// <summary>
        /// To format the process variable value.
        /// </summary>
        /// <param name="rowIndex">the index of the row which need to be formatted.</param>
        /// <param name="monitorValue">the value of the process variable.</param>
        /// <param name="rungElementConfigurationData">The RungElementConfigurationData.</param>
        private void FormatProcessVariableValue(int rowIndex, string monitorValue, CommonInterfaces.IRungElementConfiguration rungElementConfigurationData)
        {
            string formatedPValue = string.Empty;
            // Holds the built-in input number 0 or 1 that is passed to
            // GetAnalogSignalTypeAsString. On every other path it stays 0 and is not read.
            int inputSignal = 0;
            try
            {
                // Unlike the alarm variant, this method never writes the raw reading to the fourth
                // cell. Writing the row is left to whichever helper each branch calls.
                if (((WindLDR.DataClasses.Instructions.AdvancedInstructions.PIDTouchSettings)rungElementConfigurationData).PIDTouchInputSettings.AnalogInput)
                {
                    // Built-in inputs take their signal type from the function area settings
                    // reached through ladder.GetPlc(), not from the functionAreaSettings field
                    // used for cartridges.
                    if (((WindLDR.DataClasses.Instructions.AdvancedInstructions.PIDTouchSettings)rungElementConfigurationData).PIDTouchInputSettings.CmbAnalogInput == 0 || ((WindLDR.DataClasses.Instructions.AdvancedInstructions.PIDTouchSettings)rungElementConfigurationData).PIDTouchInputSettings.CmbAnalogInput == 1)
                    {
                        inputSignal = ((WindLDR.DataClasses.Instructions.AdvancedInstructions.PIDTouchSettings)rungElementConfigurationData).PIDTouchInputSettings.CmbAnalogInput;
                        ((DevComponents.DotNetBar.SuperGrid.GridNumericUpDownEditControl)((DevComponents.DotNetBar.SuperGrid.GridRow)functionTableGrid.Rows[rowIndex]).Cells[2].EditControl).Increment = Convert.ToDecimal(0.01);
                        ((DevComponents.DotNetBar.SuperGrid.GridNumericUpDownEditControl)((DevComponents.DotNetBar.SuperGrid.GridRow)functionTableGrid.Rows[rowIndex]).Cells[2].EditControl).DecimalPlaces = 2;
                        // The setting is compared as a localized string against resource text. If
                        // it matches neither SIGNALTYPE_0 nor SIGNALTYPE_1, the row gets only the
                        // 0.01 increment and the two decimal places set just above, and no value
                        // is written.
                        if (ladder.GetPlc().GetFunctionAreaSettings().GetAnalogSignalTypeAsString(inputSignal) == xmlResourceManager.GetMLString("SIGNALTYPE_0"))
                        {
                            // Voltage scale: each count is 0.01 V, so "500" gives 5.00 V and
                            // "1000" gives 10.00 V, shown with the "0.00 V" format.
                            decimal calculatedPValue = Convert.ToDecimal(0.01 * Convert.ToInt32(monitorValue));

                            formatedPValue = calculatedPValue.ToString();
                            ((DevComponents.DotNetBar.SuperGrid.GridDoubleInputEditControl)((DevComponents.DotNetBar.SuperGrid.GridRow)functionTableGrid.Rows[rowIndex]).Cells[2].RenderControl).DisplayFormat = "0.00 V";
                            // The raw string, its text form and the decimal are all passed to the
                            // volt helper, which the cartridge voltage branch also uses.
                            SetRowCellValueInVolt(rowIndex, monitorValue, formatedPValue, calculatedPValue);
                        }
                        else if (ladder.GetPlc().GetFunctionAreaSettings().GetAnalogSignalTypeAsString(inputSignal) == xmlResourceManager.GetMLString("SIGNALTYPE_1"))
                        {
                            // Current scale with a 4 mA offset: "0" gives 4 mA and "1000" gives
                            // 0.016 × 1000 + 4 = 20 mA. The 4 is added after the decimal
                            // conversion, so it adds no rounding.
                            decimal calculatedPValue = Convert.ToDecimal(0.016 * Convert.ToInt32(monitorValue)) + 4;
                            formatedPValue = calculatedPValue.ToString();
                            ((DevComponents.DotNetBar.SuperGrid.GridDoubleInputEditControl)((DevComponents.DotNetBar.SuperGrid.GridRow)functionTableGrid.Rows[rowIndex]).Cells[2].RenderControl).DisplayFormat = "0.00 mA";
                            // The same milliamp helper serves both cartridge current ranges below.
                            SetIfRowValeIsMA(rowIndex, monitorValue, formatedPValue, calculatedPValue);
                        }
                    }
                    else if (((WindLDR.DataClasses.Instructions.AdvancedInstructions.PIDTouchSettings)rungElementConfigurationData).PIDTouchInputSettings.CmbAnalogInput >= 2 && ((WindLDR.DataClasses.Instructions.AdvancedInstructions.PIDTouchSettings)rungElementConfigurationData).PIDTouchInputSettings.CmbAnalogInput <= 5)
                    {
                        // Uses the same channel-to-offset mapping as the alarm method: 2 → 290, 3
                        // → 291, 4 → 306, 5 → 307. Each case reads the signal type and the data
                        // type from the same offset, so the two stay paired.
                        int cartridge1Offset = 288;
                        Enums.EnumAnalogCartridgeDataType analogCartridgeDataType = Enums.EnumAnalogCartridgeDataType.NOCARTRIDGE;

                        switch (((WindLDR.DataClasses.Instructions.AdvancedInstructions.PIDTouchSettings)rungElementConfigurationData).PIDTouchInputSettings.CmbAnalogInput)
                        {
                            case 2:
                                // signalType is a class field, not a local. The text read here
                                // therefore remains set after the call returns and is visible to
                                // other members of the form.
                                signalType = ((WindLDR.DataClasses.PLCs.FunctionAreaSettings.FAS_FT1A)functionAreaSettings).GetAnalogCartridgeSignalTypeAsString(cartridge1Offset + 2);
                                analogCartridgeDataType = ((WindLDR.DataClasses.PLCs.FunctionAreaSettings.FAS_FT1A)functionAreaSettings).GetAnalogCartridgeDataTypeAsEnum(cartridge1Offset + 2);
                                break;
                            case 3:
                                signalType = ((WindLDR.DataClasses.PLCs.FunctionAreaSettings.FAS_FT1A)functionAreaSettings).GetAnalogCartridgeSignalTypeAsString(cartridge1Offset + 3);
                                analogCartridgeDataType = ((WindLDR.DataClasses.PLCs.FunctionAreaSettings.FAS_FT1A)functionAreaSettings).GetAnalogCartridgeDataTypeAsEnum(cartridge1Offset + 3);
                                break;
                            case 4:
                                signalType = ((WindLDR.DataClasses.PLCs.FunctionAreaSettings.FAS_FT1A)functionAreaSettings).GetAnalogCartridgeSignalTypeAsString(cartridge1Offset + 18);
                                analogCartridgeDataType = ((WindLDR.DataClasses.PLCs.FunctionAreaSettings.FAS_FT1A)functionAreaSettings).GetAnalogCartridgeDataTypeAsEnum(cartridge1Offset + 18);
                                break;
                            case 5:
                                signalType = ((WindLDR.DataClasses.PLCs.FunctionAreaSettings.FAS_FT1A)functionAreaSettings).GetAnalogCartridgeSignalTypeAsString(cartridge1Offset + 19);
                                analogCartridgeDataType = ((WindLDR.DataClasses.PLCs.FunctionAreaSettings.FAS_FT1A)functionAreaSettings).GetAnalogCartridgeDataTypeAsEnum(cartridge1Offset + 19);
                                break;
                        }
                        ((DevComponents.DotNetBar.SuperGrid.GridNumericUpDownEditControl)((DevComponents.DotNetBar.SuperGrid.GridRow)functionTableGrid.Rows[rowIndex]).Cells[2].EditControl).DecimalPlaces = 2;
                        // Each voltage or current branch needs both the matching signal text and
                        // the SignalReadFloat data type. A matching signal with any other data
                        // type falls past the sensor list to the final else and is shown unscaled.
                        // Each lookup passes English text as its second argument.
                        if (signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_1", "0 to 10V DC") && analogCartridgeDataType == Enums.EnumAnalogCartridgeDataType.SignalReadFloat)
                        {
                            // For example, "1000" gives 0.002442002442002442 × 1000 ≈ 2.442, which
                            // displays as 2.44 V.
                            decimal calculatedPValue = Convert.ToDecimal(0.002442002442002442 * Convert.ToInt32(monitorValue));
                            formatedPValue = calculatedPValue.ToString();
                            ((DevComponents.DotNetBar.SuperGrid.GridDoubleInputEditControl)((DevComponents.DotNetBar.SuperGrid.GridRow)functionTableGrid.Rows[rowIndex]).Cells[2].RenderControl).DisplayFormat = "0.00 V";
                            SetRowCellValueInVolt(rowIndex, monitorValue, formatedPValue, calculatedPValue);
                        }
                        else if (signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_2", "0 to 20mA DC") && analogCartridgeDataType == Enums.EnumAnalogCartridgeDataType.SignalReadFloat)
                        {
                            // For example, "2000" gives about 9.768, which displays as 9.77 mA.
                            decimal calculatedPValue = Convert.ToDecimal(0.004884004884004884 * Convert.ToInt32(monitorValue));
                            formatedPValue = calculatedPValue.ToString();
                            ((DevComponents.DotNetBar.SuperGrid.GridDoubleInputEditControl)((DevComponents.DotNetBar.SuperGrid.GridRow)functionTableGrid.Rows[rowIndex]).Cells[2].RenderControl).DisplayFormat = "0.00 mA";
                            SetIfRowValeIsMA(rowIndex, monitorValue, formatedPValue, calculatedPValue);
                        }
                        else if (signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_3", "4 to 20mA DC") && analogCartridgeDataType == Enums.EnumAnalogCartridgeDataType.SignalReadFloat)
                        {
                            // Scale with a 4 mA offset: "0" gives 4 mA, and "1000" gives about
                            // 3.907 + 4 = 7.907, which displays as 7.91 mA.
                            decimal calculatedPValue = Convert.ToDecimal(0.003907203907203907 * Convert.ToInt32(monitorValue)) + 4;
                            formatedPValue = calculatedPValue.ToString();
                            ((DevComponents.DotNetBar.SuperGrid.GridDoubleInputEditControl)((DevComponents.DotNetBar.SuperGrid.GridRow)functionTableGrid.Rows[rowIndex]).Cells[2].RenderControl).DisplayFormat = "0.00 mA";
                            SetIfRowValeIsMA(rowIndex, monitorValue, formatedPValue, calculatedPValue);
                        }
                        else if (signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_4", "Type K") || signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_5", "Type J") || signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_6", "Type R") || signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_7", "Type S") || signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_8", "Type B") ||
                                signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_9", "Type E") || signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_10", "Type T") || signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_11", "Type N") || signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_12", "Type C") || signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_13", "Pt 100") || signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_14", "Pt 1000") ||
                                signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_15", "Ni 100") || signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_16", "Ni 1000"))
                        {
                            // The listed sensor types are scaled only when the data type is
                            // TemperatureFloat or ThermocoupleFloat. Otherwise the reading is
                            // shown unscaled.
                            if (analogCartridgeDataType == Enums.EnumAnalogCartridgeDataType.TemperatureFloat || analogCartridgeDataType == Enums.EnumAnalogCartridgeDataType.ThermocoupleFloat)
                            {
                                ((DevComponents.DotNetBar.SuperGrid.GridNumericUpDownEditControl)((DevComponents.DotNetBar.SuperGrid.GridRow)functionTableGrid.Rows[rowIndex]).Cells[2].EditControl).Increment = Convert.ToDecimal(0.1);

                                ((DevComponents.DotNetBar.SuperGrid.GridNumericUpDownEditControl)((DevComponents.DotNetBar.SuperGrid.GridRow)functionTableGrid.Rows[rowIndex]).Cells[2].EditControl).DecimalPlaces = 1;
                                // Uses the same tenths scaling as the alarm method, so "253"
                                // becomes 25.3, shown with one decimal place and a 0.1 step.
                                decimal d = Convert.ToDecimal(0.1 * Convert.ToInt32(monitorValue));
                                formatedPValue = d.ToString();
                                if (analogCartridgeDataType == Enums.EnumAnalogCartridgeDataType.TemperatureFloat)
                                {
                                    ((DevComponents.DotNetBar.SuperGrid.GridDoubleInputEditControl)((DevComponents.DotNetBar.SuperGrid.GridRow)functionTableGrid.Rows[rowIndex]).Cells[2].RenderControl).DisplayFormat = "0.0 '℃'";
                                }
                                else if (analogCartridgeDataType == Enums.EnumAnalogCartridgeDataType.ThermocoupleFloat)
                                {
                                    ((DevComponents.DotNetBar.SuperGrid.GridDoubleInputEditControl)((DevComponents.DotNetBar.SuperGrid.GridRow)functionTableGrid.Rows[rowIndex]).Cells[2].RenderControl).DisplayFormat = "0.0 '℉";
                                }
                                // The store path depends on whether the value cell already holds
                                // something. A filled cell goes through SetValueToDecimal and an
                                // empty one goes through SetIfRowCellValueNull, and each receives
                                // the raw string and the scaled decimal.
                                if (((DevComponents.DotNetBar.SuperGrid.GridRow)functionTableGrid.Rows[rowIndex]).Cells[2].Value != null)
                                {
                                    SetValueToDecimal(rowIndex, monitorValue, d);
                                }
                                else
                                {
                                    SetIfRowCellValueNull(rowIndex, monitorValue, d);
                                }
                            }
                            else
                            {
                                // A listed sensor type paired with a non-temperature data type is
                                // shown without conversion.
                                SetDefaultWhenDataRegisterAndNoConversionRequired(rowIndex, monitorValue);
                            }
                        }
                        else
                        {
                            // Unlisted signal types, and voltage or current types without
                            // SignalReadFloat, are shown without conversion.
                            SetDefaultWhenDataRegisterAndNoConversionRequired(rowIndex, monitorValue);
                        }
                    }
                }
                else
                {
                    // When the input is not analog, the reading is shown as read.
                    SetDefaultWhenDataRegisterAndNoConversionRequired(rowIndex, monitorValue);
                }
            }
            catch (Exception e)
            {
                // Uses the same logging as the alarm method. An unparsable monitorValue ends up
                // here, possibly after the editor's increment and decimal places have already been
                // changed for this row.
                CommonClasses.DataClasses.ErrorLogHandler.ErrorLog errorLog = new CommonClasses.DataClasses.ErrorLogHandler.ErrorLog(
                    "PID Monitoring", e.StackTrace, Enums.ErrorType.Error);
                CommonClasses.DataClasses.ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(errorLog);
            }
        }
        #endregion USER DEFINED METHOD
    }
}
