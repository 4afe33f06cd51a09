namespace WindLDR.DialogManager
{
    partial class FC6BBookFASDialog
    {
        private System.ComponentModel.IContainer components;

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
            this.tbpRunStop = new DevComponents.DotNetBar.TabItem(this.components);
            this.tbCtrlPanelRunStop = new DevComponents.DotNetBar.TabControlPanel();
            this.tbpKeep = new DevComponents.DotNetBar.TabItem(this.components);
            this.tbCtrlPanelKeep = new DevComponents.DotNetBar.TabControlPanel();
            this.tbpSelfDiagnostic = new DevComponents.DotNetBar.TabItem(this.components);
            this.tbCtrlPanelSelfDiagnostic = new DevComponents.DotNetBar.TabControlPanel();
            this.tbpCalendarClock = new DevComponents.DotNetBar.TabItem(this.components);
            this.tbCtrlPanelCalendarClock = new DevComponents.DotNetBar.TabControlPanel();
            this.btnRunStopControl = new DevComponents.DotNetBar.ButtonItem();
            this.btnMemoryBackupKeep = new DevComponents.DotNetBar.ButtonItem();
            this.btnDiagnostic = new DevComponents.DotNetBar.ButtonItem();
            this.btnCalendarClock = new DevComponents.DotNetBar.ButtonItem();
            this.tbpSpecialInput = new DevComponents.DotNetBar.TabItem(this.components);
            this.tbCtrlPanelSpecialInputs = new DevComponents.DotNetBar.TabControlPanel();
            this.tbpCommunicationGrid = new DevComponents.DotNetBar.TabItem(this.components);
            this.tbCtrlPanelCommunicationGrid = new DevComponents.DotNetBar.TabControlPanel();
            this.tbpDeviceSettings = new DevComponents.DotNetBar.TabItem(this.components);
            this.tbCtrlPanelDeviceSettings = new DevComponents.DotNetBar.TabControlPanel();
            this.tbpProtection = new DevComponents.DotNetBar.TabItem(this.components);
            this.tbCtrlpanelProtection = new DevComponents.DotNetBar.TabControlPanel();
            this.btnSpecialInputConfiguration = new DevComponents.DotNetBar.ButtonItem();
            this.btnCommunication = new DevComponents.DotNetBar.ButtonItem();
            this.btnDeviceSetting = new DevComponents.DotNetBar.ButtonItem();
            this.btnProtection = new DevComponents.DotNetBar.ButtonItem();
            this.btnAccessCtrlSetting = new DevComponents.DotNetBar.ButtonItem();
            this.tbpAccessCtrlSetting = new DevComponents.DotNetBar.TabItem(this.components);
            this.tbCtrlPanelAccessCtrlSetting = new DevComponents.DotNetBar.TabControlPanel();
            ((System.ComponentModel.ISupportInitialize)(this.tbcBaseDialog)).BeginInit();
            this.tbcBaseDialog.SuspendLayout();
            this.SuspendLayout();
            // 
            // itemPanellFASTabs
            // 
            this.itemPanellFASTabs.BackgroundStyle.BackColor = System.Drawing.Color.White;
            this.itemPanellFASTabs.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.itemPanellFASTabs.BackgroundStyle.BorderBottomWidth = 1;
            this.itemPanellFASTabs.BackgroundStyle.BorderColor = System.Drawing.Color.FromArgb(70, 70, 70);
            this.itemPanellFASTabs.BackgroundStyle.BorderColor2 = System.Drawing.Color.FromArgb(70, 70, 70);
            this.itemPanellFASTabs.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.itemPanellFASTabs.BackgroundStyle.BorderLeftWidth = 1;
            this.itemPanellFASTabs.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.itemPanellFASTabs.BackgroundStyle.BorderRightWidth = 1;
            this.itemPanellFASTabs.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.itemPanellFASTabs.BackgroundStyle.BorderTopWidth = 1;
            this.itemPanellFASTabs.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemPanellFASTabs.BackgroundStyle.PaddingBottom = 1;
            this.itemPanellFASTabs.BackgroundStyle.PaddingLeft = 1;
            this.itemPanellFASTabs.BackgroundStyle.PaddingRight = 1;
            this.itemPanellFASTabs.BackgroundStyle.PaddingTop = 1;
            this.itemPanellFASTabs.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnRunStopControl,
            this.btnMemoryBackupKeep,
            this.btnDiagnostic,
            this.btnCalendarClock,
            this.btnSpecialInputConfiguration,
            this.btnCommunication,
            this.btnDeviceSetting,
            this.btnProtection,
            this.btnAccessCtrlSetting});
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
            this.tbcBaseDialog.Controls.Add(this.tbCtrlPanelAccessCtrlSetting);
            this.tbcBaseDialog.Controls.Add(this.tbCtrlpanelProtection);
            this.tbcBaseDialog.Controls.Add(this.tbCtrlPanelDeviceSettings);
            this.tbcBaseDialog.Controls.Add(this.tbCtrlPanelCommunicationGrid);
            this.tbcBaseDialog.Controls.Add(this.tbCtrlPanelSpecialInputs);
            this.tbcBaseDialog.Controls.Add(this.tbCtrlPanelCalendarClock);
            this.tbcBaseDialog.Controls.Add(this.tbCtrlPanelSelfDiagnostic);
            this.tbcBaseDialog.Controls.Add(this.tbCtrlPanelKeep);
            this.tbcBaseDialog.SelectedTabIndex = 14;
            this.tbcBaseDialog.Tabs.Add(this.tbpRunStop);
            this.tbcBaseDialog.Tabs.Add(this.tbpKeep);
            this.tbcBaseDialog.Tabs.Add(this.tbpSelfDiagnostic);
            this.tbcBaseDialog.Tabs.Add(this.tbpCalendarClock);
            this.tbcBaseDialog.Tabs.Add(this.tbpSpecialInput);
            this.tbcBaseDialog.Tabs.Add(this.tbpCommunicationGrid);
            this.tbcBaseDialog.Tabs.Add(this.tbpDeviceSettings);
            this.tbcBaseDialog.Tabs.Add(this.tbpProtection);
            this.tbcBaseDialog.Tabs.Add(this.tbpAccessCtrlSetting);
            // 
            // tbpRunStop
            // 
            this.tbpRunStop.AttachedControl = this.tbCtrlPanelRunStop;
            this.tbpRunStop.Name = "tbpRunStop";
            this.tbpRunStop.Text = "Run/Stop";
            // 
            // tbCtrlPanelRunStop
            // 
            this.tbCtrlPanelRunStop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbCtrlPanelRunStop.Location = new System.Drawing.Point(0, 26);
            this.tbCtrlPanelRunStop.Name = "tbCtrlPanelRunStop";
            this.tbCtrlPanelRunStop.Padding = new System.Windows.Forms.Padding(1);
            this.tbCtrlPanelRunStop.Size = new System.Drawing.Size(760, 517);
            this.tbCtrlPanelRunStop.Style.BackColor1.Color = System.Drawing.Color.FromArgb(142, 179, 231);
            this.tbCtrlPanelRunStop.Style.BackColor2.Color = System.Drawing.Color.FromArgb(223, 237, 254);
            this.tbCtrlPanelRunStop.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tbCtrlPanelRunStop.Style.BorderColor.Color = System.Drawing.Color.FromArgb(59, 97, 156);
            this.tbCtrlPanelRunStop.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tbCtrlPanelRunStop.Style.GradientAngle = 90;
            this.tbCtrlPanelRunStop.TabIndex = 1;
            this.tbCtrlPanelRunStop.TabItem = this.tbpRunStop;
            // 
            // tbpKeep
            // 
            this.tbpKeep.AttachedControl = this.tbCtrlPanelKeep;
            this.tbpKeep.Name = "tbpKeep";
            this.tbpKeep.Text = "Keep";
            // 
            // tbCtrlPanelKeep
            // 
            this.tbCtrlPanelKeep.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbCtrlPanelKeep.Location = new System.Drawing.Point(0, 26);
            this.tbCtrlPanelKeep.Name = "tbCtrlPanelKeep";
            this.tbCtrlPanelKeep.Padding = new System.Windows.Forms.Padding(1);
            this.tbCtrlPanelKeep.Size = new System.Drawing.Size(760, 517);
            this.tbCtrlPanelKeep.Style.BackColor1.Color = System.Drawing.Color.FromArgb(142, 179, 231);
            this.tbCtrlPanelKeep.Style.BackColor2.Color = System.Drawing.Color.FromArgb(223, 237, 254);
            this.tbCtrlPanelKeep.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tbCtrlPanelKeep.Style.BorderColor.Color = System.Drawing.Color.FromArgb(59, 97, 156);
            this.tbCtrlPanelKeep.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tbCtrlPanelKeep.Style.GradientAngle = 90;
            this.tbCtrlPanelKeep.TabIndex = 2;
            this.tbCtrlPanelKeep.TabItem = this.tbpKeep;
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
            this.tbCtrlPanelSelfDiagnostic.Style.BackColor1.Color = System.Drawing.Color.FromArgb(142, 179, 231);
            this.tbCtrlPanelSelfDiagnostic.Style.BackColor2.Color = System.Drawing.Color.FromArgb(223, 237, 254);
            this.tbCtrlPanelSelfDiagnostic.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tbCtrlPanelSelfDiagnostic.Style.BorderColor.Color = System.Drawing.Color.FromArgb(59, 97, 156);
            this.tbCtrlPanelSelfDiagnostic.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tbCtrlPanelSelfDiagnostic.Style.GradientAngle = 90;
            this.tbCtrlPanelSelfDiagnostic.TabIndex = 3;
            this.tbCtrlPanelSelfDiagnostic.TabItem = this.tbpSelfDiagnostic;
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
            this.tbCtrlPanelCalendarClock.Style.BackColor1.Color = System.Drawing.Color.FromArgb(142, 179, 231);
            this.tbCtrlPanelCalendarClock.Style.BackColor2.Color = System.Drawing.Color.FromArgb(223, 237, 254);
            this.tbCtrlPanelCalendarClock.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tbCtrlPanelCalendarClock.Style.BorderColor.Color = System.Drawing.Color.FromArgb(59, 97, 156);
            this.tbCtrlPanelCalendarClock.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tbCtrlPanelCalendarClock.Style.GradientAngle = 90;
            this.tbCtrlPanelCalendarClock.TabIndex = 4;
            this.tbCtrlPanelCalendarClock.TabItem = this.tbpCalendarClock;
            // 
            // btnRunStopControl
            // 
            this.btnRunStopControl.Checked = true;
            this.btnRunStopControl.Name = "btnRunStopControl";
            this.btnRunStopControl.Tag = "TXT=RUN_STOP_CONTROL_1;";
            this.btnRunStopControl.Text = "Run/Stop Control";
            this.btnRunStopControl.Click += new System.EventHandler(this.btnItem_Click);
            // 
            // btnMemoryBackupKeep
            // 
            this.btnMemoryBackupKeep.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnMemoryBackupKeep.Name = "btnMemoryBackupKeep";
            this.btnMemoryBackupKeep.OptionGroup = "charts";
            this.btnMemoryBackupKeep.Tag = "TXT=MEMORY_ BACKUP_0;";
            this.btnMemoryBackupKeep.Text = "Memory Backup";
            this.btnMemoryBackupKeep.Click += new System.EventHandler(this.btnItem_Click);
            // 
            // btnDiagnostic
            // 
            this.btnDiagnostic.Name = "btnDiagnostic";
            this.btnDiagnostic.Tag = "TXT=SELF_DIAGNOSTIC_0;";
            this.btnDiagnostic.Text = "Self Diagnostic";
            this.btnDiagnostic.Click += new System.EventHandler(this.btnItem_Click);
            // 
            // btnCalendarClock
            // 
            this.btnCalendarClock.Name = "btnCalendarClock";
            this.btnCalendarClock.Tag = "TXT=CALENDAR_CLOCK_FC6A_1;";
            this.btnCalendarClock.Text = "Calendar & Clock";
            this.btnCalendarClock.Click += new System.EventHandler(this.btnItem_Click);
            // 
            // tbpSpecialInput
            // 
            this.tbpSpecialInput.AttachedControl = this.tbCtrlPanelSpecialInputs;
            this.tbpSpecialInput.Name = "tbpSpecialInput";
            this.tbpSpecialInput.Text = "Special Inputs";
            // 
            // tbCtrlPanelSpecialInputs
            // 
            this.tbCtrlPanelSpecialInputs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbCtrlPanelSpecialInputs.Location = new System.Drawing.Point(0, 26);
            this.tbCtrlPanelSpecialInputs.Name = "tbCtrlPanelSpecialInputs";
            this.tbCtrlPanelSpecialInputs.Padding = new System.Windows.Forms.Padding(1);
            this.tbCtrlPanelSpecialInputs.Size = new System.Drawing.Size(760, 517);
            this.tbCtrlPanelSpecialInputs.Style.BackColor1.Color = System.Drawing.Color.FromArgb(142, 179, 231);
            this.tbCtrlPanelSpecialInputs.Style.BackColor2.Color = System.Drawing.Color.FromArgb(223, 237, 254);
            this.tbCtrlPanelSpecialInputs.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tbCtrlPanelSpecialInputs.Style.BorderColor.Color = System.Drawing.Color.FromArgb(59, 97, 156);
            this.tbCtrlPanelSpecialInputs.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tbCtrlPanelSpecialInputs.Style.GradientAngle = 90;
            this.tbCtrlPanelSpecialInputs.TabIndex = 5;
            this.tbCtrlPanelSpecialInputs.TabItem = this.tbpSpecialInput;
            // 
            // tbpCommunicationGrid
            // 
            this.tbpCommunicationGrid.AttachedControl = this.tbCtrlPanelCommunicationGrid;
            this.tbpCommunicationGrid.Name = "tbpCommunicationGrid";
            this.tbpCommunicationGrid.Text = "Communication";
            // 
            // tbCtrlPanelCommunicationGrid
            // 
            this.tbCtrlPanelCommunicationGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbCtrlPanelCommunicationGrid.Location = new System.Drawing.Point(0, 26);
            this.tbCtrlPanelCommunicationGrid.Name = "tbCtrlPanelCommunicationGrid";
            this.tbCtrlPanelCommunicationGrid.Padding = new System.Windows.Forms.Padding(1);
            this.tbCtrlPanelCommunicationGrid.Size = new System.Drawing.Size(760, 517);
            this.tbCtrlPanelCommunicationGrid.Style.BackColor1.Color = System.Drawing.Color.FromArgb(142, 179, 231);
            this.tbCtrlPanelCommunicationGrid.Style.BackColor2.Color = System.Drawing.Color.FromArgb(223, 237, 254);
            this.tbCtrlPanelCommunicationGrid.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tbCtrlPanelCommunicationGrid.Style.BorderColor.Color = System.Drawing.Color.FromArgb(59, 97, 156);
            this.tbCtrlPanelCommunicationGrid.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tbCtrlPanelCommunicationGrid.Style.GradientAngle = 90;
            this.tbCtrlPanelCommunicationGrid.TabIndex = 6;
            this.tbCtrlPanelCommunicationGrid.TabItem = this.tbpCommunicationGrid;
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
            this.tbCtrlPanelDeviceSettings.Style.BackColor1.Color = System.Drawing.Color.FromArgb(142, 179, 231);
            this.tbCtrlPanelDeviceSettings.Style.BackColor2.Color = System.Drawing.Color.FromArgb(223, 237, 254);
            this.tbCtrlPanelDeviceSettings.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tbCtrlPanelDeviceSettings.Style.BorderColor.Color = System.Drawing.Color.FromArgb(59, 97, 156);
            this.tbCtrlPanelDeviceSettings.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tbCtrlPanelDeviceSettings.Style.GradientAngle = 90;
            this.tbCtrlPanelDeviceSettings.TabIndex = 9;
            this.tbCtrlPanelDeviceSettings.TabItem = this.tbpDeviceSettings;
            // 
            // tbpProtection
            // 
            this.tbpProtection.AttachedControl = this.tbCtrlpanelProtection;
            this.tbpProtection.Name = "tbpProtection";
            this.tbpProtection.Text = "Protection";
            // 
            // tbCtrlpanelProtection
            // 
            this.tbCtrlpanelProtection.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbCtrlpanelProtection.Location = new System.Drawing.Point(0, 26);
            this.tbCtrlpanelProtection.Name = "tbCtrlpanelProtection";
            this.tbCtrlpanelProtection.Padding = new System.Windows.Forms.Padding(1);
            this.tbCtrlpanelProtection.Size = new System.Drawing.Size(760, 517);
            this.tbCtrlpanelProtection.Style.BackColor1.Color = System.Drawing.Color.FromArgb(142, 179, 231);
            this.tbCtrlpanelProtection.Style.BackColor2.Color = System.Drawing.Color.FromArgb(223, 237, 254);
            this.tbCtrlpanelProtection.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tbCtrlpanelProtection.Style.BorderColor.Color = System.Drawing.Color.FromArgb(59, 97, 156);
            this.tbCtrlpanelProtection.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tbCtrlpanelProtection.Style.GradientAngle = 90;
            this.tbCtrlpanelProtection.TabIndex = 10;
            this.tbCtrlpanelProtection.TabItem = this.tbpProtection;
            // 
            // btnSpecialInputConfiguration
            // 
            this.btnSpecialInputConfiguration.ImagePosition = DevComponents.DotNetBar.eImagePosition.Right;
            this.btnSpecialInputConfiguration.Name = "btnSpecialInputConfiguration";
            this.btnSpecialInputConfiguration.Tag = "TXT=INPUTS_0;";
            this.btnSpecialInputConfiguration.Text = "Input Configuration";
            this.btnSpecialInputConfiguration.Click += new System.EventHandler(this.btnItem_Click);
            // 
            // btnCommunication
            // 
            this.btnCommunication.Name = "btnCommunication";
            this.btnCommunication.Tag = "TXT=COMMUNICATION_PORTS_1;";
            this.btnCommunication.Text = "Communication Ports";
            this.btnCommunication.Click += new System.EventHandler(this.btnItem_Click);
            // 
            // btnDeviceSetting
            // 
            this.btnDeviceSetting.Name = "btnDeviceSetting";
            this.btnDeviceSetting.Tag = "TXT=DEVICE_SETTING_FC6AFAS;";
            this.btnDeviceSetting.Text = "Device Settings";
            this.btnDeviceSetting.Click += new System.EventHandler(this.btnItem_Click);
            // 
            // btnProtection
            // 
            this.btnProtection.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnProtection.Name = "btnProtection";
            this.btnProtection.OptionGroup = "charts";
            this.btnProtection.Tag = "TXT=PROGRAM_PROETCTION_0;";
            this.btnProtection.Text = "Program Protection";
            this.btnProtection.Click += new System.EventHandler(this.btnItem_Click);
            // 
            // btnAccessCtrlSetting
            // 
            this.btnAccessCtrlSetting.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnAccessCtrlSetting.Name = "btnAccessCtrlSetting";
            this.btnAccessCtrlSetting.Tag = "TXT=ACCESS_CONTROL_SETTINGS_0;";
            this.btnAccessCtrlSetting.Text = "Access Control Settings";
            this.btnAccessCtrlSetting.Click += new System.EventHandler(this.btnItem_Click);
            // 
            // tbpAccessCtrlSetting
            // 
            this.tbpAccessCtrlSetting.AttachedControl = this.tbCtrlPanelAccessCtrlSetting;
            this.tbpAccessCtrlSetting.Name = "tbpAccessCtrlSetting";
            this.tbpAccessCtrlSetting.Text = "AccessCtrlSetting";
            // 
            // tbCtrlPanelAccessCtrlSetting
            // 
            this.tbCtrlPanelAccessCtrlSetting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbCtrlPanelAccessCtrlSetting.Location = new System.Drawing.Point(0, 26);
            this.tbCtrlPanelAccessCtrlSetting.Name = "tbCtrlPanelAccessCtrlSetting";
            this.tbCtrlPanelAccessCtrlSetting.Padding = new System.Windows.Forms.Padding(1);
            this.tbCtrlPanelAccessCtrlSetting.Size = new System.Drawing.Size(760, 517);
            this.tbCtrlPanelAccessCtrlSetting.Style.BackColor1.Color = System.Drawing.Color.FromArgb(142, 179, 231);
            this.tbCtrlPanelAccessCtrlSetting.Style.BackColor2.Color = System.Drawing.Color.FromArgb(223, 237, 254);
            this.tbCtrlPanelAccessCtrlSetting.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tbCtrlPanelAccessCtrlSetting.Style.BorderColor.Color = System.Drawing.Color.FromArgb(59, 97, 156);
            this.tbCtrlPanelAccessCtrlSetting.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tbCtrlPanelAccessCtrlSetting.Style.GradientAngle = 90;
            this.tbCtrlPanelAccessCtrlSetting.TabIndex = 11;
            this.tbCtrlPanelAccessCtrlSetting.TabItem = this.tbpAccessCtrlSetting;
            // 
            // FC6BBookFASDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(975, 585);
            this.Name = "FC6BBookFASDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FC6BBookFASDialog";
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.FC6BBookFASDialog_HelpButtonClicked);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FC6BBookFASDialog_FormClosing);
            this.Load += new System.EventHandler(this.FC6BBookFASDialog_Load);
            this.Shown += new System.EventHandler(this.FC6BBookFASDialog_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.tbcBaseDialog)).EndInit();
            this.tbcBaseDialog.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.TabControlPanel tbCtrlPanelRunStop;
        private DevComponents.DotNetBar.TabItem tbpRunStop;
        private DevComponents.DotNetBar.TabControlPanel tbCtrlPanelKeep;
        private DevComponents.DotNetBar.TabItem tbpKeep;
        private DevComponents.DotNetBar.TabControlPanel tbCtrlPanelSelfDiagnostic;
        private DevComponents.DotNetBar.TabItem tbpSelfDiagnostic;
        private DevComponents.DotNetBar.TabControlPanel tbCtrlPanelCalendarClock;
        private DevComponents.DotNetBar.TabItem tbpCalendarClock;
        private DevComponents.DotNetBar.ButtonItem btnRunStopControl;
        private DevComponents.DotNetBar.ButtonItem btnMemoryBackupKeep;
        private DevComponents.DotNetBar.ButtonItem btnDiagnostic;
        private DevComponents.DotNetBar.ButtonItem btnCalendarClock;
        private DevComponents.DotNetBar.TabControlPanel tbCtrlPanelSpecialInputs;
        private DevComponents.DotNetBar.TabItem tbpSpecialInput;
        private DevComponents.DotNetBar.TabControlPanel tbCtrlPanelCommunicationGrid;
        private DevComponents.DotNetBar.TabItem tbpCommunicationGrid;
        private DevComponents.DotNetBar.TabControlPanel tbCtrlPanelDeviceSettings;
        private DevComponents.DotNetBar.TabItem tbpDeviceSettings;
        private DevComponents.DotNetBar.TabControlPanel tbCtrlpanelProtection;
        private DevComponents.DotNetBar.TabItem tbpProtection;
        private DevComponents.DotNetBar.ButtonItem btnSpecialInputConfiguration;
        private DevComponents.DotNetBar.ButtonItem btnCommunication;
        private DevComponents.DotNetBar.ButtonItem btnDeviceSetting;
        private DevComponents.DotNetBar.ButtonItem btnProtection;
        private DevComponents.DotNetBar.ButtonItem btnAccessCtrlSetting;
        private DevComponents.DotNetBar.TabControlPanel tbCtrlPanelAccessCtrlSetting;
        private DevComponents.DotNetBar.TabItem tbpAccessCtrlSetting;
    }
}
