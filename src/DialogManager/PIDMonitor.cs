using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;
using System.Diagnostics;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.ResourceManagement;

using TableThread = System.Threading.Thread;
using DevComponents.DotNetBar.SuperGrid;
using WindLDR.Global.PIDMonitorSettingsPreferences;
using Enums = WindLDR.Globals.Enums;

namespace DialogManager
{
    /// <summary>
    /// Dialog that monitors a PID instruction.
    /// </summary>
    public partial class PIDMonitor : Form, WindLDR.CommonInterfaces.DialogManager.IModelessDialog
    {
        private const int WM_KEYDOWN = 0x100;
        private const int WM_KEYUP = 0x101;
        /// <summary>
        /// Number of visible controls in function table.
        /// </summary>
        private int numOfVisibleInFuncTable = 0;
        private int pvMinValueData = 0;
        private int pvMaxValueData = 0;
        /// <summary>
        /// Minimum value of analog bias
        /// </summary>
        private int atBiasMinValue = 0;
        /// <summary>
        /// Represents the enumeration value of the datatype of PV (Process Variable)
        /// </summary>
        private Enums.EnumAnalogCartridgeDataType enumPVDatatype = Enums.EnumAnalogCartridgeDataType.SIGNED;
        /// <summary>
        /// Maximum value of analog bias
        /// </summary>
        private int atBiasMaxValue = 65535;
        /// <summary>
        /// Minimum value of Set point
        /// </summary>
        private decimal dminValue = 0;
        /// <summary>
        /// Maximum value of Set point
        /// </summary>
        private decimal dmaxValue = 0;
        /// <summary>
        /// Holds control mode string values that appears in Function table
        /// </summary>
        private string[] controlMode;
        /// <summary>
        /// Holds control action string values that appears in Function table
        /// </summary>
        private string[] controlAction;
        /// <summary>
        /// Holds auto stop mode string values that appears in Function table
        /// </summary>
        private string[] autoMode;
        /// <summary>
        /// Holds output manipulated variable limit string values that appears in Function table
        /// </summary>
        private string[] outputManipulatedVariableLimit;
        /// <summary>
        /// Holds operating status string values that appears in Function table
        /// </summary>
        private string[] operatingStatus;
        /// <summary>
        /// Holds AT execution status string values that appears in Function table
        /// </summary>
        private string[] atExecution;
        /// <summary>
        /// Holds alarm type string values that appears in Function table
        /// </summary>
        private string[] alarmType;
        /// <summary>
        /// Holds seconds string.
        /// </summary>
        private string strSec = string.Empty;
        /// <summary>
        /// Holds "SP" string.
        /// </summary>
        private string pvSPsymbol = string.Empty;
        /// <summary>
        /// Holds the DataType of Manipulated variable
        /// </summary>
        private Enums.EnumAnalogCartridgeDataType mvDataType = Enums.EnumAnalogCartridgeDataType.SIGNED;
        /// <summary>
        /// Holds PV period.
        /// </summary>
        private ulong timeInSec = 0;
        private Enums.EnumAnalogCartridgeDataType pvdataType = Enums.EnumAnalogCartridgeDataType.SIGNED;
        private string signalType = string.Empty;
        private string mvSignalType = string.Empty;
        /// <summary>
        /// Holds the row count present in the Function table grid.
        /// </summary>
        private const int dataGridViewRowCount = 30;
        /// <summary>
        /// Holds the starting row id of the Function table grid for CM-DT station.
        /// </summary>
        private const int dataGridViewRowStartForS3 = 38;
        /// <summary>
        /// The height of rows in function table grid
        /// </summary>
        private const int dataGridViewRowHeight = 21;
        /// <summary>
        /// Monitor simulation manager
        /// </summary>
        /// <summary>
        /// Holds the device wise detail
        /// </summary>
        private Dictionary<WindLDR.CommonInterfaces.IMonitorOperand, bool> readDeviceList = new Dictionary<WindLDR.CommonInterfaces.IMonitorOperand, bool>();
        /// <summary>
        /// Holds the PID instructions
        /// </summary>
        private Dictionary<string[], WindLDR.CommonInterfaces.RungManagement.IRungElement> pidInstructions = new Dictionary<string[], WindLDR.CommonInterfaces.RungManagement.IRungElement>(6);
        /// <summary>
        /// Tag interface value. Will be null if tags are not assismed.
        /// </summary>
        /// <summary>
        /// Maps each target name shown in the combo to its rung element. selectedInstruction must
        /// be a key here before registers are read.
        /// </summary>
        private Dictionary<string, WindLDR.CommonInterfaces.RungManagement.IRungElement> tempPidInstructions = new Dictionary<string, WindLDR.CommonInterfaces.RungManagement.IRungElement>(6);
        /// <summary>
        /// Holds the selected instruction
        /// </summary>
        private string selectedInstruction = string.Empty;

