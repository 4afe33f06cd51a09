namespace WindLDR.DialogManager
{
    partial class RemoteIOSlaveConfiguration
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tcRemoteIOSlave = new System.Windows.Forms.TabControl();
            this.tabNetworkSettings = new System.Windows.Forms.TabPage();
            this.lblMasterIPAdress = new DevComponents.DotNetBar.LabelX();
            this.lblReceiveTimeout = new DevComponents.DotNetBar.LabelX();
            this.lblLocalHostPortNo = new DevComponents.DotNetBar.LabelX();
            this.txtMasterIPAddress = new WLRNV4CommonDialog.Controls.IPAddressControlLib.IPAddressControl();
            this.masterCommunicationTimeout = new DevComponents.Editors.IntegerInput();
            this.localHostPortNo = new DevComponents.Editors.IntegerInput();
            this.grpIPAddressSettings = new System.Windows.Forms.GroupBox();
            this.rdbUseIpAddress = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.rdbObtainIPAddress = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.lblDefaultGateway = new DevComponents.DotNetBar.LabelX();
            this.lblSubnetMask = new DevComponents.DotNetBar.LabelX();
            this.lblIPAddress = new DevComponents.DotNetBar.LabelX();
            this.ipAddressDefaultGateway = new WLRNV4CommonDialog.Controls.IPAddressControlLib.IPAddressControl();
            this.ipAddressSubnetMask = new WLRNV4CommonDialog.Controls.IPAddressControlLib.IPAddressControl();
            this.ipAddress = new WLRNV4CommonDialog.Controls.IPAddressControlLib.IPAddressControl();
            this.tabInputsSettings = new System.Windows.Forms.TabPage();
            this.lblADInput = new DevComponents.DotNetBar.LabelX();
            this.dgvViewADInput = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.AnalogDigitalAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AnalogDigitalType = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.Filter = new DevComponents.DotNetBar.Controls.DataGridViewIntegerInputColumn();
            this.btnOpen = new DevComponents.DotNetBar.ButtonX();
            this.btnSave = new DevComponents.DotNetBar.ButtonX();
            this.btnDownload = new DevComponents.DotNetBar.ButtonX();
            this.btnClose = new DevComponents.DotNetBar.ButtonX();
            this.btnUpload = new DevComponents.DotNetBar.ButtonX();
            this.lblPlcType = new DevComponents.DotNetBar.LabelX();
            this.cbxPlcType = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.comboItem2 = new DevComponents.Editors.ComboItem();
            this.comboItem3 = new DevComponents.Editors.ComboItem();
            this.comboItem4 = new DevComponents.Editors.ComboItem();
            this.dsIconList1 = new WindLDR.ConfigurationManagement.DSIconList();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tcRemoteIOSlave.SuspendLayout();
            this.tabNetworkSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.masterCommunicationTimeout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.localHostPortNo)).BeginInit();
            this.grpIPAddressSettings.SuspendLayout();
            this.tabInputsSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvViewADInput)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsIconList1)).BeginInit();
            this.SuspendLayout();
            // 
            // tcRemoteIOSlave
            // 
            this.tcRemoteIOSlave.Controls.Add(this.tabNetworkSettings);
            this.tcRemoteIOSlave.Controls.Add(this.tabInputsSettings);
            this.tcRemoteIOSlave.Location = new System.Drawing.Point(11, 39);
            this.tcRemoteIOSlave.Name = "tcRemoteIOSlave";
            this.tcRemoteIOSlave.SelectedIndex = 0;
            this.tcRemoteIOSlave.Size = new System.Drawing.Size(407, 270);
            this.tcRemoteIOSlave.TabIndex = 3;
            // 
            // tabNetworkSettings
            // 
            this.tabNetworkSettings.BackColor = System.Drawing.SystemColors.Control;
            this.tabNetworkSettings.Controls.Add(this.lblMasterIPAdress);
            this.tabNetworkSettings.Controls.Add(this.lblReceiveTimeout);
            this.tabNetworkSettings.Controls.Add(this.lblLocalHostPortNo);
            this.tabNetworkSettings.Controls.Add(this.txtMasterIPAddress);
            this.tabNetworkSettings.Controls.Add(this.masterCommunicationTimeout);
            this.tabNetworkSettings.Controls.Add(this.localHostPortNo);
            this.tabNetworkSettings.Controls.Add(this.grpIPAddressSettings);
            this.tabNetworkSettings.Location = new System.Drawing.Point(4, 22);
            this.tabNetworkSettings.Name = "tabNetworkSettings";
            this.tabNetworkSettings.Padding = new System.Windows.Forms.Padding(3);
            this.tabNetworkSettings.Size = new System.Drawing.Size(399, 244);
            this.tabNetworkSettings.TabIndex = 0;
            this.tabNetworkSettings.Tag = "TXT=NETWORK_SETTINGS_0;";
            this.tabNetworkSettings.Text = "Network Settings";
            // 
            // lblMasterIPAdress
            // 
            this.lblMasterIPAdress.AutoSize = true;
            this.lblMasterIPAdress.BackColor = System.Drawing.Color.Transparent;
            this.lblMasterIPAdress.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblMasterIPAdress.ForeColor = System.Drawing.SystemColors.InfoText;
            this.lblMasterIPAdress.Location = new System.Drawing.Point(11, 207);
            this.lblMasterIPAdress.Name = "lblMasterIPAdress";
            this.lblMasterIPAdress.Size = new System.Drawing.Size(112, 16);
            this.lblMasterIPAdress.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2000;
            this.lblMasterIPAdress.TabIndex = 16;
            this.lblMasterIPAdress.Tag = "TXT=MASTER_IP_ADDRESS:_0;";
            this.lblMasterIPAdress.Text = "&Master IP Address:";
            // 
            // lblReceiveTimeout
            // 
            this.lblReceiveTimeout.AutoSize = true;
            this.lblReceiveTimeout.BackColor = System.Drawing.Color.Transparent;
            this.lblReceiveTimeout.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblReceiveTimeout.ForeColor = System.Drawing.SystemColors.InfoText;
            this.lblReceiveTimeout.Location = new System.Drawing.Point(11, 184);
            this.lblReceiveTimeout.Name = "lblReceiveTimeout";
            this.lblReceiveTimeout.Size = new System.Drawing.Size(203, 16);
            this.lblReceiveTimeout.TabIndex = 14;
            this.lblReceiveTimeout.Tag = "TXT=MASTER_COMMUNICATION_TIMEOUT_0;";
            this.lblReceiveTimeout.Text = "Master Communication &Timeout  (ms):";
            this.lblReceiveTimeout.WordWrap = true;
            // 
            // lblLocalHostPortNo
            // 
            this.lblLocalHostPortNo.AutoSize = true;
            this.lblLocalHostPortNo.BackColor = System.Drawing.Color.Transparent;
            this.lblLocalHostPortNo.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblLocalHostPortNo.ForeColor = System.Drawing.SystemColors.InfoText;
            this.lblLocalHostPortNo.Location = new System.Drawing.Point(11, 158);
            this.lblLocalHostPortNo.Name = "lblLocalHostPortNo";
            this.lblLocalHostPortNo.SingleLineColor = System.Drawing.SystemColors.Control;
            this.lblLocalHostPortNo.Size = new System.Drawing.Size(119, 16);
            this.lblLocalHostPortNo.TabIndex = 12;
            this.lblLocalHostPortNo.Tag = "TXT=LOCAL_HOST_PORT_NO.:_0;";
            this.lblLocalHostPortNo.Text = "&Local Host Port No.:";
            // 
            // txtMasterIPAddress
            // 
            this.txtMasterIPAddress.BackColor = System.Drawing.SystemColors.Window;
            this.txtMasterIPAddress.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtMasterIPAddress.Location = new System.Drawing.Point(272, 206);
            this.txtMasterIPAddress.MinimumSize = new System.Drawing.Size(104, 19);
            this.txtMasterIPAddress.Name = "txtMasterIPAddress";
            this.txtMasterIPAddress.ReadOnly = false;
            this.txtMasterIPAddress.Size = new System.Drawing.Size(104, 19);
            this.txtMasterIPAddress.TabIndex = 17;
            // 
            // masterCommunicationTimeout
            // 
            this.masterCommunicationTimeout.BackgroundStyle.Class = "DateTimeInputBackground";
            this.masterCommunicationTimeout.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.masterCommunicationTimeout.Increment = 100;
            this.masterCommunicationTimeout.InputHorizontalAlignment = DevComponents.Editors.eHorizontalAlignment.Left;
            this.masterCommunicationTimeout.Location = new System.Drawing.Point(296, 181);
            this.masterCommunicationTimeout.MaxValue = 25500;
            this.masterCommunicationTimeout.MinValue = 100;
            this.masterCommunicationTimeout.Name = "masterCommunicationTimeout";
            this.masterCommunicationTimeout.ShowUpDown = true;
            this.masterCommunicationTimeout.Size = new System.Drawing.Size(80, 19);
            this.masterCommunicationTimeout.TabIndex = 15;
            this.masterCommunicationTimeout.Value = 2000;
            // 
            // localHostPortNo
            // 
            this.localHostPortNo.BackgroundStyle.Class = "DateTimeInputBackground";
            this.localHostPortNo.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.localHostPortNo.InputHorizontalAlignment = DevComponents.Editors.eHorizontalAlignment.Left;
            this.localHostPortNo.Location = new System.Drawing.Point(296, 156);
            this.localHostPortNo.MaxValue = 65535;
            this.localHostPortNo.MinValue = 0;
            this.localHostPortNo.Name = "localHostPortNo";
            this.localHostPortNo.ShowUpDown = true;
            this.localHostPortNo.Size = new System.Drawing.Size(80, 19);
            this.localHostPortNo.TabIndex = 13;
            this.localHostPortNo.Value = 2110;
            // 
            // grpIPAddressSettings
            // 
            this.grpIPAddressSettings.Controls.Add(this.rdbUseIpAddress);
            this.grpIPAddressSettings.Controls.Add(this.rdbObtainIPAddress);
            this.grpIPAddressSettings.Controls.Add(this.lblDefaultGateway);
            this.grpIPAddressSettings.Controls.Add(this.lblSubnetMask);
            this.grpIPAddressSettings.Controls.Add(this.lblIPAddress);
            this.grpIPAddressSettings.Controls.Add(this.ipAddressDefaultGateway);
            this.grpIPAddressSettings.Controls.Add(this.ipAddressSubnetMask);
            this.grpIPAddressSettings.Controls.Add(this.ipAddress);
            this.grpIPAddressSettings.ForeColor = System.Drawing.SystemColors.InfoText;
            this.grpIPAddressSettings.Location = new System.Drawing.Point(5, 6);
            this.grpIPAddressSettings.Name = "grpIPAddressSettings";
            this.grpIPAddressSettings.Size = new System.Drawing.Size(388, 144);
            this.grpIPAddressSettings.TabIndex = 0;
            this.grpIPAddressSettings.TabStop = false;
            this.grpIPAddressSettings.Tag = "TXT=IP_ADDRESS_SETTINGS:_0;";
            this.grpIPAddressSettings.Text = "IP Address Settings:";
            // 
            // rdbUseIpAddress
            // 
            this.rdbUseIpAddress.AutoSize = true;
            this.rdbUseIpAddress.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rdbUseIpAddress.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rdbUseIpAddress.Checked = true;
            this.rdbUseIpAddress.CheckState = System.Windows.Forms.CheckState.Checked;
            this.rdbUseIpAddress.CheckValue = "Y";
            this.rdbUseIpAddress.Location = new System.Drawing.Point(6, 45);
            this.rdbUseIpAddress.Name = "rdbUseIpAddress";
            this.rdbUseIpAddress.Size = new System.Drawing.Size(176, 16);
            this.rdbUseIpAddress.TabIndex = 5;
            this.rdbUseIpAddress.Tag = "TXT=USE_THE_FOLLOWING_IP_ADDRESS:_0";
            this.rdbUseIpAddress.Text = "&Use the following IP address:";
            this.rdbUseIpAddress.CheckedChanged += new System.EventHandler(this.rdbDHCPSettings_CheckedChanged);
            // 
            // rdbObtainIPAddress
            // 
            this.rdbObtainIPAddress.AutoSize = true;
            this.rdbObtainIPAddress.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rdbObtainIPAddress.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rdbObtainIPAddress.Location = new System.Drawing.Point(6, 23);
            this.rdbObtainIPAddress.Name = "rdbObtainIPAddress";
            this.rdbObtainIPAddress.Size = new System.Drawing.Size(249, 16);
            this.rdbObtainIPAddress.TabIndex = 4;
            this.rdbObtainIPAddress.TabStop = false;
            this.rdbObtainIPAddress.Tag = "TXT=OBTAIN_AN_IP_ADDRESS_AUTOMATI_0;";
            this.rdbObtainIPAddress.Text = "Obtain an IP address automatically (DHCP)";
            this.rdbObtainIPAddress.CheckedChanged += new System.EventHandler(this.rdbDHCPSettings_CheckedChanged);
            // 
            // lblDefaultGateway
            // 
            this.lblDefaultGateway.AutoSize = true;
            this.lblDefaultGateway.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblDefaultGateway.Location = new System.Drawing.Point(25, 110);
            this.lblDefaultGateway.Name = "lblDefaultGateway";
            this.lblDefaultGateway.Size = new System.Drawing.Size(92, 16);
            this.lblDefaultGateway.TabIndex = 10;
            this.lblDefaultGateway.Tag = "TXT=DEFAULT_GATEWAY:_1;";
            this.lblDefaultGateway.Text = "&Default gateway:";
            this.lblDefaultGateway.WordWrap = true;
            // 
            // lblSubnetMask
            // 
            this.lblSubnetMask.AutoSize = true;
            this.lblSubnetMask.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblSubnetMask.Location = new System.Drawing.Point(25, 88);
            this.lblSubnetMask.Name = "lblSubnetMask";
            this.lblSubnetMask.Size = new System.Drawing.Size(83, 16);
            this.lblSubnetMask.TabIndex = 8;
            this.lblSubnetMask.Tag = "TXT=SUBNET_MASK:_0;";
            this.lblSubnetMask.Text = "&Subnet mask:";
            // 
            // lblIPAddress
            // 
            this.lblIPAddress.AutoSize = true;
            this.lblIPAddress.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblIPAddress.Location = new System.Drawing.Point(25, 66);
            this.lblIPAddress.Name = "lblIPAddress";
            this.lblIPAddress.Size = new System.Drawing.Size(73, 16);
            this.lblIPAddress.TabIndex = 6;
            this.lblIPAddress.Tag = "TXT=IP_ADDRESS:_0;";
            this.lblIPAddress.Text = "&IP Address:";
            // 
            // ipAddressDefaultGateway
            // 
            this.ipAddressDefaultGateway.BackColor = System.Drawing.SystemColors.Window;
            this.ipAddressDefaultGateway.Location = new System.Drawing.Point(267, 109);
            this.ipAddressDefaultGateway.MinimumSize = new System.Drawing.Size(104, 19);
            this.ipAddressDefaultGateway.Name = "ipAddressDefaultGateway";
            this.ipAddressDefaultGateway.ReadOnly = false;
            this.ipAddressDefaultGateway.Size = new System.Drawing.Size(104, 19);
            this.ipAddressDefaultGateway.TabIndex = 11;
            // 
            // ipAddressSubnetMask
            // 
            this.ipAddressSubnetMask.BackColor = System.Drawing.SystemColors.Window;
            this.ipAddressSubnetMask.Location = new System.Drawing.Point(267, 87);
            this.ipAddressSubnetMask.MinimumSize = new System.Drawing.Size(104, 19);
            this.ipAddressSubnetMask.Name = "ipAddressSubnetMask";
            this.ipAddressSubnetMask.ReadOnly = false;
            this.ipAddressSubnetMask.Size = new System.Drawing.Size(104, 19);
            this.ipAddressSubnetMask.TabIndex = 9;
            // 
            // ipAddress
            // 
            this.ipAddress.BackColor = System.Drawing.SystemColors.Window;
            this.ipAddress.Location = new System.Drawing.Point(267, 65);
            this.ipAddress.MinimumSize = new System.Drawing.Size(104, 19);
            this.ipAddress.Name = "ipAddress";
            this.ipAddress.ReadOnly = false;
            this.ipAddress.Size = new System.Drawing.Size(104, 19);
            this.ipAddress.TabIndex = 7;
            // 
            // tabInputsSettings
            // 
            this.tabInputsSettings.BackColor = System.Drawing.SystemColors.Control;
            this.tabInputsSettings.Controls.Add(this.lblADInput);
            this.tabInputsSettings.Controls.Add(this.dgvViewADInput);
            this.tabInputsSettings.Location = new System.Drawing.Point(4, 22);
            this.tabInputsSettings.Name = "tabInputsSettings";
            this.tabInputsSettings.Padding = new System.Windows.Forms.Padding(3);
            this.tabInputsSettings.Size = new System.Drawing.Size(399, 244);
            this.tabInputsSettings.TabIndex = 1;
            this.tabInputsSettings.Tag = "TXT=INPUT_SETTINGS_0;";
            this.tabInputsSettings.Text = "Inputs Settings";
            // 
            // lblADInput
            // 
            this.lblADInput.AutoSize = true;
            this.lblADInput.BackColor = System.Drawing.SystemColors.Control;
            this.lblADInput.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblADInput.Location = new System.Drawing.Point(3, 15);
            this.lblADInput.Name = "lblADInput";
            this.lblADInput.Size = new System.Drawing.Size(124, 16);
            this.lblADInput.TabIndex = 115;
            this.lblADInput.Tag = "TXT=ANALOG_DIGITAL_INPUTS_1;";
            this.lblADInput.Text = "&Analog/Digital Inputs:";
            // 
            // dgvViewADInput
            // 
            this.dgvViewADInput.AllowUserToAddRows = false;
            this.dgvViewADInput.AllowUserToResizeColumns = false;
            this.dgvViewADInput.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvViewADInput.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvViewADInput.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvViewADInput.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.AnalogDigitalAddress,
            this.AnalogDigitalType,
            this.Filter});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvViewADInput.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvViewADInput.EnableHeadersVisualStyles = false;
            this.dgvViewADInput.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dgvViewADInput.HighlightSelectedColumnHeaders = false;
            this.dgvViewADInput.Location = new System.Drawing.Point(6, 34);
            this.dgvViewADInput.MultiSelect = false;
            this.dgvViewADInput.Name = "dgvViewADInput";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvViewADInput.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvViewADInput.RowHeadersVisible = false;
            this.dgvViewADInput.RowTemplate.Height = 21;
            this.dgvViewADInput.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dgvViewADInput.Size = new System.Drawing.Size(282, 152);
            this.dgvViewADInput.TabIndex = 36;
            // 
            // AnalogDigitalAddress
            // 
            this.AnalogDigitalAddress.Frozen = true;
            this.AnalogDigitalAddress.HeaderText = "Address";
            this.AnalogDigitalAddress.Name = "AnalogDigitalAddress";
            this.AnalogDigitalAddress.ReadOnly = true;
            this.AnalogDigitalAddress.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.AnalogDigitalAddress.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.AnalogDigitalAddress.Width = 80;
            // 
            // AnalogDigitalType
            // 
            this.AnalogDigitalType.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.ComboBox;
            this.AnalogDigitalType.DisplayStyleForCurrentCellOnly = true;
            this.AnalogDigitalType.Frozen = true;
            this.AnalogDigitalType.HeaderText = "Type";
            this.AnalogDigitalType.Name = "AnalogDigitalType";
            // 
            // Filter
            // 
            this.Filter.BackgroundStyle.BackColor = System.Drawing.SystemColors.ControlDark;
            this.Filter.BackgroundStyle.Class = "DataGridViewNumericBorder";
            this.Filter.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.Filter.DisplayControlForCurrentCellOnly = false;
            this.Filter.Frozen = true;
            this.Filter.HeaderText = "Filter (times)";
            this.Filter.MaxValue = 255;
            this.Filter.MinValue = 1;
            this.Filter.Name = "Filter";
            this.Filter.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Filter.ShowUpDown = true;
            this.Filter.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // btnOpen
            // 
            this.btnOpen.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOpen.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnOpen.Location = new System.Drawing.Point(435, 161);
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.Size = new System.Drawing.Size(77, 22);
            this.btnOpen.TabIndex = 21;
            this.btnOpen.Tag = "TXT=OPEN_0;";
            this.btnOpen.Text = "&Open";
            this.btnOpen.ThemeAware = true;
            this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
            // 
            // btnSave
            // 
            this.btnSave.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSave.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnSave.Location = new System.Drawing.Point(435, 133);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(77, 22);
            this.btnSave.TabIndex = 20;
            this.btnSave.Tag = "TXT=SAVE_0;";
            this.btnSave.Text = "&Save";
            this.btnSave.ThemeAware = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnDownload
            // 
            this.btnDownload.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDownload.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnDownload.Location = new System.Drawing.Point(435, 59);
            this.btnDownload.Name = "btnDownload";
            this.btnDownload.Size = new System.Drawing.Size(77, 22);
            this.btnDownload.TabIndex = 18;
            this.btnDownload.Tag = "TXT=DOWNLOAD_1;";
            this.btnDownload.Text = "&Download";
            this.btnDownload.ThemeAware = true;
            this.btnDownload.Click += new System.EventHandler(this.btnDownload_Click);
            // 
            // btnClose
            // 
            this.btnClose.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnClose.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(435, 207);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(77, 22);
            this.btnClose.TabIndex = 22;
            this.btnClose.Tag = "TXT=CLOSE_1;";
            this.btnClose.Text = "&Close";
            this.btnClose.ThemeAware = true;
            // 
            // btnUpload
            // 
            this.btnUpload.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnUpload.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnUpload.Location = new System.Drawing.Point(435, 87);
            this.btnUpload.Name = "btnUpload";
            this.btnUpload.Size = new System.Drawing.Size(77, 22);
            this.btnUpload.TabIndex = 19;
            this.btnUpload.Tag = "TXT=UPLOAD_REMOTE_IO;";
            this.btnUpload.Text = "&Upload";
            this.btnUpload.ThemeAware = true;
            this.btnUpload.Click += new System.EventHandler(this.btnUpload_Click);
            // 
            // lblPlcType
            // 
            this.lblPlcType.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblPlcType.Location = new System.Drawing.Point(16, 11);
            this.lblPlcType.Name = "lblPlcType";
            this.lblPlcType.Size = new System.Drawing.Size(75, 21);
            this.lblPlcType.TabIndex = 0;
            this.lblPlcType.Tag = "TXT=PLC_TYPE:_0;";
            this.lblPlcType.Text = "&PLC Type:";
            // 
            // cbxPlcType
            // 
            this.cbxPlcType.DisplayMember = "Text";
            this.cbxPlcType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbxPlcType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxPlcType.FormattingEnabled = true;
            this.cbxPlcType.ItemHeight = 15;
            this.cbxPlcType.Items.AddRange(new object[] {
            this.comboItem2,
            this.comboItem3,
            this.comboItem4});
            this.cbxPlcType.Location = new System.Drawing.Point(97, 11);
            this.cbxPlcType.Name = "cbxPlcType";
            this.cbxPlcType.Size = new System.Drawing.Size(133, 21);
            this.cbxPlcType.TabIndex = 1;
            this.cbxPlcType.SelectedIndexChanged += new System.EventHandler(this.cbxPlcType_SelectedIndexChanged_1);
            // 
            // comboItem2
            // 
            this.comboItem2.Text = "FT1A-24";
            // 
            // comboItem3
            // 
            this.comboItem3.Text = "FT1A-40";
            // 
            // comboItem4
            // 
            this.comboItem4.Text = "FT1A-48";
            // 
            // dsIconList1
            // 
            this.dsIconList1.DataSetName = "IconList";
            this.dsIconList1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.Frozen = true;
            this.dataGridViewTextBoxColumn1.HeaderText = "Address";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn1.Width = 80;
            // 
            // RemoteIOSlaveConfiguration
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(524, 321);
            this.Controls.Add(this.cbxPlcType);
            this.Controls.Add(this.lblPlcType);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnDownload);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnOpen);
            this.Controls.Add(this.btnUpload);
            this.Controls.Add(this.tcRemoteIOSlave);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RemoteIOSlaveConfiguration";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "TXT=REMOTEI/OSLAVECONFIGURATION_0;";
            this.Text = "Remote IO Slave Configuration";
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.RemoteIOSlaveConfigurationDlg_HelpButtonClicked);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.RemoteIOSlaveConfiguration_FormClosing);
            this.tcRemoteIOSlave.ResumeLayout(false);
            this.tabNetworkSettings.ResumeLayout(false);
            this.tabNetworkSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.masterCommunicationTimeout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.localHostPortNo)).EndInit();
            this.grpIPAddressSettings.ResumeLayout(false);
            this.grpIPAddressSettings.PerformLayout();
            this.tabInputsSettings.ResumeLayout(false);
            this.tabInputsSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvViewADInput)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsIconList1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TabControl tcRemoteIOSlave;
        private System.Windows.Forms.TabPage tabNetworkSettings;
        private System.Windows.Forms.TabPage tabInputsSettings;
        private DevComponents.DotNetBar.ButtonX btnOpen;
        private DevComponents.DotNetBar.ButtonX btnSave;
        private DevComponents.DotNetBar.ButtonX btnDownload;
        private DevComponents.DotNetBar.ButtonX btnClose;
        private DevComponents.DotNetBar.ButtonX btnUpload;
        private DevComponents.DotNetBar.LabelX lblPlcType;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbxPlcType;
        private DevComponents.Editors.ComboItem comboItem2;
        private DevComponents.Editors.ComboItem comboItem3;
        private DevComponents.Editors.ComboItem comboItem4;
        private System.Windows.Forms.GroupBox grpIPAddressSettings;
        private WLRNV4CommonDialog.Controls.IPAddressControlLib.IPAddressControl ipAddressDefaultGateway;
        private WLRNV4CommonDialog.Controls.IPAddressControlLib.IPAddressControl ipAddressSubnetMask;
        private WLRNV4CommonDialog.Controls.IPAddressControlLib.IPAddressControl ipAddress;
        private WLRNV4CommonDialog.Controls.IPAddressControlLib.IPAddressControl txtMasterIPAddress;
        private DevComponents.Editors.IntegerInput masterCommunicationTimeout;
        private DevComponents.Editors.IntegerInput localHostPortNo;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgvViewADInput;
        private DevComponents.DotNetBar.LabelX lblDefaultGateway;
        private DevComponents.DotNetBar.LabelX lblSubnetMask;
        private DevComponents.DotNetBar.LabelX lblIPAddress;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DevComponents.DotNetBar.LabelX lblReceiveTimeout;
        private DevComponents.DotNetBar.LabelX lblLocalHostPortNo;
        private DevComponents.DotNetBar.LabelX lblMasterIPAdress;
        private WindLDR.ConfigurationManagement.DSIconList dsIconList1;
        private System.Windows.Forms.DataGridViewTextBoxColumn AnalogDigitalAddress;
        private System.Windows.Forms.DataGridViewComboBoxColumn AnalogDigitalType;
        private DevComponents.DotNetBar.Controls.DataGridViewIntegerInputColumn Filter;
        private DevComponents.DotNetBar.LabelX lblADInput;
        private DevComponents.DotNetBar.Controls.CheckBoxX rdbObtainIPAddress;
        private DevComponents.DotNetBar.Controls.CheckBoxX rdbUseIpAddress;
    }
}
