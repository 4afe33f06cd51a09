using System.Diagnostics;

namespace WindLDR.MonitorSimulationManager.Simulation
{
    /// <summary>
    /// Free-running 16-bit millisecond counter; it wraps at 65536, so differences of two readings
    /// taken as ushort give the elapsed milliseconds.
    /// </summary>
    public class RingCounter
    {
        private Stopwatch stopwatch = Stopwatch.StartNew();

        public ushort GetCurrentValue()
        {
            return (ushort)(stopwatch.ElapsedMilliseconds & 0xFFFF);
        }
    }
}
