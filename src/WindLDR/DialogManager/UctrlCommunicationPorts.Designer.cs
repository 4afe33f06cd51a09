namespace WindLDR.DialogManager
{
    partial class UctrlCommunicationPorts
    {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UctrlCommunicationPorts));
            this.tbCtrlPanelCommunicationGrid = new DevComponents.DotNetBar.TabControlPanel();
            this.tbpanelCommunicationGrid = new DevComponents.DotNetBar.ItemPanel();
            this.dgvPortCommunicationMode = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.Col_Port = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_Mode = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.Col_Edit = new System.Windows.Forms.DataGridViewButtonColumn();
            this.Col_Param = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_Device_No = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_Interface = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.Col_Slot = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvPortCanMode = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.Col_can_port = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_can_mode = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.Col_can_setting = new System.Windows.Forms.DataGridViewButtonColumn();
            this.Col_can_address = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_can_device_name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_can_speed = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.itemContainer48 = new DevComponents.DotNetBar.ItemContainer();
            this.labelItem40 = new DevComponents.DotNetBar.LabelItem();
            this.labelItem41 = new DevComponents.DotNetBar.LabelItem();
            this.labelItem42 = new DevComponents.DotNetBar.LabelItem();
            this.controlContainerItem7 = new DevComponents.DotNetBar.ControlContainerItem();
            this.labelItem3 = new DevComponents.DotNetBar.LabelItem();
            this.lblCanPorts = new DevComponents.DotNetBar.LabelItem();
            this.controlContainerItem136 = new DevComponents.DotNetBar.ControlContainerItem();
            this.tbCtrlPanelCommunicationGrid.SuspendLayout();
            this.tbpanelCommunicationGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPortCommunicationMode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPortCanMode)).BeginInit();
            this.SuspendLayout();
            // 
            // tbCtrlPanelCommunicationGrid
            // 
            this.tbCtrlPanelCommunicationGrid.Controls.Add(this.tbpanelCommunicationGrid);
            this.tbCtrlPanelCommunicationGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbCtrlPanelCommunicationGrid.Location = new System.Drawing.Point(0, 0);
            this.tbCtrlPanelCommunicationGrid.Name = "tbCtrlPanelCommunicationGrid";
            this.tbCtrlPanelCommunicationGrid.Padding = new System.Windows.Forms.Padding(1);
            this.tbCtrlPanelCommunicationGrid.Size = new System.Drawing.Size(758, 558);
            // 
            // 
            // 
            this.tbCtrlPanelCommunicationGrid.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(179)))), ((int)(((byte)(231)))));
            this.tbCtrlPanelCommunicationGrid.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(237)))), ((int)(((byte)(254)))));
            this.tbCtrlPanelCommunicationGrid.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tbCtrlPanelCommunicationGrid.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(97)))), ((int)(((byte)(156)))));
            this.tbCtrlPanelCommunicationGrid.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Bottom) 
            | DevComponents.DotNetBar.eBorderSide.Right)));
            this.tbCtrlPanelCommunicationGrid.Style.GradientAngle = 90;
            this.tbCtrlPanelCommunicationGrid.TabIndex = 13;
            // 
            // tbpanelCommunicationGrid
            // 
            this.tbpanelCommunicationGrid.AutoScroll = true;
            // 
            // 
            // 
            this.tbpanelCommunicationGrid.BackgroundStyle.BackColor = System.Drawing.Color.White;
            this.tbpanelCommunicationGrid.BackgroundStyle.BorderBottomWidth = 1;
            this.tbpanelCommunicationGrid.BackgroundStyle.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(157)))), ((int)(((byte)(185)))));
            this.tbpanelCommunicationGrid.BackgroundStyle.BorderLeftWidth = 1;
            this.tbpanelCommunicationGrid.BackgroundStyle.BorderRightWidth = 1;
            this.tbpanelCommunicationGrid.BackgroundStyle.BorderTopWidth = 1;
            this.tbpanelCommunicationGrid.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.tbpanelCommunicationGrid.BackgroundStyle.PaddingBottom = 1;
            this.tbpanelCommunicationGrid.BackgroundStyle.PaddingLeft = 1;
            this.tbpanelCommunicationGrid.BackgroundStyle.PaddingRight = 1;
            this.tbpanelCommunicationGrid.BackgroundStyle.PaddingTop = 1;
            this.tbpanelCommunicationGrid.ContainerControlProcessDialogKey = true;
            this.tbpanelCommunicationGrid.Controls.Add(this.dgvPortCommunicationMode);
            this.tbpanelCommunicationGrid.Controls.Add(this.dgvPortCanMode);
            this.tbpanelCommunicationGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbpanelCommunicationGrid.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbpanelCommunicationGrid.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer48,
            this.labelItem41,
            this.labelItem42,
            this.controlContainerItem7,
            this.labelItem3,
            this.lblCanPorts,
            this.controlContainerItem136});
            this.tbpanelCommunicationGrid.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.tbpanelCommunicationGrid.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            this.tbpanelCommunicationGrid.Location = new System.Drawing.Point(1, 1);
            this.tbpanelCommunicationGrid.Name = "tbpanelCommunicationGrid";
            this.tbpanelCommunicationGrid.Size = new System.Drawing.Size(756, 556);
            this.tbpanelCommunicationGrid.TabIndex = 0;
            this.tbpanelCommunicationGrid.Text = "itemPanel7";
            // 
            // dgvPortCommunicationMode
            // 
            this.dgvPortCommunicationMode.AllowUserToAddRows = false;
            this.dgvPortCommunicationMode.AllowUserToResizeColumns = false;
            this.dgvPortCommunicationMode.AllowUserToResizeRows = false;
            this.dgvPortCommunicationMode.ColumnHeadersHeight = 20;
            this.dgvPortCommunicationMode.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvPortCommunicationMode.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Col_Port,
            this.Col_Mode,
            this.Col_Edit,
            this.Col_Param,
            this.Col_Device_No,
            this.Col_Interface,
            this.Col_Slot});
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvPortCommunicationMode.DefaultCellStyle = dataGridViewCellStyle1;
            this.dgvPortCommunicationMode.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dgvPortCommunicationMode.HighlightSelectedColumnHeaders = false;
            this.dgvPortCommunicationMode.Location = new System.Drawing.Point(17, 73);
            this.dgvPortCommunicationMode.MultiSelect = false;
            this.dgvPortCommunicationMode.Name = "dgvPortCommunicationMode";
            this.dgvPortCommunicationMode.RowHeadersVisible = false;
            this.dgvPortCommunicationMode.RowTemplate.Height = 21;
            this.dgvPortCommunicationMode.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dgvPortCommunicationMode.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgvPortCommunicationMode.Size = new System.Drawing.Size(721, 170);
            this.dgvPortCommunicationMode.TabIndex = 0;
            this.dgvPortCommunicationMode.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvPortCommunicationMode_CellContentClick);
            this.dgvPortCommunicationMode.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvPortCommunicationMode_CellEndEdit);
            this.dgvPortCommunicationMode.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dgvPortCommunicationMode_CellPainting);
            this.dgvPortCommunicationMode.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dgvPortCommunicationMode_EditingControlShowing);
            // 
            // Col_Port
            // 
            this.Col_Port.HeaderText = "Port";
            this.Col_Port.Name = "Col_Port";
            this.Col_Port.ReadOnly = true;
            this.Col_Port.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Col_Port.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Col_Port.Width = 50;
            // 
            // Col_Mode
            // 
            this.Col_Mode.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Col_Mode.DefaultCellStyle = dataGridViewCellStyle2;
            this.Col_Mode.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.ComboBox;
            this.Col_Mode.DisplayStyleForCurrentCellOnly = true;
            this.Col_Mode.HeaderText = "Communication Mode";
            this.Col_Mode.MinimumWidth = 150;
            this.Col_Mode.Name = "Col_Mode";
            this.Col_Mode.Width = 150;
            // 
            // Col_Edit
            // 
            this.Col_Edit.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.Col_Edit.HeaderText = "";
            this.Col_Edit.MinimumWidth = 50;
            this.Col_Edit.Name = "Col_Edit";
            this.Col_Edit.ReadOnly = true;
            this.Col_Edit.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Col_Edit.Width = 50;
            // 
            // Col_Param
            // 
            this.Col_Param.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Col_Param.DefaultCellStyle = dataGridViewCellStyle3;
            this.Col_Param.HeaderText = "Comm Param.";
            this.Col_Param.MinimumWidth = 100;
            this.Col_Param.Name = "Col_Param";
            this.Col_Param.ReadOnly = true;
            this.Col_Param.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Col_Param.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Col_Device_No
            // 
            this.Col_Device_No.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Col_Device_No.DefaultCellStyle = dataGridViewCellStyle4;
            this.Col_Device_No.HeaderText = "Network No.";
            this.Col_Device_No.MinimumWidth = 100;
            this.Col_Device_No.Name = "Col_Device_No";
            this.Col_Device_No.ReadOnly = true;
            this.Col_Device_No.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Col_Device_No.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Col_Interface
            // 
            this.Col_Interface.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Col_Interface.DefaultCellStyle = dataGridViewCellStyle5;
            this.Col_Interface.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.ComboBox;
            this.Col_Interface.DisplayStyleForCurrentCellOnly = true;
            this.Col_Interface.HeaderText = "Interface";
            this.Col_Interface.MinimumWidth = 100;
            this.Col_Interface.Name = "Col_Interface";
            // 
            // Col_Slot
            // 
            this.Col_Slot.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.Col_Slot.HeaderText = "Slot";
            this.Col_Slot.MinimumWidth = 100;
            this.Col_Slot.Name = "Col_Slot";
            this.Col_Slot.ReadOnly = true;
            this.Col_Slot.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Col_Slot.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dgvPortCanMode
            // 
            this.dgvPortCanMode.AllowUserToAddRows = false;
            this.dgvPortCanMode.AllowUserToResizeColumns = false;
            this.dgvPortCanMode.AllowUserToResizeRows = false;
            this.dgvPortCanMode.ColumnHeadersHeight = 20;
            this.dgvPortCanMode.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvPortCanMode.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Col_can_port,
            this.Col_can_mode,
            this.Col_can_setting,
            this.Col_can_address,
            this.Col_can_device_name,
            this.Col_can_speed});
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvPortCanMode.DefaultCellStyle = dataGridViewCellStyle6;
            this.dgvPortCanMode.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dgvPortCanMode.HighlightSelectedColumnHeaders = false;
            this.dgvPortCanMode.Location = new System.Drawing.Point(17, 280);
            this.dgvPortCanMode.MultiSelect = false;
            this.dgvPortCanMode.Name = "dgvPortCanMode";
            this.dgvPortCanMode.RowHeadersVisible = false;
            this.dgvPortCanMode.RowTemplate.Height = 21;
            this.dgvPortCanMode.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dgvPortCanMode.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgvPortCanMode.Size = new System.Drawing.Size(721, 79);
            this.dgvPortCanMode.TabIndex = 1;
            this.dgvPortCanMode.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvPortCanMode_CellEndEdit);
            this.dgvPortCanMode.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dgvPortCanMode_EditingControlShowing);
            // 
            // Col_can_port
            // 
            dataGridViewCellStyle7.BackColor = System.Drawing.Color.Silver;
            this.Col_can_port.DefaultCellStyle = dataGridViewCellStyle7;
            this.Col_can_port.HeaderText = "Port";
            this.Col_can_port.MinimumWidth = 50;
            this.Col_can_port.Name = "Col_can_port";
            this.Col_can_port.ReadOnly = true;
            this.Col_can_port.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Col_can_port.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Col_can_port.Width = 50;
            // 
            // Col_can_mode
            // 
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Col_can_mode.DefaultCellStyle = dataGridViewCellStyle8;
            this.Col_can_mode.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.ComboBox;
            this.Col_can_mode.DisplayStyleForCurrentCellOnly = true;
            this.Col_can_mode.HeaderText = "Communication Mode";
            this.Col_can_mode.MaxDropDownItems = 2;
            this.Col_can_mode.MinimumWidth = 100;
            this.Col_can_mode.Name = "Col_can_mode";
            this.Col_can_mode.Width = 151;
            // 
            // Col_can_setting
            // 
            this.Col_can_setting.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.Col_can_setting.HeaderText = "";
            this.Col_can_setting.MinimumWidth = 42;
            this.Col_can_setting.Name = "Col_can_setting";
            this.Col_can_setting.ReadOnly = true;
            this.Col_can_setting.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Col_can_setting.Width = 42;
            // 
            // Col_can_address
            // 
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle9.BackColor = System.Drawing.Color.Silver;
            this.Col_can_address.DefaultCellStyle = dataGridViewCellStyle9;
            this.Col_can_address.HeaderText = "Address";
            this.Col_can_address.MinimumWidth = 100;
            this.Col_can_address.Name = "Col_can_address";
            this.Col_can_address.ReadOnly = true;
            this.Col_can_address.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Col_can_address.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Col_can_address.Width = 151;
            // 
            // Col_can_device_name
            // 
            this.Col_can_device_name.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle10.BackColor = System.Drawing.Color.Silver;
            this.Col_can_device_name.DefaultCellStyle = dataGridViewCellStyle10;
            this.Col_can_device_name.FillWeight = 68.18182F;
            this.Col_can_device_name.HeaderText = "Device Name";
            this.Col_can_device_name.MinimumWidth = 100;
            this.Col_can_device_name.Name = "Col_can_device_name";
            this.Col_can_device_name.ReadOnly = true;
            this.Col_can_device_name.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Col_can_device_name.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Col_can_speed
            // 
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle11.BackColor = System.Drawing.Color.Silver;
            this.Col_can_speed.DefaultCellStyle = dataGridViewCellStyle11;
            this.Col_can_speed.HeaderText = "Comm Speed";
            this.Col_can_speed.MinimumWidth = 100;
            this.Col_can_speed.Name = "Col_can_speed";
            this.Col_can_speed.ReadOnly = true;
            this.Col_can_speed.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Col_can_speed.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Col_can_speed.Width = 150;
            // 
            // itemContainer48
            // 
            this.itemContainer48.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer48.Name = "itemContainer48";
            this.itemContainer48.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem40});
            // 
            // labelItem40
            // 
            this.labelItem40.Name = "labelItem40";
            this.labelItem40.Tag = "TXT=IDS_CONFIGURE_COMM_PORTS;";
            this.labelItem40.Text = "Configure the communication ports.";
            // 
            // labelItem41
            // 
            this.labelItem41.Name = "labelItem41";
            // 
            // labelItem42
            // 
            this.labelItem42.BackColor = System.Drawing.Color.LightSteelBlue;
            this.labelItem42.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelItem42.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.labelItem42.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelItem42.Name = "labelItem42";
            this.labelItem42.PaddingBottom = 1;
            this.labelItem42.PaddingLeft = 1;
            this.labelItem42.PaddingRight = 1;
            this.labelItem42.PaddingTop = 1;
            this.labelItem42.SingleLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
            this.labelItem42.Tag = "TXT=COMMUNICATION_PORTS_1;";
            this.labelItem42.Text = "Communication Ports";
            // 
            // controlContainerItem7
            // 
            this.controlContainerItem7.AllowItemResize = false;
            this.controlContainerItem7.Control = this.dgvPortCommunicationMode;
            this.controlContainerItem7.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem7.Name = "controlContainerItem7";
            // 
            // labelItem3
            // 
            this.labelItem3.Name = "labelItem3";
            // 
            // lblCanPorts
            // 
            this.lblCanPorts.BackColor = System.Drawing.Color.LightSteelBlue;
            this.lblCanPorts.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblCanPorts.Name = "lblCanPorts";
            this.lblCanPorts.PaddingBottom = 1;
            this.lblCanPorts.PaddingLeft = 1;
            this.lblCanPorts.PaddingRight = 1;
            this.lblCanPorts.PaddingTop = 1;
            this.lblCanPorts.SingleLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
            this.lblCanPorts.Tag = "TXT=CAN_PORTS_0;";
            this.lblCanPorts.Text = "Can Ports";
            // 
            // controlContainerItem136
            // 
            this.controlContainerItem136.AllowItemResize = false;
            this.controlContainerItem136.Control = this.dgvPortCanMode;
            this.controlContainerItem136.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem136.Name = "controlContainerItem136";
            // 
            // UctrlCommunicationPorts
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.tbCtrlPanelCommunicationGrid);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "UctrlCommunicationPorts";
            this.Size = new System.Drawing.Size(758, 558);
            this.Load += new System.EventHandler(this.UctrlCommunicationPorts_Load);
            this.tbCtrlPanelCommunicationGrid.ResumeLayout(false);
            this.tbpanelCommunicationGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvPortCommunicationMode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPortCanMode)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.TabControlPanel tbCtrlPanelCommunicationGrid;
        private DevComponents.DotNetBar.ItemPanel tbpanelCommunicationGrid;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_can_port;
        private System.Windows.Forms.DataGridViewComboBoxColumn Col_can_mode;
        private System.Windows.Forms.DataGridViewButtonColumn Col_can_setting;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_can_address;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_can_device_name;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_can_speed;
        private DevComponents.DotNetBar.ItemContainer itemContainer48;
        private DevComponents.DotNetBar.LabelItem labelItem40;
        private DevComponents.DotNetBar.LabelItem labelItem41;
        private DevComponents.DotNetBar.LabelItem labelItem42;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem7;
        private DevComponents.DotNetBar.LabelItem labelItem3;
        public DevComponents.DotNetBar.ControlContainerItem controlContainerItem136;
        public DevComponents.DotNetBar.LabelItem lblCanPorts;

        protected DevComponents.DotNetBar.Controls.DataGridViewX dgvPortCommunicationMode;
        protected DevComponents.DotNetBar.Controls.DataGridViewX dgvPortCanMode;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_Port;
        private System.Windows.Forms.DataGridViewComboBoxColumn Col_Mode;
        private System.Windows.Forms.DataGridViewButtonColumn Col_Edit;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_Param;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_Device_No;
        private System.Windows.Forms.DataGridViewComboBoxColumn Col_Interface;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_Slot;
    }
}
