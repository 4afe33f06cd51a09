/*
 * Handles the alarm rows and the input tab of the PID dialog. When an alarm row's action combo
 * changes, the row's value, hysteresis and delay cells are locked or unlocked and given starting
 * values, then the value column is refreshed. UpdateInputTabSetting copies the input controls and
 * the alarm grid into pidInputConfiguration, then recomputes the input min/max limits. When the
 * direct text input option is checked and the analog data type is PIC_10Bit or PIC_12Bit, values
 * are stored multiplied by ten. On FC6A PLCs the data type and signal type come from the fc6a
 * members; otherwise they come from GetDataTypeForPV.
 */
namespace WindLDR.DialogManager
{
    #region Using Directives

    using DevComponents.DotNetBar;
    using DevComponents.DotNetBar.Controls;
    using DevComponents.DotNetBar.SuperGrid;
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using WindLDR.DataClasses.Instructions;
    using WindLDR.DataClasses.Instructions.AdvancedInstructions;
    using WindLDR.DialogManager;
    using WindLDR.Globals;
    using WindLDR.Globals.Enums;
    using WindLDR.Globals.Functions;
    using WindLDR.Globals.ResourceManagement;

    #endregion

    /// <summary>
    /// PID Dialog Class.
    /// </summary>
    public partial class PIDInstructionFT1ATouchDialog : Form
    {
        #region public event handler

