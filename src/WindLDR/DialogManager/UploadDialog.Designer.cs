namespace WindLDR.DialogManager
{
    partial class UploadDialog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.UploadFormItemPanel = new DevComponents.DotNetBar.ItemPanel();
            this.btnReadDeviceData = new DevComponents.DotNetBar.ButtonX();
            this.lblTransferMode = new DevComponents.DotNetBar.LabelItem();
            this.TransferMode_ItemContainer = new DevComponents.DotNetBar.ItemContainer();
            this.rbtnModeBinary = new DevComponents.DotNetBar.CheckBoxItem();
            this.rbtnModeAscii = new DevComponents.DotNetBar.CheckBoxItem();
            this.lblDownloadOptions = new DevComponents.DotNetBar.LabelItem();
            this.ReadReceiveData_ItemContainer = new DevComponents.DotNetBar.ItemContainer();
            this.chkUploadOperandBackupData = new DevComponents.DotNetBar.CheckBoxItem();
            this.controlContainerItem4 = new DevComponents.DotNetBar.ControlContainerItem();
            this.uploadUserWebPageItemContainer = new DevComponents.DotNetBar.ItemContainer();
            this.chkUploadUserWebPage = new DevComponents.DotNetBar.CheckBoxItem();
            this.itemContainerUploadWebPage = new DevComponents.DotNetBar.ItemContainer();
            this.rbtnCategoryFC5A6ABrick = new DevComponents.DotNetBar.CheckBoxItem();
            this.itemContainer2 = new DevComponents.DotNetBar.ItemContainer();
            this.rbtnCategoryFC6ABook = new DevComponents.DotNetBar.CheckBoxItem();
            this.cmbTargetUpload = new DevComponents.DotNetBar.ComboBoxItem();
            this.pbUploadProgress = new DevComponents.DotNetBar.ProgressBarItem();
            this.Dummy1 = new DevComponents.DotNetBar.LabelItem();
            this.btnCommParam = new DevComponents.DotNetBar.ButtonX();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.btnOk = new DevComponents.DotNetBar.ButtonX();
            this.groupPanel1 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.UploadFormItemPanel.SuspendLayout();
            this.groupPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // UploadFormItemPanel
            // 
            this.UploadFormItemPanel.AlwaysDisplayKeyAccelerators = true;
            // 
            // 
            // 
            this.UploadFormItemPanel.BackgroundStyle.BackColor = System.Drawing.Color.White;
            this.UploadFormItemPanel.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.UploadFormItemPanel.BackgroundStyle.BorderBottomWidth = 1;
            this.UploadFormItemPanel.BackgroundStyle.BorderColor = System.Drawing.Color.FromArgb(127, 157, 185);
            this.UploadFormItemPanel.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.UploadFormItemPanel.BackgroundStyle.BorderLeftWidth = 1;
            this.UploadFormItemPanel.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.UploadFormItemPanel.BackgroundStyle.BorderRightWidth = 1;
            this.UploadFormItemPanel.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.UploadFormItemPanel.BackgroundStyle.BorderTopWidth = 1;
            this.UploadFormItemPanel.BackgroundStyle.Class = "";
            this.UploadFormItemPanel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.UploadFormItemPanel.BackgroundStyle.PaddingBottom = 1;
            this.UploadFormItemPanel.BackgroundStyle.PaddingLeft = 1;
            this.UploadFormItemPanel.BackgroundStyle.PaddingRight = 1;
            this.UploadFormItemPanel.BackgroundStyle.PaddingTop = 1;
            this.UploadFormItemPanel.ContainerControlProcessDialogKey = true;
            this.UploadFormItemPanel.Controls.Add(this.btnReadDeviceData);
            this.UploadFormItemPanel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.UploadFormItemPanel.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.lblTransferMode,
            this.TransferMode_ItemContainer,
            this.lblDownloadOptions,
            this.ReadReceiveData_ItemContainer,
            this.uploadUserWebPageItemContainer,
            this.itemContainerUploadWebPage,
            this.pbUploadProgress});
            this.UploadFormItemPanel.ItemSpacing = 4;
            this.UploadFormItemPanel.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.UploadFormItemPanel.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            this.UploadFormItemPanel.Location = new System.Drawing.Point(6, 6);
            this.UploadFormItemPanel.Name = "UploadFormItemPanel";
            this.UploadFormItemPanel.Size = new System.Drawing.Size(420, 211);
            this.UploadFormItemPanel.TabIndex = 8;
            this.UploadFormItemPanel.Text = "itemPanel2";
            // 
            // btnReadDeviceData
            // 
            this.btnReadDeviceData.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnReadDeviceData.AutoSize = true;
            this.btnReadDeviceData.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnReadDeviceData.Location = new System.Drawing.Point(257, 74);
            this.btnReadDeviceData.Name = "btnReadDeviceData";
            this.btnReadDeviceData.Size = new System.Drawing.Size(69, 22);
            this.btnReadDeviceData.TabIndex = 10;
            this.btnReadDeviceData.Tag = "TXT=SETTING_1;";
            this.btnReadDeviceData.Text = "&Setting";
            this.btnReadDeviceData.Click += new System.EventHandler(this.btnReadDeviceData_Click);
            // 
            // lblTransferMode
            // 
            this.lblTransferMode.BackColor = System.Drawing.Color.FromArgb(235, 235, 235);
            this.lblTransferMode.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.lblTransferMode.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.lblTransferMode.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTransferMode.Name = "lblTransferMode";
            this.lblTransferMode.PaddingBottom = 1;
            this.lblTransferMode.PaddingLeft = 1;
            this.lblTransferMode.PaddingRight = 1;
            this.lblTransferMode.PaddingTop = 1;
            this.lblTransferMode.SingleLineColor = System.Drawing.Color.FromArgb(197, 197, 197);
            this.lblTransferMode.Tag = "TXT=TRANSFER_MODE_0;";
            this.lblTransferMode.Text = "Transfer Mode";
            // 
            // TransferMode_ItemContainer
            // 
            // 
            // 
            // 
            this.TransferMode_ItemContainer.BackgroundStyle.Class = "";
            this.TransferMode_ItemContainer.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.TransferMode_ItemContainer.ItemSpacing = 15;
            this.TransferMode_ItemContainer.Name = "TransferMode_ItemContainer";
            this.TransferMode_ItemContainer.ResizeItemsToFit = false;
            this.TransferMode_ItemContainer.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.rbtnModeBinary,
            this.rbtnModeAscii});
            // 
            // rbtnModeBinary
            // 
            this.rbtnModeBinary.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rbtnModeBinary.Checked = true;
            this.rbtnModeBinary.CheckState = System.Windows.Forms.CheckState.Checked;
            this.rbtnModeBinary.Name = "rbtnModeBinary";
            this.rbtnModeBinary.Tag = "TXT=BINARY_0;";
            this.rbtnModeBinary.Text = "&Binary";
            this.rbtnModeBinary.CheckedChanged += new DevComponents.DotNetBar.CheckBoxChangeEventHandler(this.rbtnModeBinary_CheckedChanged);
            // 
            // rbtnModeAscii
            // 
            this.rbtnModeAscii.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rbtnModeAscii.Name = "rbtnModeAscii";
            this.rbtnModeAscii.Tag = "TXT=ASCII_0;";
            this.rbtnModeAscii.Text = "&ASCII";
            this.rbtnModeAscii.CheckedChanged += new DevComponents.DotNetBar.CheckBoxChangeEventHandler(this.rbtnModeAscii_CheckedChanged);
            // 
            // lblDownloadOptions
            // 
            this.lblDownloadOptions.BackColor = System.Drawing.Color.FromArgb(235, 235, 235);
            this.lblDownloadOptions.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.lblDownloadOptions.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.lblDownloadOptions.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDownloadOptions.Name = "lblDownloadOptions";
            this.lblDownloadOptions.PaddingBottom = 1;
            this.lblDownloadOptions.PaddingLeft = 1;
            this.lblDownloadOptions.PaddingRight = 1;
            this.lblDownloadOptions.PaddingTop = 1;
            this.lblDownloadOptions.SingleLineColor = System.Drawing.Color.FromArgb(197, 197, 197);
            this.lblDownloadOptions.Tag = "TXT=UPLOAD_OPTION_0;";
            this.lblDownloadOptions.Text = "Upload Option";
            // 
            // ReadReceiveData_ItemContainer
            // 
            // 
            // 
            // 
            this.ReadReceiveData_ItemContainer.BackgroundStyle.Class = "";
            this.ReadReceiveData_ItemContainer.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ReadReceiveData_ItemContainer.ItemSpacing = 10;
            this.ReadReceiveData_ItemContainer.Name = "ReadReceiveData_ItemContainer";
            this.ReadReceiveData_ItemContainer.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.chkUploadOperandBackupData,
            this.controlContainerItem4});
            // 
            // chkUploadOperandBackupData
            // 
            this.chkUploadOperandBackupData.Name = "chkUploadOperandBackupData";
            this.chkUploadOperandBackupData.Tag = "TXT=AUTOMATIC_OPERAND_DATA_1;";
            this.chkUploadOperandBackupData.Text = "&Read device data from the PLC after upload";
            this.chkUploadOperandBackupData.Click += new System.EventHandler(this.chkUploadOperandBackupData_Click);
            // 
            // controlContainerItem4
            // 
            this.controlContainerItem4.AllowItemResize = false;
            this.controlContainerItem4.Control = this.btnReadDeviceData;
            this.controlContainerItem4.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem4.Name = "controlContainerItem4";
            // 
            // uploadUserWebPageItemContainer
            // 
            // 
            // 
            // 
            this.uploadUserWebPageItemContainer.BackgroundStyle.Class = "";
            this.uploadUserWebPageItemContainer.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.uploadUserWebPageItemContainer.Name = "uploadUserWebPageItemContainer";
            this.uploadUserWebPageItemContainer.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.chkUploadUserWebPage});
            this.uploadUserWebPageItemContainer.Text = "uploadUserWebPageItemContainer";
            // 
            // chkUploadUserWebPage
            // 
            this.chkUploadUserWebPage.Name = "chkUploadUserWebPage";
            this.chkUploadUserWebPage.Tag = "TXT=UPLOAD_USER_WEB_PAGES;";
            this.chkUploadUserWebPage.Text = "Upload user web page";
            this.chkUploadUserWebPage.CheckedChanged += new DevComponents.DotNetBar.CheckBoxChangeEventHandler(this.chkUploadUserWebPage_CheckedChanged);
            // 
            // itemContainerUploadWebPage
            // 
            // 
            // 
            // 
            this.itemContainerUploadWebPage.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainerUploadWebPage.BackgroundStyle.MarginLeft = 20;
            this.itemContainerUploadWebPage.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainerUploadWebPage.Name = "itemContainerUploadWebPage";
            this.itemContainerUploadWebPage.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.rbtnCategoryFC5A6ABrick,
            this.itemContainer2});
            // 
            // rbtnCategoryFC5A6ABrick
            // 
            this.rbtnCategoryFC5A6ABrick.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rbtnCategoryFC5A6ABrick.Checked = true;
            this.rbtnCategoryFC5A6ABrick.CheckState = System.Windows.Forms.CheckState.Checked;
            this.rbtnCategoryFC5A6ABrick.Name = "rbtnCategoryFC5A6ABrick";
            this.rbtnCategoryFC5A6ABrick.Text = "FC5A-D12X1E / FC6A All-in-One";
            this.rbtnCategoryFC5A6ABrick.CheckedChanged += new DevComponents.DotNetBar.CheckBoxChangeEventHandler(this.rbtnCategoryFC5A6ABrick_CheckedChanged);
            // 
            // itemContainer2
            // 
            // 
            // 
            // 
            this.itemContainer2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer2.Name = "itemContainer2";
            this.itemContainer2.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.rbtnCategoryFC6ABook,
            this.cmbTargetUpload});
            // 
            // rbtnCategoryFC6ABook
            // 
            this.rbtnCategoryFC6ABook.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rbtnCategoryFC6ABook.Name = "rbtnCategoryFC6ABook";
            this.rbtnCategoryFC6ABook.Text = "FC6A Plus";
            this.rbtnCategoryFC6ABook.CheckedChanged += new DevComponents.DotNetBar.CheckBoxChangeEventHandler(this.rbtnCategoryFC6ABook_CheckedChanged);
            // 
            // cmbTargetUpload
            // 
            this.cmbTargetUpload.ComboWidth = 240;
            this.cmbTargetUpload.DropDownHeight = 106;
            this.cmbTargetUpload.Name = "cmbTargetUpload";
            this.cmbTargetUpload.Stretch = true;
            this.cmbTargetUpload.SelectedIndexChanged += new System.EventHandler(this.cmbTargetUpload_SelectedIndexChanged);
            // 
            // pbUploadProgress
            // 
            // 
            // 
            // 
            this.pbUploadProgress.BackStyle.Class = "";
            this.pbUploadProgress.BackStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.pbUploadProgress.ChunkGradientAngle = 0F;
            this.pbUploadProgress.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.pbUploadProgress.Name = "pbUploadProgress";
            this.pbUploadProgress.RecentlyUsed = false;
            // 
            // Dummy1
            // 
            this.Dummy1.Name = "Dummy1";
            // 
            // btnCommParam
            // 
            this.btnCommParam.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCommParam.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.btnCommParam.Location = new System.Drawing.Point(6, 6);
            this.btnCommParam.Name = "btnCommParam";
            this.btnCommParam.Size = new System.Drawing.Size(180, 24);
            this.btnCommParam.TabIndex = 16;
            this.btnCommParam.Tag = "TXT=COMMUNICATION_SETTINGS_2;";
            this.btnCommParam.Text = "&Communication Settings";
            this.btnCommParam.ThemeAware = true;
            this.btnCommParam.Click += new System.EventHandler(this.btnCommParam_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.btnCancel.Location = new System.Drawing.Point(354, 6);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(72, 24);
            this.btnCancel.TabIndex = 15;
            this.btnCancel.Tag = "TXT=CANCEL_0;";
            this.btnCancel.Text = "Cancel";
            this.btnCancel.ThemeAware = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOk.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnOk.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.btnOk.Location = new System.Drawing.Point(276, 6);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(72, 24);
            this.btnOk.TabIndex = 14;
            this.btnOk.Tag = "TXT=OK_0;";
            this.btnOk.Text = "OK";
            this.btnOk.ThemeAware = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // groupPanel1
            // 
            this.groupPanel1.BackColor = System.Drawing.Color.White;
            this.groupPanel1.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel1.Controls.Add(this.btnOk);
            this.groupPanel1.Controls.Add(this.btnCancel);
            this.groupPanel1.Controls.Add(this.btnCommParam);
            this.groupPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupPanel1.Location = new System.Drawing.Point(0, 201);
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Size = new System.Drawing.Size(433, 37);
            // 
            // 
            // 
            this.groupPanel1.Style.BackColor = System.Drawing.SystemColors.Control;
            this.groupPanel1.Style.BackColor2 = System.Drawing.Color.Transparent;
            this.groupPanel1.Style.BackColorGradientAngle = 90;
            this.groupPanel1.Style.BorderBottomWidth = 1;
            this.groupPanel1.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanel1.Style.BorderLeftWidth = 1;
            this.groupPanel1.Style.BorderRightWidth = 1;
            this.groupPanel1.Style.BorderTopWidth = 1;
            this.groupPanel1.Style.Class = "";
            this.groupPanel1.Style.CornerDiameter = 4;
            this.groupPanel1.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel1.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanel1.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanel1.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.groupPanel1.StyleMouseDown.Class = "";
            this.groupPanel1.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.groupPanel1.StyleMouseOver.Class = "";
            this.groupPanel1.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel1.TabIndex = 17;
            // 
            // UploadDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(433, 238);
            this.Controls.Add(this.groupPanel1);
            this.Controls.Add(this.UploadFormItemPanel);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.HelpButton = true;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UploadDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "TXT=UPLOAD_0;";
            this.Text = "Upload";
            this.Load += new System.EventHandler(this.UploadDialog_Load);
            this.Shown += new System.EventHandler(this.UploadDialog_Shown);
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.UploadDialog_HelpButtonClicked);
            this.Activated += new System.EventHandler(this.UploadDialog_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.UploadDialog_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.UploadDialog_KeyDown);
            this.UploadFormItemPanel.ResumeLayout(false);
            this.UploadFormItemPanel.PerformLayout();
            this.groupPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.ItemPanel UploadFormItemPanel;
        private DevComponents.DotNetBar.LabelItem lblTransferMode;
        private DevComponents.DotNetBar.ItemContainer TransferMode_ItemContainer;
        private DevComponents.DotNetBar.CheckBoxItem rbtnModeBinary;
        private DevComponents.DotNetBar.CheckBoxItem rbtnModeAscii;
        private DevComponents.DotNetBar.LabelItem lblDownloadOptions;
        private DevComponents.DotNetBar.ProgressBarItem pbUploadProgress;
        private DevComponents.DotNetBar.ButtonX btnReadDeviceData;
        private DevComponents.DotNetBar.ItemContainer ReadReceiveData_ItemContainer;
        private DevComponents.DotNetBar.CheckBoxItem chkUploadOperandBackupData;
        private DevComponents.DotNetBar.CheckBoxItem chkUploadUserWebPage;
        private DevComponents.DotNetBar.ItemContainer uploadUserWebPageItemContainer;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem4;
        private DevComponents.DotNetBar.ButtonX btnCommParam;
        private DevComponents.DotNetBar.ButtonX btnCancel;
        private DevComponents.DotNetBar.ButtonX btnOk;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
        private DevComponents.DotNetBar.LabelItem Dummy1;
        private DevComponents.DotNetBar.ItemContainer itemContainerUploadWebPage;
        private DevComponents.DotNetBar.CheckBoxItem rbtnCategoryFC5A6ABrick;
        private DevComponents.DotNetBar.ItemContainer itemContainer2;
        private DevComponents.DotNetBar.CheckBoxItem rbtnCategoryFC6ABook;
        private DevComponents.DotNetBar.ComboBoxItem cmbTargetUpload;
    }
}
