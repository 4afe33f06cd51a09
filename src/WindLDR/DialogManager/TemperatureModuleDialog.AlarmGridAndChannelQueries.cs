/*
 * Moves the eight alarm settings of each of the two channels between the module's short-integer
 * parameter blocks and the two alarm grids, and checks what the user typed. AlarmGridBlockToDialog
 * fills the grids, showing raw values in tenths where the input type calls for it.
 * AlarmGridDialogToBlock writes them back and substitutes default-block values for any cell that
 * fails validation. ValidateAlarmGrid runs the same checks with error messages, using ranges
 * derived from the selected input's span or range. The remaining helpers read the current combo
 * box selections and numeric inputs to answer questions about input type, control type, output
 * type and ranges, which the alarm code relies on.
 */
using System.Drawing;
using System.Windows.Forms;
using DevComponents.Editors;
using WindLDR.CommonInterfaces;
using WindLDR.Globals;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

namespace WindLDR.DialogManager
{
    public partial class TemperatureModuleDialog : Form
    {
        #region Constants


        #endregion

        #region Private

        #region Control Fields

        /// <summary>
        /// Input selection combo boxes for each channel. GetInputCombinationType compares their
        /// selected item text with localized strings, so a match depends on the items being those
        /// exact texts.
        /// </summary>
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbInputCH0;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbInputCH1;
        private DevComponents.DotNetBar.ButtonX btnEditOutputCH1;
        private DevComponents.DotNetBar.ButtonX btnEditOutputCH0;
        private DevComponents.DotNetBar.ButtonX btnEditControlCH1;
        /// <summary>
        /// Alarm grid for channel 0, read and written by the methods below. Column 0 holds the row
        /// number, 1 the alarm type text, 2 the preset value, 3 the hysteresis and 4 the timer. The
        /// code indexes rows 0 to 7.
        /// </summary>
        private DevComponents.DotNetBar.Controls.DataGridViewX grdWarningsCH0;
        /// <summary>
        /// Tab pages whose visibility is switched by ShowControlBlockCH1 and the ShowOutputBlock
        /// methods.
        /// </summary>
        private DevComponents.DotNetBar.TabItem tabParamsOutput1;
        private DevComponents.DotNetBar.TabItem tabParamsProgram1;
        private DevComponents.DotNetBar.TabItem tabParamsControl1;
        private DevComponents.DotNetBar.TabItem tabParamsOutput0;
        /// <summary>
        /// Labels filled by SetupAllocatedDataLabel with the PV1 and PV2 operands derived from
        /// startDataRegister.
        /// </summary>
        private DevComponents.DotNetBar.LabelX lblInputAllocatedDataPV1CH0;
        private DevComponents.DotNetBar.LabelX lblInputAllocatedDataPV2CH0;
        private DevComponents.DotNetBar.LabelX lblInputAllocatedDataPV1CH1;
        private DevComponents.DotNetBar.LabelX lblInputAllocatedDataPV2CH1;
        private DevComponents.DotNetBar.LabelX lblOutDescCH1;
        private DevComponents.DotNetBar.LabelX lblControlDescCH1;
        private DevComponents.DotNetBar.LabelX lblOutDescCH0;
        /// <summary>
        /// Channel 1 counterpart of grdWarningsCH0, with the same column layout.
        /// </summary>
        private DevComponents.DotNetBar.Controls.DataGridViewX grdWarningsCH1;
        /// <summary>
        /// Linear conversion limits for channel 0. For analog inputs, their values serve as the
        /// scaled input range returned by GetScalledInputRangeMin/Max and used for the scaled span.
        /// </summary>
        private DoubleInput fudLinearConvMinCH0;
        private DoubleInput fudLinearConvMaxCH0;
        #endregion


        #region AlarmGrid

