#region Using directives
using System;
using System.Collections.Generic;
using System.Management;
using System.Text;
using System.Threading;
using WindLDR.CommonInterfaces;
using WindLDR.DataClasses.Online;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Objects;
using WindLDR.Globals.PLCCommunication;
using CommonInterfaces;
#endregion // Using directives

namespace WindLDR.PLCCommunication
{
    /// <summary>
    /// Class to encapsulate all protocol related functions
    /// </summary>
    public partial class Protocol : IProtocol
    {
        #region > Class Overrides

        /// <summary>
        /// This function is introduced for forceset and reset which handles one bit forceset/reset
        /// at a time
        /// </summary>
        /// <returns>-1 in case of error.</returns>
        protected virtual Int32 WriteOneBitOperand(IMonitorOperand a_monitorOperand, bool operandValue)
        {
            // The port is opened lazily, and only when it is not already open. If it cannot be
            // opened, the failure is counted in the error statistics and the caller gets -1 before
            // any frame is built.
            if (!m_connection.IsPortOpen && !InitializeCommunication(true))
            {
                m_CommError.IncrementErrorCount(CommErrorType.CommErrorUnableToOpenComPort);
                return -1;
            }

            /// Takes following things into account
            /// 1. Allocation number is 4 bytes long for all operands except Index register(E)
            /// 2. Index register allocation number is 8 bytes long except on FC5A, FT1A and FC6A brick/book cut down
            try
            {
                Boolean bLongExtMaintenanceLastDataWrite = false;
                Byte[] bytesAllocationNumber = new Byte[9];
                byte bit = 0x00;

                ///If operand type is index register
                //FC6A: Index cannot forcing. 
                if (a_monitorOperand.OperandType == EnumOperandTypes.Index)
                {
					 if (GlobalFunctions.IsFC5A(GlobalFunctions.PLCType) || GlobalFunctions.IsFT1A(GlobalFunctions.PLCType) || GlobalFunctions.IsFC6ABrick(GlobalFunctions.PLCType) || GlobalFunctions.IsFC6ABookCutDown(GlobalFunctions.PLCType))
                    {
                        // Short index form takes 4 hex digits on these PLC families, so allocation
                        // 26 is sent as "001A".
                        bytesAllocationNumber = Encoding.ASCII.GetBytes(a_monitorOperand.AllocationNumber.ToString("X").PadLeft(4, '0'));
                    }
                    else
                    {
                        // Every other PLC takes 8 hex digits for the index allocation, so 26 is
                        // sent as "0000001A". Only the '/' branch below copies all 8 bytes.
                        bytesAllocationNumber = Encoding.ASCII.GetBytes(a_monitorOperand.AllocationNumber.ToString("X").PadLeft(8, '0'));
                    }

                    // The bit number is rendered as two hex digits, but only the low digit is
                    // kept. Bit 11 becomes "0B" and 'B' is sent, so bit numbers above 15 lose
                    // their high digit.
                    byte[] bitNumber = Encoding.ASCII.GetBytes(a_monitorOperand.BitNumber.ToString("X").PadLeft(2, '0'));

                    // This single ASCII digit is appended after the allocation number, and only
                    // for index operands.
                    bit = bitNumber[1];
                }
                else if (a_monitorOperand.AllocationNumber >= TimeoutMaintenanceLastDataInMilliSecond || IsFC6ABookInputOutputType(a_monitorOperand.OperandType))
                {
                    /// Maintenance long data is used where the allocation is 10000 or greater
                    /// or for FC6A book input/output types
                    bytesAllocationNumber = Encoding.ASCII.GetBytes(string.Format("{0:X4}", a_monitorOperand.AllocationNumber));
                    // The long form changes two things: the allocation is rendered in hex instead
                    // of decimal, and the command letter switches to its alternate. Allocation
                    // 10000 is sent as "2710" in this form; 123 in the normal form is "0123".
                    bLongExtMaintenanceLastDataWrite = true;
                }
                else
                {
                    /// Normal maintenance data is used
                    bytesAllocationNumber = Encoding.ASCII.GetBytes(string.Format("{0:d4}", a_monitorOperand.AllocationNumber));
                }

                /// Framing command
                /// 05 Header
                /// Device number 2 bytes
                /// 30 Separator
                /// 57 Write command
                /// Operand code
                /// Operand number
                /// 31/30 On/off
                /// Check sum 2 bytes
                /// 0x0D Termination code 

                List<byte> bytesMaintenanceCommand = new List<byte>(20);          
                byte[] bytesDeviceNumber = new byte[3];

                byte[] bytesResult = null;
                Int32 iBytesToRead = 0;

                char maintenanceCommand;

                /// Handle operand code conversion.
                switch (a_monitorOperand.OperandType)
                {
                    case EnumOperandTypes.InputRelay:
                        // The letter pairs below must stay in step with the long/short choice
                        // above. A hex allocation sent with a short-form letter would address a
                        // different operand.
                        maintenanceCommand = bLongExtMaintenanceLastDataWrite ? '<' : 'x';
                        break;
                    case EnumOperandTypes.OutputRelay:
                        maintenanceCommand = bLongExtMaintenanceLastDataWrite ? '=' : 'y';
                        break;
                    case EnumOperandTypes.InternalRelay:
                        maintenanceCommand = bLongExtMaintenanceLastDataWrite ? 'a' : 'm';
                        break;
                    case EnumOperandTypes.SpecialInternalRelay:
                        // Special relays, data registers and index-for-address have one letter
                        // only and ignore the long form.
                        maintenanceCommand = 'r';
                        break;
                    case EnumOperandTypes.DataRegister:
                        maintenanceCommand = 'o';
                        break;
                    case EnumOperandTypes.Index:
                        if (GlobalFunctions.IsFC5A(GlobalFunctions.PLCType) || GlobalFunctions.IsFT1A(GlobalFunctions.PLCType) || GlobalFunctions.IsFC6ABrick(GlobalFunctions.PLCType) || GlobalFunctions.IsFC6ABookCutDown(GlobalFunctions.PLCType))
                        {
                            // This matches the 4-digit allocation chosen earlier for the same PLC
                            // families. The frame then takes the 4-byte else branch further down.
                            maintenanceCommand = '.';
                        }
                        else
                        {
                            // '/' is the only letter that makes the frame carry all 8 allocation
                            // digits.
                            maintenanceCommand = '/';
                        }
                        break;
                    case EnumOperandTypes.SoftLocation:
                        maintenanceCommand = bLongExtMaintenanceLastDataWrite ? '?' : 'f';
                        break;
                    case EnumOperandTypes.UniversalInput:
                        maintenanceCommand = bLongExtMaintenanceLastDataWrite ? '[' : 'g';
                        break;
                    case EnumOperandTypes.UniversalOutput:
                        maintenanceCommand = bLongExtMaintenanceLastDataWrite ? ']' : 'h';
                        break;
                    case EnumOperandTypes.UniversalInternalRelay:
                        maintenanceCommand = bLongExtMaintenanceLastDataWrite ? '^' : 'j';
                        break;
                    case EnumOperandTypes.IndexForAddress:
                        maintenanceCommand = 'o';
                        break;

                    // An operand type not listed here cannot be forced and fails before anything
                    // is sent.
                    default:
                        return -1;
                }
                // Get device number
                bytesDeviceNumber = Encoding.ASCII.GetBytes(string.Format("{0:X2}", GetDeviceNumber()));
                // Start frame
                bytesMaintenanceCommand.Add(0x05);
                // The device number is always two hex characters, so device 5 is sent as "05".
                bytesMaintenanceCommand.Add(bytesDeviceNumber[0]);
                bytesMaintenanceCommand.Add(bytesDeviceNumber[1]);
                bytesMaintenanceCommand.Add(0x30);
                bytesMaintenanceCommand.Add(0x57);
                bytesMaintenanceCommand.Add((byte)maintenanceCommand);
                //If device type index
                if (maintenanceCommand == '/')
                {
                    // These 8 bytes exist only when the allocation was formatted with 8 digits,
                    // which is exactly the '/' case.
                    bytesMaintenanceCommand.Add(bytesAllocationNumber[0]);
                    bytesMaintenanceCommand.Add(bytesAllocationNumber[1]);
                    bytesMaintenanceCommand.Add(bytesAllocationNumber[2]);
                    bytesMaintenanceCommand.Add(bytesAllocationNumber[3]);
                    bytesMaintenanceCommand.Add(bytesAllocationNumber[4]);
                    bytesMaintenanceCommand.Add(bytesAllocationNumber[5]);
                    bytesMaintenanceCommand.Add(bytesAllocationNumber[6]);
                    bytesMaintenanceCommand.Add(bytesAllocationNumber[7]);
                }
                //If device type O(double agent)
                else if (a_monitorOperand.OperandType == EnumOperandTypes.IndexForAddress)
                {
                    // Passing true selects the alternate letters for Output and Input in the
                    // indirection part. The helper returns null for unsupported device types, and
                    // that aborts the write.
                    byte[] bytesMakeIndirectionDevices = WriteOneBitOperandForMakeIndirectionDevice(a_monitorOperand, true);
                    if (bytesMakeIndirectionDevices == null)
                    {
                        return -1;
                    }
                    bytesMaintenanceCommand.AddRange(bytesMakeIndirectionDevices);
                }
                else
                {
                    // All other operands send exactly 4 allocation characters. A longer hex or
                    // decimal rendering would be truncated here.
                    bytesMaintenanceCommand.Add(bytesAllocationNumber[0]);
                    bytesMaintenanceCommand.Add(bytesAllocationNumber[1]);
                    bytesMaintenanceCommand.Add(bytesAllocationNumber[2]);
                    bytesMaintenanceCommand.Add(bytesAllocationNumber[3]);
                }

                //If make bit device
                if (a_monitorOperand.OperandType == EnumOperandTypes.Index)
                {
                    // The bit digit must come after the allocation and before the on/off byte.
                    bytesMaintenanceCommand.Add(bit);
                }
                
                //Add onOff value
                bytesMaintenanceCommand.Add((byte)(operandValue ? 0x31 : 0x30));
                // Convert check sum
                char[] bytesCheckSum = string.Format("{0:X2}", CalculateBCC(bytesMaintenanceCommand.ToArray())).ToCharArray();

                // Add check sum to the frame
                bytesMaintenanceCommand.Add((byte)bytesCheckSum[0]);
                // The checksum covers every byte from the 0x05 header up to the on/off byte.
                // Anything appended before this point must also be appended before the checksum is
                // computed.
                bytesMaintenanceCommand.Add((byte)bytesCheckSum[1]);

                // Add terminator code.
                bytesMaintenanceCommand.Add(0x0D);

                // A 20-byte buffer is enough for the short acknowledgement a force write returns.
                bytesResult = new Byte[20];

                // Send the force ON command.
                iBytesToRead = SendMaintenanceData(bytesMaintenanceCommand.ToArray(), bytesMaintenanceCommand.Count,
                    ref bytesResult, 20, 1000, 200);
                
                //Pass through for modbus
                if (GlobalObjects.CommSettings.IsPassthrough ||
                    ((GlobalObjects.CommSettings.SelectedConnectionType == CommunicationSettings.ConnectionType.Ethernet) && (GlobalObjects.CommSettings.EthernetComm.MaintenanceCommunicationOverModbusTCP)))

                {
                    // In passthrough and Modbus TCP maintenance, a failed read is turned into zero
                    // bytes. VerifyReply then decides the result instead of returning -1
                    // immediately.
                    if (iBytesToRead == -1)
                        iBytesToRead = 0;
                }

                if (iBytesToRead == -1)
                {
                    return -1;
                }
                // Verify the reply.
                if (VerifyReply(bytesResult, iBytesToRead))
                {
                    // 1 means the PLC acknowledged the force. Every other outcome, including
                    // exceptions, returns -1.
                    return 1;
                }
                return -1;

            }
            catch (System.Exception)
            {
                return -1;
            }
        }

