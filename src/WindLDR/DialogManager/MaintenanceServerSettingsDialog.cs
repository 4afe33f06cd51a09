/*
 * Edits a copy of the maintenance server settings in a small fixed dialog whose controls are built
 * in code. The constructor clones the settings, builds three numeric boxes (port, receive timeout,
 * auto disconnect timeout) and loads the copy into them. OK first checks the port against the
 * other server connections. It writes the boxes back into the copy only when that check passes, so
 * a rejected OK or a Cancel leaves the copy as it was loaded.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using WindLDR.DataClasses.PLCs.FunctionAreaSettings;
using WindLDR.Globals.ResourceManagement;

namespace WindLDR.DialogManager
{
    /// <summary>
    /// Settings of the maintenance communication server of the connection settings page: its
    /// local port, receive timeout and auto disconnect timeout. The port may not be one a user
    /// or Modbus server connection listens on. OK puts the edited copy in
    /// MaintenanceServerSettings; the settings given are not changed.
    /// </summary>
    public class MaintenanceServerSettingsDialog : Form
    {
        #region Fields

        /// <summary>
        /// Never null: a null array becomes an empty one, so the port check in btnOK_Click then
        /// finds no clash.
        /// </summary>
        private readonly ConnectionSettings[] serverConnections;
        private readonly NumericUpDown nudPort = new NumericUpDown();
        private readonly NumericUpDown nudTimeout = new NumericUpDown();
        private readonly NumericUpDown nudDisconnectTimeout = new NumericUpDown();
        private readonly Button btnOK = new Button();
        private readonly Button btnCancel = new Button();

        #endregion Fields

        #region Constructors

        public MaintenanceServerSettingsDialog(MaintenanceServerSettings settings, ConnectionSettings[] serverConnections)
        {
            this.serverConnections = serverConnections ?? new ConnectionSettings[0];
            MaintenanceServerSettings = settings.DeepClone();
            InitializeComponent();
            // InitializeComponent has to run first because it sets the box ranges. A stored port
            // of 0 sits below the port box's Minimum of 1, which assigning Value would reject, so
            // Math.Max raises it to 1.
            nudPort.Value = Math.Max(nudPort.Minimum, MaintenanceServerSettings.PortNumber);
            nudTimeout.Value = MaintenanceServerSettings.Timeout;
            nudDisconnectTimeout.Value = MaintenanceServerSettings.DisconnectTimeout;
        }

        #endregion Constructors

        #region Properties

        /// <summary>
        /// The edited copy of the settings.
        /// </summary>
        public MaintenanceServerSettings MaintenanceServerSettings { get; private set; }

        #endregion Properties

        #region Methods

        private void btnOK_Click(object sender, EventArgs e)
        {
            int port = (int)nudPort.Value;
            // FindIndex gives the index of the first clashing connection, or -1 for none. Unused
            // and Maintenance connections are skipped, so they may share the maintenance port.
            int used = Array.FindIndex(serverConnections, connection => connection != null && connection.LocalPortNumber == port
                && connection.GetCommunicationMode() != ConnectionSettings.CommunicationMode.Unused
                && connection.GetCommunicationMode() != ConnectionSettings.CommunicationMode.Maintenance);
            if (used >= 0)
            {
                // The index is shown one-based: a clash at index 2 is reported as connection 3.
                MessageBox.Show(this, string.Format(XMLResourceManager.Default.GetMLString("IDS_PORT_NUMBER_USED_BY_CONNECTION", "Port {0} is used by connection {1}."), port, used + 1),
                    Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                nudPort.Focus();
                return;
            }
            // The casts fit because the boxes cap the port at 65535 and the timeouts at 255.
            MaintenanceServerSettings.PortNumber = (ushort)port;
            MaintenanceServerSettings.Timeout = (byte)nudTimeout.Value;
            MaintenanceServerSettings.DisconnectTimeout = (byte)nudDisconnectTimeout.Value;
            // DialogResult is set before Close so ShowDialog returns OK.
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Rows sit 30 pixels apart; box 0 (the port) takes 1 to 65535 and the others 0 to 255.
        /// With three rows, y = 16 + 90 + 8 = 114 and the client height is 150.
        /// </summary>
        private void InitializeComponent()
        {
            XMLResourceManager resources = XMLResourceManager.Default;
            string[] texts = { resources.GetMLString("IDS_LOCAL_HOST_PORT_NO", "Local Host Port No.:"), resources.GetMLString("IDS_RECEIVE_TIMEOUT", "Receive Timeout (s):"),
                resources.GetMLString("IDS_AUTO_DISCONNECT_TIMEOUT", "Auto Disconnect Timeout (s):") };
            NumericUpDown[] boxes = { nudPort, nudTimeout, nudDisconnectTimeout };
            for (int i = 0; i < boxes.Length; i++)
            {
                Controls.Add(new Label { Text = texts[i], Location = new Point(16, 19 + 30 * i), Size = new Size(170, 20) });
                boxes[i].Maximum = i == 0 ? 65535 : 255;
                boxes[i].Minimum = i == 0 ? 1 : 0;
                boxes[i].SetBounds(190, 16 + 30 * i, 100, 21);
            }
            int y = 16 + 30 * boxes.Length + 8;
            btnOK.Text = "OK";
            btnOK.Tag = "TXT=OK_0;";
            btnOK.SetBounds(120, y, 80, 24);
            btnOK.Click += new EventHandler(btnOK_Click);
            btnCancel.Text = "Cancel";
            btnCancel.Tag = "TXT=CANCEL_0;";
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.SetBounds(210, y, 80, 24);
            Controls.AddRange(boxes.Cast<Control>().Concat(new Control[] { btnOK, btnCancel }).ToArray());
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            ClientSize = new Size(306, y + 36);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = resources.GetMLString("IDS_MAINTENANCE_SERVER_SETTINGS", "Maintenance Communication Server");
        }

        #endregion Methods
    }
}
