/*
 * Builds the WinForms dialog that edits a PID instruction's settings across input, control and
 * output tabs, with an alarm grid and source operand rows. The constructor first builds the
 * controls. It then hooks auto-completion onto the three tag text boxes and keeps the alarm grid's
 * primary panel. Next it loads the limit, control action, operation mode and data type combos and
 * stores the command ID, tag provider, symbol table ID and program editor. On FC6A PLCs it lays
 * out node, module and channel combos and moves the output tab controls to fixed spots; on other
 * PLCs it hides the output data type row. Finally it writes the command ID into the form Tag and
 * applies the localized strings.
 */
#region System Namespace
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Common;
using System.Globalization;
#endregion

#region Third party

using DevComponents.DotNetBar;
using DevComponents.DotNetBar.SuperGrid;
using DevComponents.DotNetBar.Schedule;
using DevComponents.DotNetBar.SuperGrid.Style;

#endregion

#region Project Refrences

using WindLDR.UserControls;
using WindLDR.Globals.Functions;
using WindLDR.DataClasses.Instructions.AdvancedInstructions;
using WindLDR.PLCCommunication;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.DialogManager;
using WindLDR.Globals;
using WindLDR.CommonExceptions;
using WindLDR.Globals.Enums;

using WindLDR.CommonInterfaces.TagManager;


using WindLDR.TagManager;
using WindLDR.Globals.ResourceManagement;

#endregion


namespace WindLDR.DialogManager
{
    public partial class PIDInstructionFT1ATouchDialog : System.Windows.Forms.Form
    {
        #region Private Members
                
        /// <summary>
        /// Column indexes into each alarm grid row, numbered 0 to 4 in the order number, type,
        /// preset, hysteresis, timer; code that reads cells by index depends on this order.
        /// </summary>
        const int AlarmNoColumn = 0;

        const int AlarmTypeColumn = 1;

        const int AlarmPresetColumn = 2;

        const int AlarmHysteresisColumn = 3;

        const int AlarmTimerColumn = 4;


        /// <summary>
        /// Six slots, one per alarm row, matching NumberOfAlarms below.
        /// </summary>
        private int[] previousIndexOfAlarmType =  new int[6];

        private GridCell gridCell;

        private GridNumericUpDownEditControl hysteriesValueControl;
        private GridNumericUpDownEditControl lowAlarmValueControl;
        private GridNumericUpDownEditControl highAlarmValueControl;

        /// <summary>
        /// Set in the constructor to grdAlarmSettings.PrimaryGrid, so it is null until
        /// InitializeComponent has run.
        /// </summary>
        private GridPanel alarmTableGrid;
        /// <summary>
        /// Zero until the constructor stores the caller's value, which is then written into the
        /// data text part of the form Tag.
        /// </summary>
        private int commandID = 0;
        /// <summary>
        /// Starts as 0 to 10V DC until a module configuration replaces it.
        /// </summary>
        private WindLDR.Globals.Enums.EnumAnalogCartridgeDataType pvdataType = WindLDR.Globals.Enums.EnumAnalogCartridgeDataType.VOLTAGE_0_10DC;
        private string signalType = string.Empty;
        private string dataType = string.Empty;

