/*
 * Reconfigures the PID dialog's numeric inputs and their range texts when the analog data type or
 * input mode changes; they cover the alarm table's hysteresis column, the AT bias input and the
 * set point input. Each Update method first picks one-decimal mode or integer mode, and
 * one-decimal mode requires direct text input. Helpers then apply limits, increments, default
 * values and display formats, and build labels or column headers from localized range formats. The
 * hysteresis header reads its limits from the shared hysteriesValueControl field, which the row
 * loop leaves set to the last row it configured.
 */
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.SuperGrid;
using DevComponents.Editors;
using System;
using System.Windows.Forms;
using WindLDR.DialogManager;
using WindLDR.Globals;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using Enums = WindLDR.Globals.Enums;

namespace WindLDR.DialogManager
{
    public partial class PIDInstructionFT1ATouchDialog : Form
    {
        /// <summary>
        /// Applies to column 3 of alarm rows 2 through 5, four rows in all; the header is rewritten
        /// after the loop from whichever limits hysteriesValueControl holds at that point.
        /// </summary>
        private void UpdateHysteresiesColumn(Enums.EnumAnalogCartridgeDataType dataType, string alarmType)
        {
            // Returns early while the grid does not exist yet, so the method can be called before
            // it is built.
            if (alarmTableGrid == null)
                return;
            for (int index = 2; index <= 5; index++)
            {
                // The alarm type is compared with localized text, so this branch only matches when
                // both strings come from the same resource entry; for "no alarm" rows the cell is
                // just cleared and its editor is left as it was.
                if (alarmType == xmlResourceManager.GetMLString("TEMP_MODULE_WARNINGS_UNUSED", "No Alarm Action"))
                {
                    ((GridRow)alarmTableGrid.Rows[index]).Cells[3].Value = null;
                }
                else
                {
                    // The editor type is assigned before EditControl is read, because the cast on
                    // the next lines depends on that editor being a numeric up-down control.
                    this.gridCell = ((GridRow)alarmTableGrid.Rows[index]).Cells[3];
                    this.gridCell.EditorType = typeof(GridNumericUpDownEditControl);
                    this.hysteriesValueControl = (GridNumericUpDownEditControl)this.gridCell.EditControl;
                    if (rdbInputTextDirectly.Checked)
                    {
                        #region allow decimal point
                        // One decimal is used only when the PLC is FC6A or the analog input index
                        // is 2 or higher, and the type is a thermocouple type. For example, a
                        // non-FC6A PLC with index 0 goes to integer mode, while an FC6A with
                        // TC_J_K_T_F gets 0.1 to 6553.5.
                        if ((GlobalFunctions.IsFC6A(GlobalFunctions.PLCType) || (cmbAnalogInput.SelectedIndex != 0 && cmbAnalogInput.SelectedIndex != 1)) && (dataType == Enums.EnumAnalogCartridgeDataType.TC_J_K_T || dataType == Enums.EnumAnalogCartridgeDataType.TC_J_K_T_F))
                        {
                            ((GridRow)alarmTableGrid.Rows[index]).Cells[3].EditorType = typeof(GridNumericUpDownEditControl);
                            // 6553.5 equals 65535 / 10, the integer-mode maximum shifted by one
                            // decimal place.
                            this.hysteriesValueControl.Minimum = Convert.ToDecimal(0.1);
                            this.hysteriesValueControl.Maximum = Convert.ToDecimal(6553.5);
                            this.hysteriesValueControl.DecimalPlaces = 1;
                            this.hysteriesValueControl.Increment = Convert.ToDecimal(0.1);
                            ((GridDoubleInputEditControl)((GridRow)alarmTableGrid.Rows[index]).Cells[3].RenderControl).DisplayFormat = "0.0";
                            //Set value to min value.
                            if (((GridRow)alarmTableGrid.Rows[index]).Cells[3].Value != null)
                            {
                                ((GridRow)alarmTableGrid.Rows[index]).Cells[3].Value = 0.1;

                                // The value is reset to the 0.1 minimum only when the cell already
                                // held a value, so empty cells stay empty.
                                this.hysteriesValueControl.Value = Convert.ToDecimal(0.1);
                            }
                        }
                        else
                        {
                            // Non-thermocouple types, and the first two inputs on non-FC6A PLCs,
                            // fall back to whole numbers.
                            UpdateHysteresiesValuesForInt(index);
                        }
                        #endregion
                    }
                    else
                        UpdateHysteresiesValuesForInt(index);
                }
            }

            // With data-register input checked, the header uses the generic unitless range format
            // whatever the data type. With integer limits and the format's default text, it would
            // read "Hysteresis (1 to 65535)".
            if (chkDataRegisterInput.Checked)
            {
                string format = xmlResourceManager.GetMLString("TEMP_MODULE_WARNINGS_SUKIMA", "Hysteresis") + " " + xmlResourceManager.GetMLString("IDS_CONSTANT_RANGE_FORMAT");

                alarmTableGrid.Columns[3].HeaderText = string.Format(format, this.hysteriesValueControl.Minimum, this.hysteriesValueControl.Maximum);
            }
            else if (dataType == Enums.EnumAnalogCartridgeDataType.Integer || dataType == Enums.EnumAnalogCartridgeDataType.FloatingPoint || dataType == Enums.EnumAnalogCartridgeDataType.Temp1Wire)
            {
                string format = xmlResourceManager.GetMLString("TEMP_MODULE_WARNINGS_SUKIMA", "Hysteresis") + " " + xmlResourceManager.GetMLString("IDS_CONSTANT_RANGE_FORMAT");
                alarmTableGrid.Columns[3].HeaderText = string.Format(format, this.hysteriesValueControl.Minimum, this.hysteriesValueControl.Maximum);
            }
            else if (dataType == Enums.EnumAnalogCartridgeDataType.TC_J_K_T)
            {
                // Thermocouple types get a unit-suffixed format, °C here and °F for TC_J_K_T_F;
                // RTD gets the ohm format. A data type that matches no branch leaves the header
                // unchanged.
                string format = xmlResourceManager.GetMLString("TEMP_MODULE_WARNINGS_SUKIMA", "Hysteresis") + " " + xmlResourceManager.GetMLString("TEMP_MODULE_RANGE_C_UNIT");
                alarmTableGrid.Columns[3].HeaderText = string.Format(format, this.hysteriesValueControl.Minimum, this.hysteriesValueControl.Maximum);
            }
            else if (dataType == Enums.EnumAnalogCartridgeDataType.TC_J_K_T_F)
            {
                string format = xmlResourceManager.GetMLString("TEMP_MODULE_WARNINGS_SUKIMA", "Hysteresis") + " " + xmlResourceManager.GetMLString("TEMP_MODULE_RANGE_F_UNIT");
                alarmTableGrid.Columns[3].HeaderText = string.Format(format, this.hysteriesValueControl.Minimum, this.hysteriesValueControl.Maximum);
            }
            else if (dataType == Enums.EnumAnalogCartridgeDataType.RTD)
            {
                string format = xmlResourceManager.GetMLString("TEMP_MODULE_WARNINGS_SUKIMA", "Hysteresis") + " " + xmlResourceManager.GetMLString("ANALOG_MODULE_RANGE_OHM_UNIT_0");
                alarmTableGrid.Columns[3].HeaderText = string.Format(format, this.hysteriesValueControl.Minimum, this.hysteriesValueControl.Maximum);
            }
        }

