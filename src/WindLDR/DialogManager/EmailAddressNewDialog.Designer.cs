namespace WindLDR.DialogManager
{
    partial class EmailAddressNewDialog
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
            this.rbtnBinary = new DevComponents.DotNetBar.CheckBoxItem();
            this.checkBoxItem1 = new DevComponents.DotNetBar.CheckBoxItem();
            this.txtAddress = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblComment = new DevComponents.DotNetBar.LabelX();
            this.txtComment = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btnOk = new DevComponents.DotNetBar.ButtonX();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.grpEmailAddress = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.btnDataRegister = new DevComponents.DotNetBar.ButtonX();
            this.rdbDataRegister = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.rdbDirect = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.txtDataRegister = new WLRNV4CommonDialog.Controls.TagControlLib.TagTextBox();
            this.lblDataRegister = new DevComponents.DotNetBar.LabelX();
            this.grpEmailAddress.SuspendLayout();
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
            // txtAddress
            // 
            this.txtAddress.Border.Class = "TextBoxBorder";
            this.txtAddress.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtAddress.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtAddress.Location = new System.Drawing.Point(140, 9);
            this.txtAddress.MaxLength = 255;
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.Size = new System.Drawing.Size(360, 19);
            this.txtAddress.TabIndex = 1;
            this.txtAddress.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBox_KeyDown);
            // 
            // lblComment
            // 
            this.lblComment.AutoSize = true;
            this.lblComment.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblComment.Location = new System.Drawing.Point(12, 111);
            this.lblComment.Name = "lblComment";
            this.lblComment.Size = new System.Drawing.Size(58, 16);
            this.lblComment.TabIndex = 27;
            this.lblComment.Tag = "TXT=COMMENT_1;";
            this.lblComment.Text = "Comment:";
            // 
            // txtComment
            // 
            this.txtComment.Border.Class = "TextBoxBorder";
            this.txtComment.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtComment.Location = new System.Drawing.Point(12, 129);
            this.txtComment.MaxLength = 255;
            this.txtComment.Name = "txtComment";
            this.txtComment.Size = new System.Drawing.Size(520, 19);
            this.txtComment.TabIndex = 2;
            this.txtComment.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBox_KeyDown);
            // 
            // btnOk
            // 
            this.btnOk.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOk.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(365, 157);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(80, 24);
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
            this.btnCancel.Location = new System.Drawing.Point(452, 157);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 24);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Tag = "TXT=IDS_CANCEL;";
            this.btnCancel.Text = "Cancel";
            this.btnCancel.ThemeAware = true;
            // 
            // grpEmailAddress
            // 
            this.grpEmailAddress.CanvasColor = System.Drawing.SystemColors.Control;
            this.grpEmailAddress.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.grpEmailAddress.Controls.Add(this.btnDataRegister);
            this.grpEmailAddress.Controls.Add(this.txtAddress);
            this.grpEmailAddress.Controls.Add(this.rdbDataRegister);
            this.grpEmailAddress.Controls.Add(this.rdbDirect);
            this.grpEmailAddress.Controls.Add(this.txtDataRegister);
            this.grpEmailAddress.Controls.Add(this.lblDataRegister);
            this.grpEmailAddress.DrawTitleBox = false;
            this.grpEmailAddress.Location = new System.Drawing.Point(12, 11);
            this.grpEmailAddress.Name = "grpEmailAddress";
            this.grpEmailAddress.Size = new System.Drawing.Size(520, 92);
            this.grpEmailAddress.Style.BackColor = System.Drawing.SystemColors.Control;
            this.grpEmailAddress.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.grpEmailAddress.Style.BackColorGradientAngle = 90;
            this.grpEmailAddress.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpEmailAddress.Style.BorderBottomWidth = 1;
            this.grpEmailAddress.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.grpEmailAddress.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpEmailAddress.Style.BorderLeftWidth = 1;
            this.grpEmailAddress.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpEmailAddress.Style.BorderRightWidth = 1;
            this.grpEmailAddress.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpEmailAddress.Style.BorderTopWidth = 1;
            this.grpEmailAddress.Style.CornerDiameter = 4;
            this.grpEmailAddress.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.grpEmailAddress.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpEmailAddress.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.grpEmailAddress.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.grpEmailAddress.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpEmailAddress.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpEmailAddress.TabIndex = 0;
            this.grpEmailAddress.TabStop = true;
            this.grpEmailAddress.Tag = "TXT=EMAIL_ADDRESS_2;";
            this.grpEmailAddress.Text = "E-mail Address:";
            // 
            // btnDataRegister
            // 
            this.btnDataRegister.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDataRegister.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnDataRegister.Enabled = false;
            this.btnDataRegister.Location = new System.Drawing.Point(272, 38);
            this.btnDataRegister.Name = "btnDataRegister";
            this.btnDataRegister.Size = new System.Drawing.Size(18, 17);
            this.btnDataRegister.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnDataRegister.TabIndex = 8;
            this.btnDataRegister.Text = "...";
            this.btnDataRegister.Click += new System.EventHandler(this.btnDataRegister_Click);
            // 
            // rdbDataRegister
            // 
            this.rdbDataRegister.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rdbDataRegister.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rdbDataRegister.FocusCuesEnabled = false;
            this.rdbDataRegister.Location = new System.Drawing.Point(5, 35);
            this.rdbDataRegister.Name = "rdbDataRegister";
            this.rdbDataRegister.Size = new System.Drawing.Size(130, 21);
            this.rdbDataRegister.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.rdbDataRegister.TabIndex = 5;
            this.rdbDataRegister.TabStop = false;
            this.rdbDataRegister.Tag = "TXT=DATA_REGISTER_02;";
            this.rdbDataRegister.Text = "Data Register:";
            this.rdbDataRegister.CheckedChanged += new System.EventHandler(this.rdbEmail_CheckedChanged);
            // 
            // rdbDirect
            // 
            this.rdbDirect.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rdbDirect.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rdbDirect.Checked = true;
            this.rdbDirect.CheckState = System.Windows.Forms.CheckState.Checked;
            this.rdbDirect.CheckValue = "Y";
            this.rdbDirect.FocusCuesEnabled = false;
            this.rdbDirect.Location = new System.Drawing.Point(5, 7);
            this.rdbDirect.Name = "rdbDirect";
            this.rdbDirect.Size = new System.Drawing.Size(130, 21);
            this.rdbDirect.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.rdbDirect.TabIndex = 5;
            this.rdbDirect.TabStop = false;
            this.rdbDirect.Tag = "TXT=EMAIL_DIRECT;";
            this.rdbDirect.Text = "Direct:";
            this.rdbDirect.CheckedChanged += new System.EventHandler(this.rdbEmail_CheckedChanged);
            // 
            // txtDataRegister
            // 
            this.txtDataRegister.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.txtDataRegister.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.txtDataRegister.Border.Class = "TextBoxBorder";
            this.txtDataRegister.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtDataRegister.Enabled = false;
            this.txtDataRegister.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtDataRegister.IsItemSelectedEnter = false;
            this.txtDataRegister.IsExistAutoCompListData = false;
            this.txtDataRegister.Location = new System.Drawing.Point(140, 37);
            this.txtDataRegister.MaxLength = 20;
            this.txtDataRegister.Name = "txtDataRegister";
            this.txtDataRegister.Size = new System.Drawing.Size(150, 19);
            this.txtDataRegister.TabIndex = 6;
            this.txtDataRegister.TextChanged += new System.EventHandler(this.txtDataRegister_TextChanged);
            this.txtDataRegister.GotFocus += new System.EventHandler(this.textBox_GotFocus);
            this.txtDataRegister.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBox_KeyDown);
            this.txtDataRegister.Leave += new System.EventHandler(this.txtDataRegister_Leave);
            // 
            // lblDataRegister
            // 
            this.lblDataRegister.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblDataRegister.Enabled = false;
            this.lblDataRegister.Location = new System.Drawing.Point(300, 39);
            this.lblDataRegister.Name = "lblDataRegister";
            this.lblDataRegister.Size = new System.Drawing.Size(160, 18);
            this.lblDataRegister.TabIndex = 7;
            // 
            // EmailAddressNewDialog
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(550, 185);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.grpEmailAddress);
            this.Controls.Add(this.txtComment);
            this.Controls.Add(this.lblComment);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EmailAddressNewDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "TXT=EMAIL_NEW_DIALOG;";
            this.Text = "New E-mail";
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.EmailAddressNewDialog_HelpButtonClicked);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.EmailAddressNewDialog_FormClosing);
            this.Shown += new System.EventHandler(this.EmailAddressNewDialog_Shown);
            this.grpEmailAddress.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevComponents.DotNetBar.CheckBoxItem rbtnBinary;
        private DevComponents.DotNetBar.CheckBoxItem checkBoxItem1;
        private DevComponents.DotNetBar.Controls.TextBoxX txtAddress;
        private DevComponents.DotNetBar.LabelX lblComment;
        private DevComponents.DotNetBar.Controls.TextBoxX txtComment;
        private DevComponents.DotNetBar.ButtonX btnOk;
        private DevComponents.DotNetBar.ButtonX btnCancel;
        private DevComponents.DotNetBar.Controls.GroupPanel grpEmailAddress;
        private DevComponents.DotNetBar.Controls.CheckBoxX rdbDirect;
        private DevComponents.DotNetBar.Controls.CheckBoxX rdbDataRegister;
        private DevComponents.DotNetBar.LabelX lblDataRegister;
        private WLRNV4CommonDialog.Controls.TagControlLib.TagTextBox txtDataRegister;
        private DevComponents.DotNetBar.ButtonX btnDataRegister;
    }
}
