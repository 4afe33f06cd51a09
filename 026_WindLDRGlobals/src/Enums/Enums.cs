using System;
using System.ComponentModel;
using WindLDR.Globals;

namespace WindLDR.Globals.Enums
{
    /// <summary>
    /// Register numbers run from 8002 with gaps (8004, 8007, 8026 to 8028, 8030, 8031, 8039 to
    /// 8103, 8107 onward), so members cannot be reached by adding an offset to a neighbour.
    /// </summary>
    public enum SpecialDataRegisterFT1A
    {
        // Major
        PLCType = 8002,
        CartridgeInformation = 8003,

        // 8004 is skipped, undefined spec!

        GeneralErrorCode = 8005,
        UserProgramExecutionErrorCode = 8006,

        // 8007 is skipped, undefined spec!
        ClockReadYear = 8008,
        ClockReadMonth = 8009,
        ClockReadDay = 8010,
        ClockReadDayOfWeek = 8011,
        ClockReadHour = 8012,
        ClockReadMinute = 8013,
        ClockReadSecond = 8014,
        ClockWriteYear = 8015,
        ClockWriteMonth = 8016,
        ClockWriteDay = 8017,
        ClockWriteDayOfWeek = 8018,
        ClockWriteHour = 8019,
        ClockWriteMinute = 8020,
        ClockWriteSecond = 8021,
        ConstantScan = 8022,
        ScanTimeCurrentValue = 8023,
        ScanTimeMaximumValue = 8024,
        ScanTimeMinimumValue = 8025,

        SystemProgramVersion = 8029,

        InterruptInputI0LabelNumber = 8032,
        InterruptInputI2LabelNumber = 8033,
        InterruptInputI3LabelNumber = 8034,
        InterruptInputI5LabelNumber = 8035,
        TimerInputLabelNumber = 8036,
        InterruptInputI6LabelNumber = 8037,
        InterruptInputI7LabelNumber = 8038,

        RS232CControlSignalStatus = 8104,
        RS232CDSRInputControlSignal = 8105,
        RS232CDTROutputControlSignal = 8106,
        /// <summary>
        /// End does not sit next to the last real register, so code that walks from PLCType to End
        /// also visits the gap numbers.
        /// </summary>
        End = 8199
    }

    /// <summary>
    /// Relay numbers are not continuous, so a gap number has no member and a cast of it to this
    /// enum yields an unnamed value.
    /// </summary>
    public enum SpecialInternalRelayFT1A
    {
        // Major
        StartControl = 8000,
        OneSecClockReset = 8001,
        AllOutputOff = 8002,
        CarryBorrow = 8003,
        UserProgramExecutionError = 8004,
        // [Bug #10605],8005 is skipped, undefined spec!

        Clock1 = 8013,
        Clock2 = 8014,
        Clock3 = 8015,
        Clock4 = 8016,
        Clock5 = 8017,
        // [Bug #10605],8018 is skipped, undefined spec!
        // [Bug #10605],8019 is skipped, undefined spec!
        Clock6 = 8020,
        Clock7 = 8021,
        UserCommunicationCancelFlagPort2 = 8022,
        UserCommunicationCancelFlagPort3 = 8023,
        // [Bug #10605],8024 is skipped, undefined spec!
        KeepOutputDuringStop = 8025,

