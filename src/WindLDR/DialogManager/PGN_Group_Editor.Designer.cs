namespace WindLDR.DialogManager
{
	partial class PGN_Group_Editor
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
			this.textBoxGroup = new WindLDR.UserControls.TextboxWithMaxBytesLength();
			this.Group_NameLabel = new DevComponents.DotNetBar.LabelX();
			this.Add_Button = new DevComponents.DotNetBar.ButtonX();
			this.Close_Button = new DevComponents.DotNetBar.ButtonX();
			this.SuspendLayout();
			// 
			// textBoxGroup
			// 
			this.textBoxGroup.Border.Class = "TextBoxBorder";
			this.textBoxGroup.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.textBoxGroup.Location = new System.Drawing.Point(139, 30);
			this.textBoxGroup.MaxByteLength = 64;
			this.textBoxGroup.MaxLength = 64;
			this.textBoxGroup.Name = "textBoxGroup";
			this.textBoxGroup.Size = new System.Drawing.Size(327, 19);
			this.textBoxGroup.TabIndex = 1;
			// 
			// Group_NameLabel
			// 
			this.Group_NameLabel.AutoSize = true;
			this.Group_NameLabel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.Group_NameLabel.Location = new System.Drawing.Point(34, 30);
			this.Group_NameLabel.Name = "Group_NameLabel";
			this.Group_NameLabel.Size = new System.Drawing.Size(64, 16);
			this.Group_NameLabel.TabIndex = 0;
			this.Group_NameLabel.Tag = "TXT=GROUP_NAME_0;";
			this.Group_NameLabel.Text = "グループ名：";
			// 
			// Add_Button
			// 
			this.Add_Button.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.Add_Button.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
			this.Add_Button.Location = new System.Drawing.Point(280, 67);
			this.Add_Button.Name = "Add_Button";
			this.Add_Button.Size = new System.Drawing.Size(75, 23);
			this.Add_Button.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.Add_Button.TabIndex = 2;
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
			this.Close_Button.Location = new System.Drawing.Point(391, 67);
			this.Close_Button.Name = "Close_Button";
			this.Close_Button.Size = new System.Drawing.Size(75, 23);
			this.Close_Button.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.Close_Button.TabIndex = 3;
			this.Close_Button.Tag = "TXT=CLOSE_0;";
			this.Close_Button.Text = "閉じる";
			this.Close_Button.ThemeAware = true;
			// 
			// PGN_Group_Editor
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(505, 102);
			this.Controls.Add(this.Close_Button);
			this.Controls.Add(this.Add_Button);
			this.Controls.Add(this.Group_NameLabel);
			this.Controls.Add(this.textBoxGroup);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "PGN_Group_Editor";
			this.ShowIcon = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Tag = "TXT=GROUP_EDITOR_0;";
			this.Text = "グループエディタ";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private WindLDR.UserControls.TextboxWithMaxBytesLength textBoxGroup;
		private DevComponents.DotNetBar.LabelX Group_NameLabel;
		private DevComponents.DotNetBar.ButtonX Add_Button;
		private DevComponents.DotNetBar.ButtonX Close_Button;
	}
}
