/*
 * Checks and stores the operands of a logging instruction dialog, and keeps the logging-item grid
 * within a fixed size budget. ValidateLoggingInst runs a fixed series of checks and returns true
 * at the first failure so the dialog stays open. AddOperandForInstruction then appends the folder,
 * source, optional destination and constant operands to a_SymbolRefSource. Grid events attach
 * handlers to each editing control and detach them again, fill default values, resolve tag names
 * against the symbol table and call UpdateLoggingLimit. That method picks CalculateForDLOG or
 * CalculateForTRACE by m_iCommand. Both set finalLoggingDataSize and the size labels, which the
 * load handler, the Tab override and validation read to enforce the 1024 total and 64-row caps.
 */
using System;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Structures;
using WindLDR.TagManager;
using WLRNV4CommonDialog.Controls.DataGridViewControlLib;

namespace WindLDR.DialogManager
{
    public partial class DLOGDialog : Form
    {
        /// <summary>
        /// Appends three operand records in FBD programs and four otherwise to a_SymbolRefSource,
        /// in this order: folder, source word device, destination word device (ladder only) and an
        /// empty decimal constant. The out a_OperandStruct ends up as that last constant record,
        /// and numberOfSetting is always 0.
        /// </summary>
        private void AddOperandForInstruction(string sourceAllocationNo, string destinationAllocationNo,
            out OperandStruct a_OperandStruct, out int numberOfSetting, ISymbolTable symbolTable)
        {
            a_OperandStruct = new OperandStruct();
            // The trimmed folder name is written back into the text box, so later reads of
            // txtFoldername see the same value that is stored in the operand.
            txtFoldername.Text = txtFoldername.Text.Trim();

            a_OperandStruct.EnumOperandFieldType = EnumOperandFieldType.Folder;
            a_OperandStruct.AllocationNumber = txtFoldername.Text;
            // The folder operand must be added first; the position of each record in
            // a_SymbolRefSource follows the fixed order of this method.
            a_SymbolRefSource.Add(a_OperandStruct);

            // A new struct is created before each Add, so every list entry is its own record
            // rather than the previous one changed again.
            a_OperandStruct = new OperandStruct();
            // For the source, a typed allocation number wins; only when that box is empty is the
            // tag name resolved through symbolTable.GetAllocationNumber. Ladder and FBD programs
            // read this from separate text boxes.
            if (!GlobalFunctions.IsFBDProgram())
            {
                if (string.IsNullOrEmpty(txtSourceAllocationNo.Text))
                {
                    a_OperandStruct.AllocationNumber =
                        symbolTable.GetAllocationNumber(txtSourceTagName.Text.Trim());
                }
                else
                {
                    a_OperandStruct.AllocationNumber = txtSourceAllocationNo.Text;
                }
            }
            else
            {
                if (string.IsNullOrEmpty(txtSourceAllocationNoFBD.Text))
                {
                    a_OperandStruct.AllocationNumber =
                        symbolTable.GetAllocationNumber(txtSourceTagNameFBD.Text.Trim());
                }
                else
                {
                    a_OperandStruct.AllocationNumber = txtSourceAllocationNoFBD.Text;
                }
            }

            a_OperandStruct.EnumOperandFieldType = EnumOperandFieldType.WordDevice;
            a_SymbolRefSource.Add(a_OperandStruct);

            // FBD programs have no destination operand, so their list is one record shorter.
            if (!GlobalFunctions.IsFBDProgram())
            {
                a_OperandStruct = new OperandStruct();
                a_OperandStruct.EnumOperandFieldType = EnumOperandFieldType.WordDevice;
                // Whether to resolve the tag name is decided by the destinationAllocationNo
                // argument, while the stored value comes from txtDestinationAllocationNo.
                if (string.IsNullOrEmpty(destinationAllocationNo))
                {
                    a_OperandStruct.AllocationNumber =
                        symbolTable.GetAllocationNumber(txtDestinationTagName.Text.Trim());
                }
                else
                {
                    a_OperandStruct.AllocationNumber = txtDestinationAllocationNo.Text;
                }

                a_SymbolRefSource.Add(a_OperandStruct);
            }
            numberOfSetting = 0;
            // The trailing decimal constant has no allocation number; only its field type is set.
            a_OperandStruct = new OperandStruct();
            a_OperandStruct.EnumOperandFieldType = EnumOperandFieldType.DecimalConstant;
            a_SymbolRefSource.Add(a_OperandStruct);
        }

