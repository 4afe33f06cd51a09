/*
 * Talks to FC4A, FC5A and FT1A style PLCs over serial, Ethernet or a pass-through converter, using
 * short ASCII request frames for operand reads and writes, clear commands, protection codes, scan
 * time and firmware queries. Nearly every request is built the same way: an enquire byte, two hex
 * device digits, command and operand characters, two hex BCC digits and an end-of-text byte, sent
 * with SendMaintenanceData and accepted only when VerifyReply passes. Download and upload first
 * ask CanOriginalProtocolUse, which reads the PLC status and firmware, and then run either this
 * class's own packetised transfer or the base implementation. Many exchanges hold the shared sync
 * lock and open the port on demand, and secure transfers switch the link to 8 data bits and
 * restore it afterwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using WindLDR.Globals.Functions;
using WindLDR.CommonInterfaces;
using WindLDR.Globals.Objects;
using WindLDR.Globals.PLCCommunication;
using WindLDR.CommonExceptions;
using System.Windows.Forms;
using WindLDR.Serialization;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.PLCCommunication.HGxG_Pass_Through;
using WindLDR.Globals.Enums;
using System.Threading;
using WindLDR.Globals.INIFileHandler;

namespace WindLDR.PLCCommunication
{
    /// <summary>
    /// Overrides the request builders of Protocol for this PLC family. ReadNBytes,
    /// ReadPLCOperatingStatus, CalculateBCC, VerifyReply, ShowProgess and the send and receive
    /// helpers are called without qualification, so they are inherited members.
    /// </summary>
    class ValterenProtocol : Protocol
    {
        #region Commands and constants
        /// <summary>
        /// Model codes sent in the PLC-type byte of transfer and partial-download requests. During
        /// upload they are compared against byte 3 of the operating status reply to choose the PLC
        /// type.
        /// </summary>
        private const byte FC4A_C10R2_CODE = 0x30;
        private const byte FC4A_C16R2_CODE = 0x31;
        private const byte FC4A_D20_CODE = 0x32;
        private const byte FC4A_C24R2_CODE = 0x33;
        private const byte FC4A_D40_CODE = 0x34;
        private const byte FC4A_D20R_CODE = 0x36;
        private const byte FC5A_C10R2_CODE = 0x38;
        private const byte FC5A_C16R2_CODE = 0x39;
        private const byte FC5A_C24R2_CODE = 0x42;
        private const byte FC5A_BRICK_CODE = 0x42;
        /// <summary>
        /// Added to the configured Ethernet packet delay between data packets of an
        /// original-protocol download when the link is not pass-through.
        /// </summary>
        private const int DownloadDelayOffset = 30;

        #endregion

        #region Constructors
        /// <summary>
        /// Initializes the protocol strategies and specifies the timeout metric.
        /// </summary>
        /// <param name="a_connection">The port that represents the physical connection with the PLC.</param>
        /// <param name="plcType">Type of Current PLC</param>
        public ValterenProtocol(IConnection a_connection, EnumPLCTypes plcType)
            : base(a_connection)
        {
            // The PLC type that later checks use, such as IsProtected, PartialProgramDownload and
            // the upload fallback, starts out as the global setting.
            this.plcType = GlobalFunctions.PLCType;
        }
        #endregion

        #region Methods overri
        
        /// <summary>
        /// The path is chosen by asking the PLC through CanOriginalProtocolUse. Either path returns
        /// a plain bool, and the success message is shown only after host communication is turned
        /// back on.
        /// </summary>
        public override bool DownloadProgram(IDownLoadSettings downloadSettings)
        {
            bool result = true;
            try
            {
                // Pass-through host communication is suspended for the whole transfer. The finally
                // block turns it back on even when an exception escapes.
                DisablePassThroughHostCommunication();

                if (CanOriginalProtocolUse())
                {
                    result = DownloadProgramWithOriginalProtocol(downloadSettings);
                }
                else
                {
                    // Whatever mode the caller chose is overwritten with 0 before the base path
                    // runs.
                    downloadSettings.TransferMode = 0; //Send Normal
                    //use FC5A Related code
                    result = base.DownloadProgram(downloadSettings);
                }

                EnablePassThroughHostCommunication();
                // FinalizeDownloadProcess runs only when the chosen path reported success, and it
                // decides which success text, if any, is shown.
                if (result)
                    FinalizeDownloadProcess(downloadSettings);
            }
            catch (PLCCommunicationError e)
            {
                // Only PLCCommunicationError is caught here. Other exceptions, such as the
                // ArgumentException for an empty file name or FileNotFoundException from
                // PackDownLoadData, reach the caller after the finally block runs.
                m_CommError.ShowErrorMessage((PlcCommunicationResourceId)e.Caption, (PlcCommunicationResourceId)e.Title, Globals.PLCCommunication.ErrorMessage.ShowError);
                return false;
            }
            finally
            {
                EnablePassThroughHostCommunication();
            }

            return result;
        }
        /// <summary>
        /// uploads the program from the PLC
        /// </summary>
        /// <param name="uploadSettings">Settings for uploading from the PLC</param>
        /// <returns>upload status</returns>
        public override bool UploadProgram(IUploadSettings uploadSettings)
        {
            // Any exception from either path, including the one thrown for a protected program,
            // ends as false. The finally block always re-enables pass-through and closes the
            // connection, so every upload leaves the port closed.
            bool result = false;
            try
            {
                DisablePassThroughHostCommunication();

                if (CanOriginalProtocolUse())
                {
                    result = UploadProgramWithOriginalProtocol(uploadSettings);
                }
                else
                {
                    // As with download, the base path always runs in mode 0.
                    uploadSettings.TransferMode = 0;        //Send Normal
                    //use FC5A Related code
                    result = base.UploadProgram(uploadSettings);
                }
            }
            catch (Exception)
            {
                result = false;
            }
            finally
            {
                EnablePassThroughHostCommunication();
                m_connection.Close();
            }

            return result;
        }

        #region Command Packet Construction Functions

        /// <summary>
        /// Reads One Bit Operand from PLC
        /// </summary>
        /// <param name="a_monitorOperand">Monitor Operand from which data to be read</param>
        /// <param name="monitorValue">Boolean Value read from PLC</param>
        /// <returns>Status</returns>
        protected override int ReadOneBitOperand(IMonitorOperand a_monitorOperand, ref bool monitorValue)
        {
            // The port is opened on demand with InitializeCommunication(false). A failure is
            // counted as an unable-to-open error and reported as -1 without sending anything.
            if (!m_connection.IsPortOpen && !InitializeCommunication(false))
            {
                m_CommError.IncrementErrorCount(CommErrorType.CommErrorUnableToOpenComPort);
                return -1;
            }

            int result;
            try
            {
                result = 0;
                byte[] reply = null;
                // Allocation number as four decimal ASCII digits, for example 12 becomes "0012".
                byte[] noAlloc = System.Text.Encoding.ASCII.GetBytes(a_monitorOperand.AllocationNumber.ToString("0000"));
                List<byte> command = new List<byte>(20);
                byte[] devNumBytes = new byte[] { 0x00, 0x00, 0x00 };
                char operandType;

                // Each supported operand type maps to one letter in the frame. Any other type
                // returns -1 before a frame is built.
                switch (a_monitorOperand.OperandType)
                {
                    case EnumOperandTypes.InputRelay: operandType = 'x'; break;
                    case EnumOperandTypes.OutputRelay: operandType = 'y'; break;
                    case EnumOperandTypes.InternalRelay: operandType = 'm'; break;
                    case EnumOperandTypes.ShiftRegister: operandType = 'r'; break;
                    case EnumOperandTypes.Timer: operandType = 'o'; break;
                    case EnumOperandTypes.SF: operandType = 'f'; break;
                    case EnumOperandTypes.SM: operandType = 'g'; break;
                    case EnumOperandTypes.SR: operandType = 'h'; break;
                    case EnumOperandTypes.SD: operandType = 'j'; break;  //SD
                    default: return -1;
                }

                // Device number as two uppercase hex digits, for example 10 becomes "0A". Only
                // these two characters go into the frame.
                devNumBytes = System.Text.Encoding.ASCII.GetBytes(string.Format("{0:X2}", GetDeviceNumber()));
                // The frame is: enquire byte, two device digits, read command, poll type, operand
                // letter, four allocation digits, then two BCC hex digits computed over all of
                // those bytes, and end of text.
                command.Add((byte)PacketType.Enquire);
                command.Add(devNumBytes[0]);
                command.Add(devNumBytes[1]);
                command.Add((byte)Commands.OneOperandRead);
                command.Add((byte)PollType.Poll);
                command.Add((byte)operandType);
                command.Add(noAlloc[0]);
                command.Add(noAlloc[1]);
                command.Add(noAlloc[2]);
                command.Add(noAlloc[3]);
                char[] bccBytes = string.Format("{0:X2}", CalculateBCC(command.ToArray())).ToCharArray();
                command.Add((byte)bccBytes[0]);
                command.Add((byte)bccBytes[1]);
                command.Add(EndOfText);
                // A configured pause is taken before the request goes out.
                Thread.Sleep(GetDelayBetweenCommunication());
                reply = new byte[80];
                result = SendMaintenanceData(command.ToArray(), command.Count, ref reply, 80, 1000, 200);
                if (WindLDR.Globals.Objects.GlobalObjects.CommSettings.IsPassthrough ||
                    (WindLDR.Globals.Objects.GlobalObjects.CommSettings.SelectedConnectionType == CommunicationSettings.ConnectionType.Ethernet && WindLDR.Globals.Objects.GlobalObjects.CommSettings.EthernetComm.MaintenanceCommunicationOverModbusTCP))
                {
                    if (result == -1)     //When using Modbus TCP/IP for maintenance command communication and if two PLCs are opened in the system at a time, the response may not be received.
                        result = 0;       //Therefore this issue is suppressed as much as possible by staying until a response is received by repeating it as many times as possible.
                }

                // Only a send failure on a plain serial or non-Modbus Ethernet link reaches this
                // early return. On the other links -1 was turned into 0 above, so a zero-length
                // reply goes to VerifyReply instead.
                if (result == -1)
                {//Error in sending
                    return -1;
                }
                if (VerifyReply(reply, result))
                {
                    // Byte 4 of a verified reply is the ASCII state digit. '0' gives false and '1'
                    // gives true, and any other nonzero difference also gives true. Success is
                    // reported as 1, not 0.
                    monitorValue = Convert.ToBoolean(reply[4] - '0');
                    return 1;
                }
                else
                    return -1;
            }
            catch (Exception e)
            {
                throw (e);
            }
        }
        /// <summary>
        /// Writes One Bit Operand of Single Coil into PLC
        /// </summary>
        /// <param name="a_monitorOperand">Monitor Operand from which data to be read</param>
        /// <param name="operandValue">Value to be written</param>
        /// <returns>Status</returns>
        protected override int WriteOneBitOperand(IMonitorOperand a_monitorOperand, bool operandValue)
        {
            // Opening uses InitializeCommunication(true), as the other write and clear paths do,
            // while the read paths pass false.
            if (!m_connection.IsPortOpen && !InitializeCommunication(true))
            {
                m_CommError.IncrementErrorCount(CommErrorType.CommErrorUnableToOpenComPort);
                return -1;
            }
            try
            {
                byte[] noAlloc = new byte[5];
                byte bitNumber = 0;
                // T_ContactType encodes the allocation number in hex and adds one bit digit. For
                // example, allocation 300 becomes "012C", and bit 11 formats as "0B", of which
                // only the second character 'B' is kept.
                if (a_monitorOperand.OperandType == EnumOperandTypes.T_ContactType)
                {
                    noAlloc = System.Text.Encoding.ASCII.GetBytes(a_monitorOperand.AllocationNumber.ToString("X").PadLeft(4, '0'));
                    bitNumber = System.Text.Encoding.ASCII.GetBytes(a_monitorOperand.BitNumber.ToString("X").PadLeft(2, '0'))[1];
                }
                else
                {
                    // Every other operand uses four decimal digits, as in the read path.
                    noAlloc = System.Text.Encoding.ASCII.GetBytes(a_monitorOperand.AllocationNumber.ToString("0000"));
                }
                List<byte> command = new List<byte>(20);
                byte[] devNumBytes = new byte[3] { 0x00, 0x00, 0x00 };
                byte[] reply = null;
                int result = 0;
                char operandType;

                switch (a_monitorOperand.OperandType)
                {
                    case EnumOperandTypes.InputRelay: operandType = 'x'; break;
                    case EnumOperandTypes.OutputRelay: operandType = 'y'; break;
                    case EnumOperandTypes.InternalRelay: operandType = 'm'; break;
                    case EnumOperandTypes.ShiftRegister: operandType = 'r'; break;
                    case EnumOperandTypes.Timer: operandType = 'o'; break;
                    // The '.' letter appears only in this write mapping. The single-bit read path
                    // has no T_ContactType case and returns -1 for it.
                    case EnumOperandTypes.T_ContactType: operandType = '.'; break;
                    case EnumOperandTypes.SF: operandType = 'f'; break;
                    case EnumOperandTypes.SM: operandType = 'g'; break;
                    case EnumOperandTypes.SR: operandType = 'h'; break;
                    case EnumOperandTypes.SD: operandType = 'j'; break;  //SD
                    default: return -1;
                }
                devNumBytes = System.Text.Encoding.ASCII.GetBytes(string.Format("{0:X2}", GetDeviceNumber()));
                command.Add((byte)PacketType.Enquire);
                command.Add(devNumBytes[0]);
                command.Add(devNumBytes[1]);
                // The frame is: enquire byte, device digits, '0', write character, operand letter,
                // four allocation digits, an optional bit digit, the value digit, BCC and end of
                // text.
                command.Add((byte)'0');
                command.Add((byte)Characters.Write);
                command.Add((byte)operandType);
                command.Add(noAlloc[0]);
                command.Add(noAlloc[1]);
                command.Add(noAlloc[2]);
                command.Add(noAlloc[3]);
                // The bit digit is present only for T_ContactType, so those frames are one byte
                // longer and their BCC covers the extra byte.
                if (a_monitorOperand.OperandType == EnumOperandTypes.T_ContactType)
                {
                    command.Add(bitNumber);
                }
                // The value is sent as an ASCII digit, '1' for true and '0' for false.
                command.Add((byte)(operandValue ? '1' : '0'));
                char[] bccBytes = string.Format("{0:X2}", CalculateBCC(command.ToArray())).ToCharArray();
                command.Add((byte)bccBytes[0]);
                command.Add((byte)bccBytes[1]);
                command.Add(EndOfText);
                reply = new byte[20];
                result = SendMaintenanceData(command.ToArray(), command.Count, ref reply, 20, 1000, 200);
                if (WindLDR.Globals.Objects.GlobalObjects.CommSettings.IsPassthrough ||
                    (WindLDR.Globals.Objects.GlobalObjects.CommSettings.SelectedConnectionType == CommunicationSettings.ConnectionType.Ethernet && WindLDR.Globals.Objects.GlobalObjects.CommSettings.EthernetComm.MaintenanceCommunicationOverModbusTCP))
                {
                    if (result == -1)     //When using Modbus TCP/IP for maintenance command communication and if two PLCs are opened in the system at a time, the response may not be received.
                        result = 0;       //Therefore this issue is suppressed as much as possible by staying until a response is received by repeating it as many times as possible.
                }

                // As in the read path, only plain links return early on a send failure.
                // Pass-through and Modbus TCP maintenance fall through to VerifyReply with a zero
                // length.
                if (result == -1)
                {//Error in sending
                    return -1;
                }
                if (VerifyReply(reply, result))
                    return 1;
                else
                    return -1;
            }
            catch (Exception e)
            {
                throw (e);
            }
        }
        /// <summary>
        /// Reads N Timer Counter Operands (Multi Coil Lead)
        /// </summary>
        /// <param name="a_monitorOperand">Monitor Operand from which data is desired</param>
        /// <param name="a_iNoOfOperands">Number of Operands</param>
        /// <returns>List of Timer Counter Values</returns>
        public override List<uint> ReadNTimerCounterValues(IMonitorOperand a_monitorOperand, int a_iNoOfOperands)
        {
            // The port-open check and the request each take the sync lock. A failure to open
            // returns null and counts an unable-to-open error.
            if (!m_connection.IsPortOpen)
            {
                lock (sync)
                {
                    if (!InitializeCommunication(false))
                    {
                        m_CommError.IncrementErrorCount(CommErrorType.CommErrorUnableToOpenComPort);
                        return null;
                    }
                }
            }

            lock (sync)
            {
                List<byte> command = new List<byte>();
                List<uint> retVal = null;
                command.Add((byte)PacketType.Enquire);
                byte[] devNumBytes = new byte[3] { 0x00, 0x00, 0x00 };
                devNumBytes = System.Text.Encoding.ASCII.GetBytes(string.Format("{0:X2}", GetDeviceNumber()));
                // Start allocation as four decimal digits, for example 20 becomes "0020".
                byte[] noAlloc = System.Text.Encoding.ASCII.GetBytes(a_monitorOperand.AllocationNumber.ToString("0000"));
                // Operand count as two hex digits, for example 5 becomes "05" and 16 becomes "10".
                byte[] noOfCoils = System.Text.Encoding.ASCII.GetBytes(string.Format("{0:X2}", a_iNoOfOperands));
                byte[] reply = null;
                command.Add(devNumBytes[0]);
                command.Add(devNumBytes[1]);
                command.Add((byte)Commands.OneOperandRead);
                command.Add((byte)PollType.Poll);
                // '_' is sent for timers and '`' for every other operand type, so counters and
                // anything else share the second letter.
                command.Add((byte)(a_monitorOperand.OperandType == EnumOperandTypes.Timer ? '_' : '`'));
                command.Add(noAlloc[0]);
                command.Add(noAlloc[1]);
                command.Add(noAlloc[2]);
                command.Add(noAlloc[3]);
                command.Add(noOfCoils[0]);
                command.Add(noOfCoils[1]);
                byte[] bccBytes = System.Text.Encoding.ASCII.GetBytes(string.Format("{0:X2}", CalculateBCC(command.ToArray())));
                command.Add(bccBytes[0]);
                command.Add(bccBytes[1]);
                command.Add(EndOfText);
                // A configured pause is taken before the request, as in the other read requests.
                Thread.Sleep(GetDelayBetweenCommunication());
                int readStatus = 0; reply = new byte[512];
                readStatus = SendMaintenanceData(command.ToArray(), command.Count, ref reply, 512, 100, 1000);
                // A send failure returns null. A failed verification also leaves retVal null, so
                // callers see null for both cases rather than an empty list.
                if (readStatus == -1)
                    return null;
                if (VerifyReply(reply, readStatus))
                {
                    retVal = new List<uint>();
                    // Each operand takes ten ASCII hex characters starting at reply offset 4,
                    // split 4, 4 and 2 into three list entries. For example, "0064003201" adds
                    // 100, 50 and 1, so a full list has three entries per operand.
                    for (int i = 0; i < a_iNoOfOperands; i++)
                    {
                        byte[] temp = new byte[11];
                        Array.Copy(reply, 4 + i * 10, temp, 0, 10);
                        temp[10] = 0;
                        string sTemp = System.Text.Encoding.ASCII.GetString(temp);
                        try
                        {
                            // A parse failure in any of the three values is swallowed. That
                            // operand then adds fewer than three entries, and the positions of
                            // later values shift.
                            retVal.Add(uint.Parse(sTemp.Substring(0, 4), System.Globalization.NumberStyles.HexNumber));
                            retVal.Add(uint.Parse(sTemp.Substring(4, 4), System.Globalization.NumberStyles.HexNumber));
                            retVal.Add(uint.Parse(sTemp.Substring(8, 2), System.Globalization.NumberStyles.HexNumber));
                        }
                        catch { }
                    }
                }
                return retVal;
            }
        }
        /// <summary>
        /// Clears All Data
        /// </summary>
        /// <returns>Status of the Operation</returns>
        public override bool ClearAllData()
        {
            // Without a connection the method returns false before DataClear, which would
            // otherwise lock and try to open it.
            if (null == m_connection)
                return false;

            // The clear is a single DataClear request carrying the Clear_Z_Code character.
            return DataClear((char)Characters.Clear_Z_Code);
        }

        /// <summary>
        /// Clears Errors
        /// </summary>
        /// <returns>Status of the Operation</returns>
        public override bool ClearError()
        {
            if (null == m_connection)
                return false;

            // The error clear is the same DataClear request with Clear_E_Code.
            return DataClear((char)Characters.Clear_E_Code);
        }
        /// <summary>
        /// Reads N Words but in VALTEREN this is implemented as N Bytes
        /// </summary>
        /// <param name="monitorOperand">Monitor Operand from which data to be read</param>
        /// <param name="noOfWordsToRead">Number of Words to read from PLC</param>
        /// <param name="bytesRead">Value read from PLC</param>
        /// <returns>Status</returns>
        protected override bool ReadNWordOperand(IMonitorOperand monitorOperand, int noOfWordsToRead, List<ushort> bytesRead)
        {
            List<byte> Bytesread = new List<byte>();
            // Each word is read as two bytes, so N words request 2N bytes through ReadNBytes.
            int result = ReadNBytes(monitorOperand, 2 * noOfWordsToRead, Bytesread);
            // Words are built only when ReadNBytes reports a positive count. bytesRead is appended
            // to, never cleared, so leftover entries from the caller stay in front.
            if (result > 0)
            {
                // Bit-type operands pass each byte pair to MakeWord in received order, and all
                // other operands pass it swapped. For example, bytes 0x12 and 0x34 reach MakeWord
                // as (0x12, 0x34) for a bit type and as (0x34, 0x12) otherwise.
                for (int i = 0; i < noOfWordsToRead; i++)
                {
                    //check whether MX or MY. do byte swapping only for those operands.
                    if (monitorOperand.IsBitTypeOperand())
                        bytesRead.Add(GlobalFunctions.MakeWord(Bytesread[i * 2], Bytesread[i * 2 + 1]));
                    else
                        bytesRead.Add(GlobalFunctions.MakeWord(Bytesread[i * 2 + 1], Bytesread[i * 2]));
                }
            }
            return result > 0;
        }
        /// <summary>
        /// Reads Error Code from PLC
        /// </summary>
        /// <param name="a_ErrorCodes">Error Codes List</param>
        /// <returns>Status</returns>
        protected override bool ReadErrorStatus(List<ushort> a_ErrorCodes)
        {
            // Six consecutive words starting at E0 are appended to a_ErrorCodes through the word
            // read above.
            IMonitorOperand monitorOperand = new DataClasses.Online.MonitorOperand("E0");
            // The result is simply whether the six-word read reported a positive count.
            if (ReadNWordOperand(monitorOperand, 6, a_ErrorCodes))
                return true;

            return false;
        }
        /// <summary>
        /// Reads Scan Time from PLC
        /// </summary>
        /// <param name="currentInt">Current Integer Value of the Scan Time</param>
        /// <param name="currentDec">Current Decimal Value of the Scan Time</param>
        /// <param name="maximumInt">Max Integer Value of the Scan Time</param>
        /// <param name="maximumDec">Max Decimal Value of the Scan Time</param>
        /// <returns>Status</returns>
        public override bool ReadScanTime(ref uint currentInt, ref uint currentDec, ref uint maximumInt, ref uint maximumDec)
        {
            // The port is opened under the sync lock when needed. Failing to open counts an error
            // and returns false, leaving all four outputs untouched.
            if (!m_connection.IsPortOpen)
            {
                lock (sync)
                {
                    if (!InitializeCommunication(false))
                    {
                        m_CommError.IncrementErrorCount(CommErrorType.CommErrorUnableToOpenComPort);
                        return false;
                    }
                }
            }
            lock (sync)
            {
                List<byte> command = new List<byte>();
                byte[] devNumBytes = System.Text.Encoding.ASCII.GetBytes(string.Format("{0:X2}", GetDeviceNumber()));
                command.Add((byte)PacketType.Enquire);
                command.Add(devNumBytes[0]);
                command.Add(devNumBytes[1]);
                // The frame carries only the scan-time selector after the poll byte, with no
                // allocation number.
                command.Add((byte)Commands.OneOperandRead);
                command.Add((byte)PollType.Poll);
                command.Add((byte)Characters.HScanTimeValue1);
                byte[] bccBytes = System.Text.Encoding.ASCII.GetBytes(string.Format("{0:X2}", CalculateBCC(command.ToArray())));
                command.Add(bccBytes[0]);
                command.Add(bccBytes[1]);
                command.Add(EndOfText);
                int result = 0;
                byte[] reply = new byte[512];
                Thread.Sleep(GetDelayBetweenCommunication());
                // The reply buffer holds 512 bytes, but 80 is passed as the size to receive.
                result = SendMaintenanceData(command.ToArray(), command.Count, ref reply, 80, 100, 150);
                if (result == -1)
                {//Error in sending
                    return false;
                }
                if (VerifyReply(reply, result))
                {
                    // The current time comes from reply characters 4 to 7 and the maximum from 8
                    // to 11, each as four hex digits; for example, "0012" becomes 18. Both decimal
                    // parts are always set to 0.
                    char[] valueInChar = new char[5];
                    currentDec = 0;
                    maximumDec = 0;
                    Array.Copy(reply, 4, valueInChar, 0, 4);
                    valueInChar[4] = '\0';
                    currentInt = UInt32.Parse(new string(valueInChar), System.Globalization.NumberStyles.HexNumber);
                    Array.Copy(reply, 8, valueInChar, 0, 4);
                    valueInChar[4] = '\0';
                    maximumInt = UInt32.Parse(new string(valueInChar), System.Globalization.NumberStyles.HexNumber);
                }
                else
                    return false;
                return true;
            }
        }
        /// <summary>
        /// Reads PLC Firmare Version
        /// </summary>
        /// <returns>Integer value of PLC Firmare version</returns>
        protected override int ReadPlcFirmwareVersion()
        {
            // -1 covers every failure: the port not opening, a send error, or a reply that fails
            // verification.
            int retVal = -1;

            if (!m_connection.IsPortOpen && !InitializeCommunication(false))
            {
                m_CommError.IncrementErrorCount(CommErrorType.CommErrorUnableToOpenComPort);
                return -1;
            }
            List<byte> command = new List<byte>();
            byte[] devNumBytes = System.Text.Encoding.ASCII.GetBytes(string.Format("{0:X2}", GetDeviceNumber()));
            command.Add((byte)PacketType.Enquire);
            command.Add(devNumBytes[0]);
            command.Add(devNumBytes[1]);
            command.Add((byte)Commands.OneOperandRead);
            command.Add((byte)PollType.Poll);
            // Like the scan-time request, this frame ends with a single selector character after
            // the poll byte.
            command.Add((byte)Characters.PLCFirmwareVersion);
            byte[] bccBytes = System.Text.Encoding.ASCII.GetBytes(string.Format("{0:X2}", CalculateBCC(command.ToArray())));
            command.Add(bccBytes[0]);
            command.Add(bccBytes[1]);
            command.Add(EndOfText);
            Thread.Sleep(GetDelayBetweenCommunication());
            int result = 0;
            byte[] reply = new byte[512];
            result = SendMaintenanceData(command.ToArray(), command.Count, ref reply, 80, 100, 150);
            if (result == -1)
            {//Error in sending
                return -1;
            }
            if (VerifyReply(reply, result))
            {
                char[] valueInChar = new char[5];
                Array.Copy(reply, 4, valueInChar, 0, 4);
                valueInChar[4] = '\0';
                // Four hex characters at reply offset 4 give the raw version, for example "0110"
                // becomes 272. Callers turn it back into decimal digits with ToString("X3").
                retVal = Int32.Parse(new string(valueInChar), System.Globalization.NumberStyles.HexNumber);
            }
            else
                return -1;
            return retVal;
        }
        /// <summary>
        /// Function Clears Timer Counter Data
        /// </summary>
        /// <returns>Status</returns>
        public override bool ClearTimerCounter()
        {
            // Timers are cleared first. If that request fails, the counter clear is not attempted.
            if (!DataClear((char)Characters.Clear_T_Code))
                return false;
            if (!DataClear((char)Characters.Clear_C_Code))
                return false;
            return true;
        }
        /// <summary>
        /// Function to Write Protection Code
        /// </summary>
        /// <param name="protectType">Type Of Protection</param>
        /// <param name="protectCode">Protection Bytes</param>
        /// <param name="isEnabledObfuscation">(For FC6A,it is ignored but exists because of sharing)/>Determine whether obfuscation is enabled or not</param>
        /// <returns>Status</returns>
        public override bool WriteUserProgramProtectCode(byte protectType, List<ushort> protectCode, bool isEnabledObfuscation = false)
        {
            // The port is opened with InitializeCommunication(true) under the sync lock. A failure
            // counts an error and returns false.
            if (!m_connection.IsPortOpen)
            {
                lock (sync)
                {
                    if (!InitializeCommunication(true))
                    {
                        m_CommError.IncrementErrorCount(CommErrorType.CommErrorUnableToOpenComPort);
                        return false;
                    }
                }
            }

            lock (sync)
            {
                #region Build Command
                List<byte> command = new List<byte>();
                byte[] devNumBytes = System.Text.Encoding.ASCII.GetBytes(string.Format("{0:X2}", GetDeviceNumber()));
                // The frame is: enquire byte, two device digits, command byte, write character,
                // protect-address character, eight code bytes, the protect type byte, two BCC
                // digits and end of text.
                command.Add((byte)PacketType.Enquire);
                command.Add(devNumBytes[0]);
                command.Add(devNumBytes[1]);
                command.Add((byte)Commands.OneOperandRead);
                command.Add((byte)Characters.Write);
                command.Add((byte)Characters.AddressStartingUserProgramProtect);
                // bccStartIndex ends as the index of the protect type byte. Six header bytes plus
                // eight code bytes place it at 14, the last of the 15 bytes combined below.
                int bccStartIndex = 6;//including [05-10]
                bccStartIndex += GetInternalProtectCodeString(protectCode, command);
                command.Add(protectType);
                uint bcc = 0;
                // The BCC is computed here as the XOR of bytes 0 through 14, which is every byte
                // before the BCC digits, and then sent as two hex digits.
                for (int index = 0; index <= bccStartIndex; index++)
                    bcc ^= command[index];
                byte[] bccBytes = System.Text.Encoding.ASCII.GetBytes(string.Format("{0:X2}", bcc));
                command.Add(bccBytes[0]);
                command.Add(bccBytes[1]);
                command.Add(EndOfText);
                #endregion
                #region Send Command
                bccStartIndex += 4;
                int result = 0;
                byte[] reply = new byte[21];
                // The reply buffer is 21 bytes, and at most 20 are requested.
                result = SendMaintenanceData(command.ToArray(), command.Count, ref reply, 20, 500, 0);
                if (result == -1)
                {//Error in sending
                    return false;
                }
                if (VerifyReply(reply, result))
                    return true;
                else
                    return false;
                #endregion
            }
        }
        /// <summary>
        /// Appends the protect code to the command, padded with zeros to 8 bytes.
        /// </summary>
        /// <param name="ProtectCode">ProtectCode</param>
        /// <param name="command">The command to build</param>
        /// <returns>Size of the ProtectCode string</returns>
        private int GetInternalProtectCodeString(List<ushort> ProtectCode, List<byte> command)
        {
            // Each ushort is cut to its low byte, for example 0x0141 becomes 0x41. Missing entries
            // become 0 and entries past the eighth are ignored, so exactly eight bytes are always
            // appended.
            for (int i = 0; i < 8; i++)
                command.Add(i < ProtectCode.Count ? (byte)ProtectCode[i] : (byte)0);
            return 8;//Total 8 bytes for Protection code
        }
        /// <summary>
        /// Releases user program protect code from PLC
        /// </summary>
        /// <param name="protectCode">Protection Bytes</param>
        /// <returns>Status</returns>
        public override bool ReleaseUserProgramProtect(List<ushort> protectCode)
        {
            // A release is a protect-code write with type character '0', so it shares that
            // method's locking, port opening and reply check.
            return WriteUserProgramProtectCode((byte)'0', protectCode);
        }
        /// <summary>
        /// Function to initialize the data link communication for PC and PLC communication
        /// </summary>
        /// <returns>Status</returns>
        public override bool InitializeDataLinkCommunication()
        {
            // The data-link initialisation is a DataClear request carrying Clear_I_Code.
            return DataClear((char)Characters.Clear_I_Code);
        }
        /// <summary>
        /// Function Returns PLC Protection Status
        /// FC4A does not support Protection 
        /// </summary>
        /// <param name="bSysVersion">Whether FW Version check is required or not</param>
        /// <returns>Is Protection set or not</returns>
        public override bool IsProtected(bool bSysVersion)
        {
            // The firmware gate applies only when bSysVersion is set. Non-FC5A types, and FC5A
            // firmware below 110 after conversion, report unprotected without reading the status.
            if (bSysVersion)
            {
                if (!GlobalFunctions.IsFC5A(plcType))
                    return false;
                int fwVersion = -1;
                lock (sync)
                {
                    fwVersion = ReadPlcFirmwareVersion();
                }
                if (fwVersion == -1)
                {
                    return false;
                }
                // The version is reread as the decimal digits of its hex form, so 0x110 becomes
                // "110" and then 110. A hex letter makes TryParse fail and leaves 0, which counts
                // as below 110.
                Int32.TryParse(fwVersion.ToString("X3"), out fwVersion);
                if (fwVersion < 110)
                {
                    return false;
                }

            }
            lock (sync)
            {
                byte[] bytes = new byte[50];
                // Byte 2 of the status reply is an ASCII digit. Only the three protected modes
                // return true, and a failed status read or any other mode returns false.
                if (ReadPLCOperatingStatus(ref bytes) != 0)
                {
                    switch (bytes[2] - '0')
                    {
                        case (int)ProtectProgramMode.ReadProtected:
                        case (int)ProtectProgramMode.WriteProtected:
                        case (int)ProtectProgramMode.ReadWriteProtected:
                            {
                                return true;
                            }
                    }
                }
            }
            return false;
        }
        #endregion

        #region Download Functions
        /// <summary>
        /// Reads the bytes from the program file to download in the PLC.
        /// </summary>
        /// <param name="fileName">Path to the program file to be read.</param>
        /// <param name="programSizeInBytes">Total size of the file in bytes to be read to be stored here.</param>
        /// <returns>The data from the program file to be transferred to the PLC.</returns>
        public override byte[] PackDownLoadData(string fileName, out long programSizeInBytes)
        {
            // A null or empty name throws ArgumentNullException, with the message text passed as
            // the parameter name. A missing file throws FileNotFoundException.
            if ((fileName == string.Empty) || (fileName == null))
            {
                throw new ArgumentNullException("File name cannot be empty");
            }
            if (!System.IO.File.Exists(fileName))
            {
                throw new System.IO.FileNotFoundException("File Does not exists");
            }
            byte[] fileInMem;
            long fileLength = 0;
            System.IO.FileStream sr = System.IO.File.OpenRead(fileName);
            fileLength = sr.Length;
            // The buffer is ten bytes longer than the file, and the extra bytes stay zero.
            // programSizeInBytes reports only the file length, so callers size the transfer from
            // it and not from the array.
            fileInMem = new byte[fileLength + 10];
            sr.Read(fileInMem, 0, (int)fileLength);
            sr.Close();
            programSizeInBytes = fileLength;
            return fileInMem;
        }
        /// <summary>
        /// Function to Send Program Transfer Request to PLC
        /// </summary>
        /// <param name="requestType">Read Or Write Request</param>
        /// <param name="TransferMode">HEX/ASCII/Compressed ASCII</param>
        /// <param name="programSize">Total Project Size</param>
        /// <returns>Status</returns>
        protected override bool SendProgramTransferRequest(byte requestType, byte TransferMode, int programSize)
        {
            byte[] replyFrame = new byte[80];
            int receiveResult = 0;
            bool retVal = true;
            // The reply timeout comes from the communication settings.
            uint length = (uint)GlobalObjects.CommSettings.GetTimeout();
            byte[] setupMessage = ProgramTransferRequestCommand(requestType, TransferMode, programSize);
            // The unbraced outer if owns the inner one. Only on a plain connection, neither
            // pass-through nor Modbus TCP maintenance over Ethernet, is a read request sent
            // without waiting for a reply, returning the send result directly.
            if (!(GlobalObjects.CommSettings.IsPassthrough ||
                    GlobalObjects.CommSettings.SelectedConnectionType == CommunicationSettings.ConnectionType.Ethernet && GlobalObjects.CommSettings.EthernetComm.MaintenanceCommunicationOverModbusTCP))
                if (requestType == (byte)Characters.Read)
                {
                    ProtocolConversionModule ModBusRegisters = null;
                    return SendMaintenanceData(setupMessage, setupMessage.Length, ref ModBusRegisters);//The response from PLC will be 'NAK' when sending the 'KnowHow'.
                }
            // Every other case, including all write requests, waits for a reply and returns true
            // only when it passes VerifyReply.
            receiveResult = SendMaintenanceData(setupMessage, setupMessage.Length, ref replyFrame, 80, length);
            if (receiveResult == -1)
                retVal = false;
            if (receiveResult == -1)
                return retVal;
            if (!VerifyReply(replyFrame, receiveResult))
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Function To be called Before Downloading 
        /// </summary>
        public override void PreDownloadSetting()
        {
            //All the downloadings are in 8 databits mode and it'll reply either in 7 or 8 databits based upon the tool in use. 
            m_connection.ChangeConnectionSetting("DATABITS", 8);
        }
        /// <summary>
        /// Function To be called After Downloading 
        /// </summary>
        public override void PostDownloadSetting()
        {
            //All the downloadings are in 8 databits mode and it'll reply either in 7 or 8 databits based upon the tool in use. 
            m_connection.ChangeConnectionSetting("DATABITS", 7);
        }
        /// <summary>
        /// Function To be called Before Uploading 
        /// </summary>
        public override void PreUploadSetting()
        {
            // Uploads switch to 8 data bits here and back to 7 in PostUploadSetting. The
            // original-protocol upload calls both only in secure mode.
            m_connection.ChangeConnectionSetting("DATABITS", 8);
        }
        /// <summary>
        /// Function To be called After Uploading 
        /// </summary>
        public override void PostUploadSetting()
        {
            // The fixed value 7 is restored, not whatever value was in effect before the upload.
            m_connection.ChangeConnectionSetting("DATABITS", 7);
        }
        #endregion

        #endregion

        #region Methods

        /// <summary>
        /// Method that the Clear Functions use Internally
        /// </summary>
        /// <param name="operandType">Operand for which to be cleared</param>
        /// <returns>Status</returns>
        public override bool DataClear(char operandType)
        {
            // The whole exchange, including opening the port, runs under the sync lock. A failure
            // to open counts an error and returns false.
            lock (sync)
            {
                if (!m_connection.IsPortOpen && !InitializeCommunication(true))
                {
                    m_CommError.IncrementErrorCount(CommErrorType.CommErrorUnableToOpenComPort);
                    return false;
                }

                List<byte> command = new List<byte>(80);
                byte[] devNumBytes = System.Text.Encoding.ASCII.GetBytes(string.Format("{0:X2}", GetDeviceNumber()));
                // The frame is: enquire byte, two device digits, '0', 'C', the clear code, BCC and
                // end of text. Callers pass Clear_Z_Code, Clear_E_Code, Clear_T_Code, Clear_C_Code
                // or Clear_I_Code.
                command.Add((byte)PacketType.Enquire);
                command.Add(devNumBytes[0]);
                command.Add(devNumBytes[1]);
                command.Add((byte)'0');
                command.Add((byte)'C');
                command.Add((byte)operandType);
                byte[] bccBytes = System.Text.Encoding.ASCII.GetBytes(string.Format("{0:X2}", CalculateBCC(command.ToArray())));
                command.Add(bccBytes[0]);
                command.Add(bccBytes[1]);
                command.Add(EndOfText);
                int result = 0;
                byte[] reply = new byte[512];
                result = SendMaintenanceData(command.ToArray(), command.Count, ref reply, 80, 100);
                if (result == -1)
                {//Error in sending
                    return false;
                }
                // The result is true only for a reply that passes VerifyReply.
                return VerifyReply(reply, result);
            }
        }
        /// <summary>
        /// This function performs program loading and downloading, function setting loading and downloading and partial downloading during RUN. 
        /// There are two ways to perform program loading/downloading and function setting loading/downloading: deleting all operands and then downloading, 
        /// and replacing all operands with contents. 
        /// The timer counter is always selected "Replace all setting contents with contents to download".Partial download can be specified.
        /// </summary>
        /// <param name="mode">Loading mode</param>
        /// <param name="startOffset">Start address for partial download</param>
        /// <param name="loadingSize">Download size for partial download</param>
        /// <param name="originalOffset">Original address of the program to be moved during partial download (specify 0 when not moving)</param>
        /// <param name="newOffset">Move destination address of the program to be moved during partial download (specify 0 when not moving)</param>
        /// <param name="movingSize">Size of the program to be moved during partial download (specify 0 when not moving)</param>
        /// <param name="dataInfo">Download module to be partially downloaded during partial download</param>
        /// <param name="data">PLC program to download</param>
        /// <returns>status of download</returns>
        public override bool PartialProgramDownload(PartialDownloadLoadingMode mode, int startOffset, int loadingSize, int originalOffset, int newOffset, int movingSize, int dataInfo, byte[] data)
        {
            // The partial download runs entirely under the sync lock in three phases. A request
            // frame must be acknowledged, then the program bytes go out in packets, then a final
            // reply must pass VerifyReply. Failures in the first and last phases throw
            // PLCCommunicationError, which the catch at the end turns into a message and false.
            lock (sync)
            {
                bool isPassThru;
                int interPacketDelay;
                ushort passThruPacketSize;
                isPassThru = GlobalObjects.CommSettings.IsPassthrough;
                INICollection.Instance.GetINIFile(LadderSerialiser.INIFilePath);
                // These are the defaults on a plain serial link: no pause between packets and
                // 512-byte packets. Pass-through and Ethernet replace them below.
                interPacketDelay = 0;
                passThruPacketSize = 512;
                try
                {
                    if (!m_connection.IsPortOpen && !InitializeCommunication(true))
                    {
                        m_CommError.IncrementErrorCount(CommErrorType.CommErrorUnableToOpenComPort);
                        return false;
                    }

                    #region Partial Downloading

                    //Send Partial Download command and wait for PLCreturn result.
                    //Send data after receiving return result.
                    //Get result after sending all data.

                    //Request PartialProgram Download
                    ushort length = (ushort)data.Length;
                    // The capacity covers the larger of the two frames built in this list: the
                    // 37-byte request, or the data frame with two characters per program byte.
                    List<byte> command = new List<byte>(Math.Max(length * 2 + 13, 37));
                    byte[] devNumBytes = System.Text.Encoding.ASCII.GetBytes(string.Format("{0:X2}", GetDeviceNumber()));
                    // One base address is used for FC4A_C10R2 and another for every other type.
                    // All offsets passed in are added to it before being sent.
                    ushort fBaseAddress = (ushort)((plcType == EnumPLCTypes.FC4A_C10R2) ? 0x1940 : 0x83C8);

                    command.Add((byte)PacketType.Enquire);
                    command.Add(devNumBytes[0]);
                    command.Add(devNumBytes[1]);
                    command.Add((byte)Commands.OneOperandWrite);
                    command.Add((byte)Commands.PartialDownload);
                    command.Add((byte)Characters.PartialProgDownloadModuleSelect);

                    // Only the listed models have their own code. Any other type, FT1A included,
                    // is sent with the FC5A_BRICK code.
                    byte tempTypeChar = 0;
                    switch (plcType)
                    {
                        case EnumPLCTypes.FC4A_C10R2:
                            tempTypeChar = FC4A_C10R2_CODE;
                            break;
                        case EnumPLCTypes.FC4A_C16R2:
                            tempTypeChar = FC4A_C16R2_CODE;
                            break;
                        case EnumPLCTypes.FC4A_C24R2:
                            tempTypeChar = FC4A_C24R2_CODE;
                            break;
                        case EnumPLCTypes.FC4A_D20:
                            tempTypeChar = FC4A_D20_CODE;
                            break;
                        case EnumPLCTypes.FC4A_D20R:
                            tempTypeChar = FC4A_D20R_CODE;
                            break;
                        case EnumPLCTypes.FC4A_D40:
                            tempTypeChar = FC4A_D40_CODE;
                            break;
                        case EnumPLCTypes.FC5A_C10R2:
                            tempTypeChar = FC5A_C10R2_CODE;
                            break;
                        case EnumPLCTypes.FC5A_C16R2:
                            tempTypeChar = FC5A_C16R2_CODE;
                            break;
                        case EnumPLCTypes.FC5A_BRICK:
                            tempTypeChar = FC5A_BRICK_CODE;
                            break;
                        default:
                            tempTypeChar = FC5A_BRICK_CODE;
                            break;
                    }
                    command.Add(tempTypeChar);
                    command.Add((byte)mode);

                    // The move fields take 6 + 6 + 4 ASCII characters. They are all '0' when
                    // nothing moves; otherwise they hold the source address, destination address
                    // and size in hex.
                    if (movingSize == 0)//No PrgmMove
                    {
                        for (int i = 0; i < 6 + 6 + 4; i++)//following 16 bytes as 30
                            command.Add((byte)'0');
                    }
                    else//PrgMove
                    {
                        // For example, with base 0x83C8 and originalOffset 0x10, this field
                        // becomes "0083D8".
                        command.AddRange(ConvertToBytes(fBaseAddress + originalOffset, 6));
                        command.AddRange(ConvertToBytes(fBaseAddress + newOffset, 6));
                        command.AddRange(ConvertToBytes(movingSize, 4));
                    }

                    // The load fields take 6 + 4 characters, all '0' when loadingSize is 0,
                    // otherwise the start address and size in hex.
                    if (loadingSize == 0) //No Program Download
                    {
                        for (int i = 0; i < 6 + 4; i++)//following 10 bytes as 0
                            command.Add((byte)'0');
                    }
                    else
                    {
                        command.AddRange(ConvertToBytes(fBaseAddress + startOffset, 6));
                        command.AddRange(ConvertToBytes(loadingSize, 4));
                    }
                    byte[] bccBytes = System.Text.Encoding.ASCII.GetBytes(string.Format("{0:X2}", CalculateBCC(command.ToArray())));//Calculate BCC
                    command.Add(bccBytes[0]);
                    command.Add(bccBytes[1]);
                    command.Add(EndOfText);//We can send the command now as everything is built.

                    byte[] replyFrame = new byte[80];
                    int result = 0;

                    if (GlobalObjects.CommSettings.IsPassthrough)
                    {
                        ProtocolConversionModule tempConversion = new ProtocolConversionModule(m_connection);
                        uint baudRate = tempConversion.GetBaudRate();
                        interPacketDelay = GlobalObjects.CommSettings.GetPauseBetweenPacketsForPassthru(baudRate, LadderSerialiser.INIFilePath);
                        passThruPacketSize = GlobalObjects.CommSettings.GetPassthroughPacketSize();
                    }

                    // The request frame is exactly 37 bytes: 8 header, type and mode bytes, 16
                    // move characters, 10 load characters, 2 BCC digits and end of text. That
                    // matches the length passed here. The failure callback throws the same
                    // PLCCommunicationError as the checks after it.
                    result = SendMaintenanceData(command.ToArray(), 37, ref replyFrame, 80, 3000, 0, null,
                        delegate { throw new PLCCommunicationError(1, 2, -1, 2); }
                         );
                    if (result == -1)
                    {//Error in sending
                        throw new PLCCommunicationError(1, 2, -1, 2);
                    }
                    if (!VerifyReply(replyFrame, result))
                    {
                        throw new PLCCommunicationError(1, 2, -1, 2);
                    }
                    //Send program
                    command.Clear();
                    // The data frame is: enquire byte, device digits, a command byte, the data
                    // length as four hex digits, dataInfo as two hex digits, then each program
                    // byte as two hex digits, for example 0x3F becomes "3F".
                    command.Add((byte)PacketType.Enquire);
                    command.Add(devNumBytes[0]);
                    command.Add(devNumBytes[1]);
                    command.Add((byte)Commands.OneOperandRead);
                    command.AddRange(ConvertToBytes(length, 4));
                    command.AddRange(ConvertToBytes(dataInfo, 2));
                    for (int i = 0; i < length; i++)
                    {
                        byte[] temp = System.Text.Encoding.ASCII.GetBytes(string.Format("{0:X2}", data[i]));
                        command.Add(temp[0]);
                        command.Add(temp[1]);
                    }
                    // Frame length is two characters per data byte plus the 10 header characters,
                    // then 3 more for BCC and end of text. For example, 100 data bytes give 210,
                    // then 213.
                    length = Convert.ToUInt16(length * 2 + 10);
                    bccBytes = System.Text.Encoding.ASCII.GetBytes(string.Format("{0:X2}", CalculateBCC(command.ToArray())));//Calculate BCC
                    command.Add(bccBytes[0]);
                    command.Add(bccBytes[1]);
                    command.Add(EndOfText);//We can send the command now as everything is built.
                    length += 3;

                    int sentDataSize = 0;//This variable saves the data size that has been transferred.

                    //Divide the communication packet to send whole data.

                    //Packet size differs depending on the device to be connected
                    int packetSize = 1;
                    // On Ethernet each packet is the configured size or a twentieth of the frame,
                    // whichever is smaller, and never below 1. A 213-byte frame gives 10-byte
                    // packets. Other links use the pass-through size or the 512 default.
                    if (GlobalObjects.CommSettings.SelectedConnectionType == CommunicationSettings.ConnectionType.Ethernet)
                    {
                        // Depending on the specifications of PLC used to connect, Max size of communication packet is 1024.
                        packetSize = Math.Min(GlobalObjects.CommSettings.EthernetComm.PacketSizeInBytes, length / 20);
                        if (packetSize <= 0)
                        {
                            packetSize = 1;
                        }

                        // Ethernet without pass-through takes the configured packet delay. The
                        // pass-through delay read earlier is kept otherwise.
                        if (!GlobalObjects.CommSettings.EthernetComm.IsPassthrough)
                        {
                            interPacketDelay = GlobalObjects.CommSettings.EthernetComm.PacketDelay;
                        }
                    }
                    else
                    {
                        packetSize = passThruPacketSize;
                    }
                    int progress = 0;

                    //Send a pass-through message.
                    ProtocolConversionModule ModBusRegisters = null;

                    int increment = 10;
                    // The last packet shrinks to the bytes that remain. Progress is reported at
                    // each 10 percent step reached; for example, with 213 bytes in 10-byte packets
                    // the first report comes at 30 bytes sent, which is 14 percent.
                    while (sentDataSize < length)
                    {
                        if ((length - sentDataSize) < packetSize)
                        {
                            packetSize = length - sentDataSize;
                        }
                        byte[] sendMessage = new byte[packetSize];
                        uint i = 0;
                        for (int n = sentDataSize; n < sentDataSize + packetSize; n++)
                        {
                            sendMessage[i++] = command[n];
                        }
                        // A failed packet ends the loop on every connection type without throwing,
                        // so the final reply read below decides the outcome.
                        if (!SendMaintenanceData(sendMessage, packetSize, ref ModBusRegisters))
                        {//Error in sending
                            if ((isPassThru) ||
                                (GlobalObjects.CommSettings.SelectedConnectionType == CommunicationSettings.ConnectionType.Ethernet && GlobalObjects.CommSettings.EthernetComm.MaintenanceCommunicationOverModbusTCP))
                            {
                                break;
                            }
                            else
                            {
                                Console.WriteLine("Perform Error Handling Here");
                                break;
                            }
                        }
                        else
                        {
                            sentDataSize += packetSize;
                            progress = sentDataSize * 100 / length;
                            if (progress >= increment)
                            {
                                ShowProgess(progress, sentDataSize);
                                increment += 10;
                            }
                            Thread.Sleep(interPacketDelay);
                        }
                    }

                    // Connection errors left from sending are cleared before waiting for the final
                    // reply.
                    m_connection.ClearConnectionErrors();

                    replyFrame = new byte[80];
                    // The final reply wait is 3000, doubled to 6000 on a plain link. Pass-through
                    // and Modbus TCP maintenance keep 3000.
                    uint length2 = 3000;
                    if (!(isPassThru ||
                    (GlobalObjects.CommSettings.SelectedConnectionType == CommunicationSettings.ConnectionType.Ethernet && GlobalObjects.CommSettings.EthernetComm.MaintenanceCommunicationOverModbusTCP)))
                    {
                        length2 *= 2;
                    }
                    // ModBusRegisters was passed by reference to every packet send and is handed
                    // to the receive call here.
                    result = RecvMaintenanceData(ref replyFrame, 80, ModBusRegisters, length2);
                    if (result == -1)
                    {//Error in receiving
                        throw new PLCCommunicationError(1, 2, -1, 2);
                    }
                    if (!VerifyReply(replyFrame, result))
                    {
                        throw new PLCCommunicationError(1, 2, -1, 2);
                    }

                    // On success the run-time download message is shown here directly.
                    // FinalizeDownloadProcess is not called on this path.
                    m_CommError.ShowMessage(PlcCommunicationResourceId.IDS_Download_ErrorMessage, PlcCommunicationResourceId.IDS_DownloadSucceeded, PlcCommunicationResourceId.IDS_DownloadDuringRunSuccessful, Globals.PLCCommunication.MessageType.Information, false, Globals.PLCCommunication.ErrorMessage.ShowInformation);
                    return true;
                    #endregion
                }
                catch (PLCCommunicationError ex)
                {
                    m_CommError.ShowErrorMessage((PlcCommunicationResourceId)ex.Caption, (PlcCommunicationResourceId)ex.Title, Globals.PLCCommunication.ErrorMessage.ShowError);
                    return false;
                }
            }
        }

        /// <summary>
        /// Converts the given number to the provided length.
        /// </summary>
        /// <param name="valueToConvert">Number to convert.</param>
        /// <param name="length">Length to pad with 0s.</param>
        /// <returns>The byte array that represents the converted number.</returns>
        private byte[] ConvertToBytes(int valueToConvert, int length)
        {
            // This builds a format such as "{0:X6}", so the value becomes uppercase hex padded
            // with zeros to at least length characters. For example, 0x83D8 with length 6 gives
            // "0083D8". A wider value keeps all its digits and makes the field longer.
            string hexFormat = "{0:X" + length.ToString() + "}";
            return Encoding.ASCII.GetBytes(string.Format(hexFormat, valueToConvert));
        }

        /// <summary>
        /// Function Returns Program Transfer message 
        /// </summary>
        /// <param name="readWrite">Whether its read or write request</param>
        /// <param name="transferMode">Normal or Compressed or Secure</param>
        /// <param name="programSize">Total Project Size</param>
        /// <returns>Command</returns>
        public override byte[] ProgramTransferRequestCommand(byte readWrite, byte transferMode, int programSize)
        {
            List<byte> command = new List<byte>(80);
            byte[] devNumBytes = System.Text.Encoding.ASCII.GetBytes(string.Format("{0:X2}", GetDeviceNumber()));
            // The program size is encoded as eight hex digits, for example 1000 becomes
            // "000003E8".
            byte[] opAllocATemp = System.Text.Encoding.ASCII.GetBytes(string.Format("{0:X8}", programSize));


            command.Add((byte)PacketType.Enquire);
            command.Add(devNumBytes[0]);
            command.Add(devNumBytes[1]);
            // '1' marks a write request and '0' anything else, and the request character itself
            // follows.
            command.Add(Convert.ToByte(readWrite == (byte)Characters.Write ? '1' : '0'));
            command.Add(readWrite);
            // CanOriginalProtocolUse reads the PLC status and firmware, so building this command
            // costs extra exchanges. When it answers false, '>' replaces the requested mode.
            byte localTransferMode = CanOriginalProtocolUse() ? transferMode : (byte)'>';
            command.Add(localTransferMode);//OpAll

            // This local type hides the field and comes from byte 3 of a new status reply. It
            // stays Undefined when the read fails, which leads to the default code.
            EnumPLCTypes plcType = EnumPLCTypes.Undefined;
            byte[] readStatus = new byte[50];
            if (ReadPLCOperatingStatus(ref readStatus) > 0)
            {
                plcType = GlobalFunctions.GetEnumPLCFromPLCTypeCharacter(readStatus[3]);
            }

            byte tempTypeChar = 0;
            switch (plcType)
            {
                case EnumPLCTypes.FC4A_C10R2:
                    tempTypeChar = FC4A_C10R2_CODE;
                    break;
                case EnumPLCTypes.FC4A_C16R2:
                    tempTypeChar = FC4A_C16R2_CODE;
                    break;
                case EnumPLCTypes.FC4A_C24R2:
                    tempTypeChar = FC4A_C24R2_CODE;
                    break;
                case EnumPLCTypes.FC4A_D20:
                    tempTypeChar = FC4A_D20_CODE;
                    break;
                case EnumPLCTypes.FC4A_D20R:
                    tempTypeChar = FC4A_D20R_CODE;
                    break;
                case EnumPLCTypes.FC4A_D40:
                    tempTypeChar = FC4A_D40_CODE;
                    break;
                case EnumPLCTypes.FC5A_C10R2:
                    tempTypeChar = FC5A_C10R2_CODE;
                    break;
                case EnumPLCTypes.FC5A_C16R2:
                    tempTypeChar = FC5A_C16R2_CODE;
                    break;
                case EnumPLCTypes.FC5A_BRICK:
                    tempTypeChar = FC5A_BRICK_CODE;
                    break;
                // FT1A models send back the status byte they reported. Undefined and unlisted
                // types use the FC5A_BRICK code.
                case EnumPLCTypes.FT1A_X12:
                case EnumPLCTypes.FT1A_X24:
                case EnumPLCTypes.FT1A_X40:
                case EnumPLCTypes.FT1A_X48:
                    // An FT1A is named by the model code it reports.
                    tempTypeChar = readStatus[3];
                    break;
                default:
                    tempTypeChar = FC5A_BRICK_CODE;
                    break;
            }

            command.Add(tempTypeChar);//Plc Type
            command.Add(opAllocATemp[0]);
            command.Add(opAllocATemp[1]);
            command.Add(opAllocATemp[2]);
            command.Add(opAllocATemp[3]);
            command.Add(opAllocATemp[4]);
            command.Add(opAllocATemp[5]);
            command.Add(opAllocATemp[6]);
            command.Add(opAllocATemp[7]);

            // The BCC covers the first 15 bytes: six header bytes, the type byte and the eight
            // size digits.
            char[] bccBytes = string.Format("{0:X2}", CalculateBCC(command.ToArray())).ToCharArray();
            command.Add((byte)bccBytes[0]);
            command.Add((byte)bccBytes[1]);
            command.Add(EndOfText);
            return command.ToArray();
        }
        /// <summary>
        /// Function returns Command for uploading
        /// </summary>
        /// <returns></returns>
        public byte[] UploadCommand()
        {
            byte[] devNumBytes = System.Text.Encoding.ASCII.GetBytes(string.Format("{0:X2}", GetDeviceNumber()));
            List<byte> command = new List<byte>(8);
            command.Add((byte)PacketType.Enquire);
            command.Add(devNumBytes[0]);
            command.Add(devNumBytes[1]);
            command.Add((byte)Commands.ProgramTransferRequest);
            command.Add((byte)Characters.Read);
            // The BCC is taken over the five bytes before it, which gives an eight-byte command.
            char[] bccBytes = string.Format("{0:X2}", CalculateBCC(command.ToArray(), 5)).ToCharArray();
            command.Add((byte)bccBytes[0]);
            command.Add((byte)bccBytes[1]);
            command.Add(EndOfText);
            return command.ToArray();
        }
        /// <summary>
        /// Function returns Whether The Protocol Available
        /// </summary>
        /// <returns></returns>
        private bool CanOriginalProtocolUse()
        {
            EnumPLCTypes plcType = EnumPLCTypes.Undefined;
            int fwVersion = 0;
            byte[] readStatus = new byte[50];
            // Any failed status or firmware read answers false, which sends the caller to the base
            // protocol.
            if (ReadPLCOperatingStatus(ref readStatus) > 0)
            {
                plcType = GlobalFunctions.GetEnumPLCFromPLCTypeCharacter(readStatus[3]);
                fwVersion = ReadPlcFirmwareVersion();
                if (fwVersion == -1)
                {
                    return false;
                }
                // As in IsProtected, the version becomes the decimal digits of its hex form, and a
                // hex letter leaves 0.
                Int32.TryParse(fwVersion.ToString("X3"), out fwVersion);
            }
            else
            {
                return false;
            }

            bool result = true;
            // The range checks rely on enum member order. Every type declared from FC4A_C10R2
            // through FC4A_D40 always uses the original protocol.
            if (plcType >= EnumPLCTypes.FC4A_C10R2 && plcType <= EnumPLCTypes.FC4A_D40)
            {
                return result;
            }
            else if (plcType >= EnumPLCTypes.FC5A_C10R2 && plcType <= EnumPLCTypes.FC5A_BRICK && 0xF0 <= fwVersion)
            {//For FC5A FW Version >= 7.0 can do Normal Transfer 
                // FC5A types from FC5A_C10R2 through FC5A_BRICK with a converted version of 240 or
                // more, for example raw 0x240, use the base path. Older FC5A firmware and every
                // type outside both ranges keep the original protocol.
                result = false;
            }
            return result;
        }

        /// <summary>
        /// function to download Program using FC4A or FC5A Protocol(Original Protocol as It Was Designed Initially with FC4A)
        /// </summary>
        /// <param name="downloadSettings">Settings used for Download</param>
        /// <returns>Download Status</returns>
        private bool DownloadProgramWithOriginalProtocol(IDownLoadSettings downloadSettings)
        {
            // Pass-through is read once here and decides the packet size and delay chosen under
            // the lock below.
            bool isPassThru = GlobalObjects.CommSettings.IsPassthrough;
            INICollection.Instance.GetINIFile(LadderSerialiser.INIFilePath);
            int passThruPacketSize = 512;
            int interPacketDelay = 0;
            try
            {
                // An empty or null file name throws ArgumentException, which the catch below does
                // not handle, so it reaches the caller.
                if (string.IsNullOrEmpty(downloadSettings.DownloadFileName))
                {
                    throw new System.ArgumentException("File Path Can not be Empty");
                }
                if (!m_connection.IsPortOpen)
                {
                    lock (sync)
                    {
                        if (!InitializeCommunication(true))
                        {
                            m_CommError.IncrementErrorCount(CommErrorType.CommErrorUnableToOpenComPort);
                            return false;
                        }
                    }
                }
                // Auto-stop applies only when the PLC is running. If outputs are to be kept, M8025
                // is set first, and a stop that fails within 2000 ends the download with false and
                // no message.
                if (downloadSettings.AutoStopBeforeDownload && IsRunningWrapper())
                {
                    if (downloadSettings.KeepOutputDuringStop)
                        WriteOneBitOperandWrapper(new WindLDR.DataClasses.Online.MonitorOperand("M8025"), true);

                    if (!StopPLC(2000))
                        return false;
                }

                //Pack the data to send
                long programSize = 0;
                byte[] data = PackDownLoadData(downloadSettings.DownloadFileName, out programSize);
                // Outside mode 1 each file byte becomes two uppercase hex ASCII characters, for
                // example 0x0A becomes "0A". Only the first programSize bytes are converted, and
                // the rest of transData stays zero.
                if (downloadSettings.TransferMode != 1)//Compress and uncompress support for HGxG_Pass_Through bu normal is this
                {
                    byte[] transData = new byte[4 + 2 * data.Length];
                    for (int i = 0; i < programSize; i++)
                    {
                        string temp = string.Format("{0:X}", data[i]).PadLeft(2, '0');
                        transData[i * 2] = (byte)temp[0];
                        transData[i * 2 + 1] = (byte)temp[1];
                    }
                    data = transData;
                }


                byte localTransferMode;
                // Mode 1 requests TransferOption3. Every other mode requests TransferOption2 with
                // the hex-encoded data.
                if (downloadSettings.TransferMode == 1)//Secure(Private Data/Inventor Protection) //FW version supports compressed downloads but Tool not having TransferOption3 so it is Compressed(0x43)
                {
                    localTransferMode = (byte)Characters.TransferOption3;
                }
                else//Normal(Option2)
                {
                    localTransferMode = (byte)Characters.TransferOption2;
                }

                lock (sync)
                {
                    //Get HGxG communication comverter (passthrough) setting.
                    if (isPassThru)
                    {
                        // Pass-through takes its pause from the converter's baud rate and its own
                        // packet size. Plain serial uses the normal packet settings, and Ethernet
                        // replaces both later.
                        ProtocolConversionModule tempConversion = new ProtocolConversionModule(m_connection);
                        uint baudRate = tempConversion.GetBaudRate();
                        interPacketDelay = GlobalObjects.CommSettings.GetPauseBetweenPacketsForPassthru(baudRate, LadderSerialiser.INIFilePath);
                        passThruPacketSize = GlobalObjects.CommSettings.GetPassthroughPacketSize();
                    }
                    else
                    {
                        passThruPacketSize = GlobalObjects.CommSettings.SerialComm.PacketSizeNormal;
                        interPacketDelay = GlobalObjects.CommSettings.SerialComm.TimeDelayBetweenPackets_Normal;
                    }
                    //Send data to PLC            
                    if (SendProgramTransferRequest((byte)Characters.Write, localTransferMode, (int)programSize))
                    {
                        // sendMessage holds 4 header bytes, the payload, 2 BCC digits and end of
                        // text. In normal mode a 100-byte file gives a 200-byte payload,
                        // programSize becomes 204, the BCC sits at 204 and 205, and end of text at
                        // 206, for 207 bytes in total. Secure mode fills only 107 of those bytes.
                        byte[] sendMessage = new byte[2 * programSize + 7];
                        long programSize2;
                        if (downloadSettings.TransferMode == 1)//Secure
                        {
                            programSize2 = programSize;
                        }
                        else//Normal(Option2)
                        {
                            programSize2 = programSize * 2;
                        }
                        Array.Copy(data, 0, sendMessage, 4, programSize2);
                        // The source array is dropped once its payload has been copied into
                        // sendMessage.
                        data = null;
                        if (downloadSettings.TransferMode == 1)//Secure
                        {
                            programSize += 4;
                        }
                        else//Normal(Option2)
                        {
                            programSize = 4 + (2 * programSize);
                        }

                        byte[] devNumBytes = System.Text.Encoding.ASCII.GetBytes(string.Format("{0:X2}", GetDeviceNumber()));
                        sendMessage[0] = (byte)PacketType.Enquire;
                        sendMessage[1] = devNumBytes[0];
                        sendMessage[2] = devNumBytes[1];
                        sendMessage[3] = (byte)Commands.LargeFileTransfer;
                        // The BCC covers every byte before it, header included. Afterwards
                        // programSize counts the whole frame to send.
                        char[] bccBytes = string.Format("{0:X2}", CalculateBCC(sendMessage, (int)programSize)).ToCharArray();
                        sendMessage[programSize] = (byte)bccBytes[0];
                        sendMessage[programSize + 1] = (byte)bccBytes[1];
                        sendMessage[programSize + 2] = EndOfText;
                        programSize += 3;
                        int sentDataSize = 0;//This variable saves the data size that has been transferred.

                        //Packet size differs depending on the device to be connected
                        int packetSize = 1;
                        // On Ethernet each packet is the configured size or a twentieth of the
                        // frame, whichever is smaller, and at least 1. The delay is the configured
                        // one plus DownloadDelayOffset unless the link is pass-through.
                        if (GlobalObjects.CommSettings.SelectedConnectionType == CommunicationSettings.ConnectionType.Ethernet)
                        {
                            // Depending on the specifications of PLC used to connect, Max size of communication packet is 1024.
                            packetSize = (int)Math.Min(GlobalObjects.CommSettings.EthernetComm.PacketSizeInBytes, programSize / 20);
                            if (packetSize <= 0)
                            {
                                packetSize = 1;
                            }

                            if (!GlobalObjects.CommSettings.EthernetComm.IsPassthrough)
                            {
                                //In Ethernet, Communication packets need to be sent at intervals of 50 [ms] or more.
                                interPacketDelay = GlobalObjects.CommSettings.EthernetComm.PacketDelay + DownloadDelayOffset;
                            }
                        }
                        else
                        {
                            //Serial communication (RS232C),pass packet size
                            packetSize = passThruPacketSize;
                        }

                        int progress = 0;
                        byte[] intermSendMessage;
                        // Secure mode switches to 8 data bits for the transfer. The value saved
                        // here is restored on a failed packet and again after the final reply.
                        int initialDataBits = GlobalObjects.CommSettings.GetDataBits();
                        if (downloadSettings.TransferMode == 1)
                        {
                            m_connection.ChangeConnectionSetting("DATABITS", 8);
                        }

                        ProtocolConversionModule ModBusRegisters = null;
                        int increment = 10;
                        // The last packet shrinks to what remains. Unlike the partial download, a
                        // failed packet throws and aborts at once.
                        while (sentDataSize < programSize)
                        {
                            if ((programSize - sentDataSize) < packetSize)
                            {
                                packetSize = (int)(programSize - sentDataSize);
                            }
                            intermSendMessage = new byte[packetSize];
                            uint i = 0;
                            for (int n = sentDataSize; n < sentDataSize + packetSize; n++)
                            {
                                intermSendMessage[i++] = sendMessage[n];
                            }
                            if (!SendMaintenanceData(intermSendMessage, packetSize, ref ModBusRegisters))
                            {//Error in sending
                                if (downloadSettings.TransferMode == 1)
                                {//Restore the data bit setting to previous value
                                    m_connection.ChangeConnectionSetting("DATABITS", initialDataBits);
                                }
                                throw new PLCCommunicationError(1, 2, -1, 2);
                            }
                            else
                            {
                                sentDataSize += packetSize;
                                progress = (int)((sentDataSize * 100) / programSize);
                                if (progress >= increment)
                                {
                                    ShowProgess(progress, sentDataSize);
                                    increment += 10;
                                }
                                Thread.Sleep(interPacketDelay);
                            }
                        }
                        // The bar is completed before the final reply is awaited.
                        ShowProgess(100, sentDataSize);
                        if (data != null)
                            data = null; //release data from memory
                        // The final reply wait is 5000 in secure mode, doubled to 10000 in normal
                        // mode.
                        uint length = 5000;
                        if (downloadSettings.TransferMode != 1)//Secure
                        {
                            length *= 2;
                        }
                        int receiveResult = 0;
                        byte[] receiveMessage = new byte[80];
                        receiveResult = RecvMaintenanceData(ref receiveMessage, 80, ModBusRegisters, length);
                        // The data bits are restored before the reply is checked, so an error
                        // thrown below still leaves the original setting.
                        if (downloadSettings.TransferMode == 1)
                        {//Restore the data bit setting to previous value
                            m_connection.ChangeConnectionSetting("DATABITS", initialDataBits);
                        }
                        if (receiveResult == -1)
                        {//Error in receiving
                            throw new PLCCommunicationError(1, 2, -1, 2);
                        }
                        if (!VerifyReply(receiveMessage, receiveResult))
                        {
                            throw new PLCCommunicationError(1, 2, -1, 2);
                        }
                        return true;
                    }
                    else
                    {
                        throw new PLCCommunicationError(1, 2, -1, 2);
                    }
                }
            }
            catch (PLCCommunicationError ex)
            {
                m_CommError.ShowErrorMessage((PlcCommunicationResourceId)ex.Caption, (PlcCommunicationResourceId)ex.Title, Globals.PLCCommunication.ErrorMessage.ShowError);
                return false;
            }
        }
        /// <summary>
        /// Calls after Download Finished
        /// </summary>
        /// <param name="downloadSettings"></param>
        private void FinalizeDownloadProcess(IDownLoadSettings downloadSettings)
        {
            // Nothing is shown for automatic downloads. Test writes and run-time downloads get
            // their own messages, while the stop, stop-and-run, download-if-running and any other
            // scenarios share the plain success message.
            if (!downloadSettings.AutoDownload)
            {
                switch (downloadSettings.DownloadScenario)
                {
                    case DownloadDialogType.DownloadWithStop:
                    case DownloadDialogType.DownloadWithStopAndRun:
                    case DownloadDialogType.DownloadIfRunning:
                    default:
                        m_CommError.ShowMessage(PlcCommunicationResourceId.IDS_Download_ErrorMessage, PlcCommunicationResourceId.IDS_DownloadSucceeded, PlcCommunicationResourceId.IDS_DownloadSucceededMessage, Globals.PLCCommunication.MessageType.Information, false, Globals.PLCCommunication.ErrorMessage.ShowInformation);
                        break;
                    case DownloadDialogType.TestWriteProgram:
                        m_CommError.ShowMessage(PlcCommunicationResourceId.IDS_Download_ErrorMessage, PlcCommunicationResourceId.IDS_DownloadSucceeded, PlcCommunicationResourceId.IDS_OnlineTestWriteSuccessful, Globals.PLCCommunication.MessageType.Information, false, Globals.PLCCommunication.ErrorMessage.ShowInformation);
                        break;
                    case DownloadDialogType.RunTimeProgramDownload:
                        // Run-time downloads are confirmed with ConfirmTestProgram, which selects
                        // either the success or the failure text. The method returns nothing in
                        // either case.
                        if (ConfirmTestProgram())
                        {
                            m_CommError.ShowMessage(PlcCommunicationResourceId.IDS_Download_ErrorMessage, PlcCommunicationResourceId.IDS_DownloadSucceeded, PlcCommunicationResourceId.IDS_DownloadDuringRunSuccessful, Globals.PLCCommunication.MessageType.Information, false, Globals.PLCCommunication.ErrorMessage.ShowInformation);
                        }
                        else
                        {
                            m_CommError.ShowMessage(PlcCommunicationResourceId.IDS_Download_ErrorMessage, PlcCommunicationResourceId.IDS_DownloadFailed, PlcCommunicationResourceId.IDS_DownloadDuringRunFailed, Globals.PLCCommunication.MessageType.Information, false, Globals.PLCCommunication.ErrorMessage.ShowInformation);
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Uploads Program With Original Protocol
        /// </summary>
        /// <param name="uploadSettings">Settings Used in upload</param>
        /// <returns>Status</returns>
        private bool UploadProgramWithOriginalProtocol(IUploadSettings uploadSettings)
        {
            byte[] reply = null;
            ILadder programFile = null;
            bool isPassThru = GlobalObjects.CommSettings.IsPassthrough;

            byte[] plcStatus = new byte[50];
            #region << Early Connection Validation Code >>
            // This is an early connection check. A failure returns false before the lock is taken.
            if (!MakeConnectionWithPLC(false, true))
                return false;
            #endregion

            lock (sync)
            {
                try
                {
                    // The protection check and the PLC model both come from this status reply.
                    if (ReadPLCOperatingStatus(ref plcStatus) != 0)
                    {
                        // A program protected under either release setting closes the port and
                        // throws a plain Exception. That escapes the catches below, and
                        // UploadProgram turns it into false.
                        if (ProtectType.Program_ProtectYes_ReleaseNo == GetPLCProtectionStatus(plcStatus) ||
                            ProtectType.Program_ProtectYes_ReleaseYes == GetPLCProtectionStatus(plcStatus))
                        {
                            m_connection.Close();
                            throw new Exception("Port is Write Protected");
                        }
                        //Open Temp Program to store the data
                        programFile = new DataClasses.Ladder();

                        // Byte 3 is compared with the model codes in the order shown. A byte that
                        // matches none leaves the field plcType as it was.
                        char operatingStatus = Convert.ToChar(plcStatus[3]);
                        if (operatingStatus == FC5A_BRICK_CODE)//FC5A_BRICK
                            plcType = EnumPLCTypes.FC5A_BRICK;
                        else if (operatingStatus == FC5A_C10R2_CODE)   //FC5A C10R2
                            plcType = EnumPLCTypes.FC5A_C10R2;
                        else if (operatingStatus == FC5A_C16R2_CODE)       //FC5A C16R2
                            plcType = EnumPLCTypes.FC5A_C16R2;
                        else if (operatingStatus == FC4A_C10R2_CODE)   //FC4A_C10R2
                            plcType = EnumPLCTypes.FC4A_C10R2;
                        else if (operatingStatus == FC4A_C16R2_CODE)   //FC4A_C16R2
                            plcType = EnumPLCTypes.FC4A_C16R2;
                        else if (operatingStatus == FC4A_D20_CODE)   //FC4A_D20
                            plcType = EnumPLCTypes.FC4A_D20;
                        else if (operatingStatus == FC4A_C24R2_CODE)   //FC4A_C24R2
                            plcType = EnumPLCTypes.FC4A_C24R2;
                        else if (operatingStatus == FC4A_D40_CODE)   //FC4A_D40
                            plcType = EnumPLCTypes.FC4A_D40;
                        else if (operatingStatus == FC4A_D20R_CODE)   //FC4A_D20R
                            plcType = EnumPLCTypes.FC4A_D20R;
                    }
                    // The temporary ladder takes the resolved type, because its area sizes are
                    // added to dataSize below.
                    programFile.SetPlc(plcType);
                    ushort Length = 0xFFFF;//To ignore length

                    //Program Transfer Request

                    byte tempTransferMode;
                    if (uploadSettings.TransferMode == 1)//Compressed 1 { and Nammed as Secure }  
                    {
                        tempTransferMode = (byte)Characters.TransferOption3;
                    }
                    else//Normal(Option2)
                    {
                        tempTransferMode = (byte)Characters.TransferOption2;
                    }
                    byte[] replyFrame = new byte[80];

                    #region Sening Program Transfer Request
                    // The same callback closes the port and throws, and it is passed for all three
                    // failure hooks of the request call.
                    Action requestFailed = () =>
                    {
                        m_connection.Close();
                        throw new Exception("Unable to send Request to PLC");
                    };
                    int receiveResult = SendMaintenanceReqestData(tempTransferMode, Length, ref replyFrame, 80, 6000, requestFailed, requestFailed, requestFailed);
                    if (receiveResult == -1)
                    {//Error in sending/receiving
                        m_connection.Close();
                        return false;
                    }
                    uint dataSize = 0;
                    uint length = 0;
                    // A reply of acknowledge with '1' at index 3 carries the data size as eight
                    // hex digits at offsets 5 to 12; for example, "00001000" becomes 4096. The
                    // PLC's counter, timer, label, checksum and function-area sizes are then
                    // added.
                    if ((replyFrame[0] == (byte)PacketType.Acknowledge) &&
                        (replyFrame[3] == (byte)'1'))
                    {
                        //return reply total size which doesn't consider overhead it includes full check sum and counter timer layer label area information
                        byte[] temp = new byte[9];
                        Array.Copy(replyFrame, 5, temp, 0, 8);
                        temp[8] = 0;
                        //Convert into Integer
                        dataSize = (uint)ulong.Parse(Encoding.ASCII.GetString(temp), System.Globalization.NumberStyles.HexNumber);
                        //the following calculation is due to full check sum and counter timer layer label area information added to dataSize
                        dataSize = dataSize +
                            (uint)(programFile.GetPlc().GetCounterInformationSize() +//Counter setting size 
                            programFile.GetPlc().GetTimerInformationSize() +//Timer setting size 
                            programFile.GetPlc().GetLabelAdressInformationSize() +//Label setting size 
                            programFile.GetPlc().GetCheckSumSize() +//checksum size
                            programFile.GetPlc().GetFunctionAreaSettingsSize());//FunctionArea Settings(Common Variables)
                    }
                    else
                    {
                        // FC5A replies of acknowledge with "213" or "214" at offsets 3 to 5 get
                        // their own messages and close the port. Any other reply shows the
                        // garbled-transmission message and returns false, and UploadProgram closes
                        // the port.
                        if (GlobalFunctions.IsFC5A(plcType) && replyFrame[0] == (byte)PacketType.Acknowledge && replyFrame[3] == (byte)'2' && replyFrame[4] == (byte)'1' && replyFrame[5] == (byte)'3')//FC5A only check
                        {
                            m_CommError.ShowMessage(PlcCommunicationResourceId.IDS_ProgramUpload, PlcCommunicationResourceId.IDS_UploadFailed, PlcCommunicationResourceId.IDS_NGCodeFc5aCpuPortError, Globals.PLCCommunication.MessageType.Error, false, Globals.PLCCommunication.ErrorMessage.ShowError);
                            m_connection.Close();
                            return false;
                        }
                        else if (GlobalFunctions.IsFC5A(plcType) && replyFrame[0] == (byte)PacketType.Acknowledge && replyFrame[3] == (byte)'2' && replyFrame[4] == (byte)'1' && replyFrame[5] == (byte)'4')//FC5A only check
                        {
                            m_CommError.ShowMessage(PlcCommunicationResourceId.IDS_ProgramUpload, PlcCommunicationResourceId.IDS_UploadFailed, PlcCommunicationResourceId.IDS_MemoryCartrigeError, Globals.PLCCommunication.MessageType.Error, false, Globals.PLCCommunication.ErrorMessage.ShowWarning);
                            m_connection.Close();
                            return false;
                        }
                        else
                        {
                            m_CommError.ShowMessage(PlcCommunicationResourceId.IDS_ProgramUpload, PlcCommunicationResourceId.IDS_UploadFailed, PlcCommunicationResourceId.IDS_TransmissionGarbled, Globals.PLCCommunication.MessageType.Error, false, Globals.PLCCommunication.ErrorMessage.ShowError);
                            return false;
                        }
                    }

                    // The expected reply length is dataSize + 7 in secure mode and 2 × dataSize +
                    // 7 otherwise. For example, 1000 bytes gives 1007 or 2007.
                    if (uploadSettings.TransferMode == 1)//Secure
                    {
                        length = dataSize + 7;//length of data + 5 bytes(prefix) + 2 bytes(suffix)
                    }
                    else
                    {
                        //Normal 1 byte(SendCode Hex2Ascii) + 1 byte(WriteCode Hex to Ascii)
                        length = 2 * dataSize + 7;//length of data + 5 bytes(prefix) + 2 bytes(suffix)
                    }
                    #endregion
                    //Sending Data
                    reply = new byte[length + 1];
                    // reply is sized before the pass-through allowance below. The pass-through
                    // branch later replaces it with the decoded frame.
                    Thread.Sleep(2);
                    if (uploadSettings.TransferMode == 1)//Compress and uncompress support for HGxG_Pass_Through but normal is this
                    {
                        // Secure mode reads at 8 data bits and is restored to 7 after the read.
                        PreUploadSetting();
                    }

                    //Send our Command
                    byte[] uploadCommand = UploadCommand();
                    ProtocolConversionModule ModBusRegisters = null;

                    //Increase the length as passthru communication in HGxG and multiple packet overhead is there.
                    if (isPassThru)
                    {
                        // Pass-through adds 30 bytes for each full 1038 and 30 more. For example,
                        // 2007 has one full 1038, giving 2007 + 30 + 30 = 2067; this figure only
                        // scales progress.
                        length = (length + ((length / 1038) * 30)
                            + 30);
                    }

                    // The upload command is sent only after the transfer request was acknowledged.
                    // ModBusRegisters is passed by reference here and is used later to decode
                    // pass-through packets.
                    if (!SendMaintenanceData(uploadCommand, uploadCommand.Length, ref ModBusRegisters))
                    {//Error in sending
                        m_connection.Close();
                        return false;
                    }

                    //actual read
                    int receivedSize = 0;
                    int undestroyedSize = 100;
                    byte[] tempReply = null;
                    int observedNoOfPktsProcessed = 0;
                    int increment = 10;


                    if (isPassThru)   //101 through
                    {//Pass through
                        List<byte> hgxgPassThruReadData = new List<byte>(196608 - 3);  //the 3 bytes are not part of data but for info of timeout,counteroutput reset.Abort bit is not stored here
                        byte[] localTransferMsg = new byte[512]; //Using varianle 512 as it is as passthru operations
                        //performed only for serial RS-232 and the size is defined as 512
                        int localReceivedSize = 0;
                        List<List<byte>> retrievedPackets;
                        int PacketCount;
                        List<byte> retFrame;

                        do
                        {
                            // Pass-through reads 512-byte chunks until a read returns 0 or less.
                            // It then splits the collected stream into converter packets and
                            // decodes each, so receivedSize ends as the decoded length.
                            localReceivedSize = m_connection.Read(ref localTransferMsg, 512);
                            if (localReceivedSize >= 0)
                                receivedSize += localReceivedSize;
                            for (int i = 0; i < localReceivedSize; i++)
                            {
                                hgxgPassThruReadData.Add(localTransferMsg[i]);
                                // Progress is recomputed for every byte received, and a report is
                                // made each time a new 10 percent step is passed.
                                observedNoOfPktsProcessed = (int)((receivedSize * 100) / length);
                                if (observedNoOfPktsProcessed >= increment)
                                {
                                    ShowProgess(observedNoOfPktsProcessed, receivedSize);
                                    increment += 10;
                                }
                            }
                        } while (localReceivedSize > 0);
                        ShowProgess(100, receivedSize);
                        retrievedPackets = ProtocolConversionModule.BreakIntoPackets(hgxgPassThruReadData);
                        PacketCount = retrievedPackets.Count;
                        retFrame = new List<byte>();
                        for (int i = 0; i < PacketCount; i++)
                        {
                            retFrame.AddRange(ModBusRegisters.DecodeReply(retrievedPackets[i]));
                        }
                        reply = retFrame.ToArray();
                        receivedSize = reply.Length;
                    }
                    else
                    {
                        do
                        {
                            // Plain reads ask for at most 100 bytes, shrinking to what remains,
                            // while Modbus TCP maintenance counts the whole buffer it receives
                            // into. A count of 0 closes the port and fails; a negative count is
                            // ignored and the loop retries until length bytes have arrived.
                            if ((length - receivedSize) < undestroyedSize)
                            {
                                undestroyedSize = (int)length - receivedSize;
                            }
                            tempReply = new byte[undestroyedSize + 1];
                            long count;
                            if (GlobalObjects.CommSettings.SelectedConnectionType == CommunicationSettings.ConnectionType.Ethernet && GlobalObjects.CommSettings.EthernetComm.MaintenanceCommunicationOverModbusTCP)
                            {
                                modbusTCP.Recv(m_connection, ref tempReply);
                                count = tempReply.Length;
                            }
                            else
                            {
                                count = m_connection.Read(ref tempReply, undestroyedSize);
                            }
                            if (count > 0)
                            {
                                Array.Copy(tempReply, 0, reply, receivedSize, count);
                                receivedSize += (int)count;
                                observedNoOfPktsProcessed = (int)((receivedSize * 100) / length);
                                if (observedNoOfPktsProcessed >= increment)
                                {
                                    ShowProgess(observedNoOfPktsProcessed, receivedSize);
                                    increment += 10;
                                }
                            }
                            else if (count == 0)
                            {//Device Closed the connection
                                uploadCommand = null; tempReply = null;
                                m_connection.Close();
                                return false;
                            }
                        } while (receivedSize < length);
                    }

                    ShowProgess(100, receivedSize);
                    // The data bits switched for secure mode are reset now that reading is
                    // finished.
                    if (uploadSettings.TransferMode == 1)//Compressed 1 { and Nammed as Secure }
                    {//Restore connection settings
                        PostUploadSetting();
                    }
                    // Normal-mode uploads pause 1000 after reading, before the reply is verified.
                    if (uploadSettings.TransferMode != 1)
                    {
                        //for en FC5A.
                        Thread.Sleep(1000);
                    }
                    // The whole received frame is verified before any decoding.
                    if (!VerifyReply(reply, receivedSize))
                    {
                        uploadCommand = null; tempReply = null;
                        return false;
                    }
                    //Convert the data from normal ASCII to HEX ASCII
                    if (uploadSettings.TransferMode != 1)//Compressed 1 { and Nammed as Secure }
                    {
                        // Normal mode decodes the hex pairs back into bytes. Pair ind sits at 2 ×
                        // ind + 4 and 2 × ind + 5, so '3' and 'F' give 0x3F, and a non-hex pair
                        // fails the whole upload. The decoded bytes overwrite reply from offset 4,
                        // leaving the 4-byte header in place.
                        byte[] tempReply2 = new byte[dataSize + 1];
                        int ind2 = 0;
                        string temp2;
                        for (int ind = 0; ind < (long)dataSize; ind++)
                        {
                            ind2 = 2 * ind + 4;
                            try
                            {
                                temp2 = string.Format("{0:X}{1:X}", (char)reply[ind2], (char)reply[ind2 + 1]);
                                tempReply2[ind] = Convert.ToByte(temp2, 16);
                            }
                            catch
                            {
                                return false;
                            }
                        }
                        tempReply2.CopyTo(reply, 4);
                    }
                    // Only dataSize bytes are handed on for writing, and the result is true only
                    // when WriteUploadDataToFile reports success.
                    return WriteUploadDataToFile(uploadSettings.UploadFileName, reply, dataSize) ? true : false;
                }
                catch (ArgumentException e)
                {
                    // Argument, overflow and format errors are rethrown to UploadProgram, which
                    // turns them into false. Only PLCCommunicationError shows a message here.
                    throw e;
                }
                catch (OverflowException e)
                {
                    throw e;
                }
                catch (FormatException e)
                {
                    throw e;
                }
                catch (PLCCommunicationError ex)
                {
                    m_CommError.ShowErrorMessage((PlcCommunicationResourceId)ex.Caption, (PlcCommunicationResourceId)ex.Title, Globals.PLCCommunication.ErrorMessage.ShowError);
                    return false;
                }
            }
        }
        #endregion
    }
}
