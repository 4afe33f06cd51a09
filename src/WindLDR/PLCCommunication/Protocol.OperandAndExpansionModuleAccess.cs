/*
 * Reads and writes PLC operands and expansion module data by building ASCII command frames,
 * sending them with SendMaintenanceData and decoding the hex text of replies that VerifyReply
 * accepts. Each method that talks to the PLC first checks the port. If the port is closed, it
 * reopens it through InitializeCommunication, and if that fails it counts the error in m_CommError
 * and returns without sending. The frames built here share one layout: a leading 0x05,
 * GetDeviceNumber as two hex digits, a fixed byte, a read or write code, the operand or module
 * fields, a two-digit BCC over everything before it, and a carriage return. The Wrapper methods
 * hold the sync lock around the single call they make, so callers that use them take turns on the
 * connection.
 */
using System;
using WindLDR.Globals;
using WindLDR.CommonInterfaces;
using WindLDR.Globals.Objects;
using System.Text;
using System.Collections.Generic;
using WindLDR.Globals.Structures;
using WindLDR.Globals.PLCCommunication;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Enums;
using WindLDR.CommonExceptions;
using WindLDR.CommonClasses;
using System.Threading;
using System.Linq;

namespace WindLDR.PLCCommunication
{
    /// <summary>
    /// This is the main class which contains all communication with FC4a/FC6a/SmartPlus PLC
    /// </summary>
    public partial class Protocol : IProtocol
    {
        /// <summary>
        /// Check internal operand device number.
        /// </summary>
        /// <param name="internalOperandType">Internal device type</param>
        /// <param name="operandNumber">Device number</param>
        /// <param name="noOfBytes">Data length</param>
        /// <returns>0:Normal operating number</returns>
        public virtual int CheckDeviceNo(char internalOperandType, int operandNumber, int noOfBytes)
        {
            int maxDeviceNumber = 0;
            // Picks an upper limit for the operand type and pulls the start number back so that a
            // read of noOfBytes stays below that limit. X, Y and M count 10 numbers per byte, and
            // R counts 8. ReadNBytes later uses the gap between the requested number and the
            // returned one as a bit offset.
            switch (internalOperandType)
            {
                case 'X':
                case 'Y':
                    // For example, X with operandNumber 635 and one byte gives 635 + 10 = 645,
                    // which is over 640, so the method returns 630.
                    maxDeviceNumber = 64 * 10;
                    break;
                case 'M':
                    // M numbers of 8000 and above use the 9990 limit, and lower numbers use 2560.
                    // For example, M 2555 with 2 bytes gives 2555 + 20 = 2575, which is over 2560,
                    // so the result is 2540.
                    if (operandNumber >= 8000)
                    {
                        maxDeviceNumber = 9990;
                    }
                    else
                    {
                        maxDeviceNumber = 512 * 5;
                    }
                    break;
                // R returns from inside the switch because it counts 8 numbers per byte, not the
                // 10 used below. For example, 250 with one byte gives 250 + 8 = 258, which is over
                // 256, so the result is 248.
                case 'R':
                    maxDeviceNumber = 64 * 4;
                    if (operandNumber + 8 * noOfBytes > maxDeviceNumber)
                    {
                        return (maxDeviceNumber - 8 * noOfBytes);
                    }
                    return operandNumber;
                default:
                    break;
            }

            // Any type outside the switch keeps a limit of 0 and comes back unchanged.
            if (maxDeviceNumber == 0)
            {
                return operandNumber;
            }

            if (operandNumber + 10 * noOfBytes > maxDeviceNumber)
            {
                return (maxDeviceNumber - 10 * noOfBytes);
            }

            return operandNumber;
        }


