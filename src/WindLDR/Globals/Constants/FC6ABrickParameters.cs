/*
 * Holds fixed numbers for building and reading FC6A program data: size limits for each area of a
 * code file, byte offsets of header fields, system version codes, and byte and bit values for
 * run/stop behaviour, inputs, high-speed counters, protection, serial and network communication,
 * cartridges and analog inputs. Every member is a compile-time constant, so there is no shared
 * state and no call order. The limits fit together: the header, function area, timer, counter and
 * smallest ladder limits add up exactly to the code file limit. Many byte values are single bits
 * that do not overlap, so they can be ORed into one byte. Others are plain codes that share one
 * field.
 */
namespace WindLDR.Globals.Constants
{
    public class FC6ABrickParameters
    {
        /// <summary>
        /// 18 * 1024 = 18432 bytes; with the header, timer and counter limits below this accounts
        /// for 48 + 18432 + 2048 + 1024 = 21552 bytes of CodeFileMaxSizeInByte.
        /// </summary>
        public const int FunctionAreaSettingMaxSizeInByte = 18 * 1024;
        public const int HeaderAreaSize = 48;
        public const int TimerSettingTableMaxSizeInByte = 2 * 1024;
        public const int CounterSettingTableMaxSizeInByte = 1 * 1024;
        /// <summary>
        /// Three ladder limits exist side by side; only the 72000 one matches
        /// CodeFileMaxSizeInByte, since 93552 - 21552 = 72000.
        /// </summary>
        public const int LadderProgramMaxSizeInByte72000 = 72000;
        public const int LadderProgramMaxSizeInByte384000 = 384000;
        public const int LadderProgramMaxSizeInByte640000 = 640000;
        public const int CommentMaxSizeInByte = 262000;
        /// <summary>
        /// Equals 48 + 18432 + 2048 + 1024 + 72000, the header, function area, timer and counter
        /// tables plus the smallest ladder size, so it has no room for the 384000 or 640000 ladder
        /// sizes or for comment data.
        /// </summary>
        public const int CodeFileMaxSizeInByte = 93552;
        /// <summary>
        /// Header byte offsets; the gap to the next offset is the room a field has, e.g. the header
        /// CRC at 0 runs up to the PLC type code at 4, so 4 bytes, while the PLC and program type
        /// codes at 4 and 6 get 2 bytes each. Every offset stays below HeaderAreaSize (48).
        /// </summary>
        public const int CodeAddressHeaderCRC = 0;
        public const int CodeAddressPLCTypeCode = 4;
        public const int CodeAddressProgramTypeCode = 6;
        public const int CodeAddressFASCRC = 8;
        public const int CodeAddressProgramCRC = 12;
        public const int CodeAddressProgramSize = 16;
        public const int CodeAddressCommentCRC = 20;
        /// <summary>
        /// From here the table size fields are 2 bytes apart, except the remote host table size,
        /// which has 4 bytes up to the text table size at 30.
        /// </summary>
        public const int CodeAddressModbusMasterRequestSize = 24;
        public const int CodeAddressRemoteHostTableSize = 26;
        public const int CodeAddressTextTableSize = 30;
        public const int CodeAddressScriptTableSize = 32;
        public const int CodeAddressEmailTableSize = 34;
        public const int CodeAddressJ1939TableSize = 36;
        public const int CodeAddressFWVersion = 5;


        /// <summary>
        /// Codes rise by one per release, so a newer system version has a greater code; e.g. 1.50
        /// is 6 and 1.60 is 7.
        /// </summary>
        public const int SystemVersion101Code = 1;
        public const int SystemVersion102Code = 2;
        public const int SystemVersion120Code = 3;
        public const int SystemVersion130Code = 4;
        public const int SystemVersion140Code = 5;
        public const int SystemVersion150Code = 6;
        public const int SystemVersion160Code = 7;
        public const int SystemVersion165Code = 8;
        public const int SystemVersion170Code = 9;
        public const int SystemVersion180Code = 10;
        /// <summary>
        /// Shares code 10 with SystemVersion180Code, so a code of 10 alone does not tell these two
        /// apart.
        /// </summary>
        public const int SystemVersion190CodeOnlyFC6BBook = 10;
        public const int SystemVersion200Code = 11;
        public const int SystemVersion210Code = 12;
        public const int SystemVersion220Code = 13;
        public const int SystemVersion230Code = 14;
        public const int SystemVersion240Code = 15;
        public const int SystemVersion250Code = 16;
        public const int SystemVersion260Code = 17;
        public const int SystemVersion270Code = 18;
        public const int SystemVersion280Code = 19;
        public const int SystemVersion290Code = 20;
        /// <summary>
        /// Equals SystemVersion290Code (20), the highest code listed above.
        /// </summary>
        public const int LatestSystemVersionCode = 20;