        /// <summary>
        /// Read once from the current culture when the form is created, so a later change of
        /// culture is not seen by this instance.
        /// </summary>
        string decimalSeparator = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
        /// <summary>
        /// Localized signal type names, each with an English fallback. They are resolved when the
        /// field is initialized, which happens before the constructor body and before
        /// InitializeComponent.
        /// </summary>
        string signalType1 = XMLResourceManager.Default.GetMLString("SIGNAL_TYPE_ITEM_1", "0 to 10V DC");
        string signalType2 = XMLResourceManager.Default.GetMLString("SIGNAL_TYPE_ITEM_2", "0 to 20mA DC");
        string signalType3 = XMLResourceManager.Default.GetMLString("SIGNAL_TYPE_ITEM_3", "4 to 20mA DC");
        string signalType4 = XMLResourceManager.Default.GetMLString("SIGNAL_TYPE_ITEM_4", "Type K");
        string signalType5 = XMLResourceManager.Default.GetMLString("SIGNAL_TYPE_ITEM_5", "Type J");
        string signalType6 = XMLResourceManager.Default.GetMLString("SIGNAL_TYPE_ITEM_6", "Type R");
        string signalType7 = XMLResourceManager.Default.GetMLString("SIGNAL_TYPE_ITEM_7", "Type S");
        string signalType8 = XMLResourceManager.Default.GetMLString("SIGNAL_TYPE_ITEM_8", "Type B");
        string signalType9 = XMLResourceManager.Default.GetMLString("SIGNAL_TYPE_ITEM_9", "Type E");
        string signalType10 = XMLResourceManager.Default.GetMLString("SIGNAL_TYPE_ITEM_10", "Type T");
        string signalType11 = XMLResourceManager.Default.GetMLString("SIGNAL_TYPE_ITEM_11", "Type N");
        string signalType12 = XMLResourceManager.Default.GetMLString("SIGNAL_TYPE_ITEM_12", "Type C");
        string signalType13 = XMLResourceManager.Default.GetMLString("SIGNAL_TYPE_ITEM_13", "Pt 100");
        string signalType14 = XMLResourceManager.Default.GetMLString("SIGNAL_TYPE_ITEM_14", "Pt 1000");
        string signalType15 = XMLResourceManager.Default.GetMLString("SIGNAL_TYPE_ITEM_15", "Ni 100");
        string signalType16 = XMLResourceManager.Default.GetMLString("SIGNAL_TYPE_ITEM_16", "Ni 1000");
        string signalType17 = XMLResourceManager.Default.GetMLString("SIGNAL_TYPE_ITEM_17", "Unused");
        string signalType18 = XMLResourceManager.Default.GetMLString("ANALOG_PARAM_CONFIG_SIGNAL_TYPE_NTC_THERMISTOR_0", "NTC Thermistor");
        string signalType19 = XMLResourceManager.Default.GetMLString("ANALOG_PARAM_CONFIG_R_UNIT_0", "Resistance (Ω)");
        
        //Variables for holding newly available cartridge information
        string signalType20 = XMLResourceManager.Default.GetMLString("FC6A_SIGNALTYPE_0");
        /// <summary>
        /// Unlike signalType1 to signalType19, these and signalType20 are fetched without a
        /// fallback text, so they rely fully on the resource lookup.
        /// </summary>
        string signalType21 = XMLResourceManager.Default.GetMLString("ANALOG_PARAM_CONFIG_SIGNAL_TYPE_CURRENT_0");
        string signalType22 = XMLResourceManager.Default.GetMLString("ANALOG_PARAM_CONFIG_SIGNAL_TYPE_CURRENT_1");

        DataGridViewComboBoxCell cmbBoxAlarmType = new DataGridViewComboBoxCell();
      
        /// <summary>
        /// Six alarm rows; previousIndexOfAlarmType is sized to the same count.
        /// </summary>
        int NumberOfAlarms = 6;

        int TagNameIndex;
        /// <summary>
        /// Integer is 0 and Word is 1, the same order in which the constructor adds items to
        /// cmbDataType and cmbDataTypeForOutputTab gets its items. A combo's selected index can
        /// therefore be compared directly with these values.
        /// </summary>
        private int DataTypeInteger = 0;        
        private int DataTypeWord = 1;


        /// <summary>
        /// Public and null by default; it is not set in the constructor.
        /// </summary>
        public IProgram currentProgram = null;
        
        private int symbolTableID;
        /// <summary>
        /// Null until the constructor replaces it with an empty list.
        /// </summary>
        private List<WindLDR.Globals.Structures.OperandStruct> symbolRefSource = null;
        /// <summary>
        /// The program editor passed to the constructor.
        /// </summary>
        private global::CommonInterfaces.IProgramEditor Program = null;
        private PIDTouchSettings aPIDTouchConfig;

        private PIDTouchInputSetting pidInputConfiguration;
        private PIDTouchControlSetting pidControlConfiguration;        


        /// <summary>
        /// Symbol IDs for the four source operands S1 to S4, zero until assigned.
        /// </summary>
        private int symbolIdS1 = 0;
        private int symbolIdS2 = 0;
        private int symbolIdS3 = 0;
        private int symbolIdS4 = 0;

        /// <summary>
        /// One flag per source operand; as bool fields they start false.
        /// </summary>
        private bool s1IsSymbol;
        private bool s2IsSymbol;
        private bool s3IsSymbol;
        private bool s4IsSymbol;
               
