/*
 * Sets the numeric ranges, display formats and default values of the PID dialog's auto-tuning
 * bias, set point and alarm hysteresis inputs, and loads stored alarm settings into the alarm
 * grid. The choice depends on whether values are typed directly (rdbInputTextDirectly) and whether
 * the analog data type is Celsius or Fahrenheit. Temperature types use one decimal place and other
 * cases use whole numbers. UpdateATBiasRange and UpdateSPRange pick the branch and hand off to the
 * SetXxx helpers. ConvertDataToInputTabAlarmGrid fills the grid from pidInputConfiguration,
 * dividing temperature values by 10, and records that choice in IsHysteresisDecimal and
 * IsAlarmValueDecimal.
 */
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar.SuperGrid;
using DevComponents.Editors;
using System;
using System.Windows.Forms;
using WindLDR.DataClasses.Instructions.AdvancedInstructions;
using WindLDR.Globals.Enums;
using WindLDR.Globals.ResourceManagement;

namespace WindLDR.DialogManager
{
    public partial class PIDAInstructionDialog : Form
    {
        /// <summary>
        /// Switches the hysteresis cell (column 3) of one alarm row to an integer editor with range
        /// 1 to 65535. Each assignment expression sets the grid editor's limit and passes the same
        /// value on to hysteriesValueControl, so the two controls share identical limits.
        /// </summary>
        private void UpdateHysteresiesValuesForInt(int index)
        {
            ((GridRow)alarmTableGrid.Rows[index]).Cells[3].EditorType = typeof(GridIntegerInputEditControl);
            ((NumericUpDown)hysteriesValueControl).Minimum = (decimal)(((GridIntegerInputEditControl)((GridRow)alarmTableGrid.Rows[index]).Cells[3].EditControl).MinValue = 1);
            ((NumericUpDown)hysteriesValueControl).Maximum = (decimal)(((GridIntegerInputEditControl)((GridRow)alarmTableGrid.Rows[index]).Cells[3].EditControl).MaxValue = 65535);
            ((NumericUpDown)hysteriesValueControl).Increment = decimal.One;
            // Only a cell that already holds a value is reset to 1; an empty cell stays empty.
            if (((GridRow)alarmTableGrid.Rows[index]).Cells[3].Value != (object)null)
                ((GridRow)alarmTableGrid.Rows[index]).Cells[3].Value = (object)1;
            ((NumericUpDown)hysteriesValueControl).Value = decimal.One;
            ((NumericUpDown)hysteriesValueControl).DecimalPlaces = 0;
            ((GridDoubleInputEditControl)((GridRow)alarmTableGrid.Rows[index]).Cells[3].RenderControl).DisplayFormat = "0";
        }

        /// <summary>
        /// Sets the auto-tuning bias input for the given data type; only direct text input of
        /// Celsius or Fahrenheit gets the one-decimal range.
        /// </summary>
        private void UpdateATBiasRange(EnumAnalogCartridgeDataType dataType)
        {
            // In edit mode a disabled bias input is left alone, so the defaults below do not
            // replace the value shown for it.
            if (!((Control)ipATBais).Enabled && isInEditMode)
            {
                return;
            }
            if (rdbInputTextDirectly.Checked)
            {
                // The temperature range 0.0 to 6553.5 in 0.1 steps gives 65535 tenths, the same
                // span as the whole-number range 0 to ushort.MaxValue.
                if (dataType == EnumAnalogCartridgeDataType.Celsius || dataType == EnumAnalogCartridgeDataType.Fahrenheit)
                {
                    ipATBais.DisplayFormat = "0.0";
                    ipATBais.MinValue = 0.0;
                    ipATBais.MaxValue = 6553.5;
                    ipATBais.Increment = 0.1;
                    // The default bias is 20.0 in this branch and 20 in the whole-number helper.
                    ipATBais.Value = 20.0;
                    if (dataType == EnumAnalogCartridgeDataType.Celsius)
                        ((Control)lblATBaisRange).Text = string.Format(xmlResourceManager.GetMLString("TEMP_MODULE_RANGE_C_UNIT", "({0:0.0} to {1:0.0}) °C"), (object)0.0, (object)6553.5);
                    else
                        ((Control)lblATBaisRange).Text = string.Format(xmlResourceManager.GetMLString("TEMP_MODULE_RANGE_F_UNIT", "({0:0.0} to {1:0.0}) °F"), (object)0.0, (object)6553.5);
                }
                else
                    SetATBiasDisplayFormatWithoutDecimalPoint();
            }
            else
                SetATBiasDisplayFormatWithoutDecimalPoint();
        }

