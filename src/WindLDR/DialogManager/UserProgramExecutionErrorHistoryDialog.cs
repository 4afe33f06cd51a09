/*
 * Shows the controller's user program execution error log as a five-column list, one row per entry
 * read through the monitor manager. The constructor builds the columns and the Refresh, Clear and
 * Close buttons, then loads the list once. Clear asks the manager to empty the log and then reads
 * it again, so the rows always come from a fresh read.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.MonitorSimulationManager;

namespace WindLDR.DialogManager
{
    /// <summary>
    /// User Program Execution Error History: the errors the controller logged (time, error code,
    /// program counter, SP code and instruction codes), read through the monitor; Clear empties
    /// the controller's log.
    /// </summary>
    public class UserProgramExecutionErrorHistoryDialog : PlainDialog
    {
        private readonly IMonitorSimulationManager manager;
        private readonly ListView history = new ListView { Name = "history", View = View.Details, Width = 520, Height = 200, FullRowSelect = true };

        public UserProgramExecutionErrorHistoryDialog(IMonitorSimulationManager manager)
            : base("UserProgramExecutionErrorHistoryDialog", "IDS_EXECUTION_ERROR_HISTORY", "User Program Execution Error History")
        {
            this.manager = manager;
            history.Columns.Add(Resource("IDS_DATE_TIME", "Date/Time"), 150);
            history.Columns.Add(Resource("IDS_ERROR_CODE", "Error Code"), 80);
            history.Columns.Add(Resource("IDS_PROGRAM_COUNTER", "PC"), 90);
            history.Columns.Add(Resource("IDS_SP_CODE", "SP Code"), 80);
            history.Columns.Add(Resource("IDS_INSTRUCTION_CODE", "Instruction Code"), 110);
            AddRow(history);
            AddRow(Command("btnRead", "IDS_REFRESH", "Refresh", (s, e) => ShowHistory()), Command("btnClear", "IDS_CLEAR", "Clear", (s, e) => { manager.ClearUserProgramExecutionErrorHistory(); ShowHistory(); }),
                Command("btnClose", "CLOSE_0", "Close", (s, e) => Close()));
            ShowHistory();
        }

        private void ShowHistory()
        {
            // Clearing first makes each read replace the rows instead of appending to them.
            history.Items.Clear();
            List<IUserProgramExecutionErrorHistoryData> entries = new List<IUserProgramExecutionErrorHistoryData>();
            // A failed read shows a message but still lists whatever entries the call put into the
            // list, possibly none.
            if (!manager.ReadUserProgramExecutionErrorHistory(entries))
            {
                MessageBox.Show(this, Resource("IDS_READ_FAILED", "The data could not be read from the PLC."), Text);
            }
            foreach (IUserProgramExecutionErrorHistoryData entry in entries)
            {
                // PC is shown as 8 hex digits and SP code as 4. The two instruction codes are
                // shown as 2 digits each, joined together, so codes 0x1A and 0x05 appear as 1A05.
                history.Items.Add(new ListViewItem(new[] { entry.Time.ToString(), entry.ErrorCode.ToString(), entry.PC.ToString("X8"), entry.SPCode.ToString("X4"), entry.InstructionCode1.ToString("X2") + entry.InstructionCode2.ToString("X2") }));
            }
        }
    }
}
