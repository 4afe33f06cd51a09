namespace WindLDR.DialogManager
{
    partial class UctrlWebServerSSLCertificate
    {
        /// <summary> 
        /// 設計工具所需的變數。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清除任何使用中的資源。
        /// </summary>
        /// <param name="disposing">如果應該處置 Managed 資源則為 true，否則為 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 元件設計工具產生的程式碼

        /// <summary> 
        /// 此為設計工具支援所需的方法 - 請勿使用程式碼編輯器修改
        /// 這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            this.panelKeySettings = new System.Windows.Forms.Panel();
            this.btnExportPrivateKey = new DevComponents.DotNetBar.ButtonX();
            this.btnImportPrivateKey = new DevComponents.DotNetBar.ButtonX();
            this.lblImportPrivateKey = new DevComponents.DotNetBar.LabelX();
            this.lblPrivateKey = new DevComponents.DotNetBar.LabelX();
            this.btnDetails = new DevComponents.DotNetBar.ButtonX();
            this.btnExportCertificate = new DevComponents.DotNetBar.ButtonX();
            this.btnImportCertificate = new DevComponents.DotNetBar.ButtonX();
            this.lblImportCertificate = new DevComponents.DotNetBar.LabelX();
            this.lblCertificate = new DevComponents.DotNetBar.LabelX();
            this.btnOpenBatchSettingWizard = new DevComponents.DotNetBar.ButtonX();
            this.buttonItem2 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem3 = new DevComponents.DotNetBar.ButtonItem();
            this.panelKeySettings.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelKeySettings
            // 
            this.panelKeySettings.Controls.Add(this.btnExportPrivateKey);
            this.panelKeySettings.Controls.Add(this.btnImportPrivateKey);
            this.panelKeySettings.Controls.Add(this.lblImportPrivateKey);
            this.panelKeySettings.Controls.Add(this.lblPrivateKey);
            this.panelKeySettings.Controls.Add(this.btnDetails);
            this.panelKeySettings.Controls.Add(this.btnExportCertificate);
            this.panelKeySettings.Controls.Add(this.btnImportCertificate);
            this.panelKeySettings.Controls.Add(this.lblImportCertificate);
            this.panelKeySettings.Controls.Add(this.lblCertificate);
            this.panelKeySettings.Location = new System.Drawing.Point(3, 29);
            this.panelKeySettings.Margin = new System.Windows.Forms.Padding(0);
            this.panelKeySettings.Name = "panelKeySettings";
            this.panelKeySettings.Size = new System.Drawing.Size(534, 59);
            this.panelKeySettings.TabIndex = 5;
            // 
            // btnExportPrivateKey
            // 
            this.btnExportPrivateKey.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnExportPrivateKey.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnExportPrivateKey.Location = new System.Drawing.Point(345, 32);
            this.btnExportPrivateKey.Name = "btnExportPrivateKey";
            this.btnExportPrivateKey.Size = new System.Drawing.Size(90, 23);
            this.btnExportPrivateKey.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnExportPrivateKey.TabIndex = 8;
            this.btnExportPrivateKey.Tag = "TXT=EXPORT_1;";
            this.btnExportPrivateKey.Text = "Export";
            this.btnExportPrivateKey.Click += new System.EventHandler(this.btnExportPrivateKey_Click);
            // 
            // btnImportPrivateKey
            // 
            this.btnImportPrivateKey.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnImportPrivateKey.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnImportPrivateKey.Location = new System.Drawing.Point(249, 32);
            this.btnImportPrivateKey.Name = "btnImportPrivateKey";
            this.btnImportPrivateKey.Size = new System.Drawing.Size(90, 23);
            this.btnImportPrivateKey.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnImportPrivateKey.TabIndex = 7;
            this.btnImportPrivateKey.Tag = "TXT=IMPORT_2;";
            this.btnImportPrivateKey.Text = "Import";
            this.btnImportPrivateKey.Click += new System.EventHandler(this.btnImportPrivateKey_Click);
            // 
            // lblImportPrivateKey
            // 
            this.lblImportPrivateKey.AutoSize = true;
            // 
            // 
            // 
            this.lblImportPrivateKey.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblImportPrivateKey.Location = new System.Drawing.Point(102, 38);
            this.lblImportPrivateKey.Name = "lblImportPrivateKey";
            this.lblImportPrivateKey.Size = new System.Drawing.Size(73, 17);
            this.lblImportPrivateKey.TabIndex = 6;
            this.lblImportPrivateKey.Tag = "TXT=MQTT_NOT_IMPORTED_0;";
            this.lblImportPrivateKey.Text = "Not Imported";
            // 
            // lblPrivateKey
            // 
            this.lblPrivateKey.AutoSize = true;
            // 
            // 
            // 
            this.lblPrivateKey.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblPrivateKey.Location = new System.Drawing.Point(7, 38);
            this.lblPrivateKey.Name = "lblPrivateKey";
            this.lblPrivateKey.Size = new System.Drawing.Size(65, 17);
            this.lblPrivateKey.TabIndex = 5;
            this.lblPrivateKey.Tag = "TXT=PRIVATE_KEY_0;";
            this.lblPrivateKey.Text = "Private key:";
            // 
            // btnDetails
            // 
            this.btnDetails.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDetails.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnDetails.Location = new System.Drawing.Point(441, 3);
            this.btnDetails.Name = "btnDetails";
            this.btnDetails.Size = new System.Drawing.Size(90, 23);
            this.btnDetails.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnDetails.TabIndex = 4;
            this.btnDetails.Tag = "TXT=MQTT_DETAILS_0;";
            this.btnDetails.Text = "Details";
            this.btnDetails.Click += new System.EventHandler(this.btnDetails_Click);
            // 
            // btnExportCertificate
            // 
            this.btnExportCertificate.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnExportCertificate.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnExportCertificate.Location = new System.Drawing.Point(345, 3);
            this.btnExportCertificate.Name = "btnExportCertificate";
            this.btnExportCertificate.Size = new System.Drawing.Size(90, 23);
            this.btnExportCertificate.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnExportCertificate.TabIndex = 3;
            this.btnExportCertificate.Tag = "TXT=EXPORT_1;";
            this.btnExportCertificate.Text = "Export";
            this.btnExportCertificate.Click += new System.EventHandler(this.btnExportCertificate_Click);
            // 
            // btnImportCertificate
            // 
            this.btnImportCertificate.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnImportCertificate.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnImportCertificate.Location = new System.Drawing.Point(249, 3);
            this.btnImportCertificate.Name = "btnImportCertificate";
            this.btnImportCertificate.Size = new System.Drawing.Size(90, 23);
            this.btnImportCertificate.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnImportCertificate.TabIndex = 2;
            this.btnImportCertificate.Tag = "TXT=IMPORT_2;";
            this.btnImportCertificate.Text = "Import";
            this.btnImportCertificate.Click += new System.EventHandler(this.btnImportCertificate_Click);
            // 
            // lblImportCertificate
            // 
            this.lblImportCertificate.AutoSize = true;
            // 
            // 
            // 
            this.lblImportCertificate.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblImportCertificate.Location = new System.Drawing.Point(102, 9);
            this.lblImportCertificate.Name = "lblImportCertificate";
            this.lblImportCertificate.Size = new System.Drawing.Size(73, 17);
            this.lblImportCertificate.TabIndex = 1;
            this.lblImportCertificate.Tag = "TXT=MQTT_NOT_IMPORTED_0;";
            this.lblImportCertificate.Text = "Not Imported";
            // 
            // lblCertificate
            // 
            this.lblCertificate.AutoSize = true;
            // 
            // 
            // 
            this.lblCertificate.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblCertificate.Location = new System.Drawing.Point(7, 9);
            this.lblCertificate.Name = "lblCertificate";
            this.lblCertificate.Size = new System.Drawing.Size(61, 17);
            this.lblCertificate.TabIndex = 0;
            this.lblCertificate.Tag = "TXT=CERTIFICATE_0;";
            this.lblCertificate.Text = "Certificate:";
            // 
            // btnOpenBatchSettingWizard
            // 
            this.btnOpenBatchSettingWizard.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOpenBatchSettingWizard.AutoSize = true;
            this.btnOpenBatchSettingWizard.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnOpenBatchSettingWizard.Location = new System.Drawing.Point(3, 3);
            this.btnOpenBatchSettingWizard.MinimumSize = new System.Drawing.Size(220, 0);
            this.btnOpenBatchSettingWizard.Name = "btnOpenBatchSettingWizard";
            this.btnOpenBatchSettingWizard.Size = new System.Drawing.Size(220, 23);
            this.btnOpenBatchSettingWizard.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnOpenBatchSettingWizard.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem2,
            this.buttonItem3});
            this.btnOpenBatchSettingWizard.TabIndex = 4;
            this.btnOpenBatchSettingWizard.Tag = "TXT=WEB_SERVER_OPEN_BATCH_SETTING_WIZARD_0;";
            this.btnOpenBatchSettingWizard.Text = "Open batch setting wizard";
            this.btnOpenBatchSettingWizard.Click += new System.EventHandler(this.btnOpenBatchSettingWizard_Click);
            // 
            // buttonItem2
            // 
            this.buttonItem2.Enabled = false;
            this.buttonItem2.Name = "buttonItem2";
            this.buttonItem2.Tag = "TXT=WEB_SERVER_EXPORT_CERTIFICATION_AUTHORITY\'S_ROOT_CERTIFICATE_0;";
            this.buttonItem2.Text = "Export Certification Authority\'s root certificate";
            this.buttonItem2.Click += new System.EventHandler(this.buttonItem2_Click);
            // 
            // buttonItem3
            // 
            this.buttonItem3.Enabled = false;
            this.buttonItem3.Name = "buttonItem3";
            this.buttonItem3.Tag = "TXT=WEB_SERVER_EXPORT_CERTIFICATION_AUTHORITY\'S_PRIVATE_KEY_0;";
            this.buttonItem3.Text = "Export Certification Authority\'s private key";
            this.buttonItem3.Click += new System.EventHandler(this.buttonItem3_Click);
            // 
            // UctrlWebServerSSLCertificate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.panelKeySettings);
            this.Controls.Add(this.btnOpenBatchSettingWizard);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Name = "UctrlWebServerSSLCertificate";
            this.Size = new System.Drawing.Size(540, 90);
            this.panelKeySettings.ResumeLayout(false);
            this.panelKeySettings.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private DevComponents.DotNetBar.ButtonItem buttonItem2;
        private DevComponents.DotNetBar.ButtonItem buttonItem3;
        public System.Windows.Forms.Panel panelKeySettings;
        public DevComponents.DotNetBar.ButtonX btnExportPrivateKey;
        public DevComponents.DotNetBar.ButtonX btnImportPrivateKey;
        public DevComponents.DotNetBar.LabelX lblImportPrivateKey;
        public DevComponents.DotNetBar.LabelX lblPrivateKey;
        public DevComponents.DotNetBar.ButtonX btnDetails;
        public DevComponents.DotNetBar.ButtonX btnExportCertificate;
        public DevComponents.DotNetBar.ButtonX btnImportCertificate;
        public DevComponents.DotNetBar.LabelX lblImportCertificate;
        public DevComponents.DotNetBar.LabelX lblCertificate;
        public DevComponents.DotNetBar.ButtonX btnOpenBatchSettingWizard;
    }
}
