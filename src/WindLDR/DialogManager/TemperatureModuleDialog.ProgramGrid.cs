/*
 * Handles the per-channel program grids of the temperature module dialog, whose rows are control
 * settings and whose columns from Col.STEP0 through column 11 are program steps.
 * GetProgramModeParameterRange sets the allowed range for each row. The range-string helpers turn
 * that range into the text of the range column, CheckProgramGridCellValueRange tests single cells
 * against it, and ValidateProgramGrid walks the steps until the first bad cell. ProgramGridCanEdit
 * decides which cells are open from other cells, the alarm grid and the heating/cooling and heater
 * alarm switches, and the color methods paint that decision. SetProgramGridToBlock copies one step
 * column into a short array, while the heater alarm row can be removed and re-added with its
 * values held in heaterAlarmCH0 and heaterAlarmCH1 in between.
 */
#region Using directives
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar.SuperGrid;
using DevComponents.Editors;
using System.Text.RegularExpressions;
using System.Collections.Generic;
using System.Drawing;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Functions;
#endregion Using derivectives

#region project using
using WindLDR.CommonInterfaces;
#endregion project using

namespace WindLDR.DialogManager
{
    public partial class TemperatureModuleDialog : Form
    {
        /// <summary>
        /// Fixed limits fed to GetProgramModeParameterRange. CoolingProportionalBandMax (10) is
        /// also the factor that scales a heater alarm value before it is stored as a short, and
        /// ProgramWaitTimeAnalogMax (1000) also caps the proportional band for decimal or analog
        /// input.
        /// </summary>
        const double ProgramModeTimeMax = 6000.0;
        const double ProgramWaitTimeAnalogMax = 1000.0;
        const double IntegralDerivativeMax = 10000.0;
        const double CoolingProportionalBandMax = 10;
        const double OverlapDeadbandMax = 200.0;
        const double OverlapDeadbandAnalogMin = -2000.0;
        const double OverlapDeadbandAnalogMax = 2000.0;
        const double HeaterAlarmMax = 50.0;

        /// <summary>
        /// When false, the heater alarm cells are read-only and skipped by ValidateProgramGrid, and
        /// HeaterAlarmInProgramGridToBlockCH1 takes its value from heaterAlarmCH1 instead of the
        /// grid.
        /// </summary>
        bool heaterAlarmEnabled = false;

        #region UI Controls.
        /// <summary>
        /// Program grids of the two channels; only the CH0 grid has its cooling proportional band
        /// and overlap/deadband rows painted, checked and written to the block, and the heater
        /// alarm row index differs between the two.
        /// </summary>
        private DataGridViewX grdProgramCH0;
        private DataGridViewX grdProgramCH1;
        /// <summary>
        /// Unit labels whose text UpdateProgramGridRangeColumn copies into the range column; there
        /// is no CH1 overlap label because that row is only filled for CH0.
        /// </summary>
        private LabelX lblSetPointCH0Unit;
        private LabelX lblProportionalSettingCH0Unit;
        private LabelX lblOverlapCH0Unit;
        private LabelX lblProportionalSettingCH1Unit;
        private LabelX lblSetPointCH1Unit;
        #endregion


        // stores heater alarm inputs while the heater alarm row is removed

        private void HeaterAlarmInProgramGridToBlockCH1(int col, short[] values)
        {
            // Writes the CH1 heater alarm for step column col into values[16]. While
            // heaterAlarmEnabled is set, row 18 of the CH1 grid is checked without messages, so
            // building a block never pops up a dialog. A valid entry is scaled by
            // CoolingProportionalBandMax (10) and truncated by the short cast, e.g. 12.37 becomes
            // 123, while a bad one falls back to element 16 of defaultSettings.Block10. With the
            // row removed, the value saved in heaterAlarmCH1 is used, and one outside
            // 0..HeaterAlarmMax leaves 0, e.g. a saved 60 writes 0.
            short value = 0;
            if (heaterAlarmEnabled)
            {
                if (CheckProgramGridCellValueRange(Channel.CH1, 18, col, false))
                {
                    value = (short)(GetProgramGridValue(Channel.CH1, col, 18) * CoolingProportionalBandMax);
                }
                else
                {
                    value = defaultSettings.Block10[16];
                }
            }
            else
            {
                if (0 <= heaterAlarmCH1[col] && heaterAlarmCH1[col] <= HeaterAlarmMax)
                {
                    value = (short)(heaterAlarmCH1[col] * CoolingProportionalBandMax);
                }
            }

            values[16] = value;
        }

        /// <summary>
        /// Fills the values array for the single step column col by running the per-setting writers
        /// in the order below. Only CH0 also writes the cooling proportional band and
        /// overlap/deadband, and each channel has its own heater alarm writer, the CH1 one writing
        /// values[16].
        /// </summary>
        private void SetProgramGridToBlock(DataGridViewX grid, int col, short[] values, Channel channel)
        {
            // For all control mode
            SetPointInProgramGridToBlock(col, values, channel);
            StepTimeInProgramGridToBlock(col, values, channel);
            WaitSettingInProgramGridToBlock(col, values, channel);
            ProportionalBandInProgramGridToBlock(col, values, channel);
            IntegralTimeInProgramGridToBlock(col, values, channel);
            DerivativeTimeInProgramGridToBlock(col, values, channel);
            ARWInProgramGridToBlock(col, values, channel);
            OutputRateOfChangeInProgramGridToBlock(col, values, channel);
            AlarmSettingInProgramGridToBlock(col, values, channel);
            OutputHighLimitInProgramGridToBlock(col, values, channel);
            OutputLowLimitInProgramGridToBlock(col, values, channel);

            if (channel == Channel.CH0)
            {
                // For CH0 only
                CoolingProportionalBandInProgramGridToBlock(col, values, channel);
                OverlapInProgramGridToBlock(col, values, channel);
            }

            // Heater alarm available for both channels
            if (channel == Channel.CH0)
            {
                HeaterAlarmInProgramGridToBlockCH0(col, values);
            }
            else
            {
                HeaterAlarmInProgramGridToBlockCH1(col, values);
            }
        }

