/*
 * A modeless Windows Forms dialog that monitors a PID instruction in the PLC, with a chart,
 * function-table grids and editors for the setpoint and gains. The user picks a target in
 * cmbTargets. GetPLCDataForSelectedPIDInstruction then rebuilds readDeviceList for that selection:
 * a fixed 46-entry layout when isPIDDSelected is set, otherwise 50 operands spread across the
 * instruction's operands 1 and 3. SetdefaultValueForPIDandSP reads those operands back by position
 * and seeds the SP, proportional band, integral and derivative inputs. Refreshes arrive through
 * the monitor manager's UpdatePIDMonitorDialog event, which the MonitorSimulationManager setter
 * hooks to updateChartAndGrid. The state these steps share is readDeviceList, selectedInstruction,
 * tempPidInstructions, isPIDDSelected and the dminValue/dmaxValue range.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using WindLDR.CommonInterfaces.MonitorSimulationManager;
using WindLDR.CommonInterfaces.DialogManager;
using WindLDR.Globals.ResourceManagement;
using WindLDR.DataClasses.Online;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.DialogManager;
using WindLDR.Globals;
using System.Windows.Forms.DataVisualization.Charting;
using WindLDR.UserControls;
using WindLDR.CommonInterfaces.TagManager;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.SuperGrid;
using DevComponents.Editors.Interop;
using WindLDR.Globals.Functions;
using WindLDR.CommonInterfaces;
using System.Threading;
using System.Runtime.InteropServices;
using global::CommonInterfaces;
using WindLDR.Global.PIDMonitorSettingsPreferences;
using WindLDR.Global.PIDDMonitorSettingsPreferences;

namespace WindLDR.DialogManager
{
    public partial class PIDAMonitor : Form, IModelessDialog
    {
        protected System.Windows.Forms.ComboBox cmbAnalogOutput = new ComboBox();
        protected System.Windows.Forms.ComboBox cmbAnalogInput = new ComboBox();
        private System.Windows.Forms.ComboBox cmbModuleType = new ComboBox();
        private int numOfVisibleInFuncTable;
        /// <summary>
        /// Win32 keyboard message identifiers; ProcessKeyPreview compares WM_KEYDOWN with the
        /// incoming message's Msg.
        /// </summary>
        private const int WM_KEYDOWN = 0x100;
        private const int WM_KEYUP = 0x101;
        protected string strPVDatatype = string.Empty;
        protected byte[] analogModuleSettings = new byte[128];
        protected IFC6AExpansionModule selectedModule = null;
        protected string selectedModuleType = string.Empty;
        private int pvMinValueData = 0;
        private int pvMaxValueData = 0;
        /// <summary>
        /// The AT bias bounds start at the full unsigned 16-bit range, 0 to 0xFFFF (65535).
        /// </summary>
        private int atBiasMinValue = 0;
        private int atBiasMaxValue = 0xFFFF;

        /// <summary>
        /// SetdefaultValueForPIDandSP copies these into intInputSP as its MinValue and MaxValue, so
        /// they must hold the SP range before that method runs.
        /// </summary>
        protected decimal dminValue;
        protected decimal dmaxValue;

        private string strSec = string.Empty;
        protected string pvSPsymbol = string.Empty;
        protected string mvDataType = string.Empty;
        protected string pvdataType = string.Empty;
        protected string signalType = string.Empty;
        protected string mvSignalType = string.Empty;
        private string baseDataRegister = string.Empty;

        /// <summary>
        /// Fixed label sets for enumerated PID fields, kept in index order, so entry 0 is the first
        /// state; for example, controlMode[0] is "Reverse" and controlMode[1] is "Direct".
        /// </summary>
        private string[] controlMode = { "Reverse", "Direct" };
        private string[] controlAction = { "PV", "Error" };
        private string[] autoMode = { "M: Manual", "CS: Cascade", "A: Auto" };
        private string[] outputManipulatedVariableLimit = { "FALSE: Not Set", "TRUE: Set" };
        /// <summary>
        /// The numeric prefixes skip 3, so from the fourth entry on, an entry's array position is
        /// one less than its printed code: position 3 reads "4: ...".
        /// </summary>
        private string[] operatingStatus = { "0: None", "1: Abnormal Setting", "2: Out of Range", "4: Processing Suspended Because of Upper Or Lower Limit for PV", "5: Not Applicable" };
        private string[] atExecution = { "FALSE: Not Executed", "TRUE: Executed" };
        private string[] alarmType = { "None", "Upper and Lower Limits for SP", "Upper and Lower Limits for PV Absolute Value"
        , "Upper and Lower Limits for PV Deviation", "Upper and Lower Limits for PV Speed", "Upper and Lower Limits for MV", "Out-of-Control", "Out-of-Range" };
        private string[] controlModeSelect = { "Current", "Manual", "Auto" };
        private string[] autoModeActive = { "Inactive", "Active" };
        private string[] manualModeActive = { "Inactive", "Active" };
        private string[] cascadeModeActive = { "Inactive", "Active" };
        private string[] kdStatus = { "Zero", "Not Zero" };
        private string[] kpDependentStatus = { "Disable", "Enable" };
        private string[] pidInhibit = { "Off", "On" };
        private string[] pidControlInhibitMonitor = { "FALSE:Not Inhibited", "TRUE:Inhibited" };
        private string[] derivativeActionExecutionMonitor = { "FALSE:Not Set", "TRUE:Set" };
        private string[] mvDigitalValue = { };
        private string[] autoTuning = { "OFF: Stop", "ON: Execute" };
        private string[] autoTuningGain = { "0: Z-N action apply", "1: Proportional action dominant", "2: No overshoot", "3: Response priority", "4: Stability priority" };
        private string[] autoTuningProgress = { "0: OFF", "1: T1, T2 measurement", "2: T1, T2 calculation", "3: Existing gain keep state", "4: New gain calculation" };

        /// <summary>
        /// Returns the live dictionary rather than a copy, so callers see every rebuild done by
        /// GetPLCDataForSelectedPIDInstruction. The bool is true for non-PIDD positions 0, 1, 3, 4
        /// and 7 and for every PIDD entry.
        /// </summary>
        public Dictionary<IMonitorOperand, bool> ReadDeviceList
        {
            get
            {
                return readDeviceList;
            }
        }
        protected int minAnalogCartridgeValue;
        protected int maxAnalogCartridgeValue;

        /// <summary>
        /// Both grids are bound in the constructor to the PrimaryGrid of functionTableGridViewList
        /// and functionTableGridViewForPIDD, and both start hidden.
        /// </summary>
        protected GridPanel functionTableGrid = null;
        protected GridPanel functionTableGridForPIDD = null;

        ulong timeInSec = 0;
        private System.Windows.Forms.Timer updateTimer = new System.Windows.Forms.Timer();
        /// <summary>
        /// The non-PIDD read list holds 30 + 20 = 50 operands. Positions 0–37 come from operand 1,
        /// and from position 38 the list switches to operand 3, giving 12 more. The row height is a
        /// pixel size.
        /// </summary>
        private const int dataGridViewRowCount = 30;
        private const int dataGridViewRowStartForS3 = 38;
        private const int dataGridViewRowHeight = 21;

        /// <summary>
        /// Analog output limits default to the signed 16-bit range, -32768 to 32767.
        /// </summary>
        protected int analogOutputmaxValue = 32767;
        protected int analogOutputminValue = -32768;

        /// <summary>
        /// Keys are read back by position, so the insertion order set in
        /// GetPLCDataForSelectedPIDInstruction is what maps index 7 to SP and indexes 8–10 to the
        /// gains.
        /// </summary>
        private Dictionary<IMonitorOperand, bool> readDeviceList = new Dictionary<IMonitorOperand, bool>();
        private IMonitorSimulationManager monitorSimulationManager;
        private ITagProvider tagManager;
        /// <summary>
        /// Keys are string arrays, so lookups match by array reference rather than by content. The
        /// constructor replaces this initial instance with the caller's dictionary.
        /// </summary>
        private Dictionary<string[], IRungElement> pidInstructions = new Dictionary<string[], IRungElement>(6);
        /// <summary>
        /// Indexed by selectedInstruction in both GetPLCDataForSelectedPIDInstruction and
        /// SetdefaultValueForPIDandSP. A selection with no entry here makes those indexers throw
        /// KeyNotFoundException.
        /// </summary>
        protected Dictionary<string, IRungElement> tempPidInstructions = new Dictionary<string, IRungElement>(6);

        protected IProgramEditor ladder;

        private ContextMenuStrip sendCommendContextMenu = new System.Windows.Forms.ContextMenuStrip();
        private ContextMenuStrip sendCommandContextMenuForPIDD = new System.Windows.Forms.ContextMenuStrip();

        public DelSelectCoil delSelectCoil;
        protected XMLResourceManager xmlResourceManager = XMLResourceManager.Default;

        private WindLDR.Global.PIDMonitorSettingsPreferences.PIDMonitorSettingsPreferences PIDMonitoringPreferences
            = PIDMonitorSettingsPreferences.Instance;

        protected string selectedInstruction = string.Empty;
        private IFunctionAreaSettings functionAreaSettings;
        private bool formClosed = false;
        private const int MaximumNumberOfPlots = 10000;
        private const int NumberOfPlotsToRemove = 1000;
        private bool wasAllgraphDisabled = false;
        private double chartMinimumAtAllDisabled = 0;
        private double chartMaximumAtAllDisabled = 0;
        private double chartScrollPositionAtAllDisabled = 0;
        private string originalMonitoredData = String.Empty;
        private int piddGridIndex = -1;
        private bool isZoomableSet = false;
        /// <summary>
        /// Chooses the PIDD branch in SetChartAxis and GetPLCDataForSelectedPIDInstruction,
        /// covering both the preference set and the device layout.
        /// </summary>
        private bool isPIDDSelected = false;
        private bool isPiddGridInEdit = false;


        public PIDAMonitor(IMonitorSimulationManager monitorSimulationMgr, Dictionary<string[], IRungElement> pidInstructions,
             ITagProvider tagManager, IProgramEditor ladder)
        {
            // Double buffering and the SetStyle flags below (UserPaint, AllPaintingInWmPaint,
            // OptimizedDoubleBuffer) make the form paint into an off-screen buffer and skip the
            // separate background erase, which reduces flicker when the chart refreshes.
            this.DoubleBuffered = true;
            InitializeComponent();
            MultiLanguage.Default.UpdateStrings(this);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);

            // The grids must be taken from the SuperGrid controls before they are hidden, and
            // before any method that reads functionTableGrid runs.
            functionTableGrid = this.functionTableGridViewList.PrimaryGrid;
            functionTableGridForPIDD = this.functionTableGridViewForPIDD.PrimaryGrid;

            this.tagManager = tagManager;
            this.ladder = ladder;
            this.functionTableGrid.Visible = this.functionTableGridViewList.Visible = false;
            this.functionTableGridForPIDD.Visible = this.functionTableGridViewForPIDD.Visible = false;
            this.btnApplyValues.Visible = false;
            // isPIDDSelected is still false here, so the initial axis limits come from the PID
            // (not PIDD) preferences.
            SetChartAxis();
            this.pidInstructions = pidInstructions;
            InitializeComboboxItems();
            InitializeTargetCombo();
            // The field is set first and then the property. The setter assigns the field again and
            // subscribes to the update event, so assigning through the property is what connects
            // the dialog.
            this.monitorSimulationManager = monitorSimulationMgr;
            MonitorSimulationManager = monitorSimulationManager;
            // The first target is selected only when the combo has entries, and btnReferPID is
            // enabled only in that case; with no targets the button keeps its designer state.
            if (cmbTargets.Items.Count > 0)
            {
                this.cmbTargets.SelectedIndex = 0;
                this.btnReferPID.Enabled = true;
            }

            this.btnReferPID.Tooltip = xmlResourceManager.GetMLString("REFER_PID_SETTINGS", "Refer PID settings");
            this.btnJumpToPID.Tooltip = xmlResourceManager.GetMLString("JUMP_TO_PIDA", "Jump to the target  PID instruction");
            this.btnShowHideMonitoringTable.Tooltip = xmlResourceManager.GetMLString("SHOW_HIDE_MONITORING_TABLE", "Show/Hide PID monitor table");
            this.btnPIDAMonitorSettings.Tooltip = xmlResourceManager.GetMLString("PID_OPEN_MONITOR_SETTING_DIALOG", "Open PID monitor setting dialog box");
            this.btnApplyValues.Tooltip = xmlResourceManager.GetMLString("PIDA_UPDATE_PARAMETERS", "Update the parameters of the PIDA instruction in WindLDR with the current values of the PIDA instruction in the PLC");
            SetLabelColors();
        }

        /// <summary>
        /// Assigning the property attaches updateChartAndGrid to the manager's
        /// UpdatePIDMonitorDialog event.
        /// </summary>
        public IMonitorSimulationManager MonitorSimulationManager
        {
            get
            {
                return monitorSimulationManager;
            }
            set
            {
                monitorSimulationManager = value;
                // Unsubscribing before subscribing keeps exactly one handler when the same manager
                // is assigned repeatedly. The value must be non-null, or this line throws
                // NullReferenceException.
                MonitorSimulationManager.UpdatePIDMonitorDialog -= updateChartAndGrid;
                MonitorSimulationManager.UpdatePIDMonitorDialog += updateChartAndGrid;
            }
        }

        /// <summary>
        /// Reads the current PLC values for every operand in readDeviceList in key order. It then
        /// treats positions 7–10 as SP, proportional band, integral time and derivative time,
        /// matching grid rows 7–10 of the non-PIDD layout. It needs at least 11 read entries and
        /// grid rows, and selectedInstruction present in tempPidInstructions.
        /// </summary>
        private void SetdefaultValueForPIDandSP()
        {
            List<IMonitorOperand> tmpMonitorOperandList = new List<IMonitorOperand>(readDeviceList.Keys);
            long[] devicePLCValue = monitorSimulationManager.ReadOperandCurrentValue(tmpMonitorOperandList.ToArray());

            IRungElementConfiguration tmp = tempPidInstructions[selectedInstruction].RungElementConfiguration;

            string stVal1F = string.Empty;
            int monitorType1F = 0;

            // The monitor type is computed once from position 7 and reused for the conversions of
            // positions 8, 9 and 10.
            monitorType1F = SetMonitorType(7, monitorType1F);
            // Set default value for SP
            stVal1F = monitorSimulationManager.GetMonitorValueToDisplay((uint)devicePLCValue[7], monitorType1F, tmpMonitorOperandList[7].OperandString);
            FormatProcessVariableValue(7, stVal1F, tmp);

            // An empty grid cell means there is no SP value to show, so the editor text is cleared
            // instead of assigning a number.
            object spCellValue = ((GridRow)this.functionTableGrid.Rows[7]).Cells[2].Value;
            string spValue = spCellValue == null ? null : spCellValue.ToString();
            if (spValue == null)
            {
                intInputSP.Text = null;
                SetSPControlValue();
            }
            intInputSP.MinValue = (double)dminValue;
            intInputSP.MaxValue = (double)dmaxValue;
            // For an empty SP cell, SetSPControlValue runs a second time once the new min and max
            // are in place, so its result reflects the current range. A grid SP value is likewise
            // assigned against the current range.
            if (spValue == null)
            {
                SetSPControlValue();
            }
            else
            {
                intInputSP.Value = Convert.ToDouble(spValue);
            }

            // Set default value for Proportional Band
            stVal1F = monitorSimulationManager.GetMonitorValueToDisplay((uint)devicePLCValue[8], monitorType1F, tmpMonitorOperandList[8].OperandString);
            // The null test uses the grid cell, but the value assigned comes from the freshly read
            // PLC value in stVal1F.
            if (((GridRow)this.functionTableGrid.Rows[8]).Cells[2].Value == null)
            {
                ipProportionalBand.Text = null;
            }
            else
            {
                // The raw value is stored in hundredths; for example, a read of 150 shows as 1.5.
                // The editor range is 0.01 to 100 in steps of 0.01.
                ipProportionalBand.Value = Convert.ToDouble(stVal1F) / 100;
            }
            ipProportionalBand.MinValue = 0.01;
            ipProportionalBand.MaxValue = 100;
            ipProportionalBand.Increment = 0.01;

            // Set default value for Is
            stVal1F = monitorSimulationManager.GetMonitorValueToDisplay((uint)devicePLCValue[9], monitorType1F, tmpMonitorOperandList[9].OperandString);
            if (((GridRow)this.functionTableGrid.Rows[9]).Cells[2].Value == null)
            {
                ipIntegralTime.Text = null;
            }
            else
            {
                // The raw value is in tenths, so 25 shows as 2.5. The 6553.5 maximum is 65535 /
                // 10, the largest unsigned 16-bit raw value at this scale.
                ipIntegralTime.Value = Convert.ToDouble(stVal1F) / 10;
            }

            ipIntegralTime.MinValue = 0.1;
            ipIntegralTime.MaxValue = 6553.5;
            ipIntegralTime.Increment = 0.1;

            // Set default value for Ds
            stVal1F = monitorSimulationManager.GetMonitorValueToDisplay((uint)devicePLCValue[10], monitorType1F, tmpMonitorOperandList[10].OperandString);
            if (((GridRow)this.functionTableGrid.Rows[10]).Cells[2].Value == null)
            {
                ipDerivativeTime.Text = null;
            }
            else
            {
                ipDerivativeTime.Value = Convert.ToDouble(stVal1F) / 10;
            }
            ipDerivativeTime.MinValue = 0.1;
            ipDerivativeTime.MaxValue = 6553.5;
            ipDerivativeTime.Increment = 0.1;
        }

        /// <summary>
        /// Applies fixed Y-axis limits from the PIDD or PID preference singleton. It changes the
        /// axis only when autoscaling is off and the chart has at least one area; otherwise the
        /// axis is left as it is. The interval splits the range into five steps; for example, min 0
        /// and max 1000 give an interval of 200.
        /// </summary>
        private void SetChartAxis()
        {
            if(isPIDDSelected)
            {
                var monitorSettings = PIDDMonitorSettingsPreferences.Instance;
                if(!monitorSettings.PIDDMonitorAutoScalling && PIDChart.ChartAreas.Count > 0)
                {
                    this.PIDChart.ChartAreas[0].AxisY.Minimum = monitorSettings.PIDDMonitorMinimumValue;
                    this.PIDChart.ChartAreas[0].AxisY.Maximum = monitorSettings.PIDDMonitorMaximumValue;
                    this.PIDChart.ChartAreas[0].AxisY.Interval = (this.PIDChart.ChartAreas[0].AxisY.Maximum - this.PIDChart.ChartAreas[0].AxisY.Minimum) / 5;
                }
            }
            else
            {
                var monitorSettings = PIDMonitorSettingsPreferences.Instance;
                if (!monitorSettings.PIDMonitorAutoScalling && PIDChart.ChartAreas.Count > 0)
                {
                    this.PIDChart.ChartAreas[0].AxisY.Minimum = monitorSettings.PIDMonitorMinimumValue;
                    this.PIDChart.ChartAreas[0].AxisY.Maximum = monitorSettings.PIDMonitorMaximumValue;
                    this.PIDChart.ChartAreas[0].AxisY.Interval = (this.PIDChart.ChartAreas[0].AxisY.Maximum - this.PIDChart.ChartAreas[0].AxisY.Minimum) / 5;
                }
            }
        }

        /// <summary>
        /// Rebuilds readDeviceList for the current selection. The previous operands are first
        /// removed from the manager's read list and the dictionary is cleared, so switching targets
        /// does not accumulate devices. The function table grid is then re-initialized and the new
        /// list is built before UpdateMonitoredDeviceList is called.
        /// </summary>
        private void GetPLCDataForSelectedPIDInstruction()
        {
            int monitorType = 3;
            if (readDeviceList.Count > 0)
            {
                List<IMonitorOperand> deviceLists = new List<IMonitorOperand>(readDeviceList.Keys);
                monitorSimulationManager.RemoveFromReadMonitorList(deviceLists, false);
                this.readDeviceList.Clear();
            }

            // Rendering the properties of the PIDA/PIDAT
            InitializeFunctionTableGrid();

            if (isPIDDSelected)
            {
                // The PIDD layout has 46 entries, i = 0 to 45, each named by GetPiddDeviceString.
                // Entries 0–27 use monitor type 20: the first branch covers 20 and 27, and the
                // second covers the rest up to 26. Entries 28–45 use type 1.
                for (int i = 0; i <= 45; i++)
                {
                    string operand = GetPiddDeviceString(i);
                    IMonitorOperand device;

                    if (i == 27 || i == 20)
                    {
                        monitorType = 20;
                    }
                    else if (i <= 26)
                    {
                        monitorType = 20;
                    }
                    else
                    {
                        monitorType = 1;
                    }
                    device = new MonitorOperand(operand, monitorType);
                    this.readDeviceList.Add(device, true);

                }
            }
            else
            {
                // Operands are numbered consecutively from operand 1's allocation number by
                // incrementing count. For example, position 5 is the start operand incremented by
                // 5.
                string deviceStart = tempPidInstructions[selectedInstruction].GetOperand(1).AllocationNumber;
                uint count = 0;

                for (uint i = 0; i < dataGridViewRowCount + 20; i++)
                {
                    // At position 38 the base switches to operand 3, count restarts at 0 and the
                    // monitor type changes from 3 to 1. Positions 38–49 are therefore operand 3
                    // plus 0 through 11.
                    if (i == dataGridViewRowStartForS3)
                    {
                        deviceStart = tempPidInstructions[selectedInstruction].GetOperand(3).AllocationNumber;
                        count = 0;
                        monitorType = 1;
                    }
                    IMonitorOperand device = new MonitorOperand(GlobalFunctions.IncrementOperand(deviceStart, count), monitorType);
                    count++;
                    if (i == 0 || i == 1 || i == 3 || i == 4 || i == 7)
                    {
                        this.readDeviceList.Add(device, true);
                    }
                    else
                    {
                        this.readDeviceList.Add(device, false);
                    }
                }
            }

            UpdateMonitoredDeviceList();
        }

        /// <summary>
        /// Virtual key 27 is Escape. A key-down Escape closes the dialog, and the message is still
        /// passed to the base handler afterwards.
        /// </summary>
        protected override bool ProcessKeyPreview(ref Message msg)
        {
            if (msg.Msg == WM_KEYDOWN && (int)msg.WParam == 27)
            {
                this.Close();
            }

            return base.ProcessKeyPreview(ref msg);
        }

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel pnlTargetPID;
        private System.Windows.Forms.Panel pnlPIDChart;
        private System.Windows.Forms.Panel pnlPIDTable;
        private System.Windows.Forms.Panel pnlSettingButton;
        private System.Windows.Forms.Panel pnlPercentageOfMV;
        private System.Windows.Forms.Panel pnlPIDPanel;
        private System.Windows.Forms.DataVisualization.Charting.Chart PIDChart;
        private DevComponents.DotNetBar.ButtonX btnApplyValues;
        private DevComponents.DotNetBar.LabelX lblTarget;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbTargets;
        private DevComponents.DotNetBar.ButtonX btnReferPID;
        private DevComponents.DotNetBar.ButtonX btnJumpToPID;
        private DevComponents.DotNetBar.ButtonX btnShowHideMonitoringTable;
        private DevComponents.DotNetBar.ButtonX btnPIDAMonitorSettings;
        private DevComponents.DotNetBar.LabelX lblPV;
        private DevComponents.DotNetBar.LabelX lblSP;
        private DevComponents.DotNetBar.LabelX lblMV;
        /// <summary>
        /// Editor seeded by SetdefaultValueForPIDandSP, with its range taken from dminValue and
        /// dmaxValue.
        /// </summary>
        private DevComponents.Editors.DoubleInput intInputSP;
        private DevComponents.DotNetBar.LabelX lblOUT;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.LabelX labelX3;
        private DevComponents.DotNetBar.LabelX labelX4;
        private DevComponents.DotNetBar.ButtonX btnSendCommand;
        private DevComponents.DotNetBar.Controls.ProgressBarX pbManipulatedVariable;
        private DevComponents.DotNetBar.LabelX lblPID;
        private DevComponents.DotNetBar.LabelX lblAT;
        private DevComponents.DotNetBar.LabelX lblManual;
        private DevComponents.DotNetBar.LabelX lblUnitForXAxisOfChart;
        private DevComponents.DotNetBar.LabelX txtPV;
        private DevComponents.DotNetBar.LabelX txtMV;
        /// <summary>
        /// SuperGrid whose PrimaryGrid is functionTableGrid, the grid whose rows 7–10
        /// SetdefaultValueForPIDandSP reads.
        /// </summary>
        private DevComponents.DotNetBar.SuperGrid.SuperGridControl functionTableGridViewList;
        /// <summary>
        /// Gain editors seeded by SetdefaultValueForPIDandSP from read positions 8, 9 and 10, with
        /// their scaling and ranges set there.
        /// </summary>
        private DevComponents.Editors.DoubleInput ipProportionalBand;
        private DevComponents.Editors.DoubleInput ipIntegralTime;
        private DevComponents.Editors.DoubleInput ipDerivativeTime;
        private DevComponents.DotNetBar.LabelX lblSPUnit;
        private DevComponents.DotNetBar.LabelX lblUnitForPValue;
        private DevComponents.DotNetBar.LabelX lblUnitForDValue;
        private DevComponents.DotNetBar.LabelX lblUnitForIValue;
        private DevComponents.DotNetBar.LabelX lblPVUnit;
        private DevComponents.DotNetBar.LabelX labelX5;
        private DevComponents.DotNetBar.LabelX lblChartYUnit;
        private DevComponents.DotNetBar.LabelX lblUnitForPercentageOfMV0;
        private DevComponents.DotNetBar.LabelX lblUnitForPercentageOfMV100;
        private DevComponents.DotNetBar.LabelX lblUnitForPercentageOfMV50;
        private DevComponents.DotNetBar.LabelX lblA1;
        private DevComponents.DotNetBar.LabelX lblA2;
        private DevComponents.DotNetBar.LabelX lblA3;
        private DevComponents.DotNetBar.LabelX lblA4;
        private DevComponents.DotNetBar.LabelX lblA5;
        private DevComponents.DotNetBar.LabelX lblA6;
        /// <summary>
        /// SuperGrid whose PrimaryGrid is functionTableGridForPIDD; the constructor hides it
        /// together with its grid.
        /// </summary>
        private DevComponents.DotNetBar.SuperGrid.SuperGridControl functionTableGridViewForPIDD;
        private System.Windows.Forms.Panel panelPIDD;
        private DevComponents.DotNetBar.ButtonX buttonSendCommandForPIDD;
        private DevComponents.DotNetBar.LabelX labelX7;
        private DevComponents.DotNetBar.LabelX lblKDUnitForPIDD;
        private DevComponents.DotNetBar.LabelX txtMVForPIDD;
        private DevComponents.DotNetBar.LabelX txtPVForPIDD;
        private DevComponents.DotNetBar.LabelX lblKDForPIDD;
        private DevComponents.DotNetBar.LabelX labelX17;
        private DevComponents.DotNetBar.LabelX labelX18;
        private DevComponents.DotNetBar.LabelX lblMVForPIDD;
        private DevComponents.DotNetBar.LabelX lblSPForPIDD;
        private DevComponents.DotNetBar.LabelX lblPVForPIDD;
        private DevComponents.DotNetBar.LabelX labelAutoModeForPIDD;
        private DevComponents.DotNetBar.LabelX labelManualModeForPIDD;
        private DevComponents.DotNetBar.LabelX labelCascadeModeForPIDD;
        private DevComponents.DotNetBar.LabelX labelKdDecay;
        private DevComponents.DotNetBar.LabelX labelPVTrucking;
        private DevComponents.Editors.DoubleInput doubleInputKd;
        private DevComponents.Editors.DoubleInput doubleInputKi;
        private DevComponents.Editors.DoubleInput doubleInputKp;
        private DevComponents.Editors.DoubleInput doubleInputSP;
        private DevComponents.DotNetBar.LabelX labelKd;
        private DevComponents.Editors.DoubleInput doubleInputMV;
        private DevComponents.DotNetBar.LabelX labelKpDependent;
        private DevComponents.DotNetBar.LabelX labelSelfModeForPIDD;
        private DevComponents.Editors.DoubleInput doubleInputDB;
        private DevComponents.DotNetBar.LabelX lblDBForPIDD;
        private DevComponents.DotNetBar.LabelX lblDBForPIDDUnit;
        private DevComponents.DotNetBar.LabelX labelX8;
        private DevComponents.DotNetBar.LabelX labelX6;
        private DevComponents.DotNetBar.LabelX labelX1;
    }

}
