/**
 * @file FC5AC10C16Dialog.cs
 *
 * @brief FC5AC10C16Dialog is the base dialog for FC5A 24V DC Brick,
 *        which contains all common tabs
 
 */

using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.Editors;

using WindLDR.DataClasses;
using WindLDR.DataClasses.PLCs.FunctionAreaSettings;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.ResourceManagement;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.TagManager;

using WLRNV4CommonDialog;
using WLRNV4CommonDialog.Controls.TagControlLib;
using WindLDR.CommonInterfaces.TagManager;

namespace WindLDR.DialogManager
{
    #region Delegate


    #endregion

    public partial class FC5AC10C16Dialog : Form, IFASBaseTabs,
        IFASCommunicationGroupBoxTab,
        IFASExternalDevicesTab,
        IFASProtectionTab,
        IFASDeviceSettingsTab,
        IFASSelfDiagnosticTab
    {
        /// <summary>
        /// FAS
        /// </summary>
        public FAS objFAS;

        /// <summary>
        /// Utility instance
        /// </summary>
        Utility utility = new Utility();

        /// <summary>
        /// TagValidator instance
        /// </summary>
        readonly TagValidator tagValidator = TagValidator.Instance;

        /// <summary>
        /// Stores is BtnOK clicked or not
        /// </summary>
        private bool isBtnOKClicked = false;

        /// <summary>
        /// Stores is BtnCancel clicked or not
        /// </summary>
        private bool isBtnCancelClicked = false;

        /// <summary>
        /// XMLResourceManager
        /// </summary>
        private XMLResourceManager xmlResourceManager = XMLResourceManager.Default;

        /// <summary>
        /// canCloseBaseForm
        /// </summary>
        private bool canCloseBaseForm = true;

        /// <summary>
        /// FASBaseTabsCode
        /// </summary>
        private FASBaseTabsCode fasBaseTabsCode;

        /// <summary>
        /// FASCommunicationGroupBoxTabCode
        /// </summary>
        private FASCommunicationGroupBoxTabCode fasCommunicationGroupBoxTabCode;

        /// <summary>
        /// FASExternalDevicesTabCode
        /// </summary>
        private FASExternalDevicesTabCode fasExternalDevicesTabCode;

        /// <summary>
        /// FASDeviceSettingsTabCode
        /// </summary>
        private FASDeviceSettingsTabCode fasDeviceSettingsTabCode;

        /// <summary>
        /// FASProtectionTabCode
        /// </summary>
        private FASProtectionTabCode fasProtectionTabCode;

        /// <summary>
        /// FASSelfDiagnosticTabCode
        /// </summary>
        private FASSelfDiagnosticTabCode fasSelfDiagnosticTabCode;

        /// <summary>
        /// List for storing Function Area Tab Buttons.
        /// </summary>
        private List<ButtonItem> listFASTabButtons = new List<ButtonItem>();

        /// <summary>
        /// For Initial DialogData
        /// </summary>
        private byte[] arrFunctionAreaSettings;

        /// <summary>
        /// Array to store values of Input Function.
        /// </summary>
        private byte[] arrInputFunction = new byte[4];

        /// <summary>
        /// Array to store values of HSC Outputs.
        /// </summary>
        private byte[] arrHscOutput = new byte[4];

        /// <summary>
        /// List to store values of HSC Paramters
        /// </summary>
        private List<byte[]> listHscParameters = new List<byte[]>(4);

        /// <summary>
        /// Array to store values of Communication Select Input.
        /// </summary>
        byte[] arrCommSelectInput = new byte[9];

        /// <summary>
        /// Array to store values of Communication Time Over.
        /// </summary>
        byte[] arrCommTimeOver = new byte[9];

        /// <summary>
        /// Array to store values of Communication Format.
        /// </summary>
        byte[] arrCommFormat = new byte[9];

        /// <summary>
        /// Array to store values of Communication Mode
        /// </summary>
        byte[] arrCommMode = new byte[9];

        /// <summary>
        /// Array to store values of Communication Device.
        /// </summary>
        byte[] arrCommDevice = new byte[9];

        /// <summary>
        /// Array to store Slaves
        /// </summary>
        byte[] arrSlaves = new byte[31];

        /// <summary>
        /// Stores password
        /// </summary>
        private string strPassword;

        /// <summary>
        /// Index of Input Filter combo for Group 1
        /// </summary>
        private int indexOfGroup1Combo;

        /// <summary>
        /// Index of Input Filter combo for Group 2
        /// </summary>
        private int indexOfGroup2Combo;

        /// <summary>
        /// Index of Input Filter combo for Group 3
        /// </summary>
        private int indexOfGroup3Combo;

        /// <summary>
        /// Index of Input Filter combo for Group 4
        /// </summary>
        private int indexOfGroup4Combo;

        /// <summary>
        /// Index of Port1 combo
        /// </summary>
        private int indexOfCommPort1Combo;

        /// <summary>
        /// Index of Port2 combo
        /// </summary>
        private int indexOfCommPort2Combo;

        /// <summary>
        /// Stores whether the Enable Extra Data Registers check box is checked
        /// </summary>
        private bool enableExtraDataRegisters;

        /// <summary>
        /// Placeholder provider that the constructor replaces with the caller's tagManagerProvider
        /// before any tab helper is built. The communication tab helper therefore receives the
        /// caller's provider, not this new instance.
        /// </summary>
        private ITagProvider tagManager = new TagProvider();

        /// <summary>
        /// Stores the Tag name of the button that opens Start/End range from DataRegister, Relay, Counter and Shift Register
        /// </summary>
        private string buttonName = string.Empty;

        #region modbus info
        /// <summary>
        /// Stores Modbus info
        /// </summary>
        List<UInt16> modbusInfo = new List<UInt16>();

        /// <summary>
        /// Holds Modbus data
        /// </summary>
        Hashtable htModbusInfoActual = new Hashtable();

        /// <summary>
        /// Holds Modbus data in local
        /// </summary>
        Hashtable htModbusInfoLocal = new Hashtable();
        #endregion
        /// <summary>
        /// Tab opened first when the dialog loads. It stays RunStop only until the constructor
        /// stores the caller's selectedTab here. FC5AC10C16Dialog_Load then passes the value to
        /// SelectTab as its last step, so changing it after Load has no effect on the opening tab.
        /// </summary>
        private FASTab defaultTab = FASTab.RunStop;

        /// <summary>
        /// Symbol table ID
        /// </summary>
        private int symbolTableID = -1;

        #region Designer Controls

        /// <summary>
        /// Designer container for the form's components. It is filled by InitializeComponent, and
        /// every control field below stays null until that call has run in the constructor.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Receives keyboard focus in the Shown handler, so pressing Enter right after the dialog
        /// appears acts on this button unless the user moves focus.
        /// </summary>
        private ButtonX btnDialogOK;
        /// <summary>
        /// Wired to btnDefault_Click. That handler resets the settings object itself and then
        /// redraws every tab from it.
        /// </summary>
        private ButtonX btnDefault;
        /// <summary>
        /// Hosts one TabControlPanel/TabItem pair per settings page. Each panel field below is
        /// listed next to its TabItem, and each pair is one page of the dialog.
        /// </summary>
        private DevComponents.DotNetBar.TabControl tbcBaseDialog;
        private TabControlPanel tbCtrlPanelRunStop;
        private TabItem tbpRunStop;
        private TabControlPanel tbCtrlpanelProtection;
        private TabItem tbpProtection;
        private TabControlPanel tbCtrlPanelExternalDevices;
        private TabItem tbpExternalDevices;
        private TabControlPanel tbCtrlPanelCommunicationGroupBox;
        private TabItem tbpCommunicationGroupBox;
        private TabControlPanel tbCtrlPanelSpecialInputs;
        private TabItem tbpSpecialInput;
        private TabControlPanel tbCtrlPanelKeep;
        private TabItem tbpKeep;
        private ItemPanel itemPanellFASTabs;
        private ButtonItem btnRunStopControl;
        private ButtonItem btnMemoryBackupKeep;
        private ButtonItem btnSpecialInputConfiguration;
        private ButtonItem btnCommunication;
        private ButtonItem btnCatridgeModuleExpansion;
        private ButtonItem btnDeviceSetting;
        private ButtonItem btnProtection;
        private ButtonItem btnDiagnostic;
        private TabControlPanel tbCtrlPanelDeviceSettings;
        private TabItem tbpDeviceSettings;
        private ItemPanel tbpanelDeviceSettings;
        private ItemContainer itemContainer47;
        private LabelItem labelItem38;
        private LabelItem labelItem39;
        private LabelItem labelItem19;
        private ItemContainer itemContainer21;
        private LabelItem labelItem81;
        private LabelItem lblUpperWord;
        private LabelItem labelItem32;
        private LabelItem lblExtraDataRegistersHeader;
        private ItemContainer itemContainerChkEnableDataRegisters;
        private ButtonX btnDialogCancel;
        private TabControlPanel tbCtrlPanelSelfDiagnostic;
        private TabItem tbpSelfDiagnostic;
        private ItemPanel tbpanelSelfDiagnostic;
        private ItemContainer itemContainer50;
        private LabelItem labelItem46;
        private LabelItem labelItem47;
        private LabelItem labelItem48;
        private ItemContainer itemContainer53;
        private LabelItem labelItem50;
        private ItemPanel tbpanelRunStop;
        private CheckBoxX chkBoxUseStopInput;
        private CheckBoxX chkBoxUseResetInput;
        private CheckBoxX rBtnRun;
        private CheckBoxX rbtnStop;
        private ItemContainer itemContainer51;
        private LabelItem labelItem49;
        private LabelItem labelItem51;
        private LabelItem labelItem52;
        private ItemContainer contrUseStopInput;
        private ControlContainerItem useStopInputContainer;
        private LabelItem labelItem56;
        private ItemContainer contrUseResetInput;
        private ControlContainerItem useResetInputContainer;
        private LabelItem labelItem57;
        private LabelItem labelItem53;
        private LabelItem labelItem55;
        private ItemContainer contrMemoryBackupError;
        private ControlContainerItem rBtnRunContainer;
        private ControlContainerItem rBtnStopContainer;
        private ItemPanel itemPanel8;
        private GroupPanel groupPanel2;
        private CheckBoxX rBtnInternalRelayClear;
        private CheckBoxX rBtnInternalRelayKeep;
        private CheckBoxX rBtnInternalRelayKeepRange;
        private GroupPanel groupPanel6;
        private LabelX lblThroughRelay;
        private GroupPanel groupPanel3;
        private CheckBoxX rBtnShiftRegisterClear;
        private CheckBoxX rBtnShiftRegisterKeep;
        private CheckBoxX rBtnShiftRegisterKeepRange;
        private GroupPanel groupPanel7;
        private LabelX lblThroughShiftReg;
        private GroupPanel groupPanel4;
        private CheckBoxX rBtnCounterKeep;
        private CheckBoxX rBtnCounterClear;
        private CheckBoxX rBtnCounterClearRange;
        private GroupPanel groupPanel8;
        private LabelX lblThroughCounter;
        private GroupPanel groupPanel5;
        private CheckBoxX rBtnDataRegisterKeep;
        private CheckBoxX rBtnDataRegisterClear;
        private CheckBoxX rBtnDataRegisterClearRange;
        private GroupPanel groupPanel9;
        private LabelX lblThroughDataReg;
        private ItemContainer itemContainer90;
        private LabelItem labelItem100;
        private LabelItem labelItem101;
        private LabelItem labelItem102;
        private ItemContainer itemContainer101;
        private ControlContainerItem controlContainerItem62;
        private LabelItem labelItem105;
        private LabelItem labelItem106;
        private ItemContainer itemContainer105;
        private ControlContainerItem controlContainerItem40;
        private LabelItem labelItem109;
        private LabelItem labelItem110;
        private ItemContainer itemContainer109;
        private ControlContainerItem controlContainerItem41;
        private LabelItem labelItem113;
        private LabelItem labelItem114;
        private ItemContainer itemContainer113;
        private ControlContainerItem controlContainerItem42;
        private ItemPanel tbpanelSpecialInput;
        private ComboBoxEx cmbGroup1;
        private ComboBoxEx cmbGroup2;
        private ComboBoxEx cmbGroup3;
        private ComboBoxEx cmbGroup4;
        private ComboBoxEx cmbInputFilterGroup1;
        private ComboBoxEx cmbInputFilterGroup2;
        private ComboBoxEx cmbInputFilterGroup3;
        private ComboBoxEx cmbInputFilterGroup4;
        private CheckBoxX chkUserTimerInterrupt;
        private ButtonX btnChangeGroup1;
        private ButtonX btnChangeGroup2;
        private ButtonX btnChangeGroup3;
        private ButtonX btnChangeGroup4;
        private IntegerInput nudTimerInterval;
        private ItemContainer itemContainer84;
        private LabelItem labelItem83;
        private LabelItem labelItem84;
        private LabelItem labelItem85;
        private ItemContainer itemContainer85;
        private LabelItem grpBoxGroup1;
        private ControlContainerItem controlContainerItem38;
        private ControlContainerItem controlContainerItem50;
        private ItemContainer itemContainer86;
        private LabelItem grpBoxGroup2;
        private ControlContainerItem controlContainerItem39;
        private ControlContainerItem controlContainerItem45;
        private ItemContainer itemContainer87;
        private LabelItem grpBoxGroup3;
        private ControlContainerItem controlContainerItem43;
        private ControlContainerItem controlContainerItem48;
        private ItemContainer itemContainer88;
        private LabelItem grpBoxGroup4;
        private ControlContainerItem controlContainerItem44;
        private ControlContainerItem controlContainerItem37;
        private LabelItem labelItem86;
        private LabelItem labelItem87;
        private ItemContainer itemContainer89;
        private LabelItem lblGroup1Others;
        private ControlContainerItem controlContainerItem46;
        private ItemContainer itemContainer91;
        private LabelItem lblGroup2Others;
        private ControlContainerItem controlContainerItem47;
        private ItemContainer itemContainer92;
        private LabelItem lblGroup3Others;
        private ControlContainerItem controlContainerItem51;
        private ItemContainer itemContainer93;
        private LabelItem lblGroup4Others;
        private ControlContainerItem controlContainerItem53;
        private LabelItem labelItem88;
        private LabelItem lblTimerInterruptHeader;
        private ItemContainer itemContainer94;
        private ControlContainerItem useTimerInterruptContainer;
        private ItemContainer itemContainer95;
        private LabelItem labelItem89;
        private LabelItem lblInterval;
        private ControlContainerItem nudTimerIntervalContainer;
        private ItemPanel tbpanelCommunicationGroupBox;
        private ComboBoxEx cmbPort1;
        private ComboBoxEx cmbPort2;
        private ButtonX btnConfigurePort1;
        private ButtonX btnConfigurePort2;
        private ItemContainer itemContainer48;
        private LabelItem labelItem40;
        private LabelItem labelItem41;
        private LabelItem labelItem42;
        private LabelItem lblPort1Header;
        private ItemContainer port1Container1;
        private ControlContainerItem controlContainerItem14;
        private LabelItem labelItem9;
        private ControlContainerItem btnConfigurePort1Container;
        private ItemContainer port1Container2;
        private LabelItem lblCommParametersPort1;
        private LabelItem lblCommParametersDataPort1;
        private ItemContainer port1Container3;
        private LabelItem lblModeInputPort1;
        private LabelItem lblModeInputDataPort1;
        private ItemContainer port1Container4;
        private LabelItem lblDeviceNoPort1;
        private LabelItem lblDeviceNoDataPort1;
        private LabelItem labelItem23;
        private LabelItem lblPort2Header;
        private ItemContainer port2Container1;
        private ControlContainerItem controlContainerItem15;
        private LabelItem labelItem26;
        private ControlContainerItem btnConfigurePort2Container;
        private ItemContainer port2Container2;
        private LabelItem lblCommParametersPort2;
        private LabelItem lblCommParametersDataPort2;
        private ItemContainer port2Container3;
        private LabelItem lblModeInputPort2;
        private LabelItem lblModeInputDataPort2;
        private ItemContainer port2Container4;
        private LabelItem lblDeviceNoPort2;
        private LabelItem lblDeviceNoDataPort2;
        private LabelItem labelItem27;
        private ComboBoxEx cmbDataStorage;
        private ControlContainerItem controlContainerItem10;
        private CheckBoxX chkEnableDataRegisters;
        private ControlContainerItem controlContainerItem11;
        private CheckBoxX chkEnableRunLED;
        private ControlContainerItem controlContainerItem12;
        private ItemPanel tbpanelExternalDevices;
        private CheckBoxX chkUseClockCartridge;
        private CheckBoxX chkEnableClock;
        private CheckBoxX chkDownload;
        private CheckBoxX chkASInterfaceMaster;
        private IntegerInput nudClockAdjustment;
        private ItemContainer itemContainer46;
        private LabelItem labelItem36;
        private LabelItem labelItem37;
        private LabelItem lblClockCatridgeHeader;
        private ItemContainer useClockCartridgeContainer;
        private ControlContainerItem controlContainerItem16;
        private ItemContainer itemContainer45;
        private ControlContainerItem controlContainerItem17;
        private ItemContainer nudClockAdjustmentContainer;
        private LabelItem Dummy3;
        private LabelItem lblAdjustmentValue;
        private ControlContainerItem controlContainerItem31;
        private LabelItem Dummy4;
        private LabelItem lblMemoryCartridgeHeader;
        private ItemContainer chkDownloadContainerMain;
        private ControlContainerItem chkDownloadContainer;
        private LabelItem lblDownloadPadding;
        private LabelItem lblASInterfaceHeader;
        private ItemContainer itemContainer38;
        private ControlContainerItem controlContainerItem19;
        private ItemPanel tbpanelProtection;
        private ComboBoxEx cmbProtectReadProgram;
        private ComboBoxEx cmbProtectWriteProgram;
        private TextBoxX txtNewPassword;
        private TextBoxX txtConfirmPassword;
        private ItemContainer itemContainer40;
        private LabelItem labelItem2;
        private LabelItem labelItem35;
        private LabelItem labelItem5;
        private ItemContainer itemContainer67;
        private LabelItem lblReadProgram;
        private ControlContainerItem controlContainerItem5;
        private LabelItem labelItem10;
        private ItemContainer itemContainer68;
        private LabelItem lblWriteProgram;
        private ControlContainerItem controlContainerItem6;
        private LabelItem Dummy1;
        private LabelItem labelItem6;
        private ItemContainer itemContainer5;
        private LabelItem lblNewPassword;
        private ControlContainerItem txtNewPasswordContainer;
        private ItemContainer itemContainer6;
        private LabelItem lblConfirmPassword;
        private ControlContainerItem txtConfirmPasswordContainer;
        private ControlContainerItem controlContainerItem1;
        private ControlContainerItem controlContainerItem2;
        private ControlContainerItem controlContainerItem3;
        private ControlContainerItem controlContainerItem4;
        private LabelItem lblEmptyLabel;
        private LabelItem lblRunStopAtPowerUp;
        private ItemContainer contrPreviousStateContainer;
        private CheckBoxItem rbtnKeepPreviousState;
        private CheckBoxItem rbtnForceRun;
        private CheckBoxItem rbtnForceStop;
        private CheckBoxX chkClearDRsForSlaveAddress;
        private LabelItem lblCommunicationOptions;
        private ItemContainer itemContainerClearD8100;
        private ControlContainerItem controlContainerItem8;
        private LabelItem lblProgramCapacityGroup;
        private ItemContainer itemContainerProgramCapacity;
        private LabelX lblProgramCapacity;
        private ControlContainerItem controlContainerItem7;
        private ComboBoxEx cmbProgramCapacity;
        private ControlContainerItem controlContainerItem9;
        private LabelItem lblWatchDogTimerGroup;
        private ItemContainer itemContainerWDT;
        private ControlContainerItem controlContainerItem27;
        private LabelX lblWatchdogTimerPreset;
        private ControlContainerItem controlContainerItem30;
        private ComboBoxEx cmbWatchdogTimerPreset;
        /// <summary>
        /// The stop and reset input tag boxes are not passed to SetCtrlAutoCompListAdd in the
        /// constructor. Only the eight start/end range boxes that follow are passed there.
        /// </summary>
        private TagTextBox txtStopInput;
        private TagTextBox txtResetInput;
        /// <summary>
        /// The relay, shift register, counter and data register ranges each use a start box and an
        /// end box. All eight are registered with the form in the constructor right after
        /// InitializeComponent, so they must exist before that code runs.
        /// </summary>
        private TagTextBox txtRelayEndRange;
        private TagTextBox txtRelayStartRange;
        private TagTextBox txtShiftRegEndRange;
        private TagTextBox txtShiftRegStartRange;
        private TagTextBox txtCounterEndRange;
        private TagTextBox txtCounterStartRange;
        private TagTextBox txtDataRegEndRange;
        private TagTextBox txtDataRegStartRange;
        /// <summary>
        /// Buttons beside the tag boxes, one per box. The buttonName field keeps the Tag name of
        /// the range button that opened a selection.
        /// </summary>
        private ButtonX btnResetInput;
        private ButtonX btnStopInput;
        private ButtonX btnRelayEndRange;
        private ButtonX btnRelayStartRange;
        private ButtonX btnShiftRegEndRange;
        private ButtonX btnShiftRegStartRange;
        private ButtonX btnCounterEndRange;
        private ButtonX btnCounterStartRange;
        private ButtonX btnDataRegEndRange;
        private ButtonX btnDataRegStartRange;

        #endregion

        #region Public Events

        /// <summary>
        /// Occurs when get FC5AC16FAS event.
        /// </summary>
        public event GetFC5AC10C16FASDelegate GetFC5AC10C16FASEvent;

        #endregion

        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="functionAreaSettings">IFunctionAreaSettings</param>
        /// <param name="selectedTab">Tab selected when the dialog opens</param>
        /// <param name="modbusInfo">Modbus info</param>
        /// <param name="tagManagerProvider">Tag provider</param>
        public FC5AC10C16Dialog(IFunctionAreaSettings functionAreaSettings, FASTab selectedTab, Hashtable modbusInfo, ITagProvider tagManagerProvider)
        {
            // Must run first. The next lines dereference designer fields such as txtRelayEndRange,
            // and those are null until InitializeComponent creates them, so any earlier use would
            // throw a NullReferenceException.
            InitializeComponent();

            // Each of the eight range boxes receives this form through SetCtrlAutoCompListAdd. A
            // range box added later has to be added to this list to get the same treatment.
            this.txtRelayEndRange.SetCtrlAutoCompListAdd(this);
            this.txtRelayStartRange.SetCtrlAutoCompListAdd(this);
            this.txtShiftRegEndRange.SetCtrlAutoCompListAdd(this);
            this.txtShiftRegStartRange.SetCtrlAutoCompListAdd(this);
            this.txtCounterEndRange.SetCtrlAutoCompListAdd(this);
            this.txtCounterStartRange.SetCtrlAutoCompListAdd(this);
            this.txtDataRegEndRange.SetCtrlAutoCompListAdd(this);
            this.txtDataRegStartRange.SetCtrlAutoCompListAdd(this);
            // Runs after every control exists and has been registered, so UpdateStrings can reach
            // the whole control tree built by InitializeComponent.
            MultiLanguage.Default.UpdateStrings(this);
            // A direct cast, so any settings object that is not an FAS_FC5A_Brick throws an
            // InvalidCastException here. A null argument passes the cast but fails later when Load
            // calls objFAS.StoreFASData. The cast keeps the same object reference, so every change
            // the dialog makes through objFAS lands on the caller's object.
            objFAS = (FAS_FC5A_Brick)functionAreaSettings;
            // Keeps the caller's own Hashtable reference, not a copy. A null table throws a
            // NullReferenceException in the foreach just below.
            htModbusInfoActual = modbusInfo;
            foreach (DictionaryEntry modeInfo in htModbusInfoActual)
            {
                // Each value must be a List<UInt16>; otherwise the cast throws an
                // InvalidCastException, and a null value makes the List constructor throw. Copying
                // every list into a new List means the dialog's edits change only
                // htModbusInfoLocal, while htModbusInfoActual still holds the caller's untouched
                // lists. Keys cannot collide, because they come from one Hashtable.
                htModbusInfoLocal.Add(modeInfo.Key, new List<UInt16>((List<UInt16>)modeInfo.Value));
            }
            // Both branches end with a list stored under key 2 of the local table and that same
            // list object handed to ModbusInfo. For example, if the caller's table has only key 1,
            // an empty list is added under key 2 and used. The lookup uses a boxed int 2, so it
            // matches only an int key of that value.
            if (htModbusInfoLocal.ContainsKey(2))
                ModbusInfo = (List<UInt16>)htModbusInfoLocal[2];
            else
            {
                // The empty list is added to the table before it is read back. ModbusInfo and the
                // table entry then share one list object, just as in the branch where the key
                // already exists.
                htModbusInfoLocal.Add(2, new List<UInt16>());
                ModbusInfo = (List<UInt16>)htModbusInfoLocal[2];
            }


            //Storing the FAS into local variable
            this.tagManager = tagManagerProvider;
            // The tab helpers are built only after tagManager holds the caller's provider. Each
            // helper receives this form, which implements the matching IFAS tab interface and
            // gives the helper access to its controls.
            this.fasBaseTabsCode = new FASBaseTabsCode(this);
            // This is the only helper that takes the tag provider. Moving it above the assignment
            // to tagManager would hand it the placeholder TagProvider created with the field
            // instead of the caller's provider.
            this.fasCommunicationGroupBoxTabCode = new FASCommunicationGroupBoxTabCode(this, tagManager);
            this.fasExternalDevicesTabCode = new FASExternalDevicesTabCode(this);
            this.fasDeviceSettingsTabCode = new FASDeviceSettingsTabCode(this);

            // The protection and self-diagnostic helpers are built the same way. All six helper
            // fields are set by the time SubscribeEvents runs and Load later calls their Set
            // methods.
            this.fasProtectionTabCode = new FASProtectionTabCode(this);
            this.fasSelfDiagnosticTabCode = new FASSelfDiagnosticTabCode(this);

            // Runs after all six helper objects exist.
            SubscribeEvents();
            // Only stored here. The tab is actually opened at the end of FC5AC10C16Dialog_Load,
            // after every tab has been filled.
            defaultTab = selectedTab;

        }

        #endregion

        #region Form Events

        /// <summary>
        /// Handles the Load event of the FASDialog control.
        /// Initializes all dialog controls.
        /// </summary>
        /// <param name="sender">Reference to the DialogFAS in WindLDR.</param>
        /// <param name="e">Contains the event data.</param>
        private void FC5AC10C16Dialog_Load(object sender, EventArgs e)
        {
            //Store FAS at load of the dialog
            objFAS.StoreFASData();

            // Load first lets objFAS store its data, then builds the tab button list. The steps
            // that follow prepare and fill the controls.
            FillFASTabButtonsList();
            // The four group-change events are subscribed before InitialiseFormControls runs, so
            // anything raised while the base tabs are set up already reaches this form's
            // OnBtnChangeGroupNClickMethod handlers. Load occurs once per form instance, so each
            // handler is attached once.
            fasBaseTabsCode.OnBtnChangeGroup1ClickEvent += new OnBtnChangeGroup1ClickDelegate(OnBtnChangeGroup1ClickMethod);
            fasBaseTabsCode.OnBtnChangeGroup2ClickEvent += new OnBtnChangeGroup2ClickDelegate(OnBtnChangeGroup2ClickMethod);
            fasBaseTabsCode.OnBtnChangeGroup3ClickEvent += new OnBtnChangeGroup3ClickDelegate(OnBtnChangeGroup3ClickMethod);
            fasBaseTabsCode.OnBtnChangeGroup4ClickEvent += new OnBtnChangeGroup4ClickDelegate(OnBtnChangeGroup4ClickMethod);
            // The base tabs get Load's own sender and event data. This is the first of the tab
            // setup calls, run before the communication, external device, device setting,
            // protection and self-diagnostic helpers.
            fasBaseTabsCode.InitialiseFormControls(sender, e);
            // This FC5A-specific communication setup uses the helper that was built with the tag
            // provider. Each of the following Set calls prepares one tab through its own helper.
            fasCommunicationGroupBoxTabCode.SetCommunicationTabForFC5A();
            fasExternalDevicesTabCode.SetExternalDevicesTab();
            fasDeviceSettingsTabCode.SetDeviceSettingsTab();
            fasProtectionTabCode.SetProtectionTab();
            fasSelfDiagnosticTabCode.SetSelfDiagnosticTab();
            // Runs after every tab helper has prepared its controls, so settings copied from
            // objFAS land on controls that are already set up. btnDefault_Click reuses this same
            // call to redraw the dialog after a reset.
            FunctionAreaSettingsDataToDialogData();
            //Select Tab
            SelectTab(sender, e, defaultTab);
        }

        /// <summary>
        /// Handles the Shown event of the FASDialog control.
        /// Sets the focus on btnOK.
        /// </summary>
        /// <param name="sender">Reference to the FASDialog control.</param>
        /// <param name="e">Contains the event data.</param>
        private void FC5AC10C16Dialog_Shown(object sender, EventArgs e)
        {
            // Focus is set in Shown, not in Load. A Windows Forms control that is not yet visible
            // cannot take focus, and Focus simply returns false.
            btnDialogOK.Focus();
        }

        #endregion

        #region Control Events

        /// <summary>
        /// Handles the Click event of the btnDefault control.
        /// Calls Initialise function to set default values of the FasData
        /// then calls DialogDataToFasData function to display default
        /// values on the form.
        /// </summary>
        /// <param name="sender">Reference to the btnDefault control.</param>
        /// <param name="e">Contains the event data.</param>
        private void btnDefault_Click(object sender, EventArgs e)
        {
            // Clears only the list held in the modbusInfo field. htModbusInfoActual and
            // htModbusInfoLocal are not touched by this handler.
            modbusInfo.Clear();
            // Resets the caller's own settings object through objFAS, because the constructor kept
            // the caller's reference rather than a copy. The reset therefore applies to that
            // object as soon as Default is clicked.
            objFAS.InitializeFunctionAreaSetting();
            // The text boxes are emptied before the refresh. A box that the next call does not
            // write does not keep text typed before the reset.
            ClearAllTextBoxes();
            // The same step Load ends with. It redraws every tab from the reset settings, and the
            // selected tab is not changed.
            FunctionAreaSettingsDataToDialogData();
        }

        #endregion
    }
}
