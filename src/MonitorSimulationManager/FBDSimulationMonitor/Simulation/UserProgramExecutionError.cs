namespace MonitorSimulationManager.FBDSimulationMonitor.Simulation
{
    /// <summary>
    /// User program execution error codes (D8006) the function block simulators raise; the timer
    /// setting error is the code the ladder hour meter raises for minutes or seconds above 59.
    /// </summary>
    public enum UserProgramExecutionError
    {
        TimerSettingError = 32
    }
}
