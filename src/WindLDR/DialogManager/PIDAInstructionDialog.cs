/*
 * Sets up the editing dialog for a PIDA instruction, a WinForms form built from DotNetBar
 * controls. The constructor first creates the designer controls. It then fills the fixed combo
 * lists and stores the command ID, tag provider, symbol table ID and program editor. Next it fills
 * the node, module type and analog input/output lists. Last, it hides or moves combos and rows
 * according to what the current PLC type supports. FillAnalogOutput builds AQ address names from
 * the address list for the chosen output module type. The form's Tag string carries the command ID
 * in its DATA_TEXT part, and localized strings are applied as the final step.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar.SuperGrid;
using DevComponents.Editors;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.TagManager;
using System.Resources;
using System.Globalization;
using WindLDR.Globals.ResourceManagement;
using WindLDR.DataClasses.Instructions.AdvancedInstructions;
using WindLDR.Globals.Structures;
using WindLDR.CommonInterfaces.RungManagement;
using WLRNV4CommonDialog.Controls.TagControlLib;

namespace WindLDR.DialogManager
{
    public partial class PIDAInstructionDialog : System.Windows.Forms.Form
    {
        DevComponents.DotNetBar.SuperGrid.GridCell gridCell;
        /// <summary>
        /// These three numeric up-down editor fields are declared here but are not assigned
        /// anywhere in the constructor.
        /// </summary>
        GridNumericUpDownEditControl hysteriesValueControl;
        GridNumericUpDownEditControl lowAlarmValueControl;
        GridNumericUpDownEditControl highAlarmValueControl;

        // Column indexes of the alarm table
        private const int AlarmNoColumn = 0;
        private const int AlarmTypeColumn = 1;
        private const int AlarmPresetColumn = 2;
        private const int AlarmHysteresisColumn = 3;
        private const int AlarmTimerColumn = 4;

        /// <summary>
        /// The constructor points this at grdAlarmSettings.PrimaryGrid, so it is a shortcut to the
        /// alarm table's main grid panel rather than a separate grid.
        /// </summary>
        private GridPanel alarmTableGrid;
        /// <summary>
        /// Copied from the constructor argument. The constructor also writes it into the DATA_TEXT
        /// part of the form's Tag string.
        /// </summary>
        private int commandID;
        /// <summary>
        /// The program editor handed to the constructor. It is kept for the dialog's lifetime.
        /// </summary>
        private global::CommonInterfaces.IProgramEditor Program;
        private int symbolTableID;
        /// <summary>
        /// Starts as an empty list in the constructor, so code using it never sees null after
        /// construction.
        /// </summary>
        private List<OperandStruct> symbolRefSource;
        private PIDTouchSettings aPIDTouchConfig;
        private PIDTouchInputSetting pidInputConfiguration;
        private PIDTouchControlSetting pidControlConfiguration;
        private PIDTouchOutputSetting pidOutputConfiguration;
        private global::CommonInterfaces.IRungElementConfiguration rungElementConfiguration;
        private int minAnalogCartridgeValue;
        private int maxAnalogCartridgeValue;
        private bool isValidRangeDataRegister;
        private bool isValidRangeInternalRelay;
        public WindLDR.DialogManager.getSymbolReferences GetSymbolRef;
        private string[] communicationData;
        /// <summary>
        /// Taken as given from the constructor's isInEditMode argument.
        /// </summary>
        private bool isInEditMode;
        private bool isAnalogInputConfigured;
        private bool isAnalogOutputConfigured;
        private IFunctionAreaSettings functionAreaSettings;
        private int TagNameIndex;
        public WindLDR.CommonInterfaces.RungManagement.IProgram currentProgram;
        private int symbolIdS1;
        private int symbolIdS2;
        private int symbolIdS3;
        private int symbolIdS4;
        private bool s1IsSymbol;
        private bool s2IsSymbol;
        private bool s3IsSymbol;
        private bool s4IsSymbol;
        private bool operandModified;

        private const int Y_CH0 = 34;
        private const int X_IN_LEFT = 120;
        private const int X_IN_RIGHT = 325;
        private const int X_CONTROL_LEFT = 465;
        private const int X_CONTROL_RIGHT = 675;

        private int fc6aAiMax;
        private int fc6aAiMin;
        private int fc6aAiValueDataType;
        private int fc6aAqMax;
        private int fc6aAqMin;
        private int fc6aAqValueDataType;

        private System.ComponentModel.IContainer components;
        private DevComponents.DotNetBar.TabControl tabParameters;
        private TabControlPanel tabIpnlDevice;
        private TabItem tabItemDevice;
        private TabControlPanel tabControlPanel1;
        private TabItem tabItemInput;
        private TextBoxX txtS4Comment;
        private TextBoxX txtS4AllocationNo;
        private TextBoxX txtS4TagName;
        private LabelX lblS4;
        private ButtonX btnTagNameEditor2;
        private TextBoxX txtSource2Comment;
        private TextBoxX txtSource2AllocationNo;
        private TagTextBox txtSource2TagName;
        private LabelX lblS2;
        private ButtonX btnTagNameEditor3;
        private TextBoxX txtSource3Comment;
        private TextBoxX txtSource3AllocationNo;
        private TagTextBox txtSource3TagName;
        private LabelX lblS3;
        private ButtonX btnTagNameEditor1;
        private TextBoxX txtSource1Comment;
        private TextBoxX txtSource1AllocationNo;
        private TagTextBox txtSource1TagName;
        private LabelX lblS1;
        private LabelX m_labelComment;
        private LabelX m_labelAllocationNumber;
        private LabelX m_lblTagName;
        private LabelX lblProcessVariable;
        public GroupPanel grpDataRegisterInput;
        private CheckBoxX rdbInputTextDirectly;
        private ComboBoxEx cmbAnalogInput;
        private ComboBoxEx cmbModuleType;
        private ComboBoxEx cmbModuleTypeOutput;
        private ComboItem comboItem1;
        private ComboItem comboItem2;
        private ComboItem comboItem3;
        private ComboItem comboItem4;
        private ComboItem comboItem5;
        private ComboItem comboItem6;
        private CheckBoxX chkDataRegisterInput;
        private System.Windows.Forms.NumericUpDown diMinimum;
        private System.Windows.Forms.NumericUpDown diMaximum;
        private ComboBoxEx cmbDataType;
        private ComboBoxEx cmbDataTypeForOutputTab;
        private TextBoxX txtTagName;
        private LabelX lblMinimum;
        private LabelX lblMaximum;
        private LabelX lblDataType;
        private LabelX lblDataTypeForOutputTab;
        private LabelX lblDevice;
        private ComboItem comboItem7;
        private ComboItem comboItem8;
        private LabelX lblMaxValueRangeForPV;
        private LabelX lblMinValueRangeForPV;
        private LabelX lblAtSamplingPeriodRange;
        private LabelX lblAtSamplingPeriod;
        private LabelX lblAlarms;
        private DoubleInput ipSamplingPeriod;
        private TabControlPanel tabControlPanel;
        private TabItem tabControl;
        private LabelX lblOperationMode;
        public ComboBoxEx cmbOperationMode;
        private DoubleInput ipSetPointControl;
        private LabelX lblPidSetPointRange;
        private LabelX lblPidSetPoint;
        private LabelX lblProportionalBand;
        private DoubleInput ipProportionalBand;
        private LabelX lblProportionalBandRange;
        private DoubleInput ipIntegralTime;
        private LabelX lblIntegralTime;
        private LabelX lblPidIntegralTimeRange;
        private DoubleInput ipDerivativeTime;
        private LabelX lblDerivativeTime;
        private LabelX lblDerivativeTimeRange;
        private DoubleInput ipARW;
        private LabelX lblAntiResetWindup;
        private LabelX lbAntiResetWindupRange;
        private DoubleInput ipATBais;
        private LabelX lblATBais;
        private LabelX lblATBaisRange;
        private DoubleInput ipDerivativeGain;
        private LabelX lblDerivativeGain;
        private LabelX lblDerivativeGainRange;
        private TabControlPanel tabControlPanel2;
        private TabItem tabItemOutput;
        private LabelX lblManipulateVariable;
        private CheckBoxX chkAnalogOutput;
        private ComboBoxEx cmbAnalogOutput;
        private ComboItem cmbAQ0;
        private ComboItem cmbAQ1;
        private ComboItem cmbAQ2;
        private ComboItem cmbAQ3;
        private ComboItem cmbAQ4;
        private ComboItem cmbAQ5;
        private CheckBoxX chkDataRegisterOutput;
        public GroupPanel grpDataRegisterOutput;
        private LabelX lblMinValueRangeForMV;
        private LabelX lblMaxValueRangeForMV;
        private TextBoxX txtDeviceAddressOutput;
        private LabelX lblMinValueOutput;
        private LabelX lblMaxValueOutput;
        private LabelX lblDeviceAddressOuput;
        private DoubleInput ipMinValueOutput;
        private DoubleInput ipMaxValueOutput;
        private ButtonX btnDataAllocation;
        private ButtonX btnOK;
        private ButtonX btnCancel;
        private ButtonX btnVisibleSettings;
        private LabelX lblManipulateVariableLimit;
        private ComboBoxEx cmbManipulatedVariableLimit;
        private GroupPanel grpOutputSettings;
        private LabelX lblLowerLimitRange;
        private LabelX lblUpperLimitRange;
        private LabelX lblLowerLimit;
        private LabelX lblUpperLimit;
        private LabelX lblProportionalBandOffsetRange;
        private LabelX lblProportionalBandOffset;
        private LabelX lblManualMVCH0;
        private DoubleInput ipOuputControlPeriod;
        private DoubleInput ipProportionalBandOffset;
        private DoubleInput ipOutputMVRateOFChange;
        private DoubleInput ipManualModeOutputMV;
        private DoubleInput ipOutputLowerLimit;
        private DoubleInput ipOutputUpperLimit;
        private LabelX lblOutputMVRateOfChange;
        private LabelX lblOutputControlPeriod;
        private LabelX lblManualModeOutputRange;
        private LabelX lblOutputMVRateOfChangeRange;
        private LabelX lblOutputControlPeriodRange;
        private System.Windows.Forms.Panel panelPIDControl;
        private LabelX lblMVSettings;
        private LabelX lblSetPoint;
        private LabelX lblSetPointSetting;
        private LabelX lblControlMode;
        private LabelX lblmodesetting;
        private LabelX lblPVSettings;
        private ButtonX btnOutput;
        private ButtonX btnControl;
        private ButtonX btnInput;
        private LabelX lblControlAction;
        public ComboBoxEx cmbControlAction;
        private SuperGridControl grdAlarmSettings;
        private ComboBoxEx cmbNodeNumberInput;
        private ComboBoxEx cmbNodeNumberOutput;

        /// <summary>
        /// Holds one int per alarm row. Its length of 6 matches the initial NumberOfAlarms value,
        /// so indexing past 5 would throw.
        /// </summary>
        int[] previousIndexOfAlarmType = new int[6];

        // Holds value of the string 'Signal Type'
        private string signalType = string.Empty;
        //Holds value of the string 'Data Type'
        private string dataType = string.Empty;
        //Holds value of the Decimal separator received from regional settings
        private string decimalSeparator = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;

        //Holds the string for Signal Type list items
        string signalType1 = XMLResourceManager.Default.GetMLString("SIGNAL_TYPE_ITEM_1", "0 to 10V DC");
        /// <summary>
        /// Each lookup passes a default text that is used when the resource key has no localized
        /// string.
        /// </summary>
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
        /// <summary>
        /// These three lookups pass no default text, unlike the ones above, so their content
        /// depends entirely on the resource file.
        /// </summary>
        string signalType20 = XMLResourceManager.Default.GetMLString("FC6A_SIGNALTYPE_0");
        string signalType21 = XMLResourceManager.Default.GetMLString("ANALOG_PARAM_CONFIG_SIGNAL_TYPE_CURRENT_0");
        string signalType22 = XMLResourceManager.Default.GetMLString("ANALOG_PARAM_CONFIG_SIGNAL_TYPE_CURRENT_1");

        /// <summary>
        /// A WinForms DataGridView combo cell created with the form, separate from the DotNetBar
        /// SuperGrid that shows the alarm table.
        /// </summary>
        private System.Windows.Forms.DataGridViewComboBoxCell cmbBoxAlarmType = new System.Windows.Forms.DataGridViewComboBoxCell();
        /// <summary>
        /// Starts at six, the same count as the previousIndexOfAlarmType array.
        /// </summary>
        private int NumberOfAlarms = 6;
        /// <summary>
        /// This default TagProvider is replaced by the tagManager argument in the constructor, so
        /// the instance created here is used only until that assignment.
        /// </summary>
        private ITagProvider tagManager = new WindLDR.TagManager.TagProvider();
        private XMLResourceManager xmlResourceManager = XMLResourceManager.Default;
        /// <summary>
        /// A 128-byte buffer allocated with the form. Its contents start as all zeros.
        /// </summary>
        private byte[] analogModuleSettings = new byte[128];
        private string selectedModuleType = string.Empty;
        private string fc6aAiSignalType = string.Empty;
        /// <summary>
        /// Both FC6A data type fields start as UNUSED and their signal types start empty until
        /// something assigns them.
        /// </summary>
        private EnumAnalogCartridgeDataType fc6aAiDataType = EnumAnalogCartridgeDataType.UNUSED;
        private string fc6aAqSignalType = string.Empty;
        private EnumAnalogCartridgeDataType fc6aAqDataType = EnumAnalogCartridgeDataType.UNUSED;
        private DevComponents.DotNetBar.SuperGrid.Style.Background background1 = new DevComponents.DotNetBar.SuperGrid.Style.Background();
        private DevComponents.DotNetBar.SuperGrid.Style.BackColorBlend backColorBlend1 = new DevComponents.DotNetBar.SuperGrid.Style.BackColorBlend();

		#region - Constructors /Destructors -
		/// <summary>
		/// Initializes a new instance of PIDAInstructionDialog class
		/// </summary>
		public PIDAInstructionDialog(int commandID, ITagProvider tagManager, int symbolTableID,global::CommonInterfaces.IProgramEditor program, bool isInEditMode)
        {
            // Must run first: every later line in the constructor touches controls that
            // InitializeComponent creates.
            InitializeComponent();
            // Registers the form with the auto-complete list of each of the three source tag text
            // boxes.
            this.txtSource2TagName.SetCtrlAutoCompListAdd(this);
            this.txtSource3TagName.SetCtrlAutoCompListAdd(this);
            this.txtSource1TagName.SetCtrlAutoCompListAdd(this);

            this.isInEditMode = isInEditMode;
            // Cached so later code can reach the alarm rows without going through grdAlarmSettings
            // each time.
            this.alarmTableGrid = this.grdAlarmSettings.PrimaryGrid;

            //Loads values for manipulated variable limit combo box
            LoadManipualateVaraibleLimit();

            //loads values for control action combo box
            LoadControlAction();

            //loads values for operation mode combo box
            LoadcmbOperationMode();

            // The input tab's data type list gets only the Integer and Word entries.
            DataTypeHelperFunctions.FillDataTypes(this.cmbDataType, true, EnumDataTypes.Integer, EnumDataTypes.Word);
            this.commandID = commandID;
            this.tagManager = tagManager;
            this.symbolTableID = symbolTableID;

            symbolRefSource = new List<OperandStruct>();

            this.Program = program;

            //in new screen, need to initilize from the start
            this.Tag = "TXT=PIDA_0;";

            // Fill order matters. FillAnalogOutput chooses its address list through
            // GetSelectedModuleTypeForAnalogOutput, so the output module type list is filled
            // before it. The input module type list is likewise filled before FillAnalogInput.
            FillNodes();
            FillModuleType(0);
            FillAnalogInput();
            FillModuleTypeOnOutputTab(0);
            FillAnalogOutput();
            // The output tab's data type list gets the same Integer and Word entries as
            // cmbDataType on the input tab (index 0 Integer, 1 Word, as the labels (I)/(W) read them).
            WindLDR.Globals.Functions.DataTypeHelperFunctions.FillDataTypes(this.cmbDataTypeForOutputTab, true, new WindLDR.Globals.Enums.EnumDataTypes[2] { WindLDR.Globals.Enums.EnumDataTypes.Integer, WindLDR.Globals.Enums.EnumDataTypes.Word });
            // When the PLC type lets a data register serve as the PIDA analog output, the output
            // tab rows are moved to make room for the data type row. Otherwise that row's label
            // and combo are hidden and the designer layout is kept.
            if (WindLDR.Globals.PLCTypeDependentFunctionalities.PLCTypeDependentFunctionality.Instance.SupportsDataRegisterForAnalogOutputOfPIDA())
            {
                DataRegisterDataTypeShowCtrl();
            }
            else
            {
                this.lblDataTypeForOutputTab.Visible = false;
                this.cmbDataTypeForOutputTab.Visible = false;
            }

            //To show and hide node selection dropdown on Input tab
            this.cmbNodeNumberInput.Visible = WindLDR.Globals.PLCTypeDependentFunctionalities.PLCTypeDependentFunctionality.Instance.SupportsNodeSelectionAtAnalogInputForPIDA() ? true : false;
            this.cmbNodeNumberOutput.Visible = WindLDR.Globals.PLCTypeDependentFunctionalities.PLCTypeDependentFunctionality.Instance.SupportsNodeSelectionAtAnalogOutputForPIDA() ? true : false;

            // The module type combos share the node-selection flags. Each one appears exactly when
            // its tab's node combo does.
            this.cmbModuleType.Visible = WindLDR.Globals.PLCTypeDependentFunctionalities.PLCTypeDependentFunctionality.Instance.SupportsNodeSelectionAtAnalogInputForPIDA() ? true : false;
            this.cmbModuleTypeOutput.Visible = WindLDR.Globals.PLCTypeDependentFunctionalities.PLCTypeDependentFunctionality.Instance.SupportsNodeSelectionAtAnalogOutputForPIDA() ? true : false;
            // With no node combo showing, the analog input combo moves into the node combo's spot,
            // so the row has no gap.
            if (!this.cmbNodeNumberInput.Visible)
            {
                this.cmbAnalogInput.Location = new System.Drawing.Point(this.cmbNodeNumberInput.Location.X, this.cmbNodeNumberInput.Location.Y);
            }
            else
            {
                // Lays the three combos out left to right with 5-pixel gaps. Example: a node combo
                // at X 100 and 60 wide puts the module type combo at 165 (160 wide) and the input
                // combo at 330 (100 wide).
                int comboNodeInputWidth = WindLDR.Globals.PLCTypeDependentFunctionalities.PLCTypeDependentFunctionality.Instance.SupportsNodeSelectionAtAnalogInputForPIDA() ? this.cmbNodeNumberInput.Width : 0;
                this.cmbModuleType.Location = new System.Drawing.Point(this.cmbNodeNumberInput.Location.X + comboNodeInputWidth + 5, this.cmbNodeNumberInput.Location.Y);
                this.cmbModuleType.Size = new System.Drawing.Size(160, this.cmbNodeNumberInput.Size.Height);

                this.cmbAnalogInput.Location = new System.Drawing.Point(this.cmbModuleType.Location.X + this.cmbModuleType.Width + 5, this.cmbNodeNumberInput.Location.Y);
                this.cmbAnalogInput.Size = new System.Drawing.Size(100, this.cmbNodeNumberInput.Size.Height);
            }

            // Same layout rule as the input tab, applied to the output tab's node, module type and
            // analog output combos.
            if (!this.cmbNodeNumberOutput.Visible)
            {
                this.cmbAnalogOutput.Location = new System.Drawing.Point(this.cmbNodeNumberOutput.Location.X, this.cmbNodeNumberOutput.Location.Y);
            }
            else
            {
                // Example: a node combo at X 100 and 60 wide gives the module type combo X 165 and
                // the analog output combo X 165 + 160 + 5 = 330.
                int comboNodeOutputWidth = WindLDR.Globals.PLCTypeDependentFunctionalities.PLCTypeDependentFunctionality.Instance.SupportsNodeSelectionAtAnalogOutputForPIDA() ? this.cmbNodeNumberOutput.Width : 0;
                this.cmbModuleTypeOutput.Location = new System.Drawing.Point(this.cmbNodeNumberOutput.Location.X + comboNodeOutputWidth + 5, this.cmbNodeNumberOutput.Location.Y);
                this.cmbModuleTypeOutput.Size = new System.Drawing.Size(160, this.cmbNodeNumberOutput.Size.Height);

                this.cmbAnalogOutput.Location = new System.Drawing.Point(this.cmbModuleTypeOutput.Location.X + this.cmbModuleTypeOutput.Width + 5, this.cmbNodeNumberOutput.Location.Y);
                this.cmbAnalogOutput.Size = new System.Drawing.Size(100, this.cmbNodeNumberOutput.Size.Height);
            }

            // Guard so the ToString call below always has an object. An empty string is used when
            // Tag was cleared.
            if (this.Tag == null)
            {
                this.Tag = string.Empty;
            }

            // Writes the command ID into the DATA_TEXT part of the Tag string started above. The
            // other parts of that string are left to SetTextPart.
            this.Tag = this.Tag.ToString().SetTextPart(commandID.ToString(), TextPart.DATA_TEXT);

            //Reading all strings for Multi-Language display
            MultiLanguage.Default.UpdateStrings(this);
        }
		#endregion

        /// <summary>
        /// to show controls in case of data register data type
        /// </summary>
        private void DataRegisterDataTypeShowCtrl()
        {
            // Moves the manipulated variable limit label, its combo and the output settings group
            // to fixed positions on the output tab. This is the layout used when the data register
            // data type row is shown.
            this.lblManipulateVariableLimit.Location = new Point(17, 181);
            this.grpOutputSettings.Location = new Point(269, 191);
            this.cmbManipulatedVariableLimit.Location = new Point(278, 180);

            // The upper and lower limit rows inside grpOutputSettings sit 27 pixels apart, with
            // the value boxes at X 166 and the range labels at X 304.
            this.lblUpperLimit.Location = new Point(15, 20);
            this.ipOutputUpperLimit.Location = new Point(166, 19);
            this.lblUpperLimitRange.Location = new Point(304, 20);
            this.lblLowerLimit.Location = new Point(15, 47);
            this.ipOutputLowerLimit.Location = new Point(166, 46);
            this.lblLowerLimitRange.Location = new Point(304, 47);

            // The manual MV, MV rate of change, proportional band offset and output control period
            // rows step down about 27 to 28 pixels each, from Y 279 to Y 363. They keep the same
            // columns: X 17 for labels, 278 for inputs and 415 for ranges.
            this.ipManualModeOutputMV.Location = new Point(278, 279);
            this.lblManualMVCH0.Location = new Point(17, 280);
            this.lblManualModeOutputRange.Location = new Point(415, 282);

            this.lblOutputMVRateOfChange.Location = new Point(17, 308);
            this.ipOutputMVRateOFChange.Location = new Point(278, 306);
            this.lblOutputMVRateOfChangeRange.Location = new Point(415, 308);

            this.lblProportionalBandOffset.Location = new Point(17, 335);
            this.ipProportionalBandOffset.Location = new Point(278, 333);
            this.lblProportionalBandOffsetRange.Location = new Point(415, 335);

            this.lblOutputControlPeriod.Location = new Point(17, 363);
            this.ipOuputControlPeriod.Location = new Point(278, 360);
            this.lblOutputControlPeriodRange.Location = new Point(415, 363);

            // The data register output group grows to 124 pixels high. Its max and min rows move
            // down to Y 64 and Y 92, leaving Y 33 free for the data type label and combo placed
            // below.
            this.grpDataRegisterOutput.Size = new Size(475, 124);
            this.lblMaxValueOutput.Location = new Point(15, 64);
            this.ipMaxValueOutput.Location = new Point(166, 63);
            this.lblMaxValueRangeForMV.Location = new Point(304, 65);
            this.lblMinValueOutput.Location = new Point(15, 92);
            this.ipMinValueOutput.Location = new Point(166, 90);
            this.lblMinValueRangeForMV.Location = new Point(304, 92);
            // The data type combo and label take the row freed above the max and min value rows.
            this.cmbDataTypeForOutputTab.Location = new Point(166, 33);
            this.lblDataTypeForOutputTab.Location = new Point(15, 33);
        }

        /// <summary>
        /// to fill analog output cmb box
        /// </summary>
        private void FillAnalogOutput()
        {
            // Filled in either branch below, with one entry per address the PLC type reports.
            string[] outputItems;
            // The two branches differ only in the module type passed to
            // GetAnalogOutputAddressRange: the FC6A expansion module or the CPU/HMI module.
            if (GetSelectedModuleTypeForAnalogOutput() == WindLDR.Globals.PLCTypeDependentFunctionalities.EnumModuleTypesOfAnalogOutputForPIDs.FC6AExpansionModule)
            {
                List<int> availableAddresses = WindLDR.Globals.PLCTypeDependentFunctionalities.PLCTypeDependentFunctionality.Instance.GetAnalogOutputAddressRange(WindLDR.Globals.PLCTypeDependentFunctionalities.EnumModuleTypesOfAnalogOutputForPIDs.FC6AExpansionModule);
                outputItems = new string[availableAddresses.Count];

                for (int i = 0; i < availableAddresses.Count; i++)
                {
                    // "D3" pads the address to at least three digits: 5 gives "AQ005" and 12 gives
                    // "AQ012". A four-digit address such as 1234 keeps all its digits and gives
                    // "AQ1234".
                    outputItems[i] = "AQ" + (availableAddresses[i]).ToString("D3");
                }
            }
            else
            {
                List<int> availableAddresses = WindLDR.Globals.PLCTypeDependentFunctionalities.PLCTypeDependentFunctionality.Instance.GetAnalogOutputAddressRange(WindLDR.Globals.PLCTypeDependentFunctionalities.EnumModuleTypesOfAnalogOutputForPIDs.CPUorHMIModule);
                outputItems = new string[availableAddresses.Count];

                for (int i = 0; i < availableAddresses.Count; i++)
                {
                    // Same naming as the expansion module branch. An empty address list leaves
                    // outputItems as a zero-length array.
                    outputItems[i] = "AQ" + (availableAddresses[i]).ToString("D3");
                }
            }
            
            // Hands the built names to the shared helper that puts them into the analog output
            // combo.
            WindLDR.DialogManager.Utility.AddItemsToComboBox(this.cmbAnalogOutput, outputItems);
        }

    }
}