        // [Bug #10605],8026 is skipped, undefined spec!
        // [Bug #10605],8027 is skipped, undefined spec!
        // [Bug #10605],8028 is skipped, undefined spec!
        // [Bug #10605],8029 is skipped, undefined spec!
        // [Bug #10605],8030 is skipped, undefined spec!
        // [Bug #10605],8031 is skipped, undefined spec!
        // [Bug #10605],8032 is skipped, undefined spec!
        // [Bug #10605],8033 is skipped, undefined spec!
        // [Bug #10605],8034 is skipped, undefined spec!
        // [Bug #10605],8035 is skipped, undefined spec!
        // [Bug #10605],8036 is skipped, undefined spec!
        // [Bug #10605],8037 is skipped, undefined spec!
        // [Bug #10605],8038 is skipped, undefined spec!
        // [Bug #10605],8039 is skipped, undefined spec!
        // [Bug #10605],8040 is skipped, undefined spec!
        // [Bug #10605],8041 is skipped, undefined spec!
        // [Bug #10605],8042 is skipped, undefined spec!
        // [Bug #10605],8043 is skipped, undefined spec!
        // [Bug #10605],8044 is skipped, undefined spec!
        // [Bug #10605],8045 is skipped, undefined spec!
        // [Bug #10605],8046 is skipped, undefined spec!
        // [Bug #10605],8047 is skipped, undefined spec!
        // [Bug #10605],8048 is skipped, undefined spec!
        // [Bug #10605],8049 is skipped, undefined spec!
        // [Bug #10605],8050 is skipped, undefined spec!
        // [Bug #10605],8051 is skipped, undefined spec!
        // [Bug #10605],8052 is skipped, undefined spec!
        // [Bug #10605],8053 is skipped, undefined spec!
        // [Bug #10605],8054 is skipped, undefined spec!
        // [Bug #10605],8055 is skipped, undefined spec!
        // [Bug #10605],8056 is skipped, undefined spec!
        // [Bug #10605],8057 is skipped, undefined spec!
        // [Bug #10605],8058 is skipped, undefined spec!
        // [Bug #10605],8059 is skipped, undefined spec!
        // [Bug #10605],8060 is skipped, undefined spec!
        // [Bug #10605],8061 is skipped, undefined spec!
        // [Bug #10605],8062 is skipped, undefined spec!
        // [Bug #10605],8063 is skipped, undefined spec!
        // [Bug #10605],8064 is skipped, undefined spec!
        // [Bug #10605],8065 is skipped, undefined spec!
        // [Bug #10605],8066 is skipped, undefined spec!
        // [Bug #10605],8067 is skipped, undefined spec!
        // [Bug #10605],8068 is skipped, undefined spec!
        // [Bug #10605],8069 is skipped, undefined spec!
        InterruptInputStatusI0 = 8070,
        /// <summary>
        /// Status members follow input order I0, I2, I3, I5, I6, I7 at 8070 to 8075. I1 and I4 have
        /// no slot, so the offset from 8070 is a position in this list, not the input number.
        /// </summary>
        InterruptInputStatusI2 = 8071,
        InterruptInputStatusI3 = 8072,
        InterruptInputStatusI5 = 8073,
        InterruptInputStatusI6 = 8074,
        InterruptInputStatusI7 = 8075,
        // [Bug #10605],8076 is skipped, undefined spec!
        // [Bug #10605],8077 is skipped, undefined spec!
        // [Bug #10605],8078 is skipped, undefined spec!
        // [Bug #10605],8079 is skipped, undefined spec!
        InterruptInputEdgeI0 = 8080,
        /// <summary>
        /// Edge members use the same I0, I2, I3, I5, I6, I7 order as the status block, exactly 10
        /// higher (I5 is 8073 there and 8083 here).
        /// </summary>
        InterruptInputEdgeI2 = 8081,
        InterruptInputEdgeI3 = 8082,
        InterruptInputEdgeI5 = 8083,
        InterruptInputEdgeI6 = 8084,
        InterruptInputEdgeI7 = 8085,
        // [Bug #10605],8086 is skipped, undefined spec!
        // [Bug #10605],8087 is skipped, undefined spec!
        // [Bug #10605],8088 is skipped, undefined spec!
        // [Bug #10605],8089 is skipped, undefined spec!
        // [Bug #10605],8090 is skipped, undefined spec!
        // [Bug #10605],8091 is skipped, undefined spec!
        // [Bug #10605],8092 is skipped, undefined spec!
        // [Bug #10605],8093 is skipped, undefined spec!
        // [Bug #10605],8094 is skipped, undefined spec!
        // [Bug #10605],8095 is skipped, undefined spec!
        // [Bug #10605],8096 is skipped, undefined spec!
        // [Bug #10605],8097 is skipped, undefined spec!
        // [Bug #10605],8098 is skipped, undefined spec!
        // [Bug #10605],8099 is skipped, undefined spec!
        // [Bug #10605],8100 is skipped, undefined spec!
        // [Bug #10605],8101 is skipped, undefined spec!
        // [Bug #10605],8102 is skipped, undefined spec!
        // [Bug #10605],8103 is skipped, undefined spec!
        InitializePulse = 8120,
        OneSecClock = 8121,
        Clock100ms = 8122,
        Clock10ms = 8123,
        TimerCounterPresetValueChangeStatus = 8124,
        InOperationOutput = 8125,
        // [Bug #10605],8126 is skipped, undefined spec!
        // [Bug #10605],8127 is skipped, undefined spec!
        // [Bug #10605],8128 is skipped, undefined spec!
        // [Bug #10605],8129 is skipped, undefined spec!
        // [Bug #10605],8130 is skipped, undefined spec!
        // [Bug #10605],8131 is skipped, undefined spec!
        // [Bug #10605],8132 is skipped, undefined spec!
        // [Bug #10605],8133 is skipped, undefined spec!
        // [Bug #10605],8134 is skipped, undefined spec!
        // [Bug #10605],8135 is skipped, undefined spec!
        // [Bug #10605],8136 is skipped, undefined spec!
        // [Bug #10605],8137 is skipped, undefined spec!
        // [Bug #10605],8138 is skipped, undefined spec!
        // [Bug #10605],8139 is skipped, undefined spec!
        // [Bug #10605],8140 is skipped, undefined spec!
        // [Bug #10605],8141 is skipped, undefined spec!
        // [Bug #10605],8142 is skipped, undefined spec!
        // [Bug #10605],8143 is skipped, undefined spec!
        TimerInterruptStatus = 8144,
        // [Bug #10605],8145 is skipped, undefined spec!
        // [Bug #10605],8146 is skipped, undefined spec!
        // [Bug #10605],8147 is skipped, undefined spec!
        // [Bug #10605],8148 is skipped, undefined spec!
        // [Bug #10605],8149 is skipped, undefined spec!
        ComparisonOutput1 = 8150,
        ComparisonOutput2 = 8151,
        ComparisonOutput3 = 8152,
        /// <summary>
        /// End is 8177, below the last three members' neighbours only by gap, and it does not
        /// follow ComparisonOutput3 directly.
        /// </summary>
        End = 8177
    }


    /// <summary>
    /// Enum Defination representing the type of edges requires for interrupt input
    /// </summary>
    public enum EnumInterEdge
    {
        /// <summary>
        /// The low two bits mark the edge, and BothEdge is the OR of the other two: 0x81 | 0x82 =
        /// 0x83.
        /// </summary>
        FallingEdge = 0x00000081,
        RisingEdge = 0x00000082,
        BothEdge = 0x00000083,
    }


    public enum EnumEmailTextDataType
    {
        /// <summary>
        /// The underlying values are the character codes, so Word is 87 as an int, and a cast from
        /// a char letter gives the member directly.
        /// </summary>
        Word = 'W',
        Integer = 'I',
        Double = 'D',
        Long = 'L',
        Float = 'F',
        String = 'S'
    }

    [Serializable]
    public enum EnumDataTypes
    {
        /// <summary>
        /// The numbering differs from EnumMonitorDataType and EnumOperandSettingDataType (DECW is 1
        /// here and 0 there), so values must not be cast from one of these enums to another.
        /// </summary>
        NoDataType = -1,
        /// <summary>
        /// The data type of instruction tag range rows that apply to every data type; its name is
        /// the key in the instruction tag range files.
        /// </summary>
        Default = -2,
        Word = 0,
        Integer = 16,
        Double = 32,
        Long = 48,
        Float = 112,
        Bit = 255,
        Address = 64,
        Byte = 80,
        DECW = 1,
        DECI = 2,
        DECD = 3,
        DECL = 4,
        DECF = 5,
        HEXW = 6,
        HEXD = 7,
        BINB = 8,
        String = 9
    }

    public enum EnumDeviceType
    {
        OctalBit = 0,
        DecimalBit = 1,
        Word = 2,
        Byte4 = 3
    }

    public enum EnumMacroDataType
    {
        BccType = 0,
        CharacterType = 1,
        HexadecimalType = 2,
        IndirectType = 3,
        BlankType = 4,
        SkipType = 5,
        UnknownType = -1,
        VariableType = 6
    }

    public enum EnumEmailTextBlockType
    {
        Characters = 0,
        DataRegister = 1
    }

