/*
 * Dialog for editing the operands and settings of the PIDD ladder instruction. The constructor
 * builds the controls, fills the combo boxes, keeps the tag provider, symbol table ID and program,
 * and stores the command ID as the data-text part of the form's Tag. LoadSymbol is called next
 * with the operand list and an optional configuration; it sets up the PIDD settings and fills the
 * S1, S2, S3 and PV fields. Typed tag names go through txtTagName_TextChanged, and tag editor
 * picks go through ShowSymbol. Both fill in allocation numbers and comments and derive output
 * addresses from S1 and S3, and a change to S1's allocation number redraws the device allocation
 * labels.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.CommunicationManager;
using WindLDR.DataClasses.Instructions.AdvancedInstructions;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.PLCTypeDependentFunctionalities;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Structures;
using WindLDR.Globals.WindLDROptions;
using WindLDR.TagManager;

namespace WindLDR.DialogManager
{
	public partial class PIDDInstructionForm : Form
	{
		public getSymbolReferences GetSymbolRef;
		/// <summary>
		/// Command ID of the rung element. It is passed to operand validation and is also written
		/// into the form's Tag so the help handler can read it back.
		/// </summary>
		private int commandID;
		private global::CommonInterfaces.IProgramEditor Program;
		/// <summary>
		/// The constructor replaces this initial provider with its tagManager argument, so every
		/// later lookup uses the caller's provider.
		/// </summary>
		private CommonInterfaces.TagManager.ITagProvider tagManager = new TagManager.TagProvider();
		/// <summary>
		/// Key passed to tagManager.GetSymbolTable; each handler fetches the table again with it
		/// rather than keeping a reference.
		/// </summary>
		private int symbolTableID;
		/// <summary>
		/// The same object as Program, cast to ILadder in the constructor; the cast throws if the
		/// program editor does not implement ILadder.
		/// </summary>
		private CommonInterfaces.RungManagement.ILadder ladder;
		private List<OperandStruct> symbolRefSource;
		/// <summary>
		/// Set in LoadSymbol, either to a new PIDDSettings or to the DeepClone result of the passed
		/// configuration, before the PIDD number and cascade combos are filled from it.
		/// </summary>
		private PIDDSettings piddSettings;
		private IFunctionAreaSettings functionAreaSettings;
		private bool isInEditMode = false;
		/// <summary>
		/// Set from the clicked editor button's Tag before TagNameEditor opens: 1 to 3 select S1 to
		/// S3 and 4 selects PV. ShowSymbol reads it to pick which fields receive the chosen symbol,
		/// and any other value leaves all fields unchanged.
		/// </summary>
		private int TagNameIndex;
		public CommonInterfaces.RungManagement.IProgram currentProgram;
		/// <summary>
		/// The four symbol IDs start at -1 and take the source ID that ShowSymbol receives for the
		/// matching operand.
		/// </summary>
		private int symbolIdS1 = -1;
		private int symbolIdS2 = -1;
		private int symbolIdS3 = -1;
		private int symbolIdPV = -1;
		/// <summary>
		/// These hold the result of HandleTagNameTextChangeEvent for each operand's tag name box;
		/// for S1 and S3 this result also gates the derived output addresses.
		/// </summary>
		private bool s1IsSymbol = false;
		private bool s2IsSymbol = false;
		private bool s3IsSymbol = false;
		private bool pvIsSymbol = false;
		/// <summary>
		/// Cleared when a text box is entered and set at the end of every tag-name text change, so
		/// txtTagName_Leave only normalises a name that was edited while the box had focus.
		/// </summary>
		private bool operandModified;
		private XMLResourceManager xmlResourceManager = XMLResourceManager.Default;
		/// <summary>
		/// True when the PLC type supports node selection for either the analog input or the analog
		/// output of PIDD.
		/// </summary>
		private bool isSupportNode = false;

		/// <summary>
		/// Instruction name passed to HelperFunctions.ValidateOperands when S1 and S3 are checked.
		/// </summary>
		private const string InstructionName = "PIDD";

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.TabControl tabControl;
		private TabPage tabPageDevices;
		private TabPage tabPageTuning;
		private ButtonX btnCancel;
		private ButtonX btnOk;
		private ButtonX btnSource2TagNameEditor;
		private DevComponents.DotNetBar.Controls.TextBoxX txtSource2Comment;
		private DevComponents.DotNetBar.Controls.TextBoxX txtSource2AllocationNo;
		private WLRNV4CommonDialog.Controls.TagControlLib.TagTextBox txtSource2TagName;
		private LabelX lblS2;
		private ButtonX btnSource3TagNameEditor;
		private DevComponents.DotNetBar.Controls.TextBoxX txtSource3Comment;
		private DevComponents.DotNetBar.Controls.TextBoxX txtSource3AllocationNo;
		private WLRNV4CommonDialog.Controls.TagControlLib.TagTextBox txtSource3TagName;
		private LabelX lblS3;
		private ButtonX btnSource1TagNameEditor;
		private DevComponents.DotNetBar.Controls.TextBoxX txtSource1Comment;
		private DevComponents.DotNetBar.Controls.TextBoxX txtSource1AllocationNo;
		private WLRNV4CommonDialog.Controls.TagControlLib.TagTextBox txtSource1TagName;
		private LabelX lblS1;
		private LabelX m_labelComment;
		private LabelX m_labelAllocationNumber;
		private LabelX labelKi;
		private DevComponents.Editors.DoubleInput PidKd;
		private DevComponents.Editors.DoubleInput PidKi;
		private DevComponents.Editors.DoubleInput PidKp;
		private TabPage tabPageController;
		public ComboBoxEx cmbControlAction;
		public ComboBoxEx cmbKpDependent;
		private LabelX lblPvLRV;
		private LabelX lblPvURV;
		private DevComponents.Editors.DoubleInput PvUpperRangeValue;
		private DevComponents.Editors.DoubleInput PvLowerRangeValue;
		private LabelX labelMvLowerLimit;
		private LabelX labelMvUpperLimit;
		private DevComponents.Editors.DoubleInput MvHighLimit;
		private DevComponents.Editors.DoubleInput MvLowLimit;
		private LabelX labelKpRange;
		private LabelX labelKdRange;
		private LabelX labelKiRange;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkEnableDecay;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkKd;
		public ComboBoxEx cmbControlMode;
		private DevComponents.DotNetBar.Controls.CheckBoxX chkEnablePvTracking;
        private LabelX labelPIDDid;
		public ComboBoxEx cmbPIDDnumber;
		public ComboBoxEx cmbCascadePIDD;
		private LabelX labelCascadePIDD;
		private LabelX labelOMVLowerRange;
		private LabelX labelOMVUpperRange;
		private LabelX labelRSPMin;
		private LabelX labelRSPMax;
		private DevComponents.Editors.DoubleInput SpHighLimit;
		private DevComponents.Editors.DoubleInput SpLowLimit;
		private LabelX labelRSPMinRange;
		private LabelX labelRSPMaxRange;
		private DevComponents.DotNetBar.Controls.TextBoxX txtPVDevice;
		private LabelX labelX1;
		private DevComponents.DotNetBar.Controls.CheckBoxX rdbDataRegisterInput;
		private ComboBoxEx cmbAnalogInput;
		private DevComponents.Editors.ComboItem comboItem1;
		private DevComponents.Editors.ComboItem comboItem2;
		private DevComponents.Editors.ComboItem comboItem3;
		private DevComponents.Editors.ComboItem comboItem4;
		private DevComponents.Editors.ComboItem comboItem5;
		private DevComponents.Editors.ComboItem comboItem6;
		private DevComponents.DotNetBar.Controls.CheckBoxX rdbAnalogInput;
		private DevComponents.DotNetBar.Controls.ComboBoxEx cmbModuleType;
		private DevComponents.Editors.ComboItem comboItem7;
		private DevComponents.Editors.ComboItem comboItem8;
		private DevComponents.Editors.ComboItem comboItem9;
		private DevComponents.Editors.ComboItem comboItem10;
		private DevComponents.Editors.ComboItem comboItem11;
		private DevComponents.Editors.ComboItem comboItem12;
		private LabelX labelX3;
		private LabelX labelX2;
		private DevComponents.Editors.DoubleInput SetPoint;
		private LabelX lblPidSetPointRange;
		private LabelX labelSetPoint;
		private LabelX labelKd;
		private ButtonX btnSourceTagNameEditorForPV;
		private WLRNV4CommonDialog.Controls.TagControlLib.TagTextBox txtSourcePVDataRegister;
		private LabelX labelCascadeMV;
		private DevComponents.DotNetBar.Controls.ComboBoxEx cmbNode;
		public GroupPanel groupOutput;
        public GroupPanel groupController;
		public GroupPanel groupInput;
		public DevComponents.DotNetBar.Controls.GroupPanel grpDataRegister;
		private DevComponents.DotNetBar.LabelX labelDataRegisterOutputMinimumValueRange;
		private DevComponents.DotNetBar.LabelX labelDataRegisterOutputMaximumValueRange;
		private DevComponents.Editors.DoubleInput DataRegisterOutputMinimumValue;
		private DevComponents.Editors.DoubleInput DataRegisterOutputMaximumValue;
		private DevComponents.DotNetBar.Controls.TextBoxX txtDataRegisterOutputDeviceAddress;
		private DevComponents.DotNetBar.LabelX labelDataRegisterOutputMinimumValue;
		private DevComponents.DotNetBar.LabelX labelDataRegisterOutputMaximumValue;
		private DevComponents.DotNetBar.LabelX labelDataRegisterOutputDeviceAddress;
		private DevComponents.DotNetBar.LabelX labelOutputto;
		private DevComponents.DotNetBar.Controls.CheckBoxX rdbDataRegisterOutput;
		public DevComponents.DotNetBar.Controls.CheckBoxX chkAnalogValue;
		private DevComponents.DotNetBar.Controls.CheckBoxX rdbAnalogOutput;
		private DevComponents.DotNetBar.Controls.ComboBoxEx cmbAnalogOutput;
		private DevComponents.Editors.ComboItem comboItem15;
		private DevComponents.Editors.ComboItem comboItem16;
		private DevComponents.Editors.ComboItem comboItem17;
		private DevComponents.Editors.ComboItem comboItem18;
		private DevComponents.Editors.ComboItem comboItem19;
		private DevComponents.Editors.ComboItem comboItem20;
		private DevComponents.DotNetBar.Controls.ComboBoxEx cmbNodeOutput;
		private DevComponents.DotNetBar.Controls.ComboBoxEx cmbModuleTypeOutput;
		private DevComponents.Editors.ComboItem comboItem21;
		private DevComponents.Editors.ComboItem comboItem22;
		private DevComponents.Editors.ComboItem comboItem23;
		private DevComponents.Editors.ComboItem comboItem24;
		private DevComponents.Editors.ComboItem comboItem25;
		private DevComponents.Editors.ComboItem comboItem26;
		private LabelX labelDigitalValueDeviceAddress;
		public DevComponents.DotNetBar.Controls.CheckBoxX chkDigitalValue;
		private DevComponents.DotNetBar.Controls.TextBoxX txtDigitalValueDeviceAddress;
		private LabelX labelControlPeriodRange;
		private DevComponents.Editors.DoubleInput ControlPeriod;
		private LabelX labelControlPeriod;
		private DevComponents.DotNetBar.Controls.CheckBoxX chkEnableAutoTuning;
		public GroupPanel groupEnableAutoTuning;
		private LabelX labelDeadBandUnit;
		private LabelX labelDeadBand;
		private DevComponents.Editors.DoubleInput DeadBand;
		private LabelX labelKpLowLimitRange;
		private DevComponents.Editors.DoubleInput KpLowLimit;
		private LabelX labelKpHighLimitRange;
		private DevComponents.Editors.DoubleInput KpHighLimit;
		private ButtonX btnDeviceAllocation;
		private LabelX labelPVDeviceAllocation;
		private LabelX labelLRVDeviceAllocation;
		private LabelX labelKpDDeviceAllocation;
		private LabelX labelURVDeviceAllocation;
		private LabelX labelCADeviceAllocation;
		private LabelX labelSPDeviceAllocation;
		private LabelX labelSPLDeviceAllocation;
		private LabelX labelSPHDeviceAllocation;
		private LabelX labelCPDeviceAllocation;
		private LabelX labelMVDeviceAllocation;
		private LabelX labelMVLDeviceAllocation;
		private LabelX labelMVHDeviceAllocation;
		private LabelX labelKdDeviceAllocation;
		private LabelX labelKiDeviceAllocation;
		private LabelX labelKpDeviceAllocation;
		private LabelX labelDBDeviceAllocation;
		private LabelX labelKpLDeviceAllocation;
		private LabelX labelKpHDeviceAllocation;
		private LabelX labelATDeviceAllocation;
		private LabelX labelPVTDeviceAllocation;
		private LabelX labelDDDeviceAllocation;
		private LabelX labelDDeviceAllocation;
		private LabelX labelSTUpdateCycleDeviceAlloc;
		private LabelX labelSTCycleDeviceAlloc;
		private LabelX labelSTUpdateCycleRange;
		private DevComponents.Editors.DoubleInput STUpdateCycle;
		private LabelX labelSTUpdateCycle;
		private LabelX labelSTCycleRange;
		private DevComponents.Editors.DoubleInput STCycle;
		private LabelX labelSTCycle;
		private LabelX labelKiLDeviceAllocation;
		private LabelX labelKiHDeviceAllocation;
		private LabelX labelKiLowLimitRange;
		private DevComponents.Editors.DoubleInput KiLowLimit;
		private LabelX labelKiLowLimit;
		private LabelX labelKiHighLimitRange;
		private DevComponents.Editors.DoubleInput KiHighLimit;
		private LabelX labelKiHighLimit;
		private ButtonX btnDeviceAlloc;
		private ButtonX btnDefault;
		private LabelX labelDataRegisterOutputDeviceAllocation;
		private LabelX labelKpHighLimit;
		private LabelX labelKpLowLimit;

		/// <summary>
		/// Builds the dialog. LoadSymbol must be called afterwards to fill the operand fields from
		/// the rung element.
		/// </summary>
		public PIDDInstructionForm(int commandID, CommonInterfaces.TagManager.ITagProvider tagManager, int symbolTableID, global::CommonInterfaces.IProgramEditor program, bool isInEditMode)
		{
			// Node support is worked out before InitializeComponent runs.
			isSupportNode = PLCTypeDependentFunctionality.Instance.SupportsNodeSelectionAtAnalogInputForPIDD() ||
												PLCTypeDependentFunctionality.Instance.SupportsNodeSelectionAtAnalogOutputForPIDD()
												? true
												: false;

			InitializeComponent();
			// Auto-complete is attached only after InitializeComponent, because the tag text boxes
			// exist only once that call has run.
			this.txtSource2TagName.SetCtrlAutoCompListAdd(this);
			this.txtSource3TagName.SetCtrlAutoCompListAdd(this);
			this.txtSource1TagName.SetCtrlAutoCompListAdd(this);
			this.txtSourcePVDataRegister.SetCtrlAutoCompListAdd(this);
			this.isInEditMode = isInEditMode;
			this.FormClosing += new FormClosingEventHandler(this.PIDDInstruction_FormClosing);
			// These list loaders run before commandID, tagManager, symbolTableID and Program are
			// assigned below. While they run, those fields still hold 0, the initial TagProvider,
			// 0 and null.
			this.LoadControlMode();
			this.LoadControlAction();
			this.LoadcmbOperationMode();
			this.LoadNodes();
			// Each module-type combo is loaded together with its paired analog combo: input with
			// input and output with output, both with 0 as the last argument.
			this.LoadcmbModuleType(this.cmbModuleType, this.cmbAnalogInput, 0);
			this.LoadcmbModuleType(this.cmbModuleTypeOutput, this.cmbAnalogOutput, 0);
			this.LoadcmbAnalogInput();
			this.LoadcmbAnalogOutput();
			this.commandID = commandID;
			this.tagManager = tagManager;
			this.symbolTableID = symbolTableID;
			this.symbolRefSource = new List<OperandStruct>();
			this.Program = program;
			this.ladder = (CommonInterfaces.RungManagement.ILadder)this.Program;

			// A null Tag is replaced by an empty string so that ToString can be called.
			// SetTextPart then stores the command ID as the DATA_TEXT part, which
			// PIDDInstructionForm_HelpButtonClicked parses back with Convert.ToInt32.
			if (this.Tag == null)
				this.Tag = string.Empty;
			this.Tag = GlobalFunctions.SetTextPart(this.Tag.ToString(), commandID.ToString(), TextPart.DATA_TEXT);

			// Localised strings are applied last, after all controls and lists have been created.
			MultiLanguage.Default.UpdateStrings(this);
		}
		
		#region LoadSymbol
		/// <summary>
		/// Loads the Symbol
		/// </summary>
		public void LoadSymbol(List<OperandStruct> operandStructList, global::CommonInterfaces.IRungElementConfiguration rungElementConfigurationData)
		{
			
			// With no configuration the dialog starts from a default PIDDSettings; otherwise it
			// works on the DeepClone result of the given configuration.
			if (rungElementConfigurationData == null)
				this.piddSettings = new PIDDSettings();
			else
				this.piddSettings = (PIDDSettings)rungElementConfigurationData.DeepClone();
			// Both combos are filled from the ladder and from piddSettings, which is why the
			// settings are assigned just before.
			FillPIDDNumberComboBox( ladder, this.piddSettings );
            FillPIDDCascadeComboBox(ladder, this.piddSettings);

			CommonInterfaces.TagManager.ISymbolTable symbolTable = tagManager.GetSymbolTable(this.symbolTableID);
			
			// Operands are read by position: index 1 is S1, 2 is S2, 3 is S3 and 7 is PV, while
			// indices 0 and 4 to 6 are not read here. The list therefore needs at least eight
			// entries, or the indexer throws ArgumentOutOfRangeException.
			OperandStruct operandStruct = operandStructList[1];
			this.txtSource1AllocationNo.Text = operandStruct.AllocationNumber;
            // An allocation number longer than one character that starts with "U" is blanked in
            // the text box, so "U12" shows as empty while a lone "U" stays. The tag name lookup on
            // the next line still uses the unmodified AllocationNumber.
            if (this.txtSource1AllocationNo.Text.Length > 1 && operandStruct.AllocationNumber.Substring(0, 1).Equals("U"))
                this.txtSource1AllocationNo.Text = string.Empty;
			this.txtSource1TagName.Text = symbolTable.GetTagName(operandStruct.AllocationNumber);
			// The comment is looked up by the tag name just found, not by the allocation number.
			this.txtSource1Comment.Text = symbolTable.GetComment(this.txtSource1TagName.Text);
		
			operandStruct = operandStructList[2];
			this.txtSource2AllocationNo.Text = operandStruct.AllocationNumber;
            if (this.txtSource2AllocationNo.Text.Length > 1 && operandStruct.AllocationNumber.Substring(0, 1).Equals("U"))
                this.txtSource2AllocationNo.Text = string.Empty;
			this.txtSource2TagName.Text = symbolTable.GetTagName(operandStruct.AllocationNumber);
			this.txtSource2Comment.Text = symbolTable.GetComment(this.txtSource2TagName.Text);

			operandStruct = operandStructList[3];
			this.txtSource3AllocationNo.Text = operandStruct.AllocationNumber;
            if (this.txtSource3AllocationNo.Text.Length > 1 && operandStruct.AllocationNumber.Substring(0, 1).Equals("U"))
                this.txtSource3AllocationNo.Text = string.Empty;
			this.txtSource3TagName.Text = symbolTable.GetTagName(operandStruct.AllocationNumber);
			this.txtSource3Comment.Text = symbolTable.GetComment(this.txtSource3TagName.Text);

			// PV takes only an allocation number and a tag name; it has no comment box.
			operandStruct = operandStructList[7];
			this.txtPVDevice.Text = operandStruct.AllocationNumber;
            if (this.txtPVDevice.Text.Length > 1 && operandStruct.AllocationNumber.Substring(0, 1).Equals("U"))
                this.txtPVDevice.Text = string.Empty;
			this.txtSourcePVDataRegister.Text = symbolTable.GetTagName(operandStruct.AllocationNumber);
		}
		#endregion

		#region Events 
		private void PIDDInstructionForm_HelpButtonClicked(object sender, CancelEventArgs e)
		{
			// Reads the command ID stored in Tag by the constructor and opens help for that rung
			// element.
			HelperFunctions.ShowHelpOnRungElement(Convert.ToInt32(GlobalFunctions.GetTextPart(this.Tag.ToString(), TextPart.DATA_TEXT)));
		}

        /// <summary>
        /// Shared by the S1, S2, S3 and PV editor buttons. The button's Tag must hold an integer,
        /// or int.Parse throws.
        /// </summary>
        private void btnTagNameEditor_Click(object sender, System.EventArgs e)
        {
            TagNameEditor tagNameEditor = new TagNameEditor(this.tagManager, this.symbolTableID);
            TagNameIndex = int.Parse(((ButtonX)sender).Tag.ToString());

            // The editor reports the chosen symbol through ShowSymbol, which relies on
            // TagNameIndex set just above; the editor is shown modally with this form as owner.
            tagNameEditor.selectedTag = new SelectedTag(ShowSymbol);
            tagNameEditor.ShowDialog(this);
        }

        /// <summary>
        /// Callback from TagNameEditor. A null symbol leaves every field unchanged. Otherwise the
        /// fields chosen by TagNameIndex get the symbol's tag name, allocation number and, for S1
        /// to S3, its comment, and comment boxes are then refreshed for every index.
        /// </summary>
        public void ShowSymbol(CommonInterfaces.TagManager.ISymbol symbol, int a_symbolSourceId)
        {
            if (symbol != null)
            {
                switch (TagNameIndex)
                {
                    case 1:
                        {
                            // The source ID of the chosen symbol is kept for this operand.
                            symbolIdS1 = a_symbolSourceId;
                            this.txtSource1TagName.Text = symbol.GetTagName(false);
                            this.txtSource1AllocationNo.Text = symbol.GetAllocationNumber();
                            this.txtSource1Comment.Text = symbol.GetComment();
                            // The comment box is enabled once a symbol with a comment has been
                            // placed in it.
                            this.txtSource1Comment.Enabled = true;
                        }
                        break;
                    case 2:
                        {
                            symbolIdS2 = a_symbolSourceId;
                            this.txtSource2TagName.Text = symbol.GetTagName(false);
                            this.txtSource2AllocationNo.Text = symbol.GetAllocationNumber();
                            this.txtSource2Comment.Text = symbol.GetComment();
                            this.txtSource2Comment.Enabled = true;
                        }
                        break;
                    case 3:
                        {
                            symbolIdS3 = a_symbolSourceId;
                            this.txtSource3TagName.Text = symbol.GetTagName(false);
                            this.txtSource3AllocationNo.Text = symbol.GetAllocationNumber();
                            this.txtSource3Comment.Text = symbol.GetComment();
                            this.txtSource3Comment.Enabled = true;
                        }
                        break;
                    case 4:
                        {
                            // The PV selection fills only the data register tag name and the PV
                            // device box.
                            symbolIdPV = a_symbolSourceId;
                            this.txtSourcePVDataRegister.Text = symbol.GetTagName(false);
                            this.txtPVDevice.Text = symbol.GetAllocationNumber();
                        }
                        break;
                    default:
                        break;
                }
                // This runs for every index, including unknown ones, because it updates each tag
                // box that holds the symbol's name.
                manageComments(symbol);
            }
        }

        /// <summary>
        /// Maps each source tag name box to its comment box. GlobalFunctions.ManageComments
        /// receives the symbol's tag name and comment together with this map.
        /// </summary>
        private void manageComments(CommonInterfaces.TagManager.ISymbol symbol)
        {
            System.Collections.Hashtable controlCollection = new System.Collections.Hashtable();
            controlCollection.Add(txtSource1TagName, txtSource1Comment);
            controlCollection.Add(txtSource2TagName, txtSource2Comment);
            controlCollection.Add(txtSource3TagName, txtSource3Comment);
			GlobalFunctions.ManageComments(symbol.GetTagName(false), symbol.GetComment(), controlCollection); 
			// The PV entry is added after ManageComments has returned, so that call sees only the
			// three source pairs.
			controlCollection.Add(txtSourcePVDataRegister, string.Empty);
        }

        /// <summary>
        /// Normalises a typed tag name when focus leaves a tag box. Nothing happens if the text was
        /// not changed since entering the box, or if it is empty. The sender is expected to be a
        /// TextBoxX.
        /// </summary>
        private void txtTagName_Leave(object sender, System.EventArgs e)
        {
			if (!this.operandModified)
			{
				return;
			}
            CommonInterfaces.TagManager.ISymbolTable symboltable = this.tagManager.GetSymbolTable(this.symbolTableID);
			TextBoxX textBox = (sender as TextBoxX);
            if (textBox.Text.Equals( string.Empty ))
            {
                return;
            }			
            // ProcessTagName returns the form to show. The box is rewritten only when that form
            // differs, which avoids extra TextChanged work when the name is already in that form.
            string tagName = HelperFunctions.ProcessTagName(symboltable, textBox.Text);

            if (tagName != textBox.Text)
            {
                textBox.ResetText();
                textBox.Text = tagName;
            }


        }

        /// <summary>
        /// Turns off the IME for the focused box when the ladder preference disables it.
        /// </summary>
        void textBox_GotFocus(object sender, System.EventArgs e)
        {
            if (WindLDROptionsData.LadderPreferences.IsIMEDisabled)
            {
                (sender as TextBox).ImeMode = System.Windows.Forms.ImeMode.Disable;
            }
        }

        /// <summary>
        /// Selecting all text lets typing replace the operand. Clearing operandModified marks the
        /// start of a new edit for txtTagName_Leave.
        /// </summary>
        private void textBox_Enter(object sender, System.EventArgs e)
        {
            ((TextBoxX)sender).SelectAll();
			this.operandModified = false;
        }

        /// <summary>
        /// Only Ctrl+Backspace is handed to the shared helper; all other keys keep their default
        /// handling.
        /// </summary>
        private void txtTagName_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Back && e.Modifiers == Keys.Control)
            {
                HelperFunctions.HandleKeyDownForTextBox((TextBoxX)sender, e);
            }
        }

        /// <summary>
        /// Resolves typed text into an allocation number and comment for whichever tag box raised
        /// the event. A valid S1 or S3 also sets a derived device address.
        /// </summary>
        private void txtTagName_TextChanged(object sender, System.EventArgs e)
        {
            CommonInterfaces.TagManager.ISymbolTable symbolTable = this.tagManager.GetSymbolTable(this.symbolTableID);
            if (sender == this.txtSource1TagName)
            {
                // The helper writes the allocation number and comment for S1 and returns whether
                // the text resolved as a symbol.
                this.s1IsSymbol = HelperFunctions.HandleTagNameTextChangeEvent(symbolTable, this.txtSource1TagName, this.txtSource1AllocationNo, this.txtSource1Comment, null);
                // The data register output address is derived only when S1 is a symbol and passes
                // validation as operand 1.
                if (this.s1IsSymbol && HelperFunctions.ValidateOperands(InstructionName, this.commandID.ToString(), EnumDataTypes.NoDataType, false, new TagOperand[] { HelperFunctions.GetTagOperand(this.commandID, EnumDataTypes.NoDataType, symbolTable, 1, this.txtSource1AllocationNo.Text, false, -1, this.txtSource1TagName) }))
                {
                    // The address is S1's allocation number incremented by 66, the same offset
                    // UpdateDataRegisterAllocation uses for the data register output allocation
                    // label.
                    this.txtDataRegisterOutputDeviceAddress.Text = GlobalFunctions.IncrementOperand(this.txtSource1AllocationNo.Text, 66);
					
                }
                else
                {
                    // An unresolved or invalid S1 clears the derived output address instead of
                    // leaving a stale one.
                    this.txtDataRegisterOutputDeviceAddress.Text = string.Empty;
                }
            }
            else if (sender == this.txtSource2TagName)
            {
                this.s2IsSymbol = HelperFunctions.HandleTagNameTextChangeEvent(symbolTable, this.txtSource2TagName, this.txtSource2AllocationNo, this.txtSource2Comment, null);
            }
            else if (sender == this.txtSource3TagName)
            {
                this.s3IsSymbol = HelperFunctions.HandleTagNameTextChangeEvent(symbolTable, this.txtSource3TagName, this.txtSource3AllocationNo, this.txtSource3Comment, null);
                // S3 is validated as operand 3 before the digital value address is derived from
                // it.
                if (this.s3IsSymbol && HelperFunctions.ValidateOperands(InstructionName, this.commandID.ToString(), EnumDataTypes.NoDataType, false, new TagOperand[] { HelperFunctions.GetTagOperand(this.commandID, EnumDataTypes.NoDataType, symbolTable, 3, this.txtSource3AllocationNo.Text, false, -1, this.txtSource3TagName) }))
                {
                    // The digital value device address is S3's allocation number incremented by
                    // 14.
                    this.txtDigitalValueDeviceAddress.Text = GlobalFunctions.IncrementOperand(this.txtSource3AllocationNo.Text, 14);
                }
                else
                {
                    this.txtDigitalValueDeviceAddress.Text=string.Empty;
                }
            }
            else if (sender == this.txtSourcePVDataRegister)
            {
                // PV passes null for the comment box because it has none.
                this.pvIsSymbol = HelperFunctions.HandleTagNameTextChangeEvent(symbolTable, this.txtSourcePVDataRegister, this.txtPVDevice, null, null);
            }
			// Set after every tag-name change, including one from a sender that matches no branch,
			// so the next Leave will normalise the text.
			this.operandModified = true;
        }

        /// <summary>
        /// Any change to S1's allocation number, whether typed, looked up or loaded, redraws all
        /// the labels derived from it.
        /// </summary>
        private void txtSource1AllocationNo_TextChanged(object sender, EventArgs e)
        {
            this.UpdateDataRegisterAllocation();
        }

        /// <summary>
        /// A change to S3's allocation number refreshes the allocations derived from S3 through
        /// UpdateInternalRelayAllocation.
        /// </summary>
        private void txtSource3AllocationNo_TextChanged(object sender, EventArgs e)
        {
            this.UpdateInternalRelayAllocation();

        }
		
		#endregion

		/// <summary>
		/// Each label shows a device taken at a fixed offset from S1's allocation number, with 2 as
		/// the last argument of every call. PV sits at offset 0, SP at 2, Kp, Ki and Kd at 6, 8 and
		/// 10, and MV at 16. The LRV, URV, SPL, SPH, MVL and MVH limits use 22 to 32. Dead band is
		/// 52, ST update cycle 54, the Kp and Ki limits 56 to 62, control period 64, data register
		/// output 66 and ST cycle 68.
		/// </summary>
		private void UpdateDataRegisterAllocation()
		{
			string startAllocationNumber = this.txtSource1AllocationNo.Text;

			this.UpdateDeviceAllocationLabel(labelPVDeviceAllocation, startAllocationNumber, 0, 2);
			this.UpdateDeviceAllocationLabel(labelURVDeviceAllocation, startAllocationNumber, 24, 2);
			this.UpdateDeviceAllocationLabel(labelLRVDeviceAllocation, startAllocationNumber, 22, 2);
			this.UpdateDeviceAllocationLabel(labelSPHDeviceAllocation, startAllocationNumber, 28, 2);
			this.UpdateDeviceAllocationLabel(labelSPLDeviceAllocation, startAllocationNumber, 26, 2);
			this.UpdateDeviceAllocationLabel(labelSPDeviceAllocation, startAllocationNumber, 2, 2);
			this.UpdateDeviceAllocationLabel(labelMVHDeviceAllocation, startAllocationNumber, 32, 2);
			this.UpdateDeviceAllocationLabel(labelMVLDeviceAllocation, startAllocationNumber, 30, 2);
			this.UpdateDeviceAllocationLabel(labelMVDeviceAllocation, startAllocationNumber, 16, 2);
			this.UpdateDeviceAllocationLabel(labelCPDeviceAllocation, startAllocationNumber, 64, 2);
			this.UpdateDeviceAllocationLabel(labelCPDeviceAllocation, startAllocationNumber, 64, 2);
			this.UpdateDeviceAllocationLabel(labelDataRegisterOutputDeviceAllocation, startAllocationNumber, 66, 2);
			this.UpdateDeviceAllocationLabel(labelKpDeviceAllocation, startAllocationNumber, 6, 2);
			this.UpdateDeviceAllocationLabel(labelKiDeviceAllocation, startAllocationNumber, 8, 2);
			this.UpdateDeviceAllocationLabel(labelKdDeviceAllocation, startAllocationNumber, 10, 2);
			this.UpdateDeviceAllocationLabel(labelKpHDeviceAllocation, startAllocationNumber, 58, 2);
			this.UpdateDeviceAllocationLabel(labelKpLDeviceAllocation, startAllocationNumber, 56, 2);
			this.UpdateDeviceAllocationLabel(labelKiHDeviceAllocation, startAllocationNumber, 62, 2);
			this.UpdateDeviceAllocationLabel(labelKiLDeviceAllocation, startAllocationNumber, 60, 2);
			this.UpdateDeviceAllocationLabel(labelDBDeviceAllocation, startAllocationNumber, 52, 2);
			this.UpdateDeviceAllocationLabel(labelSTCycleDeviceAlloc, startAllocationNumber, 68, 2);
			this.UpdateDeviceAllocationLabel(labelSTUpdateCycleDeviceAlloc, startAllocationNumber, 54, 2);

		}
	
    }
}