        /// <summary>
        /// Rewrites the read-only range column of one channel's grid from the current unit labels,
        /// combo selections and alarm types. It reflects only the state at the time of the call, so
        /// it has to run again after any of those change. CH1 gets no cooling band or overlap text,
        /// and the time, I, D, ARW, output rate and output limit texts are not passed through
        /// ConvertDecimalPoint.
        /// </summary>
        private void UpdateProgramGridRangeColumn(Channel channel)
        {
            DataGridViewX grid = GetProgramGrid(channel);

            if (channel == Channel.CH0)
            {
                grid.Rows[Row.PROGRAM_SETPOINT].Cells[Col.RANGE_COL].Value = GlobalFunctions.ConvertDecimalPoint(this.lblSetPointCH0Unit.Text);
                grid.Rows[Row.PROGRAM_PROPORTIONAL].Cells[Col.RANGE_COL].Value = GlobalFunctions.ConvertDecimalPoint(this.lblProportionalSettingCH0Unit.Text);
                grid.Rows[Row.PROGRAM_COOL_P_BAND].Cells[Col.RANGE_COL].Value = GlobalFunctions.ConvertDecimalPoint(GetCoolingProportionalBandRangeString(Channel.CH0));
                grid.Rows[Row.PROGRAM_OVERLAP_DEADBAND].Cells[Col.RANGE_COL].Value = GlobalFunctions.ConvertDecimalPoint(this.lblOverlapCH0Unit.Text);
            }
            else // channel == Channel.CH1
            {
                grid.Rows[Row.PROGRAM_SETPOINT].Cells[Col.RANGE_COL].Value = GlobalFunctions.ConvertDecimalPoint(this.lblSetPointCH1Unit.Text);
                grid.Rows[Row.PROGRAM_PROPORTIONAL].Cells[Col.RANGE_COL].Value = GlobalFunctions.ConvertDecimalPoint(this.lblProportionalSettingCH1Unit.Text);
            }

            grid.Rows[Row.PROGRAM_TIME].Cells[Col.RANGE_COL].Value = GetTimeValueRangeString(channel);
            grid.Rows[Row.PROGRAM_WAIT].Cells[Col.RANGE_COL].Value = GlobalFunctions.ConvertDecimalPoint(GetWaitValueRangeString(channel));
            grid.Rows[Row.PROGRAM_I_SETTING].Cells[Col.RANGE_COL].Value = xmlResourceManager.GetMLString("TEMP_MODULE_D_TIME_UNIT");
            grid.Rows[Row.PROGRAM_D_SETTING].Cells[Col.RANGE_COL].Value = xmlResourceManager.GetMLString("TEMP_MODULE_D_TIME_UNIT");
            grid.Rows[Row.PROGRAM_ARW].Cells[Col.RANGE_COL].Value = xmlResourceManager.GetMLString("TEMP_MODULE_ARW_UNIT");
            grid.Rows[Row.PROGRAM_OUTPUT_RATE].Cells[Col.RANGE_COL].Value = xmlResourceManager.GetMLString("TEMP_MODULE_OUT_RATE_CHANGE_UNIT"); ;

            // Refresh program grid alarm entries range cells
            for (int alarmIdx = 0; alarmIdx < Items.NUM_OF_ALARMS; alarmIdx++)
            {
                // Program grid row PROGRAM_ALARM1 + alarmIdx takes its range from the type chosen
                // in alarm grid row alarmIdx.
                Alarm type = GetAlarmType(GetAlarmGrid(channel), alarmIdx);
                this.GetProgramGrid(channel).Rows[Row.PROGRAM_ALARM1 + alarmIdx].Cells[Col.RANGE_COL].Value = GlobalFunctions.ConvertDecimalPoint(GetAlarmValuePresetRangeString(channel, type));
            }

            grid.Rows[Row.PROGRAM_OUT_HIGH_LIMIT].Cells[Col.RANGE_COL].Value = GetOutputHighLimitForProgamControlRangeString(channel);
            grid.Rows[Row.PROGRAM_OUT_LOW_LIMIT].Cells[Col.RANGE_COL].Value = GetOutputLowLimitForProgamControlRangeString(channel);
        }

        /// <summary>
        /// Appends one row to each grid and then addresses it through Row.PROGRAM_HEATER_ALARM and
        /// Row.PROGRAM_HEATER_ALARM_CH1, so those indexes must equal the new last row of each grid
        /// and the row must be absent beforehand; a second call appends another row. The first two
        /// cells get the system control color, and the step cells are refilled from the values
        /// RemoveHeaterAlarmFromProgramGrid saved.
        /// </summary>
        private void AddHeaterAlarmToProgramGrid()
        {
            this.grdProgramCH0.Rows.Add();
            this.grdProgramCH1.Rows.Add();
            this.grdProgramCH0.Rows[Row.PROGRAM_HEATER_ALARM].Cells[0].Style.BackColor = SystemColors.Control;
            this.grdProgramCH0.Rows[Row.PROGRAM_HEATER_ALARM].Cells[1].Style.BackColor = SystemColors.Control;
            this.grdProgramCH1.Rows[Row.PROGRAM_HEATER_ALARM_CH1].Cells[0].Style.BackColor = SystemColors.Control;
            this.grdProgramCH1.Rows[Row.PROGRAM_HEATER_ALARM_CH1].Cells[1].Style.BackColor = SystemColors.Control;
            this.grdProgramCH0.Rows[Row.PROGRAM_HEATER_ALARM].Cells[Col.PATTERN].Value = xmlResourceManager.GetMLString("TEMP_MODULE_HEATER_WARNING_1");
            this.grdProgramCH0.Rows[Row.PROGRAM_HEATER_ALARM].Cells[Col.RANGE_COL].Value = xmlResourceManager.GetMLString("TEMP_MODULE_HEATER_ALARM_UNIT");
            this.grdProgramCH1.Rows[Row.PROGRAM_HEATER_ALARM_CH1].Cells[Col.PATTERN].Value = xmlResourceManager.GetMLString("TEMP_MODULE_HEATER_WARNING_1");
            this.grdProgramCH1.Rows[Row.PROGRAM_HEATER_ALARM_CH1].Cells[Col.RANGE_COL].Value = xmlResourceManager.GetMLString("TEMP_MODULE_HEATER_ALARM_UNIT");

            // heaterAlarmCH0 and heaterAlarmCH1 are indexed by grid column, not by step number, so
            // they need entries up to index 11.
            for(int col = Col.STEP0; col <= 11; ++col)
            {
                this.grdProgramCH0.Rows[Row.PROGRAM_HEATER_ALARM].Cells[col].Value = heaterAlarmCH0[col];
                this.grdProgramCH1.Rows[Row.PROGRAM_HEATER_ALARM_CH1].Cells[col].Value = heaterAlarmCH1[col];
            }
        }

