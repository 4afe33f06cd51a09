using System.Collections.Generic;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.Editors;
using WLRNV4CommonDialog.Controls.IPAddressControlLib;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.DataClasses.PLCs.FunctionAreaSettings;

namespace WindLDR.DialogManager
{
    public partial class RestFC5ADialog
    {
        /// <summary>
        /// The CAN setting byte of the communication grid; FC5A has no CAN port, so it stays as set.
        /// </summary>
        private byte canSetting;

        #region PUBLIC PROPERTIES

        #region IFASBaseTabs

        public Form This
        {
            get { return this; }
        }

        public CheckBoxX ChkBoxUseStopInput
        {
            get { return this.chkBoxUseStopInput; }
        }

        public TextBoxX TxtStopInput
        {
            get { return this.txtStopInput; }
        }

        public ButtonX BtnStopInput
        {
            get { return this.btnStopInput; }
        }

        public CheckBoxX ChkBoxUseResetInput
        {
            get { return this.chkBoxUseResetInput; }
        }

        public TextBoxX TxtResetInput
        {
            get { return this.txtResetInput; }
        }

        public ButtonX BtnResetInput
        {
            get { return this.btnResetInput; }
        }

        public CheckBoxX RBtnRun
        {
            get { return this.rBtnRun; }
        }

        public CheckBoxX RBtnStop
        {
            get { return this.rbtnStop; }
        }

        public ItemContainer ContrUseStopInput
        {
            get { return this.contrUseStopInput; }
        }

        public ItemContainer ContrUseResetInput
        {
            get { return this.contrUseResetInput; }
        }

        public ItemContainer ContrMemoryBackupError
        {
            get { return this.contrMemoryBackupError; }
        }

        public CheckBoxX RBtnInternalRelayClear
        {
            get { return this.rBtnInternalRelayClear; }
        }

        public CheckBoxX RBtnInternalRelayKeep
        {
            get { return this.rBtnInternalRelayKeep; }
        }

        public CheckBoxX RBtnInternalRelayKeepRange
        {
            get { return this.rBtnInternalRelayKeepRange; }
        }

        public TextBoxX TxtRelayStartRange
        {
            get { return this.txtRelayStartRange; }
        }

        public ButtonX BtnRelayStartRange
        {
            get { return this.btnRelayStartRange; }
        }

        public LabelX LblThroughRelay
        {
            get { return this.lblThroughRelay; }
        }

        public TextBoxX TxtRelayEndRange
        {
            get { return this.txtRelayEndRange; }
        }

        public ButtonX BtnRelayEndRange
        {
            get { return this.btnRelayEndRange; }
        }

        public CheckBoxX RBtnShiftRegisterClear
        {
            get { return this.rBtnShiftRegisterClear; }
        }

        public CheckBoxX RBtnShiftRegisterKeep
        {
            get { return this.rBtnShiftRegisterKeep; }
        }

        public CheckBoxX RBtnShiftRegisterKeepRange
        {
            get { return this.rBtnShiftRegisterKeepRange; }
        }

        public TextBoxX TxtShiftRegStartRange
        {
            get { return this.txtShiftRegStartRange; }
        }

        public ButtonX BtnShiftRegStartRange
        {
            get { return this.btnShiftRegStartRange; }
        }

        public LabelX LblThroughShiftReg
        {
            get { return this.lblThroughShiftReg; }
        }

        public TextBoxX TxtShiftRegEndRange
        {
            get { return this.txtShiftRegEndRange; }
        }

        public ButtonX BtnShiftRegEndRange
        {
            get { return this.btnShiftRegEndRange; }
        }

        public CheckBoxX RBtnCounterClear
        {
            get { return this.rBtnCounterClear; }
        }

        public CheckBoxX RBtnCounterKeep
        {
            get { return this.rBtnCounterKeep; }
        }

        public CheckBoxX RBtnCounterClearRange
        {
            get { return this.rBtnCounterClearRange; }
        }

        public TextBoxX TxtCounterStartRange
        {
            get { return this.txtCounterStartRange; }
        }

        public ButtonX BtnCounterStartRange
        {
            get { return this.btnCounterStartRange; }
        }

        public LabelX LblThroughCounter
        {
            get { return this.lblThroughCounter; }
        }

        public TextBoxX TxtCounterEndRange
        {
            get { return this.txtCounterEndRange; }
        }

