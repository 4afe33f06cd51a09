/*
 * Converts PID configuration and PLC status codes into what the PID monitor dialog shows.
 * AssignPVMinMaxValue reads the analog input selection from the rung's PID settings. It scales the
 * raw cartridge minimum and maximum into dminValue and dmaxValue and sets a unit in pvSPsymbol,
 * which then decides whether the PV, SP and chart unit labels are visible. Two layout methods
 * resize the form and the function table list depending on whether the table section is visible. A
 * group of small Set methods map indexes or status codes to localized text through
 * xmlResourceManager. InitializeTargetCombo fills cmbTargets and the name-keyed
 * tempPidInstructions from pidInstructions, and UpdateSelectionCoil later uses both to locate the
 * selected instruction before invoking the select-coil callback.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

using CommonClasses;
using CommonClasses.DataClasses.ErrorLogHandler;
using CommonInterfaces;
using DevComponents.DotNetBar.SuperGrid;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.DialogManager;
using WindLDR.CommonInterfaces.MonitorSimulationManager;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.DataClasses.Instructions.AdvancedInstructions;
using WindLDR.DataClasses.PLCs.FunctionAreaSettings;
using WindLDR.Globals.Enums;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Global.PIDMonitorSettingsPreferences;

namespace DialogManager
{
    public partial class PIDMonitor : Form, IModelessDialog
    {
        /// <summary>
        /// Assign the minvalue and maxvalue to PVsp and Mv label based on the PIDSettings
        /// </summary>
        /// <param name="PVDataType">The PVDataType<see cref="EnumAnalogCartridgeDataType"/></param>
        /// <param name="SignalType">The SignalType<see cref="string"/></param>
        /// <param name="rungElementConfigurationData">The RungElementConfigurationData<see cref="IRungElementConfiguration"/></param>
        private void AssignPVMinMaxValue(EnumAnalogCartridgeDataType PVDataType, string SignalType, IRungElementConfiguration rungElementConfigurationData)
        {
            string symbol = string.Empty;
            int analogInput = 0;
            double analogRange;
            decimal range;
            int adrNo;
            string errmsg;
            EnumAnalogCartridgeDataType dataType;
            // Reading the settings runs inside the try, so a failed cast or lookup is logged
            // instead of escaping. The label update after the catch still runs with whatever
            // pvSPsymbol holds at that point.
            try
            {
                //This block of code is written to set the Analog maximumline value and Analog minimum line value based on different unit
                if (((PIDTouchSettings)rungElementConfigurationData).PIDTouchInputSettings.AnalogInput == true)
                {
                    // Indexes 0 and 1 read the PLC's own analog signal type, and indexes 2 to 5
                    // read a cartridge channel below. Any other index leaves pvSPsymbol, dminValue
                    // and dmaxValue exactly as they were before the call.
                    if (((PIDTouchSettings)rungElementConfigurationData).PIDTouchInputSettings.CmbAnalogInput == 0 ||
                        ((PIDTouchSettings)rungElementConfigurationData).PIDTouchInputSettings.CmbAnalogInput == 1)
                    {
                        analogInput = ((PIDTouchSettings)rungElementConfigurationData).PIDTouchInputSettings.CmbAnalogInput;
                        // The comparison is a plain string match against localized resource text.
                        // If the signal type matches neither SIGNALTYPE_0 nor SIGNALTYPE_1, this
                        // branch changes nothing and the previous symbol and range stay.
                        if (ladder.GetPlc().GetFunctionAreaSettings().GetAnalogSignalTypeAsString(analogInput) == this.xmlResourceManager.GetMLString("SIGNALTYPE_0"))
                        {
                            this.pvSPsymbol = "V";
                            analogRange = 0.01;
                            // The product is computed in double and then converted to decimal.
                            // Example: a raw minimum of 0 and a raw maximum of 1000 give 0 V and
                            // 0.01 × 1000 = 10 V.
                            this.dminValue = Convert.ToDecimal(analogRange * Convert.ToInt32(this.minAnalogCartridgeValue));    //0.01 is the multiplier for 0-10V
                            this.dmaxValue = Convert.ToDecimal(analogRange * Convert.ToInt32(this.maxAnalogCartridgeValue));
                        }
                        else if (ladder.GetPlc().GetFunctionAreaSettings().GetAnalogSignalTypeAsString(analogInput) == this.xmlResourceManager.GetMLString("SIGNALTYPE_1"))
                        {
                            this.pvSPsymbol = "mA";
                            double range1 = 0.016;
                            // The 4 is added after scaling, so the range starts at 4 mA. Raw 0
                            // gives 4, and raw 1000 gives 0.016 × 1000 + 4 = 20.
                            range = Convert.ToDecimal(range1 * Convert.ToInt32(this.minAnalogCartridgeValue)) + 4;//0.016 is the multiplier for 4-20mA
                            this.dminValue = range;
                            this.dmaxValue = Convert.ToDecimal(range1 * Convert.ToInt32(this.maxAnalogCartridgeValue)) + 4;
                        }
                    }
                    else if (((PIDTouchSettings)rungElementConfigurationData).PIDTouchInputSettings.CmbAnalogInput == 2 ||
                        ((PIDTouchSettings)rungElementConfigurationData).PIDTouchInputSettings.CmbAnalogInput == 3 ||
                        ((PIDTouchSettings)rungElementConfigurationData).PIDTouchInputSettings.CmbAnalogInput == 4 ||
                        ((PIDTouchSettings)rungElementConfigurationData).PIDTouchInputSettings.CmbAnalogInput == 5)
                    {
                        // adrNo is a base index, and each combo index adds its own fixed offset to
                        // read that channel's signal type and data type. These defaults can't
                        // survive the switch, because this branch only admits indexes 2 to 5 and
                        // every one of them has a case.
                        adrNo = 288;
                        dataType = EnumAnalogCartridgeDataType.DataType_BCDX1;
                        switch (((PIDTouchSettings)rungElementConfigurationData).PIDTouchInputSettings.CmbAnalogInput)
                        {
                            case 2:
                                // The SignalType argument is overwritten here, so on this path the
                                // caller's value plays no part in the comparisons below.
                                SignalType = ((FAS_FT1A)this.functionAreaSettings).GetAnalogCartridgeSignalTypeAsString(adrNo + 2);
                                dataType = ((FAS_FT1A)this.functionAreaSettings).GetAnalogCartridgeDataTypeAsEnum(adrNo + 2);
                                break;
                            case 3:
                                SignalType = ((FAS_FT1A)this.functionAreaSettings).GetAnalogCartridgeSignalTypeAsString(adrNo + 3);
                                dataType = ((FAS_FT1A)this.functionAreaSettings).GetAnalogCartridgeDataTypeAsEnum(adrNo + 3);
                                break;
                            case 4:
                                SignalType = ((FAS_FT1A)this.functionAreaSettings).GetAnalogCartridgeSignalTypeAsString(adrNo + 18);
                                dataType = ((FAS_FT1A)this.functionAreaSettings).GetAnalogCartridgeDataTypeAsEnum(adrNo + 18);
                                break;
                            case 5:
                                SignalType = ((FAS_FT1A)this.functionAreaSettings).GetAnalogCartridgeSignalTypeAsString(adrNo + 19);
                                dataType = ((FAS_FT1A)this.functionAreaSettings).GetAnalogCartridgeDataTypeAsEnum(adrNo + 19);
                                break;
                        }
                        // The voltage and current cases also require the plain BCDX1 data type. A
                        // voltage or current signal type with any other data type falls through to
                        // the last else and shows the raw range with no unit.
                        if (SignalType == this.xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_1", "0 to 10V DC") && dataType == EnumAnalogCartridgeDataType.DataType_BCDX1)
                        {
                            this.pvSPsymbol = "V";
                            // Example: raw 0 gives 0, and raw 4095 × 0.002442002442002442 gives
                            // about 10.0.
                            analogRange = 0.002442002442002442;
                            range = Convert.ToDecimal(analogRange * Convert.ToInt32(this.minAnalogCartridgeValue));
                            this.dminValue = range; //0.002442002442002442 is the multiplier for 0-10V
                            range = Convert.ToDecimal(analogRange * Convert.ToInt32(this.maxAnalogCartridgeValue));
                            this.dmaxValue = range;
                        }
                        else if (SignalType == this.xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_2", "0 to 20mA DC") && dataType == EnumAnalogCartridgeDataType.DataType_BCDX1)
                        {
                            // Example: raw 2048 gives about 10.0 and raw 4095 gives about 20.0.
                            analogRange = 0.004884004884004884;
                            this.pvSPsymbol = "mA";
                            range = Convert.ToDecimal(analogRange * Convert.ToInt32(this.minAnalogCartridgeValue));
                            this.dminValue = range;//0.004884004884004884 is the multiplier for 0-20mA
                            range = Convert.ToDecimal(analogRange * Convert.ToInt32(this.maxAnalogCartridgeValue));
                            this.dmaxValue = range;
                        }
                        else if (SignalType == this.xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_3", "4 to 20mA DC") && dataType == EnumAnalogCartridgeDataType.DataType_BCDX1)
                        {
                            this.pvSPsymbol = "mA";
                            // The value is scaled and then offset by 4. Raw 0 gives 4 mA, and raw
                            // 4095 gives about 16.0 + 4 = 20 mA.
                            analogRange = 0.003907203907203907;
                            this.dminValue = Convert.ToDecimal(analogRange * Convert.ToInt32(this.minAnalogCartridgeValue)) + 4;//0.003907203907203907 is the multiplier for 4-20mA
                            this.dmaxValue = Convert.ToDecimal(analogRange * Convert.ToInt32(this.maxAnalogCartridgeValue)) + 4;
                        }
                        else if (SignalType == this.xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_4", "Type K") || SignalType == this.xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_5", "Type J") ||
                            SignalType == this.xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_6", "Type R") || SignalType == this.xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_7", "Type S") ||
                         SignalType == this.xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_8", "Type B") || SignalType == this.xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_9", "Type E") ||
                         SignalType == this.xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_10", "Type T") || SignalType == this.xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_11", "Type N") ||
                         SignalType == this.xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_12", "Type C") || SignalType == this.xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_12", "Type C") ||
                         SignalType == this.xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_13", "Pt 100") || SignalType == this.xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_14", "Pt 1000") ||
                         SignalType == this.xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_15", "Ni 100") || SignalType == this.xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_16", "Ni 1000"))
                        {
                            // A Celsius or Fahrenheit data type keeps the raw minimum and maximum
                            // unchanged and only sets the unit symbol.
                            if (dataType == EnumAnalogCartridgeDataType.DataType_BCDX1_Deg_Celcius || dataType == EnumAnalogCartridgeDataType.DataType_BCDX1_Deg_Fahrenheit)
                            {
                                if (dataType == EnumAnalogCartridgeDataType.DataType_BCDX1_Deg_Celcius)
                                {
                                    this.pvSPsymbol = "℃";
                                }
                                else if (dataType == EnumAnalogCartridgeDataType.DataType_BCDX1_Deg_Fahrenheit)
                                {
                                    this.pvSPsymbol = "℉";
                                }

                                this.dminValue = Convert.ToDecimal(this.minAnalogCartridgeValue);
                                this.dmaxValue = Convert.ToDecimal(this.maxAnalogCartridgeValue);
                            }
                            else
                            {
                                // A null symbol is what hides the three unit labels after the try,
                                // and the range falls back to the raw cartridge values.
                                this.pvSPsymbol = null;
                                this.dminValue = Convert.ToDecimal(this.minAnalogCartridgeValue);
                                this.dmaxValue = Convert.ToDecimal(this.maxAnalogCartridgeValue);
                            }
                        }
                        else
                        {
                            // This covers a signal type matched by none of the branches above, and
                            // a voltage or current type without BCDX1. Either way the dialog shows
                            // the raw range and no unit.
                            this.pvSPsymbol = null;
                            this.dminValue = Convert.ToDecimal(this.minAnalogCartridgeValue);
                            this.dmaxValue = Convert.ToDecimal(this.maxAnalogCartridgeValue);
                        }
                    }
                }
                else
                {
                    // When the PID input is not set as an analog input, nothing is converted and
                    // the unit labels end up hidden.
                    this.pvSPsymbol = null;
                    this.dminValue = Convert.ToDecimal(this.minAnalogCartridgeValue);
                    this.dmaxValue = Convert.ToDecimal(this.maxAnalogCartridgeValue);
                }
            }
            catch (Exception ex)
            {
                // Only the stack trace is logged, under the PID Monitoring category. The exception
                // is not rethrown, so any fields assigned before the failure keep their new values
                // and the others keep their old ones.
                errmsg = ex.StackTrace;
                ErrorLog newErrorMessage = new ErrorLog("PID Monitoring", errmsg, ErrorType.Error);
                ErrorLogHandler.Instance.AddErrorLog(newErrorMessage);
            }

            // Null and empty are treated alike. The three unit labels are always shown or hidden
            // together and always carry the same text, so PV, SP and the chart axis can't show
            // different units.
            if (string.IsNullOrEmpty(this.pvSPsymbol))
            {
                this.lblPVUnit.Visible = this.lblSPUnit.Visible = this.lblChartYUnit.Visible = false;
            }
            else
            {
                this.lblSPUnit.Visible = this.lblChartYUnit.Visible = this.lblPVUnit.Visible = true;
                this.lblPVUnit.Text = this.lblSPUnit.Text = this.lblChartYUnit.Text = this.pvSPsymbol;
            }
        }

        /// <summary>
        /// Adjust size for the Pid monitor dialog
        /// </summary>
        private void AdjustSizeForPIDMonitorDialog()
        {
            int prevWidth = 0;
            // The table section is shown by growing the form to 623 px high and hidden by
            // shrinking it to 450 px. In both cases prevWidth keeps the width the user had.
            if (this.functionTableGrid.Visible)
            {
                prevWidth = this.Size.Width;
                this.Size = new Size(566, 450);
                // The chart and its panel are anchored without Bottom before the height changes.
                // This way WinForms doesn't stretch them when the form grows, and the extra height
                // goes to the table area.
                this.pnlPIDChart.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                this.PIDChart.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                this.lblUnitForXAxisOfChart.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
                // MinimumSize is raised to 623 together with the size. While the table is shown,
                // the form can't be dragged below the height that fits it.
                this.MinimumSize = new System.Drawing.Size(566, 623);
                this.Size = new Size(566, 623);
                // Bottom anchoring is restored after the resize, so later manual resizing by the
                // user stretches the chart with the form again.
                this.pnlPIDChart.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
                this.PIDChart.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
                this.lblUnitForXAxisOfChart.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
                // This restores the width the user had before. A width under 566 is raised to 566
                // by MinimumSize.
                this.Size = new Size(prevWidth, 623);
                this.MinimumSize = new System.Drawing.Size(566, 623);
                this.pnlPIDTable.Visible = true;
            }
            else
            {
                prevWidth = this.Size.Width;
                // The chart panel is fixed at 210 px and anchored without Bottom before the form
                // shrinks, so shrinking the form doesn't squeeze the chart.
                this.pnlPIDChart.Height = 210;
                this.pnlPIDChart.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                this.PIDChart.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                // MinimumSize has to drop to 450 before Size is set. Otherwise a minimum of 623
                // left over from the shown state would stop the form from shrinking.
                this.MinimumSize = new System.Drawing.Size(566, 450);
                this.Size = new System.Drawing.Size(prevWidth, 450);
                this.PIDChart.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
                this.pnlPIDChart.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
                this.lblUnitForXAxisOfChart.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
                // The grid, the list and the apply button are hidden together, so no table control
                // stays visible in the compact layout.
                this.functionTableGrid.Visible = this.functionTableGridViewList.Visible = false;
                this.btnApplyValues.Visible = false;

                // Changes for Supergrid
                this.functionTableGrid.ColumnAutoSizeMode = ColumnAutoSizeMode.Fill;
                this.functionTableGrid.AllowRowHeaderResize = true;
                this.functionTableGrid.AutoExpandSetGroup = true;

                this.Size = new System.Drawing.Size(prevWidth, 450);
                this.MinimumSize = new System.Drawing.Size(566, 450);
                // The table panel is hidden last, after the form has reached its compact size.
                this.pnlPIDTable.Visible = false;
                return;
            }
        }

        /// <summary>
        /// Adjust size for functiontable
        /// </summary>
        private void AdjustSizeForFunctionTable()
        {
            // Below five visible entries, the list grows in 25 px steps. From five entries on it
            // stays at a fixed height.
            int maxNumVisible = 5;

            // Changes for Supergrid
            if (this.functionTableGridViewList.Visible)
            {
                // The list is resized only while it is visible. With no visible entries it keeps a
                // single 25 px row.
                if (this.numOfVisibleInFuncTable == 0)
                {
                    this.functionTableGridViewList.Size = new System.Drawing.Size(this.functionTableGridViewList.Size.Width, 25);
                    this.functionTableGridViewList.Height = 25;
                }
                else if (this.numOfVisibleInFuncTable < maxNumVisible)
                {
                    // One 25 px step is added on top of the entry count. For example, 3 visible
                    // entries give (3 + 1) × 25 = 100 px, and 4 give 125 px.
                    this.functionTableGridViewList.Size = new System.Drawing.Size(this.functionTableGridViewList.Size.Width, (this.numOfVisibleInFuncTable + 1) * 25);
                    this.functionTableGridViewList.Height = (this.numOfVisibleInFuncTable + 1) * 25;
                }
                else
                {
                    // Five or more entries use a fixed 148 px, so the list doesn't grow with
                    // longer tables.
                    this.functionTableGridViewList.Size = new System.Drawing.Size(this.functionTableGridViewList.Size.Width, 148);
                    this.functionTableGridViewList.Height = 148;
                }
            }
        }

        /// <summary>
        /// Set the integer input min and max range
        /// </summary>
        /// <param name="integerInputControl">The integerInputControl<see cref="GridIntegerInputEditControl"/></param>
        private void SetMinMaxRangeForCurrentValueColumn(GridIntegerInputEditControl integerInputControl)
        {
            // The current value column accepts whole numbers from 0 through 65535.
            integerInputControl.MinValue = 0;
            integerInputControl.MaxValue = 65535;
        }

        /// <summary>
        /// the SetMinMaxRange
        /// </summary>
        /// <param name="integerInputControl">The integerInputControl<see cref="GridIntegerInputEditControl"/></param>
        private void SetMinMaxRange(GridIntegerInputEditControl integerInputControl)
        {
            // The editor is limited to the two values 0 and 1.
            integerInputControl.MinValue = 0;
            integerInputControl.MaxValue = 1;
        }

        /// <summary>
        /// Method used to Set control mode
        /// </summary>
        /// <param name="selectedIndex">The selectedIndex<see cref="int"/></param>
        /// <returns>The <see cref="string"/></returns>
        private string SetControlMode(int selectedIndex)
        {
            // The result is preset to the index 0 text. Any index outside 0 to 3 therefore returns
            // the same text as index 0.
            string Str = xmlResourceManager.GetMLString("INST_PID");
            switch (selectedIndex)
            {
                case 0:
                    Str = xmlResourceManager.GetMLString("INST_PID");
                    break;
                case 1:
                    Str = xmlResourceManager.GetMLString("PID_CONTROL_MODEE_2");
                    break;
                case 2:
                    Str = xmlResourceManager.GetMLString("PID_CONTROL_MODE_3");
                    break;
                case 3:
                    Str = xmlResourceManager.GetMLString("PID_CONTROL_MODE_4");
                    break;
                default:
                    break;
            }
            return Str;
        }

        /// <summary>
        /// Method used to Set control action
        /// </summary>
        /// <param name="selectedIndex">The selectedIndex<see cref="int"/></param>
        /// <returns>The <see cref="string"/></returns>
        private string SetControlAction(int selectedIndex)
        {
            // The result is preset to the reverse text. Only index 1 gives the direct text, and
            // every other index gives reverse.
            string Str = xmlResourceManager.GetMLString("PID_REVERSE");
            switch (selectedIndex)
            {
                case 0:
                    Str = xmlResourceManager.GetMLString("PID_REVERSE");
                    break;

                case 1:
                    Str = xmlResourceManager.GetMLString("PID_DIRECT");
                    break;

                default:
                    break;
            }
            return Str;
        }

        /// <summary>
        /// Method used to Set Operation status
        /// </summary>
        /// <param name="selectedIndex">The selectedIndex<see cref="int"/></param>
        /// <returns>The <see cref="string"/></returns>
        private string SetOperationStatus(int selectedIndex)
        {
            string Str = string.Empty;
            // Codes 10-19, 20-29, 50-59 and 60-69 each map to one status text whatever the last
            // digit is. The codes from 103 upward are single error codes matched exactly.
            if (selectedIndex >= 10 && selectedIndex <= 19)
            {
                Str = this.xmlResourceManager.GetMLString("PID_OPERATING_STATUS_1");
            }
            else if (selectedIndex >= 20 && selectedIndex <= 29)
            {
                Str = this.xmlResourceManager.GetMLString("PID_OPERATING_STATUS_2");
            }
            else if (selectedIndex >= 50 && selectedIndex <= 59)
            {
                Str = this.xmlResourceManager.GetMLString("PID_OPERATING_STATUS_3");
            }
            else if (selectedIndex >= 60 && selectedIndex <= 69)
            {
                Str = this.xmlResourceManager.GetMLString("PID_OPERATING_STATUS_4");
            }
            else if (selectedIndex == 103)
            {
                Str = this.xmlResourceManager.GetMLString("PID_MON_MV_LIMIT_SET_ERR_0");
            }
            else if (selectedIndex == 106)
            {
                Str = this.xmlResourceManager.GetMLString("PID_MON_SP_SET_ERR_0");
            }
            else if (selectedIndex == 109)
            {
                Str = this.xmlResourceManager.GetMLString("PID_MON_PV_SET_ERR_0");
            }
            else if (selectedIndex == 120)
            {
                Str = this.xmlResourceManager.GetMLString("PID_OPERATING_STATUS_10");
            }
            else if (selectedIndex == 121)
            {
                Str = this.xmlResourceManager.GetMLString("PID_MON_SAMPLING_PERIOD_SET_ERR_0");
            }
            else if (selectedIndex == 122)
            {
                Str = this.xmlResourceManager.GetMLString("PID_MON_P_BAND_SET_ERR_0");
            }
            else if (selectedIndex == 123)
            {
                Str = this.xmlResourceManager.GetMLString("PID_MON_D_GAIN_SET_ERR_0");
            }
            else if (selectedIndex == 124)
            {
                Str = this.xmlResourceManager.GetMLString("PID_MON_ARW_SET_ERROR_0");
            }
            else if (selectedIndex == 125)
            {
                Str = this.xmlResourceManager.GetMLString("PID_MON_ALARM_SET_ERR_0");
                // Codes 125 and 126 share one alarm message, formatted with alarm number 1 or 2.
                Str = string.Format(Str, 1);
            }
            else if (selectedIndex == 126)
            {
                Str = this.xmlResourceManager.GetMLString("PID_MON_ALARM_SET_ERR_0");
                Str = string.Format(Str, 2);
            }
            else if (selectedIndex == 127)
            {
                Str = this.xmlResourceManager.GetMLString("PID_MON_MV_UPPER_LIMIT_SET_ERR_0");
            }
            else if (selectedIndex == 128)
            {
                Str = this.xmlResourceManager.GetMLString("PID_MON_MV_LOWER_LIMIT_SET_ERR_0");
            }
            else if (selectedIndex == 129)
            {
                Str = this.xmlResourceManager.GetMLString("PID_MON_MV_RATE_OF_CHANGE_SET_ERR_0");
            }
            else if (selectedIndex == 130)
            {
                Str = this.xmlResourceManager.GetMLString("PID_MON_MANUAL_MV_SET_ERR_0");
            }
            else if (selectedIndex == 131)
            {
                Str = this.xmlResourceManager.GetMLString("PID_MON_P_BAND_OFFSET_SET_ERR_0");
            }
            else if (selectedIndex == 132)
            {
                Str = this.xmlResourceManager.GetMLString("PID_MON_CONTROL_PERIOD_SET_ERR_0");
            }
            else if (selectedIndex == 133)
            {
                Str = this.xmlResourceManager.GetMLString("PID_MON_AT_BIAS_SET_ERR_0", "AT bias setting error");
            }
            else if (selectedIndex == 200)
            {
                // In the 200s, the last digit picks the alarm: 0 to 3 become alarms 3 to 6, so 202
                // gives alarm 5. The tens digit picks the error kind: type, value, hysteresis out
                // of input range, delay time, or hysteresis exceeding the alarm value.
                Str = this.xmlResourceManager.GetMLString("PID_MON_ALARM_TYPE_SET_ERR_0", "Alarm {0} type setting error");
                Str = string.Format(Str, 3);
            }
            else if (selectedIndex == 201)
            {
                Str = this.xmlResourceManager.GetMLString("PID_MON_ALARM_TYPE_SET_ERR_0", "Alarm {0} type setting error");
                Str = string.Format(Str, 4);
            }
            else if (selectedIndex == 202)
            {
                Str = this.xmlResourceManager.GetMLString("PID_MON_ALARM_TYPE_SET_ERR_0", "Alarm {0} type setting error");
                Str = string.Format(Str, 5);
            }
            else if (selectedIndex == 203)
            {
                Str = this.xmlResourceManager.GetMLString("PID_MON_ALARM_TYPE_SET_ERR_0", "Alarm {0} type setting error");
                Str = string.Format(Str, 6);
            }
            else if (selectedIndex == 210)
            {
                Str = this.xmlResourceManager.GetMLString("PID_MON_ALARM_VALUE_SET_ERR_0", "Alarm {0} value setting error");
                Str = string.Format(Str, 3);
            }
            else if (selectedIndex == 211)
            {
                Str = this.xmlResourceManager.GetMLString("PID_MON_ALARM_VALUE_SET_ERR_0", "Alarm {0} value setting error");
                Str = string.Format(Str, 4);
            }
            else if (selectedIndex == 212)
            {
                Str = this.xmlResourceManager.GetMLString("PID_MON_ALARM_VALUE_SET_ERR_0", "Alarm {0} value setting error");
                Str = string.Format(Str, 5);
            }
            else if (selectedIndex == 213)
            {
                Str = this.xmlResourceManager.GetMLString("PID_MON_ALARM_VALUE_SET_ERR_0", "Alarm {0} value setting error");
                Str = string.Format(Str, 6);
            }
            else if (selectedIndex == 220)
            {
                // Codes 220 to 223 report the hysteresis range error for alarms 3 to 6. For
                // example, 221 formats the message with 4.
                Str = this.xmlResourceManager.GetMLString("PID_MON_ALARM_HYST_SET_INPUT_RANGE_ERR_0", "Alarm {0} hysteresis setting error (out of range for input)");
                Str = string.Format(Str, 3);
            }
            else if (selectedIndex == 221)
            {
                Str = this.xmlResourceManager.GetMLString("PID_MON_ALARM_HYST_SET_INPUT_RANGE_ERR_0", "Alarm {0} hysteresis setting error (out of range for input)");
                Str = string.Format(Str, 4);
            }
            else if (selectedIndex == 222)
            {
                Str = this.xmlResourceManager.GetMLString("PID_MON_ALARM_HYST_SET_INPUT_RANGE_ERR_0", "Alarm {0} hysteresis setting error (out of range for input)");
                Str = string.Format(Str, 5);
            }
            else if (selectedIndex == 223)
            {
                Str = this.xmlResourceManager.GetMLString("PID_MON_ALARM_HYST_SET_INPUT_RANGE_ERR_0", "Alarm {0} hysteresis setting error (out of range for input)");
                Str = string.Format(Str, 6);
            }
            else if (selectedIndex == 230)
            {
                // Codes 230 to 233 report the delay time error for alarms 3 to 6.
                Str = this.xmlResourceManager.GetMLString("PID_MON_ALARM_DELAY_TIME_SET_ERR_0", "Alarm {0} delay time setting error");
                Str = string.Format(Str, 3);
            }
            else if (selectedIndex == 231)
            {
                Str = this.xmlResourceManager.GetMLString("PID_MON_ALARM_DELAY_TIME_SET_ERR_0", "Alarm {0} delay time setting error");
                Str = string.Format(Str, 4);
            }
            else if (selectedIndex == 232)
            {
                Str = this.xmlResourceManager.GetMLString("PID_MON_ALARM_DELAY_TIME_SET_ERR_0", "Alarm {0} delay time setting error");
                Str = string.Format(Str, 5);
            }
            else if (selectedIndex == 233)
            {
                Str = this.xmlResourceManager.GetMLString("PID_MON_ALARM_DELAY_TIME_SET_ERR_0", "Alarm {0} delay time setting error");
                Str = string.Format(Str, 6);
            }
            else if (selectedIndex == 240)
            {
                // Codes 240 to 243 report the hysteresis-against-alarm-value error for alarms 3 to
                // 6. For example, 243 formats the message with 6.
                Str = this.xmlResourceManager.GetMLString("PID_MON_ALARM_HYST_SET_ALARM_VALUE_ERR_0", "Alarm {0} hysteresis setting error (excess alarm value)");
                Str = string.Format(Str, 3);
            }
            else if (selectedIndex == 241)
            {
                Str = this.xmlResourceManager.GetMLString("PID_MON_ALARM_HYST_SET_ALARM_VALUE_ERR_0", "Alarm {0} hysteresis setting error (excess alarm value)");
                Str = string.Format(Str, 4);
            }
            else if (selectedIndex == 242)
            {
                Str = this.xmlResourceManager.GetMLString("PID_MON_ALARM_HYST_SET_ALARM_VALUE_ERR_0", "Alarm {0} hysteresis setting error (excess alarm value)");
                Str = string.Format(Str, 5);
            }
            else if (selectedIndex == 243)
            {
                Str = this.xmlResourceManager.GetMLString("PID_MON_ALARM_HYST_SET_ALARM_VALUE_ERR_0", "Alarm {0} hysteresis setting error (excess alarm value)");
                Str = string.Format(Str, 6);
            }
            else
            {
                // Any code not listed returns an empty string. Examples are 0, 35, 104, 110 and
                // 250.
                Str = string.Empty;
            }
            return Str;
        }

        /// <summary>
        /// Method used to Get Auto mode
        /// </summary>
        /// <param name="selectedIndex">The selectedIndex<see cref="int"/></param>
        /// <returns>The <see cref="string"/></returns>
        private string SetAutoMode(int selectedIndex)
        {
            // The result is preset to the auto text, so only index 1 gives manual and every other
            // index gives auto.
            string Str = xmlResourceManager.GetMLString("PID_AUTO_MODE");
            switch (selectedIndex)
            {
                case 0:
                    Str = xmlResourceManager.GetMLString("PID_AUTO_MODE");
                    break;

                case 1:
                    Str = xmlResourceManager.GetMLString("PID_MANUAL_MODE");
                    break;

                default:
                    break;
            }
            return Str;
        }

        /// <summary>
        /// Method used to Get Output manipulate variable limit
        /// </summary>
        /// <param name="selectedIndex">The selectedIndex<see cref="int"/></param>
        /// <returns>The <see cref="string"/></returns>
        private string SetOutputManipulatedVariableLimit(int selectedIndex)
        {
            // The result is preset to the disable text, so only index 1 gives enable and every
            // other index gives disable.
            string Str = xmlResourceManager.GetMLString("IDS_DISABLE");
            switch (selectedIndex)
            {
                case 0:
                    Str = xmlResourceManager.GetMLString("IDS_DISABLE");
                    break;

                case 1:
                    Str = xmlResourceManager.GetMLString("IDS_ENABLE");
                    break;

                default:
                    break;
            }
            return Str;
        }

        /// <summary>
        /// Method used to set AT Execution
        /// </summary>
        /// <param name="selectedIndex">The selectedIndex<see cref="int"/></param>
        /// <returns>The <see cref="string"/></returns>
        private string SetATExecution(int selectedIndex)
        {
            // Index 0 and any unknown index both give the stop text. Only index 1 gives start.
            string Str = string.Empty;
            switch (selectedIndex)
            {
                case 0:
                    Str = xmlResourceManager.GetMLString("PID_STOP");
                    break;

                case 1:
                    Str = xmlResourceManager.GetMLString("PID_START");
                    break;

                default:
                    Str = xmlResourceManager.GetMLString("PID_STOP");
                    break;
            }
            return Str;
        }

        /// <summary>
        /// Method used to Set Label colours for Pidmonitordialog
        /// </summary>
        private void SetLabelColors()
        {
            // The colors come from the shared preferences instance. Each caption label and its
            // value box get the same color, so they read as a pair.
            PIDMonitorSettingsPreferences settingsPreferences = PIDMonitorSettingsPreferences.Instance;
            this.txtMV.BorderType = this.txtPV.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.lblPV.ForeColor = this.txtPV.ForeColor = settingsPreferences.PIDMonitorPVColor;
            // The SP input's focus highlight uses the same SP color as its caption and its text.
            this.lblSP.ForeColor = this.intInputSP.FocusHighlightColor = this.intInputSP.ForeColor = settingsPreferences.PIDMonitorSPColor;
            this.lblMV.ForeColor = this.txtMV.ForeColor = settingsPreferences.PIDMonitorMVColor;
        }

        /// <summary>
        /// Update the selection coil in the runglist data
        /// </summary>
        private void UpdateSelectionCoil()
        {
            string lstrSubRoutineNo;
            IProgram subroutineProgram;
            IRungElement pidElement;
            Point focusStartPoint;
            int offsetAddress;

            // selectedInstruction is split on '<' and '>', and the second token names the program.
            // For example, "X <12 Name>" splits into "X ", "12 Name" and an empty string. The
            // string must contain a delimiter, or indexing token 1 throws.
            string[] lstrPTSubrountineSplited = selectedInstruction.Split(new char[2] { '<', '>' });
            lstrSubRoutineNo = lstrPTSubrountineSplited[0].Trim();
            // The ladder itself stands for the main program. It is replaced only when the second
            // token names a subroutine.
            subroutineProgram = (IProgram)ladder;
            if (lstrPTSubrountineSplited[1] == this.xmlResourceManager.GetMLString("MAIN_PROGRAM_0"))
            {
                lstrSubRoutineNo = (-1).ToString();
            }
            else
            {
                // The subroutine number is the text before the first space in the second token, so
                // "12 Name" looks up subroutine 12. Without a space, IndexOf returns -1 and
                // Substring throws.
                string lStrSubRoutineName = lstrPTSubrountineSplited[1].Substring(0, lstrPTSubrountineSplited[1].IndexOf(" "));
                subroutineProgram = ladder.AsLadder.GetSubroutine(Convert.ToInt32(lStrSubRoutineName));
            }

            // tempPidInstructions is keyed by instruction name and filled by
            // InitializeTargetCombo. That method has to run first, or this lookup throws
            // KeyNotFoundException.
            pidElement = this.tempPidInstructions[this.selectedInstruction];
            focusStartPoint = new Point(pidElement.StartPosition.X, pidElement.StartPosition.Y);
            offsetAddress = 0;

            // pidInstructions is keyed by string arrays, so the entry is found by scanning the
            // keys for a matching first element. Its second element is parsed as the offset
            // address, and if no key matches, the offset stays 0.
            foreach (string[] attriuteList in this.pidInstructions.Keys)
            {
                if (attriuteList[0] == this.selectedInstruction)
                {
                    offsetAddress = Convert.ToInt32(attriuteList[1]);
                    break;
                }
            }

            // The callback is optional. With none attached, the method only computes values and
            // changes nothing.
            if (this.delSelectCoil != null)
            {
                // The callback receives the program ID (the main ladder's or the subroutine's),
                // the offset address and the instruction's start position.
                this.delSelectCoil.Invoke(subroutineProgram.ID, offsetAddress, focusStartPoint);
            }
        }

        /// <summary>
        /// Initialize Target Combobox
        /// </summary>
        private void InitializeTargetCombo()
        {
            // An empty pidInstructions leaves the combo and tempPidInstructions untouched.
            // Otherwise the combo items follow the enumeration order of the dictionary's keys.
            if (this.pidInstructions.Count > 0)
            {
                string[] Key = new string[this.pidInstructions.Count];
                int j = 0;
                foreach (string[] ss in this.pidInstructions.Keys)
                {
                    Key[j] = ss[0];
                    // Add throws on a name already present. Calling this twice, or with two keys
                    // sharing a first element, stops the method part way.
                    this.tempPidInstructions.Add(ss[0], this.pidInstructions[ss]);
                    j++;
                }

                // All names go into the combo in one AddRange call, in the same order they were
                // copied into Key.
                this.cmbTargets.Items.AddRange(Key);
            }
        }

        /// <summary>
        /// Update monitor list when hardware is Not Connected
        /// </summary>
        private void UpdateMonitoredDeviceList()
        {
            // The keys of readDeviceList are copied into a new list, so later changes to the
            // dictionary don't alter what is handed over. The list is passed to the monitor
            // manager with false as the second argument.
            System.Collections.Generic.List<IMonitorOperand> readMonitorDeviceList = new List<IMonitorOperand>(this.readDeviceList.Keys);

            this.monitorSimulationManager.AddToReadMonitorList(readMonitorDeviceList, false);
        }
    }
}
