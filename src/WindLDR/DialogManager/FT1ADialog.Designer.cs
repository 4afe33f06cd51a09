using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.Editors;
using WLRNV4CommonDialog.Controls.TagControlLib;

namespace WindLDR.DialogManager
{
    partial class FT1ADialog
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tbcBaseDialog = new DevComponents.DotNetBar.TabControl();
            this.tbpRunStop = new TabItem(this.components);
            this.tbCtrlPanelRunStop = new TabControlPanel();
            this.tbpMemoryBackup = new TabItem(this.components);
            this.tbCtrlPanelMemoryBackup = new TabControlPanel();
            this.tbpSpecialInput = new TabItem(this.components);
            this.tbCtrlPanelSpecialInputs = new TabControlPanel();
            this.tbpDeviceSettings = new TabItem(this.components);
            this.tbCtrlPanelDeviceSettings = new TabControlPanel();
            this.tbpSelfDiagnostic = new TabItem(this.components);
            this.tbCtrlPanelSelfDiagnostic = new TabControlPanel();
            this.tbpCommunicationPorts = new TabItem(this.components);
            this.tbCtrlPanelCommunicationPorts = new TabControlPanel();
            this.dgvPortCommunicationMode = new DataGridView();
            this.itemPanelDeviceSettings = new ItemPanel();
            this.itemPanelSelfDiagnostic = new ItemPanel();
            this.cmbDataStorage = new ComboBoxEx();
            this.lblUpperWord = new LabelItem();
            this.lblExtraDataRegistersHeader = new LabelItem();
            this.chkEnableDataRegisters = new CheckBoxX();
            this.iCChkEnableDataRegisters = new ItemContainer();
            this.lblProgramCapacityGroup = new LabelItem();
            this.itemContainerProgramCapacity = new ItemContainer();
            this.cmbProgramCapacity = new ComboBoxEx();
            this.lblWatchDogTimerGroup = new LabelItem();
            this.itemContainerWDT = new ItemContainer();
            this.cmbWatchdogTimerPreset = new ComboBoxEx();
            this.lblEnableRunLEDGroup = new LabelItem();
            this.itemContainerEnableRunLED = new ItemContainer();
            this.chkEnableRunLED = new CheckBoxX();
            this.tbpProtection = new TabItem(this.components);
            this.tbCtrlPanelProtection = new TabControlPanel();
            this.itemPanelProtection = new ItemPanel();
            this.cmbProtectReadProgram = new ComboBoxEx();
            this.cmbProtectWriteProgram = new ComboBoxEx();
            this.txtNewPassword = new TextBoxX();
            this.txtConfirmPassword = new TextBoxX();
            this.txtNewPasswordContainer = new ControlContainerItem();
            this.txtConfirmPasswordContainer = new ControlContainerItem();
            this.btnDialogOK = new ButtonX();
            this.btnDialogCancel = new ButtonX();
            this.pnlRunStopAtError = new Panel();
            this.pnlRunStopAtPowerUp = new Panel();
            this.chkBoxUseStopInput = new CheckBoxX();
            this.txtStopInput = new TagTextBox();
            this.btnStopInput = new ButtonX();
            this.chkBoxUseResetInput = new CheckBoxX();
            this.txtResetInput = new TagTextBox();
            this.btnResetInput = new ButtonX();
            this.contrUseStopInput = new ItemContainer();
            this.contrUseResetInput = new ItemContainer();
            this.contrMemoryBackupError = new ItemContainer();
            this.rBtnRun = new CheckBoxX();
            this.rbtnStop = new CheckBoxX();
            this.rbtnForceRun = new CheckBoxX();
            this.rbtnForceStop = new CheckBoxX();
            this.rbtnKeepPreviousState = new CheckBoxX();
            this.pnlInternalRelay = new Panel();
            this.pnlShiftRegister = new Panel();
            this.pnlCounter = new Panel();
            this.pnlDataRegister = new Panel();
            this.rBtnInternalRelayClear = new CheckBoxX();
            this.rBtnInternalRelayKeep = new CheckBoxX();
            this.rBtnInternalRelayKeepRange = new CheckBoxX();
            this.txtRelayStartRange = new TagTextBox();
            this.btnRelayStartRange = new ButtonX();
            this.lblThroughRelay = new LabelX();
            this.txtRelayEndRange = new TagTextBox();
            this.btnRelayEndRange = new ButtonX();
            this.rBtnShiftRegisterClear = new CheckBoxX();
            this.rBtnShiftRegisterKeep = new CheckBoxX();
            this.rBtnShiftRegisterKeepRange = new CheckBoxX();
            this.txtShiftRegStartRange = new TagTextBox();
            this.btnShiftRegStartRange = new ButtonX();
            this.lblThroughShiftReg = new LabelX();
            this.txtShiftRegEndRange = new TagTextBox();
            this.btnShiftRegEndRange = new ButtonX();
            this.rBtnCounterKeep = new CheckBoxX();
            this.rBtnCounterClear = new CheckBoxX();
            this.rBtnCounterClearRange = new CheckBoxX();
            this.txtCounterStartRange = new TagTextBox();
            this.btnCounterStartRange = new ButtonX();
            this.lblThroughCounter = new LabelX();
            this.txtCounterEndRange = new TagTextBox();
            this.btnCounterEndRange = new ButtonX();
            this.rBtnDataRegisterKeep = new CheckBoxX();
            this.rBtnDataRegisterClear = new CheckBoxX();
            this.rBtnDataRegisterClearRange = new CheckBoxX();
            this.txtDataRegStartRange = new TagTextBox();
            this.btnDataRegStartRange = new ButtonX();
            this.lblThroughDataReg = new LabelX();
            this.txtDataRegEndRange = new TagTextBox();
            this.btnDataRegEndRange = new ButtonX();
            this.itemPanelGroups = new ItemPanel();
            this.itemPanelTimerInterrupt = new ItemPanel();
            this.grpBoxGroup1 = new LabelItem();
            this.grpBoxGroup2 = new LabelItem();
            this.grpBoxGroup3 = new LabelItem();
            this.grpBoxGroup4 = new LabelItem();
            this.lblGroup5 = new LabelX();
            this.lblGroup6 = new LabelX();
            this.cmbGroup1 = new ComboBoxEx();
            this.cmbGroup2 = new ComboBoxEx();
            this.cmbGroup3 = new ComboBoxEx();
            this.cmbGroup4 = new ComboBoxEx();
            this.cmbGroup5 = new ComboBoxEx();
            this.cmbGroup6 = new ComboBoxEx();
            this.btnChangeGroup1 = new ButtonX();
            this.btnChangeGroup2 = new ButtonX();
            this.btnChangeGroup3 = new ButtonX();
            this.btnChangeGroup4 = new ButtonX();
            this.btnChangeGroup5 = new ButtonX();
            this.btnChangeGroup6 = new ButtonX();
            this.lblTimerInterruptHeader = new LabelItem();
            this.useTimerInterruptContainer = new ControlContainerItem();
            this.chkUserTimerInterrupt = new CheckBoxX();
            this.lblInterval = new LabelItem();
            this.nudTimerIntervalContainer = new ControlContainerItem();
            this.nudTimerInterval = new IntegerInput();
            this.inputFilters = new DataGridViewX();
            this.gridViewADInput = new DataGridViewX();
            this.SignalType = new DataGridViewComboBoxColumn();
            this.gridViewAOutput = new DataGridViewX();
            this.gridViewACartridges = new DataGridViewX();
            ((System.ComponentModel.ISupportInitialize)(this.tbcBaseDialog)).BeginInit();
            this.tbcBaseDialog.SuspendLayout();
            this.SuspendLayout();
            // 
            // tbcBaseDialog
            // 
            this.tbcBaseDialog.Controls.Add(this.tbCtrlPanelRunStop);
            this.tbcBaseDialog.Controls.Add(this.tbCtrlPanelSpecialInputs);
            this.tbcBaseDialog.Controls.Add(this.tbCtrlPanelDeviceSettings);
            this.tbcBaseDialog.Controls.Add(this.tbCtrlPanelProtection);
            this.tbcBaseDialog.Controls.Add(this.tbCtrlPanelSelfDiagnostic);
            this.tbcBaseDialog.Controls.Add(this.tbCtrlPanelCommunicationPorts);
            this.tbcBaseDialog.Tabs.Add(this.tbpRunStop);
            this.tbcBaseDialog.Tabs.Add(this.tbpSpecialInput);
            this.tbcBaseDialog.Tabs.Add(this.tbpDeviceSettings);
            this.tbcBaseDialog.Tabs.Add(this.tbpProtection);
            this.tbcBaseDialog.Tabs.Add(this.tbpSelfDiagnostic);
            this.tbcBaseDialog.Tabs.Add(this.tbpCommunicationPorts);
            this.tbcBaseDialog.Location = new Point(0, 0);
            this.tbcBaseDialog.Name = "tbcBaseDialog";
            this.tbcBaseDialog.Size = new Size(780, 520);
            SetPage(this.tbpRunStop, this.tbCtrlPanelRunStop, "tbpRunStop", "Run/Stop Control", "TXT=RUN_STOP_CONTROL_1;");
            SetPage(this.tbpMemoryBackup, this.tbCtrlPanelMemoryBackup, "tbpMemoryBackup", "Memory Backup", "TXT=MEMORY_BACKUP_0;");
            SetPage(this.tbpSpecialInput, this.tbCtrlPanelSpecialInputs, "tbpSpecialInput", "Special Input", "TXT=SPECIAL_INPUT_CONFIGURATION_0;");
            SetPage(this.tbpDeviceSettings, this.tbCtrlPanelDeviceSettings, "tbpDeviceSettings", "Device Settings", "TXT=DEVICE_SETTINGS_0;");
            SetPage(this.tbpProtection, this.tbCtrlPanelProtection, "tbpProtection", "Program Protection", "TXT=PROGRAM_PROTECTION_0;");
            SetPage(this.tbpSelfDiagnostic, this.tbCtrlPanelSelfDiagnostic, "tbpSelfDiagnostic", "Self Diagnostic", "TXT=SELF_DIAGNOSTIC_0;");
            SetPage(this.tbpCommunicationPorts, this.tbCtrlPanelCommunicationPorts, "tbpCommunicationPorts", "Communication Ports", null);
            // 
            // Communication ports page: one row a port (the USB port first), the columns the
            // communication grid's logic (FASCommunicationGridTabCode) fills by name.
            // 
            SetGrid(this.dgvPortCommunicationMode, "dgvPortCommunicationMode", 12);
            this.dgvPortCommunicationMode.Columns.AddRange(new DataGridViewColumn[] {
                new DataGridViewTextBoxColumn { Name = "Col_Port", ReadOnly = true, Width = 50 },
                new DataGridViewComboBoxColumn { Name = "Col_Mode", FlatStyle = FlatStyle.Flat },
                new DataGridViewButtonColumn { Name = "Col_Edit", Width = 80 },
                new DataGridViewTextBoxColumn { Name = "Col_Param", ReadOnly = true, Width = 160 },
                new DataGridViewTextBoxColumn { Name = "Col_Input", ReadOnly = true, Width = 120 },
                new DataGridViewTextBoxColumn { Name = "Col_Device_No", ReadOnly = true, Width = 120 } });
            this.dgvPortCommunicationMode.EditMode = DataGridViewEditMode.EditOnEnter;
            this.tbCtrlPanelCommunicationPorts.Controls.Add(this.dgvPortCommunicationMode);
            // 
            // Run/Stop page: stop and reset inputs, run or stop at an error, state at power-up.
            // 
            SetControl(this.chkBoxUseStopInput, "chkBoxUseStopInput", 10, 12, 200, "Use Stop Input", "TXT=USE_STOP_INPUT_0;");
            SetControl(this.txtStopInput, "txtStopInput", 220, 12, 120, "", null);
            SetControl(this.btnStopInput, "btnStopInput", 345, 12, 25, "...", null);
            SetControl(this.chkBoxUseResetInput, "chkBoxUseResetInput", 10, 42, 200, "Use Reset Input", "TXT=USE_RESET_INPUT_0;");
            SetControl(this.txtResetInput, "txtResetInput", 220, 42, 120, "", null);
            SetControl(this.btnResetInput, "btnResetInput", 345, 42, 25, "...", null);
            this.btnStopInput.Visible = this.btnResetInput.Visible = false;
            this.pnlRunStopAtError.Location = new Point(10, 80);
            this.pnlRunStopAtError.Size = new Size(560, 50);
            SetRadio(this.pnlRunStopAtError, this.rBtnRun, "rBtnRun", 0, 24, 200, "Run at a keep data error", "TXT=RUN_0;");
            SetRadio(this.pnlRunStopAtError, this.rbtnStop, "rbtnStop", 220, 24, 200, "Stop at a keep data error", "TXT=STOP_0;");
            this.pnlRunStopAtError.Controls.Add(new LabelX { Text = "Run/Stop Selection at Memory Backup Error", Tag = "TXT=RUN_STOP_SELECTION_AT_MEMORY_BACKUP_ERROR_0;", Location = new Point(0, 0), Size = new Size(400, 21) });
            this.pnlRunStopAtPowerUp.Location = new Point(10, 140);
            this.pnlRunStopAtPowerUp.Size = new Size(660, 50);
            SetRadio(this.pnlRunStopAtPowerUp, this.rbtnKeepPreviousState, "rbtnKeepPreviousState", 0, 24, 200, "Keep Previous State", "TXT=KEEP_PREVIOUS_STATE_0;");
            SetRadio(this.pnlRunStopAtPowerUp, this.rbtnForceRun, "rbtnForceRun", 220, 24, 200, "Force Run", "TXT=FORCE_RUN_0;");
            SetRadio(this.pnlRunStopAtPowerUp, this.rbtnForceStop, "rbtnForceStop", 440, 24, 200, "Force Stop", "TXT=FORCE_STOP_0;");
            this.pnlRunStopAtPowerUp.Controls.Add(new LabelX { Text = "Run/Stop Selection at Power Up", Tag = "TXT=RUN_STOP_SELECTION_AT_POWER_UP_0;", Location = new Point(0, 0), Size = new Size(400, 21) });
            this.tbCtrlPanelRunStop.Controls.AddRange(new Control[] { this.chkBoxUseStopInput, this.txtStopInput, this.btnStopInput,
                this.chkBoxUseResetInput, this.txtResetInput, this.btnResetInput, this.pnlRunStopAtError, this.pnlRunStopAtPowerUp });
            // 
            // Memory backup page: each area clear, keep, or a range, its radio buttons in a panel of their own.
            // Not on the tab control: the FT1A device ranges in the configuration data have no
            // shift registers, counters or data registers, whose last numbers the page needs.
            // 
            SetMemoryArea(this.pnlInternalRelay, 10, "Internal Relays 'M' Keep", this.rBtnInternalRelayClear, "Clear All", this.rBtnInternalRelayKeep, "Keep All", this.rBtnInternalRelayKeepRange, "Keep Range",
                this.txtRelayStartRange, this.btnRelayStartRange, this.lblThroughRelay, this.txtRelayEndRange, this.btnRelayEndRange);
            SetMemoryArea(this.pnlShiftRegister, 90, "Shift Registers 'R' Keep", this.rBtnShiftRegisterClear, "Clear All", this.rBtnShiftRegisterKeep, "Keep All", this.rBtnShiftRegisterKeepRange, "Keep Range",
                this.txtShiftRegStartRange, this.btnShiftRegStartRange, this.lblThroughShiftReg, this.txtShiftRegEndRange, this.btnShiftRegEndRange);
            SetMemoryArea(this.pnlCounter, 170, "Counters 'C' Clear", this.rBtnCounterKeep, "Keep All", this.rBtnCounterClear, "Clear All", this.rBtnCounterClearRange, "Clear Range",
                this.txtCounterStartRange, this.btnCounterStartRange, this.lblThroughCounter, this.txtCounterEndRange, this.btnCounterEndRange);
            SetMemoryArea(this.pnlDataRegister, 250, "Data Registers 'D' Clear", this.rBtnDataRegisterKeep, "Keep All", this.rBtnDataRegisterClear, "Clear All", this.rBtnDataRegisterClearRange, "Clear Range",
                this.txtDataRegStartRange, this.btnDataRegStartRange, this.lblThroughDataReg, this.txtDataRegEndRange, this.btnDataRegEndRange);
            this.rBtnInternalRelayClear.Checked = this.rBtnShiftRegisterClear.Checked = this.rBtnCounterKeep.Checked = this.rBtnDataRegisterKeep.Checked = true;
            this.tbCtrlPanelMemoryBackup.Controls.AddRange(new Control[] { this.pnlInternalRelay, this.pnlShiftRegister, this.pnlCounter, this.pnlDataRegister });
            // 
            // Special input page: groups 1 to 6, user timer interrupt, input filters, analog/digital inputs.
            // 
            this.itemPanelGroups.BackgroundStyle.BackColor = Color.White;
            this.itemPanelGroups.LayoutOrientation = eOrientation.Vertical;
            this.itemPanelGroups.ItemSpacing = 16;
            this.itemPanelGroups.Location = new Point(10, 12);
            this.itemPanelGroups.Name = "itemPanelGroups";
            this.itemPanelGroups.Size = new Size(200, 120);
            this.itemPanelGroups.Items.AddRange(new BaseItem[] { this.grpBoxGroup1, this.grpBoxGroup2, this.grpBoxGroup3, this.grpBoxGroup4 });
            LabelItem[] groupLabels = { this.grpBoxGroup1, this.grpBoxGroup2, this.grpBoxGroup3, this.grpBoxGroup4 };
            for (int i = 0; i < groupLabels.Length; i++)
            {
                groupLabels[i].Name = "grpBoxGroup" + (i + 1);
                groupLabels[i].Tag = "TXT=GROUP" + (i + 1) + "_INPUT_CONFIGURATION_0;";
                groupLabels[i].Text = "Group " + (i + 1) + ":";
            }
            SetControl(this.lblGroup5, "lblGroup5", 10, 132, 200, "Group 5:", "TXT=GROUP5_INPUT_CONFIGURATION_0;");
            SetControl(this.lblGroup6, "lblGroup6", 10, 162, 200, "Group 6:", "TXT=GROUP6_INPUT_CONFIGURATION_0;");
            ComboBoxEx[] groupCombos = { this.cmbGroup1, this.cmbGroup2, this.cmbGroup3, this.cmbGroup4, this.cmbGroup5, this.cmbGroup6 };
            ButtonX[] groupButtons = { this.btnChangeGroup1, this.btnChangeGroup2, this.btnChangeGroup3, this.btnChangeGroup4, this.btnChangeGroup5, this.btnChangeGroup6 };
            for (int i = 0; i < groupCombos.Length; i++)
            {
                groupCombos[i].DropDownStyle = ComboBoxStyle.DropDownList;
                SetControl(groupCombos[i], "cmbGroup" + (i + 1), 220, 10 + 30 * i, 260, null, null);
                SetControl(groupButtons[i], "btnChangeGroup" + (i + 1), 490, 10 + 30 * i, 80, "Configure...", "TXT=CONFIGURE_0;");
                groupButtons[i].Enabled = false;
                this.tbCtrlPanelSpecialInputs.Controls.Add(groupCombos[i]);
                this.tbCtrlPanelSpecialInputs.Controls.Add(groupButtons[i]);
            }
            this.itemPanelTimerInterrupt.BackgroundStyle.BackColor = Color.White;
            this.itemPanelTimerInterrupt.Location = new Point(10, 192);
            this.itemPanelTimerInterrupt.Name = "itemPanelTimerInterrupt";
            this.itemPanelTimerInterrupt.Size = new Size(560, 30);
            this.itemPanelTimerInterrupt.Items.AddRange(new BaseItem[] { this.lblTimerInterruptHeader, this.useTimerInterruptContainer, this.lblInterval, this.nudTimerIntervalContainer });
            this.lblTimerInterruptHeader.Name = "lblTimerInterruptHeader";
            this.lblTimerInterruptHeader.Tag = "TXT=USER_TIMER_INTERRUPT_0;";
            this.lblTimerInterruptHeader.Text = "User Timer Interrupt:";
            this.useTimerInterruptContainer.Control = this.chkUserTimerInterrupt;
            this.useTimerInterruptContainer.Name = "useTimerInterruptContainer";
            this.chkUserTimerInterrupt.Name = "chkUserTimerInterrupt";
            this.chkUserTimerInterrupt.Size = new Size(160, 21);
            this.chkUserTimerInterrupt.Tag = "TXT=USE_USER_TIMER_INTERRUPT_0;";
            this.chkUserTimerInterrupt.Text = "Use User Timer Interrupt";
            this.lblInterval.Name = "lblInterval";
            this.lblInterval.Tag = "TXT=INTERVAL_0;";
            this.lblInterval.Text = "Interval (ms):";
            this.nudTimerIntervalContainer.Control = this.nudTimerInterval;
            this.nudTimerIntervalContainer.Name = "nudTimerIntervalContainer";
            this.nudTimerInterval.MinValue = 10;
            this.nudTimerInterval.MaxValue = 140;
            this.nudTimerInterval.Name = "nudTimerInterval";
            this.nudTimerInterval.ShowUpDown = true;
            this.nudTimerInterval.Size = new Size(70, 21);
            this.nudTimerInterval.Value = 10;
            // 
            // inputFilters: the input address, then one filter per input of the row.
            // 
            SetGrid(this.inputFilters, "inputFilters", 232);
            this.inputFilters.Columns.Add(new DataGridViewTextBoxColumn { Name = "colFilterAddress", HeaderText = "", Width = 80, SortMode = DataGridViewColumnSortMode.NotSortable });
            for (int i = 0; i < 8; i++)
            {
                this.inputFilters.Columns.Add(new DataGridViewComboBoxColumn { Name = "colFilter" + i, HeaderText = i.ToString(), Width = 70, FlatStyle = FlatStyle.Flat, SortMode = DataGridViewColumnSortMode.NotSortable });
            }
            // 
            // gridViewADInput: address, analog/digital type, filter (1 to 255 times, the range the remote
            // I/O slave dialog gives the same setting), signal type (enhanced touch models).
            // 
            SetGrid(this.gridViewADInput, "gridViewADInput", 300);
            this.SignalType.Name = "SignalType";
            this.SignalType.Width = 130;
            this.SignalType.FlatStyle = FlatStyle.Flat;
            this.gridViewADInput.Columns.AddRange(new DataGridViewColumn[] {
                new DataGridViewTextBoxColumn { Name = "colADAddress", Width = 130 },
                new DataGridViewComboBoxColumn { Name = "colADType", Width = 100, FlatStyle = FlatStyle.Flat },
                new DataGridViewIntegerInputColumn { Name = "colADFilter", Width = 100, MinValue = 1, MaxValue = 255 },
                this.SignalType });
            // 
            // gridViewAOutput, gridViewACartridges: analog outputs and cartridges of the enhanced touch models.
            // 
            SetGrid(this.gridViewAOutput, "gridViewAOutput", 400);
            this.gridViewAOutput.Columns.Add(new DataGridViewTextBoxColumn { Name = "colAOAddress", Width = 130 });
            this.gridViewAOutput.Columns.Add(new DataGridViewComboBoxColumn { Name = "colAOSignalType", Width = 130, FlatStyle = FlatStyle.Flat });
            SetGrid(this.gridViewACartridges, "gridViewACartridges", 460);
            this.gridViewACartridges.Columns.AddRange(new DataGridViewColumn[] {
                new DataGridViewTextBoxColumn { Name = "colSlot", Width = 50 },
                new DataGridViewComboBoxColumn { Name = "colCartridgeType", Width = 120, FlatStyle = FlatStyle.Flat },
                new DataGridViewTextBoxColumn { Name = "colChannel", Width = 120 },
                new DataGridViewButtonColumn { Name = "colConfigure", Width = 80 },
                new DataGridViewTextBoxColumn { Name = "colAllocation", Width = 140 } });
            this.gridViewAOutput.Visible = this.gridViewACartridges.Visible = WindLDR.Globals.Functions.GlobalFunctions.IsEnhancedFT1ATouchAnalogSelected;
            this.tbCtrlPanelSpecialInputs.AutoScroll = true;
            this.tbCtrlPanelSpecialInputs.Controls.AddRange(new Control[] { this.itemPanelGroups, this.lblGroup5, this.lblGroup6, this.itemPanelTimerInterrupt,
                this.inputFilters, this.gridViewADInput, this.gridViewAOutput, this.gridViewACartridges });
            // 
            // Device settings page: storage order of double words, extra data registers, program capacity.
            // 
            SetItemPage(this.itemPanelDeviceSettings, "itemPanelDeviceSettings", this.tbCtrlPanelDeviceSettings, new BaseItem[] {
                new LabelItem { Name = "lblDataStorageHeader", Text = "Double-word Devices Data Storage", Tag = "TXT=DEVICE_SETTINGS_DATA_STORAGE_0;" },
                new ControlContainerItem { Name = "cmbDataStorageContainer", Control = this.cmbDataStorage },
                this.lblUpperWord, this.lblExtraDataRegistersHeader, this.iCChkEnableDataRegisters, this.lblProgramCapacityGroup, this.itemContainerProgramCapacity });
            this.cmbDataStorage.DropDownStyle = ComboBoxStyle.DropDownList;
            SetControl(this.cmbDataStorage, "cmbDataStorage", 0, 0, 200, null, null);
            this.lblUpperWord.Name = "lblUpperWord";
            this.lblExtraDataRegistersHeader.Name = "lblExtraDataRegistersHeader";
            this.lblExtraDataRegistersHeader.Text = "Extra Data Registers";
            SetControl(this.chkEnableDataRegisters, "chkEnableDataRegisters", 0, 0, 300, "Enable Data Registers D10000-D49999", null);
            this.iCChkEnableDataRegisters.Name = "iCChkEnableDataRegisters";
            this.iCChkEnableDataRegisters.SubItems.Add(new ControlContainerItem { Name = "chkEnableDataRegistersContainer", Control = this.chkEnableDataRegisters });
            this.lblProgramCapacityGroup.Name = "lblProgramCapacityGroup";
            this.lblProgramCapacityGroup.Text = "Program Capacity";
            this.cmbProgramCapacity.DropDownStyle = ComboBoxStyle.DropDownList;
            SetControl(this.cmbProgramCapacity, "cmbProgramCapacity", 0, 0, 200, null, null);
            this.itemContainerProgramCapacity.Name = "itemContainerProgramCapacity";
            this.itemContainerProgramCapacity.SubItems.Add(new ControlContainerItem { Name = "cmbProgramCapacityContainer", Control = this.cmbProgramCapacity });
            // 
            // Program protection page: read and write protection of the user program, its password.
            // 
            SetItemPage(this.itemPanelProtection, "itemPanelProtection", this.tbCtrlPanelProtection, new BaseItem[] {
                new LabelItem { Name = "lblProtectRead", Text = "Read Protection", Tag = "TXT=READ_PROTECT;" },
                new ControlContainerItem { Name = "cmbProtectReadProgramContainer", Control = this.cmbProtectReadProgram },
                new LabelItem { Name = "lblProtectWrite", Text = "Write Protection", Tag = "TXT=WRITE_PROTECT;" },
                new ControlContainerItem { Name = "cmbProtectWriteProgramContainer", Control = this.cmbProtectWriteProgram },
                new LabelItem { Name = "lblNewPassword", Text = "Password" },
                this.txtNewPasswordContainer,
                new LabelItem { Name = "lblConfirmPassword", Text = "Confirm Password" },
                this.txtConfirmPasswordContainer });
            this.cmbProtectReadProgram.DropDownStyle = this.cmbProtectWriteProgram.DropDownStyle = ComboBoxStyle.DropDownList;
            SetControl(this.cmbProtectReadProgram, "cmbProtectReadProgram", 0, 0, 200, null, null);
            SetControl(this.cmbProtectWriteProgram, "cmbProtectWriteProgram", 0, 0, 200, null, null);
            SetControl(this.txtNewPassword, "txtNewPassword", 0, 0, 200, "", null);
            SetControl(this.txtConfirmPassword, "txtConfirmPassword", 0, 0, 200, "", null);
            this.txtNewPassword.MaxLength = this.txtConfirmPassword.MaxLength = 8;
            this.txtNewPasswordContainer.Name = "txtNewPasswordContainer";
            this.txtNewPasswordContainer.Control = this.txtNewPassword;
            this.txtConfirmPasswordContainer.Name = "txtConfirmPasswordContainer";
            this.txtConfirmPasswordContainer.Control = this.txtConfirmPassword;
            // 
            // Self diagnostic page: watchdog timer preset, or the run LED on models without one.
            // 
            SetItemPage(this.itemPanelSelfDiagnostic, "itemPanelSelfDiagnostic", this.tbCtrlPanelSelfDiagnostic, new BaseItem[] {
                this.lblWatchDogTimerGroup, this.itemContainerWDT, this.lblEnableRunLEDGroup, this.itemContainerEnableRunLED });
            this.lblWatchDogTimerGroup.Name = "lblWatchDogTimerGroup";
            this.lblWatchDogTimerGroup.Text = "Watchdog Timer Preset";
            this.lblWatchDogTimerGroup.Tag = "TXT=WATCHDOG_TIMER_PRESET_0;";
            this.cmbWatchdogTimerPreset.DropDownStyle = ComboBoxStyle.DropDownList;
            SetControl(this.cmbWatchdogTimerPreset, "cmbWatchdogTimerPreset", 0, 0, 120, null, null);
            this.itemContainerWDT.Name = "itemContainerWDT";
            this.itemContainerWDT.SubItems.Add(new ControlContainerItem { Name = "cmbWatchdogTimerPresetContainer", Control = this.cmbWatchdogTimerPreset });
            this.lblEnableRunLEDGroup.Name = "lblEnableRunLEDGroup";
            this.lblEnableRunLEDGroup.Text = "Run LED";
            SetControl(this.chkEnableRunLED, "chkEnableRunLED", 0, 0, 200, "Enable Run LED", null);
            this.itemContainerEnableRunLED.Name = "itemContainerEnableRunLED";
            this.itemContainerEnableRunLED.SubItems.Add(new ControlContainerItem { Name = "chkEnableRunLEDContainer", Control = this.chkEnableRunLED });
            // 
            // btnDialogOK, btnDialogCancel
            // 
            SetControl(this.btnDialogOK, "btnDialogOK", 590, 530, 85, "OK", "TXT=IDS_OK;");
            SetControl(this.btnDialogCancel, "btnDialogCancel", 685, 530, 85, "Cancel", "TXT=IDS_CANCEL;");
            this.btnDialogOK.Click += new System.EventHandler(this.btnDialogOK_Click);
            this.btnDialogCancel.Click += new System.EventHandler(this.btnDialogCancel_Click);
            // 
            // FT1ADialog
            // 
            this.AcceptButton = this.btnDialogOK;
            this.CancelButton = this.btnDialogCancel;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(780, 565);
            this.Controls.Add(this.tbcBaseDialog);
            this.Controls.Add(this.btnDialogOK);
            this.Controls.Add(this.btnDialogCancel);
            this.Font = new Font("Tahoma", 8.25F);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FT1ADialog";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Tag = "TXT=FUNCTION_AREA_SETTINGS_0;";
            this.Text = "Function Area Settings";
            this.Load += new System.EventHandler(this.FT1ADialog_Load);
            ((System.ComponentModel.ISupportInitialize)(this.tbcBaseDialog)).EndInit();
            this.tbcBaseDialog.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private static void SetPage(TabItem tab, TabControlPanel panel, string name, string text, string tag)
        {
            tab.AttachedControl = panel;
            tab.Name = name;
            tab.Text = text;
            tab.Tag = tag;
            panel.Dock = DockStyle.Fill;
            panel.Name = "tbCtrlPanel" + name.Substring(3);
            panel.Padding = new Padding(1);
            panel.Style.BackColor1.Color = Color.White;
            panel.BackColor = Color.White;
            panel.TabItem = tab;
        }