        /// <summary>
        /// Alarm Action Dropdown Value Changed Event
        /// </summary>
        /// <param name="sender">Source of the event.</param>
        /// <param name="e">Event data.</param>
        private void grdAlarmSettingsComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The combo's text is compared below with a localized string, so the "no action" test
            // depends on the text shown rather than on the index.
            string selectedText = ((GridComboBoxExEditControl)sender).EditorValue.ToString();
            // rowIndex keys previousIndexOfAlarmType, which holds the last handled selection for
            // each alarm row.
            int rowIndex = ((GridContainer)((GridComboBoxExEditControl)sender).EditorCell.GridRow).RowIndex;
            int selectedIndex = ((GridComboBoxExEditControl)sender).SelectedIndex;
            // Work is done only when the index differs from the stored one, so a repeated event
            // for the same choice does not reset values the user has already typed.
            if (this.previousIndexOfAlarmType[rowIndex] != selectedIndex)
            {
                this.previousIndexOfAlarmType[rowIndex] = selectedIndex;
                if (((GridComboBoxExEditControl)sender).EditorCell != null)
                {
                    // colIndex is the container's Index, and it selects the alarmTableGrid row
                    // whose cells are changed below.
                    int colIndex = ((GridContainer)((GridComboBoxExEditControl)sender).EditorCell.GridRow).Index;
                    // Columns 2 to 4 hold the alarm value, hysteresis and delay, as
                    // UpdateInputTabSetting reads them. "No Alarm Action" makes them read-only
                    // with the control colour, and any other choice makes them editable.
                    if (selectedText == this.xmlResourceManager.GetMLString("TEMP_MODULE_WARNINGS_UNUSED", "No Alarm Action"))
                    {
                        // Locks and greys the three cells so that a row with no action cannot be
                        // edited.
                        for (int j = 2; j <= 4; j++)
                        {
                            ((GridRow)this.alarmTableGrid.Rows[colIndex]).Cells[j].ReadOnly = true;
                            ((GridRow)this.alarmTableGrid.Rows[colIndex]).Cells[j].CellStyles.Default.Background.Color1 =
                                SystemColors.Control;
                        }
                    }
                    else
                    {
                        // Unlocks the cells, paints them white and resets the alarm value to 0.
                        // The value is set on both the cell and its render control so that the
                        // stored value and the displayed value match.
                        for (int k = 2; k <= 4; k++)
                        {
                            ((GridRow)this.alarmTableGrid.Rows[colIndex]).Cells[k].ReadOnly = false;
                            ((GridRow)this.alarmTableGrid.Rows[colIndex]).Cells[k].CellStyles.Default.Background.Color1 =
                                Color.White;
                            ((GridRow)this.alarmTableGrid.Rows[colIndex]).Cells[2].Value = 0;
                            ((GridRow)this.alarmTableGrid.Rows[colIndex]).Cells[2].RenderControl.EditorValue = 0;
                        }

                        // An existing hysteresis is kept and pushed to the render control, unless
                        // the alarm value text is empty, in which case it becomes 1.
                        if (((GridRow)this.alarmTableGrid.Rows[colIndex]).Cells[3].Value != null)
                        {
                            if (string.IsNullOrEmpty(((GridRow)this.alarmTableGrid.Rows[colIndex]).Cells[2].Value.ToString()))
                            {
                                ((GridRow)this.alarmTableGrid.Rows[colIndex]).Cells[3].Value = 1;
                            }
                            else
                            {
                                ((GridRow)this.alarmTableGrid.Rows[colIndex]).Cells[3].RenderControl.EditorValue =
                                    ((GridRow)this.alarmTableGrid.Rows[colIndex]).Cells[3].Value.ToString();
                            }
                        }
                        else if (rdbInputTextDirectly.Checked)
                        {
                            // PICArray_Binary stays the data type unless the lookup below replaces
                            // it.
                            EnumAnalogCartridgeDataType selectedDataType = EnumAnalogCartridgeDataType.PICArray_Binary;
                            // On FC6A this also overwrites signalType with fc6aAiSignalType as a
                            // side effect.
                            if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
                            {
                                // Take signaltype, datatype value from class member directly.
                                this.signalType = this.fc6aAiSignalType;
                                selectedDataType = this.fc6aAiDataType;
                            }
                            else
                            {
                                int startAddress = 288;
                                // The data type is returned through the ref argument.
                                this.GetDataTypeForPV(startAddress, string.Empty, ref selectedDataType);
                            }

                            // PIC_10Bit and PIC_12Bit values are later stored multiplied by ten,
                            // so a default hysteresis of 0.1 is saved as 1. Other types default to
                            // 1, which is saved as 1.
                            if (selectedDataType == EnumAnalogCartridgeDataType.PIC_10Bit
                                || selectedDataType == EnumAnalogCartridgeDataType.PIC_12Bit)
                            {
                                ((GridRow)this.alarmTableGrid.Rows[colIndex]).Cells[3].Value = 0.1;
                            }
                            else
                            {
                                ((GridRow)this.alarmTableGrid.Rows[colIndex]).Cells[3].Value = 1;
                            }
                        }
                        else
                        {
                            ((GridRow)this.alarmTableGrid.Rows[colIndex]).Cells[3].Value = 1;
                        }

                        // Delay follows the same pattern as hysteresis, with a default of 0.
                        if (((GridRow)this.alarmTableGrid.Rows[colIndex]).Cells[4].Value != null)
                        {
                            if (string.IsNullOrEmpty(((GridRow)this.alarmTableGrid.Rows[colIndex]).Cells[2].Value.ToString()))
                            {
                                ((GridRow)this.alarmTableGrid.Rows[colIndex]).Cells[4].Value = 0;
                            }
                            else
                            {
                                ((GridRow)this.alarmTableGrid.Rows[colIndex]).Cells[4].RenderControl.EditorValue =
                                    ((GridRow)this.alarmTableGrid.Rows[colIndex]).Cells[4].Value.ToString();
                            }
                        }
                        else
                        {
                            ((GridRow)this.alarmTableGrid.Rows[colIndex]).Cells[4].Value = 0;
                        }
                    }

                    // Runs after both locking and unlocking, passing the chosen action text.
                    this.UpdateAlarmValueColumn(colIndex, selectedText, true);
                }
            }
        }

        /// <summary>
        /// Set Signal Type based on Analog cartridge selection.
        /// </summary>
        /// <param name="selectedIndex">Selected Index</param>
        /// <returns>Signal Type.</returns>
        private string SetAnalogInputData(int selectedIndex)
        {
            // Indexes 0 to 5 map to "AI000" through "AI005". Any other index, including -1,
            // returns string.Empty.
            string signalType = string.Empty;

            // For example, index 3 returns "AI003".
            switch (selectedIndex)
            {
                case 0:
                    signalType = "AI000";
                    break;

                case 1:
                    signalType = "AI001";
                    break;

                case 2:
                    signalType = "AI002";
                    break;

                case 3:
                    signalType = "AI003";
                    break;

                case 4:
                    signalType = "AI004";
                    break;

                case 5:
                    signalType = "AI005";
                    break;
            }

            return signalType;
        }