        /// <summary>
        /// Write data to FC6A expansion module (input/output) 
        /// </summary>
        /// <param name="node">Master node no</param>
        /// <param name="slot">target expansion module slot (# 1 ~ 16)</param>
        /// <param name="address">target expansion module address (# 0 ~ 32)</param>
        /// <param name="quantity">write bit quantity(0 ~ 16)</param>
        /// <param name="values">target expansion module target address values</param>
        /// <returns></returns>
        public virtual bool WriteNBytesToExpansionModule(int node, int slot, int address, int quantity, short[] values, params string[] fc6aModule)
        {
            // If the port is closed it is reopened before anything is built. A failed open
            // increments the open-port error count and returns false, and no frame is sent.
            if (!m_connection.IsPortOpen)
            {
                // Port is not open, try open the port
                if (!InitializeCommunication(true))
                {
                    m_CommError.IncrementErrorCount(CommErrorType.CommErrorUnableToOpenComPort);
                    return false;
                }
            }

            // The device number is sent as two uppercase hex digits, so 1 becomes 01.
            byte[] deviceNo = Encoding.ASCII.GetBytes(string.Format("{0:X2}", GetDeviceNumber()));
            // The length is a 14-byte header, four hex characters per value, two BCC characters
            // and the carriage return. For example, quantity 3 gives 17 + 12 = 29 bytes.
            int cmdLength = 17 + 4 * quantity;
            byte[] cmdFrame = new byte[cmdLength];

            // These header bytes match the read frame below except byte 4, which is 0x57 here and
            // 0x52 in the read.
            cmdFrame[0] = 0x05;
            cmdFrame[1] = deviceNo[0];
            cmdFrame[2] = deviceNo[1];
            cmdFrame[3] = 0x30;
            cmdFrame[4] = 0x57;
            cmdFrame[5] = 0x42;
            cmdFrame[6] = 0x34;
            cmdFrame[7] = 0x43;

            byte[] l_abSlot = Encoding.ASCII.GetBytes(string.Format("{0:X2}", slot));
            cmdFrame[8] = l_abSlot[0];
            cmdFrame[9] = l_abSlot[1];

            byte[] l_abAddress = Encoding.ASCII.GetBytes(string.Format("{0:X2}", address));
            cmdFrame[10] = l_abAddress[0];
            cmdFrame[11] = l_abAddress[1];

            // The length field counts bytes, two per 16-bit value, so quantity 3 is sent as 06.
            byte[] l_abQuantity = Encoding.ASCII.GetBytes(string.Format("{0:X2}", quantity * 2));
            cmdFrame[12] = l_abQuantity[0];
            cmdFrame[13] = l_abQuantity[1];

            byte[] data = new byte[4];
            for (int i = 0; i < quantity; i++)
            {
                // Each short becomes four hex digits. A negative value comes out as its 16-bit
                // two's complement, so -1 is sent as FFFF. values must hold at least quantity
                // elements.
                data = Encoding.ASCII.GetBytes(string.Format("{0:X4}", values[i]));
                cmdFrame[14 + 4 * i] = data[0];
                cmdFrame[15 + 4 * i] = data[1];
                cmdFrame[16 + 4 * i] = data[2];
                cmdFrame[17 + 4 * i] = data[3];
            }

            // The BCC covers the first 14 + 4 * quantity bytes, which is every byte before it. The
            // carriage return after it ends the frame.
            char[] BCC = string.Format("{0:X2}", this.CalculateBCC(cmdFrame, 14 + 4 * quantity)).ToCharArray();
            cmdFrame[14 + 4 * quantity] = (byte)BCC[0];
            cmdFrame[15 + 4 * quantity] = (byte)BCC[1];
            cmdFrame[16 + 4 * quantity] = (byte)'\r';

            // The callbacks given here raise PLCCommunicationError. This write sets only the
            // second of the three slots, while the reads below set all three.
            byte[] reply = new byte[80];
            int replyLength;
            replyLength = SendMaintenanceData(
                cmdFrame,
                cmdLength,
                ref reply,
                80,
                3000,
                0,
                null,
                () => { throw new PLCCommunicationError(1, 2, -1, 2); },
                null);
            // A send result of -1, or a reply that VerifyReply rejects, gives false. No reply data
            // is read on success either; only acceptance matters.
            if (replyLength == -1 || !(this.VerifyReply(reply, replyLength)))
            {
                // Transmit Error
                return false;
            }

            return true;
        }

        /// <summary>
        /// Read data from FC6A expansion module (input/output)
        /// </summary>
        /// <param name="node">Master node no</param>
        /// <param name="slot">target expansion module slot (# 1 ~ 16)</param>
        /// <param name="address">target expansion module address (# 0 ~ 32)</param>
        /// <param name="quantity">write bit quantity(0 ~ 16)</param>
        /// <param name="values">target expansion module target address values</param>
        /// <returns></returns>
        public virtual bool ReadNBytesFromExpansionModule(int node, int slot, int address, int quantity, ref short[] values, params string[] fc6aModule)
        {
            if (!m_connection.IsPortOpen)
            {
                // Port is not open, try open the port
                if (!InitializeCommunication(true))
                {
                    m_CommError.IncrementErrorCount(CommErrorType.CommErrorUnableToOpenComPort);
                    return false;
                }
            }

            byte[] deviceNo = Encoding.ASCII.GetBytes(string.Format("{0:X2}", GetDeviceNumber()));
            // The read frame has the same 14-byte header as the write, with a different byte 4 and
            // no data, so it is always 17 bytes long.
            int cmdLength = 17;
            byte[] cmdFrame = new byte[cmdLength];

            cmdFrame[0] = 0x05;
            cmdFrame[1] = deviceNo[0];
            cmdFrame[2] = deviceNo[1];
            cmdFrame[3] = 0x30;
            cmdFrame[4] = 0x52;
            cmdFrame[5] = 0x42;
            cmdFrame[6] = 0x34;
            cmdFrame[7] = 0x43;

            byte[] l_abSlot = Encoding.ASCII.GetBytes(string.Format("{0:X2}", slot));
            cmdFrame[8] = l_abSlot[0];
            cmdFrame[9] = l_abSlot[1];

            byte[] l_abAddress = Encoding.ASCII.GetBytes(string.Format("{0:X2}", address));
            cmdFrame[10] = l_abAddress[0];
            cmdFrame[11] = l_abAddress[1];

            // Asks for quantity * 2 bytes, which is quantity 16-bit values. For example, 16 values
            // are requested as 20.
            byte[] l_abQuantity = Encoding.ASCII.GetBytes(string.Format("{0:X2}", quantity * 2));
            cmdFrame[12] = l_abQuantity[0];
            cmdFrame[13] = l_abQuantity[1];

            // The BCC covers the 14 header bytes.
            char[] BCC = string.Format("{0:X2}", this.CalculateBCC(cmdFrame, 14)).ToCharArray();
            cmdFrame[14] = (byte)BCC[0];
            cmdFrame[15] = (byte)BCC[1];
            cmdFrame[16] = (byte)'\r';

            // Waits the configured gap between messages before sending the request.
            Thread.Sleep(GetDelayBetweenCommunication());

            byte[] reply = new byte[1000];       //80 -> 396(Max =1+20(4*2+4*3)) -> 1000
            int replyLength;
            replyLength = SendMaintenanceData(
                cmdFrame,
                cmdLength,
                ref reply,
                1000,
                3000,
                0,
                () => { throw new PLCCommunicationError(1, 2, -1, 2); },
                () => { throw new PLCCommunicationError(1, 2, -1, 2); },
                () => { throw new PLCCommunicationError(1, 2, -1, 2); });
            if (replyLength == -1 || !(this.VerifyReply(reply, replyLength)))
            {
                // Transmit Error
                return false;
            }

            byte[] byValueCharArray = new byte[1000];       //80 -> 396(Max =1+20(4*2+4*3)) -> 1000
            short value;

            // values is filled in place, so the caller must pass an array that already holds at
            // least quantity elements.
            for (int i = 0; i < quantity; i++)
            {
                // Value i is the four hex characters at reply offset 4 + 4 * i. For example, value
                // 2 is taken from bytes 12 to 15.
                Array.Copy(reply, 4 + (4 * i), byValueCharArray, 0, 4);
                byValueCharArray[4] = 0;

                // Parsed as a 16-bit hex number, so FFFF gives -1. Text that fails to parse stores
                // 0 for that value instead of failing the call.
                if (!short.TryParse((Encoding.ASCII.GetString(byValueCharArray)), System.Globalization.NumberStyles.HexNumber, null, out value))
                {
                    value = 0; //620 guide : default Value
                }

                values[i] = value;
            }

            return true;
        }

