using System;
using WindLDR.DataClasses.Online;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.MonitorSimulationManager.Simulation;

namespace WindLDR.MonitorSimulationManager.Simulation
{
    /// <summary>
    /// FLOAT2BIN command, converts hexa decimal to decimal for DWORD, DInt and Real types only
    /// </summary>
    internal class SimFLOAT2BINCommand : SimScriptCommand
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="operand"></param>
        /// <param name="dataType"></param>
        public SimFLOAT2BINCommand(string operand, EnumDataTypes dataType)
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
            // Only 32-bit integer types are accepted, since a float pattern is 32 bits wide.
            if (DataType == EnumDataTypes.Word || DataType == EnumDataTypes.Integer || DataType == EnumDataTypes.Double)
            {
                ThrowCalcError();
            }
            PopFromScriptStackAsFloatStyle(simulatorPLC);
            long value1 = (long)PopFromScriptStackAsFloatStyle(simulatorPLC);
            // The integer's low 32 bits are read as float bits, and an invalid float raises an
            // error before conversion.
            if (!GlobalFunctions.IsValidFloatValue(BitConverter.ToSingle(BitConverter.GetBytes(value1), 0)))
            {
                ThrowCalcError();
            }
            float value = BitConverter.ToSingle(BitConverter.GetBytes(value1), 0);
            // The cast to long truncates the float toward zero, so 2.7 is pushed as 2.
            PushToScriptStack(simulatorPLC, (long)value);

            return 0;
        }
    }
}
