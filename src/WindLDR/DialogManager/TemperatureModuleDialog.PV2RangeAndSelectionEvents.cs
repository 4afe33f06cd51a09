/*
 * Reacts to selections on the two-channel temperature module dialog. Choosing allocated data as a
 * channel's external PV turns its manual output field into a PV2 (external PV) field. That field
 * gets a temperature range taken from the channel's input type and unit, and the PV2 monitor text
 * is clamped to a matching integer range. Both ranges come from switch tables keyed on the input
 * type index and on the Celsius caption, applied through SetControlAsDoubleInput,
 * SetControlAsIntegerInput and SetMinMaxRangeOfPV2, which share the per-channel minimum, maximum
 * and monitor-type fields. The manual MV label's caption records which mode the field is in, and
 * the field's value is zeroed whenever that caption flips. The other handlers pass control-mode,
 * PID, program and output changes to refresh routines, paint the program-mode and
 * channel-combination diagrams, route tab clicks to SelectTab and allow program-grid edits only
 * when ProgramGridCanEdit agrees.
 */
#region Using Directives
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Security.Cryptography;
using System.Windows.Forms;
using DevComponents.Editors;
using DevComponents.Editors.DateTimeAdv;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Keyboard;
using DevComponents.DotNetBar.SuperGrid;
using DevComponents.DotNetBar.Controls;
using DevComponents.Instrumentation;

using MonitorSimulationManager;
using WindLDR.PLCCommunication;
using WindLDR.TagManager;
#endregion

namespace WindLDR.DialogManager
{
    public partial class TemperatureModuleDialog : System.Windows.Forms.Form
    {
        #region Event Functions