    public enum EnumEndianType
    {
        Little = 0,
        Big = 1,
        LinkRegister = 2
    }

    public enum EnumEmailDecimalSymbol
    {
        Period = 0,
        Comma = 1
    }

    public enum EnumEmailSeperator
    {
        Comma = 0,
        Semicolon = 1
    }

    public enum EnumEmailTextDRConversionType
    {
        HEXADECIMAL = 0,
        DECIMAL = 1
    }

    /// <summary>
    /// Enum To Represent the State of the PLC
    /// </summary>
    public enum EnumPLCState
    {
        /// <summary>
        /// Stop is 0, so a default or never-set EnumPLCState reads as Stop, not Off.
        /// </summary>
        Run = 1,
        Off = 2,
        Stop = 0
    }

    /// <summary>
    /// Enum for PLC Details
    /// </summary>
    public enum EnumPLCData
    {
        ConfirmTimCntChanges,

        ClearTimCntChanges,

        ClearError,

        ClearAllData,

        StartPLC,

        StopPLC,

        InitDataLink,

        CalendarType,

        PowerFailure,

        PowerOn,

        DisableProtect,

        EnableProtect
    }


    public enum UndoRedoActionType
    {
        /// <summary>
        /// Only Undefined has a fixed value, and each later member counts up from it, so inserting
        /// or reordering members changes the stored numbers of all the ones after.
        /// </summary>
        [DescriptionAttribute("Undefined")]
        Undefined = 0,

        [DescriptionAttribute("AddRungElement(s)")]
        RungElementAdd,

        [DescriptionAttribute("DeleteRungElement(s)")]
        RungElementDelete,

        [DescriptionAttribute("ReplaceRungElement")]
        RungElementReplace,

        [DescriptionAttribute("AddRungElementArray")]
        RungElementArrayAdd,

        [DescriptionAttribute("DeleteRungElementArray")]
        RungElementArrayDelete,

        [DescriptionAttribute("ChangeRungSize")]
        RungSizeChange,

        [DescriptionAttribute("DeleteRung(s)")]
        RungDelete,

        [DescriptionAttribute("AddRung(s)")]
        RungAdd,

        [DescriptionAttribute("ReplaceRung")]
        RungReplace,

        [DescriptionAttribute("InsertRow")]
        RowInsert,

        [DescriptionAttribute("AppendRow")]
        RowAppend,

        [DescriptionAttribute("DeleteRow")]
        RowDelete,

        [DescriptionAttribute("InsertColumn")]
        ColumnInsert,

        [DescriptionAttribute("AppendColumn")]
        ColumnAppend,

        [DescriptionAttribute("DeleteColumn")]
        ColumnDelete,

        [DescriptionAttribute("LineDraw")]
        LineDraw,

        [DescriptionAttribute("AddOutputEquivalentRungElement(s)")]
        OutputEquivalentRungElementAdd,

        [DescriptionAttribute("JoinRung(s)")]
        RungJoin,

        [DescriptionAttribute("SplitRung(s)")]
        RungSplit,

        [DescriptionAttribute("Enable Rung(s)")]
        RungEnable,

        [DescriptionAttribute("Disable Rung(s)")]
        RungDisable,

        [DescriptionAttribute("Delete Selected Rung(s)")]
        RungArrayDelete,

        [DescriptionAttribute("Insert Selected Rung(s)")]
        RungArrayInsert,

        [DescriptionAttribute("ContinuationLine")]
        ContinuationLine,

        [DescriptionAttribute("Disable Selected Rung(s)")]
        RungArrayDisable,

        [DescriptionAttribute("Enable Selected Rung(s)")]
        RungArrayEnable,

        [DescriptionAttribute("Clipboard Replace")]
        RungListReplace
    }

    public enum EnumRungElementOperation
    {
        [DescriptionAttribute("Remove RungElement")]
        ToBeDeleted = -1,
    }

    public enum EnumSelectionCriteria
    {
        Undefined = -1,
        SelectCoil = 0,
        SelectMultipleCoils = 1,
        SelectRung = 2,
        SelectAll = 3
    }

    public enum EnumCpuModuleTypes
    {
        Host = 0,
        Sub = 1,
    }

    public enum EnumModuleType
    {
        CPU = 0,
        Analog = 1,
        PID = 2,
        HMI = 3,
        Communication = 4,

        ExpansionMaster = 5,
        ExpansionSlave = 6,
        BluetoothCartridge = 7,
        Digital = 8,
        ETC = 9
    }

    public enum ModuleType
    {
        NotSet = 0,
        DigitalIO = 1,
        FunctionalModule = 2
    }

    public enum ModuleIO
    {
        InputDC = 0,
        InputAC = 1,
        OutputRelay = 2,
        OutputTrSink = 3,
        OutputTrSource = 4,
        OutputSSR = 5,
        IODCRelay = 6,
        IOTrSink = 7,
        IOTrSource = 8
    }

    public enum FunctionalModuleType
    {
        Network = 0,
        Analog = 1
    }

    public enum FunctionalModuleIOType
    {
        DeviceNet = 0,
        InterBus = 1,
        LonWorks = 2,
        Other = 3,
        AD = 4,
        DAVoltage = 5,
        DACurrent = 6
    }

    public enum ModuleTypeKey
    {
        CPU_MODULE = 0,
        DIGITAL_INPUT_MODULE = 1,
        DIGITAL_OUTPUT_MODULE = 2,
        DIGITAL_MIXED_IO_MODULE = 3,
        ANALOG_INPUT_MODULE = 4,
        ANALOG_OUTPUT_MODULE = 5,
        ANALOG_MIXED_IO_MODULE = 6,
        PID_MODULE = 7,
        COMMUNICATION_MODULE = 8,
        SAFETY_RELAY_MODULE = 9,
        HMI_MODULE = 10,
        EXPANSION_INTERFACE_MODULE = 11,
        CARTRIDGE_BASE_MODULE = 12,
        DIGITAL_IO_CARTRIDGE = 13,
        ANALOG_IO_CARTRIDGE = 14,
        COMMUNICATION_CARTRIDGE = 15
    }

    public enum FC6ACartridgeType
    {
        [DescriptionAttribute("PJ2A")]
        FC6A_PJ2A = 0,

        [DescriptionAttribute("PK2AV")]
        FC6A_PK2AV = 1,