        /// <summary>
        /// A 128-byte buffer that starts all zero when the dialog is created.
        /// </summary>
        private byte[] analogModuleSettings = new byte[128];

        global::CommonInterfaces.IRungElementConfiguration rungElementConfiguration = null;

        /// <summary>
        /// Both bounds are zero until a module range is chosen, so a range check against them
        /// before that accepts only zero.
        /// </summary>
        int minAnalogCartridgeValue = 0;
        int maxAnalogCartridgeValue = 0;

        bool isValidRangeDataRegister = false;
        bool isValidRangeInternalRelay = false;
        /// <summary>
        /// The field starts with a fresh TagProvider, but the constructor replaces it with the
        /// provider passed in, so that one is used from then on.
        /// </summary>
        WindLDR.CommonInterfaces.TagManager.ITagProvider tagManager = new TagProvider();
      
        public WindLDR.DialogManager.getSymbolReferences GetSymbolRef;
        bool operandModified = false;

        private string[] communicationData;

        private string selectedModuleType = string.Empty;

        /// <summary>
        /// Copied from the constructor argument.
        /// </summary>
        private bool isInEditMode;

        private bool isAnalogOutputConfigured;

        /// <summary>
        /// Bounds, value data type and signal type for the FC6A analog input; the data type enum
        /// starts as 0 to 10V DC, like pvdataType.
        /// </summary>
        private int fc6aAiMax;
        private int fc6aAiMin;
        private int fc6aAiValueDataType;
        private string fc6aAiSignalType = string.Empty;
        private WindLDR.Globals.Enums.EnumAnalogCartridgeDataType fc6aAiDataType = WindLDR.Globals.Enums.EnumAnalogCartridgeDataType.VOLTAGE_0_10DC;

        /// <summary>
        /// Same set of values as the fc6aAi fields, but for the FC6A analog output.
        /// </summary>
        private int fc6aAqMax;
        private int fc6aAqMin;
        private int fc6aAqValueDataType;
        private string fc6aAqSignalType = string.Empty;
        private WindLDR.Globals.Enums.EnumAnalogCartridgeDataType fc6aAqDataType = WindLDR.Globals.Enums.EnumAnalogCartridgeDataType.VOLTAGE_0_10DC;

        /// <summary>
        /// SuperGrid style objects created with the form.
        /// </summary>
        private DevComponents.DotNetBar.SuperGrid.Style.Background background1 = new DevComponents.DotNetBar.SuperGrid.Style.Background();
        private DevComponents.DotNetBar.SuperGrid.Style.BackColorBlend backColorBlend1 = new DevComponents.DotNetBar.SuperGrid.Style.BackColorBlend();

        #endregion

        #region UI locations
        //Locations of UI elements
        private const int Y_CH0 = 34; //Y loc of channels

        private const int X_IN_LEFT = 120; //X loc of checkbox, labels and combo boxes on input tab
        private const int X_IN_RIGHT = 325; //X loc of NumericupDown boxes on input tab

        private const int X_CONTROL_LEFT = 465; //X loc of checkbox, labels and combo boxes on control tab
        private const int X_CONTROL_RIGHT = 675; //X loc of NumericupDown boxes on control tab

        #endregion

        #region Controls