        public ButtonX BtnCounterEndRange
        {
            get { return this.btnCounterEndRange; }
        }

        public CheckBoxX RBtnDataRegisterClear
        {
            get { return this.rBtnDataRegisterClear; }
        }

        public CheckBoxX RBtnDataRegisterKeep
        {
            get { return this.rBtnDataRegisterKeep; }
        }

        public CheckBoxX RBtnDataRegisterClearRange
        {
            get { return this.rBtnDataRegisterClearRange; }
        }

        public TextBoxX TxtDataRegStartRange
        {
            get { return this.txtDataRegStartRange; }
        }

        public ButtonX BtnDataRegStartRange
        {
            get { return this.btnDataRegStartRange; }
        }

        public LabelX LblThroughDataReg
        {
            get { return this.lblThroughDataReg; }
        }

        public TextBoxX TxtDataRegEndRange
        {
            get { return this.txtDataRegEndRange; }
        }

        public ButtonX BtnDataRegEndRange
        {
            get { return this.btnDataRegEndRange; }
        }

        public LabelItem GrpBoxGroup1
        {
            get { return this.grpBoxGroup1; }
        }

        public LabelItem GrpBoxGroup2
        {
            get { return this.grpBoxGroup2; }
        }

        public LabelItem GrpBoxGroup3
        {
            get { return this.grpBoxGroup3; }
        }

        public LabelItem GrpBoxGroup4
        {
            get { return this.grpBoxGroup4; }
        }

        public ComboBoxEx CmbGroup1
        {
            get { return this.cmbGroup1; }
        }

        public ComboBoxEx CmbGroup2
        {
            get { return this.cmbGroup2; }
        }

        public ComboBoxEx CmbGroup3
        {
            get { return this.cmbGroup3; }
        }

        public ComboBoxEx CmbGroup4
        {
            get { return this.cmbGroup4; }
        }

        public ButtonX BtnChangeGroup1
        {
            get { return this.btnChangeGroup1; }
        }

        public ButtonX BtnChangeGroup2
        {
            get { return this.btnChangeGroup2; }
        }

        public ButtonX BtnChangeGroup3
        {
            get { return this.btnChangeGroup3; }
        }

        public ButtonX BtnChangeGroup4
        {
            get { return this.btnChangeGroup4; }
        }

        public LabelItem LblGroup1Others
        {
            get { return this.lblGroup1Others; }
        }

        public LabelItem LblGroup2Others
        {
            get { return this.lblGroup2Others; }
        }

        public LabelItem LblGroup3Others
        {
            get { return this.lblGroup3Others; }
        }

        public LabelItem LblGroup4Others
        {
            get { return this.lblGroup4Others; }
        }

        public ComboBoxEx CmbInputFilterGroup1
        {
            get { return this.cmbInputFilterGroup1; }
        }

        public ComboBoxEx CmbInputFilterGroup2
        {
            get { return this.cmbInputFilterGroup2; }
        }

        public ComboBoxEx CmbInputFilterGroup3
        {
            get { return this.cmbInputFilterGroup3; }
        }

        public ComboBoxEx CmbInputFilterGroup4
        {
            get { return this.cmbInputFilterGroup4; }
        }

        public ControlContainerItem UseTimerInterruptContainer
        {
            get { return this.useTimerInterruptContainer; }
        }

        public CheckBoxX ChkUserTimerInterrupt
        {
            get { return this.chkUserTimerInterrupt; }
        }

        public LabelItem LblTimerInterruptHeader
        {
            get { return this.lblTimerInterruptHeader; }
        }

        public LabelItem LblInterval
        {
            get { return this.lblInterval; }
        }

        public IntegerInput NudTimerInterval
        {
            get { return this.nudTimerInterval; }
        }

        public ControlContainerItem NudTimerIntervalContainer
        {
            get { return this.nudTimerIntervalContainer; }
        }

        public byte[] ArrFunctionAreaSettings
        {
            get { return this.arrFunctionAreaSettings; }
        }

        public byte[] ArrInputFunction
        {
            get { return this.arrInputFunction; }
        }

        public byte[] ArrHscOutput
        {
            get { return this.arrHscOutput; }
        }

        public List<byte[]> ListHscParameters
        {
            get { return this.listHscParameters; }
        }

        public int IndexOfGroup1Combo
        {
            get { return this.indexOfGroup1Combo; }
            set { this.indexOfGroup1Combo = value; }
        }

