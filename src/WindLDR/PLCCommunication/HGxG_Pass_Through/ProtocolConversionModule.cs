using System;
using System.Collections.Generic;
using System.Text;
using WindLDR.CommonInterfaces;

namespace WindLDR.PLCCommunication.HGxG_Pass_Through
{
    /// <summary>
    /// Carries maintenance frames to the controller through an operator panel (pass-through). The panel
    /// forwards the frames as they are, so a frame goes out unchanged and a reply is read up to its CR.
    /// </summary>
    public class ProtocolConversionModule
    {
        private const byte ENQ = 0x05;
        private const byte ACK = 0x06;
        private const byte CR = 0x0D;

        /// <summary>
        /// While false, the panel's own communication with the controller is stopped (frames still pass).
        /// </summary>
        private static bool hostCommunicationEnabled = true;

        private readonly IConnection connection;
        private readonly byte[] packet;
        private uint baudRate = 115200;

        public ProtocolConversionModule(IConnection connection)
            : this(connection, new byte[0])
        {
        }

        public ProtocolConversionModule(IConnection connection, byte[] packet)
        {
            this.connection = connection;
            this.packet = packet;
        }

        public static void EnableDisableHostCommunication(bool enable)
        {
            hostCommunicationEnabled = enable;
        }

        /// <summary>
        /// Splits received bytes into frames, each ending at CR.
        /// </summary>
        public static List<List<byte>> BreakIntoPackets(List<byte> data)
        {
            List<List<byte>> packets = new List<List<byte>>();
            List<byte> current = new List<byte>();
            foreach (byte value in data)
            {
                current.Add(value);
                if (value == CR)
                {
                    packets.Add(current);
                    current = new List<byte>();
                }
            }
            if (current.Count > 0)
            {
                packets.Add(current);
            }
            return packets;
        }

        public uint GetBaudRate()
        {
            return baudRate;
        }

        /// <summary>
        /// Asks the panel to change the pass-through rate: ENQ, "00", '0', 'A', 'C', the rate as 8 hex digits,
        /// BCC and CR; true when the panel acknowledges.
        /// </summary>
        public bool SendACCommand(uint newBaudRate)
        {
            List<byte> frame = new List<byte> { ENQ, (byte)'0', (byte)'0', (byte)'0', (byte)'A', (byte)'C' };
            frame.AddRange(Encoding.ASCII.GetBytes(newBaudRate.ToString("X8")));
            byte bcc = 0;
            frame.ForEach(value => bcc ^= value);
            frame.AddRange(Encoding.ASCII.GetBytes(bcc.ToString("X2")));
            frame.Add(CR);
            if (connection.Write(frame.ToArray(), frame.Count) != frame.Count)
            {
                return false;
            }
            byte[] reply = GetDecodedReply();
            if (reply.Length > 0 && reply[0] == ACK)
            {
                baudRate = newBaudRate;
                return true;
            }
            return false;
        }

        public bool DispatchPacketWithNoReplyFromPLC()
        {
            return connection.Write(packet, packet.Length) == packet.Length;
        }

        public List<byte> DispatchPacketAndGetReplyFromPLC()
        {
            if (!DispatchPacketWithNoReplyFromPLC())
            {
                return new List<byte>();
            }
            return new List<byte>(GetDecodedReply());
        }

        /// <summary>
        /// Reads one reply up to its CR; empty when nothing came before the time-out.
        /// </summary>
        public byte[] GetDecodedReply()
        {
            byte[] buffer = new byte[0x30003];
            int length = connection.ReadBySizeEx(ref buffer, buffer.Length, (int)connection.GetTimeOutMilliseconds(), false);
            byte[] reply = new byte[Math.Max(length, 0)];
            Array.Copy(buffer, reply, reply.Length);
            return reply;
        }

        /// <summary>
        /// The frame as the controller sent it.
        /// </summary>
        public List<byte> DecodeReply(List<byte> receivedPacket)
        {
            return receivedPacket;
        }
    }
}