        /// <summary>
        /// Read Expansion Module Type with attached index.
        /// </summary>
        /// <param name="moduleIDs">receives the module types of the attached expansion modules</param>
        /// <returns></returns>
        public virtual bool ReadModuleTypeOfExpansionModule(ref MicroSmartExpansionModuleID[,] moduleIDs)
        {
            if (!m_connection.IsPortOpen)
            {
                // Port is not open, try open the port
                if (!InitializeCommunication(true))
                {
                    m_CommError.IncrementErrorCount(CommErrorType.CommErrorUnableToOpenComPort);
                    return false;
                }
            }

            byte[] deviceNo = Encoding.ASCII.GetBytes(string.Format("{0:X2}", GetDeviceNumber()));
            // This request has no slot, address or data fields. The header, one code byte, the BCC
            // and the carriage return make nine bytes.
            int cmdLength = 9;
            byte[] cmdFrame = new byte[cmdLength];

            cmdFrame[0] = 0x05;
            cmdFrame[1] = deviceNo[0];
            cmdFrame[2] = deviceNo[1];
            cmdFrame[3] = 0x30;
            cmdFrame[4] = 0x52;

            // Byte 5 is the request code. The BCC below covers bytes 0 to 5.
            cmdFrame[5] = 0x6E;

            char[] BCC = string.Format("{0:X2}", this.CalculateBCC(cmdFrame, 6)).ToCharArray();
            cmdFrame[6] = (byte)BCC[0];
            cmdFrame[7] = (byte)BCC[1];
            cmdFrame[8] = (byte)'\r';

            byte[] reply = new byte[1000];
            int replyLength;
            replyLength = SendMaintenanceData(
                cmdFrame,
                cmdLength,
                ref reply,
                1000,
                3000,
                0,
                () => { throw new PLCCommunicationError(1, 2, -1, 2); },
                () => { throw new PLCCommunicationError(1, 2, -1, 2); },
                () => { throw new PLCCommunicationError(1, 2, -1, 2); });
            // The reply must hold at least 36 bytes: a 4-byte header plus two characters for each
            // of 16 slots. A shorter reply is treated like a transmit failure.
            if (replyLength == -1 || !(this.VerifyReply(reply, replyLength)) || replyLength < (16*2 + 4)) //2byte x 16
            {
                // Transmit Error
                return false;
            }

            // currentIndex advances only for slots that get recorded. Results are therefore packed
            // into row 0 with no gaps, and entries past the last recorded slot keep whatever the
            // caller put there.
            int currentIndex = 0;

            for (int i = 0; i < 16; i++)
            {
                // The two characters for slot i are at reply offsets 4 + 2i and 5 + 2i.
                Byte low = reply[4 + (i*2)];
                Byte high = reply[5 + (i*2)];
                // Two specific character pairs are skipped without using an index, so those slots
                // leave no entry in moduleIDs.
                if (low == 0x30 && high == 0x32)
                {
                    continue;
                }

                if (low == 0x30 && high == 0x33)
                {
                    continue;
                }

                // One pair is recorded as C4A and one as Unknown. Every other pair, including any
                // value not matched here, is recorded as C6A.
                if (low == 0x34 && high == 0x43)
                {
                    moduleIDs[0, currentIndex++] = MicroSmartExpansionModuleID.C4A;
                }
                else if (low == 0x46 && high == 0x46)
                {
                    moduleIDs[0, currentIndex++] = MicroSmartExpansionModuleID.Unknown;
                }
                else
                {
                    moduleIDs[0, currentIndex++] = MicroSmartExpansionModuleID.C6A;
                }
            }

            // Returns true once the reply passed the checks, even if no slot was recorded.
            return true;
        }

        /// <summary>
        /// Always returns false and leaves moduleID, status and version unchanged.
        /// </summary>
        public virtual bool GetExpansionModuleInformation(int slotNo, ref byte moduleID, ref byte status, ref byte version)
        {
            return false;
        }

        /// <summary>
        /// Always returns false and leaves every ref argument unchanged.
        /// </summary>
        public virtual bool GetExpansionModuleInformationExistMasterSlave(int nodeNo, int slotNo, ref byte moduleID, ref byte moduleStatus, ref byte moduleVersion, ref byte modulePlaceID)
        {
            return false;
        }

