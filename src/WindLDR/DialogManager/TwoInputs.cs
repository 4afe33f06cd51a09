/*
 * Edits a ladder instruction that has one source operand, one destination operand and an optional
 * repeat count, together with a data type, output, delay or bit/timer choice in one combo box. The
 * caller builds the form with a command code, a symbol table id, a tag provider and the program,
 * then marks a type button through SetInstructionType, and may call ShowDataType, SetShowRepeat,
 * SetUpDialogForTimerAndCounter and LoadSymbol to prefill it. The form's own Tag holds the chosen
 * instruction code, which help, the combo handlers and the tag-box Leave handler read back, and
 * m_iCommand is refreshed from it whenever a type button becomes checked. Typing in a tag box
 * decides, through a helper, whether that operand is a symbol or a constant. OK validates the
 * input, registers the operands in the symbol table and, when GetSymbolRef is set, passes an
 * ordered operand list back.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.ConfigurationManagement;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.PLCTypeDependentFunctionalities;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Structures;
using WindLDR.Globals.WindLDROptions;
using WLRNV4CommonDialog.Controls.TagControlLib;

namespace WindLDR.DialogManager
{
	/// <summary>
	/// The DATA_TEXT part of the form's Tag and the m_iCommand field together carry the current
	/// instruction code. Most handlers branch on a fixed set of codes, so a new instruction code
	/// has to be added to each of those switches and condition lists.
	/// </summary>
	public class TwoInputs : Form
	{
		/// <summary>
		/// Callback that OK calls last, with the operand list, the instruction code and the chosen
		/// data type. When it is null, symbols are still registered but no list is handed back.
		/// </summary>
		public getSymbolReferences GetSymbolRef;

		/// <summary>
		/// The id of the symbol table that every lookup and every AddNewSymbol call in this form
		/// uses.
		/// </summary>
		private int m_symbolTableId;

		/// <summary>
		/// Id of the source symbol, set by the tag name editor or by OK.
		/// </summary>
		private int m_symbolSourceId;

		private int m_symbolDestinationId;

		private ITagProvider m_tagManager;

		/// <summary>
		/// The operand list that OK builds. It is kept between OK clicks so that the references it
		/// recorded can be released before the list is rebuilt.
		/// </summary>
		private List<OperandStruct> a_SymbolRefSource;

		/// <summary>
		/// The last parsed repeat count, or -1 when the repeat box is empty or not a number.
		/// </summary>
		private int m_iRepeatValue;

		/// <summary>
		/// Set by tag-box TextChanged and cleared by Enter. Leave reprocesses the tag name only
		/// while it is true.
		/// </summary>
		private bool isOperandModified;

		/// <summary>
		/// The instruction code that decides data type handling, the operand index layout in
		/// LoadSymbol and the output checks on OK.
		/// </summary>
		private int m_iCommand;

		private const int ON_DELAY = 0;

		private const int OFF_DELAY = 1;

		private const int COUNTER_WORD = 0;

		private const int COUTNER_DOUBLE = 1;

		/// <summary>
		/// Passed only to the tag-name change helper.
		/// </summary>
		private IProgram currentProgram;

		/// <summary>
		/// False when the source box holds a constant. OK then formats it with FormatConstantValue
		/// and registers it as ConstantType instead of a symbol.
		/// </summary>
		private bool isSourceSymbol = true;

		/// <summary>
		/// Same meaning as isSourceSymbol, but for the destination box.
		/// </summary>
		private bool isDestinationSymbol = true;

		private XMLResourceManager xmlResourceManager = XMLResourceManager.Default;

		/// <summary>
		/// Disposed in Dispose when it has been created.
		/// </summary>
		private IContainer components;

		private ButtonX btnSourceTagNameEditor;

		private TextBoxX txtSourceComment;

		private TextBoxX txtSourceAllocationNo;

		private LabelX lblS1;

		private LabelX m_labelComment;

		private LabelX m_labelAllocationNumber;

		private LabelX m_lblTagName;

		private LabelX lblDestinationRepeat;

		private LabelX lblD1;

		private CheckBoxX chkSourceRepeat;

		private LabelX lblSourceRepeat;

		private CheckBoxX chkDestinationRepeat;

		private ButtonX btnDestinationTagEditor;

		private TextBoxX txtDestinationComment;

		private TextBoxX txtDestinationAllocationNo;

		private LabelX lblRepeat;

		private TextBoxX m_txtRepeat;

		private ButtonX btnCancel;

		private ButtonX btnOk;

		private LabelX lblBorder;

		/// <summary>
		/// Depending on the instruction, this combo holds data types, output devices, on/off-delay
		/// choices or bit/timer choices. The group title is switched to match.
		/// </summary>
		private ComboBoxEx m_cmbDataType;

		private GroupPanel m_groupBoxDataType;

		/// <summary>
		/// The six type buttons are styled as radio buttons and share
		/// InstructionType_CheckedChanged. SetInstructionType addresses them by the numbers 1 to 6.
		/// </summary>
		private CheckBoxX rdbtnOne;

		public CheckBoxX rbtnFive;

		private CheckBoxX rdbtnTwo;

		public CheckBoxX rbtnSix;

		public CheckBoxX rdbtnThree;

		public CheckBoxX rdbtnFour;

		public GroupPanel m_frameType;

		/// <summary>
		/// Tag name entry boxes with a MaxLength of 20. They share the TextChanged, Enter and Leave
		/// handlers with the destination box.
		/// </summary>
		private TagTextBox txtSourceTagName;

		private TagTextBox txtDestinationTagName;

		/// <summary>
		/// Copies a caller-built button onto the matching type button. When assigning Checked
		/// changes the button's state, InstructionType_CheckedChanged runs first and updates the
		/// caption, Tag and m_iCommand. The lines after that then write Tag and Text again.
		/// </summary>
		public void SetInstructionType(RadioButton value)
		{
			CheckBoxX checkBoxX = new CheckBoxX();
			checkBoxX.Name = value.Name;
			checkBoxX.Text = value.Text;
			checkBoxX.Visible = value.Visible;
			checkBoxX.Tag = value.Tag;
			checkBoxX.Checked = value.Checked;
			// value.Name must parse as 1..6 and picks which of the six type buttons receives the
			// settings. Other numbers change nothing, and a non-numeric Name throws
			// FormatException.
			switch (int.Parse(value.Name))
			{
			case 2:
				checkBoxX = rdbtnTwo;
				break;
			case 1:
				checkBoxX = rdbtnOne;
				break;
			case 3:
				checkBoxX = rdbtnThree;
				break;
			case 4:
				checkBoxX = rdbtnFour;
				break;
			case 5:
				checkBoxX = rbtnFive;
				break;
			case 6:
				checkBoxX = rbtnSix;
				break;
			default:
				return;
			}
			// Visibility is copied in every case. The other properties are copied only for a
			// visible button, so a hidden button keeps its previous text and Tag.
			checkBoxX.Visible = value.Visible;
			if (value.Visible)
			{
				checkBoxX.Text = value.Text;
				checkBoxX.Enabled = value.Enabled;
				checkBoxX.Tag = value.Tag;
				checkBoxX.Checked = value.Checked;
				if (checkBoxX.Checked)
				{
					// A null Tag becomes empty so SetTextPart has a string to place the
					// instruction code into.
					if (Tag == null)
					{
						Tag = string.Empty;
					}
					// The DATA_TEXT part of the form's Tag is replaced by the button's Tag, which
					// must therefore be non-null when the button is checked.
					Tag = GlobalFunctions.SetTextPart(Tag.ToString(), checkBoxX.Tag.ToString(), TextPart.DATA_TEXT);
					// The caption takes the button's text, which OK later cuts at '(' to get the
					// mnemonic.
					Text = checkBoxX.Text;
				}
			}
		}

		/// <summary>
		/// Same rules as the RadioButton overload; m_cmbDataType_SelectedIndexChanged uses it to
		/// rebuild the buttons.
		/// </summary>
		public void SetInstructionType(CheckBoxX value)
		{
			CheckBoxX checkBoxX;
			switch (int.Parse(value.Name))
			{
			case 1:
				checkBoxX = rdbtnOne;
				break;
			case 2:
				checkBoxX = rdbtnTwo;
				break;
			case 3:
				checkBoxX = rdbtnThree;
				break;
			case 4:
				checkBoxX = rdbtnFour;
				break;
			case 5:
				checkBoxX = rbtnFive;
				break;
			case 6:
				checkBoxX = rbtnSix;
				break;
			default:
				return;
			}
			// Mirrors the RadioButton overload from this point. Assigning Checked below can fire
			// InstructionType_CheckedChanged on the target button.
			checkBoxX.Visible = value.Visible;
			if (value.Visible)
			{
				checkBoxX.Text = value.Text;
				checkBoxX.Enabled = value.Enabled;
				checkBoxX.Tag = value.Tag;
				checkBoxX.Checked = value.Checked;
				if (checkBoxX.Checked)
				{
					if (Tag == null)
					{
						Tag = string.Empty;
					}
					Tag = GlobalFunctions.SetTextPart(Tag.ToString(), checkBoxX.Tag.ToString(), TextPart.DATA_TEXT);
					Text = checkBoxX.Text;
				}
			}
		}

		/// <summary>
		/// Text of the label above the source column. InstructionType_CheckedChanged sets it to an
		/// operand prefix for the shift, counter and timer number codes.
		/// </summary>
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
		/// Shows or hides all six repeat controls together. OK checks the repeat count only while
		/// chkSourceRepeat is visible.
		/// </summary>
		public void SetShowRepeat(bool value)
		{
			chkDestinationRepeat.Visible = value;
			chkSourceRepeat.Visible = value;
			m_txtRepeat.Visible = value;
			lblRepeat.Visible = value;
			lblSourceRepeat.Visible = value;
			lblDestinationRepeat.Visible = value;
		}

		/// <summary>
		/// The combo is refilled even when the group is being hidden, and Move_Load later selects
		/// its first entry if nothing is selected.
		/// </summary>
		public void ShowDataType(bool value)
		{
			m_cmbDataType.Visible = value;
			m_groupBoxDataType.Visible = value;
			// Output instructions fill the combo from the code held in Tag, so Tag must already
			// carry an instruction code.
			if (m_iCommand == 1241 || m_iCommand == 1242 || m_iCommand == 1243)
			{
				HelperFunctions.FillOutputs(m_cmbDataType, Convert.ToInt32(GlobalFunctions.GetTextPart(Tag.ToString(), TextPart.DATA_TEXT)), true);
			}
			else
			{
				// For other commands, the list depends only on m_iCommand as it was set in the
				// constructor or by a type button.
				HelperFunctions.FillDataTypes(m_cmbDataType, m_iCommand);
			}
		}

		/// <summary>
		/// Tag is not set here. A button must be checked through SetInstructionType before anything
		/// reads Tag's instruction code, such as help, the output list or tag-box Leave.
		/// </summary>
		public TwoInputs(int command, int symbolTableID, ITagProvider tagManager, IProgram currentProgram)
		{
			// Must run first, because every control field used below is created here.
			InitializeComponent();
			m_tagManager = tagManager;
			m_symbolTableId = symbolTableID;
			m_iCommand = command;
			a_SymbolRefSource = new List<OperandStruct>();
			this.currentProgram = currentProgram;
			// Gives the combo its default entries. ShowDataType or SetUpDialogForTimerAndCounter
			// may replace them later.
			DataTypeHelperFunctions.AddDefaultDataTypes(m_cmbDataType);
			MultiLanguage.Default.UpdateStrings(this);
		}

		/// <summary>
		/// Opens the tag name editor as a modal child. The symbol that is picked comes back through
		/// ShowSourceSymbol.
		/// </summary>
		private void btnSourceTagNameEditor_Click(object sender, EventArgs e)
		{
			TagNameEditor tagNameEditor = new TagNameEditor(m_tagManager, m_symbolTableId);
			tagNameEditor.selectedTag = ShowSourceSymbol;
			tagNameEditor.ShowDialog(this);
		}

		/// <summary>
		/// Same as the source editor button, but the result goes to ShowDestinationSymbol.
		/// </summary>
		private void btnDestinationTagEditor_Click(object sender, EventArgs e)
		{
			TagNameEditor tagNameEditor = new TagNameEditor(m_tagManager, m_symbolTableId);
			tagNameEditor.selectedTag = ShowDestinationSymbol;
			tagNameEditor.ShowDialog(this);
		}

		/// <summary>
		/// Writing the tag name box fires txtTagName_TextChanged, which recomputes isSourceSymbol
		/// and marks the operand as modified.
		/// </summary>
		public void ShowSourceSymbol(ISymbol symbol, int symbolSourceId)
		{
			// Null means nothing was picked in the editor, and the fields stay as they were.
			if (symbol != null)
			{
				m_symbolSourceId = symbolSourceId;
				txtSourceComment.Text = symbol.GetComment();
				// The comment box starts disabled and is enabled once a symbol has been chosen.
				txtSourceComment.Enabled = true;
				txtSourceAllocationNo.Text = symbol.GetAllocationNumber();
				txtSourceTagName.Text = symbol.GetTagName(false);
				manageComments(symbol);
			}
		}

		/// <summary>
		/// Counterpart of ShowSourceSymbol for the destination column. Its symbolSourceId argument
		/// is stored as the destination id.
		/// </summary>
		public void ShowDestinationSymbol(ISymbol symbol, int symbolSourceId)
		{
			if (symbol != null)
			{
				m_symbolDestinationId = symbolSourceId;
				txtDestinationComment.Text = symbol.GetComment();
				txtDestinationComment.Enabled = true;
				txtDestinationAllocationNo.Text = symbol.GetAllocationNumber();
				txtDestinationTagName.Text = symbol.GetTagName(false);
				manageComments(symbol);
			}
		}

		private void manageComments(ISymbol symbol)
		{
			// Passes both tag/comment box pairs, not only the one just edited.
			Hashtable textComnponent = new Hashtable
			{
				{ txtSourceTagName, txtSourceComment },
				{ txtDestinationTagName, txtDestinationComment }
			};
			GlobalFunctions.ManageComments(symbol.GetTagName(false), symbol.GetComment(), textComnponent);
		}

		/// <summary>
		/// Shared by both Repeat boxes, and wired to each of them in InitializeComponent.
		/// </summary>
		private void chkSourceRepeat_CheckedChanged(object sender, EventArgs e)
		{
			// Shared by both Repeat boxes. The count box is enabled while either is checked.
			if (chkSourceRepeat.Checked || chkDestinationRepeat.Checked)
			{
				m_txtRepeat.Enabled = true;
			}
			else
			{
				m_txtRepeat.Enabled = false;
			}
			if (chkSourceRepeat.Checked)
			{
				// "R" marks a repeated operand in the column heading, and "-" marks a plain one.
				lblSourceRepeat.Text = "R";
			}
			else
			{
				lblSourceRepeat.Text = "-";
			}
			if (chkDestinationRepeat.Checked)
			{
				lblDestinationRepeat.Text = "R";
			}
			else
			{
				lblDestinationRepeat.Text = "-";
			}
		}

		/// <summary>
		/// btnCancel also carries DialogResult.Cancel and is the form's CancelButton, so Esc ends
		/// up here.
		/// </summary>
		private void btnCancel_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void btnOk_Click(object sender, EventArgs e)
		{
			// Taking focus away from the tag boxes first makes their Leave handler add prefixes
			// and normalize the tag name before any field is read.
			btnOk.Focus();
			try
			{
				bool repeatEnabled = false;
				// First check: the instruction must be allowed on the current PLC before any
				// operand is looked at.
				if (!HelperFunctions.IsInstructionValidForPLC(m_iCommand))
				{
					string mLString = xmlResourceManager.GetMLString("INVALID_INSTRUCTION_MESSAGE_0", "Instruction is invalid for this PLC");
					string mLString2 = xmlResourceManager.GetMLString("IDS_Error", "Error");
					MessageBox.Show(mLString, mLString2, MessageBoxButtons.OK, MessageBoxIcon.Hand);
					// Resetting DialogResult keeps the modal dialog from closing on this error.
					base.DialogResult = DialogResult.None;
					return;
				}
				// Both tag boxes must be filled. The helper reports the problem and OK stops.
				if (!HelperFunctions.CheckForBlankOperand(new TextBox[2] { txtSourceTagName, txtDestinationTagName }))
				{
					return;
				}
				// When the repeat controls are hidden, the count is not validated here, but the
				// Checked state of the boxes still flows into the operands below.
				if (chkSourceRepeat.Visible && (chkSourceRepeat.Checked || chkDestinationRepeat.Checked))
				{
					if (!HelperFunctions.IsRepeatOK(m_txtRepeat))
					{
						return;
					}
					repeatEnabled = true;
				}
				ISymbolTable symbolTable = m_tagManager.GetSymbolTable(m_symbolTableId);
				if (symbolTable == null)
				{
					// Thrown on purpose so that the catch block below shows the message and the
					// dialog stays open.
					throw new NullReferenceException();
				}
				// Tags that are not in the symbol table stop OK here.
				if (!HelperFunctions.CheckforUnregisteredTags(symbolTable, new TextBox[2] { txtSourceTagName, txtDestinationTagName }))
				{
					return;
				}
				// The mnemonic is the caption up to '('; "MOV  (Move)" gives "MOV  ". A caption
				// without '(' makes Substring throw, which the catch below reports.
				string mnemonicName = Text.Substring(0, Text.IndexOf('('));
				EnumDataTypes enumDataTypes = EnumDataTypes.NoDataType;
				int command = m_iCommand;
				// Timer and counter codes keep NONE, because for them the combo holds the delay or
				// bit/timer choice, not a data type.
				if (command != 1013 && command != 1278 && command != 1014 && command != 1015 && command != 1016 && command != 1279 && command != 1280 && command != 1281 && command != 1017 && command != 1018 && command != 1019 && command != 1282 && command != 1283 && command != 1284)
				{
					enumDataTypes = DataTypeHelperFunctions.GetDataType(m_cmbDataType);
				}
				int repeatCount = -1;
				// -1 means no repeat count. The box is enabled only while either Repeat box is
				// checked.
				if (m_txtRepeat.Enabled)
				{
					repeatCount = Convert.ToInt32(m_txtRepeat.Text);
				}
				// These calls may rewrite the allocation boxes, so the allocation numbers are read
				// only afterwards.
				HelperFunctions.FormatConstantValue(isSourceSymbol, txtSourceTagName, txtSourceAllocationNo, enumDataTypes);
				HelperFunctions.FormatConstantValue(isDestinationSymbol, txtDestinationTagName, txtDestinationAllocationNo, enumDataTypes);
				string allocationNo = txtSourceAllocationNo.Text;
				string allocationNo2 = txtDestinationAllocationNo.Text;
				// Operand index 1 is the source and 2 is the destination. Both share the data type
				// and the repeat count.
				TagOperand tagOperand = HelperFunctions.GetTagOperand(m_iCommand, enumDataTypes, symbolTable, 1, allocationNo, chkSourceRepeat.Checked, repeatCount, txtSourceTagName);
				TagOperand tagOperand2 = HelperFunctions.GetTagOperand(m_iCommand, enumDataTypes, symbolTable, 2, allocationNo2, chkDestinationRepeat.Checked, repeatCount, txtDestinationTagName);
				// The repeat count is wrapped as operand 3 so it can be validated like the others
				// when repeat is on.
				TagOperand tagOperand3 = new TagOperand(3, m_txtRepeat.Text, false, -1, m_txtRepeat);
				// Checks source and destination together against the mnemonic, the code and the
				// data type.
				if (!HelperFunctions.ValidateOperands(mnemonicName, m_iCommand.ToString(), enumDataTypes, tagOperand, tagOperand2))
				{
					return;
				}
				if (m_iCommand == 1241 || m_iCommand == 1243 || m_iCommand == 1242)
				{
					// For these outputs, a destination with a valid allocation number must have
					// zero as its first digit. Otherwise error 16 is shown and focus returns to
					// the destination tag.
					if (GlobalFunctions.IsValidAllocationNumber(allocationNo2) && !GlobalFunctions.IsZeroFirstDigit(tagOperand2))
					{
						HelperFunctions.ShowError(16, string.Empty, string.Empty);
						txtDestinationTagName.Focus();
						txtDestinationTagName.SelectAll();
						return;
					}
				}
				// Set above only when the repeat controls are visible and a Repeat box is checked.
				if (repeatEnabled)
				{
					if (!HelperFunctions.IsValidRepeatCount(m_txtRepeat.Text.Trim()))
					{
						m_txtRepeat.Focus();
						m_txtRepeat.SelectAll();
						return;
					}
					if (!HelperFunctions.ValidateOperands(mnemonicName, m_iCommand.ToString(), enumDataTypes, tagOperand3))
					{
						return;
					}
					// A source-only repeat only raises a warning; the input is still accepted.
					if (chkSourceRepeat.Checked && !chkDestinationRepeat.Checked)
					{
						string mLString3 = xmlResourceManager.GetMLString("IDS_INVALID_REPEAT", "Invalid repeat setting");
						string mLString4 = xmlResourceManager.GetMLString("IDS_Warning", "Warning");
						MessageBox.Show(mLString3, mLString4, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					}
				}
				// Releases the references recorded by an earlier OK on this dialog before
				// registering new ones. On the first OK the list is still empty.
				HelperFunctions.RemoveSymbolReferences(symbolTable, a_SymbolRefSource);
				// Re-read here, because an empty box falls back to the symbol table lookup below.
				allocationNo = txtSourceAllocationNo.Text;
				// An empty allocation box means the allocation number is looked up from the tag
				// name.
				if (allocationNo.Equals(string.Empty))
				{
					allocationNo = symbolTable.GetAllocationNumber(txtSourceTagName.Text.Trim());
				}
				allocationNo2 = txtDestinationAllocationNo.Text;
				if (allocationNo2.Equals(string.Empty))
				{
					allocationNo2 = symbolTable.GetAllocationNumber(txtDestinationTagName.Text.Trim());
				}
				if (!isSourceSymbol)
				{
					// A constant is registered with its own value as both tag name and allocation
					// number.
					m_symbolSourceId = m_tagManager.AddNewSymbol(m_symbolTableId, allocationNo, string.Empty, allocationNo, isUsed: true, 2, EnumOperandFieldType.ConstantType);
				}
				else
				{
					// When the helper returns null, m_symbolSourceId keeps the value from an
					// earlier pick or OK.
					ISymbol symbol = HelperFunctions.CheckAndAddNewSymbol(symbolTable, txtSourceTagName.Text, allocationNo, txtSourceComment.Text, true);
					if (symbol != null)
					{
						m_symbolSourceId = symbol.GetSymbolId();
						symbol.SetIsUsed(true);
						symbol.SetComment(txtSourceComment.Text);
					}
				}
				if (!isDestinationSymbol)
				{
					// The destination constant is registered the same way as the source constant.
					m_symbolDestinationId = m_tagManager.AddNewSymbol(m_symbolTableId, allocationNo2, string.Empty, allocationNo2, isUsed: true, 2, EnumOperandFieldType.ConstantType);
				}
				else
				{
					ISymbol symbol2 = HelperFunctions.CheckAndAddNewSymbol(symbolTable, txtDestinationTagName.Text, allocationNo2, txtDestinationComment.Text, true);
					if (symbol2 != null)
					{
						m_symbolDestinationId = symbol2.GetSymbolId();
						symbol2.SetIsUsed(true);
						symbol2.SetComment(txtDestinationComment.Text);
					}
				}
				// Symbols are registered even when no callback is attached; only the operand list
				// depends on GetSymbolRef.
				if (GetSymbolRef != null)
				{
					// The previous references were released above, so the list is rebuilt from
					// empty.
					a_SymbolRefSource.Clear();
					// The order of entries here must match the indexes LoadSymbol reads back: the
					// entries from AddEmptyOperandStruct, the optional device-type entry, then
					// source, destination and, with repeat, the block size.
					HelperFunctions.AddEmptyOperandStruct(ref a_SymbolRefSource, m_iCommand);
					if (m_iCommand == 1241 || m_iCommand == 1242 || m_iCommand == 1243)
					{
						// Only the first character of the selected output text is kept, and it is
						// registered as a DEVICE_TYPE symbol.
						string deviceType = m_cmbDataType.Text.Substring(0, 1);
						m_tagManager.AddNewSymbol(m_symbolTableId, deviceType, string.Empty, deviceType, isUsed: true, 2, EnumOperandFieldType.DEVICE_TYPE);
						OperandStruct deviceTypeOperand = new OperandStruct();
						a_SymbolRefSource.Add(deviceTypeOperand);
						deviceTypeOperand.AllocationNumber = deviceType;
						deviceTypeOperand.EnumOperandFieldType = EnumOperandFieldType.DEVICE_TYPE;
					}
					OperandStruct operand = new OperandStruct();
					// The repeat flag travels with each operand, and LoadSymbol uses it to check
					// the Repeat boxes again.
					operand.RepeatFlag = (chkSourceRepeat.Checked ? true : false);
					operand.EnumOperandFieldType = (isSourceSymbol ? EnumOperandFieldType.Symbol : EnumOperandFieldType.ConstantType);
					// An allocation number longer than one character that starts with "U" is
					// always recorded as a symbol, whatever the tag box held. LoadSymbol hides
					// such numbers again.
					if (allocationNo.Length > 1 && allocationNo.Substring(0, 1) == "U")
					{
						operand.EnumOperandFieldType = EnumOperandFieldType.Symbol;
					}
					operand.AllocationNumber = allocationNo;
					a_SymbolRefSource.Add(operand);
					operand = new OperandStruct();
					operand.RepeatFlag = (chkDestinationRepeat.Checked ? true : false);
					operand.EnumOperandFieldType = (isDestinationSymbol ? EnumOperandFieldType.Symbol : EnumOperandFieldType.ConstantType);
					if (allocationNo2.Length > 1 && allocationNo2.Substring(0, 1) == "U")
					{
						operand.EnumOperandFieldType = EnumOperandFieldType.Symbol;
					}
					operand.AllocationNumber = allocationNo2;
					a_SymbolRefSource.Add(operand);
					// The block size entry holds the repeat count text. The count is also
					// registered as a constant whose tag name equals its value, so LoadSymbol can
					// read the text back through GetTagName.
					if (chkSourceRepeat.Checked || chkDestinationRepeat.Checked)
					{
						operand = new OperandStruct();
						operand.EnumOperandFieldType = EnumOperandFieldType.BLOCK_SIZE;
						m_tagManager.AddNewSymbol(m_symbolTableId, m_txtRepeat.Text.ToString(), string.Empty, m_txtRepeat.Text.ToString(), isUsed: true, 2, EnumOperandFieldType.ConstantType);
						int symbolId = symbolTable.Find(m_txtRepeat.Text.ToString()).GetSymbolId();
						operand.AllocationNumber = m_txtRepeat.Text.ToString();
						a_SymbolRefSource.Add(operand);
					}
					// The callback receives the code current at OK. A timer or counter toggle may
					// have changed it since the form opened.
					GetSymbolRef(a_SymbolRefSource, m_iCommand, enumDataTypes);
				}
				// Reached only after every check passed. Each failed check returns earlier and
				// leaves the dialog open with the user's input.
				Close();
			}
			catch (Exception cy)
			{
				// Any exception, including a missing symbol table, is shown as a message and the
				// dialog stays open.
				MessageBox.Show(cy.Message);
			}
		}

		/// <summary>
		/// Both tag boxes share this handler. The helper's bool result decides whether OK treats
		/// the operand as a symbol or as a constant, and the helper also receives that column's
		/// allocation, comment and repeat controls.
		/// </summary>
		private void txtTagName_TextChanged(object sender, EventArgs e)
		{
			// The symbol table is fetched again on every keystroke, so the helper sees its current
			// state.
			ISymbolTable symbolTable = m_tagManager.GetSymbolTable(m_symbolTableId);
			if (sender == txtSourceTagName)
			{
				isSourceSymbol = HelperFunctions.HandleTagNameTextChangeEvent(symbolTable, txtSourceTagName, txtSourceAllocationNo, txtSourceComment, chkSourceRepeat, currentProgram);
			}
			else
			{
				isDestinationSymbol = HelperFunctions.HandleTagNameTextChangeEvent(symbolTable, txtDestinationTagName, txtDestinationAllocationNo, txtDestinationComment, chkDestinationRepeat, currentProgram);
			}
			// Programmatic writes set this as well, so text placed by LoadSymbol or the tag editor
			// counts as modified.
			isOperandModified = true;
		}

		private void m_txtRepeat_TextChanged(object sender, EventArgs e)
		{
			try
			{
				// Parsing and writing back normalizes the text; for example, "07" becomes "7".
				// Empty or unparsable text gives -1 and clears the box. With MaxLength 2 the value
				// stays within 0..99.
				m_iRepeatValue = Convert.ToInt32(m_txtRepeat.Text.ToString());
			}
			catch
			{
				m_iRepeatValue = -1;
			}
			if (m_iRepeatValue != -1)
			{
				// Writing the normalized text fires this handler once more. The second pass parses
				// to the same value.
				m_txtRepeat.Text = m_iRepeatValue.ToString();
			}
			else
			{
				m_txtRepeat.Text = string.Empty;
			}
		}

		/// <summary>
		/// Filters keys typed into the repeat box before they reach the text.
		/// </summary>
		private void m_txtRepeat_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '\u0016')
			{
				e.Handled = true;
			}
			// Only Backspace and the characters '/' through ':' get through. Anything that still
			// fails to parse is cleared by the TextChanged handler.
			if (e.KeyChar != '\b' && (e.KeyChar < '/' || e.KeyChar > ':'))
			{
				e.Handled = true;
			}
		}

		private void Move_Load(object sender, EventArgs e)
		{
			// Ensures a selection so the combo always has an entry when OK reads it.
			if (m_cmbDataType.Items.Count > 0 && m_cmbDataType.SelectedIndex < 0)
			{
				m_cmbDataType.SelectedIndex = 0;
			}
		}

		/// <summary>
		/// Shared by the tag, allocation and repeat boxes. Only Ctrl+Backspace is passed to the
		/// helper, and all other keys follow the normal path.
		/// </summary>
		private void Move_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Back && e.Modifiers == Keys.Control)
			{
				HelperFunctions.HandleKeyDownForTextBox((TextBoxX)sender, e);
			}
		}

		private void TwoInputs_Activated(object sender, EventArgs e)
		{
			// Runs on every activation, including the return from the tag name editor.
			txtSourceTagName.Focus();
		}

		/// <summary>
		/// Runs for each of the six type buttons, both when one is checked and when one is
		/// unchecked.
		/// </summary>
		private void InstructionType_CheckedChanged(object sender, EventArgs e)
		{
			CheckBoxX checkBoxX = (CheckBoxX)sender;
			// Reset first so that switching away from a delay or output variant restores the
			// default heading. This event also fires for the button being unchecked.
			m_groupBoxDataType.Text = xmlResourceManager.GetMLString("DATA TYPE_1");
			if (checkBoxX.Checked)
			{
				Text = checkBoxX.Text;
				if (Tag == null)
				{
					Tag = string.Empty;
				}
				Tag = GlobalFunctions.SetTextPart(Tag.ToString(), checkBoxX.Tag.ToString(), TextPart.DATA_TEXT);
				// m_iCommand follows the newly checked button, so OK, LoadSymbol and ShowDataType
				// see the new instruction.
				m_iCommand = Convert.ToInt32(GlobalFunctions.GetTextPart(Tag.ToString(), TextPart.DATA_TEXT));
				switch (Convert.ToInt32(GlobalFunctions.GetTextPart(Tag.ToString(), TextPart.DATA_TEXT)))
				{
				// Codes without special handling keep the default heading and leave the combo as
				// it is.
				default:
					return;
				case 1013:
				case 1014:
				case 1015:
				case 1016:
					// Without delay support the default heading stays.
					if (!PLCTypeDependentFunctionality.Instance.SupportsDelaySettingForTimerInstructions())
					{
						return;
					}
					m_groupBoxDataType.Text = xmlResourceManager.GetMLString("IDS_DELAY_SETTING", "Delay Setting:");
					break;
				case 1278:
				case 1279:
				case 1280:
				case 1281:
					m_groupBoxDataType.Text = xmlResourceManager.GetMLString("IDS_DELAY_SETTING", "Delay Setting:");
					break;
				case 1020:
				case 1021:
					// Shift and counter codes relabel the source column with the prefix of the
					// operand kind it expects.
					SourceLabel = GlobalFunctions.GetOperandTypePrefix(EnumOperandTypes.COUNTER_NO);
					break;
				case 1022:
				case 1023:
					SourceLabel = GlobalFunctions.GetOperandTypePrefix(EnumOperandTypes.SHIFT_BIT_NO);
					break;
				case 1024:
				case 1025:
					SourceLabel = GlobalFunctions.GetOperandTypePrefix(EnumOperandTypes.TIMER_NO);
					break;
				case 1169:
				case 1170:
				case 1192:
				case 1209:
				case 1210:
				case 1215:
				case 1216:
				case 1219:
				case 1277:
				case 1254:
				case 1255:
				case 1256:
				case 1257:
				case 1258:
				case 1259:
				case 1260:
				case 1261:
				case 1262:
				case 1263:
				case 1264:
					// Data-type instructions get the combo list that belongs to the new code.
					HelperFunctions.FillDataTypes(m_cmbDataType, Convert.ToInt32(GlobalFunctions.GetTextPart(Tag.ToString(), TextPart.DATA_TEXT)));
					break;
				case 1241:
				case 1242:
				case 1243:
				{
					m_groupBoxDataType.Text = xmlResourceManager.GetMLString("OUTPUT_1");
					string selectedOutput = string.Empty;
					// Remembers the current output so it survives the refill when the new list
					// still contains it.
					if (m_cmbDataType.SelectedItem != null)
					{
						selectedOutput = m_cmbDataType.SelectedItem.ToString();
					}
					HelperFunctions.FillOutputs(m_cmbDataType, Convert.ToInt32(GlobalFunctions.GetTextPart(Tag.ToString(), TextPart.DATA_TEXT)), true);
					if (m_cmbDataType.Items.Contains(selectedOutput))
					{
						m_cmbDataType.SelectedItem = selectedOutput;
					}
					break;
				}
				}
			}
		}

		/// <summary>
		/// cursorType is an instruction code. The combo is refilled with the two choices of its
		/// timer or counter family, and the entry matching the code is preselected. For example,
		/// 1280 lists on-delay and off-delay and selects off-delay.
		/// </summary>
		public void SetUpDialogForTimerAndCounter(int cursorType)
		{
			// Cleared before the switch, so any previous data types are gone even for codes that
			// are not handled.
			m_cmbDataType.Items.Clear();
			string mLString = xmlResourceManager.GetMLString("IDS_ON_DELAY");
			string mLString2 = xmlResourceManager.GetMLString("IDS_OFF_DELAY");
			string initialSelection = string.Empty;
			bool isDelayChoice = false;
			// Any other code returns with the list already cleared.
			switch (cursorType)
			{
			case 1013:
			case 1014:
			case 1015:
			case 1016:
				isDelayChoice = true;
				initialSelection = mLString;
				break;
			case 1278:
			case 1279:
			case 1280:
			case 1281:
				isDelayChoice = true;
				initialSelection = mLString2;
				break;
			case 1017:
			case 1018:
			case 1019:
				initialSelection = DataTypeHelperFunctions.SelectDataType(EnumDataTypes.Bit);
				break;
			case 1282:
			case 1283:
			case 1284:
				initialSelection = DataTypeHelperFunctions.SelectDataType(EnumDataTypes.TIMER);
				break;
			default:
				return;
			}
			// The order of the two entries (on-delay then off-delay, or bit then timer) defines
			// the indexes that m_cmbDataType_SelectedIndexChanged tests.
			if (isDelayChoice)
			{
				m_groupBoxDataType.Text = xmlResourceManager.GetMLString("IDS_DELAY_SETTING");
				m_cmbDataType.Items.Add(mLString);
				m_cmbDataType.Items.Add(mLString2);
			}
			else
			{
				DataTypeHelperFunctions.AddDataType(m_cmbDataType, EnumDataTypes.Bit);
				DataTypeHelperFunctions.AddDataType(m_cmbDataType, EnumDataTypes.TIMER);
			}
			// The selection matches one of the two entries added just above.
			m_cmbDataType.SelectedItem = initialSelection;
			// Subscribed only after the initial selection, so selecting the starting entry does
			// not convert the instruction.
			m_cmbDataType.SelectedIndexChanged += m_cmbDataType_SelectedIndexChanged;
		}

		/// <summary>
		/// Converts the instruction to the partner family when the selected entry no longer matches
		/// the current one. The type buttons are rebuilt with the partner codes through
		/// SetInstructionType.
		/// </summary>
		private void m_cmbDataType_SelectedIndexChanged(object sender, EventArgs e)
		{
			IConfigurationManager instance = ConfigurationManager.Instance;
			// The current code is read from Tag, which SetInstructionType keeps in step with the
			// checked button.
			int command = Convert.ToInt32(GlobalFunctions.GetTextPart(Tag.ToString(), TextPart.DATA_TEXT));
			int[] convBoxInstruction = null;
			switch (command)
			{
			case 1013:
			case 1014:
			case 1015:
			case 1016:
				// Index 0 is the first entry added by SetUpDialogForTimerAndCounter, which already
				// matches this family, so nothing changes.
				if (m_cmbDataType.SelectedIndex == 0)
				{
					return;
				}
				// The off-delay codes, in the same order as the on-delay codes, so that positions
				// line up with ToggleTimerCounter.
				convBoxInstruction = new int[4] { 1278, 1279, 1280, 1281 };
				break;
			case 1278:
			case 1279:
			case 1280:
			case 1281:
				if (m_cmbDataType.SelectedIndex == 1)
				{
					return;
				}
				convBoxInstruction = new int[4] { 1013, 1014, 1015, 1016 };
				break;
			case 1017:
			case 1018:
			case 1019:
				if (m_cmbDataType.SelectedIndex == 0)
				{
					return;
				}
				convBoxInstruction = new int[3] { 1282, 1283, 1284 };
				break;
			case 1282:
			case 1283:
			case 1284:
				if (m_cmbDataType.SelectedIndex == 1)
				{
					return;
				}
				convBoxInstruction = new int[3] { 1017, 1018, 1019 };
				break;
			default:
				return;
			}
			// Buttons are named "1", "2" and so on in order. Codes without an instruction name are
			// skipped without using up a number.
			int buttonNumber = 1;
			int[] array = convBoxInstruction;
			foreach (int code in array)
			{
				ArrayList instructionName = instance.GetInstructionName(code);
				// A carrier that is never shown. SetInstructionType copies its values onto the
				// type button whose number matches its Name.
				CheckBoxX checkBoxX = new CheckBoxX();
				if (instructionName.Count > 0)
				{
					checkBoxX.Name = buttonNumber.ToString();
					checkBoxX.Text = instructionName[0].ToString();
					checkBoxX.Visible = true;
					checkBoxX.Enabled = true;
					checkBoxX.Tag = code;
					// Checks the partner of the current code, so the same position stays selected
					// in the other family; for example, 1015 becomes 1280.
					checkBoxX.Checked = code == ToggleTimerCounter(command);
					// At most four codes are passed, so buttons five and six keep their previous
					// state.
					SetInstructionType(checkBoxX);
					buttonNumber++;
				}
			}
			// SetInstructionType has written the new instruction code into Tag through the checked
			// button, and m_iCommand is refreshed from there.
			m_iCommand = Convert.ToInt32(GlobalFunctions.GetTextPart(Tag.ToString(), TextPart.DATA_TEXT));
		}

		/// <summary>
		/// Maps each code to its partner in the other family, in both directions, e.g. 1017 and
		/// 1282. Any other code comes back unchanged.
		/// </summary>
		private int ToggleTimerCounter(int timerCounter)
		{
			switch (timerCounter)
			{
			default:
				return timerCounter;
			case 1013:
				return 1278;
			case 1014:
				return 1279;
			case 1015:
				return 1280;
			case 1016:
				return 1281;
			case 1017:
				return 1282;
			case 1018:
				return 1283;
			case 1019:
				return 1284;
			case 1278:
				return 1013;
			case 1279:
				return 1014;
			case 1280:
				return 1015;
			case 1281:
				return 1016;
			case 1282:
				return 1017;
			case 1283:
				return 1018;
			case 1284:
				return 1019;
			}
		}

		/// <summary>
		/// The index layout depends on the command. In the first group the source is at [1], the
		/// destination at [2] and the repeat count at [3]; otherwise they are at [0], [1] and [2].
		/// It must match the list built in btnOk_Click.
		/// </summary>
		public void LoadSymbol(List<OperandStruct> a_OperandStructList, EnumDataTypes a_eDataType)
		{
			// The symbol table is looked up again here. GetTagName and GetComment turn each stored
			// allocation number back into the text shown in the boxes.
			ISymbolTable symbolTable = m_tagManager.GetSymbolTable(m_symbolTableId);
			string tagName = string.Empty;
			// The commands in this list use the layout with a leading entry, which matches
			// AddEmptyOperandStruct and the device-type entry in btnOk_Click.
			if (m_iCommand == 1169 || m_iCommand == 1170 || m_iCommand == 1209 || m_iCommand == 1210 || m_iCommand == 1216 || m_iCommand == 1215 || m_iCommand == 1192 || m_iCommand == 1219 || m_iCommand == 1256 || m_iCommand == 1257 || m_iCommand == 1258 || m_iCommand == 1259 || m_iCommand == 1260 || m_iCommand == 1261 || m_iCommand == 1254 || m_iCommand == 1255 || m_iCommand == 1263 || m_iCommand == 1262 || m_iCommand == 1264 || m_iCommand == 1241 || m_iCommand == 1242 || m_iCommand == 1243 || m_iCommand == 1207 || m_iCommand == 1230 || m_iCommand == 1277 || m_iCommand == 1097 || m_iCommand == 1296 || m_iCommand == 1295)
			{
				if (a_OperandStructList != null)
				{
					// The tag name shown is the one registered for the stored allocation number.
					tagName = symbolTable.GetTagName(a_OperandStructList[1].AllocationNumber);
					txtSourceAllocationNo.Text = a_OperandStructList[1].AllocationNumber;
					// Allocation numbers starting with "U" (longer than one character) are not
					// shown; the tag name alone stands for them.
					if (txtSourceAllocationNo.Text.Length > 1 && txtSourceAllocationNo.Text.Substring(0, 1).Equals("U"))
					{
						txtSourceAllocationNo.Text = string.Empty;
					}
					txtSourceTagName.Text = tagName;
					txtSourceComment.Text = symbolTable.GetComment(tagName);
					// In this group, repeat is restored only for operands that are not constants.
					if (a_OperandStructList[1].RepeatFlag && a_OperandStructList[1].EnumOperandFieldType != EnumOperandFieldType.ConstantType)
					{
						chkSourceRepeat.Checked = true;
						// Index 3 holds the block size. Because the count was registered with its
						// value as the tag name, GetTagName gives the count text back.
						m_txtRepeat.Text = symbolTable.GetTagName(a_OperandStructList[3].AllocationNumber);
					}
					// The destination is read only when the list has an entry at index 2.
					if (a_OperandStructList.Count > 2)
					{
						tagName = symbolTable.GetTagName(a_OperandStructList[2].AllocationNumber);
						txtDestinationAllocationNo.Text = a_OperandStructList[2].AllocationNumber;
						if (txtDestinationAllocationNo.Text.Length > 1 && txtDestinationAllocationNo.Text.Substring(0, 1).Equals("U"))
						{
							txtDestinationAllocationNo.Text = string.Empty;
						}
						txtDestinationTagName.Text = tagName;
						txtDestinationComment.Text = symbolTable.GetComment(tagName);
						if (a_OperandStructList[2].RepeatFlag && a_OperandStructList[2].EnumOperandFieldType != EnumOperandFieldType.ConstantType)
						{
							chkDestinationRepeat.Checked = true;
							m_txtRepeat.Text = symbolTable.GetTagName(a_OperandStructList[3].AllocationNumber);
						}
					}
				}
			}
			else if (a_OperandStructList != null)
			{
				tagName = symbolTable.GetTagName(a_OperandStructList[0].AllocationNumber);
				txtSourceAllocationNo.Text = a_OperandStructList[0].AllocationNumber;
				if (txtSourceAllocationNo.Text.Length > 1 && txtSourceAllocationNo.Text.Substring(0, 1).Equals("U"))
				{
					txtSourceAllocationNo.Text = string.Empty;
				}
				txtSourceTagName.Text = tagName;
				txtSourceComment.Text = symbolTable.GetComment(tagName);
				// In this layout, the repeat flag is restored without the constant check used in
				// the first group.
				if (a_OperandStructList[0].RepeatFlag)
				{
					chkSourceRepeat.Checked = true;
					m_txtRepeat.Text = symbolTable.GetTagName(a_OperandStructList[2].AllocationNumber);
				}
				if (a_OperandStructList.Count > 1)
				{
					tagName = symbolTable.GetTagName(a_OperandStructList[1].AllocationNumber);
					txtDestinationAllocationNo.Text = a_OperandStructList[1].AllocationNumber;
					if (txtDestinationAllocationNo.Text.Length > 1 && txtDestinationAllocationNo.Text.Substring(0, 1).Equals("U"))
					{
						txtDestinationAllocationNo.Text = string.Empty;
					}
					txtDestinationTagName.Text = tagName;
					txtDestinationComment.Text = symbolTable.GetComment(tagName);
					// Destination repeat also needs a third entry, because index 2 holds the
					// count.
					if (a_OperandStructList.Count > 2 && a_OperandStructList[1].RepeatFlag)
					{
						chkDestinationRepeat.Checked = true;
						m_txtRepeat.Text = symbolTable.GetTagName(a_OperandStructList[2].AllocationNumber);
					}
				}
			}
			if (m_iCommand == 1241 || m_iCommand == 1242 || m_iCommand == 1243)
			{
				// For these outputs, entry [0] holds the device type. FindString matches by
				// prefix, and the first entry is used when nothing matches.
				int foundIndex = m_cmbDataType.FindString(a_OperandStructList[0].AllocationNumber);
				// For example, a stored entry whose text is the start of the third output selects
				// index 2, and no match selects index 0.
				m_cmbDataType.SelectedIndex = ((foundIndex > -1) ? foundIndex : 0);
			}
			// Applied last, so an explicit data type overrides the selection made above.
			if (a_eDataType != EnumDataTypes.NoDataType)
			{
				// The helper is given the data type that came with the operand list.
				HelperFunctions.SelectDataType(m_cmbDataType, a_eDataType);
			}
		}

		/// <summary>
		/// Shared by the tag boxes and the repeat box. Selecting all lets typing replace the text,
		/// and clearing the flag starts change tracking for Leave.
		/// </summary>
		private void textBox_Enter(object sender, EventArgs e)
		{
			(sender as TextBox).SelectAll();
			isOperandModified = false;
		}

		/// <summary>
		/// For command 1230 on the two PLC families checked here, help opens a fixed FBD topic.
		/// Otherwise, help opens for the instruction code held in Tag.
		/// </summary>
		private void TwoInputs_HelpButtonClicked(object sender, CancelEventArgs e)
		{
			if (m_iCommand == 1230 && (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType) || GlobalFunctions.IsFT2ATouch(GlobalFunctions.PLCType)))
			{
				GlobalFunctions.ShowHelp(this, HelpFileType.FBD, 1576);
			}
			else
			{
				HelperFunctions.ShowHelpOnRungElement(Convert.ToInt32(GlobalFunctions.GetTextPart(Tag.ToString(), TextPart.DATA_TEXT)));
			}
		}

		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			if (keyData == Keys.F1)
			{
				// F1 goes to the same handler as the title-bar help button; that handler does not
				// use its arguments.
				TwoInputs_HelpButtonClicked(null, null);
				return true;
			}
			// Every other key keeps the normal dialog handling, such as Enter for OK and Esc for
			// Cancel.
			return base.ProcessCmdKey(ref msg, keyData);
		}

		private void txtSourceAllocationNo_TextChanged(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Runs when focus leaves either tag box, including when btnOk_Click moves focus to the OK
		/// button.
		/// </summary>
		private void txtTagName_Leave(object sender, EventArgs e)
		{
			// Only text edited since the box was entered is reprocessed. textBox_Enter clears the
			// flag and TextChanged sets it.
			if (!isOperandModified)
			{
				return;
			}
			ISymbolTable symbolTable = m_tagManager.GetSymbolTable(m_symbolTableId);
			TextBox textBox = sender as TextBox;
			// Applies to the source box only: a bare constant gets the operand prefix matching the
			// instruction family.
			if (textBox.Name == txtSourceTagName.Name && !textBox.Text.Equals(string.Empty) && EnumOperandTypes.Constant == GlobalFunctions.GetOperandType(textBox.Text))
			{
				// The code is read from Tag. For a timer instruction, a typed constant such as 5
				// becomes the TIMER_NO prefix followed by 5.
				int command = Convert.ToInt32(GlobalFunctions.GetTextPart(Tag.ToString(), TextPart.DATA_TEXT));
				switch (command)
				{
				case 1013:
				case 1014:
				case 1015:
				case 1016:
				case 1278:
				case 1279:
				case 1280:
				case 1281:
					textBox.Text = GlobalFunctions.GetOperandTypePrefix(EnumOperandTypes.TIMER_NO) + textBox.Text;
					break;
				case 1017:
				case 1018:
				case 1019:
				case 1282:
				case 1283:
				case 1284:
					textBox.Text = GlobalFunctions.GetOperandTypePrefix(EnumOperandTypes.COUNTER_NO) + textBox.Text;
					break;
				case 1020:
				case 1021:
					textBox.Text = GlobalFunctions.GetOperandTypePrefix(EnumOperandTypes.WORD_NO) + textBox.Text;
					break;
				case 1022:
				case 1023:
					textBox.Text = GlobalFunctions.GetOperandTypePrefix(EnumOperandTypes.SHIFT_BIT_NO) + textBox.Text;
					break;
				case 1024:
				case 1025:
					textBox.Text = GlobalFunctions.GetOperandTypePrefix(EnumOperandTypes.BIT_NO) + textBox.Text;
					break;
				case 1011:
				case 1012:
					textBox.Text = GlobalFunctions.GetOperandTypePrefix(EnumOperandTypes.SHIFT_REGISTER_NO) + textBox.Text;
					break;
				}
			}
			if (!textBox.Text.Equals(string.Empty))
			{
				// The helper returns the tag name in the form the symbol table expects.
				string processedTagName = HelperFunctions.ProcessTagName(symbolTable, textBox.Text);
				// Written back only when processing changed the text, since each write fires
				// TextChanged again.
				if (processedTagName != textBox.Text)
				{
					// Writing the text fires TextChanged, which sets isOperandModified again. The
					// next Enter clears it.
					textBox.ResetText();
					textBox.Text = processedTagName;
				}
			}
		}

		private void textBox_GotFocus(object sender, EventArgs e)
		{
			// Follows the ladder preference to keep IME input off in these boxes.
			if (WindLDROptionsData.LadderPreferences.IsIMEDisabled)
			{
				(sender as TextBox).ImeMode = ImeMode.Disable;
			}
		}

		private void txtDestinationComment_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Back && e.Modifiers == Keys.Control)
			{
				// Suppressing the key keeps the text box from inserting a character of its own;
				// the deletion is done by hand below.
				e.SuppressKeyPress = true;
				string previousTwoChars = string.Empty;
				int selectionStart = txtDestinationComment.SelectionStart;
				// A selection is deleted as a whole, and the caret stays where the selection
				// began.
				if (!string.IsNullOrEmpty(txtDestinationComment.SelectedText))
				{
					txtDestinationComment.SelectedText = "";
				}
				else if (selectionStart != 0)
				{
					// With the caret at position 1, previousTwoChars stays empty, so only one
					// character is removed.
					if (selectionStart >= 2)
					{
						previousTwoChars = txtDestinationComment.Text.Substring(selectionStart - 2, 2);
					}
					// A line break is removed as a pair so no lone '\r' is left.
					if (previousTwoChars == "\r\n")
					{
						txtDestinationComment.Text = txtDestinationComment.Text.Remove(selectionStart - 2, 2);
						txtDestinationComment.SelectionStart = selectionStart - 2;
					}
					else
					{
						txtDestinationComment.Text = txtDestinationComment.Text.Remove(selectionStart - 1, 1);
						txtDestinationComment.SelectionStart = selectionStart - 1;
					}
				}
				// Restores the full limit in case the TextChanged trimming lowered it.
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

		private void txtDestinationComment_TextChanged(object sender, EventArgs e)
		{
			string comment = null;
			byte[] bytes = null;
			// Runs on every change, including the write-back below. At that point the text already
			// fits, so the loop does not run again.
			comment = txtDestinationComment.Text;
			bytes = System.Text.Encoding.UTF8.GetBytes(comment);
			// The box's MaxLength counts characters, but the comment is limited to 255 UTF-8
			// bytes. Characters are dropped from the end until the encoding fits. For example, 100
			// characters of 3 bytes each (300 bytes) end up as 85 characters (255 bytes).
			if (bytes.Length > 255)
			{
				while (bytes.Length > 255)
				{
					comment = comment.Remove(comment.Length - 1, 1);
					bytes = System.Text.Encoding.UTF8.GetBytes(comment);
				}
				// Capping MaxLength at the trimmed length stops further typing. The KeyDown
				// handler sets it back to 255 on Backspace or Ctrl+V so the text can be edited
				// again.
				txtDestinationComment.MaxLength = comment.Length;
				txtDestinationComment.Text = comment;
			}
		}

		private void txtSourceComment_TextChanged(object sender, EventArgs e)
		{
			string comment = null;
			byte[] bytes = null;
			comment = txtSourceComment.Text;
			bytes = System.Text.Encoding.UTF8.GetBytes(comment);
			// Same 255-byte UTF-8 limit as the destination comment; see that handler.
			if (bytes.Length > 255)
			{
				while (bytes.Length > 255)
				{
					comment = comment.Remove(comment.Length - 1, 1);
					bytes = System.Text.Encoding.UTF8.GetBytes(comment);
				}
				txtSourceComment.MaxLength = comment.Length;
				txtSourceComment.Text = comment;
			}
		}

		private void txtSourceComment_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Back && e.Modifiers == Keys.Control)
			{
				// Same handling as the destination comment box.
				e.SuppressKeyPress = true;
				string previousTwoChars = string.Empty;
				int selectionStart = txtSourceComment.SelectionStart;
				if (!string.IsNullOrEmpty(txtSourceComment.SelectedText))
				{
					txtSourceComment.SelectedText = "";
				}
				else if (selectionStart != 0)
				{
					if (selectionStart >= 2)
					{
						previousTwoChars = txtSourceComment.Text.Substring(selectionStart - 2, 2);
					}
					if (previousTwoChars == "\r\n")
					{
						txtSourceComment.Text = txtSourceComment.Text.Remove(selectionStart - 2, 2);
						txtSourceComment.SelectionStart = selectionStart - 2;
					}
					else
					{
						txtSourceComment.Text = txtSourceComment.Text.Remove(selectionStart - 1, 1);
						txtSourceComment.SelectionStart = selectionStart - 1;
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
		/// Disposes the designer container and then lets the Form release its controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the layout and wires the events. Both tag boxes share the TextChanged, Enter,
		/// Leave and KeyDown handlers, both Repeat boxes share one CheckedChanged handler, and the
		/// six type buttons start hidden. The comment, allocation and repeat boxes start disabled.
		/// The combo gets no SelectedIndexChanged handler here, because
		/// SetUpDialogForTimerAndCounter attaches it. OK is the AcceptButton and Cancel is the
		/// CancelButton. The "TXT=" strings on control Tags name the entries that the language
		/// strings are keyed by.
		/// </summary>
		private void InitializeComponent()
		{
            this.btnSourceTagNameEditor = new DevComponents.DotNetBar.ButtonX();
            this.txtSourceComment = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtSourceAllocationNo = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtSourceTagName = new WLRNV4CommonDialog.Controls.TagControlLib.TagTextBox();
            this.lblS1 = new DevComponents.DotNetBar.LabelX();
            this.m_labelComment = new DevComponents.DotNetBar.LabelX();
            this.m_labelAllocationNumber = new DevComponents.DotNetBar.LabelX();
            this.m_lblTagName = new DevComponents.DotNetBar.LabelX();
            this.chkSourceRepeat = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.lblSourceRepeat = new DevComponents.DotNetBar.LabelX();
            this.lblDestinationRepeat = new DevComponents.DotNetBar.LabelX();
            this.chkDestinationRepeat = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.btnDestinationTagEditor = new DevComponents.DotNetBar.ButtonX();
            this.txtDestinationComment = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtDestinationAllocationNo = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtDestinationTagName = new WLRNV4CommonDialog.Controls.TagControlLib.TagTextBox();
            this.lblD1 = new DevComponents.DotNetBar.LabelX();
            this.lblRepeat = new DevComponents.DotNetBar.LabelX();
            this.m_txtRepeat = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.btnOk = new DevComponents.DotNetBar.ButtonX();
            this.lblBorder = new DevComponents.DotNetBar.LabelX();
            this.m_frameType = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.rdbtnOne = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.rbtnFive = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.rdbtnTwo = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.rbtnSix = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.rdbtnThree = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.rdbtnFour = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.m_cmbDataType = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.m_groupBoxDataType = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.m_frameType.SuspendLayout();
            this.m_groupBoxDataType.SuspendLayout();
            this.SuspendLayout();
            // btnSourceTagNameEditor
            this.btnSourceTagNameEditor.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSourceTagNameEditor.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnSourceTagNameEditor.Location = new System.Drawing.Point(413, 26);
            this.btnSourceTagNameEditor.Name = "btnSourceTagNameEditor";
            this.btnSourceTagNameEditor.Size = new System.Drawing.Size(18, 17);
            this.btnSourceTagNameEditor.TabIndex = 111;
            this.btnSourceTagNameEditor.TabStop = false;
            this.btnSourceTagNameEditor.Tag = "";
            this.btnSourceTagNameEditor.Text = "...";
            this.btnSourceTagNameEditor.Click += new System.EventHandler(this.btnSourceTagNameEditor_Click);
            // txtSourceComment
            this.txtSourceComment.AcceptsReturn = true;
            this.txtSourceComment.Border.Class = "TextBoxBorder";
            this.txtSourceComment.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtSourceComment.Enabled = false;
            this.txtSourceComment.Location = new System.Drawing.Point(316, 99);
            this.txtSourceComment.MaxLength = 255;
            this.txtSourceComment.Multiline = true;
            this.txtSourceComment.Name = "txtSourceComment";
            this.txtSourceComment.Size = new System.Drawing.Size(117, 100);
            this.txtSourceComment.TabIndex = 3;
            this.txtSourceComment.TextChanged += new System.EventHandler(this.txtSourceComment_TextChanged);
            this.txtSourceComment.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSourceComment_KeyDown);
            // txtSourceAllocationNo
            this.txtSourceAllocationNo.Border.Class = "TextBoxBorder";
            this.txtSourceAllocationNo.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtSourceAllocationNo.Enabled = false;
            this.txtSourceAllocationNo.Location = new System.Drawing.Point(316, 51);
            this.txtSourceAllocationNo.Name = "txtSourceAllocationNo";
            this.txtSourceAllocationNo.Size = new System.Drawing.Size(117, 21);
            this.txtSourceAllocationNo.TabIndex = 1;
            this.txtSourceAllocationNo.GotFocus += new System.EventHandler(this.textBox_GotFocus);
            this.txtSourceAllocationNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Move_KeyDown);
            // txtSourceTagName
            this.txtSourceTagName.Border.Class = "TextBoxBorder";
            this.txtSourceTagName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtSourceTagName.IsItemSelectedEnter = false;
            this.txtSourceTagName.IsExistAutoCompListData = false;
            this.txtSourceTagName.Location = new System.Drawing.Point(316, 24);
            this.txtSourceTagName.MaxLength = 20;
            this.txtSourceTagName.Name = "txtSourceTagName";
            this.txtSourceTagName.Size = new System.Drawing.Size(117, 21);
            this.txtSourceTagName.TabIndex = 0;
            this.txtSourceTagName.TextChanged += new System.EventHandler(this.txtTagName_TextChanged);
            this.txtSourceTagName.Enter += new System.EventHandler(this.textBox_Enter);
            this.txtSourceTagName.GotFocus += new System.EventHandler(this.textBox_GotFocus);
            this.txtSourceTagName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Move_KeyDown);
            this.txtSourceTagName.Leave += new System.EventHandler(this.txtTagName_Leave);
            // lblS1
            this.lblS1.AutoSize = true;
            this.lblS1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblS1.BackColor = System.Drawing.SystemColors.Control;
            this.lblS1.Location = new System.Drawing.Point(316, 6);
            this.lblS1.Name = "lblS1";
            this.lblS1.Size = new System.Drawing.Size(19, 17);
            this.lblS1.TabIndex = 117;
            this.lblS1.Tag = "TXT=S1_0;";
            this.lblS1.Text = "S1";
            // m_labelComment
            this.m_labelComment.AutoSize = true;
            this.m_labelComment.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.m_labelComment.BackColor = System.Drawing.SystemColors.Control;
            this.m_labelComment.Location = new System.Drawing.Point(176, 100);
            this.m_labelComment.Name = "m_labelComment";
            this.m_labelComment.Size = new System.Drawing.Size(58, 17);
            this.m_labelComment.TabIndex = 116;
            this.m_labelComment.Tag = "TXT=COMMENT_1;";
            this.m_labelComment.Text = "Comment:";
            // m_labelAllocationNumber
            this.m_labelAllocationNumber.AutoSize = true;
            this.m_labelAllocationNumber.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.m_labelAllocationNumber.BackColor = System.Drawing.SystemColors.Control;
            this.m_labelAllocationNumber.Location = new System.Drawing.Point(176, 54);
            this.m_labelAllocationNumber.Name = "m_labelAllocationNumber";
            this.m_labelAllocationNumber.Size = new System.Drawing.Size(86, 17);
            this.m_labelAllocationNumber.TabIndex = 115;
            this.m_labelAllocationNumber.Tag = "TXT=ALLOCATION_NUMBER_1;";
            this.m_labelAllocationNumber.Text = "Device Address:";
            // m_lblTagName
            this.m_lblTagName.AutoSize = true;
            this.m_lblTagName.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.m_lblTagName.BackColor = System.Drawing.SystemColors.Control;
            this.m_lblTagName.Location = new System.Drawing.Point(176, 26);
            this.m_lblTagName.Name = "m_lblTagName";
            this.m_lblTagName.Size = new System.Drawing.Size(62, 17);
            this.m_lblTagName.TabIndex = 114;
            this.m_lblTagName.Tag = "TXT=TAG NAME_0;";
            this.m_lblTagName.Text = "Tag Name:";
            // chkSourceRepeat
            this.chkSourceRepeat.AutoSize = true;
            this.chkSourceRepeat.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkSourceRepeat.Location = new System.Drawing.Point(316, 78);
            this.chkSourceRepeat.Name = "chkSourceRepeat";
            this.chkSourceRepeat.Size = new System.Drawing.Size(61, 17);
            this.chkSourceRepeat.TabIndex = 2;
            this.chkSourceRepeat.Tag = "TXT=REPEAT_0;";
            this.chkSourceRepeat.Text = "Repeat";
            this.chkSourceRepeat.CheckedChanged += new System.EventHandler(this.chkSourceRepeat_CheckedChanged);
            // lblSourceRepeat
            this.lblSourceRepeat.BackColor = System.Drawing.SystemColors.Control;
            this.lblSourceRepeat.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblSourceRepeat.Location = new System.Drawing.Point(365, 6);
            this.lblSourceRepeat.Name = "lblSourceRepeat";
            this.lblSourceRepeat.Size = new System.Drawing.Size(20, 13);
            this.lblSourceRepeat.TabIndex = 118;
            this.lblSourceRepeat.Tag = "";
            this.lblSourceRepeat.Text = "-";
            // lblDestinationRepeat
            this.lblDestinationRepeat.BackColor = System.Drawing.SystemColors.Control;
            this.lblDestinationRepeat.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblDestinationRepeat.Location = new System.Drawing.Point(491, 6);
            this.lblDestinationRepeat.Name = "lblDestinationRepeat";
            this.lblDestinationRepeat.Size = new System.Drawing.Size(20, 13);
            this.lblDestinationRepeat.TabIndex = 125;
            this.lblDestinationRepeat.Tag = "";
            this.lblDestinationRepeat.Text = "-";
            // chkDestinationRepeat
            this.chkDestinationRepeat.AutoSize = true;
            this.chkDestinationRepeat.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkDestinationRepeat.Location = new System.Drawing.Point(439, 78);
            this.chkDestinationRepeat.Name = "chkDestinationRepeat";
            this.chkDestinationRepeat.Size = new System.Drawing.Size(61, 17);
            this.chkDestinationRepeat.TabIndex = 6;
            this.chkDestinationRepeat.Tag = "TXT=REPEAT_0;";
            this.chkDestinationRepeat.Text = "Repeat";
            this.chkDestinationRepeat.CheckedChanged += new System.EventHandler(this.chkSourceRepeat_CheckedChanged);
            // btnDestinationTagEditor
            this.btnDestinationTagEditor.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDestinationTagEditor.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnDestinationTagEditor.Location = new System.Drawing.Point(536, 26);
            this.btnDestinationTagEditor.Name = "btnDestinationTagEditor";
            this.btnDestinationTagEditor.Size = new System.Drawing.Size(18, 17);
            this.btnDestinationTagEditor.TabIndex = 123;
            this.btnDestinationTagEditor.TabStop = false;
            this.btnDestinationTagEditor.Tag = "";
            this.btnDestinationTagEditor.Text = "...";
            this.btnDestinationTagEditor.Click += new System.EventHandler(this.btnDestinationTagEditor_Click);
            // txtDestinationComment
            this.txtDestinationComment.AcceptsReturn = true;
            this.txtDestinationComment.Border.Class = "TextBoxBorder";
            this.txtDestinationComment.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtDestinationComment.Enabled = false;
            this.txtDestinationComment.Location = new System.Drawing.Point(439, 99);
            this.txtDestinationComment.MaxLength = 255;
            this.txtDestinationComment.Multiline = true;
            this.txtDestinationComment.Name = "txtDestinationComment";
            this.txtDestinationComment.Size = new System.Drawing.Size(117, 100);
            this.txtDestinationComment.TabIndex = 7;
            this.txtDestinationComment.TextChanged += new System.EventHandler(this.txtDestinationComment_TextChanged);
            this.txtDestinationComment.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDestinationComment_KeyDown);
            // txtDestinationAllocationNo
            this.txtDestinationAllocationNo.Border.Class = "TextBoxBorder";
            this.txtDestinationAllocationNo.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtDestinationAllocationNo.Enabled = false;
            this.txtDestinationAllocationNo.Location = new System.Drawing.Point(439, 51);
            this.txtDestinationAllocationNo.Name = "txtDestinationAllocationNo";
            this.txtDestinationAllocationNo.Size = new System.Drawing.Size(117, 21);
            this.txtDestinationAllocationNo.TabIndex = 5;
            this.txtDestinationAllocationNo.GotFocus += new System.EventHandler(this.textBox_GotFocus);
            this.txtDestinationAllocationNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Move_KeyDown);
            // txtDestinationTagName
            this.txtDestinationTagName.Border.Class = "TextBoxBorder";
            this.txtDestinationTagName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtDestinationTagName.IsItemSelectedEnter = false;
            this.txtDestinationTagName.IsExistAutoCompListData = false;
            this.txtDestinationTagName.Location = new System.Drawing.Point(439, 24);
            this.txtDestinationTagName.MaxLength = 20;
            this.txtDestinationTagName.Name = "txtDestinationTagName";
            this.txtDestinationTagName.Size = new System.Drawing.Size(117, 21);
            this.txtDestinationTagName.TabIndex = 4;
            this.txtDestinationTagName.TextChanged += new System.EventHandler(this.txtTagName_TextChanged);
            this.txtDestinationTagName.Enter += new System.EventHandler(this.textBox_Enter);
            this.txtDestinationTagName.GotFocus += new System.EventHandler(this.textBox_GotFocus);
            this.txtDestinationTagName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Move_KeyDown);
            this.txtDestinationTagName.Leave += new System.EventHandler(this.txtTagName_Leave);
            // lblD1
            this.lblD1.AutoSize = true;
            this.lblD1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblD1.BackColor = System.Drawing.SystemColors.Control;
            this.lblD1.Location = new System.Drawing.Point(439, 6);
            this.lblD1.Name = "lblD1";
            this.lblD1.Size = new System.Drawing.Size(20, 17);
            this.lblD1.TabIndex = 124;
            this.lblD1.Tag = "TXT=D1_0;";
            this.lblD1.Text = "D1";
            // lblRepeat
            this.lblRepeat.AutoSize = true;
            this.lblRepeat.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblRepeat.BackColor = System.Drawing.SystemColors.Control;
            this.lblRepeat.Location = new System.Drawing.Point(562, 6);
            this.lblRepeat.Name = "lblRepeat";
            this.lblRepeat.Size = new System.Drawing.Size(26, 17);
            this.lblRepeat.TabIndex = 126;
            this.lblRepeat.Tag = "TXT=REP_0;";
            this.lblRepeat.Text = "REP";
            // m_txtRepeat
            this.m_txtRepeat.Border.Class = "TextBoxBorder";
            this.m_txtRepeat.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.m_txtRepeat.Enabled = false;
            this.m_txtRepeat.Location = new System.Drawing.Point(562, 24);
            this.m_txtRepeat.MaxLength = 2;
            this.m_txtRepeat.Name = "m_txtRepeat";
            this.m_txtRepeat.Size = new System.Drawing.Size(26, 21);
            this.m_txtRepeat.TabIndex = 8;
            this.m_txtRepeat.TextChanged += new System.EventHandler(this.m_txtRepeat_TextChanged);
            this.m_txtRepeat.Enter += new System.EventHandler(this.textBox_Enter);
            this.m_txtRepeat.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Move_KeyDown);
            this.m_txtRepeat.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_txtRepeat_KeyPress);
            // btnCancel
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(517, 237);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 24);
            this.btnCancel.TabIndex = 12;
            this.btnCancel.Tag = "TXT=CANCEL_0;";
            this.btnCancel.Text = "Cancel";
            this.btnCancel.ThemeAware = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // btnOk
            this.btnOk.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOk.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnOk.Location = new System.Drawing.Point(431, 237);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(80, 24);
            this.btnOk.TabIndex = 11;
            this.btnOk.Tag = "TXT=OK_0;";
            this.btnOk.Text = "OK";
            this.btnOk.ThemeAware = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // lblBorder
            this.lblBorder.BackColor = System.Drawing.SystemColors.Control;
            this.lblBorder.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.lblBorder.BackgroundStyle.BorderBottomColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.lblBorder.BackgroundStyle.BorderBottomWidth = 1;
            this.lblBorder.BackgroundStyle.BorderColor = System.Drawing.SystemColors.Desktop;
            this.lblBorder.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.lblBorder.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.lblBorder.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.lblBorder.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblBorder.Location = new System.Drawing.Point(8, 221);
            this.lblBorder.Name = "lblBorder";
            this.lblBorder.Size = new System.Drawing.Size(594, 10);
            this.lblBorder.TabIndex = 127;
            this.lblBorder.Tag = "";
            // m_frameType
            this.m_frameType.AutoScroll = true;
            this.m_frameType.CanvasColor = System.Drawing.SystemColors.Control;
            this.m_frameType.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.m_frameType.Controls.Add(this.rdbtnOne);
            this.m_frameType.Controls.Add(this.rbtnFive);
            this.m_frameType.Controls.Add(this.rdbtnTwo);
            this.m_frameType.Controls.Add(this.rbtnSix);
            this.m_frameType.Controls.Add(this.rdbtnThree);
            this.m_frameType.Controls.Add(this.rdbtnFour);
            this.m_frameType.DrawTitleBox = false;
            this.m_frameType.Location = new System.Drawing.Point(8, 6);
            this.m_frameType.Name = "m_frameType";
            this.m_frameType.Size = new System.Drawing.Size(162, 164);
            this.m_frameType.Style.BackColor = System.Drawing.SystemColors.Control;
            this.m_frameType.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.m_frameType.Style.BackColorGradientAngle = 90;
            this.m_frameType.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.m_frameType.Style.BorderBottomWidth = 1;
            this.m_frameType.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.m_frameType.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.m_frameType.Style.BorderLeftWidth = 1;
            this.m_frameType.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.m_frameType.Style.BorderRightWidth = 1;
            this.m_frameType.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.m_frameType.Style.BorderTopWidth = 1;
            this.m_frameType.Style.CornerDiameter = 4;
            this.m_frameType.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.m_frameType.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_frameType.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.MenuBarText;
            this.m_frameType.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.m_frameType.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.m_frameType.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.m_frameType.TabIndex = 9;
            this.m_frameType.Tag = "TXT=TYPE_1;";
            this.m_frameType.Text = "Type:";
            // rdbtnOne
            this.rdbtnOne.AutoSize = true;
            this.rdbtnOne.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rdbtnOne.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rdbtnOne.Location = new System.Drawing.Point(4, 3);
            this.rdbtnOne.Name = "rdbtnOne";
            this.rdbtnOne.Size = new System.Drawing.Size(92, 17);
            this.rdbtnOne.TabIndex = 0;
            this.rdbtnOne.TabStop = false;
            this.rdbtnOne.Text = "MOV  (Move)";
            this.rdbtnOne.Visible = false;
            this.rdbtnOne.CheckedChanged += new System.EventHandler(this.InstructionType_CheckedChanged);
            // rbtnFive
            this.rbtnFive.AutoSize = true;
            this.rbtnFive.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rbtnFive.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rbtnFive.Location = new System.Drawing.Point(4, 83);
            this.rbtnFive.Name = "rbtnFive";
            this.rbtnFive.Size = new System.Drawing.Size(90, 17);
            this.rbtnFive.TabIndex = 4;
            this.rbtnFive.TabStop = false;
            this.rbtnFive.Text = "radioButton5";
            this.rbtnFive.Visible = false;
            this.rbtnFive.CheckedChanged += new System.EventHandler(this.InstructionType_CheckedChanged);
            // rdbtnTwo
            this.rdbtnTwo.AutoSize = true;
            this.rdbtnTwo.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rdbtnTwo.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rdbtnTwo.Location = new System.Drawing.Point(4, 23);
            this.rdbtnTwo.Name = "rdbtnTwo";
            this.rdbtnTwo.Size = new System.Drawing.Size(117, 17);
            this.rdbtnTwo.TabIndex = 1;
            this.rdbtnTwo.TabStop = false;
            this.rdbtnTwo.Text = "MOVN (Move Not)";
            this.rdbtnTwo.Visible = false;
            this.rdbtnTwo.CheckedChanged += new System.EventHandler(this.InstructionType_CheckedChanged);
            // rbtnSix
            this.rbtnSix.AutoSize = true;
            this.rbtnSix.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rbtnSix.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rbtnSix.Location = new System.Drawing.Point(4, 103);
            this.rbtnSix.Name = "rbtnSix";
            this.rbtnSix.Size = new System.Drawing.Size(90, 17);
            this.rbtnSix.TabIndex = 5;
            this.rbtnSix.TabStop = false;
            this.rbtnSix.Text = "radioButton6";
            this.rbtnSix.Visible = false;
            this.rbtnSix.CheckedChanged += new System.EventHandler(this.InstructionType_CheckedChanged);
            // rdbtnThree
            this.rdbtnThree.AutoSize = true;
            this.rdbtnThree.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rdbtnThree.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rdbtnThree.Location = new System.Drawing.Point(4, 43);
            this.rdbtnThree.Name = "rdbtnThree";
            this.rdbtnThree.Size = new System.Drawing.Size(90, 17);
            this.rdbtnThree.TabIndex = 2;
            this.rdbtnThree.TabStop = false;
            this.rdbtnThree.Text = "radioButton3";
            this.rdbtnThree.Visible = false;
            this.rdbtnThree.CheckedChanged += new System.EventHandler(this.InstructionType_CheckedChanged);
            // rdbtnFour
            this.rdbtnFour.AutoSize = true;
            this.rdbtnFour.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rdbtnFour.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rdbtnFour.Location = new System.Drawing.Point(4, 63);
            this.rdbtnFour.Name = "rdbtnFour";
            this.rdbtnFour.Size = new System.Drawing.Size(90, 17);
            this.rdbtnFour.TabIndex = 3;
            this.rdbtnFour.TabStop = false;
            this.rdbtnFour.Text = "radioButton4";
            this.rdbtnFour.Visible = false;
            this.rdbtnFour.CheckedChanged += new System.EventHandler(this.InstructionType_CheckedChanged);
            // m_cmbDataType
            this.m_cmbDataType.DisplayMember = "Text";
            this.m_cmbDataType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.m_cmbDataType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cmbDataType.FormattingEnabled = true;
            this.m_cmbDataType.ItemHeight = 15;
            this.m_cmbDataType.Location = new System.Drawing.Point(11, 2);
            this.m_cmbDataType.Name = "m_cmbDataType";
            this.m_cmbDataType.Size = new System.Drawing.Size(133, 21);
            this.m_cmbDataType.TabIndex = 0;
            // m_groupBoxDataType
            this.m_groupBoxDataType.CanvasColor = System.Drawing.SystemColors.Control;
            this.m_groupBoxDataType.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.m_groupBoxDataType.Controls.Add(this.m_cmbDataType);
            this.m_groupBoxDataType.DrawTitleBox = false;
            this.m_groupBoxDataType.Location = new System.Drawing.Point(8, 172);
            this.m_groupBoxDataType.Name = "m_groupBoxDataType";
            this.m_groupBoxDataType.Size = new System.Drawing.Size(162, 49);
            this.m_groupBoxDataType.Style.BackColor = System.Drawing.SystemColors.Control;
            this.m_groupBoxDataType.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.m_groupBoxDataType.Style.BackColorGradientAngle = 90;
            this.m_groupBoxDataType.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.m_groupBoxDataType.Style.BorderBottomWidth = 1;
            this.m_groupBoxDataType.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.m_groupBoxDataType.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.m_groupBoxDataType.Style.BorderLeftWidth = 1;
            this.m_groupBoxDataType.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.m_groupBoxDataType.Style.BorderRightWidth = 1;
            this.m_groupBoxDataType.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.m_groupBoxDataType.Style.BorderTopWidth = 1;
            this.m_groupBoxDataType.Style.CornerDiameter = 4;
            this.m_groupBoxDataType.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.m_groupBoxDataType.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_groupBoxDataType.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.MenuBarText;
            this.m_groupBoxDataType.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.m_groupBoxDataType.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.m_groupBoxDataType.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.m_groupBoxDataType.TabIndex = 10;
            this.m_groupBoxDataType.Tag = "TXT=DATA TYPE_1;";
            this.m_groupBoxDataType.Text = "Data Type:";
            // TwoInputs
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(604, 267);
            this.Controls.Add(this.m_groupBoxDataType);
            this.Controls.Add(this.m_frameType);
            this.Controls.Add(this.lblBorder);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.m_txtRepeat);
            this.Controls.Add(this.lblRepeat);
            this.Controls.Add(this.lblDestinationRepeat);
            this.Controls.Add(this.chkDestinationRepeat);
            this.Controls.Add(this.btnDestinationTagEditor);
            this.Controls.Add(this.txtDestinationComment);
            this.Controls.Add(this.txtDestinationAllocationNo);
            this.Controls.Add(this.txtDestinationTagName);
            this.Controls.Add(this.lblD1);
            this.Controls.Add(this.lblSourceRepeat);
            this.Controls.Add(this.chkSourceRepeat);
            this.Controls.Add(this.btnSourceTagNameEditor);
            this.Controls.Add(this.txtSourceComment);
            this.Controls.Add(this.txtSourceAllocationNo);
            this.Controls.Add(this.txtSourceTagName);
            this.Controls.Add(this.lblS1);
            this.Controls.Add(this.m_labelComment);
            this.Controls.Add(this.m_labelAllocationNumber);
            this.Controls.Add(this.m_lblTagName);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TwoInputs";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.TwoInputs_HelpButtonClicked);
            this.Activated += new System.EventHandler(this.TwoInputs_Activated);
            this.Load += new System.EventHandler(this.Move_Load);
            this.m_frameType.ResumeLayout(false);
            this.m_frameType.PerformLayout();
            this.m_groupBoxDataType.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
	}
}