        public int IndexOfGroup2Combo
        {
            get { return this.indexOfGroup2Combo; }
            set { this.indexOfGroup2Combo = value; }
        }

        public int IndexOfGroup3Combo
        {
            get { return this.indexOfGroup3Combo; }
            set { this.indexOfGroup3Combo = value; }
        }

        public int IndexOfGroup4Combo
        {
            get { return this.indexOfGroup4Combo; }
            set { this.indexOfGroup4Combo = value; }
        }

        #endregion

        #region IFASCommunicationGridTab

        public DataGridView DgvPortCommunicationMode
        {
            get { return this.dgvPortCommunicationMode; }
        }

        /// <summary>
        /// Only FC6A controllers have this; the tab code reaches it only for them, so null here.
        /// </summary>
        public DataGridView DgvPortCanMode
        {
            get { return null; }
        }

        public FAS ObjFAS
        {
            get { return this.objFAS; }
        }

        public ILadder Ladder
        {
            get { return this.ladder; }
        }

        public int IndexOfCommPort1Combo
        {
            get { return this.indexOfCommPort1Combo; }
            set { this.indexOfCommPort1Combo = value; }
        }

        public int IndexOfCommPort2Combo
        {
            get { return this.indexOfCommPort2Combo; }
            set { this.indexOfCommPort2Combo = value; }
        }

        public byte[] ArrCommSelectInput
        {
            get { return this.arrCommSelectInput; }
        }

        public byte[] ArrCommTimeOver
        {
            get { return this.arrCommTimeOver; }
        }

        public byte[] ArrCommFormat
        {
            get { return this.arrCommFormat; }
        }

        public byte[] ArrCommMode
        {
            get { return this.arrCommMode; }
        }

        public byte[] ArrCommDevice
        {
            get { return this.arrCommDevice; }
        }

        public byte[] ArrSlaves
        {
            get { return this.arrSlaves; }
        }

        /// <summary>
        /// Only FC6A controllers have this; the tab code reaches it only for them, so null here.
        /// </summary>
        public string[] ArrCommSlot
        {
            get { return null; }
        }

        /// <summary>
        /// Only FC6A controllers have this; the tab code reaches it only for them, so null here.
        /// </summary>
        public string[] ArrEnableSettingDevise
        {
            get { return null; }
        }

        public byte CanSetting
        {
            get { return this.canSetting; }
            set { this.canSetting = value; }
        }

        public byte[,] ArrCommOptions
        {
            get { return this.arrCommOptions; }
        }

        public List<ushort> ModbusInfo
        {
            get { return this.modbusInfo; }
            set { this.modbusInfo = value; }
        }

        public bool RepeatFlag
        {
            get { return this.repeatFlag; }
            set { this.repeatFlag = value; }
        }

        #endregion

        #region IFASKeyMatrixTab

        public DataGridView DgvKeyMatrixSettings
        {
            get { return this.dgvKeyMatrixSettings; }
        }

        #endregion

        #region IFASExternalDevicesTab

        public LabelItem LblClockCatridgeHeader
        {
            get { return this.lblClockCatridgeHeader; }
        }

        public ItemContainer UseClockCartridgeContainer
        {
            get { return this.useClockCartridgeContainer; }
        }

        public CheckBoxX ChkUseClockCartridge
        {
            get { return this.chkUseClockCartridge; }
        }

        public CheckBoxX ChkEnableClock
        {
            get { return this.chkEnableClock; }
        }

        public LabelItem LblAdjustmentValue
        {
            get { return this.lblAdjustmentValue; }
        }

        public IntegerInput NudClockAdjustment
        {
            get { return this.nudClockAdjustment; }
        }

        public LabelItem LblMemoryCartridgeHeader
        {
            get { return this.lblMemoryCartridgeHeader; }
        }

        public ItemContainer ChkDownloadContainerMain
        {
            get { return this.chkDownloadContainerMain; }
        }

        public ControlContainerItem ChkDownloadContainer
        {
            get { return this.chkDownloadContainer; }
        }

        public CheckBoxX ChkDownload
        {
            get { return this.chkDownload; }
        }

        public LabelItem LblDownloadPadding
        {
            get { return this.lblDownloadPadding; }
        }

        public LabelItem LblASInterfaceHeader
        {
            get { return this.lblASInterfaceHeader; }
        }

        public CheckBoxX ChkASInterfaceMaster
        {
            get { return this.chkASInterfaceMaster; }
        }

