using System;
using WindLDR.DataClasses.Online;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.MonitorSimulationManager.Simulation;

namespace WindLDR.MonitorSimulationManager.Simulation
{
    /// <summary>
    /// MAX & MIN command
    /// </summary>
    /// <remarks>MIN, MAX</remarks>
    internal class SimMAXMINCommand : SimScriptCommand
    {
        //To idetify the type of the command
        private int Command;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="command">Mnemonic Constants</param>
        /// <param name="operand">operand</param>
        /// <param name="dataType">Data type</param>
        public SimMAXMINCommand(int command, string operand, EnumDataTypes dataType)
            : base(operand, dataType)
        {
            Command = command;
        }

        /// <summary>
        /// Executes the command and returns 0 (no jump)
        /// </summary>
        /// <param name="simulatorPLC">The Simulator</param>
        /// <param name="indexOfCommandList">Index of the command in the list</param>
        /// <returns>Always returns 0</returns>
        public override int Execute(SimPLC simulatorPLC, int indexOfCommandList)
        {
            //Min and Max calculated in Double
            double result = Command == 50 ? double.MinValue : double.MaxValue;
            // The count is popped first, and that many values lie below it.
            int noOfOperands = (int)PopFromScriptStackAsFloatStyle(simulatorPLC);
            //When no of operands are greater than 15 it is an error.
            if (noOfOperands > 15)
            {
                ThrowCalcError();
            }
            else
            {
               
                for (int i = 0; i < noOfOperands; i++)
                {
                    double value = PopFromScriptStackAsFloatStyle(simulatorPLC);

                    if (Command == 50)
                    {
                        result = result < value ? value : result;
                    }
                    else
                    {
                        result = result > value ? value : result;
                    }
                }
            if (DataType == EnumDataTypes.Double)
            {
                PushToScriptStackAsDouble(simulatorPLC, result);
            }
                else
            {
                    // Integer types truncate the chosen value toward zero.
                    PushToScriptStack(simulatorPLC, (long)result);
                }
            }
            return 0;
        }
    }

}
