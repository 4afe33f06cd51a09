/*
 * Holds fixed numbers for FT1A code files: area size limits for the ladder and FBD formats, header
 * byte offsets, system version codes, and byte and bit values for inputs, high-speed counters,
 * protection, cartridges, serial and network communication and analog inputs. Each member is a
 * compile-time constant, so there is no state or call order. Size limits come in per-model sets
 * (X12, touch and other), and each code file limit equals the sum of its header and area limits.
 * Many bit values match FC6ABrickParameters, but some defaults, version codes and register numbers
 * differ.
 */
namespace WindLDR.Globals.Constants
{
    public class FT1AParameters
    {

        /// <summary>
        /// Codes start at 1 for Unused, unlike FC6AParamteres.CommunicationMode, and run without
        /// gaps up to 8; remote I/O master and slave have codes only in this enum.
        /// </summary>
        public enum CommunicationMode
        {
            Unused = 0x01,
            MaintenanceServer = 0x02,
            UserServer = 0x03,
            UserClient = 0x04,
            ModbusServer = 0x05,
            ModbusClient = 0x06,
            RemoteIOMaster = 0x07,
            RemoteIOSlave = 0x08,
        }


        /// <summary>
        /// Function area, timer, counter, label table, ladder and header limits add up to the code
        /// file limits below, separately for each model set.
        /// </summary>
        public const int FunctionAreaSettingMaxSizeInByte = 320;
        public const int TimerSettingTableMaxSizeInByteForX12 = 200;
        public const int TimerSettingTableMaxSizeInByteForOther = 400;

        public const int CounterSettingTableMaxSizeInByteForX12 = 200;
        public const int CounterSettingTableMaxSizeInByteForOther = 400;

        public const int LabelAddressTableMaxSizeInByte = 512;
        public const int LadderProgramMaxSizeInByteForX12 = 12000;
        public const int LadderProgramMaxSizeInByteForOther = 47400;
        public const int LadderProgramMaxSizeInByteForTouch = 94800;

        public const int HeaderAreaSize = 48;
        /// <summary>
        /// Equals 48 + 320 + 200 + 200 + 512 + 12000 using the X12 tables.
        /// </summary>
        public const int CodeFileMaxSizeInByteForX12 = 13280;
        /// <summary>
        /// Equals 48 + 320 + 400 + 400 + 512 + 94800; the touch set reuses the other-model timer
        /// and counter sizes.
        /// </summary>
        public const int CodeFileMaxSizeInByteForTouch = 96480;
        /// <summary>
        /// Equals 48 + 320 + 400 + 400 + 512 + 47400 = 49080.
        /// </summary>
        public const int CodeFileMaxSizeInByteForOther = 49080;

        /// <summary>
        /// FBD limits: header, function area, timer, counter, analog input, FB address and
        /// execution tables, output and internal relay FBs and FB data add up to the two FBD code
        /// file limits at the end of this group.
        /// </summary>
        public const int HeaderAreaSizeFBD = 48;
        public const int FunctionAreaSettingMaxSizeInByteFBD = 320;
        public const int TimerSettingTableMaxSizeInByteForOtherFBD = 400;
        public const int CounterSettingTableMaxSizeInByteForOtherFBD = 400;
        public const int AnalogInputSettingsMaxSizeInByteFBD = 128;
        public const int FBAddressTableMaxSizeInByteFBD = 2800;
        public const int FBExecutionTableMaxSizeInByteFBD = 2800;
        public const int OutputFBsMaxSizeInByteFBD = 144;
        public const int InternalrelayFBsMaxSizeInByteFBD = 2048;
        public const int FBDataTableMaxSizeInByteFBD = 38000;
        public const int TimerSettingTableMaxSizeInByteForX12FBD = 200;
        public const int CounterSettingTableMaxSizeInByteForX12FBD = 200;
        public const int AnalogInputSettingsMaxSizeInByteForX12FBD = 8;
        public const int FBAddressTableMaxSizeInByteForX12FBD = 800;
        public const int FBExecutionTableMaxSizeInByteForX12FBD = 800;
        public const int OutputFBsMaxSizeInByteForX12FBD = 8;
        public const int InternalrelayFBsMaxSizeInByteForX12FBD = 512;
        public const int FBDataTableMaxSizeInByteForX12FBD = 10000;
        /// <summary>
        /// 48 + 320 + 200 + 200 + 8 + 800 + 800 + 8 + 512 + 10000 = 12896.
        /// </summary>
        public const int CodeFileMaxSizeInByteForX12FBD = 12896;
        /// <summary>
        /// 48 + 320 + 400 + 400 + 128 + 2800 + 2800 + 144 + 2048 + 38000 = 47088.
        /// </summary>
        public const int CodeFileMaxSizeInByteForOtherFBD = 47088;


