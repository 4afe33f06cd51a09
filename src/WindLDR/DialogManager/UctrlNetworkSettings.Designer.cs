namespace WindLDR.DialogManager
{
    partial class UctrlNetworkSettings
    {
        /// <summary> 
        /// 設計工具所需的變數。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清除任何使用中的資源。
        /// </summary>
        /// <param name="disposing">如果應該處置 Managed 資源則為 true，否則為 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// 此為設計工具支援所需的方法 - 請勿使用程式碼編輯器
        /// 修改這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            this.tabControlPanel1 = new DevComponents.DotNetBar.TabControlPanel();
            this.tbpanelNetwork = new DevComponents.DotNetBar.ItemPanel();
            this.lblIpAddress = new DevComponents.DotNetBar.LabelX();
            this.txtIPAddress = new WLRNV4CommonDialog.Controls.IPAddressControlLib.IPAddressControl();
            this.lblSubnetMask = new DevComponents.DotNetBar.LabelX();
            this.txtSubnetMask = new WLRNV4CommonDialog.Controls.IPAddressControlLib.IPAddressControl();
            this.lblDefaultGateway = new DevComponents.DotNetBar.LabelX();
            this.txtDefaultGateway = new WLRNV4CommonDialog.Controls.IPAddressControlLib.IPAddressControl();
            this.lblPrimaryDns = new DevComponents.DotNetBar.LabelX();
            this.txtPrimaryDns = new WLRNV4CommonDialog.Controls.IPAddressControlLib.IPAddressControl();
            this.lblSecondaryDns = new DevComponents.DotNetBar.LabelX();
            this.txtSecondaryDns = new WLRNV4CommonDialog.Controls.IPAddressControlLib.IPAddressControl();
            this.itemContainer1 = new DevComponents.DotNetBar.ItemContainer();
            this.lblNetworkTabDescription = new DevComponents.DotNetBar.LabelItem();
            this.labelItem9 = new DevComponents.DotNetBar.LabelItem();
            this.lblIPAddressGroup = new DevComponents.DotNetBar.LabelItem();
            this.itemContainer2 = new DevComponents.DotNetBar.ItemContainer();
            this.chkIpAddressAuto = new DevComponents.DotNetBar.CheckBoxItem();
            this.chkIpAddressDR = new DevComponents.DotNetBar.CheckBoxItem();
            this.chkIpAddressManual = new DevComponents.DotNetBar.CheckBoxItem();
            this.itemContainer4 = new DevComponents.DotNetBar.ItemContainer();
            this.controlContainerItem9 = new DevComponents.DotNetBar.ControlContainerItem();
            this.controlContainerItem14 = new DevComponents.DotNetBar.ControlContainerItem();
            this.itemContainer7 = new DevComponents.DotNetBar.ItemContainer();
            this.controlContainerItem15 = new DevComponents.DotNetBar.ControlContainerItem();
            this.controlContainerItem24 = new DevComponents.DotNetBar.ControlContainerItem();
            this.itemContainer8 = new DevComponents.DotNetBar.ItemContainer();
            this.controlContainerItem20 = new DevComponents.DotNetBar.ControlContainerItem();
            this.controlContainerItem21 = new DevComponents.DotNetBar.ControlContainerItem();
            this.labelItem13 = new DevComponents.DotNetBar.LabelItem();
            this.lblDnsGroup = new DevComponents.DotNetBar.LabelItem();
            this.labelItem59 = new DevComponents.DotNetBar.LabelItem();
            this.itemContainer3 = new DevComponents.DotNetBar.ItemContainer();
            this.chkDnsAuto = new DevComponents.DotNetBar.CheckBoxItem();
            this.chkDnsDR = new DevComponents.DotNetBar.CheckBoxItem();
            this.chkDnsManual = new DevComponents.DotNetBar.CheckBoxItem();
            this.itemContainer9 = new DevComponents.DotNetBar.ItemContainer();
            this.controlContainerItem13 = new DevComponents.DotNetBar.ControlContainerItem();
            this.controlContainerItem18 = new DevComponents.DotNetBar.ControlContainerItem();
            this.itemContainer10 = new DevComponents.DotNetBar.ItemContainer();
            this.controlContainerItem22 = new DevComponents.DotNetBar.ControlContainerItem();
            this.controlContainerItem23 = new DevComponents.DotNetBar.ControlContainerItem();
            this.labelItemAfterDNSSetting = new DevComponents.DotNetBar.LabelItem();
            this.lblNetworkOptionGroup = new DevComponents.DotNetBar.LabelItem();
            this.itemContainerNetworkOptionGroup = new DevComponents.DotNetBar.ItemContainer();
            this.chkUseNetworkOption_D8303_D8630 = new DevComponents.DotNetBar.CheckBoxItem();
            this.tabControlPanel1.SuspendLayout();
            this.tbpanelNetwork.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControlPanel1
            // 
            this.tabControlPanel1.Controls.Add(this.tbpanelNetwork);
            this.tabControlPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel1.Location = new System.Drawing.Point(0, 0);
            this.tabControlPanel1.Name = "tabControlPanel1";
            this.tabControlPanel1.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel1.Size = new System.Drawing.Size(758, 558);
            // 
            // 
            // 
            this.tabControlPanel1.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(179)))), ((int)(((byte)(231)))));
            this.tabControlPanel1.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(237)))), ((int)(((byte)(254)))));
            this.tabControlPanel1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel1.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(97)))), ((int)(((byte)(156)))));
            this.tabControlPanel1.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) 
            | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanel1.Style.GradientAngle = 90;
            this.tabControlPanel1.TabIndex = 19;
            // 
            // tbpanelNetwork
            // 
            // 
            // 
            // 
            this.tbpanelNetwork.BackgroundStyle.BackColor = System.Drawing.Color.White;
            this.tbpanelNetwork.BackgroundStyle.BorderBottomWidth = 1;
            this.tbpanelNetwork.BackgroundStyle.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(157)))), ((int)(((byte)(185)))));
            this.tbpanelNetwork.BackgroundStyle.BorderLeftWidth = 1;
            this.tbpanelNetwork.BackgroundStyle.BorderRightWidth = 1;
            this.tbpanelNetwork.BackgroundStyle.BorderTopWidth = 1;
            this.tbpanelNetwork.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.tbpanelNetwork.BackgroundStyle.PaddingBottom = 1;
            this.tbpanelNetwork.BackgroundStyle.PaddingLeft = 1;
            this.tbpanelNetwork.BackgroundStyle.PaddingRight = 1;
            this.tbpanelNetwork.BackgroundStyle.PaddingTop = 1;
            this.tbpanelNetwork.ContainerControlProcessDialogKey = true;
            this.tbpanelNetwork.Controls.Add(this.lblIpAddress);
            this.tbpanelNetwork.Controls.Add(this.txtIPAddress);
            this.tbpanelNetwork.Controls.Add(this.lblSubnetMask);
            this.tbpanelNetwork.Controls.Add(this.txtSubnetMask);
            this.tbpanelNetwork.Controls.Add(this.lblDefaultGateway);
            this.tbpanelNetwork.Controls.Add(this.txtDefaultGateway);
            this.tbpanelNetwork.Controls.Add(this.lblPrimaryDns);
            this.tbpanelNetwork.Controls.Add(this.txtPrimaryDns);
            this.tbpanelNetwork.Controls.Add(this.lblSecondaryDns);
            this.tbpanelNetwork.Controls.Add(this.txtSecondaryDns);
            this.tbpanelNetwork.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbpanelNetwork.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbpanelNetwork.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer1,
            this.labelItem9,
            this.lblIPAddressGroup,
            this.itemContainer2,
            this.labelItem13,
            this.lblDnsGroup,
            this.itemContainer3,
            this.lblNetworkOptionGroup,
            this.itemContainerNetworkOptionGroup});
            this.tbpanelNetwork.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.tbpanelNetwork.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.tbpanelNetwork.Location = new System.Drawing.Point(1, 1);
            this.tbpanelNetwork.Name = "tbpanelNetwork";
            this.tbpanelNetwork.Padding = new System.Windows.Forms.Padding(5);
            this.tbpanelNetwork.Size = new System.Drawing.Size(756, 556);
            this.tbpanelNetwork.TabIndex = 11;
            this.tbpanelNetwork.Text = "itemPanel6";
            // 
            // lblIpAddress
            // 
            this.lblIpAddress.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.lblIpAddress.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblIpAddress.Location = new System.Drawing.Point(3, 139);
            this.lblIpAddress.Name = "lblIpAddress";
            this.lblIpAddress.PaddingLeft = 25;
            this.lblIpAddress.Size = new System.Drawing.Size(218, 21);
            this.lblIpAddress.TabIndex = 35;
            this.lblIpAddress.Tag = "TXT=IP_ADDRESS_SETTINGS_0;";
            this.lblIpAddress.Text = "IP Address:";
            // 
            // txtIPAddress
            // 
            this.txtIPAddress.BackColor = System.Drawing.SystemColors.Window;
            this.txtIPAddress.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtIPAddress.Location = new System.Drawing.Point(226, 139);
            this.txtIPAddress.MinimumSize = new System.Drawing.Size(118, 21);
            this.txtIPAddress.Name = "txtIPAddress";
            this.txtIPAddress.ReadOnly = false;
            this.txtIPAddress.Size = new System.Drawing.Size(118, 21);
            this.txtIPAddress.TabIndex = 0;
            // 
            // lblSubnetMask
            // 
            this.lblSubnetMask.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.lblSubnetMask.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblSubnetMask.Location = new System.Drawing.Point(3, 163);
            this.lblSubnetMask.Name = "lblSubnetMask";
            this.lblSubnetMask.PaddingLeft = 25;
            this.lblSubnetMask.Size = new System.Drawing.Size(218, 21);
            this.lblSubnetMask.TabIndex = 37;
            this.lblSubnetMask.Tag = "TXT=SUBNET_MASK_0;";
            this.lblSubnetMask.Text = "Subnet mask:";
            // 
            // txtSubnetMask
            // 
            this.txtSubnetMask.BackColor = System.Drawing.SystemColors.Window;
            this.txtSubnetMask.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtSubnetMask.Location = new System.Drawing.Point(226, 163);
            this.txtSubnetMask.MinimumSize = new System.Drawing.Size(118, 21);
            this.txtSubnetMask.Name = "txtSubnetMask";
            this.txtSubnetMask.ReadOnly = false;
            this.txtSubnetMask.Size = new System.Drawing.Size(118, 21);
            this.txtSubnetMask.TabIndex = 1;
            // 
            // lblDefaultGateway
            // 
            this.lblDefaultGateway.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.lblDefaultGateway.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblDefaultGateway.Location = new System.Drawing.Point(3, 187);
            this.lblDefaultGateway.Name = "lblDefaultGateway";
            this.lblDefaultGateway.PaddingLeft = 25;
            this.lblDefaultGateway.Size = new System.Drawing.Size(218, 21);
            this.lblDefaultGateway.TabIndex = 37;
            this.lblDefaultGateway.Tag = "TXT=DEFAULT_GATEWAY_0;";
            this.lblDefaultGateway.Text = "Default gateway:";
            // 
            // txtDefaultGateway
            // 
            this.txtDefaultGateway.BackColor = System.Drawing.SystemColors.Window;
            this.txtDefaultGateway.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtDefaultGateway.Location = new System.Drawing.Point(226, 187);
            this.txtDefaultGateway.MinimumSize = new System.Drawing.Size(118, 21);
            this.txtDefaultGateway.Name = "txtDefaultGateway";
            this.txtDefaultGateway.ReadOnly = false;
            this.txtDefaultGateway.Size = new System.Drawing.Size(118, 21);
            this.txtDefaultGateway.TabIndex = 2;
            // 
            // lblPrimaryDns
            // 
            this.lblPrimaryDns.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.lblPrimaryDns.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblPrimaryDns.Location = new System.Drawing.Point(3, 313);
            this.lblPrimaryDns.Name = "lblPrimaryDns";
            this.lblPrimaryDns.PaddingLeft = 25;
            this.lblPrimaryDns.Size = new System.Drawing.Size(218, 21);
            this.lblPrimaryDns.TabIndex = 37;
            this.lblPrimaryDns.Tag = "TXT=PRIMARY_DNS_SERVER_0;";
            this.lblPrimaryDns.Text = "Preferred DNS Server:";
            // 
            // txtPrimaryDns
            // 
            this.txtPrimaryDns.BackColor = System.Drawing.SystemColors.Window;
            this.txtPrimaryDns.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtPrimaryDns.Location = new System.Drawing.Point(226, 313);
            this.txtPrimaryDns.MinimumSize = new System.Drawing.Size(118, 21);
            this.txtPrimaryDns.Name = "txtPrimaryDns";
            this.txtPrimaryDns.ReadOnly = false;
            this.txtPrimaryDns.Size = new System.Drawing.Size(118, 21);
            this.txtPrimaryDns.TabIndex = 3;
            // 
            // lblSecondaryDns
            // 
            this.lblSecondaryDns.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.lblSecondaryDns.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblSecondaryDns.Location = new System.Drawing.Point(3, 337);
            this.lblSecondaryDns.Name = "lblSecondaryDns";
            this.lblSecondaryDns.PaddingLeft = 25;
            this.lblSecondaryDns.Size = new System.Drawing.Size(218, 21);
            this.lblSecondaryDns.TabIndex = 37;
            this.lblSecondaryDns.Tag = "TXT=SECONDARY_DNS_SERVER_0;";
            this.lblSecondaryDns.Text = "Alternate DNS Server:";
            // 
            // txtSecondaryDns
            // 
            this.txtSecondaryDns.BackColor = System.Drawing.SystemColors.Window;
            this.txtSecondaryDns.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtSecondaryDns.Location = new System.Drawing.Point(226, 337);
            this.txtSecondaryDns.MinimumSize = new System.Drawing.Size(118, 21);
            this.txtSecondaryDns.Name = "txtSecondaryDns";
            this.txtSecondaryDns.ReadOnly = false;
            this.txtSecondaryDns.Size = new System.Drawing.Size(118, 21);
            this.txtSecondaryDns.TabIndex = 4;
            // 
            // itemContainer1
            // 
            this.itemContainer1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer1.Name = "itemContainer1";
            this.itemContainer1.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.lblNetworkTabDescription});
            // 
            // lblNetworkTabDescription
            // 
            this.lblNetworkTabDescription.Image = global::DialogManager.Properties.Resources.NetworkSettings32;
            this.lblNetworkTabDescription.Name = "lblNetworkTabDescription";
            this.lblNetworkTabDescription.Tag = "TXT=NETWORK_SETTING_FC6AFAS;";
            this.lblNetworkTabDescription.Text = "Configure the network settings.";
            // 
            // labelItem9
            // 
            this.labelItem9.Name = "labelItem9";
            // 
            // lblIPAddressGroup
            // 
            this.lblIPAddressGroup.BackColor = System.Drawing.Color.LightSteelBlue;
            this.lblIPAddressGroup.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.lblIPAddressGroup.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.lblIPAddressGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblIPAddressGroup.Name = "lblIPAddressGroup";
            this.lblIPAddressGroup.PaddingBottom = 1;
            this.lblIPAddressGroup.PaddingLeft = 1;
            this.lblIPAddressGroup.PaddingRight = 1;
            this.lblIPAddressGroup.PaddingTop = 1;
            this.lblIPAddressGroup.SingleLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
            this.lblIPAddressGroup.Tag = "TXT=NETWORK_IP_SETTINGS_0;";
            this.lblIPAddressGroup.Text = "IP Settings";
            // 
            // itemContainer2
            // 
            this.itemContainer2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer2.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer2.Name = "itemContainer2";
            this.itemContainer2.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.chkIpAddressAuto,
            this.chkIpAddressDR,
            this.chkIpAddressManual,
            this.itemContainer4,
            this.itemContainer7,
            this.itemContainer8});
            // 
            // chkIpAddressAuto
            // 
            this.chkIpAddressAuto.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.chkIpAddressAuto.Name = "chkIpAddressAuto";
            this.chkIpAddressAuto.Tag = "TXT=SET_IP_ADDRESS_AUTO;";
            this.chkIpAddressAuto.Text = "Obtain an IP address automatically (DHCP)";
            this.chkIpAddressAuto.CheckedChanged += new DevComponents.DotNetBar.CheckBoxChangeEventHandler(this.chkIpAddress_CheckedChanged);
            // 
            // chkIpAddressDR
            // 
            this.chkIpAddressDR.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.chkIpAddressDR.Name = "chkIpAddressDR";
            this.chkIpAddressDR.Tag = "TXT=SET_IP_ADDRESS_FC6A;";
            this.chkIpAddressDR.Text = "Use special data registers to configure the IP address";
            this.chkIpAddressDR.CheckedChanged += new DevComponents.DotNetBar.CheckBoxChangeEventHandler(this.chkIpAddress_CheckedChanged);
            // 
            // chkIpAddressManual
            // 
            this.chkIpAddressManual.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.chkIpAddressManual.Name = "chkIpAddressManual";
            this.chkIpAddressManual.Tag = "TXT=SET_IP_ADDRESS_MANUAL;";
            this.chkIpAddressManual.Text = "Use the following IP address:";
            this.chkIpAddressManual.CheckedChanged += new DevComponents.DotNetBar.CheckBoxChangeEventHandler(this.chkIpAddress_CheckedChanged);
            // 
            // itemContainer4
            // 
            this.itemContainer4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer4.Name = "itemContainer4";
            this.itemContainer4.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.controlContainerItem9,
            this.controlContainerItem14});
            // 
            // controlContainerItem9
            // 
            this.controlContainerItem9.AllowItemResize = false;
            this.controlContainerItem9.Control = this.lblIpAddress;
            this.controlContainerItem9.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem9.Name = "controlContainerItem9";
            // 
            // controlContainerItem14
            // 
            this.controlContainerItem14.AllowItemResize = false;
            this.controlContainerItem14.Control = this.txtIPAddress;
            this.controlContainerItem14.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem14.Name = "controlContainerItem14";
            // 
            // itemContainer7
            // 
            this.itemContainer7.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer7.Name = "itemContainer7";
            this.itemContainer7.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.controlContainerItem15,
            this.controlContainerItem24});
            // 
            // controlContainerItem15
            // 
            this.controlContainerItem15.AllowItemResize = false;
            this.controlContainerItem15.Control = this.lblSubnetMask;
            this.controlContainerItem15.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem15.Name = "controlContainerItem15";
            // 
            // controlContainerItem24
            // 
            this.controlContainerItem24.AllowItemResize = false;
            this.controlContainerItem24.Control = this.txtSubnetMask;
            this.controlContainerItem24.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem24.Name = "controlContainerItem24";
            // 
            // itemContainer8
            // 
            this.itemContainer8.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer8.Name = "itemContainer8";
            this.itemContainer8.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.controlContainerItem20,
            this.controlContainerItem21});
            // 
            // controlContainerItem20
            // 
            this.controlContainerItem20.AllowItemResize = false;
            this.controlContainerItem20.Control = this.lblDefaultGateway;
            this.controlContainerItem20.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem20.Name = "controlContainerItem20";
            // 
            // controlContainerItem21
            // 
            this.controlContainerItem21.AllowItemResize = false;
            this.controlContainerItem21.Control = this.txtDefaultGateway;
            this.controlContainerItem21.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem21.Name = "controlContainerItem21";
            // 
            // labelItem13
            // 
            this.labelItem13.Name = "labelItem13";
            // 
            // lblDnsGroup
            // 
            this.lblDnsGroup.BackColor = System.Drawing.Color.LightSteelBlue;
            this.lblDnsGroup.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.lblDnsGroup.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.lblDnsGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblDnsGroup.Name = "lblDnsGroup";
            this.lblDnsGroup.PaddingBottom = 1;
            this.lblDnsGroup.PaddingLeft = 1;
            this.lblDnsGroup.PaddingRight = 1;
            this.lblDnsGroup.PaddingTop = 1;
            this.lblDnsGroup.SingleLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
            this.lblDnsGroup.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem59});
            this.lblDnsGroup.Tag = "TXT=DNS_SETTINGS_0;";
            this.lblDnsGroup.Text = "DNS Settings";
            // 
            // labelItem59
            // 
            this.labelItem59.BackColor = System.Drawing.Color.LightSteelBlue;
            this.labelItem59.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelItem59.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.labelItem59.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelItem59.Name = "labelItem59";
            this.labelItem59.PaddingBottom = 1;
            this.labelItem59.PaddingLeft = 1;
            this.labelItem59.PaddingRight = 1;
            this.labelItem59.PaddingTop = 1;
            this.labelItem59.SingleLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
            this.labelItem59.Tag = "TXT=DNS_SETTINGS_0;";
            this.labelItem59.Text = "DNS Settings";
            this.labelItem59.Visible = false;
            // 
            // itemContainer3
            // 
            this.itemContainer3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer3.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer3.Name = "itemContainer3";
            this.itemContainer3.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.chkDnsAuto,
            this.chkDnsDR,
            this.chkDnsManual,
            this.itemContainer9,
            this.itemContainer10,
            this.labelItemAfterDNSSetting});
            // 
            // chkDnsAuto
            // 
            this.chkDnsAuto.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.chkDnsAuto.Name = "chkDnsAuto";
            this.chkDnsAuto.Tag = "TXT=SET_DNS_AUTO;";
            this.chkDnsAuto.Text = "Obtain DNS server address automatically (DHCP)";
            this.chkDnsAuto.CheckedChanged += new DevComponents.DotNetBar.CheckBoxChangeEventHandler(this.chkDns_CheckedChanged);
            // 
            // chkDnsDR
            // 
            this.chkDnsDR.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.chkDnsDR.Name = "chkDnsDR";
            this.chkDnsDR.Tag = "TXT=SET_DNS_DR;";
            this.chkDnsDR.Text = "Use special data register to configure the DNS server addresses";
            this.chkDnsDR.CheckedChanged += new DevComponents.DotNetBar.CheckBoxChangeEventHandler(this.chkDns_CheckedChanged);
            // 
            // chkDnsManual
            // 
            this.chkDnsManual.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.chkDnsManual.Name = "chkDnsManual";
            this.chkDnsManual.Tag = "TXT=SET_DNS_MANUAL_FC6A;";
            this.chkDnsManual.Text = "Use the following DNS server addresses:";
            this.chkDnsManual.CheckedChanged += new DevComponents.DotNetBar.CheckBoxChangeEventHandler(this.chkDns_CheckedChanged);
            // 
            // itemContainer9
            // 
            this.itemContainer9.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer9.Name = "itemContainer9";
            this.itemContainer9.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.controlContainerItem13,
            this.controlContainerItem18});
            // 
            // controlContainerItem13
            // 
            this.controlContainerItem13.AllowItemResize = false;
            this.controlContainerItem13.Control = this.lblPrimaryDns;
            this.controlContainerItem13.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem13.Name = "controlContainerItem13";
            // 
            // controlContainerItem18
            // 
            this.controlContainerItem18.AllowItemResize = false;
            this.controlContainerItem18.Control = this.txtPrimaryDns;
            this.controlContainerItem18.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem18.Name = "controlContainerItem18";
            // 
            // itemContainer10
            // 
            this.itemContainer10.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer10.Name = "itemContainer10";
            this.itemContainer10.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.controlContainerItem22,
            this.controlContainerItem23});
            // 
            // controlContainerItem22
            // 
            this.controlContainerItem22.AllowItemResize = false;
            this.controlContainerItem22.Control = this.lblSecondaryDns;
            this.controlContainerItem22.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem22.Name = "controlContainerItem22";
            // 
            // controlContainerItem23
            // 
            this.controlContainerItem23.AllowItemResize = false;
            this.controlContainerItem23.Control = this.txtSecondaryDns;
            this.controlContainerItem23.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem23.Name = "controlContainerItem23";
            // 
            // labelItemAfterDNSSetting
            // 
            this.labelItemAfterDNSSetting.Name = "labelItemAfterDNSSetting";
            // 
            // lblNetworkOptionGroup
            // 
            this.lblNetworkOptionGroup.BackColor = System.Drawing.Color.LightSteelBlue;
            this.lblNetworkOptionGroup.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.lblNetworkOptionGroup.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.lblNetworkOptionGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblNetworkOptionGroup.Name = "lblNetworkOptionGroup";
            this.lblNetworkOptionGroup.PaddingBottom = 1;
            this.lblNetworkOptionGroup.PaddingLeft = 1;
            this.lblNetworkOptionGroup.PaddingRight = 1;
            this.lblNetworkOptionGroup.PaddingTop = 1;
            this.lblNetworkOptionGroup.SingleLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
            this.lblNetworkOptionGroup.Tag = "TXT=IPSETTINGS_DNSSETTINGS_OPTION_TITLE_0;";
            this.lblNetworkOptionGroup.Text = "Network Option";
            // 
            // itemContainerNetworkOptionGroup
            // 
            this.itemContainerNetworkOptionGroup.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainerNetworkOptionGroup.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainerNetworkOptionGroup.Name = "itemContainerNetworkOptionGroup";
            this.itemContainerNetworkOptionGroup.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.chkUseNetworkOption_D8303_D8630});
            // 
            // chkUseNetworkOption_D8303_D8630
            // 
            this.chkUseNetworkOption_D8303_D8630.Name = "this.chkUseNetworkOption_D8303_D8630";
            this.chkUseNetworkOption_D8303_D8630.Text = "Enable D8303 (IP Settings /DNS Settings switching)";
            this.chkUseNetworkOption_D8303_D8630.CheckedChanged += new DevComponents.DotNetBar.CheckBoxChangeEventHandler(this.chkDns_CheckedChanged);
            // 
            // UctrlNetworkSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.tabControlPanel1);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "UctrlNetworkSettings";
            this.Size = new System.Drawing.Size(758, 558);
            this.tabControlPanel1.ResumeLayout(false);
            this.tbpanelNetwork.ResumeLayout(false);
            this.tbpanelNetwork.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.TabControlPanel tabControlPanel1;
        private DevComponents.DotNetBar.ItemPanel tbpanelNetwork;
        private DevComponents.DotNetBar.LabelX lblIpAddress;
        private DevComponents.DotNetBar.LabelX lblSubnetMask;
        private DevComponents.DotNetBar.LabelX lblDefaultGateway;
        private DevComponents.DotNetBar.LabelX lblPrimaryDns;
        private DevComponents.DotNetBar.LabelX lblSecondaryDns;
        private DevComponents.DotNetBar.ItemContainer itemContainer1;
        private DevComponents.DotNetBar.LabelItem lblNetworkTabDescription;
        private DevComponents.DotNetBar.LabelItem labelItem9;
        private DevComponents.DotNetBar.LabelItem lblIPAddressGroup;
        private DevComponents.DotNetBar.ItemContainer itemContainer2;
        private DevComponents.DotNetBar.ItemContainer itemContainer4;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem9;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem14;
        private DevComponents.DotNetBar.ItemContainer itemContainer7;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem15;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem24;
        private DevComponents.DotNetBar.ItemContainer itemContainer8;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem20;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem21;
        protected WLRNV4CommonDialog.Controls.IPAddressControlLib.IPAddressControl txtPrimaryDns;
        protected WLRNV4CommonDialog.Controls.IPAddressControlLib.IPAddressControl txtSecondaryDns;
        protected WLRNV4CommonDialog.Controls.IPAddressControlLib.IPAddressControl txtIPAddress;
        protected WLRNV4CommonDialog.Controls.IPAddressControlLib.IPAddressControl txtSubnetMask;
        protected WLRNV4CommonDialog.Controls.IPAddressControlLib.IPAddressControl txtDefaultGateway;
        protected DevComponents.DotNetBar.CheckBoxItem chkIpAddressAuto;
        protected DevComponents.DotNetBar.CheckBoxItem chkIpAddressDR;
        protected DevComponents.DotNetBar.CheckBoxItem chkIpAddressManual;
        private DevComponents.DotNetBar.LabelItem labelItem13;
        private DevComponents.DotNetBar.LabelItem lblDnsGroup;
        private DevComponents.DotNetBar.LabelItem lblNetworkOptionGroup;
        private DevComponents.DotNetBar.LabelItem labelItem59;
        private DevComponents.DotNetBar.ItemContainer itemContainer3;
        private DevComponents.DotNetBar.ItemContainer itemContainerNetworkOptionGroup;
        private DevComponents.DotNetBar.ItemContainer itemContainer9;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem13;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem18;
        private DevComponents.DotNetBar.ItemContainer itemContainer10;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem22;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem23;
        private DevComponents.DotNetBar.LabelItem labelItemAfterDNSSetting;
        protected DevComponents.DotNetBar.CheckBoxItem chkDnsAuto;
        protected DevComponents.DotNetBar.CheckBoxItem chkDnsDR;
        protected DevComponents.DotNetBar.CheckBoxItem chkDnsManual;
        protected DevComponents.DotNetBar.CheckBoxItem chkUseNetworkOption_D8303_D8630;
    }
}
