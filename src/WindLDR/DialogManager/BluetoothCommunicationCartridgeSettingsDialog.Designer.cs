namespace WindLDR.DialogManager
{
    partial class BluetoothCommunicationCartridgeSettingsDialog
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblBluetoothDeciceNameSetting = new DevComponents.DotNetBar.LabelX();
            this.chkStartingConnectionFromPLC = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.lblMacAddressOfRemoteBluetoothDevice = new DevComponents.DotNetBar.LabelX();
            this.btnControlRelay = new DevComponents.DotNetBar.ButtonX();
            this.btnControlRegister = new DevComponents.DotNetBar.ButtonX();
            this.lblControlRegisterRange = new DevComponents.DotNetBar.LabelX();
            this.btnOK = new DevComponents.DotNetBar.ButtonX();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.txtBluetoothDeviceNameSetting = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.groupCommunicationModeSettings = new System.Windows.Forms.GroupBox();
            this.lblCommunicationModeSettings = new DevComponents.DotNetBar.LabelX();
            this.btnRemoteBluetoothDeviceList = new DevComponents.DotNetBar.ButtonX();
            this.chkSwitchingByRemoteBoluetoothDevice = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.rdoUserProtocol = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.rdoMaintenanceProtocol = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtPINCode = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.rdoOpen = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.rdoSSPKeyboard = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.lblParingSettings = new DevComponents.DotNetBar.LabelX();
            this.rdoSSPJustWorks = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.rdoPINCode = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.lblControlRelayRange = new DevComponents.DotNetBar.LabelX();
            this.txtControlRelay = new WLRNV4CommonDialog.Controls.TagControlLib.TagTextBox();
            this.lblControlRelay = new DevComponents.DotNetBar.LabelX();
            this.txtControlRegister = new WLRNV4CommonDialog.Controls.TagControlLib.TagTextBox();
            this.lblControlRegister = new DevComponents.DotNetBar.LabelX();
            this.lblDeviceAddressSettings = new DevComponents.DotNetBar.LabelX();
            this.btnDeviceAllocation = new DevComponents.DotNetBar.ButtonX();
            this.lblConnectionTrigger = new DevComponents.DotNetBar.LabelX();
            this.lblDisconnectionTrigger = new DevComponents.DotNetBar.LabelX();
            this.lblConnectionTriggerDevice = new DevComponents.DotNetBar.LabelX();
            this.lblDisconnectionTriggerDevice = new DevComponents.DotNetBar.LabelX();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.txtMACAddress = new System.Windows.Forms.MaskedTextBox();
            this.lblDataRegisterRange = new DevComponents.DotNetBar.LabelX();
            this.rdoDataRegister = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.rdoConstant = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.groupCommunicationModeSettings.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblBluetoothDeciceNameSetting
            // 
            this.lblBluetoothDeciceNameSetting.AutoSize = true;
            // 
            // 
            // 
            this.lblBluetoothDeciceNameSetting.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblBluetoothDeciceNameSetting.Location = new System.Drawing.Point(12, 10);
            this.lblBluetoothDeciceNameSetting.Name = "lblBluetoothDeciceNameSetting";
            this.lblBluetoothDeciceNameSetting.Size = new System.Drawing.Size(166, 17);
            this.lblBluetoothDeciceNameSetting.TabIndex = 0;
            this.lblBluetoothDeciceNameSetting.Tag = "TXT=BLUETOOTH_COMMUNICATION_CARTRIDGE_DEVICE_NAME;";
            this.lblBluetoothDeciceNameSetting.Text = "Bluetooth Device Name Setting:";
            // 
            // chkStartingConnectionFromPLC
            // 
            this.chkStartingConnectionFromPLC.AutoSize = true;
            this.chkStartingConnectionFromPLC.Checked = true;
            this.chkStartingConnectionFromPLC.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkStartingConnectionFromPLC.CheckValue = "Y";
            // 
            // 
            // 
            this.chkStartingConnectionFromPLC.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkStartingConnectionFromPLC.Location = new System.Drawing.Point(17, 0);
            this.chkStartingConnectionFromPLC.Name = "chkStartingConnectionFromPLC";
            this.chkStartingConnectionFromPLC.Size = new System.Drawing.Size(174, 17);
            this.chkStartingConnectionFromPLC.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkStartingConnectionFromPLC.TabIndex = 0;
            this.chkStartingConnectionFromPLC.Tag = "TXT=BLUETOOTH_COMMUNICATION_CARTRIDGE_START_CONNECTION;";
            this.chkStartingConnectionFromPLC.Text = "Starting Connection from PLC";
            this.chkStartingConnectionFromPLC.CheckedChanged += new System.EventHandler(this.chkStartingConnectionFromPLC_CheckedChanged);
            // 
            // lblMacAddressOfRemoteBluetoothDevice
            // 
            // 
            // 
            // 
            this.lblMacAddressOfRemoteBluetoothDevice.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblMacAddressOfRemoteBluetoothDevice.Location = new System.Drawing.Point(17, 76);
            this.lblMacAddressOfRemoteBluetoothDevice.Name = "lblMacAddressOfRemoteBluetoothDevice";
            this.lblMacAddressOfRemoteBluetoothDevice.Size = new System.Drawing.Size(274, 19);
            this.lblMacAddressOfRemoteBluetoothDevice.TabIndex = 25;
            this.lblMacAddressOfRemoteBluetoothDevice.Tag = "TXT=BLUETOOTH_COMMUNICATION_CARTRIDGE_REMOTE_MACADDRESS;";
            this.lblMacAddressOfRemoteBluetoothDevice.Text = "MAC Address of Remote Bluetooth Device";
            // 
            // btnControlRelay
            // 
            this.btnControlRelay.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnControlRelay.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnControlRelay.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnControlRelay.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnControlRelay.Location = new System.Drawing.Point(217, 58);
            this.btnControlRelay.Name = "btnControlRelay";
            this.btnControlRelay.Size = new System.Drawing.Size(20, 21);
            this.btnControlRelay.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnControlRelay.TabIndex = 3;
            this.btnControlRelay.Tag = "";
            this.btnControlRelay.Text = "...";
            this.btnControlRelay.ThemeAware = true;
            this.btnControlRelay.Click += new System.EventHandler(this.btnControlRelay_Click);
            // 
            // btnControlRegister
            // 
            this.btnControlRegister.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnControlRegister.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnControlRegister.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnControlRegister.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnControlRegister.Location = new System.Drawing.Point(217, 23);
            this.btnControlRegister.Name = "btnControlRegister";
            this.btnControlRegister.Size = new System.Drawing.Size(20, 21);
            this.btnControlRegister.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnControlRegister.TabIndex = 1;
            this.btnControlRegister.Tag = "";
            this.btnControlRegister.Text = "...";
            this.btnControlRegister.ThemeAware = true;
            this.btnControlRegister.Click += new System.EventHandler(this.btnControlRegister_Click);
            // 
            // lblControlRegisterRange
            // 
            this.lblControlRegisterRange.AutoSize = true;
            // 
            // 
            // 
            this.lblControlRegisterRange.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblControlRegisterRange.Location = new System.Drawing.Point(250, 25);
            this.lblControlRegisterRange.Name = "lblControlRegisterRange";
            this.lblControlRegisterRange.Size = new System.Drawing.Size(52, 17);
            this.lblControlRegisterRange.TabIndex = 31;
            this.lblControlRegisterRange.Text = "{0} - {1}";
            // 
            // btnOK
            // 
            this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOK.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(434, 551);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 24);
            this.btnOK.TabIndex = 13;
            this.btnOK.Tag = "TXT=OK_0;";
            this.btnOK.Text = "OK";
            this.btnOK.ThemeAware = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(520, 551);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 24);
            this.btnCancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnCancel.TabIndex = 14;
            this.btnCancel.Tag = "TXT=CANCEL_0;";
            this.btnCancel.Text = "Cancel";
            this.btnCancel.ThemeAware = true;
            // 
            // txtBluetoothDeviceNameSetting
            // 
            // 
            // 
            // 
            this.txtBluetoothDeviceNameSetting.Border.Class = "TextBoxBorder";
            this.txtBluetoothDeviceNameSetting.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtBluetoothDeviceNameSetting.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtBluetoothDeviceNameSetting.Location = new System.Drawing.Point(279, 8);
            this.txtBluetoothDeviceNameSetting.MaxLength = 19;
            this.txtBluetoothDeviceNameSetting.Name = "txtBluetoothDeviceNameSetting";
            this.txtBluetoothDeviceNameSetting.ShortcutsEnabled = false;
            this.txtBluetoothDeviceNameSetting.Size = new System.Drawing.Size(177, 21);
            this.txtBluetoothDeviceNameSetting.TabIndex = 0;
            this.txtBluetoothDeviceNameSetting.TextChanged += new System.EventHandler(this.ASCIIOnly_TextChanged);
            // 
            // groupCommunicationModeSettings
            // 
            this.groupCommunicationModeSettings.Controls.Add(this.lblCommunicationModeSettings);
            this.groupCommunicationModeSettings.Controls.Add(this.btnRemoteBluetoothDeviceList);
            this.groupCommunicationModeSettings.Controls.Add(this.chkSwitchingByRemoteBoluetoothDevice);
            this.groupCommunicationModeSettings.Controls.Add(this.rdoUserProtocol);
            this.groupCommunicationModeSettings.Controls.Add(this.rdoMaintenanceProtocol);
            this.groupCommunicationModeSettings.Location = new System.Drawing.Point(12, 34);
            this.groupCommunicationModeSettings.Name = "groupCommunicationModeSettings";
            this.groupCommunicationModeSettings.Size = new System.Drawing.Size(588, 134);
            this.groupCommunicationModeSettings.TabIndex = 1;
            this.groupCommunicationModeSettings.TabStop = false;
            // 
            // lblCommunicationModeSettings
            // 
            this.lblCommunicationModeSettings.AutoSize = true;
            // 
            // 
            // 
            this.lblCommunicationModeSettings.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblCommunicationModeSettings.Location = new System.Drawing.Point(16, 0);
            this.lblCommunicationModeSettings.Name = "lblCommunicationModeSettings";
            this.lblCommunicationModeSettings.Size = new System.Drawing.Size(158, 17);
            this.lblCommunicationModeSettings.TabIndex = 44;
            this.lblCommunicationModeSettings.Tag = "TXT=BLUETOOTH_COMMUNICATION_CARTRIDGE_COMMUNICATING_MODE;";
            this.lblCommunicationModeSettings.Text = "Communication Mode Settings";
            // 
            // btnRemoteBluetoothDeviceList
            // 
            this.btnRemoteBluetoothDeviceList.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnRemoteBluetoothDeviceList.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnRemoteBluetoothDeviceList.Location = new System.Drawing.Point(362, 97);
            this.btnRemoteBluetoothDeviceList.Name = "btnRemoteBluetoothDeviceList";
            this.btnRemoteBluetoothDeviceList.Size = new System.Drawing.Size(177, 25);
            this.btnRemoteBluetoothDeviceList.TabIndex = 3;
            this.btnRemoteBluetoothDeviceList.Tag = "TXT=BLUETOOTH_COMMUNICATION_CARTRIDGE_REMOTE_DEVICE_LIST;";
            this.btnRemoteBluetoothDeviceList.Text = "&Remote Bluetooth Device List";
            this.btnRemoteBluetoothDeviceList.Click += new System.EventHandler(this.btnRemoteBluetoothDeviceList_Click);
            // 
            // chkSwitchingByRemoteBoluetoothDevice
            // 
            this.chkSwitchingByRemoteBoluetoothDevice.Checked = true;
            this.chkSwitchingByRemoteBoluetoothDevice.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkSwitchingByRemoteBoluetoothDevice.CheckValue = "Y";
            // 
            // 
            // 
            this.chkSwitchingByRemoteBoluetoothDevice.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkSwitchingByRemoteBoluetoothDevice.Location = new System.Drawing.Point(17, 72);
            this.chkSwitchingByRemoteBoluetoothDevice.Name = "chkSwitchingByRemoteBoluetoothDevice";
            this.chkSwitchingByRemoteBoluetoothDevice.Size = new System.Drawing.Size(348, 17);
            this.chkSwitchingByRemoteBoluetoothDevice.TabIndex = 2;
            this.chkSwitchingByRemoteBoluetoothDevice.Tag = "TXT=BLUETOOTH_COMMUNICATION_CARTRIDGE_SWTCHING_CARTRIDGE_COMMUNICATING;";
            this.chkSwitchingByRemoteBoluetoothDevice.Text = "Switching by Remote Bluetooth Device";
            this.chkSwitchingByRemoteBoluetoothDevice.CheckedChanged += new System.EventHandler(this.chkSwitchingByRemoteBoluetoothDevice_CheckedChanged);
            // 
            // rdoUserProtocol
            // 
            // 
            // 
            // 
            this.rdoUserProtocol.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rdoUserProtocol.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rdoUserProtocol.Location = new System.Drawing.Point(17, 46);
            this.rdoUserProtocol.Name = "rdoUserProtocol";
            this.rdoUserProtocol.Size = new System.Drawing.Size(164, 20);
            this.rdoUserProtocol.TabIndex = 1;
            this.rdoUserProtocol.TabStop = false;
            this.rdoUserProtocol.Tag = "TXT=IDS_USER_PROTOCOL;";
            this.rdoUserProtocol.Text = "User Protocol";
            // 
            // rdoMaintenanceProtocol
            // 
            // 
            // 
            // 
            this.rdoMaintenanceProtocol.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rdoMaintenanceProtocol.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rdoMaintenanceProtocol.Checked = true;
            this.rdoMaintenanceProtocol.CheckState = System.Windows.Forms.CheckState.Checked;
            this.rdoMaintenanceProtocol.CheckValue = "Y";
            this.rdoMaintenanceProtocol.Location = new System.Drawing.Point(16, 20);
            this.rdoMaintenanceProtocol.Name = "rdoMaintenanceProtocol";
            this.rdoMaintenanceProtocol.Size = new System.Drawing.Size(174, 20);
            this.rdoMaintenanceProtocol.TabIndex = 0;
            this.rdoMaintenanceProtocol.Tag = "TXT=IDS_MAINTENANCE_PROTOCOL;";
            this.rdoMaintenanceProtocol.Text = "Maintenance Protocol";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtPINCode);
            this.groupBox1.Controls.Add(this.rdoOpen);
            this.groupBox1.Controls.Add(this.rdoSSPKeyboard);
            this.groupBox1.Controls.Add(this.lblParingSettings);
            this.groupBox1.Controls.Add(this.rdoSSPJustWorks);
            this.groupBox1.Controls.Add(this.rdoPINCode);
            this.groupBox1.Location = new System.Drawing.Point(12, 174);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(588, 82);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            // 
            // txtPINCode
            // 
            // 
            // 
            // 
            this.txtPINCode.Border.Class = "TextBoxBorder";
            this.txtPINCode.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtPINCode.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtPINCode.Location = new System.Drawing.Point(145, 27);
            this.txtPINCode.MaxLength = 16;
            this.txtPINCode.Name = "txtPINCode";
            this.txtPINCode.ShortcutsEnabled = false;
            this.txtPINCode.Size = new System.Drawing.Size(107, 21);
            this.txtPINCode.TabIndex = 1;
            this.txtPINCode.TextChanged += new System.EventHandler(this.ASCIIOnly_TextChanged);
            // 
            // rdoOpen
            // 
            // 
            // 
            // 
            this.rdoOpen.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rdoOpen.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rdoOpen.Location = new System.Drawing.Point(16, 53);
            this.rdoOpen.Name = "rdoOpen";
            this.rdoOpen.Size = new System.Drawing.Size(164, 20);
            this.rdoOpen.TabIndex = 4;
            this.rdoOpen.TabStop = false;
            this.rdoOpen.Tag = "";
            this.rdoOpen.Text = "Open";
            // 
            // rdoSSPKeyboard
            // 
            // 
            // 
            // 
            this.rdoSSPKeyboard.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rdoSSPKeyboard.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rdoSSPKeyboard.Location = new System.Drawing.Point(291, 53);
            this.rdoSSPKeyboard.Name = "rdoSSPKeyboard";
            this.rdoSSPKeyboard.Size = new System.Drawing.Size(164, 20);
            this.rdoSSPKeyboard.TabIndex = 3;
            this.rdoSSPKeyboard.TabStop = false;
            this.rdoSSPKeyboard.Tag = "";
            this.rdoSSPKeyboard.Text = "SSP (Keyboard I/O)";
            this.rdoSSPKeyboard.Visible = false;
            // 
            // lblParingSettings
            // 
            this.lblParingSettings.AutoSize = true;
            // 
            // 
            // 
            this.lblParingSettings.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblParingSettings.Location = new System.Drawing.Point(16, 0);
            this.lblParingSettings.Name = "lblParingSettings";
            this.lblParingSettings.Size = new System.Drawing.Size(81, 17);
            this.lblParingSettings.TabIndex = 44;
            this.lblParingSettings.Tag = "TXT=BLUETOOTH_COMMUNICATION_CARTRIDGE_PARING;";
            this.lblParingSettings.Text = "Paring Settings";
            // 
            // rdoSSPJustWorks
            // 
            // 
            // 
            // 
            this.rdoSSPJustWorks.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rdoSSPJustWorks.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rdoSSPJustWorks.Location = new System.Drawing.Point(291, 27);
            this.rdoSSPJustWorks.Name = "rdoSSPJustWorks";
            this.rdoSSPJustWorks.Size = new System.Drawing.Size(164, 20);
            this.rdoSSPJustWorks.TabIndex = 2;
            this.rdoSSPJustWorks.TabStop = false;
            this.rdoSSPJustWorks.Tag = "";
            this.rdoSSPJustWorks.Text = "SSP (Just Works)";
            this.rdoSSPJustWorks.Visible = false;
            // 
            // rdoPINCode
            // 
            // 
            // 
            // 
            this.rdoPINCode.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rdoPINCode.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rdoPINCode.Checked = true;
            this.rdoPINCode.CheckState = System.Windows.Forms.CheckState.Checked;
            this.rdoPINCode.CheckValue = "Y";
            this.rdoPINCode.Location = new System.Drawing.Point(16, 27);
            this.rdoPINCode.Name = "rdoPINCode";
            this.rdoPINCode.Size = new System.Drawing.Size(102, 20);
            this.rdoPINCode.TabIndex = 0;
            this.rdoPINCode.Tag = "TXT=BLUETOOTH_COMMUNICATION_CARTRIDGE_PINCODE;";
            this.rdoPINCode.Text = "PIN Code:";
            this.rdoPINCode.CheckedChanged += new System.EventHandler(this.rdoPINCode_CheckedChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.lblControlRelayRange);
            this.groupBox2.Controls.Add(this.txtControlRelay);
            this.groupBox2.Controls.Add(this.lblControlRelay);
            this.groupBox2.Controls.Add(this.txtControlRegister);
            this.groupBox2.Controls.Add(this.lblControlRegister);
            this.groupBox2.Controls.Add(this.lblDeviceAddressSettings);
            this.groupBox2.Controls.Add(this.btnDeviceAllocation);
            this.groupBox2.Controls.Add(this.btnControlRegister);
            this.groupBox2.Controls.Add(this.lblControlRegisterRange);
            this.groupBox2.Controls.Add(this.btnControlRelay);
            this.groupBox2.Location = new System.Drawing.Point(12, 262);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(588, 124);
            this.groupBox2.TabIndex = 3;
            this.groupBox2.TabStop = false;
            // 
            // lblControlRelayRange
            // 
            this.lblControlRelayRange.AutoSize = true;
            // 
            // 
            // 
            this.lblControlRelayRange.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblControlRelayRange.Location = new System.Drawing.Point(250, 59);
            this.lblControlRelayRange.Name = "lblControlRelayRange";
            this.lblControlRelayRange.Size = new System.Drawing.Size(52, 17);
            this.lblControlRelayRange.TabIndex = 49;
            this.lblControlRelayRange.Text = "{0} - {1}";
            // 
            // txtControlRelay
            // 
            // 
            // 
            // 
            this.txtControlRelay.Border.Class = "TextBoxBorder";
            this.txtControlRelay.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtControlRelay.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtControlRelay.IsExistAutoCompListData = false;
            this.txtControlRelay.IsItemSelectedEnter = false;
            this.txtControlRelay.Location = new System.Drawing.Point(146, 58);
            this.txtControlRelay.MaxLength = 20;
            this.txtControlRelay.Name = "txtControlRelay";
            this.txtControlRelay.Size = new System.Drawing.Size(73, 21);
            this.txtControlRelay.TabIndex = 2;
            this.txtControlRelay.TextChanged += new System.EventHandler(this.txtControlRelay_TextChanged);
            this.txtControlRelay.Leave += new System.EventHandler(this.txtControlRelay_Leave);
            // 
            // lblControlRelay
            // 
            // 
            // 
            // 
            this.lblControlRelay.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblControlRelay.Location = new System.Drawing.Point(17, 60);
            this.lblControlRelay.Name = "lblControlRelay";
            this.lblControlRelay.Size = new System.Drawing.Size(123, 19);
            this.lblControlRelay.TabIndex = 47;
            this.lblControlRelay.Tag = "TXT=CONTROL_IR_01;";
            this.lblControlRelay.Text = "Control Relay:";
            // 
            // txtControlRegister
            // 
            // 
            // 
            // 
            this.txtControlRegister.Border.Class = "TextBoxBorder";
            this.txtControlRegister.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtControlRegister.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtControlRegister.IsExistAutoCompListData = false;
            this.txtControlRegister.IsItemSelectedEnter = false;
            this.txtControlRegister.Location = new System.Drawing.Point(146, 23);
            this.txtControlRegister.MaxLength = 20;
            this.txtControlRegister.Name = "txtControlRegister";
            this.txtControlRegister.Size = new System.Drawing.Size(73, 21);
            this.txtControlRegister.TabIndex = 0;
            this.txtControlRegister.TextChanged += new System.EventHandler(this.txtControlRegister_TextChanged);
            this.txtControlRegister.Leave += new System.EventHandler(this.txtControlRegister_Leave);
            // 
            // lblControlRegister
            // 
            // 
            // 
            // 
            this.lblControlRegister.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblControlRegister.Location = new System.Drawing.Point(16, 25);
            this.lblControlRegister.Name = "lblControlRegister";
            this.lblControlRegister.Size = new System.Drawing.Size(123, 19);
            this.lblControlRegister.TabIndex = 45;
            this.lblControlRegister.Tag = "TXT=CONTROL_REGISTER_02;";
            this.lblControlRegister.Text = "Control Register:";
            // 
            // lblDeviceAddressSettings
            // 
            this.lblDeviceAddressSettings.AutoSize = true;
            // 
            // 
            // 
            this.lblDeviceAddressSettings.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblDeviceAddressSettings.Location = new System.Drawing.Point(16, 0);
            this.lblDeviceAddressSettings.Name = "lblDeviceAddressSettings";
            this.lblDeviceAddressSettings.Size = new System.Drawing.Size(126, 17);
            this.lblDeviceAddressSettings.TabIndex = 44;
            this.lblDeviceAddressSettings.Tag = "TXT=BLUETOOTH_COMMUNICATION_CARTRIDGE_DEVICEADDRESS;";
            this.lblDeviceAddressSettings.Text = "Device Address Settings";
            // 
            // btnDeviceAllocation
            // 
            this.btnDeviceAllocation.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDeviceAllocation.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnDeviceAllocation.Location = new System.Drawing.Point(362, 90);
            this.btnDeviceAllocation.Name = "btnDeviceAllocation";
            this.btnDeviceAllocation.Size = new System.Drawing.Size(177, 25);
            this.btnDeviceAllocation.TabIndex = 4;
            this.btnDeviceAllocation.Tag = "TXT=BLUETOOTH_COMMUNICATION_CARTRIDGE_CARTRIDGES_DEVICE_ALLOCATION;";
            this.btnDeviceAllocation.Text = "&Device Allocation";
            this.btnDeviceAllocation.Click += new System.EventHandler(this.btnDeviceAllocation_Click);
            // 
            // lblConnectionTrigger
            // 
            // 
            // 
            // 
            this.lblConnectionTrigger.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblConnectionTrigger.Location = new System.Drawing.Point(17, 26);
            this.lblConnectionTrigger.Name = "lblConnectionTrigger";
            this.lblConnectionTrigger.Size = new System.Drawing.Size(144, 19);
            this.lblConnectionTrigger.TabIndex = 46;
            this.lblConnectionTrigger.Tag = "TXT=BLUETOOTH_COMMUNICATION_CARTRIDGE_CONNECTION_TRIGGER;";
            this.lblConnectionTrigger.Text = "Connection trigger";
            // 
            // lblDisconnectionTrigger
            // 
            // 
            // 
            // 
            this.lblDisconnectionTrigger.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblDisconnectionTrigger.Location = new System.Drawing.Point(17, 51);
            this.lblDisconnectionTrigger.Name = "lblDisconnectionTrigger";
            this.lblDisconnectionTrigger.Size = new System.Drawing.Size(144, 19);
            this.lblDisconnectionTrigger.TabIndex = 47;
            this.lblDisconnectionTrigger.Tag = "TXT=BLUETOOTH_COMMUNICATION_CARTRIDGE_DISCONNECTION_TRIGGER;";
            this.lblDisconnectionTrigger.Text = "Disconnection trigger";
            // 
            // lblConnectionTriggerDevice
            // 
            // 
            // 
            // 
            this.lblConnectionTriggerDevice.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblConnectionTriggerDevice.Location = new System.Drawing.Point(167, 26);
            this.lblConnectionTriggerDevice.Name = "lblConnectionTriggerDevice";
            this.lblConnectionTriggerDevice.Size = new System.Drawing.Size(123, 19);
            this.lblConnectionTriggerDevice.TabIndex = 48;
            this.lblConnectionTriggerDevice.Tag = "";
            this.lblConnectionTriggerDevice.Text = "{0}";
            // 
            // lblDisconnectionTriggerDevice
            // 
            // 
            // 
            // 
            this.lblDisconnectionTriggerDevice.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblDisconnectionTriggerDevice.Location = new System.Drawing.Point(167, 51);
            this.lblDisconnectionTriggerDevice.Name = "lblDisconnectionTriggerDevice";
            this.lblDisconnectionTriggerDevice.Size = new System.Drawing.Size(123, 19);
            this.lblDisconnectionTriggerDevice.TabIndex = 49;
            this.lblDisconnectionTriggerDevice.Tag = "";
            this.lblDisconnectionTriggerDevice.Text = "{0}";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.txtMACAddress);
            this.groupBox3.Controls.Add(this.lblDataRegisterRange);
            this.groupBox3.Controls.Add(this.rdoDataRegister);
            this.groupBox3.Controls.Add(this.rdoConstant);
            this.groupBox3.Controls.Add(this.chkStartingConnectionFromPLC);
            this.groupBox3.Controls.Add(this.lblDisconnectionTriggerDevice);
            this.groupBox3.Controls.Add(this.lblConnectionTrigger);
            this.groupBox3.Controls.Add(this.lblConnectionTriggerDevice);
            this.groupBox3.Controls.Add(this.lblDisconnectionTrigger);
            this.groupBox3.Controls.Add(this.lblMacAddressOfRemoteBluetoothDevice);
            this.groupBox3.Location = new System.Drawing.Point(12, 392);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(588, 153);
            this.groupBox3.TabIndex = 4;
            this.groupBox3.TabStop = false;
            // 
            // txtMACAddress
            // 
            this.txtMACAddress.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtMACAddress.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.txtMACAddress.Location = new System.Drawing.Point(279, 100);
            this.txtMACAddress.Mask = ">AA:AA:AA:AA:AA:AA";
            this.txtMACAddress.Name = "txtMACAddress";
            this.txtMACAddress.PromptChar = '0';
            this.txtMACAddress.ShortcutsEnabled = false;
            this.txtMACAddress.Size = new System.Drawing.Size(115, 21);
            this.txtMACAddress.TabIndex = 2;
            this.txtMACAddress.TextMaskFormat = System.Windows.Forms.MaskFormat.IncludePromptAndLiterals;
            this.txtMACAddress.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtMACAddress_KeyDown);
            // 
            // lblDataRegisterRange
            // 
            this.lblDataRegisterRange.AutoSize = true;
            // 
            // 
            // 
            this.lblDataRegisterRange.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblDataRegisterRange.Location = new System.Drawing.Point(279, 128);
            this.lblDataRegisterRange.Name = "lblDataRegisterRange";
            this.lblDataRegisterRange.Size = new System.Drawing.Size(52, 17);
            this.lblDataRegisterRange.TabIndex = 4;
            this.lblDataRegisterRange.Text = "{0} - {1}";
            // 
            // rdoDataRegister
            // 
            // 
            // 
            // 
            this.rdoDataRegister.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rdoDataRegister.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rdoDataRegister.Location = new System.Drawing.Point(145, 127);
            this.rdoDataRegister.Name = "rdoDataRegister";
            this.rdoDataRegister.Size = new System.Drawing.Size(121, 20);
            this.rdoDataRegister.TabIndex = 3;
            this.rdoDataRegister.TabStop = false;
            this.rdoDataRegister.Tag = "TXT=NETWORK_NUMBER_DATA_REG_0;";
            this.rdoDataRegister.Text = "Data Register:";
            this.rdoDataRegister.CheckedChanged += new System.EventHandler(this.rdoDataRegister_CheckedChanged);
            // 
            // rdoConstant
            // 
            // 
            // 
            // 
            this.rdoConstant.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rdoConstant.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rdoConstant.Checked = true;
            this.rdoConstant.CheckState = System.Windows.Forms.CheckState.Checked;
            this.rdoConstant.CheckValue = "Y";
            this.rdoConstant.Location = new System.Drawing.Point(145, 101);
            this.rdoConstant.Name = "rdoConstant";
            this.rdoConstant.Size = new System.Drawing.Size(121, 20);
            this.rdoConstant.TabIndex = 1;
            this.rdoConstant.Tag = "TXT=NETWORK_NUMBER_CONSTANT_0;";
            this.rdoConstant.Text = "Constant:";
            this.rdoConstant.CheckedChanged += new System.EventHandler(this.rdoConstant_CheckedChanged);
            // 
            // BluetoothCommunicationCartridgeSettingsDialog
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(612, 587);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupCommunicationModeSettings);
            this.Controls.Add(this.txtBluetoothDeviceNameSetting);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lblBluetoothDeciceNameSetting);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BluetoothCommunicationCartridgeSettingsDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Tag = "";
            this.Text = "Bluetooth Communication Cartridge Settings";
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.BluetoothCommunicationCartridgeSettingsDialog_HelpButtonClicked);
            this.Load += new System.EventHandler(this.BluetoothCommunicationCartridgeSettingsDialog_Load);
            this.groupCommunicationModeSettings.ResumeLayout(false);
            this.groupCommunicationModeSettings.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
        #endregion

        public DevComponents.DotNetBar.LabelX lblBluetoothDeciceNameSetting;
        private DevComponents.DotNetBar.Controls.TextBoxX txtBluetoothDeviceNameSetting;
        private System.Windows.Forms.GroupBox groupCommunicationModeSettings;
        public DevComponents.DotNetBar.LabelX lblCommunicationModeSettings;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkSwitchingByRemoteBoluetoothDevice;
        public DevComponents.DotNetBar.Controls.CheckBoxX rdoUserProtocol;
        public DevComponents.DotNetBar.Controls.CheckBoxX rdoMaintenanceProtocol;
        private DevComponents.DotNetBar.Controls.TextBoxX txtPINCode;
        public DevComponents.DotNetBar.Controls.CheckBoxX rdoSSPKeyboard;
        public DevComponents.DotNetBar.Controls.CheckBoxX rdoSSPJustWorks;
        private System.Windows.Forms.GroupBox groupBox1;
        public DevComponents.DotNetBar.Controls.CheckBoxX rdoOpen;
        public DevComponents.DotNetBar.LabelX lblParingSettings;
        public DevComponents.DotNetBar.Controls.CheckBoxX rdoPINCode;
        public DevComponents.DotNetBar.LabelX lblDeviceAddressSettings;
        private System.Windows.Forms.GroupBox groupBox2;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkStartingConnectionFromPLC;
        public DevComponents.DotNetBar.LabelX lblMacAddressOfRemoteBluetoothDevice;
        private DevComponents.DotNetBar.ButtonX btnRemoteBluetoothDeviceList;
        private DevComponents.DotNetBar.ButtonX btnDeviceAllocation;
        public DevComponents.DotNetBar.LabelX lblControlRegister;
        public DevComponents.DotNetBar.LabelX lblControlRelay;
        public DevComponents.DotNetBar.LabelX lblConnectionTrigger;
        public DevComponents.DotNetBar.LabelX lblDisconnectionTrigger;
        public DevComponents.DotNetBar.LabelX lblConnectionTriggerDevice;
        public DevComponents.DotNetBar.LabelX lblDisconnectionTriggerDevice;
        private System.Windows.Forms.GroupBox groupBox3;
        public DevComponents.DotNetBar.Controls.CheckBoxX rdoDataRegister;
        public DevComponents.DotNetBar.Controls.CheckBoxX rdoConstant;
        public DevComponents.DotNetBar.LabelX lblDataRegisterRange;
        private System.Windows.Forms.MaskedTextBox txtMACAddress;
        public DevComponents.DotNetBar.ButtonX btnControlRelay;
        public DevComponents.DotNetBar.ButtonX btnControlRegister;
        public DevComponents.DotNetBar.LabelX lblControlRegisterRange;
        public DevComponents.DotNetBar.ButtonX btnOK;
        public DevComponents.DotNetBar.ButtonX btnCancel;
        private WLRNV4CommonDialog.Controls.TagControlLib.TagTextBox txtControlRegister;
        private WLRNV4CommonDialog.Controls.TagControlLib.TagTextBox txtControlRelay;
        public DevComponents.DotNetBar.LabelX lblControlRelayRange;
    }
}