        private System.ComponentModel.IContainer components;
        private DevComponents.DotNetBar.TabControl tabParameters;
        private DevComponents.DotNetBar.TabControlPanel tabIpnlDevice;
        private DevComponents.DotNetBar.TabItem tabItemDevice;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel1;
        private DevComponents.DotNetBar.TabItem tabItemInput;
        private DevComponents.DotNetBar.Controls.TextBoxX txtS4Comment;
        private DevComponents.DotNetBar.Controls.TextBoxX txtS4AllocationNo;
        private DevComponents.DotNetBar.Controls.TextBoxX txtS4TagName;
        private DevComponents.DotNetBar.LabelX lblS4;
        private DevComponents.DotNetBar.ButtonX btnTagNameEditor2;
        private DevComponents.DotNetBar.Controls.TextBoxX txtSource2Comment;
        private DevComponents.DotNetBar.Controls.TextBoxX txtSource2AllocationNo;
        /// <summary>
        /// Sources 1 to 3 use the TagTextBox type, and the constructor calls SetCtrlAutoCompListAdd
        /// on exactly these three. The S4 tag name box is a plain TextBoxX and gets no
        /// auto-completion.
        /// </summary>
        private WLRNV4CommonDialog.Controls.TagControlLib.TagTextBox txtSource2TagName;
        private DevComponents.DotNetBar.LabelX lblS2;
        private DevComponents.DotNetBar.ButtonX btnTagNameEditor3;
        private DevComponents.DotNetBar.Controls.TextBoxX txtSource3Comment;
        private DevComponents.DotNetBar.Controls.TextBoxX txtSource3AllocationNo;
        private WLRNV4CommonDialog.Controls.TagControlLib.TagTextBox txtSource3TagName;
        private DevComponents.DotNetBar.LabelX lblS3;
        private DevComponents.DotNetBar.ButtonX btnTagNameEditor1;
        private DevComponents.DotNetBar.Controls.TextBoxX txtSource1Comment;
        private DevComponents.DotNetBar.Controls.TextBoxX txtSource1AllocationNo;
        private WLRNV4CommonDialog.Controls.TagControlLib.TagTextBox txtSource1TagName;
        private DevComponents.DotNetBar.LabelX lblS1;
        private DevComponents.DotNetBar.LabelX m_labelComment;
        private DevComponents.DotNetBar.LabelX m_labelAllocationNumber;
        private DevComponents.DotNetBar.LabelX m_lblTagName;
        private DevComponents.DotNetBar.LabelX lblProcessVariable;
        public DevComponents.DotNetBar.Controls.GroupPanel grpDataRegisterInput;
        /// <summary>
        /// On FC6A these module combos are moved next to the node number combos by
        /// EnableDisableControlOnFC6A.
        /// </summary>
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbModuleType;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbModuleTypeOutput;
        private DevComponents.Editors.ComboItem comboItem1;
        private DevComponents.Editors.ComboItem comboItem2;
        private DevComponents.Editors.ComboItem comboItem3;
        private DevComponents.Editors.ComboItem comboItem4;
        private DevComponents.Editors.ComboItem comboItem5;
        private DevComponents.Editors.ComboItem comboItem6;
        private DevComponents.DotNetBar.ButtonX btnInputConfigure;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbDataTypeForOutputTab;
        private DevComponents.DotNetBar.Controls.TextBoxX txtTagName;
        private DevComponents.DotNetBar.LabelX lblMinimum;
        private DevComponents.DotNetBar.LabelX lblMaximum;
        private DevComponents.DotNetBar.LabelX lblDataType;
        private DevComponents.DotNetBar.LabelX lblDataTypeForOutputTab;
        private DevComponents.DotNetBar.LabelX lblDevice;
        private DevComponents.Editors.ComboItem comboItem7;
        private DevComponents.Editors.ComboItem comboItem8;
        private DevComponents.DotNetBar.LabelX lblMaxValueRangeForPV;
        private DevComponents.DotNetBar.LabelX lblMinValueRangeForPV;
        private DevComponents.DotNetBar.LabelX lblAtSamplingPeriodRange;
        private DevComponents.DotNetBar.LabelX lblAtSamplingPeriod;
        private DevComponents.DotNetBar.LabelX lblAlarms;
        private DevComponents.Editors.DoubleInput ipSamplingPeriod;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel;
        private DevComponents.DotNetBar.TabItem tabControl;
        private DevComponents.DotNetBar.LabelX lblOperationMode;
        public DevComponents.DotNetBar.Controls.ComboBoxEx cmbOperationMode;
        private DevComponents.Editors.DoubleInput ipSetPointControl;
        private DevComponents.DotNetBar.LabelX lblPidSetPointRange;
        private DevComponents.DotNetBar.LabelX lblPidSetPoint;
        private DevComponents.DotNetBar.LabelX lblProportionalBand;
        private DevComponents.Editors.DoubleInput ipProportionalBand;
        private DevComponents.DotNetBar.LabelX lblProportionalBandRange;
        private DevComponents.Editors.DoubleInput ipIntegralTime;
        private DevComponents.DotNetBar.LabelX lblIntegralTime;
        private DevComponents.DotNetBar.LabelX lblPidIntegralTimeRange;
        private DevComponents.Editors.DoubleInput ipDerivativeTime;
        private DevComponents.DotNetBar.LabelX lblDerivativeTime;
        private DevComponents.DotNetBar.LabelX lblDerivativeTimeRange;
        private DevComponents.Editors.DoubleInput ipARW;
        private DevComponents.DotNetBar.LabelX lblAntiResetWindup;
        private DevComponents.DotNetBar.LabelX lbAntiResetWindupRange;
        private DevComponents.Editors.DoubleInput ipATBais;
        private DevComponents.DotNetBar.LabelX lblATBais;
        private DevComponents.DotNetBar.LabelX lblATBaisRange;
        private DevComponents.Editors.DoubleInput ipDerivativeGain;
        private DevComponents.DotNetBar.LabelX lblDerivativeGain;
        private DevComponents.DotNetBar.LabelX lblDerivativeGainRange;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel2;
        private DevComponents.DotNetBar.TabItem tabItemOutput;
        private DevComponents.DotNetBar.LabelX lblManipulateVariable;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkAnalogOutput;
        private DevComponents.Editors.ComboItem cmbAQ0;
        private DevComponents.Editors.ComboItem cmbAQ1;
        private DevComponents.Editors.ComboItem cmbAQ2;
        private DevComponents.Editors.ComboItem cmbAQ3;
        private DevComponents.Editors.ComboItem cmbAQ4;
        private DevComponents.Editors.ComboItem cmbAQ5;
        private DevComponents.DotNetBar.ButtonX btnOutputConfigure;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkDataRegisterOutput;
        public DevComponents.DotNetBar.Controls.GroupPanel grpDataRegisterOutput;
        private DevComponents.DotNetBar.LabelX lblMinValueRangeForMV;
        private DevComponents.DotNetBar.LabelX lblMaxValueRangeForMV;
        private DevComponents.DotNetBar.Controls.TextBoxX txtDeviceAddressOutput;
        private DevComponents.DotNetBar.LabelX lblMinValueOutput;
        private DevComponents.DotNetBar.LabelX lblMaxValueOutput;
        private DevComponents.DotNetBar.LabelX lblDeviceAddressOuput;
        private DevComponents.Editors.DoubleInput ipMinValueOutput;
        private DevComponents.Editors.DoubleInput ipMaxValueOutput;
        private DevComponents.DotNetBar.ButtonX btnDataAllocation;
        private DevComponents.DotNetBar.ButtonX btnOK;
        private DevComponents.DotNetBar.ButtonX btnCancel;
        private DevComponents.DotNetBar.ButtonX btnVisibleSettings;
        private DevComponents.DotNetBar.LabelX lblManipulateVariableLimit;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbManipulatedVariableLimit;
        private DevComponents.DotNetBar.Controls.GroupPanel grpOutputSettings;
        private DevComponents.DotNetBar.LabelX lblLowerLimitRange;
        private DevComponents.DotNetBar.LabelX lblUpperLimitRange;
        private DevComponents.DotNetBar.LabelX lblLowerLimit;
        private DevComponents.DotNetBar.LabelX lblUpperLimit;
        private DevComponents.DotNetBar.LabelX lblProportionalBandOffsetRange;
        private DevComponents.DotNetBar.LabelX lblProportionalBandOffset;
        private DevComponents.DotNetBar.LabelX lblManualMVCH0;
        private DevComponents.Editors.DoubleInput ipOuputControlPeriod;
        private DevComponents.Editors.DoubleInput ipProportionalBandOffset;
        private DevComponents.Editors.DoubleInput ipOutputMVRateOFChange;
        private DevComponents.Editors.DoubleInput ipManualModeOutputMV;
        private DevComponents.Editors.DoubleInput ipOutputLowerLimit;
        private DevComponents.Editors.DoubleInput ipOutputUpperLimit;
        private DevComponents.DotNetBar.LabelX lblOutputMVRateOfChange;
        private DevComponents.DotNetBar.LabelX lblOutputControlPeriod;
        private DevComponents.DotNetBar.LabelX lblManualModeOutputRange;
        private DevComponents.DotNetBar.LabelX lblOutputMVRateOfChangeRange;
        private DevComponents.DotNetBar.LabelX lblOutputControlPeriodRange;
        private System.Windows.Forms.Panel panelPIDControl;
        private DevComponents.DotNetBar.LabelX lblSetPoint;
        private DevComponents.DotNetBar.LabelX lblSetPointSetting;
        private DevComponents.DotNetBar.LabelX lblControlMode;
        private DevComponents.DotNetBar.LabelX lblmodesetting;
        private DevComponents.DotNetBar.ButtonX btnOutput;
        private DevComponents.DotNetBar.ButtonX btnControl;
        private DevComponents.DotNetBar.ButtonX btnInput;
        private DevComponents.DotNetBar.LabelX lblControlAction;
        public DevComponents.DotNetBar.Controls.ComboBoxEx cmbControlAction;
        private DevComponents.DotNetBar.SuperGrid.SuperGridControl grdAlarmSettings;
        /// <summary>
        /// Shown only on FC6A book standard PLCs; on other FC6A models they are hidden but still
        /// serve as the layout anchor.
        /// </summary>
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbNodeNumberInput;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbNodeNumberOutput;

