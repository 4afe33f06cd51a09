/*
 * Loads stored PID alarm settings into the dialog's alarm grid and sets which cells of each row
 * can be edited. ConvertDataToInputTabAlarmGrid walks grid rows 2 to 5 against entries 0 to 3 of
 * PIDTouchAlarmSettingsList, copying alarm type, value, hysteresis and delay. It then fills the
 * high and low alarm rows 0 and 1 from the configuration. Stored values are divided by ten when
 * direct text input is selected and the PV data type is decimal, and IsHysteresisDecimal and
 * IsAlarmValueDecimal record whether that scaling happened. EnableOrDisableCells runs once per row
 * after the type cell is set, because it reads that cell.
 */
using System;
using System.Windows.Forms;
using WindLDR.Globals.Constants;
using WindLDR.Globals.Enums;
using WindLDR.DataClasses.Instructions;
using WindLDR.DataClasses.Instructions.AdvancedInstructions;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.SuperGrid;
using WindLDR.DialogManager;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Functions;
using System.Drawing;

namespace WindLDR.DialogManager
{
    public partial class PIDInstructionFT1ATouchDialog : Form
    {
        private void ConvertDataToInputTabAlarmGrid(PIDTouchInputSetting aPIDTouchInputSetting)
        {
            // Row i reads list entry i - 2, so rows 2 to 5 use entries 0 to 3, and the list must
            // hold at least four entries or the indexing throws.
            int index = 0;
            for (int i = 2; i < 6; i++)
            {
                ((CustomComboBox)((GridRow)alarmTableGrid.Rows[i]).Cells[1].EditControl)
                     .SelectedIndex = pidInputConfiguration.PIDTouchAlarmSettingsList[index].PIDTouchAlarmType;
                // previousIndexOfAlarmType is indexed by grid row number, so it needs room for
                // index 5.
                previousIndexOfAlarmType[i] = ((CustomComboBox)((GridRow)alarmTableGrid.Rows[i]).Cells[1].EditControl)
                     .SelectedIndex;
                ((GridRow)alarmTableGrid.Rows[i]).Cells[1].Value = ((CustomComboBox)((GridRow)alarmTableGrid.Rows[i]).Cells[1].EditControl).EditorValue;
                // Must come after the type cell is assigned, since it compares that cell's text;
                // the zero it writes to an unused row's value cell is then replaced by the stored
                // value below.
                EnableOrDisableCells(i);
                if (((GridRow)alarmTableGrid.Rows[i]).Cells[2] != null)
                {
                    if (rdbInputTextDirectly.Checked)
                    {
                        // Integer is the default when no decimal type is found; FC6A models take
                        // the cached analog input signal and data type, while other models query
                        // GetDataTypeForPV with selector 288.
                        EnumAnalogCartridgeDataType dataType = EnumAnalogCartridgeDataType.Integer;
                        if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
                        {
                            signalType = fc6aAiSignalType;
                            dataType = fc6aAiDataType;
                        }
                        else
                        {
                            int deviceConfigSelect = 288;
                            GetDataTypeForPV(deviceConfigSelect, string.Empty, ref dataType);
                        }

                        if (EnumAnalogCartridgeDataType.DECIMAL == dataType ||
                            EnumAnalogCartridgeDataType.POSITIVEONLYDECIMAL == dataType)
                        {
                            // Decimal types store the value in tenths, so a stored 255 appears in
                            // the grid as 25.5.
                            decimal alarmValue = Convert.ToDecimal(Convert.ToDecimal(pidInputConfiguration.PIDTouchAlarmSettingsList[index].PIDTouchAlarmValue) / new decimal(10));
                            ((GridRow)alarmTableGrid.Rows[i]).Cells[2].Value = alarmValue;
                        }
                        else
                        {
                            ((GridRow)alarmTableGrid.Rows[i]).Cells[2].Value = pidInputConfiguration.PIDTouchAlarmSettingsList[index].PIDTouchAlarmValue;
                        }
                    }
                    else
                    {
                        ((GridRow)alarmTableGrid.Rows[i]).Cells[2].Value = pidInputConfiguration.PIDTouchAlarmSettingsList[index].PIDTouchAlarmValue;
                    }
                }
                // Runs after the value cell is filled, so the call sees the final value together
                // with the row's alarm type text.
                UpdateAlarmValueColumn(i, ((GridRow)alarmTableGrid.Rows[i]).Cells[1].Value.ToString(), false);

                if (rdbInputTextDirectly.Checked)
                {
                    // Hysteresis is scaled on FC6A, or on other models only when cmbAnalogInput
                    // has index 2 to 5; any other index keeps the raw stored hysteresis.
                    if ((GlobalFunctions.IsFC6A(GlobalFunctions.PLCType)) ||
                        ((!GlobalFunctions.IsFC6A(GlobalFunctions.PLCType)) && ((cmbAnalogInput.SelectedIndex == 2) || (cmbAnalogInput.SelectedIndex == 3)
                        || (cmbAnalogInput.SelectedIndex == 4) || (cmbAnalogInput.SelectedIndex == 5))))
                    {
                        EnumAnalogCartridgeDataType dataType = EnumAnalogCartridgeDataType.Integer;

                        if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
                        {
                            signalType = fc6aAiSignalType;
                            dataType = fc6aAiDataType;
                        }
                        else
                        {
                            int deviceConfigSelect = 288;
                            GetDataTypeForPV(deviceConfigSelect, string.Empty, ref dataType);
                        }

                        if (EnumAnalogCartridgeDataType.DECIMAL == dataType ||
                            EnumAnalogCartridgeDataType.POSITIVEONLYDECIMAL == dataType)
                        {
                            // Same tenths rule as the alarm value: a stored 15 is shown as 1.5.
                            decimal hysteresis = Convert.ToDecimal(Convert.ToDecimal(pidInputConfiguration.PIDTouchAlarmSettingsList[index].PIDTouchHysteresis) / new decimal(10));
                            ((GridRow)alarmTableGrid.Rows[i]).Cells[3].Value = hysteresis;
                            // The flag is rewritten on each row, so its final value comes from row
                            // 5; every row resolves the same data type within one call.
                            pidInputConfiguration.IsHysteresisDecimal = true;
                        }
                        else
                        {
                            pidInputConfiguration.IsHysteresisDecimal = false;
                            ((GridRow)alarmTableGrid.Rows[i]).Cells[3].Value = pidInputConfiguration.PIDTouchAlarmSettingsList[index].PIDTouchHysteresis;
                        }
                    }
                    else
                    {
                        // Raw values without scaling leave the flag false, so later code does not
                        // treat the hysteresis as tenths.
                        pidInputConfiguration.IsHysteresisDecimal = false;
                        ((GridRow)alarmTableGrid.Rows[i]).Cells[3].Value = pidInputConfiguration.PIDTouchAlarmSettingsList[index].PIDTouchHysteresis;
                    }
                }
                else
                {
                    pidInputConfiguration.IsHysteresisDecimal = false;
                    ((GridRow)alarmTableGrid.Rows[i]).Cells[3].Value = pidInputConfiguration.PIDTouchAlarmSettingsList[index].PIDTouchHysteresis;
                }

                ((GridRow)alarmTableGrid.Rows[i]).Cells[4].Value = pidInputConfiguration.PIDTouchAlarmSettingsList[index].PIDTouchDelay;

                // For rows with no alarm action, hysteresis and delay are cleared to null after
                // being copied, so those read-only cells show empty while the value cell keeps the
                // stored number.
                if (((GridRow)alarmTableGrid.Rows[i]).Cells[1].Value.ToString() == xmlResourceManager.GetMLString("TEMP_MODULE_WARNINGS_UNUSED", "No Alarm Action"))
                {
                    ((GridRow)alarmTableGrid.Rows[i]).Cells[3].Value = null;
                    ((GridRow)alarmTableGrid.Rows[i]).Cells[4].Value = null;
                }
                // Advances in step with i, keeping the row-to-entry offset of two.
                index++;
            }
            //Set alarm value
            if (isAnalogInputConfigured)
            {
                // Rows 0 and 1 hold the high and low alarms, which live directly on
                // pidInputConfiguration rather than in the alarm settings list.
                EnumAnalogCartridgeDataType dataType = EnumAnalogCartridgeDataType.Integer;
                if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
                {
                    signalType = fc6aAiSignalType;
                    dataType = fc6aAiDataType;
                }
                else
                {
                    int deviceConfigSelect = 288;
                    GetDataTypeForPV(deviceConfigSelect, string.Empty, ref dataType);
                }

                if (rdbInputTextDirectly.Checked)
                {
                    if (EnumAnalogCartridgeDataType.DECIMAL == dataType ||
                        EnumAnalogCartridgeDataType.POSITIVEONLYDECIMAL == dataType)
                    {
                        // Converted to double rather than decimal; a stored HighAlarmValue of 1000
                        // is shown as 100.
                        double analogvalueForHigh = Convert.ToDouble(Convert.ToDecimal(pidInputConfiguration.HighAlarmValue) / new decimal(10));
                        ((GridRow)alarmTableGrid.Rows[0]).Cells[2].Value = analogvalueForHigh;
                        // Reads row 0's type cell with ToString, so that cell must already hold a
                        // value or the call throws.
                        UpdateAlarmValueColumn(0, ((GridRow)alarmTableGrid.Rows[0]).Cells[1].Value.ToString(), false);

                        double analogvalueForLow = Convert.ToDouble(Convert.ToDecimal(pidInputConfiguration.LowAlarmValue) / new decimal(10));
                        ((GridRow)alarmTableGrid.Rows[1]).Cells[2].Value = analogvalueForLow;
                        UpdateAlarmValueColumn(1, ((GridRow)alarmTableGrid.Rows[1]).Cells[1].Value.ToString(), false);

                        // Marks the high and low alarm cells as holding values divided by ten.
                        pidInputConfiguration.IsAlarmValueDecimal = true;                        
                    }
                    else
                    {
                        ((GridRow)alarmTableGrid.Rows[0]).Cells[2].Value = pidInputConfiguration.HighAlarmValue;
                        UpdateAlarmValueColumn(0, ((GridRow)alarmTableGrid.Rows[0]).Cells[1].Value.ToString(), false);

                        ((GridRow)alarmTableGrid.Rows[1]).Cells[2].Value = pidInputConfiguration.LowAlarmValue;
                        UpdateAlarmValueColumn(1, ((GridRow)alarmTableGrid.Rows[1]).Cells[1].Value.ToString(), false);

                        // Direct text input with a non-decimal type shows the stored values
                        // unchanged.
                        pidInputConfiguration.IsAlarmValueDecimal = false;
                    }
                }
                else
                {
                    ((GridRow)alarmTableGrid.Rows[0]).Cells[2].Value = pidInputConfiguration.HighAlarmValue;
                    UpdateAlarmValueColumn(0, ((GridRow)alarmTableGrid.Rows[0]).Cells[1].Value.ToString(), false);

                    ((GridRow)alarmTableGrid.Rows[1]).Cells[2].Value = pidInputConfiguration.LowAlarmValue;
                    UpdateAlarmValueColumn(1, ((GridRow)alarmTableGrid.Rows[1]).Cells[1].Value.ToString(), false);

                    // Without direct text input, values are never scaled, whatever the data type.
                    pidInputConfiguration.IsAlarmValueDecimal = false;
                }
            }
            else
            {
                // Without a configured analog input, rows 0 and 1 are filled only when data
                // register input is checked; otherwise those cells and IsAlarmValueDecimal are
                // left as they were.
                if (chkDataRegisterInput.Checked)
                {
                    ((GridRow)alarmTableGrid.Rows[0]).Cells[2].Value = pidInputConfiguration.HighAlarmValue;
                    UpdateAlarmValueColumn(0, ((GridRow)alarmTableGrid.Rows[0]).Cells[1].Value.ToString(), false);

                    ((GridRow)alarmTableGrid.Rows[1]).Cells[2].Value = pidInputConfiguration.LowAlarmValue;
                    UpdateAlarmValueColumn(1, ((GridRow)alarmTableGrid.Rows[1]).Cells[1].Value.ToString(), false);
                    pidInputConfiguration.IsAlarmValueDecimal = false;
                }
            }
        }
        /// <summary>
        /// Switches a grid row between an unused state, where value, hysteresis and delay are grey
        /// and read-only, and an editable state with white cells and an integer editor on the value
        /// column.
        /// </summary>
        private void EnableOrDisableCells(int i)
        {
            // Convert.ToString turns a null type cell into an empty string, so a row with no type
            // selected takes the editable branch instead of throwing.
            if (Convert.ToString(((GridRow)alarmTableGrid.Rows[i]).Cells[1].Value) == xmlResourceManager.GetMLString("TEMP_MODULE_WARNINGS_UNUSED", "No Alarm Action"))
            {
                ((GridRow)alarmTableGrid.Rows[i]).Cells[2].Value = 0;
                ((GridRow)alarmTableGrid.Rows[i]).Cells[2].ReadOnly = true;
                ((GridRow)alarmTableGrid.Rows[i]).Cells[2].CellStyles.Default.Background.Color1 = SystemColors.Control;

                ((GridRow)alarmTableGrid.Rows[i]).Cells[3].ReadOnly = true;
                ((GridRow)alarmTableGrid.Rows[i]).Cells[3].CellStyles.Default.Background.Color1 = SystemColors.Control;

                ((GridRow)alarmTableGrid.Rows[i]).Cells[4].ReadOnly = true;
                ((GridRow)alarmTableGrid.Rows[i]).Cells[4].CellStyles.Default.Background.Color1 = SystemColors.Control;
            }
            else
            {
                ((GridRow)alarmTableGrid.Rows[i]).Cells[2].EditorType = typeof(GridIntegerInputEditControl);
                ((GridRow)alarmTableGrid.Rows[i]).Cells[2].ReadOnly = false;
                ((GridRow)alarmTableGrid.Rows[i]).Cells[2].CellStyles.Default.Background.Color1 = Color.White;

                ((GridRow)alarmTableGrid.Rows[i]).Cells[3].ReadOnly = false;
                ((GridRow)alarmTableGrid.Rows[i]).Cells[3].CellStyles.Default.Background.Color1 = Color.White;

                ((GridRow)alarmTableGrid.Rows[i]).Cells[4].ReadOnly = false;
                ((GridRow)alarmTableGrid.Rows[i]).Cells[4].CellStyles.Default.Background.Color1 = Color.White;           
            }
        }
    }
}