        /// <summary>
        /// minimum and Maxmum value of the Analog ctridge.
        /// </summary>
        private int minAnalogCartridgeValue;
        private int maxAnalogCartridgeValue;
        int analogOutputmaxValue = 32767;
        int analogOutputminValue = -32768;

        public WindLDR.CommonInterfaces.DialogManager.DelSelectCoil delSelectCoil;
        WindLDR.CommonInterfaces.RungManagement.IFunctionAreaSettings functionAreaSettings;
        /// <summary>
        /// The WinForms timer ticks on the UI thread, so the refresh handler can touch controls
        /// directly.
        /// </summary>
        System.Windows.Forms.Timer updateTimer = new System.Windows.Forms.Timer();
        private ContextMenuStrip sendCommendContextMenu = new ContextMenuStrip();
        XMLResourceManager xmlResourceManager = XMLResourceManager.Default;
        bool formClosed = false;
        PIDMonitorSettingsPreferences PIDMonitoringPreferences = PIDMonitorSettingsPreferences.Instance;
        bool wasAllgraphDisabled = false;
        double chartMinimumAtAllDisabled = 0.0f;
        double chartMaximumAtAllDisabled = 0.0f;
        double chartScrollPositionAtAllDisabled = 0.0f;
        bool isZoomableSet = false;
        private System.Windows.Forms.Panel pnlTargetPID;
        private System.Windows.Forms.Panel pnlPIDChart;
        private System.Windows.Forms.Panel pnlSettingButton;
        private System.Windows.Forms.Panel pnlPercentageOfMV;
        private System.Windows.Forms.Panel pnlPIDPanel;
        private DevComponents.DotNetBar.LabelX lblTarget;
        private DevComponents.DotNetBar.ButtonX btnReferPID;
        private DevComponents.DotNetBar.ButtonX btnJumpToPID;
        private DevComponents.DotNetBar.ButtonX btnShowHideMonitoringTable;
        private DevComponents.DotNetBar.ButtonX btnPIDMonitorSettings;
        private DevComponents.DotNetBar.LabelX lblPV;
        private DevComponents.DotNetBar.LabelX lblSP;
        private DevComponents.DotNetBar.LabelX lblMV;
        private DevComponents.DotNetBar.LabelX lblOUT;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.LabelX labelX3;
        private DevComponents.DotNetBar.LabelX labelX4;
        private DevComponents.DotNetBar.Controls.ProgressBarX pbManipulatedVariable;
        private DevComponents.DotNetBar.LabelX lbl50;
        private DevComponents.DotNetBar.LabelX lbl100;
        private DevComponents.DotNetBar.LabelX lblPID;
        private DevComponents.DotNetBar.LabelX lblAT;
        private DevComponents.DotNetBar.LabelX lblManual;
        private DevComponents.DotNetBar.LabelX lblUnitForXAxisOfChart;
        private DevComponents.DotNetBar.LabelX lbl0;
        private DevComponents.DotNetBar.LabelX txtPV;
        private DevComponents.DotNetBar.LabelX txtMV;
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
        private string baseDataRegister = string.Empty;
        private System.ComponentModel.IContainer components;

        public PIDMonitor(WindLDR.CommonInterfaces.MonitorSimulationManager.IMonitorSimulationManager monitorSimulationMgr,
            Dictionary<string[], WindLDR.CommonInterfaces.RungManagement.IRungElement> pidInstructions, WindLDR.CommonInterfaces.TagManager.ITagProvider tagManager, CommonInterfaces.IProgramEditor ladder)
        {
            // Double buffering and the paint styles set below reduce flicker while the chart and
            // grid redraw every second.
            this.DoubleBuffered = true;

            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            //Update current language
            WindLDR.Globals.ResourceManagement.MultiLanguage.Default.UpdateStrings(this);
            // Disable flickering
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);