        /// <summary>
        /// Loads rows 0 to 7 of both alarm grids from the blocks. Channel 0 reads types from
        /// Block4[12..19], presets from Block2[11..18], hysteresis from Block4[20..27] and timers
        /// from Block4[28..35]. Channel 1 uses Block5 and Block3 at the same offsets. For row 3 on
        /// channel 0, the type comes from Block4[15] and the preset from Block2[14]. The decimal
        /// and analog checks read the current input type combo boxes, so those must already be set.
        /// </summary>
        private void AlarmGridBlockToDialog(ITemperatureModuleBlocks blocks)
        {
            for (int i = 0; i < 8; i++)
            {
                // The type is stored in the grid as localized text, which GetAlarmType later maps
                // back to the enum.
                grdWarningsCH0.Rows[i].Cells[1].Value = GetAlarmTypeString(blocks.Block4[12 + i]);
                if (IsInputWithDecimal(Channel.CH0))
                {
                    // Presets for decimal input types are shown in tenths, so a raw 255 shows as
                    // 25.5.
                    grdWarningsCH0.Rows[i].Cells[2].Value = blocks.Block2[11 + i] * 0.1;
                }
                else
                {
                    grdWarningsCH0.Rows[i].Cells[2].Value = blocks.Block2[11 + i];
                }
                if (this.IsInputAnalog(Channel.CH0))
                {
                    // Hysteresis is scaled the other way round from presets. Analog inputs show
                    // the raw value and every other input shows tenths, so a raw 15 shows as 1.5.
                    grdWarningsCH0.Rows[i].Cells[3].Value = blocks.Block4[20 + i];
                }
                else
                {
                    grdWarningsCH0.Rows[i].Cells[3].Value = blocks.Block4[20 + i] * 0.1;
                }
                // Timer values are shown unscaled.
                grdWarningsCH0.Rows[i].Cells[4].Value = blocks.Block4[28 + i];

                // Greys the row and refreshes the matching program grid row right after the type
                // cell is filled, because both the colour and the range text depend on that type.
                UpdateAlarmSettingRowColor(Channel.CH0, i, GetAlarmType(grdWarningsCH0, i));

                grdWarningsCH1.Rows[i].Cells[1].Value = GetAlarmTypeString(blocks.Block5[12 + i]);
                if (IsInputWithDecimal(Channel.CH1))
                {
                    grdWarningsCH1.Rows[i].Cells[2].Value = blocks.Block3[11 + i] * 0.1;
                }
                else
                {
                    grdWarningsCH1.Rows[i].Cells[2].Value = blocks.Block3[11 + i];
                }

                if (this.IsInputAnalog(Channel.CH1))
                {
                    grdWarningsCH1.Rows[i].Cells[3].Value = blocks.Block5[20 + i];
                }
                else
                {
                    grdWarningsCH1.Rows[i].Cells[3].Value = blocks.Block5[20 + i] * 0.1;
                }
                grdWarningsCH1.Rows[i].Cells[4].Value = blocks.Block5[28 + i];

                UpdateAlarmSettingRowColor(Channel.CH1, i, GetAlarmType(grdWarningsCH1, i));
            }
        }

        /// <summary>
        /// Writes one preset cell into values[11 + row]. Validation runs silently here. A cell that
        /// fails parsing or the range check is replaced by defaultSettings.Block2 at the same
        /// offset instead of stopping the save.
        /// </summary>
        private void AlarmPresetInAlarmGridToBlock(int row, Alarm alarm, short[] values, Channel channel)
        {
            short value;
            if (ValidateAlarmPresetInAlarmGrid(channel, alarm, row, false))
            {
                // Validation succeeded just above, so this text is known to parse.
                double parsedValue = double.Parse(GetAlarmGrid(channel).Rows[row].Cells[2].Value.ToString());
                if (IsInputWithDecimal(channel))
                {
                    // For decimal inputs, the shown value is multiplied by
                    // CoolingProportionalBandMax before storage.
                    parsedValue *= CoolingProportionalBandMax;
                }
                // The cast truncates toward zero, so any fraction left after scaling is dropped.
                value = (short)parsedValue;
            }
            else
            {
                value = defaultSettings.Block2[11 + row];
            }
            values[11 + row] = value;
        }

        /// <summary>
        /// Writes one hysteresis cell into values[20 + row]. A cell that fails validation is
        /// replaced by defaultSettings.Block4[20 + row].
        /// </summary>
        private void AlarmHysteresisInAlarmGridToBlock(int row, Alarm alarm, short[] values, Channel channel)
        {
            short value;
            if (ValidateAlarmHysteresisInAlarmGrid(channel, alarm, row, false))
            {
                double parsedValue = double.Parse(GetAlarmGrid(channel).Rows[row].Cells[3].Value.ToString());
                // Pairs with the display scaling in AlarmGridBlockToDialog. Non-analog inputs are
                // multiplied by CoolingProportionalBandMax; analog ones are stored as entered.
                if (!IsInputAnalog(channel))
                {
                    parsedValue *= CoolingProportionalBandMax;
                }
                value = (short)parsedValue;
            }
            else
            {
                value = defaultSettings.Block4[20 + row];
            }
            values[20 + row] = value;
        }

        /// <summary>
        /// Writes one timer cell into values[28 + row] without scaling. A cell that fails
        /// validation is replaced by defaultSettings.Block4[28 + row].
        /// </summary>
        private void AlarmTimeInAlarmGridToBlock(int row, short[] values, Channel channel)
        {
            short value;
            if (ValidateAlarmTimeInAlarmGrid(channel, row, false))
            {
                // Parsed as double and then truncated, so an entry of 12.7 is stored as 12.
                value = (short)double.Parse(GetAlarmGrid(channel).Rows[row].Cells[4].Value.ToString());
            }
            else
            {
                value = defaultSettings.Block4[28 + row];
            }
            values[28 + row] = value;
        }

