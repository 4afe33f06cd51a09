/*
 * Shows a password prompt for a controller, checks the text against rules that depend on the
 * controller family, turns it into a list of ushort values, and pushes a protect or cancel-protect
 * request onto the monitor manager's RegisterItemsToWrite. The constructor builds the controls,
 * stores the model and display name, lets SetUpDialog set length limits, visibility and title from
 * them, and then localizes the form. The radio buttons only show or hide the confirm field, and OK
 * reads which one is checked. ShowErrorMessage picks a failure message from the same radio
 * selection.
 */
using WindLDR.CommonInterfaces.MonitorSimulationManager;
using WindLDR.CommonInterfaces.RungManagement;
using System;
using System.Collections.Generic;
using WindLDR.Globals.ResourceManagement;
using System.Windows.Forms;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Enums;
using WindLDR.MonitorSimulationManager;
using WindLDR.Globals;

namespace WindLDR.DialogManager
{
	/// <summary>
	/// This dialog checks a password for the controller model and queues a protect or unprotect
	/// request on the monitor manager.
	/// </summary>
	public class PasswordDialog: Form
	{
		#region member variables
		/// <summary>
		/// Queried through IsFc4a, IsFc5aBrick, IsFc5aBook and IsOpenNet to choose both the
		/// validation rule in btnOk_Click and the layout in SetUpDialog.
		/// </summary>
		private IPlc plcType = null;
		/// <summary>
		/// Requests go only into this manager's RegisterItemsToWrite stack; the dialog itself sends
		/// nothing to the controller.
		/// </summary>
		private IMonitorSimulationManager monitorMgr;
		/// <summary>
		/// Display name used in the title and matched against resource strings in SetUpDialog to
		/// choose MaxLength.
		/// </summary>
		private string plcName = string.Empty;

		#endregion

		#region member controls
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label lblPassword;
		private System.Windows.Forms.Label lblConfirmPassword;
		private System.Windows.Forms.TextBox txtPassword;
		private System.Windows.Forms.TextBox txtConfirmPassword;
		private System.Windows.Forms.GroupBox gbxProtectType;
		private System.Windows.Forms.RadioButton rbtnReadWriteProtect;
		private System.Windows.Forms.RadioButton rbtnWriteProtect;
		private System.Windows.Forms.RadioButton rbtnReadProtect;
		private System.Windows.Forms.RadioButton rbtnUnprotect;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.RadioButton rbtnEnableProtect;
		private System.Windows.Forms.Button btnHelp;
		#endregion

		#region constructor
		/// <summary>
		/// The controls must exist before SetUpDialog changes them.
		/// </summary>
		public PasswordDialog(IPlc plcType, string plcName, IMonitorSimulationManager monitorManager)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			this.plcName = plcName;

			this.plcType = plcType;
			this.monitorMgr = monitorManager;
			// SetUpDialog reads plcName and plcType, so both must be assigned before this call.
			SetUpDialog();
			MultiLanguage.Default.UpdateStrings(this);
		}
		#endregion

