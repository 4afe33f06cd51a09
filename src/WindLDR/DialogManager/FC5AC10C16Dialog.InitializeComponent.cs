/*
 * Creates the settings dialog's controls, suspends their layout, configures the OK and Default
 * buttons, the tab control and the first Keep-tab panels, then calls four further setup methods.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WindLDR;
using Microsoft.Win32;
using System.ComponentModel;
using DevComponents.DotNetBar;
using System.Drawing;
using MonitorSimulationManager;
using DevComponents.DotNetBar.SuperGrid;

namespace WindLDR.DialogManager
{
    public partial class FC5AC10C16Dialog : Form, IFASBaseTabs, IFASCommunicationGroupBoxTab, IFASExternalDevicesTab, IFASProtectionTab, IFASDeviceSettingsTab, IFASSelfDiagnosticTab
    {
        #region UI Code
        /// <summary>
        /// The tab strip is hidden, so users cannot click between the eight tab pages.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btnDialogOK = new DevComponents.DotNetBar.ButtonX();
            this.btnDefault = new DevComponents.DotNetBar.ButtonX();
            this.tbcBaseDialog = new DevComponents.DotNetBar.TabControl();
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
            this.tbCtrlPanelRunStop = new DevComponents.DotNetBar.TabControlPanel();
            this.tbpanelRunStop = new DevComponents.DotNetBar.ItemPanel();
            this.btnResetInput = new DevComponents.DotNetBar.ButtonX();
            this.btnStopInput = new DevComponents.DotNetBar.ButtonX();
            this.txtStopInput = new WLRNV4CommonDialog.Controls.TagControlLib.TagTextBox();
            this.txtResetInput = new WLRNV4CommonDialog.Controls.TagControlLib.TagTextBox();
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
            this.lblEmptyLabel = new DevComponents.DotNetBar.LabelItem();
            this.lblRunStopAtPowerUp = new DevComponents.DotNetBar.LabelItem();
            this.contrPreviousStateContainer = new DevComponents.DotNetBar.ItemContainer();
            this.rbtnKeepPreviousState = new DevComponents.DotNetBar.CheckBoxItem();
            this.rbtnForceRun = new DevComponents.DotNetBar.CheckBoxItem();
            this.rbtnForceStop = new DevComponents.DotNetBar.CheckBoxItem();
            this.tbpRunStop = new DevComponents.DotNetBar.TabItem(this.components);
            this.tbCtrlPanelCommunicationGroupBox = new DevComponents.DotNetBar.TabControlPanel();
            this.tbpanelCommunicationGroupBox = new DevComponents.DotNetBar.ItemPanel();
            this.cmbPort1 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.cmbPort2 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.chkClearDRsForSlaveAddress = new DevComponents.DotNetBar.Controls.CheckBoxX();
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
            this.lblCommunicationOptions = new DevComponents.DotNetBar.LabelItem();
            this.itemContainerClearD8100 = new DevComponents.DotNetBar.ItemContainer();
            this.controlContainerItem8 = new DevComponents.DotNetBar.ControlContainerItem();
            this.tbpCommunicationGroupBox = new DevComponents.DotNetBar.TabItem(this.components);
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
            this.labelItem83 = new DevComponents.DotNetBar.LabelItem();
            this.itemContainer84 = new DevComponents.DotNetBar.ItemContainer();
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
            this.tbCtrlPanelDeviceSettings = new DevComponents.DotNetBar.TabControlPanel();
            this.tbpanelDeviceSettings = new DevComponents.DotNetBar.ItemPanel();
            this.cmbDataStorage = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.chkEnableDataRegisters = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.cmbProgramCapacity = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.lblProgramCapacity = new DevComponents.DotNetBar.LabelX();
            this.itemContainer47 = new DevComponents.DotNetBar.ItemContainer();
            this.labelItem38 = new DevComponents.DotNetBar.LabelItem();
            this.labelItem39 = new DevComponents.DotNetBar.LabelItem();
            this.labelItem19 = new DevComponents.DotNetBar.LabelItem();
            this.itemContainer21 = new DevComponents.DotNetBar.ItemContainer();
            this.labelItem81 = new DevComponents.DotNetBar.LabelItem();
            this.controlContainerItem10 = new DevComponents.DotNetBar.ControlContainerItem();
            this.lblUpperWord = new DevComponents.DotNetBar.LabelItem();
            this.labelItem32 = new DevComponents.DotNetBar.LabelItem();
            this.lblExtraDataRegistersHeader = new DevComponents.DotNetBar.LabelItem();
            this.itemContainerChkEnableDataRegisters = new DevComponents.DotNetBar.ItemContainer();
            this.controlContainerItem11 = new DevComponents.DotNetBar.ControlContainerItem();
            this.lblProgramCapacityGroup = new DevComponents.DotNetBar.LabelItem();
            this.itemContainerProgramCapacity = new DevComponents.DotNetBar.ItemContainer();
            this.controlContainerItem7 = new DevComponents.DotNetBar.ControlContainerItem();
            this.controlContainerItem9 = new DevComponents.DotNetBar.ControlContainerItem();
            this.tbpDeviceSettings = new DevComponents.DotNetBar.TabItem(this.components);
            this.tbCtrlPanelSelfDiagnostic = new DevComponents.DotNetBar.TabControlPanel();
            this.tbpanelSelfDiagnostic = new DevComponents.DotNetBar.ItemPanel();
            this.chkEnableRunLED = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.cmbWatchdogTimerPreset = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.lblWatchdogTimerPreset = new DevComponents.DotNetBar.LabelX();
            this.itemContainer50 = new DevComponents.DotNetBar.ItemContainer();
            this.labelItem46 = new DevComponents.DotNetBar.LabelItem();
            this.labelItem47 = new DevComponents.DotNetBar.LabelItem();
            this.labelItem48 = new DevComponents.DotNetBar.LabelItem();
            this.itemContainer53 = new DevComponents.DotNetBar.ItemContainer();
            this.controlContainerItem12 = new DevComponents.DotNetBar.ControlContainerItem();
            this.labelItem50 = new DevComponents.DotNetBar.LabelItem();
            this.lblWatchDogTimerGroup = new DevComponents.DotNetBar.LabelItem();
            this.itemContainerWDT = new DevComponents.DotNetBar.ItemContainer();
            this.controlContainerItem27 = new DevComponents.DotNetBar.ControlContainerItem();
            this.controlContainerItem30 = new DevComponents.DotNetBar.ControlContainerItem();
            this.tbpSelfDiagnostic = new DevComponents.DotNetBar.TabItem(this.components);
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
            this.itemPanellFASTabs = new DevComponents.DotNetBar.ItemPanel();
            this.btnRunStopControl = new DevComponents.DotNetBar.ButtonItem();
            this.btnMemoryBackupKeep = new DevComponents.DotNetBar.ButtonItem();
            this.btnSpecialInputConfiguration = new DevComponents.DotNetBar.ButtonItem();
            this.btnCommunication = new DevComponents.DotNetBar.ButtonItem();
            this.btnCatridgeModuleExpansion = new DevComponents.DotNetBar.ButtonItem();
            this.btnDeviceSetting = new DevComponents.DotNetBar.ButtonItem();
            this.btnProtection = new DevComponents.DotNetBar.ButtonItem();
            this.btnDiagnostic = new DevComponents.DotNetBar.ButtonItem();
            this.btnDialogCancel = new DevComponents.DotNetBar.ButtonX();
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
            this.tbCtrlPanelCommunicationGroupBox.SuspendLayout();
            this.tbpanelCommunicationGroupBox.SuspendLayout();
            this.tbCtrlPanelSpecialInputs.SuspendLayout();
            this.tbpanelSpecialInput.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudTimerInterval)).BeginInit();
            this.tbCtrlPanelDeviceSettings.SuspendLayout();
            this.tbpanelDeviceSettings.SuspendLayout();
            this.tbCtrlPanelSelfDiagnostic.SuspendLayout();
            this.tbpanelSelfDiagnostic.SuspendLayout();
            this.tbCtrlpanelProtection.SuspendLayout();
            this.tbpanelProtection.SuspendLayout();
            this.tbCtrlPanelExternalDevices.SuspendLayout();
            this.tbpanelExternalDevices.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudClockAdjustment)).BeginInit();
            this.SuspendLayout();
            // 
            // btnDialogOK
            // 
            this.btnDialogOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDialogOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDialogOK.Location = new System.Drawing.Point(584, 528);
            this.btnDialogOK.Name = "btnDialogOK";
            this.btnDialogOK.Size = new System.Drawing.Size(80, 24);
            this.btnDialogOK.TabIndex = 27;
            this.btnDialogOK.Tag = "TXT=OK_0;";
            this.btnDialogOK.Text = "OK";
            this.btnDialogOK.ThemeAware = true;
            this.btnDialogOK.Click += new System.EventHandler(this.btnDialogOK_Click);
            // 
            // btnDefault
            // 
            this.btnDefault.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDefault.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDefault.Location = new System.Drawing.Point(7, 528);
            this.btnDefault.Name = "btnDefault";
            this.btnDefault.Size = new System.Drawing.Size(97, 24);
            this.btnDefault.TabIndex = 26;
            this.btnDefault.Tag = "TXT=DEFAULT_0;";
            this.btnDefault.Text = "&Default";
            this.btnDefault.ThemeAware = true;
            this.btnDefault.Click += new System.EventHandler(this.btnDefault_Click);
            // 
            // tbcBaseDialog
            // 
            this.tbcBaseDialog.BackColor = System.Drawing.Color.FromArgb(194, 217, 247);
            this.tbcBaseDialog.CanReorderTabs = true;
            this.tbcBaseDialog.Controls.Add(this.tbCtrlPanelRunStop);
            this.tbcBaseDialog.Controls.Add(this.tbCtrlPanelKeep);
            this.tbcBaseDialog.Controls.Add(this.tbCtrlPanelCommunicationGroupBox);
            this.tbcBaseDialog.Controls.Add(this.tbCtrlPanelSpecialInputs);
            this.tbcBaseDialog.Controls.Add(this.tbCtrlPanelDeviceSettings);
            this.tbcBaseDialog.Controls.Add(this.tbCtrlPanelSelfDiagnostic);
            this.tbcBaseDialog.Controls.Add(this.tbCtrlpanelProtection);
            this.tbcBaseDialog.Controls.Add(this.tbCtrlPanelExternalDevices);
            this.tbcBaseDialog.Location = new System.Drawing.Point(224, 7);
            this.tbcBaseDialog.Name = "tbcBaseDialog";
            this.tbcBaseDialog.Padding = new System.Windows.Forms.Padding(5);
            this.tbcBaseDialog.SelectedTabFont = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.tbcBaseDialog.SelectedTabIndex = 0;
            this.tbcBaseDialog.Size = new System.Drawing.Size(526, 515);
            this.tbcBaseDialog.TabIndex = 25;
            this.tbcBaseDialog.TabLayoutType = DevComponents.DotNetBar.eTabLayoutType.FixedWithNavigationBox;
            this.tbcBaseDialog.Tabs.Add(this.tbpRunStop);
            this.tbcBaseDialog.Tabs.Add(this.tbpKeep);
            this.tbcBaseDialog.Tabs.Add(this.tbpSpecialInput);
            this.tbcBaseDialog.Tabs.Add(this.tbpCommunicationGroupBox);
            this.tbcBaseDialog.Tabs.Add(this.tbpExternalDevices);
            this.tbcBaseDialog.Tabs.Add(this.tbpDeviceSettings);
            this.tbcBaseDialog.Tabs.Add(this.tbpProtection);
            this.tbcBaseDialog.Tabs.Add(this.tbpSelfDiagnostic);
            this.tbcBaseDialog.TabsVisible = false;
            this.tbcBaseDialog.Text = "tabControl1";
            // 
            // tbCtrlPanelKeep
            // 
            this.tbCtrlPanelKeep.Controls.Add(this.itemPanel8);
            this.tbCtrlPanelKeep.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbCtrlPanelKeep.Location = new System.Drawing.Point(0, 26);
            this.tbCtrlPanelKeep.Name = "tbCtrlPanelKeep";
            this.tbCtrlPanelKeep.Padding = new System.Windows.Forms.Padding(1);
            this.tbCtrlPanelKeep.Size = new System.Drawing.Size(526, 489);
            // 
            // 
            // 
            this.tbCtrlPanelKeep.Style.BackColor1.Color = System.Drawing.Color.FromArgb(142, 179, 231);
            this.tbCtrlPanelKeep.Style.BackColor2.Color = System.Drawing.Color.FromArgb(223, 237, 254);
            this.tbCtrlPanelKeep.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tbCtrlPanelKeep.Style.BorderColor.Color = System.Drawing.Color.FromArgb(59, 97, 156);
            this.tbCtrlPanelKeep.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) 
            | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tbCtrlPanelKeep.Style.GradientAngle = 90;
            this.tbCtrlPanelKeep.TabIndex = 4;
            this.tbCtrlPanelKeep.TabItem = this.tbpKeep;
            // 
            // itemPanel8
            // 
            // 
            // 
            // 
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
            this.itemPanel8.Size = new System.Drawing.Size(524, 487);
            this.itemPanel8.TabIndex = 6;
            this.itemPanel8.Text = "itemPanel8";
            // 
            // groupPanel2
            // 
            this.groupPanel2.AutoSize = true;
            // 
            // 
            // 
            this.groupPanel2.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel2.Controls.Add(this.rBtnInternalRelayClear);
            this.groupPanel2.Controls.Add(this.rBtnInternalRelayKeep);
            this.groupPanel2.Controls.Add(this.rBtnInternalRelayKeepRange);
            this.groupPanel2.Location = new System.Drawing.Point(3, 74);
            this.groupPanel2.Name = "groupPanel2";
            this.groupPanel2.Size = new System.Drawing.Size(142, 63);
            // 
            // 
            // 
            this.groupPanel2.Style.BackColor = System.Drawing.SystemColors.Window;
            this.groupPanel2.Style.BackColor2 = System.Drawing.SystemColors.Window;
            this.groupPanel2.Style.BackColorGradientAngle = 90;
            this.groupPanel2.Style.BorderBottomWidth = 1;
            this.groupPanel2.Style.BorderColorLight = System.Drawing.SystemColors.Window;
            this.groupPanel2.Style.BorderColorLight2 = System.Drawing.SystemColors.Window;
            this.groupPanel2.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.groupPanel2.Style.BorderLeftWidth = 1;
            this.groupPanel2.Style.BorderRightWidth = 1;
            this.groupPanel2.Style.BorderTopWidth = 1;
            this.groupPanel2.Style.CornerDiameter = 4;
            this.groupPanel2.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel2.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanel2.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedText;
            this.groupPanel2.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.groupPanel2.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.groupPanel2.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel2.TabIndex = 0;
            // 
            // rBtnInternalRelayClear
            // 
            this.rBtnInternalRelayClear.AutoSize = true;
            // 
            // 
            // 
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
            // 
            // rBtnInternalRelayKeep
            // 
            this.rBtnInternalRelayKeep.AutoSize = true;
            // 
            // 
            // 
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
            // 
            // rBtnInternalRelayKeepRange
            // 
            this.rBtnInternalRelayKeepRange.AutoSize = true;
            // 
            // 
            // 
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
            // 
            // groupPanel6
            // 
            // 
            // 
            // 
            this.groupPanel6.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel6.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel6.Controls.Add(this.btnRelayEndRange);
            this.groupPanel6.Controls.Add(this.btnRelayStartRange);
            this.groupPanel6.Controls.Add(this.lblThroughRelay);
            this.groupPanel6.Controls.Add(this.txtRelayEndRange);
            this.groupPanel6.Controls.Add(this.txtRelayStartRange);
            this.groupPanel6.Location = new System.Drawing.Point(150, 74);
            this.groupPanel6.Name = "groupPanel6";
            this.groupPanel6.Size = new System.Drawing.Size(238, 63);
            // 
            // 
            // 
            this.groupPanel6.Style.BackColor = System.Drawing.SystemColors.Window;
            this.groupPanel6.Style.BackColor2 = System.Drawing.SystemColors.Window;
            this.groupPanel6.Style.BackColorGradientAngle = 90;
            this.groupPanel6.Style.BorderBottomWidth = 1;
            this.groupPanel6.Style.BorderColorLight = System.Drawing.SystemColors.Window;
            this.groupPanel6.Style.BorderColorLight2 = System.Drawing.SystemColors.Window;
            this.groupPanel6.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.groupPanel6.Style.BorderLeftWidth = 1;
            this.groupPanel6.Style.BorderRightWidth = 1;
            this.groupPanel6.Style.BorderTopWidth = 1;
            this.groupPanel6.Style.CornerDiameter = 4;
            this.groupPanel6.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel6.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanel6.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedText;
            this.groupPanel6.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.groupPanel6.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.groupPanel6.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel6.TabIndex = 1;
            // 
            // btnRelayEndRange
            // 
            this.btnRelayEndRange.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnRelayEndRange.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.btnRelayEndRange.Location = new System.Drawing.Point(217, 42);
            this.btnRelayEndRange.Name = "btnRelayEndRange";
            this.btnRelayEndRange.Size = new System.Drawing.Size(18, 17);
            this.btnRelayEndRange.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnRelayEndRange.TabIndex = 14;
            this.btnRelayEndRange.Text = "...";
            this.btnRelayEndRange.Click += new System.EventHandler(this.btnTagNameEditor_Click);
            // 
            // btnRelayStartRange
            // 
            this.btnRelayStartRange.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnRelayStartRange.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.btnRelayStartRange.Location = new System.Drawing.Point(67, 42);
            this.btnRelayStartRange.Name = "btnRelayStartRange";
            this.btnRelayStartRange.Size = new System.Drawing.Size(18, 17);
            this.btnRelayStartRange.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnRelayStartRange.TabIndex = 13;
            this.btnRelayStartRange.Text = "...";
            this.btnRelayStartRange.Click += new System.EventHandler(this.btnTagNameEditor_Click);
            // 
            // lblThroughRelay
            // 
            // 
            // 
            // 
            this.lblThroughRelay.BackColor = System.Drawing.SystemColors.Window;
            this.lblThroughRelay.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblThroughRelay.Location = new System.Drawing.Point(87, 40);
            this.lblThroughRelay.Name = "lblThroughRelay";
            this.lblThroughRelay.Size = new System.Drawing.Size(60, 20);
            this.lblThroughRelay.TabIndex = 1;
            this.lblThroughRelay.Tag = "TXT=THROUGH_0;";
            this.lblThroughRelay.Text = "through";
            this.lblThroughRelay.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // txtRelayEndRange
            // 
            this.txtRelayEndRange.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.txtRelayEndRange.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            // 
            // 
            // 
            this.txtRelayEndRange.Border.Class = "TextBoxBorder";
            this.txtRelayEndRange.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtRelayEndRange.IsExistAutoCompListData = false;
            this.txtRelayEndRange.IsItemSelectedEnter = false;
            this.txtRelayEndRange.Location = new System.Drawing.Point(153, 40);
            this.txtRelayEndRange.MaxLength = 20;
            this.txtRelayEndRange.Name = "txtRelayEndRange";
            this.txtRelayEndRange.Size = new System.Drawing.Size(82, 21);
            this.txtRelayEndRange.TabIndex = 1;
            this.txtRelayEndRange.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtRelayEndRange_KeyDown);
            // 
            // txtRelayStartRange
            // 
            this.txtRelayStartRange.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.txtRelayStartRange.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            // 
            // 
            // 
            this.txtRelayStartRange.Border.Class = "TextBoxBorder";
            this.txtRelayStartRange.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtRelayStartRange.IsExistAutoCompListData = false;
            this.txtRelayStartRange.IsItemSelectedEnter = false;
            this.txtRelayStartRange.Location = new System.Drawing.Point(3, 40);
            this.txtRelayStartRange.MaxLength = 20;
            this.txtRelayStartRange.Name = "txtRelayStartRange";
            this.txtRelayStartRange.Size = new System.Drawing.Size(82, 21);
            this.txtRelayStartRange.TabIndex = 0;
            this.txtRelayStartRange.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtRelayStartRange_KeyDown);
            // 
            // groupPanel3
            // 
            this.groupPanel3.AutoSize = true;
            // 
            // 
            // 
            this.groupPanel3.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel3.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel3.Controls.Add(this.rBtnShiftRegisterClear);
            this.groupPanel3.Controls.Add(this.rBtnShiftRegisterKeep);
            this.groupPanel3.Controls.Add(this.rBtnShiftRegisterKeepRange);
            this.groupPanel3.Location = new System.Drawing.Point(3, 176);
            this.groupPanel3.Name = "groupPanel3";
            this.groupPanel3.Size = new System.Drawing.Size(142, 63);
            // 
            // 
            // 
            this.groupPanel3.Style.BackColor = System.Drawing.SystemColors.Window;
            this.groupPanel3.Style.BackColor2 = System.Drawing.SystemColors.Window;
            this.groupPanel3.Style.BackColorGradientAngle = 90;
            this.groupPanel3.Style.BorderBottomWidth = 1;
            this.groupPanel3.Style.BorderColorLight = System.Drawing.SystemColors.Window;
            this.groupPanel3.Style.BorderColorLight2 = System.Drawing.SystemColors.Window;
            this.groupPanel3.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.groupPanel3.Style.BorderLeftWidth = 1;
            this.groupPanel3.Style.BorderRightWidth = 1;
            this.groupPanel3.Style.BorderTopWidth = 1;
            this.groupPanel3.Style.CornerDiameter = 4;
            this.groupPanel3.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel3.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanel3.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedText;
            this.groupPanel3.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.groupPanel3.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.groupPanel3.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel3.TabIndex = 2;
            // 
            // rBtnShiftRegisterClear
            // 
            this.rBtnShiftRegisterClear.AutoSize = true;
            // 
            // 
            // 
            this.rBtnShiftRegisterClear.BackColor = System.Drawing.SystemColors.Window;
            this.rBtnShiftRegisterClear.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rBtnShiftRegisterClear.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rBtnShiftRegisterClear.Location = new System.Drawing.Point(0, 4);
            this.rBtnShiftRegisterClear.Name = "rBtnShiftRegisterClear";
            this.rBtnShiftRegisterClear.Size = new System.Drawing.Size(67, 17);
            this.rBtnShiftRegisterClear.TabIndex = 0;
            this.rBtnShiftRegisterClear.TabStop = false;
            this.rBtnShiftRegisterClear.Tag = "TXT=CLEAR_ALL_0;";
            this.rBtnShiftRegisterClear.Text = "Clear All";
            // 
            // rBtnShiftRegisterKeep
            // 
            this.rBtnShiftRegisterKeep.AutoSize = true;
            // 
            // 
            // 
            this.rBtnShiftRegisterKeep.BackColor = System.Drawing.SystemColors.Window;
            this.rBtnShiftRegisterKeep.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rBtnShiftRegisterKeep.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rBtnShiftRegisterKeep.Location = new System.Drawing.Point(0, 23);
            this.rBtnShiftRegisterKeep.Name = "rBtnShiftRegisterKeep";
            this.rBtnShiftRegisterKeep.Size = new System.Drawing.Size(67, 17);
            this.rBtnShiftRegisterKeep.TabIndex = 1;
            this.rBtnShiftRegisterKeep.TabStop = false;
            this.rBtnShiftRegisterKeep.Tag = "TXT=KEEP_ALL_0;";
            this.rBtnShiftRegisterKeep.Text = "Keep All";
            // 
            // rBtnShiftRegisterKeepRange
            // 
            this.rBtnShiftRegisterKeepRange.AutoSize = true;
            // 
            // 
            // 
            this.rBtnShiftRegisterKeepRange.BackColor = System.Drawing.SystemColors.Window;
            this.rBtnShiftRegisterKeepRange.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rBtnShiftRegisterKeepRange.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rBtnShiftRegisterKeepRange.Location = new System.Drawing.Point(0, 42);
            this.rBtnShiftRegisterKeepRange.Name = "rBtnShiftRegisterKeepRange";
            this.rBtnShiftRegisterKeepRange.Size = new System.Drawing.Size(134, 17);
            this.rBtnShiftRegisterKeepRange.TabIndex = 2;
            this.rBtnShiftRegisterKeepRange.TabStop = false;
            this.rBtnShiftRegisterKeepRange.Tag = "TXT=KEEP_SPECIFIED_RANGE_0;";
            this.rBtnShiftRegisterKeepRange.Text = "Keep Specified Range";
            // 
            // groupPanel7
            // 
            // 
            // 
            // 
            this.groupPanel7.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel7.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel7.Controls.Add(this.btnShiftRegEndRange);
            this.groupPanel7.Controls.Add(this.btnShiftRegStartRange);
            this.groupPanel7.Controls.Add(this.lblThroughShiftReg);
            this.groupPanel7.Controls.Add(this.txtShiftRegEndRange);
            this.groupPanel7.Controls.Add(this.txtShiftRegStartRange);
            this.groupPanel7.Location = new System.Drawing.Point(150, 176);
            this.groupPanel7.Name = "groupPanel7";
            this.groupPanel7.Size = new System.Drawing.Size(238, 63);
            // 
            // 
            // 
            this.groupPanel7.Style.BackColor = System.Drawing.SystemColors.Window;
            this.groupPanel7.Style.BackColor2 = System.Drawing.SystemColors.Window;
            this.groupPanel7.Style.BackColorGradientAngle = 90;
            this.groupPanel7.Style.BorderBottomWidth = 1;
            this.groupPanel7.Style.BorderColorLight = System.Drawing.SystemColors.Window;
            this.groupPanel7.Style.BorderColorLight2 = System.Drawing.SystemColors.Window;
            this.groupPanel7.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.groupPanel7.Style.BorderLeftWidth = 1;
            this.groupPanel7.Style.BorderRightWidth = 1;
            this.groupPanel7.Style.BorderTopWidth = 1;
            this.groupPanel7.Style.CornerDiameter = 4;
            this.groupPanel7.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel7.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanel7.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedText;
            this.InitializeComponentPart2();
            this.InitializeComponentPart3();
            this.InitializeComponentPart4();
            this.InitializeComponentPart5();
        }
        #endregion
    }
}