        /// <summary>
        /// Method to frame the indirection device part of the command.
        /// </summary>
        /// <returns>returns null on Error and returns the framed bytes on success</returns>
        private byte[] WriteOneBitOperandForMakeIndirectionDevice(IMonitorOperand monitorOperand, bool isHexadecimal)
        {
            // This builds the indirection part in order: two hex digits of the indirect number,
            // then the device letter, then four hex digits of the device allocation.
            List<byte> makeIndirectionDevice = new List<byte>();

            string devideType;
            string indirectDeviceNumber;
            if (!GlobalFunctions.GetAllocationNumberSplitIndirectionDevice(monitorOperand.OperandString, out devideType, out indirectDeviceNumber))
            {
                // An operand string that cannot be split into device type and indirect number
                // yields null, so the caller sends nothing.
                return null;
            }

            MonitorOperand makeDeviceType = new MonitorOperand(devideType);

            // The indirect number is sent as 2 hex digits, so 5 becomes "05". Values above 255
            // would produce more digits than the two that are copied.
            byte[] bytesModelType = Encoding.ASCII.GetBytes(string.Format("{0:X2}", GlobalFunctions.GetAllocationNumberValue(indirectDeviceNumber)));
            makeIndirectionDevice.Add(bytesModelType[0]);
            makeIndirectionDevice.Add(bytesModelType[1]);

            char command;
            switch (makeDeviceType.OperandType)
            {
                case EnumOperandTypes.OutputRelay:
                    command = isHexadecimal ? '<' : 'x';
                    break;
                case EnumOperandTypes.InputRelay:
                    command = isHexadecimal ? '=' : 'y';
                    break;

                case EnumOperandTypes.InternalRelay:
                    // Internal coils pick their letter from the allocation threshold, not from the
                    // isHexadecimal flag.
                    command = (makeDeviceType.AllocationNumber >= TimeoutMaintenanceLastDataInMilliSecond) ? 'a' : 'm';
                    break;

                case EnumOperandTypes.SpecialInternalRelay:
                    command = 'r';
                    break;

                default:
                    return null;
            }
            makeIndirectionDevice.Add((byte)command);

            byte[] bytesMakeDeviceAllocationNumber = new Byte[9];
            // The allocation here is always hex regardless of the letter chosen. For example, 100
            // is sent as "0064".
            bytesMakeDeviceAllocationNumber = Encoding.ASCII.GetBytes(string.Format("{0:X4}", makeDeviceType.AllocationNumber));
            makeIndirectionDevice.Add(bytesMakeDeviceAllocationNumber[0]);
            makeIndirectionDevice.Add(bytesMakeDeviceAllocationNumber[1]);
            makeIndirectionDevice.Add(bytesMakeDeviceAllocationNumber[2]);
            makeIndirectionDevice.Add(bytesMakeDeviceAllocationNumber[3]);

            return makeIndirectionDevice.ToArray();
        }

