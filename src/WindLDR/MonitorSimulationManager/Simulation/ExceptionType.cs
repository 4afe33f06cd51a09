/*
 * Lists the exception kinds the simulation distinguishes: power failure, watchdog error and
 * termination.
 */
namespace WindLDR.MonitorSimulationManager.Simulation
{
    enum ExceptionType
    {
        PowerFailure,
        WatchDogErrorException,
        TerminateException
    }
}