		#region event handler
		/// <summary>
		/// Validates first and builds the value list, then queues at most one request; every error
		/// shows a message box and returns before anything is pushed.
		/// </summary>
		private void btnOk_Click(object sender, EventArgs e)
		{
			// The same raw text is both converted and compared character for character with the
			// confirm box.
			string tempString = txtPassword.Text;
			List<ushort> number = new List<ushort>();
			XMLResourceManager mgr = XMLResourceManager.Default;

			// Verifysthe inputsare correct.
			if(plcType.IsFc4a() || plcType.IsFc5aBrick() || plcType.IsFc5aBook())
			{
				// Up to 8 characters are allowed. An empty password passes and queues an empty
				// list.
				if(tempString.Length > 8)
				{
					MessageBox.Show(mgr.GetMLString("IDS_PasswordError01", "Password must be in 16 digits."), 
						mgr.GetMLString("IDS_MESSAGE_102", "Error"), 
						MessageBoxButtons.OK, 
						MessageBoxIcon.Hand);
					return;
				}
				// Each character is queued as its full UTF-16 code, one entry per character.
				for(int i = 0; i <= (tempString.Length - 1); i++)
					number.Add(tempString[i]);
			}
			else if(plcType.IsOpenNet())
			{
				// Up to 16 characters are allowed, and an empty password also passes here.
				if(tempString.Length > 16)
				{
					MessageBox.Show(mgr.GetMLString("IDS_PasswordError01", "Password must be in 16 digits."), 
						mgr.GetMLString("IDS_MESSAGE_102", "Error"), MessageBoxButtons.OK,
						MessageBoxIcon.Hand);
					return;
				}
				// The byte cast keeps only the low 8 bits of each character, so 'A' (0x41) stays
				// 0x41.
				for(int i = 0; i <= (tempString.Length - 1); i++)
					number.Add((byte)tempString[i]);
			}
			else
			{
				// All other models need exactly 4 characters, which become two entries below.
				if(tempString.Length != 4)
				{
					MessageBox.Show(mgr.GetMLString("IDS_PasswordError02", "Password must be 4-digit hex decimal."), 
						mgr.GetMLString("IDS_MESSAGE_102", "Error"), 
						MessageBoxButtons.OK,
						MessageBoxIcon.Hand);
					return;
				}
				// Any non-hex character among the first three stops here with the hex error.
				for(int i = 0; i < (tempString.Length - 1); i++)
				{
					if(!Uri.IsHexDigit(tempString[i]))
					{
						MessageBox.Show(mgr.GetMLString("IDS_PasswordError02", "Password must be 4-digit hex decimal."), 
							mgr.GetMLString("IDS_MESSAGE_102", "Error"), MessageBoxButtons.OK,
							MessageBoxIcon.Hand);
						return;
					}
				}
				// TryParse with HexNumber accepts either letter case, so "12ab" and "12AB" both
				// give 0x12AB.
				UInt32 digitValue;
				// Four hex digits always fit, so the value is at most 0xFFFF and the UInt16 casts
				// below keep all of it.
				if(!UInt32.TryParse(tempString, System.Globalization.NumberStyles.HexNumber, null, out digitValue))
				{
					MessageBox.Show(mgr.GetMLString("IDS_PasswordError02", "Password must be 4-digit hex decimal."), 
						mgr.GetMLString("IDS_MESSAGE_102", "Error"), MessageBoxButtons.OK,
						MessageBoxIcon.Hand);
					return;
				}
				// The high byte goes first, then the whole value, so "12AB" queues 0x12 and then
				// 0x12AB.
				number.Add((UInt16)(((UInt16)digitValue >> 8) & 0xFF));
				// The second entry is the full 16-bit value, not the low byte, so "00FF" queues
				// 0x00 and then 0x00FF.
				number.Add((UInt16)digitValue);
			}

			//Proceed to register the items to write.

			if(rbtnUnprotect.Checked)
			{
				// Unprotect is queued without any confirmation.
				monitorMgr.RegisterItemsToWrite.Push(new PLCDataToWrite(EnumPLCData.CancelProtectPassword, number));
			}
			else
			{
				//Input confirm password
				string strconfrimkey = txtConfirmPassword.Text;
				// Confirmation is checked only when protecting, because the confirm box is hidden
				// while Disable Protect is selected.
				if(tempString != strconfrimkey)
				{
					// The != test is ordinal and case-sensitive, so "12ab" confirmed as "12AB" is
					// rejected here although both parse to the same value.
					MessageBox.Show(mgr.GetMLString("IDS_PasswordError04", "Password is not correct."), 
						mgr.GetMLString("IDS_MESSAGE_102", "Error"), MessageBoxButtons.OK,
						MessageBoxIcon.Hand);
					return;
				}
				// The request is only queued here. Nothing in this handler closes the dialog.
				if(rbtnWriteProtect.Checked || rbtnReadProtect.Checked || rbtnReadWriteProtect.Checked || 
					rbtnEnableProtect.Checked)
					monitorMgr.RegisterItemsToWrite.Push(new PLCDataToWrite(EnumPLCData.ProtectPassword, number));
			}
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			// btnCancel is also the form's CancelButton with DialogResult.Cancel, so Esc takes the
			// same path.
			this.Close();
		}

