using FBCommonInterfaces;
using WindLDR.MonitorSimulationManager.Simulation;

namespace MonitorSimulationManager.FBDSimulationMonitor.Simulation.Terminals
{
    /// <summary>
    /// Input terminal: its device is an input of the simulated controller, switched by the user,
    /// and the blocks wired to it read that device. The terminal itself computes nothing, so it
    /// keeps the base Execute.
    /// </summary>
    public class SimInputFunctionBlock : InstructionImpl
    {
        public SimInputFunctionBlock(Parameter parameter, IFunctionBlock block) : base(parameter)
        {
            functionBlock = block;
        }
    }
}
