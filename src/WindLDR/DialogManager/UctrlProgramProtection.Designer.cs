namespace WindLDR.DialogManager
{
    partial class UctrlProgramProtection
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
            this.tbCtrlpanelProtection = new DevComponents.DotNetBar.TabControlPanel();
            this.tbpanelProtection = new DevComponents.DotNetBar.ItemPanel();
            this.cmbProtectReadProgram = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.cmbProtectWriteProgram = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.cmbSecurityLevel = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.txtNewPassword = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtConfirmPassword = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblEnhancedProtectionMode = new DevComponents.DotNetBar.LabelX();
            this.itemContainer40 = new DevComponents.DotNetBar.ItemContainer();
            this.labelItem2 = new DevComponents.DotNetBar.LabelItem();
            this.labelItem35 = new DevComponents.DotNetBar.LabelItem();
            this.labelItem5 = new DevComponents.DotNetBar.LabelItem();
            this.itemContainer67 = new DevComponents.DotNetBar.ItemContainer();
            this.lblReadProgram = new DevComponents.DotNetBar.LabelItem();
            this.controlContainerItem5 = new DevComponents.DotNetBar.ControlContainerItem();
            this.labelItem10 = new DevComponents.DotNetBar.LabelItem();
            this.itemContainer68 = new DevComponents.DotNetBar.ItemContainer();
            this.lblWriteProgram = new DevComponents.DotNetBar.LabelItem();
            this.controlContainerItem6 = new DevComponents.DotNetBar.ControlContainerItem();
            this.Dummy1 = new DevComponents.DotNetBar.LabelItem();
            this.labelItem6 = new DevComponents.DotNetBar.LabelItem();
            this.itemContainer5 = new DevComponents.DotNetBar.ItemContainer();
            this.lblNewPassword = new DevComponents.DotNetBar.LabelItem();
            this.txtNewPasswordContainer = new DevComponents.DotNetBar.ControlContainerItem();
            this.itemContainer6 = new DevComponents.DotNetBar.ItemContainer();
            this.lblConfirmPassword = new DevComponents.DotNetBar.LabelItem();
            this.txtConfirmPasswordContainer = new DevComponents.DotNetBar.ControlContainerItem();
            this.Dummy2 = new DevComponents.DotNetBar.LabelItem();
            this.LabelItemSecurity = new DevComponents.DotNetBar.LabelItem();
            this.itemContainerSecurity = new DevComponents.DotNetBar.ItemContainer();
            this.controlContainerItemSecurityLevel = new DevComponents.DotNetBar.ControlContainerItem();
            this.itemContainerEnhancedProtectionMode = new DevComponents.DotNetBar.ItemContainer();
            this.controlContainerItemEnhancedProtectionMode = new DevComponents.DotNetBar.ControlContainerItem();
            this.tbCtrlpanelProtection.SuspendLayout();
            this.tbpanelProtection.SuspendLayout();
            this.SuspendLayout();
            // 
            // tbCtrlpanelProtection
            // 
            this.tbCtrlpanelProtection.Controls.Add(this.tbpanelProtection);
            this.tbCtrlpanelProtection.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbCtrlpanelProtection.Location = new System.Drawing.Point(0, 0);
            this.tbCtrlpanelProtection.Name = "tbCtrlpanelProtection";
            this.tbCtrlpanelProtection.Padding = new System.Windows.Forms.Padding(1);
            this.tbCtrlpanelProtection.Size = new System.Drawing.Size(758, 558);
            this.tbCtrlpanelProtection.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(179)))), ((int)(((byte)(231)))));
            this.tbCtrlpanelProtection.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(237)))), ((int)(((byte)(254)))));
            this.tbCtrlpanelProtection.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tbCtrlpanelProtection.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(97)))), ((int)(((byte)(156)))));
            this.tbCtrlpanelProtection.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right)
                        | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tbCtrlpanelProtection.Style.GradientAngle = 90;
            this.tbCtrlpanelProtection.TabIndex = 15;
            // 
            // tbpanelProtection
            // 
            this.tbpanelProtection.AutoScroll = true;
            this.tbpanelProtection.BackgroundStyle.BackColor = System.Drawing.Color.White;
            this.tbpanelProtection.BackgroundStyle.BorderBottomWidth = 1;
            this.tbpanelProtection.BackgroundStyle.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(157)))), ((int)(((byte)(185)))));
            this.tbpanelProtection.BackgroundStyle.BorderLeftWidth = 1;
            this.tbpanelProtection.BackgroundStyle.BorderRightWidth = 1;
            this.tbpanelProtection.BackgroundStyle.BorderTopWidth = 1;
            this.tbpanelProtection.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.tbpanelProtection.BackgroundStyle.PaddingBottom = 1;
            this.tbpanelProtection.BackgroundStyle.PaddingLeft = 1;
            this.tbpanelProtection.BackgroundStyle.PaddingRight = 1;
            this.tbpanelProtection.BackgroundStyle.PaddingTop = 1;
            this.tbpanelProtection.ContainerControlProcessDialogKey = true;
            this.tbpanelProtection.Controls.Add(this.cmbProtectReadProgram);
            this.tbpanelProtection.Controls.Add(this.cmbProtectWriteProgram);
            this.tbpanelProtection.Controls.Add(this.cmbSecurityLevel);
            this.tbpanelProtection.Controls.Add(this.txtNewPassword);
            this.tbpanelProtection.Controls.Add(this.txtConfirmPassword);
            this.tbpanelProtection.Controls.Add(this.lblEnhancedProtectionMode);
            this.tbpanelProtection.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbpanelProtection.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbpanelProtection.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer40,
            this.labelItem35,
            this.labelItem5,
            this.itemContainer67,
            this.itemContainer68,
            this.Dummy1,
            this.labelItem6,
            this.itemContainer5,
            this.itemContainer6,
            this.Dummy2,
            this.LabelItemSecurity,
            this.itemContainerSecurity,
            this.itemContainerEnhancedProtectionMode});
            this.tbpanelProtection.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.tbpanelProtection.LicenseKey = "00000000-0000-0000-0000-000000000000";
            this.tbpanelProtection.Location = new System.Drawing.Point(1, 1);
            this.tbpanelProtection.Name = "tbpanelProtection";
            this.tbpanelProtection.Size = new System.Drawing.Size(756, 556);
            this.tbpanelProtection.TabIndex = 1;
            this.tbpanelProtection.Text = "itemPanel1";
            // 
            // cmbProtectReadProgram
            // 
            this.cmbProtectReadProgram.DisplayMember = "Text";
            this.cmbProtectReadProgram.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbProtectReadProgram.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbProtectReadProgram.DropDownWidth = 150;
            this.cmbProtectReadProgram.FormattingEnabled = true;
            this.cmbProtectReadProgram.ItemHeight = 15;
            this.cmbProtectReadProgram.Location = new System.Drawing.Point(134, 73);
            this.cmbProtectReadProgram.Name = "cmbProtectReadProgram";
            this.cmbProtectReadProgram.Size = new System.Drawing.Size(150, 21);
            this.cmbProtectReadProgram.TabIndex = 0;
            this.cmbProtectReadProgram.SelectedIndexChanged += new System.EventHandler(this.cmbProtectProgram_SelectedIndexChanged);
            // 
            // cmbProtectWriteProgram
            // 
            this.cmbProtectWriteProgram.DisplayMember = "Text";
            this.cmbProtectWriteProgram.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbProtectWriteProgram.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbProtectWriteProgram.FormattingEnabled = true;
            this.cmbProtectWriteProgram.ItemHeight = 15;
            this.cmbProtectWriteProgram.Location = new System.Drawing.Point(134, 97);
            this.cmbProtectWriteProgram.Name = "cmbProtectWriteProgram";
            this.cmbProtectWriteProgram.Size = new System.Drawing.Size(150, 21);
            this.cmbProtectWriteProgram.TabIndex = 1;
            this.cmbProtectWriteProgram.SelectedIndexChanged += new System.EventHandler(this.cmbProtectProgram_SelectedIndexChanged);
            // 
            // cmbSecurityLevel
            // 
            this.cmbSecurityLevel.DisplayMember = "Text";
            this.cmbSecurityLevel.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbSecurityLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSecurityLevel.FormattingEnabled = true;
            this.cmbSecurityLevel.ItemHeight = 15;
            this.cmbSecurityLevel.Location = new System.Drawing.Point(3, 239);
            this.cmbSecurityLevel.Name = "cmbSecurityLevel";
            this.cmbSecurityLevel.Size = new System.Drawing.Size(350, 21);
            this.cmbSecurityLevel.TabIndex = 4;
            this.cmbSecurityLevel.SelectedIndexChanged += new System.EventHandler(this.cmbSecurityLevel_SelectedIndexChanged);
            // 
            // txtNewPassword
            // 
            this.txtNewPassword.Border.Class = "TextBoxBorder";
            this.txtNewPassword.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtNewPassword.Location = new System.Drawing.Point(134, 157);
            this.txtNewPassword.MaxLength = 8;
            this.txtNewPassword.Name = "txtNewPassword";
            this.txtNewPassword.Size = new System.Drawing.Size(144, 21);
            this.txtNewPassword.TabIndex = 2;
            this.txtNewPassword.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtNewPassword_KeyDown);
            // 
            // txtConfirmPassword
            // 
            this.txtConfirmPassword.Border.Class = "TextBoxBorder";
            this.txtConfirmPassword.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtConfirmPassword.Location = new System.Drawing.Point(134, 181);
            this.txtConfirmPassword.MaxLength = 8;
            this.txtConfirmPassword.Name = "txtConfirmPassword";
            this.txtConfirmPassword.Size = new System.Drawing.Size(144, 21);
            this.txtConfirmPassword.TabIndex = 3;
            this.txtConfirmPassword.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtConfirmPassword_KeyDown);
            // 
            // lblEnhancedProtectionMode
            // 
            this.lblEnhancedProtectionMode.AutoSize = true;
            this.lblEnhancedProtectionMode.BackColor = System.Drawing.Color.Transparent;
            this.lblEnhancedProtectionMode.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblEnhancedProtectionMode.Location = new System.Drawing.Point(3, 264);
            this.lblEnhancedProtectionMode.Name = "lblEnhancedProtectionMode";
            this.lblEnhancedProtectionMode.Size = new System.Drawing.Size(505, 17);
            this.lblEnhancedProtectionMode.TabIndex = 5;
            this.lblEnhancedProtectionMode.Text = "When \"Enhanced protection mode\" is selected, the system software version {0} or later is required.";
            this.lblEnhancedProtectionMode.WordWrap = true;
            // 
            // itemContainer40
            // 
            this.itemContainer40.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer40.Name = "itemContainer40";
            this.itemContainer40.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem2});
            // 
            // labelItem2
            // 
            this.labelItem2.Image = global::DialogManager.Properties.Resources.ProgramProtection32;
            this.labelItem2.Name = "labelItem2";
            this.labelItem2.Tag = "TXT=IDS_CONFIGURE_PROGRAM_PROTECTION;";
            this.labelItem2.Text = "Configure the user program protection.";
            // 
            // labelItem35
            // 
            this.labelItem35.Name = "labelItem35";
            // 
            // labelItem5
            // 
            this.labelItem5.BackColor = System.Drawing.Color.LightSteelBlue;
            this.labelItem5.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelItem5.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.labelItem5.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelItem5.Name = "labelItem5";
            this.labelItem5.PaddingBottom = 1;
            this.labelItem5.PaddingLeft = 1;
            this.labelItem5.PaddingRight = 1;
            this.labelItem5.PaddingTop = 1;
            this.labelItem5.SingleLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
            this.labelItem5.Tag = "TXT=IDS_USER_PROGRAM_PROTECTION;";
            this.labelItem5.Text = "User Program Protection";
            // 
            // itemContainer67
            // 
            this.itemContainer67.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer67.Name = "itemContainer67";
            this.itemContainer67.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.lblReadProgram,
            this.controlContainerItem5,
            this.labelItem10});
            // 
            // lblReadProgram
            // 
            this.lblReadProgram.Name = "lblReadProgram";
            this.lblReadProgram.Tag = "TXT=IDS_READ_PROGRAM;";
            this.lblReadProgram.Text = "Read Program:";
            this.lblReadProgram.Width = 130;
            // 
            // controlContainerItem5
            // 
            this.controlContainerItem5.AllowItemResize = false;
            this.controlContainerItem5.Control = this.cmbProtectReadProgram;
            this.controlContainerItem5.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem5.Name = "controlContainerItem5";
            this.controlContainerItem5.Text = "controlContainerItem5";
            // 
            // labelItem10
            // 
            this.labelItem10.Name = "labelItem10";
            this.labelItem10.Text = "    ";
            // 
            // itemContainer68
            // 
            this.itemContainer68.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer68.Name = "itemContainer68";
            this.itemContainer68.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.lblWriteProgram,
            this.controlContainerItem6});
            // 
            // lblWriteProgram
            // 
            this.lblWriteProgram.Name = "lblWriteProgram";
            this.lblWriteProgram.Tag = "TXT=IDS_WRITE_PROGRAM;";
            this.lblWriteProgram.Text = "Write Program:";
            this.lblWriteProgram.Width = 130;
            // 
            // controlContainerItem6
            // 
            this.controlContainerItem6.AllowItemResize = false;
            this.controlContainerItem6.Control = this.cmbProtectWriteProgram;
            this.controlContainerItem6.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem6.Name = "controlContainerItem6";
            this.controlContainerItem6.Text = "controlContainerItem6";
            // 
            // Dummy1
            // 
            this.Dummy1.Name = "Dummy1";
            // 
            // labelItem6
            // 
            this.labelItem6.BackColor = System.Drawing.Color.LightSteelBlue;
            this.labelItem6.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelItem6.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.labelItem6.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelItem6.Name = "labelItem6";
            this.labelItem6.PaddingBottom = 1;
            this.labelItem6.PaddingLeft = 1;
            this.labelItem6.PaddingRight = 1;
            this.labelItem6.PaddingTop = 1;
            this.labelItem6.SingleLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
            this.labelItem6.Tag = "TXT=IDS_PASSWORD;";
            this.labelItem6.Text = "Password";
            // 
            // itemContainer5
            // 
            this.itemContainer5.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer5.Name = "itemContainer5";
            this.itemContainer5.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.lblNewPassword,
            this.txtNewPasswordContainer});
            // 
            // lblNewPassword
            // 
            this.lblNewPassword.Name = "lblNewPassword";
            this.lblNewPassword.Tag = "TXT=NEW_PASSWORD_0;";
            this.lblNewPassword.Text = "New Password:";
            this.lblNewPassword.Width = 130;
            // 
            // txtNewPasswordContainer
            // 
            this.txtNewPasswordContainer.AllowItemResize = false;
            this.txtNewPasswordContainer.Control = this.txtNewPassword;
            this.txtNewPasswordContainer.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.txtNewPasswordContainer.Name = "txtNewPasswordContainer";
            this.txtNewPasswordContainer.Text = "controlContainerItem7";
            // 
            // itemContainer6
            // 
            this.itemContainer6.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer6.Name = "itemContainer6";
            this.itemContainer6.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.lblConfirmPassword,
            this.txtConfirmPasswordContainer});
            // 
            // lblConfirmPassword
            // 
            this.lblConfirmPassword.Name = "lblConfirmPassword";
            this.lblConfirmPassword.Tag = "TXT=CONFIRM_PASSWORD_0;";
            this.lblConfirmPassword.Text = "Confirm Password:";
            this.lblConfirmPassword.Width = 130;
            // 
            // txtConfirmPasswordContainer
            // 
            this.txtConfirmPasswordContainer.AllowItemResize = false;
            this.txtConfirmPasswordContainer.Control = this.txtConfirmPassword;
            this.txtConfirmPasswordContainer.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.txtConfirmPasswordContainer.Name = "txtConfirmPasswordContainer";
            this.txtConfirmPasswordContainer.Text = "controlContainerItem8";
            // 
            // Dummy2
            // 
            this.Dummy2.Name = "Dummy2";
            // 
            // LabelItemSecurity
            // 
            this.LabelItemSecurity.BackColor = System.Drawing.Color.LightSteelBlue;
            this.LabelItemSecurity.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.LabelItemSecurity.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.LabelItemSecurity.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.LabelItemSecurity.Name = "LabelItemSecurity";
            this.LabelItemSecurity.SingleLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
            this.LabelItemSecurity.Tag = "TXT=FAS_PROGRAM_PRPTECTION_SECURITY_MODE_0;";
            this.LabelItemSecurity.Text = "Security Mode";
            // 
            // itemContainerSecurity
            // 
            this.itemContainerSecurity.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainerSecurity.Name = "itemContainerSecurity";
            this.itemContainerSecurity.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.controlContainerItemSecurityLevel});
            // 
            // controlContainerItemSecurityLevel
            // 
            this.controlContainerItemSecurityLevel.AllowItemResize = true;
            this.controlContainerItemSecurityLevel.Control = this.cmbSecurityLevel;
            this.controlContainerItemSecurityLevel.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItemSecurityLevel.Name = "controlContainerItemSecurityLevel";
            // 
            // itemContainerEnhancedProtectionMode
            // 
            this.itemContainerEnhancedProtectionMode.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainerEnhancedProtectionMode.Name = "itemContainerEnhancedProtectionMode";
            this.itemContainerEnhancedProtectionMode.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.controlContainerItemEnhancedProtectionMode});
            // 
            // controlContainerItemEnhancedProtectionMode
            // 
            this.controlContainerItemEnhancedProtectionMode.AllowItemResize = true;
            this.controlContainerItemEnhancedProtectionMode.Control = this.lblEnhancedProtectionMode;
            this.controlContainerItemEnhancedProtectionMode.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItemEnhancedProtectionMode.Name = "controlContainerItemEnhancedProtectionMode";
            // 
            // UctrlProgramProtection
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.tbCtrlpanelProtection);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "UctrlProgramProtection";
            this.Size = new System.Drawing.Size(758, 558);
            this.tbCtrlpanelProtection.ResumeLayout(false);
            this.tbpanelProtection.ResumeLayout(false);
            this.tbpanelProtection.PerformLayout();
            this.ResumeLayout(false);

        }

        private DevComponents.DotNetBar.TabControlPanel tbCtrlpanelProtection;
        private DevComponents.DotNetBar.ItemPanel tbpanelProtection;
        private DevComponents.DotNetBar.ItemContainer itemContainer40;
        private DevComponents.DotNetBar.LabelItem labelItem2;
        private DevComponents.DotNetBar.LabelItem labelItem35;
        private DevComponents.DotNetBar.LabelItem labelItem5;
        private DevComponents.DotNetBar.ItemContainer itemContainer67;
        private DevComponents.DotNetBar.LabelItem lblReadProgram;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem5;
        private DevComponents.DotNetBar.LabelItem labelItem10;
        private DevComponents.DotNetBar.ItemContainer itemContainer68;
        private DevComponents.DotNetBar.LabelItem lblWriteProgram;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem6;
        private DevComponents.DotNetBar.LabelItem Dummy1;
        private DevComponents.DotNetBar.LabelItem labelItem6;
        private DevComponents.DotNetBar.ItemContainer itemContainer5;
        private DevComponents.DotNetBar.LabelItem lblNewPassword;
        private DevComponents.DotNetBar.ControlContainerItem txtNewPasswordContainer;
        private DevComponents.DotNetBar.ItemContainer itemContainer6;
        private DevComponents.DotNetBar.LabelItem lblConfirmPassword;
        private DevComponents.DotNetBar.ControlContainerItem txtConfirmPasswordContainer;
        protected DevComponents.DotNetBar.Controls.ComboBoxEx cmbProtectReadProgram;
        protected DevComponents.DotNetBar.Controls.ComboBoxEx cmbProtectWriteProgram;
        protected DevComponents.DotNetBar.Controls.TextBoxX txtNewPassword;
        protected DevComponents.DotNetBar.Controls.TextBoxX txtConfirmPassword;
        protected DevComponents.DotNetBar.Controls.ComboBoxEx cmbSecurityLevel;
        private DevComponents.DotNetBar.LabelItem Dummy2;
        private DevComponents.DotNetBar.LabelItem LabelItemSecurity;
        private DevComponents.DotNetBar.ItemContainer itemContainerSecurity;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItemSecurityLevel;
        private DevComponents.DotNetBar.ItemContainer itemContainerEnhancedProtectionMode;
        private DevComponents.DotNetBar.LabelX lblEnhancedProtectionMode;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItemEnhancedProtectionMode;
    }
}