        /// <summary>
        /// Switches one alarm row's hysteresis cell to an integer editor limited to 1 through
        /// 65535, and mirrors those limits into hysteriesValueControl so the header can read them.
        /// </summary>
        private void UpdateHysteresiesValuesForInt(int index)
        {
            ((GridRow)alarmTableGrid.Rows[index]).Cells[3].EditorType = typeof(GridIntegerInputEditControl);
            // The chained assignment sets the integer editor's limit first, then copies the same
            // number into the shared up-down control.
            this.hysteriesValueControl.Minimum = ((GridIntegerInputEditControl)((GridRow)alarmTableGrid.Rows[index]).Cells[3].EditControl).MinValue = 1;
            this.hysteriesValueControl.Maximum = ((GridIntegerInputEditControl)((GridRow)alarmTableGrid.Rows[index]).Cells[3].EditControl).MaxValue = 65535;
            this.hysteriesValueControl.Increment = 1;

            //Set value to min value.
            if (((GridRow)alarmTableGrid.Rows[index]).Cells[3].Value != null)
            {
                ((GridRow)alarmTableGrid.Rows[index]).Cells[3].Value = 1;
            }

            // Unlike the decimal branch, the shared control's value is reset to 1 even when the
            // cell is empty.
            this.hysteriesValueControl.Value = 1;

            this.hysteriesValueControl.DecimalPlaces = 0;
            ((GridDoubleInputEditControl)((GridRow)alarmTableGrid.Rows[index]).Cells[3].RenderControl).DisplayFormat = "0";
        }

