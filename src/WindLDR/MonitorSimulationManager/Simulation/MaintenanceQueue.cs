using System.Collections.Generic;

namespace WindLDR.MonitorSimulationManager.Simulation
{
    /// <summary>
    /// Control characters that frame a maintenance-protocol request: it starts with ENQ (0x05, the
    /// only start GetReplyData answers) and ends with CR.
    /// </summary>
    public enum CtrlChar : byte
    {
        STX = 0x05,
        CR = 0x0D
    }

    /// <summary>
    /// Receive state of a maintenance frame: STX seen and waiting for CR, or CR received.
    /// </summary>
    public enum RxdStatus
    {
        ExpectingCR = 1,
        ExpectingCRCompleted = 2
    }

    /// <summary>
    /// Bytes of one frame received on a port, with the frame's receive status.
    /// </summary>
    public class MaintenanceQueue
    {
        /// <summary>Received bytes in arrival order.</summary>
        public List<byte> serialPortData = new List<byte>();
        private int portNo;
        private int status;

        public MaintenanceQueue()
        {
        }

        /// <summary>
        /// Queue of one port (-1 for the web page editor, which uses no port).
        /// </summary>
        public MaintenanceQueue(int portNo)
        {
            this.portNo = portNo;
        }

        public int PortNo
        {
            get { return portNo; }
        }

        public int Status
        {
            get { return status; }
            set { status = value; }
        }

        public void AddData(byte data)
        {
            serialPortData.Add(data);
        }

        public byte GetData(int index)
        {
            return serialPortData[index];
        }

        public int GetDataLength()
        {
            return serialPortData.Count;
        }
    }
}