        [DescriptionAttribute("PK2AW")]
        FC6A_PK2AW = 2,

        [DescriptionAttribute("PJ2CP")]
        FC6A_PJ2CP = 3,

        [DescriptionAttribute("PT4")]
        FC6A_PT4 = 9,

        [DescriptionAttribute("PN4")]
        FC6A_PN4 = 10,

        [DescriptionAttribute("PM4")]
        FC6A_PM4 = 11,

        [DescriptionAttribute("PC1")]
        FC6A_PC1 = 16,

        [DescriptionAttribute("PC3")]
        FC6A_PC3 = 17,

        [DescriptionAttribute("PC4")]
        FC6A_PC4 = 12,

        /// <summary>
        /// Values are not in member order: PC4 is 12 while PC1 and PC3 are 16 and 17, and 4 to 8
        /// and 13 to 15 are not used. 0xFF marks an empty slot.
        /// </summary>
        NOT_USED = 0xFF
    }

    public enum FC6ADIOCartridgeType
    {
        /// <summary>
        /// Numbering here is implicit from 0, so PN4 is 0 in this enum but 10 in FC6ACartridgeType.
        /// The two are not interchangeable by cast.
        /// </summary>
        [DescriptionAttribute("PN4")]
        FC6A_PN4 = 0,

        [DescriptionAttribute("PTK4")]
        FC6A_PTK4,

        [DescriptionAttribute("PTS4")]
        FC6A_PTS4,

        [DescriptionAttribute("PMK4")]
        FC6A_PMK4,

        [DescriptionAttribute("PMS4")]
        FC6A_PMS4,
    }

    public enum FC6AExpansionModuleSamplingTime
    {
        /// <summary>
        /// NON_STANDARD uses bit 0x20, the same bit as OPTIONAL_RANGE in the signal data type enum,
        /// so the two cannot be ORed into one byte without losing track of which one is set.
        /// </summary>
        STANDARD = 0x00,
        NON_STANDARD = 0x20,
    }

    public enum FC6AExpansionModuleTerminalType
    {
        RemovableScrew = 0x00,
        PushIn = 0x01,
    }

    public enum FC6AExpansionModuleDataType
    {
        INTEGER = 0x00,
        WORD = 0x40,
    }

    public enum FC6AExpansionModuleSignalDataType
    {
        /// <summary>
        /// These members step by 0x20 and use bits 0x20 and 0x40 only (FAHRENHEIT is 0x60 = 0x20 |
        /// 0x40), which leaves the low five bits free for a signal type.
        /// </summary>
        BINARY_DATA = 0x00,
        OPTIONAL_RANGE = 0x20,
        CELSIUS_OHM = 0x40,
        FAHRENHEIT = 0x60
    }

    public enum FC6AExpansionModuleSignalType
    {
        /// <summary>
        /// Signal types run from 0x00 to 0x17 and all fit in the low five bits, below the 0x20 step
        /// used by the signal data type.
        /// </summary>
        UNUSED = 0x00,
        VOLTAGE_0_10V = 0x01,
        VOLTAGE_10_10V = 0x02,
        CURRENT_0_20MA = 0x03,
        CURRENT_4_20MA = 0x04,
        K_TYPE_TC = 0x05,
        J_TYPE_TC = 0x06,
        R_TYPE_TC = 0x07,
        S_TYPE_TC = 0x08,
        B_TYPE_TC = 0x09,
        E_TYPE_TC = 0x0A,
        T_TYPE_TC = 0x0B,
        N_TYPE_TC = 0x0C,
        C_TYPE_TC = 0x0D,
        PT100_RTD = 0x0E,
        PT1000_RTD = 0x0F,
        NI100_RTD = 0x10,
        NI1000_RTD = 0x11,
        NTC_THERMISTER = 0x12,
        PTC_THERMISTER = 0x13,
        PTC_THERMISTER_THRESHOLD = 0x14,
        OHM_METER = 0x15,
        EX_CURRENT_0_20MA = 0x16,
        EX_CURRENT_4_20MA = 0x17,
    }

    public enum FC6AExpansionModuleType
    {
        /// <summary>
        /// Digital modules sit at 0x00 to 0x07, analog and communication at 0x20 and up, and the
        /// safety relay module at 0x40. HMI and interface modules are at 0x18 to 0x1A except EXM1M
        /// at 0x2C, and 0xFF means no module.
        /// </summary>
        DIGITAL_16INPUT = 0x00,
        DIGITAL_16OUTPUT = 0x01,
        DIGITAL_32INPUT = 0x02,
        DIGITAL_32OUTPUT = 0x03,
        DIGITAL_8INPUT = 0x04,
        DIGITAL_8OUTPUT = 0x05,
        DIGITAL_4INPUT4OUTPUT = 0x06,
        DIGITAL_16INPUT8OUTPUT = 0x07,
        ANALOG_FC6AJ2Cx = 0x20,
        ANALOG_FC6AJ4Ax = 0x21,
        ANALOG_FC6AJ8Ax = 0x22,
        ANALOG_FC6AK2Ax = 0x23,
        ANALOG_FC6AK4Ax = 0x24,
        ANALOG_FC6AL06Ax = 0x25,
        ANALOG_FC6AL03CNx = 0x26,
        ANALOG_FC6AJ4CNx = 0x27,
        ANALOG_FC6AJ8CUx = 0x28,
        ANALOG_FC6AF2Mx = 0x29,
        ANALOG_FC6AF2MRx = 0x2A,
        ANALOG_FC6AJ4CHxY = 0x2B,
        COMM_FC6ASIF52x = 0x2E,
        HMI_FC6APH1 = 0x18,
        INTERFACE_FC6AEXM2x = 0x19,
        INTERFACE_FC6AEXM1M = 0x2C,
        INTERFACE_FC6AEXM1Sx = 0x1A,
        SAFETY_RELAY_MODULE_FC6ASAK6x = 0x40,
        NO_MODULE = 0xFF,
    }

