using WindLDR.DataClasses.Online;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.MonitorSimulationManager.Simulation;

namespace WindLDR.MonitorSimulationManager.Simulation
{
    /// <summary>
    /// Bit function commands handled here                  
    /// STBIT, CLBIT, BITON
    /// </summary>
    internal class SimBitFuncCommand : SimScriptCommand
    {
        //To idetify the type of the command
        private int Command;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="command">Mnemonic Constants</param>
        /// <param name="operand">operand</param>
        /// <param name="dataType">Data type</param>
        public SimBitFuncCommand(int command, string operand, EnumDataTypes dataType) : base(operand, dataType)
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
            switch (Command)
            {
                // The data type controls how the constant 1 or 0 is written to the operand.
                case 35: //STBIT
                    SetValue(simulatorPLC, Operand, DataType, 1);
                    break;
                case 36: //CLBIT
                    SetValue(simulatorPLC, Operand, DataType, 0);
                    break;
                case 34: //BITON
                    uint value = GetOperandValue(simulatorPLC, Operand, DataType);
                    // In Double mode the stored value of 1.0 is its bit pattern, not the integer
                    // 1.
                    uint activeValue = DataType == EnumDataTypes.Double ? (uint)ConvertToLong(1d)
                        : 1;
                    // BITON toggles: only a value exactly equal to "on" becomes 0. Any other
                    // value, such as 2, becomes 1.
                    int newValue = value == activeValue ? 0 : 1;
                    SetValue(simulatorPLC, Operand, DataType, (uint)newValue);
                    break;
                default:
                    ThrowCalcError();
                    break;
            }
            return 0;
        }
    }
}
