/*
 * Shows the live value of one device and, by dialog type, adds a row to write a typed value into
 * it or to set or reset it. A single monitored slot holds the device. Typing an operand and
 * pressing Enter or leaving the box puts it in that slot, and a 300 ms timer copies the slot's
 * value to the label. Every write first puts the typed operand in the slot again, so it goes to
 * the device shown. Closing the form stops the polling and clears the slot.
 */
using System.Windows.Forms;
using WindLDR.CommonInterfaces.MonitorSimulationManager;
using WindLDR.Globals.Enums;

namespace WindLDR.DialogManager
{
    /// <summary>
    /// Direct Monitor, Point Write and Direct Set/Reset: the current value of one device (a
    /// device address or tag), read by the monitor or simulation; Point Write writes a value
    /// into it, Set/Reset turns a bit device on or off.
    /// </summary>
    public class DirectMonitorDialog : PlainDialog
    {
        private readonly IMonitorSimulationManager manager;
        /// <summary>
        /// Created with one slot; index 0 is the only device used.
        /// </summary>
        private readonly MonitoredDevices monitored;
        private readonly TextBox operand = new TextBox { Name = "operand", Width = 100 };
        private readonly TextBox newValue = new TextBox { Name = "newValue", Width = 100 };
        private readonly Label value = new Label { Name = "value", AutoSize = true, MinimumSize = new System.Drawing.Size(80, 0), Margin = new Padding(3, 7, 3, 3) };
        private readonly Timer timer = new Timer { Interval = 300 };

        /// <summary>
        /// The base gets a name, a resource key and a default title from the type; for example,
        /// PointWrite gives "PointWriteDialog", "IDS_POINTWRITE" and "Point Write".
        /// </summary>
        public DirectMonitorDialog(IMonitorSimulationManager manager, EnumMonitorDialogType type)
            : base(type.ToString() + "Dialog", "IDS_" + type.ToString().ToUpperInvariant(), type == EnumMonitorDialogType.PointWrite ? "Point Write" : type == EnumMonitorDialogType.DirectSetReset ? "Direct Set/Reset" : "Direct Monitor")
        {
            this.manager = manager;
            monitored = new MonitoredDevices(manager, 1);
            // A blank box does not trigger a check on leaving, so tabbing past it shows no error.
            operand.Leave += (s, e) => { if (operand.Text.Trim().Length > 0) Monitor(); };
            operand.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) Monitor(); };
            AddRow(Caption("IDS_OPERAND", "Operand:"), operand, value);
            if (type == EnumMonitorDialogType.PointWrite)
            {
                AddRow(Caption("IDS_NEW_VALUE", "New value:"), newValue, Command("btnWrite", "IDS_WRITE", "Write", (s, e) => Write(newValue.Text)));
            }
            if (type == EnumMonitorDialogType.DirectSetReset)
            {
                // Set writes "1" and Reset writes "0" to the device.
                AddRow(Command("btnSet", "IDS_SET", "Set", (s, e) => Write("1")), Command("btnReset", "IDS_RESET", "Reset", (s, e) => Write("0")));
            }
            AddRow(Command("btnClose", "CLOSE_0", "Close", (s, e) => Close()));
            // Polls slot 0 on the UI thread every 300 ms.
            timer.Tick += (s, e) => value.Text = monitored.Value(0);
            timer.Start();
            // Disposing the timer stops the polling before the slot is cleared.
            FormClosed += (s, e) => { timer.Dispose(); monitored.Clear(); };
        }

        /// <summary>
        /// Monitors the device typed, in place of the one monitored so far.
        /// </summary>
        private bool Monitor()
        {
            // A false result means the text is not a device of this controller; the slot is then
            // left as it was.
            if (monitored.Set(0, operand.Text))
            {
                return true;
            }
            MessageBox.Show(this, Resource("IDS_INVALID_OPERAND", "The operand is not a device of this controller."), Text);
            return false;
        }

        private void Write(string text)
        {
            // Monitor runs first, so an invalid operand shows its own message and nothing is
            // written; the write message appears only when the write call itself returns false.
            if (Monitor() && !manager.WriteOperandNewValue(monitored[0].OperandString, monitored[0].MonitorType, text.Trim(), true))
            {
                MessageBox.Show(this, Resource("IDS_WRITE_FAILED", "The value could not be written."), Text);
            }
        }
    }
}
