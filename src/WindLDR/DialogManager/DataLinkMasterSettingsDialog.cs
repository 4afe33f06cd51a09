/*
 * Edits the data link master settings of one port: the baud rate, the transmit and receive word
 * counts of 31 slaves and, on ports 3 to 7, a status data register. The constructor copies the
 * inputs into the public fields and fills the controls from them. The OK handler checks every
 * input before it changes any field. The caller reads byteCommFormat, arrSlaves and statusDR after
 * the dialog closes with OK, so a failed check leaves all three as they were.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.Editors;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals.Constants;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;

namespace WindLDR.DialogManager
{
    /// <summary>
    /// Data link master settings of a port: the baud rate (bits 0-2 of the format byte, the other
    /// bits kept), the transmit and receive word counts of slaves 1 to 31 (low and high nibble of
    /// each slave's byte) and, on ports 3 to 7, the status data register.
    /// </summary>
    public class DataLinkMasterSettingsDialog : Form
    {
        /// <summary>Format byte, slave bytes (31) and status data register number after OK.</summary>
        public byte byteCommFormat;
        /// <summary>
        /// Index i holds slave i+1; the low nibble is its transmit word count and the high nibble
        /// its receive word count.
        /// </summary>
        public byte[] arrSlaves = new byte[31];
        /// <summary>
        /// The allocation number only; it is shown as "D" plus at least four digits.
        /// </summary>
        public uint statusDR;

        private readonly ITagProvider tagManager;
        private ComboBoxEx cmbBaudRate;
        private DataGridViewX dgvSlaves;
        private Label lblStatusDR;
        private TextBoxX txtStatusDR;
        private ButtonX btnOK;
        private ButtonX btnCancel;

        /// <summary>
        /// Passes port 0, so the status data register stays hidden and statusDR stays 0 unless the
        /// caller sets it.
        /// </summary>
        public DataLinkMasterSettingsDialog(ref byte commFormat, byte[] slaves, ITagProvider tagManager)
            : this(ref commFormat, slaves, XMLResourceManager.Default.GetMLString("IDS_DATA_LINK_MASTER_SETTINGS", "Data Link Master Settings"), 0, 0, tagManager)
        {
        }

        public DataLinkMasterSettingsDialog(ref byte commFormat, byte[] slaves, string title, uint status, int portNo, ITagProvider tagManager)
        {
            this.tagManager = tagManager;
            byteCommFormat = commFormat;
            statusDR = status;
            // Copies at most 31 bytes, so a shorter input leaves the remaining slaves at 0 and a
            // longer one has its extra bytes ignored; the caller's array itself is never written.
            Array.Copy(slaves, arrSlaves, Math.Min(slaves.Length, arrSlaves.Length));
            InitializeComponent();
            Text = title;
            // Only the low three bits pick the item, so the index is always 0 to 7; for example,
            // format 0x2B gives 3, the fourth item, BaudRate_9600.
            cmbBaudRate.SelectedIndex = byteCommFormat & 0x07;
            for (int i = 0; i < arrSlaves.Length; i++)
                dgvSlaves.Rows.Add((i + 1).ToString(), (arrSlaves[i] & 0x0F).ToString(), (arrSlaves[i] >> 4).ToString());
            // For example, 12 shows as "D0012", and five-digit numbers show in full.
            txtStatusDR.Text = "D" + statusDR.ToString("0000");
            // Must come after InitializeComponent, because the label and text box are created
            // there.
            StatusOfStausDR(portNo);
        }

        /// <summary>Shows the status data register on ports 3 to 7 only.</summary>
        public void StatusOfStausDR(int portNo)
        {
            lblStatusDR.Visible = txtStatusDR.Visible = portNo >= 3 && portNo <= 7;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Built in a new array so that arrSlaves stays unchanged if any row fails the check.
            byte[] slaves = new byte[arrSlaves.Length];
            for (int i = 0; i < slaves.Length; i++)
            {
                int tx, rx;
                // An empty cell gives an empty string, which fails to parse, so empty, non-numeric
                // and out-of-range cells are all rejected here.
                if (!int.TryParse(Convert.ToString(dgvSlaves[1, i].Value), out tx) || !int.TryParse(Convert.ToString(dgvSlaves[2, i].Value), out rx) ||
                    tx < 0 || tx > 15 || rx < 0 || rx > 15)
                {
                    // Focus goes to the transmit cell of the failing row even when only the
                    // receive value is bad.
                    dgvSlaves.CurrentCell = dgvSlaves[1, i];
                    MessageBox.Show(XMLResourceManager.Default.GetMLString("IDS_CONSTANT_RANGE_FORMAT", "Enter a value from {0} to {1}.").Replace("{0}", "0").Replace("{1}", "15"),
                        Text, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    // btnOK carries DialogResult.OK, so without this reset the form would close
                    // despite the error.
                    DialogResult = DialogResult.None;
                    return;
                }
                // Transmit 2 and receive 5 give 2 | (5 << 4) = 0x52.
                slaves[i] = (byte)(tx | (rx << 4));
            }
            // Visible only on ports 3 to 7; on other ports statusDR keeps its constructor value.
            if (txtStatusDR.Visible)
            {
                string operand = HelperFunctions.ConvertAllocationNumber(tagManager, txtStatusDR.Text).ToUpperInvariant();
                if (!GlobalFunctions.IsValidAllocationNumber(operand) || GlobalFunctions.GetOperandType(operand) != WindLDR.Globals.Enums.EnumOperandTypes.DataRegister)
                {
                    MessageBox.Show(XMLResourceManager.Default.GetMLString("IDS_INVALID_ALLOCATION_NUMBER_BY_PLC",
                        "Device address '%s' is not valid for the selected PLC.").Replace("%s", txtStatusDR.Text), Text, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    DialogResult = DialogResult.None;
                    return;
                }
                // Stored only after the text has passed as a data register operand.
                statusDR = (uint)new WindLDR.DataClasses.Online.MonitorOperand(operand).AllocationNumber;
            }
            arrSlaves = slaves;
            // Keeps bits 3 to 7: 0x2B with index 6 becomes 0x28 | 6 = 0x2E.
            byteCommFormat = (byte)((byteCommFormat & ~0x07) | cmbBaudRate.SelectedIndex);
        }

        private void InitializeComponent()
        {
            XMLResourceManager res = XMLResourceManager.Default;
            cmbBaudRate = new ComboBoxEx { DropDownStyle = ComboBoxStyle.DropDownList, Width = 100 };
            cmbBaudRate.Items.AddRange(new object[] { BaudRates.BaudRate_1200, BaudRates.BaudRate_2400, BaudRates.BaudRate_4800, BaudRates.BaudRate_9600,
                BaudRates.BaudRate_19200, BaudRates.BaudRate_38400, BaudRates.BaudRate_57600, BaudRates.BaudRate_115200 });
            dgvSlaves = new DataGridViewX { Dock = DockStyle.Fill, AllowUserToAddRows = false, AllowUserToDeleteRows = false, RowHeadersVisible = false };
            dgvSlaves.Columns.Add("colSlave", res.GetMLString("IDS_SLAVE_NO", "Slave No."));
            dgvSlaves.Columns.Add("colTXD", res.GetMLString("IDS_TRANSMIT_DATA", "Transmit Data (words)"));
            dgvSlaves.Columns.Add("colRXD", res.GetMLString("IDS_RECEIVE_DATA", "Receive Data (words)"));
            dgvSlaves.Columns[0].ReadOnly = true;
            dgvSlaves.Columns[1].Width = dgvSlaves.Columns[2].Width = 150;
            lblStatusDR = new Label { Text = res.GetMLString("IDS_STATUS_DR", "Status DR"), AutoSize = true };
            txtStatusDR = new TextBoxX { Width = 100 };
            btnOK = new ButtonX { Text = res.GetMLString("IDS_OK", "OK"), DialogResult = DialogResult.OK };
            btnCancel = new ButtonX { Text = res.GetMLString("IDS_CANCEL", "Cancel"), DialogResult = DialogResult.Cancel };
            btnOK.Click += btnOK_Click;
            FlowLayoutPanel top = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true };
            top.Controls.AddRange(new Control[] { new Label { Text = res.GetMLString("IDS_BAUD_RATE", "Baud Rate (bps)"), AutoSize = true }, cmbBaudRate, lblStatusDR, txtStatusDR });
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true, FlowDirection = FlowDirection.RightToLeft };
            buttons.Controls.AddRange(new Control[] { btnCancel, btnOK });
            ClientSize = new Size(420, 480);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            Controls.Add(dgvSlaves);
            Controls.Add(top);
            Controls.Add(buttons);
        }
    }
}
