using System.Linq;

using FBCommonInterfaces;
using WindLDR.MonitorSimulationManager.Simulation;

namespace MonitorSimulationManager.FBDSimulationMonitor.Simulation.LogicalOperators
{
    /// <summary>
    /// Exclusive NOR block: the output is on when an even number of inputs are on.
    /// </summary>
    public class SimXNORFunctionBlock : InstructionImpl
    {
        public SimXNORFunctionBlock(Parameter parameter, IFunctionBlock block) : base(parameter)
        {
            functionBlock = block;
        }

        /// <summary>
        /// Reads the inputs (an unconnected input counts as false) and writes the result to the
        /// block's output, inverted when the output connector is inverted.
        /// </summary>
        public override void Execute(SimPLC simPLC)
        {
            bool[] states = functionBlock.InputConnectors.Select(c => GetStateOfSourceConnector(simPLC, c, false)).ToArray();
            SetOneBitValue(states.Count(s => s) % 2 == 0, simPLC, functionBlock);
        }
    }
}