        /// <summary>
        /// Method to frame ReadPLCOperatingStatus command.
        /// </summary>
        /// <returns>returns -1 on Error and returns no of bytes received on success</returns>
        public int ReadPLCOperatingStatusWrapper(ref byte[] a_byteStatus)
        {
            // The lock serialises this read against every other exchange that uses the same sync
            // object.
            lock (sync)
            {
                return ReadPLCOperatingStatus(ref a_byteStatus);
            }
        }

        /// <summary>
        /// Method to read network connection setting.
        /// </summary>
        /// <returns>returns -1 on Error and returns 0 on success</returns>
        public int ReadNetworkConnectionSettingDataWrapper(INetworkConnectionSettingData networkConnectionSettingData)
        {
            lock (sync)
            {
                return ReadNetworkConnectionSettingData(networkConnectionSettingData);
            }
        }

        /// <summary>
		/// Method to read network connection setting.
		/// </summary>
		/// <param name="networkConnectionSettingData"></param>
		/// <returns>returns -1 on Error and returns 0 on success</returns>
        protected virtual int ReadNetworkConnectionSettingData(INetworkConnectionSettingData networkConnectionSettingData)
        {
            // Each setting is read with a separate request, and all the requests run inside the
            // caller's lock.
            string allocationNumber =string.Empty;
            Boolean bitValue = false;

            // The first read that fails ends the sequence with -1, and the settings after it are
            // not read.
            if (!TryReadWordOperand(new MonitorOperand("D8303"), out ushort networkSettingType))
                return -1;
            networkConnectionSettingData.NetworkSettingType = networkSettingType;

            //Configured IP Address (My Address)
            networkConnectionSettingData.NetIPAddressSettings.Clear();
            // 26 consecutive words starting at D8324 hold the configured address settings. The
            // list is cleared first because the read appends to it.
            if (!ReadNWordOperandWrapper(new MonitorOperand("D8324"), 26, networkConnectionSettingData.NetIPAddressSettings))
                return -1;

            //IP Address setting(My Address) Usage setting to Maintenance Server Connection
            networkConnectionSettingData.IsIPAddressUsedForMaintenanceServerConnection.Clear();
            // This loop yields exactly 3 flags, from M8212 to M8214, in address order.
            for (int setting = 8212;
                setting <= 8214; setting++)
            {
                allocationNumber = "M" + setting;
                if (this.ReadOneBitOperand(new MonitorOperand(allocationNumber), ref bitValue) == -1)
                    return -1;
                networkConnectionSettingData.IsIPAddressUsedForMaintenanceServerConnection.Add(bitValue);
            }

            //Maintenance Server (Target Address Setting)
            networkConnectionSettingData.MaintenanceServerIPAddressSettigns.Clear();
            // 12 words from D8350 hold the maintenance server target settings.
            if (!ReadNWordOperandWrapper(new MonitorOperand("D8350"), 12, networkConnectionSettingData.MaintenanceServerIPAddressSettigns))
                return -1;


            //Server Mode
            if (!TryReadWordOperand(new MonitorOperand("D8279"), out ushort serverCommunicationMode))
                return -1;
            networkConnectionSettingData.ServerCommunicationMode = serverCommunicationMode;

            //IP Address setting(My Address) Usage setting to Server Connection
            networkConnectionSettingData.IsIPAddressUsedForServerConnection.Clear();
            // This loop yields 8 flags, from M8220 to M8227.
            for (int setting = 8220;
                setting <= 8227; setting++)
            {
                allocationNumber = "M" + setting;
                if (this.ReadOneBitOperand(new MonitorOperand(allocationNumber), ref bitValue) == -1)
                    return -1;
                networkConnectionSettingData.IsIPAddressUsedForServerConnection.Add(bitValue);
            }

            //Server Connection (Target Address Setting)
            networkConnectionSettingData.ServerConnectionIPAddressSettigns.Clear();
            // 32 words from D8362 hold the server connection target settings.
            if (!ReadNWordOperandWrapper(new MonitorOperand("D8362"), 32, networkConnectionSettingData.ServerConnectionIPAddressSettigns))
                return -1;


            //Client Mode
            if (!TryReadWordOperand(new MonitorOperand("D8278"), out ushort clientCommunicationMode))
                return -1;
            networkConnectionSettingData.ClientCommunicationMode = clientCommunicationMode;

            //IP Address setting(My Address) Usage setting to Client Connection
            networkConnectionSettingData.IsIPAddressUsedForClientConnection.Clear();
            // This loop yields 3 flags, from M8215 to M8217.
            for (int setting = 8215;
                setting <= 8217; setting++)
            {
                allocationNumber = "M" + setting;
                if (this.ReadOneBitOperand(new MonitorOperand(allocationNumber), ref bitValue) == -1)
                    return -1;
                networkConnectionSettingData.IsIPAddressUsedForClientConnection.Add(bitValue);
            }

            //Client Connection (Target Address Setting)
            networkConnectionSettingData.ClientConnectionIPAddressSettigns.Clear();
            // 12 words from D8394 hold the client connection target settings.
            if (!ReadNWordOperandWrapper(new MonitorOperand("D8394"), 12, networkConnectionSettingData.ClientConnectionIPAddressSettigns))
                return -1;

            return 0;
        }