        #endregion

        /// <summary>
        /// Sets up the dialog for one instruction. InitializeComponent runs first because every
        /// later step uses the controls it creates. The FC6A branch changes this.Tag before the
        /// command ID is merged into it.
        /// </summary>
        public PIDInstructionFT1ATouchDialog(int commandID,
                                       ITagProvider tagManager,
                                       int symbolTableID,
                                       global::CommonInterfaces.IProgramEditor program, bool isInEditMode)
        {
            InitializeComponent();

            // Registers the dialog with each source tag box for auto-completion, in the order S2,
            // S3, S1.
            txtSource2TagName.SetCtrlAutoCompListAdd(this);
            txtSource3TagName.SetCtrlAutoCompListAdd(this);
            txtSource1TagName.SetCtrlAutoCompListAdd(this);

            this.isInEditMode = isInEditMode;            

            // Keeps the grid's primary panel so alarm code can use it without going through
            // grdAlarmSettings.
            alarmTableGrid = grdAlarmSettings.PrimaryGrid;

            // The three combos are filled before the FC6A branch, so they are ready whichever path
            // runs.
            LoadManipualateVaraibleLimit();
            LoadControlAction();
            LoadcmbOperationMode();

            // The list is cleared before adding, so only Integer (index 0) and Word (index 1)
            // remain, matching DataTypeInteger and DataTypeWord.
            cmbDataType.Items.Clear();
            cmbDataType.Items.Add(xmlResourceManager.GetMLString("IDS_Integer"));
            cmbDataType.Items.Add(xmlResourceManager.GetMLString("IDS_Word"));


            // These fields are assigned after the combos are loaded; anything called above that
            // reads commandID, tagManager or symbolTableID still sees the field defaults.
            this.commandID = commandID;
            this.tagManager = tagManager;
            this.symbolTableID = symbolTableID;

            symbolRefSource = new List<WindLDR.Globals.Structures.OperandStruct>();
            Program = program;
            // FC6A PLCs get the node, module and channel layout. Other PLC types keep the designer
            // layout and only lose the output data type row.
            if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
            {
                EnableDisableControlOnFC6A();
            }

            else
            {
                
                lblDataTypeForOutputTab.Visible = false;
                cmbDataTypeForOutputTab.Visible = false;
               
            }

            // Makes sure Tag is not null, because the next step calls ToString on it.
            if (this.Tag == null)
                this.Tag = string.Empty;

            // Passes the current Tag text and the command ID to SetTextPart with DATA_TEXT and
            // stores the result. On FC6A the starting text is the "TXT=PIDA_0;" set in
            // EnableDisableControlOnFC6A.
            this.Tag = GlobalFunctions.SetTextPart(this.Tag.ToString(),commandID.ToString(), WindLDR.Globals.Enums.TextPart.DATA_TEXT);

            // Runs last so the localized strings are applied after all items and layout changes
            // above.
            MultiLanguage.Default.UpdateStrings(this);
        }

