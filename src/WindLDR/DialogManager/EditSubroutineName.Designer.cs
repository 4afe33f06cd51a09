namespace WindLDR.DialogManager
{
    partial class EditSubroutineName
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

        private void InitializeComponent()
        {
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.btnOK = new DevComponents.DotNetBar.ButtonX();
            this.cmbNumber = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.txtName = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblNumber = new DevComponents.DotNetBar.LabelX();
            this.lblName = new DevComponents.DotNetBar.LabelX();
            this.ckbProtection = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.gbxVariable = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.txtPassword = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblEnterPassword = new DevComponents.DotNetBar.LabelX();
            this.lblConfirmPassword = new DevComponents.DotNetBar.LabelX();
            this.txtConfirmPassword = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.gbxVariable.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(297, 153);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 24);
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Tag = "TXT=CANCEL_0;";
            this.btnCancel.Text = "Cancel";
            this.btnCancel.ThemeAware = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOK.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(207, 153);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 24);
            this.btnOK.TabIndex = 8;
            this.btnOK.Tag = "TXT=OK_0;";
            this.btnOK.Text = "OK";
            this.btnOK.ThemeAware = true;
            this.btnOK.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // cmbNumber
            // 
            this.cmbNumber.DisplayMember = "Text";
            this.cmbNumber.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbNumber.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbNumber.FormattingEnabled = true;
            this.cmbNumber.ItemHeight = 15;
            this.cmbNumber.Location = new System.Drawing.Point(9, 24);
            this.cmbNumber.MaxDropDownItems = 10;
            this.cmbNumber.Name = "cmbNumber";
            this.cmbNumber.Size = new System.Drawing.Size(49, 21);
            this.cmbNumber.TabIndex = 0;
            // 
            // txtName
            // 
            this.txtName.Border.Class = "TextBoxBorder";
            this.txtName.Location = new System.Drawing.Point(64, 24);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(313, 21);
            this.txtName.TabIndex = 1;
            this.txtName.Enter += new System.EventHandler(this.textBox_Enter);
            this.txtName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
            // 
            // lblNumber
            // 
            this.lblNumber.AutoSize = true;
            this.lblNumber.BackColor = System.Drawing.SystemColors.Control;
            this.lblNumber.Location = new System.Drawing.Point(9, 7);
            this.lblNumber.Name = "lblNumber";
            this.lblNumber.Size = new System.Drawing.Size(27, 17);
            this.lblNumber.TabIndex = 119;
            this.lblNumber.Tag = "TXT=NO_0;";
            this.lblNumber.Text = "No.:";
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.BackColor = System.Drawing.SystemColors.Control;
            this.lblName.Location = new System.Drawing.Point(64, 7);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(39, 17);
            this.lblName.TabIndex = 120;
            this.lblName.Tag = "TXT=NAME_1;";
            this.lblName.Text = "Name:";
            // 
            // ckbProtection
            // 
            this.ckbProtection.AutoSize = true;
            this.ckbProtection.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ckbProtection.Location = new System.Drawing.Point(27, 55);
            this.ckbProtection.Name = "ckbProtection";
            this.ckbProtection.Size = new System.Drawing.Size(113, 17);
            this.ckbProtection.TabIndex = 3;
            this.ckbProtection.Tag = "TXT=ENABLE_PROTECTION;";
            this.ckbProtection.Text = "Enable Protection";
            this.ckbProtection.CheckedChanged += new System.EventHandler(this.ckbProtection_CheckedChanged);
            // 
            // gbxVariable
            // 
            this.gbxVariable.CanvasColor = System.Drawing.SystemColors.Control;
            this.gbxVariable.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.gbxVariable.Controls.Add(this.txtConfirmPassword);
            this.gbxVariable.Controls.Add(this.lblConfirmPassword);
            this.gbxVariable.Controls.Add(this.txtPassword);
            this.gbxVariable.Controls.Add(this.lblEnterPassword);
            this.gbxVariable.DrawTitleBox = false;
            this.gbxVariable.Location = new System.Drawing.Point(14, 62);
            this.gbxVariable.Name = "gbxVariable";
            this.gbxVariable.Size = new System.Drawing.Size(363, 83);
            this.gbxVariable.Style.BackColor = System.Drawing.SystemColors.Control;
            this.gbxVariable.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.gbxVariable.Style.BackColorGradientAngle = 90;
            this.gbxVariable.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gbxVariable.Style.BorderBottomWidth = 1;
            this.gbxVariable.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.gbxVariable.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gbxVariable.Style.BorderLeftWidth = 1;
            this.gbxVariable.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gbxVariable.Style.BorderRightWidth = 1;
            this.gbxVariable.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gbxVariable.Style.BorderTopWidth = 1;
            this.gbxVariable.Style.CornerDiameter = 4;
            this.gbxVariable.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.gbxVariable.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbxVariable.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.gbxVariable.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.gbxVariable.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.gbxVariable.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.gbxVariable.TabIndex = 4;
            this.gbxVariable.Tag = "";
            // 
            // txtPassword
            // 
            this.txtPassword.Border.Class = "TextBoxBorder";
            this.txtPassword.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtPassword.Location = new System.Drawing.Point(174, 18);
            this.txtPassword.MaxLength = 8;
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(149, 21);
            this.txtPassword.TabIndex = 5;
            this.txtPassword.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
            // 
            // lblEnterPassword
            // 
            this.lblEnterPassword.AutoSize = true;
            this.lblEnterPassword.BackColor = System.Drawing.SystemColors.Control;
            this.lblEnterPassword.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblEnterPassword.Location = new System.Drawing.Point(10, 22);
            this.lblEnterPassword.Name = "lblEnterPassword";
            this.lblEnterPassword.Size = new System.Drawing.Size(87, 17);
            this.lblEnterPassword.TabIndex = 120;
            this.lblEnterPassword.Tag = "TXT=ENTER_PASSWORD;";
            this.lblEnterPassword.Text = "Enter Password:";
            // 
            // lblConfirmPassword
            // 
            this.lblConfirmPassword.AutoSize = true;
            this.lblConfirmPassword.BackColor = System.Drawing.SystemColors.Control;
            this.lblConfirmPassword.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblConfirmPassword.Location = new System.Drawing.Point(10, 49);
            this.lblConfirmPassword.Name = "lblConfirmPassword";
            this.lblConfirmPassword.Size = new System.Drawing.Size(100, 17);
            this.lblConfirmPassword.TabIndex = 120;
            this.lblConfirmPassword.Tag = "TXT=CONFIRM_PASSWORD_0;";
            this.lblConfirmPassword.Text = "Confirm Password:";
            // 
            // txtConfirmPassword
            // 
            this.txtConfirmPassword.Border.Class = "TextBoxBorder";
            this.txtConfirmPassword.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtConfirmPassword.Location = new System.Drawing.Point(174, 45);
            this.txtConfirmPassword.MaxLength = 8;
            this.txtConfirmPassword.Name = "txtConfirmPassword";
            this.txtConfirmPassword.PasswordChar = '*';
            this.txtConfirmPassword.Size = new System.Drawing.Size(149, 21);
            this.txtConfirmPassword.TabIndex = 6;
            this.txtConfirmPassword.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
            // 
            // EditSubroutineName
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(387, 183);
            this.Controls.Add(this.ckbProtection);
            this.Controls.Add(this.gbxVariable);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.lblNumber);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.cmbNumber);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EditSubroutineName";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "TXT=SUBROUTINE;";
            this.Text = "Subroutine";
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.EditBookmarkComment_HelpButtonClicked);
            this.gbxVariable.ResumeLayout(false);
            this.gbxVariable.PerformLayout();
            this.Shown += new System.EventHandler(this.EditSubroutineName_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevComponents.DotNetBar.ButtonX btnCancel;
        private DevComponents.DotNetBar.ButtonX btnOK;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbNumber;
        private DevComponents.DotNetBar.Controls.TextBoxX txtName;
        private DevComponents.DotNetBar.LabelX lblNumber;
        private DevComponents.DotNetBar.LabelX lblName;
        public DevComponents.DotNetBar.Controls.CheckBoxX ckbProtection;
        private DevComponents.DotNetBar.Controls.GroupPanel gbxVariable;
        private DevComponents.DotNetBar.Controls.TextBoxX txtPassword;
        private DevComponents.DotNetBar.LabelX lblEnterPassword;
        private DevComponents.DotNetBar.Controls.TextBoxX txtConfirmPassword;
        private DevComponents.DotNetBar.LabelX lblConfirmPassword;
    }
}
