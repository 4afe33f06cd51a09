/*
 * Lets the user edit the ladder's FTP server list in a grid, one row per server, and write it
 * back. The constructor fills the grid from ladder.FTPServerList. Add appends a row with the
 * lowest free number and the list defaults, and Delete removes the current row. OK parses every
 * row into a new FTPServerInfo, resolving the register cells through the tag provider. Only when
 * all rows pass does it clear the ladder's list and add them in grid order, so Cancel or a failed
 * check leaves the ladder as it was.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.DataClasses.PLCs.FunctionAreaSettings;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindLDR.TagManager;

namespace WindLDR.DialogManager
{
    /// <summary>
    /// Edits the project's FTP server list (the servers the controller's FTP client connects to):
    /// one row a server with its number, name, host (IP address or host name), port, user,
    /// password, SSL, passive mode, timeouts and its two data registers. OK writes the list into
    /// the ladder; SelectedServerNo is then the number of the row that was selected.
    /// </summary>
    public class FTPServerManager : Form
    {
        /// <summary>
        /// Resolves tag names typed in the two register columns to device addresses; only
        /// TryGetDataRegister uses it.
        /// </summary>
        private ITagProvider tagManager;
        /// <summary>
        /// Source of the list when the dialog opens and its destination on OK.
        /// </summary>
        private ILadder ladder;
        private DataGridView dgvServers = new DataGridView();
        private Button btnAdd = new Button();
        private Button btnDelete = new Button();
        private Button btnOK = new Button();
        private Button btnCancel = new Button();

        /// <summary>
        /// The number of the server selected when OK was pressed; 0 (the SD memory card) when the
        /// list is empty.
        /// </summary>
        public byte SelectedServerNo { get; private set; }

        public FTPServerManager(ITagProvider tagManager, ILadder ladder)
        {
            this.tagManager = tagManager;
            this.ladder = ladder;
            InitializeComponent();
            foreach (IFTPServerInfo info in ladder.FTPServerList.GetFTPServerList())
            {
                // The host cell shows the host name when one is set, else the IP address, and OK
                // splits it back the same way. Registers are shown as D plus at least four digits,
                // so 100 becomes D0100 and 12345 stays D12345.
                dgvServers.Rows.Add(info.NumberOfFTPServer, info.ServerName, string.IsNullOrEmpty(info.HostName) ? info.IPAdress.ToString() : info.HostName,
                    info.PortNumber, info.UserName, info.Password, info.SSL, info.TransferMode, info.ConnectionTimeout, info.TransferTimeout,
                    "D" + info.SpecifyFTPServerDeviceAddress.ToString("0000"), "D" + info.CopySettingToDataRegisterDeviceAddress.ToString("0000"));
            }
        }

        /// <summary>
        /// Builds the twelve columns from two parallel arrays, so names[i] and texts[i] must stay
        /// paired. Columns 6 and 7 (SSL, passive) are check boxes, and 0, 3, 6 and 7 are narrow.
        /// The other methods read cells by these names. No. is read-only because btnAdd_Click
        /// assigns the numbers.
        /// </summary>
        private void InitializeComponent()
        {
            string[] names = { "colNo", "colServerName", "colHost", "colPort", "colUserName", "colPassword", "colSSL", "colPassive", "colConnectionTimeout", "colTransferTimeout", "colServerRegister", "colCopyRegister" };
            string[] texts = { XMLResourceManager.Default.GetMLString("FTP_SERVER_NO_0", "No."), XMLResourceManager.Default.GetMLString("FTP_SERVER_NAME_0", "Server Name"),
                XMLResourceManager.Default.GetMLString("FTP_SERVER_HOST_0", "IP Address / Host Name"), XMLResourceManager.Default.GetMLString("FTP_SERVER_PORT_0", "Port"),
                XMLResourceManager.Default.GetMLString("FTP_SERVER_USER_NAME_0", "User Name"), XMLResourceManager.Default.GetMLString("FTP_SERVER_PASSWORD_0", "Password"),
                XMLResourceManager.Default.GetMLString("FTP_SERVER_SSL_0", "SSL"), XMLResourceManager.Default.GetMLString("FTP_SERVER_PASSIVE_0", "Passive"),
                XMLResourceManager.Default.GetMLString("FTP_SERVER_CONNECTION_TIMEOUT_0", "Connection Timeout (s)"), XMLResourceManager.Default.GetMLString("FTP_SERVER_TRANSFER_TIMEOUT_0", "Transfer Timeout (s)"),
                XMLResourceManager.Default.GetMLString("FTP_SERVER_SPECIFY_REGISTER_0", "Server Register"), XMLResourceManager.Default.GetMLString("FTP_SERVER_COPY_REGISTER_0", "Settings Copy Register") };
            for (int i = 0; i < names.Length; i++)
            {
                DataGridViewColumn column = (i == 6 || i == 7) ? (DataGridViewColumn)new DataGridViewCheckBoxColumn() : new DataGridViewTextBoxColumn();
                column.Name = names[i];
                column.HeaderText = texts[i];
                column.SortMode = DataGridViewColumnSortMode.NotSortable;
                column.Width = i == 0 || i == 3 || i == 6 || i == 7 ? 50 : 90;
                dgvServers.Columns.Add(column);
            }
            dgvServers.Columns["colNo"].ReadOnly = true;
            dgvServers.AllowUserToAddRows = dgvServers.AllowUserToDeleteRows = false;
            dgvServers.MultiSelect = false;
            dgvServers.RowHeadersVisible = false;
            dgvServers.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvServers.SetBounds(8, 8, 1040, 300);
            dgvServers.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;

            btnAdd.Text = XMLResourceManager.Default.GetMLString("IDS_ADD", "Add");
            btnDelete.Text = XMLResourceManager.Default.GetMLString("IDS_DELETE", "Delete");
            btnOK.Text = XMLResourceManager.Default.GetMLString("IDS_OK", "OK");
            btnCancel.Text = XMLResourceManager.Default.GetMLString("IDS_CANCEL", "Cancel");
            btnAdd.SetBounds(8, 316, 80, 24);
            btnDelete.SetBounds(96, 316, 80, 24);
            btnOK.SetBounds(880, 316, 80, 24);
            btnCancel.SetBounds(968, 316, 80, 24);
            btnAdd.Anchor = btnDelete.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            btnOK.Anchor = btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnCancel.DialogResult = DialogResult.Cancel;
            btnAdd.Click += new EventHandler(btnAdd_Click);
            btnDelete.Click += new EventHandler(btnDelete_Click);
            btnOK.Click += new EventHandler(btnOK_Click);

            this.Text = XMLResourceManager.Default.GetMLString("FTP_SERVER_MANAGER_0", "FTP Server Manager");
            this.ClientSize = new System.Drawing.Size(1056, 348);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.FormBorderStyle = FormBorderStyle.Sizable;
            this.MinimizeBox = this.MaximizeBox = this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.AcceptButton = btnOK;
            this.CancelButton = btnCancel;
            this.Controls.AddRange(new Control[] { dgvServers, btnAdd, btnDelete, btnOK, btnCancel });
        }

        /// <summary>
        /// A new server takes the lowest number not in use (1 to 255; 0 is the SD memory card) and
        /// the defaults of the server list: port 21, no SSL, active mode.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            // Collects the numbers in use; an empty cell would count as 0, which the search below
            // never picks.
            List<int> used = new List<int>();
            foreach (DataGridViewRow row in dgvServers.Rows)
            {
                used.Add(Convert.ToInt32(row.Cells["colNo"].Value));
            }
            // The search starts at 1 because 0 means the SD memory card; with rows 1, 2 and 4 the
            // new row gets 3.
            int number = 1;
            while (used.Contains(number))
            {
                number++;
            }
            // The search reaches 256 only when all of 1 to 255 are taken; then no row is added and
            // no message is shown.
            if (number > byte.MaxValue)
            {
                return;
            }
            // A fresh FTPServerInfo only supplies the default port, SSL, mode and timeouts for the
            // new row; the object itself is not kept.
            FTPServerInfo info = new FTPServerInfo();
            int index = dgvServers.Rows.Add(number, string.Empty, string.Empty, info.PortNumber, string.Empty, string.Empty, info.SSL, info.TransferMode,
                info.ConnectionTimeout, info.TransferTimeout, "D0000", "D0000");
            // Puts the cursor on the name cell and starts editing with its text selected, since OK
            // rejects a row without a name.
            dgvServers.CurrentCell = dgvServers.Rows[index].Cells["colServerName"];
            dgvServers.Focus();
            dgvServers.BeginEdit(true);
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (dgvServers.CurrentRow != null)
            {
                // Removing a row frees its number for the next Add; the ladder is not touched
                // until OK.
                dgvServers.Rows.Remove(dgvServers.CurrentRow);
            }
        }

        /// <summary>
        /// Checks every row (a name and a host, port 1-65535, timeouts 0-65535, data registers of
        /// the controller), then replaces the ladder's server list with the rows in their order.
        /// The first faulty cell is selected and the dialog stays open.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Commits a cell still being edited, so the value just typed is the one that gets
            // checked.
            dgvServers.EndEdit();
            List<IFTPServerInfo> servers = new List<IFTPServerInfo>();
            foreach (DataGridViewRow row in dgvServers.Rows)
            {
                FTPServerInfo info = new FTPServerInfo();
                info.NumberOfFTPServer = Convert.ToByte(row.Cells["colNo"].Value);
                info.ServerName = Convert.ToString(row.Cells["colServerName"].Value).Trim();
                // Convert.ToString turns an empty (null) cell into an empty string, so Trim and
                // the length checks below never see null.
                string host = Convert.ToString(row.Cells["colHost"].Value).Trim();
                IPAddress address;
                // Only text that parses as an IPv4 address is stored as IPAdress; anything else,
                // an IPv6 address included, is kept as a host name.
                if (IPAddress.TryParse(host, out address) && address.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
                {
                    info.IPAdress = address;
                }
                else
                {
                    info.HostName = host;
                }
                info.UserName = Convert.ToString(row.Cells["colUserName"].Value);
                info.Password = Convert.ToString(row.Cells["colPassword"].Value);
                info.SSL = Convert.ToBoolean(row.Cells["colSSL"].Value);
                info.TransferMode = Convert.ToBoolean(row.Cells["colPassive"].Value);
                ushort port, connectionTimeout, transferTimeout;
                uint serverRegister, copyRegister;
                string error = null;
                string column = null;
                // Checks run in column order and the first failure wins, so one message is shown
                // for one cell even when the row has several faults.
                if (info.ServerName.Length == 0)
                {
                    error = XMLResourceManager.Default.GetMLString("FTP_SERVER_ERROR_NAME_0", "Enter the server name.");
                    column = "colServerName";
                }
                else if (host.Length == 0)
                {
                    error = XMLResourceManager.Default.GetMLString("FTP_SERVER_ERROR_HOST_0", "Enter the IP address or host name of the server.");
                    column = "colHost";
                }
                else if (!ushort.TryParse(Convert.ToString(row.Cells["colPort"].Value), out port) || port == 0)
                {
                    error = XMLResourceManager.Default.GetMLString("FTP_SERVER_ERROR_PORT_0", "The port number must be from 1 to 65535.");
                    column = "colPort";
                }
                else if (!ushort.TryParse(Convert.ToString(row.Cells["colConnectionTimeout"].Value), out connectionTimeout))
                {
                    error = XMLResourceManager.Default.GetMLString("FTP_SERVER_ERROR_TIMEOUT_0", "The timeout must be from 0 to 65535.");
                    column = "colConnectionTimeout";
                }
                else if (!ushort.TryParse(Convert.ToString(row.Cells["colTransferTimeout"].Value), out transferTimeout))
                {
                    error = XMLResourceManager.Default.GetMLString("FTP_SERVER_ERROR_TIMEOUT_0", "The timeout must be from 0 to 65535.");
                    column = "colTransferTimeout";
                }
                else if (!TryGetDataRegister(Convert.ToString(row.Cells["colServerRegister"].Value), out serverRegister))
                {
                    error = XMLResourceManager.Default.GetMLString("FTP_SERVER_ERROR_REGISTER_0", "Enter a data register (D) of the PLC.");
                    column = "colServerRegister";
                }
                else if (!TryGetDataRegister(Convert.ToString(row.Cells["colCopyRegister"].Value), out copyRegister))
                {
                    error = XMLResourceManager.Default.GetMLString("FTP_SERVER_ERROR_REGISTER_0", "Enter a data register (D) of the PLC.");
                    column = "colCopyRegister";
                }
                else
                {
                    // The parsed numbers are copied only here, once every check of the row has
                    // passed.
                    info.PortNumber = port;
                    info.ConnectionTimeout = connectionTimeout;
                    info.TransferTimeout = transferTimeout;
                    info.SpecifyFTPServerDeviceAddress = serverRegister;
                    info.CopySettingToDataRegisterDeviceAddress = copyRegister;
                }
                // On a fault the message is shown, the cursor moves to the faulty cell and
                // DialogResult None keeps the form open. The rows collected so far are dropped,
                // and the ladder keeps its old list.
                if (error != null)
                {
                    MessageBox.Show(this, error, XMLResourceManager.Default.GetMLString("IDS_WINDLDR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    dgvServers.CurrentCell = row.Cells[column];
                    this.DialogResult = DialogResult.None;
                    return;
                }
                servers.Add(info);
            }

            // The ladder's list is replaced, not merged: rows deleted in the grid disappear and
            // the order becomes the grid order.
            ladder.FTPServerList.ClearAllFTPServerInfo();
            foreach (IFTPServerInfo info in servers)
            {
                ladder.FTPServerList.AddFTPServerInfo(info);
            }
            // Read after the list is written. With no rows left it is 0.
            SelectedServerNo = dgvServers.CurrentRow == null ? (byte)0 : Convert.ToByte(dgvServers.CurrentRow.Cells["colNo"].Value);
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Accepts a data register ("D100", "D0100") or a tag name standing for one, valid for the
        /// current PLC, and gives its number.
        /// </summary>
        private bool TryGetDataRegister(string text, out uint number)
        {
            number = 0;
            text = text.Trim();
            // Text that is already a device address is used as it is. Otherwise it is looked up as
            // a tag name in the symbol table, and a tag that resolves to nothing fails below.
            string operand = GlobalFunctions.IsValidAllocationNumber(text) ? text : tagManager.GetSymbolTable(-1).GetAllocationNumber(text);
            if (string.IsNullOrEmpty(operand))
            {
                return false;
            }
            operand = operand.ToUpperInvariant();
            // Uppercasing first lets d100 match. The pattern admits only D followed by digits, so
            // every other device type fails here.
            Match match = Regex.Match(operand, @"^D(\d+)$");
            // The validator takes its operand by ref, so it gets a copy and match keeps the text
            // it was made from.
            string checkedOperand = operand;
            // The tests short-circuit in order, and number is set only by the last parse, so D0100
            // gives 100. It stays 0 when an earlier test fails.
            return match.Success
                && TagValidator.Instance.ValidateAllocationNumberByPLCRange(GlobalFunctions.CurrentPLC, ref checkedOperand) == ValidateMessage.VALID
                && uint.TryParse(match.Groups[1].Value, out number);
        }
    }
}
