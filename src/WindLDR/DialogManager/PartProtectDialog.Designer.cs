namespace WindLDR.DialogManager
{
	partial class PartProtectDialog
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.btnCancel = new DevComponents.DotNetBar.ButtonX();
			this.btnOk = new DevComponents.DotNetBar.ButtonX();
			this.lblProtectId = new DevComponents.DotNetBar.LabelX();
			this.lblConfirmProtectId = new DevComponents.DotNetBar.LabelX();
			this.txtProtectId = new DevComponents.DotNetBar.Controls.TextBoxX();
			this.txtConfirmProtectId = new DevComponents.DotNetBar.Controls.TextBoxX();
			this.SuspendLayout();
			// 
			// btnCancel
			// 
			this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(166, 69);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(80, 24);
			this.btnCancel.TabIndex = 8;
			this.btnCancel.Tag = "TXT=CANCEL_0;";
			this.btnCancel.Text = "Cancel";
			this.btnCancel.ThemeAware = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnOk
			// 
			this.btnOk.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnOk.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.btnOk.Location = new System.Drawing.Point(80, 69);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(80, 24);
			this.btnOk.TabIndex = 7;
			this.btnOk.Tag = "TXT=OK_0;";
			this.btnOk.Text = "OK";
			this.btnOk.ThemeAware = true;
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			// 
			// lblProtectId
			// 
			this.lblProtectId.AutoSize = true;
			this.lblProtectId.BackColor = System.Drawing.SystemColors.Control;
			this.lblProtectId.Location = new System.Drawing.Point(12, 15);
			this.lblProtectId.Name = "lblProtectId";
			this.lblProtectId.Size = new System.Drawing.Size(56, 16);
			this.lblProtectId.TabIndex = 32;
			this.lblProtectId.Tag = "TXT=PROTECT_ID_0;";
			this.lblProtectId.Text = "Protect ID:";
			// 
			// lblConfirmProtectId
			// 
			this.lblConfirmProtectId.AutoSize = true;
			this.lblConfirmProtectId.BackColor = System.Drawing.SystemColors.Control;
			this.lblConfirmProtectId.Location = new System.Drawing.Point(12, 42);
			this.lblConfirmProtectId.Name = "lblConfirmProtectId";
			this.lblConfirmProtectId.Size = new System.Drawing.Size(99, 16);
			this.lblConfirmProtectId.TabIndex = 33;
			this.lblConfirmProtectId.Tag = "TXT=ID_FOR_CONFIRMATION_0;";
			this.lblConfirmProtectId.Text = "ID for confirmation:";
			// 
			// txtProtectId
			// 
			this.txtProtectId.Border.Class = "TextBoxBorder";
			this.txtProtectId.Location = new System.Drawing.Point(146, 10);
			this.txtProtectId.MaxLength = 9;
			this.txtProtectId.Name = "txtProtectId";
			this.txtProtectId.Size = new System.Drawing.Size(100, 21);
			this.txtProtectId.TabIndex = 5;
			this.txtProtectId.Tag = "";
			this.txtProtectId.UseSystemPasswordChar = true;
			this.txtProtectId.Enter += new System.EventHandler(this.textBox_Enter);
			// 
			// txtConfirmProtectId
			// 
			this.txtConfirmProtectId.Border.Class = "TextBoxBorder";
			this.txtConfirmProtectId.Location = new System.Drawing.Point(146, 37);
			this.txtConfirmProtectId.MaxLength = 9;
			this.txtConfirmProtectId.Name = "txtConfirmProtectId";
			this.txtConfirmProtectId.Size = new System.Drawing.Size(100, 21);
			this.txtConfirmProtectId.TabIndex = 6;
			this.txtConfirmProtectId.Tag = "";
			this.txtConfirmProtectId.UseSystemPasswordChar = true;
			this.txtConfirmProtectId.Enter += new System.EventHandler(this.textBox_Enter);
			// 
			// PartProtectDialog
			// 
			this.AcceptButton = this.btnOk;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(276, 102);
			this.Controls.Add(this.txtConfirmProtectId);
			this.Controls.Add(this.txtProtectId);
			this.Controls.Add(this.lblConfirmProtectId);
			this.Controls.Add(this.lblProtectId);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOk);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "PartProtectDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Tag = "TXT=PART_PROTECT_DIALOG_0;";
			this.Text = "PartProtectDialog";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PartProtectDialog_FormClosing);
			this.Load += new System.EventHandler(this.PartProtectDialog_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private DevComponents.DotNetBar.ButtonX btnCancel;
		private DevComponents.DotNetBar.ButtonX btnOk;
		private DevComponents.DotNetBar.LabelX lblProtectId;
		private DevComponents.DotNetBar.LabelX lblConfirmProtectId;
		private DevComponents.DotNetBar.Controls.TextBoxX txtProtectId;
		private DevComponents.DotNetBar.Controls.TextBoxX txtConfirmProtectId;
	}
}
