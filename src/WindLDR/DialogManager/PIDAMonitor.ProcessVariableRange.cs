/*
 * Works out the range and unit the PID monitor shows for its process variable, from the configured
 * input type, module and data format, and sizes the monitor form and its function-table grid.
 * AssignPVMinMaxValue reads the raw range from minAnalogCartridgeValue and
 * maxAnalogCartridgeValue. It writes the scaled range into the shared fields dminValue and
 * dmaxValue and the unit into pvSPsymbol, then copies that unit to the set-point, chart and PV
 * labels. AdjustSizeForPIDMonitorDialog stacks the panels and sets the form height from their
 * heights, while AdjustSizeForFunctionTable sets a grid's height from numOfVisibleInFuncTable. The
 * remaining helpers set editor ranges and map combo indexes to localized mode and action texts.
 */
#region Using directives

using DevComponents.DotNetBar.SuperGrid;
using System;
using System.Drawing;
using System.Windows.Forms;
using WindLDR.Globals.Enums;
using WindLDR.Globals.ResourceManagement;

#endregion Using directives

namespace WindLDR.DialogManager
{
    public partial class PIDAMonitor : Form, WindLDR.CommonInterfaces.DialogManager.IModelessDialog
    {
        #region Plc parameter setting

        /// <summary>
        /// Picks one branch by input kind. Temperature signal types with a Celsius or Fahrenheit
        /// format keep the raw range with a degree symbol. Otherwise, ModuleTypeForInputTab 0
        /// either scales here when selectedModule is set or hands off to
        /// AssignPVMinMaxValueSubCPUBuiltInAnalogInput, and any other value matches expansion
        /// modules by selectedModuleType. Every test compares localized resource strings, so
        /// signalType and strPVDatatype must hold texts from the same lookups. Results go to the
        /// fields dminValue, dmaxValue and pvSPsymbol, not to a return value.
        /// </summary>
        private void AssignPVMinMaxValue(string pvdataType, string signalType, global::CommonInterfaces.IRungElementConfiguration rungElementConfigurationData)
        {
            decimal maxValue;
            decimal minValue;
            decimal ohmsDMINValue;
            decimal ohmsDMaxValue;
            // Set only when the first temperature branch assigns the range; while it is true, both
            // module-specific branches below are skipped so they cannot overwrite that range.
            bool isTemperatureRangeSet = false;
            try
            {
                // The configuration is cast to PIDTouchSettings through object, so a configuration
                // of another type throws InvalidCastException, which the catch below logs before
                // the label update runs.
                if (((WindLDR.DataClasses.Instructions.AdvancedInstructions.PIDTouchSettings)(object)rungElementConfigurationData).PIDTouchInputSettings.AnalogInput)
                {
                    // This first temperature check reads the signalType parameter and does not
                    // look at ModuleTypeForInputTab, so it applies to any module type.
                    if (signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_4", "Type K") ||
                        signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_5", "Type J") ||
                        signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_6", "Type R") ||
                        signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_7", "Type S") ||
                        signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_8", "Type B") ||
                        signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_9", "Type E") ||
                        signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_10", "Type T") ||
                        signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_11", "Type N") ||
                        signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_12", "Type C") ||
                        signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_12", "Type C") ||
                        signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_13", "Pt 100") ||
                        signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_14", "Pt 1000") ||
                        signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_15", "Ni 100") ||
                        signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_16", "Ni 1000"))
                    {
                        // When the format is neither Celsius nor Fahrenheit, isTemperatureRangeSet
                        // stays false and control falls through to the module checks below with
                        // the same signal type.
                        if (strPVDatatype == XMLResourceManager.Default.GetMLString("TEMP_MODULE_CELSIUS", "Celsius") ||
                            strPVDatatype == XMLResourceManager.Default.GetMLString("TEMP_MODULE_FAHRENHEIT", "Fahrenheit"))
                        {
                            if (strPVDatatype == XMLResourceManager.Default.GetMLString("TEMP_MODULE_CELSIUS", "Celsius"))
                            {
                                pvSPsymbol = "℃";
                            }
                            else if (strPVDatatype == XMLResourceManager.Default.GetMLString("TEMP_MODULE_FAHRENHEIT", "Fahrenheit"))
                            {
                                pvSPsymbol = "℉";
                            }
                            // Temperature ranges are not scaled: the raw cartridge values are
                            // copied as they are, so a raw range of 0 to 400 is shown as 0 to 400
                            // degrees in the chosen unit.
                            minValue = Convert.ToDecimal(minAnalogCartridgeValue);
                            dminValue = minValue;
                            maxValue = Convert.ToDecimal(maxAnalogCartridgeValue);
                            dmaxValue = maxValue;
                            isTemperatureRangeSet = true;
                        }
                    }
                    if (!isTemperatureRangeSet && ((WindLDR.DataClasses.Instructions.AdvancedInstructions.PIDTouchSettings)(object)rungElementConfigurationData).PIDTouchInputSettings.ModuleTypeForInputTab == 0)
                    {
                        // With no selectedModule, the range comes from
                        // AssignPVMinMaxValueSubCPUBuiltInAnalogInput instead of the scaling here.
                        if (selectedModule != null)
                        {
                            // Scaling applies only to the Binary data format. This first check
                            // reads the field this.signalType, while the checks after it read the
                            // parameter.
                            if (strPVDatatype == XMLResourceManager.Default.GetMLString("IDS_ANST_12BIT", "Binary data") && this.signalType ==
                                xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_1", "0 to 10V DC"))
                            {
                                pvSPsymbol = "V";
                                // Each raw value is turned into a whole count and multiplied by a
                                // fixed factor, so a raw 1000 becomes about 2.442 V.
                                decimal temp = Convert.ToDecimal(0.002442002442002442 * Convert.ToInt32(minAnalogCartridgeValue));
                                dminValue = temp;
                                temp = Convert.ToDecimal(0.002442002442002442 * Convert.ToInt32(maxAnalogCartridgeValue));
                                dmaxValue = temp;
                            }
                            else if (signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_2", "0 to 20mA DC") &&
                                     strPVDatatype == XMLResourceManager.Default.GetMLString("IDS_ANST_12BIT", "Binary data"))
                            {
                                pvSPsymbol = "mA";
                                // The 0 to 20 mA factor is twice the 0 to 10 V one, so a raw 1000
                                // gives about 4.884 mA.
                                decimal dMin = Convert.ToDecimal(0.004884004884004884 * Convert.ToInt32(minAnalogCartridgeValue));
                                dminValue = dMin;
                                decimal dMax = Convert.ToDecimal(0.004884004884004884 * Convert.ToInt32(maxAnalogCartridgeValue));
                                dmaxValue = dMax;
                            }
                            else if (signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_3", "4 to 20mA DC") &&
                                     strPVDatatype == XMLResourceManager.Default.GetMLString("IDS_ANST_12BIT", "Binary data"))
                            {
                                pvSPsymbol = "mA";
                                // 4 to 20 mA adds a 4 mA offset after scaling: a raw 0 gives 4 mA
                                // and a raw 1000 gives about 7.907 mA.
                                decimal dMin = Convert.ToDecimal(0.003907203907203907 * Convert.ToInt32(minAnalogCartridgeValue)) + 4;
                                dminValue = dMin;
                                decimal dMax = Convert.ToDecimal(0.003907203907203907 * Convert.ToInt32(maxAnalogCartridgeValue)) + 4;
                                dmaxValue = dMax;
                            }
                            else
                            {
                                // Any other signal or format keeps the raw values unscaled and
                                // leaves pvSPsymbol untouched, so the empty-symbol check further
                                // down decides whether a unit shows.
                                dminValue = Convert.ToDecimal(minAnalogCartridgeValue);
                                dmaxValue = Convert.ToDecimal(maxAnalogCartridgeValue);
                            }
                        }
                        else
                        {
                            AssignPVMinMaxValueSubCPUBuiltInAnalogInput(pvdataType, signalType, rungElementConfigurationData);
                        }
                    }
                    else if (!isTemperatureRangeSet && ((WindLDR.DataClasses.Instructions.AdvancedInstructions.PIDTouchSettings)(object)rungElementConfigurationData).PIDTouchInputSettings.ModuleTypeForInputTab != 0)
                    {
                        // Expansion modules are matched by exact model string, and this group
                        // requires the Binary data format. A signal type that matches none of the
                        // entries inside leaves dminValue, dmaxValue and pvSPsymbol untouched.
                        if ((selectedModuleType == "FC6A-J4A1" ||
                           selectedModuleType == "FC6A-J8A1" ||
                           selectedModuleType == "FC6A-L06A1") &&
                           strPVDatatype == XMLResourceManager.Default.GetMLString("IDS_ANST_12BIT", "Binary data"))
                        {
                            if (signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_1", "0 to 10V DC") &&
                                strPVDatatype == XMLResourceManager.Default.GetMLString("IDS_ANST_12BIT", "Binary data"))
                            {
                                pvSPsymbol = "V";
                                decimal temp;
                                temp = Convert.ToDecimal(0.002442002442002442 * Convert.ToInt32(minAnalogCartridgeValue));
                                dminValue = temp;
                                temp = Convert.ToDecimal(0.002442002442002442 * Convert.ToInt32(maxAnalogCartridgeValue));
                                dmaxValue = temp;
                            }
                            else if (signalType == xmlResourceManager.GetMLString("FC6A_SIGNALTYPE_0", "-10 to +10V DC") &&
                                strPVDatatype == XMLResourceManager.Default.GetMLString("IDS_ANST_12BIT", "Binary data"))
                            {
                                pvSPsymbol = "V";
                                // -10 to +10 V reuses the 0 to 20 mA factor, and the sign of the
                                // count carries through, so a raw -1000 gives about -4.884 V.
                                decimal temp = Convert.ToDecimal(0.004884004884004884 * Convert.ToInt32(minAnalogCartridgeValue));
                                dminValue = temp;
                                temp = Convert.ToDecimal(0.004884004884004884 * Convert.ToInt32(maxAnalogCartridgeValue));
                                dmaxValue = temp;
                            }
                            else if (signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_2", "0 to 20mA DC") &&
                                strPVDatatype == XMLResourceManager.Default.GetMLString("IDS_ANST_12BIT", "Binary data"))
                            {
                                pvSPsymbol = "mA";
                                decimal dMin = Convert.ToDecimal(0.004884004884004884 * Convert.ToInt32(minAnalogCartridgeValue));
                                dminValue = dMin;
                                decimal dMax = Convert.ToDecimal(0.004884004884004884 * Convert.ToInt32(maxAnalogCartridgeValue));
                                dmaxValue = dMax;
                            }
                            else if (signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_3", "4 to 20mA DC") &&
                                     strPVDatatype == XMLResourceManager.Default.GetMLString("IDS_ANST_12BIT", "Binary data"))
                            {
                                pvSPsymbol = "mA";
                                decimal dMin = Convert.ToDecimal(0.003907203907203907 * Convert.ToInt32(minAnalogCartridgeValue)) + 4;
                                dminValue = dMin;
                                decimal dMax = Convert.ToDecimal(0.003907203907203907 * Convert.ToInt32(maxAnalogCartridgeValue)) + 4;
                                dmaxValue = dMax;
                            }
                            else if (signalType == xmlResourceManager.GetMLString("ANALOG_PARAM_CONFIG_SIGNAL_TYPE_CURRENT_0", "Expansion 0 to 20mA DC") &&
                                strPVDatatype == XMLResourceManager.Default.GetMLString("IDS_ANST_12BIT", "Binary data"))
                            {
                                // The expansion-labelled current types scale exactly like the
                                // plain 0 to 20 mA and 4 to 20 mA entries above.
                                pvSPsymbol = "mA";
                                decimal dMin = Convert.ToDecimal(0.004884004884004884 * Convert.ToInt32(minAnalogCartridgeValue));
                                dminValue = dMin;
                                decimal dMax = Convert.ToDecimal(0.004884004884004884 * Convert.ToInt32(maxAnalogCartridgeValue));
                                dmaxValue = dMax;
                            }
                            else if (signalType == xmlResourceManager.GetMLString("ANALOG_PARAM_CONFIG_SIGNAL_TYPE_CURRENT_1", "Expansion 4 to 20mA DC") &&
                                     strPVDatatype == XMLResourceManager.Default.GetMLString("IDS_ANST_12BIT", "Binary data"))
                            {
                                pvSPsymbol = "mA";
                                decimal dMin = Convert.ToDecimal(0.003907203907203907 * Convert.ToInt32(minAnalogCartridgeValue)) + 4;
                                dminValue = dMin;
                                decimal dMax = Convert.ToDecimal(0.003907203907203907 * Convert.ToInt32(maxAnalogCartridgeValue)) + 4;
                                dmaxValue = dMax;
                            }
                        }
                        else if ((selectedModuleType == "FC6A-J2C1" ||
                                selectedModuleType == "FC6A-J4CN1" ||
                                selectedModuleType == "FC6A-J8CU1" ||
                                selectedModuleType == "FC6A-L03CN1") &&
                                strPVDatatype == XMLResourceManager.Default.GetMLString("IDS_ANST_12BIT", "Binary data"))
                        {
                            if (signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_1", "0 to 10V DC") &&
                               strPVDatatype == XMLResourceManager.Default.GetMLString("IDS_ANST_12BIT", "Binary data"))
                            {
                                pvSPsymbol = "V";
                                decimal temp;
                                temp = Convert.ToDecimal(0.00015259021896696422 * Convert.ToInt32(minAnalogCartridgeValue));
                                dminValue = temp;
                                temp = Convert.ToDecimal(0.00015259021896696422 * Convert.ToInt32(maxAnalogCartridgeValue));
                                dmaxValue = temp;
                            }
                            else if (signalType == xmlResourceManager.GetMLString("FC6A_SIGNALTYPE_0", "-10 to +10V DC") &&
                                strPVDatatype == XMLResourceManager.Default.GetMLString("IDS_ANST_12BIT", "Binary data"))
                            {
                                pvSPsymbol = "V";
                                decimal temp = Convert.ToDecimal(0.00030518043793392844 * Convert.ToInt32(minAnalogCartridgeValue));
                                dminValue = temp;
                                temp = Convert.ToDecimal(0.00030518043793392844 * Convert.ToInt32(maxAnalogCartridgeValue));
                                dmaxValue = temp;
                            }
                            else if (signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_2", "0 to 20mA DC") &&
                                strPVDatatype == XMLResourceManager.Default.GetMLString("IDS_ANST_12BIT", "Binary data"))
                            {
                                pvSPsymbol = "mA";
                                decimal dMin = Convert.ToDecimal(0.00030518043793392844 * Convert.ToInt32(minAnalogCartridgeValue));
                                dminValue = dMin;
                                decimal dMax = Convert.ToDecimal(0.00030518043793392844 * Convert.ToInt32(maxAnalogCartridgeValue));
                                dmaxValue = dMax;
                            }
                            else if (signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_3", "4 to 20mA DC") &&
                                     strPVDatatype == XMLResourceManager.Default.GetMLString("IDS_ANST_12BIT", "Binary data"))
                            {
                                pvSPsymbol = "mA";
                                // Here a raw 1000 becomes about 0.244 plus the 4 mA offset, so
                                // about 4.244 mA.
                                decimal dMin = Convert.ToDecimal(0.00024414435034714275 * Convert.ToInt32(minAnalogCartridgeValue)) + 4;
                                dminValue = dMin;
                                decimal dMax = Convert.ToDecimal(0.00024414435034714275 * Convert.ToInt32(maxAnalogCartridgeValue)) + 4;
                                dmaxValue = dMax;
                            }
                            else if (signalType == xmlResourceManager.GetMLString("ANALOG_PARAM_CONFIG_SIGNAL_TYPE_CURRENT_0", "Expansion 0 to 20mA DC") &&
                                strPVDatatype == XMLResourceManager.Default.GetMLString("IDS_ANST_12BIT", "Binary data"))
                            {
                                pvSPsymbol = "mA";
                                decimal dMin = Convert.ToDecimal(0.00030518043793392844 * Convert.ToInt32(minAnalogCartridgeValue));
                                dminValue = dMin;
                                decimal dMax = Convert.ToDecimal(0.00030518043793392844 * Convert.ToInt32(maxAnalogCartridgeValue));
                                dmaxValue = dMax;
                            }
                            else if (signalType == xmlResourceManager.GetMLString("ANALOG_PARAM_CONFIG_SIGNAL_TYPE_CURRENT_1", "Expansion 4 to 20mA DC") &&
                                     strPVDatatype == XMLResourceManager.Default.GetMLString("IDS_ANST_12BIT", "Binary data"))
                            {
                                pvSPsymbol = "mA";
                                decimal dMin = Convert.ToDecimal(0.00024414435034714275 * Convert.ToInt32(minAnalogCartridgeValue)) + 4;
                                dminValue = dMin;
                                decimal dMax = Convert.ToDecimal(0.00024414435034714275 * Convert.ToInt32(maxAnalogCartridgeValue)) + 4;
                                dmaxValue = dMax;
                            }
                        }
                        else if (signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_4", "Type K") ||
                            signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_5", "Type J") ||
                            signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_6", "Type R") ||
                            signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_7", "Type S") ||
                            signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_8", "Type B") ||
                            signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_9", "Type E") ||
                            signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_10", "Type T") ||
                            signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_11", "Type N") ||
                            signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_12", "Type C") ||
                            signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_12", "Type C") ||
                            signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_13", "Pt 100") ||
                            signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_14", "Pt 1000") ||
                            signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_15", "Ni 100") ||
                            signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_16", "Ni 1000") ||
                            signalType == xmlResourceManager.GetMLString("ANALOG_PARAM_CONFIG_SIGNAL_TYPE_NTC_THERMISTOR_0", "NTC Thermistor") ||
                            signalType == xmlResourceManager.GetMLString("ANALOG_PARAM_CONFIG_SIGNAL_TYPE_PTC_THERMISTOR_0", "PTC Thermistor") ||
                            signalType == xmlResourceManager.GetMLString("ANALOG_PARAM_CONFIG_SIGNAL_TYPE_PTC_THERMISTOR_1", "PTC Thermistor (Threshold)"))
                        {
                            if (strPVDatatype == XMLResourceManager.Default.GetMLString("TEMP_MODULE_CELSIUS", "Celsius") ||
                                strPVDatatype == XMLResourceManager.Default.GetMLString("TEMP_MODULE_FAHRENHEIT", "Fahrenheit"))
                            {
                                if (strPVDatatype == XMLResourceManager.Default.GetMLString("TEMP_MODULE_CELSIUS", "Celsius"))
                                {
                                    pvSPsymbol = "℃";
                                }
                                else if (strPVDatatype == XMLResourceManager.Default.GetMLString("TEMP_MODULE_FAHRENHEIT", "Fahrenheit"))
                                {
                                    pvSPsymbol = "℉";
                                }
                                ohmsDMINValue = Convert.ToDecimal(minAnalogCartridgeValue);
                                dminValue = ohmsDMINValue;
                                ohmsDMaxValue = Convert.ToDecimal(maxAnalogCartridgeValue);
                                dmaxValue = ohmsDMaxValue;
                            }
                        }
                        else if (strPVDatatype == xmlResourceManager.GetMLString("ANALOG_PARAM_CONFIG_R_UNIT_0", "Resistance (Ω)") &&
                                this.signalType == xmlResourceManager.GetMLString("ANALOG_PARAM_CONFIG_SIGNAL_TYPE_OHM_0", "Ohm meter"))
                        {
                            pvSPsymbol = XMLResourceManager.Default.GetMLString("TEMP_MODULE_OHM", "Ω");
                            dminValue = Convert.ToDecimal(minAnalogCartridgeValue);
                            dmaxValue = Convert.ToDecimal(maxAnalogCartridgeValue);
                        }
                    }
                    // Fallback when pvSPsymbol is still empty: the raw range is used, and the
                    // symbol is set to null so the unit labels are hidden below.
                    if (string.IsNullOrEmpty(pvSPsymbol))
                    {
                        pvSPsymbol = null;
                        dminValue = Convert.ToDecimal(minAnalogCartridgeValue);
                        dmaxValue = Convert.ToDecimal(maxAnalogCartridgeValue);
                    }
                }

                // Inputs that are not analog always show the raw range with no unit.
                if (!((WindLDR.DataClasses.Instructions.AdvancedInstructions.PIDTouchSettings)(object)rungElementConfigurationData).PIDTouchInputSettings.AnalogInput)
                {
                    pvSPsymbol = null;
                    dminValue = Convert.ToDecimal(minAnalogCartridgeValue);
                    dmaxValue = Convert.ToDecimal(maxAnalogCartridgeValue);
                }
            }
            catch (Exception ex)
            {
                // Only the stack trace is logged, under the PID Monitoring category. The exception
                // is swallowed, and the label update after this block still runs with whatever
                // values the fields hold at that point.
                var errorLog = new global::CommonClasses.DataClasses.ErrorLogHandler.ErrorLog("PID Monitoring", ex.StackTrace, ErrorType.Error);
                global::CommonClasses.DataClasses.ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(errorLog);
            }
            // The ohm combination always shows the ohm text, whatever pvSPsymbol holds. An empty
            // symbol hides all three unit labels, and any other symbol is shown on the set-point,
            // chart axis and PV labels together.
            if (strPVDatatype == xmlResourceManager.GetMLString("ANALOG_PARAM_CONFIG_R_UNIT_0", "Resistance (Ω)") &&
                this.signalType == xmlResourceManager.GetMLString("ANALOG_PARAM_CONFIG_SIGNAL_TYPE_OHM_0", "Ohm meter"))
            {
                lblSPUnit.Visible = lblChartYUnit.Visible = lblPVUnit.Visible = true;
                lblSPUnit.Text = lblChartYUnit.Text = lblPVUnit.Text = XMLResourceManager.Default.GetMLString("TEMP_MODULE_OHM", "Ω");
            }
            else if (string.IsNullOrEmpty(pvSPsymbol))
            {
                lblSPUnit.Visible = lblChartYUnit.Visible = lblPVUnit.Visible = false;
            }
            else
            {
                lblSPUnit.Visible = lblChartYUnit.Visible = lblPVUnit.Visible = true;
                lblSPUnit.Text = lblChartYUnit.Text = lblPVUnit.Text = pvSPsymbol;
            }
        }

        #endregion Plc parameter setting

        #region private methods

        /// <summary>
        /// Lays out the monitor vertically and fits the form height to the panels that are visible.
        /// The width the form had on entry is kept, but it never drops below 566 pixels because
        /// MinimumSize limits Size.
        /// </summary>
        private void AdjustSizeForPIDMonitorDialog()
        {
            // Captured before any resize, so the entry width is restored after the fixed-width
            // assignments below.
            int width = this.Size.Width;

            // The chart panel and chart get fixed heights before stacking, which leaves 4 pixels
            // between them.
            this.pnlPIDChart.Height = 220;
            this.PIDChart.Height = 216;
            // Each panel is placed directly under the previous one, in the order PIDD panel, MV
            // percentage, chart, table.
            this.pnlPercentageOfMV.Top = this.panelPIDD.Bottom;
            this.pnlPIDChart.Top = this.pnlPercentageOfMV.Bottom;
            this.pnlPIDTable.Top = this.pnlPIDChart.Bottom;

            //calc total height that we need
            int dynamicPanelHeight = SystemInformation.CaptionHeight;
            // For example, a caption of 23, panel heights of 60, 100 and 40, the fixed 220 chart
            // and a hidden table give 23 + 60 + 100 + 40 + 220 + 20 = 463.
            dynamicPanelHeight += this.pnlTargetPID.Size.Height;
            dynamicPanelHeight += this.panelPIDD.Size.Height;
            dynamicPanelHeight += this.pnlPercentageOfMV.Size.Height;
            dynamicPanelHeight += this.pnlPIDChart.Size.Height;
            if (functionTableGrid.Visible)
            {
                dynamicPanelHeight += this.pnlPIDTable.Size.Height;
            }
            dynamicPanelHeight += 20;
            // The height is applied first at width 566. Size is later reset to the captured width,
            // and because MinimumSize is 566 wide, a captured width below 566 ends up as 566.
            this.Size = new Size(566, dynamicPanelHeight);
            this.MinimumSize = new Size(566, dynamicPanelHeight);

            if (functionTableGrid.Visible)
            {
                this.Size = new Size(566, dynamicPanelHeight);
                this.MinimumSize = new Size(566, dynamicPanelHeight);
                this.Size = new Size(566, dynamicPanelHeight);
                Size = new Size(width, dynamicPanelHeight);
                this.MinimumSize = new Size(566, dynamicPanelHeight);
                pnlPIDTable.Visible = true;
            }
            else
            {
                // With the table hidden, the grids and the Apply button are hidden too. The grid
                // is also set to size columns to all cells, expand groups and allow row-header
                // resizing.
                this.MinimumSize = new Size(566, dynamicPanelHeight);
                Size = new Size(width, dynamicPanelHeight);
                functionTableGrid.Visible = functionTableGridViewList.Visible = false;
                btnApplyValues.Visible = false;
                functionTableGrid.ColumnAutoSizeMode = ColumnAutoSizeMode.AllCells;
                functionTableGrid.AllowRowHeaderResize = true;
                functionTableGrid.AutoExpandSetGroup = true;
                Size = new Size(width, dynamicPanelHeight);
                this.MinimumSize = new Size(566, dynamicPanelHeight);
                this.pnlPIDTable.Visible = false;
            }
            // The panels are stacked once more in the same order after the resize, so the table
            // panel sits directly under the chart whether or not it is shown.
            this.pnlPercentageOfMV.Top = this.panelPIDD.Bottom;
            this.pnlPIDChart.Top = this.pnlPercentageOfMV.Bottom;
            this.pnlPIDTable.Top = this.pnlPIDChart.Bottom;
        }

        /// <summary>
        /// Sizes whichever function-table grid is in use: the PIDD grid when isPIDDSelected is set,
        /// else the list grid. The height is counted in 25-pixel rows from numOfVisibleInFuncTable,
        /// and a hidden grid keeps its size.
        /// </summary>
        private void AdjustSizeForFunctionTable()
        {
            // Row count from which the grid stops growing and keeps a fixed height of 148 pixels.
            const int todisableScrollBar = 5;
            SuperGridControl uxFunctionTable = isPIDDSelected ? functionTableGridViewForPIDD : functionTableGridViewList;

            if (uxFunctionTable.Visible)
            {
                // With no visible rows, the grid is still one 25-pixel row high.
                if (numOfVisibleInFuncTable == 0)
                {
                    uxFunctionTable.Size = new Size(uxFunctionTable.Size.Width, 25);
                    uxFunctionTable.Height = 25;
                }
                else if (numOfVisibleInFuncTable < todisableScrollBar)
                {
                    // One row is added to the count, so 3 visible rows give (3 + 1) * 25 = 100
                    // pixels and 4 rows give 125.
                    uxFunctionTable.Size = new Size(uxFunctionTable.Size.Width, (numOfVisibleInFuncTable + 1) * (25));
                    uxFunctionTable.Height = (numOfVisibleInFuncTable + 1) * (25);
                }
                else
                {
                    // Five or more rows cap the height at 148, just under the 150 that five rows
                    // would take with the extra row.
                    uxFunctionTable.Size = new Size(uxFunctionTable.Size.Width, 148);
                    uxFunctionTable.Height = 148;
                }
            }
        }

        /// <summary>
        /// Limits the current-value editor to whole numbers from 0 through 65535; it changes only
        /// the control passed in.
        /// </summary>
        private static void SetMinMaxRangeForCurrentValueColumn(GridIntegerInputEditControl integerInputControl)
        {
            integerInputControl.MinValue = 0;
            integerInputControl.MaxValue = 65535;
        }

        private static void SetMinMaxRange(GridIntegerInputEditControl integerInputControl)
        {
            integerInputControl.MinValue = 0;
            integerInputControl.MaxValue = 1;   // Function table value must be 0 or 1
        }

        /// <summary>
        /// Maps a control-mode index to its localized text. Indexes 0 to 3 each pick a resource
        /// key, and any other index, negative ones included, falls back to the INST_PID text
        /// assigned before the switch.
        /// </summary>
        private string SetControlMode(int selectedIndex)
        {
            string controlMode = xmlResourceManager.GetMLString("INST_PID");
            switch (selectedIndex)
            {
                case 0:
                    controlMode = xmlResourceManager.GetMLString("INST_PID");
                    break;

                case 1:
                    controlMode = xmlResourceManager.GetMLString("PID_CONTROL_MODEE_2");
                    break;

                case 2:
                    controlMode = xmlResourceManager.GetMLString("PID_CONTROL_MODE_3");
                    break;

                case 3:
                    controlMode = xmlResourceManager.GetMLString("PID_CONTROL_MODE_4");
                    break;
            }
            return controlMode;
        }

        /// <summary>
        /// Maps a control-action index: 1 gives the direct text, while 0 and every other index give
        /// the reverse text set as the default.
        /// </summary>
        private string SetControlAction(int selectedIndex)
        {
            string controlAction = xmlResourceManager.GetMLString("PID_REVERSE");
            switch (selectedIndex)
            {
                case 0:
                    controlAction = xmlResourceManager.GetMLString("PID_REVERSE");
                    break;

                case 1:
                    controlAction = xmlResourceManager.GetMLString("PID_DIRECT");
                    break;
            }
            return controlAction;
        }

        #endregion private methods
    }
}
