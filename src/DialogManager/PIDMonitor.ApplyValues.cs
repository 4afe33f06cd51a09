/*
 * Checks the edited PID values in the monitor's function table grid and, once the user confirms,
 * copies them into the selected PID instruction's settings. It also picks the help file for the
 * dialog and writes a proportional band edit straight to the running operand. The apply handler
 * reads rows by fixed indexes from PIDControlDataDisplayRows plus a four-row alarm block starting
 * at row 22. It runs its checks in order: empty cells, the limiter, alarm high/low, output MV
 * limits, then hysteresis. The first failure shows an error, selects the cell at fault and
 * returns. Nothing is written until every check has passed and the user has clicked OK.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Resources;
using System.Windows.Forms;
using DevComponents.DotNetBar.SuperGrid;
using DevComponents.DotNetBar.SuperGrid.Style;
using WindLDR.CommonInterfaces.DialogManager;
using WindLDR.CommonInterfaces.MonitorSimulationManager;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.DataClasses;
using WindLDR.DataClasses.Instructions.AdvancedInstructions;
using WindLDR.DialogManager;
using WindLDR.DataClasses;
using WindLDR.Globals;
using WindLDR.Globals.PLCTypeDependentFunctionalities;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;

namespace DialogManager
{
    public partial class PIDMonitor : Form, IModelessDialog
    {
        /// <summary>
        /// Every check returns before any settings are touched, so a failed check leaves
        /// tempPidInstructions unchanged. The confirmation dialog is the last gate, and Cancel also
        /// leaves everything unchanged.
        /// </summary>
        private void btnApplyValues_Click(object sender, EventArgs e)
        {
            // Column 3 holds the raw register value and is used for numeric range checks.
            // EditFormColumns.Value holds the displayed text, such as "No Alarm" or the enable
            // string.
            const int rawValueColumn = 3;

            // The confirmation text's resource ID depends on the PLC type. strMessage2 is the
            // shared out-of-range error used by the first loop.
            string strMessage = xmlResourceManager.GetMLString(PLCTypeDependentFunctionality.Instance.GetResourceIDForPIDCautionApplyTunedValue());
            string strMessage2 = xmlResourceManager.GetMLString("APPLY_TUNED_VALUE_ERROR", "Out-of-range value is stored in data reisgister. Please check data regiseter and input correct value.");

            // This first pass only rejects empty cells and a limiter that cannot be enabled. Row 0
            // and the error, external bits and PV average rows are skipped because they are never
            // validated here.
            foreach (GridRow row in functionTableGrid.Rows)
            {
                if (row.RowIndex != 0 &&
                                row.RowIndex != (int)PIDControlDataDisplayRows.ErrorReading &&
                                row.RowIndex != (int)PIDControlDataDisplayRows.ExternalDigitalBits &&
                                row.RowIndex != (int)PIDControlDataDisplayRows.PVAverage &&
                                row.RowIndex != (int)PIDControlDataDisplayRows.PVAverageResult)
                {
                    // An empty cell is tolerated only when the row above it shows "No Alarm". Any
                    // other empty or missing value falls through to the error below.
                    if (row.Cells[EditFormColumns.Value].Value != null || !(Convert.ToString(((GridRow)((GridRow)functionTableGrid.Rows[row.RowIndex - 1])).Cells[EditFormColumns.Value].Value) == xmlResourceManager.GetMLString("PID_MON_NO_ALARM_0", "No Alarm")))
                    {
                        // A null or whitespace-free empty display value counts as missing. The
                        // cell is selected so the user sees which entry to fill in.
                        if (row.Cells[EditFormColumns.Value].Value == null || string.IsNullOrEmpty(row.Cells[EditFormColumns.Value].Value.ToString()))
                        {
                            MessageBox.Show(strMessage2, xmlResourceManager.GetMLString("IDS_WINDLDR_TITLE", "WindLDR"), MessageBoxButtons.OK, MessageBoxIcon.Error);

                            functionTableGrid.ClearSelectedCells();
                            functionTableGrid.Select(row.Cells[EditFormColumns.Value]);

                            return;
                        }
                        if (row.RowIndex == (int)PIDControlDataDisplayRows.InputManipulatedVariableLimiterEnable)
                        {
                            // Enabling the limiter is refused when the raw OutputMVHigh is 10100
                            // or more, or lies in 101..10000. For example, a raw value of 500
                            // blocks "enable", while 10050 passes and is handled after apply.
                            if (Convert.ToInt32(((GridRow)((GridRow)functionTableGrid.Rows[(int)PIDControlDataDisplayRows.OutputMVHigh])).Cells[rawValueColumn].Value) >= 10100 || (Convert.ToInt32(((GridRow)((GridRow)functionTableGrid.Rows[(int)PIDControlDataDisplayRows.OutputMVHigh])).Cells[rawValueColumn].Value) >= 101 && Convert.ToInt32(((GridRow)((GridRow)functionTableGrid.Rows[(int)PIDControlDataDisplayRows.OutputMVHigh])).Cells[rawValueColumn].Value) <= 10000))
                                if (row.RowIndex == (int)PIDControlDataDisplayRows.InputManipulatedVariableLimiterEnable && row.Cells[EditFormColumns.Value].Value.ToString() == xmlResourceManager.GetMLString("IDS_ENABLE"))
                                {
                                    MessageBox.Show(strMessage2, xmlResourceManager.GetMLString("IDS_WINDLDR_TITLE", "WindLDR"), MessageBoxButtons.OK, MessageBoxIcon.Error);

                                    functionTableGrid.ClearSelectedCells();
                                    functionTableGrid.Select(row.Cells[EditFormColumns.Value]);

                                    return;
                                }
                        }
                    }
                }
            }

            // Both alarms are read from the raw column as integers. Convert.ToInt32 treats a null
            // cell as 0.
            int fHigh = Convert.ToInt32(((GridRow)((GridRow)functionTableGrid.Rows[(int)PIDControlDataDisplayRows.HighAlarm])).Cells[rawValueColumn].Value);
            int fLow = Convert.ToInt32(((GridRow)((GridRow)functionTableGrid.Rows[(int)PIDControlDataDisplayRows.LowAlarm])).Cells[rawValueColumn].Value);

            // High must be strictly greater than low: high 100 with low 100 is rejected. The high
            // alarm cell is selected for correction.
            if (fHigh <= fLow)
            {
                MessageBox.Show(xmlResourceManager.GetMLString("ERROR_MSG_PID_MONI_PROCESS_ALARM_0", "Alarm 1 value (process high alarm) must be larger than alarm 2 value (process low alarm)."), xmlResourceManager.GetMLString("IDS_WINDLDR_TITLE", "WindLDR"), MessageBoxButtons.OK, MessageBoxIcon.Error);

                functionTableGrid.ClearSelectedCells();
                functionTableGrid.Select(((GridRow)functionTableGrid.Rows[(int)PIDControlDataDisplayRows.HighAlarm]).Cells[rawValueColumn]);

                return;
            }

            int fOutputMVHigh = Convert.ToInt32(((GridRow)((GridRow)functionTableGrid.Rows[(int)PIDControlDataDisplayRows.OutputMVHigh])).Cells[rawValueColumn].Value);
            int fOutputMVLow = Convert.ToInt32(((GridRow)((GridRow)functionTableGrid.Rows[(int)PIDControlDataDisplayRows.OutputMVLow])).Cells[rawValueColumn].Value);

            // Unlike the alarms, equal output limits are allowed: high 50 with low 50 passes, and
            // only high below low fails.
            if (fOutputMVHigh < fOutputMVLow)
            {
                MessageBox.Show(xmlResourceManager.GetMLString("CAUTION_APPLY_TUNED_VALUE_3", "Output manipulated variable upper limit must be larger than or equal to output manipulated variable lower limit."), xmlResourceManager.GetMLString("IDS_WINDLDR_TITLE", "WindLDR"), MessageBoxButtons.OK, MessageBoxIcon.Error);

                functionTableGrid.ClearSelectedCells();
                functionTableGrid.Select(((GridRow)functionTableGrid.Rows[(int)PIDControlDataDisplayRows.OutputMVHigh]).Cells[rawValueColumn]);

                return;
            }

            // Each alarm takes four consecutive rows (type, value, hysteresis, delay). So the
            // first alarm uses rows 22–25, the second 26–29, and so on, one block per entry in
            // PIDTouchAlarmSettingsList.
            const int dataGridRowAnalogAlarm1 = 22;

            int tempRowIndex = dataGridRowAnalogAlarm1;

            var pidInstructionElement = (PIDTouchSettings)tempPidInstructions[selectedInstruction].RungElementConfiguration;

            bool isAlarmValueError = false;

            foreach (PIDTouchAlarmSettings alarmSetting in pidInstructionElement.PIDTouchInputSettings.PIDTouchAlarmSettingsList)
            {
                // The alarm type is the combo box's SelectedIndex, compared against
                // AlarmTypeInString values.
                int selectedAlarmType = ((CustomComboBox)((GridRow)functionTableGrid.Rows[tempRowIndex]).Cells[EditFormColumns.Value].EditControl).SelectedIndex;
                decimal alarmValue = Convert.ToDecimal(((GridRow)functionTableGrid.Rows[tempRowIndex + 1]).Cells[rawValueColumn].Value);
                decimal hysteresis = Convert.ToDecimal(((GridRow)functionTableGrid.Rows[tempRowIndex + 2]).Cells[rawValueColumn].Value);

                // Only these two alarm types require hysteresis below the alarm value. For
                // example, alarm 50 with hysteresis 50 fails, while 50 with 49 passes. Other types
                // skip the check.
                if (selectedAlarmType == (int)AlarmTypeInString.ProcessValueLowAlarm || selectedAlarmType == (int)AlarmTypeInString.DeviationHighLowAlarm)
                {
                    if (hysteresis >= alarmValue)
                    {
                        isAlarmValueError = true;
                    }
                }

                // The first failing alarm stops the whole apply and selects its hysteresis cell,
                // at offset +2 in its block.
                if (isAlarmValueError)
                {
                    MessageBox.Show(xmlResourceManager.GetMLString("ERROR_MSG_PID_HYSTERESIS_0", "Hysteresis must be smaller than alarm value."), xmlResourceManager.GetMLString("IDS_WINDLDR_TITLE", "WindLDR"), MessageBoxButtons.OK, MessageBoxIcon.Error);

                    functionTableGrid.ClearSelectedCells();
                    functionTableGrid.Select(((GridRow)functionTableGrid.Rows[tempRowIndex + 2]).Cells[rawValueColumn]);

                    return;
                }

                tempRowIndex = tempRowIndex + 4;
            }

            // Only OK writes the values. The writes go into the settings object held in
            // tempPidInstructions for selectedInstruction.
            if (MessageBox.Show(strMessage, xmlResourceManager.GetMLString("IDS_WINDLDR_TITLE", "WindLDR"), MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
            {
                pidInstructionElement = (PIDTouchSettings)tempPidInstructions[selectedInstruction].RungElementConfiguration;

                // Alarm limits, set point and bias are taken from the raw column. Sampling period,
                // gains, times and output values are parsed from the displayed Value column.
                pidInstructionElement.PIDTouchInputSettings.HighAlarmValue = Convert.ToInt32(((GridRow)functionTableGrid.Rows[(int)PIDControlDataDisplayRows.HighAlarm]).Cells[rawValueColumn].Value);
                pidInstructionElement.PIDTouchInputSettings.LowAlarmValue = Convert.ToInt32(((GridRow)functionTableGrid.Rows[(int)PIDControlDataDisplayRows.LowAlarm]).Cells[rawValueColumn].Value);
                pidInstructionElement.PIDTouchInputSettings.SamplingPeriod = Convert.ToDouble(((GridRow)functionTableGrid.Rows[(int)PIDControlDataDisplayRows.SamplePeriod]).Cells[EditFormColumns.Value].Value);

                pidInstructionElement.PIDTouchControlSettingss.ControlMode = ((CustomComboBox)((GridRow)functionTableGrid.Rows[(int)PIDControlDataDisplayRows.ControlMode]).Cells[EditFormColumns.Value].EditControl).SelectedIndex;
                pidInstructionElement.PIDTouchControlSettingss.SetPoint = Convert.ToInt32(((GridRow)functionTableGrid.Rows[(int)PIDControlDataDisplayRows.SetPoint]).Cells[rawValueColumn].Value);
                pidInstructionElement.PIDTouchControlSettingss.ProportionalBand = Convert.ToDouble(((GridRow)functionTableGrid.Rows[(int)PIDControlDataDisplayRows.ProportionalBand]).Cells[EditFormColumns.Value].Value);
                pidInstructionElement.PIDTouchControlSettingss.IntegralTime = Convert.ToDouble(((GridRow)functionTableGrid.Rows[(int)PIDControlDataDisplayRows.IntegralTime]).Cells[EditFormColumns.Value].Value);
                pidInstructionElement.PIDTouchControlSettingss.DerivativeTime = Convert.ToDouble(((GridRow)functionTableGrid.Rows[(int)PIDControlDataDisplayRows.DerivativeTime]).Cells[EditFormColumns.Value].Value);
                // dataGridViewcolum.FunctionValue is the same column as EditFormColumns.Value, so
                // both bytes come from the displayed text.
                pidInstructionElement.PIDTouchControlSettingss.DerivativeGain = Convert.ToByte(((GridRow)functionTableGrid.Rows[(int)PIDControlDataDisplayRows.DerivativeGain]).Cells[(int)dataGridViewcolum.FunctionValue].Value);
                pidInstructionElement.PIDTouchControlSettingss.AntiRestWindup = Convert.ToByte(((GridRow)functionTableGrid.Rows[(int)PIDControlDataDisplayRows.AntiReset1]).Cells[(int)dataGridViewcolum.FunctionValue].Value);
                pidInstructionElement.PIDTouchControlSettingss.AtsBias = Convert.ToInt32(((GridRow)functionTableGrid.Rows[(int)PIDControlDataDisplayRows.ControlBias]).Cells[rawValueColumn].Value);
                pidInstructionElement.PIDTouchOutputSettingss.UpperLimit = Convert.ToInt32(((GridRow)functionTableGrid.Rows[(int)PIDControlDataDisplayRows.OutputMVHigh]).Cells[EditFormColumns.Value].Value);
                pidInstructionElement.PIDTouchOutputSettingss.LowerLimit = Convert.ToInt32(((GridRow)functionTableGrid.Rows[(int)PIDControlDataDisplayRows.OutputMVLow]).Cells[EditFormColumns.Value].Value);
                pidInstructionElement.PIDTouchOutputSettingss.OutputMVRateOfChange = Convert.ToInt32(((GridRow)functionTableGrid.Rows[(int)PIDControlDataDisplayRows.OutputMVRateOfChange]).Cells[EditFormColumns.Value].Value);
                pidInstructionElement.PIDTouchOutputSettingss.ManualModeOutputMV = Convert.ToDouble(((GridRow)functionTableGrid.Rows[(int)PIDControlDataDisplayRows.ManualModeOutputMV]).Cells[EditFormColumns.Value].Value);
                pidInstructionElement.PIDTouchOutputSettingss.ProportionalBandOffset = Convert.ToInt32(((GridRow)functionTableGrid.Rows[(int)PIDControlDataDisplayRows.ProportionalBandOffset]).Cells[EditFormColumns.Value].Value);
                pidInstructionElement.PIDTouchOutputSettingss.ControlPeriod = Convert.ToDouble(((GridRow)functionTableGrid.Rows[(int)PIDControlDataDisplayRows.ControlPeriod]).Cells[EditFormColumns.Value].Value);

                // The row cursor is reset so this second pass walks the same four-row alarm
                // blocks, in the same order as the hysteresis check.
                tempRowIndex = dataGridRowAnalogAlarm1;

                foreach (PIDTouchAlarmSettings alarmSetting in pidInstructionElement.PIDTouchInputSettings.PIDTouchAlarmSettingsList)
                {
                    alarmSetting.PIDTouchAlarmType = ((CustomComboBox)((GridRow)functionTableGrid.Rows[tempRowIndex]).Cells[EditFormColumns.Value].EditControl).SelectedIndex;

                    // A disabled alarm ignores what the grid shows. Its value is stored as 0, and
                    // its hysteresis and delay as the defaults.
                    if (alarmSetting.PIDTouchAlarmType == (int)AlarmTypeInString.Disable) //disable
                    {
                        alarmSetting.PIDTouchAlarmValue = 0;
                        alarmSetting.PIDTouchHysteresis = (int)DefaultValues.HysteresisDefaultValue;
                        alarmSetting.PIDTouchDelay = (int)DefaultValues.DefaultDelayValue;
                    }
                    else
                    {
                        alarmSetting.PIDTouchAlarmValue = Convert.ToInt32(((GridRow)functionTableGrid.Rows[tempRowIndex + 1]).Cells[rawValueColumn].Value);
                        alarmSetting.PIDTouchHysteresis = Convert.ToInt32(((GridRow)functionTableGrid.Rows[tempRowIndex + 2]).Cells[rawValueColumn].Value);
                        alarmSetting.PIDTouchDelay = Convert.ToInt32(((GridRow)functionTableGrid.Rows[tempRowIndex + 3]).Cells[rawValueColumn].Value);
                    }

                    tempRowIndex = tempRowIndex + 4;
                }

                // The control action is read from the raw column of the row at
                // dataGridViewRowStartForS3.
                pidInstructionElement.PIDTouchControlSettingss.ControlAction = Convert.ToInt32(((GridRow)functionTableGrid.Rows[dataGridViewRowStartForS3]).Cells[rawValueColumn].Value);

                // The limiter setting is first copied from its raw cell. The next check can then
                // override it.
                pidInstructionElement.PIDTouchOutputSettingss.ManipulatedVariableLimit = Convert.ToInt32(((GridRow)functionTableGrid.Rows[(int)PIDControlDataDisplayRows.InputManipulatedVariableLimiterEnable]).Cells[rawValueColumn].Value);

                // When the raw OutputMVHigh is in 10001..10099 and the limiter row shows the
                // enable text, the limit is forced to Enable. For example, 10050 with "enable"
                // stores Enable whatever the raw limiter cell held.
                if ((Convert.ToInt32(((GridRow)functionTableGrid.Rows[(int)PIDControlDataDisplayRows.OutputMVHigh]).Cells[rawValueColumn].Value) >= 10001
                    && Convert.ToInt32(((GridRow)functionTableGrid.Rows[(int)PIDControlDataDisplayRows.OutputMVHigh]).Cells[rawValueColumn].Value) <= 10099)
                    && ((GridRow)functionTableGrid.Rows[(int)PIDControlDataDisplayRows.InputManipulatedVariableLimiterEnable]).Cells[EditFormColumns.Value].Value.ToString() == xmlResourceManager.GetMLString("IDS_ENABLE"))
                {
                        pidInstructionElement.PIDTouchOutputSettingss.ManipulatedVariableLimit = (int)EnableSettings.Enable;
                }
            }

        }

        /// <summary>
        /// The help topic is always PIDMonitor. Only the help file changes, chosen by whether
        /// IsFC6A reports the current PLC type.
        /// </summary>
        private void PIDMonitor_HelpButtonClicked(object sender, CancelEventArgs e)
        {
            if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
            {
                GlobalFunctions.ShowHelp(this, HelpFileType.OperandPaneltouch, WindLDR.Globals.Constants.HelpTopicID.PIDMonitor);
            }
            else
            {
                GlobalFunctions.ShowHelp(this, HelpFileType.OperandFC6AEIP, WindLDR.Globals.Constants.HelpTopicID.PIDMonitor);
            }
        }

        /// <summary>
        /// When the proportional band field loses focus, a non-empty entry is sent to the monitored
        /// operand right away, without using the apply button.
        /// </summary>
        private void ipProportionalBand_Leave(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(ipProportionalBand.Text))
            {
                // The operand to write is named by the Name (device) column of the proportional
                // band row.
                string operandName = ((GridRow)functionTableGrid.Rows[(int)PIDControlDataDisplayRows.ProportionalBand]).Cells[EditFormColumns.Name].Value.ToString();
                // The entered value is scaled by MultiplyValueBy100 before sending, so the
                // register holds the scaled integer form rather than the displayed number.
                string operValue = (ipProportionalBand.Value * (int)DefaultValues.MultiplyValueBy100).ToString();

                // The value is written as a Word through monitorSimulationManager. The final
                // argument is passed as true.
                monitorSimulationManager.WriteOperandNewValue(operandName, WindLDR.Globals.Constants.MonitorTypes.Word, operValue, true);
            }
            
            // The update timer is restarted in every case, including an empty entry, so grid
            // refreshes resume after editing.
            updateTimer.Start();
        }

        // Names this part gives to the function table grid columns.
        static class EditFormColumns
        {
            /// <summary>
            /// Name maps to the Device column and Value to the FunctionValue column. Together they
            /// hold each row's operand name and its displayed value.
            /// </summary>
            public const int Name = (int)dataGridViewcolum.Device, Value = (int)dataGridViewcolum.FunctionValue;
        }
    }
}
