/*
 * Holds the last-read controller status as plain settable properties with no logic, so every value
 * reads back exactly as the monitoring code stored it.
 */
using System.Collections.Generic;
using WindLDR.CommonInterfaces.MonitorSimulationManager;

namespace WindLDR.DataClasses.Online
{
    /// <summary>
    /// The status of the connected controller as last read while monitoring: LEDs, error codes,
    /// run/stop and protection states, scan times and battery voltage.
    /// </summary>
    public class PLCStatusData : IPLCStatusData
    {
        public bool StatusLED { get; set; }

        public bool ErrorLED { get; set; }

        public bool RunLED { get; set; }

        public bool BattelyVotageLED { get; set; }

        public bool RefreshCommStatus { get; set; }

        public bool RefreshPLCStatus { get; set; }

        public uint PreviousFirmwareVersion { get; set; }

        public uint PreviousPlcType { get; set; }

        public uint PreviousErrorCode { get; set; }

        /// <summary>
        /// Starts null, as reference-type auto-properties do, until a list is assigned, so readers
        /// must allow for that.
        /// </summary>
        public List<ushort> CurrentErrorCodes { get; set; }

        public byte PreviousProtectState { get; set; }

        public byte PreviousTimCntChangeState { get; set; }

        public byte PreviousRunStopState { get; set; }

        public uint PreviousCurrentInt { get; set; }

        public uint PreviousCurrentDec { get; set; }

        public uint PreviousMaximumInt { get; set; }

        public uint PreviousMaximumDec { get; set; }

        public string PreviousDateTime { get; set; }

        /// <summary>
        /// Nullable, so it has a third state: null means no result has been stored, which is
        /// distinct from true or false.
        /// </summary>
        public bool? IsReleaseProtectSuccessful { get; set; }

        public char ForceStatus { get; set; }

        public bool ErrorStatus { get; set; }

        public bool BattleyVolageLEDBetweenRange { get; set; }

        /// <summary>
        /// Unsigned, so a stored voltage reading can never be negative.
        /// </summary>
        public uint BatteryVoltage { get; set; }
    }
}
