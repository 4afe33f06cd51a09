/*
 * Copies one slot's device entries into an editable grid when the form is built. On OK, every MAC
 * is checked first, then the slot's stored list is emptied and rebuilt from the grid rows in
 * order. Nothing is written to the ladder until every row passes, so Cancel or a failed check
 * leaves the project unchanged.
 */
using System;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.DataClasses.PLCs.FunctionAreaSettings;
using WindLDR.Globals.ResourceManagement;

namespace WindLDR.DialogManager
{
    /// <summary>
    /// The remote Bluetooth devices of one Bluetooth cartridge slot: MAC address, whether the
    /// device talks the maintenance or the user protocol, and a comment. OK replaces the slot's
    /// list in the project's remote Bluetooth device table.
    /// </summary>
    public class RemoteBluetoothDeviceList : Form
    {
        /// <summary>
        /// Zero-based; the title shows slotIndex + 1, so slot 0 appears as "Slot 1".
        /// </summary>
        private readonly int slotIndex;
        private readonly ILadder ladder;
        private DataGridViewX dgvDevices;
        private ButtonX btnOK;
        private ButtonX btnCancel;

        public RemoteBluetoothDeviceList(int slotIndex, ILadder ladder)
        {
            this.slotIndex = slotIndex;
            this.ladder = ladder;
            // Must run before the rows are added, because it creates the grid whose three columns
            // take the MAC, maintenance flag and comment values by position.
            InitializeComponent();
            foreach (IRemoteBluetoothDeviceInfo info in ladder.RemoteBluetoothDeviceList.GetRemoteBluetoothDeviceList(slotIndex))
            {
                dgvDevices.Rows.Add(info.MACAddress, info.MaintenanceOrUserProtocol, info.Comment);
            }
        }

        /// <summary>
        /// The MAC column's limit of 17 matches six two-digit bytes plus five colons. Cancel closes
        /// through its DialogResult, but OK has none and closes only from its handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.dgvDevices = new DataGridViewX();
            this.btnOK = new ButtonX();
            this.btnCancel = new ButtonX();
            this.SuspendLayout();
            this.dgvDevices.Location = new Point(8, 8);
            this.dgvDevices.Size = new Size(520, 260);
            this.dgvDevices.Name = "dgvDevices";
            this.dgvDevices.AllowUserToResizeRows = false;
            this.dgvDevices.Columns.Add(new DataGridViewTextBoxColumn { Name = "colMACAddress", HeaderText = "MAC Address", Width = 160, MaxInputLength = 17 });
            this.dgvDevices.Columns.Add(new DataGridViewCheckBoxColumn { Name = "colMaintenance", HeaderText = "Maintenance Protocol", Width = 130 });
            this.dgvDevices.Columns.Add(new DataGridViewTextBoxColumn { Name = "colComment", HeaderText = "Comment", Width = 200 });
            this.btnOK.Location = new Point(362, 278);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(80, 24);
            this.btnOK.Tag = "TXT=OK_0;";
            this.btnOK.Text = "OK";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(448, 278);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(80, 24);
            this.btnCancel.Tag = "TXT=CANCEL_0;";
            this.btnCancel.Text = "Cancel";
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(536, 310);
            this.Controls.Add(this.dgvDevices);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = string.Format(XMLResourceManager.Default.GetMLString("REMOTE_BLUETOOTH_DEVICE_LIST_0", "Remote Bluetooth Device List (Slot {0})"), slotIndex + 1);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Every row needs a MAC address of six hexadecimal bytes separated by colons; the rows
        /// then replace the slot's devices.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Commits a cell still being edited so that its text is checked and saved.
            dgvDevices.EndEdit();
            foreach (DataGridViewRow row in dgvDevices.Rows)
            {
                // The grid's new-row placeholder holds no data.
                if (row.IsNewRow)
                {
                    continue;
                }
                // A null cell becomes an empty string, which fails the pattern, so a blank MAC is
                // rejected.
                string mac = Convert.ToString(row.Cells["colMACAddress"].Value);
                // For example "00:1a:2B:3c:4D:5e" passes, while "001A2B3C4D5E" fails.
                if (!Regex.IsMatch(mac, "^[0-9A-Fa-f]{2}(:[0-9A-Fa-f]{2}){5}$"))
                {
                    MessageBox.Show(XMLResourceManager.Default.GetMLString("IDS_INVALID_MAC_ADDRESS", "Invalid MAC address."), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    // Returning here keeps the dialog open with the offending cell focused.
                    dgvDevices.CurrentCell = row.Cells["colMACAddress"];
                    return;
                }
            }
            var devices = ladder.RemoteBluetoothDeviceList.GetRemoteBluetoothDeviceList(slotIndex);
            // Count is read again on each pass, so the loop ends only as each Clear call shrinks
            // the collection devices refers to.
            while (devices.Count > 0)
            {
                ladder.RemoteBluetoothDeviceList.ClearRemoteBluetoothDeviceInfo(slotIndex, devices.Count - 1);
            }
            foreach (DataGridViewRow row in dgvDevices.Rows)
            {
                if (!row.IsNewRow)
                {
                    // The MAC is stored upper-cased, and a never-ticked maintenance cell counts as
                    // false.
                    ladder.RemoteBluetoothDeviceList.AddRemoteBluetoothDeviceInfo(slotIndex, new RemoteBluetoothDeviceInfo
                    {
                        MACAddress = Convert.ToString(row.Cells["colMACAddress"].Value).ToUpperInvariant(),
                        MaintenanceOrUserProtocol = Convert.ToBoolean(row.Cells["colMaintenance"].Value ?? false),
                        Comment = Convert.ToString(row.Cells["colComment"].Value),
                    });
                }
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