        #region Private Methods

        /// <summary>
        /// Sets up the FC6A layout. It shows the node combos only on book standard models and
        /// chains the module combo, channel combo and hidden configure button from left to right.
        /// It then loads nodes, module types and channels and moves the output tab controls to
        /// fixed coordinates.
        /// </summary>
        private void EnableDisableControlOnFC6A()
        {
            //To hide and show Node Number and Device Column on Input Tab and Output Tab
            cmbNodeNumberInput.Visible = GlobalFunctions.IsFC6ABookStandard(GlobalFunctions.PLCType) ? true : false;
            // The same book standard check drives both tabs, so the input and output node combos
            // are always shown or hidden together.
            cmbNodeNumberOutput.Visible = GlobalFunctions.IsFC6ABookStandard(GlobalFunctions.PLCType) ? true : false;
            // This overwrites whatever Tag the form had; the constructor then merges the command
            // ID into this text.
            this.Tag = "TXT=PIDA_0;";

            //Adjusting the location of devices column on Input tab and Output Tab
            int nodeNumberWidth = GlobalFunctions.IsFC6ABookStandard(GlobalFunctions.PLCType) ? cmbNodeNumberInput.Width : 0;

            // The module combo starts 5 pixels right of the node combo, or right of its left edge
            // when the node width is 0. For example, a node combo at X 10 and 60 wide puts the
            // module combo at 75. The channel combo is then at 75 + 160 + 5 = 240, and the
            // configure button at 240 + 100 + 5 = 345.
            cmbModuleType.Location = new Point(cmbNodeNumberInput.Location.X + nodeNumberWidth + 5, 10);
            cmbModuleType.Size = new Size(160, 21);
            cmbAnalogInput.Location = new Point(cmbModuleType.Location.X + cmbModuleType.Width + 5, 10);
            cmbAnalogInput.Size = new Size(100, 21);
            // The configure button is hidden but still placed after the channel combo, so it lines
            // up if it is shown later.
            btnInputConfigure.Visible = false;
            btnInputConfigure.Location = new Point(cmbAnalogInput.Location.X + cmbAnalogInput.Width + 5, 10);

            // Recomputed from the output node combo, so the output tab can differ in width from
            // the input tab. Its row sits at Y 13 instead of 10.
            nodeNumberWidth = GlobalFunctions.IsFC6ABookStandard(GlobalFunctions.PLCType) ? cmbNodeNumberOutput.Width : 0;

            cmbModuleTypeOutput.Location = new Point(cmbNodeNumberOutput.Location.X + nodeNumberWidth + 5, 13);
            cmbModuleTypeOutput.Size = new Size(160, 21);
            cmbAnalogOutput.Location = new Point(cmbModuleTypeOutput.Location.X + cmbModuleTypeOutput.Width + 5, 13);
            cmbAnalogOutput.Size = new Size(100, 21);
            btnOutputConfigure.Visible = false;
            btnOutputConfigure.Location = new Point(cmbAnalogOutput.Location.X + cmbAnalogOutput.Width + 5, 13);

            // Nodes and module types are filled before the channels, because
            // FillAnalogOutputForFC6A chooses its list from the selected indexes of the output
            // node and module combos.
            FillNodes();
            FillModuleType(0);
            FillAnalogInputForFC6A();

            FillModuleTypeOnOutputTab(0);
            FillAnalogOutputForFC6A();
           

            // Cleared first so repeated calls do not duplicate items; Integer and Word end up at
            // indexes 0 and 1.
            cmbDataTypeForOutputTab.Items.Clear();
            cmbDataTypeForOutputTab.Items.Add(XMLResourceManager.Default.GetMLString("IDS_Integer"));
            cmbDataTypeForOutputTab.Items.Add(XMLResourceManager.Default.GetMLString("IDS_Word"));


            #region Adjusting the position of Controls on Output Tab

            // Fixed pixel positions for the FC6A output tab; moving one control does not shift the
            // others.
            lblManipulateVariableLimit.Location = new Point(17, 181);
            grpOutputSettings.Location = new Point(269, 191);
            cmbManipulatedVariableLimit.Location = new Point(278, 180);


            // Coordinates from here to the lower limit row are relative to grpOutputSettings, the
            // group that holds these controls.
            lblUpperLimit.Location = new Point(15, 20);
            ipOutputUpperLimit.Location = new Point(166, 19);
            lblUpperLimitRange.Location = new Point(304, 20);

            lblLowerLimit.Location = new Point(15, 47);
            ipOutputLowerLimit.Location = new Point(166, 46);
            lblLowerLimitRange.Location = new Point(304, 47);


            // The manual MV, rate of change, band offset and control period rows step down by
            // about 27 pixels each, from Y 279 to Y 360.
            ipManualModeOutputMV.Location = new Point(278, 279);
            lblManualMVCH0.Location = new Point(17, 280);
            lblManualModeOutputRange.Location = new Point(415, 282);

            lblOutputMVRateOfChange.Location = new Point(17, 308);
            ipOutputMVRateOFChange.Location = new Point(278, 306);
            lblOutputMVRateOfChangeRange.Location = new Point(415, 308);

            lblProportionalBandOffset.Location = new Point(17, 335);
            ipProportionalBandOffset.Location = new Point(278, 333);
            lblProportionalBandOffsetRange.Location = new Point(415, 335);

            lblOutputControlPeriod.Location = new Point(17, 363);
            ipOuputControlPeriod.Location = new Point(278, 360);
            lblOutputControlPeriodRange.Location = new Point(415, 363);


            // Enlarged to fit the data type row at Y 33 above the max and min rows at Y 63 and Y
            // 90.
            grpDataRegisterOutput.Size = new Size(475, 124);

            lblMaxValueOutput.Location = new Point(15, 64);
            ipMaxValueOutput.Location = new Point(166, 63);
            lblMaxValueRangeForMV.Location = new Point(304, 65);

            lblMinValueOutput.Location = new Point(15, 92);
            ipMinValueOutput.Location = new Point(166, 90);
            lblMinValueRangeForMV.Location = new Point(304, 92);

            cmbDataTypeForOutputTab.Location = new Point(166, 33);
            lblDataTypeForOutputTab.Location = new Point(15, 33);

            #endregion
        }

