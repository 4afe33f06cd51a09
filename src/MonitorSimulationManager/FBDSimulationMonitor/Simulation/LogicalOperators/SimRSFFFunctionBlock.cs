using FBCommonInterfaces;
using WindLDR.MonitorSimulationManager.Simulation;

namespace MonitorSimulationManager.FBDSimulationMonitor.Simulation.LogicalOperators
{
    /// <summary>
    /// RS flip-flop block: S (input 1) turns the output on and R (input 2) turns it off; the output
    /// keeps its state while both are off, and R wins when both are on.
    /// </summary>
    public class SimRSFFFunctionBlock : InstructionImpl
    {
        bool state;

        public SimRSFFFunctionBlock(Parameter parameter, IFunctionBlock block) : base(parameter)
        {
            functionBlock = block;
        }

        /// <summary>
        /// Unconnected inputs count as off.
        /// </summary>
        public override void Execute(SimPLC simPLC)
        {
            bool set = GetStateOfSourceConnector(simPLC, functionBlock.InputConnectors[0], false);
            bool reset = GetStateOfSourceConnector(simPLC, functionBlock.InputConnectors[1], false);
            if (reset) { state = false; }
            else if (set) { state = true; }
            SetOneBitValue(state, simPLC, functionBlock);
        }
    }
}
