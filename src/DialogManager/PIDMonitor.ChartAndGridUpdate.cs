/*
 * Reads the current values of the monitored operands on each call of updateChartAndGrid, refreshes
 * them in the function table grid, and adds the charted ones as points to up to five chart series
 * chosen by each operand's position in readDeviceList. The shared counter timeInSec is the X value
 * of every point added in one call and goes up by one at the end, so one call is one X step. The X
 * axis grows and scrolls as time passes. While every chart preference is off, the X axis is fixed
 * to a 0 to 600 view, and its earlier range comes back when a chart is turned on again. Once a
 * large plot limit is passed, old points are trimmed 1000 at a time. When auto scaling is on,
 * SetChatMinMaxForAutoScale, with the Max and Min helpers, fits the Y axis to the enabled series.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar.SuperGrid;
using WindLDR.Globals.ResourceManagement;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.DialogManager;
using WindLDR.CommonInterfaces.MonitorSimulationManager;
using System.Windows.Forms.DataVisualization.Charting;
using DevComponents.Editors;
using System.Linq;
using WindLDR.Global.PIDMonitorSettingsPreferences;

namespace DialogManager
{
    public partial class PIDMonitor : Form,IModelessDialog
    {
        /// <summary>
        /// Update the chart and the grid at runtime.
        /// </summary>
        void updateChartAndGrid(object sender, EventArgs e)
        {
            // The grid is initialized on every call before any reading. Preferences are read once
            // per call from the shared settings instance, so a settings change takes effect on the
            // next call.
            InitializeFunctionTableGrid();
            var preferenceSettings = PIDMonitorSettingsPreferences.Instance;
            // Nothing is read or plotted when no operands are registered or the form has been
            // closed, but the trimming and the time step further down still run.
            if (readDeviceList.Count > 0 && !formClosed)
            {
                List<IMonitorOperand> listOfMonitorOperand = new List<IMonitorOperand>(readDeviceList.Keys);
                // One read returns all current values. value[i] belongs to the i-th key, which
                // relies on readDeviceList giving its keys in the same order here and in the
                // foreach below.
                long[] value = monitorSimulationManager.ReadOperandCurrentValue(listOfMonitorOperand.ToArray());
                // statusIndex is both the index into value and the grid row of the operand.
                // monitorType is carried from one operand to the next through SetMonitorType.
                int statusIndex = 0;
                int monitorType = 0;
                foreach (KeyValuePair<IMonitorOperand, bool> operand in readDeviceList)
                {
                    monitorType = SetMonitorType(statusIndex, monitorType);
                    // The cast to uint passes only the low 32 bits of the long value that was
                    // read.
                    string monitorValue = monitorSimulationManager.GetMonitorValueToDisplay((uint)value[statusIndex], monitorType, operand.Key.OperandString);
                    // The chart code below reads cell 2 of row statusIndex, which comes after this
                    // update of the same row.
                    UpdateSettingColumnForChangedValue(statusIndex, monitorValue);

                    // The dictionary value marks whether the operand is charted. Operands flagged
                    // false only have their grid value refreshed.
                    if (operand.Value)
                    {
                        try
                        {
                            // This default name covers positions 0 and 1 (Series1 and Series2).
                            // Positions 3, 4 and 7 override it with Series3, Series4 and Series5.
                            // Any other position adds no point but still runs the axis handling
                            // after the switch.
                            string seriesName = "Series" + (statusIndex + 1).ToString();
                            DateTime myDateTime = DateTime.Now;
                            string myToolTip = String.Empty;
                            // Tooltip layout is label, then value, then local time as yyyy/MM/dd
                            // HH:mm:ss.
                            string toolTipString = @"{0}: {1}, {2}/{3}/{4} {5}:{6}:{7}";

                            // Stays "0" when the grid cell is null, so a missing value plots as
                            // zero instead of failing the conversion.
                            string pvValue = "0";
                            DataPoint dataPoint = null;
                            // The display format of the set point input decides whether the
                            // tooltip values show decimals.
                            string toolTipFormat = intInputSP.DisplayFormat;
                            switch (statusIndex)
                            {
                                case 0:
                                    PIDChart.Series[seriesName].Color = preferenceSettings.PIDMonitorPVColor;
                                    if (((GridRow)functionTableGrid.Rows[0]).Cells[2].Value != null)
                                    {
                                        pvValue = ((GridRow)functionTableGrid.Rows[0]).Cells[2].Value.ToString();
                                    }
                                    // A point is added unless the counter has reached the plot
                                    // count preference. A count of 10000 or more never stops
                                    // plotting. For example, with a count of 600 the last point
                                    // added has X 599, and because timeInSec also stops at 600,
                                    // the chart stops growing there.
                                    if (timeInSec != Convert.ToUInt64(preferenceSettings.PIDMonitorNumberOfPlot) ||
                                        WindLDR.Global.PIDMonitorSettingsPreferences.PIDMonitorSettingsPreferences.Instance.PIDMonitorNumberOfPlot >= 10000)
                                    {
                                        PIDChart.Series[seriesName].Points.AddXY(timeInSec, Convert.ToDouble(pvValue));
                                        // The new point is looked up by its X value so the tooltip
                                        // can be attached. This returns the first point with that
                                        // X.
                                        dataPoint = PIDChart.Series[seriesName].Points.FindByValue(timeInSec, "X");
                                        myToolTip = XMLResourceManager.Default.GetMLString("PV_TOOLTIP", "Process Variable");
                                        var tooltipValue = Convert.ToDouble(pvValue);
                                        // PV tooltip shows two decimals when the format contains a
                                        // decimal point, so 12.5 shows as "12.50". Otherwise the
                                        // number shows as it is. pvSPsymbol is appended to the
                                        // value.
                                        string seriesPVTooltipValue = (toolTipFormat.ToString().Contains('.')) ?
                                            string.Format("{0:0.00}", tooltipValue) :
                                            string.Format("{0}", tooltipValue);
                                        myToolTip = string.Format(toolTipString, myToolTip, seriesPVTooltipValue + pvSPsymbol, myDateTime.ToString("yyyy"), myDateTime.ToString("MM"), myDateTime.ToString("dd"), myDateTime.ToString("HH"), myDateTime.ToString("mm"), myDateTime.ToString("ss"));
                                        dataPoint.ToolTip = myToolTip;
                                    }
                                    // Visibility follows the preference on every call, while
                                    // points keep being added to a hidden series.
                                    PIDChart.Series[seriesName].Enabled = preferenceSettings.PIDMonitorPVChart;
                                    break;
                                case 1:
                                    PIDChart.Series[seriesName].Color = preferenceSettings.PIDMonitorMVColor;
                                    if (((GridRow)functionTableGrid.Rows[1]).Cells[2].Value != null)
                                    {
                                        pvValue = ((GridRow)functionTableGrid.Rows[1]).Cells[2].Value.ToString();
                                    }
                                    if (timeInSec != Convert.ToUInt64(preferenceSettings.PIDMonitorNumberOfPlot) ||
                                        WindLDR.Global.PIDMonitorSettingsPreferences.PIDMonitorSettingsPreferences.Instance.PIDMonitorNumberOfPlot >= 10000)
                                    {
                                        PIDChart.Series[seriesName].Points.AddXY(timeInSec, Convert.ToDouble(pvValue));
                                        dataPoint = PIDChart.Series[seriesName].Points.FindByValue(timeInSec, "X");
                                        myToolTip = XMLResourceManager.Default.GetMLString("MV_TOOLTIP", "Output Manipulated Variable");
                                        // MV is shown as the raw grid text with "%" appended,
                                        // without the decimal formatting the other series get.
                                        myToolTip = string.Format(toolTipString, myToolTip, pvValue + "%", myDateTime.ToString("yyyy"), myDateTime.ToString("MM"), myDateTime.ToString("dd"), myDateTime.ToString("HH"), myDateTime.ToString("mm"), myDateTime.ToString("ss"));
                                        dataPoint.ToolTip = myToolTip;
                                    }
                                    PIDChart.Series[seriesName].Enabled = preferenceSettings.PIDMonitorMVChart;
                                    break;
                                // Grid row 3 feeds Series3. Rows 2, 5 and 6 have no series.
                                case 3:
                                    seriesName = "Series3";
                                    PIDChart.Series[seriesName].Color = preferenceSettings.PIDMonitorHighAlarmColor;
                                    if (((GridRow)functionTableGrid.Rows[3]).Cells[2].Value != null)
                                    {
                                        pvValue = ((GridRow)functionTableGrid.Rows[3]).Cells[2].Value.ToString();
                                    }
                                    if (timeInSec != Convert.ToUInt64(preferenceSettings.PIDMonitorNumberOfPlot) ||
                                        WindLDR.Global.PIDMonitorSettingsPreferences.PIDMonitorSettingsPreferences.Instance.PIDMonitorNumberOfPlot >= 10000)
                                    {
                                        PIDChart.Series[seriesName].Points.AddXY(timeInSec, Convert.ToDouble(pvValue));
                                        dataPoint = PIDChart.Series[seriesName].Points.FindByValue(timeInSec, "X");
                                        myToolTip = XMLResourceManager.Default.GetMLString("PID_Moniotr_ALARM1VALUE_TOOLTIP_0", "Alarm 1 Value (Process High Alarm)");
                                        var tooltipValue = Convert.ToDouble(pvValue);
                                        string seriesHATooltipValue = string.Empty;
                                        // GetDisplayFormat builds the tooltip value from the set
                                        // point input's format, starting from the empty string
                                        // passed in.
                                        seriesHATooltipValue = GetDisplayFormat(toolTipFormat, tooltipValue, seriesHATooltipValue);
                                        myToolTip = string.Format(toolTipString, myToolTip, seriesHATooltipValue + pvSPsymbol, myDateTime.ToString("yyyy"), myDateTime.ToString("MM"), myDateTime.ToString("dd"), myDateTime.ToString("HH"), myDateTime.ToString("mm"), myDateTime.ToString("ss"));
                                        dataPoint.ToolTip = myToolTip;
                                    }
                                    PIDChart.Series[seriesName].Enabled = preferenceSettings.PIDMonitorHighAlarmChart;
                                    break;
                                case 4:
                                    seriesName = "Series4";
                                    PIDChart.Series[seriesName].Color = preferenceSettings.PIDMonitorLowAlarmColor;
                                    if (((GridRow)functionTableGrid.Rows[4]).Cells[2].Value != null)
                                    {
                                        pvValue = ((GridRow)functionTableGrid.Rows[4]).Cells[2].Value.ToString();
                                    }
                                    if (timeInSec != Convert.ToUInt64(preferenceSettings.PIDMonitorNumberOfPlot) ||
                                        WindLDR.Global.PIDMonitorSettingsPreferences.PIDMonitorSettingsPreferences.Instance.PIDMonitorNumberOfPlot >= 10000)
                                    {
                                        PIDChart.Series[seriesName].Points.AddXY(timeInSec, Convert.ToDouble(pvValue));
                                        dataPoint = PIDChart.Series[seriesName].Points.FindByValue(timeInSec, "X");
                                        myToolTip = XMLResourceManager.Default.GetMLString("PID_Moniotr_ALARM2VALUE_TOOLTIP_0", "Alarm 2 Value (Process Low Alarm)");
                                        var tooltipValue = Convert.ToDouble(pvValue);
                                        string seriesLATooltipValue = string.Empty;
                                        seriesLATooltipValue = GetDisplayFormat(toolTipFormat, tooltipValue, seriesLATooltipValue);
                                        myToolTip = string.Format(toolTipString, myToolTip, seriesLATooltipValue + pvSPsymbol, myDateTime.ToString("yyyy"), myDateTime.ToString("MM"), myDateTime.ToString("dd"), myDateTime.ToString("HH"), myDateTime.ToString("mm"), myDateTime.ToString("ss"));
                                        dataPoint.ToolTip = myToolTip;
                                    }
                                    PIDChart.Series[seriesName].Enabled = preferenceSettings.PIDMonitorLowAlarmChart;
                                    break;
                                // Grid row 7 is drawn as Series5, the last of the five named
                                // series.
                                case 7:
                                    seriesName = "Series5";
                                    PIDChart.Series[seriesName].Color = preferenceSettings.PIDMonitorSPColor;
                                    if (((GridRow)functionTableGrid.Rows[7]).Cells[2].Value != null)
                                    {
                                        pvValue = ((GridRow)functionTableGrid.Rows[7]).Cells[2].Value.ToString();
                                    }
                                    if (timeInSec != Convert.ToUInt64(preferenceSettings.PIDMonitorNumberOfPlot) ||
                                        WindLDR.Global.PIDMonitorSettingsPreferences.PIDMonitorSettingsPreferences.Instance.PIDMonitorNumberOfPlot >= 10000)
                                    {
                                        PIDChart.Series[seriesName].Points.AddXY(timeInSec, Convert.ToDouble(pvValue));
                                        dataPoint = PIDChart.Series[seriesName].Points.FindByValue(timeInSec, "X");
                                        myToolTip = XMLResourceManager.Default.GetMLString("SP_TOOLTIP", "Set Point");
                                        var tooltipValue = Convert.ToDouble(pvValue);
                                        string seriesSPTooltipValue = string.Empty;
                                        seriesSPTooltipValue = GetDisplayFormat(toolTipFormat, tooltipValue, seriesSPTooltipValue);
                                        myToolTip = string.Format(toolTipString, myToolTip, seriesSPTooltipValue + pvSPsymbol, myDateTime.ToString("yyyy"), myDateTime.ToString("MM"), myDateTime.ToString("dd"), myDateTime.ToString("HH"), myDateTime.ToString("mm"), myDateTime.ToString("ss"));
                                        dataPoint.ToolTip = myToolTip;
                                    }
                                    PIDChart.Series[seriesName].Enabled = preferenceSettings.PIDMonitorSPChart;
                                    break;
                            }
                            // Auto scaling is recomputed after each charted operand, so the Y
                            // range includes the points just added.
                            if (preferenceSettings.PIDMonitorAutoScalling)
                            {
                                SetChatMinMaxForAutoScale();
                            }

                            //If all graphs are disabled
                            if (!preferenceSettings.PIDMonitorPVChart && !preferenceSettings.PIDMonitorMVChart
                                && !preferenceSettings.PIDMonitorHighAlarmChart && !preferenceSettings.PIDMonitorLowAlarmChart
                                && !preferenceSettings.PIDMonitorSPChart)
                            {
                                // With all five charts off, a series named Temp is added and given
                                // a (0, 0) point on each call, so the chart still has a point to
                                // draw. Temp is added only when the chart does not already hold
                                // six series.
                                if (PIDChart.Series.Count != 6)
                                {
                                    PIDChart.Series.Add("Temp");
                                }
                                PIDChart.Series["Temp"].Points.Add(new double[2] { 0, 0 });
                            }

                            // Splits the Y range into five steps. For example, 0 to 300 gives an
                            // interval of 60.
                            PIDChart.ChartAreas[0].AxisY.Interval = (PIDChart.ChartAreas[0].AxisY.Maximum - PIDChart.ChartAreas[0].AxisY.Minimum) / 5;


                            if (preferenceSettings.PIDMonitorPVChart || preferenceSettings.PIDMonitorMVChart
                                || preferenceSettings.PIDMonitorHighAlarmChart ||
                                preferenceSettings.PIDMonitorLowAlarmChart || preferenceSettings.PIDMonitorSPChart)
                            {
                                // On the first call after at least one chart is turned back on,
                                // the X range and scroll position saved when all were off are
                                // restored. Setting isZoomableSet keeps the one-time zoom setup
                                // below from running again.
                                if (wasAllgraphDisabled)
                                {
                                    wasAllgraphDisabled = false;
                                    isZoomableSet = true;
                                    PIDChart.ChartAreas[0].AxisX.Minimum = chartMinimumAtAllDisabled;

                                    // A saved maximum that is not a multiple of 600 becomes the
                                    // next multiple of 600 minus 300. Both 700 and 1000 give (1 +
                                    // 1) * 600 - 300 = 900, and 1300 gives 1500. A multiple of 600
                                    // is restored as it is.
                                    if (chartMaximumAtAllDisabled % 600 != 0)
                                    {
                                        double max = (((Convert.ToInt32(chartMaximumAtAllDisabled)) / 600) + 1) * 600 - 300; // Setting max to always end after 300 seconds.
                                        PIDChart.ChartAreas[0].AxisX.Maximum = max;
                                    }
                                    else
                                    {
                                        PIDChart.ChartAreas[0].AxisX.Maximum = chartMaximumAtAllDisabled;
                                    }

                                    // A saved position of 0 is not restored, so the view stays
                                    // where the zoom left it.
                                    if (chartScrollPositionAtAllDisabled != 0d)
                                    {
                                        PIDChart.ChartAreas[0].AxisX.ScaleView.Position = chartScrollPositionAtAllDisabled;
                                    }
                                    PIDChart.ChartAreas[0].AxisX.Interval = 50;
                                }

                                // && binds tighter than ||, so the axis grows in two cases. One is
                                // when the counter lands on a multiple of the current maximum. The
                                // other is when the counter has passed the maximum while zooming
                                // is off. For example, with a maximum of 600, at timeInSec 600 the
                                // maximum becomes 900 and the view starts at 300.
                                if ((timeInSec != 0 && timeInSec % PIDChart.ChartAreas[0].AxisX.Maximum == 0) ||
                                    timeInSec > PIDChart.ChartAreas[0].AxisX.Maximum && !PIDChart.ChartAreas[0].AxisX.ScaleView.Zoomable)
                                {
                                    double maximumTemp = timeInSec;
                                    PIDChart.ChartAreas[0].AxisX.Maximum = maximumTemp + 300;
                                    // Zooming and scrolling are switched on only the first time
                                    // the axis grows, with a view 600 wide and scroll steps of
                                    // 300. After a restore, isZoomableSet keeps this from running
                                    // again.
                                    if (!(PIDChart.ChartAreas[0].AxisX.ScaleView.Zoomable) && !isZoomableSet)
                                    {
                                        PIDChart.ChartAreas[0].CursorX.AutoScroll = true;
                                        PIDChart.ChartAreas[0].AxisX.ScaleView.Zoomable = true;
                                        PIDChart.ChartAreas[0].AxisX.ScaleView.SizeType = DateTimeIntervalType.Number;
                                        PIDChart.ChartAreas[0].AxisX.ScaleView.Zoom(0, 600);
                                        PIDChart.ChartAreas[0].AxisX.ScrollBar.ButtonStyle = ScrollBarButtonStyles.SmallScroll;
                                        PIDChart.ChartAreas[0].AxisX.ScaleView.SmallScrollSize = 300;
                                    }
                                    // The view is scrolled so that the current time sits 300 into
                                    // it, which keeps the newest points in sight.
                                    PIDChart.ChartAreas[0].AxisX.ScaleView.Position = maximumTemp - 300;
                                    PIDChart.ChartAreas[0].AxisX.Interval = 50;
                                }
                            }
                            else
                            {
                                // On the first call with every chart off, the current X range and
                                // scroll position are saved for the restore above.
                                if (!wasAllgraphDisabled)
                                {
                                    wasAllgraphDisabled = true;
                                    isZoomableSet = false;
                                    chartMinimumAtAllDisabled = PIDChart.ChartAreas[0].AxisX.Minimum;
                                    chartMaximumAtAllDisabled = PIDChart.ChartAreas[0].AxisX.Maximum;
                                    chartScrollPositionAtAllDisabled = PIDChart.ChartAreas[0].AxisX.ScaleView.Position;
                                }
                                // While every chart is off, the X axis is pinned to a fixed,
                                // non-zoomable 0 to 600 view.
                                PIDChart.ChartAreas[0].AxisX.Minimum = 0;
                                PIDChart.ChartAreas[0].AxisX.Maximum = 600;
                                PIDChart.ChartAreas[0].CursorX.AutoScroll = false;
                                PIDChart.ChartAreas[0].AxisX.ScaleView.Zoomable = false;
                                PIDChart.ChartAreas[0].AxisX.ScaleView.Zoom(0, 600);
                                PIDChart.ChartAreas[0].AxisX.Interval = 50;
                            }


                        }
                        catch
                        {
                        }
                    }
                    // Any exception in this operand's chart update is swallowed by the empty catch
                    // above. The index still advances, so value and grid rows stay aligned for the
                    // next operand.
                    statusIndex++;
                }
            }

            // Trimming runs only when the plot count is 10000 or more, and only once one of the
            // first five series holds more points than that count.
            if (WindLDR.Global.PIDMonitorSettingsPreferences.PIDMonitorSettingsPreferences.Instance.PIDMonitorNumberOfPlot >= 10000 && PIDChart.ChartAreas.Count > 0)
            {
                bool performHeavyCalc = false;
                for (int index = 0; index < 5; index++)
                {
                    if (PIDChart.Series[index].Points.Count > 0 &&
                        PIDChart.Series[index].Points.Count > preferenceSettings.PIDMonitorNumberOfPlot)
                    {
                        performHeavyCalc = true;
                        break;
                    }
                }

                if (performHeavyCalc)
                {
                    // Each series with more than 1000 points loses its 1000 oldest. For example,
                    // with a count of 10000, a series of 10001 points drops to 9001, so trimming
                    // comes back only after about another 1000 calls.
                    for (int index = 0; index < 5; index++)
                    {
                        if (PIDChart.Series[index].Points.Count > 1000)
                        {
                            for (int loopIndex = 0; loopIndex < 1000; loopIndex++)
                            {
                                PIDChart.Series[index].Points.RemoveAt(0);
                            }
                        }
                    }

                    // The X axis then starts at the first remaining point of series index 0. The
                    // view is moved forward if it now starts before that point.
                    PIDChart.ChartAreas[0].AxisX.Minimum = PIDChart.Series[0].Points[0].XValue;
                    PIDChart.ChartAreas[0].AxisX.Interval = 50;
                    if (PIDChart.ChartAreas[0].AxisX.ScaleView.Position < PIDChart.ChartAreas[0].AxisX.Minimum)
                    {
                        PIDChart.ChartAreas[0].AxisX.ScaleView.Position = PIDChart.ChartAreas[0].AxisX.Minimum;
                    }
                }
            }

            // The counter uses the same check as the point adds. With a plot count below 10000 it
            // stops at that count and no more points are plotted. With 10000 or more it keeps
            // counting.
            if (timeInSec != Convert.ToUInt64(preferenceSettings.PIDMonitorNumberOfPlot) ||
                WindLDR.Global.PIDMonitorSettingsPreferences.PIDMonitorSettingsPreferences.Instance.PIDMonitorNumberOfPlot >= 10000)
                timeInSec++;
        }

        /// <summary>
        /// Fits the Y axis to the enabled series by rounding their largest and smallest Y values
        /// outward to multiples of 100.
        /// </summary>
        private void SetChatMinMaxForAutoScale()
        {
            var preferenceSettings = PIDMonitorSettingsPreferences.Instance;
            // Each enabled series contributes its largest Y value, or 0 when it has no points yet.
            // A disabled series contributes nothing.
            double maximumPV = preferenceSettings.PIDMonitorPVChart && PIDChart.Series["Series1"].Points.Count > 0 ? PIDChart.Series["Series1"].Points.FindMaxByValue("Y").YValues[0] : 0.0;
            double maximumMV = preferenceSettings.PIDMonitorMVChart && PIDChart.Series["Series2"].Points.Count > 0 ? PIDChart.Series["Series2"].Points.FindMaxByValue("Y").YValues[0] : 0.0;
            double maximumHA = preferenceSettings.PIDMonitorHighAlarmChart && PIDChart.Series["Series3"].Points.Count > 0 ? PIDChart.Series["Series3"].Points.FindMaxByValue("Y").YValues[0] : 0.0;
            double maximumLA = preferenceSettings.PIDMonitorLowAlarmChart && PIDChart.Series["Series4"].Points.Count > 0 ? PIDChart.Series["Series4"].Points.FindMaxByValue("Y").YValues[0] : 0.0;
            double maximumSP = preferenceSettings.PIDMonitorSPChart && PIDChart.Series["Series5"].Points.Count > 0 ? PIDChart.Series["Series5"].Points.FindMaxByValue("Y").YValues[0] : 0.0;

            List<double> maxList = new List<double>();
            if (preferenceSettings.PIDMonitorPVChart)
            {
                maxList.Add(maximumPV);
            }
            if (preferenceSettings.PIDMonitorMVChart)
            {
                maxList.Add(maximumMV);
            }
            if (preferenceSettings.PIDMonitorHighAlarmChart)
            {
                maxList.Add(maximumHA);
            }
            if (preferenceSettings.PIDMonitorLowAlarmChart)
            {
                maxList.Add(maximumLA);
            }
            if (preferenceSettings.PIDMonitorSPChart)
            {
                maxList.Add(maximumSP);
            }

            double minimumData = 0.0;
            // Minimums follow the same rule, using 0 for an enabled series with no points. An
            // empty enabled series therefore pulls the range toward 0.
            double minimumPV = preferenceSettings.PIDMonitorPVChart && PIDChart.Series["Series1"].Points.Count > 0 ? PIDChart.Series["Series1"].Points.FindMinByValue("Y1").YValues[0] : minimumData;
            double minimumMV = preferenceSettings.PIDMonitorMVChart && PIDChart.Series["Series2"].Points.Count > 0 ? PIDChart.Series["Series2"].Points.FindMinByValue("Y1").YValues[0] : minimumData;
            double minimumHA = preferenceSettings.PIDMonitorHighAlarmChart && PIDChart.Series["Series3"].Points.Count > 0 ? PIDChart.Series["Series3"].Points.FindMinByValue("Y").YValues[0] : minimumData;
            double minimumLA = preferenceSettings.PIDMonitorLowAlarmChart && PIDChart.Series["Series4"].Points.Count > 0 ? PIDChart.Series["Series4"].Points.FindMinByValue("Y").YValues[0] : minimumData;
            double minimumSP = preferenceSettings.PIDMonitorSPChart && PIDChart.Series["Series5"].Points.Count > 0 ? PIDChart.Series["Series5"].Points.FindMinByValue("Y").YValues[0] : minimumData;

            List<double> minList = new List<double>();
            if (preferenceSettings.PIDMonitorPVChart)
            {
                minList.Add(minimumPV);
            }
            if (preferenceSettings.PIDMonitorMVChart)
            {
                minList.Add(minimumMV);
            }
            if (preferenceSettings.PIDMonitorHighAlarmChart)
            {
                minList.Add(minimumHA);
            }
            if (preferenceSettings.PIDMonitorLowAlarmChart)
            {
                minList.Add(minimumLA);
            }
            if (preferenceSettings.PIDMonitorSPChart)
            {
                minList.Add(minimumSP);
            }

            var max = Max(maxList.ToArray());
            minimumData = Min(minList.ToArray());

            // The maximum is rounded up to a multiple of 100. For example, 234.5 becomes 300 and
            // -40 becomes 0.
            double myMaxAxisData = Math.Ceiling(max / 100.0);
            myMaxAxisData = myMaxAxisData * 100;
            PIDChart.ChartAreas[0].AxisY.Maximum = myMaxAxisData;
            double myMinAxisData = 0.0;
            // The minimum is rounded down to a multiple of 100 unless it is exactly 0. For
            // example, 57 becomes 0 and -30 becomes -100.
            if (minimumData != 0.0)
            {
                myMinAxisData = Math.Floor(minimumData / 100.0);
                myMinAxisData = myMinAxisData * 100;
            }
            PIDChart.ChartAreas[0].AxisY.Minimum = myMinAxisData;
            // A flat range is widened by 100. All values 0 give a range of 0 to 100, and all
            // values 200 give 200 to 300.
            if (myMaxAxisData == myMinAxisData)
            {
                PIDChart.ChartAreas[0].AxisY.Maximum = myMaxAxisData + 100;
            }
        }

        /// <summary>
        /// Returns 100 when no series is enabled, which together with Min gives a 0 to 100 Y range.
        /// Enumerable.Max would throw on an empty array.
        /// </summary>
        double Max(params double[] numbers)
        {
            if (numbers.Length == 0) return 100;
            return numbers.Max();
        }

        /// <summary>
        /// Returns 0 for an empty array, the lower end of that default range.
        /// </summary>
        double Min(params double[] numbers)
        {
            if (numbers.Length == 0) return 0;
            return numbers.Min();
        }
    }
}
