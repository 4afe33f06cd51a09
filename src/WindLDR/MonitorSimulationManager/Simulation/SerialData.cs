using System;
using System.Collections.Generic;

namespace WindLDR.MonitorSimulationManager.Simulation
{
    /// <summary>
    /// Kind of a communication log entry.
    /// </summary>
    public enum PortData
    {
        RequestFromExternalDevice,
        ResponseToExternalDevice,
        SendDataToExternalDevice,
        IngoreReceivedData,
        InvalidCRReceived
    }

    /// <summary>
    /// One entry of the simulator's serial communication log: its kind (PortData), the time and
    /// a copy of the bytes.
    /// </summary>
    public class SerialData
    {
        private int dataType;
        private DateTime time = DateTime.Now;
        private List<byte> data;

        /// <summary>
        /// Keeps the first count bytes of data.
        /// </summary>
        public SerialData(int dataType, int count, List<byte> data)
        {
            this.dataType = dataType;
            this.data = data.GetRange(0, Math.Min(count, data.Count));
        }

        public SerialData(int dataType, List<byte> data)
            : this(dataType, data.Count, data)
        {
        }

        public int DataType
        {
            get { return dataType; }
        }

        public DateTime Time
        {
            get { return time; }
        }

        public List<byte> Data
        {
            get { return data; }
        }
    }
}
