/*
 * Declares the state and control references of a Windows Forms dialog for editing controller
 * function-area settings. It exposes those controls and its working values as properties, grouped
 * under the tab interfaces the form implements. Code that holds the form only as one of those
 * interfaces reaches the same controls, arrays, indices and flags the form itself uses, so a
 * change made through a property is seen by every other user of the form. Where the dialog has
 * nothing matching an interface member, that member returns null, and callers have to test for it.
 * No getter creates anything: each returns whatever its field holds at the moment of the read.
 */
using System.Drawing.Text;
using System.Windows.Forms;
using System.ComponentModel;
using System.Xml.Serialization;
using DevComponents.DotNetBar;

using WindLDR.DataClasses.PLCs.FunctionAreaSettings;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.RungManagement;
using System.Collections.Generic;
using DevComponents.DotNetBar.Controls;
using DevComponents.Editors;
using WLRNV4CommonDialog.Controls.IPAddressControlLib;

namespace WindLDR.DialogManager
{
    public partial class RestFC5ADialog : Form, IFASBaseTabs, IFASCommunicationGridTab, IFASKeyMatrixTab, IFASExternalDevicesTab, IFASProtectionTab, IFASDeviceSettingsTab,
        IFASSelfDiagnosticTab,
         IFASNetworkSettingsTab, IFASEmailSettingsTab, IFASNetworkManagementTab, IFASConnectionsTab, IFASWebServerTabCode
    {       
        /// <summary>
        /// Created with the form, so it is non-null from construction onward; it is public, so code
        /// outside this dialog can read it or replace it.
        /// </summary>
        public FAS objFAS = new FAS();

        /// <summary>
        /// Both flags start false and are only set by code outside this declaration list. While
        /// both are false, neither button has been recorded as pressed.
        /// </summary>
        private bool isBtnOKClicked = false;
        /// <summary>
        /// This is kept separate from the OK flag so that each button's state can be tested on its
        /// own.
        /// </summary>
        private bool isBtnCancelClicked = false;

        /// <summary>
        /// The per-tab helper objects below are not assigned here, so each one stays null until it
        /// is constructed. Any access before that point throws a NullReferenceException.
        /// </summary>
        private FASBaseTabsCode fasBaseTabsCode;
        /// <summary>
        /// With fasBaseTabsCode above, the twelve helper fields pair one for one by name with the
        /// twelve tab interfaces on the class line, from FASBaseTabsCode for IFASBaseTabs to
        /// FASWebServerTabCode for IFASWebServerTabCode.
        /// </summary>
        private FASCommunicationGridTabCode fasCommunicationGridTabCode;
        private FASKeyMatrixTabCode fasKeyMatrixTabCode;
        private FASExternalDevicesTabCode fasExternalDevicesTabCode;
        /// <summary>
        /// The device-settings and protection helpers are declared in the reverse of their
        /// interface order on the class line. Field order has no effect on behaviour, so new
        /// helpers can go anywhere in this list.
        /// </summary>
        private FASDeviceSettingsTabCode fasDeviceSettingsTabCode;
        private FASProtectionTabCode fasProtectionTabCode;
        private FASSelfDiagnosticTabCode fasSelfDiagnosticTabCode;
        private FASNetworkSettingsTabCode fasNetworkSettingsTabCode;
        private FASEmailSettingsTabCode fasEmailSettingsTabCode;
        private FASNetworkManagementTabCode fasNetworkManagementTabCode;
        private FASConnectionsTabCode fasConnectionsTabCode;
        private FASWebServerTabCode fasWebServerTabCode;
        /// <summary>
        /// The ladder reference also starts null and must be assigned before use.
        /// </summary>
        private ILadder ladder;

        /// <summary>
        /// This stays null until settings are loaded. Code that reads it must handle null
        /// separately from an empty array.
        /// </summary>
        private byte[] arrFunctionAreaSettings = null;
        /// <summary>
        /// This starts as an empty string rather than null, so string operations on it do not need
        /// a null check before a password is set.
        /// </summary>
        private string strPassword = string.Empty;
        /// <summary>
        /// Two host-list references are held side by side. Both start null, and either may still be
        /// null when the dialog is working with the other.
        /// </summary>
        private WindLDR.CommonInterfaces.RungManagement.IRemoteHostList remoteHostListLocal = null;
        /// <summary>
        /// The two references point at different objects only if they are given different objects.
        /// If both are assigned the same list, an edit made through either one is visible through
        /// the other.
        /// </summary>
        private WindLDR.CommonInterfaces.RungManagement.IRemoteHostList remoteHostListActual = null;

        /// <summary>
        /// The group indices have no initializer, so they default to 0, which is the first combo
        /// entry. The comm-port indices below use -1 instead.
        /// </summary>
        private int indexOfGroup1Combo;
        /// <summary>
        /// Each group index can also be read and written through the matching IndexOfGroupNCombo
        /// property. Those setters store any int without a range check.
        /// </summary>
        private int indexOfGroup2Combo;
        private int indexOfGroup3Combo;
        private int indexOfGroup4Combo;

        /// <summary>
        /// The value -1 matches the Windows Forms convention for a ComboBox SelectedIndex with no
        /// selection. Treat it as "not chosen" and never use it directly as a list index.
        /// </summary>
        private int indexOfCommPort1Combo = -1;
        /// <summary>
        /// Both comm-port indices are read-write through IndexOfCommPort1Combo and
        /// IndexOfCommPort2Combo. Writing -1 back through either property returns that port to the
        /// unset state.
        /// </summary>
        private int indexOfCommPort2Combo = -1;

        /// <summary>
        /// This defaults to 0, the first protect-mode entry, until a loaded value overwrites it.
        /// </summary>
        private int indexUserProgramProtectMode = 0;

        /// <summary>
        /// These flags all start false. Anything that depends on a previous selection sees "not
        /// selected" until they are set.
        /// </summary>
        private bool enableExtraDataRegisters = false;
        /// <summary>
        /// This flag is kept apart from enableExtraDataRegisters, so a current setting and a record
        /// of an earlier selection can hold different values at the same time.
        /// </summary>
        private bool isExtraDataRegisterAlreadySelected = false;
        private bool isProgramCapacity128kbAlreadySelected = false;

        /// <summary>
        /// This stays false until e-mail settings are recorded as configured.
        /// </summary>
        private bool isEmailConfigured = false;

        /// <summary>
        /// These column indices default to 0 until assigned. Using them before assignment addresses
        /// the first grid column.
        /// </summary>
        private int colConnectionNumber;
        /// <summary>
        /// Like colConnectionNumber, this index can only be read through its property
        /// (ColConnectionCommunicationType). Because the field is private, only code inside the
        /// class can assign it.
        /// </summary>
        private int colConnectionCommunicationType;
        private int colConnectionTcpType;
        private int colConnectionConfiguration;

        /// <summary>
        /// As const strings, these values are compiled into every place that uses them. Because
        /// they are private, changing them only requires rebuilding this class.
        /// </summary>
        private const string defaultUserName = "administrator";
        /// <summary>
        /// Both default credentials are private consts, so only this class's own code can read
        /// them. None of the interface properties listed here hands them out.
        /// </summary>
        private const string defaultPassword = "password";

        /// <summary>
        /// This is the designer-owned component container. Components added to it, such as
        /// serialPort1, are disposed together with it when the form is disposed.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The dialog's Cancel, OK and Default buttons are private and have no interface property,
        /// so code holding only a tab interface cannot reach them.
        /// </summary>
        private DevComponents.DotNetBar.ButtonX btnDialogCancel;
        private DevComponents.DotNetBar.ButtonX btnDialogOK;
        private DevComponents.DotNetBar.ButtonX btnDefault;
        /// <summary>
        /// Each page is declared as a TabControlPanel field paired with a TabItem field, for
        /// example tbCtrlPanelRunStop with tbpRunStop, and these live under this tab control.
        /// </summary>
        private DevComponents.DotNetBar.TabControl tbcBaseDialog;
        private DevComponents.DotNetBar.TabControlPanel tbCtrlPanelRunStop;
        private DevComponents.DotNetBar.TabItem tbpRunStop;
        private DevComponents.DotNetBar.TabControlPanel tbCtrlPanelDeviceSettings;
        private DevComponents.DotNetBar.TabItem tbpDeviceSettings;
        private DevComponents.DotNetBar.TabControlPanel tbCtrlPanelExternalDevices;
        private DevComponents.DotNetBar.TabItem tbpExternalDevices;
        private DevComponents.DotNetBar.TabControlPanel tbCtrlPanelSelfDiagnostic;
        private DevComponents.DotNetBar.TabItem tbpSelfDiagnostic;
        private DevComponents.DotNetBar.TabControlPanel tbCtrlpanelProtection;
        private DevComponents.DotNetBar.TabItem tbpProtection;
        private DevComponents.DotNetBar.TabControlPanel tbCtrlPanelKeep;
        private DevComponents.DotNetBar.TabItem tbpKeep;
        private DevComponents.DotNetBar.TabControlPanel tbCtrlPanelCommunicationGrid;
        private DevComponents.DotNetBar.ItemPanel tbpanelCommunicationGrid;
        private DevComponents.DotNetBar.ItemContainer itemContainer48;
        private DevComponents.DotNetBar.LabelItem labelItem40;
        private DevComponents.DotNetBar.LabelItem labelItem41;
        private DevComponents.DotNetBar.LabelItem labelItem42;
        private DevComponents.DotNetBar.TabItem tbpCommunicationGrid;
        private DevComponents.DotNetBar.TabControlPanel tbCtrlPanelSpecialInputs;
        private DevComponents.DotNetBar.TabItem tbpSpecialInput;
        /// <summary>
        /// itemPanellFASTabs keeps its doubled l, and any designer or code reference has to use
        /// that exact spelling.
        /// </summary>
        private DevComponents.DotNetBar.ItemPanel itemPanellFASTabs;
        private DevComponents.DotNetBar.ButtonItem btnRunStopControl;
        private DevComponents.DotNetBar.ButtonItem btnMemoryBackupKeep;
        private DevComponents.DotNetBar.ButtonItem btnSpecialInputConfiguration;
        private DevComponents.DotNetBar.ButtonItem btnCommunication;
        private DevComponents.DotNetBar.ButtonItem btnKeyMatrix;
        private DevComponents.DotNetBar.ButtonItem btnCatridgeModuleExpansion;
        private DevComponents.DotNetBar.ButtonItem btnDeviceSetting;
        private DevComponents.DotNetBar.ButtonItem btnProtection;
        private DevComponents.DotNetBar.ButtonItem btnDiagnostic;
        /// <summary>
        /// This DataGridViewX is handed out as a plain DataGridView through
        /// DgvPortCommunicationMode, so callers see only DataGridView members unless they cast back
        /// to DataGridViewX.
        /// </summary>
        private DevComponents.DotNetBar.Controls.DataGridViewX dgvPortCommunicationMode;
        private DevComponents.DotNetBar.TabControlPanel tbCtrlPanelKeyMatrix;
        private DevComponents.DotNetBar.TabItem tbpKeyMatrix;
        private DevComponents.DotNetBar.ItemPanel tbpanelKeyMatrix;
        private DevComponents.DotNetBar.ItemContainer itemContainer49;
        private DevComponents.DotNetBar.LabelItem labelItem43;
        private DevComponents.DotNetBar.LabelItem labelItem44;
        private DevComponents.DotNetBar.LabelItem labelItem45;
        /// <summary>
        /// The key-matrix grid is exposed through DgvKeyMatrixSettings typed as DataGridView, so
        /// its DataGridViewX members also need a cast.
        /// </summary>
        private DevComponents.DotNetBar.Controls.DataGridViewX dgvKeyMatrixSettings;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn7;
        private DevComponents.DotNetBar.ItemPanel tbpanelRunStop;
        /// <summary>
        /// The stop-input check box, its TagTextBox, its button and its ItemContainer each have
        /// their own property, so tab code can work on the whole row or on any single part.
        /// </summary>
        private DevComponents.DotNetBar.Controls.CheckBoxX chkBoxUseStopInput;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkBoxUseResetInput;
        /// <summary>
        /// These are CheckBoxX controls even though their names suggest radio buttons. Any mutual
        /// exclusion between them comes from control settings or handlers, not from the field type.
        /// </summary>
        private DevComponents.DotNetBar.Controls.CheckBoxX rBtnRun;
        /// <summary>
        /// The field name rbtnStop has a lower-case b, unlike rBtnRun, and the RBtnStop property
        /// maps onto it.
        /// </summary>
        private DevComponents.DotNetBar.Controls.CheckBoxX rbtnStop;
        private DevComponents.DotNetBar.ItemContainer itemContainer51;
        private DevComponents.DotNetBar.LabelItem labelItem49;
        private DevComponents.DotNetBar.LabelItem labelItem51;
        private DevComponents.DotNetBar.LabelItem labelItem52;
        private DevComponents.DotNetBar.ItemContainer contrUseStopInput;
        private DevComponents.DotNetBar.ControlContainerItem useStopInputContainer;
        private DevComponents.DotNetBar.LabelItem labelItem56;
        private DevComponents.DotNetBar.ItemContainer contrUseResetInput;
        private DevComponents.DotNetBar.ControlContainerItem useResetInputContainer;
        private DevComponents.DotNetBar.LabelItem labelItem57;
        private DevComponents.DotNetBar.LabelItem labelItem53;
        private DevComponents.DotNetBar.LabelItem labelItem55;
        private DevComponents.DotNetBar.ItemContainer contrMemoryBackupError;
        private DevComponents.DotNetBar.ControlContainerItem rBtnRunContainer;
        private DevComponents.DotNetBar.ControlContainerItem rBtnStopContainer;
        private DevComponents.DotNetBar.ItemPanel itemPanel8;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel2;
        /// <summary>
        /// The clear, keep and range options for each memory area below are also CheckBoxX
        /// controls, and the same note applies.
        /// </summary>
        private DevComponents.DotNetBar.Controls.CheckBoxX rBtnInternalRelayClear;
        /// <summary>
        /// For the internal-relay and shift-register areas the third choice is named KeepRange. For
        /// counters and data registers it is named ClearRange.
        /// </summary>
        private DevComponents.DotNetBar.Controls.CheckBoxX rBtnInternalRelayKeep;
        private DevComponents.DotNetBar.Controls.CheckBoxX rBtnInternalRelayKeepRange;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel6;
        private DevComponents.DotNetBar.LabelX lblThroughRelay;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel3;
        private DevComponents.DotNetBar.Controls.CheckBoxX rBtnShiftRegisterClear;
        private DevComponents.DotNetBar.Controls.CheckBoxX rBtnShiftRegisterKeep;
        private DevComponents.DotNetBar.Controls.CheckBoxX rBtnShiftRegisterKeepRange;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel7;
        private DevComponents.DotNetBar.LabelX lblThroughShiftReg;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel4;
        private DevComponents.DotNetBar.Controls.CheckBoxX rBtnCounterKeep;
        private DevComponents.DotNetBar.Controls.CheckBoxX rBtnCounterClear;
        private DevComponents.DotNetBar.Controls.CheckBoxX rBtnCounterClearRange;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel8;
        private DevComponents.DotNetBar.LabelX lblThroughCounter;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel5;
        private DevComponents.DotNetBar.Controls.CheckBoxX rBtnDataRegisterKeep;
        private DevComponents.DotNetBar.Controls.CheckBoxX rBtnDataRegisterClear;
        private DevComponents.DotNetBar.Controls.CheckBoxX rBtnDataRegisterClearRange;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel9;
        private DevComponents.DotNetBar.LabelX lblThroughDataReg;
        private DevComponents.DotNetBar.ItemContainer itemContainer90;
        private DevComponents.DotNetBar.LabelItem labelItem100;
        private DevComponents.DotNetBar.LabelItem labelItem101;
        private DevComponents.DotNetBar.LabelItem labelItem102;
        private DevComponents.DotNetBar.ItemContainer itemContainer101;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem62;
        private DevComponents.DotNetBar.LabelItem labelItem105;
        private DevComponents.DotNetBar.LabelItem labelItem106;
        private DevComponents.DotNetBar.ItemContainer itemContainer105;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem40;
        private DevComponents.DotNetBar.LabelItem labelItem109;
        private DevComponents.DotNetBar.LabelItem labelItem110;
        private DevComponents.DotNetBar.ItemContainer itemContainer109;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem41;
        private DevComponents.DotNetBar.LabelItem labelItem113;
        private DevComponents.DotNetBar.LabelItem labelItem114;
        private DevComponents.DotNetBar.ItemContainer itemContainer113;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem42;
        private DevComponents.DotNetBar.ItemPanel tbpanelSpecialInput;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbGroup1;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbGroup2;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbGroup3;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbGroup4;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbInputFilterGroup1;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbInputFilterGroup2;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbInputFilterGroup3;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbInputFilterGroup4;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkUserTimerInterrupt;
        private DevComponents.DotNetBar.ButtonX btnChangeGroup1;
        private DevComponents.DotNetBar.ButtonX btnChangeGroup2;
        private DevComponents.DotNetBar.ButtonX btnChangeGroup3;
        private DevComponents.DotNetBar.ButtonX btnChangeGroup4;
        /// <summary>
        /// IntegerInput is a DevComponents editor, and NudTimerInterval hands out the control
        /// itself rather than a number. Callers read or set the interval through the control's own
        /// value members.
        /// </summary>
        private DevComponents.Editors.IntegerInput nudTimerInterval;
        private DevComponents.DotNetBar.ItemContainer itemContainer84;
        private DevComponents.DotNetBar.LabelItem labelItem83;
        private DevComponents.DotNetBar.LabelItem labelItem84;
        private DevComponents.DotNetBar.LabelItem labelItem85;
        private DevComponents.DotNetBar.ItemContainer itemContainer85;
        private DevComponents.DotNetBar.LabelItem grpBoxGroup1;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem38;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem50;
        private DevComponents.DotNetBar.ItemContainer itemContainer86;
        private DevComponents.DotNetBar.LabelItem grpBoxGroup2;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem39;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem45;
        private DevComponents.DotNetBar.ItemContainer itemContainer87;
        private DevComponents.DotNetBar.LabelItem grpBoxGroup3;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem43;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem48;
        private DevComponents.DotNetBar.ItemContainer itemContainer88;
        private DevComponents.DotNetBar.LabelItem grpBoxGroup4;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem44;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem37;
        private DevComponents.DotNetBar.LabelItem labelItem86;
        private DevComponents.DotNetBar.LabelItem labelItem87;
        private DevComponents.DotNetBar.ItemContainer itemContainer89;
        private DevComponents.DotNetBar.LabelItem lblGroup1Others;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem46;
        private DevComponents.DotNetBar.ItemContainer itemContainer91;
        private DevComponents.DotNetBar.LabelItem lblGroup2Others;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem47;
        private DevComponents.DotNetBar.ItemContainer itemContainer92;
        private DevComponents.DotNetBar.LabelItem lblGroup3Others;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem51;
        private DevComponents.DotNetBar.ItemContainer itemContainer93;
        private DevComponents.DotNetBar.LabelItem lblGroup4Others;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem53;
        private DevComponents.DotNetBar.LabelItem labelItem88;
        private DevComponents.DotNetBar.LabelItem lblTimerInterruptHeader;
        private DevComponents.DotNetBar.ItemContainer itemContainer94;
        private DevComponents.DotNetBar.ControlContainerItem useTimerInterruptContainer;
        private DevComponents.DotNetBar.ItemContainer itemContainer95;
        private DevComponents.DotNetBar.LabelItem labelItem89;
        private DevComponents.DotNetBar.LabelItem lblInterval;
        private DevComponents.DotNetBar.ControlContainerItem nudTimerIntervalContainer;
        private DevComponents.DotNetBar.ItemPanel tbpanelDeviceSettings;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbDataStorage;
        /// <summary>
        /// The check box and the enableExtraDataRegisters flag are stored separately, so ticking
        /// the box does not change the flag unless some handler copies the value across.
        /// </summary>
        private DevComponents.DotNetBar.Controls.CheckBoxX chkEnableDataRegisters;
        private DevComponents.DotNetBar.ItemContainer itemContainer47;
        private DevComponents.DotNetBar.LabelItem labelItem38;
        private DevComponents.DotNetBar.LabelItem labelItem39;
        private DevComponents.DotNetBar.LabelItem labelItem19;
        private DevComponents.DotNetBar.ItemContainer itemContainer21;
        private DevComponents.DotNetBar.LabelItem labelItem81;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem10;
        private DevComponents.DotNetBar.LabelItem lblUpperWord;
        private DevComponents.DotNetBar.LabelItem labelItem32;
        private DevComponents.DotNetBar.LabelItem lblExtraDataRegistersHeader;
        private DevComponents.DotNetBar.ItemContainer itemContainerChkEnableDataRegisters;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem11;
        private DevComponents.DotNetBar.ItemPanel tbpanelSelfDiagnostic;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkEnableRunLED;
        private DevComponents.DotNetBar.ItemContainer itemContainer50;
        private DevComponents.DotNetBar.LabelItem labelItem46;
        private DevComponents.DotNetBar.LabelItem labelItem47;
        private DevComponents.DotNetBar.LabelItem labelItem48;
        private DevComponents.DotNetBar.ItemContainer itemContainer53;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem12;
        private DevComponents.DotNetBar.ItemPanel tbpanelExternalDevices;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkUseClockCartridge;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkEnableClock;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkDownload;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkASInterfaceMaster;
        /// <summary>
        /// nudClockAdjustment is another IntegerInput, exposed whole through NudClockAdjustment
        /// together with its label lblAdjustmentValue.
        /// </summary>
        private DevComponents.Editors.IntegerInput nudClockAdjustment;
        private DevComponents.DotNetBar.ItemContainer itemContainer46;
        private DevComponents.DotNetBar.LabelItem labelItem36;
        private DevComponents.DotNetBar.LabelItem labelItem37;
        private DevComponents.DotNetBar.LabelItem lblClockCatridgeHeader;
        private DevComponents.DotNetBar.ItemContainer useClockCartridgeContainer;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem16;
        private DevComponents.DotNetBar.ItemContainer itemContainer45;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem17;
        private DevComponents.DotNetBar.ItemContainer nudClockAdjustmentContainer;
        private DevComponents.DotNetBar.LabelItem Dummy3;
        private DevComponents.DotNetBar.LabelItem lblAdjustmentValue;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem31;
        private DevComponents.DotNetBar.LabelItem Dummy4;
        private DevComponents.DotNetBar.LabelItem lblMemoryCartridgeHeader;
        private DevComponents.DotNetBar.ItemContainer chkDownloadContainerMain;
        private DevComponents.DotNetBar.ControlContainerItem chkDownloadContainer;
        private DevComponents.DotNetBar.LabelItem lblDownloadPadding;
        private DevComponents.DotNetBar.LabelItem lblASInterfaceHeader;
        private DevComponents.DotNetBar.ItemContainer itemContainer38;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem19;
        private DevComponents.DotNetBar.ItemPanel tbpanelProtection;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbProtectReadProgram;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbProtectWriteProgram;
        /// <summary>
        /// The new-password and confirm-password boxes are each exposed along with their
        /// ControlContainerItem hosts, so callers can reach the layout item as well as the text box
        /// inside it.
        /// </summary>
        private DevComponents.DotNetBar.Controls.TextBoxX txtNewPassword;
        private DevComponents.DotNetBar.Controls.TextBoxX txtConfirmPassword;
        private DevComponents.DotNetBar.ItemContainer itemContainer40;
        private DevComponents.DotNetBar.LabelItem labelItem2;
        private DevComponents.DotNetBar.LabelItem labelItem35;
        private DevComponents.DotNetBar.LabelItem labelItem5;
        private DevComponents.DotNetBar.ItemContainer itemContainer67;
        private DevComponents.DotNetBar.LabelItem lblReadProgram;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem5;
        private DevComponents.DotNetBar.LabelItem labelItem10;
        private DevComponents.DotNetBar.ItemContainer itemContainer68;
        private DevComponents.DotNetBar.LabelItem lblWriteProgram;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem6;
        private DevComponents.DotNetBar.LabelItem Dummy1;
        private DevComponents.DotNetBar.LabelItem labelItem6;
        private DevComponents.DotNetBar.ItemContainer itemContainer5;
        private DevComponents.DotNetBar.LabelItem lblNewPassword;
        private DevComponents.DotNetBar.ControlContainerItem txtNewPasswordContainer;
        private DevComponents.DotNetBar.ItemContainer itemContainer6;
        private DevComponents.DotNetBar.LabelItem lblConfirmPassword;
        private DevComponents.DotNetBar.ControlContainerItem txtConfirmPasswordContainer;
        /// <summary>
        /// As a component, this serial port is released when the components container is disposed.
        /// </summary>
        private System.IO.Ports.SerialPort serialPort1;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem1;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem2;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem3;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem4;
        private DevComponents.DotNetBar.LabelItem labelItem1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_Port;
        /// <summary>
        /// Col_Mode is a combo-box column, so the Value of each of its cells has to be one of the
        /// column's items; otherwise WinForms raises the grid's DataError event for that cell.
        /// </summary>
        private System.Windows.Forms.DataGridViewComboBoxColumn Col_Mode;
        /// <summary>
        /// Button columns raise no Click of their own. A press on a Col_Edit cell reaches code only
        /// through grid events such as CellContentClick.
        /// </summary>
        private System.Windows.Forms.DataGridViewButtonColumn Col_Edit;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_Param;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_Input;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_Device_No;
        private DevComponents.DotNetBar.LabelItem lblEmptyLabel;
        private DevComponents.DotNetBar.LabelItem lblRunStopAtPowerUp;
        private DevComponents.DotNetBar.ItemContainer contrPreviousStateContainer;
        /// <summary>
        /// The power-up state choices and the refresh choices are CheckBoxItem instances inside
        /// item containers.
        /// </summary>
        private DevComponents.DotNetBar.CheckBoxItem rbtnKeepPreviousState;
        private DevComponents.DotNetBar.CheckBoxItem rbtnForceRun;
        private DevComponents.DotNetBar.CheckBoxItem rbtnForceStop;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem7;
        private DevComponents.DotNetBar.LabelItem labelItem3;
        private DevComponents.DotNetBar.LabelItem lblCommunicationRefresh;
        private DevComponents.DotNetBar.ItemContainer itemContainerCommunicationRefresh;
        /// <summary>
        /// rdoENDProcessing and rdoEvery10Ms are CheckBoxItems with no interface property, so only
        /// code inside this class can read or set them.
        /// </summary>
        private DevComponents.DotNetBar.CheckBoxItem rdoENDProcessing;
        private DevComponents.DotNetBar.CheckBoxItem rdoEvery10Ms;
        private DevComponents.DotNetBar.LabelItem labelItem4;
        private DevComponents.DotNetBar.LabelItem lblCommunicationOptions;
        /// <summary>
        /// chkClearDRsForSlaveAddress also has no interface property, and it sits in
        /// itemContainerClearD8100 through controlContainerItem8.
        /// </summary>
        private DevComponents.DotNetBar.Controls.CheckBoxX chkClearDRsForSlaveAddress;
        private DevComponents.DotNetBar.ItemContainer itemContainerClearD8100;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem8;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel1;
        private DevComponents.DotNetBar.TabItem tbpNetwork;
        private DevComponents.DotNetBar.ButtonItem btnNetwork;
        private DevComponents.DotNetBar.ItemPanel tbpanelNetwork;
        private DevComponents.DotNetBar.ItemContainer itemContainer1;
        private DevComponents.DotNetBar.LabelItem lblNetworkTabDescription;
        private DevComponents.DotNetBar.LabelItem labelItem8;
        private DevComponents.DotNetBar.LabelItem lblIPAddressGroup;
        private DevComponents.DotNetBar.LabelItem labelItem13;
        private DevComponents.DotNetBar.LabelItem lblDnsGroup;
        private DevComponents.DotNetBar.ItemContainer itemContainer2;
        private DevComponents.DotNetBar.ItemContainer itemContainer4;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem9;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem14;
        private DevComponents.DotNetBar.ItemContainer itemContainer7;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem15;
        private DevComponents.DotNetBar.ItemContainer itemContainer8;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem20;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem21;
        /// <summary>
        /// The gateway, IP, subnet and DNS boxes are IPAddressControl instances, and each one is
        /// exposed through a property of the same name under IFASNetworkSettingsTab.
        /// </summary>
        private WLRNV4CommonDialog.Controls.IPAddressControlLib.IPAddressControl txtDefaultGateway;
        private DevComponents.DotNetBar.LabelX lblDefaultGateway;
        private WLRNV4CommonDialog.Controls.IPAddressControlLib.IPAddressControl txtIPAddress;
        private DevComponents.DotNetBar.LabelX lblSubnetMask;
        private DevComponents.DotNetBar.LabelX lblIpAddress;
        private DevComponents.DotNetBar.ItemContainer itemContainer3;
        private WLRNV4CommonDialog.Controls.IPAddressControlLib.IPAddressControl txtSecondaryDns;
        private WLRNV4CommonDialog.Controls.IPAddressControlLib.IPAddressControl txtPrimaryDns;
        private DevComponents.DotNetBar.LabelX lblSecondaryDns;
        private DevComponents.DotNetBar.LabelX lblPrimaryDns;
        private DevComponents.DotNetBar.ItemContainer itemContainer9;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem13;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem18;
        private DevComponents.DotNetBar.ItemContainer itemContainer10;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem22;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem23;
        private WLRNV4CommonDialog.Controls.IPAddressControlLib.IPAddressControl txtSubnetMask;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem24;
        private DevComponents.DotNetBar.LabelX lblHostName;
        private DevComponents.DotNetBar.LabelItem labelItem9;
        private DevComponents.DotNetBar.LabelItem lblHostSettingGroup;
        private DevComponents.DotNetBar.ItemContainer itemContainer11;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem25;
        /// <summary>
        /// txtNetworkHostName has no interface property. The TxtHostName member of the
        /// network-management interface returns null instead of this box.
        /// </summary>
        private DevComponents.DotNetBar.Controls.TextBoxX txtNetworkHostName;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem26;
        private DevComponents.DotNetBar.LabelItem labelItem12;
        private DevComponents.DotNetBar.ButtonItem btnEmail;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel2;
        private DevComponents.DotNetBar.TabItem tbpEmail;
        private DevComponents.DotNetBar.ItemPanel tbpanelEmail;
        private DevComponents.DotNetBar.LabelX lblAccountName;
        private DevComponents.DotNetBar.LabelX lblAccountPassword;
        private DevComponents.DotNetBar.LabelX lblCharacterSet;
        private DevComponents.DotNetBar.ItemContainer itemContainer15;
        private DevComponents.DotNetBar.LabelItem lblEmailSettingsTabDescription;
        private DevComponents.DotNetBar.LabelItem labelItem14;
        private DevComponents.DotNetBar.LabelItem lblEmailSettingsGroup;
        private DevComponents.DotNetBar.ItemContainer itemContainer16;
        private DevComponents.DotNetBar.LabelItem labelItem16;
        private DevComponents.DotNetBar.LabelItem lblSmtpAuthGroup;
        private DevComponents.DotNetBar.LabelItem lblItemWebUserPage;
        private DevComponents.DotNetBar.ItemContainer itemContainerWebUserPage;
        /// <summary>
        /// chkDataRegMonitoring is a CheckBoxItem, not a CheckBoxX. It is a DotNetBar item rather
        /// than a Control, and it is exposed as such through ChkDataRegMonitoring.
        /// </summary>
        private DevComponents.DotNetBar.CheckBoxItem chkDataRegMonitoring;
        private DevComponents.DotNetBar.ItemContainer itemContainerMonitoring;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItemLblMonitoringInterval;
        private DevComponents.DotNetBar.LabelX lblMonitoringInterval;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItemNudMonitoringInterval;
        private DevComponents.Editors.IntegerInput nudMonitoringInterval;
        private DevComponents.DotNetBar.ItemContainer itemContainerTrendMonitorInterval;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItemLblTrendMonitorInterval;
        private DevComponents.DotNetBar.LabelX lblTrendMonitorInterval;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItemNudTrendMonitorInterval;
        private DevComponents.Editors.IntegerInput nudTrendMonitorInterval;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItemlblTrendMonitorIntervalUnit;
        private DevComponents.DotNetBar.LabelX lblTrendMonitorIntervalUnit;
        private DevComponents.DotNetBar.LabelItem labelItem34;
        private DevComponents.DotNetBar.ItemContainer itemContainerRedirectTarget;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItemRedirectTargetLabel;
        private DevComponents.DotNetBar.LabelX lblRedirectTarget;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItemRedirectTargetCombo;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbRedirectTarget;
        private DevComponents.Editors.ComboItem cmbItemDisableRedirect;
        private DevComponents.Editors.ComboItem cmbItmSysWebTopPage;
        private DevComponents.DotNetBar.ItemContainer itemContainerLanguage;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItemLanguageLabel;
        private DevComponents.DotNetBar.LabelX lblLanguage;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItemLanguageCombo;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbLanguage;
        private DevComponents.DotNetBar.CheckBoxItem chkDownloadSWP;
        private DevComponents.DotNetBar.CheckBoxItem chkEnableWebServer;
        /// <summary>
        /// chkEnableSSL belongs to the web-server settings and is exposed through ChkEnableSSL. The
        /// e-mail interface's ChkSSL does not hand it out.
        /// </summary>
        private DevComponents.DotNetBar.CheckBoxItem chkEnableSSL;
        private DevComponents.DotNetBar.ItemContainer itemContainer20;
        private DevComponents.DotNetBar.CheckBoxItem chkUseAuthentication;
        private DevComponents.DotNetBar.CheckBoxItem chkUseDRForEMailSettings;
        /// <summary>
        /// The register box for e-mail settings is a TagTextBox. TxtDataRegisterForEMail returns it
        /// typed as TextBoxX.
        /// </summary>
        private WLRNV4CommonDialog.Controls.TagControlLib.TagTextBox txtUseDRForEMailSettings;
        private DevComponents.DotNetBar.LabelItem lblDRForEMailSettingsRange;
        private DevComponents.DotNetBar.ItemContainer itemContainer22;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem52;
        private DevComponents.DotNetBar.ItemContainer itemContainer23;
        private DevComponents.DotNetBar.ItemContainer itemContainerUseDRSetting;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem55;
        private DevComponents.DotNetBar.LabelItem labelItem18;
        private DevComponents.DotNetBar.LabelItem lblTextEncodingGroup;
        private DevComponents.DotNetBar.ItemContainer itemContainer24;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem57;
        private DevComponents.DotNetBar.LabelItem labelItem21;
        private DevComponents.DotNetBar.Controls.TextBoxX txtSenderName;
        private DevComponents.DotNetBar.Controls.TextBoxX txtSenderEmail;
        private DevComponents.DotNetBar.LabelX lblSenderName;
        private DevComponents.DotNetBar.Controls.TextBoxX txtSMTPServer;
        private DevComponents.DotNetBar.LabelX lblSenderEmail;
        private DevComponents.DotNetBar.LabelX lblSMTPServerPort;
        private DevComponents.Editors.IntegerInput nudSMTPServerPort;
        private DevComponents.DotNetBar.LabelX lblSNTPServerPort;
        /// <summary>
        /// nudSNTPServerPort is declared among the e-mail fields but is exposed under
        /// IFASNetworkManagementTab as NudSNTPServerPort.
        /// </summary>
        private DevComponents.Editors.IntegerInput nudSNTPServerPort;
        private DevComponents.DotNetBar.ItemContainer itemContainer28;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem176;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem177;
        private DevComponents.DotNetBar.ItemContainer itemContainer29;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem179;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem180;
        private DevComponents.DotNetBar.LabelX lblSMTPServer;
        private DevComponents.DotNetBar.ItemContainer itemContainer25;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem59;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem60;
        private DevComponents.DotNetBar.ItemContainer itemContainer26;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem61;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem63;
        private DevComponents.DotNetBar.ItemContainer itemContainer27;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem64;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem65;
        private DevComponents.DotNetBar.Controls.TextBoxX txtAccountPassword;
        private DevComponents.DotNetBar.Controls.TextBoxX txtAccountName;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem66;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem67;
        private DevComponents.DotNetBar.ItemContainer itemContainer17;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbCharacterSet;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem32;
        private DevComponents.DotNetBar.ItemContainer itemContainer18;
        private DevComponents.DotNetBar.ItemContainer itemContainer30;
        private DevComponents.DotNetBar.ItemContainer itemContainer70;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbEncodingType;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbDecimalSymbol;
        /// <summary>
        /// cmbSeperator keeps this spelling in both the field and the CmbSeperator property, so
        /// both have to be referenced with it.
        /// </summary>
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbSeperator;
        private DevComponents.DotNetBar.LabelX lblEncodingType;
        private DevComponents.DotNetBar.LabelX lblDecimalSymbol;
        private DevComponents.DotNetBar.LabelX lblSeperator;
        private DevComponents.Editors.ComboItem comboItem5;
        private DevComponents.Editors.ComboItem comboItem6;
        private DevComponents.Editors.ComboItem comboItem7;
        private DevComponents.Editors.ComboItem comboItem1;
        private DevComponents.Editors.ComboItem comboItem2;
        private DevComponents.Editors.ComboItem comboItem3;
        private DevComponents.Editors.ComboItem comboItem4;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem33;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem34;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem84;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem85;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem150;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem151;
        private DevComponents.Editors.ComboItem comboItem8;
        private DevComponents.Editors.ComboItem comboItem9;
        private DevComponents.Editors.ComboItem comboItem10;
        private DevComponents.Editors.ComboItem comboItem11;
        private DevComponents.Editors.ComboItem comboItem12;
        private DevComponents.DotNetBar.ButtonItem btnNetworkManagement;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel3;
        private DevComponents.DotNetBar.TabItem tbpNetworkManagement;
        private DevComponents.DotNetBar.ItemPanel tbpanelNetworkManagement;
        private DevComponents.DotNetBar.LabelX lblSntpServerName;
        private DevComponents.DotNetBar.ItemContainer itemContainer13;
        private DevComponents.DotNetBar.LabelItem lblNetworkManagementTabDescription;
        private DevComponents.DotNetBar.ButtonItem btnWebServer;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel4;
        private DevComponents.DotNetBar.TabItem tbpWebServer;
        private DevComponents.DotNetBar.ItemPanel tbpanelWebServer;
        private DevComponents.DotNetBar.ItemContainer itemContainer14;
        private DevComponents.DotNetBar.LabelItem lblWebServerTabDescription;
        private DevComponents.DotNetBar.LabelItem labelItem27;
        private DevComponents.DotNetBar.LabelItem labelItem29;
        private DevComponents.DotNetBar.LabelItem lblItemWebServerSettings;
        private DevComponents.DotNetBar.LabelItem lblItemWebServerOptions;
        private DevComponents.DotNetBar.ItemContainer itemContainerWebServerSettings;
        private DevComponents.DotNetBar.ItemContainer itemContainerWebServerOptions;
        private DevComponents.DotNetBar.ItemContainer itemContainer54;
        private DevComponents.DotNetBar.ItemContainer itemContainer55;
        private DevComponents.DotNetBar.ItemContainer itemContainer56;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem76;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem77;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem79;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem80;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem81;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem82;
        private DevComponents.DotNetBar.LabelX lblWebServerPort;
        private DevComponents.DotNetBar.LabelX lblWebServerUserName;
        private DevComponents.DotNetBar.LabelX lblWebServerPassword;
        private DevComponents.Editors.IntegerInput nudWebServerPort;
        private DevComponents.DotNetBar.Controls.TextBoxX txtWebServerUserName;
        /// <summary>
        /// txtwebServerPassword has a lower-case w, and the TxtwebServerPassword property keeps
        /// that same case.
        /// </summary>
        private DevComponents.DotNetBar.Controls.TextBoxX txtwebServerPassword;
        private DevComponents.DotNetBar.LabelItem labelItem22;
        private DevComponents.DotNetBar.LabelItem lblSntpSettingsGroup;
        private DevComponents.DotNetBar.ItemContainer itemContainerSntp;
        private DevComponents.DotNetBar.ItemContainer itemContainer34;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem68;
        private DevComponents.DotNetBar.CheckBoxItem chkEnableSntpAdjustment;
        private DevComponents.DotNetBar.ItemContainer itemContainer35;
        private DevComponents.DotNetBar.LabelItem labelItem24;
        private DevComponents.DotNetBar.LabelItem labelItem26;
        private DevComponents.DotNetBar.LabelItem labelItem28;
        private DevComponents.DotNetBar.Controls.TextBoxX txtSntpServerName;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem69;
        private DevComponents.DotNetBar.LabelX lblSntpAutoAdjustment;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem70;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbSntpAdjustDate;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbSntpAdjustTime;
        private DevComponents.DotNetBar.LabelX lblSntpAutoAdjustmentAt;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem71;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem72;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem73;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbSntpTimezone;
        private DevComponents.DotNetBar.LabelX lblSntpTimezone;
        private DevComponents.DotNetBar.ItemContainer itemContainer12;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem74;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem75;
        private DevComponents.DotNetBar.LabelItem lblProgramCapacityGroup;
        private DevComponents.DotNetBar.ItemContainer itemContainerProgramCapacity;
        private DevComponents.DotNetBar.LabelItem labelItem11;
        private DevComponents.DotNetBar.LabelItem labelItem17;
        private DevComponents.DotNetBar.LabelItem labelItem20;
        private DevComponents.DotNetBar.LabelItem labelItem23;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbProgramCapacity;
        private DevComponents.DotNetBar.LabelX lblProgramCapacity;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem28;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem29;
        private DevComponents.DotNetBar.LabelItem lblWatchDogTimerGroup;
        private DevComponents.DotNetBar.LabelX lblWatchdogTimerPreset;
        /// <summary>
        /// nudPingTimeout has no interface property, so only code inside the class can read or set
        /// the ping timeout control.
        /// </summary>
        private DevComponents.Editors.IntegerInput nudPingTimeout;
        private DevComponents.DotNetBar.ItemContainer itemContainerWDT;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem27;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbWatchdogTimerPreset;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem30;
        private DevComponents.DotNetBar.LabelItem lblPingGroup;
        private DevComponents.DotNetBar.LabelX lblPingTimeout;
        private DevComponents.DotNetBar.ItemContainer itemContainerPingTimeout;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem35;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem36;
        private DevComponents.DotNetBar.ItemContainer itemContainer31;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem78;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn9;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn8;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn12;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn13;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem56;
        /// <summary>
        /// The automatic, register-based and manual choices for the IP address, and likewise for
        /// DNS, are three separate CheckBoxItem fields. The field types do not make them exclusive.
        /// </summary>
        private DevComponents.DotNetBar.CheckBoxItem chkIpAddressAuto;
        private DevComponents.DotNetBar.CheckBoxItem chkIpAddressDR;
        private DevComponents.DotNetBar.CheckBoxItem chkIpAddressManual;
        private DevComponents.DotNetBar.CheckBoxItem chkDnsAuto;
        private DevComponents.DotNetBar.CheckBoxItem chkDnsDR;
        private DevComponents.DotNetBar.CheckBoxItem chkDnsManual;
        private DevComponents.DotNetBar.ButtonItem btnConnections;
        private DevComponents.DotNetBar.TabControlPanel tbCtrlPanelConnections;
        private DevComponents.DotNetBar.ItemPanel tbpanelConnections;
        private DevComponents.DotNetBar.ItemContainer itemContainer32;
        private DevComponents.DotNetBar.LabelItem labelItem31;
        private DevComponents.DotNetBar.LabelItem lblMaintenanceServerGroup;
        private DevComponents.DotNetBar.ItemContainer itemContainer33;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem58;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem83;
        private DevComponents.DotNetBar.LabelItem lblServerConnections;
        private DevComponents.DotNetBar.ItemContainer itemContainer36;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem54;
        private DevComponents.DotNetBar.LabelItem labelItem30;
        private DevComponents.DotNetBar.LabelItem lblClientConnections;
        private DevComponents.DotNetBar.ItemContainer itemContainer19;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem49;
        private DevComponents.DotNetBar.TabItem tbpConnections;
        private DevComponents.DotNetBar.LabelItem labelItem33;
        private DevComponents.DotNetBar.LabelItem lblConnectionSettingsTabDescription;
        /// <summary>
        /// The server and client connection grids are exposed as DataGridViewX. The port grid, by
        /// contrast, is exposed only as DataGridView.
        /// </summary>
        private DevComponents.DotNetBar.Controls.DataGridViewX dgvServerConnections;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgvClientConnections;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn10;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn11;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkMaintenanceServer;
        private DevComponents.DotNetBar.ButtonX btnEditMaintenanceServer;
        private System.Windows.Forms.DataGridViewTextBoxColumn colServerConnectionNo;
        /// <summary>
        /// Protocol-type cells in this combo column have to hold one of the column's items, or the
        /// grid raises DataError, just as with Col_Mode.
        /// </summary>
        private System.Windows.Forms.DataGridViewComboBoxColumn colServerConnectionProtocolType;
        private System.Windows.Forms.DataGridViewTextBoxColumn colServerConnectionTcp;
        /// <summary>
        /// Configure cells are button cells, so a press on one is seen through the grid's
        /// CellContentClick event rather than a per-button event.
        /// </summary>
        private System.Windows.Forms.DataGridViewButtonColumn colServerConnectionConfigure;
        private System.Windows.Forms.DataGridViewTextBoxColumn colClientConnectionNo;
        private System.Windows.Forms.DataGridViewComboBoxColumn colClientConnectionProtocolType;
        private System.Windows.Forms.DataGridViewTextBoxColumn colClientConnectionTcp;
        private System.Windows.Forms.DataGridViewButtonColumn colClientConnectionConfigure;
        private DevComponents.DotNetBar.ButtonX btnResetInput;
        private DevComponents.DotNetBar.ButtonX btnStopInput;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItemMonitoringLevel;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItemMonitoringInterval;
        /// <summary>
        /// The stop, reset and range boxes are TagTextBox controls. Their properties return them as
        /// TextBoxX.
        /// </summary>
        private WLRNV4CommonDialog.Controls.TagControlLib.TagTextBox txtStopInput;
        private WLRNV4CommonDialog.Controls.TagControlLib.TagTextBox txtResetInput;
        private WLRNV4CommonDialog.Controls.TagControlLib.TagTextBox txtRelayEndRange;
        private WLRNV4CommonDialog.Controls.TagControlLib.TagTextBox txtRelayStartRange;
        private WLRNV4CommonDialog.Controls.TagControlLib.TagTextBox txtShiftRegEndRange;
        private WLRNV4CommonDialog.Controls.TagControlLib.TagTextBox txtShiftRegStartRange;
        private WLRNV4CommonDialog.Controls.TagControlLib.TagTextBox txtCounterEndRange;
        private WLRNV4CommonDialog.Controls.TagControlLib.TagTextBox txtCounterStartRange;
        private WLRNV4CommonDialog.Controls.TagControlLib.TagTextBox txtDataRegEndRange;
        private WLRNV4CommonDialog.Controls.TagControlLib.TagTextBox txtDataRegStartRange;
        private DevComponents.DotNetBar.ButtonX btnRelayEndRange;
        private DevComponents.DotNetBar.ButtonX btnRelayStartRange;
        private DevComponents.DotNetBar.ButtonX btnShiftRegEndRange;
        private DevComponents.DotNetBar.ButtonX btnShiftRegStartRange;
        private DevComponents.DotNetBar.ButtonX btnCounterEndRange;
        private DevComponents.DotNetBar.ButtonX btnCounterStartRange;
        private DevComponents.DotNetBar.ButtonX btnDataRegEndRange;
        private DevComponents.DotNetBar.ButtonX btnDataRegStartRange;
        /// <summary>
        /// A check-box cell commits its new value only when the edit ends, so code that reads
        /// colKeyMatrixSet during the click sees the old value until the edit is committed or the
        /// cell is left.
        /// </summary>
        private System.Windows.Forms.DataGridViewCheckBoxColumn colKeyMatrixSet;
        private System.Windows.Forms.DataGridViewComboBoxColumn colNumberOfInputs;
        /// <summary>
        /// colNumberofOutputs has a lower-case o, unlike colNumberOfInputs, and code has to use
        /// each name exactly as written.
        /// </summary>
        private System.Windows.Forms.DataGridViewComboBoxColumn colNumberofOutputs;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFirstInput;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFirstOutput;
        private System.Windows.Forms.DataGridViewTextBoxColumn colInternalRelay;
        /// <summary>
        /// Despite the btn prefix, btnFirstInput and the two fields after it are grid columns, not
        /// buttons. Presses in them arrive as grid cell events.
        /// </summary>
        private System.Windows.Forms.DataGridViewButtonColumn btnFirstInput;
        private System.Windows.Forms.DataGridViewButtonColumn btnFirstOutput;
        private System.Windows.Forms.DataGridViewButtonColumn btnFirstInternalRelay;
        private DevComponents.DotNetBar.LabelItem labelItem7;
        private DevComponents.DotNetBar.LabelItem labelItem15;
        /// <summary>
        /// This is the only protected control field, so subclasses of this form can reach it.
        /// </summary>
        protected DevComponents.DotNetBar.ButtonX btnUseDRForEMailSettings;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem86;

        /// <summary>
        /// The CAN setting byte of the communication grid; FC5A has no CAN port, so it stays as set.
        /// </summary>
        private byte canSetting;

        #region PUBLIC PROPERTIES

        #region IFASBaseTabs

        /// <summary>
        /// Returns the form itself, so code holding only an IFASBaseTabs reference can pass it
        /// wherever a Form or an IWin32Window owner is wanted.
        /// </summary>
        public Form This
        {
            get { return this; }
        }

        /// <summary>
        /// The getters in this region copy nothing and create nothing. Each read returns the
        /// control the field holds at that moment, and reading before the controls are created
        /// gives null.
        /// </summary>
        public CheckBoxX ChkBoxUseStopInput
        {
            get { return this.chkBoxUseStopInput; }
        }

        /// <summary>
        /// The field is a TagTextBox but the property type is TextBoxX, so callers see only
        /// TextBoxX members unless they cast back.
        /// </summary>
        public TextBoxX TxtStopInput
        {
            get { return this.txtStopInput; }
        }

        public ButtonX BtnStopInput
        {
            get { return this.btnStopInput; }
        }

        /// <summary>
        /// The reset-input members mirror the stop-input ones one for one: a check box, a text box,
        /// a button and the ContrUseResetInput container.
        /// </summary>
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

        /// <summary>
        /// Maps onto rbtnStop, whose second letter is lower case. A rename of either the field or
        /// the property has to keep this mapping.
        /// </summary>
        public CheckBoxX RBtnStop
        {
            get { return this.rbtnStop; }
        }

        /// <summary>
        /// An ItemContainer is a DotNetBar item, not a WinForms Control, so it has no window handle
        /// and cannot be passed where a Control is expected.
        /// </summary>
        public ItemContainer ContrUseStopInput
        {
            get { return this.contrUseStopInput; }
        }

        public ItemContainer ContrUseResetInput
        {
            get { return this.contrUseResetInput; }
        }

        /// <summary>
        /// ContrMemoryBackupError is the ItemContainer that groups the run and stop choices through
        /// rBtnRunContainer and rBtnStopContainer.
        /// </summary>
        public ItemContainer ContrMemoryBackupError
        {
            get { return this.contrMemoryBackupError; }
        }

        /// <summary>
        /// Each memory area exposes eight members in the same order: three option boxes, then the
        /// start text box and button, the through label, and the end text box and button.
        /// </summary>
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

        /// <summary>
        /// The range start and end boxes are TagTextBox controls returned as TextBoxX, like the
        /// stop and reset input boxes.
        /// </summary>
        public TextBoxX TxtRelayStartRange
        {
            get { return this.txtRelayStartRange; }
        }

        public ButtonX BtnRelayStartRange
        {
            get { return this.btnRelayStartRange; }
        }

        /// <summary>
        /// LblThroughRelay is a LabelX, which is a Control, unlike the LabelItem headers elsewhere
        /// in this form.
        /// </summary>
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

        /// <summary>
        /// The shift-register members follow the relay pattern exactly, including KeepRange as the
        /// name of the third option.
        /// </summary>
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

        /// <summary>
        /// For counters the property order is Clear, Keep, ClearRange, while the fields are
        /// declared Keep, Clear, ClearRange. Only the names tie each property to its field.
        /// </summary>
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

        /// <summary>
        /// The data-register members follow the counter pattern, with ClearRange as the third
        /// option.
        /// </summary>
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

        /// <summary>
        /// Despite the GrpBox prefix these are LabelItem objects. Each group's controls share the
        /// number in their names; group 2, for example, uses GrpBoxGroup2, CmbGroup2,
        /// BtnChangeGroup2, LblGroup2Others and CmbInputFilterGroup2.
        /// </summary>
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

        /// <summary>
        /// The combo and the stored index are separate. If one is changed without the other,
        /// cmbGroup1.SelectedIndex and IndexOfGroup1Combo can report different numbers.
        /// </summary>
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

        /// <summary>
        /// The four change buttons are ButtonX controls handed out unwrapped. Any click handling on
        /// them is attached to the controls themselves.
        /// </summary>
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

        /// <summary>
        /// The four "others" labels are LabelItem objects, so they are placed by their parent
        /// container rather than positioned as Controls.
        /// </summary>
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

        /// <summary>
        /// No stored index backs the input-filter combos, so their current selection exists only in
        /// the controls.
        /// </summary>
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

        /// <summary>
        /// A ControlContainerItem hosts a Control inside an item layout. Both this host and the
        /// check box inside it are exposed.
        /// </summary>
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

        /// <summary>
        /// NudTimerInterval and NudTimerIntervalContainer are exposed separately, so callers can
        /// reach the editor and its layout host each on their own.
        /// </summary>
        public IntegerInput NudTimerInterval
        {
            get { return this.nudTimerInterval; }
        }

        public ControlContainerItem NudTimerIntervalContainer
        {
            get { return this.nudTimerIntervalContainer; }
        }

        /// <summary>
        /// Returns the live array reference, not a copy, so element writes through it change the
        /// dialog's settings. With no setter, callers cannot replace the array itself.
        /// </summary>
        public byte[] ArrFunctionAreaSettings
        {
            get { return this.arrFunctionAreaSettings; }
        }

        /// <summary>
        /// Follows the same getter-only pattern over arrInputFunction: elements can be changed, but
        /// the reference cannot be replaced through the interface.
        /// </summary>
        public byte[] ArrInputFunction
        {
            get { return this.arrInputFunction; }
        }

        /// <summary>
        /// arrHscOutput is handed out the same way, as the live array without a copy.
        /// </summary>
        public byte[] ArrHscOutput
        {
            get { return this.arrHscOutput; }
        }

        /// <summary>
        /// The List itself is returned, so callers can add, remove or replace its byte arrays even
        /// though there is no setter for the list reference.
        /// </summary>
        public List<byte[]> ListHscParameters
        {
            get { return this.listHscParameters; }
        }

        /// <summary>
        /// A plain get and set with no validation and no side effect. Setting it neither moves
        /// cmbGroup1 nor raises an event, and any int, including -1 or a value past the item count,
        /// is stored as given.
        /// </summary>
        public int IndexOfGroup1Combo
        {
            get { return this.indexOfGroup1Combo; }
            set { this.indexOfGroup1Combo = value; }
        }

        /// <summary>
        /// Same contract as IndexOfGroup1Combo, backed by indexOfGroup2Combo.
        /// </summary>
        public int IndexOfGroup2Combo
        {
            get { return this.indexOfGroup2Combo; }
            set { this.indexOfGroup2Combo = value; }
        }

        /// <summary>
        /// Same contract as IndexOfGroup1Combo, backed by indexOfGroup3Combo.
        /// </summary>
        public int IndexOfGroup3Combo
        {
            get { return this.indexOfGroup3Combo; }
            set { this.indexOfGroup3Combo = value; }
        }

        /// <summary>
        /// Same contract as IndexOfGroup1Combo, backed by indexOfGroup4Combo.
        /// </summary>
        public int IndexOfGroup4Combo
        {
            get { return this.indexOfGroup4Combo; }
            set { this.indexOfGroup4Combo = value; }
        }

        #endregion

        #region IFASCommunicationGridTab

        /// <summary>
        /// Returns the DataGridViewX field typed as DataGridView, which is the type the interface
        /// declares.
        /// </summary>
        public DataGridView DgvPortCommunicationMode
        {
            get { return this.dgvPortCommunicationMode; }
        }

        /// <summary>
        /// Only FC6A controllers have this; the tab code reaches it only for them, so null here.
        /// </summary>
        public DataGridView DgvPortCanMode
        {
            // No control is built or cached, so every read returns null.
            get { return null; }
        }

        /// <summary>
        /// Returns the same object as the public objFAS field. The property has no setter, but the
        /// field is public, so outside code can still replace it, and later reads then return the
        /// new object.
        /// </summary>
        public FAS ObjFAS
        {
            get { return this.objFAS; }
        }

        /// <summary>
        /// Read-only here. It returns whatever the ladder field holds, null until that field is
        /// assigned.
        /// </summary>
        public ILadder Ladder
        {
            get { return this.ladder; }
        }

        /// <summary>
        /// Starts at -1. A reader should treat -1 as no port chosen before using the value as an
        /// index into any list.
        /// </summary>
        public int IndexOfCommPort1Combo
        {
            get { return this.indexOfCommPort1Combo; }
            set { this.indexOfCommPort1Combo = value; }
        }

        /// <summary>
        /// Same contract as IndexOfCommPort1Combo, for the second port.
        /// </summary>
        public int IndexOfCommPort2Combo
        {
            get { return this.indexOfCommPort2Combo; }
            set { this.indexOfCommPort2Combo = value; }
        }

        /// <summary>
        /// The comm arrays in this region are getter-only: callers can change elements but cannot
        /// swap in another array.
        /// </summary>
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

        /// <summary>
        /// ArrCommMode hands out the live arrCommMode array, with no copy made.
        /// </summary>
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
            // Built fresh on no read, so each access yields null. String arrays for slots exist
            // only where the grid has slot columns.
            get { return null; }
        }

