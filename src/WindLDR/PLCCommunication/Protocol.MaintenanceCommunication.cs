/*
 * Exchanges maintenance frames with a PLC over one of three transports, chosen from
 * GlobalObjects.CommSettings on every call: a pass-through ProtocolConversionModule, Modbus TCP
 * when maintenance over Modbus TCP is enabled on an Ethernet connection, or direct writes and
 * reads on m_connection. The request builders assemble ASCII frames from a header byte, the device
 * number as two hex digits, fixed command bytes, an optional payload, a two-hex-digit checksum and
 * a CR. SendMaintenanceData sends a frame and returns the reply length or -1. VerifyReply then
 * checks the checksum and reply code and records each failure in m_CommError. Public entry points
 * lock sync, open the port if it is closed, and only then send, while the private helpers take no
 * lock. Many virtual members are defaults that derived protocols replace.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.Threading;
using WindLDR.DataClasses.Online;
using WindLDR.Globals.Objects;
using WindLDR.Globals.PLCCommunication;
using WindLDR.PLCCommunication.HGxG_Pass_Through;

#endregion Using Directives

namespace WindLDR.PLCCommunication
{
    public partial class Protocol : CommonInterfaces.IProtocol
    {
        // ----- Methods -------------------------------------------------------

        public int ReadForceStatus(ref char status)
        {
            // The whole exchange runs under sync so that no other request can interleave on the
            // shared connection. The method returns 1 when a verified reply arrives and status is
            // set. It returns 0 when verification fails, or when a pass-through or Modbus TCP
            // exchange gets no reply. It returns -1 when the port cannot be opened or a serial
            // exchange fails. status is left unchanged unless the result is 1.
            lock (sync)
            {
                // The connection is opened on demand; if the open fails, it is counted as a port
                // error and no frame is sent.
                if (!m_connection.IsPortOpen && !InitializeCommunication(false))
                {
                    m_CommError.IncrementErrorCount(CommErrorType.CommErrorUnableToOpenComPort);
                    return -1;
                }

                int replySize = 0;
                List<Byte> sendPacket = new List<Byte>();
                sendPacket.Add(0x05);//Header bytes
                // The device number is sent as two uppercase hex ASCII digits, e.g. device 10
                // gives "0A", which is bytes 0x30 and 0x41.
                Byte[] deviceNumber = Encoding.ASCII.GetBytes(String.Format("{0:X2}",
                                                 this.GetDeviceNumber()));
                sendPacket.Add(deviceNumber[0]);
                sendPacket.Add(deviceNumber[1]);
                sendPacket.Add(0x30);
                sendPacket.Add(0x52);
                sendPacket.Add(0x73);

                sendPacket.Add(0x30);//pp
                sendPacket.Add(0x31);

                sendPacket.Add(0x30);//aa - Force
                sendPacket.Add(0x31);
                // The checksum is the XOR of every byte built so far, header included. Each byte
                // is below 0x100, so the result stays below 0x100 and "X2" always yields exactly
                // two digits, e.g. 0x4B becomes '4','B'.
                uint m_checksum = 0;
                for (int i = 0; i < sendPacket.Count; i++)
                {
                    m_checksum ^= sendPacket[i];
                }
                Byte[] bytechecksum = Encoding.ASCII.GetBytes(String.Format("{0:X2}", m_checksum));
                sendPacket.Add(bytechecksum[0]);
                sendPacket.Add(bytechecksum[1]);

                sendPacket.Add(0x0d); //CR Byte
                // The configured inter-command delay is waited before every send.
                System.Threading.Thread.Sleep(this.GetDelayBetweenCommunication());
                Byte[] receivePacket = new byte[512];
                // replySize 10 caps the serial read: GetReplyFromPLC stops at a CR or after ten
                // characters, and VerifyReply then checks the last three of those. The 200 ms
                // sleep is applied only when a phone connection is reported.
                replySize = SendMaintenanceData(sendPacket.ToArray(),
                                            sendPacket.Count,
                                            ref receivePacket,
                                            10,
                                            500, 200);

                if (replySize == -1)
                {
                    // Pass-through and Modbus TCP failures are reported as 0 rather than -1, so
                    // callers see a reply-less exchange instead of a broken link.
                    if (GlobalObjects.CommSettings.IsPassthrough ||
                        (GlobalObjects.CommSettings.SelectedConnectionType == CommunicationSettings.ConnectionType.Ethernet && GlobalObjects.CommSettings.EthernetComm.MaintenanceCommunicationOverModbusTCP))//IP/MODBUS TCP
                        return 0; // Return Pass-through with out reply

                    return -1;
                }

                bool success = VerifyReply(receivePacket, replySize);

                if (success == true)
                {
                    // The status is the seventh byte of the reply, taken as a single ASCII
                    // character.
                    status = Convert.ToChar(receivePacket[6]);
                }

                return success == true ? 1 : 0;
            }
        }

        #region Communcation Partition

        /// <summary>
        /// Check memory cartridge is inserted or not
        /// </summary>
        /// <returns></returns>
        public virtual bool IsMemoryCartridgeInserted()
        {
            // Reads the word operand D8031 and treats the values 2 and 3 as an inserted cartridge;
            // any other value, or a failed read, gives false.
            lock (sync)
            {
                bool memCartInserted = false;

                MonitorOperand memStatusOperand = new MonitorOperand("D8031");
                List<ushort> values = new List<ushort>();
                if (ReadNWordOperand(memStatusOperand, 1, values))
                {
                    ushort memStatus = values[0];
                    if ((memStatus == 2 || memStatus == 3))
                    {
                        memCartInserted = true;
                    }
                    else
                    {
                        memCartInserted = false;
                    }
                }
                return memCartInserted;
            }
        }


        /// <summary>
        /// Sends only and reads no reply. In pass-through mode a new ProtocolConversionModule is
        /// created and handed back through protocolCM, so the caller can pass it to
        /// RecvMaintenanceData later. On the other paths protocolCM is left as passed in. Success
        /// means the module dispatched the packet, Modbus Send returned 1, or the connection wrote
        /// exactly sendSize bytes.
        /// </summary>
        public bool SendMaintenanceData(byte[] sendBuff, int sendSize,
                                        ref HGxG_Pass_Through.ProtocolConversionModule protocolCM)
        {
            bool success = false;

            if (GlobalObjects.CommSettings.IsPassthrough)
            {
                protocolCM = new ProtocolConversionModule(m_connection, sendBuff);
                success = protocolCM.DispatchPacketWithNoReplyFromPLC();
            }
            else if (GlobalObjects.CommSettings.SelectedConnectionType == CommunicationSettings.ConnectionType.Ethernet &&
                     GlobalObjects.CommSettings.EthernetComm.MaintenanceCommunicationOverModbusTCP)//IP/MODBUS TCP
            {
                if (modbusTCP.Send(m_connection,sendBuff) == 1)//IP/MODBUS TCP
                {
                    success = true;
                }
            }
            else if (sendSize == m_connection.Write(sendBuff, sendSize))
            {
                success = true;
            }

            return success;
        }

        /// <summary>
        /// Sends one frame and fetches the reply on the transport chosen by the current settings,
        /// returning a length or -1. Each failure callback belongs to one path: exceptionA to an
        /// empty pass-through reply, exceptionC to a Modbus TCP send or receive failure, and
        /// exceptionB to a short serial write. A failed serial read returns -1 without calling any
        /// of them.
        /// </summary>
        public int SendMaintenanceData(Byte[] sendBuff,
                                       int sendSize,
                                       ref Byte[] reply,//ReceiveBuff,
                                       int replySize,
                                       uint timeout,
                                       int sleep = 0,
                                       Action exceptionA = null,
                                       Action exceptionB = null,
                                       Action exceptionC = null,
                                       int responseSize = -1, // by default if not provided -1
                                       bool ignoreUserSettingTimeout = false)
        {
            int result;

            if (GlobalObjects.CommSettings.IsPassthrough)
            {
                ProtocolConversionModule protocolCM = new ProtocolConversionModule(m_connection, sendBuff);

                // The pass-through reply replaces the caller's array, so its length is the reply
                // length whatever buffer was passed in.
                reply = protocolCM.DispatchPacketAndGetReplyFromPLC().ToArray();

                if (reply.Length == 0)
                {
                    if (exceptionA != null)
                        exceptionA();

                    return -1;
                }

                return reply.Length;
            }
            else if (GlobalObjects.CommSettings.SelectedConnectionType == CommunicationSettings.ConnectionType.Ethernet &&
                     GlobalObjects.CommSettings.EthernetComm.MaintenanceCommunicationOverModbusTCP)//IP/MODBUS TCP
            {
                if (modbusTCP.Send(m_connection,sendBuff) != 1) //IP/MODBUS TCP
                {
                    if (exceptionC != null)
                        exceptionC();

                    return -1;
                }

                if (modbusTCP.Recv(m_connection,ref reply) != 1)//IP/MODBUS TCP
                {
                    if (exceptionC != null)
                        exceptionC();

                    return -1;
                }

                // The result is the length of whatever array Recv left in reply, not a count
                // checked against replySize.
                return reply.Length;
            }
            else
            {
                if (m_connection.Write(sendBuff, sendSize) != (sendSize))
                {
                    if (exceptionB != null)
                        exceptionB();

                    return -1;
                }

                // The extra pause before reading applies only when a phone connection is reported
                // and sleep is non-zero.
                if (Globals.Functions.GlobalFunctions.IsPhoneConnected() && sleep != 0)
                    Thread.Sleep(sleep);

                // A positive responseSize switches to a fixed-length read, with timeout cast to
                // int. Otherwise GetReplyFromPLC reads until a CR or replySize characters.
                if (responseSize > 0)
                    result = GetReplyFromPLCBySize(ref reply, responseSize, (int)timeout);
                else
                    result = GetReplyFromPLC(ref reply, replySize, timeout, ignoreUserSettingTimeout);

                return result;
            }
        }

        /// <summary>
        /// Works like SendMaintenanceData, but the frame is a program transfer request of type
        /// 0x52, built from one mode byte and a size rather than a caller-supplied buffer.
        /// SendProgramTransferRequest in this class returns false, so the Modbus TCP and serial
        /// paths return -1 unless a derived protocol overrides it. The pass-through path builds its
        /// packet with ProgramTransferRequestCommand instead.
        /// </summary>
        public int SendMaintenanceReqestData(byte sendBuff,
                                             int sendSize,
                                             ref Byte[] reply,//ReceiveBuff,
                                             int replySize,
                                             uint timeout,
                                             Action exceptionA = null,
                                             Action exceptionB = null,
                                             Action exceptionC = null)
        {
            if (GlobalObjects.CommSettings.IsPassthrough)
            {
                byte[] requestPacket = ProgramTransferRequestCommand(0x52, sendBuff, sendSize);

                ProtocolConversionModule protocolCM = new ProtocolConversionModule(m_connection, requestPacket);

                reply = protocolCM.DispatchPacketAndGetReplyFromPLC().ToArray();

                if (reply.Length == 0)
                {
                    if (exceptionA != null)
                        exceptionA();

                    return -1;
                }

                return reply.Length;
            }
            else if (GlobalObjects.CommSettings.SelectedConnectionType == CommunicationSettings.ConnectionType.Ethernet &&
                     GlobalObjects.CommSettings.EthernetComm.MaintenanceCommunicationOverModbusTCP)//IP/MODBUS TCP
            {
                 if (!SendProgramTransferRequest(0x52, sendBuff, sendSize))
                {
                    if (exceptionC != null)
                        exceptionC();

                    return -1;
                }

                if (modbusTCP.Recv(m_connection,ref reply) != 1)
                {
                    if (exceptionC != null)
                        exceptionC();

                    return -1;
                }

                return reply.Length;
            }
            else
            {
                if (!SendProgramTransferRequest(0x52, sendBuff, sendSize))
                {
                    if (exceptionB != null)
                        exceptionB();

                    return -1;
                }

                // No ignore flag is passed here, so the connection's own timeout is added to
                // timeout.
                return GetReplyFromPLC(ref reply, replySize, timeout);
            }
        }

        /// <summary>
        /// Collects the reply to a frame that was already sent. In pass-through and Modbus TCP
        /// modes it polls until a non-empty reply arrives or timeout milliseconds pass, and the
        /// result is that of the last poll. Time is checked only after each pass, so a timeout of 0
        /// still polls once.
        /// </summary>
        public int RecvMaintenanceData(ref Byte[] reply,//ReceiveBuff,
                                       int replySize,
                                       ProtocolConversionModule protocolCM,
                                       uint timeout)
        {
            Stopwatch sw = new Stopwatch();
            int result;

            if (GlobalObjects.CommSettings.IsPassthrough)
            {
                sw.Start();
                do
                {
                    // protocolCM must be the module returned by the send-only SendMaintenanceData
                    // overload; no module is created here.
                    reply = protocolCM.GetDecodedReply();

                    if ((null != reply) && (0 != reply.Length))
                        result = reply.Length;
                    else
                        result = -1;

                    if (0 != reply.Length)
                        break;
                }
                while (sw.ElapsedMilliseconds < timeout);
            }
            else if (GlobalObjects.CommSettings.SelectedConnectionType == CommunicationSettings.ConnectionType.Ethernet &&
                     GlobalObjects.CommSettings.EthernetComm.MaintenanceCommunicationOverModbusTCP)//IP/MODBUS TCP
            {
                sw.Start();
                do
                {
                    if (1 != modbusTCP.Recv(m_connection,ref reply))
                    {
                        result = -1;
                    }
                    else
                    {
                        result = reply.Length;
                    }

                    if (0 != reply.Length)
                        break;
                }
                while (sw.ElapsedMilliseconds < timeout);

            }
            else
            {
                // The serial path ignores protocolCM and reads up to 80 characters or until a CR.
                result = GetReplyFromPLC(ref reply, 80, timeout);
            }

            return result;
        }

        /// <summary>
        /// Sends a fixed-format status query and maps the fifth reply byte to readyStatus: 0x30
        /// gives 0 and 0x31 gives 1. Any other byte, a failed verification or a missing reply
        /// returns false, and readyStatus is 0 whenever false is returned. Unlike the public entry
        /// points, this method takes no lock.
        /// </summary>
        private bool SendReadPLCReadyStatusRequestAndReply(out int readyStatus)
        {
            readyStatus = 0;
            if (!m_connection.IsPortOpen && !InitializeCommunication(true))
            {
                m_CommError.IncrementErrorCount(CommErrorType.CommErrorUnableToOpenComPort);
                return false;
            }

            Byte[] deviceNumber = Encoding.ASCII.GetBytes(String.Format("{0:X2}",
                                                          this.GetDeviceNumber()));

            List<Byte> sendBuff1 = new List<Byte>();
            sendBuff1.Add(0x05);//Header bytes
            sendBuff1.Add(deviceNumber[0]);
            sendBuff1.Add(deviceNumber[1]);

            sendBuff1.Add(0x30);
            sendBuff1.Add(0x52);
            sendBuff1.Add(0x75);

            // CalculateBCC covers every byte before the checksum, and its value is sent as two hex
            // ASCII digits.
            char[] tmpBccBytes = (String.Format("{0:X2}", CalculateBCC(sendBuff1.ToArray()))).ToCharArray();
            sendBuff1.Add((byte)tmpBccBytes[0]);
            sendBuff1.Add((byte)tmpBccBytes[1]);


            sendBuff1.Add(0x0d); //CR Byte

            // The buffer length is also the read limit. GetReplyFromPLC writes a zero after each
            // byte and fails once the count reaches the buffer length, so at most 19 characters
            // fit.
            Byte[] receiveBuffer1 = new byte[20];
            int replySize1 = SendMaintenanceData(sendBuff1.ToArray(),
                                                        sendBuff1.Count,
                                                        ref receiveBuffer1,
                                                        receiveBuffer1.Length,
                                                        1000,//timeout,
                                                        0,//sleepTime,
                                                        (Action)null,//exceptionA,
                                                        (Action)null,//exceptionB,
                                                        (Action)null, -1);//exceptionC);

            if (replySize1 != -1)
            {
                if (VerifyReply(receiveBuffer1, replySize1))
                {
                    switch (receiveBuffer1[4])
                    {
                        case 0x30:
                            readyStatus = 0;
                            break;
                        case 0x31:
                            readyStatus = 1;
                            break;
                        default:
                            return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Every failure of the ready query, including an unexpected status byte, becomes an
        /// exception with the message "Timeout". Otherwise the method returns true only for status
        /// 1.
        /// </summary>
        public virtual bool SendReadPLCReadyStatusCommand()
        {
            int readyStatus = 0;
            if (!SendReadPLCReadyStatusRequestAndReply(out readyStatus))
            {
                throw new Exception("Timeout");
            }

            if (readyStatus == 1)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Builds a read frame for noOfBytes bytes, starting at the operand's allocation number.
        /// Only operand type 'k' is supported; any other type throws NotImplementedException before
        /// the frame is finished. The address is written as four decimal digits and the count as
        /// two hex digits, e.g. address 12 and 4 bytes give "0012" then "04".
        /// </summary>
        protected virtual byte[] ReadNBytesFor32bitCommand(char internalOperandType, int noOfBytes, CommonInterfaces.IMonitorOperand monitorOperand)
        {
            Byte[] deviceNumber = Encoding.ASCII.GetBytes(String.Format("{0:X2}",
                                                          this.GetDeviceNumber()));

            List<Byte> sendBuff1 = new List<Byte>();
            sendBuff1.Add(0x05);//Header bytes
            sendBuff1.Add(deviceNumber[0]);
            sendBuff1.Add(deviceNumber[1]);

            sendBuff1.Add(0x30);
            sendBuff1.Add(0x52);
            sendBuff1.Add((byte)internalOperandType);
            if (internalOperandType == 'k')
            {
                //Write the starting address
                Byte[] startPos = Encoding.ASCII.GetBytes(String.Format("{0:D4}", monitorOperand.AllocationNumber));

                sendBuff1.Add(startPos[0]);
                sendBuff1.Add(startPos[1]);
                sendBuff1.Add(startPos[2]);
                sendBuff1.Add(startPos[3]);
            }
            else
            {
                throw new NotImplementedException("Unknown device");
            }

            Byte[] byteSize = Encoding.ASCII.GetBytes(String.Format("{0:X2}", noOfBytes));

            sendBuff1.Add(byteSize[0]);
            sendBuff1.Add(byteSize[1]);

            char[] tmpBccBytes = (String.Format("{0:X2}", CalculateBCC(sendBuff1.ToArray()))).ToCharArray();
            sendBuff1.Add((byte)tmpBccBytes[0]);
            sendBuff1.Add((byte)tmpBccBytes[1]);


            sendBuff1.Add(0x0d); //CR Byte

            return sendBuff1.ToArray();
        }

        private int ReadNBytesFor32bit(CommonInterfaces.IMonitorOperand monitorOperand,
                                       int noOfBytesToRead,
                                       List<byte> bytesRead)
        {

            if (!m_connection.IsPortOpen && !InitializeCommunication(false))
            {
                m_CommError.IncrementErrorCount(CommErrorType.CommErrorUnableToOpenComPort);
                return -1;
            }

            int replySize = -1;

            bool isValueBit = false;
            char internalOperandType = GetInternalOperandTypeForReadNBytes(monitorOperand, monitorOperand.AllocationNumber, out isValueBit);

            byte[] sendBuffer = ReadNBytesFor32bitCommand(internalOperandType, noOfBytesToRead, monitorOperand);

            Thread.Sleep(this.GetDelayBetweenCommunication());
            byte[] receiveBuffer = new byte[512];

            // The 1000 ms pause before reading applies only when a phone connection is reported.
            replySize = SendMaintenanceData(sendBuffer,
                                                        sendBuffer.Length,
                                                        ref receiveBuffer,
                                                        receiveBuffer.Length,
                                                        500,//timeout,
                                                        1000,//sleepTime,
                                                        (Action)null,//exceptionA,
                                                        (Action)null,//exceptionB,
                                                        (Action)null,//exceptionC);
                                                        -1);
            //for ethernet communication
            if (GlobalObjects.CommSettings.IsPassthrough || GlobalObjects.CommSettings.SelectedConnectionType == CommunicationSettings.ConnectionType.Ethernet &&
                     GlobalObjects.CommSettings.EthernetComm.MaintenanceCommunicationOverModbusTCP)
            {
                // On pass-through or Modbus TCP, a failed exchange becomes length 0, so
                // VerifyReply records it as an NG error before the method returns -1. A failed
                // serial exchange returns -1 at once, without that count. Because && binds tighter
                // than ||, the Modbus TCP case needs both the Ethernet type and the setting.
                if (replySize == -1)
                {
                    replySize = 0;
                }
            }
            else
            {
                //below should be for Serial communication only
                if (-1 == replySize)
                {
                    return -1;
                }
            }


            if (VerifyReply(receiveBuffer, replySize))
            {
                // Data starts at reply index 4, and each byte arrives as two hex ASCII characters.
                // For example, "1A2B" with noOfBytesToRead 2 appends 0x1A and 0x2B. Bytes are
                // appended to bytesRead without clearing it first.
                for (int index = 0; index < noOfBytesToRead; index++)
                {
                    byte[] byteValArr = new byte[2];
                    Array.Copy(receiveBuffer, 4 + (index * 2), byteValArr, 0, byteValArr.Length);
                    bytesRead.Add(byte.Parse(Encoding.ASCII.GetString(byteValArr), System.Globalization.NumberStyles.HexNumber));
                }

                return 1;
            }

            return -1;
        }

        /// <summary>
        /// Builds a write frame with the same layout as the read frame, but with a different
        /// command byte and with the count taken from operandValue.Length. Each value byte follows
        /// as two hex digits, e.g. {0x0F, 0xA0} adds "02", "0F", "A0". Only operand type 'k' is
        /// accepted.
        /// </summary>
        private byte[] WriteNBytesFor32bitCommand(char internalOperandType,
                                                  byte[] operandValue,
                                                  CommonInterfaces.IMonitorOperand monitorOperand)
        {
            Byte[] deviceNumber = Encoding.ASCII.GetBytes(String.Format("{0:X2}",
                                                          this.GetDeviceNumber()));

            List<Byte> sendBuff1 = new List<Byte>();
            sendBuff1.Add(0x05);//Header bytes
            sendBuff1.Add(deviceNumber[0]);
            sendBuff1.Add(deviceNumber[1]);

            sendBuff1.Add(0x30);
            sendBuff1.Add(0x57);
            sendBuff1.Add((byte)internalOperandType);
            if (internalOperandType == 'k')
            {
                //Write the starting address
                Byte[] startPos = Encoding.ASCII.GetBytes(String.Format("{0:D4}", monitorOperand.AllocationNumber));

                sendBuff1.Add(startPos[0]);
                sendBuff1.Add(startPos[1]);
                sendBuff1.Add(startPos[2]);
                sendBuff1.Add(startPos[3]);
            }
            else
            {
                throw new NotImplementedException("Unknown device");
            }

            Byte[] byteSize = Encoding.ASCII.GetBytes(String.Format("{0:X2}", operandValue.Length));

            sendBuff1.Add(byteSize[0]);
            sendBuff1.Add(byteSize[1]);

            for (int index = 0; index < operandValue.Length; index++)
            {
                byte[] byteValArr = Encoding.ASCII.GetBytes(operandValue[index].ToString("X2"));
                sendBuff1.Add(byteValArr[0]);
                sendBuff1.Add(byteValArr[1]);
            }

            char[] tmpBccBytes = (String.Format("{0:X2}", CalculateBCC(sendBuff1.ToArray()))).ToCharArray();
            sendBuff1.Add((byte)tmpBccBytes[0]);
            sendBuff1.Add((byte)tmpBccBytes[1]);


            sendBuff1.Add(0x0d); //CR Byte

            return sendBuff1.ToArray();
        }

        /// <summary>
        /// Sends the frame from WriteNBytesFor32bitCommand and returns 1 when the reply verifies,
        /// -1 otherwise. Only the reply's acknowledgement is checked, and no data is read back.
        /// Failures map to results the same way as in ReadNBytesFor32bit.
        /// </summary>
        private int WriteNBytesFor32bit(CommonInterfaces.IMonitorOperand monitorOperand,
                                        byte[] operandValue)
        {

            if (!m_connection.IsPortOpen && !InitializeCommunication(false))
            {
                m_CommError.IncrementErrorCount(CommErrorType.CommErrorUnableToOpenComPort);
                return -1;
            }

            int replySize = -1;

            bool isValueBit = false;
            char internalOperandType = GetInternalOperandTypeForWriteNBytes(monitorOperand, monitorOperand.AllocationNumber, out isValueBit);

            byte[] sendBuffer = WriteNBytesFor32bitCommand(internalOperandType, operandValue, monitorOperand);

            Thread.Sleep(this.GetDelayBetweenCommunication());
            byte[] receiveBuffer = new byte[512];
            replySize = SendMaintenanceData(sendBuffer,
                                                        sendBuffer.Length,
                                                        ref receiveBuffer,
                                                        receiveBuffer.Length,
                                                        500,//timeout,
                                                        1000,//sleepTime,
                                                        (Action)null,//exceptionA,
                                                        (Action)null,//exceptionB,
                                                        (Action)null,//exceptionC);
                                                        -1);

            //for ethernet communication
            if (GlobalObjects.CommSettings.IsPassthrough || GlobalObjects.CommSettings.SelectedConnectionType == CommunicationSettings.ConnectionType.Ethernet &&
                     GlobalObjects.CommSettings.EthernetComm.MaintenanceCommunicationOverModbusTCP)
            {
                if (replySize == -1)
                {
                    replySize = 0;
                }
            }
            else
            {
                //below should be for Serial communication only
                if (-1 == replySize)
                {
                    return -1;
                }
            }

            if (VerifyReply(receiveBuffer, replySize))
            {
                return 1;
            }

            return -1;
        }

        /// <summary>
        /// Default for protocols that do not pack download data: it returns null with a size of 0.
        /// </summary>
        public virtual byte[] PackDownLoadData(string fileName, out long programSizeInBytes)
        {
            programSizeInBytes = 0;

            return null;
        }

        /// <summary>
        /// Delegates to the connection's fixed-size read and passes isIgnoreCR through unchanged.
        /// </summary>
        public int GetReplyFromPLCBySize(ref byte[] replyData, int replyLength, int timeOut, bool isIgnoreCR = false)
        {
            return m_connection.ReadBySizeEx(ref replyData, replyLength, timeOut, isIgnoreCR);
        }

        /// <summary>
        /// Current version reads 1 character at a time this functions needs optimization
        /// for speed.
        /// </summary>
        /// <param name="ignoreUserSettingTimeout"> Ignore the user setting timeout, use only the passed in timeout </param>
        /// <returns>Returns the number of characters read until [CR]</returns>
		public int GetReplyFromPLC(ref byte[] replyData, int replyLength, UInt32 timeOutMilliseconds, bool ignoreUserSettingTimeout = false)
        {
            // Returns the count of characters read, or -1 on a full buffer, a read error or a
            // timeout; in each -1 case except the full buffer, the first byte of replyData is set
            // to 0. Reading stops after a CR or after replyLength characters, whichever comes
            // first. A reply cut off at replyLength therefore returns its length without a CR.
            Int32 numReadChars = 0;
            UInt32 numMilliSecondsElapsed = 0; //used while heavy program upload/download
            byte[] readByte = new byte[20];
            int charsRead;

            UInt32 finalTimeOut;
            // For example, a timeout of 500 with a connection timeout of 1000 gives 1500 ms, while
            // with ignoreUserSettingTimeout it stays 500.
            if (ignoreUserSettingTimeout)
                finalTimeOut = timeOutMilliseconds;
            else
                finalTimeOut = timeOutMilliseconds + this.m_connection.GetTimeOutMilliseconds();

            //Temporarily change the serial port read timeout to "timeout parameter value."
            m_connection.ChangeReceiveTimeout(finalTimeOut);
            var stop_watch = Stopwatch.StartNew();
            do
            {
                if ((replyLength - numReadChars) <= 0)
                {
                    //Means the replyData buffer is over flowing. 
                    replyData[0] = 0;
                    return -1;
                }
                // The stopwatch times each single-byte read, so only the time spent in reads that
                // return nothing is added up.
                stop_watch.Restart();
                charsRead = m_connection.Read(ref readByte, 1);
                stop_watch.Stop();
                if (charsRead > 0)
                {
                    replyData[numReadChars] = readByte[0];
                    numReadChars += charsRead;
                    // A zero is written after each byte, so the buffer must keep one free slot.
                    // When the count reaches the buffer length, the method returns -1 instead of
                    // writing past the end.
                    if (numReadChars == replyData.Length)
                    {
                        Debug.WriteLine("GetReplyFromPLC: Index out of bounds for replyData");
                        return -1;
                    }
                    replyData[numReadChars] = 0;
                    // Receiving any byte resets the idle total, so finalTimeOut limits the silence
                    // between bytes, not the time for the whole reply.
                    numMilliSecondsElapsed = 0;
                }
                else if (charsRead == -1)
                {
                    // A read error of -1 fails at once and, unlike a timeout, is not counted in
                    // m_CommError.
                    replyData[0] = 0;
                    return -1;
                }
                else
                {
                    numMilliSecondsElapsed += (UInt32)stop_watch.ElapsedMilliseconds;

                    if (numMilliSecondsElapsed >= finalTimeOut)
                    {
                        replyData[0] = 0;

                        // Only the timeout case increments the timeout-waiting-for-reply counter.
                        m_CommError.IncrementErrorCount(CommErrorType.CommErrorTimeoutWaitingForReply);
                        return -1;
                    }
                }
            }
            //Continue reading until we encounter [CR] or the specified number of characters
            while (numReadChars < replyLength && (numReadChars == 0 || replyData[numReadChars - 1] != 0x0d));

            return numReadChars;
        }

        /// <summary>
        /// The default returns false. SendMaintenanceReqestData relies on a derived override for
        /// its Modbus TCP and serial paths.
        /// </summary>
        protected virtual bool SendProgramTransferRequest(byte requestType, byte TransferMode, int programSize)
        {
            return false;
        }

        /// <summary>
        /// This method and the sampling request methods below are defaults that send nothing and
        /// return null.
        /// </summary>
        public virtual byte[] SendReadCommunicationDataRequest(byte requestType,
                                                               bool isStart,
                                                               bool isSerial,
                                                               int portNo,
                                                               bool isCommunicationData,
                                                               bool isTimestamp = false)
        {
            return null;
        }

        public virtual byte[] SendRegisterSamplingTargetRequest(int samplingFrequency)
        {

            return null;
        }

        public virtual byte[] SendStartSamplingRequest()
        {
            return null;
        }

        public virtual byte[] SendStopSamplingRequest()
        {
            return null;
        }

        public virtual byte[] SendReadSamplingRequest()
        {
            return null;
        }

        #endregion

        /// <summary>
        /// Checks this reply layout: the first byte is ACK (0x06) or NAK (0x15), then the data,
        /// then two hex checksum characters and a CR. The checksum is recomputed over the
        /// replyLength - 3 bytes before those, e.g. a 10-byte reply is summed over bytes 0 to 6 and
        /// compared with bytes 7 and 8. Any exception while parsing, such as non-hex checksum
        /// characters, is counted as a PLC NG error and gives false.
        /// </summary>
        public virtual bool VerifyReply(byte[] commandReply,
                                int replyLength)
        {
            try
            {
                Boolean result = false;
                // A length of 0 is what the pass-through and Modbus TCP callers pass after a
                // failed exchange, so it is counted as an NG error here.
                if (0 == replyLength)
                {
                    //means for some reason timeout has oocured.
                    m_CommError.IncrementNGErrorCount((uint)CommErrorType.CommErrorPLCReturnedNG);
                    result = false;
                    return result;
                }

                //there are more than [ACK Or NCK/Error code special character]  + [CheckSum/2bytes] + [CR Character]
                //So, the reply packet length should be more than 3 characters to contains the above.
                if (replyLength <= 3)
                    return false;

                UInt32 calculatedChkSum = CalculateBCC(commandReply, (replyLength - 3));

                Byte tmpByte1 = commandReply[replyLength - 3];
                Byte tmpByte2 = commandReply[replyLength - 2];

                Byte[] tmpByte = new Byte[3];
                tmpByte[0] = tmpByte1;
                tmpByte[1] = tmpByte2;
                tmpByte[2] = 0;
                UInt32 receivedChkSum = UInt32.Parse(Encoding.ASCII.GetString(tmpByte),
                                                     System.Globalization.NumberStyles.HexNumber);
                // A checksum mismatch is counted, and the reply is rejected before the reply
                // code is examined.
                if (calculatedChkSum != receivedChkSum)
                {
                    m_CommError.IncrementErrorCount(CommErrorType.CommErrorSumCheckMismatch);
                    result = false;
                    return result;
                }

                switch (commandReply[0])
                {
                    case 0x06: //ACK
                        {
                            // Byte 3 is the reply code: '0' means success, and '2' means an error
                            // whose two decimal digits follow in bytes 4 and 5. For example,
                            // '1','3' gives code 13 before it is mapped to a generic NG code.
                            if (commandReply[3] == '0') // Successful
                            {
                                result = true;
                            }
                            else if (commandReply[3] == '2') // Error
                            {
                                var ngCode = (uint)(((commandReply[4] - '0') * 10) + (commandReply[5] - '0'));
                                m_CommError.IncrementNGErrorCount(m_CommError.GenericNGCodeFromAckCode(ngCode));
                                result = false;
                            }
                            else
                            {
                                m_CommError.IncrementErrorCount(CommErrorType.CommErrorInvalidReplyCode);
                                result = false;
                            }

                            break;
                        }

                    case 0x15: //NAK
                        {
                            // A NAK carries a single decimal digit at byte 5, which is mapped to a
                            // generic NG code.
                            var nakErrorCode = (uint)(commandReply[5] - '0');
                            m_CommError.IncrementNGErrorCount(m_CommError.GenericNGCodeFromNackCode(nakErrorCode));
                            result = false;
                            break;
                        }
                    default:
                        {
                            m_CommError.IncrementErrorCount(CommErrorType.CommErrorInvalidReplyCode);
                            result = false;
                            break;
                        }
                }

                return result;
            }
            catch (Exception)
            {
                m_CommError.IncrementErrorCount(CommErrorType.CommErrorPLCReturnedNG);
                return false;
            }
        }


        public bool IsRunningWrapper()
        {
            // Holds sync around IsPLCRunning, which takes no lock by itself.
            lock (sync)
            {
                return IsPLCRunning();
            }
        }

        public virtual bool IsPLCRunning()
        {
            byte[] plcStatus = new byte[50];
            if (ReadPLCOperatingStatus(ref plcStatus) == 0)//Communication failure
            {
                return false;
            }

            // The first status byte is a digit. '0' gives 0, which converts to false and is then
            // negated, so '0' means running and any other digit means stopped. A failed status
            // read also reports not running.
            return !Convert.ToBoolean(plcStatus[0] - (byte)'0');
        }

        public virtual void PreDownloadSetting()
        {
        }

        /// <summary>
        /// Post Download custom setting, for example let FTO6 know the download is done. reset RUN command
        /// </summary>
        public virtual void PostDownloadSetting()
        {
        }


        /// <summary>
        /// Pre Upload custom setting, before start uploading
        /// </summary>
        public virtual void PreUploadSetting()
        {
        }

        /// <summary>
        /// Post Upload custom setting, reset uploading type command
        /// </summary>
        public virtual void PostUploadSetting()
        {
        }

        /// <summary>
        /// Override in derived protocols and send circuit level command.
        /// Start test program in middle of PLC RUN
        /// </summary>
        public virtual bool IsPLCRunningWithUsbBusPower()
        {
            return false;
        }

        #region ProgressBar

        protected void ShowProgess(int percent, int bytesTransfered)
        {
            // Each progress helper raises its event only when a handler is attached.
            if (ProgressControlEvent != null)
                ProgressControlEvent(percent, bytesTransfered);
        }

        protected void ShowSystemDownloadProgess(int percent, int bytesTransfered)
        {
            if (ProgressSystemDownloadControlEvent != null)
                ProgressSystemDownloadControlEvent(percent, bytesTransfered);
        }

        protected void SetMaxValueOfProgressBar(int maxValue)
        {
            if (ProgressBarMaxValueEvent != null)
                ProgressBarMaxValueEvent(maxValue);
        }

        protected void SetMaxValueOfSystemDownloadProgressBar(int maxValue)
        {
            if (ProgressSystemDownloadMaxValueEvent != null)
                ProgressSystemDownloadMaxValueEvent(maxValue);
        }

        #endregion

        /// <summary>
        /// Dont called by FBD, as in 64bit Plc, it range is -32768 to 32767. so dont write for FBD
        /// </summary>
        public virtual bool DataClear(char operandType)
        {
            // Sends a clear command for one operand type and returns the result of verifying the
            // reply. If the port cannot be opened, the failure is counted and false is returned
            // without sending. Reads stop at a CR or after 80 characters, with a 100 ms timeout
            // plus the connection timeout.
            lock (sync)
            {
                if (!m_connection.IsPortOpen && !InitializeCommunication(true))
                {
                    m_CommError.IncrementErrorCount(CommErrorType.CommErrorUnableToOpenComPort);
                    return false;
                }

                List<Byte> sendBuff = new List<byte>();

                Byte[] deviceNumber = Encoding.ASCII.GetBytes(String.Format("{0:X2}", this.GetDeviceNumber()));
                sendBuff.Add(0x05);//Header bytes
                sendBuff.Add(deviceNumber[0]);
                sendBuff.Add(deviceNumber[1]);

                sendBuff.Add(0x30);
                sendBuff.Add(0x43);
                sendBuff.Add((Byte)operandType);

                Byte[] bytechecksum = Encoding.ASCII.GetBytes(String.Format("{0:X2}", this.CalculateBCC(sendBuff.ToArray())));
                sendBuff.Add(bytechecksum[0]);
                sendBuff.Add(bytechecksum[1]);
                sendBuff.Add(0x0d); //CR Byte

                int replySize = 0;
                byte[] receiveBuffer = new byte[512];
                replySize = SendMaintenanceData(sendBuff.ToArray(),
                                                            sendBuff.Count,
                                                            ref receiveBuffer,
                                                            80,
                                                            100,
                                                            0,
                                                            (Action)null,//exceptionA,
                                                            (Action)null,//exceptionB,
                                                            (Action)null,//exceptionC);
                                                     -1);

                if (-1 == replySize)
                {
                    return false;
                }
                return this.VerifyReply(receiveBuffer, replySize);
            }
        }

        public virtual bool IsProtected(bool bSysVersion)
        {
            return false;
        }

        protected virtual byte[] ReadPLCOperatingStatusCommand()
        {
            // Builds the operating status query: header, device number, fixed command bytes,
            // checksum and CR, with no payload.
            List<Byte> sendBuff1 = new List<Byte>(20);
            Byte[] deviceNumber = Encoding.ASCII.GetBytes(String.Format("{0:X2}",
                                                          this.GetDeviceNumber()));

            sendBuff1.Add(0x05);//Header bytes
            sendBuff1.Add(deviceNumber[0]);
            sendBuff1.Add(deviceNumber[1]);

            sendBuff1.Add(0x30);
            sendBuff1.Add(0x52);
            sendBuff1.Add(0x53);

            char[] tmpBccBytes = (String.Format("{0:X2}", CalculateBCC(sendBuff1.ToArray()))).ToCharArray();
            sendBuff1.Add((byte)tmpBccBytes[0]);
            sendBuff1.Add((byte)tmpBccBytes[1]);


            sendBuff1.Add(0x0d); //CR Byte

            return sendBuff1.ToArray();
        }

        //
        // Summary:
        //      Each device class will call this function in their
        //      partial download function only if the partial download
        //      settings are enabled and if partial download can happen.
        public virtual bool PartialProgramDownload(Globals.Enums.PartialDownloadLoadingMode mode, int startOffset, int loadingSize, int originalOffset, int newOffset,
                                                   int movingSize, int dataInfo, byte[] data)
        {
            return false;
        }

        public bool ConfirmTestProgramWrapper()
        {
            lock (sync)
            {
                return ConfirmTestProgram();
            }
        }

        protected virtual bool ConfirmTestProgram()
        {
            // Sets M8037, then polls it every 500 ms until the PLC clears it. A failed write shows
            // the download failure message and returns false, while a failed read returns false
            // without a message. count grows by 500 per pass, and the loop gives up once count
            // exceeds 100000, which is after 201 sleeps, about 100.5 seconds plus read time.
            bool resultSucceeded = true;
            DataClasses.Online.MonitorOperand monitorOperand = new DataClasses.Online.MonitorOperand("M8037");
            if (WriteOneBitOperand(monitorOperand, true) < 0)
            {
                m_CommError.ShowMessage(PlcCommunicationResourceId.IDS_Download_ErrorMessage,
                                        PlcCommunicationResourceId.IDS_DownloadFailed,
                                        PlcCommunicationResourceId.IDS_DownloadDuringRunNoResponse,
                                        3, false, PartitionDataSize);
                return false;
            }

            bool isBitOn = false;

            int count = 0;
            while (true)
            {
                if (ReadOneBitOperand(monitorOperand, ref isBitOn) == -1)
                {
                    resultSucceeded = false;
                    break;
                }
                if (!isBitOn)
                {
                    resultSucceeded = true;
                    break;
                }

                if (count > 100000)
                {
                    resultSucceeded = false;
                    break;
                }

                Thread.Sleep(500);
                count += 500;
            }

            return resultSucceeded;
        }

        public virtual bool CancelTestProgram()
        {
            // Sets M8127 under the lock and reports success as soon as the write does not return
            // -1. It does not wait for the PLC to react.
            lock (sync)
            {
                DataClasses.Online.MonitorOperand monitorOperand = new DataClasses.Online.MonitorOperand("M8127");

                int resultVal = WriteOneBitOperand(monitorOperand, true);
                if (-1 == resultVal)
                {
                    m_CommError.ShowMessage(PlcCommunicationResourceId.IDS_Download_ErrorMessage,
                                            PlcCommunicationResourceId.IDS_DownloadFailed,
                                            PlcCommunicationResourceId.IDS_DownloadDuringRunNoResponse,
                                            3, false, PartitionDataSize);
                    return false;
                }


                return true;
            }
        }

        protected virtual ProtectType GetPLCProtectionStatus(byte[] plcStatus)
        {
            // Reads the protection level from the third status byte as a digit cast to
            // ProtectType, e.g. '1' gives value 1; a null array yields Unprotected.
            ProtectType result = ProtectType.Unprotected;

            if (null != plcStatus)
            {
                result = (ProtectType)(plcStatus[2] - '0');
            }

            return result;
        }

        /// <summary>
        /// Call in all derived classes. Wrapper
        /// </summary>
        public virtual void ChangeFTTouchMode(Byte mode)
        {
        }

        public virtual bool AdjustCalendarClock(List<ushort> newDateTime)
        {
            // The default reports success without sending anything.
            return true;
        }

        // This is only used for sending circuit level commands to the FT1AD
        public virtual Globals.Enums.FT1AProgramType GetProgrammingMethod()
        {
            // The default assumes function block diagram programming.
            return Globals.Enums.FT1AProgramType.FunctionBlockDiagram;
        }

        // Use in MICROSMART COMward.
        public virtual bool IsRemoteIOSlave(byte[] replyBuffer)
        {
            return false;
        }

        public virtual void DisablePassThroughHostCommunication()
        {
            // Host communication is switched only in pass-through mode; otherwise this method and
            // EnablePassThroughHostCommunication do nothing.
            if (GlobalObjects.CommSettings.IsPassthrough)
            {
                HGxG_Pass_Through.ProtocolConversionModule.EnableDisableHostCommunication(false);

            }
        }

        public virtual void EnablePassThroughHostCommunication()
        {
            if (GlobalObjects.CommSettings.IsPassthrough)
            {
                HGxG_Pass_Through.ProtocolConversionModule.EnableDisableHostCommunication(true);
            }
        }

    

        public virtual bool IsHMIConnected()
        {
            return false;
        }
    }
}
