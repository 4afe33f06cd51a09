/*
 * Builds maintenance frames for a PLC to read and clear the user-program execution error log and
 * to initialize the PLC, and writes protect codes, encoding them with a token from the
 * operating-status reply when the PLC type supports it. The frames built here are the header byte
 * 0x05, the device number as two ASCII hex digits, fixed command bytes, a two-digit XOR check from
 * CalculateBCC and a 0x0D terminator. They are sent through SendMaintenanceData and checked with
 * VerifyReply. Word and double-word writes funnel into WriteNWordOperand, which fixes the byte
 * order per word, and the reads use the mirrored order; the backup routines walk a block of
 * operands through these calls behind a progress dialog. Most exchanges lock the shared sync
 * object, which C# lets the same thread re-enter, and helpers choose inter-exchange delay,
 * pass-through mode and the communication library's Ethernet, USB or serial setup.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using WindLDR.DataClasses;
using CommonClasses.DataClasses;
using CommonClasses.DataClasses.ErrorLogHandler;
using System.Windows.Forms;
using WindLDR.Serialization;
using System.IO;
using WindLDR.CommonInterfaces;
using WindLDR.DataClasses.Online;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals;
using System.Globalization;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using System.IO.Ports;
using WindLDR.Globals.Objects;
using WindLDR.Globals.PLCCommunication;
using Communications;
using WindLDR.Globals.ObfuscatedFile;
using WindLDR.UserControls;

namespace WindLDR.PLCCommunication
{
    /// <summary>
    /// This class is the base class for the communication with all PLCs
    /// </summary>
    public partial class Protocol : IProtocol
    {
        /// <summary>
        /// Public method to read the user program execution error log
        /// </summary>
        /// <param name="historyList">the array of user program execution error log</param>
        public virtual bool ReadUserProgramExecutionErrorLog(List<IUserProgramExecutionErrorHistoryData> historyList)
        {
            // With no connection object the read fails before the lock is taken.
            if (m_connection == null)
            {
                return false;
            }
            lock (sync)
            {
                // A closed port is opened on demand, and a failed open is counted in m_CommError
                // as an unable-to-open error before returning false.
                if (!m_connection.IsPortOpen && !InitializeCommunication(true))
                {
                    m_CommError.IncrementErrorCount(CommErrorType.CommErrorUnableToOpenComPort);
                    return false;
                }
                List<byte> command = new List<byte>();
                // The device number is sent as two uppercase ASCII hex digits; for example device
                // 10 formats as "0A", giving bytes 0x30 and 0x41.
                byte[] data = Encoding.ASCII.GetBytes(string.Format("{0:X2}", GetDeviceNumber()));
                command.Add(0x05);
                command.Add(data[0]);
                command.Add(data[1]);
                // These four fixed bytes distinguish this request; the clear request below differs
                // only in the second of them.
                command.Add(0x30);
                command.Add(0x52);
                command.Add(0x4F);
                command.Add(0x45);

                // The check value is the XOR of every byte so far, header included, and always
                // fits in one byte, so "X2" yields exactly two digits; for example 0x05 ^ 0x30 =
                // 0x35 before the remaining bytes are folded in.
                data = Encoding.ASCII.GetBytes(string.Format("{0:X2}", CalculateBCC(command.ToArray())));
                command.Add(data[0]);
                command.Add(data[1]);
                // Terminator byte, the same value as EndOfText.
                command.Add(0x0D);

                // A reply carrying 16 records is 9 + 16*30 = 489 bytes and fits this buffer, while
                // 17 records would need 519.
                byte[] readData = new byte[512];
                // SendMaintenanceData returns the reply length, and -1 is treated as a failed
                // exchange.
                int resCode = SendMaintenanceData(command.ToArray(), command.Count,
                    ref readData, readData.Length, (uint)GlobalObjects.CommSettings.GetTimeout());

                if (-1 == resCode)
                {
                    return false;
                }
                if (!VerifyReply(readData, resCode))
                {
                    return false;
                }
                // Nine bytes is the reply length with zero records, and the record-count digits at
                // offsets 4 and 5 must be present before they are parsed.
                if (9 > resCode)
                {
                    return false;
                }
                int retrieveDataCount;
                // The record count is two ASCII hex digits, so it ranges from 0 to 255; for
                // example "02" means two records.
                if (!(int.TryParse(Encoding.ASCII.GetString(readData, 4, 2),
                    NumberStyles.HexNumber, null, out retrieveDataCount)))
                {
                    return false;
                }
                // The reply length must match the count exactly, 9 bytes of framing plus 30
                // characters per record; a count of 2 needs 69 bytes, and any other length rejects
                // the whole reply.
                if (resCode != (9 + (retrieveDataCount * 30)))
                {
                    return false;
                }
                // Record i starts at offset 6 + i*30 and holds hex fields at these record offsets:
                // error code at 0 (two chars), SPCode at 2 (four), PC at 6 (eight), year, month,
                // day, hour, minute and second from 14 to 24 (two each), and the two instruction
                // codes at 26 and 28.
                for (int i = 0; i < retrieveDataCount; ++i)
                {
                    ulong tempdata;
                    IUserProgramExecutionErrorHistoryData errorData = new UserProgramExecutionErrorHistoryData();
                    if (!(ulong.TryParse(Encoding.ASCII.GetString(readData, 6 + i * 30, 2),
                        NumberStyles.HexNumber, null, out tempdata)))
                    {
                        return false;
                    }
                    errorData.ErrorCode = (byte)tempdata;

                    if (!(ulong.TryParse(Encoding.ASCII.GetString(readData, 6 + i * 30 + 2, 4),
                        NumberStyles.HexNumber, null, out tempdata)))
                    {
                        return false;
                    }
                    errorData.SPCode = (ushort)tempdata;

                    if (!(ulong.TryParse(Encoding.ASCII.GetString(readData, 6 + i * 30 + 6, 8),
                        NumberStyles.HexNumber, null, out tempdata)))
                    {
                        return false;
                    }
                    errorData.PC = tempdata;


                    if (!(ulong.TryParse(Encoding.ASCII.GetString(readData, 6 + i * 30 + 14, 2),
                        NumberStyles.HexNumber, null, out tempdata)))
                    {
                        return false;
                    }
                    // Each date and time field is parsed as hex and appended in decimal, so a year
                    // field "18" becomes 24 and the string "2024"; a month field "0C" then adds
                    // "/12".
                    string tempDateInStr = "20" + tempdata.ToString();

                    if (!(ulong.TryParse(Encoding.ASCII.GetString(readData, 6 + i * 30 + 16, 2),
                        NumberStyles.HexNumber, null, out tempdata)))
                    {
                        return false;
                    }
                    tempDateInStr += ("/" + tempdata.ToString());

                    if (!(ulong.TryParse(Encoding.ASCII.GetString(readData, 6 + i * 30 + 18, 2),
                        NumberStyles.HexNumber, null, out tempdata)))
                    {
                        return false;
                    }
                    tempDateInStr += ("/" + tempdata.ToString());

                    if (!(ulong.TryParse(Encoding.ASCII.GetString(readData, 6 + i * 30 + 20, 2),
                        NumberStyles.HexNumber, null, out tempdata)))
                    {
                        return false;
                    }
                    tempDateInStr += (" " + tempdata.ToString());

                    if (!(ulong.TryParse(Encoding.ASCII.GetString(readData, 6 + i * 30 + 22, 2),
                        NumberStyles.HexNumber, null, out tempdata)))
                    {
                        return false;
                    }
                    tempDateInStr += (":" + tempdata.ToString());

                    if (!(ulong.TryParse(Encoding.ASCII.GetString(readData, 6 + i * 30 + 24, 2),
                        NumberStyles.HexNumber, null, out tempdata)))
                    {
                        return false;
                    }
                    tempDateInStr += (":" + tempdata.ToString());

                    DateTime tempDate;
                    // DateTime.TryParse with no provider reads the built text, such as "2024/12/31
                    // 10:5:7", under the current culture; text it rejects fails the whole read.
                    if (!DateTime.TryParse(tempDateInStr, out tempDate))
                    {
                        return false;
                    }
                    errorData.Time = tempDate;

                    if (!(ulong.TryParse(Encoding.ASCII.GetString(readData, 6 + i * 30 + 26, 2),
                        NumberStyles.HexNumber, null, out tempdata)))
                    {
                        return false;
                    }
                    errorData.InstructionCode1 = (byte)tempdata;

                    if (!(ulong.TryParse(Encoding.ASCII.GetString(readData, 6 + i * 30 + 28, 2),
                        NumberStyles.HexNumber, null, out tempdata)))
                    {
                        return false;
                    }
                    errorData.InstructionCode2 = (byte)tempdata;

                    // Records are appended to the caller's list, which is not cleared first; if a
                    // later record fails to parse, false is returned and the earlier records stay
                    // in the list.
                    historyList.Add(errorData);
                }
            }
            // An empty log, a count of 0 in a 9-byte reply, returns true without adding anything.
            return true;
        }

        /// <summary>
        /// Public method to clear the user program execution error log
        /// </summary>
        public virtual bool ClearUserProgramExecutionErrorLog()
        {
            // Same null check, lock and on-demand port opening as the error-log read, and the same
            // frame layout.
            if (m_connection == null)
            {
                return false;
            }
            lock (sync)
            {
                if (!m_connection.IsPortOpen && !InitializeCommunication(true))
                {
                    m_CommError.IncrementErrorCount(CommErrorType.CommErrorUnableToOpenComPort);
                    return false;
                }
                List<byte> command = new List<byte>();
                byte[] data = Encoding.ASCII.GetBytes(string.Format("{0:X2}", GetDeviceNumber()));
                command.Add(0x05);
                command.Add(data[0]);
                command.Add(data[1]);
                command.Add(0x30);
                command.Add(0x43);
                command.Add(0x4F);
                command.Add(0x45);

                data = Encoding.ASCII.GetBytes(string.Format("{0:X2}", CalculateBCC(command.ToArray())));
                command.Add(data[0]);
                command.Add(data[1]);
                command.Add(0x0D);

                // Only a short acknowledgement comes back, so the buffer is 20 bytes and the
                // result is just whether VerifyReply accepts the reply.
                byte[] readData = new byte[20];
                int resCode = SendMaintenanceData(command.ToArray(), command.Count,
                    ref readData, readData.Length, (uint)GlobalObjects.CommSettings.GetTimeout());

                if (-1 == resCode)
                {
                    return false;
                }
                return VerifyReply(readData, resCode);
            }
        }

        /// <summary>
        /// Public method to check Password Protection Obfuscation is supported
        /// </summary>
        /// <param name="connectedPLCType"> Current connected PLC type</param>
        /// <returns>True if supported, otherwise False</returns>
        public virtual bool IsSupportedPasswordProtectionObfuscation(EnumPLCTypes connectedPLCType)
        {
            // This base implementation reports no support for any PLC type, so the protect-code
            // writer below sends the plain code unless a derived protocol overrides this.
            return false;
        }

        /// <summary>
        /// Always false in this base class, whatever version or type is passed.
        /// </summary>
        public virtual bool GetSupportedVersionForPasswordProtectedObfuscation(int systemVersion, EnumPLCTypes connectedPLCType) { return false; }

        /// <summary>
        /// Get connected PLC Type From PLC Operating Status Flag 1.
        /// </summary>
        /// <param name="plcStatus">
        /// Only use operating status flags (2 flag : [2,3]);
        /// plcStatus[2] : operating status flag 0
        /// plcStatus[3] : operating status flag 1
        /// </param>
        public virtual EnumPLCTypes GetConnectedPLCTypeFromPLCOperatingStatus(ref byte[] plcStatus)
        {
            // Only byte 3 decides the type, so the array must hold at least four bytes or indexing
            // throws; for example 0x50 maps to FC6A, and any byte not listed maps to Undefined.
            byte types = plcStatus[3];
            switch (types)
            {
                case 0x38:
                    return EnumPLCTypes.FT1A;
                case 0x39:
                    return EnumPLCTypes.FT1A_X12;
                case 0x41:
                    return EnumPLCTypes.FT1A_X24;
                case 0x42:
                    return EnumPLCTypes.FC5A;
                case 0x43:
                    return EnumPLCTypes.FC5A_TN;
                case 0x45:
                    return EnumPLCTypes.FT1A_10;
                case 0x50:
                    return EnumPLCTypes.FC6A;
                case 0x51:
                    return EnumPLCTypes.FC6A_C;
                case 0x52:
                    return EnumPLCTypes.FC6A_S;
                case 0x53:
                    return EnumPLCTypes.FC6A_CS;
                case 0x67:
                    return EnumPLCTypes.FT1A_Mod;
                case 0x68:
                    return EnumPLCTypes.FT1A_DC;
                case 0x69:
                    return EnumPLCTypes.FT1A_USMNoRelay;
                case 0x6A:
                    return EnumPLCTypes.FT1A_DCNoRelay;
                case 0x6B:
                    return EnumPLCTypes.FC6A_Mod;
                case 0x6C:
                    return EnumPLCTypes.FT1A_DIOModule;
                case 0x6D:
                    return EnumPLCTypes.FC6A_S10;
                case 0x6E:
                    return EnumPLCTypes.FC6A_S14;
                case 0x6F:
                    return EnumPLCTypes.FC6A_S16;
                case 0x70:
                    return EnumPLCTypes.FT1A_USMWithoutVol;
                case 0x71:
                    return EnumPLCTypes.FT1A_DCWithoutVol;
                default:
                    return EnumPLCTypes.Undefined;
            }
        }

        /// <summary>
        /// Get access token from PLC Operating Status Flag[21,24]
        /// </summary>
        /// <param name="plcStatus"></param>
        public virtual List<ushort> GetAccessTokenFromPLCOperatingStatus(ref byte[] plcStatus)
        {
            try
            {
                var accessTokenList = new List<ushort>();
                // Copies status bytes 21 to 24 into four entries, each widened to ushort; bytes
                // 0x31, 0x32, 0x41, 0x42 give 49, 50, 65, 66, which ConvertASCIItoBIN later reads
                // as the hex text "12AB".
                for (int i = 0; i < 4; i++)
                {
                    accessTokenList.Add(plcStatus[21 + i]);
                }
                return accessTokenList;
            }
            catch
            {
                // A status array shorter than 25 bytes throws while indexing and yields null
                // rather than a partial list.
                return null;
            }
        }

        /// <summary>
        /// Public method for write user program protect code using the Obfuscation
        /// </summary>
        /// <param name="protectType">the protection type (protect each of the functions)</param>
        /// <param name="protectCode">protection code</param>  
        /// <param name="isEnabledObfuscation">be careful to use this value, only applies to the user program protect(5AH command)</param>
        /// <returns>True if successful, otherwise false.</returns>
        public bool WriteUserProgramProtectCodeForObfuscation<T>(T protocol, byte protectType, List<ushort> protectCode, bool isEnabledObfuscation)
            where T : Protocol
        {
            // The operating status is read into an 80-byte buffer through the protocol argument; a
            // result of zero or less stops the write with false.
            byte[] plcStatus = new byte[80];

            if (protocol.ReadPLCOperatingStatus(ref plcStatus) <= 0)
            {
                return false;
            }

            // The type is decoded with this instance's mapping, while the support check below runs
            // on the protocol argument and so uses its virtual override.
            EnumPLCTypes connectedPLCType = GetConnectedPLCTypeFromPLCOperatingStatus(ref plcStatus);

            if (!protocol.IsSupportedPasswordProtectionObfuscation(connectedPLCType))
            {
                // Unsupported types get the protect code written unchanged, with the encoding flag
                // false.
                return protocol.WriteUserProgramProtectCodeForBase(protectType, protectCode, false);
            }

            try
            {
                // The token from status bytes 21 to 24 is combined with the protect code by the
                // helper below, and the encoded list is written with the flag true; any exception
                // here returns false.
                var accessTokenList = GetAccessTokenFromPLCOperatingStatus(ref plcStatus);
                var passwordList = CreateObfuscationPassWordCode(protectCode, accessTokenList);

                return protocol.WriteUserProgramProtectCodeForBase(protectType, passwordList, true);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Create Obfuscation PassWord Code
        /// </summary>
        /// <param name="passowordList">Enter input password characters ex)123456</param>
        /// <param name="accessTokenList">Obtained from PLC Operating Status Flags (the last 4 digits)</param>
        /// <returns>Array of 10-bit </returns>
        public List<ushort> CreateObfuscationPassWordCode(List<ushort> passowordList, List<ushort> accessTokenList)
        {
            try
            {
                // The four token characters become two binary bytes, for example "12AB" gives 0x12
                // and 0xAB; a null or shorter result makes the next lines throw, and the catch
                // turns that into null.
                byte[] tokenBuff = ConvertASCIItoBIN(accessTokenList);
                // The 10-byte buffer holds the token in bytes 0 and 1 and the password from byte
                // 2, so up to eight entries fit; unused bytes stay zero, and a ninth entry throws
                // and returns null.
                byte[] passByteArray = Enumerable.Repeat((byte)0, 10).ToArray();
                passByteArray[0] = tokenBuff[0];
                passByteArray[1] = tokenBuff[1];
                for (int i = 0; i < passowordList.Count; i++)
                {
                    // Entries above 0xFF lose their high byte here.
                    passByteArray[2 + i] = (byte)passowordList[i];
                }

                // The encoder rewrites the whole 10-byte buffer in place, and a false result
                // yields null.
                if (!ObfuscatorLib.Instance.Encode(0, passByteArray.Length, ref passByteArray))
                {
                    return null;
                }

                List<ushort> tempObfuscatorPackCode = new List<ushort>();
                // Each encoded byte becomes two ASCII hex characters, so a successful result
                // always has 20 entries; for example 0xAB adds 65 and 66.
                for (int i = 0; i < passByteArray.Length; ++i)
                {
                    byte[] hexBuff = Encoding.ASCII.GetBytes(passByteArray[i].ToString("X2"));
                    tempObfuscatorPackCode.Add(hexBuff[0]);
                    tempObfuscatorPackCode.Add(hexBuff[1]);
                }

                return tempObfuscatorPackCode;
            }
            catch
            {
                return null;
            }
        }

        public byte[] ConvertASCIItoBIN(List<ushort> array)
        {
            try
            {
                // The code values are first joined into text, one character per entry, then read
                // two characters at a time as hex bytes; 49, 50, 65, 66 gives "12AB" and then 0x12
                // and 0xAB.
                string compStr = string.Empty;

                for (int i = 0; i != array.Count; ++i)
                {
                    compStr += Convert.ToChar(array[i]).ToString();
                }

                List<byte> hexByte = new List<byte>();

                // An odd count makes the last Substring run past the end, and a non-hex character
                // makes Byte.Parse fail; both are caught and give null, while an empty list gives
                // an empty array.
                for (int i = 0; i < array.Count; i += 2)
                {
                    hexByte.Add(Byte.Parse(compStr.Substring(i, 2), NumberStyles.HexNumber));
                }

                return hexByte.ToArray();
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Public method to initialize and identify the PLC type connected to PC
        /// </summary>
        public virtual EnumResultInitializePLC InitializePLC()
        {
            // Without a connection object the result is OTHER_ERROR; an unopenable port is counted
            // in m_CommError and gives the same result.
            if (m_connection == null)
            {
                return EnumResultInitializePLC.OTHER_ERROR;
            }
            lock (sync)
            {
                if (!m_connection.IsPortOpen && !InitializeCommunication(true))
                {
                    m_CommError.IncrementErrorCount(CommErrorType.CommErrorUnableToOpenComPort);
                    return EnumResultInitializePLC.OTHER_ERROR;
                }

                List<byte> command = new List<byte>();
                byte[] data = Encoding.ASCII.GetBytes(string.Format("{0:X2}", GetDeviceNumber()));
                command.Add(0x05);
                command.Add(data[0]);
                command.Add(data[1]);
                // This frame carries three command bytes instead of four, so it is nine bytes long
                // when sent.
                command.Add(0x30);
                command.Add(0x43);
                command.Add(0x73);

                data = Encoding.ASCII.GetBytes(string.Format("{0:X2}", CalculateBCC(command.ToArray())));
                command.Add(data[0]);
                command.Add(data[1]);
                command.Add(0x0D);

                int resCode = 0;
                byte[] readData = new byte[512];
                // This exchange uses its own fixed timeout rather than the configured
                // communication timeout used by the other requests.
                uint timeout = 70000;

                // At most 80 reply bytes are requested, though the buffer holds 512.
                resCode = SendMaintenanceData(command.ToArray(), command.Count, ref readData,
                    80, timeout, 0, null, null, null, -1, true);

                if (-1 == resCode)
                {
                    // A failed exchange maps to NOT_CONNECTED, kept apart from a reply that
                    // arrives but fails verification.
                    return EnumResultInitializePLC.NOT_CONNECTED;
                }
                if (!VerifyReply(readData, resCode))
                {
                    // A rejected reply of at least six bytes is inspected at offsets 4 and 5; that
                    // one code pair gives PREVIOUS_CODE_TYPE and every other rejection
                    // OTHER_ERROR. The length test keeps both indexes within the received reply.
                    if (0x06 <= resCode
                        && (0x31 == readData[4])
                        && (0x33 == readData[5]))
                    {
                        return EnumResultInitializePLC.PREVIOUS_CODE_TYPE;
                    }
                    return EnumResultInitializePLC.OTHER_ERROR;
                }
                return EnumResultInitializePLC.OK;
            }
        }

        /// <summary>
        /// Method to Write a word operand to the PLC
        /// </summary>
        /// <param name="monitorOperand">the monitor operand object containing the type and number of the register to be written</param>
        /// <param name="data">the data to be written</param>
        /// <returns>an error code used when debugging communication errors on a modem</returns>
        public int WriteWordOperand(MonitorOperand monitorOperand, ushort data)
        {
            // The single value is wrapped in a one-item list so the byte ordering lives only in
            // WriteNWordOperand; nesting this lock inside a caller's is fine because C# locks are
            // re-entrant on the same thread.
            lock (sync)
            {
                var tempList = new List<ushort>();
                tempList.Add(data);
                return WriteNWordOperand(monitorOperand, tempList);
            }
        }

        public int WriteDoubleWordOperand(MonitorOperand monitorOperand, uint data)
        {
            lock (sync)
            {
                var tempList = new List<ushort>();
                // Link operands always send the low word first.
                if (monitorOperand.OperandType == EnumOperandTypes.Link)
                {
                    tempList.Add(Convert.ToUInt16(data & 0xFFFF));
                    tempList.Add(Convert.ToUInt16((data >> 16) & 0xFFFF));
                }
                else
                {
                    // With upper-word endianness, word operands send the high word first and
                    // bit-type operands the low word first; 0x12345678 as a word operand sends
                    // 0x1234 then 0x5678, which WriteNWordOperand turns into bytes 0x12, 0x34,
                    // 0x56, 0x78.
                    if (GlobalFunctions.IsEndianUpperWord)
                    {
                        tempList.Add(monitorOperand.IsBitTypeOperand() ? Convert.ToUInt16(data & 0xFFFF) : Convert.ToUInt16((data >> 16) & 0xFFFF));
                        tempList.Add(monitorOperand.IsBitTypeOperand() ? Convert.ToUInt16((data >> 16) & 0xFFFF) : Convert.ToUInt16(data & 0xFFFF));
                    }
                    else
                    {
                        // Otherwise the low word goes first for every operand, as for Link
                        // operands.
                        tempList.Add(Convert.ToUInt16(data & 0xFFFF));
                        tempList.Add(Convert.ToUInt16((data >> 16) & 0xFFFF));
                    }
                }

                return WriteNWordOperand(monitorOperand, tempList);
            }
        }

        /// <summary>
        /// Method to Write a block of words to the PLC
        /// the number of bytes written is always a multiple of 2
        /// </summary>
        /// <param name="monitorOperand">the monitor operand object containing the type and number of the register to be written</param>
        /// <param name="lstData">the data to be written</param>
        /// <returns>an error code used when debugging communication errors on a modem</returns>
        public int WriteNWordOperand(IMonitorOperand monitorOperand, List<ushort> lstData)
        {
            List<byte> byBuffer = new List<byte>();
            // Bit-type operands send each word low byte first and all others high byte first, so
            // the buffer is always twice the word count; 0x1234 becomes 0x34, 0x12 for a bit
            // operand and 0x12, 0x34 otherwise.
            for (int i = 0; i < lstData.Count; i++)
            {
                byBuffer.Add(monitorOperand.IsBitTypeOperand() ? (byte)lstData[i] : (byte)((lstData[i] >> 8) & 0xFF));
                byBuffer.Add(monitorOperand.IsBitTypeOperand() ? (byte)((lstData[i] >> 8) & 0xFF) : (byte)(lstData[i]));
            }
            // Unlike its callers this method takes no lock itself; the write starts at the
            // operand's AllocationNumber and returns WriteNBytes' status.
            return WriteNBytes(monitorOperand, monitorOperand.AllocationNumber, byBuffer.ToArray());
        }

        /// <summary>
        /// Method to Read a word operand from the PLC
        /// </summary>
        /// <param name="monitorOperand">the monitor operand object containing the type and number of the register to be read</param>
        /// <returns>the value in the register</returns>
        protected ushort ReadWordOperand(MonitorOperand monitorOperand)
        {
            lock (sync)
            {
                List<byte> data = new List<byte>();
                // ret first holds the status from ReadNBytes; when that is not 1 or no bytes came
                // back, the status itself, cast to ushort, is returned as the value, so
                // TryReadWordOperand is the form that keeps status and value apart.
                ushort ret = (ushort)ReadNBytes(monitorOperand, 2, data);
                if ((1 == ret) && (0 < data.Count))
                {
                    // The two bytes go to MakeWord in opposite orders for bit-type and other
                    // operands, mirroring the byte orders WriteNWordOperand uses when writing.
                    if (monitorOperand.IsBitTypeOperand())
                    {
                        ret = GlobalFunctions.MakeWord(data[0], data[1]);
                    }
                    else
                    {
                        ret = GlobalFunctions.MakeWord(data[1], data[0]);
                    }
                }
                return ret;
            }
        }

        /// <summary>
        /// Method to Read a word operand from the PLC
        /// </summary>
        /// <param name="monitorOperand">the monitor operand object containing the type and number of the register to be read</param>
        /// <returns>the value in the register</returns>
        public uint ReadDoubleWordOperand(MonitorOperand monitorOperand)
        {
            lock (sync)
            {
                List<byte> data = new List<byte>();
                // The status from ReadNBytes is not checked; only whether bytes came back decides
                // the result, and an empty read returns 0.
                ReadNBytes(monitorOperand, 4, data);
                uint ret = 0;
                if (0 < data.Count)
                {
                    // BitConverter assembles the first four bytes in the machine's byte order, and
                    // GetDoubleWordValue then adjusts the value by the operand string.
                    ret = BitConverter.ToUInt32(data.ToArray(), 0);
                    ret = GlobalFunctions.GetDoubleWordValue(ret, monitorOperand.OperandString);
                }
                return ret;
            }
        }

        /// <summary>
        /// Reads a word operand and reports whether the read succeeded.
        /// </summary>
        protected bool TryReadWordOperand(MonitorOperand monitorOperand, out ushort value)
        {
            lock (sync)
            {
                // value is 0 whenever false is returned; success needs a status of exactly 1 and
                // at least two bytes, so a short read never indexes past the list.
                value = 0;
                List<byte> data = new List<byte>();
                if ((1 != ReadNBytes(monitorOperand, 2, data)) || (2 > data.Count))
                {
                    return false;
                }
                value = monitorOperand.IsBitTypeOperand()
                    ? GlobalFunctions.MakeWord(data[0], data[1])
                    : GlobalFunctions.MakeWord(data[1], data[0]);
                return true;
            }
        }

        /// <summary>
        /// Method to Auto open comm port and connect with PLC
        /// </summary>
        private bool CheckAndOpenPLCConnection()
        {
            bool connected = false;
            // There is no null check here, so m_connection must already exist; the port is opened
            // under the lock only when its status is not Connected.
            if (m_connection.GetConnectionStatus != ConnectionStatus.Connected)
            {
                lock (sync)
                {
                    if (m_connection.Open(true))
                    {
                        connected = true;
                    }
                }
            }
            else
            {
                connected = true;
            }
            // The PLC handshake runs on every call, even when the port was already connected, and
            // a failed handshake closes the port and reports false.
            if (connected)
            {
                if (!MakeConnectionWithPLC(false, true))
                {
                    connected = false;
                    m_connection.Close();
                }
            }
            return connected;
        }

        /// <summary>
        /// Method to write to a block of operands to the PLC
        /// </summary>
        /// <param name="operandDataBackup">the operand data object containing the type and size of the operand data to write to the PLC</param>
        /// <returns>true if the data was successfully written otherwise false</returns>
        public bool WriteOperandDataToPLC(IOperandDataBackup operandDataBackup)
        {
            // The operand kind picks one branch for every item: bit device first, then long data
            // type, otherwise plain word.
            string prefix = GlobalFunctions.GetOperandTypePrefix(operandDataBackup.OperandType);
            bool isLongDataType = GlobalFunctions.IsLongMonitorDataType(operandDataBackup.DataType);
            bool isBitDevice = GlobalFunctions.IsBitDevice(prefix);
            int count = operandDataBackup.BackupData.Count;
            // Values are copied out of BackupData, and the connection is checked before any dialog
            // is created, so a failed connection shows no progress.
            long[] data = operandDataBackup.BackupData.ToArray();

            if (!CheckAndOpenPLCConnection())
            {
                return false;
            }

            XMLResourceManager xmlRes = XMLResourceManager.Default;
            string strCaption = xmlRes.GetMLString("COMMUNICATION_MSG_0");
            string strMessage = xmlRes.GetMLString("OPERAND_DATA_0");

            // The dialog is shown before the lock is taken and is closed on every exit except a
            // cancel, when it is already disposed.
            ProgressDialog dlgProgress = new ProgressDialog(strCaption, strMessage);
            dlgProgress.Show();
            lock (sync)
            {
                int readIO = 1;
                // The operand starts at the prefix plus the start number and is advanced after
                // each write, by 2 for long values, which span two words, and by 1 otherwise.
                MonitorOperand monitorOperand = new MonitorOperand(prefix + operandDataBackup.StartNumber.ToString());
                for (int i = 0; i < count; i++)
                {
                    if (isBitDevice)
                    {
                        // Only a stored value of exactly 1 turns the bit on; 0, 2 or -1 all write
                        // it off.
                        readIO = WriteOneBitOperand(monitorOperand, data[i] == 1);
                        monitorOperand.IncrementOperand(1);
                    }
                    else if (isLongDataType)
                    {
                        // Casts keep only the low bits: a long value is cut to 32 bits here and a
                        // word value to 16 below, so 70000 would be written as 4464.
                        readIO = WriteDoubleWordOperand(monitorOperand, (uint)data[i]);
                        monitorOperand.IncrementOperand(2);
                    }
                    else
                    {
                        readIO = WriteWordOperand(monitorOperand, (ushort)data[i]);
                        monitorOperand.IncrementOperand(1);
                    }
                    // A closed dialog is checked before the write status, so cancelling ends the
                    // loop and the method returns false even if the last write succeeded; earlier
                    // writes remain in the PLC.
                    if (dlgProgress.IsDisposed)
                    {
                        break;
                    }
                    // Any status other than 1 stops at once with false, with the operands before
                    // this one already written.
                    if (1 != readIO)
                    {
                        dlgProgress.Close();
                        return false;
                    }
                    // Progress is i*100/count, so with 50 items the 26th write shows 50 percent
                    // and the last shows 98; an empty list skips the loop and never divides by
                    // zero.
                    dlgProgress.PercentCompleted = ((i * 100) / count);
                    // Application.DoEvents processes pending window messages every other item so
                    // the dialog can repaint and be closed while the loop runs.
                    if (0 == (i % 2))
	                {
		                Application.DoEvents();
	                }
                }
                if (dlgProgress.IsDisposed)
                {
                    return false;
                }
                dlgProgress.Close();
            }
            return true;
        }

        /// <summary>
        /// Method to read a block of operands from the PLC
        /// </summary>
        /// <param name="operandDataBackup">the operand data object containing the type and size of the operand data to read from the PLC</param>
        public bool ReadOperandDataFromPLC(IOperandDataBackup operandDataBackup)
        {
            string prefix = GlobalFunctions.GetOperandTypePrefix(operandDataBackup.OperandType);
            bool isLongDataType = GlobalFunctions.IsLongMonitorDataType(operandDataBackup.DataType);
            bool isBitDevice = GlobalFunctions.IsBitDevice(prefix);
            // count is taken from BackupData, which is then filled in place, so the list must
            // already have one entry per operand to read.
            int count = operandDataBackup.BackupData.Count;

            if (!CheckAndOpenPLCConnection())
            {
                return false;
            }

            XMLResourceManager xmlRes = XMLResourceManager.Default;
            string strCaption = xmlRes.GetMLString("COMMUNICATION_MSG_0");
            string strMessage = xmlRes.GetMLString("OPERAND_DATA_0");

            int readIO = 1;
            ProgressDialog dlgProgress = new ProgressDialog(strCaption, strMessage);
            dlgProgress.Show();
            lock (sync)
            {
                MonitorOperand monitorOperand = new MonitorOperand(prefix + operandDataBackup.StartNumber);
                for (int i = 0; i < count; i++)
                {
                    if (isBitDevice)
                    {
                        bool bSet = false;
                        lock (sync)
                        {
                            // Only bit reads update readIO. Double-word reads report errors in
                            // their value, so those failures do not stop the loop.
                            readIO = ReadOneBitOperand(monitorOperand, ref bSet);
                        }
                        // A failed bit read still stores 0 here, before readIO is checked below.
                        operandDataBackup.BackupData[i] = bSet ? 1 : 0;
                        monitorOperand.IncrementOperand(1);
                    }
                    else if (isLongDataType)
                    {
                        // The double-word value is widened into the list as is and the operand
                        // advanced by 2, since each long spans two words.
                        operandDataBackup.BackupData[i] = ReadDoubleWordOperand(monitorOperand);
                        monitorOperand.IncrementOperand(2);
                    }
                    else
                    {
                        ushort wordValue;
                        // A failed word read closes the dialog and returns false straight away.
                        if (!TryReadWordOperand(monitorOperand, out wordValue))
                        {
                            dlgProgress.Close();
                            return false;
                        }
                        operandDataBackup.BackupData[i] = wordValue;
                        monitorOperand.IncrementOperand(1);
                    }
                    // Only statuses -1 and -2 abort; readIO changes only in the bit branch, so for
                    // word and long operands it stays 1 and this test never fires.
                    if (-1 == readIO
                        || -2 == readIO)
                    {
                        dlgProgress.Close();
                        return false;
                    }
                    // As in the write, a closed dialog ends the loop and makes the method return
                    // false, with earlier values already stored in BackupData.
                    if (dlgProgress.IsDisposed)
                    {
                        break;
                    }
                    dlgProgress.PercentCompleted = ((i * 100) / count);
                    if (0 == (i % 2))
                    {
                        Application.DoEvents();
                    }
                }
                if (dlgProgress.IsDisposed)
                {
                    return false;
                }
                dlgProgress.Close();
            }
            return true;
        }

        /// <summary>
        /// Method to return the device number used in communication.
        /// </summary>
        /// <returns>The device number used in communication.</returns>
        protected int GetDeviceNumber()
        {
            // The frames above format this number as two hex digits.
            return GlobalObjects.CommSettings.GetDeviceNumber();
        }

        /// <summary>
        /// Method to Write the byte array to ladder file
        /// before writing first delete a file, if exists at LadderFilePath. 
        /// Afterwards serialize the object and write ladder file.
        /// </summary>
        protected bool WriteUploadDataToFile(string fileName, byte[] program, uint programLengthInBytes)
        {
            // The old file is deleted before the write is tried, so a failed write leaves no file
            // at that path.
            if (File.Exists(fileName))
            {
                File.Delete(fileName);
            }

            try
            {
                // The first four bytes of the buffer are skipped and the next programLengthInBytes
                // are written; for a 104-byte buffer and length 100 that is bytes 4 to 103, and
                // Take stops early if the buffer is shorter.
                var programData = program.Skip(4).Take((int)programLengthInBytes).ToArray();
                LadderSerialiser.WriteFile(GetPlcType(), fileName, programData);
                return true;
            }
            catch (Exception e)
            {
                // Errors are logged and then rethrown, so the method either returns true or
                // throws, never false.
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(e.Message,
                    e.StackTrace, ErrorType.Error));
                throw e;
            }
        }

        /// <summary>
        /// Method to calculate the BCC
        /// BCC is calculated by taking exclusive OR of the transmission data bytes
        /// </summary>
        /// <param name="commandData">the array of bytes containing the data</param>
        //commandData with only the main data to calculate BCC
        /// <returns>return the BCC</returns>
        protected uint CalculateBCC(byte[] commandData)
        {
            // XOR of all bytes; an empty array gives 0 and the result never exceeds 0xFF, e.g.
            // 0x05 ^ 0x30 ^ 0x31 = 0x04.
            uint calculatedBCC = 0;
            foreach (byte value in commandData)
            {
                calculatedBCC ^= value;
            }
            return calculatedBCC;
        }

        protected uint CalculateBCC(byte[] commandData, int length)
        {
            // Same XOR over only the first length bytes; a length above the array size throws, and
            // zero or less gives 0.
            uint calculatedBCC = 0;
            for (uint i = 0; i < length; ++i)
            {
                calculatedBCC ^= commandData[i];
            }
            return calculatedBCC;
        }

        protected int GetDelayBetweenCommunication()
        {
            // The delay follows the active connection type: the Ethernet setting for Ethernet and
            // the serial setting for everything else, USB included.
            int delayBetweenCommunication = 0;
            if (GlobalObjects.CommSettings.SelectedConnectionType == CommunicationSettings.ConnectionType.Ethernet)
            {
                delayBetweenCommunication =
                    GlobalObjects.CommSettings.EthernetComm.DelayBetweenCommunication;
            }
            else // serial comm
            {
                delayBetweenCommunication =
                    GlobalObjects.CommSettings.SerialComm.DelayBetweenCommunication;
            }
            // The extra 10 applies only to exactly FT1A, not to variants such as FT1A_X12; a
            // serial delay of 20 becomes 30.
            if (EnumPLCTypes.FT1A == GlobalFunctions.PLCType)
            {
                delayBetweenCommunication += 10; // to cover for the relay switch on FT1A
            }
            return delayBetweenCommunication;
        }

        protected bool IsSerialPassThrough()
        {
            // Pass-through counts only when the flag is set, the connection is serial and USB CDC
            // is not in use; Ethernet or USB returns false even with the flag set.
            if (   GlobalObjects.CommSettings.IsPassthrough
                && (CommunicationSettings.ConnectionType.Serial == GlobalObjects.CommSettings.SelectedConnectionType)
                && (!GlobalObjects.CommSettings.SerialComm.IsUSBCdcUsed))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        protected int GetInternalProtectCodeString(bool isEnabledObfuscation, ref List<ushort> ProtectCode, ref List<byte> command)
        {
            // With the flag off the code is padded with zeros to a fixed 8 bytes, so four entries
            // give four bytes then four zeros and more than eight entries throw; with the flag on
            // the length follows the list, for example the 20 entries of an encoded code.
            int protectCodeLength = isEnabledObfuscation ? ProtectCode.Count : 8;
            byte[] protectCode = Enumerable.Repeat((byte)0, protectCodeLength).ToArray();
            for (int i = 0; i < ProtectCode.Count; ++i)
            {
                // Each entry keeps only its low byte.
                protectCode[i] = (byte)ProtectCode[i];
            }
            command.AddRange(protectCode);

            // The returned count is the number of bytes appended to command.
            return protectCode.Length;
        }

        /// <summary>
        /// Method to create an instance of the communication library
        /// </summary>
        /// <returns>true if successful otherwise fails</returns>
        protected bool InitializeCommunicationLibrary(EnumPLCTypes plc)
        {
            // The current connection is closed first, so on any failure below it stays closed and
            // the method returns false.
            m_connection.Close();

            // Every PLC type maps to the same library type; see ConvertToCommunicationPLCType.
            Communications.PLCType plctype = ConvertToCommunicationPLCType(plc);

            if (GlobalObjects.CommSettings.SelectedConnectionType == CommunicationSettings.ConnectionType.Ethernet)
            {
                // InitializeConnection results are compared as integers with 1, while the Ethernet
                // and USB setting calls are compared with ResultCode.Success.
                if (1 != (int)commLibrary.InitializeConnection(
                    Communications.ConnectionType.TCP,
                    GlobalObjects.CommSettings.GetDeviceNumber(),
                    plctype))
                {
                    return false;
                }

                if (ResultCode.Success != commLibrary.SetEthernetSetting(
                    GlobalObjects.CommSettings.EthernetComm.SelectedIPAddress,
                    (ushort)GlobalObjects.CommSettings.EthernetComm.Port,
                    GlobalObjects.CommSettings.EthernetComm.TimeOut,
                    GlobalObjects.CommSettings.EthernetComm.PacketSizeInBytes,
                    GlobalObjects.CommSettings.EthernetComm.PacketDelay))
                {
                    return false;
                }
            }
            else //if send via serial connection
            {
                // USB CDC is a serial setting but uses its own connection type and a fixed port
                // name, together with the serial timeout and packet settings.
                if (GlobalObjects.CommSettings.SerialComm.IsUSBCdcUsed)
                {
                    if (1 != (int)commLibrary.InitializeConnection(
                        Communications.ConnectionType.USBCdc,
                        GlobalObjects.CommSettings.GetDeviceNumber(),
                        plctype))
                    {
                        return false;
                    }

                    if (ResultCode.Success != commLibrary.SetUSBSetting("TALVINIA PLC USB Port",
                        GlobalObjects.CommSettings.SerialComm.TimeOut,
                        GlobalObjects.CommSettings.SerialComm.PacketSizeNormal,
                        GlobalObjects.CommSettings.SerialComm.TimeDelayBetweenPackets_Normal))
                    {
                        return false;
                    }
                }
                else
                {
                    CommunicationSettings.Serial serialComm = GlobalObjects.CommSettings.SerialComm;

                    System.IO.Ports.Parity tParity;
                    // Any parity choice other than Even or Odd maps to None.
                    if (serialComm.ParitySelected == CommunicationSettings.Parity.Even)
                    {
                        tParity = System.IO.Ports.Parity.Even;
                    }
                    else if (serialComm.ParitySelected == CommunicationSettings.Parity.Odd)
                    {
                        tParity = System.IO.Ports.Parity.Odd;
                    }
                    else
                    {
                        tParity = System.IO.Ports.Parity.None;
                    }

                    if (1 != (int)commLibrary.InitializeConnection(
                        Communications.ConnectionType.Serial,
                        GlobalObjects.CommSettings.GetDeviceNumber(),
                        plctype))
                    {
                        return false;
                    }
                    // Data bits are 7 only for a setting of 7 and otherwise 8, stop bits are One
                    // for 1 and otherwise Two, and the timeout adds
                    // TimeoutMaintenanceDataInMilliSecond to the configured serial timeout.
                    if (1 != (int)commLibrary.SetSerialSetting(
                        serialComm.COMPort,
                        (Communications.BaudRate)serialComm.BaudRate,
                        serialComm.DataBits == 7 ? Communications.DataBits.SevenBits : Communications.DataBits.EightBits,
                        tParity,
                        (serialComm.StopBits == 1) ? System.IO.Ports.StopBits.One : System.IO.Ports.StopBits.Two,
                        serialComm.TimeOut + TimeoutMaintenanceDataInMilliSecond,
                        GlobalObjects.CommSettings.SerialComm.PacketSizeNormal,
                        GlobalObjects.CommSettings.SerialComm.TimeDelayBetweenPackets_Normal,
                        false))
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        protected virtual bool IsFC6ABookInputOutputType(EnumOperandTypes operandType)
        {
            bool result = false;

            //We only note Input Output for FC6ABook, because the monitor use FC6ABook type designation
            if (GlobalFunctions.IsFC6ABookStandard(GlobalFunctions.CurrentConnectedPLC))
            {
                // True only when the connected PLC is FC6ABook standard and the operand is an
                // input relay, an output relay or any value from LL1 to LL17 inclusive, a range
                // that depends on those members' order in EnumOperandTypes.
                if ((operandType == EnumOperandTypes.InputRelay) || (operandType == EnumOperandTypes.OutputRelay)
                    || ((operandType >= EnumOperandTypes.LL1) && (operandType <= EnumOperandTypes.LL17)))
                {
                    result = true;
                }
            }

            return result;
        }

        /// <summary>
        /// Last byte of every maintenance frame (CR).
        /// </summary>
        protected const byte EndOfText = 0x0D;

        /// <summary>
        /// Firmware version of the PIC file to download, read from its INI file by the caller.
        /// </summary>
        public int IniPicVersionValue { get; set; }

        /// <summary>
        /// The CPU of the connected controller is an M16C/65 (other system program transfer).
        /// </summary>
        public bool IsM16C65CPU { get; set; }

        /// <summary>
        /// Path of the PIC file to download.
        /// </summary>
        public string IniPicFileName { get; set; }

        /// <summary>
        /// Set by the main program: checks the selected IP address is reachable from a network adapter and adds it.
        /// </summary>
        public DelCheckAndAddIPAddress MainControllerCheckAndAddIPAddress { get; set; }

        /// <summary>
        /// Set by the main program: the name of the network adapter used.
        /// </summary>
        public DelGetNetworkAdapterName MainControllerGetNetworkAdapterName { get; set; }

        /// <summary>
        /// Set by the main program: gets the monitor port ready before monitoring starts.
        /// </summary>
        public DelPreparationForMonitorStart MainControllerPreparationForMonitorStart { get; set; }

        /// <summary>
        /// The communication library's controller family for a PLC type; the library serves the FC6A family only.
        /// </summary>
        protected Communications.PLCType ConvertToCommunicationPLCType(EnumPLCTypes plcType)
        {
            // The argument is never read, so every PLC type maps to FC6A.
            return Communications.PLCType.FC6A;
        }
    }
}
