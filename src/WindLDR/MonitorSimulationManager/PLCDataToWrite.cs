using System.Collections.Generic;
using WindLDR.Globals.Enums;

namespace WindLDR.MonitorSimulationManager
{
    /// <summary>
    /// One request pushed onto RegisterItemsToWrite: what to write to the controller (clock,
    /// protection code, power failure …) and the words that go with it. The monitor thread pops
    /// and carries it out in WritePLCStatus.
    /// </summary>
    public class PLCDataToWrite
    {
        public PLCDataToWrite(EnumPLCData plcStatusDataType, List<ushort> plcStatusDataToWrite)
        {
            PLCStatusDataType = plcStatusDataType;
            PLCStatusDataToWrite = plcStatusDataToWrite;
        }

        /// <summary>The kind of request.</summary>
        public EnumPLCData PLCStatusDataType { get; private set; }

        /// <summary>The words written with the request (may be empty).</summary>
        public List<ushort> PLCStatusDataToWrite { get; private set; }
    }
}
