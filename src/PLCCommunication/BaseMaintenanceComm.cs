/*
 * Frames maintenance commands for an FT-series controller and exchanges them over one TCP
 * connection. Open creates the client and stream that SendMaintenanceData then uses.
 * SendToNetworkStream adds two prefixes: a 14-byte network layer carrying the total frame size,
 * and a 4-byte application header carrying a rolling transaction byte. ReceiveFromNetworkStream
 * reads a reply by that same size field and strips both layers. The Create*CommandData builders
 * produce ASCII frames of ENQ, device number, order bytes, a two-letter command, optional payload,
 * a two-character hex XOR check and CR; VerifyReply checks the stripped reply's first byte and,
 * for STX replies, its check characters.
 */
using System;

namespace PLCCommunication
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Net.Sockets;
    using System.Text;

    /// <summary>
    /// Base maintenance communication class for FT2J/FT1J.
    /// </summary>
    public class BaseMaintenanceComm
    {
        /// <summary>
        /// Set only by a successful Open and null until then, which IsOpened treats as not
        /// connected.
        /// </summary>
        protected TcpClient tcpClient;
        protected NetworkStream networkStream;
        /// <summary>
        /// Static, so every instance and every frame sent in the process draws from one counter
        /// through GetTnsID.
        /// </summary>
        protected static byte tnsID = 0;

        /// <summary>
        /// Sent as the fourth and fifth bytes of every command frame built here; protected so a
        /// derived class can change it.
        /// </summary>
        protected byte[] order = new byte[] { 0x46, 0x46 };

        /// <summary>
        /// Fixed byte counts of the two prefixes. CreateNetworkLayer and CreateApplicationHeader
        /// throw if they build any other length, and ReceiveFromNetworkStream relies on these
        /// counts to find where reply data starts.
        /// </summary>
        protected static readonly int networkLayerSize = 14;
        protected static readonly int applicationDataLayerHeaderSize = 4;

        /// <summary>
        /// Gets or sets the port number to use when connecting to a TCP/IP server
        /// </summary>
        public virtual int PortNumber { get; set; }

        /// <summary>
        /// Gets or sets the server to connect to.
        /// </summary>
        public virtual string HostName { get; set; }

        /// <summary>
        /// Gets or sets the time in milliseconds that must elapse before a read operation times out.
        /// </summary>
        public virtual int ReceiveTimeOut { get; set; }
        /// <summary>
        /// Gets or sets the time in milliseconds that must elapse before a write operation times out.
        /// </summary>
        public virtual int SendingTimeOut { get; set; }

        /// <summary>
        /// Both timeouts default to 5000 ms. They are copied to the stream only inside Open, so
        /// changing them afterwards doesn't affect an open connection.
        /// </summary>
        public BaseMaintenanceComm()
        {
            this.ReceiveTimeOut = 5 * 1000;
            this.SendingTimeOut = 5 * 1000;
        }

        /// <summary>
        /// Creates the TCP/IP communication object so that it can begin transmitting.
        /// </summary>
        /// <param name="hostName">
        /// A <see cref="System.String"/> containing the ip address of the server.
        /// </param>
        /// <param name="portNumber">
        /// An <see cref="System.Int32"/> containing the port number of the server.
        /// </param>
        /// <returns>True if connected else false</returns>
        public virtual bool Open(string hostName, int portNumber)
        {
            // Any failure, such as an unresolvable host or a refused connection, is swallowed and
            // reported as false; HostName and PortNumber are already updated by then.
            try
            {
                this.HostName = hostName;
                this.PortNumber = portNumber;
                // The TcpClient constructor connects synchronously, so this call blocks until it
                // has connected or failed.
                this.tcpClient = new TcpClient(this.HostName, this.PortNumber);
                this.networkStream = this.tcpClient.GetStream();
                this.networkStream.ReadTimeout = this.ReceiveTimeOut;
                this.networkStream.WriteTimeout = this.SendingTimeOut;

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// check if network connection is open
        /// </summary>
        /// <returns>true if connected else false</returns>
        public virtual bool IsOpened()
        {
            try
            {
                // Connected reflects the socket state as of the last I/O, so this can still return
                // true after the peer has gone, until a read or write fails.
                if (this.tcpClient != null && this.tcpClient.Connected)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// This function create network layer and application data layer and send the application data
        /// through the specified network stream.
        /// </summary>
        /// <param name="ns">
        /// A <see cref="NetworkStream"/> the specified network stream.
        /// </param>
        /// <param name="applicationData">
        /// A <see cref="System.Byte[]"/> containing application data to be sent.
        /// </param>
        public static void SendToNetworkStream(NetworkStream ns, byte[] applicationData)
        {
            // The size field counts the whole frame, both prefixes included; for the 10-byte frame
            // from CreateABCommandData it is 14 + 4 + 10 = 28.
            int dataSize = networkLayerSize + applicationDataLayerHeaderSize + applicationData.Length;

            List<byte> networkData = new List<byte>();
            networkData.AddRange(CreateNetworkLayer(dataSize));
            networkData.AddRange(CreateApplicationHeader());
            networkData.AddRange(applicationData);

            // Exceptions from Write or Flush propagate to the caller; SendMaintenanceData catches
            // them.
            ns.Write(networkData.ToArray(), 0, networkData.Count);
            ns.Flush();
        }

        /// <summary>
        /// This function receive the reply data through the specified network stream,
        /// extract the proper data (discard network layer and application data layer) and return it.
        /// </summary>
        /// <param name="ns">
        /// A <see cref="NetworkStream"/> the specified network stream.
        /// </param>
        /// <returns>
        /// A <see cref="System.Byte[]"/> containing proper reply data.
        /// </returns>
        public static byte[] ReceiveFromNetworkStream(NetworkStream ns)
        {
            // Only the first four bytes of the network layer are read here, because the big-endian
            // total frame size sits at indexes 2 and 3, matching what CreateNetworkLayer writes.
            byte[] networkHeaderData = new byte[4];
            if (ns.Read(networkHeaderData, 0, networkHeaderData.Length) < networkHeaderData.Length)
            {
                return new byte[0];
            }

            // Sizes below the 18 bytes of both prefixes cannot hold a frame and yield an empty
            // array, which VerifyReply then rejects.
            int totalSize = (networkHeaderData[2] << 8) | networkHeaderData[3];
            if (totalSize < networkLayerSize + applicationDataLayerHeaderSize)
            {
                return new byte[0];
            }

            // Remainder of the frame after the four bytes already read.
            int dataSize = totalSize - networkHeaderData.Length;

            byte[] receiveData = new byte[dataSize];
            int received = 0;
            // Read may return fewer bytes than asked, so this loops until the whole remainder
            // arrives. A return of zero means the peer closed the stream, and the partial frame is
            // dropped; a timeout throws instead.
            while (received < dataSize)
            {
                int read = ns.Read(receiveData, received, dataSize - received);
                if (read <= 0)
                {
                    return new byte[0];
                }

                received += read;
            }

            // Payload length is the total size minus both prefixes. For example, totalSize 30
            // gives dataSize 26 and step 26 + 4 - 18 = 12, copied from index 14 of receiveData,
            // where the payload begins once the four header bytes are already consumed.
            int step = dataSize + networkHeaderData.Length - (networkLayerSize + applicationDataLayerHeaderSize);
            byte[] properReceivedData = new byte[step];

            Array.Copy(receiveData, (networkLayerSize + applicationDataLayerHeaderSize) - networkHeaderData.Length, properReceivedData, 0, step);
            return properReceivedData;
        }

        /// <summary>
        /// This function is a virtual function. The functionality is to send maintenance
        /// command data to the PLC and receive proper reply data.
        /// Derived class should override this function.
        /// </summary>
        /// <param name="cmdData">
        /// A <see cref="System.Byte[]"/> containing maintenance command data to be sent.
        /// </param>
        /// <returns>
        /// A <see cref="System.Byte[]"/> containing proper reply data.
        /// </returns>
        protected virtual byte[] SendMaintenanceData(byte[] cmdData)
        {
            try
            {
                SendToNetworkStream(this.networkStream, cmdData);
                return ReceiveFromNetworkStream(this.networkStream);
            }
            catch
            {
                return new byte[0];
            }
        }

        /// <summary>
        /// This function check error code according to reply data, the BCC code of reply data and so on.
        /// Derived class should override this function.
        /// </summary>
        /// <param name="replyData">
        /// A <see cref="System.Byte[]"/> containing reply data.
        /// </param>
        /// <param name="replyLength"> Reply data length</param>
        /// <returns>
        /// true if there is no error else false.
        /// </returns>
        public virtual bool VerifyReply(byte[] replyData, int replyLength)
        {
            // replyLength is passed separately from the array and fixes where the check characters
            // are read, so callers pass replyData.Length. An empty reply from a failed exchange is
            // rejected here before any index is read.
            if (replyLength == 0)
            {
                return false;
            }

            // Character Code: ACK and STX
            if ((replyData[0] != 0x06) && (replyData[0] != 0x02))
            {
                // Only replies starting with ACK (0x06) or STX (0x02) count as success.
                return false;
            }

            // Only STX replies carry check characters; ACK replies pass on their first byte alone.
            if (NeedsReplyBCCChecking(replyData))
            {
                // Ascii hex data - check sum
                if (replyLength < 4)
                {
                    return false;
                }

                // The last three bytes are taken as the two hex check characters and a terminator,
                // so the XOR covers everything before them, including the leading STX. For
                // example, a 10-byte reply is XORed over bytes 0 to 6 and compared with the
                // characters at 7 and 8.
                uint verifyBCC = CalculateBCC(replyData, replyLength - 3);

                // The two check characters are parsed as hex; non-hex characters fail the parse
                // and the reply is rejected.
                byte[] uintHex = new byte[] { replyData[replyLength - 3], replyData[replyLength - 2], 0x00 };
                uint replyBCC = 0;

                ////
                // HEX String + Null -> Int
                ////
                if (!uint.TryParse(
                    Encoding.ASCII.GetString(uintHex),
                System.Globalization.NumberStyles.HexNumber,
                null,
                out replyBCC))
                {
                    return false;
                }

                if (verifyBCC != replyBCC)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Close connection
        /// </summary>
        /// <returns>True if conection succesfull else false</returns>
        public virtual bool Close()
        {
            try
            {
                // On a connection that was never opened or has dropped, Close does nothing and
                // still returns true.
                if (this.IsOpened())
                {
                    this.networkStream.Close();
                    this.tcpClient.Close();
                }

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// This function calculate BCC code.
        /// </summary>
        /// <param name="commandData">
        /// A <see cref="System.Byte[]"/> containing command data the BCC code will be calculated.
        /// </param>
        /// <returns>
        /// A <see cref="System.UInt32"/> containing BCC code.
        /// </returns>
        public static uint CalculateBCC(byte[] commandData)
        {
            uint bcc = 0;

            // XOR of all bytes, so the result always fits in a byte; for example, bytes 0x05 and
            // 0x41 give 0x44, and an empty array gives 0.
            foreach (byte b in commandData)
            {
                bcc ^= b;
            }

            return bcc;
        }

        /// <summary>
        /// This function calculate BCC code.
        /// </summary>
        /// <param name="commandData">
        /// A <see cref="System.Byte[]"/> containing command data the BCC code will be calculated.
        /// </param>
        /// <param name="length">
        /// A <see cref="System.UInt32"/> containing data length the BCC code will be calculated.
        /// </param>
        /// <returns>
        /// A <see cref="System.UInt32"/> containing BCC code.
        /// </returns>
        public static uint CalculateBCC(byte[] commandData, int length)
        {
            uint bcc = 0;

            // Same XOR as the single-argument overload, but over only the first length bytes; a
            // length beyond the array throws on indexing.
            for (uint i = 0; i < length; i++)
            {
                bcc ^= commandData[i];
            }

            return bcc;
        }

        /// <summary>
        /// Check if the reply data need BCC checking.
        /// </summary>
        /// <param name="replyArray"> Reply data array</param>
        /// <returns>True if BCC is needed else false.</returns>
        public static bool NeedsReplyBCCChecking(byte[] replyArray)
        {
            // Null or single-byte arrays are reported as not needing a check.
            if (replyArray == null || replyArray.Length <= 1)
            {
                return false;
            }

            // STX
            if (replyArray[0] == 0x02)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// The command builders format this with {0:X2}, so every frame carries the two ASCII
        /// characters "FF" as its device number.
        /// </summary>
        public int GetDeviceNumber() { return 0xFF; }

        /// <summary>
        /// Convert string to ascii hex array
        /// </summary>
        /// <param name="src"> source string</param>
        /// <param name="maxLength"> Maximum length</param>
        /// <returns>Hex value in byte array</returns>
        public static byte[] ConvertToAsciiHexArrayFromString(string src, int maxLength)
        {
            // Each character becomes two uppercase hex digits of its ASCII code, and characters
            // outside ASCII become '?' first. For example, "AB" with maxLength 2 gives the ASCII
            // text "41420000".
            byte[] srcAscii = Encoding.ASCII.GetBytes(src);
            List<byte> hexList = new List<byte>();

            for (int i = 0; i < srcAscii.Length; i++)
            {
                byte[] hexAscii = Encoding.ASCII.GetBytes(string.Format("{0:X2}", srcAscii[i]));

                hexList.Add(hexAscii[0]);
                hexList.Add(hexAscii[1]);
            }

            // The result is always exactly maxLength * 2 bytes: shorter input is padded with '0'
            // characters and longer input is cut off.
            byte[] maxHexAscii = Enumerable.Repeat((byte)0x30, maxLength * 2).ToArray<byte>();
            int step = Math.Min(maxHexAscii.Length, hexList.Count);

            Array.Copy(hexList.ToArray(), maxHexAscii, step);
            return maxHexAscii;
        }

        /// <summary>
        /// Convert the ascii hex array to string
        /// </summary>
        /// <param name="src"> source in byte </param>
        /// <param name="offset">index to src array</param>
        /// <param name="length">length</param>
        /// <returns>string value of the hex value</returns>
        public static string ConvertToStringFromAsciiHexArray(byte[] src, int offset, int length)
        {
            try
            {
                string result = string.Empty;

                // Copies pairs of bytes as characters without decoding them, so the result is the
                // hex text itself; for example, bytes for "3F" give "3F". An odd length or a range
                // past the array end throws inside and yields an empty string.
                for (int i = 0; i < length; i += 2)
                {
                    result += string.Format("{0}{1}",
                        Convert.ToChar(src[offset + i]),
                        Convert.ToChar(src[offset + i + 1]));
                }

                return result;
            }
            catch
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Encrypt password
        /// </summary>
        /// <param name="passWord">A <see cref="string"/>providing password</param>
        /// <param name="maxLength">Maximum length</param>
        /// <returns>Encrypted hex value in byte array</returns>
        public static byte[] EncryptPassword(string passWord, int maxLength)
        {
            // Each character's code is shifted left one bit, cut to its low byte, and written as
            // two uppercase hex characters into a buffer of maxLength * 2 '0' characters. For
            // example, 'A' (0x41) becomes 0x82 and so "82", and "AB" with maxLength 16 gives
            // "8284" followed by 28 '0' characters.
            char[] passwordUni = passWord.ToCharArray();
            char[] password = new char[passwordUni.Length];

            for (int i = 0; i < password.Length; i++)
            {
                password[i] = '\x30';   // '0'
            }

            // Overwrites every slot filled by the loop above.
            for (int i = 0; i < password.Length; i++)
            {
                password[i] = (char)((passwordUni[i] << 1) & 0xff);
            }

            int c = 0;
            // Unused tail positions stay '0' (0x30), so short passwords are padded on the right.
            byte[] pass = new byte[maxLength * 2];

            for (int i = 0; i < pass.Length; i++)
            {
                pass[i] = 0x30;
            }

            for (int i = 0; i < password.Length; i++)
            {
                string hexString = string.Format("{0:X2}", Convert.ToInt32(password[i]));
                pass[c++] = (byte)hexString[0];
                pass[c++] = (byte)hexString[1];
            }

            return pass;
        }

        /// <summary>
        /// This function creates network layer.
        /// </summary>
        /// <returns>
        /// A <see cref="System.Byte[]"/> containing created network layer.
        /// </returns>
        protected static byte[] CreateNetworkLayer(int size)
        {
            // Fixed 14-byte layout: two header bytes, the total frame size as two big-endian
            // bytes, and ten fixed bytes.
            List<byte> networkLayer = new List<byte>
            {
                0x01, 0x00, // Header
            };

            // Only sizes that fit in the 16-bit size field are accepted.
            if (size > ushort.MaxValue)
            {
                throw new Exception(string.Format("CreateNetworkLayer : size error({0})", size));
            }

            // For example, size 28 (0x001C) is written as 0x00 then 0x1C; ReceiveFromNetworkStream
            // reads the reply size back the same way.
            networkLayer.Add(unchecked((byte)((size & 0xFF00) >> 8))); // Size big endian
            networkLayer.Add(unchecked((byte)(size & 0xFF)));

            networkLayer.AddRange(new byte[] {
                0x00, 0x01, 0x00, 0x00, 0x00,
                0x00, 0x00, 0x00, 0x00, 0x00 });

            // Guards the 14-byte length that ReceiveFromNetworkStream relies on when stripping the
            // reply.
            if (networkLayer.Count != networkLayerSize)
            {
                throw new Exception(string.Format("CreateNetworkLayer : all size error({0})", networkLayer.Count));
            }

            return networkLayer.ToArray();
        }

        /// <summary>
        /// This function get TNS ID.
        /// </summary>
        /// <returns>
        /// A <see cref="System.Byte"/> containing TNS ID.
        /// </returns>
        protected static byte GetTnsID()
        {
            // Returns the current value and advances it, wrapping from 0xFF back to 0x00, so IDs
            // run from 0 to 255 and then repeat.
            byte curTnsID = tnsID;

            if (tnsID == 0xFF)
            {
                tnsID = 0x00;
                return curTnsID;
            }

            tnsID++;
            return curTnsID;
        }

        /// <summary>
        /// This function creates application data layer header.
        /// </summary>
        /// <returns>
        /// A <see cref="System.Byte[]"/> containing created application data header.
        /// </returns>
        protected static byte[] CreateApplicationHeader()
        {
            // Each call takes a new transaction byte, so every frame sent through
            // SendToNetworkStream carries the next ID.
            List<byte> applicationHeader = new List<byte>
            {
                GetTnsID(), 0x01, 0x01, 0x01,
            };

            if (applicationHeader.Count != applicationDataLayerHeaderSize)
            {
                throw new Exception(string.Format("CreateApplicationHeader : all size error({0})", applicationHeader.Count));
            }

            return applicationHeader.ToArray();
        }

        /// <summary>
        /// This function create maintenance command data to read reading switch.
        /// </summary>
        /// <returns>
        /// A <see cref="System.Byte[]"/> containing created required maintenance command data.
        /// </returns>
        protected virtual byte[] CreateABCommandData()
        {
            // The frame is ENQ, two device-number characters, the two order bytes, the command
            // letters, two hex check characters and CR, 10 bytes in all. The check is the XOR of
            // the first seven bytes, so it excludes the CR and the check itself.
            List<byte> cmdData = new List<byte>();

            // Device Number(02)
            byte[] devNo = Encoding.ASCII.GetBytes(string.Format("{0:X2}", this.GetDeviceNumber()));

            cmdData.Add(0x05);  // ENQ: 0x05

            cmdData.Add(devNo[0]);
            cmdData.Add(devNo[1]);

            cmdData.Add(this.order[0]);
            cmdData.Add(this.order[1]);

            cmdData.Add(0x41);  // 'A'
            cmdData.Add(0x42);  // 'B'

            // The XOR result never exceeds 0xFF, so formatting it as two uppercase hex digits
            // always gives exactly two characters.
            char[] bcc = string.Format("{0:X2}", CalculateBCC(cmdData.ToArray())).ToCharArray();
            cmdData.Add((byte)bcc[0]);
            cmdData.Add((byte)bcc[1]);

            cmdData.Add(0x0D);  // CR: 0x0D

            return cmdData.ToArray();
        }

        /// <summary>
        /// This function create maintenance command data to read series id.
        /// </summary>
        /// <returns>
        /// A <see cref="System.Byte[]"/> containing created required maintenance command data.
        /// </returns>
        protected virtual byte[] CreateADCommandData()
        {
            // Same 10-byte layout as the AB frame, differing only in the command letters.
            List<byte> cmdData = new List<byte>();

            // Device Number(02)
            byte[] devNo = Encoding.ASCII.GetBytes(string.Format("{0:X2}", this.GetDeviceNumber()));

            cmdData.Add(0x05);  // ENQ: 0x05

            cmdData.Add(devNo[0]);
            cmdData.Add(devNo[1]);

            cmdData.Add(this.order[0]);
            cmdData.Add(this.order[1]);

            cmdData.Add(0x41);  // 'A'
            cmdData.Add(0x44);  // 'D'

            char[] bcc = string.Format("{0:X2}", CalculateBCC(cmdData.ToArray())).ToCharArray();

            cmdData.Add((byte)bcc[0]);
            cmdData.Add((byte)bcc[1]);

            cmdData.Add(0x0D);  // CR: 0x0D

            return cmdData.ToArray();
        }

        /// <summary>
        /// This function create maintenance command data to read series id.
        /// </summary>
        /// <returns>
        /// A <see cref="System.Byte[]"/> containing created required maintenance command data.
        /// </returns>
        protected virtual byte[] CreateLACommandData()
        {
            // Same 10-byte layout again, with command letters L and A; RequestLACommand reads its
            // reply as a length-prefixed text message.
            List<byte> cmdData = new List<byte>();

            // Device Number(02)
            byte[] devNo = Encoding.ASCII.GetBytes(string.Format("{0:X2}", this.GetDeviceNumber()));

            cmdData.Add(0x05);

            cmdData.Add(devNo[0]);
            cmdData.Add(devNo[1]);

            cmdData.Add(this.order[0]);
            cmdData.Add(this.order[1]);

            cmdData.Add(0x4C);  // 'L'
            cmdData.Add(0x41);  // 'A'

            char[] bcc = string.Format("{0:X2}", CalculateBCC(cmdData.ToArray())).ToCharArray();
            cmdData.Add((byte)bcc[0]);
            cmdData.Add((byte)bcc[1]);

            cmdData.Add(0x0D);

            return cmdData.ToArray();
        }

        /// <summary>
        /// This function create maintenance command data to send password and acquire the work item.
        /// </summary>
        /// <param name="userName">
        /// A <see cref="System.String"/> User name.
        /// </param>
        /// <param name="password">
        /// A <see cref="System.String"/> A decoded password.
        /// </param>
        /// <param name="workItem">
        /// A <see cref="System.UInt16"/> Work item.
        /// </param>
        /// <returns>
        /// A <see cref="System.Byte[]"/> containing created required maintenance command data.
        /// </returns>
        protected virtual byte[] CreateAOCommandData(string userName, string password, ushort workItem)
        {
            // Device Number(02)
            byte[] devNo = Encoding.ASCII.GetBytes(string.Format("{0:X2}", this.GetDeviceNumber()));
            // The fixed prefix shared by every command frame, followed here by fixed-width payload
            // fields.
            List<byte> cmdData = new List<byte>
            {
                0x05,           // ENQ

                devNo[0],       // Device Number : 02
                devNo[1],

                this.order[0],  // (Client Order) 'F'
                this.order[1],

                0x41, 0x4F      // 'A' 'O'
            };

            // Payload fields are fixed-width ASCII hex: 32 characters of user name, 32 reserved
            // '0', 32 of password from EncryptPassword, 32 reserved '0' and 8 of work item. The
            // whole frame is therefore 7 + 136 + 2 + 1 = 146 bytes.
            byte[] userByte = ConvertToAsciiHexArrayFromString(userName, 16);       // User name - 16Byte
            cmdData.AddRange(userByte);

            cmdData.AddRange(Enumerable.Repeat((byte)0x30, 32).ToArray<byte>());    // Reserved 1-32

            // Password
            byte[] passwordByte = EncryptPassword(password, 16);            // 16Byte
            // The password buffer is sized from maxLength 16, so up to 16 characters fit.
            cmdData.AddRange(passwordByte);

            cmdData.AddRange(Enumerable.Repeat((byte)0x30, 32).ToArray<byte>());    // Reserved 1-32

            // WorkItem
            byte[] workItemByte = Encoding.ASCII.GetBytes(
                                                string.Format("{0:X8}", (uint)workItem));       // 8Byte
            cmdData.AddRange(workItemByte);

            // The check covers the prefix and all payload fields; work item 0x4000, for example,
            // has already been appended as "00004000".
            char[] bcc = string.Format("{0:X2}", CalculateBCC(cmdData.ToArray())).ToCharArray();

            cmdData.Add((byte)bcc[0]);
            cmdData.Add((byte)bcc[1]);

            cmdData.Add(0x0D);

            return cmdData.ToArray();
        }

        /// <summary>
        /// This function creates maintenance command data to change PLC reading mode.
        /// </summary>
        /// <param name="operationData">
        /// A <see cref="System.Byte"/> containing operation mode.
        /// </param>
        /// <returns>
        /// A <see cref="System.Byte[]"/> containing created required maintenance command data.
        /// </returns>
        protected virtual byte[] CreateLHCommandData(byte operationData)
        {
            // The frame is the shared 7-byte prefix, the operation byte as two hex characters, ten
            // reserved '0' characters, the check and CR, 22 bytes in all.
            byte[] devNo = Encoding.ASCII.GetBytes(string.Format("{0:X2}", this.GetDeviceNumber()));

            List<byte> cmdData = new List<byte>
            {
                0x05,
                devNo[0],
                devNo[1],

                this.order[0],
                this.order[1],

                0x4C, // 'L',
                0x48, // 'H'
            };

            ////
            // operation data(1 byte)
            // == 0x30 (normal)
            // == 0x31 (boot ladder program operation)
            // == 0x32 (timer stop)
            // == 0x33 (switch terminal monitoring)
            // == 0x34 (I/0 fixed mode)
            ////
            byte[] opData = Encoding.ASCII.GetBytes(string.Format("{0:X2}", operationData));
            // For example, operationData 0x30 is sent as the characters "30".
            cmdData.Add(opData[0]);
            cmdData.Add(opData[1]);

            // Reserved Data - (10 byte) - ASCII "0000000000"
            cmdData.AddRange(Enumerable.Repeat((byte)0x30, 10).ToArray<byte>());

            // As in the other builders, the XOR covers all bytes appended so far.
            char[] bcc = string.Format("{0:X2}", CalculateBCC(cmdData.ToArray())).ToCharArray();
            cmdData.Add((byte)bcc[0]);
            cmdData.Add((byte)bcc[1]);

            cmdData.Add(0x0D);

            return cmdData.ToArray();
        }
    }
}
