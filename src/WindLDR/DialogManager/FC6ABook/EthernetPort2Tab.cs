/*
 * A Windows Forms tab that stacks three embedded panels vertically in a scrolling item panel:
 * network settings, network management and EtherNet/IP settings. The constructor builds the
 * layout, writes a localized description naming port 2, and strips the embedded panels' titles and
 * borders. Initialize passes the tag provider and ladder to the EtherNet/IP panel. SetData and
 * GetData visit the three panels in a fixed order and return false at the first failure.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.DataClasses.PLCs.FunctionAreaSettings;
using WindLDR.Globals.ResourceManagement;

namespace WindLDR.DialogManager.FC6ABook
{
	/// <summary>
	/// Settings tab for Ethernet port 2.
	/// </summary>
	public class EthernetPort2Tab : UserControl
	{
		private System.ComponentModel.IContainer components;
		private DevComponents.DotNetBar.LabelItem lblEthernetPort2TabDescription;
		private DevComponents.DotNetBar.ItemPanel tbpanelEthernetPort1;
		private DevComponents.DotNetBar.LabelItem labelItem1;
		private DevComponents.DotNetBar.ItemContainer itemContainer1;
		private DevComponents.DotNetBar.ItemContainer itemContainer2;
		public UctrlEtherNetIPSetting uctrlEtherNetIPSetting;
		private DevComponents.DotNetBar.ControlContainerItem controlContainerItem5;
		private DevComponents.DotNetBar.ControlContainerItem controlContainerItem4;
		private DevComponents.DotNetBar.ItemContainer itemContainer3;
		private DevComponents.DotNetBar.ControlContainerItem controlContainerItem3;
		private NetworkManagementTab uctrlNetworkManagement;
        private NetworkSettingsTab uctrlNetworkSettings;

		#region Constructor/Finalizer
		public EthernetPort2Tab()
		{
			// This call is required by the Windows Form Designer.
			this.InitializeComponent();

            // Replaces the fixed description with a localized format string whose placeholder is
            // filled with 2, so the same resource text can name any port.
            this.lblEthernetPort2TabDescription.Text = string.Format(XMLResourceManager.Default.GetMLString("ETHERNET_PORT_SETTINGS_EXPAIN_0"), 2);

            // Titles and borders are switched off on both embedded panels so they sit under this
            // tab's own description label.
            this.uctrlNetworkSettings.HideTitle();
            this.uctrlNetworkSettings.BorderOff();
            this.uctrlNetworkSettings.SelectEnableD8630();

            this.uctrlNetworkManagement.HideTitle();
            this.uctrlNetworkManagement.BorderOff();
            // SNTP settings are hidden on this tab's management panel.
            this.uctrlNetworkManagement.HideSNTPSettings();
		}
		#endregion

        /// <summary>
        /// Only the EtherNet/IP panel receives the tag provider and ladder; the other two panels
        /// get nothing here.
        /// </summary>
        public void Initialize(ITagProvider tagManager, ILadder ladder)
        {
            this.uctrlEtherNetIPSetting.Initialize(tagManager, ladder);
        }

		/// <summary>
		/// Loads objFAS into the panels in the order settings, management, EtherNet/IP; a false
		/// result stops the sequence, so later panels are left unfilled.
		/// </summary>
		public bool SetData(FAS_FC6A_Book objFAS, ILadder ladder)
		{
            if (!uctrlNetworkSettings.SetData2(objFAS))
            {
                return false;
            }

            if (!uctrlNetworkManagement.SetData2(objFAS))
            {
                return false;
            }

            if (!uctrlEtherNetIPSetting.SetData(objFAS, ladder))
            {
                return false;
            }

			return true;
		}

		/// <summary>
		/// Reads the panels back into objFAS in the same order; on failure objFAS holds only what
		/// the earlier panels wrote.
		/// </summary>
		public bool GetData(FAS_FC6A_Book objFAS, ILadder ladder)
		{
            if (!uctrlNetworkSettings.GetData2(objFAS))
            {
                return false;
            }

            if (!uctrlNetworkManagement.GetData2(objFAS))
            {
                return false;
            }

            if (!uctrlEtherNetIPSetting.GetData(objFAS, ladder))
            {
                return false;
            }

			return true;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.lblEthernetPort2TabDescription = new DevComponents.DotNetBar.LabelItem();
            this.tbpanelEthernetPort1 = new DevComponents.DotNetBar.ItemPanel();
            this.uctrlNetworkSettings = new NetworkSettingsTab();
            this.uctrlNetworkManagement = new NetworkManagementTab();
            this.uctrlEtherNetIPSetting = new WindLDR.DialogManager.FC6ABook.UctrlEtherNetIPSetting();
            this.labelItem1 = new DevComponents.DotNetBar.LabelItem();
            this.itemContainer1 = new DevComponents.DotNetBar.ItemContainer();
            this.controlContainerItem5 = new DevComponents.DotNetBar.ControlContainerItem();
            this.itemContainer2 = new DevComponents.DotNetBar.ItemContainer();
            this.controlContainerItem4 = new DevComponents.DotNetBar.ControlContainerItem();
            this.itemContainer3 = new DevComponents.DotNetBar.ItemContainer();
            this.controlContainerItem3 = new DevComponents.DotNetBar.ControlContainerItem();
            this.tbpanelEthernetPort1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblEthernetPort2TabDescription
            // 
            this.lblEthernetPort2TabDescription.Image = global::DialogManager.Properties.Resources.NetworkSettings32;
            this.lblEthernetPort2TabDescription.Name = "lblEthernetPort2TabDescription";
            this.lblEthernetPort2TabDescription.Text = "Configure the ethernet port 2 settings.";
            // 
            // tbpanelEthernetPort1
            // 
            this.tbpanelEthernetPort1.AutoScroll = true;
            // 
            // 
            // 
            this.tbpanelEthernetPort1.BackgroundStyle.Class = "ItemPanel";
            this.tbpanelEthernetPort1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.tbpanelEthernetPort1.ContainerControlProcessDialogKey = true;
            this.tbpanelEthernetPort1.Controls.Add(this.uctrlNetworkSettings);
            this.tbpanelEthernetPort1.Controls.Add(this.uctrlNetworkManagement);
            this.tbpanelEthernetPort1.Controls.Add(this.uctrlEtherNetIPSetting);
            this.tbpanelEthernetPort1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbpanelEthernetPort1.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.tbpanelEthernetPort1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.lblEthernetPort2TabDescription,
            this.labelItem1,
            this.itemContainer1,
            this.itemContainer2,
            this.itemContainer3});
            this.tbpanelEthernetPort1.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.tbpanelEthernetPort1.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.tbpanelEthernetPort1.Location = new System.Drawing.Point(0, 0);
            this.tbpanelEthernetPort1.Name = "tbpanelEthernetPort1";
            this.tbpanelEthernetPort1.Size = new System.Drawing.Size(760, 515);
            this.tbpanelEthernetPort1.TabIndex = 0;
            this.tbpanelEthernetPort1.Text = "itemPanel1";
            // 
            // uctrlNetworkSettings
            // 
            this.uctrlNetworkSettings.BackColor = System.Drawing.Color.White;
            this.uctrlNetworkSettings.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.uctrlNetworkSettings.Location = new System.Drawing.Point(4, 54);
            this.uctrlNetworkSettings.Margin = new System.Windows.Forms.Padding(0);
            this.uctrlNetworkSettings.Name = "uctrlNetworkSettings";
            this.uctrlNetworkSettings.Size = new System.Drawing.Size(752, 352);
            this.uctrlNetworkSettings.TabIndex = 7;
            // 
            // uctrlNetworkManagement
            // 
            this.uctrlNetworkManagement.BackColor = System.Drawing.Color.White;
            this.uctrlNetworkManagement.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.uctrlNetworkManagement.Location = new System.Drawing.Point(4, 409);
            this.uctrlNetworkManagement.Margin = new System.Windows.Forms.Padding(0);
            this.uctrlNetworkManagement.Name = "uctrlNetworkManagement";
            this.uctrlNetworkManagement.Size = new System.Drawing.Size(752, 50);
            this.uctrlNetworkManagement.TabIndex = 6;
            // 
            // uctrlEtherNetIPSetting
            // 
            this.uctrlEtherNetIPSetting.Location = new System.Drawing.Point(4, 462);
            this.uctrlEtherNetIPSetting.Name = "uctrlEtherNetIPSetting";
            this.uctrlEtherNetIPSetting.Size = new System.Drawing.Size(752, 54);
            this.uctrlEtherNetIPSetting.TabIndex = 2;
            // 
            // labelItem1
            // 
            this.labelItem1.Name = "labelItem1";
            this.labelItem1.Text = "      ";
            // 
            // itemContainer1
            // 
            // 
            // 
            // 
            this.itemContainer1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer1.Name = "itemContainer1";
            this.itemContainer1.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.controlContainerItem5});
            // 
            // controlContainerItem5
            // 
            this.controlContainerItem5.AllowItemResize = true;
            this.controlContainerItem5.Control = this.uctrlNetworkSettings;
            this.controlContainerItem5.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem5.Name = "controlContainerItem5";
            this.controlContainerItem5.Text = "controlContainerItem5";
            // 
            // itemContainer2
            // 
            // 
            // 
            // 
            this.itemContainer2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer2.Name = "itemContainer2";
            this.itemContainer2.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.controlContainerItem4});
            // 
            // controlContainerItem4
            // 
            this.controlContainerItem4.AllowItemResize = true;
            this.controlContainerItem4.Control = this.uctrlNetworkManagement;
            this.controlContainerItem4.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem4.Name = "controlContainerItem4";
            this.controlContainerItem4.Text = "controlContainerItem4";
            // 
            // itemContainer3
            // 
            // 
            // 
            // 
            this.itemContainer3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer3.Name = "itemContainer3";
            this.itemContainer3.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.controlContainerItem3});
            // 
            // controlContainerItem3
            // 
            this.controlContainerItem3.AllowItemResize = true;
            this.controlContainerItem3.Control = this.uctrlEtherNetIPSetting;
            this.controlContainerItem3.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem3.Name = "controlContainerItem3";
            this.controlContainerItem3.Text = "controlContainerItem3";
            // 
            // EthernetPort2Tab
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tbpanelEthernetPort1);
            this.Name = "EthernetPort2Tab";
            this.Size = new System.Drawing.Size(760, 515);
            this.tbpanelEthernetPort1.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion
	}
}
