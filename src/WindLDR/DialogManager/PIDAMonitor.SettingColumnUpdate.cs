/*
 * Pushes one freshly monitored raw value into the PID monitor's settings grid and its side panel,
 * picking the conversion by the grid row it belongs to. In each row, column 3 receives the raw
 * monitor text and column 2 receives the scaled, clamped or translated setting shown to the user.
 * Some rows also drive the panel text boxes, the progress bar and the coloured status labels.
 * Alarm rows work in groups of four, so an alarm-type row can re-enter this method for the setting
 * row beneath it to reformat that value with the new type's ranges. When PID D is selected, the
 * whole job is handed to UpdateGridWithMonitoredValue.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using WindLDR.DataClasses;
using WindLDR.Globals;
using DevComponents.DotNetBar;
using WindLDR.CommonInterfaces.DialogManager;
using WindLDR.ConfigurationManagement;
using WindLDR.PLCCommunication;
using WindLDR.DialogManager;
using DevComponents.DotNetBar.SuperGrid;
using WindLDR.CommonInterfaces.MonitorSimulationManager;
using WindLDR.Globals.ResourceManagement;
using DevComponents.Editors;
using System.Drawing;
using WindLDR.Global.PIDMonitorSettingsPreferences;

namespace WindLDR.DialogManager
{
    public partial class PIDAMonitor : Form, IModelessDialog
    {
        /// <summary>
        /// Expects monitorValue as numeric text. Most rows pass it through Convert.ToInt32, so text
        /// such as "12.5" raises a FormatException there. Row indexes outside 0 to 49 match no case
        /// and leave the grid unchanged.
        /// </summary>
        private void UpdateSettingColumnForChangedValue(int rowIndex, string monitorValue)
        {
            // The localized seconds suffix is read again on each call, and the DisplayFormat
            // strings built below for the time rows use it.
            strSec = XMLResourceManager.Default.GetMLString("SEC_0", "sec");
            #region PID D
            // The PID D layout uses a different row map, so none of the row numbers in the switch
            // below apply to it, and the method returns right after delegating.
            if (isPIDDSelected)
            {
                UpdateGridWithMonitoredValue(rowIndex, monitorValue);
                return;
            }
            #endregion

            // The configuration of the instruction currently picked in tempPidInstructions is
            // handed to the formatting helpers, which need it to scale process variable values.
            global::CommonInterfaces.IRungElementConfiguration rungElementConfigurationData = tempPidInstructions[selectedInstruction].RungElementConfiguration;
            PIDMonitorSettingsPreferences pIDMonitorSettingsPreferences = PIDMonitorSettingsPreferences.Instance;
            // Each case is keyed to a fixed row position in functionTableGrid. Reordering the grid
            // rows would silently send values through the wrong conversion.
            switch (rowIndex)
            {
                // Row 0 holds the process variable. Its formatted column 2 value is mirrored into
                // txtPV, using the preference colour for both the label and the text box.
                case 0:
                    lblPV.ForeColor = txtPV.ForeColor = PIDMonitorSettingsPreferences.Instance.PIDMonitorPVColor;
                    // FormatProcessVariableValue fills column 2 first, and the lines below read
                    // that cell back, so this call must stay ahead of them.
                    FormatProcessVariableValue(rowIndex, monitorValue, rungElementConfigurationData);
                    string pvSP = functionTableGrid.Rows[rowIndex].Cells[2].Value == null ? string.Empty : functionTableGrid.Rows[rowIndex].Cells[2].Value.ToString();
                    // With no unit symbol, the cell text is copied as it is. If the cell text is
                    // empty, the number is taken from the render control's EditorValue instead.
                    if (string.IsNullOrEmpty(pvSPsymbol) && functionTableGrid.Rows[rowIndex].Cells[2].Value != null)
                    {
                        if (string.IsNullOrEmpty(pvSP))
                        {
                            pvSP = ((GridDoubleInputEditControl)functionTableGrid.Rows[rowIndex].Cells[2].RenderControl).EditorValue.ToString();
                        }
                        txtPV.Text = pvSP;
                    }
                    else if (functionTableGrid.Rows[rowIndex].Cells[2].Value == null)
                    {
                        txtPV.Text = null;
                    }
                    else
                    {
                        // With a unit symbol, the value is rounded to three places and then shown
                        // with one decimal for temperature types or two decimals otherwise. For
                        // example, "25.4567" becomes 25.457 and then "25.5" for Celsius.
                        if (strPVDatatype == xmlResourceManager.GetMLString("TEMP_MODULE_FAHRENHEIT") ||
                            strPVDatatype == xmlResourceManager.GetMLString("TEMP_MODULE_CELSIUS"))
                        {
                            txtPV.Text = Math.Round(Convert.ToDecimal(pvSP), 3).ToString("0.0");
                        }
                        else
                        {
                            txtPV.Text = Math.Round(Convert.ToDecimal(pvSP), 3).ToString("0.00");
                        }
                    }
                    break;
                // Row 1 is the manipulated variable, treated as a percentage from 0 to 100.
                case 1:
                    lblMV.ForeColor = txtMV.ForeColor = PIDMonitorSettingsPreferences.Instance.PIDMonitorMVColor;

                    ((GridIntegerInputEditControl)functionTableGrid.Rows[rowIndex].Cells[2].RenderControl).DisplayFormat = "0.# '%'";
                    // A raw value outside 0 to 100 blanks column 2 and txtMV, but column 3 still
                    // keeps the raw text. The progress bar always receives the raw integer.
                    int cmv = Convert.ToInt32(monitorValue);
                    if ((cmv > 100) || (cmv < 0))
                    {
                        functionTableGrid.Rows[rowIndex].Cells[2].Value = null;
                    }
                    else
                    {
                        functionTableGrid.Rows[rowIndex].Cells[2].Value = monitorValue;
                    }
                    functionTableGrid.Rows[rowIndex].Cells[3].Value = monitorValue;
                    txtMV.Text = (cmv > 100) || (cmv < 0) ? null : monitorValue;
                    pbManipulatedVariable.Value = Convert.ToInt32(monitorValue);
                    break;
                // Row 2 is the operation status. SetOperationStatus turns the code into text, and
                // an empty result is stored as null so the cell shows nothing.
                case 2:
                    functionTableGrid.Rows[rowIndex].Cells[2].Value = SetOperationStatus(Convert.ToInt32(monitorValue)).ToString() == string.Empty ? null : SetOperationStatus(Convert.ToInt32(monitorValue)).ToString();
                    functionTableGrid.Rows[rowIndex].Cells[3].Value = monitorValue;
                    int os = Convert.ToInt32(monitorValue);
                    // The PID lamp turns lime for the listed open ranges of status codes. For
                    // example, 55 falls in 50 to 69 and lights it. The first range's upper end
                    // depends on dataGridViewRowCount, so 15 lights it only when that count is
                    // above 15.
                    if ((os > 9 && os < dataGridViewRowCount) ||
                        (os > 49 && os < 70) ||
                        (os > 119 && os < 134) ||
                        (os > 199 && os < 204) ||
                        (os > 209 && os < 214) ||
                        (os > 219 && os < 224) ||
                        (os > 229 && os < 234) ||
                        (os > 239 && os < 244))
                    {
                        lblPID.BackColor = Color.Lime;
                    }
                    else
                    {
                        lblPID.BackColor = SystemColors.Control;
                    }
                    // The AT lamp turns lime only for status codes 10 to 19, independent of the
                    // PID lamp.
                    lblAT.BackColor = (os > 9 && os < 20) ? Color.Lime : SystemColors.Control;
                    break;
                // Rows 3 and 4 need only the process variable formatting helper, which writes the
                // grid cells itself.
                case 3:
                case 4:
                    int pam = Convert.ToInt32(monitorValue);
                    FormatProcessVariableValue(rowIndex, monitorValue, rungElementConfigurationData);
                    break;
                // Row 7 is the set point. Its colour comes from the preference, and the intInputSP
                // display format follows the decimal places that the grid's edit control now uses.
                case 7://sp
                    lblSP.ForeColor = intInputSP.FocusHighlightColor = intInputSP.ForeColor = PIDMonitorSettingsPreferences.Instance.PIDMonitorSPColor;
                    int spV = Convert.ToInt32(monitorValue);

                    FormatProcessVariableValue(rowIndex, monitorValue, rungElementConfigurationData);

                    // A null cell after formatting clears intInputSP. Otherwise, DecimalPlaces of
                    // 1, 2 or anything else maps to "0.0", "0.00" or "0".
                    if ((rowIndex == 7) && (functionTableGrid.Rows[rowIndex].Cells[2].Value == null))
                    {
                        intInputSP.Text = null;
                    }
                    else
                    {
                        if (((GridNumericUpDownEditControl)functionTableGrid.Rows[7].Cells[2].EditControl).DecimalPlaces == 1)
                        {
                            intInputSP.DisplayFormat = "0.0";
                        }
                        else if (((GridNumericUpDownEditControl)functionTableGrid.Rows[7].Cells[2].EditControl).DecimalPlaces == 2)
                        {
                            intInputSP.DisplayFormat = "0.00";
                        }
                        else
                        {
                            intInputSP.DisplayFormat = "0";
                        }
                    }

                    break;
                // Row 13 has its own AT bias formatter, which takes the same configuration data.
                case 13:
                    FormatProcessVariableValueForATBias(rowIndex, monitorValue, rungElementConfigurationData);
                    break;
                // Row 19 is shown only when the raw integer lies within the edit control's
                // MinValue and MaxValue, both inclusive. Otherwise column 2 is blanked while
                // column 3 keeps the raw text.
                case 19:
                    if (Convert.ToInt32(monitorValue) <= ((GridIntegerInputEditControl)functionTableGrid.Rows[rowIndex].Cells[2].EditControl).MaxValue &&
                        Convert.ToInt32(monitorValue) >= ((GridIntegerInputEditControl)functionTableGrid.Rows[rowIndex].Cells[2].EditControl).MinValue)
                    {
                        functionTableGrid.Rows[rowIndex].Cells[2].Value = monitorValue;
                    }
                    else
                    {
                        functionTableGrid.Rows[rowIndex].Cells[2].Value = null;
                    }
                    functionTableGrid.Rows[rowIndex].Cells[3].Value = monitorValue;
                    break;
                // Row 5 holds a time value in hundredths, shown with two decimals and the seconds
                // suffix. For example, raw 250 becomes 2.50.
                case 5:
                    decimal gain = Convert.ToDecimal(monitorValue) / 100;
                    decimal gainMonitor = Convert.ToDecimal(monitorValue);
                    string strGainMonitorFormat = "0.00 " + strSec;
                    ((GridDoubleInputEditControl)functionTableGrid.Rows[rowIndex].Cells[2].RenderControl).DisplayFormat = strGainMonitorFormat;

                    if (gain == 0)
                    {
                        gain = Convert.ToDecimal(0.01);
                    }
                    // The first test compares the unscaled raw value, not gain, against the edit
                    // control's limits. For a non-zero raw value inside them, the editor gets raw
                    // / 100.
                    if (Convert.ToDecimal(monitorValue) < ((NumericUpDown)((GridNumericUpDownEditControl)functionTableGrid.Rows[rowIndex].Cells[2].EditControl)).Maximum &&
                        Convert.ToDecimal(monitorValue) > ((NumericUpDown)((GridNumericUpDownEditControl)functionTableGrid.Rows[rowIndex].Cells[2].EditControl)).Minimum
                        && gainMonitor != 0)
                    {
                        ((NumericUpDown)((GridNumericUpDownEditControl)functionTableGrid.Rows[rowIndex].Cells[2].EditControl)).Value = Convert.ToDecimal(monitorValue) / 100;
                    }
                    else if (gainMonitor == 0)
                    {
                        gain =((NumericUpDown)((GridNumericUpDownEditControl)functionTableGrid.Rows[rowIndex].Cells[2].EditControl)).Minimum;
                        ((NumericUpDown)((GridNumericUpDownEditControl)functionTableGrid.Rows[rowIndex].Cells[2].EditControl)).Value = ((NumericUpDown)((GridNumericUpDownEditControl)functionTableGrid.Rows[rowIndex].Cells[2].EditControl)).Minimum;
                    }
                    else if (Convert.ToDecimal(gain) < ((NumericUpDown)((GridNumericUpDownEditControl)functionTableGrid.Rows[rowIndex].Cells[2].EditControl)).Maximum &&
                        Convert.ToDecimal(gain) > ((NumericUpDown)((GridNumericUpDownEditControl)functionTableGrid.Rows[rowIndex].Cells[2].EditControl)).Minimum)
                    {
                        ((NumericUpDown)((GridNumericUpDownEditControl)functionTableGrid.Rows[rowIndex].Cells[2].EditControl)).Value = Convert.ToDecimal(monitorValue) / 100;
                    }
                    else
                    {
                        gain = ((NumericUpDown)((GridNumericUpDownEditControl)functionTableGrid.Rows[rowIndex].Cells[2].EditControl)).Maximum;
                        ((NumericUpDown)((GridNumericUpDownEditControl)functionTableGrid.Rows[rowIndex].Cells[2].EditControl)).Value = ((NumericUpDown)((GridNumericUpDownEditControl)functionTableGrid.Rows[rowIndex].Cells[2].EditControl)).Maximum;
                    }

                    // Column 2 gets the final gain after the editor value has been settled, so
                    // both show the same number.
                    functionTableGrid.Rows[rowIndex].Cells[3].Value = monitorValue;
                    functionTableGrid.Rows[rowIndex].Cells[2].Value = gain;
                    break;
                // Row 6 is the control mode. SetControlMode gives the text, and the combo box
                // index follows the raw code for codes below 4, falling back to index 0.
                case 6:
                    string s1 = "0";
                    s1 = SetControlMode(Convert.ToInt32(monitorValue));
                    functionTableGrid.Rows[rowIndex].Cells[2].Value = s1;
                    functionTableGrid.Rows[rowIndex].Cells[3].Value = monitorValue;
                    
                    ((CustomComboBox)functionTableGrid.Rows[rowIndex].Cells[2].EditControl).SelectedIndex = Convert.ToInt32(monitorValue) < 4 ? Convert.ToInt32(monitorValue) : 0;
                    break;
                // Rows 8 and 17 are percentages held in hundredths. For example, raw 1234 becomes
                // 12.34 %, checked inclusively against the edit control's Minimum and Maximum.
                case 8:
                case 17:
                    decimal i1 = Convert.ToDecimal(monitorValue) / 100;
                    ((GridDoubleInputEditControl)functionTableGrid.Rows[rowIndex].Cells[2].RenderControl).DisplayFormat = "0.00 '%'";
                    if (i1 == 0 && rowIndex == 8)
                    {
                        i1 = Convert.ToDecimal(0.01);
                    }
                    decimal im = ((NumericUpDown)((GridNumericUpDownEditControl)functionTableGrid.Rows[rowIndex].Cells[2].EditControl)).Minimum;
                    decimal ix = ((NumericUpDown)((GridNumericUpDownEditControl)functionTableGrid.Rows[rowIndex].Cells[2].EditControl)).Maximum;
                    if (i1 <= ix && i1 >= im)
                    {
                        // On row 8, a raw zero blanks the cell even when 0.01 is within range. Row
                        // 17 accepts zero when the limits allow it.
                        if (rowIndex == 8)
                        {
                            if (Convert.ToDecimal(monitorValue) != 0 && rowIndex == 8)
                            {
                                monitorValue = (i1 == 0 && rowIndex == 8) ? "1" : monitorValue;
                                ((NumericUpDown)((GridNumericUpDownEditControl)functionTableGrid.Rows[rowIndex].Cells[2].EditControl)).Value = Convert.ToDecimal(i1);
                                functionTableGrid.Rows[rowIndex].Cells[2].Value = i1;
                            }
                            else
                            {
                                functionTableGrid.Rows[rowIndex].Cells[2].Value = null;
                            }
                        }
                        else
                        {
                            ((NumericUpDown)((GridNumericUpDownEditControl)functionTableGrid.Rows[rowIndex].Cells[2].EditControl)).Value = Convert.ToDecimal(i1);
                            functionTableGrid.Rows[rowIndex].Cells[2].Value = i1;
                        }
                    }
                    else
                    {
                        functionTableGrid.Rows[rowIndex].Cells[2].Value = null;
                    }
                    // The raw text is written to column 3 whether the scaled value was accepted or
                    // blanked.
                    functionTableGrid.Rows[rowIndex].Cells[3].Value = monitorValue;

                    // Row 8 also feeds the proportional band input in the side panel, which is
                    // cleared whenever the grid cell ended up null.
                    if (rowIndex == 8)
                    {
                        if (functionTableGrid.Rows[rowIndex].Cells[2].Value == null)
                        {
                            ipProportionalBand.Text = null;
                        }
                        else
                        {
                            ipProportionalBand.Value = System.Convert.ToDouble(i1);
                        }
                    }
                    break;
                // Row 18 uses the same hundredths scaling as rows 8 and 17, but has no zero
                // substitute. It takes any value between the inclusive limits and blanks anything
                // else.
                case 18:
                    decimal db = Convert.ToDecimal(monitorValue) / 100;
                    decimal dbmin = ((NumericUpDown)((GridNumericUpDownEditControl)functionTableGrid.Rows[rowIndex].Cells[2].EditControl)).Minimum;
                    decimal dbmax = ((NumericUpDown)((GridNumericUpDownEditControl)functionTableGrid.Rows[rowIndex].Cells[2].EditControl)).Maximum;
                    ((GridDoubleInputEditControl)functionTableGrid.Rows[rowIndex].Cells[2].RenderControl).DisplayFormat = "0.00 '%'";
                    if (db <= dbmax && db >= dbmin)
                    {
                        ((NumericUpDown)((GridNumericUpDownEditControl)functionTableGrid.Rows[rowIndex].Cells[2].EditControl)).Value = Convert.ToDecimal(db);
                        functionTableGrid.Rows[rowIndex].Cells[2].Value = db;
                    }
                    else
                    {
                        functionTableGrid.Rows[rowIndex].Cells[2].Value = null;
                    }

                    functionTableGrid.Rows[rowIndex].Cells[3].Value = monitorValue;
                    break;
                // Rows 9, 10 and 21 are times in tenths of a second. For example, raw 125 gives n
                // = 12.5, shown as "12.5" with the seconds suffix.
                case 9:
                case 10:
                case 21:
                    decimal n = Convert.ToDecimal(monitorValue) / 10;
                    string strformat = string.Format("{0} " + strSec, n.ToString("0.0"));
                    //ominitor value div by10

                    if (n == 0 && rowIndex == dataGridViewRowHeight)
                    {
                        n = Convert.ToDecimal(0.1);
                    }

                    string nFormat = "0.0 " + strSec;
                    ((GridDoubleInputEditControl)functionTableGrid.Rows[rowIndex].Cells[2].RenderControl).DisplayFormat = nFormat;

                    // On rows 9 and 10, a raw zero leaves the cell blank. Because n is 0, the n !=
                    // 0 branch below never overwrites it.
                    if (rowIndex == 9 || rowIndex == 10)
                    {
                        if (n == 0)
                        {
                            functionTableGrid.Rows[rowIndex].Cells[2].Value = null;
                            functionTableGrid.Rows[rowIndex].Cells[3].Value = monitorValue;
                        }
                    }

                    // A value at or below the edit control's Maximum is shown as it is when it is
                    // non-zero.
                    if (n <= ((NumericUpDown)((GridNumericUpDownEditControl)functionTableGrid.Rows[rowIndex].Cells[2].EditControl)).Maximum)
                    {
                        if (rowIndex == dataGridViewRowHeight && Convert.ToDecimal(monitorValue) == 0)
                        {
                            ((NumericUpDown)((GridNumericUpDownEditControl)functionTableGrid.Rows[rowIndex].Cells[2].EditControl)).Value = ((NumericUpDown)((GridNumericUpDownEditControl)functionTableGrid.Rows[rowIndex].Cells[2].EditControl)).Minimum;
                            n = ((NumericUpDown)((GridNumericUpDownEditControl)functionTableGrid.Rows[rowIndex].Cells[2].EditControl)).Minimum;
                            functionTableGrid.Rows[rowIndex].Cells[2].Value = n;
                        }
                        else if (n != 0)
                        {
                            ((NumericUpDown)((GridNumericUpDownEditControl)functionTableGrid.Rows[rowIndex].Cells[2].EditControl)).Value = Convert.ToDecimal(n);
                            functionTableGrid.Rows[rowIndex].Cells[2].Value = n;
                        }

                    }
                    else if (rowIndex == dataGridViewRowHeight)
                    {
                        ((NumericUpDown)((GridNumericUpDownEditControl)functionTableGrid.Rows[rowIndex].Cells[2].EditControl)).Value = ((NumericUpDown)((GridNumericUpDownEditControl)functionTableGrid.Rows[rowIndex].Cells[2].EditControl)).Maximum;
                        n = ((NumericUpDown)((GridNumericUpDownEditControl)functionTableGrid.Rows[rowIndex].Cells[2].EditControl)).Maximum;
                        functionTableGrid.Rows[rowIndex].Cells[2].Value = n;
                    }
                    else
                    {
                        functionTableGrid.Rows[rowIndex].Cells[2].Value = null;
                        ((NumericUpDown)((GridNumericUpDownEditControl)functionTableGrid.Rows[rowIndex].Cells[2].EditControl)).Value = Convert.ToDecimal(functionTableGrid.Rows[rowIndex].Cells[2].Value);
                    }

                    functionTableGrid.Rows[rowIndex].Cells[3].Value = monitorValue;
                    // Row 9 mirrors into the integral time input and row 10 into the derivative
                    // time input. Each input is cleared when its grid cell is null.
                    if (rowIndex == 9)
                    {
                        if (functionTableGrid.Rows[rowIndex].Cells[2].Value == null)
                        {
                            ipIntegralTime.Text = null;
                        }
                        else
                        {
                            ipIntegralTime.Value = System.Convert.ToDouble(n);
                        }
                    }
                    else if (rowIndex == 10)
                    {
                        if (functionTableGrid.Rows[rowIndex].Cells[2].Value == null)
                        {
                            ipDerivativeTime.Text = null;
                        }
                        else
                        {
                            ipDerivativeTime.Value = System.Convert.ToDouble(n);
                        }
                    }
                    break;
                // Rows 11, 12, 15 and 20 are whole percentages clamped for display. Row 20 allows
                // -100 to 100, and the others allow 0 to 100.
                case 11:
                case 12:
                case 15:
                case 20:
                    int f1 = Convert.ToInt32(monitorValue);
                    string f3 = monitorValue;
                    bool f4 = false;

                    // For example, on row 20, raw -150 shows "-100" and raw -50 stays as it is.
                    // The second check below skips row 20, so its negative values survive.
                    if (rowIndex == 20)
                    {
                        if ((f1 > 100) || (f1 < -100))
                        {
                            f3 = (f1 <= 0 ? "-100" : "100");
                            f4 = true;
                        }
                    }

                    // For example, on row 12, raw 150 shows "100" and raw -3 shows "0". Column 3
                    // still records the raw text.
                    if ((f1 > 100) || (f1 < 0))
                    {
                        if (rowIndex != 20)
                        {
                            f3 = f1 <= 0 ? "0" : "100";
                            f4 = true;
                        }
                    }

                    ((GridIntegerInputEditControl)functionTableGrid.Rows[rowIndex].Cells[2].RenderControl).DisplayFormat = "0 '%'";
                    functionTableGrid.Rows[rowIndex].Cells[2].Value = f3;
                    functionTableGrid.Rows[rowIndex].Cells[3].Value = monitorValue;
                    break;
                // Row 14 decodes an offset form. Codes from 10001 to 10099 have
                // MaximumNumberOfPlots subtracted from them. Codes from 10100 upward, or from 100
                // up to MaximumNumberOfPlots, show 100. Anything else is shown unchanged.
                case 14:
                    ((GridDoubleInputEditControl)functionTableGrid.Rows[rowIndex].Cells[2].RenderControl).DisplayFormat = "0.# '%'";
                    string f5 = monitorValue;

                    int f6 = Convert.ToInt32(monitorValue);
                    if (f6 >= 10001 && f6 <= 10099)
                    {
                        int f7 = f6 - MaximumNumberOfPlots;
                        f5 = f7.ToString();
                    }
                    else if (f6 >= 10100 || (f6 >= 100 && f6 <= MaximumNumberOfPlots))
                    {
                        f5 = "100";
                    }
                    ((NumericUpDown)((GridNumericUpDownEditControl)functionTableGrid.Rows[rowIndex].Cells[2].EditControl)).Value = Convert.ToDecimal(f5);
                    functionTableGrid.Rows[rowIndex].Cells[3].Value = monitorValue;
                    functionTableGrid.Rows[rowIndex].Cells[2].Value = f5;
                    break;
                // Row 16 is a rate in percent per second. A raw value outside 0 to 100, on either
                // side, is shown as 100. For example, -5 shows "100".
                case 16:
                    string f8 = "0 '%'/" + strSec;
                    string f9 = monitorValue;
                    string strvalue = string.Format("{0} %/" + strSec, monitorValue);

                    if (Convert.ToInt32(monitorValue) > 100 || Convert.ToInt32(monitorValue) < 0)
                    {
                        f9 = "100";
                    }
                    ((GridDoubleInputEditControl)functionTableGrid.Rows[rowIndex].Cells[2].RenderControl).DisplayFormat = f8;
                    functionTableGrid.Rows[rowIndex].Cells[3].Value = monitorValue;
                    functionTableGrid.Rows[rowIndex].Cells[2].Value = f9;
                    break;
                // Rows 22, 26, 30 and 34 each select an alarm type. The row directly below each
                // one holds that alarm's setting value, which this case reconfigures.
                case 22:
                case 26:
                case 30:
                case 34:
                    {
                        functionTableGrid.Rows[rowIndex].Cells[3].Value = monitorValue;

                        string alarmValue = string.Empty;
                        // Alarm type codes below 10 select the matching combo box index and its
                        // text. Higher codes leave column 2 empty.
                        if (Convert.ToInt32(monitorValue) < 10)
                        {
                            alarmValue = SetAlarmType(Convert.ToInt32(monitorValue));
                            ((CustomComboBox)functionTableGrid.Rows[rowIndex].Cells[2].EditControl).SelectedIndex = Convert.ToInt32(monitorValue);
                            functionTableGrid.Rows[rowIndex].Cells[2].Value = alarmValue;
                        }
                        else
                        {
                            functionTableGrid.Rows[rowIndex].Cells[2].Value = string.Empty;
                        }

                        #region Alarm setting ranges
                        // The setting row below is given fresh limits for the new alarm type
                        // before the type-specific handling, so the formatting calls below see the
                        // updated Minimum and Maximum.
                        int alarmSettingIndex = rowIndex + 1;
                        int pvMinValue = pvMinValueData;
                        int pvMaxValue = pvMaxValueData;
                        SetMinMaxRangeForAlarmSettings((GridNumericUpDownEditControl)functionTableGrid.Rows[alarmSettingIndex].Cells[2].EditControl, Convert.ToInt32(monitorValue));

                        int monitorSelection = Convert.ToInt32(monitorValue);
                        switch (monitorSelection)
                        {
                            // For the CH1HB and CH2HB selections, the raw column of the setting
                            // row is limited to the process variable range in pvMinValueData and
                            // pvMaxValueData, and any stored raw value is reformatted.
                            case (int)WindLDR.Base.PIDInstructions.PIDSettings.SelectPVCH1HB:
                            case (int)WindLDR.Base.PIDInstructions.PIDSettings.SelectPVCH2HB:
                                #region Source/Destination Process variable
                                pvMinValue = pvMinValueData;
                                pvMaxValue = pvMaxValueData;
                                ((GridIntegerInputEditControl)functionTableGrid.Rows[alarmSettingIndex].Cells[3].EditControl).MinValue = pvMinValue;
                                ((GridIntegerInputEditControl)functionTableGrid.Rows[alarmSettingIndex].Cells[3].EditControl).MaxValue = pvMaxValue;

                                if (functionTableGrid.Rows[alarmSettingIndex].Cells[3].Value != null)
                                {
                                    FormatProcessVariableValue(alarmSettingIndex, functionTableGrid.Rows[alarmSettingIndex].Cells[3].Value.ToString(), rungElementConfigurationData);
                                }
                                break;
                            #endregion

                            // For the CH3, CH4, REM1 and REM2 selections with a stored raw value,
                            // the raw column accepts the signed 16-bit range from -32768 to 32767,
                            // and the alarm formatter rescales the value.
                            case (int)WindLDR.Base.PIDInstructions.PIDSettings.SelectPVCH3:
                            case (int)WindLDR.Base.PIDInstructions.PIDSettings.SelectPVCH4:
                            case (int)WindLDR.Base.PIDInstructions.PIDSettings.SelectPVREM1:
                            case (int)WindLDR.Base.PIDInstructions.PIDSettings.SelectPVREM2:
                                #region Source/Destination Process variable
                                pvMinValue = (int)((NumericUpDown)((GridNumericUpDownEditControl)functionTableGrid.Rows[alarmSettingIndex].Cells[2].EditControl)).Minimum;
                                pvMaxValue = (int)((NumericUpDown)((GridNumericUpDownEditControl)functionTableGrid.Rows[alarmSettingIndex].Cells[2].EditControl)).Maximum;
                                if (functionTableGrid.Rows[alarmSettingIndex].Cells[3].Value != null && Convert.ToInt32(monitorValue) != 0)
                                {
                                    ((GridIntegerInputEditControl) functionTableGrid.Rows[alarmSettingIndex].Cells[3].EditControl).MinValue = -32768;
                                    ((GridIntegerInputEditControl) functionTableGrid.Rows[alarmSettingIndex].Cells[3].EditControl).MaxValue = 32767;
                                }
                                if (functionTableGrid.Rows[alarmSettingIndex].Cells[3].Value != null && Convert.ToInt32(monitorValue) != 0)
                                {
                                    FormatProcessVariableValueForAlarmSettings(alarmSettingIndex, functionTableGrid.Rows[alarmSettingIndex].Cells[3].Value.ToString(), rungElementConfigurationData);
                                }
                                else
                                {
                                ((GridDoubleInputEditControl)functionTableGrid.Rows[alarmSettingIndex].Cells[2].RenderControl).DisplayFormat = "0";
                                ((NumericUpDown)(functionTableGrid.Rows[alarmSettingIndex].Cells[2].EditControl)).DecimalPlaces = 0;
                                ((NumericUpDown)(functionTableGrid.Rows[alarmSettingIndex].Cells[2].EditControl)).Increment = 1;
                                }
                                break;
                            #endregion
                            // Any other alarm type takes the unsigned 16-bit range from 0 to 65535
                            // for the raw column of the setting row.
                            default:
                                #region Source/Destination Process variable //Binary data
                                pvMinValue = (int)((NumericUpDown)((GridNumericUpDownEditControl)functionTableGrid.Rows[alarmSettingIndex].Cells[2].EditControl)).Minimum;
                                pvMaxValue = (int)((NumericUpDown)((GridNumericUpDownEditControl)functionTableGrid.Rows[alarmSettingIndex].Cells[2].EditControl)).Maximum;
                                ((GridIntegerInputEditControl)functionTableGrid.Rows[alarmSettingIndex].Cells[3].EditControl).MinValue = 0;
                                ((GridIntegerInputEditControl)functionTableGrid.Rows[alarmSettingIndex].Cells[3].EditControl).MaxValue = 65535;
                                // Type 0 blanks the setting cell and seeds a missing raw value
                                // with 0. This leaves the setting row with a raw value in place
                                // for later updates.
                                if (Convert.ToInt32(monitorValue) == 0)
                                {
                                    ((GridDoubleInputEditControl)functionTableGrid.Rows[alarmSettingIndex].Cells[2].RenderControl).DisplayFormat = "0";
                                    ((NumericUpDown)(functionTableGrid.Rows[alarmSettingIndex].Cells[2].EditControl)).DecimalPlaces = 0;
                                    ((NumericUpDown)(functionTableGrid.Rows[alarmSettingIndex].Cells[2].EditControl)).Increment = 1;
                                    functionTableGrid.Rows[alarmSettingIndex].Cells[2].Value = null;

                                    if (functionTableGrid.Rows[alarmSettingIndex].Cells[3].Value == null)
                                    {
                                        functionTableGrid.Rows[alarmSettingIndex].Cells[3].Value = 0;
                                    }
                                }

                                // This call re-enters the method with the setting row's index,
                                // which lands in the 23/27/31/35 case. That case reads the combo
                                // box index set above, so it must run after the SelectedIndex
                                // assignment.
                                if (Convert.ToInt32(monitorValue) != 0)
                                {
                                    if (functionTableGrid.Rows[alarmSettingIndex].Cells[3].Value != null)
                                    {
                                        UpdateSettingColumnForChangedValue(alarmSettingIndex, functionTableGrid.Rows[alarmSettingIndex].Cells[3].Value.ToString());
                                        FormatProcessVariableValueForAlarmSettings(alarmSettingIndex, functionTableGrid.Rows[alarmSettingIndex].Cells[3].Value.ToString(), rungElementConfigurationData);
                                    }
                                    else
                                    {
                                        ((GridDoubleInputEditControl)functionTableGrid.Rows[alarmSettingIndex].Cells[2].RenderControl).DisplayFormat = "0";
                                        ((NumericUpDown)(functionTableGrid.Rows[alarmSettingIndex].Cells[2].EditControl)).DecimalPlaces = 0;
                                        ((NumericUpDown) (functionTableGrid.Rows[alarmSettingIndex].Cells[2].EditControl)).Increment = 1;
                                    }
                                }
                                break;
                                #endregion
                        }
                        #endregion
                        break;
                    }
                // Rows 23, 27, 31 and 35 are alarm setting values. Their conversion depends on the
                // alarm type selected in the row just above.
                case 23:
                case 27:
                case 31:
                case 35:
                    int spm = 0;
                    int spx = 0;
                    // The type comes from the combo box above. A raw type in that row's column 3
                    // outside 0 to 9 forces spv to 10, which the switch then handles like any
                    // other code.
                    int spv = ((CustomComboBox)functionTableGrid.Rows[rowIndex - 1].Cells[2].EditControl).SelectedIndex;
                    if ((Convert.ToInt32(functionTableGrid.Rows[rowIndex - 1].Cells[3].Value) > 9) ||
                        (Convert.ToInt32(functionTableGrid.Rows[rowIndex - 1].Cells[3].Value) < 0))
                    {
                        spv = 10;
                    }
                    switch (spv)
                    {
                        case (int)WindLDR.Base.PIDInstructions.PIDSettings.SelectPVCH3:
                        case (int)WindLDR.Base.PIDInstructions.PIDSettings.SelectPVCH4:
                        case (int)WindLDR.Base.PIDInstructions.PIDSettings.SelectPVREM1:
                        case (int)WindLDR.Base.PIDInstructions.PIDSettings.SelectPVREM2:
                            // For the channel and remote selections, the editor limits are reset,
                            // and spm and spx become the raw-column limits. For temperature types
                            // they are multiplied by 10, because the raw values are in tenths. For
                            // example, a Minimum of -200.0 gives -2000.
                            int sp = Convert.ToInt32(monitorValue);
                            SetMinMaxRangeForAlarmSettings(
                                (GridNumericUpDownEditControl)functionTableGrid.Rows[rowIndex].Cells[2].EditControl,
                                spv);

                            if (strPVDatatype == XMLResourceManager.Default.GetMLString("TEMP_MODULE_CELSIUS", "Celsius") ||
                                strPVDatatype == XMLResourceManager.Default.GetMLString("TEMP_MODULE_FAHRENHEIT", "Fahrenheit"))
                            {
                                spm = (int)(((NumericUpDown)((GridNumericUpDownEditControl)functionTableGrid.Rows[rowIndex].Cells[2].EditControl)).Minimum * 10);
                                spx = (int)(((NumericUpDown)((GridNumericUpDownEditControl)functionTableGrid.Rows[rowIndex].Cells[2].EditControl)).Maximum * 10);
                            }
                            else
                            {
                                spm = (int)((NumericUpDown)((GridNumericUpDownEditControl)functionTableGrid.Rows[rowIndex].Cells[2].EditControl)).Minimum;
                                spx = (int)((NumericUpDown)((GridNumericUpDownEditControl)functionTableGrid.Rows[rowIndex].Cells[2].EditControl)).Maximum;
                            }
                            FormatProcessVariableValueForAlarmSettings(rowIndex, monitorValue, rungElementConfigurationData);
                            break;

                        // Binary data uses the unsigned 16-bit raw range from 0 to 65535. Column 2
                        // is blanked further down for this type.
                        case (int)WindLDR.Base.PIDInstructions.PIDSettings.SelectBinaryData:
                            SetMinMaxRangeForAlarmSettings((GridNumericUpDownEditControl)functionTableGrid.Rows[rowIndex].Cells[2].EditControl, spv);
                            spm = 0;
                            spx = 65535;
                            break;

                        // For CH1HB and CH2HB, the process variable formatter writes the cells
                        // itself, and the shared update after this switch is skipped for these
                        // types.
                        case (int)WindLDR.Base.PIDInstructions.PIDSettings.SelectPVCH1HB:
                        case (int)WindLDR.Base.PIDInstructions.PIDSettings.SelectPVCH2HB:
                            if (pvSPsymbol == null)
                            {
                                Convert.ToInt32(monitorValue);
                            }
                            SetMinMaxRangeForAlarmSettings((GridNumericUpDownEditControl)functionTableGrid.Rows[rowIndex].Cells[2].EditControl, spv);
                            spm = pvMinValueData;
                            spx = pvMaxValueData;
                            ((GridIntegerInputEditControl)functionTableGrid.Rows[rowIndex].Cells[3].EditControl).MinValue = spm;
                            ((GridIntegerInputEditControl)functionTableGrid.Rows[rowIndex].Cells[3].EditControl).MaxValue = spx;
                            FormatProcessVariableValue(rowIndex, monitorValue, rungElementConfigurationData);

                            // For V or mA units with 12-bit binary data, the editor step is set to
                            // 0.01, which is new decimal(1, 0, 0, false, 2).
                            if (pvSPsymbol == "V" || pvSPsymbol == "mA")
                            {
                                if (strPVDatatype == XMLResourceManager.Default.GetMLString("IDS_ANST_12BIT", "Binary data"))
                                {
                                    ((NumericUpDown)functionTableGrid.Rows[rowIndex].Cells[2].EditControl).Increment = new decimal(1, 0, 0, false, 2);
                                }
                            }
                            break;

                        default:
                            Convert.ToInt32(monitorValue);
                            SetMinMaxRangeForAlarmSettings((GridNumericUpDownEditControl)functionTableGrid.Rows[rowIndex].Cells[2].EditControl, spv);
                            if (strPVDatatype == XMLResourceManager.Default.GetMLString("TEMP_MODULE_CELSIUS", "Celsius") ||
                                strPVDatatype == XMLResourceManager.Default.GetMLString("TEMP_MODULE_FAHRENHEIT", "Fahrenheit"))
                            {
                                spm = (int)(((NumericUpDown)((GridNumericUpDownEditControl)functionTableGrid.Rows[rowIndex].Cells[2].EditControl)).Minimum * 10);
                                spx = (int)(((NumericUpDown)((GridNumericUpDownEditControl)functionTableGrid.Rows[rowIndex].Cells[2].EditControl)).Maximum * 10);
                            }
                            else
                            {
                                spm = (int)((NumericUpDown)((GridNumericUpDownEditControl)functionTableGrid.Rows[rowIndex].Cells[2].EditControl)).Minimum;
                                spx = (int)((NumericUpDown)((GridNumericUpDownEditControl)functionTableGrid.Rows[rowIndex].Cells[2].EditControl)).Maximum;
                            }
                            FormatProcessVariableValueForAlarmSettings(rowIndex, monitorValue, rungElementConfigurationData);
                            break;
                    }

                    // The remaining types show the raw value in column 2. Temperature types divide
                    // it by 10, so raw 235 becomes 23.5, and binary data leaves the cell blank.
                    if (spv != (int)WindLDR.Base.PIDInstructions.PIDSettings.SelectPVCH1HB && spv != (int)WindLDR.Base.PIDInstructions.PIDSettings.SelectPVCH2HB)
                    {
                        if (strPVDatatype == XMLResourceManager.Default.GetMLString("TEMP_MODULE_CELSIUS", "Celsius") ||
                            strPVDatatype == XMLResourceManager.Default.GetMLString("TEMP_MODULE_FAHRENHEIT", "Fahrenheit"))
                        {
                            if (spv != (int)WindLDR.Base.PIDInstructions.PIDSettings.SelectBinaryData)
                            {
                                functionTableGrid.Rows[rowIndex].Cells[2].Value = Convert.ToDecimal(monitorValue) / 10;
                            }
                            else
                            {
                                functionTableGrid.Rows[rowIndex].Cells[2].Value = null;
                            }
                        }
                        else
                        {
                            if (spv != (int)WindLDR.Base.PIDInstructions.PIDSettings.SelectBinaryData)
                            {
                                functionTableGrid.Rows[rowIndex].Cells[2].Value = monitorValue;
                            }
                            else
                            {
                                functionTableGrid.Rows[rowIndex].Cells[2].Value = null;
                            }
                        }


                        ((GridIntegerInputEditControl)functionTableGrid.Rows[rowIndex].Cells[3].EditControl).MinValue = spm;
                        ((GridIntegerInputEditControl)functionTableGrid.Rows[rowIndex].Cells[3].EditControl).MaxValue = spx;
                        functionTableGrid.Rows[rowIndex].Cells[3].Value = monitorValue;
                    }
                    break;

                // Rows 24, 28, 32 and 36 follow each alarm setting row. Their editor step,
                // decimals and unit suffix are chosen from the process variable data type.
                case 24:
                case 28:
                case 32:
                case 36:
                    if (strPVDatatype == xmlResourceManager.GetMLString("ANALOG_PARAM_CONFIG_R_UNIT_0", "Resistance (Ω)"))
                    {
                        int o = Convert.ToInt32(monitorValue);
                        ((NumericUpDown)functionTableGrid.Rows[rowIndex].Cells[2].EditControl).Increment = 1;
                        ((NumericUpDown)(functionTableGrid.Rows[rowIndex].Cells[2].EditControl)).DecimalPlaces = 0;
                        ((GridDoubleInputEditControl)(functionTableGrid.Rows[rowIndex].Cells[2].RenderControl)).DisplayFormat = "0 Ω";
                    }
                    else if (strPVDatatype == XMLResourceManager.Default.GetMLString("TEMP_MODULE_CELSIUS", "Celsius"))
                    {
                        ((NumericUpDown)functionTableGrid.Rows[rowIndex].Cells[2].EditControl).Increment = new decimal(1, 0, 0, false, 1);
                        ((NumericUpDown)(functionTableGrid.Rows[rowIndex].Cells[2].EditControl)).DecimalPlaces = 1;
                        ((GridDoubleInputEditControl)functionTableGrid.Rows[rowIndex].Cells[2].RenderControl).DisplayFormat = "0.0 '℃'";
                    }
                    else if (strPVDatatype == XMLResourceManager.Default.GetMLString("TEMP_MODULE_FAHRENHEIT", "Fahrenheit"))
                    {
                        ((NumericUpDown)functionTableGrid.Rows[rowIndex].Cells[2].EditControl).Increment = new decimal(1, 0, 0, false, 1);
                        ((NumericUpDown)(functionTableGrid.Rows[rowIndex].Cells[2].EditControl)).DecimalPlaces = 1;
                        ((GridDoubleInputEditControl)functionTableGrid.Rows[rowIndex].Cells[2].RenderControl).DisplayFormat = "0.0 '℉";
                    }
                    else
                    {
                        int o = Convert.ToInt32(monitorValue);
                        ((NumericUpDown)functionTableGrid.Rows[rowIndex].Cells[2].EditControl).Increment = 1;
                        ((NumericUpDown)(functionTableGrid.Rows[rowIndex].Cells[2].EditControl)).DecimalPlaces = 0;
                        ((GridDoubleInputEditControl)functionTableGrid.Rows[rowIndex].Cells[2].RenderControl).DisplayFormat = "0";
                    }
                    // A non-zero raw value is shown directly, or divided by 10 for temperature
                    // types. For example, raw 15 becomes 1.5.
                    decimal o1 = Convert.ToDecimal(monitorValue);
                    if (o1 != 0)
                    {
                        if (strPVDatatype == XMLResourceManager.Default.GetMLString("TEMP_MODULE_CELSIUS", "Celsius") ||
                            strPVDatatype == XMLResourceManager.Default.GetMLString("TEMP_MODULE_FAHRENHEIT", "Fahrenheit"))
                        {
                            o1 = System.Convert.ToDecimal(monitorValue) / 10;
                        }
                        functionTableGrid.Rows[rowIndex].Cells[2].Value = o1;
                        ((NumericUpDown)((GridNumericUpDownEditControl)functionTableGrid.Rows[rowIndex].Cells[2].EditControl)).Value = o1;
                    }
                    else
                    {
                        if (strPVDatatype == XMLResourceManager.Default.GetMLString("TEMP_MODULE_CELSIUS", "Celsius") ||
                            strPVDatatype == XMLResourceManager.Default.GetMLString("TEMP_MODULE_FAHRENHEIT", "Fahrenheit"))
                        {
                            ((NumericUpDown)((GridNumericUpDownEditControl)functionTableGrid.Rows[rowIndex].Cells[2].EditControl)).Value = System.Convert.ToDecimal(0.1);
                        }
                        else
                        {
                            ((NumericUpDown)((GridNumericUpDownEditControl)functionTableGrid.Rows[rowIndex].Cells[2].EditControl)).Value = System.Convert.ToDecimal(1);
                        }
                        functionTableGrid.Rows[rowIndex].Cells[2].Value = null;
                    }
                    functionTableGrid.Rows[rowIndex].Cells[3].Value = monitorValue;
                    break;

                // Rows 25, 29, 33 and 37 are whole seconds. A raw value up to MaximumNumberOfPlots
                // is shown, and anything larger is blanked.
                case 25:
                case 29:
                case 33:
                case 37:
                    ((GridDoubleInputEditControl)functionTableGrid.Rows[rowIndex].Cells[2].RenderControl).DisplayFormat = "0 " + XMLResourceManager.Default.GetMLString("SEC_0", "sec");
                    if (Convert.ToInt32(monitorValue) <= (MaximumNumberOfPlots))
                    {
                        functionTableGrid.Rows[rowIndex].Cells[2].Value = monitorValue;
                    }
                    else
                    {
                        functionTableGrid.Rows[rowIndex].Cells[2].Value = null;
                    }
                    ((NumericUpDown)((GridNumericUpDownEditControl)functionTableGrid.Rows[rowIndex].Cells[2].EditControl)).Minimum = 0;
                    ((NumericUpDown)((GridNumericUpDownEditControl)functionTableGrid.Rows[rowIndex].Cells[2].EditControl)).Maximum = Convert.ToDecimal(MaximumNumberOfPlots);
                    ((NumericUpDown)((GridNumericUpDownEditControl)functionTableGrid.Rows[rowIndex].Cells[2].EditControl)).Increment = 1;
                    functionTableGrid.Rows[rowIndex].Cells[3].Value = monitorValue;
                    break;

                // Row 38 only translates the code to its control action text. No combo box index
                // is set here.
                case 38:
                    string s2 = SetControlAction(Convert.ToInt32(monitorValue));
                    functionTableGrid.Rows[rowIndex].Cells[2].Value = s2;
                    functionTableGrid.Rows[rowIndex].Cells[3].Value = monitorValue;
                    break;

                // Row 39 selects the auto or manual mode. The manual lamp turns lime only when the
                // raw value is exactly 1.
                case 39:
                    string s3 = string.Empty;
                    s3 = SetAutoMode(Convert.ToInt32(monitorValue));
                    ((CustomComboBox)functionTableGrid.Rows[rowIndex].Cells[2].EditControl).SelectedIndex = Convert.ToInt32(monitorValue);
                    functionTableGrid.Rows[rowIndex].Cells[2].Value = s3;
                    functionTableGrid.Rows[rowIndex].Cells[3].Value = monitorValue;
                    int am = Convert.ToInt32(monitorValue);
                    lblManual.BackColor = (am == 1 ? Color.Lime : SystemColors.Control);
                    break;

                // Row 40 has only two valid codes. Codes 2 and above leave column 2 empty and the
                // combo box index as it was.
                case 40:
                    string s5 = string.Empty;
                    if (Convert.ToInt32(monitorValue) < 2)
                    {
                        s5 = SetOutputManipulatedVariableLimit(Convert.ToInt32(monitorValue));
                        ((CustomComboBox)functionTableGrid.Rows[rowIndex].Cells[2].EditControl).SelectedIndex = Convert.ToInt32(monitorValue);
                    }
                    functionTableGrid.Rows[rowIndex].Cells[2].Value = s5;
                    functionTableGrid.Rows[rowIndex].Cells[3].Value = monitorValue;
                    break;

                // Row 44 sets the combo box index straight from the raw integer, with no range
                // check, before storing the text from SetATExecution.
                case 44:
                    string s9 = string.Empty;
                    s9 = SetATExecution(Convert.ToInt32(monitorValue));
                    ((CustomComboBox)functionTableGrid.Rows[rowIndex].Cells[2].EditControl).SelectedIndex = Convert.ToInt32(monitorValue);
                    functionTableGrid.Rows[rowIndex].Cells[2].Value = s9;
                    functionTableGrid.Rows[rowIndex].Cells[3].Value = monitorValue;
                    break;

                // Rows 41 to 43 and 45 are on/off flags. Only the exact string "0" reads OFF, so
                // text such as "00" or "2" shows ON.
                case 41:
                case 42:
                case 43:
                case 45:
                    if (monitorValue == "0")
                    {
                        functionTableGrid.Rows[rowIndex].Cells[2].Value = xmlResourceManager.GetMLString("OFF_SETTING", "OFF");
                    }
                    else
                    {
                        functionTableGrid.Rows[rowIndex].Cells[2].Value = xmlResourceManager.GetMLString("ON_SETTING", "ON");
                    }

                    functionTableGrid.Rows[rowIndex].Cells[3].Value = monitorValue;
                    // The lamps compare the integer with 1. A value of 2 therefore shows ON in the
                    // grid while its lamp keeps the control colour. Row 45 has no lamp.
                    int es = Convert.ToInt32(monitorValue);
                    if (rowIndex == 41)
                    {
                        lblA1.BackColor = (es == 1 ? Color.Red : SystemColors.Control); //A1
                    }
                    else if (rowIndex == 42)
                    {
                        lblA2.BackColor = (es == 1 ? Color.Red : SystemColors.Control); //A2
                    }
                    else if (rowIndex == 43)
                    {
                        lblOUT.BackColor = (es == 1 ? Color.Lime : SystemColors.Control); //OUT
                    }
                    break;
                // Rows 46 to 49 are further on/off alarm flags, handled the same way. Each row
                // drives one red lamp from lblA3 to lblA6 when its value is exactly 1.
                case 46:
                case 47:
                case 48:
                case 49:
                    if (monitorValue == "0")
                    {
                        functionTableGrid.Rows[rowIndex].Cells[2].Value = xmlResourceManager.GetMLString("OFF_SETTING", "OFF");
                    }
                    else
                    {
                        functionTableGrid.Rows[rowIndex].Cells[2].Value = xmlResourceManager.GetMLString("ON_SETTING", "ON");
                    }

                    functionTableGrid.Rows[rowIndex].Cells[3].Value = monitorValue;
                    int ex = Convert.ToInt32(monitorValue);
                    if (rowIndex == 46)
                    {
                        lblA3.BackColor = (ex == 1 ? Color.Red : SystemColors.Control); //A3
                    }
                    else if (rowIndex == 47)
                    {
                        lblA4.BackColor = (ex == 1 ? Color.Red : SystemColors.Control); //A4
                    }
                    else if (rowIndex == 48)
                    {
                        lblA5.BackColor = (ex == 1 ? Color.Red : SystemColors.Control); //A5
                    }
                    else if (rowIndex == 49)
                    {
                        lblA6.BackColor = (ex == 1 ? Color.Red : SystemColors.Control); //A6
                    }
                    break;
            }
        }
    }
}
