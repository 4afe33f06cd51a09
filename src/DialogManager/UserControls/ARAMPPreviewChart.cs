/*
 * Draws a preview of a chain of ramp-table steps as a frequency line on a black chart. A second,
 * red chart shows the chain started from the interrupt step, placed at the point a track bar
 * picks. CreatePreviewChart follows NextStepNo links through GetPreviewSettingData to build the
 * ordered black and red step lists; PlotGraph turns each step into points in its own 100-unit slot
 * and calls PlotInterrupteGraph for the red list. ComputeIntersectedPointForInterruptedGraph then
 * reads the black line's frequency at the track bar and rewrites the start of the red line from
 * it. Each chart is sized so one X unit is one pixel and the 900-pixel view shows nine steps;
 * hScrollBar1_Scroll moves both panels and stores the offset in scrollMinmumView, which the track
 * bar and intersection code subtract to get chart X. Changing the maximum frequency reloads the
 * table from ARAMPPreviewConfiguration and rebuilds everything, so that configuration must be set
 * before any plotting.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Windows.Shapes;
using WindLDR.DataClasses.Instructions.AdvancedInstructions;
using WindLDR.Globals.ResourceManagement;

namespace DialogManager.UserControls
{
    public partial class ARAMPPreviewChart : UserControl
    {
        private List<DataPoint> lstPoint = new List<DataPoint>();
        /// <summary>
        /// Width of one step on the X axis. Because each chart is sized so one X unit equals one
        /// pixel, the 900-pixel view holds nine steps, and step k of a chain ends at X = k * 100.
        /// </summary>
        int stepSpaceLength = 100; 
        private int maxFreq = 10000;
        /// <summary>
        /// Running count of steps drawn. PlotGraph and PlotInterrupteGraph each advance it once per
        /// step, and the last argument of CreatePreviewChart resets it.
        /// </summary>
        private int stepPlotted = 0;
        /// <summary>
        /// Start step of the interrupted chain. It is refreshed from
        /// ARAMPPreviewConfiguration.InterruptStepNo and then passed by reference to
        /// PlotInterrupteGraph, which leaves in it the NextStepNo of the last step it drew.
        /// </summary>
        private int interruptedStepNumber = 0;
        /// <summary>
        /// Direction of the first step of the interrupted chain. CreatePreviewChart copies it, and
        /// ComputeIntersectedPointForInterruptedGraph reuses it when the interruption sits at chart
        /// X 0.
        /// </summary>
        private int interruptedControlDirection = 0;
        /// <summary>
        /// Localized prefix written before the step number in every step label.
        /// </summary>
        private string stepDisplay = string.Empty;
        /// <summary>
        /// Snapshot of the black series points, rebuilt by GenerateDefaultGraphPoints.
        /// ComputeIntersectedPointForInterruptedGraph searches it for the points on either side of
        /// the interruption, and PlotInterrupteGraph compares its last X with the track bar.
        /// </summary>
        private List<DataPoint> dataPointList = new List<DataPoint>();
        /// <summary>
        /// Working copy of the red series points. When the red line is joined to the black one, its
        /// first few entries are replaced together with the same positions in the series.
        /// </summary>
        private List<DataPoint> interruotedDataPointList = new List<DataPoint>();
        private XMLResourceManager xmlResourceManager = XMLResourceManager.Default;
        const int white = 0, red = 1;
        /// <summary>
        /// Step table keyed by step number. Each entry names its successor through NextStepNo, so
        /// the preview follows those links rather than key order.
        /// </summary>
        private SortedList<int, RampTableSetting> previewSetting = new SortedList<int, RampTableSetting>();
        /// <summary>
        /// These strings must match the series and chart area names that InitializeComponent gives
        /// InterrruptedChart, including the spelling of the series name; otherwise the indexers
        /// that use them would not find the series or area.
        /// </summary>
        string InterruptedSeries = "InterrruptedSeries";
        string InterruptedChartArea = "InterruptedChartArea";
        /// <summary>
        /// Horizontal offset of the chart panels, copied from BlackPanel.Location.X after each
        /// scroll, so it is zero or negative. Subtracting it from the track bar position turns a
        /// screen X into a chart X; for example, an offset of -300 and a track bar at 250 give
        /// chart X 550.
        /// </summary>
        int scrollMinmumView = 0;
        /// <summary>
        /// These two flags are set by trackBarInterrupt_ValueChanged. They are true when the track
        /// bar sits at its maximum (no interruption shown) or at its minimum (red graph fills the
        /// view); hScrollBar1_Scroll reads them to decide which panel to pin.
        /// </summary>
        bool isSliderBarExtremeRight = true;
        bool isSliderBarExtremeLeft = false;
        /// <summary>
        /// Set when a chain walk reaches a step whose NextStepNo is 0, which ends the chain. When
        /// it stays false after the first stepCount passes, the walk is extended to at most 36
        /// steps.
        /// </summary>
        bool isNextStepZERO = true;

        /// <summary>
        /// default constructor
        /// </summary>
        public ARAMPPreviewChart()
        {           
            // InitializeComponent must run first, because the localized text setup writes to the
            // controls it creates.
            InitializeComponent();
            this.InitializedDisplayControlText();      
            // Double buffering, with all painting done in WM_PAINT, reduces flicker while panels
            // are moved during scrolling and track bar drags.
            this.DoubleBuffered = true;
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.UpdateStyles();
        }

        /// <summary>
        /// Gets and sets ARAMP Preview setting data.
        /// </summary>
        public SortedList<int, RampTableSetting> PreviewSettingData
        {
            get { return previewSetting; }
            set { previewSetting = value; }
        }

        /// <summary>
        /// Gets and sets Total number of steps.
        /// </summary>
        public int NumberOfSteps { get; set; }

        /// <summary>
        /// Gets and sets starting step number.
        /// </summary>
        public int StartStepNumber { get; set; }

        /// <summary>
        /// Gets and sets Maximum Frequency.
        /// </summary>
        public int MaximumFrequency
        {
            get { return maxFreq; }
            set { maxFreq = value; }
        }

        /// <summary>
        /// Gets and sets Minmum Frequency.
        /// </summary>
        public int MinmumFrequency { get; set; }

        /// <summary>
        /// Gets and sets Interrupted step number.
        /// </summary>
        public int InterruptedStepNumber
        {
            get { return interruptedStepNumber; }
            set { interruptedStepNumber = value; }
        }
       
        /// <summary>
        /// Gets and sets Interrupted direction
        /// </summary>
        public int InterruptedControlDirection
        {
            get { return interruptedControlDirection; }
            set { interruptedControlDirection = value; }
        }

        /// <summary>
        /// Gets and sets is interrupt enabled or not
        /// </summary>
        public bool IsInterruptEnable { get; set; }

        /// <summary>
        /// Gets and sets is reversible enabled or not.
        /// </summary>
        public bool IsReversibleEnable { get; set; }

        /// <summary>
        /// Gets and sets ARAMP  Preview Configuration.
        /// </summary>
        public ARAMPConfiguration ARAMPPreviewConfiguration { get; set; }

        /// <summary>
        /// Gets and sets the operation mode.
        /// </summary>
        public int OperationMode { get; set; }

        /// <summary>
        /// Gets and sets Clone Ramp Table Setting.
        /// </summary>
        public SortedList<int, ARAMPPreviewData> CloneRampTableSetting { get; set; }

        /// <summary>
        /// Gets and sets Interrupted Ramp Table Setting
        /// </summary>
        public SortedList<int, ARAMPPreviewData> InterruptedRampTableSetting { get; set; }

        /// <summary>
        /// Gets and sets Clone Interrupted Ramp Table Setting
        /// </summary>
        public SortedList<int, ARAMPPreviewData> CloneInterruptedRampTableSetting { get; set; }

        /// <summary>
        /// Initiliazed the text of the display control
        /// </summary>
        private void InitializedDisplayControlText()
        {
            this.grpboxPreview.Text = this.xmlResourceManager.GetMLString("ARAMP_PREVIEW");
            this.lblMaximum.Text = this.xmlResourceManager.GetMLString("ARAMP_MAXIMUM");
            stepDisplay = this.xmlResourceManager.GetMLString("ARAMP_STEP");
        }

        // update the maximum frequency limit and the preview chart Y axis for the operation mode
        internal void UpdateHz()
        {
            // In operation mode 0 the maximum frequency entry is capped at 10000. When Value is
            // above a newly lowered Maximum, NumericUpDown pulls Value down to it, which raises
            // ValueChanged.
            if (this.OperationMode.Equals(0))
            {
                if (!this.numericUpDownMaxFeq.Maximum.Equals(10000))
                {
                    this.numericUpDownMaxFeq.Maximum = 10000;
                }
            }
            // In operation mode 1 the cap is raised tenfold, so 10000 becomes 100000; a Maximum
            // already at 100000 is left as it is.
            if (this.OperationMode.Equals(1))
            {
                if (!this.numericUpDownMaxFeq.Maximum.Equals(100000))
                {
                    this.numericUpDownMaxFeq.Maximum = this.numericUpDownMaxFeq.Maximum * 10;
                }
            }
            // The Y axis is symmetric around zero, from -max to +max, so reverse-direction steps,
            // which are plotted as negative values, fit below the axis. An interval equal to the
            // maximum leaves grid lines only at -max, 0 and +max.
            this.previewChart.ChartAreas["ChartArea"].AxisY.Minimum = -Convert.ToDouble(numericUpDownMaxFeq.Value);
            this.previewChart.ChartAreas["ChartArea"].AxisY.Maximum = Convert.ToDouble(numericUpDownMaxFeq.Value);
            this.previewChart.ChartAreas["ChartArea"].AxisY.Interval = Convert.ToDouble(this.numericUpDownMaxFeq.Value);                
        }

        /// <summary>
        /// Enables the interrupt track bar from IsInterruptEnable. When it is disabled, the red
        /// panel is moved to X 901, just past the 900-pixel view, and the track bar is parked at
        /// its maximum, which raises ValueChanged if the value moves.
        /// </summary>
        internal void EnableInterruptGraph()
        {
            this.trackBarInterrupt.Enabled = this.IsInterruptEnable;
            if (!trackBarInterrupt.Enabled)
            {
                this.RedPanel.Location = new Point(trackBarInterrupt.Maximum + 1, this.RedPanel.Location.Y);
                this.trackBarInterrupt.Value = trackBarInterrupt.Maximum;
            }
        }

        /// <summary>
        /// Rebuilds both chains and both graphs. Starting at startStep, it follows NextStepNo links
        /// and stores the visited steps under keys 1, 2, 3 and so on in CloneRampTableSetting. It
        /// then does the same from ARAMPPreviewConfiguration.InterruptStepNo into
        /// InterruptedRampTableSetting, and finally plots. ARAMPPreviewConfiguration must be
        /// non-null here. stepPlottedOnGrahp seeds the drawn-step counter.
        /// </summary>
        internal void CreatePreviewChart(SortedList<int, RampTableSetting> stepDataList, int stepCount, int startStep, int stepPlottedOnGrahp)
        {
            this.PreviewSettingData = stepDataList;
            this.NumberOfSteps = stepCount;
            this.previewChart.Series["ARAMPSeries"].Points.Clear();
            int stepNumber = 0;
            this.StartStepNumber = startStep;
            stepNumber = StartStepNumber;
            isNextStepZERO = false;
            this.stepPlotted = stepPlottedOnGrahp;
            this.trackBarInterrupt.Enabled = this.IsInterruptEnable;           
               
            this.CloneRampTableSetting = new SortedList<int, ARAMPPreviewData>();
            // The walk writes into a local list, which is assigned to CloneRampTableSetting only
            // after the loops; until then the property holds the empty list created just above.
            var CloneRampTableSetting1 = new SortedList<int, ARAMPPreviewData>();
            // Each pass looks up stepNumber, appends that step under key i and moves stepNumber to
            // its successor. For example, start 3 with links 3→5, 5→2 and 2→0 yields keys 1, 2 and
            // 3 for steps 3, 5 and 2.
            for (int i = 1; i <= stepCount; i++)
            {
                RampTableSetting rampTable = GetPreviewSettingData(stepDataList, ref stepNumber, i, ref CloneRampTableSetting1);
                if (rampTable != null)
                {
                    // A NextStepNo of 0 marks the last step of the chain, so the walk stops there.
                    if (rampTable.NextStepNo.Equals(0))
                    {
                        isNextStepZERO = true;
                        if (this.previewChart.Series["ARAMPSeries"].Points.Count.Equals(0))
                        {
                            startStep = 1;
                        }
                        this.PlotGraph(ref startStep);
                        break;
                    }                    
                }                
            }
            this.CloneRampTableSetting = CloneRampTableSetting1;
            // When the chain did not end within stepCount passes, the walk continues from the next
            // free key up to key 36. A looping chain such as 1→2→1 therefore stops after 36
            // entries.
            if (!isNextStepZERO)
            {
                stepCount = 36;
                for (int i = this.CloneRampTableSetting.Count() + 1; i <= stepCount; i++)
                {
                    RampTableSetting rampTable = GetPreviewSettingData(stepDataList, ref stepNumber, i, ref CloneRampTableSetting1);
                    if (rampTable != null)
                    {
                        if (rampTable.NextStepNo.Equals(0))
                        {
                            isNextStepZERO = true;
                            break;
                        }                        
                    }
                }                
            }
            this.CloneRampTableSetting = CloneRampTableSetting1;
            // Cleared so the interrupted walk below decides on its own whether it needs extending
            // to 36.
            isNextStepZERO = false;
            this.InterruptedRampTableSetting = new SortedList<int, ARAMPPreviewData>();
            var InterruptedRampTableSetting1 = new SortedList<int, ARAMPPreviewData>();
            // The interrupted chain is the same walk started from the configured interrupt step,
            // giving the steps the red graph shows. stepCount here is either the caller's count or
            // 36 when the first chain was extended.
            stepNumber = this.ARAMPPreviewConfiguration.InterruptStepNo;
            for (int i = 1; i <= stepCount; i++)
            {
                RampTableSetting rampTable = GetPreviewSettingData(stepDataList, ref stepNumber, i, ref InterruptedRampTableSetting1);
                if (rampTable != null)
                {
                    if (rampTable.NextStepNo.Equals(0))
                    {
                        isNextStepZERO = true;
                        break;
                    }
                    
                }                
            }
            this.InterruptedRampTableSetting = InterruptedRampTableSetting1;
            if (!isNextStepZERO)
            {
                stepCount = 36;
                for (int i = this.InterruptedRampTableSetting.Count() + 1; i <= stepCount; i++)
                {
                    RampTableSetting rampTable = GetPreviewSettingData(stepDataList, ref stepNumber, i, ref InterruptedRampTableSetting1);
                    if (rampTable != null)
                    {
                        if (rampTable.NextStepNo.Equals(0))
                        {
                            isNextStepZERO = true;
                            break;
                        }
                        
                    }                    
                }                
            }
            this.InterruptedRampTableSetting = InterruptedRampTableSetting1;
            // The direction of the red chain's first step is kept for the case where the
            // interruption sits at chart X 0.
            if (this.InterruptedRampTableSetting.Count() > 0)
            { this.InterruptedControlDirection = this.InterruptedRampTableSetting.First().Value.ControlDirection; }
            if (previewChart.Series["ARAMPSeries"].Points.Count.Equals(0))
            {
                stepNumber = 1;
            }
            if(this.scrollMinmumView > 900)
            {
                stepNumber = ((this.scrollMinmumView - 900) / 100) + 1;
            }
            // The first labelled step comes from the scroll offset. For example, scrollMinmumView
            // -300 gives 300 / 100 + 1 = 4, so the first label names the fourth entry of the
            // chain.
            stepNumber = (Math.Abs(this.scrollMinmumView) / 100) + 1;
            // The panels and charts are invalidated before and after plotting so they repaint with
            // the new series, sizes and positions.
            this.RedPanel.Invalidate();
            this.BlackPanel.Invalidate();
            this.previewChart.Invalidate();
            this.InterrruptedChart.Invalidate();
            this.PlotGraph(ref stepNumber);    
            this.RedPanel.Invalidate();
            this.BlackPanel.Invalidate();
            this.previewChart.Invalidate();
            this.InterrruptedChart.Invalidate();
        }

        /// <summary>
        /// Draws CloneRampTableSetting as the black series, each step in a 100-unit slot ending at
        /// its index times 100. Y values are step frequencies, ten times larger in operation mode 1
        /// and negative for direction 1 when reversing is on. It resizes BlackPanel and the scroll
        /// range to the chain, labels the visible steps, then refreshes snapshots, draws the red
        /// graph and joins it when an interruption is set. nextStepNumber arrives as the first key
        /// to label and leaves as the last step's NextStepNo.
        /// </summary>
        private void PlotGraph(ref int nextStepNumber)
        {
            double nextStepFrequency = 0;
            int stepLenth = this.stepSpaceLength;
            double ignoreFirstPulse = 0.0;
            int steps = 1;

            this.previewChart.Series["ARAMPSeries"].Points.Clear();

            // The grid offset is reset to 0 because hScrollBar1_Scroll may have set it to 2.
            this.previewChart.ChartAreas["ChartArea"].AxisX.MajorGrid.IntervalOffset = 0;

            this.previewChart.Size = new Size(this.BlackPanel.Width, this.BlackPanel.Height);
            // The panel width grows with the chain but never drops below the 900-pixel view; 12
            // steps give 1200 and 5 steps give 900.
            this.BlackPanel.Width = Convert.ToInt32((CloneRampTableSetting.Count * stepLenth) > 900 ? (this.CloneRampTableSetting.Count * stepLenth) : 900);
            if (this.CloneRampTableSetting.Count < 9)
            {
                this.BlackPanel.Location = new Point(0, this.BlackPanel.Location.Y);
            }
            // The scroll maximum is the panel width plus 100, and hScrollBar1_Scroll treats
            // Maximum - 100 as the furthest position. With a 1200 width, that position is 1200,
            // which puts BlackPanel at 900 - 1200 = -300 and shows the chart's right end.
            this.hScrollBar1.Maximum = Convert.ToInt32((CloneRampTableSetting.Count * stepLenth) > 900 ? (this.CloneRampTableSetting.Count * stepLenth) : 900) + 100;

            // A single arrow or page click then moves the view by exactly one step.
            if (this.hScrollBar1.Maximum > 900)
            {
                this.hScrollBar1.SmallChange = 100;
                this.hScrollBar1.LargeChange = 100;
            }
           
            this.previewChart.Size = new Size(this.BlackPanel.Width, this.BlackPanel.Height);
            // Setting the axis maximum to the panel width keeps one X unit per pixel, so point X
            // values and panel offsets can be compared directly.
            this.previewChart.ChartAreas["ChartArea"].AxisX.Maximum = this.BlackPanel.Width;
            this.previewChart.ChartAreas["ChartArea"].AxisX.Interval = 100;
            this.previewChart.ChartAreas["ChartArea"].AxisX.MajorGrid.Interval = 100;

            // The scroll bar is only shown when the chain has more than the nine steps that fit in
            // the view; otherwise the offset is reset to 0.
            if (CloneRampTableSetting.Count > 9)
            {
                this.hScrollBar1.Visible = true;
            }
            else
            {
                this.hScrollBar1.Maximum = Convert.ToInt32((CloneRampTableSetting.Count  * stepLenth) > 900 ? (this.CloneRampTableSetting.Count * stepLenth) : 900) + 100;
                this.scrollMinmumView = 0;
                this.hScrollBar1.Visible = false;
            }
            this.CreateStepLabel(steps, nextStepNumber);
            foreach (KeyValuePair<int, ARAMPPreviewData> tuple in this.CloneRampTableSetting)
            {
                ARAMPPreviewData rampSetting = new ARAMPPreviewData();
                rampSetting = tuple.Value;
                // nextStepNumber is reassigned on every step, so after the loop it holds the last
                // step's NextStepNo for the caller.
                nextStepNumber = rampSetting.NextStepNo;
                double accTime = rampSetting.FreqChangeTime;
                int nextStepLength = (this.stepPlotted + 1) * 1;
                nextStepFrequency = rampSetting.SteadyPulsFreq;
                
                // Operation mode 1 plots ten times the stored frequency, matching the tenfold axis
                // limit that UpdateHz allows in that mode.
                if (this.OperationMode.Equals(1))
                {
                    nextStepFrequency = nextStepFrequency * 10;
                }
                this.stepPlotted = this.stepPlotted + 1;
                // Starting level for a step drawn from an empty series or after a direction
                // change. It is 100 in mode 0, or one below the frequency when that is under 101
                // (60 gives 59), and 199 in mode 1.
                var freqValueInitialY = 100.0;
                if (this.OperationMode.Equals(1))
                {
                    freqValueInitialY = 199;
                }
                if (rampSetting.SteadyPulsFreq < 101)
                {
                    if (this.OperationMode.Equals(0))
                    {
                        freqValueInitialY = rampSetting.SteadyPulsFreq - 1;
                    }
                }
                double freqValueLastY = 100.0;
                if (this.OperationMode.Equals(1))
                {
                    freqValueLastY = 199;
                }
                if (rampSetting.SteadyPulsFreq < 101)
                {
                    if (this.OperationMode.Equals(0))
                    {
                        freqValueLastY = rampSetting.SteadyPulsFreq - 1;
                    }
                }
                var DwellTimeDT = rampSetting.PresetValue;
                double freqValueLastX = 0.0;
                // With points already in the series, the step starts at the last point's X. It
                // keeps the last Y when both directions are forward or reversing is off, and also
                // when both are reverse; after a direction change with reversing on, Y falls back
                // to the small starting level set above.
                if (this.previewChart.Series["ARAMPSeries"].Points.Count > 0)
                {
                    freqValueLastX = this.previewChart.Series["ARAMPSeries"].Points[this.previewChart.Series["ARAMPSeries"].Points.Count - 1].XValue;
                    if (rampSetting.ControlDirection.Equals(0) && rampSetting.ControlDirection.Equals(rampSetting.PreviousControlDirection) || !this.IsReversibleEnable)
                    {
                        freqValueLastY = this.previewChart.Series["ARAMPSeries"].Points[this.previewChart.Series["ARAMPSeries"].Points.Count - 1].YValues[0];
                    }
                    else if (rampSetting.ControlDirection.Equals(rampSetting.PreviousControlDirection))
                    {
                        freqValueLastY = this.previewChart.Series["ARAMPSeries"].Points[this.previewChart.Series["ARAMPSeries"].Points.Count - 1].YValues[0];
                        freqValueLastX = this.previewChart.Series["ARAMPSeries"].Points[this.previewChart.Series["ARAMPSeries"].Points.Count - 1].XValue;
                    }
                }
                // End of this step's slot; for example, the third step ends at X 300.
                nextStepLength = steps * stepLenth;
                // ignoreFirstPulse is PresetValue divided by the rise from the starting level,
                // minus FreqChangeTime / 1000 / 2. For example, PresetValue 1000, a 5000 Hz target
                // in mode 0 and FreqChangeTime 200 give 1000 / 4900 - 0.1 ≈ 0.104.
                ignoreFirstPulse = DwellTimeDT / (nextStepFrequency - freqValueInitialY) - accTime / 1000 / 2;
                // accTime becomes the horizontal width of the ramp inside the slot. It is 100 when
                // ignoreFirstPulse is 0 or less; otherwise it is 100 - ignoreFirstPulse × 10, with
                // a floor of 10 once ignoreFirstPulse reaches 9. The example above gives 100 -
                // 1.04 = 98.96.
                if (ignoreFirstPulse > 0)
                {
                    if ((nextStepLength - (((ignoreFirstPulse * 10) + (nextStepLength - 100)))) <= 10)
                    {
                        accTime = (nextStepLength / steps) * 0.1;
                    }
                    else if (ignoreFirstPulse > 100)
                    {
                        accTime = Math.Abs(1000 - (ignoreFirstPulse * 10));
                    }
                    else
                    {
                        accTime = Math.Abs(100 - (ignoreFirstPulse * 10));
                    }
                }
                else
                {
                    accTime = 100;
                }

                // Direction 1 with reversing on mirrors both the start level and the target below
                // the axis; otherwise the start level is forced positive.
                if (rampSetting.ControlDirection.Equals(1) && this.IsReversibleEnable)
                {
                    freqValueLastY = Math.Abs(freqValueLastY) * -1;
                    nextStepFrequency = Math.Abs(nextStepFrequency) * -1;
                }
                else
                {
                    freqValueLastY = Math.Abs(freqValueLastY);
                }
                // With AcceDecControl 0 the ramp starts at the slot start and ends accTime units
                // later. With 1 it ends at the slot end and starts accTime units before it, so the
                // line first holds the previous level and ramps last.
                var valueAddY = nextStepFrequency;
                double valueAddX = freqValueLastX + accTime;
                if (rampSetting.AcceDecControl.Equals(1))
                {
                   valueAddX = nextStepLength - accTime;
                   valueAddY = nextStepFrequency;
                    if (this.previewChart.Series["ARAMPSeries"].Points.Count == 0)
                    { nextStepFrequency = freqValueLastY; }
                }

                // AcceDecControl 0 adds the start point, an extra point 2 units before the ramp
                // end when ignoreFirstPulse is 0 or less, and the ramp end at the target. With the
                // slot end added below, a first 5000 Hz step with accTime 98.96 becomes (0,100),
                // (98.96,5000), (100,5000).
                if (rampSetting.AcceDecControl.Equals(0))
                {
                    this.previewChart.Series["ARAMPSeries"].Points.AddXY(freqValueLastX, freqValueLastY);
                    if (ignoreFirstPulse <= 0)
                    {
                        this.previewChart.Series["ARAMPSeries"].Points.AddXY(valueAddX - 2, valueAddY);
                    }
                    this.previewChart.Series["ARAMPSeries"].Points.AddXY(valueAddX, valueAddY);
                }
                else if (rampSetting.AcceDecControl.Equals(1))
                {
                    // After a direction change, or on an empty series, the start point is added
                    // too, since there is no earlier point for the held level to continue from.
                    if (this.IsReversibleEnable && !rampSetting.PreviousControlDirection.Equals(rampSetting.ControlDirection) || this.previewChart.Series["ARAMPSeries"].Points.Count == 0)
                    {
                        this.previewChart.Series["ARAMPSeries"].Points.AddXY(freqValueLastX, freqValueLastY);
                        nextStepFrequency = rampSetting.SteadyPulsFreq;
                        if (this.OperationMode.Equals(1))
                        {
                            nextStepFrequency = nextStepFrequency * 10;
                        }
                        if (rampSetting.ControlDirection.Equals(1) && this.IsReversibleEnable)
                        {
                            nextStepFrequency = Math.Abs(nextStepFrequency) * -1;
                            freqValueLastY = Math.Abs(freqValueLastY) * -1;
                        }
                        if (ignoreFirstPulse <= 0)
                        {
                            this.previewChart.Series["ARAMPSeries"].Points.AddXY(valueAddX - 2, freqValueLastY);
                        }
                        this.previewChart.Series["ARAMPSeries"].Points.AddXY(valueAddX, freqValueLastY);
                    }
                    else
                    {
                        if (ignoreFirstPulse <= 0)
                        {
                            this.previewChart.Series["ARAMPSeries"].Points.AddXY(valueAddX - 2, freqValueLastY);
                        }
                        this.previewChart.Series["ARAMPSeries"].Points.AddXY(valueAddX, freqValueLastY);
                    }
                }
                // The target is recomputed from SteadyPulsFreq because nextStepFrequency may have
                // been replaced above. The closing point at the slot end uses it, with the same
                // tenfold and sign rules.
                nextStepFrequency = rampSetting.SteadyPulsFreq;
                if (this.OperationMode.Equals(1))
                {
                    nextStepFrequency = nextStepFrequency * 10;
                }
                if (rampSetting.ControlDirection.Equals(1) && this.IsReversibleEnable)
                {
                    nextStepFrequency = Math.Abs(nextStepFrequency) * -1;
                    freqValueLastY = Math.Abs(freqValueLastY) * -1;
                }
                if (rampSetting.AcceDecControl.Equals(1))
                {
                    // For AcceDecControl 1 the slot closes at the target frequency, reached from
                    // the held level, except for the held-level case when the direction did not
                    // change.
                    if (this.previewChart.Series["ARAMPSeries"].Points.Count == 0 || this.IsReversibleEnable && !rampSetting.PreviousControlDirection.Equals(rampSetting.ControlDirection))
                    {
                        if (!rampSetting.PreviousControlDirection.Equals(rampSetting.ControlDirection))
                        {
                            this.previewChart.Series["ARAMPSeries"].Points.AddXY(nextStepLength, nextStepFrequency);
                        }
                        else
                        {
                            this.previewChart.Series["ARAMPSeries"].Points.AddXY(nextStepLength, freqValueLastY);
                        }                            
                    }
                    else
                    {
                        this.previewChart.Series["ARAMPSeries"].Points.AddXY(nextStepLength, nextStepFrequency);
                    }
                }
                else
                {
                    this.previewChart.Series["ARAMPSeries"].Points.AddXY(nextStepLength, nextStepFrequency);
                }
                steps = steps + 1;
            }
            // After drawing, the snapshot is refreshed and the red graph is rebuilt from the
            // configured interrupt step. The two are joined only when interrupting is enabled and
            // the track bar is below its maximum; otherwise the track bar is parked at its
            // maximum, which raises ValueChanged if it moves.
            this.GenerateDefaultGraphPoints();
            this.interruptedStepNumber = this.ARAMPPreviewConfiguration.InterruptStepNo;
            if (this.InterruptedRampTableSetting != null)
            {
                this.PlotInterrupteGraph(ref this.interruptedStepNumber, 0, false);                        
            }
            this.GenerateInterruptedGraphPoints();
            if (IsInterruptEnable && trackBarInterrupt.Value >= trackBarInterrupt.Minimum && trackBarInterrupt.Value < trackBarInterrupt.Maximum)
            {
                this.ComputeIntersectedPointForInterruptedGraph();
            }
            else
            {
                trackBarInterrupt.Value = trackBarInterrupt.Maximum;
                this.previewChart.ChartAreas["ChartArea"].AxisX.MajorGrid.IntervalOffset = 0;
            }
        }

        /// <summary>
        /// Draws the interrupted chain into the red series with PlotGraph's slot, ramp and sign
        /// rules. X restarts at 0 because trackBarInterrupt_ValueChanged places the red panel at
        /// the interruption point. When isControlDirectionUpdated is true, key 1's direction and
        /// key 2's previous direction become controlDirection before drawing, so the red line can
        /// start on the side of the axis where the black line was cut. nextStepNumber names the
        /// start step and leaves as the last step's NextStepNo.
        /// </summary>
        private void PlotInterrupteGraph(ref int nextStepNumber, int controlDirection, bool isControlDirectionUpdated)
        {
            double nextStepFrequency = 0;
            int stepLenth = this.stepSpaceLength;
            double ignoreFirstPulse = 0.0;
            int steps = 1;
            int initialStepNumber = nextStepNumber;
            bool isStartAdding = false;
            this.CloneInterruptedRampTableSetting = new SortedList<int, ARAMPPreviewData>();

            this.InterrruptedChart.ChartAreas[InterruptedChartArea].AxisX.Maximum = CloneRampTableSetting.Count * stepLenth;
            
            this.InterrruptedChart.Series[InterruptedSeries].Points.Clear();
            this.previewChart.ChartAreas["ChartArea"].AxisX.MajorGrid.IntervalOffset = 0;

            // Entries are kept, with their keys, from the first one whose CurrentStepNumber equals
            // the start step onward. If no entry matches, nothing is drawn.
            foreach (var item in this.InterruptedRampTableSetting)
            {
                if (item.Value.CurrentStepNumber.Equals(initialStepNumber))
                {
                    isStartAdding = true;
                }
                if (isStartAdding)
                {
                    this.CloneInterruptedRampTableSetting.Add(item.Key, item.Value);
                }
            }     

            double values = 0;
            // The red panel and chart widths follow the red chain in the same way the black ones
            // follow theirs in PlotGraph, with 900 as the minimum.
            this.RedPanel.Width = Convert.ToInt32((this.CloneInterruptedRampTableSetting.Count * stepLenth) > 900 ? (this.CloneInterruptedRampTableSetting.Count * stepLenth) : 900);
            this.InterrruptedChart.Size = new Size(this.RedPanel.Width, this.RedPanel.Height);

            this.hScrollBar1.Maximum = Convert.ToInt32((CloneRampTableSetting.Count * stepLenth) > 900 ? (this.CloneRampTableSetting.Count * stepLenth) : 900) + 100;

            // With the track bar at its minimum, the red graph replaces the black one from X 0, so
            // the scroll range follows the red chain instead.
            if (trackBarInterrupt.Value.Equals(trackBarInterrupt.Minimum))
            {
                this.hScrollBar1.Maximum = Convert.ToInt32((this.CloneInterruptedRampTableSetting.Count * stepLenth) > 900 ? (this.CloneInterruptedRampTableSetting.Count * stepLenth) : 900) + 100;
            }            
            if (this.hScrollBar1.Maximum > 900)
            {
                this.hScrollBar1.SmallChange = 100;
                this.hScrollBar1.LargeChange = 100;
            }
            this.InterrruptedChart.Size = new Size(this.RedPanel.Width, this.RedPanel.Height);
            this.InterrruptedChart.ChartAreas[InterruptedChartArea].AxisX.Maximum = this.RedPanel.Width;

            if (trackBarInterrupt.Value.Equals(trackBarInterrupt.Minimum))
            {
                if (CloneInterruptedRampTableSetting.Count > 9)
                {                    
                    this.hScrollBar1.Visible = true;
                }
                else if(trackBarInterrupt.Value.Equals(trackBarInterrupt.Minimum))
                {
                    this.hScrollBar1.Maximum = Convert.ToInt32((this.CloneInterruptedRampTableSetting.Count * stepLenth) > 900 ? (this.CloneInterruptedRampTableSetting.Count * stepLenth) : 900) + 100;
                    this.scrollMinmumView = 0;
                }
            }
            
            // A red panel at X 900 or more lies outside the view, so the track bar is parked at
            // its maximum.
            if (this.RedPanel.Location.X >= 900)
            {
                this.trackBarInterrupt.Value = trackBarInterrupt.Maximum;
            }
           
            // An interruption past the last black point has nothing to cut, so the track bar is
            // parked at its maximum. These assignments raise ValueChanged when the value actually
            // changes.
            var interruptedX = trackBarInterrupt.Value - scrollMinmumView;
            if (this.dataPointList.ToList().Count > 0)
            {
                if (!(this.dataPointList.Last().XValue >= interruptedX))
                {
                    this.trackBarInterrupt.Value = trackBarInterrupt.Maximum;
                }
            }
            foreach (KeyValuePair<int, ARAMPPreviewData> tuple in this.CloneInterruptedRampTableSetting)
            {
                ARAMPPreviewData rampSetting = new ARAMPPreviewData();
                rampSetting = tuple.Value;

                // Keys 1 and 2 are the first two steps of the red chain as CreatePreviewChart
                // numbered them.
                if (isControlDirectionUpdated)
                {
                    if (tuple.Key.Equals(1))
                    {
                        rampSetting.ControlDirection = controlDirection;
                    }
                }
                if (isControlDirectionUpdated)
                {
                    if (tuple.Key.Equals(2))
                    {
                        rampSetting.PreviousControlDirection = controlDirection;
                    }
                }
                
                nextStepNumber = rampSetting.NextStepNo;
                double accTime = rampSetting.FreqChangeTime;
                int nextStepLength = (this.stepPlotted + 1) * 1;
                nextStepFrequency = rampSetting.SteadyPulsFreq;
                if (this.OperationMode.Equals(1))
                {
                    nextStepFrequency = nextStepFrequency * 10;
                }
                this.stepPlotted = this.stepPlotted + 1;
                var freqValueInitialY = 100.0;
                if (this.OperationMode.Equals(1))
                {
                    freqValueInitialY = 199;
                }
                if (rampSetting.SteadyPulsFreq < 101)
                {
                    if (this.OperationMode.Equals(0))
                    {
                        freqValueInitialY = rampSetting.SteadyPulsFreq - 1;
                    }
                }
                double freqValueLastY = 100.0;
                if (this.OperationMode.Equals(1))
                {
                    freqValueLastY = 199;
                }
                if (rampSetting.SteadyPulsFreq < 101)
                {
                    if (this.OperationMode.Equals(0))
                    {
                        freqValueLastY = rampSetting.SteadyPulsFreq - 1;
                    }
                }
                var DwellTimeDT = rampSetting.PresetValue;

                if (this.InterrruptedChart.Series[InterruptedSeries].Points.Count > 0)
                {
                    values = this.InterrruptedChart.Series[InterruptedSeries].Points[InterrruptedChart.Series[InterruptedSeries].Points.Count - 1].XValue;
                    if (rampSetting.ControlDirection.Equals(0) && rampSetting.ControlDirection.Equals(rampSetting.PreviousControlDirection) || !IsReversibleEnable)
                    {
                        freqValueLastY = this.InterrruptedChart.Series[InterruptedSeries].Points[InterrruptedChart.Series[InterruptedSeries].Points.Count - 1].YValues[0];
                    }
                    else if(rampSetting.ControlDirection.Equals(rampSetting.PreviousControlDirection))
                    {
                        freqValueLastY = this.InterrruptedChart.Series[InterruptedSeries].Points[InterrruptedChart.Series[InterruptedSeries].Points.Count - 1].YValues[0];
                        values = this.InterrruptedChart.Series[InterruptedSeries].Points[InterrruptedChart.Series[InterruptedSeries].Points.Count - 1].XValue;
                    }

                }

                // actualValue and nextStepLength both hold the slot end, for example 200 for the
                // second red step, while values carries the previous point's X as freqValueLastX
                // does in PlotGraph.
                double actualValue = nextStepLength = steps * stepLenth;
                ignoreFirstPulse = DwellTimeDT / (nextStepFrequency - freqValueInitialY) - accTime / 1000 / 2;
                if (ignoreFirstPulse > 0)
                {
                    if ((nextStepLength - (((ignoreFirstPulse * 10) + (nextStepLength - 100)))) <= 10)
                    {
                        accTime = (nextStepLength / steps) * 0.1;
                    }
                    else if (ignoreFirstPulse > 100)
                    {
                        accTime = Math.Abs(1000 - (ignoreFirstPulse * 10));
                    }
                    else
                    {
                        accTime = Math.Abs(100 - (ignoreFirstPulse * 10));
                    }
                }
                else
                {
                    accTime = 100;
                }

                if (rampSetting.ControlDirection.Equals(1) && this.IsReversibleEnable)
                {
                    freqValueLastY = Math.Abs(freqValueLastY) * -1;
                    nextStepFrequency = Math.Abs(nextStepFrequency) * -1;
                }
                else
                {
                    freqValueLastY = Math.Abs(freqValueLastY);
                }
                var valueAddY = nextStepFrequency;
                double valueAddX = 0;
                valueAddX = values + accTime;
                if (rampSetting.AcceDecControl.Equals(1))
                {
                    valueAddX = actualValue - accTime;
                    valueAddY = nextStepFrequency;
                    if (this.InterrruptedChart.Series[InterruptedSeries].Points.Count == 0)
                    { nextStepFrequency = freqValueLastY; }
                }

                if (rampSetting.AcceDecControl.Equals(0))
                {
                    this.InterrruptedChart.Series[InterruptedSeries].Points.AddXY(values, freqValueLastY);
                    if (ignoreFirstPulse <= 0)
                    {
                        this.InterrruptedChart.Series[InterruptedSeries].Points.AddXY(valueAddX - 2, valueAddY);
                    }
                    this.InterrruptedChart.Series[InterruptedSeries].Points.AddXY(valueAddX,  valueAddY);
                }
                else if (rampSetting.AcceDecControl.Equals(1))
                {
                    if (this.IsReversibleEnable && !rampSetting.PreviousControlDirection.Equals(rampSetting.ControlDirection) || this.InterrruptedChart.Series[InterruptedSeries].Points.Count == 0)
                    {
                        this.InterrruptedChart.Series[InterruptedSeries].Points.AddXY(values, freqValueLastY);
                        nextStepFrequency = rampSetting.SteadyPulsFreq;
                        if (this.OperationMode.Equals(1))
                        {
                            nextStepFrequency = nextStepFrequency * 10;
                        }
                        if (rampSetting.ControlDirection.Equals(1) && this.IsReversibleEnable)
                        {
                            nextStepFrequency = Math.Abs(nextStepFrequency) * -1;
                            freqValueLastY = Math.Abs(freqValueLastY) * -1;
                        }
                        if (ignoreFirstPulse <= 0)
                        {
                            this.InterrruptedChart.Series[InterruptedSeries].Points.AddXY(valueAddX - 2,  freqValueLastY);
                        }
                        this.InterrruptedChart.Series[InterruptedSeries].Points.AddXY(valueAddX,  freqValueLastY);
                    }
                    else
                    {
                        if (ignoreFirstPulse <= 0)
                        {
                            this.InterrruptedChart.Series[InterruptedSeries].Points.AddXY(valueAddX - 2,  freqValueLastY);
                        }
                        this.InterrruptedChart.Series[InterruptedSeries].Points.AddXY(valueAddX, freqValueLastY);
                    }
                }
                nextStepFrequency = rampSetting.SteadyPulsFreq;
                if (this.OperationMode.Equals(1))
                {
                    nextStepFrequency = nextStepFrequency * 10;
                }
                if (rampSetting.ControlDirection.Equals(1) && this.IsReversibleEnable)
                {
                    nextStepFrequency = Math.Abs(nextStepFrequency) * -1;
                    freqValueLastY = Math.Abs(freqValueLastY) * -1;
                }
                if (rampSetting.AcceDecControl.Equals(1))
                {
                    if (this.InterrruptedChart.Series[InterruptedSeries].Points.Count == 0 || this.IsReversibleEnable && !rampSetting.PreviousControlDirection.Equals(rampSetting.ControlDirection))
                    {
                        if (!rampSetting.PreviousControlDirection.Equals(rampSetting.ControlDirection))
                        {
                            this.InterrruptedChart.Series[InterruptedSeries].Points.AddXY(actualValue, nextStepFrequency);
                        }
                        else
                        {
                            this.InterrruptedChart.Series[InterruptedSeries].Points.AddXY(actualValue, freqValueLastY);
                        }
                        
                    }
                    else
                    {
                        this.InterrruptedChart.Series[InterruptedSeries].Points.AddXY(actualValue, nextStepFrequency);
                    }
                }
                else
                {
                    this.InterrruptedChart.Series[InterruptedSeries].Points.AddXY(actualValue, nextStepFrequency);
                }
                steps = steps + 1;
            }
           
        }

        /// <summary>
        /// Copies black series points into dataPointList. scrollMinmumView is zero or negative
        /// wherever this class sets it, so the threshold scrollMinmumView - 900 is -900 or lower,
        /// and every point, whose X starts at 0, is copied.
        /// </summary>
        private void GenerateDefaultGraphPoints()
        {
            dataPointList.Clear();
            foreach (var point in this.previewChart.Series["ARAMPSeries"].Points)
            {
                if (point.XValue >= this.scrollMinmumView - 900 || this.scrollMinmumView.Equals(900))
                {
                    dataPointList.Add(point);
                }
            }
        }

        private void GenerateInterruptedGraphPoints()
        {
            // Rebuilds the working copy from every red series point, in series order.
            interruotedDataPointList.Clear();
            foreach (var point in this.InterrruptedChart.Series[InterruptedSeries].Points)
            {
                interruotedDataPointList.Add(point);
            }
        }

        /// <summary>
        /// Fills up to nine step labels from left to right with the entries of
        /// CloneRampTableSetting whose key is at least initialStepNumber. Each label shows the
        /// localized prefix and the step's CurrentStepNumber. For example, initialStepNumber 4 with
        /// 12 entries labels keys 4 to 12, while 0 or 1 labels keys 1 to 9.
        /// </summary>
        private void CreateStepLabel(int stepNo, int initialStepNumber)
        {
            var initialStep = 1;
            var endStep = 9;
            // All labels are cleared first, so text left from a longer chain does not remain.
            this.ClearStepLabel();     
            foreach (KeyValuePair<int, ARAMPPreviewData> tuple in CloneRampTableSetting)
            {
                ARAMPPreviewData rampSetting = new ARAMPPreviewData();
                rampSetting = tuple.Value;
                Steps stepsEnum;
                // The slot counter runs from 1 to 9 and is cast to Steps for AddTablePanel; once
                // it passes 9, later entries get no label.
                stepsEnum = (Steps)initialStep;
                if (tuple.Key >= initialStepNumber && endStep >= initialStep)
                {
                    this.AddTablePanel(rampSetting.CurrentStepNumber, stepsEnum);
                    initialStep = initialStep + 1;
                }
            }
        }

        /// <summary>
        /// Joins the red graph to the black one at the track bar. It finds the black points just
        /// left and right of the interruption X and intersects that segment with a vertical line
        /// there to get the frequency at the cut. It replots the red chain when that frequency's
        /// sign disagrees with the red chain's first direction and reversing is on. Finally it
        /// rewrites the first points of the red series so the red line starts from that frequency.
        /// </summary>
        private void ComputeIntersectedPointForInterruptedGraph()
        {
            double value = 0.0;
            double result = 0.0;
            Line lineInterruptedY = new Line();
            Line line = new Line();
            // The track bar position becomes a chart X by removing the scroll offset: track bar
            // 250 with offset -300 gives 550.
            int interruptedXValue = this.trackBarInterrupt.Value - this.scrollMinmumView;
            Point ptIntersection = new Point(0, 0);
            if (CloneInterruptedRampTableSetting.Count > 0)
            {
                ARAMPPreviewData rampSetting = new ARAMPPreviewData();
                rampSetting = this.CloneInterruptedRampTableSetting.First().Value;

                // Nothing is joined when either point list is empty.
                if (!this.interruotedDataPointList.Count.Equals(0))
                {
                    if (this.dataPointList.Count.Equals(0))
                    {
                        return;
                    }
                    if (this.dataPointList.Count > 0)
                    {
                        var stepPreviousPoint = new DataPoint();
                        var stepNextPoint = new DataPoint();

                        // These are the nearest black points at or before and at or after the
                        // interruption. A side with no point keeps a new DataPoint, whose XValue
                        // is 0.
                        if (this.dataPointList.Where(a => a.XValue <= interruptedXValue).ToList().Count > 0)
                        {
                            stepPreviousPoint = this.dataPointList.Where(a => a.XValue <= interruptedXValue).Last();
                        }
                        if (this.dataPointList.Where(a => a.XValue >= interruptedXValue).ToList().Count > 0)
                        {
                            stepNextPoint = this.dataPointList.Where(a => a.XValue >= interruptedXValue).First();
                        }
                        
                        // The previous X can exceed the next X only when no black point lies at or
                        // after the interruption, because the next point then has X 0. The red
                        // panel and track bar are then parked at the track bar's maximum.
                        if (stepPreviousPoint.XValue > stepNextPoint.XValue)
                        {
                            this.RedPanel.Location = new Point(this.trackBarInterrupt.Maximum, this.RedPanel.Location.Y);
                            this.trackBarInterrupt.Value = this.trackBarInterrupt.Maximum;
                            return;
                        }
                        // The vertical line must span every Y of the segment, so its half-height
                        // is the largest of the entered maximum and both point magnitudes; for
                        // example, maximum 10000 with a point at -12000 gives ±12000.
                        var maxFreq = Convert.ToDouble(this.numericUpDownMaxFeq.Value);
                        if (maxFreq < Math.Abs(stepPreviousPoint.YValues[0]) || maxFreq < Math.Abs(stepNextPoint.YValues[0]))
                        {
                            maxFreq = Math.Abs(stepPreviousPoint.YValues[0]) < Math.Abs(stepNextPoint.YValues[0]) ? Math.Abs(stepNextPoint.YValues[0]) : Math.Abs(stepPreviousPoint.YValues[0]);
                        }

                        line = new Line { X1 = stepPreviousPoint.XValue, Y1 = stepPreviousPoint.YValues[0], X2 = stepNextPoint.XValue, Y2 = stepNextPoint.YValues[0] };
                        lineInterruptedY = new Line { X1 = interruptedXValue, Y1 = maxFreq, X2 = interruptedXValue, Y2 = -maxFreq };

                    }
                    // The intersection Y is the frequency at the cut, truncated to an integer by
                    // Point. Without an intersection, or when it lands exactly on (0,0), the
                    // previous point's Y is used. For example, segment (0,100)-(100,5100) cut at X
                    // 40 gives 2100.
                    DoLinesIntersect(line, lineInterruptedY, ref ptIntersection);
                    result = value;
                    if (!ptIntersection.Equals(new Point(0, 0)))
                    {
                        result = ptIntersection.Y;
                    }
                    else
                    {
                        result = line.Y1;
                    }

                    // A negative frequency means the black line is in reverse at the cut, so the
                    // red chain should start in direction 1.
                    int controlDirection = rampSetting.ControlDirection;
                    controlDirection = result < 0 ? 1 : 0;
                    int cuurentStep = rampSetting.CurrentStepNumber;
                    // At X 0 the red chain is replotted with the direction CreatePreviewChart
                    // recorded for its first step.
                    if (interruptedXValue.Equals(0))
                    {
                        if (this.InterruptedRampTableSetting.Count > 0)
                        {
                            controlDirection = this.InterruptedControlDirection;
                            this.PlotInterrupteGraph(ref cuurentStep, controlDirection, true);
                        }
                    }
                    // PlotInterrupteGraph overwrote cuurentStep with a NextStepNo, so it is reset
                    // to the first red step before any further replot.
                    if (!cuurentStep.Equals(rampSetting.CurrentStepNumber))
                    {
                        cuurentStep = rampSetting.CurrentStepNumber;
                    }
                    // When the cut frequency and the red chain's first direction have opposite
                    // signs and reversing is on, the red chain is replotted to start in the
                    // direction the sign implies.
                    if (result < 0 && rampSetting.ControlDirection.Equals(0) || result > 0 && rampSetting.ControlDirection.Equals(1))
                    {
                        if (this.IsReversibleEnable)
                        {
                            this.PlotInterrupteGraph(ref cuurentStep, controlDirection, true);
                        }
                    }
                    

                    // Only red points in the first step slot (X up to 100) are rewritten, and only
                    // one point is kept for each distinct X.
                    var interruotedDataPointList1 = this.interruotedDataPointList.Where(a => a.XValue <= 100);
                    interruotedDataPointList1 = interruotedDataPointList1.GroupBy(a => a.XValue).Select(y => y.First());
                    List<DataPoint> interuptedPointList = new List<DataPoint>();
                    for (int p = 0; p < interruotedDataPointList1.ToList().Count; p++)
                    {
                        var xValue = interruotedDataPointList1.ToArray()[p].XValue;
                        var lastXValue = interruotedDataPointList1.ToArray()[interruotedDataPointList1.ToList().Count - 1].XValue;
                        var lastYValue = interruotedDataPointList1.ToArray()[interruotedDataPointList1.ToList().Count - 1].YValues[0];
                        lastYValue = Math.Abs(lastYValue);
                        // Away from X 0 the sign of the slot's end level follows the cut
                        // frequency. At X 0 the red chain's recorded first direction decides it
                        // when reversing is on.
                        if (!interruptedXValue.Equals(0))
                        {
                            controlDirection = result < 0 ? 1 : 0;
                            if (controlDirection.Equals(1))
                            {
                                lastYValue = Math.Abs(lastYValue) * -1;
                            }                        
                        }
                        else if (this.InterruptedControlDirection.Equals(1) && this.IsReversibleEnable)
                        {
                            result = Math.Abs(result) * -1;
                            lastYValue = Math.Abs(lastYValue) * -1;
                        }
                        switch (p)
                        {
                            // The first point takes the cut frequency. A frequency of exactly 0 is
                            // replaced by the usual starting level (100, 199 in mode 1, or the
                            // frequency minus 1 below 101), negated for direction 1 with reversing
                            // on.
                            case 0:
                                if (result.Equals(0))
                                {
                                    double value1 = 100.0;
                                    if (this.OperationMode.Equals(1))
                                    {
                                        value1 = 199;
                                    }
                                    if (rampSetting.SteadyPulsFreq < 101)
                                    {
                                        if (this.OperationMode.Equals(0))
                                        {
                                            value1 = rampSetting.SteadyPulsFreq - 1;
                                        }
                                    }
                                    if (controlDirection.Equals(1) && this.IsReversibleEnable)
                                    {
                                        value1 = Math.Abs(value1) * -1;
                                    }                                
                                    interuptedPointList.Add(new DataPoint(xValue, value1));
                                    result = value1;
                                }
                                else
                                {
                                    interuptedPointList.Add(new DataPoint(xValue,  result));
                                }
                                break;
                            // The second point either holds the cut frequency (AcceDecControl 1,
                            // ramp at the slot end) or is already at the slot's final level, and a
                            // third point repeats the slot's last point. Later distinct X values
                            // are left alone. A red slot (0,100), (98.96,5000), (100,5000) cut at
                            // 2100 becomes (0,2100), (98.96,5000), (100,5000).
                            case 1:
                                if (rampSetting.AcceDecControl.Equals(1))
                                {
                                    interuptedPointList.Add(new DataPoint(xValue, result));
                                }
                                else
                                {
                                    interuptedPointList.Add(new DataPoint(xValue, lastYValue));
                                }
                                interuptedPointList.Add(new DataPoint(lastXValue, lastYValue));
                                break;
                            default:
                                break;
                        }
                    }                
                    
                    // The new points replace the same leading positions in both the working list
                    // and the series, so the red line keeps all its later points.
                    for (var i1 = 0; interuptedPointList.Count > i1; i1++)
                    {                    
                        this.interruotedDataPointList.RemoveAt(i1);
                        this.interruotedDataPointList.Insert(i1, interuptedPointList[i1]);
                        if (this.InterrruptedChart.Series[InterruptedSeries].Points.Count > 0)
                        {
                            this.InterrruptedChart.Series[InterruptedSeries].Points.RemoveAt(i1);
                            this.InterrruptedChart.Series[InterruptedSeries].Points.Insert(i1, interuptedPointList[i1]);
                        }                    
                    }
                }
            }
            this.RedPanel.Invalidate();
            this.BlackPanel.Invalidate();
            this.previewChart.Invalidate();
            this.InterrruptedChart.Invalidate();
        }

        /// <summary>
        /// Finds where two segments cross using the parametric form. a is the position along L1 and
        /// b along L2, each running from 0 at the first end to 1 at the second; the segments meet
        /// only when both lie in 0 to 1. The crossing is computed along L1 and truncated to
        /// integers. For example, L1 (0,100)-(100,5100) and L2 (40,10000)-(40,-10000) give denom
        /// -2000000, a 0.4, b 0.395 and the point (40,2100).
        /// </summary>
        public static bool DoLinesIntersect(Line L1, Line L2, ref Point ptIntersection)
        {
            double denom = (L2.Y2 - L2.Y1) * (L1.X2 - L1.X1) - (L2.X2 - L2.X1) * (L1.Y2 - L1.Y1);
            double numer = (L2.X2 - L2.X1) * (L1.Y1 - L2.Y1) - (L2.Y2 - L2.Y1) * (L1.X1 - L2.X1);
            double numer2 = (L1.X2 - L1.X1) * (L1.Y1 - L2.Y1) - (L1.Y2 - L1.Y1) * (L1.X1 - L2.X1);

            // parallel or coincident lines
            if (denom == 0)
            {
                return false;
            }
            double a = numer / denom;
            double b = numer2 / denom;

            if (a >= 0 && a <= 1 && b >= 0 && b <= 1)
            {
                ptIntersection.X = (int)(L1.X1 + a * (L1.X2 - L1.X1));
                ptIntersection.Y = (int)(L1.Y1 + a * (L1.Y2 - L1.Y1));
                return true;
            }

            // segments do not intersect
            return false;
        }

        /// <summary>
        /// to clear all step lables
        /// </summary>
        private void ClearStepLabel()
        {
            this.lblStep1.Text = string.Empty;
            this.lblStep2.Text = string.Empty;
            this.lblStep3.Text = string.Empty;
            this.lblStep4.Text = string.Empty;
            this.lblStep5.Text = string.Empty;
            this.lblStep6.Text = string.Empty;
            this.lblStep7.Text = string.Empty;
            this.lblStep8.Text = string.Empty;
            this.lblStep9.Text = string.Empty;
        }
        /// <summary>
        /// Performs one step of a chain walk. When nextStepNumber is in stepDataList, it appends an
        /// ARAMPPreviewData copy of that step under selectedStepNo and advances nextStepNumber to
        /// the step's NextStepNo. An empty stepDataList appends an entry holding only the step
        /// number and returns null. A missing step appends nothing, leaves nextStepNumber unchanged
        /// and returns a new RampTableSetting. SortedList.Add throws on a repeated key, so each
        /// call needs a new selectedStepNo.
        /// </summary>
        private RampTableSetting GetPreviewSettingData(SortedList<int, RampTableSetting> stepDataList, ref int nextStepNumber, int selectedStepNo, ref SortedList<int, ARAMPPreviewData> CloneRampTableSetting1)
        {
            RampTableSetting rampTable = new RampTableSetting();
            ARAMPPreviewData ARAMPPreviewData = new ARAMPPreviewData();
            if (stepDataList.ContainsKey(nextStepNumber) || stepDataList.Count == 0)
            {
                ARAMPPreviewData.CurrentStepNumber = nextStepNumber;

                stepDataList.TryGetValue(nextStepNumber, out rampTable);

                if (rampTable != null)
                {
                    nextStepNumber = rampTable.NextStepNo;
                }
                if (rampTable != null)
                {
                    // PreviousControlDirection is the last collected step's direction. For the
                    // first step it is the direction of the highest-keyed step linking to it, else
                    // its own; for example, start step 5 reached from step 3 in direction 1 gets
                    // 1.
                    if (CloneRampTableSetting1.Count > 0)
                    {
                        ARAMPPreviewData.PreviousControlDirection = CloneRampTableSetting1.Values[CloneRampTableSetting1.Count - 1].ControlDirection;
                    }
                    else
                    {
                        var sameStep = stepDataList.Where(a => a.Value.NextStepNo.Equals(ARAMPPreviewData.CurrentStepNumber));
                        if (sameStep.ToList().Count > 0)
                        {
                            ARAMPPreviewData.PreviousControlDirection = sameStep.ToList().Last().Value.ControlDirection;
                        }
                        else { ARAMPPreviewData.PreviousControlDirection = rampTable.ControlDirection; }
                    }
                    ARAMPPreviewData.AcceDecControl = rampTable.AcceDecControl;
                    ARAMPPreviewData.ControlDirection = rampTable.ControlDirection;
                    ARAMPPreviewData.FreqChangeTime = rampTable.FreqChangeTime;
                    ARAMPPreviewData.NextStepNo = rampTable.NextStepNo;
                    ARAMPPreviewData.PresetValue = rampTable.PresetValue;
                    ARAMPPreviewData.SteadyPulsFreq = rampTable.SteadyPulsFreq;
                }
                CloneRampTableSetting1.Add(selectedStepNo, ARAMPPreviewData);
            }
            return rampTable;
        }

        /// <summary>
        /// Writes the prefix and step number into the label for the given slot; values outside
        /// Step1 to Step9 change nothing.
        /// </summary>
        private void AddTablePanel(int stepNumber, Steps step)
        {
            switch (step)
            {
                case Steps.Step1:
                    this.lblStep1.Text = stepDisplay + stepNumber.ToString();
                    break;
                case Steps.Step2:
                    this.lblStep2.Text = stepDisplay + stepNumber.ToString();
                    break;
                case Steps.Step3:
                    this.lblStep3.Text = stepDisplay + stepNumber.ToString();
                    break;
                case Steps.Step4:
                    this.lblStep4.Text = stepDisplay + stepNumber.ToString();
                    break;
                case Steps.Step5:
                    this.lblStep5.Text = stepDisplay + stepNumber.ToString();
                    break;
                case Steps.Step6:
                    this.lblStep6.Text = stepDisplay + stepNumber.ToString();
                    break;
                case Steps.Step7:
                    this.lblStep7.Text = stepDisplay + stepNumber.ToString();
                    break;
                case Steps.Step8:
                    this.lblStep8.Text = stepDisplay + stepNumber.ToString();
                    break;
                case Steps.Step9:
                    this.lblStep9.Text = stepDisplay + stepNumber.ToString();
                    break;
                default:
                    break;
            }
        }   
        
        public override void Refresh()
        {
           
            base.Refresh();
        }

        /// <summary>
        /// On a new maximum, the table is reloaded from ARAMPPreviewConfiguration and both charts
        /// get the symmetric ±value axis. Both axis labels show the value, and everything is
        /// rebuilt with the drawn-step counter restarted at 0. A lowered Maximum in UpdateHz or
        /// KeyUp can also raise this event.
        /// </summary>
        private void numericUpDownMaxFeq_ValueChanged(object sender, EventArgs e)
        {
            if (this.numericUpDownMaxFeq.Value > 0)
            {
                this.PreviewSettingData = this.ARAMPPreviewConfiguration.GetRampTableSettingList();
                this.previewChart.ChartAreas["ChartArea"].AxisY.Minimum = -Convert.ToDouble(numericUpDownMaxFeq.Value);
                this.previewChart.ChartAreas["ChartArea"].AxisY.Maximum = Convert.ToDouble(numericUpDownMaxFeq.Value);
                this.previewChart.ChartAreas["ChartArea"].AxisY.Interval = Convert.ToDouble(this.numericUpDownMaxFeq.Value);
                this.InterrruptedChart.ChartAreas[InterruptedChartArea].AxisY.Minimum = -Convert.ToDouble(numericUpDownMaxFeq.Value);
                this.InterrruptedChart.ChartAreas[InterruptedChartArea].AxisY.Maximum = Convert.ToDouble(numericUpDownMaxFeq.Value);
                this.InterrruptedChart.ChartAreas[InterruptedChartArea].AxisY.Interval = Convert.ToDouble(this.numericUpDownMaxFeq.Value);
                // Both labels show only the magnitude, such as "10000 Hz", even though the bottom
                // of the axis is -value.
                this.lblBottomYAxis.Text = Convert.ToDouble(this.numericUpDownMaxFeq.Value).ToString() + " Hz";
                this.lblTopYAxis.Text = Convert.ToDouble(this.numericUpDownMaxFeq.Value).ToString() + " Hz";
                if (previewChart.ChartAreas["ChartArea"].AxisY.Interval == 0)
                {
                    this.previewChart.ChartAreas["ChartArea"].AxisY.IsStartedFromZero = true;
                }
                else
                {
                    this.previewChart.ChartAreas["ChartArea"].AxisY.IsStartedFromZero = false;
                }
                this.CreatePreviewChart(this.PreviewSettingData, this.NumberOfSteps, this.StartStepNumber, 0);
            }
        }

        /// <summary>
        /// Moves the interruption to the track bar position. When that position lies within the
        /// black graph, the red panel's left edge goes there, snapshots are refreshed and the red
        /// line is joined; otherwise the red panel is hidden at X 901, just right of the view. It
        /// also records whether the bar sits at either end for hScrollBar1_Scroll. Code that sets
        /// the bar during scrolling detaches this handler first.
        /// </summary>
        private void trackBarInterrupt_ValueChanged(object sender, EventArgs e)
        {
            // Update paints any pending invalid area right away, so the moves below start from a
            // drawn state.
            this.MainPanel.Update();
            // With the scroll bar minimum of 900 set in InitializeComponent, the added term is 0
            // and this is the track bar value itself.
            int interruGraphXAxis = trackBarInterrupt.Value + (this.hScrollBar1.Minimum - 900);
            if (this.dataPointList.ToList().Count > 0)
            {
                if (this.dataPointList.Last().XValue >= interruGraphXAxis)
                {
                    RedPanel.Visible = true;
                    // At the maximum the red panel stays hidden, meaning no interruption is shown.
                    if(trackBarInterrupt.Maximum.Equals(trackBarInterrupt.Value))
                    {
                        RedPanel.Visible = false;
                    }
                    this.RedPanel.Location = new Point(((TrackBar)sender).Value, 0);
                    this.interruptedStepNumber = this.ARAMPPreviewConfiguration.InterruptStepNo;
                    // With the scroll bar at its start, the offset and BlackPanel are reset to 0,
                    // so chart X equals the track bar position.
                    if (this.hScrollBar1.Value.Equals(this.hScrollBar1.Minimum))
                    {
                        this.scrollMinmumView = 0;
                        this.BlackPanel.Location = new Point(0, this.BlackPanel.Location.Y);
                    }
                    this.GenerateDefaultGraphPoints();
                    this.GenerateInterruptedGraphPoints();
                    this.InterrruptedChart.Visible = true;
                    this.ComputeIntersectedPointForInterruptedGraph();
                }
                else
                {
                    RedPanel.Visible = false;
                    RedPanel.Location = new Point(901, this.RedPanel.Location.Y);
                    if (CloneRampTableSetting.Count > 9)
                    {
                        this.hScrollBar1.Visible = true;
                    }
                    else
                    {
                        this.hScrollBar1.Maximum = Convert.ToInt32((CloneRampTableSetting.Count * stepSpaceLength) > 900 ? (this.CloneRampTableSetting.Count * stepSpaceLength) : 900) + 100;
                        this.scrollMinmumView = 0;
                        this.hScrollBar1.Visible = false;
                       
                    }
                }
            }

            this.RedPanel.Invalidate();
            this.BlackPanel.Invalidate();
            this.previewChart.Invalidate();
            this.InterrruptedChart.Invalidate();
            this.MainPanel.Refresh();
            // These flags tell hScrollBar1_Scroll whether to pin BlackPanel (bar at maximum) or
            // RedPanel (bar at minimum) at the scroll ends.
            if (trackBarInterrupt.Value.Equals(trackBarInterrupt.Minimum))
            {
                isSliderBarExtremeLeft = true;
            }
            else
            {
                isSliderBarExtremeLeft = false;
            }
            if (trackBarInterrupt.Value.Equals(trackBarInterrupt.Maximum))
            {
                isSliderBarExtremeRight = true;
            }
            else
            {
                isSliderBarExtremeRight = false;
            }
        }

        private void numericUpDownMaxFeq_KeyUp(object sender, KeyEventArgs e)
        {
            // In mode 1 the cap is raised tenfold after each key release, as UpdateHz does.
            if(this.OperationMode.Equals(1))
            {
                if(!this.numericUpDownMaxFeq.Maximum.Equals(100000))
                {
                    this.numericUpDownMaxFeq.Maximum = this.numericUpDownMaxFeq.Maximum * 10;
                }
            }

            // Once the typed text in Controls[1] has been erased, both the text and Value are set
            // to 1, the lowest value allowed.
            if(this.numericUpDownMaxFeq.Controls[1].Text.Length.Equals(0))
            {
                this.numericUpDownMaxFeq.Controls[1].Text = "1";
                this.numericUpDownMaxFeq.Value = 1;
            }
        }

        private void numericUpDownMaxFeq_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+Backspace is swallowed, so that keystroke never reaches the edit box.
            if (e.KeyCode == Keys.Back && e.Modifiers == Keys.Control)
                e.SuppressKeyPress = true;
        }

        /// <summary>
        /// Scrolls the chart panels by whole steps. The scroll value is the chart X shown at the
        /// view's right edge: 1200 puts BlackPanel at -300, showing X 300 to 1200. The method snaps
        /// the value, moves BlackPanel and RedPanel, and keeps the track bar over the red panel
        /// with its handler detached. It then stores the new offset in scrollMinmumView, relabels
        /// the steps and rejoins the red graph.
        /// </summary>
        private void hScrollBar1_Scroll(object sender, ScrollEventArgs e)
        {
            this.MainPanel.Update();
            int NumberOfSteps = 0;
            int actualValue = 0;
            int maxValueInitialStarPosition = 100;
            
            int newValueInisialStarPosition = Convert.ToInt32(e.NewValue);
            // roundedOffnumbers is NewValue rounded to the nearest 100, with halves going down:
            // 1260 gives 1300 and 1250 gives 1200. A thumb drag uses it to pick the first labelled
            // step.
            int remainderForModOperation = newValueInisialStarPosition % maxValueInitialStarPosition;
            int roundedOffnumbers = 0;
            if (remainderForModOperation > maxValueInitialStarPosition / 2)
            {
                roundedOffnumbers = (newValueInisialStarPosition - remainderForModOperation) + maxValueInitialStarPosition;
            }
            else
            {
                roundedOffnumbers = (newValueInisialStarPosition - remainderForModOperation);
            }
            // Arrow and page moves snap to a step boundary taken from OldValue: rightward to the
            // next multiple of 100 above its floor, leftward to its floor. For example, old 1050
            // with new 1150 becomes 1100, and with new 950 becomes 1000; values already on a
            // multiple of 100 are kept.
            if ( e.Type == ScrollEventType.SmallIncrement || e.Type == ScrollEventType.LargeIncrement || e.Type == ScrollEventType.SmallDecrement || e.Type == ScrollEventType.LargeDecrement)
            {
                int maxValueInitialStarPosition2 = 100;
                int newValueInisialStarPosition2 = Convert.ToInt32(e.OldValue);
                int remainderForModOperation2 = newValueInisialStarPosition2 % maxValueInitialStarPosition2;
                int roundedOffnumbers2 = 0;
                if (e.NewValue > e.OldValue)
                {
                    roundedOffnumbers2 = (newValueInisialStarPosition2 - remainderForModOperation2) + maxValueInitialStarPosition2;
                }
                else
                {
                    roundedOffnumbers2 = (newValueInisialStarPosition2 - remainderForModOperation2);
                }

                if (!(e.NewValue % 100).Equals(0))
                {
                    e.NewValue = roundedOffnumbers2;
                }


                // actualValue is the distance moved, later used to shift RedPanel by the same
                // amount. The value is capped at Maximum - 100, the position that shows the end of
                // the chart, and the distance is recomputed.
                actualValue = (e.NewValue > e.OldValue ? (e.NewValue - e.OldValue) : (e.OldValue - e.NewValue));

                if (e.NewValue > hScrollBar1.Maximum - 100)
                {
                    e.NewValue = hScrollBar1.Maximum - 100;
                     actualValue = (e.NewValue > e.OldValue ? (e.NewValue - e.OldValue) : (e.OldValue - e.NewValue));
                }
            }
            else if (e.Type == ScrollEventType.ThumbTrack)
            {
                // A drag past Maximum - 100 is ignored altogether. Other event types, such as the
                // end of a scroll, continue with the raw value and a distance of 0.
                actualValue = (e.NewValue > e.OldValue ? (e.NewValue - e.OldValue) : (e.OldValue - e.NewValue));

                if (e.NewValue > hScrollBar1.Maximum - 100)
                {
                    return;
                }

            }

            // With the track bar at its minimum the red graph fills the view, so BlackPanel is
            // left where it is.
            if (!trackBarInterrupt.Value.Equals(trackBarInterrupt.Minimum))
            {
                this.BlackPanel.Location = new Point(900- e.NewValue, this.BlackPanel.Location.Y);
            }
            if (!e.OldValue.Equals(e.NewValue))
            {
                if (e.NewValue > e.OldValue)
                {
                    #region Right     
                    // Scrolling right moves RedPanel left by the distance. Once its left edge
                    // passes 0, the track bar goes to its minimum; otherwise, unless the bar is
                    // flagged at its left end, it follows the panel's X, capped at the maximum.
                    // The handler is detached around each assignment so ValueChanged does not
                    // rebuild the red graph mid-scroll.
                    if (!this.trackBarInterrupt.Value.Equals(this.trackBarInterrupt.Minimum))
                    {
                        if (this.trackBarInterrupt.Value > this.trackBarInterrupt.Minimum && this.trackBarInterrupt.Value < this.trackBarInterrupt.Maximum)
                        {
                            this.RedPanel.Location = new Point(RedPanel.Location.X - actualValue, this.RedPanel.Location.Y);  
                            if (this.RedPanel.Location.X < 0)
                            {
                                this.trackBarInterrupt.ValueChanged -= new EventHandler(trackBarInterrupt_ValueChanged);
                                this.trackBarInterrupt.Value = trackBarInterrupt.Minimum;
                                this.trackBarInterrupt.ValueChanged += new EventHandler(trackBarInterrupt_ValueChanged);
                            }
                            else if (!isSliderBarExtremeLeft)
                            {
                                this.trackBarInterrupt.ValueChanged -= new EventHandler(trackBarInterrupt_ValueChanged);
                                this.trackBarInterrupt.Value = this.RedPanel.Location.X > trackBarInterrupt.Maximum ? trackBarInterrupt.Maximum : this.RedPanel.Location.X;  
                                this.trackBarInterrupt.ValueChanged += new EventHandler(trackBarInterrupt_ValueChanged);                                
                            }
                        }
                    }
                    else
                    {
                        // The same moves apply when the track bar already sits at its minimum.
                        this.RedPanel.Location = new Point(RedPanel.Location.X - actualValue, this.RedPanel.Location.Y);
                        if (this.RedPanel.Location.X < 0)
                        {
                            this.trackBarInterrupt.ValueChanged -= new EventHandler(trackBarInterrupt_ValueChanged);
                            this.trackBarInterrupt.Value = trackBarInterrupt.Minimum;
                            this.trackBarInterrupt.ValueChanged += new EventHandler(trackBarInterrupt_ValueChanged);
                        }
                        else if (!isSliderBarExtremeLeft)
                        {
                            this.trackBarInterrupt.ValueChanged -= new EventHandler(trackBarInterrupt_ValueChanged);
                            this.trackBarInterrupt.Value = this.RedPanel.Location.X > trackBarInterrupt.Maximum ? trackBarInterrupt.Maximum : this.RedPanel.Location.X;
                            this.trackBarInterrupt.ValueChanged += new EventHandler(trackBarInterrupt_ValueChanged);                            
                        }
                    }
                    #endregion
                }
                else
                {
                    #region Left
                    // Scrolling left moves RedPanel right by the distance, with the same track bar
                    // rules as scrolling right.
                    scrollMinmumView = scrollMinmumView - 100;
                    if (!this.trackBarInterrupt.Value.Equals(this.trackBarInterrupt.Minimum))
                    {
                        if (this.trackBarInterrupt.Value > this.trackBarInterrupt.Minimum && this.trackBarInterrupt.Value < this.trackBarInterrupt.Maximum)
                        {
                            this.RedPanel.Location = new Point(RedPanel.Location.X + actualValue, this.RedPanel.Location.Y);
                            if (this.RedPanel.Location.X < 0)
                            {
                                this.trackBarInterrupt.ValueChanged -= new EventHandler(trackBarInterrupt_ValueChanged);
                                this.trackBarInterrupt.Value = trackBarInterrupt.Minimum;
                                this.trackBarInterrupt.ValueChanged += new EventHandler(trackBarInterrupt_ValueChanged);                                
                            }
                            else if (!isSliderBarExtremeLeft)
                            {
                                this.trackBarInterrupt.ValueChanged -= new EventHandler(trackBarInterrupt_ValueChanged);
                                this.trackBarInterrupt.Value = this.RedPanel.Location.X > trackBarInterrupt.Maximum ? trackBarInterrupt.Maximum : this.RedPanel.Location.X;
                                this.trackBarInterrupt.ValueChanged += new EventHandler(trackBarInterrupt_ValueChanged);                                
                            }
                        }
                    }
                    else
                    {
                        this.RedPanel.Location = new Point(RedPanel.Location.X + actualValue, this.RedPanel.Location.Y);
                        if (this.RedPanel.Location.X < 0)
                        {
                            this.trackBarInterrupt.ValueChanged -= new EventHandler(trackBarInterrupt_ValueChanged);
                            this.trackBarInterrupt.Value = trackBarInterrupt.Minimum;
                            this.trackBarInterrupt.ValueChanged += new EventHandler(trackBarInterrupt_ValueChanged);
                        }
                        else if (!isSliderBarExtremeLeft)
                        {
                            this.trackBarInterrupt.ValueChanged -= new EventHandler(trackBarInterrupt_ValueChanged);
                            this.trackBarInterrupt.Value = this.RedPanel.Location.X > trackBarInterrupt.Maximum ? trackBarInterrupt.Maximum : this.RedPanel.Location.X;
                            this.trackBarInterrupt.ValueChanged += new EventHandler(trackBarInterrupt_ValueChanged);
                        }
                    }
                    #endregion
                }
            }
            // With no interruption shown, reaching the end pins BlackPanel at 900 - (Maximum -
            // 100), for example -300 for Maximum 1300, and returning to the minimum puts it back
            // at 0. In both cases the track bar is held at 900.
            if (isSliderBarExtremeRight && e.NewValue >= this.hScrollBar1.Maximum - 100)
            {
                this.BlackPanel.Location = new Point(900 - (this.hScrollBar1.Maximum - 100), this.RedPanel.Location.Y);   
                this.trackBarInterrupt.ValueChanged -= new EventHandler(trackBarInterrupt_ValueChanged);
                this.trackBarInterrupt.Value = 900;
                this.trackBarInterrupt.ValueChanged += new EventHandler(trackBarInterrupt_ValueChanged);                             
            }
            else if (isSliderBarExtremeRight)
            {
                if (e.NewValue.Equals(this.hScrollBar1.Minimum))
                {
                    this.BlackPanel.Location = new Point(0, this.RedPanel.Location.Y);       
                    this.trackBarInterrupt.ValueChanged -= new EventHandler(trackBarInterrupt_ValueChanged);
                    this.trackBarInterrupt.Value = 900;
                    this.trackBarInterrupt.ValueChanged += new EventHandler(trackBarInterrupt_ValueChanged);                              
                }                
            }

            // With the red graph filling the view, RedPanel is pinned in the same way and the
            // track bar is held at 0.
            if (isSliderBarExtremeLeft && this.hScrollBar1.Value >= this.hScrollBar1.Maximum - 100)
            {
                this.RedPanel.Location = new Point(900 - (this.hScrollBar1.Maximum - 100), this.RedPanel.Location.Y);                   
                this.trackBarInterrupt.ValueChanged -= new EventHandler(trackBarInterrupt_ValueChanged);
                this.trackBarInterrupt.Value = 0;
                this.trackBarInterrupt.ValueChanged += new EventHandler(trackBarInterrupt_ValueChanged);               
                
            }
            else if (isSliderBarExtremeLeft)
            {
                if (this.hScrollBar1.Value.Equals(this.hScrollBar1.Minimum))
                {
                    this.RedPanel.Location = new Point(0, this.RedPanel.Location.Y);                   
                    this.trackBarInterrupt.ValueChanged -= new EventHandler(trackBarInterrupt_ValueChanged);
                    this.trackBarInterrupt.Value = 0;
                    this.trackBarInterrupt.ValueChanged += new EventHandler(trackBarInterrupt_ValueChanged);                                       
                }                               
            }

            // The panel offset becomes the shared scroll offset that turns track bar positions
            // into chart X.
            scrollMinmumView = this.BlackPanel.Location.X;

            // While the red graph fills the view, its panel may not start right of the view's left
            // edge.
            if (isSliderBarExtremeLeft)
            {
                if (this.RedPanel.Location.X > 0)
                {
                    this.RedPanel.Location = new Point(0, this.RedPanel.Location.Y);
                }
            }

            // The local NumberOfSteps hides the property of the same name and holds the first step
            // key to label. A value of 1200 gives (1200 - 900) / 100 + 1 = 4; at 900 or less it
            // stays 0, so labelling starts from the first entry.
            var initialStepNumber = 1;
            if (roundedOffnumbers > 900)
            {
                if (e.Type.Equals(ScrollEventType.ThumbTrack))
                {
                    NumberOfSteps = ((roundedOffnumbers - 900) / 100) + 1;
                }
                else
                {
                    NumberOfSteps = ((e.NewValue - 900) / 100) + 1;
                }
            }
            this.CreateStepLabel(initialStepNumber, NumberOfSteps);

                // Snapshots are refreshed and the red line rejoined when an interruption is
                // active. Otherwise the track bar is parked at its maximum with its handler
                // detached, and the red panel is hidden at X 901.
                this.GenerateDefaultGraphPoints();
                this.GenerateInterruptedGraphPoints();
                if (IsInterruptEnable && trackBarInterrupt.Value >= trackBarInterrupt.Minimum && trackBarInterrupt.Value < trackBarInterrupt.Maximum)
                {                  
                    if(e.NewValue.Equals(hScrollBar1.Minimum))
                    {
                        this.scrollMinmumView = 0;
                    }
                    this.RedPanel.Visible = true;
                    this.ComputeIntersectedPointForInterruptedGraph();
                }
                else
                {
                    this.trackBarInterrupt.ValueChanged -= new EventHandler(trackBarInterrupt_ValueChanged);
                    trackBarInterrupt.Value = trackBarInterrupt.Maximum;
                    this.trackBarInterrupt.ValueChanged += new EventHandler(trackBarInterrupt_ValueChanged);
                    this.previewChart.ChartAreas["ChartArea"].AxisX.MajorGrid.IntervalOffset = 0;
                    this.RedPanel.Visible = false;
                    RedPanel.Location = new Point(901, this.RedPanel.Location.Y);
                }
            // Whichever chart fills the view (red when the bar is at its minimum, black when at
            // its maximum) gets its plot area moved 0.1 percent right once the value reaches two
            // thirds of Maximum, for example 1400 for Maximum 2100. In the red case the black grid
            // offset is also set to 2. Below that, or in the other case, the defaults are
            // restored.
            if (this.trackBarInterrupt.Value.Equals(this.trackBarInterrupt.Minimum))
            {
                if (e.NewValue >= this.hScrollBar1.Maximum / 1.5)
                {
                    this.InterrruptedChart.ChartAreas[InterruptedChartArea].Position.X = 0.1F;
                    this.previewChart.ChartAreas["ChartArea"].AxisX.MajorGrid.IntervalOffset = 2;
                }
                else
                {
                    this.InterrruptedChart.ChartAreas[InterruptedChartArea].Position.Width = 100F;
                    this.InterrruptedChart.ChartAreas[InterruptedChartArea].Position.X = 0;
                    this.previewChart.ChartAreas["ChartArea"].AxisX.MajorGrid.IntervalOffset = 0;
                }
            }
            else
            {
                this.InterrruptedChart.ChartAreas[InterruptedChartArea].Position.Width = 100F;
                this.InterrruptedChart.ChartAreas[InterruptedChartArea].Position.X = 0;
                this.previewChart.ChartAreas["ChartArea"].AxisX.MajorGrid.IntervalOffset = 0;
            }
            if (this.trackBarInterrupt.Value.Equals(this.trackBarInterrupt.Maximum))
            {
                if (e.NewValue >= this.hScrollBar1.Maximum / 1.5)
                {
                    this.previewChart.ChartAreas["ChartArea"].Position.X = 0.1F;
                }
                else
                {
                        this.previewChart.ChartAreas["ChartArea"].Position.Width = 100F;
                        this.previewChart.ChartAreas["ChartArea"].Position.X = 0;
                }
            }
            else
            {
                this.previewChart.ChartAreas["ChartArea"].Position.Width = 100F;
                this.previewChart.ChartAreas["ChartArea"].Position.X = 0;
            }
            // Refresh repaints the panel and its children at once, so the moved panels show their
            // new positions.
            this.MainPanel.Refresh();
        }
        
        
    }
}	