        /// <summary>
        /// Thread exclusion control write.
        /// </summary>
        /// <param name="operandNumber">Device number</param>
        /// <param name="monitorOperand">PLC device information</param>
        /// <param name="operandValue">Write data</param>
        /// <returns>-1:error 0:Data Read Failure Error 1:NoError</returns>
        public virtual int WriteNBytesWrapper(IMonitorOperand monitorOperand, int operandNumber, byte[] operandValue)
        {
            // Holding sync keeps this write from interleaving with other calls that lock the same
            // object. The return value is passed through from WriteNBytes.
            lock (this.sync)
            {
                return this.WriteNBytes(monitorOperand, operandNumber, operandValue);
            }
        }

        /// <summary>
        /// Write data/set value to PLC Device
        /// </summary>
        /// <param name="operandNumber">Device number</param>
        ///<param name="monitorOperand">PLC device information</param>
        /// <param name="operandValue">Write data</param>
        /// <returns>-1:error 0:Data Read Failure Error 1:NoError</returns>
        public virtual int WriteNBytes(IMonitorOperand monitorOperand, int operandNumber, byte[] operandValue)
        {
            // Writes reopen the port with InitializeCommunication(true), while ReadNBytes and
            // ReadOneBitOperand pass false.
            if (!m_connection.IsPortOpen)
            {
                // Port is not open, try open the port
                if (!InitializeCommunication(true))
                {
                    m_CommError.IncrementErrorCount(CommErrorType.CommErrorUnableToOpenComPort);
                    return -1;
                }
            }

            // SP registers go through the 32-bit write path instead of the chunked frames below.
            if (monitorOperand.OperandType == EnumOperandTypes.SPRegister)
            {
                return WriteNBytesFor32bit(monitorOperand, operandValue);
            }

            byte[] reply = null;
            int replyLength = 0;

            int l_iOperandNumber = monitorOperand.AllocationNumber;
            bool isHexDeviceNumber;

            // The code picks D or A for data registers and the lowercase codes for timer and
            // counter current values. isHexDeviceNumber always comes back false and is passed on
            // to WriteNBytesCommand.
            char internalOperandType = GetInternalOperandTypeForWriteNBytes(monitorOperand, l_iOperandNumber, out isHexDeviceNumber);

            int noOfTimes = 0;
            // Each frame carries at most PartitionDataSize bytes. noOfTimes is the index of the
            // last chunk, and it is reduced by one when the length divides evenly so that no empty
            // chunk gets sent. For example, with a size of 64, 128 bytes gives noOfTimes 1, which
            // is two chunks. 130 bytes gives noOfTimes 2, which is three chunks of 64, 64 and 2.
            // Each chunk starts at l_iOperandNumber moved on by the words of the chunks before it.
            if (operandValue.Length > PartitionDataSize)
            {
                noOfTimes = operandValue.Length / PartitionDataSize;
                if (operandValue.Length % PartitionDataSize == 0)
                {
                    noOfTimes--;
                }
            }

            for (int c_s = 0; c_s <= noOfTimes; c_s++)
            {
                int reqLength = 0;

                if (noOfTimes > c_s)
                {
                    reqLength = PartitionDataSize;
                }
                else if (noOfTimes == c_s)
                {
                    reqLength = operandValue.Length - c_s * PartitionDataSize;
                }

                byte[] dataToSend = new byte[reqLength];
                // Chunk c_s is copied from byte c_s * PartitionDataSize of operandValue, so the
                // chunks cover the array in order without overlap.
                Array.Copy(operandValue, (c_s) * PartitionDataSize, dataToSend, 0, reqLength);

                // The address moves by half the bytes already sent, because two bytes make one
                // word. With a size of 64, the third chunk starts 64 words on, as counted by
                // IncrementWordAddress for this operand type.
                byte[] cmdFrame = WriteNBytesCommand(internalOperandType, GlobalFunctions.IncrementWordAddress(monitorOperand.OperandType, l_iOperandNumber, c_s * PartitionDataSize / 2), dataToSend, monitorOperand, isHexDeviceNumber);

                reply = new byte[80];
                replyLength = SendMaintenanceData(
                        cmdFrame,
                        cmdFrame.Length,
                        ref reply,
                        80,
                        1000,
                        WriteDelayInMilliSeconds,
                        null,
                        null,
                        null);

                // Because && binds tighter than ||, this branch runs for passthrough, or for
                // Ethernet when maintenance goes over Modbus TCP. There a -1 from the send becomes
                // 0, so VerifyReply decides the outcome instead of an early return.
                if (GlobalObjects.CommSettings.IsPassthrough
                    || GlobalObjects.CommSettings.SelectedConnectionType == CommunicationSettings.ConnectionType.Ethernet
                    && GlobalObjects.CommSettings.EthernetComm.MaintenanceCommunicationOverModbusTCP)
                { 
                    if (replyLength == -1)
                    {
                       replyLength = 0;
                    }                    
                }
                else
                { 
                    // On the other connections, an FC5A PLC gets an extra pause of
                    // WriteDelayInMilliSeconds after each chunk.
                    if (GlobalFunctions.PLCType == EnumPLCTypes.FC5A)
                    {                      
                        Thread.Sleep(WriteDelayInMilliSeconds);
                    }
                }

                // A send failure stops the write at once. Chunks sent before it are not undone,
                // and later chunks are not sent.
                if (replyLength == -1)
                {
                    return -1;
                }

                // if EXT+ connection The received data is 0 bytes in the blind zone.
                if (this.VerifyReply(reply, replyLength))
                {
                }
                else
                {
                    // A rejected reply ends the write with 0 before any later chunk goes out.
                    return 0;
                }
            }

            // 1 is returned only after every chunk's reply passed VerifyReply.
            return 1;
        }