        /// <summary>
        /// Same header offsets as FC6A up to 24; here the remote host table size has only 2 bytes
        /// before the circuit table size at 28, and offset 34 holds a comment data size rather than
        /// an email table size.
        /// </summary>
        public const int CodeAddressHeaderCRC = 0;
        public const int CodeAddressPLCTypeCode = 4;
        public const int CodeAddressProgramTypeCode = 6;

        public const int CodeAddressFASCRC = 8;
        public const int CodeAddressProgramCRC = 12;
        public const int CodeAddressProgramSize = 16;
        public const int CodeAddressModbusMasterRequestSize = 24;
        public const int CodeAddressRemoteHostTableSize = 26;
        public const int CodeAddressCircuitTableSize = 28;
        public const int CodeAddressTextTableSize = 30;
        public const int CodeAddressScriptTableSize = 32;
        public const int CodeAddressCommentDataSize = 34;
        public const int CodeAddressFWVersion = 5;

        /// <summary>
        /// Codes are not in version order across families: 2.40 and 2.50 take 9 and 10 while touch
        /// 4.00 and 4.01 take 7 and 8, so the two lists interleave and each has its own latest
        /// value.
        /// </summary>
        public const int SystemVersion100Code = 1;
        public const int SystemVersion110Code = 2;
        public const int SystemVersion200Code = 3;
        public const int SystemVersion202Code = 4;
        public const int SystemVersion203Code = 5;
        public const int SystemVersion210Code = 6;
        public const int SystemVersion240Code = 9;
        public const int SystemVersion250Code = 10;
        public const int SystemVersionForTouch400Code = 7;
        public const int SystemVersionForTouch401Code = 8;
        public const int LatestSystemVersion = 10;
        public const int LatestSystemVersionForTouch = 8;

        public const int DataRegisterMaxAllocationForX12 = 400;
        public const int DataRegisterMaxAllocationForOther = 1000;
        public const int CodeAddressReserveAreaStart = 34;

        public const byte StopInputUnused = 255;
        public const byte ResetInputUnused = 255;

        public const byte RunStopBackupErrorRun = 0;
        public const byte RunStopBackupErrorStop = 1;

        public const byte RunStopPowerUpKeep = 0;
        public const byte RunStopPowerUpRun = 1;
        public const byte RunStopPowerUpStop = 2;

        /// <summary>
        /// Single-bit masks; unlike the FC6A set, there is no 0x04 or 0x800 entry, and 0x100 is
        /// named a download error.
        /// </summary>
        public struct GeneralErrorCodeMask
        {
            public const int PowerFailure = 0x1;
            public const int WatchdogTimerError = 0x2;
            public const int UserProgramCRCError = 0x8;
            public const int TIMCNTValueChangeError = 0x10;
            public const int KeepDataError = 0x40;
            public const int UserPrgramSyntaxError = 0x80;
            public const int UserProgramDownloadError = 0x100;
            public const int SystemError = 0x200;
            public const int ClockError = 0x400;
            public const int MemoryCartridgeTransferError = 4096;
            public const int UserProgramExecutionError = 8192;
            public const int SDAccessError = 16384;
        }



        /// <summary>
        /// 0xFFFF sets all 16 bits; this class has no 32-bit clear-all value.
        /// </summary>
        public const int MemoryBackupClearAll = 0xFFFF;
        public const int MemoryBackupKeepAll = 0x0000;


