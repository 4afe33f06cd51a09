using WindLDR.DataClasses.Online;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.MonitorSimulationManager.Simulation;

namespace WindLDR.MonitorSimulationManager.Simulation
{
    /// <summary>
    /// Bit Operations
    /// </summary>
    /// <remarks>SL,SR,AND,OR,XOR</remarks>
    internal class SimBitOperaterCommand : SimScriptCommand
    {
        //To idetify the type of the command
        private int Command;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="command">Mnemonic Constants</param>
        /// <param name="operand">operand</param>
        /// <param name="dataType">Data type</param>
        public SimBitOperaterCommand(int command, string operand, EnumDataTypes dataType) : base(operand, dataType)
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
            // value1 is the top of the stack and is used as the shift count or right operand.
            ulong value1 = (ulong)PopFromScriptStack(simulatorPLC);
            ulong value2 = (ulong)PopFromScriptStack(simulatorPLC);
            
            ulong result = 0;
            switch (Command)
            {
                case 14: //SL
                    // Shifts raise an error for Double, while AND, OR and XOR work on the stored
                    // bit pattern.
                    if (DataType == EnumDataTypes.Double)
                    {
                        ThrowCalcError();
                    }
                    // The shift count is masked to its low 6 bits for ulong, so a shift of 64 acts
                    // like a shift of 0.
                    result = value2 << (ushort)value1;
                    break;
                case 15: //SR
                    if (DataType == EnumDataTypes.Double)
                    {
                        ThrowCalcError();
                    }
                    result = value2 >> (ushort)value1;
                    break;
                case 16: //AND
                    result = value2 & value1;
                    break;
                case 17: //OR
                    result = value2 | value1;
                    break;
                case 18: //XOR
                    result = value2 ^ value1;
                    break;
                default:
                    ThrowCalcError();
                    break;
            }
           
            // The result is pushed as 64 bits; narrowing to the type's width is left to the
            // caller.
            PushToScriptStack(simulatorPLC, (long)result);
            return 0;
        }
    }
}
