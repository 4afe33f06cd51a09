namespace WindLDR.DialogManager
{
	partial class PGN_Editor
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

		private void InitializeComponent()
		{
			this.labelX1 = new DevComponents.DotNetBar.LabelX();
			this.labelX2 = new DevComponents.DotNetBar.LabelX();
			this.Description_TextBox = new WindLDR.UserControls.TextboxWithMaxBytesLength();
			this.cb_hexInput = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.Add_Button = new DevComponents.DotNetBar.ButtonX();
			this.Close_Button = new DevComponents.DotNetBar.ButtonX();
			this.PGN_UpDown = new HexNumericUpdown();
			((System.ComponentModel.ISupportInitialize)(this.PGN_UpDown)).BeginInit();
			this.SuspendLayout();
			// 
			// labelX1
			// 
			this.labelX1.AutoSize = true;
			this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.labelX1.Location = new System.Drawing.Point(22, 24);
			this.labelX1.Name = "labelX1";
			this.labelX1.Size = new System.Drawing.Size(33, 16);
			this.labelX1.TabIndex = 0;
			this.labelX1.Tag = "";
			this.labelX1.Text = "PGN:";
			// 
			// labelX2
			// 
			this.labelX2.AutoSize = true;
			this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.labelX2.Location = new System.Drawing.Point(22, 53);
			this.labelX2.Name = "labelX2";
			this.labelX2.Size = new System.Drawing.Size(34, 16);
			this.labelX2.TabIndex = 2;
			this.labelX2.Tag = "TXT=DESCRIPTION_2;";
			this.labelX2.Text = "名称:";
			// 
			// Description_TextBox
			// 
			this.Description_TextBox.Border.Class = "TextBoxBorder";
			this.Description_TextBox.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.Description_TextBox.Location = new System.Drawing.Point(110, 53);
			this.Description_TextBox.MaxByteLength = 128;
			this.Description_TextBox.MaxLength = 128;
			this.Description_TextBox.Name = "Description_TextBox";
			this.Description_TextBox.Size = new System.Drawing.Size(344, 19);
			this.Description_TextBox.TabIndex = 3;
			// 
			// cb_hexInput
			// 
			this.cb_hexInput.AutoSize = true;
			this.cb_hexInput.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.cb_hexInput.Location = new System.Drawing.Point(22, 85);
			this.cb_hexInput.Name = "cb_hexInput";
			this.cb_hexInput.Size = new System.Drawing.Size(152, 16);
			this.cb_hexInput.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.cb_hexInput.TabIndex = 4;
			this.cb_hexInput.Tag = "TXT=INPUT_PGN_BY_HEX_0;";
			this.cb_hexInput.Text = "PGNを16進数で入力する";
			this.cb_hexInput.CheckedChanged += new System.EventHandler(this.HexaInput_CheckedChanged);
			// 
			// Add_Button
			// 
			this.Add_Button.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.Add_Button.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
			this.Add_Button.Location = new System.Drawing.Point(264, 82);
			this.Add_Button.Name = "Add_Button";
			this.Add_Button.Size = new System.Drawing.Size(75, 23);
			this.Add_Button.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.Add_Button.TabIndex = 5;
			this.Add_Button.Tag = "TXT=ADD_0;";
			this.Add_Button.Text = "追加";
			this.Add_Button.ThemeAware = true;
			this.Add_Button.Click += new System.EventHandler(this.Add_Button_Click);
			// 
			// Close_Button
			// 
			this.Close_Button.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.Close_Button.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
			this.Close_Button.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.Close_Button.Location = new System.Drawing.Point(379, 82);
			this.Close_Button.Name = "Close_Button";
			this.Close_Button.Size = new System.Drawing.Size(75, 23);
			this.Close_Button.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.Close_Button.TabIndex = 6;
			this.Close_Button.Tag = "TXT=CLOSE_0;";
			this.Close_Button.Text = "閉じる";
			this.Close_Button.ThemeAware = true;
			// 
			// PGN_UpDown
			// 
			this.PGN_UpDown.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.PGN_UpDown.HexType = typeof(ulong);
			this.PGN_UpDown.Location = new System.Drawing.Point(110, 24);
			this.PGN_UpDown.Name = "PGN_UpDown";
			this.PGN_UpDown.Size = new System.Drawing.Size(344, 19);
			this.PGN_UpDown.TabIndex = 1;
			this.PGN_UpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// PGN_Editor
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(499, 122);
			this.Controls.Add(this.PGN_UpDown);
			this.Controls.Add(this.Close_Button);
			this.Controls.Add(this.Add_Button);
			this.Controls.Add(this.cb_hexInput);
			this.Controls.Add(this.Description_TextBox);
			this.Controls.Add(this.labelX2);
			this.Controls.Add(this.labelX1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "PGN_Editor";
			this.ShowIcon = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Tag = "TXT=PGN_EDITOR_0;";
			this.Text = "PGNエディタ";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PGN_Editor_FormClosing);
			((System.ComponentModel.ISupportInitialize)(this.PGN_UpDown)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private DevComponents.DotNetBar.LabelX labelX1;
		private DevComponents.DotNetBar.LabelX labelX2;
		private WindLDR.UserControls.TextboxWithMaxBytesLength Description_TextBox;
		private DevComponents.DotNetBar.Controls.CheckBoxX cb_hexInput;
		private DevComponents.DotNetBar.ButtonX Add_Button;
		private DevComponents.DotNetBar.ButtonX Close_Button;
		private HexNumericUpdown PGN_UpDown;
	}
}
