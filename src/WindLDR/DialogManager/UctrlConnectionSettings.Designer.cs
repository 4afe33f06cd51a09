namespace WindLDR.DialogManager
{
    partial class UctrlConnectionSettings
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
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
            tbCtrlPanelConnections = new DevComponents.DotNetBar.TabControlPanel();
            tbpanelConnections = new DevComponents.DotNetBar.ItemPanel();
            dgvConnections = new DevComponents.DotNetBar.Controls.DataGridViewX();
            colConnectionNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            colConnectionMode = new System.Windows.Forms.DataGridViewComboBoxColumn();
            colConnectionTcp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            colConnectionConfigure = new System.Windows.Forms.DataGridViewButtonColumn();
            colInterface = new System.Windows.Forms.DataGridViewComboBoxColumn();
            lblPortNo = new DevComponents.DotNetBar.LabelX();
            nudPortNo = new DevComponents.Editors.IntegerInput();
            itemContainer32 = new DevComponents.DotNetBar.ItemContainer();
            lblConnectionSettingsTabDescription = new DevComponents.DotNetBar.LabelItem();
            labelItem15 = new DevComponents.DotNetBar.LabelItem();
            lblClientConnections = new DevComponents.DotNetBar.LabelItem();
            itemContainer19 = new DevComponents.DotNetBar.ItemContainer();
            controlContainerItem49 = new DevComponents.DotNetBar.ControlContainerItem();
            labelItem1 = new DevComponents.DotNetBar.LabelItem();
            itemContainer1 = new DevComponents.DotNetBar.ItemContainer();
            controlContainerItem1 = new DevComponents.DotNetBar.ControlContainerItem();
            controlContainerItem2 = new DevComponents.DotNetBar.ControlContainerItem();
            dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            tbCtrlPanelConnections.SuspendLayout();
            tbpanelConnections.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(dgvConnections)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(nudPortNo)).BeginInit();
            this.SuspendLayout();
            // 
            // tbCtrlPanelConnections
            // 
            tbCtrlPanelConnections.Controls.Add(tbpanelConnections);
            tbCtrlPanelConnections.Dock = System.Windows.Forms.DockStyle.Fill;
            tbCtrlPanelConnections.Location = new System.Drawing.Point(0, 0);
            tbCtrlPanelConnections.Name = "tbCtrlPanelConnections";
            tbCtrlPanelConnections.Padding = new System.Windows.Forms.Padding(1);
            tbCtrlPanelConnections.Size = new System.Drawing.Size(758, 558);
            // 
            // 
            // 
            tbCtrlPanelConnections.Style.BackColor1.Color = System.Drawing.Color.FromArgb(142, 179, 231);
            tbCtrlPanelConnections.Style.BackColor2.Color = System.Drawing.Color.FromArgb(223, 237, 254);
            tbCtrlPanelConnections.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            tbCtrlPanelConnections.Style.BorderColor.Color = System.Drawing.Color.FromArgb(59, 97, 156);
            tbCtrlPanelConnections.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) | DevComponents.DotNetBar.eBorderSide.Bottom));
            tbCtrlPanelConnections.Style.GradientAngle = 90;
            tbCtrlPanelConnections.TabIndex = 22;
            // 
            // tbpanelConnections
            // 
            tbpanelConnections.AutoScroll = true;
            // 
            // 
            // 
            tbpanelConnections.BackgroundStyle.BackColor = System.Drawing.Color.White;
            tbpanelConnections.BackgroundStyle.BorderBottomWidth = 1;
            tbpanelConnections.BackgroundStyle.BorderColor = System.Drawing.Color.FromArgb(127, 157, 185);
            tbpanelConnections.BackgroundStyle.BorderLeftWidth = 1;
            tbpanelConnections.BackgroundStyle.BorderRightWidth = 1;
            tbpanelConnections.BackgroundStyle.BorderTopWidth = 1;
            tbpanelConnections.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            tbpanelConnections.BackgroundStyle.PaddingBottom = 1;
            tbpanelConnections.BackgroundStyle.PaddingLeft = 1;
            tbpanelConnections.BackgroundStyle.PaddingRight = 1;
            tbpanelConnections.BackgroundStyle.PaddingTop = 1;
            tbpanelConnections.ContainerControlProcessDialogKey = true;
            tbpanelConnections.Controls.Add(dgvConnections);
            tbpanelConnections.Controls.Add(lblPortNo);
            tbpanelConnections.Controls.Add(nudPortNo);
            tbpanelConnections.Dock = System.Windows.Forms.DockStyle.Fill;
            tbpanelConnections.Font = new System.Drawing.Font("Tahoma", 8.25F);
            tbpanelConnections.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {itemContainer32, labelItem15, lblClientConnections, itemContainer19, labelItem1, itemContainer1});
            tbpanelConnections.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            tbpanelConnections.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            tbpanelConnections.Location = new System.Drawing.Point(1, 1);
            tbpanelConnections.Name = "tbpanelConnections";
            tbpanelConnections.Padding = new System.Windows.Forms.Padding(5);
            tbpanelConnections.Size = new System.Drawing.Size(756, 556);
            tbpanelConnections.TabIndex = 13;
            tbpanelConnections.Text = "itemPanel6";
            // 
            // dgvConnections
            // 
            dgvConnections.AllowUserToAddRows = false;
            dgvConnections.AllowUserToDeleteRows = false;
            dgvConnections.AllowUserToResizeColumns = false;
            dgvConnections.AllowUserToResizeRows = false;
            dgvConnections.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            dgvConnections.ColumnHeadersHeight = 20;
            dgvConnections.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dgvConnections.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {colConnectionNo, colConnectionMode, colConnectionTcp, colConnectionConfigure, colInterface});
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 8.25F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            dgvConnections.DefaultCellStyle = dataGridViewCellStyle1;
            dgvConnections.GridColor = System.Drawing.Color.FromArgb(208, 215, 229);
            dgvConnections.Location = new System.Drawing.Point(3, 73);
            dgvConnections.Name = "dgvConnections";
            dgvConnections.RowHeadersVisible = false;
            dgvConnections.RowTemplate.Height = 21;
            dgvConnections.Size = new System.Drawing.Size(700, 91);
            dgvConnections.TabIndex = 0;
            dgvConnections.Visible = false;
            dgvConnections.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvConnections_CellContentClick);
            dgvConnections.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvConnections_CellEndEdit);
            dgvConnections.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dgvConnections_EditingControlShowing);
            // 
            // colConnectionNo
            // 
            colConnectionNo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            colConnectionNo.DefaultCellStyle = dataGridViewCellStyle2;
            colConnectionNo.FillWeight = 20F;
            colConnectionNo.Frozen = true;
            colConnectionNo.HeaderText = "No.";
            colConnectionNo.Name = "colConnectionNo";
            colConnectionNo.ReadOnly = true;
            colConnectionNo.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            colConnectionNo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            colConnectionNo.Width = 40;
            // 
            // colConnectionMode
            // 
            colConnectionMode.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            colConnectionMode.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.ComboBox;
            colConnectionMode.DisplayStyleForCurrentCellOnly = true;
            colConnectionMode.HeaderText = "Communication Mode";
            colConnectionMode.Name = "colConnectionMode";
            colConnectionMode.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            colConnectionMode.Width = 250;
            // 
            // colConnectionTcp
            // 
            colConnectionTcp.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            colConnectionTcp.DefaultCellStyle = dataGridViewCellStyle3;
            colConnectionTcp.FillWeight = 40F;
            colConnectionTcp.HeaderText = "";
            colConnectionTcp.Name = "colConnectionTcp";
            colConnectionTcp.ReadOnly = true;
            colConnectionTcp.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            colConnectionTcp.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            colConnectionTcp.Width = 80;
            // 
            // colConnectionConfigure
            // 
            colConnectionConfigure.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            colConnectionConfigure.FillWeight = 60F;
            colConnectionConfigure.HeaderText = "";
            colConnectionConfigure.Name = "colConnectionConfigure";
            colConnectionConfigure.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            colConnectionConfigure.Width = 90;
            // 
            // colInterface
            // 
            colInterface.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            colInterface.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.ComboBox;
            colInterface.DisplayStyleForCurrentCellOnly = true;
            colInterface.HeaderText = "Interface";
            colInterface.Name = "colInterface";
            colInterface.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            colInterface.Width = 237;
            // 
            // lblPortNo
            // 
            lblPortNo.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            lblPortNo.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            lblPortNo.Location = new System.Drawing.Point(3, 183);
            lblPortNo.Name = "lblPortNo";
            lblPortNo.Size = new System.Drawing.Size(378, 21);
            lblPortNo.TabIndex = 64;
            lblPortNo.Tag = "TXT=COMMUNICATION_PORT_OF_RTU_GW_AND_PASS_THROUGH_0;";
            lblPortNo.Text = "Communication Port of Modbus RTU Gateway and Pass-Through";
            // 
            // nudPortNo
            // 
            // 
            // 
            // 
            nudPortNo.BackgroundStyle.Class = "DateTimeInputBackground";
            nudPortNo.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            nudPortNo.Location = new System.Drawing.Point(386, 183);
            nudPortNo.MaxValue = 33;
            nudPortNo.MinValue = 1;
            nudPortNo.Name = "nudPortNo";
            nudPortNo.ShowUpDown = true;
            nudPortNo.Size = new System.Drawing.Size(80, 21);
            nudPortNo.TabIndex = 1;
            nudPortNo.Value = 1;
            // 
            // itemContainer32
            // 
            // 
            // 
            // 
            itemContainer32.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            itemContainer32.Name = "itemContainer32";
            itemContainer32.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {lblConnectionSettingsTabDescription});
            // 
            // lblConnectionSettingsTabDescription
            // 
            lblConnectionSettingsTabDescription.Image = global::DialogManager.Properties.Resources.ConnectionSettings32;
            lblConnectionSettingsTabDescription.Name = "lblConnectionSettingsTabDescription";
            lblConnectionSettingsTabDescription.Tag = "TXT=NETWORK_CONNECTIONS_DESC_1;";
            lblConnectionSettingsTabDescription.Text = "Configure parameters for connections.";
            // 
            // labelItem15
            // 
            labelItem15.Name = "labelItem15";
            // 
            // lblClientConnections
            // 
            lblClientConnections.BackColor = System.Drawing.Color.LightSteelBlue;
            lblClientConnections.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            lblClientConnections.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            lblClientConnections.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            lblClientConnections.Name = "lblClientConnections";
            lblClientConnections.PaddingBottom = 1;
            lblClientConnections.PaddingLeft = 1;
            lblClientConnections.PaddingRight = 1;
            lblClientConnections.PaddingTop = 1;
            lblClientConnections.SingleLineColor = System.Drawing.Color.FromArgb(197, 197, 197);
            lblClientConnections.Tag = "TXT=CONNECTIONS_GRID_0;";
            lblClientConnections.Text = "Connections";
            // 
            // itemContainer19
            // 
            // 
            // 
            // 
            itemContainer19.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            itemContainer19.Name = "itemContainer19";
            itemContainer19.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {controlContainerItem49});
            // 
            // controlContainerItem49
            // 
            controlContainerItem49.AllowItemResize = false;
            controlContainerItem49.Control = dgvConnections;
            controlContainerItem49.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            controlContainerItem49.Name = "controlContainerItem49";
            // 
            // labelItem1
            // 
            labelItem1.Name = "labelItem1";
            // 
            // itemContainer1
            // 
            // 
            // 
            // 
            itemContainer1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            itemContainer1.Name = "itemContainer1";
            itemContainer1.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {controlContainerItem1, controlContainerItem2});
            // 
            // controlContainerItem1
            // 
            controlContainerItem1.AllowItemResize = true;
            controlContainerItem1.Control = lblPortNo;
            controlContainerItem1.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            controlContainerItem1.Name = "controlContainerItem1";
            controlContainerItem1.Text = "controlContainerItem1";
            // 
            // controlContainerItem2
            // 
            controlContainerItem2.AllowItemResize = true;
            controlContainerItem2.Control = nudPortNo;
            controlContainerItem2.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            controlContainerItem2.Name = "controlContainerItem2";
            controlContainerItem2.Text = "controlContainerItem2";
            // 
            // dataGridViewTextBoxColumn1
            // 
            dataGridViewTextBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            dataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle4;
            dataGridViewTextBoxColumn1.FillWeight = 20F;
            dataGridViewTextBoxColumn1.Frozen = true;
            dataGridViewTextBoxColumn1.HeaderText = "No.";
            dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            dataGridViewTextBoxColumn1.ReadOnly = true;
            dataGridViewTextBoxColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            dataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            dataGridViewTextBoxColumn1.Width = 40;
            // 
            // dataGridViewTextBoxColumn2
            // 
            dataGridViewTextBoxColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            dataGridViewTextBoxColumn2.DefaultCellStyle = dataGridViewCellStyle5;
            dataGridViewTextBoxColumn2.FillWeight = 40F;
            dataGridViewTextBoxColumn2.HeaderText = "";
            dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            dataGridViewTextBoxColumn2.ReadOnly = true;
            dataGridViewTextBoxColumn2.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            dataGridViewTextBoxColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            dataGridViewTextBoxColumn2.Width = 80;
            // 
            // UctrlConnectionSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(tbCtrlPanelConnections);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "UctrlConnectionSettings";
            this.Size = new System.Drawing.Size(758, 558);
            this.Load += new System.EventHandler(this.UctrlConnections_Load);
            tbCtrlPanelConnections.ResumeLayout(false);
            tbpanelConnections.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(dgvConnections)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(nudPortNo)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private DevComponents.DotNetBar.TabControlPanel tbCtrlPanelConnections;
        private DevComponents.DotNetBar.ItemPanel tbpanelConnections;
        private DevComponents.DotNetBar.ItemContainer itemContainer32;
        private DevComponents.DotNetBar.LabelItem lblConnectionSettingsTabDescription;
        private DevComponents.DotNetBar.LabelItem labelItem15;
        private DevComponents.DotNetBar.LabelItem lblClientConnections;
        private DevComponents.DotNetBar.ItemContainer itemContainer19;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem49;
        protected DevComponents.DotNetBar.Controls.DataGridViewX dgvConnections;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn colConnectionNo;
        private System.Windows.Forms.DataGridViewComboBoxColumn colConnectionMode;
        private System.Windows.Forms.DataGridViewTextBoxColumn colConnectionTcp;
        private System.Windows.Forms.DataGridViewButtonColumn colConnectionConfigure;
        private System.Windows.Forms.DataGridViewComboBoxColumn colInterface;
        private DevComponents.DotNetBar.LabelItem labelItem1;
        private DevComponents.DotNetBar.ItemContainer itemContainer1;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem1;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem2;
        private DevComponents.DotNetBar.LabelX lblPortNo;
        public DevComponents.Editors.IntegerInput nudPortNo;

    }
}