        /// <summary>
        /// Saves both grids into the blocks row by row. Each row's type is read first, because
        /// every value cell is range-checked against that type. Invalid cells are silently replaced
        /// by defaults; ValidateAlarmGrid performs the same checks with messages.
        /// </summary>
        private void AlarmGridDialogToBlock(ITemperatureModuleBlocks blocks)
        {
            for (int i = 0; i < 8; i++)
            {
                // Maps the row's type text back to the enum, whose numeric value is stored.
                Alarm alarm = GetAlarmType(grdWarningsCH0, i);
                // Alarm Types
                blocks.Block4[12 + i] = (short)alarm;

                // Alarm values
                AlarmPresetInAlarmGridToBlock(i, alarm, blocks.Block2, Channel.CH0);

                // Alarm hysteresis
                AlarmHysteresisInAlarmGridToBlock(i, alarm, blocks.Block4, Channel.CH0);
               
                // Alarm timer
                AlarmTimeInAlarmGridToBlock(i, blocks.Block4, Channel.CH0);

                // Same sequence for channel 1, writing to Block5 and Block3.
                alarm = GetAlarmType(grdWarningsCH1, i);
                // Alarm Types
                blocks.Block5[12 + i] = (short)alarm;

                // Alarm values
                AlarmPresetInAlarmGridToBlock(i, alarm, blocks.Block3, Channel.CH1);

                // Alarm hysteresis
                AlarmHysteresisInAlarmGridToBlock(i, alarm, blocks.Block5, Channel.CH1);

                // Alarm timer
                AlarmTimeInAlarmGridToBlock(i, blocks.Block5, Channel.CH1);
            }
        }

