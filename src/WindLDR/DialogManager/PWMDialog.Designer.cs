namespace WindLDR.DialogManager
{
    partial class PWMDialog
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tabPulse = new System.Windows.Forms.TabControl();
            this.pageDevice = new System.Windows.Forms.TabPage();
            this.lblD1 = new DevComponents.DotNetBar.LabelX();
            this.btnD1TagName = new DevComponents.DotNetBar.ButtonX();
            this.btnS1TagName = new DevComponents.DotNetBar.ButtonX();
            this.txtD1TagName = new WLRNV4CommonDialog.Controls.TagControlLib.TagTextBox();
            this.txtD1DeviceAddress = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtS1Comment = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtD1Comment = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtS1DeviceAddress = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtS1TagName = new WLRNV4CommonDialog.Controls.TagControlLib.TagTextBox();
            this.lblS2 = new DevComponents.DotNetBar.LabelX();
            this.lblS1 = new DevComponents.DotNetBar.LabelX();
            this.btnS2TagName = new DevComponents.DotNetBar.ButtonX();
            this.txtS2Comment = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtS2TagName = new WLRNV4CommonDialog.Controls.TagControlLib.TagTextBox();
            this.txtS2DeviceAddress = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblComment = new DevComponents.DotNetBar.LabelX();
            this.lblDeviceAddress = new DevComponents.DotNetBar.LabelX();
            this.lblTagName = new DevComponents.DotNetBar.LabelX();
            this.cmbInstructionType = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.pageSettings = new System.Windows.Forms.TabPage();
            this.gridDataLoggingSettings = new System.Windows.Forms.DataGridView();
            this.colFunction = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDR = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSetting = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.btnOK = new DevComponents.DotNetBar.ButtonX();
            this.cmbCompatibleMode = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabPulse.SuspendLayout();
            this.pageDevice.SuspendLayout();
            this.pageSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridDataLoggingSettings)).BeginInit();
            this.SuspendLayout();
            // 
            // tabPulse
            // 
            this.tabPulse.Controls.Add(this.pageDevice);
            this.tabPulse.Controls.Add(this.pageSettings);
            this.tabPulse.Location = new System.Drawing.Point(12, 12);
            this.tabPulse.Name = "tabPulse";
            this.tabPulse.SelectedIndex = 0;
            this.tabPulse.Size = new System.Drawing.Size(730, 280);
            this.tabPulse.TabIndex = 1;
            // 
            // pageDevice
            // 
            this.pageDevice.BackColor = System.Drawing.SystemColors.Control;
            this.pageDevice.Controls.Add(this.lblD1);
            this.pageDevice.Controls.Add(this.btnD1TagName);
            this.pageDevice.Controls.Add(this.btnS1TagName);
            this.pageDevice.Controls.Add(this.txtD1TagName);
            this.pageDevice.Controls.Add(this.txtD1DeviceAddress);
            this.pageDevice.Controls.Add(this.txtS1Comment);
            this.pageDevice.Controls.Add(this.txtD1Comment);
            this.pageDevice.Controls.Add(this.txtS1DeviceAddress);
            this.pageDevice.Controls.Add(this.txtS1TagName);
            this.pageDevice.Controls.Add(this.lblS2);
            this.pageDevice.Controls.Add(this.lblS1);
            this.pageDevice.Controls.Add(this.btnS2TagName);
            this.pageDevice.Controls.Add(this.txtS2Comment);
            this.pageDevice.Controls.Add(this.txtS2TagName);
            this.pageDevice.Controls.Add(this.txtS2DeviceAddress);
            this.pageDevice.Controls.Add(this.lblComment);
            this.pageDevice.Controls.Add(this.lblDeviceAddress);
            this.pageDevice.Controls.Add(this.lblTagName);
            this.pageDevice.Controls.Add(this.cmbInstructionType);
            this.pageDevice.Location = new System.Drawing.Point(4, 22);
            this.pageDevice.Name = "pageDevice";
            this.pageDevice.Padding = new System.Windows.Forms.Padding(3);
            this.pageDevice.Size = new System.Drawing.Size(722, 254);
            this.pageDevice.TabIndex = 0;
            this.pageDevice.Tag = "TXT=DEVICES_0;";
            this.pageDevice.Text = "Devices";
            // 
            // lblD1
            // 
            this.lblD1.AutoSize = true;
            this.lblD1.BackColor = System.Drawing.SystemColors.Control;
            this.lblD1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblD1.Location = new System.Drawing.Point(580, 34);
            this.lblD1.Name = "lblD1";
            this.lblD1.Size = new System.Drawing.Size(116, 17);
            this.lblD1.TabIndex = 322;
            this.lblD1.Tag = "TXT=DEST_03;";
            this.lblD1.Text = "D1 (Operation Status)";
            // 
            // btnD1TagName
            // 
            this.btnD1TagName.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnD1TagName.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnD1TagName.Location = new System.Drawing.Point(677, 59);
            this.btnD1TagName.Name = "btnD1TagName";
            this.btnD1TagName.Size = new System.Drawing.Size(18, 17);
            this.btnD1TagName.TabIndex = 321;
            this.btnD1TagName.TabStop = false;
            this.btnD1TagName.Tag = "3";
            this.btnD1TagName.Text = "...";
            this.btnD1TagName.Click += new System.EventHandler(this.btnD1TagName_Click);
            // 
            // btnS1TagName
            // 
            this.btnS1TagName.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnS1TagName.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnS1TagName.Location = new System.Drawing.Point(261, 59);
            this.btnS1TagName.Name = "btnS1TagName";
            this.btnS1TagName.Size = new System.Drawing.Size(18, 17);
            this.btnS1TagName.TabIndex = 290;
            this.btnS1TagName.TabStop = false;
            this.btnS1TagName.Tag = "1";
            this.btnS1TagName.Text = "...";
            this.btnS1TagName.Click += new System.EventHandler(this.btnS1TagName_Click);
            // 
            // txtD1TagName
            // 
            this.txtD1TagName.BackColor = System.Drawing.Color.White;
            this.txtD1TagName.Border.Class = "TextBoxBorder";
            this.txtD1TagName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtD1TagName.ForeColor = System.Drawing.Color.Black;
            this.txtD1TagName.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtD1TagName.IsExistAutoCompListData = false;
            this.txtD1TagName.IsItemSelectedEnter = false;
            this.txtD1TagName.Location = new System.Drawing.Point(580, 57);
            this.txtD1TagName.MaxLength = 20;
            this.txtD1TagName.Name = "txtD1TagName";
            this.txtD1TagName.Size = new System.Drawing.Size(117, 21);
            this.txtD1TagName.TabIndex = 9;
            this.txtD1TagName.TextChanged += new System.EventHandler(this.txtD1TagName_TextChanged);
            this.txtD1TagName.Leave += new System.EventHandler(this.txtD1TagName_Leave);
            // 
            // txtD1DeviceAddress
            // 
            this.txtD1DeviceAddress.Border.Class = "TextBoxBorder";
            this.txtD1DeviceAddress.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtD1DeviceAddress.Enabled = false;
            this.txtD1DeviceAddress.ForeColor = System.Drawing.Color.Black;
            this.txtD1DeviceAddress.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtD1DeviceAddress.Location = new System.Drawing.Point(580, 88);
            this.txtD1DeviceAddress.MaxLength = 9;
            this.txtD1DeviceAddress.Name = "txtD1DeviceAddress";
            this.txtD1DeviceAddress.Size = new System.Drawing.Size(117, 21);
            this.txtD1DeviceAddress.TabIndex = 10;
            // 
            // txtS1Comment
            // 
            this.txtS1Comment.AcceptsReturn = true;
            this.txtS1Comment.Border.Class = "TextBoxBorder";
            this.txtS1Comment.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtS1Comment.Enabled = false;
            this.txtS1Comment.Location = new System.Drawing.Point(164, 135);
            this.txtS1Comment.MaxLength = 80;
            this.txtS1Comment.Multiline = true;
            this.txtS1Comment.Name = "txtS1Comment";
            this.txtS1Comment.Size = new System.Drawing.Size(117, 100);
            this.txtS1Comment.TabIndex = 4;
            // 
            // txtD1Comment
            // 
            this.txtD1Comment.AcceptsReturn = true;
            this.txtD1Comment.Border.Class = "TextBoxBorder";
            this.txtD1Comment.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtD1Comment.Enabled = false;
            this.txtD1Comment.Location = new System.Drawing.Point(580, 135);
            this.txtD1Comment.MaxLength = 80;
            this.txtD1Comment.Multiline = true;
            this.txtD1Comment.Name = "txtD1Comment";
            this.txtD1Comment.Size = new System.Drawing.Size(117, 100);
            this.txtD1Comment.TabIndex = 11;
            // 
            // txtS1DeviceAddress
            // 
            this.txtS1DeviceAddress.Border.Class = "TextBoxBorder";
            this.txtS1DeviceAddress.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtS1DeviceAddress.Enabled = false;
            this.txtS1DeviceAddress.ForeColor = System.Drawing.Color.Black;
            this.txtS1DeviceAddress.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtS1DeviceAddress.Location = new System.Drawing.Point(164, 88);
            this.txtS1DeviceAddress.MaxLength = 9;
            this.txtS1DeviceAddress.Name = "txtS1DeviceAddress";
            this.txtS1DeviceAddress.Size = new System.Drawing.Size(117, 21);
            this.txtS1DeviceAddress.TabIndex = 3;
            // 
            // txtS1TagName
            // 
            this.txtS1TagName.BackColor = System.Drawing.Color.White;
            this.txtS1TagName.Border.Class = "TextBoxBorder";
            this.txtS1TagName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtS1TagName.ForeColor = System.Drawing.Color.Black;
            this.txtS1TagName.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtS1TagName.IsExistAutoCompListData = false;
            this.txtS1TagName.IsItemSelectedEnter = false;
            this.txtS1TagName.Location = new System.Drawing.Point(164, 57);
            this.txtS1TagName.MaxLength = 20;
            this.txtS1TagName.Name = "txtS1TagName";
            this.txtS1TagName.Size = new System.Drawing.Size(117, 21);
            this.txtS1TagName.TabIndex = 2;
            this.txtS1TagName.TextChanged += new System.EventHandler(this.txtS1TagName_TextChanged);
            this.txtS1TagName.Leave += new System.EventHandler(this.txtS1TagName_Leave);
            // 
            // lblS2
            // 
            this.lblS2.AutoSize = true;
            this.lblS2.BackColor = System.Drawing.SystemColors.Control;
            this.lblS2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblS2.Location = new System.Drawing.Point(300, 35);
            this.lblS2.Name = "lblS2";
            this.lblS2.Size = new System.Drawing.Size(122, 17);
            this.lblS2.TabIndex = 306;
            this.lblS2.Tag = "TXT=SOURCE_02;";
            this.lblS2.Text = "S2 (Initialization Input)";
            // 
            // lblS1
            // 
            this.lblS1.AutoSize = true;
            this.lblS1.BackColor = System.Drawing.SystemColors.Control;
            this.lblS1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblS1.Location = new System.Drawing.Point(162, 34);
            this.lblS1.Name = "lblS1";
            this.lblS1.Size = new System.Drawing.Size(108, 17);
            this.lblS1.TabIndex = 305;
            this.lblS1.Tag = "TXT=SOURCE_01;";
            this.lblS1.Text = "S1 (Control register)";
            // 
            // btnS2TagName
            // 
            this.btnS2TagName.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnS2TagName.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnS2TagName.Location = new System.Drawing.Point(399, 59);
            this.btnS2TagName.Name = "btnS2TagName";
            this.btnS2TagName.Size = new System.Drawing.Size(18, 17);
            this.btnS2TagName.TabIndex = 297;
            this.btnS2TagName.TabStop = false;
            this.btnS2TagName.Tag = "2";
            this.btnS2TagName.Text = "...";
            this.btnS2TagName.Click += new System.EventHandler(this.btnS2TagName_Click);
            // 
            // txtS2Comment
            // 
            this.txtS2Comment.AcceptsReturn = true;
            this.txtS2Comment.Border.Class = "TextBoxBorder";
            this.txtS2Comment.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtS2Comment.Enabled = false;
            this.txtS2Comment.Location = new System.Drawing.Point(302, 135);
            this.txtS2Comment.MaxLength = 80;
            this.txtS2Comment.Multiline = true;
            this.txtS2Comment.Name = "txtS2Comment";
            this.txtS2Comment.Size = new System.Drawing.Size(117, 100);
            this.txtS2Comment.TabIndex = 7;
            // 
            // txtS2TagName
            // 
            this.txtS2TagName.BackColor = System.Drawing.Color.White;
            this.txtS2TagName.Border.Class = "TextBoxBorder";
            this.txtS2TagName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtS2TagName.ForeColor = System.Drawing.Color.Black;
            this.txtS2TagName.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtS2TagName.IsExistAutoCompListData = false;
            this.txtS2TagName.IsItemSelectedEnter = false;
            this.txtS2TagName.Location = new System.Drawing.Point(302, 57);
            this.txtS2TagName.MaxLength = 20;
            this.txtS2TagName.Name = "txtS2TagName";
            this.txtS2TagName.Size = new System.Drawing.Size(117, 21);
            this.txtS2TagName.TabIndex = 5;
            this.txtS2TagName.TextChanged += new System.EventHandler(this.txtS2TagName_TextChanged);
            this.txtS2TagName.Leave += new System.EventHandler(this.txtS2TagName_Leave);
            // 
            // txtS2DeviceAddress
            // 
            this.txtS2DeviceAddress.Border.Class = "TextBoxBorder";
            this.txtS2DeviceAddress.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtS2DeviceAddress.Enabled = false;
            this.txtS2DeviceAddress.ForeColor = System.Drawing.Color.Gray;
            this.txtS2DeviceAddress.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtS2DeviceAddress.Location = new System.Drawing.Point(302, 88);
            this.txtS2DeviceAddress.MaxLength = 9;
            this.txtS2DeviceAddress.Name = "txtS2DeviceAddress";
            this.txtS2DeviceAddress.Size = new System.Drawing.Size(117, 21);
            this.txtS2DeviceAddress.TabIndex = 6;
            // 
            // lblComment
            // 
            this.lblComment.AutoSize = true;
            this.lblComment.BackColor = System.Drawing.SystemColors.Control;
            this.lblComment.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblComment.Location = new System.Drawing.Point(15, 135);
            this.lblComment.Name = "lblComment";
            this.lblComment.Size = new System.Drawing.Size(58, 17);
            this.lblComment.TabIndex = 286;
            this.lblComment.Tag = "TXT=COMMENT_1;";
            this.lblComment.Text = "Comment:";
            // 
            // lblDeviceAddress
            // 
            this.lblDeviceAddress.AutoSize = true;
            this.lblDeviceAddress.BackColor = System.Drawing.SystemColors.Control;
            this.lblDeviceAddress.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblDeviceAddress.Location = new System.Drawing.Point(15, 88);
            this.lblDeviceAddress.Name = "lblDeviceAddress";
            this.lblDeviceAddress.Size = new System.Drawing.Size(86, 17);
            this.lblDeviceAddress.TabIndex = 285;
            this.lblDeviceAddress.Tag = "TXT=ALLOCATION_NUMBER_1;";
            this.lblDeviceAddress.Text = "Device Address:";
            // 
            // lblTagName
            // 
            this.lblTagName.AutoSize = true;
            this.lblTagName.BackColor = System.Drawing.SystemColors.Control;
            this.lblTagName.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblTagName.Location = new System.Drawing.Point(15, 55);
            this.lblTagName.Name = "lblTagName";
            this.lblTagName.Size = new System.Drawing.Size(62, 17);
            this.lblTagName.TabIndex = 284;
            this.lblTagName.Tag = "TXT=TAG NAME_0;";
            this.lblTagName.Text = "Tag Name:";
            // 
            // cmbInstructionType
            // 
            this.cmbInstructionType.DisplayMember = "Text";
            this.cmbInstructionType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbInstructionType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbInstructionType.FormattingEnabled = true;
            this.cmbInstructionType.ItemHeight = 15;
            this.cmbInstructionType.Location = new System.Drawing.Point(15, 3);
            this.cmbInstructionType.Name = "cmbInstructionType";
            this.cmbInstructionType.Size = new System.Drawing.Size(150, 21);
            this.cmbInstructionType.TabIndex = 1;
            this.cmbInstructionType.SelectedIndexChanged += new System.EventHandler(this.cmbInstructionType_SelectedIndexChanged);
            // 
            // pageSettings
            // 
            this.pageSettings.Controls.Add(this.gridDataLoggingSettings);
            this.pageSettings.Location = new System.Drawing.Point(4, 22);
            this.pageSettings.Name = "pageSettings";
            this.pageSettings.Padding = new System.Windows.Forms.Padding(3);
            this.pageSettings.Size = new System.Drawing.Size(722, 254);
            this.pageSettings.TabIndex = 1;
            this.pageSettings.Tag = "TXT=SETTING_3;";
            this.pageSettings.Text = "Settings";
            this.pageSettings.UseVisualStyleBackColor = true;
            // 
            // gridDataLoggingSettings
            // 
            this.gridDataLoggingSettings.AllowUserToAddRows = false;
            this.gridDataLoggingSettings.AllowUserToDeleteRows = false;
            this.gridDataLoggingSettings.AllowUserToResizeColumns = false;
            this.gridDataLoggingSettings.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 8.25F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridDataLoggingSettings.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.gridDataLoggingSettings.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gridDataLoggingSettings.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colFunction,
            this.colDR,
            this.colSetting,
            this.colDescription});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 8.25F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gridDataLoggingSettings.DefaultCellStyle = dataGridViewCellStyle2;
            this.gridDataLoggingSettings.Location = new System.Drawing.Point(0, 0);
            this.gridDataLoggingSettings.MultiSelect = false;
            this.gridDataLoggingSettings.Name = "gridDataLoggingSettings";
            this.gridDataLoggingSettings.RowHeadersVisible = false;
            this.gridDataLoggingSettings.RowTemplate.Height = 21;
            this.gridDataLoggingSettings.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.gridDataLoggingSettings.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.gridDataLoggingSettings.Size = new System.Drawing.Size(720, 250);
            this.gridDataLoggingSettings.StandardTab = true;
            this.gridDataLoggingSettings.TabIndex = 1;
            this.gridDataLoggingSettings.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridDataLoggingSettings_CellValueChanged);
            this.gridDataLoggingSettings.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.gridDataLoggingSettings_EditingControlShowing);
            // 
            // colFunction
            // 
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            this.colFunction.DefaultCellStyle = dataGridViewCellStyle3;
            this.colFunction.HeaderText = "Function";
            this.colFunction.Name = "colFunction";
            this.colFunction.ReadOnly = true;
            this.colFunction.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colFunction.Width = 180;
            // 
            // colDR
            // 
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            this.colDR.DefaultCellStyle = dataGridViewCellStyle4;
            this.colDR.HeaderText = "DR";
            this.colDR.Name = "colDR";
            this.colDR.ReadOnly = true;
            this.colDR.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colDR.Width = 90;
            // 
            // colSetting
            // 
            this.colSetting.HeaderText = "Setting";
            this.colSetting.Name = "colSetting";
            this.colSetting.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colSetting.Width = 175;
            // 
            // colDescription
            // 
            this.colDescription.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Control;
            this.colDescription.DefaultCellStyle = dataGridViewCellStyle5;
            this.colDescription.HeaderText = "Description";
            this.colDescription.Name = "colDescription";
            this.colDescription.ReadOnly = true;
            this.colDescription.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(662, 298);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 24);
            this.btnCancel.TabIndex = 19;
            this.btnCancel.Tag = "TXT=CANCEL_0;";
            this.btnCancel.Text = "Cancel";
            this.btnCancel.ThemeAware = true;
            // 
            // btnOK
            // 
            this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOK.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnOK.Location = new System.Drawing.Point(576, 298);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 24);
            this.btnOK.TabIndex = 18;
            this.btnOK.Tag = "TXT=OK_0;";
            this.btnOK.Text = "OK";
            this.btnOK.ThemeAware = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // cmbCompatibleMode
            // 
            this.cmbCompatibleMode.DisplayMember = "Text";
            this.cmbCompatibleMode.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbCompatibleMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCompatibleMode.FormattingEnabled = true;
            this.cmbCompatibleMode.ItemHeight = 15;
            this.cmbCompatibleMode.Location = new System.Drawing.Point(15, 298);
            this.cmbCompatibleMode.Name = "cmbCompatibleMode";
            this.cmbCompatibleMode.Size = new System.Drawing.Size(160, 21);
            this.cmbCompatibleMode.TabIndex = 17;
            this.cmbCompatibleMode.SelectedIndexChanged += new System.EventHandler(this.cmbCompatibleMode_SelectedIndexChanged);
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.HeaderText = "Function";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn1.Width = 180;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.HeaderText = "DR";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn2.Width = 90;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.HeaderText = "Setting";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            this.dataGridViewTextBoxColumn3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn3.Width = 175;
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn4.HeaderText = "Description";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.ReadOnly = true;
            this.dataGridViewTextBoxColumn4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // PWMDialog
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(750, 330);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.cmbCompatibleMode);
            this.Controls.Add(this.tabPulse);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PWMDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "TXT=PULSEDIALOG_0;";
            this.Text = "PULS (Pulse Ourput)";
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.PWMDialog_HelpButtonClicked);
            this.Load += new System.EventHandler(this.PWMDialog_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.PWMDialog_KeyDown);
            this.tabPulse.ResumeLayout(false);
            this.pageDevice.ResumeLayout(false);
            this.pageDevice.PerformLayout();
            this.pageSettings.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridDataLoggingSettings)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TabControl tabPulse;
        private System.Windows.Forms.TabPage pageDevice;
        private DevComponents.DotNetBar.Controls.TextBoxX txtS1Comment;
        private DevComponents.DotNetBar.Controls.TextBoxX txtS1DeviceAddress;
        private WLRNV4CommonDialog.Controls.TagControlLib.TagTextBox txtS1TagName;
        private DevComponents.DotNetBar.LabelX lblS2;
        private DevComponents.DotNetBar.LabelX lblS1;
        private DevComponents.DotNetBar.ButtonX btnS2TagName;
        private DevComponents.DotNetBar.Controls.TextBoxX txtS2Comment;
        private WLRNV4CommonDialog.Controls.TagControlLib.TagTextBox txtS2TagName;
        private DevComponents.DotNetBar.Controls.TextBoxX txtS2DeviceAddress;
        private DevComponents.DotNetBar.LabelX lblComment;
        private DevComponents.DotNetBar.LabelX lblDeviceAddress;
        private DevComponents.DotNetBar.LabelX lblTagName;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbInstructionType;
        private System.Windows.Forms.TabPage pageSettings;
        private System.Windows.Forms.DataGridView gridDataLoggingSettings;
        private DevComponents.DotNetBar.ButtonX btnCancel;
        private DevComponents.DotNetBar.ButtonX btnOK;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbCompatibleMode;
        private DevComponents.DotNetBar.LabelX lblD1;
        private DevComponents.DotNetBar.ButtonX btnD1TagName;
        private WLRNV4CommonDialog.Controls.TagControlLib.TagTextBox txtD1TagName;
        private DevComponents.DotNetBar.Controls.TextBoxX txtD1DeviceAddress;
        private DevComponents.DotNetBar.Controls.TextBoxX txtD1Comment;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private DevComponents.DotNetBar.ButtonX btnS1TagName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFunction;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDR;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSetting;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDescription;
    }
}