        public ItemContainer ItemContainerASInterfaceMaster
        {
            get { return this.itemContainer38; }
        }

        #endregion

        #region IFASProtectionTab

        public ComboBoxEx CmbProtectReadProgram
        {
            get { return this.cmbProtectReadProgram; }
        }

        public ComboBoxEx CmbProtectWriteProgram
        {
            get { return this.cmbProtectWriteProgram; }
        }

        public TextBoxX TxtNewPassword
        {
            get { return this.txtNewPassword; }
        }

        public TextBoxX TxtConfirmPassword
        {
            get { return this.txtConfirmPassword; }
        }

        public ControlContainerItem TxtNewPasswordContainer
        {
            get { return this.txtNewPasswordContainer; }
        }

        public ControlContainerItem TxtConfirmPasswordContainer
        {
            get { return this.txtConfirmPasswordContainer; }
        }

        /// <summary>
        /// This dialog has no such control: null, which the callers check for.
        /// </summary>
        public ComboBoxEx CmbSecurityLevel
        {
            get { return null; }
        }

        /// <summary>
        /// This dialog has no such control: null, which the callers check for.
        /// </summary>
        public LabelX LblEnhancedProtectionMode
        {
            get { return null; }
        }

        #endregion

        #region IFASDeviceSettingsTab

        public ComboBoxEx CmbDataStorage
        {
            get { return this.cmbDataStorage; }
        }

        public LabelItem LblUpperWord
        {
            get { return this.lblUpperWord; }
        }

        public LabelItem LblExtraDataRegistersHeader
        {
            get { return this.lblExtraDataRegistersHeader; }
        }

        public CheckBoxX ChkEnableDataRegisters
        {
            get { return this.chkEnableDataRegisters; }
        }

        public ItemContainer ICChkEnableDataRegisters
        {
            get { return this.itemContainerChkEnableDataRegisters; }
        }

        public LabelItem LblProgramCapacityGroup
        {
            get { return this.lblProgramCapacityGroup; }
        }

        public ItemContainer ItemContainerProgramCapacity
        {
            get { return this.itemContainerProgramCapacity; }
        }

        public ComboBoxEx CmbProgramCapacity
        {
            get { return this.cmbProgramCapacity; }
        }

        #endregion

        #region IFASSelfDiagnosticTab

        public CheckBoxX ChkEnableRunLED
        {
            get { return this.chkEnableRunLED; }
        }

        public ItemContainer ItemContainerEnableRunLED
        {
            get { return this.itemContainer53; }
        }

        public LabelItem LblEnableRunLEDGroup
        {
            get { return this.labelItem48; }
        }

        public LabelItem LblWatchDogTimerGroup
        {
            get { return this.lblWatchDogTimerGroup; }
        }

        public ItemContainer ItemContainerWDT
        {
            get { return this.itemContainerWDT; }
        }

        public ComboBoxEx CmbWatchdogTimerPreset
        {
            get { return this.cmbWatchdogTimerPreset; }
        }

        #endregion

        #region IFASNetworkSettingsTab

        public CheckBoxItem ChkIpAddressAuto
        {
            get { return this.chkIpAddressAuto; }
        }

        public CheckBoxItem ChkIpAddressDR
        {
            get { return this.chkIpAddressDR; }
        }

        public CheckBoxItem ChkIpAddressManual
        {
            get { return this.chkIpAddressManual; }
        }

        public LabelX LblIpAddress
        {
            get { return this.lblIpAddress; }
        }

        public IPAddressControl TxtIPAddress
        {
            get { return this.txtIPAddress; }
        }

        public LabelX LblSubnetMask
        {
            get { return this.lblSubnetMask; }
        }

        public IPAddressControl TxtSubnetMask
        {
            get { return this.txtSubnetMask; }
        }

        public LabelX LblDefaultGateway
        {
            get { return this.lblDefaultGateway; }
        }

        public IPAddressControl TxtDefaultGateway
        {
            get { return this.txtDefaultGateway; }
        }

        public CheckBoxItem ChkDnsAuto
        {
            get { return this.chkDnsAuto; }
        }

        public CheckBoxItem ChkDnsDR
        {
            get { return this.chkDnsDR; }
        }

        public CheckBoxItem ChkDnsManual
        {
            get { return this.chkDnsManual; }
        }