        /// <summary>
        /// Sets the AT bias input's range, step, format and default value, and the range label
        /// beside it, from the same decimal test that the hysteresis column uses.
        /// </summary>
        private void UpdateATBiasRange(Enums.EnumAnalogCartridgeDataType dataType)
        {
            // In edit mode a disabled input is left alone, so the reset to 20 below does not
            // replace the value shown.
            if (!this.ipATBais.Enabled && this.isInEditMode)
                return;
            if (this.rdbInputTextDirectly.Checked)
            {
                #region allow decimal point
                // This is the negation of the hysteresis decimal test: integer mode unless the PLC
                // is FC6A or the input index is at least 2, and the type is a thermocouple type.
                if ((!GlobalFunctions.IsFC6A(GlobalFunctions.PLCType) && (cmbAnalogInput.SelectedIndex == 0 || cmbAnalogInput.SelectedIndex == 1)) || (dataType != Enums.EnumAnalogCartridgeDataType.TC_J_K_T && dataType != Enums.EnumAnalogCartridgeDataType.TC_J_K_T_F))
                {
                    this.SetATBiasDisplayFormatWithoutDecimalPoint();
                }
                else
                {
                    this.ipATBais.DisplayFormat = "0.0";
                    this.ipATBais.MinValue = 0.0;
                    this.ipATBais.MaxValue = 6553.5;
                    this.ipATBais.Increment = 0.1;
                    // The default of 20 is applied every time the range is recomputed, in both
                    // modes.
                    this.ipATBais.Value = 20.0;
                    if (dataType == Enums.EnumAnalogCartridgeDataType.TC_J_K_T)
                        this.lblATBaisRange.Text = string.Format(xmlResourceManager.GetMLString("TEMP_MODULE_RANGE_C_UNIT", "({0:0.0} to {1:0.0}) °C"), (object)0.0, (object)6553.5);
                    else
                        this.lblATBaisRange.Text = string.Format(xmlResourceManager.GetMLString("TEMP_MODULE_RANGE_F_UNIT", "({0:0.0} to {1:0.0}) °F"), (object)0.0, (object)6553.5);
                }
                #endregion

            }
            else
                this.SetATBiasDisplayFormatWithoutDecimalPoint();
        }

        /// <summary>
        /// Integer mode for AT bias: whole numbers 0 through 65535 with a step of 1, and a label
        /// without a unit.
        /// </summary>
        private void SetATBiasDisplayFormatWithoutDecimalPoint()
        {
            ipATBais.DisplayFormat = "0";
            ipATBais.MinValue = 0.0;
            ipATBais.MaxValue = 65535.0;
            ipATBais.Increment = 1.0;
            ipATBais.Value = 20.0;
            this.lblATBaisRange.Text = string.Format(xmlResourceManager.GetMLString("IDS_CONSTANT_RANGE_FORMAT", "({0} to {1})"), (object)0, (object)65535);
        }

