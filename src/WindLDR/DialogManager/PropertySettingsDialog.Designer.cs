namespace WindLDR.DialogManager
{
    partial class PropertySettingsDialog
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.itemlPanelMenu = new DevComponents.DotNetBar.ItemPanel();
            this.btnPassword = new DevComponents.DotNetBar.ButtonItem();
            this.btnOK = new DevComponents.DotNetBar.ButtonX();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.tabCtrlMain = new DevComponents.DotNetBar.TabControl();
            this.tabCtrlPanelPassword = new DevComponents.DotNetBar.TabControlPanel();
            this.panelPassword = new DevComponents.DotNetBar.ItemPanel();
            this.chkDisplayProjectPassword = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.txtConfirmProjectPassword = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblConfirmProjectPassword = new DevComponents.DotNetBar.LabelX();
            this.txtProjectPassword = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblProjectPassword = new DevComponents.DotNetBar.LabelX();
            this.chkSetProjectPassword = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.lbTitleProjectPassword = new DevComponents.DotNetBar.LabelItem();
            this.tabPassword = new DevComponents.DotNetBar.TabItem(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.tabCtrlMain)).BeginInit();
            this.tabCtrlMain.SuspendLayout();
            this.tabCtrlPanelPassword.SuspendLayout();
            this.panelPassword.SuspendLayout();
            this.SuspendLayout();
            // 
            // itemlPanelMenu
            // 
            this.itemlPanelMenu.BackgroundStyle.BackColor = System.Drawing.Color.White;
            this.itemlPanelMenu.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.itemlPanelMenu.BackgroundStyle.BorderBottomColor = System.Drawing.Color.Red;
            this.itemlPanelMenu.BackgroundStyle.BorderBottomWidth = 1;
            this.itemlPanelMenu.BackgroundStyle.BorderColor = System.Drawing.Color.FromArgb(70, 70, 70);
            this.itemlPanelMenu.BackgroundStyle.BorderColor2 = System.Drawing.Color.FromArgb(70, 70, 70);
            this.itemlPanelMenu.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.itemlPanelMenu.BackgroundStyle.BorderLeftWidth = 1;
            this.itemlPanelMenu.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.itemlPanelMenu.BackgroundStyle.BorderRightWidth = 1;
            this.itemlPanelMenu.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.itemlPanelMenu.BackgroundStyle.BorderTopWidth = 1;
            this.itemlPanelMenu.BackgroundStyle.Class = "ItemPanel";
            this.itemlPanelMenu.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemlPanelMenu.BackgroundStyle.PaddingBottom = 1;
            this.itemlPanelMenu.BackgroundStyle.PaddingLeft = 1;
            this.itemlPanelMenu.BackgroundStyle.PaddingRight = 1;
            this.itemlPanelMenu.BackgroundStyle.PaddingTop = 1;
            this.itemlPanelMenu.ContainerControlProcessDialogKey = true;
            this.itemlPanelMenu.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.itemlPanelMenu.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnPassword});
            this.itemlPanelMenu.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemlPanelMenu.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            this.itemlPanelMenu.Location = new System.Drawing.Point(6, 6);
            this.itemlPanelMenu.Name = "itemlPanelMenu";
            this.itemlPanelMenu.Size = new System.Drawing.Size(155, 368);
            this.itemlPanelMenu.TabIndex = 0;
            // 
            // btnPassword
            // 
            this.btnPassword.Checked = true;
            this.btnPassword.Name = "btnPassword";
            this.btnPassword.OptionGroup = "menu";
            this.btnPassword.Tag = "TXT=PROPERTY_PASSWORD_0;";
            this.btnPassword.Text = "Password";
            this.btnPassword.Click += new System.EventHandler(this.btnPassword_Click);
            // 
            // btnOK
            // 
            this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(560, 387);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 24);
            this.btnOK.TabIndex = 2;
            this.btnOK.Tag = "TXT=OK_0;";
            this.btnOK.Text = "OK";
            this.btnOK.ThemeAware = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(646, 387);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 24);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Tag = "TXT=CANCEL_0;";
            this.btnCancel.Text = "Cancel";
            this.btnCancel.ThemeAware = true;
            // 
            // tabCtrlMain
            // 
            this.tabCtrlMain.BackColor = System.Drawing.SystemColors.ControlDark;
            this.tabCtrlMain.CanReorderTabs = false;
            this.tabCtrlMain.ColorScheme.TabItemBackgroundColorBlend.AddRange(new DevComponents.DotNetBar.BackgroundColorBlend[] {
            new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(215, 230, 249), 0F),
            new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(199, 220, 248), 0.45F),
            new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(179, 208, 245), 0.45F),
            new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(215, 229, 247), 1F)});
            this.tabCtrlMain.ColorScheme.TabItemBorder = System.Drawing.Color.FromArgb(70, 70, 70);
            this.tabCtrlMain.ColorScheme.TabItemHotBackgroundColorBlend.AddRange(new DevComponents.DotNetBar.BackgroundColorBlend[] {
            new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(255, 253, 235), 0F),
            new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(255, 236, 168), 0.45F),
            new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(255, 218, 89), 0.45F),
            new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(255, 230, 141), 1F)});
            this.tabCtrlMain.ColorScheme.TabItemSelectedBackgroundColorBlend.AddRange(new DevComponents.DotNetBar.BackgroundColorBlend[] {
            new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.White, 0F),
            new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(253, 253, 254), 0.45F),
            new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(253, 253, 254), 0.45F),
            new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(253, 253, 254), 1F)});
            this.tabCtrlMain.ColorScheme.TabItemSelectedBorder = System.Drawing.Color.FromArgb(70, 70, 70);
            this.tabCtrlMain.ColorScheme.TabPanelBorder = System.Drawing.Color.FromArgb(70, 70, 70);
            this.tabCtrlMain.Controls.Add(this.tabCtrlPanelPassword);
            this.tabCtrlMain.Location = new System.Drawing.Point(168, 6);
            this.tabCtrlMain.Name = "tabCtrlMain";
            this.tabCtrlMain.SelectedTabFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabCtrlMain.SelectedTabIndex = 0;
            this.tabCtrlMain.Size = new System.Drawing.Size(556, 368);
            this.tabCtrlMain.Style = DevComponents.DotNetBar.eTabStripStyle.Office2007Document;
            this.tabCtrlMain.TabIndex = 1;
            this.tabCtrlMain.TabLayoutType = DevComponents.DotNetBar.eTabLayoutType.FixedWithNavigationBox;
            this.tabCtrlMain.Tabs.Add(this.tabPassword);
            this.tabCtrlMain.TabsVisible = false;
            this.tabCtrlMain.Text = "tabControl1";
            // 
            // tabCtrlPanelPassword
            // 
            this.tabCtrlPanelPassword.Controls.Add(this.panelPassword);
            this.tabCtrlPanelPassword.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabCtrlPanelPassword.Location = new System.Drawing.Point(0, 24);
            this.tabCtrlPanelPassword.Name = "tabCtrlPanelPassword";
            this.tabCtrlPanelPassword.Padding = new System.Windows.Forms.Padding(1);
            this.tabCtrlPanelPassword.Size = new System.Drawing.Size(556, 344);
            this.tabCtrlPanelPassword.Style.BackColor1.Color = System.Drawing.Color.FromArgb(253, 253, 254);
            this.tabCtrlPanelPassword.Style.BackColor2.Color = System.Drawing.Color.FromArgb(157, 188, 227);
            this.tabCtrlPanelPassword.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabCtrlPanelPassword.Style.BorderColor.Color = System.Drawing.Color.FromArgb(70, 70, 70);
            this.tabCtrlPanelPassword.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) 
            | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabCtrlPanelPassword.Style.GradientAngle = 90;
            this.tabCtrlPanelPassword.TabIndex = 3;
            this.tabCtrlPanelPassword.TabItem = this.tabPassword;
            // 
            // panelPassword
            // 
            this.panelPassword.AutoScroll = true;
            this.panelPassword.BackgroundStyle.BackColor = System.Drawing.Color.White;
            this.panelPassword.BackgroundStyle.BorderBottomWidth = 1;
            this.panelPassword.BackgroundStyle.BorderColor = System.Drawing.Color.FromArgb(127, 157, 185);
            this.panelPassword.BackgroundStyle.BorderLeftWidth = 1;
            this.panelPassword.BackgroundStyle.BorderRightWidth = 1;
            this.panelPassword.BackgroundStyle.BorderTopWidth = 1;
            this.panelPassword.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.panelPassword.BackgroundStyle.PaddingBottom = 1;
            this.panelPassword.BackgroundStyle.PaddingLeft = 1;
            this.panelPassword.BackgroundStyle.PaddingRight = 1;
            this.panelPassword.BackgroundStyle.PaddingTop = 1;
            this.panelPassword.ContainerControlProcessDialogKey = true;
            this.panelPassword.Controls.Add(this.chkDisplayProjectPassword);
            this.panelPassword.Controls.Add(this.txtConfirmProjectPassword);
            this.panelPassword.Controls.Add(this.lblConfirmProjectPassword);
            this.panelPassword.Controls.Add(this.txtProjectPassword);
            this.panelPassword.Controls.Add(this.lblProjectPassword);
            this.panelPassword.Controls.Add(this.chkSetProjectPassword);
            this.panelPassword.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelPassword.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panelPassword.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.lbTitleProjectPassword});
            this.panelPassword.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.panelPassword.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            this.panelPassword.Location = new System.Drawing.Point(1, 1);
            this.panelPassword.Name = "panelPassword";
            this.panelPassword.Size = new System.Drawing.Size(554, 342);
            this.panelPassword.TabIndex = 0;
            this.panelPassword.Text = "itemPanel3";
            // 
            // chkDisplayProjectPassword
            // 
            this.chkDisplayProjectPassword.AutoSize = true;
            this.chkDisplayProjectPassword.BackColor = System.Drawing.Color.Transparent;
            this.chkDisplayProjectPassword.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkDisplayProjectPassword.Location = new System.Drawing.Point(167, 131);
            this.chkDisplayProjectPassword.Name = "chkDisplayProjectPassword";
            this.chkDisplayProjectPassword.Size = new System.Drawing.Size(109, 17);
            this.chkDisplayProjectPassword.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkDisplayProjectPassword.TabIndex = 5;
            this.chkDisplayProjectPassword.Tag = "TXT=PROPERTY_SHOW_PASSWORD_0;";
            this.chkDisplayProjectPassword.Text = "&Show Passwords";
            this.chkDisplayProjectPassword.CheckedChanged += new System.EventHandler(this.chkDisplayProjectPassword_CheckedChanged);
            // 
            // txtConfirmProjectPassword
            // 
            this.txtConfirmProjectPassword.Border.Class = "TextBoxBorder";
            this.txtConfirmProjectPassword.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtConfirmProjectPassword.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtConfirmProjectPassword.Location = new System.Drawing.Point(163, 94);
            this.txtConfirmProjectPassword.MaxLength = 15;
            this.txtConfirmProjectPassword.Name = "txtConfirmProjectPassword";
            this.txtConfirmProjectPassword.PasswordChar = '*';
            this.txtConfirmProjectPassword.Size = new System.Drawing.Size(170, 21);
            this.txtConfirmProjectPassword.TabIndex = 4;
            this.txtConfirmProjectPassword.TextChanged += new System.EventHandler(this.ProjectPassword_TextChanged);
            // 
            // lblConfirmProjectPassword
            // 
            this.lblConfirmProjectPassword.AutoSize = true;
            this.lblConfirmProjectPassword.BackColor = System.Drawing.Color.Transparent;
            this.lblConfirmProjectPassword.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblConfirmProjectPassword.Location = new System.Drawing.Point(40, 96);
            this.lblConfirmProjectPassword.Name = "lblConfirmProjectPassword";
            this.lblConfirmProjectPassword.Size = new System.Drawing.Size(108, 17);
            this.lblConfirmProjectPassword.TabIndex = 3;
            this.lblConfirmProjectPassword.Tag = "TXT=PROPERTY_CONFIRM_PASSWORD_0;";
            this.lblConfirmProjectPassword.Text = "C&onfirm Password:";
            // 
            // txtProjectPassword
            // 
            this.txtProjectPassword.Border.Class = "TextBoxBorder";
            this.txtProjectPassword.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtProjectPassword.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtProjectPassword.Location = new System.Drawing.Point(162, 59);
            this.txtProjectPassword.MaxLength = 15;
            this.txtProjectPassword.Name = "txtProjectPassword";
            this.txtProjectPassword.PasswordChar = '*';
            this.txtProjectPassword.Size = new System.Drawing.Size(170, 21);
            this.txtProjectPassword.TabIndex = 2;
            this.txtProjectPassword.TextChanged += new System.EventHandler(this.ProjectPassword_TextChanged);
            // 
            // lblProjectPassword
            // 
            this.lblProjectPassword.AutoSize = true;
            this.lblProjectPassword.BackColor = System.Drawing.Color.Transparent;
            this.lblProjectPassword.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblProjectPassword.Location = new System.Drawing.Point(40, 61);
            this.lblProjectPassword.Name = "lblProjectPassword";
            this.lblProjectPassword.Size = new System.Drawing.Size(65, 17);
            this.lblProjectPassword.TabIndex = 1;
            this.lblProjectPassword.Tag = "TXT=PROPERTY_PASSWORD_1;";
            this.lblProjectPassword.Text = "&Password:";
            // 
            // chkSetProjectPassword
            // 
            this.chkSetProjectPassword.AutoSize = true;
            this.chkSetProjectPassword.BackColor = System.Drawing.Color.Transparent;
            this.chkSetProjectPassword.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkSetProjectPassword.Location = new System.Drawing.Point(19, 29);
            this.chkSetProjectPassword.Name = "chkSetProjectPassword";
            this.chkSetProjectPassword.Size = new System.Drawing.Size(196, 17);
            this.chkSetProjectPassword.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkSetProjectPassword.TabIndex = 0;
            this.chkSetProjectPassword.Tag = "TXT=PROPERTY_CONFIGURE_PASSWORD_0;";
            this.chkSetProjectPassword.Text = "&Configure password to the project";
            this.chkSetProjectPassword.CheckedChanged += new System.EventHandler(this.chkSetProjectPassword_CheckedChanged);
            // 
            // lbTitleProjectPassword
            // 
            this.lbTitleProjectPassword.BackColor = System.Drawing.Color.FromArgb(235, 235, 235);
            this.lbTitleProjectPassword.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.lbTitleProjectPassword.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.lbTitleProjectPassword.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbTitleProjectPassword.Name = "lbTitleProjectPassword";
            this.lbTitleProjectPassword.PaddingBottom = 1;
            this.lbTitleProjectPassword.PaddingLeft = 1;
            this.lbTitleProjectPassword.PaddingRight = 1;
            this.lbTitleProjectPassword.PaddingTop = 1;
            this.lbTitleProjectPassword.SingleLineColor = System.Drawing.Color.FromArgb(197, 197, 197);
            this.lbTitleProjectPassword.Tag = "TXT=PROPERTY_PROJECT_PASSWORD_0;";
            this.lbTitleProjectPassword.Text = "Project Password";
            // 
            // tabPassword
            // 
            this.tabPassword.AttachedControl = this.tabCtrlPanelPassword;
            this.tabPassword.Name = "tabPassword";
            this.tabPassword.Text = "Password";
            // 
            // PropertySettingsDialog
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(732, 417);
            this.Controls.Add(this.tabCtrlMain);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.itemlPanelMenu);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PropertySettingsDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Tag = "TXT=PROPERTY_SETTINGS_0;";
            this.Text = "Property Settings";
            ((System.ComponentModel.ISupportInitialize)(this.tabCtrlMain)).EndInit();
            this.tabCtrlMain.ResumeLayout(false);
            this.tabCtrlPanelPassword.ResumeLayout(false);
            this.panelPassword.ResumeLayout(false);
            this.panelPassword.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.ItemPanel itemlPanelMenu;
        private DevComponents.DotNetBar.ButtonX btnOK;
        private DevComponents.DotNetBar.ButtonX btnCancel;
        private DevComponents.DotNetBar.TabControl tabCtrlMain;
        private DevComponents.DotNetBar.TabControlPanel tabCtrlPanelPassword;
        private DevComponents.DotNetBar.ItemPanel panelPassword;
        private DevComponents.DotNetBar.LabelItem lbTitleProjectPassword;
        private DevComponents.DotNetBar.TabItem tabPassword;
        private DevComponents.DotNetBar.ButtonItem btnPassword;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkSetProjectPassword;
        private DevComponents.DotNetBar.LabelX lblProjectPassword;
        private DevComponents.DotNetBar.Controls.TextBoxX txtProjectPassword;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkDisplayProjectPassword;
        private DevComponents.DotNetBar.Controls.TextBoxX txtConfirmProjectPassword;
        private DevComponents.DotNetBar.LabelX lblConfirmProjectPassword;
    }
}
