using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.Editors;
using WLRNV4CommonDialog.Controls.IPAddressControlLib;
using WLRNV4CommonDialog.Controls.TagControlLib;

namespace WindLDR.DialogManager
{
    partial class RestFC5ADialog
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
            this.serialPort1 = new System.IO.Ports.SerialPort(this.components);
            this.tbcBaseDialog = new DevComponents.DotNetBar.TabControl();
            this.itemPanellFASTabs = new ItemPanel();
            this.btnDialogOK = new ButtonX();
            this.btnDialogCancel = new ButtonX();
            this.btnDefault = new ButtonX();
            ((System.ComponentModel.ISupportInitialize)(this.tbcBaseDialog)).BeginInit();
            this.tbcBaseDialog.SuspendLayout();
            this.SuspendLayout();
            // 
            // itemPanellFASTabs: one button a page, as the other hosts; tbcBaseDialog shows the page of the checked button.
            // 
            this.btnRunStopControl = TabButton("btnRunStopControl", "Run/Stop Control", this.btnRunStopControl_Click);
            this.btnMemoryBackupKeep = TabButton("btnMemoryBackupKeep", "Memory Backup", this.btnMemoryBackupKeep_Click);
            this.btnSpecialInputConfiguration = TabButton("btnSpecialInputConfiguration", "Input Configuration", this.btnSpecialInputConfiguration_Click);
            this.btnCommunication = TabButton("btnCommunication", "Communication Ports", this.btnCommunication_Click);
            this.btnKeyMatrix = TabButton("btnKeyMatrix", "Key Matrix", this.btnKeyMatrix_Click);
            this.btnCatridgeModuleExpansion = TabButton("btnCatridgeModuleExpansion", "Cartridges", this.btnCatridgeModuleExpansion_Click);
            this.btnDeviceSetting = TabButton("btnDeviceSetting", "Device Settings", this.btnDeviceSetting_Click);
            this.btnProtection = TabButton("btnProtection", "Program Protection", this.btnProtection_Click);
            this.btnDiagnostic = TabButton("btnDiagnostic", "Self Diagnostic", this.btnDiagnostic_Click);
            this.btnNetwork = TabButton("btnNetwork", "Network Settings", this.btnNetwork_Click);
            this.btnEmail = TabButton("btnEmail", "E-mail", this.btnEmail_Click);
            this.btnNetworkManagement = TabButton("btnNetworkManagement", "Network Management", this.btnNetworkManagement_Click);
            this.btnConnections = TabButton("btnConnections", "Connection Settings", this.btnConnections_Click);
            this.btnWebServer = TabButton("btnWebServer", "Web Server", this.btnWebServer_Click);
            this.itemPanellFASTabs.BackgroundStyle.BackColor = Color.White;
            this.itemPanellFASTabs.LayoutOrientation = eOrientation.Vertical;
            this.itemPanellFASTabs.Location = new Point(4, 4);
            this.itemPanellFASTabs.Name = "itemPanellFASTabs";
            this.itemPanellFASTabs.Size = new Size(150, 520);
            this.itemPanellFASTabs.Items.AddRange(new BaseItem[] { this.btnRunStopControl, this.btnMemoryBackupKeep, this.btnSpecialInputConfiguration,
                this.btnCommunication, this.btnKeyMatrix, this.btnCatridgeModuleExpansion, this.btnDeviceSetting, this.btnProtection, this.btnDiagnostic,
                this.btnNetwork, this.btnEmail, this.btnNetworkManagement, this.btnConnections, this.btnWebServer });
            // 
            // tbcBaseDialog: the pages, their strip hidden.
            // 
            this.tbpRunStop = Page(ref this.tbCtrlPanelRunStop, "tbpRunStop", "Run/Stop Control");
            this.tbpKeep = Page(ref this.tbCtrlPanelKeep, "tbpKeep", "Memory Backup");
            this.tbpSpecialInput = Page(ref this.tbCtrlPanelSpecialInputs, "tbpSpecialInput", "Input Configuration");
            this.tbpCommunicationGrid = Page(ref this.tbCtrlPanelCommunicationGrid, "tbpCommunicationGrid", "Communication Ports");
            this.tbpKeyMatrix = Page(ref this.tbCtrlPanelKeyMatrix, "tbpKeyMatrix", "Key Matrix");
            this.tbpExternalDevices = Page(ref this.tbCtrlPanelExternalDevices, "tbpExternalDevices", "Cartridges");
            this.tbpDeviceSettings = Page(ref this.tbCtrlPanelDeviceSettings, "tbpDeviceSettings", "Device Settings");
            this.tbpProtection = Page(ref this.tbCtrlpanelProtection, "tbpProtection", "Program Protection");
            this.tbpSelfDiagnostic = Page(ref this.tbCtrlPanelSelfDiagnostic, "tbpSelfDiagnostic", "Self Diagnostic");
            this.tbpNetwork = Page(ref this.tabControlPanel1, "tbpNetwork", "Network Settings");
            this.tbpEmail = Page(ref this.tabControlPanel2, "tbpEmail", "E-mail");
            this.tbpNetworkManagement = Page(ref this.tabControlPanel3, "tbpNetworkManagement", "Network Management");
            this.tbpConnections = Page(ref this.tbCtrlPanelConnections, "tbpConnections", "Connection Settings");
            this.tbpWebServer = Page(ref this.tabControlPanel4, "tbpWebServer", "Web Server");
            this.tbcBaseDialog.Location = new Point(160, 4);
            this.tbcBaseDialog.Name = "tbcBaseDialog";
            this.tbcBaseDialog.Size = new Size(720, 520);
            this.tbcBaseDialog.TabsVisible = false;
            // 
            // Run/Stop page: stop and reset inputs, run or stop at a memory backup error, state at power up.
            // 
            this.chkBoxUseStopInput = new CheckBoxX();
            this.txtStopInput = new TagTextBox();
            this.btnStopInput = new ButtonX();
            this.chkBoxUseResetInput = new CheckBoxX();
            this.txtResetInput = new TagTextBox();
            this.btnResetInput = new ButtonX();
            this.rBtnRun = new CheckBoxX();
            this.rbtnStop = new CheckBoxX();
            this.contrUseStopInput = new ItemContainer();
            this.contrUseResetInput = new ItemContainer();
            this.contrMemoryBackupError = new ItemContainer();
            this.rbtnKeepPreviousState = new CheckBoxItem("rbtnKeepPreviousState", "Keep Previous State");
            this.rbtnForceRun = new CheckBoxItem("rbtnForceRun", "Force Run");
            this.rbtnForceStop = new CheckBoxItem("rbtnForceStop", "Force Stop");
            SetControl(this.chkBoxUseStopInput, "chkBoxUseStopInput", 10, 12, 200, "Use Stop Input");
            SetControl(this.txtStopInput, "txtStopInput", 220, 12, 120, "");
            SetControl(this.btnStopInput, "btnStopInput", 345, 12, 25, "...");
            SetControl(this.chkBoxUseResetInput, "chkBoxUseResetInput", 10, 42, 200, "Use Reset Input");
            SetControl(this.txtResetInput, "txtResetInput", 220, 42, 120, "");
            SetControl(this.btnResetInput, "btnResetInput", 345, 42, 25, "...");
            this.btnStopInput.Visible = this.btnResetInput.Visible = false;
            Panel pnlRunStopAtError = new Panel { Location = new Point(10, 80), Size = new Size(560, 50) };
            pnlRunStopAtError.Controls.Add(new LabelX { Text = "Run/Stop Selection at Memory Backup Error", Location = new Point(0, 0), Size = new Size(400, 21) });
            SetRadio(pnlRunStopAtError, this.rBtnRun, "rBtnRun", 0, 24, 200, "Run");
            SetRadio(pnlRunStopAtError, this.rbtnStop, "rbtnStop", 220, 24, 200, "Stop");
            ItemPanel itemPanelPowerUp = ItemPage(this.tbCtrlPanelRunStop, 140, 80, new BaseItem[] {
                new LabelItem("lblRunStopAtPowerUp", "Run/Stop Selection at Power Up"),
                Row(new ItemContainer(), "powerUpContainer", Radios(this.rbtnKeepPreviousState, this.rbtnForceRun, this.rbtnForceStop)),
                Row(this.contrUseStopInput, "contrUseStopInput"), Row(this.contrUseResetInput, "contrUseResetInput"), Row(this.contrMemoryBackupError, "contrMemoryBackupError") });
            this.tbCtrlPanelRunStop.Controls.AddRange(new Control[] { this.chkBoxUseStopInput, this.txtStopInput, this.btnStopInput,
                this.chkBoxUseResetInput, this.txtResetInput, this.btnResetInput, pnlRunStopAtError });
            // 
            // Memory backup page: each area clear, keep, or a range.
            // 
            this.rBtnInternalRelayClear = new CheckBoxX(); this.rBtnInternalRelayKeep = new CheckBoxX(); this.rBtnInternalRelayKeepRange = new CheckBoxX();
            this.rBtnShiftRegisterClear = new CheckBoxX(); this.rBtnShiftRegisterKeep = new CheckBoxX(); this.rBtnShiftRegisterKeepRange = new CheckBoxX();
            this.rBtnCounterKeep = new CheckBoxX(); this.rBtnCounterClear = new CheckBoxX(); this.rBtnCounterClearRange = new CheckBoxX();
            this.rBtnDataRegisterKeep = new CheckBoxX(); this.rBtnDataRegisterClear = new CheckBoxX(); this.rBtnDataRegisterClearRange = new CheckBoxX();
            this.txtRelayStartRange = new TagTextBox(); this.txtRelayEndRange = new TagTextBox(); this.btnRelayStartRange = new ButtonX(); this.btnRelayEndRange = new ButtonX();
            this.txtShiftRegStartRange = new TagTextBox(); this.txtShiftRegEndRange = new TagTextBox(); this.btnShiftRegStartRange = new ButtonX(); this.btnShiftRegEndRange = new ButtonX();
            this.txtCounterStartRange = new TagTextBox(); this.txtCounterEndRange = new TagTextBox(); this.btnCounterStartRange = new ButtonX(); this.btnCounterEndRange = new ButtonX();
            this.txtDataRegStartRange = new TagTextBox(); this.txtDataRegEndRange = new TagTextBox(); this.btnDataRegStartRange = new ButtonX(); this.btnDataRegEndRange = new ButtonX();
            this.lblThroughRelay = new LabelX(); this.lblThroughShiftReg = new LabelX(); this.lblThroughCounter = new LabelX(); this.lblThroughDataReg = new LabelX();
            SetMemoryArea(this.tbCtrlPanelKeep, 10, "Internal Relays 'M' Keep", "InternalRelay", this.rBtnInternalRelayClear, "Clear All", this.rBtnInternalRelayKeep, "Keep All",
                this.rBtnInternalRelayKeepRange, "Keep Range", this.txtRelayStartRange, this.btnRelayStartRange, this.lblThroughRelay, this.txtRelayEndRange, this.btnRelayEndRange, "Relay");
            SetMemoryArea(this.tbCtrlPanelKeep, 90, "Shift Registers 'R' Keep", "ShiftRegister", this.rBtnShiftRegisterClear, "Clear All", this.rBtnShiftRegisterKeep, "Keep All",
                this.rBtnShiftRegisterKeepRange, "Keep Range", this.txtShiftRegStartRange, this.btnShiftRegStartRange, this.lblThroughShiftReg, this.txtShiftRegEndRange, this.btnShiftRegEndRange, "ShiftReg");
            SetMemoryArea(this.tbCtrlPanelKeep, 170, "Counters 'C' Clear", "Counter", this.rBtnCounterKeep, "Keep All", this.rBtnCounterClear, "Clear All",
                this.rBtnCounterClearRange, "Clear Range", this.txtCounterStartRange, this.btnCounterStartRange, this.lblThroughCounter, this.txtCounterEndRange, this.btnCounterEndRange, "Counter");
            SetMemoryArea(this.tbCtrlPanelKeep, 250, "Data Registers 'D' Clear", "DataRegister", this.rBtnDataRegisterKeep, "Keep All", this.rBtnDataRegisterClear, "Clear All",
                this.rBtnDataRegisterClearRange, "Clear Range", this.txtDataRegStartRange, this.btnDataRegStartRange, this.lblThroughDataReg, this.txtDataRegEndRange, this.btnDataRegEndRange, "DataReg");
            // 
            // Input configuration page: groups 1 to 4 with their function and input filter, user timer interrupt.
            // 
            this.grpBoxGroup1 = new LabelItem(); this.grpBoxGroup2 = new LabelItem(); this.grpBoxGroup3 = new LabelItem(); this.grpBoxGroup4 = new LabelItem();
            this.lblGroup1Others = new LabelItem(); this.lblGroup2Others = new LabelItem(); this.lblGroup3Others = new LabelItem(); this.lblGroup4Others = new LabelItem();
            this.cmbGroup1 = new ComboBoxEx(); this.cmbGroup2 = new ComboBoxEx(); this.cmbGroup3 = new ComboBoxEx(); this.cmbGroup4 = new ComboBoxEx();
            this.cmbInputFilterGroup1 = new ComboBoxEx(); this.cmbInputFilterGroup2 = new ComboBoxEx(); this.cmbInputFilterGroup3 = new ComboBoxEx(); this.cmbInputFilterGroup4 = new ComboBoxEx();
            this.btnChangeGroup1 = new ButtonX(); this.btnChangeGroup2 = new ButtonX(); this.btnChangeGroup3 = new ButtonX(); this.btnChangeGroup4 = new ButtonX();
            LabelItem[] groupLabels = { this.grpBoxGroup1, this.grpBoxGroup2, this.grpBoxGroup3, this.grpBoxGroup4 };
            LabelItem[] otherLabels = { this.lblGroup1Others, this.lblGroup2Others, this.lblGroup3Others, this.lblGroup4Others };
            ComboBoxEx[] groupCombos = { this.cmbGroup1, this.cmbGroup2, this.cmbGroup3, this.cmbGroup4 };
            ComboBoxEx[] filterCombos = { this.cmbInputFilterGroup1, this.cmbInputFilterGroup2, this.cmbInputFilterGroup3, this.cmbInputFilterGroup4 };
            ButtonX[] groupButtons = { this.btnChangeGroup1, this.btnChangeGroup2, this.btnChangeGroup3, this.btnChangeGroup4 };
            BaseItem[] groupRows = new BaseItem[groupLabels.Length];
            for (int i = 0; i < groupLabels.Length; i++)
            {
                groupLabels[i].Name = "grpBoxGroup" + (i + 1);
                groupLabels[i].Text = "Group " + (i + 1) + ":";
                otherLabels[i].Name = "lblGroup" + (i + 1) + "Others";
                groupCombos[i].DropDownStyle = filterCombos[i].DropDownStyle = ComboBoxStyle.DropDownList;
                SetControl(groupCombos[i], "cmbGroup" + (i + 1), 0, 0, 220, null);
                SetControl(groupButtons[i], "btnChangeGroup" + (i + 1), 0, 0, 80, "Configure...");
                SetControl(filterCombos[i], "cmbInputFilterGroup" + (i + 1), 0, 0, 120, null);
                groupRows[i] = Row(new ItemContainer(), "groupContainer" + (i + 1), groupLabels[i], Host(groupCombos[i]), Host(groupButtons[i]), Host(filterCombos[i]), otherLabels[i]);
            }
            this.lblTimerInterruptHeader = new LabelItem("lblTimerInterruptHeader", "User Timer Interrupt:");
            this.chkUserTimerInterrupt = new CheckBoxX();
            this.useTimerInterruptContainer = Host(this.chkUserTimerInterrupt);
            this.lblInterval = new LabelItem("lblInterval", "Interval (ms):");
            this.nudTimerInterval = new IntegerInput { MinValue = 10, MaxValue = 140, ShowUpDown = true, Value = 10 };
            this.nudTimerIntervalContainer = Host(this.nudTimerInterval);
            SetControl(this.chkUserTimerInterrupt, "chkUserTimerInterrupt", 0, 0, 170, "Use User Timer Interrupt");
            SetControl(this.nudTimerInterval, "nudTimerInterval", 0, 0, 70, null);
            ItemPage(this.tbCtrlPanelSpecialInputs, 10, 300, groupRows);
            ItemPage(this.tbCtrlPanelSpecialInputs, 320, 80, new BaseItem[] { this.lblTimerInterruptHeader,
                Row(new ItemContainer(), "timerInterruptContainer", this.useTimerInterruptContainer, this.lblInterval, this.nudTimerIntervalContainer) });
            // 
            // Communication ports page: one row a port, the columns FASCommunicationGridTabCode fills by name; refresh of data link.
            // 
            this.dgvPortCommunicationMode = new DataGridViewX();
            this.Col_Port = new DataGridViewTextBoxColumn { Name = "Col_Port", HeaderText = "Port", ReadOnly = true, Width = 90 };
            this.Col_Mode = new DataGridViewComboBoxColumn { Name = "Col_Mode", HeaderText = "Communication Mode", Width = 170, FlatStyle = FlatStyle.Flat };
            this.Col_Edit = new DataGridViewButtonColumn { Name = "Col_Edit", HeaderText = "", Width = 80 };
            this.Col_Param = new DataGridViewTextBoxColumn { Name = "Col_Param", HeaderText = "Parameters", ReadOnly = true, Width = 160 };
            this.Col_Input = new DataGridViewTextBoxColumn { Name = "Col_Input", HeaderText = "", ReadOnly = true, Width = 90 };
            this.Col_Device_No = new DataGridViewTextBoxColumn { Name = "Col_Device_No", HeaderText = "", ReadOnly = true, Width = 90 };
            SetGrid(this.dgvPortCommunicationMode, "dgvPortCommunicationMode", 10, 220);
            this.dgvPortCommunicationMode.Columns.AddRange(new DataGridViewColumn[] { this.Col_Port, this.Col_Mode, this.Col_Edit, this.Col_Param, this.Col_Input, this.Col_Device_No });
            this.dgvPortCommunicationMode.EditMode = DataGridViewEditMode.EditOnEnter;
            this.rdoENDProcessing = new CheckBoxItem("rdoENDProcessing", "END Processing");
            this.rdoEvery10Ms = new CheckBoxItem("rdoEvery10Ms", "Every 10 ms");
            this.chkClearDRsForSlaveAddress = new CheckBoxX();
            SetControl(this.chkClearDRsForSlaveAddress, "chkClearDRsForSlaveAddress", 0, 0, 660, "Clear slave numbers when the program is downloaded.");
            this.tbpanelCommunicationGrid = ItemPage(this.tbCtrlPanelCommunicationGrid, 240, 110, new BaseItem[] {
                new LabelItem("lblDataLinkRefresh", "Data Link Refresh"), Row(new ItemContainer(), "refreshContainer", Radios(this.rdoENDProcessing, this.rdoEvery10Ms)),
                Host(this.chkClearDRsForSlaveAddress) });
            this.tbCtrlPanelCommunicationGrid.Controls.Add(this.dgvPortCommunicationMode);
            // 
            // Key matrix page: five sets, their first operands and sizes; the ".." buttons browse the operands.
            // 
            this.dgvKeyMatrixSettings = new DataGridViewX();
            SetGrid(this.dgvKeyMatrixSettings, "dgvKeyMatrixSettings", 10, 160);
            this.colKeyMatrixSet = new DataGridViewCheckBoxColumn { Name = "colKeyMatrixSet", Width = 40 };
            this.colFirstInput = new DataGridViewTextBoxColumn { Name = "colFirstInput", Width = 100 };
            this.btnFirstInput = new DataGridViewButtonColumn { Name = "btnFirstInput", Width = 30 };
            this.colNumberOfInputs = new DataGridViewComboBoxColumn { Name = "colNumberOfInputs", Width = 90, FlatStyle = FlatStyle.Flat };
            this.colFirstOutput = new DataGridViewTextBoxColumn { Name = "colFirstOutput", Width = 100 };
            this.btnFirstOutput = new DataGridViewButtonColumn { Name = "btnFirstOutput", Width = 30 };
            this.colNumberofOutputs = new DataGridViewComboBoxColumn { Name = "colNumberofOutputs", Width = 90, FlatStyle = FlatStyle.Flat };
            this.colInternalRelay = new DataGridViewTextBoxColumn { Name = "colInternalRelay", Width = 100 };
            this.btnFirstInternalRelay = new DataGridViewButtonColumn { Name = "btnFirstInternalRelay", Width = 30 };
            for (int i = 0; i <= 16; i++)
            {
                this.colNumberOfInputs.Items.Add(i.ToString());
                this.colNumberofOutputs.Items.Add(i.ToString());
            }
            this.dgvKeyMatrixSettings.Columns.AddRange(new DataGridViewColumn[] { this.colKeyMatrixSet, this.colFirstInput, this.btnFirstInput, this.colNumberOfInputs,
                this.colFirstOutput, this.btnFirstOutput, this.colNumberofOutputs, this.colInternalRelay, this.btnFirstInternalRelay });
            this.tbCtrlPanelKeyMatrix.Controls.Add(this.dgvKeyMatrixSettings);
            // 
            // Cartridges page: clock cartridge, memory cartridge download, AS-Interface master.
            // 
            this.lblClockCatridgeHeader = new LabelItem("lblClockCatridgeHeader", "Clock Cartridge");
            this.chkUseClockCartridge = new CheckBoxX();
            this.chkEnableClock = new CheckBoxX();
            this.useClockCartridgeContainer = new ItemContainer();
            this.lblAdjustmentValue = new LabelItem("lblAdjustmentValue", "Adjustment Value (s/month):");
            this.nudClockAdjustment = new IntegerInput { MinValue = -90, MaxValue = 90, ShowUpDown = true };
            this.lblMemoryCartridgeHeader = new LabelItem("lblMemoryCartridgeHeader", "Memory Cartridge");
            this.chkDownload = new CheckBoxX();
            this.chkDownloadContainer = Host(this.chkDownload);
            this.chkDownloadContainerMain = new ItemContainer();
            this.lblDownloadPadding = new LabelItem("lblDownloadPadding", " ");
            this.lblASInterfaceHeader = new LabelItem("lblASInterfaceHeader", "AS-Interface Master Module");
            this.chkASInterfaceMaster = new CheckBoxX();
            this.itemContainer38 = new ItemContainer();
            SetControl(this.chkUseClockCartridge, "chkUseClockCartridge", 0, 0, 200, "Use Clock Cartridge");
            SetControl(this.chkEnableClock, "chkEnableClock", 0, 0, 200, "Enable Adjustment");
            SetControl(this.nudClockAdjustment, "nudClockAdjustment", 0, 0, 70, null);
            SetControl(this.chkDownload, "chkDownload", 0, 0, 400, "Download the user program from the memory cartridge");
            SetControl(this.chkASInterfaceMaster, "chkASInterfaceMaster", 0, 0, 300, "Use AS-Interface Master Module");
            this.tbpanelExternalDevices = ItemPage(this.tbCtrlPanelExternalDevices, 10, 300, new BaseItem[] {
                this.lblClockCatridgeHeader, Row(this.useClockCartridgeContainer, "useClockCartridgeContainer", Host(this.chkUseClockCartridge)),
                Row(new ItemContainer(), "clockAdjustmentContainer", Host(this.chkEnableClock), this.lblAdjustmentValue, Host(this.nudClockAdjustment)),
                this.lblMemoryCartridgeHeader, Row(this.chkDownloadContainerMain, "chkDownloadContainerMain", this.lblDownloadPadding, this.chkDownloadContainer),
                this.lblASInterfaceHeader, Row(this.itemContainer38, "itemContainer38", Host(this.chkASInterfaceMaster)) });
            // 
            // Device settings page: storage order of double words, extra data registers, program capacity.
            // 
            this.cmbDataStorage = new ComboBoxEx { DropDownStyle = ComboBoxStyle.DropDownList };
            this.lblUpperWord = new LabelItem("lblUpperWord", "");
            this.lblExtraDataRegistersHeader = new LabelItem("lblExtraDataRegistersHeader", "Extra Data Registers");
            this.chkEnableDataRegisters = new CheckBoxX();
            this.itemContainerChkEnableDataRegisters = new ItemContainer();
            this.lblProgramCapacityGroup = new LabelItem("lblProgramCapacityGroup", "Program Capacity");
            this.cmbProgramCapacity = new ComboBoxEx { DropDownStyle = ComboBoxStyle.DropDownList };
            this.itemContainerProgramCapacity = new ItemContainer();
            SetControl(this.cmbDataStorage, "cmbDataStorage", 0, 0, 220, null);
            SetControl(this.chkEnableDataRegisters, "chkEnableDataRegisters", 0, 0, 320, "Enable Data Registers D10000-D49999");
            SetControl(this.cmbProgramCapacity, "cmbProgramCapacity", 0, 0, 220, null);
            this.tbpanelDeviceSettings = ItemPage(this.tbCtrlPanelDeviceSettings, 10, 300, new BaseItem[] {
                new LabelItem("lblDataStorageHeader", "Double-word Devices Data Storage"), Row(new ItemContainer(), "dataStorageContainer", Host(this.cmbDataStorage), this.lblUpperWord),
                this.lblExtraDataRegistersHeader, Row(this.itemContainerChkEnableDataRegisters, "itemContainerChkEnableDataRegisters", Host(this.chkEnableDataRegisters)),
                this.lblProgramCapacityGroup, Row(this.itemContainerProgramCapacity, "itemContainerProgramCapacity", Host(this.cmbProgramCapacity)) });
            // 
            // Program protection page: read and write protection of the user program, its password.
            // 
            this.cmbProtectReadProgram = new ComboBoxEx { DropDownStyle = ComboBoxStyle.DropDownList };
            this.cmbProtectWriteProgram = new ComboBoxEx { DropDownStyle = ComboBoxStyle.DropDownList };
            this.txtNewPassword = new TextBoxX { MaxLength = 8, UseSystemPasswordChar = true };
            this.txtConfirmPassword = new TextBoxX { MaxLength = 8, UseSystemPasswordChar = true };
            SetControl(this.cmbProtectReadProgram, "cmbProtectReadProgram", 0, 0, 220, null);
            SetControl(this.cmbProtectWriteProgram, "cmbProtectWriteProgram", 0, 0, 220, null);
            SetControl(this.txtNewPassword, "txtNewPassword", 0, 0, 200, "");
            SetControl(this.txtConfirmPassword, "txtConfirmPassword", 0, 0, 200, "");
            this.txtNewPasswordContainer = Host(this.txtNewPassword);
            this.txtConfirmPasswordContainer = Host(this.txtConfirmPassword);
            this.tbpanelProtection = ItemPage(this.tbCtrlpanelProtection, 10, 300, new BaseItem[] {
                new LabelItem("lblProtectRead", "Read Protection"), Host(this.cmbProtectReadProgram),
                new LabelItem("lblProtectWrite", "Write Protection"), Host(this.cmbProtectWriteProgram),
                new LabelItem("lblNewPassword", "Password"), this.txtNewPasswordContainer,
                new LabelItem("lblConfirmPassword", "Confirm Password"), this.txtConfirmPasswordContainer });
            // 
            // Self diagnostic page: watchdog timer preset, run LED.
            // 
            this.lblWatchDogTimerGroup = new LabelItem("lblWatchDogTimerGroup", "Watchdog Timer Preset");
            this.cmbWatchdogTimerPreset = new ComboBoxEx { DropDownStyle = ComboBoxStyle.DropDownList };
            this.itemContainerWDT = new ItemContainer();
            this.labelItem48 = new LabelItem("labelItem48", "Run LED");
            this.chkEnableRunLED = new CheckBoxX();
            this.itemContainer53 = new ItemContainer();
            SetControl(this.cmbWatchdogTimerPreset, "cmbWatchdogTimerPreset", 0, 0, 120, null);
            SetControl(this.chkEnableRunLED, "chkEnableRunLED", 0, 0, 300, "Turn on the RUN LED while a user program runs");
            this.tbpanelSelfDiagnostic = ItemPage(this.tbCtrlPanelSelfDiagnostic, 10, 300, new BaseItem[] {
                this.lblWatchDogTimerGroup, Row(this.itemContainerWDT, "itemContainerWDT", Host(this.cmbWatchdogTimerPreset)),
                this.labelItem48, Row(this.itemContainer53, "itemContainer53", Host(this.chkEnableRunLED)) });
            // 
            // Network settings page: IP address and DNS (automatic, data registers or given), host name, ping timeout.
            // 
            this.chkIpAddressAuto = new CheckBoxItem("chkIpAddressAuto", "Obtain automatically");
            this.chkIpAddressDR = new CheckBoxItem("chkIpAddressDR", "Use data registers");
            this.chkIpAddressManual = new CheckBoxItem("chkIpAddressManual", "Use the following");
            this.chkDnsAuto = new CheckBoxItem("chkDnsAuto", "Obtain automatically");
            this.chkDnsDR = new CheckBoxItem("chkDnsDR", "Use data registers");
            this.chkDnsManual = new CheckBoxItem("chkDnsManual", "Use the following");
            this.lblIpAddress = new LabelX(); this.lblSubnetMask = new LabelX(); this.lblDefaultGateway = new LabelX(); this.lblPrimaryDns = new LabelX(); this.lblSecondaryDns = new LabelX();
            this.txtIPAddress = new IPAddressControl(); this.txtSubnetMask = new IPAddressControl(); this.txtDefaultGateway = new IPAddressControl();
            this.txtPrimaryDns = new IPAddressControl(); this.txtSecondaryDns = new IPAddressControl();
            this.txtNetworkHostName = new TextBoxX { MaxLength = 30 };
            this.nudPingTimeout = new IntegerInput { MinValue = 0, MaxValue = 255, ShowUpDown = true };
            this.tbpanelNetwork = ItemPage(this.tabControlPanel1, 10, 480, new BaseItem[] {
                new LabelItem("lblIpAddressHeader", "IP Address"), Row(new ItemContainer(), "ipAddressModeContainer", Radios(this.chkIpAddressAuto, this.chkIpAddressDR, this.chkIpAddressManual)),
                LabeledRow(this.lblIpAddress, "lblIpAddress", "IP Address:", this.txtIPAddress, "txtIPAddress"),
                LabeledRow(this.lblSubnetMask, "lblSubnetMask", "Subnet Mask:", this.txtSubnetMask, "txtSubnetMask"),
                LabeledRow(this.lblDefaultGateway, "lblDefaultGateway", "Default Gateway:", this.txtDefaultGateway, "txtDefaultGateway"),
                new LabelItem("lblDnsHeader", "DNS Server"), Row(new ItemContainer(), "dnsModeContainer", Radios(this.chkDnsAuto, this.chkDnsDR, this.chkDnsManual)),
                LabeledRow(this.lblPrimaryDns, "lblPrimaryDns", "Preferred DNS Server:", this.txtPrimaryDns, "txtPrimaryDns"),
                LabeledRow(this.lblSecondaryDns, "lblSecondaryDns", "Alternate DNS Server:", this.txtSecondaryDns, "txtSecondaryDns"),
                LabeledRow(new LabelX(), "lblHostName", "Host Name:", this.txtNetworkHostName, "txtNetworkHostName"),
                LabeledRow(new LabelX(), "lblPingTimeout", "Ping Timeout (s):", this.nudPingTimeout, "nudPingTimeout") });
            // 
            // E-mail page: SMTP server, sender, authentication, text settings.
            // 
            this.txtSMTPServer = new TextBoxX { MaxLength = 40 };
            this.nudSMTPServerPort = new IntegerInput { MinValue = 1, MaxValue = 65535, ShowUpDown = true, Value = 25 };
            this.txtSenderName = new TextBoxX { MaxLength = 40 };
            this.txtSenderEmail = new TextBoxX { MaxLength = 40 };
            this.chkUseAuthentication = new CheckBoxItem("chkUseAuthentication", "Use SMTP authentication");
            this.lblAccountName = new LabelX(); this.lblAccountPassword = new LabelX();
            this.txtAccountName = new TextBoxX { MaxLength = 40 };
            this.txtAccountPassword = new TextBoxX { MaxLength = 40, UseSystemPasswordChar = true };
            this.cmbCharacterSet = new ComboBoxEx { DropDownStyle = ComboBoxStyle.DropDownList };
            this.cmbEncodingType = new ComboBoxEx { DropDownStyle = ComboBoxStyle.DropDownList };
            this.cmbDecimalSymbol = new ComboBoxEx { DropDownStyle = ComboBoxStyle.DropDownList };
            this.cmbSeperator = new ComboBoxEx { DropDownStyle = ComboBoxStyle.DropDownList };
            this.cmbSeperator.Items.AddRange(new object[] { ",", ";" });
            this.chkUseDRForEMailSettings = new CheckBoxItem("chkUseDRForEMailSettings", "Use data registers for the e-mail settings");
            this.txtUseDRForEMailSettings = new TagTextBox();
            this.btnUseDRForEMailSettings = new ButtonX();
            this.lblDRForEMailSettingsRange = new LabelItem("lblDRForEMailSettingsRange", "");
            this.tbpanelEmail = ItemPage(this.tabControlPanel2, 10, 480, new BaseItem[] {
                LabeledRow(new LabelX(), "lblSMTPServer", "SMTP Server:", this.txtSMTPServer, "txtSMTPServer"),
                LabeledRow(new LabelX(), "lblSMTPServerPort", "SMTP Port:", this.nudSMTPServerPort, "nudSMTPServerPort"),
                LabeledRow(new LabelX(), "lblSenderName", "Sender Name:", this.txtSenderName, "txtSenderName"),
                LabeledRow(new LabelX(), "lblSenderEmail", "Sender E-mail Address:", this.txtSenderEmail, "txtSenderEmail"),
                this.chkUseAuthentication,
                LabeledRow(this.lblAccountName, "lblAccountName", "Account Name:", this.txtAccountName, "txtAccountName"),
                LabeledRow(this.lblAccountPassword, "lblAccountPassword", "Password:", this.txtAccountPassword, "txtAccountPassword"),
                LabeledRow(new LabelX(), "lblCharacterSet", "Character Set:", this.cmbCharacterSet, "cmbCharacterSet"),
                LabeledRow(new LabelX(), "lblEncodingType", "Encoding:", this.cmbEncodingType, "cmbEncodingType"),
                LabeledRow(new LabelX(), "lblDecimalSymbol", "Decimal Symbol:", this.cmbDecimalSymbol, "cmbDecimalSymbol"),
                LabeledRow(new LabelX(), "lblSeperator", "Separator:", this.cmbSeperator, "cmbSeperator"),
                this.chkUseDRForEMailSettings, Row(new ItemContainer(), "drForEmailContainer", Host(Sized(this.txtUseDRForEMailSettings, "txtUseDRForEMailSettings", 120)),
                    Host(Sized(this.btnUseDRForEMailSettings, "btnUseDRForEMailSettings", 25, "...")), this.lblDRForEMailSettingsRange) });
            // 
            // Network management page: SNTP server, time zone, automatic adjustment.
            // 
            this.chkEnableSntpAdjustment = new CheckBoxItem("chkEnableSntpAdjustment", "Adjust the clock with an SNTP server");
            this.lblSntpServerName = new LabelX(); this.lblSNTPServerPort = new LabelX(); this.lblSntpTimezone = new LabelX();
            this.lblSntpAutoAdjustment = new LabelX(); this.lblSntpAutoAdjustmentAt = new LabelX();
            this.txtSntpServerName = new TextBoxX { MaxLength = 40 };
            this.nudSNTPServerPort = new IntegerInput { MinValue = 1, MaxValue = 65535, ShowUpDown = true, Value = 123 };
            this.cmbSntpTimezone = new ComboBoxEx { DropDownStyle = ComboBoxStyle.DropDownList };
            this.cmbSntpAdjustDate = new ComboBoxEx { DropDownStyle = ComboBoxStyle.DropDownList };
            this.cmbSntpAdjustTime = new ComboBoxEx { DropDownStyle = ComboBoxStyle.DropDownList };
            this.controlContainerItem70 = Host(Sized(this.lblSntpAutoAdjustment, "lblSntpAutoAdjustment", 170, "Automatic Adjustment:"));
            this.controlContainerItem71 = Host(Sized(this.cmbSntpAdjustDate, "cmbSntpAdjustDate", 120));
            this.controlContainerItem72 = Host(Sized(this.lblSntpAutoAdjustmentAt, "lblSntpAutoAdjustmentAt", 30, "at"));
            this.controlContainerItem73 = Host(Sized(this.cmbSntpAdjustTime, "cmbSntpAdjustTime", 90));
            this.tbpanelNetworkManagement = ItemPage(this.tabControlPanel3, 10, 300, new BaseItem[] { this.chkEnableSntpAdjustment,
                LabeledRow(this.lblSntpServerName, "lblSntpServerName", "SNTP Server:", this.txtSntpServerName, "txtSntpServerName"),
                LabeledRow(this.lblSNTPServerPort, "lblSNTPServerPort", "SNTP Port:", this.nudSNTPServerPort, "nudSNTPServerPort"),
                LabeledRow(this.lblSntpTimezone, "lblSntpTimezone", "Time Zone:", this.cmbSntpTimezone, "cmbSntpTimezone"),
                Row(new ItemContainer(), "sntpAdjustmentContainer", this.controlContainerItem70, this.controlContainerItem71, this.controlContainerItem72, this.controlContainerItem73) });
            // 
            // Connection settings page: the server and client connections, the maintenance server.
            // 
            this.dgvServerConnections = new DataGridViewX();
            this.colServerConnectionNo = new DataGridViewTextBoxColumn { Name = "colServerConnectionNo", HeaderText = "Connection", ReadOnly = true, Width = 90 };
            this.colServerConnectionProtocolType = new DataGridViewComboBoxColumn { Name = "colServerConnectionProtocolType", HeaderText = "Communication Mode", Width = 220, FlatStyle = FlatStyle.Flat };
            this.colServerConnectionTcp = new DataGridViewTextBoxColumn { Name = "colServerConnectionTcp", HeaderText = "TCP/UDP", ReadOnly = true, Width = 90 };
            this.colServerConnectionConfigure = new DataGridViewButtonColumn { Name = "colServerConnectionConfigure", HeaderText = "", Width = 90 };
            SetGrid(this.dgvServerConnections, "dgvServerConnections", 40, 210);
            this.dgvServerConnections.Columns.AddRange(new DataGridViewColumn[] { this.colServerConnectionNo, this.colServerConnectionProtocolType, this.colServerConnectionTcp, this.colServerConnectionConfigure });
            this.dgvClientConnections = new DataGridViewX();
            SetGrid(this.dgvClientConnections, "dgvClientConnections", 260, 100);
            this.dgvClientConnections.Columns.AddRange(new DataGridViewColumn[] {
                new DataGridViewTextBoxColumn { Name = "colClientConnectionNo", HeaderText = "Connection", ReadOnly = true, Width = 90 },
                new DataGridViewComboBoxColumn { Name = "colClientConnectionProtocolType", HeaderText = "Communication Mode", Width = 220, FlatStyle = FlatStyle.Flat },
                new DataGridViewTextBoxColumn { Name = "colClientConnectionTcp", HeaderText = "TCP/UDP", ReadOnly = true, Width = 90 },
                new DataGridViewButtonColumn { Name = "colClientConnectionConfigure", HeaderText = "", Width = 90 } });
            this.chkMaintenanceServer = new CheckBoxX();
            this.btnEditMaintenanceServer = new ButtonX();
            SetControl(this.chkMaintenanceServer, "chkMaintenanceServer", 10, 10, 300, "Use the maintenance communication server");
            SetControl(this.btnEditMaintenanceServer, "btnEditMaintenanceServer", 320, 10, 90, "Configure...");
            this.btnEditMaintenanceServer.Click += new System.EventHandler(this.btnEditMaintenanceServer_Click);
            this.tbCtrlPanelConnections.Controls.AddRange(new Control[] { this.chkMaintenanceServer, this.btnEditMaintenanceServer, this.dgvServerConnections, this.dgvClientConnections });
            // 
            // Web server page: server, SSL, authentication, monitoring, redirect and language.
            // 
            this.chkEnableWebServer = new CheckBoxItem("chkEnableWebServer", "Use the web server");
            this.chkEnableSSL = new CheckBoxItem("chkEnableSSL", "Use SSL");
            this.nudWebServerPort = new IntegerInput { MinValue = 1, MaxValue = 65535, ShowUpDown = true, Value = 80 };
            this.txtWebServerUserName = new TextBoxX { MaxLength = 40 };
            this.txtwebServerPassword = new TextBoxX { MaxLength = 16, UseSystemPasswordChar = true };
            this.chkDataRegMonitoring = new CheckBoxItem("chkDataRegMonitoring", "Monitor data registers");
            this.lblMonitoringInterval = new LabelX(); this.lblTrendMonitorInterval = new LabelX(); this.lblTrendMonitorIntervalUnit = new LabelX(); this.lblLanguage = new LabelX();
            this.nudMonitoringInterval = new IntegerInput { MinValue = 100, MaxValue = 60000, ShowUpDown = true, Value = 1000 };
            this.nudTrendMonitorInterval = new IntegerInput { MinValue = 1, MaxValue = 60, ShowUpDown = true, Value = 3 };
            this.cmbRedirectTarget = new ComboBoxEx { DropDownStyle = ComboBoxStyle.DropDownList };
            this.cmbLanguage = new ComboBoxEx { DropDownStyle = ComboBoxStyle.DropDownList };
            this.tbpanelWebServer = ItemPage(this.tabControlPanel4, 10, 480, new BaseItem[] { this.chkEnableWebServer, this.chkEnableSSL,
                LabeledRow(new LabelX(), "lblWebServerPort", "Port:", this.nudWebServerPort, "nudWebServerPort"),
                LabeledRow(new LabelX(), "lblWebServerUserName", "User Name:", this.txtWebServerUserName, "txtWebServerUserName"),
                LabeledRow(new LabelX(), "lblWebServerPassword", "Password:", this.txtwebServerPassword, "txtwebServerPassword"),
                this.chkDataRegMonitoring,
                LabeledRow(this.lblMonitoringInterval, "lblMonitoringInterval", "Monitoring Interval (ms):", this.nudMonitoringInterval, "nudMonitoringInterval"),
                Row(LabeledRow(this.lblTrendMonitorInterval, "lblTrendMonitorInterval", "Trend Monitor Interval:", this.nudTrendMonitorInterval, "nudTrendMonitorInterval"), null,
                    Host(Sized(this.lblTrendMonitorIntervalUnit, "lblTrendMonitorIntervalUnit", 40, "s"))),
                LabeledRow(new LabelX(), "lblRedirectTarget", "Redirect:", this.cmbRedirectTarget, "cmbRedirectTarget"),
                LabeledRow(this.lblLanguage, "lblLanguage", "Language:", this.cmbLanguage, "cmbLanguage") });
            // 
            // the pages on the tab control
            // 
            TabControlPanel[] panels = { this.tbCtrlPanelRunStop, this.tbCtrlPanelKeep, this.tbCtrlPanelSpecialInputs, this.tbCtrlPanelCommunicationGrid,
                this.tbCtrlPanelKeyMatrix, this.tbCtrlPanelExternalDevices, this.tbCtrlPanelDeviceSettings, this.tbCtrlpanelProtection, this.tbCtrlPanelSelfDiagnostic,
                this.tabControlPanel1, this.tabControlPanel2, this.tabControlPanel3, this.tbCtrlPanelConnections, this.tabControlPanel4 };
            foreach (TabControlPanel panel in panels)
            {
                panel.AutoScroll = true;
                this.tbcBaseDialog.Controls.Add(panel);
                this.tbcBaseDialog.Tabs.Add(panel.TabItem);
            }
            // 
            // btnDefault, btnDialogOK, btnDialogCancel
            // 
            SetControl(this.btnDefault, "btnDefault", 160, 532, 85, "Default");
            SetControl(this.btnDialogOK, "btnDialogOK", 700, 532, 85, "OK");
            SetControl(this.btnDialogCancel, "btnDialogCancel", 795, 532, 85, "Cancel");
            this.btnDefault.Click += new System.EventHandler(this.btnDefault_Click);
            this.btnDialogOK.Click += new System.EventHandler(this.btnDialogOK_Click);
            this.btnDialogCancel.Click += new System.EventHandler(this.btnDialogCancel_Click);
            // 
            // RestFC5ADialog
            // 
            this.AcceptButton = this.btnDialogOK;
            this.CancelButton = this.btnDialogCancel;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(886, 564);
            this.Controls.AddRange(new Control[] { this.itemPanellFASTabs, this.tbcBaseDialog, this.btnDefault, this.btnDialogOK, this.btnDialogCancel });
            this.Font = new Font("Tahoma", 8.25F);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RestFC5ADialog";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Function Area Settings";
            this.Load += new System.EventHandler(this.RestFC5ADialog_Load);
            this.Shown += new System.EventHandler(this.RestFC5ADialog_Shown);
            this.FormClosing += new FormClosingEventHandler(this.RestFC5ADialog_FormClosing);
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.RestFC5ADialog_HelpButtonClicked);
            ((System.ComponentModel.ISupportInitialize)(this.tbcBaseDialog)).EndInit();
            this.tbcBaseDialog.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private ButtonItem TabButton(string name, string text, System.EventHandler click)
        {
            ButtonItem button = new ButtonItem(name, text);
            button.Click += click;
            return button;
        }

        private TabItem Page(ref TabControlPanel panel, string name, string text)
        {
            TabItem tab = new TabItem(this.components);
            panel = new TabControlPanel();
            tab.AttachedControl = panel;
            tab.Name = name;
            tab.Text = text;
            panel.Dock = DockStyle.Fill;
            panel.Name = "tbCtrlPanel" + name.Substring(3);
            panel.Padding = new Padding(1);
            panel.Style.BackColor1.Color = Color.White;
            panel.BackColor = Color.White;
            panel.TabItem = tab;
            return tab;
        }

        private static void SetControl(Control control, string name, int x, int y, int width, string text)
        {
            control.Name = name;
            control.Location = new Point(x, y);
            control.Size = new Size(width, control is ButtonX ? 22 : 21);
            if (text != null)
            {
                control.Text = text;
            }
        }

        private static Control Sized(Control control, string name, int width, string text = null)
        {
            SetControl(control, name, 0, 0, width, text);
            return control;
        }

        private static void SetRadio(Control parent, CheckBoxX radio, string name, int x, int y, int width, string text)
        {
            radio.CheckBoxStyle = eCheckBoxStyle.RadioButton;
            SetControl(radio, name, x, y, width, text);
            parent.Controls.Add(radio);
        }

        private static void SetMemoryArea(Control page, int y, string title, string area, CheckBoxX first, string firstText, CheckBoxX second, string secondText, CheckBoxX range, string rangeText,
            TagTextBox txtStart, ButtonX btnStart, LabelX lblThrough, TagTextBox txtEnd, ButtonX btnEnd, string operand)
        {
            Panel panel = new Panel { Location = new Point(10, y), Size = new Size(690, 70), Name = "pnl" + area };
            panel.Controls.Add(new LabelX { Text = title, Location = new Point(0, 0), Size = new Size(400, 21) });
            SetRadio(panel, first, "rBtn" + area + firstText.Replace(" ", string.Empty), 0, 24, 110, firstText);
            SetRadio(panel, second, "rBtn" + area + secondText.Replace(" ", string.Empty), 120, 24, 110, secondText);
            SetRadio(panel, range, "rBtn" + area + rangeText.Replace(" ", string.Empty), 240, 24, 110, rangeText);
            SetControl(txtStart, "txt" + operand + "StartRange", 360, 24, 90, "");
            SetControl(btnStart, "btn" + operand + "StartRange", 452, 24, 25, "...");
            SetControl(lblThrough, "lblThrough" + operand, 485, 24, 50, "through");
            SetControl(txtEnd, "txt" + operand + "EndRange", 540, 24, 90, "");
            SetControl(btnEnd, "btn" + operand + "EndRange", 632, 24, 25, "...");
            btnStart.Visible = btnEnd.Visible = false;
            panel.Controls.AddRange(new Control[] { txtStart, btnStart, lblThrough, txtEnd, btnEnd });
            page.Controls.Add(panel);
        }

        private static ControlContainerItem Host(Control control)
        {
            return new ControlContainerItem { Name = control.Name + "Container", Control = control };
        }

        private static ItemContainer Row(ItemContainer container, string name, params BaseItem[] items)
        {
            if (name != null)
            {
                container.Name = name;
            }
            container.LayoutOrientation = eOrientation.Horizontal;
            container.ItemSpacing = 8;
            container.SubItems.AddRange(items);
            return container;
        }

        private static BaseItem[] Radios(params CheckBoxItem[] radios)
        {
            foreach (CheckBoxItem radio in radios)
            {
                radio.CheckBoxStyle = eCheckBoxStyle.RadioButton;
            }
            return radios;
        }

        private static ItemContainer LabeledRow(LabelX label, string labelName, string text, Control control, string controlName)
        {
            return Row(new ItemContainer(), controlName + "Row", Host(Sized(label, labelName, 170, text)), Host(Sized(control, controlName, 220)));
        }

        private static ItemPanel ItemPage(Control page, int y, int height, BaseItem[] items)
        {
            ItemPanel panel = new ItemPanel();
            panel.BackgroundStyle.BackColor = Color.White;
            panel.LayoutOrientation = eOrientation.Vertical;
            panel.ItemSpacing = 8;
            panel.Location = new Point(10, y);
            panel.Size = new Size(690, height);
            panel.Items.AddRange(items);
            page.Controls.Add(panel);
            return panel;
        }

        private static void SetGrid(DataGridView grid, string name, int y, int height)
        {
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            grid.AllowUserToResizeRows = false;
            grid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            grid.Location = new Point(10, y);
            grid.Name = name;
            grid.RowHeadersVisible = false;
            grid.Size = new Size(690, height);
        }

        #endregion
    }
}