        /// <summary>
        /// Only FC6A controllers have this; the tab code reaches it only for them, so null here.
        /// </summary>
        public string[] ArrEnableSettingDevise
        {
            get { return null; }
        }

        /// <summary>
        /// Stored as a byte, so only 0 through 255 fit. The setter keeps any such value unchanged,
        /// and the getter returns it as stored.
        /// </summary>
        public byte CanSetting
        {
            get { return this.canSetting; }
            set { this.canSetting = value; }
        }

        /// <summary>
        /// A rectangular two-dimensional array, so every row has the same length. Use GetLength(0)
        /// and GetLength(1), because Length counts all elements (4 for a 2 by 2 array).
        /// </summary>
        public byte[,] ArrCommOptions
        {
            get { return this.arrCommOptions; }
        }

        /// <summary>
        /// The getter returns the list object itself. The setter swaps the reference and accepts
        /// null, and code still holding the old list keeps seeing that old list.
        /// </summary>
        public List<ushort> ModbusInfo
        {
            get { return this.modbusInfo; }
            set { this.modbusInfo = value; }
        }

        /// <summary>
        /// A plain flag with no side effect on set. Its meaning depends entirely on the code that
        /// reads and writes it.
        /// </summary>
        public bool RepeatFlag
        {
            get { return this.repeatFlag; }
            set { this.repeatFlag = value; }
        }

