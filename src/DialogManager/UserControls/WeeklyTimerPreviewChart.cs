/*
 * Draws an ON/OFF preview of a weekly timer schedule as a step line, in minutes from the start of
 * the week (0 to 10080) or across one chosen day. The caller passes WeeklyParameter entries to
 * UpdateChart, which sets the visible X range and grid through DrawVerticalDashLines and then
 * rebuilds the points in CreateAndUpdateWeekGraphPoints. The chart's own axis labels are hidden,
 * and AddTablePanel draws day names or hour marks in a separate panel underneath. The Week/Day
 * radio buttons and the weekday combo box call UpdateChart again with the stored list and tab
 * name. IsPulseOutputEnable changes how ON and OFF events that fall on the same minute are built
 * and merged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using WindLDR;
using DevComponents.DotNetBar;
using WindLDR.Globals.ResourceManagement;
using CommonClasses.DataClasses;

namespace DialogManager.UserControls
{
    /// <summary>
    /// A user control holding the preview chart, the Week/Day selectors and the external label
    /// strip, all created in InitializeComponent.
    /// </summary>
    public class WeeklyTimerPreviewChart : UserControl
    {

        /// <summary>
        /// Filled from the incoming entries on each rebuild; the point-building loop reads these
        /// entries and, in pulse mode, rewrites them.
        /// </summary>
        List<WeeklyParameter> weekPreviewDataClone;
        /// <summary>
        /// The last list passed in, reused when the radio buttons or the combo box trigger a
        /// redraw.
        /// </summary>
        private List<WeeklyParameter> weekPreviewData;
        /// <summary>
        /// Must match the series name set in InitializeComponent, because it is used as the Series
        /// indexer.
        /// </summary>
        private string ONOFFSeries = "ONOFFSeries";
        /// <summary>
        /// Must match the chart area name set in InitializeComponent, because it is used as the
        /// ChartAreas indexer.
        /// </summary>
        private string ONOFFChartArea = "ONOFFChartArea";

        /// <summary>
        /// Compared with the sender's Tag in rdBtnDay_Click, and must equal rdBtnDay.Tag for the
        /// combo box to become enabled.
        /// </summary>
        string day = "Day";

        /// <summary>
        /// The Y level plotted while the output is ON; it lies inside the 0..5 Y range set in
        /// DrawPreviewGraph.
        /// </summary>
        int ONPoint = 4;
        /// <summary>
        /// The Y level plotted while the output is OFF.
        /// </summary>
        int OFFPoint = 1;

        /// <summary>
        /// 7 × 24 × 60 = 10080, which is both the X-axis maximum in week mode and the X of the
        /// closing point.
        /// </summary>
        double totalMinutesOfWeek = 7 * 24 * 60;
        /// <summary>
        /// The width of one day on the X axis; day i starts at i × 1440.
        /// </summary>
        int totalMinutesPerDay = 1440;
        
        WindLDR.Globals.ResourceManagement.XMLResourceManager xmlResourceManager
               = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default;
      
        WeeklyParameter weekParameterDataClone;
        List<PreviewParameterData> previewParameterData;
         
        /// <summary>
        /// Scratch fields holding the last formatted ON/OFF time, read by the lambdas in
        /// CreateAndUpdateWeekGraphPoints.
        /// </summary>
        string ONHoursToolTip = string.Empty;
        string ONMinutesToolTip = string.Empty;
        string OFFHoursToolTip = string.Empty;
        string OFFMinutesToolTip = string.Empty;

        /// <summary>
        /// Does not run InitializeComponent, so every child control field stays null with this
        /// constructor.
        /// </summary>
        public WeeklyTimerPreviewChart()
        {

        }


        /// <summary>
        /// Initializes a new instance of the <see cref="WeeklyTimerPreviewChart"/> class.
        /// </summary>
        public WeeklyTimerPreviewChart(List<WeeklyParameter> weekParameterData)
        {
            // Must run first, because every later step indexes controls, series or chart areas
            // that it creates.
            InitializeComponent();
            weekPreviewDataClone = new List<WeeklyParameter>();
            previewParameterData = new List<PreviewParameterData>();
            weekPreviewData = new List<WeeklyParameter>();
            weekPreviewData = weekParameterData;
            InitializedDisplayControlText();         
            // Week mode is chosen before DrawPreviewGraph, so AddTablePanel builds the seven day
            // labels and DrawVerticalDashLines uses the week range.
            rdbtnWeek.Checked = true;
            rdBtnDay.Checked = false;
            cmbWeekDay.Enabled = false;          
            // Only configures the chart; no points exist until UpdateChart is called.
            DrawPreviewGraph(weekPreviewDataClone);        
            DrawVerticalDashLines();

            // ResizeRedraw repaints on every resize, and the other three styles make painting
            // double-buffered.
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
        }

        /// <summary>
        /// Initializeds the display control text.
        /// </summary>
        private void InitializedDisplayControlText()
        {
            // Each caption comes from the resource manager, so the designer texts are replaced at
            // runtime.
            grpBoxPreview.Text = xmlResourceManager.GetMLString("PREVIEW_0");
            rdBtnDay.Text = xmlResourceManager.GetMLString("DAY_0");
            rdbtnWeek.Text = xmlResourceManager.GetMLString("WEEK");
            lblON.Text = xmlResourceManager.GetMLString("ON_SETTING");
            lblOFF.Text = xmlResourceManager.GetMLString("OFF_SETTING");
        }

        /// <summary>
        /// Draws the preview graph.
        /// </summary>
        /// <param name="weekParameterData">The week parameter data.</param>
        private void DrawPreviewGraph(List<WeeklyParameter> weekParameterData)
        {
            // Appends seven items to the combo box without clearing it, so it relies on running
            // only once, from the constructor.
            InitializedDayOfWeekList();
            previewchart.Series[ONOFFSeries].BorderWidth = 1;
            previewchart.Series[ONOFFSeries].Color = Color.Black;
            previewchart.Series[ONOFFSeries].ChartType = SeriesChartType.StepLine;
            previewchart.Series[ONOFFSeries].MarkerBorderColor = Color.Transparent;
            previewchart.ChartAreas[ONOFFChartArea].AxisX.LineColor = Color.Transparent;
            previewchart.ChartAreas[ONOFFChartArea].AxisX.IsMarginVisible = false;
            // The constructor calls DrawVerticalDashLines right after this method, and that call
            // replaces Minimum and Maximum with the range of the current mode.
            previewchart.ChartAreas[ONOFFChartArea].AxisX.Minimum = new DateTime().Date.ToOADate();
            previewchart.ChartAreas[ONOFFChartArea].AxisX.Maximum = totalMinutesOfWeek;
            previewchart.ChartAreas[ONOFFChartArea].AxisX.MajorGrid.Enabled = true;     
            previewchart.ChartAreas[ONOFFChartArea].AxisX.Interval = 0.01;
            previewchart.ChartAreas[ONOFFChartArea].AxisX.LabelStyle.Interval = 6;
            previewchart.ChartAreas[ONOFFChartArea].AxisX.LabelStyle.IsEndLabelVisible = false;
            // A blank format hides the chart's own X labels; the day or hour labels come from
            // AddTablePanel instead.
            previewchart.ChartAreas[ONOFFChartArea].AxisX.LabelStyle.Format = " ";
            previewchart.Series[ONOFFSeries].XAxisType = AxisType.Primary;
         
            previewchart.ChartAreas[ONOFFChartArea].AxisY.LineColor = Color.Transparent;   
            previewchart.ChartAreas[ONOFFChartArea].AxisY.LabelStyle.Interval = 4;
            previewchart.ChartAreas[ONOFFChartArea].AxisY.LabelStyle.IntervalOffset = 0;
            previewchart.ChartAreas[ONOFFChartArea].AxisY.LabelStyle.IsEndLabelVisible = false;
            // Y labels are hidden as well, and lblON and lblOFF beside the chart mark the two
            // levels.
            previewchart.ChartAreas[ONOFFChartArea].AxisY.LabelStyle.Format = " ";
            
            previewchart.ChartAreas[ONOFFChartArea].AxisY.Maximum = 0;
            // After this the Y axis runs from the designer minimum of 0 up to 5, which keeps ON
            // (4) and OFF (1) clear of the plot edges.
            previewchart.ChartAreas[ONOFFChartArea].AxisY.Maximum = 5;
            previewchart.ChartAreas[ONOFFChartArea].AxisY.Interval = 5;
        
            previewchart.Dock = DockStyle.Right;
          
            previewchart.Series[ONOFFSeries].YValuesPerPoint = 1;
            previewchart.Series[ONOFFSeries].ChartType = SeriesChartType.StepLine;
            previewchart.Series[ONOFFSeries].IsValueShownAsLabel = false;
            previewchart.ChartAreas[ONOFFChartArea].AxisX.IsMarginVisible = false; 
          
          // Rebuilds the label strip to match whichever radio button is checked at this moment.
          AddTablePanel();
         
            previewchart.Show();
        }

        /// <summary>
        /// Draws the vertical dash lines.
        /// </summary>
        private void DrawVerticalDashLines()
        {
            Grid grid = new Grid();
            grid.LineWidth = 1;          
            grid.LineDashStyle = ChartDashStyle.Dash;
            grid.LineColor = Color.LightGray;
            previewchart.ChartAreas[ONOFFChartArea].AxisX.MinorGrid = grid;
            previewchart.ChartAreas[ONOFFChartArea].AxisX.MinorGrid.Enabled = true;
            // If neither radio button is checked, the grid is still made dashed but the X range
            // keeps its previous values.
            if (rdbtnWeek.Checked == true)
            {
                // One dashed line every 1440 minutes gives one division per day across 0..10080.
                previewchart.ChartAreas[ONOFFChartArea].AxisX.MinorGrid.Interval = Convert.ToDouble(totalMinutesPerDay);
                previewchart.ChartAreas[ONOFFChartArea].AxisX.MinorGrid.IntervalOffsetType = DateTimeIntervalType.Weeks;
                previewchart.ChartAreas[ONOFFChartArea].AxisX.Minimum = 0;
                previewchart.ChartAreas[ONOFFChartArea].AxisX.Maximum = totalMinutesOfWeek;
            }
            else if (rdBtnDay.Checked == true)
            {
                // In day mode the dashed lines fall every 360 minutes, at 06:00, 12:00 and 18:00.
                previewchart.ChartAreas[ONOFFChartArea].AxisX.MinorGrid.Interval = 360;
                previewchart.ChartAreas[ONOFFChartArea].AxisX.MinorGrid.IntervalOffsetType = DateTimeIntervalType.Weeks;
                // The combo index is used as the day offset; for example, index 2 shows
                // 2880..4320. This matches day i in the point builder because both use DayOfWeek
                // order.
                previewchart.ChartAreas[ONOFFChartArea].AxisX.Minimum = (cmbWeekDay.SelectedIndex * totalMinutesPerDay);
                previewchart.ChartAreas[ONOFFChartArea].AxisX.Maximum = (cmbWeekDay.SelectedIndex * totalMinutesPerDay) + totalMinutesPerDay;
            }

        }

        /// <summary>
        /// Updates the chart.
        /// </summary>
        /// <param name="weekParameterData">The week parameter data.</param>
        /// <param name="paramaterTabName">Name of the paramater tab.</param>
        internal void UpdateChart(List<WeeklyParameter> weekParameterData, string paramaterTabName)
         {
            // Stored so that radio-button and combo changes can redraw with the same list.
            weekPreviewData = weekParameterData;            
            PreviewParameterTabName = paramaterTabName;
            // The axis range is updated before the points are cleared and rebuilt, so a mode
            // switch takes effect even when no points are drawn.
            DrawVerticalDashLines();
            previewchart.Series[ONOFFSeries].Points.Clear();
            // With an empty list, or with no ON or OFF days in any entry, the chart is left with
            // no points.
            if (weekPreviewData.Count > 0)
            {
                // Every entry is checked for any ON or OFF days before points are built.
                if(weekPreviewData.Any(d => d.OnSettingDay.Count > 0 || d.OFFSettingDay.Count > 0))
                {
                    CreateAndUpdateWeekGraphPoints(weekPreviewData);
                }
            }
           
        }

        /// <summary>
        /// Updates the tool tip.
        /// </summary>
        private void UpdateToolTip(int pointIndex, bool isON, string hours, string minutes)
        {
            // pointIndex is always the last point; the tooltip is set only when the last two
            // points, which share one X, differ in Y, meaning the level really changes.
            if (previewchart.Series[ONOFFSeries].Points.Count > 1)
            {
                if (previewchart.Series[ONOFFSeries].Points[previewchart.Series[ONOFFSeries].Points.Count - 1].YValues[0] != previewchart.Series[ONOFFSeries].Points[previewchart.Series[ONOFFSeries].Points.Count - 2].YValues[0])
                {
                    if (rdBtnDay.Checked == true)
                    {
                        if (IsPulseOutputEnable == true)
                        {
                            // In every branch the text is hours:minutes; for example, "7" and "05"
                            // give "7:05".
                            previewchart.Series[ONOFFSeries].Points[pointIndex].ToolTip = hours + ":" + minutes;
                        }
                        else if (isON == true)
                        {
                            previewchart.Series[ONOFFSeries].Points[pointIndex].ToolTip = hours + ":" + minutes;
                        }
                        else
                        {
                            previewchart.Series[ONOFFSeries].Points[pointIndex].ToolTip = hours + ":" + minutes;
                        }
                    }
                    else
                    {
                        if (isON == true)
                        {
                            previewchart.Series[ONOFFSeries].Points[pointIndex].ToolTip = hours + ":" + minutes;
                        }
                        else
                        {
                            previewchart.Series[ONOFFSeries].Points[pointIndex].ToolTip = hours + ":" + minutes;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Creates the and update week graph points.
        /// </summary>
        /// <param name="weekParameterData">The week parameter data.</param>
        private void CreateAndUpdateWeekGraphPoints(List<WeeklyParameter> weekParameterData)
        {
            // Rebuilt from scratch on each call, so entries from an earlier call do not carry
            // over.
            weekPreviewDataClone.Clear();
            foreach (WeeklyParameter data in weekParameterData)
            {
                weekPreviewDataClone.Add(data.MemberwiseClone());
            }           
            weekParameterDataClone = new WeeklyParameter();

            // Cleared again so the method can also run on its own, not just from UpdateChart.
            previewchart.Series[ONOFFSeries].Points.Clear();
            List<DaysOfWeek> daysofWeek = new List<DaysOfWeek>();
            List<DaysOfWeek> removeDuplicateDaysOfWeek = new List<DaysOfWeek>();           

            if (weekPreviewDataClone.Count > 0)
            {
                // Casting i to DayOfWeek gives Sunday at 0 through Saturday at 6, and its name is
                // matched against the strings stored in OnSettingDay and OFFSettingDay.
                for (int i = 0; i < 7; i++)
                {                     
                    DayOfWeek dayOfWeek = (DayOfWeek)i;
                    string dayName = dayOfWeek.ToString();
                    foreach (WeeklyParameter data in weekPreviewDataClone)
                    {
                        if (data.OnSettingDay.Contains(dayName))
                        {
                            // In pulse mode every ON day also becomes an OFF day at the same time,
                            // so each ON event gets an OFF event on the same minute.
                            if (IsPulseOutputEnable == true)
                            {
                                data.OFFSettingDay = data.OnSettingDay;
                                data.OFFSettingTime = data.OnSettingTime;
                            }
                            // A time of a day or more is shown as "24"; otherwise the hour is
                            // shown without padding and the minutes with two digits, for example
                            // 7:05.
                            this.ONHoursToolTip = data.OnSettingTime.Days > 0 ? "24" : data.OnSettingTime.Hours.ToString();
                            this.ONMinutesToolTip = data.OnSettingTime.Minutes.ToString("00");
                            // AddRange enumerates at once, so the current i and tooltip fields are
                            // captured now. DayIndex is the minute of the week; for example,
                            // Tuesday (i=2) at 07:30 gives 2×1440+450 = 3330, and a 24:00 time
                            // lands on the next day's start.
                            daysofWeek.AddRange(data.OnSettingDay.Where(onDay => onDay.Equals(dayName)).Select(onDay => new DaysOfWeek { HoursToolTip = ONHoursToolTip, MinutesToolTip = ONMinutesToolTip, TabIndex = data.PropertyIndex, IsStartON = true, DayIndex = (i * totalMinutesPerDay) + (int)data.OnSettingTime.TotalMinutes }));
                        }
                        // For the same entry and day, the OFF event is added after the ON event,
                        // and this order decides which one survives the merge below.
                        if (data.OFFSettingDay.Contains(dayName))
                        {
                            this.OFFHoursToolTip = data.OFFSettingTime.Days > 0 ? "24" : data.OFFSettingTime.Hours.ToString();
                            this.OFFMinutesToolTip = data.OFFSettingTime.Minutes.ToString("00");
                            daysofWeek.AddRange(data.OFFSettingDay.Where(offDay => offDay.Equals(dayName)).Select(offDay => new DaysOfWeek { HoursToolTip = OFFHoursToolTip, MinutesToolTip = OFFMinutesToolTip, TabIndex = data.PropertyIndex, IsStartON = false, DayIndex = (i * totalMinutesPerDay) + (int)data.OFFSettingTime.TotalMinutes }));

                        }
                    }                    
                }

                if (daysofWeek.Count > 0)
                {
                    // OrderBy is stable, so events on the same minute keep their insertion order:
                    // day loop order, then list order, then ON before OFF.
                    daysofWeek = daysofWeek.Distinct().OrderBy(x => x.DayIndex).ToList().Distinct().ToList();
                }

                if (!IsPulseOutputEnable)
                {
                    // Without pulse output only one event per minute is kept, the last one added;
                    // for example, an ON and an OFF both at minute 3330 become just the OFF.
                    // GroupBy keeps the keys in first-seen order, so the list stays sorted.
                    var distinctOneMinuteTimeList = daysofWeek.GroupBy(d => d.DayIndex).ToList();
                    removeDuplicateDaysOfWeek.AddRange(distinctOneMinuteTimeList.Select(t => t.Distinct().Last()));
                    daysofWeek.Clear();
                    daysofWeek.AddRange(removeDuplicateDaysOfWeek);
                }
                
                var totalMinute = (int)totalMinutesOfWeek;
                // The schedule wraps around, so minute 0 starts at the level left by the week's
                // last event. For example, ON at 1920 and OFF at 2460 start the week at OFF (1).
                // This step needs at least one event in daysofWeek.
                int prevYInterval = daysofWeek[daysofWeek.Count - 1].IsStartON ? ONPoint : OFFPoint;
                previewchart.Series[ONOFFSeries].Points.AddXY(0, prevYInterval);

                // Each event adds two points at the same X, first the old level and then the new
                // one, which draws a vertical edge. In pulse mode, an ON followed by an OFF on the
                // same minute draws a spike.
                foreach (DaysOfWeek dayIndex in daysofWeek)
                {
                    previewchart.Series[ONOFFSeries].Points.AddXY(dayIndex.DayIndex, prevYInterval);
                    int point = dayIndex.IsStartON ? ONPoint : OFFPoint;
                    previewchart.Series[ONOFFSeries].Points.AddXY(dayIndex.DayIndex, point);
                    // The index of the point just added, which carries the new level and receives
                    // the tooltip.
                    int count = previewchart.Series[ONOFFSeries].Points.Count - 1;
                    this.UpdateToolTip(count, dayIndex.IsStartON, dayIndex.HoursToolTip, dayIndex.MinutesToolTip);
                    prevYInterval = point;
                }

                // Holds the last level out to minute 10080, so the line reaches the right edge of
                // the week.
                previewchart.Series[ONOFFSeries].Points.AddXY(totalMinute, prevYInterval);
            }
        }

        /// <summary>
        /// Initializeds the day of week list.
        /// </summary>
        private void InitializedDayOfWeekList()
        {
            // Keys DAY_OF_WEEK_01 to DAY_OF_WEEK_07 are built by adding i+1, so item i's text
            // belongs to DayOfWeek i, which is also its value.
            string dayOfWeeklangKey = @"DAY_OF_WEEK_0";

            for (int i = 0; i < 7; i++)
            {
                DayOfWeek dayOfWeek = (DayOfWeek)i;
                cmbWeekDay.Items.Add(new KeyValuePair(this.xmlResourceManager.GetMLString(dayOfWeeklangKey + (i + 1).ToString()), dayOfWeek.ToString()));
            }
        }

        /// <summary>
        /// Adds the table panel.
        /// </summary>
        private void AddTablePanel()
        {
            // The old strip is removed first, so each call leaves exactly one label row.
            xAxislablePanel.Controls.Clear();
            TableLayoutPanel panel = new TableLayoutPanel()
            {
                CellBorderStyle = TableLayoutPanelCellBorderStyle.None,
                RowCount = 1,
                Height = 9,
                Dock = DockStyle.Top
            };
            // Day mode uses five hour labels, 00:00, 6:00, 12:00, 18:00 and 24:00, which line up
            // with the 360-minute grid. The margins are pixel offsets tuned to the chart width.
            if (rdBtnDay.Checked == true)
            {
                panel.ColumnCount = 5;
                int CurrentHour = 6;
                for (int i = 0; i < panel.ColumnCount; i++)
                {
                    switch (i)
                    {
                        case 0:
                            panel.Controls.Add(new Label()
                            {
                                Text = "00:00",
                                Width = 90,
                                Margin = new Padding(-10, 0, 0, 0),
                            });
                            break;
                        // i=4 gives 4×6 = 24, so the last label reads "24:00".
                        case 4:
                            panel.Controls.Add(new Label()
                            {
                                Text = (i * CurrentHour).ToString() + ":00",
                                Width = 90,
                                Margin = new Padding(42 + i, 0, 5, 0),
                            });
                            break;

                        default:
                            {
                                if (i == 1)
                                {
                                    panel.Controls.Add(new Label()
                                    {
                                        Text = (i * CurrentHour).ToString() + ":00",
                                        Width = 82,
                                        Margin = new Padding(50 + i, -20, 5, 0),
                                    });
                                }
                                else
                                {
                                    panel.Controls.Add(new Label()
                                    {
                                        Text = (i * CurrentHour).ToString() + ":00",
                                        Width = 90,
                                        Margin = new Padding(50 + i, -20, 5, 0),
                                    });
                                }
                                break;
                            }

                    }
                }
            }
            else if (rdbtnWeek.Checked == true)
            {
                // Week mode uses seven labels from the same DAY_OF_WEEK_0n keys, in Sunday-first
                // order to match the 1440-minute day columns.
                string dayOfWeeklangKey = @"DAY_OF_WEEK_0";
                panel.ColumnCount = 7;
                for (int i = 0; i < panel.ColumnCount; i++)
                {
                    switch (i)
                    {
                        case 0:
                            panel.Controls.Add(new Label()
                            {
                                Text =  xmlResourceManager.GetMLString(dayOfWeeklangKey + (i + 1).ToString()),
                                Width = 69,
                                TextAlign = ContentAlignment.MiddleCenter,
                                Margin = new Padding(14, 0, 0, 0),
                            });
                            break;

                        case 1:
                            panel.Controls.Add(new Label()
                            {
                                Text = xmlResourceManager.GetMLString(dayOfWeeklangKey + (i + 1).ToString()),
                                Width = 69,
                                TextAlign = ContentAlignment.MiddleCenter,
                                Margin = new Padding(14, 0, 0, 0),
                            });
                            break;

                        case 2:
                            panel.Controls.Add(new Label()
                            {
                                Text = xmlResourceManager.GetMLString(dayOfWeeklangKey + (i + 1).ToString()),
                                Width = 69,
                                TextAlign = ContentAlignment.MiddleCenter,
                                Margin = new Padding(14, 0, 0, 0),
                            });
                            break;

                        case 3:
                            panel.Controls.Add(new Label()
                            {
                                Text = xmlResourceManager.GetMLString(dayOfWeeklangKey + (i + 1).ToString()),
                                Width = 69,
                                TextAlign = ContentAlignment.MiddleCenter,
                                Margin = new Padding(14, 0, 0, 0),
                            });
                            break;

                        case 4:
                            panel.Controls.Add(new Label()
                            {
                                Text = xmlResourceManager.GetMLString(dayOfWeeklangKey + (i + 1).ToString()),
                                Width = 69,
                                TextAlign = ContentAlignment.MiddleCenter,
                                Margin = new Padding(14, 0, 0, 0),                            
                            });
                            break;

                        case 5:
                            panel.Controls.Add(new Label()
                            {
                                Text = xmlResourceManager.GetMLString(dayOfWeeklangKey + (i + 1).ToString()),
                                Width = 69,
                                TextAlign = ContentAlignment.MiddleCenter,
                                Margin = new Padding(14, 0, 0, 0),     
                            });
                            break;

                        case 6:
                            panel.Controls.Add(new Label()
                            {
                                Text = xmlResourceManager.GetMLString(dayOfWeeklangKey + (i + 1).ToString()),
                                Width = 69,
                                TextAlign = ContentAlignment.MiddleCenter,
                                Margin = new Padding(14, 0, 0, 0),  
                            });
                            break;

                        default:
                            panel.Controls.Add(new Label()
                            {
                                Text = xmlResourceManager.GetMLString(dayOfWeeklangKey + (i + 1).ToString()),
                                Width = 69,
                                TextAlign = ContentAlignment.MiddleCenter,
                                Margin = new Padding(14, 0, 0, 0),
                            });
                            break;
                    }
                    
                }
            }
            // Settings applied after the mode branches; with neither mode checked, an empty panel
            // is still added.
            panel.GrowStyle = TableLayoutPanelGrowStyle.AddColumns;
            panel.AutoSize = true;
            panel.Font = new Font("Tahoma", 7.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            xAxislablePanel.Controls.Add(panel);
        }

       
        protected override void Dispose(bool disposing)
        {
            // components stays null, because InitializeComponent never assigns it; the child
            // controls are disposed through base.Dispose as members of Controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region private events      
        /// <summary>
        /// Handles clicks on both radio buttons. The combo box is enabled only when the clicked
        /// button's Tag equals "Day", and choosing Day resets the view to the first weekday.
        /// </summary>
        private void rdBtnDay_Click(object sender, EventArgs e)
        {
            RadioButton radioButton = (RadioButton)sender;
            cmbWeekDay.Enabled = radioButton.Tag.Equals(day);
            AddTablePanel();
            if (rdBtnDay.Checked == true)
            {
                // Changing the index can raise SelectedValueChanged, which redraws too, before the
                // explicit UpdateChart below.
                cmbWeekDay.SelectedIndex = 0;
            }
            UpdateChart(weekPreviewData, this.PreviewParameterTabName);
           
        }

        private void cmbWeekDay_SelectedValueChanged(object sender, EventArgs e)
        {
            // Redraws the stored data so the X range moves to the newly chosen day.
            UpdateChart(weekPreviewData, this.PreviewParameterTabName);
        }
        #endregion
        /// <summary>
        /// When true, ON days also produce OFF events on the same minute, same-minute events are
        /// not merged, and UpdateToolTip takes its pulse branch in day mode.
        /// </summary>
        public bool IsPulseOutputEnable { get; set; }
        /// <summary>
        /// Set by UpdateChart and passed back unchanged when the radio buttons or combo box trigger
        /// a redraw.
        /// </summary>
        public string PreviewParameterTabName { get; set; }

        #region Component Designer generated code

        /// <summary>
        /// Builds the layout. The chart area "ONOFFChartArea" and series "ONOFFSeries" must keep
        /// the names used by the indexer fields, the radio Tags "Week"/"Day" drive rdBtnDay_Click,
        /// and both radio buttons share that handler. The designer Y maximum of 6 is replaced by 5
        /// in DrawPreviewGraph.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            this.grpBoxPreview = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.lblOFF = new DevComponents.DotNetBar.LabelX();
            this.lblON = new DevComponents.DotNetBar.LabelX();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.previewchart = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.xAxislablePanel = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.rdbtnWeek = new System.Windows.Forms.RadioButton();
            this.rdBtnDay = new System.Windows.Forms.RadioButton();
            this.cmbWeekDay = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.grpBoxPreview.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.previewchart)).BeginInit();
            this.xAxislablePanel.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpBoxPreview
            // 
            this.grpBoxPreview.Controls.Add(this.flowLayoutPanel2);
            this.grpBoxPreview.Controls.Add(this.flowLayoutPanel1);
            this.grpBoxPreview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpBoxPreview.ForeColor = System.Drawing.SystemColors.ControlText;
            this.grpBoxPreview.Location = new System.Drawing.Point(0, 0);
            this.grpBoxPreview.Name = "grpBoxPreview";
            this.grpBoxPreview.Size = new System.Drawing.Size(723, 220);
            this.grpBoxPreview.TabIndex = 3;
            this.grpBoxPreview.TabStop = false;
            this.grpBoxPreview.Text = "Preview";
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.AutoSize = true;
            this.flowLayoutPanel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel2.Controls.Add(this.panel3);
            this.flowLayoutPanel2.Controls.Add(this.panel1);
            this.flowLayoutPanel2.Location = new System.Drawing.Point(2, 45);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new System.Drawing.Size(711, 130);
            this.flowLayoutPanel2.TabIndex = 21;
            this.flowLayoutPanel2.BackColor = System.Drawing.Color.Transparent;
            // 
            // panel3
            // 
            this.panel3.AutoSize = true;
            this.panel3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panel3.Controls.Add(this.lblOFF);
            this.panel3.Controls.Add(this.lblON);
            this.panel3.Location = new System.Drawing.Point(0, 3);
            this.panel3.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(87, 99);
            this.panel3.TabIndex = 19;
            // 
            // lblOFF
            // 
            this.lblOFF.AutoSize = true;
            this.lblOFF.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblOFF.ForeColor = System.Drawing.Color.Black;
            this.lblOFF.Location = new System.Drawing.Point(3, 81);
            this.lblOFF.Name = "lblOFF";
            this.lblOFF.Size = new System.Drawing.Size(81, 15);
            this.lblOFF.TabIndex = 12;
            this.lblOFF.Text = "DESACTIVADO";
            this.lblOFF.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // lblON
            // 
            this.lblON.AutoSize = true;
            this.lblON.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblON.ForeColor = System.Drawing.Color.Black;
            this.lblON.Location = new System.Drawing.Point(6, 21);
            this.lblON.Name = "lblON";
            this.lblON.Size = new System.Drawing.Size(19, 15);
            this.lblON.TabIndex = 11;
            this.lblON.Text = "ON";
            this.lblON.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panel4);
            this.panel1.Controls.Add(this.xAxislablePanel);
            this.panel1.Location = new System.Drawing.Point(93, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(615, 140);
            this.panel1.TabIndex = 20;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.previewchart);
            this.panel4.Location = new System.Drawing.Point(6, 3);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(582, 103);
            this.panel4.TabIndex = 24;
            // 
            // previewchart
            // 
            chartArea1.AxisX.MajorGrid.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dash;
            chartArea1.AxisY.MajorGrid.Enabled = false;
            chartArea1.AxisY.Maximum = 6D;
            chartArea1.AxisY.Minimum = 0D;
            chartArea1.InnerPlotPosition.Auto = false;
            chartArea1.InnerPlotPosition.Height = 100F;
            chartArea1.InnerPlotPosition.Width = 100F;
            chartArea1.Name = "ONOFFChartArea";
            chartArea1.Position.Auto = false;
            chartArea1.Position.Height = 95F;
            chartArea1.Position.Width = 100F;
            chartArea1.Position.Y = 4F;
            this.previewchart.ChartAreas.Add(chartArea1);
            this.previewchart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.previewchart.Location = new System.Drawing.Point(0, 0);
            this.previewchart.MaximumSize = new System.Drawing.Size(582, 120);
            this.previewchart.Name = "previewchart";
            series1.ChartArea = "ONOFFChartArea";
            series1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.StepLine;
            series1.Color = System.Drawing.Color.Black;
            series1.Name = "ONOFFSeries";
            this.previewchart.Series.Add(series1);
            this.previewchart.Size = new System.Drawing.Size(582, 103);
            this.previewchart.TabIndex = 22;
            this.previewchart.Text = "chart1";
            // 
            // xAxislablePanel
            // 
            this.xAxislablePanel.Controls.Add(this.panel2);
            this.xAxislablePanel.Location = new System.Drawing.Point(0, 108);
            this.xAxislablePanel.Name = "xAxislablePanel";
            this.xAxislablePanel.Size = new System.Drawing.Size(618, 30);
            this.xAxislablePanel.TabIndex = 23;
            // 
            // panel2
            // 
            this.panel2.Location = new System.Drawing.Point(2, -110);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(495, 24);
            this.panel2.TabIndex = 6;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.rdbtnWeek);
            this.flowLayoutPanel1.Controls.Add(this.rdBtnDay);
            this.flowLayoutPanel1.Controls.Add(this.cmbWeekDay);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(6, 15);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(320, 29);
            this.flowLayoutPanel1.TabIndex = 14;
            // 
            // rdbtnWeek
            // 
            this.rdbtnWeek.AutoSize = true;
            this.rdbtnWeek.Location = new System.Drawing.Point(3, 3);
            this.rdbtnWeek.Name = "rdbtnWeek";
            this.rdbtnWeek.Size = new System.Drawing.Size(54, 17);
            this.rdbtnWeek.TabIndex = 0;
            this.rdbtnWeek.Tag = "Week";
            this.rdbtnWeek.Text = "Week";
            this.rdbtnWeek.UseVisualStyleBackColor = true;
            this.rdbtnWeek.Click += new System.EventHandler(this.rdBtnDay_Click);
            // 
            // rdBtnDay
            // 
            this.rdBtnDay.AutoSize = true;
            this.rdBtnDay.Location = new System.Drawing.Point(63, 3);
            this.rdBtnDay.Name = "rdBtnDay";
            this.rdBtnDay.Size = new System.Drawing.Size(50, 17);
            this.rdBtnDay.TabIndex = 1;
            this.rdBtnDay.Tag = "Day";
            this.rdBtnDay.Text = "Day :";
            this.rdBtnDay.UseVisualStyleBackColor = true;
            this.rdBtnDay.Click += new System.EventHandler(this.rdBtnDay_Click);
            // 
            // cmbWeekDay
            // 
            this.cmbWeekDay.DisplayMember = "Text";
            this.cmbWeekDay.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbWeekDay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbWeekDay.Enabled = false;
            this.cmbWeekDay.FormattingEnabled = true;
            this.cmbWeekDay.ItemHeight = 14;
            this.cmbWeekDay.Location = new System.Drawing.Point(119, 3);
            this.cmbWeekDay.Name = "cmbWeekDay";
            this.cmbWeekDay.Size = new System.Drawing.Size(160, 20);
            this.cmbWeekDay.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cmbWeekDay.TabIndex = 2;
            this.cmbWeekDay.SelectedValueChanged += new System.EventHandler(this.cmbWeekDay_SelectedValueChanged);
            // 
            // WeeklyTimerPreviewChart
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpBoxPreview);
            this.Name = "WeeklyTimerPreviewChart";
            this.Size = new System.Drawing.Size(723, 210);
            this.grpBoxPreview.ResumeLayout(false);
            this.grpBoxPreview.PerformLayout();
            this.flowLayoutPanel2.ResumeLayout(false);
            this.flowLayoutPanel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.previewchart)).EndInit();
            this.xAxislablePanel.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// InitializeComponent never assigns this container, so it stays null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox grpBoxPreview;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.RadioButton rdbtnWeek;
        private System.Windows.Forms.RadioButton rdBtnDay;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbWeekDay;
        private System.Windows.Forms.Panel panel3;
        private DevComponents.DotNetBar.LabelX lblOFF;
        private DevComponents.DotNetBar.LabelX lblON;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel xAxislablePanel;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.DataVisualization.Charting.Chart previewchart;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private System.Windows.Forms.Panel panel4;
    }
}
