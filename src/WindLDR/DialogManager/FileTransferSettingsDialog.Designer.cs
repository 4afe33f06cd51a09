namespace WindLDR.DialogManager
{
	partial class FileTransferSettingsDialog
	{
		private System.ComponentModel.IContainer components;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.tabControlMain = new DevComponents.DotNetBar.TabControl();
			this.tabControlPanelGeneral = new DevComponents.DotNetBar.TabControlPanel();
			this.chkSpecifyFilename = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.cmbSpecifyConditions = new DevComponents.DotNetBar.Controls.ComboBoxEx();
			this.chkSpecifyConditions = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.lblFilesToTransfer = new DevComponents.DotNetBar.LabelX();
			this.btnTransferFinish = new DevComponents.DotNetBar.ButtonX();
			this.panelDestinationFolder = new System.Windows.Forms.Panel();
			this.txtDestinationDataRegister = new WLRNV4CommonDialog.Controls.TagControlLib.TagTextBox();
			this.lblDestToAddress = new DevComponents.DotNetBar.LabelX();
			this.btnDestinationDataRegister = new DevComponents.DotNetBar.ButtonX();
			this.chkDestinationDataRegister = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.txtDestinationFolderPath = new DevComponents.DotNetBar.Controls.TextBoxX();
			this.chkDestinationFolderPath = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.lblDestinationLocation = new DevComponents.DotNetBar.LabelX();
			this.chkTransferFinish = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.panelTransferOption = new System.Windows.Forms.Panel();
			this.chkMove = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.chkCopy = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.lblOperation = new DevComponents.DotNetBar.LabelX();
			this.cmbDestination = new DevComponents.DotNetBar.Controls.ComboBoxEx();
			this.lblDestination = new DevComponents.DotNetBar.LabelX();
			this.btnTransferFailedInfo = new DevComponents.DotNetBar.ButtonX();
			this.chkTransferFailedInfo = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.cmbIfSameFile = new DevComponents.DotNetBar.Controls.ComboBoxEx();
			this.lblIfSameFile = new DevComponents.DotNetBar.LabelX();
			this.btnDestinationFTPServerManager = new DevComponents.DotNetBar.ButtonX();
			this.panelSourceFolder = new System.Windows.Forms.Panel();
			this.txtSourceDataRegister = new WLRNV4CommonDialog.Controls.TagControlLib.TagTextBox();
			this.lblSourceToAddress = new DevComponents.DotNetBar.LabelX();
			this.btnSourceDataRegister = new DevComponents.DotNetBar.ButtonX();
			this.chkSourceDataRegister = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.txtSourceFolderPath = new DevComponents.DotNetBar.Controls.TextBoxX();
			this.chkSourceFolderPath = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.lblSourceLocation = new DevComponents.DotNetBar.LabelX();
			this.btnSourceFTPServerManager = new DevComponents.DotNetBar.ButtonX();
			this.cmbSource = new DevComponents.DotNetBar.Controls.ComboBoxEx();
			this.lblSource = new DevComponents.DotNetBar.LabelX();
			this.txtSpecifyFilename = new DevComponents.DotNetBar.Controls.TextBoxX();
			this.txtTransferFinish = new WLRNV4CommonDialog.Controls.TagControlLib.TagTextBox();
			this.txtTransferFailedInfo = new WLRNV4CommonDialog.Controls.TagControlLib.TagTextBox();
			this.tabItemGeneral = new DevComponents.DotNetBar.TabItem(this.components);
			this.tabControlPanel1 = new DevComponents.DotNetBar.TabControlPanel();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.chkSaturday = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.chkFriday = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.chkThursday = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.chkWedday = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.chkTuesday = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.chkMonday = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.labelX1 = new DevComponents.DotNetBar.LabelX();
			this.chkSunday = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.labelX4 = new DevComponents.DotNetBar.LabelX();
			this.labelX3 = new DevComponents.DotNetBar.LabelX();
			this.chkOnTime2 = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.chkOnTime1 = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.nudMinute2 = new DevComponents.Editors.IntegerInput();
			this.nudHour2 = new DevComponents.Editors.IntegerInput();
			this.nudMinute1 = new DevComponents.Editors.IntegerInput();
			this.labelX2 = new DevComponents.DotNetBar.LabelX();
			this.nudHour1 = new DevComponents.Editors.IntegerInput();
			this.chkCycle = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.chkDevice = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.btnDeviceAddress = new DevComponents.DotNetBar.ButtonX();
			this.lblTriggerType = new DevComponents.DotNetBar.LabelX();
			this.cmbTriggerType = new DevComponents.DotNetBar.Controls.ComboBoxEx();
			this.lblDevice = new DevComponents.DotNetBar.LabelX();
			this.txtDeviceAddress = new WLRNV4CommonDialog.Controls.TagControlLib.TagTextBox();
			this.tabItemTriggerCondition = new DevComponents.DotNetBar.TabItem(this.components);
			this.btnCancel = new DevComponents.DotNetBar.ButtonX();
			this.btnOK = new DevComponents.DotNetBar.ButtonX();
			((System.ComponentModel.ISupportInitialize)(this.tabControlMain)).BeginInit();
			this.tabControlMain.SuspendLayout();
			this.tabControlPanelGeneral.SuspendLayout();
			this.panelDestinationFolder.SuspendLayout();
			this.panelTransferOption.SuspendLayout();
			this.panelSourceFolder.SuspendLayout();
			this.tabControlPanel1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudMinute2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudHour2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudMinute1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudHour1)).BeginInit();
			this.SuspendLayout();
			// 
			// tabControlMain
			// 
			this.tabControlMain.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.tabControlMain.CanReorderTabs = false;
			this.tabControlMain.ColorScheme.TabBackground = System.Drawing.SystemColors.Control;
			this.tabControlMain.ColorScheme.TabBackground2 = System.Drawing.Color.Empty;
			this.tabControlMain.ColorScheme.TabItemBackground = System.Drawing.SystemColors.Control;
			this.tabControlMain.ColorScheme.TabItemBackground2 = System.Drawing.SystemColors.Control;
			this.tabControlMain.ColorScheme.TabItemBorder = System.Drawing.Color.FromArgb(146, 165, 199);
			this.tabControlMain.ColorScheme.TabItemBorderDark = System.Drawing.SystemColors.Control;
			this.tabControlMain.ColorScheme.TabItemHotBackgroundColorBlend.AddRange(new DevComponents.DotNetBar.BackgroundColorBlend[] {
			new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(255, 253, 235), 0F),
			new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(255, 236, 168), 0.45F),
			new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(255, 218, 89), 0.45F),
			new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(255, 230, 141), 1F)});
			this.tabControlMain.ColorScheme.TabItemHotBorder = System.Drawing.Color.FromArgb(182, 157, 115);
			this.tabControlMain.ColorScheme.TabItemHotBorderDark = System.Drawing.Color.Empty;
			this.tabControlMain.ColorScheme.TabItemHotBorderLight = System.Drawing.Color.FromArgb(255, 255, 251);
			this.tabControlMain.ColorScheme.TabItemSelectedBackground = System.Drawing.SystemColors.Control;
			this.tabControlMain.ColorScheme.TabItemSelectedBackground2 = System.Drawing.SystemColors.Control;
			this.tabControlMain.ColorScheme.TabItemSelectedBorder = System.Drawing.Color.FromArgb(146, 165, 199);
			this.tabControlMain.ColorScheme.TabPanelBackground = System.Drawing.SystemColors.Control;
			this.tabControlMain.ColorScheme.TabPanelBackground2 = System.Drawing.SystemColors.Control;
			this.tabControlMain.ColorScheme.TabPanelBorder = System.Drawing.Color.FromArgb(146, 165, 199);
			this.tabControlMain.Controls.Add(this.tabControlPanel1);
			this.tabControlMain.Controls.Add(this.tabControlPanelGeneral);
			this.tabControlMain.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.tabControlMain.ForeColor = System.Drawing.SystemColors.ControlText;
			this.tabControlMain.Location = new System.Drawing.Point(12, 12);
			this.tabControlMain.Name = "tabControlMain";
			this.tabControlMain.SelectedTabFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this.tabControlMain.SelectedTabIndex = 0;
			this.tabControlMain.Size = new System.Drawing.Size(836, 429);
			this.tabControlMain.Style = DevComponents.DotNetBar.eTabStripStyle.Office2007Dock;
			this.tabControlMain.TabIndex = 5;
			this.tabControlMain.TabLayoutType = DevComponents.DotNetBar.eTabLayoutType.FixedWithNavigationBox;
			this.tabControlMain.Tabs.Add(this.tabItemGeneral);
			this.tabControlMain.Tabs.Add(this.tabItemTriggerCondition);
			this.tabControlMain.Text = "tabControl1";
			// 
			// tabControlPanelGeneral
			// 
			this.tabControlPanelGeneral.Controls.Add(this.chkSpecifyFilename);
			this.tabControlPanelGeneral.Controls.Add(this.cmbSpecifyConditions);
			this.tabControlPanelGeneral.Controls.Add(this.chkSpecifyConditions);
			this.tabControlPanelGeneral.Controls.Add(this.lblFilesToTransfer);
			this.tabControlPanelGeneral.Controls.Add(this.btnTransferFinish);
			this.tabControlPanelGeneral.Controls.Add(this.panelDestinationFolder);
			this.tabControlPanelGeneral.Controls.Add(this.chkTransferFinish);
			this.tabControlPanelGeneral.Controls.Add(this.panelTransferOption);
			this.tabControlPanelGeneral.Controls.Add(this.lblOperation);
			this.tabControlPanelGeneral.Controls.Add(this.cmbDestination);
			this.tabControlPanelGeneral.Controls.Add(this.lblDestination);
			this.tabControlPanelGeneral.Controls.Add(this.btnTransferFailedInfo);
			this.tabControlPanelGeneral.Controls.Add(this.chkTransferFailedInfo);
			this.tabControlPanelGeneral.Controls.Add(this.cmbIfSameFile);
			this.tabControlPanelGeneral.Controls.Add(this.lblIfSameFile);
			this.tabControlPanelGeneral.Controls.Add(this.btnDestinationFTPServerManager);
			this.tabControlPanelGeneral.Controls.Add(this.panelSourceFolder);
			this.tabControlPanelGeneral.Controls.Add(this.btnSourceFTPServerManager);
			this.tabControlPanelGeneral.Controls.Add(this.cmbSource);
			this.tabControlPanelGeneral.Controls.Add(this.lblSource);
			this.tabControlPanelGeneral.Controls.Add(this.txtSpecifyFilename);
			this.tabControlPanelGeneral.Controls.Add(this.txtTransferFinish);
			this.tabControlPanelGeneral.Controls.Add(this.txtTransferFailedInfo);
			this.tabControlPanelGeneral.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControlPanelGeneral.Location = new System.Drawing.Point(0, 24);
			this.tabControlPanelGeneral.Name = "tabControlPanelGeneral";
			this.tabControlPanelGeneral.Padding = new System.Windows.Forms.Padding(1);
			this.tabControlPanelGeneral.Size = new System.Drawing.Size(836, 405);
			this.tabControlPanelGeneral.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
			this.tabControlPanelGeneral.Style.BackColor2.Color = System.Drawing.SystemColors.Control;
			this.tabControlPanelGeneral.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
			this.tabControlPanelGeneral.Style.BorderColor.Color = System.Drawing.Color.FromArgb(146, 165, 199);
			this.tabControlPanelGeneral.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) | DevComponents.DotNetBar.eBorderSide.Bottom)));
			this.tabControlPanelGeneral.Style.GradientAngle = 90;
			this.tabControlPanelGeneral.TabIndex = 1;
			this.tabControlPanelGeneral.TabItem = this.tabItemGeneral;
			// 
			// chkSpecifyFilename
			// 
			this.chkSpecifyFilename.AutoSize = true;
			this.chkSpecifyFilename.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.chkSpecifyFilename.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
			this.chkSpecifyFilename.Location = new System.Drawing.Point(182, 127);
			this.chkSpecifyFilename.Name = "chkSpecifyFilename";
			this.chkSpecifyFilename.Size = new System.Drawing.Size(115, 17);
			this.chkSpecifyFilename.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.chkSpecifyFilename.TabIndex = 5;
			this.chkSpecifyFilename.TabStop = false;
			this.chkSpecifyFilename.Tag = "TXT=FILE_TRANSFER_SPECIFY_FILE_NAME_0;";
			this.chkSpecifyFilename.Text = "Specify file name:";
			this.chkSpecifyFilename.CheckedChanged += new System.EventHandler(this.chkSpecifyFilename_CheckedChanged);
			// 
			// cmbSpecifyConditions
			// 
			this.cmbSpecifyConditions.DisplayMember = "Text";
			this.cmbSpecifyConditions.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbSpecifyConditions.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbSpecifyConditions.DropDownWidth = 475;
			this.cmbSpecifyConditions.FormattingEnabled = true;
			this.cmbSpecifyConditions.IntegralHeight = false;
			this.cmbSpecifyConditions.ItemHeight = 15;
			this.cmbSpecifyConditions.Location = new System.Drawing.Point(370, 100);
			this.cmbSpecifyConditions.Name = "cmbSpecifyConditions";
			this.cmbSpecifyConditions.Size = new System.Drawing.Size(265, 21);
			this.cmbSpecifyConditions.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.cmbSpecifyConditions.TabIndex = 4;
			// 
			// chkSpecifyConditions
			// 
			this.chkSpecifyConditions.AutoSize = true;
			this.chkSpecifyConditions.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.chkSpecifyConditions.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
			this.chkSpecifyConditions.Checked = true;
			this.chkSpecifyConditions.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkSpecifyConditions.CheckValue = "Y";
			this.chkSpecifyConditions.Location = new System.Drawing.Point(182, 103);
			this.chkSpecifyConditions.Name = "chkSpecifyConditions";
			this.chkSpecifyConditions.Size = new System.Drawing.Size(120, 17);
			this.chkSpecifyConditions.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.chkSpecifyConditions.TabIndex = 3;
			this.chkSpecifyConditions.TabStop = false;
			this.chkSpecifyConditions.Tag = "TXT=FILE_TRANSFER_SPECIFY_CONDITIONS_0;";
			this.chkSpecifyConditions.Text = "Specify conditions:";
			this.chkSpecifyConditions.CheckedChanged += new System.EventHandler(this.chkSpecifyConditions_CheckedChanged);
			// 
			// lblFilesToTransfer
			// 
			this.lblFilesToTransfer.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lblFilesToTransfer.Location = new System.Drawing.Point(84, 102);
			this.lblFilesToTransfer.Name = "lblFilesToTransfer";
			this.lblFilesToTransfer.Size = new System.Drawing.Size(105, 19);
			this.lblFilesToTransfer.TabIndex = 2;
			this.lblFilesToTransfer.Tag = "TXT=FILE_TRANSFER_FILES_TO_TRANSFER_0;";
			this.lblFilesToTransfer.Text = "Files to transfer:";
			// 
			// btnTransferFinish
			// 
			this.btnTransferFinish.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnTransferFinish.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.btnTransferFinish.Location = new System.Drawing.Point(527, 355);
			this.btnTransferFinish.Name = "btnTransferFinish";
			this.btnTransferFinish.Size = new System.Drawing.Size(20, 21);
			this.btnTransferFinish.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.btnTransferFinish.TabIndex = 17;
			this.btnTransferFinish.Text = "...";
			this.btnTransferFinish.ThemeAware = true;
			this.btnTransferFinish.Click += new System.EventHandler(this.btnTransferFinish_Click);
			// 
			// panelDestinationFolder
			// 
			this.panelDestinationFolder.Controls.Add(this.txtDestinationDataRegister);
			this.panelDestinationFolder.Controls.Add(this.lblDestToAddress);
			this.panelDestinationFolder.Controls.Add(this.btnDestinationDataRegister);
			this.panelDestinationFolder.Controls.Add(this.chkDestinationDataRegister);
			this.panelDestinationFolder.Controls.Add(this.txtDestinationFolderPath);
			this.panelDestinationFolder.Controls.Add(this.chkDestinationFolderPath);
			this.panelDestinationFolder.Controls.Add(this.lblDestinationLocation);
			this.panelDestinationFolder.Location = new System.Drawing.Point(84, 188);
			this.panelDestinationFolder.Name = "panelDestinationFolder";
			this.panelDestinationFolder.Size = new System.Drawing.Size(714, 51);
			this.panelDestinationFolder.TabIndex = 9;
			// 
			// txtDestinationDataRegister
			// 
			this.txtDestinationDataRegister.Border.Class = "TextBoxBorder";
			this.txtDestinationDataRegister.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.txtDestinationDataRegister.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.txtDestinationDataRegister.IsExistAutoCompListData = false;
			this.txtDestinationDataRegister.IsItemSelectedEnter = false;
			this.txtDestinationDataRegister.Location = new System.Drawing.Point(183, 27);
			this.txtDestinationDataRegister.MaxLength = 20;
			this.txtDestinationDataRegister.Name = "txtDestinationDataRegister";
			this.txtDestinationDataRegister.Size = new System.Drawing.Size(130, 21);
			this.txtDestinationDataRegister.TabIndex = 4;
			this.txtDestinationDataRegister.TextChanged += new System.EventHandler(this.txtDestinationDataRegister_TextChanged);
			this.txtDestinationDataRegister.Leave += new System.EventHandler(this.txtBox_Leave);
			// 
			// lblDestToAddress
			// 
			this.lblDestToAddress.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lblDestToAddress.Location = new System.Drawing.Point(338, 29);
			this.lblDestToAddress.Name = "lblDestToAddress";
			this.lblDestToAddress.Size = new System.Drawing.Size(150, 19);
			this.lblDestToAddress.TabIndex = 6;
			this.lblDestToAddress.Tag = "";
			this.lblDestToAddress.Text = "{0} - {1}";
			this.lblDestToAddress.Visible = false;
			// 
			// btnDestinationDataRegister
			// 
			this.btnDestinationDataRegister.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnDestinationDataRegister.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.btnDestinationDataRegister.Location = new System.Drawing.Point(312, 27);
			this.btnDestinationDataRegister.Name = "btnDestinationDataRegister";
			this.btnDestinationDataRegister.Size = new System.Drawing.Size(20, 21);
			this.btnDestinationDataRegister.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.btnDestinationDataRegister.TabIndex = 5;
			this.btnDestinationDataRegister.Text = "...";
			this.btnDestinationDataRegister.ThemeAware = true;
			this.btnDestinationDataRegister.Click += new System.EventHandler(this.btnDestinationDataRegister_Click);
			// 
			// chkDestinationDataRegister
			// 
			this.chkDestinationDataRegister.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.chkDestinationDataRegister.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
			this.chkDestinationDataRegister.Location = new System.Drawing.Point(57, 32);
			this.chkDestinationDataRegister.Name = "chkDestinationDataRegister";
			this.chkDestinationDataRegister.Size = new System.Drawing.Size(120, 20);
			this.chkDestinationDataRegister.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.chkDestinationDataRegister.TabIndex = 3;
			this.chkDestinationDataRegister.TabStop = false;
			this.chkDestinationDataRegister.Tag = "TXT=DATA_REGISTER_02;";
			this.chkDestinationDataRegister.Text = "Data Register:";
			this.chkDestinationDataRegister.CheckedChanged += new System.EventHandler(this.chkDestinationDataRegister_CheckedChanged);
			// 
			// txtDestinationFolderPath
			// 
			this.txtDestinationFolderPath.Border.Class = "TextBoxBorder";
			this.txtDestinationFolderPath.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.txtDestinationFolderPath.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.txtDestinationFolderPath.Location = new System.Drawing.Point(183, 2);
			this.txtDestinationFolderPath.MaxLength = 247;
			this.txtDestinationFolderPath.Name = "txtDestinationFolderPath";
			this.txtDestinationFolderPath.Size = new System.Drawing.Size(368, 21);
			this.txtDestinationFolderPath.TabIndex = 2;
			this.txtDestinationFolderPath.TextChanged += new System.EventHandler(this.ASCIIOnly_TextChanged);
			// 
			// chkDestinationFolderPath
			// 
			this.chkDestinationFolderPath.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.chkDestinationFolderPath.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
			this.chkDestinationFolderPath.Checked = true;
			this.chkDestinationFolderPath.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkDestinationFolderPath.CheckValue = "Y";
			this.chkDestinationFolderPath.Location = new System.Drawing.Point(57, 4);
			this.chkDestinationFolderPath.Name = "chkDestinationFolderPath";
			this.chkDestinationFolderPath.Size = new System.Drawing.Size(120, 22);
			this.chkDestinationFolderPath.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.chkDestinationFolderPath.TabIndex = 1;
			this.chkDestinationFolderPath.TabStop = false;
			this.chkDestinationFolderPath.Tag = "TXT=FILE_TRANSFER_FOLDER_PATH_0;";
			this.chkDestinationFolderPath.Text = "Folder Path:";
			this.chkDestinationFolderPath.CheckedChanged += new System.EventHandler(this.chkDestinationFolderPath_CheckedChanged);
			// 
			// lblDestinationLocation
			// 
			this.lblDestinationLocation.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lblDestinationLocation.Location = new System.Drawing.Point(0, 3);
			this.lblDestinationLocation.Name = "lblDestinationLocation";
			this.lblDestinationLocation.Size = new System.Drawing.Size(64, 19);
			this.lblDestinationLocation.TabIndex = 0;
			this.lblDestinationLocation.Tag = "TXT=FILE_TRANSFER_LOCATION_0;";
			this.lblDestinationLocation.Text = "Location:";
			// 
			// chkTransferFinish
			// 
			this.chkTransferFinish.AutoSize = true;
			this.chkTransferFinish.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.chkTransferFinish.Location = new System.Drawing.Point(11, 357);
			this.chkTransferFinish.Name = "chkTransferFinish";
			this.chkTransferFinish.Size = new System.Drawing.Size(183, 17);
			this.chkTransferFinish.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.chkTransferFinish.TabIndex = 15;
			this.chkTransferFinish.Tag = "TXT=FILE_TRANSFER_REPORT_TRANSFER_ENDS_0;";
			this.chkTransferFinish.Text = "Report when the transfer ends:";
			this.chkTransferFinish.CheckedChanged += new System.EventHandler(this.chkTransferFinish_CheckedChanged);
			// 
			// panelTransferOption
			// 
			this.panelTransferOption.Controls.Add(this.chkMove);
			this.panelTransferOption.Controls.Add(this.chkCopy);
			this.panelTransferOption.Location = new System.Drawing.Point(84, 249);
			this.panelTransferOption.Name = "panelTransferOption";
			this.panelTransferOption.Size = new System.Drawing.Size(210, 41);
			this.panelTransferOption.TabIndex = 10;
			// 
			// chkMove
			// 
			this.chkMove.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.chkMove.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
			this.chkMove.Location = new System.Drawing.Point(0, 24);
			this.chkMove.Name = "chkMove";
			this.chkMove.Size = new System.Drawing.Size(80, 17);
			this.chkMove.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.chkMove.TabIndex = 1;
			this.chkMove.TabStop = false;
			this.chkMove.Tag = "TXT=FILE_TRANSFER_MOVE_0;";
			this.chkMove.Text = "Move:";
			// 
			// chkCopy
			// 
			this.chkCopy.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.chkCopy.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
			this.chkCopy.Checked = true;
			this.chkCopy.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkCopy.CheckValue = "Y";
			this.chkCopy.Location = new System.Drawing.Point(0, 1);
			this.chkCopy.Name = "chkCopy";
			this.chkCopy.Size = new System.Drawing.Size(80, 17);
			this.chkCopy.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.chkCopy.TabIndex = 0;
			this.chkCopy.TabStop = false;
			this.chkCopy.Tag = "TXT=FILE_TRANSFER_COPY_0;";
			this.chkCopy.Text = "Copy:";
			// 
			// lblOperation
			// 
			this.lblOperation.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lblOperation.Location = new System.Drawing.Point(11, 249);
			this.lblOperation.Name = "lblOperation";
			this.lblOperation.Size = new System.Drawing.Size(67, 19);
			this.lblOperation.TabIndex = 9;
			this.lblOperation.Tag = "TXT=FILE_TRANSFER_OPERATION_0;";
			this.lblOperation.Text = "Operation:";
			// 
			// cmbDestination
			// 
			this.cmbDestination.DisplayMember = "Text";
			this.cmbDestination.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbDestination.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbDestination.DropDownWidth = 265;
			this.cmbDestination.FormattingEnabled = true;
			this.cmbDestination.IntegralHeight = false;
			this.cmbDestination.ItemHeight = 15;
			this.cmbDestination.Location = new System.Drawing.Point(84, 160);
			this.cmbDestination.Name = "cmbDestination";
			this.cmbDestination.Size = new System.Drawing.Size(265, 21);
			this.cmbDestination.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.cmbDestination.TabIndex = 7;
			this.cmbDestination.SelectedIndexChanged += new System.EventHandler(this.cmbDestination_SelectedIndexChanged);
			// 
			// lblDestination
			// 
			this.lblDestination.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lblDestination.Location = new System.Drawing.Point(11, 161);
			this.lblDestination.Name = "lblDestination";
			this.lblDestination.Size = new System.Drawing.Size(67, 19);
			this.lblDestination.TabIndex = 24;
			this.lblDestination.Tag = "TXT=FILE_TRANSFER_DESTINATION_0;";
			this.lblDestination.Text = "Destination:";
			// 
			// btnTransferFailedInfo
			// 
			this.btnTransferFailedInfo.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnTransferFailedInfo.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.btnTransferFailedInfo.Location = new System.Drawing.Point(527, 328);
			this.btnTransferFailedInfo.Name = "btnTransferFailedInfo";
			this.btnTransferFailedInfo.Size = new System.Drawing.Size(20, 21);
			this.btnTransferFailedInfo.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.btnTransferFailedInfo.TabIndex = 14;
			this.btnTransferFailedInfo.Text = "...";
			this.btnTransferFailedInfo.ThemeAware = true;
			this.btnTransferFailedInfo.Click += new System.EventHandler(this.btnTransferFailedInfo_Click);
			// 
			// chkTransferFailedInfo
			// 
			this.chkTransferFailedInfo.AutoSize = true;
			this.chkTransferFailedInfo.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.chkTransferFailedInfo.Location = new System.Drawing.Point(11, 330);
			this.chkTransferFailedInfo.Name = "chkTransferFailedInfo";
			this.chkTransferFailedInfo.Size = new System.Drawing.Size(280, 17);
			this.chkTransferFailedInfo.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.chkTransferFailedInfo.TabIndex = 12;
			this.chkTransferFailedInfo.Tag = "TXT=FILE_TRANSFER_STORE_ERROR_INFO_0;";
			this.chkTransferFailedInfo.Text = "Store the error information when the transfer fails:";
			this.chkTransferFailedInfo.CheckedChanged += new System.EventHandler(this.chkTransferFailedInfo_CheckedChanged);
			// 
			// cmbIfSameFile
			// 
			this.cmbIfSameFile.DisplayMember = "Text";
			this.cmbIfSameFile.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbIfSameFile.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbIfSameFile.FormattingEnabled = true;
			this.cmbIfSameFile.IntegralHeight = false;
			this.cmbIfSameFile.ItemHeight = 15;
			this.cmbIfSameFile.Location = new System.Drawing.Point(405, 301);
			this.cmbIfSameFile.Name = "cmbIfSameFile";
			this.cmbIfSameFile.Size = new System.Drawing.Size(122, 21);
			this.cmbIfSameFile.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.cmbIfSameFile.TabIndex = 11;
			// 
			// lblIfSameFile
			// 
			this.lblIfSameFile.AutoSize = true;
			this.lblIfSameFile.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lblIfSameFile.Location = new System.Drawing.Point(84, 299);
			this.lblIfSameFile.Name = "lblIfSameFile";
			this.lblIfSameFile.Size = new System.Drawing.Size(146, 17);
			this.lblIfSameFile.TabIndex = 10;
			this.lblIfSameFile.Tag = "TXT=FILE_TRANSFER_IF_THE_DESTINATION_FILE_EXISTS_0;";
			this.lblIfSameFile.Text = "If the destination file exists:";
			// 
			// btnDestinationFTPServerManager
			// 
			this.btnDestinationFTPServerManager.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnDestinationFTPServerManager.AutoSize = true;
			this.btnDestinationFTPServerManager.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.btnDestinationFTPServerManager.Location = new System.Drawing.Point(355, 158);
			this.btnDestinationFTPServerManager.Name = "btnDestinationFTPServerManager";
			this.btnDestinationFTPServerManager.Size = new System.Drawing.Size(154, 26);
			this.btnDestinationFTPServerManager.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.btnDestinationFTPServerManager.TabIndex = 8;
			this.btnDestinationFTPServerManager.Tag = "TXT=FILE_TRANSFER_FTP_SERVER_MANAGER_1;";
			this.btnDestinationFTPServerManager.Text = "FTP &Server Manager";
			this.btnDestinationFTPServerManager.ThemeAware = true;
			this.btnDestinationFTPServerManager.Click += new System.EventHandler(this.btnDestinationFTPServerManager_Click);
			// 
			// panelSourceFolder
			// 
			this.panelSourceFolder.Controls.Add(this.txtSourceDataRegister);
			this.panelSourceFolder.Controls.Add(this.lblSourceToAddress);
			this.panelSourceFolder.Controls.Add(this.btnSourceDataRegister);
			this.panelSourceFolder.Controls.Add(this.chkSourceDataRegister);
			this.panelSourceFolder.Controls.Add(this.txtSourceFolderPath);
			this.panelSourceFolder.Controls.Add(this.chkSourceFolderPath);
			this.panelSourceFolder.Controls.Add(this.lblSourceLocation);
			this.panelSourceFolder.Location = new System.Drawing.Point(84, 39);
			this.panelSourceFolder.Name = "panelSourceFolder";
			this.panelSourceFolder.Size = new System.Drawing.Size(714, 51);
			this.panelSourceFolder.TabIndex = 2;
			// 
			// txtSourceDataRegister
			// 
			this.txtSourceDataRegister.Border.Class = "TextBoxBorder";
			this.txtSourceDataRegister.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.txtSourceDataRegister.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.txtSourceDataRegister.IsExistAutoCompListData = false;
			this.txtSourceDataRegister.IsItemSelectedEnter = false;
			this.txtSourceDataRegister.Location = new System.Drawing.Point(183, 26);
			this.txtSourceDataRegister.Name = "txtSourceDataRegister";
			this.txtSourceDataRegister.Size = new System.Drawing.Size(130, 21);
			this.txtSourceDataRegister.TabIndex = 4;
			this.txtSourceDataRegister.TextChanged += new System.EventHandler(this.txtSourceDataRegister_TextChanged);
			this.txtSourceDataRegister.Leave += new System.EventHandler(this.txtBox_Leave);
			// 
			// lblSourceToAddress
			// 
			this.lblSourceToAddress.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lblSourceToAddress.Location = new System.Drawing.Point(338, 28);
			this.lblSourceToAddress.Name = "lblSourceToAddress";
			this.lblSourceToAddress.Size = new System.Drawing.Size(150, 19);
			this.lblSourceToAddress.TabIndex = 6;
			this.lblSourceToAddress.Tag = "";
			this.lblSourceToAddress.Text = "{0} - {1}";
			this.lblSourceToAddress.Visible = false;
			// 
			// btnSourceDataRegister
			// 
			this.btnSourceDataRegister.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnSourceDataRegister.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.btnSourceDataRegister.Location = new System.Drawing.Point(312, 26);
			this.btnSourceDataRegister.Name = "btnSourceDataRegister";
			this.btnSourceDataRegister.Size = new System.Drawing.Size(20, 21);
			this.btnSourceDataRegister.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.btnSourceDataRegister.TabIndex = 5;
			this.btnSourceDataRegister.Text = "...";
			this.btnSourceDataRegister.ThemeAware = true;
			this.btnSourceDataRegister.Click += new System.EventHandler(this.btnSourceDataRegister_Click);
			// 
			// chkSourceDataRegister
			// 
			this.chkSourceDataRegister.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.chkSourceDataRegister.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
			this.chkSourceDataRegister.Location = new System.Drawing.Point(57, 28);
			this.chkSourceDataRegister.Name = "chkSourceDataRegister";
			this.chkSourceDataRegister.Size = new System.Drawing.Size(126, 21);
			this.chkSourceDataRegister.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.chkSourceDataRegister.TabIndex = 3;
			this.chkSourceDataRegister.TabStop = false;
			this.chkSourceDataRegister.Tag = "TXT=DATA_REGISTER_02;";
			this.chkSourceDataRegister.Text = "Data Register:";
			this.chkSourceDataRegister.CheckedChanged += new System.EventHandler(this.chkSourceDataRegister_CheckedChanged);
			// 
			// txtSourceFolderPath
			// 
			this.txtSourceFolderPath.Border.Class = "TextBoxBorder";
			this.txtSourceFolderPath.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.txtSourceFolderPath.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.txtSourceFolderPath.Location = new System.Drawing.Point(183, 2);
			this.txtSourceFolderPath.MaxLength = 247;
			this.txtSourceFolderPath.Name = "txtSourceFolderPath";
			this.txtSourceFolderPath.Size = new System.Drawing.Size(368, 21);
			this.txtSourceFolderPath.TabIndex = 2;
			this.txtSourceFolderPath.TextChanged += new System.EventHandler(this.ASCIIOnly_TextChanged);
			// 
			// chkSourceFolderPath
			// 
			this.chkSourceFolderPath.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.chkSourceFolderPath.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
			this.chkSourceFolderPath.Checked = true;
			this.chkSourceFolderPath.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkSourceFolderPath.CheckValue = "Y";
			this.chkSourceFolderPath.Location = new System.Drawing.Point(57, 4);
			this.chkSourceFolderPath.Name = "chkSourceFolderPath";
			this.chkSourceFolderPath.Size = new System.Drawing.Size(126, 18);
			this.chkSourceFolderPath.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.chkSourceFolderPath.TabIndex = 1;
			this.chkSourceFolderPath.TabStop = false;
			this.chkSourceFolderPath.Tag = "TXT=FILE_TRANSFER_FOLDER_PATH_0;";
			this.chkSourceFolderPath.Text = "Folder Path:";
			this.chkSourceFolderPath.CheckedChanged += new System.EventHandler(this.chkSourceFolderPath_CheckedChanged);
			// 
			// lblSourceLocation
			// 
			this.lblSourceLocation.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lblSourceLocation.Location = new System.Drawing.Point(0, 3);
			this.lblSourceLocation.Name = "lblSourceLocation";
			this.lblSourceLocation.Size = new System.Drawing.Size(64, 19);
			this.lblSourceLocation.TabIndex = 0;
			this.lblSourceLocation.Tag = "TXT=FILE_TRANSFER_LOCATION_0;";
			this.lblSourceLocation.Text = "Location:";
			// 
			// btnSourceFTPServerManager
			// 
			this.btnSourceFTPServerManager.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnSourceFTPServerManager.AutoSize = true;
			this.btnSourceFTPServerManager.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.btnSourceFTPServerManager.Location = new System.Drawing.Point(355, 10);
			this.btnSourceFTPServerManager.Name = "btnSourceFTPServerManager";
			this.btnSourceFTPServerManager.Size = new System.Drawing.Size(154, 26);
			this.btnSourceFTPServerManager.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.btnSourceFTPServerManager.TabIndex = 1;
			this.btnSourceFTPServerManager.Tag = "TXT=FILE_TRANSFER_FTP_SERVER_MANAGER_0;";
			this.btnSourceFTPServerManager.Text = "&FTP Server Manager";
			this.btnSourceFTPServerManager.ThemeAware = true;
			this.btnSourceFTPServerManager.Click += new System.EventHandler(this.btnSourceFTPServerManager_Click);
			// 
			// cmbSource
			// 
			this.cmbSource.DisplayMember = "Text";
			this.cmbSource.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbSource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbSource.DropDownWidth = 265;
			this.cmbSource.FormattingEnabled = true;
			this.cmbSource.IntegralHeight = false;
			this.cmbSource.ItemHeight = 15;
			this.cmbSource.Location = new System.Drawing.Point(84, 12);
			this.cmbSource.Name = "cmbSource";
			this.cmbSource.Size = new System.Drawing.Size(265, 21);
			this.cmbSource.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.cmbSource.TabIndex = 0;
			this.cmbSource.SelectedIndexChanged += new System.EventHandler(this.cmbSource_SelectedIndexChanged);
			// 
			// lblSource
			// 
			this.lblSource.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lblSource.Location = new System.Drawing.Point(11, 13);
			this.lblSource.Name = "lblSource";
			this.lblSource.Size = new System.Drawing.Size(67, 19);
			this.lblSource.TabIndex = 20;
			this.lblSource.Tag = "TXT=FILE_TRANSFER_SOURCE_0;";
			this.lblSource.Text = "Source:";
			// 
			// txtSpecifyFilename
			// 
			this.txtSpecifyFilename.Border.Class = "TextBoxBorder";
			this.txtSpecifyFilename.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.txtSpecifyFilename.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.txtSpecifyFilename.Location = new System.Drawing.Point(370, 127);
			this.txtSpecifyFilename.MaxLength = 124;
			this.txtSpecifyFilename.Name = "txtSpecifyFilename";
			this.txtSpecifyFilename.Size = new System.Drawing.Size(265, 21);
			this.txtSpecifyFilename.TabIndex = 6;
			this.txtSpecifyFilename.TextChanged += new System.EventHandler(this.ASCIIOnly_TextChanged);
			// 
			// txtTransferFinish
			// 
			this.txtTransferFinish.Border.Class = "TextBoxBorder";
			this.txtTransferFinish.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.txtTransferFinish.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.txtTransferFinish.IsExistAutoCompListData = false;
			this.txtTransferFinish.IsItemSelectedEnter = false;
			this.txtTransferFinish.Location = new System.Drawing.Point(405, 355);
			this.txtTransferFinish.MaxLength = 20;
			this.txtTransferFinish.Name = "txtTransferFinish";
			this.txtTransferFinish.Size = new System.Drawing.Size(122, 21);
			this.txtTransferFinish.TabIndex = 16;
			this.txtTransferFinish.Leave += new System.EventHandler(this.txtBox_Leave);
			// 
			// txtTransferFailedInfo
			// 
			this.txtTransferFailedInfo.Border.Class = "TextBoxBorder";
			this.txtTransferFailedInfo.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.txtTransferFailedInfo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.txtTransferFailedInfo.IsExistAutoCompListData = false;
			this.txtTransferFailedInfo.IsItemSelectedEnter = false;
			this.txtTransferFailedInfo.Location = new System.Drawing.Point(405, 328);
			this.txtTransferFailedInfo.MaxLength = 20;
			this.txtTransferFailedInfo.Name = "txtTransferFailedInfo";
			this.txtTransferFailedInfo.Size = new System.Drawing.Size(122, 21);
			this.txtTransferFailedInfo.TabIndex = 13;
			this.txtTransferFailedInfo.Leave += new System.EventHandler(this.txtBox_Leave);
			// 
			// tabItemGeneral
			// 
			this.tabItemGeneral.AttachedControl = this.tabControlPanelGeneral;
			this.tabItemGeneral.Name = "tabItemGeneral";
			this.tabItemGeneral.Text = "General";
			// 
			// tabControlPanel1
			// 
			this.tabControlPanel1.Controls.Add(this.groupBox2);
			this.tabControlPanel1.Controls.Add(this.groupBox1);
			this.tabControlPanel1.Controls.Add(this.chkCycle);
			this.tabControlPanel1.Controls.Add(this.chkDevice);
			this.tabControlPanel1.Controls.Add(this.btnDeviceAddress);
			this.tabControlPanel1.Controls.Add(this.lblTriggerType);
			this.tabControlPanel1.Controls.Add(this.cmbTriggerType);
			this.tabControlPanel1.Controls.Add(this.lblDevice);
			this.tabControlPanel1.Controls.Add(this.txtDeviceAddress);
			this.tabControlPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControlPanel1.Location = new System.Drawing.Point(0, 24);
			this.tabControlPanel1.Name = "tabControlPanel1";
			this.tabControlPanel1.Padding = new System.Windows.Forms.Padding(1);
			this.tabControlPanel1.Size = new System.Drawing.Size(836, 405);
			this.tabControlPanel1.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
			this.tabControlPanel1.Style.BackColor2.Color = System.Drawing.SystemColors.Control;
			this.tabControlPanel1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
			this.tabControlPanel1.Style.BorderColor.Color = System.Drawing.Color.FromArgb(146, 165, 199);
			this.tabControlPanel1.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) | DevComponents.DotNetBar.eBorderSide.Bottom)));
			this.tabControlPanel1.Style.GradientAngle = 90;
			this.tabControlPanel1.TabIndex = 2;
			this.tabControlPanel1.TabItem = this.tabItemTriggerCondition;
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.chkSaturday);
			this.groupBox2.Controls.Add(this.chkFriday);
			this.groupBox2.Controls.Add(this.chkThursday);
			this.groupBox2.Controls.Add(this.chkWedday);
			this.groupBox2.Controls.Add(this.chkTuesday);
			this.groupBox2.Controls.Add(this.chkMonday);
			this.groupBox2.Controls.Add(this.labelX1);
			this.groupBox2.Controls.Add(this.chkSunday);
			this.groupBox2.ForeColor = System.Drawing.SystemColors.ControlText;
			this.groupBox2.Location = new System.Drawing.Point(26, 121);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(704, 76);
			this.groupBox2.TabIndex = 5;
			this.groupBox2.TabStop = false;
			// 
			// chkSaturday
			// 
			this.chkSaturday.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.chkSaturday.Location = new System.Drawing.Point(586, 34);
			this.chkSaturday.Name = "chkSaturday";
			this.chkSaturday.Size = new System.Drawing.Size(89, 17);
			this.chkSaturday.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.chkSaturday.TabIndex = 6;
			this.chkSaturday.Tag = "TXT=DAY_OF_WEEK_07;";
			this.chkSaturday.Text = "Saturday";
			// 
			// chkFriday
			// 
			this.chkFriday.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.chkFriday.Location = new System.Drawing.Point(491, 34);
			this.chkFriday.Name = "chkFriday";
			this.chkFriday.Size = new System.Drawing.Size(89, 17);
			this.chkFriday.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.chkFriday.TabIndex = 5;
			this.chkFriday.Tag = "TXT=DAY_OF_WEEK_06;";
			this.chkFriday.Text = "Friday";
			// 
			// chkThursday
			// 
			this.chkThursday.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.chkThursday.Location = new System.Drawing.Point(396, 34);
			this.chkThursday.Name = "chkThursday";
			this.chkThursday.Size = new System.Drawing.Size(89, 17);
			this.chkThursday.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.chkThursday.TabIndex = 4;
			this.chkThursday.Tag = "TXT=DAY_OF_WEEK_05;";
			this.chkThursday.Text = "Thursday";
			// 
			// chkWedday
			// 
			this.chkWedday.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.chkWedday.Location = new System.Drawing.Point(301, 34);
			this.chkWedday.Name = "chkWedday";
			this.chkWedday.Size = new System.Drawing.Size(89, 17);
			this.chkWedday.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.chkWedday.TabIndex = 3;
			this.chkWedday.Tag = "TXT=DAY_OF_WEEK_04;";
			this.chkWedday.Text = "Wednesday";
			// 
			// chkTuesday
			// 
			this.chkTuesday.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.chkTuesday.Location = new System.Drawing.Point(206, 34);
			this.chkTuesday.Name = "chkTuesday";
			this.chkTuesday.Size = new System.Drawing.Size(89, 17);
			this.chkTuesday.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.chkTuesday.TabIndex = 2;
			this.chkTuesday.Tag = "TXT=DAY_OF_WEEK_03;";
			this.chkTuesday.Text = "Tuesday";
			// 
			// chkMonday
			// 
			this.chkMonday.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.chkMonday.Location = new System.Drawing.Point(111, 34);
			this.chkMonday.Name = "chkMonday";
			this.chkMonday.Size = new System.Drawing.Size(89, 17);
			this.chkMonday.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.chkMonday.TabIndex = 1;
			this.chkMonday.Tag = "TXT=DAY_OF_WEEK_02;";
			this.chkMonday.Text = "Monday";
			// 
			// labelX1
			// 
			this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.labelX1.ForeColor = System.Drawing.SystemColors.ControlText;
			this.labelX1.Location = new System.Drawing.Point(16, 0);
			this.labelX1.Name = "labelX1";
			this.labelX1.Size = new System.Drawing.Size(105, 19);
			this.labelX1.TabIndex = 6;
			this.labelX1.Tag = "TXT=DAY_OF_THE_WEEK_0;";
			this.labelX1.Text = "Day of the week:";
			// 
			// chkSunday
			// 
			this.chkSunday.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.chkSunday.Location = new System.Drawing.Point(16, 34);
			this.chkSunday.Name = "chkSunday";
			this.chkSunday.Size = new System.Drawing.Size(89, 17);
			this.chkSunday.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.chkSunday.TabIndex = 0;
			this.chkSunday.Tag = "TXT=DAY_OF_WEEK_01;";
			this.chkSunday.Text = "Sunday";
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.labelX4);
			this.groupBox1.Controls.Add(this.labelX3);
			this.groupBox1.Controls.Add(this.chkOnTime2);
			this.groupBox1.Controls.Add(this.chkOnTime1);
			this.groupBox1.Controls.Add(this.nudMinute2);
			this.groupBox1.Controls.Add(this.nudHour2);
			this.groupBox1.Controls.Add(this.nudMinute1);
			this.groupBox1.Controls.Add(this.labelX2);
			this.groupBox1.Controls.Add(this.nudHour1);
			this.groupBox1.Location = new System.Drawing.Point(42, 215);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(219, 114);
			this.groupBox1.TabIndex = 6;
			this.groupBox1.TabStop = false;
			// 
			// labelX4
			// 
			this.labelX4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.labelX4.Location = new System.Drawing.Point(117, 76);
			this.labelX4.Name = "labelX4";
			this.labelX4.Size = new System.Drawing.Size(13, 19);
			this.labelX4.TabIndex = 73;
			this.labelX4.Tag = "";
			this.labelX4.Text = ":";
			// 
			// labelX3
			// 
			this.labelX3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.labelX3.Location = new System.Drawing.Point(117, 36);
			this.labelX3.Name = "labelX3";
			this.labelX3.Size = new System.Drawing.Size(13, 19);
			this.labelX3.TabIndex = 72;
			this.labelX3.Tag = "";
			this.labelX3.Text = ":";
			// 
			// chkOnTime2
			// 
			this.chkOnTime2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.chkOnTime2.Location = new System.Drawing.Point(29, 76);
			this.chkOnTime2.Name = "chkOnTime2";
			this.chkOnTime2.Size = new System.Drawing.Size(25, 23);
			this.chkOnTime2.TabIndex = 3;
			this.chkOnTime2.Tag = "";
			this.chkOnTime2.CheckedChanged += new System.EventHandler(this.chkOnTime2_CheckedChanged);
			// 
			// chkOnTime1
			// 
			this.chkOnTime1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.chkOnTime1.Checked = true;
			this.chkOnTime1.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkOnTime1.CheckValue = "Y";
			this.chkOnTime1.Enabled = false;
			this.chkOnTime1.Location = new System.Drawing.Point(29, 34);
			this.chkOnTime1.Name = "chkOnTime1";
			this.chkOnTime1.Size = new System.Drawing.Size(25, 23);
			this.chkOnTime1.TabIndex = 0;
			this.chkOnTime1.Tag = "";
			// 
			// nudMinute2
			// 
			this.nudMinute2.AllowEmptyState = false;
			this.nudMinute2.BackgroundStyle.Class = "DateTimeInputBackground";
			this.nudMinute2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.nudMinute2.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
			this.nudMinute2.DisplayFormat = "00";
			this.nudMinute2.Location = new System.Drawing.Point(139, 76);
			this.nudMinute2.MaxValue = 59;
			this.nudMinute2.MinValue = 0;
			this.nudMinute2.Name = "nudMinute2";
			this.nudMinute2.ShowUpDown = true;
			this.nudMinute2.Size = new System.Drawing.Size(45, 21);
			this.nudMinute2.TabIndex = 5;
			// 
			// nudHour2
			// 
			this.nudHour2.AllowEmptyState = false;
			this.nudHour2.BackgroundStyle.Class = "DateTimeInputBackground";
			this.nudHour2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.nudHour2.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
			this.nudHour2.DisplayFormat = "00";
			this.nudHour2.Location = new System.Drawing.Point(60, 76);
			this.nudHour2.MaxValue = 23;
			this.nudHour2.MinValue = 0;
			this.nudHour2.Name = "nudHour2";
			this.nudHour2.ShowUpDown = true;
			this.nudHour2.Size = new System.Drawing.Size(45, 21);
			this.nudHour2.TabIndex = 4;
			// 
			// nudMinute1
			// 
			this.nudMinute1.AllowEmptyState = false;
			this.nudMinute1.BackgroundStyle.Class = "DateTimeInputBackground";
			this.nudMinute1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.nudMinute1.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
			this.nudMinute1.DisplayFormat = "00";
			this.nudMinute1.Location = new System.Drawing.Point(139, 34);
			this.nudMinute1.MaxValue = 59;
			this.nudMinute1.MinValue = 0;
			this.nudMinute1.Name = "nudMinute1";
			this.nudMinute1.ShowUpDown = true;
			this.nudMinute1.Size = new System.Drawing.Size(45, 21);
			this.nudMinute1.TabIndex = 2;
			// 
			// labelX2
			// 
			this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.labelX2.ForeColor = System.Drawing.SystemColors.ControlText;
			this.labelX2.Location = new System.Drawing.Point(9, 0);
			this.labelX2.Name = "labelX2";
			this.labelX2.Size = new System.Drawing.Size(163, 19);
			this.labelX2.TabIndex = 7;
			this.labelX2.Tag = "TXT=TRIGGERED_TIME_HHMM_0;";
			this.labelX2.Text = "Triggerred time (hh:mm):";
			// 
			// nudHour1
			// 
			this.nudHour1.AllowEmptyState = false;
			this.nudHour1.BackgroundStyle.Class = "DateTimeInputBackground";
			this.nudHour1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.nudHour1.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
			this.nudHour1.DisplayFormat = "00";
			this.nudHour1.Location = new System.Drawing.Point(60, 34);
			this.nudHour1.MaxValue = 23;
			this.nudHour1.MinValue = 0;
			this.nudHour1.Name = "nudHour1";
			this.nudHour1.ShowUpDown = true;
			this.nudHour1.Size = new System.Drawing.Size(45, 21);
			this.nudHour1.TabIndex = 1;
			// 
			// chkCycle
			// 
			this.chkCycle.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.chkCycle.Location = new System.Drawing.Point(13, 99);
			this.chkCycle.Name = "chkCycle";
			this.chkCycle.Size = new System.Drawing.Size(180, 16);
			this.chkCycle.TabIndex = 4;
			this.chkCycle.Tag = "TXT=FILE_TRANSFER_CYCLE_0;";
			this.chkCycle.Text = "Cycle:";
			this.chkCycle.CheckedChanged += new System.EventHandler(this.ChkCycle_CheckedChanged);
			// 
			// chkDevice
			// 
			this.chkDevice.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.chkDevice.Location = new System.Drawing.Point(13, 15);
			this.chkDevice.Name = "chkDevice";
			this.chkDevice.Size = new System.Drawing.Size(180, 16);
			this.chkDevice.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.chkDevice.TabIndex = 0;
			this.chkDevice.Tag = "TXT=FILE_TRANSFER_DEVICE_0;";
			this.chkDevice.Text = "Device:";
			this.chkDevice.CheckedChanged += new System.EventHandler(this.chkDevice_CheckedChanged);
			// 
			// btnDeviceAddress
			// 
			this.btnDeviceAddress.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnDeviceAddress.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.btnDeviceAddress.Location = new System.Drawing.Point(308, 67);
			this.btnDeviceAddress.Name = "btnDeviceAddress";
			this.btnDeviceAddress.Size = new System.Drawing.Size(20, 21);
			this.btnDeviceAddress.TabIndex = 3;
			this.btnDeviceAddress.Text = "...";
			this.btnDeviceAddress.ThemeAware = true;
			this.btnDeviceAddress.Click += new System.EventHandler(this.btnDeviceAddress_Click);
			// 
			// lblTriggerType
			// 
			this.lblTriggerType.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lblTriggerType.Location = new System.Drawing.Point(26, 41);
			this.lblTriggerType.Name = "lblTriggerType";
			this.lblTriggerType.Size = new System.Drawing.Size(130, 19);
			this.lblTriggerType.TabIndex = 36;
			this.lblTriggerType.Tag = "TXT=FILE_TRANSFER_TRIGGER_TYPE_0;";
			this.lblTriggerType.Text = "Trigger Type:";
			// 
			// cmbTriggerType
			// 
			this.cmbTriggerType.DisplayMember = "Text";
			this.cmbTriggerType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbTriggerType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbTriggerType.FormattingEnabled = true;
			this.cmbTriggerType.ItemHeight = 15;
			this.cmbTriggerType.Location = new System.Drawing.Point(199, 40);
			this.cmbTriggerType.Name = "cmbTriggerType";
			this.cmbTriggerType.Size = new System.Drawing.Size(181, 21);
			this.cmbTriggerType.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.cmbTriggerType.TabIndex = 1;
			// 
			// lblDevice
			// 
			this.lblDevice.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lblDevice.Location = new System.Drawing.Point(26, 68);
			this.lblDevice.Name = "lblDevice";
			this.lblDevice.Size = new System.Drawing.Size(167, 19);
			this.lblDevice.TabIndex = 41;
			this.lblDevice.Tag = "TXT=ALLOCATION_NO_1;";
			this.lblDevice.Text = "Device Address:";
			// 
			// txtDeviceAddress
			// 
			this.txtDeviceAddress.Border.Class = "TextBoxBorder";
			this.txtDeviceAddress.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.txtDeviceAddress.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.txtDeviceAddress.IsExistAutoCompListData = false;
			this.txtDeviceAddress.IsItemSelectedEnter = false;
			this.txtDeviceAddress.Location = new System.Drawing.Point(199, 67);
			this.txtDeviceAddress.MaxLength = 20;
			this.txtDeviceAddress.Name = "txtDeviceAddress";
			this.txtDeviceAddress.Size = new System.Drawing.Size(109, 21);
			this.txtDeviceAddress.TabIndex = 2;
			this.txtDeviceAddress.Leave += new System.EventHandler(this.txtBox_Leave);
			// 
			// tabItemTriggerCondition
			// 
			this.tabItemTriggerCondition.AttachedControl = this.tabControlPanel1;
			this.tabItemTriggerCondition.Name = "tabItemTriggerCondition";
			this.tabItemTriggerCondition.Text = "Trigger Condition";
			// 
			// btnCancel
			// 
			this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.btnCancel.Location = new System.Drawing.Point(765, 471);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(80, 24);
			this.btnCancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.btnCancel.TabIndex = 8;
			this.btnCancel.Tag = "TXT=IDS_CANCEL";
			this.btnCancel.Text = "Cancel";
			this.btnCancel.ThemeAware = true;
			// 
			// btnOK
			// 
			this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnOK.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.btnOK.Location = new System.Drawing.Point(677, 471);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(80, 24);
			this.btnOK.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.btnOK.TabIndex = 7;
			this.btnOK.Tag = "TXT=OK_0";
			this.btnOK.Text = "OK";
			this.btnOK.ThemeAware = true;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// FileTransferSettingsDialog
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(858, 507);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.tabControlMain);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.HelpButton = true;
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FileTransferSettingsDialog";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Tag = "TXT=FILE_TRANSFER_SETTINGS_TITLE_0;";
			this.Text = "File Transfer Settings";
			this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.FileTransferSettingsDialog_HelpButtonClicked);
			this.Load += new System.EventHandler(this.FileTransferSettingsDialog_Load);
			((System.ComponentModel.ISupportInitialize)(this.tabControlMain)).EndInit();
			this.tabControlMain.ResumeLayout(false);
			this.tabControlPanelGeneral.ResumeLayout(false);
			this.tabControlPanelGeneral.PerformLayout();
			this.panelDestinationFolder.ResumeLayout(false);
			this.panelTransferOption.ResumeLayout(false);
			this.panelSourceFolder.ResumeLayout(false);
			this.tabControlPanel1.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.nudMinute2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudHour2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudMinute1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudHour1)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion

		public DevComponents.DotNetBar.TabControl tabControlMain;
		public DevComponents.DotNetBar.ButtonX btnCancel;
		public DevComponents.DotNetBar.ButtonX btnOK;
		private DevComponents.DotNetBar.TabControlPanel tabControlPanelGeneral;
		private DevComponents.DotNetBar.TabItem tabItemGeneral;
		private DevComponents.DotNetBar.TabControlPanel tabControlPanel1;
		private DevComponents.DotNetBar.TabItem tabItemTriggerCondition;
		public WLRNV4CommonDialog.Controls.TagControlLib.TagTextBox txtTransferFinish;
		public WLRNV4CommonDialog.Controls.TagControlLib.TagTextBox txtTransferFailedInfo;
		public DevComponents.DotNetBar.ButtonX btnTransferFinish;
		private System.Windows.Forms.Panel panelDestinationFolder;
		public WLRNV4CommonDialog.Controls.TagControlLib.TagTextBox txtDestinationDataRegister;
		public DevComponents.DotNetBar.LabelX lblDestToAddress;
		public DevComponents.DotNetBar.ButtonX btnDestinationDataRegister;
		public DevComponents.DotNetBar.Controls.CheckBoxX chkDestinationDataRegister;
		public DevComponents.DotNetBar.Controls.TextBoxX txtDestinationFolderPath;
		public DevComponents.DotNetBar.Controls.CheckBoxX chkDestinationFolderPath;
		private DevComponents.DotNetBar.LabelX lblDestinationLocation;
		public DevComponents.DotNetBar.Controls.CheckBoxX chkTransferFinish;
		private System.Windows.Forms.Panel panelTransferOption;
		public DevComponents.DotNetBar.Controls.CheckBoxX chkMove;
		public DevComponents.DotNetBar.Controls.CheckBoxX chkCopy;
		private DevComponents.DotNetBar.LabelX lblOperation;
		public DevComponents.DotNetBar.Controls.ComboBoxEx cmbDestination;
		private DevComponents.DotNetBar.LabelX lblDestination;
		public DevComponents.DotNetBar.ButtonX btnTransferFailedInfo;
		public DevComponents.DotNetBar.Controls.CheckBoxX chkTransferFailedInfo;
		public DevComponents.DotNetBar.Controls.ComboBoxEx cmbIfSameFile;
		private DevComponents.DotNetBar.LabelX lblIfSameFile;
		public DevComponents.DotNetBar.ButtonX btnDestinationFTPServerManager;
		private System.Windows.Forms.Panel panelSourceFolder;
		public WLRNV4CommonDialog.Controls.TagControlLib.TagTextBox txtSourceDataRegister;
		public DevComponents.DotNetBar.LabelX lblSourceToAddress;
		public DevComponents.DotNetBar.ButtonX btnSourceDataRegister;
		public DevComponents.DotNetBar.Controls.CheckBoxX chkSourceDataRegister;
		public DevComponents.DotNetBar.Controls.TextBoxX txtSourceFolderPath;
		public DevComponents.DotNetBar.Controls.CheckBoxX chkSourceFolderPath;
		private DevComponents.DotNetBar.LabelX lblSourceLocation;
		public DevComponents.DotNetBar.ButtonX btnSourceFTPServerManager;
		public DevComponents.DotNetBar.Controls.ComboBoxEx cmbSource;
		private DevComponents.DotNetBar.LabelX lblSource;
		public DevComponents.DotNetBar.ButtonX btnDeviceAddress;
		public WLRNV4CommonDialog.Controls.TagControlLib.TagTextBox txtDeviceAddress;
		public DevComponents.DotNetBar.LabelX lblTriggerType;
		public DevComponents.DotNetBar.Controls.ComboBoxEx cmbTriggerType;
		public DevComponents.DotNetBar.Controls.CheckBoxX chkSunday;
		public DevComponents.Editors.IntegerInput nudHour1;
		public DevComponents.DotNetBar.LabelX lblDevice;
		public DevComponents.DotNetBar.Controls.TextBoxX txtSpecifyFilename;
		public DevComponents.DotNetBar.Controls.ComboBoxEx cmbSpecifyConditions;
		public DevComponents.DotNetBar.Controls.CheckBoxX chkSpecifyFilename;
		public DevComponents.DotNetBar.Controls.CheckBoxX chkSpecifyConditions;
		private DevComponents.DotNetBar.LabelX lblFilesToTransfer;
		private System.Windows.Forms.GroupBox groupBox2;
		public DevComponents.DotNetBar.Controls.CheckBoxX chkSaturday;
		public DevComponents.DotNetBar.Controls.CheckBoxX chkFriday;
		public DevComponents.DotNetBar.Controls.CheckBoxX chkThursday;
		public DevComponents.DotNetBar.Controls.CheckBoxX chkWedday;
		public DevComponents.DotNetBar.Controls.CheckBoxX chkTuesday;
		public DevComponents.DotNetBar.Controls.CheckBoxX chkMonday;
		public DevComponents.DotNetBar.LabelX labelX1;
		private System.Windows.Forms.GroupBox groupBox1;
		public DevComponents.DotNetBar.LabelX labelX4;
		public DevComponents.DotNetBar.LabelX labelX3;
		public DevComponents.DotNetBar.Controls.CheckBoxX chkOnTime2;
		public DevComponents.DotNetBar.Controls.CheckBoxX chkOnTime1;
		public DevComponents.Editors.IntegerInput nudMinute2;
		public DevComponents.Editors.IntegerInput nudHour2;
		public DevComponents.Editors.IntegerInput nudMinute1;
		public DevComponents.DotNetBar.LabelX labelX2;
		public DevComponents.DotNetBar.Controls.CheckBoxX chkCycle;
		public DevComponents.DotNetBar.Controls.CheckBoxX chkDevice;
	}
}