        /// <summary>
        /// Fills the output channel combo. When both the output node and module combos are at index
        /// 0, the channel names depend on the PLC model. Any other selection gives AQ000 to AQ003.
        /// </summary>
        private void FillAnalogOutputForFC6A()
        {

            string[] channelArray;
            // Both indexes must be 0 for the model-specific list; a nonzero index in either combo
            // gives the fixed four-channel list.
            if (cmbNodeNumberOutput.SelectedIndex == 0 && cmbModuleTypeOutput.SelectedIndex == 0)
            {
                switch (GlobalFunctions.PLCType)
                {
                    // For example, FC6A_T16K16R at node 0 and module 0 gets AQ002, AQ003, AQ006
                    // and AQ007, skipping AQ004 and AQ005.
                    case WindLDR.Globals.Enums.EnumPLCTypes.FC6A_T16K16R:
                    case WindLDR.Globals.Enums.EnumPLCTypes.FC6A_T16K16RE1:
                        channelArray = new string[] { "AQ002", "AQ003", "AQ006", "AQ007" };
                        break;
                    case WindLDR.Globals.Enums.EnumPLCTypes.FC6A_T16R14MR:
                    case WindLDR.Globals.Enums.EnumPLCTypes.FC6A_T24K24R:
                    case WindLDR.Globals.Enums.EnumPLCTypes.FC6A_T24K24RE1:
                    case WindLDR.Globals.Enums.EnumPLCTypes.FC6A_T24T24:
                        channelArray = new string[] { "AQ002", "AQ003", "AQ004", "AQ005", "AQ006", "AQ007" };
                        break;
                    case WindLDR.Globals.Enums.EnumPLCTypes.FC6A_T16T16:
                    case WindLDR.Globals.Enums.EnumPLCTypes.FC6A_T16T16E1:
                    // The default label shares this section, so any PLC type not named in the
                    // switch gets only AQ002 and AQ003. Cases after it are still matched normally,
                    // because case order does not affect matching in C#.
                    default:
                        channelArray = new string[] { "AQ002", "AQ003" };
                        break;
                    case WindLDR.Globals.Enums.EnumPLCTypes.FC6A_T24K14R10V:
                    case WindLDR.Globals.Enums.EnumPLCTypes.FC6A_T24T24ES:
                    case WindLDR.Globals.Enums.EnumPLCTypes.FC6AT24T24ESPNP:
                        channelArray = new string[] { "AQ002", "AQ003", "AQ004", "AQ005" };
                        break;
                }
            }
            else
                channelArray = new string[] { "AQ000", "AQ001", "AQ002", "AQ003" };

            // Passes the chosen names to the shared helper, which loads them into cmbAnalogOutput.
            WindLDR.DialogManager.Utility.AddItemsToComboBox(cmbAnalogOutput, channelArray);
        }

        #endregion
    }
}