        /// <summary>
        /// The touch-only selection uses bit 6 (0x40), apart from the digital bit 7 (0x80); analog
        /// is both bits clear.
        /// </summary>
        public const byte AnalogTouchOnlySelection = 0x40;
        public const byte AnalogSelection = 0x00;
        public const byte DigitalSelection = unchecked((byte)0x80);
        public const byte AnalogInputFilterDefault = 10;
        public const byte DigitalInputFilterDefault = 3;
        public const byte DigitalOnThreasholdDefault = 100;
        public const byte DigitalOffThreasholdDefault = 50;
        public const byte InputFilterDefault = 3;

        public const byte SpecialInputNormal = 1;
        public const byte SpecialInputHSCDual = 2;
        public const byte SpecialInputHSCSingle = 3;
        public const byte SpecialInputInterrupt = 4;
        public const byte SpecialInputCatch = 5;
        public const byte SpecialInputFrequency = 6;
        /// <summary>
        /// Code 7 is the reset input here, whereas FC6A uses 7 for up/down selection.
        /// </summary>
        public const byte SpecialInputReset = 7;

        /// <summary>
        /// Edge bits 0x10 and 0x20 combine to 0x30 when both edges are enabled.
        /// </summary>
        public const byte FallingEdgeEnable = 0x10;
        public const byte FallingEdgeDisable = 0x00;
        public const byte RisingEdgeEnable = 0x20;
        public const byte RisingEdgeDisable = 0x00;


        /// <summary>
        /// Single-phase modes stop at CUD (1); there is no CDP code as in FC6A.
        /// </summary>
        public const byte HSCSingleCNT = 0;
        public const byte HSCSingleCUD = 1;

        public const byte HSCDualTwoEdge = 1;
        public const byte HSCDualFourEdge = 2;

        /// <summary>
        /// 0x00, 0x04 and 0x08 use bits 2 and 3; 0x0C has no name.
        /// </summary>
        public const byte HSCComparisonActionOutput = 0x00;
        public const byte HSCComparisonActionUserProg = 0x04;
        public const byte HSCComparisonActionNone = 0x08;

        public const byte HSCNumOfComparisonDefault = 16;

        public const byte HSCUseHSCResetInputEnable = 0x80;
        public const byte HSCUseHSCResetInputDisable = 0x00;

        /// <summary>
        /// Overflow and underflow use bits 0 and 1 and the comparison clear bits use 2 to 7, so all
        /// of them set give 0xFF.
        /// </summary>
        public const byte HSCOverFlowDisable = 0x00;
        public const byte HSCOverFlowEnable = 0x01;

        public const byte HSCUnderFlowDisable = 0x00;
        public const byte HSCUnderFlowEnable = 0x02;

        public const byte HSCComparison1Keep = 0x00;
        public const byte HSCComparison1Clear = 0x04;
        public const byte HSCComparison2Keep = 0x00;
        public const byte HSCComparison2Clear = 0x08;
        public const byte HSCComparison3Keep = 0x00;
        public const byte HSCComparison3Clear = 0x10;
        public const byte HSCComparison4Keep = 0x00;
        public const byte HSCComparison4Clear = 0x20;
        public const byte HSCComparison5Keep = 0x00;
        public const byte HSCComparison5Clear = 0x40;
        public const byte HSCComparison6Keep = 0x00;
        public const byte HSCComparison6Clear = 0x80;

        public const byte HSCOutputlabelNumberDefault = 0;
        public const byte HSCStartDataRegisterInitialVal = 0;

        public const byte KeepHscCurrentValueDisable = 0x00;
        /// <summary>
        /// 0xBF is ~0x40, so ANDing with it clears only the keep bit.
        /// </summary>
        public const byte KeepHscCurrentValueDisableMask = 0xBF;
        public const byte KeepHscCurrentValueEnable = 0x40;

        public const byte MemoryCartridgeDownloadEnable = unchecked((byte)0x80);
        public const byte MemoryCartridgeDownloadDisable = 0x00;

