namespace WindLDR.DialogManager
{
    using DevComponents.DotNetBar.Controls;

    public partial class PrintSettingsDialog
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lstBoxInsertAutoTextFooter = new System.Windows.Forms.ListBox();
            this.lstBoxInsertAutoTextHeader = new System.Windows.Forms.ListBox();
            this.tbcPrint = new DevComponents.DotNetBar.TabControl();
            this.tabControlPanelCorssReferenceSettings = new DevComponents.DotNetBar.TabControlPanel();
            this.chkPrintLabelForEachItem = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.grpCRDataToPrint = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.rbtnLineAndSymbolOnly = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.rbtnAll = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.tbpCrossReferenceSettings = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanelPrintItems = new DevComponents.DotNetBar.TabControlPanel();
            this.grpItems = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.btnTagNameSettings = new DevComponents.DotNetBar.ButtonX();
            this.btnLadderSettings = new DevComponents.DotNetBar.ButtonX();
            this.chkExDataRegisterSettings = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkTagName = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkCrossReference = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkFunctionAreaSettings = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkLadder = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkCoverPage = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.tbpPrintItems = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanelHeaderAndFooterSettings = new DevComponents.DotNetBar.TabControlPanel();
            this.grpFooter = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.rbtnRightFooter = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.rbtnCenterFooter = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.rbtnLeftFooter = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.grpInsertAutoTextFooter = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.txtFooter = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.grpHeader = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.rbtnRightHeader = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.rbtnCenterHeader = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.rbtnLeftHeader = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.grpInsertAutoTextHeader = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.txtHeader = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.tbpHeaderAndFooterSettings = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanelCoverPageSettings = new DevComponents.DotNetBar.TabControlPanel();
            this.grpUserInfo = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.chkUFax = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkUPhone = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkUAddress = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkUName = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkUDepartment = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkUCompany = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.grpProgrammerInfo = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.chkPFax = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkPPhone = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkPAddress = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkPName = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkPDepartment = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkPCompany = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.grpLadderInfoCPS = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.chkVersion = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkCreatedOn = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkDeliveredOn = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkControlNo = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkTitle = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.tbpCoverPageSettings = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanelLadderInfoSettings = new DevComponents.DotNetBar.TabControlPanel();
            this.grpProgrammerInfoLIS = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.txtPName = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtPDepartment = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblPAddress = new DevComponents.DotNetBar.LabelX();
            this.txtPAddress = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblPFax = new DevComponents.DotNetBar.LabelX();
            this.lblPPhone = new DevComponents.DotNetBar.LabelX();
            this.lblPName = new DevComponents.DotNetBar.LabelX();
            this.lblPDepartment = new DevComponents.DotNetBar.LabelX();
            this.lblPCompany = new DevComponents.DotNetBar.LabelX();
            this.txtPFax = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtPPhone = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtPCompany = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.grpCommentLIS = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.txtComment = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.grpUserInfoLIS = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.txtUName = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtUDepartment = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblUAddress = new DevComponents.DotNetBar.LabelX();
            this.txtUAddress = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblUFax = new DevComponents.DotNetBar.LabelX();
            this.lblUPhone = new DevComponents.DotNetBar.LabelX();
            this.lblUName = new DevComponents.DotNetBar.LabelX();
            this.lblUDepartment = new DevComponents.DotNetBar.LabelX();
            this.lblUCompany = new DevComponents.DotNetBar.LabelX();
            this.txtUFax = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtUPhone = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtUCompany = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.grpLadderInfoLIS = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.dtpDeliveredOn = new DevComponents.Editors.DateTimeAdv.DateTimeInput();
            this.dtpCreatedOn = new DevComponents.Editors.DateTimeAdv.DateTimeInput();
            this.lblVersion = new DevComponents.DotNetBar.LabelX();
            this.lblControlNo = new DevComponents.DotNetBar.LabelX();
            this.lblDeliveredOn = new DevComponents.DotNetBar.LabelX();
            this.lblCreatedOn = new DevComponents.DotNetBar.LabelX();
            this.lblTitle = new DevComponents.DotNetBar.LabelX();
            this.txtVersion = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtControlNo = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtTitle = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.tbpLadderInfoSettings = new DevComponents.DotNetBar.TabItem(this.components);
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.btnOK = new DevComponents.DotNetBar.ButtonX();
            this.chkExpansionModuleSettings = new DevComponents.DotNetBar.Controls.CheckBoxX();
            ((System.ComponentModel.ISupportInitialize)(this.tbcPrint)).BeginInit();
            this.tbcPrint.SuspendLayout();
            this.tabControlPanelCorssReferenceSettings.SuspendLayout();
            this.grpCRDataToPrint.SuspendLayout();
            this.tabControlPanelPrintItems.SuspendLayout();
            this.grpItems.SuspendLayout();
            this.tabControlPanelHeaderAndFooterSettings.SuspendLayout();
            this.grpFooter.SuspendLayout();
            this.grpInsertAutoTextFooter.SuspendLayout();
            this.grpHeader.SuspendLayout();
            this.grpInsertAutoTextHeader.SuspendLayout();
            this.tabControlPanelCoverPageSettings.SuspendLayout();
            this.grpUserInfo.SuspendLayout();
            this.grpProgrammerInfo.SuspendLayout();
            this.grpLadderInfoCPS.SuspendLayout();
            this.tabControlPanelLadderInfoSettings.SuspendLayout();
            this.grpProgrammerInfoLIS.SuspendLayout();
            this.grpCommentLIS.SuspendLayout();
            this.grpUserInfoLIS.SuspendLayout();
            this.grpLadderInfoLIS.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtpDeliveredOn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpCreatedOn)).BeginInit();
            this.SuspendLayout();
            // 
            // lstBoxInsertAutoTextFooter
            // 
            this.lstBoxInsertAutoTextFooter.FormattingEnabled = true;
            this.lstBoxInsertAutoTextFooter.Location = new System.Drawing.Point(3, 3);
            this.lstBoxInsertAutoTextFooter.Name = "lstBoxInsertAutoTextFooter";
            this.lstBoxInsertAutoTextFooter.ScrollAlwaysVisible = true;
            this.lstBoxInsertAutoTextFooter.Size = new System.Drawing.Size(252, 69);
            this.lstBoxInsertAutoTextFooter.TabIndex = 0;
            this.lstBoxInsertAutoTextFooter.DoubleClick += new System.EventHandler(this.lstBoxInsertAutoTextHeaderFooter_DoubleClick);
            // 
            // lstBoxInsertAutoTextHeader
            // 
            this.lstBoxInsertAutoTextHeader.FormattingEnabled = true;
            this.lstBoxInsertAutoTextHeader.Location = new System.Drawing.Point(3, 3);
            this.lstBoxInsertAutoTextHeader.Name = "lstBoxInsertAutoTextHeader";
            this.lstBoxInsertAutoTextHeader.ScrollAlwaysVisible = true;
            this.lstBoxInsertAutoTextHeader.Size = new System.Drawing.Size(258, 69);
            this.lstBoxInsertAutoTextHeader.TabIndex = 0;
            this.lstBoxInsertAutoTextHeader.DoubleClick += new System.EventHandler(this.lstBoxInsertAutoTextHeaderFooter_DoubleClick);
            // 
            // tbcPrint
            // 
            this.tbcPrint.CanReorderTabs = true;
            this.tbcPrint.ColorScheme.TabBackground = System.Drawing.SystemColors.Control;
            this.tbcPrint.ColorScheme.TabBackground2 = System.Drawing.Color.Empty;
            this.tbcPrint.ColorScheme.TabItemBackground = System.Drawing.SystemColors.Control;
            this.tbcPrint.ColorScheme.TabItemBackground2 = System.Drawing.SystemColors.Control;
            this.tbcPrint.ColorScheme.TabItemHotBackgroundColorBlend.AddRange(new DevComponents.DotNetBar.BackgroundColorBlend[] {
            new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(255, 253, 235), 0F),
            new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(255, 236, 168), 0.45F),
            new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(255, 218, 89), 0.45F),
            new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(255, 230, 141), 1F)});
            this.tbcPrint.ColorScheme.TabItemSelectedBackground = System.Drawing.SystemColors.Control;
            this.tbcPrint.ColorScheme.TabItemSelectedBackground2 = System.Drawing.SystemColors.Control;
            this.tbcPrint.ColorScheme.TabPanelBackground = System.Drawing.SystemColors.Control;
            this.tbcPrint.ColorScheme.TabPanelBackground2 = System.Drawing.SystemColors.Control;
            this.tbcPrint.Controls.Add(this.tabControlPanelPrintItems);
            this.tbcPrint.Controls.Add(this.tabControlPanelCorssReferenceSettings);
            this.tbcPrint.Controls.Add(this.tabControlPanelHeaderAndFooterSettings);
            this.tbcPrint.Controls.Add(this.tabControlPanelCoverPageSettings);
            this.tbcPrint.Controls.Add(this.tabControlPanelLadderInfoSettings);
            this.tbcPrint.Location = new System.Drawing.Point(DEPARTMENT_USER_INFO, DEPARTMENT_USER_INFO);
            this.tbcPrint.Name = "tbcPrint";
            this.tbcPrint.SelectedTabFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.tbcPrint.SelectedTabIndex = 0;
            this.tbcPrint.Size = new System.Drawing.Size(613, 621);
            this.tbcPrint.Style = (DevComponents.DotNetBar.eTabStripStyle)FAX_PROGRAMMER_INFO;
            this.tbcPrint.TabIndex = 4;
            this.tbcPrint.TabLayoutType = DevComponents.DotNetBar.eTabLayoutType.FixedWithNavigationBox;
            this.tbcPrint.Tabs.Add(this.tbpPrintItems);
            this.tbcPrint.Tabs.Add(this.tbpLadderInfoSettings);
            this.tbcPrint.Tabs.Add(this.tbpCoverPageSettings);
            this.tbcPrint.Tabs.Add(this.tbpHeaderAndFooterSettings);
            this.tbcPrint.Tabs.Add(this.tbpCrossReferenceSettings);
            this.tbcPrint.Text = "tabControl1";
            this.tbcPrint.SelectedTabChanged += new DevComponents.DotNetBar.TabStrip.SelectedTabChangedEventHandler(this.tbcPrint_SelectedTabChanged);
            // 
            // tabControlPanelCorssReferenceSettings
            // 
            this.tabControlPanelCorssReferenceSettings.Controls.Add(this.chkPrintLabelForEachItem);
            this.tabControlPanelCorssReferenceSettings.Controls.Add(this.grpCRDataToPrint);
            this.tabControlPanelCorssReferenceSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanelCorssReferenceSettings.Location = new System.Drawing.Point(0, 24);
            this.tabControlPanelCorssReferenceSettings.Name = "tabControlPanelCorssReferenceSettings";
            this.tabControlPanelCorssReferenceSettings.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanelCorssReferenceSettings.Size = new System.Drawing.Size(613, 597);
            this.tabControlPanelCorssReferenceSettings.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
            this.tabControlPanelCorssReferenceSettings.Style.BackColor2.Color = System.Drawing.SystemColors.Control;
            this.tabControlPanelCorssReferenceSettings.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanelCorssReferenceSettings.Style.BorderColor.Color = System.Drawing.Color.FromArgb(146, 165, 199);
            this.tabControlPanelCorssReferenceSettings.Style.BorderSide = (DevComponents.DotNetBar.eBorderSide)COMPANY_USER_INFO;
            this.tabControlPanelCorssReferenceSettings.Style.GradientAngle = 90;
            this.tabControlPanelCorssReferenceSettings.TabIndex = 5;
            this.tabControlPanelCorssReferenceSettings.TabItem = this.tbpCrossReferenceSettings;
            // 
            // chkPrintLabelForEachItem
            // 
            this.chkPrintLabelForEachItem.AutoSize = true;
            this.chkPrintLabelForEachItem.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkPrintLabelForEachItem.Location = new System.Drawing.Point(62, 129);
            this.chkPrintLabelForEachItem.Name = "chkPrintLabelForEachItem";
            this.chkPrintLabelForEachItem.Size = new System.Drawing.Size(146, FILE_NAME);
            this.chkPrintLabelForEachItem.TabIndex = 3;
            this.chkPrintLabelForEachItem.Tag = "TXT=PRINT_LABEL_FOR_EACH_ITEM;";
            this.chkPrintLabelForEachItem.Text = "&Print label for each item";
            // 
            // grpCRDataToPrint
            // 
            this.grpCRDataToPrint.CanvasColor = System.Drawing.SystemColors.Control;
            this.grpCRDataToPrint.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.grpCRDataToPrint.Controls.Add(this.rbtnLineAndSymbolOnly);
            this.grpCRDataToPrint.Controls.Add(this.rbtnAll);
            this.grpCRDataToPrint.DrawTitleBox = false;
            this.grpCRDataToPrint.Location = new System.Drawing.Point(43, 20);
            this.grpCRDataToPrint.Name = "grpCRDataToPrint";
            this.grpCRDataToPrint.Size = new System.Drawing.Size(531, 92);
            this.grpCRDataToPrint.Style.BackColor = System.Drawing.SystemColors.Control;
            this.grpCRDataToPrint.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.grpCRDataToPrint.Style.BackColorGradientAngle = 90;
            this.grpCRDataToPrint.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpCRDataToPrint.Style.BorderBottomWidth = 1;
            this.grpCRDataToPrint.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.grpCRDataToPrint.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpCRDataToPrint.Style.BorderLeftWidth = 1;
            this.grpCRDataToPrint.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpCRDataToPrint.Style.BorderRightWidth = 1;
            this.grpCRDataToPrint.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpCRDataToPrint.Style.BorderTopWidth = 1;
            this.grpCRDataToPrint.Style.CornerDiameter = 4;
            this.grpCRDataToPrint.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.grpCRDataToPrint.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.grpCRDataToPrint.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.grpCRDataToPrint.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpCRDataToPrint.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpCRDataToPrint.TabIndex = 0;
            this.grpCRDataToPrint.Tag = "TXT=CR_DATA_TO_PRINT;";
            this.grpCRDataToPrint.Text = "Cross Reference Data to Print";
            // 
            // rbtnLineAndSymbolOnly
            // 
            this.rbtnLineAndSymbolOnly.AutoSize = true;
            this.rbtnLineAndSymbolOnly.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rbtnLineAndSymbolOnly.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rbtnLineAndSymbolOnly.Location = new System.Drawing.Point(16, 39);
            this.rbtnLineAndSymbolOnly.Name = "rbtnLineAndSymbolOnly";
            this.rbtnLineAndSymbolOnly.Size = new System.Drawing.Size(135, FILE_NAME);
            this.rbtnLineAndSymbolOnly.TabIndex = 1;
            this.rbtnLineAndSymbolOnly.Tag = "TXT=LINE_AND_SYMBOL_ONLY;";
            this.rbtnLineAndSymbolOnly.Text = "&Line and Symbol Only";
            // 
            // rbtnAll
            // 
            this.rbtnAll.AutoSize = true;
            this.rbtnAll.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rbtnAll.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rbtnAll.Location = new System.Drawing.Point(16, COMPANY_USER_INFO);
            this.rbtnAll.Name = "rbtnAll";
            this.rbtnAll.Size = new System.Drawing.Size(372, FILE_NAME);
            this.rbtnAll.TabIndex = 0;
            this.rbtnAll.Tag = "TXT=ALL_CR_DATA_PRINT;";
            this.rbtnAll.Text = "&All (Rung, Line, Symbol, Tag name, Data Type, Repeat, Commented)";
            // 
            // tbpCrossReferenceSettings
            // 
            this.tbpCrossReferenceSettings.AttachedControl = this.tabControlPanelCorssReferenceSettings;
            this.tbpCrossReferenceSettings.Name = "tbpCrossReferenceSettings";
            this.tbpCrossReferenceSettings.Text = "Cross Reference Settings";
            // 
            // tabControlPanelPrintItems
            // 
            this.tabControlPanelPrintItems.Controls.Add(this.grpItems);
            this.tabControlPanelPrintItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanelPrintItems.Location = new System.Drawing.Point(0, 24);
            this.tabControlPanelPrintItems.Name = "tabControlPanelPrintItems";
            this.tabControlPanelPrintItems.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanelPrintItems.Size = new System.Drawing.Size(613, 597);
            this.tabControlPanelPrintItems.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
            this.tabControlPanelPrintItems.Style.BackColor2.Color = System.Drawing.SystemColors.Control;
            this.tabControlPanelPrintItems.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanelPrintItems.Style.BorderColor.Color = System.Drawing.Color.FromArgb(146, 165, 199);
            this.tabControlPanelPrintItems.Style.BorderSide = (DevComponents.DotNetBar.eBorderSide)COMPANY_USER_INFO;
            this.tabControlPanelPrintItems.Style.GradientAngle = 90;
            this.tabControlPanelPrintItems.TabIndex = 1;
            this.tabControlPanelPrintItems.TabItem = this.tbpPrintItems;
            this.tabControlPanelPrintItems.Tag = "";
            // 
            // grpItems
            // 
            this.grpItems.AutoScroll = true;
            this.grpItems.CanvasColor = System.Drawing.SystemColors.Control;
            this.grpItems.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.grpItems.Controls.Add(this.chkExpansionModuleSettings);
            this.grpItems.Controls.Add(this.btnTagNameSettings);
            this.grpItems.Controls.Add(this.btnLadderSettings);
            this.grpItems.Controls.Add(this.chkExDataRegisterSettings);
            this.grpItems.Controls.Add(this.chkTagName);
            this.grpItems.Controls.Add(this.chkCrossReference);
            this.grpItems.Controls.Add(this.chkFunctionAreaSettings);
            this.grpItems.Controls.Add(this.chkLadder);
            this.grpItems.Controls.Add(this.chkCoverPage);
            this.grpItems.DrawTitleBox = false;
            this.grpItems.Location = new System.Drawing.Point(98, 4);
            this.grpItems.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.grpItems.Name = "grpItems";
            this.grpItems.Size = new System.Drawing.Size(326, 233);
            this.grpItems.Style.BackColor = System.Drawing.SystemColors.Control;
            this.grpItems.Style.BackColorGradientAngle = 90;
            this.grpItems.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpItems.Style.BorderBottomWidth = 1;
            this.grpItems.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.grpItems.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpItems.Style.BorderLeftWidth = 1;
            this.grpItems.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpItems.Style.BorderRightWidth = 1;
            this.grpItems.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpItems.Style.BorderTopWidth = 1;
            this.grpItems.Style.CornerDiameter = 4;
            this.grpItems.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.grpItems.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpItems.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.grpItems.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.grpItems.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpItems.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpItems.TabIndex = PAGE;
            this.grpItems.Tag = "TXT=PRINT_ITEM_GROUP;";
            this.grpItems.Text = "Items";
            // 
            // btnTagNameSettings
            // 
            this.btnTagNameSettings.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnTagNameSettings.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnTagNameSettings.Enabled = false;
            this.btnTagNameSettings.Location = new System.Drawing.Point(218, 119);
            this.btnTagNameSettings.Name = "btnTagNameSettings";
            this.btnTagNameSettings.Size = new System.Drawing.Size(80, 24);
            this.btnTagNameSettings.TabIndex = 6;
            this.btnTagNameSettings.Tag = "TXT=ITEM_SETTING_TAG;";
            this.btnTagNameSettings.Text = "S&ettings";
            this.btnTagNameSettings.ThemeAware = true;
            this.btnTagNameSettings.Click += new System.EventHandler(this.btnTagNameSettings_Click);
            // 
            // btnLadderSettings
            // 
            this.btnLadderSettings.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnLadderSettings.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnLadderSettings.Location = new System.Drawing.Point(218, 32);
            this.btnLadderSettings.Name = "btnLadderSettings";
            this.btnLadderSettings.Size = new System.Drawing.Size(80, 24);
            this.btnLadderSettings.TabIndex = 2;
            this.btnLadderSettings.Tag = "TXT=ITEM_SETTING_LADDER;";
            this.btnLadderSettings.Text = "&Settings";
            this.btnLadderSettings.ThemeAware = true;
            this.btnLadderSettings.Click += new System.EventHandler(this.btnLadderSettings_Click);
            // 
            // chkExDataRegisterSettings
            // 
            this.chkExDataRegisterSettings.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkExDataRegisterSettings.Location = new System.Drawing.Point(FILE_NAME, 149);
            this.chkExDataRegisterSettings.Name = "chkExDataRegisterSettings";
            this.chkExDataRegisterSettings.Size = new System.Drawing.Size(300, 23);
            this.chkExDataRegisterSettings.TabIndex = 7;
            this.chkExDataRegisterSettings.Tag = "TXT=ITEM_EXDR;";
            this.chkExDataRegisterSettings.Text = "E&x. Data Register Settings";
            // 
            // chkTagName
            // 
            this.chkTagName.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkTagName.Location = new System.Drawing.Point(FILE_NAME, 120);
            this.chkTagName.Name = "chkTagName";
            this.chkTagName.Size = new System.Drawing.Size(196, 23);
            this.chkTagName.TabIndex = 5;
            this.chkTagName.Tag = "TXT=ITEM_TAG;";
            this.chkTagName.Text = "Tag &Name";
            this.chkTagName.CheckedChanged += new System.EventHandler(this.chkTagName_CheckedChanged);
            // 
            // chkCrossReference
            // 
            this.chkCrossReference.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkCrossReference.Location = new System.Drawing.Point(FILE_NAME, 91);
            this.chkCrossReference.Name = "chkCrossReference";
            this.chkCrossReference.Size = new System.Drawing.Size(196, 23);
            this.chkCrossReference.TabIndex = 4;
            this.chkCrossReference.Tag = "TXT=CROSS_REFERENCE_1;";
            this.chkCrossReference.Text = "Cr&oss Reference";
            // 
            // chkFunctionAreaSettings
            // 
            this.chkFunctionAreaSettings.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkFunctionAreaSettings.Location = new System.Drawing.Point(FILE_NAME, 62);
            this.chkFunctionAreaSettings.Name = "chkFunctionAreaSettings";
            this.chkFunctionAreaSettings.Size = new System.Drawing.Size(196, 23);
            this.chkFunctionAreaSettings.TabIndex = 3;
            this.chkFunctionAreaSettings.Tag = "TXT=ITEM_FAS;";
            this.chkFunctionAreaSettings.Text = "&FunctionAreaSettings";
            // 
            // chkLadder
            // 
            this.chkLadder.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkLadder.Checked = true;
            this.chkLadder.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkLadder.CheckValue = "Y";
            this.chkLadder.Location = new System.Drawing.Point(FILE_NAME, 32);
            this.chkLadder.Name = "chkLadder";
            this.chkLadder.Size = new System.Drawing.Size(196, 23);
            this.chkLadder.TabIndex = 1;
            this.chkLadder.Tag = "TXT=ITEM_LADDER;";
            this.chkLadder.Text = "L&adder";
            this.chkLadder.CheckedChanged += new System.EventHandler(this.chkLadder_CheckedChanged);
            // 
            // chkCoverPage
            // 
            this.chkCoverPage.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkCoverPage.Location = new System.Drawing.Point(FILE_NAME, 3);
            this.chkCoverPage.Name = "chkCoverPage";
            this.chkCoverPage.Size = new System.Drawing.Size(196, 23);
            this.chkCoverPage.TabIndex = 0;
            this.chkCoverPage.Tag = "TXT=ITEM_COVER_PAGE;";
            this.chkCoverPage.Text = "&Cover Page";
            // 
            // tbpPrintItems
            // 
            this.tbpPrintItems.AttachedControl = this.tabControlPanelPrintItems;
            this.tbpPrintItems.Name = "tbpPrintItems";
            this.tbpPrintItems.Text = "Print Items";
            // 
            // tabControlPanelHeaderAndFooterSettings
            // 
            this.tabControlPanelHeaderAndFooterSettings.Controls.Add(this.grpFooter);
            this.tabControlPanelHeaderAndFooterSettings.Controls.Add(this.grpHeader);
            this.tabControlPanelHeaderAndFooterSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanelHeaderAndFooterSettings.Location = new System.Drawing.Point(0, 24);
            this.tabControlPanelHeaderAndFooterSettings.Name = "tabControlPanelHeaderAndFooterSettings";
            this.tabControlPanelHeaderAndFooterSettings.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanelHeaderAndFooterSettings.Size = new System.Drawing.Size(613, 597);
            this.tabControlPanelHeaderAndFooterSettings.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
            this.tabControlPanelHeaderAndFooterSettings.Style.BackColor2.Color = System.Drawing.SystemColors.Control;
            this.tabControlPanelHeaderAndFooterSettings.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanelHeaderAndFooterSettings.Style.BorderColor.Color = System.Drawing.Color.FromArgb(146, 165, 199);
            this.tabControlPanelHeaderAndFooterSettings.Style.BorderSide = (DevComponents.DotNetBar.eBorderSide)COMPANY_USER_INFO;
            this.tabControlPanelHeaderAndFooterSettings.Style.GradientAngle = 90;
            this.tabControlPanelHeaderAndFooterSettings.TabIndex = 4;
            this.tabControlPanelHeaderAndFooterSettings.TabItem = this.tbpHeaderAndFooterSettings;
            // 
            // grpFooter
            // 
            this.grpFooter.AutoScroll = true;
            this.grpFooter.CanvasColor = System.Drawing.SystemColors.Control;
            this.grpFooter.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.grpFooter.Controls.Add(this.rbtnRightFooter);
            this.grpFooter.Controls.Add(this.rbtnCenterFooter);
            this.grpFooter.Controls.Add(this.rbtnLeftFooter);
            this.grpFooter.Controls.Add(this.grpInsertAutoTextFooter);
            this.grpFooter.Controls.Add(this.txtFooter);
            this.grpFooter.DrawTitleBox = false;
            this.grpFooter.Location = new System.Drawing.Point(ADDRESS_USER_INFO, 202);
            this.grpFooter.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.grpFooter.Name = "grpFooter";
            this.grpFooter.Size = new System.Drawing.Size(587, 191);
            this.grpFooter.Style.BackColor = System.Drawing.SystemColors.Control;
            this.grpFooter.Style.BackColorGradientAngle = 90;
            this.grpFooter.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpFooter.Style.BorderBottomWidth = 1;
            this.grpFooter.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.grpFooter.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpFooter.Style.BorderLeftWidth = 1;
            this.grpFooter.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpFooter.Style.BorderRightWidth = 1;
            this.grpFooter.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpFooter.Style.BorderTopWidth = 1;
            this.grpFooter.Style.CornerDiameter = 4;
            this.grpFooter.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.grpFooter.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpFooter.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.grpFooter.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.grpFooter.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpFooter.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpFooter.TabIndex = 23;
            this.grpFooter.Tag = "TXT=PRINT_HEADERFOOTER_FOOTERGROUP;";
            this.grpFooter.Text = "Footer";
            // 
            // rbtnRightFooter
            // 
            this.rbtnRightFooter.AutoSize = true;
            this.rbtnRightFooter.BackColor = System.Drawing.Color.Transparent;
            this.rbtnRightFooter.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rbtnRightFooter.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rbtnRightFooter.Location = new System.Drawing.Point(185, 60);
            this.rbtnRightFooter.Name = "rbtnRightFooter";
            this.rbtnRightFooter.Size = new System.Drawing.Size(52, FILE_NAME);
            this.rbtnRightFooter.TabIndex = 3;
            this.rbtnRightFooter.Tag = "TXT=RIGHT;";
            this.rbtnRightFooter.Text = "Right";
            this.rbtnRightFooter.CheckedChanged += new System.EventHandler(this.rbtnFooter_CheckedChanged);
            // 
            // rbtnCenterFooter
            // 
            this.rbtnCenterFooter.AutoSize = true;
            this.rbtnCenterFooter.BackColor = System.Drawing.Color.Transparent;
            this.rbtnCenterFooter.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rbtnCenterFooter.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rbtnCenterFooter.Location = new System.Drawing.Point(110, 60);
            this.rbtnCenterFooter.Name = "rbtnCenterFooter";
            this.rbtnCenterFooter.Size = new System.Drawing.Size(59, FILE_NAME);
            this.rbtnCenterFooter.TabIndex = 2;
            this.rbtnCenterFooter.Tag = "TXT=CENTER;";
            this.rbtnCenterFooter.Text = "Center";
            this.rbtnCenterFooter.CheckedChanged += new System.EventHandler(this.rbtnFooter_CheckedChanged);
            // 
            // rbtnLeftFooter
            // 
            this.rbtnLeftFooter.AutoSize = true;
            this.rbtnLeftFooter.BackColor = System.Drawing.Color.Transparent;
            this.rbtnLeftFooter.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rbtnLeftFooter.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rbtnLeftFooter.Checked = true;
            this.rbtnLeftFooter.CheckState = System.Windows.Forms.CheckState.Checked;
            this.rbtnLeftFooter.CheckValue = "Y";
            this.rbtnLeftFooter.Location = new System.Drawing.Point(PHONE_USER_INFO, 60);
            this.rbtnLeftFooter.Name = "rbtnLeftFooter";
            this.rbtnLeftFooter.Size = new System.Drawing.Size(45, FILE_NAME);
            this.rbtnLeftFooter.TabIndex = 1;
            this.rbtnLeftFooter.Tag = "TXT=LEFT;";
            this.rbtnLeftFooter.Text = "Left";
            this.rbtnLeftFooter.CheckedChanged += new System.EventHandler(this.rbtnFooter_CheckedChanged);
            // 
            // grpInsertAutoTextFooter
            // 
            this.grpInsertAutoTextFooter.AutoScroll = true;
            this.grpInsertAutoTextFooter.CanvasColor = System.Drawing.SystemColors.Control;
            this.grpInsertAutoTextFooter.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.grpInsertAutoTextFooter.Controls.Add(this.lstBoxInsertAutoTextFooter);
            this.grpInsertAutoTextFooter.DrawTitleBox = false;
            this.grpInsertAutoTextFooter.Location = new System.Drawing.Point(285, 60);
            this.grpInsertAutoTextFooter.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.grpInsertAutoTextFooter.Name = "grpInsertAutoTextFooter";
            this.grpInsertAutoTextFooter.Size = new System.Drawing.Size(264, 103);
            this.grpInsertAutoTextFooter.Style.BackColor = System.Drawing.SystemColors.Control;
            this.grpInsertAutoTextFooter.Style.BackColorGradientAngle = 90;
            this.grpInsertAutoTextFooter.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpInsertAutoTextFooter.Style.BorderBottomWidth = 1;
            this.grpInsertAutoTextFooter.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.grpInsertAutoTextFooter.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpInsertAutoTextFooter.Style.BorderLeftWidth = 1;
            this.grpInsertAutoTextFooter.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpInsertAutoTextFooter.Style.BorderRightWidth = 1;
            this.grpInsertAutoTextFooter.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpInsertAutoTextFooter.Style.BorderTopWidth = 1;
            this.grpInsertAutoTextFooter.Style.CornerDiameter = 4;
            this.grpInsertAutoTextFooter.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.grpInsertAutoTextFooter.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpInsertAutoTextFooter.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.grpInsertAutoTextFooter.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.grpInsertAutoTextFooter.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpInsertAutoTextFooter.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpInsertAutoTextFooter.TabIndex = 23;
            this.grpInsertAutoTextFooter.Tag = "TXT=INSERT_AUTO_TEXT:;";
            this.grpInsertAutoTextFooter.Text = "Insert Auto Text";
            // 
            // txtFooter
            // 
            this.txtFooter.Border.Class = "TextBoxBorder";
            this.txtFooter.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtFooter.Location = new System.Drawing.Point(8, 3);
            this.txtFooter.Multiline = true;
            this.txtFooter.Name = "txtFooter";
            this.txtFooter.ScrollBars = System.Windows.Forms.ScrollBars.Horizontal;
            this.txtFooter.Size = new System.Drawing.Size(540, 48);
            this.txtFooter.TabIndex = 0;
            this.txtFooter.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBoxes_KeyDown);
            // 
            // grpHeader
            // 
            this.grpHeader.AutoScroll = true;
            this.grpHeader.CanvasColor = System.Drawing.SystemColors.Control;
            this.grpHeader.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.grpHeader.Controls.Add(this.rbtnRightHeader);
            this.grpHeader.Controls.Add(this.rbtnCenterHeader);
            this.grpHeader.Controls.Add(this.rbtnLeftHeader);
            this.grpHeader.Controls.Add(this.grpInsertAutoTextHeader);
            this.grpHeader.Controls.Add(this.txtHeader);
            this.grpHeader.DrawTitleBox = false;
            this.grpHeader.Location = new System.Drawing.Point(DEPARTMENT_USER_INFO, 4);
            this.grpHeader.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.grpHeader.Name = "grpHeader";
            this.grpHeader.Size = new System.Drawing.Size(589, 191);
            this.grpHeader.Style.BackColor = System.Drawing.SystemColors.Control;
            this.grpHeader.Style.BackColorGradientAngle = 90;
            this.grpHeader.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpHeader.Style.BorderBottomWidth = 1;
            this.grpHeader.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.grpHeader.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpHeader.Style.BorderLeftWidth = 1;
            this.grpHeader.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpHeader.Style.BorderRightWidth = 1;
            this.grpHeader.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpHeader.Style.BorderTopWidth = 1;
            this.grpHeader.Style.CornerDiameter = 4;
            this.grpHeader.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.grpHeader.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpHeader.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.grpHeader.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.grpHeader.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpHeader.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpHeader.TabIndex = 22;
            this.grpHeader.Tag = "TXT=PRINT_HEADERFOOTER_HEADERGROUP;";
            this.grpHeader.Text = "Header";
            // 
            // rbtnRightHeader
            // 
            this.rbtnRightHeader.AutoSize = true;
            this.rbtnRightHeader.BackColor = System.Drawing.Color.Transparent;
            this.rbtnRightHeader.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rbtnRightHeader.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rbtnRightHeader.Location = new System.Drawing.Point(185, 60);
            this.rbtnRightHeader.Name = "rbtnRightHeader";
            this.rbtnRightHeader.Size = new System.Drawing.Size(52, FILE_NAME);
            this.rbtnRightHeader.TabIndex = 3;
            this.rbtnRightHeader.Tag = "TXT=RIGHT;";
            this.rbtnRightHeader.Text = "Right";
            this.rbtnRightHeader.CheckedChanged += new System.EventHandler(this.rbtnHeader_CheckedChanged);
            // 
            // rbtnCenterHeader
            // 
            this.rbtnCenterHeader.AutoSize = true;
            this.rbtnCenterHeader.BackColor = System.Drawing.Color.Transparent;
            this.rbtnCenterHeader.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rbtnCenterHeader.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rbtnCenterHeader.Location = new System.Drawing.Point(110, 60);
            this.rbtnCenterHeader.Name = "rbtnCenterHeader";
            this.rbtnCenterHeader.Size = new System.Drawing.Size(59, FILE_NAME);
            this.rbtnCenterHeader.TabIndex = 2;
            this.rbtnCenterHeader.Tag = "TXT=CENTER;";
            this.rbtnCenterHeader.Text = "Center";
            this.rbtnCenterHeader.CheckedChanged += new System.EventHandler(this.rbtnHeader_CheckedChanged);
            // 
            // rbtnLeftHeader
            // 
            this.rbtnLeftHeader.AutoSize = true;
            this.rbtnLeftHeader.BackColor = System.Drawing.Color.Transparent;
            this.rbtnLeftHeader.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rbtnLeftHeader.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rbtnLeftHeader.Checked = true;
            this.rbtnLeftHeader.CheckState = System.Windows.Forms.CheckState.Checked;
            this.rbtnLeftHeader.CheckValue = "Y";
            this.rbtnLeftHeader.Location = new System.Drawing.Point(PHONE_USER_INFO, 60);
            this.rbtnLeftHeader.Name = "rbtnLeftHeader";
            this.rbtnLeftHeader.Size = new System.Drawing.Size(45, FILE_NAME);
            this.rbtnLeftHeader.TabIndex = 1;
            this.rbtnLeftHeader.Tag = "TXT=LEFT;";
            this.rbtnLeftHeader.Text = "Left";
            this.rbtnLeftHeader.CheckedChanged += new System.EventHandler(this.rbtnHeader_CheckedChanged);
            // 
            // grpInsertAutoTextHeader
            // 
            this.grpInsertAutoTextHeader.AutoScroll = true;
            this.grpInsertAutoTextHeader.CanvasColor = System.Drawing.SystemColors.Control;
            this.grpInsertAutoTextHeader.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.grpInsertAutoTextHeader.Controls.Add(this.lstBoxInsertAutoTextHeader);
            this.grpInsertAutoTextHeader.DrawTitleBox = false;
            this.grpInsertAutoTextHeader.Location = new System.Drawing.Point(280, 60);
            this.grpInsertAutoTextHeader.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.grpInsertAutoTextHeader.Name = "grpInsertAutoTextHeader";
            this.grpInsertAutoTextHeader.Size = new System.Drawing.Size(270, 103);
            this.grpInsertAutoTextHeader.Style.BackColor = System.Drawing.SystemColors.Control;
            this.grpInsertAutoTextHeader.Style.BackColorGradientAngle = 90;
            this.grpInsertAutoTextHeader.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpInsertAutoTextHeader.Style.BorderBottomWidth = 1;
            this.grpInsertAutoTextHeader.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.grpInsertAutoTextHeader.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpInsertAutoTextHeader.Style.BorderLeftWidth = 1;
            this.grpInsertAutoTextHeader.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpInsertAutoTextHeader.Style.BorderRightWidth = 1;
            this.grpInsertAutoTextHeader.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpInsertAutoTextHeader.Style.BorderTopWidth = 1;
            this.grpInsertAutoTextHeader.Style.CornerDiameter = 4;
            this.grpInsertAutoTextHeader.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.grpInsertAutoTextHeader.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpInsertAutoTextHeader.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.grpInsertAutoTextHeader.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.grpInsertAutoTextHeader.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpInsertAutoTextHeader.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpInsertAutoTextHeader.TabIndex = 23;
            this.grpInsertAutoTextHeader.Tag = "TXT=INSERT_AUTO_TEXT:;";
            this.grpInsertAutoTextHeader.Text = "Insert Auto Text";
            // 
            // txtHeader
            // 
            this.txtHeader.Border.Class = "TextBoxBorder";
            this.txtHeader.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtHeader.Location = new System.Drawing.Point(8, 3);
            this.txtHeader.Multiline = true;
            this.txtHeader.Name = "txtHeader";
            this.txtHeader.ScrollBars = System.Windows.Forms.ScrollBars.Horizontal;
            this.txtHeader.Size = new System.Drawing.Size(540, 48);
            this.txtHeader.TabIndex = 0;
            this.txtHeader.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBoxes_KeyDown);
            // 
            // tbpHeaderAndFooterSettings
            // 
            this.tbpHeaderAndFooterSettings.AttachedControl = this.tabControlPanelHeaderAndFooterSettings;
            this.tbpHeaderAndFooterSettings.Name = "tbpHeaderAndFooterSettings";
            this.tbpHeaderAndFooterSettings.Text = "Header and Footer Settings";
            // 
            // tabControlPanelCoverPageSettings
            // 
            this.tabControlPanelCoverPageSettings.Controls.Add(this.grpUserInfo);
            this.tabControlPanelCoverPageSettings.Controls.Add(this.grpProgrammerInfo);
            this.tabControlPanelCoverPageSettings.Controls.Add(this.grpLadderInfoCPS);
            this.tabControlPanelCoverPageSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanelCoverPageSettings.Location = new System.Drawing.Point(0, 24);
            this.tabControlPanelCoverPageSettings.Name = "tabControlPanelCoverPageSettings";
            this.tabControlPanelCoverPageSettings.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanelCoverPageSettings.Size = new System.Drawing.Size(613, 597);
            this.tabControlPanelCoverPageSettings.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
            this.tabControlPanelCoverPageSettings.Style.BackColor2.Color = System.Drawing.SystemColors.Control;
            this.tabControlPanelCoverPageSettings.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanelCoverPageSettings.Style.BorderColor.Color = System.Drawing.Color.FromArgb(146, 165, 199);
            this.tabControlPanelCoverPageSettings.Style.BorderSide = (DevComponents.DotNetBar.eBorderSide)COMPANY_USER_INFO;
            this.tabControlPanelCoverPageSettings.Style.GradientAngle = 90;
            this.tabControlPanelCoverPageSettings.TabIndex = 3;
            this.tabControlPanelCoverPageSettings.TabItem = this.tbpCoverPageSettings;
            // 
            // grpUserInfo
            // 
            this.grpUserInfo.AutoScroll = true;
            this.grpUserInfo.CanvasColor = System.Drawing.SystemColors.Control;
            this.grpUserInfo.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.grpUserInfo.Controls.Add(this.chkUFax);
            this.grpUserInfo.Controls.Add(this.chkUPhone);
            this.grpUserInfo.Controls.Add(this.chkUAddress);
            this.grpUserInfo.Controls.Add(this.chkUName);
            this.grpUserInfo.Controls.Add(this.chkUDepartment);
            this.grpUserInfo.Controls.Add(this.chkUCompany);
            this.grpUserInfo.DrawTitleBox = false;
            this.grpUserInfo.Location = new System.Drawing.Point(DEPARTMENT_USER_INFO, 143);
            this.grpUserInfo.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.grpUserInfo.Name = "grpUserInfo";
            this.grpUserInfo.Size = new System.Drawing.Size(583, 51);
            this.grpUserInfo.Style.BackColor = System.Drawing.SystemColors.Control;
            this.grpUserInfo.Style.BackColorGradientAngle = 90;
            this.grpUserInfo.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpUserInfo.Style.BorderBottomWidth = 1;
            this.grpUserInfo.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.grpUserInfo.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpUserInfo.Style.BorderLeftWidth = 1;
            this.grpUserInfo.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpUserInfo.Style.BorderRightWidth = 1;
            this.grpUserInfo.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpUserInfo.Style.BorderTopWidth = 1;
            this.grpUserInfo.Style.CornerDiameter = 4;
            this.grpUserInfo.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.grpUserInfo.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpUserInfo.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.grpUserInfo.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.grpUserInfo.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpUserInfo.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpUserInfo.TabIndex = 24;
            this.grpUserInfo.Tag = "TXT=PRINT_USERINFO_GROUP;";
            this.grpUserInfo.Text = "User Info";
            // 
            // chkUFax
            // 
            this.chkUFax.AutoSize = true;
            this.chkUFax.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkUFax.Checked = true;
            this.chkUFax.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkUFax.CheckValue = "Y";
            this.chkUFax.Location = new System.Drawing.Point(472, 6);
            this.chkUFax.Name = "chkUFax";
            this.chkUFax.Size = new System.Drawing.Size(44, FILE_NAME);
            this.chkUFax.TabIndex = 5;
            this.chkUFax.Tag = "TXT=COVERSET_USERINFO_FAX;";
            this.chkUFax.Text = "Fax";
            // 
            // chkUPhone
            // 
            this.chkUPhone.AutoSize = true;
            this.chkUPhone.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkUPhone.Checked = true;
            this.chkUPhone.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkUPhone.CheckValue = "Y";
            this.chkUPhone.Location = new System.Drawing.Point(373, 6);
            this.chkUPhone.Name = "chkUPhone";
            this.chkUPhone.Size = new System.Drawing.Size(57, FILE_NAME);
            this.chkUPhone.TabIndex = 4;
            this.chkUPhone.Tag = "TXT=COVERSET_USERINFO_PHONE;";
            this.chkUPhone.Text = "Phone";
            // 
            // chkUAddress
            // 
            this.chkUAddress.AutoSize = true;
            this.chkUAddress.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkUAddress.Checked = true;
            this.chkUAddress.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkUAddress.CheckValue = "Y";
            this.chkUAddress.Location = new System.Drawing.Point(265, 6);
            this.chkUAddress.Name = "chkUAddress";
            this.chkUAddress.Size = new System.Drawing.Size(66, FILE_NAME);
            this.chkUAddress.TabIndex = 3;
            this.chkUAddress.Tag = "TXT=COVERSET_USERINFO_ADDRESS;";
            this.chkUAddress.Text = "Address";
            // 
            // chkUName
            // 
            this.chkUName.AutoSize = true;
            this.chkUName.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkUName.Checked = true;
            this.chkUName.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkUName.CheckValue = "Y";
            this.chkUName.Location = new System.Drawing.Point(184, 6);
            this.chkUName.Name = "chkUName";
            this.chkUName.Size = new System.Drawing.Size(55, FILE_NAME);
            this.chkUName.TabIndex = 2;
            this.chkUName.Tag = "TXT=COVERSET_USERINFO_NAME;";
            this.chkUName.Text = "Name";
            // 
            // chkUDepartment
            // 
            this.chkUDepartment.AutoSize = true;
            this.chkUDepartment.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkUDepartment.Checked = true;
            this.chkUDepartment.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkUDepartment.CheckValue = "Y";
            this.chkUDepartment.Location = new System.Drawing.Point(86, 6);
            this.chkUDepartment.Name = "chkUDepartment";
            this.chkUDepartment.Size = new System.Drawing.Size(85, FILE_NAME);
            this.chkUDepartment.TabIndex = 1;
            this.chkUDepartment.Tag = "TXT=COVERSET_USERINFO_DEPARTMENT;";
            this.chkUDepartment.Text = "Department";
            // 
            // chkUCompany
            // 
            this.chkUCompany.AutoSize = true;
            this.chkUCompany.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkUCompany.Checked = true;
            this.chkUCompany.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkUCompany.CheckValue = "Y";
            this.chkUCompany.Location = new System.Drawing.Point(6, 6);
            this.chkUCompany.Name = "chkUCompany";
            this.chkUCompany.Size = new System.Drawing.Size(73, FILE_NAME);
            this.chkUCompany.TabIndex = 0;
            this.chkUCompany.Tag = "TXT=COVERSET_USERINFO_COMPANY;";
            this.chkUCompany.Text = "Company";
            // 
            // grpProgrammerInfo
            // 
            this.grpProgrammerInfo.AutoScroll = true;
            this.grpProgrammerInfo.CanvasColor = System.Drawing.SystemColors.Control;
            this.grpProgrammerInfo.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.grpProgrammerInfo.Controls.Add(this.chkPFax);
            this.grpProgrammerInfo.Controls.Add(this.chkPPhone);
            this.grpProgrammerInfo.Controls.Add(this.chkPAddress);
            this.grpProgrammerInfo.Controls.Add(this.chkPName);
            this.grpProgrammerInfo.Controls.Add(this.chkPDepartment);
            this.grpProgrammerInfo.Controls.Add(this.chkPCompany);
            this.grpProgrammerInfo.DrawTitleBox = false;
            this.grpProgrammerInfo.Location = new System.Drawing.Point(DEPARTMENT_USER_INFO, 72);
            this.grpProgrammerInfo.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.grpProgrammerInfo.Name = "grpProgrammerInfo";
            this.grpProgrammerInfo.Size = new System.Drawing.Size(583, 51);
            this.grpProgrammerInfo.Style.BackColor = System.Drawing.SystemColors.Control;
            this.grpProgrammerInfo.Style.BackColorGradientAngle = 90;
            this.grpProgrammerInfo.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpProgrammerInfo.Style.BorderBottomWidth = 1;
            this.grpProgrammerInfo.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.grpProgrammerInfo.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpProgrammerInfo.Style.BorderLeftWidth = 1;
            this.grpProgrammerInfo.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpProgrammerInfo.Style.BorderRightWidth = 1;
            this.grpProgrammerInfo.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpProgrammerInfo.Style.BorderTopWidth = 1;
            this.grpProgrammerInfo.Style.CornerDiameter = 4;
            this.grpProgrammerInfo.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.grpProgrammerInfo.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpProgrammerInfo.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.grpProgrammerInfo.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.grpProgrammerInfo.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpProgrammerInfo.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpProgrammerInfo.TabIndex = 23;
            this.grpProgrammerInfo.Tag = "TXT=PRINT_PROGINFO_GROUP;";
            this.grpProgrammerInfo.Text = "Programmer Info";
            // 
            // chkPFax
            // 
            this.chkPFax.AutoSize = true;
            this.chkPFax.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkPFax.Checked = true;
            this.chkPFax.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkPFax.CheckValue = "Y";
            this.chkPFax.Location = new System.Drawing.Point(472, 6);
            this.chkPFax.Name = "chkPFax";
            this.chkPFax.Size = new System.Drawing.Size(44, FILE_NAME);
            this.chkPFax.TabIndex = 5;
            this.chkPFax.Tag = "TXT=COVERSET_PROGINFO_FAX;";
            this.chkPFax.Text = "Fax";
            // 
            // chkPPhone
            // 
            this.chkPPhone.AutoSize = true;
            this.chkPPhone.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkPPhone.Checked = true;
            this.chkPPhone.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkPPhone.CheckValue = "Y";
            this.chkPPhone.Location = new System.Drawing.Point(373, 6);
            this.chkPPhone.Name = "chkPPhone";
            this.chkPPhone.Size = new System.Drawing.Size(57, FILE_NAME);
            this.chkPPhone.TabIndex = 4;
            this.chkPPhone.Tag = "TXT=COVERSET_PROGINFO_PHONE;";
            this.chkPPhone.Text = "Phone";
            // 
            // chkPAddress
            // 
            this.chkPAddress.AutoSize = true;
            this.chkPAddress.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkPAddress.Checked = true;
            this.chkPAddress.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkPAddress.CheckValue = "Y";
            this.chkPAddress.Location = new System.Drawing.Point(265, 6);
            this.chkPAddress.Name = "chkPAddress";
            this.chkPAddress.Size = new System.Drawing.Size(66, FILE_NAME);
            this.chkPAddress.TabIndex = 3;
            this.chkPAddress.Tag = "TXT=COVERSET_PROGINFO_ADDRESS;";
            this.chkPAddress.Text = "Address";
            // 
            // chkPName
            // 
            this.chkPName.AutoSize = true;
            this.chkPName.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkPName.Checked = true;
            this.chkPName.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkPName.CheckValue = "Y";
            this.chkPName.Location = new System.Drawing.Point(184, 6);
            this.chkPName.Name = "chkPName";
            this.chkPName.Size = new System.Drawing.Size(55, FILE_NAME);
            this.chkPName.TabIndex = 2;
            this.chkPName.Tag = "TXT=COVERSET_PROGINFO_NAME;";
            this.chkPName.Text = "Name";
            // 
            // chkPDepartment
            // 
            this.chkPDepartment.AutoSize = true;
            this.chkPDepartment.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkPDepartment.Checked = true;
            this.chkPDepartment.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkPDepartment.CheckValue = "Y";
            this.chkPDepartment.Location = new System.Drawing.Point(86, 6);
            this.chkPDepartment.Name = "chkPDepartment";
            this.chkPDepartment.Size = new System.Drawing.Size(85, FILE_NAME);
            this.chkPDepartment.TabIndex = 1;
            this.chkPDepartment.Tag = "TXT=COVERSET_PROGINFO_DEPART;";
            this.chkPDepartment.Text = "Department";
            // 
            // chkPCompany
            // 
            this.chkPCompany.AutoSize = true;
            this.chkPCompany.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkPCompany.Checked = true;
            this.chkPCompany.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkPCompany.CheckValue = "Y";
            this.chkPCompany.Location = new System.Drawing.Point(6, 6);
            this.chkPCompany.Name = "chkPCompany";
            this.chkPCompany.Size = new System.Drawing.Size(73, FILE_NAME);
            this.chkPCompany.TabIndex = 0;
            this.chkPCompany.Tag = "TXT=COVERSET_PROGINFO_COMPANY;";
            this.chkPCompany.Text = "Company";
            // 
            // grpLadderInfoCPS
            // 
            this.grpLadderInfoCPS.AutoScroll = true;
            this.grpLadderInfoCPS.CanvasColor = System.Drawing.SystemColors.Control;
            this.grpLadderInfoCPS.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.grpLadderInfoCPS.Controls.Add(this.chkVersion);
            this.grpLadderInfoCPS.Controls.Add(this.chkCreatedOn);
            this.grpLadderInfoCPS.Controls.Add(this.chkDeliveredOn);
            this.grpLadderInfoCPS.Controls.Add(this.chkControlNo);
            this.grpLadderInfoCPS.Controls.Add(this.chkTitle);
            this.grpLadderInfoCPS.DrawTitleBox = false;
            this.grpLadderInfoCPS.Location = new System.Drawing.Point(DEPARTMENT_USER_INFO, 4);
            this.grpLadderInfoCPS.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.grpLadderInfoCPS.Name = "grpLadderInfoCPS";
            this.grpLadderInfoCPS.Size = new System.Drawing.Size(583, 51);
            this.grpLadderInfoCPS.Style.BackColor = System.Drawing.SystemColors.Control;
            this.grpLadderInfoCPS.Style.BackColorGradientAngle = 90;
            this.grpLadderInfoCPS.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpLadderInfoCPS.Style.BorderBottomWidth = 1;
            this.grpLadderInfoCPS.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.grpLadderInfoCPS.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpLadderInfoCPS.Style.BorderLeftWidth = 1;
            this.grpLadderInfoCPS.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpLadderInfoCPS.Style.BorderRightWidth = 1;
            this.grpLadderInfoCPS.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpLadderInfoCPS.Style.BorderTopWidth = 1;
            this.grpLadderInfoCPS.Style.CornerDiameter = 4;
            this.grpLadderInfoCPS.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.grpLadderInfoCPS.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpLadderInfoCPS.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.grpLadderInfoCPS.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.grpLadderInfoCPS.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpLadderInfoCPS.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpLadderInfoCPS.TabIndex = 22;
            this.grpLadderInfoCPS.Tag = "TXT=PRINT_LADDERINFO_GROUP;";
            this.grpLadderInfoCPS.Text = "Ladder Info";
            // 
            // chkVersion
            // 
            this.chkVersion.AutoSize = true;
            this.chkVersion.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkVersion.Checked = true;
            this.chkVersion.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkVersion.CheckValue = "Y";
            this.chkVersion.Location = new System.Drawing.Point(472, 6);
            this.chkVersion.Name = "chkVersion";
            this.chkVersion.Size = new System.Drawing.Size(46, FILE_NAME);
            this.chkVersion.TabIndex = 4;
            this.chkVersion.Tag = "TXT=COVERSET_LADDERINFO_VER;";
            this.chkVersion.Text = "Ver.";
            // 
            // chkCreatedOn
            // 
            this.chkCreatedOn.AutoSize = true;
            this.chkCreatedOn.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkCreatedOn.Checked = true;
            this.chkCreatedOn.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkCreatedOn.CheckValue = "Y";
            this.chkCreatedOn.Location = new System.Drawing.Point(373, 6);
            this.chkCreatedOn.Name = "chkCreatedOn";
            this.chkCreatedOn.Size = new System.Drawing.Size(81, FILE_NAME);
            this.chkCreatedOn.TabIndex = 3;
            this.chkCreatedOn.Tag = "TXT=COVERSET_LADDERINFO_CREATED;";
            this.chkCreatedOn.Text = "Created on";
            // 
            // chkDeliveredOn
            // 
            this.chkDeliveredOn.AutoSize = true;
            this.chkDeliveredOn.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkDeliveredOn.Checked = true;
            this.chkDeliveredOn.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkDeliveredOn.CheckValue = "Y";
            this.chkDeliveredOn.Location = new System.Drawing.Point(265, 6);
            this.chkDeliveredOn.Name = "chkDeliveredOn";
            this.chkDeliveredOn.Size = new System.Drawing.Size(89, FILE_NAME);
            this.chkDeliveredOn.TabIndex = 2;
            this.chkDeliveredOn.Tag = "TXT=COVERSET_LADDERINFO_DELIVERED;";
            this.chkDeliveredOn.Text = "Delivered on";
            // 
            // chkControlNo
            // 
            this.chkControlNo.AutoSize = true;
            this.chkControlNo.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkControlNo.Checked = true;
            this.chkControlNo.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkControlNo.CheckValue = "Y";
            this.chkControlNo.Location = new System.Drawing.Point(86, 6);
            this.chkControlNo.Name = "chkControlNo";
            this.chkControlNo.Size = new System.Drawing.Size(83, FILE_NAME);
            this.chkControlNo.TabIndex = 1;
            this.chkControlNo.Tag = "TXT=COVERSET_LADDERINFO_CONTROL;";
            this.chkControlNo.Text = "Control No.";
            // 
            // chkTitle
            // 
            this.chkTitle.AutoSize = true;
            this.chkTitle.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkTitle.Checked = true;
            this.chkTitle.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkTitle.CheckValue = "Y";
            this.chkTitle.Location = new System.Drawing.Point(6, 6);
            this.chkTitle.Name = "chkTitle";
            this.chkTitle.Size = new System.Drawing.Size(48, FILE_NAME);
            this.chkTitle.TabIndex = 0;
            this.chkTitle.Tag = "TXT=COVERSET_LADDERINFO_TITLE;";
            this.chkTitle.Text = "Title";
            // 
            // tbpCoverPageSettings
            // 
            this.tbpCoverPageSettings.AttachedControl = this.tabControlPanelCoverPageSettings;
            this.tbpCoverPageSettings.Name = "tbpCoverPageSettings";
            this.tbpCoverPageSettings.Text = "Cover Page Settings";
            // 
            // tabControlPanelLadderInfoSettings
            // 
            this.tabControlPanelLadderInfoSettings.Controls.Add(this.grpProgrammerInfoLIS);
            this.tabControlPanelLadderInfoSettings.Controls.Add(this.grpCommentLIS);
            this.tabControlPanelLadderInfoSettings.Controls.Add(this.grpUserInfoLIS);
            this.tabControlPanelLadderInfoSettings.Controls.Add(this.grpLadderInfoLIS);
            this.tabControlPanelLadderInfoSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanelLadderInfoSettings.Location = new System.Drawing.Point(0, 24);
            this.tabControlPanelLadderInfoSettings.Name = "tabControlPanelLadderInfoSettings";
            this.tabControlPanelLadderInfoSettings.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanelLadderInfoSettings.Size = new System.Drawing.Size(613, 597);
            this.tabControlPanelLadderInfoSettings.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
            this.tabControlPanelLadderInfoSettings.Style.BackColor2.Color = System.Drawing.SystemColors.Control;
            this.tabControlPanelLadderInfoSettings.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanelLadderInfoSettings.Style.BorderColor.Color = System.Drawing.Color.FromArgb(146, 165, 199);
            this.tabControlPanelLadderInfoSettings.Style.BorderSide = (DevComponents.DotNetBar.eBorderSide)COMPANY_USER_INFO;
            this.tabControlPanelLadderInfoSettings.Style.GradientAngle = 90;
            this.tabControlPanelLadderInfoSettings.TabIndex = 2;
            this.tabControlPanelLadderInfoSettings.TabItem = this.tbpLadderInfoSettings;
            this.tabControlPanelLadderInfoSettings.Tag = "TXT=TAB_LADDERINFO;";
            // 
            // grpProgrammerInfoLIS
            // 
            this.grpProgrammerInfoLIS.AutoScroll = true;
            this.grpProgrammerInfoLIS.CanvasColor = System.Drawing.SystemColors.Control;
            this.grpProgrammerInfoLIS.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.grpProgrammerInfoLIS.Controls.Add(this.txtPName);
            this.grpProgrammerInfoLIS.Controls.Add(this.txtPDepartment);
            this.grpProgrammerInfoLIS.Controls.Add(this.lblPAddress);
            this.grpProgrammerInfoLIS.Controls.Add(this.txtPAddress);
            this.grpProgrammerInfoLIS.Controls.Add(this.lblPFax);
            this.grpProgrammerInfoLIS.Controls.Add(this.lblPPhone);
            this.grpProgrammerInfoLIS.Controls.Add(this.lblPName);
            this.grpProgrammerInfoLIS.Controls.Add(this.lblPDepartment);
            this.grpProgrammerInfoLIS.Controls.Add(this.lblPCompany);
            this.grpProgrammerInfoLIS.Controls.Add(this.txtPFax);
            this.grpProgrammerInfoLIS.Controls.Add(this.txtPPhone);
            this.grpProgrammerInfoLIS.Controls.Add(this.txtPCompany);
            this.grpProgrammerInfoLIS.DrawTitleBox = false;
            this.grpProgrammerInfoLIS.Location = new System.Drawing.Point(DEPARTMENT_USER_INFO, 132);
            this.grpProgrammerInfoLIS.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.grpProgrammerInfoLIS.Name = "grpProgrammerInfoLIS";
            this.grpProgrammerInfoLIS.Size = new System.Drawing.Size(581, 152);
            this.grpProgrammerInfoLIS.Style.BackColor = System.Drawing.SystemColors.Control;
            this.grpProgrammerInfoLIS.Style.BackColorGradientAngle = 90;
            this.grpProgrammerInfoLIS.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpProgrammerInfoLIS.Style.BorderBottomWidth = 1;
            this.grpProgrammerInfoLIS.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.grpProgrammerInfoLIS.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpProgrammerInfoLIS.Style.BorderLeftWidth = 1;
            this.grpProgrammerInfoLIS.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpProgrammerInfoLIS.Style.BorderRightWidth = 1;
            this.grpProgrammerInfoLIS.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpProgrammerInfoLIS.Style.BorderTopWidth = 1;
            this.grpProgrammerInfoLIS.Style.CornerDiameter = 4;
            this.grpProgrammerInfoLIS.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.grpProgrammerInfoLIS.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpProgrammerInfoLIS.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.grpProgrammerInfoLIS.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.grpProgrammerInfoLIS.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpProgrammerInfoLIS.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpProgrammerInfoLIS.TabIndex = 22;
            this.grpProgrammerInfoLIS.Tag = "TXT=PRINT_PROGINFO_GROUP;";
            this.grpProgrammerInfoLIS.Text = "Programmer Info";
            // 
            // txtPName
            // 
            this.txtPName.Border.Class = "TextBoxBorder";
            this.txtPName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtPName.Location = new System.Drawing.Point(83, 96);
            this.txtPName.Name = "txtPName";
            this.txtPName.Size = new System.Drawing.Size(152, 21);
            this.txtPName.TabIndex = 3;
            this.txtPName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBoxes_KeyDown);
            // 
            // txtPDepartment
            // 
            this.txtPDepartment.Border.Class = "TextBoxBorder";
            this.txtPDepartment.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtPDepartment.Location = new System.Drawing.Point(83, 65);
            this.txtPDepartment.Name = "txtPDepartment";
            this.txtPDepartment.Size = new System.Drawing.Size(152, 21);
            this.txtPDepartment.TabIndex = 2;
            this.txtPDepartment.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBoxes_KeyDown);
            // 
            // lblPAddress
            // 
            this.lblPAddress.AutoSize = true;
            this.lblPAddress.BackColor = System.Drawing.Color.Transparent;
            this.lblPAddress.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblPAddress.Location = new System.Drawing.Point(8, 38);
            this.lblPAddress.Name = "lblPAddress";
            this.lblPAddress.Size = new System.Drawing.Size(50, FILE_NAME);
            this.lblPAddress.TabIndex = 16;
            this.lblPAddress.Tag = "TXT=USERINFO_ADDRESS;";
            this.lblPAddress.Text = "Address:";
            // 
            // txtPAddress
            // 
            this.txtPAddress.Border.Class = "TextBoxBorder";
            this.txtPAddress.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtPAddress.Location = new System.Drawing.Point(83, 34);
            this.txtPAddress.Name = "txtPAddress";
            this.txtPAddress.Size = new System.Drawing.Size(434, 21);
            this.txtPAddress.TabIndex = 1;
            this.txtPAddress.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBoxes_KeyDown);
            // 
            // lblPFax
            // 
            this.lblPFax.AutoSize = true;
            this.lblPFax.BackColor = System.Drawing.Color.Transparent;
            this.lblPFax.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblPFax.Location = new System.Drawing.Point(241, 100);
            this.lblPFax.Name = "lblPFax";
            this.lblPFax.Size = new System.Drawing.Size(28, FILE_NAME);
            this.lblPFax.TabIndex = ADDRESS_USER_INFO;
            this.lblPFax.Tag = "TXT=USERINFO_FAX;";
            this.lblPFax.Text = "Fax:";
            // 
            // lblPPhone
            // 
            this.lblPPhone.AutoSize = true;
            this.lblPPhone.BackColor = System.Drawing.Color.Transparent;
            this.lblPPhone.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblPPhone.Location = new System.Drawing.Point(241, 69);
            this.lblPPhone.Name = "lblPPhone";
            this.lblPPhone.Size = new System.Drawing.Size(41, FILE_NAME);
            this.lblPPhone.TabIndex = NAME_USER_INFO;
            this.lblPPhone.Tag = "TXT=USERINFO_PHONE;";
            this.lblPPhone.Text = "Phone:";
            // 
            // lblPName
            // 
            this.lblPName.AutoSize = true;
            this.lblPName.BackColor = System.Drawing.Color.Transparent;
            this.lblPName.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblPName.Location = new System.Drawing.Point(8, 100);
            this.lblPName.Name = "lblPName";
            this.lblPName.Size = new System.Drawing.Size(39, FILE_NAME);
            this.lblPName.TabIndex = DEPARTMENT_USER_INFO;
            this.lblPName.Tag = "TXT=USERINFO_NAME;";
            this.lblPName.Text = "Name:";
            // 
            // lblPDepartment
            // 
            this.lblPDepartment.AutoSize = true;
            this.lblPDepartment.BackColor = System.Drawing.Color.Transparent;
            this.lblPDepartment.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblPDepartment.Location = new System.Drawing.Point(8, 69);
            this.lblPDepartment.Name = "lblPDepartment";
            this.lblPDepartment.Size = new System.Drawing.Size(69, FILE_NAME);
            this.lblPDepartment.TabIndex = COMPANY_USER_INFO;
            this.lblPDepartment.Tag = "TXT=USERINFO_DEPARTMENT;";
            this.lblPDepartment.Text = "Department:";
            // 
            // lblPCompany
            // 
            this.lblPCompany.AutoSize = true;
            this.lblPCompany.BackColor = System.Drawing.Color.Transparent;
            this.lblPCompany.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblPCompany.Location = new System.Drawing.Point(8, 7);
            this.lblPCompany.Name = "lblPCompany";
            this.lblPCompany.Size = new System.Drawing.Size(57, FILE_NAME);
            this.lblPCompany.TabIndex = FAX_PROGRAMMER_INFO;
            this.lblPCompany.Tag = "TXT=USERINFO_COMPANY;";
            this.lblPCompany.Text = "Comapny:";
            // 
            // txtPFax
            // 
            this.txtPFax.Border.Class = "TextBoxBorder";
            this.txtPFax.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtPFax.Location = new System.Drawing.Point(365, 96);
            this.txtPFax.Name = "txtPFax";
            this.txtPFax.Size = new System.Drawing.Size(152, 21);
            this.txtPFax.TabIndex = 5;
            this.txtPFax.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBoxes_KeyDown);
            // 
            // txtPPhone
            // 
            this.txtPPhone.Border.Class = "TextBoxBorder";
            this.txtPPhone.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtPPhone.Location = new System.Drawing.Point(365, 65);
            this.txtPPhone.Name = "txtPPhone";
            this.txtPPhone.Size = new System.Drawing.Size(152, 21);
            this.txtPPhone.TabIndex = 4;
            this.txtPPhone.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBoxes_KeyDown);
            // 
            // txtPCompany
            // 
            this.txtPCompany.Border.Class = "TextBoxBorder";
            this.txtPCompany.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtPCompany.Location = new System.Drawing.Point(83, 3);
            this.txtPCompany.Name = "txtPCompany";
            this.txtPCompany.Size = new System.Drawing.Size(434, 21);
            this.txtPCompany.TabIndex = 0;
            this.txtPCompany.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBoxes_KeyDown);
            // 
            // grpCommentLIS
            // 
            this.grpCommentLIS.AutoScroll = true;
            this.grpCommentLIS.CanvasColor = System.Drawing.SystemColors.Control;
            this.grpCommentLIS.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.grpCommentLIS.Controls.Add(this.txtComment);
            this.grpCommentLIS.DrawTitleBox = false;
            this.grpCommentLIS.Location = new System.Drawing.Point(DEPARTMENT_USER_INFO, 448);
            this.grpCommentLIS.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.grpCommentLIS.Name = "grpCommentLIS";
            this.grpCommentLIS.Size = new System.Drawing.Size(581, 133);
            this.grpCommentLIS.Style.BackColor = System.Drawing.SystemColors.Control;
            this.grpCommentLIS.Style.BackColorGradientAngle = 90;
            this.grpCommentLIS.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpCommentLIS.Style.BorderBottomWidth = 1;
            this.grpCommentLIS.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.grpCommentLIS.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpCommentLIS.Style.BorderLeftWidth = 1;
            this.grpCommentLIS.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpCommentLIS.Style.BorderRightWidth = 1;
            this.grpCommentLIS.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpCommentLIS.Style.BorderTopWidth = 1;
            this.grpCommentLIS.Style.CornerDiameter = 4;
            this.grpCommentLIS.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.grpCommentLIS.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpCommentLIS.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.grpCommentLIS.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.grpCommentLIS.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpCommentLIS.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpCommentLIS.TabIndex = 21;
            this.grpCommentLIS.Tag = "TXT=PRINT_COMMENT_GROUP;";
            this.grpCommentLIS.Text = "Comment";
            // 
            // txtComment
            // 
            this.txtComment.Border.Class = "TextBoxBorder";
            this.txtComment.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtComment.Location = new System.Drawing.Point(8, 3);
            this.txtComment.Multiline = true;
            this.txtComment.Name = "txtComment";
            this.txtComment.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtComment.Size = new System.Drawing.Size(509, 104);
            this.txtComment.TabIndex = 0;
            this.txtComment.WordWrap = false;
            this.txtComment.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBoxes_KeyDown);
            // 
            // grpUserInfoLIS
            // 
            this.grpUserInfoLIS.AutoScroll = true;
            this.grpUserInfoLIS.CanvasColor = System.Drawing.SystemColors.Control;
            this.grpUserInfoLIS.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.grpUserInfoLIS.Controls.Add(this.txtUName);
            this.grpUserInfoLIS.Controls.Add(this.txtUDepartment);
            this.grpUserInfoLIS.Controls.Add(this.lblUAddress);
            this.grpUserInfoLIS.Controls.Add(this.txtUAddress);
            this.grpUserInfoLIS.Controls.Add(this.lblUFax);
            this.grpUserInfoLIS.Controls.Add(this.lblUPhone);
            this.grpUserInfoLIS.Controls.Add(this.lblUName);
            this.grpUserInfoLIS.Controls.Add(this.lblUDepartment);
            this.grpUserInfoLIS.Controls.Add(this.lblUCompany);
            this.grpUserInfoLIS.Controls.Add(this.txtUFax);
            this.grpUserInfoLIS.Controls.Add(this.txtUPhone);
            this.grpUserInfoLIS.Controls.Add(this.txtUCompany);
            this.grpUserInfoLIS.DrawTitleBox = false;
            this.grpUserInfoLIS.Location = new System.Drawing.Point(DEPARTMENT_USER_INFO, 290);
            this.grpUserInfoLIS.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.grpUserInfoLIS.Name = "grpUserInfoLIS";
            this.grpUserInfoLIS.Size = new System.Drawing.Size(581, 152);
            this.grpUserInfoLIS.Style.BackColor = System.Drawing.SystemColors.Control;
            this.grpUserInfoLIS.Style.BackColorGradientAngle = 90;
            this.grpUserInfoLIS.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpUserInfoLIS.Style.BorderBottomWidth = 1;
            this.grpUserInfoLIS.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.grpUserInfoLIS.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpUserInfoLIS.Style.BorderLeftWidth = 1;
            this.grpUserInfoLIS.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpUserInfoLIS.Style.BorderRightWidth = 1;
            this.grpUserInfoLIS.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpUserInfoLIS.Style.BorderTopWidth = 1;
            this.grpUserInfoLIS.Style.CornerDiameter = 4;
            this.grpUserInfoLIS.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.grpUserInfoLIS.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpUserInfoLIS.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.grpUserInfoLIS.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.grpUserInfoLIS.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpUserInfoLIS.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpUserInfoLIS.TabIndex = 20;
            this.grpUserInfoLIS.Tag = "TXT=PRINT_USERINFO_GROUP;";
            this.grpUserInfoLIS.Text = "User Info";
            // 
            // txtUName
            // 
            this.txtUName.Border.Class = "TextBoxBorder";
            this.txtUName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtUName.Location = new System.Drawing.Point(83, 97);
            this.txtUName.Name = "txtUName";
            this.txtUName.Size = new System.Drawing.Size(152, 21);
            this.txtUName.TabIndex = 3;
            this.txtUName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBoxes_KeyDown);
            // 
            // txtUDepartment
            // 
            this.txtUDepartment.Border.Class = "TextBoxBorder";
            this.txtUDepartment.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtUDepartment.Location = new System.Drawing.Point(83, 66);
            this.txtUDepartment.Name = "txtUDepartment";
            this.txtUDepartment.Size = new System.Drawing.Size(152, 21);
            this.txtUDepartment.TabIndex = 2;
            this.txtUDepartment.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBoxes_KeyDown);
            // 
            // lblUAddress
            // 
            this.lblUAddress.AutoSize = true;
            this.lblUAddress.BackColor = System.Drawing.Color.Transparent;
            this.lblUAddress.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblUAddress.Location = new System.Drawing.Point(8, 38);
            this.lblUAddress.Name = "lblUAddress";
            this.lblUAddress.Size = new System.Drawing.Size(50, FILE_NAME);
            this.lblUAddress.TabIndex = 16;
            this.lblUAddress.Tag = "TXT=USERINFO_ADDRESS;";
            this.lblUAddress.Text = "Address:";
            // 
            // txtUAddress
            // 
            this.txtUAddress.Border.Class = "TextBoxBorder";
            this.txtUAddress.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtUAddress.Location = new System.Drawing.Point(83, 35);
            this.txtUAddress.Name = "txtUAddress";
            this.txtUAddress.Size = new System.Drawing.Size(434, 21);
            this.txtUAddress.TabIndex = 1;
            this.txtUAddress.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBoxes_KeyDown);
            // 
            // lblUFax
            // 
            this.lblUFax.AutoSize = true;
            this.lblUFax.BackColor = System.Drawing.Color.Transparent;
            this.lblUFax.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblUFax.Location = new System.Drawing.Point(241, 100);
            this.lblUFax.Name = "lblUFax";
            this.lblUFax.Size = new System.Drawing.Size(28, FILE_NAME);
            this.lblUFax.TabIndex = ADDRESS_USER_INFO;
            this.lblUFax.Tag = "TXT=USERINFO_FAX;";
            this.lblUFax.Text = "Fax:";
            // 
            // lblUPhone
            // 
            this.lblUPhone.AutoSize = true;
            this.lblUPhone.BackColor = System.Drawing.Color.Transparent;
            this.lblUPhone.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblUPhone.Location = new System.Drawing.Point(241, 69);
            this.lblUPhone.Name = "lblUPhone";
            this.lblUPhone.Size = new System.Drawing.Size(41, FILE_NAME);
            this.lblUPhone.TabIndex = NAME_USER_INFO;
            this.lblUPhone.Tag = "TXT=USERINFO_PHONE;";
            this.lblUPhone.Text = "Phone:";
            // 
            // lblUName
            // 
            this.lblUName.AutoSize = true;
            this.lblUName.BackColor = System.Drawing.Color.Transparent;
            this.lblUName.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblUName.Location = new System.Drawing.Point(8, 100);
            this.lblUName.Name = "lblUName";
            this.lblUName.Size = new System.Drawing.Size(39, FILE_NAME);
            this.lblUName.TabIndex = DEPARTMENT_USER_INFO;
            this.lblUName.Tag = "TXT=USERINFO_NAME;";
            this.lblUName.Text = "Name:";
            // 
            // lblUDepartment
            // 
            this.lblUDepartment.AutoSize = true;
            this.lblUDepartment.BackColor = System.Drawing.Color.Transparent;
            this.lblUDepartment.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblUDepartment.Location = new System.Drawing.Point(8, 69);
            this.lblUDepartment.Name = "lblUDepartment";
            this.lblUDepartment.Size = new System.Drawing.Size(69, FILE_NAME);
            this.lblUDepartment.TabIndex = COMPANY_USER_INFO;
            this.lblUDepartment.Tag = "TXT=USERINFO_DEPARTMENT;";
            this.lblUDepartment.Text = "Department:";
            // 
            // lblUCompany
            // 
            this.lblUCompany.AutoSize = true;
            this.lblUCompany.BackColor = System.Drawing.Color.Transparent;
            this.lblUCompany.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblUCompany.Location = new System.Drawing.Point(8, 7);
            this.lblUCompany.Name = "lblUCompany";
            this.lblUCompany.Size = new System.Drawing.Size(57, FILE_NAME);
            this.lblUCompany.TabIndex = FAX_PROGRAMMER_INFO;
            this.lblUCompany.Tag = "TXT=USERINFO_COMPANY;";
            this.lblUCompany.Text = "Comapny:";
            // 
            // txtUFax
            // 
            this.txtUFax.Border.Class = "TextBoxBorder";
            this.txtUFax.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtUFax.Location = new System.Drawing.Point(365, 97);
            this.txtUFax.Name = "txtUFax";
            this.txtUFax.Size = new System.Drawing.Size(152, 21);
            this.txtUFax.TabIndex = 5;
            this.txtUFax.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBoxes_KeyDown);
            // 
            // txtUPhone
            // 
            this.txtUPhone.Border.Class = "TextBoxBorder";
            this.txtUPhone.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtUPhone.Location = new System.Drawing.Point(365, 66);
            this.txtUPhone.Name = "txtUPhone";
            this.txtUPhone.Size = new System.Drawing.Size(152, 21);
            this.txtUPhone.TabIndex = 4;
            this.txtUPhone.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBoxes_KeyDown);
            // 
            // txtUCompany
            // 
            this.txtUCompany.Border.Class = "TextBoxBorder";
            this.txtUCompany.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtUCompany.Location = new System.Drawing.Point(83, 4);
            this.txtUCompany.Name = "txtUCompany";
            this.txtUCompany.Size = new System.Drawing.Size(434, 21);
            this.txtUCompany.TabIndex = 0;
            this.txtUCompany.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBoxes_KeyDown);
            // 
            // grpLadderInfoLIS
            // 
            this.grpLadderInfoLIS.AutoScroll = true;
            this.grpLadderInfoLIS.CanvasColor = System.Drawing.SystemColors.Control;
            this.grpLadderInfoLIS.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.grpLadderInfoLIS.Controls.Add(this.dtpDeliveredOn);
            this.grpLadderInfoLIS.Controls.Add(this.dtpCreatedOn);
            this.grpLadderInfoLIS.Controls.Add(this.lblVersion);
            this.grpLadderInfoLIS.Controls.Add(this.lblControlNo);
            this.grpLadderInfoLIS.Controls.Add(this.lblDeliveredOn);
            this.grpLadderInfoLIS.Controls.Add(this.lblCreatedOn);
            this.grpLadderInfoLIS.Controls.Add(this.lblTitle);
            this.grpLadderInfoLIS.Controls.Add(this.txtVersion);
            this.grpLadderInfoLIS.Controls.Add(this.txtControlNo);
            this.grpLadderInfoLIS.Controls.Add(this.txtTitle);
            this.grpLadderInfoLIS.DrawTitleBox = false;
            this.grpLadderInfoLIS.Location = new System.Drawing.Point(DEPARTMENT_USER_INFO, 4);
            this.grpLadderInfoLIS.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.grpLadderInfoLIS.Name = "grpLadderInfoLIS";
            this.grpLadderInfoLIS.Size = new System.Drawing.Size(581, 122);
            this.grpLadderInfoLIS.Style.BackColor = System.Drawing.SystemColors.Control;
            this.grpLadderInfoLIS.Style.BackColorGradientAngle = 90;
            this.grpLadderInfoLIS.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpLadderInfoLIS.Style.BorderBottomWidth = 1;
            this.grpLadderInfoLIS.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.grpLadderInfoLIS.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpLadderInfoLIS.Style.BorderLeftWidth = 1;
            this.grpLadderInfoLIS.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpLadderInfoLIS.Style.BorderRightWidth = 1;
            this.grpLadderInfoLIS.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpLadderInfoLIS.Style.BorderTopWidth = 1;
            this.grpLadderInfoLIS.Style.CornerDiameter = 4;
            this.grpLadderInfoLIS.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.grpLadderInfoLIS.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpLadderInfoLIS.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.grpLadderInfoLIS.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.grpLadderInfoLIS.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpLadderInfoLIS.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpLadderInfoLIS.TabIndex = PAGE_MAX_PAGE;
            this.grpLadderInfoLIS.Tag = "TXT=PRINT_LADDERINFO_GROUP;";
            this.grpLadderInfoLIS.Text = "Ladder Info";
            // 
            // dtpDeliveredOn
            // 
            this.dtpDeliveredOn.BackgroundStyle.Class = "DateTimeInputBackground";
            this.dtpDeliveredOn.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dtpDeliveredOn.ButtonDropDown.Visible = true;
            this.dtpDeliveredOn.Format = DevComponents.Editors.eDateTimePickerFormat.Long;
            this.dtpDeliveredOn.IsPopupCalendarOpen = false;
            this.dtpDeliveredOn.Location = new System.Drawing.Point(83, 71);
            this.dtpDeliveredOn.MonthCalendar.AnnuallyMarkedDates = new System.DateTime[0];
            this.dtpDeliveredOn.MonthCalendar.BackgroundStyle.BackColor = System.Drawing.SystemColors.Window;
            this.dtpDeliveredOn.MonthCalendar.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dtpDeliveredOn.MonthCalendar.ClearButtonVisible = true;
            this.dtpDeliveredOn.MonthCalendar.CommandsBackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground2;
            this.dtpDeliveredOn.MonthCalendar.CommandsBackgroundStyle.BackColorGradientAngle = 90;
            this.dtpDeliveredOn.MonthCalendar.CommandsBackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.dtpDeliveredOn.MonthCalendar.CommandsBackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.dtpDeliveredOn.MonthCalendar.CommandsBackgroundStyle.BorderTopColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.dtpDeliveredOn.MonthCalendar.CommandsBackgroundStyle.BorderTopWidth = 1;
            this.dtpDeliveredOn.MonthCalendar.CommandsBackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dtpDeliveredOn.MonthCalendar.DisplayMonth = new System.DateTime(2008, FAX_PROGRAMMER_INFO, 1, 0, 0, 0, 0);
            this.dtpDeliveredOn.MonthCalendar.MarkedDates = new System.DateTime[0];
            this.dtpDeliveredOn.MonthCalendar.MonthlyMarkedDates = new System.DateTime[0];
            this.dtpDeliveredOn.MonthCalendar.NavigationBackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.dtpDeliveredOn.MonthCalendar.NavigationBackgroundStyle.BackColorGradientAngle = 90;
            this.dtpDeliveredOn.MonthCalendar.NavigationBackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.dtpDeliveredOn.MonthCalendar.NavigationBackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dtpDeliveredOn.MonthCalendar.TodayButtonVisible = true;
            this.dtpDeliveredOn.MonthCalendar.WeeklyMarkedDays = new System.DayOfWeek[0];
            this.dtpDeliveredOn.Name = "dtpDeliveredOn";
            this.dtpDeliveredOn.Size = new System.Drawing.Size(152, 21);
            this.dtpDeliveredOn.TabIndex = 2;
            // 
            // dtpCreatedOn
            // 
            this.dtpCreatedOn.BackgroundStyle.Class = "DateTimeInputBackground";
            this.dtpCreatedOn.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dtpCreatedOn.ButtonDropDown.Visible = true;
            this.dtpCreatedOn.Format = DevComponents.Editors.eDateTimePickerFormat.Long;
            this.dtpCreatedOn.IsPopupCalendarOpen = false;
            this.dtpCreatedOn.Location = new System.Drawing.Point(83, 38);
            this.dtpCreatedOn.MonthCalendar.AnnuallyMarkedDates = new System.DateTime[0];
            this.dtpCreatedOn.MonthCalendar.BackgroundStyle.BackColor = System.Drawing.SystemColors.Window;
            this.dtpCreatedOn.MonthCalendar.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dtpCreatedOn.MonthCalendar.ClearButtonVisible = true;
            this.dtpCreatedOn.MonthCalendar.CommandsBackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground2;
            this.dtpCreatedOn.MonthCalendar.CommandsBackgroundStyle.BackColorGradientAngle = 90;
            this.dtpCreatedOn.MonthCalendar.CommandsBackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.dtpCreatedOn.MonthCalendar.CommandsBackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.dtpCreatedOn.MonthCalendar.CommandsBackgroundStyle.BorderTopColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.dtpCreatedOn.MonthCalendar.CommandsBackgroundStyle.BorderTopWidth = 1;
            this.dtpCreatedOn.MonthCalendar.CommandsBackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dtpCreatedOn.MonthCalendar.DisplayMonth = new System.DateTime(2008, FAX_PROGRAMMER_INFO, 1, 0, 0, 0, 0);
            this.dtpCreatedOn.MonthCalendar.MarkedDates = new System.DateTime[0];
            this.dtpCreatedOn.MonthCalendar.MonthlyMarkedDates = new System.DateTime[0];
            this.dtpCreatedOn.MonthCalendar.NavigationBackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.dtpCreatedOn.MonthCalendar.NavigationBackgroundStyle.BackColorGradientAngle = 90;
            this.dtpCreatedOn.MonthCalendar.NavigationBackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.dtpCreatedOn.MonthCalendar.NavigationBackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dtpCreatedOn.MonthCalendar.TodayButtonVisible = true;
            this.dtpCreatedOn.MonthCalendar.WeeklyMarkedDays = new System.DayOfWeek[0];
            this.dtpCreatedOn.Name = "dtpCreatedOn";
            this.dtpCreatedOn.Size = new System.Drawing.Size(152, 21);
            this.dtpCreatedOn.TabIndex = 1;
            // 
            // lblVersion
            // 
            this.lblVersion.AutoSize = true;
            this.lblVersion.BackColor = System.Drawing.Color.Transparent;
            this.lblVersion.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblVersion.Location = new System.Drawing.Point(241, 75);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(30, FILE_NAME);
            this.lblVersion.TabIndex = ADDRESS_USER_INFO;
            this.lblVersion.Tag = "TXT=LADDERINFO_VER;";
            this.lblVersion.Text = "Ver.:";
            // 
            // lblControlNo
            // 
            this.lblControlNo.AutoSize = true;
            this.lblControlNo.BackColor = System.Drawing.Color.Transparent;
            this.lblControlNo.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblControlNo.Location = new System.Drawing.Point(241, 41);
            this.lblControlNo.Name = "lblControlNo";
            this.lblControlNo.Size = new System.Drawing.Size(67, FILE_NAME);
            this.lblControlNo.TabIndex = NAME_USER_INFO;
            this.lblControlNo.Tag = "TXT=LADDERINFO_CONTROL;";
            this.lblControlNo.Text = "Control No.:";
            // 
            // lblDeliveredOn
            // 
            this.lblDeliveredOn.AutoSize = true;
            this.lblDeliveredOn.BackColor = System.Drawing.Color.Transparent;
            this.lblDeliveredOn.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblDeliveredOn.Location = new System.Drawing.Point(8, 75);
            this.lblDeliveredOn.Name = "lblDeliveredOn";
            this.lblDeliveredOn.Size = new System.Drawing.Size(73, FILE_NAME);
            this.lblDeliveredOn.TabIndex = DEPARTMENT_USER_INFO;
            this.lblDeliveredOn.Tag = "TXT=LADDERINFO_DELIVERED;";
            this.lblDeliveredOn.Text = "Delivered on:";
            // 
            // lblCreatedOn
            // 
            this.lblCreatedOn.AutoSize = true;
            this.lblCreatedOn.BackColor = System.Drawing.Color.Transparent;
            this.lblCreatedOn.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblCreatedOn.Location = new System.Drawing.Point(8, 41);
            this.lblCreatedOn.Name = "lblCreatedOn";
            this.lblCreatedOn.Size = new System.Drawing.Size(65, FILE_NAME);
            this.lblCreatedOn.TabIndex = COMPANY_USER_INFO;
            this.lblCreatedOn.Tag = "TXT=LADDERINFO_CREATED;";
            this.lblCreatedOn.Text = "Created on:";
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblTitle.Location = new System.Drawing.Point(8, 6);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(32, FILE_NAME);
            this.lblTitle.TabIndex = FAX_PROGRAMMER_INFO;
            this.lblTitle.Tag = "TXT=LADDERINFO_TITLE;";
            this.lblTitle.Text = "Title:";
            // 
            // txtVersion
            // 
            this.txtVersion.Border.Class = "TextBoxBorder";
            this.txtVersion.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtVersion.Location = new System.Drawing.Point(365, 71);
            this.txtVersion.Name = "txtVersion";
            this.txtVersion.Size = new System.Drawing.Size(152, 21);
            this.txtVersion.TabIndex = 4;
            this.txtVersion.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBoxes_KeyDown);
            // 
            // txtControlNo
            // 
            this.txtControlNo.Border.Class = "TextBoxBorder";
            this.txtControlNo.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtControlNo.Location = new System.Drawing.Point(365, 38);
            this.txtControlNo.Name = "txtControlNo";
            this.txtControlNo.Size = new System.Drawing.Size(152, 21);
            this.txtControlNo.TabIndex = 3;
            this.txtControlNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBoxes_KeyDown);
            // 
            // txtTitle
            // 
            this.txtTitle.Border.Class = "TextBoxBorder";
            this.txtTitle.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtTitle.Location = new System.Drawing.Point(83, 3);
            this.txtTitle.Name = "txtTitle";
            this.txtTitle.Size = new System.Drawing.Size(434, 21);
            this.txtTitle.TabIndex = 0;
            this.txtTitle.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBoxes_KeyDown);
            // 
            // tbpLadderInfoSettings
            // 
            this.tbpLadderInfoSettings.AttachedControl = this.tabControlPanelLadderInfoSettings;
            this.tbpLadderInfoSettings.Name = "tbpLadderInfoSettings";
            this.tbpLadderInfoSettings.Text = "Ladder Info Settings";
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(538, 635);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 24);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Tag = "TXT=CANCEL_0;";
            this.btnCancel.Text = "Cancel";
            this.btnCancel.ThemeAware = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOK.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnOK.Location = new System.Drawing.Point(451, 635);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 24);
            this.btnOK.TabIndex = 0;
            this.btnOK.Tag = "TXT=OK_0;";
            this.btnOK.Text = "OK";
            this.btnOK.ThemeAware = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // chkExpansionModuleSettings
            // 
            this.chkExpansionModuleSettings.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkExpansionModuleSettings.Location = new System.Drawing.Point(FILE_NAME, 176);
            this.chkExpansionModuleSettings.Name = "chkExpansionModuleSettings";
            this.chkExpansionModuleSettings.Size = new System.Drawing.Size(300, 23);
            this.chkExpansionModuleSettings.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkExpansionModuleSettings.TabIndex = 8;
            this.chkExpansionModuleSettings.Tag = "TXT=COMPARISON_EXPANSIOM_MODULE_0;";
            this.chkExpansionModuleSettings.Text = "Expansion Module Settings";
            // 
            // PrintSettingsDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(633, 665);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.tbcPrint);
            this.Controls.Add(this.btnOK);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PrintSettingsDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "TXT=PRINTSETTINGS_DIALOG;";
            this.Text = "Print Settings";
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.PrintSettingsDialog_HelpButtonClicked);
            this.Load += new System.EventHandler(this.PrintSettings_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.PrintSettingsDialog_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.tbcPrint)).EndInit();
            this.tbcPrint.ResumeLayout(false);
            this.tabControlPanelCorssReferenceSettings.ResumeLayout(false);
            this.tabControlPanelCorssReferenceSettings.PerformLayout();
            this.grpCRDataToPrint.ResumeLayout(false);
            this.grpCRDataToPrint.PerformLayout();
            this.tabControlPanelPrintItems.ResumeLayout(false);
            this.grpItems.ResumeLayout(false);
            this.tabControlPanelHeaderAndFooterSettings.ResumeLayout(false);
            this.grpFooter.ResumeLayout(false);
            this.grpFooter.PerformLayout();
            this.grpInsertAutoTextFooter.ResumeLayout(false);
            this.grpHeader.ResumeLayout(false);
            this.grpHeader.PerformLayout();
            this.grpInsertAutoTextHeader.ResumeLayout(false);
            this.tabControlPanelCoverPageSettings.ResumeLayout(false);
            this.grpUserInfo.ResumeLayout(false);
            this.grpUserInfo.PerformLayout();
            this.grpProgrammerInfo.ResumeLayout(false);
            this.grpProgrammerInfo.PerformLayout();
            this.grpLadderInfoCPS.ResumeLayout(false);
            this.grpLadderInfoCPS.PerformLayout();
            this.tabControlPanelLadderInfoSettings.ResumeLayout(false);
            this.grpProgrammerInfoLIS.ResumeLayout(false);
            this.grpProgrammerInfoLIS.PerformLayout();
            this.grpCommentLIS.ResumeLayout(false);
            this.grpUserInfoLIS.ResumeLayout(false);
            this.grpUserInfoLIS.PerformLayout();
            this.grpLadderInfoLIS.ResumeLayout(false);
            this.grpLadderInfoLIS.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtpDeliveredOn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpCreatedOn)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
