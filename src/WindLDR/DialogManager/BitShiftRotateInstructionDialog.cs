/*
 * Collects the operands of a shift or rotate instruction in a dialog: a source operand (S1) given
 * by tag name or device address, and a bit count. Before showing the dialog, the caller copies the
 * option buttons in through SetInstructionType and the earlier operands through LoadSymbol.
 * Checking an option sets the title, the help id, the label of the count box and the data-type
 * list. OK validates the operands and registers them as symbols in the table chosen by
 * symbolTableId. It then hands a list laid out as [empty, source, count] to GetSymbolRef. The
 * fields isSourceSymbol and isOperandModified carry state from the tag-name text events over to
 * the Leave and OK handlers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using DevComponents.DotNetBar.Controls;

using WindLDR.CommonExceptions;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.ConfigurationManagement;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Structures;


namespace WindLDR.DialogManager
{
    /// <summary>
    /// BitShiftRotateInstructionDialog Class For Getting Bit Shift Rotate Instruction Information From User
    /// </summary>
    public partial class BitShiftRotateInstructionDialog : Form
    {
        #region TAGMANAGER STUFF

        /// <summary>
        /// Picks the symbol table for every tagManager.GetSymbolTable call in this dialog. It is
        /// set once, by the constructor.
        /// </summary>
        private int             symbolTableId        = 0;
        /// <summary>
        /// Starts at -1 and is written by ShowSourceSymbol and btnOk_Click. It takes the id of the
        /// symbol chosen in the editor or registered for S1.
        /// </summary>
        private int             symbolSourceId       = -1;

        /// <summary>
        /// The Reference for symbol search
        /// </summary>
        public getSymbolReferences GetSymbolRef      = null;
        /// <summary>
        /// Holds the operand list last sent to GetSymbolRef. The next OK removes these references
        /// from the table before it builds a new list.
        /// </summary>
        private List<OperandStruct> symbolRefSource;


        /// <summary>
        /// Tag Manager used for storing reading and removing Tag Information
        /// </summary>
       private ITagProvider tagManager;

        #endregion TAGMANAGER STUFF

        /// <summary>
        /// Constructor to initialize the class
        /// </summary>
        public BitShiftRotateInstructionDialog(int symbolTableID, ITagProvider tagManager)
        {
            // MultiLanguage.UpdateStrings below runs after this call, so the controls it updates
            // already exist.
            InitializeComponent();

            this.tagManager = tagManager;
            symbolTableId = symbolTableID;

            // Fill up the ComboBox with the default data types
            DataTypeHelperFunctions.AddDefaultDataTypes(cmbDataType);

            MultiLanguage.Default.UpdateStrings(this);
        }


        #region GUI STUFF

        private bool      isSourceSymbol        = true;
        private XMLResourceManager xmlResourceManager = XMLResourceManager.Default;


        /// <summary>
        /// Set the Instruction Type in the form
        /// </summary>
        /// <param name="value"></param>
        public void SetInstructionType(RadioButton value)
        {
            // Starts as a new control that is not on the form, so the null check below always
            // passes. A name outside 1–7 copies the values onto this detached control and changes
            // nothing visible.
            CheckBoxX instructionType = new CheckBoxX();

            // The caller's button name must be a decimal number. A name like "abc" makes int.Parse
            // throw FormatException.
            switch (int.Parse(value.Name))
            {
                case 1:
                    instructionType = rdbtnOne;
                    break;

                case 2:
                    instructionType = rdbtnTwo;
                    break;

                case 3:
                    instructionType = rdbtnThree;
                    break;

                case 4:
                    instructionType = rdbtnFour;
                    break;

                case 5:
                    instructionType = rdbtnFive;
                    break;

                case 6:
                    instructionType = rdbtnSix;
                    break;

                case 7:
                    instructionType = rdbtnSeven;
                    break;
            }

            if (instructionType != null)
            {
                // Text and Tag are copied before Checked. Setting Checked to true raises
                // InstructionType_CheckedChanged, which reads the new Text and Tag of this
                // control.
                instructionType.Text        = value.Text;
                instructionType.Visible     = value.Visible;
                instructionType.Enabled     = value.Enabled;
                instructionType.Tag         = value.Tag;
                instructionType.Checked     = value.Checked;
            }
        }

        /// <summary>
        /// Set the Instruction Type in the form
        /// </summary>
        /// <param name="value"></param>
        public void SetInstructionType(CheckBoxX value)
        {
            // Unlike the RadioButton overload, this starts as null, so a name outside 1–7 skips
            // the copy entirely.
            CheckBoxX instructionType = null;

            switch (int.Parse(value.Name))
            {
                case 1:
                    instructionType = rdbtnOne;
                    break;

                case 2:
                    instructionType = rdbtnTwo;
                    break;

                case 3:
                    instructionType = rdbtnThree;
                    break;

                case 4:
                    instructionType = rdbtnFour;
                    break;

                case 5:
                    instructionType = rdbtnFive;
                    break;

                case 6:
                    instructionType = rdbtnSix;
                    break;

                case 7:
                    instructionType = rdbtnSeven;
                    break;
            }

            if (instructionType != null)
            {
                instructionType.Text        = value.Text;
                instructionType.Visible     = value.Visible;
                instructionType.Enabled     = value.Enabled;
                instructionType.Tag         = value.Tag;
                instructionType.Checked     = value.Checked;
            }
        }

        private void BitShiftRotateInstructionDialog_Load(object sender, EventArgs e)
        {
            // bitShifts is set only by LoadSymbol. A stored count of 0, or no LoadSymbol call at
            // all, leaves the box blank instead of showing "0".
            if (bitShifts == 0)
            {
                txtBits.Text = string.Empty;
                return;
            }
            txtBits.Text = bitShifts.ToString();
        }

        private void btnSourceTagNameEditor_Click(object sender, EventArgs e)
        {
            // The editor reports the chosen tag back through ShowSourceSymbol, which fills the S1
            // fields.
            TagNameEditor tagEditor = new TagNameEditor(tagManager, symbolTableId);
            tagEditor.selectedTag  = ShowSourceSymbol;
            tagEditor.ShowDialog(this);
        }

        /// <summary>
        /// Display the symbol
        /// </summary>
        /// <param name="symbol"></param>
        public void ShowSourceSymbol(ISymbol symbol, int symbolSourceID)
        {
            if (symbol != null)
            {
                // The comment box is enabled only here. It starts disabled in the designer.
                symbolSourceId                = symbolSourceID;
                txtSourceComment.Text         = symbol.GetComment();
                txtSourceComment.Enabled      = true;
                txtSourceAllocationNo.Text    = symbol.GetAllocationNumber();
                // Clearing the box first makes the next assignment raise TextChanged even when the
                // same name is already shown. txtSourceTagName_TextChanged then runs again and
                // updates isSourceSymbol and the address field.
                txtSourceTagName.Text         = string.Empty;
                txtSourceTagName.Text         = symbol.GetTagName(false);
            }
        }


        /// <summary>
        /// Filled by LoadSymbol from the count operand and shown by the Load handler.
        /// </summary>
        private int bitShifts                 = 0;
        /// <summary>
        /// The code of the checked option, parsed from its Tag. It selects the data types, the
        /// label text, the validation rules and the operand code sent to GetSymbolRef.
        /// </summary>
        private int instructionType = 0;
        private void InstructionType_CheckedChanged(object sender, EventArgs e)
        {
            // Both the "checked" and "unchecked" events of every option arrive here. Only the one
            // becoming checked changes the form.
            CheckBoxX item = (CheckBoxX)sender;

            // If this option was selected, update the form accordingly
            if (item.Checked == true)
            {
                // The title becomes the option text, for example "SFTL (Shift Left)". btnOk_Click
                // later cuts the instruction name from it, up to the '('.
                Text = item.Text;
                if (Tag == null)
                {
                    Tag = string.Empty;
                }
                if (item.Tag != null && !string.IsNullOrEmpty(item.Tag.ToString()))
                {
                    // The option's Tag is saved as the data part of the form's Tag. The help
                    // handler reads that part back as the help topic number.
                    this.Tag = GlobalFunctions.SetTextPart(this.Tag.ToString(), item.Tag.ToString(), TextPart.DATA_TEXT);
                }
                instructionType = int.Parse(item.Tag.ToString());
                // For code 1207 the count is labelled as digits. Every other code labels it as
                // bits.
                lblBits.Text = xmlResourceManager.GetMLString(instructionType == 1207 ? "IDS_DIGITS_LOWER" : "IDS_BITS_LOWER");
                HelperFunctions.FillDataTypes(cmbDataType, instructionType);
                // The group is hidden for an option without data types and shown again for one
                // that has them.
                groupBoxDataType.Visible = cmbDataType.Items.Count > 0;
            }
        }


        private void txtBits_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Character 0x16 is marked handled here. It would be rejected anyway by the IsNumber
            // check below.
            if (e.KeyChar == (char)0x16)
            {
                e.Handled = true;
            }
            if (e.KeyChar == 0x08)
            // See if it is the BackSpace then allow it else don't
            {
                return;
            }
            else if (!char.IsNumber(e.KeyChar))
            {
                // char.IsNumber accepts any Unicode number character, not only the ASCII digits
                // 0–9. MaxLength limits the box to two characters.
                e.Handled = true;
            }
        }


        private void txtSourceTagName_TextChanged(object sender, EventArgs e)
        {
            ISymbolTable symbolTable = tagManager.GetSymbolTable(symbolTableId);

            // The helper's result tells whether the entered name resolves to a symbol. btnOk_Click
            // uses it to choose between CheckAndAddNewSymbol and registering the address as a
            // plain value.
            isSourceSymbol = HelperFunctions.HandleTagNameTextChangeEvent(symbolTable, txtSourceTagName,
                                                                          txtSourceAllocationNo, txtSourceComment, null);

            // Tells txtTagName_Leave that the name was edited since textBox_Enter last cleared the
            // flag.
            isOperandModified = true;
        }

        private bool   isOperandModified       = false;
        private void txtTagName_Leave(object sender, EventArgs e)
        {
            // A name that was not edited since the box gained focus is not reprocessed.
            if (isOperandModified == false)
            {
                return;
            }

            ISymbolTable symbolTable = tagManager.GetSymbolTable(symbolTableId);
            TextBox tagNameTextBox = sender as TextBox;

            if (tagNameTextBox.Text.Equals(string.Empty))
            {
                return;
            }
            string operand = HelperFunctions.ProcessTagName(symbolTable, tagNameTextBox.Text);

            // The box is written only when ProcessTagName changed the text. An unchanged text
            // would still raise TextChanged and mark the operand as modified.
            if (operand != tagNameTextBox.Text)
            {
                tagNameTextBox.ResetText();
                tagNameTextBox.Text = operand;
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Moving focus to OK raises Leave on the tag box first. txtTagName_Leave therefore
            // normalises the typed name before the checks below read it.
            btnOk.Focus();

            // On an FC5A PLC type, instruction codes 0x4b1 and 0x4b2 are refused before any field
            // is read.
            if (GlobalFunctions.IsFC5A(GlobalFunctions.PLCType) && (instructionType == 0x4b1 ||
                                                                    instructionType == 0x4b2)
                )
            {
                string warningMessage = xmlResourceManager.GetMLString("INVALID_INSTRUCTION_MESSAGE_0", "Instruction is invalid for this PLC");
                string caption = xmlResourceManager.GetMLString("IDS_Error", "Error");
                MessageBox.Show(warningMessage, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            try
            {
                // Make Sure that all the fields are not empty before proceeding
                string instructionName = Text.Substring(0, Text.IndexOf('('));
                EnumDataTypes dataType = DataTypeHelperFunctions.GetDataType(cmbDataType);

                if (HelperFunctions.CheckForBlankOperand(new TextBox[] { txtSourceTagName }) == false)
                {
                    return;
                }

                // An empty count is reported with error 9, and focus returns to the count box with
                // its text selected.
                if (txtBits.Text.Length == 0)
                {
                    HelperFunctions.ShowError(9, "", "");
                    txtBits.Focus();
                    txtBits.SelectAll();
                    return;
                }

                ISymbolTable symbolTable = tagManager.GetSymbolTable(symbolTableId);

                if (HelperFunctions.CheckforUnregisteredTags(symbolTable, new TextBox[] { txtSourceTagName }) == false)
                {
                    return;
                }

                if (HelperFunctions.IsInstructionValidForPLC(instructionType) == false)
                {
                    string warningMessage = xmlResourceManager.GetMLString("INVALID_INSTRUCTION_MESSAGE_0",
                                                                           "Instruction is invalid for this PLC");
                    string caption = xmlResourceManager.GetMLString("IDS_Error", "Error");
                    MessageBox.Show(warningMessage, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                TagOperand source = HelperFunctions.GetTagOperand(instructionType, dataType, symbolTable,
                                                                  1, txtSourceAllocationNo.Text, false, default(int),
                                                                  txtSourceTagName);

                // The count is passed as operand 2 next to source operand 1, so ValidateOperands
                // checks both against the instruction name and data type.
                TagOperand sourceEvent = new TagOperand(2, txtBits.Text, false,
                                                        default(int), txtBits);

                if (HelperFunctions.ValidateOperands(instructionName, instructionType.ToString(),
                                                     dataType, new TagOperand[] { source, sourceEvent }) == false)
                {
                    return; // Errors in operands
                }

                // The references from the previous OK are dropped before new ones are registered.
                // Pressing OK again does not leave the old ones in the table.
                HelperFunctions.RemoveSymbolReferences(symbolTable, symbolRefSource);

                if (isSourceSymbol)
                {
                    // Check if entered Tag already exist in database
                    ISymbol symbol = HelperFunctions.CheckAndAddNewSymbol(symbolTable, txtSourceTagName.Text,
                                                                          txtSourceAllocationNo.Text,
                                                                          txtSourceComment.Text, true);

                    if (symbol != null)
                    {
                        symbolSourceId = symbol.GetSymbolId();
                        symbol.SetIsUsed(true);
                        symbol.SetComment(txtSourceComment.Text);
                    }
                }
                else
                    symbolSourceId = tagManager.AddNewSymbol(symbolTableId, txtSourceAllocationNo.Text,
                                                             string.Empty, txtSourceAllocationNo.Text, true,
                                                             (byte)EnumDataTypes.DEC, EnumOperandFieldType.Value);

                // Event Handler 
                if (GetSymbolRef != null)
                {
                    symbolRefSource = new List<OperandStruct>();
                    symbolRefSource.Clear();
                    // This empty first entry keeps the source at index 1 and the count at index 2.
                    // LoadSymbol reads them back from those positions.
                    symbolRefSource.Add(new OperandStruct());

                    //first add sources
                    OperandStruct operStruct  = new OperandStruct();
                    operStruct.EnumOperandFieldType = isSourceSymbol ? EnumOperandFieldType.Source : EnumOperandFieldType.Value;
                    if (txtSourceAllocationNo.Text.Trim().Equals(string.Empty))
                    {
                        // With no address typed, the address is looked up by tag name in the
                        // table, and the operand is always marked as Source.
                        operStruct.AllocationNumber = symbolTable.GetAllocationNumber(txtSourceTagName.Text.Trim());
                        operStruct.EnumOperandFieldType = EnumOperandFieldType.Source;
                    }
                    else
                    {
                        operStruct.AllocationNumber = txtSourceAllocationNo.Text.Trim();
                    }

                    symbolRefSource.Add(operStruct);

                    //Event Handler
                    operStruct = new OperandStruct();
                    operStruct.EnumOperandFieldType = EnumOperandFieldType.Value;

                    if (txtBits.Text != null)
                    {
                        // The count text is registered as a DEC value symbol under its own text.
                        // LoadSymbol later finds it by that text and parses its tag name into
                        // bitShifts. For example, "3" is stored and read back as 3.
                        tagManager.AddNewSymbol(symbolTableId, txtBits.Text.Trim().ToString(),
                                                string.Empty, txtBits.Text.Trim().ToString(),
                                                true, (byte)EnumDataTypes.DEC, EnumOperandFieldType.Value);
                        operStruct.AllocationNumber = txtBits.Text.Trim();
                        symbolRefSource.Add(operStruct);
                    }

                    // If GetSymbolRef is null, no operands are reported and the dialog just
                    // closes.
                    GetSymbolRef(symbolRefSource, instructionType, dataType);
                }
                // Every validation failure above returns before this line, so the dialog stays
                // open for the user to correct the field.
                Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(@ex.Message);
            }
        }

        /// <summary>
        /// Load the symbol
        /// </summary>
        /// <param name="operandStructureList"></param>
        /// <param name="dataType"></param>
        public void LoadSymbol(List<OperandStruct> operandStructureList, EnumDataTypes dataType)
        {
            if (operandStructureList != null)
            {
                ISymbolTable symbolTable = tagManager.GetSymbolTable(symbolTableId);

                // S1 at index 1 and the bit count at index 2, where btnOk_Click puts them: the table
                // types a symbol by where it was registered first (a tag, an upload), not as Source/Value.
                for (int index = 1; index < operandStructureList.Count && index <= 2; index++)
                {
                    // Entries at index 0 and after index 2 are not read. An address with no symbol
                    // in the table leaves its fields unchanged.
                    ISymbol symbol = symbolTable.Find(operandStructureList[index].AllocationNumber);

                    if (symbol != null && index == 1)
                    {
                        txtSourceAllocationNo.Text = symbol.GetAllocationNumber();
                        // An address that starts with "U" is shown as blank. An empty address
                        // makes Substring(0, 1) throw ArgumentOutOfRangeException, which is not
                        // caught here.
                        if (txtSourceAllocationNo.Text.Substring(0, 1) == "U")
                        {
                            txtSourceAllocationNo.Text = string.Empty;
                        }
                        txtSourceTagName.Text = symbol.GetTagName(false);
                        txtSourceComment.Text = symbol.GetComment();
                    }

                    if (symbol != null && index == 2)
                    {
                        txtBits.Text      = symbol.GetTagName(false);
                        // The count is parsed from the symbol's tag name. A tag name that is not a
                        // decimal integer makes int.Parse throw FormatException.
                        bitShifts         = int.Parse(symbol.GetTagName(false));
                    }
                }

                // NoDataType leaves the combo box selection as it is.
                if (dataType != EnumDataTypes.NoDataType)
                {
                    HelperFunctions.SelectDataType(cmbDataType, dataType);
                }
            }
        }


        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
        
        /// <summary>
        /// Process event which occured once the cursor is entered in to the different controls
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox_Enter(object sender, EventArgs e)
        {
            // Select all text available in text box
            (sender as TextBox).SelectAll();
            // Clears the flag after the text is selected, so only edits made during this visit
            // count as changes for txtTagName_Leave.
            isOperandModified = false;
        }

        /// <summary>
        /// Process Help Button Clicking of SFTL And SFTR Instruction
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BitShiftRotateInstructionDialog_HelpButtonClicked(object sender, CancelEventArgs e)
        {
            ConfigurationManager cfgMgr       = ConfigurationManager.Instance;

            // Uses the same FC5A check and instruction codes as btnOk_Click, but shows a "no help"
            // message instead of an error.
            if (GlobalFunctions.IsFC5A(GlobalFunctions.PLCType) && (instructionType == 0x4b1 || instructionType == 0x4b2))
            {
                string helpMsg = xmlResourceManager.GetMLString("IDS_NO_HELP");
                string caption = xmlResourceManager.GetMLString("IDS_HelpError");
                MessageBox.Show(helpMsg, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The topic number is the data part that InstructionType_CheckedChanged wrote into the
            // form's Tag. It must be an integer, or Convert.ToInt32 throws.
            HelperFunctions.ShowHelpOnRungElement(Convert.ToInt32(GlobalFunctions.GetTextPart(this.Tag.ToString(),
                                                                                               TextPart.DATA_TEXT)));
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.F1)
            {
                // F1 reuses the help handler with null arguments. The handler reads neither
                // argument.
                BitShiftRotateInstructionDialog_HelpButtonClicked(null, null);
                return true;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }
        #endregion GUI STUFF

        private void textBox_GotFocus(object sender, EventArgs e)
        {
            if (WindLDR.Globals.WindLDROptions.WindLDROptionsData.LadderPreferences.IsIMEDisabled)
            {
                (sender as TextBox).ImeMode = ImeMode.Disable;
            }
        }
        private void txtSourceComment_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Back && e.Modifiers == Keys.Control)
            {
                // Ctrl+Backspace is handled here as a single-character delete instead of the text
                // box's default handling.
                e.SuppressKeyPress = true;

                string str = string.Empty;
                int intCaretPos = txtSourceComment.SelectionStart;

                // check if there was a text selection
                if (!string.IsNullOrEmpty(txtSourceComment.SelectedText))
                {
                    // remove the selection
                    txtSourceComment.SelectedText = "";
                }
                // or just remove the character before the caret
                else
                {
                    if (intCaretPos != 0)
                    {
                        // With the caret at 1, str stays empty, so only the one character before
                        // the caret is removed.
                        if (intCaretPos >= 2)
                            str = txtSourceComment.Text.Substring(intCaretPos - 2, 2);

                        // For "ab\r\ncd" with the caret at 4, the last two characters are "\r\n".
                        // Both are removed together, leaving "abcd" with the caret at 2, so no
                        // lone '\r' is left behind.
                        if (str == "\r\n")
                        {
                            txtSourceComment.Text = txtSourceComment.Text.Remove(intCaretPos - 2, 2);
                            txtSourceComment.SelectionStart = intCaretPos - 2;
                        }
                        else
                        {
                            txtSourceComment.Text = txtSourceComment.Text.Remove(intCaretPos - 1, 1);
                            txtSourceComment.SelectionStart = intCaretPos - 1;
                        }
                    }
                }
                // TextChanged may have lowered MaxLength to the character count. Deleting and
                // pasting restore the limit of 255, and TextChanged trims the result again if it
                // runs over in bytes.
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

        private void txtSourceComment_TextChanged(object sender, EventArgs e)
        {
            string copytext = null;
            byte[] bytestr = null;

            copytext = txtSourceComment.Text;
            bytestr = System.Text.Encoding.UTF8.GetBytes(copytext);

            // The limit is 255 UTF-8 bytes, not 255 characters. For example, 100 three-byte
            // characters make 300 bytes. Fifteen characters are dropped from the end, leaving 85
            // characters (255 bytes), and MaxLength becomes 85.
            if (bytestr.Length > 255)
            {
                while (bytestr.Length > 255)
                {
                    copytext = copytext.Remove(copytext.Length - 1, 1);
                    bytestr = System.Text.Encoding.UTF8.GetBytes(copytext);
                }
                txtSourceComment.MaxLength = copytext.Length;
                // Assigning Text raises this handler again. The text now fits, so the second call
                // changes nothing.
                txtSourceComment.Text = copytext;
            }

        }

        private void txtSourceTagName_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Back && e.Modifiers == Keys.Control)
            {
                // Only Ctrl+Backspace is passed to the shared helper. Other keys keep the text
                // box's default behaviour.
                HelperFunctions.HandleKeyDownForTextBox(txtSourceTagName, e);
            }
        }
    }
}