		/// <summary>
		/// Method to frame ReadPLCStatus command.
		/// </summary>
		/// <param name="a_byteStatus"></param>
		/// <returns>returns -1 on Error and returns no of bytes received on success</returns>
        protected virtual int ReadPLCOperatingStatus(ref Byte[] a_byteStatus)
        {
            // This check does not take the lock. The public wrapper takes it;
            // WriteUserProgramProtectCode goes through the wrapper.
            if (!m_connection.IsPortOpen && !InitializeCommunication(false))
            {
                m_CommError.IncrementErrorCount(CommErrorType.CommErrorUnableToOpenComPort);
                return -1;
            }

            try
            {
                Int32 iBytesToRead = 0;
                Byte[] bytesMaintenanceCommand = new byte[15];
                Byte[] bytesResult = null;
                bytesMaintenanceCommand = ReadPLCOperatingStatusCommand();

                // The configured delay separates this request from the previous exchange.
                System.Threading.Thread.Sleep(GetDelayBetweenCommunication());
                bytesResult = new Byte[80];

                // Send the read command.
                iBytesToRead = SendMaintenanceData(bytesMaintenanceCommand, bytesMaintenanceCommand.Length, ref bytesResult, 80, 1000, 200);

                //Pass through for modbus
                if (GlobalObjects.CommSettings.IsPassthrough ||
                    ((GlobalObjects.CommSettings.SelectedConnectionType == CommunicationSettings.ConnectionType.Ethernet) && (GlobalObjects.CommSettings.EthernetComm.MaintenanceCommunicationOverModbusTCP)))
                {
                    // In passthrough and Modbus TCP modes a failed read is treated as an empty
                    // reply, as in the force write.
                    if (iBytesToRead == -1)
                        iBytesToRead = 0;
                }

                if (iBytesToRead == -1)
                {
                    return -1;
                }
                // Verify the reply.
                if (VerifyReply(bytesResult, iBytesToRead))
                {
                    int index = 0;
                    // The first 4 reply bytes are framing and are skipped. a_byteStatus must hold
                    // at least iBytesToRead minus 4 bytes.
                    for (int iEquate = 4; iEquate < iBytesToRead; iEquate++)
                    {
                        a_byteStatus[index] = bytesResult[iEquate];
                        index++;
                    }
                }
                // The returned count still includes the 4 skipped bytes, and it is returned even
                // when the reply fails verification.
                return iBytesToRead;
            }
            catch (System.Exception)
            {
                return -1;
            }
        }