        /// <summary>
        /// Returns true when a check fails and false only when every check passes. On failure it
        /// shows the relevant tab and focuses the control at fault. Checks run in this order: PLC
        /// support for the instruction, blank operands, operand validity, folder name and finally
        /// total logging size. The first failure stops the rest.
        /// </summary>
        private bool ValidateLoggingInst(string sInstructionName, string sourceAllocationNo,
            string destinationAllocationNo)
        {
            XMLResourceManager xmlResourceManager = XMLResourceManager.Default;
            // The command number is parsed from the data part of the dialog's Tag text;
            // Convert.ToInt32 throws if that part is not numeric.
            int iCommand = Convert.ToInt32(GlobalFunctions.GetTextPart(Tag.ToString(), TextPart.DATA_TEXT));
            if (!HelperFunctions.IsInstructionValidForPLC(iCommand))
            {
                string message = xmlResourceManager.GetMLString("INVALID_INSTRUCTION_MESSAGE_0", "Instruction is invalid for this PLC");
                string caption = xmlResourceManager.GetMLString("IDS_Error", "Error");
                MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // DialogResult.None keeps the form open even if the button that closed it carries
                // a result.
                DialogResult = DialogResult.None;
                return true;
            }

            if (GlobalFunctions.IsFBDProgram())
            {
                // In FBD mode the source text box is overwritten with the passed allocation number
                // before it is checked.
                txtSourceTagNameFBD.Text = sourceAllocationNo;

                // When the blank check fails but the box has text, the method goes on to operand
                // validation instead of returning.
                if (!HelperFunctions.CheckForBlankOperand(txtSourceTagNameFBD))
                {
                    tcDialog.SelectedTab = tabPage1;
                    if (txtSourceTagNameFBD.Text.Equals(string.Empty))
                    {
                        txtSourceTagNameFBD.Focus();
                        return true;
                    }
                }

                // The FBD source is built with the DecimalConstant field type and then checked
                // alone by ValidateOperands.
                ISymbolTable fbdSymbolTable = m_tagManager.GetSymbolTable(m_symbolTableId);
                TagOperand tagOperandSourceFBD = HelperFunctions.GetTagOperand(m_iCommand,
                    EnumDataTypes.NoDataType,
                    fbdSymbolTable,
                    (int)EnumOperandFieldType.DecimalConstant, sourceAllocationNo,
                    false, 0, txtSourceTagNameFBD
                );
                if (!HelperFunctions.ValidateOperands(
                        sInstructionName, iCommand.ToString(), EnumDataTypes.NoDataType,
                        tagOperandSourceFBD
                    )
                   )
                {
                    txtSourceTagNameFBD.Focus();
                    return true;
                }
            }
            else
            {
                // Ladder mode needs both the source and the destination filled; focus goes to the
                // source when it is empty and otherwise to the destination.
                if (!HelperFunctions.CheckForBlankOperand(txtSourceTagName, txtDestinationTagName))
                {
                    tcDialog.SelectedTab = tabPage1;
                    if (txtSourceTagName.Text.Equals(string.Empty))
                    {
                        txtSourceTagName.Focus();
                    }
                    else
                    {
                        txtDestinationTagName.Focus();
                    }

                    return true;
                }
            }

            if (!GlobalFunctions.IsFBDProgram())
            {
                ISymbolTable symbolTable = m_tagManager.GetSymbolTable(m_symbolTableId);
                if (symbolTable == null)
                {
                    throw new NullReferenceException();
                }

                // The first tab is shown before the unregistered-tag check, so any message it
                // raises appears with the operand fields visible.
                tcDialog.SelectedTab = tabPage1;
                if (!HelperFunctions.CheckforUnregisteredTags(symbolTable, txtSourceTagName, txtDestinationTagName))
                {
                    tcDialog.SelectedTab = tabPage1;
                    return true;
                }

                TagOperand tagOperandSource = HelperFunctions.GetTagOperand(m_iCommand,
                    EnumDataTypes.NoDataType,
                    symbolTable,
                    (int)EnumOperandFieldType.DecimalConstant, sourceAllocationNo,
                    false, 0, txtSourceTagName
                );
                TagOperand tagOperandDestination;

                // The destination is first built as a HexConstant operand and is replaced by a
                // Folder operand when chkAdvance is checked.
                tagOperandDestination = HelperFunctions.GetTagOperand(m_iCommand, EnumDataTypes.NoDataType,
                    symbolTable, (int)EnumOperandFieldType.HexConstant, destinationAllocationNo, false, 0,
                    txtDestinationTagName
                );

                if (chkAdvance.Checked)
                {
                    tagOperandDestination = HelperFunctions.GetTagOperand(m_iCommand, EnumDataTypes.NoDataType,
                        symbolTable, (int)EnumOperandFieldType.Folder, destinationAllocationNo, false, 0,
                        txtDestinationTagName
                    );
                }

                // Source and destination are validated together; on failure this returns without
                // moving focus.
                if (!HelperFunctions.ValidateOperands(
                        sInstructionName, iCommand.ToString(), EnumDataTypes.NoDataType,
                        tagOperandSource, tagOperandDestination
                    )
                   )
                {
                    return true;
                }
            }

            double dblFileName;

            double.TryParse(txtFoldername.Text, out dblFileName);
            var strFilename = txtFoldername.Text;
            // A folder name of only whitespace counts as empty.
            if (strFilename.Trim() == string.Empty)
            {
                tcDialog.SelectedTab = tabPage2;
                string strMessageBoxTitle = xmlResourceManager.GetMLString("IDS_ERROR");
                MessageBox.Show(xmlResourceManager.GetMLString("FOLDER_NAME_VALIDATION_ERROR_0"),
                    strMessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtFoldername.Focus();
                return true;
            }

            // Rejects any of the characters / \ : * ? " < > | # { } % & ~, two or more dots in a
            // row, and a leading or trailing dot. For example ".log", "A..B" and "LOG." fail,
            // while "DATA_01" passes.
            if (Regex.IsMatch(strFilename, @"[/\\:*?""<>|#{}%&~]|\.{2,}|\.$|^\."))
            {
                tcDialog.SelectedTab = tabPage2;
                string strMessageBoxTitle = xmlResourceManager.GetMLString("IDS_ERROR");
                MessageBox.Show(xmlResourceManager.GetMLString("INVALID_FOLDER_NAME"),
                    strMessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtFoldername.Focus();
                return true;
            }

            // The limit is on the byte count that GlobalFunctions.StringToByteArray returns, not
            // on the character count. The text is selected so the user can retype it straight
            // away.
            if (GlobalFunctions.StringToByteArray(txtFoldername.Text).Length > 8)
            {
                string strMessageBoxTitle = xmlResourceManager.GetMLString("IDS_ERROR");
                tcDialog.SelectedTab = tabPage2;
                MessageBox.Show(xmlResourceManager.GetMLString("FOLDER_NAME_RANGE"), strMessageBoxTitle,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtFoldername.SelectAll();
                txtFoldername.Focus();
                return true;
            }


            // finalLoggingDataSize is the total last computed by UpdateLoggingLimit; above 1024
            // the grid is focused so items can be removed.
            if (finalLoggingDataSize > 1024)
            {
                string strMessageBoxTitle = xmlResourceManager.GetMLString("IDS_ERROR");
                var message = xmlResourceManager.GetMLString("LOGGING_GRID_LIMIT");
                tcDialog.SelectedTab = tabPage2;
                MessageBox.Show(message, strMessageBoxTitle,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                DialogResult = DialogResult.None;
                dataGridViewX1.Focus();
                return true;
            }

            return false;
        }

        /// <summary>
        /// Entering a tag box selects its text and clears isOperandModified, so Leave only
        /// reprocesses the name if TextChanged fires after this.
        /// </summary>
        private void txtSourceTagName_Enter(object sender, EventArgs e)
        {
            (sender as TextBox).SelectAll();
            isOperandModified = false;
        }

        /// <summary>
        /// Normalizes a ladder tag name on leaving the box, but only if it was edited since Enter
        /// and is not empty.
        /// </summary>
        private void txtSourceTagName_Leave(object sender, EventArgs e)
        {
            if (!isOperandModified)
                return;
            var symbolTable = m_tagManager.GetSymbolTable(m_symbolTableId);

            TextBox textBoxControl = sender as TextBox;
            if (textBoxControl.Text.Equals(string.Empty))
                return;
            // The text is replaced only when HelperFunctions.ProcessTagName returns something
            // different, so an unchanged name does not reassign Text.
            string sValidTagName = HelperFunctions.ProcessTagName(symbolTable, textBoxControl.Text);
            if (sValidTagName != textBoxControl.Text)
            {
                textBoxControl.ResetText();
                textBoxControl.Text = sValidTagName;
            }


        }

        /// <summary>
        /// Shared by the source and destination tag boxes: the sender decides which allocation and
        /// comment boxes are filled, and whether isSourceSymbol or isDestinationSymbol receives the
        /// result.
        /// </summary>
        private void txtDestinationTagName_TextChanged(object sender, EventArgs e)
        {
            ISymbolTable symbolTable = m_tagManager.GetSymbolTable(m_symbolTableId);
            if (sender == txtSourceTagName)
            {
                isSourceSymbol = HelperFunctions.HandleTagNameTextChangeEvent(symbolTable, txtSourceTagName,
                    txtSourceAllocationNo, txtSourceComment, null);
            }
            else
            {
                isDestinationSymbol = HelperFunctions.HandleTagNameTextChangeEvent(symbolTable, txtDestinationTagName,
                    txtDestinationAllocationNo, txtDestinationComment, null);
            }

            // Marks the operand as edited so the Leave handler runs tag-name processing.
            isOperandModified = true;
        }

        /// <summary>
        /// Sets the starting size label, focuses the source box for the program type, and adds one
        /// blank grid row while under the size and row caps. It then recomputes the totals, applies
        /// the IME preference and refreshes the header, date-time and example output areas.
        /// </summary>
        private void DLOGDialog_Load(object sender, EventArgs e)
        {
            // 64 * 16 is the 1024 budget that the size calculations, Tab handling and validation
            // also use.
            lblMaxSizeValue.Text = 64 * 16 + "";

            if (GlobalFunctions.IsFBDProgram())
            {
                txtSourceTagNameFBD.Focus();
            }
            else
            {
                txtSourceTagName.Focus();
            }

            // A new row is added only while the total is below 1024 and there are fewer than 64
            // rows.
            if (finalLoggingDataSize < 1024 && dataGridViewX1.Rows.Count < 64)
            {
                dataGridViewX1.Rows.Add();
                int totalRows = 0;
                if (dataGridViewX1.Rows.Count != -1)
                {
                    totalRows = dataGridViewX1.Rows.Count;
                    // In the newly added row the repeat-count and data-type columns (3 and 4) are
                    // read-only and painted with the control color.
                    dataGridViewX1.Rows[totalRows - 1].Cells[3].ReadOnly = true;
                    dataGridViewX1.Rows[totalRows - 1].Cells[4].ReadOnly = true;

                    dataGridViewX1.Rows[totalRows - 1].Cells[3].Style.BackColor = SystemColors.Control;
                    dataGridViewX1.Rows[totalRows - 1].Cells[4].Style.BackColor = SystemColors.Control;
                }
            }

            UpdateLoggingLimit();
            // With IME disabled in the ladder preferences, every free-text box here gets
            // ImeMode.Disable. The grid's text editor is handled separately in
            // EditingControlShowing.
            if (WindLDR.Globals.WindLDROptions.WindLDROptionsData.LadderPreferences.IsIMEDisabled)
            {
                txtFoldername.ImeMode = ImeMode.Disable;
                txtSourceTagName.ImeMode = ImeMode.Disable;
                txtDestinationTagName.ImeMode = ImeMode.Disable;
                txtDefine.ImeMode = ImeMode.Disable;
                txtAdd.ImeMode = ImeMode.Disable;
                txtFileChange.ImeMode = ImeMode.Disable;
                txtCSVpath.ImeMode = ImeMode.Disable;
            }

            dataGridViewX1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            EnableDisableHeader();
            EnableDisableDateTime();
            UpdateOutputExample();
        }

        /// <summary>
        /// Fills defaults for the current row on entering any cell, which gives UpdateLoggingLimit
        /// a repeat count and type to work with.
        /// </summary>
        private void dataGridViewX1_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            // A repeat count is only defaulted to 1 when the cell holds no value yet.
            if (dataGridViewX1.CurrentRow.Cells[3].Value == null)
            {
                dataGridViewX1.CurrentRow.Cells[3].Value = 1;
            }

            // The data type defaults to the localized decimal-word name, which DLogDataTypeValue
            // maps to width 5.
            if ((dataGridViewX1.Rows[dataGridViewX1.CurrentRow.Index].Cells[4].Value == null))
            {
                dataGridViewX1.Rows[dataGridViewX1.CurrentRow.Index].Cells[4].Value = xmlResourceManager.GetMLString("IDS_DECW");
            }
        }

        /// <summary>
        /// Attaches handlers to the editing control the grid is showing: text handlers for a
        /// TextBox, count handlers for column 3 and the type handler for column 4. CellEndEdit
        /// detaches them, because the grid reuses editing controls and handlers left attached would
        /// fire again for every later edit.
        /// </summary>
        private void dataGridViewX1_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            string datagridColname = dataGridViewX1.Columns[dataGridViewX1.CurrentCell.ColumnIndex].Name;
            if (e.Control is TextBox)
            {
                // The control is kept in textBoxControl so CellEndEdit can remove exactly the
                // handlers added here.
                textBoxControl = e.Control;
                if (WindLDR.Globals.WindLDROptions.WindLDROptionsData.LadderPreferences.IsIMEDisabled)
                {
                    textBoxControl.ImeMode = ImeMode.Disable;
                }
                // Control_TextChanged sends column 0 text on, and textBoxControl_KeyDown replaces
                // Ctrl+Backspace with a one-character delete.
                textBoxControl.TextChanged += Control_TextChanged;
                textBoxControl.KeyDown += textBoxControl_KeyDown;
                tb = (TextBox)e.Control;
                TagDataGridView tdg = new TagDataGridView();
                tdg.SetAutoCompleteCustomSource(tb);
            }

            // The column check compares column names, and for column 3 the stored editing control
            // is what Control_NumericUpDown reads.
            if (dataGridViewX1.Columns[3].Name == datagridColname)
            {
                numericUpdownControl = e.Control;
                numericUpdownControl.TextChanged += Control_NumericUpDown;
                numericUpdownControl.KeyDown += Control_KeyDown;
            }

            // Column 4 edits report a changed data type through Control_DlogComboBox.
            if (dataGridViewX1.Columns[4].Name == datagridColname)
            {
                dlogComboBoxCnt = e.Control;
                dlogComboBoxCnt.TextChanged += Control_DlogComboBox;
            }
        }

        /// <summary>
        /// Unhooks every handler attached in EditingControlShowing and clears the references, so
        /// only one set is attached per edit session.
        /// </summary>
        private void dataGridViewX1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (textBoxControl != null)
            {
                textBoxControl.TextChanged -= Control_TextChanged;
                textBoxControl.KeyDown -= textBoxControl_KeyDown;
                textBoxControl = null;
            }

            if (numericUpdownControl != null)
            {
                numericUpdownControl.TextChanged -= Control_NumericUpDown;
                numericUpdownControl.KeyDown -= Control_KeyDown;
                numericUpdownControl = null;
            }

            if (dlogComboBoxCnt != null)
            {
                dlogComboBoxCnt.TextChanged -= Control_DlogComboBox;
                dlogComboBoxCnt = null;
            }
        }

        /// <summary>
        /// Suppresses Ctrl+Backspace in the repeat-count editor so the key combination has no
        /// effect there.
        /// </summary>
        private void Control_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Back && e.Modifiers == Keys.Control)
            {
                e.SuppressKeyPress = true;
            }
        }

