/*
 * Marks a jump target in a script command list; SimJMPCommand compares its own operand string with
 * LabelNo.
 */
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.DataClasses.Online;

namespace WindLDR.MonitorSimulationManager.Simulation
{
    class SimLABELCommand : SimScriptCommand
    {
        public SimLABELCommand(string operand, EnumDataTypes dataType)
            : base(operand, dataType)
        {
        }

        public string LabelNo { get { return Operand; } }
    }
}
