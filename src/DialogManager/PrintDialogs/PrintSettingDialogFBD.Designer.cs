namespace DialogManager.PrintDialogs
{
    partial class PrintSettingDialogFBD
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox grpGeneralSettings;
        private System.Windows.Forms.CheckBox chkDeleteBlankPages;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.GroupBox grpFooterSettings;
        private System.Windows.Forms.DataGridView datagridViewPrintSettings;
        private System.Windows.Forms.Label lblSelectItemToPrint;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;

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
            this.panel1 = new System.Windows.Forms.Panel();
            this.grpGeneralSettings = new System.Windows.Forms.GroupBox();
            this.chkDeleteBlankPages = new System.Windows.Forms.CheckBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.grpFooterSettings = new System.Windows.Forms.GroupBox();
            this.datagridViewPrintSettings = new System.Windows.Forms.DataGridView();
            this.lblSelectItemToPrint = new System.Windows.Forms.Label();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.grpGeneralSettings.SuspendLayout();
            this.panel2.SuspendLayout();
            this.grpFooterSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.datagridViewPrintSettings)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.grpGeneralSettings);
            this.panel1.Location = new System.Drawing.Point(16, 8);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(565, 92);
            this.panel1.TabIndex = 0;
            // 
            // grpGeneralSettings
            // 
            this.grpGeneralSettings.Controls.Add(this.chkDeleteBlankPages);
            this.grpGeneralSettings.Location = new System.Drawing.Point(3, 7);
            this.grpGeneralSettings.Name = "grpGeneralSettings";
            this.grpGeneralSettings.Size = new System.Drawing.Size(555, 82);
            this.grpGeneralSettings.TabIndex = 0;
            this.grpGeneralSettings.TabStop = false;
            this.grpGeneralSettings.Tag = "TXT=GENERAL_SETTING_0;";
            this.grpGeneralSettings.Text = "General Settings";
            // 
            // chkDeleteBlankPages
            // 
            this.chkDeleteBlankPages.AutoSize = true;
            this.chkDeleteBlankPages.Location = new System.Drawing.Point(6, 18);
            this.chkDeleteBlankPages.Name = "chkDeleteBlankPages";
            this.chkDeleteBlankPages.Size = new System.Drawing.Size(122, 16);
            this.chkDeleteBlankPages.TabIndex = 0;
            this.chkDeleteBlankPages.Tag = "TXT=DELETE_BLANK_PAGES_0;";
            this.chkDeleteBlankPages.Text = "Delete blank pages";
            this.chkDeleteBlankPages.UseVisualStyleBackColor = true;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.grpFooterSettings);
            this.panel2.Location = new System.Drawing.Point(16, 117);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(565, 92);
            this.panel2.TabIndex = 1;
            // 
            // grpFooterSettings
            // 
            this.grpFooterSettings.Controls.Add(this.datagridViewPrintSettings);
            this.grpFooterSettings.Controls.Add(this.lblSelectItemToPrint);
            this.grpFooterSettings.Location = new System.Drawing.Point(4, 10);
            this.grpFooterSettings.Name = "grpFooterSettings";
            this.grpFooterSettings.Size = new System.Drawing.Size(555, 79);
            this.grpFooterSettings.TabIndex = 0;
            this.grpFooterSettings.TabStop = false;
            this.grpFooterSettings.Tag = "TXT=FOOTER_SETTINGS_0;";
            this.grpFooterSettings.Text = "Footer Settings";
            // 
            // datagridViewPrintSettings
            // 
            this.datagridViewPrintSettings.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.datagridViewPrintSettings.Location = new System.Drawing.Point(6, 33);
            this.datagridViewPrintSettings.Name = "datagridViewPrintSettings";
            this.datagridViewPrintSettings.Size = new System.Drawing.Size(543, 23);
            this.datagridViewPrintSettings.TabIndex = 3;
            // 
            // lblSelectItemToPrint
            // 
            this.lblSelectItemToPrint.AutoSize = true;
            this.lblSelectItemToPrint.Location = new System.Drawing.Point(6, 18);
            this.lblSelectItemToPrint.Name = "lblSelectItemToPrint";
            this.lblSelectItemToPrint.Size = new System.Drawing.Size(106, 12);
            this.lblSelectItemToPrint.TabIndex = 2;
            this.lblSelectItemToPrint.Tag = "TXT=SELECT_ITEM_TO_PRINT_0;";
            this.lblSelectItemToPrint.Text = "Select item to print:";
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(420, 226);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 21);
            this.btnOk.TabIndex = 2;
            this.btnOk.Tag = "TXT=OK_0;";
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(500, 226);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 21);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Tag = "TXT=IDS_CANCEL;";
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // PrintSettingDialogFBD
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(600, 255);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PrintSettingDialogFBD";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "TXT=PRINTSETTINGS_DIALOG;";
            this.Text = "Print Settings";
            this.Load += new System.EventHandler(this.PrintSettingDialogFBD_Load);
            this.panel1.ResumeLayout(false);
            this.grpGeneralSettings.ResumeLayout(false);
            this.grpGeneralSettings.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.grpFooterSettings.ResumeLayout(false);
            this.grpFooterSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.datagridViewPrintSettings)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