        /// <summary>
        /// Copies the step cells into heaterAlarmCH0 and heaterAlarmCH1 before the rows are
        /// deleted; saving afterwards would find nothing to read. A cell that does not parse is
        /// stored as 0.0, so AddHeaterAlarmToProgramGrid later restores 0 for it.
        /// </summary>
        private void RemoveHeaterAlarmFromProgramGrid()
        {
            // Before removing, save the value from grid
            double value;
            for (int col = Col.STEP0; col <= 11; ++col)
            {
                value = 0.0;
                // TryParse also sets value to 0 on failure, so the preset 0.0 and a failed parse
                // give the same result.
                double.TryParse(this.grdProgramCH0.Rows[Row.PROGRAM_HEATER_ALARM].Cells[col].Value.ToString(), out value);
                heaterAlarmCH0[col] = value;

                value = 0.0;
                double.TryParse(this.grdProgramCH1.Rows[Row.PROGRAM_HEATER_ALARM_CH1].Cells[col].Value.ToString(), out value);
                heaterAlarmCH1[col] = value;
            }

            // Both removals use fixed indexes, so the heater alarm row must be present in both
            // grids when this runs.
            this.grdProgramCH0.Rows.RemoveAt(Row.PROGRAM_HEATER_ALARM);
            this.grdProgramCH1.Rows.RemoveAt(Row.PROGRAM_HEATER_ALARM_CH1);
        }

        /// <summary>
        /// Switches the label and the proportional row name between band and gain wording.
        /// SelectedIndex 0 means band, the same test GetProgramModeParameterRange uses to pick the
        /// 0..1000 or 0..10000 band range over the 0..100 gain range.
        /// </summary>
        private void ChangeProportionalTermLabel(Channel channel)
        {
            LabelX labelPropotional = GetProportionalSetting(channel);
            ComboBoxEx proportionalSelection = GetProportionalSelectionComboBox(channel);
            DataGridViewX program = GetProgramGrid(channel);

            if (proportionalSelection.SelectedIndex == 0)
            {
                labelPropotional.Text = xmlResourceManager.GetMLString("TEMP_MODULE_CTRL_P_BAND_1");
                program.Rows[Row.PROGRAM_PROPORTIONAL].Cells[Col.PATTERN].Value = xmlResourceManager.GetMLString("TEMP_MODULE_CTRL_P_BAND");
            }
            else
            {
                labelPropotional.Text = xmlResourceManager.GetMLString("TEMP_MODULE_CTRL_P_GAIN_1");
                program.Rows[Row.PROGRAM_PROPORTIONAL].Cells[Col.PATTERN].Value = xmlResourceManager.GetMLString("TEMP_MODULE_CTRL_P_GAIN");
            }
        }

        /// <summary>
        /// Key filter for grid editing: digits, '.', '-', ',' and backspace pass, and any other
        /// character, including other control characters, is marked handled so it never reaches the
        /// cell. Only single keystrokes are filtered, so text such as "1-2" can still be typed and
        /// is rejected later by CheckAndParseDoubleValue.
        /// </summary>
        private void GridKeyPress(DataGridViewX grid, KeyPressEventArgs e)
        {
            string str = new string(new char[] { e.KeyChar });
            Regex reg = new Regex("([0-9]|\\.|-|,)");
            if (e.KeyChar != Convert.ToChar(8))        //Convert.ToChar(8) = Back Space
            {
                e.Handled = !reg.IsMatch(str);
            }
        }