        #endregion

        #region IFASKeyMatrixTab

        /// <summary>
        /// The key-matrix grid is returned typed as DataGridView, the type the interface declares.
        /// </summary>
        public DataGridView DgvKeyMatrixSettings
        {
            get { return this.dgvKeyMatrixSettings; }
        }

        #endregion

        #region IFASExternalDevicesTab

        /// <summary>
        /// Catridge is spelled this way in both the field and the property name, and references
        /// have to match it.
        /// </summary>
        public LabelItem LblClockCatridgeHeader
        {
            get { return this.lblClockCatridgeHeader; }
        }

        public ItemContainer UseClockCartridgeContainer
        {
            get { return this.useClockCartridgeContainer; }
        }

        /// <summary>
        /// The clock-cartridge check boxes are CheckBoxX controls, exposed alongside their header
        /// label and container.
        /// </summary>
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

        /// <summary>
        /// Exposes the IntegerInput control whole. Its range and current value are read from the
        /// control.
        /// </summary>
        public IntegerInput NudClockAdjustment
        {
            get { return this.nudClockAdjustment; }
        }

        public LabelItem LblMemoryCartridgeHeader
        {
            get { return this.lblMemoryCartridgeHeader; }
        }

        /// <summary>
        /// The outer ItemContainer and the inner ControlContainerItem host are both exposed, so
        /// either level of the download row can be reached.
        /// </summary>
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

