/*
 * Builds or edits one e-mail recipient, either a typed address (Direct) or a data register that
 * holds the address, entered as an allocation number or a tag name. New and Edit fill the
 * controls, call ShowDialog and build a fresh recipient object from the controls when the result
 * is OK. The OK button closes the form through its DialogResult, and btnOk_Click runs first: it
 * validates the entry and clears canClose on any failure, so FormClosing cancels the close. While
 * the user types, txtDataRegister_TextChanged keeps enteredDataRegister as the converted,
 * range-checked register, and OK copies that value back into the text box before checking it. Tag
 * and allocation-number conversions all go through the symbol table chosen by symbolTableID.
 */
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using System;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.DataClasses.PLCs.FunctionAreaSettings;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindLDR.TagManager;
using WindLDR.Globals.WindLDROptions;
using WLRNV4CommonDialog;
using WLRNV4CommonDialog.Controls.TagControlLib;

namespace WindLDR.DialogManager
{
    /// <summary>
    /// New E-mail Address Dialog
    /// </summary>
    public partial class EmailAddressNewDialog : Form
    {
        /// <summary>
        /// Address book used only to reject an address or register that is already in it.
        /// </summary>
        private IEmailAddressBook emailAddressBook;
        /// <summary>
        /// When true, an entry equal to originalAddress may match itself in the duplicate check;
        /// New clears it and Edit sets it.
        /// </summary>
        private bool editMode = false;
        /// <summary>
        /// Register value after tag conversion and PLC range validation in
        /// txtDataRegister_TextChanged; it changes only when the conversion gives a non-empty
        /// string.
        /// </summary>
        private string enteredDataRegister;

        /// <summary>
        /// Checked against the UTF-8 byte count, not the character count: 100 characters of 3 bytes
        /// each make 300 bytes and are rejected, although the text box allows 255 characters.
        /// </summary>
        private const int CommentMaxLength = 255;
        /// <summary>
        /// Passed both to the range check in btnOk_Click and to IncrementOperand for the label's
        /// end operand, so the label and the check always use the same block size.
        /// </summary>
        private const uint DataRegisterRange = 29;

        public EmailAddressNewDialog(IEmailAddressBook addressBook, ITagProvider tagManagerProvider)
        {
            // Controls must exist before the auto-complete setup and the string update below touch
            // them.
            InitializeComponent();
            txtDataRegister.SetCtrlAutoCompListAdd(this);
            // Replaces the TagProvider made by the field initializer, so every symbol-table lookup
            // uses the caller's provider.
            tagManager = tagManagerProvider;
            emailAddressBook = addressBook;
            MultiLanguage.Default.UpdateStrings(this);
        }
        #region Variable declaration
        ITagValidator tagValidator = TagValidator.Instance;
        /// <summary>
        /// Cleared by btnOk_Click on a validation error, then read and reset by the FormClosing
        /// handler.
        /// </summary>
        bool canClose = true;
        /// <summary>
        /// Recipient name as it was when Edit was called; it is used for the duplicate check and
        /// returned as OldName.
        /// </summary>
        string originalAddress = string.Empty;

        XMLResourceManager xmlResourceManager = XMLResourceManager.Default;
        ITagProvider tagManager = new TagProvider();
        /// <summary>
        /// Symbol table ID passed to every GetSymbolTable call in this dialog.
        /// </summary>
        int symbolTableID = -1;
        #endregion

