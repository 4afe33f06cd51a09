using FBCommonInterfaces;
using WindLDR.MonitorSimulationManager.Simulation;

namespace MonitorSimulationManager.FBDSimulationMonitor.Simulation.Interface
{
    /// <summary>
    /// Message block: on the controller it shows its message on the display while its input is on.
    /// The simulator has no display, so the block's output shows whether the message is shown.
    /// </summary>
    public class SimMSGFunctionBlock : InstructionImpl
    {
        public SimMSGFunctionBlock(Parameter parameter, IFunctionBlock block) : base(parameter)
        {
            functionBlock = block;
        }

        public override void Execute(SimPLC simPLC)
        {
            SetOneBitValue(GetStateOfSourceConnector(simPLC, functionBlock.InputConnectors[0], false), simPLC, functionBlock);
        }
    }
}
