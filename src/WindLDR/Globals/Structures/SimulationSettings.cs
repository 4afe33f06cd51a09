namespace WindLDR.Globals.Structures
{
    /// <summary>
    /// Settings of the simulator kept in the [Simulation] section of WINDLDR.ini.
    /// </summary>
    public struct SimulationSettings
    {
        /// <summary>
        /// Port the simulated controller answers on.
        /// </summary>
        public int PortNumber;

        /// <summary>
        /// Communication mode of the simulation port.
        /// </summary>
        public int CommunicationMode;

        /// <summary>
        /// Watchdog timer in milliseconds.
        /// </summary>
        public int WatchdogTimer;
    }
}