        private static void SetControl(Control control, string name, int x, int y, int width, string text, string tag)
        {
            control.Name = name;
            control.Location = new Point(x, y);
            control.Size = new Size(width, control is ButtonX ? 22 : 21);
            if (text != null)
            {
                control.Text = text;
            }
            control.Tag = tag;
        }

        private static void SetRadio(Control parent, CheckBoxX radio, string name, int x, int y, int width, string text, string tag)
        {
            radio.CheckBoxStyle = eCheckBoxStyle.RadioButton;
            SetControl(radio, name, x, y, width, text, tag);
            parent.Controls.Add(radio);
        }

        private static void SetMemoryArea(Panel panel, int y, string title, CheckBoxX first, string firstText, CheckBoxX second, string secondText, CheckBoxX range, string rangeText,
            TagTextBox txtStart, ButtonX btnStart, LabelX lblThrough, TagTextBox txtEnd, ButtonX btnEnd)
        {
            panel.Location = new Point(10, y);
            panel.Size = new Size(740, 70);
            panel.Controls.Add(new LabelX { Text = title, Location = new Point(0, 0), Size = new Size(400, 21) });
            SetRadio(panel, first, "rBtn" + title.Split(' ')[0] + "1", 0, 24, 110, firstText, null);
            SetRadio(panel, second, "rBtn" + title.Split(' ')[0] + "2", 120, 24, 110, secondText, null);
            SetRadio(panel, range, "rBtn" + title.Split(' ')[0] + "3", 240, 24, 110, rangeText, null);
            SetControl(txtStart, "txtStart", 360, 24, 90, "", null);
            SetControl(btnStart, "btnStart", 452, 24, 25, "...", null);
            SetControl(lblThrough, "lblThrough", 485, 24, 50, "through", "TXT=THROUGH_0;");
            SetControl(txtEnd, "txtEnd", 540, 24, 90, "", null);
            SetControl(btnEnd, "btnEnd", 632, 24, 25, "...", null);
            btnStart.Enabled = btnEnd.Enabled = false;
            panel.Controls.AddRange(new Control[] { txtStart, btnStart, lblThrough, txtEnd, btnEnd });
        }

