namespace WindLDR.DialogManager
{
    partial class ErrorMessageDialogForSubroutine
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
            this.cmbSerialNo = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.lblXError = new DevComponents.DotNetBar.LabelX();
            this.panelButton = new System.Windows.Forms.Panel();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.btnOk = new DevComponents.DotNetBar.ButtonX();
            this.lblXSerialNo = new DevComponents.DotNetBar.LabelX();
            this.panelButton.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmbSerialNo
            // 
            this.cmbSerialNo.DisplayMember = "Text";
            this.cmbSerialNo.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbSerialNo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSerialNo.FormattingEnabled = true;
            this.cmbSerialNo.ItemHeight = 14;
            this.cmbSerialNo.Location = new System.Drawing.Point(153, 70);
            this.cmbSerialNo.Name = "cmbSerialNo";
            this.cmbSerialNo.Size = new System.Drawing.Size(82, 20);
            this.cmbSerialNo.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cmbSerialNo.TabIndex = 0;
            // 
            // lblXError
            // 
            this.lblXError.AutoSize = true;
            // 
            // 
            // 
            this.lblXError.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblXError.Location = new System.Drawing.Point(12, 11);
            this.lblXError.Name = "lblXError";
            this.lblXError.Size = new System.Drawing.Size(33, 16);
            this.lblXError.TabIndex = 1;
            this.lblXError.Text = "Error";
            // 
            // panelButton
            // 
            this.panelButton.Controls.Add(this.btnCancel);
            this.panelButton.Controls.Add(this.btnOk);
            this.panelButton.Location = new System.Drawing.Point(41, 96);
            this.panelButton.Name = "panelButton";
            this.panelButton.Size = new System.Drawing.Size(194, 31);
            this.panelButton.TabIndex = 8;
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(110, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 22);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Tag = "TXT=CANCEL_0;";
            this.btnCancel.Text = "Cancel";
            this.btnCancel.ThemeAware = true;
            // 
            // btnOk
            // 
            this.btnOk.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOk.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnOk.Location = new System.Drawing.Point(3, 3);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(80, 22);
            this.btnOk.TabIndex = 7;
            this.btnOk.Tag = "TXT=OK_0;";
            this.btnOk.Text = "OK";
            this.btnOk.ThemeAware = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // lblXSerialNo
            // 
            this.lblXSerialNo.AutoSize = true;
            // 
            // 
            // 
            this.lblXSerialNo.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblXSerialNo.Location = new System.Drawing.Point(12, 72);
            this.lblXSerialNo.Name = "lblXSerialNo";
            this.lblXSerialNo.Size = new System.Drawing.Size(26, 16);
            this.lblXSerialNo.TabIndex = 2;
            this.lblXSerialNo.Tag = "";
            this.lblXSerialNo.Text = "No.:";
            // 
            // ErrorMessageDialogForSubroutine
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(289, 130);
            this.Controls.Add(this.panelButton);
            this.Controls.Add(this.lblXSerialNo);
            this.Controls.Add(this.lblXError);
            this.Controls.Add(this.cmbSerialNo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ErrorMessageDialogForSubroutine";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "TXT=IDS_ERROR;";
            this.Text = "Error";
            this.Load += new System.EventHandler(this.ErrorMessageDialogForSubroutine_Load);
            this.panelButton.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbSerialNo;
        private DevComponents.DotNetBar.LabelX lblXError;
        private System.Windows.Forms.Panel panelButton;
        private DevComponents.DotNetBar.ButtonX btnCancel;
        private DevComponents.DotNetBar.ButtonX btnOk;
        private DevComponents.DotNetBar.LabelX lblXSerialNo;
    }
}