    public enum FC6ADigitalIOModuleType
    {
        /// <summary>
        /// Implicit numbering from 0 makes N08A1x 16, and NO_MODULE is pinned at 0xFF, so members
        /// added before NO_MODULE keep it unchanged.
        /// </summary>
        FC6A_N08Bx = 0,
        FC6A_N16Bx,
        FC6A_N16B3,
        FC6A_N32B3,
        FC6A_R08x,
        FC6A_R16x,
        FC6A_T08Px,
        FC6A_T16Px,
        FC6A_T16P3,
        FC6A_T32P3,
        FC6A_M08BRx,
        FC6A_M24BRx,
        FC6A_T08Kx,
        FC6A_T16Kx,
        FC6A_T16K3,
        FC6A_T32K3,
        FC6A_N08A1x,
        NO_MODULE = 0xFF,
    }

    public enum MSGInstructionParametersType
    {
        BarGraph = 0,
        WordDevice = 1,
        BitDevice = 2,
        CurrentTime = 3,
        CurrentDate = 4,
        ActivatedTime = 5,
        /// <summary>
        /// ActivitedDate is a member name as written, and callers refer to it by that spelling.
        /// </summary>
        ActivitedDate = 6,
        FormattedText = 7,
        PlainText = 8,
        SpecialCharacter = 9,
        None = 10
    }

    public enum PLCOperatingStatusReplyOffset
    {
        UserProgramProtection = 0x02,
        CPUModuleType = 0x03
    }

    public enum PLCForceStatus
    {
        SuspendedNoOpe = 0x00,
        EnabledNoOpe = 0x01,
        Suspended = 0x02,
        Enabled = 0x03
    }

    public enum FT1APLCOperatingStatusReplyOffset
    {
        UserProgramProtection = 2,
        CPUModuleType = 3,
        CRCcode = 4,
        /// <summary>
        /// Offsets are byte positions in the status reply: CRCcode starts at 4 and ConditionOfForce
        /// is at 12, so the bytes between are taken by the CRC field. The error codes at 13 and 17
        /// are 4 bytes apart.
        /// </summary>
        ConditionOfForce = 12,
        GeneralErrorCode = 13,
        ExecutionErrorCode = 17
    }

    public enum FT1AProgramType
    {
        UnSupportedType = 0x00,
        LadderDiagram = 0x01,
        FunctionBlockDiagram = 0x02
    }

    public enum ForceStatus
    {
        NoForce = 0,
        ForceON = 1,
        ForceOFF = 2
    }

    public enum EnumPLCListType
    {
        /// <summary>
        /// typeNum is 2, the count of the two list types before it.
        /// </summary>
        newType = 0,
        oldType = 1,
        typeNum = 2,
    }

    public enum EnumMonitorDataType
    {
        DECW = 0,
        DECI = 1,
        DECD = 2,
        DECL = 3,
        DECF = 4,
        HEXW = 5,
        HEXD = 6,
        BINW = 7,
        ASCW = 8,
        ASCD = 9,
        BIN1 = 10,
        /// <summary>
        /// After BIN1 = 10 the string members count up implicitly, so STRING_ASCII is 11 and
        /// INVALID is 17. Adding a member before INVALID moves it.
        /// </summary>
        STRING_ASCII,
        STRING_UTF8,
        STRING_SJIS,
        STRING_ISO2022,
        STRING_GB2312,
        STRING_ISO8859_1,
        INVALID
    }

    public enum EnumMonitorDialogType
    {
        DirectMonitor = 0,
        PointWrite = 1,
        DirectSetReset = 2,
        BatchMonitor = 3
    }

    public enum EnumResultInitializePLC
    {
        OK = 0,
        NotSupported = 1,
        ReplyTimeout = 2,
        Failure = 3,
    }

    public enum EnumAddressCheckAndChangeResult
    {
        Success,
        Empty,
        NotDeviceAddress,
        InvalidDeviceAddress,
        InvalidOperandType,
        AddressOutOfRange
    }

    public enum EnumPLCTypes
    {
        Undefined = 0,
        OpenNet = 1,
        FC4A_C10R2 = 2,
        FC4A_C16R2 = 3,
        FC4A_C24R2 = 4,
        FC4A_D20 = 5,
        FC4A_D20R = 6,
        FC4A_D40 = 7,
        FC5A_C10R2 = 8,
        FC5A_C16R2 = 9,
        FC5A_C24R2 = 10,
        FC5A_D16R = 11,
        FC5A_D32 = 12,
        FC5A_D12 = 13,
        FT1A_X12 = 14,
        FT1A_X24 = 15,
        FT1A_X40 = 16,
        FT1A_X48 = 17,
        MAINTENANCE_PROTOCOL = 18,
        FT1A_TOUCH = 19,
        FC6A_C16XXXE = 20,
        FC6A_C24XXXE = 21,
        FC6A_C40XXXE = 22,
        FC6B_C16XXX = 23,
        FC6B_C24XXX = 24,
        FC6B_C40XXX = 25,
        FC6A_C40XXXEJ = 26,
        /// <summary>
        /// From FC6A_C40XXXEJ = 26 the next four members are implicit, 27 to 30. HG5_4_3G_V is 0x3C
        /// = 60 and HG2G_V is 52, so these entries are not in numeric order.
        /// </summary>
        FC6A_D16XXCEE,
        FC6A_D32XXCEE,
        FC6B_D16XXC,
        FC6B_D32XXC,
        HG5_4_3G_V = 0x3c,
        HG2G_V = 52,
        FT2A_TOUCH = 0x90,
        FT1J = 0x91,
    }

    public enum MicroSmartExpansionModuleType
    {
        OTHER_MODULES,
        IO_MODULES,
        ANALOG_L03A1,
        ANALOG_L03AP1,
        ANALOG_J2A1,
        ANALOG_J4CN1,
        ANALOG_J8C1,
        ANALOG_J8AT1,
        ANALOG_K1A1,
        ANALOG_K2C1,
        ANALOG_K4A1,
        FC5A_F2MR2,
        FC5A_F2M2,
        ICL_13A_RR_MM,
        ICL_13A_AA_MM,
        ICL_13A_RR_MM_W,
        ICL_13A_AA_MM_W,
        FC6A_F2MRx,
        FC6A_F2Mx
    }

    public enum MicroSmartExpansionModuleID
    {
        NO_MODULE = 0x00,
        OTHER_MODULES = 0x01,
        TEMPERATURE_MODULE = 0x02,
    }

    public enum ImportProgramTypes
    {
        MainProgram,
        Subroutine,
        UserDefineMacro,
        All,
    }

