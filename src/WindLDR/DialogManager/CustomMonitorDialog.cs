using System.Windows.Forms;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.MonitorSimulationManager;
using WindLDR.DataClasses;

namespace WindLDR.DialogManager
{
    /// <summary>
    /// A custom monitor: the devices of the set (up to its 30 records), each with its current
    /// value read by the monitor or simulation; a device typed into a row becomes the record's.
    /// </summary>
    public class CustomMonitorDialog : PlainDialog
    {
        private readonly ICustomMonitorData data;
        private readonly MonitoredDevices monitored;
        private readonly DataGridView grid = new DataGridView { Name = "grid", Width = 300, Height = 400, AllowUserToAddRows = false, RowHeadersVisible = false };
        private readonly Timer timer = new Timer { Interval = 300 };

        public CustomMonitorDialog(IMonitorSimulationManager manager, ICustomMonitorData data)
            : base("CustomMonitorDialog", "IDS_CUSTOM_MONITOR", "Custom Monitor")
        {
            this.data = data;
            Text += " - " + data.CustomName;
            monitored = new MonitoredDevices(manager, CustomMonitorData.maximumNumberOfDataRecords);
            grid.Columns.Add("operand", Resource("IDS_OPERAND", "Operand"));
            grid.Columns.Add("value", Resource("IDS_CURRENT_VALUE", "Current Value"));
            grid.Columns[1].ReadOnly = true;
            grid.Columns[0].Width = grid.Columns[1].Width = 140;
            for (int record = 0; record < CustomMonitorData.maximumNumberOfDataRecords; record++)
            {
                string device = data.GetAllocationNo(record);
                grid.Rows.Add(device, string.Empty);
                monitored.Set(record, string.IsNullOrEmpty(device) ? null : device);
            }
            grid.CellEndEdit += (s, e) => SetRecord(e.RowIndex);
            AddRow(grid);
            AddRow(Command("btnClose", "CLOSE_0", "Close", (s, e) => Close()));
            timer.Tick += (s, e) => { for (int record = 0; record < grid.Rows.Count; record++) grid.Rows[record].Cells[1].Value = monitored.Value(record); };
            timer.Start();
            FormClosed += (s, e) => { timer.Dispose(); monitored.Clear(); };
        }

        /// <summary>
        /// The device typed into the row becomes the record's (an empty row none); a text that is
        /// no device is refused.
        /// </summary>
        private void SetRecord(int record)
        {
            string text = (grid.Rows[record].Cells[0].Value as string ?? string.Empty).Trim();
            if (!monitored.Set(record, text.Length == 0 ? null : text))
            {
                MessageBox.Show(this, Resource("IDS_INVALID_OPERAND", "The operand is not a device of this controller."), Text);
                grid.Rows[record].Cells[0].Value = data.GetAllocationNo(record);
                return;
            }
            data.SetAllocationNo(record, monitored[record] == null ? string.Empty : monitored[record].OperandString);
            data.SetMonitorType(record, monitored[record] == null ? 0 : monitored[record].MonitorType);
        }
    }
}