        public const int CodeAddressReserveAreaStart = 34;
        public const int UnitOfJumpSize = 4;
        /// <summary>
        /// Both use 255, the largest byte value, as their unused marker.
        /// </summary>
        public const byte StopInputUnused = 255;
        public const byte ResetInputUnused = 255;

        public const byte RunStopBackupErrorRun = 0;
        public const byte RunStopBackupErrorStop = 1;

        public const byte RunStopPowerUpKeep = 0;
        public const byte RunStopPowerUpRun = 1;
        public const byte RunStopPowerUpStop = 2;

        public const byte OperationSwitchKeep = 0;
        public const byte OperationSwitchRun = 1;
        /// <summary>
        /// Shares 0 with OperationSwitchKeep, whereas OperationSwitchRun is 1.
        /// </summary>
        public const byte OperationSwitchRunForFC6ACutDown = 0;

        public const byte OSDisable = 0;
        public const byte OSEnable = 1;

        /// <summary>
        /// All 16 bits set; the 32-bit variant sets all 32 bits, and KeepAll clears every bit.
        /// </summary>
        public const int MemoryBackupClearAll = 0xFFFF;
        public const uint MemoryBackupClearAll32 = 0xFFFFFFFFu;
        public const int MemoryBackupKeepAll = 0x0000;


        public const byte AnalogSelection = 0x00;
        /// <summary>
        /// The unchecked byte cast of 0x80 sets only bit 7; AnalogSelection is the same byte with
        /// that bit clear.
        /// </summary>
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
        public const byte SpecialInputUpDownSelection = 7;
        public const byte SpecialInputDownPulse = 8;


        /// <summary>
        /// Edge flags are separate bits (0x10 and 0x20), so enabling both edges gives 0x30, and
        /// either Disable value adds nothing.
        /// </summary>
        public const byte FallingEdgeEnable = 0x10;
        public const byte FallingEdgeDisable = 0x00;
        public const byte RisingEdgeEnable = 0x20;
        public const byte RisingEdgeDisable = 0x00;


        public const byte HSCSingleCNT = 0;
        public const byte HSCSingleCUD = 1;
        public const byte HSCSingleCDP = 2;

        public const byte HSCDualTwoEdge = 1;
        public const byte HSCDualFourEdge = 2;

        /// <summary>
        /// Action codes 0x00, 0x04 and 0x08 use bits 2 and 3; no name exists for 0x0C.
        /// </summary>
        public const byte HSCComparisonActionOutput = 0x00;
        public const byte HSCComparisonActionUserProg = 0x04;
        public const byte HSCComparisonActionNone = 0x08;

        public const byte HSCNumOfComparisonDefault = 16;

        public const byte HSCUseHSCResetInputEnable = 0x80;
        public const byte HSCUseHSCResetInputDisable = 0x00;

        /// <summary>
        /// Overflow (0x01), underflow (0x02) and the six comparison clear bits (0x04 to 0x80) each
        /// own one bit, so all eight together fill 0xFF; every Keep value is 0, leaving its bit
        /// clear.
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
        /// 0xBF is ~0x40 in a byte, so ANDing a setting with it clears only the keep-current-value
        /// bit and keeps the rest.
        /// </summary>
        public const byte KeepHscCurrentValueDisableMask = 0xBF;
        public const byte KeepHscCurrentValueEnable = 0x40;

        public const byte SupportTwoPhaseHSCinGroup1to6 = 0x80;

        public const byte MemoryCartridgeDownloadEnable = unchecked((byte)0x80);
        public const byte MemoryCartridgeDownloadDisable = 0x00;