    public enum ProjectState
    {
        NoProgram = 0,
        Opening = 1,
        Opened = 2,
        ImportingSubroutine = 3,
        Closing = 4,
        ImportingUserDefineMacro = 5,
        ImportingMainProgram = 6
    }

    public enum ProtectProgramMode
    {
        Unprotected = 0,
        WriteProtected = 1,
        ReadProtected = 2,
        ReadWriteProtected = 3,
        ReadProhibited = 4,
        WriteProtectedReadProhibited = 5,
        PasswordProtected = 6
    }

    public enum ProtectionRemovalMode
    {
        ProgramTransfer = 0,
        OnlineEdit = 1,
        VerifyPassword = 2,
        Subroutine = 3,
        SubroutineChangeProtection = 4,
        UserDefineMacro = 5
    }

    public enum SymbolCategory
    {
        DeviceAddress,
        Constant
    }

    public enum SymbolFileType
    {
        SymFile = 0,
        TagFile = 1
    }

    /// <summary>
    /// Kind of an error log entry. Developer and Exception come first, so their numbers stay 0
    /// and 1; the severities and the application-level kinds follow.
    /// </summary>
    public enum ErrorType
    {
        Developer,
        Exception,
        Error,
        Warning,
        Information,
        Critical,
        ApplicationError,
        ApplicationLog
    }

    public enum ExcelColumnNum
    {
        /// <summary>
        /// Column numbers start at 1, matching one-based worksheet column indexing.
        /// </summary>
        NO = 1,
        TYPE_NO = 2,
        TYPE = 3,
        INPUT_SPECIFICATION = 4,
        OUTPUT_SPECIFICATION = 5,
        NOTE = 6,
        QUANTITY = 7
    }

    public enum EnumOperandTypes
    {
        Unused,
        Undefined,
        InputRelay,
        OutputRelay,
        InternalRelay,
        SpecialInternalRelay,
        Timer,
        Counter,
        DataRegister,
        ShiftRegister,
        IntegerOperand,
        HighWord,
        LowWord,
        BcdOrBin,
        Mode,
        Repeat,
        LatchAndData,
        BitSetting,
        LowOrHigh,
        NumberOfDataAndBCC,
        Constant,
        ConstantFloat,
        LinkRegister,
        LinkRegisterBit,
        SpecialType,
        HighSpeed10MsecTimer,
        DigitalSwitch,
        SpecialDataRegister,
        ExtendedDataRegister,
        AsiInternalRelay,
        AsiDataRegister,
        DataRegisterBit,
        TimerCurrent,
        TimerPreset,
        CounterCurrent,
        CounterPreset,
        InputRelayReal,
        OutputRelayReal,
        CalendarClock,
        Current,
        Preset,
        Error,
        ExtraDataRegister,
        ReadOnlySpecialInternalRelay,

        ForceInputStatus,
        ForceInputSetting,
        ForceOutputStatus,
        ForceOutputSetting,
        NonRetentiveDataRegister,
        Invalid,
        BlockRelay,
        AnalogInput,
        TemporaryDevice,
        /// <summary>
        /// Members up to TemporaryDevice are implicit, which gives TemporaryDevice 52. The explicit
        /// 53 onward then follow without a gap, so a member inserted above TemporaryDevice pushes
        /// it to 53, a value TemporaryInternalRelay already holds.
        /// </summary>
        TemporaryInternalRelay = 53,
        TemporaryOutputRelay = 54,
        /// <summary>
        /// This is an alias of TemporaryDevice (52), so conversion to text or a switch on the value
        /// cannot tell the two names apart.
        /// </summary>
        UmacroLocalDevice = EnumOperandTypes.TemporaryDevice,
        UmacroArgument = 55,
        IndexRegister = 56,
        IndirectionDevice = 57,
        /// <summary>
        /// No operand type (for example an operand that is neither timer nor counter).
        /// </summary>
        None = 58,
        CONST_STRING_OPERAND_TYPE = 59,
        CONST_STRING_PRINTF_OPERAND_TYPE = 60,
        CONST_STRING_SCANF_OPERAND_TYPE = 61,
        CONST_TEXT_OPERAND_TYPE = 62,
        CONST_TEXT_PRINTF_OPERAND_TYPE = 63,
        CONST_TEXT_SCANF_OPERAND_TYPE = 64
    }

    public enum EnumOperandFieldType
    {
        EmptyField = 0,
        AllocationNumberType = 1,
        ConstantType = 2,
        RepeatCountType = 3,
        DataType = 4,
        Add = 5,
        Xor = 6,
        Bin = 7,
        BCD = 8,
        WordRead = 9,
        WordWrite = 10,
        SOT = 11,
        AND = 12,
        OR = 13,
        Level = 14,
        ModuleType = 15,
        ConnectionType = 16,
        StringType = 17,
        Invalid = 18
    }

    public enum EnumOperandSettingDataType
    {
        DECW = 0,
        DECI = 1,
        DECD = 2,
        DECL = 3,
        DECF = 4,
        HEXW = 5,
        HEXD = 6,
        BINB = 7,
        EmptyField = 8,
        UMACRO_NOCONSTANT = 9,
        UMACRO_CONSTANT_WORD = 10,
        UMACRO_CONSTANT_INTEGER = 11,
        UMACRO_CONSTANT_DWORD = 12,
        UMACRO_CONSTANT_LONG = 13,
        UMACRO_CONSTANT_FLOAT = 14,
        STRING = 15
    }

    public enum HelpFileType
    {
        WindLDR,
        CurrentPLC,
        OpenNetController,
        FC4A,
        FC5A,
        FC5AWeb,
        FT1A,
        FT1ALad,
        FT1ATouch,
        FT1AFbd,
        FC6AMicroSmart,
        FC6ALadder,
        FC6ACommunication,
        FC6APIDModule,
        NV4,
        FTxJHardware,
        NetworkUsersManual,
        FC6ASafetyRelayModule
    }

    public enum Languages
    {
        English = 0,
        Japanese = 1,
        Spanish = 2,
        German = 3,
        Chinese = 4
    }

    [Flags]
    public enum Search
    {
        /// <summary>
        /// Flags can be combined, for example TagName | Comment = 0x5. FromCurrentPos and Forward
        /// are both 0x40, so a flag test for one is also true for the other, and the name printed
        /// for 0x40 is either one.
        /// </summary>
        [Description("Top")]
        FromTop = 0x10,

