namespace WindLDR.DialogManager
{
    partial class HSCRF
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
            this.dsErorrList1 = new WindLDR.ConfigurationManagement.DSErorrList();
            this.gbxType = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.rdbtnOne = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.rdbtnTwo = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.m_btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.m_btnOK = new DevComponents.DotNetBar.ButtonX();
            this.label1 = new DevComponents.DotNetBar.LabelX();
            this.gbx_4 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.gbx_3 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.gbx_2 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.gbx_1 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.gbx_5 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.gbx_6 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            ((System.ComponentModel.ISupportInitialize)(this.dsErorrList1)).BeginInit();
            this.gbxType.SuspendLayout();
            this.SuspendLayout();
            // 
            // dsErorrList1
            // 
            this.dsErorrList1.DataSetName = "ErorrList";
            this.dsErorrList1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // gbxType
            // 
            this.gbxType.AutoScroll = true;
            this.gbxType.CanvasColor = System.Drawing.SystemColors.Control;
            this.gbxType.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.gbxType.Controls.Add(this.rdbtnOne);
            this.gbxType.Controls.Add(this.rdbtnTwo);
            this.gbxType.DrawTitleBox = false;
            this.gbxType.Location = new System.Drawing.Point(12, 6);
            this.gbxType.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.gbxType.Name = "gbxType";
            this.gbxType.Size = new System.Drawing.Size(265, 82);
            this.gbxType.Style.BackColor = System.Drawing.SystemColors.Control;
            this.gbxType.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.gbxType.Style.BackColorGradientAngle = 90;
            this.gbxType.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gbxType.Style.BorderBottomWidth = 1;
            this.gbxType.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.gbxType.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gbxType.Style.BorderLeftWidth = 1;
            this.gbxType.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gbxType.Style.BorderRightWidth = 1;
            this.gbxType.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gbxType.Style.BorderTopWidth = 1;
            this.gbxType.Style.CornerDiameter = 4;
            this.gbxType.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.gbxType.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbxType.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.gbxType.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.gbxType.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.gbxType.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.gbxType.TabIndex = 14;
            this.gbxType.Tag = "TXT=TYPE_0;";
            this.gbxType.Text = "Type:";
            // 
            // rdbtnOne
            // 
            this.rdbtnOne.AutoSize = true;
            this.rdbtnOne.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rdbtnOne.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rdbtnOne.Location = new System.Drawing.Point(8, 3);
            this.rdbtnOne.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.rdbtnOne.Name = "rdbtnOne";
            this.rdbtnOne.Size = new System.Drawing.Size(90, 17);
            this.rdbtnOne.TabIndex = 1;
            this.rdbtnOne.TabStop = false;
            this.rdbtnOne.Text = "radioButton1";
            this.rdbtnOne.CheckedChanged += new System.EventHandler(this.rdbtnOne_CheckedChanged);
            // 
            // rdbtnTwo
            // 
            this.rdbtnTwo.AutoSize = true;
            this.rdbtnTwo.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rdbtnTwo.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rdbtnTwo.Location = new System.Drawing.Point(8, 24);
            this.rdbtnTwo.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.rdbtnTwo.Name = "rdbtnTwo";
            this.rdbtnTwo.Size = new System.Drawing.Size(90, 17);
            this.rdbtnTwo.TabIndex = 2;
            this.rdbtnTwo.TabStop = false;
            this.rdbtnTwo.Text = "radioButton2";
            this.rdbtnTwo.CheckedChanged += new System.EventHandler(this.rdbtnOne_CheckedChanged);
            // 
            // m_btnCancel
            // 
            this.m_btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.m_btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.m_btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_btnCancel.Location = new System.Drawing.Point(295, 168);
            this.m_btnCancel.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.m_btnCancel.Name = "m_btnCancel";
            this.m_btnCancel.Size = new System.Drawing.Size(80, 24);
            this.m_btnCancel.TabIndex = 11;
            this.m_btnCancel.Tag = "TXT=CANCEL_0;";
            this.m_btnCancel.Text = "Cancel";
            this.m_btnCancel.ThemeAware = true;
            this.m_btnCancel.Click += new System.EventHandler(this.m_btnCancel_Click);
            // 
            // m_btnOK
            // 
            this.m_btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.m_btnOK.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.m_btnOK.Location = new System.Drawing.Point(207, 168);
            this.m_btnOK.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.m_btnOK.Name = "m_btnOK";
            this.m_btnOK.Size = new System.Drawing.Size(80, 24);
            this.m_btnOK.TabIndex = 10;
            this.m_btnOK.Tag = "TXT=OK_0;";
            this.m_btnOK.Text = "OK";
            this.m_btnOK.ThemeAware = true;
            this.m_btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.SystemColors.Control;
            this.label1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.label1.Location = new System.Drawing.Point(284, 8);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(19, 17);
            this.label1.TabIndex = 123;
            this.label1.Tag = "TXT=S1_0;";
            this.label1.Text = "S1";
            // 
            // gbx_4
            // 
            this.gbx_4.AutoSize = true;
            this.gbx_4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.gbx_4.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.gbx_4.Location = new System.Drawing.Point(284, 93);
            this.gbx_4.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.gbx_4.Name = "gbx_4";
            this.gbx_4.Size = new System.Drawing.Size(66, 17);
            this.gbx_4.TabIndex = 4;
            this.gbx_4.TabStop = false;
            this.gbx_4.Tag = "TXT=GROUP_4_0;";
            this.gbx_4.Text = "Group 4";
            // 
            // gbx_3
            // 
            this.gbx_3.AutoSize = true;
            this.gbx_3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.gbx_3.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.gbx_3.Location = new System.Drawing.Point(284, 71);
            this.gbx_3.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.gbx_3.Name = "gbx_3";
            this.gbx_3.Size = new System.Drawing.Size(66, 17);
            this.gbx_3.TabIndex = 3;
            this.gbx_3.TabStop = false;
            this.gbx_3.Tag = "TXT=GROUP_3_0;";
            this.gbx_3.Text = "Group 3";
            // 
            // gbx_2
            // 
            this.gbx_2.AutoSize = true;
            this.gbx_2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.gbx_2.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.gbx_2.Location = new System.Drawing.Point(284, 49);
            this.gbx_2.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.gbx_2.Name = "gbx_2";
            this.gbx_2.Size = new System.Drawing.Size(66, 17);
            this.gbx_2.TabIndex = 2;
            this.gbx_2.TabStop = false;
            this.gbx_2.Tag = "TXT=GROUP_2_0;";
            this.gbx_2.Text = "Group 2";
            // 
            // gbx_1
            // 
            this.gbx_1.AutoSize = true;
            this.gbx_1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.gbx_1.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.gbx_1.Checked = true;
            this.gbx_1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.gbx_1.CheckValue = "Y";
            this.gbx_1.Location = new System.Drawing.Point(284, 27);
            this.gbx_1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.gbx_1.Name = "gbx_1";
            this.gbx_1.Size = new System.Drawing.Size(66, 17);
            this.gbx_1.TabIndex = 1;
            this.gbx_1.Tag = "TXT=GROUP_1_0;";
            this.gbx_1.Text = "Group 1";
            // 
            // gbx_5
            // 
            this.gbx_5.AutoSize = true;
            this.gbx_5.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.gbx_5.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.gbx_5.Location = new System.Drawing.Point(284, 116);
            this.gbx_5.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.gbx_5.Name = "gbx_5";
            this.gbx_5.Size = new System.Drawing.Size(66, 17);
            this.gbx_5.TabIndex = 5;
            this.gbx_5.TabStop = false;
            this.gbx_5.Tag = "TXT=GROUP_5_0;";
            this.gbx_5.Text = "Group 5";
            // 
            // gbx_6
            // 
            this.gbx_6.AutoSize = true;
            this.gbx_6.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.gbx_6.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.gbx_6.Location = new System.Drawing.Point(284, 139);
            this.gbx_6.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.gbx_6.Name = "gbx_6";
            this.gbx_6.Size = new System.Drawing.Size(66, 17);
            this.gbx_6.TabIndex = 6;
            this.gbx_6.TabStop = false;
            this.gbx_6.Tag = "TXT=GROUP_6_0;";
            this.gbx_6.Text = "Group 6";
            // 
            // HSCRF
            // 
            this.AcceptButton = this.m_btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_btnCancel;
            this.ClientSize = new System.Drawing.Size(408, 209);
            this.Controls.Add(this.gbx_6);
            this.Controls.Add(this.gbx_5);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.gbx_4);
            this.Controls.Add(this.gbx_3);
            this.Controls.Add(this.gbx_2);
            this.Controls.Add(this.gbx_1);
            this.Controls.Add(this.m_btnCancel);
            this.Controls.Add(this.m_btnOK);
            this.Controls.Add(this.gbxType);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "HSCRF";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "HSCRF";
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.HSCRF_HelpButtonClicked);
            this.Activated += new System.EventHandler(this.HSCRF_Activated);
            this.Load += new System.EventHandler(this.HSCRF_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dsErorrList1)).EndInit();
            this.gbxType.ResumeLayout(false);
            this.gbxType.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private WindLDR.ConfigurationManagement.DSErorrList dsErorrList1;
        private DevComponents.DotNetBar.Controls.GroupPanel gbxType;
        public DevComponents.DotNetBar.Controls.CheckBoxX rdbtnOne;
        public DevComponents.DotNetBar.Controls.CheckBoxX rdbtnTwo;
        private DevComponents.DotNetBar.ButtonX m_btnCancel;
        private DevComponents.DotNetBar.ButtonX m_btnOK;
        private DevComponents.DotNetBar.LabelX label1;
        public DevComponents.DotNetBar.Controls.CheckBoxX gbx_4;
        public DevComponents.DotNetBar.Controls.CheckBoxX gbx_3;
        public DevComponents.DotNetBar.Controls.CheckBoxX gbx_2;
        public DevComponents.DotNetBar.Controls.CheckBoxX gbx_1;
        public DevComponents.DotNetBar.Controls.CheckBoxX gbx_5;
        public DevComponents.DotNetBar.Controls.CheckBoxX gbx_6;
    }
}
