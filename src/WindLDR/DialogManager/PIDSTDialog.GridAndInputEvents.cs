namespace WindLDR.DialogManager
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Text;
    using System.Windows.Forms;
    using DevComponents.DotNetBar;
    using DevComponents.DotNetBar.SuperGrid;
    using DevComponents.DotNetBar.SuperGrid.Style;
    using WindLDR.CommonInterfaces.TagManager;
    using WindLDR.Globals;
    using WindLDR.Globals.Constants;
    using WindLDR.Globals.Enums;
    using WindLDR.Globals.Functions;
    using WindLDR.Globals.ResourceManagement;
    using WindLDR.Globals.WindLDROptions;

    public partial class PIDSTDialog : Form
    {
        #region Methods

        /// <summary>
        /// Cell end edit event.
        /// </summary>
        /// <param name="sender">The generic sender.</param>
        /// <param name="e">The e for DataGridViewNameCellEventArgs for grid Cell edit.</param>
        private void grdViewOperandSetup_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Column 1 holds the tag name, column 2 the allocation number and column 3 the
            // comment. The header row (-1) is ignored.
            if (e.ColumnIndex == 1 && e.RowIndex != -1)
            {
                DataGridViewCell item = grdViewOperandSetup.Rows[e.RowIndex].Cells[e.ColumnIndex];
                if (item.Value != null && item.Value.ToString().Trim().Length != 0)
                {
                    item.Value = HelperFunctions.ProcessTagName(this.symbolTable, item.Value.ToString());
                }
                else
                {
                    // A blank tag also clears the address and comment, so the row never keeps
                    // values from a tag that was removed.
                    item.Value = string.Empty;
                    grdViewOperandSetup[e.ColumnIndex + 1, e.RowIndex].Value = string.Empty;
                    grdViewOperandSetup[e.ColumnIndex + 2, e.RowIndex].Value = string.Empty;
                }
            }

            //For IME not allow enter the character.
            if (WindLDR.Globals.WindLDROptions.WindLDROptionsData.LadderPreferences.IsIMEDisabled)
            {
                // Restores the IME mode saved in CellBeginEdit. This uses the current cell, not e,
                // so both handlers must test the same columns.
                if (grdViewOperandSetup.CurrentCell.ColumnIndex == 1 || grdViewOperandSetup.CurrentCell.ColumnIndex == 2)
                {
                    grdViewOperandSetup.ImeMode = this.currentIMEMode;
                }
            }
        }

        /// <summary>
        /// Check Tag text change event and validate text in datagridview 
        /// </summary>
        /// <param name="sender">The generic sender.</param>
        /// <param name="e">The e.</param>
        protected void txtCell_TextChanged(object sender, System.EventArgs e)
        {
            if (txtCell != null && grdViewOperandSetup.CurrentCell.ColumnIndex == 1)
            {
                // These text boxes are never shown. They only carry values to and from
                // HandleTagNameTextChangeEvent, which works on text box controls.
                DevComponents.DotNetBar.Controls.TextBoxX txtMemoryAddress = new DevComponents.DotNetBar.Controls.TextBoxX();
                DevComponents.DotNetBar.Controls.TextBoxX txtDescription = new DevComponents.DotNetBar.Controls.TextBoxX();
                DevComponents.DotNetBar.Controls.TextBoxX txtTagName = new DevComponents.DotNetBar.Controls.TextBoxX();
                txtTagName.Text = this.txtCell.Text;
                HelperFunctions.HandleTagNameTextChangeEvent(this.symbolTable, txtTagName, txtMemoryAddress, txtDescription, null);

                TextBox txtMA = new System.Windows.Forms.TextBox();
                txtMA.Text = txtMemoryAddress.Text;

                TextBox txtDesc = new System.Windows.Forms.TextBox();
                txtDesc.Text = txtDescription.Text;
                txtDesc.Enabled = txtDescription.Enabled;

                grdViewOperandSetup[grdViewOperandSetup.CurrentCell.ColumnIndex + 1, grdViewOperandSetup.CurrentCell.RowIndex].Value = txtMA.Text;
                // The comment cell becomes read-only whenever the helper disables the description,
                // so its editability follows the looked-up tag.
                grdViewOperandSetup[grdViewOperandSetup.CurrentCell.ColumnIndex + 2, grdViewOperandSetup.CurrentCell.RowIndex].ReadOnly = !txtDesc.Enabled;
                grdViewOperandSetup[grdViewOperandSetup.CurrentCell.ColumnIndex + 2, grdViewOperandSetup.CurrentCell.RowIndex].Value = txtDesc.Text;

                // Keeps the looked-up comment so it is still available after the grid cell text
                // changes.
                this.textFromCommentBox = txtDesc.Text;
            }

            ///To Disable given text if the string being typed in cell exceeds 
            ///If any control or alt key is pressed then it won't be disabled that text
            ///Ex: Ctrl+A will select all text or other key strokes which can only be handled by grid itself
            if (txtCell != null && grdViewOperandSetup.CurrentCell.ColumnIndex == 3)
            {
                byte[] output = null;
                string temp = txtCell.Text;

                //convert string to byte
                output = System.Text.Encoding.UTF8.GetBytes(temp);

                //if the string is exceeded 255 bytes then remove the existing 
                //typed text from last 
                if (output.Length > MAX_SIZE_OF_COMMENTBOX)
                {
                    // Each removal drops one character, which may free one to four UTF-8 bytes, so
                    // the loop stops as soon as the encoded size fits. With a limit of 10, nine
                    // ASCII characters plus one 3-byte character make 12 bytes, and one removal
                    // brings it to 9.
                    while (output.Length > MAX_SIZE_OF_COMMENTBOX)
                    {
                        temp = temp.Remove(temp.Length - 1, 1);
                        output = System.Text.Encoding.UTF8.GetBytes(temp);
                    }

                    // Caps typing at the character count that just fit, so further keystrokes are
                    // refused instead of being trimmed after they appear. Backspace in
                    // txtCell_KeyDown lifts this cap again.
                    txtCell.MaxLength = temp.Length;
                    txtCell.Text = temp;
                }
            }

            textBoxValue = string.Empty;
        }

        /// <summary>
        /// To handle key events like Backspace for table operand textbox
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        private void txtCell_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+Backspace is dropped before it reaches the cell editor, and it also skips the
            // MaxLength reset below.
            if (e.KeyCode == Keys.Back && e.Modifiers == Keys.Control)
            {
                e.SuppressKeyPress = true;
                return;
            }

            if (e.KeyCode == Keys.Back)
            {
                // Restores the full byte limit after the comment trim shrank MaxLength, so
                // deleting text lets the user type again.
                txtCell.MaxLength = MAX_SIZE_OF_COMMENTBOX;
            }
        }

        private void PIDSTDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing with OK skips the prompt. Cancel, Esc and the title-bar close all ask first.
            if (this.DialogResult == DialogResult.OK)
            {
                return;
            }
            else
            {
                if (MessageBox.Show(xmlResourceManager.GetMLString("IDS_ANST_ESCAPE_QUERY",
                                                                   "Changes are not saved. OK to continue?"),
                                                    "PIDST",
                                                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    // Answering No keeps the dialog open with its edits.
                    e.Cancel = true;
                }
            }
        }

        private void chkPidIntegralTime_CheckedChanged(object sender, EventArgs e)
        {
            if (!chkPidIntegralTime.Checked)
            {
                // A disabled time field is also shown with a grey background, and its range label
                // follows the check box.
                this.txtPidIntegralTime.BackColor = SystemColors.ButtonFace;
                this.txtPidIntegralTime.Enabled = false;
                this.lblPidIntegralTimeRange.Enabled = false;
            }
            else
            {
                this.txtPidIntegralTime.BackColor = SystemColors.Window;
                this.txtPidIntegralTime.Enabled = true;
                this.lblPidIntegralTimeRange.Enabled = true;
            }
        }

        private void chkPidDerivativeTime_CheckedChanged(object sender, EventArgs e)
        {
            if (!chkPidDerivativeTime.Checked)
            {
                // Same as the integral time field: disabled fields are grey, and the range label
                // follows the check box.
                this.txtPidDerivativeTime.BackColor = SystemColors.ButtonFace;
                this.txtPidDerivativeTime.Enabled = false;
                this.lblPidDerivativeTimeRange.Enabled = false;
            }
            else
            {
                this.txtPidDerivativeTime.BackColor = SystemColors.Window;
                this.txtPidDerivativeTime.Enabled = true;
                this.lblPidDerivativeTimeRange.Enabled = true;
            }
        }

        /// <summary>
        /// Updates LinearConvRange values
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtLinearConvMaxValue_Leave(object sender, EventArgs e)
        {
            // Leaving either limit recomputes the range, so the order in which the two limits are
            // edited does not matter.
            UpdateLinearConvRange();
        }

        /// <summary>
        /// Updates LinearConvRange values
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtLinearConvMinValue_Leave(object sender, EventArgs e)
        {
            UpdateLinearConvRange();
        }

        /// <summary>
        /// Description: This method handles Key Press event of the signed integer textbox
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void HandleSignedInteger_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Rejected characters are marked handled so they never reach the text box.
            bool validate = HelperFunctions.ValidateChar(NumberValidation.SignedInteger, e.KeyChar, (DevComponents.DotNetBar.Controls.TextBoxX)sender);
            if (validate == false)
                e.Handled = true;
        }

        /// <summary>
        /// Description: This method handles Key Press event of the Positive integer textbox
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void HandlePositiveInteger_KeyPress(object sender, KeyPressEventArgs e)
        {
            bool validate = HelperFunctions.ValidateChar(NumberValidation.PositiveInteger, e.KeyChar, (DevComponents.DotNetBar.Controls.TextBoxX)sender);
            if (validate == false)
                e.Handled = true;
        }

        /// <summary>
        /// Description: This method handles Key Press event of At set point textbox
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtAtSetPoint_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Signed input is allowed only when linear conversion index 1 is selected and at least
            // one limit is negative; in every other case only positive integers are accepted.
            if (cmbLinearConversion.SelectedIndex == 1)
            {
                try
                {
                    // If either limit does not parse as Int32, the key is swallowed here. The
                    // positive-integer check below can set Handled but never clears it, so every
                    // key stays blocked until both limits parse.
                    if (Convert.ToInt32(txtLinearConvMinValue.Text) < 0
                        || Convert.ToInt32(txtLinearConvMaxValue.Text) < 0)
                    {
                        bool validateSignedInteger = HelperFunctions.ValidateChar(NumberValidation.SignedInteger, e.KeyChar, (DevComponents.DotNetBar.Controls.TextBoxX)sender);
                        if (validateSignedInteger == false)
                            e.Handled = true;

                        return;
                    }
                }
                catch
                {
                    e.Handled = true;
                }
            }

            bool validate = HelperFunctions.ValidateChar(NumberValidation.PositiveInteger, e.KeyChar, (DevComponents.DotNetBar.Controls.TextBoxX)sender);
            if (validate == false)
                e.Handled = true;
        }

        /// <summary>
        /// Description: Event to select all string inside text box if it gets focus
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox_Enter(object sender, EventArgs e)
        {
            ((DevComponents.DotNetBar.Controls.TextBoxX)sender).SelectAll();
        }

        private void PIDSTDialog_HelpButtonClicked(object sender, CancelEventArgs e)
        {
            // Tag must hold a string whose element number part parses as Int32; otherwise
            // Convert.ToInt32 throws.
            HelperFunctions.ShowHelpOnRungElement(Convert.ToInt32(GlobalFunctions.GetTextPart(this.Tag.ToString(), TextPart.DATA_TEXT)));
        }

        /// <summary>
        /// Description: This method shows corresponding help topic based on keypress
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="keyData"></param>
        /// <returns></returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            switch (keyData)
            {
                case Keys.F1:
                    // The help handler ignores its arguments, so passing nulls is enough.
                    PIDSTDialog_HelpButtonClicked(null, null);
                    return true;
                case Keys.Return:
                    if (grdViewOperandSetup.Focused)
                    {
                        // Enter is always consumed while the grid has focus. On the tag and
                        // comment columns it does nothing, so typing there never triggers OK; on
                        // other columns it confirms the dialog.
                        if (grdViewOperandSetup.CurrentCell.ColumnIndex != 1 && grdViewOperandSetup.CurrentCell.ColumnIndex != 3)
                        {
                            btnOK_Click(null, new EventArgs());
                        }

                        return true;
                    }
                    else
                    {
                        return base.ProcessCmdKey(ref msg, keyData);
                    }
                case Keys.A | Keys.Control:
                    //To highlight the full text inside textbox when clicked Ctrl+A
                    if (this.txtCellForAutoComplete != null && this.txtCellForAutoComplete.Visible)
                    {
                        this.txtCellForAutoComplete.SelectAll();
                        return true;
                    }
                    else
                    {
                        return base.ProcessCmdKey(ref msg, keyData);
                    }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        #endregion

        /// <summary>
        /// Called to disable the Japanese Input System(IME) in operand setup.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grdViewOperandSetup_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            if (WindLDR.Globals.WindLDROptions.WindLDROptionsData.LadderPreferences.IsIMEDisabled)
            {
                if (grdViewOperandSetup.CurrentCell.ColumnIndex == 1 || grdViewOperandSetup.CurrentCell.ColumnIndex == 2)
                {
                    // Saved here so CellEndEdit can put it back; only columns 1 and 2 get IME
                    // disabled.
                    this.currentIMEMode = grdViewOperandSetup.ImeMode;
                    grdViewOperandSetup.ImeMode = ImeMode.Disable;
                }
            }
        }

        /// <summary>
        /// Returns CommunicationData
        /// </summary>
        public string[] CommunicationData
        {
            get
            {
                // The same array is handed out and stored, so changes made by callers are visible
                // here.
                return communicationData;
            }
            set
            {
                communicationData = value;  
            }
        }

        /// <summary>
        /// Opens tag name editor form for editting variable as per selection.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        private void grdViewOperandSetup_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex > -1)
            {
                // The last cell of a row opens the tag editor, whatever the column count.
                int tagCommentBox = grdViewOperandSetup.Rows[e.RowIndex].Cells.Count - 1;
                if (e.ColumnIndex == tagCommentBox)
                {
                    // Must be set before the editor opens, because ShowSymbol writes its result
                    // into this row.
                    currentGridRow = e.RowIndex;
                    btnTagNameEditor_Click(sender, e);
                }
            }
        }

        /// <summary>
        /// Method to open the TagName Data Base.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        private void btnTagNameEditor_Click(object sender, EventArgs e)
        {
            TagNameEditor tagNameEditor = new TagNameEditor(this.tagManager, this.symbolTableID);
            tagNameEditor.selectedTag = new SelectedTag(ShowSymbol);
            tagNameEditor.ShowDialog(this); 
        }

        /// <summary>
        /// Callback method implementation used to Show Variable or const tag
        /// </summary>
        /// <param name="symbol">The ISymbol.</param>
        /// <param name="a_symbolSourceId">SymboleSourceId.</param>
        public void ShowSymbol(ISymbol symbol, int a_symbolSourceId)
        {
            // A null symbol leaves the row unchanged.
            if (symbol != null)
            {
                // Fills tag name, allocation number and comment together, so the three cells stay
                // consistent.
                grdViewOperandSetup.Rows[currentGridRow].Cells[1].Value = symbol.GetTagName(false);
                grdViewOperandSetup.Rows[currentGridRow].Cells[2].Value = symbol.GetAllocationNumber();
                grdViewOperandSetup.Rows[currentGridRow].Cells[3].Value = symbol.GetComment();
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }
    } 
}
