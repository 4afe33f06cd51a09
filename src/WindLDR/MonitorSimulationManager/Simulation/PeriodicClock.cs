using System.Diagnostics;
using WindLDR.Globals.Enums;

namespace WindLDR.MonitorSimulationManager.Simulation
{
    /// <summary>
    /// Clock pulses of the special internal relays: each clock is on for the first half of its
    /// period and off for the second half, measured from the start of the simulator.
    /// </summary>
    public class PeriodicClock
    {
        private Stopwatch stopwatch = Stopwatch.StartNew();

        private static long GetPeriod(EnumClock clockType)
        {
            switch (clockType)
            {
                case EnumClock.Clock1S:
                    return 1000;
                case EnumClock.Clock100Msec:
                    return 100;
                case EnumClock.Clock10Msec:
                    return 10;
                default:
                    return 0;
            }
        }

        public bool GetClockState(EnumClock clockType)
        {
            long period = GetPeriod(clockType);
            if (period == 0)
            {
                return false;
            }
            return (stopwatch.ElapsedMilliseconds % period) < (period / 2);
        }
    }
}
