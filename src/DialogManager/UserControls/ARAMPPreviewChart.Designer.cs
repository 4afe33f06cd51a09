namespace DialogManager.UserControls
{
    partial class ARAMPPreviewChart
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea2 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Series series2 = new System.Windows.Forms.DataVisualization.Charting.Series();
            this.grpboxPreview = new System.Windows.Forms.GroupBox();
            this.MainPanel = new System.Windows.Forms.Panel();
            this.RedPanel = new System.Windows.Forms.Panel();
            this.InterrruptedChart = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.BlackPanel = new System.Windows.Forms.Panel();
            this.previewChart = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.hScrollBar1 = new System.Windows.Forms.HScrollBar();
            this.trackBarInterrupt = new System.Windows.Forms.TrackBar();
            this.label1 = new System.Windows.Forms.Label();
            this.lblBottomYAxis = new System.Windows.Forms.Label();
            this.lblTopYAxis = new System.Windows.Forms.Label();
            this.lblStep1 = new System.Windows.Forms.Label();
            this.lblStep2 = new System.Windows.Forms.Label();
            this.lblStep3 = new System.Windows.Forms.Label();
            this.lblStep4 = new System.Windows.Forms.Label();
            this.lblStep5 = new System.Windows.Forms.Label();
            this.lblStep6 = new System.Windows.Forms.Label();
            this.lblStep7 = new System.Windows.Forms.Label();
            this.lblStep8 = new System.Windows.Forms.Label();
            this.lblStep9 = new System.Windows.Forms.Label();
            this.numericUpDownMaxFeq = new System.Windows.Forms.NumericUpDown();
            this.lblMaximum = new System.Windows.Forms.Label();
            this.grpboxPreview.SuspendLayout();
            this.MainPanel.SuspendLayout();
            this.RedPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.InterrruptedChart)).BeginInit();
            this.BlackPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.previewChart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarInterrupt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMaxFeq)).BeginInit();
            this.SuspendLayout();
            // 
            // grpboxPreview
            // 
            this.grpboxPreview.Controls.Add(this.MainPanel);
            this.grpboxPreview.Controls.Add(this.hScrollBar1);
            this.grpboxPreview.Controls.Add(this.trackBarInterrupt);
            this.grpboxPreview.Controls.Add(this.label1);
            this.grpboxPreview.Controls.Add(this.lblBottomYAxis);
            this.grpboxPreview.Controls.Add(this.lblTopYAxis);
            this.grpboxPreview.Controls.Add(this.lblStep1);
            this.grpboxPreview.Controls.Add(this.lblStep2);
            this.grpboxPreview.Controls.Add(this.lblStep3);
            this.grpboxPreview.Controls.Add(this.lblStep4);
            this.grpboxPreview.Controls.Add(this.lblStep5);
            this.grpboxPreview.Controls.Add(this.lblStep6);
            this.grpboxPreview.Controls.Add(this.lblStep7);
            this.grpboxPreview.Controls.Add(this.lblStep8);
            this.grpboxPreview.Controls.Add(this.lblStep9);
            this.grpboxPreview.Controls.Add(this.numericUpDownMaxFeq);
            this.grpboxPreview.Controls.Add(this.lblMaximum);
            this.grpboxPreview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpboxPreview.Location = new System.Drawing.Point(0, 0);
            this.grpboxPreview.Name = "grpboxPreview";
            this.grpboxPreview.Size = new System.Drawing.Size(1000, 340);
            this.grpboxPreview.TabIndex = 8;
            this.grpboxPreview.TabStop = false;
            this.grpboxPreview.Text = "Preview";
            // 
            // MainPanel
            // 
            this.MainPanel.Controls.Add(this.RedPanel);
            this.MainPanel.Controls.Add(this.BlackPanel);
            this.MainPanel.Location = new System.Drawing.Point(75, 76);
            this.MainPanel.MaximumSize = new System.Drawing.Size(901, 225);
            this.MainPanel.Name = "MainPanel";
            this.MainPanel.Size = new System.Drawing.Size(901, 225);
            this.MainPanel.TabIndex = 27;
            // 
            // RedPanel
            // 
            this.RedPanel.BackColor = System.Drawing.Color.White;
            this.RedPanel.Controls.Add(this.InterrruptedChart);
            this.RedPanel.Location = new System.Drawing.Point(901, 0);
            this.RedPanel.Margin = new System.Windows.Forms.Padding(0);
            this.RedPanel.Name = "RedPanel";
            this.RedPanel.Size = new System.Drawing.Size(900, 225);
            this.RedPanel.TabIndex = 1;
            // 
            // InterrruptedChart
            // 
            chartArea1.AxisX.Interval = 100D;
            chartArea1.AxisX.LabelStyle.Enabled = false;
            chartArea1.AxisX.MajorGrid.Interval = 100D;
            chartArea1.AxisX.MajorGrid.LineColor = System.Drawing.Color.Red;
            chartArea1.AxisX.MajorGrid.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dash;
            chartArea1.AxisX.Maximum = 900D;
            chartArea1.AxisX.Minimum = 0D;
            chartArea1.AxisY.Interval = 10000D;
            chartArea1.AxisY.IsMarginVisible = false;
            chartArea1.AxisY.LabelStyle.Enabled = false;
            chartArea1.AxisY.LineColor = System.Drawing.Color.Red;
            chartArea1.AxisY.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dash;
            chartArea1.AxisY.Maximum = 10000D;
            chartArea1.AxisY.Minimum = -10000D;
            chartArea1.BorderColor = System.Drawing.Color.Transparent;
            chartArea1.InnerPlotPosition.Auto = false;
            chartArea1.InnerPlotPosition.Height = 100F;
            chartArea1.InnerPlotPosition.Width = 100F;
            chartArea1.Name = "InterruptedChartArea";
            chartArea1.Position.Auto = false;
            chartArea1.Position.Height = 100F;
            chartArea1.Position.Width = 100F;
            this.InterrruptedChart.ChartAreas.Add(chartArea1);
            this.InterrruptedChart.Location = new System.Drawing.Point(0, 0);
            this.InterrruptedChart.Margin = new System.Windows.Forms.Padding(0);
            this.InterrruptedChart.Name = "InterrruptedChart";
            series1.ChartArea = "InterruptedChartArea";
            series1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series1.Color = System.Drawing.Color.Red;
            series1.Name = "InterrruptedSeries";
            this.InterrruptedChart.Series.Add(series1);
            this.InterrruptedChart.Size = new System.Drawing.Size(900, 225);
            this.InterrruptedChart.TabIndex = 1;
            this.InterrruptedChart.Text = "chart1";
            // 
            // BlackPanel
            // 
            this.BlackPanel.BackColor = System.Drawing.Color.White;
            this.BlackPanel.Controls.Add(this.previewChart);
            this.BlackPanel.Location = new System.Drawing.Point(0, 0);
            this.BlackPanel.Margin = new System.Windows.Forms.Padding(0);
            this.BlackPanel.Name = "BlackPanel";
            this.BlackPanel.Size = new System.Drawing.Size(900, 225);
            this.BlackPanel.TabIndex = 0;
            // 
            // previewChart
            // 
            chartArea2.AxisX.Interval = 100D;
            chartArea2.AxisX.LabelStyle.Enabled = false;
            chartArea2.AxisX.MajorGrid.Interval = 100D;
            chartArea2.AxisX.MajorGrid.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dash;
            chartArea2.AxisX.Maximum = 900D;
            chartArea2.AxisX.Minimum = 0D;
            chartArea2.AxisY.Interval = 10000D;
            chartArea2.AxisY.IsMarginVisible = false;
            chartArea2.AxisY.LabelStyle.Enabled = false;
            chartArea2.AxisY.Maximum = 10000D;
            chartArea2.AxisY.Minimum = -10000D;
            chartArea2.InnerPlotPosition.Auto = false;
            chartArea2.InnerPlotPosition.Height = 100F;
            chartArea2.InnerPlotPosition.Width = 100F;
            chartArea2.Name = "ChartArea";
            chartArea2.Position.Auto = false;
            chartArea2.Position.Height = 100F;
            chartArea2.Position.Width = 100F;
            this.previewChart.ChartAreas.Add(chartArea2);
            this.previewChart.Location = new System.Drawing.Point(0, 0);
            this.previewChart.Margin = new System.Windows.Forms.Padding(0);
            this.previewChart.Name = "previewChart";
            series2.ChartArea = "ChartArea";
            series2.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series2.Color = System.Drawing.Color.Black;
            series2.Name = "ARAMPSeries";
            this.previewChart.Series.Add(series2);
            this.previewChart.Size = new System.Drawing.Size(900, 225);
            this.previewChart.TabIndex = 0;
            this.previewChart.Text = "chart1";
            // 
            // hScrollBar1
            // 
            this.hScrollBar1.LargeChange = 1;
            this.hScrollBar1.Location = new System.Drawing.Point(75, 301);
            this.hScrollBar1.Maximum = 900;
            this.hScrollBar1.Minimum = 900;
            this.hScrollBar1.Name = "hScrollBar1";
            this.hScrollBar1.Size = new System.Drawing.Size(900, 17);
            this.hScrollBar1.TabIndex = 26;
            this.hScrollBar1.Value = 900;
            this.hScrollBar1.Visible = false;
            this.hScrollBar1.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar1_Scroll);
            // 
            // trackBarInterrupt
            // 
            this.trackBarInterrupt.AutoSize = false;
            this.trackBarInterrupt.BackColor = System.Drawing.SystemColors.Control;
            this.trackBarInterrupt.LargeChange = 1;
            this.trackBarInterrupt.Location = new System.Drawing.Point(70, 60);
            this.trackBarInterrupt.Margin = new System.Windows.Forms.Padding(0);
            this.trackBarInterrupt.Maximum = 900;
            this.trackBarInterrupt.Name = "trackBarInterrupt";
            this.trackBarInterrupt.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.trackBarInterrupt.Size = new System.Drawing.Size(915, 15);
            this.trackBarInterrupt.TabIndex = 24;
            this.trackBarInterrupt.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trackBarInterrupt.Value = 900;
            this.trackBarInterrupt.ValueChanged += new System.EventHandler(this.trackBarInterrupt_ValueChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(233, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(18, 12);
            this.label1.TabIndex = 22;
            this.label1.Text = "Hz";
            // 
            // lblBottomYAxis
            // 
            this.lblBottomYAxis.AutoSize = true;
            this.lblBottomYAxis.Location = new System.Drawing.Point(3, 284);
            this.lblBottomYAxis.Margin = new System.Windows.Forms.Padding(0);
            this.lblBottomYAxis.Name = "lblBottomYAxis";
            this.lblBottomYAxis.Size = new System.Drawing.Size(52, 12);
            this.lblBottomYAxis.TabIndex = 19;
            this.lblBottomYAxis.Text = "10000 Hz";
            // 
            // lblTopYAxis
            // 
            this.lblTopYAxis.AutoSize = true;
            this.lblTopYAxis.Location = new System.Drawing.Point(3, 76);
            this.lblTopYAxis.Margin = new System.Windows.Forms.Padding(0);
            this.lblTopYAxis.Name = "lblTopYAxis";
            this.lblTopYAxis.Size = new System.Drawing.Size(52, 12);
            this.lblTopYAxis.TabIndex = 18;
            this.lblTopYAxis.Text = "10000 Hz";
            // 
            // lblStep1
            // 
            this.lblStep1.AutoSize = true;
            this.lblStep1.Location = new System.Drawing.Point(95, 45);
            this.lblStep1.Margin = new System.Windows.Forms.Padding(30, 10, 20, 20);
            this.lblStep1.Name = "lblStep1";
            this.lblStep1.Size = new System.Drawing.Size(38, 12);
            this.lblStep1.TabIndex = 9;
            this.lblStep1.Text = "Step 1";
            // 
            // lblStep2
            // 
            this.lblStep2.AutoSize = true;
            this.lblStep2.Location = new System.Drawing.Point(200, 45);
            this.lblStep2.Margin = new System.Windows.Forms.Padding(30, 10, 20, 20);
            this.lblStep2.Name = "lblStep2";
            this.lblStep2.Size = new System.Drawing.Size(38, 12);
            this.lblStep2.TabIndex = 10;
            this.lblStep2.Text = "Step 2";
            // 
            // lblStep3
            // 
            this.lblStep3.AutoSize = true;
            this.lblStep3.Location = new System.Drawing.Point(297, 45);
            this.lblStep3.Margin = new System.Windows.Forms.Padding(35, 10, 15, 20);
            this.lblStep3.Name = "lblStep3";
            this.lblStep3.Size = new System.Drawing.Size(38, 12);
            this.lblStep3.TabIndex = 11;
            this.lblStep3.Text = "Step 3";
            // 
            // lblStep4
            // 
            this.lblStep4.AutoSize = true;
            this.lblStep4.Location = new System.Drawing.Point(398, 45);
            this.lblStep4.Margin = new System.Windows.Forms.Padding(35, 10, 15, 20);
            this.lblStep4.Name = "lblStep4";
            this.lblStep4.Size = new System.Drawing.Size(38, 12);
            this.lblStep4.TabIndex = 12;
            this.lblStep4.Text = "Step 4";
            // 
            // lblStep5
            // 
            this.lblStep5.AutoSize = true;
            this.lblStep5.Location = new System.Drawing.Point(506, 45);
            this.lblStep5.Margin = new System.Windows.Forms.Padding(35, 10, 15, 20);
            this.lblStep5.Name = "lblStep5";
            this.lblStep5.Size = new System.Drawing.Size(38, 12);
            this.lblStep5.TabIndex = 13;
            this.lblStep5.Text = "Step 5";
            // 
            // lblStep6
            // 
            this.lblStep6.AutoSize = true;
            this.lblStep6.Location = new System.Drawing.Point(611, 45);
            this.lblStep6.Margin = new System.Windows.Forms.Padding(40, 10, 15, 20);
            this.lblStep6.Name = "lblStep6";
            this.lblStep6.Size = new System.Drawing.Size(38, 12);
            this.lblStep6.TabIndex = 14;
            this.lblStep6.Text = "Step 6";
            // 
            // lblStep7
            // 
            this.lblStep7.AutoSize = true;
            this.lblStep7.Location = new System.Drawing.Point(700, 45);
            this.lblStep7.Margin = new System.Windows.Forms.Padding(39, 10, 15, 20);
            this.lblStep7.Name = "lblStep7";
            this.lblStep7.Size = new System.Drawing.Size(38, 12);
            this.lblStep7.TabIndex = 15;
            this.lblStep7.Text = "Step 7";
            // 
            // lblStep8
            // 
            this.lblStep8.AutoSize = true;
            this.lblStep8.Location = new System.Drawing.Point(786, 45);
            this.lblStep8.Margin = new System.Windows.Forms.Padding(36, 10, 15, 20);
            this.lblStep8.Name = "lblStep8";
            this.lblStep8.Size = new System.Drawing.Size(38, 12);
            this.lblStep8.TabIndex = 16;
            this.lblStep8.Text = "Step 8";
            // 
            // lblStep9
            // 
            this.lblStep9.AutoSize = true;
            this.lblStep9.Location = new System.Drawing.Point(898, 45);
            this.lblStep9.Margin = new System.Windows.Forms.Padding(38, 10, 15, 20);
            this.lblStep9.Name = "lblStep9";
            this.lblStep9.Size = new System.Drawing.Size(38, 12);
            this.lblStep9.TabIndex = 17;
            this.lblStep9.Text = "Step 9";
            // 
            // numericUpDownMaxFeq
            // 
            this.numericUpDownMaxFeq.Location = new System.Drawing.Point(110, 18);
            this.numericUpDownMaxFeq.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.numericUpDownMaxFeq.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownMaxFeq.Name = "numericUpDownMaxFeq";
            this.numericUpDownMaxFeq.Size = new System.Drawing.Size(120, 19);
            this.numericUpDownMaxFeq.TabIndex = 2;
            this.numericUpDownMaxFeq.Value = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numericUpDownMaxFeq.ValueChanged += new System.EventHandler(this.numericUpDownMaxFeq_ValueChanged);
            this.numericUpDownMaxFeq.KeyDown += new System.Windows.Forms.KeyEventHandler(this.numericUpDownMaxFeq_KeyDown);
            this.numericUpDownMaxFeq.KeyUp += new System.Windows.Forms.KeyEventHandler(this.numericUpDownMaxFeq_KeyUp);
            // 
            // lblMaximum
            // 
            this.lblMaximum.AutoSize = true;
            this.lblMaximum.Location = new System.Drawing.Point(29, 20);
            this.lblMaximum.Name = "lblMaximum";
            this.lblMaximum.Size = new System.Drawing.Size(59, 12);
            this.lblMaximum.TabIndex = 0;
            this.lblMaximum.Text = "Maximum :";
            // 
            // ARAMPPreviewChart
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpboxPreview);
            this.MaximumSize = new System.Drawing.Size(1000, 340);
            this.Name = "ARAMPPreviewChart";
            this.Size = new System.Drawing.Size(1000, 340);
            this.grpboxPreview.ResumeLayout(false);
            this.grpboxPreview.PerformLayout();
            this.MainPanel.ResumeLayout(false);
            this.RedPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.InterrruptedChart)).EndInit();
            this.BlackPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.previewChart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarInterrupt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMaxFeq)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.GroupBox grpboxPreview;
        private System.Windows.Forms.NumericUpDown numericUpDownMaxFeq;
        private System.Windows.Forms.Label lblMaximum;
        private System.Windows.Forms.Label lblStep1;
        private System.Windows.Forms.Label lblStep2;
        private System.Windows.Forms.Label lblStep3;
        private System.Windows.Forms.Label lblStep4;
        private System.Windows.Forms.Label lblStep5;
        private System.Windows.Forms.Label lblStep6;
        private System.Windows.Forms.Label lblStep7;
        private System.Windows.Forms.Label lblStep8;
        private System.Windows.Forms.Label lblStep9;
        private System.Windows.Forms.Label lblTopYAxis;
        private System.Windows.Forms.Label lblBottomYAxis;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TrackBar trackBarInterrupt;
        private System.Windows.Forms.HScrollBar hScrollBar1;
        private System.Windows.Forms.Panel MainPanel;
        private System.Windows.Forms.Panel RedPanel;
        private System.Windows.Forms.DataVisualization.Charting.Chart InterrruptedChart;
        private System.Windows.Forms.Panel BlackPanel;
        private System.Windows.Forms.DataVisualization.Charting.Chart previewChart;
    }
}
