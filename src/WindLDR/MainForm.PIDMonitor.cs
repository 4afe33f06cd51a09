using System.Collections.Generic;
using System.Windows.Forms;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.Globals.Constants;
using WindLDR.Globals.Enums;
using WindLDR.Globals.ResourceManagement;

namespace WindLDR
{
    /// <summary>
    /// Online > PID Monitor: the PID instructions of the main program (PIDA, PIDD and the PID touch
    /// instruction) watched in the PID monitor while the simulation runs.
    /// </summary>
    public partial class MainForm
    {
        /// <summary>
        /// Opens the PID monitor through the dialog manager with the PID instructions of the main
        /// program, each under "instruction S1 &lt;program&gt;" with its rung number.
        /// </summary>
        private void ShowPIDMonitor()
        {
            if (simulationManager == null)
            {
                MessageBox.Show(this, XMLResourceManager.Default.GetMLString("IDS_PID_MONITOR_NEEDS_SIMULATION", "Start the simulation to monitor the PID instructions."));
                return;
            }
            Dictionary<string[], IRungElement> pidInstructions = new Dictionary<string[], IRungElement>();
            string programName = ladder.GetProgramIDName(Constant.MainProgramID);
            for (int rungIndex = 0; rungIndex < ladder.GetRungCount(); rungIndex++)
            {
                foreach (IRungElement element in ladder.GetRung(rungIndex).RungElementList)
                {
                    int coilType = element.GetCoilType();
                    if (coilType == (int)GENERIC_INSTRUCTION_PROPERTIES.PIDApprox || coilType == CoilTypes.PIDD || coilType == (int)GENERIC_INSTRUCTION_PROPERTIES.PIDTouch)
                    {
                        string text = string.Format("{0} {1} <{2}>", element.GetInstructionName(), element.GetOperand(1).AllocationNumber, programName);
                        pidInstructions.Add(new[] { text, rungIndex.ToString() }, element);
                    }
                }
            }
            new DialogManager.dialogManager().ShowPIDMonitor(this, simulationManager, pidInstructions, tagProvider, ladder);
        }
    }
}
