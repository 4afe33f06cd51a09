using FBCommonInterfaces;
using WindLDR.MonitorSimulationManager.Simulation;

namespace MonitorSimulationManager.FBDSimulationMonitor.Simulation.LogicalOperators
{
    /// <summary>
    /// Single output up block: the output is on for one scan when the input turns on.
    /// Each block keeps its own last input, which starts off, as the ladder SOTU/SOTD does.
    /// </summary>
    public class SimSOTUFunctionBlock : InstructionImpl
    {
        private bool lastInput;

        public SimSOTUFunctionBlock(Parameter parameter, IFunctionBlock block) : base(parameter)
        {
            functionBlock = block;
        }

        public override void Execute(SimPLC simPLC)
        {
            bool input = GetStateOfSourceConnector(simPLC, functionBlock.InputConnectors[0], false);
            SetOneBitValue(input && !lastInput, simPLC, functionBlock);
            lastInput = input;
        }
    }
}