        [Description("Current")]
        FromCurrentPos = 0x40,

        [Description("Next")]
        Forward = 0x40,

        [Description("Previous")]
        Backward = 0x80,

        [Description("All")]
        All = 0x100,

        [Description("Tag Name")]
        TagName = 0x1,

        [Description("Allocation Number")]
        AllocationNumber = 0x2,

        [Description("Comment")]
        Comment = 0x4,

        [Description("Rung Comment")]
        RungComment = 0x8,

        [Description("Find Instruction")]
        FindInstruction = 0x200,

        [Description("Selected Area")]
        SelectedArea = 0x400,

        [Description("Search by Operand")]
        SearchByOperand = 0x1000,

    }

    /******************************** Online Edit ***************************/

    public enum OnlineEditConfirmationReply
    {
        Cancel = 0,
        StopAndDownload = 1,
        AllCancelAndReEditTheProgram = 2,
        ContinueOnlineEditing = 3,
        AllCancelAndGoToEditMode = 4,
        GoBackToEditMode = 5
    }

    /// <summary>
    /// Enum for describing the error occurred during online edit check
    /// </summary>
    public enum OnlineEditErrorCode
    {
        NoError = 0,
        PLCNotResponding = 1,
        UserProgramIsDifferent = 2,
        UnknownError = 3,
    }

    /// <summary>
    /// Enum to represent online edit modification type
    /// </summary>
    public enum OnlineEditModificationType
    {
        /// <summary>
        /// The first member is 0 and the next jumps to 2, which makes OnlineEditModifiedFC5A 3.
        /// Nothing is 1.
        /// </summary>
        RuntimeDownloadExceeds600Bytes,
        OnlineEditModifiedFC4A = 2,
        OnlineEditModifiedFC5A
    }

    public enum WindLDROptionsTab
    {
        General,
        Save,
        Resources,
        Customize,
        LadderPreferences,
        FBDPreferences
    }

    public enum FASTab
    {
        Default = 0,
        Inputs = 1,
        MemoryBackup = 2,
        CommunicationPorts = 3,
        KeyMatrix = 4,
        Protection = 5,
        SelfDiagnostic = 6,
        RunStopControl = 7,
        CartridgesAndModules = 8,
        DeviceSettings = 9,
        Network = 10,
        Email = 11,
        Management = 12,
        WebServer = 13,
        Connections = 14,
        CalendarClock = 15,
        LCDSettings = 16,
        HMIModuleConfiguration = 17,
        AccessCtrlSetting = 18,
        EthernetPort1 = 19,
        EthernetPort2 = 20,
    }

    public enum RunTimeDownloadResult
    {
        PartialWriteCancel,
        PartialWriteCompleted,
        PartialWriteExceeds600Bytes,
        PartialWriteCRCCheckSumError,
        PartialWritePLCRunningError,
        TestWriteCompleted,

        TestWriteDialogCancel
    }

    public enum EnumEditorMode
    {
        Edit = 0,
        Monitor = 1,
        Simulation = 2,
        OnlineEdit = 3,
    }

    public enum EnumPrintMode
    {
        Comparing = 0,
        Listing = 1
    }

    public enum UpLoadCommunicationType
    {
        Ascii = 0,
        Binary = 1
    }

    /// <summary>
    /// Each indicator is its own bit, so several can be combined with OR, for example LSD | RSD =
    /// 0x5.
    /// </summary>
    public enum EnumLeftRightIndicators
    {
        LSD = 0x0001,
        LSU = 0x0002,
        RSD = 0x0004,
        RSU = 0x0008
    }

    public enum EnumStopInput
    {
        /// <summary>
        /// On is 0, so a zero byte means On, and NoSetting is 2.
        /// </summary>
        On = 0x00,
        Off = 0x01,
        NoSetting = 0x02
    }

    public enum EnumResetInput
    {
        /// <summary>
        /// The same 0, 1, 2 encoding as EnumStopInput is used here.
        /// </summary>
        On = 0x00,
        Off = 0x01,
        NoSetting = 0x02
    }


    public enum EnumTimerCounterType
    {
        Direct,
        Indirect
    }

    public enum ListingType
    {
        Printing,
        Listing
    }

    public enum EnumOperation
    {
        NotDefined = 0x00,
        AND,
        OR,
        BPS,
        BRD,
        BPP,
        OPENBRACS,
        CLOSEBRACS,
        AUANDXOR
    }

    public enum ModelessDialogs
    {
        All = 0,
        TagNameEditor = 1,
        CrossReferenceDialog = 2,
        CommunicationErrorDialog = 3,
        PLCStatus = 4,
        CustomMonitorDialog = 5,
        AdvancedBatchMonitor = 6,
        AdvBatchMonitorChangeValue = 7,
        FindString = 8,
        FindInstruction = 9,
        ProgramVerify = 10,
        ForceIO = 11,
        UserProgramExecutionErrorHistory = 12,
        Unknown = 13
    }

    public enum ScalingOptions
    {
        FitToRungWidth = 0,
        AdjustTo = 1,
    }

    public enum ZoomSetting
    {
        /// <summary>
        /// Zoom levels are positions in a list, not percentages. Zoom100 is 1 here but 2 in
        /// ZoomPrintSettings.
        /// </summary>
        Zoom200 = 0,
        Zoom100 = 1,
        Zoom75 = 2,
        Zoom50 = 3,
        Zoom25 = 4,
        Custome = 5,
        FitToRungWidth = 6
    }

    public enum ZoomPrintSettings
    {
        /// <summary>
        /// This uses a different index list from ZoomSetting, with Zoom150 inserted at 1. Values
        /// from the two enums cannot be cast into each other.
        /// </summary>
        Zoom200 = 0,
        Zoom150 = 1,
        Zoom100 = 2,
        Zoom75 = 3,
        Zoom50 = 4,
        Zoom25 = 5,
        Zoom10 = 6,
        Auto = 7
    }

    public enum PartialDownloadLoadingMode : byte
    {
        /// <summary>
        /// Values are the ASCII digit characters, so EditMode is 0x30, not 0. They go into a byte
        /// protocol field as text characters.
        /// </summary>
        EditMode = (byte)'0',
        OverWriteMode = (byte)'1',
        DeleteMode = (byte)'2',
        FASMode = (byte)'3'
    }