        public LabelX LblPrimaryDns
        {
            get { return this.lblPrimaryDns; }
        }

        public IPAddressControl TxtPrimaryDns
        {
            get { return this.txtPrimaryDns; }
        }

        public LabelX LblSecondaryDns
        {
            get { return this.lblSecondaryDns; }
        }

        public IPAddressControl TxtSecondaryDns
        {
            get { return this.txtSecondaryDns; }
        }

        #endregion

        #region IFASEmailSettingsTab

        public IntegerInput NudSMTPServerPort
        {
            get { return this.nudSMTPServerPort; }
        }

        public CheckBoxItem ChkUseAuthentication
        {
            get { return this.chkUseAuthentication; }
        }

        public CheckBoxItem ChkSSL
        {
            get { return this.chkEnableSSL; }
        }

        public LabelX LblAccountName
        {
            get { return this.lblAccountName; }
        }

        public TextBoxX TxtAccountName
        {
            get { return this.txtAccountName; }
        }

        public LabelX LblAccountPassword
        {
            get { return this.lblAccountPassword; }
        }

        public TextBoxX TxtAccountPassword
        {
            get { return this.txtAccountPassword; }
        }

        public ComboBoxEx CmbCharacterSet
        {
            get { return this.cmbCharacterSet; }
        }

        public ComboBoxEx CmbEncodingType
        {
            get { return this.cmbEncodingType; }
        }

        public ComboBoxEx CmbDecimalSymbol
        {
            get { return this.cmbDecimalSymbol; }
        }

        public LabelItem LblDataRegisterRangeForEMail
        {
            get { return this.lblDRForEMailSettingsRange; }
        }

        public TextBoxX TxtDataRegisterForEMail
        {
            get { return this.txtUseDRForEMailSettings; }
        }

        public CheckBoxItem ChkDRforConfiguringEmailSettings
        {
            get { return this.chkUseDRForEMailSettings; }
        }

        public ComboBoxEx CmbSeperator
        {
            get { return this.cmbSeperator; }
        }

        #endregion

        #region IFASNetworkManagementTab

        public CheckBoxItem ChkEnableSntpAdjustment
        {
            get { return this.chkEnableSntpAdjustment; }
        }

        public LabelX LblSntpServerName
        {
            get { return this.lblSntpServerName; }
        }

        public LabelX LblSNTPServerPort
        {
            get { return this.lblSNTPServerPort; }
        }

        public IntegerInput NudSNTPServerPort
        {
            get { return this.nudSNTPServerPort; }
        }

        public TextBoxX TxtSntpServerName
        {
            get { return this.txtSntpServerName; }
        }

        public LabelX LblSntpAutoAdjustment
        {
            get { return this.lblSntpAutoAdjustment; }
        }

        public ComboBoxEx CmbSntpAdjustDate
        {
            get { return this.cmbSntpAdjustDate; }
        }

        public LabelX LblSntpAutoAdjustmentAt
        {
            get { return this.lblSntpAutoAdjustmentAt; }
        }

        public ComboBoxEx CmbSntpAdjustTime
        {
            get { return this.cmbSntpAdjustTime; }
        }

        public LabelX LblSntpTimezone
        {
            get { return this.lblSntpTimezone; }
        }

        public ComboBoxEx CmbSntpTimezone
        {
            get { return this.cmbSntpTimezone; }
        }

        /// <summary>
        /// Only FC6A controllers have this; the tab code reaches it only for them, so null here.
        /// </summary>
        public CheckBoxX ChkIpAddress
        {
            get { return null; }
        }

        /// <summary>
        /// Only FC6A controllers have this; the tab code reaches it only for them, so null here.
        /// </summary>
        public IPAddressControl TxtIPAddressManagment
        {
            get { return null; }
        }

        /// <summary>
        /// Only FC6A controllers have this; the tab code reaches it only for them, so null here.
        /// </summary>
        public CheckBoxX ChkHostName
        {
            get { return null; }
        }

        /// <summary>
        /// Only FC6A controllers have this; the tab code reaches it only for them, so null here.
        /// </summary>
        public TextBoxX TxtHostName
        {
            get { return null; }
        }

        /// <summary>
        /// Only FC6A controllers have this; the tab code reaches it only for them, so null here.
        /// </summary>
        public CheckBoxItem ChkAutoAcqusition
        {
            get { return null; }
        }