        /// <summary>
        /// Maps the operand type to the one-character code used in the write command. Types not
        /// listed keep the first character of OperandString, and isDeviceNumberHex is always false.
        /// </summary>
        public virtual char GetInternalOperandTypeForWriteNBytes(IMonitorOperand monitorOperand, int l_iOperandNumber, out bool isDeviceNumberHex)
        {
            char internalOperandType = monitorOperand.OperandString[0];
            isDeviceNumberHex = false;

            switch (monitorOperand.OperandType)
            {
                case EnumOperandTypes.InputRelay:
                    internalOperandType = 'X';
                    break;

                case EnumOperandTypes.OutputRelay:
                    internalOperandType = 'Y';
                    break;

                case EnumOperandTypes.RelayLink:
                    internalOperandType = 'L';
                    break;

                case EnumOperandTypes.RelayOther:
                    internalOperandType = 'O';
                    break;

                case EnumOperandTypes.InternalRelay:
                    internalOperandType = 'M';
                    break;

                case EnumOperandTypes.SpecialInternalRelay:
                    internalOperandType = 'R';
                    break;

                case EnumOperandTypes.Timer:
                    // For timers and counters, a second character of C selects the lowercase code.
                    // Otherwise the first character of OperandString is kept, so OperandString
                    // needs at least two characters here.
                    if (monitorOperand.OperandString[1] == 'C')
                    {
                        internalOperandType = 't';
                    }
                    else
                    {
                        internalOperandType = monitorOperand.OperandString[0];
                    }

                    break;

                case EnumOperandTypes.Counter:
                    if (monitorOperand.OperandString[1] == 'C')
                    {
                        internalOperandType = 'c';
                    }
                    else
                    {
                        internalOperandType = monitorOperand.OperandString[0];
                    }
                    break;

                case EnumOperandTypes.DataRegister:

                    // Data registers at or above TimeoutMaintenanceLastDataInMilliSecond get code
                    // A, and lower numbers get D.
                    if (TimeoutMaintenanceLastDataInMilliSecond <= l_iOperandNumber)
                    {
                        internalOperandType = 'A';   // "A Register" Writing Demand 210323 Rev
                    }
                    else
                    {
                        internalOperandType = 'D';
                    }

                    break;

                case EnumOperandTypes.IndexRegister:
                    internalOperandType = 'F';
                    break;

                case EnumOperandTypes.FileRegister:
                    internalOperandType = 'G';
                    break;

                case EnumOperandTypes.AnalogInput:
                    internalOperandType = 'H';
                    break;

                case EnumOperandTypes.AnalogOutput:
                    internalOperandType = 'J';
                    break;
            }

            return internalOperandType;
        }

        
        /// <summary>
        /// Thread exclusion control read.
          /// </summary>
        /// <param name="monitorOperand">PLC device information</param>
        /// <param name="noOfBytesToRead">Bit data size to be read</param>
        /// <param name="bytesRead">List that receives read data</param>
        /// <returns>-1:Error 1:NoError</returns>
        public int ReadNBytesWrapper(IMonitorOperand monitorOperand, int noOfBytesToRead, List<Byte> bytesRead)
        {
            // Serializes the read on sync, like the write wrapper, and passes ReadNBytes' result
            // through.
            lock (this.sync)
            {
                return ReadNBytes(monitorOperand, noOfBytesToRead, bytesRead);
            }
        }

