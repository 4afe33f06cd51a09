/*
 * Converts a connection's table of client communication requests to and from a little-endian
 * binary block, and lists the PLC devices that table occupies. PLCProtocolTable holds the header
 * fields and a list of CommunicationRequest items, and each item carries an IProtocolSetting that
 * writes its own fixed-size record inside the request. ReadFromBinaryCodes clears the object and
 * then fills it in the same field order that GenerateBinaryCodes writes, so the two methods must
 * be changed together. GenerateBinaryCodes rebuilds BinaryData from scratch on every call, and it
 * runs each request's setting generator before appending that setting's bytes. Static helpers keep
 * a list of tables unique per ConnectionNo and sorted by it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Enums;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Structures;

namespace WindLDR.DataClasses.PLCs.FunctionAreaSettings
{
    /// <summary>
    /// A request table for one connection number; the list helpers at the end treat ConnectionNo as
    /// the key.
    /// </summary>
    public class PLCProtocolTable : IPLCProtocolTable
    {
        /// <summary>
        /// Codes stored in the low nibble of each request's flag byte to say which device kind the
        /// client address uses.
        /// </summary>
        private enum Symbol : int
        {
            Unused = 0,
            InternalRelay = 1,
            DataRegister = 2,
            Input = 3,
            Output = 4
        }
        /// <summary>
        /// Stored as a single byte in the header, so values must stay within 0..255.
        /// </summary>
        public enum Protocol : int
        {
            MCProtocol_TCP = 1,
            MCProtocol_UDP = 2
        }

        /// <summary>
        /// One client request: a flag, the local device it reads into or writes from, the remote
        /// host number, and a nested protocol record.
        /// </summary>
        public class CommunicationRequest : ICloneable
        {
            public bool RequestExecuted { get; set; }
            public string ClientDeviceAddress { get; set; }
            public byte RemoteHostNo{ get; set; }
            public IProtocolSetting ProtocolSetting { get; set; }

            /// <summary>
            /// ProtocolSetting is assigned before Clear, so Clear resets that new setting instead
            /// of skipping it because it is null.
            /// </summary>
            public CommunicationRequest()
            {
                ProtocolSetting = new MCProtocol();
                Clear();
            }

            /// <summary>
            /// MemberwiseClone copies the value fields and the string references; the setting is
            /// cloned separately so that editing the copy's setting leaves the original's setting
            /// unchanged.
            /// </summary>
            public object Clone()
            {
                CommunicationRequest newObj = (CommunicationRequest)MemberwiseClone();
                newObj.ProtocolSetting = (IProtocolSetting)ProtocolSetting.Clone();
                return newObj;
            }

            public void Clear()
            {
                RequestExecuted = false;
                ClientDeviceAddress = string.Empty;
                RemoteHostNo = 0;
                if (ProtocolSetting != null)
                    ProtocolSetting.Clear();
            }
        }

        /// <summary>
        /// Sentinel values for the header's device fields: Unused (all bits set) means no device,
        /// UsedDataRegister means the execution device is a data register whose number is in the
        /// third field, and UnusedDRnumber fills that third field otherwise.
        /// </summary>
        uint UnusedDRnumber = 0;
        uint UsedDataRegister = 0xfffffffe;
        uint Unused = 0xffffffff;

        public Protocol protocol { get; set; }
        public int ConnectionNo { get; set; }
        public bool SynchronizeWithAutoPing { get; set; }
        public string RequestExecutionDevice { get; set; }
        public string ErrorStatus { get; set; }
        /// <summary>
        /// The request count is written as one byte, so at most 255 requests survive a write and
        /// read round trip.
        /// </summary>
        public List<CommunicationRequest> CommunicationRequestList = new List<CommunicationRequest>();

        /// <summary>
        /// Filled only by GenerateBinaryCodes; it stays empty or stale until that method runs.
        /// </summary>
        protected List<byte> binaryData = new List<byte>();
        public List<byte> BinaryData { get { return binaryData; } }
        
        public PLCProtocolTable()
        {
            Clear();
        }

        public void Clear()
        {
            protocol = Protocol.MCProtocol_TCP;
            ConnectionNo = 0;
            SynchronizeWithAutoPing = false;
            RequestExecutionDevice = string.Empty;
            ErrorStatus = string.Empty;
            foreach (CommunicationRequest request in CommunicationRequestList)
                request.Clear();
            CommunicationRequestList.Clear();
        }

        /// <summary>
        /// Replaces the request list with new clones of each request, so adding or removing
        /// requests on the copy leaves this table's list unchanged.
        /// </summary>
        public object Clone()
        {
            PLCProtocolTable newObj = (PLCProtocolTable)this.MemberwiseClone();
            newObj.CommunicationRequestList = new List<CommunicationRequest>();
            foreach (CommunicationRequest request in CommunicationRequestList)
                newObj.CommunicationRequestList.Add((CommunicationRequest)request.Clone());
            return newObj;
        }

        /// <summary>
        /// Wraps the array in a reader and parses from offset 0; the reader and the stream are
        /// disposed when parsing ends.
        /// </summary>
        public void ReadFromBinaryCodes(byte[] codes)
        {
            using (BinaryReader reader = new BinaryReader(new MemoryStream(codes)))
            {
                ReadFromBinaryCodes(reader);
            }
        }

        /// <summary>
        /// Expected layout: 2-byte marker, 4-byte length, 2 pad bytes, connection, auto-ping flag,
        /// protocol and request count bytes, 4 pad bytes, then three 4-byte device fields, then 28
        /// bytes per request and 2 pad bytes, aligned to 4 bytes from the start.
        /// </summary>
        public void ReadFromBinaryCodes(BinaryReader reader)
        {
            // Clears first so that fields not present in the data, and requests from an earlier
            // load, do not remain.
            Clear();

            // Remembers where this table begins so the trailing alignment is measured from the
            // table start, not from the start of the stream.
            long positionStart = reader.BaseStream.Position;

            ushort marker = reader.ReadUInt16();
            uint length = reader.ReadUInt32();
            byte[] dummy1 = reader.ReadBytes(2);
            ConnectionNo = reader.ReadByte();
            SynchronizeWithAutoPing = reader.ReadBoolean();
            // Enum.ToObject does not check the byte, so a value other than 1 or 2 is kept as an
            // undefined Protocol number.
            protocol = (Protocol)Enum.ToObject(typeof(Protocol), reader.ReadByte());
            int requestCounts = reader.ReadByte();
            byte[] dummy2 = reader.ReadBytes(4);
            // The first device field is either a sentinel or an internal relay number; the third
            // field, read below, holds the register number when the sentinel is UsedDataRegister.
            uint posRquestExecutionDevice = reader.ReadUInt32();
            uint posErrorStatus = reader.ReadUInt32();
            // The error status field holds a data register number, or Unused when no error
            // register is set.
            if (posErrorStatus != Unused)
            {
                ErrorStatus = GlobalFunctions.ConvertStringIntoAllocationNumberFormat("D" + posErrorStatus.ToString());
            }
            uint posErrorStatusOffset = reader.ReadUInt32();

            // Decodes in this order: Unused leaves the device empty, UsedDataRegister takes the D
            // number from the third field, and any other value is an M relay number.
            if (posRquestExecutionDevice != Unused)
            {
                if (posRquestExecutionDevice == UsedDataRegister) 
                {
                    RequestExecutionDevice = GlobalFunctions.ConvertStringIntoAllocationNumberFormat("D" + posErrorStatusOffset.ToString());
                }
                else
                {
                    RequestExecutionDevice = GlobalFunctions.ConvertStringIntoAllocationNumberFormat("M" + posRquestExecutionDevice.ToString());
                }
            }

            for (int i = 0; i < requestCounts; i++)
            {
                CommunicationRequest request = new CommunicationRequest();

                // Bit 7 holds RequestExecuted and the low nibble holds the device kind; bits 4 to
                // 6 are ignored. For example, 0x82 means executed with a data register address.
                byte eb = reader.ReadByte();
                request.RequestExecuted = ((eb & 0x80) != 0);

                // The nibble gives 0..15; 0 and 5..15 fall to the default branch below.
                Symbol symb = (Symbol)Enum.ToObject(typeof(Symbol), eb & 0x0f);
                request.RemoteHostNo = reader.ReadByte();
                byte[] dummy = reader.ReadBytes(2);

                switch (symb)
                {
                    case Symbol.InternalRelay:
                        request.ClientDeviceAddress = GlobalFunctions.ConvertStringIntoAllocationNumberFormat("M" + reader.ReadUInt32().ToString());
                        break;

                    case Symbol.DataRegister:
                        request.ClientDeviceAddress = GlobalFunctions.ConvertStringIntoAllocationNumberFormat("D" + reader.ReadUInt32().ToString());
                        break;

                    case Symbol.Input:
                        request.ClientDeviceAddress = GlobalFunctions.ConvertStringIntoAllocationNumberFormat("I" + reader.ReadUInt32().ToString());
                        break;

                    case Symbol.Output:
                        request.ClientDeviceAddress = GlobalFunctions.ConvertStringIntoAllocationNumberFormat("Q" + reader.ReadUInt32().ToString());
                        break;

                    // The 4-byte address is still consumed, so the reader stays aligned with the
                    // nested protocol record that follows.
                    default:
                        reader.ReadUInt32();
                        request.ClientDeviceAddress = string.Empty;
                        break;
                }

                // Requests are always parsed as MCProtocol records of 20 bytes, whatever the
                // header's protocol byte says.
                request.ProtocolSetting = new MCProtocol();
                request.ProtocolSetting.ReadFromBinaryCodes(reader);

                CommunicationRequestList.Add(request);
            }

            // dummy
            byte[] dummy3 = reader.ReadBytes(2);

            // adjust
            long idx = (reader.BaseStream.Position - positionStart) % 4;
            // Skips pad bytes up to the next multiple of 4. With no requests, 28 header bytes plus
            // 2 pad bytes give 30, so 2 more bytes are skipped and the table ends at 32 bytes.
            if (idx != 0)
                reader.ReadBytes((int)(4 - idx));
        }

        /// <summary>
        /// Writes the same layout that ReadFromBinaryCodes parses; the 4-byte length is inserted
        /// last, once the final size is known.
        /// </summary>
        public void GenerateBinaryCodes()
        {
            binaryData.Clear();
            // The marker is written as a 2-byte little-endian value, 0xBB followed by 0x00.
            binaryData.AddRange(BitConverter.GetBytes((ushort)0xbb));
            // Offset 2, where the length is inserted at the end; the 2 zero bytes added next
            // become the pad bytes that follow the length.
            int posLengthStart = binaryData.Count;
            binaryData.AddRange(Enumerable.Repeat<byte>(0, 2));
            binaryData.Add((byte)ConnectionNo);
            binaryData.Add((byte)((SynchronizeWithAutoPing) ? 1 : 0));
            binaryData.Add((byte)((int)protocol));
            binaryData.Add((byte)CommunicationRequestList.Count);
            binaryData.AddRange(Enumerable.Repeat<byte>(0, 4));

            // Empty gives Unused, a data register gives the UsedDataRegister sentinel (its number
            // goes into the third field), and anything else is written as its plain allocation
            // number.
            if (string.IsNullOrEmpty(RequestExecutionDevice))
                binaryData.AddRange(BitConverter.GetBytes(Unused));
            else if (GlobalFunctions.GetOperandType(RequestExecutionDevice) == EnumOperandTypes.DataRegister)
                binaryData.AddRange(BitConverter.GetBytes(UsedDataRegister));
            else
                binaryData.AddRange(BitConverter.GetBytes((uint)GlobalFunctions.GetAllocationNumberValue(RequestExecutionDevice)));

            if (string.IsNullOrEmpty(ErrorStatus))
                binaryData.AddRange(BitConverter.GetBytes(Unused));
            else
                binaryData.AddRange(BitConverter.GetBytes((uint)GlobalFunctions.GetAllocationNumberValue(ErrorStatus)));

            // This third field carries the register number only when the execution device is a
            // data register; otherwise it is written as 0.
            if (GlobalFunctions.GetOperandType(RequestExecutionDevice) == EnumOperandTypes.DataRegister)
                binaryData.AddRange(BitConverter.GetBytes((uint)GlobalFunctions.GetAllocationNumberValue(RequestExecutionDevice)));
            else
                binaryData.AddRange(BitConverter.GetBytes(UnusedDRnumber));

            foreach (CommunicationRequest request in CommunicationRequestList)
            {

                // A request that is not executed is written with flag 0 and address 0, so reading
                // it back gives an empty client address. An executed request whose operand type
                // matches none of the four cases keeps only bit 7.
                byte eb = 0;
                if (request.RequestExecuted)
                {
                    eb |= 0x80;

                    switch (GlobalFunctions.GetOperandType(request.ClientDeviceAddress))
                    {
                        case EnumOperandTypes.InternalRelay:
                            eb |= 0x01;
                            break;
                        case EnumOperandTypes.DataRegister:
                            eb |= 0x02;
                            break;
                        case EnumOperandTypes.InputRelay:
                            eb |= 0x03;
                            break;
                        case EnumOperandTypes.OutputRelay:
                            eb |= 0x04;
                            break;
                    }
                }

                binaryData.Add(eb);
                binaryData.Add(request.RemoteHostNo);
                binaryData.AddRange(Enumerable.Repeat<byte>(0, 2));
                // The address is written only for executed requests, which keeps the 28-byte
                // record size either way.
                if (request.RequestExecuted)
                    binaryData.AddRange(BitConverter.GetBytes((uint)GlobalFunctions.GetAllocationNumberValue(request.ClientDeviceAddress)));
                else
                    binaryData.AddRange(BitConverter.GetBytes(0u));

                // Protocol-setting of request
                request.ProtocolSetting.GenerateBinaryCodes();
                // The setting's bytes are regenerated just before they are copied, so stale
                // setting data is never appended.
                binaryData.AddRange(request.ProtocolSetting.ProtocolSettingBinaryData);

            }

            // dummy
            binaryData.AddRange(Enumerable.Repeat<byte>(0, 2));

            //adjust
            int adjLen = (binaryData.Count + 4) % 4;
            // Adding 4 does not change the remainder, so this pads the data to a multiple of 4
            // before the length goes in; inserting 4 bytes afterwards keeps that alignment.
            if (adjLen != 0)
                binaryData.AddRange(Enumerable.Repeat<byte>(0, 4 - adjLen));

            // Length is (size before the insert - 2) / 4 with integer division. With no requests
            // the data is 28 bytes, so it stores 26 / 4 = 6, and the table becomes 32 bytes.
            binaryData.InsertRange(posLengthStart, BitConverter.GetBytes((uint)((binaryData.Count - 2) / 4)));
        }

        /// <summary>
        /// Lists each device the table uses for display: the client data areas of executed
        /// requests, one execution bit and two error status words per request, and the execution
        /// register itself when it is a data register.
        /// </summary>
        public List<UsedDeviceAddress> GetUsedDeviceAddress()
        {
            List<UsedDeviceAddress> usedDeviceAddress = new List<UsedDeviceAddress>();

            string requestExecutionBit = RequestExecutionDevice;
            // When the execution device is a data register, the register is listed as a word and
            // its bits are addressed from bit 00, so request i uses bit i of that register.
            if (!string.IsNullOrEmpty(requestExecutionBit) &&
                GlobalFunctions.GetOperandType(requestExecutionBit) == EnumOperandTypes.DataRegister)
            {
                usedDeviceAddress.Add(new UsedDeviceAddress(XMLResourceManager.Default.GetMLString("NETWORK_CONNECTIONS_MC_PROTOCOL_CLIENT_0"),
                    RequestExecutionDevice,
                    EnumDataTypes.Word,
                    "-"));
                requestExecutionBit += ".00";
            }

            for (int i = 0; i < CommunicationRequestList.Count; i++)
            {
                // The cast depends on each setting being an MCProtocol, which the constructor and
                // the reader both create.
                MCProtocol mcProtocol = (MCProtocol)CommunicationRequestList[i].ProtocolSetting;
                if (CommunicationRequestList[i].RequestExecuted)
                {
                    EnumDataTypes dataType = GlobalFunctions.IsBitDevice(CommunicationRequestList[i].ClientDeviceAddress) ? EnumDataTypes.Bit : EnumDataTypes.Word;
                    uint count = mcProtocol.Points;
                    MCProtocol.CommandSubCommand commandSubCommand;
                    commandSubCommand = mcProtocol.commandSubCommand;

                    // A word command that targets a bit device covers 16 bits per point. For
                    // example, a word read of 2 points into an M relay lists 32 bit addresses.
                    if (commandSubCommand == MCProtocol.CommandSubCommand.ReadWord || 
                        commandSubCommand == MCProtocol.CommandSubCommand.WriteWord)
                    {
                        if (dataType == EnumDataTypes.Bit)
                            count = count * 16;
                    }


                   // Each point is listed as a separate address, offset by j from the request's
                   // client address.
                   for (uint j = 0; j < count; j++)
                    {
                        usedDeviceAddress.Add(new UsedDeviceAddress(XMLResourceManager.Default.GetMLString("NETWORK_CONNECTIONS_MC_PROTOCOL_CLIENT_0"),
                            GlobalFunctions.IncrementOperand(CommunicationRequestList[i].ClientDeviceAddress, j),
                            dataType,
                            "-"));
                    }
                }

                // The execution bit is listed for every request, executed or not, at offset i from
                // the base.
                if (!string.IsNullOrEmpty(requestExecutionBit))
                {
                    usedDeviceAddress.Add(new UsedDeviceAddress(XMLResourceManager.Default.GetMLString("NETWORK_CONNECTIONS_MC_PROTOCOL_CLIENT_0"),
                        GlobalFunctions.IncrementOperand(requestExecutionBit, (uint)i),
                        EnumDataTypes.Bit,
                        "-"));
                }

                // Each request owns two consecutive error status words, at offsets 2i and 2i+1.
                if (!string.IsNullOrEmpty(ErrorStatus))
                {
                    usedDeviceAddress.Add(new UsedDeviceAddress(XMLResourceManager.Default.GetMLString("NETWORK_CONNECTIONS_MC_PROTOCOL_CLIENT_0"),
                        GlobalFunctions.IncrementOperand(ErrorStatus, (uint)(i * 2)),
                        EnumDataTypes.Word,
                       "-"));
                    usedDeviceAddress.Add(new UsedDeviceAddress(XMLResourceManager.Default.GetMLString("NETWORK_CONNECTIONS_MC_PROTOCOL_CLIENT_0"),
                        GlobalFunctions.IncrementOperand(ErrorStatus, (uint)(i * 2+1)),
                        EnumDataTypes.Word,
                       "-"));
                }

                usedDeviceAddress.AddRange(CommunicationRequestList[0].ProtocolSetting.GetUsedDeviceAddress().ToArray());
            }

            return usedDeviceAddress;
        }

        /// <summary>
        /// find the item which has spcified connection no.
        /// </summary>
        public static IPLCProtocolTable GetPLCProtocolTable(List<IPLCProtocolTable> list, int connectionNo)
        {
            // The loop casts each element, so every item in the list must be a PLCProtocolTable.
            // It returns the first match, or null when no table has the number.
            foreach (PLCProtocolTable plcProtcolTable in list)
            {
                if (plcProtcolTable.ConnectionNo == connectionNo)
                    return plcProtcolTable;
            }
            return null;
        }

        /// <summary>
        /// add or replace table
        /// </summary>
        public static void SetPLCProtocolTable(List<IPLCProtocolTable> list, IPLCProtocolTable addTable)
        {
            // Removing first keeps at most one table per connection number before the new table is
            // added.
            RemovePLCProtocolTable(list, ((PLCProtocolTable)addTable).ConnectionNo);
            list.Add(addTable);
            // Sorts in ascending ConnectionNo order; the subtraction gives negative, zero or
            // positive values as Sort expects.
            list.Sort(delegate(IPLCProtocolTable a, IPLCProtocolTable b)
                {
                    return ((PLCProtocolTable)a).ConnectionNo - ((PLCProtocolTable)b).ConnectionNo;
                });
        }

        /// <summary>
        /// remove the item which has spcified connection no. from the list.
        /// </summary>
        public static void RemovePLCProtocolTable(List<IPLCProtocolTable> list, int connectionNo)
        {
            foreach (PLCProtocolTable plcProtcolTable in list)
            {
                if (plcProtcolTable.ConnectionNo == connectionNo)
                {
                    list.Remove(plcProtcolTable);
                    // Returning right after Remove is needed, because continuing the foreach over
                    // a changed List would throw.
                    return;
                }
            }
        }

    }

    /// <summary>
    /// A fixed 20-byte request record that PLCProtocolTable embeds after each request's 8-byte
    /// header.
    /// </summary>
    public class MCProtocol : IProtocolSetting
    {
        private enum Command : int
        {
            Read = 0x0401,
            Write = 0x1401
        }
        private enum SubCommand : int
        {
            Word = 0x0000,
            Bit = 0x0001
        }
        /// <summary>
        /// Packs the 16-bit command into the upper half and the subcommand into the lower half. For
        /// example, WriteBit is 0x1401 &lt;&lt; 16 | 1, which is 0x14010001.
        /// </summary>
        public enum CommandSubCommand : int
        {
            ReadBit = (0x0401 << 16) | 0x0001,
            ReadWord = 0x0401 << 16,
            WriteBit = (0x1401 << 16) | 0x0001,
            WriteWord = 0x1401 << 16
        }
        /// <summary>
        /// Numeric codes written as a 16-bit value in the record; ToString and ToSymbol map them to
        /// and from their names.
        /// </summary>
        public enum Symbol : int
        {
            None = 0x00,
            M = 0x90,
            SM = 0x91,
            X = 0x9C,
            Y = 0x9D,
            D = 0xA8,
            SD = 0xA9
        }

        public CommandSubCommand commandSubCommand { get; set; }
        public Symbol symbol { get; set; }
        public uint Number { get; set; }
        public ushort Points { get; set; }
        public ushort MonitoringTime { get; set; }
        public byte NetworkNo { get; set; }
        public byte StationNo { get; set; }
        public ushort UnitIONumber { get; set; }
        public byte MultiDropStationNo { get; set; }

        /// <summary>
        /// Rebuilt by GenerateBinaryCodes and read by the owning table through
        /// ProtocolSettingBinaryData.
        /// </summary>
        protected List<byte> binaryData = new List<byte>();
        public List<byte> ProtocolSettingBinaryData { get { return binaryData; } }

        public MCProtocol()
        {
            Clear();
        }

        /// <summary>
        /// Sets the defaults that a new request shows; ReadFromBinaryCodes overwrites each of them.
        /// </summary>
        public void Clear()
        {
            commandSubCommand = CommandSubCommand.ReadWord;
            symbol = Symbol.None;
            Number = 0;
            Points = 1;
            MonitoringTime = 0;
            NetworkNo = 0;
            StationNo = 0xff;
            UnitIONumber = 0x3ff;
            MultiDropStationNo = 0;
        }

        public object Clone()
        {
            // All the settings are value types, so the copy holds its own values.
            return (MCProtocol)MemberwiseClone();
        }
        public void ReadFromBinaryCodes(byte[] codes)
        {
            using (BinaryReader reader = new BinaryReader(new MemoryStream(codes)))
            {
                ReadFromBinaryCodes(reader);
            }
        }
        /// <summary>
        /// Record layout: command and subcommand (2 bytes each), Number (4), symbol, points and
        /// monitoring time (2 each), network and station (1 each), unit I/O number (2), multi-drop
        /// station (1), then 1 pad byte.
        /// </summary>
        public void ReadFromBinaryCodes(BinaryReader reader)
        {
            Clear();

            // Enum.ToObject accepts any number, so ToJoin below turns an unknown pair into
            // ReadBit.
            Command command = (Command)Enum.ToObject(typeof(Command), reader.ReadUInt16());
            SubCommand subCommand = (SubCommand)Enum.ToObject(typeof(SubCommand), reader.ReadUInt16());
            commandSubCommand = ToJoin(command, subCommand);
            // Reads 4 bytes as a little-endian value, as GenerateBinaryCodes writes it with
            // BitConverter.
            Number = BitConverter.ToUInt32(reader.ReadBytes(4), 0);
            symbol = (Symbol)Enum.ToObject(typeof(Symbol), reader.ReadUInt16());
            Points = reader.ReadUInt16();
            MonitoringTime = reader.ReadUInt16();
            NetworkNo = reader.ReadByte();
            StationNo = reader.ReadByte();
            UnitIONumber = reader.ReadUInt16();
            MultiDropStationNo = reader.ReadByte();
            // The pad byte brings the record to 20 bytes, which keeps the owning table's
            // per-request size fixed.
            byte[] dummy = reader.ReadBytes(1);
        }

        /// <summary>
        /// Writes fields in exactly the order ReadFromBinaryCodes reads them; the packed command is
        /// split first so each half takes its own 2 bytes.
        /// </summary>
        public void GenerateBinaryCodes()
        {
            binaryData.Clear();
            Command command;
            SubCommand subCommand;
            ToSplit(commandSubCommand, out command, out subCommand);
            binaryData.AddRange(BitConverter.GetBytes((ushort)command));
            binaryData.AddRange(BitConverter.GetBytes((ushort)subCommand));
            binaryData.AddRange(BitConverter.GetBytes(Number));
            binaryData.AddRange(BitConverter.GetBytes((ushort)symbol));
            binaryData.AddRange(BitConverter.GetBytes(Points));
            binaryData.AddRange(BitConverter.GetBytes(MonitoringTime));
            binaryData.Add(NetworkNo);
            binaryData.Add(StationNo);
            binaryData.AddRange(BitConverter.GetBytes(UnitIONumber));
            binaryData.Add(MultiDropStationNo);
            binaryData.AddRange(Enumerable.Repeat<byte>(0, 1));  //dummy
        }

        public List<UsedDeviceAddress> GetUsedDeviceAddress()
        {
            return new List<UsedDeviceAddress>();
        }

        /// <summary>
        /// Unpacks a combined value into its two halves; a value that matches none of the four
        /// cases leaves the preset Read and Bit.
        /// </summary>
        static void ToSplit(CommandSubCommand commandSubCommand, out Command command, out SubCommand subCommand)
        {
            command = Command.Read;
            subCommand = SubCommand.Bit;
            if (commandSubCommand == CommandSubCommand.ReadBit)
            {
                command = Command.Read;
                subCommand = SubCommand.Bit;
                return;
            }
            if (commandSubCommand == CommandSubCommand.ReadWord)
            {
                command = Command.Read;
                subCommand = SubCommand.Word;
                return;
            }
            if (commandSubCommand == CommandSubCommand.WriteBit)
            {
                command = Command.Write;
                subCommand = SubCommand.Bit;
                return;
            }
            if (commandSubCommand == CommandSubCommand.WriteWord)
            {
                command = Command.Write;
                subCommand = SubCommand.Word;
                return;
            }
        }

        /// <summary>
        /// The reverse of ToSplit; any pair it does not know maps to ReadBit.
        /// </summary>
        static CommandSubCommand ToJoin(Command command, SubCommand subCommand)
        {
            if (command == Command.Read)
            {
                if (subCommand == SubCommand.Bit)
                    return CommandSubCommand.ReadBit;
                else if (subCommand == SubCommand.Word)
                    return CommandSubCommand.ReadWord;
            }
            else if (command == Command.Write)
            {
                if (subCommand == SubCommand.Bit)
                    return CommandSubCommand.WriteBit;
                else if (subCommand == SubCommand.Word)
                    return CommandSubCommand.WriteWord;
            }
            return CommandSubCommand.ReadBit;
        }

        /// <summary>
        /// Returns the localized label; a value outside the four cases gets the read-word label.
        /// </summary>
        public static string ToString(CommandSubCommand commandSubCommand)
        {
            switch (commandSubCommand)
            {
                case CommandSubCommand.ReadBit:
                    return XMLResourceManager.Default.GetMLString("PLC_PROTOCOL_READ_BIT_0");
                case CommandSubCommand.ReadWord:
                    return XMLResourceManager.Default.GetMLString("PLC_PROTOCOL_READ_WORD_0");
                case CommandSubCommand.WriteBit:
                    return XMLResourceManager.Default.GetMLString("PLC_PROTOCOL_WRITE_BIT_0");
                case CommandSubCommand.WriteWord:
                    return XMLResourceManager.Default.GetMLString("PLC_PROTOCOL_WRITE_WORD_0");
            }
            return XMLResourceManager.Default.GetMLString("PLC_PROTOCOL_READ_WORD_0");
        }

        /// <summary>
        /// Returns the symbol's name, or an empty string for None and for unknown codes.
        /// </summary>
        public static string ToString(Symbol symbol)
        {
            switch (symbol)
            {
                case Symbol.M:
                    return "M";
                case Symbol.SM:
                    return "SM";
                case Symbol.X:
                    return "X";
                case Symbol.Y:
                    return "Y";
                case Symbol.D:
                    return "D";
                case Symbol.SD:
                    return "SD";
            }
            return string.Empty;
        }

        /// <summary>
        /// Matches the text against the same localized labels that ToString returns, so it only
        /// works in the current language; text that matches none gives ReadWord.
        /// </summary>
        public static CommandSubCommand ToCommand(string commandSubCommand)
        {
            if (commandSubCommand == XMLResourceManager.Default.GetMLString("PLC_PROTOCOL_READ_BIT_0"))
                return CommandSubCommand.ReadBit;
            else if (commandSubCommand == XMLResourceManager.Default.GetMLString("PLC_PROTOCOL_READ_WORD_0"))
                return CommandSubCommand.ReadWord;
            else if (commandSubCommand == XMLResourceManager.Default.GetMLString("PLC_PROTOCOL_WRITE_BIT_0"))
                return CommandSubCommand.WriteBit;
            else if (commandSubCommand == XMLResourceManager.Default.GetMLString("PLC_PROTOCOL_WRITE_WORD_0"))
                return CommandSubCommand.WriteWord;
            return CommandSubCommand.ReadWord;
        }

        /// <summary>
        /// The exact inverse of ToString(Symbol); matching is case-sensitive, and unknown text
        /// gives None.
        /// </summary>
        public static Symbol ToSymbol(string symbol)
        {
            switch (symbol)
            {
                case "M":
                    return Symbol.M;
                case "X":
                    return Symbol.X;
                case "Y":
                    return Symbol.Y;
                case "D":
                    return Symbol.D;
                case "SM":
                    return Symbol.SM;
                case "SD":
                    return Symbol.SD;
            }
            return Symbol.None;
        }
    }

    /// <summary>
    /// A 24-byte request record with a command, a 24-bit address, a data size, destination and
    /// source address bytes and a client node address.
    /// </summary>
    internal class FINSProtocol : IProtocolSetting
    {
        /// <summary>
        /// Main code in the high byte and sub code in the low byte: Read is 0x0101 and Write is
        /// 0x0102.
        /// </summary>
        public enum Command : int
        {
            Read = (0x01 << 8) | 0x01,
            Write = (0x01 << 8) | 0x02
        }

        public enum Symbol : int
        {
            DataMemoryBit = 0x02,
            DataMemoryWord = 0x82
        }

        public Command command { get; set; }
        public Symbol symbol { get; set; }
        public uint Address { get; set; }
        public ushort DataSize { get; set; }
        public byte GCT { get; set; }
        public byte DNA { get; set; }
        public byte DA1 { get; set; }
        public byte DA2 { get; set; }

        public byte SNA { get; set; }
        public byte SA1 { get; set; }
        public byte SA2 { get; set; }
        public uint ClientNodeAddress { get; set; }

        protected List<byte> binaryData = new List<byte>();
        public List<byte> ProtocolSettingBinaryData { get { return binaryData; } }

        public FINSProtocol()
        { }

        /// <summary>
        /// Resets every field; GCT defaults to 2 and all the others to zero or Read/DataMemoryBit.
        /// </summary>
        public void Clear()
        {
            command = Command.Read;
            symbol = Symbol.DataMemoryBit;
            Address = 0;
            DataSize = 0;
            GCT = 2;
            DNA = 0;
            DA1 = 0;
            DA2 = 0;

            SNA = 0;
            SA1 = 0;
            SA2 = 0;
            ClientNodeAddress = 0;
        }

        public object Clone()
        {
            return (FINSProtocol)MemberwiseClone();
        }

        public void ReadFromBinaryCodes(byte[] codes)
        {
            using (BinaryReader reader = new BinaryReader(new MemoryStream(codes)))
            {
                ReadFromBinaryCodes(reader);
            }
        }

        /// <summary>
        /// Layout: command (2), 2 pad, symbol (1), address (3), data size (2), 2 pad, GCT, DNA,
        /// DA1, DA2, SNA, SA1, SA2 (1 each), 1 pad, client node address (4).
        /// </summary>
        public void ReadFromBinaryCodes(BinaryReader reader)
        {
            Clear();
            command = (Command)Enum.ToObject(typeof(Command), reader.ReadUInt16());
            byte[] dummy1 = reader.ReadBytes(2);
            symbol = (Symbol)Enum.ToObject(typeof(Symbol), reader.ReadByte());
            // The 3 address bytes get a zero fourth byte so they can be read as a 32-bit value.
            // Bytes 78 56 34 become 0x00345678.
            Address = BitConverter.ToUInt32(reader.ReadBytes(3).Concat(new byte[1]).ToArray(), 0);
            DataSize = reader.ReadUInt16();
            byte[] dummy2 = reader.ReadBytes(2);
            GCT = reader.ReadByte();
            DNA = reader.ReadByte();
            DA1 = reader.ReadByte();
            DA2 = reader.ReadByte();

            SNA = reader.ReadByte();
            SA1 = reader.ReadByte();
            SA2 = reader.ReadByte();
            byte dummy = reader.ReadByte();
            ClientNodeAddress = reader.ReadUInt32();
        }

        public void GenerateBinaryCodes()
        {
            binaryData.Clear();
            binaryData.AddRange(BitConverter.GetBytes((ushort)command));
            binaryData.AddRange(Enumerable.Repeat<byte>(0, 2));
            binaryData.Add((byte)symbol);
            // Only the low 3 bytes are kept, so 0x12345678 is written as 78 56 34 and reads back
            // as 0x00345678.
            binaryData.AddRange(BitConverter.GetBytes(Address).Take(3));
            binaryData.AddRange(BitConverter.GetBytes(DataSize));
            binaryData.AddRange(Enumerable.Repeat<byte>(0, 2));
            binaryData.Add(GCT);
            binaryData.Add(DNA);
            binaryData.Add(DA1);
            binaryData.Add(DA2);

            binaryData.Add(SNA);
            binaryData.Add(SA1);
            binaryData.Add(SA2);
            binaryData.AddRange(Enumerable.Repeat<byte>(0, 1));  //dummy
            binaryData.AddRange(BitConverter.GetBytes(ClientNodeAddress));
        }

        public List<UsedDeviceAddress> GetUsedDeviceAddress()
        {
            return new List<UsedDeviceAddress>();
        }

    }
}
