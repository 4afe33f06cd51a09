/*
 * Maps one raw monitored value onto a single row of the PID function table and onto the summary
 * controls shown above the grid. UpdateSettingColumnForChangedValue switches on the row index.
 * Column 3 usually receives the raw monitorValue string, while column 2 receives a scaled,
 * clamped, range-checked or localized form of it, or null when the raw value falls outside the
 * accepted range. Along the way the row's editor controls get their display format, increment and
 * limits adjusted, so a later edit starts from the same range. Alarm type rows reconfigure the
 * alarm setting row directly below them and may call the method again for that row. Shared fields
 * such as strSec, enumPVDatatype, pvSPsymbol and the PV min/max data steer the conversions.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar.SuperGrid;
using WindLDR.CommonInterfaces.DialogManager;
using WindLDR.DialogManager;
using WindLDR.Globals.Enums;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Global.PIDMonitorSettingsPreferences;

namespace DialogManager
{
    public partial class PIDMonitor : Form, IModelessDialog
    {
        /// <summary>
        /// Returns the cell at the given column of the given grid row. The column comes first in
        /// the argument list, which is the reverse of the grid's own row-then-cell indexing. Every
        /// case below reads and writes through this helper, with column 2 as the display value and
        /// column 3 as the raw value.
        /// </summary>
        private GridCell FunctionTableCell(int columnIndex, int rowIndex)
        {
            return ((GridRow)functionTableGrid.Rows[rowIndex]).Cells[columnIndex];
        }

        /// <summary>
        /// METHOD FOR UPDATING THE MONITOR VALUE FOR A CHANGED VALUE.
        /// </summary>
        private void UpdateSettingColumnForChangedValue(int rowIndex, string monitorValue)
        {
            // Re-reads the localized seconds unit on each call. Cases 5, 9/10/21 and 16 build
            // their display formats from strSec, so a change of UI language shows up on the next
            // update.
            strSec = XMLResourceManager.Default.GetMLString("SEC_0", "sec"); //For localization of unit - sec. 
            // The configuration of the currently selected instruction. It is passed unchanged to
            // the FormatProcessVariableValue helpers, which take the PV scaling from it.
            var piObj = tempPidInstructions[selectedInstruction].RungElementConfiguration;
            PIDMonitorSettingsPreferences preferences = PIDMonitorSettingsPreferences.Instance;

            // Rows that have no case here, for example rows above 49, are ignored with no change
            // to the grid.
            switch (rowIndex)
            {
                case 0: // PV
                    {
                        // The helper fills column 2 of the PV row first. The txtPV summary box
                        // below is then derived from whatever the helper wrote.
                        FormatProcessVariableValue(rowIndex, monitorValue, piObj);
                        string stPV = string.Empty;
                        if (FunctionTableCell(2, rowIndex).Value != null)
                            stPV = (FunctionTableCell(2, rowIndex).Value).ToString();
                        // With no PV unit symbol, the cell text is copied as is. If that text is
                        // empty, the value is taken from the render control's editor instead.
                        if (string.IsNullOrEmpty(pvSPsymbol) && FunctionTableCell(2, rowIndex).Value != null)
                        {
                            if (string.IsNullOrEmpty(stPV))
                            {
                                stPV = ((GridDoubleInputEditControl)FunctionTableCell(2, rowIndex).RenderControl).EditorValue.ToString();
                            }
                            txtPV.Text = stPV;
                        }
                        else if (FunctionTableCell(2, rowIndex).Value == null)
                        {
                            // A null PV cell clears the summary box, so an out-of-range PV never
                            // leaves a stale number on screen.
                            txtPV.Text = null;
                        }
                        else
                        {
                            // With a unit symbol, the value is rounded to 3 places and then shown
                            // with 1 decimal for temperature types or 2 decimals otherwise. For
                            // example, "12.3456" becomes 12.346 and displays as "12.35", while a
                            // Celsius "25.06" displays as "25.1".
                            if (enumPVDatatype == EnumAnalogCartridgeDataType.Fahrenheit || enumPVDatatype == EnumAnalogCartridgeDataType.Celsius)
                                txtPV.Text = Math.Round(Convert.ToDecimal(stPV), 3).ToString("0.0");
                            else
                                txtPV.Text = Math.Round(Convert.ToDecimal(stPV), 3).ToString("0.00");
                        }
                    }
                    break;
                // The MV cell shows a percentage with at most one decimal.
                case 1: // MV
                    ((GridIntegerInputEditControl)FunctionTableCell(2, rowIndex).RenderControl).DisplayFormat = "0.# '%'";

                    // Any MV below 0 or above 100 is blanked in column 2 and in txtMV, but column
                    // 3 still keeps the raw string. For example, "120" yields a null display and a
                    // raw value of "120".
                    int intMv = Convert.ToInt32(monitorValue);
                    if (intMv > 100 || intMv < 0)
                        FunctionTableCell(2, rowIndex).Value = null;
                    else
                        FunctionTableCell(2, rowIndex).Value = monitorValue;

                    // The raw MV is always stored, whether or not it passed the 0 to 100 check.
                    FunctionTableCell(3, rowIndex).Value = monitorValue;
                    txtMV.Text = (intMv > 100 || intMv < 0) ? null : monitorValue;
                    // The progress bar receives the raw integer, not the range-checked display
                    // value.
                    pbManipulatedVariable.Value = Convert.ToInt32(monitorValue);
                    break;
                case 2: // Op. Sts
                    // SetOperationStatus maps the numeric status to text. An empty result is
                    // stored as null so the cell shows nothing rather than an empty string.
                    FunctionTableCell(2, rowIndex).Value = (SetOperationStatus(Convert.ToInt32(monitorValue)).ToString() == string.Empty) ? null : SetOperationStatus(Convert.ToInt32(monitorValue)).ToString();
                    FunctionTableCell(3, rowIndex).Value = monitorValue;
                    int intMonitorValue = Convert.ToInt32(monitorValue);
                    // The PID indicator turns lime when the status falls in any of these open
                    // intervals and reverts to the system colour otherwise. For example, 55
                    // (inside 49 to 70) lights it, while 70 does not.
                    if ((intMonitorValue > 9 && intMonitorValue < dataGridViewRowCount) ||
                       (intMonitorValue > 49 && intMonitorValue < 70)
                         || (intMonitorValue > 119 && intMonitorValue < 134)
                          || (intMonitorValue > 199 && intMonitorValue < 204)
                          || (intMonitorValue > 209 && intMonitorValue < 214) || (intMonitorValue > 219 && intMonitorValue < 224) || (intMonitorValue > 229 && intMonitorValue < 234)
                          || (intMonitorValue > 239 && intMonitorValue < 244))
                    {
                        lblPID.BackColor = Color.Lime;
                    }
                    else
                    {
                        lblPID.BackColor = SystemColors.Control;
                    }

                    // The auto-tuning indicator lights only for statuses 10 through 19. That range
                    // overlaps the first PID interval, so both labels can be lime at the same
                    // time.
                    if (intMonitorValue > 9 && intMonitorValue < 20)
                    {
                        lblAT.BackColor = Color.Lime;
                    }
                    else
                    {
                        lblAT.BackColor = SystemColors.Control;
                    }

                    break;
                // Rows 3 and 4 need no further work beyond the shared PV formatting helper.
                case 3:
                case 4:
                    FormatProcessVariableValue(rowIndex, monitorValue, piObj);
                    break;
                // Once the SP cell has been formatted, the decimal places of row 7's NumericUpDown
                // editor set the display format of the intInputSP summary control: 1 gives "0.0",
                // 2 gives "0.00", and anything else gives "0".
                case 7: // SP
                    FormatProcessVariableValue(rowIndex, monitorValue, piObj);
                    if (FunctionTableCell(2, rowIndex).Value != null)
                    {
                        if (((NumericUpDown)FunctionTableCell(2, 7).EditControl).DecimalPlaces == 1)
                            intInputSP.DisplayFormat = "0.0";
                        else if (((NumericUpDown)FunctionTableCell(2, 7).EditControl).DecimalPlaces == 2)
                            intInputSP.DisplayFormat = "0.00";
                        else
                            intInputSP.DisplayFormat = "0";
                    }
                    else
                    {
                        // A null SP cell, meaning the helper rejected the value, clears the
                        // summary control's text.
                        intInputSP.Text = null;
                    }
                    break;
                // AT bias has its own formatting helper, which writes the row's cells.
                case 13: // AT bias
                    FormatProcessVariableValueForATBias(rowIndex, monitorValue, piObj);
                    break;
                case 19:
                    // The raw value is accepted only if it lies within the integer editor's
                    // MinValue and MaxValue, both ends inclusive. Otherwise the display is
                    // blanked, but column 3 still records the raw string.
                    if (Convert.ToInt32(monitorValue) <= ((GridIntegerInputEditControl)FunctionTableCell(2, rowIndex).EditControl).MaxValue && Convert.ToInt32(monitorValue) >= ((GridIntegerInputEditControl)FunctionTableCell(2, rowIndex).EditControl).MinValue)
                        FunctionTableCell(2, rowIndex).Value = monitorValue;
                    else
                        FunctionTableCell(2, rowIndex).Value = null;
                    FunctionTableCell(3, rowIndex).Value = monitorValue;
                    break;
                // Row 5 carries a time in hundredths of a second. For example, raw "250" becomes
                // 2.50 and is shown with the localized seconds unit.
                case 5:
                    // ITTime is the scaled value, and intTime1 keeps the unscaled raw value for
                    // the zero test below.
                    decimal ITTime = Convert.ToDecimal(monitorValue) / 100;
                    decimal intTime1 = Convert.ToDecimal(monitorValue);
                    string UnitSpecifier = "0.00 " + strSec;
                    ((GridDoubleInputEditControl)FunctionTableCell(2, rowIndex).RenderControl).DisplayFormat = UnitSpecifier;

                    // A raw zero is first mapped to 0.01. The zero branch below then replaces it
                    // with the editor's Minimum, and that Minimum is what ends up in column 2.
                    if (ITTime == 0.0M)
                    {
                        ITTime = Convert.ToDecimal(0.01);
                    }

                    // The first test compares the unscaled raw value with the editor limits, using
                    // strict bounds on both sides. A raw value that fails here but whose scaled
                    // value fits still reaches the third branch, so the editor again receives the
                    // value divided by 100.
                    if (Convert.ToDecimal(monitorValue) < ((NumericUpDown)FunctionTableCell(2, rowIndex).EditControl).Maximum && Convert.ToDecimal(monitorValue)
                         > ((NumericUpDown)FunctionTableCell(2, rowIndex).EditControl).Minimum && intTime1 != 0.0M)
                    {
                        ((NumericUpDown)FunctionTableCell(2, rowIndex).EditControl).Value = (Convert.ToDecimal(monitorValue) / 100);
                    }
                    else if (intTime1 == 0.0M)
                    {
                        // A raw zero pins both the editor and the displayed value to the editor's
                        // Minimum.
                        ITTime = ((NumericUpDown)FunctionTableCell(2, rowIndex).EditControl).Minimum;
                        ((NumericUpDown)FunctionTableCell(2, rowIndex).EditControl).Value = ((NumericUpDown)FunctionTableCell(2, rowIndex).EditControl).Minimum;
                    }
                    else if (ITTime < ((NumericUpDown)FunctionTableCell(2, rowIndex).EditControl).Maximum && ITTime
                         > ((NumericUpDown)FunctionTableCell(2, rowIndex).EditControl).Minimum)
                    {
                        ((NumericUpDown)FunctionTableCell(2, rowIndex).EditControl).Value = (Convert.ToDecimal(monitorValue) / 100);
                    }
                    else
                    {
                        // A value whose scaled form is still outside the limits is clamped to the
                        // editor's Maximum. The displayed value becomes that Maximum too, not
                        // null.
                        ITTime = ((NumericUpDown)FunctionTableCell(2, rowIndex).EditControl).Maximum;
                        ((NumericUpDown)FunctionTableCell(2, rowIndex).EditControl).Value = ((NumericUpDown)FunctionTableCell(2, rowIndex).EditControl).Maximum;
                    }
                    FunctionTableCell(3, rowIndex).Value = monitorValue;
                    // Column 2 gets the possibly clamped ITTime, so it can differ from raw divided
                    // by 100 whenever a limit was applied.
                    FunctionTableCell(2, rowIndex).Value = ITTime;
                    break;
                // Control mode: SetControlMode turns the numeric code into display text, and
                // column 3 keeps the code.
                case 6: // Control mode
                    string strVal4 = "0";
                    strVal4 = SetControlMode(Convert.ToInt32(monitorValue));
                    // The combo box index follows the code for values below 4. Codes of 4 and
                    // above select index 0, while the text cell still shows whatever
                    // SetControlMode returned.
                    FunctionTableCell(2, rowIndex).Value = strVal4;
                    FunctionTableCell(3, rowIndex).Value = monitorValue;
                    ((CustomComboBox)FunctionTableCell(2, rowIndex).EditControl).SelectedIndex = Convert.ToInt32(monitorValue) < 4 ? Convert.ToInt32(monitorValue) : 0;
                    break;
                // Rows 8 and 17 hold percentages in hundredths. For example, raw "1250" becomes
                // 12.50 and is shown as "12.50 %".
                case 8:  // Proportional Band
                case 17:
                    decimal PBTime = Convert.ToDecimal(monitorValue) / 100;
                    UnitSpecifier = "0.00 '%'";
                    ((GridDoubleInputEditControl)FunctionTableCell(2, rowIndex).RenderControl).DisplayFormat = UnitSpecifier;

                    // For row 8 only, a raw zero is lifted to 0.01 before the range check. Row 17
                    // checks zero against the editor limits as it is.
                    if (PBTime == 0 && rowIndex == 8)
                    {
                        PBTime = Convert.ToDecimal(0.01);
                    }

                    decimal minvalue = ((NumericUpDown)FunctionTableCell(2, rowIndex).EditControl).Minimum;
                    decimal maxvalue = ((NumericUpDown)FunctionTableCell(2, rowIndex).EditControl).Maximum;
                    // The check is inclusive on both ends. A value outside the editor limits
                    // leaves the editor untouched and blanks column 2.
                    if (PBTime <= maxvalue && PBTime >= minvalue)
                    {
                        if (rowIndex == 8)
                        {
                            // Even when 0.01 passes the range check, a raw zero on row 8 still
                            // blanks the display, so a zero proportional band is shown as empty.
                            if (Convert.ToDecimal(monitorValue) != 0 && rowIndex == 8)
                            {
                                ((NumericUpDown)FunctionTableCell(2, rowIndex).EditControl).Value = Convert.ToDecimal(PBTime);
                                FunctionTableCell(2, rowIndex).Value = PBTime;
                            }
                            else
                            {
                                FunctionTableCell(2, rowIndex).Value = null;
                            }
                        }
                        else
                        {
                            ((NumericUpDown)FunctionTableCell(2, rowIndex).EditControl).Value = Convert.ToDecimal(PBTime);
                            FunctionTableCell(2, rowIndex).Value = PBTime;
                        }
                    }
                    else
                    {
                        // An out-of-range value shows nothing in column 2, but the raw value is
                        // still written to column 3 below.
                        FunctionTableCell(2, rowIndex).Value = null;
                    }
                    FunctionTableCell(3, rowIndex).Value = monitorValue;
                    // Only row 8 feeds the ipProportionalBand summary control. It is cleared when
                    // the cell is null and otherwise set to the scaled PBTime.
                    if (rowIndex == 8)
                    {
                        if (FunctionTableCell(2, rowIndex).Value == null)
                            ipProportionalBand.Text = null;
                        else
                            ipProportionalBand.Value = Convert.ToDouble(PBTime);
                    }
                    break;
                case 18:
                    {
                        decimal gainValue = Convert.ToDecimal(monitorValue) / 100;
                        decimal minGain = ((NumericUpDown)FunctionTableCell(2, rowIndex).EditControl).Minimum;
                        decimal maxGain = ((NumericUpDown)FunctionTableCell(2, rowIndex).EditControl).Maximum;
                        ((GridDoubleInputEditControl)FunctionTableCell(2, rowIndex).RenderControl).DisplayFormat = "0.00 '%'";
                        if (gainValue <= maxGain && gainValue >= minGain)
                        {
                            ((NumericUpDown)FunctionTableCell(2, rowIndex).EditControl).Value = Convert.ToDecimal(gainValue);
                            FunctionTableCell(2, rowIndex).Value = gainValue;
                        }
                        else
                        {
                            FunctionTableCell(2, rowIndex).Value = null;
                        }
                        FunctionTableCell(3, rowIndex).Value = monitorValue;
                    }
                    break;
                // Rows 9, 10 and 21 hold times in tenths of a second. For example, raw "35"
                // becomes 3.5 and is shown as "3.5" plus the seconds unit.
                case 9: // Integral Time
                case 10: // Derivative Time
                case 21:
                    decimal TimeDecimal = Convert.ToDecimal(monitorValue) / 10;

                    // The zero-to-0.1 substitution applies only when rowIndex equals
                    // dataGridViewRowHeight, as written.
                    if (TimeDecimal == 0 && rowIndex == dataGridViewRowHeight)
                    {
                        TimeDecimal = Convert.ToDecimal(0.1);
                    }
                    UnitSpecifier = "0.0 " + strSec;
                    ((GridDoubleInputEditControl)FunctionTableCell(2, rowIndex).RenderControl).DisplayFormat = UnitSpecifier;

                    // For rows 9 and 10 a zero time blanks the display at once. The branches below
                    // skip both assignments for a zero TimeDecimal unless the
                    // dataGridViewRowHeight comparison matches, so the cell stays null.
                    if (rowIndex == 9 || rowIndex == 10)
                    {
                        if (TimeDecimal == 0.0M)
                        {
                            FunctionTableCell(2, rowIndex).Value = null;
                            FunctionTableCell(3, rowIndex).Value = monitorValue;
                        }
                    }

                    // Only the upper limit is checked here. A value within it is written to both
                    // the editor and column 2, provided it is nonzero.
                    if (TimeDecimal <= ((NumericUpDown)FunctionTableCell(2, rowIndex).EditControl).Maximum)
                    {
                        // When rowIndex equals dataGridViewRowHeight and the raw value is zero,
                        // both the editor and the cell are pinned to the editor's Minimum.
                        if (rowIndex == dataGridViewRowHeight && Convert.ToDecimal(monitorValue) == 0.0M)
                        {
                            ((NumericUpDown)FunctionTableCell(2, rowIndex).EditControl).Value = ((NumericUpDown)FunctionTableCell(2, rowIndex).EditControl).Minimum;
                            TimeDecimal = ((NumericUpDown)FunctionTableCell(2, rowIndex).EditControl).Minimum;
                            FunctionTableCell(2, rowIndex).Value = TimeDecimal;
                        }
                        else if (TimeDecimal != 0.0M)
                        {
                            ((NumericUpDown)FunctionTableCell(2, rowIndex).EditControl).Value = Convert.ToDecimal(TimeDecimal);
                            FunctionTableCell(2, rowIndex).Value = TimeDecimal;
                        }
                    }
                    else if (rowIndex == dataGridViewRowHeight)
                    {
                        ((NumericUpDown)FunctionTableCell(2, rowIndex).EditControl).Value = ((NumericUpDown)FunctionTableCell(2, rowIndex).EditControl).Maximum;
                        TimeDecimal = ((NumericUpDown)FunctionTableCell(2, rowIndex).EditControl).Maximum;
                        FunctionTableCell(2, rowIndex).Value = TimeDecimal;
                    }
                    else
                    {
                        // Above the Maximum, on rows not matching dataGridViewRowHeight, the cell
                        // is blanked. The editor is then set from that null, which
                        // Convert.ToDecimal turns into 0.
                        FunctionTableCell(2, rowIndex).Value = null;
                        ((NumericUpDown)FunctionTableCell(2, rowIndex).EditControl).Value = Convert.ToDecimal(FunctionTableCell(2, rowIndex).Value);
                    }
                    // The raw value is written again here, so column 3 is set on every path
                    // through this case, including the zero path above.
                    FunctionTableCell(3, rowIndex).Value = monitorValue;

                    // Rows 9 and 10 drive the integral and derivative time summary controls. Each
                    // is cleared when its cell is null and otherwise set to the final TimeDecimal.
                    if (rowIndex == 9)
                    {
                        if (FunctionTableCell(2, rowIndex).Value == null)
                            ipIntegralTime.Text = null;
                        else
                            ipIntegralTime.Value = Convert.ToDouble(TimeDecimal);
                    }
                    if (rowIndex == 10)
                    {
                        if (FunctionTableCell(2, rowIndex).Value == null)
                            ipDerivativeTime.Text = null;
                        else
                            ipDerivativeTime.Value = Convert.ToDouble(TimeDecimal);
                    }
                    break;
                // Rows 11, 12, 15 and 20 are whole percentages that are clamped rather than
                // blanked. Row 20 is limited to -100 to 100, and the other rows to 0 to 100.
                case 11:
                case 12:
                case 15:
                case 20:
                    int intVal11 = Convert.ToInt32(monitorValue);
                    string valuetoSest = monitorValue;
                    // For example, row 20 with -150 shows "-100", and with 150 shows "100".
                    if (rowIndex == 20)
                    {
                        if (intVal11 > 100 || intVal11 < -100)
                        {
                            valuetoSest = intVal11 <= 0 ? "-100" : "100";
                        }
                    }
                    // The rowIndex != 20 guard stops row 20's negative values from being clamped
                    // to 0 here. For example, row 11 with -5 shows "0", and with 150 shows "100".
                    if (intVal11 > 100 || intVal11 < 0)
                    {
                        if (rowIndex != 20)
                        {
                            valuetoSest = intVal11 <= 0 ? "0" : "100";
                        }
                    }
                    UnitSpecifier = "0 '%'";
                    ((GridIntegerInputEditControl)FunctionTableCell(2, rowIndex).RenderControl).DisplayFormat = UnitSpecifier;

                    // Column 2 holds the clamped string, while column 3 holds the unclamped raw
                    // value.
                    FunctionTableCell(2, rowIndex).Value = valuetoSest;
                    FunctionTableCell(3, rowIndex).Value = monitorValue;
                    break;
                // Row 14 folds encoded raw values into a percentage. 10001 to 10099 subtract
                // 10000, so 10025 shows "25". Values of 10100 and above, or from 100 to 10000,
                // show "100". Anything below 100, including negatives, passes through unchanged.
                case 14:
                    int intVal14 = Convert.ToInt32(monitorValue);
                    string strVal14 = monitorValue;
                    UnitSpecifier = "0.# '%'";
                    ((GridDoubleInputEditControl)FunctionTableCell(2, rowIndex).RenderControl).DisplayFormat = UnitSpecifier;

                    if (intVal14 >= 10001 && intVal14 <= 10099)
                    {
                        int temp = intVal14 - 10000;
                        strVal14 = temp.ToString();
                    }
                    else if (intVal14 >= 10100 || intVal14 >= 100 && intVal14 <= 10000)
                    {
                        // The && binds tighter than ||, so this reads as "10100 or more, or 100
                        // through 10000".
                        strVal14 = "100";
                    }
                    ((NumericUpDown)FunctionTableCell(2, rowIndex).EditControl).Value = Convert.ToDecimal(strVal14);
                    FunctionTableCell(3, rowIndex).Value = monitorValue;
                    // Column 2 is written after the editor has been given the same converted
                    // value, so the two always match.
                    FunctionTableCell(2, rowIndex).Value = strVal14;
                    break;
                // Row 16 is a rate in percent per second. Raw values above 100 or below 0 both
                // display as "100".
                case 16:
                    {
                        string rateFormat = "0 '%'/" + strSec;
                        string rateValue = monitorValue;
                        if (Convert.ToInt32(monitorValue) > 100 || Convert.ToInt32(monitorValue) < 0)
                        {
                            rateValue = "100";
                        }
                        ((GridDoubleInputEditControl)FunctionTableCell(2, rowIndex).RenderControl).DisplayFormat = rateFormat;
                        FunctionTableCell(3, rowIndex).Value = monitorValue;
                        FunctionTableCell(2, rowIndex).Value = rateValue;
                    }
                    break;
                // Alarm type rows. The alarm setting row is always the next row, so changing a
                // type also rescales that setting row's editors and display.
                case 22:// Alarm type-1 
                case 26:// Alarm type-2
                case 30:// Alarm type-3
                case 34:// Alarm type-4 
                    {
                        FunctionTableCell(3, rowIndex).Value = monitorValue;

                        string strvalue = string.Empty;
                        // Codes 0 to 9 select both the combo entry and the matching text. Codes of
                        // 10 and above leave an empty string as the display.
                        if (Convert.ToInt32(monitorValue) < 10)
                        {
                            strvalue = SetAlarmType(Convert.ToInt32(monitorValue));
                            ((CustomComboBox)FunctionTableCell(2, rowIndex).EditControl).SelectedIndex = Convert.ToInt32(monitorValue);
                            FunctionTableCell(2, rowIndex).Value = strvalue;
                        }
                        else
                        {
                            FunctionTableCell(2, rowIndex).Value = string.Empty;
                        }

                        // temp1 is the alarm setting row directly beneath this type row. Min and
                        // Max are the PV limits, used only for types 5 and 6.
                        int temp1 = rowIndex + 1;
                        int Min = pvMinValueData;
                        int Max = pvMaxValueData;

                        // The setting row's numeric editor limits come from the raw type code
                        // before the code-specific handling below.
                        SetMinMaxRangeForAlarmSettings(((GridNumericUpDownEditControl)FunctionTableCell(2, temp1).EditControl), Convert.ToInt32(monitorValue));

                        // Each type gets a raw-value range on the setting row's integer editor.
                        // Types 5 and 6 use the PV limits, 1, 2, 7 and 8 use the signed 16-bit
                        // range -32768 to 32767, and every other code uses 0 to 65535.
                        switch (Convert.ToInt32(monitorValue))
                        {
                            // For PV-relative types, an existing raw setting is reformatted with
                            // the PV helper so that it takes on PV units.
                            case 5:
                            case 6:
                                ((GridIntegerInputEditControl)FunctionTableCell(3, temp1).EditControl).MinValue = Min;
                                ((GridIntegerInputEditControl)FunctionTableCell(3, temp1).EditControl).MaxValue = Max;
                                if (FunctionTableCell(3, temp1).Value != null)
                                {
                                    FormatProcessVariableValue(temp1, FunctionTableCell(3, temp1).Value.ToString(), piObj);
                                }
                                break;
                            // With no raw setting yet, the display falls back to plain integers
                            // with step 1.
                            case 1:
                            case 2:
                            case 7:
                            case 8:
                                if (FunctionTableCell(3, temp1).Value != null)
                                {
                                    ((GridIntegerInputEditControl)FunctionTableCell(3, temp1).EditControl).MinValue = -32768;
                                    ((GridIntegerInputEditControl)FunctionTableCell(3, temp1).EditControl).MaxValue = 32767;
                                    FormatProcessVariableValueForAlarmSettings(temp1, FunctionTableCell(3, temp1).Value.ToString(), piObj);
                                }
                                else
                                {
                                    ((GridDoubleInputEditControl)FunctionTableCell(2, temp1).RenderControl).DisplayFormat = "0";
                                    ((GridNumericUpDownEditControl)FunctionTableCell(2, temp1).EditControl).DecimalPlaces = 0;
                                    ((GridNumericUpDownEditControl)FunctionTableCell(2, temp1).EditControl).Increment = 1;
                                }
                                break;
                            // Type 0 blanks the setting's display and seeds a missing raw value
                            // with 0. Nonzero codes in this group reformat an existing raw
                            // setting.
                            default:
                                ((GridIntegerInputEditControl)FunctionTableCell(3, temp1).EditControl).MinValue = 0;
                                ((GridIntegerInputEditControl)FunctionTableCell(3, temp1).EditControl).MaxValue = 65535;
                                // Type 0 clears the setting display but keeps any raw value
                                // already present. It only fills in 0 when none exists.
                                if (Convert.ToInt32(monitorValue) == 0)
                                {
                                    ((GridDoubleInputEditControl)FunctionTableCell(2, temp1).RenderControl).DisplayFormat = "0";
                                    ((GridNumericUpDownEditControl)FunctionTableCell(2, temp1).EditControl).DecimalPlaces = 0;
                                    ((GridNumericUpDownEditControl)FunctionTableCell(2, temp1).EditControl).Increment = 1;
                                    FunctionTableCell(2, temp1).Value = null;
                                    if (FunctionTableCell(3, temp1).Value == null)
                                    {
                                        FunctionTableCell(3, temp1).Value = 0;
                                    }
                                }
                                // Nonzero codes reaching this default group include 3, 4, 9, codes
                                // of 10 and above, and negatives.
                                if (Convert.ToInt32(monitorValue) != 0)
                                {
                                    if (FunctionTableCell(3, temp1).Value != null)
                                    {
                                        // This re-runs the update for the setting row with its
                                        // stored raw value, which reaches the alarm-setting case
                                        // below. That case never calls back into a type row, so
                                        // the recursion stops after one level.
                                        UpdateSettingColumnForChangedValue(temp1, FunctionTableCell(3, temp1).Value.ToString());
                                        FormatProcessVariableValueForAlarmSettings(temp1, FunctionTableCell(3, temp1).Value.ToString(), piObj);
                                    }
                                    else
                                    {
                                        ((GridDoubleInputEditControl)FunctionTableCell(2, temp1).RenderControl).DisplayFormat = "0";
                                        ((GridNumericUpDownEditControl)FunctionTableCell(2, temp1).EditControl).DecimalPlaces = 0;
                                        ((GridNumericUpDownEditControl)FunctionTableCell(2, temp1).EditControl).Increment = 1;
                                    }
                                }
                                break;
                        }
                    }
                    break;
                // Alarm setting rows. Their conversion depends on the alarm type chosen in the row
                // above, read from that row's combo box.
                case 23:// Alarm setting-1
                case 27:// Alarm setting-2
                case 31:// Alarm setting-3
                case 35:// Alarm setting-4
                    {
                        // temp2 is the alarm type row directly above. Min and Max end up as the
                        // raw range for this row's integer editor.
                        int temp2 = rowIndex - 1;
                        int Min = 0;
                        int Max = 0;
                        bool isTemperature = enumPVDatatype == EnumAnalogCartridgeDataType.Celsius || enumPVDatatype == EnumAnalogCartridgeDataType.Fahrenheit;
                        // The combo index is overridden with 10 when the type row's raw value is
                        // outside 0 to 9. A null raw value converts to 0 and so keeps the combo
                        // index.
                        int alarmType = ((CustomComboBox)FunctionTableCell(2, temp2).EditControl).SelectedIndex;
                        if (Convert.ToInt32(FunctionTableCell(3, temp2).Value) > 9 || Convert.ToInt32(FunctionTableCell(3, temp2).Value) < 0)
                            alarmType = 10;
                        // Index 10 and any other unlisted index fall into the default group,
                        // together with 1, 2, 7 and 8.
                        switch (alarmType)
                        {
                            case 0:
                                SetMinMaxRangeForAlarmSettings(((GridNumericUpDownEditControl)FunctionTableCell(2, rowIndex).EditControl), alarmType);
                                Min = 0;
                                Max = 65535;
                                break;
                            // PV-relative types take their raw range from the PV limits and are
                            // formatted like the PV itself. They are then excluded from the common
                            // assignment below.
                            case 5:
                            case 6:
                                SetMinMaxRangeForAlarmSettings(((GridNumericUpDownEditControl)FunctionTableCell(2, rowIndex).EditControl), alarmType);
                                Min = pvMinValueData;
                                Max = pvMaxValueData;
                                ((GridIntegerInputEditControl)FunctionTableCell(3, rowIndex).EditControl).MinValue = Min;
                                ((GridIntegerInputEditControl)FunctionTableCell(3, rowIndex).EditControl).MaxValue = Max;
                                FormatProcessVariableValue(rowIndex, monitorValue, piObj);
                                if (pvSPsymbol == "V" || pvSPsymbol == "mA")
                                {
                                    // With a V or mA PV symbol and pvdataType 0, the editor steps
                                    // by 0.01, because the decimal is built as 1 with scale 2.
                                    if (pvdataType == 0)
                                    {
                                        ((GridNumericUpDownEditControl)FunctionTableCell(2, rowIndex).EditControl).Increment = new decimal(1, 0, 0, false, 2);
                                    }
                                }
                                break;
                            case 1:
                            case 2:
                            case 7:
                            case 8:
                            // Here the raw limits are read back from the editor after
                            // SetMinMaxRangeForAlarmSettings has set them. Temperatures multiply
                            // by 10 because their raw values are in tenths.
                            default:
                                SetMinMaxRangeForAlarmSettings(((GridNumericUpDownEditControl)FunctionTableCell(2, rowIndex).EditControl), alarmType);
                                if (isTemperature)
                                {
                                    // For example, an editor Minimum of -20.0 gives a raw Min of
                                    // -200.
                                    Min = (int)(((GridNumericUpDownEditControl)FunctionTableCell(2, rowIndex).EditControl).Minimum * 10);
                                    Max = (int)(((GridNumericUpDownEditControl)FunctionTableCell(2, rowIndex).EditControl).Maximum * 10);
                                }
                                else
                                {
                                    Min = (int)((GridNumericUpDownEditControl)FunctionTableCell(2, rowIndex).EditControl).Minimum;
                                    Max = (int)((GridNumericUpDownEditControl)FunctionTableCell(2, rowIndex).EditControl).Maximum;
                                }
                                FormatProcessVariableValueForAlarmSettings(rowIndex, monitorValue, piObj);
                                break;
                        }

                        // Types 5 and 6 were fully handled by the PV helper. All other types write
                        // the display value and raw range here.
                        if (alarmType != 5 && alarmType != 6)
                        {
                            // Type 0 shows nothing. Temperatures divide the raw value by 10, so
                            // "255" shows 25.5, and other types show the raw string.
                            if (alarmType == 0)
                                FunctionTableCell(2, rowIndex).Value = null;
                            else if (isTemperature)
                                FunctionTableCell(2, rowIndex).Value = Convert.ToDecimal(monitorValue) / 10;
                            else
                                FunctionTableCell(2, rowIndex).Value = monitorValue;

                            ((GridIntegerInputEditControl)FunctionTableCell(3, rowIndex).EditControl).MinValue = Min;
                            ((GridIntegerInputEditControl)FunctionTableCell(3, rowIndex).EditControl).MaxValue = Max;
                            FunctionTableCell(3, rowIndex).Value = monitorValue;
                        }
                    }
                    break;
                // Rows 24, 28, 32 and 36 follow each alarm setting row. Temperature types use 0.1
                // steps with one decimal and a degree unit, and other types use whole numbers.
                case 24:
                case 28:
                case 32:
                case 36:
                    {
                        if (enumPVDatatype == EnumAnalogCartridgeDataType.Fahrenheit)
                        {
                            ((GridNumericUpDownEditControl)FunctionTableCell(2, rowIndex).EditControl).Increment = new decimal(1, 0, 0, false, 1);
                            ((GridNumericUpDownEditControl)FunctionTableCell(2, rowIndex).EditControl).DecimalPlaces = 1;
                            ((GridDoubleInputEditControl)FunctionTableCell(2, rowIndex).RenderControl).DisplayFormat = "0.0 '℉";
                        }
                        else if (enumPVDatatype == EnumAnalogCartridgeDataType.Celsius)
                        {
                            ((GridNumericUpDownEditControl)FunctionTableCell(2, rowIndex).EditControl).Increment = new decimal(1, 0, 0, false, 1);
                            ((GridNumericUpDownEditControl)FunctionTableCell(2, rowIndex).EditControl).DecimalPlaces = 1;
                            ((GridDoubleInputEditControl)FunctionTableCell(2, rowIndex).RenderControl).DisplayFormat = "0.0 '℃'";
                        }
                        else
                        {
                            ((GridNumericUpDownEditControl)FunctionTableCell(2, rowIndex).EditControl).Increment = 1;
                            ((GridNumericUpDownEditControl)FunctionTableCell(2, rowIndex).EditControl).DecimalPlaces = 0;
                            ((GridDoubleInputEditControl)FunctionTableCell(2, rowIndex).RenderControl).DisplayFormat = "0";
                        }
                        // A nonzero raw value is shown directly, or divided by 10 for
                        // temperatures, so "125" shows 12.5 in Celsius.
                        decimal temp1 = Convert.ToDecimal(monitorValue);
                        if (temp1 != 0)
                        {
                            if (enumPVDatatype == EnumAnalogCartridgeDataType.Fahrenheit || enumPVDatatype == EnumAnalogCartridgeDataType.Celsius)
                            {
                                temp1 = Convert.ToDecimal(monitorValue) / 10;
                            }
                            FunctionTableCell(2, rowIndex).Value = temp1;
                            ((GridNumericUpDownEditControl)FunctionTableCell(2, rowIndex).EditControl).Value = temp1;
                        }
                        else
                        {
                            // A zero raw value blanks the display, while the editor is preset to
                            // its smallest step: 0.1 for temperatures and 1 otherwise.
                            if (enumPVDatatype == EnumAnalogCartridgeDataType.Fahrenheit || enumPVDatatype == EnumAnalogCartridgeDataType.Celsius)
                            {
                                ((GridNumericUpDownEditControl)FunctionTableCell(2, rowIndex).EditControl).Value = Convert.ToDecimal(0.1);
                            }
                            else
                            {
                                ((GridNumericUpDownEditControl)FunctionTableCell(2, rowIndex).EditControl).Value = Convert.ToDecimal(1);
                            }
                            // Column 3 still records the raw zero below, so the raw value is kept
                            // while the display stays empty.
                            FunctionTableCell(2, rowIndex).Value = null;
                        }
                        FunctionTableCell(3, rowIndex).Value = monitorValue;
                    }
                    break;
                // Rows 25, 29, 33 and 37 are whole seconds from 0 to 10000. Raw values above 10000
                // blank the display, while negative values are not rejected here.
                case 25:
                case 29:
                case 33:
                case 37:
                    ((GridDoubleInputEditControl)FunctionTableCell(2, rowIndex).RenderControl).DisplayFormat = "0 " + XMLResourceManager.Default.GetMLString("SEC_0", "sec");
                    // The localized seconds unit is fetched directly here, so this format does not
                    // depend on strSec.
                    if (Convert.ToInt32(monitorValue) > 10000)
                    {
                        FunctionTableCell(2, rowIndex).Value = null;
                    }
                    else
                    {
                        FunctionTableCell(2, rowIndex).Value = monitorValue;
                    }
                    ((NumericUpDown)FunctionTableCell(2, rowIndex).EditControl).Minimum = 0;
                    ((NumericUpDown)FunctionTableCell(2, rowIndex).EditControl).Maximum = 10000;
                    ((NumericUpDown)FunctionTableCell(2, rowIndex).EditControl).Increment = 1;
                    // The editor's 0 to 10000 range with step 1 is reapplied on every update,
                    // after the display value has been set.
                    FunctionTableCell(3, rowIndex).Value = monitorValue;
                    break;
                // Control action: SetControlAction turns the numeric code into text. No combo
                // index is set for this row.
                case 38:// Control action
                    string val9 = SetControlAction(Convert.ToInt32(monitorValue));
                    FunctionTableCell(2, rowIndex).Value = val9;
                    FunctionTableCell(3, rowIndex).Value = monitorValue;
                    break;
                // Auto/Manual: the raw code becomes both the combo index and the text, and the
                // manual indicator turns lime when the code is 1.
                case 39:// Auto/Manual mode
                    string val10 = string.Empty;
                    val10 = SetAutoMode(Convert.ToInt32(monitorValue));
                    ((CustomComboBox)FunctionTableCell(2, rowIndex).EditControl).SelectedIndex = Convert.ToInt32(monitorValue);
                    FunctionTableCell(2, rowIndex).Value = val10;
                    FunctionTableCell(3, rowIndex).Value = monitorValue;
                    int M = Convert.ToInt32(monitorValue);
                    lblManual.BackColor = (M == 1) ? Color.Lime : SystemColors.Control;
                    break;
                // Output MV limit: only codes 0 and 1 are mapped. Any other code leaves the
                // display as an empty string, while column 3 keeps the raw value.
                case 40:// Output manipulated variable limit 
                    string val11 = string.Empty;

                    if (Convert.ToInt32(monitorValue) < 2)
                    {
                        val11 = SetOutputManipulatedVariableLimit(Convert.ToInt32(monitorValue));
                        ((CustomComboBox)FunctionTableCell(2, rowIndex).EditControl).SelectedIndex = Convert.ToInt32(monitorValue);
                    }
                    FunctionTableCell(2, rowIndex).Value = val11;
                    FunctionTableCell(3, rowIndex).Value = monitorValue;
                    break;
                // AT execution: the raw code becomes both the combo index and the localized text.
                case 44: // AT execution
                    string val12 = string.Empty;
                    val12 = SetATExecution(Convert.ToInt32(monitorValue));
                    ((CustomComboBox)FunctionTableCell(2, rowIndex).EditControl).SelectedIndex = Convert.ToInt32(monitorValue);
                    FunctionTableCell(2, rowIndex).Value = val12;
                    FunctionTableCell(3, rowIndex).Value = monitorValue;
                    break;
                // Rows 41, 42, 43 and 45 are on/off flags. The string "0" shows the localized OFF
                // text, and any other string shows ON.
                case 41:
                case 42:
                case 43:
                case 45:
                    {
                        if (monitorValue == "0")
                        {
                            FunctionTableCell(2, rowIndex).Value = xmlResourceManager.GetMLString("OFF_SETTING", "OFF");
                        }
                        else
                        {
                            FunctionTableCell(2, rowIndex).Value = xmlResourceManager.GetMLString("ON_SETTING", "ON");
                        }
                        FunctionTableCell(3, rowIndex).Value = monitorValue;
                        var monitorVal = Convert.ToInt32(monitorValue);
                        // Rows 41 and 42 light their alarm labels red when the value is 1, and row
                        // 43 lights the output label lime. Row 45 only updates the grid.
                        if (rowIndex == 41)
                            lblA1.BackColor = (monitorVal == 1) ? Color.Red : SystemColors.Control;
                        else if (rowIndex == 42)
                            lblA2.BackColor = (monitorVal == 1) ? Color.Red : SystemColors.Control;
                        else if (rowIndex == 43)
                            lblOUT.BackColor = (monitorVal == 1) ? Color.Lime : SystemColors.Control;
                    }
                    break;
                // Rows 46 to 49 are further on/off alarm flags. Each one drives its own label, A3
                // through A6, which turns red when the value is 1.
                case 46:
                case 47:
                case 48:
                case 49:
                    {
                        if (monitorValue == "0")
                        {
                            FunctionTableCell(2, rowIndex).Value = xmlResourceManager.GetMLString("OFF_SETTING", "OFF");
                        }
                        else
                        {
                            FunctionTableCell(2, rowIndex).Value = xmlResourceManager.GetMLString("ON_SETTING", "ON");
                        }
                        FunctionTableCell(3, rowIndex).Value = monitorValue;
                        var monitorVal = Convert.ToInt32(monitorValue);
                        if (rowIndex == 46)
                            lblA3.BackColor = (monitorVal == 1) ? Color.Red : SystemColors.Control;
                        else if (rowIndex == 47)
                            lblA4.BackColor = (monitorVal == 1) ? Color.Red : SystemColors.Control;
                        else if (rowIndex == 48)
                            lblA5.BackColor = (monitorVal == 1) ? Color.Red : SystemColors.Control;
                        else if (rowIndex == 49)
                            lblA6.BackColor = (monitorVal == 1) ? Color.Red : SystemColors.Control;
                    }
                    break;
            }
        }

    }
}
