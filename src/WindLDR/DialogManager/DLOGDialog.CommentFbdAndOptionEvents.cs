/*
 * Event handlers for the DLOG dialog. They cover the operand grid, comment text boxes capped at
 * 255 UTF-8 bytes with custom Ctrl+Backspace handling, and the FBD source-tag fields. They also
 * cover the option checkboxes that enable or disable dependent controls. Buttons open a modal
 * TagNameEditor whose selectedTag delegate writes the chosen symbol into a text box. That write
 * raises TextChanged, which sets the shared isOperandModified flag and recalculates address
 * allocations. Enter clears the flag and Leave checks it, so a tag name is normalised only after
 * an edit since the field got focus.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Structures;

namespace WindLDR.DialogManager
{
	public partial class DLOGDialog : Form
	{
		#region UI events
		/// <summary>
		/// Refreshes the logging limit on every cell click, whatever the column. It then acts only
		/// on clicks in column 1 of a data row; a header click has RowIndex -1 and is ignored.
		/// </summary>
		private void dataGridViewX1_CellClick(object sender, DataGridViewCellEventArgs e)
		{
			UpdateLoggingLimit();
			if (e.ColumnIndex == 1 && e.RowIndex > -1)
			{
				// The clicked row is stored before btnTagNameEditor_Click is called with the same
				// sender and arguments.
				currentGridRow = e.RowIndex;
				btnTagNameEditor_Click(sender, e);

				if (dataGridViewX1.Rows[e.RowIndex].Cells[0].Value != null && dataGridViewX1.Rows[e.RowIndex].Cells[0].Value != null)
				{

					// Once column 0 of the row has a value, columns 3 and 4 become editable and
					// are shown with a white background.
					dataGridViewX1.Rows[e.RowIndex].Cells[3].ReadOnly = false;
					dataGridViewX1.Rows[e.RowIndex].Cells[4].ReadOnly = false;
					dataGridViewX1.Rows[e.RowIndex].Cells[3].Style.BackColor = Color.White;
					dataGridViewX1.Rows[e.RowIndex].Cells[4].Style.BackColor = Color.White;

				}
			}
		}

		/// <summary>
		/// Ctrl+Backspace is handled here rather than by the control. It deletes the selection if
		/// there is one, otherwise one character or one CR LF pair before the caret.
		/// </summary>
		private void txtSourceComment_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Back && e.Modifiers == Keys.Control)
			{        //delete back
				// Suppressing the key press keeps the text box from also applying its own
				// Backspace after this handler has edited the text.
				e.SuppressKeyPress = true;

				string strCurrentChar = string.Empty;
				int iSelectionStart = txtSourceComment.SelectionStart;
				// With a selection, only the selected text is removed, and the caret position read
				// above is not used.
				if (!string.IsNullOrEmpty(txtSourceComment.SelectedText))
					txtSourceComment.SelectedText = "";
				else if (iSelectionStart != 0)
				{
					// With the caret at 1, strCurrentChar stays empty and the else branch removes
					// the single character at index 0. Example: "ab\r\ncd" with the caret at 4
					// reads "\r\n" at index 2, removes both characters and puts the caret at 2.
					if (iSelectionStart >= 2)
						strCurrentChar = txtSourceComment.Text.Substring(iSelectionStart - 2, 2);

					// The two characters before the caret are compared. A "\r\n" there is removed
					// as a pair so no lone CR or LF is left.
					if (strCurrentChar == "\r\n")
					{
						txtSourceComment.Text = txtSourceComment.Text.Remove(iSelectionStart - 2, 2);
						txtSourceComment.SelectionStart = iSelectionStart - 2;
					}
					else
					{
						txtSourceComment.Text = txtSourceComment.Text.Remove(iSelectionStart - 1, 1);
						txtSourceComment.SelectionStart = iSelectionStart - 1;
					}
				}
				// MaxLength may have been lowered to a character count by the TextChanged handler.
				// Restoring 255 after a deletion, a Backspace or a Ctrl+V lifts that cap, and
				// TextChanged then checks the byte length again.
				txtSourceComment.MaxLength = 255;

			}
			if (e.KeyCode == Keys.Back)
			{
				txtSourceComment.MaxLength = 255;
			}
			if (e.KeyCode == Keys.V && e.Modifiers == Keys.Control)
			{
				txtSourceComment.MaxLength = 255;
			}
		}

		/// <summary>
		/// Caps the comment at 255 bytes of UTF-8, not 255 characters, so multi-byte characters
		/// count more than once.
		/// </summary>
		private void txtSourceComment_TextChanged(object sender, EventArgs e)
		{
			string str = null;
			byte[] asciiChar = null;

			str = txtSourceComment.Text;
			asciiChar = Encoding.UTF8.GetBytes(str);

			// One character is dropped from the end on each pass until the bytes fit. Example: 130
			// two-byte characters (260 bytes) become 127 characters (254 bytes), because each
			// removal drops 2 bytes: 258, then 256, then 254.
			if (asciiChar.Length > 255)
			{
				while (asciiChar.Length > 255)
				{
					str = str.Remove(str.Length - 1, 1);
					asciiChar = Encoding.UTF8.GetBytes(str);
				}
				// MaxLength becomes the trimmed character count, for example 127. Setting Text
				// raises this handler again, and it then finds the text within 255 bytes and does
				// nothing.
				txtSourceComment.MaxLength = str.Length;
				txtSourceComment.Text = str;
			}
		}

		/// <summary>
		/// Same Ctrl+Backspace, CR LF pair and MaxLength reset logic as the source comment box,
		/// applied to the destination comment box.
		/// </summary>
		private void txtDestinationComment_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Back && e.Modifiers == Keys.Control)
			{        //delete back
				e.SuppressKeyPress = true;

				string strCurrentChar = string.Empty;
				int iSelectionStart = txtDestinationComment.SelectionStart;
				if (!string.IsNullOrEmpty(txtDestinationComment.SelectedText))
					txtDestinationComment.SelectedText = "";
				else if (iSelectionStart != 0)
				{
					if (iSelectionStart >= 2)
						strCurrentChar = txtDestinationComment.Text.Substring(iSelectionStart - 2, 2);

					if (strCurrentChar == "\r\n")
					{
						txtDestinationComment.Text = txtDestinationComment.Text.Remove(iSelectionStart - 2, 2);
						txtDestinationComment.SelectionStart = iSelectionStart - 2;
					}
					else
					{
						txtDestinationComment.Text = txtDestinationComment.Text.Remove(iSelectionStart - 1, 1);
						txtDestinationComment.SelectionStart = iSelectionStart - 1;
					}
				}
				txtDestinationComment.MaxLength = 255;

			}
			if (e.KeyCode == Keys.Back)
			{
				txtDestinationComment.MaxLength = 255;
			}
			if (e.KeyCode == Keys.V && e.Modifiers == Keys.Control)
			{
				txtDestinationComment.MaxLength = 255;
			}
		}

		/// <summary>
		/// Same 255-byte UTF-8 trimming as the source comment box, applied to the destination
		/// comment box.
		/// </summary>
		private void txtDestinationComment_TextChanged(object sender, EventArgs e)
		{
			string str = null;
			byte[] asciiChar = null;

			str = txtDestinationComment.Text;
			asciiChar = Encoding.UTF8.GetBytes(str);

			if (asciiChar.Length > 255)
			{
				while (asciiChar.Length > 255)
				{
					str = str.Remove(str.Length - 1, 1);
					asciiChar = Encoding.UTF8.GetBytes(str);
				}
				txtDestinationComment.MaxLength = str.Length;
				txtDestinationComment.Text = str;
			}
		}

		/// <summary>Script to allow Ctrl + Backspace to work.</summary>
		/// <param name="sender">Sender of the event.</param>
		/// <param name="e">Event arguments.</param>
		private void txtFoldername_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Back && e.Modifiers == Keys.Control)
				HelperFunctions.HandleKeyDownForTextBox((DevComponents.DotNetBar.Controls.TextBoxX)sender, e);
		}
		/// <summary>
		/// Opens the tag editor modally. A symbol picked there is passed to
		/// ShowDestinationSymbolFBD through the selectedTag delegate.
		/// </summary>
		private void btnDestinationTagEditorFBD_Click(object sender, EventArgs e)
		{
			TagNameEditor tagNameEditorFBD = new TagNameEditor(m_tagManager, m_symbolTableId)
			{
				selectedTag = new SelectedTag(ShowDestinationSymbolFBD)
			};
			tagNameEditorFBD.ShowDialog(this);
		}
		/// <summary>This method is triggered when TagNameEditor has been invoked.</summary>
		/// <param name="symbol">ISymbol. Dialog manager get updated with selected source symbol from tag database</param>
		/// <param name="symbolSourceId">Symbol source ID - won't be applicable to DLOG Dialog.</param>
		public void ShowDestinationSymbolFBD(ISymbol symbol, int symbolSourceId)
		{
			// Does nothing for a null symbol or when the program is not FBD. Otherwise it fills
			// the source comment, allocation and tag name fields. The tag name is set last, which
			// raises txtSourceTagNameFBD_TextChanged.
			if (symbol != null && GlobalFunctions.IsFBDProgram())
			{
				m_symbolDestinationId = symbolSourceId;
				txtSourceCommentFBD.Text = symbol.GetComment();
				txtSourceCommentFBD.Enabled = true;
				txtSourceAllocationNoFBD.Text = symbol.GetAllocationNumber();
				txtSourceTagNameFBD.Text = symbol.GetTagName(false);
			}
		}
		/// <summary>
		/// Lets HandleTagNameTextChangeEvent update the allocation and comment boxes from the typed
		/// tag name, and keeps its result in isDestinationSymbol. Setting isOperandModified makes
		/// the following Leave process the name.
		/// </summary>
		private void txtSourceTagNameFBD_TextChanged(object sender, EventArgs e)
		{
			ISymbolTable symboltable = m_tagManager.GetSymbolTable(m_symbolTableId);
			isDestinationSymbol = HelperFunctions.HandleTagNameTextChangeEvent(symboltable, txtSourceTagNameFBD, txtSourceAllocationNoFBD, txtSourceCommentFBD, null);
			isOperandModified = true;
		}
		private void txtSourceTagNameFBD_Leave(object sender, EventArgs e)
		{
			// Leave does nothing if the text was not changed since Enter cleared the flag, or if
			// the box is empty.
			if (!isOperandModified)
				return;

			ISymbolTable symboltable = m_tagManager.GetSymbolTable(m_symbolTableId);
			if ((sender as TextBox).Text.Equals(string.Empty))
				return;

			// The processed name is written back only when it differs. Writing it raises
			// TextChanged again, which refreshes the linked allocation and comment boxes.
			string tagName = HelperFunctions.ProcessTagName(symboltable, txtSourceTagNameFBD.Text);
			if (tagName != txtSourceTagNameFBD.Text)
			{
				txtSourceTagNameFBD.ResetText();
				txtSourceTagNameFBD.Text = tagName;
			}
		}
		/// <summary>
		/// Selects the whole tag name on entry and clears the modified flag, so leaving without
		/// typing skips the processing in Leave.
		/// </summary>
		private void txtSourceTagNameFBD_Enter(object sender, EventArgs e)
		{
			(sender as TextBox).SelectAll();
			isOperandModified = false;
		}
		/// <summary>
		/// Fills the FBD fields from an operand list. Index 1 is the folder name and index 2 the
		/// source. Index 0 and index 3 are not read, and from index 4 the entries come in pairs,
		/// one grid row per pair. A null list changes nothing.
		/// </summary>
		public void LoadSymbolFBD(System.Collections.Generic.List<OperandStruct> a_OperandStructList, EnumDataTypes a_eDataType)
		{
			ISymbolTable symboltable = m_tagManager.GetSymbolTable(m_symbolTableId);
			string tagName = string.Empty;

			if (a_OperandStructList != null)
			{
				operandStructList = a_OperandStructList;
				txtFoldername.Text = a_OperandStructList[1].AllocationNumber;
				tagName = symboltable.GetTagName(a_OperandStructList[2].AllocationNumber);
				txtSourceAllocationNoFBD.Text = a_OperandStructList[2].AllocationNumber;
				// An allocation longer than one character that starts with "U" is shown blank. The
				// tag name and comment are still looked up from the original allocation number.
				if (txtSourceAllocationNoFBD.Text.Length > 1 && txtSourceAllocationNoFBD.Text.Substring(0, 1).Equals("U"))
					txtSourceAllocationNoFBD.Text = string.Empty;
				txtSourceTagNameFBD.Text = tagName;
				txtSourceCommentFBD.Text = symboltable.GetComment(tagName);

				int row = 0;
				// Stopping at Count - 1 keeps i + 1 inside the list for the second item of each
				// pair. Example: with Count 9, the loop visits i = 4 and 6.
				for (int i = 4; i < a_OperandStructList.Count - 1; i += 2)
				{
					if (!string.IsNullOrEmpty(a_OperandStructList[i].AllocationNumber))
					{
						// Pairs with an empty allocation are skipped without using a row, so the
						// rows stay contiguous from 0.
						SetDataGridViewValue(a_OperandStructList, i, row, symboltable);
						row++;
					}
				}
			}
		}

		/// <summary>
		/// Writes one operand pair into grid row row. Column 0 gets the tag name, column 2 the
		/// allocation, column 3 the second item's allocation, column 4 the data type and column 5
		/// the comment.
		/// </summary>
		private void SetDataGridViewValue(System.Collections.Generic.List<OperandStruct> operandStructList, int i, int row, ISymbolTable symbolTable)
		{
			// row must equal the index of the row this Add creates. LoadSymbolFBD counts it up
			// from 0 for each row it adds.
			dataGridViewX1.Rows.Add();
			dataGridViewX1.Rows[row].Cells[0].Value = symbolTable.GetTagName(operandStructList[i].AllocationNumber);
			dataGridViewX1.Rows[row].Cells[2].Value = operandStructList[i].AllocationNumber;
			if (dataGridViewX1.Rows[row].Cells[2].Value.ToString().Length > 1 && dataGridViewX1.Rows[row].Cells[2].Value.ToString().Substring(0, 1).Equals("U"))
				dataGridViewX1.Rows[row].Cells[2].Value = string.Empty;
			dataGridViewX1.Rows[row].Cells[3].Value = operandStructList[i + 1].AllocationNumber;
			OperandSetting operandSetting = operandStructList[i] as OperandSetting;
			// The data type cell is left blank for INDIRECT operands when IsEnableDLOG2nd is false
			// for the current PLC type.
			dataGridViewX1.Rows[row].Cells[4].Value =
				(!GlobalFunctions.IsEnableDLOG2nd(GlobalFunctions.PLCType) && operandSetting.OperandDataType == EnumOperandSettingDataType.INDIRECT) ? string.Empty :
				GlobalFunctions.GetOperandDataTypeDisplay(operandSetting.OperandDataType);
			dataGridViewX1.Rows[row].Cells[5].Value = symbolTable.GetComment(dataGridViewX1.Rows[row].Cells[0].Value as string);
			dataGridViewX1.Rows[row].Cells[3].ReadOnly = false;
			dataGridViewX1.Rows[row].Cells[4].ReadOnly = false;
			dataGridViewX1.Rows[row].Cells[3].Style.BackColor = Color.White;
			dataGridViewX1.Rows[row].Cells[4].Style.BackColor = Color.White;
		}

		private void txtSourceCommentFBD_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Back && e.Modifiers == Keys.Control)
			{        //delete back
				e.SuppressKeyPress = true;

				string strCurrentChar = string.Empty;
				int iSelectionStart = txtSourceCommentFBD.SelectionStart;
				if (!string.IsNullOrEmpty(txtSourceCommentFBD.SelectedText))
					txtSourceCommentFBD.SelectedText = "";
				else if (iSelectionStart != 0)
				{
					if (iSelectionStart >= 2)
						strCurrentChar = txtSourceCommentFBD.Text.Substring(iSelectionStart - 2, 2);

					if (strCurrentChar == "\r\n")
					{
						txtSourceCommentFBD.Text = txtSourceCommentFBD.Text.Remove(iSelectionStart - 2, 2);
						txtSourceCommentFBD.SelectionStart = iSelectionStart - 2;
					}
					else
					{
						txtSourceCommentFBD.Text = txtSourceCommentFBD.Text.Remove(iSelectionStart - 1, 1);
						txtSourceCommentFBD.SelectionStart = iSelectionStart - 1;
					}
				}
				txtSourceCommentFBD.MaxLength = 255;

			}
			if (e.KeyCode == Keys.Back)
			{
				txtSourceCommentFBD.MaxLength = 255;
			}
			if (e.KeyCode == Keys.V && e.Modifiers == Keys.Control)
			{
				txtSourceCommentFBD.MaxLength = 255;
			}
		}
		/// <summary>Script to allow Ctrl + Backspace to work.</summary>
		/// <param name="sender">Sender of the event.</param>
		/// <param name="e">Event arguments.</param>
		private void txtTagName_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Back && e.Modifiers == Keys.Control)
				HelperFunctions.HandleKeyDownForTextBox((DevComponents.DotNetBar.Controls.TextBoxX)sender, e);
		}
		#endregion

		#region FBD operation

		/// <summary>
		/// Returns true when ValidateLoggingInst reports the source allocation as already in use.
		/// Any exception is shown in a message box and the method returns false.
		/// </summary>
		private bool updateFBDData()
		{
			bool operandIsInUse = false;
			try
			{
				m_tagManager.GetSymbolTable(m_symbolTableId);
				int edit_label_id = Convert.ToInt32(GlobalFunctions.GetTextPart(Tag.ToString(), TextPart.DATA_TEXT));
				// The operand placeholder is the dialog title up to its first "(", for example
				// "ABC(x)" gives "ABC". A title without "(" makes Substring throw, and that lands
				// in the catch.
				string oprPlaceholder = Text.Substring(0, Text.IndexOf('('));
				string alNo_edit = txtSourceAllocationNoFBD.Text;
				operandIsInUse = ValidateLoggingInst(oprPlaceholder, alNo_edit, "");
				if (operandIsInUse) return operandIsInUse;

			}
			catch (Exception exp)
			{
				MessageBox.Show(exp.Message);
			}
			return operandIsInUse;
		}

		/// <summary>
		/// Returns true when the source tag operand is reported blank. In that case it also
		/// switches to the first tab, and it focuses the tag box only if the box is empty.
		/// </summary>
		private bool checkForBlankOperand()
		{
			if (!HelperFunctions.CheckForBlankOperand(txtSourceTagNameFBD))
			{
				tcDialog.SelectedTab = tabPage1;
				if (txtSourceTagNameFBD.Text.Equals(string.Empty))
					txtSourceTagNameFBD.Focus();
				return true;
			}
			return false;
		}
		#endregion

		/// <summary>This function used to handle chkDefine Checked check box
		/// If define checked the file change will Enable.
		/// </summary>
		private void chkDefine_CheckedChanged(object sender, EventArgs e)
		{
			txtDefine.Enabled = chkDefine.Checked;
			btnDefine.Enabled = chkDefine.Checked;
			lblDefineRange.Enabled = chkDefine.Checked;
			// The file change controls follow this checkbox only while Add and Timestamp are both
			// unchecked, so turning Define off leaves them alone when another trigger still needs
			// them.
			if (!chkAdd.Checked && !chkTimestamp.Checked)
				txtFileChange.Enabled = btnFileChange.Enabled = chkDefine.Checked;
			// The CSV allocation is recalculated only when its label already shows something or
			// its out-of-range label is visible.
			if (lblCSVAllocation.Text != "" || lblCSVOutOfLange.Visible)
			{
				AddressAllocationForCSV(); 
			}
		}

		private void chkAdd_CheckedChanged(object sender, EventArgs e)
		{
			txtAdd.Enabled = chkAdd.Checked;
			btnAdd.Enabled = chkAdd.Checked;
			lblAddressAllocation.Enabled = labelOutOfLange.Enabled = chkAdd.Checked;
			if (!chkDefine.Checked && !chkTimestamp.Checked)
				txtFileChange.Enabled = btnFileChange.Enabled = chkAdd.Checked;
			if (lblCSVAllocation.Text != "" || lblCSVOutOfLange.Visible)
			{
				AddressAllocationForCSV(); 
			}
		}

		private void chkCSVpath_CheckedChanged(object sender, EventArgs e)
		{
			lblCSVAllocation.Enabled = lblCSVOutOfLange.Enabled = chkCSVpath.Checked;
			txtCSVpath.Enabled = chkCSVpath.Checked;
			btnCSVpath.Enabled = chkCSVpath.Checked;
			if (lblCSVAllocation.Text != "" || lblCSVOutOfLange.Visible)
			{
				AddressAllocationForCSV(); 
			}
		}

		private void chkOptional_CheckedChanged(object sender, EventArgs e)
		{
			EnableDisableHeader();
		}

		/// <summary>
		/// Enables the advanced-mode controls. The three basic-mode labels follow chkBasic instead.
		/// </summary>
		private void chkAdvance_CheckedChanged(object sender, EventArgs e)
		{
			txtFilename.Enabled = chkAdvance.Checked;
			chkAdd.Enabled = chkAdvance.Checked;
			chkDefine.Enabled = chkAdvance.Checked;
			chkSuppress.Enabled = chkAdvance.Checked;
			chkFileLimit.Enabled = chkAdvance.Checked;
			chkTimestamp.Enabled = chkAdvance.Checked;
			chkCSVpath.Enabled = chkAdvance.Checked;
			labelFilenameAdvance.Enabled = chkAdvance.Checked;										// label of defined filename
			labelBaseFilename.Enabled = chkAdvance.Checked;
			labelFolderStructureAdvance.Enabled = chkAdvance.Checked;
			labelTriggerOfSwitchingAdvance.Enabled = chkAdvance.Checked;
			labelFolderStructure.Enabled = chkBasic.Checked;
			labelFilename.Enabled = chkBasic.Checked;
			labelTriggerOfSwitching.Enabled = chkBasic.Checked;

			AddressAllocationForCSV();

			// When advanced mode is off, every dependent input is disabled regardless of its own
			// checkbox.
			if (!chkAdvance.Checked)
			{
				txtAdd.Enabled = btnAdd.Enabled = false;
				txtDefine.Enabled = btnDefine.Enabled = lblDefineRange.Enabled = false;
				txtCSVpath.Enabled = btnCSVpath.Enabled = lblCSVAllocation.Enabled = lblCSVOutOfLange.Enabled = false;
				numFileLimit1.Enabled = false;
				IntSuppress.Enabled = false;
				comboAdd.Enabled = false;
				labelDigit.Enabled = false;
				lblAddressAllocation.Enabled = labelOutOfLange.Enabled = false;
				txtFileChange.Enabled = btnFileChange.Enabled = false;
			}
			else
			{
				// When advanced mode is on, each option handler is re-run to rebuild the state its
				// checkbox implies. The last check then enables file change whenever Define, Add
				// or Timestamp is checked.
				chkDefine_CheckedChanged(sender, e);
				chkAdd_CheckedChanged(sender, e);
				chkFileLimit_CheckedChanged(sender, e);
				chkSuppress_CheckedChanged(sender, e);
				chkTimestamp_CheckedChanged(sender, e);
				chkCSVpath_CheckedChanged(sender, e);
				if (chkDefine.Checked || chkAdd.Checked || chkTimestamp.Checked)
					txtFileChange.Enabled = btnFileChange.Enabled = true;
			}
		}

		private void btnDefine_Click(object sender, EventArgs e)
		{
			TagNameEditor tagNameEditorFBD = new TagNameEditor(m_tagManager, m_symbolTableId)
			{
				selectedTag = new SelectedTag(ShowDestinationSymbolDefine)
			};
			tagNameEditorFBD.ShowDialog(this);
		}

		private void btnAdd_Click(object sender, EventArgs e)
		{
			TagNameEditor tagNameEditorFBD = new TagNameEditor(m_tagManager, m_symbolTableId)
			{
				selectedTag = new SelectedTag(ShowDestinationSymbolAdd)
			};
			tagNameEditorFBD.ShowDialog(this);
		}

		private void buttonFileChange_Click(object sender, EventArgs e)
		{
			TagNameEditor tagNameEditorFBD = new TagNameEditor(m_tagManager, m_symbolTableId)
			{
				selectedTag = new SelectedTag(ShowDestinationSymbolFileChange)
			};
			tagNameEditorFBD.ShowDialog(this);
		}

		private void btnCSVpath_Click(object sender, EventArgs e)
		{
			TagNameEditor tagNameEditorFBD = new TagNameEditor(m_tagManager, m_symbolTableId)
			{
				selectedTag = new SelectedTag(ShowDestinationSymbolCSV)
			};
			tagNameEditorFBD.ShowDialog(this);
		}

		private void chkFileLimit2_CheckedChanged(object sender, EventArgs e)
		{
			numFileLimit1.Enabled = chkFileLimit.Checked;
		}

		/// <summary>
		/// Recalculates the address allocation on every edit, and the CSV allocation only when the
		/// CSV labels are already in use.
		/// </summary>
		private void txtAdd_TextChanged(object sender, EventArgs e)
		{
			m_tagManager.GetSymbolTable(m_symbolTableId);
			isOperandModified = true;
			AddressAllocation();
			if (lblCSVAllocation.Text != "" || lblCSVOutOfLange.Visible)
			{
				AddressAllocationForCSV();
			}
		}

		/// <summary>
		/// Same modified-flag and tag-name normalisation as the FBD source tag, using the sender as
		/// the text box, and then recalculates the address allocation.
		/// </summary>
		private void txtAdd_Leave(object sender, EventArgs e)
		{
			if (!isOperandModified)
				return;

			ISymbolTable symboltable = m_tagManager.GetSymbolTable(m_symbolTableId);
			TextBox textBox = sender as TextBox;
			if (textBox.Text.Equals(string.Empty))
				return;

			string tagName = HelperFunctions.ProcessTagName(symboltable, textBox.Text);
			if (tagName != textBox.Text)
			{
				textBox.ResetText();
				textBox.Text = tagName;
			}
			AddressAllocation();
		}

		/// <summary>
		/// Unlike the other handlers, this one recalculates the CSV allocation on every change.
		/// </summary>
		private void txtCSVpath_TextChanged(object sender, EventArgs e)
		{
			m_tagManager.GetSymbolTable(m_symbolTableId);
			isOperandModified = true;
			AddressAllocationForCSV();
		}

		private void txtCSVpath_Leave(object sender, EventArgs e)
		{
			if (!isOperandModified)
				return;

			ISymbolTable symboltable = m_tagManager.GetSymbolTable(m_symbolTableId);
			if ((sender as TextBox).Text.Equals(string.Empty))
				return;

			string tagName = HelperFunctions.ProcessTagName(symboltable, txtCSVpath.Text);
			if (tagName != txtCSVpath.Text)
			{
				txtCSVpath.ResetText();
				txtCSVpath.Text = tagName;
			}
			AddressAllocationForCSV();
		}

		/// <summary>
		/// Used for the Define box. Unless the sender is txtSourceTagName, it is the destination
		/// tag, allocation and comment boxes that HandleTagNameTextChangeEvent refreshes.
		/// </summary>
		private void txtDefine_TextChanged(object sender, EventArgs e)
		{
			ISymbolTable symboltable = m_tagManager.GetSymbolTable(m_symbolTableId);
			if (sender == txtSourceTagName)
				isSourceSymbol = HelperFunctions.HandleTagNameTextChangeEvent(symboltable, txtSourceTagName, txtSourceAllocationNo, txtSourceComment, null);
			else
				isDestinationSymbol = HelperFunctions.HandleTagNameTextChangeEvent(symboltable, txtDestinationTagName, txtDestinationAllocationNo, txtDestinationComment, null);
			isOperandModified = true;
			AddressAllocationForDefine();
			if (lblCSVAllocation.Text != "" || lblCSVOutOfLange.Visible)
			{
				AddressAllocationForCSV(); 
			}
		}
		/// <summary>This method is triggered when TagNameEditor has been invoked.</summary>
		/// <param name="symbol">ISymbol. Dialog manager get updated with selected source symbol from tag database</param>
		/// <param name="symbolSourceId">Symbol source ID - won't be applicable to DLOG Dialog.</param>
		public void ShowDestinationSymbolDefine(ISymbol symbol, int symbolSourceId)
		{
			if (symbol != null)
			{
				m_symbolDestinationId = symbolSourceId;
				// Both assignments raise txtDefine_TextChanged, and the box ends up holding the
				// tag name. The next three callbacks follow the same pattern for their own boxes.
				txtDefine.Text = symbol.GetAllocationNumber();
				txtDefine.Text = symbol.GetTagName(false);
			}
		}

		/// <summary>This method is triggered when TagNameEditor has been invoked.</summary>
		/// <param name="symbol">ISymbol. Dialog manager get updated with selected source symbol from tag database</param>
		/// <param name="symbolSourceId">Symbol source ID - won't be applicable to DLOG Dialog.</param>
		public void ShowDestinationSymbolAdd(ISymbol symbol, int symbolSourceId)
		{
			if (symbol != null)
			{
				m_symbolDestinationId = symbolSourceId;
				txtAdd.Text = symbol.GetAllocationNumber();
				txtAdd.Text = symbol.GetTagName(false);
			}
		}

		/// <summary>This method is triggered when TagNameEditor has been invoked.</summary>
		/// <param name="symbol">ISymbol. Dialog manager get updated with selected source symbol from tag database</param>
		/// <param name="symbolSourceId">Symbol source ID - won't be applicable to DLOG Dialog.</param>
		public void ShowDestinationSymbolFileChange(ISymbol symbol, int symbolSourceId)
		{
			if (symbol != null)
			{
				m_symbolDestinationId = symbolSourceId;
				txtFileChange.Text = symbol.GetAllocationNumber();
				txtFileChange.Text = symbol.GetTagName(false);
			}
		}

		/// <summary>This method is triggered when TagNameEditor has been invoked.</summary>
		/// <param name="symbol">ISymbol. Dialog manager get updated with selected source symbol from tag database</param>
		/// <param name="symbolSourceId">Symbol source ID - won't be applicable to DLOG Dialog.</param>
		public void ShowDestinationSymbolCSV(ISymbol symbol, int symbolSourceId)
		{
			if (symbol != null)
			{
				m_symbolDestinationId = symbolSourceId;
				txtCSVpath.Text = symbol.GetAllocationNumber();
				txtCSVpath.Text = symbol.GetTagName(false);
			}
		}
		private void comboHeaderOutput_SelectedIndexChanged(object sender, EventArgs e)
		{
			EnableDisableHeader();
		}

		/// <summary>
		/// Data column controls are enabled only for header output index 0. The date and time
		/// controls need header output index 0 and date/time output index 0 together, and
		/// txtOptional also needs chkOptional checked.
		/// </summary>
		private void EnableDisableHeader()
		{
			if (comboHeaderOutput.SelectedIndex == 0)
			{
				labelDataColumn.Enabled = comboDatalabel.Enabled = chkOutputOnlyFirstLineOfFile.Enabled = true;
				if (comboDateTimeOutput.SelectedIndex == 0)
				{
					labelDateAndTimeColumn.Enabled = chkOptional.Enabled = chkWebpage.Enabled = true;
					txtOptional.Enabled = chkOptional.Checked;
					return;
				}
			}
			else
				labelDataColumn.Enabled = comboDatalabel.Enabled = chkOutputOnlyFirstLineOfFile.Enabled = false;

			// header off or date/time column off
			labelDateAndTimeColumn.Enabled = chkOptional.Enabled = txtOptional.Enabled = chkWebpage.Enabled = false;
		}

		/// <summary>
		/// Checking Suppress disables the suppress number and its digit label, and unchecking
		/// enables them.
		/// </summary>
		private void chkSuppress_CheckedChanged(object sender, EventArgs e)
		{
			if (chkSuppress.Checked)
				IntSuppress.Enabled = labelDigit.Enabled = false;
			else
				IntSuppress.Enabled = labelDigit.Enabled = true;
		}
	}
}
