#region Using Directives

using System;
using System.Windows.Forms;

using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.Editors;

using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Enums;

using WindLDR.CommonInterfaces.RungManagement;

#endregion
namespace WindLDR.DialogManager
{
    /// <summary>
    /// Form for WindLDROptions.
    /// </summary>
    public partial class WindLDROptions : System.Windows.Forms.Form
    {

        #region Controls

        /// <summary>
        /// From here to the end of the region are the designer-created controls. They are assigned
        /// in InitializeComponent and are not valid before that call returns.
        /// </summary>
        private ButtonX btnCancel;
        private ButtonX btnOk;
        private ButtonItem btnGeneral;
        private ButtonItem btnSave;
        private ItemPanel chartTypes;
        private ComboItem comboItem1;
        private ComboItem comboItem2;
        private ComboItem comboItem3;
        private ComboItem comboItem4;
        private LabelItem labelItem5;
        private ButtonItem btnCustomize;
        private ButtonItem btnResources;
        private ComboItem comboItem5;
        private ComboItem comboItem6;
        private ComboItem comboItem7;
        private ComboItem comboItem8;
        private ButtonItem buttonItem4;
        private ButtonItem buttonItem5;
        private ColorPickerButton colorPickerButton2;
        private TabControlPanel tabControlPanel5;
        private ItemPanel CustomizePanel;
        private ButtonX btnAdd;
        private ButtonX btnRemove;
        private ButtonX btnReset;
        private ItemContainer itemContainer27;
        private LabelItem lblCustomizeMain;
        private ItemContainer itemContainer28;
        private ItemContainer itemContainer29;
        private LabelItem labelItem23;
        private ComboBoxItem cboCommands;
        private ItemContainer itemContainer30;
        private ControlContainerItem controlContainerItem10;
        private ControlContainerItem controlContainerItem11;
        private ItemContainer itemContainer31;
        private LabelItem lblCustomizeQuickAccess;
        private ItemContainer itemContainer32;
        private ControlContainerItem controlContainerItem13;
        private ItemContainer itemContainer34;
        private CheckBoxItem chkPlaceQATBelowRibbon;
        private TabItem tabCustomize;
        private TabControlPanel tabControlPanel3;
        private ItemPanel SavePanel;
        private IntegerInput intInputAutomaticFileSaveDuration;
        private ButtonX btnBrowseBackupFile;
        private ItemContainer itemContainer10;
        private LabelItem lblSaveMain;
        private LabelItem lblSaveProject;
        private ItemContainer itemContainer12;
        private ItemContainer itemContainer14;
        private CheckBoxItem chkAutomaticFileSave;
        private ControlContainerItem controlContainerItem3;
        private LabelItem lblMinutes;
        private TabItem tabSave;
        private TabControlPanel tabControlPanel1;
        private ItemPanel GeneralPanel;
        private ItemContainer itemContainer13;
        private LabelItem lblGeneralMain;
        private LabelItem lblGeneralTopOptions;
        private TabItem tabGeneral;
        private TabControlPanel tabControlPanel6;
        private ItemPanel ResourcesPanel;
        private ButtonX btnCheckForUpdates;
        private ButtonX btnGoOnline;
        private ButtonX btnAbout;
        private ItemContainer itemContainer35;
        private ItemContainer itemContainer36;
        private LabelItem lblResourcesMain;
        private LabelItem labelItem27;
        private ItemContainer itemContainer37;
        private LabelItem labelItem28;
        private LabelItem labelItem29;
        private ItemContainer itemContainer38;
        private LabelItem labelItem30;
        private LabelItem labelItem31;
        private ItemContainer itemContainer41;
        private LabelItem labelItem32;
        private TabItem tabResources;
        /// <summary>
        /// The name is fully qualified because both System.Windows.Forms and
        /// DevComponents.DotNetBar are imported and both define a TabControl. The bare name would
        /// be ambiguous and would not compile.
        /// </summary>
        private DevComponents.DotNetBar.TabControl tbcMain;
        private ComboBoxItem comboBoxItem1;
        private ComboItem comboItem9;
        private ComboItem comboItem10;
        private ComboItem comboItem11;
        private ItemContainer itemContainer2;
        private ComboBoxItem cboScreenTipStyle;
        private ComboItem comboItem12;
        private ComboItem comboItem13;
        private ButtonX btnBrowseDefaultFile;
        private ItemContainer itemContainer8;
        private TextBoxItem txtDefaultFileLocation;
        private ControlContainerItem controlContainerItem5;
        private ItemContainer itemContainer11;
        private TextBoxItem txtBackupFileLocation;
        private ControlContainerItem controlContainerItem4;
        private FolderBrowserDialog folderBrowserDialog1;
        private ButtonItem buttonItem6;
        private ItemContainer itemContainer5;
        private ComboBoxItem cboThemeColor;
        private ComboItem comboItem14;
        private ComboItem comboItem15;
        private ComboItem comboItem16;
        private ComboItem comboItem17;
        private ComboItem comboItem19;
        private ComboItem comboItem20;
        private ComboItem comboItem18;
        /// <summary>
        /// This is the container that the Windows Forms designer pattern uses for components owned
        /// by the form. It stays null if the designer adds no such components.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private ItemPanel QATPanel;
        private ItemPanel commandsPanel;
        private ItemContainer itemContainer1;
        private LabelItem labelItem1;
        private ItemContainer itemContainer3;
        private LabelItem labelItem2;
        private LabelItem labelItem3;
        private ControlContainerItem commandDetailsContainer;
        private ControlContainerItem QATPanelContainer;
        private LabelItem lblDefaultFileLocation;
        private LabelItem lblBackupFileLocation;
        /// <summary>
        /// The type name is written out in full because, inside this class, the bare name
        /// WindLDROptions refers to the form itself. A shorter name would be looked up as a type
        /// nested in this form and would not compile.
        /// </summary>
        private WindLDR.Globals.WindLDROptions.WindLDROptionsData windLDROptionsData;
        private ItemContainer itemContainerLangauge;
        private LabelItem Langauge;
        private ComboBoxItem cmbLangauge;
        private LabelItem labelItem4;
        private LabelItem lblTagEditor;
        private ItemContainer TagEditorContainer;
        private CheckBoxItem chkHideTagEditorColumn;
        private ButtonItem btnLadderPreferences;
        private TabControlPanel tabControlPanel2;
        private TabItem tabLadderPreferences;
        private LabelItem labelItem6;
        private LabelItem labelItem7;
        private ItemPanel itemPanel1;
        private ItemContainer itemContainer4;
        private IntegerInput intInputNoOfLadderColumns;
        private LabelItem labelItem9;
        private ItemContainer itemContainer6;
        private CheckBoxItem chkShowRungComment;
        private ItemContainer itemContainer7;
        private CheckBoxItem chkShowRung;
        private ItemContainer itemContainer9;
        private CheckBoxItem chkShowRungSeparator;
        private ItemContainer itemContainer15;
        private CheckBoxItem chkShowMnemonics;
        private ItemContainer itemContainer16;
        private CheckBoxItem chkFixNoColumns;
        private LabelItem lblLadderColumnRange;
        private LabelItem lblLadderPreferencesMain;
        private ItemContainer itemContainer17;
        private CheckBoxItem chkShowRungContinuously;
        private ItemContainer itemContainer18;
        private LabelItem labelItem8;
        private ItemContainer itemContainer19;
        private LabelItem lblColorSelection;
        private ItemContainer itemContainer20;
        private ItemContainer itemContainer21;
        private ItemContainer itemContainer22;
        private LabelItem labelItem15;
        private ItemContainer itemContainer23;
        private CheckBoxItem chkShowRungName;
        private ItemContainer itemContainer24;
        private CheckBoxItem chkShowAllocationNumber;
        private IntegerInput intInputCoilHeight;
        private ItemContainer itemContainer25;
        private LabelItem lblCoilHeightRange;
        private ItemContainer itemContainer26;
        private LabelItem labelItem16;
        private IntegerInput intInputCoilWidth;
        private IntegerInput intInputLineWidth;
        private ItemContainer itemContainer33;
        private LabelItem lblLineWidthRange;
        private IntegerInput intInputTagCommentLine;
        private ItemContainer itemContainer42;
        private LabelItem lblTagCommentLineRange;
        private ItemContainer itemContainer44;
        private ItemContainer itemContainer45;
        private ItemContainer itemContainer46;
        private ControlContainerItem controlContainerItem1;
        private ControlContainerItem controlContainerItem2;
        private ControlContainerItem controlContainerItem6;
        private ControlContainerItem controlContainerItem7;
        private ControlContainerItem controlContainerItem8;
        private ItemContainer itemContainer43;
        private LabelItem labelItem14;
        private ColorPickerButton colorPickerRungNumber;
        private ColorPickerButton colorPickerRungLine;
        private ColorPickerButton colorPickerBackgroundColor;
        private ControlContainerItem controlContainerItem9;
        private ControlContainerItem controlContainerItem14;
        private ControlContainerItem controlContainerItem15;
        private ColorPickerButton colorPickerRungLineNumbers;
        private ControlContainerItem controlContainerItem12;
        private ColorPickerButton colorPickerCursorBorder;
        private ControlContainerItem controlContainerItem19;
        private ColorPickerButton colorPickerCursorBack;
        private ControlContainerItem controlContainerItem20;
        private ColorPickerButton colorPickerCoilText;
        private ControlContainerItem controlContainerItem23;
        private ColorPickerButton colorPickerMonitoredValue;
        private ColorPickerButton colorPickerHighlightOnlineEdit;
        private ColorPickerButton colorPickerDeviceAddress;
        private ColorPickerButton colorPickerHighlightMonitor;
        private ControlContainerItem controlContainerItem25;
        private ControlContainerItem controlContainerItem27;
        private ControlContainerItem controlContainerItem28;
        private ControlContainerItem controlContainerItem29;
        private ColorPickerButton colorPickerHighlightSimulation;
        private ControlContainerItem controlContainerItem30;
        private LabelX lblxCoilHeight;
        private ControlContainerItem controlContainerItem21;
        private LabelX lblxCoilWidth;
        private ControlContainerItem controlContainerItem22;
        private LabelX labelX3;
        private LabelX labelX2;
        private LabelX labelX1;
        private ControlContainerItem controlContainerItem24;
        private ControlContainerItem controlContainerItem26;
        private ControlContainerItem controlContainerItem31;
        private LabelX labelX4;
        private ControlContainerItem controlContainerItem32;
        private LabelX labelX6;
        private LabelX labelX5;
        private ControlContainerItem controlContainerItem33;
        private ControlContainerItem controlContainerItem34;
        private LabelX labelX9;
        private LabelX labelX8;
        private LabelX labelX7;
        private ControlContainerItem controlContainerItem37;
        private ControlContainerItem controlContainerItem36;
        private ControlContainerItem controlContainerItem35;
        private LabelX labelX10;
        private LabelX labelX14;
        private LabelX labelX13;
        private LabelX labelX12;
        private LabelX labelX11;
        private ControlContainerItem controlContainerItem38;
        private ControlContainerItem controlContainerItem39;
        private ControlContainerItem controlContainerItem40;
        private ControlContainerItem controlContainerItem41;
        private ControlContainerItem controlContainerItem42;
        private ItemContainer itemContainer47;
        private ButtonX btnxDefault;
        private ControlContainerItem controlContainerItem43;
        private ControlContainerItem controlContainerItem16;
        private ControlContainerItem controlContainerItem17;
        private ControlContainerItem controlContainerItem18;
        private LabelItem labelItemLadderEditor;
        private CheckBoxItem chkDisableIME;
        private ItemContainer itemContainerDisableIME;
        private ItemContainer itemContainerLadderEditor;
        private LabelItem labelItemErrorCheck;
        private CheckBoxItem chkHostNameValidation;
        private CheckBoxItem chkEmailValidation;
        private ItemContainer itemContainerHostValidation;
        private ItemContainer itemContainerEmailValidation;
        private TabControlPanel tabControlPanel4;
        private ItemPanel itemPanel2;
        private ItemContainer itemContainer48;
        private LabelItem lblFBDPreferencesMain;
        private LabelItem lableStringDisplaySettings;
        private TabItem tabFBDPreference;
        private ItemContainer itemContainer49;
        private CheckBoxItem checkBoxFBDShowTag;
        private ItemContainer itemContainer50;
        private CheckBoxItem checkBoxFbdShowComment;
        private LabelItem labelColorSelection;
        private ItemContainer itemContainer51;
        private ColorPickerButton colorPickerFunctionBlock;
        private ItemContainer itemContainer52;
        private ColorPickerButton colorPickerFbdComment;
        private ItemContainer itemContainer53;
        private ButtonItem btnFBDPreference;
        private ButtonX btnFbdDefSettings;
        private ButtonX btnFactoryReset;
        private ColorPickerButton colorPickerFbdDeviceAddr;
        private LabelX labelX19;
        private ColorPickerButton colorPickerFbdTerminals;
        private LabelX labelX25;
        private LabelX labelX18;
        private ColorPickerButton colorPickerFbdText;
        private LabelX labelX17;
        private LabelX labelX16;
        private LabelX labelX15;
        private ColorPickerButton colorPickerFBDBackGround;
        private ControlContainerItem controlContainerItem44;
        private ControlContainerItem controlContainerItem46;
        private ControlContainerItem controlContainerItem45;
        private ControlContainerItem controlContainerItem47;
        private ItemContainer itemContainer54;
        private LabelItem labelItem10;
        private LabelItem labelItem11;
        private CheckBoxItem checkBoxItem2;
        private ItemContainer itemContainer55;
        private ControlContainerItem controlContainerItem48;
        private LabelItem labelItem12;
        private ItemContainer itemContainer56;
        private ControlContainerItem controlContainerItem49;
        private ItemContainer itemContainer58;
        private IntegerInput integerInputVerticle;
        private IntegerInput integerInputHorizontal;
        private ControlContainerItem controlContainerItem51;
        private CheckBoxX checkBoxLine;
        private CheckBoxX checkBoxDot;
        private CheckBoxX checkBoxNone;
        private LabelX labelX20;
        private LabelX labelX22;
        private LabelX labelX21;
        private ColorPickerButton colorPickerButtonGridColor;
        private LabelX labelX23;
        private LabelX labelX24;
        private LabelItem lblAutocommentimport;
        private ComboItem comboItem21;
        private ComboItem comboItem22;
        private ComboItem comboItem23;
        private ComboItem comboItem24;
        private LabelItem labelItem13;
        private LabelItem labelItem22;
        private ComboItem comboItem25;
        private ComboItem comboItem26;
        private ComboItem comboItem27;
        private ComboItem comboItem28;
        private ComboItem comboItem29;
        private LabelItem lblSeperator;
        private CheckBoxItem chkAutoCommentImport;
        private ItemContainer itemContainer39;
        private CheckBoxItem chkNewProject;
        private ItemContainer itemContainer59;
        private LabelItem labelItem17;
        private CheckBoxItem chkOpenedUploaded;
        private ItemContainer itemContainer60;
        private LabelItem labelItem19;
        private CheckBoxItem chkPlcChanged;
        private LabelItem labelItem20;
        private LabelItem labelItem21;
        private ItemContainer itemContainer61;
        private LabelItem labelItem25;
        private LabelItem labelItem24;
        private LabelX labelX26;
        private LabelX lblColorSelectionX;
        private IntegerInput intInputEditPortNumber;
        private IntegerInput intInputSimulationPortNumber;
        private LabelItem labelItem18;
        private LabelItem lblWebPageEditor;
        private ItemContainer itemContainer40;
        private LabelItem lblEditPortNumber;
        private ControlContainerItem controlContainerItem50;
        private ItemContainer itemContainer57;
        private LabelItem labelItem34;
        private ControlContainerItem controlContainerItem52;
        private ItemContainer itemContainerAutoComp;
        private CheckBoxItem chkTagNameAutoComplete;
        private LabelItem labelItem_spacer_tagname;
        private LabelX labelX27;
        private LabelX labelX27Dummy;
        private ColorPickerButton colorPickerUserDefinedMacroValue;
        private LabelX colorPickerDummy;
        private ItemContainer itemContainer62;
        private ControlContainerItem controlContainerItem53;
        private ControlContainerItem controlContainerItem54;
        private ControlContainerItem controlContainerItem55;
        private ControlContainerItem controlContainerItem56;

