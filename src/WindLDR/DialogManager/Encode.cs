/*
 * Dialog that edits a two-operand instruction of type ENCO or DECO: a source tag, a destination
 * tag and, for ENCO only, a bit count. The caller sets the offered types with SetInstructionType,
 * may prefill the operands with LoadSymbol, and must set GetSymbolRef before OK. The chosen
 * instruction code lives in the DATA_TEXT part of the form's Tag; SetInstructionType and the type
 * buttons write it, and OK and help read it. On OK the inputs are checked, symbols are added or
 * marked used, and a three-entry operand list (bit count, source, destination) goes to
 * GetSymbolRef. LoadSymbol reads that same layout back.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using WindLDR.Globals;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Structures;
using WindLDR.Globals.WindLDROptions;
using WindLDR.Globals.ResourceManagement;

using WindLDR.CommonInterfaces.TagManager;

namespace WindLDR.DialogManager
{
	/// <summary>
	/// Summary description for Encode.
	/// </summary>
	public class Encode : Form
	{
        // Names this dialog gives to its instruction codes and to the symbol property of a used device.
        static class EnumInstructionCode { public const int ENCO = Globals.Constants.CursorTypes.ENCO, DECO = Globals.Constants.CursorTypes.DECO; }
        /// <summary>
        /// USED is passed as the flag byte when source or destination is registered by name; BIT is
        /// passed when the bit count is registered.
        /// </summary>
        static class SymbolInfo { public const int USED = 2, BIT = 2; }

		#region Private Variables
		/// <summary>
		/// Passed to the tag manager to fetch the symbol table and to each TagNameEditor.
		/// </summary>
		private int symbolTableId;
		/// <summary>
		/// Ids of the chosen source and destination symbols, written by the editor callbacks and
		/// again by OK when the symbols are added.
		/// </summary>
		private int symbolSourceId;
		private int symbolDestinationId;
		private ITagProvider tagManager;
		/// <summary>
		/// Recomputed by HandleTagNameTextChangeEvent on each tag-name edit. When false, OK
		/// registers the typed name through AddNewSymbol with the HWIO field type instead of
		/// CheckAndAddNewSymbol, and the operand entry gets HWIO instead of Symbol.
		/// </summary>
		private bool isSourceSymbol = true;
		private bool isDestinationSymbol = true;
		public getSymbolReferences GetSymbolRef;
		/// <summary>
		/// Built by OK in the order bit count, source, destination. The same instance is kept, and
		/// its old references are removed from the symbol table before it is rebuilt.
		/// </summary>
		private List<OperandStruct> a_SymbolRefSource;
		/// <summary>
		/// Set by every tag-name edit and cleared when a tag-name box is entered, so Leave only
		/// reprocesses text changed during that visit.
		/// </summary>
		private bool operandModified;
		/// <summary>
		/// Instruction code from the constructor; only LoadSymbol reads it.
		/// </summary>
		private int iCommand;
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Inclusive bit-count range for ENCO. 1 is also the reset value and the constant bit count
		/// stored for DECO.
		/// </summary>
		private int minimumBitCount = 1;
		private int maximumBitCount = 256;
		private XMLResourceManager xmlResourceManager = XMLResourceManager.Default;
		private LabelX lblS1;
		private LabelX lblD1;
		private TextBoxX txtSourceComment;
		private TextBoxX txtSourceAllocationNo;
		private WLRNV4CommonDialog.Controls.TagControlLib.TagTextBox txtSourceTagName;
		private TextBoxX txtDestinationComment;
		private TextBoxX txtDestinationAllocationNo;
		private WLRNV4CommonDialog.Controls.TagControlLib.TagTextBox txtDestinationTagName;
		private LabelX m_labelComment;
		private LabelX m_labelAllocationNumber;
		private LabelX m_lblTagName;
		private LabelX label1;
		private ButtonX btnDestinationTagEditor;
		private ButtonX btnSourceTagNameEditor;
		private ButtonX btnCancel;
		private ButtonX btnOk;
		private GroupPanel m_frameType;
		private GroupPanel gbxBits;
		CheckBoxX rdbtnOne;
		CheckBoxX rdbtnTwo;
		private WindLDR.UserControls.NumericUpDown numericUpDown;
		#endregion

		#region Public Methods
		/// <summary>
		/// Copies a caller's radio button onto a type button. A Name that parses to 1 selects the
		/// first button, any other number the second, and a non-numeric Name makes int.Parse throw.
		/// The bit count is reset to 1 first. For a hidden button only the visibility is copied.
		/// When the copied button is checked, its Tag (the instruction code) goes into the
		/// DATA_TEXT part of the form's Tag, and an empty Tag is created first if none exists.
		/// </summary>
		public void SetInstructionType(RadioButton value)
		{
			this.numericUpDown.Value = this.minimumBitCount;
			CheckBoxX instructionType = (int.Parse(value.Name) == 1 ? this.rdbtnOne : this.rdbtnTwo);

			//check the state of the visibility
			instructionType.Visible = value.Visible;

			if (value.Visible)
			{
				//set the properties of the checkbox
				instructionType.Text = value.Text;
				instructionType.Enabled = value.Enabled;
				instructionType.Tag = value.Tag;
				// If this changes the state, InstructionType_CheckedChanged runs and also updates
				// the title and the Bits group.
				instructionType.Checked = value.Checked;

				if (instructionType.Checked)
				{
					if (this.Tag == null)
					{
						this.Tag = string.Empty;
					}
					if (instructionType.Tag != null && !String.IsNullOrEmpty(instructionType.Tag.ToString()))
					{
						this.Tag = GlobalFunctions.SetTextPart(this.Tag.ToString(), instructionType.Tag.ToString(), TextPart.DATA_TEXT);
					}

				}
			}
		}

		/// <summary>
		/// Same as the RadioButton overload, but the bit count is left as it is.
		/// </summary>
		public void SetInstructionType(CheckBoxX value)
		{
			CheckBoxX instructionType = (int.Parse(value.Name) == 1 ? this.rdbtnOne : this.rdbtnTwo);

			//check the state of the visibility
			instructionType.Visible = value.Visible;

			if (value.Visible)
			{
				//set the properties of the checkbox
				instructionType.Text = value.Text;
				instructionType.Enabled = value.Enabled;
				instructionType.Tag = value.Tag;
				instructionType.Checked = value.Checked;

				if (instructionType.Checked)
				{
					if (this.Tag == null)
					{
						this.Tag = string.Empty;
					}
					if (instructionType.Tag != null && !String.IsNullOrEmpty(instructionType.Tag.ToString()))
					{
						this.Tag = GlobalFunctions.SetTextPart(this.Tag.ToString(), instructionType.Tag.ToString(), TextPart.DATA_TEXT);
					}

				}
			}
		}

		/// <summary>
		/// Caption above the source column, replacing the designer's S1 text.
		/// </summary>
		[Description("Get and Set the label of Source text box"),
		Category("Data"),
		Bindable(true)]
		public string SourceLabel
		{
			get
			{
				return lblS1.Text;
			}
			set
			{
				lblS1.Text = value;
			}
		}

		[Description("Get and Set the label of Destination textbox"),
		Category("Data"),
		Bindable(true)]
		public string DestinationLabel
		{
			get
			{
				return lblD1.Text;
			}
			set
			{
				lblD1.Text = value;
			}
		}

		/// <summary>
		/// InitializeComponent must run first because every control field is created there. The
		/// maximum of 256 then replaces the designer's 300, and the language strings are applied
		/// last.
		/// </summary>
		public Encode(int iCommand, int isymbolTableID,ITagProvider tagManager)
		{
			InitializeComponent();
            this.tagManager = tagManager;
			this.symbolTableId = isymbolTableID;
			this.iCommand = iCommand;
			this.numericUpDown.MaxValue = this.maximumBitCount;
			this.a_SymbolRefSource = new List<OperandStruct>();
			MultiLanguage.Default.UpdateStrings(this);
		}
		#endregion

		#region Events Handling
		/// <summary>
		/// Opens the tag editor modally; the chosen symbol comes back through ShowSourceSymbol.
		/// </summary>
		private void btnSourceTagNameEditor_Click(object sender, EventArgs e)
		{
			TagNameEditor objTagNameEditor = new TagNameEditor(this.tagManager, symbolTableId);
			objTagNameEditor.selectedTag = new SelectedTag(ShowSourceSymbol);
			objTagNameEditor.ShowDialog(this);
		}

		/// <summary>
		/// Same as the source button, but the result goes to ShowDestinationSymbol.
		/// </summary>
		private void btnDestinationTagEditor_Click(object sender, EventArgs e)
		{
			TagNameEditor objTagNameEditor = new TagNameEditor(this.tagManager, symbolTableId);
			objTagNameEditor.selectedTag = new SelectedTag(ShowDestinationSymbol);
			objTagNameEditor.ShowDialog(this);
		}

		/// <summary>
		/// Editor callback for the source column; a null symbol changes nothing. The comment box,
		/// disabled by the designer, becomes editable once a symbol is picked.
		/// </summary>
		public void ShowSourceSymbol(ISymbol symbol, int symbolSourceId)
		{
			if (symbol != null)
			{
				this.symbolSourceId = symbolSourceId;
				txtSourceComment.Text = symbol.GetComment();
                this.txtSourceComment.Enabled = true;
				txtSourceAllocationNo.Text = symbol.GetAllocationNumber();
				// Clearing first makes the next assignment a real change even for an identical
				// name, so txtTagName_TextChanged runs and refreshes isSourceSymbol.
				txtSourceTagName.Text = string.Empty;
				txtSourceTagName.Text = symbol.GetTagName(false); //reqd to overwrite existing tagname
                manageComments(symbol);//Manage Comments
			}
		}

		/// <summary>
		/// Editor callback for the destination column, mirroring ShowSourceSymbol.
		/// </summary>
		public void ShowDestinationSymbol(ISymbol symbol, int symbolSourceId)
		{
			if (symbol != null)
			{
				this.symbolDestinationId = symbolSourceId;
				txtDestinationComment.Text = symbol.GetComment();
                this.txtDestinationComment.Enabled = true;
				txtDestinationAllocationNo.Text = symbol.GetAllocationNumber();
				txtDestinationTagName.Text = string.Empty;
				txtDestinationTagName.Text = symbol.GetTagName(false); //reqd to overwrite existing tagname
                manageComments(symbol);//Manage Comments
			}
		}

        /// <summary>
        /// Pairs each tag-name box with its comment box and hands both pairs to
        /// GlobalFunctions.ManageComments, along with the picked symbol's name and comment. Both
        /// columns are therefore passed whichever one the symbol was picked for.
        /// </summary>
        private void manageComments(ISymbol symbol)
        {
            Hashtable htTagComment = new Hashtable();
            htTagComment.Add(this.txtSourceTagName, this.txtSourceComment);
            htTagComment.Add(this.txtDestinationTagName, this.txtDestinationComment);
            GlobalFunctions.ManageComments(symbol.GetTagName(false), symbol.GetComment(), htTagComment);
        }

		/// <summary>
		/// Closes without touching the symbol table or calling GetSymbolRef.
		/// </summary>
		private void btnCancel_Click(object sender, EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Runs the checks in order and returns at the first failure, leaving the dialog open. Only
		/// after all checks pass does it change the symbol table, rebuild the operand list, report
		/// it and close.
		/// </summary>
		private void btnOk_Click(object sender, EventArgs e)
		{
			// Moving focus here raises Leave on a tag box still being edited, so txtTagName_Leave
			// normalizes its text before the checks read it.
			this.btnOk.Focus();
			try
			{
				// A Tag without a numeric DATA_TEXT part makes Convert throw, which the catch
				// below reports.
				int iEnumInstructionCode = Convert.ToInt32(GlobalFunctions.GetTextPart(this.Tag.ToString(), TextPart.DATA_TEXT));
                //PLC Backward Compatibility, Instruction  validation for current PLC Version
                if (!HelperFunctions.IsInstructionValidForPLC(iEnumInstructionCode))
                {
                    string sMessage = xmlResourceManager.GetMLString("INVALID_INSTRUCTION_MESSAGE_0", "Instruction is invalid for this PLC");
                    string sTitle = xmlResourceManager.GetMLString("IDS_Error", "Error");
                    MessageBox.Show(sMessage, sTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // Keeps the dialog open after the error message.
                    this.DialogResult = DialogResult.None;
                    return;
                }
				if (!HelperFunctions.CheckForBlankOperand(new TextBox[] { this.txtSourceTagName, this.txtDestinationTagName }))
				{
					return;
				}
				if (this.gbxBits.Visible)
				{
					if (this.numericUpDown.Value.Equals(null))
					{
						HelperFunctions.ShowError(9, String.Empty, String.Empty);
						this.numericUpDown.Focus();
						return;
					}

				}

				ISymbolTable symbolTable = this.tagManager.GetSymbolTable(this.symbolTableId);
				// Stops when either name is not a registered tag in the symbol table.
				if (!HelperFunctions.CheckforUnregisteredTags(symbolTable, new TextBox[] { this.txtSourceTagName , this.txtDestinationTagName }))
                {
                    return;
                }
				// The command name is the title text before its first '('. A title without '('
				// makes Substring throw, and the catch reports that.
				string commandName = this.Text.Substring(0, this.Text.IndexOf('('));
				HelperFunctions.FormatConstantValue(this.isSourceSymbol, this.txtSourceTagName, this.txtSourceAllocationNo, EnumDataTypes.NoDataType);
				HelperFunctions.FormatConstantValue(this.isDestinationSymbol, this.txtDestinationTagName, this.txtDestinationAllocationNo, EnumDataTypes.NoDataType);

				if (symbolTable == null)
				{
					throw new NullReferenceException();
				}

                // The operand numbering starts at 1 and skips one slot when the bit spinner is
                // visible. For ENCO the source becomes 2 and the destination 3. For DECO, where
                // the Bits group hides the spinner, they become 1 and 2.
                int tagId = 1;
                if (this.numericUpDown.Visible)
                    tagId += 1;

                TagOperand objSource = HelperFunctions.GetTagOperand(iEnumInstructionCode, EnumDataTypes.NoDataType,
                symbolTable,tagId++, txtSourceAllocationNo.Text, false, -1, this.txtSourceTagName);
                TagOperand objDestination = HelperFunctions.GetTagOperand(iEnumInstructionCode, EnumDataTypes.NoDataType,
                    symbolTable, tagId++, txtDestinationAllocationNo.Text, false, -1, this.txtDestinationTagName);

                if (!HelperFunctions.IsInstructionValidForPLC(iEnumInstructionCode))
                {
                    string messageBoxMessage = xmlResourceManager.GetMLString("INVALID_INSTRUCTION_MESSAGE_0", "Instruction is invalid for this PLC");
                    string messageboxTitle = xmlResourceManager.GetMLString("IDS_Error", "Error");
                    MessageBox.Show(messageBoxMessage, messageboxTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.DialogResult = DialogResult.None;
                    return;
                }

                // For ENCO the bit count is wrapped in a temporary TextBox so it can be built as
                // operand 1 and validated ahead of source and destination.
                if (iEnumInstructionCode == Convert.ToInt32(EnumInstructionCode.ENCO))
                {
                    TextBox objTextBox = new TextBox();
                    objTextBox.Text = (this.numericUpDown.Value).ToString();
                    TagOperand objBit = HelperFunctions.GetTagOperand(iEnumInstructionCode, EnumDataTypes.NoDataType,
                    symbolTable, 1, objTextBox.Text, false, -1, objTextBox);

                    if (!HelperFunctions.ValidateOperands(commandName, iEnumInstructionCode.ToString(), EnumDataTypes.NoDataType, new TagOperand[] { objBit,objSource, objDestination }))
                    {
                        return;
                    }
                }
                else if (!HelperFunctions.ValidateOperands(commandName, iEnumInstructionCode.ToString(), EnumDataTypes.NoDataType, new TagOperand[] { objSource, objDestination }))
                {
                    return;
                }

				if (this.gbxBits.Visible)
				{
					// Checks the count against 1 to 256; for example, 0 shows error 2 and puts
					// focus back on the spinner.
					if (this.numericUpDown.Value > this.maximumBitCount || this.numericUpDown.Value < this.minimumBitCount)
					{
						HelperFunctions.ShowError(2, String.Empty, String.Empty);
						this.numericUpDown.Focus();
						return;
					}
				}
				// Drops the references recorded by a previous OK before new ones are added.
				HelperFunctions.RemoveSymbolReferences(symbolTable, a_SymbolRefSource);

				// Registers the source under its typed name, or adds it from name, address and
				// comment and marks it used.
				if (!this.isSourceSymbol)
				{
					this.symbolSourceId = this.tagManager.AddNewSymbol(this.symbolTableId, this.txtSourceTagName.Text.ToString(),
						String.Empty, this.txtSourceTagName.Text.ToString(), true, (byte)SymbolInfo.USED, EnumOperandFieldType.HWIO);
				}
				else
				{
					ISymbol objSymbol = HelperFunctions.CheckAndAddNewSymbol(symbolTable, this.txtSourceTagName.Text,
						this.txtSourceAllocationNo.Text, this.txtSourceComment.Text, true);
					if (objSymbol != null)
					{
						this.symbolSourceId = objSymbol.GetSymbolId();
						objSymbol.SetIsUsed(true);
					}
				}

				if (!this.isDestinationSymbol)
				{
					this.symbolDestinationId = this.tagManager.AddNewSymbol(this.symbolTableId, this.txtDestinationTagName.Text.ToString(),
						String.Empty, this.txtDestinationTagName.Text.ToString(), true, (byte)SymbolInfo.USED, EnumOperandFieldType.HWIO);
				}
				else
				{
					ISymbol objSymbol = HelperFunctions.CheckAndAddNewSymbol(symbolTable, this.txtDestinationTagName.Text,
						this.txtDestinationAllocationNo.Text, this.txtDestinationComment.Text, true);
					if (objSymbol != null)
					{
						this.symbolDestinationId = objSymbol.GetSymbolId();
						objSymbol.SetIsUsed(true);
					}
				}

				// Entry 0 is the bit count: for ENCO, the spinner value as HWIO (e.g. "8"), also
				// registered as a symbol; for DECO, the constant "1".
				this.a_SymbolRefSource.Clear();
				OperandStruct objOperandStruct = new OperandStruct();
				if (this.gbxBits.Visible)
				{
					this.tagManager.AddNewSymbol(this.symbolTableId, this.numericUpDown.Value.ToString(), 
                        String.Empty, this.numericUpDown.Value.ToString(), false, SymbolInfo.BIT, EnumOperandFieldType.HWIO);
					objOperandStruct.EnumOperandFieldType = EnumOperandFieldType.HWIO;
					objOperandStruct.AllocationNumber = this.numericUpDown.Value.ToString();
				}
				else
				{
					objOperandStruct.EnumOperandFieldType = EnumOperandFieldType.ConstantType;
					objOperandStruct.AllocationNumber = this.minimumBitCount.ToString();
				}
				this.a_SymbolRefSource.Add(objOperandStruct);

				objOperandStruct = new OperandStruct();
				// Entry 1 is the source: its typed address, or the address looked up by tag name
				// when the address box is blank, which also forces the Symbol type.
				objOperandStruct.EnumOperandFieldType = isSourceSymbol ? EnumOperandFieldType.Symbol : EnumOperandFieldType.HWIO;

				if (this.txtSourceAllocationNo.Text.Trim().Equals(string.Empty))
				{
					objOperandStruct.AllocationNumber = symbolTable.GetAllocationNumber(this.txtSourceTagName.Text.Trim());
					objOperandStruct.EnumOperandFieldType = EnumOperandFieldType.Symbol;
				}
				else
				{
					objOperandStruct.AllocationNumber = this.txtSourceAllocationNo.Text;
				}
				this.a_SymbolRefSource.Add(objOperandStruct);

				objOperandStruct = new OperandStruct();
				// Entry 2 is the destination, built by the same rule as the source.
				objOperandStruct.EnumOperandFieldType = isDestinationSymbol ? EnumOperandFieldType.Symbol : EnumOperandFieldType.HWIO;

				if (this.txtDestinationAllocationNo.Text.Trim().Equals(string.Empty))
				{
					objOperandStruct.AllocationNumber = symbolTable.GetAllocationNumber(this.txtDestinationTagName.Text.Trim());
					objOperandStruct.EnumOperandFieldType = EnumOperandFieldType.Symbol;
				}
				else
				{
					objOperandStruct.AllocationNumber = this.txtDestinationAllocationNo.Text;
				}
				this.a_SymbolRefSource.Add(objOperandStruct);
				// GetSymbolRef must be assigned by the caller before OK is pressed. The editor
				// receives this same list instance, which a later OK clears and refills.
				// DECO keeps the data type its element takes (Decode: Word outside FC6A), which the code tables name.
				this.GetSymbolRef(this.a_SymbolRefSource, iEnumInstructionCode, iEnumInstructionCode == EnumInstructionCode.DECO && !GlobalFunctions.IsFC6A(GlobalFunctions.PLCType) ? EnumDataTypes.Word : EnumDataTypes.NoDataType);

				// Reached only when every check passed; each return above keeps the dialog open
				// for correction.
				this.Close();
			}
			catch (Exception ex)
			{
				// Any failure, including the exception thrown for a missing symbol table, is shown
				// as its message and the dialog stays open.
				MessageBox.Show(ex.Message);
			}
		}

		/// <summary>
		/// Lets the helper refresh the address and comment for the typed name, and records whether
		/// the name counts as a symbol for OK.
		/// </summary>
		private void txtTagName_TextChanged(object sender, EventArgs e)
		{
			//update allocation number when tag name is changed. 
			ISymbolTable symbolTable = this.tagManager.GetSymbolTable(this.symbolTableId);
			if (sender == this.txtSourceTagName)
			{
				this.isSourceSymbol = HelperFunctions.HandleTagNameTextChangeEvent(symbolTable,this.txtSourceTagName, this.txtSourceAllocationNo, this.txtSourceComment, null);
			}
			else if (sender == this.txtDestinationTagName)
			{
				this.isDestinationSymbol = HelperFunctions.HandleTagNameTextChangeEvent(symbolTable, this.txtDestinationTagName, this.txtDestinationAllocationNo, this.txtDestinationComment, null);
			}
			this.operandModified = true;
		}

		/// <summary>
		/// Runs only when the text changed since the box was entered and is not empty.
		/// ProcessTagName may rewrite the name, and the box is reset before the new text is set.
		/// </summary>
		private void txtTagName_Leave(object sender, EventArgs e)
        {
            if (!this.operandModified) //if text has not changed
            {
                return;
            }
            ISymbolTable symbolTable = this.tagManager.GetSymbolTable(this.symbolTableId);
            TextBox txtTagName = sender as TextBox;
            if (txtTagName.Text.Equals(String.Empty))
            {
                return;
            }
            string convertedValue = HelperFunctions.ProcessTagName(symbolTable, txtTagName.Text);
            if (convertedValue != txtTagName.Text)
            {
                txtTagName.ResetText();
                txtTagName.Text = convertedValue;
            }
        }

		/// <summary>
		/// Handles only the button that becomes checked: it copies that button's text to the title
		/// and its Tag into the form's DATA_TEXT. ENCO shows the Bits group and DECO hides it; any
		/// other code leaves the group as it was.
		/// </summary>
		private void InstructionType_CheckedChanged(object sender, System.EventArgs e)
		{
			CheckBoxX rdbBtn = (CheckBoxX)sender;
			if (rdbBtn.Checked)
			{
				this.Text = rdbBtn.Text;
				if (this.Tag == null)
				{
					this.Tag = string.Empty;
				}
				if (rdbBtn.Tag != null && !String.IsNullOrEmpty(rdbBtn.Tag.ToString()))
				{
					this.Tag = GlobalFunctions.SetTextPart(this.Tag.ToString(), rdbBtn.Tag.ToString(), TextPart.DATA_TEXT);
				}
				int iEnumInstructionCode = Convert.ToInt32(GlobalFunctions.GetTextPart(this.Tag.ToString(), TextPart.DATA_TEXT));

				switch (iEnumInstructionCode)
				{
                    case EnumInstructionCode.ENCO:
						gbxBits.Visible = true;
						break;
                    case EnumInstructionCode.DECO:
						gbxBits.Visible = false;
						break;
				}
			}
		}
		#endregion

		#region Public Methods
		/// <summary>
		/// Fills the fields from an operand list in the layout OK builds. A null or empty list only
		/// resets the bit count to 1.
		/// </summary>
		public void LoadSymbol(List<OperandStruct> a_OperandStructList, EnumDataTypes a_eDataType)
		{
            if (a_OperandStructList == null || a_OperandStructList.Count < 1)
            {
                this.numericUpDown.Value = this.minimumBitCount;
                return;
            }
			ISymbolTable symbolTable = this.tagManager.GetSymbolTable(this.symbolTableId);
			// For ENCO, entry 0 holds the count itself. Otherwise the tag name stored at entry 0's
			// address is parsed as the count, or 1 is used when that name is empty.
			if (this.iCommand == EnumInstructionCode.ENCO)
			{
				this.numericUpDown.Value = Convert.ToInt32(a_OperandStructList[0].AllocationNumber);
			}
			else if (String.Empty == symbolTable.GetTagName(a_OperandStructList[0].AllocationNumber))
			{
				this.numericUpDown.Value = this.minimumBitCount;
			}
			else
			{
				this.numericUpDown.Value = Convert.ToInt32(symbolTable.GetTagName(a_OperandStructList[0].AllocationNumber));
			}

            if (a_OperandStructList != null)
            {
                txtSourceAllocationNo.Text = a_OperandStructList[1].AllocationNumber;
                // An address longer than one character that starts with "U" is not shown, and the
                // box is left blank; the tag name and comment are still looked up from it.
                if (txtSourceAllocationNo.Text.Length > 1 && a_OperandStructList[1].AllocationNumber.Substring(0, 1).Equals("U"))
                {
                    txtSourceAllocationNo.Text = string.Empty;
                }
                txtSourceTagName.Text = symbolTable.GetTagName(a_OperandStructList[1].AllocationNumber);
                txtSourceComment.Text = symbolTable.GetComment(txtSourceTagName.Text);
                // The destination is optional; a two-entry list leaves its fields as they were.
                if (a_OperandStructList.Count > 2)
                {
                    txtDestinationAllocationNo.Text = a_OperandStructList[2].AllocationNumber;
                    if (txtDestinationAllocationNo.Text.Length > 1 && a_OperandStructList[2].AllocationNumber.Substring(0, 1).Equals("U"))
                    {
                        txtDestinationAllocationNo.Text = string.Empty;
                    }
                    txtDestinationTagName.Text = symbolTable.GetTagName(a_OperandStructList[2].AllocationNumber);
                    txtDestinationComment.Text = symbolTable.GetComment(txtDestinationTagName.Text);
                }
            }		
		}
		#endregion

		#region Other Events Handle
		/// <summary>
		/// Wired to both tag-name boxes: selects their text and starts a fresh edit visit for the
		/// Leave check.
		/// </summary>
		private void textBox_Enter(object sender, EventArgs e)
        {
			TextBox textBox = sender as TextBox;
			if(textBox != null)
				textBox.SelectAll();

            this.operandModified = false;
		}
		#endregion

		#region Help Button
		/// <summary>
		/// Opens help for the instruction code in the form's Tag; F1 also routes here with null
		/// arguments.
		/// </summary>
		private void Encode_HelpButtonClicked(object sender, CancelEventArgs e)
		{
            HelperFunctions.ShowHelpOnRungElement(Convert.ToInt32(GlobalFunctions.GetTextPart(this.Tag.ToString(), TextPart.DATA_TEXT)));
		}
		#endregion

		#region F1_Key
		/// <summary>
		/// Returning true consumes F1 so it is not processed further.
		/// </summary>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			if (keyData == Keys.F1)
			{
				Encode_HelpButtonClicked(null, null);
				return true;
			}
			return base.ProcessCmdKey(ref msg, keyData);
		}
		#endregion

		#region textBox_GotFocus
		/// <summary>
		/// Turns off the input method editor on the focused box when the ladder preferences ask for
		/// it.
		/// </summary>
		private void textBox_GotFocus(object sender, EventArgs e)
		{
			if (WindLDROptionsData.LadderPreferences.IsIMEDisabled)
			{
				(sender as TextBox).ImeMode = ImeMode.Disable;
			}
		}
		#endregion

		#region Comment Event
		/// <summary>
		/// Ctrl+Backspace replaces the default handling. It deletes the selection if there is one,
		/// otherwise the line break pair just before the caret, otherwise one character. With the
		/// caret at 1, no pair is read, so one character is removed.
		/// </summary>
		private void txtDestinationComment_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Back && e.Modifiers == Keys.Control)
			{   
				e.SuppressKeyPress = true;
				string strTrim = string.Empty;
				int nSelStart = txtDestinationComment.SelectionStart;               
				if (!string.IsNullOrEmpty(txtDestinationComment.SelectedText))
				{                   
					txtDestinationComment.SelectedText = "";
				}
				else if (nSelStart != 0)
				{
					if (nSelStart >= 2)
					{
						strTrim = txtDestinationComment.Text.Substring(nSelStart - 2, 2);
					}
					if (strTrim == "\r\n")
					{
						txtDestinationComment.Text = txtDestinationComment.Text.Remove((nSelStart - 2), 2);
						txtDestinationComment.SelectionStart = nSelStart - 1;
					}
					else
					{
						txtDestinationComment.Text = txtDestinationComment.Text.Remove((nSelStart - 1), 1);
						txtDestinationComment.SelectionStart = nSelStart - 1;
					}
				}
				// Restores the 255 limit, which the TextChanged trim may have lowered, so deleting
				// or pasting can work on the full length again.
				txtDestinationComment.MaxLength = 255;
			}
			else if (e.KeyCode == Keys.Back)
			{
				txtDestinationComment.MaxLength = 255;
			}
			else if (e.KeyCode == Keys.V && e.Modifiers == Keys.Control)
			{
				txtDestinationComment.MaxLength = 255;
			}
		}

		/// <summary>
		/// Trims pasted text until its UTF-8 form fits 255 bytes, removing one character at a time
		/// from the end. For example, 100 three-byte characters (300 bytes) lose 15 characters and
		/// end at 85 characters (255 bytes), and MaxLength then becomes 85.
		/// </summary>
		private void txtDestinationComment_TextChanged(object sender, EventArgs e)
		{
			//To Handle text paste from other sources
			string strValue = null;
			byte[] serialisedObj = null;
			strValue = txtDestinationComment.Text;
			serialisedObj = System.Text.Encoding.UTF8.GetBytes(strValue);
			if (serialisedObj.Length > 255)
			{
				while (serialisedObj.Length > 255)
				{
					strValue = strValue.Remove(strValue.Length - 1, 1);//Trim every one byte after that untill < 255
					serialisedObj = System.Text.Encoding.UTF8.GetBytes(strValue);
				}
				txtDestinationComment.MaxLength = strValue.Length;
				txtDestinationComment.Text = strValue;
			}
		}

		/// <summary>
		/// Same handling as txtDestinationComment_KeyDown, for the source comment box.
		/// </summary>
		private void txtSourceComment_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Back && e.Modifiers == Keys.Control)
			{   
				e.SuppressKeyPress = true;
				string strTrim = string.Empty;
				int nSelStart = txtSourceComment.SelectionStart;                
				if (!string.IsNullOrEmpty(txtSourceComment.SelectedText))
				{                   
					txtSourceComment.SelectedText = "";
				}
				else if (nSelStart != 0)
				{
					if (nSelStart >= 2)
					{
						strTrim = txtSourceComment.Text.Substring(nSelStart - 2, 2);
					}
					if (strTrim == "\r\n")
					{
						txtSourceComment.Text = txtSourceComment.Text.Remove((nSelStart - 2), 2);
						txtSourceComment.SelectionStart = nSelStart - 1;
					}
					else
					{
						txtSourceComment.Text = txtSourceComment.Text.Remove((nSelStart - 1), 1);
						txtSourceComment.SelectionStart = nSelStart - 1;
					}
				}
				txtSourceComment.MaxLength = 255;
			}
			else if (e.KeyCode == Keys.Back)
			{
				txtSourceComment.MaxLength = 255;
			}
			else if (e.KeyCode == Keys.V && e.Modifiers == Keys.Control)
			{
				txtSourceComment.MaxLength = 255;
			}

		}

		/// <summary>
		/// Same trim as txtDestinationComment_TextChanged, for the source comment box.
		/// </summary>
		private void txtSourceComment_TextChanged(object sender, EventArgs e)
		{
			//To Handle text paste from other sources
			string strValue = null;
			byte[] serialisedObj = null;
			strValue = txtSourceComment.Text;
			serialisedObj = System.Text.Encoding.UTF8.GetBytes(strValue);
			if (serialisedObj.Length > 255)
			{
				while (serialisedObj.Length > 255)
				{
					strValue = strValue.Remove(strValue.Length - 1, 1);//Trim every one byte after that untill < 255
					serialisedObj = System.Text.Encoding.UTF8.GetBytes(strValue);
				}
				txtSourceComment.MaxLength = strValue.Length;
				txtSourceComment.Text = strValue;
			}
		}
		#endregion

		# region Tag_Control_Methods

		/// <summary>
		/// Ctrl+Backspace in a tag-name box is handed to the shared helper; other keys keep their
		/// default handling.
		/// </summary>
		private void txtTagName_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Back && e.Modifiers == Keys.Control)
			{
				HelperFunctions.HandleKeyDownForTextBox((TextBoxX)sender, e);
			}
		}

		#endregion
		#region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Releases the designer container's components before the base form is disposed.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the layout. The comment and address boxes start disabled, the tag names are
		/// limited to 20 characters, OK and Cancel are the accept and cancel buttons, and both type
		/// buttons share InstructionType_CheckedChanged.
		/// </summary>
		private void InitializeComponent()
		{
            this.label1 = new DevComponents.DotNetBar.LabelX();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.btnOk = new DevComponents.DotNetBar.ButtonX();
            this.btnDestinationTagEditor = new DevComponents.DotNetBar.ButtonX();
            this.txtDestinationComment = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtDestinationAllocationNo = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtDestinationTagName = new WLRNV4CommonDialog.Controls.TagControlLib.TagTextBox();
            this.lblD1 = new DevComponents.DotNetBar.LabelX();
            this.btnSourceTagNameEditor = new DevComponents.DotNetBar.ButtonX();
            this.txtSourceComment = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtSourceAllocationNo = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtSourceTagName = new WLRNV4CommonDialog.Controls.TagControlLib.TagTextBox();
            this.lblS1 = new DevComponents.DotNetBar.LabelX();
            this.m_labelComment = new DevComponents.DotNetBar.LabelX();
            this.m_labelAllocationNumber = new DevComponents.DotNetBar.LabelX();
            this.m_lblTagName = new DevComponents.DotNetBar.LabelX();
            this.m_frameType = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.rdbtnOne = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.rdbtnTwo = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.gbxBits = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.numericUpDown = new WindLDR.UserControls.NumericUpDown();
            this.m_frameType.SuspendLayout();
            this.gbxBits.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.SystemColors.Control;
            // 
            // 
            // 
            this.label1.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.label1.BackgroundStyle.BorderBottomColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.label1.BackgroundStyle.BorderBottomWidth = 1;
            this.label1.BackgroundStyle.BorderColor = System.Drawing.SystemColors.Desktop;
            this.label1.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.label1.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.label1.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.label1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.label1.Location = new System.Drawing.Point(12, 212);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(545, 10);
            this.label1.TabIndex = 262;
            this.label1.Tag = "";
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(474, 228);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 24);
            this.btnCancel.TabIndex = 10;
            this.btnCancel.Tag = "TXT=CANCEL_0;";
            this.btnCancel.Text = "Cancel";
            this.btnCancel.ThemeAware = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOk.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
            this.btnOk.Location = new System.Drawing.Point(388, 228);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(80, 24);
            this.btnOk.TabIndex = 9;
            this.btnOk.Tag = "TXT=OK_0;";
            this.btnOk.Text = "OK";
            this.btnOk.ThemeAware = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnDestinationTagEditor
            // 
            this.btnDestinationTagEditor.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDestinationTagEditor.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
            this.btnDestinationTagEditor.Location = new System.Drawing.Point(534, 34);
            this.btnDestinationTagEditor.Name = "btnDestinationTagEditor";
            this.btnDestinationTagEditor.Size = new System.Drawing.Size(18, 17);
            this.btnDestinationTagEditor.TabIndex = 274;
            this.btnDestinationTagEditor.TabStop = false;
            this.btnDestinationTagEditor.Tag = "";
            this.btnDestinationTagEditor.Text = "...";
            this.btnDestinationTagEditor.Click += new System.EventHandler(this.btnDestinationTagEditor_Click);
            // 
            // txtDestinationComment
            // 
            // 
            // 
            // 
            this.txtDestinationComment.Border.Class = "TextBoxBorder";
            this.txtDestinationComment.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtDestinationComment.AcceptsReturn = true;
            this.txtDestinationComment.Enabled = false;
            this.txtDestinationComment.Location = new System.Drawing.Point(437, 106);
            this.txtDestinationComment.MaxLength = 255;
            this.txtDestinationComment.Multiline = true;
            this.txtDestinationComment.Name = "txtDestinationComment";
            this.txtDestinationComment.Size = new System.Drawing.Size(117, 100);
            this.txtDestinationComment.TabIndex = 6;
            this.txtDestinationComment.TextChanged += new System.EventHandler(this.txtDestinationComment_TextChanged);
            this.txtDestinationComment.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDestinationComment_KeyDown);
            // 
            // txtDestinationAllocationNo
            // 
            // 
            // 
            // 
            this.txtDestinationAllocationNo.Border.Class = "TextBoxBorder";
            this.txtDestinationAllocationNo.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtDestinationAllocationNo.Enabled = false;
            this.txtDestinationAllocationNo.Location = new System.Drawing.Point(437, 60);
            this.txtDestinationAllocationNo.Name = "txtDestinationAllocationNo";
            this.txtDestinationAllocationNo.Size = new System.Drawing.Size(117, 21);
            this.txtDestinationAllocationNo.TabIndex = 5;
            this.txtDestinationAllocationNo.GotFocus += new System.EventHandler(this.textBox_GotFocus);
            // 
            // txtDestinationTagName
            // 
            // 
            // 
            // 
            this.txtDestinationTagName.Border.Class = "TextBoxBorder";
            this.txtDestinationTagName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtDestinationTagName.IsItemSelectedEnter = false;
            this.txtDestinationTagName.IsExistAutoCompListData = false;
            this.txtDestinationTagName.Location = new System.Drawing.Point(437, 32);
            this.txtDestinationTagName.MaxLength = 20;
            this.txtDestinationTagName.Name = "txtDestinationTagName";
            this.txtDestinationTagName.Size = new System.Drawing.Size(117, 21);
            this.txtDestinationTagName.TabIndex = 4;
            this.txtDestinationTagName.TextChanged += new System.EventHandler(this.txtTagName_TextChanged);
            this.txtDestinationTagName.Enter += new System.EventHandler(this.textBox_Enter);
            this.txtDestinationTagName.GotFocus += new System.EventHandler(this.textBox_GotFocus);
            this.txtDestinationTagName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtTagName_KeyDown);
            this.txtDestinationTagName.Leave += new System.EventHandler(this.txtTagName_Leave);
            // 
            // lblD1
            // 
            this.lblD1.AutoSize = true;
            this.lblD1.BackColor = System.Drawing.SystemColors.Control;
            // 
            // 
            // 
            this.lblD1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblD1.Location = new System.Drawing.Point(437, 13);
            this.lblD1.Name = "lblD1";
            this.lblD1.Size = new System.Drawing.Size(20, 17);
            this.lblD1.TabIndex = 275;
            this.lblD1.Tag = "TXT=D1_0;";
            this.lblD1.Text = "D1";
            // 
            // btnSourceTagNameEditor
            // 
            this.btnSourceTagNameEditor.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSourceTagNameEditor.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
            this.btnSourceTagNameEditor.Location = new System.Drawing.Point(411, 34);
            this.btnSourceTagNameEditor.Name = "btnSourceTagNameEditor";
            this.btnSourceTagNameEditor.Size = new System.Drawing.Size(18, 17);
            this.btnSourceTagNameEditor.TabIndex = 269;
            this.btnSourceTagNameEditor.TabStop = false;
            this.btnSourceTagNameEditor.Tag = "";
            this.btnSourceTagNameEditor.Text = "...";
            this.btnSourceTagNameEditor.Click += new System.EventHandler(this.btnSourceTagNameEditor_Click);
            // 
            // txtSourceComment
            // 
            // 
            // 
            // 
            this.txtSourceComment.Border.Class = "TextBoxBorder";
            this.txtSourceComment.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtSourceComment.AcceptsReturn = true;
            this.txtSourceComment.Enabled = false;
            this.txtSourceComment.Location = new System.Drawing.Point(314, 106);
            this.txtSourceComment.MaxLength = 255;
            this.txtSourceComment.Multiline = true;
            this.txtSourceComment.Name = "txtSourceComment";
            this.txtSourceComment.Size = new System.Drawing.Size(117, 100);
            this.txtSourceComment.TabIndex = 3;
            this.txtSourceComment.TextChanged += new System.EventHandler(this.txtSourceComment_TextChanged);
            this.txtSourceComment.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSourceComment_KeyDown);
            // 
            // txtSourceAllocationNo
            // 
            // 
            // 
            // 
            this.txtSourceAllocationNo.Border.Class = "TextBoxBorder";
            this.txtSourceAllocationNo.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtSourceAllocationNo.Enabled = false;
            this.txtSourceAllocationNo.Location = new System.Drawing.Point(314, 60);
            this.txtSourceAllocationNo.Name = "txtSourceAllocationNo";
            this.txtSourceAllocationNo.Size = new System.Drawing.Size(117, 21);
            this.txtSourceAllocationNo.TabIndex = 2;
            this.txtSourceAllocationNo.GotFocus += new System.EventHandler(this.textBox_GotFocus);
            // 
            // txtSourceTagName
            // 
            // 
            // 
            // 
            this.txtSourceTagName.Border.Class = "TextBoxBorder";
            this.txtSourceTagName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtSourceTagName.IsItemSelectedEnter = false;
            this.txtSourceTagName.IsExistAutoCompListData = false;
            this.txtSourceTagName.Location = new System.Drawing.Point(314, 32);
            this.txtSourceTagName.MaxLength = 20;
            this.txtSourceTagName.Name = "txtSourceTagName";
            this.txtSourceTagName.Size = new System.Drawing.Size(117, 21);
            this.txtSourceTagName.TabIndex = 1;
            this.txtSourceTagName.TextChanged += new System.EventHandler(this.txtTagName_TextChanged);
            this.txtSourceTagName.Enter += new System.EventHandler(this.textBox_Enter);
            this.txtSourceTagName.GotFocus += new System.EventHandler(this.textBox_GotFocus);
            this.txtSourceTagName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtTagName_KeyDown);
            this.txtSourceTagName.Leave += new System.EventHandler(this.txtTagName_Leave);
            // 
            // lblS1
            // 
            this.lblS1.AutoSize = true;
            this.lblS1.BackColor = System.Drawing.SystemColors.Control;
            // 
            // 
            // 
            this.lblS1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblS1.Location = new System.Drawing.Point(314, 13);
            this.lblS1.Name = "lblS1";
            this.lblS1.Size = new System.Drawing.Size(19, 17);
            this.lblS1.TabIndex = 273;
            this.lblS1.Tag = "TXT=S1_0;";
            this.lblS1.Text = "S1";
            // 
            // m_labelComment
            // 
            this.m_labelComment.AutoSize = true;
            this.m_labelComment.BackColor = System.Drawing.SystemColors.Control;
            // 
            // 
            // 
            this.m_labelComment.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.m_labelComment.Location = new System.Drawing.Point(185, 107);
            this.m_labelComment.Name = "m_labelComment";
            this.m_labelComment.Size = new System.Drawing.Size(58, 17);
            this.m_labelComment.TabIndex = 272;
            this.m_labelComment.Tag = "TXT=COMMENT_1;";
            this.m_labelComment.Text = "Comment:";
            // 
            // m_labelAllocationNumber
            // 
            this.m_labelAllocationNumber.AutoSize = true;
            this.m_labelAllocationNumber.BackColor = System.Drawing.SystemColors.Control;
            // 
            // 
            // 
            this.m_labelAllocationNumber.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.m_labelAllocationNumber.Location = new System.Drawing.Point(185, 61);
            this.m_labelAllocationNumber.Name = "m_labelAllocationNumber";
            this.m_labelAllocationNumber.Size = new System.Drawing.Size(86, 17);
            this.m_labelAllocationNumber.TabIndex = 271;
            this.m_labelAllocationNumber.Tag = "TXT=ALLOCATION_NUMBER_1;";
            this.m_labelAllocationNumber.Text = "Device Address:";
            // 
            // m_lblTagName
            // 
            this.m_lblTagName.AutoSize = true;
            this.m_lblTagName.BackColor = System.Drawing.SystemColors.Control;
            // 
            // 
            // 
            this.m_lblTagName.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.m_lblTagName.Location = new System.Drawing.Point(185, 33);
            this.m_lblTagName.Name = "m_lblTagName";
            this.m_lblTagName.Size = new System.Drawing.Size(62, 17);
            this.m_lblTagName.TabIndex = 270;
            this.m_lblTagName.Tag = "TXT=TAG NAME_0;";
            this.m_lblTagName.Text = "Tag Name:";
            // 
            // m_frameType
            // 
            this.m_frameType.AutoScroll = true;
            this.m_frameType.CanvasColor = System.Drawing.SystemColors.Control;
            this.m_frameType.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.m_frameType.Controls.Add(this.rdbtnOne);
            this.m_frameType.Controls.Add(this.rdbtnTwo);
            this.m_frameType.DrawTitleBox = false;
            this.m_frameType.Location = new System.Drawing.Point(12, 12);
            this.m_frameType.Name = "m_frameType";
            this.m_frameType.Size = new System.Drawing.Size(158, 94);
            // 
            // 
            // 
            this.m_frameType.Style.BackColor = System.Drawing.SystemColors.Control;
            this.m_frameType.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.m_frameType.Style.BackColorGradientAngle = 90;
            this.m_frameType.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.m_frameType.Style.BorderBottomWidth = 1;
            this.m_frameType.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.m_frameType.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.m_frameType.Style.BorderLeftWidth = 1;
            this.m_frameType.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.m_frameType.Style.BorderRightWidth = 1;
            this.m_frameType.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.m_frameType.Style.BorderTopWidth = 1;
            this.m_frameType.Style.CornerDiameter = 4;
            this.m_frameType.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.m_frameType.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.m_frameType.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.m_frameType.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.m_frameType.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.m_frameType.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.m_frameType.TabIndex = 7;
            this.m_frameType.Tag = "TXT=TYPE_1;";
            this.m_frameType.Text = "Type:";
            // 
            // rdbtnOne
            // 
            this.rdbtnOne.AutoSize = true;
            // 
            // 
            // 
            this.rdbtnOne.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rdbtnOne.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rdbtnOne.Location = new System.Drawing.Point(8, 3);
            this.rdbtnOne.Name = "rdbtnOne";
            this.rdbtnOne.Size = new System.Drawing.Size(90, 17);
            this.rdbtnOne.TabIndex = 30;
            this.rdbtnOne.TabStop = false;
            this.rdbtnOne.Text = "radioButton1";
            this.rdbtnOne.CheckedChanged += new EventHandler(InstructionType_CheckedChanged);
            // 
            // rdbtnTwo
            // 
            this.rdbtnTwo.AutoSize = true;
            // 
            // 
            // 
            this.rdbtnTwo.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rdbtnTwo.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rdbtnTwo.Location = new System.Drawing.Point(8, 26);
            this.rdbtnTwo.Name = "rdbtnTwo";
            this.rdbtnTwo.Size = new System.Drawing.Size(90, 17);
            this.rdbtnTwo.TabIndex = 31;
            this.rdbtnTwo.TabStop = false;
            this.rdbtnTwo.Text = "radioButton2";
            this.rdbtnTwo.CheckedChanged += new EventHandler(InstructionType_CheckedChanged);
            // 
            // gbxBits
            // 
            this.gbxBits.CanvasColor = System.Drawing.SystemColors.Control;
            this.gbxBits.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.gbxBits.Controls.Add(this.numericUpDown);
            this.gbxBits.DrawTitleBox = false;
            this.gbxBits.Location = new System.Drawing.Point(12, 112);
            this.gbxBits.Name = "gbxBits";
            this.gbxBits.Size = new System.Drawing.Size(158, 51);
            // 
            // 
            // 
            this.gbxBits.Style.BackColor = System.Drawing.SystemColors.Control;
            this.gbxBits.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.gbxBits.Style.BackColorGradientAngle = 90;
            this.gbxBits.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gbxBits.Style.BorderBottomWidth = 1;
            this.gbxBits.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.gbxBits.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gbxBits.Style.BorderLeftWidth = 1;
            this.gbxBits.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gbxBits.Style.BorderRightWidth = 1;
            this.gbxBits.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gbxBits.Style.BorderTopWidth = 1;
            this.gbxBits.Style.CornerDiameter = 4;
            this.gbxBits.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.gbxBits.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.gbxBits.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.gbxBits.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.gbxBits.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.gbxBits.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.gbxBits.TabIndex = 8;
            this.gbxBits.Tag = "TXT=BITS_0;";
            this.gbxBits.Text = "Bits";
            // 
            // numericUpDown
            // 
            this.numericUpDown.Increment = 1;
            this.numericUpDown.IsContinuosClick = true;
            this.numericUpDown.Location = new System.Drawing.Point(21, 3);
            this.numericUpDown.MaximumSize = new System.Drawing.Size(32768, 21);
            this.numericUpDown.MaxValue = 300;
            this.numericUpDown.MinimumSize = new System.Drawing.Size(0, 21);
            this.numericUpDown.MinValue = 1;
            this.numericUpDown.Name = "numericUpDown";
            this.numericUpDown.Size = new System.Drawing.Size(72, 21);
            this.numericUpDown.TabIndex = 0;
            this.numericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.numericUpDown.Value = 1;
            // 
            // Encode
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(562, 262);
            this.Controls.Add(this.gbxBits);
            this.Controls.Add(this.m_frameType);
            this.Controls.Add(this.btnDestinationTagEditor);
            this.Controls.Add(this.txtDestinationComment);
            this.Controls.Add(this.txtDestinationAllocationNo);
            this.Controls.Add(this.txtDestinationTagName);
            this.Controls.Add(this.lblD1);
            this.Controls.Add(this.btnSourceTagNameEditor);
            this.Controls.Add(this.txtSourceComment);
            this.Controls.Add(this.txtSourceAllocationNo);
            this.Controls.Add(this.txtSourceTagName);
            this.Controls.Add(this.lblS1);
            this.Controls.Add(this.m_labelComment);
            this.Controls.Add(this.m_labelAllocationNumber);
            this.Controls.Add(this.m_lblTagName);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Encode";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "TXT=ENCODE_0;";
            this.Text = "Encode";
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.Encode_HelpButtonClicked);
            this.m_frameType.ResumeLayout(false);
            this.m_frameType.PerformLayout();
            this.gbxBits.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
}
