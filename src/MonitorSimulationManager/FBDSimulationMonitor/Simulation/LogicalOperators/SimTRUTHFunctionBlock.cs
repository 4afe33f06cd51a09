using FBCommonInterfaces;
using WindLDR.Globals.Enums;
using WindLDR.MonitorSimulationManager.Simulation;

namespace MonitorSimulationManager.FBDSimulationMonitor.Simulation.LogicalOperators
{
    /// <summary>
    /// Truth table block: the inputs form a row number (input 1 is bit 0, input 2 bit 1, ...) and
    /// the output is that bit of the table value (operand 0). For example, table 0x0008 turns the
    /// output on only when inputs 1 and 2 are on and the others off.
    /// </summary>
    public class SimTRUTHFunctionBlock : InstructionImpl
    {
        public SimTRUTHFunctionBlock(Parameter parameter, IFunctionBlock block) : base(parameter)
        {
            functionBlock = block;
        }

        /// <summary>
        /// Unconnected inputs count as off.
        /// </summary>
        public override void Execute(SimPLC simPLC)
        {
            int row = 0;
            for (int i = 0; i < functionBlock.InputConnectors.Length; i++)
            {
                if (GetStateOfSourceConnector(simPLC, functionBlock.InputConnectors[i], false))
                {
                    row |= 1 << i;
                }
            }
            long table = GetOperandValue(simPLC, GetOperandStruct(functionBlock, 0), EnumDataTypes.DD);
            SetOneBitValue(((table >> row) & 1) == 1, simPLC, functionBlock);
        }
    }
}