        /// <summary>
        /// Method to frame Mixed Read Timing command.
        /// </summary>
        /// <returns>returns null on Error and returns Valid values on success</returns>
        public virtual List<uint> ReadNTimerCounterValues(IMonitorOperand a_monitorOperand, Int32 a_iNoOfOperands)
        {
            // The whole exchange, including opening the port, runs under the shared lock.
            lock (sync)
            {
                if (!m_connection.IsPortOpen && !InitializeCommunication(false))
                {
                    m_CommError.IncrementErrorCount(CommErrorType.CommErrorUnableToOpenComPort);
                    return null;
                }

                List<Byte> bytesMaintenanceCommand = new List<Byte>();
                List<uint> ilistReply = null;
                // Format of maintenance command.
                // 0x05 as a first byte.
                // Device number. 2 BYTES.
                // 0x30 as a separator.
                // 0x52 read command.
                // 0x5F timer or 0x60 counter.
                // Allocation number - 4 bytes.
                // Number of timers/Counters to read - 2 bytes.
                // Checksum - 2 bytes.
                // 0x0D as terminator.
                bytesMaintenanceCommand.Add(0x05);
                Byte[] bytesDeviceNumber = new Byte[3];
                bytesDeviceNumber = Encoding.ASCII.GetBytes(string.Format("{0:X2}", GetDeviceNumber()));
                // Timer and counter allocations are decimal with 4 digits, so 25 is sent as
                // "0025".
                Byte[] bytesAllocationNumber = Encoding.ASCII.GetBytes(a_monitorOperand.AllocationNumber.ToString("0000"));
                // The count is two hex digits, so 16 is sent as "10". The count must be within 0
                // to 255 to fit in the two bytes sent.
                Byte[] bytesNoOfOperands = Encoding.ASCII.GetBytes(string.Format("{0:X2}", a_iNoOfOperands));
                Byte[] bytesResult = null;

                // Frame the mixed read timing command.
                bytesMaintenanceCommand.Add(bytesDeviceNumber[0]);
                bytesMaintenanceCommand.Add(bytesDeviceNumber[1]);
                bytesMaintenanceCommand.Add(0x30);
                bytesMaintenanceCommand.Add(0x52);
                if (a_monitorOperand.OperandType == EnumOperandTypes.IndexForAddress)
                {
                    // 0x6F marks an indirect read. Its body is laid out as the indirect number,
                    // then the timer/counter code, then a 4-hex-digit allocation.
                    bytesMaintenanceCommand.Add(0x6F);
                    string devideType;
                    string indirectDeviceNumber;
                    GlobalFunctions.GetAllocationNumberSplitIndirectionDevice(a_monitorOperand.OperandString, out devideType, out indirectDeviceNumber);
                    MonitorOperand makeDeviceNumber = new MonitorOperand(indirectDeviceNumber);
                    MonitorOperand makeDeviceType = new MonitorOperand(devideType);

                    byte[] bytesModelType = Encoding.ASCII.GetBytes(string.Format("{0:X2}", makeDeviceNumber.AllocationNumber));
                    bytesMaintenanceCommand.Add(bytesModelType[0]);
                    bytesMaintenanceCommand.Add(bytesModelType[1]);

                    // Any device type other than a one-word timer is treated as a counter.
                    bytesMaintenanceCommand.Add((byte)((makeDeviceType.OperandType == EnumOperandTypes.Timer) ? 0x5F : 0x60));
                    byte[] bytesMakeDeviceAllocationNumber = Encoding.ASCII.GetBytes(string.Format("{0:X4}", makeDeviceType.AllocationNumber));
                    bytesMaintenanceCommand.Add(bytesMakeDeviceAllocationNumber[0]);
                    bytesMaintenanceCommand.Add(bytesMakeDeviceAllocationNumber[1]);
                    bytesMaintenanceCommand.Add(bytesMakeDeviceAllocationNumber[2]);
                    bytesMaintenanceCommand.Add(bytesMakeDeviceAllocationNumber[3]);
                }
                else
                {
                    bytesMaintenanceCommand.Add((byte)((a_monitorOperand.OperandType == EnumOperandTypes.Timer) ? 0x5F : 0x60));
                    bytesMaintenanceCommand.Add(bytesAllocationNumber[0]);
                    bytesMaintenanceCommand.Add(bytesAllocationNumber[1]);
                    bytesMaintenanceCommand.Add(bytesAllocationNumber[2]);
                    bytesMaintenanceCommand.Add(bytesAllocationNumber[3]);
                }

                bytesMaintenanceCommand.Add(bytesNoOfOperands[0]);
                bytesMaintenanceCommand.Add(bytesNoOfOperands[1]);

                Byte[] bytesCheckSum = Encoding.ASCII.GetBytes(string.Format("{0:X2}",
                    CalculateBCC(bytesMaintenanceCommand.ToArray())));
                bytesMaintenanceCommand.Add(bytesCheckSum[0]);
                bytesMaintenanceCommand.Add(bytesCheckSum[1]);
                bytesMaintenanceCommand.Add(0x0D);
                System.Threading.Thread.Sleep(GetDelayBetweenCommunication());

                Int32 iBytesRead = 0;

                bytesResult = new Byte[512];

                // Send the maintenance command.
                iBytesRead = SendMaintenanceData(bytesMaintenanceCommand.ToArray(), bytesMaintenanceCommand.Count,
                    ref bytesResult, 512, 100, 1000);

                // Unlike the status read, this method has no passthrough exception, so a failed
                // read returns null.
                if (iBytesRead == -1)
                {
                    return null;
                }

                // Verify the reply.
                if (VerifyReply(bytesResult, iBytesRead))
                {
                    // The list stays null when verification fails, so null means either a failed
                    // send or a rejected reply.
                    ilistReply = new List<uint>();
                    for (int iCounter = 0; iCounter < a_iNoOfOperands; iCounter++)
                    {
                        byte[] byteTemp = new byte[11];
                        // Each operand occupies 10 characters starting after the 4-byte header.
                        // Operand n therefore starts at offset 4 + 10n, so the third operand
                        // starts at offset 24.
                        Array.Copy(bytesResult, (4 + (iCounter * 10)), byteTemp, 0, 10);
                        byteTemp[10] = 0;
                        string strReply = Encoding.ASCII.GetString(byteTemp, 0, 10);
                        // Timer/Counter Response Command "Operating mode when expiry"
                        // Cannot get this value, 
                        // Response Command "Step Ladder"
                        // Cannot get this value,

                        try
                        {
                            // Each operand contributes three values in order: 4 hex digits, 4 hex
                            // digits, then 2 hex digits. A full result has 3 times a_iNoOfOperands
                            // entries.
                            ilistReply.Add(uint.Parse(strReply.Substring(0, 4), System.Globalization.NumberStyles.HexNumber));
                            ilistReply.Add(uint.Parse(strReply.Substring(4, 4), System.Globalization.NumberStyles.HexNumber));
                            // A parse failure skips the rest of that operand's values, which
                            // shortens the list and shifts the positions of later entries.
                            ilistReply.Add(uint.Parse(strReply.Substring(8, 2), System.Globalization.NumberStyles.HexNumber));
                        }
                        catch
                        {
                        }
                    }
                }
                return ilistReply;
            }
        }

        /// <summary>
        /// Method to frame Mixed Read command.
        /// </summary>
        /// <returns>returns false on Error and returns true on success</returns>
        public virtual bool ReadNWordOperandWrapper(IMonitorOperand a_monitorOperand, Int32 a_iReadWords, List<UInt16> a_BytesRead)
        {
            lock (sync)
            {
                // The results are appended to a_BytesRead, and existing entries are kept.
                return ReadNWordOperand(a_monitorOperand, a_iReadWords, a_BytesRead);
            }
        }