        /// <summary>
        /// Whole-number bias range 0 to 65535 with step 1. The label shows the same limits through
        /// the IDS_CONSTANT_RANGE_FORMAT pattern.
        /// </summary>
        private void SetATBiasDisplayFormatWithoutDecimalPoint()
        {
            ipATBais.DisplayFormat = "0";
            ipATBais.MinValue = 0.0;
            ipATBais.MaxValue = (double)ushort.MaxValue;
            ipATBais.Increment = 1.0;
            ipATBais.Value = 20.0;
            ((Control)lblATBaisRange).Text = string.Format(xmlResourceManager.GetMLString("IDS_CONSTANT_RANGE_FORMAT", "({0} to {1})"), (object)0, (object)ushort.MaxValue);
        }

        /// <summary>
        /// Sets the PID set point range. Direct text input takes its limits from
        /// minAnalogCartridgeValue and maxAnalogCartridgeValue. Otherwise the limits come from the
        /// diMinimum and diMaximum inputs, truncated to int.
        /// </summary>
        private void UpdateSPRange(EnumAnalogCartridgeDataType dataType)
        {
            // As with the bias, a disabled set point in edit mode keeps its current value and
            // range.
            if (!((Control)ipSetPointControl).Enabled && isInEditMode)
                return;
            if (rdbInputTextDirectly.Checked)
            {
                if (dataType == EnumAnalogCartridgeDataType.Celsius || dataType == EnumAnalogCartridgeDataType.Fahrenheit)
                    SetSPDisplayFormatWithDecimalPoint(dataType, this.minAnalogCartridgeValue, this.maxAnalogCartridgeValue);
                else
                    SetSPDisplayFormatWithoutDecimalPoint(this.minAnalogCartridgeValue, this.maxAnalogCartridgeValue);
            }
            else
                this.SetSPDisplayFormatWithoutDecimalPoint((int)this.diMinimum.Value, (int)this.diMaximum.Value);
        }

        /// <summary>
        /// The limits are set before the default value of 400. The label text is built from the
        /// same min and max, so it matches the input's range.
        /// </summary>
        private void SetSPDisplayFormatWithoutDecimalPoint(int min, int max)
        {
            ((NumericInputBase)ipSetPointControl).DisplayFormat = "0";
            ipSetPointControl.MinValue = (double)min;
            ipSetPointControl.MaxValue = (double)max;
            ipSetPointControl.Increment = 1.0;
            ipSetPointControl.Value = 400.0;
            ((Control)lblPidSetPointRange).Text = string.Format(xmlResourceManager.GetMLString("IDS_CONSTANT_RANGE_FORMAT", "({0} to {1})"), (object)min, (object)max);
        }

        /// <summary>
        /// One-decimal set point range with step 0.1 and default 40.0. Celsius gets the °C label
        /// and every other data type gets °F, so callers pass only temperature types here.
        /// </summary>
        private void SetSPDisplayFormatWithDecimalPoint(
          EnumAnalogCartridgeDataType dataType,
          double min,
          double max)
        {
            ((NumericInputBase)ipSetPointControl).DisplayFormat = "0.0";
            ipSetPointControl.MinValue = min;
            ipSetPointControl.MaxValue = max;
            ipSetPointControl.Increment = 0.1;
            ipSetPointControl.Value = 40.0;
            if (dataType == EnumAnalogCartridgeDataType.Celsius)
                ((Control)lblPidSetPointRange).Text = string.Format(xmlResourceManager.GetMLString("TEMP_MODULE_RANGE_C_UNIT", "({0:0.0} to {1:0.0}) °C"), (object)min, (object)max);
            else
                ((Control)lblPidSetPointRange).Text = string.Format(xmlResourceManager.GetMLString("TEMP_MODULE_RANGE_F_UNIT", "({0:0.0} to {1:0.0}) °F"), (object)min, (object)max);
        }

