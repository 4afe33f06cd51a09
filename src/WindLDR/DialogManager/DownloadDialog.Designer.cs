using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.ComponentModel;

using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

using WindLDR;
using WindLDR.UserControls;
using WindLDR.CommonInterfaces;
using WindLDR.WebPageEditor;

namespace WindLDR.DialogManager
{
    public partial class DownloadDialog : Form
    {
        /// <summary>
        /// Builds the dialog's layout only; Tag strings of the form "TXT=KEY;" are kept so the text
        /// can be swapped per language at run time.
        /// </summary>
        private void InitializeComponent()
        {
            pnlMain = new DevComponents.DotNetBar.ItemPanel();
            cmbTargetToDownload = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            btnSystemProgramDetail = new DevComponents.DotNetBar.ButtonX();
            cmbSystemPrograms = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            btnOperandDataSettings = new DevComponents.DotNetBar.ButtonX();
            btnCommentDnlSettings = new DevComponents.DotNetBar.ButtonX();
            lblProgramsize = new DevComponents.DotNetBar.LabelX();
            lblprogramsizeValue = new DevComponents.DotNetBar.LabelX();
            lblProgramSizeBytes = new DevComponents.DotNetBar.LabelX();
            lblCommentSize = new DevComponents.DotNetBar.LabelX();
            lblCommentSizeValue = new DevComponents.DotNetBar.LabelX();
            lblCommentSizeBytes = new DevComponents.DotNetBar.LabelX();
            lblTotal = new DevComponents.DotNetBar.LabelX();
            lblTotalValue = new DevComponents.DotNetBar.LabelX();
            lblTotalBytes = new DevComponents.DotNetBar.LabelX();
            lblCustomHTMLBytes = new DevComponents.DotNetBar.LabelX();
            lblCustomHTMLSize = new DevComponents.DotNetBar.LabelX();
            lblTotalCustomHTMLSize = new DevComponents.DotNetBar.LabelX();
            lblTransferMode = new DevComponents.DotNetBar.LabelItem();
            TransferMode_ItemContainer = new DevComponents.DotNetBar.ItemContainer();
            rbtnBinary = new DevComponents.DotNetBar.CheckBoxItem();
            rbtnAscii = new DevComponents.DotNetBar.CheckBoxItem();
            lblDownloadOptions = new DevComponents.DotNetBar.LabelItem();
            itemContainer1 = new DevComponents.DotNetBar.ItemContainer();
            cbxAutoStart = new DevComponents.DotNetBar.CheckBoxItem();
            cbxKeepOputDuringDownload = new DevComponents.DotNetBar.CheckBoxItem();
            cbxSuspendIO = new DevComponents.DotNetBar.CheckBoxItem();
            cbxOperandClear = new DevComponents.DotNetBar.CheckBoxItem();
            chkSynchronizePlcClock = new DevComponents.DotNetBar.CheckBoxItem();
            OperandDataFileTransfer_ItemContainer = new DevComponents.DotNetBar.ItemContainer();
            cbxOperandDataFileTransfer = new DevComponents.DotNetBar.CheckBoxItem();
            chkWriteTemperatureModuleParams = new DevComponents.DotNetBar.CheckBoxItem();
            controlContainerItem5 = new DevComponents.DotNetBar.ControlContainerItem();
            DownloadwithComments_ItemContainer = new DevComponents.DotNetBar.ItemContainer();
            cbxDownloadwithComments = new DevComponents.DotNetBar.CheckBoxItem();
            downloadUserWebPageItemContainer = new DevComponents.DotNetBar.ItemContainer();
            chkDownloadUserWebPage = new DevComponents.DotNetBar.CheckBoxItem();
            controlContainerItem4 = new DevComponents.DotNetBar.ControlContainerItem();
            DownloadSystemProg_ItemContainer = new DevComponents.DotNetBar.ItemContainer();
            cbxDownloadSystemProgram = new DevComponents.DotNetBar.CheckBoxItem();
            controlContainerItem3 = new DevComponents.DotNetBar.ControlContainerItem();
            controlContainer_targetToDownload = new DevComponents.DotNetBar.ControlContainerItem();
            controlContainerItem7 = new DevComponents.DotNetBar.ControlContainerItem();
            chkDownloadUserProgram = new DevComponents.DotNetBar.CheckBoxItem();
            itemContainerItemsToDownload = new DevComponents.DotNetBar.ItemContainer();
            downloadUserProgramItemContainer = new DevComponents.DotNetBar.ItemContainer();
            lblItemsToDownload = new DevComponents.DotNetBar.LabelItem();
            lblProgramInformation = new DevComponents.DotNetBar.LabelItem();
            ProgramSize_ItemContainer = new DevComponents.DotNetBar.ItemContainer();
            controlContainerItem9 = new DevComponents.DotNetBar.ControlContainerItem();
            controlContainerItem8 = new DevComponents.DotNetBar.ControlContainerItem();
            controlContainerItem2 = new DevComponents.DotNetBar.ControlContainerItem();
            CommentSize_ItemContainer = new DevComponents.DotNetBar.ItemContainer();
            controlContainerItem12 = new DevComponents.DotNetBar.ControlContainerItem();
            controlContainerItem11 = new DevComponents.DotNetBar.ControlContainerItem();
            controlContainerItem10 = new DevComponents.DotNetBar.ControlContainerItem();
            Total_ItemContainer = new DevComponents.DotNetBar.ItemContainer();
            customHTMLSize_ItemContainer = new DevComponents.DotNetBar.ItemContainer();
            controlContainerItem15 = new DevComponents.DotNetBar.ControlContainerItem();
            controlContainerItem14 = new DevComponents.DotNetBar.ControlContainerItem();
            controlContainerItem1 = new DevComponents.DotNetBar.ControlContainerItem();
            controlContainerItem16 = new DevComponents.DotNetBar.ControlContainerItem();
            controlContainerItem17 = new DevComponents.DotNetBar.ControlContainerItem();
            controlContainerItem18 = new DevComponents.DotNetBar.ControlContainerItem();
            Dummy1 = new DevComponents.DotNetBar.LabelItem();
            pbDownloadProgress = new DevComponents.DotNetBar.ProgressBarItem();
            controlContainerItem19 = new DevComponents.DotNetBar.ControlContainerItem();
            labelX1 = new DevComponents.DotNetBar.LabelX();
            labelX2 = new DevComponents.DotNetBar.LabelX();
            comboBoxItem1 = new DevComponents.DotNetBar.ComboBoxItem();
            controlContainerItem6 = new DevComponents.DotNetBar.ControlContainerItem();
            progressBarX1 = new DevComponents.DotNetBar.Controls.ProgressBarX();
            btnOk = new DevComponents.DotNetBar.ButtonX();
            btnCancel = new DevComponents.DotNetBar.ButtonX();
            btnCommSettings = new DevComponents.DotNetBar.ButtonX();
            pnlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlMain
            // 
            this.pnlMain.BackgroundStyle.BackColor = System.Drawing.Color.White;
            this.pnlMain.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.pnlMain.BackgroundStyle.BorderBottomWidth = 1;
            this.pnlMain.BackgroundStyle.BorderColor = System.Drawing.Color.FromArgb(((int) (((byte) (127)))), ((int) (((byte) (157)))), ((int) (((byte) (185)))));
            this.pnlMain.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.pnlMain.BackgroundStyle.BorderLeftWidth = 1;
            this.pnlMain.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.pnlMain.BackgroundStyle.BorderRightWidth = 1;
            this.pnlMain.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.pnlMain.BackgroundStyle.BorderTopWidth = 1;
            this.pnlMain.BackgroundStyle.PaddingBottom = 1;
            this.pnlMain.BackgroundStyle.PaddingLeft = 1;
            this.pnlMain.BackgroundStyle.PaddingRight = 1;
            this.pnlMain.BackgroundStyle.PaddingTop = 1;
            this.pnlMain.Controls.Add(this.btnOperandDataSettings);
            this.pnlMain.Controls.Add(this.btnCommentDnlSettings);
            this.pnlMain.Controls.Add(this.cmbSystemPrograms);
            this.pnlMain.Controls.Add(this.cmbTargetToDownload);
            this.pnlMain.Controls.Add(this.btnSystemProgramDetail);
            this.pnlMain.Controls.Add(this.lblProgramsize);
            this.pnlMain.Controls.Add(this.lblprogramsizeValue);
            this.pnlMain.Controls.Add(this.lblProgramSizeBytes);
            this.pnlMain.Controls.Add(this.lblCommentSize);
            this.pnlMain.Controls.Add(this.lblCommentSizeValue);
            this.pnlMain.Controls.Add(this.lblCommentSizeBytes);
            this.pnlMain.Controls.Add(this.lblTotal);
            this.pnlMain.Controls.Add(this.lblTotalValue);
            this.pnlMain.Controls.Add(this.lblTotalBytes);
            this.pnlMain.Controls.Add(this.lblCustomHTMLSize);
            this.pnlMain.Controls.Add(this.lblTotalCustomHTMLSize);
            this.pnlMain.Controls.Add(this.lblCustomHTMLBytes);
            this.pnlMain.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.pnlMain.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.lblTransferMode,
            this.TransferMode_ItemContainer,
            this.lblDownloadOptions,
            this.itemContainer1,
            this.lblItemsToDownload,
            this.itemContainerItemsToDownload,
            this.lblProgramInformation,
            this.ProgramSize_ItemContainer,
            this.CommentSize_ItemContainer,
            this.Total_ItemContainer,
            this.customHTMLSize_ItemContainer,
            this.Dummy1,
            this.pbDownloadProgress});
            this.pnlMain.ItemSpacing = 4;
            this.pnlMain.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.pnlMain.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            this.pnlMain.Location = new System.Drawing.Point(6, 6);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(490, 510);
            this.pnlMain.TabIndex = 7;
            // 
            // cmbTargetToDownload
            // 
            this.cmbTargetToDownload.DisplayMember = "Text";
            this.cmbTargetToDownload.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbTargetToDownload.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTargetToDownload.FormattingEnabled = true;
            this.cmbTargetToDownload.ItemHeight = 15;
            this.cmbTargetToDownload.Location = new System.Drawing.Point(235, 312);
            this.cmbTargetToDownload.Name = "cmbTargetToDownload";
            this.cmbTargetToDownload.Size = new System.Drawing.Size(225, 21);
            this.cmbTargetToDownload.TabIndex = 13;
            this.cmbTargetToDownload.SelectedIndexChanged += new System.EventHandler(this.cmbTargetToDownload_SelectedIndexChanged);
            // 
            // controlContainer_targetToDownload
            // 
            this.controlContainer_targetToDownload.AllowItemResize = false;
            this.controlContainer_targetToDownload.Control = this.cmbTargetToDownload;
            this.controlContainer_targetToDownload.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainer_targetToDownload.Name = "controlContainer_targetToDownload";
            // 
            // btnSystemProgramDetail
            // 
            this.btnSystemProgramDetail.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSystemProgramDetail.AutoSize = true;
            this.btnSystemProgramDetail.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnSystemProgramDetail.Location = new System.Drawing.Point(296, 218);
            this.btnSystemProgramDetail.Name = "btnSystemProgramDetail";
            this.btnSystemProgramDetail.Size = new System.Drawing.Size(55, 22);
            this.btnSystemProgramDetail.TabIndex = 8;
            this.btnSystemProgramDetail.Tag = "TXT=DETAIL_2;";
            this.btnSystemProgramDetail.Text = "D&etail";
            this.btnSystemProgramDetail.Click += new System.EventHandler(this.btnSystemProgramDetail_Click);
            // 
            // btnOperandDataSettings
            // 
            this.btnOperandDataSettings.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOperandDataSettings.AutoSize = true;
            this.btnOperandDataSettings.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnOperandDataSettings.Enabled = false;
            this.btnOperandDataSettings.Location = new System.Drawing.Point(265, 159);
            this.btnOperandDataSettings.Name = "btnOperandDataSettings";
            this.btnOperandDataSettings.Size = new System.Drawing.Size(80, 22);
            this.btnOperandDataSettings.TabIndex = 2;
            this.btnOperandDataSettings.Tag = "TXT=SETTING_1;";
            this.btnOperandDataSettings.Text = "&Setting";
            this.btnOperandDataSettings.Click += new System.EventHandler(this.btnOperandDataSettings_Click);
            // 
            // btnCommentDnlSettings
            // 
            this.btnCommentDnlSettings.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCommentDnlSettings.AutoSize = true;
            this.btnCommentDnlSettings.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnCommentDnlSettings.Location = new System.Drawing.Point(154, 185);
            this.btnCommentDnlSettings.Name = "btnCommentDnlSettings";
            this.btnCommentDnlSettings.Size = new System.Drawing.Size(80, 22);
            this.btnCommentDnlSettings.TabIndex = 3;
            this.btnCommentDnlSettings.Tag = "TXT=SETTING_2;";
            this.btnCommentDnlSettings.Text = "S&etting";
            this.btnCommentDnlSettings.Click += new System.EventHandler(this.btnCommentDnlSettings_Click);
            // 
            // cmbSystemPrograms
            // 
            this.cmbSystemPrograms.DisplayMember = "Text";
            this.cmbSystemPrograms.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbSystemPrograms.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSystemPrograms.FormattingEnabled = true;
            this.cmbSystemPrograms.ItemHeight = 15;
            this.cmbSystemPrograms.Location = new System.Drawing.Point(171, 219);
            this.cmbSystemPrograms.Name = "cmbSystemPrograms";
            this.cmbSystemPrograms.Size = new System.Drawing.Size(27, 21);
            this.cmbSystemPrograms.TabIndex = 8;
            this.cmbSystemPrograms.SelectedIndexChanged += new System.EventHandler(this.cmbSystemPrograms_SelectedIndexChanged);
            // 
            // lblProgramsize
            // 
            this.lblProgramsize.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.lblProgramsize.Location = new System.Drawing.Point(4, 236);
            this.lblProgramsize.Name = "lblProgramsize";
            this.lblProgramsize.Size = new System.Drawing.Size(205, 17);
            this.lblProgramsize.TabIndex = 8;
            this.lblProgramsize.Tag = "TXT=PROGRAM_SIZE_0;";
            this.lblProgramsize.Text = "Program Size:";
            // 
            // lblprogramsizeValue
            // 
            this.lblprogramsizeValue.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.lblprogramsizeValue.Location = new System.Drawing.Point(139, 235);
            this.lblprogramsizeValue.Name = "lblprogramsizeValue";
            this.lblprogramsizeValue.Size = new System.Drawing.Size(50, 18);
            this.lblprogramsizeValue.TabIndex = 8;
            this.lblprogramsizeValue.Text = "000";
            // 
            // lblProgramSizeBytes
            // 
            this.lblProgramSizeBytes.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.lblProgramSizeBytes.Location = new System.Drawing.Point(184, 236);
            this.lblProgramSizeBytes.Name = "lblProgramSizeBytes";
            this.lblProgramSizeBytes.Size = new System.Drawing.Size(180, 17);
            this.lblProgramSizeBytes.TabIndex = 9;
            this.lblProgramSizeBytes.Tag = "TXT=IDS_BYTES;";
            this.lblProgramSizeBytes.Text = "bytes";
            // 
            // lblCommentSize
            // 
            this.lblCommentSize.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.lblCommentSize.Location = new System.Drawing.Point(4, 260);
            this.lblCommentSize.Name = "lblCommentSize";
            this.lblCommentSize.Size = new System.Drawing.Size(205, 17);
            this.lblCommentSize.TabIndex = 12;
            this.lblCommentSize.Tag = "TXT=COMMENT_SIZE_0;";
            this.lblCommentSize.Text = "Comment Size:";
            // 
            // lblCommentSizeValue
            // 
            this.lblCommentSizeValue.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.lblCommentSizeValue.Location = new System.Drawing.Point(139, 259);
            this.lblCommentSizeValue.Name = "lblCommentSizeValue";
            this.lblCommentSizeValue.Size = new System.Drawing.Size(50, 20);
            this.lblCommentSizeValue.TabIndex = 10;
            this.lblCommentSizeValue.Text = "000";
            // 
            // lblCommentSizeBytes
            // 
            this.lblCommentSizeBytes.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.lblCommentSizeBytes.Location = new System.Drawing.Point(184, 260);
            this.lblCommentSizeBytes.Name = "lblCommentSizeBytes";
            this.lblCommentSizeBytes.Size = new System.Drawing.Size(180, 17);
            this.lblCommentSizeBytes.TabIndex = 11;
            this.lblCommentSizeBytes.Tag = "TXT=IDS_BYTES;";
            this.lblCommentSizeBytes.Text = "bytes";
            // 
            // lblTotal
            // 
            this.lblTotal.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.lblTotal.Location = new System.Drawing.Point(4, 286);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Size = new System.Drawing.Size(205, 17);
            this.lblTotal.TabIndex = 12;
            this.lblTotal.Tag = "TXT=TOTAL_0;";
            this.lblTotal.Text = "Total:";
            // 
            // lblTotalValue
            // 
            this.lblTotalValue.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.lblTotalValue.Location = new System.Drawing.Point(139, 286);
            this.lblTotalValue.Name = "lblTotalValue";
            this.lblTotalValue.Size = new System.Drawing.Size(50, 17);
            this.lblTotalValue.TabIndex = 10;
            this.lblTotalValue.Text = "000";
            // 
            // lblTotalBytes
            // 
            this.lblTotalBytes.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.lblTotalBytes.Location = new System.Drawing.Point(184, 286);
            this.lblTotalBytes.Name = "lblTotalBytes";
            this.lblTotalBytes.Size = new System.Drawing.Size(81, 17);
            this.lblTotalBytes.TabIndex = 11;
            this.lblTotalBytes.Tag = "TXT=IDS_BYTES;";
            this.lblTotalBytes.Text = "bytes";