        #region User Actions.
        /// <summary>
        /// Perform validation before the dialog is closed.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOk_Click(object sender, EventArgs e)
        {
            // Discards any unconverted text and checks the last value accepted by TextChanged
            // instead. Setting Text fires TextChanged again.
            txtDataRegister.Text = enteredDataRegister;
            
            if (rdbDirect.Checked)
            {
                // Trimming turns a blank-only address into an empty one, which the next check then
                // rejects.
                if (txtAddress.Text.Length > 0) txtAddress.Text = txtAddress.Text.Trim();

                // Validate address exists.
                if (txtAddress.Text.Length == 0)
                {
                    MessageBox.Show(xmlResourceManager.GetMLString("EMAIL_ERROR_EMPTY"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    txtAddress.Focus();
                    canClose = false;
                }

                // Validate for email address.
                else if (WindLDROptionsData.LadderPreferences.IsEmailValidationChecked &&
                   (!GlobalFunctions.IsValidEmailString(txtAddress.Text)))
                {
                    MessageBox.Show(xmlResourceManager.GetMLString("EMAIL_ERROR_INVALID"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    txtAddress.Focus();
                    canClose = false;
                }

                // Validate characters.
                else if (!GlobalFunctions.IsPrintableAsciiString(txtAddress.Text))
                {
                    MessageBox.Show(xmlResourceManager.GetMLString("EMAIL_ERROR_INVALID"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    txtAddress.Focus();
                    canClose = false;
                }

                // Validate duplicate.
                else if (((!editMode || (txtAddress.Text != originalAddress)) && emailAddressBook.Exist(txtAddress.Text)))
                {
                    MessageBox.Show(xmlResourceManager.GetMLString("EMAIL_ERROR_DUPLICATED"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    txtAddress.Focus();
                    canClose = false;
                }
            }
            else
            {
                int value;

                // A bare number gets the D prefix and at least four digits: 25 becomes D0025 and
                // 12345 stays D12345.
                if (int.TryParse(txtDataRegister.Text, out value))
                {
                    txtDataRegister.Text = 'D' + string.Format("{0:0000}", value);
                }

                bool valid = HelperFunctions.IsValidDataRegisterRange(txtDataRegister.Text, DataRegisterRange);
                if (valid)
                {
                    // A value that passes the range check is reformatted from the second character
                    // on, so D25 becomes D0025 and matches the stored form in the duplicate check.
                    long num = long.Parse(txtDataRegister.Text.Substring(1, txtDataRegister.TextLength - 1));
                    txtDataRegister.Text = 'D' + string.Format("{0:0000}", num);
                }

                if (!valid)
                {
                    string strTitle = xmlResourceManager.GetMLString("IDS_MESSAGE_102");
                    string messagebox;
                    // An allocation number of the data register type that failed the range check
                    // is reported as out of range for the PLC. Another device type gets the
                    // not-a-data-register message, with built-in text if the resource is missing.
                    // Text that is not an allocation number gets the out-of-range message.
                    if (GlobalFunctions.IsValidAllocationNumber(txtDataRegister.Text))
                    {
                        if (GlobalFunctions.IsStringOfTypeDataRegister(txtDataRegister.Text))
                        {
                            messagebox = string.Format(xmlResourceManager.GetMLString("IDS_ALLOCATION_NUMBER_IS_NOT_VALID_FOR_SELECTED_PLC"), txtDataRegister.Text);
                        }
                        else
                            messagebox = string.Format(xmlResourceManager.GetMLString("INVALID_DEVICE_IS_USED_FOR_EMAIL_REMOTEHOST", "Device address '{0}' is not valid. Please enter data register."), txtDataRegister.Text);
                    }
                    else
                    {
                        messagebox = string.Format(xmlResourceManager.GetMLString("IDS_ALLOCATION_NUMBER_IS_NOT_VALID_FOR_SELECTED_PLC"), txtDataRegister.Text);
                    }

                    MessageBox.Show(messagebox, strTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    txtDataRegister.Focus();
                    canClose = false;
                }
                else if ((!editMode || txtDataRegister.Text != originalAddress) && emailAddressBook.Exist(txtDataRegister.Text))
                {
                    string strTitle = xmlResourceManager.GetMLString("IDS_MESSAGE_102");
                    MessageBox.Show(string.Format(xmlResourceManager.GetMLString("EMAIL_ERROR_DUPLICATED"), txtDataRegister.Text), strTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    txtDataRegister.Focus();
                    canClose = false;
                }
            }    

            // Validate comment.
            if (Encoding.UTF8.GetByteCount(txtComment.Text) > CommentMaxLength)
            {
                MessageBox.Show(string.Format(xmlResourceManager.GetMLString("COMMENT_SIZE_EXCEEDS_LIMIT"), CommentMaxLength), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                canClose = false;
            }
            //To convert the tag name (if any of the operand is having tag) to allocation number
            string tagName = tagManager.GetSymbolTable(symbolTableID).GetTagName(txtDataRegister.Text);
            if (tagName != string.Empty)
                txtDataRegister.Text = tagName;

        }


        private void EmailAddressNewDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Keeps the form open after a failed OK, then resets the flag so that Cancel or the
            // close box can still close it.
            e.Cancel = !canClose;
            canClose = true;
        }

        /// <summary>
        /// Function to accept help request and invoke the help document.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void EmailAddressNewDialog_HelpButtonClicked(object sender, CancelEventArgs e)
        {
            showHelp();
        }

        #endregion

        /// <summary>
        /// Handles the shortcut key commands.
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="keyData"></param>
        /// <returns></returns>
        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
        {
            if (keyData == Keys.F1)
            {
                // F1 opens the same help as the title-bar Help button. The handler ignores its
                // arguments, so null is passed.
                EmailAddressNewDialog_HelpButtonClicked(null, null);
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Sets the focus to the OK button when the dialog is shown
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void EmailAddressNewDialog_Shown(object sender, EventArgs e)
        {   // Set default selection for OK Button once the dialog is opened
            btnOk.Focus();
        }


        private void rdbEmail_CheckedChanged(object sender, EventArgs e)
        {
            // Both radio buttons share this handler, so it runs for the button being unchecked and
            // for the one being checked. Its last run leaves the controls and focus matching the
            // final selection.
            txtDataRegister.Enabled = btnDataRegister.Enabled = rdbDataRegister.Checked;
            lblDataRegister.Enabled = rdbDataRegister.Checked;
            txtAddress.Enabled = rdbDirect.Checked;
            if (rdbDataRegister.Checked)
            {               
                txtDataRegister.Focus();
            }
            else
            {
                txtAddress.Focus();
            }
        }

        private void txtDataRegister_Leave(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// To show the message to the user as a information text on the new e-mail dialog box for validity of the data register
        /// Function to display the label for the typed data register region
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtDataRegister_TextChanged(object sender, EventArgs e)
        {
            // Empty text clears the label and the stored value, so OK then checks an empty
            // register and reports it as invalid.
            if (string.IsNullOrEmpty(txtDataRegister.Text))
            {
                lblDataRegister.Text = string.Empty;
                enteredDataRegister = string.Empty;
            }
            else
            {
                string strdatareg = txtDataRegister.Text;
                // Turns a tag name into its allocation number; any other text comes back as
                // processed by ProcessTagName.
                string Tagname = ConvertAllocationNoFromTag(strdatareg);
                if (Tagname != string.Empty)
                {
                    enteredDataRegister = Tagname;
                }
                // The validator may rewrite enteredDataRegister through ref. The label is updated
                // only when it returns 1, so otherwise it keeps its previous text.
                if (tagValidator.ValidateAllocationNumberByPLCRange(GlobalFunctions.CurrentPLC, ref enteredDataRegister) == 1)
                {                    
                    // Label shows the first and last operand of the register block, for example
                    // "D0100 - " followed by the operand that IncrementOperand returns.
                    lblDataRegister.Text = enteredDataRegister + " - " + GlobalFunctions.IncrementOperand(enteredDataRegister, DataRegisterRange);
                }
            }
        }

        private void txtBox_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Ctrl+Backspace is handled specially; every other key is left to the text box.
            if (e.KeyCode == Keys.Back && e.Modifiers == Keys.Control) { HelperFunctions.HandleKeyDownForTextBox(sender as TextBoxX, e); }
        }

        private void textBox_GotFocus(object sender, EventArgs e)
        {
            // The IME is switched off on each focus when the preference asks for it; otherwise the
            // designer's NoControl setting stays.
            if (WindLDROptionsData.LadderPreferences.IsIMEDisabled)
                (sender as TextBox).ImeMode = ImeMode.Disable;
        }
       

        /// <summary>
        /// Function to display help for New Email Address Dialog based on the FC6A PLC Setting
        /// </summary>
        private void showHelp()
        {
            // The help topic ID is the same for both models; only the help file type depends on
            // the PLC.
            if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
                GlobalFunctions.ShowHelp(this, HelpFileType.SFC, 850);
            else
                GlobalFunctions.ShowHelp(this, HelpFileType.FC5A, 850);
        }

        /// <summary>
        /// to convert address from tag name to symbol table's allocation number
        /// </summary>
        /// <param name="tagOrAllocNo">a string representing a tag name or variable</param>
        protected string ConvertAllocationNoFromTag(string tagOrAllocNo)
        {
            // The lookup uses the processed name; if no symbol matches, that processed name is
            // returned unchanged.
            string tagName = HelperFunctions.ProcessTagName(tagManager.GetSymbolTable(symbolTableID), tagOrAllocNo);
            ISymbol symbol = tagManager.GetSymbolTable(symbolTableID).Find(tagName);
            if (symbol != null)
            {
                tagName = GlobalFunctions.ConvertStringIntoAllocationNumberFormat(symbol.GetAllocationNumber());
            }
            return tagName;
        }

        /// <summary>
        /// To create a new email recipient.
        /// </summary>
        /// <return>Email Recipient</return>
        public IEmailRecipient New()
        {
            // New never allows an existing entry as a duplicate and returns null when the dialog
            // is cancelled.
            editMode = false;
            IEmailRecipient recipient = null;
            if (ShowDialog() == DialogResult.OK)
            {
                if (rdbDirect.Checked)
                {
                    recipient = new EmailAddressDirect(txtAddress.Text, txtComment.Text);
                }
                else
                {
                    // Converts the stored register to its tag name when one exists, then back
                    // through ConvertAllocationNumber, so the recipient gets the form that helper
                    // produces.
                    string TagName = tagManager.GetSymbolTable(symbolTableID).GetTagName(enteredDataRegister);
                    if (TagName != string.Empty)
                    {
                        enteredDataRegister = TagName;
                    }
                    enteredDataRegister = HelperFunctions.ConvertAllocationNumber(tagManager, enteredDataRegister);
                    recipient = new EmailAddressDataRegister(enteredDataRegister, txtComment.Text);
                }
            }
            return recipient;
        }

        /// <summary>
        /// To edit an existing email recipient.
        /// </summary>
        /// <return>Email Recipient</return>
        public IEmailRecipient Edit(ref IEmailRecipient recipient)
        {
            // Controls are filled before ShowDialog. Setting txtDataRegister.Text fires
            // TextChanged, which fills enteredDataRegister and the label.
            if (recipient.Category == EmailRecipientCategory.DataRegister)
            {
                string name = recipient.Name;
                name = HelperFunctions.ConvertTagName(tagManager, name);
                // Keeps the name as stored, not the converted tag name shown in the text box.
                originalAddress = recipient.Name;
                txtDataRegister.Text = name;
                EnableDisableRdbDataRegister(true);
            }
            else
            {
                txtAddress.Text = originalAddress = recipient.Name;
                EnableDisableRdbDirect(true);
            }

            txtComment.Text = recipient.Comment;

            // Set after the controls are filled, so the duplicate checks in btnOk_Click allow the
            // original name.
            editMode = true;

            // On OK a new recipient object replaces the caller's reference; on Cancel the passed
            // object comes back unchanged and OldName is not set.
            if (ShowDialog() == DialogResult.OK)
			{
                if (rdbDataRegister.Checked)
                {
                    // The text box may hold a tag name at this point, so it is converted back to
                    // an allocation number first.
                    txtDataRegister.Text = HelperFunctions.ConvertAllocationNumber(tagManager, txtDataRegister.Text);
                    recipient = new EmailAddressDataRegister(txtDataRegister.Text, txtComment.Text);
                }
                else
                {
                    recipient = new EmailAddressDirect(txtAddress.Text, txtComment.Text);
                }

                recipient.OldName = originalAddress;
            }

            return recipient;
        }

        /// <summary>
        /// To select and display the data register when the email address being edited is DataRegister.
        /// </summary>
        /// <param name="isEnable"></param>
        /// <returns>Void</returns>        
        private void EnableDisableRdbDataRegister(bool isEnable)
        {
            // Setting Checked fires rdbEmail_CheckedChanged as well; the explicit assignments
            // leave every control consistent for either argument value.
            rdbDataRegister.Checked = isEnable;
            txtDataRegister.Enabled = btnDataRegister.Enabled = isEnable;
            lblDataRegister.Enabled = isEnable;
            rdbDirect.Checked = !isEnable;
            txtAddress.Enabled = !isEnable;
        }

        /// <summary>
        /// To select and display the 'Direct' radio button when the email address being edited is Direct.
        /// </summary>
        /// <param name="isEnable"></param>
        /// <returns>Void</returns>        
        private void EnableDisableRdbDirect(bool isEnable)
        {
            rdbDataRegister.Checked = !isEnable;
            txtDataRegister.Enabled = btnDataRegister.Enabled = !isEnable;
            lblDataRegister.Enabled = !isEnable;
            rdbDirect.Checked = isEnable;
            txtAddress.Enabled = isEnable;
        }
       
        private void btnDataRegister_Click(object sender, EventArgs e)
        {
            // The picker is modal; a tag picked there reaches the text box through ShowSymbol.
            TagNameEditor tagNameEditorDlg = new TagNameEditor(tagManager, symbolTableID);
            tagNameEditorDlg.selectedTag = new SelectedTag(ShowSymbol);                        
            tagNameEditorDlg.ShowDialog(this);
        }

        /// <summary>
        /// display the selected tag name to the textbox and close the dialog
        /// </summary>
        /// <param name="symbol"></param>        
        public void ShowSymbol(ISymbol symbol, int a_symbolSourceId)
        {            
            if (symbol != null)
            {
                // The tag name goes through txtDataRegister_TextChanged, which converts it to an
                // allocation number and updates the label.
                txtDataRegister.Text = symbol.GetTagName(false);
            }
        }
    }
}
