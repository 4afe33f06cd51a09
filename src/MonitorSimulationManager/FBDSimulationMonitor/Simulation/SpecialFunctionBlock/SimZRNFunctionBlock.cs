using FBCommonInterfaces;
using WindLDR.MonitorSimulationManager.Simulation;

namespace MonitorSimulationManager.FBDSimulationMonitor.Simulation.SpecialFunctionBlock
{
    /// <summary>
    /// Zero return block: on the controller it drives a pulse output toward the origin until the
    /// origin (DOG) input turns on. The simulator has no pulse output hardware, so the block's
    /// output shows the return running: from the start input until the DOG input (input 2)
    /// turns on.
    /// </summary>
    public class SimZRNFunctionBlock : InstructionImpl
    {
        public SimZRNFunctionBlock(Parameter parameter, IFunctionBlock block) : base(parameter)
        {
            functionBlock = block;
        }

        /// <summary>
        /// The output is on while the start input is on and the DOG input, when the block has one, is
        /// off.
        /// </summary>
        public override void Execute(SimPLC simPLC)
        {
            bool start = GetStateOfSourceConnector(simPLC, functionBlock.InputConnectors[0], false);
            bool origin = functionBlock.InputConnectors.Length > 1 && GetStateOfSourceConnector(simPLC, functionBlock.InputConnectors[1], false);
            SetOneBitValue(start && !origin, simPLC, functionBlock);
        }
    }
}
