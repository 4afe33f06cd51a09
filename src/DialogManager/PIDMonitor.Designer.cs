namespace DialogManager
{
    using System;
    using System.Windows.Forms;
    using WindLDR.DialogManager;

    public partial class PIDMonitor : Form, WindLDR.CommonInterfaces.DialogManager.IModelessDialog
    {
        /// <summary>
        /// Designer support: the target bar, the PID values panel, the MV bar, the chart
        /// and the monitor table, stacked top to bottom as AdjustSizeForPIDMonitorDialog sizes them.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnlTargetPID = new System.Windows.Forms.Panel();
            this.pnlSettingButton = new System.Windows.Forms.Panel();
            this.pnlPIDPanel = new System.Windows.Forms.Panel();
            this.pnlPercentageOfMV = new System.Windows.Forms.Panel();
            this.pnlPIDChart = new System.Windows.Forms.Panel();
            this.pnlPIDTable = new System.Windows.Forms.Panel();
            this.PIDChart = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.lblTarget = PIDMonitorLayout.NewLabel(this.pnlTargetPID, "lblTarget", "Target:", 5, 8, 50);
            this.cmbTargets = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.cmbTargets.Name = "cmbTargets";
            this.cmbTargets.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTargets.SetBounds(58, 6, 200, 22);
            this.cmbTargets.SelectedIndexChanged += new System.EventHandler(this.cmbTargets_SelectedIndexChanged);
            this.pnlTargetPID.Controls.Add(this.cmbTargets);
            this.btnReferPID = PIDMonitorLayout.NewButton(this.pnlSettingButton, "btnReferPID", "Refer", 0, this.btnReferPID_Click);
            this.btnJumpToPID = PIDMonitorLayout.NewButton(this.pnlSettingButton, "btnJumpToPID", "Jump", 52, this.btnJumpToPID_Click);
            this.btnShowHideMonitoringTable = PIDMonitorLayout.NewButton(this.pnlSettingButton, "btnShowHideMonitoringTable", "Table", 104, this.btnShowHideMonitoringTable_Click);
            this.btnPIDMonitorSettings = PIDMonitorLayout.NewButton(this.pnlSettingButton, "btnPIDMonitorSettings", "Settings", 156, this.btnPIDMonitorSettings_Click);
            this.btnApplyValues = PIDMonitorLayout.NewButton(this.pnlSettingButton, "btnApplyValues", "Apply", 208, this.btnApplyValues_Click);
            this.btnReferPID.Enabled = false;
            this.pnlSettingButton.SetBounds(264, 5, 262, 26);
            this.pnlTargetPID.Controls.Add(this.pnlSettingButton);
            this.pnlTargetPID.SetBounds(0, 0, 550, 34);

            // PID values: PV, SP, MV; P, I, D; state lamps and alarms.
            this.lblPV = PIDMonitorLayout.NewLabel(this.pnlPIDPanel, "lblPV", "PV", 5, 5, 32);
            this.txtPV = PIDMonitorLayout.NewLabel(this.pnlPIDPanel, "txtPV", "", 40, 5, 80);
            this.lblPVUnit = PIDMonitorLayout.NewLabel(this.pnlPIDPanel, "lblPVUnit", "", 122, 5, 44);
            this.lblSP = PIDMonitorLayout.NewLabel(this.pnlPIDPanel, "lblSP", "SP", 170, 5, 32);
            this.intInputSP = PIDMonitorLayout.NewInput(this.pnlPIDPanel, "intInputSP", 205, 5, this.intInputSP_Leave, this.intInputSP_ValueChanged);
            this.lblSPUnit = PIDMonitorLayout.NewLabel(this.pnlPIDPanel, "lblSPUnit", "", 287, 5, 44);
            this.lblMV = PIDMonitorLayout.NewLabel(this.pnlPIDPanel, "lblMV", "MV", 335, 5, 32);
            this.txtMV = PIDMonitorLayout.NewLabel(this.pnlPIDPanel, "txtMV", "", 370, 5, 80);
            this.labelX5 = PIDMonitorLayout.NewLabel(this.pnlPIDPanel, "labelX5", "%", 452, 5, 44);
            this.labelX2 = PIDMonitorLayout.NewLabel(this.pnlPIDPanel, "labelX2", "P", 5, 33, 32);
            this.ipProportionalBand = PIDMonitorLayout.NewInput(this.pnlPIDPanel, "ipProportionalBand", 40, 33, this.ipProportionalBand_Leave, this.ipProportionalBand_ValueChanged);
            this.lblUnitForPValue = PIDMonitorLayout.NewLabel(this.pnlPIDPanel, "lblUnitForPValue", "%", 122, 33, 44);
            this.labelX3 = PIDMonitorLayout.NewLabel(this.pnlPIDPanel, "labelX3", "I", 170, 33, 32);
            this.ipIntegralTime = PIDMonitorLayout.NewInput(this.pnlPIDPanel, "ipIntegralTime", 205, 33, this.ipIntegralTime_Leave, this.ipIntegralTime_ValueChanged);
            this.lblUnitForIValue = PIDMonitorLayout.NewLabel(this.pnlPIDPanel, "lblUnitForIValue", "sec", 287, 33, 44);
            this.labelX4 = PIDMonitorLayout.NewLabel(this.pnlPIDPanel, "labelX4", "D", 335, 33, 32);
            this.ipDerivativeTime = PIDMonitorLayout.NewInput(this.pnlPIDPanel, "ipDerivativeTime", 370, 33, this.ipDerivativeTime_Leave, this.ipDerivativeTime_ValueChanged);
            this.lblUnitForDValue = PIDMonitorLayout.NewLabel(this.pnlPIDPanel, "lblUnitForDValue", "sec", 452, 33, 44);
            this.lblOUT = PIDMonitorLayout.NewLabel(this.pnlPIDPanel, "lblOUT", "OUT", 5, 61, 32);
            this.lblPID = PIDMonitorLayout.NewLabel(this.pnlPIDPanel, "lblPID", "PID", 40, 61, 40);
            this.lblAT = PIDMonitorLayout.NewLabel(this.pnlPIDPanel, "lblAT", "AT", 82, 61, 40);
            this.lblManual = PIDMonitorLayout.NewLabel(this.pnlPIDPanel, "lblManual", "Manual", 124, 61, 50);
            this.lblA1 = PIDMonitorLayout.NewLabel(this.pnlPIDPanel, "lblA1", "A1", 180, 61, 30);
            this.lblA2 = PIDMonitorLayout.NewLabel(this.pnlPIDPanel, "lblA2", "A2", 212, 61, 30);
            this.lblA3 = PIDMonitorLayout.NewLabel(this.pnlPIDPanel, "lblA3", "A3", 244, 61, 30);
            this.lblA4 = PIDMonitorLayout.NewLabel(this.pnlPIDPanel, "lblA4", "A4", 276, 61, 30);
            this.lblA5 = PIDMonitorLayout.NewLabel(this.pnlPIDPanel, "lblA5", "A5", 308, 61, 30);
            this.lblA6 = PIDMonitorLayout.NewLabel(this.pnlPIDPanel, "lblA6", "A6", 340, 61, 30);
            this.btnSendCommand = PIDMonitorLayout.NewButton(this.pnlPIDPanel, "btnSendCommand", "Send Command", 420, this.btnSendCommand_Click);
            this.btnSendCommand.SetBounds(420, 59, 120, 24);
            this.btnSendCommand.ContextMenuStrip = this.sendCommendContextMenu;
            this.pnlPIDPanel.SetBounds(0, 34, 550, 116);

            // Percentage of MV.
            this.pbManipulatedVariable = new DevComponents.DotNetBar.Controls.ProgressBarX();
            this.pbManipulatedVariable.Name = "pbManipulatedVariable";
            this.pbManipulatedVariable.SetBounds(40, 3, 470, 14);
            this.pnlPercentageOfMV.Controls.Add(this.pbManipulatedVariable);
            this.lbl0 = PIDMonitorLayout.NewLabel(this.pnlPercentageOfMV, "lbl0", "0", 5, 19, 30);
            this.lbl50 = PIDMonitorLayout.NewLabel(this.pnlPercentageOfMV, "lbl50", "50", 220, 19, 30);
            this.lbl100 = PIDMonitorLayout.NewLabel(this.pnlPercentageOfMV, "lbl100", "100", 445, 19, 30);
            this.lblUnitForPercentageOfMV0 = PIDMonitorLayout.NewLabel(this.pnlPercentageOfMV, "lblUnitForPercentageOfMV0", "%", 40, 19, 40);
            this.lblUnitForPercentageOfMV50 = PIDMonitorLayout.NewLabel(this.pnlPercentageOfMV, "lblUnitForPercentageOfMV50", "%", 255, 19, 40);
            this.lblUnitForPercentageOfMV100 = PIDMonitorLayout.NewLabel(this.pnlPercentageOfMV, "lblUnitForPercentageOfMV100", "%", 480, 19, 40);
            this.pnlPercentageOfMV.SetBounds(0, 150, 550, 38);

            // Chart of PV, SP, MV and the alarm values (Series1 to Series5).
            // The chart control is not implemented everywhere (Mono); there the monitor shows its values without the chart.
            try
            {
                System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea = new System.Windows.Forms.DataVisualization.Charting.ChartArea("ChartArea1");
                this.PIDChart.ChartAreas.Add(chartArea);
                chartArea.AxisX.Minimum = 0;
                chartArea.AxisX.Maximum = 300;
                for (int i = 1; i <= 5; i++)
                {
                    this.PIDChart.Series.Add(new System.Windows.Forms.DataVisualization.Charting.Series("Series" + i) { ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line, ChartArea = "ChartArea1" });
                }
            }
            catch (NotImplementedException)
            {
                this.PIDChart.Visible = false;
            }
            this.PIDChart.Name = "PIDChart";
            this.PIDChart.SetBounds(0, 18, 550, 180);
            this.PIDChart.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lblChartYUnit = PIDMonitorLayout.NewLabel(this.pnlPIDChart, "lblChartYUnit", "", 5, 1, 60);
            this.lblUnitForXAxisOfChart = PIDMonitorLayout.NewLabel(this.pnlPIDChart, "lblUnitForXAxisOfChart", "sec", 490, 1, 50);
            this.pnlPIDChart.Controls.Add(this.PIDChart);
            this.pnlPIDChart.SetBounds(0, 188, 550, 220);

            // Monitor tables: No, Function, Setting, Current Value, Device Address.
            this.functionTableGridViewList = PIDMonitorLayout.NewTable("functionTableGridViewList", 1, 11, 12, 15, 19, 20);
            this.functionTableGridViewList.BeginEdit += new System.EventHandler<DevComponents.DotNetBar.SuperGrid.GridEditEventArgs>(this.functionTableGridViewList_BeginEdit);
            this.functionTableGridViewList.EndEdit += new System.EventHandler<DevComponents.DotNetBar.SuperGrid.GridEditEventArgs>(this.functionTableGridViewList_EndEdit);
            this.functionTableGridViewList.CellValueChanged += new System.EventHandler<DevComponents.DotNetBar.SuperGrid.GridCellValueChangedEventArgs>(this.functionTableGrid_CellValueChanged);
            this.pnlPIDTable.Controls.Add(this.functionTableGridViewList);
            this.pnlPIDTable.SetBounds(0, 408, 550, 300);
            this.pnlPIDTable.Visible = false;
            this.pnlPIDTable.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Bottom;

            this.Name = "PIDMonitor";
            this.Text = "PID Monitor";
            this.ClientSize = new System.Drawing.Size(550, 420);
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Controls.Add(this.pnlPIDTable);
            this.Controls.Add(this.pnlPIDChart);
            this.Controls.Add(this.pnlPercentageOfMV);
            this.Controls.Add(this.pnlPIDPanel);
            this.Controls.Add(this.pnlTargetPID);
            this.Load += new System.EventHandler(this.PIDMonitor_Load);
            this.SizeChanged += new System.EventHandler(this.PIDMonitor_SizeChanged);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PIDMonitor_FormClosing);
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.PIDMonitor_HelpButtonClicked);
        }
    }
}
