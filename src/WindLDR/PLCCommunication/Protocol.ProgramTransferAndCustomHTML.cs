/*
 * Downloads a system program file to a serial-connected PLC, uploads a user program in chunks,
 * reads the custom HTML image file in 256-byte blocks, and builds the framed read and write
 * commands used for data monitoring. Every frame starts with a control byte (ENQ or STX) and the
 * device number as two ASCII hex digits. Each frame then carries ASCII fields and ends with a
 * two-character hex BCC and a carriage return. Replies are checked by recomputing the BCC over all
 * bytes before the last three and comparing it with the two hex characters there. The first reply
 * byte is then read as ACK (0x06) or NAK (0x15). Upload and download paths share m_connection, the
 * sync lock used while opening the port, m_CommError for counting and showing errors, and the
 * progress helpers. The connection must be open, or able to be opened, before any transfer starts.
 */
using DevComponents.DotNetBar.Controls;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using WindLDR.PLCCommunication.HGxG_Pass_Through;
using WindLDR.Globals;
using System.Threading;
using WindLDR.CommonClasses;
using WindLDR.CommonExceptions;
using WindLDR.CommonInterfaces;
using WindLDR.Globals.Enums;
using WindLDR.Globals.INIFileHandler;
using WindLDR.Globals.Objects;
using WindLDR.Globals.PLCCommunication;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Serialization;

namespace WindLDR.PLCCommunication
{
    /// <summary>
    /// Handles the PLC  communication protocol.
    /// </summary>
    public partial class Protocol : IProtocol
    {
        #region Generic Methods

