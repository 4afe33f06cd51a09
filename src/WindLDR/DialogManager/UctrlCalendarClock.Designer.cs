namespace WindLDR.DialogManager
{
    partial class UctrlCalendarClock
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tbCtrlPanelCalendarClock = new DevComponents.DotNetBar.TabControlPanel();
            this.tbpanelCalendarClock = new DevComponents.DotNetBar.ItemPanel();
            this.lblTimeZone2 = new DevComponents.DotNetBar.LabelX();
            this.cmbTimeZone = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.chkEnableDaylightSavingTime = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.cmbRegion = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.dgvDaylightSavingTime = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.colStartEndTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colWeek = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colDayOfTheWeek = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colMonth = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colTime = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.lblRegion = new DevComponents.DotNetBar.LabelX();
            this.itemContainer11 = new DevComponents.DotNetBar.ItemContainer();
            this.labelItem8 = new DevComponents.DotNetBar.LabelItem();
            this.labelItem25 = new DevComponents.DotNetBar.LabelItem();
            this.lblTimeZone = new DevComponents.DotNetBar.LabelItem();
            this.itemContainer1 = new DevComponents.DotNetBar.ItemContainer();
            this.chkSpecifyTimeZone = new DevComponents.DotNetBar.CheckBoxItem();
            this.itemContainer2 = new DevComponents.DotNetBar.ItemContainer();
            this.controlContainerItem1 = new DevComponents.DotNetBar.ControlContainerItem();
            this.controlContainerItem2 = new DevComponents.DotNetBar.ControlContainerItem();
            this.labelItem1 = new DevComponents.DotNetBar.LabelItem();
            this.labelItem31 = new DevComponents.DotNetBar.LabelItem();
            this.itemContainer43 = new DevComponents.DotNetBar.ItemContainer();
            this.controlContainerItem8 = new DevComponents.DotNetBar.ControlContainerItem();
            this.itemContainer44 = new DevComponents.DotNetBar.ItemContainer();
            this.controlContainerItem25 = new DevComponents.DotNetBar.ControlContainerItem();
            this.controlContainerItem26 = new DevComponents.DotNetBar.ControlContainerItem();
            this.itemContainer52 = new DevComponents.DotNetBar.ItemContainer();
            this.controlContainerItem88 = new DevComponents.DotNetBar.ControlContainerItem();
            this.tbCtrlPanelCalendarClock.SuspendLayout();
            this.tbpanelCalendarClock.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDaylightSavingTime)).BeginInit();
            this.SuspendLayout();
            // 
            // tbCtrlPanelCalendarClock
            // 
            this.tbCtrlPanelCalendarClock.Controls.Add(this.tbpanelCalendarClock);
            this.tbCtrlPanelCalendarClock.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbCtrlPanelCalendarClock.Location = new System.Drawing.Point(0, 0);
            this.tbCtrlPanelCalendarClock.Name = "tbCtrlPanelCalendarClock";
            this.tbCtrlPanelCalendarClock.Padding = new System.Windows.Forms.Padding(1);
            this.tbCtrlPanelCalendarClock.Size = new System.Drawing.Size(760, 517);
            this.tbCtrlPanelCalendarClock.Style.BackColor1.Color = System.Drawing.Color.FromArgb(142, 179, 231);
            this.tbCtrlPanelCalendarClock.Style.BackColor2.Color = System.Drawing.Color.FromArgb(223, 237, 254);
            this.tbCtrlPanelCalendarClock.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tbCtrlPanelCalendarClock.Style.BorderColor.Color = System.Drawing.Color.FromArgb(59, 97, 156);
            this.tbCtrlPanelCalendarClock.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tbCtrlPanelCalendarClock.Style.GradientAngle = 90;
            this.tbCtrlPanelCalendarClock.TabIndex = 23;
            // 
            // tbpanelCalendarClock
            // 
            this.tbpanelCalendarClock.AutoScroll = true;
            this.tbpanelCalendarClock.BackgroundStyle.BackColor = System.Drawing.Color.White;
            this.tbpanelCalendarClock.BackgroundStyle.BorderBottomWidth = 1;
            this.tbpanelCalendarClock.BackgroundStyle.BorderColor = System.Drawing.Color.FromArgb(127, 157, 185);
            this.tbpanelCalendarClock.BackgroundStyle.BorderLeftWidth = 1;
            this.tbpanelCalendarClock.BackgroundStyle.BorderRightWidth = 1;
            this.tbpanelCalendarClock.BackgroundStyle.BorderTopWidth = 1;
            this.tbpanelCalendarClock.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.tbpanelCalendarClock.BackgroundStyle.PaddingBottom = 1;
            this.tbpanelCalendarClock.BackgroundStyle.PaddingLeft = 1;
            this.tbpanelCalendarClock.BackgroundStyle.PaddingRight = 1;
            this.tbpanelCalendarClock.BackgroundStyle.PaddingTop = 1;
            this.tbpanelCalendarClock.ContainerControlProcessDialogKey = true;
            this.tbpanelCalendarClock.Controls.Add(this.lblTimeZone2);
            this.tbpanelCalendarClock.Controls.Add(this.cmbTimeZone);
            this.tbpanelCalendarClock.Controls.Add(this.chkEnableDaylightSavingTime);
            this.tbpanelCalendarClock.Controls.Add(this.cmbRegion);
            this.tbpanelCalendarClock.Controls.Add(this.dgvDaylightSavingTime);
            this.tbpanelCalendarClock.Controls.Add(this.lblRegion);
            this.tbpanelCalendarClock.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbpanelCalendarClock.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbpanelCalendarClock.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer11,
            this.labelItem25,
            this.lblTimeZone,
            this.itemContainer1,
            this.itemContainer2,
            this.labelItem1,
            this.labelItem31,
            this.itemContainer43,
            this.itemContainer44,
            this.itemContainer52});
            this.tbpanelCalendarClock.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.tbpanelCalendarClock.LicenseKey = "<DOTNETBAR-LICENSE-KEY>";
            this.tbpanelCalendarClock.Location = new System.Drawing.Point(1, 1);
            this.tbpanelCalendarClock.Name = "tbpanelCalendarClock";
            this.tbpanelCalendarClock.Padding = new System.Windows.Forms.Padding(5);
            this.tbpanelCalendarClock.Size = new System.Drawing.Size(758, 515);
            this.tbpanelCalendarClock.TabIndex = 12;
            this.tbpanelCalendarClock.Text = "tbpanelCalendarClock";
            // 
            // lblTimeZone2
            // 
            this.lblTimeZone2.AutoSize = true;
            this.lblTimeZone2.BackColor = System.Drawing.Color.Transparent;
            this.lblTimeZone2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblTimeZone2.Location = new System.Drawing.Point(3, 97);
            this.lblTimeZone2.Name = "lblTimeZone2";
            this.lblTimeZone2.Size = new System.Drawing.Size(63, 17);
            this.lblTimeZone2.TabIndex = 10004;
            this.lblTimeZone2.Tag = "TXT=TIMEZONE_1;";
            this.lblTimeZone2.Text = "Time Zone:";
            // 
            // cmbTimeZone
            // 
            this.cmbTimeZone.DisplayMember = "Text";
            this.cmbTimeZone.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbTimeZone.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTimeZone.FormattingEnabled = true;
            this.cmbTimeZone.ItemHeight = 15;
            this.cmbTimeZone.Location = new System.Drawing.Point(71, 95);
            this.cmbTimeZone.Name = "cmbTimeZone";
            this.cmbTimeZone.Size = new System.Drawing.Size(125, 21);
            this.cmbTimeZone.TabIndex = 10005;
            // 
            // chkEnableDaylightSavingTime
            // 
            this.chkEnableDaylightSavingTime.AutoSize = true;
            this.chkEnableDaylightSavingTime.BackColor = System.Drawing.SystemColors.Window;
            this.chkEnableDaylightSavingTime.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkEnableDaylightSavingTime.Location = new System.Drawing.Point(3, 156);
            this.chkEnableDaylightSavingTime.Name = "chkEnableDaylightSavingTime";
            this.chkEnableDaylightSavingTime.Size = new System.Drawing.Size(169, 17);
            this.chkEnableDaylightSavingTime.TabIndex = 0;
            this.chkEnableDaylightSavingTime.Tag = "TXT=ENABLE_DAYLIGHT_SAVING_TIME_0;";
            this.chkEnableDaylightSavingTime.Text = "Enable Daylight Saving Time";
            this.chkEnableDaylightSavingTime.CheckedChanged += new System.EventHandler(this.chkEnableDaylightSavingTime_CheckedChanged);
            // 
            // cmbRegion
            // 
            this.cmbRegion.DisplayMember = "Text";
            this.cmbRegion.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbRegion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRegion.FormattingEnabled = true;
            this.cmbRegion.ItemHeight = 15;
            this.cmbRegion.Location = new System.Drawing.Point(61, 176);
            this.cmbRegion.Name = "cmbRegion";
            this.cmbRegion.Size = new System.Drawing.Size(125, 21);
            this.cmbRegion.TabIndex = 1;
            this.cmbRegion.SelectedIndexChanged += new System.EventHandler(this.cmbRegion_SelectedIndexChanged);
            // 
            // dgvDaylightSavingTime
            // 
            this.dgvDaylightSavingTime.AllowUserToAddRows = false;
            this.dgvDaylightSavingTime.AllowUserToDeleteRows = false;
            this.dgvDaylightSavingTime.AllowUserToResizeColumns = false;
            this.dgvDaylightSavingTime.AllowUserToResizeRows = false;
            this.dgvDaylightSavingTime.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvDaylightSavingTime.ColumnHeadersHeight = 20;
            this.dgvDaylightSavingTime.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvDaylightSavingTime.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colStartEndTime,
            this.colWeek,
            this.colDayOfTheWeek,
            this.colMonth,
            this.colTime});
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvDaylightSavingTime.DefaultCellStyle = dataGridViewCellStyle1;
            this.dgvDaylightSavingTime.GridColor = System.Drawing.Color.FromArgb(208, 215, 229);
            this.dgvDaylightSavingTime.Location = new System.Drawing.Point(3, 200);
            this.dgvDaylightSavingTime.Name = "dgvDaylightSavingTime";
            this.dgvDaylightSavingTime.RowHeadersVisible = false;
            this.dgvDaylightSavingTime.RowTemplate.Height = 21;
            this.dgvDaylightSavingTime.Size = new System.Drawing.Size(563, 91);
            this.dgvDaylightSavingTime.TabIndex = 2;
            this.dgvDaylightSavingTime.Visible = false;
            // 
            // colStartEndTime
            // 
            this.colStartEndTime.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colStartEndTime.FillWeight = 20F;
            this.colStartEndTime.Frozen = true;
            this.colStartEndTime.HeaderText = "";
            this.colStartEndTime.Name = "colStartEndTime";
            this.colStartEndTime.ReadOnly = true;
            this.colStartEndTime.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colStartEndTime.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colStartEndTime.Width = 80;
            // 
            // colWeek
            // 
            this.colWeek.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colWeek.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.ComboBox;
            this.colWeek.DisplayStyleForCurrentCellOnly = true;
            this.colWeek.HeaderText = "Communication Mode";
            this.colWeek.Name = "colWeek";
            this.colWeek.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // colDayOfTheWeek
            // 
            this.colDayOfTheWeek.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colDayOfTheWeek.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.ComboBox;
            this.colDayOfTheWeek.DisplayStyleForCurrentCellOnly = true;
            this.colDayOfTheWeek.HeaderText = "Day of the Week";
            this.colDayOfTheWeek.Name = "colDayOfTheWeek";
            this.colDayOfTheWeek.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // colMonth
            // 
            this.colMonth.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colMonth.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.ComboBox;
            this.colMonth.DisplayStyleForCurrentCellOnly = true;
            this.colMonth.HeaderText = "Month";
            this.colMonth.Name = "colMonth";
            this.colMonth.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // colTime
            // 
            this.colTime.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colTime.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.ComboBox;
            this.colTime.DisplayStyleForCurrentCellOnly = true;
            this.colTime.HeaderText = "Time";
            this.colTime.Name = "colTime";
            this.colTime.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // lblRegion
            // 
            this.lblRegion.BackColor = System.Drawing.Color.Transparent;
            this.lblRegion.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblRegion.Location = new System.Drawing.Point(3, 176);
            this.lblRegion.Name = "lblRegion";
            this.lblRegion.Size = new System.Drawing.Size(53, 21);
            this.lblRegion.TabIndex = 10003;
            this.lblRegion.Tag = "TXT=REGION_0;";
            this.lblRegion.Text = "Region:";
            // 
            // itemContainer11
            // 
            this.itemContainer11.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer11.Name = "itemContainer11";
            this.itemContainer11.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem8});
            // 
            // labelItem8
            // 
            this.labelItem8.Image = global::DialogManager.Properties.Resources.CalendarClock32;
            this.labelItem8.Name = "labelItem8";
            this.labelItem8.Tag = "TXT=CALENDAR_CLOCK_DESC_FC6A;";
            this.labelItem8.Text = "Configure Parameters for calendar and clock.";
            // 
            // labelItem25
            // 
            this.labelItem25.Name = "labelItem25";
            // 
            // lblTimeZone
            // 
            this.lblTimeZone.BackColor = System.Drawing.Color.LightSteelBlue;
            this.lblTimeZone.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.lblTimeZone.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.lblTimeZone.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblTimeZone.Name = "lblTimeZone";
            this.lblTimeZone.PaddingBottom = 1;
            this.lblTimeZone.PaddingLeft = 1;
            this.lblTimeZone.PaddingRight = 1;
            this.lblTimeZone.PaddingTop = 1;
            this.lblTimeZone.SingleLineColor = System.Drawing.Color.FromArgb(197, 197, 197);
            this.lblTimeZone.Tag = "TXT=TIMEZONE_0;";
            this.lblTimeZone.Text = "Time Zone";
            // 
            // itemContainer1
            // 
            this.itemContainer1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer1.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer1.Name = "itemContainer1";
            this.itemContainer1.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.chkSpecifyTimeZone});
            // 
            // chkSpecifyTimeZone
            // 
            this.chkSpecifyTimeZone.Checked = true;
            this.chkSpecifyTimeZone.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkSpecifyTimeZone.Name = "chkSpecifyTimeZone";
            this.chkSpecifyTimeZone.Tag = "TXT=SPECIFY_TIMEZONE_0;";
            this.chkSpecifyTimeZone.Text = "Specify Time Zone";
            this.chkSpecifyTimeZone.CheckedChanged += new DevComponents.DotNetBar.CheckBoxChangeEventHandler(this.chkSpecifyTimeZone_CheckedChanged);
            // 
            // itemContainer2
            // 
            this.itemContainer2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer2.Name = "itemContainer2";
            this.itemContainer2.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.controlContainerItem1,
            this.controlContainerItem2});
            // 
            // controlContainerItem1
            // 
            this.controlContainerItem1.AllowItemResize = true;
            this.controlContainerItem1.Control = this.lblTimeZone2;
            this.controlContainerItem1.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem1.Name = "controlContainerItem1";
            this.controlContainerItem1.Text = "controlContainerItem1";
            // 
            // controlContainerItem2
            // 
            this.controlContainerItem2.AllowItemResize = true;
            this.controlContainerItem2.Control = this.cmbTimeZone;
            this.controlContainerItem2.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem2.Name = "controlContainerItem2";
            this.controlContainerItem2.Text = "controlContainerItem2";
            // 
            // labelItem1
            // 
            this.labelItem1.Name = "labelItem1";
            // 
            // labelItem31
            // 
            this.labelItem31.BackColor = System.Drawing.Color.LightSteelBlue;
            this.labelItem31.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelItem31.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.labelItem31.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelItem31.Name = "labelItem31";
            this.labelItem31.PaddingBottom = 1;
            this.labelItem31.PaddingLeft = 1;
            this.labelItem31.PaddingRight = 1;
            this.labelItem31.PaddingTop = 1;
            this.labelItem31.SingleLineColor = System.Drawing.Color.FromArgb(197, 197, 197);
            this.labelItem31.Tag = "TXT=DAYLIGHT_SAVING_TIME_0;";
            this.labelItem31.Text = "Daylight Saving Time";
            // 
            // itemContainer43
            // 
            this.itemContainer43.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer43.Name = "itemContainer43";
            this.itemContainer43.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.controlContainerItem8});
            // 
            // controlContainerItem8
            // 
            this.controlContainerItem8.AllowItemResize = true;
            this.controlContainerItem8.Control = this.chkEnableDaylightSavingTime;
            this.controlContainerItem8.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem8.Name = "controlContainerItem8";
            this.controlContainerItem8.Text = "controlContainerItem12";
            // 
            // itemContainer44
            // 
            this.itemContainer44.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer44.Name = "itemContainer44";
            this.itemContainer44.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.controlContainerItem25,
            this.controlContainerItem26});
            // 
            // controlContainerItem25
            // 
            this.controlContainerItem25.AllowItemResize = false;
            this.controlContainerItem25.Control = this.lblRegion;
            this.controlContainerItem25.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem25.Name = "controlContainerItem25";
            // 
            // controlContainerItem26
            // 
            this.controlContainerItem26.AllowItemResize = false;
            this.controlContainerItem26.Control = this.cmbRegion;
            this.controlContainerItem26.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem26.Name = "controlContainerItem26";
            // 
            // itemContainer52
            // 
            this.itemContainer52.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer52.Name = "itemContainer52";
            this.itemContainer52.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.controlContainerItem88});
            // 
            // controlContainerItem88
            // 
            this.controlContainerItem88.AllowItemResize = false;
            this.controlContainerItem88.Control = this.dgvDaylightSavingTime;
            this.controlContainerItem88.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem88.Name = "controlContainerItem88";
            // 
            // UctrlCalendarClock
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.tbCtrlPanelCalendarClock);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "UctrlCalendarClock";
            this.Size = new System.Drawing.Size(760, 517);
            this.Load += new System.EventHandler(this.UctrlCalendarClock_Load);
            this.tbCtrlPanelCalendarClock.ResumeLayout(false);
            this.tbpanelCalendarClock.ResumeLayout(false);
            this.tbpanelCalendarClock.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDaylightSavingTime)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.TabControlPanel tbCtrlPanelCalendarClock;
        private DevComponents.DotNetBar.ItemPanel tbpanelCalendarClock;
        private DevComponents.DotNetBar.LabelX lblRegion;
        private DevComponents.DotNetBar.ItemContainer itemContainer11;
        private DevComponents.DotNetBar.LabelItem labelItem8;
        private DevComponents.DotNetBar.LabelItem labelItem25;
        private DevComponents.DotNetBar.LabelItem labelItem31;
        private DevComponents.DotNetBar.ItemContainer itemContainer43;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem8;
        private DevComponents.DotNetBar.ItemContainer itemContainer44;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem25;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem26;
        private DevComponents.DotNetBar.ItemContainer itemContainer52;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem88;
        public System.Windows.Forms.DataGridViewTextBoxColumn colStartEndTime;
        public System.Windows.Forms.DataGridViewComboBoxColumn colWeek;
        public System.Windows.Forms.DataGridViewComboBoxColumn colDayOfTheWeek;
        public System.Windows.Forms.DataGridViewComboBoxColumn colMonth;
        public System.Windows.Forms.DataGridViewComboBoxColumn colTime;
        protected DevComponents.DotNetBar.Controls.ComboBoxEx cmbRegion;
        protected DevComponents.DotNetBar.Controls.DataGridViewX dgvDaylightSavingTime;
        protected DevComponents.DotNetBar.Controls.CheckBoxX chkEnableDaylightSavingTime;
        private DevComponents.DotNetBar.LabelItem lblTimeZone;
        private DevComponents.DotNetBar.ItemContainer itemContainer1;
        private DevComponents.DotNetBar.LabelX lblTimeZone2;
        protected DevComponents.DotNetBar.Controls.ComboBoxEx cmbTimeZone;
        private DevComponents.DotNetBar.ItemContainer itemContainer2;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem1;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem2;
        private DevComponents.DotNetBar.LabelItem labelItem1;
        protected DevComponents.DotNetBar.CheckBoxItem chkSpecifyTimeZone;
    }
}