        /// <summary>
        /// Read bytes from PLC
        /// </summary>
        /// <param name="monitorOperand">PLC device information</param>
        /// <param name="noOfBytesToRead">Bit data size to be read</param>
        /// <returns>-1:Error 1:No Error</returns>
        protected virtual int ReadNBytes(IMonitorOperand monitorOperand, int noOfBytesToRead, List<Byte> bytesRead)
        {
            if (!m_connection.IsPortOpen)
            {
                // Port is not open, try open the port
                if (!InitializeCommunication(false))
                {
                    m_CommError.IncrementErrorCount(CommErrorType.CommErrorUnableToOpenComPort);
                    return -1;
                }
            }

            // SP registers are read through the 32-bit path and skip the shifting and decoding
            // below.
            if (monitorOperand.OperandType == EnumOperandTypes.SPRegister)
            {
                return ReadNBytesFor32bit(monitorOperand, noOfBytesToRead, bytesRead);
            }

            byte[] reply = null;
            int replyLength = 0;

            int l_iOperandNumber = monitorOperand.AllocationNumber;
            bool isHexDeviceNumber;

            char internalOperandType = GetInternalOperandTypeForReadNBytes(monitorOperand, l_iOperandNumber, out isHexDeviceNumber);

            // CheckDeviceNo may pull the start back so the whole read fits. index is how far the
            // wanted operand lies past the start that is actually read.
            int deviceNumber = CheckDeviceNo(internalOperandType, l_iOperandNumber, noOfBytesToRead);
            int index = l_iOperandNumber - deviceNumber;
            if (internalOperandType != 'R') // Temporary codes for 16Bit CPU
            {
                // For every type except R, the difference is turned from tens-and-units numbering
                // into a bit count with 8 bits per ten. For example, a difference of 12 becomes 1
                // * 8 + 2 = 10. R differences are already bit counts.
                index = index / 10 * 8 + index % 10;
            }

            byte[] cmdFrame = ReadNBytesCommand(internalOperandType, deviceNumber, noOfBytesToRead, monitorOperand, isHexDeviceNumber);

            // Waits the configured gap between messages before sending.
            Thread.Sleep(this.GetDelayBetweenCommunication());

            reply = new byte[512];  // 410 127X20bit (Read 8bit x 512)
            replyLength = SendMaintenanceData(
                    cmdFrame,
                    cmdFrame.Length,
                    ref reply,
                    512, // int replySize,
                    500, // uint timeLimitInMilliSec,
                    1000,  // int noOfRetries,
                    null,
                    null,
                    null
               );

            // As in WriteNBytes, && binds first: on passthrough or Modbus TCP maintenance a -1
            // becomes 0 and VerifyReply decides. On any other connection, -1 returns -1.
            if (GlobalObjects.CommSettings.IsPassthrough
                || GlobalObjects.CommSettings.SelectedConnectionType == CommunicationSettings.ConnectionType.Ethernet
                && GlobalObjects.CommSettings.EthernetComm.MaintenanceCommunicationOverModbusTCP)
            {
                if (replyLength == -1)
                {
                    replyLength = 0;

                }
            }
            else if (replyLength == -1)
            {
                return -1;
            }

            if (this.VerifyReply(reply, replyLength))
            {
                // When the read start was pulled back, the returned bytes are realigned so that
                // the wanted operand's bit becomes bit 0 of the first byte.
                if (index > 0)
                {
                    byte[] buffer = new byte[1000];
                    uint uiTemp = 0;

                    //Reverse Data
                    for (int j = noOfBytesToRead - 1; j >= 0; j--)
                    {
                        // Each byte is two hex characters starting at reply offset 4. They are
                        // copied last byte first, so the text reads as one big-endian number. For
                        // example, two bytes 12 and 34 become 3412, which is 0x3412.
                        Array.Copy(reply, 4 + j * 2, buffer, (noOfBytesToRead - j - 1) * 2, 2);
                    }

                    buffer[2 * noOfBytesToRead] = 0;
                    // If the text does not parse, int.MaxValue is used rather than failing the
                    // read.
                    if (!uint.TryParse((Encoding.ASCII.GetString(buffer)), System.Globalization.NumberStyles.HexNumber, null, out uiTemp))
                    {
                        uiTemp = int.MaxValue; //620 guide : This value is defined by the Guide.
                    }
                    // Shifting by index drops the bits that come before the wanted operand. For
                    // example, 0x3412 shifted by 4 is 0x341.
                    uiTemp = uiTemp >> index;

                    for (int i = 0; i < noOfBytesToRead; i++)
                    {
                        // The shifted value is written back into the reply as hex pairs, lowest
                        // byte first. 0x341 becomes 41 and then 03, and the loop below decodes it
                        // like an unshifted reply.
                        Array.Copy(Encoding.ASCII.GetBytes(string.Format("{0:X2}", (uiTemp & 0xFF))), 0, reply, 4 + i * 2, 2);
                        uiTemp = uiTemp >> 8;
                    }
                }


                byte[] dataBuffer2 = new byte[3];

                for (int i = 0; i < noOfBytesToRead; i++)
                {

                    // Output byte i comes from the two characters at reply offset 4 + 2i.
                    Array.Copy(reply, 4 + i * 2, dataBuffer2, 0, 2);

                    dataBuffer2[2] = 0;
                    // Decimal
                    if (internalOperandType == 'W')
                    {
                        // W values are decimal text. GetInternalOperandTypeForReadNBytes never
                        // assigns W itself; it only passes W through from OperandString. Every
                        // other code is parsed as hex. byte.Parse throws on text it cannot read,
                        // and that exception leaves the method after earlier bytes were already
                        // added.
                        bytesRead.Add(byte.Parse(Encoding.ASCII.GetString(dataBuffer2), System.Globalization.NumberStyles.Integer));
                    }
                    else
                    {
                        bytesRead.Add(byte.Parse(Encoding.ASCII.GetString(dataBuffer2), System.Globalization.NumberStyles.HexNumber)); //620 guide : PLC command
                    }
                }

                return 1;
            }
            else
            {
                // On a rejected reply bytesRead gets no new entries.
                return -1;
            }
        }
                
        /// <summary>
        /// This matches the write mapping except that timers and counters fall back to fixed T and
        /// C, and elapsed timers and elapsed counters get codes U and I. isDeviceNumberHex is
        /// always false.
        /// </summary>
        public virtual char GetInternalOperandTypeForReadNBytes(IMonitorOperand monitorOperand, int allocationNumber, out bool isDeviceNumberHex)
        {
            char internalOperandType = monitorOperand.OperandString[0];
            isDeviceNumberHex = false;

            switch (monitorOperand.OperandType)
            {
                case EnumOperandTypes.InputRelay:
                    internalOperandType = 'X';
                    break;

                case EnumOperandTypes.OutputRelay:
                    internalOperandType = 'Y';
                    break;

                case EnumOperandTypes.RelayLink:
                    internalOperandType = 'L';
                    break;

                case EnumOperandTypes.RelayOther:
                    internalOperandType = 'O';
                    break;

                case EnumOperandTypes.InternalRelay:
                    internalOperandType = 'M';
                    break;

                case EnumOperandTypes.SpecialInternalRelay:
                    internalOperandType = 'R';
                    break;

                case EnumOperandTypes.Timer:
                    if (monitorOperand.OperandString[1] == 'C')
                    {
                        internalOperandType = 't';
                    }
                    else
                    {
                        internalOperandType = 'T';
                    }
                    break;

                case EnumOperandTypes.Counter:
                    if (monitorOperand.OperandString[1] == 'C')
                    {
                        internalOperandType = 'c';
                    }
                    else
                    {
                        internalOperandType = 'C';
                    }
                    break;

                case EnumOperandTypes.DataRegister:

                    // Uses the same A or D split on TimeoutMaintenanceLastDataInMilliSecond as the
                    // write mapping.
                    if (TimeoutMaintenanceLastDataInMilliSecond <= allocationNumber)
                    {
                        internalOperandType = 'A'; 
                    }
                    else
                    {
                        internalOperandType = 'D';
                    }
                    break;

                case EnumOperandTypes.IndexRegister:
                    internalOperandType = 'F';
                    break;

                case EnumOperandTypes.FileRegister:
                    internalOperandType = 'G';
                    break;

                case EnumOperandTypes.AnalogInput:
                    internalOperandType = 'H';
                    break;

                case EnumOperandTypes.AnalogOutput:
                    internalOperandType = 'J';
                    break;

                case EnumOperandTypes.ElapsedTimer:
                    internalOperandType = 'U';
                    break;

                case EnumOperandTypes.ElapsedCounter:
                    internalOperandType = 'I';
                    break;
            }

            return internalOperandType;
        }

