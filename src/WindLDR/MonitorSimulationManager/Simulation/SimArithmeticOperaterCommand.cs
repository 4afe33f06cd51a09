using WindLDR.DataClasses.Online;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.MonitorSimulationManager.Simulation;

namespace WindLDR.MonitorSimulationManager.Simulation
{
    /// <summary>
    /// Add,substract,Multiply,divide and modulo commands
    /// </summary>
    /// <remarks>ADD,SUB,MUL,DIV and remainder</remarks>
    internal class SimArithmeticOperaterCommand : SimScriptCommand
    {
        //To idetify the type of the command
        private int Command;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="command">Mnemonic Constants</param>
        /// <param name="operand">operand</param>
        /// <param name="dataType">Data type</param>
        public SimArithmeticOperaterCommand(int command, string operand, EnumDataTypes dataType)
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
            // value1 is the top of the stack and value2 the one beneath it, so value2 is the left
            // operand.
            double value1 = PopFromScriptStackAsFloatStyle(simulatorPLC);
            double value2 = PopFromScriptStackAsFloatStyle(simulatorPLC);
            
            double result = 0;
            switch (Command)
            {
                case 19: //ADD
                    result = value2 + value1;
                    break;
                case 20: //SUB
                    result = value2 - value1;
                    break;
                case 21: //MUL
                    result = value2 * value1;
                    break;
                case 22: //DIV
                    // Dividing by zero raises an error rather than producing infinity or NaN.
                    if (value1 != 0)
                    {
                        result = value2 / value1;
                    }
                    else
                    {
                        ThrowCalcError();
                    }
                    break;
                case 23: //remainder
                    if (value1 != 0)
                    {
                        // With doubles, the remainder keeps the sign of value2. For example, -7 %
                        // 3 gives -1.
                        result = value2 % value1;
                    }
                    else
                    {
                        ThrowCalcError();
                    }
                    break;
                default:
                    ThrowCalcError();
                    break;
            }
            // Non-Double results are truncated toward zero by the cast to long, so 7 / 2 gives 3.
            if (DataType == EnumDataTypes.Double)
            {
                PushToScriptStackAsDouble(simulatorPLC, result);
            }
            else
            {
                PushToScriptStack(simulatorPLC, (long)result);
            }
            return 0;
        }
    }
}