            // 
            // lblCustomHTMLSize
            // 
            this.lblCustomHTMLSize.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.lblCustomHTMLSize.Location = new System.Drawing.Point(4, 286);
            this.lblCustomHTMLSize.Name = "lblCustomHTMLSize";
            this.lblCustomHTMLSize.Size = new System.Drawing.Size(205, 17);
            this.lblCustomHTMLSize.TabIndex = 12;
            this.lblCustomHTMLSize.Tag = "TXT=CUSTOM_HTML_SIZE;";
            this.lblCustomHTMLSize.Text = "Custom HTML Size:";
            this.lblCustomHTMLSize.Visible = false;
            // 
            // lblCustomHTMLBytes
            // 
            this.lblCustomHTMLBytes.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.lblCustomHTMLBytes.Location = new System.Drawing.Point(184, 286);
            this.lblCustomHTMLBytes.Name = "lblCustomHTMLBytes";
            this.lblCustomHTMLBytes.Size = new System.Drawing.Size(180, 17);
            this.lblCustomHTMLBytes.TabIndex = 11;
            this.lblCustomHTMLBytes.Tag = "TXT=CUSTOM_HTML_SIZE_IN_BYTES;";
            this.lblCustomHTMLBytes.Text = "bytes(Max: 1,048,576 bytes)";
            this.lblCustomHTMLBytes.Visible = false;
            this.lblCustomHTMLBytes.AutoSize = true;
            // 
            // lblTotalCustomHTMLSize
            // 
            this.lblTotalCustomHTMLSize.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.lblTotalCustomHTMLSize.Location = new System.Drawing.Point(108,286);
            this.lblTotalCustomHTMLSize.Name = "lblTotalCustomHTMLSize";
            this.lblTotalCustomHTMLSize.Size = new System.Drawing.Size(50, 17);
            this.lblTotalCustomHTMLSize.TabIndex = 10;
            this.lblTotalCustomHTMLSize.Text = "000";
            this.lblTotalCustomHTMLSize.Visible = false;
            // 
            // lblTransferMode
            // 
            this.lblTransferMode.BackColor = System.Drawing.Color.FromArgb(((int) (((byte) (235)))), ((int) (((byte) (235)))), ((int) (((byte) (235)))));
            this.lblTransferMode.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.lblTransferMode.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.lblTransferMode.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.lblTransferMode.Name = "lblTransferMode";
            this.lblTransferMode.PaddingBottom = 1;
            this.lblTransferMode.PaddingLeft = 1;
            this.lblTransferMode.PaddingRight = 1;
            this.lblTransferMode.PaddingTop = 1;
            this.lblTransferMode.SingleLineColor = System.Drawing.Color.FromArgb(((int) (((byte) (197)))), ((int) (((byte) (197)))), ((int) (((byte) (197)))));
            this.lblTransferMode.Tag = "TXT=TRANSFER_MODE_0;";
            this.lblTransferMode.Text = "Transfer Mode";
            // 
            // TransferMode_ItemContainer
            // 
            this.TransferMode_ItemContainer.ItemSpacing = 15;
            this.TransferMode_ItemContainer.Name = "TransferMode_ItemContainer";
            this.TransferMode_ItemContainer.ResizeItemsToFit = false;
            this.TransferMode_ItemContainer.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.rbtnBinary,
            this.rbtnAscii});
            // 
            // rbtnBinary
            // 
            this.rbtnBinary.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rbtnBinary.Checked = true;
            this.rbtnBinary.CheckState = CheckState.Checked;
            this.rbtnBinary.Name = "rbtnBinary";
            this.rbtnBinary.Tag = "TXT=BINARY_0;";
            this.rbtnBinary.Text = "&Binary";
            this.rbtnBinary.CheckedChanged += new CheckBoxChangeEventHandler(rbtnBinary_CheckedChanged);
            // 
            // rbtnAscii
            // 
            this.rbtnAscii.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rbtnAscii.Name = "rbtnAscii";
            this.rbtnAscii.Tag = "TXT=ASCII_0;";
            this.rbtnAscii.Text = "&ASCII";
            this.rbtnAscii.CheckedChanged += new CheckBoxChangeEventHandler(rbtnAscii_CheckedChanged);
            // 
            // lblDownloadOptions
            // 
            this.lblDownloadOptions.BackColor = System.Drawing.Color.FromArgb(((int) (((byte) (235)))), ((int) (((byte) (235)))), ((int) (((byte) (235)))));
            this.lblDownloadOptions.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.lblDownloadOptions.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.lblDownloadOptions.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.lblDownloadOptions.Name = "lblDownloadOptions";
            this.lblDownloadOptions.PaddingBottom = 1;
            this.lblDownloadOptions.PaddingLeft = 1;
            this.lblDownloadOptions.PaddingRight = 1;
            this.lblDownloadOptions.PaddingTop = 1;
            this.lblDownloadOptions.SingleLineColor = System.Drawing.Color.FromArgb(((int) (((byte) (197)))), ((int) (((byte) (197)))), ((int) (((byte) (197)))));
            this.lblDownloadOptions.Tag = "TXT=DOWNLOAD_OPTIONS_0;";
            this.lblDownloadOptions.Text = "Download Options";
            // 
            // itemContainer1
            // 
            this.itemContainer1.ItemSpacing = 2;
            this.itemContainer1.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer1.Name = "itemContainer1";
            this.itemContainer1.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.cbxAutoStart,
            this.cbxKeepOputDuringDownload,
            this.cbxSuspendIO,
            this.cbxOperandClear,
            this.chkWriteTemperatureModuleParams,
            this.chkSynchronizePlcClock,
            this.OperandDataFileTransfer_ItemContainer});
            // 
            // itemContainerItemsToDownload
            // 
            this.itemContainerItemsToDownload.ItemSpacing = 2;
            this.itemContainerItemsToDownload.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainerItemsToDownload.Name = "itemContainerItemsToDownload";
            this.itemContainerItemsToDownload.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
                                                                                                downloadUserProgramItemContainer,
                                                                                                this.DownloadwithComments_ItemContainer,
                                                                                                downloadUserWebPageItemContainer,
            this.DownloadSystemProg_ItemContainer});
            // 
            // cbxAutoStart
            // 
            this.cbxAutoStart.Name = "cbxAutoStart";
            this.cbxAutoStart.Stretch = true;
            this.cbxAutoStart.Tag = "TXT=AUTOMATIC_START_AFTER_DOWNLOAD_0;";
            this.cbxAutoStart.Text = "A&utomatic start after download";
            this.cbxAutoStart.CheckedChanged += new CheckBoxChangeEventHandler(cbxAutoStart_CheckedChanged);
            // 
            // cbxKeepOputDuringDownload
            // 
            this.cbxKeepOputDuringDownload.Name = "cbxKeepOputDuringDownload";
            this.cbxKeepOputDuringDownload.Tag = "TXT=KEEP_OUTPUT_DURING_DOWNLOAD_0;";
            this.cbxKeepOputDuringDownload.Text = "&Keep output during download";
            this.cbxKeepOputDuringDownload.CheckedChanged += new CheckBoxChangeEventHandler(cbxKeepOputDuringDownload_CheckedChanged);
            // 
            // cbxSuspendIO
            // 
            this.cbxSuspendIO.Name = "cbxSuspendIO";
            this.cbxSuspendIO.Stretch = true;
            this.cbxSuspendIO.Tag = "TXT=SUSPEND_I/O_FORCE_0;";
            this.cbxSuspendIO.Text = "Suspend I/&O force before download";
            this.cbxSuspendIO.CheckedChanged += new CheckBoxChangeEventHandler(cbxSuspendIO_CheckedChanged);
            // 
            // cbxOperandClear
            // 
            this.cbxOperandClear.Name = "cbxOperandClear";
            this.cbxOperandClear.Stretch = true;
            this.cbxOperandClear.Tag = "TXT=AUTOMATIC_OPERAND_CLEAR_0;";
            this.cbxOperandClear.Text = "Automatic de&vice clear after download";
            this.cbxOperandClear.CheckedChanged += new CheckBoxChangeEventHandler(cbxOperandClear_CheckedChanged);
            // 
            // chkWriteTemperatureModuleParams
            // 
            this.chkWriteTemperatureModuleParams.Name = "chkWriteTemperatureModuleParams";
            this.chkWriteTemperatureModuleParams.Stretch = true;
            this.chkWriteTemperatureModuleParams.Tag = "TXT=AUTOMATIC_WRITE_TEMPERATURE_MODULE_0;";
            this.chkWriteTemperatureModuleParams.Text = "Write &Temperature Control Module parameters after download";
            this.chkWriteTemperatureModuleParams.CheckedChanged += new CheckBoxChangeEventHandler(chkWriteTemperatureModuleParams_CheckedChanged);
            // 
            // OperandDataFileTransfer_ItemContainer
            // 
            this.OperandDataFileTransfer_ItemContainer.Name = "OperandDataFileTransfer_ItemContainer";
            this.OperandDataFileTransfer_ItemContainer.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.cbxOperandDataFileTransfer,
            this.controlContainerItem5});
            // 
            // cbxOperandDataFileTransfer
            // 
            this.cbxOperandDataFileTransfer.Name = "cbxOperandDataFileTransfer";
            this.cbxOperandDataFileTransfer.Tag = "TXT=AUTOMATIC_OPERAND_DATA_0;";
            this.cbxOperandDataFileTransfer.Text = "&Write data to devices in the PLC after download";
            this.cbxOperandDataFileTransfer.CheckedChanged += new CheckBoxChangeEventHandler(cbxOperandDataFileTransfer_CheckedChanged);
            // 
            // controlContainerItem5
            // 
            this.controlContainerItem5.AllowItemResize = false;
            this.controlContainerItem5.Control = this.btnOperandDataSettings;
            this.controlContainerItem5.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem5.Name = "controlContainerItem5";


            // 
            // DownloadwithComments_ItemContainer
            // 
            this.DownloadwithComments_ItemContainer.Name = "DownloadwithComments_ItemContainer";
            this.DownloadwithComments_ItemContainer.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.cbxDownloadwithComments,
            this.controlContainerItem4});
            // 
            // cbxDownloadwithComments
            // 
            this.cbxDownloadwithComments.Name = "cbxDownloadwithComments";
            this.cbxDownloadwithComments.Tag = "TXT=DOWNLOAD_WITH_COMMENT_DATA_0;";
            this.cbxDownloadwithComments.Text = "&Download comment data";
            this.cbxDownloadwithComments.CheckedChanged += new CheckBoxChangeEventHandler(cbxDownloadwithComments_CheckedChanged);
            // 
            // controlContainerItem4
            // 
            this.controlContainerItem4.AllowItemResize = false;
            this.controlContainerItem4.Control = this.btnCommentDnlSettings;
            this.controlContainerItem4.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem4.Name = "controlContainerItem4";


            // 
            // downloadUserWebPageItemContainer
            // 
            this.downloadUserWebPageItemContainer.Name = "downloadUserWebPageItemContainer";
            this.downloadUserWebPageItemContainer.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.chkDownloadUserWebPage,
            this.controlContainer_targetToDownload});
            this.downloadUserWebPageItemContainer.Visible = false;
            // 
            // chkDownloadUserWebPage
            // 
            this.chkDownloadUserWebPage.Name = "chkDownloadUserWebPage";
            this.chkDownloadUserWebPage.Tag = "TXT=DOWNLOAD_USER_WEB_PAGES;";
            this.chkDownloadUserWebPage.Text = "Download system and user web pages";
            this.chkDownloadUserWebPage.Checked = true;
            this.chkDownloadUserWebPage.CheckedChanged += new CheckBoxChangeEventHandler(chkDownloadUserWebPage_CheckedChanged);

            // 
            // DownloadSystemProg_ItemContainer
            // 
            this.DownloadSystemProg_ItemContainer.Name = "DownloadSystemProg_ItemContainer";
            this.DownloadSystemProg_ItemContainer.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.cbxDownloadSystemProgram,
            this.controlContainerItem3,
            this.controlContainerItem7});
            // 
            // chkSynchronizePlcClock
            // 
            this.chkSynchronizePlcClock.Checked = true;
            this.chkSynchronizePlcClock.CheckState = CheckState.Checked;
            this.chkSynchronizePlcClock.Name = "chkSynchronizePlcClock";
            this.chkSynchronizePlcClock.Stretch = true;
            this.chkSynchronizePlcClock.Tag = "TXT=SYNCHRONIZE_PLC_CLOCK_0;";
            this.chkSynchronizePlcClock.Text = "Synchronize P&LC clock with your computer clock after download";
            this.chkSynchronizePlcClock.CheckedChanged += new CheckBoxChangeEventHandler(chkSynchronizePlcClock_CheckedChanged);
            // 
            // cbxDownloadSystemProgram
            // 
            this.cbxDownloadSystemProgram.Name = "cbxDownloadSystemProgram";
            this.cbxDownloadSystemProgram.Tag = "TXT=DOWNLOAD_SYSTEM_PROGRAM;";
            this.cbxDownloadSystemProgram.Text = "Download &system program";
            this.cbxDownloadSystemProgram.CheckedChanged += new CheckBoxChangeEventHandler(cbxDownloadSystemProgram_CheckedChanged);
            // 
            // controlContainerItem3
            // 
            this.controlContainerItem3.AllowItemResize = false;
            this.controlContainerItem3.Control = this.cmbSystemPrograms;
            this.controlContainerItem3.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem3.Name = "controlContainerItem3";
            // 
            // controlContainerItem7
            // 
            this.controlContainerItem7.AllowItemResize = false;
            this.controlContainerItem7.Control = this.btnSystemProgramDetail;
            this.controlContainerItem7.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem7.Name = "controlContainerItem7";

            // 
            // downloadUserProgramItemContainer
            // 
            this.downloadUserProgramItemContainer.Name = "downloadUserProgramItemContainer";
            this.downloadUserProgramItemContainer.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.chkDownloadUserProgram,
                                                                                                        });
            this.downloadUserProgramItemContainer.Visible = true;
            // 
            // chkDownloadUserProgram
            // 
            this.chkDownloadUserProgram.Name = "chkDownloadUserProgram";
            this.chkDownloadUserProgram.Tag = "TXT=DOWNLOAD_USER_PROGRAM_0;";
            this.chkDownloadUserProgram.Text = "Download user program";
            this.chkDownloadUserProgram.Checked = true;
            this.chkDownloadUserProgram.CheckedChanged += new CheckBoxChangeEventHandler(chkDownloadUserProgram_CheckedChanged);

            // 
            // lblItemsToDownload
            // 
            this.lblItemsToDownload.BackColor = System.Drawing.Color.FromArgb(((int) (((byte) (235)))), ((int) (((byte) (235)))), ((int) (((byte) (235)))));
            this.lblItemsToDownload.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.lblItemsToDownload.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.lblItemsToDownload.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.lblItemsToDownload.Name = "lblItemsToDownload";
            this.lblItemsToDownload.PaddingBottom = 1;
            this.lblItemsToDownload.PaddingLeft = 1;
            this.lblItemsToDownload.PaddingRight = 1;
            this.lblItemsToDownload.PaddingTop = 1;
            this.lblItemsToDownload.SingleLineColor = System.Drawing.Color.FromArgb(((int) (((byte) (197)))), ((int) (((byte) (197)))), ((int) (((byte) (197)))));
            this.lblItemsToDownload.Tag = "TXT=ITEMS_TO_DOWNLOAD_0;";
            this.lblItemsToDownload.Text = "Items to Download";
            // 
            // lblProgramInformation
            // 
            this.lblProgramInformation.BackColor = System.Drawing.Color.FromArgb(((int) (((byte) (235)))), ((int) (((byte) (235)))), ((int) (((byte) (235)))));
            this.lblProgramInformation.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.lblProgramInformation.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.lblProgramInformation.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.lblProgramInformation.Name = "lblProgramInformation";
            this.lblProgramInformation.PaddingBottom = 1;
            this.lblProgramInformation.PaddingLeft = 1;
            this.lblProgramInformation.PaddingRight = 1;
            this.lblProgramInformation.PaddingTop = 1;
            this.lblProgramInformation.SingleLineColor = System.Drawing.Color.FromArgb(((int) (((byte) (197)))), ((int) (((byte) (197)))), ((int) (((byte) (197)))));
            this.lblProgramInformation.Tag = "TXT=PROGRAM_INFORMATION_0;";
            this.lblProgramInformation.Text = "Program Information";
            // 
            // ProgramSize_ItemContainer
            // 
            this.ProgramSize_ItemContainer.Name = "ProgramSize_ItemContainer";
            this.ProgramSize_ItemContainer.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.controlContainerItem9,
            this.controlContainerItem8,
            this.controlContainerItem2});
            this.ProgramSize_ItemContainer.ItemSpacing = 3;
            // 
            // controlContainerItem9
            // 
            this.controlContainerItem9.AllowItemResize = false;
            this.controlContainerItem9.Control = this.lblProgramsize;
            this.controlContainerItem9.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem9.Name = "controlContainerItem9";
            // 
            // controlContainerItem8
            // 
            this.controlContainerItem8.AllowItemResize = false;
            this.controlContainerItem8.Control = this.lblprogramsizeValue;
            this.controlContainerItem8.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem8.Name = "controlContainerItem8";
            // 
            // controlContainerItem2
            // 
            this.controlContainerItem2.AllowItemResize = false;
            this.controlContainerItem2.Control = this.lblProgramSizeBytes;
            this.controlContainerItem2.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem2.Name = "controlContainerItem2";
            // 
            // CommentSize_ItemContainer
            // 
            this.CommentSize_ItemContainer.Name = "CommentSize_ItemContainer";
            this.CommentSize_ItemContainer.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.controlContainerItem12,
            this.controlContainerItem11,
            this.controlContainerItem10});
            this.CommentSize_ItemContainer.ItemSpacing = 3;
            // 
            // controlContainerItem12
            // 
            this.controlContainerItem12.AllowItemResize = false;
            this.controlContainerItem12.Control = this.lblCommentSize;
            this.controlContainerItem12.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem12.Name = "controlContainerItem12";
            // 
            // controlContainerItem11
            // 
            this.controlContainerItem11.AllowItemResize = false;
            this.controlContainerItem11.Control = this.lblCommentSizeValue;
            this.controlContainerItem11.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem11.Name = "controlContainerItem11";
            // 
            // controlContainerItem10
            // 
            this.controlContainerItem10.AllowItemResize = false;
            this.controlContainerItem10.Control = this.lblCommentSizeBytes;
            this.controlContainerItem10.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem10.Name = "controlContainerItem10";
            // 
            // Total_ItemContainer
            // 
            this.Total_ItemContainer.Name = "Total_ItemContainer";
            this.Total_ItemContainer.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.controlContainerItem15,
            this.controlContainerItem14,
            this.controlContainerItem1});
            this.Total_ItemContainer.ItemSpacing = 3;
            // 
            // controlContainerItem15
            // 
            this.controlContainerItem15.AllowItemResize = false;
            this.controlContainerItem15.Control = this.lblTotal;
            this.controlContainerItem15.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem15.Name = "controlContainerItem15";
            // 
            // controlContainerItem14
            // 
            this.controlContainerItem14.AllowItemResize = false;
            this.controlContainerItem14.Control = this.lblTotalValue;
            this.controlContainerItem14.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem14.Name = "controlContainerItem14";
            // 
            // controlContainerItem1
            // 
            this.controlContainerItem1.AllowItemResize = false;
            this.controlContainerItem1.Control = this.lblTotalBytes;
            this.controlContainerItem1.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem1.Name = "controlContainerItem1";
            // 
            // customHTMLSize_ItemContainer
            // 
            this.customHTMLSize_ItemContainer.Name = "customHTMLSize_ItemContainer";
            this.customHTMLSize_ItemContainer.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.controlContainerItem16,
            this.controlContainerItem17,
            this.controlContainerItem18});
            this.customHTMLSize_ItemContainer.ItemSpacing = 3;
            // 
            // controlContainerItem16
            // 
            this.controlContainerItem16.AllowItemResize = false;
            this.controlContainerItem16.Control = this.lblCustomHTMLSize;
            this.controlContainerItem16.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem16.Name = "controlContainerItem16";
            // 
            // controlContainerItem17
            // 
            this.controlContainerItem17.AllowItemResize = false;
            this.controlContainerItem17.Control = this.lblTotalCustomHTMLSize;
            this.controlContainerItem17.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem17.Name = "controlContainerItem17";
            // 
            // controlContainerItem18
            // 
            this.controlContainerItem18.AllowItemResize = false;
            this.controlContainerItem18.Control = this.lblCustomHTMLBytes;
            this.controlContainerItem18.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem18.Name = "controlContainerItem18";
            // 
            // Dummy1
            // 
            this.Dummy1.Name = "Dummy1";
            this.Dummy1.Text = " ";
            // 
            // pbDownloadProgress
            // 
            this.pbDownloadProgress.ChunkGradientAngle = 0F;
            this.pbDownloadProgress.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.pbDownloadProgress.Name = "pbDownloadProgress";
            this.pbDownloadProgress.RecentlyUsed = false;
            // 
            // controlContainerItem19
            // 
            this.controlContainerItem19.AllowItemResize = false;
            this.controlContainerItem19.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem19.Name = "controlContainerItem19";
            // 
            // labelX1
            // 
            this.labelX1.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.labelX1.Location = new System.Drawing.Point(4, 221);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(82, 19);
            this.labelX1.TabIndex = 8;
            this.labelX1.Text = "labelX1";
            // 
            // labelX2
            // 
            this.labelX2.Location = new System.Drawing.Point(169, 310);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(81, 22);
            this.labelX2.TabIndex = 8;
            this.labelX2.Text = "labelX2";
            // 
            // comboBoxItem1
            // 
            this.comboBoxItem1.Caption = "comboBoxItem1";
            this.comboBoxItem1.DropDownHeight = 106;
            this.comboBoxItem1.ItemHeight = 14;
            this.comboBoxItem1.Name = "comboBoxItem1";
            // 
            // controlContainerItem6
            // 
            this.controlContainerItem6.AllowItemResize = false;
            this.controlContainerItem6.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem6.Name = "controlContainerItem6";
            // 
            // progressBarX1
            // 
            this.progressBarX1.Location = new System.Drawing.Point(0, 0);
            this.progressBarX1.Name = "progressBarX1";
            this.progressBarX1.Size = new System.Drawing.Size(374, 20);
            this.progressBarX1.TabIndex = 8;
            this.progressBarX1.Text = "progressBarX1";
            // 
            // btnOk
            // 
            this.btnOk.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOk.Anchor = AnchorStyles.Left;
            this.btnOk.Location = new System.Drawing.Point(330, 520);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(80, 24);
            this.btnOk.TabIndex = 0;
            this.btnOk.Tag = "TXT=OK_0;";
            this.btnOk.Text = "OK";
            this.btnOk.ThemeAware = true;
            this.btnOk.Click += new System.EventHandler(btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.Anchor = AnchorStyles.Left;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(417, 520);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 24);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Tag = "TXT=CANCEL_0;";
            this.btnCancel.Text = "Cancel";
            this.btnCancel.ThemeAware = true;
            this.btnCancel.Click += new System.EventHandler(btnCancel_Click);
            // 
            // btnCommSettings
            // 
            this.btnCommSettings.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCommSettings.Anchor = ((AnchorStyles.Left));                                
            this.btnCommSettings.Location = new System.Drawing.Point(5, 520);
            this.btnCommSettings.Name = "btnCommSettings";
            this.btnCommSettings.Size = new System.Drawing.Size(170, 24);
            this.btnCommSettings.TabIndex = 4;
            this.btnCommSettings.Tag = "TXT=COMMUNICATION_SETTINGS_2;";
            this.btnCommSettings.Text = "&Communication Settings";
            this.btnCommSettings.ThemeAware = true;
            this.btnCommSettings.Click += new System.EventHandler(btnCommSettings_Click);
            // 
            // DownloadDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(502, 550);
            this.Controls.Add(this.btnCommSettings);
            this.Controls.Add(btnCancel);
            this.Controls.Add(btnOk);
            this.Controls.Add(this.pnlMain);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.HelpButton = true;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DownloadDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "TXT=DOWNLOAD_0;";
            this.Text = "Download";
            HelpButtonClicked+= new CancelEventHandler(DownloadDialog_HelpButtonClicked);
            Activated += new EventHandler(DownloadDialog_Activated);
            FormClosing += new FormClosingEventHandler(DownloadDialog_FormClosing);
            KeyDown += new KeyEventHandler(DownloadDialog_KeyDown);
            Load += new EventHandler(DownloadDialog_Load);
            Shown += new EventHandler(DownloadDialog_Shown);
            pnlMain.ResumeLayout(false);
            pnlMain.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