        /// <summary>
        /// Only FC6A controllers have this; the tab code reaches it only for them, so null here.
        /// </summary>
        public CheckBoxItem ChkCycle
        {
            get { return null; }
        }

        /// <summary>
        /// Only FC6A controllers have this; the tab code reaches it only for them, so null here.
        /// </summary>
        public CheckBoxItem ChkPowerOn
        {
            get { return null; }
        }

        /// <summary>
        /// Only FC6A controllers have this; the tab code reaches it only for them, so null here.
        /// </summary>
        public ComboBoxEx CmbCycle
        {
            get { return null; }
        }

        #endregion

        #region IFASConnectionsTab

        public DataGridViewX DgvServerConnections
        {
            get { return this.dgvServerConnections; }
        }

        public DataGridViewX DgvClientConnections
        {
            get { return this.dgvClientConnections; }
        }

        public DataGridViewX SelectedGrid
        {
            get { return this.selectedGrid; }
            set { this.selectedGrid = value; }
        }

        public bool RepeatFlagConnection
        {
            get { return this.repeatFlagConnection; }
            set { this.repeatFlagConnection = value; }
        }

        public CheckBoxX ChkMaintenanceServer
        {
            get { return this.chkMaintenanceServer; }
        }

        public ButtonX BtnEditMaintenanceServer
        {
            get { return this.btnEditMaintenanceServer; }
        }

        public int ColConnectionNumber
        {
            get { return this.colConnectionNumber; }
        }

        public int ColConnectionCommunicationType
        {
            get { return this.colConnectionCommunicationType; }
        }

        public int ColConnectionTcpType
        {
            get { return this.colConnectionTcpType; }
        }

        public int ColConnectionConfiguration
        {
            get { return this.colConnectionConfiguration; }
        }

        #endregion

        #region IFASWebServerTabCode

        public CheckBoxItem ChkEnableWebServer
        {
            get { return this.chkEnableWebServer; }
        }

        public CheckBoxItem ChkEnableSSL
        {
            get { return this.chkEnableSSL; }
        }

        public IntegerInput NudWebServerPort
        {
            get { return this.nudWebServerPort; }
        }

        public TextBoxX TxtWebServerUserName
        {
            get { return this.txtWebServerUserName; }
        }

        public TextBoxX TxtwebServerPassword
        {
            get { return this.txtwebServerPassword; }
        }

        public IntegerInput NudMonitoringInterval
        {
            get { return this.nudMonitoringInterval; }
        }

        public CheckBoxItem ChkDataRegMonitoring
        {
            get { return this.chkDataRegMonitoring; }
        }

        public LabelX LblMonitoringInterval
        {
            get { return this.lblMonitoringInterval; }
        }

        public LabelX LblTrendMonitorInterval
        {
            get { return this.lblTrendMonitorInterval; }
        }

        public IntegerInput NudTrendMonitorInterval
        {
            get { return this.nudTrendMonitorInterval; }
        }

        public LabelX LblTrendMonitorIntervalUnit
        {
            get { return this.lblTrendMonitorIntervalUnit; }
        }

        public LabelX LblLanguage
        {
            get { return this.lblLanguage; }
        }

        public ComboBoxEx CmbLanguage
        {
            get { return this.cmbLanguage; }
        }

        public ComboBoxEx CmbRedirectTarget
        {
            get { return this.cmbRedirectTarget; }
        }

        /// <summary>
        /// Only FC6A controllers have this; the tab code reaches it only for them, so null here.
        /// </summary>
        public CheckBoxItem ChkUseWebPageEditor
        {
            get { return null; }
        }

        /// <summary>
        /// Only FC6A controllers have this; the tab code reaches it only for them, so null here.
        /// </summary>
        public CheckBoxItem ChkAccountModeSingle()
        {
            return null;
        }

        /// <summary>
        /// Only FC6A controllers have this; the tab code reaches it only for them, so null here.
        /// </summary>
        public CheckBoxItem ChkAccountModeMulti()
        {
            return null;
        }

        /// <summary>
        /// Only FC6A controllers have this; the tab code reaches it only for them, so null here.
        /// </summary>
        public ButtonX BtnSettingMultipleUser()
        {
            return null;
        }

        /// <summary>
        /// Only FC6A controllers have this; the tab code reaches it only for them, so null here.
        /// </summary>
        public CheckBoxItem ChkUseSystemWebPage()
        {
            return null;
        }

        #endregion

        #endregion
    }
}