		#endregion

		#region private functions
		/// <summary>
		/// The MaxLength branches are tried in order: the Micro97 name, then the two Micro3 names,
		/// then the FC4A and FC5A families. A model that matches none keeps the designer's default
		/// limit.
		/// </summary>
		private void SetUpDialog()
		{

			// Disable Protect is the starting choice, so the confirm field starts hidden to match
			// it.
			rbtnUnprotect.Checked = true;
			rbtnReadProtect.Checked = false;
			rbtnWriteProtect.Checked = false;
			rbtnReadWriteProtect.Checked = false;
			rbtnEnableProtect.Checked = false;
			
			lblConfirmPassword.Visible = false;
			txtConfirmPassword.Visible = false;

			// Read, write and read/write choices are hidden for every model. rbtnReadProtect
			// shares its position with rbtnEnableProtect in the designer, so only Enable Protect
			// shows in that spot.
			rbtnWriteProtect.Visible = false;
			rbtnReadProtect.Visible = false;
			rbtnReadWriteProtect.Visible = false;

			XMLResourceManager xmlMgr = XMLResourceManager.Default;
			// Default title; the FC4A branch below replaces it.
			this.Text = plcName + " " + xmlMgr.GetMLString("IDS_ProtectSetting");
			// The model is recognised by comparing its display name with localized resource
			// strings, so those strings must match what callers pass in.
			if(plcName.Equals(xmlMgr.GetMLString("IDS_Micro97")))
			{
				// Micro97 also gets localized captions for the group box and the Disable Protect
				// button.
				txtPassword.MaxLength = 16;
				txtConfirmPassword.MaxLength = 16;
				gbxProtectType.Text = xmlMgr.GetMLString("IDS_PROTECT_TYPE");
				rbtnUnprotect.Text = xmlMgr.GetMLString("IDS_PROTECT_DISABLE");
			}
			else if(plcName.Equals(xmlMgr.GetMLString("IDS_Micro3")) || 
                    plcName == xmlMgr.GetMLString("IDS_Micro3C"))
				{
					txtPassword.MaxLength = 4;
					txtConfirmPassword.MaxLength = 4;
				}
			else if (plcType.IsFc4a ()|| plcType.IsFc5aBrick()|| plcType.IsFc5aBook())
			{
				txtPassword.MaxLength = 8;
				txtConfirmPassword.MaxLength = 8;
			}

			// FC4A hides the protect type group, which leaves the default Disable Protect as the
			// only action. The form is then shrunk and the buttons moved up.
			if(plcType.IsFc4a())
			{
				// The group box is hidden on the next line as well, so hiding this button too
				// keeps it off whichever way the group is later shown.
				rbtnEnableProtect.Visible = false;
				gbxProtectType.Visible = false;
				// Two 20-pixel text boxes put the buttons at Y = 40.
				int locationY = txtPassword.Height + txtConfirmPassword.Height;
				// With the designer sizes this removes 20 + 113 = 133 pixels of height.
				this.Height -= (txtConfirmPassword.Height + gbxProtectType.Height);

				btnOk.Location = new System.Drawing.Point(btnOk.Location.X, locationY);
				btnCancel.Location = new System.Drawing.Point(btnCancel.Location.X, locationY);
				btnHelp.Location = new System.Drawing.Point(btnHelp.Location.X, locationY);
				// The FC4A title names the disable action instead of the protect setting.
				this.Text	= plcName + " " + xmlMgr.GetMLString("IDS_PROTECT_DISABLE");
			}
		}

		/// <summary>
		/// The handler ignores whether the button was checked or unchecked and always hides the
		/// confirm field.
		/// </summary>
		private void rbtnUnprotect_CheckedChanged(object sender, EventArgs e)
		{
			lblConfirmPassword.Visible = false;
			txtConfirmPassword.Visible = false;
		}

		private void rbtnEnableProtect_CheckedChanged(object sender, EventArgs e)
		{
			lblConfirmPassword.Visible = true;
			txtConfirmPassword.Visible = true;
		}

