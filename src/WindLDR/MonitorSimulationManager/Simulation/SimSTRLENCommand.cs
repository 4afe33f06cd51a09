using WindLDR.Globals.Enums;
using WindLDR.MonitorSimulationManager.Simulation;

namespace WindLDR.MonitorSimulationManager.Simulation
{
    /// <summary>
    /// STRLEN command
    /// </summary>
    internal class SimSTRLENCommand : SimScriptCommand
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="operand"></param>
        /// <param name="dataType"></param>
        public SimSTRLENCommand(string operand, EnumDataTypes dataType)
            : base(operand, dataType)
        {
        }

        /// <summary>
        ///  Executes the command and returns 0 (no jump)
        /// </summary>
        /// <param name="simulatorPLC">The Simulator</param>
        /// <param name="indexOfCommandList">Index of the command in the list</param>
        /// <returns>Always returns 0</returns>
        public override int Execute(SimPLC simulatorPLC, int indexOfCommandList)
        {
            // The top of the stack is discarded; the operand name lies under it.
            PopFromScriptStack(simulatorPLC);
            string value = simulatorPLC.ScriptStack.Pop();
            // Counts bytes up to the first null in the operand's memory and pushes the length as
            // text.
            int length = GetValueUntilNull(simulatorPLC, value).Count;
            simulatorPLC.ScriptStack.Push(length.ToString());

            return 0;
        }
    }
}
