/*
 * Runs a modal editor for the ladder's e-mail slots and its address book. The constructor clones
 * both, and every edit goes to those copies. Panels hold ButtonItems whose Tag is a recipient
 * object; in the slot list the Tag is the slot index instead. Before switching slots, opening
 * another dialog or validating, SaveEmailSettings copies the To/Cc/Bcc panels and the subject into
 * the current slot, and ShowEmailSettings later refills the controls from a slot. On OK,
 * btnOk_Click measures the encoded address book and each slot against byte limits and hands the
 * copies to the ladder only if every check passes; otherwise canClose, read by the FormClosing
 * handler, keeps the dialog open.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using CommonClasses;
using DevComponents.DotNetBar.Controls;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.TagManager;
using CommonClasses.DataClasses.PLCs;
using WindLDR.CommonInterfaces.RungManagement;

namespace WindLDR.DialogManager
{
    public partial class EmailEditorDialog : Form
    {
        /// <summary>
        /// Supplies the address book and e-mails at construction, the PLC charset and
        /// subject-encoding settings during the OK check, and receives the edited copies when that
        /// check passes.
        /// </summary>
        public ILadder ladder = null;
        /// <summary>
        /// Working copy of the ladder's address book; it is replaced as a whole when the address
        /// book dialog reports OK.
        /// </summary>
        private IEmailAddressBook emailAddressBook = null;
        /// <summary>
        /// Read and then reset to true by EmailAddressNewDialog_FormClosing, where false cancels
        /// one close. btnOk and btnDuplicate both carry DialogResult.OK, so the form would close
        /// after their click handlers unless this is cleared first.
        /// </summary>
        private bool canClose = true;
        /// <summary>
        /// Working copy of all e-mail slots, indexed by the slot number stored in each
        /// itemPanelEmails button's Tag.
        /// </summary>
        private IEmails emails = null;
        private XMLResourceManager xmlResourceManager = null;

        /// <summary>
        /// Bytes charged per repeat for an embedded data register of each type in
        /// BodySizeExceedsLimit. For example, a word-type block with RepeatCount 3 adds 15 bytes to
        /// the body size.
        /// </summary>
        private const int WordEmbeddedDR = 5;
        private const int IntegerEmbeddedDR = 6;
        private const int DoubleEmbeddedDR = 10;
        private const int LongEmbeddedDR = 11;
        private const int FloatEmbeddedDR = 15;
        private const int StringEmbeddedDR = 2;

        /// <summary>
        /// Zero-based slot shown in the To/Cc/Bcc panels. It is set by the constructor and
        /// buttonEmail_Click, and reread after the address book changes so the same slot is
        /// redrawn.
        /// </summary>
        private int currentSelectedEmailIndex;
        /// <summary>
        /// Filled at the start of the per-slot checks in btnOk_Click. SubjectSizeExceedsLimit and
        /// BodySizeExceedsLimit read them, so those two must not run before that step.
        /// </summary>
        private string encodeString;
        private Encoding encoding;
        private int maxEmailBodySize;
        private string clipBoardText;
        private List<IEmbededDataBlock> listOfEmbdedDataBlock;
        /// <summary>
        /// Hosted in panelDREditor; it shows the body of the current slot through
        /// ShowCurrentEmailSettings and stores edits through SaveCurrentEmail.
        /// </summary>
        private EmbededDataRegisterEditor embededDREditor;
        private ITagProvider tagManager;

        /// <summary>
        /// Opens the e-mails and the address book of the ladder for editing. Both are edited as
        /// copies; OK hands them to the ladder. The e-mail list gets one button per e-mail (its Tag
        /// is its index) and the given e-mail is selected.
        /// </summary>
        /// <param name="ladder">ladder whose e-mails are edited</param>
        /// <param name="selectedEmailIndex">index of the e-mail selected at first</param>
        /// <param name="tagManager">tag provider of the project</param>
        public EmailEditorDialog(ILadder ladder, int selectedEmailIndex, ITagProvider tagManager)
        {
            // Must come first, because panelDREditor, itemPanelEmails and the buttons used below
            // are created here.
            InitializeComponent();
            this.ladder = ladder;
            this.tagManager = tagManager;
            this.xmlResourceManager = XMLResourceManager.Default;
            // Cancel leaves the ladder untouched, because only btnOk_Click assigns these clones
            // back to it.
            this.emailAddressBook = ladder.EmailAddressBook.Clone();
            this.emails = (IEmails)ladder.Emails.Clone();
            // The body editor fills the designer's empty panel, so it resizes with the dialog.
            this.embededDREditor = new EmbededDataRegisterEditor { Dock = DockStyle.Fill };
            this.panelDREditor.Controls.Add(this.embededDREditor);
            InitializeEmailEditorTooltip();

            string emailText = xmlResourceManager.GetMLString("EMAIL_0", "E-mail");
            // One button per slot, numbered from 1 for display. Slot 0 shows "E-mail 1", and its
            // Tag holds 0.
            for (int index = 0; index < emails.GetNumberOfEmails(); index++)
            {
                DevComponents.DotNetBar.ButtonItem emailButton = new DevComponents.DotNetBar.ButtonItem();
                emailButton.Name = "Email" + index;
                emailButton.Text = emailText + " " + (index + 1);
                emailButton.Tag = index;
                emailButton.Click += new EventHandler(buttonEmail_Click);
                itemPanelEmails.Items.Add(emailButton);
            }
            // Must be set before UpdateDialogDisplay, which ends by calling ShowEmailSettings with
            // this index.
            currentSelectedEmailIndex = selectedEmailIndex;
            ((DevComponents.DotNetBar.ButtonItem)itemPanelEmails.Items[selectedEmailIndex]).Checked = true;
            // Fills the address panel, selects its first entry if any, and shows the chosen slot
            // in the panels.
            UpdateDialogDisplay(0);
        }

        /// <summary>
        /// Sets localized tooltips for the icon buttons; the second argument is the English text
        /// used when no translation is found.
        /// </summary>
        private void InitializeEmailEditorTooltip()
        {
            btnAddTo.Tooltip = xmlResourceManager.GetMLString("ADD_TO_TO_LIST_0", "Add to To list");
            btnRemoveTo.Tooltip = xmlResourceManager.GetMLString("DELETE_FROM_TO_LIST", "Delete from To list");
            btnAddCc.Tooltip = xmlResourceManager.GetMLString("ADD_TO_CC_LIST_0", "Add to Cc list");
            btnRemoveCc.Tooltip = xmlResourceManager.GetMLString("DELETE_FROM_CC_LIST", "Delete from Cc list");
            btnAddBcc.Tooltip = xmlResourceManager.GetMLString("ADD_TO_BCC_LIST_0", "Add to Bcc list");
            btnRemoveBcc.Tooltip = xmlResourceManager.GetMLString("DELETE_FROM_BCC_LIST", "Delete from Bcc list");
            btnGroupMenu.Tooltip = xmlResourceManager.GetMLString("EMAIL_NEW_1", "New E-mail Address");
            btnEmailAddressBook.Tooltip = xmlResourceManager.GetMLString("EMAIL_ADDRESS_BOOK_1", "Email Address Book");
            btnEdit.Tooltip = xmlResourceManager.GetMLString("EDIT_0", "Edit");
            btnDelete.Tooltip = xmlResourceManager.GetMLString("DELETE_0", "Delete");
        }

        /// <summary>
        /// The index argument is not used; the recipient is appended as a new button whose Tag is
        /// the recipient itself.
        /// </summary>
        private void UpdateEmailAddressBook(IEmailRecipient emailRecipient, int index)
        {
            AddButtonToItemPanel(itemPanelAddresses, emailRecipient, new EventHandler(buttonItem_Click));
        }

        /// <summary>
        /// Hides the Bcc row and gives its space to To and Cc. With offset 38, To grows from height
        /// 70 to 108; the Cc label, buttons and panel move down 38 (the panel from y 76 to 114);
        /// and Cc grows to 108, ending at y 222, where the hidden Bcc panel ended at 221.
        /// </summary>
        public void HideBCC()
        {
            int offset = 38;
            lblBcc.Visible = btnAddBcc.Visible = btnRemoveBcc.Visible = itemPanelEmailBcc.Visible = false;
            itemPanelEmailTo.Height += offset;
            labelX2.Location = new Point(labelX2.Location.X, (labelX2.Location.Y) + offset);
            btnAddCc.Location = new Point(btnAddCc.Location.X, (btnAddCc.Location.Y) + offset);
            btnRemoveCc.Location = new Point(btnRemoveCc.Location.X, (btnRemoveCc.Location.Y) + offset);
            itemPanelEmailCc.Location = new Point(itemPanelEmailCc.Location.X, (itemPanelEmailCc.Location.Y) + offset);
            itemPanelEmailCc.Height += offset;
        }

        /// <summary>
        /// The recipient comes from the Tag of the first selected address; without a selection
        /// nothing happens.
        /// </summary>
        private void btnAddTo_Click(object sender, EventArgs e)
        {
            if (!IsItemsSelectedInPanel(itemPanelAddresses))
                return;
            IEmailRecipient emailAddress;
            DevComponents.DotNetBar.ButtonItem buttonItem = GetSelectedBaseItemForPanel(out emailAddress, itemPanelAddresses);

            AddEmailTo(emailAddress);
        }

        private void btnRemoveTo_Click(object sender, EventArgs e)
        {
            RemoveFromToList();
        }

        private void btnAddCc_Click(object sender, EventArgs e)
        {
            if (!IsItemsSelectedInPanel(itemPanelAddresses))
                return;
            IEmailRecipient emailAddress;
            DevComponents.DotNetBar.ButtonItem buttonItem = GetSelectedBaseItemForPanel(out emailAddress, itemPanelAddresses);

            AddEmailCc(emailAddress);
        }

        private void btnRemoveCc_Click(object sender, EventArgs e)
        {
            RemoveFromCCList();
        }

        private void btnAddBcc_Click(object sender, EventArgs e)
        {
            if (!IsItemsSelectedInPanel(itemPanelAddresses))
                return;
            IEmailRecipient emailAddress;
            DevComponents.DotNetBar.ButtonItem buttonItem = GetSelectedBaseItemForPanel(out emailAddress, itemPanelAddresses);

            AddEmailBcc(emailAddress);
        }

        private void btnRemoveBcc_Click(object sender, EventArgs e)
        {
            RemoveFromBCCList();
        }

        /// <summary>
        /// The slot number comes from the Tag and the position from the list; they agree because
        /// buttons are added in slot order.
        /// </summary>
        private void btnDuplicate_Click(object sender, EventArgs e)
        {
            int currentEmail = Int32.Parse(itemPanelEmails.SelectedItems[0].Tag.ToString());
            int index = itemPanelEmails.Items.IndexOf(itemPanelEmails.SelectedItems[0]);
            // Stores the panels into the slot first, so the duplicate dialog copies the latest
            // recipients and subject.
            SaveEmailSettings(index);
            using (global::DialogManager.DuplicateEmail duplicateEmail = new global::DialogManager.DuplicateEmail(emails, currentEmail))
            {
                duplicateEmail.ShowDialog();
                // Stops the close that btnDuplicate's DialogResult.OK would cause once this
                // handler returns.
                canClose = false;
            }
            // Redraws the slot, because the duplicate dialog was given the same emails object.
            ShowEmailSettings(currentEmail);
        }

        /// <summary>
        /// Saves the shown slot, then runs the checks in order: total address book size, then per
        /// slot recipients, To/Cc/Bcc sizes, subject and body presence and sizes, then total
        /// contents size. The first failure shows a message, selects the failing slot and keeps the
        /// dialog open.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            int index = itemPanelEmails.Items.IndexOf(itemPanelEmails.SelectedItems[0]);
            SaveEmailSettings(index);
            // Maps each recipient name to its encoded length, so the To/Cc/Bcc checks can sum the
            // lengths per slot without encoding again.
            Dictionary<string, int> listOfEmailRecipients = new Dictionary<string, int>();
            // Used only to turn names of the third category into allocation names before their
            // number is parsed.
            ISymbolTable symbolTable = tagManager.GetSymbolTable(-1);

            listOfEmailRecipients.Clear();
            int totalRecipientSize = 0;
            List<int> emailAddressCategory = new List<int>();
            List<byte> registeredEmailAddressList = new List<byte>(); // convert string to bytes

            for (int i = 0; i < emailAddressBook.GetNumberOfEmailRecipients(); i++)
            {
                IEmailRecipient recipientDetails = emailAddressBook.GetEmailRecipient(i);
                int lengthOfTotalAddress = 0;

                // Each entry starts with a category byte: 0 for a direct address, 1 for GroupEmail, 2 for
                // anything else. Its counted length starts at 1 for that byte.
                if (recipientDetails.Category == EmailRecipientCategory.Direct) // email category
                {
                    registeredEmailAddressList.Add(0);
                    lengthOfTotalAddress += 1;
                }
                else if (recipientDetails.Category == EmailRecipientCategory.Group)
                {
                    registeredEmailAddressList.Add(1);
                    lengthOfTotalAddress += 1;

                    // A group adds its member count and one byte per member: the member's address
                    // book index plus 1. A group "g1" with two members counts 1 + 1 + 2 + 2 + 1 =
                    // 7.
                    int recipientCount = recipientDetails.GetNumberOfRecipients();
                    registeredEmailAddressList.Add((byte)(recipientCount));
                    lengthOfTotalAddress += 1;

                    for (int j = 0; j < recipientCount; j++)
                    {
                        registeredEmailAddressList.Add((byte)(emailAddressBook.GetEmailRecipientIndex(recipientDetails.GetRecipient(j)) + 1));
                    }
                    lengthOfTotalAddress += (recipientCount);
                }
                else
                {
                    registeredEmailAddressList.Add(2);
                    lengthOfTotalAddress += 1;
                }

                if (recipientDetails.Category == EmailRecipientCategory.Direct ||
                    recipientDetails.Category == EmailRecipientCategory.Group)
                {
                    // The name is written as UTF-8 with a 0x00 terminator, and the terminator is
                    // included in the count. At most 255 name bytes are counted toward the limits.
                    // Example: a direct address named "abc" counts 1 + 3 + 1 = 5.
                    int byteSize = Encoding.UTF8.GetByteCount(recipientDetails.Name);
                    if (byteSize > 255)
                    {
                        byteSize = 255;
                    }
                    byte[] recipientNameList = Encoding.UTF8.GetBytes(recipientDetails.Name);
                    registeredEmailAddressList.AddRange(recipientNameList);
                    registeredEmailAddressList.Add(0x00);
                    lengthOfTotalAddress += (byteSize + 1);
                }
                else
                {
                    string recipientName = recipientDetails.Name;
                    // If the symbol table knows the name, its allocation name replaces it; an
                    // empty result keeps the name as entered.
                    string actualName = symbolTable.GetAllocationNumber(recipientDetails.Name);
                    if (actualName != string.Empty)
                    {
                        recipientName = actualName;
                    }
                    // Drops the first character and parses the rest as an unsigned number stored
                    // in 4 bytes. "X12" becomes 12, so this entry counts 1 + 4 = 5.
                    byte[] reciptentAddress = BitConverter.GetBytes(UInt32.Parse(recipientName.Substring(1, recipientName.Length - 1)));
                    registeredEmailAddressList.AddRange(reciptentAddress);
                    lengthOfTotalAddress += 4;
                }

                // Keyed by Name, which is how the To/Cc/Bcc size checks find each recipient's
                // length.
                listOfEmailRecipients.Add(recipientDetails.Name, lengthOfTotalAddress);
                totalRecipientSize += lengthOfTotalAddress;
            }

            bool isErrorFound = false;
            string errorMessageToShow = string.Empty;
            string errorMessage = string.Empty;

            // When this limit fails, emailCount stays 0, so slot 1 is selected when the message
            // appears.
            if (totalRecipientSize > 64000)
            {
                isErrorFound = true;
                errorMessageToShow = xmlResourceManager.GetMLString("ERR_MSG_TOTAL_SIZE_REGISTERED_EMAIL_ADDRESS_0");
                errorMessage = xmlResourceManager.GetMLString("IDS_WINDLDR", "WindLDR");
                canClose = false;
            }

            int emailCount = 0;
            int totalEmailSize = 0;
            if (!isErrorFound)
            {
                ///according to decoding encoding
                encodeString = ladder.GetPlc().GetFunctionAreaSettings().EmailCharacterSetString;
                encoding = Encoding.GetEncoding(encodeString);

                maxEmailBodySize = 0;
                // Body limit in bytes: 4096 for the FC6A type, 2048 for the iso-2022-jp and IBM437
                // charsets, and 1532 for the rest.
                if (WindLDR.Globals.Functions.GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
                {
                    maxEmailBodySize = 4096; // FC6A
                }
                else if (encodeString.Equals("iso-2022-jp") || encodeString.Equals("IBM437"))
                    maxEmailBodySize = 2048;
                else
                    maxEmailBodySize = 1532;

                // Walks slots 0 through 254. A failing slot breaks the loop with emailCount still
                // at its zero-based index.
                while (emailCount < 255)
                {
                    IEmail currentEmailSettings = emails.EmailList[emailCount];

                    bool isToAddressListEmpty = (currentEmailSettings.ListToEmailAddress.Count == 0);
                    bool isCCAddressListEmpty = (currentEmailSettings.ListCcEmailAddress.Count == 0);
                    bool isBccAddressListEmpty = (currentEmailSettings.ListBccEmailAddress.Count == 0);

                    bool isCurrentSubjectEmpty = currentEmailSettings.Subject.Length.Equals(0);
                    bool isCurrentBodyEmpty = currentEmailSettings.Body.Length.Equals(0);

                    int editorSubSize = 0;
                    int editorBodySize = 0;
                    int editorToSize = 0;
                    int editorCCSize = 0;
                    int editorBCCSize = 0;

                    // Each slot reached without an attachment gets a fresh attachment object,
                    // including empty slots, before any check.
                    if (!currentEmailSettings.IsEmailHasAttachment)
                    {
                        currentEmailSettings.EmailAttachment = new global::CommonClasses.DataClasses.PLCs.FunctionAreaSettings.EmailAttachments();
                    }

                    // A slot with no recipients, subject or body is skipped and adds nothing to
                    // totalEmailSize.
                    if (!(isToAddressListEmpty && isCCAddressListEmpty && isBccAddressListEmpty && isCurrentSubjectEmpty && isCurrentBodyEmpty))
                    {
                        // A slot with a subject or body but no recipient in any list fails at
                        // once, and the To panel gets focus.
                        if ((isToAddressListEmpty && isCCAddressListEmpty && isBccAddressListEmpty))
                        {
                            isErrorFound = true;
                            errorMessageToShow = xmlResourceManager.GetMLString("EMAIL_ERROR_NO_RECIPIENTS");
                            errorMessage = this.Text;
                            itemPanelEmailTo.Focus();
                            break;
                        }
                        else if (!(isToAddressListEmpty && isCCAddressListEmpty && isBccAddressListEmpty))
                        {
                            // addr total bytes cannot cross 512 single Email
                            isErrorFound = ((!(isToAddressListEmpty)) && ToSizeExceedsLimit(currentEmailSettings, listOfEmailRecipients, out editorToSize));
                            {
                                if (isErrorFound)
                                {
                                    itemPanelEmailTo.Focus();
                                    errorMessageToShow = xmlResourceManager.GetMLString("EMAIL_TO_ERROR", "The total length of e-mail addresses configured in 'To' exceeds the maximum.");
                                    errorMessage = this.Text;
                                    break;
                                }
                            }
                            isErrorFound = ((!(isCCAddressListEmpty)) && CcSizeExceedsLimit(currentEmailSettings, listOfEmailRecipients, out editorCCSize));
                            if (isErrorFound)
                            {
                                itemPanelEmailCc.Focus();
                                errorMessageToShow = xmlResourceManager.GetMLString("EMAIL_CC_ERROR", "The total length of e-mail addresses configured in 'Cc' exceeds the maximum.");
                                errorMessage = this.Text;
                                break;
                            }
                            isErrorFound = ((!(isBccAddressListEmpty)) && BccSizeExceedsLimit(currentEmailSettings, listOfEmailRecipients, out editorBCCSize));
                            if (isErrorFound)
                            {
                                itemPanelEmailBcc.Focus();
                                errorMessageToShow = xmlResourceManager.GetMLString("EMAIL_BCC_ERROR", "The total length of e-mail addresses configured in 'Bcc' exceeds the maximum.");
                                errorMessage = this.Text;
                                break;
                            }
                        }

                        if (!isErrorFound)
                        {
                            // Both texts are required once any recipient exists. If both are
                            // empty, body focus is set first and subject focus last, so the
                            // subject box ends up focused.
                            if ((isCurrentSubjectEmpty) || (isCurrentBodyEmpty))
                            {
                                isErrorFound = true;
                                errorMessageToShow = xmlResourceManager.GetMLString("EMAIL_SUBJECT_BODY_ERROR", "Enter the subject and body texts.");
                                errorMessage = this.Text;
                                if (isCurrentBodyEmpty)
                                    embededDREditor.SetEmailBodyTextFocus();
                                if (isCurrentSubjectEmpty)
                                    txtSubject.Focus();
                                break;
                            }
                            else
                            {
                                if ((!isCurrentSubjectEmpty) && (!isCurrentBodyEmpty))
                                {
                                    // Subject and body limits are tested only after both texts are
                                    // known to be present.
                                    isErrorFound = ((!isCurrentSubjectEmpty) && SubjectSizeExceedsLimit(currentEmailSettings, out editorSubSize));
                                    if (isErrorFound)
                                    {
                                        txtSubject.Focus();
                                        errorMessageToShow = xmlResourceManager.GetMLString("EMAIL_SUBJECT_ERROR", "The entered 'Subject' exceeds the maximum length.");
                                        errorMessage = this.Text;
                                        break;
                                    }

                                    isErrorFound = ((!isCurrentBodyEmpty) && BodySizeExceedsLimit(currentEmailSettings, out editorBodySize));
                                    if (isErrorFound)
                                    {
                                        embededDREditor.SetEmailBodyTextFocus();
                                        errorMessageToShow = xmlResourceManager.GetMLString("EMAIL_BODY_ERROR", "The entered 'Body' exceeds the maximum length.");
                                        errorMessage = this.Text;
                                        break;
                                    }
                                }
                            }
                        }
                        ///total email contents registered
                        totalEmailSize += (editorSubSize + editorBodySize + editorToSize + editorCCSize + editorBCCSize);
                    }

                    emailCount++;
                }
            }

            // Checked after the loop, so emailCount is 255 here and the selection number 256 is
            // ignored by SelectEmailEditButton when fewer buttons exist.
            if ((!isErrorFound) && (totalEmailSize > 250000))
            {
                isErrorFound = true;
                errorMessageToShow = xmlResourceManager.GetMLString("ERR_MSG_TOTAL_SIZE_EMAIL_CONTENTS_0");
                errorMessage = xmlResourceManager.GetMLString("IDS_WINDLDR", "WindLDR");
                canClose = false;

            }

            // Converts the zero-based failing slot to the 1-based number that
            // SelectEmailEditButton expects; a failure at slot index 4 selects button 5.
            int selectedEmailEditorNumber = emailCount + 1;
            if (isErrorFound)
            {
                SelectEmailEditButton = selectedEmailEditorNumber;
                MessageBox.Show(errorMessageToShow, errorMessage, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Set again for every failure path, so FormClosing cancels the close that btnOk's
                // DialogResult.OK causes.
                canClose = false;
            }

            // Reached with canClose true only when no check failed; the edited copies replace the
            // ladder's objects before the form closes.
            if (canClose)
            {
                ladder.EmailAddressBook = emailAddressBook;
                ladder.Emails = emails;
                ladder.SetIsModifiedForEmailRelatedInstructions();

                Close();
            }
        }

        /// <summary>
        /// Returns the 1-based number of the selected slot from its Tag, or 0 when no slot button
        /// is selected.
        /// </summary>
        public int SelectedEmailEditorNumber
        {
            get
            {
                if (itemPanelEmails.SelectedItems.Count > 0)
                    return (Int32.Parse(((DevComponents.DotNetBar.ButtonItem)itemPanelEmails.SelectedItems[0]).Tag.ToString()) + 1);
                return 0;
            }
        }

        /// <summary>
        /// Takes a 1-based slot number and selects that button as if it were clicked, then scrolls
        /// it into view. Values larger than the button count are ignored.
        /// </summary>
        public int SelectEmailEditButton
        {
            set
            {
                if (itemPanelEmails.Items.Count >= value)
                {
                    buttonEmail_Click(itemPanelEmails.Items[value - 1], null);
                    if (itemPanelEmails.SelectedItems.Count > 0)
                        itemPanelEmails.EnsureVisible(itemPanelEmails.SelectedItems[0]);
                }
            }
        }

        #region Modified Codes Region
        /// <summary>
        /// A cancelled close clears the flag, so the next attempt proceeds. Position and size are
        /// written in every closing event, including cancelled ones.
        /// </summary>
        private void EmailAddressNewDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            e.Cancel = !canClose;
            canClose = true;

            int[] st = { Location.X, Location.Y, Size.Width, Size.Height };
            GlobalFunctions.WriteDialogStateToIniFile("Display", "EmailEditorDialogState", st);
        }

        private void EmailAddressNewDialog_HelpButtonClicked(object sender, CancelEventArgs e)
        {
            ShowHelp();
        }

        /// <summary>
        /// F1 opens the same help as the title bar button and is consumed, so it goes no further.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.F1)
            {
                EmailAddressNewDialog_HelpButtonClicked(null, null);
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Makes each address panel behave as single selection. A click on the already selected
        /// item does nothing; otherwise the selected items take the sender's unchecked state and
        /// the sender is flipped to checked.
        /// </summary>
        private void buttonItem_Click(object sender, EventArgs e)
        {
            if (((DevComponents.DotNetBar.ItemPanel)((DevComponents.DotNetBar.ButtonItem)sender).Parent.ContainerControl).SelectedItems.Count > 0)
                if (((DevComponents.DotNetBar.ItemPanel)((DevComponents.DotNetBar.ButtonItem)sender).Parent.ContainerControl).SelectedItems[0] == (DevComponents.DotNetBar.BaseItem)sender)
                    return;

            foreach (DevComponents.DotNetBar.ButtonItem item in ((DevComponents.DotNetBar.ItemPanel)((DevComponents.DotNetBar.ButtonItem)sender).Parent.ContainerControl).SelectedItems)
                item.Checked = ((DevComponents.DotNetBar.ButtonItem)sender).Checked;
            ((DevComponents.DotNetBar.ButtonItem)sender).Checked = !((DevComponents.DotNetBar.ButtonItem)sender).Checked;
        }

        /// <summary>
        /// Switching slots stores the leaving slot (read from the selected button's Tag) before the
        /// new one is shown. Clicking the already selected slot returns at once, which
        /// SelectEmailEditButton relies on during Load.
        /// </summary>
        private void buttonEmail_Click(object sender, EventArgs e)
        {
            if (((DevComponents.DotNetBar.ItemPanel)((DevComponents.DotNetBar.ButtonItem)sender).Parent.ContainerControl).SelectedItems.Count > 0)
            {
                DevComponents.DotNetBar.ButtonItem item1 = (DevComponents.DotNetBar.ButtonItem)((DevComponents.DotNetBar.ItemPanel)((DevComponents.DotNetBar.ButtonItem)sender).Parent.ContainerControl).SelectedItems[0];
                if (item1 == (DevComponents.DotNetBar.BaseItem)sender)
                    return;

                SaveEmailSettings(Int32.Parse(item1.Tag.ToString()));
            }

            foreach (DevComponents.DotNetBar.ButtonItem itm in ((DevComponents.DotNetBar.ItemPanel)((DevComponents.DotNetBar.ButtonItem)sender).Parent.ContainerControl).SelectedItems)
                itm.Checked = ((DevComponents.DotNetBar.ButtonItem)sender).Checked;
            // Refills the panels, subject and body editor from the clicked slot's Tag index.
            ShowEmailSettings(Int32.Parse(((DevComponents.DotNetBar.ButtonItem)sender).Tag.ToString()));

            try
            {
                DevComponents.DotNetBar.ButtonItem item = (DevComponents.DotNetBar.ButtonItem)
                    itemPanelEmails.Items[Int32.Parse(((DevComponents.DotNetBar.ButtonItem)sender).Tag.ToString())];
                item.Checked = true;
                // Tracked here so later redraws after address book edits show this slot. The empty
                // catch ignores a failing lookup.
                currentSelectedEmailIndex = Int32.Parse(item.Tag.ToString());
            }
            catch { } // (If already checked)

            // Add and Remove enable states depend on the new slot's list sizes, so they are
            // recomputed after the panels are refilled.
            UpdateAddRemoveButtons(itemPanelAddresses, itemPanelEmailTo, btnAddTo, btnRemoveTo);
            UpdateAddRemoveButtons(itemPanelAddresses, itemPanelEmailCc, btnAddCc, btnRemoveCc);
            UpdateAddRemoveButtons(itemPanelAddresses, itemPanelEmailBcc, btnAddBcc, btnRemoveBcc);

        }

        /// <summary>
        /// The group dialog works on the working address book; a null result means nothing is
        /// inserted.
        /// </summary>
        private void btnNewGroup_Click(object sender, EventArgs e)
        {
            using (EmailAddressNewGroupDialog groupdialog = new EmailAddressNewGroupDialog(emailAddressBook, tagManager))
            {
                WindLDR.CommonInterfaces.IEmailRecipient newGroup = groupdialog.New();
                if (newGroup != null)
                    InsertNewEntry(newGroup);
            }
        }

        /// <summary>
        /// Stores the current slot first, because the address book dialog receives the emails
        /// object and may change recipients in it.
        /// </summary>
        private void btnEmailAddressBook_Click(object sender, EventArgs e)
        {
            int index = itemPanelEmails.Items.IndexOf(itemPanelEmails.SelectedItems[0]);
            SaveEmailSettings(index);
            using (EmailAddressBookDialog emailAddressDialog = new EmailAddressBookDialog(emailAddressBook, emails, tagManager))
            {
                emailAddressDialog.OnOkButtonClick += new EventHandler<AddressBookEvent>(emailAddressDialog_OnOkButtonClick);
                emailAddressDialog.ShowDialog();
            }
            // New stays disabled once the book holds 255 entries, and Edit and Delete follow
            // whether any address buttons exist.
            UpdateEmailAddressButtons();
        }

        /// <summary>
        /// Adopts the objects the address book dialog returns, then redraws the address panel with
        /// the entry that dialog had selected.
        /// </summary>
        void emailAddressDialog_OnOkButtonClick(object sender, AddressBookEvent e)
        {
            this.emailAddressBook = e.addressBook;
            this.emails = e.emails;

            UpdateDialogDisplay(e.selectedItemIndex);
        }

        private void EmailEditorDialog_Shown(object sender, EventArgs e)
        {
            this.btnOk.Focus();
        }

        /// <summary>
        /// Rebuilds the address panel from the book. selectedItemIndex must be a valid position
        /// whenever the book is not empty, because that button is checked directly.
        /// </summary>
        private void UpdateDialogDisplay(int selectedItemIndex)
        {
            itemPanelAddresses.Items.Clear();

            for (int i = 0; i < emailAddressBook.GetNumberOfEmailRecipients(); i++)
            {
                UpdateEmailAddressBook(emailAddressBook.GetEmailRecipient(i), i);
            }

            if (emailAddressBook.GetNumberOfEmailRecipients() > 0)
            {
                ((DevComponents.DotNetBar.ButtonItem)itemPanelAddresses.Items[selectedItemIndex]).Checked = true;
                this.EnableEditDeleteButton(true);
            }
            else
            {
                this.EnableEditDeleteButton(false);
            }

            itemPanelAddresses.Refresh();
            // Redraws the current slot after the rebuild, so recipient buttons use the new
            // recipient objects as their Tags.
            ShowEmailSettings(currentSelectedEmailIndex);
            UpdateAddRemoveButtons(itemPanelAddresses, itemPanelEmailTo, btnAddTo, btnRemoveTo);
            UpdateAddRemoveButtons(itemPanelAddresses, itemPanelEmailCc, btnAddCc, btnRemoveCc);
            UpdateAddRemoveButtons(itemPanelAddresses, itemPanelEmailBcc, btnAddBcc, btnRemoveBcc);
        }

        private void EnableEditDeleteButton(Boolean bValue)
        {
            btnEdit.Enabled = bValue;
            btnDelete.Enabled = bValue;
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            this.EditEmailAddress(itemPanelAddresses);
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            using (EmailAddressNewDialog newdialog = new EmailAddressNewDialog(emailAddressBook, tagManager))
            {
                WindLDR.CommonInterfaces.IEmailRecipient newEmail = newdialog.New();
                if (newEmail != null)
                    InsertNewEntry(newEmail);
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            DeleteEmailAddress();
        }

        /// <summary>
        /// Edits only when the reported point lies in the selected item's rectangle converted to
        /// screen coordinates, so a double click on empty space does nothing.
        /// </summary>
        private void itemPanelAddresses_ItemDoubleClick(object sender, MouseEventArgs e)
        {
            if (itemPanelAddresses.SelectedItems != null &&
                            itemPanelAddresses.SelectedItems.Count > 0)
            {
                if (itemPanelAddresses.RectangleToScreen(itemPanelAddresses.SelectedItems[0].DisplayRectangle).Contains(
                    new Point(e.X, e.Y)))
                {
                    EditEmailAddress(itemPanelAddresses);
                }
            }
        }

        private void itemPanelEmailCc_ItemDoubleClick(object sender, MouseEventArgs e)
        {
            if (itemPanelEmailCc.SelectedItems != null &&
                          itemPanelEmailCc.SelectedItems.Count > 0)
            {
                if (itemPanelEmailCc.RectangleToScreen(itemPanelEmailCc.SelectedItems[0].DisplayRectangle).Contains(
                        new Point(e.X, e.Y)))
                {
                    EditEmailAddress(itemPanelEmailCc);
                }
            }
        }

        private void itemPanelEmailBcc_ItemDoubleClick(object sender, MouseEventArgs e)
        {
            if (itemPanelEmailBcc.SelectedItems != null &&
                          itemPanelEmailBcc.SelectedItems.Count > 0)
            {
                if (itemPanelEmailBcc.RectangleToScreen(itemPanelEmailBcc.SelectedItems[0].DisplayRectangle).Contains(
                        new Point(e.X, e.Y)))
                {
                    EditEmailAddress(itemPanelEmailBcc);
                }
            }
        }

        private void itemPanelEmailTo_ItemDoubleClick(object sender, MouseEventArgs e)
        {
            if (itemPanelEmailTo.SelectedItems != null &&
                          itemPanelEmailTo.SelectedItems.Count > 0)
            {
                if (itemPanelEmailTo.RectangleToScreen(itemPanelEmailTo.SelectedItems[0].DisplayRectangle).Contains(
                        new Point(e.X, e.Y)))
                {
                    EditEmailAddress(itemPanelEmailTo);
                }
            }
        }

        /// <summary>
        /// Delete in the address panel removes the address from the book; in the To, Cc and Bcc
        /// panels it only removes the recipient from the current slot.
        /// </summary>
        private void itemPanelAddresses_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Delete)
            {
                DeleteEmailAddress();
            }
        }

        private void itemPanelEmailCc_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Delete)
            {
                RemoveFromCCList();
            }
        }

        private void itemPanelEmailBcc_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Delete)
            {
                RemoveFromBCCList();
            }
        }

        private void itemPanelEmailTo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Delete)
            {
                RemoveFromToList();
            }
        }

        /// <summary>
        /// The slot chosen in the constructor is already checked, so SelectEmailEditButton only
        /// scrolls it into view. The saved bounds are applied when exactly four values come back,
        /// and the form is centred when the saved position is not valid.
        /// </summary>
        private void EmailEditorDialog_Load(object sender, EventArgs e)
        {
            int index = 0;
            Int32.TryParse(((DevComponents.DotNetBar.ButtonItem)itemPanelEmails.SelectedItems[0]).Tag.ToString(), out index);
            this.SelectEmailEditButton = index + 1;
            int[] st = GlobalFunctions.ReadDialogStateFromIniFile("Display", "EmailEditorDialogState");
            if (st != null)
            {
                if (st.Length == 4)
                {
                    Size = new Size(st[2], st[3]);
                    Location = new Point(st[0], st[1]);
                }
            }

            if (!GlobalFunctions.IsValidDialogPosition(Location))
                CenterToScreen();
        }

        /// <summary>
        /// Selects the first address whose text starts with the typed text; an empty box or no
        /// match leaves the selection as it is.
        /// </summary>
        private void txtFindEmail_TextChanged(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(txtFindEmail.Text))
            {
                foreach (DevComponents.DotNetBar.ButtonItem btn in itemPanelAddresses.Items)
                    if (btn.Text.StartsWith(txtFindEmail.Text))
                    {
                        if (itemPanelAddresses.SelectedItems.Count > 0)
                            ((DevComponents.DotNetBar.ButtonItem)itemPanelAddresses.SelectedItems[0]).Checked = false;
                        btn.Checked = true;
                        itemPanelAddresses.EnsureVisible(btn);
                        break;
                    }
            }

        }

        /// <summary>
        /// Ctrl+Backspace is handed to the shared text box helper; other keys keep their default
        /// handling.
        /// </summary>
        private void txtBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Back && e.Modifiers == Keys.Control)
            {
                HelperFunctions.HandleKeyDownForTextBox((TextBoxX)sender, e);
            }
        }
        #endregion

        #region My Functions
        /// <summary>
        /// Disables New at 255 address book entries, and enables Edit and Delete only when the
        /// address panel has buttons.
        /// </summary>
        private void UpdateEmailAddressButtons()
        {
            btnGroupMenu.Enabled = (emailAddressBook.GetNumberOfEmailRecipients() < 255);

            if (itemPanelAddresses.Items.Count > 0)
            {
                this.EnableEditDeleteButton(true);
            }
            else
            {
                this.EnableEditDeleteButton(false);
            }
        }

        /// <summary>
        /// Adds to the working book first, then clears the current selection so the new button
        /// becomes the only checked one.
        /// </summary>
        private void InsertNewEntry(IEmailRecipient newEmailRecipient)
        {
            string strAddressName = newEmailRecipient.Name;
            string strComment = newEmailRecipient.Comment;

            emailAddressBook.AddEmailRecipient(newEmailRecipient);

            if (itemPanelAddresses.Items.Count > 0)
                foreach (DevComponents.DotNetBar.BaseItem item in itemPanelAddresses.SelectedItems)
                    ((DevComponents.DotNetBar.ButtonItem)item).Checked = false;

            // The new button's Name is the recipient name, so the lookup by name below finds it
            // and checks it.
            AddButtonToItemPanel(itemPanelAddresses, newEmailRecipient, new EventHandler(buttonItem_Click));
            ((DevComponents.DotNetBar.ButtonItem)itemPanelAddresses.Items[newEmailRecipient.Name]).Checked = true;
            UpdateAddRemoveButtons(itemPanelAddresses, itemPanelEmailTo, btnAddTo, btnRemoveTo);
            UpdateAddRemoveButtons(itemPanelAddresses, itemPanelEmailCc, btnAddCc, btnRemoveCc);
            UpdateAddRemoveButtons(itemPanelAddresses, itemPanelEmailBcc, btnAddBcc, btnRemoveBcc);
            UpdateEmailAddressButtons();
            itemPanelAddresses.Refresh();
        }

        /// <summary>
        /// Keeps the edited recipient at the same book index, so group member indexes and list
        /// positions stay in place.
        /// </summary>
        private void ReplaceEntry(int indexOfrecipientInAddressBook, IEmailRecipient recipient)
        {
            emailAddressBook.ReplaceEmailRecipient(indexOfrecipientInAddressBook, recipient);
        }

        private bool IsDataRegisterWithTypeFormat(string stringToCheck)
        {
            return GlobalFunctions.IsValidataRegisterWithTypePattern(stringToCheck);
        }

        /// <summary>
        /// Stores the index as a string in Tag, while the recipient overload below stores the
        /// recipient object.
        /// </summary>
        private void AddButtonToItemPanel(DevComponents.DotNetBar.ItemPanel panel,
            string name, string text, string tooltip, int index, EventHandler eventhandler)
        {
            DevComponents.DotNetBar.ButtonItem btnItem = new DevComponents.DotNetBar.ButtonItem(name, text);
            btnItem.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            btnItem.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            btnItem.Tooltip = tooltip;
            btnItem.Tag = index.ToString();
            btnItem.Click += new EventHandler(eventhandler);
            panel.Items.Add(btnItem);
        }

        /// <summary>
        /// The recipient name is both the button Name and its text, and the recipient goes in Tag;
        /// existence checks, removal and the Add buttons read it back from there.
        /// </summary>
        private void AddButtonToItemPanel(DevComponents.DotNetBar.ItemPanel panel, IEmailRecipient email, EventHandler eventhandler)
        {
            DevComponents.DotNetBar.ButtonItem btnItem = new DevComponents.DotNetBar.ButtonItem(email.Name, email.Name);
            btnItem.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            btnItem.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            btnItem.Tooltip = email.Comment;
            btnItem.Tag = email;
            btnItem.Click += new EventHandler(eventhandler);
            panel.Items.Add(btnItem);
        }

        /// <summary>
        /// Resolves the slot from the selected button's position in itemPanelEmails, so exactly one
        /// slot button must be selected or indexing fails.
        /// </summary>
        public IEmail GetCurrentSelectedEmail()
        {
            int selectedEmailEditorIndex = itemPanelEmails.Items.IndexOf(itemPanelEmails.SelectedItems[0]);
            return emails.EmailList[selectedEmailEditorIndex];
        }

        /// <summary>
        /// Adds only while an address is selected and no To button has the same name; the new
        /// recipient goes into the panel and the current slot, and the first To item is checked.
        /// </summary>
        private void AddEmailTo(IEmailRecipient toEmailAddress)
        {
            if (itemPanelAddresses.SelectedItems.Count > 0)
            {
                if (!EmailAddressExistInToList(toEmailAddress))
                {
                    AddButtonToItemPanel(itemPanelEmailTo, toEmailAddress, new EventHandler(buttonItem_Click));
                    ((DevComponents.DotNetBar.ButtonItem)itemPanelEmailTo.Items[0]).Checked = true;
                    GetCurrentSelectedEmail().AddToRecipient(toEmailAddress);
                    this.UpdateAddRemoveButtons(itemPanelAddresses, itemPanelEmailTo, btnAddTo, btnRemoveTo);
                    itemPanelEmailTo.Refresh();
                }
            }
        }

        /// <summary>
        /// Matches by Name against the To panel's Tags, so two book entries with the same name
        /// count as one recipient.
        /// </summary>
        private bool EmailAddressExistInToList(IEmailRecipient toEmailAddress)
        {
            IEmail current = GetCurrentSelectedEmail();
            foreach (DevComponents.DotNetBar.BaseItem item in itemPanelEmailTo.Items)
            {
                if (((IEmailRecipient)item.Tag).Name == toEmailAddress.Name)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Same name match as above, also returning the matching panel item.
        /// </summary>
        private bool EmailAddressExistInToList(IEmailRecipient toEmailAddress, out DevComponents.DotNetBar.BaseItem baseItem)
        {
            IEmail current = GetCurrentSelectedEmail();
            baseItem = null;
            foreach (DevComponents.DotNetBar.BaseItem item in itemPanelEmailTo.Items)
            {
                if (((IEmailRecipient)item.Tag).Name == toEmailAddress.Name)
                {
                    baseItem = item;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Same flow as AddEmailTo, for the Cc panel and the slot's Cc list.
        /// </summary>
        private void AddEmailCc(IEmailRecipient ccEmailAddress)
        {
            if (itemPanelAddresses.SelectedItems.Count > 0)
            {
                if (!EmailAddressExistInCcList(ccEmailAddress))
                {
                    AddButtonToItemPanel(itemPanelEmailCc, ccEmailAddress, new EventHandler(buttonItem_Click));
                    ((DevComponents.DotNetBar.ButtonItem)itemPanelEmailCc.Items[0]).Checked = true;
                    GetCurrentSelectedEmail().AddCcRecipient(ccEmailAddress);
                    itemPanelEmailCc.Refresh();
                    UpdateAddRemoveButtons(itemPanelAddresses, itemPanelEmailCc, btnAddCc, btnRemoveCc);
                }
            }
        }

        private bool EmailAddressExistInCcList(IEmailRecipient ccEmailAddress)
        {
            IEmail current = GetCurrentSelectedEmail();
            foreach (DevComponents.DotNetBar.BaseItem item in itemPanelEmailCc.Items)
            {
                if (((IEmailRecipient)item.Tag).Name == ccEmailAddress.Name)
                {
                    return true;
                }
            }
            return false;
        }

        private bool EmailAddressExistInCcList(IEmailRecipient toEmailAddress, out DevComponents.DotNetBar.BaseItem baseItem)
        {
            IEmail current = GetCurrentSelectedEmail();
            baseItem = null;
            foreach (DevComponents.DotNetBar.BaseItem item in itemPanelEmailCc.Items)
            {
                if (((IEmailRecipient)item.Tag).Name == toEmailAddress.Name)
                {
                    baseItem = item;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Same flow as AddEmailTo, for the Bcc panel and the slot's Bcc list.
        /// </summary>
        private void AddEmailBcc(IEmailRecipient bccEmailAddress)
        {
            if (itemPanelAddresses.SelectedItems.Count > 0)
            {
                if (!EmailAddressExistInBccList(bccEmailAddress))
                {
                    AddButtonToItemPanel(itemPanelEmailBcc, bccEmailAddress, new EventHandler(buttonItem_Click));
                    ((DevComponents.DotNetBar.ButtonItem)itemPanelEmailBcc.Items[0]).Checked = true;
                    GetCurrentSelectedEmail().AddBccRecipient(bccEmailAddress);
                    UpdateAddRemoveButtons(itemPanelAddresses, itemPanelEmailBcc, btnAddBcc, btnRemoveBcc);
                    itemPanelEmailBcc.Refresh();
                }
            }
        }

        private bool EmailAddressExistInBccList(IEmailRecipient bccEmailAddress)
        {
            IEmail current = GetCurrentSelectedEmail();
            foreach (DevComponents.DotNetBar.BaseItem item in itemPanelEmailBcc.Items)
            {
                if (((IEmailRecipient)item.Tag).Name == bccEmailAddress.Name)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Removes only the address button; DeleteEmailAddress has already removed the entry from
        /// the book. The neighbouring entry is then selected.
        /// </summary>
        private void RemoveEmailFormEmailAddress(DevComponents.DotNetBar.BaseItem item)
        {
            if (!IsItemsSelectedInPanel(itemPanelAddresses))
                return;

            int selectedEmailRecipientIndex = itemPanelAddresses.Items.IndexOf(item);
            itemPanelAddresses.Items.Remove(item);
            itemPanelAddresses.Refresh();
            AdjustSelectedIndex(itemPanelAddresses, selectedEmailRecipientIndex);

            UpdateAddRemoveButtons(itemPanelAddresses, itemPanelEmailTo, btnAddTo, btnRemoveTo);
            UpdateAddRemoveButtons(itemPanelAddresses, itemPanelEmailCc, btnAddCc, btnRemoveCc);
            UpdateAddRemoveButtons(itemPanelAddresses, itemPanelEmailBcc, btnAddBcc, btnRemoveBcc);
            itemPanelAddresses.RecalcLayout();
        }

        /// <summary>
        /// Removes the recipient from the current slot and the To panel, then selects the neighbour
        /// at the same position.
        /// </summary>
        private void RemoveEmailTo(IEmailRecipient toEmail, DevComponents.DotNetBar.BaseItem item)
        {
            GetCurrentSelectedEmail().RemoveToRecipient(toEmail);
            int selectedEmailRecipientIndex = itemPanelEmailTo.Items.IndexOf(item);
            itemPanelEmailTo.Items.Remove(item);
            AdjustSelectedIndex(itemPanelEmailTo, selectedEmailRecipientIndex);
            UpdateAddRemoveButtons(itemPanelAddresses, itemPanelEmailTo, btnAddTo, btnRemoveTo);
            itemPanelEmailTo.Refresh();
        }

        private void RemoveEmailCc(IEmailRecipient ccEmail, DevComponents.DotNetBar.BaseItem item)
        {
            GetCurrentSelectedEmail().RemoveCcRecipient(ccEmail);
            int selectedEmailRecipientIndex = itemPanelEmailCc.Items.IndexOf(item);
            itemPanelEmailCc.Items.Remove(item);
            AdjustSelectedIndex(itemPanelEmailCc, selectedEmailRecipientIndex);
            UpdateAddRemoveButtons(itemPanelAddresses, itemPanelEmailCc, btnAddCc, btnRemoveCc);
            itemPanelEmailCc.Refresh();
        }

        private void RemoveEmailBcc(IEmailRecipient bccEmail, DevComponents.DotNetBar.BaseItem item)
        {
            GetCurrentSelectedEmail().RemoveBccRecipient(bccEmail);
            int selectedEmailRecipientIndex = itemPanelEmailBcc.Items.IndexOf(item);
            itemPanelEmailBcc.Items.Remove(item);
            AdjustSelectedIndex(itemPanelEmailBcc, selectedEmailRecipientIndex);
            UpdateAddRemoveButtons(itemPanelAddresses, itemPanelEmailBcc, btnAddBcc, btnRemoveBcc);
            itemPanelEmailBcc.Refresh();
        }

        /// <summary>
        /// True when the panel has at least one selected item; a null collection counts as none.
        /// </summary>
        private bool IsItemsSelectedInPanel(DevComponents.DotNetBar.ItemPanel itemPanel)
        {
            if (itemPanel.SelectedItems != null && itemPanel.SelectedItems.Count > 0)
                return true;
            return false;
        }

        /// <summary>
        /// Returns the first selected button of the panel and its Tag as a recipient; callers check
        /// IsItemsSelectedInPanel first.
        /// </summary>
        private DevComponents.DotNetBar.ButtonItem GetSelectedBaseItemForPanel(out IEmailRecipient emailAddress, DevComponents.DotNetBar.ItemPanel itemPanel)
        {
            DevComponents.DotNetBar.ButtonItem buttonItem = ((DevComponents.DotNetBar.ButtonItem)itemPanel.SelectedItems[0]);
            emailAddress = (IEmailRecipient)buttonItem.Tag;
            return buttonItem;
        }

        private DevComponents.DotNetBar.ButtonItem GetSelectedBaseItemForPanel(DevComponents.DotNetBar.ItemPanel itemPanel)
        {
            DevComponents.DotNetBar.ButtonItem buttonItem = ((DevComponents.DotNetBar.ButtonItem)itemPanel.SelectedItems[0]);
            return buttonItem;
        }

        /// <summary>
        /// Checks the first item only when the panel has items and none is selected.
        /// </summary>
        private void SetItemPanelButtonSelection(DevComponents.DotNetBar.ItemPanel itemPanel)
        {
            if (itemPanel.Items.Count > 0 && itemPanel.SelectedItems.Count == 0)
                ((DevComponents.DotNetBar.ButtonItem)itemPanel.Items[0]).Checked = true;
        }

        /// <summary>
        /// Add is off when the recipient panel holds as many buttons as the address panel; with 3
        /// addresses all in To, Add is off. Remove is on whenever the recipient panel has any item.
        /// </summary>
        private void UpdateAddRemoveButtons(DevComponents.DotNetBar.ItemPanel emails, DevComponents.DotNetBar.ItemPanel recipients, DevComponents.DotNetBar.ButtonX btnAdd, DevComponents.DotNetBar.ButtonX btnRemove)
        {
            if (emails.Items.Count == recipients.Items.Count)
                btnAdd.Enabled = false;
            else
                btnAdd.Enabled = true;

            if (recipients.Items.Count > 0)
                btnRemove.Enabled = true;
            else
                btnRemove.Enabled = false;

        }

        /// <summary>
        /// Selects the item now at the removed position, or the one before it if the last item was
        /// removed. Removing position 2 of 3 leaves 2 items, so position 1 is checked; an emptied
        /// panel gets no selection.
        /// </summary>
        private void AdjustSelectedIndex(DevComponents.DotNetBar.ItemPanel itemPanel, int previousIndex)
        {
            if (itemPanel.Items.Count > 0)
            {
                if (previousIndex < itemPanel.Items.Count)
                    ((DevComponents.DotNetBar.ButtonItem)itemPanel.Items[previousIndex]).Checked = true;
                else
                    if (previousIndex - 1 < itemPanel.Items.Count)
                        ((DevComponents.DotNetBar.ButtonItem)itemPanel.Items[previousIndex - 1]).Checked = true;
            }
        }

        /***********************
        While configuring "To" list,
        * to get the total bytes of To list include,
        * its name, character count, and null cahracter
        *************************/
        private bool ToSizeExceedsLimit(IEmail email, Dictionary<string, int> emailAddressBookList, out int toSize)
        {
            // Sums each To recipient's length from the map built in btnOk_Click and stops at the
            // first sum above 512. With three 200-byte entries the sums are 200, 400 and 600, so
            // it returns true with toSize 600.
            int size = 0;
            bool sizeExceeded = false;
            for (int i = 0; i < email.GetNumberOfToRecipients(); i++)
            {
                size += (emailAddressBookList[email.GetToRecipient(i).ToString()]);
                if (size > 0x0200)
                {
                    sizeExceeded = true;
                    break;
                }
            }
            toSize = size;
            return sizeExceeded;
        }

        /***********************
        While configuring "Cc" list,
        * to get the total bytes of Cc list include,
        * its name, character count, and null cahracter
        *************************/
        private bool CcSizeExceedsLimit(IEmail email, Dictionary<string, int> emailAddressBookList, out int ccSize)
        {
            // Same running sum and 512-byte stop as the To check, over the Cc list.
            int size = 0;
            bool sizeExceeded = false;
            for (int i = 0; i < email.GetNumberOfCcRecipients(); i++)
            {
                size += (emailAddressBookList[email.GetCcRecipient(i).ToString()]);
                if (size > 0x0200)
                {
                    sizeExceeded = true;
                    break;
                }
            }
            ccSize = size;
            return sizeExceeded;
        }

        /***********************
        While configuring "Bcc" list,
        * to get the total bytes of Bcc list include,
        * its name, character count, and null cahracter
        *************************/
        private bool BccSizeExceedsLimit(IEmail email, Dictionary<string, int> emailAddressBookList, out int bccSize)
        {
            // Same running sum and 512-byte stop as the To check, over the Bcc list.
            int size = 0;
            bool sizeExceeded = false;
            for (int i = 0; i < email.GetNumberOfBccRecipients(); i++)
            {
                size += (emailAddressBookList[email.GetBccRecipient(i).ToString()]);
                if (size > 0x0200)
                {
                    sizeExceeded = true;
                    break;
                }
            }
            bccSize = size;
            return sizeExceeded;
        }

        /***********************
        to get subject byte size, first convert string into
        * byte format, and then to the encoded format (Base64).
        * Now get the bytes count by this new string,
        * count must be between 255 bytes
        *************************/
        private bool SubjectSizeExceedsLimit(IEmail email, out int subSize)
        {
            // Counts the subject in the PLC charset. When the PLC requires subject encoding, the
            // count is taken from the MIME encoded-word form instead: "abc" in IBM437 becomes
            // "=?IBM437?B?YWJj?=", 17 bytes, against the 255 limit.
            bool sizeExceeded = false;
            int size = encoding.GetByteCount(email.Subject);
            byte[] tempSubj = encoding.GetBytes(email.Subject);
            if (ladder.GetPlc().GetFunctionAreaSettings().IsEncodingEmailSubjectRequired())
            {
                string subject_base64_encoding = System.Convert.ToBase64String(tempSubj);
                subject_base64_encoding = "=?" + encodeString + "?B?" + subject_base64_encoding + "?=";
                tempSubj = Encoding.ASCII.GetBytes(subject_base64_encoding);
                size = Encoding.ASCII.GetByteCount(subject_base64_encoding);
            }

            if (size > 255)
            {
                sizeExceeded = true;
            }
            subSize = size;
            return sizeExceeded;
        }

        /***********************
        Now get body storage bytes, first split the italic format with respect to
        * D Reg, then differentiate italic portion from normal portion, if normal portion
        * it will convert directly to byte format and then count it. If it r Italic then format will be
        * D123.4X(format), here X represents W or L or F or I or L or S, based upon each'mentions its data length
        * different datalength format has different data length of bytes.
        *************************/
        private bool BodySizeExceedsLimit(IEmail email, out int bodySize)
        {
            // The capture group keeps the matched tokens in the split result. "T=d10(W)x" becomes
            // "T=", "d10(W)" and "x"; if the token is taken as a data block with a word block of
            // RepeatCount 1, the size is 2 + 5 + 1 = 8.
            string expressionToSplit = "(d\\d+\\.?(?:[0]?[0-9]|[0-1][0-5])?\\([W|I|D|L|F|S]\\))";
            string[] bodyChars = Regex.Split(email.Body, expressionToSplit, RegexOptions.IgnoreCase | RegexOptions.Compiled | RegexOptions.CultureInvariant);

            bool sizeExceeded = false;
            int size = 0;
            int runningCounter = 0;
            for (int i = 0; i < bodyChars.Length; i++)
            {
                if (WindLDR.Globals.Functions.GlobalFunctions.IsvalidDataBlock(bodyChars[i]))
                {
                    // The block is found by the token's character range in the whole body, which
                    // runningCounter tracks across pieces.
                    IEmbededDataBlock edb = email.GetEmbededDataBlockBetweenPoints(runningCounter, (runningCounter + bodyChars[i].Length));
                    // A null or failing block lookup is caught and adds nothing for the token.
                    try
                    {
                        switch (edb.Type)
                        {
                            case EnumEmailTextDataType.DataTypeDouble: // for D
                                size += (DoubleEmbeddedDR * edb.RepeatCount);
                                break;
                            case EnumEmailTextDataType.DataTypeFloat: // for F
                                size += (FloatEmbeddedDR * edb.RepeatCount);
                                break;
                            case EnumEmailTextDataType.DataTypeInteger: // for I
                                size += (IntegerEmbeddedDR * edb.RepeatCount);
                                break;
                            case EnumEmailTextDataType.DataTypeLong: // for L
                                size += (LongEmbeddedDR * edb.RepeatCount);
                                break;
                            case EnumEmailTextDataType.DataTypeString: // for S
                                size += (StringEmbeddedDR * edb.RepeatCount);
                                break;
                            case EnumEmailTextDataType.DataTypeWord: // for W
                                size += (WordEmbeddedDR * edb.RepeatCount);
                                break;
                            default:
                                break;
                        }
                    }
                    catch { }
                }
                else
                {
                    // Plain text is counted in the PLC charset, so multi-byte characters count
                    // more than one each.
                    size += encoding.GetByteCount(bodyChars[i]);
                }

                // Stops at the first piece that pushes the running size past the limit; bodySize
                // then holds the size up to that piece.
                if (size > maxEmailBodySize)
                {
                    sizeExceeded = true;
                    break;
                }
                // Advances by characters, not bytes, because block positions are character offsets
                // in the body.
                runningCounter += bodyChars[i].Length;
            }
            bodySize = size;
            return sizeExceeded;
        }

        #endregion

        #region Non Modifieed Functions
        /// <summary>
        /// Opens topic 851 in the FC6A quick reference or, for other PLC types, in the FC5A
        /// instruction reference.
        /// </summary>
        private void ShowHelp()
        {
            if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
            {
                GlobalFunctions.ShowHelp(this, HelpFileType.QuickReference, 851); // FC6A
            }
            else
            {
                GlobalFunctions.ShowHelp(this, HelpFileType.FC5AInstructionReference, 851);
            }
        }

        /// <summary>
        /// Rebuilds the slot's three lists from the panel buttons, so the panels win over whatever
        /// the slot held. Indexes of 255 and above are ignored.
        /// </summary>
        private void SaveEmailSettings(int index)
        {
            if (index >= 0xFF)
                return;

            IEmail current = emails.EmailList[index];

            current.ClearAllToRecipients();
            for (int i = 0; i < itemPanelEmailTo.Items.Count; i++)
            {
                // Each button is matched back to the book by its string form, so the slot gets the
                // book's current object.
                string emailAddressName = itemPanelEmailTo.Items[i].ToString();
                int emailAddressIndex = emailAddressBook.GetEmailRecipientIndex(emailAddressName);
                IEmailRecipient emailAddress = emailAddressBook.GetEmailRecipient(emailAddressIndex);
                current.AddToRecipient(emailAddress);
            }

            current.ClearAllCcRecipients();
            for (int i = 0; i < itemPanelEmailCc.Items.Count; i++)
            {
                string emailAddressName = itemPanelEmailCc.Items[i].ToString();
                int emailAddressIndex = emailAddressBook.GetEmailRecipientIndex(emailAddressName);
                IEmailRecipient emailAddress = emailAddressBook.GetEmailRecipient(emailAddressIndex);
                current.AddCcRecipient(emailAddress);
            }

            current.ClearAllBccRecipients();
            for (int i = 0; i < itemPanelEmailBcc.Items.Count; i++)
            {
                string emailAddressName = itemPanelEmailBcc.Items[i].ToString();
                int emailAddressIndex = emailAddressBook.GetEmailRecipientIndex(emailAddressName);
                IEmailRecipient emailAddress = emailAddressBook.GetEmailRecipient(emailAddressIndex);
                current.AddBccRecipient(emailAddress);
            }

            // The subject comes from the text box, and the body editor stores its own part of the
            // slot.
            current.Subject = this.txtSubject.Text;
            embededDREditor.SaveCurrentEmail();

            // A slot counts as configured only with a subject, a body and at least one recipient
            // in any list.
            if (!string.IsNullOrEmpty(current.Subject) && !string.IsNullOrEmpty(current.Body) &&
                (!current.GetNumberOfToRecipients().Equals(0) || !current.GetNumberOfCcRecipients().Equals(0) || !current.GetNumberOfBccRecipients().Equals(0)))
            {
                this.emails.IsConfigured[index] = true;
            }
            else
            {
                this.emails.IsConfigured[index] = false;
            }
        }

        /// <summary>
        /// Finds address buttons by the recipient's previous name and renames them, so the panel
        /// follows an edited name.
        /// </summary>
        private void UpdateEmailAddressBookDisplay(IEmailRecipient recipient)
        {
            foreach (DevComponents.DotNetBar.BaseItem item in itemPanelAddresses.Items)
            {
                if (recipient.OldName == item.Name)
                {
                    item.Name = recipient.Name;
                    item.Text = recipient.Name;
                    item.Tooltip = recipient.Comment;
                    item.Tag = recipient;
                }
            }
            itemPanelAddresses.Refresh();
        }

        /// <summary>
        /// Shows slot index in the panels, subject box and body editor. Indexes of 255 and above
        /// are ignored, and any exception is swallowed.
        /// </summary>
        private void ShowEmailSettings(int index)
        {
            try
            {
                if (index >= 0xFF)
                    return;

                IEmail currentEmail = emails.EmailList[index];
                ((DevComponents.DotNetBar.ButtonItem)itemPanelEmails.Items[index]).Checked = true;

                itemPanelEmailTo.Items.Clear();
                foreach (IEmailRecipient address in currentEmail.ListToEmailAddress)
                    AddEmailTo(address);
                itemPanelEmailTo.Refresh();

                itemPanelEmailCc.Items.Clear();
                foreach (IEmailRecipient address in currentEmail.ListCcEmailAddress)
                    AddEmailCc(address);
                itemPanelEmailCc.Refresh();

                itemPanelEmailBcc.Items.Clear();
                foreach (IEmailRecipient address in currentEmail.ListBccEmailAddress)
                    AddEmailBcc(address);
                itemPanelEmailBcc.Refresh();

                txtSubject.Text = currentEmail.Subject;


                embededDREditor.ShowCurrentEmailSettings(currentEmail);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Stores the current slot, then edits the selected entry of the given panel, which may be
        /// the address panel or a To/Cc/Bcc panel.
        /// </summary>
        private void EditEmailAddress(DevComponents.DotNetBar.ItemPanel itemPanelToEdit)
        {
            int index = itemPanelEmails.Items.IndexOf(itemPanelEmails.SelectedItems[0]);
            SaveEmailSettings(index);
            if (IsItemsSelectedInPanel(itemPanelToEdit))
            {
                DevComponents.DotNetBar.ButtonItem buttonItem = GetSelectedBaseItemForPanel(itemPanelToEdit);
                // The entry is found by the button text, which is the recipient name.
                int recipientIndex = emailAddressBook.GetEmailRecipientIndex(buttonItem.Text);
                IEmailRecipient recipientInformaztion = emailAddressBook.GetEmailRecipient(recipientIndex);

                if (recipientInformaztion != null)
                {
                    // Direct and HostName entries open the single-address dialog; any other
                    // category opens the group dialog.
                    if ((recipientInformaztion.Category == EmailRecipientCategory.Direct) ||
            EmailRecipientCategory.HostName == recipientInformaztion.Category)
                    {
                        using (EmailAddressNewDialog addressdialog = new EmailAddressNewDialog(this.emailAddressBook, tagManager))
                        {
                            addressdialog.Edit(ref recipientInformaztion);
                            // Edit takes the recipient by reference, so the object written back
                            // may be a new one.
                            this.ReplaceEntry(recipientIndex, recipientInformaztion);
                        }
                    }
                    else
                    {
                        using (EmailAddressNewGroupDialog groupdialog = new EmailAddressNewGroupDialog(emailAddressBook, tagManager))
                        {
                            groupdialog.Edit(ref recipientInformaztion);
                            this.ReplaceEntry(recipientIndex, recipientInformaztion);
                        }
                    }

                    // The clicked button is updated directly; other buttons for the same recipient
                    // are updated through the helpers and the redraw below.
                    buttonItem.Text = recipientInformaztion.Name;
                    buttonItem.Tooltip = recipientInformaztion.Comment;
                    buttonItem.Tag = recipientInformaztion;
                    itemPanelToEdit.Refresh();
                    // Propagates the edited recipient into every slot and the book, then renames
                    // address buttons by OldName and redraws the current slot.
                    EmailEditorHelper.UpdateToAndCCAddressOfAllEmails(recipientInformaztion, ref emails);
                    EmailEditorHelper.UpdateEmailAddressBook(recipientInformaztion, ref emailAddressBook);
                    UpdateEmailAddressBookDisplay(recipientInformaztion);
                    ShowEmailSettings(this.currentSelectedEmailIndex);

                }
            }
        }

        /// <summary>
        /// Stores the current slot, then removes the selected address from the book and from every
        /// slot. Confirmation is asked only when some slot uses the address.
        /// </summary>
        private void DeleteEmailAddress()
        {
            int index = itemPanelEmails.Items.IndexOf(itemPanelEmails.SelectedItems[0]);
            SaveEmailSettings(index);
            if (IsItemsSelectedInPanel(itemPanelAddresses))
            {
                IEmailRecipient emailAddress;
                DevComponents.DotNetBar.ButtonItem buttonItem = GetSelectedBaseItemForPanel(out emailAddress, itemPanelAddresses);
                string emailAddressName = emailAddress.Name;
                bool recordIsUsed = false;
                // Uses Contains on each slot's three lists; the first slot that uses the address
                // ends the search.
                foreach (IEmail emailtemp in emails.EmailList)
                {
                    if (emailtemp.ListToEmailAddress.Contains(emailAddress) ||
                        emailtemp.ListCcEmailAddress.Contains(emailAddress) ||
                        emailtemp.ListBccEmailAddress.Contains(emailAddress))
                    {
                        recordIsUsed = true;
                        break;
                    }
                }
                System.Windows.Forms.DialogResult dialogResult = System.Windows.Forms.DialogResult.OK;

                if (recordIsUsed)
                {
                    string message = xmlResourceManager.GetMLString("DELETE_EMAIL_CONFIRMATION", "E-mail address/group is used. If deleted, this is also deleted from To/Cc list of E-mails. Ok to continue?");
                    string title = xmlResourceManager.GetMLString("WARNING_0", "Warning");
                    // Only an explicit Cancel stops the deletion; an unused address is deleted
                    // without asking.
                    dialogResult = System.Windows.Forms.MessageBox.Show(message, title, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
                }

                if (dialogResult != System.Windows.Forms.DialogResult.Cancel)
                {
                    // The panel, slots and display change only when the book reports the removal
                    // as done.
                    if (emailAddressBook.RemoveEmailRecipient(emailAddressName))
                    {
                        RemoveEmailFormEmailAddress(buttonItem);
                        EmailEditorHelper.RemoveToAndCcAddressFromAllEmails(emailAddress, ref emails);
                        ShowEmailSettings(this.currentSelectedEmailIndex);
                        UpdateEmailAddressButtons();
                        SetItemPanelButtonSelection(itemPanelEmailTo);
                        SetItemPanelButtonSelection(itemPanelEmailCc);
                        SetItemPanelButtonSelection(itemPanelEmailBcc);

                        UpdateAddRemoveButtons(itemPanelAddresses, itemPanelEmailTo, btnAddTo, btnRemoveTo);
                        UpdateAddRemoveButtons(itemPanelAddresses, itemPanelEmailCc, btnAddCc, btnRemoveCc);
                        UpdateAddRemoveButtons(itemPanelAddresses, itemPanelEmailBcc, btnAddBcc, btnRemoveBcc);

                        itemPanelAddresses.Refresh();
                        itemPanelEmailTo.Refresh();
                        itemPanelEmailCc.Refresh();
                        itemPanelEmailBcc.Refresh();

                        // Rechecks only slots already marked configured, so a slot that lost its
                        // only recipient becomes unconfigured while others are never newly marked.
                        for (int i = 0; i < 255; i++)
                        {
                            if (this.emails.IsConfigured[i])
                            {
                                IEmail em = emails.EmailList[i];

                                if (!string.IsNullOrEmpty(em.Subject) && !string.IsNullOrEmpty(em.Body) &&
                                (!em.GetNumberOfToRecipients().Equals(0) || !em.GetNumberOfCcRecipients().Equals(0) || !em.GetNumberOfBccRecipients().Equals(0)))
                                {
                                    this.emails.IsConfigured[i] = true;
                                }
                                else
                                {
                                    this.emails.IsConfigured[i] = false;
                                }
                            }
                        }
                    }
                }
            }
        }

        private void RemoveFromToList()
        {
            if (!IsItemsSelectedInPanel(itemPanelEmailTo))
                return;

            IEmailRecipient toEmailAddress;
            DevComponents.DotNetBar.ButtonItem buttonItem = GetSelectedBaseItemForPanel(out toEmailAddress, itemPanelEmailTo);
            RemoveEmailTo(toEmailAddress, buttonItem);
        }

        private void RemoveFromCCList()
        {
            if (!IsItemsSelectedInPanel(itemPanelEmailCc))
                return;

            IEmailRecipient toEmailAddress;
            DevComponents.DotNetBar.ButtonItem buttonItem = GetSelectedBaseItemForPanel(out toEmailAddress, itemPanelEmailCc);
            RemoveEmailCc(toEmailAddress, buttonItem);
        }

        private void RemoveFromBCCList()
        {
            if (!IsItemsSelectedInPanel(itemPanelEmailBcc))
                return;

            IEmailRecipient toEmailAddress;
            DevComponents.DotNetBar.ButtonItem buttonItem = GetSelectedBaseItemForPanel(out toEmailAddress, itemPanelEmailBcc);
            RemoveEmailBcc(toEmailAddress, buttonItem);
        }

        #endregion
    }
}
