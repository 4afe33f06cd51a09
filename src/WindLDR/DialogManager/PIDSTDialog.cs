/*
 * Builds the operand and parameter dialog for the PIDST instruction: a three-row operand grid
 * (rows S1 to S3) plus group panels of PID, auto-tuning, input and output settings. The
 * constructor takes the symbol table from the supplied tag provider and creates an InitPidMacro
 * from it. It stores the code 1273 in the form's Tag and fills each option combo box with
 * localized strings in a fixed order. AddOperands runs three passes over the grid rows. The first
 * checks each row's tag and allocation number, the second validates the rows as instruction
 * operands, and the third rebuilds symbolRefSource, registering new symbols as it goes. The grid,
 * symbolTable and symbolRefSource are the state those steps share.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Globalization;
using WindLDR.DataClasses;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Structures;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.TagManager;
using WindLDR.DataClasses.Instructions;
using WindLDR.DataClasses.Instructions.MacroInstructions;
using DevComponents.DotNetBar.SuperGrid;
using WindLDR.UserControls;
using WindLDR.ConfigurationManagement;
using WindLDR.CommonInterfaces;
using WindLDR.GlobalPropertySheetManager;
using WindLDR.LadderCompiler;

namespace WindLDR.DialogManager
{
    /// <summary>
    /// This partial class defines the dialogbox for PIDST
    /// </summary>
    public partial class PIDSTDialog : Form
    {
        #region Variable Declarations
        private TextBox txtCellForAutoComplete;
        private int symbolTableID;
        private ISymbolTable symbolTable;
        private List<OperandStruct> symbolRefSource;
        /// <summary>
        /// Public delegate field that code outside this class can assign; it is not invoked in the
        /// methods here.
        /// </summary>
        public getSymbolRefMacroInstruction GetSymbolRef;
        private string[] communicationData;
        /// <summary>
        /// Built in the constructor from the symbol table, so it depends on symbolTable being
        /// fetched first.
        /// </summary>
        private InitPidMacro pidMacro;
        /// <summary>
        /// Set to ushort.MaxValue (65535) in the constructor, stored in an int field.
        /// </summary>
        private int prevModuleTypeIndex;
        /// <summary>
        /// The instance created here is replaced by the constructor's tagManager argument before
        /// anything uses it.
        /// </summary>
        private ITagProvider tagManager = new TagManager.TagProvider();       
        private TextBox txtCell;                       
        private string textBoxValue;
        private ImeMode currentIMEMode;
        private string textFromCommentBox;
        private RungElement rungElement = new RungElement();
        private int currentGridRow;
        /// <summary>
        /// Column indexes of the operand grid: prompt, tag name, allocation number and comment.
        /// They are data indexes, so changing a column's DisplayIndex does not affect them.
        /// </summary>
        private const int GRID_PROMPT = 0;
        private const int GRID_TAG = 1;
        private const int GRID_ALLOC = 2;
        private const int GRID_COMMENT = 3;
        /// <summary>
        /// Used as the start index when the instruction name is cut from the form title in
        /// AddOperands.
        /// </summary>
        private const int GRID_TITLE = 0;
        /// <summary>
        /// Row indexes of the three operand rows. Loops run from GRID_S1 to GRID_S3 inclusive, so
        /// three rows are handled.
        /// </summary>
        private const int GRID_S1 = 0;
        private const int GRID_S2 = 1;
        private const int GRID_S3 = 2;
        private const int LINEAR_CONVERSION_DEFAULT_MAX2 = 50000;
        private const int LINEAR_CONVERSION_DEFAULT_MAX = 4095;
        private const int LINEAR_CONVERSION_DEFAULT_MIN = 0;
        /// <summary>
        /// These three values match the positions of the three items the constructor adds to
        /// cmbProportionalStatus.
        /// </summary>
        private const int PROPORTIONAL_GAIN = 0;
        private const int PROPORTIONAL_BAND = 1;
        private const int PROPORTIONAL_BAND_ENABLE_IST = 2;
        /// <summary>
        /// Kept as a string rather than a number, unlike the linear-conversion default constants
        /// above it.
        /// </summary>
        private const string SET_POINT_DEFAULT_VALUE = "4095";
        private const int MAX_SIZE_OF_COMMENTBOX = 255;
        XMLResourceManager xmlResourceManager = XMLResourceManager.Default;
        /// <summary>
        /// These match the order in which the constructor adds Enable (index 0) and Disable (index
        /// 1) to cmbIntegralAction.
        /// </summary>
        private const int IndexOfCmbIntegralActionEnable = 0;
        private const int IndexOfCmbIntegralActionDisable = 1;
        #endregion Variable Declarations

        #region Controls
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.DataGridView grdViewOperandSetup;
        private System.Windows.Forms.DataGridViewTextBoxColumn colS;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTagName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAllocationNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colComment;
        private DevComponents.DotNetBar.Controls.DataGridViewButtonXColumn button1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private DevComponents.DotNetBar.Controls.GroupPanel grpATParameters;
        private DevComponents.DotNetBar.LabelX lblAtOutputManipulatedVariableRange;
        private DevComponents.DotNetBar.LabelX lblAtControlPeriodRange;
        private DevComponents.DotNetBar.LabelX lblAtSamplingPeriodRange;
        private DevComponents.DotNetBar.LabelX lblAtSetPointRange;
        private DevComponents.DotNetBar.LabelX lblAtOutputManipulatedVariable;
        private DevComponents.DotNetBar.LabelX lblAtControlPeriod;
        private DevComponents.DotNetBar.LabelX lblAtSamplingPeriod;
        private DevComponents.DotNetBar.Controls.TextBoxX txtAtOutputManipulatedVariable;
        private DevComponents.DotNetBar.Controls.TextBoxX txtAtControlPeriod;
        private DevComponents.DotNetBar.Controls.TextBoxX txtAtSamplingPeriod;
        private DevComponents.DotNetBar.Controls.TextBoxX txtAtSetPoint;
        private DevComponents.DotNetBar.LabelX lblAtSetPoint;
        private DevComponents.DotNetBar.LabelX lblLowerLimitRange;
        private DevComponents.DotNetBar.LabelX lblUpperLimitRange;
        private DevComponents.DotNetBar.LabelX lblLowerLimit;
        private DevComponents.DotNetBar.LabelX lblUpperLimit;
        private DevComponents.DotNetBar.LabelX lblManiPulatedVariableLimit;
        private DevComponents.DotNetBar.LabelX lblLowAlarmValueRange;
        private DevComponents.DotNetBar.LabelX lblLowAlarmValue;
        private DevComponents.DotNetBar.Controls.TextBoxX txtLowerLimit;
        private DevComponents.DotNetBar.Controls.TextBoxX txtUpperLimit;
        private DevComponents.DotNetBar.Controls.TextBoxX txtLowAlarmValue;
        private DevComponents.DotNetBar.Controls.TextBoxX txtHighAlarmValue;
        private DevComponents.DotNetBar.LabelX lblHighAlarmValue;
        private DevComponents.DotNetBar.Controls.GroupPanel grpPIDParameters;
        private DevComponents.DotNetBar.Controls.GroupPanel grpOutputSettings;
        public DevComponents.DotNetBar.Controls.ComboBoxEx cmbManipulatedVariableLimit;
        private DevComponents.Editors.ComboItem comboItem3;
        private DevComponents.Editors.ComboItem comboItem4;
        private DevComponents.DotNetBar.Controls.GroupPanel grpInputSettings;
        private DevComponents.DotNetBar.LabelX lblHoghAlarmValueRange;
        private DevComponents.DotNetBar.LabelX lblInpuitFilterCoefficientRange;
        private DevComponents.DotNetBar.LabelX lblInputFilteCoefficient;
        private DevComponents.DotNetBar.Controls.TextBoxX txtInputFilterCoefficient;
        public DevComponents.DotNetBar.Controls.ComboBoxEx cmbLinearConversion;
        private DevComponents.Editors.ComboItem comboItem5;
        private DevComponents.Editors.ComboItem comboItem6;
        private DevComponents.DotNetBar.LabelX lblLinearConvMinValueRange;
        private DevComponents.DotNetBar.LabelX lblLinearConvMaxValueRange;
        private DevComponents.DotNetBar.LabelX lblLinearConvMinValue;
        private DevComponents.DotNetBar.LabelX lblLinearConvMaxValue;
        private DevComponents.DotNetBar.Controls.TextBoxX txtLinearConvMinValue;
        private DevComponents.DotNetBar.Controls.TextBoxX txtLinearConvMaxValue;
        private DevComponents.DotNetBar.LabelX lblLinearConversion;
        private DevComponents.DotNetBar.Controls.GroupPanel grpPIDACtionParameters;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkPidDerivativeTime;
        private DevComponents.DotNetBar.LabelX lblPidDerivativeTimeRange;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkPidIntegralTime;
        private DevComponents.DotNetBar.LabelX lblPidIntegralTimeRange;
        private DevComponents.DotNetBar.Controls.TextBoxX txtPidDerivativeTime;
        private DevComponents.DotNetBar.Controls.TextBoxX txtPidIntegralTime;
        private DevComponents.DotNetBar.LabelX lblPidProportionalGainRange;
        private DevComponents.DotNetBar.LabelX lblPidControlPeriodRange;
        private DevComponents.DotNetBar.LabelX lblPidSamplingPeriodRange;
        private DevComponents.DotNetBar.LabelX lblPidSetPointRange;
        private DevComponents.DotNetBar.LabelX lblPidProportionalGain;
        private DevComponents.DotNetBar.LabelX lblPidControlPeriod;
        private DevComponents.DotNetBar.LabelX lblPidSamplingPeriod;
        private DevComponents.DotNetBar.Controls.TextBoxX txtPidProportionalGain;
        private DevComponents.DotNetBar.Controls.TextBoxX txtPidControlPeriod;
        private DevComponents.DotNetBar.Controls.TextBoxX txtPidSamplingPeriod;
        private DevComponents.DotNetBar.Controls.TextBoxX txtPidSetPoint;
        private DevComponents.DotNetBar.LabelX lblPidSetPoint;
        private DevComponents.DotNetBar.Controls.TextBoxX txtManualOutput;
        public DevComponents.DotNetBar.Controls.ComboBoxEx cmbAutoMode;
        private DevComponents.Editors.ComboItem comboItem11;
        private DevComponents.Editors.ComboItem comboItem12;
        private DevComponents.DotNetBar.LabelX lblManualOutputRange;
        private DevComponents.DotNetBar.LabelX lblManualOutput;
        private DevComponents.DotNetBar.LabelX label1;
        private DevComponents.DotNetBar.LabelX lblIntegralActionPercentage;
        private DevComponents.DotNetBar.LabelX lblIntegralAction;
        private DevComponents.DotNetBar.LabelX lblControlAction;
        private DevComponents.DotNetBar.Controls.TextBoxX txtIntegralActionPercentage;
        public DevComponents.DotNetBar.Controls.ComboBoxEx cmbIntegralAction;
        private DevComponents.Editors.ComboItem comboItem9;
        private DevComponents.Editors.ComboItem comboItem10;
        private DevComponents.Editors.ComboItem comboItem13;
        public DevComponents.DotNetBar.Controls.ComboBoxEx cmbControlAction;
        private DevComponents.Editors.ComboItem comboItem7;
        private DevComponents.Editors.ComboItem comboItem8;
        private DevComponents.DotNetBar.LabelX lblOperationMode;
        public DevComponents.DotNetBar.Controls.ComboBoxEx cmbOperationMode;
        private DevComponents.Editors.ComboItem comboItem1;
        private DevComponents.Editors.ComboItem comboItem2;
        private DevComponents.Editors.ComboItem comboItem14;
        private DevComponents.DotNetBar.LabelX lblProportionalBandOffsetRange;
        private DevComponents.DotNetBar.LabelX lblProportionalBandOffset;
        private DevComponents.DotNetBar.Controls.TextBoxX txtProportionalBandOffset;
        private DevComponents.DotNetBar.LabelX lblProportion;
        public DevComponents.DotNetBar.Controls.ComboBoxEx cmbProportionalStatus;
        private DevComponents.Editors.ComboItem comboItem16;
        private DevComponents.Editors.ComboItem comboItem17;
        private DevComponents.DotNetBar.LabelX lblPidDerivativeGain;
        private DevComponents.DotNetBar.LabelX lblPidDerivativeGainRange;
        private DevComponents.DotNetBar.Controls.TextBoxX txtPidDerivativeGain;
        private DevComponents.DotNetBar.Controls.GroupPanel grpOperandSetUp;
        private DevComponents.DotNetBar.Controls.TextBoxX txtModuleTypeComment;
        private DevComponents.DotNetBar.LabelX lblModuleType;
        private DevComponents.DotNetBar.LabelX lblDataType;
        public DevComponents.DotNetBar.Controls.ComboBoxEx cmbModuleType;
        private DevComponents.Editors.ComboItem comboItem18;
        private DevComponents.Editors.ComboItem comboItem19;
        private DevComponents.DotNetBar.ButtonX btnCancel;
        private DevComponents.DotNetBar.ButtonX btnOK;
        public DevComponents.DotNetBar.Controls.ComboBoxEx cmbDataType;
        private DevComponents.Editors.ComboItem comboItem23;
        private DevComponents.Editors.ComboItem comboItem15;
        private DevComponents.Editors.ComboItem comboItem22;
        #endregion Controls

        #region Constructors

        /// <summary>
        /// this constructor takes the data and creates the dialog for PIDST
        /// </summary>
        /// <param name="tagManager">global instance of the tag provider</param>
        /// <param name="symbolTableID">symboltableid</param>
        public PIDSTDialog(ITagProvider tagManager, int symbolTableID)
        {
           
            // Overwrites the field's default TagProvider, so every later symbol lookup goes
            // through the caller's provider.
            this.tagManager = tagManager;
            this.symbolTableID = symbolTableID;
            this.symbolRefSource = new List<OperandStruct>();
            // Must run before InitPidMacro is built on the next line, which receives this symbol
            // table.
            symbolTable = tagManager.GetSymbolTable(symbolTableID);
            this.pidMacro = new InitPidMacro(this.symbolTable);
            // The field holds an int, so 65535 fits without truncation.
            prevModuleTypeIndex = ushort.MaxValue;
            // Creates the designer controls; every grid and combo box statement below depends on
            // it having run.
            InitializeComponent();
            AssignTagValuesToGridColumns(); // assigning tag values to grid columns
            // Integer is added before Word, so it gets the earlier slot in cmbDataType.
            DataTypeHelperFunctions.AddDataType(cmbDataType, EnumDataTypes.Integer); 
            DataTypeHelperFunctions.AddDataType(cmbDataType, EnumDataTypes.Word); 

            // A null Tag is replaced by an empty string so the ToString call on the next step
            // cannot throw.
            if (this.Tag == null)
            {
                this.Tag = string.Empty;
            }
            // Writes 1273 into the DATA_TEXT part of the Tag. AddOperands reads that part back and
            // converts it to an int as the main code, so this value must stay numeric.
            this.Tag = GlobalFunctions.SetTextPart(this.Tag.ToString(), 1273.ToString(), TextPart.DATA_TEXT);
            // Captures the grid's IME mode as it stands after InitializeComponent.
            this.currentIMEMode = this.grdViewOperandSetup.ImeMode;
            // Each combo box is cleared before filling, so designer items are dropped. The order
            // of the Add calls fixes which index stands for which option.
            cmbOperationMode.Items.Clear();

            cmbOperationMode.Items.Add(xmlResourceManager.GetMLString("PID_OPERATION_PID"));
            cmbOperationMode.Items.Add(xmlResourceManager.GetMLString("PID_OPERATION_PID_AT"));
            cmbOperationMode.Items.Add(xmlResourceManager.GetMLString("PID_OPERATION_AT"));
            cmbOperationMode.Items.Add(xmlResourceManager.GetMLString("PID_OPERATION_ADV_PID_AT"));
            cmbOperationMode.Items.Add(xmlResourceManager.GetMLString("PID_OPERATION_ADV_AT"));

            cmbControlAction.Items.Clear();
            cmbControlAction.Items.Add(xmlResourceManager.GetMLString("PID_CONTROL_REVERSE"));
            cmbControlAction.Items.Add(xmlResourceManager.GetMLString("PID_CONTROL_DIRECT"));

            // Enable then Disable, matching IndexOfCmbIntegralActionEnable = 0 and
            // IndexOfCmbIntegralActionDisable = 1.
            cmbIntegralAction.Items.Clear();
            cmbIntegralAction.Items.Add(xmlResourceManager.GetMLString("IDS_ENABLE"));
            cmbIntegralAction.Items.Add(xmlResourceManager.GetMLString("IDS_DISABLE"));

            // Three entries in the order that matches PROPORTIONAL_GAIN = 0, PROPORTIONAL_BAND = 1
            // and PROPORTIONAL_BAND_ENABLE_IST = 2.
            cmbProportionalStatus.Items.Clear();
            cmbProportionalStatus.Items.Add(xmlResourceManager.GetMLString("IDS_FC5A_PIDST_001"));
            cmbProportionalStatus.Items.Add(xmlResourceManager.GetMLString("IDS_FC5A_PIDST_002"));
            cmbProportionalStatus.Items.Add(xmlResourceManager.GetMLString("PROPORTIONAL_BAND_ENABLE_ISC_0"));

            cmbAutoMode.Items.Clear();
            cmbAutoMode.Items.Add(xmlResourceManager.GetMLString("PID_AUTO_MODE"));
            cmbAutoMode.Items.Add(xmlResourceManager.GetMLString("PID_MANUAL_MODE"));

            // Here Disable comes first and Enable second, the reverse of cmbIntegralAction, so
            // index 0 means disabled in this box.
            cmbLinearConversion.Items.Clear();
            cmbLinearConversion.Items.Add(xmlResourceManager.GetMLString("IDS_DISABLE"));
            cmbLinearConversion.Items.Add(xmlResourceManager.GetMLString("IDS_ENABLE"));

            cmbManipulatedVariableLimit.Items.Clear();
            cmbManipulatedVariableLimit.Items.Add(xmlResourceManager.GetMLString("IDS_DISABLE"));
            cmbManipulatedVariableLimit.Items.Add(xmlResourceManager.GetMLString("PID_ENABLE_UP_LOW_LIMITES"));
            cmbManipulatedVariableLimit.Items.Add(xmlResourceManager.GetMLString("PID_ENABLE_PERCENTAGE"));

            // Runs after all items are added, so the whole form, combo contents included, is in
            // place when strings are updated.
            MultiLanguage.Default.UpdateStrings(this);


            // Only the on-screen order changes: the column at data index 4 appears in third
            // position. The Cells and GRID_* indexes still use the original column order.
            grdViewOperandSetup.Columns[4].DisplayIndex = 2;
            
        }

        #endregion Constructors

        #region Private Member Functions

        /// <summary>
        /// Checking whether every operand has a proper value entered or not
        /// </summary>
        /// <returns>true if there are no exceptions else returns false</returns>
        private bool AddOperands()
        {
            // Returns false at the first row that fails any check, after selecting that row's tag
            // cell. Returns true only when all three rows pass all three passes and
            // symbolRefSource has been rebuilt.
            TagValidator tagValidator = TagValidator.Instance;
            OperandStruct operandInfo;
            // Both separators are read once because the allocation-number check below runs only
            // when they differ, for example "," in the current culture against the invariant ".".
            string culturalDecimalSeparator = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            string invariantCultureDecimalSeparator = NumberFormatInfo.InvariantInfo.NumberDecimalSeparator;
            // First pass: rows 0, 1 and 2 are checked in order for a tag, a valid allocation
            // number and a registered tag.
            for (int i = GRID_S1; i <= GRID_S3; i++)
            {
                // no tag is present in tag textbox
                if ((grdViewOperandSetup[GRID_TAG, i].Value == null) || (grdViewOperandSetup[GRID_TAG, i].Value.ToString() == string.Empty))
                {
                    // Selecting the cell before showing the error leaves the empty operand
                    // highlighted for the user.
                    grdViewOperandSetup[GRID_TAG, i].Selected = true;
                    HelperFunctions.ShowError(WLRNV4CommonDialog.Functions.CommonErrorCodes.OPERANDNOTASSIGNED, string.Empty, string.Empty);
                    return false;
                }

                // Convert.ToString turns a null cell into an empty string, so the
                // string.IsNullOrEmpty test below covers both a null and a blank allocation cell.
                string allocationNumber = Convert.ToString(grdViewOperandSetup[GRID_ALLOC, i].Value);
                string strTag = grdViewOperandSetup[GRID_TAG, i].Value.ToString();


                // Allocation text is checked with IsValidAllocationNumber only when the culture's
                // separator is not "." and the text contains ".". Under a "." culture this check
                // is skipped.
                if (culturalDecimalSeparator != invariantCultureDecimalSeparator &&
                    allocationNumber.Contains(invariantCultureDecimalSeparator))
                {
                    if (!GlobalFunctions.IsValidAllocationNumber(allocationNumber))
                    {
                        // Here the error is shown before the cell is selected, the reverse of the
                        // empty-tag case above.
                        HelperFunctions.ShowError(WLRNV4CommonDialog.Functions.CommonErrorCodes.INVALIDTAGNAME, grdViewOperandSetup[GRID_TAG, i].Value.ToString(), string.Empty);
                        grdViewOperandSetup[GRID_TAG, i].Selected = true;
                        return false;
                    }
                }

                // checking for an illegal tag
                if (!HelperFunctions.CheckforUnregisteredTags(symbolTable, grdViewOperandSetup[GRID_TAG, i].Value.ToString()))
                {
                    grdViewOperandSetup[GRID_TAG, i].Selected = true;
                    return false;
                }

                operandInfo = new OperandStruct();
                operandInfo.EnumOperandFieldType = EnumOperandFieldType.First;
                if (string.IsNullOrEmpty(allocationNumber))
                {
                    operandInfo.AllocationNumber = symbolTable.GetAllocationNumber(strTag);
                }
                else
                {
                    operandInfo.AllocationNumber = allocationNumber;
                }
            }

            // Second pass, run only when all three rows passed the first pass. Each row is
            // validated on its own as an operand of the instruction.
            for (int i = GRID_S1; i <= GRID_S3; i++)
            {
                // The instruction name is the title text up to the first '('. For example,
                // "PIDST(...)" gives "PIDST". A title without '(' makes IndexOf return -1, and
                // Substring then throws.
                string instructionName = this.Text.Substring(GRID_TITLE, Text.IndexOf('('));
                // Reads back the code the constructor stored in Tag, so mainCode is 1273 unless
                // Tag has been changed since.
                int mainCode = Convert.ToInt32(GlobalFunctions.GetTextPart(this.Tag.ToString(), TextPart.DATA_TEXT));
                // Operand numbers start at 1, so grid rows 0, 1 and 2 become operands 1, 2 and 3.
                // The allocation cell is cast straight to string, so an empty cell passes null.
                TagOperand operand = HelperFunctions.GetTagOperand(mainCode, EnumDataTypes.NoDataType, symbolTable, i + 1, (string)grdViewOperandSetup[GRID_ALLOC, i].Value, false, -1, null);
                // Each call validates a one-element operand array, so each failure is tied to the
                // row just processed.
                if (!HelperFunctions.ValidateOperands(instructionName, mainCode.ToString(), EnumDataTypes.NoDataType, new TagOperand[] { operand }))
                {
                    grdViewOperandSetup[GRID_TAG, i].Selected = true;
                    return false;
                }
            }
            // Third pass: the list is cleared so repeated OK attempts do not stack entries. The
            // empty entry for code 1273 goes in before the three row entries.
            symbolRefSource.Clear();
            HelperFunctions.AddEmptyOperandStruct(ref this.symbolRefSource, 1273);
            for (int i = GRID_S1; i <= GRID_S3; i++)
            {
                operandInfo = new OperandStruct();
                operandInfo.EnumOperandFieldType = EnumOperandFieldType.First;
                // Passes the row's tag, allocation number and comment so the symbol table can add
                // a symbol that is not yet registered.
                ISymbol newSymbol = HelperFunctions.CheckAndAddNewSymbol(symbolTable, (string)grdViewOperandSetup[GRID_TAG, i].Value,
                        (string)grdViewOperandSetup[GRID_ALLOC, i].Value, (string)grdViewOperandSetup[GRID_COMMENT, i].Value, true);
                // When no symbol comes back, the struct keeps its default allocation number but is
                // still added, so every row still gets exactly one entry.
                if (newSymbol != null)
                {
                    operandInfo.AllocationNumber = newSymbol.GetAllocationNumber();
                }
                symbolRefSource.Add(operandInfo);
            }
            // Only reached after all three passes succeed.
            return true;
        }
        #endregion Private Member Functions
    }
}