        /// <summary>
        /// Loads the stored alarm configuration into the grid. Rows 2 to 5 take their type, value,
        /// hysteresis and delay from PIDTouchAlarmSettingsList. Rows 0 and 1 take the high and low
        /// alarm values.
        /// </summary>
        private void ConvertDataToInputTabAlarmGrid(
          PIDTouchInputSetting aPIDTouchInputSetting)
        {
            // index walks the settings list from 0 while index1 walks grid rows 2 to 5, so list
            // entry 0 fills row 2 and entry 3 fills row 5. The list therefore needs at least four
            // entries.
            int index = 0;
            for (int index1 = 2; index1 < 6; ++index1)
            {
                ((ListControl)(CustomComboBox)((GridRow)alarmTableGrid.Rows[index1]).Cells[1].EditControl).SelectedIndex = pidInputConfiguration.PIDTouchAlarmSettingsList[index].PIDTouchAlarmType;
                // The selected alarm type is stored per row in previousIndexOfAlarmType, before
                // the cell value is copied from the combo box.
                previousIndexOfAlarmType[index1] = ((ListControl)(CustomComboBox)((GridRow)alarmTableGrid.Rows[index1]).Cells[1].EditControl).SelectedIndex;
                ((GridRow)alarmTableGrid.Rows[index1]).Cells[1].Value = ((CustomComboBox)((GridRow)alarmTableGrid.Rows[index1]).Cells[1].EditControl).EditorValue;
                // Cell enabling follows the newly selected alarm type, before any values are
                // written into the row.
                EnableOrDisableCells(index1);
                if (((GridRow)alarmTableGrid.Rows[index1]).Cells[2] != null)
                {
                    if (rdbInputTextDirectly.Checked)
                    {
                        EnumAnalogCartridgeDataType analogCartridgeDataType = EnumAnalogCartridgeDataType.NA;
                        // signalType is refreshed from fc6aAiSignalType as a side effect; only
                        // fc6aAiDataType decides the branch.
                        signalType = fc6aAiSignalType;
                        analogCartridgeDataType = fc6aAiDataType;
                        if (EnumAnalogCartridgeDataType.Fahrenheit == analogCartridgeDataType ||EnumAnalogCartridgeDataType.Celsius == analogCartridgeDataType)
                        {
                            // Temperature alarm values are stored in tenths, so a stored 255 is
                            // shown as 25.5.
                            decimal scaledAlarmValue = Convert.ToDecimal(Convert.ToDecimal(pidInputConfiguration.PIDTouchAlarmSettingsList[index].PIDTouchAlarmValue) / 10M);
                            ((GridRow)alarmTableGrid.Rows[index1]).Cells[2].Value = (object)scaledAlarmValue;
                        }
                        else
                            ((GridRow)alarmTableGrid.Rows[index1]).Cells[2].Value = (object)pidInputConfiguration.PIDTouchAlarmSettingsList[index].PIDTouchAlarmValue;
                    }
                    else
                        ((GridRow)alarmTableGrid.Rows[index1]).Cells[2].Value = (object)pidInputConfiguration.PIDTouchAlarmSettingsList[index].PIDTouchAlarmValue;
                }
                // Runs after the alarm value is written, with the row's current type text and
                // false as the last argument.
                UpdateAlarmValueColumn(index1, ((object)((GridRow)alarmTableGrid.Rows[index1]).Cells[1].Value).ToString(), false);
                if (rdbInputTextDirectly.Checked)
                {
                    EnumAnalogCartridgeDataType analogCartridgeDataType = EnumAnalogCartridgeDataType.NA;
                    signalType = fc6aAiSignalType;
                    analogCartridgeDataType = fc6aAiDataType;
                    if (EnumAnalogCartridgeDataType.Fahrenheit == analogCartridgeDataType ||EnumAnalogCartridgeDataType.Celsius == analogCartridgeDataType)
                    {
                        // Hysteresis is likewise stored in tenths, so 15 becomes 1.5.
                        decimal scaledHysteresis = Convert.ToDecimal(Convert.ToDecimal(pidInputConfiguration.PIDTouchAlarmSettingsList[index].PIDTouchHysteresis) / 10M);
                        ((GridRow)alarmTableGrid.Rows[index1]).Cells[3].Value = (object)scaledHysteresis;
                        // The flag is rewritten on each of the four passes. All passes read the
                        // same data type, so they all agree.
                        pidInputConfiguration.IsHysteresisDecimal = true;
                    }
                    else
                    {
                        pidInputConfiguration.IsHysteresisDecimal = false;
                        ((GridRow)alarmTableGrid.Rows[index1]).Cells[3].Value = (object)pidInputConfiguration.PIDTouchAlarmSettingsList[index].PIDTouchHysteresis;
                    }
                }
                else
                {
                    pidInputConfiguration.IsHysteresisDecimal = false;
                    ((GridRow)alarmTableGrid.Rows[index1]).Cells[3].Value = (object)pidInputConfiguration.PIDTouchAlarmSettingsList[index].PIDTouchHysteresis;
                }
                ((GridRow)alarmTableGrid.Rows[index1]).Cells[4].Value = (object)pidInputConfiguration.PIDTouchAlarmSettingsList[index].PIDTouchDelay;
                // Rows whose type is the localized "No Alarm Action" text have their hysteresis
                // and delay cells cleared after loading.
                if (((object)((GridRow)alarmTableGrid.Rows[index1]).Cells[1].Value).ToString() == xmlResourceManager.GetMLString("TEMP_MODULE_WARNINGS_UNUSED", "No Alarm Action"))
                {
                    ((GridRow)alarmTableGrid.Rows[index1]).Cells[3].Value = (object)null;
                    ((GridRow)alarmTableGrid.Rows[index1]).Cells[4].Value = (object)null;
                }
                ++index;
            }
            // Rows 0 and 1 hold HighAlarmValue and LowAlarmValue and are filled only when analog
            // input is configured or data register input is checked.
            if (isAnalogInputConfigured)
            {
                EnumAnalogCartridgeDataType analogCartridgeDataType = EnumAnalogCartridgeDataType.NA;
                signalType = fc6aAiSignalType;
                analogCartridgeDataType = fc6aAiDataType;
                if (rdbInputTextDirectly.Checked && (EnumAnalogCartridgeDataType.Fahrenheit == analogCartridgeDataType ||EnumAnalogCartridgeDataType.Celsius == analogCartridgeDataType))
                {
                    // The high alarm is converted through decimal and divided by 10, so a stored
                    // 1000 becomes 100.0.
                    double scaledAlarmValue = Convert.ToDouble(Convert.ToDecimal(pidInputConfiguration.HighAlarmValue) / 10M);
                    ((GridRow)alarmTableGrid.Rows[0]).Cells[2].Value = (object)scaledAlarmValue;
                    UpdateAlarmValueColumn(0, ((object)((GridRow)alarmTableGrid.Rows[0]).Cells[1].Value).ToString(), false);
                    scaledAlarmValue = Convert.ToDouble(Convert.ToDecimal(pidInputConfiguration.LowAlarmValue) / 10M);
                    ((GridRow)alarmTableGrid.Rows[1]).Cells[2].Value = (object)scaledAlarmValue;
                    UpdateAlarmValueColumn(1, ((object)((GridRow)alarmTableGrid.Rows[1]).Cells[1].Value).ToString(), false);
                    // Marks the row 0 and row 1 values as scaled by 10, matching
                    // IsHysteresisDecimal for rows 2 to 5.
                    pidInputConfiguration.IsAlarmValueDecimal = true;
                }
                else
                {
                    ((GridRow)alarmTableGrid.Rows[0]).Cells[2].Value = (object)pidInputConfiguration.HighAlarmValue;
                    UpdateAlarmValueColumn(0, ((object)((GridRow)alarmTableGrid.Rows[0]).Cells[1].Value).ToString(), false);
                    ((GridRow)alarmTableGrid.Rows[1]).Cells[2].Value = (object)pidInputConfiguration.LowAlarmValue;
                    UpdateAlarmValueColumn(1, ((object)((GridRow)alarmTableGrid.Rows[1]).Cells[1].Value).ToString(), false);
                    pidInputConfiguration.IsAlarmValueDecimal = false;
                }
            }
            else
            {
                // When neither analog nor data register input is selected, rows 0 and 1 keep their
                // current contents and IsAlarmValueDecimal keeps its previous value.
                if (!chkDataRegisterInput.Checked)
                    return;
                ((GridRow)alarmTableGrid.Rows[0]).Cells[2].Value = (object)pidInputConfiguration.HighAlarmValue;
                UpdateAlarmValueColumn(0, ((object)((GridRow)alarmTableGrid.Rows[0]).Cells[1].Value).ToString(), false);
                ((GridRow)alarmTableGrid.Rows[1]).Cells[2].Value = (object)pidInputConfiguration.LowAlarmValue;
                UpdateAlarmValueColumn(1, ((object)((GridRow)alarmTableGrid.Rows[1]).Cells[1].Value).ToString(), false);
                // Data register input is never scaled, so the high and low values are written
                // unchanged.
                pidInputConfiguration.IsAlarmValueDecimal = false;
            }
        }
    }
}