        /// <summary>
        /// Maps the generic designer field itemContainer38 to a descriptive interface name, so
        /// renaming that field in the designer also requires updating this getter.
        /// </summary>
        public ItemContainer ItemContainerASInterfaceMaster
        {
            get { return this.itemContainer38; }
        }

        #endregion

        #region IFASProtectionTab

        /// <summary>
        /// The read and write protect combos are separate controls. The selected protect mode is
        /// also kept apart in indexUserProgramProtectMode.
        /// </summary>
        public ComboBoxEx CmbProtectReadProgram
        {
            get { return this.cmbProtectReadProgram; }
        }

        public ComboBoxEx CmbProtectWriteProgram
        {
            get { return this.cmbProtectWriteProgram; }
        }

        /// <summary>
        /// The text box content and the strPassword field are stored separately, so typing here
        /// does not change strPassword unless code copies it across.
        /// </summary>
        public TextBoxX TxtNewPassword
        {
            get { return this.txtNewPassword; }
        }

        public TextBoxX TxtConfirmPassword
        {
            get { return this.txtConfirmPassword; }
        }

        /// <summary>
        /// The password container getters hand out the layout hosts of the two text boxes, not the
        /// boxes themselves.
        /// </summary>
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
            // Each read returns null; nothing is created.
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