        public virtual int ReadOneBitOperandWrapper(IMonitorOperand a_monitorOperand, ref bool monitorValue)
        {
            // Serializes the single-bit read on sync and passes its result through.
            lock (this.sync)
            {
                return ReadOneBitOperand(a_monitorOperand, ref monitorValue);
            }
        }

        /// <summary>
        /// Get one bit data
        /// </summary>
        /// <param name="a_monitorOperand">PLC device information</param>
        /// <param name="monitorValue">True:ON False:OFF</param>
        /// <returns>-1:Error 1:NoError</returns>
        protected virtual int ReadOneBitOperand(IMonitorOperand a_monitorOperand, ref bool monitorValue)
        {
            if (!m_connection.IsPortOpen)
            {
                // Port is not open, try open the port 
                if (!InitializeCommunication(false))
                {
                    m_CommError.IncrementErrorCount(CommErrorType.CommErrorUnableToOpenComPort);
                    return -1;
                }
            }

            try
            {
                bool longDeviceNumber = false;

                int replyLength = 0;

                byte[] reply = null;

                byte[] packetLength = new byte[4];

                longDeviceNumber = false;

                // in case = short device number (4 byte)
                // special case in R = long device number
                // special case in I , U = long device number
                if (a_monitorOperand.AllocationNumber >= TimeoutMaintenanceLastDataInMilliSecond)
                {
                    longDeviceNumber = true;
                }
                else if (IsFC6ABookInputOutputType(a_monitorOperand.OperandType))
                {
                    longDeviceNumber = true;
                }

                // The long form sends the number as four hex digits and the short form as four
                // zero-padded decimal digits. For example, 100 becomes 0064 in the long form and
                // 0100 in the short form.
                if (longDeviceNumber)
                {
                    packetLength = Encoding.ASCII.GetBytes(string.Format("{0:X4}", a_monitorOperand.AllocationNumber));
                }
                else
                {
                    packetLength = Encoding.ASCII.GetBytes(string.Format("{0:d4}", a_monitorOperand.AllocationNumber)); //620 guide : PLC command
                }

                List<byte> cmdFrame = new List<byte>();
                byte[] deviceNo = new byte[3];

                char internalOperandType;

                // The command code depends on the type and, for most types, on the long form. SP
                // registers and types not listed return -1 before anything is sent. R, O and
                // indirection devices always use one fixed code.
                switch (a_monitorOperand.OperandType)
                {
                    case EnumOperandTypes.InputRelay:
                        internalOperandType = longDeviceNumber ? '<' : 'x';
                        break;
                    case EnumOperandTypes.OutputRelay:
                        internalOperandType = longDeviceNumber ? '=' : 'y';
                        break;

                    case EnumOperandTypes.InternalRelay:
                        internalOperandType = longDeviceNumber ? 'a' : 'm';
                        break;
                    case EnumOperandTypes.SpecialInternalRelay:
                        internalOperandType = 'r';
                        break;
                    case EnumOperandTypes.RelayOther:
                        internalOperandType = 'o';
                        break;

                    case EnumOperandTypes.IndexRegister:
                        internalOperandType = longDeviceNumber ? '?' : 'f';
                        break;
                    case EnumOperandTypes.FileRegister:
                        internalOperandType = longDeviceNumber ? '[' : 'g';
                        break;
                    case EnumOperandTypes.AnalogInput:
                        internalOperandType = longDeviceNumber ? ']' : 'h';
                        break;
                    case EnumOperandTypes.AnalogOutput:
                        internalOperandType = longDeviceNumber ? '^' : 'j';
                        break;

                    case EnumOperandTypes.SPRegister:
                        return -1;

                    case EnumOperandTypes.IndirectionDevice:
                        internalOperandType = 'o';
                        break;

                    default:
                        return -1;
                }

                deviceNo = Encoding.ASCII.GetBytes(string.Format("{0:X2}", GetDeviceNumber()));

                cmdFrame.Add(0x05);
                cmdFrame.Add(deviceNo[0]);
                cmdFrame.Add(deviceNo[1]);
                cmdFrame.Add(0x30);
                cmdFrame.Add(0x52);
                cmdFrame.Add((byte)internalOperandType);

                // Indirection devices replace the four number characters with the fields from
                // ReadOneBitOperandForMakeIndirectionDevice. If that returns null, -1 is returned
                // and nothing is sent.
                if (a_monitorOperand.OperandType == EnumOperandTypes.IndirectionDevice)
                {
                    byte[] packetAdditonalData = ReadOneBitOperandForMakeIndirectionDevice(a_monitorOperand, true);
                    if (packetAdditonalData == null)
                    {
                        return -1;
                    }

                    cmdFrame.AddRange(packetAdditonalData);
                }
                else
                {
                    cmdFrame.Add(packetLength[0]);
                    cmdFrame.Add(packetLength[1]);
                    cmdFrame.Add(packetLength[2]);
                    cmdFrame.Add(packetLength[3]);
                }

                // The BCC covers every byte added so far. The carriage return added after it ends
                // the frame.
                char[] BCC = string.Format("{0:X2}", CalculateBCC(cmdFrame.ToArray())).ToCharArray();
                cmdFrame.Add((byte)BCC[0]);
                cmdFrame.Add((byte)BCC[1]);
                cmdFrame.Add((byte)'\r');

                Thread.Sleep(GetDelayBetweenCommunication());

                reply = new byte[80];
                replyLength = SendMaintenanceData(
                        cmdFrame.ToArray(),
                        cmdFrame.Count,
                        ref reply,
                        80, //int replySize,
                        1000, // uint timeLimitInMilliSec,
                        200, // int noOfRetries,
                        null,
                        null,
                        null
                      );
                // Same rule as the other reads: on passthrough or Modbus TCP maintenance a -1
                // becomes 0, and VerifyReply then judges the empty reply.
                if (GlobalObjects.CommSettings.IsPassthrough
                    || GlobalObjects.CommSettings.SelectedConnectionType == CommunicationSettings.ConnectionType.Ethernet
                    && GlobalObjects.CommSettings.EthernetComm.MaintenanceCommunicationOverModbusTCP)
                {
                    if (replyLength == -1)
                    {
                        replyLength = 0;

                    }
                }

                if (replyLength == -1)
                {
                    return -1;
                }

                if (this.VerifyReply(reply, replyLength))
                {
                    // The bit state is the character at reply offset 4. '0' gives false, and any
                    // other character gives true.
                    monitorValue = System.Convert.ToBoolean(reply[4] - (byte)'0');
                    return 1;
                }
                else
                {
                    return -1;
                }
            }
            catch (Exception ex)
            {
                throw ex ;
            }
        }