            functionTableGrid = functionTableGridViewList.PrimaryGrid;

            //Tag interface instance. Will be null if tags are not assismed. 
            //It is ok if tags are not enabled in the project
            this.tagManager = tagManager;

            this.ladder = ladder;            

            //Function table grid is hidden until Show Hide Monitoring Table Button is clicked
            functionTableGrid.Visible = functionTableGridViewList.Visible = false;
            btnApplyValues.Visible = false;

            SetChartAxis();

            //PV: The ProcessVariable axis(Y Axis) has no connection with the PID instruction,
            //it is user defined range. Pls use ChartAreas[0].AxisY.Minimum & 
            //ChartAreas[0].AxisY.Maximum property for setting up this Y Axis

            this.pidInstructions = pidInstructions;
            
            // The combo string arrays and the target list are filled before the first selection
            // below, because setting SelectedIndex can raise the selection handler that reads
            // them.
            InitializeComboboxItems();
            InitializeTargetCombo();

            monitorSimulationManager = monitorSimulationMgr;
            // The property setter, not just the field, subscribes updateChartAndGrid to the
            // manager's refresh event.
            MonitorSimulationManager = monitorSimulationManager;
            // With no PID instructions the combo stays unselected and the Refer PID button keeps
            // its designer state.
            if (cmbTargets.Items.Count > 0)
            {
                cmbTargets.SelectedIndex = 0;
                btnReferPID.Enabled = true;
            }

            // The one-second timer and the manager's UpdatePIDMonitorDialog event both drive the
            // same updateChartAndGrid refresh.
            updateTimer.Interval = 1000;
            updateTimer.Enabled = true;
            // Detaching before attaching keeps the handler from being registered twice, which
            // would run the refresh twice per tick. The same pattern is used in the
            // MonitorSimulationManager setter.
            updateTimer.Tick -= updateChartAndGrid;
            updateTimer.Tick += updateChartAndGrid;
            updateTimer.Start();
            btnReferPID.Tooltip = xmlResourceManager.GetMLString("REFER_PID_SETTINGS", "Refer PID settings");
            btnJumpToPID.Tooltip = xmlResourceManager.GetMLString("JUMP_TO_PID", "Jump to the target  PID instruction");
            btnShowHideMonitoringTable.Tooltip = xmlResourceManager.GetMLString("SHOW_HIDE_MONITORING_TABLE", "Show/Hide PID monitor table");
            btnPIDMonitorSettings.Tooltip = xmlResourceManager.GetMLString("PID_OPEN_MONITOR_SETTING_DIALOG", "Open PID monitor setting dialog box");
            btnApplyValues.Tooltip = xmlResourceManager.GetMLString("PID_UPDATE_PARAMETERS", "Update the parameters of the PID instruction in WindLDR with the current values of the PID instruction in the PLC");
            SetLabelColors();
        }

        /// <summary>
        /// Expose readDeviceList for Simulation manager to get device list which have to monitored
        /// </summary>
        public Dictionary<WindLDR.CommonInterfaces.IMonitorOperand, bool> ReadDeviceList
        {
            // The monitor manager reads this list to decide which operands to poll. Each key is a
            // register operand, and its value is the flag set while the list is built.
            get { return readDeviceList; }
        }

        /// <summary>
        /// Monitor simulation manager
        /// </summary>
        public WindLDR.CommonInterfaces.MonitorSimulationManager.IMonitorSimulationManager MonitorSimulationManager
        {
            set
            {
                monitorSimulationManager = value;
                // The handler is removed before it is added so that assigning the same manager
                // again does not stack subscriptions. Assigning null throws here.
                monitorSimulationManager.UpdatePIDMonitorDialog -= this.updateChartAndGrid;
                monitorSimulationManager.UpdatePIDMonitorDialog += this.updateChartAndGrid;
            }

            get { return monitorSimulationManager; }
        }

