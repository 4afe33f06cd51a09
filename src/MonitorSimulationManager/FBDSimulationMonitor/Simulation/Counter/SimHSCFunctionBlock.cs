using FBCommonInterfaces;
using WindLDR.Globals.Enums;
using WindLDR.MonitorSimulationManager.Simulation;

namespace MonitorSimulationManager.FBDSimulationMonitor.Simulation.Counter
{
    /// <summary>
    /// High-speed counter block: while its gate input (input 1) is on, each rising edge of its
    /// count input (input 2) adds one to the current value (the counter current value of the
    /// block number, 32 bits); the reset input (input 3, when present) clears it. The output turns
    /// on when the current value reaches the preset (operand 0). In the simulator the count input
    /// is switched like any other input.
    /// </summary>
    public class SimHSCFunctionBlock : InstructionImpl
    {
        /// <summary>
        /// Starts on, so that a count input already on at start is not counted.
        /// </summary>
        bool prevCount = true;

        public SimHSCFunctionBlock(Parameter parameter, IFunctionBlock block) : base(parameter)
        {
            functionBlock = block;
        }

        public override void Execute(SimPLC simPLC)
        {
            if (simPLC.ReadOneBitOperand(EnumOperandTypes.InternalRelay, 8120))
            { prevCount = true; }
            int number = functionBlock.BlockNumber;
            string presentValueOperand = "CC" + number.ToString();
            bool gate = GetStateOfSourceConnector(simPLC, functionBlock.InputConnectors[0], false);
            bool count = functionBlock.InputConnectors.Length > 1 && GetStateOfSourceConnector(simPLC, functionBlock.InputConnectors[1], false);
            bool reset = functionBlock.InputConnectors.Length > 2 && GetStateOfSourceConnector(simPLC, functionBlock.InputConnectors[2], false);
            long presetValue = GetPresetValue(simPLC, GetOperandStruct(functionBlock, 0), functionBlock, EnumDataTypes.DD, number);
            long presentValue = GetValue(simPLC, EnumDataTypes.DD, presentValueOperand);

            if (reset)
            {
                presentValue = 0;
            }
            else if (gate && count && !prevCount && presentValue < uint.MaxValue)
            {
                presentValue++;
            }
            SetOperandValue(simPLC, presentValue, EnumDataTypes.DD, presentValueOperand);
            SetOneBitValue(presetValue <= presentValue && presetValue > 0, simPLC, functionBlock);
            prevCount = count;
        }
    }
}
