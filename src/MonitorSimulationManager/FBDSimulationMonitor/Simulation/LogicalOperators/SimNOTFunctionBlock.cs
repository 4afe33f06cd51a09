using System.Linq;

using FBCommonInterfaces;
using WindLDR.MonitorSimulationManager.Simulation;

namespace MonitorSimulationManager.FBDSimulationMonitor.Simulation.LogicalOperators
{
    /// <summary>
    /// NOT block: the output is the inverse of its single input.
    /// </summary>
    public class SimNOTFunctionBlock : InstructionImpl
    {
        public SimNOTFunctionBlock(Parameter parameter, IFunctionBlock block) : base(parameter)
        {
            functionBlock = block;
        }

        /// <summary>
        /// Reads the input (an unconnected input counts as false) and writes it to the block's
        /// output, inverted there: the NOT's output connector is inverted.
        /// </summary>
        public override void Execute(SimPLC simPLC)
        {
            bool[] states = functionBlock.InputConnectors.Select(c => GetStateOfSourceConnector(simPLC, c, false)).ToArray();
            SetOneBitValue(states[0], simPLC, functionBlock);
        }
    }
}
