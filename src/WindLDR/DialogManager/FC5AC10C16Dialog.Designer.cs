namespace WindLDR.DialogManager
{
	/// <summary>
	/// FC5AC10C16 Dialog.
	/// </summary>
	public partial class FC5AC10C16Dialog
	{
		#region Form Designer Code

		/// <summary>
		/// Initialize component method 
		/// </summary>
		private void InitializeComponentPart3()
        {
            System.ComponentModel.ComponentResourceManager __ResourceManager__ = new System.ComponentModel.ComponentResourceManager(typeof(FC5AC10C16Dialog));
            this.labelItem52.PaddingRight = 1;
            this.labelItem52.PaddingTop = 1;
            this.labelItem52.SingleLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
            this.labelItem52.Tag = "TXT=STOP_AND_RESET_INPUTS_0;";
            this.labelItem52.Text = "Stop and Reset Inputs";
            // 
            // contrUseStopInput
            // 
            this.contrUseStopInput.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.contrUseStopInput.Name = "contrUseStopInput";
            this.contrUseStopInput.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.useStopInputContainer,
            this.labelItem56});
            // 
            // useStopInputContainer
            // 
            this.useStopInputContainer.AllowItemResize = true;
            this.useStopInputContainer.Control = this.chkBoxUseStopInput;
            this.useStopInputContainer.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.useStopInputContainer.Name = "useStopInputContainer";
            this.useStopInputContainer.Text = "controlContainerItem4";
            // 
            // labelItem56
            // 
            this.labelItem56.Name = "labelItem56";
            this.labelItem56.Text = "   ";
            // 
            // contrUseResetInput
            // 
            this.contrUseResetInput.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.contrUseResetInput.Name = "contrUseResetInput";
            this.contrUseResetInput.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.useResetInputContainer,
            this.labelItem57});
            // 
            // useResetInputContainer
            // 
            this.useResetInputContainer.AllowItemResize = true;
            this.useResetInputContainer.Control = this.chkBoxUseResetInput;
            this.useResetInputContainer.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.useResetInputContainer.Name = "useResetInputContainer";
            this.useResetInputContainer.Text = "controlContainerItem4";
            // 
            // labelItem57
            // 
            this.labelItem57.Name = "labelItem57";
            this.labelItem57.Text = "   ";
            // 
            // labelItem53
            // 
            this.labelItem53.Name = "labelItem53";
            // 
            // labelItem55
            // 
            this.labelItem55.BackColor = System.Drawing.Color.LightSteelBlue;
            this.labelItem55.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelItem55.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.labelItem55.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelItem55.Name = "labelItem55";
            this.labelItem55.PaddingBottom = 1;
            this.labelItem55.PaddingLeft = 1;
            this.labelItem55.PaddingRight = 1;
            this.labelItem55.PaddingTop = 1;
            this.labelItem55.SingleLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
            this.labelItem55.Tag = "TXT=IDS_RUN_STOP_SELECTION_AT_MBE;";
            this.labelItem55.Text = "Run/Stop Selection at Memory Backup Error";
            // 
            // contrMemoryBackupError
            // 
            this.contrMemoryBackupError.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.contrMemoryBackupError.ItemSpacing = 30;
            this.contrMemoryBackupError.Name = "contrMemoryBackupError";
            this.contrMemoryBackupError.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.rBtnRunContainer,
            this.rBtnStopContainer});
            // 
            // rBtnRunContainer
            // 
            this.rBtnRunContainer.AllowItemResize = true;
            this.rBtnRunContainer.Control = this.rBtnRun;
            this.rBtnRunContainer.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.rBtnRunContainer.Name = "rBtnRunContainer";
            this.rBtnRunContainer.Text = "controlContainerItem4";
            // 
            // rBtnStopContainer
            // 
            this.rBtnStopContainer.AllowItemResize = true;
            this.rBtnStopContainer.Control = this.rbtnStop;
            this.rBtnStopContainer.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.rBtnStopContainer.Name = "rBtnStopContainer";
            this.rBtnStopContainer.Text = "controlContainerItem5";
            // 
            // lblEmptyLabel
            // 
            this.lblEmptyLabel.Name = "lblEmptyLabel";
            // 
            // lblRunStopAtPowerUp
            // 
            this.lblRunStopAtPowerUp.BackColor = System.Drawing.Color.LightSteelBlue;
            this.lblRunStopAtPowerUp.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.lblRunStopAtPowerUp.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.lblRunStopAtPowerUp.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblRunStopAtPowerUp.Name = "lblRunStopAtPowerUp";
            this.lblRunStopAtPowerUp.PaddingBottom = 1;
            this.lblRunStopAtPowerUp.PaddingLeft = 1;
            this.lblRunStopAtPowerUp.PaddingRight = 1;
            this.lblRunStopAtPowerUp.PaddingTop = 1;
            this.lblRunStopAtPowerUp.SingleLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
            this.lblRunStopAtPowerUp.Tag = "TXT=RUN/STOP_SELECTION_AT_POWERUP;";
            this.lblRunStopAtPowerUp.Text = "Run/Stop Selection at Power Up";
            // 
            // contrPreviousStateContainer
            // 
            this.contrPreviousStateContainer.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.contrPreviousStateContainer.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.contrPreviousStateContainer.MultiLine = true;
            this.contrPreviousStateContainer.Name = "contrPreviousStateContainer";
            this.contrPreviousStateContainer.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.rbtnKeepPreviousState,
            this.rbtnForceRun,
            this.rbtnForceStop});
            // 
            // rbtnKeepPreviousState
            // 
            this.rbtnKeepPreviousState.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rbtnKeepPreviousState.Checked = true;
            this.rbtnKeepPreviousState.CheckState = System.Windows.Forms.CheckState.Checked;
            this.rbtnKeepPreviousState.Name = "rbtnKeepPreviousState";
            this.rbtnKeepPreviousState.Tag = "TXT=RUN/STOP_STATE_AT_POWERDOWN;";
            this.rbtnKeepPreviousState.Text = "Keep Run/Stop State at Power Down";
            // 
            // rbtnForceRun
            // 
            this.rbtnForceRun.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rbtnForceRun.Name = "rbtnForceRun";
            this.rbtnForceRun.Tag = "TXT=RUN_M8000_ON;";
            this.rbtnForceRun.Text = "Run (M8000 is turned on)";
            // 
            // rbtnForceStop
            // 
            this.rbtnForceStop.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rbtnForceStop.Name = "rbtnForceStop";
            this.rbtnForceStop.Tag = "TXT=STOP_M8000_OFF;";
            this.rbtnForceStop.Text = "Stop (M8000 is turned off)";
            // 
            // tbpRunStop
            // 
            this.tbpRunStop.AttachedControl = this.tbCtrlPanelRunStop;
            this.tbpRunStop.Name = "tbpRunStop";
            this.tbpRunStop.Text = "Run/Stop";
            // 
            // tbCtrlPanelCommunicationGroupBox
            // 
            this.tbCtrlPanelCommunicationGroupBox.Controls.Add(this.tbpanelCommunicationGroupBox);
            this.tbCtrlPanelCommunicationGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbCtrlPanelCommunicationGroupBox.Location = new System.Drawing.Point(0, 26);
            this.tbCtrlPanelCommunicationGroupBox.Name = "tbCtrlPanelCommunicationGroupBox";
            this.tbCtrlPanelCommunicationGroupBox.Padding = new System.Windows.Forms.Padding(1);
            this.tbCtrlPanelCommunicationGroupBox.Size = new System.Drawing.Size(526, 489);
            this.tbCtrlPanelCommunicationGroupBox.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(179)))), ((int)(((byte)(231)))));
            this.tbCtrlPanelCommunicationGroupBox.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(237)))), ((int)(((byte)(254)))));
            this.tbCtrlPanelCommunicationGroupBox.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tbCtrlPanelCommunicationGroupBox.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(97)))), ((int)(((byte)(156)))));
            this.tbCtrlPanelCommunicationGroupBox.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right)
                        | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tbCtrlPanelCommunicationGroupBox.Style.GradientAngle = 90;
            this.tbCtrlPanelCommunicationGroupBox.TabIndex = 12;
            this.tbCtrlPanelCommunicationGroupBox.TabItem = this.tbpCommunicationGroupBox;
            // 
            // tbpanelCommunicationGroupBox
            // 
            this.tbpanelCommunicationGroupBox.AutoScroll = true;
            this.tbpanelCommunicationGroupBox.BackgroundStyle.BackColor = System.Drawing.Color.White;
            this.tbpanelCommunicationGroupBox.BackgroundStyle.BorderBottomWidth = 1;
            this.tbpanelCommunicationGroupBox.BackgroundStyle.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(157)))), ((int)(((byte)(185)))));
            this.tbpanelCommunicationGroupBox.BackgroundStyle.BorderLeftWidth = 1;
            this.tbpanelCommunicationGroupBox.BackgroundStyle.BorderRightWidth = 1;
            this.tbpanelCommunicationGroupBox.BackgroundStyle.BorderTopWidth = 1;
            this.tbpanelCommunicationGroupBox.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.tbpanelCommunicationGroupBox.BackgroundStyle.PaddingBottom = 1;
            this.tbpanelCommunicationGroupBox.BackgroundStyle.PaddingLeft = 1;
            this.tbpanelCommunicationGroupBox.BackgroundStyle.PaddingRight = 1;
            this.tbpanelCommunicationGroupBox.BackgroundStyle.PaddingTop = 1;
            this.tbpanelCommunicationGroupBox.ContainerControlProcessDialogKey = true;
            this.tbpanelCommunicationGroupBox.Controls.Add(this.cmbPort1);
            this.tbpanelCommunicationGroupBox.Controls.Add(this.cmbPort2);
            this.tbpanelCommunicationGroupBox.Controls.Add(this.chkClearDRsForSlaveAddress);
            this.tbpanelCommunicationGroupBox.Controls.Add(this.btnConfigurePort1);
            this.tbpanelCommunicationGroupBox.Controls.Add(this.btnConfigurePort2);
            this.tbpanelCommunicationGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbpanelCommunicationGroupBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbpanelCommunicationGroupBox.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer48,
            this.labelItem41,
            this.labelItem42,
            this.lblPort1Header,
            this.port1Container1,
            this.port1Container2,
            this.port1Container3,
            this.port1Container4,
            this.labelItem23,
            this.lblPort2Header,
            this.port2Container1,
            this.port2Container2,
            this.port2Container3,
            this.port2Container4,
            this.labelItem27,
            this.lblCommunicationOptions,
            this.itemContainerClearD8100});
            this.tbpanelCommunicationGroupBox.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.tbpanelCommunicationGroupBox.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.tbpanelCommunicationGroupBox.Location = new System.Drawing.Point(1, 1);
            this.tbpanelCommunicationGroupBox.Name = "tbpanelCommunicationGroupBox";
            this.tbpanelCommunicationGroupBox.Size = new System.Drawing.Size(524, 487);
            this.tbpanelCommunicationGroupBox.TabIndex = 1;
            this.tbpanelCommunicationGroupBox.Text = "itemPanel7";
            // 
            // cmbPort1
            // 
            this.cmbPort1.DisplayMember = "Text";
            this.cmbPort1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbPort1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPort1.FormattingEnabled = true;
            this.cmbPort1.ItemHeight = 15;
            this.cmbPort1.Location = new System.Drawing.Point(3, 94);
            this.cmbPort1.Name = "cmbPort1";
            this.cmbPort1.Size = new System.Drawing.Size(180, 21);
            this.cmbPort1.TabIndex = 0;
            // 
            // cmbPort2
            // 
            this.cmbPort2.DisplayMember = "Text";
            this.cmbPort2.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbPort2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPort2.FormattingEnabled = true;
            this.cmbPort2.ItemHeight = 15;
            this.cmbPort2.Location = new System.Drawing.Point(3, 211);
            this.cmbPort2.Name = "cmbPort2";
            this.cmbPort2.Size = new System.Drawing.Size(180, 21);
            this.cmbPort2.TabIndex = 2;
            // 
            // chkClearDRsForSlaveAddress
            // 
            this.chkClearDRsForSlaveAddress.AutoSize = true;
            this.chkClearDRsForSlaveAddress.BackColor = System.Drawing.SystemColors.Window;
            this.chkClearDRsForSlaveAddress.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkClearDRsForSlaveAddress.Location = new System.Drawing.Point(3, 328);
            this.chkClearDRsForSlaveAddress.Name = "chkClearDRsForSlaveAddress";
            this.chkClearDRsForSlaveAddress.Size = new System.Drawing.Size(454, 17);
            this.chkClearDRsForSlaveAddress.TabIndex = 35;
            this.chkClearDRsForSlaveAddress.Tag = "TXT=CLEAR_DR_FOR_SLAVE_ADDRESS_LONG;";
            this.chkClearDRsForSlaveAddress.Text = "Clear slave numbers in D8100 and D8040 to D8044 when the program is downloaded";
            // 
            // btnConfigurePort1
            // 
            this.btnConfigurePort1.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnConfigurePort1.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.btnConfigurePort1.Location = new System.Drawing.Point(216, 94);
            this.btnConfigurePort1.Name = "btnConfigurePort1";
            this.btnConfigurePort1.Size = new System.Drawing.Size(85, 21);
            this.btnConfigurePort1.TabIndex = 1;
            this.btnConfigurePort1.Tag = "TXT=CONFIGURE_0;";
            this.btnConfigurePort1.Text = "Configure";
            // 
            // btnConfigurePort2
            // 
            this.btnConfigurePort2.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnConfigurePort2.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.btnConfigurePort2.Location = new System.Drawing.Point(216, 211);
            this.btnConfigurePort2.Name = "btnConfigurePort2";
            this.btnConfigurePort2.Size = new System.Drawing.Size(85, 21);
            this.btnConfigurePort2.TabIndex = 3;
            this.btnConfigurePort2.Tag = "TXT=CONFIGURE_0;";
            this.btnConfigurePort2.Text = "Configure";
            // 
            // itemContainer48
            // 
            this.itemContainer48.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer48.Name = "itemContainer48";
            this.itemContainer48.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem40});
            // 
            // labelItem40
            // 
            this.labelItem40.Name = "labelItem40";
            this.labelItem40.Tag = "TXT=IDS_CONFIGURE_COMM_PORTS;";
            this.labelItem40.Text = "Configure the communication ports.";
            // 
            // labelItem41
            // 
            this.labelItem41.Name = "labelItem41";
            // 
            // labelItem42
            // 
            this.labelItem42.BackColor = System.Drawing.Color.LightSteelBlue;
            this.labelItem42.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelItem42.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.labelItem42.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelItem42.Name = "labelItem42";
            this.labelItem42.PaddingBottom = 1;
            this.labelItem42.PaddingLeft = 1;
            this.labelItem42.PaddingRight = 1;
            this.labelItem42.PaddingTop = 1;
            this.labelItem42.SingleLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
            this.labelItem42.Tag = "TXT=COMMUNICATION_PORTS_1;";
            this.labelItem42.Text = "Communication Ports";
            // 
            // lblPort1Header
            // 
            this.lblPort1Header.BackColor = System.Drawing.Color.LightSteelBlue;
            this.lblPort1Header.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.lblPort1Header.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.lblPort1Header.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblPort1Header.Name = "lblPort1Header";
            this.lblPort1Header.PaddingBottom = 1;
            this.lblPort1Header.PaddingLeft = 1;
            this.lblPort1Header.PaddingRight = 1;
            this.lblPort1Header.PaddingTop = 1;
            this.lblPort1Header.SingleLineColor = System.Drawing.Color.Silver;
            this.lblPort1Header.Tag = "TXT=PORT_1_0;";
            this.lblPort1Header.Text = "Port 1";
            // 
            // port1Container1
            // 
            this.port1Container1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.port1Container1.Name = "port1Container1";
            this.port1Container1.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.controlContainerItem14,
            this.labelItem9,
            this.btnConfigurePort1Container});
            // 
            // controlContainerItem14
            // 
            this.controlContainerItem14.AllowItemResize = true;
            this.controlContainerItem14.Control = this.cmbPort1;
            this.controlContainerItem14.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem14.Name = "controlContainerItem14";
            this.controlContainerItem14.Text = "controlContainerItem14";
            // 
            // labelItem9
            // 
            this.labelItem9.Name = "labelItem9";
            this.labelItem9.Text = "     ";
            // 
            // btnConfigurePort1Container
            // 
            this.btnConfigurePort1Container.AllowItemResize = true;
            this.btnConfigurePort1Container.Control = this.btnConfigurePort1;
            this.btnConfigurePort1Container.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.btnConfigurePort1Container.Name = "btnConfigurePort1Container";
            this.btnConfigurePort1Container.Text = "controlContainerItem3";
            // 
            // port1Container2
            // 
            this.port1Container2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.port1Container2.Name = "port1Container2";
            this.port1Container2.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.lblCommParametersPort1,
            this.lblCommParametersDataPort1});
            // 
            // lblCommParametersPort1
            // 
            this.lblCommParametersPort1.Name = "lblCommParametersPort1";
            this.lblCommParametersPort1.Tag = "TXT=COMMUNICATION_PARAMETERS_0;";
            this.lblCommParametersPort1.Text = "Communication Parameters";
            this.lblCommParametersPort1.Width = 160;
            // 
            // lblCommParametersDataPort1
            // 
            this.lblCommParametersDataPort1.BackColor = System.Drawing.Color.White;
            this.lblCommParametersDataPort1.BorderType = DevComponents.DotNetBar.eBorderType.LineInset;
            this.lblCommParametersDataPort1.Name = "lblCommParametersDataPort1";
            this.lblCommParametersDataPort1.TextAlignment = System.Drawing.StringAlignment.Center;
            this.lblCommParametersDataPort1.Width = 150;
            // 
            // port1Container3
            // 
            this.port1Container3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.port1Container3.Name = "port1Container3";
            this.port1Container3.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.lblModeInputPort1,
            this.lblModeInputDataPort1});
            // 
            // lblModeInputPort1
            // 
            this.lblModeInputPort1.Name = "lblModeInputPort1";
            this.lblModeInputPort1.Tag = "TXT=IDS_MODE_SELECT_INPUT;";
            this.lblModeInputPort1.Text = "Mode Selection Input";
            this.lblModeInputPort1.Width = 160;
            // 
            // lblModeInputDataPort1
            // 
            this.lblModeInputDataPort1.BackColor = System.Drawing.Color.White;
            this.lblModeInputDataPort1.BorderType = DevComponents.DotNetBar.eBorderType.LineInset;
            this.lblModeInputDataPort1.Name = "lblModeInputDataPort1";
            this.lblModeInputDataPort1.TextAlignment = System.Drawing.StringAlignment.Center;
            this.lblModeInputDataPort1.Width = 150;
            // 
            // port1Container4
            // 
            this.port1Container4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.port1Container4.Name = "port1Container4";
            this.port1Container4.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.lblDeviceNoPort1,
            this.lblDeviceNoDataPort1});
            // 
            // lblDeviceNoPort1
            // 
            this.lblDeviceNoPort1.Name = "lblDeviceNoPort1";
            this.lblDeviceNoPort1.Tag = "TXT=DEVICE_NUMBER_2;";
            this.lblDeviceNoPort1.Text = "Device Number";
            this.lblDeviceNoPort1.Width = 160;
            // 
            // lblDeviceNoDataPort1
            // 
            this.lblDeviceNoDataPort1.BackColor = System.Drawing.Color.White;
            this.lblDeviceNoDataPort1.BorderType = DevComponents.DotNetBar.eBorderType.LineInset;
            this.lblDeviceNoDataPort1.Name = "lblDeviceNoDataPort1";
            this.lblDeviceNoDataPort1.TextAlignment = System.Drawing.StringAlignment.Center;
            this.lblDeviceNoDataPort1.Width = 150;
            // 
            // labelItem23
            // 
            this.labelItem23.Name = "labelItem23";
            // 
            // lblPort2Header
            // 
            this.lblPort2Header.BackColor = System.Drawing.Color.LightSteelBlue;
            this.lblPort2Header.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.lblPort2Header.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.lblPort2Header.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblPort2Header.Name = "lblPort2Header";
            this.lblPort2Header.PaddingBottom = 1;
            this.lblPort2Header.PaddingLeft = 1;
            this.lblPort2Header.PaddingRight = 1;
            this.lblPort2Header.PaddingTop = 1;
            this.lblPort2Header.SingleLineColor = System.Drawing.Color.Silver;
            this.lblPort2Header.Tag = "TXT=PORT_2_0;";
            this.lblPort2Header.Text = "Port 2";
            // 
            // port2Container1
            // 
            this.port2Container1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.port2Container1.Name = "port2Container1";
            this.port2Container1.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.controlContainerItem15,
            this.labelItem26,
            this.btnConfigurePort2Container});
            // 
            // controlContainerItem15
            // 
            this.controlContainerItem15.AllowItemResize = true;
            this.controlContainerItem15.Control = this.cmbPort2;
            this.controlContainerItem15.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem15.Name = "controlContainerItem15";
            this.controlContainerItem15.Text = "controlContainerItem15";
            // 
            // labelItem26
            // 
            this.labelItem26.Name = "labelItem26";
            this.labelItem26.Text = "     ";
            // 
            // btnConfigurePort2Container
            // 
            this.btnConfigurePort2Container.AllowItemResize = true;
            this.btnConfigurePort2Container.Control = this.btnConfigurePort2;
            this.btnConfigurePort2Container.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.btnConfigurePort2Container.Name = "btnConfigurePort2Container";
            this.btnConfigurePort2Container.Text = "controlContainerItem3";
            // 
            // port2Container2
            // 
            this.port2Container2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.port2Container2.Name = "port2Container2";
            this.port2Container2.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.lblCommParametersPort2,
            this.lblCommParametersDataPort2});
            // 
            // lblCommParametersPort2
            // 
            this.lblCommParametersPort2.Name = "lblCommParametersPort2";
            this.lblCommParametersPort2.Tag = "TXT=COMMUNICATION_PARAMETERS_0;";
            this.lblCommParametersPort2.Text = "Communication Parameters";
            this.lblCommParametersPort2.Width = 160;
            // 
            // lblCommParametersDataPort2
            // 
            this.lblCommParametersDataPort2.BorderType = DevComponents.DotNetBar.eBorderType.LineInset;
            this.lblCommParametersDataPort2.Name = "lblCommParametersDataPort2";
            this.lblCommParametersDataPort2.TextAlignment = System.Drawing.StringAlignment.Center;
            this.lblCommParametersDataPort2.Width = 150;
            // 
            // port2Container3
            // 
            this.port2Container3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.port2Container3.Name = "port2Container3";
            this.port2Container3.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.lblModeInputPort2,
            this.lblModeInputDataPort2});
            // 
            // lblModeInputPort2
            // 
            this.lblModeInputPort2.Name = "lblModeInputPort2";
            this.lblModeInputPort2.Tag = "TXT=IDS_MODE_SELECT_INPUT;";
            this.lblModeInputPort2.Text = "Mode Selection Input";
            this.lblModeInputPort2.Width = 160;
            // 
            // lblModeInputDataPort2
            // 
            this.lblModeInputDataPort2.BorderType = DevComponents.DotNetBar.eBorderType.LineInset;
            this.lblModeInputDataPort2.Name = "lblModeInputDataPort2";
            this.lblModeInputDataPort2.TextAlignment = System.Drawing.StringAlignment.Center;
            this.lblModeInputDataPort2.Width = 150;
            // 
            // port2Container4
            // 
            this.port2Container4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.port2Container4.Name = "port2Container4";
            this.port2Container4.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.lblDeviceNoPort2,
            this.lblDeviceNoDataPort2});
            // 
            // lblDeviceNoPort2
            // 
            this.lblDeviceNoPort2.Name = "lblDeviceNoPort2";
            this.lblDeviceNoPort2.Tag = "TXT=DEVICE_NUMBER_2;";
            this.lblDeviceNoPort2.Text = "Device Number";
            this.lblDeviceNoPort2.Width = 160;
            // 
            // lblDeviceNoDataPort2
            // 
            this.lblDeviceNoDataPort2.BorderType = DevComponents.DotNetBar.eBorderType.LineInset;
            this.lblDeviceNoDataPort2.Name = "lblDeviceNoDataPort2";
            this.lblDeviceNoDataPort2.TextAlignment = System.Drawing.StringAlignment.Center;
            this.lblDeviceNoDataPort2.Width = 150;
            // 
            // labelItem27
            // 
            this.labelItem27.Name = "labelItem27";
            this.labelItem27.Text = "     ";
            // 
            // lblCommunicationOptions
            // 
            this.lblCommunicationOptions.BackColor = System.Drawing.Color.LightSteelBlue;
            this.lblCommunicationOptions.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.lblCommunicationOptions.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.lblCommunicationOptions.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblCommunicationOptions.Name = "lblCommunicationOptions";
            this.lblCommunicationOptions.PaddingBottom = 1;
            this.lblCommunicationOptions.PaddingLeft = 1;
            this.lblCommunicationOptions.PaddingRight = 1;
            this.lblCommunicationOptions.PaddingTop = 1;
            this.lblCommunicationOptions.SingleLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
            this.lblCommunicationOptions.Tag = "TXT=COMMUNICATION_OPTION;";
            this.lblCommunicationOptions.Text = "Communication Option";
            // 
            // itemContainerClearD8100
            // 
            this.itemContainerClearD8100.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainerClearD8100.Name = "itemContainerClearD8100";
            this.itemContainerClearD8100.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.controlContainerItem8});
            // 
            // controlContainerItem8
            // 
            this.controlContainerItem8.AllowItemResize = false;
            this.controlContainerItem8.Control = this.chkClearDRsForSlaveAddress;
            this.controlContainerItem8.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem8.Name = "controlContainerItem8";
            // 
            // tbpCommunicationGroupBox
            // 
            this.tbpCommunicationGroupBox.AttachedControl = this.tbCtrlPanelCommunicationGroupBox;
            this.tbpCommunicationGroupBox.Name = "tbpCommunicationGroupBox";
            this.tbpCommunicationGroupBox.Text = "Communication";
            // 
            // tbCtrlPanelSpecialInputs
            // 
            this.tbCtrlPanelSpecialInputs.Controls.Add(this.tbpanelSpecialInput);
            this.tbCtrlPanelSpecialInputs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbCtrlPanelSpecialInputs.Location = new System.Drawing.Point(0, 26);
            this.tbCtrlPanelSpecialInputs.Name = "tbCtrlPanelSpecialInputs";
            this.tbCtrlPanelSpecialInputs.Padding = new System.Windows.Forms.Padding(1);
            this.tbCtrlPanelSpecialInputs.Size = new System.Drawing.Size(526, 489);
            this.tbCtrlPanelSpecialInputs.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(179)))), ((int)(((byte)(231)))));
            this.tbCtrlPanelSpecialInputs.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(237)))), ((int)(((byte)(254)))));
            this.tbCtrlPanelSpecialInputs.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tbCtrlPanelSpecialInputs.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(97)))), ((int)(((byte)(156)))));
            this.tbCtrlPanelSpecialInputs.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right)
                        | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tbCtrlPanelSpecialInputs.Style.GradientAngle = 90;
            this.tbCtrlPanelSpecialInputs.TabIndex = 11;
            this.tbCtrlPanelSpecialInputs.TabItem = this.tbpSpecialInput;
            // 
            // tbpanelSpecialInput
            // 
            this.tbpanelSpecialInput.AutoScroll = true;
            this.tbpanelSpecialInput.BackgroundStyle.BackColor = System.Drawing.Color.White;
            this.tbpanelSpecialInput.BackgroundStyle.BorderBottomWidth = 1;
            this.tbpanelSpecialInput.BackgroundStyle.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(157)))), ((int)(((byte)(185)))));
            this.tbpanelSpecialInput.BackgroundStyle.BorderLeftWidth = 1;
            this.tbpanelSpecialInput.BackgroundStyle.BorderRightWidth = 1;
            this.tbpanelSpecialInput.BackgroundStyle.BorderTopWidth = 1;
            this.tbpanelSpecialInput.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.tbpanelSpecialInput.BackgroundStyle.PaddingBottom = 1;
            this.tbpanelSpecialInput.BackgroundStyle.PaddingLeft = 1;
            this.tbpanelSpecialInput.BackgroundStyle.PaddingRight = 1;
            this.tbpanelSpecialInput.BackgroundStyle.PaddingTop = 1;
            this.tbpanelSpecialInput.ContainerControlProcessDialogKey = true;
            this.tbpanelSpecialInput.Controls.Add(this.cmbGroup1);
            this.tbpanelSpecialInput.Controls.Add(this.cmbGroup2);
            this.tbpanelSpecialInput.Controls.Add(this.cmbGroup3);
            this.tbpanelSpecialInput.Controls.Add(this.cmbGroup4);
            this.tbpanelSpecialInput.Controls.Add(this.cmbInputFilterGroup1);
            this.tbpanelSpecialInput.Controls.Add(this.cmbInputFilterGroup2);
            this.tbpanelSpecialInput.Controls.Add(this.cmbInputFilterGroup3);
            this.tbpanelSpecialInput.Controls.Add(this.cmbInputFilterGroup4);
            this.tbpanelSpecialInput.Controls.Add(this.chkUserTimerInterrupt);
            this.tbpanelSpecialInput.Controls.Add(this.btnChangeGroup1);
            this.tbpanelSpecialInput.Controls.Add(this.btnChangeGroup2);
            this.tbpanelSpecialInput.Controls.Add(this.btnChangeGroup3);
            this.tbpanelSpecialInput.Controls.Add(this.btnChangeGroup4);
            this.tbpanelSpecialInput.Controls.Add(this.nudTimerInterval);
            this.tbpanelSpecialInput.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbpanelSpecialInput.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbpanelSpecialInput.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem83,
            this.itemContainer84,
            this.labelItem84,
            this.labelItem85,
            this.itemContainer85,
            this.itemContainer86,
            this.itemContainer87,
            this.itemContainer88,
            this.labelItem86,
            this.labelItem87,
            this.itemContainer89,
            this.itemContainer91,
            this.itemContainer92,
            this.itemContainer93,
            this.labelItem88,
            this.lblTimerInterruptHeader,
            this.itemContainer94,
            this.itemContainer95});
            this.tbpanelSpecialInput.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.tbpanelSpecialInput.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.tbpanelSpecialInput.Location = new System.Drawing.Point(1, 1);
            this.tbpanelSpecialInput.Name = "tbpanelSpecialInput";
            this.tbpanelSpecialInput.Padding = new System.Windows.Forms.Padding(5);
            this.tbpanelSpecialInput.Size = new System.Drawing.Size(524, 487);
            this.tbpanelSpecialInput.TabIndex = 4;
            this.tbpanelSpecialInput.Text = "Special Inputs";
            // 
            // cmbGroup1
            // 
            this.cmbGroup1.DisplayMember = "Text";
            this.cmbGroup1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbGroup1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGroup1.FormattingEnabled = true;
            this.cmbGroup1.ItemHeight = 15;
            this.cmbGroup1.Location = new System.Drawing.Point(129, 99);
            this.cmbGroup1.Name = "cmbGroup1";
            this.cmbGroup1.Size = new System.Drawing.Size(300, 21);
            this.cmbGroup1.TabIndex = 0;
            // 
            // cmbGroup2
            // 
            this.cmbGroup2.DisplayMember = "Text";
            this.cmbGroup2.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbGroup2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGroup2.FormattingEnabled = true;
            this.cmbGroup2.ItemHeight = 15;
            this.cmbGroup2.Location = new System.Drawing.Point(129, 123);
            this.cmbGroup2.Name = "cmbGroup2";
            this.cmbGroup2.Size = new System.Drawing.Size(300, 21);
            this.cmbGroup2.TabIndex = 2;
            // 
            // cmbGroup3
            // 
            this.cmbGroup3.DisplayMember = "Text";
            this.cmbGroup3.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbGroup3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGroup3.FormattingEnabled = true;
            this.cmbGroup3.ItemHeight = 15;
            this.cmbGroup3.Location = new System.Drawing.Point(129, 147);
            this.cmbGroup3.Name = "cmbGroup3";
            this.cmbGroup3.Size = new System.Drawing.Size(300, 21);
            this.cmbGroup3.TabIndex = 4;
            // 
            // cmbGroup4
            // 
            this.cmbGroup4.DisplayMember = "Text";
            this.cmbGroup4.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbGroup4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGroup4.FormattingEnabled = true;
            this.cmbGroup4.ItemHeight = 15;
            this.cmbGroup4.Location = new System.Drawing.Point(129, 171);
            this.cmbGroup4.Name = "cmbGroup4";
            this.cmbGroup4.Size = new System.Drawing.Size(300, 21);
            this.cmbGroup4.TabIndex = 6;
            // 
            // cmbInputFilterGroup1
            // 
            this.cmbInputFilterGroup1.DisplayMember = "Text";
            this.cmbInputFilterGroup1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbInputFilterGroup1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbInputFilterGroup1.FormattingEnabled = true;
            this.cmbInputFilterGroup1.ItemHeight = 15;
            this.cmbInputFilterGroup1.Location = new System.Drawing.Point(129, 231);
            this.cmbInputFilterGroup1.Name = "cmbInputFilterGroup1";
            this.cmbInputFilterGroup1.Size = new System.Drawing.Size(120, 21);
            this.cmbInputFilterGroup1.TabIndex = 8;
            // 
            // cmbInputFilterGroup2
            // 
            this.cmbInputFilterGroup2.DisplayMember = "Text";
            this.cmbInputFilterGroup2.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbInputFilterGroup2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbInputFilterGroup2.FormattingEnabled = true;
            this.cmbInputFilterGroup2.ItemHeight = 15;
            this.cmbInputFilterGroup2.Location = new System.Drawing.Point(129, 255);
            this.cmbInputFilterGroup2.Name = "cmbInputFilterGroup2";
            this.cmbInputFilterGroup2.Size = new System.Drawing.Size(120, 21);
            this.cmbInputFilterGroup2.TabIndex = 9;
            // 
            // cmbInputFilterGroup3
            // 
            this.cmbInputFilterGroup3.DisplayMember = "Text";
            this.cmbInputFilterGroup3.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbInputFilterGroup3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbInputFilterGroup3.FormattingEnabled = true;
            this.cmbInputFilterGroup3.ItemHeight = 15;
            this.cmbInputFilterGroup3.Location = new System.Drawing.Point(129, 279);
            this.cmbInputFilterGroup3.Name = "cmbInputFilterGroup3";
            this.cmbInputFilterGroup3.Size = new System.Drawing.Size(120, 21);
            this.cmbInputFilterGroup3.TabIndex = 10;
            // 
            // cmbInputFilterGroup4
            // 
            this.cmbInputFilterGroup4.DisplayMember = "Text";
            this.cmbInputFilterGroup4.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbInputFilterGroup4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbInputFilterGroup4.FormattingEnabled = true;
            this.cmbInputFilterGroup4.ItemHeight = 15;
            this.cmbInputFilterGroup4.Location = new System.Drawing.Point(129, 303);
            this.cmbInputFilterGroup4.Name = "cmbInputFilterGroup4";
            this.cmbInputFilterGroup4.Size = new System.Drawing.Size(120, 21);
            this.cmbInputFilterGroup4.TabIndex = 11;
            // 
            // chkUserTimerInterrupt
            // 
            this.chkUserTimerInterrupt.AutoSize = true;
            this.chkUserTimerInterrupt.BackColor = System.Drawing.SystemColors.Window;
            this.chkUserTimerInterrupt.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkUserTimerInterrupt.Location = new System.Drawing.Point(3, 363);
            this.chkUserTimerInterrupt.Name = "chkUserTimerInterrupt";
            this.chkUserTimerInterrupt.Size = new System.Drawing.Size(125, 17);
            this.chkUserTimerInterrupt.TabIndex = 12;
            this.chkUserTimerInterrupt.Tag = "TXT=USER_TIMER_INTERRUPT_0;";
            this.chkUserTimerInterrupt.Text = "Use Timer Interrupt";
            // 
            // btnChangeGroup1
            // 
            this.btnChangeGroup1.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnChangeGroup1.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.btnChangeGroup1.Location = new System.Drawing.Point(434, 99);
            this.btnChangeGroup1.Name = "btnChangeGroup1";
            this.btnChangeGroup1.Size = new System.Drawing.Size(85, 21);
            this.btnChangeGroup1.TabIndex = 1;
            this.btnChangeGroup1.Tag = "TXT=CONFIGURE_0;";
            this.btnChangeGroup1.Text = "Configure";
            // 
            // btnChangeGroup2
            // 
            this.btnChangeGroup2.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnChangeGroup2.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.btnChangeGroup2.Location = new System.Drawing.Point(434, 123);
            this.btnChangeGroup2.Name = "btnChangeGroup2";
            this.btnChangeGroup2.Size = new System.Drawing.Size(85, 21);
            this.btnChangeGroup2.TabIndex = 3;
            this.btnChangeGroup2.Tag = "TXT=CONFIGURE_0;";
            this.btnChangeGroup2.Text = "Configure";
            // 
            // btnChangeGroup3
            // 
            this.btnChangeGroup3.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnChangeGroup3.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.btnChangeGroup3.Location = new System.Drawing.Point(434, 147);
            this.btnChangeGroup3.Name = "btnChangeGroup3";
            this.btnChangeGroup3.Size = new System.Drawing.Size(85, 21);
            this.btnChangeGroup3.TabIndex = 5;
            this.btnChangeGroup3.Tag = "TXT=CONFIGURE_0;";
            this.btnChangeGroup3.Text = "Configure";
            // 
            // btnChangeGroup4
            // 
            this.btnChangeGroup4.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnChangeGroup4.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.btnChangeGroup4.Location = new System.Drawing.Point(434, 171);
            this.btnChangeGroup4.Name = "btnChangeGroup4";
            this.btnChangeGroup4.Size = new System.Drawing.Size(85, 21);
            this.btnChangeGroup4.TabIndex = 7;
            this.btnChangeGroup4.Tag = "TXT=CONFIGURE_0;";
            this.btnChangeGroup4.Text = "Configure";
            // 
            // nudTimerInterval
            // 
            this.nudTimerInterval.BackgroundStyle.Class = "DateTimeInputBackground";
            this.nudTimerInterval.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.nudTimerInterval.Location = new System.Drawing.Point(171, 384);
            this.nudTimerInterval.MaxValue = 140;
            this.nudTimerInterval.MinValue = 10;
            this.nudTimerInterval.Name = "nudTimerInterval";
            this.nudTimerInterval.ShowUpDown = true;
            this.nudTimerInterval.Size = new System.Drawing.Size(80, 21);
            this.nudTimerInterval.TabIndex = 13;
            this.nudTimerInterval.Value = 10;
            // 
            // labelItem83
            // 
            this.labelItem83.Name = "labelItem83";
            this.labelItem83.Tag = "TXT=IDS_CONFIGURE_SPECIAL_INPUTS;";
            this.labelItem83.Text = "Configure the special inputs, input filters, and timer interrupt.";
            // 
            // itemContainer84
            // 
            this.itemContainer84.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer84.Name = "itemContainer84";
            // 
            // labelItem84
            // 
            this.labelItem84.Name = "labelItem84";
            // 
            // labelItem85
            // 
            this.labelItem85.BackColor = System.Drawing.Color.LightSteelBlue;
            this.labelItem85.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelItem85.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.labelItem85.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelItem85.Name = "labelItem85";
            this.labelItem85.PaddingBottom = 1;
            this.labelItem85.PaddingLeft = 1;
            this.labelItem85.PaddingRight = 1;
            this.labelItem85.PaddingTop = 1;
            this.labelItem85.SingleLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
            this.labelItem85.Tag = "TXT=SPECIAL_INPUT_0;";
            this.labelItem85.Text = "Special Inputs";
            // 
            // itemContainer85
            // 
            this.itemContainer85.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer85.Name = "itemContainer85";
            this.itemContainer85.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.grpBoxGroup1,
            this.controlContainerItem38,
            this.controlContainerItem50});
            // 
            // grpBoxGroup1
            // 
            this.grpBoxGroup1.Name = "grpBoxGroup1";
            this.grpBoxGroup1.Tag = "TXT=GROUP1_I0_2;";
            this.grpBoxGroup1.Text = "Group 1 (I0 - I2):";
            this.grpBoxGroup1.Width = 125;
            // 
            // controlContainerItem38
            // 
            this.controlContainerItem38.AllowItemResize = true;
            this.controlContainerItem38.Control = this.cmbGroup1;
            this.controlContainerItem38.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem38.Name = "controlContainerItem38";
            this.controlContainerItem38.Text = "controlContainerItem38";
            // 
            // controlContainerItem50
            // 
            this.controlContainerItem50.AllowItemResize = false;
            this.controlContainerItem50.Control = this.btnChangeGroup1;
            this.controlContainerItem50.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem50.Name = "controlContainerItem50";
            // 
            // itemContainer86
            // 
            this.itemContainer86.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer86.Name = "itemContainer86";
            this.itemContainer86.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.grpBoxGroup2,
            this.controlContainerItem39,
            this.controlContainerItem45});
            // 
            // grpBoxGroup2
            // 
            this.grpBoxGroup2.Name = "grpBoxGroup2";
            this.grpBoxGroup2.Tag = "TXT=GROUP2_I3;";
            this.grpBoxGroup2.Text = "Group 2 (I3):";
            this.grpBoxGroup2.Width = 125;
            // 
            // controlContainerItem39
            // 
            this.controlContainerItem39.AllowItemResize = true;
            this.controlContainerItem39.Control = this.cmbGroup2;
            this.controlContainerItem39.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem39.Name = "controlContainerItem39";
            this.controlContainerItem39.Text = "controlContainerItem39";
            // 
            // controlContainerItem45
            // 
            this.controlContainerItem45.AllowItemResize = false;
            this.controlContainerItem45.Control = this.btnChangeGroup2;
            this.controlContainerItem45.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem45.Name = "controlContainerItem45";
            // 
            // itemContainer87
            // 
            this.itemContainer87.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer87.Name = "itemContainer87";
            this.itemContainer87.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.grpBoxGroup3,
            this.controlContainerItem43,
            this.controlContainerItem48});
            // 
            // grpBoxGroup3
            // 
            this.grpBoxGroup3.Name = "grpBoxGroup3";
            this.grpBoxGroup3.Tag = "TXT=GROUP3_I4;";
            this.grpBoxGroup3.Text = "Group 3 (I4):";
            this.grpBoxGroup3.Width = 125;
            // 
            // controlContainerItem43
            // 
            this.controlContainerItem43.AllowItemResize = true;
            this.controlContainerItem43.Control = this.cmbGroup3;
            this.controlContainerItem43.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem43.Name = "controlContainerItem43";
            this.controlContainerItem43.Text = "controlContainerItem43";
            // 
            // controlContainerItem48
            // 
            this.controlContainerItem48.AllowItemResize = false;
            this.controlContainerItem48.Control = this.btnChangeGroup3;
            this.controlContainerItem48.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem48.Name = "controlContainerItem48";
            // 
            // itemContainer88
            // 
            this.itemContainer88.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer88.Name = "itemContainer88";
            this.itemContainer88.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.grpBoxGroup4,
            this.controlContainerItem44,
            this.controlContainerItem37});
            // 
            // grpBoxGroup4
            // 
            this.grpBoxGroup4.Name = "grpBoxGroup4";
            this.grpBoxGroup4.Tag = "TXT=GROUP4_I5_7;";
            this.grpBoxGroup4.Text = "Group 4 (I5 - I7):";
            this.grpBoxGroup4.Width = 125;
            // 
            // controlContainerItem44
            // 
            this.controlContainerItem44.AllowItemResize = true;
            this.controlContainerItem44.Control = this.cmbGroup4;
            this.controlContainerItem44.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem44.Name = "controlContainerItem44";
            this.controlContainerItem44.Text = "controlContainerItem44";
            // 
            // controlContainerItem37
            // 
            this.controlContainerItem37.AllowItemResize = false;
            this.controlContainerItem37.Control = this.btnChangeGroup4;
            this.controlContainerItem37.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem37.Name = "controlContainerItem37";
            // 
            // labelItem86
            // 
            this.labelItem86.Name = "labelItem86";
            // 
            // labelItem87
            // 
            this.labelItem87.BackColor = System.Drawing.Color.LightSteelBlue;
            this.labelItem87.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelItem87.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.labelItem87.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelItem87.Name = "labelItem87";
            this.labelItem87.PaddingBottom = 1;
            this.labelItem87.PaddingLeft = 1;
            this.labelItem87.PaddingRight = 1;
            this.labelItem87.PaddingTop = 1;
            this.labelItem87.SingleLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
            this.labelItem87.Tag = "TXT=IDS_INPUT_FILTERS;";
            this.labelItem87.Text = "Input Filters";
            // 
            // itemContainer89
            // 
            this.itemContainer89.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer89.Name = "itemContainer89";
        }

		#endregion
	}
}
