namespace WindLDR.DialogManager
{
    partial class BitShiftRotateInstructionDialog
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
            this.groupBoxDataType = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.cmbDataType = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.frameType = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.rdbtnSeven = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.rdbtnOne = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.rdbtnFive = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.rdbtnTwo = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.rdbtnSix = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.rdbtnThree = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.rdbtnFour = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.label1 = new DevComponents.DotNetBar.LabelX();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.btnOk = new DevComponents.DotNetBar.ButtonX();
            this.txtBits = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblBits = new DevComponents.DotNetBar.LabelX();
            this.btnSourceTagNameEditor = new DevComponents.DotNetBar.ButtonX();
            this.txtSourceComment = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtSourceAllocationNo = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtSourceTagName = new WLRNV4CommonDialog.Controls.TagControlLib.TagTextBox();
            this.lblS1 = new DevComponents.DotNetBar.LabelX();
            this.labelComment = new DevComponents.DotNetBar.LabelX();
            this.labelAllocationNumber = new DevComponents.DotNetBar.LabelX();
            this.lblTagName = new DevComponents.DotNetBar.LabelX();
            this.groupBoxDataType.SuspendLayout();
            this.frameType.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxDataType
            // 
            this.groupBoxDataType.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupBoxDataType.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupBoxDataType.Controls.Add(this.cmbDataType);
            this.groupBoxDataType.DrawTitleBox = false;
            this.groupBoxDataType.Location = new System.Drawing.Point(12, 196);
            this.groupBoxDataType.Name = "groupBoxDataType";
            this.groupBoxDataType.Size = new System.Drawing.Size(162, 49);
            this.groupBoxDataType.Style.BackColor = System.Drawing.SystemColors.Control;
            this.groupBoxDataType.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.groupBoxDataType.Style.BackColorGradientAngle = 90;
            this.groupBoxDataType.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupBoxDataType.Style.BorderBottomWidth = 1;
            this.groupBoxDataType.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupBoxDataType.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupBoxDataType.Style.BorderLeftWidth = 1;
            this.groupBoxDataType.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupBoxDataType.Style.BorderRightWidth = 1;
            this.groupBoxDataType.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupBoxDataType.Style.BorderTopWidth = 1;
            this.groupBoxDataType.Style.CornerDiameter = 4;
            this.groupBoxDataType.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupBoxDataType.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxDataType.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupBoxDataType.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupBoxDataType.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupBoxDataType.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupBoxDataType.TabIndex = 6;
            this.groupBoxDataType.Tag = "TXT=DATA TYPE_1;";
            this.groupBoxDataType.Text = "Data Type:";
            // 
            // cmbDataType
            // 
            this.cmbDataType.DisplayMember = "Text";
            this.cmbDataType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbDataType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDataType.FormattingEnabled = true;
            this.cmbDataType.ItemHeight = 15;
            this.cmbDataType.Location = new System.Drawing.Point(11, 2);
            this.cmbDataType.Name = "cmbDataType";
            this.cmbDataType.Size = new System.Drawing.Size(133, 21);
            this.cmbDataType.TabIndex = 0;
            // 
            // frameType
            // 
            this.frameType.AutoScroll = true;
            this.frameType.CanvasColor = System.Drawing.SystemColors.Control;
            this.frameType.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.frameType.Controls.Add(this.rdbtnSeven);
            this.frameType.Controls.Add(this.rdbtnOne);
            this.frameType.Controls.Add(this.rdbtnFive);
            this.frameType.Controls.Add(this.rdbtnTwo);
            this.frameType.Controls.Add(this.rdbtnSix);
            this.frameType.Controls.Add(this.rdbtnThree);
            this.frameType.Controls.Add(this.rdbtnFour);
            this.frameType.DrawTitleBox = false;
            this.frameType.Location = new System.Drawing.Point(12, 8);
            this.frameType.Name = "frameType";
            this.frameType.Size = new System.Drawing.Size(162, 182);
            this.frameType.Style.BackColor = System.Drawing.SystemColors.Control;
            this.frameType.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.frameType.Style.BackColorGradientAngle = 90;
            this.frameType.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.frameType.Style.BorderBottomWidth = 1;
            this.frameType.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.frameType.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.frameType.Style.BorderLeftWidth = 1;
            this.frameType.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.frameType.Style.BorderRightWidth = 1;
            this.frameType.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.frameType.Style.BorderTopWidth = 1;
            this.frameType.Style.CornerDiameter = 4;
            this.frameType.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.frameType.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.frameType.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.frameType.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.frameType.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.frameType.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.frameType.TabIndex = 5;
            this.frameType.Tag = "TXT=TYPE_1;";
            this.frameType.Text = "Type:";
            // 
            // rdbtnSeven
            // 
            this.rdbtnSeven.AutoSize = true;
            this.rdbtnSeven.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rdbtnSeven.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rdbtnSeven.Location = new System.Drawing.Point(4, 123);
            this.rdbtnSeven.Name = "rdbtnSeven";
            this.rdbtnSeven.Size = new System.Drawing.Size(141, 17);
            this.rdbtnSeven.TabIndex = 6;
            this.rdbtnSeven.TabStop = false;
            this.rdbtnSeven.Text = "BCDLS (BCD Left Shift)";
            this.rdbtnSeven.Visible = false;
            this.rdbtnSeven.CheckedChanged += new System.EventHandler(this.InstructionType_CheckedChanged);
            // 
            // rdbtnOne
            // 
            this.rdbtnOne.AutoSize = true;
            this.rdbtnOne.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rdbtnOne.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rdbtnOne.Location = new System.Drawing.Point(4, 3);
            this.rdbtnOne.Name = "rdbtnOne";
            this.rdbtnOne.Size = new System.Drawing.Size(108, 17);
            this.rdbtnOne.TabIndex = 0;
            this.rdbtnOne.TabStop = false;
            this.rdbtnOne.Text = "SFTL (Shift Left)";
            this.rdbtnOne.Visible = false;
            this.rdbtnOne.CheckedChanged += new System.EventHandler(this.InstructionType_CheckedChanged);
            // 
            // rdbtnFive
            // 
            this.rdbtnFive.AutoSize = true;
            this.rdbtnFive.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rdbtnFive.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rdbtnFive.Location = new System.Drawing.Point(4, 83);
            this.rdbtnFive.Name = "rdbtnFive";
            this.rdbtnFive.Size = new System.Drawing.Size(182, 17);
            this.rdbtnFive.TabIndex = 4;
            this.rdbtnFive.TabStop = false;
            this.rdbtnFive.Text = "ROTLC (Rotate Left with Carry)";
            this.rdbtnFive.Visible = false;
            this.rdbtnFive.CheckedChanged += new System.EventHandler(this.InstructionType_CheckedChanged);
            // 
            // rdbtnTwo
            // 
            this.rdbtnTwo.AutoSize = true;
            this.rdbtnTwo.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rdbtnTwo.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rdbtnTwo.Location = new System.Drawing.Point(4, 23);
            this.rdbtnTwo.Name = "rdbtnTwo";
            this.rdbtnTwo.Size = new System.Drawing.Size(116, 17);
            this.rdbtnTwo.TabIndex = 1;
            this.rdbtnTwo.TabStop = false;
            this.rdbtnTwo.Text = "SFTR (Shift Right)";
            this.rdbtnTwo.Visible = false;
            this.rdbtnTwo.CheckedChanged += new System.EventHandler(this.InstructionType_CheckedChanged);
            // 
            // rdbtnSix
            // 
            this.rdbtnSix.AutoSize = true;
            this.rdbtnSix.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rdbtnSix.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rdbtnSix.Location = new System.Drawing.Point(4, 103);
            this.rdbtnSix.Name = "rdbtnSix";
            this.rdbtnSix.Size = new System.Drawing.Size(191, 17);
            this.rdbtnSix.TabIndex = 5;
            this.rdbtnSix.TabStop = false;
            this.rdbtnSix.Text = "ROTRC (Rotate Right with Carry) ";
            this.rdbtnSix.Visible = false;
            this.rdbtnSix.CheckedChanged += new System.EventHandler(this.InstructionType_CheckedChanged);
            // 
            // rdbtnThree
            // 
            this.rdbtnThree.AutoSize = true;
            this.rdbtnThree.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rdbtnThree.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rdbtnThree.Location = new System.Drawing.Point(4, 43);
            this.rdbtnThree.Name = "rdbtnThree";
            this.rdbtnThree.Size = new System.Drawing.Size(121, 17);
            this.rdbtnThree.TabIndex = 2;
            this.rdbtnThree.TabStop = false;
            this.rdbtnThree.Text = "ROTL (Rotate Left)";
            this.rdbtnThree.Visible = false;
            this.rdbtnThree.CheckedChanged += new System.EventHandler(this.InstructionType_CheckedChanged);
            // 
            // rdbtnFour
            // 
            this.rdbtnFour.AutoSize = true;
            this.rdbtnFour.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rdbtnFour.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rdbtnFour.Location = new System.Drawing.Point(4, 63);
            this.rdbtnFour.Name = "rdbtnFour";
            this.rdbtnFour.Size = new System.Drawing.Size(129, 17);
            this.rdbtnFour.TabIndex = 3;
            this.rdbtnFour.TabStop = false;
            this.rdbtnFour.Text = "ROTR (Rotate Right)";
            this.rdbtnFour.Visible = false;
            this.rdbtnFour.CheckedChanged += new System.EventHandler(this.InstructionType_CheckedChanged);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.SystemColors.Control;
            this.label1.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.label1.BackgroundStyle.BorderBottomColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.label1.BackgroundStyle.BorderBottomWidth = 1;
            this.label1.BackgroundStyle.BorderColor = System.Drawing.SystemColors.Desktop;
            this.label1.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.label1.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.label1.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.label1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.label1.Location = new System.Drawing.Point(12, 244);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(462, 10);
            this.label1.TabIndex = 151;
            this.label1.Tag = "";
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(389, 260);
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
            this.btnOk.Location = new System.Drawing.Point(303, 260);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(80, 24);
            this.btnOk.TabIndex = 7;
            this.btnOk.Tag = "TXT=OK_0;";
            this.btnOk.Text = "OK";
            this.btnOk.ThemeAware = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // txtBits
            // 
            this.txtBits.Border.Class = "TextBoxBorder";
            this.txtBits.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtBits.Location = new System.Drawing.Point(444, 26);
            this.txtBits.MaxLength = 2;
            this.txtBits.Name = "txtBits";
            this.txtBits.Size = new System.Drawing.Size(26, 21);
            this.txtBits.TabIndex = 4;
            this.txtBits.Enter += new System.EventHandler(this.textBox_Enter);
            this.txtBits.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBits_KeyPress);
            // 
            // lblBits
            // 
            this.lblBits.AutoSize = true;
            this.lblBits.BackColor = System.Drawing.SystemColors.Control;
            this.lblBits.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblBits.Location = new System.Drawing.Point(444, 8);
            this.lblBits.Name = "lblBits";
            this.lblBits.Size = new System.Drawing.Size(24, 17);
            this.lblBits.TabIndex = 150;
            this.lblBits.Tag = "TXT=BITS_0;";
            this.lblBits.Text = "Bits";
            // 
            // btnSourceTagNameEditor
            // 
            this.btnSourceTagNameEditor.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSourceTagNameEditor.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnSourceTagNameEditor.Location = new System.Drawing.Point(418, 28);
            this.btnSourceTagNameEditor.Name = "btnSourceTagNameEditor";
            this.btnSourceTagNameEditor.Size = new System.Drawing.Size(18, 17);
            this.btnSourceTagNameEditor.TabIndex = 141;
            this.btnSourceTagNameEditor.TabStop = false;
            this.btnSourceTagNameEditor.Tag = "";
            this.btnSourceTagNameEditor.Text = "...";
            this.btnSourceTagNameEditor.Click += new System.EventHandler(this.btnSourceTagNameEditor_Click);
            // 
            // txtSourceComment
            // 
            this.txtSourceComment.AcceptsReturn = true;
            this.txtSourceComment.Border.Class = "TextBoxBorder";
            this.txtSourceComment.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtSourceComment.Enabled = false;
            this.txtSourceComment.Location = new System.Drawing.Point(321, 101);
            this.txtSourceComment.MaxLength = 255;
            this.txtSourceComment.Multiline = true;
            this.txtSourceComment.Name = "txtSourceComment";
            this.txtSourceComment.Size = new System.Drawing.Size(117, 100);
            this.txtSourceComment.TabIndex = 3;
            this.txtSourceComment.TextChanged += new System.EventHandler(this.txtSourceComment_TextChanged);
            this.txtSourceComment.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSourceComment_KeyDown);
            // 
            // txtSourceAllocationNo
            // 
            this.txtSourceAllocationNo.Border.Class = "TextBoxBorder";
            this.txtSourceAllocationNo.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtSourceAllocationNo.Enabled = false;
            this.txtSourceAllocationNo.Location = new System.Drawing.Point(321, 53);
            this.txtSourceAllocationNo.Name = "txtSourceAllocationNo";
            this.txtSourceAllocationNo.Size = new System.Drawing.Size(117, 21);
            this.txtSourceAllocationNo.TabIndex = 2;
            this.txtSourceAllocationNo.GotFocus += new System.EventHandler(this.textBox_GotFocus);
            // 
            // txtSourceTagName
            // 
            this.txtSourceTagName.Border.Class = "TextBoxBorder";
            this.txtSourceTagName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtSourceTagName.IsItemSelectedEnter = false;
            this.txtSourceTagName.IsExistAutoCompListData = false;
            this.txtSourceTagName.Location = new System.Drawing.Point(321, 26);
            this.txtSourceTagName.MaxLength = 20;
            this.txtSourceTagName.Name = "txtSourceTagName";
            this.txtSourceTagName.Size = new System.Drawing.Size(117, 21);
            this.txtSourceTagName.TabIndex = 1;
            this.txtSourceTagName.TextChanged += new System.EventHandler(this.txtSourceTagName_TextChanged);
            this.txtSourceTagName.Enter += new System.EventHandler(this.textBox_Enter);
            this.txtSourceTagName.GotFocus += new System.EventHandler(this.textBox_GotFocus);
            this.txtSourceTagName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSourceTagName_KeyDown);
            this.txtSourceTagName.Leave += new System.EventHandler(this.txtTagName_Leave);
            // 
            // lblS1
            // 
            this.lblS1.AutoSize = true;
            this.lblS1.BackColor = System.Drawing.SystemColors.Control;
            this.lblS1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblS1.Location = new System.Drawing.Point(321, 8);
            this.lblS1.Name = "lblS1";
            this.lblS1.Size = new System.Drawing.Size(19, 17);
            this.lblS1.TabIndex = 145;
            this.lblS1.Tag = "TXT=S1_0;";
            this.lblS1.Text = "S1";
            // 
            // labelComment
            // 
            this.labelComment.AutoSize = true;
            this.labelComment.BackColor = System.Drawing.SystemColors.Control;
            this.labelComment.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelComment.Location = new System.Drawing.Point(180, 102);
            this.labelComment.Name = "labelComment";
            this.labelComment.Size = new System.Drawing.Size(58, 17);
            this.labelComment.TabIndex = 144;
            this.labelComment.Tag = "TXT=COMMENT_1;";
            this.labelComment.Text = "Comment:";
            // 
            // labelAllocationNumber
            // 
            this.labelAllocationNumber.AutoSize = true;
            this.labelAllocationNumber.BackColor = System.Drawing.SystemColors.Control;
            this.labelAllocationNumber.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelAllocationNumber.Location = new System.Drawing.Point(180, 56);
            this.labelAllocationNumber.Name = "labelAllocationNumber";
            this.labelAllocationNumber.Size = new System.Drawing.Size(86, 17);
            this.labelAllocationNumber.TabIndex = 143;
            this.labelAllocationNumber.Tag = "TXT=ALLOCATION_NUMBER_1;";
            this.labelAllocationNumber.Text = "Device Address:";
            // 
            // lblTagName
            // 
            this.lblTagName.AutoSize = true;
            this.lblTagName.BackColor = System.Drawing.SystemColors.Control;
            this.lblTagName.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblTagName.Location = new System.Drawing.Point(180, 28);
            this.lblTagName.Name = "lblTagName";
            this.lblTagName.Size = new System.Drawing.Size(62, 17);
            this.lblTagName.TabIndex = 142;
            this.lblTagName.Tag = "TXT=TAG NAME_0;";
            this.lblTagName.Text = "Tag Name:";
            // 
            // BitShiftRotateInstructionDialog
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(479, 288);
            this.Controls.Add(this.groupBoxDataType);
            this.Controls.Add(this.frameType);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.txtBits);
            this.Controls.Add(this.lblBits);
            this.Controls.Add(this.btnSourceTagNameEditor);
            this.Controls.Add(this.txtSourceComment);
            this.Controls.Add(this.txtSourceAllocationNo);
            this.Controls.Add(this.txtSourceTagName);
            this.Controls.Add(this.lblS1);
            this.Controls.Add(this.labelComment);
            this.Controls.Add(this.labelAllocationNumber);
            this.Controls.Add(this.lblTagName);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BitShiftRotateInstructionDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.BitShiftRotateInstructionDialog_HelpButtonClicked);
            this.Load += new System.EventHandler(this.BitShiftRotateInstructionDialog_Load);
            this.groupBoxDataType.ResumeLayout(false);
            this.frameType.ResumeLayout(false);
            this.frameType.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevComponents.DotNetBar.Controls.GroupPanel groupBoxDataType;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbDataType;
        public DevComponents.DotNetBar.Controls.GroupPanel frameType;
        public DevComponents.DotNetBar.Controls.CheckBoxX rdbtnFive;
        public DevComponents.DotNetBar.Controls.CheckBoxX rdbtnSix;
        public DevComponents.DotNetBar.Controls.CheckBoxX rdbtnThree;
        public DevComponents.DotNetBar.Controls.CheckBoxX rdbtnFour;
        private DevComponents.DotNetBar.LabelX label1;
        private DevComponents.DotNetBar.ButtonX btnCancel;
        private DevComponents.DotNetBar.ButtonX btnOk;
        private DevComponents.DotNetBar.Controls.TextBoxX txtBits;
        private DevComponents.DotNetBar.LabelX lblBits;
        private DevComponents.DotNetBar.ButtonX btnSourceTagNameEditor;
        private DevComponents.DotNetBar.Controls.TextBoxX txtSourceComment;
        private DevComponents.DotNetBar.Controls.TextBoxX txtSourceAllocationNo;
        private DevComponents.DotNetBar.LabelX lblS1;
        private DevComponents.DotNetBar.LabelX labelComment;
        private DevComponents.DotNetBar.LabelX labelAllocationNumber;
        private DevComponents.DotNetBar.LabelX lblTagName;
        public DevComponents.DotNetBar.Controls.CheckBoxX rdbtnSeven;
        public DevComponents.DotNetBar.Controls.CheckBoxX rdbtnOne;
        public DevComponents.DotNetBar.Controls.CheckBoxX rdbtnTwo;
        private WLRNV4CommonDialog.Controls.TagControlLib.TagTextBox txtSourceTagName;
    }
}
