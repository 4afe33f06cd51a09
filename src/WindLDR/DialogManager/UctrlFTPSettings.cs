using System;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.Editors;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals.ResourceManagement;

namespace WindLDR.DialogManager
{
    /// <summary>
    /// FTP part of the Ethernet port 1 page: the FTP client switch with the number of client
    /// settings of the project's FTP client table, and the FTP server switch, its port, its
    /// timeout in minutes and its SSL option. The owner page copies the values to and from the
    /// function area settings.
    /// </summary>
    public class UctrlFTPSettings : UserControl
    {
        public CheckBoxX chkEnableFTPClient;
        public CheckBoxX chkEnableFTPServer;
        public IntegerInput nudPortNo;
        public IntegerInput nudTimeout;
        public CheckBoxX chkUseSSLforServer;
        private LabelX lblFTPClientSettings;
        private LabelX lblPortNo;
        private LabelX lblTimeout;

        /// <summary>
        /// The project's FTP client settings, set by the owner page.
        /// </summary>
        public IFTPClientSettingTable ftpClientSettingTable;

        /// <summary>
        /// Read from the web server part of the same page when needed.
        /// </summary>
        public Func<bool> GetUseSystemWebPage;
        public Func<bool> GetUseWebPageEditor;

        private ILadder ladder;

        public UctrlFTPSettings()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.chkEnableFTPClient = new CheckBoxX();
            this.lblFTPClientSettings = new LabelX();
            this.chkEnableFTPServer = new CheckBoxX();
            this.lblPortNo = new LabelX();
            this.nudPortNo = new IntegerInput();
            this.lblTimeout = new LabelX();
            this.nudTimeout = new IntegerInput();
            this.chkUseSSLforServer = new CheckBoxX();
            this.SuspendLayout();
            this.chkEnableFTPClient.Location = new Point(8, 4);
            this.chkEnableFTPClient.Name = "chkEnableFTPClient";
            this.chkEnableFTPClient.Size = new Size(300, 21);
            this.chkEnableFTPClient.Text = "Enable FTP Client";
            this.chkEnableFTPClient.CheckedChanged += new EventHandler(this.chk_CheckedChanged);
            this.lblFTPClientSettings.Location = new Point(24, 28);
            this.lblFTPClientSettings.Name = "lblFTPClientSettings";
            this.lblFTPClientSettings.Size = new Size(400, 21);
            this.chkEnableFTPServer.Location = new Point(8, 56);
            this.chkEnableFTPServer.Name = "chkEnableFTPServer";
            this.chkEnableFTPServer.Size = new Size(300, 21);
            this.chkEnableFTPServer.Text = "Enable FTP Server";
            this.chkEnableFTPServer.CheckedChanged += new EventHandler(this.chk_CheckedChanged);
            this.lblPortNo.Location = new Point(24, 82);
            this.lblPortNo.Size = new Size(150, 21);
            this.lblPortNo.Text = "Port Number:";
            this.nudPortNo.Location = new Point(180, 82);
            this.nudPortNo.Name = "nudPortNo";
            this.nudPortNo.MinValue = 0;
            this.nudPortNo.MaxValue = 65535;
            this.nudPortNo.ShowUpDown = true;
            this.nudPortNo.Size = new Size(80, 21);
            this.lblTimeout.Location = new Point(24, 108);
            this.lblTimeout.Size = new Size(150, 21);
            this.lblTimeout.Text = "Timeout (min):";
            this.nudTimeout.Location = new Point(180, 108);
            this.nudTimeout.Name = "nudTimeout";
            this.nudTimeout.MinValue = 0;
            this.nudTimeout.MaxValue = 60;
            this.nudTimeout.ShowUpDown = true;
            this.nudTimeout.Size = new Size(80, 21);
            this.chkUseSSLforServer.Location = new Point(24, 134);
            this.chkUseSSLforServer.Name = "chkUseSSLforServer";
            this.chkUseSSLforServer.Size = new Size(300, 21);
            this.chkUseSSLforServer.Text = "Use SSL/TLS";
            this.Controls.Add(this.chkEnableFTPClient);
            this.Controls.Add(this.lblFTPClientSettings);
            this.Controls.Add(this.chkEnableFTPServer);
            this.Controls.Add(this.lblPortNo);
            this.Controls.Add(this.nudPortNo);
            this.Controls.Add(this.lblTimeout);
            this.Controls.Add(this.nudTimeout);
            this.Controls.Add(this.chkUseSSLforServer);
            this.Name = "UctrlFTPSettings";
            this.Size = new Size(737, 165);
            this.ResumeLayout(false);
        }

        public void Initialize(ITagProvider tagManager, ILadder ladder)
        {
            this.ladder = ladder;
        }

        public void BorderOff()
        {
            this.BorderStyle = BorderStyle.None;
        }

        /// <summary>
        /// Shows how many FTP client settings the table holds.
        /// </summary>
        public void UpdateFTPClientSettings()
        {
            int count = ftpClientSettingTable == null ? 0 : ftpClientSettingTable.GetFTPClientSetting().Count;
            this.lblFTPClientSettings.Text = string.Format(XMLResourceManager.Default.GetMLString("FTP_CLIENT_SETTINGS_COUNT_0", "FTP client settings: {0}"), count);
        }

        /// <summary>
        /// The server's port, timeout and SSL option apply only while the server is enabled.
        /// </summary>
        private void chk_CheckedChanged(object sender, EventArgs e)
        {
            this.lblFTPClientSettings.Enabled = this.chkEnableFTPClient.Checked;
            this.lblPortNo.Enabled = this.nudPortNo.Enabled = this.lblTimeout.Enabled = this.nudTimeout.Enabled
                = this.chkUseSSLforServer.Enabled = this.chkEnableFTPServer.Checked;
        }
    }
}
