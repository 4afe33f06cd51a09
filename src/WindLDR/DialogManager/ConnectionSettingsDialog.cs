using System;
using System.Drawing;
using System.Net;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.DataClasses.PLCs.FunctionAreaSettings;
using WindLDR.Globals.ResourceManagement;

namespace WindLDR.DialogManager
{
    /// <summary>
    /// Settings of one Ethernet connection of the connection settings page. A server connection
    /// (maintenance, user or Modbus TCP server) has its local port, receive timeout and the IP
    /// address it accepts; a client connection (user client or user UDP) has the remote host it
    /// connects to and its receive timeout (and its local port for UDP). OK puts the edited copy
    /// in CurrentConnectionSettings; the settings given are not changed.
    /// </summary>
    public class ConnectionSettingsDialog : Form
    {
        #region Fields

        private readonly ConnectionSettings[] connections;
        private readonly int connectionIndex;
        private readonly ConnectionSettings.CommunicationMode mode;
        private readonly int maintenancePort;
        private readonly bool isOpenedFromHMIModule;
        private ConnectionSettings settings;

        private NumericUpDown nudLocalPort = new NumericUpDown();
        private NumericUpDown nudTimeout = new NumericUpDown();
        private ComboBox cmbRemoteHost = new ComboBox();
        private CheckBox chkAccessControl = new CheckBox();
        private TextBox txtAllowedIpAddress = new TextBox();
        private ButtonX btnOK = new ButtonX();
        private ButtonX btnCancel = new ButtonX();

        #endregion Fields

        #region Constructors

        /// <summary>
        /// A client connection: the remote host is chosen from the program's remote host list.
        /// </summary>
        public ConnectionSettingsDialog(ConnectionSettings currentSettings, ConnectionSettings.CommunicationMode mode, IRemoteHostList remoteHostList,
            ConnectionSettings[] connections, int no, ITagProvider tagManager)
            : this(connections, no, mode, -1, false, false, tagManager)
        {
            settings = SettingsOfMode(currentSettings);
            int count = remoteHostList == null ? 0 : remoteHostList.GetNumberOfRemoteHosts();
            for (int i = 0; i < count; i++)
            {
                IRemoteHost host = remoteHostList.GetRemoteHost(i);
                cmbRemoteHost.Items.Add((i + 1) + ": " + host.Host + " : " + host.Port + (string.IsNullOrEmpty(host.Comment) ? string.Empty : " (" + host.Comment + ")"));
            }
            ShowSettings();
        }

        /// <summary>
        /// A server connection: a user or Modbus server may not take the maintenance server's
        /// port of the controller (an HMI module has a maintenance server of its own).
        /// </summary>
        /// <param name="isReadOnly">the settings are shown only; OK changes nothing.</param>
        public ConnectionSettingsDialog(ConnectionSettings[] connections, int no, ConnectionSettings.CommunicationMode mode, int maintenancePort,
            bool isReadOnly, bool isOpenedFromHMIModule, ITagProvider tagManager)
        {
            this.connections = connections;
            this.connectionIndex = no;
            this.mode = mode;
            this.maintenancePort = maintenancePort;
            this.isOpenedFromHMIModule = isOpenedFromHMIModule;
            InitializeComponent();
            foreach (Control control in Controls)
            {
                control.Enabled = !isReadOnly || control == btnCancel;
            }
            if (maintenancePort >= 0)
            {
                settings = SettingsOfMode(connections[no]);
                ShowSettings();
            }
        }

        #endregion Constructors

        #region Properties

        /// <summary>
        /// The connection's settings as edited; those given when the dialog was not closed with OK.
        /// </summary>
        public ConnectionSettings CurrentConnectionSettings
        {
            get { return settings; }
        }

        private bool IsClient
        {
            get { return mode == ConnectionSettings.CommunicationMode.UserClient || mode == ConnectionSettings.CommunicationMode.UserUDP; }
        }

        private bool HasLocalPort
        {
            get { return !IsClient || mode == ConnectionSettings.CommunicationMode.UserUDP; }
        }

        #endregion Properties

        #region Methods

        /// <summary>
        /// A copy of the settings in this dialog's mode: settings of another mode start from the
        /// mode's defaults on the same Ethernet port.
        /// </summary>
        private ConnectionSettings SettingsOfMode(ConnectionSettings current)
        {
            ConnectionSettings copy = current.DeepClone();
            if (copy.GetCommunicationMode() != mode)
            {
                copy.Initialize(mode, connectionIndex + 1);
                copy.EthernetPort = current.EthernetPort;
            }
            return copy;
        }

        private void ShowSettings()
        {
            nudLocalPort.Value = Math.Max(nudLocalPort.Minimum, Math.Min(nudLocalPort.Maximum, settings.LocalPortNumber));
            nudTimeout.Value = Math.Max(nudTimeout.Minimum, Math.Min(nudTimeout.Maximum, settings.Timeout));
            cmbRemoteHost.SelectedIndex = settings.RemoteHostId >= 1 && settings.RemoteHostId <= cmbRemoteHost.Items.Count ? settings.RemoteHostId - 1 : -1;
            chkAccessControl.Checked = settings.AccessControlEnabled;
            txtAllowedIpAddress.Text = settings.AccessControlEnabled ? new IPAddress(settings.AllowedIpAddress).ToString() : string.Empty;
            txtAllowedIpAddress.Enabled = chkAccessControl.Enabled && chkAccessControl.Checked;
        }

