namespace WindLDR.DialogManager
{
    partial class UctrlWebServer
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.tabControlPanel4 = new DevComponents.DotNetBar.TabControlPanel();
            this.tbpanelWebServer = new DevComponents.DotNetBar.ItemPanel();
            this.lblWebServerPort = new DevComponents.DotNetBar.LabelX();
            this.nudWebServerPort = new DevComponents.Editors.IntegerInput();
            this.lblWebServerUserName = new DevComponents.DotNetBar.LabelX();
            this.txtWebServerUserName = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblWebServerPassword = new DevComponents.DotNetBar.LabelX();
            this.txtwebServerPassword = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btnSettingMultipleUser = new DevComponents.DotNetBar.ButtonX();
            this.lblMonitoringInterval = new DevComponents.DotNetBar.LabelX();
            this.nudMonitoringInterval = new DevComponents.Editors.IntegerInput();
            this.lblTrendMonitorInterval = new DevComponents.DotNetBar.LabelX();
            this.nudTrendMonitorInterval = new DevComponents.Editors.IntegerInput();
            this.lblTrendMonitorIntervalUnit = new DevComponents.DotNetBar.LabelX();
            this.lblRedirectTarget = new DevComponents.DotNetBar.LabelX();
            this.cmbRedirectTarget = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.lblCPUModuleSpace = new DevComponents.DotNetBar.LabelX();
            this.lblSDMemoryCardSpace = new DevComponents.DotNetBar.LabelX();
            this.lblLanguage = new DevComponents.DotNetBar.LabelX();
            this.itemContainer14 = new DevComponents.DotNetBar.ItemContainer();
            this.lblWebServerTabDescription = new DevComponents.DotNetBar.LabelItem();
            this.labelItem27 = new DevComponents.DotNetBar.LabelItem();
            this.lblItemWebServerSettings = new DevComponents.DotNetBar.LabelItem();
            this.itemContainerWebServerSettings = new DevComponents.DotNetBar.ItemContainer();
            this.chkEnableWebServer = new DevComponents.DotNetBar.CheckBoxItem();
            this.itemContainer54 = new DevComponents.DotNetBar.ItemContainer();
            this.controlContainerItem76 = new DevComponents.DotNetBar.ControlContainerItem();
            this.controlContainerItem77 = new DevComponents.DotNetBar.ControlContainerItem();
            this.itemContainerWebServerSSL = new DevComponents.DotNetBar.ItemContainer();
            this.labelItem29 = new DevComponents.DotNetBar.LabelItem();
            this.labelItem4 = new DevComponents.DotNetBar.LabelItem();
            this.itemContainer96 = new DevComponents.DotNetBar.ItemContainer();
            this.chkAccountModeSingle = new DevComponents.DotNetBar.CheckBoxItem();
            this.itemContainer97 = new DevComponents.DotNetBar.ItemContainer();
            this.controlContainerItem139 = new DevComponents.DotNetBar.ControlContainerItem();
            this.controlContainerItem140 = new DevComponents.DotNetBar.ControlContainerItem();
            this.itemContainer98 = new DevComponents.DotNetBar.ItemContainer();
            this.controlContainerItem137 = new DevComponents.DotNetBar.ControlContainerItem();
            this.controlContainerItem138 = new DevComponents.DotNetBar.ControlContainerItem();
            this.itemContainer1 = new DevComponents.DotNetBar.ItemContainer();
            this.chkAccountModeMulti = new DevComponents.DotNetBar.CheckBoxItem();
            this.labelItem1 = new DevComponents.DotNetBar.LabelItem();
            this.controlContainerItem1 = new DevComponents.DotNetBar.ControlContainerItem();
            this.labelItem71 = new DevComponents.DotNetBar.LabelItem();
            this.labelItem69 = new DevComponents.DotNetBar.LabelItem();
            this.lblItemWebUserPage = new DevComponents.DotNetBar.LabelItem();
            this.itemContainerWebUserPage = new DevComponents.DotNetBar.ItemContainer();
            this.chkDataRegMonitoring = new DevComponents.DotNetBar.CheckBoxItem();
            this.itemContainerMonitoring = new DevComponents.DotNetBar.ItemContainer();
            this.controlContainerItemMonitoringLevel = new DevComponents.DotNetBar.ControlContainerItem();
            this.controlContainerItemMonitoringInterval = new DevComponents.DotNetBar.ControlContainerItem();
            this.itemContainerTrendMonitorInterval = new DevComponents.DotNetBar.ItemContainer();
            this.controlContainerItemLblTrendMonitorInterval = new DevComponents.DotNetBar.ControlContainerItem();
            this.controlContainerItemNudTrendMonitorInterval = new DevComponents.DotNetBar.ControlContainerItem();
            this.controlContainerItemlblTrendMonitorIntervalUnit = new DevComponents.DotNetBar.ControlContainerItem();
            this.labelItem34 = new DevComponents.DotNetBar.LabelItem();
            this.lblItemWebServerOptions = new DevComponents.DotNetBar.LabelItem();
            this.itemContainerWebServerOptions = new DevComponents.DotNetBar.ItemContainer();
            this.chkRequireUserNamePWBeforeCGI = new DevComponents.DotNetBar.CheckBoxItem();
            this.itemContainerRedirectTarget = new DevComponents.DotNetBar.ItemContainer();
            this.controlContainerItemRedirectTargetLabel = new DevComponents.DotNetBar.ControlContainerItem();
            this.controlContainerItemRedirectTargetCombo = new DevComponents.DotNetBar.ControlContainerItem();
            this.itemContainerCPUModule = new DevComponents.DotNetBar.ItemContainer();
            this.controlContainerItem2 = new DevComponents.DotNetBar.ControlContainerItem();
            this.rdoCPUModule = new DevComponents.DotNetBar.CheckBoxItem();
            this.itemContainerSDMemoryCard = new DevComponents.DotNetBar.ItemContainer();
            this.controlContainerItem3 = new DevComponents.DotNetBar.ControlContainerItem();
            this.rdoSDMemoryCard = new DevComponents.DotNetBar.CheckBoxItem();
            this.chkUseSystemWebPage = new DevComponents.DotNetBar.CheckBoxItem();
            this.itemContainerLanguage = new DevComponents.DotNetBar.ItemContainer();
            this.controlContainerItemLanguageLabel = new DevComponents.DotNetBar.ControlContainerItem();
            this.controlContainerItemLanguageCombo = new DevComponents.DotNetBar.ControlContainerItem();
            this.cmbLanguage = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.chkUseWebPageEditor = new DevComponents.DotNetBar.CheckBoxItem();
            this.uctrlWebServerSSL = new WindLDR.DialogManager.UctrlWebServerSSL();
            this.controlContainerItem4 = new DevComponents.DotNetBar.ControlContainerItem();
            this.tabControlPanel4.SuspendLayout();
            this.tbpanelWebServer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudWebServerPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMonitoringInterval)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudTrendMonitorInterval)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControlPanel4
            // 
            this.tabControlPanel4.Controls.Add(this.tbpanelWebServer);
            this.tabControlPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel4.Location = new System.Drawing.Point(0, 0);
            this.tabControlPanel4.Name = "tabControlPanel4";
            this.tabControlPanel4.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel4.Size = new System.Drawing.Size(758, 800);
            this.tabControlPanel4.Style.BackColor1.Color = System.Drawing.Color.FromArgb(142, 179, 231);
            this.tabControlPanel4.Style.BackColor2.Color = System.Drawing.Color.FromArgb(223, 237, 254);
            this.tabControlPanel4.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel4.Style.BorderColor.Color = System.Drawing.Color.FromArgb(59, 97, 156);
            this.tabControlPanel4.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Bottom;
            this.tabControlPanel4.Style.GradientAngle = 90;
            this.tabControlPanel4.TabIndex = 21;
            // 
            // tbpanelWebServer
            // 
            this.tbpanelWebServer.AutoScroll = true;
            this.tbpanelWebServer.BackgroundStyle.BackColor = System.Drawing.Color.White;
            this.tbpanelWebServer.BackgroundStyle.BorderBottomWidth = 1;
            this.tbpanelWebServer.BackgroundStyle.BorderColor = System.Drawing.Color.FromArgb(127, 157, 185);
            this.tbpanelWebServer.BackgroundStyle.BorderLeftWidth = 1;
            this.tbpanelWebServer.BackgroundStyle.BorderRightWidth = 1;
            this.tbpanelWebServer.BackgroundStyle.BorderTopWidth = 1;
            this.tbpanelWebServer.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.tbpanelWebServer.BackgroundStyle.PaddingBottom = 1;
            this.tbpanelWebServer.BackgroundStyle.PaddingLeft = 1;
            this.tbpanelWebServer.BackgroundStyle.PaddingRight = 1;
            this.tbpanelWebServer.BackgroundStyle.PaddingTop = 1;
            this.tbpanelWebServer.ContainerControlProcessDialogKey = true;
            this.tbpanelWebServer.Controls.Add(this.lblWebServerPort);
            this.tbpanelWebServer.Controls.Add(this.nudWebServerPort);
            this.tbpanelWebServer.Controls.Add(this.uctrlWebServerSSL);
            this.tbpanelWebServer.Controls.Add(this.lblWebServerUserName);
            this.tbpanelWebServer.Controls.Add(this.txtWebServerUserName);
            this.tbpanelWebServer.Controls.Add(this.lblWebServerPassword);
            this.tbpanelWebServer.Controls.Add(this.txtwebServerPassword);
            this.tbpanelWebServer.Controls.Add(this.btnSettingMultipleUser);
            this.tbpanelWebServer.Controls.Add(this.lblMonitoringInterval);
            this.tbpanelWebServer.Controls.Add(this.nudMonitoringInterval);
            this.tbpanelWebServer.Controls.Add(this.lblTrendMonitorInterval);
            this.tbpanelWebServer.Controls.Add(this.nudTrendMonitorInterval);
            this.tbpanelWebServer.Controls.Add(this.lblTrendMonitorIntervalUnit);
            this.tbpanelWebServer.Controls.Add(this.lblRedirectTarget);
            this.tbpanelWebServer.Controls.Add(this.cmbRedirectTarget);
            this.tbpanelWebServer.Controls.Add(this.lblCPUModuleSpace);
            this.tbpanelWebServer.Controls.Add(this.lblSDMemoryCardSpace);
            this.tbpanelWebServer.Controls.Add(this.lblLanguage);
            this.tbpanelWebServer.Controls.Add(this.cmbLanguage);
            this.tbpanelWebServer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbpanelWebServer.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbpanelWebServer.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer14,
            this.labelItem27,
            this.lblItemWebServerSettings,
            this.itemContainerWebServerSettings,
            this.itemContainerWebServerSSL,
            this.labelItem29,
            this.labelItem4,
            this.itemContainer96,
            this.labelItem69,
            this.lblItemWebUserPage,
            this.itemContainerWebUserPage,
            this.lblItemWebServerOptions,
            this.itemContainerWebServerOptions});
            this.tbpanelWebServer.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.tbpanelWebServer.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.tbpanelWebServer.Location = new System.Drawing.Point(1, 1);
            this.tbpanelWebServer.Name = "tbpanelWebServer";
            this.tbpanelWebServer.Padding = new System.Windows.Forms.Padding(5);
            this.tbpanelWebServer.Size = new System.Drawing.Size(756, 798);
            this.tbpanelWebServer.TabIndex = 0;
            this.tbpanelWebServer.Text = "itemPanel6";
            // 
            // lblWebServerPort
            // 
            this.lblWebServerPort.BackColor = System.Drawing.Color.Transparent;
            this.lblWebServerPort.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblWebServerPort.Location = new System.Drawing.Point(3, 95);
            this.lblWebServerPort.Name = "lblWebServerPort";
            this.lblWebServerPort.PaddingLeft = 18;
            this.lblWebServerPort.Size = new System.Drawing.Size(160, 21);
            this.lblWebServerPort.TabIndex = 0;
            this.lblWebServerPort.Tag = "TXT=WEB_SERVER_PORT;";
            this.lblWebServerPort.Text = "Web server port:";
            // 
            // nudWebServerPort
            // 
            this.nudWebServerPort.BackgroundStyle.Class = "DateTimeInputBackground";
            this.nudWebServerPort.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.nudWebServerPort.Location = new System.Drawing.Point(168, 95);
            this.nudWebServerPort.MaxValue = 65535;
            this.nudWebServerPort.MinValue = 0;
            this.nudWebServerPort.Name = "nudWebServerPort";
            this.nudWebServerPort.ShowUpDown = true;
            this.nudWebServerPort.Size = new System.Drawing.Size(80, 21);
            this.nudWebServerPort.TabIndex = 1;
            this.nudWebServerPort.Value = 80;
            // 
            // lblWebServerUserName
            // 
            this.lblWebServerUserName.BackColor = System.Drawing.Color.Transparent;
            this.lblWebServerUserName.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblWebServerUserName.Location = new System.Drawing.Point(3, 387);
            this.lblWebServerUserName.Name = "lblWebServerUserName";
            this.lblWebServerUserName.PaddingLeft = 30;
            this.lblWebServerUserName.Size = new System.Drawing.Size(160, 21);
            this.lblWebServerUserName.TabIndex = 3;
            this.lblWebServerUserName.Tag = "TXT=USER_NAME;";
            this.lblWebServerUserName.Text = "User name:";
            // 
            // txtWebServerUserName
            // 
            this.txtWebServerUserName.Border.Class = "TextBoxBorder";
            this.txtWebServerUserName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtWebServerUserName.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtWebServerUserName.Location = new System.Drawing.Point(168, 387);
            this.txtWebServerUserName.MaxLength = 40;
            this.txtWebServerUserName.Name = "txtWebServerUserName";
            this.txtWebServerUserName.Size = new System.Drawing.Size(300, 21);
            this.txtWebServerUserName.TabIndex = 4;
            // 
            // lblWebServerPassword
            // 
            this.lblWebServerPassword.BackColor = System.Drawing.Color.Transparent;
            this.lblWebServerPassword.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblWebServerPassword.Location = new System.Drawing.Point(3, 411);
            this.lblWebServerPassword.Name = "lblWebServerPassword";
            this.lblWebServerPassword.PaddingLeft = 30;
            this.lblWebServerPassword.Size = new System.Drawing.Size(160, 21);
            this.lblWebServerPassword.TabIndex = 5;
            this.lblWebServerPassword.Tag = "TXT=PASSWORD_0;";
            this.lblWebServerPassword.Text = "Password:";
            // 
            // txtwebServerPassword
            // 
            this.txtwebServerPassword.Border.Class = "TextBoxBorder";
            this.txtwebServerPassword.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtwebServerPassword.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtwebServerPassword.Location = new System.Drawing.Point(168, 411);
            this.txtwebServerPassword.MaxLength = 16;
            this.txtwebServerPassword.Name = "txtwebServerPassword";
            this.txtwebServerPassword.PasswordChar = '*';
            this.txtwebServerPassword.Size = new System.Drawing.Size(300, 21);
            this.txtwebServerPassword.TabIndex = 6;
            // 
            // btnSettingMultipleUser
            // 
            this.btnSettingMultipleUser.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSettingMultipleUser.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnSettingMultipleUser.Enabled = false;
            this.btnSettingMultipleUser.Location = new System.Drawing.Point(460, 435);
            this.btnSettingMultipleUser.Name = "btnSettingMultipleUser";
            this.btnSettingMultipleUser.Size = new System.Drawing.Size(75, 23);
            this.btnSettingMultipleUser.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnSettingMultipleUser.TabIndex = 7;
            this.btnSettingMultipleUser.Tag = "TXT=CONFIGURE_0;";
            this.btnSettingMultipleUser.Text = "Configure";
            this.btnSettingMultipleUser.Click += new System.EventHandler(this.btnSettingMultipleUser_Click);
            // 
            // lblMonitoringInterval
            // 
            this.lblMonitoringInterval.BackColor = System.Drawing.Color.Transparent;
            this.lblMonitoringInterval.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblMonitoringInterval.Location = new System.Drawing.Point(3, 535);
            this.lblMonitoringInterval.Name = "lblMonitoringInterval";
            this.lblMonitoringInterval.Size = new System.Drawing.Size(240, 21);
            this.lblMonitoringInterval.TabIndex = 8;
            this.lblMonitoringInterval.Tag = "TXT=MONITORING_INTERVAL;";
            this.lblMonitoringInterval.Text = "Monitoring Interval:";
            // 
            // nudMonitoringInterval
            // 
            this.nudMonitoringInterval.BackgroundStyle.Class = "DateTimeInputBackground";
            this.nudMonitoringInterval.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.nudMonitoringInterval.Location = new System.Drawing.Point(248, 535);
            this.nudMonitoringInterval.MaxValue = 5000;
            this.nudMonitoringInterval.MinValue = 200;
            this.nudMonitoringInterval.Name = "nudMonitoringInterval";
            this.nudMonitoringInterval.ShowUpDown = true;
            this.nudMonitoringInterval.Size = new System.Drawing.Size(80, 21);
            this.nudMonitoringInterval.TabIndex = 9;
            this.nudMonitoringInterval.Value = 1000;
            // 
            // lblTrendMonitorInterval
            // 
            this.lblTrendMonitorInterval.BackColor = System.Drawing.Color.Transparent;
            this.lblTrendMonitorInterval.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblTrendMonitorInterval.Location = new System.Drawing.Point(3, 559);
            this.lblTrendMonitorInterval.Name = "lblTrendMonitorInterval";
            this.lblTrendMonitorInterval.Size = new System.Drawing.Size(240, 21);
            this.lblTrendMonitorInterval.TabIndex = 10;
            this.lblTrendMonitorInterval.Tag = "TXT=TREND_MONITOR_INTERVAL;";
            this.lblTrendMonitorInterval.Text = "Trend monitor interval:";
            // 
            // nudTrendMonitorInterval
            // 
            this.nudTrendMonitorInterval.BackgroundStyle.Class = "DateTimeInputBackground";
            this.nudTrendMonitorInterval.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.nudTrendMonitorInterval.Location = new System.Drawing.Point(248, 559);
            this.nudTrendMonitorInterval.MaxValue = 60;
            this.nudTrendMonitorInterval.MinValue = 1;
            this.nudTrendMonitorInterval.Name = "nudTrendMonitorInterval";
            this.nudTrendMonitorInterval.ShowUpDown = true;
            this.nudTrendMonitorInterval.Size = new System.Drawing.Size(80, 21);
            this.nudTrendMonitorInterval.TabIndex = 11;
            this.nudTrendMonitorInterval.Value = 3;
            // 
            // lblTrendMonitorIntervalUnit
            // 
            this.lblTrendMonitorIntervalUnit.BackColor = System.Drawing.Color.Transparent;
            this.lblTrendMonitorIntervalUnit.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblTrendMonitorIntervalUnit.Location = new System.Drawing.Point(333, 559);
            this.lblTrendMonitorIntervalUnit.Name = "lblTrendMonitorIntervalUnit";
            this.lblTrendMonitorIntervalUnit.Size = new System.Drawing.Size(160, 21);
            this.lblTrendMonitorIntervalUnit.TabIndex = 12;
            this.lblTrendMonitorIntervalUnit.Tag = "TXT=TREND_MONITOR_INTERVAL_UNIT;";
            this.lblTrendMonitorIntervalUnit.Text = "x Monitoring interval (ms)";
            // 
            // lblRedirectTarget
            // 
            this.lblRedirectTarget.BackColor = System.Drawing.Color.Transparent;
            this.lblRedirectTarget.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblRedirectTarget.Location = new System.Drawing.Point(3, 641);
            this.lblRedirectTarget.Name = "lblRedirectTarget";
            this.lblRedirectTarget.Size = new System.Drawing.Size(160, 21);
            this.lblRedirectTarget.TabIndex = 66;
            this.lblRedirectTarget.Tag = "TXT=REDIRECT_TARGET;";
            this.lblRedirectTarget.Text = "Redirect Target:";
            // 
            // cmbRedirectTarget
            // 
            this.cmbRedirectTarget.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbRedirectTarget.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRedirectTarget.FormattingEnabled = true;
            this.cmbRedirectTarget.ItemHeight = 15;
            this.cmbRedirectTarget.Location = new System.Drawing.Point(168, 641);
            this.cmbRedirectTarget.Name = "cmbRedirectTarget";
            this.cmbRedirectTarget.Size = new System.Drawing.Size(300, 21);
            this.cmbRedirectTarget.TabIndex = 6;
            this.cmbRedirectTarget.SelectedIndexChanged += new System.EventHandler(this.cmbRedirectTarget_SelectedIndexChanged);
            // 
            // lblCPUModuleSpace
            // 
            this.lblCPUModuleSpace.BackColor = System.Drawing.Color.Transparent;
            this.lblCPUModuleSpace.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblCPUModuleSpace.Location = new System.Drawing.Point(3, 665);
            this.lblCPUModuleSpace.Name = "lblCPUModuleSpace";
            this.lblCPUModuleSpace.SingleLineColor = System.Drawing.Color.Transparent;
            this.lblCPUModuleSpace.Size = new System.Drawing.Size(160, 23);
            this.lblCPUModuleSpace.TabIndex = 73;
            // 
            // lblSDMemoryCardSpace
            // 
            this.lblSDMemoryCardSpace.BackColor = System.Drawing.Color.Transparent;
            this.lblSDMemoryCardSpace.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblSDMemoryCardSpace.Location = new System.Drawing.Point(3, 691);
            this.lblSDMemoryCardSpace.Name = "lblSDMemoryCardSpace";
            this.lblSDMemoryCardSpace.SingleLineColor = System.Drawing.Color.Transparent;
            this.lblSDMemoryCardSpace.Size = new System.Drawing.Size(160, 23);
            this.lblSDMemoryCardSpace.TabIndex = 74;
            // 
            // lblLanguage
            // 
            this.lblLanguage.BackColor = System.Drawing.Color.Transparent;
            this.lblLanguage.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblLanguage.Location = new System.Drawing.Point(3, 739);
            this.lblLanguage.Name = "lblLanguage";
            this.lblLanguage.PaddingLeft = 18;
            this.lblLanguage.Size = new System.Drawing.Size(160, 21);
            this.lblLanguage.TabIndex = 68;
            this.lblLanguage.Tag = "TXT=LANGUAGE_0;";
            this.lblLanguage.Text = "Language:";
            // 
            // itemContainer14
            // 
            this.itemContainer14.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer14.Name = "itemContainer14";
            this.itemContainer14.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.lblWebServerTabDescription});
            // 
            // lblWebServerTabDescription
            // 
            this.lblWebServerTabDescription.Image = global::DialogManager.Properties.Resources.WebServer32;
            this.lblWebServerTabDescription.Name = "lblWebServerTabDescription";
            this.lblWebServerTabDescription.Tag = "TXT=WEB_SERVER_DESCRIPTION_0;";
            this.lblWebServerTabDescription.Text = "Configure parameters for Web server.";
            // 
            // labelItem27
            // 
            this.labelItem27.Name = "labelItem27";
            // 
            // lblItemWebServerSettings
            // 
            this.lblItemWebServerSettings.BackColor = System.Drawing.Color.LightSteelBlue;
            this.lblItemWebServerSettings.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.lblItemWebServerSettings.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.lblItemWebServerSettings.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblItemWebServerSettings.Name = "lblItemWebServerSettings";
            this.lblItemWebServerSettings.PaddingBottom = 1;
            this.lblItemWebServerSettings.PaddingLeft = 1;
            this.lblItemWebServerSettings.PaddingRight = 1;
            this.lblItemWebServerSettings.PaddingTop = 1;
            this.lblItemWebServerSettings.SingleLineColor = System.Drawing.Color.FromArgb(197, 197, 197);
            this.lblItemWebServerSettings.Tag = "TXT=WEB_SERVER_SETTINGS;";
            this.lblItemWebServerSettings.Text = "Web Server Settings";
            // 
            // itemContainerWebServerSettings
            // 
            this.itemContainerWebServerSettings.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainerWebServerSettings.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainerWebServerSettings.Name = "itemContainerWebServerSettings";
            this.itemContainerWebServerSettings.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.chkEnableWebServer,
            this.itemContainer54});
            // 
            // chkEnableWebServer
            // 
            this.chkEnableWebServer.Checked = true;
            this.chkEnableWebServer.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkEnableWebServer.Name = "chkEnableWebServer";
            this.chkEnableWebServer.Tag = "TXT=ENABLE_WEB_SERVER;";
            this.chkEnableWebServer.Text = "Enable Web server";
            this.chkEnableWebServer.CheckedChanged += new DevComponents.DotNetBar.CheckBoxChangeEventHandler(this.chkEnableWebServer_CheckedChanged);
            // 
            // itemContainer54
            // 
            this.itemContainer54.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer54.Name = "itemContainer54";
            this.itemContainer54.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.controlContainerItem76,
            this.controlContainerItem77});
            // 
            // controlContainerItem76
            // 
            this.controlContainerItem76.AllowItemResize = false;
            this.controlContainerItem76.Control = this.lblWebServerPort;
            this.controlContainerItem76.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem76.Name = "controlContainerItem76";
            // 
            // controlContainerItem77
            // 
            this.controlContainerItem77.AllowItemResize = false;
            this.controlContainerItem77.Control = this.nudWebServerPort;
            this.controlContainerItem77.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem77.Name = "controlContainerItem77";
            // 
            // itemContainerWebServerSSL
            // 
            this.itemContainerWebServerSSL.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainerWebServerSSL.Name = "itemContainerWebServerSSL";
            this.itemContainerWebServerSSL.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.controlContainerItem4});
            // 
            // labelItem29
            // 
            this.labelItem29.Name = "labelItem29";
            // 
            // labelItem4
            // 
            this.labelItem4.BackColor = System.Drawing.Color.LightSteelBlue;
            this.labelItem4.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelItem4.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.labelItem4.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelItem4.Name = "labelItem4";
            this.labelItem4.PaddingBottom = 1;
            this.labelItem4.PaddingLeft = 1;
            this.labelItem4.PaddingRight = 1;
            this.labelItem4.PaddingTop = 1;
            this.labelItem4.SingleLineColor = System.Drawing.Color.FromArgb(197, 197, 197);
            this.labelItem4.Tag = "TXT=USER_SETTINGS;";
            this.labelItem4.Text = "User Settings";
            // 
            // itemContainer96
            // 
            this.itemContainer96.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer96.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer96.Name = "itemContainer96";
            this.itemContainer96.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.chkAccountModeSingle,
            this.itemContainer97,
            this.itemContainer98,
            this.itemContainer1,
            this.labelItem71});
            // 
            // chkAccountModeSingle
            // 
            this.chkAccountModeSingle.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.chkAccountModeSingle.Checked = true;
            this.chkAccountModeSingle.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAccountModeSingle.Name = "chkAccountModeSingle";
            this.chkAccountModeSingle.Tag = "TXT=HMI_MODULE_CONFIGURATION_USE_SINGLE_ACCOUNT_0;";
            this.chkAccountModeSingle.Text = "Use single user account to access web server";
            this.chkAccountModeSingle.CheckedChanged += new DevComponents.DotNetBar.CheckBoxChangeEventHandler(this.chkAccountModeSingle_CheckedChanged);
            // 
            // itemContainer97
            // 
            this.itemContainer97.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer97.Name = "itemContainer97";
            this.itemContainer97.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.controlContainerItem139,
            this.controlContainerItem140});
            // 
            // controlContainerItem139
            // 
            this.controlContainerItem139.AllowItemResize = false;
            this.controlContainerItem139.Control = this.lblWebServerUserName;
            this.controlContainerItem139.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem139.Name = "controlContainerItem139";
            // 
            // controlContainerItem140
            // 
            this.controlContainerItem140.AllowItemResize = false;
            this.controlContainerItem140.Control = this.txtWebServerUserName;
            this.controlContainerItem140.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem140.Name = "controlContainerItem140";
            // 
            // itemContainer98
            // 
            this.itemContainer98.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer98.Name = "itemContainer98";
            this.itemContainer98.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.controlContainerItem137,
            this.controlContainerItem138});
            // 
            // controlContainerItem137
            // 
            this.controlContainerItem137.AllowItemResize = false;
            this.controlContainerItem137.Control = this.lblWebServerPassword;
            this.controlContainerItem137.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem137.Name = "controlContainerItem137";
            // 
            // controlContainerItem138
            // 
            this.controlContainerItem138.AllowItemResize = false;
            this.controlContainerItem138.Control = this.txtwebServerPassword;
            this.controlContainerItem138.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem138.Name = "controlContainerItem138";
            // 
            // itemContainer1
            // 
            this.itemContainer1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer1.Name = "itemContainer1";
            this.itemContainer1.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.chkAccountModeMulti,
            this.labelItem1,
            this.controlContainerItem1});
            // 
            // chkAccountModeMulti
            // 
            this.chkAccountModeMulti.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.chkAccountModeMulti.Name = "chkAccountModeMulti";
            this.chkAccountModeMulti.Tag = "TXT=HMI_MODULE_CONFIGURATION_USE_MULTIPLE_ACCOUNT_0;";
            this.chkAccountModeMulti.Text = "Configure access privileges with multiple user accounts for web server";
            this.chkAccountModeMulti.CheckedChanged += new DevComponents.DotNetBar.CheckBoxChangeEventHandler(this.chkAccountModeMulti_CheckedChanged);
            // 
            // labelItem1
            // 
            this.labelItem1.Name = "labelItem1";
            this.labelItem1.Text = "                    ";
            // 
            // controlContainerItem1
            // 
            this.controlContainerItem1.AllowItemResize = true;
            this.controlContainerItem1.Control = this.btnSettingMultipleUser;
            this.controlContainerItem1.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem1.Name = "controlContainerItem1";
            this.controlContainerItem1.Text = "controlContainerItem1";
            // 
            // labelItem71
            // 
            this.labelItem71.Name = "labelItem71";
            // 
            // labelItem69
            // 
            this.labelItem69.Name = "labelItem69";
            // 
            // lblItemWebUserPage
            // 
            this.lblItemWebUserPage.BackColor = System.Drawing.Color.LightSteelBlue;
            this.lblItemWebUserPage.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.lblItemWebUserPage.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.lblItemWebUserPage.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblItemWebUserPage.Name = "lblItemWebUserPage";
            this.lblItemWebUserPage.PaddingBottom = 1;
            this.lblItemWebUserPage.PaddingLeft = 1;
            this.lblItemWebUserPage.PaddingRight = 1;
            this.lblItemWebUserPage.PaddingTop = 1;
            this.lblItemWebUserPage.SingleLineColor = System.Drawing.Color.FromArgb(197, 197, 197);
            this.lblItemWebUserPage.Tag = "TXT=USER_WEB_PAGE;";
            this.lblItemWebUserPage.Text = "User Web Page";
            // 
            // itemContainerWebUserPage
            // 
            this.itemContainerWebUserPage.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainerWebUserPage.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainerWebUserPage.Name = "itemContainerWebUserPage";
            this.itemContainerWebUserPage.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.chkDataRegMonitoring,
            this.itemContainerMonitoring,
            this.itemContainerTrendMonitorInterval,
            this.labelItem34});
            // 
            // chkDataRegMonitoring
            // 
            this.chkDataRegMonitoring.Checked = true;
            this.chkDataRegMonitoring.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkDataRegMonitoring.Name = "chkDataRegMonitoring";
            this.chkDataRegMonitoring.Tag = "TXT=DATA_REGISTER_MONITORING;";
            this.chkDataRegMonitoring.Text = "Enable data register monitoring";
            this.chkDataRegMonitoring.CheckedChanged += new DevComponents.DotNetBar.CheckBoxChangeEventHandler(this.chkDataRegMonitoring_CheckedChanged);
            // 
            // itemContainerMonitoring
            // 
            this.itemContainerMonitoring.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainerMonitoring.Name = "itemContainerMonitoring";
            this.itemContainerMonitoring.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.controlContainerItemMonitoringLevel,
            this.controlContainerItemMonitoringInterval});
            // 
            // controlContainerItemMonitoringLevel
            // 
            this.controlContainerItemMonitoringLevel.AllowItemResize = true;
            this.controlContainerItemMonitoringLevel.Control = this.lblMonitoringInterval;
            this.controlContainerItemMonitoringLevel.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItemMonitoringLevel.Name = "controlContainerItemMonitoringLevel";
            this.controlContainerItemMonitoringLevel.Text = "controlContainerItemMonitoringLevel";
            // 
            // controlContainerItemMonitoringInterval
            // 
            this.controlContainerItemMonitoringInterval.AllowItemResize = true;
            this.controlContainerItemMonitoringInterval.Control = this.nudMonitoringInterval;
            this.controlContainerItemMonitoringInterval.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItemMonitoringInterval.Name = "controlContainerItemMonitoringInterval";
            this.controlContainerItemMonitoringInterval.Text = "controlContainerItemMonitoringInterval";
            // 
            // itemContainerTrendMonitorInterval
            // 
            this.itemContainerTrendMonitorInterval.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainerTrendMonitorInterval.Name = "itemContainerTrendMonitorInterval";
            this.itemContainerTrendMonitorInterval.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.controlContainerItemLblTrendMonitorInterval,
            this.controlContainerItemNudTrendMonitorInterval,
            this.controlContainerItemlblTrendMonitorIntervalUnit});
            // 
            // controlContainerItemLblTrendMonitorInterval
            // 
            this.controlContainerItemLblTrendMonitorInterval.AllowItemResize = true;
            this.controlContainerItemLblTrendMonitorInterval.Control = this.lblTrendMonitorInterval;
            this.controlContainerItemLblTrendMonitorInterval.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItemLblTrendMonitorInterval.Name = "controlContainerItemLblTrendMonitorInterval";
            this.controlContainerItemLblTrendMonitorInterval.Text = "controlContainerItemLblTrendMonitorInterval";
            // 
            // controlContainerItemNudTrendMonitorInterval
            // 
            this.controlContainerItemNudTrendMonitorInterval.AllowItemResize = true;
            this.controlContainerItemNudTrendMonitorInterval.Control = this.nudTrendMonitorInterval;
            this.controlContainerItemNudTrendMonitorInterval.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItemNudTrendMonitorInterval.Name = "controlContainerItemNudTrendMonitorInterval";
            this.controlContainerItemNudTrendMonitorInterval.Text = "controlContainerItemNudTrendMonitorInterval";
            // 
            // controlContainerItemlblTrendMonitorIntervalUnit
            // 
            this.controlContainerItemlblTrendMonitorIntervalUnit.AllowItemResize = true;
            this.controlContainerItemlblTrendMonitorIntervalUnit.Control = this.lblTrendMonitorIntervalUnit;
            this.controlContainerItemlblTrendMonitorIntervalUnit.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItemlblTrendMonitorIntervalUnit.Name = "controlContainerItemlblTrendMonitorIntervalUnit";
            this.controlContainerItemlblTrendMonitorIntervalUnit.Text = "controlContainerItemlblTrendMonitorIntervalUnit";
            // 
            // labelItem34
            // 
            this.labelItem34.Name = "labelItem34";
            // 
            // lblItemWebServerOptions
            // 
            this.lblItemWebServerOptions.BackColor = System.Drawing.Color.LightSteelBlue;
            this.lblItemWebServerOptions.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.lblItemWebServerOptions.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.lblItemWebServerOptions.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblItemWebServerOptions.Name = "lblItemWebServerOptions";
            this.lblItemWebServerOptions.PaddingBottom = 1;
            this.lblItemWebServerOptions.PaddingLeft = 1;
            this.lblItemWebServerOptions.PaddingRight = 1;
            this.lblItemWebServerOptions.PaddingTop = 1;
            this.lblItemWebServerOptions.SingleLineColor = System.Drawing.Color.FromArgb(197, 197, 197);
            this.lblItemWebServerOptions.Tag = "TXT=REPLACE_OPTION_0;";
            this.lblItemWebServerOptions.Text = "Options";
            // 
            // itemContainerWebServerOptions
            // 
            this.itemContainerWebServerOptions.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainerWebServerOptions.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainerWebServerOptions.Name = "itemContainerWebServerOptions";
            this.itemContainerWebServerOptions.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.chkRequireUserNamePWBeforeCGI,
            this.itemContainerRedirectTarget,
            this.itemContainerCPUModule,
            this.itemContainerSDMemoryCard,
            this.chkUseSystemWebPage,
            this.itemContainerLanguage,
            this.chkUseWebPageEditor});
            // 
            // chkRequireUserNamePWBeforeCGI
            // 
            this.chkRequireUserNamePWBeforeCGI.Checked = true;
            this.chkRequireUserNamePWBeforeCGI.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkRequireUserNamePWBeforeCGI.Name = "chkRequireUserNamePWBeforeCGI";
            this.chkRequireUserNamePWBeforeCGI.Tag = "TXT=WEB_SERVER_REQUIRE_USER_NAME_AND_PASSWORD_BEFORE_CGI_PROGRAM_IS_EXECUTED_0;";
            this.chkRequireUserNamePWBeforeCGI.Text = "Require user name and password before CGI program is executed";
            // 
            // itemContainerRedirectTarget
            // 
            this.itemContainerRedirectTarget.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainerRedirectTarget.Name = "itemContainerRedirectTarget";
            this.itemContainerRedirectTarget.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.controlContainerItemRedirectTargetLabel,
            this.controlContainerItemRedirectTargetCombo});
            // 
            // controlContainerItemRedirectTargetLabel
            // 
            this.controlContainerItemRedirectTargetLabel.AllowItemResize = true;
            this.controlContainerItemRedirectTargetLabel.Control = this.lblRedirectTarget;
            this.controlContainerItemRedirectTargetLabel.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItemRedirectTargetLabel.Name = "controlContainerItemRedirectTargetLabel";
            this.controlContainerItemRedirectTargetLabel.Text = "controlContainerItemRedirectTargetLabel";
            // 
            // controlContainerItemRedirectTargetCombo
            // 
            this.controlContainerItemRedirectTargetCombo.AllowItemResize = true;
            this.controlContainerItemRedirectTargetCombo.Control = this.cmbRedirectTarget;
            this.controlContainerItemRedirectTargetCombo.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItemRedirectTargetCombo.Name = "controlContainerItemRedirectTargetCombo";
            this.controlContainerItemRedirectTargetCombo.Text = "controlContainerItemRedirectTargetCombo";
            // 
            // itemContainerCPUModule
            // 
            this.itemContainerCPUModule.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainerCPUModule.Name = "itemContainerCPUModule";
            this.itemContainerCPUModule.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.controlContainerItem2,
            this.rdoCPUModule});
            // 
            // controlContainerItem2
            // 
            this.controlContainerItem2.AllowItemResize = true;
            this.controlContainerItem2.Control = this.lblCPUModuleSpace;
            this.controlContainerItem2.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem2.Name = "controlContainerItem2";
            this.controlContainerItem2.Text = "controlContainerItem2";
            // 
            // rdoCPUModule
            // 
            this.rdoCPUModule.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rdoCPUModule.Checked = true;
            this.rdoCPUModule.CheckState = System.Windows.Forms.CheckState.Checked;
            this.rdoCPUModule.Name = "rdoCPUModule";
            this.rdoCPUModule.Tag = "TXT=WEB_SERVER_REDIRECT_CPU_0;";
            this.rdoCPUModule.Text = "CPU Module";
            this.rdoCPUModule.CheckedChanged += new DevComponents.DotNetBar.CheckBoxChangeEventHandler(this.rdoCPUModule_CheckedChanged);
            // 
            // itemContainerSDMemoryCard
            // 
            this.itemContainerSDMemoryCard.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainerSDMemoryCard.Name = "itemContainerSDMemoryCard";
            this.itemContainerSDMemoryCard.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.controlContainerItem3,
            this.rdoSDMemoryCard});
            // 
            // controlContainerItem3
            // 
            this.controlContainerItem3.AllowItemResize = true;
            this.controlContainerItem3.Control = this.lblSDMemoryCardSpace;
            this.controlContainerItem3.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem3.Name = "controlContainerItem3";
            this.controlContainerItem3.Text = "controlContainerItem3";
            // 
            // rdoSDMemoryCard
            // 
            this.rdoSDMemoryCard.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rdoSDMemoryCard.Name = "rdoSDMemoryCard";
            this.rdoSDMemoryCard.Tag = "TXT=WEB_SERVER_REDIRECT_SD_0;";
            this.rdoSDMemoryCard.Text = "SD Memory Card";
            this.rdoSDMemoryCard.CheckedChanged += new DevComponents.DotNetBar.CheckBoxChangeEventHandler(this.rdoSDMemoryCard_CheckedChanged);
            // 
            // chkUseSystemWebPage
            // 
            this.chkUseSystemWebPage.Checked = true;
            this.chkUseSystemWebPage.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkUseSystemWebPage.Name = "chkUseSystemWebPage";
            this.chkUseSystemWebPage.Tag = "TXT=HMI_MODULE_CONFIGURATION_USE_SYSTEM_WEB_0;";
            this.chkUseSystemWebPage.Text = "Use System Web Page";
            this.chkUseSystemWebPage.CheckedChanged += new DevComponents.DotNetBar.CheckBoxChangeEventHandler(this.chkUseSystemWebPage_CheckedChanged);
            // 
            // itemContainerLanguage
            // 
            this.itemContainerLanguage.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainerLanguage.Name = "itemContainerLanguage";
            this.itemContainerLanguage.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.controlContainerItemLanguageLabel,
            this.controlContainerItemLanguageCombo});
            // 
            // controlContainerItemLanguageLabel
            // 
            this.controlContainerItemLanguageLabel.AllowItemResize = true;
            this.controlContainerItemLanguageLabel.Control = this.lblLanguage;
            this.controlContainerItemLanguageLabel.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItemLanguageLabel.Name = "controlContainerItemLanguageLabel";
            this.controlContainerItemLanguageLabel.Text = "controlContainerItemLanguageLabel";
            // 
            // controlContainerItemLanguageCombo
            // 
            this.controlContainerItemLanguageCombo.AllowItemResize = true;
            this.controlContainerItemLanguageCombo.Control = this.cmbLanguage;
            this.controlContainerItemLanguageCombo.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItemLanguageCombo.Name = "controlContainerItemLanguageCombo";
            this.controlContainerItemLanguageCombo.Text = "controlContainerItemLanguageCombo";
            // 
            // cmbLanguage
            // 
            this.cmbLanguage.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLanguage.FormattingEnabled = true;
            this.cmbLanguage.ItemHeight = 15;
            this.cmbLanguage.Location = new System.Drawing.Point(168, 739);
            this.cmbLanguage.Name = "cmbLanguage";
            this.cmbLanguage.Size = new System.Drawing.Size(120, 21);
            this.cmbLanguage.TabIndex = 7;
            // 
            // chkUseWebPageEditor
            // 
            this.chkUseWebPageEditor.Checked = true;
            this.chkUseWebPageEditor.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkUseWebPageEditor.Name = "chkUseWebPageEditor";
            this.chkUseWebPageEditor.Tag = "TXT=HMI_MODULE_CONFIGURATION_USE_WEB_PAGE_EDITOR_0;";
            this.chkUseWebPageEditor.Text = "Web Page Editor";
            // 
            // uctrlWebServerSSL
            // 
            this.uctrlWebServerSSL.BackColor = System.Drawing.Color.Transparent;
            this.uctrlWebServerSSL.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.uctrlWebServerSSL.Location = new System.Drawing.Point(3, 119);
            this.uctrlWebServerSSL.Name = "uctrlWebServerSSL";
            this.uctrlWebServerSSL.Size = new System.Drawing.Size(707, 207);
            this.uctrlWebServerSSL.TabIndex = 2;
            // 
            // controlContainerItem4
            // 
            this.controlContainerItem4.AllowItemResize = false;
            this.controlContainerItem4.Control = this.uctrlWebServerSSL;
            this.controlContainerItem4.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem4.Name = "controlContainerItem4";
            // 
            // UctrlWebServer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.tabControlPanel4);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "UctrlWebServer";
            this.Size = new System.Drawing.Size(758, 800);
            this.Load += new System.EventHandler(this.UctrlWebServer_Load);
            this.tabControlPanel4.ResumeLayout(false);
            this.tbpanelWebServer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nudWebServerPort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMonitoringInterval)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudTrendMonitorInterval)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.TabControlPanel tabControlPanel4;
        private DevComponents.DotNetBar.ItemPanel tbpanelWebServer;
        private DevComponents.DotNetBar.ButtonX btnSettingMultipleUser;
        private DevComponents.DotNetBar.LabelX lblWebServerPort;
        private DevComponents.DotNetBar.LabelX lblWebServerUserName;
        private DevComponents.DotNetBar.LabelX lblWebServerPassword;
        private DevComponents.DotNetBar.LabelX lblMonitoringInterval;
        private DevComponents.DotNetBar.LabelX lblTrendMonitorInterval;
        private DevComponents.DotNetBar.LabelX lblTrendMonitorIntervalUnit;
        private DevComponents.DotNetBar.LabelX lblRedirectTarget;
        private DevComponents.DotNetBar.LabelX lblLanguage;
        private DevComponents.DotNetBar.ItemContainer itemContainer14;
        private DevComponents.DotNetBar.LabelItem lblWebServerTabDescription;
        private DevComponents.DotNetBar.LabelItem labelItem27;
        private DevComponents.DotNetBar.LabelItem lblItemWebServerSettings;
        private DevComponents.DotNetBar.ItemContainer itemContainerWebServerSettings;
        private DevComponents.DotNetBar.ItemContainer itemContainer54;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem76;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem77;
        private DevComponents.DotNetBar.LabelItem labelItem29;
        private DevComponents.DotNetBar.LabelItem labelItem4;
        private DevComponents.DotNetBar.ItemContainer itemContainer96;
        private DevComponents.DotNetBar.ItemContainer itemContainer97;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem139;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem140;
        private DevComponents.DotNetBar.ItemContainer itemContainer98;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem137;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem138;
        private DevComponents.DotNetBar.LabelItem labelItem71;
        private DevComponents.DotNetBar.LabelItem labelItem69;
        private DevComponents.DotNetBar.ItemContainer itemContainerWebUserPage;
        private DevComponents.DotNetBar.ItemContainer itemContainerMonitoring;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItemMonitoringLevel;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItemMonitoringInterval;
        private DevComponents.DotNetBar.ItemContainer itemContainerTrendMonitorInterval;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItemLblTrendMonitorInterval;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItemNudTrendMonitorInterval;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItemlblTrendMonitorIntervalUnit;
        private DevComponents.DotNetBar.LabelItem labelItem34;
        private DevComponents.DotNetBar.LabelItem lblItemWebServerOptions;
        private DevComponents.DotNetBar.ItemContainer itemContainerWebServerOptions;
        private DevComponents.DotNetBar.ItemContainer itemContainerRedirectTarget;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItemRedirectTargetLabel;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItemRedirectTargetCombo;
        private DevComponents.DotNetBar.ItemContainer itemContainerLanguage;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItemLanguageLabel;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItemLanguageCombo;
        protected DevComponents.DotNetBar.Controls.TextBoxX txtWebServerUserName;
        protected DevComponents.DotNetBar.Controls.TextBoxX txtwebServerPassword;
        protected DevComponents.DotNetBar.Controls.ComboBoxEx cmbRedirectTarget;
        protected DevComponents.DotNetBar.Controls.ComboBoxEx cmbLanguage;
        protected DevComponents.Editors.IntegerInput nudWebServerPort;
        protected DevComponents.Editors.IntegerInput nudMonitoringInterval;
        protected DevComponents.Editors.IntegerInput nudTrendMonitorInterval;
        protected DevComponents.DotNetBar.CheckBoxItem chkEnableWebServer;
        protected DevComponents.DotNetBar.CheckBoxItem chkAccountModeMulti;
        protected DevComponents.DotNetBar.CheckBoxItem chkAccountModeSingle;
        protected DevComponents.DotNetBar.CheckBoxItem chkDataRegMonitoring;
        private DevComponents.DotNetBar.ItemContainer itemContainer1;
        private DevComponents.DotNetBar.LabelItem labelItem1;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem1;
        protected DevComponents.DotNetBar.LabelItem lblItemWebUserPage;
        public DevComponents.DotNetBar.CheckBoxItem chkUseWebPageEditor;
        public DevComponents.DotNetBar.CheckBoxItem chkUseSystemWebPage;
        private DevComponents.DotNetBar.LabelX lblCPUModuleSpace;
        private DevComponents.DotNetBar.ItemContainer itemContainerCPUModule;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem2;
        protected DevComponents.DotNetBar.CheckBoxItem rdoCPUModule;
        private DevComponents.DotNetBar.LabelX lblSDMemoryCardSpace;
        private DevComponents.DotNetBar.ItemContainer itemContainerSDMemoryCard;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem3;
        protected DevComponents.DotNetBar.CheckBoxItem rdoSDMemoryCard;
        private DevComponents.DotNetBar.ItemContainer itemContainerWebServerSSL;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem4;
        internal UctrlWebServerSSL uctrlWebServerSSL;
        public DevComponents.DotNetBar.CheckBoxItem chkRequireUserNamePWBeforeCGI;
    }
}