        /// <summary>
        /// Method to frame Mixed Read command.
        /// </summary>
        /// <returns>returns false on Error and returns true on success</returns>
        protected virtual bool ReadNWordOperand(IMonitorOperand monitorOperand, Int32 noOfWordsToRead, List<UInt16> bytesRead)
        {
            List<byte> replyCommand = new List<byte>();
            // Two bytes are requested per word, so 6 words means 12 bytes.
            Int32 BytesRead = ReadNBytes(monitorOperand, noOfWordsToRead * 2, replyCommand);

            // Verify and store the result.
            if (BytesRead > 0)
            {
                // For K and H type operands swap bytes
                for (int i = 0; i < (noOfWordsToRead); i++)
                {
                    if (monitorOperand.IsBitTypeOperand())
                    {
                        // Bit-type operands keep the received byte order. Word operands have their
                        // two bytes swapped when building each word.
                        bytesRead.Add(GlobalFunctions.MakeWord(replyCommand[i * 2], replyCommand[i * 2 + 1]));
                    }
                    else
                    {
                        bytesRead.Add(GlobalFunctions.MakeWord(replyCommand[i * 2 + 1], replyCommand[i * 2]));
                    }
                }
            }
            // Success requires at least one byte. Nothing is appended on failure.
            return (BytesRead > 0);
        }


        public virtual bool ClearError()
        {
            // Without a connection object, no data-clear request is attempted.
            if (m_connection == null)
                return false;
            // 'E' selects the error clear. 'Z' below selects clearing all data.
            return DataClear('E');
        }

        public virtual bool ClearAllData()
        {
            if (m_connection == null)
                return false;
            return DataClear('Z');
        }

        /// <summary>
        /// Method to Read error status.
        /// </summary>
        /// <returns>returns false on Error and returns true on success</returns>
        public virtual bool ReadErrorStatusWrapper(List<UInt16> a_ErrorCodes)
        {
            lock (sync)
            {
                return ReadErrorStatus(a_ErrorCodes);
            }
        }

        protected virtual bool ReadErrorStatus(List<UInt16> a_ErrorCodes)
        {
            // Read 6 word operand for E0 to E5.
            MonitorOperand operand = new MonitorOperand("E0");
            // E0 to E5 are read as 6 words, one error code per word, and appended to the list.
            if (ReadNWordOperand(operand, 6, a_ErrorCodes))
                return true;
            return false;
        }

        /// <summary>
        /// Method to get scan time.
        /// </summary>
        /// <returns>returns false on Error and returns true on success</returns>
        public virtual bool ReadScanTime(ref uint currentInt, ref uint currentDec, ref uint maximumInt, ref uint maximumDec)
        {
            lock (sync)
            {
                // As in the other locked reads, opening the port happens inside the lock.
                if (!m_connection.IsPortOpen && !InitializeCommunication(false))
                {
                    m_CommError.IncrementErrorCount(CommErrorType.CommErrorUnableToOpenComPort);
                    return false;
                }

                List<Byte> bytesMaintenanceCommand = new List<Byte>();

                Byte[] bytesDeviceNumber =
                    Encoding.ASCII.GetBytes(string.Format("{0:X2}", GetDeviceNumber()));

                bytesMaintenanceCommand.Add(0x05);
                bytesMaintenanceCommand.Add(bytesDeviceNumber[0]);
                bytesMaintenanceCommand.Add(bytesDeviceNumber[1]);
                bytesMaintenanceCommand.Add(0x30);
                bytesMaintenanceCommand.Add(0x52);
                bytesMaintenanceCommand.Add(0x4B);
                Byte[] bytesCheckSum = Encoding.ASCII.GetBytes(string.Format("{0:X2}",
                    CalculateBCC(bytesMaintenanceCommand.ToArray())));
                bytesMaintenanceCommand.Add(bytesCheckSum[0]);
                bytesMaintenanceCommand.Add(bytesCheckSum[1]);
                bytesMaintenanceCommand.Add(0x0D);

                System.Threading.Thread.Sleep(GetDelayBetweenCommunication());

                // Send the read command.
                Int32 iBytesToRead = 0;
                // The buffer is 512 bytes, but only up to 80 bytes are requested.
                Byte[] bytesResult = new Byte[512];

                iBytesToRead = SendMaintenanceData(bytesMaintenanceCommand.ToArray(), bytesMaintenanceCommand.Count,
                    ref bytesResult, 80, 500,
                    WriteDelayInMilliSeconds);

                if (iBytesToRead == -1)
                {
                    return false;
                }
                // Verify the reply.
                if (VerifyReply(bytesResult, iBytesToRead))
                {
                    char[] bytesDummy = new char[5];

                    // Only whole values are read, so both fractional outputs are always set to 0.
                    currentDec = 0;
                    maximumDec = 0;

                    // The current scan time is 4 hex characters at offsets 4 to 7, so "0012" gives
                    // 18. The maximum follows at offsets 8 to 11.
                    Array.Copy(bytesResult, 4, bytesDummy, 0, 4);
                    bytesDummy[4] = '\0';
                    currentInt = uint.Parse(new string(bytesDummy), System.Globalization.NumberStyles.HexNumber);

                    Array.Copy(bytesResult, 8, bytesDummy, 0, 4);
                    bytesDummy[4] = '\0';
                    maximumInt = uint.Parse(new string(bytesDummy), System.Globalization.NumberStyles.HexNumber);
                }
                else
                {
                    // The outputs are left unchanged when the reply fails verification.
                    return false;
                }

                return true;
            }
        }

        /// <summary>
        /// Method to Read PLC firmware version.
        /// </summary>
        /// <returns>returns -1 on Error and returns version on success</returns>
        public int ReadPlcFirmwareVersionWrapper()
        {
            lock (sync)
            {
                return ReadPlcFirmwareVersion();
            }
        }

