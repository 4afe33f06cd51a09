using FBCommonInterfaces;
using WindLDR.MonitorSimulationManager.Simulation;

namespace MonitorSimulationManager.FBDSimulationMonitor.Simulation.SpecialFunctionBlock
{
    /// <summary>
    /// PWM output block: on the controller it sends a pulse-width modulated signal on its pulse
    /// output while its start input is on. The simulator has no pulse output hardware, so the
    /// block's output shows the PWM output running.
    /// </summary>
    public class SimPWMFunctionBlock : InstructionImpl
    {
        public SimPWMFunctionBlock(Parameter parameter, IFunctionBlock block) : base(parameter)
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