        /// <summary>
        /// Returns false for user-visible problems: the port cannot open, the PLC cannot stop, the
        /// file is missing or has a bad header, or the PLC NAKs with a port error. It throws
        /// PLCCommunicationError for write failures and bad replies. The steps run in order: stop
        /// the PLC, validate and checksum the file, handshake at the current speed unless
        /// forceDownload is set, repeat the command at 9600 baud, switch to the target baud, then
        /// stream the image in 32768-byte packets.
        /// </summary>
        private bool SendSystemProgram(EnumPLCTypes plcType, string systemProgramName, ProgressBarX pbEachPacketProgress, ProgressBarX pbSystemDownloadProgress, uint baudrate, bool forceDownload, bool isM16C65CPU)
        {
            INICollection.Instance.GetINIFile(LadderSerialiser.INIFilePath);
            XMLResourceManager resourceManager = XMLResourceManager.Default;

            // The port is opened under the sync lock so that a concurrent opener cannot initialise
            // the connection twice.
            if (!m_connection.IsPortOpen)
            {
                lock (sync)
                {
                    if (false == InitializeCommunication(true))
                    {
                        m_CommError.IncrementErrorCount(CommErrorType.CommErrorUnableToOpenComPort);
                        return false; // Abort the download
                    }
                }
            }

            //Download mode
            if (IsRunningWrapper() && !StopPLC(2000))
            {
                // Reached only when the PLC reports running and StopPLC with a 2000 ms wait fails;
                // the download is refused rather than writing the system program into a running
                // PLC.
                string strCaption = XMLResourceManager.Default.GetMLString("IDS_WINDLDR_TITLE", "WindLDR");
                MessageBox.Show(XMLResourceManager.Default.GetMLString("PLC_STOP_ERROR_0", "PLC cannot be stopped. Stop Input setting is enabled and the input is turned OFF.\nPlease check Function Area Settings and status for inputs of PLC."),
                    strCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            // For the five listed CPU types with isM16C65CPU set, a different image is used by
            // rewriting the name. For example, "...SystemContents" becomes "...65SystemContents";
            // if the substring is absent, the name is left unchanged.
            if ((plcType == EnumPLCTypes.FC5A_CPU_TYPE_0K_0I_0O ||
                plcType == EnumPLCTypes.FC5A_CPU_TYPE_40K_24I_16O ||
                plcType == EnumPLCTypes.FC5AD_64K ||
                plcType == EnumPLCTypes.FC5A_CPU_TYPE_0K_32I_32P ||
                plcType == EnumPLCTypes.FC5A_CPU_TYPE_80K_24I_16O) &&
                isM16C65CPU)
                systemProgramName = systemProgramName.Replace("SystemContents", "65SystemContents");

            // The caller passes the path without extension; ".bin" is appended here, and a missing
            // file stops the download before anything is sent to the PLC.
            string sysFilepath = systemProgramName + ".bin";
            if (!File.Exists(sysFilepath))
            {
                MessageBox.Show(string.Format(resourceManager.GetMLString("SYSTEM_DL_SYSTEM_FILE_NOT_EXIST"), sysFilepath),
                    resourceManager.GetMLString("SYSTEM_PROGRAM_DOWNLOAD_TITLE"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            // The buffer is 10 bytes longer than the file, so later fixed-size packet copies that
            // read slightly past the file length stay inside the array.
            FileStream sysFile = File.OpenRead(sysFilepath);
            int lenSysFile = (int)sysFile.Length;
            byte[] byteOsAry = new byte[lenSysFile + 10];
            sysFile.Read(byteOsAry, 0, lenSysFile);
            sysFile.Close();

            // The first four bytes must match a header that depends on the CPU family. The 512K
            // case is written after default but is still matched on its own, because C# case order
            // does not affect which label is chosen. Any other unlisted type is checked against
            // the default header.
            switch (plcType)
            {
                case EnumPLCTypes.FC5A_CPU_TYPE_0K_0I_0O:
                case EnumPLCTypes.FC5A_CPU_TYPE_40K_24I_16O:
                case EnumPLCTypes.FC5AD_64K:
                    if (byteOsAry[0] != 0x5A || byteOsAry[1] != 0x00 || byteOsAry[2] != 0x00 || byteOsAry[3] != 0x01)//hard coded check
                    {
                        MessageBox.Show(string.Format(resourceManager.GetMLString("SYSTEM_DL_SYSTEM_FILE_CORRUPTED"), sysFilepath),
                                        resourceManager.GetMLString("SYSTEM_PROGRAM_DOWNLOAD_TITLE"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                    break;

                case EnumPLCTypes.FC5A_CPU_TYPE_0K_32I_32P:
                case EnumPLCTypes.FC5A_CPU_TYPE_80K_24I_16O:
                default:
                    if (byteOsAry[0] != 0x5A || byteOsAry[1] != 0x00 || byteOsAry[2] != 0x01 || byteOsAry[3] != 0x01)//hard coded check
                    {
                        MessageBox.Show(string.Format(resourceManager.GetMLString("SYSTEM_DL_SYSTEM_FILE_CORRUPTED"), sysFilepath),
                                        resourceManager.GetMLString("SYSTEM_PROGRAM_DOWNLOAD_TITLE"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                    break;
                case EnumPLCTypes.FC5A_CPU_TYPE_CPU_512K_MEMORY:
                    if (byteOsAry[0] != 0x5A || byteOsAry[1] != 0x00 || byteOsAry[2] != 0x02 || byteOsAry[3] != 0x01)//hard coded check
                    {
                        MessageBox.Show(string.Format(resourceManager.GetMLString("SYSTEM_DL_SYSTEM_FILE_CORRUPTED"), sysFilepath),
                                        resourceManager.GetMLString("SYSTEM_PROGRAM_DOWNLOAD_TITLE"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                    break;
            }

            // Calculate SUM
            int osAryHeaderSize = 4;
            // The checksum is a plain int sum of every byte after the 4-byte header. For example,
            // body bytes 0x10, 0x20 and 0xF0 sum to 0x120.
            int sysSum = 0;
            for (int i = osAryHeaderSize; i < lenSysFile; i++)
                sysSum += byteOsAry[i];

            // Set data of each column
            byteOsAry[0] = (byte)(sysSum & 0x00FF);
            // The sum overwrites the header just validated, stored least significant byte first.
            // The sum 0x120 becomes 0x20, 0x01, 0x00, 0x00 in bytes 0 to 3, so the PLC receives
            // the checksum where the header was.
            byteOsAry[1] = (byte)((sysSum & 0xFF00) >> 8);
            byteOsAry[2] = (byte)((sysSum & 0xFF0000) >> 16);
            byteOsAry[3] = (byte)((sysSum & 0xFF000000) >> 24);

            //Timout in milliseconds 
            uint uiTimeout = (uint)GlobalObjects.CommSettings.GetTimeout();

            // for 1. download command
            byte[] byteStationNo = System.Text.Encoding.ASCII.GetBytes(string.Format("{0:X2}", GetDeviceNumber()));
            // The 13-byte download command is: ENQ, two station digits, ASCII '1', 'W', 'S', two
            // CPU-type characters, two baud characters, two BCC characters, CR. The reply buffer
            // of 80 bytes is reused for every reply in this method.
            byte[] byteSendData = new byte[13];
            byte[] byteReceiveData = new byte[80];
            byteSendData[0] = 0x05;
            byteSendData[1] = byteStationNo[0];
            byteSendData[2] = byteStationNo[1];
            byteSendData[3] = 0x31;
            byteSendData[4] = 0x57;
            byteSendData[5] = 0x53;

            // The CPU-type pair is '0''0' or '3''3' (M16C65) for the first group, '1''1' or '4''4'
            // for the second group and any unlisted type, and '2''2' for the 512K type, where
            // isM16C65CPU is ignored.
            switch (plcType)
            {
                case EnumPLCTypes.FC5A_CPU_TYPE_0K_0I_0O:
                case EnumPLCTypes.FC5A_CPU_TYPE_40K_24I_16O:
                case EnumPLCTypes.FC5AD_64K:
                    if (!isM16C65CPU)
                    {
                        byteSendData[6] = 0x30;
                        byteSendData[7] = 0x30;
                    }
                    else
                    {
                        byteSendData[6] = 0x33;
                        byteSendData[7] = 0x33;
                    }
                    break;

                case EnumPLCTypes.FC5A_CPU_TYPE_0K_32I_32P:
                case EnumPLCTypes.FC5A_CPU_TYPE_80K_24I_16O:
                default:
                    if (!isM16C65CPU)
                    {
                        byteSendData[6] = 0x31;
                        byteSendData[7] = 0x31;
                    }
                    else
                    {
                        byteSendData[6] = 0x34;
                        byteSendData[7] = 0x34;
                    }
                    break;
                case EnumPLCTypes.FC5A_CPU_TYPE_CPU_512K_MEMORY:
                    byteSendData[6] = 0x32;
                    byteSendData[7] = 0x32;
                    break;

            }

            // The target baud rate is sent as a repeated digit, '0' for 9600 up to '4' for 115200.
            // Any unlisted rate falls through to '4', so an unexpected value requests 115200 from
            // the PLC.
            switch (baudrate)
            {
                case 9600:
                    {
                        byteSendData[8] = 0x30;
                        byteSendData[9] = 0x30;
                        break;
                    }
                case 19200:
                    {
                        byteSendData[8] = 0x31;
                        byteSendData[9] = 0x31;
                        break;
                    }
                case 38400:
                    {
                        byteSendData[8] = 0x32;
                        byteSendData[9] = 0x32;
                        break;
                    }
                case 57600:
                    {
                        byteSendData[8] = 0x33;
                        byteSendData[9] = 0x33;
                        break;
                    }
                case 115200:
                default:
                    {
                        byteSendData[8] = 0x34;
                        byteSendData[9] = 0x34;
                        break;
                    }
            }

            // The BCC covers the first 10 bytes, ENQ through the baud pair, and is written as two
            // uppercase hex characters followed by CR.
            char[] cBCC = string.Format("{0:X2}", CalculateBCC(byteSendData, 10)).ToCharArray();
            byteSendData[10] = (byte)(cBCC[0]);
            byteSendData[11] = (byte)(cBCC[1]);
            byteSendData[12] = 0x0d;
            bool bCmdSuccess = false;

            // With forceDownload the first handshake at the current speed is skipped, and the
            // command is sent only after switching to 9600 baud below.
            if (!forceDownload)
            {
                // Host sendds a download command to PLC
                if (m_connection.Write(byteSendData, 13) != 13)
                {
                    throw new PLCCommunicationError(1, 2, -1, 2);
                }

                // PLC sends ACK or NACK reply
                int receivedBytes = GetReplyFromPLC(ref byteReceiveData, 80, (1000 + uiTimeout), false);
                bCmdSuccess = false;
                // A reply of 4 bytes or fewer, or a timeout (-1), leaves bCmdSuccess false, which
                // throws below. An ACK must carry '2' at index 3, and a NAK with "013" at indices
                // 3 to 5 is reported as a port mismatch instead of throwing.
                if (receivedBytes != -1 && 4 < receivedBytes)
                {
                    if (0x06 == byteReceiveData[0]
                        && (0x32 == byteReceiveData[3]))
                    {
                        #region Successful ACK reply for 1nd download command
                        // PLC sends ACK
                        bCmdSuccess = true;
                        #endregion Successful ACK reply for 1nd download command
                    }
                    else if (0x15 == byteReceiveData[0]
                        && (0x30 == byteReceiveData[3]
                        && 0x31 == byteReceiveData[4]
                        && 0x33 == byteReceiveData[5]))
                    {
                        #region failed NACK reply for 1nd download command
                        // PLC sends NACK (Port 1 PLC expects Port 2 Host program)
                        MessageBox.Show(resourceManager.GetMLString("SYSTEM_DL_FAILED_NON_PORT1"),
                            resourceManager.GetMLString("SYSTEM_PROGRAM_DOWNLOAD_TITLE"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                        #endregion failed NACK reply for 1nd download command
                    }
                }

                // Any reply that is neither the accepted ACK nor the recognised port NAK ends here
                // with an exception, so the code below never runs without a successful first
                // handshake.
                if (false == bCmdSuccess)
                {
                    throw new PLCCommunicationError(1, 2, -1, 2);
                }
            }

            #region Change Communication Speed
            ((SerialConnection)m_connection).ChangeBaudRate(9600);
            // After dropping to 9600 baud, the wait gives the link a second to settle. The
            // identical 13-byte command is then sent again at the fixed speed, and its reply must
            // pass VerifyReply before the target baud rate is applied.
            Thread.Sleep(1000);
            if (m_connection.Write(byteSendData, 13) != 13)
            {
                throw new PLCCommunicationError(1, 2, -1, 2);
            }

            // PLC sends ACK or NACK reply
            int iRcvData2 = GetReplyFromPLC(ref byteReceiveData, 80, (1000 + uiTimeout), false);
            // A timeout or a reply that fails VerifyReply throws, so the baud rate is never
            // switched to the target if the PLC did not confirm at 9600.
            if (iRcvData2 == -1 || !VerifyReply(byteReceiveData, iRcvData2))
            {
                // Abort the download
                throw new PLCCommunicationError(1, 2, -1, 2);
            }

            ((SerialConnection)m_connection).ChangeBaudRate(baudrate);
            #endregion

            #region Send OS
            // Set serial communication data(8-bit) at high speed
            ((SerialConnection)m_connection).ChangeConnectionSetting("DATABITS", 8);
            ((SerialConnection)m_connection).ChangeConnectionSetting("TIMEOUT", 5000 + uiTimeout);

            // Sleep for 500ms
            Thread.Sleep(500);

            // Each OS packet is 32768 data bytes plus 7 framing bytes: ENQ, two station digits and
            // a continuation flag before the data, then two BCC characters and CR after it.
            byte[] byteOsPacket = new byte[32768 + 7];


            // This is integer division into whole 32768-byte blocks. For example, a 98304-byte
            // file gives 3 packets, and a file shorter than 32768 bytes gives 0, so the loop body
            // is skipped.
            int loop = lenSysFile / (32768) ;

            for (int j = 0; j < loop; j++)
            {
                byteOsPacket[0] = 0x05;
                byteOsPacket[1] = byteStationNo[0];
                byteOsPacket[2] = byteStationNo[1];

                // The continuation flag is '1' for every packet except the last, which carries '0'
                // so the PLC knows the image is complete.
                if (j == (loop - 1))
                    byteOsPacket[3] = 0x30;
                else
                    byteOsPacket[3] = 0x31;


                // Block j starts at offset 32768*j in the file buffer, so the checksum bytes
                // written into bytes 0 to 3 travel at the start of the first packet.
                Array.Copy(byteOsAry, (32768 * j), byteOsPacket, 0x04, 32768);
                // The BCC covers the 4 prefix bytes and all 32768 data bytes, 32772 in total, and
                // is written at indices 32772 and 32773.
                cBCC = string.Format("{0:X2}", CalculateBCC(byteOsPacket, 32772)).ToCharArray();
                byteOsPacket[32772] = (byte)(cBCC[0]);
                byteOsPacket[32773] = (byte)(cBCC[1]);
                byteOsPacket[32774] = 0x0d;

                // The 32775-byte packet is not written in one call; it is split into writes of
                // PacketSizeNormal bytes with the configured delay between them, and the
                // per-packet progress bar is reset to 0 of 100.
                int iPacketSize = GlobalObjects.CommSettings.SerialComm.PacketSizeNormal;
                int iTimeDelayBetweenPackets = GlobalObjects.CommSettings.SerialComm.TimeDelayBetweenPackets_Normal;
                int iTotalBytesSent = 0;
                byte[] byteToWrite = new byte[iPacketSize];

                ShowSystemDownloadProgess(0, 0);

                SetMaxValueOfSystemDownloadProgressBar(100);

                // The last write is shortened to the bytes left. For example, with a chunk size of
                // 1024 the first 32 writes send 32768 bytes and a final write sends the remaining
                // 7.
                while (iTotalBytesSent < byteOsPacket.Length)
                {
                    if (byteOsPacket.Length - iTotalBytesSent < iPacketSize)
                    {
                        iPacketSize = byteOsPacket.Length - iTotalBytesSent;
                    }

                    //USBN-200, USBN-500 and USBN-232 coverter doesn't support communication with large  data size
                    Array.Copy(byteOsPacket, iTotalBytesSent, byteToWrite, 0, iPacketSize);
                    if (iPacketSize != m_connection.Write(byteToWrite, iPacketSize))
                    {
                        throw new PLCCommunicationError(1, 2, -1, 2);
                    }
                    iTotalBytesSent += iPacketSize;
                    // The per-packet progress is a percentage of the 32775-byte packet, shown only
                    // when it lands on a multiple of 5, so some steps can be skipped when chunks
                    // are large.
                    int nProgressVal = ((iTotalBytesSent * 100) / byteOsPacket.Length);

                    //update the progress bar
                    if (nProgressVal % 5 == 0)
                    {
                        ShowSystemDownloadProgess(nProgressVal, 0);
                    }
                    Thread.Sleep(iTimeDelayBetweenPackets);
                }
                // The overall bar advances by 1000/loop per packet from its current value. For
                // example, 4 packets add 250 each; the bar is forced to its maximum after the
                // loop, which absorbs rounding.
                int progressVal = pbSystemDownloadProgress.Value;
                ShowProgess(progressVal + (1000 / loop),0);

                // PLC sends ACK or NACK reply
                int iRcvData3 = GetReplyFromPLC(ref byteReceiveData, 80, (3000 + uiTimeout), false);
                // Each packet needs its own reply within 3000 ms plus the configured timeout, and
                // a missing or unverified reply throws, so no later packet is sent after a failed
                // one.
                if (iRcvData3 == -1 || VerifyReply(byteReceiveData, iRcvData3) == false)
                {
                    // Abort the download
                    throw new PLCCommunicationError(1, 2, -1, 2);
                }
            }
            #endregion Send OS

            // The explicit full value covers the remainder lost in the integer division 1000/loop.
            ShowProgess(pbSystemDownloadProgress.Maximum,0); // Ensure that the progress bar is full

            #region Finally
            ((SerialConnection)m_connection).Close();
            ((SerialConnection)m_connection).Open(true);
            // The serial port is closed and reopened, then the method waits 10 seconds before
            // reporting success, so the caller does not talk to the PLC straight after the
            // download.
            Thread.Sleep(10000);
            #endregion Finally

            return true;
        }

        /// <summary>
        /// Reads one maintenance reply through the protocol conversion module and throws
        /// PLCCommunicationError when nothing arrives or VerifyReply rejects it. When TransferMode
        /// is 0 the timeout is doubled, for example 3000 ms becomes 6000 ms.
        /// </summary>
        private void GetReplyForDownloadCommand(IDownLoadSettings downloadSettings, int delayInMSec, ProtocolConversionModule protocolCM, uint timeOutInMSec)
        {

            uint timeoutInMS = timeOutInMSec;
            // Longer timeout when TransferMode is 0.
            if (downloadSettings.TransferMode == 0)
            {
                timeoutInMS = timeOutInMSec * 2;
            }
            int iRcvData = 0;
            byte[] replyFromPLC = new byte[80];
            iRcvData = RecvMaintenanceData(ref replyFromPLC, 80, protocolCM, timeoutInMS);
            if (iRcvData == -1)
            {
                // Abort the download
                throw new PLCCommunicationError(1, 2, -1, 2);
            }
            bool isDownloadReplySuccessful = VerifyReply(replyFromPLC, iRcvData);
            if (isDownloadReplySuccessful == false)
            {
                throw new PLCCommunicationError(1, 2, -1, 2);
            }
        }

        /// <summary>
        /// Interprets the reply to an upload request. An ACK with '1' at index 3 yields the program
        /// length. An ACK with '2' and code "13" or "14" shows a specific error, and anything else
        /// is reported as a garbled transmission. Every false return closes the connection first,
        /// so callers must reopen it before retrying.
        /// </summary>
        private bool HandleReceivedReply(ref uint programLengthInBytes, byte[] commandReply, global::CommonInterfaces.IProgramEditor ladder)
        {
            if ((0x06 == commandReply[0]) && (0x31 == commandReply[3]))
            {
                // The length is 8 ASCII hex characters at indices 5 to 12. For example, "0000A000"
                // parses to 40960 bytes, which is stored through the ref parameter.
                byte[] bytePrgEndAdr = new byte[9];
                Array.Copy(commandReply, 5, bytePrgEndAdr, 0, 8);
                bytePrgEndAdr[8] = 0;
                programLengthInBytes = (uint)Int64.Parse(Encoding.ASCII.GetString(bytePrgEndAdr), System.Globalization.NumberStyles.HexNumber);
                return true;
            }

            // Both NG branches show the upload-failed message with a specific reason, code "13"
            // with error number 17 and code "14" with 129, and then close the connection.
            if ((0x06 == commandReply[0]) && (0x32 == commandReply[3]))
            {
                if ((0x31 == commandReply[4]) && (0x33 == commandReply[5]))
                {
                    m_CommError.ShowMessage(
                        PlcCommunicationResourceId.IDS_ProgramUpload,
                        PlcCommunicationResourceId.IDS_UploadFailed,
                        PlcCommunicationResourceId.IDS_NGCodeFc5aCpuPortError
                        , 2
                        , false
                        , 17);

                    m_connection.Close();
                    return false;
                }
                else if ((0x31 == commandReply[4]) && (0x34 == commandReply[5]))
                {
                    m_CommError.ShowMessage(
                        PlcCommunicationResourceId.IDS_ProgramUpload,
                        PlcCommunicationResourceId.IDS_UploadFailed,
                        PlcCommunicationResourceId.IDS_MemoryCartrigeError
                        , 2
                        , false
                        , 129);

                    m_connection.Close();
                    return false;
                }
            }

            // Any reply not matched above, including an ACK with an unknown code or a NAK, is
            // shown as a garbled transmission with error number 17.
            m_CommError.ShowMessage(
                PlcCommunicationResourceId.IDS_ProgramUpload,
                PlcCommunicationResourceId.IDS_UploadFailed,
                PlcCommunicationResourceId.IDS_TransmissionGarbled
                , 2
                , false
                , 17);

            m_connection.Close();
            return false;
        }

        /// <summary>
        /// Uploads programLengthInBytes bytes by repeated upload-request commands, each returning
        /// at most the per-type sending size. Data is appended to uploadData at totalBytesRead,
        /// which the caller owns and may have advanced already. At the end the data is shifted 4
        /// bytes to the right, leaving 4 leading bytes for the caller. receiveDataLengthInBytes
        /// must be at least programLengthInBytes + 4, and uploadData at least that long.
        /// </summary>
        private bool ReceiveUserProgram(ref int totalBytesRead, ref byte[] uploadData, uint programLengthInBytes, uint receiveDataLengthInBytes, EnumPLCTypes enumPLCType)
        {
            uint maxBytesToReceive = (uint)GlobalObjects.CommSettings.SerialComm.UserProgramSendingSize(enumPLCType);
            int progressPercentage = 10;
            byte Continuation = 0x00;
            uint BCCChecksumLength = 0;
            // If the whole program fits in one reply, the request is marked last ('0'); otherwise
            // it is marked '1' and the first reply is sized to the maximum.
            if (programLengthInBytes <= (maxBytesToReceive))
            {
                BCCChecksumLength = programLengthInBytes;
                Continuation = 0x30;
            }
            else
            {
                BCCChecksumLength = (maxBytesToReceive);
                Continuation = 0x31;
            }
            // The expected reply is the data plus 7 framing bytes: a 4-byte prefix, 2 BCC
            // characters and CR.
            BCCChecksumLength += 4 + 3; // programlength + Prefix + Bcc checksum+ Terminator

            // 3 for BCC check sum, CR

            byte[] commandReply = null;

            bool passThroughEnabled = GlobalObjects.CommSettings.IsPassthrough;
            // For example, a 1000-byte program with a 512-byte limit takes two rounds: a '1'
            // request expecting 519 bytes, then a '0' request for the remaining 488, expecting
            // 495.
            while ((programLengthInBytes - totalBytesRead) > 0)
            {
                ProtocolConversionModule protocolCM = null;
                List<byte> completeDataReceivedList = new List<byte>(0x30003); // Max packet size + buffer        
                // When the rest fits in one reply, the request is switched to last and the
                // expected length shrinks to the remaining bytes plus 7, so the read does not wait
                // for bytes that will not come.
                if ((programLengthInBytes - totalBytesRead) <= maxBytesToReceive)
                {
                    Continuation = 0x30;
                    BCCChecksumLength = (uint)(programLengthInBytes - totalBytesRead) + 4 + 3; // programlength + Prefix + Bcc checksum+ Terminator
                }
                // A failed send closes the connection and returns false, not throwing, so the
                // caller decides how to report it.
                byte[] commandReceived = GetUploadRequest2Command(Continuation);
                if (!SendMaintenanceData(commandReceived, commandReceived.Length, ref protocolCM))//timeout (10 seconds) normally
                {
                    m_connection.Close();
                    return false;
                }

                // if passthrough is enabled, 
                // read 4 bytes user data in self program at a time
                int replyLength = 0;
                int replyPrefix = 0;
                int replyPostfix = 0;
                // Pass-through replies are wrapped by the intermediate device, so the read length
                // adds its framing: 26 bytes before and 4 after over serial, 24 before and none
                // over Ethernet.
                if (passThroughEnabled)
                {
                    //If serial comm protocol used
                    if (IsSerialPassThrough())
                    {
                        replyPrefix = 26;
                        replyPostfix = 4;
                        replyLength = (int)BCCChecksumLength + replyPrefix + replyPostfix;
                    }
                    else //If ethernet protocol used
                    {
                        replyPrefix = 24;
                        replyPostfix = 0;
                        replyLength = (int)BCCChecksumLength + replyPrefix;
                    }
                }
                else // if passthrough is not enabled, 
                // read 4 bytes user data at a time
                {
                    replyLength = (int)BCCChecksumLength;
                }

                // The extra byte lets the read attempt one byte more than expected without
                // overrunning the buffer.
                commandReply = new byte[replyLength + 1]; // 1 byte is added to allow attempted read of 15 bytes when expectation is 13(14 for pass through) bytes
                //TCP Modbus communication

                int receivedBytes;

                // Over Ethernet with Modbus TCP maintenance, the reply size is taken as the whole
                // buffer length rather than a count of bytes actually read.
                if (GlobalObjects.CommSettings.SelectedConnectionType == CommunicationSettings.ConnectionType.Ethernet && GlobalObjects.CommSettings.EthernetComm.MaintenanceCommunicationOverModbusTCP)
                {
                    modbusTCP.Recv(m_connection, ref commandReply);
                    receivedBytes = commandReply.Length;
                }
                else
                {
                    receivedBytes = m_connection.ReadBySize(ref commandReply, replyLength);
                }




                if (passThroughEnabled)
                {
                    // The wrapper sizes are removed so that receivedBytes counts only the PLC
                    // reply, including its own 4-byte prefix and 3-byte trailer.
                    receivedBytes = receivedBytes - replyPrefix - replyPostfix;
                }
                // This leaves only the payload. For example, a 519-byte reply carries 512 data
                // bytes.
                int actualDataReceived = receivedBytes - 4/*4 Prefix Bytes*/ - 3/*3 Postfix Bytes*/;

                // In pass-through mode, the raw wrapped bytes are split into packets, each is
                // decoded by the conversion module returned from SendMaintenanceData, and the
                // joined result replaces commandReply before the data is copied.
                if (0 < receivedBytes)
                {
                    if (passThroughEnabled)
                    {
                        //All the Data is collected in this
                        for (int i = 0; i < replyLength; i++)
                        {
                            completeDataReceivedList.Add(commandReply[i]);
                        }

                        List<List<byte>> dataPackets = ProtocolConversionModule.BreakIntoPackets(completeDataReceivedList);
                        int totalPackets = dataPackets.Count;
                        List<byte> decodedDataPacket = new List<byte>();
                        for (int i = 0; i < totalPackets; i++)
                        {
                            decodedDataPacket.AddRange(protocolCM.DecodeReply(dataPackets[i]));
                        }
                        commandReply.Initialize();
                        commandReply = decodedDataPacket.ToArray();
                    }
                    // Payload starts after the 4-byte prefix and is placed at the running offset,
                    // so consecutive replies land end to end in uploadData.
                    Array.Copy(commandReply, 4, uploadData, totalBytesRead, actualDataReceived);
                    totalBytesRead += actualDataReceived; //4 bytes is sent by default
                    // Progress is a percentage of receiveDataLengthInBytes, reported at 10%, 20%
                    // and so on; one large reply can jump several steps, and it is reported once
                    // at the reached value.
                    int comp = totalBytesRead * 100 / (int)receiveDataLengthInBytes;
                    if (comp >= progressPercentage)
                    {
                        ShowProgess(comp, totalBytesRead);
                        progressPercentage += 10;
                    }
                }
                else if (0 == receivedBytes)
                {
                    // An empty read is treated as a lost link: the connection is closed and the
                    // upload ends with false.
                    commandReply = null;
                    m_connection.Close();
                    return false;
                }

                // A negative count, such as -1 from a failed read, reaches this check and is
                // rejected because it is 3 or less. A valid chunk must carry a matching BCC and an
                // ACK with '0' or '1' before the loop continues.
                if (!VerifyReplyForReadUserProgram(commandReply, receivedBytes))
                {
                    commandReply = null;
                    return false; // Abort the upload
                }
            }

            // uploadData is moved 4 bytes to the right through a temporary array. For example,
            // program bytes 0..N-1 end up at 4..N+3, with zeros in the first 4 bytes.
            byte[] TemporaryArray = new byte[receiveDataLengthInBytes];

            System.Buffer.BlockCopy(uploadData, 0, TemporaryArray, 4, (int)programLengthInBytes);

            TemporaryArray.CopyTo(uploadData, 0);

            return true;

        }

        /// <summary>
        /// Builds the 8-byte upload request: ENQ, two station digits, the continuation flag passed
        /// in ('1' for more, '0' for last), 'R', two BCC characters over the first five bytes, and
        /// CR.
        /// </summary>
        private byte[] GetUploadRequest2Command(byte Continuation)
        {
            //Upload request to PLC
            byte[] byteStationNo = System.Text.Encoding.ASCII.GetBytes(string.Format("{0:X2}", GetDeviceNumber()));
            List<byte> byteSendData = new List<byte>(8);
            byteSendData.Add(0x05);
            byteSendData.Add(byteStationNo[0]);
            byteSendData.Add(byteStationNo[1]);
            byteSendData.Add(Continuation);
            byteSendData.Add(0x52);
            char[] cBCC = string.Format("{0:X2}", CalculateBCC(byteSendData.ToArray(), 5)).ToCharArray();
            byteSendData.Add((byte)(cBCC[0]));
            byteSendData.Add((byte)(cBCC[1]));
            byteSendData.Add(0x0d);

            return byteSendData.ToArray();
        }

        /// <summary>
        /// Validates one upload reply, using replyLength rather than the array length, so in
        /// pass-through mode the adjusted count must match the decoded bytes. It returns false
        /// instead of throwing for every failure, including parse or index errors.
        /// </summary>
        private bool VerifyReplyForReadUserProgram(byte[] commandReply, int replyLength)
        {
            try
            {
                bool commandSuccess = false;
                if (replyLength == 0)
                {
                    m_CommError.IncrementNGErrorCount(7);
                    commandSuccess = false;
                    return false;
                }
                else if (replyLength <= 3)
                {
                    return false;
                }
                ;

                // The BCC is computed over everything before the last three bytes, and the
                // received BCC is the two ASCII hex characters at replyLength-3 and replyLength-2,
                // with CR last.
                uint BCC_Calculated = CalculateBCC(commandReply, replyLength - 3);
                byte[] cBCC_Received = new byte[] { commandReply[replyLength - 3], commandReply[replyLength - 2], 0x00 };
                uint BCC_Received = uint.Parse(System.Text.Encoding.ASCII.GetString(cBCC_Received), System.Globalization.NumberStyles.HexNumber);

                if (BCC_Calculated != BCC_Received)
                {
                    m_CommError.IncrementErrorCount(CommErrorType.CommErrorSumCheckMismatch);
                    commandSuccess = false;
                    return false;
                }

                // Only an ACK can succeed. A NAK or any other first byte counts as an invalid
                // reply code.
                if (commandReply[0] == 0x06)
                {
                    // The continuation character '0' or '1' marks a good data reply. A '2' carries
                    // a two-digit decimal NG code at indices 4 and 5; for example '1','3' gives
                    // 13, which is mapped to a generic NG code and counted.
                    if (commandReply[3] == '0' || commandReply[3] == '1')
                        commandSuccess = true;
                    else if (0x32 == commandReply[3])
                    {
                        //Error Indication: Any of '01','13','14' 
                        m_CommError.IncrementNGErrorCount(m_CommError.GenericNGCodeFromAckCode((uint)((commandReply[4] - 0x30) * 10 + (commandReply[5] - 0x30))));
                        commandSuccess = false;
                    }
                    else
                    {
                        m_CommError.IncrementErrorCount(CommErrorType.CommErrorInvalidReplyCode);
                        commandSuccess = false;
                    }
                }
                else
                {
                    //NACK Reply
                    m_CommError.IncrementErrorCount(CommErrorType.CommErrorInvalidReplyCode);
                    commandSuccess = false;
                }
                return commandSuccess;
            }
            catch (Exception)
            {
                // Any exception, such as non-hex BCC characters or an index past the reply, is
                // turned into a failed verification.
                return false;
            }
        }

        #endregion Generic Methods

        #region Custom HTML Support

        /// <summary>
        /// Reads the custom HTML image from the PLC. It first asks for the file size, then issues
        /// read commands for blocks of at most 256 bytes at increasing addresses, copying each
        /// verified block into fileData. It returns false when the size is 0, a block fails, or a
        /// PLCCommunicationError is caught. In those cases fileData holds either a 1-byte
        /// placeholder or a partly filled array.
        /// </summary>
        protected bool UploadCustomHTMLData(out byte[] fileData)
        {
            bool bReceived = false;
            int readBlockMaxSize = 256;// Bytes. This is a limitation of the PLC.
            // The receive buffer holds the largest block plus 22 bytes; replies use 8 of them for
            // framing, so there is spare room.
            byte[] byteRcvData = new byte[readBlockMaxSize + 22];
            Int64 buffSize = 0;
            fileData = new byte[1];
            // A block reply is the data plus 8 framing bytes, with data starting at index 5, which
            // fixes both the read size and the copy offset below.
            int respHeaderSize = 8;
            try
            {
                #region Read Request
                // The port is opened under the same lock and rules as in SendSystemProgram.
                // Failure is counted and returns false before any size request is made.
                if (!m_connection.IsPortOpen)
                {
                    lock (sync)
                    {
                        if (false == InitializeCommunication(true))
                        {
                            m_CommError.IncrementErrorCount(CommErrorType.CommErrorUnableToOpenComPort);
                            return false; // Abort the download
                        }
                    }
                }
                //Get the ByteStream File Size
                buffSize = GetMpfsImgBinFileSize();

                // The whole block loop runs under sync, so no other caller using the lock can
                // interleave commands between a block request and its reply.
                lock (sync)
                {
                    if (buffSize > 0)
                    {
                        //A loop has to be run until the file is not fully read
                        int lnTotalBytesRead = 0;
                        int joblen = 10;
                        fileData = new byte[buffSize];
                        byte[] stationNo = System.Text.Encoding.ASCII.GetBytes(GetDeviceNumber().ToString("X2"));

                        int iCounter = 0;
                        bReceived = true;
                        bool continuationFlag = true;
                        while ((iCounter < buffSize) && bReceived)
                        {

                            // The last block is shortened and marked non-continued. For example, a
                            // 600-byte file reads 256 at 0, 256 at 256, and then 88 at 512 with
                            // the flag cleared.
                            if ((buffSize - iCounter) <= readBlockMaxSize)
                            {
                                readBlockMaxSize = (int)buffSize - iCounter;
                                continuationFlag = false;
                            }
                            // The address is the byte offset into the file, and the length is the
                            // block size for this round.
                            byte[] readCommand = MPFSReadCommand(iCounter, stationNo, readBlockMaxSize, continuationFlag);
                            if (readCommand.Length != m_connection.Write(readCommand, readCommand.Length))
                            {
                                bReceived = false;
                            }
                            else
                            {
                                // Read content replied
                                int iRcvData = m_connection.ReadBySize(ref byteRcvData, readBlockMaxSize + respHeaderSize);
                                //Verifying the Reply and Copying the Received Bytes into fileData.
                                if (iRcvData == readBlockMaxSize + respHeaderSize)
                                {
                                    // Only a reply of exactly block size plus 8 bytes is verified
                                    // and copied. Any other length counts as an invalid reply and
                                    // ends the loop.
                                    bReceived = VerifyReplyForCustomHTML(byteRcvData, iRcvData);
                                    if (bReceived)
                                    {
                                        Array.Copy(byteRcvData, 5, fileData, iCounter, readBlockMaxSize);
                                    }
                                }
                                else
                                {
                                    // A short or long reply stops the loop, because bReceived is
                                    // false at the next check.
                                    m_CommError.IncrementErrorCount(CommErrorType.CommErrorInvalidReplyCode);
                                    bReceived = false; ////Sending the fileEmpty condition..
                                }

                            }
                            // The counter advances even after a failed block, which affects only
                            // the progress shown because the loop ends on the failed flag.
                            iCounter += readBlockMaxSize;
                            Console.WriteLine("Bytes written: {0}/{1}", iCounter, buffSize);
                            lnTotalBytesRead = iCounter * 100 / (int)buffSize;
                            if (lnTotalBytesRead >= joblen)
                            {
                                ShowProgess(lnTotalBytesRead, iCounter);
                                joblen += 10;
                            }

                        }
                        // The bar is set to 100 after the loop even if it stopped early; the
                        // return value carries the outcome.
                        ShowProgess(100, iCounter);
                    }
                }
                #endregion Read Request  
            }
            #region Exception Cache
            catch (PLCCommunicationError obErrR)
            {
                // Only PLCCommunicationError is caught here and shown with error number 17; other
                // exceptions, including those rethrown by VerifyReplyForCustomHTML, propagate to
                // the caller.
                bReceived = false; //Sending the fileEmpty condition..
                m_CommError.ShowErrorMessage((PlcCommunicationResourceId)obErrR.Caption,
                       (PlcCommunicationResourceId)obErrR.Title, 17);
            }
            #endregion Exception Cache

            return bReceived;
        }

        /// <summary>
        /// Builds a block read command: STX, station digits, '1' when more blocks follow or '0' for
        /// the last, 'R', 'H', 'B', the address as 8 hex digits, the byte count as 4 hex digits,
        /// BCC and CR.
        /// </summary>
        private byte[] MPFSReadCommand(int dataAddress, byte[] deviceNo, int noOfBytes, bool notLast)
        {

            List<byte> longBuffer = new List<byte>();
            longBuffer.Add(0x02);
            longBuffer.AddRange(deviceNo);
            longBuffer.Add((notLast ? (byte)0x31 : (byte)0x30));
            longBuffer.Add(0X52);
            longBuffer.Add((byte)'H');
            longBuffer.Add((byte)'B');
            // For example, address 512 and 256 bytes encode as "00000200" and "0100".
            longBuffer.AddRange(Encoding.ASCII.GetBytes(string.Format("{0:X8}", dataAddress)));
            longBuffer.AddRange(Encoding.ASCII.GetBytes(string.Format("{0:X4}", noOfBytes)));
            // The BCC is taken over the whole array built so far, STX through the count field, and
            // appended as two hex characters.
            uint sumCalculated = CalculateBCC(longBuffer.ToArray());
            longBuffer.AddRange(Encoding.ASCII.GetBytes(string.Format("{0:X2}", sumCalculated)));
            longBuffer.Add(0x0d);
            return longBuffer.ToArray();
        }

        /// <summary>
        /// Returns the image size reported by the PLC, or 0 when the write fails, no reply arrives,
        /// verification fails, the reply is under 16 bytes, or the size field cannot be parsed.
        /// UploadCustomHTMLData treats 0 as nothing to read.
        /// </summary>
        protected Int64 GetMpfsImgBinFileSize()
        {
            bool receivedData = false;
            Int64 fileSize = 0;
            // A read request carries zero address and length fields and no size, and the reply is
            // awaited for 1000 ms.
            byte[] requestPacket = PICDataTransferRequestCommand(Request.Read, fileSize);
            byte[] replyPacket = new byte[80]; // this is the max length
            int receivedBytes = 0;
            const int Reply4ByteImgFileSizeDataSize = 16;
            const uint timeOutInMilliSecond = 1000;
            if (m_connection.Write(requestPacket, requestPacket.Length) == requestPacket.Length)
            {
                receivedBytes = GetReplyFromPLC(ref replyPacket, 80, timeOutInMilliSecond, false);
                // GetReplyFromPLC reports a timeout as -1; any other count goes on to BCC and ACK
                // checking.
                receivedData = (receivedBytes == -1) ? false : true;
            }
            // Process reply packet

            if (receivedData)
            {
                receivedData = VerifyReplyForCustomHTML(replyPacket, receivedBytes);
                if (receivedData)
                {
                    // The size field ends at index 12, so a shorter reply is logged and leaves the
                    // size at 0.
                    if (receivedBytes < Reply4ByteImgFileSizeDataSize)
                    {
                        Console.WriteLine("Insufficient reply data");
                    }
                    else
                    {
                        try
                        {
                            // The size is 8 ASCII hex characters starting at index 5. For example,
                            // "00001A00" gives 6656; a non-hex field is caught and the size stays
                            // 0.
                            fileSize = Convert.ToInt32(Encoding.ASCII.GetString(replyPacket, 5, 8), 16);
                        }
                        catch
                        {
                            Console.WriteLine("Reply packet: Error reading MPFSIMG2.Bin size.");
                        }
                    }

                }
            }
            return fileSize;
        }

        /// <summary>
        /// Validates a custom-HTML reply with the same length and BCC rules as
        /// VerifyReplyForReadUserProgram, but success needs ACK with '0' at index 4. A NAK is
        /// mapped to an NG code from the digit at index 5. Unlike the upload variant, exceptions
        /// such as an unparsable BCC are rethrown to the caller.
        /// </summary>
        protected bool VerifyReplyForCustomHTML(byte[] commandReply, int replyLength)
        {
            try
            {
                bool commandSuccess = false;
                if (replyLength == 0)
                {
                    m_CommError.IncrementNGErrorCount(7);
                    commandSuccess = false;
                    return false;
                }
                else if (replyLength <= 3)
                {
                    return false;
                }
                ;

                // The BCC covers all bytes before the last three, and the two characters before CR
                // hold the received value in hex.
                uint BCC_Calculated = CalculateBCC(commandReply, replyLength - 3);
                byte[] cBCC_Received = new byte[] { commandReply[replyLength - 3], commandReply[replyLength - 2], 0x00 };
                uint BCC_Received = uint.Parse(System.Text.Encoding.ASCII.GetString(cBCC_Received), System.Globalization.NumberStyles.HexNumber);

                if (BCC_Calculated != BCC_Received)
                {
                    m_CommError.IncrementErrorCount(CommErrorType.CommErrorSumCheckMismatch);
                    commandSuccess = false;
                    return false;
                }

                switch (commandReply[0])
                {
                    case 0x06: // ACK
                        // An ACK is accepted only with '0' at index 4; any other value there
                        // counts as an invalid reply code.
                        if (commandReply[4] == 0x30)
                        {
                            commandSuccess = true;
                        }
                        else
                        {
                            m_CommError.IncrementErrorCount(CommErrorType.CommErrorInvalidReplyCode);
                            commandSuccess = false;
                        }
                        break;

                    case 0x15://NACK Reply
                        // The NAK error digit is converted from ASCII, so '3' becomes 3, and then
                        // mapped to a generic NG code before counting.
                        m_CommError.IncrementNGErrorCount(m_CommError.GenericNGCodeFromNackCode((uint)(commandReply[5] - 0x30)));
                        commandSuccess = false;
                        break;

                    default:
                        m_CommError.IncrementErrorCount(CommErrorType.CommErrorInvalidReplyCode);
                        commandSuccess = false;
                        break;
                }
                return commandSuccess;
            }
            catch (Exception ex)
            {
                // Rethrowing means callers see parse and index errors, which UploadCustomHTMLData
                // does not catch unless they are PLCCommunicationError.
                throw ex;
            }
        }

        /// <summary>
        /// Builds the size request or write announcement for the HTML image: STX, station digits,
        /// '0', the request type cast to a byte, 'H', 'B', zero address and count fields, an
        /// 8-hex-digit size for writes only, BCC and CR. programSize is formatted for every call
        /// but appended only for Request.Write.
        /// </summary>
        protected byte[] PICDataTransferRequestCommand(Request requestType, long programSize)
        {
            List<byte> byteSendMessage = new List<byte>();
            byte[] stationNo = System.Text.Encoding.ASCII.GetBytes(string.Format("{0:X2}", GetDeviceNumber()));
            //  := "02" ++ Station No ++ (".") ++ "R" ++ "HB" ++ BE_TO_CHAR.call( 4, LWORD_BCD_TO_LWORD(to_INT(Iniad)) ) ++ 
            //	             BE_TO_CHAR.call( 2, LWORD_BCD_TO_LWORD(to_INT(ByteQty)) )  ++SUM ++ "[CR]";
            byte[] fileSz = Encoding.ASCII.GetBytes(string.Format("{0:X8}", programSize));
            byteSendMessage.Add(0x02);
            byteSendMessage.Add(stationNo[0]);//'0';
            byteSendMessage.Add(stationNo[1]);//'0';
            byteSendMessage.Add(0x30);//'0';
            byteSendMessage.Add((byte)requestType);//R only f2
            byteSendMessage.Add(0x48);//'H';
            byteSendMessage.Add(0x42);//'B';
            byteSendMessage.AddRange(Encoding.ASCII.GetBytes(string.Format("{0:X8}", 0)));//36 ++ 35 ++ 35 ++48;//36'6';35 '0';35 '0'; 30 '0'; 30 '0';30 '0'; 30 '0'; 30 '0'; if add data is absent
            byteSendMessage.AddRange(Encoding.ASCII.GetBytes(string.Format("{0:X4}", 0)));//36'6';35 '0';35 '0'; 30 '0'; if data size is absent
            // For example, a write of 6656 bytes appends "00001A00"; reads pass 0 and leave the
            // field out.
            if (requestType == Request.Write)
                byteSendMessage.AddRange(fileSz);
            // The BCC is taken over every byte added before it, so it includes the size field when
            // present.
            char[] BCC = string.Format("{0:X2}", CalculateBCC(byteSendMessage.ToArray())).ToCharArray();
            byteSendMessage.Add((byte)(BCC[0]));
            byteSendMessage.Add((byte)(BCC[1]));
            byteSendMessage.Add(0x0d);
            return byteSendMessage.ToArray();
        }


        #endregion Custom HTML Support

        #region Data Command Management

        /// <summary>
        /// Builds a write command for operandValue.Length bytes into a 512-byte scratch buffer and
        /// returns a copy trimmed to the real frame length. monitorOperand and isDeviceNumberHex do
        /// not affect the result. The layout is ENQ, station, '0', 'W', operand type, a 4-character
        /// address, a 2-hex-digit count, two characters per value, BCC and CR.
        /// </summary>
        public virtual byte[] WriteNBytesCommand(char internalOperandType, int operandNumber, byte[] operandValue, IMonitorOperand monitorOperand, bool isDeviceNumberHex)
        {
            //Command structure: "<ENQ>" + "XX" + "W" + [variable type] + [write address] + [byte count] + [data] + [BCC] + "<CR>".

            byte[] byteStationNo = Encoding.ASCII.GetBytes(string.Format("{0:X2}", GetDeviceNumber()));

            //Byte Stream of commands to be sent.
            byte[] byteSendMessage = new byte[512];
            byte[] tempByteSendMessage = new byte[4];

            //Adding values to byteSendMessage.
            byteSendMessage[0] = 0x05;
            byteSendMessage[1] = byteStationNo[0];
            byteSendMessage[2] = byteStationNo[1];
            byteSendMessage[3] = 0x30; //Continuation
            byteSendMessage[4] = 0x57; //Command

            //Copying Operand Char to byteSendMessage
            byteSendMessage[5] = (byte)internalOperandType;

            //Copying Operand Number to byteSendMessage. Need to be converted to Byte array.
            if (TimeoutMaintenanceLastDataInMilliSecond <= operandNumber)
            {
                // Addresses at or above TimeoutMaintenanceLastDataInMilliSecond are sent as 4 hex
                // digits, and lower ones as 4 decimal digits. For example, 1234 becomes "04D2" in
                // the first case and "1234" in the second.
                tempByteSendMessage = Encoding.ASCII.GetBytes(string.Format("{0:X4}", operandNumber));
                byteSendMessage[6] = tempByteSendMessage[0];
                byteSendMessage[7] = tempByteSendMessage[1];
                byteSendMessage[8] = tempByteSendMessage[2];
                byteSendMessage[9] = tempByteSendMessage[3];
            }
            else
            {
                tempByteSendMessage = Encoding.ASCII.GetBytes(string.Format("{0:D4}", operandNumber));
                byteSendMessage[6] = tempByteSendMessage[0];
                byteSendMessage[7] = tempByteSendMessage[1];
                byteSendMessage[8] = tempByteSendMessage[2];
                byteSendMessage[9] = tempByteSendMessage[3];
            }
            // The count is two hex digits, and the frame must fit in 512 bytes, so up to 248
            // values fit (12 + 2·248 + 3 = 511).
            int noOfOperandsToWrite = operandValue.Length;

            byte[] noOfBytesToWrite = Encoding.ASCII.GetBytes(string.Format("{0:X2}", noOfOperandsToWrite));

            byteSendMessage[10] = noOfBytesToWrite[0];
            byteSendMessage[11] = noOfBytesToWrite[1];

            // Send the memory to PLC
            for (int iCnt = 0; iCnt < noOfOperandsToWrite; iCnt++)
            {
                // Values for type 'W' are written as two decimal digits and all others as two hex
                // digits. For example, byte 26 becomes "26" for 'W' and "1A" otherwise.
                if (internalOperandType == 'W')
                {
                    byteSendMessage[12 + (iCnt * 2)] = System.Text.Encoding.ASCII.GetBytes(operandValue[iCnt].ToString("D2"))[0];
                    byteSendMessage[12 + (iCnt * 2) + 1] = System.Text.Encoding.ASCII.GetBytes(operandValue[iCnt].ToString("D2"))[1];
                }
                else
                {
                    byteSendMessage[12 + (iCnt * 2)] = System.Text.Encoding.ASCII.GetBytes(operandValue[iCnt].ToString("X2"))[0];
                    byteSendMessage[12 + (iCnt * 2) + 1] = System.Text.Encoding.ASCII.GetBytes(operandValue[iCnt].ToString("X2"))[1];
                }
            }
            // The byte after the data is zeroed before the BCC, which is computed over the full
            // 512-byte buffer rather than a counted prefix. It is then overwritten by the first
            // BCC character.
            byteSendMessage[12 + (noOfOperandsToWrite * 2)] = 0x00;
            char[] cBCC = string.Format("{0:X2}", CalculateBCC(byteSendMessage)).ToCharArray();
            byteSendMessage[12 + (noOfOperandsToWrite * 2)] = (byte)(cBCC[0]);
            byteSendMessage[12 + (noOfOperandsToWrite * 2) + 1] = (byte)(cBCC[1]);
            byteSendMessage[12 + (noOfOperandsToWrite * 2) + 2] = 0x0d;
            // The count variable is reused as the frame length. For example, 2 values give 12 + 4
            // + 3 = 19 bytes copied into the returned array.
            noOfOperandsToWrite = 12 + (noOfOperandsToWrite * 2) + 3;
            byte[] commandToFC5ACPU = new byte[noOfOperandsToWrite];
            Array.Copy(byteSendMessage, commandToFC5ACPU, noOfOperandsToWrite);
            return commandToFC5ACPU;
        }

        /// <summary>
        /// Builds a fixed 15-byte read command: ENQ, station, '0', 'R', operand type, a 4-character
        /// address, a 2-hex-digit byte count, BCC and CR. monitorOperand and isDeviceNumberHex do
        /// not affect the result.
        /// </summary>
        public virtual byte[] ReadNBytesCommand(char internalOperandType, int operandNumber, int noOfBytes, IMonitorOperand monitorOperand, bool isDeviceNumberHex)
        {
            //Command structure: "<ENQ>" + "XX" + "R" + [variable type] + [read address] + [BCC] + "<CR>".

            byte[] byteStationNo = Encoding.ASCII.GetBytes(string.Format("{0:X2}", GetDeviceNumber()));

            //Byte Stream of commands to be sent.
            byte[] byteSendMessage = new byte[512];
            byte[] tempByteSendMessage = new byte[4];

            //Adding values to byteSendMessage.
            byteSendMessage[0] = 0x05;
            byteSendMessage[1] = byteStationNo[0];
            byteSendMessage[2] = byteStationNo[1];
            byteSendMessage[3] = 0x30; //Continuation
            byteSendMessage[4] = 0x52; //Command

            //Copying Operand Char to byteSendMessage
            byteSendMessage[5] = (byte)internalOperandType;

            //Copying Operand Number to byteSendMessage. Need to be converted to Byte array.
            if (TimeoutMaintenanceLastDataInMilliSecond <= operandNumber)
            {
                // The address uses the same hex or decimal choice as WriteNBytesCommand, based on
                // TimeoutMaintenanceLastDataInMilliSecond.
                tempByteSendMessage = Encoding.ASCII.GetBytes(string.Format("{0:X4}", operandNumber));
                byteSendMessage[6] = tempByteSendMessage[0];
                byteSendMessage[7] = tempByteSendMessage[1];
                byteSendMessage[8] = tempByteSendMessage[2];
                byteSendMessage[9] = tempByteSendMessage[3];
            }
            else
            {
                tempByteSendMessage = Encoding.ASCII.GetBytes(string.Format("{0:d4}", operandNumber));
                byteSendMessage[6] = tempByteSendMessage[0];
                byteSendMessage[7] = tempByteSendMessage[1];
                byteSendMessage[8] = tempByteSendMessage[2];
                byteSendMessage[9] = tempByteSendMessage[3];
            }

            // The count is two hex digits. For example, 16 bytes becomes "10"; a count over 255
            // yields three digits, of which only the first two are used.
            byte[] bytesToRead = Encoding.ASCII.GetBytes(string.Format("{0:X2}", noOfBytes));

            byteSendMessage[10] = bytesToRead[0];
            byteSendMessage[11] = bytesToRead[1];
            // Index 12 is zeroed before the BCC over the whole buffer, so the buffer holds only
            // the 12 command bytes and zeros when the sum is taken.
            byteSendMessage[12] = 0x00;
            char[] cBCC = string.Format("{0:X2}", CalculateBCC(byteSendMessage)).ToCharArray();



            byteSendMessage[12] = (byte)(cBCC[0]);
            byteSendMessage[13] = (byte)(cBCC[1]);
            byteSendMessage[14] = 0x0d;


            // Only the first 15 bytes of the scratch buffer form the frame, and they are copied
            // into a right-sized array for sending.
            byte[] commandToFC5ACPU = new byte[15];
            Array.Copy(byteSendMessage, commandToFC5ACPU, 15);
            return commandToFC5ACPU;
        }

        #endregion Data Command Management
    }
}
