using System.Linq;

using FBCommonInterfaces;
using WindLDR.MonitorSimulationManager.Simulation;

namespace MonitorSimulationManager.FBDSimulationMonitor.Simulation.LogicalOperators
{
    /// <summary>
    /// Logical NAND block: the output is off only when every input is on.
    /// </summary>
    public class SimNANDFunctionBlock : InstructionImpl
    {
        public SimNANDFunctionBlock(Parameter parameter, IFunctionBlock block) : base(parameter)
        {
            functionBlock = block;
        }

        /// <summary>
        /// Reads the inputs (an unconnected input counts as true) and writes their AND to the
        /// block's output, inverted there: the NAND's output connector is inverted.
        /// </summary>
        public override void Execute(SimPLC simPLC)
        {
            bool[] states = functionBlock.InputConnectors.Select(c => GetStateOfSourceConnector(simPLC, c, true)).ToArray();
            SetOneBitValue(states.All(s => s), simPLC, functionBlock);
        }
    }
}