        /// <summary>
        /// Builds the extra fields for an indirection read: the allocation value split out of
        /// OperandString as two hex digits, a code for the referenced operand's type, and the
        /// referenced number as four hex digits. Returns null when the split fails or the
        /// referenced type is not an input, output, internal or special internal relay.
        /// </summary>
        private byte[] ReadOneBitOperandForMakeIndirectionDevice(IMonitorOperand monitorOperand, bool isHexadecimal)
        {
            List<byte> packetData = new List<byte>();

            string operandString;
            string stringInt, stringAllocationNumber;

            if (!GlobalFunctions.GetAllocationNumberSplitIndirectionDevice(monitorOperand.OperandString, out operandString, out stringAllocationNumber))
            {
                return null;
            }

            stringInt = operandString;

            // A MonitorOperand parsed from the referenced operand string supplies the type and
            // AllocationNumber used below.
            IMonitorOperand monitorOperandExternal = new DataClasses.Online.MonitorOperand(stringInt);            

            // additional data 1
            byte[] packetBuffer = Encoding.ASCII.GetBytes(string.Format("{0:X2}", GlobalFunctions.GetAllocationNumberValue(stringAllocationNumber)));
            packetData.Add(packetBuffer[0]);
            packetData.Add(packetBuffer[1]);

            // additional data 2
            switch (monitorOperandExternal.OperandType)
            {
                case EnumOperandTypes.InputRelay:
                    // isHexadecimal picks the long-form code for input and output relays.
                    // ReadOneBitOperand passes true, so those relays get the long-form codes.
                    packetData.Add((byte)(isHexadecimal ? '<' : 'x'));
                    break;

                case EnumOperandTypes.OutputRelay:
                    packetData.Add((byte)(isHexadecimal ? '=' : 'y'));
                    break;

                case EnumOperandTypes.InternalRelay:
                    // Internal relays choose their code by comparing the referenced number with
                    // TimeoutMaintenanceLastDataInMilliSecond, not from isHexadecimal.
                    packetData.Add((byte)(monitorOperandExternal.AllocationNumber >= TimeoutMaintenanceLastDataInMilliSecond ? 'a' : 'm'));
                    break;

                case EnumOperandTypes.SpecialInternalRelay:
                    packetData.Add((byte)'r');
                    break;

                default: 
                    return null;
            }

            // additional data 3
            byte[] packetLength = new byte[9];
            // The referenced number always goes as four hex digits, whichever code was chosen
            // above.
            packetLength = Encoding.ASCII.GetBytes(string.Format("{0:X4}", monitorOperandExternal.AllocationNumber));
            packetData.Add(packetLength[0]);
            packetData.Add(packetLength[1]);
            packetData.Add(packetLength[2]);
            packetData.Add(packetLength[3]);

            return packetData.ToArray();
            
        }
        /// <summary>
        /// Serializes WriteOneBitOperand on sync, like the other wrappers, and passes its result
        /// through.
        /// </summary>
        public virtual int WriteOneBitOperandWrapper(IMonitorOperand a_monitorOperand, bool operandValue)
        {
            lock (this.sync)
            {
                return WriteOneBitOperand(a_monitorOperand, operandValue);
            }
        }
    }
}
