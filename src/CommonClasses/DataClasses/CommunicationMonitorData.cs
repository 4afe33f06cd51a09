/*
 * Carries one communication monitor record: connection, protocol, type and status values, a
 * length, and byte payloads. The constructor allocates a four-byte IP address, five status
 * register addresses and two empty byte lists, so none of them starts null.
 */
using System;
using System.Collections.Generic;

namespace CommonClasses.DataClasses
{
    public class CommunicationMonitorData
    {
        public int dataNo { get; set; }
        public D2STATUS d2status { get; set; }
        public CONNECTKIND connect { get; set; }
        public PROTOCOL Protocol { get; set; }
        public TYPE Type { get; set; }
        public D2STATUS status { get; set; }
        public int length { get; set; }
        public int[] statusRegisterAddress { get; set; }
        public List<byte> verifyResult { get; set; }
        public List<byte> binaryData { get; set; }
        public byte[] IpAddress { get; set; }
        public CommunicationMonitorData()
        {
            IpAddress = new byte[4];
            statusRegisterAddress = new int[5];
            verifyResult = new List<byte>();
            binaryData = new List<byte>();
        }
    }
}
