/*
 * Sets up the numeric editor for the alarm value cell (column 2) of one row in the alarm table.
 * The range, decimal places, increment and display format are chosen from the selected alarm type,
 * the input data type and the state of the dialog's input controls. UpdateAlarmValueColumn picks
 * the branch. For direct text input on a configured analog input of a non-FC6A PLC, it calls
 * SetMinMaxRangeForAlarmValue, which refreshes the shared minAnalogCartridgeValue,
 * maxAnalogCartridgeValue, pvdataType and signalType fields from the FT1A function area settings
 * before they are applied. The cell's current value is then clamped into the new range.
 */
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar.SuperGrid;
using WindLDR.DataClasses.PLCs.FunctionAreaSettings;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;

namespace WindLDR.DialogManager
{
    public partial class PIDInstructionFT1ATouchDialog : Form
    {
        /// <summary>
        /// selectedAlarmType is matched against localized display strings, so callers must pass the
        /// text shown in the grid. When IsResetValueToDefault is true, most branches also write a
        /// default value into the editor and the cell. Otherwise the existing value is only clamped
        /// at the end.
        /// </summary>
        private void UpdateAlarmValueColumn(int rowIndex, string selectedAlarmType, bool IsResetValueToDefault)
        {
            // TYPE_CURRENT is only the starting value. On the non-FC6A path it is handed by ref to
            // GetDataTypeForPV with offset 288, the same base offset SetMinMaxRangeForAlarmValue
            // reads from.
            EnumAnalogCartridgeDataType dataType = EnumAnalogCartridgeDataType.TYPE_CURRENT;
            GridNumericUpDownEditControl gridNumericUpDownEditControl;
            if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
            {
                dataType = fc6aAiDataType;
            }
            else
            {
                int offset = 288;
                GetDataTypeForPV(offset, string.Empty, ref dataType);
            }

            // Each comparison uses the localized text with an English fallback. Any text that
            // matches none of the known alarm types falls through to the input-range branches
            // further down. For "No Alarm Action", cells 2 to 4 are cleared, no editor is set up
            // and the final clamp is skipped.
            if (selectedAlarmType == xmlResourceManager.GetMLString("TEMP_MODULE_WARNINGS_UNUSED", "No Alarm Action"))
            {
                ((GridRow)alarmTableGrid.Rows[rowIndex]).Cells[2].Value = null;
                ((GridRow)alarmTableGrid.Rows[rowIndex]).Cells[3].Value = null;
                ((GridRow)alarmTableGrid.Rows[rowIndex]).Cells[4].Value = null;
            }
            else
            {
                ((GridRow)alarmTableGrid.Rows[rowIndex]).Cells[2].EditorType = typeof(GridNumericUpDownEditControl);
                // The edit control is read only after EditorType is assigned, so it is the numeric
                // up/down instance that every later range setting and reset value goes to.
                gridNumericUpDownEditControl = (GridNumericUpDownEditControl)((GridRow)alarmTableGrid.Rows[rowIndex]).Cells[2].EditControl;
                // Single-limit alarm types, with or without standby, use a signed 16-bit range.
                if (selectedAlarmType == xmlResourceManager.GetMLString("TEMP_MODULE_WARNINGS_UPPER", "Upper Limit Alarm") || selectedAlarmType == xmlResourceManager.GetMLString("TEMP_MODULE_WARNINGS_LOWER", "Lower Limit Alarm") || selectedAlarmType == xmlResourceManager.GetMLString("TEMP_MODULE_WARNINGS_UPPER_WAIT", "Upper Limit Alarm with Standby") || selectedAlarmType == xmlResourceManager.GetMLString("TEMP_MODULE_WARNINGS_LOWER_WAIT", "Lower Limit Alarm with Standby"))
                {
                    if ((dataType == EnumAnalogCartridgeDataType.Fahrenheit || dataType == EnumAnalogCartridgeDataType.Celsius) && rdbInputTextDirectly.Checked)
                    {
                        // Temperatures typed directly are shown in tenths: the raw range
                        // -32768..32767 divided by ten gives -3276.8..3276.7 with one decimal
                        // place.
                        gridNumericUpDownEditControl.Minimum = Convert.ToDecimal(-3276.8);
                        gridNumericUpDownEditControl.Maximum = Convert.ToDecimal(3276.7);
                        gridNumericUpDownEditControl.DecimalPlaces = 1;
                        gridNumericUpDownEditControl.Increment = Convert.ToDecimal(0.1);
                        ((GridDoubleInputEditControl)((GridRow)alarmTableGrid.Rows[rowIndex]).Cells[2].RenderControl).DisplayFormat = "0.0";
                    }
                    else
                    {
                        gridNumericUpDownEditControl.Minimum = -32768m;
                        gridNumericUpDownEditControl.Maximum = 32767m;
                        gridNumericUpDownEditControl.DecimalPlaces = 0;
                        gridNumericUpDownEditControl.Increment = 1m;
                        ((GridDoubleInputEditControl)((GridRow)alarmTableGrid.Rows[rowIndex]).Cells[2].RenderControl).DisplayFormat = "0";
                    }

                    if (IsResetValueToDefault)
                    {
                        // Both minimums in this branch are negative, so the reset value is always
                        // 0. The editor and the cell are both written so the displayed value
                        // matches the editor.
                        gridNumericUpDownEditControl.Value = ((gridNumericUpDownEditControl.Minimum <= 0m) ? 0m : gridNumericUpDownEditControl.Minimum);
                        ((GridRow)alarmTableGrid.Rows[rowIndex]).Cells[2].Value = ((gridNumericUpDownEditControl.Minimum <= 0m) ? 0m : gridNumericUpDownEditControl.Minimum);
                    }
                }
                else if (selectedAlarmType == xmlResourceManager.GetMLString("TEMP_MODULE_WARNINGS_UPPER_LOWER", "Upper/Lower Limits Alarm") || selectedAlarmType == xmlResourceManager.GetMLString("TEMP_MODULE_WARNINGS_UPPER_LOWER_RANGE", "Upper/Lower Limits Range Alarm") || selectedAlarmType == xmlResourceManager.GetMLString("TEMP_MODULE_WARNINGS_UPPER_LOWER_WAIT", "Upper/Lower Limits Alarm with Standby"))
                {
                    // Upper/lower alarm types use an unsigned 16-bit range: 0..65535 raw, or
                    // 0..6553.5 in tenths for temperatures typed directly.
                    if ((dataType == EnumAnalogCartridgeDataType.Fahrenheit || dataType == EnumAnalogCartridgeDataType.Celsius) && rdbInputTextDirectly.Checked)
                    {
                        gridNumericUpDownEditControl.Minimum = Convert.ToDecimal(0.0);
                        gridNumericUpDownEditControl.Maximum = Convert.ToDecimal(6553.5);
                        gridNumericUpDownEditControl.DecimalPlaces = 1;
                        gridNumericUpDownEditControl.Increment = Convert.ToDecimal(0.1);
                        ((GridDoubleInputEditControl)((GridRow)alarmTableGrid.Rows[rowIndex]).Cells[2].RenderControl).DisplayFormat = "0.0";
                    }
                    else
                    {
                        gridNumericUpDownEditControl.Minimum = 0m;
                        gridNumericUpDownEditControl.Maximum = 65535m;
                        gridNumericUpDownEditControl.DecimalPlaces = 0;
                        gridNumericUpDownEditControl.Increment = 1m;
                        ((GridDoubleInputEditControl)((GridRow)alarmTableGrid.Rows[rowIndex]).Cells[2].RenderControl).DisplayFormat = "0";
                    }

                    if (IsResetValueToDefault)
                    {
                        // The minimum here is always 0, so a reset gives 0.
                        gridNumericUpDownEditControl.Value = ((gridNumericUpDownEditControl.Minimum <= 0m) ? 0m : gridNumericUpDownEditControl.Minimum);
                        ((GridRow)alarmTableGrid.Rows[rowIndex]).Cells[2].Value = ((gridNumericUpDownEditControl.Minimum <= 0m) ? 0m : gridNumericUpDownEditControl.Minimum);
                    }
                }
                else if (rdbInputTextDirectly.Checked)
                {
                    // Other alarm types typed directly take their bounds from the analog input's
                    // configured range. When no input is configured, the range collapses to 0..0.
                    if (isAnalogInputConfigured)
                    {
                        if (!GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
                        {
                            // Only non-FC6A PLCs refresh the shared bounds from the FT1A settings.
                            // FC6A uses whatever minAnalogCartridgeValue and
                            // maxAnalogCartridgeValue already hold.
                            SetMinMaxRangeForAlarmValue();
                        }

                        if (dataType == EnumAnalogCartridgeDataType.Fahrenheit || dataType == EnumAnalogCartridgeDataType.Celsius)
                        {
                            gridNumericUpDownEditControl.DecimalPlaces = 1;
                            gridNumericUpDownEditControl.Increment = Convert.ToDecimal(0.1);
                            // The bounds are whole numbers, since SetMinMaxRangeForAlarmValue
                            // stores int values and scales temperatures by 0.1. A stored range of
                            // 0..2000 therefore appears here as 0.0..200.0.
                            gridNumericUpDownEditControl.Minimum = minAnalogCartridgeValue;
                            gridNumericUpDownEditControl.Maximum = maxAnalogCartridgeValue;
                            ((GridDoubleInputEditControl)((GridRow)alarmTableGrid.Rows[rowIndex]).Cells[2].RenderControl).DisplayFormat = "0.0";
                            // Rows 0 and 1 keep their value on reset. Other rows get 0.1 when the
                            // minimum is at most 0.1, otherwise the minimum: a minimum of -20
                            // gives 0.1, a minimum of 5 gives 5.0.
                            if (IsResetValueToDefault && rowIndex != 0 && rowIndex != 1)
                            {
                                gridNumericUpDownEditControl.Value = ((gridNumericUpDownEditControl.Minimum <= 0.1m) ? 0.1m : gridNumericUpDownEditControl.Minimum);
                                ((GridRow)alarmTableGrid.Rows[rowIndex]).Cells[2].Value = ((gridNumericUpDownEditControl.Minimum <= 0.1m) ? 0.1m : gridNumericUpDownEditControl.Minimum);
                            }
                        }
                        else
                        {
                            gridNumericUpDownEditControl.Minimum = minAnalogCartridgeValue;
                            gridNumericUpDownEditControl.Maximum = maxAnalogCartridgeValue;
                            gridNumericUpDownEditControl.DecimalPlaces = 0;
                            gridNumericUpDownEditControl.Increment = 1m;
                            ((GridDoubleInputEditControl)((GridRow)alarmTableGrid.Rows[rowIndex]).Cells[2].RenderControl).DisplayFormat = "0";
                            // Same row rule as the temperature case, but the default is 0 when the
                            // minimum is at most 0, otherwise the minimum: a minimum of 100 gives
                            // 100.
                            if (IsResetValueToDefault && rowIndex != 0 && rowIndex != 1)
                            {
                                gridNumericUpDownEditControl.Value = ((gridNumericUpDownEditControl.Minimum <= 0m) ? 0m : gridNumericUpDownEditControl.Minimum);
                                ((GridRow)alarmTableGrid.Rows[rowIndex]).Cells[2].Value = ((gridNumericUpDownEditControl.Minimum <= 0m) ? 0m : gridNumericUpDownEditControl.Minimum);
                            }
                        }
                    }
                    else
                    {
                        // A 0..0 range means the clamp below forces any existing value to 0.
                        gridNumericUpDownEditControl.Minimum = 0m;
                        gridNumericUpDownEditControl.Maximum = 0m;
                        gridNumericUpDownEditControl.DecimalPlaces = 0;
                        gridNumericUpDownEditControl.Increment = 1m;
                        ((GridDoubleInputEditControl)((GridRow)alarmTableGrid.Rows[rowIndex]).Cells[2].RenderControl).DisplayFormat = "0";
                        if (IsResetValueToDefault && rowIndex != 0 && rowIndex != 1)
                        {
                            gridNumericUpDownEditControl.Value = ((gridNumericUpDownEditControl.Minimum <= 0m) ? 0m : gridNumericUpDownEditControl.Minimum);
                            ((GridRow)alarmTableGrid.Rows[rowIndex]).Cells[2].Value = ((gridNumericUpDownEditControl.Minimum <= 0m) ? 0m : gridNumericUpDownEditControl.Minimum);
                        }
                    }
                }
                else
                {
                    // When the value is not typed directly, the range follows diMinimum and
                    // diMaximum, cast to int so any fraction is dropped. If the minimum exceeds
                    // the maximum, the range falls back to 0..0 instead of being inverted.
                    if ((int)diMinimum.Value <= (int)diMaximum.Value)
                    {
                        gridNumericUpDownEditControl.Minimum = (int)diMinimum.Value;
                        gridNumericUpDownEditControl.Maximum = (int)diMaximum.Value;
                    }
                    else
                    {
                        gridNumericUpDownEditControl.Minimum = 0m;
                        gridNumericUpDownEditControl.Maximum = 0m;
                    }

                    gridNumericUpDownEditControl.DecimalPlaces = 0;
                    gridNumericUpDownEditControl.Increment = 1m;
                    ((GridDoubleInputEditControl)((GridRow)alarmTableGrid.Rows[rowIndex]).Cells[2].RenderControl).DisplayFormat = "0";
                    if (IsResetValueToDefault && rowIndex != 0 && rowIndex != 1)
                    {
                        // Reset here follows the same rule: with diMinimum 50 and diMaximum 200,
                        // rows other than 0 and 1 get 50.
                        gridNumericUpDownEditControl.Value = ((gridNumericUpDownEditControl.Minimum <= 0m) ? 0m : gridNumericUpDownEditControl.Minimum);
                        ((GridRow)alarmTableGrid.Rows[rowIndex]).Cells[2].Value = ((gridNumericUpDownEditControl.Minimum <= 0m) ? 0m : gridNumericUpDownEditControl.Minimum);
                    }
                }

                // This clamp runs on every call except "No Alarm Action", whether or not a reset
                // happened. Convert.ToDecimal turns a null cell value into 0, which is then
                // clamped like any other value. For example, 70000 in a 0..65535 row becomes
                // 65535, and 0 in a 10..100 row becomes 10.
                if (Convert.ToDecimal(((GridRow)alarmTableGrid.Rows[rowIndex]).Cells[2].Value) >= gridNumericUpDownEditControl.Maximum)
                {
                    ((GridRow)alarmTableGrid.Rows[rowIndex]).Cells[2].Value = gridNumericUpDownEditControl.Maximum;
                }
                else if (Convert.ToDecimal(((GridRow)alarmTableGrid.Rows[rowIndex]).Cells[2].Value) <= gridNumericUpDownEditControl.Minimum)
                {
                    ((GridRow)alarmTableGrid.Rows[rowIndex]).Cells[2].Value = gridNumericUpDownEditControl.Minimum;
                }
            }
        }

        /// <summary>
        /// Fills the shared pvdataType, signalType, minAnalogCartridgeValue and
        /// maxAnalogCartridgeValue fields for the analog input selected in cmbAnalogInput. An index
        /// outside 0..5, including -1 for no selection, matches no case and leaves the four fields
        /// as they were before the temperature scaling step.
        /// </summary>
        private void SetMinMaxRangeForAlarmValue()
        {
            int offset = 288;
            switch (cmbAnalogInput.SelectedIndex)
            {
                // Indices 0 and 1 use a fixed voltage range of 0..1000 and leave signalType
                // unchanged. Because their type is TYPE_VOLTS, the scaling below is skipped.
                case 0:
                case 1:
                    pvdataType = EnumAnalogCartridgeDataType.TYPE_VOLTS;
                    minAnalogCartridgeValue = 0;
                    maxAnalogCartridgeValue = 1000;
                    break;
                // Each later index reads its own settings slots relative to base 288. Index 2
                // reads the type at 290 and the bounds at 292 and 294. Index 3 uses 291, 298 and
                // 300; index 4 uses 306, 308 and 310; index 5 uses 307, 314 and 316. The minimum
                // is read as TYPE_CURRENT with an empty signal type, while the maximum uses the
                // input's own data and signal type.
                case 2:
                    signalType = ((FAS_FT1A)functionAreaSettings).GetAnalogCartridgeSignalTypeAsString(0 + offset + 2);
                    pvdataType = ((FAS_FT1A)functionAreaSettings).GetAnalogCartridgeDataTypeAsEnum(0 + offset + 2);
                    // Convert.ToInt32 on the returned strings throws a FormatException if a string
                    // is not a whole number.
                    minAnalogCartridgeValue = Convert.ToInt32(((FAS_FT1A)functionAreaSettings).GetAnalogCartridgefilterMinMaxValueAsString(0 + offset + 4, EnumAnalogCartridgeDataType.TYPE_CURRENT, string.Empty));
                    maxAnalogCartridgeValue = Convert.ToInt32(((FAS_FT1A)functionAreaSettings).GetAnalogCartridgefilterMinMaxValueAsString(0 + offset + 6, pvdataType, signalType));
                    break;
                case 3:
                    signalType = ((FAS_FT1A)functionAreaSettings).GetAnalogCartridgeSignalTypeAsString(0 + offset + 3);
                    pvdataType = ((FAS_FT1A)functionAreaSettings).GetAnalogCartridgeDataTypeAsEnum(0 + offset + 3);
                    minAnalogCartridgeValue = Convert.ToInt32(((FAS_FT1A)functionAreaSettings).GetAnalogCartridgefilterMinMaxValueAsString(0 + offset + 10, EnumAnalogCartridgeDataType.TYPE_CURRENT, string.Empty));
                    maxAnalogCartridgeValue = Convert.ToInt32(((FAS_FT1A)functionAreaSettings).GetAnalogCartridgefilterMinMaxValueAsString(0 + offset + 12, pvdataType, signalType));
                    break;
                case 4:
                    signalType = ((FAS_FT1A)functionAreaSettings).GetAnalogCartridgeSignalTypeAsString(0 + offset + 18);
                    pvdataType = ((FAS_FT1A)functionAreaSettings).GetAnalogCartridgeDataTypeAsEnum(0 + offset + 18);
                    minAnalogCartridgeValue = Convert.ToInt32(((FAS_FT1A)functionAreaSettings).GetAnalogCartridgefilterMinMaxValueAsString(0 + offset + 20, EnumAnalogCartridgeDataType.TYPE_CURRENT, string.Empty));
                    maxAnalogCartridgeValue = Convert.ToInt32(((FAS_FT1A)functionAreaSettings).GetAnalogCartridgefilterMinMaxValueAsString(0 + offset + 22, pvdataType, signalType));
                    break;
                case 5:
                    signalType = ((FAS_FT1A)functionAreaSettings).GetAnalogCartridgeSignalTypeAsString(0 + offset + 19);
                    pvdataType = ((FAS_FT1A)functionAreaSettings).GetAnalogCartridgeDataTypeAsEnum(0 + offset + 19);
                    minAnalogCartridgeValue = Convert.ToInt32(((FAS_FT1A)functionAreaSettings).GetAnalogCartridgefilterMinMaxValueAsString(0 + offset + 26, EnumAnalogCartridgeDataType.TYPE_CURRENT, string.Empty));
                    maxAnalogCartridgeValue = Convert.ToInt32(((FAS_FT1A)functionAreaSettings).GetAnalogCartridgefilterMinMaxValueAsString(0 + offset + 28, pvdataType, signalType));
                    break;
            }

            // Temperature bounds are scaled by 0.1 and converted back to int, so a stored 1000
            // becomes 100. Convert.ToInt32 rounds to the nearest integer with ties to even, so a
            // tenths fraction such as 12.3 becomes 12.
            if (pvdataType == EnumAnalogCartridgeDataType.Fahrenheit || pvdataType == EnumAnalogCartridgeDataType.Celsius)
            {
                minAnalogCartridgeValue = Convert.ToInt32(Convert.ToDouble(minAnalogCartridgeValue) * 0.1);
                maxAnalogCartridgeValue = Convert.ToInt32(Convert.ToDouble(maxAnalogCartridgeValue) * 0.1);
            }
        }
    }
}
