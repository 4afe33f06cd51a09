/*
 * Binds a function block to the base instruction through its constructor; the class declares no
 * Execute of its own.
 */
using FBCommonInterfaces;
using WindLDR.MonitorSimulationManager.Simulation;

namespace MonitorSimulationManager.FBDSimulationMonitor.Simulation.Compare
{
    public class SimRCMPFunctionBlock : InstructionImpl
    {
        public SimRCMPFunctionBlock(Parameter a_Parameter, IFunctionBlock block) : base(a_Parameter)
        {
            functionBlock = block;
        }
    }
}
