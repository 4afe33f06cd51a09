using FBCommonInterfaces;
using WindLDR.MonitorSimulationManager.Simulation;

namespace MonitorSimulationManager.FBDSimulationMonitor.Simulation.Terminals
{
    /// <summary>
    /// Internal relay terminal: writes the state wired to its input to its internal relay.
    /// </summary>
    public class SimInternalRelayFunctionBlock : InstructionImpl
    {
        public SimInternalRelayFunctionBlock(Parameter parameter, IFunctionBlock block) : base(parameter)
        {
            functionBlock = block;
        }

        /// <summary>
        /// An unconnected input writes off; an inverted input connector inverts the state.
        /// </summary>
        public override void Execute(SimPLC simPLC)
        {
            SetOneBitValue(GetStateOfSourceConnector(simPLC, functionBlock.InputConnectors[0], false), simPLC);
        }
    }
}