        /// <summary>
        /// Update Input tab combo box select index
        /// </summary>
        private void UpdateInputTabSetting()
        {
            // Data type is resolved the same way as in the alarm combo handler; it decides below
            // whether alarm values and hysteresis are multiplied by ten.
            EnumAnalogCartridgeDataType selectedDataType = EnumAnalogCartridgeDataType.PICArray_Binary;

            if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
            {
                // Take signaltype, datatype value from class member directly.
                this.signalType = this.fc6aAiSignalType;
                selectedDataType = this.fc6aAiDataType;
            }
            else
            {
                int startAddress = 288;
                this.GetDataTypeForPV(startAddress, string.Empty, ref selectedDataType);
            }

            // Records whether the direct text input option is checked; the alarm scaling below
            // depends on the same flag.
            this.pidInputConfiguration.AnalogInput = rdbInputTextDirectly.Checked;
            if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
            {
                // On FC6A an address is stored, taken from GetSelectedAddressForCmbAnalogInput,
                // instead of the raw combo index.
                this.pidInputConfiguration.CmbAnalogInput = this.GetSelectedAddressForCmbAnalogInput();
            }
            else
            {
                this.pidInputConfiguration.CmbAnalogInput = this.cmbAnalogInput.SelectedIndex;
            }

            this.pidInputConfiguration.DataRregister = this.chkDataRegisterInput.Checked;
            this.pidInputConfiguration.DataType = this.cmbDataType.SelectedIndex;
            this.pidInputConfiguration.MinValue = (int)this.diMinimum.Value;
            this.pidInputConfiguration.MaxValue = (int)this.diMaximum.Value;
            this.pidInputConfiguration.SamplingPeriod = ipSamplingPeriod.Value;
            this.pidInputConfiguration.SignalType = this.signalType;
            this.pidInputConfiguration.NodeNumberForInput = this.cmbNodeNumberInput.SelectedIndex;
            if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
            {
                // When node 0 is selected the module index is stored as is, otherwise it is stored
                // plus one. For example, node 2 with module index 1 stores 2.
                this.pidInputConfiguration.ModuleTypeForInputTab = (this.cmbNodeNumberInput.SelectedIndex == 0) ?
                    this.cmbModuleType.SelectedIndex : this.cmbModuleType.SelectedIndex + 1;
            }

            // Rows 0 and 1 of the grid give the high and low alarm values.
            if (this.rdbInputTextDirectly.Checked)
            {
                // Decimal types store the value times ten. For example, 12.3 becomes 123 and
                // IsAlarmValueDecimal becomes true. Convert.ToInt32(double) rounds to the nearest
                // integer, with ties going to the even number.
                if (EnumAnalogCartridgeDataType.PIC_10Bit == selectedDataType
                    || EnumAnalogCartridgeDataType.PIC_12Bit == selectedDataType)
                {
                    double d1 = Convert.ToDouble(((GridRow)this.alarmTableGrid.Rows[0]).Cells[2].Value);
                    this.pidInputConfiguration.HighAlarmValue = Convert.ToInt32(d1 * 10);
                    double d2 = Convert.ToDouble(((GridRow)this.alarmTableGrid.Rows[1]).Cells[2].Value);
                    this.pidInputConfiguration.LowAlarmValue = Convert.ToInt32(d2 * 10);
                    this.pidInputConfiguration.IsAlarmValueDecimal = true;
                }
                else
                {
                    // Whole-number path: Convert.ToInt32 returns 0 for a null cell value.
                    this.pidInputConfiguration.HighAlarmValue = Convert.ToInt32(((GridRow)this.alarmTableGrid.Rows[0]).Cells[2].Value);
                    this.pidInputConfiguration.LowAlarmValue = Convert.ToInt32(((GridRow)this.alarmTableGrid.Rows[1]).Cells[2].Value);
                    this.pidInputConfiguration.IsAlarmValueDecimal = false;
                }
            }
            else
            {
                // Without direct text input, values are never scaled, whatever the data type.
                this.pidInputConfiguration.HighAlarmValue = Convert.ToInt32(((GridRow)this.alarmTableGrid.Rows[0]).Cells[2].Value);
                this.pidInputConfiguration.LowAlarmValue = Convert.ToInt32(((GridRow)this.alarmTableGrid.Rows[1]).Cells[2].Value);
                this.pidInputConfiguration.IsAlarmValueDecimal = false;
            }

            // Grid rows 2 to 5 fill entries 0 to 3 of PIDTouchAlarmSettingsList through the index
            // j - 2.
            for (int j = 2; j < 6; ++j)
            {
                PIDTouchAlarmSettings pidTouchAlarmSettings = new PIDTouchAlarmSettings();
                // Alarm type is the selected index of the custom combo in column 1.
                pidTouchAlarmSettings.PIDTouchAlarmType =
                        ((CustomComboBox)((GridRow)this.alarmTableGrid.Rows[j]).Cells[1].EditControl).SelectedIndex;

                // A null value cell stores an alarm value of 0.
                if (((GridRow)this.alarmTableGrid.Rows[j]).Cells[2].Value != null)
                {
                    if (this.rdbInputTextDirectly.Checked)
                    {
                        if (EnumAnalogCartridgeDataType.PIC_10Bit == selectedDataType
                            || EnumAnalogCartridgeDataType.PIC_12Bit == selectedDataType)
                        {
                            // Example: 4.5 becomes 45.
                            var alarmValue = Convert.ToDouble(((GridRow)this.alarmTableGrid.Rows[j]).Cells[2].Value);
                            pidTouchAlarmSettings.PIDTouchAlarmValue = Convert.ToInt32(alarmValue * 10);
                        }
                        else
                        {
                            pidTouchAlarmSettings.PIDTouchAlarmValue =
                                    Convert.ToInt32(((GridRow)this.alarmTableGrid.Rows[j]).Cells[2].Value);
                        }
                    }
                    else
                    {
                        pidTouchAlarmSettings.PIDTouchAlarmValue =
                                Convert.ToInt32(((GridRow)this.alarmTableGrid.Rows[j]).Cells[2].Value);
                    }
                }
                else
                {
                    pidTouchAlarmSettings.PIDTouchAlarmValue = 0;
                }

                // Hysteresis is scaled by ten only under the direct input and data type conditions
                // below; for example, 0.5 becomes 5.
                if (this.rdbInputTextDirectly.Checked)
                {
                    // On FC6A this branch is always taken when direct input is checked; otherwise
                    // the analog input combo index decides.
                    if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType) ||
                        (!GlobalFunctions.IsFC6A(GlobalFunctions.PLCType) && this.cmbAnalogInput.SelectedIndex == 2 ||
                        this.cmbAnalogInput.SelectedIndex == 3 || this.cmbAnalogInput.SelectedIndex == 4 || this.cmbAnalogInput.SelectedIndex == 5))
                    {
                        if (EnumAnalogCartridgeDataType.PIC_10Bit == selectedDataType
                            || EnumAnalogCartridgeDataType.PIC_12Bit == selectedDataType)
                        {
                            if (((GridRow)this.alarmTableGrid.Rows[j]).Cells[3].Value == null)
                            {
                                // A null hysteresis cell stores 1 in every branch.
                                pidTouchAlarmSettings.PIDTouchHysteresis = 1;
                            }
                            else
                            {
                                // Reads through decimal, so the multiply by ten is exact before
                                // rounding to int.
                                var hysteresis = Convert.ToDecimal(((GridRow)this.alarmTableGrid.Rows[j]).Cells[3].Value);
                                pidTouchAlarmSettings.PIDTouchHysteresis = Convert.ToInt32(hysteresis * 10);
                            }

                            // IsHysteresisDecimal is rewritten on each loop pass, so the pass for
                            // the last row decides its final value.
                            this.pidInputConfiguration.IsHysteresisDecimal = true;
                        }
                        else
                        {
                            if (((GridRow)this.alarmTableGrid.Rows[j]).Cells[3].Value == null)
                            {
                                pidTouchAlarmSettings.PIDTouchHysteresis = 1;
                            }
                            else
                            {
                                pidTouchAlarmSettings.PIDTouchHysteresis =
                                    Convert.ToInt32(((GridRow)this.alarmTableGrid.Rows[j]).Cells[3].Value);
                            }

                            this.pidInputConfiguration.IsHysteresisDecimal = false;
                        }
                    }
                    else
                    {
                        if (((GridRow)this.alarmTableGrid.Rows[j]).Cells[3].Value == null)
                        {
                            pidTouchAlarmSettings.PIDTouchHysteresis = 1;
                        }
                        else
                        {
                            pidTouchAlarmSettings.PIDTouchHysteresis =
                                Convert.ToInt32(((GridRow)this.alarmTableGrid.Rows[j]).Cells[3].Value);
                        }

                        this.pidInputConfiguration.IsHysteresisDecimal = false;
                    }
                }
                else
                {
                    if (((GridRow)this.alarmTableGrid.Rows[j]).Cells[3].Value == null)
                    {
                        pidTouchAlarmSettings.PIDTouchHysteresis = 1;
                    }
                    else
                    {
                        pidTouchAlarmSettings.PIDTouchHysteresis =
                            Convert.ToInt32(((GridRow)this.alarmTableGrid.Rows[j]).Cells[3].Value);
                    }

                    this.pidInputConfiguration.IsHysteresisDecimal = false;
                }

