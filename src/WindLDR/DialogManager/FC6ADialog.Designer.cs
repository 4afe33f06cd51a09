namespace WindLDR.DialogManager
{
    partial class FC6ADialog
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tbpRunStop = new DevComponents.DotNetBar.TabItem(this.components);
            this.tbCtrlPanelRunStop = new DevComponents.DotNetBar.TabControlPanel();
            this.btnRunStopControl = new DevComponents.DotNetBar.ButtonItem();
            this.tbpProtection = new DevComponents.DotNetBar.TabItem(this.components);
            this.tbCtrlpanelProtection = new DevComponents.DotNetBar.TabControlPanel();
            this.btnProtection = new DevComponents.DotNetBar.ButtonItem();
            this.tbpSelfDiagnostic = new DevComponents.DotNetBar.TabItem(this.components);
            this.tbCtrlPanelSelfDiagnostic = new DevComponents.DotNetBar.TabControlPanel();
            this.btnDiagnostic = new DevComponents.DotNetBar.ButtonItem();
            this.tbpCalendarClock = new DevComponents.DotNetBar.TabItem(this.components);
            this.tbCtrlPanelCalendarClock = new DevComponents.DotNetBar.TabControlPanel();
            this.btnCalendarClock = new DevComponents.DotNetBar.ButtonItem();
            this.tbpSpecialInput = new DevComponents.DotNetBar.TabItem(this.components);
            this.tbCtrlPanelSpecialInputs = new DevComponents.DotNetBar.TabControlPanel();
            this.btnSpecialInputConfiguration = new DevComponents.DotNetBar.ButtonItem();
            this.tbpDeviceSettings = new DevComponents.DotNetBar.TabItem(this.components);
            this.tbCtrlPanelDeviceSettings = new DevComponents.DotNetBar.TabControlPanel();
            this.btnDeviceSetting = new DevComponents.DotNetBar.ButtonItem();
            this.tbpAccessCtrlSetting = new DevComponents.DotNetBar.TabItem(this.components);
            this.tbCtrlPanelAccessCtrlSetting = new DevComponents.DotNetBar.TabControlPanel();
            this.btnAccessCtrlSetting = new DevComponents.DotNetBar.ButtonItem();
            this.tbpEthernetPort1 = new DevComponents.DotNetBar.TabItem(this.components);
            this.tbCtrlPanelEthernetPort1 = new DevComponents.DotNetBar.TabControlPanel();
            this.btnEthernetPort1 = new DevComponents.DotNetBar.ButtonItem();
            this.tbpEthernetPort2 = new DevComponents.DotNetBar.TabItem(this.components);
            this.tbCtrlPanelEthernetPort2 = new DevComponents.DotNetBar.TabControlPanel();
            this.btnEthernetPort2 = new DevComponents.DotNetBar.ButtonItem();
            this.tbpExternalMemoryDevices = new DevComponents.DotNetBar.TabItem(this.components);
            this.tbCtrlPanelExternalMemoryDevices = new DevComponents.DotNetBar.TabControlPanel();
            this.btnExternalMemoryDevices = new DevComponents.DotNetBar.ButtonItem();
            this.itemPanelGroups = new DevComponents.DotNetBar.ItemPanel();
            this.itemPanelTimerInterrupt = new DevComponents.DotNetBar.ItemPanel();
            this.grpBoxGroup1 = new DevComponents.DotNetBar.LabelItem();
            this.grpBoxGroup2 = new DevComponents.DotNetBar.LabelItem();
            this.grpBoxGroup3 = new DevComponents.DotNetBar.LabelItem();
            this.grpBoxGroup4 = new DevComponents.DotNetBar.LabelItem();
            this.lblGroup5 = new DevComponents.DotNetBar.LabelX();
            this.lblGroup6 = new DevComponents.DotNetBar.LabelX();
            this.cmbGroup1 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.btnChangeGroup1 = new DevComponents.DotNetBar.ButtonX();
            this.cmbGroup2 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.btnChangeGroup2 = new DevComponents.DotNetBar.ButtonX();
            this.cmbGroup3 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.btnChangeGroup3 = new DevComponents.DotNetBar.ButtonX();
            this.cmbGroup4 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.btnChangeGroup4 = new DevComponents.DotNetBar.ButtonX();
            this.cmbGroup5 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.btnChangeGroup5 = new DevComponents.DotNetBar.ButtonX();
            this.cmbGroup6 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.btnChangeGroup6 = new DevComponents.DotNetBar.ButtonX();
            this.lblTimerInterruptHeader = new DevComponents.DotNetBar.LabelItem();
            this.useTimerInterruptContainer = new DevComponents.DotNetBar.ControlContainerItem();
            this.chkUserTimerInterrupt = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.lblInterval = new DevComponents.DotNetBar.LabelItem();
            this.nudTimerIntervalContainer = new DevComponents.DotNetBar.ControlContainerItem();
            this.nudTimerInterval = new DevComponents.Editors.IntegerInput();
            this.inputFilters = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.gridViewADInput = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.gridViewAOutput = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.gridViewACartridges = new DevComponents.DotNetBar.Controls.DataGridViewX();
            ((System.ComponentModel.ISupportInitialize)(this.tbcBaseDialog)).BeginInit();
            this.tbcBaseDialog.SuspendLayout();
            this.SuspendLayout();
            // 
            // itemPanellFASTabs
            // 
            this.itemPanellFASTabs.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnRunStopControl,
            this.btnSpecialInputConfiguration,
            this.btnDeviceSetting,
            this.btnProtection,
            this.btnDiagnostic,
            this.btnCalendarClock,
            this.btnAccessCtrlSetting,
            this.btnEthernetPort1,
            this.btnEthernetPort2,
            this.btnExternalMemoryDevices});
            // 
            // btnDialogCancel
            // 
            this.btnDialogCancel.Click += new System.EventHandler(this.btnDialogCancel_Click);
            // 
            // btnDialogOK
            // 
            this.btnDialogOK.Click += new System.EventHandler(this.btnDialogOK_Click);
            // 
            // btnDefault
            // 
            this.btnDefault.Click += new System.EventHandler(this.btnDefault_Click);
            // 
            // tbcBaseDialog
            // 
            this.tbcBaseDialog.Controls.Add(this.tbCtrlPanelRunStop);
            this.tbcBaseDialog.Controls.Add(this.tbCtrlpanelProtection);
            this.tbcBaseDialog.Controls.Add(this.tbCtrlPanelSelfDiagnostic);
            this.tbcBaseDialog.Controls.Add(this.tbCtrlPanelCalendarClock);
            this.tbcBaseDialog.Controls.Add(this.tbCtrlPanelSpecialInputs);
            this.tbcBaseDialog.Controls.Add(this.tbCtrlPanelDeviceSettings);
            this.tbcBaseDialog.Controls.Add(this.tbCtrlPanelAccessCtrlSetting);
            this.tbcBaseDialog.Controls.Add(this.tbCtrlPanelEthernetPort1);
            this.tbcBaseDialog.Controls.Add(this.tbCtrlPanelEthernetPort2);
            this.tbcBaseDialog.Controls.Add(this.tbCtrlPanelExternalMemoryDevices);
            this.tbcBaseDialog.Tabs.Add(this.tbpRunStop);
            this.tbcBaseDialog.Tabs.Add(this.tbpProtection);
            this.tbcBaseDialog.Tabs.Add(this.tbpSelfDiagnostic);
            this.tbcBaseDialog.Tabs.Add(this.tbpCalendarClock);
            this.tbcBaseDialog.Tabs.Add(this.tbpSpecialInput);
            this.tbcBaseDialog.Tabs.Add(this.tbpDeviceSettings);
            this.tbcBaseDialog.Tabs.Add(this.tbpAccessCtrlSetting);
            this.tbcBaseDialog.Tabs.Add(this.tbpEthernetPort1);
            this.tbcBaseDialog.Tabs.Add(this.tbpEthernetPort2);
            this.tbcBaseDialog.Tabs.Add(this.tbpExternalMemoryDevices);
            // 
            // tbpExternalMemoryDevices
            // 
            this.tbpExternalMemoryDevices.AttachedControl = this.tbCtrlPanelExternalMemoryDevices;
            this.tbpExternalMemoryDevices.Name = "tbpExternalMemoryDevices";
            this.tbpExternalMemoryDevices.Text = "External Memory Devices";
            // 
            // tbCtrlPanelExternalMemoryDevices
            // 
            this.tbCtrlPanelExternalMemoryDevices.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbCtrlPanelExternalMemoryDevices.Location = new System.Drawing.Point(0, 26);
            this.tbCtrlPanelExternalMemoryDevices.Name = "tbCtrlPanelExternalMemoryDevices";
            this.tbCtrlPanelExternalMemoryDevices.Padding = new System.Windows.Forms.Padding(1);
            this.tbCtrlPanelExternalMemoryDevices.Size = new System.Drawing.Size(760, 517);
            this.tbCtrlPanelExternalMemoryDevices.Style.BackColor1.Color = System.Drawing.Color.White;
            this.tbCtrlPanelExternalMemoryDevices.TabItem = this.tbpExternalMemoryDevices;
            // 
            // btnExternalMemoryDevices
            // 
            this.btnExternalMemoryDevices.Name = "btnExternalMemoryDevices";
            this.btnExternalMemoryDevices.Tag = "TXT=EXTERNAL_MEMORY_DEVICES_0;";
            this.btnExternalMemoryDevices.Text = "External Memory Devices";
            this.btnExternalMemoryDevices.Click += new System.EventHandler(this.btnItem_Click);
            // 
            // tbpEthernetPort1
            // 
            this.tbpEthernetPort1.AttachedControl = this.tbCtrlPanelEthernetPort1;
            this.tbpEthernetPort1.Name = "tbpEthernetPort1";
            this.tbpEthernetPort1.Text = "Ethernet Port 1";
            // 
            // tbCtrlPanelEthernetPort1
            // 
            this.tbCtrlPanelEthernetPort1.AutoScroll = true;
            this.tbCtrlPanelEthernetPort1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbCtrlPanelEthernetPort1.Location = new System.Drawing.Point(0, 26);
            this.tbCtrlPanelEthernetPort1.Name = "tbCtrlPanelEthernetPort1";
            this.tbCtrlPanelEthernetPort1.Padding = new System.Windows.Forms.Padding(1);
            this.tbCtrlPanelEthernetPort1.Size = new System.Drawing.Size(760, 517);
            this.tbCtrlPanelEthernetPort1.Style.BackColor1.Color = System.Drawing.Color.White;
            this.tbCtrlPanelEthernetPort1.TabItem = this.tbpEthernetPort1;
            // 
            // btnEthernetPort1
            // 
            this.btnEthernetPort1.Name = "btnEthernetPort1";
            this.btnEthernetPort1.Tag = "TXT=ETHERNET_PORT_1_0;";
            this.btnEthernetPort1.Text = "Ethernet Port 1";
            this.btnEthernetPort1.Click += new System.EventHandler(this.btnItem_Click);
            // 
            // tbpEthernetPort2
            // 
            this.tbpEthernetPort2.AttachedControl = this.tbCtrlPanelEthernetPort2;
            this.tbpEthernetPort2.Name = "tbpEthernetPort2";
            this.tbpEthernetPort2.Text = "Ethernet Port 2";
            // 
            // tbCtrlPanelEthernetPort2
            // 
            this.tbCtrlPanelEthernetPort2.AutoScroll = true;
            this.tbCtrlPanelEthernetPort2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbCtrlPanelEthernetPort2.Location = new System.Drawing.Point(0, 26);
            this.tbCtrlPanelEthernetPort2.Name = "tbCtrlPanelEthernetPort2";
            this.tbCtrlPanelEthernetPort2.Padding = new System.Windows.Forms.Padding(1);
            this.tbCtrlPanelEthernetPort2.Size = new System.Drawing.Size(760, 517);
            this.tbCtrlPanelEthernetPort2.Style.BackColor1.Color = System.Drawing.Color.White;
            this.tbCtrlPanelEthernetPort2.TabItem = this.tbpEthernetPort2;
            // 
            // btnEthernetPort2
            // 
            this.btnEthernetPort2.Name = "btnEthernetPort2";
            this.btnEthernetPort2.Tag = "TXT=ETHERNET_PORT_2_0;";
            this.btnEthernetPort2.Text = "Ethernet Port 2";
            this.btnEthernetPort2.Click += new System.EventHandler(this.btnItem_Click);
            // 
            // tbpRunStop
            // 
            this.tbpRunStop.AttachedControl = this.tbCtrlPanelRunStop;
            this.tbpRunStop.Name = "tbpRunStop";
            this.tbpRunStop.Text = "Run/Stop Control";
            // 
            // tbCtrlPanelRunStop
            // 
            this.tbCtrlPanelRunStop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbCtrlPanelRunStop.Location = new System.Drawing.Point(0, 26);
            this.tbCtrlPanelRunStop.Name = "tbCtrlPanelRunStop";
            this.tbCtrlPanelRunStop.Padding = new System.Windows.Forms.Padding(1);
            this.tbCtrlPanelRunStop.Size = new System.Drawing.Size(760, 517);
            this.tbCtrlPanelRunStop.Style.BackColor1.Color = System.Drawing.Color.White;
            this.tbCtrlPanelRunStop.TabIndex = 4;
            this.tbCtrlPanelRunStop.TabItem = this.tbpRunStop;
            // 
            // btnRunStopControl
            // 
            this.btnRunStopControl.Name = "btnRunStopControl";
            this.btnRunStopControl.Tag = "TXT=RUN_STOP_CONTROL_1;";
            this.btnRunStopControl.Text = "Run/Stop Control";
            this.btnRunStopControl.Click += new System.EventHandler(this.btnItem_Click);
            // 
            // 
            // 
            // 
            // 
            // 
            // 
            // tbpProtection
            // 
            this.tbpProtection.AttachedControl = this.tbCtrlpanelProtection;
            this.tbpProtection.Name = "tbpProtection";
            this.tbpProtection.Text = "Program Protection";
            // 
            // tbCtrlpanelProtection
            // 
            this.tbCtrlpanelProtection.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbCtrlpanelProtection.Location = new System.Drawing.Point(0, 26);
            this.tbCtrlpanelProtection.Name = "tbCtrlpanelProtection";
            this.tbCtrlpanelProtection.Padding = new System.Windows.Forms.Padding(1);
            this.tbCtrlpanelProtection.Size = new System.Drawing.Size(760, 517);
            this.tbCtrlpanelProtection.Style.BackColor1.Color = System.Drawing.Color.White;
            this.tbCtrlpanelProtection.TabIndex = 6;
            this.tbCtrlpanelProtection.TabItem = this.tbpProtection;
            // 
            // btnProtection
            // 
            this.btnProtection.Name = "btnProtection";
            this.btnProtection.Tag = "TXT=PROGRAM_PROTECTION_0;";
            this.btnProtection.Text = "Program Protection";
            this.btnProtection.Click += new System.EventHandler(this.btnItem_Click);
            // 
            // tbpSelfDiagnostic
            // 
            this.tbpSelfDiagnostic.AttachedControl = this.tbCtrlPanelSelfDiagnostic;
            this.tbpSelfDiagnostic.Name = "tbpSelfDiagnostic";
            this.tbpSelfDiagnostic.Text = "Self Diagnostic";
            // 
            // tbCtrlPanelSelfDiagnostic
            // 
            this.tbCtrlPanelSelfDiagnostic.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbCtrlPanelSelfDiagnostic.Location = new System.Drawing.Point(0, 26);
            this.tbCtrlPanelSelfDiagnostic.Name = "tbCtrlPanelSelfDiagnostic";
            this.tbCtrlPanelSelfDiagnostic.Padding = new System.Windows.Forms.Padding(1);
            this.tbCtrlPanelSelfDiagnostic.Size = new System.Drawing.Size(760, 517);
            this.tbCtrlPanelSelfDiagnostic.Style.BackColor1.Color = System.Drawing.Color.White;
            this.tbCtrlPanelSelfDiagnostic.TabIndex = 7;
            this.tbCtrlPanelSelfDiagnostic.TabItem = this.tbpSelfDiagnostic;
            // 
            // btnDiagnostic
            // 
            this.btnDiagnostic.Name = "btnDiagnostic";
            this.btnDiagnostic.Tag = "TXT=SELF_DIAGNOSTIC_0;";
            this.btnDiagnostic.Text = "Self Diagnostic";
            this.btnDiagnostic.Click += new System.EventHandler(this.btnItem_Click);
            // 
            // tbpCalendarClock
            // 
            this.tbpCalendarClock.AttachedControl = this.tbCtrlPanelCalendarClock;
            this.tbpCalendarClock.Name = "tbpCalendarClock";
            this.tbpCalendarClock.Text = "Calendar && Clock";
            // 
            // tbCtrlPanelCalendarClock
            // 
            this.tbCtrlPanelCalendarClock.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbCtrlPanelCalendarClock.Location = new System.Drawing.Point(0, 26);
            this.tbCtrlPanelCalendarClock.Name = "tbCtrlPanelCalendarClock";
            this.tbCtrlPanelCalendarClock.Padding = new System.Windows.Forms.Padding(1);
            this.tbCtrlPanelCalendarClock.Size = new System.Drawing.Size(760, 517);
            this.tbCtrlPanelCalendarClock.Style.BackColor1.Color = System.Drawing.Color.White;
            this.tbCtrlPanelCalendarClock.TabIndex = 8;
            this.tbCtrlPanelCalendarClock.TabItem = this.tbpCalendarClock;
            // 
            // btnCalendarClock
            // 
            this.btnCalendarClock.Name = "btnCalendarClock";
            this.btnCalendarClock.Tag = "TXT=CALENDAR_CLOCK_0;";
            this.btnCalendarClock.Text = "Calendar && Clock";
            this.btnCalendarClock.Click += new System.EventHandler(this.btnItem_Click);
            // 
            // tbpSpecialInput
            // 
            this.tbpSpecialInput.AttachedControl = this.tbCtrlPanelSpecialInputs;
            this.tbpSpecialInput.Name = "tbpSpecialInput";
            this.tbpSpecialInput.Text = "Special Input";
            // 
            // tbCtrlPanelSpecialInputs
            // 
            this.tbCtrlPanelSpecialInputs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbCtrlPanelSpecialInputs.Location = new System.Drawing.Point(0, 26);
            this.tbCtrlPanelSpecialInputs.Name = "tbCtrlPanelSpecialInputs";
            this.tbCtrlPanelSpecialInputs.Padding = new System.Windows.Forms.Padding(1);
            this.tbCtrlPanelSpecialInputs.Size = new System.Drawing.Size(760, 517);
            this.tbCtrlPanelSpecialInputs.Style.BackColor1.Color = System.Drawing.Color.White;
            this.tbCtrlPanelSpecialInputs.TabIndex = 1;
            this.tbCtrlPanelSpecialInputs.TabItem = this.tbpSpecialInput;
            // 
            // btnSpecialInputConfiguration
            // 
            this.btnSpecialInputConfiguration.Name = "btnSpecialInputConfiguration";
            this.btnSpecialInputConfiguration.Tag = "TXT=SPECIAL_INPUT_CONFIGURATION_0;";
            this.btnSpecialInputConfiguration.Text = "Special Input";
            this.btnSpecialInputConfiguration.Click += new System.EventHandler(this.btnItem_Click);
            // 
            // tbpDeviceSettings
            // 
            this.tbpDeviceSettings.AttachedControl = this.tbCtrlPanelDeviceSettings;
            this.tbpDeviceSettings.Name = "tbpDeviceSettings";
            this.tbpDeviceSettings.Text = "Device Settings";
            // 
            // tbCtrlPanelDeviceSettings
            // 
            this.tbCtrlPanelDeviceSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbCtrlPanelDeviceSettings.Location = new System.Drawing.Point(0, 26);
            this.tbCtrlPanelDeviceSettings.Name = "tbCtrlPanelDeviceSettings";
            this.tbCtrlPanelDeviceSettings.Padding = new System.Windows.Forms.Padding(1);
            this.tbCtrlPanelDeviceSettings.Size = new System.Drawing.Size(760, 517);
            this.tbCtrlPanelDeviceSettings.Style.BackColor1.Color = System.Drawing.Color.White;
            this.tbCtrlPanelDeviceSettings.TabIndex = 2;
            this.tbCtrlPanelDeviceSettings.TabItem = this.tbpDeviceSettings;
            // 
            // btnDeviceSetting
            // 
            this.btnDeviceSetting.Name = "btnDeviceSetting";
            this.btnDeviceSetting.Tag = "TXT=DEVICE_SETTINGS_0;";
            this.btnDeviceSetting.Text = "Device Settings";
            this.btnDeviceSetting.Click += new System.EventHandler(this.btnItem_Click);
            // 
            // tbpAccessCtrlSetting
            // 
            this.tbpAccessCtrlSetting.AttachedControl = this.tbCtrlPanelAccessCtrlSetting;
            this.tbpAccessCtrlSetting.Name = "tbpAccessCtrlSetting";
            this.tbpAccessCtrlSetting.Text = "Access Control";
            // 
            // tbCtrlPanelAccessCtrlSetting
            // 
            this.tbCtrlPanelAccessCtrlSetting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbCtrlPanelAccessCtrlSetting.Location = new System.Drawing.Point(0, 26);
            this.tbCtrlPanelAccessCtrlSetting.Name = "tbCtrlPanelAccessCtrlSetting";
            this.tbCtrlPanelAccessCtrlSetting.Padding = new System.Windows.Forms.Padding(1);
            this.tbCtrlPanelAccessCtrlSetting.Size = new System.Drawing.Size(760, 517);
            this.tbCtrlPanelAccessCtrlSetting.Style.BackColor1.Color = System.Drawing.Color.White;
            this.tbCtrlPanelAccessCtrlSetting.TabIndex = 3;
            this.tbCtrlPanelAccessCtrlSetting.TabItem = this.tbpAccessCtrlSetting;
            // 
            // btnAccessCtrlSetting
            // 
            this.btnAccessCtrlSetting.Name = "btnAccessCtrlSetting";
            this.btnAccessCtrlSetting.Tag = "TXT=ACCESS_CONTROL_SETTINGS_0;";
            this.btnAccessCtrlSetting.Text = "Access Control";
            this.btnAccessCtrlSetting.Click += new System.EventHandler(this.btnItem_Click);
            // 
            // itemPanelGroups
            // 
            this.itemPanelGroups.BackgroundStyle.BackColor = System.Drawing.Color.White;
            this.itemPanelGroups.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemPanelGroups.ItemSpacing = 9;
            this.itemPanelGroups.Location = new System.Drawing.Point(10, 12);
            this.itemPanelGroups.Name = "itemPanelGroups";
            this.itemPanelGroups.Size = new System.Drawing.Size(200, 120);
            this.itemPanelGroups.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.grpBoxGroup1,
            this.grpBoxGroup2,
            this.grpBoxGroup3,
            this.grpBoxGroup4});
            this.grpBoxGroup1.Name = "grpBoxGroup1";
            this.grpBoxGroup1.Tag = "TXT=GROUP1_INPUT_CONFIGURATION_0;";
            this.grpBoxGroup1.Text = "Group 1:";
            this.grpBoxGroup2.Name = "grpBoxGroup2";
            this.grpBoxGroup2.Tag = "TXT=GROUP2_INPUT_CONFIGURATION_0;";
            this.grpBoxGroup2.Text = "Group 2:";
            this.grpBoxGroup3.Name = "grpBoxGroup3";
            this.grpBoxGroup3.Tag = "TXT=GROUP3_INPUT_CONFIGURATION_0;";
            this.grpBoxGroup3.Text = "Group 3:";
            this.grpBoxGroup4.Name = "grpBoxGroup4";
            this.grpBoxGroup4.Tag = "TXT=GROUP4_INPUT_CONFIGURATION_0;";
            this.grpBoxGroup4.Text = "Group 4:";
            this.lblGroup5.Location = new System.Drawing.Point(10, 132);
            this.lblGroup5.Name = "lblGroup5";
            this.lblGroup5.Size = new System.Drawing.Size(200, 21);
            this.lblGroup5.Tag = "TXT=GROUP5_INPUT_CONFIGURATION_0;";
            this.lblGroup5.Text = "Group 5:";
            this.lblGroup6.Location = new System.Drawing.Point(10, 162);
            this.lblGroup6.Name = "lblGroup6";
            this.lblGroup6.Size = new System.Drawing.Size(200, 21);
            this.lblGroup6.Tag = "TXT=GROUP6_INPUT_CONFIGURATION_0;";
            this.lblGroup6.Text = "Group 6:";
            // 
            // cmbGroup1
            // 
            this.cmbGroup1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGroup1.Location = new System.Drawing.Point(220, 10);
            this.cmbGroup1.Name = "cmbGroup1";
            this.cmbGroup1.Size = new System.Drawing.Size(260, 21);
            this.cmbGroup1.TabIndex = 2;
            // 
            // btnChangeGroup1
            // 
            this.btnChangeGroup1.Enabled = false;
            this.btnChangeGroup1.Location = new System.Drawing.Point(490, 10);
            this.btnChangeGroup1.Name = "btnChangeGroup1";
            this.btnChangeGroup1.Size = new System.Drawing.Size(80, 22);
            this.btnChangeGroup1.TabIndex = 3;
            this.btnChangeGroup1.Tag = "TXT=CONFIGURE_0;";
            this.btnChangeGroup1.Text = "Configure...";
            // 
            // cmbGroup2
            // 
            this.cmbGroup2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGroup2.Location = new System.Drawing.Point(220, 40);
            this.cmbGroup2.Name = "cmbGroup2";
            this.cmbGroup2.Size = new System.Drawing.Size(260, 21);
            this.cmbGroup2.TabIndex = 4;
            // 
            // btnChangeGroup2
            // 
            this.btnChangeGroup2.Enabled = false;
            this.btnChangeGroup2.Location = new System.Drawing.Point(490, 40);
            this.btnChangeGroup2.Name = "btnChangeGroup2";
            this.btnChangeGroup2.Size = new System.Drawing.Size(80, 22);
            this.btnChangeGroup2.TabIndex = 5;
            this.btnChangeGroup2.Tag = "TXT=CONFIGURE_0;";
            this.btnChangeGroup2.Text = "Configure...";
            // 
            // cmbGroup3
            // 
            this.cmbGroup3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGroup3.Location = new System.Drawing.Point(220, 70);
            this.cmbGroup3.Name = "cmbGroup3";
            this.cmbGroup3.Size = new System.Drawing.Size(260, 21);
            this.cmbGroup3.TabIndex = 6;
            // 
            // btnChangeGroup3
            // 
            this.btnChangeGroup3.Enabled = false;
            this.btnChangeGroup3.Location = new System.Drawing.Point(490, 70);
            this.btnChangeGroup3.Name = "btnChangeGroup3";
            this.btnChangeGroup3.Size = new System.Drawing.Size(80, 22);
            this.btnChangeGroup3.TabIndex = 7;
            this.btnChangeGroup3.Tag = "TXT=CONFIGURE_0;";
            this.btnChangeGroup3.Text = "Configure...";
            // 
            // cmbGroup4
            // 
            this.cmbGroup4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGroup4.Location = new System.Drawing.Point(220, 100);
            this.cmbGroup4.Name = "cmbGroup4";
            this.cmbGroup4.Size = new System.Drawing.Size(260, 21);
            this.cmbGroup4.TabIndex = 8;
            // 
            // btnChangeGroup4
            // 
            this.btnChangeGroup4.Enabled = false;
            this.btnChangeGroup4.Location = new System.Drawing.Point(490, 100);
            this.btnChangeGroup4.Name = "btnChangeGroup4";
            this.btnChangeGroup4.Size = new System.Drawing.Size(80, 22);
            this.btnChangeGroup4.TabIndex = 9;
            this.btnChangeGroup4.Tag = "TXT=CONFIGURE_0;";
            this.btnChangeGroup4.Text = "Configure...";
            // 
            // cmbGroup5
            // 
            this.cmbGroup5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGroup5.Location = new System.Drawing.Point(220, 130);
            this.cmbGroup5.Name = "cmbGroup5";
            this.cmbGroup5.Size = new System.Drawing.Size(260, 21);
            this.cmbGroup5.TabIndex = 10;
            // 
            // btnChangeGroup5
            // 
            this.btnChangeGroup5.Enabled = false;
            this.btnChangeGroup5.Location = new System.Drawing.Point(490, 130);
            this.btnChangeGroup5.Name = "btnChangeGroup5";
            this.btnChangeGroup5.Size = new System.Drawing.Size(80, 22);
            this.btnChangeGroup5.TabIndex = 11;
            this.btnChangeGroup5.Tag = "TXT=CONFIGURE_0;";
            this.btnChangeGroup5.Text = "Configure...";
            // 
            // cmbGroup6
            // 
            this.cmbGroup6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGroup6.Location = new System.Drawing.Point(220, 160);
            this.cmbGroup6.Name = "cmbGroup6";
            this.cmbGroup6.Size = new System.Drawing.Size(260, 21);
            this.cmbGroup6.TabIndex = 12;
            // 
            // btnChangeGroup6
            // 
            this.btnChangeGroup6.Enabled = false;
            this.btnChangeGroup6.Location = new System.Drawing.Point(490, 160);
            this.btnChangeGroup6.Name = "btnChangeGroup6";
            this.btnChangeGroup6.Size = new System.Drawing.Size(80, 22);
            this.btnChangeGroup6.TabIndex = 13;
            this.btnChangeGroup6.Tag = "TXT=CONFIGURE_0;";
            this.btnChangeGroup6.Text = "Configure...";
            // 
            // itemPanelTimerInterrupt
            // 
            this.itemPanelTimerInterrupt.BackgroundStyle.BackColor = System.Drawing.Color.White;
            this.itemPanelTimerInterrupt.Location = new System.Drawing.Point(10, 192);
            this.itemPanelTimerInterrupt.Name = "itemPanelTimerInterrupt";
            this.itemPanelTimerInterrupt.Size = new System.Drawing.Size(560, 30);
            this.itemPanelTimerInterrupt.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.lblTimerInterruptHeader,
            this.useTimerInterruptContainer,
            this.lblInterval,
            this.nudTimerIntervalContainer});
            this.lblTimerInterruptHeader.Name = "lblTimerInterruptHeader";
            this.lblTimerInterruptHeader.Tag = "TXT=USER_TIMER_INTERRUPT_0;";
            this.lblTimerInterruptHeader.Text = "User Timer Interrupt:";
            this.useTimerInterruptContainer.Control = this.chkUserTimerInterrupt;
            this.useTimerInterruptContainer.Name = "useTimerInterruptContainer";
            this.chkUserTimerInterrupt.Name = "chkUserTimerInterrupt";
            this.chkUserTimerInterrupt.Size = new System.Drawing.Size(160, 21);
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
            this.nudTimerInterval.Size = new System.Drawing.Size(70, 21);
            this.nudTimerInterval.Value = 10;
            // 
            // inputFilters
            // 
            this.inputFilters.AllowUserToAddRows = false;
            this.inputFilters.AllowUserToDeleteRows = false;
            this.inputFilters.AllowUserToResizeRows = false;
            this.inputFilters.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.inputFilters.Location = new System.Drawing.Point(10, 232);
            this.inputFilters.Name = "inputFilters";
            this.inputFilters.RowHeadersVisible = false;
            this.inputFilters.Size = new System.Drawing.Size(740, 80);
            this.inputFilters.Columns.Add(new System.Windows.Forms.DataGridViewTextBoxColumn { Name = "colFilterAddress", HeaderText = "", Width = 80, SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable });
            for (int i = 0; i < 8; i++)
            {
                this.inputFilters.Columns.Add(new System.Windows.Forms.DataGridViewComboBoxColumn { Name = "colFilter" + i, HeaderText = i.ToString(), Width = 70, FlatStyle = System.Windows.Forms.FlatStyle.Flat });
            }
            // 
            // gridViewADInput
            // 
            this.gridViewADInput.AllowUserToAddRows = false;
            this.gridViewADInput.AllowUserToDeleteRows = false;
            this.gridViewADInput.AllowUserToResizeRows = false;
            this.gridViewADInput.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gridViewADInput.Location = new System.Drawing.Point(10, 330);
            this.gridViewADInput.Name = "gridViewADInput";
            this.gridViewADInput.RowHeadersVisible = false;
            this.gridViewADInput.Size = new System.Drawing.Size(740, 80);
            this.gridViewADInput.Columns.Add(new System.Windows.Forms.DataGridViewTextBoxColumn { Name = "colAIAddress", Width = 60 });
            this.gridViewADInput.Columns.Add(new System.Windows.Forms.DataGridViewTextBoxColumn { Name = "colAIFilter", Width = 80 });
            this.gridViewADInput.Columns.Add(new System.Windows.Forms.DataGridViewComboBoxColumn { Name = "colAISignalType", Width = 130, FlatStyle = System.Windows.Forms.FlatStyle.Flat });
            this.gridViewADInput.Columns.Add(new System.Windows.Forms.DataGridViewComboBoxColumn { Name = "colAIDataType", Width = 120, FlatStyle = System.Windows.Forms.FlatStyle.Flat });
            this.gridViewADInput.Columns.Add(new System.Windows.Forms.DataGridViewTextBoxColumn { Name = "colAIMin", Width = 70 });
            this.gridViewADInput.Columns.Add(new System.Windows.Forms.DataGridViewTextBoxColumn { Name = "colAIMax", Width = 70 });
            this.gridViewADInput.Columns.Add(new System.Windows.Forms.DataGridViewTextBoxColumn { Name = "colAIData", Width = 70 });
            this.gridViewADInput.Columns.Add(new System.Windows.Forms.DataGridViewTextBoxColumn { Name = "colAIStatus", Width = 70 });
            foreach (System.Windows.Forms.DataGridViewColumn column in this.gridViewADInput.Columns)
            {
                column.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            }
            // 
            // gridViewAOutput, gridViewACartridges: the FC6A has no analog output or cartridge
            // grid on this page.
            // 
            this.gridViewAOutput.Name = "gridViewAOutput";
            this.gridViewAOutput.Visible = false;
            this.gridViewACartridges.Name = "gridViewACartridges";
            this.gridViewACartridges.Visible = false;
            // 
            // tbCtrlPanelSpecialInputs
            // 
            this.tbCtrlPanelSpecialInputs.AutoScroll = true;
            this.tbCtrlPanelSpecialInputs.Controls.Add(this.itemPanelGroups);
            this.tbCtrlPanelSpecialInputs.Controls.Add(this.lblGroup5);
            this.tbCtrlPanelSpecialInputs.Controls.Add(this.lblGroup6);
            this.tbCtrlPanelSpecialInputs.Controls.Add(this.cmbGroup1);
            this.tbCtrlPanelSpecialInputs.Controls.Add(this.btnChangeGroup1);
            this.tbCtrlPanelSpecialInputs.Controls.Add(this.cmbGroup2);
            this.tbCtrlPanelSpecialInputs.Controls.Add(this.btnChangeGroup2);
            this.tbCtrlPanelSpecialInputs.Controls.Add(this.cmbGroup3);
            this.tbCtrlPanelSpecialInputs.Controls.Add(this.btnChangeGroup3);
            this.tbCtrlPanelSpecialInputs.Controls.Add(this.cmbGroup4);
            this.tbCtrlPanelSpecialInputs.Controls.Add(this.btnChangeGroup4);
            this.tbCtrlPanelSpecialInputs.Controls.Add(this.cmbGroup5);
            this.tbCtrlPanelSpecialInputs.Controls.Add(this.btnChangeGroup5);
            this.tbCtrlPanelSpecialInputs.Controls.Add(this.cmbGroup6);
            this.tbCtrlPanelSpecialInputs.Controls.Add(this.btnChangeGroup6);
            this.tbCtrlPanelSpecialInputs.Controls.Add(this.itemPanelTimerInterrupt);
            this.tbCtrlPanelSpecialInputs.Controls.Add(this.inputFilters);
            this.tbCtrlPanelSpecialInputs.Controls.Add(this.gridViewADInput);
            // 
            // FC6ADialog
            // 
            this.HelpButton = true;
            this.Name = "FC6ADialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Tag = "TXT=FUNCTION_AREA_SETTINGS_0;";
            this.Text = "Function Area Settings";
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.FC6ADialog_HelpButtonClicked);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FC6ADialog_FormClosing);
            this.Load += new System.EventHandler(this.FC6ADialog_Load);
            ((System.ComponentModel.ISupportInitialize)(this.tbcBaseDialog)).EndInit();
            this.tbcBaseDialog.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.IContainer components;
        private DevComponents.DotNetBar.TabItem tbpRunStop;
        private DevComponents.DotNetBar.TabControlPanel tbCtrlPanelRunStop;
        private DevComponents.DotNetBar.ButtonItem btnRunStopControl;
        private DevComponents.DotNetBar.TabItem tbpProtection;
        private DevComponents.DotNetBar.TabControlPanel tbCtrlpanelProtection;
        private DevComponents.DotNetBar.ButtonItem btnProtection;
        private DevComponents.DotNetBar.TabItem tbpSelfDiagnostic;
        private DevComponents.DotNetBar.TabControlPanel tbCtrlPanelSelfDiagnostic;
        private DevComponents.DotNetBar.ButtonItem btnDiagnostic;
        private DevComponents.DotNetBar.TabItem tbpCalendarClock;
        private DevComponents.DotNetBar.TabControlPanel tbCtrlPanelCalendarClock;
        private DevComponents.DotNetBar.ButtonItem btnCalendarClock;
        private DevComponents.DotNetBar.TabItem tbpSpecialInput;
        private DevComponents.DotNetBar.TabControlPanel tbCtrlPanelSpecialInputs;
        private DevComponents.DotNetBar.ButtonItem btnSpecialInputConfiguration;
        private DevComponents.DotNetBar.TabItem tbpDeviceSettings;
        private DevComponents.DotNetBar.TabControlPanel tbCtrlPanelDeviceSettings;
        private DevComponents.DotNetBar.ButtonItem btnDeviceSetting;
        private DevComponents.DotNetBar.TabItem tbpAccessCtrlSetting;
        private DevComponents.DotNetBar.TabControlPanel tbCtrlPanelAccessCtrlSetting;
        private DevComponents.DotNetBar.ButtonItem btnAccessCtrlSetting;
        private DevComponents.DotNetBar.TabItem tbpEthernetPort1;
        private DevComponents.DotNetBar.TabControlPanel tbCtrlPanelEthernetPort1;
        private DevComponents.DotNetBar.ButtonItem btnEthernetPort1;
        private DevComponents.DotNetBar.TabItem tbpEthernetPort2;
        private DevComponents.DotNetBar.TabControlPanel tbCtrlPanelEthernetPort2;
        private DevComponents.DotNetBar.ButtonItem btnEthernetPort2;
        private DevComponents.DotNetBar.TabItem tbpExternalMemoryDevices;
        private DevComponents.DotNetBar.TabControlPanel tbCtrlPanelExternalMemoryDevices;
        private DevComponents.DotNetBar.ButtonItem btnExternalMemoryDevices;
        private DevComponents.DotNetBar.ItemPanel itemPanelGroups;
        private DevComponents.DotNetBar.ItemPanel itemPanelTimerInterrupt;
        private DevComponents.DotNetBar.LabelItem grpBoxGroup1;
        private DevComponents.DotNetBar.LabelItem grpBoxGroup2;
        private DevComponents.DotNetBar.LabelItem grpBoxGroup3;
        private DevComponents.DotNetBar.LabelItem grpBoxGroup4;
        private DevComponents.DotNetBar.LabelX lblGroup5;
        private DevComponents.DotNetBar.LabelX lblGroup6;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbGroup1;
        private DevComponents.DotNetBar.ButtonX btnChangeGroup1;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbGroup2;
        private DevComponents.DotNetBar.ButtonX btnChangeGroup2;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbGroup3;
        private DevComponents.DotNetBar.ButtonX btnChangeGroup3;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbGroup4;
        private DevComponents.DotNetBar.ButtonX btnChangeGroup4;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbGroup5;
        private DevComponents.DotNetBar.ButtonX btnChangeGroup5;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbGroup6;
        private DevComponents.DotNetBar.ButtonX btnChangeGroup6;
        private DevComponents.DotNetBar.LabelItem lblTimerInterruptHeader;
        private DevComponents.DotNetBar.ControlContainerItem useTimerInterruptContainer;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkUserTimerInterrupt;
        private DevComponents.DotNetBar.LabelItem lblInterval;
        private DevComponents.DotNetBar.ControlContainerItem nudTimerIntervalContainer;
        private DevComponents.Editors.IntegerInput nudTimerInterval;
        private DevComponents.DotNetBar.Controls.DataGridViewX inputFilters;
        private DevComponents.DotNetBar.Controls.DataGridViewX gridViewADInput;
        private DevComponents.DotNetBar.Controls.DataGridViewX gridViewAOutput;
        private DevComponents.DotNetBar.Controls.DataGridViewX gridViewACartridges;
    }
}
