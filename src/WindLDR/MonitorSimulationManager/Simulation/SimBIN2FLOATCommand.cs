using System;
using WindLDR.DataClasses.Online;
using WindLDR.Globals.Enums;
using WindLDR.MonitorSimulationManager.Simulation;

namespace WindLDR.MonitorSimulationManager.Simulation
{
    /// <summary>
    /// BIN2FLOAT command, converts decimal to hexa decimal for DWORD, DInt and Real types only
    /// </summary>
    internal class SimBIN2FLOATCommand : SimScriptCommand
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="operand"></param>
        /// <param name="dataType"></param>
        public SimBIN2FLOATCommand(string operand, EnumDataTypes dataType)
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
            // A 32-bit float pattern fits only the 32-bit integer types.
            if (DataType == EnumDataTypes.Word || DataType == EnumDataTypes.Integer || DataType == EnumDataTypes.Double)
            {
                ThrowCalcError();
            }

            PopFromScriptStackAsFloatStyle(simulatorPLC);
            double value = PopFromScriptStackAsFloatStyle(simulatorPLC);
            // ConvertToLong produces the stored bit form of the float, so the pushed value is a
            // pattern rather than a rounded number.
            long result = ConvertToLong(value);
            PushToScriptStack(simulatorPLC, result);

            return 0;
        }
        
    }
    
}