        /// <summary>
        /// cmbDataStorage is handed out unwrapped, so callers see its items and SelectedIndex
        /// directly.
        /// </summary>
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

        /// <summary>
        /// The ICChkEnableDataRegisters name maps onto itemContainerChkEnableDataRegisters, the
        /// container around the extra data register check box.
        /// </summary>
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

        /// <summary>
        /// Program-capacity choices live in this combo. isProgramCapacity128kbAlreadySelected is a
        /// separate flag that this getter does not touch.
        /// </summary>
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

        /// <summary>
        /// Maps the generic field itemContainer53 to a descriptive name, which has to be kept in
        /// step if the designer renames that field.
        /// </summary>
        public ItemContainer ItemContainerEnableRunLED
        {
            get { return this.itemContainer53; }
        }

        /// <summary>
        /// Maps the generic field labelItem48 to a descriptive name, under the same rule as the
        /// container above.
        /// </summary>
        public LabelItem LblEnableRunLEDGroup
        {
            get { return this.labelItem48; }
        }

        public LabelItem LblWatchDogTimerGroup
        {
            get { return this.lblWatchDogTimerGroup; }
        }

        /// <summary>
        /// Exposes the watchdog-timer container so the group can be reached apart from
        /// cmbWatchdogTimerPreset.
        /// </summary>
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