        private void SetdefaultValueForPIDandSP()
        {
            List<WindLDR.CommonInterfaces.IMonitorOperand> opList = new List<WindLDR.CommonInterfaces.IMonitorOperand>(ReadDeviceList.Keys);
            long[] values = monitorSimulationManager.ReadOperandCurrentValue(opList.ToArray());
            CommonInterfaces.IRungElementConfiguration rungconfiguartion = tempPidInstructions[selectedInstruction].RungElementConfiguration;
            int monitorType = 0;
            monitorType = SetMonitorType(7, monitorType);
            string value = monitorSimulationManager.GetMonitorValueToDisplay((uint)values[7], monitorType, opList[7].OperandString);
            FormatProcessVariableValue(7, value,rungconfiguartion);

            // A null grid cell means no value has been read yet. In that case the input is blanked
            // rather than set, and it falls back to SetSPControlValue.
            string masterSetPoint = functionTableGrid.Rows[7].Cells[2].Value == null ? null : functionTableGrid.Rows[7].Cells[2].Value.ToString();

            if(masterSetPoint == null)
            {
                intInputSP.Text = null;
                SetSPControlValue();
            }
            else
            {
                intInputSP.Value = Convert.ToDouble(masterSetPoint);
            }
            

            // The set point range comes from dminValue and dmaxValue. These fields must already be
            // set for the current instruction before this runs.
            intInputSP.MinValue = (double)dminValue;
            intInputSP.MaxValue = (double)dmaxValue;
            // SetSPControlValue is called a second time after MinValue and MaxValue change, so the
            // fallback value is recomputed against the new range.
            if (masterSetPoint == null)
            {
                SetSPControlValue();
            }
            

            value = monitorSimulationManager.GetMonitorValueToDisplay((uint)values[8], monitorType, opList[8].OperandString);

            if(functionTableGrid.Rows[8].Cells[2].Value == null)
            {
                ipProportionalBand.Text = null;
            }
            else
            {
                // The raw register holds the proportional band in hundredths. For example, 1250 is
                // shown as 12.50, within the 0.01 to 100 range set below.
                ipProportionalBand.Value = Convert.ToDouble(value) / 100;
            }
            ipProportionalBand.MinValue = 0.01;
            ipProportionalBand.MaxValue = 100;
            ipProportionalBand.Increment = 0.01;



            value = monitorSimulationManager.GetMonitorValueToDisplay((uint)values[9], monitorType, opList[9].OperandString);

            if(functionTableGrid.Rows[9].Cells[2].Value == null)
            {
                ipIntegralTime.Text = null;
            }
            else
            {
                // The integral time register holds tenths of a second. For example, 655 is shown
                // as 65.5, and the 0.1 to 6553.5 range matches 1 to 65535 raw.
                ipIntegralTime.Value = Convert.ToDouble(value) / 10;
            }
            ipIntegralTime.MinValue = 0.1;
            ipIntegralTime.MaxValue = 6553.5;
            ipIntegralTime.Increment = 0.1;


            value = monitorSimulationManager.GetMonitorValueToDisplay((uint)values[10], monitorType, opList[10].OperandString);

            if(functionTableGrid.Rows[10].Cells[2].Value == null)
            {
                ipDerivativeTime.Text = null;
            }
            else
            {
                // Same tenths scaling as the integral time: 25 raw is shown as 2.5.
                ipDerivativeTime.Value = Convert.ToDouble(value) / 10;
            }
            ipDerivativeTime.MinValue = 0.1;
            ipDerivativeTime.MaxValue = 6553.5;
            ipDerivativeTime.Increment = 0.1;
            
            
            

        }

