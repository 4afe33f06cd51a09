/*
 * Edits the MC protocol client settings of one connection in a modal dialog. The constructor
 * stores the results of DeepClone and Clone in the two properties and fills the controls from
 * them, so every later edit goes to the properties and not to the arguments. On OK, btnOK_Click
 * checks the remote host, the two device boxes and then the grid through ReadRequests, and writes
 * the values back only when all of them pass. The caller reads ConnectionSetting and
 * PLCProtocolTable after the dialog returns OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.DataClasses.PLCs.FunctionAreaSettings;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;

namespace WindLDR.DialogManager
{
    /// <summary>
    /// Settings of a connection used as MC protocol client: the remote host (from the edited
    /// remote host list), receive timeout, TCP or UDP, the devices that start the requests and
    /// take the error status, and the requests (local device, read/write of bits/words, remote
    /// device and points). OK keeps the edited copies in ConnectionSetting and PLCProtocolTable.
    /// </summary>
    public class MCProtocolClient : Form
    {
        #region Fields

        /// <summary>
        /// Used in the dialog title and written to the table's ConnectionNo on OK.
        /// </summary>
        private readonly int connectionNo;
        private readonly ITagProvider tagManager;

        /// <summary>
        /// The controls are created here, so InitializeComponent only places and fills them.
        /// </summary>
        private ComboBox cmbRemoteHost = new ComboBox();
        private ComboBox cmbProtocol = new ComboBox();
        private NumericUpDown nudTimeout = new NumericUpDown();
        private CheckBox chkAutoPing = new CheckBox();
        private TextBox txtExecutionDevice = new TextBox();
        private TextBox txtErrorStatus = new TextBox();
        private DataGridView dgvRequests = new DataGridView();
        private ButtonX btnOK = new ButtonX();
        private ButtonX btnCancel = new ButtonX();

        #endregion Fields

        #region Constructors

        /// <summary>
        /// Shows copies of the connection's settings and its protocol table.
        /// </summary>
        /// <param name="connectionNo">connection number (1-based), the number of the table.</param>
        public MCProtocolClient(IRemoteHostList hosts, ITagProvider tagManager, int connectionNo, ConnectionSettings connectionSetting, IPLCProtocolTable table)
        {
            this.tagManager = tagManager;
            // This has to be set before InitializeComponent, which puts it in the title.
            this.connectionNo = connectionNo;
            ConnectionSetting = connectionSetting.DeepClone();
            PLCProtocolTable = (PLCProtocolTable)table.Clone();
            InitializeComponent();

            // Host list items are numbered from 1, so list index i stands for remote host id i +
            // 1.
            for (int i = 0; i < hosts.GetNumberOfRemoteHosts(); i++)
            {
                cmbRemoteHost.Items.Add((i + 1) + ": " + hosts.GetRemoteHost(i).Host + " : " + hosts.GetRemoteHost(i).Port);
            }
            // An id outside 1 to the host count leaves nothing selected, which OK then rejects.
            // Example: id 3 with five hosts selects index 2; id 0 or id 6 selects nothing.
            cmbRemoteHost.SelectedIndex = ConnectionSetting.RemoteHostId >= 1 && ConnectionSetting.RemoteHostId <= cmbRemoteHost.Items.Count ? ConnectionSetting.RemoteHostId - 1 : -1;
            // Every protocol other than MCProtocol_UDP is shown as TCP (index 0).
            cmbProtocol.SelectedIndex = PLCProtocolTable.protocol == PLCProtocolTable.Protocol.MCProtocol_UDP ? 1 : 0;
            // The value is capped at the control's Maximum of 255, because a larger value would
            // make the assignment throw.
            nudTimeout.Value = Math.Min(nudTimeout.Maximum, ConnectionSetting.Timeout);
            chkAutoPing.Checked = PLCProtocolTable.SynchronizeWithAutoPing;
            txtExecutionDevice.Text = PLCProtocolTable.RequestExecutionDevice;
            txtErrorStatus.Text = PLCProtocolTable.ErrorStatus;
            foreach (PLCProtocolTable.CommunicationRequest request in PLCProtocolTable.CommunicationRequestList)
            {
                // The cast throws InvalidCastException if a request's ProtocolSetting is not an
                // MCProtocol.
                MCProtocol setting = (MCProtocol)request.ProtocolSetting;
                // The command and symbol cells take enum names, the same strings the combo columns
                // list, so Enum.Parse in ReadRequests can read them back.
                dgvRequests.Rows.Add(request.RequestExecuted, request.ClientDeviceAddress, setting.commandSubCommand.ToString(), setting.symbol.ToString(), setting.Number.ToString(), setting.Points.ToString());
            }
        }

        #endregion Constructors

        #region Properties

        /// <summary>
        /// The connection's settings in MC protocol client mode.
        /// </summary>
        public ConnectionSettings ConnectionSetting { get; private set; }

        /// <summary>
        /// The protocol table of the connection.
        /// </summary>
        public PLCProtocolTable PLCProtocolTable { get; private set; }

        #endregion Properties

        #region Methods

        /// <summary>
        /// A device of the project typed as tag name or allocation number, as allocation number;
        /// empty when it is neither.
        /// </summary>
        private string AllocationNumber(string text)
        {
            string device = GlobalFunctions.ConvertStringIntoAllocationNumberFormat(HelperFunctions.ConvertAllocationNumber(tagManager, text.Trim()));
            // A converted result of "0" counts as no device and becomes empty, which callers test
            // with Length == 0.
            return device == "0" ? string.Empty : device;
        }

        /// <summary>
        /// Reads the requests of the grid; false with the row to mend when a row is incomplete.
        /// </summary>
        private bool ReadRequests(out int errorRow)
        {
            // The list is cleared and rebuilt from the grid, so each OK attempt starts fresh.
            PLCProtocolTable.CommunicationRequestList.Clear();
            for (errorRow = 0; errorRow < dgvRequests.Rows.Count; errorRow++)
            {
                DataGridViewRow row = dgvRequests.Rows[errorRow];
                // The grid's blank entry row is skipped rather than reported as incomplete.
                if (row.IsNewRow)
                {
                    continue;
                }
                MCProtocol setting = new MCProtocol();
                uint number;
                ushort points;
                string device = AllocationNumber(Convert.ToString(row.Cells[1].Value));
                // A row is rejected if its device is unknown, no command or symbol is chosen,
                // Number is not a uint, or Points is not a ushort or is zero. Example: Points
                // "70000" or "0" rejects the row.
                if (device.Length == 0 || row.Cells[2].Value == null || row.Cells[3].Value == null
                    || !uint.TryParse(Convert.ToString(row.Cells[4].Value), out number) || !ushort.TryParse(Convert.ToString(row.Cells[5].Value), out points) || points == 0)
                {
                    return false;
                }
                setting.commandSubCommand = (MCProtocol.CommandSubCommand)Enum.Parse(typeof(MCProtocol.CommandSubCommand), row.Cells[2].Value.ToString());
                setting.symbol = (MCProtocol.Symbol)Enum.Parse(typeof(MCProtocol.Symbol), row.Cells[3].Value.ToString());
                setting.Number = number;
                setting.Points = points;
                // Every request takes the remote host selected in the dialog, not a per-row host.
                PLCProtocolTable.CommunicationRequestList.Add(new PLCProtocolTable.CommunicationRequest
                {
                    RequestExecuted = Convert.ToBoolean(row.Cells[0].Value),
                    ClientDeviceAddress = device,
                    RemoteHostNo = (byte)(cmbRemoteHost.SelectedIndex + 1),
                    ProtocolSetting = setting
                });
            }
            return true;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            XMLResourceManager resources = XMLResourceManager.Default;
            int errorRow;
            // The checks run in order and the first failure wins. ReadRequests runs only after the
            // earlier three checks pass, and errorRow + 1 shows the row number counting from 1.
            string error = cmbRemoteHost.SelectedIndex < 0 ? resources.GetMLString("IDS_SELECT_REMOTE_HOST", "Select the remote host of the connection.")
                : AllocationNumber(txtExecutionDevice.Text).Length == 0 ? resources.GetMLString("IDS_INVALID_EXECUTION_DEVICE", "Enter the device that executes the requests.")
                : AllocationNumber(txtErrorStatus.Text).Length == 0 ? resources.GetMLString("IDS_INVALID_ERROR_STATUS_DEVICE", "Enter the device that stores the error status.")
                : !ReadRequests(out errorRow) ? string.Format(resources.GetMLString("IDS_INVALID_REQUEST_ROW", "Request {0} is not complete."), errorRow + 1)
                : null;
            if (error != null)
            {
                MessageBox.Show(this, error, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Returning here keeps the dialog open with DialogResult unset.
                return;
            }
            ConnectionSetting.RemoteHostId = (byte)(cmbRemoteHost.SelectedIndex + 1);
            // The cast cannot overflow, because the control's Maximum is 255.
            ConnectionSetting.Timeout = (byte)nudTimeout.Value;
            PLCProtocolTable.ConnectionNo = connectionNo;
            PLCProtocolTable.protocol = cmbProtocol.SelectedIndex == 1 ? PLCProtocolTable.Protocol.MCProtocol_UDP : PLCProtocolTable.Protocol.MCProtocol_TCP;
            PLCProtocolTable.SynchronizeWithAutoPing = chkAutoPing.Checked;
            // The converted allocation number is stored, not the typed text or tag name.
            PLCProtocolTable.RequestExecutionDevice = AllocationNumber(txtExecutionDevice.Text);
            PLCProtocolTable.ErrorStatus = AllocationNumber(txtErrorStatus.Text);
            DialogResult = DialogResult.OK;
            Close();
        }

        private static Label NewLabel(string text, int y)
        {
            // The 3-pixel offset lines the label up with the control placed at the same y.
            return new Label { Text = text, Location = new Point(16, y + 3), Size = new Size(170, 20) };
        }

        /// <summary>
        /// This runs before the constructor adds the remote host items and request rows, so it only
        /// sets up columns and fixed items.
        /// </summary>
        private void InitializeComponent()
        {
            XMLResourceManager resources = XMLResourceManager.Default;
            cmbRemoteHost.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbRemoteHost.SetBounds(190, 16, 260, 21);
            cmbProtocol.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbProtocol.Items.AddRange(new object[] { "TCP", "UDP" });
            cmbProtocol.SetBounds(190, 46, 100, 21);
            nudTimeout.Maximum = 255;
            nudTimeout.SetBounds(190, 76, 100, 21);
            chkAutoPing.Text = resources.GetMLString("IDS_SYNCHRONIZE_WITH_AUTO_PING", "Synchronize with Auto Ping");
            chkAutoPing.SetBounds(16, 104, 300, 21);
            txtExecutionDevice.SetBounds(190, 132, 120, 21);
            txtErrorStatus.SetBounds(190, 162, 120, 21);

            dgvRequests.SetBounds(16, 196, 600, 180);
            dgvRequests.AllowUserToResizeRows = false;
            dgvRequests.RowHeadersWidth = 30;
            dgvRequests.Columns.Add(new DataGridViewCheckBoxColumn { HeaderText = resources.GetMLString("IDS_EXECUTE", "Execute"), Width = 60 });
            dgvRequests.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = resources.GetMLString("IDS_CLIENT_DEVICE", "Local Device"), Width = 110 });
            DataGridViewComboBoxColumn colCommand = new DataGridViewComboBoxColumn { HeaderText = resources.GetMLString("IDS_COMMAND", "Command"), Width = 110 };
            colCommand.Items.AddRange(Enum.GetNames(typeof(MCProtocol.CommandSubCommand)));
            dgvRequests.Columns.Add(colCommand);
            DataGridViewComboBoxColumn colSymbol = new DataGridViewComboBoxColumn { HeaderText = resources.GetMLString("IDS_REMOTE_DEVICE", "Remote Device"), Width = 100 };
            colSymbol.Items.AddRange(Enum.GetNames(typeof(MCProtocol.Symbol)));
            dgvRequests.Columns.Add(colSymbol);
            dgvRequests.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = resources.GetMLString("IDS_NUMBER", "Number"), Width = 80 });
            dgvRequests.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = resources.GetMLString("IDS_POINTS", "Points"), Width = 70 });

            btnOK.Text = "OK";
            btnOK.Tag = "TXT=OK_0;";
            btnOK.SetBounds(446, 388, 80, 24);
            btnOK.Click += new EventHandler(btnOK_Click);
            btnCancel.Text = "Cancel";
            btnCancel.Tag = "TXT=CANCEL_0;";
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.SetBounds(536, 388, 80, 24);

            Controls.AddRange(new Control[] {
                NewLabel(resources.GetMLString("IDS_REMOTE_HOST_NO", "Remote Host No.:"), 16), cmbRemoteHost,
                NewLabel(resources.GetMLString("IDS_PROTOCOL", "Protocol:"), 46), cmbProtocol,
                NewLabel(resources.GetMLString("IDS_RECEIVE_TIMEOUT", "Receive Timeout (s):"), 76), nudTimeout, chkAutoPing,
                NewLabel(resources.GetMLString("IDS_REQUEST_EXECUTION_DEVICE", "Request Execution Device:"), 132), txtExecutionDevice,
                NewLabel(resources.GetMLString("IDS_ERROR_STATUS", "Error Status:"), 162), txtErrorStatus,
                dgvRequests, btnOK, btnCancel });
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            ClientSize = new Size(632, 424);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = string.Format(resources.GetMLString("IDS_MC_PROTOCOL_CLIENT", "MC Protocol Client (Connection {0})"), connectionNo);
        }

        #endregion Methods
    }
}