		private void rbtnReadProtect_CheckedChanged(object sender, EventArgs e)
		{
			lblConfirmPassword.Visible = true;
			txtConfirmPassword.Visible = true;
		}

		private void rbtnWriteProtect_CheckedChanged(object sender, EventArgs e)
		{
			lblConfirmPassword.Visible = true;
			txtConfirmPassword.Visible = true;
		}

		private void rbtnReadWriteProtect_CheckedChanged(object sender, EventArgs e)
		{
			lblConfirmPassword.Visible = true;
			txtConfirmPassword.Visible = true;
		}

		/// <summary>
		/// Uses the current radio selection to choose the message, so it reflects whatever is
		/// checked at the moment it is called.
		/// </summary>
		public void ShowErrorMessage()
		{
			XMLResourceManager mgr = XMLResourceManager.Default;
			// Only enable-protect and unprotect have a failure message. The read, write and
			// read/write choices show nothing.
			if(rbtnEnableProtect.Checked)
				MessageBox.Show(mgr.GetMLString("IDS_PasswordError05", "Program protect is failed."), 
				mgr.GetMLString("IDS_MESSAGE_102", "Error"), MessageBoxButtons.OK,
				MessageBoxIcon.Hand);

			if(rbtnUnprotect.Checked)
				MessageBox.Show(mgr.GetMLString("IDS_PasswordError03", "Program protect cancel is failed."),
				mgr.GetMLString("IDS_MESSAGE_102", "Error"), MessageBoxButtons.OK,
				MessageBoxIcon.Hand);
		}

		/// <summary>
		/// Selecting all text on entry means typing replaces the whole masked entry instead of
		/// inserting into it.
		/// </summary>
		private void textBox_Enter(object sender, EventArgs e)
		{
			((TextBox)sender).SelectAll();
		}

		private void txtConfirmPassword_KeyDown(object sender, KeyEventArgs e)
		{
			// Only the confirm box is wired to this handler. Ctrl+Backspace is passed to
			// HelperFunctions together with a temporary TextBoxX that holds a copy of the text.
			if (e.KeyCode == Keys.Back && e.Modifiers == Keys.Control)
			{
				//no backspace if ctrl key is pressed
				HelperFunctions.HandleKeyDownForTextBox(new DevComponents.DotNetBar.Controls.TextBoxX() { Text = ((TextBox)sender).Text }, e);			
			}
		}