        /// <summary>
        /// The error of the input, or null when it can be kept: a client needs a remote host; a
        /// local port may not be one another connection listens on (maintenance servers share
        /// theirs), nor (but for the maintenance server itself) the controller's maintenance port;
        /// the accepted address must be an IPv4 address.
        /// </summary>
        private string InputError(out Control control)
        {
            XMLResourceManager resources = XMLResourceManager.Default;
            control = cmbRemoteHost;
            if (IsClient && cmbRemoteHost.SelectedIndex < 0)
            {
                return resources.GetMLString("IDS_SELECT_REMOTE_HOST", "Select the remote host of the connection.");
            }
            control = nudLocalPort;
            int port = (int)nudLocalPort.Value;
            if (HasLocalPort)
            {
                for (int i = 0; i < connections.Length; i++)
                {
                    ConnectionSettings.CommunicationMode other = connections[i] == null ? ConnectionSettings.CommunicationMode.Unused : connections[i].GetCommunicationMode();
                    if (i != connectionIndex && connections[i].LocalPortNumber == port && other != ConnectionSettings.CommunicationMode.Unused
                        && !(other == ConnectionSettings.CommunicationMode.Maintenance && mode == ConnectionSettings.CommunicationMode.Maintenance))
                    {
                        return string.Format(resources.GetMLString("IDS_PORT_NUMBER_USED_BY_CONNECTION", "Port {0} is used by connection {1}."), port, i + 1);
                    }
                }
                if (mode != ConnectionSettings.CommunicationMode.Maintenance && !isOpenedFromHMIModule && port == maintenancePort)
                {
                    return string.Format(resources.GetMLString("IDS_PORT_NUMBER_USED_BY_MAINTENANCE", "Port {0} is the port of the maintenance communication server."), port);
                }
            }
            control = txtAllowedIpAddress;
            IPAddress address;
            if (chkAccessControl.Checked && !(IPAddress.TryParse(txtAllowedIpAddress.Text.Trim(), out address) && address.GetAddressBytes().Length == 4))
            {
                return resources.GetMLString("IDS_INVALID_IP_ADDRESS", "The IP address is not valid.");
            }
            return null;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            Control control;
            string error = InputError(out control);
            if (error != null)
            {
                MessageBox.Show(this, error, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                control.Focus();
                return;
            }
            if (HasLocalPort)
            {
                settings.LocalPortNumber = (ushort)nudLocalPort.Value;
            }
            settings.Timeout = (byte)nudTimeout.Value;
            if (IsClient)
            {
                settings.RemoteHostId = (byte)(cmbRemoteHost.SelectedIndex + 1);
            }
            else
            {
                settings.AccessControlEnabled = chkAccessControl.Checked;
                settings.AllowedIpAddress = chkAccessControl.Checked ? IPAddress.Parse(txtAllowedIpAddress.Text.Trim()).GetAddressBytes() : new byte[4];
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        private void InitializeComponent()
        {
            XMLResourceManager resources = XMLResourceManager.Default;
            int y = 16;
            Label lblRemoteHost = new Label { Text = resources.GetMLString("IDS_REMOTE_HOST_NO", "Remote Host No.:"), Location = new Point(16, y + 3), Size = new Size(150, 20), Visible = IsClient };
            cmbRemoteHost.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbRemoteHost.SetBounds(170, y, 240, 21);
            cmbRemoteHost.Visible = IsClient;
            y += IsClient ? 30 : 0;
            Label lblLocalPort = new Label { Text = resources.GetMLString("IDS_LOCAL_HOST_PORT_NO", "Local Host Port No.:"), Location = new Point(16, y + 3), Size = new Size(150, 20), Visible = HasLocalPort };
            nudLocalPort.Minimum = 1;
            nudLocalPort.Maximum = 65535;
            nudLocalPort.SetBounds(170, y, 100, 21);
            nudLocalPort.Visible = HasLocalPort;
            y += HasLocalPort ? 30 : 0;
            Label lblTimeout = new Label { Text = resources.GetMLString("IDS_RECEIVE_TIMEOUT", "Receive Timeout (s):"), Location = new Point(16, y + 3), Size = new Size(150, 20) };
            nudTimeout.Minimum = 0;
            nudTimeout.Maximum = 255;
            nudTimeout.SetBounds(170, y, 100, 21);
            y += 30;
            chkAccessControl.Text = resources.GetMLString("IDS_ALLOWED_IP_ADDRESS", "Allowed IP Address:");
            chkAccessControl.SetBounds(16, y, 150, 21);
            chkAccessControl.Visible = !IsClient;
            chkAccessControl.CheckedChanged += (sender, e) => txtAllowedIpAddress.Enabled = chkAccessControl.Checked;
            txtAllowedIpAddress.SetBounds(170, y, 140, 21);
            txtAllowedIpAddress.Visible = !IsClient;
            y += IsClient ? 8 : 38;

            btnOK.Text = "OK";
            btnOK.Tag = "TXT=OK_0;";
            btnOK.SetBounds(240, y, 80, 24);
            btnOK.Click += new EventHandler(btnOK_Click);
            btnCancel.Text = "Cancel";
            btnCancel.Tag = "TXT=CANCEL_0;";
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.SetBounds(330, y, 80, 24);

            Controls.AddRange(new Control[] { lblRemoteHost, cmbRemoteHost, lblLocalPort, nudLocalPort, lblTimeout, nudTimeout, chkAccessControl, txtAllowedIpAddress, btnOK, btnCancel });
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            ClientSize = new Size(426, y + 36);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = string.Format(resources.GetMLString("IDS_CONNECTION_SETTINGS_NO", "Connection {0} Settings"), connectionIndex + 1);
        }

        #endregion Methods
    }
}
