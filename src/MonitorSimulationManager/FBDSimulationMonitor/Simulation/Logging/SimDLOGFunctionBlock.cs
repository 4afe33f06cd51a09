using FBCommonInterfaces;
using WindLDR.MonitorSimulationManager.Simulation;

namespace MonitorSimulationManager.FBDSimulationMonitor.Simulation.Logging
{
    /// <summary>
    /// Data log block: on the controller it writes its devices to the memory card while its input
    /// is on. The simulator has no memory card, so the block's output shows whether logging runs.
    /// </summary>
    public class SimDLOGFunctionBlock : InstructionImpl
    {
        public SimDLOGFunctionBlock(Parameter parameter, IFunctionBlock block) : base(parameter)
        {
            functionBlock = block;
        }

        public override void Execute(SimPLC simPLC)
        {
            SetOneBitValue(GetStateOfSourceConnector(simPLC, functionBlock.InputConnectors[0], false), simPLC, functionBlock);
        }
    }
}