        /// <summary>
        /// Returns false and leaves value 0 when the text is not a number, and shows the
        /// invalid-entry message only if showError is set. It checks no range.
        /// </summary>
        private bool CheckAndParseDoubleValue(string cellString, out double value, bool showError)
        {
            bool valid = true;

            if (!double.TryParse(cellString, out value))
            {
                if (showError)
                {
                    MessageBox.Show(xmlResourceManager.GetMLString("ENTERED_VALUE_INVALID"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                valid = false;
            }

            return valid;
        }

        /// <summary>
        /// Reads a step cell as a number and turns a null cell or unparsable text into 0.0, so
        /// ProgramGridCanEdit treats an empty proportional cell the same as an entered 0. The step
        /// (column) argument comes before the row.
        /// </summary>
        private double GetProgramGridValue(Channel channel, int step, int row)
        {
            DataGridViewX program = GetProgramGrid(channel);
            string value = string.Empty;
            if (program.Rows[row].Cells[step].Value != null)
            {
                value = program.Rows[row].Cells[step].Value.ToString();
            }
            // The initial double.MinValue is always replaced, because TryParse writes its out
            // parameter on both success and failure.
            double ret = double.MinValue;
            if (!double.TryParse(value, out ret))
            {
                ret = 0.0;
            }
            return ret;
        }

        /// <summary>
        /// Parses cellString and accepts min &lt;= value &lt;= max, with both ends inclusive. On
        /// failure, errMsg is used as a format string with the step number counted from Col.STEP0
        /// as its argument, e.g. column Col.STEP0 + 3 is reported as 3, and the allowed range is
        /// appended. With showError false it only returns the result.
        /// </summary>
        private bool CheckGridCellValueRange(string cellString, string errMsg, int step, double min, double max, bool showError)
        {
            double value;
            if(!CheckAndParseDoubleValue(cellString, out value, showError))
            {
                return false;
            }

            if (value < min || value > max)
            {
                if (showError)
                {
                    MessageBox.Show(string.Format(errMsg, (step - Col.STEP0).ToString()) + " " +
                        string.Format(xmlResourceManager.GetMLString("ENTER_VALUE_BETWEEN"), min, max),
                                    this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                return false;
            }

            return true;
        }

        // Check cell value in program grid
        private bool CheckProgramGridCellValueRange(Channel channel, int programModeSetting, int step, bool showError)
        {
            // Checks one program grid cell against its row's range. The row index picks both the
            // range from GetProgramModeParameterRange and the message key from
            // GetErrorMessageKeyForProgramGrid, and showError decides whether a failure is shown.
            string errMsg = GetErrorMessageKeyForProgramGrid(programModeSetting);

            // A row that GetProgramModeParameterRange does not handle keeps these seeds, so any
            // number passes for it.
            double min = double.MinValue;
            double max = double.MaxValue;
            GetProgramModeParameterRange(channel, programModeSetting, step, ref min, ref max);
            string cellStr = GetProgramGrid(channel).Rows[programModeSetting].Cells[step].Value.ToString();

            return CheckGridCellValueRange(cellStr, xmlResourceManager.GetMLString(errMsg), step, min, max, showError);
        }

        // Highlight row in program grid
        private void UpdateProgramGridRowColor(DataGridViewX programGrid, int row, System.Drawing.Color color)
        {
            // skip name and range columns. start from step columns.
            for (int col = Col.STEP0; col <= 11; ++col)
            {
                // Paints one row's step columns through column 11 in the given color; the columns
                // before Col.STEP0 keep theirs.
                programGrid.Rows[row].Cells[col].Style.BackColor = color;
            }
        }

        // Update the cell color in program grid based on its current enabled status
        private void UpdateCellColorInProgramGrid(Channel channel, int row, int col)
        {
            // Paints the cell white when ProgramGridCanEdit allows editing and silver otherwise,
            // matching that rule as it stands at the time of the call.
            DataGridViewX grid = this.GetProgramGrid(channel);

            if (ProgramGridCanEdit(channel, row, col))
            {
                grid.Rows[row].Cells[col].Style.BackColor = System.Drawing.Color.White;
            }
            else
            {
                grid.Rows[row].Cells[col].Style.BackColor = System.Drawing.Color.Silver;
            }
        }

        /// <summary>
        /// Recolors the step cells of the rows PROGRAM_SETPOINT to PROGRAM_OUT_LOW_LIMIT and, for
        /// CH0, also those from PROGRAM_COOL_P_BAND to PROGRAM_OVERLAP_DEADBAND; the heater alarm
        /// row is not recolored here.
        /// </summary>
        private void UpdateColorOfAllCellsInProgramGrid(Channel channel)
        {
            DataGridViewX grid = this.GetProgramGrid(channel);

            for (int col = Col.STEP0; col <= 11; ++col)
            {
                for (int row = Row.PROGRAM_SETPOINT; row <= Row.PROGRAM_OUT_LOW_LIMIT; ++row)
                {
                    this.UpdateCellColorInProgramGrid(channel, row, col);
                }
                
                // Heating/cooling is only available in channel 0
                if (channel == Channel.CH0)
                {
                    for (int row = Row.PROGRAM_COOL_P_BAND; row <= Row.PROGRAM_OVERLAP_DEADBAND; ++row)
                    {
                        this.UpdateCellColorInProgramGrid(channel, row, col);
                    }
                }
            }
        }

        /// <summary>
        /// Copies the current cell's text into that cell and every column to its right through
        /// column 11, e.g. from column Col.STEP0 + 3 to the last step. Nothing is copied when the
        /// current cell is in the PROGRAM_TIME row.
        /// </summary>
        private void CopySettingsToFollowingSteps(Channel channel)
        {
            DataGridViewX grid = GetProgramGrid(channel);
            if (grid.CurrentCell.RowIndex != Row.PROGRAM_TIME)
            {
                // copy the value
                string text = grid.CurrentCell.Value.ToString();
                for (int col = grid.CurrentCell.ColumnIndex; col <= 11; col++)
                {
                    grid.Rows[grid.CurrentCell.RowIndex].Cells[col].Value = text;
                }
            }
        }

        /// <summary>
        /// Checks one channel step by step, and within a step row by row, stopping at the first
        /// failure: it shows a message, selects the offending cell and returns false. Within each
        /// step, the rows PROGRAM_SETPOINT to PROGRAM_OUT_LOW_LIMIT come first, then the high limit
        /// against the low limit, then the cooling band and overlap for CH0 with heating/cooling,
        /// then the heater alarm if it is enabled.
        /// </summary>
        private bool ValidateProgramGrid(Channel channel)
        {
            bool validated = true;
            for (int step = Col.STEP0; step <= 11; ++step)
            {
                for (int row = Row.PROGRAM_SETPOINT; row <= Row.PROGRAM_OUT_LOW_LIMIT; ++row)
                {
                    // When alarm type is unused, don't check the input values.
                    // Immediately acceptable.
                    if (Row.PROGRAM_ALARM1 <= row && row <= Row.PROGRAM_ALARM8)
                    {
                        // An unused alarm's cell is accepted whatever it holds, even text that
                        // would not parse.
                        if (GetAlarmType(GetAlarmGrid(channel), row - Row.PROGRAM_ALARM1) == Alarm.Unused)
                        {
                            continue;
                        }
                    }

                    if (!CheckProgramGridCellValueRange(channel, row, step, true))
                    {
                        this.GetProgramGrid(channel).Rows[row].Cells[step].Selected = true;
                        validated = false;
                        // This break leaves only the row loop; the validated check below then
                        // leaves the step loop.
                        break;
                    }
                }

                if (!validated)
                {
                    break;
                }
                else
                {
                    // check upper limit > lower limit
                    double upper, lower;
                    // Parse failures are ignored here. Only upper < lower is rejected, so a high
                    // limit of 40 with a low limit of 60 fails, while equal limits of 60 pass.
                    CheckAndParseDoubleValue(this.GetProgramGrid(channel).Rows[Row.PROGRAM_OUT_HIGH_LIMIT].Cells[step].Value.ToString(), out upper, false);
                    CheckAndParseDoubleValue(this.GetProgramGrid(channel).Rows[Row.PROGRAM_OUT_LOW_LIMIT].Cells[step].Value.ToString(), out lower, false);
                    if (upper < lower)
                    {
                        MessageBox.Show(xmlResourceManager.GetMLString("TEMP_MODULE_HIGH_LOW_ERR"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        this.GetProgramGrid(channel).Rows[Row.PROGRAM_OUT_LOW_LIMIT].Cells[step].Selected = true;
                        validated = false;
                        break;
                    }
                }

                // Cooling P. band and overlap/deadband are checked only for heating/cooling control
                if (channel == Channel.CH0 && IsHeatCoolControlEnabled())
                {
                    // These checks run after the setting rows and the limit comparison of the same
                    // step, so a bad cooling band in a step is reported only if everything before
                    // it in that step, and in all earlier steps, passed.
                    if (!CheckProgramGridCellValueRange(channel, Row.PROGRAM_COOL_P_BAND, step, true))
                    {
                        this.GetProgramGrid(channel).Rows[Row.PROGRAM_COOL_P_BAND].Cells[step].Selected = true;
                        validated = false;
                        break;
                    }

                    // check over lap dead band range 
                    if (!CheckProgramGridCellValueRange(channel, Row.PROGRAM_OVERLAP_DEADBAND, step, true))
                    {
                        this.GetProgramGrid(channel).Rows[Row.PROGRAM_OVERLAP_DEADBAND].Cells[step].Selected = true;
                        validated = false;
                        break;
                    }
                }

                // check heater alarm
                if (heaterAlarmEnabled)
                {
                    // The key and range always come from Row.PROGRAM_HEATER_ALARM, so both
                    // channels are checked against 0..HeaterAlarmMax (50). Only the row that is
                    // read differs for CH1.
                    string errMsg = GetErrorMessageKeyForProgramGrid(Row.PROGRAM_HEATER_ALARM);

                    double min = double.MinValue;
                    double max = double.MaxValue;
                    GetProgramModeParameterRange(channel, Row.PROGRAM_HEATER_ALARM, step, ref min, ref max);
                    int row = Row.PROGRAM_HEATER_ALARM;
                    if (channel == Channel.CH1)
                    {
                        row = Row.PROGRAM_HEATER_ALARM_CH1;
                    }
                    string cellStr = GetProgramGrid(channel).Rows[row].Cells[step].Value.ToString();

                    if (!CheckGridCellValueRange(cellStr, xmlResourceManager.GetMLString(errMsg), step, min, max, true))
                    {
                        this.GetProgramGrid(channel).Rows[row].Cells[step].Selected = true;
                        validated = false;
                        break;
                    }
                }
            }

            return validated;
        }

        // Determine which cell can be edited
        private bool ProgramGridCanEdit(Channel channel)
        {
            // Overload for the grid's current cell, which must exist.
            DataGridViewX grid = this.GetProgramGrid(channel);
            return ProgramGridCanEdit(channel, grid.CurrentCell.RowIndex, grid.CurrentCell.ColumnIndex);
        }

        private bool ProgramGridCanEdit(Channel channel, int row, int col)
        {
            bool canEdit = true;
            DataGridViewX alarmGrid = GetAlarmGrid(channel);
            DataGridViewX programGrid = GetProgramGrid(channel);

            if (col == Col.RANGE_COL || col == Col.PATTERN)
            {
                // Read-only
                canEdit = false;
            }
            else
            {
                switch (row)
                {
                    case Row.PROGRAM_I_SETTING:
                    case Row.PROGRAM_D_SETTING:
                        // Not editable when the proportional term is 0
                        if (GetProgramGridValue(channel, col, Row.PROGRAM_PROPORTIONAL) == 0)
                        {
                            canEdit = false;
                        }
                        break;
                    case Row.PROGRAM_ARW:
                        if (GetProgramGridValue(channel, col, Row.PROGRAM_PROPORTIONAL) == 0 ||
                            GetProgramGridValue(channel, col, Row.PROGRAM_I_SETTING) == 0)
                        {
                            canEdit = false;
                        }
                        break;
                    case Row.PROGRAM_ALARM1:
                    case Row.PROGRAM_ALARM2:
                    case Row.PROGRAM_ALARM3:
                    case Row.PROGRAM_ALARM4:
                    case Row.PROGRAM_ALARM5:
                    case Row.PROGRAM_ALARM6:
                    case Row.PROGRAM_ALARM7:
                    case Row.PROGRAM_ALARM8:
                        if (GetAlarmType(alarmGrid, row - Row.PROGRAM_ALARM1) == Alarm.Unused)
                        {
                            canEdit = false;
                        }
                        break;
                }

                if (channel == Channel.CH0)
                {
                    // CH0 only: the cooling band needs heating/cooling and a nonzero P, the
                    // overlap needs only heating/cooling, and the heater alarm needs
                    // heaterAlarmEnabled.
                    switch(row)
                    {
                        case Row.PROGRAM_COOL_P_BAND:
                            if (!(IsHeatCoolControlEnabled() && 0 != GetProgramGridValue(channel, col, Row.PROGRAM_PROPORTIONAL)))
                            {
                                canEdit = false;
                            }
                            break;
                        case Row.PROGRAM_OVERLAP_DEADBAND:
                            if (!IsHeatCoolControlEnabled())
                            {
                                canEdit = false;
                            }
                            break;
                        case Row.PROGRAM_HEATER_ALARM:
                            if (!heaterAlarmEnabled)
                            {
                                canEdit = false;
                            }
                            break;
                    }
                }
                else
                {
                    // CH1 checks the heater alarm switch on its own row index,
                    // Row.PROGRAM_HEATER_ALARM_CH1.
                    if (row == Row.PROGRAM_HEATER_ALARM_CH1)
                    {
                        if (!heaterAlarmEnabled)
                        {
                            canEdit = false;
                        }
                    }
                }
            }
            
            return canEdit;
        }

        /// <summary>
        /// Writes the allowed range of one setting row into min and max; the callers shown seed
        /// both with double.MinValue and double.MaxValue, and a row not listed leaves them
        /// unchanged. Several limits follow live state: the input type for the wait, band and
        /// overlap rows, the proportional combo for P, the alarm grid's type for the alarm rows,
        /// and the output limit inputs for the limit rows.
        /// </summary>
        private void GetProgramModeParameterRange(Channel channel, int programSetting, int step, ref double min, ref double max)
        {
            switch (programSetting)
            {
                case Row.PROGRAM_SETPOINT:
                    // range are obtained from temperature input settings
                    min = GetScalledInputRangeMin(channel);
                    max = GetScalledInputRangeMax(channel);
                    break;
                case Row.PROGRAM_TIME:
                    min = 0;
                    max = ProgramModeTimeMax;
                    break;
                case Row.PROGRAM_WAIT:
                    min = 0;
                    // E.g. an analog input allows waits up to 1000, and any other input allows
                    // waits up to 100.
                    if (IsInputAnalog(channel))
                    {
                        max = ProgramWaitTimeAnalogMax;
                    }
                    else
                    {
                        max = 100;
                    }
                    break;
                case Row.PROGRAM_PROPORTIONAL:
                    // Index 0 is band: 0..1000 with a decimal or analog input, otherwise 0..10000.
                    // Any other index is gain, which allows 0..100.
                    if (GetProportionalSelectionComboBox(channel).SelectedIndex == 0)
                    {
                        // P Band
                        if (IsInputWithDecimal(channel) || IsInputAnalog(channel))
                        {
                            min = 0;
                            max = ProgramWaitTimeAnalogMax;
                        }
                        else
                        {
                            min = 0;
                            max = IntegralDerivativeMax;
                        }
                    }
                    else
                    {
                        min = 0;
                        max = 100;
                    }
                    break;
                case Row.PROGRAM_I_SETTING:
                case Row.PROGRAM_D_SETTING:
                    min = 0;
                    max = IntegralDerivativeMax;
                    break;
                case Row.PROGRAM_ARW:
                case Row.PROGRAM_OUTPUT_RATE:
                    min = 0;
                    max = 100;
                    break;
                case Row.PROGRAM_ALARM1:
                case Row.PROGRAM_ALARM2:
                case Row.PROGRAM_ALARM3:
                case Row.PROGRAM_ALARM4:
                case Row.PROGRAM_ALARM5:
                case Row.PROGRAM_ALARM6:
                case Row.PROGRAM_ALARM7:
                case Row.PROGRAM_ALARM8:
                    {
                        // The alarm grid row at the same offset supplies the type, and
                        // GetAlarmValuePresetRange fills in that type's range.
                        int alarmIdx = programSetting - Row.PROGRAM_ALARM1;
                        GetAlarmValuePresetRange(channel, GetAlarmType(GetAlarmGrid(channel), alarmIdx), ref min, ref max);
                    }
                    break;
                case Row.PROGRAM_OUT_HIGH_LIMIT:
                    // The high and low limit rows share one range, from the low limit input's
                    // MinValue to the high limit input's MaxValue; ValidateProgramGrid checks the
                    // order between them separately.
                    max = GetOutputHighLimitInput(channel).MaxValue;
                    min = GetOutputLowLimitInput(channel).MinValue;
                    break;
                case Row.PROGRAM_OUT_LOW_LIMIT:
                    max = GetOutputHighLimitInput(channel).MaxValue;
                    min = GetOutputLowLimitInput(channel).MinValue;
                    break;
                case Row.PROGRAM_COOL_P_BAND:
                    // CH0 gets 0..10 and CH1 gets 0..HeaterAlarmMax (50).
                    if (channel == Channel.CH0)
                    {
                        min = 0;
                        max = CoolingProportionalBandMax;
                    }
                    else
                    {
                        min = 0;
                        max = HeaterAlarmMax;
                    }
                    break;
                case Row.PROGRAM_OVERLAP_DEADBAND:
                    // An analog input allows -2000..2000, and any other input allows -200..200.
                    if (IsInputAnalog(channel))
                    {
                        min = OverlapDeadbandAnalogMin;
                        max = OverlapDeadbandAnalogMax;
                    }
                    else
                    {
                        min = -OverlapDeadbandMax;
                        max = OverlapDeadbandMax;
                    }
                    break;
                case Row.PROGRAM_HEATER_ALARM:
                    min = 0;
                    max = HeaterAlarmMax;
                    break;
            }
        }

        /// <summary>
        /// Builds the step time range text (0..6000) through FormatRangeString, with unit MINUTE
        /// when the channel's time unit combo is at index 0 and SECOND otherwise.
        /// </summary>
        private string GetTimeValueRangeString(Channel channel)
        {
            double min = double.MinValue;
            double max = double.MaxValue;
            GetProgramModeParameterRange(channel, Row.PROGRAM_TIME, 0, ref min, ref max);
            string str;
            if (GetProgramStepTimeUnitComboBox(channel).SelectedIndex == 0)
            {
                str = FormatRangeString(min, max, 0, ValueUnitType.MINUTE);
            }
            else
            {
                str = FormatRangeString(min, max, 0, ValueUnitType.SECOND);
            }
            return str;
        }

        /// <summary>
        /// Passes the wait range for the channel's current input type to
        /// GetAnalogCelsiusFahrenheitRangeString.
        /// </summary>
        private string GetWaitValueRangeString(Channel channel)
        {
            double min = double.MinValue;
            double max = double.MaxValue;
            GetProgramModeParameterRange(channel, Row.PROGRAM_WAIT, 0, ref min, ref max);
            return GetAnalogCelsiusFahrenheitRangeString(channel, min, max);
        }

        /// <summary>
        /// Formats the cooling band range with unit TIMES and 1 as the third argument, where the
        /// time and output limit texts pass 0.
        /// </summary>
        private string GetCoolingProportionalBandRangeString(Channel channel)
        {
            double min = double.MinValue;
            double max = double.MaxValue;
            GetProgramModeParameterRange(channel, Row.PROGRAM_COOL_P_BAND, 0, ref min, ref max);
            return FormatRangeString(min, max, 1, ValueUnitType.TIMES);
        }

        /// <summary>
        /// Both output limit texts show the same shared range with unit PERCENT.
        /// </summary>
        private string GetOutputHighLimitForProgamControlRangeString(Channel channel)
        {
            double min = double.MinValue;
            double max = double.MaxValue;
            GetProgramModeParameterRange(channel, Row.PROGRAM_OUT_HIGH_LIMIT, 0, ref min, ref max);
            return FormatRangeString(min, max, 0, ValueUnitType.PERCENT);
        }

        private string GetOutputLowLimitForProgamControlRangeString(Channel channel)
        {
            double min = double.MinValue;
            double max = double.MaxValue;
            GetProgramModeParameterRange(channel, Row.PROGRAM_OUT_LOW_LIMIT, 0, ref min, ref max);
            return FormatRangeString(min, max, 0, ValueUnitType.PERCENT);
        }

        /// <summary>
        /// Maps a setting row to the resource key of its out-of-range message, which the callers
        /// pass to GetMLString. A row with no case here returns an empty key.
        /// </summary>
        private string GetErrorMessageKeyForProgramGrid(int programSetting)
        {
            string str = string.Empty;
            switch (programSetting)
            {
                case Row.PROGRAM_SETPOINT:
                    {
                        str = "PROGRAM_SP_OUT_OF_RANGE";
                        break;
                    }
                case Row.PROGRAM_TIME:
                    {
                        str = "PROGRAM_PERIOD_OUT_OF_RANGE";
                        break;
                    }
                case Row.PROGRAM_WAIT:
                    {
                        str = "PROGRAM_WAIT_OUT_OF_RANGE";
                        break;
                    }

                case Row.PROGRAM_PROPORTIONAL:
                    {
                        str = "PROGRAM_P_OUT_OF_RANGE";
                        break;
                    }
                case Row.PROGRAM_I_SETTING:
                    {
                        str = "PROGRAM_I_OUT_OF_RANGE";
                        break;
                    }
                case Row.PROGRAM_D_SETTING:
                    {
                        str = "PROGRAM_D_OUT_OF_RANGE";
                        break;
                    }
                case Row.PROGRAM_ARW:
                    {
                        str = "PROGRAM_ARW_OUT_OF_RANGE";
                        break;
                    }
                case Row.PROGRAM_OUTPUT_RATE:
                    {
                        str = "PROGRAM_OUT_RATE_OUT_OF_RANGE";
                        break;
                    }
                case Row.PROGRAM_ALARM1:
                    {
                        str = "PROGRAM_ALARM1_OUT_OF_RANGE";
                        break;
                    }
                case Row.PROGRAM_ALARM2:
                    {
                        str = "PROGRAM_ALARM2_OUT_OF_RANGE";
                        break;
                    }
                case Row.PROGRAM_ALARM3:
                    {
                        str = "PROGRAM_ALARM3_OUT_OF_RANGE";
                        break;
                    }
                case Row.PROGRAM_ALARM4:
                    {
                        str = "PROGRAM_ALARM4_OUT_OF_RANGE";
                        break;
                    }
                case Row.PROGRAM_ALARM5:
                    {
                        str = "PROGRAM_ALARM5_OUT_OF_RANGE";
                        break;
                    }
                case Row.PROGRAM_ALARM6:
                    {
                        str = "PROGRAM_ALARM6_OUT_OF_RANGE";
                        break;
                    }
                case Row.PROGRAM_ALARM7:
                    {
                        str = "PROGRAM_ALARM7_OUT_OF_RANGE";
                        break;
                    }
                case Row.PROGRAM_ALARM8:
                    {
                        str = "PROGRAM_ALARM8_OUT_OF_RANGE";
                        break;
                    }
                case Row.PROGRAM_OUT_HIGH_LIMIT:
                    {
                        str = "PROGRAM_OUT_UPPER_LIMIT_OUT_OF_RANGE";
                        break;
                    }
                case Row.PROGRAM_OUT_LOW_LIMIT:
                    {
                        str = "PROGRAM_OUT_LOWER_LIMIT_OUT_OF_RANGE";
                        break;
                    }
                case Row.PROGRAM_COOL_P_BAND:
                    {
                        str = "PROGRAM_COOL_P_BAND_OUT_OF_RANGE";
                        break;
                    }
                case Row.PROGRAM_OVERLAP_DEADBAND:
                    {
                        str = "PROGRAM_OVERLAP_OUT_OF_RANGE";
                        break;
                    }
                case Row.PROGRAM_HEATER_ALARM:
                    {
                        str = "PROGRAM_HEATER_OUT_OF_RANGE";
                        break;
                    }
            }
            return str;
        }

        // Set some common stuff for the alarm grid
        private void SetupAlarmGrid(Channel channel)
        {
            // Labels the alarm grid's five column headers, numbers each alarm row from 1 in a
            // silver first column, and resets every alarm through SetupAlarmTypesForNormalMode. It
            // then sets the grid height as if each row were one header high, plus one header and 2
            // pixels, e.g. 8 rows with 20-pixel headers give 8*20 + 20 + 2 = 182.
            DataGridViewX grid = GetAlarmGrid(channel);
            grid.Columns[0].HeaderText = string.Empty;
            grid.Columns[1].HeaderText = xmlResourceManager.GetMLString("TEMP_MODULE_WARNINGS_TYPE");
            grid.Columns[2].HeaderText = xmlResourceManager.GetMLString("TEMP_MODULE_WARNINGS_PRESET");
            grid.Columns[3].HeaderText = xmlResourceManager.GetMLString("TEMP_MODULE_WARNINGS_SUKIMA");
            grid.Columns[4].HeaderText = xmlResourceManager.GetMLString("TEMP_MODULE_WARNINGS_TIMER");

            for (int i = 0; i < Items.NUM_OF_ALARMS; ++i)
            {
                grid.Rows[i].Cells[0].Value = string.Format(xmlResourceManager.GetMLString("TEMP_MODULE_WARNINGS_NO"), (i + 1).ToString());
                grid.Rows[i].Cells[0].Style.BackColor = Color.Silver;
            }

            SetupAlarmTypesForNormalMode(channel);

            grid.Height = grid.Rows.Count * grid.ColumnHeadersHeight + grid.ColumnHeadersHeight + 2;
        }

        // For normal temp input mode
        private void SetupAlarmTypesForNormalMode(Channel channel)
        {
            // Fills each alarm row's type list with the ten normal-mode types and resets the row
            // to Unused, preset 0, SUKIMA 10 and timer 0, discarding earlier entries. The list is
            // cleared first so repeated calls do not stack duplicates, and MaxDropDownItems equals
            // the item count so the whole list opens without scrolling. The type value is set only
            // after the items exist, because a combo box cell's value has to be one of its items.
            DataGridViewX grid = GetAlarmGrid(channel);

            for (int i = 0; i < Items.NUM_OF_ALARMS; ++i)
            {
                string[] alarmType = new string[] {    xmlResourceManager.GetMLString("TEMP_MODULE_WARNINGS_UNUSED"),
                                                       xmlResourceManager.GetMLString("TEMP_MODULE_WARNINGS_UPPER"),
                                                       xmlResourceManager.GetMLString("TEMP_MODULE_WARNINGS_LOWER"),
                                                       xmlResourceManager.GetMLString("TEMP_MODULE_WARNINGS_UPPER_LOWER"),
                                                       xmlResourceManager.GetMLString("TEMP_MODULE_WARNINGS_UPPER_LOWER_RANGE"),
                                                       xmlResourceManager.GetMLString("TEMP_MODULE_WARNINGS_ABS_UPPER"),
                                                       xmlResourceManager.GetMLString("TEMP_MODULE_WARNINGS_ABS_LOWER"),
                                                       xmlResourceManager.GetMLString("TEMP_MODULE_WARNINGS_UPPER_WAIT"),
                                                       xmlResourceManager.GetMLString("TEMP_MODULE_WARNINGS_LOWER_WAIT"),
                                                       xmlResourceManager.GetMLString("TEMP_MODULE_WARNINGS_UPPER_LOWER_WAIT")};
                ((DataGridViewComboBoxCell)grid.Rows[i].Cells[Col.TYPE]).Items.Clear();
                ((DataGridViewComboBoxCell)grid.Rows[i].Cells[Col.TYPE]).Items.AddRange(alarmType);
                ((DataGridViewComboBoxCell)grid.Rows[i].Cells[Col.TYPE]).MaxDropDownItems = ((DataGridViewComboBoxCell)grid.Rows[i].Cells[Col.TYPE]).Items.Count;
                grid.Rows[i].Cells[Col.TYPE].Value = xmlResourceManager.GetMLString("TEMP_MODULE_WARNINGS_UNUSED");
                grid.Rows[i].Cells[Col.PRESET].Value = 0;
                grid.Rows[i].Cells[Col.SUKIMA].Value = 10;
                grid.Rows[i].Cells[Col.TIMER].Value = 0;
            }
        }

        // For temperature input set as reference external input
        private void SetupAlarmTypesForExternalSPInput()
        {
            // This function may set up both channels alarm types.
            // But right now, it is only available for CH1
            DataGridViewX grid = GetAlarmGrid(Channel.CH1);

            // Does the same reset as SetupAlarmTypesForNormalMode, but only for the CH1 alarm grid
            // and with just the UNUSED, ABS_UPPER and ABS_LOWER entries. Every alarm is put back
            // to Unused, whatever type it had before.
            for (int i = 0; i < Items.NUM_OF_ALARMS; ++i)
            {
                string[] alarmType = { xmlResourceManager.GetMLString("TEMP_MODULE_WARNINGS_UNUSED"),
                                       xmlResourceManager.GetMLString("TEMP_MODULE_WARNINGS_ABS_UPPER"),
                                       xmlResourceManager.GetMLString("TEMP_MODULE_WARNINGS_ABS_LOWER")};
                ((DataGridViewComboBoxCell)grid.Rows[i].Cells[Col.TYPE]).Items.Clear();
                ((DataGridViewComboBoxCell)grid.Rows[i].Cells[Col.TYPE]).Items.AddRange(alarmType);
                ((DataGridViewComboBoxCell)grid.Rows[i].Cells[Col.TYPE]).MaxDropDownItems = ((DataGridViewComboBoxCell)grid.Rows[i].Cells[Col.TYPE]).Items.Count;

                grid.Rows[i].Cells[Col.TYPE].Value = xmlResourceManager.GetMLString("TEMP_MODULE_WARNINGS_UNUSED");
                grid.Rows[i].Cells[Col.PRESET].Value = 0;
                grid.Rows[i].Cells[Col.SUKIMA].Value = 10;
                grid.Rows[i].Cells[Col.TIMER].Value = 0;
            }
        }
    }
}
