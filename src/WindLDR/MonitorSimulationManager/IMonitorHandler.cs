/*
 * Extends the operations shared with simulation with monitor-only ones: data link setup, error
 * status and calendar clock reads, program protect codes, firmware version, data clearing and
 * force suspension.
 */
using System.Collections.Generic;
using CommunicationManager;
using FBD.CommonEnumerations;
using WindLDR.CommonInterfaces.MonitorSimulationManager;
using WindLDR.Globals.Enums;

namespace WindLDR.MonitorSimulationManager
{
    public interface IMonitorHandler : IMonitorSimulationHandler
    {
        bool InitializeDataLinkCommunication();
        bool ReadErrorStatus(List<ushort> a_errorData, byte[] status);

        string ReadCalendarClock();

        bool WriteUserProgramProtectCode(byte protectType, List<ushort> protectCode);

        bool ReleaseUserProgramProtect(List<ushort> protectCode);

        int ReadPlcFirmwareVersion();

        bool DataClear(char type);

        /// <returns>ErrorCode</returns>
        int SuspendForce(bool suspend);
    }
}