        #endregion

        #region MemberVariables

        /// <summary>
        /// The constant is compile-time, so its value is copied into each place that uses it.
        /// Changing it means rebuilding everything that reads it.
        /// </summary>
        private const string TabKeySeperator = "-";

        /// <summary>
        /// The field holds the shared Default instance rather than a new manager. It is assigned in
        /// the constructor before any string lookup.
        /// </summary>
        private XMLResourceManager xmlResourceManager;

        /// <summary>
        /// These path and name fields have no initializer and are not set in the constructor. They
        /// stay null until something else assigns them.
        /// </summary>
        private string WindLDRIniFileName;

        private string layoutFile;

        private string layoutFileFolderPath;

        private string userIDEClocation;

        /// <summary>
        /// These three start as empty strings rather than null, so string operations on them are
        /// safe even before the constructor fills them. Until that point, anything that reads them
        /// sees empty text rather than a ScreenTip label.
        /// </summary>
        private string showCompleteScreenTips = string.Empty;

        private string showShortScreenTips = string.Empty;

        private string noScreenTips = string.Empty;

        /// <summary>
        /// Index of the tab that has to be shown when the form is get shown.
        /// </summary>
        private int tabIndex = 1;

        /// <summary>
        /// Holds the ILadder object (used for Rung Editor)
        /// </summary>
        private ILadder ladder;