                // A null delay leaves PIDTouchDelay at the value a new PIDTouchAlarmSettings has.
                // The cast unboxes, so the cell must hold a boxed int.
                if (((GridRow)this.alarmTableGrid.Rows[j]).Cells[4].Value != null)
                {
                    pidTouchAlarmSettings.PIDTouchDelay = (int)((GridRow)this.alarmTableGrid.Rows[j]).Cells[4].Value;
                }

                // Replaces the list entry with a new object on each call.
                this.pidInputConfiguration.PIDTouchAlarmSettingsList[j - 2] = pidTouchAlarmSettings;
            }

            // Runs last so that the min/max limits reflect the input settings just stored.
            this.GetMinMaxValueForInput();
        }

        /// <summary>
        /// GetMinMaxValueForInput
        /// </summary>
        private void GetMinMaxValueForInput()
        {
            // FC6A uses its own assignment. Other PLCs proceed only when an analog input item is
            // selected, because SelectedIndex -1 means SelectedItem has nothing to read.
            if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
            {
                this.AssignAnalogInputMinMaxValuesForFC6A();
            }
            else if (this.cmbAnalogInput.SelectedIndex != -1)
            {
                EnumAnalogCartridgeDataType selectedDataType = EnumAnalogCartridgeDataType.PICArray_Binary;
                // The selected item's text identifies the analog input for the min/max lookup.
                string analogInputValue = this.cmbAnalogInput.SelectedItem.ToString();
                int startAddress = 288;
                string selectedAddress = string.Empty;
                // selectedDataType and selectedAddress are filled through ref, but this method
                // discards both.
                this.AssignMinMaxAnalogCartridgeValueForInput(
                    ref selectedDataType,
                    analogInputValue,
                    startAddress,
                    ref selectedAddress);
            }
        }

        /// <summary>
        /// Set default control values for the selected operation mode.
        /// </summary>
        private void SetOperationModeMaskConditionValue(ref PIDTouchControlSetting pidControlConfiguration)
        {
            // Each of modes 1, 2 and 3 writes a fixed set of defaults, and any other index leaves
            // the settings unchanged. Mode 1 sets all four fields, mode 2 only the derivative time
            // and gain, and mode 3 only the integral time and anti-reset windup.
            if (this.cmbOperationMode.SelectedIndex == 1)
            {
                pidControlConfiguration.IntegralTime = 20.0;
                pidControlConfiguration.DerivativeTime = 5.0;
                pidControlConfiguration.DerivativeGain = 20;
                pidControlConfiguration.AntiRestWindup = 50;
            }

            // For example, mode 2 sets DerivativeTime to 5.0 and DerivativeGain to 20 but leaves
            // IntegralTime as it was.
            if (this.cmbOperationMode.SelectedIndex == 2)
            {
                pidControlConfiguration.DerivativeTime = 5.0;
                pidControlConfiguration.DerivativeGain = 20;
            }

            if (this.cmbOperationMode.SelectedIndex == 3)
            {
                pidControlConfiguration.IntegralTime = 20.0;
                pidControlConfiguration.AntiRestWindup = 50;
            }
        }
        #endregion
    }
}
