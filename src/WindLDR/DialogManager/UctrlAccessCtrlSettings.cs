/*
 * A settings page in which a checkbox turns access control for the App on or off, and a Configure
 * button edits the ladder program's user account and web access tables. The host must call
 * Initialize before the page is used, because it supplies the ladder and the FAS object the button
 * relies on. The click handler hands copies of both tables to UserAccountSettingsDialog and writes
 * them back only when the dialog closes with OK. The checkbox enables or disables the Configure
 * label and button.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.DataClasses.PLCs.FunctionAreaSettings;
using WindLDR.TagManager;


namespace WindLDR.DialogManager
{
    /// <summary>
    /// User control for the access control settings page.
    /// </summary>
    public class UctrlAccessCtrlSettings : UserControl
    {
        private ITagProvider tagManager = new TagProvider();
        protected Hashtable htModbusInfoLocal = new Hashtable();
        private WindLDR.DataClasses.PLCs.FunctionAreaSettings.FAS objFAS;
        private WindLDR.DataClasses.PLCs.FunctionAreaSettings.MaintenanceServerSettings maintenanceServer = new WindLDR.DataClasses.PLCs.FunctionAreaSettings.MaintenanceServerSettings();
        /// <summary>
        /// Fixed-length array with 18 slots.
        /// </summary>
        protected WindLDR.DataClasses.PLCs.FunctionAreaSettings.ConnectionSettings[] Connections = new WindLDR.DataClasses.PLCs.FunctionAreaSettings.ConnectionSettings[18];
        private ILadder ladder = null;
        private IRemoteHostList remoteHostListLocal = null;

        private System.ComponentModel.IContainer components = null;
        private DevComponents.DotNetBar.TabControlPanel tbCtrlPanelConnections;
        private DevComponents.DotNetBar.ItemPanel tbpanelAccessCtrlSetting;
        private DevComponents.DotNetBar.ItemContainer itemContainer32;
        private DevComponents.DotNetBar.LabelItem lblAccessCtrlSettingSettingsTabDescription;
        private DevComponents.DotNetBar.LabelItem labelItem15;
        private DevComponents.DotNetBar.LabelItem lblClientAccessCtrlSetting;
        private DevComponents.DotNetBar.ItemContainer itemContainer19;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DevComponents.DotNetBar.LabelItem labelItem1;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem3;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem2;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem1;
        protected DevComponents.DotNetBar.CheckBoxItem chkEnableAccessCtrlSetting;
        private DevComponents.DotNetBar.LabelX labelConfigureUserAccounts;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem4;
        private DevComponents.DotNetBar.ButtonX buttonConfigure;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem6;

        #region Constructor and Destructor

        public UctrlAccessCtrlSettings()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
        }
        #endregion

        #region MyRegion
        /// <summary>
        /// Treats the control as being in a designer when the current AppDomain's friendly name is
        /// "DefaultDomain"; the Load handler then skips UpdateControl.
        /// </summary>
        private bool DesignMode
        {
            get { return AppDomain.CurrentDomain.FriendlyName == "DefaultDomain"; }
        }

        /// <summary>
        /// Reads and writes the enable checkbox directly, so the checkbox state is the only stored
        /// value for this setting.
        /// </summary>
        public bool IsEnableAccessCtrlSetting
        {
            get { return chkEnableAccessCtrlSetting.Checked; }
            set { chkEnableAccessCtrlSetting.Checked = value; }
        }
        #endregion

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tbCtrlPanelConnections = new DevComponents.DotNetBar.TabControlPanel();
            this.tbpanelAccessCtrlSetting = new DevComponents.DotNetBar.ItemPanel();
            this.labelConfigureUserAccounts = new DevComponents.DotNetBar.LabelX();
            this.buttonConfigure = new DevComponents.DotNetBar.ButtonX();
            this.itemContainer32 = new DevComponents.DotNetBar.ItemContainer();
            this.lblAccessCtrlSettingSettingsTabDescription = new DevComponents.DotNetBar.LabelItem();
            this.labelItem15 = new DevComponents.DotNetBar.LabelItem();
            this.lblClientAccessCtrlSetting = new DevComponents.DotNetBar.LabelItem();
            this.chkEnableAccessCtrlSetting = new DevComponents.DotNetBar.CheckBoxItem();
            this.itemContainer19 = new DevComponents.DotNetBar.ItemContainer();
            this.controlContainerItem4 = new DevComponents.DotNetBar.ControlContainerItem();
            this.controlContainerItem6 = new DevComponents.DotNetBar.ControlContainerItem();
            this.labelItem1 = new DevComponents.DotNetBar.LabelItem();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.controlContainerItem2 = new DevComponents.DotNetBar.ControlContainerItem();
            this.controlContainerItem1 = new DevComponents.DotNetBar.ControlContainerItem();
            this.controlContainerItem3 = new DevComponents.DotNetBar.ControlContainerItem();
            this.tbCtrlPanelConnections.SuspendLayout();
            this.tbpanelAccessCtrlSetting.SuspendLayout();
            this.SuspendLayout();
            // 
            // tbCtrlPanelConnections
            // 
            this.tbCtrlPanelConnections.Controls.Add(this.tbpanelAccessCtrlSetting);
            this.tbCtrlPanelConnections.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbCtrlPanelConnections.Location = new System.Drawing.Point(0, 0);
            this.tbCtrlPanelConnections.Name = "tbCtrlPanelConnections";
            this.tbCtrlPanelConnections.Padding = new System.Windows.Forms.Padding(1);
            this.tbCtrlPanelConnections.Size = new System.Drawing.Size(758, 558);
            this.tbCtrlPanelConnections.Style.BackColor1.Color = System.Drawing.Color.FromArgb(142, 179, 231);
            this.tbCtrlPanelConnections.Style.BackColor2.Color = System.Drawing.Color.FromArgb(223, 237, 254);
            this.tbCtrlPanelConnections.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tbCtrlPanelConnections.Style.BorderColor.Color = System.Drawing.Color.FromArgb(59, 97, 156);
            this.tbCtrlPanelConnections.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right)
                        | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tbCtrlPanelConnections.Style.GradientAngle = 90;
            this.tbCtrlPanelConnections.TabIndex = 22;
            // 
            // tbpanelAccessCtrlSetting
            // 
            this.tbpanelAccessCtrlSetting.AutoScroll = true;
            this.tbpanelAccessCtrlSetting.BackgroundStyle.BackColor = System.Drawing.Color.White;
            this.tbpanelAccessCtrlSetting.BackgroundStyle.BorderBottomWidth = 1;
            this.tbpanelAccessCtrlSetting.BackgroundStyle.BorderColor = System.Drawing.Color.FromArgb(127, 157, 185);
            this.tbpanelAccessCtrlSetting.BackgroundStyle.BorderLeftWidth = 1;
            this.tbpanelAccessCtrlSetting.BackgroundStyle.BorderRightWidth = 1;
            this.tbpanelAccessCtrlSetting.BackgroundStyle.BorderTopWidth = 1;
            this.tbpanelAccessCtrlSetting.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.tbpanelAccessCtrlSetting.BackgroundStyle.PaddingBottom = 1;
            this.tbpanelAccessCtrlSetting.BackgroundStyle.PaddingLeft = 1;
            this.tbpanelAccessCtrlSetting.BackgroundStyle.PaddingRight = 1;
            this.tbpanelAccessCtrlSetting.BackgroundStyle.PaddingTop = 1;
            this.tbpanelAccessCtrlSetting.ContainerControlProcessDialogKey = true;
            this.tbpanelAccessCtrlSetting.Controls.Add(this.labelConfigureUserAccounts);
            this.tbpanelAccessCtrlSetting.Controls.Add(this.buttonConfigure);
            this.tbpanelAccessCtrlSetting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbpanelAccessCtrlSetting.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbpanelAccessCtrlSetting.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer32,
            this.labelItem15,
            this.lblClientAccessCtrlSetting,
            this.chkEnableAccessCtrlSetting,
            this.itemContainer19,
            this.labelItem1});
            this.tbpanelAccessCtrlSetting.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.tbpanelAccessCtrlSetting.LicenseKey = "00000000-0000-0000-0000-000000000000";
            this.tbpanelAccessCtrlSetting.Location = new System.Drawing.Point(1, 1);
            this.tbpanelAccessCtrlSetting.Name = "tbpanelAccessCtrlSetting";
            this.tbpanelAccessCtrlSetting.Padding = new System.Windows.Forms.Padding(5);
            this.tbpanelAccessCtrlSetting.Size = new System.Drawing.Size(756, 556);
            this.tbpanelAccessCtrlSetting.TabIndex = 13;
            this.tbpanelAccessCtrlSetting.Text = "itemPanel6";
            // 
            // labelConfigureUserAccounts
            // 
            this.labelConfigureUserAccounts.AutoSize = true;
            this.labelConfigureUserAccounts.BackColor = System.Drawing.Color.Transparent;
            this.labelConfigureUserAccounts.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelConfigureUserAccounts.Location = new System.Drawing.Point(3, 98);
            this.labelConfigureUserAccounts.Name = "labelConfigureUserAccounts";
            this.labelConfigureUserAccounts.PaddingLeft = 30;
            this.labelConfigureUserAccounts.Size = new System.Drawing.Size(278, 17);
            this.labelConfigureUserAccounts.TabIndex = 1;
            this.labelConfigureUserAccounts.Tag = "TXT=ACCESS_CONTROL_CONFIGURE_USER_ACCOUNT_0;";
            this.labelConfigureUserAccounts.Text = "Configure user accounts to access PLC from App";
            // 
            // buttonConfigure
            // 
            this.buttonConfigure.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonConfigure.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.buttonConfigure.Location = new System.Drawing.Point(286, 95);
            this.buttonConfigure.Name = "buttonConfigure";
            this.buttonConfigure.Size = new System.Drawing.Size(75, 23);
            this.buttonConfigure.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonConfigure.TabIndex = 2;
            this.buttonConfigure.Tag = "TXT=CONFIGURE_0;";
            this.buttonConfigure.Text = "Configure";
            this.buttonConfigure.Click += new System.EventHandler(this.buttonConfigure_Click);
            // 
            // itemContainer32
            // 
            this.itemContainer32.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer32.Name = "itemContainer32";
            this.itemContainer32.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.lblAccessCtrlSettingSettingsTabDescription});
            // 
            // lblAccessCtrlSettingSettingsTabDescription
            // 
            this.lblAccessCtrlSettingSettingsTabDescription.Image = global::DialogManager.Properties.Resources.buttonUserAccount1;
            this.lblAccessCtrlSettingSettingsTabDescription.Name = "lblAccessCtrlSettingSettingsTabDescription";
            this.lblAccessCtrlSettingSettingsTabDescription.Tag = "TXT=ACCESS_CONTROL_CONFIGURE_0;";
            this.lblAccessCtrlSettingSettingsTabDescription.Text = "Configure the access control settings.";
            // 
            // labelItem15
            // 
            this.labelItem15.Name = "labelItem15";
            // 
            // lblClientAccessCtrlSetting
            // 
            this.lblClientAccessCtrlSetting.BackColor = System.Drawing.Color.LightSteelBlue;
            this.lblClientAccessCtrlSetting.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.lblClientAccessCtrlSetting.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.lblClientAccessCtrlSetting.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblClientAccessCtrlSetting.Name = "lblClientAccessCtrlSetting";
            this.lblClientAccessCtrlSetting.PaddingBottom = 1;
            this.lblClientAccessCtrlSetting.PaddingLeft = 1;
            this.lblClientAccessCtrlSetting.PaddingRight = 1;
            this.lblClientAccessCtrlSetting.PaddingTop = 1;
            this.lblClientAccessCtrlSetting.SingleLineColor = System.Drawing.Color.FromArgb(197, 197, 197);
            this.lblClientAccessCtrlSetting.Tag = "TXT=ACCESS_CONTROL_ACCESS_FOR_APP_0;";
            this.lblClientAccessCtrlSetting.Text = "Access Control";
            // 
            // chkEnableAccessCtrlSetting
            // 
            this.chkEnableAccessCtrlSetting.Checked = true;
            this.chkEnableAccessCtrlSetting.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkEnableAccessCtrlSetting.Name = "chkEnableAccessCtrlSetting";
            this.chkEnableAccessCtrlSetting.Tag = "TXT=ACCESS_CONTROL_ENABLE_FUNCTION_0;";
            this.chkEnableAccessCtrlSetting.Text = "Enable access control for App";
            this.chkEnableAccessCtrlSetting.CheckedChanged += new DevComponents.DotNetBar.CheckBoxChangeEventHandler(this.chkEnableAccessCtrlSetting_CheckedChanged);
            // 
            // itemContainer19
            // 
            this.itemContainer19.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer19.Name = "itemContainer19";
            this.itemContainer19.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.controlContainerItem4,
            this.controlContainerItem6});
            // 
            // controlContainerItem4
            // 
            this.controlContainerItem4.AllowItemResize = true;
            this.controlContainerItem4.Control = this.labelConfigureUserAccounts;
            this.controlContainerItem4.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem4.Name = "controlContainerItem4";
            this.controlContainerItem4.Text = "controlContainerItem4";
            // 
            // controlContainerItem6
            // 
            this.controlContainerItem6.AllowItemResize = true;
            this.controlContainerItem6.Control = this.buttonConfigure;
            this.controlContainerItem6.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem6.Name = "controlContainerItem6";
            this.controlContainerItem6.Text = "controlContainerItem6";
            // 
            // labelItem1
            // 
            this.labelItem1.Name = "labelItem1";
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewTextBoxColumn1.FillWeight = 20F;
            this.dataGridViewTextBoxColumn1.Frozen = true;
            this.dataGridViewTextBoxColumn1.HeaderText = "No.";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn1.Width = 40;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn2.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewTextBoxColumn2.FillWeight = 40F;
            this.dataGridViewTextBoxColumn2.HeaderText = "";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn2.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn2.Width = 80;
            // 
            // controlContainerItem2
            // 
            this.controlContainerItem2.AllowItemResize = true;
            this.controlContainerItem2.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem2.Name = "controlContainerItem2";
            this.controlContainerItem2.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.controlContainerItem1});
            this.controlContainerItem2.Text = "controlContainerItem2";
            // 
            // controlContainerItem1
            // 
            this.controlContainerItem1.AllowItemResize = true;
            this.controlContainerItem1.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem1.Name = "controlContainerItem1";
            this.controlContainerItem1.Text = "controlContainerItem1";
            // 
            // controlContainerItem3
            // 
            this.controlContainerItem3.AllowItemResize = true;
            this.controlContainerItem3.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem3.Name = "controlContainerItem3";
            this.controlContainerItem3.Text = "controlContainerItem3";
            // 
            // UctrlAccessCtrlSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.tbCtrlPanelConnections);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "UctrlAccessCtrlSettings";
            this.Size = new System.Drawing.Size(758, 558);
            this.Load += new System.EventHandler(this.UctrlAccessCtrlSetting_Load);
            this.tbCtrlPanelConnections.ResumeLayout(false);
            this.tbpanelAccessCtrlSetting.ResumeLayout(false);
            this.tbpanelAccessCtrlSetting.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// Stores the host's providers and settings for later handlers; nothing is read here.
        /// </summary>
        public void Initialize(ITagProvider tagManagerProvider, global::CommonInterfaces.IProgramEditor program, ref Hashtable argHtModbusInfoLocal, ref IRemoteHostList argRemoteHostListLocal, WindLDR.DataClasses.PLCs.FunctionAreaSettings.FAS objFAS)
        {
            tagManager = tagManagerProvider;
            // The reference is cast through object to ILadder, so a program editor that does not
            // implement ILadder throws InvalidCastException here rather than later.
            ladder = (WindLDR.CommonInterfaces.RungManagement.ILadder)(object)program;
            htModbusInfoLocal = argHtModbusInfoLocal;
            remoteHostListLocal = argRemoteHostListLocal;
            this.objFAS = objFAS;
        }

        private void UctrlAccessCtrlSetting_Load(object sender, EventArgs e)
        {
            if (DesignMode)
                return;

            UpdateControl();
        }

        protected void UpdateControl()
        {
        }

        /// <summary>
        /// Both controls follow the checkbox; the designer starts it checked, so they begin
        /// enabled.
        /// </summary>
        private void chkEnableAccessCtrlSetting_CheckedChanged(object sender, DevComponents.DotNetBar.CheckBoxChangeEventArgs e)
        {
            labelConfigureUserAccounts.Enabled = buttonConfigure.Enabled = chkEnableAccessCtrlSetting.Checked;
        }

        private void buttonConfigure_Click(object sender, EventArgs e)
        {
            // Depends on Initialize having set ladder and objFAS first.
            IUserAccountSettingTable userAccountList = ladder.UserAccountList;
            IWebAccessSettingTable webAccessList = ladder.WebAccessList;
            // The dialog edits clones, so Cancel leaves the ladder's tables unchanged.
            IUserAccountSettingTable localUserAccountList = userAccountList.Clone();
            IWebAccessSettingTable localWebAccessList = webAccessList.Clone();
            // The two FAS flags tell the dialog whether the system web page and the web page
            // editor are in use; the using block disposes the dialog once it closes.
            using (UserAccountSettingsDialog dlg = new UserAccountSettingsDialog(localUserAccountList, localWebAccessList, objFAS.IsSystemWebPageUsed(), objFAS.IsWebPageEditorUsed()))
            {
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    // Only an OK result replaces the ladder's tables, and both edited copies are
                    // written back together.
                    ladder.UserAccountList = localUserAccountList;
                    ladder.WebAccessList = localWebAccessList;
                }
            }
        }

        /// <summary>
        /// Disposes the designer's component container, if there is one, before base disposal
        /// releases the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
