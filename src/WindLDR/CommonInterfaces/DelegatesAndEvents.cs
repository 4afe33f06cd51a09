/*
 * Declares callback signatures for monitor start, network adapter lookup and data file progress,
 * plus a cloneable auto-write settings contract made of four flags, each paired with a start and
 * an end number.
 */
using WindLDR.CommonInterfaces.RungManagement;

namespace WindLDR.CommonInterfaces
{
    /// <summary>
    /// Returns a success flag and hands back the monitor port through the out parameter, which any
    /// target method must assign before it returns.
    /// </summary>
    public delegate bool DelPreparationForMonitorStart(string ipHostName, int maintenancePortNo, out int monitorPortNo);
    public delegate void DelCheckAndAddIPAddress(string iniNetworkAdapterName, string selectedIPAddress, bool showMessage);
    public delegate string DelGetNetworkAdapterName();

    public delegate void DataFileManagerProgress(int percent);
    public delegate void DataFileManagerOperationInit(int totalFiles);
    public delegate void DataFileManagerFileCount(int count);

    public interface IAutoWriteSettings
    {
        IAutoWriteSettings DeepClone();
        bool IsPLCPoweredOn { get; set; }
        /// <summary>
        /// Each flag has an int start and end pair; nothing in this contract requires the start to
        /// be at or below the end.
        /// </summary>
        int PlcPoweredStartNo { get; set; }
        int PlcPoweredEndtNo { get; set; }
        bool IsUserProgramDWCompleted { get; set; }
        int PlcDWStartNo { get; set; }
        int PlcDWEndNo { get; set; }
        bool IsPLCRunning { get; set; }
        int PlcRunningStartNo { get; set; }
        int PlcRunningEndNo { get; set; }
        bool IsDataError { get; set; }
        int DataErrorStartNo { get; set; }
        int DataErrorEndNo { get; set; }
    }
}