        /// <summary>
        /// The automatic, register and manual IP choices are three CheckBoxItem properties, and
        /// each returns its own item.
        /// </summary>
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

        /// <summary>
        /// IPAddressControl comes from the WLRNV4CommonDialog library. The getter returns the
        /// control itself, so callers read and write its address through that control.
        /// </summary>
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

        /// <summary>
        /// The DNS choices mirror the IP choices: three CheckBoxItem properties, each returning its
        /// own item.
        /// </summary>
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

        /// <summary>
        /// The primary and secondary DNS boxes are each exposed with their LabelX, so a caller can
        /// reach the label and the box separately.
        /// </summary>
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

        /// <summary>
        /// The SMTP port is exposed as the IntegerInput control, not as a number.
        /// </summary>
        public IntegerInput NudSMTPServerPort
        {
            get { return this.nudSMTPServerPort; }
        }

        /// <summary>
        /// chkUseAuthentication is a CheckBoxItem, so its checked state is read from the item,
        /// which has no window handle.
        /// </summary>
        public CheckBoxItem ChkUseAuthentication
        {
            get { return this.chkUseAuthentication; }
        }

        /// <summary>
        /// The e-mail settings of this dialog have no SSL choice (chkEnableSSL is the web server's):
        /// null, and the SSL handler of the e-mail tab code is not hooked up here.
        /// </summary>
        public CheckBoxItem ChkSSL
        {
            get { return null; }
        }