        private static void SetItemPage(ItemPanel panel, string name, TabControlPanel page, BaseItem[] items)
        {
            panel.BackgroundStyle.BackColor = Color.White;
            panel.LayoutOrientation = eOrientation.Vertical;
            panel.ItemSpacing = 8;
            panel.Location = new Point(10, 12);
            panel.Name = name;
            panel.Size = new Size(560, 300);
            panel.Items.AddRange(items);
            page.Controls.Add(panel);
        }

        private static void SetGrid(DataGridView grid, string name, int y)
        {
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            grid.AllowUserToResizeRows = false;
            grid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            grid.Location = new Point(10, y);
            grid.Name = name;
            grid.RowHeadersVisible = false;
            grid.Size = new Size(740, 60);
        }

        #endregion

        private System.ComponentModel.IContainer components;
        private DevComponents.DotNetBar.TabControl tbcBaseDialog;
        private TabItem tbpRunStop;
        private TabControlPanel tbCtrlPanelRunStop;
        private TabItem tbpMemoryBackup;
        private TabControlPanel tbCtrlPanelMemoryBackup;
        private TabItem tbpSpecialInput;
        private TabControlPanel tbCtrlPanelSpecialInputs;
        private TabItem tbpDeviceSettings;
        private TabControlPanel tbCtrlPanelDeviceSettings;
        private TabItem tbpSelfDiagnostic;
        private TabItem tbpProtection;
        private TabControlPanel tbCtrlPanelProtection;
        private ItemPanel itemPanelProtection;
        private TabControlPanel tbCtrlPanelSelfDiagnostic;
        private TabItem tbpCommunicationPorts;
        private TabControlPanel tbCtrlPanelCommunicationPorts;
        private ItemPanel itemPanelDeviceSettings;
        private ItemPanel itemPanelSelfDiagnostic;
        private ButtonX btnDialogOK;
        private ButtonX btnDialogCancel;
        private Panel pnlRunStopAtError;
        private Panel pnlRunStopAtPowerUp;
        private CheckBoxX rbtnForceRun;
        private CheckBoxX rbtnForceStop;
        private CheckBoxX rbtnKeepPreviousState;
        private Panel pnlInternalRelay;
        private Panel pnlShiftRegister;
        private Panel pnlCounter;
        private Panel pnlDataRegister;
        private ItemPanel itemPanelGroups;
        private ItemPanel itemPanelTimerInterrupt;
        private LabelX lblGroup5;
        private LabelX lblGroup6;
        private DataGridViewComboBoxColumn SignalType;
    }
}
