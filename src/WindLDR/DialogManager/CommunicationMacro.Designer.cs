namespace WindLDR.DialogManager
{
    partial class CommunicationMacro
    {
        private System.ComponentModel.IContainer components = null;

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
            DevComponents.DotNetBar.LabelX m_lblTagName;
            DevComponents.DotNetBar.LabelX labelX3;
            this.btnTagNameEditor3 = new DevComponents.DotNetBar.ButtonX();
            this.txtCommentS3 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtAllocationS3 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtTagNameS3 = new WLRNV4CommonDialog.Controls.TagControlLib.TagTextBox();
            this.lblOutut = new DevComponents.DotNetBar.LabelX();
            this.label1 = new DevComponents.DotNetBar.LabelX();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.btnOk = new DevComponents.DotNetBar.ButtonX();
            this.txtRepeat = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblRepeat = new DevComponents.DotNetBar.LabelX();
            this.btnTagNameEditor4 = new DevComponents.DotNetBar.ButtonX();
            this.txtCommentS4 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtAllocationS4 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtTagNameS4 = new WLRNV4CommonDialog.Controls.TagControlLib.TagTextBox();
            this.lblStatusDR = new DevComponents.DotNetBar.LabelX();
            this.btnTagNameEditor2 = new DevComponents.DotNetBar.ButtonX();
            this.txtCommentS2 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtAllocationS2 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtTagNameS2 = new WLRNV4CommonDialog.Controls.TagControlLib.TagTextBox();
            this.lblInput = new DevComponents.DotNetBar.LabelX();
            this.m_labelComment = new DevComponents.DotNetBar.LabelX();
            this.m_labelAllocationNumber = new DevComponents.DotNetBar.LabelX();
            this.gbxInputCondition = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.rdbSot = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.rdbLevel = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.gbxInstructionType = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.rdbWordRead = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.rdbWordWrite = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.btnTagNameEditor1 = new DevComponents.DotNetBar.ButtonX();
            this.txtCommentS1 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtAllocationS1 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtTagNameS1 = new WLRNV4CommonDialog.Controls.TagControlLib.TagTextBox();
            this.lblOwnDR = new DevComponents.DotNetBar.LabelX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.gbxCommPort = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.cbxPort = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.comboItem3 = new DevComponents.Editors.ComboItem();
            this.comboItem4 = new DevComponents.Editors.ComboItem();
            this.comboItem5 = new DevComponents.Editors.ComboItem();
            this.comboItem6 = new DevComponents.Editors.ComboItem();
            this.gbxObjectDR = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.numericUpDown = new WindLDR.UserControls.NumericUpDown();
            this.lblD = new DevComponents.DotNetBar.LabelX();
            m_lblTagName = new DevComponents.DotNetBar.LabelX();
            labelX3 = new DevComponents.DotNetBar.LabelX();
            this.gbxInputCondition.SuspendLayout();
            this.gbxInstructionType.SuspendLayout();
            this.gbxCommPort.SuspendLayout();
            this.gbxObjectDR.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_lblTagName
            // 
            m_lblTagName.AutoSize = true;
            m_lblTagName.BackColor = System.Drawing.SystemColors.Control;
            m_lblTagName.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            m_lblTagName.Location = new System.Drawing.Point(153, 211);
            m_lblTagName.Name = "m_lblTagName";
            m_lblTagName.Size = new System.Drawing.Size(62, 17);
            m_lblTagName.TabIndex = 175;
            m_lblTagName.Tag = "TXT=TAG NAME_0;";
            m_lblTagName.Text = "Tag Name:";
            // 
            // labelX3
            // 
            labelX3.AutoSize = true;
            labelX3.BackColor = System.Drawing.SystemColors.Control;
            labelX3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            labelX3.Location = new System.Drawing.Point(153, 33);
            labelX3.Name = "labelX3";
            labelX3.Size = new System.Drawing.Size(62, 17);
            labelX3.TabIndex = 234;
            labelX3.Tag = "TXT=TAG NAME_0;";
            labelX3.Text = "Tag Name:";
            // 
            // btnTagNameEditor3
            // 
            this.btnTagNameEditor3.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnTagNameEditor3.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnTagNameEditor3.Location = new System.Drawing.Point(501, 208);
            this.btnTagNameEditor3.Name = "btnTagNameEditor3";
            this.btnTagNameEditor3.Size = new System.Drawing.Size(18, 17);
            this.btnTagNameEditor3.TabIndex = 185;
            this.btnTagNameEditor3.TabStop = false;
            this.btnTagNameEditor3.Tag = "2";
            this.btnTagNameEditor3.Text = "...";
            this.btnTagNameEditor3.Click += new System.EventHandler(this.btnTagNameEditor_Click);
            // 
            // txtCommentS3
            // 
            this.txtCommentS3.AcceptsReturn = true;
            this.txtCommentS3.Border.Class = "TextBoxBorder";
            this.txtCommentS3.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtCommentS3.Enabled = false;
            this.txtCommentS3.Location = new System.Drawing.Point(404, 260);
            this.txtCommentS3.MaxLength = 255;
            this.txtCommentS3.Multiline = true;
            this.txtCommentS3.Name = "txtCommentS3";
            this.txtCommentS3.Size = new System.Drawing.Size(117, 100);
            this.txtCommentS3.TabIndex = 10;
            this.txtCommentS3.TextChanged += new System.EventHandler(this.txtCommentS3_TextChanged);
            this.txtCommentS3.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCommentS3_KeyDown);
            // 
            // txtAllocationS3
            // 
            this.txtAllocationS3.Border.Class = "TextBoxBorder";
            this.txtAllocationS3.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtAllocationS3.Enabled = false;
            this.txtAllocationS3.Location = new System.Drawing.Point(404, 233);
            this.txtAllocationS3.Name = "txtAllocationS3";
            this.txtAllocationS3.Size = new System.Drawing.Size(117, 21);
            this.txtAllocationS3.TabIndex = 9;
            this.txtAllocationS3.GotFocus += new System.EventHandler(this.textBox_GotFocus);
            // 
            // txtTagNameS3
            // 
            this.txtTagNameS3.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.txtTagNameS3.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.txtTagNameS3.Border.Class = "TextBoxBorder";
            this.txtTagNameS3.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtTagNameS3.IsItemSelectedEnter = false;
            this.txtTagNameS3.IsExistAutoCompListData = false;
            this.txtTagNameS3.Location = new System.Drawing.Point(404, 206);
            this.txtTagNameS3.MaxLength = 20;
            this.txtTagNameS3.Name = "txtTagNameS3";
            this.txtTagNameS3.Size = new System.Drawing.Size(117, 21);
            this.txtTagNameS3.TabIndex = 8;
            this.txtTagNameS3.TextChanged += new System.EventHandler(this.txtTagName_TextChanged);
            this.txtTagNameS3.Enter += new System.EventHandler(this.textBox_Enter);
            this.txtTagNameS3.GotFocus += new System.EventHandler(this.textBox_GotFocus);
            this.txtTagNameS3.Leave += new System.EventHandler(this.txtTagName_Leave);
            this.txtTagNameS3.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtTagName_KeyDown);
            // 
            // lblOutut
            // 
            this.lblOutut.AutoSize = true;
            this.lblOutut.BackColor = System.Drawing.SystemColors.Control;
            this.lblOutut.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblOutut.Location = new System.Drawing.Point(404, 188);
            this.lblOutut.Name = "lblOutut";
            this.lblOutut.Size = new System.Drawing.Size(41, 17);
            this.lblOutut.TabIndex = 186;
            this.lblOutut.Tag = "TXT=OUTPUT_0;";
            this.lblOutut.Text = "Output";
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.SystemColors.Control;
            this.label1.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.label1.BackgroundStyle.BorderBottomColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.label1.BackgroundStyle.BorderBottomWidth = 1;
            this.label1.BackgroundStyle.BorderColor = System.Drawing.SystemColors.Desktop;
            this.label1.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.label1.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.label1.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.label1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.label1.Location = new System.Drawing.Point(8, 359);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(639, 10);
            this.label1.TabIndex = 184;
            this.label1.Tag = "";
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(567, 375);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 24);
            this.btnCancel.TabIndex = 19;
            this.btnCancel.Tag = "TXT=CANCEL_0;";
            this.btnCancel.Text = "Cancel";
            this.btnCancel.ThemeAware = true;
            // 
            // btnOk
            // 
            this.btnOk.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOk.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnOk.Location = new System.Drawing.Point(481, 375);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(80, 24);
            this.btnOk.TabIndex = 18;
            this.btnOk.Tag = "TXT=OK_0;";
            this.btnOk.Text = "OK";
            this.btnOk.ThemeAware = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // txtRepeat
            // 
            this.txtRepeat.Border.Class = "TextBoxBorder";
            this.txtRepeat.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtRepeat.Location = new System.Drawing.Point(415, 26);
            this.txtRepeat.MaxLength = 2;
            this.txtRepeat.Name = "txtRepeat";
            this.txtRepeat.Size = new System.Drawing.Size(26, 21);
            this.txtRepeat.TabIndex = 3;
            this.txtRepeat.TextChanged += new System.EventHandler(this.m_txtRepeat_TextChanged);
            this.txtRepeat.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_txtRepeat_KeyPress);
            // 
            // lblRepeat
            // 
            this.lblRepeat.AutoSize = true;
            this.lblRepeat.BackColor = System.Drawing.SystemColors.Control;
            this.lblRepeat.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblRepeat.Location = new System.Drawing.Point(404, 8);
            this.lblRepeat.Name = "lblRepeat";
            this.lblRepeat.Size = new System.Drawing.Size(26, 17);
            this.lblRepeat.TabIndex = 183;
            this.lblRepeat.Tag = "TXT=REP_0;";
            this.lblRepeat.Text = "REP";
            // 
            // btnTagNameEditor4
            // 
            this.btnTagNameEditor4.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnTagNameEditor4.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnTagNameEditor4.Location = new System.Drawing.Point(624, 208);
            this.btnTagNameEditor4.Name = "btnTagNameEditor4";
            this.btnTagNameEditor4.Size = new System.Drawing.Size(18, 17);
            this.btnTagNameEditor4.TabIndex = 180;
            this.btnTagNameEditor4.TabStop = false;
            this.btnTagNameEditor4.Tag = "3";
            this.btnTagNameEditor4.Text = "...";
            this.btnTagNameEditor4.Click += new System.EventHandler(this.btnTagNameEditor_Click);
            // 
            // txtCommentS4
            // 
            this.txtCommentS4.AcceptsReturn = true;
            this.txtCommentS4.Border.Class = "TextBoxBorder";
            this.txtCommentS4.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtCommentS4.Enabled = false;
            this.txtCommentS4.Location = new System.Drawing.Point(527, 259);
            this.txtCommentS4.MaxLength = 255;
            this.txtCommentS4.Multiline = true;
            this.txtCommentS4.Name = "txtCommentS4";
            this.txtCommentS4.Size = new System.Drawing.Size(117, 100);
            this.txtCommentS4.TabIndex = 13;
            this.txtCommentS4.TextChanged += new System.EventHandler(this.txtCommentS4_TextChanged);
            this.txtCommentS4.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCommentS4_KeyDown);
            // 
            // txtAllocationS4
            // 
            this.txtAllocationS4.Border.Class = "TextBoxBorder";
            this.txtAllocationS4.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtAllocationS4.Enabled = false;
            this.txtAllocationS4.Location = new System.Drawing.Point(527, 233);
            this.txtAllocationS4.Name = "txtAllocationS4";
            this.txtAllocationS4.Size = new System.Drawing.Size(117, 21);
            this.txtAllocationS4.TabIndex = 12;
            this.txtAllocationS4.GotFocus += new System.EventHandler(this.textBox_GotFocus);
            // 
            // txtTagNameS4
            // 
            this.txtTagNameS4.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.txtTagNameS4.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.txtTagNameS4.Border.Class = "TextBoxBorder";
            this.txtTagNameS4.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtTagNameS4.IsItemSelectedEnter = false;
            this.txtTagNameS4.IsExistAutoCompListData = false;
            this.txtTagNameS4.Location = new System.Drawing.Point(527, 206);
            this.txtTagNameS4.MaxLength = 20;
            this.txtTagNameS4.Name = "txtTagNameS4";
            this.txtTagNameS4.Size = new System.Drawing.Size(117, 21);
            this.txtTagNameS4.TabIndex = 11;
            this.txtTagNameS4.TextChanged += new System.EventHandler(this.txtTagName_TextChanged);
            this.txtTagNameS4.Enter += new System.EventHandler(this.textBox_Enter);
            this.txtTagNameS4.GotFocus += new System.EventHandler(this.textBox_GotFocus);
            this.txtTagNameS4.Leave += new System.EventHandler(this.txtTagName_Leave);
            this.txtTagNameS4.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtTagName_KeyDown);
            // 
            // lblStatusDR
            // 
            this.lblStatusDR.AutoSize = true;
            this.lblStatusDR.BackColor = System.Drawing.SystemColors.Control;
            this.lblStatusDR.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblStatusDR.Location = new System.Drawing.Point(527, 188);
            this.lblStatusDR.Name = "lblStatusDR";
            this.lblStatusDR.Size = new System.Drawing.Size(56, 17);
            this.lblStatusDR.TabIndex = 181;
            this.lblStatusDR.Tag = "TXT=STATUS_DR_0;";
            this.lblStatusDR.Text = "Status DR";
            // 
            // btnTagNameEditor2
            // 
            this.btnTagNameEditor2.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnTagNameEditor2.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnTagNameEditor2.Location = new System.Drawing.Point(383, 208);
            this.btnTagNameEditor2.Name = "btnTagNameEditor2";
            this.btnTagNameEditor2.Size = new System.Drawing.Size(18, 17);
            this.btnTagNameEditor2.TabIndex = 174;
            this.btnTagNameEditor2.TabStop = false;
            this.btnTagNameEditor2.Tag = "1";
            this.btnTagNameEditor2.Text = "...";
            this.btnTagNameEditor2.Click += new System.EventHandler(this.btnTagNameEditor_Click);
            // 
            // txtCommentS2
            // 
            this.txtCommentS2.AcceptsReturn = true;
            this.txtCommentS2.Border.Class = "TextBoxBorder";
            this.txtCommentS2.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtCommentS2.Enabled = false;
            this.txtCommentS2.Location = new System.Drawing.Point(286, 259);
            this.txtCommentS2.MaxLength = 255;
            this.txtCommentS2.Multiline = true;
            this.txtCommentS2.Name = "txtCommentS2";
            this.txtCommentS2.Size = new System.Drawing.Size(117, 100);
            this.txtCommentS2.TabIndex = 7;
            this.txtCommentS2.TextChanged += new System.EventHandler(this.txtCommentS2_TextChanged);
            this.txtCommentS2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCommentS2_KeyDown);
            // 
            // txtAllocationS2
            // 
            this.txtAllocationS2.Border.Class = "TextBoxBorder";
            this.txtAllocationS2.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtAllocationS2.Enabled = false;
            this.txtAllocationS2.Location = new System.Drawing.Point(286, 233);
            this.txtAllocationS2.Name = "txtAllocationS2";
            this.txtAllocationS2.Size = new System.Drawing.Size(117, 21);
            this.txtAllocationS2.TabIndex = 6;
            this.txtAllocationS2.GotFocus += new System.EventHandler(this.textBox_GotFocus);
            // 
            // txtTagNameS2
            // 
            this.txtTagNameS2.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.txtTagNameS2.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.txtTagNameS2.Border.Class = "TextBoxBorder";
            this.txtTagNameS2.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtTagNameS2.IsItemSelectedEnter = false;
            this.txtTagNameS2.IsExistAutoCompListData = false;
            this.txtTagNameS2.Location = new System.Drawing.Point(286, 206);
            this.txtTagNameS2.MaxLength = 20;
            this.txtTagNameS2.Name = "txtTagNameS2";
            this.txtTagNameS2.Size = new System.Drawing.Size(117, 21);
            this.txtTagNameS2.TabIndex = 5;
            this.txtTagNameS2.TextChanged += new System.EventHandler(this.txtTagName_TextChanged);
            this.txtTagNameS2.Enter += new System.EventHandler(this.textBox_Enter);
            this.txtTagNameS2.GotFocus += new System.EventHandler(this.textBox_GotFocus);
            this.txtTagNameS2.Leave += new System.EventHandler(this.txtTagName_Leave);
            this.txtTagNameS2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtTagName_KeyDown);
            // 
            // lblInput
            // 
            this.lblInput.AutoSize = true;
            this.lblInput.BackColor = System.Drawing.SystemColors.Control;
            this.lblInput.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblInput.Location = new System.Drawing.Point(286, 188);
            this.lblInput.Name = "lblInput";
            this.lblInput.Size = new System.Drawing.Size(33, 17);
            this.lblInput.TabIndex = 178;
            this.lblInput.Tag = "TXT=INPUT_0;";
            this.lblInput.Text = "Input";
            // 
            // m_labelComment
            // 
            this.m_labelComment.AutoSize = true;
            this.m_labelComment.BackColor = System.Drawing.SystemColors.Control;
            this.m_labelComment.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.m_labelComment.Location = new System.Drawing.Point(153, 265);
            this.m_labelComment.Name = "m_labelComment";
            this.m_labelComment.Size = new System.Drawing.Size(58, 17);
            this.m_labelComment.TabIndex = 177;
            this.m_labelComment.Tag = "TXT=COMMENT_1;";
            this.m_labelComment.Text = "Comment:";
            // 
            // m_labelAllocationNumber
            // 
            this.m_labelAllocationNumber.AutoSize = true;
            this.m_labelAllocationNumber.BackColor = System.Drawing.SystemColors.Control;
            this.m_labelAllocationNumber.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.m_labelAllocationNumber.Location = new System.Drawing.Point(153, 238);
            this.m_labelAllocationNumber.Name = "m_labelAllocationNumber";
            this.m_labelAllocationNumber.Size = new System.Drawing.Size(86, 17);
            this.m_labelAllocationNumber.TabIndex = 176;
            this.m_labelAllocationNumber.Tag = "TXT=ALLOCATION_NUMBER_1;";
            this.m_labelAllocationNumber.Text = "Device Address:";
            // 
            // gbxInputCondition
            // 
            this.gbxInputCondition.CanvasColor = System.Drawing.SystemColors.Control;
            this.gbxInputCondition.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.gbxInputCondition.Controls.Add(this.rdbSot);
            this.gbxInputCondition.Controls.Add(this.rdbLevel);
            this.gbxInputCondition.DrawTitleBox = false;
            this.gbxInputCondition.Location = new System.Drawing.Point(8, 169);
            this.gbxInputCondition.Name = "gbxInputCondition";
            this.gbxInputCondition.Size = new System.Drawing.Size(139, 86);
            this.gbxInputCondition.Style.BackColor = System.Drawing.SystemColors.Control;
            this.gbxInputCondition.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.gbxInputCondition.Style.BackColorGradientAngle = 90;
            this.gbxInputCondition.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gbxInputCondition.Style.BorderBottomWidth = 1;
            this.gbxInputCondition.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.gbxInputCondition.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gbxInputCondition.Style.BorderLeftWidth = 1;
            this.gbxInputCondition.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gbxInputCondition.Style.BorderRightWidth = 1;
            this.gbxInputCondition.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gbxInputCondition.Style.BorderTopWidth = 1;
            this.gbxInputCondition.Style.CornerDiameter = 4;
            this.gbxInputCondition.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.gbxInputCondition.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbxInputCondition.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.gbxInputCondition.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.gbxInputCondition.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.gbxInputCondition.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.gbxInputCondition.TabIndex = 17;
            this.gbxInputCondition.Tag = "TXT=INPUT_CONDITION_0;";
            this.gbxInputCondition.Text = "Input Condition";
            // 
            // rdbSot
            // 
            this.rdbSot.AutoSize = true;
            this.rdbSot.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rdbSot.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rdbSot.Checked = true;
            this.rdbSot.CheckState = System.Windows.Forms.CheckState.Checked;
            this.rdbSot.CheckValue = "Y";
            this.rdbSot.Location = new System.Drawing.Point(4, 7);
            this.rdbSot.Name = "rdbSot";
            this.rdbSot.Size = new System.Drawing.Size(47, 17);
            this.rdbSot.TabIndex = 30;
            this.rdbSot.Tag = "TXT=SOT_0;";
            this.rdbSot.Text = "SOT";
            // 
            // rdbLevel
            // 
            this.rdbLevel.AutoSize = true;
            this.rdbLevel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rdbLevel.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rdbLevel.Location = new System.Drawing.Point(4, 34);
            this.rdbLevel.Name = "rdbLevel";
            this.rdbLevel.Size = new System.Drawing.Size(57, 17);
            this.rdbLevel.TabIndex = 31;
            this.rdbLevel.TabStop = false;
            this.rdbLevel.Tag = "TXT=LEVEL_0;";
            this.rdbLevel.Text = "LEVEL";
            // 
            // gbxInstructionType
            // 
            this.gbxInstructionType.CanvasColor = System.Drawing.SystemColors.Control;
            this.gbxInstructionType.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.gbxInstructionType.Controls.Add(this.rdbWordRead);
            this.gbxInstructionType.Controls.Add(this.rdbWordWrite);
            this.gbxInstructionType.DrawTitleBox = false;
            this.gbxInstructionType.Location = new System.Drawing.Point(8, 77);
            this.gbxInstructionType.Name = "gbxInstructionType";
            this.gbxInstructionType.Size = new System.Drawing.Size(139, 86);
            this.gbxInstructionType.Style.BackColor = System.Drawing.SystemColors.Control;
            this.gbxInstructionType.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.gbxInstructionType.Style.BackColorGradientAngle = 90;
            this.gbxInstructionType.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gbxInstructionType.Style.BorderBottomWidth = 1;
            this.gbxInstructionType.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.gbxInstructionType.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gbxInstructionType.Style.BorderLeftWidth = 1;
            this.gbxInstructionType.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gbxInstructionType.Style.BorderRightWidth = 1;
            this.gbxInstructionType.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gbxInstructionType.Style.BorderTopWidth = 1;
            this.gbxInstructionType.Style.CornerDiameter = 4;
            this.gbxInstructionType.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.gbxInstructionType.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbxInstructionType.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.gbxInstructionType.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.gbxInstructionType.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.gbxInstructionType.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.gbxInstructionType.TabIndex = 16;
            this.gbxInstructionType.Tag = "TXT=INSTRUCTION_TYPE_0;";
            this.gbxInstructionType.Text = "Instruction Type";
            // 
            // rdbWordRead
            // 
            this.rdbWordRead.AutoSize = true;
            this.rdbWordRead.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rdbWordRead.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rdbWordRead.Checked = true;
            this.rdbWordRead.CheckState = System.Windows.Forms.CheckState.Checked;
            this.rdbWordRead.CheckValue = "Y";
            this.rdbWordRead.Location = new System.Drawing.Point(4, 7);
            this.rdbWordRead.Name = "rdbWordRead";
            this.rdbWordRead.Size = new System.Drawing.Size(82, 17);
            this.rdbWordRead.TabIndex = 30;
            this.rdbWordRead.Tag = "TXT=WORD_READ_0;";
            this.rdbWordRead.Text = "Word Read";
            // 
            // rdbWordWrite
            // 
            this.rdbWordWrite.AutoSize = true;
            this.rdbWordWrite.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rdbWordWrite.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rdbWordWrite.Location = new System.Drawing.Point(4, 34);
            this.rdbWordWrite.Name = "rdbWordWrite";
            this.rdbWordWrite.Size = new System.Drawing.Size(83, 17);
            this.rdbWordWrite.TabIndex = 31;
            this.rdbWordWrite.TabStop = false;
            this.rdbWordWrite.Tag = "TXT=WORD_WRITE_0;";
            this.rdbWordWrite.Text = "Word Write";
            // 
            // btnTagNameEditor1
            // 
            this.btnTagNameEditor1.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnTagNameEditor1.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnTagNameEditor1.Location = new System.Drawing.Point(383, 28);
            this.btnTagNameEditor1.Name = "btnTagNameEditor1";
            this.btnTagNameEditor1.Size = new System.Drawing.Size(18, 17);
            this.btnTagNameEditor1.TabIndex = 232;
            this.btnTagNameEditor1.TabStop = false;
            this.btnTagNameEditor1.Tag = "0";
            this.btnTagNameEditor1.Text = "...";
            this.btnTagNameEditor1.Click += new System.EventHandler(this.btnTagNameEditor_Click);
            // 
            // txtCommentS1
            // 
            this.txtCommentS1.AcceptsReturn = true;
            this.txtCommentS1.Border.Class = "TextBoxBorder";
            this.txtCommentS1.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtCommentS1.Enabled = false;
            this.txtCommentS1.Location = new System.Drawing.Point(286, 80);
            this.txtCommentS1.MaxLength = 255;
            this.txtCommentS1.Multiline = true;
            this.txtCommentS1.Name = "txtCommentS1";
            this.txtCommentS1.Size = new System.Drawing.Size(117, 100);
            this.txtCommentS1.TabIndex = 2;
            this.txtCommentS1.TextChanged += new System.EventHandler(this.txtCommentS1_TextChanged);
            this.txtCommentS1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCommentS1_KeyDown);
            // 
            // txtAllocationS1
            // 
            this.txtAllocationS1.Border.Class = "TextBoxBorder";
            this.txtAllocationS1.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtAllocationS1.Enabled = false;
            this.txtAllocationS1.Location = new System.Drawing.Point(286, 53);
            this.txtAllocationS1.Name = "txtAllocationS1";
            this.txtAllocationS1.Size = new System.Drawing.Size(117, 21);
            this.txtAllocationS1.TabIndex = 1;
            this.txtAllocationS1.GotFocus += new System.EventHandler(this.textBox_GotFocus);
            // 
            // txtTagNameS1
            // 
            this.txtTagNameS1.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.txtTagNameS1.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.txtTagNameS1.Border.Class = "TextBoxBorder";
            this.txtTagNameS1.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtTagNameS1.IsItemSelectedEnter = false;
            this.txtTagNameS1.IsExistAutoCompListData = false;
            this.txtTagNameS1.Location = new System.Drawing.Point(286, 26);
            this.txtTagNameS1.MaxLength = 20;
            this.txtTagNameS1.Name = "txtTagNameS1";
            this.txtTagNameS1.Size = new System.Drawing.Size(117, 21);
            this.txtTagNameS1.TabIndex = 0;
            this.txtTagNameS1.TextChanged += new System.EventHandler(this.txtTagName_TextChanged);
            this.txtTagNameS1.Enter += new System.EventHandler(this.textBox_Enter);
            this.txtTagNameS1.GotFocus += new System.EventHandler(this.textBox_GotFocus);
            this.txtTagNameS1.Leave += new System.EventHandler(this.txtTagName_Leave);
            this.txtTagNameS1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtTagName_KeyDown);
            // 
            // lblOwnDR
            // 
            this.lblOwnDR.AutoSize = true;
            this.lblOwnDR.BackColor = System.Drawing.SystemColors.Control;
            this.lblOwnDR.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblOwnDR.Location = new System.Drawing.Point(286, 8);
            this.lblOwnDR.Name = "lblOwnDR";
            this.lblOwnDR.Size = new System.Drawing.Size(50, 17);
            this.lblOwnDR.TabIndex = 233;
            this.lblOwnDR.Tag = "TXT=OWN_DR_0;";
            this.lblOwnDR.Text = "Local DR";
            // 
            // labelX1
            // 
            this.labelX1.AutoSize = true;
            this.labelX1.BackColor = System.Drawing.SystemColors.Control;
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.Location = new System.Drawing.Point(153, 85);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(58, 17);
            this.labelX1.TabIndex = 236;
            this.labelX1.Tag = "TXT=COMMENT_1;";
            this.labelX1.Text = "Comment:";
            // 
            // labelX2
            // 
            this.labelX2.AutoSize = true;
            this.labelX2.BackColor = System.Drawing.SystemColors.Control;
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX2.Location = new System.Drawing.Point(153, 58);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(86, 17);
            this.labelX2.TabIndex = 235;
            this.labelX2.Tag = "TXT=ALLOCATION_NUMBER_1;";
            this.labelX2.Text = "Device Address:";
            // 
            // gbxCommPort
            // 
            this.gbxCommPort.CanvasColor = System.Drawing.SystemColors.Control;
            this.gbxCommPort.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.gbxCommPort.Controls.Add(this.cbxPort);
            this.gbxCommPort.DrawTitleBox = false;
            this.gbxCommPort.Location = new System.Drawing.Point(8, 5);
            this.gbxCommPort.Name = "gbxCommPort";
            this.gbxCommPort.Size = new System.Drawing.Size(139, 66);
            this.gbxCommPort.Style.BackColor = System.Drawing.SystemColors.Control;
            this.gbxCommPort.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.gbxCommPort.Style.BackColorGradientAngle = 90;
            this.gbxCommPort.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gbxCommPort.Style.BorderBottomWidth = 1;
            this.gbxCommPort.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.gbxCommPort.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gbxCommPort.Style.BorderLeftWidth = 1;
            this.gbxCommPort.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gbxCommPort.Style.BorderRightWidth = 1;
            this.gbxCommPort.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gbxCommPort.Style.BorderTopWidth = 1;
            this.gbxCommPort.Style.CornerDiameter = 4;
            this.gbxCommPort.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.gbxCommPort.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbxCommPort.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.gbxCommPort.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.gbxCommPort.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.gbxCommPort.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.gbxCommPort.TabIndex = 15;
            this.gbxCommPort.Tag = "TXT=COMM_PORT_1;";
            this.gbxCommPort.Text = "Comm. Port";
            // 
            // cbxPort
            // 
            this.cbxPort.DisplayMember = "Text";
            this.cbxPort.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbxPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxPort.FormattingEnabled = true;
            this.cbxPort.ItemHeight = 15;
            this.cbxPort.Items.AddRange(new object[] {
            this.comboItem3,
            this.comboItem4,
            this.comboItem5,
            this.comboItem6});
            this.cbxPort.Location = new System.Drawing.Point(8, 10);
            this.cbxPort.Name = "cbxPort";
            this.cbxPort.Size = new System.Drawing.Size(92, 21);
            this.cbxPort.TabIndex = 238;
            // 
            // comboItem3
            // 
            this.comboItem3.Text = "Word (W)";
            // 
            // comboItem4
            // 
            this.comboItem4.Text = "Integer (I)";
            // 
            // comboItem5
            // 
            this.comboItem5.Text = "Double (D)";
            // 
            // comboItem6
            // 
            this.comboItem6.Text = "Long (L)";
            // 
            // gbxObjectDR
            // 
            this.gbxObjectDR.CanvasColor = System.Drawing.SystemColors.Control;
            this.gbxObjectDR.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.gbxObjectDR.Controls.Add(this.numericUpDown);
            this.gbxObjectDR.Controls.Add(this.lblD);
            this.gbxObjectDR.DrawTitleBox = false;
            this.gbxObjectDR.Location = new System.Drawing.Point(527, 8);
            this.gbxObjectDR.Name = "gbxObjectDR";
            this.gbxObjectDR.Size = new System.Drawing.Size(117, 59);
            this.gbxObjectDR.Style.BackColor = System.Drawing.SystemColors.Control;
            this.gbxObjectDR.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.gbxObjectDR.Style.BackColorGradientAngle = 90;
            this.gbxObjectDR.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gbxObjectDR.Style.BorderBottomWidth = 1;
            this.gbxObjectDR.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.gbxObjectDR.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gbxObjectDR.Style.BorderLeftWidth = 1;
            this.gbxObjectDR.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gbxObjectDR.Style.BorderRightWidth = 1;
            this.gbxObjectDR.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gbxObjectDR.Style.BorderTopWidth = 1;
            this.gbxObjectDR.Style.CornerDiameter = 4;
            this.gbxObjectDR.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.gbxObjectDR.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbxObjectDR.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.gbxObjectDR.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.gbxObjectDR.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.gbxObjectDR.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.gbxObjectDR.TabIndex = 4;
            this.gbxObjectDR.Tag = "TXT=OBJECT_DR_0;";
            this.gbxObjectDR.Text = "Remote DR";
            // 
            // numericUpDown
            // 
            this.numericUpDown.Increment = 1;
            this.numericUpDown.IsContinuosClick = true;
            this.numericUpDown.Location = new System.Drawing.Point(19, 7);
            this.numericUpDown.MaximumSize = new System.Drawing.Size(32768, 21);
            this.numericUpDown.MaxValue = 8999;
            this.numericUpDown.MinimumSize = new System.Drawing.Size(0, 21);
            this.numericUpDown.MinValue = 0;
            this.numericUpDown.Name = "numericUpDown";
            this.numericUpDown.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown.TabIndex = 237;
            this.numericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.numericUpDown.Value = 1;
            // 
            // lblD
            // 
            this.lblD.AutoSize = true;
            this.lblD.BackColor = System.Drawing.SystemColors.Control;
            this.lblD.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblD.Location = new System.Drawing.Point(3, 11);
            this.lblD.Name = "lblD";
            this.lblD.Size = new System.Drawing.Size(14, 17);
            this.lblD.TabIndex = 239;
            this.lblD.Tag = "TXT=D_0;";
            this.lblD.Text = "D";
            // 
            // CommunicationMacro
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(656, 405);
            this.Controls.Add(this.gbxObjectDR);
            this.Controls.Add(this.gbxCommPort);
            this.Controls.Add(this.labelX1);
            this.Controls.Add(this.labelX2);
            this.Controls.Add(labelX3);
            this.Controls.Add(this.btnTagNameEditor1);
            this.Controls.Add(this.txtCommentS1);
            this.Controls.Add(this.txtAllocationS1);
            this.Controls.Add(this.txtTagNameS1);
            this.Controls.Add(this.lblOwnDR);
            this.Controls.Add(this.gbxInstructionType);
            this.Controls.Add(this.gbxInputCondition);
            this.Controls.Add(this.btnTagNameEditor3);
            this.Controls.Add(this.txtCommentS3);
            this.Controls.Add(this.txtAllocationS3);
            this.Controls.Add(this.txtTagNameS3);
            this.Controls.Add(this.lblOutut);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.txtRepeat);
            this.Controls.Add(this.lblRepeat);
            this.Controls.Add(this.btnTagNameEditor4);
            this.Controls.Add(this.txtCommentS4);
            this.Controls.Add(this.txtAllocationS4);
            this.Controls.Add(this.txtTagNameS4);
            this.Controls.Add(this.lblStatusDR);
            this.Controls.Add(this.btnTagNameEditor2);
            this.Controls.Add(this.txtCommentS2);
            this.Controls.Add(this.txtAllocationS2);
            this.Controls.Add(this.txtTagNameS2);
            this.Controls.Add(this.lblInput);
            this.Controls.Add(this.m_labelComment);
            this.Controls.Add(this.m_labelAllocationNumber);
            this.Controls.Add(m_lblTagName);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CommunicationMacro";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "TXT=COMMUNICATION_MACRO_DIALOG_0;";
            this.Text = "CWRD/CWWT (Communcation Macro)";
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.CommunicationMacro_HelpButtonClicked);
            this.Load += new System.EventHandler(this.CommunicationMacro_Load);
            this.gbxInputCondition.ResumeLayout(false);
            this.gbxInputCondition.PerformLayout();
            this.gbxInstructionType.ResumeLayout(false);
            this.gbxInstructionType.PerformLayout();
            this.gbxCommPort.ResumeLayout(false);
            this.gbxObjectDR.ResumeLayout(false);
            this.gbxObjectDR.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevComponents.DotNetBar.ButtonX btnTagNameEditor3;
        private DevComponents.DotNetBar.Controls.TextBoxX txtCommentS3;
        private DevComponents.DotNetBar.Controls.TextBoxX txtAllocationS3;
        private DevComponents.DotNetBar.LabelX lblOutut;
        private DevComponents.DotNetBar.LabelX label1;
        private DevComponents.DotNetBar.ButtonX btnCancel;
        private DevComponents.DotNetBar.ButtonX btnOk;
        private DevComponents.DotNetBar.Controls.TextBoxX txtRepeat;
        private DevComponents.DotNetBar.LabelX lblRepeat;
        private DevComponents.DotNetBar.ButtonX btnTagNameEditor4;
        private DevComponents.DotNetBar.Controls.TextBoxX txtCommentS4;
        private DevComponents.DotNetBar.Controls.TextBoxX txtAllocationS4;
        private DevComponents.DotNetBar.LabelX lblStatusDR;
        private DevComponents.DotNetBar.ButtonX btnTagNameEditor2;
        private DevComponents.DotNetBar.Controls.TextBoxX txtCommentS2;
        private DevComponents.DotNetBar.Controls.TextBoxX txtAllocationS2;
        private DevComponents.DotNetBar.LabelX lblInput;
        private DevComponents.DotNetBar.LabelX m_labelComment;
        private DevComponents.DotNetBar.LabelX m_labelAllocationNumber;
        private DevComponents.DotNetBar.Controls.GroupPanel gbxInputCondition;
        public DevComponents.DotNetBar.Controls.CheckBoxX rdbSot;
        public DevComponents.DotNetBar.Controls.CheckBoxX rdbLevel;
        private DevComponents.DotNetBar.Controls.GroupPanel gbxInstructionType;
        public DevComponents.DotNetBar.Controls.CheckBoxX rdbWordRead;
        public DevComponents.DotNetBar.Controls.CheckBoxX rdbWordWrite;
        private DevComponents.DotNetBar.ButtonX btnTagNameEditor1;
        private DevComponents.DotNetBar.Controls.TextBoxX txtCommentS1;
        private DevComponents.DotNetBar.Controls.TextBoxX txtAllocationS1;
        private DevComponents.DotNetBar.LabelX lblOwnDR;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.Controls.GroupPanel gbxCommPort;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbxPort;
        private DevComponents.Editors.ComboItem comboItem3;
        private DevComponents.Editors.ComboItem comboItem4;
        private DevComponents.Editors.ComboItem comboItem5;
        private DevComponents.Editors.ComboItem comboItem6;
        private DevComponents.DotNetBar.Controls.GroupPanel gbxObjectDR;
        private DevComponents.DotNetBar.LabelX lblD;
        private WindLDR.UserControls.NumericUpDown numericUpDown;
        private WLRNV4CommonDialog.Controls.TagControlLib.TagTextBox txtTagNameS3;
        private WLRNV4CommonDialog.Controls.TagControlLib.TagTextBox txtTagNameS4;
        private WLRNV4CommonDialog.Controls.TagControlLib.TagTextBox txtTagNameS2;
        private WLRNV4CommonDialog.Controls.TagControlLib.TagTextBox txtTagNameS1;
    }
}
