#pragma warning disable CS0168
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using Common;
using WindLDR.CommonInterfaces;
using WindLDR.ConfigurationManagement;
using WindLDR.MonitorSimulationManager;
using WindLDR.DataClasses.Instructions.AdvancedInstructions;

namespace WindLDR.DialogManager
{
	public partial class PIDAMonitor : System.Windows.Forms.Form, WindLDR.CommonInterfaces.DialogManager.IModelessDialog
	{
		protected virtual void AssignPVMinMaxValueSubCPUBuiltInAnalogInput(string pvdataType, string signalType, global::CommonInterfaces.IRungElementConfiguration rungElementConfigurationData) { 
			if(((PIDTouchSettings) rungElementConfigurationData).PIDTouchInputSettings.CmbAnalogInput == 1 && strPVDatatype == WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("IDS_ANST_12BIT", "Binary data"))
			{
				pvSPsymbol = "V";
				Double decimalValue = 0.01;
				dminValue = Convert.ToDecimal(decimalValue * Convert.ToInt32(minAnalogCartridgeValue));
				dmaxValue = Convert.ToDecimal(decimalValue * Convert.ToInt32(maxAnalogCartridgeValue));
			}
			else
			{
				dminValue = Convert.ToDecimal(minAnalogCartridgeValue);
				dmaxValue = Convert.ToDecimal(maxAnalogCartridgeValue);
			}
		}
		protected virtual void FormatProcessVariableValueSubCPUBuiltInAnalogInput(int rowIndex, string monitorValue, global::CommonInterfaces.IRungElementConfiguration rungElementConfigurationData, ref string valueToBedisplayed) { }
		protected virtual void FormatProcessVariableValueForATBiasSubCPUBuiltInAnalogInput(int rowIndex, string monitorValue, global::CommonInterfaces.IRungElementConfiguration rungElementConfigurationData) { }
		protected virtual void UpdateSPValueToPLCSubCPUBuiltInAnalogInput(global::CommonInterfaces.IRungElementConfiguration rungElementConfigurationData, decimal selectedValue, int rowIndex, string device, int monitorType, ref string valueToBedisplayed) { }
			/// <summary>
		/// Designer support: the target bar, the PID (or PIDD) values panel, the MV bar, the chart
		/// and the monitor table, stacked top to bottom as AdjustSizeForPIDMonitorDialog expects.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.pnlTargetPID = new System.Windows.Forms.Panel();
			this.pnlSettingButton = new System.Windows.Forms.Panel();
			this.pnlPIDPanel = new System.Windows.Forms.Panel();
			this.panelPIDD = new System.Windows.Forms.Panel();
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
			this.btnPIDAMonitorSettings = PIDMonitorLayout.NewButton(this.pnlSettingButton, "btnPIDAMonitorSettings", "Settings", 156, this.btnPIDAMonitorSettings_Click);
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

