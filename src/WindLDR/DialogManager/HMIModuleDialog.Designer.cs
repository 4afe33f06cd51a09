namespace WindLDR.DialogManager
{
    partial class HMIModuleDialog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tbpLCDSettings = new DevComponents.DotNetBar.TabItem(this.components);
            this.tbCtrlPanelLCDSettings = new DevComponents.DotNetBar.TabControlPanel();
            this.tbpNetwork = new DevComponents.DotNetBar.TabItem(this.components);
            this.tbCtrlPanelNetwork = new DevComponents.DotNetBar.TabControlPanel();
            this.tbpEmail = new DevComponents.DotNetBar.TabItem(this.components);
            this.tbCtrlPanelEmail = new DevComponents.DotNetBar.TabControlPanel();
            this.tbpConnections = new DevComponents.DotNetBar.TabItem(this.components);
            this.tbCtrlPanelConnections = new DevComponents.DotNetBar.TabControlPanel();
            this.tbpWebServer = new DevComponents.DotNetBar.TabItem(this.components);
            this.tbCtrlPanelWebServer = new DevComponents.DotNetBar.TabControlPanel();
            this.btnLCDSettings = new DevComponents.DotNetBar.ButtonItem();
            this.btnNetwork = new DevComponents.DotNetBar.ButtonItem();
            this.btnEmail = new DevComponents.DotNetBar.ButtonItem();
            this.btnConnections = new DevComponents.DotNetBar.ButtonItem();
            this.btnWebServer = new DevComponents.DotNetBar.ButtonItem();
            ((System.ComponentModel.ISupportInitialize)(this.tbcBaseDialog)).BeginInit();
            this.tbcBaseDialog.SuspendLayout();
            this.SuspendLayout();
            // 
            // itemPanellFASTabs
            // 
            this.itemPanellFASTabs.BackgroundStyle.BackColor = System.Drawing.Color.White;
            this.itemPanellFASTabs.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.itemPanellFASTabs.BackgroundStyle.BorderBottomWidth = 1;
            this.itemPanellFASTabs.BackgroundStyle.BorderColor = System.Drawing.Color.FromArgb(70, 70, 70);
            this.itemPanellFASTabs.BackgroundStyle.BorderColor2 = System.Drawing.Color.FromArgb(70, 70, 70);
            this.itemPanellFASTabs.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.itemPanellFASTabs.BackgroundStyle.BorderLeftWidth = 1;
            this.itemPanellFASTabs.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.itemPanellFASTabs.BackgroundStyle.BorderRightWidth = 1;
            this.itemPanellFASTabs.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.itemPanellFASTabs.BackgroundStyle.BorderTopWidth = 1;
            this.itemPanellFASTabs.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemPanellFASTabs.BackgroundStyle.PaddingBottom = 1;
            this.itemPanellFASTabs.BackgroundStyle.PaddingLeft = 1;
            this.itemPanellFASTabs.BackgroundStyle.PaddingRight = 1;
            this.itemPanellFASTabs.BackgroundStyle.PaddingTop = 1;
            this.itemPanellFASTabs.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnLCDSettings,
            this.btnNetwork,
            this.btnEmail,
            this.btnConnections,
            this.btnWebServer});
            // 
            // btnDialogCancel
            // 
            this.btnDialogCancel.Click += new System.EventHandler(this.btnDialogCancel_Click);
            // 
            // btnDialogOK
            // 
            this.btnDialogOK.Click += new System.EventHandler(this.btnDialogOK_Click);
            // 
            // btnDefault
            // 
            this.btnDefault.Click += new System.EventHandler(this.btnDefault_Click);
            // 
            // tbcBaseDialog
            // 
            this.tbcBaseDialog.Controls.Add(this.tbCtrlPanelLCDSettings);
            this.tbcBaseDialog.Controls.Add(this.tbCtrlPanelWebServer);
            this.tbcBaseDialog.Controls.Add(this.tbCtrlPanelNetwork);
            this.tbcBaseDialog.Controls.Add(this.tbCtrlPanelConnections);
            this.tbcBaseDialog.Controls.Add(this.tbCtrlPanelEmail);
            this.tbcBaseDialog.SelectedTabIndex = 14;
            this.tbcBaseDialog.Tabs.Add(this.tbpLCDSettings);
            this.tbcBaseDialog.Tabs.Add(this.tbpNetwork);
            this.tbcBaseDialog.Tabs.Add(this.tbpEmail);
            this.tbcBaseDialog.Tabs.Add(this.tbpConnections);
            this.tbcBaseDialog.Tabs.Add(this.tbpWebServer);
            // 
            // tbpLCDSettings
            // 
            this.tbpLCDSettings.AttachedControl = this.tbCtrlPanelLCDSettings;
            this.tbpLCDSettings.Name = "tbpLCDSettings";
            this.tbpLCDSettings.Text = "LCD Settings";
            // 
            // tbCtrlPanelLCDSettings
            // 
            this.tbCtrlPanelLCDSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbCtrlPanelLCDSettings.Location = new System.Drawing.Point(0, 26);
            this.tbCtrlPanelLCDSettings.Name = "tbCtrlPanelLCDSettings";
            this.tbCtrlPanelLCDSettings.Padding = new System.Windows.Forms.Padding(1);
            this.tbCtrlPanelLCDSettings.Size = new System.Drawing.Size(760, 517);
            this.tbCtrlPanelLCDSettings.Style.BackColor1.Color = System.Drawing.Color.FromArgb(142, 179, 231);
            this.tbCtrlPanelLCDSettings.Style.BackColor2.Color = System.Drawing.Color.FromArgb(223, 237, 254);
            this.tbCtrlPanelLCDSettings.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tbCtrlPanelLCDSettings.Style.BorderColor.Color = System.Drawing.Color.FromArgb(59, 97, 156);
            this.tbCtrlPanelLCDSettings.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right)
            | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tbCtrlPanelLCDSettings.Style.GradientAngle = 90;
            this.tbCtrlPanelLCDSettings.TabIndex = 8;
            this.tbCtrlPanelLCDSettings.TabItem = this.tbpLCDSettings;
            // 
            // tbpNetwork
            // 
            this.tbpNetwork.AttachedControl = this.tbCtrlPanelNetwork;
            this.tbpNetwork.Name = "tbpNetwork";
            this.tbpNetwork.Text = "Network";
            // 
            // tbCtrlPanelNetwork
            // 
            this.tbCtrlPanelNetwork.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbCtrlPanelNetwork.Location = new System.Drawing.Point(0, 26);
            this.tbCtrlPanelNetwork.Name = "tbCtrlPanelNetwork";
            this.tbCtrlPanelNetwork.Padding = new System.Windows.Forms.Padding(1);
            this.tbCtrlPanelNetwork.Size = new System.Drawing.Size(760, 517);
            this.tbCtrlPanelNetwork.Style.BackColor1.Color = System.Drawing.Color.FromArgb(142, 179, 231);
            this.tbCtrlPanelNetwork.Style.BackColor2.Color = System.Drawing.Color.FromArgb(223, 237, 254);
            this.tbCtrlPanelNetwork.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tbCtrlPanelNetwork.Style.BorderColor.Color = System.Drawing.Color.FromArgb(59, 97, 156);
            this.tbCtrlPanelNetwork.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right)
            | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tbCtrlPanelNetwork.Style.GradientAngle = 90;
            this.tbCtrlPanelNetwork.TabIndex = 11;
            this.tbCtrlPanelNetwork.TabItem = this.tbpNetwork;
            // 
            // tbpEmail
            // 
            this.tbpEmail.AttachedControl = this.tbCtrlPanelEmail;
            this.tbpEmail.Name = "tbpEmail";
            this.tbpEmail.Text = "Email";
            // 
            // tbCtrlPanelEmail
            // 
            this.tbCtrlPanelEmail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbCtrlPanelEmail.Location = new System.Drawing.Point(0, 26);
            this.tbCtrlPanelEmail.Name = "tbCtrlPanelEmail";
            this.tbCtrlPanelEmail.Padding = new System.Windows.Forms.Padding(1);
            this.tbCtrlPanelEmail.Size = new System.Drawing.Size(760, 517);
            this.tbCtrlPanelEmail.Style.BackColor1.Color = System.Drawing.Color.FromArgb(142, 179, 231);
            this.tbCtrlPanelEmail.Style.BackColor2.Color = System.Drawing.Color.FromArgb(223, 237, 254);
            this.tbCtrlPanelEmail.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tbCtrlPanelEmail.Style.BorderColor.Color = System.Drawing.Color.FromArgb(59, 97, 156);
            this.tbCtrlPanelEmail.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right)
            | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tbCtrlPanelEmail.Style.GradientAngle = 90;
            this.tbCtrlPanelEmail.TabIndex = 12;
            this.tbCtrlPanelEmail.TabItem = this.tbpEmail;
            // 
            // tbpConnections
            // 
            this.tbpConnections.AttachedControl = this.tbCtrlPanelConnections;
            this.tbpConnections.Name = "tbpConnections";
            this.tbpConnections.Text = "Connections";
            // 
            // tbCtrlPanelConnections
            // 
            this.tbCtrlPanelConnections.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbCtrlPanelConnections.Location = new System.Drawing.Point(0, 26);
            this.tbCtrlPanelConnections.Name = "tbCtrlPanelConnections";
            this.tbCtrlPanelConnections.Padding = new System.Windows.Forms.Padding(1);
            this.tbCtrlPanelConnections.Size = new System.Drawing.Size(760, 517);
            this.tbCtrlPanelConnections.Style.BackColor1.Color = System.Drawing.Color.FromArgb(142, 179, 231);
            this.tbCtrlPanelConnections.Style.BackColor2.Color = System.Drawing.Color.FromArgb(223, 237, 254);
            this.tbCtrlPanelConnections.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tbCtrlPanelConnections.Style.BorderColor.Color = System.Drawing.Color.FromArgb(59, 97, 156);
            this.tbCtrlPanelConnections.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right)
            | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tbCtrlPanelConnections.Style.GradientAngle = 90;
            this.tbCtrlPanelConnections.TabIndex = 13;
            this.tbCtrlPanelConnections.TabItem = this.tbpConnections;
            // 
            // tbpWebServer
            // 
            this.tbpWebServer.AttachedControl = this.tbCtrlPanelWebServer;
            this.tbpWebServer.Name = "tbpWebServer";
            this.tbpWebServer.Text = "Web Server";
            // 
            // tbCtrlPanelWebServer
            // 
            this.tbCtrlPanelWebServer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbCtrlPanelWebServer.Location = new System.Drawing.Point(0, 26);
            this.tbCtrlPanelWebServer.Name = "tbCtrlPanelWebServer";
            this.tbCtrlPanelWebServer.Padding = new System.Windows.Forms.Padding(1);
            this.tbCtrlPanelWebServer.Size = new System.Drawing.Size(760, 517);
            this.tbCtrlPanelWebServer.Style.BackColor1.Color = System.Drawing.Color.FromArgb(142, 179, 231);
            this.tbCtrlPanelWebServer.Style.BackColor2.Color = System.Drawing.Color.FromArgb(223, 237, 254);
            this.tbCtrlPanelWebServer.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tbCtrlPanelWebServer.Style.BorderColor.Color = System.Drawing.Color.FromArgb(59, 97, 156);
            this.tbCtrlPanelWebServer.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right)
            | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tbCtrlPanelWebServer.Style.GradientAngle = 90;
            this.tbCtrlPanelWebServer.TabIndex = 15;
            this.tbCtrlPanelWebServer.TabItem = this.tbpWebServer;
            // 
            // btnLCDSettings
            // 
            this.btnLCDSettings.Name = "btnLCDSettings";
            this.btnLCDSettings.Tag = "TXT=LCD_SETTINGS_0;";
            this.btnLCDSettings.Text = "LCD Settings";
            this.btnLCDSettings.Click += new System.EventHandler(this.btnItem_Click);
            // 
            // btnNetwork
            // 
            this.btnNetwork.BeginGroup = true;
            this.btnNetwork.Name = "btnNetwork";
            this.btnNetwork.Tag = "TXT=NETWORK_SETTINGS_0;";
            this.btnNetwork.Text = "Network Settings";
            this.btnNetwork.Click += new System.EventHandler(this.btnItem_Click);
            // 
            // btnEmail
            // 
            this.btnEmail.Name = "btnEmail";
            this.btnEmail.Tag = "TXT=EMAIL_SETTINGS_0;";
            this.btnEmail.Text = "Email Settings";
            this.btnEmail.Click += new System.EventHandler(this.btnItem_Click);
            // 
            // btnConnections
            // 
            this.btnConnections.Name = "btnConnections";
            this.btnConnections.Tag = "TXT=NETWORK_CONNECTIONS_0;";
            this.btnConnections.Text = "Connections";
            this.btnConnections.Click += new System.EventHandler(this.btnItem_Click);
            // 
            // btnWebServer
            // 
            this.btnWebServer.Name = "btnWebServer";
            this.btnWebServer.Tag = "TXT=WEB_SERVER;";
            this.btnWebServer.Text = "Web Server";
            this.btnWebServer.Click += new System.EventHandler(this.btnItem_Click);
            // 
            // HMIModuleDialog
            // 
            this.Name = "HMIModuleDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "HMIModuleDialog";
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.HMIModuleDialog_HelpButtonClicked);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FC6ABookFASDialog_FormClosing);
            this.Load += new System.EventHandler(this.HMIModuleDialog_Load);
            this.Shown += new System.EventHandler(this.HMIModuleDialog_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.tbcBaseDialog)).EndInit();
            this.tbcBaseDialog.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.TabControlPanel tbCtrlPanelLCDSettings;
        private DevComponents.DotNetBar.TabItem tbpLCDSettings;
        private DevComponents.DotNetBar.TabControlPanel tbCtrlPanelNetwork;
        private DevComponents.DotNetBar.TabItem tbpNetwork;
        private DevComponents.DotNetBar.TabControlPanel tbCtrlPanelEmail;
        private DevComponents.DotNetBar.TabItem tbpEmail;
        private DevComponents.DotNetBar.TabControlPanel tbCtrlPanelConnections;
        private DevComponents.DotNetBar.TabItem tbpConnections;
        private DevComponents.DotNetBar.TabControlPanel tbCtrlPanelWebServer;
        private DevComponents.DotNetBar.TabItem tbpWebServer;
        private DevComponents.DotNetBar.ButtonItem btnLCDSettings;
        private DevComponents.DotNetBar.ButtonItem btnNetwork;
        private DevComponents.DotNetBar.ButtonItem btnEmail;
        private DevComponents.DotNetBar.ButtonItem btnConnections;
        private DevComponents.DotNetBar.ButtonItem btnWebServer;
    }
}
