namespace WindLDR.DialogManager
{
    partial class FASFC4ADialog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        #region Designer Generated Code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WindLDR.DialogManager.FASFC4ADialog));
            this.btnDialogCancel = new DevComponents.DotNetBar.ButtonX();
            this.btnDialogOK = new DevComponents.DotNetBar.ButtonX();
            this.btnDefault = new DevComponents.DotNetBar.ButtonX();
            this.tbcBaseDialog = new DevComponents.DotNetBar.TabControl();
            this.tbCtrlPanelRunStop = new DevComponents.DotNetBar.TabControlPanel();
            this.tbpanelRunStop = new DevComponents.DotNetBar.ItemPanel();
            this.btnResetInput = new DevComponents.DotNetBar.ButtonX();
            this.btnStopInput = new DevComponents.DotNetBar.ButtonX();
            this.txtResetInput = new WLRNV4CommonDialog.Controls.TagControlLib.TagTextBox();
            this.txtStopInput = new WLRNV4CommonDialog.Controls.TagControlLib.TagTextBox();
            this.chkBoxUseStopInput = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkBoxUseResetInput = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.rBtnRun = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.rbtnStop = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.itemContainer51 = new DevComponents.DotNetBar.ItemContainer();
            this.labelItem49 = new DevComponents.DotNetBar.LabelItem();
            this.labelItem51 = new DevComponents.DotNetBar.LabelItem();
            this.labelItem52 = new DevComponents.DotNetBar.LabelItem();
            this.contrUseStopInput = new DevComponents.DotNetBar.ItemContainer();
            this.useStopInputContainer = new DevComponents.DotNetBar.ControlContainerItem();
            this.labelItem56 = new DevComponents.DotNetBar.LabelItem();
            this.contrUseResetInput = new DevComponents.DotNetBar.ItemContainer();
            this.useResetInputContainer = new DevComponents.DotNetBar.ControlContainerItem();
            this.labelItem57 = new DevComponents.DotNetBar.LabelItem();
            this.labelItem53 = new DevComponents.DotNetBar.LabelItem();
            this.labelItem55 = new DevComponents.DotNetBar.LabelItem();
            this.contrMemoryBackupError = new DevComponents.DotNetBar.ItemContainer();
            this.rBtnRunContainer = new DevComponents.DotNetBar.ControlContainerItem();
            this.rBtnStopContainer = new DevComponents.DotNetBar.ControlContainerItem();
            this.tbpRunStop = new DevComponents.DotNetBar.TabItem(this.components);
            this.tbCtrlPanelKeep = new DevComponents.DotNetBar.TabControlPanel();
            this.itemPanel8 = new DevComponents.DotNetBar.ItemPanel();
            this.groupPanel2 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.rBtnInternalRelayClear = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.rBtnInternalRelayKeep = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.rBtnInternalRelayKeepRange = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.groupPanel6 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.btnRelayEndRange = new DevComponents.DotNetBar.ButtonX();
            this.btnRelayStartRange = new DevComponents.DotNetBar.ButtonX();
            this.lblThroughRelay = new DevComponents.DotNetBar.LabelX();
            this.txtRelayEndRange = new WLRNV4CommonDialog.Controls.TagControlLib.TagTextBox();
            this.txtRelayStartRange = new WLRNV4CommonDialog.Controls.TagControlLib.TagTextBox();
            this.groupPanel3 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.rBtnShiftRegisterClear = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.rBtnShiftRegisterKeep = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.rBtnShiftRegisterKeepRange = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.groupPanel7 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.btnShiftRegEndRange = new DevComponents.DotNetBar.ButtonX();
            this.btnShiftRegStartRange = new DevComponents.DotNetBar.ButtonX();
            this.lblThroughShiftReg = new DevComponents.DotNetBar.LabelX();
            this.txtShiftRegEndRange = new WLRNV4CommonDialog.Controls.TagControlLib.TagTextBox();
            this.txtShiftRegStartRange = new WLRNV4CommonDialog.Controls.TagControlLib.TagTextBox();
            this.groupPanel4 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.rBtnCounterKeep = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.rBtnCounterClear = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.rBtnCounterClearRange = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.groupPanel8 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.btnCounterEndRange = new DevComponents.DotNetBar.ButtonX();
            this.btnCounterStartRange = new DevComponents.DotNetBar.ButtonX();
            this.lblThroughCounter = new DevComponents.DotNetBar.LabelX();
            this.txtCounterEndRange = new WLRNV4CommonDialog.Controls.TagControlLib.TagTextBox();
            this.txtCounterStartRange = new WLRNV4CommonDialog.Controls.TagControlLib.TagTextBox();
            this.groupPanel5 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.rBtnDataRegisterKeep = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.rBtnDataRegisterClear = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.rBtnDataRegisterClearRange = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.groupPanel9 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.btnDataRegEndRange = new DevComponents.DotNetBar.ButtonX();
            this.btnDataRegStartRange = new DevComponents.DotNetBar.ButtonX();
            this.lblThroughDataReg = new DevComponents.DotNetBar.LabelX();
            this.txtDataRegEndRange = new WLRNV4CommonDialog.Controls.TagControlLib.TagTextBox();
            this.txtDataRegStartRange = new WLRNV4CommonDialog.Controls.TagControlLib.TagTextBox();
            this.itemContainer90 = new DevComponents.DotNetBar.ItemContainer();
            this.labelItem100 = new DevComponents.DotNetBar.LabelItem();
            this.labelItem101 = new DevComponents.DotNetBar.LabelItem();
            this.labelItem102 = new DevComponents.DotNetBar.LabelItem();
            this.itemContainer101 = new DevComponents.DotNetBar.ItemContainer();
            this.controlContainerItem62 = new DevComponents.DotNetBar.ControlContainerItem();
            this.controlContainerItem1 = new DevComponents.DotNetBar.ControlContainerItem();
            this.labelItem105 = new DevComponents.DotNetBar.LabelItem();
            this.labelItem106 = new DevComponents.DotNetBar.LabelItem();
            this.itemContainer105 = new DevComponents.DotNetBar.ItemContainer();
            this.controlContainerItem40 = new DevComponents.DotNetBar.ControlContainerItem();
            this.controlContainerItem2 = new DevComponents.DotNetBar.ControlContainerItem();
            this.labelItem109 = new DevComponents.DotNetBar.LabelItem();
            this.labelItem110 = new DevComponents.DotNetBar.LabelItem();
            this.itemContainer109 = new DevComponents.DotNetBar.ItemContainer();
            this.controlContainerItem41 = new DevComponents.DotNetBar.ControlContainerItem();
            this.controlContainerItem3 = new DevComponents.DotNetBar.ControlContainerItem();
            this.labelItem113 = new DevComponents.DotNetBar.LabelItem();
            this.labelItem114 = new DevComponents.DotNetBar.LabelItem();
            this.itemContainer113 = new DevComponents.DotNetBar.ItemContainer();
            this.controlContainerItem42 = new DevComponents.DotNetBar.ControlContainerItem();
            this.controlContainerItem4 = new DevComponents.DotNetBar.ControlContainerItem();
            this.tbpKeep = new DevComponents.DotNetBar.TabItem(this.components);
            this.tbCtrlPanelSpecialInputs = new DevComponents.DotNetBar.TabControlPanel();
            this.tbpanelSpecialInput = new DevComponents.DotNetBar.ItemPanel();
            this.cmbGroup1 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.cmbGroup2 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.cmbGroup3 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.cmbGroup4 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.cmbInputFilterGroup1 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.cmbInputFilterGroup2 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.cmbInputFilterGroup3 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.cmbInputFilterGroup4 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.chkUserTimerInterrupt = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.btnChangeGroup1 = new DevComponents.DotNetBar.ButtonX();
            this.btnChangeGroup2 = new DevComponents.DotNetBar.ButtonX();
            this.btnChangeGroup3 = new DevComponents.DotNetBar.ButtonX();
            this.btnChangeGroup4 = new DevComponents.DotNetBar.ButtonX();
            this.nudTimerInterval = new DevComponents.Editors.IntegerInput();
            this.itemContainer84 = new DevComponents.DotNetBar.ItemContainer();
            this.labelItem83 = new DevComponents.DotNetBar.LabelItem();
            this.labelItem84 = new DevComponents.DotNetBar.LabelItem();
            this.labelItem85 = new DevComponents.DotNetBar.LabelItem();
            this.itemContainer85 = new DevComponents.DotNetBar.ItemContainer();
            this.grpBoxGroup1 = new DevComponents.DotNetBar.LabelItem();
            this.controlContainerItem38 = new DevComponents.DotNetBar.ControlContainerItem();
            this.controlContainerItem50 = new DevComponents.DotNetBar.ControlContainerItem();
            this.itemContainer86 = new DevComponents.DotNetBar.ItemContainer();
            this.grpBoxGroup2 = new DevComponents.DotNetBar.LabelItem();
            this.controlContainerItem39 = new DevComponents.DotNetBar.ControlContainerItem();
            this.controlContainerItem45 = new DevComponents.DotNetBar.ControlContainerItem();
            this.itemContainer87 = new DevComponents.DotNetBar.ItemContainer();
            this.grpBoxGroup3 = new DevComponents.DotNetBar.LabelItem();
            this.controlContainerItem43 = new DevComponents.DotNetBar.ControlContainerItem();
            this.controlContainerItem48 = new DevComponents.DotNetBar.ControlContainerItem();
            this.itemContainer88 = new DevComponents.DotNetBar.ItemContainer();
            this.grpBoxGroup4 = new DevComponents.DotNetBar.LabelItem();
            this.controlContainerItem44 = new DevComponents.DotNetBar.ControlContainerItem();
            this.controlContainerItem37 = new DevComponents.DotNetBar.ControlContainerItem();
            this.labelItem86 = new DevComponents.DotNetBar.LabelItem();
            this.labelItem87 = new DevComponents.DotNetBar.LabelItem();
            this.itemContainer89 = new DevComponents.DotNetBar.ItemContainer();
            this.lblGroup1Others = new DevComponents.DotNetBar.LabelItem();
            this.controlContainerItem46 = new DevComponents.DotNetBar.ControlContainerItem();
            this.itemContainer91 = new DevComponents.DotNetBar.ItemContainer();
            this.lblGroup2Others = new DevComponents.DotNetBar.LabelItem();
            this.controlContainerItem47 = new DevComponents.DotNetBar.ControlContainerItem();
            this.itemContainer92 = new DevComponents.DotNetBar.ItemContainer();
            this.lblGroup3Others = new DevComponents.DotNetBar.LabelItem();
            this.controlContainerItem51 = new DevComponents.DotNetBar.ControlContainerItem();
            this.itemContainer93 = new DevComponents.DotNetBar.ItemContainer();
            this.lblGroup4Others = new DevComponents.DotNetBar.LabelItem();
            this.controlContainerItem53 = new DevComponents.DotNetBar.ControlContainerItem();
            this.labelItem88 = new DevComponents.DotNetBar.LabelItem();
            this.lblTimerInterruptHeader = new DevComponents.DotNetBar.LabelItem();
            this.itemContainer94 = new DevComponents.DotNetBar.ItemContainer();
            this.useTimerInterruptContainer = new DevComponents.DotNetBar.ControlContainerItem();
            this.itemContainer95 = new DevComponents.DotNetBar.ItemContainer();
            this.labelItem89 = new DevComponents.DotNetBar.LabelItem();
            this.lblInterval = new DevComponents.DotNetBar.LabelItem();
            this.nudTimerIntervalContainer = new DevComponents.DotNetBar.ControlContainerItem();
            this.tbpSpecialInput = new DevComponents.DotNetBar.TabItem(this.components);
            this.tbCtrlpanelProtection = new DevComponents.DotNetBar.TabControlPanel();
            this.tbpanelProtection = new DevComponents.DotNetBar.ItemPanel();
            this.cmbProtectReadProgram = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.cmbProtectWriteProgram = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.txtNewPassword = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtConfirmPassword = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.itemContainer40 = new DevComponents.DotNetBar.ItemContainer();
            this.labelItem2 = new DevComponents.DotNetBar.LabelItem();
            this.labelItem35 = new DevComponents.DotNetBar.LabelItem();
            this.labelItem5 = new DevComponents.DotNetBar.LabelItem();
            this.itemContainer67 = new DevComponents.DotNetBar.ItemContainer();
            this.lblReadProgram = new DevComponents.DotNetBar.LabelItem();
            this.controlContainerItem5 = new DevComponents.DotNetBar.ControlContainerItem();
            this.labelItem10 = new DevComponents.DotNetBar.LabelItem();
            this.itemContainer68 = new DevComponents.DotNetBar.ItemContainer();
            this.lblWriteProgram = new DevComponents.DotNetBar.LabelItem();
            this.controlContainerItem6 = new DevComponents.DotNetBar.ControlContainerItem();
            this.Dummy1 = new DevComponents.DotNetBar.LabelItem();
            this.labelItem6 = new DevComponents.DotNetBar.LabelItem();
            this.itemContainer5 = new DevComponents.DotNetBar.ItemContainer();
            this.lblNewPassword = new DevComponents.DotNetBar.LabelItem();
            this.txtNewPasswordContainer = new DevComponents.DotNetBar.ControlContainerItem();
            this.itemContainer6 = new DevComponents.DotNetBar.ItemContainer();
            this.lblConfirmPassword = new DevComponents.DotNetBar.LabelItem();
            this.txtConfirmPasswordContainer = new DevComponents.DotNetBar.ControlContainerItem();
            this.tbpProtection = new DevComponents.DotNetBar.TabItem(this.components);
            this.tbCtrlPanelExternalDevices = new DevComponents.DotNetBar.TabControlPanel();
            this.tbpanelExternalDevices = new DevComponents.DotNetBar.ItemPanel();
            this.chkUseClockCartridge = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkEnableClock = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkDownload = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkASInterfaceMaster = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.nudClockAdjustment = new DevComponents.Editors.IntegerInput();
            this.itemContainer46 = new DevComponents.DotNetBar.ItemContainer();
            this.labelItem36 = new DevComponents.DotNetBar.LabelItem();
            this.labelItem37 = new DevComponents.DotNetBar.LabelItem();
            this.lblClockCatridgeHeader = new DevComponents.DotNetBar.LabelItem();
            this.useClockCartridgeContainer = new DevComponents.DotNetBar.ItemContainer();
            this.controlContainerItem16 = new DevComponents.DotNetBar.ControlContainerItem();
            this.itemContainer45 = new DevComponents.DotNetBar.ItemContainer();
            this.controlContainerItem17 = new DevComponents.DotNetBar.ControlContainerItem();
            this.nudClockAdjustmentContainer = new DevComponents.DotNetBar.ItemContainer();
            this.Dummy3 = new DevComponents.DotNetBar.LabelItem();
            this.lblAdjustmentValue = new DevComponents.DotNetBar.LabelItem();
            this.controlContainerItem31 = new DevComponents.DotNetBar.ControlContainerItem();
            this.Dummy4 = new DevComponents.DotNetBar.LabelItem();
            this.lblMemoryCartridgeHeader = new DevComponents.DotNetBar.LabelItem();
            this.chkDownloadContainerMain = new DevComponents.DotNetBar.ItemContainer();
            this.chkDownloadContainer = new DevComponents.DotNetBar.ControlContainerItem();
            this.lblDownloadPadding = new DevComponents.DotNetBar.LabelItem();
            this.lblASInterfaceHeader = new DevComponents.DotNetBar.LabelItem();
            this.itemContainer38 = new DevComponents.DotNetBar.ItemContainer();
            this.controlContainerItem19 = new DevComponents.DotNetBar.ControlContainerItem();
            this.tbpExternalDevices = new DevComponents.DotNetBar.TabItem(this.components);
            this.tbCtrlPanelCommunicationGroupBox = new DevComponents.DotNetBar.TabControlPanel();
            this.tbpanelCommunicationGroupBox = new DevComponents.DotNetBar.ItemPanel();
            this.cmbPort1 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.cmbPort2 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.btnConfigurePort1 = new DevComponents.DotNetBar.ButtonX();
            this.btnConfigurePort2 = new DevComponents.DotNetBar.ButtonX();
            this.itemContainer48 = new DevComponents.DotNetBar.ItemContainer();
            this.labelItem40 = new DevComponents.DotNetBar.LabelItem();
            this.labelItem41 = new DevComponents.DotNetBar.LabelItem();
            this.labelItem42 = new DevComponents.DotNetBar.LabelItem();
            this.lblPort1Header = new DevComponents.DotNetBar.LabelItem();
            this.port1Container1 = new DevComponents.DotNetBar.ItemContainer();
            this.controlContainerItem14 = new DevComponents.DotNetBar.ControlContainerItem();
            this.labelItem9 = new DevComponents.DotNetBar.LabelItem();
            this.btnConfigurePort1Container = new DevComponents.DotNetBar.ControlContainerItem();
            this.port1Container2 = new DevComponents.DotNetBar.ItemContainer();
            this.lblCommParametersPort1 = new DevComponents.DotNetBar.LabelItem();
            this.lblCommParametersDataPort1 = new DevComponents.DotNetBar.LabelItem();
            this.port1Container3 = new DevComponents.DotNetBar.ItemContainer();
            this.lblModeInputPort1 = new DevComponents.DotNetBar.LabelItem();
            this.lblModeInputDataPort1 = new DevComponents.DotNetBar.LabelItem();
            this.port1Container4 = new DevComponents.DotNetBar.ItemContainer();
            this.lblDeviceNoPort1 = new DevComponents.DotNetBar.LabelItem();
            this.lblDeviceNoDataPort1 = new DevComponents.DotNetBar.LabelItem();
            this.labelItem23 = new DevComponents.DotNetBar.LabelItem();
            this.lblPort2Header = new DevComponents.DotNetBar.LabelItem();
            this.port2Container1 = new DevComponents.DotNetBar.ItemContainer();
            this.controlContainerItem15 = new DevComponents.DotNetBar.ControlContainerItem();
            this.labelItem26 = new DevComponents.DotNetBar.LabelItem();
            this.btnConfigurePort2Container = new DevComponents.DotNetBar.ControlContainerItem();
            this.port2Container2 = new DevComponents.DotNetBar.ItemContainer();
            this.lblCommParametersPort2 = new DevComponents.DotNetBar.LabelItem();
            this.lblCommParametersDataPort2 = new DevComponents.DotNetBar.LabelItem();
            this.port2Container3 = new DevComponents.DotNetBar.ItemContainer();
            this.lblModeInputPort2 = new DevComponents.DotNetBar.LabelItem();
            this.lblModeInputDataPort2 = new DevComponents.DotNetBar.LabelItem();
            this.port2Container4 = new DevComponents.DotNetBar.ItemContainer();
            this.lblDeviceNoPort2 = new DevComponents.DotNetBar.LabelItem();
            this.lblDeviceNoDataPort2 = new DevComponents.DotNetBar.LabelItem();
            this.labelItem27 = new DevComponents.DotNetBar.LabelItem();
            this.tbpCommunicationGroupBox = new DevComponents.DotNetBar.TabItem(this.components);
            this.itemPanellFASTabs = new DevComponents.DotNetBar.ItemPanel();
            this.btnRunStopControl = new DevComponents.DotNetBar.ButtonItem();
            this.btnMemoryBackupKeep = new DevComponents.DotNetBar.ButtonItem();
            this.btnSpecialInputConfiguration = new DevComponents.DotNetBar.ButtonItem();
            this.btnCommunication = new DevComponents.DotNetBar.ButtonItem();
            this.btnCatridgeModuleExpansion = new DevComponents.DotNetBar.ButtonItem();
            this.btnProtection = new DevComponents.DotNetBar.ButtonItem();
            ((System.ComponentModel.ISupportInitialize)(this.tbcBaseDialog)).BeginInit();
            this.tbcBaseDialog.SuspendLayout();
            this.tbCtrlPanelRunStop.SuspendLayout();
            this.tbpanelRunStop.SuspendLayout();
            this.tbCtrlPanelKeep.SuspendLayout();
            this.itemPanel8.SuspendLayout();
            this.groupPanel2.SuspendLayout();
            this.groupPanel6.SuspendLayout();
            this.groupPanel3.SuspendLayout();
            this.groupPanel7.SuspendLayout();
            this.groupPanel4.SuspendLayout();
            this.groupPanel8.SuspendLayout();
            this.groupPanel5.SuspendLayout();
            this.groupPanel9.SuspendLayout();
            this.tbCtrlPanelSpecialInputs.SuspendLayout();
            this.tbpanelSpecialInput.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudTimerInterval)).BeginInit();
            this.tbCtrlpanelProtection.SuspendLayout();
            this.tbpanelProtection.SuspendLayout();
            this.tbCtrlPanelExternalDevices.SuspendLayout();
            this.tbpanelExternalDevices.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudClockAdjustment)).BeginInit();
            this.tbCtrlPanelCommunicationGroupBox.SuspendLayout();
            this.tbpanelCommunicationGroupBox.SuspendLayout();
            this.SuspendLayout();
            // btnDialogCancel
            this.btnDialogCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDialogCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDialogCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnDialogCancel.Location = new System.Drawing.Point(670, 528);
            this.btnDialogCancel.Name = "btnDialogCancel";
            this.btnDialogCancel.Size = new System.Drawing.Size(80, 24);
            this.btnDialogCancel.TabIndex = 23;
            this.btnDialogCancel.Tag = "TXT=CANCEL_0;";
            this.btnDialogCancel.Text = "Cancel";
            this.btnDialogCancel.ThemeAware = true;
            this.btnDialogCancel.Click += new System.EventHandler(this.btnDialogCancel_Click);
            // btnDialogOK
            this.btnDialogOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDialogOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDialogOK.Location = new System.Drawing.Point(584, 528);
            this.btnDialogOK.Name = "btnDialogOK";
            this.btnDialogOK.Size = new System.Drawing.Size(80, 24);
            this.btnDialogOK.TabIndex = 22;
            this.btnDialogOK.Tag = "TXT=OK_0;";
            this.btnDialogOK.Text = "OK";
            this.btnDialogOK.ThemeAware = true;
            this.btnDialogOK.Click += new System.EventHandler(this.btnDialogOK_Click);
            // btnDefault
            this.btnDefault.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDefault.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDefault.Location = new System.Drawing.Point(7, 528);
            this.btnDefault.Name = "btnDefault";
            this.btnDefault.Size = new System.Drawing.Size(109, 24);
            this.btnDefault.TabIndex = 21;
            this.btnDefault.Tag = "TXT=DEFAULT_0;";
            this.btnDefault.Text = "&Default";
            this.btnDefault.ThemeAware = true;
            this.btnDefault.Click += new System.EventHandler(this.btnDefault_Click);
            // tbcBaseDialog
            this.tbcBaseDialog.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(217)))), ((int)(((byte)(247)))));
            this.tbcBaseDialog.CanReorderTabs = true;
            this.tbcBaseDialog.Controls.Add(this.tbCtrlPanelRunStop);
            this.tbcBaseDialog.Controls.Add(this.tbCtrlPanelKeep);
            this.tbcBaseDialog.Controls.Add(this.tbCtrlPanelSpecialInputs);
            this.tbcBaseDialog.Controls.Add(this.tbCtrlpanelProtection);
            this.tbcBaseDialog.Controls.Add(this.tbCtrlPanelExternalDevices);
            this.tbcBaseDialog.Controls.Add(this.tbCtrlPanelCommunicationGroupBox);
            this.tbcBaseDialog.Location = new System.Drawing.Point(219, 7);
            this.tbcBaseDialog.Name = "tbcBaseDialog";
            this.tbcBaseDialog.Padding = new System.Windows.Forms.Padding(5);
            this.tbcBaseDialog.SelectedTabFont = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.tbcBaseDialog.SelectedTabIndex = 0;
            this.tbcBaseDialog.Size = new System.Drawing.Size(531, 515);
            this.tbcBaseDialog.TabIndex = 1;
            this.tbcBaseDialog.TabLayoutType = DevComponents.DotNetBar.eTabLayoutType.FixedWithNavigationBox;
            this.tbcBaseDialog.Tabs.Add(this.tbpRunStop);
            this.tbcBaseDialog.Tabs.Add(this.tbpKeep);
            this.tbcBaseDialog.Tabs.Add(this.tbpSpecialInput);
            this.tbcBaseDialog.Tabs.Add(this.tbpCommunicationGroupBox);
            this.tbcBaseDialog.Tabs.Add(this.tbpExternalDevices);
            this.tbcBaseDialog.Tabs.Add(this.tbpProtection);
            this.tbcBaseDialog.TabsVisible = false;
            this.tbcBaseDialog.Text = "tabControl1";
            // tbCtrlPanelRunStop
            this.tbCtrlPanelRunStop.Controls.Add(this.tbpanelRunStop);
            this.tbCtrlPanelRunStop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbCtrlPanelRunStop.Location = new System.Drawing.Point(0, 26);
            this.tbCtrlPanelRunStop.Name = "tbCtrlPanelRunStop";
            this.tbCtrlPanelRunStop.Padding = new System.Windows.Forms.Padding(1);
            this.tbCtrlPanelRunStop.Size = new System.Drawing.Size(531, 489);
            this.tbCtrlPanelRunStop.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(179)))), ((int)(((byte)(231)))));
            this.tbCtrlPanelRunStop.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(237)))), ((int)(((byte)(254)))));
            this.tbCtrlPanelRunStop.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tbCtrlPanelRunStop.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(97)))), ((int)(((byte)(156)))));
            this.tbCtrlPanelRunStop.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right)
                        | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tbCtrlPanelRunStop.Style.GradientAngle = 90;
            this.tbCtrlPanelRunStop.TabIndex = 10;
            this.tbCtrlPanelRunStop.TabItem = this.tbpRunStop;
            // tbpanelRunStop
            this.tbpanelRunStop.AutoScroll = true;
            this.tbpanelRunStop.BackgroundStyle.BackColor = System.Drawing.Color.White;
            this.tbpanelRunStop.BackgroundStyle.BorderBottomWidth = 1;
            this.tbpanelRunStop.BackgroundStyle.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(157)))), ((int)(((byte)(185)))));
            this.tbpanelRunStop.BackgroundStyle.BorderLeftWidth = 1;
            this.tbpanelRunStop.BackgroundStyle.BorderRightWidth = 1;
            this.tbpanelRunStop.BackgroundStyle.BorderTopWidth = 1;
            this.tbpanelRunStop.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.tbpanelRunStop.BackgroundStyle.PaddingBottom = 1;
            this.tbpanelRunStop.BackgroundStyle.PaddingLeft = 1;
            this.tbpanelRunStop.BackgroundStyle.PaddingRight = 1;
            this.tbpanelRunStop.BackgroundStyle.PaddingTop = 1;
            this.tbpanelRunStop.ContainerControlProcessDialogKey = true;
            this.tbpanelRunStop.Controls.Add(this.btnResetInput);
            this.tbpanelRunStop.Controls.Add(this.btnStopInput);
            this.tbpanelRunStop.Controls.Add(this.txtResetInput);
            this.tbpanelRunStop.Controls.Add(this.txtStopInput);
            this.tbpanelRunStop.Controls.Add(this.chkBoxUseStopInput);
            this.tbpanelRunStop.Controls.Add(this.chkBoxUseResetInput);
            this.tbpanelRunStop.Controls.Add(this.rBtnRun);
            this.tbpanelRunStop.Controls.Add(this.rbtnStop);
            this.tbpanelRunStop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbpanelRunStop.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.tbpanelRunStop.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer51,
            this.labelItem51,
            this.labelItem52,
            this.contrUseStopInput,
            this.contrUseResetInput,
            this.labelItem53,
            this.labelItem55,
            this.contrMemoryBackupError});

            this.tbpanelRunStop.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.tbpanelRunStop.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.tbpanelRunStop.Location = new System.Drawing.Point(1, 1);
            this.tbpanelRunStop.Name = "tbpanelRunStop";
            this.tbpanelRunStop.Padding = new System.Windows.Forms.Padding(5);
            this.tbpanelRunStop.Size = new System.Drawing.Size(529, 487);
            this.tbpanelRunStop.TabIndex = 0;
            this.tbpanelRunStop.Text = "itemPanel10";
            // btnResetInput
            this.btnResetInput.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnResetInput.ColorTable = DevComponents.DotNetBar.eButtonColor.Orange;
            this.btnResetInput.Location = new System.Drawing.Point(278, 94);
            this.btnResetInput.Name = "btnResetInput";
            this.btnResetInput.Size = new System.Drawing.Size(18, 17);
            this.btnResetInput.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnResetInput.TabIndex = 5;
            this.btnResetInput.Text = "...";
            this.btnResetInput.Click += new System.EventHandler(btnTagNameEditor_Click);
            // btnStopInput
            this.btnStopInput.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnStopInput.ColorTable = DevComponents.DotNetBar.eButtonColor.Orange;
            this.btnStopInput.Location = new System.Drawing.Point(278, 73);
            this.btnStopInput.Name = "btnStopInput";
            this.btnStopInput.Size = new System.Drawing.Size(18, 17);
            this.btnStopInput.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnStopInput.TabIndex = 2;
            this.btnStopInput.Text = "...";
            this.btnStopInput.Click += new System.EventHandler(btnTagNameEditor_Click);
            // txtResetInput
            this.txtResetInput.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.txtResetInput.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.txtResetInput.Border.Class = "TextBoxBorder";
            this.txtResetInput.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtResetInput.IsExistAutoCompListData = false;
            this.txtResetInput.IsItemSelectedEnter = false;
            this.txtResetInput.Location = new System.Drawing.Point(208, 92);
            this.txtResetInput.MaxLength = 20;
            this.txtResetInput.Name = "txtResetInput";
            this.txtResetInput.Size = new System.Drawing.Size(88, 21);
            this.txtResetInput.TabIndex = 4;
            this.txtResetInput.GotFocus += new System.EventHandler(txtResetInput_GotFocus);
            this.txtResetInput.KeyDown += new System.Windows.Forms.KeyEventHandler(txtStopInput_KeyDown);
            // txtStopInput
            this.txtStopInput.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.txtStopInput.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.txtStopInput.Border.Class = "TextBoxBorder";
            this.txtStopInput.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtStopInput.IsExistAutoCompListData = false;
            this.txtStopInput.IsItemSelectedEnter = false;
            this.txtStopInput.Location = new System.Drawing.Point(208, 71);
            this.txtStopInput.MaxLength = 20;
            this.txtStopInput.Name = "txtStopInput";
            this.txtStopInput.Size = new System.Drawing.Size(88, 21);
            this.txtStopInput.TabIndex = 1;
            this.txtStopInput.GotFocus += new System.EventHandler(txtStopInput_GotFocus);
            this.txtStopInput.KeyDown += new System.Windows.Forms.KeyEventHandler(txtStopInput_KeyDown);
            // chkBoxUseStopInput
            this.chkBoxUseStopInput.BackColor = System.Drawing.SystemColors.Window;
            this.chkBoxUseStopInput.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkBoxUseStopInput.Location = new System.Drawing.Point(3, 74);
            this.chkBoxUseStopInput.Name = "chkBoxUseStopInput";
            this.chkBoxUseStopInput.Size = new System.Drawing.Size(180, 15);
            this.chkBoxUseStopInput.TabIndex = 0;
            this.chkBoxUseStopInput.Tag = "TXT=USE_STOP_INPUT_0;";
            this.chkBoxUseStopInput.Text = "Use Stop Input:";
            // chkBoxUseResetInput
            this.chkBoxUseResetInput.BackColor = System.Drawing.SystemColors.Window;
            this.chkBoxUseResetInput.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkBoxUseResetInput.Location = new System.Drawing.Point(3, 95);
            this.chkBoxUseResetInput.Name = "chkBoxUseResetInput";
            this.chkBoxUseResetInput.Size = new System.Drawing.Size(180, 15);
            this.chkBoxUseResetInput.TabIndex = 3;
            this.chkBoxUseResetInput.Tag = "TXT=USE_RESET_INPUT_0;";
            this.chkBoxUseResetInput.Text = "Use Reset Input:";
            // rBtnRun
            this.rBtnRun.AutoSize = true;
            this.rBtnRun.BackColor = System.Drawing.SystemColors.Window;
            this.rBtnRun.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rBtnRun.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rBtnRun.Location = new System.Drawing.Point(3, 152);
            this.rBtnRun.Name = "rBtnRun";
            this.rBtnRun.Size = new System.Drawing.Size(46, 17);
            this.rBtnRun.TabIndex = 6;
            this.rBtnRun.TabStop = false;
            this.rBtnRun.Tag = "TXT=RUN_0;";
            this.rBtnRun.Text = "Run";
            // rbtnStop
            this.rbtnStop.AutoSize = true;
            this.rbtnStop.BackColor = System.Drawing.SystemColors.Window;
            this.rbtnStop.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rbtnStop.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rbtnStop.Location = new System.Drawing.Point(83, 152);
            this.rbtnStop.Name = "rbtnStop";
            this.rbtnStop.Size = new System.Drawing.Size(49, 17);
            this.rbtnStop.TabIndex = 0;
            this.rbtnStop.TabStop = false;
            this.rbtnStop.Tag = "TXT=STOP_1;";
            this.rbtnStop.Text = "Stop";
            // itemContainer51
            this.itemContainer51.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer51.Name = "itemContainer51";
            this.itemContainer51.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem49});
            // labelItem49
            this.labelItem49.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.labelItem49.Name = "labelItem49";
            this.labelItem49.Tag = "TXT=IDS_CONFIGURE_RUN_STOP_CONTROL;";
            this.labelItem49.Text = "Configure Run/Stop control settings.";
            // labelItem51
            this.labelItem51.Name = "labelItem51";
            // labelItem52
            this.labelItem52.BackColor = System.Drawing.Color.LightSteelBlue;
            this.labelItem52.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelItem52.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.labelItem52.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelItem52.Name = "labelItem52";
            this.labelItem52.PaddingBottom = 1;
            this.labelItem52.PaddingLeft = 1;
            this.labelItem52.PaddingRight = 1;
            this.labelItem52.PaddingTop = 1;
            this.labelItem52.SingleLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
            this.labelItem52.Tag = "TXT=STOP_AND_RESET_INPUTS_0;";
            this.labelItem52.Text = "Stop and Reset Inputs";
            // contrUseStopInput
            this.contrUseStopInput.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.contrUseStopInput.Name = "contrUseStopInput";
            this.contrUseStopInput.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.useStopInputContainer,
            this.labelItem56});
            // useStopInputContainer
            this.useStopInputContainer.AllowItemResize = true;
            this.useStopInputContainer.Control = this.chkBoxUseStopInput;
            this.useStopInputContainer.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.useStopInputContainer.Name = "useStopInputContainer";
            this.useStopInputContainer.Text = "controlContainerItem4";
            // labelItem56
            this.labelItem56.Name = "labelItem56";
            this.labelItem56.Text = "   ";
            // contrUseResetInput
            this.contrUseResetInput.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.contrUseResetInput.Name = "contrUseResetInput";
            this.contrUseResetInput.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.useResetInputContainer,
            this.labelItem57});
            // useResetInputContainer
            this.useResetInputContainer.AllowItemResize = true;
            this.useResetInputContainer.Control = this.chkBoxUseResetInput;
            this.useResetInputContainer.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.useResetInputContainer.Name = "useResetInputContainer";
            this.useResetInputContainer.Text = "controlContainerItem4";
            // labelItem57
            this.labelItem57.Name = "labelItem57";
            this.labelItem57.Text = "   ";
            // labelItem53
            this.labelItem53.Name = "labelItem53";
            // labelItem55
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
            // contrMemoryBackupError
            this.contrMemoryBackupError.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.contrMemoryBackupError.ItemSpacing = 30;
            this.contrMemoryBackupError.Name = "contrMemoryBackupError";
            this.contrMemoryBackupError.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.rBtnRunContainer,
            this.rBtnStopContainer});
            // rBtnRunContainer
            this.rBtnRunContainer.AllowItemResize = true;
            this.rBtnRunContainer.Control = this.rBtnRun;
            this.rBtnRunContainer.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.rBtnRunContainer.Name = "rBtnRunContainer";
            this.rBtnRunContainer.Text = "controlContainerItem4";
            // rBtnStopContainer
            this.rBtnStopContainer.AllowItemResize = true;
            this.rBtnStopContainer.Control = this.rbtnStop;
            this.rBtnStopContainer.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.rBtnStopContainer.Name = "rBtnStopContainer";
            this.rBtnStopContainer.Text = "controlContainerItem5";
            // tbpRunStop
            this.tbpRunStop.AttachedControl = this.tbCtrlPanelRunStop;
            this.tbpRunStop.Name = "tbpRunStop";
            this.tbpRunStop.Text = "Run/Stop";
            // tbCtrlPanelKeep
            this.tbCtrlPanelKeep.Controls.Add(this.itemPanel8);
            this.tbCtrlPanelKeep.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbCtrlPanelKeep.Location = new System.Drawing.Point(0, 26);
            this.tbCtrlPanelKeep.Name = "tbCtrlPanelKeep";
            this.tbCtrlPanelKeep.Padding = new System.Windows.Forms.Padding(1);
            this.tbCtrlPanelKeep.Size = new System.Drawing.Size(531, 489);
            this.tbCtrlPanelKeep.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(179)))), ((int)(((byte)(231)))));
            this.tbCtrlPanelKeep.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(237)))), ((int)(((byte)(254)))));
            this.tbCtrlPanelKeep.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tbCtrlPanelKeep.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(97)))), ((int)(((byte)(156)))));
            this.tbCtrlPanelKeep.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right)
                        | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tbCtrlPanelKeep.Style.GradientAngle = 90;
            this.tbCtrlPanelKeep.TabIndex = 4;
            this.tbCtrlPanelKeep.TabItem = this.tbpKeep;
            // itemPanel8
            this.itemPanel8.BackgroundStyle.BackColor = System.Drawing.Color.White;
            this.itemPanel8.BackgroundStyle.BorderBottomWidth = 1;
            this.itemPanel8.BackgroundStyle.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(157)))), ((int)(((byte)(185)))));
            this.itemPanel8.BackgroundStyle.BorderLeftWidth = 1;
            this.itemPanel8.BackgroundStyle.BorderRightWidth = 1;
            this.itemPanel8.BackgroundStyle.BorderTopWidth = 1;
            this.itemPanel8.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemPanel8.BackgroundStyle.PaddingBottom = 1;
            this.itemPanel8.BackgroundStyle.PaddingLeft = 1;
            this.itemPanel8.BackgroundStyle.PaddingRight = 1;
            this.itemPanel8.BackgroundStyle.PaddingTop = 1;
            this.itemPanel8.ContainerControlProcessDialogKey = true;
            this.itemPanel8.Controls.Add(this.groupPanel2);
            this.itemPanel8.Controls.Add(this.groupPanel6);
            this.itemPanel8.Controls.Add(this.groupPanel3);
            this.itemPanel8.Controls.Add(this.groupPanel7);
            this.itemPanel8.Controls.Add(this.groupPanel4);
            this.itemPanel8.Controls.Add(this.groupPanel8);
            this.itemPanel8.Controls.Add(this.groupPanel5);
            this.itemPanel8.Controls.Add(this.groupPanel9);
            this.itemPanel8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.itemPanel8.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer90,
            this.labelItem101,
            this.labelItem102,
            this.itemContainer101,
            this.labelItem105,
            this.labelItem106,
            this.itemContainer105,
            this.labelItem109,
            this.labelItem110,
            this.itemContainer109,
            this.labelItem113,
            this.labelItem114,
            this.itemContainer113});

            this.itemPanel8.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemPanel8.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.itemPanel8.Location = new System.Drawing.Point(1, 1);
            this.itemPanel8.Name = "itemPanel8";
            this.itemPanel8.Size = new System.Drawing.Size(529, 487);
            this.itemPanel8.TabIndex = 5;
            this.itemPanel8.Text = "itemPanel8";

            // groupPanel2
            this.groupPanel2.AutoSize = true;
            this.groupPanel2.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel2.Controls.Add(this.rBtnInternalRelayClear);
            this.groupPanel2.Controls.Add(this.rBtnInternalRelayKeep);
            this.groupPanel2.Controls.Add(this.rBtnInternalRelayKeepRange);
            this.groupPanel2.Location = new System.Drawing.Point(3, 74);
            this.groupPanel2.Name = "groupPanel2";
            this.groupPanel2.Size = new System.Drawing.Size(142, 63);
            this.groupPanel2.Style.BackColor = System.Drawing.SystemColors.Window;
            this.groupPanel2.Style.BackColor2 = System.Drawing.SystemColors.Window;
            this.groupPanel2.Style.BackColorGradientAngle = 90;
            this.groupPanel2.Style.BorderBottomWidth = 1;
            this.groupPanel2.Style.BorderColorLight = System.Drawing.SystemColors.Window;
            this.groupPanel2.Style.BorderColorLight2 = System.Drawing.SystemColors.Window;
            this.groupPanel2.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemBorderShadow;
            this.groupPanel2.Style.BorderLeftWidth = 1;
            this.groupPanel2.Style.BorderRightWidth = 1;
            this.groupPanel2.Style.BorderTopWidth = 1;
            this.groupPanel2.Style.CornerDiameter = 4;
            this.groupPanel2.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel2.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanel2.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.groupPanel2.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel2.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel2.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel2.TabIndex = 0;
            // rBtnInternalRelayClear
            this.rBtnInternalRelayClear.AutoSize = true;
            this.rBtnInternalRelayClear.BackColor = System.Drawing.SystemColors.Window;
            this.rBtnInternalRelayClear.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rBtnInternalRelayClear.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rBtnInternalRelayClear.Location = new System.Drawing.Point(0, 4);
            this.rBtnInternalRelayClear.Name = "rBtnInternalRelayClear";
            this.rBtnInternalRelayClear.Size = new System.Drawing.Size(67, 17);
            this.rBtnInternalRelayClear.TabIndex = 0;
            this.rBtnInternalRelayClear.TabStop = false;
            this.rBtnInternalRelayClear.Tag = "TXT=CLEAR_ALL_0;";
            this.rBtnInternalRelayClear.Text = "Clear All";
            // rBtnInternalRelayKeep
            this.rBtnInternalRelayKeep.AutoSize = true;
            this.rBtnInternalRelayKeep.BackColor = System.Drawing.SystemColors.Window;
            this.rBtnInternalRelayKeep.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rBtnInternalRelayKeep.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rBtnInternalRelayKeep.Location = new System.Drawing.Point(0, 23);
            this.rBtnInternalRelayKeep.Name = "rBtnInternalRelayKeep";
            this.rBtnInternalRelayKeep.Size = new System.Drawing.Size(67, 17);
            this.rBtnInternalRelayKeep.TabIndex = 1;
            this.rBtnInternalRelayKeep.TabStop = false;
            this.rBtnInternalRelayKeep.Tag = "TXT=KEEP_ALL_0;";
            this.rBtnInternalRelayKeep.Text = "Keep All";
            // rBtnInternalRelayKeepRange
            this.rBtnInternalRelayKeepRange.AutoSize = true;
            this.rBtnInternalRelayKeepRange.BackColor = System.Drawing.SystemColors.Window;
            this.rBtnInternalRelayKeepRange.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rBtnInternalRelayKeepRange.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rBtnInternalRelayKeepRange.Location = new System.Drawing.Point(0, 42);
            this.rBtnInternalRelayKeepRange.Name = "rBtnInternalRelayKeepRange";
            this.rBtnInternalRelayKeepRange.Size = new System.Drawing.Size(134, 17);
            this.rBtnInternalRelayKeepRange.TabIndex = 2;
            this.rBtnInternalRelayKeepRange.TabStop = false;
            this.rBtnInternalRelayKeepRange.Tag = "TXT=KEEP_SPECIFIED_RANGE_0;";
            this.rBtnInternalRelayKeepRange.Text = "Keep Specified Range";
            // groupPanel6
            this.groupPanel6.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel6.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel6.Controls.Add(this.btnRelayEndRange);
            this.groupPanel6.Controls.Add(this.btnRelayStartRange);
            this.groupPanel6.Controls.Add(this.lblThroughRelay);
            this.groupPanel6.Controls.Add(this.txtRelayEndRange);
            this.groupPanel6.Controls.Add(this.txtRelayStartRange);
            this.groupPanel6.Location = new System.Drawing.Point(150, 74);
            this.groupPanel6.Name = "groupPanel6";
            this.groupPanel6.Size = new System.Drawing.Size(244, 63);
            this.groupPanel6.Style.BackColor = System.Drawing.SystemColors.Window;
            this.groupPanel6.Style.BackColor2 = System.Drawing.SystemColors.Window;
            this.groupPanel6.Style.BackColorGradientAngle = 90;
            this.groupPanel6.Style.BorderBottomWidth = 1;
            this.groupPanel6.Style.BorderColorLight = System.Drawing.SystemColors.Window;
            this.groupPanel6.Style.BorderColorLight2 = System.Drawing.SystemColors.Window;
            this.groupPanel6.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemBorderShadow;
            this.groupPanel6.Style.BorderLeftWidth = 1;
            this.groupPanel6.Style.BorderRightWidth = 1;
            this.InitializeComponentPart2();
            this.InitializeComponentPart3();
            this.InitializeComponentPart4();
        }

        #endregion
    }
}
