/*
 * Forces controller or simulation devices through the monitor/simulation manager and lists the
 * ones currently forced. Each force button normalises and checks the operand text, passes it to
 * the matching manager action and rebuilds the list from manager.ForceData. Selecting a list row
 * copies its device back into the operand box.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using WindLDR.CommonInterfaces.MonitorSimulationManager;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;

namespace WindLDR.DialogManager
{
    /// <summary>
    /// Force I/O: forces an input or output on or off, or releases it, in the controller or the
    /// simulation; the list shows the forced devices as the monitor or simulation keeps them.
    /// </summary>
    public class ForceIODialog : PlainDialog
    {
        private readonly IMonitorSimulationManager manager;
        private readonly TextBox operand = new TextBox { Name = "operand", Width = 100 };
        private readonly ListView forced = new ListView { Name = "forced", View = View.Details, Width = 260, Height = 160, FullRowSelect = true };

        public ForceIODialog(IMonitorSimulationManager manager)
            : base("ForceIODialog", "IDS_FORCE_IO", "Force I/O")
        {
            this.manager = manager;
            forced.Columns.Add(Resource("IDS_OPERAND", "Operand"), 120);
            forced.Columns.Add(Resource("IDS_FORCE_STATUS", "Force"), 120);
            // Copying the selected device into the box lets Force OFF or Release act on it without
            // retyping.
            forced.SelectedIndexChanged += (s, e) => { if (forced.SelectedItems.Count > 0) operand.Text = forced.SelectedItems[0].Text; };
            AddRow(Caption("IDS_OPERAND", "Operand:"), operand);
            AddRow(Command("btnForceOn", "IDS_FORCE_ON", "Force ON", (s, e) => Force(manager.ForceOn)), Command("btnForceOff", "IDS_FORCE_OFF", "Force OFF", (s, e) => Force(manager.ForceOff)),
                Command("btnRelease", "IDS_FORCE_RELEASE", "Release", (s, e) => Force(manager.ForceRelease)), Command("btnReleaseAll", "IDS_FORCE_RELEASE_ALL", "Release All", (s, e) => { manager.ForceAllRelease(); ShowForced(); }));
            AddRow(forced);
            AddRow(Command("btnClose", "CLOSE_0", "Close", (s, e) => Close()));
            // Called before the first ShowForced, so the list is built after the manager's force
            // data is updated.
            manager.UpdateForceIO();
            ShowForced();
        }

        private void Force(System.Action<string> force)
        {
            // The typed text is put into device address form first; if the result is not a valid
            // device, a message is shown and no force action is called.
            string device = operand.Text.Trim().ConvertStringIntoAllocationNumberFormat();
            if (!GlobalFunctions.IsValidAllocationNumber(device))
            {
                MessageBox.Show(this, Resource("IDS_INVALID_OPERAND", "The operand is not a device of this controller."), Text);
                return;
            }
            force(device);
            ShowForced();
        }

        private void ShowForced()
        {
            // The list is rebuilt from scratch each time, so it follows ForceData. Entries with
            // NoForce are left out, and any status other than ForceON shows as OFF.
            forced.Items.Clear();
            foreach (KeyValuePair<string, ForceStatus> point in manager.ForceData)
            {
                if (point.Value != ForceStatus.NoForce)
                {
                    forced.Items.Add(new ListViewItem(new[] { point.Key, point.Value == ForceStatus.ForceON ? Resource("IDS_ON", "ON") : Resource("IDS_OFF", "OFF") }));
                }
            }
        }
    }
}
