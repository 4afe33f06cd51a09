using System.Linq;

using FBCommonInterfaces;
using WindLDR.MonitorSimulationManager.Simulation;

namespace MonitorSimulationManager.FBDSimulationMonitor.Simulation.LogicalOperators
{
    /// <summary>
    /// Logical NOR block: the output is on only when no input is on.
    /// </summary>
    public class SimNORFunctionBlock : InstructionImpl
    {
        public SimNORFunctionBlock(Parameter parameter, IFunctionBlock block) : base(parameter)
        {
            functionBlock = block;
        }

        /// <summary>
        /// Reads the inputs (an unconnected input counts as false) and writes their OR to the
        /// block's output, inverted there: the NOR's output connector is inverted.
        /// </summary>
        public override void Execute(SimPLC simPLC)
        {
            bool[] states = functionBlock.InputConnectors.Select(c => GetStateOfSourceConnector(simPLC, c, false)).ToArray();
            SetOneBitValue(states.Any(s => s), simPLC, functionBlock);
        }
    }
}
