using System.Linq;

using FBCommonInterfaces;
using WindLDR.MonitorSimulationManager.Simulation;

namespace MonitorSimulationManager.FBDSimulationMonitor.Simulation.LogicalOperators
{
    /// <summary>
    /// Logical AND block: the output is on when every input is on.
    /// </summary>
    public class SimANDFunctionBlock : InstructionImpl
    {
        public SimANDFunctionBlock(Parameter parameter, IFunctionBlock block) : base(parameter)
        {
            functionBlock = block;
        }

        /// <summary>
        /// Reads the inputs (an unconnected input counts as true) and writes the result to the
        /// block's output, inverted when the output connector is inverted.
        /// </summary>
        public override void Execute(SimPLC simPLC)
        {
            bool[] states = functionBlock.InputConnectors.Select(c => GetStateOfSourceConnector(simPLC, c, true)).ToArray();
            SetOneBitValue(states.All(s => s), simPLC, functionBlock);
        }
    }
}
