using DevComponents.DotNetBar;
using DevComponents.DotNetBar.SuperGrid;
using DevComponents.Editors;
using System;
using System.Windows.Forms;
using WindLDR.Globals.Enums;
using WindLDR.Globals.ResourceManagement;
using WindLDR.UserControls;

namespace WindLDR.DialogManager
{
    public partial class PIDAInstructionDialog : Form
    {
        /// <summary>
        /// Sets the threshold editor of alarm row rowIndex (cell 2) for the selected alarm type.
        /// Range, decimal places, step and display format depend on the alarm type, the analog
        /// input data type and the scaling mode. When IsResetValueToDefault is true, the cell is
        /// reset to a default. The cell value is always clamped into the editor range afterwards.
        /// </summary>
        private void UpdateAlarmValueColumn(int rowIndex, string selectedAlarmType, bool IsResetValueToDefault)
        {
            EnumAnalogCartridgeDataType typeOfAICartridge = EnumAnalogCartridgeDataType.UnassignedAI;

            // The initial UnassignedAI is always overwritten here, so only fc6aAiDataType decides
            // the data type branches below.
            typeOfAICartridge = fc6aAiDataType;
            if (selectedAlarmType == xmlResourceManager.GetMLString("TEMP_MODULE_WARNINGS_UNUSED", "No Alarm Action"))
            {
                // With no alarm action, cells 2 to 4 are cleared and the editor is left unchanged.
                // The clamp at the end is skipped for this case.
                alarmTableGrid.Rows[rowIndex].Cells[2].Value = null;
                alarmTableGrid.Rows[rowIndex].Cells[3].Value = null;
                alarmTableGrid.Rows[rowIndex].Cells[4].Value = null;
            }
            else
            {
                // The editor type has to be assigned before EditControl is read, so that the cast
                // below gets the numeric up-down editor.
                alarmTableGrid.Rows[rowIndex].Cells[2].EditorType = typeof(GridNumericUpDownEditControl);
                NumericUpDown numericUpDown = (NumericUpDown)(GridNumericUpDownEditControl)alarmTableGrid.Rows[rowIndex].Cells[2].EditControl;
                if (selectedAlarmType == xmlResourceManager.GetMLString("TEMP_MODULE_WARNINGS_UPPER", "Upper Limit Alarm") ||
                    selectedAlarmType == xmlResourceManager.GetMLString("TEMP_MODULE_WARNINGS_LOWER", "Lower Limit Alarm") ||
                    selectedAlarmType == xmlResourceManager.GetMLString("TEMP_MODULE_WARNINGS_UPPER_WAIT", "Upper Limit Alarm with Standby") ||
                    selectedAlarmType == xmlResourceManager.GetMLString("TEMP_MODULE_WARNINGS_LOWER_WAIT", "Lower Limit Alarm with Standby"))
                {
                    if (typeOfAICartridge == EnumAnalogCartridgeDataType.V03 ||
                        typeOfAICartridge == EnumAnalogCartridgeDataType.V07)
                    {
                        if (rdbInputTextDirectly.Checked)
                        {
                            // For V03/V07 with direct input, the raw signed 16-bit span
                            // -32768..32767 is shown with one decimal place. For example, 32767
                            // displays as 3276.7.
                            numericUpDown.Minimum = Convert.ToDecimal(-3276.8);
                            numericUpDown.Maximum = Convert.ToDecimal(3276.7);
                            numericUpDown.DecimalPlaces = 1;
                            numericUpDown.Increment = Convert.ToDecimal(0.1);
                            ((GridDoubleInputEditControl)alarmTableGrid.Rows[rowIndex].Cells[2].RenderControl).DisplayFormat = "0.0";
                        }
                        else
                        {
                            // Without direct input, the raw signed 16-bit integer range is used.
                            numericUpDown.Minimum = (-32768);
                            numericUpDown.Maximum = (32767);
                            numericUpDown.DecimalPlaces = 0;
                            numericUpDown.Increment = 1;
                            ((GridDoubleInputEditControl)alarmTableGrid.Rows[rowIndex].Cells[2].RenderControl).DisplayFormat = "0";
                        }
                    }
                    else
                    {
                        numericUpDown.Minimum = (-32768);
                        numericUpDown.Maximum = (32767);
                        numericUpDown.DecimalPlaces = 0;
                        numericUpDown.Increment = 1;
                        ((GridDoubleInputEditControl)alarmTableGrid.Rows[rowIndex].Cells[2].RenderControl).DisplayFormat = "0";
                    }

                    if (IsResetValueToDefault)
                    {
                        // The default is 0 when the range includes it, otherwise Minimum. For
                        // these signed ranges the result is always 0.
                        numericUpDown.Value = numericUpDown.Minimum <= 0 ? 0 : numericUpDown.Minimum;
                        alarmTableGrid.Rows[rowIndex].Cells[2].Value = (numericUpDown.Minimum <= 0) ? 0 : numericUpDown.Minimum;
                    }
                }
                else if (selectedAlarmType == xmlResourceManager.GetMLString("TEMP_MODULE_WARNINGS_UPPER_LOWER", "Upper/Lower Limits Alarm") ||
                    selectedAlarmType == xmlResourceManager.GetMLString("TEMP_MODULE_WARNINGS_UPPER_LOWER_RANGE", "Upper/Lower Limits Range Alarm") ||
                    selectedAlarmType == xmlResourceManager.GetMLString("TEMP_MODULE_WARNINGS_UPPER_LOWER_WAIT", "Upper/Lower Limits Alarm with Standby"))
                {
                    // These alarm types take a non-negative span, so the unsigned 16-bit range
                    // applies: 0..65535 raw, or 0.0..6553.5 for V03/V07 with direct input.
                    if (typeOfAICartridge == EnumAnalogCartridgeDataType.V03 ||
                        typeOfAICartridge == EnumAnalogCartridgeDataType.V07)
                    {
                        if (rdbInputTextDirectly.Checked)
                        {
                            numericUpDown.Minimum = Convert.ToDecimal(0);
                            numericUpDown.Maximum = Convert.ToDecimal(6553.5);
                            numericUpDown.DecimalPlaces = 1;
                            numericUpDown.Increment = Convert.ToDecimal(0.1);
                            ((GridDoubleInputEditControl)alarmTableGrid.Rows[rowIndex].Cells[2].RenderControl).DisplayFormat = "0.0";
                        }
                        else
                        {
                            numericUpDown.Minimum = 0;
                            numericUpDown.Maximum = (65535);
                            numericUpDown.DecimalPlaces = 0;
                            numericUpDown.Increment = 1;
                            ((GridDoubleInputEditControl)alarmTableGrid.Rows[rowIndex].Cells[2].RenderControl).DisplayFormat = "0";
                        }
                    }
                    else
                    {
                        numericUpDown.Minimum = 0;
                        numericUpDown.Maximum = (65535);
                        numericUpDown.DecimalPlaces = 0;
                        numericUpDown.Increment = 1;
                        ((GridDoubleInputEditControl)alarmTableGrid.Rows[rowIndex].Cells[2].RenderControl).DisplayFormat = "0";
                    }

                    if (IsResetValueToDefault)
                    {
                        numericUpDown.Value = numericUpDown.Minimum <= 0 ? 0 : numericUpDown.Minimum;
                        alarmTableGrid.Rows[rowIndex].Cells[2].Value = numericUpDown.Minimum <= 0 ? 0 : numericUpDown.Minimum;
                    }
                }
                else
                {
                    // For the remaining alarm types, the range comes from the configured analog
                    // input limits only when direct input is selected and an analog input is
                    // configured.
                    if (rdbInputTextDirectly.Checked && isAnalogInputConfigured)
                    {
                        if (typeOfAICartridge == EnumAnalogCartridgeDataType.V03 ||
                            typeOfAICartridge == EnumAnalogCartridgeDataType.V07)
                        {
                            // DecimalPlaces and Increment are set before Minimum and Maximum here,
                            // the reverse of the other branches.
                            numericUpDown.DecimalPlaces = 1;
                            numericUpDown.Increment = Convert.ToDecimal(0.1);
                            numericUpDown.Minimum = minAnalogCartridgeValue;
                            numericUpDown.Maximum = maxAnalogCartridgeValue;
                            ((GridDoubleInputEditControl)alarmTableGrid.Rows[rowIndex].Cells[2].RenderControl).DisplayFormat = "0.0";
                            // Setting PID Data Alarms.
                            if (IsResetValueToDefault && rowIndex != 0 && rowIndex != 1)
                            {
                                // The default is 0.1 when Minimum is at or below 0.1, otherwise
                                // Minimum. For example, Minimum -100.0 gives 0.1, and Minimum 5.0
                                // gives 5.0.
                                numericUpDown.Value = (numericUpDown.Minimum <= new decimal(0.1)) ? new decimal(0.1) : numericUpDown.Minimum;
                                alarmTableGrid.Rows[rowIndex].Cells[2].Value = (numericUpDown.Minimum <= new decimal(0.1)) ? new decimal(0.1) : numericUpDown.Minimum;
                            }
                        }
                        else
                        {
                            numericUpDown.Minimum = minAnalogCartridgeValue;
                            numericUpDown.Maximum = maxAnalogCartridgeValue;
                            numericUpDown.DecimalPlaces = 0;
                            numericUpDown.Increment = 1;
                            ((GridDoubleInputEditControl)alarmTableGrid.Rows[rowIndex].Cells[2].RenderControl).DisplayFormat = "0";
                            // Setting PID Data Alarms.
                            if (IsResetValueToDefault && rowIndex != 0 && rowIndex != 1)
                            {
                                numericUpDown.Value = numericUpDown.Minimum <= 0 ? 0 : numericUpDown.Minimum;
                                alarmTableGrid.Rows[rowIndex].Cells[2].Value = numericUpDown.Minimum <= 0 ? 0 : numericUpDown.Minimum;
                            }
                        }
                    }
                    else
                    {
                        if (rdbInputTextDirectly.Checked)
                        {
                            // With direct input but no configured analog input, the range
                            // collapses to 0..0, so the only value the cell can keep is 0.
                            numericUpDown.Minimum = 0;
                            numericUpDown.Maximum = 0;
                            numericUpDown.DecimalPlaces = 0;
                            numericUpDown.Increment = 1;
                            ((GridDoubleInputEditControl)alarmTableGrid.Rows[rowIndex].Cells[2].RenderControl).DisplayFormat = "0";
                            // Setting PID Data Alarms.
                            if (IsResetValueToDefault && rowIndex != 0 && rowIndex != 1)
                            {
                                numericUpDown.Value = numericUpDown.Minimum <= 0 ? 0 : numericUpDown.Minimum;
                                alarmTableGrid.Rows[rowIndex].Cells[2].Value = numericUpDown.Minimum <= 0 ? 0 : numericUpDown.Minimum;
                            }
                        }
                        else
                        {
                            // The range is taken from the diMinimum and diMaximum inputs only when
                            // it is ordered. An inverted pair, for example 100 and 50, falls back
                            // to 0..0.
                            if ((int)diMinimum.Value <= (int)diMaximum.Value)
                            {
                                // The casts to int drop any fractional part of diMinimum and
                                // diMaximum before they are used as bounds.
                                numericUpDown.Minimum = (int)diMinimum.Value;
                                numericUpDown.Maximum = (int)diMaximum.Value;
                            }
                            else
                            {
                                numericUpDown.Minimum = 0;
                                numericUpDown.Maximum = 0;
                            }
                            numericUpDown.DecimalPlaces = 0;
                            numericUpDown.Increment = 1;
                            ((GridDoubleInputEditControl)alarmTableGrid.Rows[rowIndex].Cells[2].RenderControl).DisplayFormat = "0";
                            if (IsResetValueToDefault && rowIndex != 0 && rowIndex != 1)
                            {
                                numericUpDown.Value = numericUpDown.Minimum <= 0 ? 0 : numericUpDown.Minimum;
                                alarmTableGrid.Rows[rowIndex].Cells[2].Value = numericUpDown.Minimum <= 0 ? 0 : numericUpDown.Minimum;
                            }
                        }
                    }
                }

                // Keep the threshold value within the range of the editor.
                if (Convert.ToDecimal(alarmTableGrid.Rows[rowIndex].Cells[2].Value) >= numericUpDown.Maximum)
                {
                    alarmTableGrid.Rows[rowIndex].Cells[2].Value = numericUpDown.Maximum;
                }
                else if (Convert.ToDecimal(alarmTableGrid.Rows[rowIndex].Cells[2].Value) <= numericUpDown.Minimum)
                {
                    alarmTableGrid.Rows[rowIndex].Cells[2].Value = numericUpDown.Minimum;
                }
            }
        }
    }
}