        /// <summary>
        /// Protection bits: write 0x01 and read 0x02, with 0x03 being both; read prohibit is 0x06,
        /// and 0x07 adds the write bit to it.
        /// </summary>
        public const byte UserProgramUnprotected = 0x00;
        public const byte UserProgramWriteProtect = 0x01;
        public const byte UserProgramReadProtect = 0x02;
        public const byte UserProgramReadWrite = 0x03;
        public const byte UserProgramReadProhibit = 0x06;
        public const byte UserProgramReadProhibitWriteProtect = 0x07;

        /// <summary>
        /// Modes sit in the upper nibble (0x00 to 0x60) while bit 7 chooses how the slave number is
        /// given, so e.g. Modbus RTU slave with a data register slave number is 0x40 | 0x80 = 0xC0.
        /// </summary>
        public const byte CommModeMaintenance = 0x00;
        public const byte CommModeUser = 0x10;
        public const byte CommModeDatalinkMaster = 0x20;
        public const byte CommModeDatalinkSlave = 0x30;
        public const byte CommModeModbusRTUslave = 0x40;
        public const byte CommModeModbusRTUmaster = 0x60;
        public const byte CommSlaveNumberUseDataRegister = 0x80;
        public const byte CommSlaveNumberUseConstant = 0x00;
        public const byte CommunicationParamMaintenanceDefault = 0;
        public const byte CommunicationTimeoutDefault = 50;
        public const byte CommunicationFormatDefault = 23;
        /// <summary>
        /// 0b110111 is 55 (0x37); it differs from CommunicationFormatDefault (23, 0b010111) only in
        /// bit 5 (0x20).
        /// </summary>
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
        public const byte NetWorkIPAddressOctet4DefaultHMI = 10;

        public const byte NetWorkSubnetOctet1Default = 255;
        public const byte NetWorkSubnetOctet2Default = 255;
        public const byte NetWorkSubnetOctet3Default = 255;
        public const byte NetWorkSubnetOctet4Default = 0;

        /// <summary>
        /// Protocol numbers are plain codes, not bits: 0x0F is the unused code and the remote I/O
        /// values start at 0x10.
        /// </summary>
        public const byte ProtocolMaintenance = 0x00;
        public const byte ProtocolUserSever = 0x01;
        public const byte ProtocolUserClient = 0x02;
        public const byte ProtocolModbusClient = 0x08;
        public const byte ProtocolModbusServer = 0x09;
        public const byte ProtocolUnused = 0x0F;
        public const byte ProtocolRemoteIOMaster = 0x10;
        public const byte ProtocolRemoteIOSlave = 0x11;


        /// <summary>
        /// 32-bit option flags, each owning one bit: UDP 0x8000, common data register 0x4000, IP
        /// access control 0x2000, auto connection 0x0002; each alternative is 0, so e.g. UDP with
        /// auto connection is 0x8002.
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
        /// The same five strings appear in FC6AParamteres with the same values, so a change here
        /// needs the matching change there.
        /// </summary>
        public const string DataRegisterForPort1 = "D8100";
        public const string DataRegisterForPort2 = "D8102";
        public const string DataRegisterForPort3 = "D8103";
        public const string DataRegisterForPort4 = "D8040";
        public const string DataRegisterForPort10 = "D8735";

        /// <summary>
        /// CPU codes are not in name order: PC4 is 12 while PC1 and PC3 are 16 and 17.
        /// </summary>
        public const int FC6A_PJ2A = 0;
        public const int FC6A_PK2AV = 1;
        public const int FC6A_PK2AW = 2;
        public const int FC6A_PJ2CP = 3;
        public const int FC6A_PC1 = 16;
        public const int FC6A_PC3 = 17;
        public const int FC6A_PC4 = 12;

        /// <summary>
        /// A separate code set that restarts at 0, so its values overlap the CPU codes above, e.g.
        /// FC6A_PN4 and FC6A_PJ2A are both 0.
        /// </summary>
        public const int FC6A_PN4 = 0;
        public const int FC6A_PTK4 = 1;
        public const int FC6A_PTS4 = 2;
        public const int FC6A_PMK4 = 3;
        public const int FC6A_PMS4 = 4;

        public const int DIO_CARTRIDGE_4OUTPUT = 9;
        public const int DIO_CARTRIDGE_4INPUT = 10;
        public const int DIO_CARTRIDGE_2IN2OUT = 11;