        /// <summary>
        /// Read and write protect are bits 1 and 0, so 0x03 is both; 0x07 is read prohibit (0x06)
        /// plus write protect.
        /// </summary>
        public const byte UserProgramUnprotected = 0x00;
        public const byte UserProgramWriteProtect = 0x01;
        public const byte UserProgramReadProtect = 0x02;
        public const byte UserProgramReadWrite = 0x03;
        public const byte UserProgramReadProhibit = 0x06;
        public const byte UserProgramReadProhibitWriteProtect = 0x07;

        /// <summary>
        /// Same layout as FC6A: type at 2, filters at 3 to 6, then 9 reserved bytes ending at
        /// offset 16, which is the distance between the two slot start offsets.
        /// </summary>
        public class DIOCartridgeDataOffset
        {
            public const int DIOCatrtridgeType = 2;
            public const int FilterSettingIN0 = 3;
            public const int FilterSettingIN1 = 4;
            public const int FilterSettingIN2 = 5;
            public const int FilterSettingIN3 = 6;
            public const int ReservedStart = 7;
            public const int ReservedSize = 9;
        }

        public class CommonCartridgeDataOffset
        {
            public const int CartridgeType = 0;
            public const int Reserved = 1;
            /// <summary>
            /// Slot blocks start at 288 and 304, 16 bytes apart; 288 is also
            /// AnalogCartridgeByteIndex.
            /// </summary>
            public const int Slot1StartOffset = 288;
            public const int Slot2StartOffset = 304;
        }

        /// <summary>
        /// Mode values sit in the upper nibble and bit 7 picks a data register or a constant slave
        /// number, e.g. 0x40 | 0x80 = 0xC0 for a Modbus RTU slave whose number comes from a
        /// register.
        /// </summary>
        public const byte CommModeMaintenance = 0x00;
        public const byte CommModeUser = 0x10;
        public const byte CommModeModbusRTUslave = 0x40;
        public const byte CommModeModbusRTUmaster = 0x60;
        public const byte CommSlaveNumberUseDataRegister = 0x80;
        public const byte CommSlaveNumberUseConstant = 0x00;
        /// <summary>
        /// 0xFF here, where FC6A uses 0x00 for the same setting.
        /// </summary>
        public const byte CommunicationParamMaintenanceDefault = 0xFF;
        public const byte CommunicationTimeoutDefault = 50;
        public const byte CommunicationFormatDefault = 23;
        public const byte CommunicationFormatModbusRTUDefault = 0b110111;
        public const byte CommunicationModeDefault = 0;
        public const byte BigEndian = 0x00;
        public const byte LittleEndian = 0x10;

        public const byte WatchDogTimerPresetDefault = 4;

        public const byte NetworkDhcpIPEnable = 0x01;
        public const byte NetworkDhcpIPDisable = 0x00;
        public const byte NetworkDhcpDNSEnable = 0x01;
        public const byte NetworkDhcpDNSDisable = 0x00;

        public const byte NetWorkIPAddressOctet1Default = 192;
        public const byte NetWorkIPAddressOctet2Default = 168;
        public const byte NetWorkIPAddressOctet3Default = 1;
        public const byte NetWorkIPAddressOctet4Default = 5;

        public const byte NetWorkSubnetOctet1Default = 255;
        public const byte NetWorkSubnetOctet2Default = 255;
        public const byte NetWorkSubnetOctet3Default = 255;
        public const byte NetWorkSubnetOctet4Default = 0;

        public const byte ProtocolMaintenance = 0x00;
        public const byte ProtocolUserSever = 0x01;
        public const byte ProtocolUserClient = 0x02;
        /// <summary>
        /// UDP (0x03) is a protocol code only in this class; the other codes match FC6A, with 0x0F
        /// as unused.
        /// </summary>
        public const byte ProtocolUserUDP = 0x03;
        public const byte ProtocolModbusClient = 0x08;
        public const byte ProtocolModbusServer = 0x09;
        public const byte ProtocolUnused = 0x0F;
        public const byte ProtocolRemoteIOMaster = 0x10;
        public const byte ProtocolRemoteIOSlave = 0x11;