		private void btnHelp_Click(object sender, EventArgs e)
		{
			// Opens the WindLDR help topic for this dialog.
			GlobalFunctions.ShowHelp(this, HelpFileType.WindLDR, (long)HELPID.IDH_X_DLG_PASSWORD);
		}

		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			// F1 is caught at form level so it works whichever control has focus; returning true
			// stops further handling of the key.
			if(keyData == Keys.F1)
			{
				// The help handler does not use its arguments, so F1 can pass nulls.
				btnHelp_Click(null, null);
				return true;
			}
			return base.ProcessCmdKey(ref msg, keyData);
		}
		#endregion

		#region clean up
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The components container is released only on an explicit Dispose, not during
			// finalization.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblPassword = new System.Windows.Forms.Label();
			this.lblConfirmPassword = new System.Windows.Forms.Label();
			this.txtPassword = new System.Windows.Forms.TextBox();
			this.txtConfirmPassword = new System.Windows.Forms.TextBox();
			this.gbxProtectType = new System.Windows.Forms.GroupBox();
			this.rbtnEnableProtect = new System.Windows.Forms.RadioButton();
			this.rbtnReadWriteProtect = new System.Windows.Forms.RadioButton();
			this.rbtnWriteProtect = new System.Windows.Forms.RadioButton();
			this.rbtnReadProtect = new System.Windows.Forms.RadioButton();
			this.rbtnUnprotect = new System.Windows.Forms.RadioButton();
			this.btnOk = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnHelp = new System.Windows.Forms.Button();
			this.gbxProtectType.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblPassword
			// 
			this.lblPassword.Location = new System.Drawing.Point(35, 9);
			this.lblPassword.Name = "lblPassword";
			this.lblPassword.Size = new System.Drawing.Size(100, 23);
			this.lblPassword.TabIndex = 0;
			this.lblPassword.Tag = "TXT=PASSWORD_0;";
			this.lblPassword.Text = "Password:";
			// 
			// lblConfirmPassword
			// 
			this.lblConfirmPassword.AutoSize = true;
			this.lblConfirmPassword.Location = new System.Drawing.Point(35, 38);
			this.lblConfirmPassword.Name = "lblConfirmPassword";
			this.lblConfirmPassword.Size = new System.Drawing.Size(94, 13);
			this.lblConfirmPassword.TabIndex = 1;
			this.lblConfirmPassword.Tag = "TXT=CONFIRM_PASSWORD_0;";
			this.lblConfirmPassword.Text = "Confirm Password:";
			// 
			// txtPassword
			// 
			this.txtPassword.Location = new System.Drawing.Point(141, 9);
			this.txtPassword.Name = "txtPassword";
			this.txtPassword.Size = new System.Drawing.Size(113, 20);
			this.txtPassword.TabIndex = 2;
			this.txtPassword.UseSystemPasswordChar = true;
			this.txtPassword.Enter += new System.EventHandler(this.textBox_Enter);
			// 
			// txtConfirmPassword
			// 
			this.txtConfirmPassword.Location = new System.Drawing.Point(141, 35);
			this.txtConfirmPassword.Name = "txtConfirmPassword";
			this.txtConfirmPassword.Size = new System.Drawing.Size(113, 20);
			this.txtConfirmPassword.TabIndex = 3;
			this.txtConfirmPassword.UseSystemPasswordChar = true;
			this.txtConfirmPassword.Enter += new System.EventHandler(this.textBox_Enter);
			this.txtConfirmPassword.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtConfirmPassword_KeyDown);
			// 
			// gbxProtectType
			// 
			this.gbxProtectType.Controls.Add(this.rbtnEnableProtect);
			this.gbxProtectType.Controls.Add(this.rbtnReadWriteProtect);
			this.gbxProtectType.Controls.Add(this.rbtnWriteProtect);
			this.gbxProtectType.Controls.Add(this.rbtnReadProtect);
			this.gbxProtectType.Controls.Add(this.rbtnUnprotect);
			this.gbxProtectType.Location = new System.Drawing.Point(12, 61);
			this.gbxProtectType.Name = "gbxProtectType";
			this.gbxProtectType.Size = new System.Drawing.Size(298, 113);
			this.gbxProtectType.TabIndex = 4;
			this.gbxProtectType.TabStop = false;
			this.gbxProtectType.Tag = "TXT=DISABLE_ENABLE_PROTECT_0;";
			this.gbxProtectType.Text = " Disable/Enable Protect: ";
			// 
			// rbtnEnableProtect
			// 
			this.rbtnEnableProtect.AutoSize = true;
			this.rbtnEnableProtect.Location = new System.Drawing.Point(30, 41);
			this.rbtnEnableProtect.Name = "rbtnEnableProtect";
			this.rbtnEnableProtect.Size = new System.Drawing.Size(95, 17);
			this.rbtnEnableProtect.TabIndex = 4;
			this.rbtnEnableProtect.TabStop = true;
			this.rbtnEnableProtect.Tag = "TXT=ENABLE_PROTECT_0;";
			this.rbtnEnableProtect.Text = "Enable Protect";
			this.rbtnEnableProtect.UseVisualStyleBackColor = true;
			this.rbtnEnableProtect.CheckedChanged += new System.EventHandler(this.rbtnEnableProtect_CheckedChanged);
			// 
			// rbtnReadWriteProtect
			// 
			this.rbtnReadWriteProtect.AutoSize = true;
			this.rbtnReadWriteProtect.Location = new System.Drawing.Point(30, 87);
			this.rbtnReadWriteProtect.Name = "rbtnReadWriteProtect";
			this.rbtnReadWriteProtect.Size = new System.Drawing.Size(137, 17);
			this.rbtnReadWriteProtect.TabIndex = 3;
			this.rbtnReadWriteProtect.TabStop = true;
			this.rbtnReadWriteProtect.Tag = "TXT=SET_READ_WRITE_PROTECT_0;";
			this.rbtnReadWriteProtect.Text = "Set Read/Write Protect";
			this.rbtnReadWriteProtect.UseVisualStyleBackColor = true;
			this.rbtnReadWriteProtect.CheckedChanged += new System.EventHandler(this.rbtnReadWriteProtect_CheckedChanged);
			// 
			// rbtnWriteProtect
			// 
			this.rbtnWriteProtect.AutoSize = true;
			this.rbtnWriteProtect.Location = new System.Drawing.Point(30, 64);
			this.rbtnWriteProtect.Name = "rbtnWriteProtect";
			this.rbtnWriteProtect.Size = new System.Drawing.Size(106, 17);
			this.rbtnWriteProtect.TabIndex = 2;
			this.rbtnWriteProtect.TabStop = true;
			this.rbtnWriteProtect.Tag = "TXT=SET_WRITE_PROTECT_0;";
			this.rbtnWriteProtect.Text = "Set Write Protect";
			this.rbtnWriteProtect.UseVisualStyleBackColor = true;
			this.rbtnWriteProtect.CheckedChanged += new System.EventHandler(this.rbtnWriteProtect_CheckedChanged);
			// 
			// rbtnReadProtect
			// 
			this.rbtnReadProtect.AutoSize = true;
			this.rbtnReadProtect.Location = new System.Drawing.Point(30, 41);
			this.rbtnReadProtect.Name = "rbtnReadProtect";
			this.rbtnReadProtect.Size = new System.Drawing.Size(107, 17);
			this.rbtnReadProtect.TabIndex = 1;
			this.rbtnReadProtect.TabStop = true;
			this.rbtnReadProtect.Text = "Set Read Protect";
			this.rbtnReadProtect.UseVisualStyleBackColor = true;
			this.rbtnReadProtect.CheckedChanged += new System.EventHandler(this.rbtnReadProtect_CheckedChanged);
			// 
			// rbtnUnprotect
			// 
			this.rbtnUnprotect.AutoSize = true;
			this.rbtnUnprotect.Location = new System.Drawing.Point(30, 19);
			this.rbtnUnprotect.Name = "rbtnUnprotect";
			this.rbtnUnprotect.Size = new System.Drawing.Size(97, 17);
			this.rbtnUnprotect.TabIndex = 0;
			this.rbtnUnprotect.TabStop = true;
			this.rbtnUnprotect.Tag = "TXT=DISABLE_PROTECT_0;";
			this.rbtnUnprotect.Text = "Disable Protect";
			this.rbtnUnprotect.UseVisualStyleBackColor = true;
			this.rbtnUnprotect.CheckedChanged += new System.EventHandler(this.rbtnUnprotect_CheckedChanged);
			// 
			// btnOk
			// 
			this.btnOk.Location = new System.Drawing.Point(48, 180);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(64, 24);
			this.btnOk.TabIndex = 5;
			this.btnOk.Tag = "TXT=OK_1;";
			this.btnOk.Text = "&OK";
			this.btnOk.UseVisualStyleBackColor = true;
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(128, 180);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(64, 24);
			this.btnCancel.TabIndex = 6;
			this.btnCancel.Tag = "TXT=CANCEL_1;";
			this.btnCancel.Text = "&Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnHelp
			// 
			this.btnHelp.Location = new System.Drawing.Point(208, 180);
			this.btnHelp.Name = "btnHelp";
			this.btnHelp.Size = new System.Drawing.Size(64, 24);
			this.btnHelp.TabIndex = 14;
			this.btnHelp.Tag = "TXT=HELP_1;";
			this.btnHelp.Text = "&Help";
			this.btnHelp.UseVisualStyleBackColor = true;
			this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
			// 
			// PasswordDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(322, 210);
			this.Controls.Add(this.btnHelp);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.gbxProtectType);
			this.Controls.Add(this.txtConfirmPassword);
			this.Controls.Add(this.txtPassword);
			this.Controls.Add(this.lblConfirmPassword);
			this.Controls.Add(this.lblPassword);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "PasswordDialog";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.gbxProtectType.ResumeLayout(false);
			this.gbxProtectType.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
