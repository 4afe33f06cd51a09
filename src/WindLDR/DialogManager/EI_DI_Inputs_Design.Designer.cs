namespace WindLDR.DialogManager
{
    partial class EI_DI_Inputs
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
            this.rdbtnOne = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.rdbtnTwo = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.m_btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.m_btnOK = new DevComponents.DotNetBar.ButtonX();
            this.chkGroup1 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkGroup2 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkTimerInterrupt = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkGroup3 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkGroup4 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.label1 = new DevComponents.DotNetBar.LabelX();
            this.groupBox1 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.chkGroup5 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkGroup6 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // rdbtnOne
            // 
            this.rdbtnOne.AutoSize = true;
            this.rdbtnOne.BackgroundStyle.Class = "";
            this.rdbtnOne.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rdbtnOne.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rdbtnOne.Location = new System.Drawing.Point(8, 3);
            this.rdbtnOne.Name = "rdbtnOne";
            this.rdbtnOne.Size = new System.Drawing.Size(90, 17);
            this.rdbtnOne.TabIndex = 30;
            this.rdbtnOne.TabStop = false;
            this.rdbtnOne.Text = "radioButton1";
            this.rdbtnOne.CheckedChanged += new System.EventHandler(this.rdbtnOne_CheckedChanged);
            // 
            // rdbtnTwo
            // 
            this.rdbtnTwo.AutoSize = true;
            this.rdbtnTwo.BackgroundStyle.Class = "";
            this.rdbtnTwo.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rdbtnTwo.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rdbtnTwo.Location = new System.Drawing.Point(8, 26);
            this.rdbtnTwo.Name = "rdbtnTwo";
            this.rdbtnTwo.Size = new System.Drawing.Size(90, 17);
            this.rdbtnTwo.TabIndex = 31;
            this.rdbtnTwo.TabStop = false;
            this.rdbtnTwo.Text = "radioButton2";
            this.rdbtnTwo.CheckedChanged += new System.EventHandler(this.rdbtnOne_CheckedChanged);
            // 
            // m_btnCancel
            // 
            this.m_btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.m_btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.m_btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_btnCancel.Location = new System.Drawing.Point(324, 194);
            this.m_btnCancel.Name = "m_btnCancel";
            this.m_btnCancel.Size = new System.Drawing.Size(80, 24);
            this.m_btnCancel.TabIndex = 21;
            this.m_btnCancel.Tag = "TXT=CANCEL_0;";
            this.m_btnCancel.Text = "Cancel";
            this.m_btnCancel.ThemeAware = true;
            this.m_btnCancel.Click += new System.EventHandler(this.m_btnCancel_Click);
            // 
            // m_btnOK
            // 
            this.m_btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.m_btnOK.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.m_btnOK.Location = new System.Drawing.Point(238, 194);
            this.m_btnOK.Name = "m_btnOK";
            this.m_btnOK.Size = new System.Drawing.Size(80, 24);
            this.m_btnOK.TabIndex = 20;
            this.m_btnOK.Tag = "TXT=OK_0;";
            this.m_btnOK.Text = "OK";
            this.m_btnOK.ThemeAware = true;
            this.m_btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // chkGroup1
            // 
            this.chkGroup1.AutoSize = true;
            this.chkGroup1.BackgroundStyle.Class = "";
            this.chkGroup1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkGroup1.Location = new System.Drawing.Point(210, 33);
            this.chkGroup1.Name = "chkInterruptInputI2";
            this.chkGroup1.Size = new System.Drawing.Size(115, 17);
            this.chkGroup1.TabIndex = 10;
            this.chkGroup1.Tag = "TXT=INTERRUPT_INPUT I2_0;";
            this.chkGroup1.Text = "Interrupt Input I2";
            // 
            // chkGroup2
            // 
            this.chkGroup2.AutoSize = true;
            this.chkGroup2.BackgroundStyle.Class = "";
            this.chkGroup2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkGroup2.Location = new System.Drawing.Point(210, 55);
            this.chkGroup2.Name = "chkInterruptInputI3";
            this.chkGroup2.Size = new System.Drawing.Size(115, 17);
            this.chkGroup2.TabIndex = 11;
            this.chkGroup2.Tag = "TXT=INTERRUPT_INPUT I3_0;";
            this.chkGroup2.Text = "Interrupt Input I3";
            // 
            // chkTimerInterrupt
            // 
            this.chkTimerInterrupt.AutoSize = true;
            this.chkTimerInterrupt.BackgroundStyle.Class = "";
            this.chkTimerInterrupt.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkTimerInterrupt.Location = new System.Drawing.Point(210, 167);
            this.chkTimerInterrupt.Name = "chkTimerInterrupt";
            this.chkTimerInterrupt.Size = new System.Drawing.Size(103, 17);
            this.chkTimerInterrupt.TabIndex = 16;
            this.chkTimerInterrupt.Tag = "TXT=TIMER INTERRUPT_0;";
            this.chkTimerInterrupt.Text = "Timer Interrupt";
            // 
            // chkGroup3
            // 
            this.chkGroup3.AutoSize = true;
            this.chkGroup3.BackgroundStyle.Class = "";
            this.chkGroup3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkGroup3.Location = new System.Drawing.Point(210, 77);
            this.chkGroup3.Name = "chkInterruptInputI4";
            this.chkGroup3.Size = new System.Drawing.Size(115, 17);
            this.chkGroup3.TabIndex = 12;
            this.chkGroup3.Tag = "TXT=INTERRUPT_INPUT I4_0;";
            this.chkGroup3.Text = "Interrupt Input I4";
            // 
            // chkGroup4
            // 
            this.chkGroup4.AutoSize = true;
            this.chkGroup4.BackgroundStyle.Class = "";
            this.chkGroup4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkGroup4.Location = new System.Drawing.Point(210, 99);
            this.chkGroup4.Name = "chkInterruptInputI5";
            this.chkGroup4.Size = new System.Drawing.Size(115, 17);
            this.chkGroup4.TabIndex = 13;
            this.chkGroup4.Tag = "TXT=INTERRUPT_INPUT I5_0;";
            this.chkGroup4.Text = "Interrupt Input I5";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.SystemColors.Control;
            this.label1.BackgroundStyle.Class = "";
            this.label1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.label1.Location = new System.Drawing.Point(201, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(19, 17);
            this.label1.TabIndex = 118;
            this.label1.Tag = "TXT=S1_0;";
            this.label1.Text = "S1";
            // 
            // groupBox1
            // 
            this.groupBox1.AutoScroll = true;
            this.groupBox1.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupBox1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupBox1.Controls.Add(this.rdbtnOne);
            this.groupBox1.Controls.Add(this.rdbtnTwo);
            this.groupBox1.DrawTitleBox = false;
            this.groupBox1.Location = new System.Drawing.Point(12, 13);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(183, 90);
            this.groupBox1.Style.BackColor = System.Drawing.SystemColors.Control;
            this.groupBox1.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.groupBox1.Style.BackColorGradientAngle = 90;
            this.groupBox1.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupBox1.Style.BorderBottomWidth = 1;
            this.groupBox1.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupBox1.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupBox1.Style.BorderLeftWidth = 1;
            this.groupBox1.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupBox1.Style.BorderRightWidth = 1;
            this.groupBox1.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupBox1.Style.BorderTopWidth = 1;
            this.groupBox1.Style.Class = "";
            this.groupBox1.Style.CornerDiameter = 4;
            this.groupBox1.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupBox1.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupBox1.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupBox1.StyleMouseDown.Class = "";
            this.groupBox1.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupBox1.StyleMouseOver.Class = "";
            this.groupBox1.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupBox1.TabIndex = 224;
            this.groupBox1.Tag = "TXT=TYPE_0;";
            this.groupBox1.Text = "Type";
            // 
            // chkGroup5
            // 
            this.chkGroup5.AutoSize = true;
            this.chkGroup5.BackgroundStyle.Class = "";
            this.chkGroup5.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkGroup5.Location = new System.Drawing.Point(210, 121);
            this.chkGroup5.Name = "chkInterruptInputI6";
            this.chkGroup5.Size = new System.Drawing.Size(115, 17);
            this.chkGroup5.TabIndex = 14;
            this.chkGroup5.Tag = "TXT=INTERRUPT_INPUT I6_0;";
            this.chkGroup5.Text = "Interrupt Input I6";
            // 
            // chkGroup6
            // 
            this.chkGroup6.AutoSize = true;
            this.chkGroup6.BackgroundStyle.Class = "";
            this.chkGroup6.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkGroup6.Location = new System.Drawing.Point(210, 144);
            this.chkGroup6.Name = "chkInterruptInputI7";
            this.chkGroup6.Size = new System.Drawing.Size(115, 17);
            this.chkGroup6.TabIndex = 15;
            this.chkGroup6.Tag = "TXT=INTERRUPT_INPUT I7_0;";
            this.chkGroup6.Text = "Interrupt Input I7";
            // 
            // EI_DI_Inputs
            // 
            this.AcceptButton = this.m_btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.CancelButton = this.m_btnCancel;
            this.ClientSize = new System.Drawing.Size(441, 231);
            this.Controls.Add(this.chkGroup6);
            this.Controls.Add(this.chkGroup5);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.chkGroup4);
            this.Controls.Add(this.chkGroup3);
            this.Controls.Add(this.chkTimerInterrupt);
            this.Controls.Add(this.chkGroup2);
            this.Controls.Add(this.chkGroup1);
            this.Controls.Add(this.m_btnCancel);
            this.Controls.Add(this.m_btnOK);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EI_DI_Inputs";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "TXT=EI_DI_INPUTS_0;";
            this.Text = "EI_DI_Inputs";
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.EI_DI_Inputs_HelpButtonClicked);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevComponents.DotNetBar.ButtonX m_btnCancel;
        private DevComponents.DotNetBar.ButtonX m_btnOK;
        public DevComponents.DotNetBar.Controls.CheckBoxX rdbtnOne;
        public DevComponents.DotNetBar.Controls.CheckBoxX rdbtnTwo;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkGroup1;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkGroup2;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkTimerInterrupt;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkGroup3;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkGroup4;
        private DevComponents.DotNetBar.LabelX label1;
        private DevComponents.DotNetBar.Controls.GroupPanel groupBox1;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkGroup5;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkGroup6;
    }
}