        /// <summary>
        /// Method to Read PLC firmware version.
        /// </summary>
        /// <returns>returns -1 on Error and returns version on success</returns>
        protected virtual int ReadPlcFirmwareVersion()
        {
            Int32 version = -1;

            if (!m_connection.IsPortOpen && !InitializeCommunication(false))
            {
                m_CommError.IncrementErrorCount(CommErrorType.CommErrorUnableToOpenComPort);
                return -1;
            }

            List<Byte> bytesMaintenanceCommand = new List<Byte>();

            // Add the device number.
            Byte[] bytesDeviceNumber =
                Encoding.ASCII.GetBytes(string.Format("{0:X2}", GetDeviceNumber()));

            // Format of maintenance command.
            // 0x05 as a first byte.
            // Device number. 2 BYTES.
            // 0x30 as a separator.
            // 0x52 read command.
            // 0x4E "N" Firmware version information confirmation requested
            // Checksum - 2 bytes.
            // 0x0D as terminator.
            bytesMaintenanceCommand.Add(0x05);
            bytesMaintenanceCommand.Add(bytesDeviceNumber[0]);
            bytesMaintenanceCommand.Add(bytesDeviceNumber[1]);
            bytesMaintenanceCommand.Add(0x30);
            bytesMaintenanceCommand.Add(0x52);
            bytesMaintenanceCommand.Add(0x4E);
            Byte[] bytesCheckSum = Encoding.ASCII.GetBytes(string.Format("{0:X2}",
                CalculateBCC(bytesMaintenanceCommand.ToArray())));
            bytesMaintenanceCommand.Add(bytesCheckSum[0]);
            bytesMaintenanceCommand.Add(bytesCheckSum[1]);
            bytesMaintenanceCommand.Add(0x0D);

            Int32 iBytesRead = 0;

            Byte[] bytesResult = new Byte[512];


            System.Threading.Thread.Sleep(GetDelayBetweenCommunication());
            // Send the maintenance command.
            iBytesRead = SendMaintenanceData(bytesMaintenanceCommand.ToArray(), bytesMaintenanceCommand.Count,
                ref bytesResult, 80, 500, WriteDelayInMilliSeconds);

            if (iBytesRead == -1)
            {
                return -1;
            }
            // Verify the reply.
            if (VerifyReply(bytesResult, iBytesRead))
            {
                Char[] bytesDummy = new Char[5];
                Array.Copy(bytesResult, 4, bytesDummy, 0, 4);
                bytesDummy[4] = '\0';
                // The version is 4 hex characters after the header, so "0123" gives 291. -1 is
                // reserved for failure.
                version = Int32.Parse(new string(bytesDummy), System.Globalization.NumberStyles.HexNumber);
            }
            else
            {
                return -1;
            }

            return version;
        }

        /// <summary>
        ///  Clear the timers and counters in the PLC.
        /// </summary>
        public virtual bool ClearTimerCounter()
        {
            //First timers, then counters
            if (!DataClear('T')) return false;

            // Counters are cleared only if the timer clear succeeded.
            return DataClear('C');
        }

        public virtual bool WriteUserProgramProtectCode(byte protectType, List<ushort> protectCode, bool isEnabledObfuscation = false)
        {
            byte[] bytesStatus = new byte[80];
            // The operating status must be read successfully first. Otherwise no protect command
            // is sent.
            if (ReadPLCOperatingStatusWrapper(ref bytesStatus) <= 0)
                return false;

            return WriteUserProgramProtectCodeForBase(protectType, protectCode);
        }

        public bool WriteUserProgramProtectCodeForBase(byte protectType, List<ushort> protectCode, bool isEnabledObfuscation = false)
        {
            // The port is opened under one lock and the frame is sent under a second one, so
            // another exchange can run between the two.
            if (!m_connection.IsPortOpen)
                lock (sync)
                {
                    if (!InitializeCommunication(true))
                    {
                        m_CommError.IncrementErrorCount(CommErrorType.CommErrorUnableToOpenComPort);
                        return false;
                    }
                }
            lock (sync)
            {
                List<byte> bytesMaintenanceCommand = new List<byte>();

                // Add the device number.
                byte[] bytesDeviceNumber = Encoding.ASCII.GetBytes(string.Format("{0:X2}", GetDeviceNumber()));

                // Format of maintenance command.
                // 0x05 as a first byte.
                // Device number. 2 BYTES.
                // 0x30 as a separator (0x32 with obfuscation enabled).
                // 0x57 WRITE command.
                // 0x56 "V" ASCII Character for Setting protection code.
                // Protection code.
                // Protection type Set/Release.
                // Checksum - 2 bytes.
                // 0x0D as terminator.
                bytesMaintenanceCommand.Add(0x05);
                bytesMaintenanceCommand.Add(bytesDeviceNumber[0]);
                bytesMaintenanceCommand.Add(bytesDeviceNumber[1]);
                // The separator byte depends on the flag. The checksum below covers whichever
                // separator was added.
                if (isEnabledObfuscation)
                    bytesMaintenanceCommand.Add(0x32);
                else
                    bytesMaintenanceCommand.Add(0x30);

                bytesMaintenanceCommand.Add(0x57);
                bytesMaintenanceCommand.Add(0x56);

                // The helper appends the protect code bytes directly to the frame. They must
                // precede the protect type byte.
                GetInternalProtectCodeString(isEnabledObfuscation, ref protectCode, ref bytesMaintenanceCommand);

                bytesMaintenanceCommand.Add(protectType);
                uint bcc = 0;
                // This is an XOR over every byte from the 0x05 header through the protect type,
                // rendered as two hex characters.
                for (int i = 0; i < bytesMaintenanceCommand.Count; i++)
                {
                    bcc = bcc ^ bytesMaintenanceCommand[i];
                }
                byte[] bytesCheckSum = Encoding.ASCII.GetBytes(string.Format("{0:X2}",
                    bcc));
                bytesMaintenanceCommand.Add(bytesCheckSum[0]);
                bytesMaintenanceCommand.Add(bytesCheckSum[1]);
                bytesMaintenanceCommand.Add(0x0D);

                // Send the protect code command.
                int usiNoOfBytesRcvd = 0;
                byte[] usResult = new byte[21];

                usiNoOfBytesRcvd = SendMaintenanceData(bytesMaintenanceCommand.ToArray(), bytesMaintenanceCommand.Count, ref usResult, 20, 500, 0);
                if (usiNoOfBytesRcvd == -1)
                {
                    return false;
                }
                // Verify the reply.
                return VerifyReply(usResult, usiNoOfBytesRcvd);
            }
        }

        public virtual bool ReleaseUserProgramProtect(List<ushort> protectCode)
        {
            // 0x30 is the protect type passed for release. The status check in
            // WriteUserProgramProtectCode still runs first.
            return WriteUserProgramProtectCode(0x30, protectCode);
        }

        /// <returns>returns false on Error and returns true on success</returns>
        public virtual bool InitializeDataLinkCommunication()
        {
            /// Data Link Initialization I
            return DataClear('I');
        }