        #region Pv2_Selection_Event_Fxn
        /// <summary>
        /// Switches channel 0's manual output field between manual MV and PV2 use when the external
        /// PV source changes; SelectedIndex -1 (no selection) leaves everything untouched. In
        /// allocated-data mode the field gets the PV2 caption and a temperature range from
        /// UpdateMinMaxRangeforMV, and the method returns early. Any other mode hides the
        /// allocated-data labels and restores the manual MV caption, using the output low and high
        /// limits as the field's range.
        /// </summary>
        private void cmbExternalPVCH0_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            if (cmbExternalPVCH0.SelectedIndex != -1)
            {
                if (cmbExternalPVCH0.SelectedIndex == (int)PVTypeSelection.AllocatedData)
                {
                    lblInputAllocatedDataPV1CH0.Visible = lblInputAllocatedDataPV2CH0.Visible = true;
                    lblMonExtPVCH0.Visible = true;
                    // The caption shows what the field meant before, so the value is zeroed only
                    // on a real switch from manual MV to PV2; selecting allocated data again while
                    // already in PV2 keeps the entered value. The comparison must run before the
                    // caption is overwritten below.
                    if (lblManualMVCH0.Text == this.xmlResourceManager.GetMLString("TEMP_MODULE_MANUAL_MV", "Manual Mode MV:"))
                    {
                        this.fudManualMVCH0.Value = 0;
                    }
                    this.lblManualMVCH0.Text = this.xmlResourceManager.GetMLString("PID_MODULE_PV2_1", "PV2 (External PV):");
                    // The range follows the channel's input type index; UpdateMinMaxRangeforMV
                    // checks again that allocated data is selected, which holds at this point.
                    UpdateMinMaxRangeforMV(this.cmbInputTypeCH0.SelectedIndex, Channel.CH0);
                    return;
                }
                lblInputAllocatedDataPV1CH0.Visible = lblInputAllocatedDataPV2CH0.Visible = false;
                lblMonExtPVCH0.Visible = false;
                // An empty format makes SetControlAsDoubleInput write an empty range label, which
                // the next two lines replace with text1Format filled with the output limits. The
                // field then accepts one-decimal values between nudOutLowLimitCH0 and
                // nudOutHighLimitCH0.
                this.SetControlAsDoubleInput(Channel.CH0,string.Empty, this.nudOutLowLimitCH0.Value, this.nudOutHighLimitCH0.Value);
                this.GetManualOutputUnitLabel(Channel.CH0).Text = string.Format(this.text1Format, this.nudOutLowLimitCH0.Value, this.nudOutHighLimitCH0.Value);
                this.GetManualOutputUnitLabel(Channel.CH0).Text = WindLDR.Globals.Functions.GlobalFunctions.ConvertDecimalPoint(this.GetManualOutputUnitLabel(Channel.CH0).Text);
                // Mirror of the earlier check: the value is reset only while the caption still
                // shows PV2, that is, when leaving PV2 mode, and the caption is then set back to
                // manual MV.
                if (this.lblManualMVCH0.Text == this.xmlResourceManager.GetMLString("PID_MODULE_PV2_1", "PV2 (External PV):"))
                {
                    this.fudManualMVCH0.Value = 0;
                }
                lblManualMVCH0.Text = this.xmlResourceManager.GetMLString("TEMP_MODULE_MANUAL_MV", "Manual Mode MV:");
            }
        }
        /// <summary>
        /// Same logic as the channel 0 handler on the channel 1 controls, written as if/else
        /// instead of an early return; the caption check, value reset and caption change must stay
        /// in that order here as well.
        /// </summary>
        private void cmbExternalPVCH1_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            if (cmbExternalPVCH1.SelectedIndex != -1)
            {
                if (cmbExternalPVCH1.SelectedIndex == (int)PVTypeSelection.AllocatedData) // Allocated Data
                {
                    lblInputAllocatedDataPV1CH1.Visible = lblInputAllocatedDataPV2CH1.Visible = true;
                    lblMonExtPVCH1.Visible = true;
                    if (lblManualMVCH1.Text == this.xmlResourceManager.GetMLString("TEMP_MODULE_MANUAL_MV", "Manual Mode MV:"))
                    {
                        this.fudManualMVCH1.Value = 0;
                    }
                    this.lblManualMVCH1.Text = this.xmlResourceManager.GetMLString("PID_MODULE_PV2_1", "PV2 (External PV):");
                    UpdateMinMaxRangeforMV(this.cmbInputTypeCH1.SelectedIndex, Channel.CH1);
                }
                else
                {
                    lblInputAllocatedDataPV1CH1.Visible = lblInputAllocatedDataPV2CH1.Visible = false;
                    lblMonExtPVCH1.Visible = false;
                    // The empty format blanks the range label; the following lines fill it from
                    // text1Format with nudOutLowLimitCH1 and nudOutHighLimitCH1.
                    SetControlAsDoubleInput(Channel.CH1, string.Empty, nudOutLowLimitCH1.Value, nudOutHighLimitCH1.Value);
                    this.GetManualOutputUnitLabel(Channel.CH1).Text = string.Format(this.text1Format, this.nudOutLowLimitCH1.Value, this.nudOutHighLimitCH1.Value);
                    this.GetManualOutputUnitLabel(Channel.CH1).Text = WindLDR.Globals.Functions.GlobalFunctions.ConvertDecimalPoint(this.GetManualOutputUnitLabel(Channel.CH1).Text);
                    if (this.lblManualMVCH1.Text == this.xmlResourceManager.GetMLString("PID_MODULE_PV2_1", "PV2 (External PV):"))
                    {
                        this.fudManualMVCH1.Value = 0;
                    }
                    lblManualMVCH1.Text = this.xmlResourceManager.GetMLString("TEMP_MODULE_MANUAL_MV", "Manual Mode MV:");
                }
            }
        }
        /// <summary>
        /// Added new Function to Set Minimum and maximum range for PV2 (external PV).
        /// </summary>
        /// <param name="channel"></param>
        /// <param name="Min"></param>
        /// <param name="Max"></param>
        /// <param name="monitorType"></param>
        private void SetMinMaxRangeOfPV2(Channel channel, int Min, int Max, int monitorType)
        {
            // Stores the limits in the per-channel fields, then clamps the channel's PV2 monitor
            // text into them; empty text stays empty. Example: with Min 0 and Max 17600, text
            // "18000" becomes "17600" and text "-50" becomes "0". The text must parse as an Int32,
            // because Convert.ToInt32 throws FormatException on other text and OverflowException
            // beyond the Int32 range.
            if (channel == Channel.CH0)
            {
                minValueForPV2CH0 = Min;
                maxValueForPV2CH0 = Max;
                if (!string.IsNullOrEmpty(txtMonPV2CH0.Text))
                {
                    if (Convert.ToInt32(txtMonPV2CH0.Text.ToString()) > Max)
                    {
                        txtMonPV2CH0.Text = Max.ToString();
                    }
                    // The lower check parses the text again, so it sees the value already cut by
                    // the upper check; with Min not above Max, at most one of the two checks
                    // changes it.
                    if (Convert.ToInt32(txtMonPV2CH0.Text.ToString()) < Min)
                    {
                        txtMonPV2CH0.Text = Min.ToString();
                    }
                }
                // The monitor type is stored whether or not any clamping happened.
                monitorTypeForCH0 = monitorType;
            }
            else
            {
                // Every channel value other than CH0 is treated as channel 1.
                minValueForPV2CH1 = Min;
                maxValueForPV2CH1 = Max;
                if (!string.IsNullOrEmpty(txtMonPV2CH1.Text))
                {
                    if (Convert.ToInt32(txtMonPV2CH1.Text.ToString()) > Max)
                    {
                        txtMonPV2CH1.Text = Max.ToString();
                    }
                    if (Convert.ToInt32(txtMonPV2CH1.Text.ToString()) < Min)
                    {
                        txtMonPV2CH1.Text = Min.ToString();
                    }
                }
                monitorTypeForCH1 = monitorType;
            }
        }

        /// <summary>
        /// Updating PV2 textbox Range, when "Input Type Changed"
        /// </summary>
        /// <param name="channel"></param>
        private void UpdateRangeForPV2Textbox(Channel channel)
        {
            // decimalPoints (0) and integerValue (1) are passed as the monitorType argument of
            // SetMinMaxRangeOfPV2. Most branches pass 1, and the Fahrenheit branches of cases 5
            // and 10 pass 0.
            int decimalPoints = 0, integerValue = 1;

            // Only the Celsius caption is compared, so any unit text that differs from it takes
            // the Fahrenheit bounds.
            string celsius = this.xmlResourceManager.GetMLString("TEMP_MODULE_CELSIUS");
            string fahrenheit = this.xmlResourceManager.GetMLString("TEMP_MODULE_FAHRENHEIT");
            // The unit combo needs a selected item; a null SelectedItem makes ToString throw
            // NullReferenceException.
            string temperatureUnit = GetInputUnitComboBox(channel).SelectedItem.ToString();
            // Each literal bound here is ten times the matching bound in UpdateMinMaxRangeforMV,
            // which works in one-decimal values. For case 0, Celsius allows PV2 up to 13700
            // against an MV maximum of 1370.0, and Fahrenheit allows -3280 to 24980 against -328.0
            // to 2498.0. Input types that share bounds are stacked (1 and 7, 3 and 4, 15 to 20),
            // and cases 11 and 13, and 12 and 14, repeat the same values.
            switch (GetInputTypeComboBox(channel).SelectedIndex)
            {
                case 0:
                    if (temperatureUnit == celsius)
                    {
                        SetMinMaxRangeOfPV2(channel, IN_CUR_VOL_MIN, 13700, integerValue);
                    }
                    else
                    {
                        SetMinMaxRangeOfPV2(channel, -3280, 24980, integerValue);
                    }
                    break;
                case 1:
                case 7:
                    if (temperatureUnit == celsius)
                    {
                        SetMinMaxRangeOfPV2(channel, IN_CUR_VOL_MIN, 4000, integerValue);
                    }
                    else
                    {
                        SetMinMaxRangeOfPV2(channel, -3280, 7520, integerValue);
                    }
                    break;
                case 2:
                    if (temperatureUnit == celsius)
                    {
                        SetMinMaxRangeOfPV2(channel, IN_CUR_VOL_MIN, 10000, integerValue);
                    }
                    else
                    {
                        SetMinMaxRangeOfPV2(channel, -3280, 18320, integerValue);
                    }
                    break;
                case 3:
                case 4:
                    if (temperatureUnit == celsius)
                    {
                        SetMinMaxRangeOfPV2(channel, 0, 17600, integerValue);
                    }
                    else
                    {
                        SetMinMaxRangeOfPV2(channel, 320, 32000, integerValue);
                    }
                    break;
                case 5:
                    if (temperatureUnit == celsius)
                    {
                        SetMinMaxRangeOfPV2(channel, 0, 18200, integerValue);
                    }
                    else
                    {
                        SetMinMaxRangeOfPV2(channel, 320, 33080, decimalPoints);
                    }
                    break;
                case 6:
                    if (temperatureUnit == celsius)
                    {
                        SetMinMaxRangeOfPV2(channel, IN_CUR_VOL_MIN, 8000, integerValue);
                    }
                    else
                    {
                        SetMinMaxRangeOfPV2(channel, -3280, 14720, integerValue);
                    }
                    break;
                case 8:
                    if (temperatureUnit == celsius)
                    {
                        SetMinMaxRangeOfPV2(channel, IN_CUR_VOL_MIN, 13000, integerValue);
                    }
                    else
                    {
                        SetMinMaxRangeOfPV2(channel, -3280, 23720, integerValue);
                    }
                    break;
                case 9:
                    if (temperatureUnit == celsius)
                    {
                        SetMinMaxRangeOfPV2(channel, 0, 13900, integerValue);
                    }
                    else
                    {
                        SetMinMaxRangeOfPV2(channel, 320, 25340, integerValue);
                    }
                    break;
                case 10:
                    if (temperatureUnit == celsius)
                    {
                        SetMinMaxRangeOfPV2(channel, 0, 23150, integerValue);
                    }
                    else
                    {
                        SetMinMaxRangeOfPV2(channel, 320, 41990, decimalPoints);
                    }
                    break;
                case 11:
                    if (temperatureUnit == celsius)
                    {
                        SetMinMaxRangeOfPV2(channel, IN_CUR_VOL_MIN, 8500, integerValue);
                    }
                    else
                    {
                        SetMinMaxRangeOfPV2(channel, -3280, 15620, integerValue);
                    }
                    break;
                case 12:
                    if (temperatureUnit == celsius)
                    {
                        SetMinMaxRangeOfPV2(channel, IN_CUR_VOL_MIN, 5000, integerValue);
                    }
                    else
                    {
                        SetMinMaxRangeOfPV2(channel, -3280, 9320, integerValue);
                    }
                    break;
                case 13:
                    if (temperatureUnit == celsius)
                    {
                        SetMinMaxRangeOfPV2(channel, IN_CUR_VOL_MIN, 8500, integerValue);
                    }
                    else
                    {
                        SetMinMaxRangeOfPV2(channel, -3280, 15620, integerValue);
                    }
                    break;
                case 14:
                    if (temperatureUnit == celsius)
                    {
                        SetMinMaxRangeOfPV2(channel, IN_CUR_VOL_MIN, 5000, integerValue);
                    }
                    else
                    {
                        SetMinMaxRangeOfPV2(channel, -3280, 9320, integerValue);
                    }
                    break;
                // Cases 15 to 20 ignore the unit and share one range; an index outside 0 to 20
                // leaves the stored PV2 range and monitor type as they were.
                case 15:
                case 16:
                case 17:
                case 18:
                case 19:
                case 20:
                    SetMinMaxRangeOfPV2(channel, IN_CUR_VOL_MIN, 10000, integerValue);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Updating MV Min and Max range, When PV2 = Allocated Data
        /// </summary>
        /// <param name="channel"></param>
        private void UpdateMinMaxRangeforMV(int index,Channel channel)
        {
            // Does nothing unless the channel's external PV combo is on allocated data, so calling
            // it after an input type change leaves a manual MV field untouched. index is the input
            // type index, and the cases group input types the same way as
            // UpdateRangeForPV2Textbox.
            if (GetInputExtPVModeComboBox(channel).SelectedIndex == (int)PVTypeSelection.AllocatedData)
            {
                string celsius = this.xmlResourceManager.GetMLString("TEMP_MODULE_CELSIUS");
                string fahrenheit = this.xmlResourceManager.GetMLString("TEMP_MODULE_FAHRENHEIT");
                string temperatureUnit = GetInputUnitComboBox(channel).SelectedItem.ToString();

                // text2Format and text3Format are class fields reloaded from resources on every
                // call. With the fallback Celsius format, case 0 gives the range label "(-200.0 to
                // 1370.0) °C".
                text2Format = this.xmlResourceManager.GetMLString("TEMP_MODULE_RANGE_C_UNIT", "({0:0.0} to {1:0.0}) °C");
                text3Format = this.xmlResourceManager.GetMLString("TEMP_MODULE_RANGE_F_UNIT", "({0:0.0} to {1:0.0}) °F");
                switch (index)
                {
                    case 0:
                        if (temperatureUnit == celsius)
                        {
                            SetControlAsDoubleInput(channel,text2Format, -200, 1370);
                        }
                        else
                        {
                            SetControlAsDoubleInput(channel,text3Format, -328, 2498);
                        }
                        break;
                    case 1:
                    case 7:
                        if (temperatureUnit == celsius)
                        {
                            SetControlAsDoubleInput(channel, text2Format, -200, 400);
                        }
                        else
                        {
                            SetControlAsDoubleInput(channel, text3Format, -328, 752);
                        }
                        break;
                    case 2:
                        if (temperatureUnit == celsius)
                        {
                            SetControlAsDoubleInput(channel,text2Format, -200, ProgramWaitTimeAnalogMax);
                        }
                        else
                        {
                            SetControlAsDoubleInput(channel, text3Format, -328, 1832);
                        }
                        break;
                    case 3:
                    case 4:
                        if (temperatureUnit == celsius)
                        {
                            SetControlAsDoubleInput(channel, text2Format, 0, 1760);
                        }
                        else
                        {
                            SetControlAsDoubleInput(channel, text3Format, 32, 3200);
                        }
                        break;
                    case 5:
                        if (temperatureUnit == celsius)
                        {
                            SetControlAsDoubleInput(channel,text2Format, 0, 1820);
                        }
                        else
                        {
                            SetControlAsDoubleInput(channel, text3Format, 32, 3308);
                        }
                        break;
                    case 6:
                        if (temperatureUnit == celsius)
                        {
                            SetControlAsDoubleInput(channel,text2Format, -200, 800);
                        }
                        else
                        {
                            SetControlAsDoubleInput(channel, text3Format, -328, 1472);
                        }
                        break;
                    case 8:
                        if (temperatureUnit == celsius)
                        {
                            SetControlAsDoubleInput(channel,text2Format, -200, 1300);
                        }
                        else
                        {
                            SetControlAsDoubleInput(channel, text3Format, -328, 2372);
                        }
                        break;
                    case 9:
                        if (temperatureUnit == celsius)
                        {
                            SetControlAsDoubleInput(channel, text2Format, 0, 1390);
                        }
                        else
                        {
                            SetControlAsDoubleInput(channel, text3Format, 32, 2534);
                        }
                        break;
                    case 10:
                        if (temperatureUnit == celsius)
                        {
                            SetControlAsDoubleInput(channel, text2Format, 0, 2315);
                        }
                        else
                        {
                            SetControlAsDoubleInput(channel, text3Format, 32, 4199);
                        }
                        break;
                    case 11:
                        if (temperatureUnit == celsius)
                        {
                            SetControlAsDoubleInput(channel, text2Format, -200, IN_PT100_C_MAX_DECIMAL_PT);
                        }
                        else
                        {
                            SetControlAsDoubleInput(channel, text3Format, -328, IN_PT100_F_MAX_DECIMAL_PT);
                        }
                        break;
                    case 12:
                        if (temperatureUnit == celsius)
                        {
                            SetControlAsDoubleInput(channel, text2Format, -200, IN_JPT100_C_MAX_DECIMAL_PT);
                        }
                        else
                        {
                            SetControlAsDoubleInput(channel, text3Format, -328, IN_JPT100_F_MAX_DECIMAL_PT);
                        }
                        break;
                    case 13:
                        if (temperatureUnit == celsius)
                        {
                            SetControlAsDoubleInput(channel, text2Format, -200, IN_PT100_C_MAX_DECIMAL_PT);
                        }
                        else
                        {
                            SetControlAsDoubleInput(channel, text3Format, -328, IN_PT100_F_MAX_DECIMAL_PT);
                        }
                        break;
                    case 14:
                        if (temperatureUnit == celsius)
                        {
                            SetControlAsDoubleInput(channel, text2Format, -200, IN_JPT100_C_MAX_DECIMAL_PT);
                        }
                        else
                        {
                            SetControlAsDoubleInput(channel, text3Format, -328, IN_JPT100_F_MAX_DECIMAL_PT);
                        }
                        break;
                    case 15:
                    case 16:
                    case 17:
                    case 18:
                    case 19:
                    case 20:
                        // For input types 15 to 20 the field switches to whole numbers from
                        // IN_CUR_VOL_MIN to 10000, labelled through text4Format without a
                        // temperature unit. The default case leaves the field's current format and
                        // limits in place.
                        SetControlAsIntegerInput(channel, IN_CUR_VOL_MIN, 10000);
                        break;
                    default:
                        break;
                }
            }
        }
        #endregion

        /// <summary>
        /// setting min,max and decimalpoints for Manual output (MV) 
        /// </summary>
        /// <param name="channel"></param>
        /// <param name="min"></param>
        /// <param name="Max"></param>
        private void SetControlAsIntegerInput(Channel channel, int min, int Max)
        {
            // Puts the channel's manual output field into whole-number mode: display format "0",
            // step 1 and the given limits. The current value is then written back through
            // Convert.ToInt32, which rounds to the nearest integer instead of truncating, with
            // halves going to the even neighbour (12.7 becomes 13, 12.5 becomes 12).
            this.GetManualOutputInput(channel).DisplayFormat = "0";
            this.GetManualOutputInput(channel).MinValue = min;
            this.GetManualOutputInput(channel).MaxValue = Max;
            this.GetManualOutputInput(channel).Increment = 1;

            this.GetManualOutputInput(channel).Value = Convert.ToInt32(this.GetManualOutputInput(channel).Value);

            // text4Format receives min and max as strings, so they appear as plain text; the
            // result then goes through ConvertDecimalPoint like every other range label here.
            this.GetManualOutputUnitLabel(channel).Text = string.Format(this.text4Format, min.ToString(), Max.ToString());
            this.GetManualOutputUnitLabel(channel).Text = WindLDR.Globals.Functions.GlobalFunctions.ConvertDecimalPoint(this.GetManualOutputUnitLabel(channel).Text);
        }

        /// <summary>
        /// setting min,max and decimalpoints for Manual output (MV) 
        /// </summary>
        /// <param name="channel"></param>
        /// <param name="inputRangeFormat"></param>
        /// <param name="min"></param>
        /// <param name="Max"></param>
        private void SetControlAsDoubleInput(Channel channel, string inputRangeFormat, double min, double Max)
        {
            // One-decimal mode: display format "0.0", step 0.1 and the given limits, with the
            // current value written back as a double after the limits are set. The range label is
            // inputRangeFormat filled with min and max; an empty format yields an empty label,
            // which the external PV handlers overwrite straight after.
            this.GetManualOutputInput(channel).DisplayFormat = "0.0";
            this.GetManualOutputInput(channel).MinValue = min;
            this.GetManualOutputInput(channel).MaxValue = Max;
            this.GetManualOutputInput(channel).Increment = 0.1;
            this.GetManualOutputInput(channel).Value = Convert.ToDouble(this.GetManualOutputInput(channel).Value);
            this.GetManualOutputUnitLabel(channel).Text = string.Format(inputRangeFormat, min, Max);
            this.GetManualOutputUnitLabel(channel).Text = WindLDR.Globals.Functions.GlobalFunctions.ConvertDecimalPoint(this.GetManualOutputUnitLabel(channel).Text);
        }
        /// <summary>
        /// Runs when cmbInputTypeCelsiusCH1 changes. The order is: the input range label, then all
        /// parameter ranges, then the set point and linear conversion reset followed by a second
        /// pass over all parameter ranges, then the MV and PV2 ranges for the new selection, and
        /// last the PV2 default.
        /// </summary>
        private void cmbInputTypeCelsiusCH1_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            SetInputRange(lblInputCH1Range, lblInputDescCH1, cmbInputTypeCH1, cmbInputTypeCelsiusCH1, Channel.CH1);
            this.UpdateRangeOfAllParameters();
            ResetSetPointAndLinearConversion(Channel.CH1);
            UpdateRangeOfAllParameters();
            UpdateMinMaxRangeforMV(this.cmbInputTypeCH1.SelectedIndex, Channel.CH1);
            UpdateRangeForPV2Textbox(Channel.CH1);
            // The PV2 value goes back to its default only in allocated-data mode, and only when
            // the sender's index differs from the one recorded last time, or none is recorded yet
            // (-1). Reselecting the same entry therefore keeps the user's PV2 value. The handler
            // expects a ComboBox as sender because of the cast.
            if (cmbExternalPVCH1.SelectedIndex == (int)PVTypeSelection.AllocatedData)
            {
                //Updating default PV2 value.
                if (previousSelectedDataTypeCH1 == -1 || previousSelectedDataTypeCH1 != ((ComboBox)sender).SelectedIndex)
                {
                    previousSelectedDataTypeCH1 = ((ComboBox)sender).SelectedIndex;
                    this.SetPV2ValueToDefault(Channel.CH1);
                }
            }
        }
        /// <summary>
        /// Any linear conversion change recomputes the ranges of all parameters.
        /// </summary>
        private void linearConv_ValueChanged(object sender, System.EventArgs e)
        {
            UpdateRangeOfAllParameters();
        }
        /// <summary>
        /// Both control action combos only refresh the description label of their own channel.
        /// </summary>
        private void cmbControlActionCH0_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            ShowControlDescription(lblControlDescCH0, cmbControlActionCH0);
        }

        private void cmbControlActionCH1_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            ShowControlDescription(lblControlDescCH1, cmbControlActionCH1);
        }
        /// <summary>
        /// Index 1 of the heat/cool combo turns on cooling, and the cooling group with its period
        /// and limit inputs is enabled only then. After the visibility, grid colour, PID and range
        /// refreshes, cooling forces the output selection to the item whose text equals the
        /// TEMP_MODULE_OUT_CH0 resource string.
        /// </summary>
        private void cmbHeatCoolCtrlCH0_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            bool cooling = 1 == this.cmbHeatCoolCtrlCH0.SelectedIndex;
            this.grpControlCoolingCH0.Enabled = cooling;
            this.nudCoolingPPeriodCH0.Enabled = this.nudCoolOutHighLimitCH0.Enabled = this.nudCoolOutLowLimitCH0.Enabled = cooling;
            UpdateVisibleConditionOfControls();
            UpdateColorOfAllCellsInProgramGrid(Channel.CH0);
            UpdateControlsForPID(Channel.CH0);
            UpdateRangeOfAllParameters();
            if (cooling)
            {
                cmbOutputCH0.SelectedItem = this.xmlResourceManager.GetMLString("TEMP_MODULE_OUT_CH0");
            }
        }
        private void cmbControlModeCH0_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Program mode on channel 0 cannot be combined with channel 1 acting as external set
            // point: the user sees the error and the mode is set back to Manual. Assigning
            // SelectedIndex raises SelectedIndexChanged again when the index changes, and the
            // return skips the refresh calls in this call.
            if (IsProgramModeEnabled(Channel.CH0) && this.GetInputCombinationType(Channel.CH1) == InputCombinationType.ExternalSP)
            {
                System.Windows.Forms.MessageBox.Show(this.xmlResourceManager.GetMLString("TEMP_MODULE_EX_SP_ERR1"),
                    this.Text, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                cmbControlModeCH0.SelectedIndex = (int)TemperatureControlModeCH0.Manual;
                return;
            }
            UpdateControlsForPID(Channel.CH0);
            UpdateProgramModeControlsCh0();
            UpdateRangeLblDataRegisterRange();
            UpdateRangeLblInternalRelayRange();
        }
        /// <summary>
        /// Same refresh sequence as channel 0, without the external set point check.
        /// </summary>
        private void cmbControlModeCH1_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            UpdateControlsForPID(Channel.CH1);
            UpdateProgramModeControlsCh1();
            UpdateRangeLblDataRegisterRange();
            UpdateRangeLblInternalRelayRange();
        }
        /// <summary>
        /// Changes to the program start action or connection only refresh that channel's program
        /// mode controls.
        /// </summary>
        private void cmbPrgCtrlAtStartCH0_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            UpdateProgramModeControlsCh0();
        }
        private void cmbPrgConnectionCH0_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            UpdateProgramModeControlsCh0();
        }
        private void cmbPrgCtrlAtStartCH1_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            UpdateProgramModeControlsCh1();
        }
        private void cmbPrgConnectionCH1_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            UpdateProgramModeControlsCh1();
        }
        /// <summary>
        /// PID parameter changes refresh the PID-dependent controls of channel 0; the next handler
        /// does the same for channel 1.
        /// </summary>
        private void pidParameterValue_ValueChanged(object sender, System.EventArgs e)
        {
            UpdateControlsForPID(Channel.CH0);
        }
        private void pidParameterValueCH1_ValueChanged(object sender, System.EventArgs e)
        {
            UpdateControlsForPID(Channel.CH1);
        }
        /// <summary>
        /// Relabels the proportional term for the new selection, then recomputes all parameter
        /// ranges.
        /// </summary>
        private void cmbPSelectionCH0_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            ChangeProportionalTermLabel(Channel.CH0);
            UpdateRangeOfAllParameters();
        }
        private void cmbPSelectionCH1_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            ChangeProportionalTermLabel(Channel.CH1);
            UpdateRangeOfAllParameters();
        }
        /// <summary>
        /// Output limit changes recompute all parameter ranges.
        /// </summary>
        private void outputLowHighLimit_ValueChanged(object sender, System.EventArgs e)
        {
            UpdateRangeOfAllParameters();
        }
        /// <summary>
        /// The diagram starts at fudPrgSVatStartCH0 only when the start action is SPStart, and at 0
        /// otherwise. The scaled input range is passed maximum first, then minimum, both cast to
        /// int, so fractions are dropped (1370.5 becomes 1370).
        /// </summary>
        private void tabPnlProgramModeDiagram_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            int spAtStart = 0;
            if (this.cmbPrgCtrlAtStartCH0.SelectedIndex == (int)TemperatureControllerModule.eTemperatureProgramAtPrgStartAction.SPStart)
            {
                spAtStart = (int)this.fudPrgSVatStartCH0.Value;
            }
            paintProgramMode(e, this.grdProgramCH0, spAtStart, (int)GetScalledInputRangeMax(Channel.CH0), (int)GetScalledInputRangeMin(Channel.CH0));
        }
        /// <summary>
        /// Same drawing for channel 1, using its own start action, start value, program grid and
        /// scaled input range.
        /// </summary>
        private void tabPnlProgramModeDiagramCH1_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            int spAtStart = 0;
            if (this.cmbPrgCtrlAtStartCH1.SelectedIndex == (int)TemperatureControllerModule.eTemperatureProgramAtPrgStartAction.SPStart)
            {
                spAtStart = (int)this.fudPrgSVatStartCH1.Value;
            }
            paintProgramMode(e, this.grdProgramCH1, spAtStart, (int)GetScalledInputRangeMax(Channel.CH1), (int)GetScalledInputRangeMin(Channel.CH1));
        }
        /// <summary>
        /// Draws the signal-flow diagram of both channels with one 2-pixel pen ending in a 4 by 4
        /// arrow cap, reused for every arrow. For channel 0, input selections 1 to 3 add an arrow
        /// from input 1 to input 0 before the control arrow.
        /// </summary>
        private void tabPnlCombinationDiagram_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            Pen redPen = new Pen(Color.Black, 2);
            redPen.CustomEndCap = new AdjustableArrowCap(4, 4);

            PaintArrowFromInToIn(redPen, e, Channel.CH0);

            switch (this.cmbInputCH0.SelectedIndex)
            {
                case 1:
                case 2:
                case 3:
                    PaintArrowFromIn1ToIn0(redPen, e);
                    PaintArrowFromInToControl(redPen, e, Channel.CH0);
                    break;
                default:
                    this.PaintArrowFromInToControl(redPen, e, Channel.CH0);
                    break;
            }
            // With heat-only control, the output selection decides where the arrow goes: channel
            // 0's own output for Point1 and any unlisted index, channel 1's output for Point2, or
            // both for Both2. Any other heat/cool setting draws the combined heating and cooling
            // arrows instead.
            if (this.cmbHeatCoolCtrlCH0.SelectedIndex == (int)OutTypeCH0.Heat)
            {
                this.PaintArrowFromControlToOut(redPen, e, Channel.CH0);
                switch (this.cmbOutputCH0.SelectedIndex)
                {
                    case (int)TwoPointOutputCountCH0.Point1:
                    default:
                        this.PaintArrowFromOutToOut(redPen, e, Channel.CH0);
                        break;
                    case (int)TwoPointOutputCountCH0.Point2:
                        this.PaintArrowFromOutCH0ToCH1(redPen, e);
                        break;
                    case (int)TwoPointOutputCountCH0.Both2:
                        this.PaintArrowFromOutToOut(redPen, e, Channel.CH0);
                        this.PaintArrowFromOutCH0ToCH1(redPen, e);
                        break;
                }
            }
            else
            {
                this.PaintArrowForHeatingCoolingControl(redPen, e);
            }
            // ************ Channel 1 ***************
            PaintArrowFromInToIn(redPen, e, Channel.CH1);
            // Channel 1's control arrow needs btnEditControlCH1 to be visible, and its output
            // arrows appear only while channel 0 is heat-only on Point1. The add and subtract
            // combinations also draw an arrow from input 0 to input 1. External SP draws only its
            // own arrow, and cascade always draws the control arrow plus the cascade arrow.
            switch (this.GetInputCombinationType(Channel.CH1))
            {
                case InputCombinationType.Ch1:
                default:
                    if (this.btnEditControlCH1.Visible)
                    {
                        PaintArrowFromInToControl(redPen, e, Channel.CH1);
                    }
                    if (this.cmbHeatCoolCtrlCH0.SelectedIndex == (int)OutTypeCH0.Heat && this.cmbOutputCH0.SelectedIndex == (int)TwoPointOutputCountCH0.Point1)
                    {
                        PaintArrowFromControlToOut(redPen, e, Channel.CH1);
                        this.PaintArrowFromOutToOut(redPen, e, Channel.CH1);
                    }
                    break;
                case InputCombinationType.AddCh0Ch1:
                case InputCombinationType.SubCh0Ch1:
                case InputCombinationType.SubCh1Ch0:
                    PaintArrowFromIn0ToIn1(redPen, e);
                    if (this.btnEditControlCH1.Visible)
                    {
                        PaintArrowFromInToControl(redPen, e, Channel.CH1);
                    }
                    if (this.cmbHeatCoolCtrlCH0.SelectedIndex == (int)OutTypeCH0.Heat && this.cmbOutputCH0.SelectedIndex == (int)TwoPointOutputCountCH0.Point1)
                    {
                        PaintArrowFromControlToOut(redPen, e, Channel.CH1);
                        this.PaintArrowFromOutToOut(redPen, e, Channel.CH1);
                    }
                    break;
                case InputCombinationType.ExternalSP:
                    PaintArrowForExternalInput(redPen, e);
                    break;
                case InputCombinationType.Cascade:
                    PaintArrowFromInToControl(redPen, e, Channel.CH1);
                    PaintArrowForCascadeControl(redPen, e);
                    break;
            }
        }
        #endregion

        #region Tab_Selection_By_Events
        //CH0
        private void tabInput0_Click(object sender, System.EventArgs e)
        {
            // A click on a tab header and MouseDown on that tab's parameter panel select the same
            // tab; the program tabs are reached only through MouseDown.
            SelectTab(Tabs.InputParametersCH0);
        }
        private void tabParamsInput0_MouseDown(object sender, MouseEventArgs e)
        {
            SelectTab(Tabs.InputParametersCH0);
        }
        private void tabControl0_Click(object sender, System.EventArgs e)
        {
            SelectTab(Tabs.ControlParametersCH0);
        }
        private void tabParamsControl0_MouseDown(object sender, MouseEventArgs e)
        {
            SelectTab(Tabs.ControlParametersCH0);
        }
        private void tabParamsProgram0_MouseDown(object sender, MouseEventArgs e)
        {
            SelectTab(Tabs.ProgramParametersCH0);
        }
        private void tabOutput0_Click(object sender, System.EventArgs e)
        {
            SelectTab(Tabs.OutputParametersCH0);
        }
        private void tabParamsOutput0_MouseDown(object sender, MouseEventArgs e)
        {
            SelectTab(Tabs.OutputParametersCH0);
        }

        //CH1
        private void tabInput1_Click(object sender, System.EventArgs e)
        {
            // Channel 1 counterparts of the channel 0 tab handlers, mapping to the CH1 entries of
            // Tabs.
            SelectTab(Tabs.InputParametersCH1);
        }
        private void tabParamsInput1_MouseDown(object sender, MouseEventArgs e)
        {
            SelectTab(Tabs.InputParametersCH1);
        }
        private void tabControl1_Click(object sender, System.EventArgs e)
        {
            SelectTab(Tabs.ControlParametersCH1);
        }
        private void tabParamsControl1_MouseDown(object sender, MouseEventArgs e)
        {
            SelectTab(Tabs.ControlParametersCH1);
        }
        private void tabParamsProgram1_MouseDown(object sender, MouseEventArgs e)
        {
            SelectTab(Tabs.ProgramParametersCH1);
        }
        private void tabOutput1_Click(object sender, System.EventArgs e)
        {
            SelectTab(Tabs.OutputParametersCH1);
        }
        private void tabParamsOutput1_MouseDown(object sender, MouseEventArgs e)
        {
            SelectTab(Tabs.OutputParametersCH1);
        }

        //Common
        private void tabParamsMonitor_MouseDown(object sender, MouseEventArgs e)
        {
            // The monitor tab is shared by both channels.
            SelectTab(Tabs.Monitor);
        }
        #endregion

        #region SuperGrid Edit Fxn

        private void grdProgramCH0_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // Cancels the edit whenever ProgramGridCanEdit is false for channel 0, so the cell
            // never enters edit mode while the grid is not editable.
            e.Cancel = !this.ProgramGridCanEdit(Channel.CH0);
        }

        private void grdProgramCH1_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // Same gate for channel 1's program grid.
            e.Cancel = !this.ProgramGridCanEdit(Channel.CH1);
        }

        private void grdProgramCH0_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // When editing is allowed, grdProgramCH0_KeyPress is attached to the editing control's
            // KeyPress each time the editor is shown.
            if (ProgramGridCanEdit(Channel.CH0))
            {
                e.Control.KeyPress += new KeyPressEventHandler(this.grdProgramCH0_KeyPress);
            }
        }

        #endregion
    }
}