        /// <summary>
        /// Returns true only when the preset cell parses and lies within the range
        /// GetAlarmValuePresetRange gives for this channel and alarm type. When showError is set,
        /// an out-of-range value raises a message naming the one-based row and the limits.
        /// </summary>
        private bool ValidateAlarmPresetInAlarmGrid(Channel channel, Alarm alarm, int row, bool showError)
        {
            // Starts wide so that only GetAlarmValuePresetRange narrows the range. A type that
            // falls into its default branch gets 0 for both limits, so only 0 passes.
            double minValue = double.MinValue;
            double maxValue = double.MaxValue;
            GetAlarmValuePresetRange(channel, alarm, ref minValue, ref maxValue);
            double parsedValue;
            bool isValid = false;
            if (CheckAndParseDoubleValue(GetAlarmGrid(channel).Rows[row].Cells[2].Value.ToString(), out parsedValue, showError))
            {
                if ((parsedValue < minValue) || (parsedValue > maxValue))
                {
                    if (showError)
                    {
                        MessageBox.Show(string.Format(xmlResourceManager.GetMLString("ALARM_VALUE_OUT_OF_RANGE"), (row + 1).ToString(), minValue, maxValue),
                        Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    isValid = true;
                }
            }
            return isValid;
        }

        /// <summary>
        /// Same check for the hysteresis cell, against the limits from
        /// GetAlarmHysterisisValueRange. The alarm type does not affect this range.
        /// </summary>
        private bool ValidateAlarmHysteresisInAlarmGrid(Channel channel, Alarm alarm, int row, bool showError)
        {
            string kValueRegex = string.Empty;
            double minValue = double.MinValue;
            double maxValue = double.MaxValue;
            GetAlarmHysterisisValueRange(channel, ref minValue, ref maxValue, ref kValueRegex);
            double parsedValue;
            bool isValid = false;
            if (CheckAndParseDoubleValue(GetAlarmGrid(channel).Rows[row].Cells[3].Value.ToString(), out parsedValue, true))
            {
                if ((parsedValue < minValue) || (parsedValue > maxValue))
                {
                    if (showError)
                    {
                        MessageBox.Show(string.Format(xmlResourceManager.GetMLString("ALARM_HYSTERESIS_OUT_OF_RANGE"), (row + 1).ToString(), minValue, maxValue),
                        Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    isValid = true;
                }
            }

            return isValid;
        }

        /// <summary>
        /// The timer cell must parse and lie between 0 and IntegralDerivativeMax inclusive.
        /// </summary>
        private bool ValidateAlarmTimeInAlarmGrid(Channel channel, int row, bool showError)
        {
            double minValue = 0;
            double maxValue = IntegralDerivativeMax;
            double parsedValue;
            bool isValid = false;
            if (CheckAndParseDoubleValue(GetAlarmGrid(channel).Rows[row].Cells[4].Value.ToString(), out parsedValue, true))
            {
                if ((parsedValue < minValue) || (parsedValue > maxValue))
                {
                    if (showError)
                    {
                        MessageBox.Show(string.Format(xmlResourceManager.GetMLString("ALARM_TIMER_OUT_OF_RANGE"), (row + 1).ToString(), minValue, maxValue),
                        Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    isValid = true;
                }
            }

            return isValid;
        }

        /// <summary>
        /// Checks every non-Unused row of one channel's grid with messages enabled. Rows go in
        /// order, and within a row the order is preset, hysteresis, timer. The first failing cell
        /// is selected so the user sees where to correct it, and the method returns false. Rows
        /// after that cell are not checked.
        /// </summary>
        private bool ValidateAlarmGrid(Channel channel)
        {
            bool isValid = true;
            var grid = GetAlarmGrid(channel);
            for(int row = 0; row < 8; row++)
            {
                Alarm alarm = GetAlarmType(grid, row);
                // Unused rows are skipped, so their greyed cells are never reported here.
                if (Alarm.Unused != alarm)
                {
                    if (!ValidateAlarmPresetInAlarmGrid(channel, alarm, row, true))
                    {
                        GetAlarmGrid(channel).Rows[row].Cells[2].Selected = true;
                        isValid = false;
                        break;
                    }

                    if (!ValidateAlarmHysteresisInAlarmGrid(channel, alarm, row, true))
                    {
                        GetAlarmGrid(channel).Rows[row].Cells[3].Selected = true;
                        isValid = false;
                        break;
                    }

                    if (!ValidateAlarmTimeInAlarmGrid(channel, row, true))
                    {
                        GetAlarmGrid(channel).Rows[row].Cells[4].Selected = true;
                        isValid = false;
                        break;
                    }
                }
            }
            return isValid;
        }

        /// <summary>
        /// Maps a stored type number to its localized text. Each of 1 to 9 has its own text; 0,
        /// negatives and anything above 9 show as unused.
        /// </summary>
        private string GetAlarmTypeString(int alarmTypeIndex)
        {
            string alarmTypeString;
            switch (alarmTypeIndex)
            {
                case 1:
                    alarmTypeString = xmlResourceManager.GetMLString("TEMP_MODULE_WARNINGS_UPPER");
                    break;
                case 2:
                    alarmTypeString = xmlResourceManager.GetMLString("TEMP_MODULE_WARNINGS_LOWER");
                    break;
                case 3:
                    alarmTypeString = xmlResourceManager.GetMLString("TEMP_MODULE_WARNINGS_UPPER_LOWER");
                    break;
                case 4:
                    alarmTypeString = xmlResourceManager.GetMLString("TEMP_MODULE_WARNINGS_UPPER_LOWER_RANGE");
                    break;
                case 5:
                    alarmTypeString = xmlResourceManager.GetMLString("TEMP_MODULE_WARNINGS_ABS_UPPER");
                    break;
                case 6:
                    alarmTypeString = xmlResourceManager.GetMLString("TEMP_MODULE_WARNINGS_ABS_LOWER");
                    break;
                case 7:
                    alarmTypeString = xmlResourceManager.GetMLString("TEMP_MODULE_WARNINGS_UPPER_WAIT");
                    break;
                case 8:
                    alarmTypeString = xmlResourceManager.GetMLString("TEMP_MODULE_WARNINGS_LOWER_WAIT");
                    break;
                case 9:
                    alarmTypeString = xmlResourceManager.GetMLString("TEMP_MODULE_WARNINGS_UPPER_LOWER_WAIT");
                    break;
                default:
                    alarmTypeString = xmlResourceManager.GetMLString("TEMP_MODULE_WARNINGS_UNUSED");
                    break;
            }
            return alarmTypeString;
        }

        /// <summary>
        /// Reads the type text from column 1 of the given row. The cell value must not be null,
        /// since ToString is called on it.
        /// </summary>
        private Alarm GetAlarmType(DataGridViewX grid, int index)
        {
            string alarmTypeString = grid.Rows[index].Cells[1].Value.ToString();
            return GetAlarmType(alarmTypeString);
        }

        /// <summary>
        /// Inverse of GetAlarmTypeString, comparing against the same localized strings. Any text
        /// that matches none of the first nine, including an empty or unexpected string, becomes
        /// UpperLowerWithWait, not Unused.
        /// </summary>
        private Alarm GetAlarmType(string alarmTypeString)
        {
            Alarm alarm;
            if (xmlResourceManager.GetMLString("TEMP_MODULE_WARNINGS_UNUSED") == alarmTypeString)
            {
                alarm = Alarm.Unused;
            }
            else if (xmlResourceManager.GetMLString("TEMP_MODULE_WARNINGS_UPPER") == alarmTypeString)
            {
                alarm = Alarm.Upper;
            }
            else if (xmlResourceManager.GetMLString("TEMP_MODULE_WARNINGS_LOWER") == alarmTypeString)
            {
                alarm = Alarm.Lower;
            }
            else if (xmlResourceManager.GetMLString("TEMP_MODULE_WARNINGS_UPPER_LOWER") == alarmTypeString)
            {
                alarm = Alarm.UpperLower;
            }
            else if (xmlResourceManager.GetMLString("TEMP_MODULE_WARNINGS_UPPER_LOWER_RANGE") == alarmTypeString)
            {
                alarm = Alarm.UpperLowerRange;
            }
            else if (xmlResourceManager.GetMLString("TEMP_MODULE_WARNINGS_ABS_UPPER") == alarmTypeString)
            {
                alarm = Alarm.AbsUpper;
            }
            else if (xmlResourceManager.GetMLString("TEMP_MODULE_WARNINGS_ABS_LOWER") == alarmTypeString)
            {
                alarm = Alarm.AbsLower;
            }
            else if (xmlResourceManager.GetMLString("TEMP_MODULE_WARNINGS_UPPER_WAIT") == alarmTypeString)
            {
                alarm = Alarm.UpperWithWait;
            }
            else if (xmlResourceManager.GetMLString("TEMP_MODULE_WARNINGS_LOWER_WAIT") == alarmTypeString)
            {
                alarm = Alarm.LowerWithWait;
            }
            else
            {
                alarm = Alarm.UpperLowerWithWait;
            }
            return alarm;
        }

        /// <summary>
        /// Decides whether the grid's current cell may be edited. Column 0 never can, column 1
        /// always can, and value columns only when the row's type is not Unused. The grid must have
        /// a current cell.
        /// </summary>
        private bool AlarmGridCanEdit(Channel channel)
        {
            bool canEdit = true;
            DataGridViewX grid = GetAlarmGrid(channel);
            if (0 == grid.CurrentCell.ColumnIndex)
            {
                // Dont allow editing for row number columns
                canEdit = false;
            }
            else if (1 == grid.CurrentCell.ColumnIndex)
            {
                // Allow editing to alarm type
                canEdit = true;
            }
            else if (Alarm.Unused == GetAlarmType(grid, grid.CurrentCell.RowIndex))
            {
                // Dont allow editing of values when alarm type is unused
                canEdit = false;
            }

            return canEdit;
        }

        /// <summary>
        /// Applies the visual state of one alarm row: its three value cells turn silver for Unused
        /// and white otherwise. The program grid mirrors the eight alarms in its rows 8 to 15. The
        /// matching row there gets the same colour, and its column 1 shows the allowed preset range
        /// for the new type.
        /// </summary>
        private void UpdateAlarmSettingRowColor(Channel channel, int index, Alarm alarmType)
        {
            Color color = Color.White;
            if (Alarm.Unused == alarmType)
            {
                color = Color.Silver;
            }

            GetAlarmGrid(channel).Rows[index].Cells[2].Style.BackColor = color;
            GetAlarmGrid(channel).Rows[index].Cells[3].Style.BackColor = color;
            GetAlarmGrid(channel).Rows[index].Cells[4].Style.BackColor = color;

            // Change the program alarm values to reflect the change in 
            UpdateProgramGridRowColor(GetProgramGrid(channel), 8 + index, color);
            // For Unused this text is the placeholder " - ".
            GetProgramGrid(channel).Rows[8 + index].Cells[1].Value = GetAlarmValuePresetRangeString(channel, alarmType);
        }

        #endregion

        #region Utilities

        /// <summary>
        /// Hysteresis limits. Analog inputs accept 1 to ProgramWaitTimeAnalogMax; other inputs
        /// accept 0.1 to 100. A pattern string is returned alongside the limits.
        /// </summary>
        private void GetAlarmHysterisisValueRange(Channel channel, ref double min, ref double max, ref string regex)
        {
            if (IsInputAnalog(channel))
            {
                min = 1;
                max = ProgramWaitTimeAnalogMax;
                regex = @"\d{1,4}";
            }
            else
            {
                min = 0.1;
                max = 100;
                regex = @"\d{1,3}(.\d)?";
            }
        }

        /// <summary>
        /// The preset range depends on the alarm type. Upper, Lower and their wait variants allow
        /// minus to plus the input span. UpperLower, UpperLowerRange and UpperLowerWithWait allow 0
        /// to the span. AbsUpper and AbsLower allow the input range itself. Analog inputs use the
        /// linear conversion limits instead of the fixed range. For a non-analog range of -50 to
        /// 350 (span 400), Upper gives -400 to 400, UpperLower gives 0 to 400 and AbsUpper gives
        /// -50 to 350.
        /// </summary>
        private void GetAlarmValuePresetRange(Channel channel, Alarm alarm, ref double min, ref double max)
        {
            switch (alarm)
            {
                case Alarm.Upper:
                case Alarm.Lower:
                case Alarm.UpperWithWait:
                case Alarm.LowerWithWait:
                    if (IsInputAnalog(channel))
                    {
                        min = -GetScaledInputSpan(channel);
                        max = GetScaledInputSpan(channel);
                    }
                    else
                    {
                        min = -GetInputSpan(channel);
                        max = GetInputSpan(channel);
                    }
                    break;

                case Alarm.UpperLower:
                case Alarm.UpperLowerRange:
                case Alarm.UpperLowerWithWait:
                    min = 0;
                    if (IsInputAnalog(channel))
                    {
                        max = GetScaledInputSpan(channel);
                    }
                    else
                    {
                        max = GetInputSpan(channel);
                    }
                    break;

                case Alarm.AbsUpper:
                case Alarm.AbsLower:
                    if (IsInputAnalog(channel))
                    {
                        min = GetScalledInputRangeMin(channel);
                        max = GetScalledInputRangeMax(channel);
                    }
                    else
                    {
                        min = GetInputRangeMin(channel);
                        max = GetInputRangeMax(channel);
                    }
                    break;

                default:
                    // Unused and any other type collapse to 0..0.
                    min = max = 0;
                    break;
            }

        }

        /// <summary>
        /// Builds the range text shown in the program grid. For Unused it stays " - " and no range
        /// is computed.
        /// </summary>
        private string GetAlarmValuePresetRangeString(Channel channel, Alarm alarmType)
        {
            double minValue = double.MinValue;
            double maxValue = double.MaxValue;
            string strValue = " - ";
            if (Alarm.Unused != alarmType)
            {
                GetAlarmValuePresetRange(channel, alarmType, ref minValue, ref maxValue);

                // If the input type is temperature with Celsius or Fahrenheit then add that letter to the range value
                strValue = GetAnalogCelsiusFahrenheitRangeString(channel, minValue, maxValue);
            }

            return strValue;
        }

        /// <summary>
        /// Heat/cool control is read from the channel 0 combo only; index 1 means enabled.
        /// </summary>
        private bool IsHeatCoolControlEnabled()
        {
            return (1 == cmbHeatCoolCtrlCH0.SelectedIndex);
        }

        /// <summary>
        /// Index 0 of the channel's unit combo means Celsius.
        /// </summary>
        private bool IsInputCelsius(Channel channel)
        {
            DevComponents.DotNetBar.Controls.ComboBoxEx cmbInputTypeCelsius = GetInputUnitComboBox(channel);
            return (0 == cmbInputTypeCelsius.SelectedIndex);
        }

        /// <summary>
        /// Input type indices 1, 7, 11 and 12 hold values in tenths. The preset scaling on load and
        /// save depends on this list matching the combo's item order.
        /// </summary>
        private bool IsInputWithDecimal(Channel channel)
        {
            bool valueHasDecimal;
            switch (GetInputTypeComboBox(channel).SelectedIndex)
            {
                case 1:
                case 7:
                case 11:
                case 12:
                    valueHasDecimal = true;
                    break;
                default:
                    valueHasDecimal = false;
                    break;
            }
            return valueHasDecimal;
        }

        /// <summary>
        /// Maps a channel's selected input text to its combination type by comparing localized
        /// strings. Any unmatched text gives Ch0. SelectedItem must not be null.
        /// </summary>
        private InputCombinationType GetInputCombinationType(Channel channel)
        {
            InputCombinationType inputType;
            string strValue;
            if (channel == Channel.CH0)
            {
                strValue = cmbInputCH0.SelectedItem.ToString();
            }
            else
            {
                strValue = cmbInputCH1.SelectedItem.ToString();
            }

            if (strValue == xmlResourceManager.GetMLString("TEMP_MODULE_IN_OFFSET_CH0_CH1"))
            {
                inputType = InputCombinationType.SubCh0Ch1;
            }
            else if (strValue == xmlResourceManager.GetMLString("TEMP_MODULE_IN_OFFSET_CH1_CH0"))
            {
                inputType = InputCombinationType.SubCh1Ch0;
            }
            else if (strValue == xmlResourceManager.GetMLString("TEMP_MODULE_IN_ADDITION_CH0_CH1"))
            {
                inputType = InputCombinationType.AddCh0Ch1;
            }
            else if (strValue == xmlResourceManager.GetMLString("TEMP_MODULE_EXTERNAL_INPUT"))
            {
                inputType = InputCombinationType.ExternalSP;
            }
            else if (strValue == xmlResourceManager.GetMLString("TEMP_MODULE_CASCADE_INPUT"))
            {
                inputType = InputCombinationType.Cascade;
            }
            else if (strValue == xmlResourceManager.GetMLString("TEMP_MODULE_IN_CH1"))
            {
                inputType = InputCombinationType.Ch1;
            }
            else
            {
                inputType = InputCombinationType.Ch0;
            }
            return inputType;
        }

        /// <summary>
        /// Derives the control type from the three tuning inputs. A proportional band of 0 means
        /// OnOff whatever the times are. Otherwise the integral and derivative times choose PD, PI
        /// or PID, and with both times 0 the result is P. For example, band 5, integral 0 and
        /// derivative 30 give PD.
        /// </summary>
        private ControlType GetControlType(Channel channel)
        {
            double propValue = GetProportionalBandInput(channel).Value;
            int integTimeValue = GetIntegralTimeInput(channel).Value;
            int deriTimeValue = GetDerivativeTimeInput(channel).Value;

            if (0.0 == propValue)
            {
                return ControlType.OnOff;
            }
            else if ((0 == integTimeValue) && (0 != deriTimeValue))
            {
                return ControlType.PD;
            }
            else if ((0 != integTimeValue) && (0 == deriTimeValue))
            {
                return ControlType.PI;
            }
            else if ((0 != integTimeValue) && (0 != deriTimeValue))
            {
                return ControlType.PID;
            }
            return ControlType.P;
        }

        /// <summary>
        /// Index 1 of the control mode combo selects program mode.
        /// </summary>
        private bool IsProgramModeEnabled(Channel channel)
        {
            return 1 == GetControlModeComboBox(channel).SelectedIndex;
        }

        /// <summary>
        /// True only for input type indices 3, 4, 5, 9 and 10.
        /// </summary>
        private bool SignalTypeDefaultValueIs32(Channel channel)
        {
            bool signalDefaultValueIs32;
            switch (GetInputTypeComboBox(channel).SelectedIndex)
            {
                case 3:
                case 4:
                case 5:
                case 9:
                case 10:
                    signalDefaultValueIs32 = true;
                    break;
                default:
                    signalDefaultValueIs32 = false;
                    break;
            }
            return signalDefaultValueIs32;
        }

        /// <summary>
        /// Input type indices 15 to 20 count as analog. This choice drives the hysteresis scaling,
        /// whether scaled or fixed ranges are used, and which controls UpdateInputControls shows.
        /// </summary>
        private bool IsInputAnalog(Channel channel)
        {
            bool analog;

            var selectedInput = GetInputTypeComboBox(channel).SelectedIndex;
            switch (selectedInput)
            {
                case 15:
                case 16:
                case 17:
                case 18:
                case 19:
                case 20:
                    analog = true;
                    break;
                default:
                    analog = false;
                    break;
            }
            return analog;
        }

        /// <summary>
        /// Relay status comes from the ch0Relay and ch1Relay fields, not from a control.
        /// </summary>
        private bool IsOutputRelay(Channel channel)
        {
            if (channel == Channel.CH0)
            {
                return ch0Relay;
            }
            return ch1Relay;
        }

        /// <summary>
        /// A relay output overrides the output combo. Otherwise index 1 means current, and every
        /// other index, including -1 for no selection, means voltage.
        /// </summary>
        private OutputType GetOutputType(Channel channel)
        {
            if (IsOutputRelay(channel))
            {
                return OutputType.Relay;
            }
            else
            {
                int outputIndex = GetOutputTypeComboBox(channel).SelectedIndex;
                if (1 == outputIndex)
                {
                    return OutputType.Current;
                }
            }
            return OutputType.Voltage;
        }

        /// <summary>
        /// Only channel 1's input combo is consulted for the external set point.
        /// </summary>
        private bool IsExternalSPInputSelected()
        {
            return GetInputCombinationType(Channel.CH1) == InputCombinationType.ExternalSP;
        }

        /// <summary>
        /// Span of the fixed input range; for example, min -50 and max 350 give 400.
        /// </summary>
        private double GetInputSpan(Channel channel)
        {
            if (channel == Channel.CH0)
            {
                return GetInputRangeMax(Channel.CH0) - GetInputRangeMin(Channel.CH0);
            }
            return GetInputRangeMax(Channel.CH1) - GetInputRangeMin(Channel.CH1);
        }

        /// <summary>
        /// Span of the linear conversion inputs, used in place of the fixed span for analog inputs.
        /// </summary>
        private double GetScaledInputSpan(Channel channel)
        {
            if (channel == Channel.CH0)
            {
                return GetScalledInputRangeMax(Channel.CH0) - GetScalledInputRangeMin(Channel.CH0);
            }
            return GetScalledInputRangeMax(Channel.CH1) - GetScalledInputRangeMin(Channel.CH1);
        }

        /// <summary>
        /// Any channel other than CH0 reads the CH1 control, here and in the three range getters
        /// below.
        /// </summary>
        private double GetScalledInputRangeMax(Channel channel)
        {
            if (channel == Channel.CH0)
            {
                return fudLinearConvMaxCH0.Value;
            }
            return fudLinearConvMaxCH1.Value;
        }

        private double GetScalledInputRangeMin(Channel channel)
        {
            if (channel == Channel.CH0)
            {
                return fudLinearConvMinCH0.Value;
            }
            return fudLinearConvMinCH1.Value;
        }

        private double GetInputRangeMax(Channel channel)
        {
            if (channel == Channel.CH0)
            {
                return inputRangeMaxCH0;
            }
            return inputRangeMaxCH1;
        }

        private double GetInputRangeMin(Channel channel)
        {
            if (channel == Channel.CH0)
            {
                return inputRangeMinCH0;
            }
            return inputRangeMinCH1;
        }

        #endregion

        #region CH Sub Block Control

        /// <summary>
        /// Shows or hides channel 1's control description, edit button and tab together. The
        /// program tab also needs program mode: hiding always hides it, but showing reveals it only
        /// in program mode.
        /// </summary>
        private void ShowControlBlockCH1(bool show)
        {
            this.lblControlDescCH1.Visible = this.btnEditControlCH1.Visible = show;
            this.tabParamsControl1.Visible = show;
            this.tabParamsProgram1.Visible = show && IsProgramModeEnabled(Channel.CH1);
        }

        /// <summary>
        /// Shows or hides channel 0's output description, edit button and tab together.
        /// </summary>
        private void ShowOutputBlockCH0(bool show)
        {
            this.lblOutDescCH0.Visible = this.btnEditOutputCH0.Visible = show;
            this.tabParamsOutput0.Visible = show;
        }

        /// <summary>
        /// Channel 1 counterpart of ShowOutputBlockCH0.
        /// </summary>
        private void ShowOutputBlockCH1(bool show)
        {
            this.lblOutDescCH1.Visible = this.btnEditOutputCH1.Visible = show;
            this.tabParamsOutput1.Visible = show;
        }

        #endregion

        #region Control Enable

        /// <summary>
        /// Labels each process value with the operand offset from startDataRegister by 8, 21, 17 or
        /// 24, computed by GlobalFunctions.IncrementOperand.
        /// </summary>
        private void SetupAllocatedDataLabel()
        {
            lblInputAllocatedDataPV1CH0.Text = "PV1: " + GlobalFunctions.IncrementOperand(startDataRegister, 8);
            lblInputAllocatedDataPV2CH0.Text = "PV2: " + GlobalFunctions.IncrementOperand(startDataRegister, 21);
            lblInputAllocatedDataPV1CH1.Text = "PV1: " + GlobalFunctions.IncrementOperand(startDataRegister, 17);
            lblInputAllocatedDataPV2CH1.Text = "PV2: " + GlobalFunctions.IncrementOperand(startDataRegister, 24);
        }
        /// <summary>
        /// Refreshes parameter ranges for both channels, channel 0 first.
        /// </summary>
        private void UpdateRangeOfAllParameters()
        {
            UpdateRangeOfParameters(Channel.CH0);
            UpdateRangeOfParameters(Channel.CH1);
        }

        /// <summary>
        /// Picks the min/max linear conversion label texts. External set point on channel 1 is
        /// tested first, so it wins even when that input is analog. Otherwise analog inputs get
        /// linear conversion labels and other inputs get set point conversion labels.
        /// </summary>
        private void UpdateLinearConversionLabels(Channel channel)
        {
            string min, max;
            if (IsExternalSPInputSelected() && channel == Channel.CH1)
            {
                max = xmlResourceManager.GetMLString("TEMP_MODULE_EXSP_LINEAR_MAX");
                min = xmlResourceManager.GetMLString("TEMP_MODULE_EXSP_LINEAR_MIN");
            }
            else if (IsInputAnalog(channel))
            {
                max = xmlResourceManager.GetMLString("TEMP_MODULE_LINEAR_CONV_MAX");
                min = xmlResourceManager.GetMLString("TEMP_MODULE_LINEAR_CONV_MIN");
            }
            else
            {
                max = xmlResourceManager.GetMLString("TEMP_MODULE_SP_CONV_MAX");
                min = xmlResourceManager.GetMLString("TEMP_MODULE_SP_CONV_MIN");
            }
            GetLinearConversionMaxLabel(channel).Text = max;
            GetLinearConversionMinLabel(channel).Text = min;
        }

        /// <summary>
        /// Aligns one channel's input controls with its input type, then refreshes the input range
        /// and conversion labels.
        /// </summary>
        private void UpdateInputControls(Channel channel, ComboBoxEx cmbInputType, ComboBoxEx cmbInputTypeCelsius, LabelX lblRange, LabelX lblDescription)
        {
            // If the input selected is an analog voltage or current value then hide the 
            // Celsius/Fahrenheit dropdown and move the input range down to it's place then
            // disble the input bias value since it isn't used.
            // Vice versa if its a non-analog value.

            if (IsInputAnalog(channel))
            {
                cmbInputTypeCelsius.Visible = false;
                // The range label takes the hidden unit combo's horizontal position.
                lblRange.Location = new Point(cmbInputTypeCelsius.Location.X, lblRange.Location.Y);
                GetATBiasInput(channel).Enabled = false;
            }
            else
            {
                cmbInputTypeCelsius.Visible = true;
                // Placed 10 pixels to the right of the visible unit combo.
                lblRange.Location = new Point(cmbInputTypeCelsius.Location.X + cmbInputTypeCelsius.Width + 10, lblRange.Location.Y);
                GetATBiasInput(channel).Enabled = true;
            }

            // Update the input range values which in turn will update the controls ranges
            SetInputRange(lblRange, lblDescription, cmbInputType, cmbInputTypeCelsius, channel);

            // Update the Min/Max linear conversion lavels
            UpdateLinearConversionLabels(channel);
        }
        #endregion
        #endregion
    }
}