        /// <summary>
        /// Indicates the invoker application
        /// </summary>
        private TALVINIAApplications invoker;

        /// <summary>
        /// Default auto save duration
        /// </summary>
        private const int DEFAULT_AUTOSAVE_DURATION = 10;

        #endregion


        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        public WindLDROptions( int tabIndex, ILadder ladder, TALVINIAApplications invoker )
        {
            // This call must stay first. The control fields are declared without initializers, so
            // they are null until it runs. Subscribing to events or setting text on them any
            // earlier would throw a NullReferenceException.
            InitializeComponent();

            // Both location boxes share one handler. Any change to txtFileLocation_KeyDown must
            // work for either box and must not assume which one raised the event. Each new form
            // instance subscribes once, so the handler is not attached twice to the same box.
            txtBackupFileLocation.KeyDown += new KeyEventHandler( txtFileLocation_KeyDown );
            txtDefaultFileLocation.KeyDown += new KeyEventHandler( txtFileLocation_KeyDown );

            // This runs only after the controls exist and receives the whole form. Moving it above
            // InitializeComponent would hand it a form whose control fields are still null.
            MultiLanguage.Default.UpdateStrings( this );

            xmlResourceManager = Globals.ResourceManagement.XMLResourceManager.Default;
            // All three ScreenTip labels are read once when the form is built and cached in
            // fields. Text looked up in the resource manager after that is not picked up by this
            // instance.
            showCompleteScreenTips = xmlResourceManager.GetMLString("IDS_ShowCompleteScreenTips", "Show feature descriptions in ScreenTips");
            showShortScreenTips = xmlResourceManager.GetMLString("IDS_ShowShortScreenTips", "Don't show feature descriptions in ScreenTips");
            noScreenTips = xmlResourceManager.GetMLString("IDS_NoScreenTips", "Don't show ScreenTips");

            // The this. prefix is required because the parameter has the same name as the field.
            // Without it the parameter would be assigned to itself, and the field would never take
            // the caller's value. The constructor always overwrites the field, so its initial
            // value of 1 never reaches code that runs after construction.
            this.tabIndex = tabIndex;
            // Neither argument is checked here. A null ladder is stored exactly as passed, so any
            // code that uses this field must allow for null.
            this.ladder = ladder;
            this.invoker = invoker;

            //Assinging the default values to the label item.
            this.labelItem32.Text = xmlResourceManager.GetMLString("WINDLDR_VERSION_0", "WindLDR Version ") + "9.5.1";

            // This call is the last step of the constructor. The controls, the localized strings,
            // the tab index, the ladder and the invoker are all assigned before it runs.
            InitGridRange();
        }

        #endregion
    }
}

namespace WindLDR.DialogManager
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;
    using global::CommonInterfaces;
    using WindLDR.CommonInterfaces;
    using WindLDR.CommonInterfaces.CommunicationManager;
    using WindLDR.CommonInterfaces.DialogManager;
    using WindLDR.CommonInterfaces.MonitorSimulationManager;
    using WindLDR.CommonInterfaces.RungManagement;
    using WindLDR.CommonInterfaces.TagManager;
    using WindLDR.Globals.Enums;
    using WindLDR.Globals.Functions;
    using WindLDR.Globals.Structures;

    /// <summary>
    /// Opens the options dialog; built once that dialog compiles.
    /// </summary>
    public partial class dialogManager
    {
        partial void OpenOptions(int tabIndex, ILadder ladder, TALVINIAApplications invoker, ref bool shown)
        {
            shown = true;
            using (WindLDROptions dialog = new WindLDROptions(tabIndex, ladder, invoker))
            {
                dialog.ShowDialog();
            }
        }
    }
}
