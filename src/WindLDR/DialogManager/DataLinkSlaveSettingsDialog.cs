/*
 * Edits the data link slave settings of one port: the baud rate, the station number and, on ports
 * 3 to 7, a status data register. The constructor clamps and copies the inputs into the public
 * fields and fills the controls from them. The OK handler writes the fields back only after the
 * status register passes its check. The caller reads the fields after the dialog closes with OK.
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
    /// Data link slave settings of a port: the baud rate (bits 0-2 of the format byte, the other
    /// bits kept), the slave's station number (1 to 31) and, on ports 3 to 7, the status data
    /// register.
    /// </summary>
    public class DataLinkSlaveSettingsDialog : Form
    {
        /// <summary>Format byte, station number and status data register number after OK.</summary>
        public byte byteCommFormat;
        /// <summary>
        /// Always 1 to 31, both after construction and after OK.
        /// </summary>
        public int stationNo;
        public uint statusDR;

        private readonly ITagProvider tagManager;
        private ComboBoxEx cmbBaudRate;
        private IntegerInput nudStationNo;
        private Label lblStatusDR;
        private TextBoxX txtStatusDR;
        private ButtonX btnOK;
        private ButtonX btnCancel;

        public DataLinkSlaveSettingsDialog(byte commFormat, byte commDevice, ITagProvider tagManager)
            : this(commFormat, commDevice, XMLResourceManager.Default.GetMLString("IDS_DATALINK_SLAVE_SETTINGS", "Data Link Slave Settings"), 0, 0, tagManager)
        {
        }

        public DataLinkSlaveSettingsDialog(byte commFormat, byte commDevice, string title, uint status, int portNo, ITagProvider tagManager)
        {
            this.tagManager = tagManager;
            byteCommFormat = commFormat;
            // Clamps the incoming byte, so 0 becomes 1 and 40 becomes 31.
            stationNo = Math.Max(1, Math.Min(31, (int)commDevice));
            statusDR = status;
            InitializeComponent();
            Text = title;
            // Only the low three bits select the baud rate item, so the index is always 0 to 7.
            cmbBaudRate.SelectedIndex = byteCommFormat & 0x07;
            nudStationNo.Value = stationNo;
            txtStatusDR.Text = "D" + statusDR.ToString("0000");
            // Must follow InitializeComponent, which creates the controls it hides or shows.
            StatusOfStausDR(portNo);
        }

        /// <summary>Shows the status data register on ports 3 to 7 only.</summary>
        public void StatusOfStausDR(int portNo)
        {
            lblStatusDR.Visible = txtStatusDR.Visible = portNo >= 3 && portNo <= 7;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The check runs first, so a rejected register leaves stationNo and byteCommFormat
            // unchanged as well.
            if (txtStatusDR.Visible)
            {
                string operand = HelperFunctions.ConvertAllocationNumber(tagManager, txtStatusDR.Text).ToUpperInvariant();
                if (!GlobalFunctions.IsValidAllocationNumber(operand) || GlobalFunctions.GetOperandType(operand) != WindLDR.Globals.Enums.EnumOperandTypes.DataRegister)
                {
                    MessageBox.Show(XMLResourceManager.Default.GetMLString("IDS_INVALID_ALLOCATION_NUMBER_BY_PLC",
                        "Device address '%s' is not valid for the selected PLC.").Replace("%s", txtStatusDR.Text), Text, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    // Keeps the form open, because btnOK would otherwise close it with OK.
                    DialogResult = DialogResult.None;
                    return;
                }
                statusDR = (uint)new WindLDR.DataClasses.Online.MonitorOperand(operand).AllocationNumber;
            }
            // The input's own range of 1 to 31, set in InitializeComponent, keeps this value in
            // range.
            stationNo = nudStationNo.Value;
            // Replaces bits 0 to 2 and keeps the other bits of the format byte.
            byteCommFormat = (byte)((byteCommFormat & ~0x07) | cmbBaudRate.SelectedIndex);
        }

        private void InitializeComponent()
        {
            XMLResourceManager res = XMLResourceManager.Default;
            cmbBaudRate = new ComboBoxEx { DropDownStyle = ComboBoxStyle.DropDownList, Width = 100 };
            cmbBaudRate.Items.AddRange(new object[] { BaudRates.BaudRate_1200, BaudRates.BaudRate_2400, BaudRates.BaudRate_4800, BaudRates.BaudRate_9600,
                BaudRates.BaudRate_19200, BaudRates.BaudRate_38400, BaudRates.BaudRate_57600, BaudRates.BaudRate_115200 });
            nudStationNo = new IntegerInput { MinValue = 1, MaxValue = 31, ShowUpDown = true, Width = 100 };
            lblStatusDR = new Label { Text = res.GetMLString("IDS_STATUS_DR", "Status DR"), AutoSize = true };
            txtStatusDR = new TextBoxX { Width = 100 };
            btnOK = new ButtonX { Text = res.GetMLString("IDS_OK", "OK"), DialogResult = DialogResult.OK };
            btnCancel = new ButtonX { Text = res.GetMLString("IDS_CANCEL", "Cancel"), DialogResult = DialogResult.Cancel };
            btnOK.Click += btnOK_Click;
            TableLayoutPanel table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, Padding = new Padding(8) };
            table.Controls.Add(new Label { Text = res.GetMLString("IDS_BAUD_RATE", "Baud Rate (bps)"), AutoSize = true }, 0, 0);
            table.Controls.Add(cmbBaudRate, 1, 0);
            table.Controls.Add(new Label { Text = res.GetMLString("IDS_DATA_LINK_SLAVE", "Slave Station Number"), AutoSize = true }, 0, 1);
            table.Controls.Add(nudStationNo, 1, 1);
            table.Controls.Add(lblStatusDR, 0, 2);
            table.Controls.Add(txtStatusDR, 1, 2);
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true, FlowDirection = FlowDirection.RightToLeft };
            buttons.Controls.AddRange(new Control[] { btnCancel, btnOK });
            ClientSize = new Size(340, 160);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            Controls.Add(table);
            Controls.Add(buttons);
        }
    }
}