        /// <summary>
        /// Method the confirm the timecounter preset values.
        /// </summary>
        public bool ConfirmTimerCounterPresetValues()
        {
            // This method does not open the port. It relies on a connection that is already open.
            lock (sync)
            {
                List<Byte> bytesMaintenanceCommand = new List<Byte>();

                // Add the device number.
                Byte[] bytesDeviceNumber =
                    Encoding.ASCII.GetBytes(string.Format("{0:X2}", GetDeviceNumber()));

                // Format of maintenance command.
                // 0x05 as a first byte.
                // Device number. 2 BYTES.
                // 0x30 as a separator.
                // 0x57 WRITE command.
                // 0x51 "Q" ASCII Character for Confirmation of Timer/Counter Present Value.
                // “00000200” Simultaneous confirmation of timer/counter present value (“02” specifies all.)
                // Checksum - 2 bytes.
                // 0x0D as terminator.
                bytesMaintenanceCommand.Add(0x05);
                bytesMaintenanceCommand.Add(bytesDeviceNumber[0]);
                bytesMaintenanceCommand.Add(bytesDeviceNumber[1]);
                bytesMaintenanceCommand.Add(0x30);
                bytesMaintenanceCommand.Add(0x57);
                bytesMaintenanceCommand.Add(0x51);
                // These eight characters form the fixed "00000200" payload described above.
                bytesMaintenanceCommand.Add(0x30);
                bytesMaintenanceCommand.Add(0x30);
                bytesMaintenanceCommand.Add(0x30);
                bytesMaintenanceCommand.Add(0x30);
                bytesMaintenanceCommand.Add(0x30);
                bytesMaintenanceCommand.Add(0x32);
                bytesMaintenanceCommand.Add(0x30);
                bytesMaintenanceCommand.Add(0x30);
                Byte[] bytesCheckSum = Encoding.ASCII.GetBytes(string.Format("{0:X2}",
                    CalculateBCC(bytesMaintenanceCommand.ToArray())));
                bytesMaintenanceCommand.Add(bytesCheckSum[0]);
                bytesMaintenanceCommand.Add(bytesCheckSum[1]);
                bytesMaintenanceCommand.Add(0x0D);

                // Send the confirmation command.
                int usiNoOfBytesRcvd = 0;
                byte[] usResult = new byte[512];

                usiNoOfBytesRcvd = SendMaintenanceData(bytesMaintenanceCommand.ToArray(), bytesMaintenanceCommand.Count,
                    ref usResult, 80, 500, 0);
                if (usiNoOfBytesRcvd == -1)
                {
                    return false;
                }
                // Verify the reply.                
                return VerifyReply(usResult, usiNoOfBytesRcvd);
            }
        }

        /// <summary>
        ///  Suspend force
        /// </summary>
        public int SuspendForce(bool suspend)
        {
            /// Open the port if not opened.
            if (!m_connection.IsPortOpen)
                lock (sync)
                {
                    // Opening the port and sending the frame happen under separate locks, as in
                    // the protect code write.
                    if (!InitializeCommunication(true))
                    {
                        m_CommError.IncrementErrorCount(CommErrorType.CommErrorUnableToOpenComPort);
                        return -1;
                    }
                }

            lock (sync)
            {
                List<Byte> bytesMaintenanceCommand = new List<Byte>();

                // Formatmaintenance command.
                // 0x05 as a first byte.
                bytesMaintenanceCommand.Add(0x05);
                // Device number. 2 BYTES.
                Byte[] bytesDeviceNumber =
                    Encoding.ASCII.GetBytes(string.Format("{0:X2}", GetDeviceNumber()));
                bytesMaintenanceCommand.Add(bytesDeviceNumber[0]);
                bytesMaintenanceCommand.Add(bytesDeviceNumber[1]);

                // 0x30 as a separator.
                bytesMaintenanceCommand.Add(0x30);
                // 0x57 write command.
                bytesMaintenanceCommand.Add(0x57);
                // 0x4F "O" Force Suspend Continue
                bytesMaintenanceCommand.Add(0x4F);
                // 0x30 Suspend Request or 0x31 Suspend Release
                if (suspend)
                    bytesMaintenanceCommand.Add(0x30);
                else
                    bytesMaintenanceCommand.Add(0x31);

                // Checksum - 2 bytes.
                UInt32 bcc = 0;
                // The XOR checksum covers everything from the 0x05 header to the request byte.
                for (int i = 0; i < bytesMaintenanceCommand.Count; i++)
                {
                    bcc = bcc ^ bytesMaintenanceCommand[i];
                }
                Byte[] bytesCheckSum =
                    Encoding.ASCII.GetBytes(string.Format("{0:X2}", bcc));
                bytesMaintenanceCommand.Add(bytesCheckSum[0]);
                bytesMaintenanceCommand.Add(bytesCheckSum[1]);
                // 0x0D as terminator.
                bytesMaintenanceCommand.Add(0x0D);

                // Send the suspend force command.
                int usiNoOfBytesRcvd = 0;

                Byte[] usResult = new Byte[81];

                // Only 7 bytes of reply are requested, even though the buffer holds 81.
                usiNoOfBytesRcvd = SendMaintenanceData(bytesMaintenanceCommand.ToArray(), bytesMaintenanceCommand.Count,
                    ref usResult,7, 500, 0);

                // In passthrough and Modbus TCP modes a failed send returns 0 rather than -1.
                // Otherwise 1 means the reply was verified, 0 means it was rejected, and -1 means
                // the send failed.
                if (usiNoOfBytesRcvd == -1)
                {
                    //Pass through for modbus
                    if (GlobalObjects.CommSettings.IsPassthrough ||
                        ((GlobalObjects.CommSettings.SelectedConnectionType == CommunicationSettings.ConnectionType.Ethernet) && (GlobalObjects.CommSettings.EthernetComm.MaintenanceCommunicationOverModbusTCP)))

                    {
                        return 0;
                    }

                    return -1;
                }

                // Verify the reply.
                return VerifyReply(usResult, usiNoOfBytesRcvd) ? 1 : 0;
            }
        }
        #endregion // Class Overrides
    }
}
