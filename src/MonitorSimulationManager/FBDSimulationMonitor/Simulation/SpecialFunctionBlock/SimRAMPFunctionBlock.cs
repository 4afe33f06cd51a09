using FBCommonInterfaces;
using WindLDR.MonitorSimulationManager.Simulation;

namespace MonitorSimulationManager.FBDSimulationMonitor.Simulation.SpecialFunctionBlock
{
    /// <summary>
    /// Trapezoidal (ramp) pulse control block: on the controller it accelerates, runs and
    /// decelerates a pulse output while its start input is on. The simulator has no pulse output
    /// hardware, so the block's output shows the pulse output running.
    /// </summary>
    public class SimRAMPFunctionBlock : InstructionImpl
    {
        public SimRAMPFunctionBlock(Parameter parameter, IFunctionBlock block) : base(parameter)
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
