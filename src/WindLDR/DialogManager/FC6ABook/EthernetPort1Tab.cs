/*
 * A single scrolling settings page that shows seven panels stacked top to bottom: network
 * settings, network management, e-mail, web server, FTP, BACnet and MQTT. It moves values between
 * those panels and a FAS_FC6A_Book object. Initialize gives the panels the tag provider, ladder
 * and FTP client table. SetData fills the panels from a settings object and GetData writes them
 * back, both in the same page order, and both stop at the first panel that fails. GetObjFas builds
 * a fresh settings object from what is on screen, and the BACnet panel pulls it through its
 * GetFunctionData event.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using WindLDR.DataClasses;
using WindLDR.DataClasses.PLCs.FunctionAreaSettings;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WLRNV4CommonDialog.MQTT;
using WLRNV4CommonDialog.MQTT.Interface;

namespace WindLDR.DialogManager.FC6ABook
{
	/// <summary>
	/// The whole page lives in one docked ItemPanel. Each panel control is wrapped in a
	/// ControlContainerItem, and the panel's Items order, after the two labels, sets the order on
	/// screen.
	/// </summary>
	public class EthernetPort1Tab : System.Windows.Forms.UserControl
	{
		private System.ComponentModel.IContainer components;
        private LabelItem lblEthernetPort1TabDescription;
        /// <summary>
        /// Lays its items out vertically and auto-scrolls, so the page can be taller than the
        /// visible 760 by 513 area.
        /// </summary>
        private ItemPanel tbpanelEthernetPort1;
        /// <summary>
        /// The wrappers for network settings, network management, e-mail, web server and FTP (items
        /// 1 to 5) have AllowItemResize off. The BACnet wrapper (6) and the MQTT wrapper (7) have
        /// it on.
        /// </summary>
        private ControlContainerItem controlContainerItem1;
        private ControlContainerItem controlContainerItem2;
        private NetworkSettingsTab uctrlNetworkSettings;
        private NetworkManagementTab uctrlNetworkManagement;
        private ControlContainerItem controlContainerItem3;
        public EmailSettingsTab uctrlEmailSettings;
        private ControlContainerItem controlContainerItem4;
        private ControlContainerItem controlContainerItem5;
        private UctrlFTPSettings uctrlFTPSettings;
        private LabelItem labelItem1;
        public WebServerTab uctrlWebServer;
        /// <summary>
        /// Holds only the BACnet wrapper, controlContainerItem6; the other wrappers sit directly in
        /// the panel's Items.
        /// </summary>
        private ItemContainer itemContainer1;
        private ControlContainerItem controlContainerItem6;
        public UctrlBACnetSetting uctrlBACnetSetting;
        private ControlContainerItem controlContainerItem7;
        public UctrlMQTTSettings uctrlMQTTSettings;

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // Sets WS_EX_COMPOSITED so Windows paints this control and all its child panels
                // double-buffered, bottom to top. This keeps the long stack of panels from
                // flickering while it scrolls.
                cp.ExStyle |= 0x02000000;
                return cp;
            }
        }

        public EthernetPort1Tab()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // Passes port number 1 into the localized description, replacing the designer text.
            lblEthernetPort1TabDescription.Text = String.Format(XMLResourceManager.Default.GetMLString("ETHERNET_PORT_SETTINGS_EXPAIN_0"), 1);
            // These panels are shown inside one scrolling page, so their own titles and borders
            // are turned off. The FTP panel keeps its title.
            uctrlNetworkSettings.HideTitle();
            uctrlNetworkSettings.BorderOff();  
            uctrlNetworkSettings.SelectEnalbeD8303();

            this.uctrlNetworkManagement.HideTitle();
            this.uctrlNetworkManagement.BorderOff();

            this.uctrlEmailSettings.HideTitle();
            this.uctrlEmailSettings.BorderOff();

            this.uctrlWebServer.HideTitle();
            this.uctrlWebServer.BorderOff();

            this.uctrlFTPSettings.BorderOff();

            this.uctrlBACnetSetting.HideTitle();
            this.uctrlBACnetSetting.BorderOff();

            // The FTP panel reads the web server checkboxes through these delegates at the moment
            // it needs them, so it always sees their current state. The web server panel must
            // already exist, which is why this comes after InitializeComponent.
            this.uctrlFTPSettings.GetUseSystemWebPage = ()
             => this.uctrlWebServer.chkUseSystemWebPage.Checked;

            this.uctrlFTPSettings.GetUseWebPageEditor = ()
             => this.uctrlWebServer.chkUseWebPageEditor.Checked;
        }

        /// <summary>
        /// The tag provider and ladder passed here are shared by the web server, FTP, BACnet and
        /// MQTT panels; the e-mail panel gets only the tag provider.
        /// </summary>
        public void Initialize(ITagProvider tagManager, ILadder ladder, IFTPClientSettingTable ftpClient, bool isEmailConfigured)
        {
            // The CPU module type given here is the same one ValidateData passes to the web server
            // check.
            uctrlWebServer.Initialize(tagManager, ladder, UctrlWebServer.ModuleTypeUsed.CPU);
            uctrlFTPSettings.Initialize(tagManager, ladder);
            uctrlFTPSettings.ftpClientSettingTable = ftpClient;            
            // The flag is set before the e-mail panel's own Initialize runs, so any use of it
            // during that call sees the caller's value.
            uctrlEmailSettings.IsEmailConfigured = isEmailConfigured;
            uctrlEmailSettings.Initialize(tagManager);
            this.uctrlBACnetSetting.Initialize(tagManager, ladder);
            uctrlMQTTSettings.Initialize(tagManager, ladder);
            // Each call to Initialize adds one more subscription to this event.
            uctrlBACnetSetting.GetFunctionData += GetObjFas;
        }

        /// <summary>
        /// Builds function area settings for the current PLC type from what is on screen now, not
        /// from the saved project. The MQTT values go into a clone of the new ladder's table. The
        /// bool result of GetData is ignored here.
        /// </summary>
        public FAS_FC6A_Book GetObjFas()
        {
            // A new Ladder set to the current PLC type gives that type's function area settings,
            // whose values the panels then overwrite. The cast throws InvalidCastException if that
            // type's settings are not a FAS_FC6A_Book.
            ILadder ladder = new Ladder();
            ladder.SetPlc(GlobalFunctions.PLCType);
            var fasSettings = (FAS_FC6A_Book)ladder.GetPlc().GetFunctionAreaSettings();
            // The MQTT values are collected only into this clone, which is dropped when the method
            // returns; only fasSettings reaches the caller.
            var mqtt = ladder.MQTT.Clone();
            // If a panel fails partway, the result mixes screen values with the new ladder's own
            // values. For example, if the web server returns false, the network, management and
            // e-mail values come from the screen, and FTP, BACnet and MQTT keep the new ladder's
            // values.
            GetData(fasSettings, ladder, ref mqtt);
            return fasSettings;
        }

        /// <summary>
        /// Loads the settings into the panels in page order. It stops at the first panel that
        /// returns false, so the panels after it keep their old values. The FTP part has no failure
        /// path.
        /// </summary>
        public bool SetData(FAS_FC6A_Book objFAS, ILadder ladder, ITagProvider tagManager, IMQTTTable mqttTable, IHttpsTable httpsTableLocal)
        {
            //Network Settings
            if (!uctrlNetworkSettings.SetData(objFAS))
            {
                return false;
            }

            //Network Management
            if (!uctrlNetworkManagement.SetData(objFAS))
            {
                return false;
            }

            //Email Settings
            if (!uctrlEmailSettings.SetData(objFAS,tagManager))
            {
                return false;
            }

            //Web Server
            if (!uctrlWebServer.SetData(objFAS, ladder, httpsTableLocal))
            {
                return false;
            }

            // The FTP client settings are refreshed before the FTP checkboxes and boxes below are
            // loaded.
            this.uctrlFTPSettings.UpdateFTPClientSettings();
            this.uctrlFTPSettings.chkEnableFTPClient.Checked = objFAS.EnableFTPClient;
            this.uctrlFTPSettings.chkEnableFTPServer.Checked = objFAS.EnableFTPServer;
            // Setting NumericUpDown.Value outside its Minimum to Maximum range throws
            // ArgumentOutOfRangeException. The same holds for the timeout box below.
            this.uctrlFTPSettings.nudPortNo.Value = objFAS.PortnumberFTPServer;
            // The controller stores the FTP server timeout in seconds, but the box shows minutes.
            // For example, 300 seconds shows as 5. The int division drops any remainder.
            this.uctrlFTPSettings.nudTimeout.Value = (int)objFAS.TimeoutFTPServer / 60;
            this.uctrlFTPSettings.chkUseSSLforServer.Checked = objFAS.EnableSSLFTPServer;

            //BACnet
            if (!this.uctrlBACnetSetting.SetData(objFAS, ladder))
            {
                return false;
            }

            // Only this panel reads mqttTable, and only the web server panel reads
            // httpsTableLocal.
            if (!this.uctrlMQTTSettings.SetData(objFAS, mqttTable))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Copies the panel values into objFAS in page order. If a panel returns false, objFAS
        /// keeps whatever the earlier panels already wrote.
        /// </summary>
        public bool GetData(FAS_FC6A_Book objFAS, ILadder ladder, ref IMQTTTable mqttTable)
        {           
            //Network Settings
            if (!uctrlNetworkSettings.GetData(objFAS))
            {
                return false;
            }

            //Network Management
            if (!uctrlNetworkManagement.GetData(objFAS))
            {
                return false;
            }

            //Email Settings
            if (!uctrlEmailSettings.GetData(objFAS))
            {
                return false;
            }
            //Web Server
            if(!uctrlWebServer.GetData(objFAS,ladder))
            {
                return false;
            }

            // The FTP values are written without any check once the web server step has passed.
            objFAS.EnableFTPClient = this.uctrlFTPSettings.chkEnableFTPClient.Checked;
            objFAS.EnableFTPServer = this.uctrlFTPSettings.chkEnableFTPServer.Checked; 
            // An explicit decimal-to-ushort conversion drops any fraction and throws
            // OverflowException if the value lies outside 0 to 65535.
            objFAS.PortnumberFTPServer = (ushort)this.uctrlFTPSettings.nudPortNo.Value;
            // Turns the minutes in the box back into seconds, so 5 is stored as 300.
            objFAS.TimeoutFTPServer = (uint)(this.uctrlFTPSettings.nudTimeout.Value * 60);
            objFAS.EnableSSLFTPServer = this.uctrlFTPSettings.chkUseSSLforServer.Checked;

            //BACnet
            if (!this.uctrlBACnetSetting.GetData(objFAS, ladder))
            {
                return false;
            }

            // The table is passed by ref, so the MQTT panel may replace the caller's reference.
            // GetObjFas passes its own clone here.
            if (!this.uctrlMQTTSettings.GetData(objFAS, ref mqttTable))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Only network management, e-mail and the web server are checked here. The first failure
        /// ends the check.
        /// </summary>
        public bool ValidateData()
        {
            //Network Management
            if (!uctrlNetworkManagement.ValidateData())
            {
                return false;
            }
            //Email Settings
            if (!uctrlEmailSettings.ValidateData())
            {
                return false;
            }
            //Web Server
            if (!uctrlWebServer.ValidateData(UctrlWebServer.ModuleTypeUsed.CPU))
            {
                // Network settings, FTP, BACnet and MQTT are not checked here, so their own
                // GetData can still return false after this check passes.
                return false;
            }
            return true;
        }

        #region "Component Designer generated code"
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The designer's components container is disposed only on an explicit Dispose and
            // never from the finalizer.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // Control.Dispose also disposes the child controls, which covers the ItemPanel and
            // every settings panel inside it.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblEthernetPort1TabDescription = new DevComponents.DotNetBar.LabelItem();
            this.tbpanelEthernetPort1 = new DevComponents.DotNetBar.ItemPanel();
            this.uctrlNetworkSettings = new WindLDR.DialogManager.FC6ABook.NetworkSettingsTab();
            this.uctrlNetworkManagement = new WindLDR.DialogManager.FC6ABook.NetworkManagementTab();
            this.uctrlEmailSettings = new WindLDR.DialogManager.FC6ABook.EmailSettingsTab();
            this.uctrlWebServer = new WindLDR.DialogManager.FC6ABook.WebServerTab();
            this.uctrlFTPSettings = new WindLDR.DialogManager.UctrlFTPSettings();
            this.uctrlBACnetSetting = new WindLDR.DialogManager.UctrlBACnetSetting();
            this.labelItem1 = new DevComponents.DotNetBar.LabelItem();
            this.controlContainerItem1 = new DevComponents.DotNetBar.ControlContainerItem();
            this.controlContainerItem2 = new DevComponents.DotNetBar.ControlContainerItem();
            this.controlContainerItem3 = new DevComponents.DotNetBar.ControlContainerItem();
            this.controlContainerItem4 = new DevComponents.DotNetBar.ControlContainerItem();
            this.controlContainerItem5 = new DevComponents.DotNetBar.ControlContainerItem();
            this.itemContainer1 = new DevComponents.DotNetBar.ItemContainer();
            this.controlContainerItem6 = new DevComponents.DotNetBar.ControlContainerItem();
            this.controlContainerItem7 = new DevComponents.DotNetBar.ControlContainerItem();
            this.uctrlMQTTSettings = new WindLDR.DialogManager.FC6ABook.UctrlMQTTSettings();
            this.tbpanelEthernetPort1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblEthernetPort1TabDescription
            // 
            this.lblEthernetPort1TabDescription.Name = "lblEthernetPort1TabDescription";
            this.lblEthernetPort1TabDescription.Text = "Configure the ethernet port 1 settings.";
            this.lblEthernetPort1TabDescription.Image = global::DialogManager.Properties.Resources.NetworkSettings32;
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
            this.tbpanelEthernetPort1.Controls.Add(this.uctrlEmailSettings);
            this.tbpanelEthernetPort1.Controls.Add(this.uctrlWebServer);
            this.tbpanelEthernetPort1.Controls.Add(this.uctrlFTPSettings);
            this.tbpanelEthernetPort1.Controls.Add(this.uctrlBACnetSetting);
            this.tbpanelEthernetPort1.Controls.Add(this.uctrlMQTTSettings);
            this.tbpanelEthernetPort1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbpanelEthernetPort1.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.tbpanelEthernetPort1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.lblEthernetPort1TabDescription,
            this.labelItem1,
            this.controlContainerItem1,
            this.controlContainerItem2,
            this.controlContainerItem3,
            this.controlContainerItem4,
            this.controlContainerItem5,
            this.itemContainer1,
            this.controlContainerItem7});
            this.tbpanelEthernetPort1.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.tbpanelEthernetPort1.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            this.tbpanelEthernetPort1.Location = new System.Drawing.Point(0, 0);
            this.tbpanelEthernetPort1.Name = "tbpanelEthernetPort1";
            this.tbpanelEthernetPort1.Size = new System.Drawing.Size(760, 513);
            this.tbpanelEthernetPort1.TabIndex = 0;
            this.tbpanelEthernetPort1.Text = "itemPanel1";
            // 
            // uctrlNetworkSettings
            // 
            this.uctrlNetworkSettings.BackColor = System.Drawing.Color.White;
            this.uctrlNetworkSettings.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.uctrlNetworkSettings.Location = new System.Drawing.Point(4, -788);
            this.uctrlNetworkSettings.Margin = new System.Windows.Forms.Padding(0);
            this.uctrlNetworkSettings.Name = "uctrlNetworkSettings";
            this.uctrlNetworkSettings.Size = new System.Drawing.Size(739, 357);
            this.uctrlNetworkSettings.TabIndex = 0;
            // 
            // uctrlNetworkManagement
            // 
            this.uctrlNetworkManagement.BackColor = System.Drawing.Color.White;
            this.uctrlNetworkManagement.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.uctrlNetworkManagement.Location = new System.Drawing.Point(4, -428);
            this.uctrlNetworkManagement.Margin = new System.Windows.Forms.Padding(0);
            this.uctrlNetworkManagement.Name = "uctrlNetworkManagement";
            this.uctrlNetworkManagement.Size = new System.Drawing.Size(738, 293);
            this.uctrlNetworkManagement.TabIndex = 1;
            // 
            // uctrlEmailSettings
            // 
            this.uctrlEmailSettings.BackColor = System.Drawing.Color.White;
            this.uctrlEmailSettings.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.uctrlEmailSettings.IsEmailConfigured = false;
            this.uctrlEmailSettings.Location = new System.Drawing.Point(5, -133);
            this.uctrlEmailSettings.Margin = new System.Windows.Forms.Padding(0);
            this.uctrlEmailSettings.Name = "uctrlEmailSettings";
            this.uctrlEmailSettings.Size = new System.Drawing.Size(737, 461);
            this.uctrlEmailSettings.TabIndex = 2;
            // 
            // uctrlWebServer
            // 
            this.uctrlWebServer.BackColor = System.Drawing.Color.White;
            this.uctrlWebServer.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.uctrlWebServer.Location = new System.Drawing.Point(6, 331);
            this.uctrlWebServer.Margin = new System.Windows.Forms.Padding(0);
            this.uctrlWebServer.Name = "uctrlWebServer";
            this.uctrlWebServer.Size = new System.Drawing.Size(735, 680);
            this.uctrlWebServer.TabIndex = 3;
            // 
            // uctrlFTPSettings
            // 
            this.uctrlFTPSettings.BackColor = System.Drawing.Color.White;
            this.uctrlFTPSettings.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.uctrlFTPSettings.Location = new System.Drawing.Point(4, 1015);
            this.uctrlFTPSettings.Margin = new System.Windows.Forms.Padding(0);
            this.uctrlFTPSettings.Name = "uctrlFTPSettings";
            this.uctrlFTPSettings.Size = new System.Drawing.Size(737, 365);
            this.uctrlFTPSettings.TabIndex = 4;
            // 
            // uctrlBACnetSetting
            // 
            this.uctrlBACnetSetting.Location = new System.Drawing.Point(4, 1383);
            this.uctrlBACnetSetting.Name = "uctrlBACnetSetting";
            this.uctrlBACnetSetting.Padding = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.uctrlBACnetSetting.Size = new System.Drawing.Size(737, 63);
            this.uctrlBACnetSetting.TabIndex = 5;
            // 
            // labelItem1
            // 
            this.labelItem1.Name = "labelItem1";
            this.labelItem1.Text = "      ";
            // 
            // controlContainerItem1
            // 
            this.controlContainerItem1.AllowItemResize = false;
            this.controlContainerItem1.Control = this.uctrlNetworkSettings;
            this.controlContainerItem1.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem1.Name = "controlContainerItem1";
            // 
            // controlContainerItem2
            // 
            this.controlContainerItem2.AllowItemResize = false;
            this.controlContainerItem2.Control = this.uctrlNetworkManagement;
            this.controlContainerItem2.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem2.Name = "controlContainerItem2";
            // 
            // controlContainerItem3
            // 
            this.controlContainerItem3.AllowItemResize = false;
            this.controlContainerItem3.Control = this.uctrlEmailSettings;
            this.controlContainerItem3.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem3.Name = "controlContainerItem3";
            // 
            // controlContainerItem4
            // 
            this.controlContainerItem4.AllowItemResize = false;
            this.controlContainerItem4.Control = this.uctrlWebServer;
            this.controlContainerItem4.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem4.Name = "controlContainerItem4";
            // 
            // controlContainerItem5
            // 
            this.controlContainerItem5.AllowItemResize = false;
            this.controlContainerItem5.Control = this.uctrlFTPSettings;
            this.controlContainerItem5.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem5.Name = "controlContainerItem5";
            // 
            // itemContainer1
            // 
            this.itemContainer1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer1.Name = "itemContainer1";
            this.itemContainer1.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.controlContainerItem6});
            // 
            // controlContainerItem6
            // 
            this.controlContainerItem6.AllowItemResize = true;
            this.controlContainerItem6.Control = this.uctrlBACnetSetting;
            this.controlContainerItem6.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem6.Name = "controlContainerItem6";
            this.controlContainerItem6.Text = "controlContainerItem6";
            // 
            // controlContainerItem7
            // 
            this.controlContainerItem7.AllowItemResize = true;
            this.controlContainerItem7.Control = this.uctrlMQTTSettings;
            this.controlContainerItem7.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem7.Name = "controlContainerItem7";
            this.controlContainerItem7.Text = "controlContainerItem7";
            // 
            // uctrlMQTTSettings
            // 
            this.uctrlMQTTSettings.EnableMQTT = false;
            this.uctrlMQTTSettings.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.uctrlMQTTSettings.Location = new System.Drawing.Point(4, 1449);
            this.uctrlMQTTSettings.Name = "uctrlMQTTSettings";
            this.uctrlMQTTSettings.Padding = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.uctrlMQTTSettings.Size = new System.Drawing.Size(737, 63);
            this.uctrlMQTTSettings.TabIndex = 6;
            // 
            // EthernetPort1Tab
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tbpanelEthernetPort1);
            this.Name = "EthernetPort1Tab";
            this.Size = new System.Drawing.Size(760, 513);
            this.tbpanelEthernetPort1.ResumeLayout(false);
            this.ResumeLayout(false);

		}
        #endregion
	}
}