        /// <summary>
        /// Replaces Ctrl+Backspace in the grid's text editor with a plain single-character delete.
        /// A selection is removed whole; otherwise the character before the caret goes, so "ABC"
        /// with the caret at 3 becomes "AB" with the caret at 2. At position 0 nothing changes.
        /// </summary>
        private void textBoxControl_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Back && e.Modifiers == Keys.Control)
            {

                e.SuppressKeyPress = true;
                int index = ((TextBox)sender).SelectionStart;
                if (!String.IsNullOrEmpty(((TextBox)sender).SelectedText))
                {
                    ((TextBox)sender).SelectedText = "";
                }
                else if (index != 0)
                {
                    ((TextBox)sender).Text = ((TextBox)sender).Text.Remove(index - 1, 1);
                    ((TextBox)sender).SelectionStart = index - 1;
                }
            }
        }

        /// <summary>
        /// Maps a localized data-type display name to the width used by both size calculations.
        /// Each name is compared with the current resource string, so a value stored under another
        /// language matches none of them and gets 0. DECD, DECL and DECF return the lengths held in
        /// LengthOfYYtoHH, LengthOfDevicevalue and LengthOfFolderpath.
        /// </summary>
        public int DLogDataTypeValue(string dataType)
        {
            if (dataType.Equals(xmlResourceManager.GetMLString("IDS_DECW")))
            {
                return 5;
            }
            else if (dataType.Equals(xmlResourceManager.GetMLString("IDS_DECI")))
            {
                return 6;
            }
            else if (dataType.Equals(xmlResourceManager.GetMLString("IDS_DECD")))
            {
                return LengthOfYYtoHH;
            }
            else if (dataType.Equals(xmlResourceManager.GetMLString("IDS_DECL")))
            {
                return LengthOfDevicevalue;
            }
            else if (dataType.Equals(xmlResourceManager.GetMLString("IDS_DECF")))
            {
                return LengthOfFolderpath;
            }
            else if (dataType.Equals(xmlResourceManager.GetMLString("IDS_HEXW")))
            {
                return 4;
            }
            else if (dataType.Equals(xmlResourceManager.GetMLString("IDS_HEXD")))
            {
                return 8;
            }
            else if (dataType.Equals(xmlResourceManager.GetMLString("IDS_BINB")))
            {
                return 1;
            }
            else if (dataType.Equals(xmlResourceManager.GetMLString("IDS_String")))
            {
                return 2;
            }
            else
            {
                // An unknown or empty type yields 0, which the TRACE calculation still counts as 1
                // per repeat through its +1.
                return 0;
            }
        }

        /// <summary>
        /// Records the edited row, that row's stored data type and the repeat count being typed.
        /// </summary>
        private void Control_NumericUpDown(object sender, EventArgs e)
        {
            currentRow = (sender as DataGridViewNumericUpDownEditingControl).EditingControlRowIndex;
            currentDataType = dataGridViewX1.Rows[currentRow].Cells[4].Value as string;
            // Convert.ToInt16 throws on text that is not numeric or is out of the Int16 range.
            currentRepeatCount = Convert.ToInt16((sender as DataGridViewNumericUpDownEditingControl).EditingControlFormattedValue);
        }

        /// <summary>
        /// Records the row, the newly chosen type from the combo box and the repeat count already
        /// stored in column 3.
        /// </summary>
        private void Control_DlogComboBox(object sender, EventArgs e)
        {
            currentRow = (sender as DataGridViewComboBoxEditingControl).EditingControlRowIndex;
            currentDataType = (sender as DataGridViewComboBoxEditingControl).EditingControlFormattedValue.ToString();
            currentRepeatCount = Convert.ToInt16(dataGridViewX1.Rows[currentRow].Cells[3].Value);
        }

        /// <summary>
        /// Passes live text from the first grid column to TextChangeEventForGridControl with the
        /// row index; edits in other text columns are ignored here.
        /// </summary>
        private void Control_TextChanged(object sender, EventArgs e)
        {
            string gridTextValue = (sender as DataGridViewTextBoxEditingControl).EditingControlFormattedValue as string;
            if (dataGridViewX1.CurrentCell.ColumnIndex == 0)
            {
                TextChangeEventForGridControl(gridTextValue, dataGridViewX1.CurrentRow.Index);
            }
        }

        /// <summary>
        /// Refreshes the remaining-size label, selects the first cell of the last row and moves
        /// focus to OK.
        /// </summary>
        private void tabSetting_Click(object sender, EventArgs e)
        {
            // With fewer than two rows the label keeps its current text rather than being
            // recomputed from finalLoggingDataSize.
            if (dataGridViewX1.RowCount >= 2)
            {
                lblMaxSizeValue.Text = (64 * 16 - finalLoggingDataSize) + "";
            }

            if (dataGridViewX1.Rows.Count != 0)
            {
                int totalRows = dataGridViewX1.Rows.Count;
                dataGridViewX1.Rows[totalRows - 1].Cells[0].Selected = true;
            }
            else
            {
                dataGridViewX1.Rows[0].Cells[0].Selected = true;
            }
            btnOk.Focus();
        }

        /// <summary>
        /// Recomputes the totals on every cell change, then for column 0 edits looks up the row's
        /// column 2 value in the symbol table. If a tag name is found, column 0 shows that name;
        /// otherwise column 0 takes the column 2 value as it is. Either way column 5 receives the
        /// comment. The output example is refreshed last.
        /// </summary>
        private void dataGridViewX1_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            UpdateLoggingLimit();
            try
            {
                // Any exception in this block, such as from a null column 2 value, is caught with
                // nothing done, and UpdateOutputExample is then skipped for that change.
                if (e.ColumnIndex == 0 && dataGridViewX1.CurrentRow != null &&
                    !(dataGridViewX1.CurrentRow.Cells[2].Value.ToString().Equals(string.Empty)))
                {
                    ISymbolTable symbolTable = m_tagManager.GetSymbolTable(m_symbolTableId);
                    if (!symbolTable.GetTagName(dataGridViewX1.CurrentRow.Cells[2].Value.ToString()).Equals(string.Empty))
                    {
                        dataGridViewX1.Rows[dataGridViewX1.CurrentRow.Index].Cells[0].Value =
                            symbolTable.GetTagName(dataGridViewX1.CurrentRow.Cells[2].Value.ToString());
                        dataGridViewX1.Rows[dataGridViewX1.CurrentRow.Index].Cells[5].Value =
                            symbolTable.GetComment(dataGridViewX1.CurrentRow.Cells[2].Value.ToString());
                    }
                    else
                    {
                        dataGridViewX1.Rows[dataGridViewX1.CurrentRow.Index].Cells[0].Value =
                            dataGridViewX1.Rows[dataGridViewX1.CurrentRow.Index].Cells[2].Value;
                        dataGridViewX1.Rows[dataGridViewX1.CurrentRow.Index].Cells[5].Value =
                            symbolTable.GetComment(dataGridViewX1.CurrentRow.Cells[2].Value.ToString());
                    }
                }
                UpdateOutputExample();
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Command 1302 uses the DLOG layout; every other command value uses the TRACE layout.
        /// </summary>
        private void UpdateLoggingLimit()
        {
            if (m_iCommand == 1302)
            {
                CalculateForDLOG();
            }
            else
            {
                CalculateForTRACE();
            }
        }

        /// <summary>
        /// Computes the TRACE total: a fixed header plus 8 per repeat, plus as many whole records
        /// as fit into what remains of 1024. The labels are reset first, and any exception is
        /// swallowed after the reset.
        /// </summary>
        private void CalculateForTRACE()
        {
            lblMaxSizeValue.Text = 64 * 16 + "";
            labelX7.Text = 0.ToString();
            try
            {
                ISymbolTable tagTable = m_tagManager.GetSymbolTable(m_symbolTableId);
                if (tagTable != null)
                {
                    tagTable = m_tagManager.GetSymbolTable(m_symbolTableId);
                }


                int noOfRepeatation = 0, dataType = 0;
                int fixedLength = lengthOfFixedHeaderArea;
                int summationOfDataWidth = 0;

                // A row counts when column 0 resolves to an allocation number or column 2 is not
                // empty, and also has a data type in column 4.
                for (int i = 0; i < dataGridViewX1.RowCount; i++)
                {
                    string strTagName = dataGridViewX1.Rows[i].Cells[2].Value != null
                        ? dataGridViewX1.Rows[i].Cells[2].Value.ToString()
                        : string.Empty;
                    string allocation = dataGridViewX1.Rows[i].Cells[0].Value != null
                        ? dataGridViewX1.Rows[i].Cells[0].Value.ToString()
                        : string.Empty;

                    if (!string.IsNullOrEmpty(allocation) || !string.IsNullOrEmpty(strTagName))
                    {
                        if (!(string.IsNullOrEmpty(tagTable.GetAllocationNumber(allocation))) ||
                            !string.IsNullOrEmpty(strTagName))
                        {
                            if (dataGridViewX1.Rows[i].Cells[4].Value != null)
                            {
                                dataType =
                                    DLogDataTypeValue(dataGridViewX1.Rows[i].Cells[4].Value.ToString());
                                noOfRepeatation = Convert.ToInt16(dataGridViewX1.Rows[i].Cells[3].Value);
                                // For example, one DECW row (width 5) with repeat 2 adds 16 to
                                // fixedLength and (5+1)*2 = 12 to the record width.
                                fixedLength += (8 * noOfRepeatation);
                                summationOfDataWidth += (dataType + 1) * noOfRepeatation;

                            }
                        }
                    }
                }

                // A non-empty record gets 2 more, so the example above gives a record width of 14.
                summationOfDataWidth = summationOfDataWidth != 0 ? summationOfDataWidth + 2 : summationOfDataWidth;

                // Continuing the example, if fixedLength ends at 116 there are 908 free, which
                // holds 908 / 14 = 64 records, so actualLoggingDataSize is 896 and the total is
                // 1012.
                int availableFreespace = 1024 - fixedLength;
                int accumulation = 0;
                int actualLoggingDataSize = 0;
                if (availableFreespace >= summationOfDataWidth)
                {
                    accumulation = summationOfDataWidth == 0 ? 0 : availableFreespace / summationOfDataWidth;
                    actualLoggingDataSize = accumulation * summationOfDataWidth;
                }
                else
                {
                    // When even one record does not fit, the count is 0 and a single record width
                    // is added anyway, so the total goes above 1024 and ValidateLoggingInst
                    // rejects it.
                    accumulation = 0;
                    actualLoggingDataSize = summationOfDataWidth;
                }


                // finalLoggingDataSize feeds the validation check, the load and Tab row caps and
                // the remaining-size label.
                finalLoggingDataSize = fixedLength + actualLoggingDataSize;
                lblAccumualationValue.Text = accumulation.ToString();
                labelX7.Text = finalLoggingDataSize.ToString();
                lblMaxSizeValue.Text = (64 * 16 - finalLoggingDataSize) + "";
            }
            catch (Exception)
            {
                ;
            }
        }

        /// <summary>
        /// Computes the DLOG total as the date length plus each counted row's size, using the same
        /// row test as TRACE but also skipping an empty type. Non-string types add (width + 1) *
        /// repeat, so DECW with repeat 3 adds 18. A string type adds width * repeat + 1, so repeat
        /// 4 adds 2 * 4 + 1 = 9.
        /// </summary>
        private void CalculateForDLOG()
        {
            lblMaxSizeValue.Text = 64 * 16 + "";
            labelX7.Text = 0.ToString();
            int dataType;
            try
            {
                ISymbolTable tagTable = m_tagManager.GetSymbolTable(m_symbolTableId);
                if (tagTable != null)
                {
                    tagTable = m_tagManager.GetSymbolTable(m_symbolTableId);
                }

                // The sum starts at lengthOfDate, so the date is always part of the DLOG total.
                finalLoggingDataSize = lengthOfDate;
                int noOfRepeatation = 0;
                for (int i = 0; i < dataGridViewX1.RowCount; i++)
                {
                    string strTagName = dataGridViewX1.Rows[i].Cells[2].Value != null
                        ? dataGridViewX1.Rows[i].Cells[2].Value.ToString()
                        : string.Empty;
                    string allocation = dataGridViewX1.Rows[i].Cells[0].Value != null
                        ? dataGridViewX1.Rows[i].Cells[0].Value.ToString()
                        : string.Empty;

                    if (!string.IsNullOrEmpty(allocation) || !string.IsNullOrEmpty(strTagName))
                    {
                        if (!(string.IsNullOrEmpty(tagTable.GetAllocationNumber(allocation))) ||
                            !string.IsNullOrEmpty(strTagName))
                        {
                            if (dataGridViewX1.Rows[i].Cells[4].Value != null && dataGridViewX1.Rows[i].Cells[4].Value.ToString() != string.Empty)
                            {
                                dataType =
                                    DLogDataTypeValue(dataGridViewX1.Rows[i].Cells[4].Value.ToString());
                                noOfRepeatation = Convert.ToInt16(dataGridViewX1.Rows[i].Cells[3].Value);
                                if (dataGridViewX1.Rows[i].Cells[4].Value.ToString() == xmlResourceManager.GetMLString("IDS_String"))
                                {
                                    finalLoggingDataSize = finalLoggingDataSize + (dataType * noOfRepeatation) + 1;
                                }
                                else
                                {
                                    finalLoggingDataSize = finalLoggingDataSize + ((dataType + 1) * noOfRepeatation);
                                }

                                // The labels are updated after each counted row, and the
                                // remaining-size label can go below zero when the total passes
                                // 1024.
                                labelX7.Text = finalLoggingDataSize.ToString();
                                int totalLoggingDataSize = 1024 - finalLoggingDataSize;
                                lblMaxSizeValue.Text = totalLoggingDataSize.ToString();

                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                ;
            }
        }

        /// <summary>
        /// Recomputes the totals whenever focus leaves a grid cell, so the labels follow edits that
        /// did not raise CellValueChanged.
        /// </summary>
        private void dataGridViewX1_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            UpdateLoggingLimit();
        }

        /// <summary>
        /// A forward Tab inside the grid skips the form's normal tab handling. It focuses OK and,
        /// while budget remains and the current row has a column 2 value, appends a new selected
        /// row, up to 64 rows. Every other Tab goes to the base handling.
        /// </summary>
        protected override bool ProcessTabKey(bool forward)
        {
            if (forward && this.ActiveControl == dataGridViewX1)
            {
                // lblMaxSizeValue holds the numeric text set by the size calculations; at exactly
                // 0 nothing is done.
                if (Convert.ToInt32(lblMaxSizeValue.Text).Equals(0))
                    return false;
                if (finalLoggingDataSize < 1024 && Convert.ToInt32(lblMaxSizeValue.Text) > 0)
                {
                    btnOk.Focus();
                    // A new row is added only when the current one has a value in column 2, so
                    // repeated Tabs do not stack empty rows.
                    if (dataGridViewX1.CurrentRow.Cells[2].Value != null &&
                        !string.IsNullOrEmpty(dataGridViewX1.CurrentRow.Cells[2].Value.ToString()) && dataGridViewX1.Rows.Count < 64)
                    {
                        dataGridViewX1.Rows.Add();
                        dataGridViewX1.Rows[dataGridViewX1.Rows.Count - 1].Selected = true;
                    }
                }
                else if (finalLoggingDataSize > 1024)
                {
                    btnOk.Focus();
                }
                return false;
            }
            else
            {
                return base.ProcessTabKey(forward);
            }
        }

        /// <summary>
        /// Opens a modal TagNameEditor owned by this dialog; a tag picked in it reaches
        /// ShowDestinationSymbol through the selectedTag event. A new editor, with its own
        /// subscription, is created on each click.
        /// </summary>
        private void btnDestinationTagEditor_Click(object sender, EventArgs e)
        {
            var tagNameEditor = new TagNameEditor(m_tagManager, m_symbolTableId);
            tagNameEditor.selectedTag += ShowDestinationSymbol;
            tagNameEditor.ShowDialog(this);
        }
    }
}