        public const int NotusedDefault = 255;
        /// <summary>
        /// Byte 288; FT1AParameters gives the same value to Slot1StartOffset, with slot 2 sixteen
        /// bytes later.
        /// </summary>
        public const int AnalogCartridgeByteIndex = 288;

        /// <summary>
        /// Integer and BinaryData are both 0, Word is 0x40 and OptionRange 0x10; Celsius (0x20) and
        /// Fahrenheit (0x30) below differ only in bit 4.
        /// </summary>
        public const int Integer = 0;
        public const int Word = 64;
        public const int BinaryData = 0;
        public const int OptionRange = 0x10;

        public const int Celsius = 32;
        public const int Fahrenheit = 48;

        /// <summary>
        /// Input type codes run from 0 to 15, so each fits in the low four bits.
        /// </summary>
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

        public const int IsAutpPing = 0;
        public const int AutoPingRetry = 0;
        public const int PingInterval = 10;
        public const int AutoPingInterval = 600;
        public const int AutoPingOnlineStatusDevice = 0;
        public const int AutoPingOperationStatusDevice = 0;

        public const int SizeOfFilterSettingInBinaryCodes = 2;

        public const int InputFilterGridRowHeight = 21;

        /// <summary>
        /// Byte offsets within a DIO cartridge block: type at 2, one filter byte per input at 3 to
        /// 6, then 9 reserved bytes from 7, ending at offset 16.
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

        /// <summary>
        /// Offsets shared by every cartridge block; the type byte at 0 and the reserved byte at 1
        /// come before the DIO data that starts at 2.
        /// </summary>
        public class CommonCartridgeDataOffset
        {
            public const int CartridgeType = 0;
            public const int Reserved = 1;
        }

        /// <summary>
        /// Data link master and slave reuse the CommMode values 0x20 and 0x30, and the Modbus
        /// master codes continue at 0x60, 0x70 and 0x80.
        /// </summary>
        public const byte DataLinkMaster = 0x20;
        public const byte DataLinkSlave = 0x30;
        public const byte DataLinkMasterDialogCommPort1 = 0x20;
        public const byte DataLinkMasterDialogCommPort2 = 0x30;
        public const byte ModbusRTUMaster = 0x60;
        public const byte ModbusASCIIMaster = 0x70;
        public const byte ModbusTCPMaster = 0x80;

        public const int NumberOfRowsForFC6A40 = 3;
        public const int NumberOfRowsForFC6AOtherThan40 = 2;

        /// <summary>
        /// Standard and cut-down models map ZRN 1 to 4 to consecutive outputs Q0000 to Q0003.
        /// </summary>
        public const string ZRN1ForStandardOrCutdown = "ZRN 1 (Q0000)";
        public const string ZRN2ForStandardOrCutdown = "ZRN 2 (Q0001)";
        public const string ZRN3ForStandardOrCutdown = "ZRN 3 (Q0002)";
        public const string ZRN4ForStandardOrCutdown = "ZRN 4 (Q0003)";

        /// <summary>
        /// The CAN variant steps by two outputs, Q0000, Q0002, Q0004, Q0006; the PWM strings below
        /// follow the same two patterns.
        /// </summary>
        public const string ZRN1ForCan = "ZRN 1 (Q0000)";
        public const string ZRN2ForCan = "ZRN 2 (Q0002)";
        public const string ZRN3ForCan = "ZRN 3 (Q0004)";
        public const string ZRN4ForCan = "ZRN 4 (Q0006)";

        public const string PWM1ForStandardOrCutdown = "PWM 1 (Q0000)";
        public const string PWM2ForStandardOrCutdown = "PWM 2 (Q0001)";
        public const string PWM3ForStandardOrCutdown = "PWM 3 (Q0002)";
        public const string PWM4ForStandardOrCutdown = "PWM 4 (Q0003)";

        public const string PWM1ForCan = "PWM 1 (Q0000)";
        public const string PWM2ForCan = "PWM 2 (Q0002)";
        public const string PWM3ForCan = "PWM 3 (Q0004)";
        public const string PWM4ForCan = "PWM 4 (Q0006)";
    }
}
