namespace WindLDR.DialogManager
{
     partial class ThreeInputs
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
               this.grpBoxRepeatResult = new DevComponents.DotNetBar.Controls.GroupPanel();
               this.cmbRepeatResult = new DevComponents.DotNetBar.Controls.ComboBoxEx();
               this.comboItem5 = new DevComponents.Editors.ComboItem();
               this.comboItem6 = new DevComponents.Editors.ComboItem();
               this.m_frameType = new DevComponents.DotNetBar.Controls.GroupPanel();
               this.rdbtnOne = new DevComponents.DotNetBar.Controls.CheckBoxX();
               this.rbtnFive = new DevComponents.DotNetBar.Controls.CheckBoxX();
               this.rdbtnTwo = new DevComponents.DotNetBar.Controls.CheckBoxX();
               this.rbtnSix = new DevComponents.DotNetBar.Controls.CheckBoxX();
               this.rdbtnThree = new DevComponents.DotNetBar.Controls.CheckBoxX();
               this.rdbtnFour = new DevComponents.DotNetBar.Controls.CheckBoxX();
               this.label1 = new DevComponents.DotNetBar.LabelX();
               this.btnCancel = new DevComponents.DotNetBar.ButtonX();
               this.btnOk = new DevComponents.DotNetBar.ButtonX();
               this.m_txtRepeat = new DevComponents.DotNetBar.Controls.TextBoxX();
               this.lblRepeat = new DevComponents.DotNetBar.LabelX();
               this.lblDestinationRepeat = new DevComponents.DotNetBar.LabelX();
               this.chkDestinationRepeat = new DevComponents.DotNetBar.Controls.CheckBoxX();
               this.button1 = new DevComponents.DotNetBar.ButtonX();
               this.txtDestinationComment = new DevComponents.DotNetBar.Controls.TextBoxX();
               this.txtDestAllocationNo = new DevComponents.DotNetBar.Controls.TextBoxX();
               this.txtDestTagName = new WLRNV4CommonDialog.Controls.TagControlLib.TagTextBox();
               this.lblD1 = new DevComponents.DotNetBar.LabelX();
               this.lblSource1Repeat = new DevComponents.DotNetBar.LabelX();
               this.chkSource1Repeat = new DevComponents.DotNetBar.Controls.CheckBoxX();
               this.btnSource1TagNameEditor = new DevComponents.DotNetBar.ButtonX();
               this.txtSource1Comment = new DevComponents.DotNetBar.Controls.TextBoxX();
               this.txtSource1AllocationNo = new DevComponents.DotNetBar.Controls.TextBoxX();
               this.txtSource1TagName = new WLRNV4CommonDialog.Controls.TagControlLib.TagTextBox();
               this.lblS1 = new DevComponents.DotNetBar.LabelX();
               this.m_labelComment = new DevComponents.DotNetBar.LabelX();
               this.m_labelAllocationNumber = new DevComponents.DotNetBar.LabelX();
               this.lblSource2Repeat = new DevComponents.DotNetBar.LabelX();
               this.chkSource2Repeat = new DevComponents.DotNetBar.Controls.CheckBoxX();
               this.btnDestinationTagEditor = new DevComponents.DotNetBar.ButtonX();
               this.txtSource2Comment = new DevComponents.DotNetBar.Controls.TextBoxX();
               this.txtSource2AllocationNo = new DevComponents.DotNetBar.Controls.TextBoxX();
               this.txtSource2TagName = new WLRNV4CommonDialog.Controls.TagControlLib.TagTextBox();
               this.lblS2 = new DevComponents.DotNetBar.LabelX();
               this.m_groupBoxDataType = new DevComponents.DotNetBar.Controls.GroupPanel();
               this.m_cmbDataType = new DevComponents.DotNetBar.Controls.ComboBoxEx();
               this.m_groupBoxOperationType = new DevComponents.DotNetBar.Controls.GroupPanel();
               this.m_cmbOperationType = new DevComponents.DotNetBar.Controls.ComboBoxEx();
               this.comboItem9 = new DevComponents.Editors.ComboItem();
               this.comboItem10 = new DevComponents.Editors.ComboItem();
               this.comboItem11 = new DevComponents.Editors.ComboItem();
               this.comboItem12 = new DevComponents.Editors.ComboItem();
               this.btnRefer = new DevComponents.DotNetBar.ButtonX();
               this.grpBoxEthernetPort = new DevComponents.DotNetBar.Controls.GroupPanel();
               this.cmbEthernetPort = new DevComponents.DotNetBar.Controls.ComboBoxEx();
               DevComponents.DotNetBar.LabelX m_lblTagName = new DevComponents.DotNetBar.LabelX();
               this.grpBoxRepeatResult.SuspendLayout();
               this.m_frameType.SuspendLayout();
               this.m_groupBoxDataType.SuspendLayout();
               this.m_groupBoxOperationType.SuspendLayout();
               this.grpBoxEthernetPort.SuspendLayout();
               this.SuspendLayout();
               // 
               // m_lblTagName
               // 
               m_lblTagName.AutoSize = true;
               m_lblTagName.BackColor = System.Drawing.SystemColors.Control;
               m_lblTagName.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
               m_lblTagName.Location = new System.Drawing.Point(176, 28);
               m_lblTagName.Name = "m_lblTagName";
               m_lblTagName.Size = new System.Drawing.Size(62, 17);
               m_lblTagName.TabIndex = 142;
               m_lblTagName.Tag = "TXT=TAG NAME_0;";
               m_lblTagName.Text = "Tag Name:";
               // 
               // grpBoxRepeatResult
               // 
               this.grpBoxRepeatResult.CanvasColor = System.Drawing.SystemColors.Control;
               this.grpBoxRepeatResult.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
               this.grpBoxRepeatResult.Controls.Add(this.cmbRepeatResult);
               this.grpBoxRepeatResult.DrawTitleBox = false;
               this.grpBoxRepeatResult.Location = new System.Drawing.Point(8, 178);
               this.grpBoxRepeatResult.Name = "grpBoxRepeatResult";
               this.grpBoxRepeatResult.Size = new System.Drawing.Size(162, 49);
               this.grpBoxRepeatResult.Style.BackColor = System.Drawing.SystemColors.Control;
               this.grpBoxRepeatResult.Style.BackColor2 = System.Drawing.SystemColors.Control;
               this.grpBoxRepeatResult.Style.BackColorGradientAngle = 90;
               this.grpBoxRepeatResult.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
               this.grpBoxRepeatResult.Style.BorderBottomWidth = 1;
               this.grpBoxRepeatResult.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
               this.grpBoxRepeatResult.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
               this.grpBoxRepeatResult.Style.BorderLeftWidth = 1;
               this.grpBoxRepeatResult.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
               this.grpBoxRepeatResult.Style.BorderRightWidth = 1;
               this.grpBoxRepeatResult.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
               this.grpBoxRepeatResult.Style.BorderTopWidth = 1;
               this.grpBoxRepeatResult.Style.CornerDiameter = 4;
               this.grpBoxRepeatResult.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
               this.grpBoxRepeatResult.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
               this.grpBoxRepeatResult.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
               this.grpBoxRepeatResult.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
               this.grpBoxRepeatResult.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
               this.grpBoxRepeatResult.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
               this.grpBoxRepeatResult.TabIndex = 16;
               this.grpBoxRepeatResult.Tag = "TXT=REPEAT RESULT_0;";
               this.grpBoxRepeatResult.Text = "Repeat Result:";
               this.grpBoxRepeatResult.Visible = false;
               // 
               // cmbRepeatResult
               // 
               this.cmbRepeatResult.DisplayMember = "Text";
               this.cmbRepeatResult.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
               this.cmbRepeatResult.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
               this.cmbRepeatResult.FormattingEnabled = true;
               this.cmbRepeatResult.ItemHeight = 15;
               this.cmbRepeatResult.Items.AddRange(new object[] {
               this.comboItem5,
               this.comboItem6});
               this.cmbRepeatResult.Location = new System.Drawing.Point(11, 2);
               this.cmbRepeatResult.Name = "cmbRepeatResult";
               this.cmbRepeatResult.Size = new System.Drawing.Size(133, 21);
               this.cmbRepeatResult.TabIndex = 0;
               this.cmbRepeatResult.SelectedIndexChanged += new System.EventHandler(this.cmbRepeatResult_SelectedIndexChanged);
               // 
               // comboItem5
               // 
               this.comboItem5.Text = "AND";
               // 
               // comboItem6
               // 
               this.comboItem6.Text = "OR";
               // 
               // m_frameType
               // 
               this.m_frameType.AutoScroll = true;
               this.m_frameType.CanvasColor = System.Drawing.SystemColors.Control;
               this.m_frameType.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
               this.m_frameType.Controls.Add(this.rdbtnOne);
               this.m_frameType.Controls.Add(this.rbtnFive);
               this.m_frameType.Controls.Add(this.rdbtnTwo);
               this.m_frameType.Controls.Add(this.rbtnSix);
               this.m_frameType.Controls.Add(this.rdbtnThree);
               this.m_frameType.Controls.Add(this.rdbtnFour);
               this.m_frameType.DrawTitleBox = false;
               this.m_frameType.Location = new System.Drawing.Point(8, 8);
               this.m_frameType.Name = "m_frameType";
               this.m_frameType.Size = new System.Drawing.Size(162, 164);
               this.m_frameType.Style.BackColor = System.Drawing.SystemColors.Control;
               this.m_frameType.Style.BackColor2 = System.Drawing.SystemColors.Control;
               this.m_frameType.Style.BackColorGradientAngle = 90;
               this.m_frameType.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
               this.m_frameType.Style.BorderBottomWidth = 1;
               this.m_frameType.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
               this.m_frameType.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
               this.m_frameType.Style.BorderLeftWidth = 1;
               this.m_frameType.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
               this.m_frameType.Style.BorderRightWidth = 1;
               this.m_frameType.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
               this.m_frameType.Style.BorderTopWidth = 1;
               this.m_frameType.Style.CornerDiameter = 4;
               this.m_frameType.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
               this.m_frameType.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
               this.m_frameType.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
               this.m_frameType.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
               this.m_frameType.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
               this.m_frameType.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
               this.m_frameType.TabIndex = 14;
               this.m_frameType.Tag = "TXT=TYPE_1;";
               this.m_frameType.Text = "Type:";
               // 
               // rdbtnOne
               // 
               this.rdbtnOne.AutoSize = true;
               this.rdbtnOne.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
               this.rdbtnOne.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
               this.rdbtnOne.Location = new System.Drawing.Point(4, 3);
               this.rdbtnOne.Name = "rdbtnOne";
               this.rdbtnOne.Size = new System.Drawing.Size(32, 17);
               this.rdbtnOne.TabIndex = 0;
               this.rdbtnOne.TabStop = false;
               this.rdbtnOne.Text = "1";
               this.rdbtnOne.Visible = false;
               this.rdbtnOne.CheckedChanged += new System.EventHandler(this.rdbtn_CheckedChanged);
               // 
               // rbtnFive
               // 
               this.rbtnFive.AutoSize = true;
               this.rbtnFive.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
               this.rbtnFive.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
               this.rbtnFive.Location = new System.Drawing.Point(4, 83);
               this.rbtnFive.Name = "rbtnFive";
               this.rbtnFive.Size = new System.Drawing.Size(32, 17);
               this.rbtnFive.TabIndex = 4;
               this.rbtnFive.TabStop = false;
               this.rbtnFive.Text = "5";
               this.rbtnFive.Visible = false;
               this.rbtnFive.CheckedChanged += new System.EventHandler(this.rdbtn_CheckedChanged);
               // 
               // rdbtnTwo
               // 
               this.rdbtnTwo.AutoSize = true;
               this.rdbtnTwo.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
               this.rdbtnTwo.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
               this.rdbtnTwo.Location = new System.Drawing.Point(4, 23);
               this.rdbtnTwo.Name = "rdbtnTwo";
               this.rdbtnTwo.Size = new System.Drawing.Size(32, 17);
               this.rdbtnTwo.TabIndex = 1;
               this.rdbtnTwo.TabStop = false;
               this.rdbtnTwo.Text = "2";
               this.rdbtnTwo.Visible = false;
               this.rdbtnTwo.CheckedChanged += new System.EventHandler(this.rdbtn_CheckedChanged);
               // 
               // rbtnSix
               // 
               this.rbtnSix.AutoSize = true;
               this.rbtnSix.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
               this.rbtnSix.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
               this.rbtnSix.Location = new System.Drawing.Point(4, 103);
               this.rbtnSix.Name = "rbtnSix";
               this.rbtnSix.Size = new System.Drawing.Size(32, 17);
               this.rbtnSix.TabIndex = 5;
               this.rbtnSix.TabStop = false;
               this.rbtnSix.Text = "6";
               this.rbtnSix.Visible = false;
               this.rbtnSix.CheckedChanged += new System.EventHandler(this.rdbtn_CheckedChanged);
               // 
               // rdbtnThree
               // 
               this.rdbtnThree.AutoSize = true;
               this.rdbtnThree.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
               this.rdbtnThree.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
               this.rdbtnThree.Location = new System.Drawing.Point(4, 43);
               this.rdbtnThree.Name = "rdbtnThree";
               this.rdbtnThree.Size = new System.Drawing.Size(32, 17);
               this.rdbtnThree.TabIndex = 2;
               this.rdbtnThree.TabStop = false;
               this.rdbtnThree.Text = "3";
               this.rdbtnThree.Visible = false;
               this.rdbtnThree.CheckedChanged += new System.EventHandler(this.rdbtn_CheckedChanged);
               // 
               // rdbtnFour
               // 
               this.rdbtnFour.AutoSize = true;
               this.rdbtnFour.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
               this.rdbtnFour.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
               this.rdbtnFour.Location = new System.Drawing.Point(4, 63);
               this.rdbtnFour.Name = "rdbtnFour";
               this.rdbtnFour.Size = new System.Drawing.Size(32, 17);
               this.rdbtnFour.TabIndex = 3;
               this.rdbtnFour.TabStop = false;
               this.rdbtnFour.Text = "4";
               this.rdbtnFour.Visible = false;
               this.rdbtnFour.CheckedChanged += new System.EventHandler(this.rdbtn_CheckedChanged);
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
               this.label1.Location = new System.Drawing.Point(8, 265);
               this.label1.Name = "label1";
               this.label1.Size = new System.Drawing.Size(698, 22);
               this.label1.TabIndex = 151;
               this.label1.Tag = "";
               // 
               // btnCancel
               // 
               this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
               this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
               this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
               this.btnCancel.Location = new System.Drawing.Point(618, 293);
               this.btnCancel.Name = "btnCancel";
               this.btnCancel.Size = new System.Drawing.Size(80, 24);
               this.btnCancel.TabIndex = 19;
               this.btnCancel.Tag = "TXT=CANCEL_0;";
               this.btnCancel.Text = "Cancel";
               this.btnCancel.ThemeAware = true;
               this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
               // 
               // btnOk
               // 
               this.btnOk.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
               this.btnOk.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
               this.btnOk.Location = new System.Drawing.Point(532, 293);
               this.btnOk.Name = "btnOk";
               this.btnOk.Size = new System.Drawing.Size(80, 24);
               this.btnOk.TabIndex = 18;
               this.btnOk.Tag = "TXT=OK_0;";
               this.btnOk.Text = "OK";
               this.btnOk.ThemeAware = true;
               this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
               // 
               // m_txtRepeat
               // 
               this.m_txtRepeat.Border.Class = "TextBoxBorder";
               this.m_txtRepeat.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
               this.m_txtRepeat.Enabled = false;
               this.m_txtRepeat.Location = new System.Drawing.Point(680, 23);
               this.m_txtRepeat.MaxLength = 2;
               this.m_txtRepeat.Name = "m_txtRepeat";
               this.m_txtRepeat.Size = new System.Drawing.Size(26, 21);
               this.m_txtRepeat.TabIndex = 13;
               this.m_txtRepeat.Enter += new System.EventHandler(this.textBox_Enter);
               this.m_txtRepeat.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_txtRepeat_KeyDown);
               this.m_txtRepeat.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_txtRepeat_KeyPress);
               // 
               // lblRepeat
               // 
               this.lblRepeat.AutoSize = true;
               this.lblRepeat.BackColor = System.Drawing.SystemColors.Control;
               this.lblRepeat.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
               this.lblRepeat.Location = new System.Drawing.Point(680, 5);
               this.lblRepeat.Name = "lblRepeat";
               this.lblRepeat.Size = new System.Drawing.Size(26, 17);
               this.lblRepeat.TabIndex = 150;
               this.lblRepeat.Tag = "TXT=REP_0;";
               this.lblRepeat.Text = "REP";
               // 
               // lblDestinationRepeat
               // 
               this.lblDestinationRepeat.BackColor = System.Drawing.SystemColors.Control;
               this.lblDestinationRepeat.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
               this.lblDestinationRepeat.Location = new System.Drawing.Point(610, 5);
               this.lblDestinationRepeat.Name = "lblDestinationRepeat";
               this.lblDestinationRepeat.Size = new System.Drawing.Size(20, 13);
               this.lblDestinationRepeat.TabIndex = 149;
               this.lblDestinationRepeat.Tag = "";
               this.lblDestinationRepeat.Text = "-";
               // 
               // chkDestinationRepeat
               // 
               this.chkDestinationRepeat.AutoSize = true;
               this.chkDestinationRepeat.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
               this.chkDestinationRepeat.Location = new System.Drawing.Point(558, 77);
               this.chkDestinationRepeat.Name = "chkDestinationRepeat";
               this.chkDestinationRepeat.Size = new System.Drawing.Size(61, 17);
               this.chkDestinationRepeat.TabIndex = 11;
               this.chkDestinationRepeat.Tag = "TXT=REPEAT_0;";
               this.chkDestinationRepeat.Text = "Repeat";
               this.chkDestinationRepeat.CheckedChanged += new System.EventHandler(this.chkSource1Repeat_CheckedChanged);
               // 
               // button1
               // 
               this.button1.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
               this.button1.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
               this.button1.Location = new System.Drawing.Point(655, 25);
               this.button1.Name = "button1";
               this.button1.Size = new System.Drawing.Size(18, 17);
               this.button1.TabIndex = 147;
               this.button1.TabStop = false;
               this.button1.Tag = "3";
               this.button1.Text = "...";
               this.button1.Click += new System.EventHandler(this.btnTagNameEditor_Click);
               // 
               // txtDestinationComment
               // 
               this.txtDestinationComment.AcceptsReturn = true;
               this.txtDestinationComment.Border.Class = "TextBoxBorder";
               this.txtDestinationComment.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
               this.txtDestinationComment.Enabled = false;
               this.txtDestinationComment.Location = new System.Drawing.Point(558, 98);
               this.txtDestinationComment.MaxLength = 255;
               this.txtDestinationComment.Multiline = true;
               this.txtDestinationComment.Name = "txtDestinationComment";
               this.txtDestinationComment.Size = new System.Drawing.Size(117, 100);
               this.txtDestinationComment.TabIndex = 12;
               this.txtDestinationComment.TextChanged += new System.EventHandler(this.txtDestinationComment_TextChanged);
               this.txtDestinationComment.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDestinationComment_KeyDown);
               // 
               // txtDestAllocationNo
               // 
               this.txtDestAllocationNo.Border.Class = "TextBoxBorder";
               this.txtDestAllocationNo.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
               this.txtDestAllocationNo.Enabled = false;
               this.txtDestAllocationNo.Location = new System.Drawing.Point(558, 50);
               this.txtDestAllocationNo.Name = "txtDestAllocationNo";
               this.txtDestAllocationNo.Size = new System.Drawing.Size(117, 21);
               this.txtDestAllocationNo.TabIndex = 10;
               this.txtDestAllocationNo.GotFocus += new System.EventHandler(this.textBox_GotFocus);
               // 
               // txtDestTagName
               // 
               this.txtDestTagName.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
               this.txtDestTagName.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
               this.txtDestTagName.Border.Class = "TextBoxBorder";
               this.txtDestTagName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
               this.txtDestTagName.Location = new System.Drawing.Point(558, 23);
               this.txtDestTagName.MaxLength = 20;
               this.txtDestTagName.Name = "txtDestTagName";
               this.txtDestTagName.Size = new System.Drawing.Size(117, 21);
               this.txtDestTagName.TabIndex = 9;
               this.txtDestTagName.TextChanged += new System.EventHandler(this.txtTagName_TextChanged);
               this.txtDestTagName.Enter += new System.EventHandler(this.textBox_Enter);
               this.txtDestTagName.GotFocus += new System.EventHandler(this.textBox_GotFocus);
               this.txtDestTagName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDestTagName_KeyDown);
               this.txtDestTagName.Leave += new System.EventHandler(this.txtTagName_Leave);
               // 
               // lblD1
               // 
               this.lblD1.AutoSize = true;
               this.lblD1.BackColor = System.Drawing.SystemColors.Control;
               this.lblD1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
               this.lblD1.Location = new System.Drawing.Point(558, 5);
               this.lblD1.Name = "lblD1";
               this.lblD1.Size = new System.Drawing.Size(20, 17);
               this.lblD1.TabIndex = 148;
               this.lblD1.Tag = "TXT=D1_0;";
               this.lblD1.Text = "D1";
               // 
               // lblSource1Repeat
               // 
               this.lblSource1Repeat.BackColor = System.Drawing.SystemColors.Control;
               this.lblSource1Repeat.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
               this.lblSource1Repeat.Location = new System.Drawing.Point(361, 5);
               this.lblSource1Repeat.Name = "lblSource1Repeat";
               this.lblSource1Repeat.Size = new System.Drawing.Size(20, 13);
               this.lblSource1Repeat.TabIndex = 146;
               this.lblSource1Repeat.Tag = "";
               this.lblSource1Repeat.Text = "-";
               // 
               // chkSource1Repeat
               // 
               this.chkSource1Repeat.AutoSize = true;
               this.chkSource1Repeat.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
               this.chkSource1Repeat.Location = new System.Drawing.Point(312, 77);
               this.chkSource1Repeat.Name = "chkSource1Repeat";
               this.chkSource1Repeat.Size = new System.Drawing.Size(61, 17);
               this.chkSource1Repeat.TabIndex = 3;
               this.chkSource1Repeat.Tag = "TXT=REPEAT_0;";
               this.chkSource1Repeat.Text = "Repeat";
               this.chkSource1Repeat.CheckedChanged += new System.EventHandler(this.chkSource1Repeat_CheckedChanged);
               // 
               // btnSource1TagNameEditor
               // 
               this.btnSource1TagNameEditor.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
               this.btnSource1TagNameEditor.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
               this.btnSource1TagNameEditor.Location = new System.Drawing.Point(409, 25);
               this.btnSource1TagNameEditor.Name = "btnSource1TagNameEditor";
               this.btnSource1TagNameEditor.Size = new System.Drawing.Size(18, 17);
               this.btnSource1TagNameEditor.TabIndex = 141;
               this.btnSource1TagNameEditor.TabStop = false;
               this.btnSource1TagNameEditor.Tag = "1";
               this.btnSource1TagNameEditor.Text = "...";
               this.btnSource1TagNameEditor.Click += new System.EventHandler(this.btnTagNameEditor_Click);
               // 
               // txtSource1Comment
               // 
               this.txtSource1Comment.AcceptsReturn = true;
               this.txtSource1Comment.Border.Class = "TextBoxBorder";
               this.txtSource1Comment.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
               this.txtSource1Comment.Enabled = false;
               this.txtSource1Comment.Location = new System.Drawing.Point(312, 98);
               this.txtSource1Comment.MaxLength = 255;
               this.txtSource1Comment.Multiline = true;
               this.txtSource1Comment.Name = "txtSource1Comment";
               this.txtSource1Comment.Size = new System.Drawing.Size(117, 100);
               this.txtSource1Comment.TabIndex = 4;
               this.txtSource1Comment.TextChanged += new System.EventHandler(this.txtSource1Comment_TextChanged);
               this.txtSource1Comment.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSource1Comment_KeyDown);
               // 
               // txtSource1AllocationNo
               // 
               this.txtSource1AllocationNo.Border.Class = "TextBoxBorder";
               this.txtSource1AllocationNo.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
               this.txtSource1AllocationNo.Enabled = false;
               this.txtSource1AllocationNo.Location = new System.Drawing.Point(312, 50);
               this.txtSource1AllocationNo.Name = "txtSource1AllocationNo";
               this.txtSource1AllocationNo.Size = new System.Drawing.Size(117, 21);
               this.txtSource1AllocationNo.TabIndex = 2;
               this.txtSource1AllocationNo.GotFocus += new System.EventHandler(this.textBox_GotFocus);
               // 
               // txtSource1TagName
               // 
               this.txtSource1TagName.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
               this.txtSource1TagName.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
               this.txtSource1TagName.Border.Class = "TextBoxBorder";
               this.txtSource1TagName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
               this.txtSource1TagName.Location = new System.Drawing.Point(312, 23);
               this.txtSource1TagName.MaxLength = 20;
               this.txtSource1TagName.Name = "txtSource1TagName";
               this.txtSource1TagName.Size = new System.Drawing.Size(117, 21);
               this.txtSource1TagName.TabIndex = 1;
               this.txtSource1TagName.TextChanged += new System.EventHandler(this.txtTagName_TextChanged);
               this.txtSource1TagName.Enter += new System.EventHandler(this.textBox_Enter);
               this.txtSource1TagName.GotFocus += new System.EventHandler(this.textBox_GotFocus);
               this.txtSource1TagName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSource1TagName_KeyDown);
               this.txtSource1TagName.Leave += new System.EventHandler(this.txtTagName_Leave);
               // 
               // lblS1
               // 
               this.lblS1.AutoSize = true;
               this.lblS1.BackColor = System.Drawing.SystemColors.Control;
               this.lblS1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
               this.lblS1.Location = new System.Drawing.Point(312, 5);
               this.lblS1.Name = "lblS1";
               this.lblS1.Size = new System.Drawing.Size(19, 17);
               this.lblS1.TabIndex = 145;
               this.lblS1.Tag = "TXT=S1_0;";
               this.lblS1.Text = "S1";
               // 
               // m_labelComment
               // 
               this.m_labelComment.AutoSize = true;
               this.m_labelComment.BackColor = System.Drawing.SystemColors.Control;
               this.m_labelComment.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
               this.m_labelComment.Location = new System.Drawing.Point(176, 102);
               this.m_labelComment.Name = "m_labelComment";
               this.m_labelComment.Size = new System.Drawing.Size(58, 17);
               this.m_labelComment.TabIndex = 144;
               this.m_labelComment.Tag = "TXT=COMMENT_1;";
               this.m_labelComment.Text = "Comment:";
               // 
               // m_labelAllocationNumber
               // 
               this.m_labelAllocationNumber.AutoSize = true;
               this.m_labelAllocationNumber.BackColor = System.Drawing.SystemColors.Control;
               this.m_labelAllocationNumber.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
               this.m_labelAllocationNumber.Location = new System.Drawing.Point(176, 56);
               this.m_labelAllocationNumber.Name = "m_labelAllocationNumber";
               this.m_labelAllocationNumber.Size = new System.Drawing.Size(86, 17);
               this.m_labelAllocationNumber.TabIndex = 143;
               this.m_labelAllocationNumber.Tag = "TXT=ALLOCATION_NUMBER_1;";
               this.m_labelAllocationNumber.Text = "Device Address:";
               // 
               // lblSource2Repeat
               // 
               this.lblSource2Repeat.BackColor = System.Drawing.SystemColors.Control;
               this.lblSource2Repeat.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
               this.lblSource2Repeat.Location = new System.Drawing.Point(484, 5);
               this.lblSource2Repeat.Name = "lblSource2Repeat";
               this.lblSource2Repeat.Size = new System.Drawing.Size(20, 13);
               this.lblSource2Repeat.TabIndex = 158;
               this.lblSource2Repeat.Tag = "";
               this.lblSource2Repeat.Text = "-";
               // 
               // chkSource2Repeat
               // 
               this.chkSource2Repeat.AutoSize = true;
               this.chkSource2Repeat.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
               this.chkSource2Repeat.Location = new System.Drawing.Point(435, 77);
               this.chkSource2Repeat.Name = "chkSource2Repeat";
               this.chkSource2Repeat.Size = new System.Drawing.Size(61, 17);
               this.chkSource2Repeat.TabIndex = 7;
               this.chkSource2Repeat.Tag = "TXT=REPEAT_0;";
               this.chkSource2Repeat.Text = "Repeat";
               this.chkSource2Repeat.CheckedChanged += new System.EventHandler(this.chkSource1Repeat_CheckedChanged);
               // 
               // btnDestinationTagEditor
               // 
               this.btnDestinationTagEditor.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
               this.btnDestinationTagEditor.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
               this.btnDestinationTagEditor.Location = new System.Drawing.Point(532, 25);
               this.btnDestinationTagEditor.Name = "btnDestinationTagEditor";
               this.btnDestinationTagEditor.Size = new System.Drawing.Size(18, 17);
               this.btnDestinationTagEditor.TabIndex = 156;
               this.btnDestinationTagEditor.TabStop = false;
               this.btnDestinationTagEditor.Tag = "2";
               this.btnDestinationTagEditor.Text = "...";
               this.btnDestinationTagEditor.Click += new System.EventHandler(this.btnTagNameEditor_Click);
               // 
               // txtSource2Comment
               // 
               this.txtSource2Comment.AcceptsReturn = true;
               this.txtSource2Comment.Border.Class = "TextBoxBorder";
               this.txtSource2Comment.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
               this.txtSource2Comment.Enabled = false;
               this.txtSource2Comment.Location = new System.Drawing.Point(435, 98);
               this.txtSource2Comment.MaxLength = 255;
               this.txtSource2Comment.Multiline = true;
               this.txtSource2Comment.Name = "txtSource2Comment";
               this.txtSource2Comment.Size = new System.Drawing.Size(117, 100);
               this.txtSource2Comment.TabIndex = 8;
               this.txtSource2Comment.TextChanged += new System.EventHandler(this.txtSource2Comment_TextChanged);
               this.txtSource2Comment.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSource2Comment_KeyDown);
               // 
               // txtSource2AllocationNo
               // 
               this.txtSource2AllocationNo.Border.Class = "TextBoxBorder";
               this.txtSource2AllocationNo.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
               this.txtSource2AllocationNo.Enabled = false;
               this.txtSource2AllocationNo.Location = new System.Drawing.Point(435, 50);
               this.txtSource2AllocationNo.Name = "txtSource2AllocationNo";
               this.txtSource2AllocationNo.Size = new System.Drawing.Size(117, 21);
               this.txtSource2AllocationNo.TabIndex = 6;
               this.txtSource2AllocationNo.GotFocus += new System.EventHandler(this.textBox_GotFocus);
               // 
               // txtSource2TagName
               // 
               this.txtSource2TagName.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
               this.txtSource2TagName.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
               this.txtSource2TagName.Border.Class = "TextBoxBorder";
               this.txtSource2TagName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
               this.txtSource2TagName.Location = new System.Drawing.Point(435, 23);
               this.txtSource2TagName.MaxLength = 20;
               this.txtSource2TagName.Name = "txtSource2TagName";
               this.txtSource2TagName.Size = new System.Drawing.Size(117, 21);
               this.txtSource2TagName.TabIndex = 5;
               this.txtSource2TagName.TextChanged += new System.EventHandler(this.txtTagName_TextChanged);
               this.txtSource2TagName.Enter += new System.EventHandler(this.textBox_Enter);
               this.txtSource2TagName.GotFocus += new System.EventHandler(this.textBox_GotFocus);
               this.txtSource2TagName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSource2TagName_KeyDown);
               this.txtSource2TagName.Leave += new System.EventHandler(this.txtTagName_Leave);
               // 
               // lblS2
               // 
               this.lblS2.AutoSize = true;
               this.lblS2.BackColor = System.Drawing.SystemColors.Control;
               this.lblS2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
               this.lblS2.Location = new System.Drawing.Point(435, 5);
               this.lblS2.Name = "lblS2";
               this.lblS2.Size = new System.Drawing.Size(19, 17);
               this.lblS2.TabIndex = 157;
               this.lblS2.Tag = "TXT=S2_0;";
               this.lblS2.Text = "S2";
               // 
               // m_groupBoxDataType
               // 
               this.m_groupBoxDataType.CanvasColor = System.Drawing.SystemColors.Control;
               this.m_groupBoxDataType.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
               this.m_groupBoxDataType.Controls.Add(this.m_cmbDataType);
               this.m_groupBoxDataType.DrawTitleBox = false;
               this.m_groupBoxDataType.Location = new System.Drawing.Point(8, 233);
               this.m_groupBoxDataType.Name = "m_groupBoxDataType";
               this.m_groupBoxDataType.Size = new System.Drawing.Size(162, 49);
               this.m_groupBoxDataType.Style.BackColor = System.Drawing.SystemColors.Control;
               this.m_groupBoxDataType.Style.BackColor2 = System.Drawing.SystemColors.Control;
               this.m_groupBoxDataType.Style.BackColorGradientAngle = 90;
               this.m_groupBoxDataType.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
               this.m_groupBoxDataType.Style.BorderBottomWidth = 1;
               this.m_groupBoxDataType.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
               this.m_groupBoxDataType.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
               this.m_groupBoxDataType.Style.BorderLeftWidth = 1;
               this.m_groupBoxDataType.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
               this.m_groupBoxDataType.Style.BorderRightWidth = 1;
               this.m_groupBoxDataType.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
               this.m_groupBoxDataType.Style.BorderTopWidth = 1;
               this.m_groupBoxDataType.Style.CornerDiameter = 4;
               this.m_groupBoxDataType.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
               this.m_groupBoxDataType.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
               this.m_groupBoxDataType.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
               this.m_groupBoxDataType.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
               this.m_groupBoxDataType.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
               this.m_groupBoxDataType.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
               this.m_groupBoxDataType.TabIndex = 17;
               this.m_groupBoxDataType.Tag = "TXT=OPERATION TYPE_0;";
               this.m_groupBoxDataType.Text = "Operation Type:";
               // 
               // m_cmbDataType
               // 
               this.m_cmbDataType.DisplayMember = "Text";
               this.m_cmbDataType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
               this.m_cmbDataType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
               this.m_cmbDataType.FormattingEnabled = true;
               this.m_cmbDataType.ItemHeight = 15;
               this.m_cmbDataType.Location = new System.Drawing.Point(11, 2);
               this.m_cmbDataType.Name = "m_cmbDataType";
               this.m_cmbDataType.Size = new System.Drawing.Size(133, 21);
               this.m_cmbDataType.TabIndex = 0;
               // 
               // m_groupBoxOperationType
               // 
               this.m_groupBoxOperationType.CanvasColor = System.Drawing.SystemColors.Control;
               this.m_groupBoxOperationType.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
               this.m_groupBoxOperationType.Controls.Add(this.m_cmbOperationType);
               this.m_groupBoxOperationType.DrawTitleBox = false;
               this.m_groupBoxOperationType.Location = new System.Drawing.Point(8, 117);
               this.m_groupBoxOperationType.Name = "m_groupBoxOperationType";
               this.m_groupBoxOperationType.Size = new System.Drawing.Size(162, 49);
               this.m_groupBoxOperationType.Style.BackColor = System.Drawing.SystemColors.Control;
               this.m_groupBoxOperationType.Style.BackColor2 = System.Drawing.SystemColors.Control;
               this.m_groupBoxOperationType.Style.BackColorGradientAngle = 90;
               this.m_groupBoxOperationType.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
               this.m_groupBoxOperationType.Style.BorderBottomWidth = 1;
               this.m_groupBoxOperationType.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
               this.m_groupBoxOperationType.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
               this.m_groupBoxOperationType.Style.BorderLeftWidth = 1;
               this.m_groupBoxOperationType.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
               this.m_groupBoxOperationType.Style.BorderRightWidth = 1;
               this.m_groupBoxOperationType.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
               this.m_groupBoxOperationType.Style.BorderTopWidth = 1;
               this.m_groupBoxOperationType.Style.CornerDiameter = 4;
               this.m_groupBoxOperationType.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
               this.m_groupBoxOperationType.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
               this.m_groupBoxOperationType.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
               this.m_groupBoxOperationType.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
               this.m_groupBoxOperationType.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
               this.m_groupBoxOperationType.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
               this.m_groupBoxOperationType.TabIndex = 15;
               this.m_groupBoxOperationType.Tag = "TXT=OPERATION TYPE_0;";
               this.m_groupBoxOperationType.Text = "Operation Type:";
               this.m_groupBoxOperationType.Visible = false;
               // 
               // m_cmbOperationType
               // 
               this.m_cmbOperationType.DisplayMember = "Text";
               this.m_cmbOperationType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
               this.m_cmbOperationType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
               this.m_cmbOperationType.FormattingEnabled = true;
               this.m_cmbOperationType.ItemHeight = 15;
               this.m_cmbOperationType.Items.AddRange(new object[] {
               this.comboItem9,
               this.comboItem10,
               this.comboItem11,
               this.comboItem12});
               this.m_cmbOperationType.Location = new System.Drawing.Point(11, 2);
               this.m_cmbOperationType.Name = "m_cmbOperationType";
               this.m_cmbOperationType.Size = new System.Drawing.Size(133, 21);
               this.m_cmbOperationType.TabIndex = 0;
               this.m_cmbOperationType.SelectedIndexChanged += new System.EventHandler(this.m_cmbOperationType_SelectedIndexChanged);
               // 
               // comboItem9
               // 
               this.comboItem9.Text = "Word (W)";
               // 
               // comboItem10
               // 
               this.comboItem10.Text = "Integer (I)";
               // 
               // comboItem11
               // 
               this.comboItem11.Text = "Double (D)";
               // 
               // comboItem12
               // 
               this.comboItem12.Text = "Long (L)";
               // 
               // btnRefer
               // 
               this.btnRefer.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
               this.btnRefer.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
               this.btnRefer.Location = new System.Drawing.Point(446, 293);
               this.btnRefer.Name = "btnRefer";
               this.btnRefer.Size = new System.Drawing.Size(80, 24);
               this.btnRefer.TabIndex = 159;
               this.btnRefer.Tag = "TXT=REFER_0;";
               this.btnRefer.Text = "Refer..";
               this.btnRefer.ThemeAware = true;
               this.btnRefer.Visible = false;
               this.btnRefer.Click += new System.EventHandler(this.btnRefer_Click);
               // 
               // grpBoxEthernetPort
               // 
               this.grpBoxEthernetPort.CanvasColor = System.Drawing.SystemColors.Control;
               this.grpBoxEthernetPort.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
               this.grpBoxEthernetPort.Controls.Add(this.cmbEthernetPort);
               this.grpBoxEthernetPort.DrawTitleBox = false;
               this.grpBoxEthernetPort.Location = new System.Drawing.Point(8, 178);
               this.grpBoxEthernetPort.Name = "grpBoxEthernetPort";
               this.grpBoxEthernetPort.Size = new System.Drawing.Size(226, 49);
               this.grpBoxEthernetPort.Style.BackColor = System.Drawing.SystemColors.Control;
               this.grpBoxEthernetPort.Style.BackColor2 = System.Drawing.SystemColors.Control;
               this.grpBoxEthernetPort.Style.BackColorGradientAngle = 90;
               this.grpBoxEthernetPort.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
               this.grpBoxEthernetPort.Style.BorderBottomWidth = 1;
               this.grpBoxEthernetPort.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
               this.grpBoxEthernetPort.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
               this.grpBoxEthernetPort.Style.BorderLeftWidth = 1;
               this.grpBoxEthernetPort.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
               this.grpBoxEthernetPort.Style.BorderRightWidth = 1;
               this.grpBoxEthernetPort.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
               this.grpBoxEthernetPort.Style.BorderTopWidth = 1;
               this.grpBoxEthernetPort.Style.CornerDiameter = 4;
               this.grpBoxEthernetPort.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
               this.grpBoxEthernetPort.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
               this.grpBoxEthernetPort.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
               this.grpBoxEthernetPort.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
               this.grpBoxEthernetPort.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
               this.grpBoxEthernetPort.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
               this.grpBoxEthernetPort.TabIndex = 160;
               this.grpBoxEthernetPort.Tag = "TXT=EMAIL_PING_GROUPBOX_ETHERNET_PORT_NO_0;";
               this.grpBoxEthernetPort.Text = "Ethernet Port:";
               this.grpBoxEthernetPort.Visible = false;
               // 
               // cmbEthernetPort
               // 
               this.cmbEthernetPort.DisplayMember = "Text";
               this.cmbEthernetPort.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
               this.cmbEthernetPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
               this.cmbEthernetPort.FormattingEnabled = true;
               this.cmbEthernetPort.ItemHeight = 15;
               this.cmbEthernetPort.Location = new System.Drawing.Point(11, 0);
               this.cmbEthernetPort.Name = "cmbEthernetPort";
               this.cmbEthernetPort.Size = new System.Drawing.Size(196, 21);
               this.cmbEthernetPort.TabIndex = 0;
               // 
               // ThreeInputs
               // 
               this.AcceptButton = this.btnOk;
               this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
               this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
               this.CancelButton = this.btnCancel;
               this.ClientSize = new System.Drawing.Size(712, 326);
               this.Controls.Add(this.btnRefer);
               this.Controls.Add(this.m_groupBoxOperationType);
               this.Controls.Add(this.m_groupBoxDataType);
               this.Controls.Add(this.lblSource2Repeat);
               this.Controls.Add(this.chkSource2Repeat);
               this.Controls.Add(this.btnDestinationTagEditor);
               this.Controls.Add(this.txtSource2Comment);
               this.Controls.Add(this.txtSource2AllocationNo);
               this.Controls.Add(this.txtSource2TagName);
               this.Controls.Add(this.lblS2);
               this.Controls.Add(this.grpBoxRepeatResult);
               this.Controls.Add(this.m_frameType);
               this.Controls.Add(this.label1);
               this.Controls.Add(this.btnCancel);
               this.Controls.Add(this.btnOk);
               this.Controls.Add(this.m_txtRepeat);
               this.Controls.Add(this.lblRepeat);
               this.Controls.Add(this.lblDestinationRepeat);
               this.Controls.Add(this.chkDestinationRepeat);
               this.Controls.Add(this.button1);
               this.Controls.Add(this.txtDestinationComment);
               this.Controls.Add(this.txtDestAllocationNo);
               this.Controls.Add(this.txtDestTagName);
               this.Controls.Add(this.lblD1);
               this.Controls.Add(this.lblSource1Repeat);
               this.Controls.Add(this.chkSource1Repeat);
               this.Controls.Add(this.btnSource1TagNameEditor);
               this.Controls.Add(this.txtSource1Comment);
               this.Controls.Add(this.txtSource1AllocationNo);
               this.Controls.Add(this.txtSource1TagName);
               this.Controls.Add(this.lblS1);
               this.Controls.Add(this.m_labelComment);
               this.Controls.Add(this.m_labelAllocationNumber);
               this.Controls.Add(m_lblTagName);
               this.Controls.Add(this.grpBoxEthernetPort);
               this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
               this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
               this.HelpButton = true;
               this.MaximizeBox = false;
               this.MinimizeBox = false;
               this.Name = "ThreeInputs";
               this.ShowIcon = false;
               this.ShowInTaskbar = false;
               this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
               this.Text = "ThreeInputs";
               this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.ThreeInputs_HelpButtonClicked);
               this.Load += new System.EventHandler(this.ThreeInputs_Load);
               this.grpBoxRepeatResult.ResumeLayout(false);
               this.m_frameType.ResumeLayout(false);
               this.m_frameType.PerformLayout();
               this.m_groupBoxDataType.ResumeLayout(false);
               this.m_groupBoxOperationType.ResumeLayout(false);
               this.grpBoxEthernetPort.ResumeLayout(false);
               this.ResumeLayout(false);
               this.PerformLayout();
          }

          #endregion

          private DevComponents.DotNetBar.Controls.GroupPanel grpBoxRepeatResult;
          private DevComponents.DotNetBar.Controls.ComboBoxEx cmbRepeatResult;
          private DevComponents.Editors.ComboItem comboItem5;
          private DevComponents.Editors.ComboItem comboItem6;
          public DevComponents.DotNetBar.Controls.GroupPanel m_frameType;
          public DevComponents.DotNetBar.Controls.CheckBoxX rbtnFive;
          private DevComponents.DotNetBar.Controls.CheckBoxX rdbtnTwo;
          public DevComponents.DotNetBar.Controls.CheckBoxX rbtnSix;
          public DevComponents.DotNetBar.Controls.CheckBoxX rdbtnThree;
          public DevComponents.DotNetBar.Controls.CheckBoxX rdbtnFour;
          private DevComponents.DotNetBar.LabelX label1;
          private DevComponents.DotNetBar.ButtonX btnCancel;
          private DevComponents.DotNetBar.ButtonX btnOk;
          private DevComponents.DotNetBar.Controls.TextBoxX m_txtRepeat;
          private DevComponents.DotNetBar.LabelX lblRepeat;
          private DevComponents.DotNetBar.LabelX lblDestinationRepeat;
          private DevComponents.DotNetBar.ButtonX button1;
          private DevComponents.DotNetBar.Controls.TextBoxX txtDestinationComment;
          private DevComponents.DotNetBar.Controls.TextBoxX txtDestAllocationNo;
          private DevComponents.DotNetBar.LabelX lblD1;
          private DevComponents.DotNetBar.LabelX lblSource1Repeat;
          private DevComponents.DotNetBar.ButtonX btnSource1TagNameEditor;
          private DevComponents.DotNetBar.Controls.TextBoxX txtSource1Comment;
          private DevComponents.DotNetBar.Controls.TextBoxX txtSource1AllocationNo;
          private DevComponents.DotNetBar.LabelX lblS1;
          private DevComponents.DotNetBar.LabelX m_labelComment;
          private DevComponents.DotNetBar.LabelX m_labelAllocationNumber;
          private DevComponents.DotNetBar.LabelX lblSource2Repeat;
          private DevComponents.DotNetBar.Controls.CheckBoxX chkSource2Repeat;
          private DevComponents.DotNetBar.Controls.TextBoxX txtSource2Comment;
          private DevComponents.DotNetBar.Controls.TextBoxX txtSource2AllocationNo;
          private DevComponents.DotNetBar.LabelX lblS2;
          private DevComponents.DotNetBar.Controls.GroupPanel m_groupBoxDataType;
          private DevComponents.DotNetBar.Controls.ComboBoxEx m_cmbDataType;
          private DevComponents.DotNetBar.Controls.GroupPanel m_groupBoxOperationType;
          private DevComponents.DotNetBar.Controls.ComboBoxEx m_cmbOperationType;
          private DevComponents.Editors.ComboItem comboItem9;
          private DevComponents.Editors.ComboItem comboItem10;
          private DevComponents.Editors.ComboItem comboItem11;
          private DevComponents.Editors.ComboItem comboItem12;
          private DevComponents.DotNetBar.Controls.CheckBoxX rdbtnOne;
          private DevComponents.DotNetBar.Controls.CheckBoxX chkDestinationRepeat;
          private DevComponents.DotNetBar.Controls.CheckBoxX chkSource1Repeat;
          private DevComponents.DotNetBar.ButtonX btnDestinationTagEditor;
          private DevComponents.DotNetBar.ButtonX btnRefer;
          private DevComponents.DotNetBar.Controls.GroupPanel grpBoxEthernetPort;
          private DevComponents.DotNetBar.Controls.ComboBoxEx cmbEthernetPort;
          private WLRNV4CommonDialog.Controls.TagControlLib.TagTextBox txtDestTagName;
          private WLRNV4CommonDialog.Controls.TagControlLib.TagTextBox txtSource1TagName;
          private WLRNV4CommonDialog.Controls.TagControlLib.TagTextBox txtSource2TagName;
     }
}
