/*
 * Provides four dialogs for network endpoints: one edits an entry of an address list, one takes a
 * port number, one runs a broadcast search through SearchMICROIManager and lists the units it
 * finds, and a wrapper shows that search dialog and passes the chosen addresses back by ref. Each
 * OK handler validates first and sets DialogResult.OK and closes only when the input passes.
 * Cancel buttons close through their own DialogResult. Callers read results from public fields or
 * properties after ShowDialog returns.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using WindLDR.Globals.ResourceManagement;
using WindLDR.PLCCommunication;

namespace WindLDR.DialogManager
{
    /// <summary>
    /// Asks for one entry of the IP address list: address, port, MAC address and comment.
    /// OK is refused while the address is no IPv4 address or the port no number from 0 to 65535.
    /// </summary>
    public class InputIpAddress : Form
    {
        /// <summary>
        /// These boxes are public so the caller reads IP, MAC and comment directly after the dialog
        /// closes. Only the port goes through PortNumber.
        /// </summary>
        public TextBoxX txtIPAddress;
        public TextBoxX txtMACAddress;
        public TextBoxX txtComment;
        private TextBoxX txtPortNo;
        private ButtonX btnOk;
        private ButtonX btnCancel;

        public InputIpAddress()
        {
            InitializeComponent();
        }

        /// <summary>
        /// For editing an entry: the fields start with its values.
        /// </summary>
        public InputIpAddress(string ipAddress, string portNumber, string macAddress, string comment) : this()
        {
            txtIPAddress.Text = ipAddress;
            // Going through the property replaces the default text "2101" that InitializeComponent
            // put into the port box.
            PortNumber = portNumber;
            txtMACAddress.Text = macAddress;
            txtComment.Text = comment;
        }

        /// <summary>
        /// The port number as typed.
        /// </summary>
        public string PortNumber
        {
            get { return txtPortNo.Text; }
            set { txtPortNo.Text = value; }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            XMLResourceManager resources = XMLResourceManager.Default;
            IPAddress address;
            ushort port;
            if (!IPAddress.TryParse(txtIPAddress.Text, out address) || address.AddressFamily != System.Net.Sockets.AddressFamily.InterNetwork || txtIPAddress.Text.Split('.').Length != 4)
            {
                MessageBox.Show(this, resources.GetMLString("IDS_INVALID_IP_ADDRESS", "The input IP address is not correct."), resources.GetMLString("IDS_Error", "Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtIPAddress.Focus();
                return;
            }
            // An empty port is accepted and handed back empty. Otherwise ushort.TryParse limits it
            // to 0 to 65535, so "65536" or "abc" fails. MAC address and comment are never checked.
            if (txtPortNo.Text.Length != 0 && !ushort.TryParse(txtPortNo.Text, out port))
            {
                MessageBox.Show(this, resources.GetMLString("IDS_INVALID_PORT_NUMBER", "The port number must be from 0 to 65535."), resources.GetMLString("IDS_Error", "Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtPortNo.Focus();
                return;
            }
            // btnOk has no DialogResult of its own, so a failed check above leaves the dialog
            // open.
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Labels and text boxes are paired by index. Each row sits 30 pixels below the previous
        /// one starting at 14 (rows at 14, 44, 74 and 104), and tab order follows the same index.
        /// </summary>
        private void InitializeComponent()
        {
            XMLResourceManager resources = XMLResourceManager.Default;
            string[] labels = { resources.GetMLString("IP_ADDRESS_0", "IP Address:"), resources.GetMLString("PORT_NUMBER_0", "Port Number:"), resources.GetMLString("MAC_ADDRESS_0", "MAC Address:"), resources.GetMLString("COMMENT_0", "Comment:") };
            txtIPAddress = new TextBoxX { Name = "txtIPAddress" };
            txtPortNo = new TextBoxX { Name = "txtPortNo", Text = "2101" };
            txtMACAddress = new TextBoxX { Name = "txtMACAddress" };
            txtComment = new TextBoxX { Name = "txtComment" };
            TextBoxX[] boxes = { txtIPAddress, txtPortNo, txtMACAddress, txtComment };
            SuspendLayout();
            for (int i = 0; i < boxes.Length; i++)
            {
                Controls.Add(new LabelX { Text = labels[i], Location = new Point(12, 14 + 30 * i), Size = new Size(100, 21) });
                boxes[i].Location = new Point(116, 14 + 30 * i);
                boxes[i].Size = new Size(200, 21);
                boxes[i].TabIndex = i;
                Controls.Add(boxes[i]);
            }
            btnOk = new ButtonX { Name = "btnOk", Text = resources.GetMLString("OK_0", "OK"), Location = new Point(160, 136), Size = new Size(75, 23), TabIndex = 4 };
            btnCancel = new ButtonX { Name = "btnCancel", Text = resources.GetMLString("CANCEL_0", "Cancel"), Location = new Point(241, 136), Size = new Size(75, 23), TabIndex = 5, DialogResult = DialogResult.Cancel };
            btnOk.Click += btnOk_Click;
            Controls.Add(btnOk);
            Controls.Add(btnCancel);
            AcceptButton = btnOk;
            CancelButton = btnCancel;
            ClientSize = new Size(332, 172);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Name = "InputIpAddress";
            Text = resources.GetMLString("IP_ADDRESS_SETTINGS_0", "IP Address");
            ResumeLayout(false);
        }
    }

    /// <summary>
    /// Asks for a port number (0 to 65535).
    /// </summary>
    public class InputPortNo : Form
    {
        public TextBoxX txtPortNo;
        private ButtonX btnOk;
        private ButtonX btnCancel;

        public InputPortNo(string portNumber)
        {
            XMLResourceManager resources = XMLResourceManager.Default;
            txtPortNo = new TextBoxX { Name = "txtPortNo", Text = portNumber, Location = new Point(116, 14), Size = new Size(120, 21) };
            btnOk = new ButtonX { Name = "btnOk", Text = resources.GetMLString("OK_0", "OK"), Location = new Point(80, 48), Size = new Size(75, 23) };
            btnCancel = new ButtonX { Name = "btnCancel", Text = resources.GetMLString("CANCEL_0", "Cancel"), Location = new Point(161, 48), Size = new Size(75, 23), DialogResult = DialogResult.Cancel };
            btnOk.Click += (sender, e) =>
            {
                ushort port;
                // Unlike InputIpAddress, an empty port fails here because TryParse rejects empty
                // text.
                if (!ushort.TryParse(txtPortNo.Text, out port))
                {
                    MessageBox.Show(this, resources.GetMLString("IDS_INVALID_PORT_NUMBER", "The port number must be from 0 to 65535."), resources.GetMLString("IDS_Error", "Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                DialogResult = DialogResult.OK;
                Close();
            };
            Controls.Add(new LabelX { Text = resources.GetMLString("PORT_NUMBER_0", "Port Number:"), Location = new Point(12, 14), Size = new Size(100, 21) });
            Controls.AddRange(new Control[] { txtPortNo, btnOk, btnCancel });
            AcceptButton = btnOk;
            CancelButton = btnCancel;
            ClientSize = new Size(252, 84);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Name = "InputPortNo";
            Text = resources.GetMLString("PORT_NUMBER_0", "Port Number");
        }
    }

    /// <summary>
    /// Searches the local network for controllers (SearchMICROIManager's broadcast) and lets one
    /// be chosen: IPAddress, MACAddress and PortNumber give the chosen one.
    /// </summary>
    public class IPAddressSearchDialog : Form
    {
        /// <summary>
        /// Read only in btnSearch_Click, where it decides whether the adapter is chosen before each
        /// search.
        /// </summary>
        private readonly bool setAdapter;
        private ListView lstUnits;
        private ButtonX btnSearch;
        private ButtonX btnOk;
        private ButtonX btnCancel;
        /// <summary>
        /// Its order matches the rows of lstUnits, which lets btnOk_Click map the selected row
        /// index straight back to a unit.
        /// </summary>
        private List<IPAddressSearchingCDC> units = new List<IPAddressSearchingCDC>();

        /// <summary>
        /// With setAdapter the search is bound to the wired network adapter first.
        /// </summary>
        public IPAddressSearchDialog(bool setAdapter)
        {
            this.setAdapter = setAdapter;
            InitializeComponent();
        }

        public string IPAddress { get; private set; }

        public string MACAddress { get; private set; }

        public string PortNumber { get; private set; }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                if (setAdapter)
                {
                    string cableNetwork;
                    // The adapter name found here is handed to setCurrentAdapter before
                    // SearchMICROI runs, so the search uses that adapter.
                    SearchMICROIManager.Default.GetAdapterName(out cableNetwork);
                    SearchMICROIManager.Default.setCurrentAdapter(cableNetwork);
                }
                // A null result becomes an empty list, so the row loop and the indexing in
                // btnOk_Click never see null.
                units = SearchMICROIManager.Default.SearchMICROI() ?? new List<IPAddressSearchingCDC>();
            }
            catch (Exception ex)
            {
                // The adapter list comes from the system's management service, which may be missing.
                MessageBox.Show(this, ex.Message, XMLResourceManager.Default.GetMLString("IDS_Error", "Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                units = new List<IPAddressSearchingCDC>();
            }
            finally
            {
                // The finally block restores the cursor even when the search throws.
                Cursor = Cursors.Default;
            }
            // The rows are rebuilt from scratch after every search, success or failure, which
            // keeps row index equal to index in units.
            lstUnits.Items.Clear();
            foreach (IPAddressSearchingCDC unit in units)
            {
                lstUnits.Items.Add(new ListViewItem(new[] { unit.IPAddress, unit.MACAddress, unit.TargetPortNumber.ToString(), unit.TypeNumber }));
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // With no selected row, OK still closes with DialogResult.OK, but the three properties
            // keep their earlier values, which are null if nothing was chosen before.
            if (lstUnits.SelectedIndices.Count == 1)
            {
                IPAddressSearchingCDC unit = units[lstUnits.SelectedIndices[0]];
                IPAddress = unit.IPAddress;
                MACAddress = unit.MACAddress;
                PortNumber = unit.TargetPortNumber.ToString();
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// lstUnits.DoubleClick is wired to the OK handler, so double-clicking a row chooses it and
        /// closes. No AcceptButton is set, so Enter does not close this dialog.
        /// </summary>
        private void InitializeComponent()
        {
            XMLResourceManager resources = XMLResourceManager.Default;
            lstUnits = new ListView { Name = "lstUnits", View = View.Details, FullRowSelect = true, MultiSelect = false, HideSelection = false, Location = new Point(12, 12), Size = new Size(460, 200) };
            lstUnits.Columns.Add(resources.GetMLString("IP_ADDRESS_0", "IP Address"), 120);
            lstUnits.Columns.Add(resources.GetMLString("MAC_ADDRESS_0", "MAC Address"), 130);
            lstUnits.Columns.Add(resources.GetMLString("PORT_NUMBER_0", "Port Number"), 80);
            lstUnits.Columns.Add(resources.GetMLString("TYPE_0", "Type"), 120);
            btnSearch = new ButtonX { Name = "btnSearch", Text = resources.GetMLString("SEARCH_0", "&Search"), Location = new Point(12, 222), Size = new Size(75, 23) };
            btnOk = new ButtonX { Name = "btnOk", Text = resources.GetMLString("OK_0", "OK"), Location = new Point(316, 222), Size = new Size(75, 23) };
            btnCancel = new ButtonX { Name = "btnCancel", Text = resources.GetMLString("CANCEL_0", "Cancel"), Location = new Point(397, 222), Size = new Size(75, 23), DialogResult = DialogResult.Cancel };
            btnSearch.Click += btnSearch_Click;
            btnOk.Click += btnOk_Click;
            lstUnits.DoubleClick += btnOk_Click;
            Controls.AddRange(new Control[] { lstUnits, btnSearch, btnOk, btnCancel });
            CancelButton = btnCancel;
            ClientSize = new Size(484, 257);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Name = "IPAddressSearchDialog";
            Text = resources.GetMLString("SEARCH_0", "Search");
        }
    }

    /// <summary>
    /// Searches the network for web server units and hands back the address and MAC address of
    /// the one chosen.
    /// </summary>
    public class SearchWebServerUnit
    {
        /// <summary>
        /// OK with the chosen unit's addresses; Cancel when none was chosen.
        /// </summary>
        public DialogResult ShowSWSDialog(ref string ipAddress, ref string macAddress)
        {
            // Passing true makes each search first bind to the adapter from GetAdapterName. The
            // using block disposes the dialog only after its properties are read.
            using (IPAddressSearchDialog dialog = new IPAddressSearchDialog(true))
            {
                // OK without a chosen unit leaves IPAddress null, so it is reported as Cancel. On
                // Cancel the ref arguments keep the caller's values.
                if (dialog.ShowDialog() != DialogResult.OK || string.IsNullOrEmpty(dialog.IPAddress))
                {
                    return DialogResult.Cancel;
                }
                ipAddress = dialog.IPAddress;
                macAddress = dialog.MACAddress;
                return DialogResult.OK;
            }
        }
    }
}