        /// <summary>
        /// The account labels and boxes are each exposed separately, so callers can reach a label
        /// without its text box.
        /// </summary>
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

        /// <summary>
        /// The character-set, encoding, decimal-symbol and separator combos are all handed out
        /// unwrapped under this interface.
        /// </summary>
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

        /// <summary>
        /// The property name differs from the field name: it returns lblDRForEMailSettingsRange.
        /// </summary>
        public LabelItem LblDataRegisterRangeForEMail
        {
            get { return this.lblDRForEMailSettingsRange; }
        }

        /// <summary>
        /// Returns the TagTextBox txtUseDRForEMailSettings typed as TextBoxX, under a property name
        /// that differs from the field name.
        /// </summary>
        public TextBoxX TxtDataRegisterForEMail
        {
            get { return this.txtUseDRForEMailSettings; }
        }

        /// <summary>
        /// Returns chkUseDRForEMailSettings under a different name. A rename on either side has to
        /// keep this mapping.
        /// </summary>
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

        /// <summary>
        /// The SNTP members in this region expose the controls together with their LabelX captions.
        /// </summary>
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

        /// <summary>
        /// The adjust-date and adjust-time choices are two separate combos. Reading one says
        /// nothing about the other.
        /// </summary>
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

        /// <summary>
        /// cmbSntpTimezone is returned unwrapped, with its items and selection as the designer set
        /// them.
        /// </summary>
        public ComboBoxEx CmbSntpTimezone
        {
            get { return this.cmbSntpTimezone; }
        }

