/*
 * Edits a Modbus TCP client connection's receive timeout and transmission wait time. The caller
 * calls LoadSettings, shows the dialog and reads both properties after OK. OK runs no check,
 * because each input's range already bounds the value its property casts.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.Editors;
using WindLDR.Globals.ResourceManagement;

namespace WindLDR.DialogManager
{
    /// <summary>
    /// Communication settings of a Modbus TCP client connection: receive timeout and
    /// transmission wait time.
    /// </summary>
    public class Fc5aModbusTcpClientComSettingsDialog : Form
    {
        private IntegerInput nudReceiveTimeout;
        private IntegerInput nudTransmissionWaitTime;
        private ButtonX btnOK;
        private ButtonX btnCancel;

        public Fc5aModbusTcpClientComSettingsDialog()
        {
            InitializeComponent();
        }

        public byte ReceiveTimeout { get { return (byte)nudReceiveTimeout.Value; } }

        public ushort TransmissionWaitTime { get { return (ushort)nudTransmissionWaitTime.Value; } }

        /// <summary>Shows the connection's stored timeout and wait time.</summary>
        public void LoadSettings(byte receiveTimeout, int transmissionWaitTime)
        {
            nudReceiveTimeout.Value = receiveTimeout;
            // The int is clamped to the input's 0-65535 range, so 70000 shows as 65535 and -5 as
            // 0.
            nudTransmissionWaitTime.Value = Math.Max(0, Math.Min(ushort.MaxValue, transmissionWaitTime));
        }

        private void InitializeComponent()
        {
            XMLResourceManager res = XMLResourceManager.Default;
            nudReceiveTimeout = new IntegerInput { MinValue = 0, MaxValue = 255, ShowUpDown = true };
            nudTransmissionWaitTime = new IntegerInput { MinValue = 0, MaxValue = ushort.MaxValue, ShowUpDown = true };
            btnOK = new ButtonX { Text = res.GetMLString("IDS_OK", "OK"), DialogResult = DialogResult.OK };
            btnCancel = new ButtonX { Text = res.GetMLString("IDS_CANCEL", "Cancel"), DialogResult = DialogResult.Cancel };
            TableLayoutPanel table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, Padding = new Padding(8) };
            table.Controls.Add(new Label { Text = res.GetMLString("IDS_RECEIVE_TIMEOUT", "Receive Timeout"), AutoSize = true }, 0, 0);
            table.Controls.Add(nudReceiveTimeout, 1, 0);
            table.Controls.Add(new Label { Text = res.GetMLString("IDS_TRANSMISSION_WAIT_TIME", "Transmission Wait Time (ms)"), AutoSize = true }, 0, 1);
            table.Controls.Add(nudTransmissionWaitTime, 1, 1);
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true, FlowDirection = FlowDirection.RightToLeft };
            buttons.Controls.AddRange(new Control[] { btnCancel, btnOK });
            Text = res.GetMLString("IDS_COMMUNICATION_SETTINGS", "Communication Settings");
            ClientSize = new Size(360, 140);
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
