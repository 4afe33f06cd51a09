/*
 * Lets the user build or edit a named e-mail group from the e-mail and tag recipients of an
 * address book. The constructor fills the left panel with one button per eligible recipient. Add
 * and Remove move the checked button between the left panel and the group panel, and keep one
 * checked item in each non-empty panel. New or Edit shows the dialog modally, and on OK
 * getEmailGroup reads the group panel into an EmailGroup. btnOk_Click validates the input and
 * cancels the pending close through the canClose flag, which the FormClosing handler reads and
 * resets.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

using WindLDR.Globals.Functions;
using WindLDR.Globals.Enums;
using WindLDR.Globals.ResourceManagement;
using WindLDR.DataClasses.PLCs.FunctionAreaSettings;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.TagManager;

namespace WindLDR.DialogManager
{
	public class EmailAddressNewGroupDialog : Form
	{
		#region Fields

		/// <summary>
		/// Set once in the constructor. It supplies the candidate recipients and the name lookup
		/// used by the duplicate check.
		/// </summary>
		private IEmailAddressBook emailAddressBook = null;

		/// <summary>
		/// Set by New or Edit before ShowDialog and read only by btnOk_Click.
		/// </summary>
		private bool editMode = false;

		private System.ComponentModel.IContainer components = null;

		private DevComponents.DotNetBar.CheckBoxItem rbtnBinary;
		private DevComponents.DotNetBar.CheckBoxItem checkBoxItem1;
		private DevComponents.DotNetBar.Controls.TextBoxX txtName;
		private DevComponents.DotNetBar.LabelX lblComment;
		private DevComponents.DotNetBar.Controls.TextBoxX txtComment;
		private DevComponents.DotNetBar.ButtonX btnOk;
		private DevComponents.DotNetBar.ButtonX btnCancel;
		private DevComponents.DotNetBar.LabelX lblAddress;
		private DevComponents.DotNetBar.ButtonX btnAdd;
		private DevComponents.DotNetBar.ButtonX btnRemove;
		private DevComponents.DotNetBar.ItemPanel itemPanelEmails;
		private DevComponents.DotNetBar.ItemPanel itemPanelEmailGroup;

		private bool canClose = true;

		private string originalText = string.Empty;
		
		private XMLResourceManager xmlResourceManager = XMLResourceManager.Default;

		/// <summary>
		/// Replaced in the constructor by the caller's provider. The same provider converts tag
		/// names for display and converts them back for storage.
		/// </summary>
		private ITagProvider tagManager = new TagProvider();

		#endregion // End of Fields

		#region Constructors

		public EmailAddressNewGroupDialog(IEmailAddressBook addressBook, ITagProvider tagManagerProvider)
		{
			InitializeComponent();
      // Must be assigned before the loop, because ConvertTagName below uses it.
      tagManager = tagManagerProvider;
			emailAddressBook = addressBook;
			
			// Check the first listed recipient so Add has a selection right away.
			bool firstTime = false;
			// Recipients of other categories get no button, so the indexes in button names can
			// skip numbers. For example, if recipients 0 and 2 are eligible, the buttons are
			// btnEmail0 and btnEmail2.
			for (int i = 0; i < emailAddressBook.GetNumberOfEmailRecipients(); i++)
			{
				// Only e-mail and tag recipients can be group members. Button names use the
				// address book index, so they stay unique.
				if (emailAddressBook.GetEmailRecipient(i).Category == EmailRecipientCategory.E_MAIL_ADDRESS ||
					emailAddressBook.GetEmailRecipient(i).Category == EmailRecipientCategory.TAG_ADDRESS)
				{
					string name = "btnEmail" + i.ToString();
					string text = emailAddressBook.GetEmailRecipient(i).Name;
					if (EmailRecipientCategory.TAG_ADDRESS == emailAddressBook.GetEmailRecipient(i).Category)
					{
						// Tag recipients are shown by tag name. getEmailGroup converts them back
						// with ConvertAllocationNumber.
						text = HelperFunctions.ConvertTagName(tagManager, text);
					}
					ButtonItemEmailRecipient button = new ButtonItemEmailRecipient(name, text);
					// The button keeps its recipient, because getEmailGroup and Edit use it to
					// tell tag members from plain addresses.
					button.Recipient = emailAddressBook.GetEmailRecipient(i);
					button.Style = eDotNetBarStyle.Office2007;
					button.ButtonStyle = eButtonStyle.ImageAndText;
					button.Tooltip = emailAddressBook.GetEmailRecipient(i).Comment;
					button.Click += new System.EventHandler(buttonItem_Click);
					if (!firstTime)
					{
						button.Checked = true;
						firstTime = true;
					}
					this.itemPanelEmails.Items.Add(button);
				}
			}

			// The Add and Remove tooltips are set after this, from the same resource manager, with
			// English fallback text.
			MultiLanguage.Default.UpdateStrings(this);
			InitializeEmailAddressNewGroupTooltip();
		}

		#endregion // End of Constructors

		#region Methods
		#region Event Handlers
		
		/// <summary>
		/// Also called from Edit with a null event, so it relies only on the panels' state and not
		/// on its arguments.
		/// </summary>
		private void btnAdd_Click(object sender, System.EventArgs e)
		{
			if (this.itemPanelEmails.SelectedItems.Count > 0)
			{
				ButtonItem item = (ButtonItem)this.itemPanelEmails.SelectedItems[0];
				// Taken before the item leaves this panel, so adjustSelectedIndex can select the
				// item that takes its place.
				int previousIndex = itemPanelEmails.Items.IndexOf(item.Name);
				// Unchecked before the move, so it does not arrive as a second checked item next
				// to the group panel's current selection.
				item.Checked = false;
				this.itemPanelEmailGroup.Items.Add(item);
				this.itemPanelEmailGroup.Refresh();
				this.itemPanelEmails.Refresh();
				adjustSelectedIndex(this.itemPanelEmails, previousIndex);
				// If the group was empty before this move, its only member becomes checked, so
				// Remove has a selection.
				if (this.itemPanelEmailGroup.Items.Count == 1)
				{
					((ButtonItem)this.itemPanelEmailGroup.Items[0]).Checked = true;
				}
				updateAddRemoveButtons();
				// Scroll to the bottom so the newly appended member stays visible.
				this.itemPanelEmailGroup.VerticalScroll.Value = this.itemPanelEmailGroup.VerticalScroll.Maximum;
				this.itemPanelEmails.RecalcLayout();
			}
		}

		/// <summary>
		/// Mirror of btnAdd_Click. It moves the checked group member back to the available panel.
		/// </summary>
		private void btnRemove_Click(object sender, System.EventArgs e)
		{
			if (this.itemPanelEmailGroup.SelectedItems.Count > 0)
			{
				ButtonItem item = (ButtonItem)this.itemPanelEmailGroup.SelectedItems[0];
				int previousIndex = itemPanelEmailGroup.Items.IndexOf(item);
				item.Checked = false;
				this.itemPanelEmails.Items.Add(item);
				this.itemPanelEmails.Refresh();
				this.itemPanelEmailGroup.Refresh();
				adjustSelectedIndex(this.itemPanelEmailGroup, previousIndex);
				// The same rule as in btnAdd_Click, applied to the available panel.
				if (this.itemPanelEmails.Items.Count == 1)
				{
					((ButtonItem)this.itemPanelEmails.Items[0]).Checked = true;
				}
				updateAddRemoveButtons();
				this.itemPanelEmailGroup.RecalcLayout();
			}
		}

		private void btnOk_Click(object sender, System.EventArgs e)
		{
			// Checks run in order: members, then name, then duplicates. Each failure focuses the
			// offending control and keeps the dialog open.
			if (itemPanelEmailGroup.Items.Count == 0)
			{
				MessageBox.Show(xmlResourceManager.GetMLString("EMAIL_ERROR_NO_EMAIL"), 
					this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
				itemPanelEmailGroup.Focus();
				canClose = false;
				return;
			}

			// Only an empty name is rejected, so a name of spaces passes this check.
			if (txtName.Text.Length == 0)
			{
				MessageBox.Show(xmlResourceManager.GetMLString("EMAIL_GROUP_EMPTY"), this.Text, 
					MessageBoxButtons.OK, MessageBoxIcon.Error);
				txtName.Focus();
				canClose = false;
				return;
			}

			// In edit mode the group's own unchanged name is already in the address book, so the
			// duplicate check runs only for a new group or a renamed one.
			if (false == editMode || txtName.Text != originalText)
			{
				if (emailAddressBook.Exist(txtName.Text))
				{
					MessageBox.Show(xmlResourceManager.GetMLString("EMAIL_GRP_ERROR_DUPLICATED"), 
						this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
					txtName.Focus();
					canClose = false;
				}
			}
		}

		/// <summary>
		/// btnOk has DialogResult.OK, so its click always starts closing the form; a failed check
		/// in btnOk_Click clears canClose to cancel that one close. The flag is then reset so a
		/// later Cancel or a corrected OK can close.
		/// </summary>
		private void EmailAddressNewDialog_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			// A passing OK run leaves canClose true, so the close goes ahead.
			e.Cancel = ! canClose;
			canClose = true;
		}
		
		private void EmailAddressNewDialog_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
		{
			showHelp();
		}

		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			if (keyData == Keys.F1)
			{
				// The help handler ignores its arguments, so nulls are enough here. F1 and the
				// title-bar help button open the same topic.
				EmailAddressNewDialog_HelpButtonClicked(null, null);
				// Returning true marks F1 as handled, so it is not processed further.
				return true;
			}
			
			return base.ProcessCmdKey (ref msg, keyData);
		}

		#endregion // End of Event Handlers

		/// <summary>
		/// Attached to both txtName and txtComment in InitializeComponent.
		/// </summary>
		private void textBox_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Only Ctrl+Backspace is passed on. Other keys keep the text box's default handling.
			if(Keys.Back == e.KeyCode && Keys.Control == e.Modifiers)
			{
				HelperFunctions.HandleKeyDownForTextBox((TextBoxX)sender, e);
			}
		}
    
		/// <summary>
		/// Members are stored in the order they appear in the group panel.
		/// </summary>
		private EmailGroup getEmailGroup()
		{
			// The name and comment are taken as typed, without trimming.
			EmailGroup emailGroup = new EmailGroup(txtName.Text, txtComment.Text);
			for (int i = 0; i < itemPanelEmailGroup.Items.Count; i++)
			{
        ButtonItemEmailRecipient button = (ButtonItemEmailRecipient)itemPanelEmailGroup.Items[i];
				// For e-mail recipients the button text is the recipient's Name. A button with no
				// Recipient is stored by its text alone.
				string emailAddress = itemPanelEmailGroup.Items[i].Text;
        if (null != button.Recipient && EmailRecipientCategory.TAG_ADDRESS == button.Recipient.Category)
        {
          emailAddress = HelperFunctions.ConvertAllocationNumber(tagManager, emailAddress);
        }
				emailGroup.Add(emailAddress);
			}

			return emailGroup;
		}

		/// <summary>
		/// Re-checks the item now at the moved item's old position. Example: 3 items, the last
		/// (index 2) moved out, leaving 2. Index 2 is out of range, so index 1 is checked. An
		/// emptied panel gets no selection.
		/// </summary>
		private void adjustSelectedIndex(ItemPanel itemPanel, int previousIndex)
		{
			if (itemPanel.Items.Count > 0)
			{
				if (previousIndex < itemPanel.Items.Count)
				{
					((ButtonItem)itemPanel.Items[previousIndex]).Checked = true;				
				}
				else
				{
					if ((previousIndex - 1) < itemPanel.Items.Count)
					{
						((ButtonItem)itemPanel.Items[previousIndex - 1]).Checked = true;				
					}
				}
			}
		}

		/// <summary>
		/// Each button is enabled exactly when the panel it takes items from is non-empty. This
		/// runs after every move and before the dialog is shown.
		/// </summary>
		private void updateAddRemoveButtons()
		{
			if (this.itemPanelEmails.Items.Count > 0)
			{
				btnAdd.Enabled = true;
			}
			else
			{
				btnAdd.Enabled = false;
			}

			if (this.itemPanelEmailGroup.Items.Count > 0)
			{
				btnRemove.Enabled = true;
			}
			else
			{
				btnRemove.Enabled = false;
			}
		}

		/// <summary>
		/// Items act as a single selection. Clicking the current selection returns early, so it
		/// stays checked. Otherwise the old selection takes the clicked item's state, unchecked
		/// when it was not selected, and the clicked item is then toggled on.
		/// </summary>
		private void buttonItem_Click(object sender, System.EventArgs e)
		{
			// The owning panel is reached through the item's parent container control, so the
			// handler serves buttons in both panels.
			if (((ItemPanel)(((ButtonItem)sender).Parent.ContainerControl)).SelectedItems.Count > 0 &&
				((ItemPanel)(((ButtonItem)sender).Parent.ContainerControl)).SelectedItems[0] == sender)
			{
				return;
			}
			// Example: A is checked and the user clicks unchecked B. A takes B's state (false),
			// and then B is toggled to true.
			foreach (BaseItem childItem in ((ItemPanel)(((ButtonItem)sender).Parent.ContainerControl)).SelectedItems)
			{
				((ButtonItem)childItem).Checked = ((ButtonItem)sender).Checked;
			}
			((ButtonItem)sender).Checked = ! ((ButtonItem)sender).Checked;
		}

		private void showHelp()
		{
			// The help file depends on the current PLC type, and both branches open the same topic
			// number.
			if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
			{
				GlobalFunctions.ShowHelp(this, HelpFileType.TouchPanelEditorHelp, 850);
			}
			else
			{
				GlobalFunctions.ShowHelp(this, HelpFileType.FunctionAreaHelp, 850);
			}
		}

		private void InitializeEmailAddressNewGroupTooltip()
		{
			this.btnAdd.Tooltip = xmlResourceManager.GetMLString("ADD_TO_GROUP_0", "Add to Group");
			this.btnRemove.Tooltip = xmlResourceManager.GetMLString("DELETE_FROM_GROUP_0", "Delete from Group");
		}

		
		/// <summary>
		/// Returns null when the dialog is cancelled.
		/// </summary>
		public IEmailRecipient New()
		{
			// Works on the panels as the constructor left them, with every eligible recipient
			// available and the group empty.
			editMode = false;
			IEmailRecipient emailGroup = null;
			// Sync Add/Remove with the initial panel contents before the dialog is shown.
			updateAddRemoveButtons();
			if (ShowDialog() == DialogResult.OK)
			{
				emailGroup = getEmailGroup();
			}

			return emailGroup;
		}

		/// <summary>
		/// On OK, recipient is replaced by a newly built group and the method returns true. On
		/// cancel, recipient is left unchanged and it returns false.
		/// </summary>
		public bool Edit(ref IEmailRecipient recipient)
		{
			editMode = true;
			// originalText lets the duplicate check ignore an unchanged name and becomes the
			// result's OldName.
			originalText = txtName.Text = recipient.Name;
			txtComment.Text = recipient.Comment;
			for (int i = 0; i < recipient.GetNumberOfRecipients(); i++)
			{
				string recName = recipient.GetRecipient(i);
				// Clear the current selection so btnAdd_Click moves the matched button, not a
				// leftover one. Names with no matching button are skipped.
				if (this.itemPanelEmails.SelectedItems.Count > 0)
				{
					((ButtonItem)this.itemPanelEmails.SelectedItems[0]).Checked = false;
				}
				// A button matched here has already moved to the group panel. So a name listed
				// twice in the recipient finds no second button and is skipped.
				for (int j = 0; j < this.itemPanelEmails.Items.Count; j++)
				{
					ButtonItemEmailRecipient emailButton = (ButtonItemEmailRecipient)this.itemPanelEmails.Items[j];
					string buttonAddress = emailButton.Text;
					// Matching either form covers members stored as the shown text and tag members
					// stored in converted form.
					if (null != emailButton.Recipient && EmailRecipientCategory.TAG_ADDRESS == emailButton.Recipient.Category)
					{
						buttonAddress = HelperFunctions.ConvertAllocationNumber(tagManager, buttonAddress);
					}
					if (recName == emailButton.Text || recName == buttonAddress)
					{
						emailButton.Checked = true;
						// Passes btnAdd as sender. The move uses only the button checked just
						// above.
						this.btnAdd_Click(btnAdd, null);
						break;
					}
				}
			}
			// Edit does not go through New, so the buttons are synced here after the pre-moves.
			updateAddRemoveButtons();

			bool success = false;
			if (DialogResult.OK == ShowDialog())
			{
				recipient = getEmailGroup();
				// OldName carries the name the group had when the dialog opened, even if the user
				// renamed it.
				recipient.OldName = originalText;
				success = true;
			}

			return success;
		}

		protected override void Dispose(bool disposing)
		{
			// components holds designer-created components that are not child controls. The
			// controls are disposed by the base Form.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// btnOk is both the AcceptButton and a DialogResult.OK button, so Enter and a click take
		/// the same validation path. btnRemove also responds to the Del shortcut, and btnCancel
		/// closes through CancelButton without validation.
		/// </summary>
		private void InitializeComponent()
		{
			this.rbtnBinary = new DevComponents.DotNetBar.CheckBoxItem();
			this.checkBoxItem1 = new DevComponents.DotNetBar.CheckBoxItem();
			this.txtName = new DevComponents.DotNetBar.Controls.TextBoxX();
			this.lblComment = new DevComponents.DotNetBar.LabelX();
			this.txtComment = new DevComponents.DotNetBar.Controls.TextBoxX();
			this.btnOk = new DevComponents.DotNetBar.ButtonX();
			this.btnCancel = new DevComponents.DotNetBar.ButtonX();
			this.lblAddress = new DevComponents.DotNetBar.LabelX();
			this.btnAdd = new DevComponents.DotNetBar.ButtonX();
			this.btnRemove = new DevComponents.DotNetBar.ButtonX();
			this.itemPanelEmails = new DevComponents.DotNetBar.ItemPanel();
			this.itemPanelEmailGroup = new DevComponents.DotNetBar.ItemPanel();
			this.SuspendLayout();
			// 
			// rbtnBinary
			// 
			this.rbtnBinary.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
			this.rbtnBinary.Checked = true;
			this.rbtnBinary.CheckState = System.Windows.Forms.CheckState.Checked;
			this.rbtnBinary.Name = "rbtnBinary";
			this.rbtnBinary.Tag = "TXT=BINARY_0;";
			this.rbtnBinary.Text = "&Binary";
			// 
			// checkBoxItem1
			// 
			this.checkBoxItem1.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
			this.checkBoxItem1.Checked = true;
			this.checkBoxItem1.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxItem1.Name = "checkBoxItem1";
			this.checkBoxItem1.Tag = "TXT=BINARY_0;";
			this.checkBoxItem1.Text = "&Binary";
			// 
			// txtName
			// 
			this.txtName.Border.Class = "TextBoxBorder";
			this.txtName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.txtName.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.txtName.Location = new System.Drawing.Point(118, 22);
			this.txtName.MaxLength = 255;
			this.txtName.Name = "txtName";
			this.txtName.Size = new System.Drawing.Size(392, 20);
			this.txtName.TabIndex = 1;
			this.txtName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
			// 
			// lblComment
			// 
			this.lblComment.AutoSize = true;
			this.lblComment.BackgroundStyle.Class = "";
			this.lblComment.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lblComment.Location = new System.Drawing.Point(12, 55);
			this.lblComment.Name = "lblComment";
			this.lblComment.Size = new System.Drawing.Size(53, 15);
			this.lblComment.TabIndex = 27;
			this.lblComment.Tag = "TXT=COMMENT_1;";
			this.lblComment.Text = "Comment:";
			// 
			// txtComment
			// 
			this.txtComment.Border.Class = "TextBoxBorder";
			this.txtComment.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.txtComment.Location = new System.Drawing.Point(118, 52);
			this.txtComment.MaxLength = 255;
			this.txtComment.Name = "txtComment";
			this.txtComment.Size = new System.Drawing.Size(392, 20);
			this.txtComment.TabIndex = 2;
			this.txtComment.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
			// 
			// btnOk
			// 
			this.btnOk.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnOk.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOk.Location = new System.Drawing.Point(344, 325);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(80, 26);
			this.btnOk.TabIndex = 3;
			this.btnOk.Tag = "TXT=OK_0;";
			this.btnOk.Text = "OK";
			this.btnOk.ThemeAware = true;
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(430, 325);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(80, 26);
			this.btnCancel.TabIndex = 4;
			this.btnCancel.Tag = "TXT=IDS_CANCEL;";
			this.btnCancel.Text = "Cancel";
			this.btnCancel.ThemeAware = true;
			// 
			// lblAddress
			// 
			this.lblAddress.AutoSize = true;
			this.lblAddress.BackgroundStyle.Class = "";
			this.lblAddress.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lblAddress.Location = new System.Drawing.Point(12, 25);
			this.lblAddress.Name = "lblAddress";
			this.lblAddress.Size = new System.Drawing.Size(68, 15);
			this.lblAddress.TabIndex = 28;
			this.lblAddress.Tag = "TXT=EMAIL_GROUP_NAME;";
			this.lblAddress.Text = "Group Name:";
			// 
			// btnAdd
			// 
			this.btnAdd.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnAdd.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.btnAdd.Location = new System.Drawing.Point(234, 168);
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.Size = new System.Drawing.Size(54, 26);
			this.btnAdd.TabIndex = 31;
			this.btnAdd.Tag = "";
			this.btnAdd.Text = ">>";
			this.btnAdd.ThemeAware = true;
			this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
			// 
			// btnRemove
			// 
			this.btnRemove.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnRemove.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.btnRemove.Location = new System.Drawing.Point(234, 211);
			this.btnRemove.Name = "btnRemove";
			this.btnRemove.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.Del);
			this.btnRemove.Size = new System.Drawing.Size(54, 26);
			this.btnRemove.TabIndex = 32;
			this.btnRemove.Tag = "";
			this.btnRemove.Text = "<<";
			this.btnRemove.ThemeAware = true;
			this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
			// 
			// itemPanelEmails
			// 
			this.itemPanelEmails.AutoScroll = true;
			this.itemPanelEmails.BackgroundStyle.BackColor = System.Drawing.Color.White;
			this.itemPanelEmails.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.itemPanelEmails.BackgroundStyle.BorderBottomWidth = 1;
			this.itemPanelEmails.BackgroundStyle.BorderColor = System.Drawing.Color.FromArgb(127, 157, 185);
			this.itemPanelEmails.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.itemPanelEmails.BackgroundStyle.BorderLeftWidth = 1;
			this.itemPanelEmails.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.itemPanelEmails.BackgroundStyle.BorderRightWidth = 1;
			this.itemPanelEmails.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.itemPanelEmails.BackgroundStyle.BorderTopWidth = 1;
			this.itemPanelEmails.BackgroundStyle.Class = "";
			this.itemPanelEmails.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.itemPanelEmails.BackgroundStyle.PaddingBottom = 1;
			this.itemPanelEmails.BackgroundStyle.PaddingLeft = 1;
			this.itemPanelEmails.BackgroundStyle.PaddingRight = 1;
			this.itemPanelEmails.BackgroundStyle.PaddingTop = 1;
			this.itemPanelEmails.ContainerControlProcessDialogKey = true;
			this.itemPanelEmails.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
			this.itemPanelEmails.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
			this.itemPanelEmails.Location = new System.Drawing.Point(12, 89);
			this.itemPanelEmails.Name = "itemPanelEmails";
			this.itemPanelEmails.Size = new System.Drawing.Size(206, 225);
			this.itemPanelEmails.TabIndex = 33;
			this.itemPanelEmails.Text = "itemPanelEmails";
			// 
			// itemPanelEmailGroup
			// 
			this.itemPanelEmailGroup.AutoScroll = true;
			this.itemPanelEmailGroup.BackgroundStyle.BackColor = System.Drawing.Color.White;
			this.itemPanelEmailGroup.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.itemPanelEmailGroup.BackgroundStyle.BorderBottomWidth = 1;
			this.itemPanelEmailGroup.BackgroundStyle.BorderColor = System.Drawing.Color.FromArgb(127, 157, 185);
			this.itemPanelEmailGroup.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.itemPanelEmailGroup.BackgroundStyle.BorderLeftWidth = 1;
			this.itemPanelEmailGroup.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.itemPanelEmailGroup.BackgroundStyle.BorderRightWidth = 1;
			this.itemPanelEmailGroup.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.itemPanelEmailGroup.BackgroundStyle.BorderTopWidth = 1;
			this.itemPanelEmailGroup.BackgroundStyle.Class = "";
			this.itemPanelEmailGroup.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.itemPanelEmailGroup.BackgroundStyle.PaddingBottom = 1;
			this.itemPanelEmailGroup.BackgroundStyle.PaddingLeft = 1;
			this.itemPanelEmailGroup.BackgroundStyle.PaddingRight = 1;
			this.itemPanelEmailGroup.BackgroundStyle.PaddingTop = 1;
			this.itemPanelEmailGroup.ContainerControlProcessDialogKey = true;
			this.itemPanelEmailGroup.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
			this.itemPanelEmailGroup.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
			this.itemPanelEmailGroup.Location = new System.Drawing.Point(304, 89);
			this.itemPanelEmailGroup.Name = "itemPanelEmailGroup";
			this.itemPanelEmailGroup.Size = new System.Drawing.Size(206, 225);
			this.itemPanelEmailGroup.TabIndex = 34;
			this.itemPanelEmailGroup.Text = "itemPanelEmailGroup";
			// 
			// EmailAddressNewGroupDialog
			// 
			this.AcceptButton = this.btnOk;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(525, 359);
			this.Controls.Add(this.itemPanelEmailGroup);
			this.Controls.Add(this.itemPanelEmails);
			this.Controls.Add(this.btnRemove);
			this.Controls.Add(this.btnAdd);
			this.Controls.Add(this.lblAddress);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.txtName);
			this.Controls.Add(this.txtComment);
			this.Controls.Add(this.lblComment);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.HelpButton = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "EmailAddressNewGroupDialog";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Tag = "TXT=EMAIL_NEW_GROUP_DIALOG;";
			this.Text = "New E-mail Group";
			this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.EmailAddressNewDialog_HelpButtonClicked);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.EmailAddressNewDialog_FormClosing);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		#endregion // End of Methods
	}
}
