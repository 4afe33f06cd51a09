/*
 * Script bitwise NOT: pops a value and pushes its 64-bit complement, so 0 becomes -1 whatever the
 * DataType.
 */
using WindLDR.Globals.Enums;

namespace WindLDR.MonitorSimulationManager.Simulation
{
    class SimNOTCommand : SimScriptCommand
    {
        public SimNOTCommand(string operand, EnumDataTypes dataType)
            : base(operand, dataType)
        {
        }

        public override int Execute(SimPLC simulatorPLC, int indexOfCommandList)
        {
            long src;
            long dest;
            src = PopFromScriptStack(simulatorPLC);
            dest = ~src;
            PushToScriptStack(simulatorPLC, dest);
            return 0;
        }
    }
}
