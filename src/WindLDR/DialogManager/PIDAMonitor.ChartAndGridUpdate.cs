/*
 * Refreshes the PID monitor dialog on each tick: it reads every monitored operand in one batch and
 * writes the display value into the grid. For each operand flagged for charting, it reads the
 * value back from the grid's READ cell and appends a point with a tooltip to the matching chart
 * series. Two layouts share the same chart and the same axis state: the PIDD layout charts PV,
 * LSP, MV and a dead-band range, and the PID layout charts PV, MV, two alarm values and SP. Shared
 * fields (wasAllgraphDisabled, isZoomableSet and the saved axis values) carry the X-axis state
 * between ticks, so the chart can be restored after every series has been hidden. At the end, old
 * points are trimmed once any of the first five series holds too many, and timeInSec, the X
 * coordinate of every point, advances by one.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.SuperGrid;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.DialogManager;
using WindLDR.Globals.ResourceManagement;
using System.Net.NetworkInformation;
using System.Windows.Forms.DataVisualization.Charting;
using System.Linq;
using SuperGridRow = DevComponents.DotNetBar.SuperGrid.GridRow;
using GridRow = WindLDR.DialogManager.PIDAMonitorGrid.GridRow;
using GridColumn = WindLDR.DialogManager.PIDAMonitorGrid.GridColumn;
using WindLDR.Global.PIDMonitorSettingsPreferences;
using WindLDR.Global.PIDDMonitorSettingsPreferences;

namespace WindLDR.DialogManager
{
    public partial class PIDAMonitor : Form, IModelessDialog
    {
        #region private method


        /// <summary>
        /// Method to update the Chart and grid
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void updateChartAndGrid(object sender, EventArgs e)
        {
            // The PID and PIDD preference singletons are fetched once per tick; the isPIDDSelected
            // flag below decides which one drives colors, visibility and auto-scaling.
            PIDMonitorSettingsPreferences pidMonitorSettingPreferences = PIDMonitorSettingsPreferences.Instance;
            PIDDMonitorSettingsPreferences pidMonitorDSettingPreferences = PIDDMonitorSettingsPreferences.Instance;
            // With no operands registered, or once the form has closed, no reading or charting
            // happens, but the point trimming and the timeInSec increment at the end of the method
            // still run.
            if (readDeviceList.Count > 0 && !formClosed)
            {
                // The key list and the foreach below both enumerate readDeviceList, so values[i]
                // is meant to line up with the device at position i of the loop, as long as the
                // collection is not changed during the tick.
                List<IMonitorOperand> devices = new List<IMonitorOperand>(readDeviceList.Keys);
                // One batched read returns the current value of every operand, in the same order
                // as the array passed in.
                long[] values = monitorSimulationManager.ReadOperandCurrentValue(devices.ToArray());
                // The axis is set up before any points are added for this tick.
                SetChartAxis();
                // i is both the index into values and the grid row or series number for the
                // device; it is incremented at the bottom of every iteration, whether or not the
                // device is charted.
                int i = 0;
                int monitorType = 0;
                foreach (KeyValuePair<IMonitorOperand, bool> device in readDeviceList)
                {
                    // The previous monitorType is passed back in and overwritten, so the value
                    // used for one device can depend on the value left by the device before it.
                    monitorType = SetMonitorType(i, monitorType);
                    // The long read value is cast to uint, so only its low 32 bits reach the
                    // display conversion.
                    String value = monitorSimulationManager.GetMonitorValueToDisplay((uint)values[i], monitorType, device.Key.OperandString);
                    // The grid is updated for every device, charted or not; the chart cases below
                    // read their values back from the grid's READ cells rather than from
                    // values[i].
                    UpdateSettingColumnForChangedValue(i, value);

                    //Update readvalue on chart for each device
                    if (device.Value)
                    {
                        // Any exception while charting one device, such as a series name missing
                        // from PIDChart.Series, a cell value that Convert cannot parse, or a null
                        // dataPoint, is caught by the empty catch below, so the loop continues
                        // with the next device and i still advances.
                        try
                        {
                            // The PIDD branch maps i through PIDD_GRID_ROW and reads
                            // functionTableGridForPIDD; the else branch maps i through GridRow and
                            // reads functionTableGrid.
                            if (isPIDDSelected)
                            {
                                // The series name is derived from the position, so i = 0 gives
                                // "Series1"; some cases below replace it with a fixed name.
                                String seriesName = "Series" + (i + 1).ToString();
                                DateTime time = DateTime.Now;

                                String displayText = String.Empty;
                                // The placeholders take the label, the value with its unit, then
                                // year/month/day and hour:minute:second of the moment the point
                                // was added.
                                String tooltipText = "{0}: {1}, {2}/{3}/{4} {5}:{6}:{7}";

                                // "0" is the fallback when the READ cell is null, so a missing
                                // reading is plotted as zero rather than skipped.
                                String dataValue = "0";


                                DataPoint dataPoint = null;
                                // The display format of intInputSP decides below whether tooltip
                                // values are shown with decimals.
                                String displayFormat = intInputSP.DisplayFormat;

                                // A row index that matches none of the cases is only updated in
                                // the grid; nothing is plotted for it.
                                switch ((PIDD_GRID_ROW)i)
                                {


                                    #region PV
                                    case PIDD_GRID_ROW.PV:

                                        PIDChart.Series[seriesName].Color = pidMonitorDSettingPreferences.PIDDMonitorPVColor;
                                        GridCell cell = ((SuperGridRow)functionTableGridForPIDD.Rows[(int)PIDD_GRID_ROW.PV]).Cells[(int)GridColumn.READ];
                                        if (cell.Value != null)
                                        {
                                            dataValue = cell.Value.ToString();
                                        }
                                        // The point is added and then found again by its X value
                                        // so the tooltip can be attached; because timeInSec grows
                                        // by one each tick, the X value of this tick's point is
                                        // distinct from earlier points unless timeInSec was reset.
                                        PIDChart.Series[seriesName].Points.AddXY(timeInSec, Convert.ToDouble(dataValue));
                                        dataPoint = PIDChart.Series[seriesName].Points.FindByValue(timeInSec, "X");
                                        displayText = XMLResourceManager.Default.GetMLString("PV_TOOLTIP", "Process Variable");

                                        float calValue = Convert.ToSingle(dataValue);
                                        string stringtosplit = displayFormat.ToString();
                                        // A format containing a decimal point gives exactly two
                                        // decimals, so 12.5 becomes "12.50"; otherwise the default
                                        // conversion is used and 12.5 stays "12.5".
                                        string finalDiscrepencyValue = stringtosplit.Contains('.') ? String.Format("{0:0.00}", calValue) : String.Format("{0}", calValue);

                                        // The tooltip reads like "Process Variable: 12.50EU,
                                        // yyyy/MM/dd HH:mm:ss", with the label coming from the
                                        // resource string or its fallback.
                                        tooltipText = String.Format(tooltipText, displayText, finalDiscrepencyValue + "EU",
                                                          time.ToString("yyyy"), time.ToString("MM"), time.ToString("dd"),
                                                          time.ToString("HH"), time.ToString("mm"), time.ToString("ss"));
                                        dataPoint.ToolTip = tooltipText;

                                        // Visibility is reapplied on every tick, and the point is
                                        // added whether or not the series is shown, so enabling
                                        // the series later reveals its full history.
                                        PIDChart.Series[seriesName].Enabled = pidMonitorDSettingPreferences.PIDDMonitorPVChart;




                                        break;
                                    #endregion

                                    #region LSP
                                    case PIDD_GRID_ROW.LSP:

                                        // The LSP series uses the SP color preference and its own
                                        // visibility switch, named SP.
                                        PIDChart.Series[seriesName].Color = pidMonitorDSettingPreferences.PIDDMonitorSPColor;
                                        GridCell cell1 = ((SuperGridRow)functionTableGridForPIDD.Rows[(int)PIDD_GRID_ROW.LSP]).Cells[(int)GridColumn.READ];
                                        if (cell1.Value != null)
                                        {
                                            dataValue = cell1.Value.ToString();
                                        }
                                        PIDChart.Series[seriesName].Points.AddXY(timeInSec, Convert.ToDouble(dataValue));
                                        dataPoint = PIDChart.Series[seriesName].Points.FindByValue(timeInSec, "X");
                                        displayText = XMLResourceManager.Default.GetMLString("SP_TOOLTIP", "Set Point");
                                        // Unlike PV, the LSP value goes into the tooltip as the
                                        // raw cell text, with no decimal formatting.
                                        tooltipText = String.Format(tooltipText, displayText, dataValue + "EU", time.ToString("yyyy"),
                                                            time.ToString("MM"), time.ToString("dd"),
                                                            time.ToString("HH"), time.ToString("mm"), time.ToString("ss"));
                                        dataPoint.ToolTip = tooltipText;

                                        PIDChart.Series[seriesName].Enabled = pidMonitorDSettingPreferences.PIDDMonitorSPChart;

                                        break;
                                    #endregion
                                    #region MV
                                    case PIDD_GRID_ROW.OUTPUT_MV:
                                        // The MV series is always "Series3", whatever its row
                                        // index i would give.
                                        seriesName = "Series3";
                                        PIDChart.Series[seriesName].Color = pidMonitorDSettingPreferences.PIDDMonitorMVColor;
                                        GridCell cell2 = ((SuperGridRow)functionTableGridForPIDD.Rows[(int)PIDD_GRID_ROW.OUTPUT_MV]).Cells[(int)GridColumn.READ];
                                        if (cell2.Value != null)
                                        {
                                            dataValue = cell2.Value.ToString();
                                        }
                                        PIDChart.Series[seriesName].Points.AddXY(timeInSec, Convert.ToDouble(dataValue));
                                        dataPoint = PIDChart.Series[seriesName].Points.FindByValue(timeInSec, "X");
                                        displayText = XMLResourceManager.Default.GetMLString("MV_TOOLTIP", "Output Manipulated Variable");

                                        float calMVValue = Convert.ToSingle(dataValue);
                                        String final = String.Empty;
                                        // GetDisplayFormat builds the text from the display format
                                        // and the value, starting from the empty string; the
                                        // result is shown with a "%" unit.
                                        final = GetDisplayFormat(displayFormat, calMVValue, final);
                                        tooltipText = String.Format(tooltipText, displayText, final + "%",
                                                         time.ToString("yyyy"), time.ToString("MM"), time.ToString("dd"),
                                                         time.ToString("HH"), time.ToString("mm"), time.ToString("ss"));
                                        dataPoint.ToolTip = tooltipText;


                                        PIDChart.Series[seriesName].Enabled = pidMonitorDSettingPreferences.PIDDMonitorMVChart;


                                        break;
                                    #endregion


                                    #region ST Dead band

                                    case PIDD_GRID_ROW.DEAD_BAND:
                                        // Used to set alpha, counter value, so hardcoded
                                        PIDChart.Series[seriesName].Color = Color.FromArgb(64, pidMonitorDSettingPreferences.PIDDMonitorDeadBandAreaColor.R, pidMonitorDSettingPreferences.PIDDMonitorDeadBandAreaColor.G, pidMonitorDSettingPreferences.PIDDMonitorDeadBandAreaColor.B);
                                        double finalValue = 0;
                                        double rangeValue = 0;
                                        // The band is centred on the LSP row's reading and its
                                        // half-width is the DEAD_BAND row's reading; a null in
                                        // either cell leaves that value at 0.
                                        GridCell cellFinalValue = ((SuperGridRow)functionTableGridForPIDD.Rows[(int)PIDD_GRID_ROW.LSP]).Cells[(int)GridColumn.READ];
                                        if (cellFinalValue.Value != null)
                                        {
                                            finalValue = Convert.ToDouble(cellFinalValue.Value);
                                        }
                                        GridCell cell3 = ((SuperGridRow)functionTableGridForPIDD.Rows[(int)PIDD_GRID_ROW.DEAD_BAND]).Cells[(int)GridColumn.READ];
                                        if (cell3.Value != null)
                                        {
                                            rangeValue = Convert.ToDouble(cell3.Value);
                                        }

                                        // The point has two Y values, the lower and upper bound;
                                        // for example, LSP 100 with dead band 5 stores 95 and 105.
                                        PIDChart.Series[seriesName].Points.AddXY(timeInSec, finalValue - rangeValue, finalValue + rangeValue);
                                        dataPoint = PIDChart.Series[seriesName].Points.FindByValue(timeInSec, "X");
                                        displayText = XMLResourceManager.Default.GetMLString("PIDD_MONITOR_ST_DEAD_BAND_0", "ST Dead Band");
                                        // The range text uses a resource format with "{0} to {1}
                                        // EU" as fallback, so the example above reads "95 to 105
                                        // EU".
                                        String finalString = String.Format(XMLResourceManager.Default.GetMLString("PID_MONITOR_DEADBAND_RANGE_0", "{0} to {1} EU"), (finalValue - rangeValue), (finalValue + rangeValue));
                                        tooltipText = String.Format(tooltipText, displayText, finalString,
                                                        time.ToString("yyyy"), time.ToString("MM"), time.ToString("dd"),
                                                        time.ToString("HH"), time.ToString("mm"), time.ToString("ss"));
                                        dataPoint.ToolTip = tooltipText;

                                        // The band is shown only while the AUTO_TUNING row holds
                                        // "1" in cell 3 and the dead-band chart preference is on;
                                        // otherwise it is hidden, though its points keep being
                                        // added.
                                        if ((((SuperGridRow)functionTableGridForPIDD.Rows[(int)PIDD_GRID_ROW.AUTO_TUNING]).Cells[3].Value).ToString() == "1")
                                        {
                                            PIDChart.Series[seriesName].Enabled = pidMonitorDSettingPreferences.PIDDMonitorDeadBandAreaChart;
                                        }
                                        else
                                        {
                                            PIDChart.Series[seriesName].Enabled = false;
                                        }



                                        break;
                                    #endregion




                                }
                                // With auto-scaling on, the Y range is recomputed after each
                                // charted device, so it reflects every point added so far.
                                if (pidMonitorDSettingPreferences.PIDDMonitorAutoScalling)
                                {
                                    SetChatMinMaxForAutoScale();
                                }

                                // When PV, MV and SP are all hidden, a series named "Temp"
                                // receives a point with two zero Y values on each charted device's
                                // pass.
                                if (!pidMonitorDSettingPreferences.PIDDMonitorPVChart && !pidMonitorDSettingPreferences.PIDDMonitorMVChart
                                     && !pidMonitorDSettingPreferences.PIDDMonitorSPChart)
                                {
                                    // "Temp" is added only when the collection does not hold
                                    // exactly three series and no series of that name exists;
                                    // FindByName returns null when absent, and Contains(null) is
                                    // false.
                                    if (((PIDChart.Series.Count != 3) && !(PIDChart.Series.Contains(PIDChart.Series.FindByName("Temp")))))
                                        PIDChart.Series.Add("Temp");
                                    PIDChart.Series["Temp"].Points.Add(new double[2] { 0, 0 });
                                }
                                // The Y axis gets five equal divisions; for example, a range from
                                // 0 to 100 gives an interval of 20.
                                PIDChart.ChartAreas[0].AxisY.Interval = (PIDChart.ChartAreas[0].AxisY.Maximum - PIDChart.ChartAreas[0].AxisY.Minimum) / 5;
                                if (pidMonitorDSettingPreferences.PIDDMonitorPVChart || pidMonitorDSettingPreferences.PIDDMonitorMVChart
                                    || pidMonitorDSettingPreferences.PIDDMonitorSPChart)
                                {
                                    #region All plots are enabled

                                    // On the first pass after a state with all series hidden, the
                                    // X axis saved at that moment is restored, and isZoomableSet
                                    // is set so the one-time zoom setup below is skipped.
                                    if (wasAllgraphDisabled)
                                    {
                                        wasAllgraphDisabled = false;
                                        isZoomableSet = true;
                                        PIDChart.ChartAreas[0].AxisX.Minimum = chartMinimumAtAllDisabled;
                                        // A saved maximum that is not a multiple of 600 is moved
                                        // to the next multiple and then back by 300: 1250 gives (2
                                        // + 1) * 600 - 300 = 1500, while 1800 is kept as it is.
                                        if ((chartMaximumAtAllDisabled % 600) != 0)
                                        {
                                            double afterOperation = (Convert.ToInt32(chartMaximumAtAllDisabled) / 600 + 1) * 600 - 300;
                                            PIDChart.ChartAreas[0].AxisX.Maximum = afterOperation;
                                        }
                                        else
                                        {
                                            PIDChart.ChartAreas[0].AxisX.Maximum = chartMaximumAtAllDisabled;
                                        }

                                        // A saved scroll position of 0 is not restored, leaving
                                        // the current position in place.
                                        if (chartScrollPositionAtAllDisabled != 0)
                                        {

                                            PIDChart.ChartAreas[0].AxisX.ScaleView.Position = chartScrollPositionAtAllDisabled;
                                        }
                                        PIDChart.ChartAreas[0].AxisX.Interval = 50;
                                    }

                                    // The window advances when timeInSec reaches a nonzero
                                    // multiple of the current maximum, or when it passes the
                                    // maximum while the view cannot be zoomed; with a maximum of
                                    // 600, timeInSec 600 triggers it.
                                    if ((timeInSec != 0 && timeInSec % PIDChart.ChartAreas[0].AxisX.Maximum == 0) ||
                                        (timeInSec > PIDChart.ChartAreas[0].AxisX.Maximum && !PIDChart.ChartAreas[0].AxisX.ScaleView.Zoomable))
                                    {
                                        Double timeAsDouble = timeInSec;
                                        // Continuing the example, the maximum becomes 900, so the
                                        // axis always extends 300 beyond the current time.
                                        PIDChart.ChartAreas[0].AxisX.Maximum = timeAsDouble + 300;


                                        // Scrolling is turned on only once: while the axis is
                                        // still not zoomable and no restore has set isZoomableSet.
                                        if (!PIDChart.ChartAreas[0].AxisX.ScaleView.Zoomable && !isZoomableSet)
                                        {
                                            PIDChart.ChartAreas[0].CursorX.AutoScroll = true;
                                            // Set scroll bar properties.
                                            PIDChart.ChartAreas[0].AxisX.ScaleView.Zoomable = true;

                                            // Turn on and set the size type of the axis's scaleview.
                                            PIDChart.ChartAreas[0].AxisX.ScaleView.SizeType = DateTimeIntervalType.Number;

                                            // The visible view is 600 units wide, and each small
                                            // scroll moves it by 300.
                                            PIDChart.ChartAreas[0].AxisX.ScaleView.Zoom(0, 600);

                                            // Enable the scrollbar that allows scrolling/zooming.
                                            PIDChart.ChartAreas[0].AxisX.ScrollBar.ButtonStyle = ScrollBarButtonStyles.SmallScroll;
                                            PIDChart.ChartAreas[0].AxisX.ScaleView.SmallScrollSize = 300;

                                        }
                                        // The view starts 300 before the current time; for
                                        // timeInSec 600 it shows 300 to 900, which ends at the new
                                        // maximum.
                                        PIDChart.ChartAreas[0].AxisX.ScaleView.Position = timeAsDouble - 300;
                                        PIDChart.ChartAreas[0].AxisX.Interval = 50;
                                    }
                                    #endregion
                                }
                                else
                                {
                                    #region All plots are disabled
                                    // The axis state is saved only on the first tick on which
                                    // every series is hidden, so later ticks in that state do not
                                    // overwrite it with the fixed window set below.
                                    if (!wasAllgraphDisabled)
                                    {
                                        wasAllgraphDisabled = true;
                                        isZoomableSet = false;
                                        chartMinimumAtAllDisabled = PIDChart.ChartAreas[0].AxisX.Minimum;
                                        chartMaximumAtAllDisabled = PIDChart.ChartAreas[0].AxisX.Maximum;
                                        chartScrollPositionAtAllDisabled = PIDChart.ChartAreas[0].AxisX.ScaleView.Position;
                                    }



                                    // Set scroll bar properties.
                                    PIDChart.ChartAreas[0].AxisX.Minimum = 0;
                                    // While everything is hidden, the axis is fixed at 0 to 600
                                    // with scrolling and zoom off, and it stays that way until a
                                    // series is enabled again.
                                    PIDChart.ChartAreas[0].AxisX.Maximum = 600;
                                    PIDChart.ChartAreas[0].CursorX.AutoScroll = false;
                                    PIDChart.ChartAreas[0].AxisX.ScaleView.Zoomable = false;

                                    PIDChart.ChartAreas[0].AxisX.ScaleView.Zoom(0, 600);
                                    PIDChart.ChartAreas[0].AxisX.Interval = 50;
                                    #endregion
                                }
                            }



                            else
                            {
                                String seriesName = "Series" + (i + 1).ToString();
                                DateTime time = DateTime.Now;

                                String displayText = String.Empty;
                                String tooltipText = "{0}: {1}, {2}/{3}/{4} {5}:{6}:{7}";
                                String dataValue = "0";


                                DataPoint dataPoint = null; ;
                                String displayFormat = intInputSP.DisplayFormat;

                                // The PID layout switches on i against the GridRow values cast to
                                // int; rows with no case are only updated in the grid.
                                switch (i)
                                {
                                    #region PV
                                    case (int)GridRow.PV:
                                        // PV uses the series named from its position and the PID
                                        // preference color; points and colors here come from
                                        // functionTableGrid, not the PIDD grid.
                                        PIDChart.Series[seriesName].Color = pidMonitorSettingPreferences.PIDMonitorPVColor;
                                        if (((SuperGridRow)functionTableGrid.Rows[(int)GridRow.PV]).Cells[(int)GridColumn.READ].Value != null)
                                        {
                                            dataValue = ((SuperGridRow)functionTableGrid.Rows[(int)GridRow.PV]).Cells[(int)GridColumn.READ].Value.ToString();
                                        }
                                        // On the tick where timeInSec equals the configured number
                                        // of plots, no point is added unless that setting is at or
                                        // above MaximumNumberOfPlots; color and visibility are
                                        // still applied. The same gate appears in every PID case.
                                        if ((timeInSec != Convert.ToUInt64(pidMonitorSettingPreferences.PIDMonitorNumberOfPlot)) || WindLDR.Global.PIDMonitorSettingsPreferences.PIDMonitorSettingsPreferences.Instance.PIDMonitorNumberOfPlot >= MaximumNumberOfPlots)
                                        {
                                            PIDChart.Series[seriesName].Points.AddXY(timeInSec, Convert.ToDouble(dataValue));
                                            dataPoint = PIDChart.Series[seriesName].Points.FindByValue(timeInSec, "X");
                                            displayText = XMLResourceManager.Default.GetMLString("PV_TOOLTIP", "Process Variable");

                                            double checkFormat = Convert.ToDouble(dataValue);
                                            string stringtosplit = displayFormat.ToString();
                                            // As in the PIDD case, a display format with a decimal
                                            // point gives two decimals, and the value is followed
                                            // by the pvSPsymbol unit.
                                            string finalDiscrepencyValue = stringtosplit.Contains('.') ? String.Format("{0:0.00}", checkFormat) : String.Format("{0}", checkFormat);

                                            tooltipText = String.Format(tooltipText, displayText, finalDiscrepencyValue + pvSPsymbol,
                                                              time.ToString("yyyy"), time.ToString("MM"), time.ToString("dd"),
                                                              time.ToString("HH"), time.ToString("mm"), time.ToString("ss"));
                                            dataPoint.ToolTip = tooltipText;
                                        }
                                        PIDChart.Series[seriesName].Enabled = pidMonitorSettingPreferences.PIDMonitorPVChart;


                                        break;
                                    #endregion
                                    #region MV
                                    // MV keeps the series name derived from i, and its tooltip
                                    // shows the raw cell text followed by "%".
                                    case (int)GridRow.OUTPUT_MV:
                                        PIDChart.Series[seriesName].Color = pidMonitorSettingPreferences.PIDMonitorMVColor;
                                        if (((SuperGridRow)functionTableGrid.Rows[(int)GridRow.OUTPUT_MV]).Cells[(int)GridColumn.READ].Value != null)
                                        {
                                            dataValue = ((SuperGridRow)functionTableGrid.Rows[(int)GridRow.OUTPUT_MV]).Cells[(int)GridColumn.READ].Value.ToString();
                                        }
                                        if ((timeInSec != Convert.ToUInt64(pidMonitorSettingPreferences.PIDMonitorNumberOfPlot)) || WindLDR.Global.PIDMonitorSettingsPreferences.PIDMonitorSettingsPreferences.Instance.PIDMonitorNumberOfPlot >= MaximumNumberOfPlots)
                                        {
                                            PIDChart.Series[seriesName].Points.AddXY(timeInSec, Convert.ToDouble(dataValue));
                                            dataPoint = PIDChart.Series[seriesName].Points.FindByValue(timeInSec, "X");
                                            displayText = XMLResourceManager.Default.GetMLString("MV_TOOLTIP", "Output Manipulated Variable");
                                            tooltipText = String.Format(tooltipText, displayText, dataValue + "%",
                                                              time.ToString("yyyy"), time.ToString("MM"), time.ToString("dd"),
                                                              time.ToString("HH"), time.ToString("mm"), time.ToString("ss"));
                                            dataPoint.ToolTip = tooltipText;
                                        }
                                        PIDChart.Series[seriesName].Enabled = pidMonitorSettingPreferences.PIDMonitorMVChart;


                                        break;
                                    #endregion

                                    #region Alarm 1 - High alarm
                                    // The high alarm is always drawn on "Series3", whatever its
                                    // row index.
                                    case (int)GridRow.ALARM1_VALUE_HIGH:
                                        seriesName = "Series3";
                                        PIDChart.Series[seriesName].Color = pidMonitorSettingPreferences.PIDMonitorHighAlarmColor;
                                        if (((SuperGridRow)functionTableGrid.Rows[(int)GridRow.ALARM1_VALUE_HIGH]).Cells[(int)GridColumn.READ].Value != null)
                                        {
                                            dataValue = ((SuperGridRow)functionTableGrid.Rows[(int)GridRow.ALARM1_VALUE_HIGH]).Cells[(int)GridColumn.READ].Value.ToString();
                                        }
                                        if ((timeInSec != Convert.ToUInt64(pidMonitorSettingPreferences.PIDMonitorNumberOfPlot)) || WindLDR.Global.PIDMonitorSettingsPreferences.PIDMonitorSettingsPreferences.Instance.PIDMonitorNumberOfPlot >= MaximumNumberOfPlots)
                                        {
                                            PIDChart.Series[seriesName].Points.AddXY(timeInSec, Convert.ToDouble(dataValue));
                                            dataPoint = PIDChart.Series[seriesName].Points.FindByValue(timeInSec, "X");
                                            displayText = XMLResourceManager.Default.GetMLString("PID_Moniotr_ALARM1VALUE_TOOLTIP_0", "Alarm 1 Value (Process High Alarm)");
                                            double checkFormat = System.Convert.ToDouble(dataValue);
                                            String finalformat = String.Empty;
                                            // Both alarm values and SP go through GetDisplayFormat
                                            // and are shown with the pvSPsymbol unit.
                                            finalformat = GetDisplayFormat(displayFormat, checkFormat, finalformat);
                                            tooltipText = String.Format(tooltipText, displayText, finalformat + pvSPsymbol,
                                                              time.ToString("yyyy"), time.ToString("MM"), time.ToString("dd"),
                                                              time.ToString("HH"), time.ToString("mm"), time.ToString("ss"));
                                            dataPoint.ToolTip = tooltipText;
                                        }
                                        PIDChart.Series[seriesName].Enabled = pidMonitorSettingPreferences.PIDMonitorHighAlarmChart;


                                        break;
                                    #endregion


                                    #region Alarm 2 - low alarm
                                    // The low alarm is always drawn on "Series4".
                                    case (int)GridRow.ALARM1_VALUE_Low:
                                        seriesName = "Series4";
                                        PIDChart.Series[seriesName].Color = pidMonitorSettingPreferences.PIDMonitorLowAlarmColor;
                                        if (((SuperGridRow)functionTableGrid.Rows[(int)GridRow.ALARM1_VALUE_Low]).Cells[(int)GridColumn.READ].Value != null)
                                        {
                                            dataValue = ((SuperGridRow)functionTableGrid.Rows[(int)GridRow.ALARM1_VALUE_Low]).Cells[(int)GridColumn.READ].Value.ToString();
                                        }
                                        if ((timeInSec != Convert.ToUInt64(pidMonitorSettingPreferences.PIDMonitorNumberOfPlot)) || WindLDR.Global.PIDMonitorSettingsPreferences.PIDMonitorSettingsPreferences.Instance.PIDMonitorNumberOfPlot >= MaximumNumberOfPlots)
                                        {
                                            PIDChart.Series[seriesName].Points.AddXY(timeInSec, Convert.ToDouble(dataValue));
                                            dataPoint = PIDChart.Series[seriesName].Points.FindByValue(timeInSec, "X");
                                            displayText = XMLResourceManager.Default.GetMLString("PID_Moniotr_ALARM2VALUE_TOOLTIP_0", "Alarm 2 Value (Process Low Alarm)");
                                            double checkFormat = System.Convert.ToDouble(dataValue);
                                            String finalformat = String.Empty;
                                            finalformat = GetDisplayFormat(displayFormat, checkFormat, finalformat);
                                            tooltipText = String.Format(tooltipText, displayText, finalformat + pvSPsymbol,
                                                              time.ToString("yyyy"), time.ToString("MM"), time.ToString("dd"),
                                                              time.ToString("HH"), time.ToString("mm"), time.ToString("ss"));
                                            dataPoint.ToolTip = tooltipText;
                                        }
                                        PIDChart.Series[seriesName].Enabled = pidMonitorSettingPreferences.PIDMonitorLowAlarmChart;


                                        break;
                                    #endregion


                                    #region SP
                                    // SP is always drawn on "Series5".
                                    case (int)GridRow.SP:
                                        seriesName = "Series5";
                                        PIDChart.Series[seriesName].Color = pidMonitorSettingPreferences.PIDMonitorSPColor;
                                        if (((SuperGridRow)functionTableGrid.Rows[(int)GridRow.SP]).Cells[(int)GridColumn.READ].Value != null)
                                        {
                                            dataValue = ((SuperGridRow)functionTableGrid.Rows[(int)GridRow.SP]).Cells[(int)GridColumn.READ].Value.ToString();
                                        }
                                        if ((timeInSec != Convert.ToUInt64(pidMonitorSettingPreferences.PIDMonitorNumberOfPlot)) || WindLDR.Global.PIDMonitorSettingsPreferences.PIDMonitorSettingsPreferences.Instance.PIDMonitorNumberOfPlot >= MaximumNumberOfPlots)
                                        {
                                            PIDChart.Series[seriesName].Points.AddXY(timeInSec, Convert.ToDouble(dataValue));
                                            dataPoint = PIDChart.Series[seriesName].Points.FindByValue(timeInSec, "X");
                                            displayText = XMLResourceManager.Default.GetMLString("SP_TOOLTIP", "Set Point");
                                            double checkFormat = System.Convert.ToDouble(dataValue);
                                            String finalformat = String.Empty;
                                            finalformat = GetDisplayFormat(displayFormat, checkFormat, finalformat);
                                            tooltipText = String.Format(tooltipText, displayText, finalformat + pvSPsymbol,
                                                              time.ToString("yyyy"), time.ToString("MM"), time.ToString("dd"),
                                                              time.ToString("HH"), time.ToString("mm"), time.ToString("ss"));
                                            dataPoint.ToolTip = tooltipText;

                                        }
                                        PIDChart.Series[seriesName].Enabled = pidMonitorSettingPreferences.PIDMonitorSPChart;


                                        break;
                                        #endregion




                                }
                                // As in the PIDD branch, auto-scaling runs after each charted
                                // device when it is enabled.
                                if (pidMonitorSettingPreferences.PIDMonitorAutoScalling)
                                {
                                    SetChatMinMaxForAutoScale();
                                }

                                // When all five PID series are hidden, the "Temp" series receives
                                // a point with two zero Y values.
                                if (!pidMonitorSettingPreferences.PIDMonitorPVChart && !pidMonitorSettingPreferences.PIDMonitorMVChart && !pidMonitorSettingPreferences.PIDMonitorHighAlarmChart
                                         && !pidMonitorSettingPreferences.PIDMonitorLowAlarmChart && !pidMonitorSettingPreferences.PIDMonitorSPChart)
                                {
                                    // Here "Temp" is added whenever the collection does not hold
                                    // exactly six series, with no check for an existing series of
                                    // that name; adding one that already exists throws, and the
                                    // catch below swallows the exception.
                                    if (PIDChart.Series.Count != 6)
                                        PIDChart.Series.Add("Temp");
                                    PIDChart.Series["Temp"].Points.Add(new double[2] { 0, 0 });
                                }
                                PIDChart.ChartAreas[0].AxisY.Interval = (PIDChart.ChartAreas[0].AxisY.Maximum - PIDChart.ChartAreas[0].AxisY.Minimum) / 5;
                                if (pidMonitorSettingPreferences.PIDMonitorPVChart || pidMonitorSettingPreferences.PIDMonitorMVChart || pidMonitorSettingPreferences.PIDMonitorHighAlarmChart
                                    || pidMonitorSettingPreferences.PIDMonitorLowAlarmChart || pidMonitorSettingPreferences.PIDMonitorSPChart)
                                {
                                    #region All plots are enabled

                                    // The restore-and-scroll logic from here on matches the PIDD
                                    // branch, using the same shared fields, so switching layouts
                                    // carries the X-axis state across.
                                    if (wasAllgraphDisabled)
                                    {
                                        wasAllgraphDisabled = false;
                                        isZoomableSet = true;
                                        PIDChart.ChartAreas[0].AxisX.Minimum = chartMinimumAtAllDisabled;
                                        if ((chartMaximumAtAllDisabled % 600) != 0)
                                        {
                                            // Same rounding as in the PIDD branch: a saved maximum
                                            // of 1250 becomes 1500.
                                            double afterOperation = (Convert.ToInt32(chartMaximumAtAllDisabled) / 600 + 1) * 600 - 300;
                                            PIDChart.ChartAreas[0].AxisX.Maximum = afterOperation;
                                        }
                                        else
                                        {
                                            PIDChart.ChartAreas[0].AxisX.Maximum = chartMaximumAtAllDisabled;
                                        }

                                        if (chartScrollPositionAtAllDisabled != 0)
                                        {

                                            PIDChart.ChartAreas[0].AxisX.ScaleView.Position = chartScrollPositionAtAllDisabled;
                                        }
                                        PIDChart.ChartAreas[0].AxisX.Interval = 50;
                                    }

                                    // The same advance rule applies: a nonzero multiple of the
                                    // maximum, or past the maximum while not zoomable.
                                    if ((timeInSec != 0 && timeInSec % PIDChart.ChartAreas[0].AxisX.Maximum == 0) ||
                                        (timeInSec > PIDChart.ChartAreas[0].AxisX.Maximum && !PIDChart.ChartAreas[0].AxisX.ScaleView.Zoomable))
                                    {
                                        Double timeAsDouble = timeInSec;
                                        PIDChart.ChartAreas[0].AxisX.Maximum = timeAsDouble + 300;


                                        if (!PIDChart.ChartAreas[0].AxisX.ScaleView.Zoomable && !isZoomableSet)
                                        {
                                            PIDChart.ChartAreas[0].CursorX.AutoScroll = true;
                                            // Set scroll bar properties.
                                            PIDChart.ChartAreas[0].AxisX.ScaleView.Zoomable = true;

                                            // Turn on and set the size type of the axis's scaleview.
                                            PIDChart.ChartAreas[0].AxisX.ScaleView.SizeType = DateTimeIntervalType.Number;

                                            PIDChart.ChartAreas[0].AxisX.ScaleView.Zoom(0, 600);

                                            // Enable the scrollbar that allows scrolling/zooming.
                                            PIDChart.ChartAreas[0].AxisX.ScrollBar.ButtonStyle = ScrollBarButtonStyles.SmallScroll;
                                            PIDChart.ChartAreas[0].AxisX.ScaleView.SmallScrollSize = 300;

                                        }
                                        // The view is placed 300 before the current time, ending
                                        // at the new maximum.
                                        PIDChart.ChartAreas[0].AxisX.ScaleView.Position = timeAsDouble - 300;
                                        PIDChart.ChartAreas[0].AxisX.Interval = 50;
                                    }
                                    #endregion
                                }
                                else
                                {
                                    #region All plots are disabled
                                    // The axis state is saved only on the first tick of the
                                    // all-hidden state.
                                    if (!wasAllgraphDisabled)
                                    {
                                        wasAllgraphDisabled = true;
                                        isZoomableSet = false;
                                        chartMinimumAtAllDisabled = PIDChart.ChartAreas[0].AxisX.Minimum;
                                        chartMaximumAtAllDisabled = PIDChart.ChartAreas[0].AxisX.Maximum;
                                        chartScrollPositionAtAllDisabled = PIDChart.ChartAreas[0].AxisX.ScaleView.Position;
                                    }



                                    // Set scroll bar properties.
                                    PIDChart.ChartAreas[0].AxisX.Minimum = 0;
                                    // The same fixed 0 to 600 window without scrolling is used
                                    // while every PID series is hidden.
                                    PIDChart.ChartAreas[0].AxisX.Maximum = 600;
                                    PIDChart.ChartAreas[0].CursorX.AutoScroll = false;
                                    PIDChart.ChartAreas[0].AxisX.ScaleView.Zoomable = false;

                                    PIDChart.ChartAreas[0].AxisX.ScaleView.Zoom(0, 600);
                                    PIDChart.ChartAreas[0].AxisX.Interval = 50;
                                    #endregion
                                }



                            }

                        }
                        catch
                        {
                        }
                    }

                    i++;

                }







            }
            // Trimming runs on every tick, even when no device was read; it starts only when at
            // least one of the first five series holds more than MaximumNumberOfPlots points.
            Boolean flag = false;
            // The check stops at the series count, so a chart with fewer than five series is
            // checked only as far as it goes.
            for (int index = 0; index < 5 && index < PIDChart.Series.Count; index++)
            {
                if (MaximumNumberOfPlots < PIDChart.Series[index].Points.Count)
                {
                    flag = true;
                    break;
                }
            }
            if (flag)
            {

                // When trimming is triggered, each of Series[0] to Series[4] that holds more than
                // NumberOfPlotsToRemove points loses that many of its oldest points, and the rest
                // are left unchanged; this loop is not bounded by the series count.
                for (int index = 0; index < 5; index++)
                {
                    if (NumberOfPlotsToRemove < PIDChart.Series[index].Points.Count)
                    {
                        for (Int32 count = 0; count < NumberOfPlotsToRemove; count++)
                        {
                            PIDChart.Series[index].Points.RemoveAt(0);
                        }
                    }
                }
                // The X axis then starts at the first remaining X of Series[0], which assumes
                // Series[0] still has points after trimming.
                PIDChart.ChartAreas[0].AxisX.Minimum = PIDChart.Series[0].Points[0].XValue;
                PIDChart.ChartAreas[0].AxisX.Interval = 50;
                // A scroll position left before the new minimum is moved up to it, so the view
                // does not start before the trimmed data.
                if (PIDChart.ChartAreas[0].AxisX.ScaleView.Position < PIDChart.ChartAreas[0].AxisX.Minimum)
                {
                    PIDChart.ChartAreas[0].AxisX.ScaleView.Position = PIDChart.ChartAreas[0].AxisX.Minimum;
                }
            }
            // timeInSec advances once per call, even when nothing was read, so the X values count
            // ticks; the next tick's points use the new value.
            timeInSec++;
        }

        #endregion
    }
}
