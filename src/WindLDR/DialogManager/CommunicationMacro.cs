/*
 * Edits the operands of a communication-macro instruction. The dialog gathers four tag rows (S1 to
 * S4, each with tag name, allocation and comment), a port from cbxPort, a repeat count, the
 * numericUpDown value, and SOT/LEVEL plus word read/write choices. LoadSymbol fills the controls
 * from a seven-entry operand list. btnOk_Click validates the input, registers symbols with the tag
 * manager, and rebuilds symbolRefSource in the same seven-slot order before handing it to
 * GetSymbolRef. Typing in a tag box updates the s?IsSymbol flags that OK reads later. A tag-editor
 * button's Tag picks the row that ShowSymbol fills.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Structures;
using WindLDR.Globals.WindLDROptions;
using WindLDR.TagManager;
using WindLDR.CommonInterfaces.TagManager;

namespace WindLDR.DialogManager
{
    public partial class CommunicationMacro : Form
    {
        #region Variable declaration

        /// <summary>
        /// Replaced in the constructor by the provider passed in, so every later lookup goes
        /// through the caller's provider.
        /// </summary>
        private ITagProvider tagManager = new TagProvider();
        /// <summary>
        /// Identifies the symbol table used by each GetSymbolTable and AddNewSymbol call in this
        /// dialog.
        /// </summary>
        private int symbolTableID;
        /// <summary>
        /// Called from btnOk_Click with the rebuilt operand list. If it is null, nothing is passed
        /// back, but the dialog still closes.
        /// </summary>
        public getSymbolReferences GetSymbolRef;
        /// <summary>
        /// Row selector (0 to 3 for S1 to S4). btnTagNameEditor_Click sets it from the clicked
        /// button's Tag before the editor opens, and ShowSymbol reads it when the editor reports a
        /// choice.
        /// </summary>
        private int TagNameIndex;
        XMLResourceManager xmlResourceManager = XMLResourceManager.Default;

        /// <summary>
        /// Operand list produced by OK. Its previous contents are first removed from the symbol
        /// table, then it is cleared and refilled with seven entries. It starts out empty.
        /// </summary>
        List<OperandStruct> symbolRefSource;
        /// <summary>
        /// Symbol ids recorded per row, either from AddNewSymbol on OK or from the id ShowSymbol
        /// receives.
        /// </summary>
        int symbolIdS1, symbolIdS2, symbolIdS3, symbolIdS4;    //symbol for First row
        /// <summary>
        /// True when the row's tag text matched a symbol at the last text change. On OK a false row
        /// is registered as a constant-type symbol named by its text, and a true row goes through
        /// CheckAndAddNewSymbol. All four default to false.
        /// </summary>
        bool s1IsSymbol, s2IsSymbol, s3IsSymbol, s4IsSymbol = false;
        /// <summary>
        /// Upper bound for the repeat count checked on OK. With txtRepeat limited to two digits,
        /// the values 47 to 99 are the ones that get rejected.
        /// </summary>
        private const int repeatCountMax = 46;

        /// <summary>
        /// Set by any tag-text change and cleared when a tag box is entered, so txtTagName_Leave
        /// only reprocesses text edited during the current focus.
        /// </summary>
        private bool operandModified = false;
        #endregion

        #region ctor
        /// <summary>
        /// command is passed to FillCommPorts to populate the port list. InitializeComponent must
        /// run first so that cbxPort and the other controls exist before they are filled and their
        /// strings updated.
        /// </summary>
        public CommunicationMacro(int command, int symbolTableID, ITagProvider tagManager)
        {
            InitializeComponent();
            this.tagManager = tagManager;
            this.symbolTableID = symbolTableID;
            symbolRefSource = new List<OperandStruct>();

            HelperFunctions.FillCommPorts(cbxPort, command);

            MultiLanguage.Default.UpdateStrings(this);
        }
        #endregion

        #region Event Handlers

        private void m_txtRepeat_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Allows only digits and backspace. Any other key is marked handled and dropped: '7' is
        /// kept, 'x' is discarded, and '\b' is re-allowed by the second check after the first one
        /// rejected it.
        /// </summary>
        private void m_txtRepeat_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar < '0' || e.KeyChar > '9')
            {
                e.Handled = true;
            }

            if (e.KeyChar == '\b') // valid character for Backspace
            {
                e.Handled = false;
            }
        }

        /// <summary>
        /// Validation steps run in order, and each failure returns with the dialog still open and
        /// nothing yet changed in the symbol table. Only after every check passes are old
        /// references removed and new symbols and operands built.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            // has to be set, so to avoid the active TextBox OnTextChanged() will be called and update its value into Model object.
            btnOk.Focus();

            try
            {
                XMLResourceManager resManager = XMLResourceManager.Default;
                // The instruction number is the data part of the form's Tag. A non-numeric value
                // throws, and the catch below shows the error.
                int instNumber = Convert.ToInt32(GlobalFunctions.GetTextPart(Tag.ToString(), TextPart.DATA_TEXT));

                // Check if the instruction is valid for the Variant
                if (!HelperFunctions.IsInstructionValidForPLC(instNumber))
                {
                    string mesg = resManager.GetMLString("INVALID_INSTRUCTION_MESSAGE_0", "Instruction is invalid for this PLC");
                    string title = resManager.GetMLString("IDS_Error", "Error");
                    MessageBox.Show(mesg, title, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }

                // cannot enter empty string into TextBox
                if (!HelperFunctions.CheckForBlankOperand(new TextBox[4] { txtTagNameS1, txtTagNameS2, txtTagNameS3, txtTagNameS4 }))
                {
                    return;
                }

                // Fetched once and shared by the unregistered-tag check, the operand builders,
                // symbol creation and the allocation lookups below.
                ISymbolTable symbolTable = tagManager.GetSymbolTable(symbolTableID);

                if (!HelperFunctions.CheckforUnregisteredTags(symbolTable, new TextBox[4] { txtTagNameS1, txtTagNameS2, txtTagNameS3, txtTagNameS4 }))
                {
                    return;
                }

                // Builds the mnemonic from the window title and the input-condition choice. With
                // the title "CWRD/CWWT (Communcation Macro)", '/' is at 4 and '(' is at 10. Read
                // gives Substring(0,4) = "CWRD". Write gives Substring(5, 10-4-2 = 4) = "CWWT",
                // where the -2 skips the slash offset and the space before '('. LEVEL contributes
                // its first three letters, giving for example "CWWT(LEV)", while SOT gives
                // "CWRD(SOT)".
                string tagType = (rdbWordRead.Checked ? Text.Substring(0, Text.IndexOf('/')) : Text.Substring(Text.IndexOf('/') + 1, (Text.IndexOf('(') - Text.IndexOf('/') - 2))) + "(" + (rdbLevel.Checked ? rdbLevel.Text.Substring(0, 3) : rdbSot.Text) + ")";

                // Operand positions are 1, 2, then 3 or 7 for S3 depending on SOT versus LEVEL,
                // then 4. Each pairs a row's allocation text with its tag box for
                // ValidateOperands.
                TagOperand sOperand = HelperFunctions.GetTagOperand(instNumber, EnumDataTypes.NotApplicable, symbolTable, 1, txtAllocationS1.Text, false, -1, txtTagNameS1);
                TagOperand sOpnd = HelperFunctions.GetTagOperand(instNumber, EnumDataTypes.NotApplicable, symbolTable, 2, txtAllocationS2.Text, false, -1, txtTagNameS2);
                TagOperand sOpnd2 = HelperFunctions.GetTagOperand(instNumber, EnumDataTypes.NotApplicable, symbolTable, rdbSot.Checked ? 3 : 7, txtAllocationS3.Text, false, -1, txtTagNameS3);
                TagOperand sOpnd3 = HelperFunctions.GetTagOperand(instNumber, EnumDataTypes.NotApplicable, symbolTable, 4, txtAllocationS4.Text, false, -1, txtTagNameS4);

                if (!HelperFunctions.ValidateOperands(tagType.ToString(), instNumber.ToString(), EnumDataTypes.NotApplicable, sOperand, sOpnd, sOpnd2, sOpnd3))
                {
                    return;
                }

                // Check if the validation is valid for repeat
                if (txtRepeat.Text.Length != 0)
                {
                    // Rejects counts outside 0 to 46. For example "50" shows INVALIDREPEATSETTING
                    // and selects the box for correction. An empty box skips this check.
                    if (Convert.ToInt32(txtRepeat.Text) < 0 || Convert.ToInt32(txtRepeat.Text) > repeatCountMax)
                    {
                        HelperFunctions.ShowError(WLRNV4CommonDialog.Functions.CommonErrorCodes.INVALIDREPEATSETTING, txtRepeat.Text, string.Empty);
                        txtRepeat.Focus();
                        txtRepeat.SelectAll();
                        return;
                    }
                }

                // Check if the validation is valid for repeat + own DR
                if (!string.IsNullOrEmpty(txtAllocationS1.Text) && !HelperFunctions.ValidateRepeatCount(txtTagNameS1, txtAllocationS1.Text, txtRepeat.Text, EnumDataTypes.Word))
                {
                    return;
                }

                // Clears references left by the previous list before new ones are added. Past this
                // point, symbol-table changes are made step by step and the catch below does not
                // roll them back.
                HelperFunctions.RemoveSymbolReferences(symbolTable, symbolRefSource);

                if (!s1IsSymbol)
                {
                    // The unmatched S1 text is registered verbatim as a constant-type symbol. Rows
                    // S2 to S4 trim their text first.
                    symbolIdS1 = tagManager.AddNewSymbol(symbolTableID, txtTagNameS1.Text.ToString(), string.Empty, txtTagNameS1.Text.ToString(), true, 2, EnumOperandFieldType.ConstantType);
                }
                else
                {
                    // A matched symbol is fetched or added with the row's allocation. If one comes
                    // back, its id is kept, it is marked used and it takes the current comment
                    // text.
                    ISymbol symbol = HelperFunctions.CheckAndAddNewSymbol(symbolTable, txtTagNameS1.Text, txtAllocationS1.Text, txtCommentS1.Text, true);
                    if (symbol != null)
                    {
                        symbolIdS1 = symbol.GetSymbolId();
                        symbol.SetIsUsed(true);
                        symbol.SetComment(txtCommentS1.Text);
                    }
                }
                if (!s2IsSymbol)
                {
                    symbolIdS2 = tagManager.AddNewSymbol(symbolTableID, txtTagNameS2.Text.Trim().ToString(), string.Empty, txtTagNameS2.Text.Trim().ToString(), true, 2, EnumOperandFieldType.ConstantType);
                }
                else
                {
                    ISymbol symbol = HelperFunctions.CheckAndAddNewSymbol(symbolTable, txtTagNameS2.Text, txtAllocationS2.Text, txtCommentS2.Text, true);
                    if (symbol != null)
                    {
                        symbolIdS2 = symbol.GetSymbolId();
                        symbol.SetIsUsed(true);
                        symbol.SetComment(txtCommentS2.Text);
                    }
                }

                if (!s3IsSymbol)
                {
                    symbolIdS3 = tagManager.AddNewSymbol(symbolTableID, txtTagNameS3.Text.Trim().ToString(), string.Empty, txtTagNameS3.Text.Trim().ToString(), true, 2, EnumOperandFieldType.ConstantType);
                }
                else
                {
                    ISymbol symbol = HelperFunctions.CheckAndAddNewSymbol(symbolTable, txtTagNameS3.Text, txtAllocationS3.Text, txtCommentS3.Text, true);
                    if (symbol != null)
                    {
                        symbolIdS3 = symbol.GetSymbolId();
                        symbol.SetIsUsed(true);
                        symbol.SetComment(txtCommentS3.Text);
                    }
                }

                if (!s4IsSymbol)
                {
                    symbolIdS4 = tagManager.AddNewSymbol(symbolTableID, txtTagNameS4.Text.Trim().ToString(), string.Empty, txtTagNameS4.Text.Trim().ToString(), true, 2, EnumOperandFieldType.ConstantType);
                }
                else
                {
                    ISymbol symbol = HelperFunctions.CheckAndAddNewSymbol(symbolTable, txtTagNameS4.Text, txtAllocationS4.Text, txtCommentS4.Text, true);
                    if (symbol != null)
                    {
                        symbolIdS4 = symbol.GetSymbolId();
                        symbol.SetIsUsed(true);
                        symbol.SetComment(txtCommentS4.Text);
                    }
                }

                // The list is rebuilt from scratch so its slot order matches what LoadSymbol
                // indexes: 0 port/condition, 1 S2, 2 S1, 3 repeat, 4 numericUpDown, 5 S3, 6 S4.
                symbolRefSource.Clear();

                System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex("([0-9]+)");

                int portNumber;

                // Takes the first run of digits in the selected port text. No digits leaves
                // portNumber at 0, and a selected item that is not a string makes the cast throw
                // into the catch.
                Int32.TryParse(regex.Match((string)cbxPort.SelectedItem).Value, out portNumber);

                string connectionType = string.Empty;

                // Matches the same localized labels that LoadSymbol uses to rebuild the item text,
                // giving "S" or "C" and otherwise no prefix. A server item ending in 3 yields
                // symbolCalc "S3", and a plain port 2 yields "2".
                if (cbxPort.SelectedItem.ToString().Contains(resManager.GetMLString("SERVER_CONNECTION_0")))
                {
                    connectionType = "S";
                }
                else if (cbxPort.SelectedItem.ToString().Contains(resManager.GetMLString("CLIENT_CONNECTION_0")))
                {
                    connectionType = "C";
                }
                string symbolCalc = connectionType + portNumber.ToString();

                OperandStruct symbolRef = new OperandStruct();
                // The port string is registered as a PORT_NUMBER symbol. Slot 0's field type
                // stores SOT versus LEVEL, which LoadSymbol reads back to set the radio buttons.
                tagManager.AddNewSymbol(symbolTableID, symbolCalc, string.Empty, symbolCalc, true, 1, EnumOperandFieldType.PORT_NUMBER);
                symbolRef.EnumOperandFieldType = rdbLevel.Checked ? EnumOperandFieldType.LEVEL_TYPE_INSTRUCTION : EnumOperandFieldType.SOT_TYPE_INSTRUCTION;
                symbolRef.AllocationNumber = symbolCalc;
                symbolRefSource.Add(symbolRef);

                symbolRef = new OperandStruct();
                symbolRef.EnumOperandFieldType = EnumOperandFieldType.DR_CONTACT_INSTRUCTION;
                // A blank allocation falls back to the symbol table's allocation for the tag name,
                // so the slot always holds an address rather than a name. The same rule applies to
                // slots 2, 5 and 6.
                if (txtAllocationS2.Text.Trim().Equals(string.Empty))
                {
                    symbolRef.AllocationNumber = symbolTable.GetAllocationNumber(txtTagNameS2.Text.Trim());
                }
                else
                {
                    symbolRef.AllocationNumber = txtAllocationS2.Text.Trim();
                }

                symbolRefSource.Add(symbolRef);

                symbolRef = new OperandStruct();
                // The field type records read versus write. LoadSymbol treats
                // WORD_READ_INSTRUCTION as read and anything else as write.
                symbolRef.EnumOperandFieldType = rdbWordWrite.Checked ? EnumOperandFieldType.WORD_WRITE_INSTRUCTION : EnumOperandFieldType.WORD_READ_INSTRUCTION;
                if (txtAllocationS1.Text.Trim().Equals(string.Empty))
                {
                    symbolRef.AllocationNumber = symbolTable.GetAllocationNumber(txtTagNameS1.Text.Trim());
                    if (rdbWordWrite.Checked)
                    {
                        symbolRef.EnumOperandFieldType = EnumOperandFieldType.WORD_WRITE_INSTRUCTION;
                    }
                    else
                    {
                        symbolRef.EnumOperandFieldType = EnumOperandFieldType.WORD_READ_INSTRUCTION;
                    }
                }
                else
                {
                    symbolRef.AllocationNumber = txtAllocationS1.Text.Trim();
                }
                symbolRefSource.Add(symbolRef);

                symbolRef = new OperandStruct();
                // An empty repeat count is stored as an UNKNOWN entry with an empty allocation and
                // no symbol. A non-empty count becomes a constant symbol.
                symbolRef.EnumOperandFieldType = txtRepeat.Text.Length == 0 ? EnumOperandFieldType.UNKNOWN : EnumOperandFieldType.ConstantType;
                if (txtRepeat.Text.Length != 0)  // Add Symbol only if not empty
                {
                    tagManager.AddNewSymbol(symbolTableID, txtRepeat.Text.Trim(), string.Empty, txtRepeat.Text.Trim(), true, 2, EnumOperandFieldType.ConstantType);
                }
                symbolRef.AllocationNumber = txtRepeat.Text.Trim();
                symbolRefSource.Add(symbolRef);

                symbolRef = new OperandStruct();
                // The numericUpDown value (0 to 8999 in the designer) is stored as a constant.
                // LoadSymbol converts it back with Convert.ToInt32.
                tagManager.AddNewSymbol(symbolTableID, numericUpDown.Value.ToString(), string.Empty, numericUpDown.Value.ToString(), true, 2, EnumOperandFieldType.ConstantType);
                symbolRef.EnumOperandFieldType = EnumOperandFieldType.ConstantType;
                symbolRef.AllocationNumber = Convert.ToString(numericUpDown.Value);
                symbolRefSource.Add(symbolRef);

                symbolRef = new OperandStruct();
                symbolRef.EnumOperandFieldType = EnumOperandFieldType.DR_CONTACT_INSTRUCTION;
                if (txtAllocationS3.Text.Trim().Equals(string.Empty))
                {
                    symbolRef.AllocationNumber = symbolTable.GetAllocationNumber(txtTagNameS3.Text.Trim());
                }
                else
                {
                    symbolRef.AllocationNumber = txtAllocationS3.Text.Trim();
                }

                symbolRefSource.Add(symbolRef);

                symbolRef = new OperandStruct();
                symbolRef.EnumOperandFieldType = EnumOperandFieldType.DR_CONTACT_INSTRUCTION;
                if (txtAllocationS4.Text.Trim().Equals(string.Empty))
                {
                    symbolRef.AllocationNumber = symbolTable.GetAllocationNumber(txtTagNameS4.Text.Trim());
                }
                else
                {
                    symbolRef.AllocationNumber = txtAllocationS4.Text.Trim();
                }

                symbolRefSource.Add(symbolRef);

                if (GetSymbolRef != null)
                {
                    // Hands back the seven entries together with the instruction number. The
                    // dialog closes next whether or not a receiver is attached.
                    GetSymbolRef(symbolRefSource, instNumber, EnumDataTypes.NotApplicable);
                }

                Close();
            }
            catch (Exception ex)
            {
                // Any exception, whether from parsing, a cast or a helper, is shown as a message
                // and leaves the dialog open.
                MessageBox.Show(ex.Message);
            }
        }

        private void btnTagNameEditor_Click(object sender, EventArgs e)
        {
            // A new editor is created for each click and shown modally. ShowSymbol is its
            // callback, so the chosen symbol lands in the row given by TagNameIndex.
            TagNameEditor tagNameEditor = new TagNameEditor(tagManager, symbolTableID);

            // Parse the value of the tag so that it can be used to identify which textBox to update.
            TagNameIndex = int.Parse(((ButtonX)sender).Tag.ToString());
            tagNameEditor.selectedTag = new SelectedTag(ShowSymbol);
            tagNameEditor.ShowDialog(this);
        }

        /// <summary>
        /// A null symbol is ignored. Otherwise the row picked by TagNameIndex gets the symbol's
        /// name, allocation and comment, and its comment box is enabled.
        /// </summary>
        public void ShowSymbol(ISymbol symbol, int a_symbolSourceId)
        {
            if (symbol != null)
            {
                switch (TagNameIndex)
                {
                    case 0:
                        symbolIdS1 = a_symbolSourceId;
                        // Clearing first means TextChanged still fires on the next line even if
                        // the chosen name equals the current text, so the row's symbol flag and
                        // fields are refreshed.
                        txtTagNameS1.Text = string.Empty;
                        txtTagNameS1.Text = symbol.GetTagName(false);
                        txtAllocationS1.Text = symbol.GetAllocationNumber();
                        txtCommentS1.Text = symbol.GetComment();
                        txtCommentS1.Enabled = true;
                        break;
                    case 1:
                        symbolIdS2 = a_symbolSourceId;
                        txtTagNameS2.Text = string.Empty;
                        txtTagNameS2.Text = symbol.GetTagName(false);
                        txtAllocationS2.Text = symbol.GetAllocationNumber();
                        txtCommentS2.Text = symbol.GetComment();
                        txtCommentS2.Enabled = true;
                        break;
                    case 2:
                        symbolIdS3 = a_symbolSourceId;
                        txtTagNameS3.Text = string.Empty;
                        txtTagNameS3.Text = symbol.GetTagName(false);
                        txtAllocationS3.Text = symbol.GetAllocationNumber();
                        txtCommentS3.Text = symbol.GetComment();
                        txtCommentS3.Enabled = true;
                        break;
                    case 3:
                        symbolIdS4 = a_symbolSourceId;
                        txtTagNameS4.Text = string.Empty;
                        txtTagNameS4.Text = symbol.GetTagName(false);
                        txtAllocationS4.Text = symbol.GetAllocationNumber();
                        txtCommentS4.Text = symbol.GetComment();
                        txtCommentS4.Enabled = true;
                        break;
                }

                // Runs after the row is filled so the new name and comment are passed on together
                // with every row's boxes.
                manageComments(symbol);
            }
        }

        /// <summary>
        /// Pairs each tag box with its comment box and gives those pairs, along with the chosen
        /// symbol's name and comment, to GlobalFunctions.ManageComments.
        /// </summary>
        private void manageComments(ISymbol symbol)
        {
            System.Collections.Hashtable hastable = new System.Collections.Hashtable();

            hastable.Add(txtTagNameS1, txtCommentS1);
            hastable.Add(txtTagNameS2, txtCommentS2);
            hastable.Add(txtTagNameS3, txtCommentS3);
            hastable.Add(txtTagNameS4, txtCommentS4);


            GlobalFunctions.ManageComments(symbol.GetTagName(false), symbol.GetComment(), hastable);
        }

        // Managing DR and comment
        private void txtTagName_TextChanged(object sender, EventArgs e)
        {
            // Finds the sender's row and lets the helper update that row's allocation and comment.
            // The helper's result becomes the row's IsSymbol flag, which OK reads.
            ISymbolTable symbolTable = tagManager.GetSymbolTable(symbolTableID);
            if (sender == txtTagNameS1)
            {
                s1IsSymbol = HelperFunctions.HandleTagNameTextChangeEvent(symbolTable, txtTagNameS1, txtAllocationS1, txtCommentS1, null);
            }
            else if (sender == txtTagNameS2)
            {
                s2IsSymbol = HelperFunctions.HandleTagNameTextChangeEvent(symbolTable, txtTagNameS2, txtAllocationS2, txtCommentS2, null);
            }
            else if (sender == txtTagNameS3)
            {
                s3IsSymbol = HelperFunctions.HandleTagNameTextChangeEvent(symbolTable, txtTagNameS3, txtAllocationS3, txtCommentS3, null);
            }
            else if (sender == txtTagNameS4)
            {
                s4IsSymbol = HelperFunctions.HandleTagNameTextChangeEvent(symbolTable, txtTagNameS4, txtAllocationS4, txtCommentS4, null);
            }

            // Marks the edit so that leaving the box triggers ProcessTagName.
            operandModified = true;
        }

        /// <summary>
        /// Fills the controls from a list in the slot order btnOk_Click writes. A null list does
        /// nothing, and a list shorter than seven entries throws here.
        /// </summary>
        public void LoadSymbol(List<OperandStruct> a_OperandStructList, EnumDataTypes a_eDataType)
        {
            if (a_OperandStructList != null)
            {
                if (a_OperandStructList[0].EnumOperandFieldType == EnumOperandFieldType.LEVEL_TYPE_INSTRUCTION)
                {
                    rdbLevel.Checked = true;
                }
                else
                {
                    rdbSot.Checked = true;
                }

                string allocNumber = a_OperandStructList[0].AllocationNumber;
                System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex("([0-9]+)");
                // Takes the digits of slot 0's allocation. For "S3" this is "3"; with no digits,
                // portNumber stays 0.
                string text = regex.Match(allocNumber).Value;
                int portNumber;

                Int32.TryParse(text, out portNumber);

                // Rebuilds the display text as the server, client or port label plus " " plus the
                // number, which is the form btnOk_Click later parses back.
                if (GlobalFunctions.IsValidServerConnectionString(allocNumber))
                {
                    text = xmlResourceManager.GetMLString("SERVER_CONNECTION_0") + " " + portNumber.ToString();
                }
                else if (GlobalFunctions.IsValidClientConnectionString(allocNumber))
                {
                    text = xmlResourceManager.GetMLString("CLIENT_CONNECTION_0") + " " + portNumber.ToString();
                }
                else
                {
                    text = xmlResourceManager.GetMLString("IDS_PORT") + " " + portNumber.ToString();
                }

                cbxPort.SelectedItem = text;

                ISymbolTable symbolTable = tagManager.GetSymbolTable(symbolTableID);

                // The tag name is set before the allocation and comment, so the values assigned
                // explicitly afterwards win over whatever the TextChanged handler filled in.
                txtTagNameS2.Text = symbolTable.GetTagName(a_OperandStructList[1].AllocationNumber);
                txtAllocationS2.Text = a_OperandStructList[1].AllocationNumber;

                // An allocation longer than one character that begins with "U" is not shown; the
                // allocation box is left blank. The same rule applies to S1, S3 and S4.
                if (txtAllocationS2.Text.Length > 1 && a_OperandStructList[1].AllocationNumber.Substring(0, 1).Equals("U"))
                {
                    txtAllocationS2.Text = string.Empty;
                }

                txtCommentS2.Text = symbolTable.GetComment(txtTagNameS2.Text);

                txtTagNameS1.Text = symbolTable.GetTagName(a_OperandStructList[2].AllocationNumber);
                txtAllocationS1.Text = a_OperandStructList[2].AllocationNumber;

                if (txtAllocationS1.Text.Length > 1 && a_OperandStructList[2].AllocationNumber.Substring(0, 1).Equals("U"))
                {
                    txtAllocationS1.Text = string.Empty;
                }

                txtCommentS1.Text = symbolTable.GetComment(txtTagNameS1.Text);

                if (a_OperandStructList[2].EnumOperandFieldType == EnumOperandFieldType.WORD_READ_INSTRUCTION)
                {
                    rdbWordRead.Checked = true;
                }
                else
                {
                    rdbWordWrite.Checked = true;
                }

                // An empty slot-3 value, which OK stores when no repeat was given, leaves the
                // repeat box empty.
                txtRepeat.Text = a_OperandStructList[3].AllocationNumber;

                numericUpDown.Value = Convert.ToInt32(a_OperandStructList[4].AllocationNumber);

                txtTagNameS3.Text = symbolTable.GetTagName(a_OperandStructList[5].AllocationNumber);
                txtAllocationS3.Text = a_OperandStructList[5].AllocationNumber;

                if (txtAllocationS3.Text.Length > 1 && a_OperandStructList[5].AllocationNumber.Substring(0, 1).Equals("U"))
                {
                    txtAllocationS3.Text = string.Empty;
                }

                txtCommentS3.Text = symbolTable.GetComment(txtTagNameS3.Text);

                txtTagNameS4.Text = symbolTable.GetTagName(a_OperandStructList[6].AllocationNumber);
                txtAllocationS4.Text = a_OperandStructList[6].AllocationNumber;

                if (txtAllocationS4.Text.Length > 1 && a_OperandStructList[6].AllocationNumber.Substring(0, 1).Equals("U"))
                {
                    txtAllocationS4.Text = string.Empty;
                }

                txtCommentS4.Text = symbolTable.GetComment(txtTagNameS4.Text);
            }
        }

        private void nudDRCount_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar < '0' || e.KeyChar > '9')
            {
                e.Handled = true;
            }

            if (e.KeyChar == '\b')
            {
                e.Handled = false;
            }
        }

        private void nudDRCount_Validating(object sender, CancelEventArgs e)
        {

        }

        private void nudDRCount_KeyPress_1(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar < '0' || e.KeyChar > '9')
            {
                e.Handled = true;
            }

            if (e.KeyChar == '\b')
            {
                e.Handled = false;
            }
        }
        /// <summary>
        /// Selects the whole tag on entry and starts tracking edits for this focus only.
        /// </summary>
        private void textBox_Enter(object sender, EventArgs e)
        {
            ((TextBoxX)sender).SelectAll();
            operandModified = false;
        }

        /// <summary>
        /// Skips work if the text was not edited since entry, or if it is empty.
        /// </summary>
        private void txtTagName_Leave(object sender, EventArgs e)
        {
            // Process tag name only if its content has changed
            if (!operandModified)
            {
                return;
            }

            ISymbolTable symbolTable = tagManager.GetSymbolTable(symbolTableID);
            TextBoxX textBox = sender as TextBoxX;
            if (textBox.Text.Equals(string.Empty))
            {
                return;
            }

            // When ProcessTagName returns a different name, the box is reset and refilled. That
            // fires TextChanged so the row's allocation, comment and symbol flag follow the new
            // name.
            string newBaseSymbol = HelperFunctions.ProcessTagName(symbolTable, textBox.Text);
            if (newBaseSymbol != textBox.Text)
            {
                textBox.ResetText();
                textBox.Text = newBaseSymbol;
            }
        }

        private void CommunicationMacro_HelpButtonClicked(object sender, CancelEventArgs e)
        {
            // Uses the same instruction number from the form's Tag as btnOk_Click.
            HelperFunctions.ShowHelpOnRungElement(Convert.ToInt32(GlobalFunctions.GetTextPart(Tag.ToString(), TextPart.DATA_TEXT)));
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            //Show Help on F1 key press
            if (keyData == Keys.F1)
            {
                // F1 is handled here and returns true so the key goes no further; all other keys
                // fall through to the base handling.
                CommunicationMacro_HelpButtonClicked(null, null);
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void CommunicationMacro_Load(object sender, EventArgs e)
        {
        }

        private void textBox_GotFocus(object sender, EventArgs e)
        {
            // When the ladder preference disables IME, each focused box has its IME turned off.
            if (WindLDROptionsData.LadderPreferences.IsIMEDisabled)
            {
                (sender as TextBox).ImeMode = ImeMode.Disable;
            }
        }
        #endregion

        #region Key Down

        /// <summary>
        /// Custom Ctrl+Backspace for this comment box. It removes the selection if there is one;
        /// otherwise it removes a whole "\r\n" pair or a single character before the caret. For
        /// example, "ab\r\ncd" with the caret at 4 becomes "abcd" with the caret at 2.
        /// SuppressKeyPress stops the default key handling.
        /// </summary>
        private void txtCommentS3_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.KeyCode == Keys.Back) && (e.Modifiers == Keys.Control))
            {
                e.SuppressKeyPress = true;
                string subStr = string.Empty;
                int selStart = txtCommentS3.SelectionStart;
                if (!string.IsNullOrEmpty(txtCommentS3.SelectedText))
                {
                    txtCommentS3.SelectedText = "";
                }
                else if (selStart != 0)
                {
                    if (selStart >= 2)
                    {
                        subStr = txtCommentS3.Text.Substring(selStart - 2, 2);
                    }
                    if (subStr == "\r\n")
                    {
                        txtCommentS3.Text = txtCommentS3.Text.Remove(selStart - 2, 2);
                        txtCommentS3.SelectionStart = selStart - 2;
                    }
                    else
                    {
                        txtCommentS3.Text = txtCommentS3.Text.Remove(selStart - 1, 1);
                        txtCommentS3.SelectionStart = selStart - 1;
                    }
                }
                // MaxLength may have been lowered by the byte trim in TextChanged. Restoring 255
                // after deletes and pastes lets the box accept text again, and TextChanged then
                // re-checks the byte limit.
                txtCommentS3.MaxLength = 255;
            }
            else if (e.KeyCode == Keys.Back)
            {
                txtCommentS3.MaxLength = 255;
            }
            else if (e.KeyCode == Keys.V && e.Modifiers == Keys.Control)
            {
                txtCommentS3.MaxLength = 255;
            }
        }

        /// <summary>
        /// Same Ctrl+Backspace and MaxLength handling as txtCommentS3_KeyDown, applied to the S4
        /// comment.
        /// </summary>
        private void txtCommentS4_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.KeyCode == Keys.Back) && (e.Modifiers == Keys.Control))
            {
                e.SuppressKeyPress = true;
                string subStr = string.Empty;
                int selStart = txtCommentS4.SelectionStart;
                if (!string.IsNullOrEmpty(txtCommentS4.SelectedText))
                {
                    txtCommentS4.SelectedText = "";
                }
                else if (selStart != 0)
                {
                    if (selStart >= 2)
                    {
                        subStr = txtCommentS4.Text.Substring(selStart - 2, 2);
                    }
                    if (subStr == "\r\n")
                    {
                        txtCommentS4.Text = txtCommentS4.Text.Remove(selStart - 2, 2);
                        txtCommentS4.SelectionStart = selStart - 2;
                    }
                    else
                    {
                        txtCommentS4.Text = txtCommentS4.Text.Remove(selStart - 1, 1);
                        txtCommentS4.SelectionStart = selStart - 1;
                    }
                }
                txtCommentS4.MaxLength = 255;
            }
            else if (e.KeyCode == Keys.Back)
            {
                txtCommentS4.MaxLength = 255;
            }
            else if (e.KeyCode == Keys.V && e.Modifiers == Keys.Control)
            {
                txtCommentS4.MaxLength = 255;
            }
        }

        /// <summary>
        /// Keeps the comment within 255 UTF-8 bytes by dropping characters from the end. For
        /// example, 100 three-byte characters (300 bytes) are cut to 85 characters (255 bytes), and
        /// MaxLength becomes 85 so typing stops. Assigning Text re-raises this event, and that
        /// second pass finds the text within the limit and changes nothing.
        /// </summary>
        private void txtCommentS4_TextChanged(object sender, EventArgs e)
        {
            string txt = null;
            byte[] data = null;
            txt = txtCommentS4.Text;
            data = System.Text.Encoding.UTF8.GetBytes(txt);

            if (data.Length > 255)
            {
                while (data.Length > 255)
                {
                    txt = txt.Remove(txt.Length - 1, 1);
                    data = System.Text.Encoding.UTF8.GetBytes(txt);
                }
                txtCommentS4.MaxLength = txt.Length;
                txtCommentS4.Text = txt;
            }
        }

        /// <summary>
        /// Same UTF-8 byte trim as txtCommentS4_TextChanged, applied to the S3 comment.
        /// </summary>
        private void txtCommentS3_TextChanged(object sender, EventArgs e)
        {
            string txt = null;
            byte[] data = null;
            txt = txtCommentS3.Text;
            data = System.Text.Encoding.UTF8.GetBytes(txt);

            if (data.Length > 255)
            {
                while (data.Length > 255)
                {
                    txt = txt.Remove(txt.Length - 1, 1);
                    data = System.Text.Encoding.UTF8.GetBytes(txt);
                }
                txtCommentS3.MaxLength = txt.Length;
                txtCommentS3.Text = txt;
            }
        }

        /// <summary>
        /// Same Ctrl+Backspace and MaxLength handling as txtCommentS3_KeyDown, applied to the S2
        /// comment.
        /// </summary>
        private void txtCommentS2_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.KeyCode == Keys.Back) && (e.Modifiers == Keys.Control))
            {
                e.SuppressKeyPress = true;
                string subStr = string.Empty;
                int selStart = txtCommentS2.SelectionStart;
                if (!string.IsNullOrEmpty(txtCommentS2.SelectedText))
                {
                    txtCommentS2.SelectedText = "";
                }
                else if (selStart != 0)
                {
                    if (selStart >= 2)
                    {
                        subStr = txtCommentS2.Text.Substring(selStart - 2, 2);
                    }

                    if (subStr == "\r\n")
                    {
                        txtCommentS2.Text = txtCommentS2.Text.Remove(selStart - 2, 2);
                        txtCommentS2.SelectionStart = selStart - 2;
                    }
                    else
                    {
                        txtCommentS2.Text = txtCommentS2.Text.Remove(selStart - 1, 1);
                        txtCommentS2.SelectionStart = selStart - 1;
                    }
                }
                txtCommentS2.MaxLength = 255;
            }
            else if (e.KeyCode == Keys.Back)
            {
                txtCommentS2.MaxLength = 255;
            }
            else if (e.KeyCode == Keys.V && e.Modifiers == Keys.Control)
            {
                txtCommentS2.MaxLength = 255;
            }
        }

        /// <summary>
        /// Same 255-byte trim as the other comment boxes, applied to S2.
        /// </summary>
        private void txtCommentS2_TextChanged(object sender, EventArgs e)
        {
            string txt = null;
            byte[] data = null;
            txt = txtCommentS2.Text;
            data = System.Text.Encoding.UTF8.GetBytes(txt);

            if (data.Length > 255)
            {
                while (data.Length > 255)
                {
                    txt = txt.Remove(txt.Length - 1, 1);
                    data = System.Text.Encoding.UTF8.GetBytes(txt);
                }
                txtCommentS2.MaxLength = txt.Length;
                txtCommentS2.Text = txt;
            }
        }

        /// <summary>
        /// Same Ctrl+Backspace and MaxLength handling as txtCommentS3_KeyDown, applied to the S1
        /// comment.
        /// </summary>
        private void txtCommentS1_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.KeyCode == Keys.Back) && (e.Modifiers == Keys.Control))
            {
                e.SuppressKeyPress = true;
                string subStr = string.Empty;
                int selStart = txtCommentS1.SelectionStart;
                if (!string.IsNullOrEmpty(txtCommentS1.SelectedText))
                {
                    txtCommentS1.SelectedText = "";
                }
                else if (selStart != 0)
                {
                    if (selStart >= 2)
                    {
                        subStr = txtCommentS1.Text.Substring(selStart - 2, 2);
                    }
                    if (subStr == "\r\n")
                    {
                        txtCommentS1.Text = txtCommentS1.Text.Remove(selStart - 2, 2);
                        txtCommentS1.SelectionStart = selStart - 2;
                    }
                    else
                    {
                        txtCommentS1.Text = txtCommentS1.Text.Remove(selStart - 1, 1);
                        txtCommentS1.SelectionStart = selStart - 1;
                    }
                }
                txtCommentS1.MaxLength = 255;
            }
            else if (e.KeyCode == Keys.Back)
            {
                txtCommentS1.MaxLength = 255;
            }
            else if (e.KeyCode == Keys.V && e.Modifiers == Keys.Control)
            {
                txtCommentS1.MaxLength = 255;
            }
        }

        /// <summary>
        /// Same 255-byte trim as the other comment boxes, applied to S1.
        /// </summary>
        private void txtCommentS1_TextChanged(object sender, EventArgs e)
        {
            string txt = null;
            byte[] data = null;
            txt = txtCommentS1.Text;
            data = System.Text.Encoding.UTF8.GetBytes(txt);

            if (data.Length > 255)
            {
                while (data.Length > 255)
                {
                    txt = txt.Remove(txt.Length - 1, 1);
                    data = System.Text.Encoding.UTF8.GetBytes(txt);
                }
                txtCommentS1.MaxLength = txt.Length;
                txtCommentS1.Text = txt;
            }
        }

        /// <summary>
        /// Shared by all four tag boxes. Only Ctrl+Backspace is intercepted and passed to the
        /// helper; every other key keeps its normal behavior.
        /// </summary>
        private void txtTagName_KeyDown(object sender, KeyEventArgs e)
        {
            // Handle Ctrl + Backspace key. Where text gets deleted from
            // caret position to previous operator character.
            if ((e.KeyCode == Keys.Back) && (e.Modifiers == Keys.Control))
            {
                HelperFunctions.HandleKeyDownForTextBox(sender as TextBoxX, e);
            }
        }
        #endregion
    }
}