			// PIDD values: PV, SP, MV; Kp, Ki, Kd; MV, dead band; mode lamps.
			this.lblPVForPIDD = PIDMonitorLayout.NewLabel(this.panelPIDD, "lblPVForPIDD", "PV", 5, 5, 32);
			this.txtPVForPIDD = PIDMonitorLayout.NewLabel(this.panelPIDD, "txtPVForPIDD", "", 40, 5, 80);
			this.labelX1 = PIDMonitorLayout.NewLabel(this.panelPIDD, "labelX1", "EU", 122, 5, 44);
			this.lblSPForPIDD = PIDMonitorLayout.NewLabel(this.panelPIDD, "lblSPForPIDD", "SP", 170, 5, 32);
			this.doubleInputSP = PIDMonitorLayout.NewInput(this.panelPIDD, "doubleInputSP", 205, 5, this.doubleInputSP_Leave, null);
			this.labelX6 = PIDMonitorLayout.NewLabel(this.panelPIDD, "labelX6", "EU", 287, 5, 44);
			this.lblMVForPIDD = PIDMonitorLayout.NewLabel(this.panelPIDD, "lblMVForPIDD", "MV", 335, 5, 32);
			this.txtMVForPIDD = PIDMonitorLayout.NewLabel(this.panelPIDD, "txtMVForPIDD", "", 370, 5, 80);
			this.labelX7 = PIDMonitorLayout.NewLabel(this.panelPIDD, "labelX7", "%", 452, 5, 44);
			this.labelX17 = PIDMonitorLayout.NewLabel(this.panelPIDD, "labelX17", "Kp", 5, 33, 32);
			this.doubleInputKp = PIDMonitorLayout.NewInput(this.panelPIDD, "doubleInputKp", 40, 33, this.doubleInputKp_Leave, null);
			this.labelX18 = PIDMonitorLayout.NewLabel(this.panelPIDD, "labelX18", "Ki", 170, 33, 32);
			this.doubleInputKi = PIDMonitorLayout.NewInput(this.panelPIDD, "doubleInputKi", 205, 33, this.doubleInputKi_Leave, null);
			this.lblKDForPIDD = PIDMonitorLayout.NewLabel(this.panelPIDD, "lblKDForPIDD", "Kd", 335, 33, 32);
			this.doubleInputKd = PIDMonitorLayout.NewInput(this.panelPIDD, "doubleInputKd", 370, 33, this.doubleInputKd_Leave, null);
			this.lblKDUnitForPIDD = PIDMonitorLayout.NewLabel(this.panelPIDD, "lblKDUnitForPIDD", "", 452, 33, 44);
			this.labelX8 = PIDMonitorLayout.NewLabel(this.panelPIDD, "labelX8", "MV", 5, 61, 32);
			this.doubleInputMV = PIDMonitorLayout.NewInput(this.panelPIDD, "doubleInputMV", 40, 61, this.doubleInputMV_Leave, null);
			this.lblDBForPIDD = PIDMonitorLayout.NewLabel(this.panelPIDD, "lblDBForPIDD", "DB", 170, 61, 32);
			this.doubleInputDB = PIDMonitorLayout.NewInput(this.panelPIDD, "doubleInputDB", 205, 61, this.doubleInputDB_Leave, null);
			this.lblDBForPIDDUnit = PIDMonitorLayout.NewLabel(this.panelPIDD, "lblDBForPIDDUnit", "EU", 287, 61, 44);
			this.labelManualModeForPIDD = PIDMonitorLayout.NewLabel(this.panelPIDD, "labelManualModeForPIDD", "M", 5, 89, 40);
			this.labelAutoModeForPIDD = PIDMonitorLayout.NewLabel(this.panelPIDD, "labelAutoModeForPIDD", "A", 47, 89, 40);
			this.labelCascadeModeForPIDD = PIDMonitorLayout.NewLabel(this.panelPIDD, "labelCascadeModeForPIDD", "CS", 89, 89, 40);
			this.labelSelfModeForPIDD = PIDMonitorLayout.NewLabel(this.panelPIDD, "labelSelfModeForPIDD", "ST", 131, 89, 40);
			this.labelPVTrucking = PIDMonitorLayout.NewLabel(this.panelPIDD, "labelPVTrucking", "PV Tracking", 173, 89, 70);
			this.labelKpDependent = PIDMonitorLayout.NewLabel(this.panelPIDD, "labelKpDependent", "Kp Dependent", 245, 89, 80);
			this.labelKd = PIDMonitorLayout.NewLabel(this.panelPIDD, "labelKd", "Kd", 327, 89, 30);
			this.labelKdDecay = PIDMonitorLayout.NewLabel(this.panelPIDD, "labelKdDecay", "Kd Decay", 359, 89, 60);
			this.buttonSendCommandForPIDD = PIDMonitorLayout.NewButton(this.panelPIDD, "buttonSendCommandForPIDD", "Send Command", 420, this.buttonSendCommandForPIDD_Click);
			this.buttonSendCommandForPIDD.SetBounds(420, 59, 120, 24);
			this.buttonSendCommandForPIDD.ContextMenuStrip = this.sendCommandContextMenuForPIDD;
			foreach (DevComponents.Editors.DoubleInput input in new[] { this.doubleInputSP, this.doubleInputKp, this.doubleInputKi, this.doubleInputKd, this.doubleInputMV, this.doubleInputDB })
			{
				input.Enter += new System.EventHandler(this.piddDoubleInput_Enter);
			}
			this.panelPIDD.SetBounds(0, 34, 550, 116);
			this.panelPIDD.Visible = false;

			// Percentage of MV.
			this.pbManipulatedVariable = new DevComponents.DotNetBar.Controls.ProgressBarX();
			this.pbManipulatedVariable.Name = "pbManipulatedVariable";
			this.pbManipulatedVariable.SetBounds(40, 3, 470, 14);
			this.pnlPercentageOfMV.Controls.Add(this.pbManipulatedVariable);
			this.lblUnitForPercentageOfMV0 = PIDMonitorLayout.NewLabel(this.pnlPercentageOfMV, "lblUnitForPercentageOfMV0", "0%", 40, 19, 40);
			this.lblUnitForPercentageOfMV50 = PIDMonitorLayout.NewLabel(this.pnlPercentageOfMV, "lblUnitForPercentageOfMV50", "50%", 255, 19, 40);
			this.lblUnitForPercentageOfMV100 = PIDMonitorLayout.NewLabel(this.pnlPercentageOfMV, "lblUnitForPercentageOfMV100", "100%", 480, 19, 40);
			this.pnlPercentageOfMV.SetBounds(0, 150, 550, 38);

			// Chart of PV, SP, MV and the alarm values (Series1 to Series5; Series20 is the PIDD
			// ST dead band range).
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
				this.PIDChart.Series.Add(new System.Windows.Forms.DataVisualization.Charting.Series("Series20") { ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Range, ChartArea = "ChartArea1", YValuesPerPoint = 2 });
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
			this.functionTableGridViewForPIDD = PIDMonitorLayout.NewTable("functionTableGridViewForPIDD");
			this.pnlPIDTable.Controls.Add(this.functionTableGridViewList);
			this.pnlPIDTable.Controls.Add(this.functionTableGridViewForPIDD);
			this.pnlPIDTable.SetBounds(0, 408, 550, 300);
			this.pnlPIDTable.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Bottom;

			this.Name = "PIDAMonitor";
			this.Text = "PID Monitor";
			this.ClientSize = new System.Drawing.Size(550, 420);
			this.HelpButton = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Controls.Add(this.pnlPIDTable);
			this.Controls.Add(this.pnlPIDChart);
			this.Controls.Add(this.pnlPercentageOfMV);
			this.Controls.Add(this.panelPIDD);
			this.Controls.Add(this.pnlPIDPanel);
			this.Controls.Add(this.pnlTargetPID);
			this.Load += new System.EventHandler(this.PIDAMonitor_Load);
			this.Shown += new System.EventHandler(this.PIDAMonitor_Shown);
			this.SizeChanged += new System.EventHandler(this.PIDAMonitor_SizeChanged);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PIDAMonitor_FormClosing);
			this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.PIDAMonitor_HelpButtonClicked);
		}
	}
}
