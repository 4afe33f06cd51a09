namespace WindLDR.MonitorSimulationManager
{
    /// <summary>
    /// Simulation control for the simulated PLC: the scan, watchdog, power events, forcing and
    /// manual or automatic stepping.
    /// </summary>
    public interface ISimulationHandler : IMonitorSimulationHandler
    {
        /// <summary>
        /// Runs the downloaded program on the simulated PLC.
        /// </summary>
        void Execute();

        /// <summary>
        /// Loads data from the datafolder and then creates the tree of simlated instructions.
        /// </summary>
        bool DownloadProgram();

        int GetWatchDogPreset();

        void SetWatchDogPreset(int preset);

        void PowerFailure();

        void PowerOn();

        bool ClearOperandData(char type);

        bool SuspendForce();

        bool RestartForce();

        /// <returns>ErrorCode</returns>
        int ReadForceStatus(out int status);

        void ToManualMode();

        void ToAutoMode();
    }
}
