/*
 * Runs a modal Windows Forms dialog that edits one FAS_FC4A settings object. The work is split
 * between this class and four helper objects (base tabs, communication, external devices,
 * protection), and each helper is handed the form itself through the tab interfaces it implements.
 * On Load, the settings object snapshots its data, the helpers set up their tabs, the settings are
 * copied into the controls and the requested tab is selected. OK validates the entries, writes
 * them back, raises GetFC4AFASEvent and marks the settings modified. Cancel, or any close other
 * than a successful OK, restores the snapshot.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using WLRNV4CommonDialog;
using WLRNV4CommonDialog.Controls;
using WLRNV4CommonDialog.Controls.TagControlLib;
using WindLDR.TagManager;
using WindLDR.ConfigurationManagement;
using WindLDR.DataClasses;
using WindLDR.CommonExceptions;
using WindLDR.DataClasses.PLCs;
using WindLDR.Globals;
using static WindLDR.Globals.Functions.GlobalFunctions;
using WindLDR.Globals.ResourceManagement;
using WindLDR.PLCCommunication;
using DevComponents.Editors;
using DevComponents.DotNetBar.SuperGrid;
using DevComponents.AdvTree;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using WindLDR.UserControls;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.DataClasses.PLCs.FunctionAreaSettings;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;

namespace WindLDR.DialogManager
{
    public partial class FASFC4ADialog : Form, IFASBaseTabs, IFASCommunicationGroupBoxTab, IFASExternalDevicesTab, IFASProtectionTab
    {
        /// <summary>
        /// Shared helper instances; TagValidator is taken from its singleton Instance rather than
        /// created per dialog.
        /// </summary>
        private Utility utility = new Utility();
        private TagValidator tagValidator = TagValidator.Instance;

        /// <summary>
        /// Raised from btnDialogOK_Click with the updated settings object, only after validation
        /// has passed and the dialog data has been written back.
        /// </summary>
        public event GetFC4AFASDelegate GetFC4AFASEvent;

        #region Data Members
        /// <summary>
        /// Settings object being edited; the constructor assigns it from a cast to FAS_FC4A, and
        /// every handler below reads or restores it.
        /// </summary>
        public FAS objFAS;

        /// <summary>
        /// Set just before a successful OK closes the form, so FormClosing knows not to undo the
        /// edits.
        /// </summary>
        private bool isBtnOKClicked = false;
        /// <summary>
        /// Set by Cancel after it has already restored the snapshot, so FormClosing does not
        /// restore a second time.
        /// </summary>
        private bool isBtnCancelClicked = false;

        /// <summary>
        /// Shared resource manager taken from XMLResourceManager.Default.
        /// </summary>
        XMLResourceManager xmlResourceManager = XMLResourceManager.Default;

        /// <summary>
        /// Each helper is built in the constructor with a reference to this form and drives one
        /// group of tabs through the matching interface.
        /// </summary>
        private FASBaseTabsCode fasBaseTabsCode;
        private FASCommunicationGroupBoxTabCode fasCommunicationGroupBoxTabCode;
        private FASExternalDevicesTabCode fasExternalDevicesTabCode;
        private FASProtectionTabCode fasProtectionTabCode;

        /// <summary>
        /// Byte-level settings buffer used by the tab code.
        /// </summary>
        private byte[] arrFunctionAreaSettings;

        /// <summary>
        /// Holds password text for the protection settings.
        /// </summary>
        private string strPassword;
        /// <summary>
        /// Remembered selected indexes of the four group combo boxes and the two communication-port
        /// combo boxes.
        /// </summary>
        private int indexOfGroup1Combo;
        private int indexOfGroup2Combo;
        private int indexOfGroup3Combo;
        private int indexOfGroup4Combo;
        private int indexOfCommPort1Combo;
        private int indexOfCommPort2Combo;

        /// <summary>
        /// Decides whether btnDialogOK_Click may close the form; a failed validation sets it false
        /// for one click and it is then reset to true.
        /// </summary>
        private bool canCloseBaseForm = true;
        /// <summary>
        /// Tab navigation buttons, collected by FillFASTabButtonsList during Load.
        /// </summary>
        private List<ButtonItem> listFASTabButtons = new List<ButtonItem>();

        /// <summary>
        /// Per-group byte buffers, one entry for each of the four group combo boxes.
        /// </summary>
        private byte[] arrInputFunction = new byte[4];
        private byte[] arrHscOutput = new byte[4];

        /// <summary>
        /// Capacity of four only pre-sizes the list; it starts empty and the capacity does not cap
        /// how many arrays it can hold.
        /// </summary>
        private List<byte[]> listHscParameters = new List<byte[]>(4);

        /// <summary>
        /// Fixed-length nine-byte buffers for communication settings, plus a 31-byte buffer for
        /// slaves.
        /// </summary>
        private byte[] arrCommSelectInput = new byte[9];
        private byte[] arrCommTimeOver = new byte[9];
        private byte[] arrCommFormat = new byte[9];
        private byte[] arrCommMode = new byte[9];
        private byte[] arrCommDevice = new byte[9];
        private byte[] arrSlaves = new byte[31];

        /// <summary>
        /// Field list is separate from the constructor parameter of the same name and starts empty.
        /// </summary>
        List<UInt16> modbusInfo = new List<UInt16>();
        
        /// <summary>
        /// Tab shown when the dialog opens; the constructor overwrites this default with the
        /// caller's choice, and Load passes it to SelectTab.
        /// </summary>
        private FASTab defaultTab = FASTab.Communication;
        
        // Symbol Table ID
        int symbolTableID = -1;

        /// <summary>
        /// Initializer instance is replaced in the constructor by the provider passed in, because
        /// field initializers run before the constructor body.
        /// </summary>
        private ITagProvider tagManager = new TagProvider();

        /// <summary>
        /// Starts as an empty string.
        /// </summary>
        private string buttonName = string.Empty;
        #endregion Data Members

        #region Controls
        /// <summary>
        /// Designer-created controls; they exist only after InitializeComponent has run in the
        /// constructor.
        /// </summary>
        private ButtonX btnDialogCancel;
        private ButtonX btnDialogOK;
        private ButtonX btnDefault;
        private DevComponents.DotNetBar.TabControl tbcBaseDialog;
        private TabControlPanel tbCtrlPanelRunStop;
        private TabItem tbpRunStop;
        private TabControlPanel tbCtrlPanelSpecialInputs;
        private TabItem tbpSpecialInput;
        private TabControlPanel tbCtrlPanelKeep;
        private TabItem tbpKeep;
        private TabControlPanel tbCtrlPanelCommunicationGroupBox;
        private TabItem tbpCommunicationGroupBox;
        private ItemPanel tbpanelCommunicationGroupBox;
        private ButtonX btnConfigurePort1;
        private ButtonX btnConfigurePort2;
        private ItemContainer itemContainer48;
        private LabelItem labelItem40;
        private LabelItem labelItem41;
        private LabelItem labelItem42;
        private LabelItem lblPort1Header;
        private ItemContainer port1Container1;
        private LabelItem labelItem9;
        private ControlContainerItem btnConfigurePort1Container;
        private ItemContainer port1Container2;
        private LabelItem lblCommParametersPort1;
        private ItemContainer port1Container3;
        private LabelItem lblModeInputPort1;
        private ItemContainer port1Container4;
        private LabelItem lblDeviceNoPort1;
        private LabelItem labelItem23;
        private LabelItem lblPort2Header;
        private ItemContainer port2Container1;
        private LabelItem labelItem26;
        private ControlContainerItem btnConfigurePort2Container;
        private ItemContainer port2Container2;
        private LabelItem lblCommParametersPort2;
        private ItemContainer port2Container3;
        private LabelItem lblModeInputPort2;
        private ItemContainer port2Container4;
        private LabelItem lblDeviceNoPort2;
        private LabelItem labelItem27;
        private LabelItem lblCommParametersDataPort1;
        private LabelItem lblModeInputDataPort1;
        private LabelItem lblDeviceNoDataPort1;
        private LabelItem lblCommParametersDataPort2;
        private LabelItem lblModeInputDataPort2;
        private LabelItem lblDeviceNoDataPort2;
        private TabControlPanel tbCtrlPanelExternalDevices;
        private TabItem tbpExternalDevices;
        private TabControlPanel tbCtrlpanelProtection;
        private TabItem tbpProtection;
        private ItemPanel tbpanelProtection;
        private ItemContainer itemContainer40;
        private LabelItem labelItem2;
        private LabelItem labelItem35;
        private LabelItem labelItem5;
        private ItemContainer itemContainer67;
        private LabelItem lblReadProgram;
        private ItemContainer itemContainer68;
        private LabelItem lblWriteProgram;
        private LabelItem Dummy1;
        private LabelItem labelItem6;
        private ItemContainer itemContainer5;
        private ItemContainer itemContainer6;
        private LabelItem labelItem10;
        private LabelItem lblNewPassword;
        private LabelItem lblConfirmPassword;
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
        private ComboBoxEx cmbPort1;
        private ControlContainerItem controlContainerItem14;
        private ComboBoxEx cmbPort2;
        private ControlContainerItem controlContainerItem15;
        private ItemPanel itemPanellFASTabs;
        private ButtonItem btnRunStopControl;
        private ButtonItem btnMemoryBackupKeep;
        private ButtonItem btnSpecialInputConfiguration;
        private ButtonItem btnCommunication;
        private ButtonItem btnCatridgeModuleExpansion;
        private ButtonItem btnProtection;
        private ComboBoxEx cmbProtectReadProgram;
        private ControlContainerItem controlContainerItem5;
        private ComboBoxEx cmbProtectWriteProgram;
        private ControlContainerItem controlContainerItem6;
        private TextBoxX txtNewPassword;
        private TextBoxX txtConfirmPassword;
        private ControlContainerItem txtNewPasswordContainer;
        private ControlContainerItem txtConfirmPasswordContainer;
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
        private ItemPanel tbpanelExternalDevices;
        private CheckBoxX chkUseClockCartridge;
        private CheckBoxX chkEnableClock;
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
        private CheckBoxX chkDownload;
        private ControlContainerItem controlContainerItem1;
        private ControlContainerItem controlContainerItem2;
        private ControlContainerItem controlContainerItem3;
        private ControlContainerItem controlContainerItem4;
        /// <summary>
        /// Range and input tag text boxes; the eight range boxes get autocomplete registration in
        /// the constructor.
        /// </summary>
        private TagTextBox txtRelayEndRange;
        private TagTextBox txtRelayStartRange;
        private TagTextBox txtShiftRegEndRange;
        private TagTextBox txtShiftRegStartRange;
        private TagTextBox txtCounterEndRange;
        private TagTextBox txtCounterStartRange;
        private TagTextBox txtDataRegEndRange;
        private TagTextBox txtDataRegStartRange;
        private ButtonX btnResetInput;
        private ButtonX btnStopInput;
        private TagTextBox txtStopInput;
        private TagTextBox txtResetInput;
        private ButtonX btnRelayEndRange;
        private ButtonX btnRelayStartRange;
        private ButtonX btnShiftRegEndRange;
        private ButtonX btnShiftRegStartRange;
        private ButtonX btnCounterEndRange;
        private ButtonX btnCounterStartRange;
        private ButtonX btnDataRegEndRange;
        private ButtonX btnDataRegStartRange;
        #endregion Controls

        #region Public Methods

        /// <summary>
        /// Builds the form and its tab helpers but loads no settings into the controls; that waits
        /// for the Load event.
        /// </summary>
        public FASFC4ADialog(IFunctionAreaSettings functionAreaSettings, FASTab selectedTab, List<ushort> modbusInfo, ITagProvider tagManagerProvider)
        {
            // Must run first: the SetCtrlAutoCompListAdd calls below would dereference null
            // controls otherwise.
            InitializeComponent();
            txtRelayEndRange.SetCtrlAutoCompListAdd(this);
            txtRelayStartRange.SetCtrlAutoCompListAdd(this);
            txtShiftRegEndRange.SetCtrlAutoCompListAdd(this);
            txtShiftRegStartRange.SetCtrlAutoCompListAdd(this);
            txtCounterEndRange.SetCtrlAutoCompListAdd(this);
            txtCounterStartRange.SetCtrlAutoCompListAdd(this);
            txtDataRegEndRange.SetCtrlAutoCompListAdd(this);
            txtDataRegStartRange.SetCtrlAutoCompListAdd(this);
            // Replaces control texts with the current language's strings after all controls exist.
            MultiLanguage.Default.UpdateStrings(this);

            // Assigned before the helpers are created, so the communication helper receives the
            // caller's provider and not the field's initial instance.
            tagManager = tagManagerProvider;

            // Cast throws InvalidCastException if the settings object is not an FAS_FC4A, so only
            // FC4A settings can open this dialog.
            objFAS = (FAS_FC4A)functionAreaSettings;

            // Each helper keeps a reference to this form and reaches its controls through the tab
            // interfaces.
            fasBaseTabsCode = new FASBaseTabsCode(this);
            fasCommunicationGroupBoxTabCode = new FASCommunicationGroupBoxTabCode(this,tagManager);
            fasExternalDevicesTabCode = new FASExternalDevicesTabCode(this);
            fasProtectionTabCode = new FASProtectionTabCode(this);

            SubscribeEvents();

            this.defaultTab = selectedTab;
        }
        #endregion Public Methods

        #region Event Handlers

        /// <summary>
        /// Order matters here: snapshot, build tab buttons, wire events, set up each tab, copy data
        /// in, then select the tab.
        /// </summary>
        private void FASFC4ADialog_Load(object sender, EventArgs e)
        {
            // Takes the snapshot that Cancel and FormClosing later restore; it must happen before
            // any control writes into objFAS.
            objFAS.StoreFASData();

            FillFASTabButtonsList();

            // Handlers are attached before InitialiseFormControls so that any change-group event
            // raised during setup already reaches this form.
            fasBaseTabsCode.OnBtnChangeGroup1ClickEvent += OnBtnChangeGroup1ClickMethod;
            fasBaseTabsCode.OnBtnChangeGroup2ClickEvent += OnBtnChangeGroup2ClickMethod;
            fasBaseTabsCode.OnBtnChangeGroup3ClickEvent += OnBtnChangeGroup3ClickMethod;
            fasBaseTabsCode.OnBtnChangeGroup4ClickEvent += OnBtnChangeGroup4ClickMethod;
            fasBaseTabsCode.InitialiseFormControls(sender, e);
            fasCommunicationGroupBoxTabCode.SetCommunicationTabForFC4A();
            fasExternalDevicesTabCode.SetExternalDevicesTab();
            fasProtectionTabCode.SetProtectionTab();
            // Copies settings into the controls only after every helper has set up its tab.
            FunctionAreaSettingsDataToDialogData();
            // Selects the tab chosen by the constructor's caller; it defaults to Communication
            // when the field's initializer is left unchanged.
            SelectTab(sender, e, defaultTab);
        }

        private void FASFC4ADialog_Shown(object sender, EventArgs e)
        {
            // Focus is set in Shown rather than Load because a control cannot take focus until the
            // form is visible.
            btnDialogOK.Focus();
        }
        /// <summary>
        /// Resets the settings to defaults and reloads every control. The Load snapshot is
        /// untouched, so a later Cancel still returns to the values from when the dialog opened.
        /// </summary>
        private void btnDefault_Click(object sender, EventArgs e)
        {
            objFAS.InitializeFunctionAreaSetting();
            // Text boxes are cleared before reloading so stale entries do not linger in fields the
            // defaults leave empty.
            ClearAllTextBoxes();
            FunctionAreaSettingsDataToDialogData();
        }

        /// <summary>
        /// Validates first and writes only when every entry is valid. For example, if validation
        /// fails, nothing is written, canCloseBaseForm is false for this click, the form stays
        /// open, and the flag is reset to true for the next attempt.
        /// </summary>
        private void btnDialogOK_Click(object sender, EventArgs e)
        {
            if (!IsAllInputedDatasOk())
            {
                canCloseBaseForm = false;
            }
            else
            {
                // Copies control values into objFAS, then FAS_FC4A.DataMembersToFAS is called on
                // it; both finish before the event below is raised.
                DialogDataToFunctionAreaSettingsData();
                ((FAS_FC4A)objFAS).DataMembersToFAS();
                // Raised with the already-updated object, so subscribers see the new values.
                GetFC4AFASEvent(objFAS);
                objFAS.InitializeCOMSettingsForSimulator();
                // Marked modified only on the success path; a failed validation leaves IsModified
                // as it was.
                objFAS.IsModified = true;
            }

            if (canCloseBaseForm)
            {
                // Set before Close so FormClosing sees it and keeps the edits.
                isBtnOKClicked = true;
                this.Close();
            }
            else
            {
                // Reset so a later OK click is judged afresh rather than blocked by this failure.
                canCloseBaseForm = true;
            }
        }

        /// <summary>
        /// Restores the Load snapshot and then closes; the flag set here stops FormClosing from
        /// restoring again.
        /// </summary>
        private void btnDialogCancel_Click(object sender, EventArgs e)
        {
            objFAS.RestoreFASData();
            isBtnCancelClicked = true;
            canCloseBaseForm = true;
            this.Close();
        }
        private void FASFC4ADialog_HelpButtonClicked(object sender, CancelEventArgs e)
        {
            // Opens the configuration help page for this dialog.
            GlobalFunctions.ShowHelp(this, HelpFileType.ConfigurationHelp, (int)HelpPages.FASFC4A);           
        }

        /// <summary>
        /// Covers closes that come from neither button, such as the title-bar close box or Alt+F4,
        /// by rolling back to the Load snapshot. After a successful OK or a Cancel, one of the two
        /// flags is set and nothing happens here.
        /// </summary>
        private void FASFC4ADialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!isBtnCancelClicked && !isBtnOKClicked)
            {
                objFAS.RestoreFASData();
                canCloseBaseForm = true;
            }
        }
        #endregion Event Handlers
    }
}