        /// <summary>
        /// Sets Chart axis
        /// </summary>
        private void SetChartAxis()
        {
            WindLDR.Global.PIDMonitorSettingsPreferences.PIDMonitorSettingsPreferences pIDMonitoringPreferences = PIDMonitorSettingsPreferences.Instance;
            if (!pIDMonitoringPreferences.PIDMonitorAutoScalling && PIDChart.ChartAreas.Count > 0)
            {
                PIDChart.ChartAreas[0].AxisY.Minimum = pIDMonitoringPreferences.PIDMonitorMinimumValue;
                PIDChart.ChartAreas[0].AxisY.Maximum = pIDMonitoringPreferences.PIDMonitorMaximumValue;
                // The manual Y range is split into five equal steps. For example, a minimum of 0
                // and a maximum of 1000 gives gridlines every 200. When auto scaling is on, the
                // axis is left to the chart.
                PIDChart.ChartAreas[0].AxisY.Interval = (PIDChart.ChartAreas[0].AxisY.Maximum - PIDChart.ChartAreas[0].AxisY.Minimum) / 5;
            }
        }

        /// <summary>
        /// Gets PLC Data for Selected PID Instruction
        /// </summary>
        private void GetPLCDataForSelectedPIDInstruction()
        {
            

            // The previous instruction's operands are first removed from the monitor manager and
            // then cleared locally. This way a new selection never leaves the old 50 registers
            // being polled, and the Add calls below never meet existing keys.
            if (readDeviceList.Count > 0)
            {
                List<WindLDR.CommonInterfaces.IMonitorOperand> readDeviceListToBeRemoved = new List<WindLDR.CommonInterfaces.IMonitorOperand>(readDeviceList.Keys);
                monitorSimulationManager.RemoveFromReadMonitorList(readDeviceListToBeRemoved, false);
                readDeviceList.Clear();
            }
            // This throws KeyNotFoundException if selectedInstruction is not a key of
            // tempPidInstructions. A valid target must therefore be selected before this is
            // called.
            string allocationNumber = tempPidInstructions[selectedInstruction].GetOperand((int)EnumPIDInstruction.PVI).AllocationNumber;
            uint setIncrement = 0;
            int memoryAreaType = WindLDR.DataClasses.Online.MonitorMemoryArea.BIT | WindLDR.DataClasses.Online.MonitorMemoryArea.HEX;
            // Each selected PID instruction maps to 50 consecutive monitored registers. Rows 0 to
            // 37 start at the PVI operand's allocation, and rows 38 to 49 restart at the ATDIGITF
            // operand's allocation. For example, row 40 reads ATDIGITF + 2, not PVI + 40.
            for (uint rowIndex = 0; rowIndex < 50; rowIndex++)
            {
                // At row 38 the base address moves to the ATDIGITF allocation and the offset
                // resets to zero. The memory area also drops the BIT flag, so these registers are
                // read as HEX only.
                if (rowIndex == dataGridViewRowStartForS3)
                {
                    allocationNumber = tempPidInstructions[selectedInstruction].GetOperand((int)EnumPIDInstruction.ATDIGITF).AllocationNumber;
                    setIncrement = 0;
                    memoryAreaType = WindLDR.DataClasses.Online.MonitorMemoryArea.HEX;
                }
                WindLDR.CommonInterfaces.IMonitorOperand op = new WindLDR.DataClasses.Online.MonitorOperand(
                    WindLDR.Globals.Functions.GlobalFunctions.IncrementOperand(allocationNumber, setIncrement), memoryAreaType);
                // The offset is incremented after the operand is built, so the first row of each
                // block reads its base address itself (offset 0).
                setIncrement++;
                //Read the data corresponding to the PID instruction
                if (rowIndex == 0 || rowIndex == 1 || rowIndex == 3 || rowIndex == 4 || rowIndex == 7)
                {
                    // Dictionary.Add throws on a duplicate key, so the list must be empty before
                    // this loop runs. The clear at the top of the method guarantees this.
                    readDeviceList.Add(op, true);
                }
                else 
                {
                    readDeviceList.Add(op, false);
                }
            }

            // The monitor list must be updated before the grid is initialised, so the grid rows
            // line up with the freshly built read list.
            UpdateMonitoredDeviceList();
            InitializeFunctionTableGrid();
        }

        /// <summary>
        /// Escape (WParam 27) on key-down closes the dialog. The message is still passed to the
        /// base handler afterwards.
        /// </summary>
        protected override bool ProcessKeyPreview(ref Message msg)
        {
            if (msg.Msg == WM_KEYDOWN && (int)msg.WParam == 27)
            {
                Close();
            }

            return base.ProcessKeyPreview(ref msg);
        }
    }
}
