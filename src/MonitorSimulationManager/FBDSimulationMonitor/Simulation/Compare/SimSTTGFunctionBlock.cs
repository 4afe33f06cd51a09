/*
 * Holds a threshold comparison with hysteresis that keeps its previous output while the value lies
 * between the two thresholds.
 */
using FBCommonInterfaces;
using WindLDR.MonitorSimulationManager.Simulation;

namespace MonitorSimulationManager.FBDSimulationMonitor.Simulation.Compare
{
    public class SimSTTGFunctionBlock : InstructionImpl
    {
        bool curState;
        public SimSTTGFunctionBlock(Parameter a_Parameter, IFunctionBlock block) : base(a_Parameter)
        {
            functionBlock = block;
        }

        /// <summary>
        /// With on 100 and off 50, a value of 120 gives true, 80 keeps the given state and 50 gives
        /// false. When on is not above off, the result is true only for on &lt;= value &lt; off,
        /// with no memory.
        /// </summary>
        private bool HysteresisCompare(bool state, long onThreshold, long offThreshold, long value)
        {
            bool result = state;
            if (onThreshold > offThreshold) // Normal up mode
            {
                if (value > onThreshold) { result = true; }
                else if(value <= offThreshold) { result = false; }
            }
            else // Reversed down mode
            {
                if (onThreshold <= value && value < offThreshold) { result = true; }
                else { result = false; }
            }
            return result;
        }
    }
}