        /// <summary>
        /// Only FC6A controllers have this; the tab code reaches it only for them, so null here.
        /// </summary>
        public CheckBoxX ChkIpAddress
        {
            // Each read returns null; no control is created.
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

        /// <summary>
        /// Keeps the DataGridViewX type, unlike the port and key-matrix grid properties, which
        /// return plain DataGridView.
        /// </summary>
        public DataGridViewX DgvServerConnections
        {
            get { return this.dgvServerConnections; }
        }

        public DataGridViewX DgvClientConnections
        {
            get { return this.dgvClientConnections; }
        }

        /// <summary>
        /// The setter stores any DataGridViewX reference, including null or a grid other than the
        /// two connection grids. Callers that depend on which grid is selected have to compare
        /// references.
        /// </summary>
        public DataGridViewX SelectedGrid
        {
            get { return this.selectedGrid; }
            set { this.selectedGrid = value; }
        }

        /// <summary>
        /// A plain bool with no side effect, kept apart from RepeatFlag of the communication-grid
        /// interface.
        /// </summary>
        public bool RepeatFlagConnection
        {
            get { return this.repeatFlagConnection; }
            set { this.repeatFlagConnection = value; }
        }

        /// <summary>
        /// chkMaintenanceServer and btnEditMaintenanceServer are exposed as a pair of controls.
        /// </summary>
        public CheckBoxX ChkMaintenanceServer
        {
            get { return this.chkMaintenanceServer; }
        }

        public ButtonX BtnEditMaintenanceServer
        {
            get { return this.btnEditMaintenanceServer; }
        }

        /// <summary>
        /// Getter only, over a field that defaults to 0. Until the class sets it, every column
        /// index reads as the first column.
        /// </summary>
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

        /// <summary>
        /// The web-server check boxes are CheckBoxItem objects, not CheckBoxX controls.
        /// </summary>
        public CheckBoxItem ChkEnableWebServer
        {
            get { return this.chkEnableWebServer; }
        }

        public CheckBoxItem ChkEnableSSL
        {
            get { return this.chkEnableSSL; }
        }

        /// <summary>
        /// Returns the web-server port editor itself. The port number is read from the control.
        /// </summary>
        public IntegerInput NudWebServerPort
        {
            get { return this.nudWebServerPort; }
        }

        public TextBoxX TxtWebServerUserName
        {
            get { return this.txtWebServerUserName; }
        }

        /// <summary>
        /// The getter name keeps the lower-case w of its field.
        /// </summary>
        public TextBoxX TxtwebServerPassword
        {
            get { return this.txtwebServerPassword; }
        }

        /// <summary>
        /// The monitoring and trend intervals are two separate IntegerInput controls, each exposed
        /// with its own label.
        /// </summary>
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

        /// <summary>
        /// Language and redirect-target choices are two combos returned unwrapped.
        /// </summary>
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
            // Each read returns null; nothing is built or cached.
            get { return null; }
        }

        /// <summary>
        /// Only FC6A controllers have this; the tab code reaches it only for them, so null here.
        /// </summary>
        public CheckBoxItem ChkAccountModeSingle()
        {
            // These members are methods, not properties, so callers invoke them with parentheses.
            // Each call returns null.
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
