using FBCommonInterfaces;
using WindLDR.MonitorSimulationManager.Simulation;

namespace MonitorSimulationManager.FBDSimulationMonitor.Simulation.SpecialFunctionBlock
{
    /// <summary>
    /// Advanced ramp pulse control block: on the controller it runs a pulse output through its
    /// table of ramp steps while its start input is on. The simulator has no pulse output
    /// hardware, so the block's output shows the pulse output running.
    /// </summary>
    public class SimARAMPFunctionBlock : InstructionImpl
    {
        public SimARAMPFunctionBlock(Parameter parameter, IFunctionBlock block) : base(parameter)
        {
            functionBlock = block;
        }

        /// <summary>
        /// The output is on while the start input is on.
        /// </summary>
        public override void Execute(SimPLC simPLC)
        {
            bool start = GetStateOfSourceConnector(simPLC, functionBlock.InputConnectors[0], false);
            SetOneBitValue(start, simPLC, functionBlock);
        }
    }
}
