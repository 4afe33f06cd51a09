namespace WindLDR.DataClasses.PLCs.FunctionAreaSettings
{
    using System;
    using System.Collections.Generic;
    using WindLDR.CommonInterfaces.RungManagement;
    using WindLDR.Globals.Enums;

    /// <summary>
    /// Selection and filter of one analog/digital input of an FT1A controller. selection is 0x00
    /// for analog, 0x40 for the second analog range and 0x80 for digital; filter is the analog
    /// filter value.
    /// </summary>
    public struct AnalogDigitalSettingData
    {
        public byte selection;
        public byte filter;
    }

    /// <summary>
    /// Function area settings of the FT1A controllers and the FT1A touch model (the FBD
    /// controller). The configuration dialog writes the members, the listing serializer and the
    /// simulator read them; the byte image is the 320-byte block of the code file.
    /// </summary>
    public class FAS_FT1A : FAS
    {
        #region Class Constants

        /// <summary>
        /// Offset within the settings image of the number of programmed function blocks: the code
        /// file writes it at 308, and the settings start at 48 of the code file.
        /// </summary>
        private const int NumberofFunctionBlocksProgrammedOffset = 308 - 48;

        /// <summary>
        /// Offsets within the settings image of the members DataMembersToFAS writes. The code
        /// names only the function block count and the cartridge slots; the rest is laid out here
        /// in the order of the configuration pages, the run/stop bytes first as the other
        /// controllers keep them, below the function block count.
        /// </summary>
        private const int RunStopOffset = 0;
        private const int ProtectionPasswordOffset = 8;
        private const int ProtectionModeOffset = 16;
        private const int SpecialInputGroupOffset = 17;
        private const int InputFiltersOffset = 24;
        private const int AnalogDigitalOffset = 54;
        private const int AnalogOutputOffset = 70;
        private const int HSCParametersOffset = 72;
        private const int CommunicationPortsOffset = 144;
        private const int NetworkOffset = 166;
        private const int ConnectionSettingsOffset = 188;
        private const int DSTOffset = 236;

        /// <summary>
        /// Offsets of the two cartridge slots within the settings image.
        /// </summary>
        private const int CartridgeSlot1Offset = 288;
        private const int CartridgeSlot2Offset = 304;

        /// <summary>
        /// First input filter byte of a digital I/O cartridge's settings, one byte per input.
        /// </summary>
        private const int DIOCartridgeInputFilterOffset = 3;

        #endregion

        #region Class Data Members

        private LCDSettings _lcdSetting = new LCDSettings();
        private DSTSettings _dstSetting = new DSTSettings();
        private byte[] _inputFilters = new byte[30];
        private AnalogDigitalSettingData[] _analogDigitalSetting = new AnalogDigitalSettingData[8];
        private byte[] _analogOutputSettingTouchOnly = new byte[2];
        private byte[] _specialInputGroup = new byte[6];
        private byte[][] _listHscParameters = { new byte[12], new byte[12], new byte[12], new byte[12], new byte[12], new byte[12] };
        private ConnectionSettings[] _connectionSetting = new ConnectionSettings[3];
        private uint _communicationParametersPort3;
        private byte[] _communicationSlavePort = new byte[3];
        private ushort[] _communicationOptionsPort = new ushort[3];
        private byte[] networkIpAddress = new byte[4];
        private byte[] networkSubnetMask = new byte[4];
        private byte[] networkDefaultGateway = new byte[4];
        private byte[] networkPrimaryDns = new byte[4];
        private byte[] networkSecondaryDns = new byte[4];

        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="plcType">PLC type setting value</param>
        public FAS_FT1A(int plcType) : base(plcType)
        {
            for (int i = 0; i < _connectionSetting.Length; i++)
            {
                _connectionSetting[i] = new ConnectionSettings(i, ConnectionSettings.HostType.ClientServerMix);
            }
        }

        /// <summary>
        /// The settings of a communication port (zero-based) as the simulator reads them: the four
        /// parameter bytes, three zero bytes, the slave number, then the two option bytes. False
        /// while no settings are loaded, leaving the caller's buffer untouched.
        /// </summary>
        public override bool GetCommunicationSetting(int portNo, ref byte[] setting)
        {
            if (arrFunctionAreaSettings == null)
            {
                return false;
            }
            uint[] parameters = { communicationParametersPort1, communicationParametersPort2, _communicationParametersPort3 };
            List<byte> list = new List<byte>(BitConverter.GetBytes(parameters[portNo]));
            list.AddRange(new byte[] { 0, 0, 0, _communicationSlavePort[portNo] });
            list.AddRange(BitConverter.GetBytes(_communicationOptionsPort[portNo]));
            setting = list.ToArray();
            return true;
        }

        /// <summary>
        /// Creates the zeroed settings image of functionAreaSize bytes, with no stop and no reset
        /// input (255, as the run/stop page stores an unused input).
        /// </summary>
        public override void InitializeFunctionAreaSetting()
        {
            arrFunctionAreaSettings = new byte[functionAreaSize];
            StopInput = ResetInput = 0xFF;
            DataMembersToFAS();
        }

        /// <summary>
        /// Writes the members into the settings image, which the project file and the code file
        /// keep: run/stop, watchdog, word order, timer interrupt, cartridge download, protection,
        /// special inputs, input filters, analog/digital inputs and outputs, high-speed counters,
        /// communication ports, network, connections and daylight saving time.
        /// </summary>
        public override void DataMembersToFAS()
        {
            byte[] image = arrFunctionAreaSettings;
            WriteToArray(image, RunStopOffset, RunStopBytes, 8);
            WriteToArray(image, ProtectionPasswordOffset, UserProgramProtectionPassword, 8);
            image[ProtectionModeOffset] = UserProgramProtectionMode;
            WriteToArray(image, SpecialInputGroupOffset, _specialInputGroup, _specialInputGroup.Length);
            WriteToArray(image, InputFiltersOffset, _inputFilters, _inputFilters.Length);
            for (int i = 0; i < _analogDigitalSetting.Length; i++)
            {
                image[AnalogDigitalOffset + (2 * i)] = _analogDigitalSetting[i].selection;
                image[AnalogDigitalOffset + (2 * i) + 1] = _analogDigitalSetting[i].filter;
            }
            WriteToArray(image, AnalogOutputOffset, _analogOutputSettingTouchOnly, 2);
            for (int i = 0; i < _listHscParameters.Length; i++)
            {
                WriteToArray(image, HSCParametersOffset + (12 * i), _listHscParameters[i], 12);
            }
            uint[] parameters = { CommunicationParametersPort1, CommunicationParametersPort2, _communicationParametersPort3 };
            for (int port = 0; port < 3; port++)
            {
                WriteToArray(image, CommunicationPortsOffset + (4 * port), parameters[port], 4);
                image[CommunicationPortsOffset + 12 + port] = _communicationSlavePort[port];
                WriteToArray(image, CommunicationPortsOffset + 16 + (2 * port), _communicationOptionsPort[port], 2);
            }
            image[NetworkOffset] = NetworkDhcpIp;
            image[NetworkOffset + 1] = NetworkDhcpDns;
            byte[][] addresses = { networkIpAddress, networkSubnetMask, networkDefaultGateway, networkPrimaryDns, networkSecondaryDns };
            for (int i = 0; i < addresses.Length; i++)
            {
                WriteToArray(image, NetworkOffset + 2 + (4 * i), addresses[i], 4);
            }
            for (int i = 0; i < _connectionSetting.Length; i++)
            {
                WriteToArray(image, ConnectionSettingsOffset + (ConnectionSettings.ConnectionSettingsSizeForFT1A * i), _connectionSetting[i].GetBinaryDataForFT1A(), ConnectionSettings.ConnectionSettingsSizeForFT1A);
            }
            WriteToArray(image, DSTOffset, _dstSetting.GetBinaryData(), DSTSettings.BinaryDataSize);
        }

        /// <summary>
        /// The first eight bytes of the image: stop and reset input, run/stop at error and at
        /// power-up, watchdog, word order, timer interrupt interval, cartridge download.
        /// </summary>
        private byte[] RunStopBytes
        {
            get { return new byte[] { StopInput, ResetInput, RunStopSelectionAtError, RunStopSelectionAtPowerUp, WatchdogTimerSetting, Endian, TimerInterruptInterval, IsMemoryCartridgeDownloadEnable }; }
        }

        /// <summary>
        /// Reads the members back from the settings image at the offsets DataMembersToFAS writes
        /// (a project opened, an uploaded program, a cancelled dialog).
        /// </summary>
        public override void FASToDataMembers()
        {
            byte[] image = arrFunctionAreaSettings;
            byte[] runStop = ReadByteArrayFromArray(image, RunStopOffset, RunStopBytes);
            StopInput = runStop[0];
            ResetInput = runStop[1];
            RunStopSelectionAtError = runStop[2];
            RunStopSelectionAtPowerUp = runStop[3];
            WatchdogTimerSetting = runStop[4];
            Endian = runStop[5];
            TimerInterruptInterval = runStop[6];
            IsMemoryCartridgeDownloadEnable = runStop[7];
            UserProgramProtectionPassword = ReadUInt64FromArray(image, ProtectionPasswordOffset, UserProgramProtectionPassword);
            UserProgramProtectionMode = ReadByteFromArray(image, ProtectionModeOffset, UserProgramProtectionMode);
            _specialInputGroup = ReadByteArrayFromArray(image, SpecialInputGroupOffset, _specialInputGroup);
            _inputFilters = ReadByteArrayFromArray(image, InputFiltersOffset, _inputFilters);
            for (int i = 0; i < _analogDigitalSetting.Length; i++)
            {
                _analogDigitalSetting[i].selection = ReadByteFromArray(image, AnalogDigitalOffset + (2 * i), _analogDigitalSetting[i].selection);
                _analogDigitalSetting[i].filter = ReadByteFromArray(image, AnalogDigitalOffset + (2 * i) + 1, _analogDigitalSetting[i].filter);
            }
            _analogOutputSettingTouchOnly = ReadByteArrayFromArray(image, AnalogOutputOffset, _analogOutputSettingTouchOnly);
            for (int i = 0; i < _listHscParameters.Length; i++)
            {
                _listHscParameters[i] = ReadByteArrayFromArray(image, HSCParametersOffset + (12 * i), _listHscParameters[i]);
            }
            CommunicationParametersPort1 = ReadUInt32FromArray(image, CommunicationPortsOffset, CommunicationParametersPort1);
            CommunicationParametersPort2 = ReadUInt32FromArray(image, CommunicationPortsOffset + 4, CommunicationParametersPort2);
            _communicationParametersPort3 = ReadUInt32FromArray(image, CommunicationPortsOffset + 8, _communicationParametersPort3);
            _communicationSlavePort = ReadByteArrayFromArray(image, CommunicationPortsOffset + 12, _communicationSlavePort);
            for (int port = 0; port < 3; port++)
            {
                _communicationOptionsPort[port] = ReadUInt16FromArray(image, CommunicationPortsOffset + 16 + (2 * port), _communicationOptionsPort[port]);
            }
            NetworkDhcpIp = ReadByteFromArray(image, NetworkOffset, NetworkDhcpIp);
            NetworkDhcpDns = ReadByteFromArray(image, NetworkOffset + 1, NetworkDhcpDns);
            networkIpAddress = ReadByteArrayFromArray(image, NetworkOffset + 2, networkIpAddress);
            networkSubnetMask = ReadByteArrayFromArray(image, NetworkOffset + 6, networkSubnetMask);
            networkDefaultGateway = ReadByteArrayFromArray(image, NetworkOffset + 10, networkDefaultGateway);
            networkPrimaryDns = ReadByteArrayFromArray(image, NetworkOffset + 14, networkPrimaryDns);
            networkSecondaryDns = ReadByteArrayFromArray(image, NetworkOffset + 18, networkSecondaryDns);
            for (int i = 0; i < _connectionSetting.Length; i++)
            {
                _connectionSetting[i].SetBinaryDataForFT1A(ReadByteArrayFromArray(image, ConnectionSettingsOffset + (ConnectionSettings.ConnectionSettingsSizeForFT1A * i), new byte[ConnectionSettings.ConnectionSettingsSizeForFT1A]));
            }
            _dstSetting.SetBinaryData(ReadByteArrayFromArray(image, DSTOffset, new byte[DSTSettings.BinaryDataSize]));
        }

        /// <summary>
        /// Starts the settings of a remote I/O slave from defaults: a zeroed image, the connections
        /// back to client/server mix, no DHCP, the network addresses cleared and every
        /// analog/digital input analog with no filter. The remote I/O dialog then writes its own
        /// values.
        /// </summary>
        public void InitializeFunctionAreaSettingForRemoteIOSlave()
        {
            InitializeFunctionAreaSetting();
            for (int i = 0; i < _connectionSetting.Length; i++)
            {
                _connectionSetting[i] = new ConnectionSettings(i, ConnectionSettings.HostType.ClientServerMix);
            }
            NetworkDhcpIp = 0;
            NetworkDhcpDns = 0;
            networkIpAddress = new byte[4];
            networkSubnetMask = new byte[4];
            networkDefaultGateway = new byte[4];
            networkPrimaryDns = new byte[4];
            networkSecondaryDns = new byte[4];
            _analogDigitalSetting = new AnalogDigitalSettingData[8];
        }

        /// <summary>
        /// Whether the controller type of these settings obfuscates (encrypts) the user program
        /// it receives; the current project's type when these settings name none.
        /// </summary>
        public override bool IsSupportedObfuscationOfUserPrograms()
        {
            WindLDR.Globals.Enums.EnumPLCTypes type = GetPLCTypeAsEnum();
            return ((type == WindLDR.Globals.Enums.EnumPLCTypes.Undefined)
                ? Globals.PLCTypeDependentFunctionalities.PLCTypeDependentFunctionality.Instance
                : Globals.PLCTypeDependentFunctionalities.PLCTypeDependentFunctionality.GetInstance(type)).SupportsCODfileEncryption();
        }

        /// <summary>
        /// The code file's 48-byte program header comes before the settings, as for FT1J and FC6A
        /// (the header the code file's writer puts first and its reader takes off).
        /// </summary>
        public override int FunctionAreaSettingsHeaderSize
        {
            get { return 48; }
        }

        public override ILCDSettings LCDSetting
        {
            get { return _lcdSetting; }
            // Setting this property with an ILCDSettings that is not an LCDSettings throws an
            // InvalidCastException.
            set { _lcdSetting = (LCDSettings)value; }
        }

        public DSTSettings DSTSetting { get { return _dstSetting; } set { _dstSetting = value; } }
        public byte[] InputFilters { get { return _inputFilters; } set { _inputFilters = value; } }
        public AnalogDigitalSettingData[] AnalogDigitalSetting { get { return _analogDigitalSetting; } set { _analogDigitalSetting = value; } }

        /// <summary>
        /// Analog output selection of the touch model, one byte per output: 0x00, 0x40 or 0x80.
        /// </summary>
        public byte[] IsAnalogOutputSettingTouchOnly { get { return _analogOutputSettingTouchOnly; } set { _analogOutputSettingTouchOnly = value; } }

        public byte SpecialInputGroup1 { get { return _specialInputGroup[0]; } set { _specialInputGroup[0] = value; } }
        public byte SpecialInputGroup2 { get { return _specialInputGroup[1]; } set { _specialInputGroup[1] = value; } }
        public byte SpecialInputGroup3 { get { return _specialInputGroup[2]; } set { _specialInputGroup[2] = value; } }
        public byte SpecialInputGroup4 { get { return _specialInputGroup[3]; } set { _specialInputGroup[3] = value; } }
        public byte SpecialInputGroup5 { get { return _specialInputGroup[4]; } set { _specialInputGroup[4] = value; } }
        public byte SpecialInputGroup6 { get { return _specialInputGroup[5]; } set { _specialInputGroup[5] = value; } }

        public byte[] ListHSCParametersGroup1 { get { return _listHscParameters[0]; } set { _listHscParameters[0] = value; } }
        public byte[] ListHSCParametersGroup2 { get { return _listHscParameters[1]; } set { _listHscParameters[1] = value; } }
        public byte[] ListHSCParametersGroup3 { get { return _listHscParameters[2]; } set { _listHscParameters[2] = value; } }
        public byte[] ListHSCParametersGroup4 { get { return _listHscParameters[3]; } set { _listHscParameters[3] = value; } }
        public byte[] ListHSCParametersGroup5 { get { return _listHscParameters[4]; } set { _listHscParameters[4] = value; } }
        public byte[] ListHSCParametersGroup6 { get { return _listHscParameters[5]; } set { _listHscParameters[5] = value; } }

        public ConnectionSettings[] ConnectionSetting { get { return _connectionSetting; } set { _connectionSetting = value; } }

        public uint CommunicationParametersPort3 { get { return _communicationParametersPort3; } set { _communicationParametersPort3 = value; } }
        public byte CommunicationSlaveNoPort1 { get { return _communicationSlavePort[0]; } set { _communicationSlavePort[0] = value; } }
        public byte CommunicationSlaveNoPort2 { get { return _communicationSlavePort[1]; } set { _communicationSlavePort[1] = value; } }
        public byte CommunicationSlaveNoPort3 { get { return _communicationSlavePort[2]; } set { _communicationSlavePort[2] = value; } }
        public ushort CommunicationOptionsPort2 { get { return _communicationOptionsPort[1]; } set { _communicationOptionsPort[1] = value; } }
        public ushort CommunicationOptionsPort3 { get { return _communicationOptionsPort[2]; } set { _communicationOptionsPort[2] = value; } }

        public byte NetworkDhcpIp { get; set; }
        public byte NetworkDhcpDns { get; set; }
        public byte[] NetworkIpAddress { get { return networkIpAddress; } set { networkIpAddress = value; } }
        public byte[] NetworkSubnetMask { get { return networkSubnetMask; } set { networkSubnetMask = value; } }
        public byte[] NetworkDefaultGateway { get { return networkDefaultGateway; } set { networkDefaultGateway = value; } }
        public byte[] NetworkPrimaryDns { get { return networkPrimaryDns; } set { networkPrimaryDns = value; } }
        public byte[] NetworkSecondaryDns { get { return networkSecondaryDns; } set { networkSecondaryDns = value; } }

        /// <summary>
        /// Bit 0x10 set: lower word first.
        /// </summary>
        public byte Endian { get; set; }

        /// <summary>
        /// Bit 0x80 set: download from the memory cartridge is enabled.
        /// </summary>
        public byte IsMemoryCartridgeDownloadEnable { get; set; }

        /// <summary>
        /// The two little-endian bytes of the programmed function block count, as the FBD code
        /// file stores them in the settings image.
        /// </summary>
        public byte[] NumberofFunctionBlocksProgrammed
        {
            get
            {
                return new byte[] { arrFunctionAreaSettings[NumberofFunctionBlocksProgrammedOffset], arrFunctionAreaSettings[NumberofFunctionBlocksProgrammedOffset + 1] };
            }
        }

        /// <summary>
        /// Cartridge name of the slot at the given offset (288 slot 1, 304 slot 2).
        /// </summary>
        public override string GetAnalogCartridgeType(int index)
        {
            return (index == CartridgeSlot1Offset) ? SelectedAnalogCatridgeType1 : (index == CartridgeSlot2Offset) ? SelectedAnalogCatridgeType2 : string.Empty;
        }

        /// <summary>
        /// The byte at an offset of the settings image within the two 16-byte cartridge slots,
        /// taken from the cartridge settings the dialog writes; 0 outside them.
        /// </summary>
        private byte GetCartridgeByte(int index, out byte[] slot)
        {
            slot = (index >= CartridgeSlot1Offset && index < CartridgeSlot2Offset) ? AnalogCartridgesSettings1
                : (index >= CartridgeSlot2Offset && index < CartridgeSlot2Offset + 16) ? AnalogCartridgesSettings2 : null;
            int offset = index - ((index < CartridgeSlot2Offset) ? CartridgeSlot1Offset : CartridgeSlot2Offset);
            return (slot != null && offset < slot.Length) ? slot[offset] : (byte)0;
        }

        /// <summary>
        /// Signal type of the cartridge channel whose setting byte is at index (slot offset + 2 or
        /// + 3): the low nibble gives 0-10 V, 0-20 mA, 4-20 mA, thermocouples K, J, R, S, B, E, T,
        /// N, C and Pt100, Pt1000, Ni100, Ni1000; unused when the slot is empty (first byte 0xFF)
        /// or bit 7 is set with code 0.
        /// </summary>
        public override string GetAnalogCartridgeSignalTypeAsString(int index)
        {
            byte[] slot;
            byte setting = GetCartridgeByte(index, out slot);
            string[,] signalTypes =
            {
                { "SIGNAL_TYPE_ITEM_1", "0 to 10V DC" }, { "SIGNAL_TYPE_ITEM_2", "0 to 20mA DC" }, { "SIGNAL_TYPE_ITEM_3", "4 to 20mA DC" },
                { "SIGNAL_TYPE_ITEM_4", "Type K" }, { "SIGNAL_TYPE_ITEM_5", "Type J" }, { "SIGNAL_TYPE_ITEM_6", "Type R" },
                { "SIGNAL_TYPE_ITEM_7", "Type S" }, { "SIGNAL_TYPE_ITEM_8", "Type B" }, { "SIGNAL_TYPE_ITEM_9", "Type E" },
                { "SIGNAL_TYPE_ITEM_10", "Type T" }, { "SIGNAL_TYPE_ITEM_11", "Type N" }, { "SIGNAL_TYPE_ITEM_12", "Type C" },
                { "SIGNAL_TYPE_ITEM_13", "Pt 100" }, { "SIGNAL_TYPE_ITEM_14", "Pt 1000" }, { "SIGNAL_TYPE_ITEM_15", "Ni 100" },
                { "SIGNAL_TYPE_ITEM_16", "Ni 1000" }
            };
            int code = setting & 0x0F;
            if (slot == null || slot[0] == 0xFF || (code == 0 && (setting & 0x80) == 0x80))
            {
                return xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_17", "Unused");
            }
            return xmlResourceManager.GetMLString(signalTypes[code, 0], signalTypes[code, 1]);
        }

        /// <summary>
        /// Data type of the cartridge channel whose setting byte is at index: bits 4-5 give
        /// signed, unsigned, signed with decimal or work data.
        /// </summary>
        public override EnumAnalogCartridgeDataType GetAnalogCartridgeDataTypeAsEnum(int index)
        {
            byte[] slot;
            switch (GetCartridgeByte(index, out slot) & 0x30)
            {
                case 0x10: return EnumAnalogCartridgeDataType.Unsigned;
                case 0x20: return EnumAnalogCartridgeDataType.SignedWithDecimal;
                case 0x30: return EnumAnalogCartridgeDataType.WorkData;
                default: return EnumAnalogCartridgeDataType.Signed;
            }
        }

        /// <summary>
        /// The 2-byte minimum or maximum at index (channel 1 at slot offset + 4/+ 6, channel 2 at
        /// + 10/+ 12), signed; unsigned for work data of a type B or C thermocouple.
        /// </summary>
        public override string GetAnalogCartridgefilterMinMaxValueAsString(int index, EnumAnalogCartridgeDataType dataType, string signalType)
        {
            byte[] slot;
            byte[] value = { GetCartridgeByte(index, out slot), GetCartridgeByte(index + 1, out slot) };
            bool isTypeBorC = signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_8", "Type B") || signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_12", "Type C");
            return (dataType == EnumAnalogCartridgeDataType.WorkData && isTypeBorC) ? BitConverter.ToUInt16(value, 0).ToString() : BitConverter.ToInt16(value, 0).ToString();
        }

        /// <summary>
        /// The filter value of the cartridge channel whose filter byte is at index (channel 1 at
        /// slot offset + 8, channel 2 at + 14).
        /// </summary>
        public override string GetAnalogCartridgeFilterAsString(int index, string signalType, string dataType)
        {
            byte[] slot;
            return GetCartridgeByte(index, out slot).ToString();
        }

        /// <summary>
        /// Type name of the digital I/O cartridge in the slot at the given offset (288 slot 1, 304
        /// slot 2), or the unused text when the slot holds none.
        /// </summary>
        public string GetDigitalCartridgeType(int index)
        {
            string cartridgeType = index == CartridgeSlot1Offset ? SelectedAnalogCatridgeType1
                : index == CartridgeSlot2Offset ? SelectedAnalogCatridgeType2 : null;
            switch (cartridgeType)
            {
                case "FC6A-PN4":
                case "FC6A-PTK4":
                case "FC6A-PTS4":
                case "FC6A-PMK4":
                case "FC6A-PMS4":
                    return cartridgeType;
                default:
                    return LoadString("CARTRIDGE_UNUSE_0");
            }
        }

        /// <summary>
        /// Input filter time of one input of the digital I/O cartridge in slot 1 or 2, as the
        /// cartridge dialog shows it (for example "3 ms").
        /// </summary>
        public string GetDIOCartridgeInputFilterAsString(int slotNo, int inputIndex)
        {
            byte[] settings = slotNo == 1 ? AnalogCartridgesSettings1 : AnalogCartridgesSettings2;
            return LoadString("IDS_" + settings[DIOCartridgeInputFilterOffset + inputIndex] + "_MS");
        }
    }
}