    public enum ScriptTableResult
    {
        OK,
        OverflowScriptSize
    }

    public enum EnumMonitorSimulationCoilState
    {
        On,
        Off,
        NotSupported
    }

    public enum EnumLadderFileFormat
    {
        NotSet,
        ClipFormat,
        CubIQ100Format,
        CubIQ200Format,
        FA2SysFormat,
        WindLDRFormat
    }

    public enum ExpansionDataRegDataType
    {
        Decimal,
        Hexadecimal,
        String,
        Invalid
    }

    public enum SpecialInput
    {
        NormalInput = 0x00,
        SinglePhaseHighSpeedCounter = 0x01,
        TwoPhaseHighSpeedCounter = 0x02,
        CatchInput = 0x03,
        InterruptInput = 0x04,
        FrequencyInput = 0x05,
        HscResetInput = 0x06,
        Undefined = 0x07
    }

    public enum WSOptions
    {
        /// <summary>
        /// Options are single bits (0x10 is not used), and WSDisable is 0, so it is the absence of
        /// every other bit, not a bit of its own.
        /// </summary>
        WSDisable = 0x0,
        WSEnableSSL = 0x1,
        WSEnable = 0x2,
        WSEnableWebPageEditor = 0x4,
        WSUseSystemPage = 0x8,
        RequireUsernamePassBreforeCGI = 0x20
    }

    public enum EnumWssSSLTLS
    {
        /// <summary>
        /// Each setting is its own bit, so all three together are 0x7.
        /// </summary>
        SSLTLS = 0x1,
        SaveLocation = 0x2,
        UseEmbeddedSelfSignedCertAndPrivateKey = 0x4
    }

    public enum EnumAnalogCartridgeDataType
    {
        Binary,
        OptionalRange,
        Celsius,
        Fahrenheit,
        Resistance,
        Integer,
        Word,
        Empty
    }

    public enum SDCardFormatState
    {
        CommandAccepted,
        FormatingIsInProgress,
        FormatSucess,
        FormatFailed
    }

    /// <summary>
    /// Enum For Setting ACC Tab Mmodes
    /// </summary>
    public enum UserAccountSettingAccessManagement
    {
        /// <summary>
        /// Access levels are bit values from 0x01 to 0x08. Disallow is 0, so it means no bit is
        /// set.
        /// </summary>
        Disallow = 0x00,
        ReadWrite = 0x01,
        ReadOnly = 0x02,
        ReadWrite_toPLCfromAPP = 0x04,
        ReadOnly_toPLCfromAPP = 0x08
    }

    /// <summary>
    /// Enum providing the information that what kind of object is there in <see cref="FTPClient"/> in conjunction with <see cref="Glo.CurrentnetconSetting"/>
    /// variable.
    /// </summary>
    public enum FTPClientSettingCondition
    {
        AllFiles,
        OnlyLatestFile,
        FilesUpdatedWithin24hours,
        FilesUpdatedWithin7days,
        FileName,
    }

    public enum TALVINIAApplications
    {
        None,
        WindConfigure,
        AutomationOrganizerUpdater,
        WindOINV2,
        WindOINV4,
        WindOINV4ForFT2ATouch,
        WindOINV4ForFT1J,
        WindLDR,
        Simulator
    }

    public enum OperandState
    {
        /// <summary>
        /// BlankOperand is 0, so a default OperandState is blank, not Default.
        /// </summary>
        BlankOperand = 0,
        Default = 1
    }

    public enum TextPart
    {
        DISPLAY_TEXT = 0,
        CURSORNAME_TEXT = 1,
        DATA_TEXT = 2,
        TOOLTIP_TEXT = 3
    }
}

namespace WindLDR.Globals.PLCTypeDependentFunctionalities
{
    public enum EnumAnalogType
    {
        AnalogOutput,
        AnalogInput,
        Unknown
    }

    public enum EnumAnalogIOLocation
    {
        /// <summary>
        /// CartridgeSlotAll is 1, so a slot number n maps to CartridgeSlot n with the value n + 1
        /// (slot 2 is 3).
        /// </summary>
        CPUBultIn = 0,
        CartridgeSlotAll = 1,
        CartridgeSlot1 = 2,
        CartridgeSlot2 = 3,
        CartridgeSlot3 = 4,
    }
}

namespace WindLDR.Globals.Enums
{
    /// <summary>
    /// This enum represents the time interval for unit pulse signals.
    /// </summary>
    public enum EnumClock
    {
        /// <summary>
        /// Numbering starts at 1, so 0 is not a valid clock.
        /// </summary>
        Clock1S = 1,
        Clock100Msec = 2,
        Clock10Msec = 3
    }
    public enum EnumConfigurationValidationOfExpansionModulesTypes
    {
        Simple = 0,
        Strict = 1
    }
    public enum EnumApplicationFrameWork
    {
        TagPageClosed = 1000
    }

    public enum EnumConfigurationErrorList
    {
        /// <summary>
        /// Error codes start at 1000, the same base as EnumTagManagerErrorList and
        /// EnumApplicationFrameWork, so a bare number does not say which enum it comes from.
        /// </summary>
        InvalidInsructionListXml = 1000,
        XmlLoadException = 1001,
        InvalidCursorListXML = 1002,
        InvalidIconListXml = 1003,
        InvalidTagRangeListXML = 1004,
        InvalidMenuToolBarXml = 1005,
        InvalidErrorMessageXml = 1006,
        InvalidInsructionInfoXML =1007,
    }

    public enum EnumTagManagerErrorList
    {
        InvalidTagName = 1000,
        InvalidAllocationNumber = 1001,
        DuplicateAllocationNumber = 1002,
    }

    public enum ListType
    {
        Compilation = 0,
        FunctionAreaSetting = 1,
        SearchString = 2,
        None = 3,
    }

    [Flags]
    public enum SymbolProperty
    {
        /// <summary>
        /// Flags combine by OR. For example TagName | Comment = 0xA, and None (0) means no property
        /// is set.
        /// </summary>
        None = 0x0,
        ID = 0x1,
        TagName = 0x2,
        AllocationNumber = 0x4,
        Comment = 0x8,
    }
}
