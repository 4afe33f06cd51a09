/*
 * Shows an editable list of e-mail recipients (single addresses, data-register addresses and
 * groups) and returns the edited result to its caller. The constructor clones the address book and
 * the e-mail set, and every add, edit, delete and import works on those copies. The grid is
 * rebuilt from the cloned book, and row i of the grid stands for recipient i of the book, so the
 * handlers use the selected row index as the book index. On OK the addresses are validated, and
 * FormClosing raises OnOkButtonClick with both copies; if validation fails, the close is
 * cancelled.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using CommonClasses;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.DataClasses.PLCs.FunctionAreaSettings;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;

namespace WindLDR.DialogManager
{
	public class EmailAddressBookDialog : Form
	{

        #region Members
        /// <summary>
        /// Grid column indices; they must match the order of the four columns added to dgvDataGrid
        /// in InitializeComponent.
        /// </summary>
        private const int COL_CATEGORY = 0;
		private const int COL_ADDRESS = 1;
		private const int COL_SIZE = 2;
		private const int COL_COMMENT = 3;
		/// <summary>
		/// Passed to HelperFunctions.IsValidDataRegisterRange when an imported name is a data
		/// register.
		/// </summary>
		private const uint DataRegisterRange = 29;
		private XMLResourceManager xmlResourceManager = XMLResourceManager.Default;

		/// <summary>
		/// Working copy of the e-mail set, so that deleting or editing a recipient can also update
		/// the To/Cc/Bcc lists of the e-mails without touching the caller's data until OK.
		/// </summary>
		private IEmails emails;
		private IEmailAddressBook emailAddressBook;

		//Local members
		private bool canClose = true;
        /// <summary>
        /// Replaced in the constructor by the provider the caller passes in.
        /// </summary>
        private ITagProvider tagManager = new TagManager.TagProvider();
        #endregion

        #region Constructor

        /// <summary>
        /// The grid must be filled before the first row is selected and before updateButtons runs,
        /// since both depend on the row count.
        /// </summary>
        public EmailAddressBookDialog(IEmailAddressBook emailAddressBook, IEmails emails,ITagProvider tagManagerProvider)
		{
            //Required for Windows Form Designer support
            InitializeComponent();
            tagManager = tagManagerProvider;
            // Both the book and the e-mails are cloned, so Cancel discards every change made here.
            this.emailAddressBook = emailAddressBook.Clone();

            this.emails = (IEmails)emails.Clone();

            // The designer creates no rows, but the clear keeps the grid in step with the book
            // index by index.
            this.dgvDataGrid.Rows.Clear();

            //Add each email recipient entries to the table.
            for (int iCount = 0; iCount < emailAddressBook.GetNumberOfEmailRecipients(); iCount++)
            {
                IEmailRecipient recipient = emailAddressBook.GetEmailRecipient(iCount);
                // Each call also selects the row it adds, so after the loop the last row is
                // selected until the block below moves the selection.
                addNewEntryToTable(recipient);
            }
            // Load the selected row.
            if (this.dgvDataGrid.Rows.Count > 0)
            {
                // MultiSelect is false, so selecting row 0 clears the selection left on the last
                // row by addNewEntryToTable.
                this.dgvDataGrid.Rows[0].Selected = true;
                this.dgvDataGrid.SelectedCells[0].Selected = true;
            }
            updateButtons();
            // Header texts are set by index and follow the COL_ constant order.
            dgvDataGrid.Columns[0].HeaderText = xmlResourceManager.GetMLString("EMAIL_ADDRESS_CATEGORY");
            dgvDataGrid.Columns[1].HeaderText = xmlResourceManager.GetMLString("EMAIL_ADDRESS_1");
            dgvDataGrid.Columns[2].HeaderText = xmlResourceManager.GetMLString("SIZE_0");
            dgvDataGrid.Columns[3].HeaderText = xmlResourceManager.GetMLString("IDS_TAG_BROWSER_COMMENT");
            MultiLanguage.Default.UpdateStrings(this);
            InitializeEmailAddressBookTooltip();
            // These texts are set after UpdateStrings, so they take the place of whatever that
            // call gave the menu items.
            btnNew.Text = xmlResourceManager.GetMLString("EMAIL_NEW_0");
            btnNewGroup.Text = xmlResourceManager.GetMLString("EMAIL_GROUP_0");
        }
        #endregion

        #region Event Handlers
        /// <summary>
        /// Also wired to the main part of the btnGroupMenu split button, so a plain click there
        /// makes a single address.
        /// </summary>
        private void btnNew_Click(object sender, EventArgs e)
		{
			using (EmailAddressNewDialog dlg = new EmailAddressNewDialog(emailAddressBook, tagManager))
			{
				// A null result means the dialog gave back no recipient, and nothing changes.
				IEmailRecipient recipient = dlg.New();
				
				if (recipient != null)
				{
					// AddNewEntry appends to the book and the grid together, which keeps row index
					// and book index the same.
					AddNewEntry(recipient);
					updateButtons();
				}
			}
		}

		private void btnNewGroup_Click(object sender, EventArgs e)
		{
			using (EmailAddressNewGroupDialog dlg = new EmailAddressNewGroupDialog(emailAddressBook, tagManager))
			{
				IEmailRecipient recipient = dlg.New();

				if (recipient != null)
				{
					AddNewEntry(recipient);
					updateButtons();
				}
			}
		}

		/// <summary>
		/// Deletion is by name in the book, and the recipient object is taken by index before
		/// removal so the cleanup helpers can still strip it from e-mails and groups.
		/// </summary>
		private void btnDelete_Click(object sender, EventArgs e)
		{
			//get the selected row name for the email to delete
			string emailAddressName = dgvDataGrid.SelectedRows[0].Cells[COL_ADDRESS].Value.ToString();
			// The grid shows tag names for data-register entries, so the shown text is turned back
			// with the helper ReplaceEntry also uses, to match the name stored in the book.
			emailAddressName = HelperFunctions.ConvertAllocationNumber(tagManager, emailAddressName);
			var errorMsg = false;
			IEmailRecipient emailAddressToDelete = emailAddressBook.GetEmailRecipient(dgvDataGrid.SelectedRows[0].Index);
			// Stays OK when no e-mail uses the recipient, so an unused entry is deleted without
			// asking.
			DialogResult status = DialogResult.OK;
			foreach (IEmail email in emails.EmailList)
			{
				// Stops at the first e-mail that lists the recipient in To, Cc or Bcc; one match
				// is enough to ask for confirmation.
				if (email.ListToEmailAddress.Contains(emailAddressToDelete)
				    || email.ListCcEmailAddress.Contains(emailAddressToDelete) || email.ListBccEmailAddress.Contains(emailAddressToDelete))
				{
					errorMsg = true;
					break;
				}
			}
			if (errorMsg)
			{
				var messageText = xmlResourceManager.GetMLString("DELETE_EMAIL_CONFIRMATION",
					"E-mail address/group is used. If deleted, this is also deleted from To/Cc list of E-mails. Ok to continue?");
				var messageCaption = xmlResourceManager.GetMLString("WARNING_0",
					"Warning");
				status = MessageBox.Show(messageText, messageCaption, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
			}
			// If the book finds no entry with that name, nothing else is changed and the grid
			// stays as it was.
			if(status != DialogResult.Cancel && emailAddressBook.RemoveEmailRecipient(emailAddressName))
			{
				EmailEditorHelper.RemoveToAndCcAddressFromAllEmails(emailAddressToDelete, ref emails);
				EmailEditorHelper.RemoveEmailAddressFromGroup(emailAddressToDelete, ref emailAddressBook);
				// The grid is rebuilt from the book, not patched, because the removal shifts every
				// later index.
				UpdateAddressBook();
				updateButtons();

				//Select the first address.
				if (this.dgvDataGrid.Rows.Count > 0)
                {
					dgvDataGrid.Rows[0].Selected = true;
				}

				// Checks the first 255 e-mail slots. A slot already marked as configured stays so
				// only if its subject and body are non-empty and it still has at least one To, Cc
				// or Bcc recipient; for example, an e-mail whose only To entry was just deleted
				// becomes unconfigured. Unconfigured slots are never switched on here.
				for (var email = 0; email < 255; email++)
				{

					if (emails.IsConfigured[email])
					{
						var currentEmail = emails.EmailList[email];
						if (!string.IsNullOrEmpty(currentEmail.Subject) && !string.IsNullOrEmpty(currentEmail.Body) && !(currentEmail.GetNumberOfToRecipients().Equals(0) &&
						    currentEmail.GetNumberOfCcRecipients().Equals(0) && currentEmail.GetNumberOfBccRecipients().Equals(0) ))
						{
							emails.IsConfigured[email] = true;
						}
						else
						{
							emails.IsConfigured[email] = false;
						}
					}
				}

			}
		}

        /// <summary>
        /// Rebuilds every row from the book, so it must be called after any change that adds,
        /// removes or reorders recipients.
        /// </summary>
        private void UpdateAddressBook()
        {
            this.dgvDataGrid.Rows.Clear();

            //Add each email recipient entries to the table.
            for (int iCount = 0; iCount < emailAddressBook.GetNumberOfEmailRecipients(); iCount++)
            {
                IEmailRecipient recipient = emailAddressBook.GetEmailRecipient(iCount);
                addNewEntryToTable(recipient);
            }
            updateButtons();
        }

        /// <summary>
        /// Edits the recipient at the selected row, then pushes the change into the e-mails and the
        /// groups and reselects the same row.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
		{
			IEmailRecipient recipient = this.emailAddressBook.GetEmailRecipient(dgvDataGrid.SelectedRows[0].Index);
			int selectedIndex = dgvDataGrid.SelectedRows[0].Index;
            // Direct and data-register addresses share the single-address dialog; every other
            // category opens the group dialog.
            if (recipient.Category == EmailRecipientCategory.Direct ||
                (EmailRecipientCategory.ADDRESS_BOOK == recipient.Category))
            {
                using (EmailAddressNewDialog newEmailAddressDialog = new EmailAddressNewDialog(emailAddressBook, tagManager))
                {
                    // The recipient is passed by ref, and the value that comes back is written
                    // over the selected entry by ReplaceEntry even when the dialog is dismissed.
                    newEmailAddressDialog.Edit(ref recipient);
                    ReplaceEntry(recipient);
                    updateButtons();
                }
            }
            else
            {
                using (EmailAddressNewGroupDialog newGroupDialog = new EmailAddressNewGroupDialog(emailAddressBook, tagManager))
                {
                    newGroupDialog.Edit(ref recipient);
                    ReplaceEntry(recipient);
                    updateButtons();
                }
            }
            // E-mails and groups refer to recipients, so they are updated with the edited value
            // before the grid is rebuilt.
            EmailEditorHelper.UpdateToAndCCAddressOfAllEmails(recipient, ref emails);
            EmailEditorHelper.UpdateEmailAddressBook(recipient, ref emailAddressBook);
            UpdateAddressBook();
            if (this.dgvDataGrid.Rows.Count > 0)
            {
                // Reselects the row that was edited; this relies on the edit not changing the
                // number of rows.
                dgvDataGrid.Rows[selectedIndex].Selected = true;
            }
        }

        private void dgvDataGrid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
			// A row index of -1 is the column header, which has no recipient to edit.
			if (e.RowIndex < 0)
				return;

            btnEdit_Click(null, null);
        }

        private void EmailAddressBookDialog_HelpButtonClicked(object sender, CancelEventArgs e)
        {
            showHelp();
        }
        /// <summary>
        /// F1 opens the same help as the title-bar help button, and returning true stops the key
        /// from going further.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // To handle the Help button click event when the user presses the F1 key.
            if (keyData == System.Windows.Forms.Keys.F1)
            {
                EmailAddressBookDialog_HelpButtonClicked(null, null);
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Raised from FormClosing, not from the button click, carrying the cloned book, the cloned
        /// e-mails and the selected index.
        /// </summary>
        public event EventHandler<AddressBookEvent> OnOkButtonClick;
        bool okButtonPressed = false;
        int currentSelectedIndex;
        public int CurrentSelectedIndex
        {
            get { return currentSelectedIndex; }
        }
        /// <summary>
        /// Upper limit, in UTF-8 bytes, for an address in isEmailVaildEmailAddress.
        /// </summary>
        const int CommentMaxLength = 255;

        /// <summary>
        /// btnOK has DialogResult.OK, so the form goes on to close after this handler; FormClosing
        /// then either reports the result or cancels the close, depending on the flags set here.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // The method returns true when an address is invalid, so this branch is the
                // all-valid case.
                if (!isEmailVaildEmailAddress())
                {
                    if (dgvDataGrid.RowCount > 0)
                    {
                        // Stored for the event; an empty grid leaves the previous value in place.
                        currentSelectedIndex = dgvDataGrid.SelectedRows[0].Index;
                    }
                    okButtonPressed = true;
                    
                }
                else
                {
                    okButtonPressed = false;
                }
               
            }
            catch
            {
                System.Console.WriteLine("Error in creating clone of temporary e-mail address book.");
            }
        }

        private void EmailAddressBookDialog_Shown(object sender, EventArgs e)
        {
            btnOK.Focus();
        }

        #endregion

        #region Private Methods
        /// <summary>
        /// Checks single-address rows one by one and stops at the first bad one. It selects that
        /// row, shows the error and sets canClose to false, then returns true; it returns false
        /// when every address passes.
        /// </summary>
        private bool isEmailVaildEmailAddress()
        {
            int numberOfEmailAddress = dgvDataGrid.RowCount;
            string addressHeaderText = xmlResourceManager.GetMLString("EMAIL_ADDRESS_0", "Address");
            bool isEmailInvalid = false;
            string message = string.Empty;
            // Loop through each email address and check if they are valid.
            for (int i = 0; i < numberOfEmailAddress; i++)
            {
                // The category cell holds localized text, so the check below compares it with the
                // same resource string updateRowValues writes for both single-address kinds; group
                // rows never match and are skipped.
                object emailAddressType = this.dgvDataGrid[COL_CATEGORY, i].Value;
                string emailAddress = string.Empty;
                ISymbolTable iSymbolTable = tagManager.GetSymbolTable(-1);

                // Check if the script is going through each email address row, but not email address group row.
                if (emailAddressType.Equals(addressHeaderText))
                {
                    emailAddressType = this.dgvDataGrid[COL_ADDRESS, i].Value;
                    emailAddress = emailAddressType.ToString();
					// A shown tag name is swapped for its allocation number when the symbol table
					// has one, so the checks below see the stored form.
					string allocationNumber = iSymbolTable.GetAllocationNumber(emailAddressType.ToString());
                    emailAddress = string.IsNullOrEmpty(allocationNumber) ? emailAddress : allocationNumber;
                    // Data-register addresses skip the format checks and get only the size check.
                    if (!GlobalFunctions.IsStringOfTypeDataRegister(emailAddress))
                    {
                        // Since && binds tighter than ||, the e-mail format test applies only when
                        // the validation preference is on, but empty and non-printable-ASCII
                        // addresses fail either way.
                        if (emailAddress.Length.Equals(0) ||
                            (Globals.WindLDROptions.WindLDROptionsData.LadderPreferences.IsEmailValidationChecked &&
                             !GlobalFunctions.IsValidEmailString(emailAddress) ||
                             !GlobalFunctions.IsPrintableAsciiString(emailAddress)))
                        {
                            message = xmlResourceManager.GetMLString("EMAIL_ERROR_INVALID", "E-mail address format is invalid.");
                            isEmailInvalid = true;
                        }
                    }
                    // Only checked when the format test passed, so each row shows at most one
                    // message.
                    if (Encoding.UTF8.GetByteCount(emailAddress) > CommentMaxLength && (!isEmailInvalid))
                    {
                        message = xmlResourceManager.GetMLString("COMMENT_SIZE_EXCEEDS_LIMIT");
                        message = String.Format(message, CommentMaxLength);
                        isEmailInvalid = true;
                    }
                }
                // If e-mail address was invalid, show a message.
                if (isEmailInvalid)
                {
                    this.dgvDataGrid.Rows[i].Selected = true;
                    MessageBox.Show(message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    canClose = false;
                    return isEmailInvalid;
                }
            }
            return isEmailInvalid;
        }

        /// <summary>
        /// Adds a blank row at the end, fills it and selects it; callers must add to the book in
        /// the same order to keep indices aligned.
        /// </summary>
        private void addNewEntryToTable(IEmailRecipient recipient)
        {
            this.dgvDataGrid.Rows.Add();
            updateRowValues(this.dgvDataGrid.RowCount - 1, recipient);
            this.dgvDataGrid.Rows[this.dgvDataGrid.RowCount - 1].Selected = true;
        }

        /// <summary>
        /// Fills one grid row from a recipient. The Size column is the name length plus one for a
        /// direct address (for example 6 characters give 7), a fixed 60 for a data-register
        /// address, and for a group the sum of those values over its members.
        /// </summary>
        private void updateRowValues(int rowIndex, IEmailRecipient recipient)
        {
            string name;
			if (recipient.Category == EmailRecipientCategory.Direct)
			{
				//E-mail address - Email
				this.dgvDataGrid.Rows[rowIndex].Cells[COL_CATEGORY].Value = xmlResourceManager.GetMLString("EMAIL_ADDRESS_0");
				this.dgvDataGrid.Rows[rowIndex].Cells[COL_SIZE].Value = recipient.Name.Length + 1;
			}
			else if (EmailRecipientCategory.ADDRESS_BOOK == recipient.Category)
			{
				//E-mail address - Data Location
				this.dgvDataGrid.Rows[rowIndex].Cells[COL_CATEGORY].Value = xmlResourceManager.GetMLString("EMAIL_ADDRESS_0");
				this.dgvDataGrid.Rows[rowIndex].Cells[COL_SIZE].Value = 60;
			}
			else
			{
                //Group - Email Address
				this.dgvDataGrid.Rows[rowIndex].Cells[COL_CATEGORY].Value =  xmlResourceManager.GetMLString("EMAIL_GROUP");

				int size = 0;
				for (int iCount = 0; iCount < recipient.GetNumberOfRecipients(); iCount++)
				{
					// Each member name is looked up in the current book to learn its category;
					// members of other categories add nothing. For example, a group with a
					// 6-character direct address and one data-register address shows 7 + 60 = 67.
					IEmailRecipient email = this.emailAddressBook.GetEmailRecipient(this.emailAddressBook.GetEmailRecipientIndex(recipient.GetRecipient(iCount)));
					if (email.Category == EmailRecipientCategory.Direct)
					{
						size = size + recipient.GetRecipient(iCount).Length + 1;
					}
					else if (email.Category == EmailRecipientCategory.ADDRESS_BOOK)
					{
						size = size + 60;
					}
				}

				this.dgvDataGrid.Rows[rowIndex].Cells[COL_SIZE].Value = size;
			}

            name = recipient.Name;
            // Data-register entries are shown by tag name; ReplaceEntry and btnDelete_Click
            // convert back before using the book.
            if (EmailRecipientCategory.ADDRESS_BOOK == recipient.Category)
            {
				name = HelperFunctions.ConvertTagName(tagManager, name);
            }
			this.dgvDataGrid.Rows[rowIndex].Cells[COL_ADDRESS].Value = name;
			this.dgvDataGrid.Rows[rowIndex].Cells[COL_COMMENT].Value = recipient.Comment;
		}

        /// <summary>
        /// The help file depends on the PLC type; both branches open topic 850.
        /// </summary>
        private void showHelp()
        {
			if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
			{
				GlobalFunctions.ShowHelp(this, HelpFileType.FC6A_MCUM_ENG_HELP, 850);
			}
			else
			{
				GlobalFunctions.ShowHelp(this, HelpFileType.FC7_MCUM_ENG_HELP, 850);
			}
		}
        private void updateButtons()
        {
            // New entries are blocked once the grid holds 255 rows, and Edit and Delete need at
            // least one row since they read SelectedRows[0].
            btnGroupMenu.Enabled = dgvDataGrid.RowCount < 255;
            if (dgvDataGrid.RowCount == 0)
            {
                this.btnEdit.Enabled = false;
                this.btnDelete.Enabled = false;
            }
            else
            {
                this.btnEdit.Enabled = true;
                this.btnDelete.Enabled = true;
            }
        }

        private void AddNewEntry(IEmailRecipient recipient)
		{
			this.emailAddressBook.AddEmailRecipient(recipient);
			addNewEntryToTable(recipient);
		}

		private void InitializeEmailAddressBookTooltip()
		{
			btnGroupMenu.Tooltip = xmlResourceManager.GetMLString("EMAIL_NEW_1", "New E-mail Address");
			btnEdit.Tooltip = xmlResourceManager.GetMLString("EDIT_0", "Edit");
			btnDelete.Tooltip = xmlResourceManager.GetMLString("DELETE_0", "Delete");
			btnImport.Tooltip = xmlResourceManager.GetMLString("IDS_IMPORT", "Import");
			btnExport.Tooltip = xmlResourceManager.GetMLString("EXPORT_1", "Export");
		}

		private void EmailAddressBookDialog_Load(object sender, EventArgs e)
		{
			// The four values are X, Y, width and height, in the order FormClosing writes them;
			// any other count is ignored.
			int[] dialogCoordinatesRead = GlobalFunctions.ReadDialogStateFromIniFile("Display", "EmailAddressBookDialogState");
			if (dialogCoordinatesRead != null && dialogCoordinatesRead.Length == 4)
			{
				Size = new Size(dialogCoordinatesRead[2], dialogCoordinatesRead[3]);
				Location = new Point(dialogCoordinatesRead[0], dialogCoordinatesRead[1]);
			}
			// Runs even after a restore, so a position saved on a screen that is no longer valid
			// falls back to the center.
			if (!GlobalFunctions.IsValidDialogPosition(Location))
			{
				CenterToScreen();
			}
		}

		private void EmailAddressBookDialog_FormClosing(object sender, FormClosingEventArgs e)
		{
			// A cancelled or failed close does not raise the event; only a close after a passing
			// OK click does.
			if (okButtonPressed && OnOkButtonClick != null)
			{
				OnOkButtonClick(this, new AddressBookEvent(emailAddressBook, emails, currentSelectedIndex));
			}
            else
            {
                // Cancels the close only after a failed validation, then resets the flag so the
                // next attempt can close.
                e.Cancel = !canClose;
                canClose = true;
            }
            // Saved on every close attempt, including one that was just cancelled.
            int[] dialogCoordinatesToWrite = { Location.X, Location.Y, Size.Width, Size.Height };
			GlobalFunctions.WriteDialogStateToIniFile("Display", "EmailAddressBookDialogState", dialogCoordinatesToWrite);
		}

		/// <summary>
		/// Builds an off-screen grid in the same column layout and hands it to the CSV exporter.
		/// The header texts here are the resource keys, not the localized strings. Names are
		/// written as stored in the book, without the tag-name conversion the on-screen grid uses.
		/// </summary>
		private void btnExport_Click(object sender, EventArgs e)
		{
			DataGridViewX dataTable = new DataGridViewX 
			{
				AllowUserToAddRows = false
			};

			// Add header columns.
			dataTable.Columns.Add("COL_CATEGORY", "EMAIL_ADDRESS_CATEGORY");
			dataTable.Columns.Add("COL_ADDRESS", "EMAIL_ADDRESS_1");
			dataTable.Columns.Add("COL_SIZE", "SIZE_0");
			dataTable.Columns.Add("COL_COMMENT", "IDS_TAG_BROWSER_COMMENT");

			// Step through the email address book printing each recipient into the export datatable.
			for (int row = 0; row < emailAddressBook.GetNumberOfEmailRecipients(); row++)
            {
                dataTable.Rows.Add();

                IEmailRecipient recipient = this.emailAddressBook.GetEmailRecipient(row);

                if (recipient.Category == EmailRecipientCategory.Direct)
                {
                    dataTable.Rows[row].Cells[0].Value = xmlResourceManager.GetMLString("EMAIL_ADDRESS_0");
                    // Size values are worked out as in updateRowValues.
                    dataTable.Rows[row].Cells[2].Value = recipient.Name.Length + 1;
                }
                else if (EmailRecipientCategory.ADDRESS_BOOK == recipient.Category)
                {
                    dataTable.Rows[row].Cells[0].Value = xmlResourceManager.GetMLString("EMAIL_ADDRESS_0");
                    dataTable.Rows[row].Cells[2].Value = 60;
                }
                else
                {
                    dataTable.Rows[row].Cells[0].Value = xmlResourceManager.GetMLString("EMAIL_GROUP");

                    int size = 0;
                    for (int iCount = 0; iCount < recipient.GetNumberOfRecipients(); iCount++)
                    {
                        IEmailRecipient email = this.emailAddressBook.GetEmailRecipient(
                                this.emailAddressBook.GetEmailRecipientIndex(recipient.GetRecipient(iCount)));
                        if (email.Category == EmailRecipientCategory.Direct)
                        {
                            size = size + recipient.GetRecipient(iCount).Length + 1;
                        }
                        else if (email.Category == EmailRecipientCategory.ADDRESS_BOOK)
                        {
                            size = size + 60;
                        }
                    }

                    dataTable.Rows[row].Cells[2].Value = size;
                }
                dataTable.Rows[row].Cells[1].Value = recipient.Name;
                dataTable.Rows[row].Cells[3].Value = recipient.Comment;
            }
            CSVFileHandler.ExportData(dataTable, CSVFileType.EMAIL_ADDRESS);
		}

        /// <summary>
        /// Import only runs after a Yes to the overwrite warning; a null table from ImportData
        /// leaves the book unchanged.
        /// </summary>
        private void btnImport_Click(object sender, EventArgs e)
        {
			var replaceAlert = xmlResourceManager.GetMLString("IMPORT_EMAIL_ADDRESS_MESSAGE", "The overlapping e-mail addresses will be overwritten. OK to continue?");
			var title = xmlResourceManager.GetMLString("IDS_IMPORT");
			var result = MessageBox.Show(replaceAlert, title, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
			if (result == DialogResult.No)
			{
				return;
			}

			var dtEmail = CSVFileHandler.ImportData();
			if (dtEmail != null)
			{
				// Udpate import data to the address book.
				UpdateEmailAddressBookWithImportedData(dtEmail);
			}
		}

		/// <summary>
		/// Reads column 0 as the address and column 1 as the comment. New names are added, and
		/// existing single addresses get their names and comment replaced. The grid is then
		/// rebuilt, and a count of rows added or updated is shown.
		/// </summary>
		private void UpdateEmailAddressBookWithImportedData(DataTable dtEmail)
		{
			int columnCount = 0;
			var isCommentSizeExceeds = false;
			//Loop through each row(number of email address) in the import file.
			foreach (DataRow newEmailAddress in dtEmail.Rows)
			{
				string emailAddressName = newEmailAddress[0].ToString();
				string comment = String.Empty;
				if (newEmailAddress.ItemArray.Length > 1)
				{
					comment = newEmailAddress[1].ToString();
					if (newEmailAddress.ItemArray.Length > 2)
					{
						// Any row with more than two columns switches the final message to a
						// warning, though the row is still imported.
						isCommentSizeExceeds = true;
					}

				}

				//Check if the email address exists in the address book.
				if (!emailAddressBook.Exist(emailAddressName))
				{
					IEmailRecipient emailAddress = null;
					//If email address is non-existing in the address book, then add a new email address.
					if (GlobalFunctions.IsValidEmailString(emailAddressName))
					{
                        //If valid email address format then e-mail address has to be entered directly.
						emailAddress = new EmailAddressDirect(emailAddressName, comment);
					}
					else if (GlobalFunctions.IsStringOfTypeDataRegister(emailAddressName))
					{
                        // If email address is a data register(DDDD),
                        //apend register range to email address(DD0000 to DD9999) then it has to be added to address book.
						if (HelperFunctions.IsValidDataRegisterRange(emailAddressName, DataRegisterRange))
						{
							emailAddress = new EmailAddressDataRegister(emailAddressName, comment);
						}
					}
                    else if(!Globals.WindLDROptions.WindLDROptionsData.LadderPreferences.IsEmailValidationChecked)
                    {
                        emailAddress = new EmailAddressDirect(emailAddressName, comment);
                    }
					if (emailAddress != null)
					{
						this.emailAddressBook.AddEmailRecipient(emailAddress);
						columnCount++;
					}

				}
				else
				{
					// Only reached when Exist found the name, so the index lookup is expected to
					// succeed.
					int existingEmailAddressIndex = emailAddressBook.GetEmailRecipientIndex(emailAddressName);
					IEmailRecipient existingEmailAddress = emailAddressBook.GetEmailRecipient(existingEmailAddressIndex);
					// If email address exists then replace the email address with imported email address.
					if (existingEmailAddress.Category == EmailRecipientCategory.Direct ||
                           existingEmailAddress.Category == EmailRecipientCategory.ADDRESS_BOOK)
                    {
						// Name, NewName and OldName are all set to the imported name, so the entry
						// carries no pending rename.
						existingEmailAddress.Name = existingEmailAddress.NewName = existingEmailAddress.OldName = emailAddressName;
						existingEmailAddress.Comment = comment;
						columnCount++;
					}
				}
			}
			// Update email address grid.
			UpdateAddressBook();
			// The count shown is capped at 255 even if more rows were added or updated.
			if (columnCount > 255)
			{
				columnCount = 255;
			}
			if(isCommentSizeExceeds)
			{
				var message = String.Format(xmlResourceManager.GetMLString("WARNING_READING_EMAIL_ADDRESS_0", "{0} e-mail addresses have been imported. However, these comments and E-mail addresses may not be read correctly. Please check the comments and Email adrresses."), columnCount);
				var caption = xmlResourceManager.GetMLString("WARNING", "Warning");
				MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
            else
            {
				var message = String.Format(xmlResourceManager.GetMLString("STATUS_OF_IMPORTED_EMAIL_ADDRESS_0", "{0} e-mail addresses have been imported successfully."), columnCount);
				var caption = xmlResourceManager.GetMLString("INFORMATION", "Information");
				MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
		}

		/// <summary>
		/// Replace the entry to replace the selected email recipient which has been edited.
		/// </summary>
		/// <param name="recipient">Recipient which has been edited</param>
        private void ReplaceEntry(IEmailRecipient recipient)
		{
			// The dialog returns the tag name for data-register entries, so it is turned back into
			// the allocation form before storing, matching how btnDelete_Click matches names.
			var oldEmailAddress = recipient.Name;
			if (EmailRecipientCategory.ADDRESS_BOOK == recipient.Category)
			{
				recipient.Name = HelperFunctions.ConvertAllocationNumber(tagManager, oldEmailAddress);
			}
			// Uses the selected row as the book index, which relies on the row-to-index alignment
			// kept by the other methods.
			emailAddressBook.ReplaceEmailRecipient(dgvDataGrid.SelectedRows[0].Index, recipient);
			updateRowValues(dgvDataGrid.SelectedRows[0].Index, recipient);
		}
		#endregion

		#region Disposing
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion

		#region Windows Form Designer generated code

		private System.ComponentModel.IContainer components = null;
		private DevComponents.DotNetBar.ButtonItem btnNew;
		private DevComponents.DotNetBar.ButtonX btnEdit;
		private DevComponents.DotNetBar.ButtonX btnDelete;
		private DevComponents.DotNetBar.ButtonX btnImport;
		private DevComponents.DotNetBar.ButtonX btnExport;
		private DevComponents.DotNetBar.PanelEx pnlHeader;
		private DevComponents.DotNetBar.Controls.DataGridViewX dgvDataGrid;
		private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
		private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
		private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
		private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
		private DevComponents.DotNetBar.ButtonItem btnNewGroup;
		private DevComponents.DotNetBar.ButtonX btnOK;
		private DevComponents.DotNetBar.ButtonX btnCancel;
		/// <summary>
		/// Split button: its main click makes a single address, and its drop-down holds btnNew and
		/// btnNewGroup.
		/// </summary>
		private DevComponents.DotNetBar.ButtonX btnGroupMenu;
		private System.Windows.Forms.DataGridViewTextBoxColumn colCategory;
		private System.Windows.Forms.DataGridViewTextBoxColumn colEmail;
		private System.Windows.Forms.DataGridViewTextBoxColumn colSize;
		private System.Windows.Forms.DataGridViewTextBoxColumn colComment;

		/// <summary>
		/// btnOK and btnCancel are the AcceptButton and CancelButton, with DialogResult OK and
		/// Cancel, so Enter and Esc both start a close that FormClosing handles.
		/// </summary>
		private void InitializeComponent()
		{
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
			this.pnlHeader = new DevComponents.DotNetBar.PanelEx();
			this.btnGroupMenu = new DevComponents.DotNetBar.ButtonX();
			this.btnNew = new DevComponents.DotNetBar.ButtonItem();
			this.btnNewGroup = new DevComponents.DotNetBar.ButtonItem();
			this.btnDelete = new DevComponents.DotNetBar.ButtonX();
			this.btnEdit = new DevComponents.DotNetBar.ButtonX();
			this.btnImport = new DevComponents.DotNetBar.ButtonX();
			this.btnExport = new DevComponents.DotNetBar.ButtonX();
			this.dgvDataGrid = new DevComponents.DotNetBar.Controls.DataGridViewX();
			this.colCategory = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colEmail = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colSize = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colComment = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.btnOK = new DevComponents.DotNetBar.ButtonX();
			this.btnCancel = new DevComponents.DotNetBar.ButtonX();
			this.pnlHeader.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgvDataGrid)).BeginInit();
			this.SuspendLayout();
			// 
			// pnlHeader
			// 
			this.pnlHeader.CanvasColor = System.Drawing.SystemColors.Control;
			this.pnlHeader.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.pnlHeader.Controls.Add(this.btnGroupMenu);
			this.pnlHeader.Controls.Add(this.btnDelete);
			this.pnlHeader.Controls.Add(this.btnEdit);
			this.pnlHeader.Controls.Add(this.btnImport);
			this.pnlHeader.Controls.Add(this.btnExport);
			this.pnlHeader.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlHeader.Location = new System.Drawing.Point(0, 0);
			this.pnlHeader.Name = "pnlHeader";
			this.pnlHeader.Size = new System.Drawing.Size(598, 38);
			this.pnlHeader.Style.Alignment = System.Drawing.StringAlignment.Center;
			this.pnlHeader.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
			this.pnlHeader.Style.BackColor2.Color = System.Drawing.SystemColors.Control;
			this.pnlHeader.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
			this.pnlHeader.Style.BorderColor.Color = System.Drawing.SystemColors.Control;
			this.pnlHeader.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
			this.pnlHeader.Style.GradientAngle = 90;
			this.pnlHeader.TabIndex = 22;
			// 
			// btnGroupMenu
			// 
			this.btnGroupMenu.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnGroupMenu.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.btnGroupMenu.Image = global::DialogManager.Properties.Resources.EmailAddress16;
			this.btnGroupMenu.Location = new System.Drawing.Point(6, 6);
			this.btnGroupMenu.Name = "btnGroupMenu";
			this.btnGroupMenu.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlN);
			this.btnGroupMenu.Size = new System.Drawing.Size(38, 26);
			this.btnGroupMenu.SplitButton = true;
			this.btnGroupMenu.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
			this.btnNew,
			this.btnNewGroup});
			this.btnGroupMenu.TabIndex = 5;
			this.btnGroupMenu.Tag = "";
			this.btnGroupMenu.ThemeAware = true;
			this.btnGroupMenu.Click += new System.EventHandler(this.btnNew_Click);
			// 
			// btnNew
			// 
			this.btnNew.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
			this.btnNew.Name = "btnNew";
			this.btnNew.Text = "&New E-mail Address";
			this.btnNew.ThemeAware = true;
			this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
			// 
			// btnNewGroup
			// 
			this.btnNewGroup.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
			this.btnNewGroup.Name = "btnNewGroup";
			this.btnNewGroup.Stretch = true;
			this.btnNewGroup.Text = "New E-mail &Group";
			this.btnNewGroup.ThemeAware = true;
			this.btnNewGroup.Click += new System.EventHandler(this.btnNewGroup_Click);
			// 
			// btnDelete
			// 
			this.btnDelete.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnDelete.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.btnDelete.Image = global::DialogManager.Properties.Resources.Delete16;
			this.btnDelete.Location = new System.Drawing.Point(71, 6);
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.Del);
			this.btnDelete.Size = new System.Drawing.Size(23, 26);
			this.btnDelete.TabIndex = 4;
			this.btnDelete.Tag = "";
			this.btnDelete.ThemeAware = true;
			this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
			// 
			// btnEdit
			// 
			this.btnEdit.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnEdit.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.btnEdit.Image = global::DialogManager.Properties.Resources.EmailProperties16;
			this.btnEdit.Location = new System.Drawing.Point(46, 6);
			this.btnEdit.Name = "btnEdit";
			this.btnEdit.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlE);
			this.btnEdit.Size = new System.Drawing.Size(23, 26);
			this.btnEdit.TabIndex = 3;
			this.btnEdit.Tag = "";
			this.btnEdit.ThemeAware = true;
			this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
			// 
			// btnImport
			// 
			this.btnImport.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnImport.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.btnImport.Image = global::DialogManager.Properties.Resources.E_mailAddressImport16;
			this.btnImport.Location = new System.Drawing.Point(96, 6);
			this.btnImport.Name = "btnImport";
			this.btnImport.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlI);
			this.btnImport.Size = new System.Drawing.Size(23, 26);
			this.btnImport.TabIndex = 5;
			this.btnImport.Tag = "";
			this.btnImport.ThemeAware = true;
			this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
			// 
			// btnExport
			// 
			this.btnExport.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnExport.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.btnExport.Image = global::DialogManager.Properties.Resources.E_mailAddressExport16;
			this.btnExport.Location = new System.Drawing.Point(121, 6);
			this.btnExport.Name = "btnExport";
			this.btnExport.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlX);
			this.btnExport.Size = new System.Drawing.Size(23, 26);
			this.btnExport.TabIndex = 6;
			this.btnExport.Tag = "";
			this.btnExport.ThemeAware = true;
			this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
			// 
			// dgvDataGrid
			// 
			this.dgvDataGrid.AllowUserToAddRows = false;
			this.dgvDataGrid.AllowUserToResizeRows = false;
			this.dgvDataGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.dgvDataGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dgvDataGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
			this.dgvDataGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvDataGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.colCategory,
			this.colEmail,
			this.colSize,
			this.colComment});
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.dgvDataGrid.DefaultCellStyle = dataGridViewCellStyle2;
			this.dgvDataGrid.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
			this.dgvDataGrid.Location = new System.Drawing.Point(6, 36);
			this.dgvDataGrid.MultiSelect = false;
			this.dgvDataGrid.Name = "dgvDataGrid";
			this.dgvDataGrid.ReadOnly = true;
			dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle3.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dgvDataGrid.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
			this.dgvDataGrid.RowHeadersVisible = false;
			dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle4.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
			this.dgvDataGrid.RowsDefaultCellStyle = dataGridViewCellStyle4;
			this.dgvDataGrid.RowTemplate.Height = 20;
			this.dgvDataGrid.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.dgvDataGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dgvDataGrid.Size = new System.Drawing.Size(585, 423);
			this.dgvDataGrid.TabIndex = 5;
			this.dgvDataGrid.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvDataGrid_CellDoubleClick);
			// 
			// colCategory
			// 
			this.colCategory.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
			this.colCategory.FillWeight = 60F;
			this.colCategory.HeaderText = "Category";
			this.colCategory.Name = "colCategory";
			this.colCategory.ReadOnly = true;
			this.colCategory.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.colCategory.Width = 83;
			// 
			// colEmail
			// 
			this.colEmail.FillWeight = 120F;
			this.colEmail.HeaderText = "E-mail";
			this.colEmail.Name = "colEmail";
			this.colEmail.ReadOnly = true;
			this.colEmail.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// colSize
			// 
			this.colSize.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
			this.colSize.FillWeight = 90F;
			this.colSize.HeaderText = "Size";
			this.colSize.Name = "colSize";
			this.colSize.ReadOnly = true;
			this.colSize.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.colSize.Width = 125;
			// 
			// colComment
			// 
			this.colComment.FillWeight = 150F;
			this.colComment.HeaderText = "Comment";
			this.colComment.Name = "colComment";
			this.colComment.ReadOnly = true;
			this.colComment.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// dataGridViewTextBoxColumn1
			// 
			dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.dataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle5;
			this.dataGridViewTextBoxColumn1.FillWeight = 40F;
			this.dataGridViewTextBoxColumn1.HeaderText = "No.";
			this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
			this.dataGridViewTextBoxColumn1.ReadOnly = true;
			this.dataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.dataGridViewTextBoxColumn1.Width = 50;
			// 
			// dataGridViewTextBoxColumn2
			// 
			this.dataGridViewTextBoxColumn2.FillWeight = 120F;
			this.dataGridViewTextBoxColumn2.HeaderText = "Target Device";
			this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
			this.dataGridViewTextBoxColumn2.ReadOnly = true;
			this.dataGridViewTextBoxColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.dataGridViewTextBoxColumn2.Width = 200;
			// 
			// dataGridViewTextBoxColumn3
			// 
			dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.dataGridViewTextBoxColumn3.DefaultCellStyle = dataGridViewCellStyle6;
			this.dataGridViewTextBoxColumn3.FillWeight = 50F;
			this.dataGridViewTextBoxColumn3.HeaderText = "Port";
			this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
			this.dataGridViewTextBoxColumn3.ReadOnly = true;
			this.dataGridViewTextBoxColumn3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.dataGridViewTextBoxColumn3.Width = 70;
			// 
			// dataGridViewTextBoxColumn4
			// 
			this.dataGridViewTextBoxColumn4.FillWeight = 150F;
			this.dataGridViewTextBoxColumn4.HeaderText = "Comment";
			this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
			this.dataGridViewTextBoxColumn4.ReadOnly = true;
			this.dataGridViewTextBoxColumn4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.dataGridViewTextBoxColumn4.Width = 300;
			// 
			// btnOK
			// 
			this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOK.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(425, 465);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(80, 26);
			this.btnOK.TabIndex = 23;
			this.btnOK.Tag = "TXT=OK_0;";
			this.btnOK.Text = "OK";
			this.btnOK.ThemeAware = true;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(511, 465);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(80, 26);
			this.btnCancel.TabIndex = 24;
			this.btnCancel.Tag = "TXT=IDS_CANCEL;";
			this.btnCancel.Text = "Cancel";
			this.btnCancel.ThemeAware = true;
			// 
			// EmailAddressBookDialog
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(598, 497);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.dgvDataGrid);
			this.Controls.Add(this.pnlHeader);
			this.HelpButton = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(606, 531);
			this.Name = "EmailAddressBookDialog";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Tag = "TXT=EMAIL_ADDRESS_BOOK;";
			this.Text = "E-mail Address Book";
			this.Load += new System.EventHandler(this.EmailAddressBookDialog_Load);
			this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.EmailAddressBookDialog_HelpButtonClicked);
			this.Shown += new System.EventHandler(this.EmailAddressBookDialog_Shown);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.EmailAddressBookDialog_FormClosing);
			this.pnlHeader.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgvDataGrid)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion
    }
}
