using System;
using WindLDR.Globals.Enums;
using WindLDR.MonitorSimulationManager.Simulation;

namespace WindLDR.MonitorSimulationManager.Simulation
{
    /// <summary>
    /// MEMCMP command
    /// </summary>
    internal class SimMEMCMPCommand : SimScriptCommand
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="operand"></param>
        /// <param name="dataType"></param>
        public SimMEMCMPCommand(string operand, EnumDataTypes dataType)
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
            long result = 1;

            // The length is popped first, so the two runs of values must sit beneath it on the
            // stack.
            int length = (int)PopFromScriptStackAsFloatStyle(simulatorPLC);
            String firstString = String.Empty;
            String secondString = String.Empty;

            // Each run is joined into one string with a separator after each value, so runs like
            // "1","23" and "12","3" compare different.
            for (int i = 0; i < length; i++)
            {
                firstString += simulatorPLC.ScriptStack.Pop() + "|";
            }
            for (int i = 0; i < length; i++)
            {
                secondString += simulatorPLC.ScriptStack.Pop() + "|";
            }
            // A length of zero or less leaves both strings empty, which always compares equal and
            // pushes 1.
            if (!firstString.Equals(secondString))
            {
                result = 0;
            }
            // Pushes 1 when the runs match and 0 otherwise, in double form for the Double type.
            if (DataType == EnumDataTypes.Double)
            {
                PushToScriptStackAsDouble(simulatorPLC, result);
            }
            else
            {
                PushToScriptStack(simulatorPLC, result);
            }

            return 0;
        }
    }
}
