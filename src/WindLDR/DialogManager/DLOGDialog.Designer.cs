namespace WindLDR.DialogManager
{
    public partial class DLOGDialog : System.Windows.Forms.Form
    {

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tabControlPanel3 = new DevComponents.DotNetBar.TabControlPanel();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.btnOk = new DevComponents.DotNetBar.ButtonX();
            this.tcDialog = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.panelFBDGeneralTab = new DevComponents.DotNetBar.PanelEx();
            this.label1 = new System.Windows.Forms.Label();
            this.btnDestinationTagEditorFBD = new DevComponents.DotNetBar.ButtonX();
            this.txtSourceTagNameFBD = new WLRNV4CommonDialog.Controls.TagControlLib.TagTextBox();
            this.txtSourceCommentFBD = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblTagNameFBD = new DevComponents.DotNetBar.LabelX();
            this.lblCommentFBD = new DevComponents.DotNetBar.LabelX();
            this.lbDeviceAddressFBD = new DevComponents.DotNetBar.LabelX();
            this.txtSourceAllocationNoFBD = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtDestinationAllocationNo = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtSourceAllocationNo = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtDestinationComment = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtSourceComment = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblD2 = new System.Windows.Forms.Label();
            this.lblD1 = new System.Windows.Forms.Label();
            this.btnDestinationTagEditor = new DevComponents.DotNetBar.ButtonX();
            this.btnSourceTagNameEditor = new DevComponents.DotNetBar.ButtonX();
            this.txtDestinationTagName = new WLRNV4CommonDialog.Controls.TagControlLib.TagTextBox();
            this.txtSourceTagName = new WLRNV4CommonDialog.Controls.TagControlLib.TagTextBox();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.groupPanelOfSize = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.lblLoddingSize = new DevComponents.DotNetBar.LabelX();
            this.lblMaxSize = new DevComponents.DotNetBar.LabelX();
            this.lblRemainingSize = new DevComponents.DotNetBar.LabelX();
            this.lblScan = new DevComponents.DotNetBar.LabelX();
            this.labelX7 = new DevComponents.DotNetBar.LabelX();
            this.lblAccumualationValue = new DevComponents.DotNetBar.LabelX();
            this.lblMaxSizeValue = new DevComponents.DotNetBar.LabelX();
            this.lblBytes = new DevComponents.DotNetBar.LabelX();
            this.lblAccumulationText = new DevComponents.DotNetBar.LabelX();
            this.dataGridViewX1 = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.TagName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new DevComponents.DotNetBar.Controls.DataGridViewButtonXColumn();
            this.DeviceAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Repeat = new WLRNV4CommonDialog.Controls.DataGridViewControlLib.DataGridViewNumericUpDownColumn();
            this.txtFoldername = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblFolderName = new DevComponents.DotNetBar.LabelX();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.itemPanel1 = new DevComponents.DotNetBar.ItemPanel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtOutputExample = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelOutputExample = new DevComponents.DotNetBar.LabelX();
            this.comboEncloseCharacterOfDateTime = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.comboFirstCharacterOfDateTime = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.comboDelimiterOfDateTime = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelEnclosureCharacterOfDateTime = new DevComponents.DotNetBar.LabelX();
            this.labelFirstCharacterOfDataTime = new DevComponents.DotNetBar.LabelX();
            this.labelDelimiterOfDateTime = new DevComponents.DotNetBar.LabelX();
            this.labelDateTimeFormat = new DevComponents.DotNetBar.LabelX();
            this.chkChangeDateTimeFormat = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.comboDateTimeOutput = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelDateTimeOutput = new DevComponents.DotNetBar.LabelX();
            this.labelHeaderOutput = new DevComponents.DotNetBar.LabelX();
            this.groupPanel5 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.labelHeaderFormat = new DevComponents.DotNetBar.LabelX();
            this.labelDataColumn = new DevComponents.DotNetBar.LabelX();
            this.labelCharacterSet = new DevComponents.DotNetBar.LabelX();
            this.labelDateAndTimeColumn = new DevComponents.DotNetBar.LabelX();
            this.txtOptional = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.comboCharset = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.comboDatalabel = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.chkOptional = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkWebpage = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.comboHeaderOutput = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.chkOutputOnlyFirstLineOfFile = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupPanel1 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.lblDefineRange = new DevComponents.DotNetBar.LabelX();
            this.btnCSVpath = new DevComponents.DotNetBar.ButtonX();
            this.labelBaseFilename = new DevComponents.DotNetBar.LabelX();
            this.lblCSVAllocation = new DevComponents.DotNetBar.LabelX();
            this.labelFolderStructureAdvance = new System.Windows.Forms.Label();
            this.labelTriggerOfSwitching = new System.Windows.Forms.Label();
            this.lblCSVOutOfLange = new DevComponents.DotNetBar.LabelX();
            this.labelFilename = new System.Windows.Forms.Label();
            this.labelFolderStructure = new System.Windows.Forms.Label();
            this.chkCSVpath = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.txtCSVpath = new WLRNV4CommonDialog.Controls.TagControlLib.TagTextBox();
            this.numFileLimit1 = new DevComponents.Editors.IntegerInput();
            this.IntSuppress = new DevComponents.Editors.IntegerInput();
            this.labelTriggerOfSwitchingAdvance = new DevComponents.DotNetBar.LabelX();
            this.chkTimestamp = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.labelDigit = new DevComponents.DotNetBar.LabelX();
            this.chkSuppress = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.labelFilenameAdvance = new DevComponents.DotNetBar.LabelX();
            this.chkFileLimit = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.btnFileChange = new DevComponents.DotNetBar.ButtonX();
            this.txtFileChange = new WLRNV4CommonDialog.Controls.TagControlLib.TagTextBox();
            this.chkBasic = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkAdvance = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.btnDefine = new DevComponents.DotNetBar.ButtonX();
            this.btnAdd = new DevComponents.DotNetBar.ButtonX();
            this.txtDefine = new WLRNV4CommonDialog.Controls.TagControlLib.TagTextBox();
            this.txtAdd = new WLRNV4CommonDialog.Controls.TagControlLib.TagTextBox();
            this.txtFilename = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.comboAdd = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.chkDefine = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkAdd = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.lblAddressAllocation = new DevComponents.DotNetBar.LabelX();
            this.labelOutOfLange = new DevComponents.DotNetBar.LabelX();
            this.controlContainerItem6 = new DevComponents.DotNetBar.ControlContainerItem();
            this.dataGridViewButtonColumn1 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.lblFBDBlockNumberComment = new System.Windows.Forms.Label();
            this.txtBlockNumber = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtBlockNumberComment = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblFBDBlockName = new System.Windows.Forms.Label();
            this.controlContainerItem1 = new DevComponents.DotNetBar.ControlContainerItem();
            this.controlContainerItem2 = new DevComponents.DotNetBar.ControlContainerItem();
            this.controlContainerItem3 = new DevComponents.DotNetBar.ControlContainerItem();
            this.checkBoxX4 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.dataGridViewNumericUpDownColumn1 = new WLRNV4CommonDialog.Controls.DataGridViewControlLib.DataGridViewNumericUpDownColumn();
            this.controlContainerItem5 = new DevComponents.DotNetBar.ControlContainerItem();
            this.controlContainerItem4 = new DevComponents.DotNetBar.ControlContainerItem();
            this.controlContainerItem7 = new DevComponents.DotNetBar.ControlContainerItem();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tcDialog.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.panelFBDGeneralTab.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.groupPanelOfSize.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewX1)).BeginInit();
            this.tabPage3.SuspendLayout();
            this.itemPanel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupPanel5.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numFileLimit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.IntSuppress)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControlPanel3
            // 
            this.tabControlPanel3.Location = new System.Drawing.Point(0, 0);
            this.tabControlPanel3.Name = "tabControlPanel3";
            this.tabControlPanel3.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel3.Size = new System.Drawing.Size(200, 100);
            this.tabControlPanel3.TabIndex = 0;
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(799, 645);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Tag = "TXT=CANCEL_0;";
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOk.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.btnOk.Location = new System.Drawing.Point(718, 645);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnOk.TabIndex = 1;
            this.btnOk.Tag = "TXT=OK_0;";
            this.btnOk.Text = "Ok";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // tcDialog
            // 
            this.tcDialog.Controls.Add(this.tabPage1);
            this.tcDialog.Controls.Add(this.tabPage2);
            this.tcDialog.Controls.Add(this.tabPage3);
            this.tcDialog.Location = new System.Drawing.Point(12, 0);
            this.tcDialog.Name = "tcDialog";
            this.tcDialog.SelectedIndex = 0;
            this.tcDialog.Size = new System.Drawing.Size(879, 642);
            this.tcDialog.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage1.Controls.Add(this.panelFBDGeneralTab);
            this.tabPage1.Controls.Add(this.txtDestinationAllocationNo);
            this.tabPage1.Controls.Add(this.txtSourceAllocationNo);
            this.tabPage1.Controls.Add(this.txtDestinationComment);
            this.tabPage1.Controls.Add(this.txtSourceComment);
            this.tabPage1.Controls.Add(this.lblD2);
            this.tabPage1.Controls.Add(this.lblD1);
            this.tabPage1.Controls.Add(this.btnDestinationTagEditor);
            this.tabPage1.Controls.Add(this.btnSourceTagNameEditor);
            this.tabPage1.Controls.Add(this.txtDestinationTagName);
            this.tabPage1.Controls.Add(this.txtSourceTagName);
            this.tabPage1.Controls.Add(this.labelX1);
            this.tabPage1.Controls.Add(this.labelX2);
            this.tabPage1.Controls.Add(this.labelX4);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(871, 616);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Tag = "TXT=DEVICES_0;";
            this.tabPage1.Text = "Devices";
            // 
            // panelFBDGeneralTab
            // 
            this.panelFBDGeneralTab.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelFBDGeneralTab.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelFBDGeneralTab.Controls.Add(this.label1);
            this.panelFBDGeneralTab.Controls.Add(this.btnDestinationTagEditorFBD);
            this.panelFBDGeneralTab.Controls.Add(this.txtSourceTagNameFBD);
            this.panelFBDGeneralTab.Controls.Add(this.txtSourceCommentFBD);
            this.panelFBDGeneralTab.Controls.Add(this.lblTagNameFBD);
            this.panelFBDGeneralTab.Controls.Add(this.lblCommentFBD);
            this.panelFBDGeneralTab.Controls.Add(this.lbDeviceAddressFBD);
            this.panelFBDGeneralTab.Controls.Add(this.txtSourceAllocationNoFBD);
            this.panelFBDGeneralTab.Location = new System.Drawing.Point(6, 16);
            this.panelFBDGeneralTab.Name = "panelFBDGeneralTab";
            this.panelFBDGeneralTab.Size = new System.Drawing.Size(450, 206);
            this.panelFBDGeneralTab.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelFBDGeneralTab.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
            this.panelFBDGeneralTab.Style.BackColor2.Color = System.Drawing.SystemColors.Control;
            this.panelFBDGeneralTab.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelFBDGeneralTab.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelFBDGeneralTab.Style.GradientAngle = 90;
            this.panelFBDGeneralTab.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(143, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(112, 13);
            this.label1.TabIndex = 0;
            this.label1.Tag = "TXT=FBD_LOGGING_GRP_EXECUTIONSTATUS_0;";
            this.label1.Text = "D1 (Execution Status)";
            // 
            // btnDestinationTagEditorFBD
            // 
            this.btnDestinationTagEditorFBD.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDestinationTagEditorFBD.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.btnDestinationTagEditorFBD.Location = new System.Drawing.Point(240, 31);
            this.btnDestinationTagEditorFBD.Name = "btnDestinationTagEditorFBD";
            this.btnDestinationTagEditorFBD.Size = new System.Drawing.Size(18, 17);
            this.btnDestinationTagEditorFBD.TabIndex = 3;
            this.btnDestinationTagEditorFBD.TabStop = false;
            this.btnDestinationTagEditorFBD.Tag = "";
            this.btnDestinationTagEditorFBD.Text = "...";
            this.btnDestinationTagEditorFBD.Click += new System.EventHandler(this.btnDestinationTagEditorFBD_Click);
            // 
            // txtSourceTagNameFBD
            // 
            this.txtSourceTagNameFBD.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.txtSourceTagNameFBD.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.txtSourceTagNameFBD.BackColor = System.Drawing.SystemColors.Window;
            // 
            // 
            // 
            this.txtSourceTagNameFBD.Border.Class = "TextBoxBorder";
            this.txtSourceTagNameFBD.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtSourceTagNameFBD.ForeColor = System.Drawing.Color.Black;
            this.txtSourceTagNameFBD.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtSourceTagNameFBD.IsExistAutoCompListData = false;
            this.txtSourceTagNameFBD.IsItemSelectedEnter = false;
            this.txtSourceTagNameFBD.Location = new System.Drawing.Point(143, 29);
            this.txtSourceTagNameFBD.MaxLength = 20;
            this.txtSourceTagNameFBD.Name = "txtSourceTagNameFBD";
            this.txtSourceTagNameFBD.Size = new System.Drawing.Size(117, 21);
            this.txtSourceTagNameFBD.TabIndex = 2;
            this.txtSourceTagNameFBD.TextChanged += new System.EventHandler(this.txtSourceTagNameFBD_TextChanged);
            this.txtSourceTagNameFBD.Enter += new System.EventHandler(this.txtSourceTagNameFBD_Enter);
            this.txtSourceTagNameFBD.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtTagName_KeyDown);
            this.txtSourceTagNameFBD.Leave += new System.EventHandler(this.txtSourceTagNameFBD_Leave);
            // 
            // txtSourceCommentFBD
            // 
            this.txtSourceCommentFBD.AcceptsReturn = true;
            // 
            // 
            // 
            this.txtSourceCommentFBD.Border.Class = "TextBoxBorder";
            this.txtSourceCommentFBD.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtSourceCommentFBD.Enabled = false;
            this.txtSourceCommentFBD.Location = new System.Drawing.Point(143, 106);
            this.txtSourceCommentFBD.MaxLength = 255;
            this.txtSourceCommentFBD.Multiline = true;
            this.txtSourceCommentFBD.Name = "txtSourceCommentFBD";
            this.txtSourceCommentFBD.Size = new System.Drawing.Size(117, 85);
            this.txtSourceCommentFBD.TabIndex = 7;
            this.txtSourceCommentFBD.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSourceCommentFBD_KeyDown);
            // 
            // lblTagNameFBD
            // 
            this.lblTagNameFBD.AutoSize = true;
            this.lblTagNameFBD.BackColor = System.Drawing.SystemColors.Control;
            // 
            // 
            // 
            this.lblTagNameFBD.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblTagNameFBD.Location = new System.Drawing.Point(15, 31);
            this.lblTagNameFBD.Name = "lblTagNameFBD";
            this.lblTagNameFBD.Size = new System.Drawing.Size(62, 17);
            this.lblTagNameFBD.TabIndex = 1;
            this.lblTagNameFBD.Tag = "TXT=TAG NAME_0;";
            this.lblTagNameFBD.Text = "Tag Name:";
            // 
            // lblCommentFBD
            // 
            this.lblCommentFBD.AutoSize = true;
            this.lblCommentFBD.BackColor = System.Drawing.SystemColors.Control;
            // 
            // 
            // 
            this.lblCommentFBD.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblCommentFBD.Location = new System.Drawing.Point(15, 106);
            this.lblCommentFBD.Name = "lblCommentFBD";
            this.lblCommentFBD.Size = new System.Drawing.Size(58, 17);
            this.lblCommentFBD.TabIndex = 6;
            this.lblCommentFBD.Tag = "TXT=COMMENT_1;";
            this.lblCommentFBD.Text = "Comment:";
            // 
            // lbDeviceAddressFBD
            // 
            this.lbDeviceAddressFBD.AutoSize = true;
            this.lbDeviceAddressFBD.BackColor = System.Drawing.SystemColors.Control;
            // 
            // 
            // 
            this.lbDeviceAddressFBD.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbDeviceAddressFBD.Location = new System.Drawing.Point(15, 62);
            this.lbDeviceAddressFBD.Name = "lbDeviceAddressFBD";
            this.lbDeviceAddressFBD.Size = new System.Drawing.Size(86, 17);
            this.lbDeviceAddressFBD.TabIndex = 4;
            this.lbDeviceAddressFBD.Tag = "TXT=ALLOCATION_NUMBER_1;";
            this.lbDeviceAddressFBD.Text = "Device Address:";
            // 
            // txtSourceAllocationNoFBD
            // 
            // 
            // 
            // 
            this.txtSourceAllocationNoFBD.Border.Class = "TextBoxBorder";
            this.txtSourceAllocationNoFBD.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtSourceAllocationNoFBD.Enabled = false;
            this.txtSourceAllocationNoFBD.Location = new System.Drawing.Point(143, 60);
            this.txtSourceAllocationNoFBD.MaxLength = 9;
            this.txtSourceAllocationNoFBD.Name = "txtSourceAllocationNoFBD";
            this.txtSourceAllocationNoFBD.Size = new System.Drawing.Size(117, 21);
            this.txtSourceAllocationNoFBD.TabIndex = 5;
            // 
            // txtDestinationAllocationNo
            // 
            // 
            // 
            // 
            this.txtDestinationAllocationNo.Border.Class = "TextBoxBorder";
            this.txtDestinationAllocationNo.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtDestinationAllocationNo.Enabled = false;
            this.txtDestinationAllocationNo.Location = new System.Drawing.Point(323, 75);
            this.txtDestinationAllocationNo.MaxLength = 9;
            this.txtDestinationAllocationNo.Name = "txtDestinationAllocationNo";
            this.txtDestinationAllocationNo.Size = new System.Drawing.Size(117, 21);
            this.txtDestinationAllocationNo.TabIndex = 9;
            // 
            // txtSourceAllocationNo
            // 
            // 
            // 
            // 
            this.txtSourceAllocationNo.Border.Class = "TextBoxBorder";
            this.txtSourceAllocationNo.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtSourceAllocationNo.Enabled = false;
            this.txtSourceAllocationNo.Location = new System.Drawing.Point(183, 75);
            this.txtSourceAllocationNo.MaxLength = 9;
            this.txtSourceAllocationNo.Name = "txtSourceAllocationNo";
            this.txtSourceAllocationNo.Size = new System.Drawing.Size(117, 21);
            this.txtSourceAllocationNo.TabIndex = 4;
            // 
            // txtDestinationComment
            // 
            this.txtDestinationComment.AcceptsReturn = true;
            // 
            // 
            // 
            this.txtDestinationComment.Border.Class = "TextBoxBorder";
            this.txtDestinationComment.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtDestinationComment.Enabled = false;
            this.txtDestinationComment.Location = new System.Drawing.Point(323, 123);
            this.txtDestinationComment.MaxLength = 255;
            this.txtDestinationComment.Multiline = true;
            this.txtDestinationComment.Name = "txtDestinationComment";
            this.txtDestinationComment.Size = new System.Drawing.Size(117, 85);
            this.txtDestinationComment.TabIndex = 10;
            this.txtDestinationComment.TextChanged += new System.EventHandler(this.txtDestinationComment_TextChanged);
            this.txtDestinationComment.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDestinationComment_KeyDown);
            // 
            // txtSourceComment
            // 
            this.txtSourceComment.AcceptsReturn = true;
            // 
            // 
            // 
            this.txtSourceComment.Border.Class = "TextBoxBorder";
            this.txtSourceComment.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtSourceComment.Enabled = false;
            this.txtSourceComment.Location = new System.Drawing.Point(183, 123);
            this.txtSourceComment.MaxLength = 255;
            this.txtSourceComment.Multiline = true;
            this.txtSourceComment.Name = "txtSourceComment";
            this.txtSourceComment.Size = new System.Drawing.Size(117, 85);
            this.txtSourceComment.TabIndex = 5;
            this.txtSourceComment.TextChanged += new System.EventHandler(this.txtSourceComment_TextChanged);
            this.txtSourceComment.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSourceComment_KeyDown);
            // 
            // lblD2
            // 
            this.lblD2.AutoSize = true;
            this.lblD2.Location = new System.Drawing.Point(320, 25);
            this.lblD2.Name = "lblD2";
            this.lblD2.Size = new System.Drawing.Size(115, 13);
            this.lblD2.TabIndex = 2;
            this.lblD2.Tag = "TXT=D2_EXECUTION_STATUS;";
            this.lblD2.Text = "D2(Execution Output) ";
            // 
            // lblD1
            // 
            this.lblD1.AutoSize = true;
            this.lblD1.Location = new System.Drawing.Point(179, 25);
            this.lblD1.Name = "lblD1";
            this.lblD1.Size = new System.Drawing.Size(121, 13);
            this.lblD1.TabIndex = 1;
            this.lblD1.Tag = "TXT=D1_COMPLETION_STATUSDLOG;";
            this.lblD1.Text = "D1(Completion Output) ";
            // 
            // btnDestinationTagEditor
            // 
            this.btnDestinationTagEditor.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDestinationTagEditor.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.btnDestinationTagEditor.Location = new System.Drawing.Point(420, 46);
            this.btnDestinationTagEditor.Name = "btnDestinationTagEditor";
            this.btnDestinationTagEditor.Size = new System.Drawing.Size(18, 17);
            this.btnDestinationTagEditor.TabIndex = 8;
            this.btnDestinationTagEditor.TabStop = false;
            this.btnDestinationTagEditor.Tag = "";
            this.btnDestinationTagEditor.Text = "...";
            this.btnDestinationTagEditor.Click += new System.EventHandler(this.btnDestinationTagEditor_Click);
            // 
            // btnSourceTagNameEditor
            // 
            this.btnSourceTagNameEditor.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSourceTagNameEditor.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.btnSourceTagNameEditor.Location = new System.Drawing.Point(280, 46);
            this.btnSourceTagNameEditor.Name = "btnSourceTagNameEditor";
            this.btnSourceTagNameEditor.Size = new System.Drawing.Size(18, 17);
            this.btnSourceTagNameEditor.TabIndex = 6;
            this.btnSourceTagNameEditor.TabStop = false;
            this.btnSourceTagNameEditor.Tag = "";
            this.btnSourceTagNameEditor.Text = "...";
            this.btnSourceTagNameEditor.Click += new System.EventHandler(this.btnSourceTagNameEditor_Click);
            // 
            // txtDestinationTagName
            // 
            this.txtDestinationTagName.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.txtDestinationTagName.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.txtDestinationTagName.BackColor = System.Drawing.SystemColors.Window;
            // 
            // 
            // 
            this.txtDestinationTagName.Border.Class = "TextBoxBorder";
            this.txtDestinationTagName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtDestinationTagName.ForeColor = System.Drawing.Color.Black;
            this.txtDestinationTagName.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtDestinationTagName.IsExistAutoCompListData = false;
            this.txtDestinationTagName.IsItemSelectedEnter = false;
            this.txtDestinationTagName.Location = new System.Drawing.Point(323, 44);
            this.txtDestinationTagName.MaxLength = 20;
            this.txtDestinationTagName.Name = "txtDestinationTagName";
            this.txtDestinationTagName.Size = new System.Drawing.Size(117, 21);
            this.txtDestinationTagName.TabIndex = 7;
            this.txtDestinationTagName.TextChanged += new System.EventHandler(this.txtDestinationTagName_TextChanged);
            this.txtDestinationTagName.Enter += new System.EventHandler(this.txtSourceTagName_Enter);
            this.txtDestinationTagName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtTagName_KeyDown);
            this.txtDestinationTagName.Leave += new System.EventHandler(this.txtSourceTagName_Leave);
            // 
            // txtSourceTagName
            // 
            this.txtSourceTagName.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.txtSourceTagName.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.txtSourceTagName.BackColor = System.Drawing.SystemColors.Window;
            // 
            // 
            // 
            this.txtSourceTagName.Border.Class = "TextBoxBorder";
            this.txtSourceTagName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtSourceTagName.ForeColor = System.Drawing.Color.Black;
            this.txtSourceTagName.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtSourceTagName.IsExistAutoCompListData = false;
            this.txtSourceTagName.IsItemSelectedEnter = false;
            this.txtSourceTagName.Location = new System.Drawing.Point(183, 44);
            this.txtSourceTagName.MaxLength = 20;
            this.txtSourceTagName.Name = "txtSourceTagName";
            this.txtSourceTagName.Size = new System.Drawing.Size(117, 21);
            this.txtSourceTagName.TabIndex = 3;
            this.txtSourceTagName.TextChanged += new System.EventHandler(this.txtSourceTagName_TextChanged);
            this.txtSourceTagName.Enter += new System.EventHandler(this.txtSourceTagName_Enter);
            this.txtSourceTagName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtTagName_KeyDown);
            this.txtSourceTagName.Leave += new System.EventHandler(this.txtSourceTagName_Leave);
            // 
            // labelX1
            // 
            this.labelX1.AutoSize = true;
            this.labelX1.BackColor = System.Drawing.SystemColors.Control;
            // 
            // 
            // 
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.Location = new System.Drawing.Point(19, 123);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(58, 17);
            this.labelX1.TabIndex = 130;
            this.labelX1.Tag = "TXT=COMMENT_1;";
            this.labelX1.Text = "Comment:";
            // 
            // labelX2
            // 
            this.labelX2.AutoSize = true;
            this.labelX2.BackColor = System.Drawing.SystemColors.Control;
            // 
            // 
            // 
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX2.Location = new System.Drawing.Point(19, 79);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(86, 17);
            this.labelX2.TabIndex = 129;
            this.labelX2.Tag = "TXT=ALLOCATION_NUMBER_1;";
            this.labelX2.Text = "Device Address:";
            // 
            // labelX4
            // 
            this.labelX4.AutoSize = true;
            this.labelX4.BackColor = System.Drawing.SystemColors.Control;
            // 
            // 
            // 
            this.labelX4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX4.Location = new System.Drawing.Point(19, 48);
            this.labelX4.Name = "labelX4";
            this.labelX4.Size = new System.Drawing.Size(62, 17);
            this.labelX4.TabIndex = 128;
            this.labelX4.Tag = "TXT=TAG NAME_0;";
            this.labelX4.Text = "Tag Name:";
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage2.Controls.Add(this.groupPanelOfSize);
            this.tabPage2.Controls.Add(this.dataGridViewX1);
            this.tabPage2.Controls.Add(this.txtFoldername);
            this.tabPage2.Controls.Add(this.lblFolderName);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(871, 616);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Tag = "TXT=SETTING_3;";
            this.tabPage2.Text = "Settings";
            // 
            // groupPanelOfSize
            // 
            this.groupPanelOfSize.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanelOfSize.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanelOfSize.Controls.Add(this.lblLoddingSize);
            this.groupPanelOfSize.Controls.Add(this.lblMaxSize);
            this.groupPanelOfSize.Controls.Add(this.lblRemainingSize);
            this.groupPanelOfSize.Controls.Add(this.lblScan);
            this.groupPanelOfSize.Controls.Add(this.labelX7);
            this.groupPanelOfSize.Controls.Add(this.lblAccumualationValue);
            this.groupPanelOfSize.Controls.Add(this.lblMaxSizeValue);
            this.groupPanelOfSize.Controls.Add(this.lblBytes);
            this.groupPanelOfSize.Controls.Add(this.lblAccumulationText);
            this.groupPanelOfSize.Location = new System.Drawing.Point(3, 338);
            this.groupPanelOfSize.Name = "groupPanelOfSize";
            this.groupPanelOfSize.Size = new System.Drawing.Size(503, 90);
            // 
            // 
            // 
            this.groupPanelOfSize.Style.BackColor = System.Drawing.SystemColors.Control;
            this.groupPanelOfSize.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.groupPanelOfSize.Style.BackColorGradientAngle = 90;
            this.groupPanelOfSize.Style.BorderBottomWidth = 1;
            this.groupPanelOfSize.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanelOfSize.Style.BorderLeftWidth = 1;
            this.groupPanelOfSize.Style.BorderRightWidth = 1;
            this.groupPanelOfSize.Style.BorderTopWidth = 1;
            this.groupPanelOfSize.Style.CornerDiameter = 4;
            this.groupPanelOfSize.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanelOfSize.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanelOfSize.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanelOfSize.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanelOfSize.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanelOfSize.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanelOfSize.TabIndex = 3;
            // 
            // lblLoddingSize
            // 
            // 
            // 
            // 
            this.lblLoddingSize.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblLoddingSize.Location = new System.Drawing.Point(3, 3);
            this.lblLoddingSize.Name = "lblLoddingSize";
            this.lblLoddingSize.Size = new System.Drawing.Size(201, 23);
            this.lblLoddingSize.TabIndex = 0;
            this.lblLoddingSize.Tag = "";
            this.lblLoddingSize.Text = "Logging Data Size";
            // 
            // lblMaxSize
            // 
            // 
            // 
            // 
            this.lblMaxSize.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblMaxSize.Location = new System.Drawing.Point(297, 3);
            this.lblMaxSize.Name = "lblMaxSize";
            this.lblMaxSize.Size = new System.Drawing.Size(183, 23);
            this.lblMaxSize.TabIndex = 2;
            this.lblMaxSize.Tag = "TXT=INST_MAX_SIZE;";
            this.lblMaxSize.Text = "Remaining size";
            // 
            // lblRemainingSize
            // 
            // 
            // 
            // 
            this.lblRemainingSize.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblRemainingSize.Location = new System.Drawing.Point(3, 32);
            this.lblRemainingSize.Name = "lblRemainingSize";
            this.lblRemainingSize.Size = new System.Drawing.Size(201, 23);
            this.lblRemainingSize.TabIndex = 3;
            this.lblRemainingSize.Tag = "TXT=INST_REMAINING_SIZE;";
            this.lblRemainingSize.Text = "Remaining size";
            // 
            // lblScan
            // 
            // 
            // 
            // 
            this.lblScan.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblScan.Location = new System.Drawing.Point(297, 59);
            this.lblScan.Name = "lblScan";
            this.lblScan.Size = new System.Drawing.Size(186, 23);
            this.lblScan.TabIndex = 8;
            this.lblScan.Tag = "TXT=INST_SCAN;";
            this.lblScan.Text = "scan";
            this.lblScan.Visible = false;
            // 
            // labelX7
            // 
            // 
            // 
            // 
            this.labelX7.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX7.Location = new System.Drawing.Point(191, 3);
            this.labelX7.Name = "labelX7";
            this.labelX7.Size = new System.Drawing.Size(94, 23);
            this.labelX7.TabIndex = 1;
            this.labelX7.Text = "0";
            this.labelX7.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // lblAccumualationValue
            // 
            // 
            // 
            // 
            this.lblAccumualationValue.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblAccumualationValue.Location = new System.Drawing.Point(191, 59);
            this.lblAccumualationValue.Name = "lblAccumualationValue";
            this.lblAccumualationValue.Size = new System.Drawing.Size(94, 23);
            this.lblAccumualationValue.TabIndex = 7;
            this.lblAccumualationValue.Tag = "";
            this.lblAccumualationValue.Text = "0";
            this.lblAccumualationValue.TextAlignment = System.Drawing.StringAlignment.Far;
            this.lblAccumualationValue.Visible = false;
            // 
            // lblMaxSizeValue
            // 
            // 
            // 
            // 
            this.lblMaxSizeValue.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblMaxSizeValue.Location = new System.Drawing.Point(191, 32);
            this.lblMaxSizeValue.Name = "lblMaxSizeValue";
            this.lblMaxSizeValue.Size = new System.Drawing.Size(94, 23);
            this.lblMaxSizeValue.TabIndex = 4;
            this.lblMaxSizeValue.Text = "1024";
            this.lblMaxSizeValue.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // lblBytes
            // 
            // 
            // 
            // 
            this.lblBytes.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblBytes.Location = new System.Drawing.Point(297, 32);
            this.lblBytes.Name = "lblBytes";
            this.lblBytes.Size = new System.Drawing.Size(183, 23);
            this.lblBytes.TabIndex = 5;
            this.lblBytes.Tag = "TXT=INST_BYTES;";
            this.lblBytes.Text = "bytes";
            // 
            // lblAccumulationText
            // 
            // 
            // 
            // 
            this.lblAccumulationText.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblAccumulationText.Location = new System.Drawing.Point(3, 59);
            this.lblAccumulationText.Name = "lblAccumulationText";
            this.lblAccumulationText.Size = new System.Drawing.Size(201, 23);
            this.lblAccumulationText.TabIndex = 6;
            this.lblAccumulationText.Tag = "TXT=INST_ACCUMULATION;";
            this.lblAccumulationText.Text = "Accumulation Size";
            this.lblAccumulationText.Visible = false;
            // 
            // dataGridViewX1
            // 
            this.dataGridViewX1.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.dataGridViewX1.AllowUserToAddRows = false;
            this.dataGridViewX1.AllowUserToDeleteRows = false;
            this.dataGridViewX1.AllowUserToResizeColumns = false;
            this.dataGridViewX1.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewX1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewX1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridViewX1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.TagName,
            this.Column2,
            this.DeviceAddress,
            this.Repeat});
            this.dataGridViewX1.Cursor = System.Windows.Forms.Cursors.Default;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewX1.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewX1.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dataGridViewX1.Location = new System.Drawing.Point(3, 60);
            this.dataGridViewX1.Margin = new System.Windows.Forms.Padding(0);
            this.dataGridViewX1.MultiSelect = false;
            this.dataGridViewX1.Name = "dataGridViewX1";
            this.dataGridViewX1.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dataGridViewX1.RowHeadersVisible = false;
            this.dataGridViewX1.RowTemplate.Height = 21;
            this.dataGridViewX1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dataGridViewX1.ShowCellToolTips = false;
            this.dataGridViewX1.Size = new System.Drawing.Size(455, 262);
            this.dataGridViewX1.TabIndex = 2;
            this.dataGridViewX1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewX1_CellClick);
            this.dataGridViewX1.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewX1_CellEnter);
            this.dataGridViewX1.CellLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewX1_CellLeave);
            this.dataGridViewX1.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewX1_CellValueChanged);
            this.dataGridViewX1.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dataGridViewX1_EditingControlShowing);
            // 
            // TagName
            // 
            this.TagName.DataPropertyName = "Alex";
            this.TagName.FillWeight = 133.2016F;
            this.TagName.HeaderText = "Tag Name";
            this.TagName.MaxInputLength = 20;
            this.TagName.Name = "TagName";
            this.TagName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.TagName.Width = 168;
            // 
            // Column2
            // 
            this.Column2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Column2.FillWeight = 20F;
            this.Column2.HeaderText = "";
            this.Column2.MinimumWidth = 2;
            this.Column2.Name = "Column2";
            this.Column2.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column2.Text = "...";
            this.Column2.UseColumnTextForButtonValue = true;
            this.Column2.Width = 22;
            // 
            // DeviceAddress
            // 
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            this.DeviceAddress.DefaultCellStyle = dataGridViewCellStyle3;
            this.DeviceAddress.FillWeight = 116.5714F;
            this.DeviceAddress.HeaderText = "Device Address";
            this.DeviceAddress.Name = "DeviceAddress";
            this.DeviceAddress.ReadOnly = true;
            this.DeviceAddress.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.DeviceAddress.Width = 148;
            // 
            // Repeat
            // 
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            this.Repeat.DefaultCellStyle = dataGridViewCellStyle4;
            this.Repeat.FillWeight = 90.22698F;
            this.Repeat.HeaderText = "Repeat";
            this.Repeat.MinimumWidth = LengthOfYYtoHH;
            this.Repeat.Name = "Repeat";
            this.Repeat.ReadOnly = true;
            this.Repeat.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Repeat.Width = 114;
            // 
            // txtFoldername
            // 
            this.txtFoldername.BackColor = System.Drawing.Color.White;
            // 
            // 
            // 
            this.txtFoldername.Border.Class = "TextBoxBorder";
            this.txtFoldername.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtFoldername.ForeColor = System.Drawing.Color.Black;
            this.txtFoldername.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtFoldername.Location = new System.Drawing.Point(147, 21);
            this.txtFoldername.MaxLength = 8;
            this.txtFoldername.Name = "txtFoldername";
            this.txtFoldername.Size = new System.Drawing.Size(105, 21);
            this.txtFoldername.TabIndex = 1;
            this.txtFoldername.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtFoldername_KeyDown);
            // 
            // lblFolderName
            // 
            // 
            // 
            // 
            this.lblFolderName.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblFolderName.Location = new System.Drawing.Point(6, 21);
            this.lblFolderName.Name = "lblFolderName";
            this.lblFolderName.Size = new System.Drawing.Size(140, 23);
            this.lblFolderName.TabIndex = 0;
            this.lblFolderName.Tag = "TXT=INST_FOLDER_NAME;";
            this.lblFolderName.Text = "Folder Name";
            // 
            // tabPage3
            // 
            this.tabPage3.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage3.Controls.Add(this.itemPanel1);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(871, 616);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Tag = "TXT=OPTIONS_0;";
            this.tabPage3.Text = "Options";
            // 
            // itemPanel1
            // 
            // 
            // 
            // 
            this.itemPanel1.BackgroundStyle.BackColor = System.Drawing.SystemColors.Control;
            this.itemPanel1.BackgroundStyle.Class = "ItemPanel";
            this.itemPanel1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemPanel1.ContainerControlProcessDialogKey = true;
            this.itemPanel1.Controls.Add(this.groupBox1);
            this.itemPanel1.Controls.Add(this.groupBox2);
            this.itemPanel1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.controlContainerItem6});
            this.itemPanel1.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemPanel1.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.itemPanel1.Location = new System.Drawing.Point(0, 0);
            this.itemPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.itemPanel1.Name = "itemPanel1";
            this.itemPanel1.Size = new System.Drawing.Size(868, 611);
            this.itemPanel1.TabIndex = 0;
            this.itemPanel1.Text = "itemPanel1";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtOutputExample);
            this.groupBox1.Controls.Add(this.labelOutputExample);
            this.groupBox1.Controls.Add(this.comboEncloseCharacterOfDateTime);
            this.groupBox1.Controls.Add(this.comboFirstCharacterOfDateTime);
            this.groupBox1.Controls.Add(this.comboDelimiterOfDateTime);
            this.groupBox1.Controls.Add(this.labelEnclosureCharacterOfDateTime);
            this.groupBox1.Controls.Add(this.labelFirstCharacterOfDataTime);
            this.groupBox1.Controls.Add(this.labelDelimiterOfDateTime);
            this.groupBox1.Controls.Add(this.labelDateTimeFormat);
            this.groupBox1.Controls.Add(this.chkChangeDateTimeFormat);
            this.groupBox1.Controls.Add(this.comboDateTimeOutput);
            this.groupBox1.Controls.Add(this.labelDateTimeOutput);
            this.groupBox1.Controls.Add(this.labelHeaderOutput);
            this.groupBox1.Controls.Add(this.groupPanel5);
            this.groupBox1.Controls.Add(this.comboHeaderOutput);
            this.groupBox1.Controls.Add(this.chkOutputOnlyFirstLineOfFile);
            this.groupBox1.Location = new System.Drawing.Point(LengthOfFolderpath, 326);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(839, 279);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Tag = "TXT=DLOG_COMMON_CSV_FILE_SETTINGS_0;";
            this.groupBox1.Text = "CSV file settings";
            // 
            // txtOutputExample
            // 
            // 
            // 
            // 
            this.txtOutputExample.Border.Class = "TextBoxBorder";
            this.txtOutputExample.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtOutputExample.Enabled = false;
            this.txtOutputExample.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtOutputExample.Location = new System.Drawing.Point(580, 201);
            this.txtOutputExample.MaxLength = 23;
            this.txtOutputExample.Name = "txtOutputExample";
            this.txtOutputExample.ReadOnly = true;
            this.txtOutputExample.ShortcutsEnabled = false;
            this.txtOutputExample.Size = new System.Drawing.Size(187, 21);
            this.txtOutputExample.TabIndex = 15;
            this.txtOutputExample.TabStop = false;
            // 
            // labelOutputExample
            // 
            this.labelOutputExample.AutoSize = true;
            // 
            // 
            // 
            this.labelOutputExample.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelOutputExample.Location = new System.Drawing.Point(580, 182);
            this.labelOutputExample.Name = "labelOutputExample";
            this.labelOutputExample.Size = new System.Drawing.Size(90, 17);
            this.labelOutputExample.TabIndex = 14;
            this.labelOutputExample.Tag = "TXT=DLOG_COMMON_CSV_FILE_OUTPUT_EXAMPLE_0;";
            this.labelOutputExample.Text = "Output Example:";
            // 
            // comboEncloseCharacterOfDateTime
            // 
            this.comboEncloseCharacterOfDateTime.DisplayMember = "Text";
            this.comboEncloseCharacterOfDateTime.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboEncloseCharacterOfDateTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboEncloseCharacterOfDateTime.FormattingEnabled = true;
            this.comboEncloseCharacterOfDateTime.ItemHeight = 15;
            this.comboEncloseCharacterOfDateTime.Location = new System.Drawing.Point(355, 251);
            this.comboEncloseCharacterOfDateTime.Name = "comboEncloseCharacterOfDateTime";
            this.comboEncloseCharacterOfDateTime.Size = new System.Drawing.Size(206, 21);
            this.comboEncloseCharacterOfDateTime.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.comboEncloseCharacterOfDateTime.TabIndex = 13;
            this.comboEncloseCharacterOfDateTime.SelectedIndexChanged += new System.EventHandler(this.comboEncloseCharacterOfDateTime_SelectedIndexChanged);
            // 
            // comboFirstCharacterOfDateTime
            // 
            this.comboFirstCharacterOfDateTime.DisplayMember = "Text";
            this.comboFirstCharacterOfDateTime.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboFirstCharacterOfDateTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboFirstCharacterOfDateTime.FormattingEnabled = true;
            this.comboFirstCharacterOfDateTime.ItemHeight = 15;
            this.comboFirstCharacterOfDateTime.Location = new System.Drawing.Point(355, 226);
            this.comboFirstCharacterOfDateTime.Name = "comboFirstCharacterOfDateTime";
            this.comboFirstCharacterOfDateTime.Size = new System.Drawing.Size(206, 21);
            this.comboFirstCharacterOfDateTime.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.comboFirstCharacterOfDateTime.TabIndex = 11;
            this.comboFirstCharacterOfDateTime.SelectedIndexChanged += new System.EventHandler(this.comboFirstCharacterOfDateTime_SelectedIndexChanged);
            // 
            // comboDelimiterOfDateTime
            // 
            this.comboDelimiterOfDateTime.DisplayMember = "Text";
            this.comboDelimiterOfDateTime.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboDelimiterOfDateTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboDelimiterOfDateTime.FormattingEnabled = true;
            this.comboDelimiterOfDateTime.ItemHeight = 15;
            this.comboDelimiterOfDateTime.Location = new System.Drawing.Point(355, 201);
            this.comboDelimiterOfDateTime.Name = "comboDelimiterOfDateTime";
            this.comboDelimiterOfDateTime.Size = new System.Drawing.Size(206, 21);
            this.comboDelimiterOfDateTime.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.comboDelimiterOfDateTime.TabIndex = 9;
            this.comboDelimiterOfDateTime.SelectedIndexChanged += new System.EventHandler(this.comboDataSeparator_SelectedIndexChanged);
            // 
            // labelEnclosureCharacterOfDateTime
            // 
            this.labelEnclosureCharacterOfDateTime.AutoSize = true;
            // 
            // 
            // 
            this.labelEnclosureCharacterOfDateTime.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelEnclosureCharacterOfDateTime.Location = new System.Drawing.Point(84, 255);
            this.labelEnclosureCharacterOfDateTime.Name = "labelEnclosureCharacterOfDateTime";
            this.labelEnclosureCharacterOfDateTime.Size = new System.Drawing.Size(184, 17);
            this.labelEnclosureCharacterOfDateTime.TabIndex = 12;
            this.labelEnclosureCharacterOfDateTime.Tag = "TXT=DLOG_COMMON_CSV_FILE_SAMPLINGTIME_FORMAT_ENCLOSE_CHARACTER_0;";
            this.labelEnclosureCharacterOfDateTime.Text = "Enclose character of date and time:";
            // 
            // labelFirstCharacterOfDataTime
            // 
            this.labelFirstCharacterOfDataTime.AutoSize = true;
            // 
            // 
            // 
            this.labelFirstCharacterOfDataTime.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelFirstCharacterOfDataTime.Location = new System.Drawing.Point(84, 230);
            this.labelFirstCharacterOfDataTime.Name = "labelFirstCharacterOfDataTime";
            this.labelFirstCharacterOfDataTime.Size = new System.Drawing.Size(170, 17);
            this.labelFirstCharacterOfDataTime.TabIndex = 10;
            this.labelFirstCharacterOfDataTime.Tag = "TXT=DLOG_COMMON_CSV_FILE_SAMPLINGTIME_FORMAT_FIRST_CHARACTER_0;";
            this.labelFirstCharacterOfDataTime.Text = "First Character of date and time:";
            // 
            // labelDelimiterOfDateTime
            // 
            this.labelDelimiterOfDateTime.AutoSize = true;
            // 
            // 
            // 
            this.labelDelimiterOfDateTime.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelDelimiterOfDateTime.Location = new System.Drawing.Point(84, 205);
            this.labelDelimiterOfDateTime.Name = "labelDelimiterOfDateTime";
            this.labelDelimiterOfDateTime.Size = new System.Drawing.Size(141, 17);
            this.labelDelimiterOfDateTime.TabIndex = 8;
            this.labelDelimiterOfDateTime.Tag = "TXT=DLOG_COMMON_CSV_FILE_SAMPLINGTIME_FORMAT_DATE_DELIMITER_0;";
            this.labelDelimiterOfDateTime.Text = "Delimiter of date and time:";
            // 
            // labelDateTimeFormat
            // 
            this.labelDateTimeFormat.AutoSize = true;
            // 
            // 
            // 
            this.labelDateTimeFormat.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelDateTimeFormat.Location = new System.Drawing.Point(lengthOfFixedHeaderArea, 182);
            this.labelDateTimeFormat.Name = "labelDateTimeFormat";
            this.labelDateTimeFormat.Size = new System.Drawing.Size(118, 17);
            this.labelDateTimeFormat.TabIndex = 7;
            this.labelDateTimeFormat.Tag = "TXT=DLOG_COMMON_CSV_FILE_SAMPLINGTIME_FORMAT_0;";
            this.labelDateTimeFormat.Text = "Date and time format:";
            // 
            // chkChangeDateTimeFormat
            // 
            this.chkChangeDateTimeFormat.AutoSize = true;
            // 
            // 
            // 
            this.chkChangeDateTimeFormat.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkChangeDateTimeFormat.Location = new System.Drawing.Point(372, 159);
            this.chkChangeDateTimeFormat.Name = "chkChangeDateTimeFormat";
            this.chkChangeDateTimeFormat.Size = new System.Drawing.Size(173, 17);
            this.chkChangeDateTimeFormat.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkChangeDateTimeFormat.TabIndex = 6;
            this.chkChangeDateTimeFormat.Tag = "TXT=DLOG_COMMON_CSV_FILE_SAMPLINGTIME_CHANGE_FORMAT_0;";
            this.chkChangeDateTimeFormat.Text = "&Change date and time format";
            this.chkChangeDateTimeFormat.CheckedChanged += new System.EventHandler(this.chkChangeDateTimeFormat_CheckedChanged);
            // 
            // comboDateTimeOutput
            // 
            this.comboDateTimeOutput.DisplayMember = "Text";
            this.comboDateTimeOutput.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboDateTimeOutput.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboDateTimeOutput.FormattingEnabled = true;
            this.comboDateTimeOutput.ItemHeight = 15;
            this.comboDateTimeOutput.Location = new System.Drawing.Point(189, 159);
            this.comboDateTimeOutput.Name = "comboDateTimeOutput";
            this.comboDateTimeOutput.Size = new System.Drawing.Size(163, 21);
            this.comboDateTimeOutput.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.comboDateTimeOutput.TabIndex = 5;
            this.comboDateTimeOutput.SelectedIndexChanged += new System.EventHandler(this.comboDateTimeOutput_SelectedIndexChanged);
            // 
            // labelDateTimeOutput
            // 
            this.labelDateTimeOutput.AutoSize = true;
            // 
            // 
            // 
            this.labelDateTimeOutput.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelDateTimeOutput.Location = new System.Drawing.Point(29, 159);
            this.labelDateTimeOutput.Name = "labelDateTimeOutput";
            this.labelDateTimeOutput.Size = new System.Drawing.Size(117, 17);
            this.labelDateTimeOutput.TabIndex = 4;
            this.labelDateTimeOutput.Tag = "TXT=DLOG_COMMON_CSV_FILE_SAMPLINGTIME_0;";
            this.labelDateTimeOutput.Text = "Date and time output:";
            // 
            // labelHeaderOutput
            // 
            this.labelHeaderOutput.AutoSize = true;
            // 
            // 
            // 
            this.labelHeaderOutput.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelHeaderOutput.Location = new System.Drawing.Point(29, 21);
            this.labelHeaderOutput.Name = "labelHeaderOutput";
            this.labelHeaderOutput.Size = new System.Drawing.Size(82, 17);
            this.labelHeaderOutput.TabIndex = 0;
            this.labelHeaderOutput.Tag = "TXT=DLOG_COMMON_CSV_FILE_HEADER_0;";
            this.labelHeaderOutput.Text = "Header output:";
            // 
            // groupPanel5
            // 
            this.groupPanel5.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel5.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel5.Controls.Add(this.labelHeaderFormat);
            this.groupPanel5.Controls.Add(this.labelDataColumn);
            this.groupPanel5.Controls.Add(this.labelCharacterSet);
            this.groupPanel5.Controls.Add(this.labelDateAndTimeColumn);
            this.groupPanel5.Controls.Add(this.txtOptional);
            this.groupPanel5.Controls.Add(this.comboCharset);
            this.groupPanel5.Controls.Add(this.comboDatalabel);
            this.groupPanel5.Controls.Add(this.chkOptional);
            this.groupPanel5.Controls.Add(this.chkWebpage);
            this.groupPanel5.Location = new System.Drawing.Point(27, 43);
            this.groupPanel5.Name = "groupPanel5";
            this.groupPanel5.Size = new System.Drawing.Size(806, 112);
            // 
            // 
            // 
            this.groupPanel5.Style.BackColor = System.Drawing.SystemColors.Control;
            this.groupPanel5.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.groupPanel5.Style.BackColorGradientAngle = 90;
            this.groupPanel5.Style.BorderBottomWidth = 1;
            this.groupPanel5.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanel5.Style.BorderLeftWidth = 1;
            this.groupPanel5.Style.BorderRightWidth = 1;
            this.groupPanel5.Style.BorderTopWidth = 1;
            this.groupPanel5.Style.CornerDiameter = 4;
            this.groupPanel5.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel5.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanel5.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanel5.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel5.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel5.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel5.TabIndex = 3;
            // 
            // labelHeaderFormat
            // 
            // 
            // 
            // 
            this.labelHeaderFormat.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelHeaderFormat.Location = new System.Drawing.Point(23, -2);
            this.labelHeaderFormat.Name = "labelHeaderFormat";
            this.labelHeaderFormat.Size = new System.Drawing.Size(114, 15);
            this.labelHeaderFormat.TabIndex = 0;
            this.labelHeaderFormat.Tag = "TXT=DLOG_COMMON_CSV_FILE_HEADER_FORMAT_0;";
            this.labelHeaderFormat.Text = "Header format:";
            // 
            // labelDataColumn
            // 
            // 
            // 
            // 
            this.labelDataColumn.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelDataColumn.Location = new System.Drawing.Point(57, 64);
            this.labelDataColumn.Name = "labelDataColumn";
            this.labelDataColumn.Size = new System.Drawing.Size(176, 21);
            this.labelDataColumn.TabIndex = 5;
            this.labelDataColumn.Tag = "TXT=DLOG_COMMON_LABEL_DATA_COLUMN_0;";
            this.labelDataColumn.Text = "Label of data column:";
            // 
            // labelCharacterSet
            // 
            // 
            // 
            // 
            this.labelCharacterSet.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelCharacterSet.Location = new System.Drawing.Point(57, 88);
            this.labelCharacterSet.Name = "labelCharacterSet";
            this.labelCharacterSet.Size = new System.Drawing.Size(176, 21);
            this.labelCharacterSet.TabIndex = 7;
            this.labelCharacterSet.Tag = "TXT=DLOG_COMMON_LABEL_CHARACTER_SET_0;";
            this.labelCharacterSet.Text = "Character set:";
            // 
            // labelDateAndTimeColumn
            // 
            // 
            // 
            // 
            this.labelDateAndTimeColumn.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelDateAndTimeColumn.Location = new System.Drawing.Point(57, 18);
            this.labelDateAndTimeColumn.Name = "labelDateAndTimeColumn";
            this.labelDateAndTimeColumn.Size = new System.Drawing.Size(206, 21);
            this.labelDateAndTimeColumn.TabIndex = 1;
            this.labelDateAndTimeColumn.Tag = "TXT=DLOG_COMMON_LABEL_DATE_TIME_COLUMN_0;";
            this.labelDateAndTimeColumn.Text = "Label of date and time column:";
            // 
            // txtOptional
            // 
            // 
            // 
            // 
            this.txtOptional.Border.Class = "TextBoxBorder";
            this.txtOptional.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtOptional.Location = new System.Drawing.Point(415, 18);
            this.txtOptional.Name = "txtOptional";
            this.txtOptional.Size = new System.Drawing.Size(330, 21);
            this.txtOptional.TabIndex = 3;
            this.txtOptional.Text = "Time";
            this.txtOptional.TextChanged += new System.EventHandler(this.txtOptional_TextChanged);
            // 
            // comboCharset
            // 
            this.comboCharset.DisplayMember = "Text";
            this.comboCharset.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboCharset.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboCharset.FormattingEnabled = true;
            this.comboCharset.ItemHeight = 15;
            this.comboCharset.Location = new System.Drawing.Point(328, 88);
            this.comboCharset.Name = "comboCharset";
            this.comboCharset.Size = new System.Drawing.Size(206, 21);
            this.comboCharset.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.comboCharset.TabIndex = 8;
            this.comboCharset.SelectedIndexChanged += new System.EventHandler(this.comboCharset_SelectedIndexChanged);
            // 
            // comboDatalabel
            // 
            this.comboDatalabel.DisplayMember = "Text";
            this.comboDatalabel.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboDatalabel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboDatalabel.FormattingEnabled = true;
            this.comboDatalabel.ItemHeight = 15;
            this.comboDatalabel.Location = new System.Drawing.Point(328, 64);
            this.comboDatalabel.Name = "comboDatalabel";
            this.comboDatalabel.Size = new System.Drawing.Size(206, 21);
            this.comboDatalabel.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.comboDatalabel.TabIndex = 6;
            // 
            // chkOptional
            // 
            this.chkOptional.AutoSize = true;
            // 
            // 
            // 
            this.chkOptional.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkOptional.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.chkOptional.Checked = true;
            this.chkOptional.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkOptional.CheckValue = "Y";
            this.chkOptional.Location = new System.Drawing.Point(328, 18);
            this.chkOptional.Name = "chkOptional";
            this.chkOptional.Size = new System.Drawing.Size(72, 17);
            this.chkOptional.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkOptional.TabIndex = 2;
            this.chkOptional.Tag = "TXT=DLOG_COMMON_LABEL_OPTIONAL_0;";
            this.chkOptional.Text = "Optional:";
            // 
            // chkWebpage
            // 
            // 
            // 
            // 
            this.chkWebpage.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkWebpage.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.chkWebpage.Location = new System.Drawing.Point(328, 40);
            this.chkWebpage.Name = "chkWebpage";
            this.chkWebpage.Size = new System.Drawing.Size(158, 21);
            this.chkWebpage.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkWebpage.TabIndex = 4;
            this.chkWebpage.TabStop = false;
            this.chkWebpage.Tag = "TXT=DLOG_COMMON_LABEL_WEB_PAGE_0;";
            this.chkWebpage.Text = "For web page editor";
            this.chkWebpage.CheckedChanged += new System.EventHandler(this.chkWebpage_CheckedChanged);
            // 
            // comboHeaderOutput
            // 
            this.comboHeaderOutput.DisplayMember = "Text";
            this.comboHeaderOutput.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboHeaderOutput.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboHeaderOutput.FormattingEnabled = true;
            this.comboHeaderOutput.ItemHeight = 15;
            this.comboHeaderOutput.Location = new System.Drawing.Point(189, 17);
            this.comboHeaderOutput.Name = "comboHeaderOutput";
            this.comboHeaderOutput.Size = new System.Drawing.Size(163, 21);
            this.comboHeaderOutput.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.comboHeaderOutput.TabIndex = 1;
            this.comboHeaderOutput.SelectedIndexChanged += new System.EventHandler(this.comboHeaderOutput_SelectedIndexChanged);
            // 
            // chkOutputOnlyFirstLineOfFile
            // 
            this.chkOutputOnlyFirstLineOfFile.AutoSize = true;
            // 
            // 
            // 
            this.chkOutputOnlyFirstLineOfFile.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkOutputOnlyFirstLineOfFile.Location = new System.Drawing.Point(372, 17);
            this.chkOutputOnlyFirstLineOfFile.Name = "chkOutputOnlyFirstLineOfFile";
            this.chkOutputOnlyFirstLineOfFile.Size = new System.Drawing.Size(160, 17);
            this.chkOutputOnlyFirstLineOfFile.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkOutputOnlyFirstLineOfFile.TabIndex = 2;
            this.chkOutputOnlyFirstLineOfFile.Tag = "TXT=DLOG_COMMON_CSV_FILE_HEADER_OUTPUT_FIRST_LINE_0;";
            this.chkOutputOnlyFirstLineOfFile.Text = "Output only fi&rst line of file";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.groupPanel1);
            this.groupBox2.Location = new System.Drawing.Point(16, 3);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(836, 320);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            this.groupBox2.Tag = "TXT=DLOG_OPERATION_MODE_0;";
            this.groupBox2.Text = "Operation Mode";
            // 
            // groupPanel1
            // 
            this.groupPanel1.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel1.Controls.Add(this.lblDefineRange);
            this.groupPanel1.Controls.Add(this.btnCSVpath);
            this.groupPanel1.Controls.Add(this.labelBaseFilename);
            this.groupPanel1.Controls.Add(this.lblCSVAllocation);
            this.groupPanel1.Controls.Add(this.labelFolderStructureAdvance);
            this.groupPanel1.Controls.Add(this.labelTriggerOfSwitching);
            this.groupPanel1.Controls.Add(this.lblCSVOutOfLange);
            this.groupPanel1.Controls.Add(this.labelFilename);
            this.groupPanel1.Controls.Add(this.labelFolderStructure);
            this.groupPanel1.Controls.Add(this.chkCSVpath);
            this.groupPanel1.Controls.Add(this.txtCSVpath);
            this.groupPanel1.Controls.Add(this.numFileLimit1);
            this.groupPanel1.Controls.Add(this.IntSuppress);
            this.groupPanel1.Controls.Add(this.labelTriggerOfSwitchingAdvance);
            this.groupPanel1.Controls.Add(this.chkTimestamp);
            this.groupPanel1.Controls.Add(this.labelDigit);
            this.groupPanel1.Controls.Add(this.chkSuppress);
            this.groupPanel1.Controls.Add(this.labelFilenameAdvance);
            this.groupPanel1.Controls.Add(this.chkFileLimit);
            this.groupPanel1.Controls.Add(this.btnFileChange);
            this.groupPanel1.Controls.Add(this.txtFileChange);
            this.groupPanel1.Controls.Add(this.chkBasic);
            this.groupPanel1.Controls.Add(this.chkAdvance);
            this.groupPanel1.Controls.Add(this.btnDefine);
            this.groupPanel1.Controls.Add(this.btnAdd);
            this.groupPanel1.Controls.Add(this.txtDefine);
            this.groupPanel1.Controls.Add(this.txtAdd);
            this.groupPanel1.Controls.Add(this.txtFilename);
            this.groupPanel1.Controls.Add(this.comboAdd);
            this.groupPanel1.Controls.Add(this.chkDefine);
            this.groupPanel1.Controls.Add(this.chkAdd);
            this.groupPanel1.Controls.Add(this.lblAddressAllocation);
            this.groupPanel1.Controls.Add(this.labelOutOfLange);
            this.groupPanel1.Location = new System.Drawing.Point(6, 18);
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Size = new System.Drawing.Size(824, 297);
            // 
            // 
            // 
            this.groupPanel1.Style.BackColor = System.Drawing.SystemColors.Control;
            this.groupPanel1.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.groupPanel1.Style.BackColorGradientAngle = 90;
            this.groupPanel1.Style.BorderBottomWidth = 1;
            this.groupPanel1.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanel1.Style.BorderLeftWidth = 1;
            this.groupPanel1.Style.BorderRightWidth = 1;
            this.groupPanel1.Style.BorderTopWidth = 1;
            this.groupPanel1.Style.CornerDiameter = 4;
            this.groupPanel1.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel1.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanel1.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanel1.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel1.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel1.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel1.TabIndex = 0;
            // 
            // lblDefineRange
            // 
            this.lblDefineRange.AutoSize = true;
            // 
            // 
            // 
            this.lblDefineRange.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblDefineRange.Location = new System.Drawing.Point(619, 121);
            this.lblDefineRange.Name = "lblDefineRange";
            this.lblDefineRange.Size = new System.Drawing.Size(44, 17);
            this.lblDefineRange.TabIndex = LengthOfYYtoMM;
            this.lblDefineRange.Tag = "TXT=DLOG_ADVANCED_MODE_ADD_DEVICE_VALUE_ALLOCATION_0;";
            this.lblDefineRange.Text = "{0}-{1}";
            // 
            // btnCSVpath
            // 
            this.btnCSVpath.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCSVpath.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.btnCSVpath.Enabled = false;
            this.btnCSVpath.Location = new System.Drawing.Point(465, 268);
            this.btnCSVpath.Name = "btnCSVpath";
            this.btnCSVpath.Size = new System.Drawing.Size(18, 17);
            this.btnCSVpath.TabIndex = 29;
            this.btnCSVpath.TabStop = false;
            this.btnCSVpath.Tag = "";
            this.btnCSVpath.Text = "...";
            this.btnCSVpath.Click += new System.EventHandler(this.btnCSVpath_Click);
            // 
            // labelBaseFilename
            // 
            // 
            // 
            // 
            this.labelBaseFilename.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelBaseFilename.Enabled = false;
            this.labelBaseFilename.Location = new System.Drawing.Point(58, 97);
            this.labelBaseFilename.Name = "labelBaseFilename";
            this.labelBaseFilename.Size = new System.Drawing.Size(180, 21);
            this.labelBaseFilename.TabIndex = 7;
            this.labelBaseFilename.Tag = "TXT=DLOG_BASE_FILENAME_0;";
            this.labelBaseFilename.Text = "Base file Name:";
            // 
            // lblCSVAllocation
            // 
            // 
            // 
            // 
            this.lblCSVAllocation.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblCSVAllocation.Location = new System.Drawing.Point(491, 266);
            this.lblCSVAllocation.Name = "lblCSVAllocation";
            this.lblCSVAllocation.Size = new System.Drawing.Size(270, 17);
            this.lblCSVAllocation.TabIndex = 30;
            this.lblCSVAllocation.Tag = "TXT=DLOG_ADVANCED_MODE_ADD_DEVICE_VALUE_ALLOCATION_0;";
            this.lblCSVAllocation.Text = "{0}-{1}";
            // 
            // labelFolderStructureAdvance
            // 
            this.labelFolderStructureAdvance.AutoSize = true;
            this.labelFolderStructureAdvance.Enabled = false;
            this.labelFolderStructureAdvance.Location = new System.Drawing.Point(132, 62);
            this.labelFolderStructureAdvance.Name = "labelFolderStructureAdvance";
            this.labelFolderStructureAdvance.Size = new System.Drawing.Size(254, 13);
            this.labelFolderStructureAdvance.TabIndex = 5;
            this.labelFolderStructureAdvance.Tag = "TXT=DLOG_ADVANCED_MODE_FOLDER_STRUCTURE_0;";
            this.labelFolderStructureAdvance.Text = "Folder structure: (S1) Folder Name\\(File Name).csv";
            // 
            // labelTriggerOfSwitching
            // 
            this.labelTriggerOfSwitching.AutoSize = true;
            this.labelTriggerOfSwitching.Location = new System.Drawing.Point(132, 40);
            this.labelTriggerOfSwitching.Name = "labelTriggerOfSwitching";
            this.labelTriggerOfSwitching.Size = new System.Drawing.Size(505, 13);
            this.labelTriggerOfSwitching.TabIndex = 3;
            this.labelTriggerOfSwitching.Tag = "TXT=DLOG_BASIC_MODE_TRIGGER_0;";
            this.labelTriggerOfSwitching.Text = "Trigger of file switching: When the date has changed or the log data file size ex" +
                "ceeds maximum file size.";
            // 
            // lblCSVOutOfLange
            // 
            this.lblCSVOutOfLange.AutoSize = true;
            // 
            // 
            // 
            this.lblCSVOutOfLange.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblCSVOutOfLange.Location = new System.Drawing.Point(491, 266);
            this.lblCSVOutOfLange.Name = "lblCSVOutOfLange";
            this.lblCSVOutOfLange.Size = new System.Drawing.Size(94, 17);
            this.lblCSVOutOfLange.TabIndex = 18;
            this.lblCSVOutOfLange.Tag = "TXT=DLOG_ADVANCED_MODE_ADD_DEVICE_VALUE_ALLOCATION_1;";
            this.lblCSVOutOfLange.Text = "{0}-Out Of Lange";
            // 
            // labelFilename
            // 
            this.labelFilename.AutoSize = true;
            this.labelFilename.Location = new System.Drawing.Point(132, 21);
            this.labelFilename.Name = "labelFilename";
            this.labelFilename.Size = new System.Drawing.Size(152, 13);
            this.labelFilename.TabIndex = 2;
            this.labelFilename.Tag = "TXT=DLOG_BASIC_MODE_FILE_NAME_0;";
            this.labelFilename.Text = "File name: YYYYMMDD ##.csv";
            // 
            // labelFolderStructure
            // 
            this.labelFolderStructure.AutoSize = true;
            this.labelFolderStructure.Location = new System.Drawing.Point(132, 3);
            this.labelFolderStructure.Name = "labelFolderStructure";
            this.labelFolderStructure.Size = new System.Drawing.Size(314, 13);
            this.labelFolderStructure.TabIndex = 1;
            this.labelFolderStructure.Tag = "TXT=DLOG_BASIC_MODE_FOLDER_STRUCTURE_0;";
            this.labelFolderStructure.Text = "Folder structure: (S1) Folder Name\\YYYYMMDD\\(File Name).csv";
            // 
            // chkCSVpath
            // 
            this.chkCSVpath.AutoSize = true;
            // 
            // 
            // 
            this.chkCSVpath.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkCSVpath.Enabled = false;
            this.chkCSVpath.Location = new System.Drawing.Point(23, 266);
            this.chkCSVpath.Name = "chkCSVpath";
            this.chkCSVpath.Size = new System.Drawing.Size(229, 17);
            this.chkCSVpath.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkCSVpath.TabIndex = 27;
            this.chkCSVpath.Tag = "TXT=DLOG_COMMON_STORE_CSV_PATH_0;";
            this.chkCSVpath.Text = "Datei und Pfad der CSV-Datei speichern:";
            this.chkCSVpath.CheckedChanged += new System.EventHandler(this.chkCSVpath_CheckedChanged);
            // 
            // txtCSVpath
            // 
            this.txtCSVpath.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.txtCSVpath.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            // 
            // 
            // 
            this.txtCSVpath.Border.Class = "TextBoxBorder";
            this.txtCSVpath.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtCSVpath.Enabled = false;
            this.txtCSVpath.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtCSVpath.IsExistAutoCompListData = false;
            this.txtCSVpath.IsItemSelectedEnter = false;
            this.txtCSVpath.Location = new System.Drawing.Point(346, 266);
            this.txtCSVpath.MaxLength = 20;
            this.txtCSVpath.Name = "txtCSVpath";
            this.txtCSVpath.Size = new System.Drawing.Size(139, 21);
            this.txtCSVpath.TabIndex = 28;
            this.txtCSVpath.TextChanged += new System.EventHandler(this.txtCSVpath_TextChanged);
            this.txtCSVpath.Enter += new System.EventHandler(this.txtSourceTagNameFBD_Enter);
            this.txtCSVpath.Leave += new System.EventHandler(this.txtCSVpath_Leave);
            // 
            // numFileLimit1
            // 
            // 
            // 
            // 
            this.numFileLimit1.BackgroundStyle.Class = "DateTimeInputBackground";
            this.numFileLimit1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.numFileLimit1.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.numFileLimit1.Enabled = false;
            this.numFileLimit1.InputHorizontalAlignment = DevComponents.Editors.eHorizontalAlignment.Left;
            this.numFileLimit1.Location = new System.Drawing.Point(346, 242);
            this.numFileLimit1.MaxValue = 100;
            this.numFileLimit1.MinValue = 1;
            this.numFileLimit1.Name = "numFileLimit1";
            this.numFileLimit1.ShowUpDown = true;
            this.numFileLimit1.Size = new System.Drawing.Size(33, 21);
            this.numFileLimit1.TabIndex = 26;
            this.numFileLimit1.Value = 30;
            // 
            // IntSuppress
            // 
            // 
            // 
            // 
            this.IntSuppress.BackgroundStyle.Class = "DateTimeInputBackground";
            this.IntSuppress.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.IntSuppress.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.IntSuppress.Enabled = false;
            this.IntSuppress.InputHorizontalAlignment = DevComponents.Editors.eHorizontalAlignment.Left;
            this.IntSuppress.Location = new System.Drawing.Point(379, 169);
            this.IntSuppress.MaxValue = LengthOfYYtoHH;
            this.IntSuppress.MinValue = 1;
            this.IntSuppress.Name = "IntSuppress";
            this.IntSuppress.ShowUpDown = true;
            this.IntSuppress.Size = new System.Drawing.Size(33, 21);
            this.IntSuppress.TabIndex = 18;
            this.IntSuppress.Value = 5;
            // 
            // labelTriggerOfSwitchingAdvance
            // 
            this.labelTriggerOfSwitchingAdvance.AutoSize = true;
            // 
            // 
            // 
            this.labelTriggerOfSwitchingAdvance.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelTriggerOfSwitchingAdvance.Enabled = false;
            this.labelTriggerOfSwitchingAdvance.Location = new System.Drawing.Point(23, 217);
            this.labelTriggerOfSwitchingAdvance.Name = "labelTriggerOfSwitchingAdvance";
            this.labelTriggerOfSwitchingAdvance.Size = new System.Drawing.Size(128, 17);
            this.labelTriggerOfSwitchingAdvance.TabIndex = 22;
            this.labelTriggerOfSwitchingAdvance.Tag = "TXT=DLOG_ADVANCED_MODE_TRIGGER_0;";
            this.labelTriggerOfSwitchingAdvance.Text = "Trigger of file switching:";
            // 
            // chkTimestamp
            // 
            this.chkTimestamp.AutoSize = true;
            // 
            // 
            // 
            this.chkTimestamp.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkTimestamp.Enabled = false;
            this.chkTimestamp.Location = new System.Drawing.Point(57, 193);
            this.chkTimestamp.Name = "chkTimestamp";
            this.chkTimestamp.Size = new System.Drawing.Size(113, 17);
            this.chkTimestamp.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkTimestamp.TabIndex = 20;
            this.chkTimestamp.Tag = "TXT=DLOG_ADVANCED_MODE_ADD_TIMESTAMP_0;";
            this.chkTimestamp.Text = "Add Time Stamp:";
            this.chkTimestamp.CheckedChanged += new System.EventHandler(this.chkTimestamp_CheckedChanged);
            // 
            // labelDigit
            // 
            this.labelDigit.AutoSize = true;
            // 
            // 
            // 
            this.labelDigit.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelDigit.Enabled = false;
            this.labelDigit.Location = new System.Drawing.Point(471, 169);
            this.labelDigit.Name = "labelDigit";
            this.labelDigit.Size = new System.Drawing.Size(28, 17);
            this.labelDigit.TabIndex = 19;
            this.labelDigit.Tag = "TXT=DLOG_ADVANCED_MODE_DIGIT_0;";
            this.labelDigit.Text = "digit";
            // 
            // chkSuppress
            // 
            this.chkSuppress.AutoSize = true;
            // 
            // 
            // 
            this.chkSuppress.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkSuppress.Enabled = false;
            this.chkSuppress.Location = new System.Drawing.Point(77, 169);
            this.chkSuppress.Name = "chkSuppress";
            this.chkSuppress.Size = new System.Drawing.Size(107, 17);
            this.chkSuppress.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkSuppress.TabIndex = 17;
            this.chkSuppress.Tag = "TXT=DLOG_ADVANCED_MODE_SUPPRESS_ZERO_0;";
            this.chkSuppress.Text = "Suppress Zeros:";
            this.chkSuppress.CheckedChanged += new System.EventHandler(this.chkSuppress_CheckedChanged);
            // 
            // labelFilenameAdvance
            // 
            // 
            // 
            // 
            this.labelFilenameAdvance.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelFilenameAdvance.Enabled = false;
            this.labelFilenameAdvance.Location = new System.Drawing.Point(23, 81);
            this.labelFilenameAdvance.Name = "labelFilenameAdvance";
            this.labelFilenameAdvance.Size = new System.Drawing.Size(135, 13);
            this.labelFilenameAdvance.TabIndex = 6;
            this.labelFilenameAdvance.Tag = "TXT=DLOG_ADVANCED_MODE_FILE_NAME_0;";
            this.labelFilenameAdvance.Text = "File Name:";
            // 
            // chkFileLimit
            // 
            this.chkFileLimit.AutoSize = true;
            // 
            // 
            // 
            this.chkFileLimit.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkFileLimit.Enabled = false;
            this.chkFileLimit.Location = new System.Drawing.Point(23, 242);
            this.chkFileLimit.Name = "chkFileLimit";
            this.chkFileLimit.Size = new System.Drawing.Size(264, 17);
            this.chkFileLimit.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkFileLimit.TabIndex = 25;
            this.chkFileLimit.Tag = "TXT=DLOG_ADVANCED_MODE_LIMIT_OF_FILE_0;";
            this.chkFileLimit.Text = "Legen Sie die maximale Anzahl an Dateien fest:";
            this.chkFileLimit.CheckedChanged += new System.EventHandler(this.chkFileLimit_CheckedChanged);
            // 
            // btnFileChange
            // 
            this.btnFileChange.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnFileChange.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.btnFileChange.Enabled = false;
            this.btnFileChange.Location = new System.Drawing.Point(465, 219);
            this.btnFileChange.Name = "btnFileChange";
            this.btnFileChange.Size = new System.Drawing.Size(18, 17);
            this.btnFileChange.TabIndex = 24;
            this.btnFileChange.TabStop = false;
            this.btnFileChange.Tag = "";
            this.btnFileChange.Text = "...";
            this.btnFileChange.Click += new System.EventHandler(this.buttonFileChange_Click);
            // 
            // txtFileChange
            // 
            this.txtFileChange.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.txtFileChange.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            // 
            // 
            // 
            this.txtFileChange.Border.Class = "TextBoxBorder";
            this.txtFileChange.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtFileChange.Enabled = false;
            this.txtFileChange.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtFileChange.IsExistAutoCompListData = false;
            this.txtFileChange.IsItemSelectedEnter = false;
            this.txtFileChange.Location = new System.Drawing.Point(346, 217);
            this.txtFileChange.MaxLength = 20;
            this.txtFileChange.Name = "txtFileChange";
            this.txtFileChange.Size = new System.Drawing.Size(139, 21);
            this.txtFileChange.TabIndex = 23;
            this.txtFileChange.TextChanged += new System.EventHandler(this.txtSourceTagNameFBD_TextChanged);
            this.txtFileChange.Enter += new System.EventHandler(this.txtSourceTagNameFBD_Enter);
            this.txtFileChange.Leave += new System.EventHandler(this.txtSourceTagNameFBD_Leave);
            // 
            // chkBasic
            // 
            this.chkBasic.AutoSize = true;
            // 
            // 
            // 
            this.chkBasic.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkBasic.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.chkBasic.Checked = true;
            this.chkBasic.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkBasic.CheckValue = "Y";
            this.chkBasic.Location = new System.Drawing.Point(3, 1);
            this.chkBasic.Name = "chkBasic";
            this.chkBasic.Size = new System.Drawing.Size(83, 17);
            this.chkBasic.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkBasic.TabIndex = 0;
            this.chkBasic.Tag = "TXT=DLOG_BASIC_MODE_0;";
            this.chkBasic.Text = "Basic mode";
            // 
            // chkAdvance
            // 
            this.chkAdvance.AutoSize = true;
            // 
            // 
            // 
            this.chkAdvance.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkAdvance.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.chkAdvance.Location = new System.Drawing.Point(3, 60);
            this.chkAdvance.Name = "chkAdvance";
            this.chkAdvance.Size = new System.Drawing.Size(106, 17);
            this.chkAdvance.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkAdvance.TabIndex = 4;
            this.chkAdvance.TabStop = false;
            this.chkAdvance.Tag = "TXT=DLOG_ADVANCED_MODE_0;";
            this.chkAdvance.Text = "Advanced mode";
            this.chkAdvance.CheckedChanged += new System.EventHandler(this.chkAdvance_CheckedChanged);
            // 
            // btnDefine
            // 
            this.btnDefine.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDefine.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.btnDefine.Enabled = false;
            this.btnDefine.Location = new System.Drawing.Point(590, 123);
            this.btnDefine.Name = "btnDefine";
            this.btnDefine.Size = new System.Drawing.Size(19, 17);
            this.btnDefine.TabIndex = LengthOfDevicevalue;
            this.btnDefine.TabStop = false;
            this.btnDefine.Tag = "";
            this.btnDefine.Text = "...";
            this.btnDefine.Click += new System.EventHandler(this.btnDefine_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnAdd.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.btnAdd.Enabled = false;
            this.btnAdd.Location = new System.Drawing.Point(498, 147);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(18, 17);
            this.btnAdd.TabIndex = 15;
            this.btnAdd.TabStop = false;
            this.btnAdd.Tag = "";
            this.btnAdd.Text = "...";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // txtDefine
            // 
            this.txtDefine.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.txtDefine.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            // 
            // 
            // 
            this.txtDefine.Border.Class = "TextBoxBorder";
            this.txtDefine.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtDefine.Enabled = false;
            this.txtDefine.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtDefine.IsExistAutoCompListData = false;
            this.txtDefine.IsItemSelectedEnter = false;
            this.txtDefine.Location = new System.Drawing.Point(471, 121);
            this.txtDefine.MaxLength = 20;
            this.txtDefine.Name = "txtDefine";
            this.txtDefine.Size = new System.Drawing.Size(140, 21);
            this.txtDefine.TabIndex = LengthOfYYtoHH;
            this.txtDefine.TextChanged += new System.EventHandler(this.txtDefine_TextChanged);
            this.txtDefine.Enter += new System.EventHandler(this.txtSourceTagNameFBD_Enter);
            this.txtDefine.Leave += new System.EventHandler(this.txtSourceTagNameFBD_Leave);
            // 
            // txtAdd
            // 
            this.txtAdd.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.txtAdd.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            // 
            // 
            // 
            this.txtAdd.Border.Class = "TextBoxBorder";
            this.txtAdd.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtAdd.Enabled = false;
            this.txtAdd.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtAdd.IsExistAutoCompListData = false;
            this.txtAdd.IsItemSelectedEnter = false;
            this.txtAdd.Location = new System.Drawing.Point(379, 145);
            this.txtAdd.MaxLength = 20;
            this.txtAdd.Name = "txtAdd";
            this.txtAdd.Size = new System.Drawing.Size(139, 21);
            this.txtAdd.TabIndex = LengthOfYYtoSS;
            this.txtAdd.TextChanged += new System.EventHandler(this.txtAdd_TextChanged);
            this.txtAdd.Enter += new System.EventHandler(this.txtSourceTagNameFBD_Enter);
            this.txtAdd.Leave += new System.EventHandler(this.txtAdd_Leave);
            // 
            // txtFilename
            // 
            // 
            // 
            // 
            this.txtFilename.Border.Class = "TextBoxBorder";
            this.txtFilename.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtFilename.Enabled = false;
            this.txtFilename.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtFilename.Location = new System.Drawing.Point(346, 97);
            this.txtFilename.MaxLength = 116;
            this.txtFilename.Name = "txtFilename";
            this.txtFilename.ShortcutsEnabled = false;
            this.txtFilename.Size = new System.Drawing.Size(415, 21);
            this.txtFilename.TabIndex = 8;
            this.txtFilename.Text = "LOG";
            this.txtFilename.TextChanged += new System.EventHandler(this.txtFilename_TextChanged);
            // 
            // comboAdd
            // 
            this.comboAdd.DisplayMember = "Text";
            this.comboAdd.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboAdd.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboAdd.Enabled = false;
            this.comboAdd.FormattingEnabled = true;
            this.comboAdd.ItemHeight = 15;
            this.comboAdd.Location = new System.Drawing.Point(379, 193);
            this.comboAdd.Name = "comboAdd";
            this.comboAdd.Size = new System.Drawing.Size(218, 21);
            this.comboAdd.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.comboAdd.TabIndex = 21;
            this.comboAdd.SelectedIndexChanged += new System.EventHandler(this.comboAdd_SelectedIndexChanged);
            // 
            // chkDefine
            // 
            this.chkDefine.AutoSize = true;
            // 
            // 
            // 
            this.chkDefine.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkDefine.Enabled = false;
            this.chkDefine.Location = new System.Drawing.Point(57, 121);
            this.chkDefine.Name = "chkDefine";
            this.chkDefine.Size = new System.Drawing.Size(279, 17);
            this.chkDefine.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkDefine.TabIndex = 9;
            this.chkDefine.Tag = "TXT=DLOG_ADVANCED_MODE_FILENAME_BY_DR_0;";
            this.chkDefine.Text = "Specify Base file Name by Value of Device Address";
            this.chkDefine.CheckedChanged += new System.EventHandler(this.chkDefine_CheckedChanged);
            // 
            // chkAdd
            // 
            this.chkAdd.AutoSize = true;
            // 
            // 
            // 
            this.chkAdd.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkAdd.Enabled = false;
            this.chkAdd.Location = new System.Drawing.Point(57, 145);
            this.chkAdd.Name = "chkAdd";
            this.chkAdd.Size = new System.Drawing.Size(221, 17);
            this.chkAdd.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkAdd.TabIndex = 13;
            this.chkAdd.Tag = "TXT=DLOG_ADVANCED_MODE_ADD_DEVICE_VALUE_0;";
            this.chkAdd.Text = "Add Device Address data to File Name:";
            this.chkAdd.CheckedChanged += new System.EventHandler(this.chkAdd_CheckedChanged);
            // 
            // lblAddressAllocation
            // 
            // 
            // 
            // 
            this.lblAddressAllocation.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblAddressAllocation.Location = new System.Drawing.Point(524, 145);
            this.lblAddressAllocation.Name = "lblAddressAllocation";
            this.lblAddressAllocation.Size = new System.Drawing.Size(260, 17);
            this.lblAddressAllocation.TabIndex = 16;
            this.lblAddressAllocation.Tag = "TXT=DLOG_ADVANCED_MODE_ADD_DEVICE_VALUE_ALLOCATION_0;";
            this.lblAddressAllocation.Text = "{0}-{1}";
            // 
            // labelOutOfLange
            // 
            this.labelOutOfLange.AutoSize = true;
            // 
            // 
            // 
            this.labelOutOfLange.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelOutOfLange.Location = new System.Drawing.Point(524, 145);
            this.labelOutOfLange.Name = "labelOutOfLange";
            this.labelOutOfLange.Size = new System.Drawing.Size(94, 17);
            this.labelOutOfLange.TabIndex = 16;
            this.labelOutOfLange.Tag = "TXT=DLOG_ADVANCED_MODE_ADD_DEVICE_VALUE_ALLOCATION_1;";
            this.labelOutOfLange.Text = "{0}-Out Of Lange";
            // 
            // controlContainerItem6
            // 
            this.controlContainerItem6.AllowItemResize = false;
            this.controlContainerItem6.Control = this.groupBox2;
            this.controlContainerItem6.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem6.Name = "controlContainerItem6";
            // 
            // dataGridViewButtonColumn1
            // 
            this.dataGridViewButtonColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dataGridViewButtonColumn1.FillWeight = 20F;
            this.dataGridViewButtonColumn1.HeaderText = "";
            this.dataGridViewButtonColumn1.MinimumWidth = 2;
            this.dataGridViewButtonColumn1.Name = "dataGridViewButtonColumn1";
            this.dataGridViewButtonColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewButtonColumn1.Text = "...";
            this.dataGridViewButtonColumn1.UseColumnTextForButtonValue = true;
            this.dataGridViewButtonColumn1.Width = 25;
            // 
            // lblFBDBlockNumberComment
            // 
            this.lblFBDBlockNumberComment.AutoSize = true;
            this.lblFBDBlockNumberComment.Location = new System.Drawing.Point(15, 79);
            this.lblFBDBlockNumberComment.Name = "lblFBDBlockNumberComment";
            this.lblFBDBlockNumberComment.Size = new System.Drawing.Size(54, 13);
            this.lblFBDBlockNumberComment.TabIndex = 153;
            this.lblFBDBlockNumberComment.Tag = "TXT=COMMENT_1;";
            this.lblFBDBlockNumberComment.Text = "Comment:";
            // 
            // txtBlockNumber
            // 
            // 
            // 
            // 
            this.txtBlockNumber.Border.Class = "TextBoxBorder";
            this.txtBlockNumber.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtBlockNumber.Enabled = false;
            this.txtBlockNumber.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtBlockNumber.Location = new System.Drawing.Point(133, 44);
            this.txtBlockNumber.MaxLength = 8;
            this.txtBlockNumber.Name = "txtBlockNumber";
            this.txtBlockNumber.Size = new System.Drawing.Size(117, 20);
            this.txtBlockNumber.TabIndex = 152;
            // 
            // txtBlockNumberComment
            // 
            this.txtBlockNumberComment.AcceptsReturn = true;
            // 
            // 
            // 
            this.txtBlockNumberComment.Border.Class = "TextBoxBorder";
            this.txtBlockNumberComment.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtBlockNumberComment.Enabled = false;
            this.txtBlockNumberComment.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtBlockNumberComment.Location = new System.Drawing.Point(133, 79);
            this.txtBlockNumberComment.MaxLength = 255;
            this.txtBlockNumberComment.Multiline = true;
            this.txtBlockNumberComment.Name = "txtBlockNumberComment";
            this.txtBlockNumberComment.Size = new System.Drawing.Size(384, 85);
            this.txtBlockNumberComment.TabIndex = 143;
            // 
            // lblFBDBlockName
            // 
            this.lblFBDBlockName.AutoSize = true;
            this.lblFBDBlockName.Location = new System.Drawing.Point(15, 46);
            this.lblFBDBlockName.Name = "lblFBDBlockName";
            this.lblFBDBlockName.Size = new System.Drawing.Size(66, 13);
            this.lblFBDBlockName.TabIndex = 150;
            this.lblFBDBlockName.Tag = "TXT=FBD_LOGGING_BLOCKNAME_0;";
            this.lblFBDBlockName.Text = "Block name:";
            // 
            // controlContainerItem1
            // 
            this.controlContainerItem1.AllowItemResize = false;
            this.controlContainerItem1.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem1.Name = "controlContainerItem1";
            // 
            // controlContainerItem2
            // 
            this.controlContainerItem2.AllowItemResize = true;
            this.controlContainerItem2.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem2.Name = "controlContainerItem2";
            // 
            // controlContainerItem3
            // 
            this.controlContainerItem3.AllowItemResize = true;
            this.controlContainerItem3.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem3.Name = "controlContainerItem3";
            // 
            // checkBoxX4
            // 
            // 
            // 
            // 
            this.checkBoxX4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxX4.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.checkBoxX4.Checked = true;
            this.checkBoxX4.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxX4.CheckValue = "Y";
            this.checkBoxX4.Location = new System.Drawing.Point(109, 3);
            this.checkBoxX4.Name = "checkBoxX4";
            this.checkBoxX4.Size = new System.Drawing.Size(222, 23);
            this.checkBoxX4.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxX4.TabIndex = 161;
            this.checkBoxX4.Text = "年月日をファイル名に使用する";
            // 
            // dataGridViewNumericUpDownColumn1
            // 
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Control;
            this.dataGridViewNumericUpDownColumn1.DefaultCellStyle = dataGridViewCellStyle5;
            this.dataGridViewNumericUpDownColumn1.FillWeight = 75F;
            this.dataGridViewNumericUpDownColumn1.HeaderText = "Repeat";
            this.dataGridViewNumericUpDownColumn1.MinimumWidth = LengthOfYYtoHH;
            this.dataGridViewNumericUpDownColumn1.Name = "dataGridViewNumericUpDownColumn1";
            this.dataGridViewNumericUpDownColumn1.ReadOnly = true;
            this.dataGridViewNumericUpDownColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewNumericUpDownColumn1.Width = 124;
            // 
            // controlContainerItem5
            // 
            this.controlContainerItem5.AllowItemResize = false;
            this.controlContainerItem5.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem5.Name = "controlContainerItem5";
            // 
            // controlContainerItem4
            // 
            this.controlContainerItem4.AllowItemResize = false;
            this.controlContainerItem4.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem4.Name = "controlContainerItem4";
            // 
            // controlContainerItem7
            // 
            this.controlContainerItem7.AllowItemResize = false;
            this.controlContainerItem7.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem7.Name = "controlContainerItem7";
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.DataPropertyName = "Alex";
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.dataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle6;
            this.dataGridViewTextBoxColumn1.FillWeight = 126.5651F;
            this.dataGridViewTextBoxColumn1.Frozen = true;
            this.dataGridViewTextBoxColumn1.HeaderText = "Tag Name";
            this.dataGridViewTextBoxColumn1.MaxInputLength = 20;
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn1.Width = reservedLength;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.MenuBar;
            this.dataGridViewTextBoxColumn2.DefaultCellStyle = dataGridViewCellStyle7;
            this.dataGridViewTextBoxColumn2.FillWeight = 126.5651F;
            this.dataGridViewTextBoxColumn2.Frozen = true;
            this.dataGridViewTextBoxColumn2.HeaderText = "Device Address";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn2.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn2.Width = 106;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.HeaderText = "Repeat";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTextBoxColumn3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn3.Width = 120;
            // 
            // DLOGDialog
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(903, 677);
            this.Controls.Add(this.tcDialog);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DLOGDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.Logging_HelpFile);
            this.Load += new System.EventHandler(this.DLOGDialog_Load);
            this.tcDialog.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.panelFBDGeneralTab.ResumeLayout(false);
            this.panelFBDGeneralTab.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.groupPanelOfSize.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewX1)).EndInit();
            this.tabPage3.ResumeLayout(false);
            this.itemPanel1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupPanel5.ResumeLayout(false);
            this.groupPanel5.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupPanel1.ResumeLayout(false);
            this.groupPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numFileLimit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.IntSuppress)).EndInit();
            this.ResumeLayout(false);
        }

        #region Windows Form Designer generated fields

        private DevComponents.DotNetBar.TabControlPanel tabControlPanel3;
        private DevComponents.DotNetBar.ButtonX btnCancel;
        private DevComponents.DotNetBar.ButtonX btnOk;
        private System.Windows.Forms.TabControl tcDialog;
        private System.Windows.Forms.TabPage tabPage1;
        private DevComponents.DotNetBar.PanelEx panelFBDGeneralTab;
        private System.Windows.Forms.Label label1;
        private DevComponents.DotNetBar.ButtonX btnDestinationTagEditorFBD;
        private WLRNV4CommonDialog.Controls.TagControlLib.TagTextBox txtSourceTagNameFBD;
        private DevComponents.DotNetBar.Controls.TextBoxX txtSourceCommentFBD;
        private DevComponents.DotNetBar.LabelX lblTagNameFBD;
        private DevComponents.DotNetBar.LabelX lblCommentFBD;
        private DevComponents.DotNetBar.LabelX lbDeviceAddressFBD;
        private DevComponents.DotNetBar.Controls.TextBoxX txtSourceAllocationNoFBD;
        private DevComponents.DotNetBar.Controls.TextBoxX txtDestinationAllocationNo;
        private DevComponents.DotNetBar.Controls.TextBoxX txtSourceAllocationNo;
        private DevComponents.DotNetBar.Controls.TextBoxX txtDestinationComment;
        private DevComponents.DotNetBar.Controls.TextBoxX txtSourceComment;
        private System.Windows.Forms.Label lblD2;
        private System.Windows.Forms.Label lblD1;
        private DevComponents.DotNetBar.ButtonX btnDestinationTagEditor;
        private DevComponents.DotNetBar.ButtonX btnSourceTagNameEditor;
        private WLRNV4CommonDialog.Controls.TagControlLib.TagTextBox txtDestinationTagName;
        private WLRNV4CommonDialog.Controls.TagControlLib.TagTextBox txtSourceTagName;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.LabelX labelX4;
        private System.Windows.Forms.TabPage tabPage2;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanelOfSize;
        private DevComponents.DotNetBar.LabelX lblLoddingSize;
        private DevComponents.DotNetBar.LabelX lblMaxSize;
        private DevComponents.DotNetBar.LabelX lblRemainingSize;
        private DevComponents.DotNetBar.LabelX lblScan;
        private DevComponents.DotNetBar.LabelX labelX7;
        private DevComponents.DotNetBar.LabelX lblAccumualationValue;
        private DevComponents.DotNetBar.LabelX lblMaxSizeValue;
        private DevComponents.DotNetBar.LabelX lblBytes;
        private DevComponents.DotNetBar.LabelX lblAccumulationText;
        private DevComponents.DotNetBar.Controls.DataGridViewX dataGridViewX1;
        private System.Windows.Forms.DataGridViewTextBoxColumn TagName;
        private DevComponents.DotNetBar.Controls.DataGridViewButtonXColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn DeviceAddress;
        private WLRNV4CommonDialog.Controls.DataGridViewControlLib.DataGridViewNumericUpDownColumn Repeat;
        private DevComponents.DotNetBar.Controls.TextBoxX txtFoldername;
        private DevComponents.DotNetBar.LabelX lblFolderName;
        private System.Windows.Forms.TabPage tabPage3;
        private DevComponents.DotNetBar.ItemPanel itemPanel1;
        private System.Windows.Forms.GroupBox groupBox1;
        private DevComponents.DotNetBar.Controls.TextBoxX txtOutputExample;
        private DevComponents.DotNetBar.LabelX labelOutputExample;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboEncloseCharacterOfDateTime;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboFirstCharacterOfDateTime;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboDelimiterOfDateTime;
        private DevComponents.DotNetBar.LabelX labelEnclosureCharacterOfDateTime;
        private DevComponents.DotNetBar.LabelX labelFirstCharacterOfDataTime;
        private DevComponents.DotNetBar.LabelX labelDelimiterOfDateTime;
        private DevComponents.DotNetBar.LabelX labelDateTimeFormat;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkChangeDateTimeFormat;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboDateTimeOutput;
        private DevComponents.DotNetBar.LabelX labelDateTimeOutput;
        private DevComponents.DotNetBar.LabelX labelHeaderOutput;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel5;
        private DevComponents.DotNetBar.LabelX labelHeaderFormat;
        private DevComponents.DotNetBar.LabelX labelDataColumn;
        private DevComponents.DotNetBar.LabelX labelCharacterSet;
        private DevComponents.DotNetBar.LabelX labelDateAndTimeColumn;
        private DevComponents.DotNetBar.Controls.TextBoxX txtOptional;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboCharset;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboDatalabel;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkOptional;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkWebpage;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboHeaderOutput;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkOutputOnlyFirstLineOfFile;
        private System.Windows.Forms.GroupBox groupBox2;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
        private DevComponents.DotNetBar.LabelX lblDefineRange;
        private DevComponents.DotNetBar.ButtonX btnCSVpath;
        private DevComponents.DotNetBar.LabelX labelBaseFilename;
        private DevComponents.DotNetBar.LabelX lblCSVAllocation;
        private System.Windows.Forms.Label labelFolderStructureAdvance;
        private System.Windows.Forms.Label labelTriggerOfSwitching;
        private DevComponents.DotNetBar.LabelX lblCSVOutOfLange;
        private System.Windows.Forms.Label labelFilename;
        private System.Windows.Forms.Label labelFolderStructure;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkCSVpath;
        private WLRNV4CommonDialog.Controls.TagControlLib.TagTextBox txtCSVpath;
        private DevComponents.Editors.IntegerInput numFileLimit1;
        private DevComponents.Editors.IntegerInput IntSuppress;
        private DevComponents.DotNetBar.LabelX labelTriggerOfSwitchingAdvance;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkTimestamp;
        private DevComponents.DotNetBar.LabelX labelDigit;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkSuppress;
        private DevComponents.DotNetBar.LabelX labelFilenameAdvance;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkFileLimit;
        private DevComponents.DotNetBar.ButtonX btnFileChange;
        private WLRNV4CommonDialog.Controls.TagControlLib.TagTextBox txtFileChange;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkBasic;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkAdvance;
        private DevComponents.DotNetBar.ButtonX btnDefine;
        private DevComponents.DotNetBar.ButtonX btnAdd;
        private WLRNV4CommonDialog.Controls.TagControlLib.TagTextBox txtDefine;
        private WLRNV4CommonDialog.Controls.TagControlLib.TagTextBox txtAdd;
        private DevComponents.DotNetBar.Controls.TextBoxX txtFilename;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboAdd;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkDefine;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkAdd;
        private DevComponents.DotNetBar.LabelX lblAddressAllocation;
        private DevComponents.DotNetBar.LabelX labelOutOfLange;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem6;
        private System.Windows.Forms.DataGridViewButtonColumn dataGridViewButtonColumn1;
        private System.Windows.Forms.Label lblFBDBlockNumberComment;
        private DevComponents.DotNetBar.Controls.TextBoxX txtBlockNumber;
        private DevComponents.DotNetBar.Controls.TextBoxX txtBlockNumberComment;
        private System.Windows.Forms.Label lblFBDBlockName;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem1;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem2;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem3;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX4;
        private WLRNV4CommonDialog.Controls.DataGridViewControlLib.DataGridViewNumericUpDownColumn dataGridViewNumericUpDownColumn1;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem5;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem4;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem7;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;

        #endregion
    }
}