        /// <summary>
        /// The set point's limits depend on the input mode. Indirect input uses the diMinimum and
        /// diMaximum values truncated to int, while direct input depends on the PLC, the input
        /// index and the data type.
        /// </summary>
        private void UpdateSPRange(Enums.EnumAnalogCartridgeDataType dataType)
        {
            if (!this.ipSetPointControl.Enabled && this.isInEditMode)
                return;
            if (this.rdbInputTextDirectly.Checked)
            {
                #region allow decimal point
                // Unlike the other two methods, this case ignores the data type and always uses 0
                // to 1000.
                if ((!GlobalFunctions.IsFC6A(GlobalFunctions.PLCType) && (cmbAnalogInput.SelectedIndex == 0 || cmbAnalogInput.SelectedIndex == 1)))
                {
                    SetSPDisplayFormatWithoutDecimalPoint(0, 1000);
                }
                else if (dataType == Enums.EnumAnalogCartridgeDataType.TC_J_K_T || dataType == Enums.EnumAnalogCartridgeDataType.TC_J_K_T_F)
                {
                    // Thermocouple types use the cartridge limits with one decimal and a
                    // temperature unit; other types use the same limits as whole numbers.
                    this.SetSPDisplayFormatWithDecimalPoint(dataType, this.minAnalogCartridgeValue, this.maxAnalogCartridgeValue);
                }
                else
                {
                    SetSPDisplayFormatWithoutDecimalPoint(this.minAnalogCartridgeValue, this.maxAnalogCartridgeValue);
                }
                #endregion
            }
            else
                SetSPDisplayFormatWithoutDecimalPoint((int)this.diMinimum.Value, (int)this.diMaximum.Value);
        }

        /// <summary>
        /// Sets whole-number set point limits, a step of 1 and a default of 400, and labels the
        /// range without a unit.
        /// </summary>
        private void SetSPDisplayFormatWithoutDecimalPoint(int min, int max)
        {
            ipSetPointControl.DisplayFormat = "0";
            ipSetPointControl.MinValue = min;
            ipSetPointControl.MaxValue = max;
            ipSetPointControl.Increment = 1.0;
            ipSetPointControl.Value = 400.0;
            this.lblPidSetPointRange.Text = string.Format(xmlResourceManager.GetMLString("IDS_CONSTANT_RANGE_FORMAT", "({0} to {1})"), (object)min, (object)max);
        }

        /// <summary>
        /// Called only for the two thermocouple types, so any type other than TC_J_K_T gets the °F
        /// label; the default here is 40.0 with a step of 0.1.
        /// </summary>
        private void SetSPDisplayFormatWithDecimalPoint(Enums.EnumAnalogCartridgeDataType dataType, double min, double max)
        {
            ipSetPointControl.DisplayFormat = "0.0";
            ipSetPointControl.MinValue = min;
            ipSetPointControl.MaxValue = max;
            ipSetPointControl.Increment = 0.1;
            ipSetPointControl.Value = 40.0;
            if (dataType == Enums.EnumAnalogCartridgeDataType.TC_J_K_T)
                this.lblPidSetPointRange.Text = string.Format(xmlResourceManager.GetMLString("TEMP_MODULE_RANGE_C_UNIT", "({0:0.0} to {1:0.0}) °C"), (object)min, (object)max);
            else
                this.lblPidSetPointRange.Text = string.Format(xmlResourceManager.GetMLString("TEMP_MODULE_RANGE_F_UNIT", "({0:0.0} to {1:0.0}) °F"), (object)min, (object)max);
        }
    }
}
