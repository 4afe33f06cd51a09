using System.Collections.Generic;
using System.Windows.Forms;
using WindLDR.CommonInterfaces.MonitorSimulationManager;
using WindLDR.DataClasses.Online;
using WindLDR.Globals.Enums;
using WindLDR.MonitorSimulationManager;

namespace WindLDR.DialogManager
{
    /// <summary>
    /// PLC Status: run or stop, the scan time and the error code of the controller (or the
    /// simulation) as the monitor reads them; Run, Stop and Clear Error go to it through the
    /// monitor's write queue, Error Details shows the error codes.
    /// </summary>
    public class PLCStatusDialog : PlainDialog
    {
        private readonly IMonitorSimulationManager manager;
        private readonly Label runStop = new Label { Name = "runStop", AutoSize = true, Margin = new Padding(3, 7, 3, 3) };
        private readonly Label scanTime = new Label { Name = "scanTime", AutoSize = true, Margin = new Padding(3, 7, 3, 3) };
        private readonly Label errorCode = new Label { Name = "errorCode", AutoSize = true, Margin = new Padding(3, 7, 3, 3) };
        private readonly Timer timer = new Timer { Interval = 500 };

        public PLCStatusDialog(IMonitorSimulationManager manager)
            : base("PLCStatusDialog", "IDS_PLC_STATUS", "PLC Status")
        {
            this.manager = manager;
            AddRow(Caption("IDS_RUN_STOP_STATUS", "Run/Stop Status:"), runStop);
            AddRow(Caption("IDS_SCAN_TIME", "Scan Time (current/maximum):"), scanTime);
            AddRow(Caption("IDS_ERROR_STATUS", "Error Status:"), errorCode);
            AddRow(Command("btnRun", "IDS_RUN", "Run", (s, e) => Request(EnumPLCData.PLC_RUN)), Command("btnStop", "IDS_STOP", "Stop", (s, e) => Request(EnumPLCData.PLC_STOP)),
                Command("btnClearError", "IDS_CLEAR_ERROR", "Clear Error", (s, e) => Request(EnumPLCData.ClearError)),
                Command("btnErrorDetails", "IDS_ERROR_DETAILS", "Error Details...", (s, e) => ShowErrorCodes()), Command("btnClose", "CLOSE_0", "Close", (s, e) => Close()));
            // The monitor reads the scan time (and clock and version) only while this asks for it.
            manager.PlcStatus.RefreshPLCStatus = true;
            timer.Tick += (s, e) => ShowStatus();
            timer.Start();
            FormClosed += (s, e) => { timer.Dispose(); manager.PlcStatus.RefreshPLCStatus = false; };
        }

        private void Request(EnumPLCData request)
        {
            manager.RegisterItemsToWrite.Push(new PLCDataToWrite(request, new List<ushort>()));
        }

        private void ShowStatus()
        {
            IPLCStatusData status = manager.PlcStatus;
            runStop.Text = status.PreviousRunStopState == (byte)EnumPLCState.Run ? Resource("IDS_RUN", "Run") : Resource("IDS_STOP", "Stop");
            scanTime.Text = string.Format("{0}.{1} ms / {2}.{3} ms", status.PreviousCurrentInt, status.PreviousCurrentDec, status.PreviousMaximumInt, status.PreviousMaximumDec);
            errorCode.Text = status.CurrentErrorCodes == null || status.CurrentErrorCodes.Count == 0 ? string.Empty : status.CurrentErrorCodes[0].ToString("X4");
        }

        /// <summary>
        /// The error details of the six error words E0 to E5 (as Protocol.ReadErrorStatus reads
        /// them), which the error code dialog takes.
        /// </summary>
        private void ShowErrorCodes()
        {
            List<ushort> codes = new List<ushort>();
            if (((IMonitorSimulationHandler)manager.MonitorHandler).ReadNWordData(new MonitorOperand("E0"), 6, codes))
            {
                using (ErrorCodeDialog dialog = new ErrorCodeDialog())
                {
                    dialog.ShowErrorCodes(codes);
                }
            }
        }
    }
}
