/*
 * Shows and returns the serial settings of a Modbus master port. The caller calls LoadSettings to
 * spread a stored format byte across the four drop-downs and sets TransmissionWaitTime separately.
 * After OK it reads Format, the other properties and the two public fields. Format packs the
 * selected indices straight back into bits, so each drop-down's item order must match its bit
 * code. OK checks the enabling data register only while its check box is shown and ticked.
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
    /// Communication settings of a Modbus master port: the format byte (baud code in bits 0-2,
    /// parity in bits 3-4, 8 data bits in bit 5, 2 stop bits in bit 6), retry cycle, receive
    /// timeout, transmission wait time and the data register that enables the settings.
    /// </summary>
    public class Fc5aModbusMasterComSettingsDialog : Form
    {
        private readonly ITagProvider tagManager;
        private ComboBoxEx cmbBaudRate;
        private ComboBoxEx cmbDataBits;
        private ComboBoxEx cmbParity;
        private ComboBoxEx cmbStopBits;
        private IntegerInput nudRetryCycle;
        private IntegerInput nudReceiveTimeout;
        private IntegerInput nudTransmissionWaitTime;
        private CheckBoxX chkEnableSettingDataRegister;
        private TextBoxX txtEnableSettingRegisterAddress;
        private ButtonX btnOK;
        private ButtonX btnCancel;

        /// <summary>Whether a data register enables the settings, and its address.</summary>
        public bool bEnableSettingDataRegister;
        /// <summary>
        /// Stays empty unless OK accepted a data register; it then holds the converted, uppercase
        /// address.
        /// </summary>
        public string strEnableSettingRegisterAddress = string.Empty;

        public Fc5aModbusMasterComSettingsDialog(ITagProvider tagManager)
        {
            this.tagManager = tagManager;
            InitializeComponent();
        }

        /// <summary>Format byte of the chosen baud rate, data bits, parity and stop bits.</summary>
        public byte Format
        {
            get
            {
                // Each selected index is its bit code. Baud index 3, parity index 2 (Even), 8 data
                // bits and 1 stop bit give 3 | 0x10 | 0x20 = 0x33.
                return (byte)(cmbBaudRate.SelectedIndex | (cmbParity.SelectedIndex << 3) |
                    (cmbDataBits.SelectedIndex == 1 ? 0x20 : 0) | (cmbStopBits.SelectedIndex == 1 ? 0x40 : 0));
            }
        }

        public byte RetryCycle { get { return (byte)nudRetryCycle.Value; } }

        public byte ReceiveTimeout { get { return (byte)nudReceiveTimeout.Value; } }

        /// <summary>Transmission wait time (the low 15 bits of the port's options word).</summary>
        public ushort TransmissionWaitTime
        {
            get { return (ushort)nudTransmissionWaitTime.Value; }
            // Bit 15 is dropped, so 0x8064 shows as 100, which keeps the value within the input's
            // 0x7FFF maximum.
            set { nudTransmissionWaitTime.Value = value & 0x7FFF; }
        }

        /// <summary>
        /// Shows the stored settings; 115200 bps is offered only when baudRate115200Visible.
        /// </summary>
        public void LoadSettings(byte format, int unused1, int unused2, byte retryCycle, byte receiveTimeout, int unused3,
            bool baudRate115200Visible, int portNo, bool enableSettingDataRegister, string enableSettingRegisterAddress)
        {
            // Item 7 (115200 bps) is removed unless it is allowed or the stored code already is 7,
            // so a saved 115200 still shows. The count test skips the removal once it has been
            // done.
            if (!baudRate115200Visible && (format & 0x07) != 7 && cmbBaudRate.Items.Count > 7)
                cmbBaudRate.Items.RemoveAt(7);
            // Min maps a code that the list does not hold to its last item.
            cmbBaudRate.SelectedIndex = Math.Min(format & 0x07, cmbBaudRate.Items.Count - 1);
            cmbDataBits.SelectedIndex = (format & 0x20) != 0 ? 1 : 0;
            // Parity code 3 has no item and is shown as Even.
            cmbParity.SelectedIndex = Math.Min((format >> 3) & 0x03, 2);
            cmbStopBits.SelectedIndex = (format & 0x40) != 0 ? 1 : 0;
            nudRetryCycle.Value = retryCycle;
            nudReceiveTimeout.Value = receiveTimeout;
            chkEnableSettingDataRegister.Checked = enableSettingDataRegister;
            txtEnableSettingRegisterAddress.Text = enableSettingRegisterAddress ?? string.Empty;
            txtEnableSettingRegisterAddress.Enabled = enableSettingDataRegister;
            // The register option is shown only when the current PLC type supports it; while
            // hidden it is ignored by btnOK_Click.
            chkEnableSettingDataRegister.Visible = txtEnableSettingRegisterAddress.Visible =
                WindLDR.Globals.PLCTypeDependentFunctionalities.PLCTypeDependentFunctionality.Instance.SupportsEnablesSettingByDataRegister();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // A hidden check box counts as off, whatever LoadSettings put in it.
            bEnableSettingDataRegister = chkEnableSettingDataRegister.Visible && chkEnableSettingDataRegister.Checked;
            // The text goes through HelperFunctions.ConvertAllocationNumber before the checks, so
            // the converted address must be a valid data register of the PLC.
            string address = HelperFunctions.ConvertAllocationNumber(tagManager, txtEnableSettingRegisterAddress.Text).ToUpperInvariant();
            if (bEnableSettingDataRegister && (!GlobalFunctions.IsValidAllocationNumber(address) ||
                GlobalFunctions.GetOperandType(address) != WindLDR.Globals.Enums.EnumOperandTypes.DataRegister))
            {
                MessageBox.Show(XMLResourceManager.Default.GetMLString("IDS_INVALID_ALLOCATION_NUMBER_BY_PLC",
                    "Device address '%s' is not valid for the selected PLC.").Replace("%s", txtEnableSettingRegisterAddress.Text),
                    Text, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                // btnOK carries DialogResult OK, so without this reset the form would close with
                // the rejected address.
                DialogResult = DialogResult.None;
                return;
            }
            strEnableSettingRegisterAddress = bEnableSettingDataRegister ? address : string.Empty;
        }

        /// <summary>
        /// Items are added in bit-code order: baud codes 0-7, parity None, Odd, Even as 0-2, and
        /// index 1 of data bits and of stop bits sets bits 5 and 6. labels and inputs are paired by
        /// index, one table row each, and the register row follows them.
        /// </summary>
        private void InitializeComponent()
        {
            XMLResourceManager res = XMLResourceManager.Default;
            cmbBaudRate = new ComboBoxEx { DropDownStyle = ComboBoxStyle.DropDownList };
            cmbBaudRate.Items.AddRange(new object[] { BaudRates.BaudRate_1200, BaudRates.BaudRate_2400, BaudRates.BaudRate_4800, BaudRates.BaudRate_9600,
                BaudRates.BaudRate_19200, BaudRates.BaudRate_38400, BaudRates.BaudRate_57600, BaudRates.BaudRate_115200 });
            cmbDataBits = new ComboBoxEx { DropDownStyle = ComboBoxStyle.DropDownList };
            cmbDataBits.Items.AddRange(new object[] { DataBits.DataBits_7, DataBits.DataBits_8 });
            cmbParity = new ComboBoxEx { DropDownStyle = ComboBoxStyle.DropDownList };
            cmbParity.Items.AddRange(new object[] { Parity.None, Parity.Odd, Parity.Even });
            cmbStopBits = new ComboBoxEx { DropDownStyle = ComboBoxStyle.DropDownList };
            cmbStopBits.Items.AddRange(new object[] { "1", "2" });
            nudRetryCycle = new IntegerInput { MinValue = 0, MaxValue = 255, ShowUpDown = true };
            nudReceiveTimeout = new IntegerInput { MinValue = 0, MaxValue = 255, ShowUpDown = true };
            nudTransmissionWaitTime = new IntegerInput { MinValue = 0, MaxValue = 0x7FFF, ShowUpDown = true };
            chkEnableSettingDataRegister = new CheckBoxX { Text = res.GetMLString("ENABLES_SETTING_BY_DATA_REGISTER_0", "Enable settings by data register"), AutoSize = true };
            txtEnableSettingRegisterAddress = new TextBoxX { Width = 100 };
            chkEnableSettingDataRegister.CheckedChanged += (s, e) => txtEnableSettingRegisterAddress.Enabled = chkEnableSettingDataRegister.Checked;
            btnOK = new ButtonX { Text = res.GetMLString("IDS_OK", "OK"), DialogResult = DialogResult.OK };
            btnCancel = new ButtonX { Text = res.GetMLString("IDS_CANCEL", "Cancel"), DialogResult = DialogResult.Cancel };
            btnOK.Click += btnOK_Click;

            TableLayoutPanel table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, AutoSize = true, Padding = new Padding(8) };
            string[] labels = { res.GetMLString("IDS_BAUD_RATE", "Baud Rate (bps)"), res.GetMLString("IDS_DATA_BITS", "Data Bits"),
                res.GetMLString("IDS_PARITY", "Parity"), res.GetMLString("IDS_STOP_BITS", "Stop Bits"), res.GetMLString("IDS_RETRY_CYCLE", "Retry Cycle"),
                res.GetMLString("IDS_RECEIVE_TIMEOUT", "Receive Timeout (x10 ms)"), res.GetMLString("IDS_TRANSMISSION_WAIT_TIME", "Transmission Wait Time (ms)") };
            Control[] inputs = { cmbBaudRate, cmbDataBits, cmbParity, cmbStopBits, nudRetryCycle, nudReceiveTimeout, nudTransmissionWaitTime };
            for (int i = 0; i < labels.Length; i++)
            {
                table.Controls.Add(new Label { Text = labels[i], AutoSize = true, Anchor = AnchorStyles.Left }, 0, i);
                table.Controls.Add(inputs[i], 1, i);
            }
            table.Controls.Add(chkEnableSettingDataRegister, 0, labels.Length);
            table.Controls.Add(txtEnableSettingRegisterAddress, 1, labels.Length);
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true, FlowDirection = FlowDirection.RightToLeft };
            buttons.Controls.AddRange(new Control[] { btnCancel, btnOK });

            Text = res.GetMLString("IDS_COMMUNICATION_SETTINGS", "Communication Settings");
            ClientSize = new Size(380, 320);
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