        /// <summary>
        /// Same 32-bit option bits as FC6A, e.g. UDP plus IP access control is 0x8000 | 0x2000 =
        /// 0xA000.
        /// </summary>
        public const int OptionsTCP = 0x00000000;
        public const int OptionsUDP = 0x00008000;
        public const int OptionsCommonDRUnused = 0x00000000;
        public const int OptionsCommonDRUsed = 0x00004000;
        public const int OptionsAccessCtrlNotAccess = 0x00000000;
        public const int OptionsAccessCtrlIPAddress = 0x00002000;
        public const int OptionsAutoConnectionDisable = 0x00000000;
        public const int OptionsAutoConnectionEnable = 0x00000002;

        public const byte SeparatingCharacterSemicolon = 0x00;
        public const byte SeparatingCharacterComma = 0x02;

        public const byte DecimalSymbolComma = 0x00;
        public const byte DecimalSymbolPeriod = 0x01;

        /// <summary>
        /// Port registers are D-prefixed strings, while the network registers below are plain
        /// numbers; only three connections are listed, 4 apart starting at 8110.
        /// </summary>
        public const string DataRegisterForPort2 = "D8027";
        public const string DataRegisterForPort3 = "D8028";
        public const int DataRegisterForMacAddress = 8078;
        public const int DataRegisterForIPAddress = 8084;
        public const int DataRegisterForSubnetMask = 8088;
        public const int DataRegisterForDefaultGW = 8092;
        public const int DataRegisterForConnectionMode = 8107;
        public const int DataRegisterForIPAddressOfConnection1 = 8110;
        public const int DataRegisterForIPAddressOfConnection2 = 8114;
        public const int DataRegisterForIPAddressOfConnection3 = 8118;

        /// <summary>
        /// Cartridge codes with the same names and values as in FC6ABrickParameters; the two sets
        /// overlap at 0 to 3.
        /// </summary>
        public const int FC6A_PJ2A = 0;
        public const int FC6A_PK2AV = 1;
        public const int FC6A_PK2AW = 2;
        public const int FC6A_PJ2CP = 3;

        public const int FC6A_PN4 = 0;
        public const int FC6A_PTK4 = 1;
        public const int FC6A_PTS4 = 2;
        public const int FC6A_PMK4 = 3;
        public const int FC6A_PMS4 = 4;


        public const int DIO_CARTRIDGE_4OUTPUT = 9;
        public const int DIO_CARTRIDGE_4INPUT = 10;
        public const int DIO_CARTRIDGE_2IN2OUT = 11;

        public const int NotusedDefault = 255;
        public const int AnalogCartridgeByteIndex = 288;

        /// <summary>
        /// Celsius 0x20 and Fahrenheit 0x30 differ only in bit 4; the input type codes 0 to 15
        /// below fit in the low four bits.
        /// </summary>
        public const int Integer = 0;
        public const int Word = 64;
        public const int BinaryData = 0;
        public const int OptionRange = 0x10;

        public const int Celsius = 32;
        public const int Fahrenheit = 48;

        public const int Voltage0_10V = 0;
        public const int Current0_20mA = 1;
        public const int Current4_20mA = 2;
        public const int Kthermocouple = 3;
        public const int Jthermocouple = 4;
        public const int Rthermocouple = 5;
        public const int Sthermocouple = 6;
        public const int Bthermocouple = 7;
        public const int Ethermocouple = 8;
        public const int Tthermocouple = 9;
        public const int Nthermocouple = 10;
        public const int Cthermocouple = 11;
        public const int Pt100RTD = 12;
        public const int Pt1000RTD = 13;
        public const int Ni100RTD = 14;
        public const int Ni1000RTD = 15;

        public const int NumberOfFilters = 8;
        public const int SizeOfFilterSettingInBinaryCodes = 2;
        public const int UnitOfJumpSize = 4;

        public const int NumberOfAnalogOutputSettingTouchOnly = 1;
    }
}
