/*
 * Declares the numeric codes the program stores, compares and casts for controller registers and
 * relays, module and cartridge kinds, data and operand types, reply positions, editor and dialog
 * states, and search and access options. Every type here is an enum, so there is no shared state
 * and no order of calls, only fixed values. In many of the enums the first members carry small
 * numbers and later members start at 256, which keeps the two groups apart. A few types are bit
 * sets, several members are aliases that share a value, and some members carry
 * DescriptionAttribute text that reflection can read. System supplies Serializable and Flags,
 * System.ComponentModel supplies Description, and a second namespace holds the two analog enums.
 */
using System;
using System.ComponentModel;
using WindLDR.Globals;

namespace WindLDR.Globals.Enums
{
    /// <summary>
    /// Each member's value is the register number itself, so casting a member to int gives the
    /// address directly (PLCType gives 8002). The numbering has gaps, so Enum.IsDefined returns
    /// false for numbers such as 8004, 8026 or 8050, and code that steps through a range cannot
    /// expect every number to have a name. No member is 0, so an unassigned field of this type
    /// holds a value that ToString prints as "0".
    /// </summary>
    public enum SpecialDataRegisterFT1A
    {
        // Major
        PLCType = 8002,
        CartridgeInformation = 8003,

        // 8004 is skipped, undefined spec!

        GeneralErrorCode = 8005,
        /// <summary>
        /// The error registers sit at 8005 and 8006, with no member at 8004 or 8007 on either side.
        /// A cast such as (SpecialDataRegisterFT1A)8007 still compiles and runs, but the result has
        /// no name.
        /// </summary>
        UserProgramExecutionErrorCode = 8006,

        // 8007 is skipped, undefined spec!
        ClockReadYear = 8008,
        ClockReadMonth = 8009,
        ClockReadDay = 8010,
        ClockReadDayOfWeek = 8011,
        ClockReadHour = 8012,
        ClockReadMinute = 8013,
        ClockReadSecond = 8014,
        /// <summary>
        /// The read block (8008–8014) and the write block (8015–8021) both list year, month, day,
        /// day of week, hour, minute and second in the same order. Each write register is therefore
        /// its read register plus 7: ClockReadHour 8012 + 7 = ClockWriteHour 8019. Reordering
        /// either block breaks that offset.
        /// </summary>
        ClockWriteYear = 8015,
        ClockWriteMonth = 8016,
        ClockWriteDay = 8017,
        ClockWriteDayOfWeek = 8018,
        ClockWriteHour = 8019,
        ClockWriteMinute = 8020,
        ClockWriteSecond = 8021,
        /// <summary>
        /// ConstantScan is 8022 and the three scan time registers follow at 8023 (current), 8024
        /// (maximum) and 8025 (minimum). Nothing is named from 8026 to 8028, and the next member is
        /// SystemProgramVersion at 8029.
        /// </summary>
        ConstantScan = 8022,
        ScanTimeCurrentValue = 8023,
        ScanTimeMaximumValue = 8024,
        ScanTimeMinimumValue = 8025,

        SystemProgramVersion = 8029,

        /// <summary>
        /// The label number registers run 8032–8038 for inputs I0, I2, I3 and I5, then the timer,
        /// then I6 and I7. Because the timer entry sits between I5 and I6, I6 is 8037 and not 8036.
        /// Any offset taken from InterruptInputI0LabelNumber has to skip position 4.
        /// </summary>
        InterruptInputI0LabelNumber = 8032,
        InterruptInputI2LabelNumber = 8033,
        InterruptInputI3LabelNumber = 8034,
        InterruptInputI5LabelNumber = 8035,
        /// <summary>
        /// The timer input entry lies inside the interrupt block at 8036. A loop over 8032..8038
        /// reaches it as the fifth value, between I5 and I6.
        /// </summary>
        TimerInputLabelNumber = 8036,
        InterruptInputI6LabelNumber = 8037,
        InterruptInputI7LabelNumber = 8038,

        /// <summary>
        /// The three RS232C registers are consecutive, 8104 to 8106, after a span from 8039 to 8103
        /// that has no names.
        /// </summary>
        RS232CControlSignalStatus = 8104,
        RS232CDSRInputControlSignal = 8105,
        RS232CDTROutputControlSignal = 8106,
        /// <summary>
        /// End (8199) is the largest value in the type; the highest register it names is 8106. A
        /// loop bounded by End also visits numbers such as 8107 that have no member.
        /// </summary>
        End = 8199
    }

    /// <summary>
    /// As in the register enum, each value is the relay number itself, for example StartControl is
    /// 8000. The spans between members have no names, and Enum.IsDefined is false for them, as it
    /// is for 8010.
    /// </summary>
    public enum SpecialInternalRelayFT1A
    {
        // Major
        StartControl = 8000,
        OneSecClockReset = 8001,
        AllOutputOff = 8002,
        CarryBorrow = 8003,
        /// <summary>
        /// UserProgramExecutionError is 8004. Nothing is named from 8005 to 8012, and the next
        /// member is Clock1 at 8013.
        /// </summary>
        UserProgramExecutionError = 8004,
        // 8005 is skipped, undefined spec!

        Clock1 = 8013,
        /// <summary>
        /// Clock1 to Clock5 run from 8013 to 8017, and Clock6 and Clock7 continue at 8020 and 8021.
        /// The rule Clock n = 8012 + n therefore holds only for n up to 5; Clock6 is 8020, not
        /// 8018.
        /// </summary>
        Clock2 = 8014,
        Clock3 = 8015,
        Clock4 = 8016,
        Clock5 = 8017,
        // 8018 is skipped, undefined spec!
        // 8019 is skipped, undefined spec!
        Clock6 = 8020,
        Clock7 = 8021,
        /// <summary>
        /// The cancel flags are numbered by port: port 2 is 8022 and port 3 is 8023, so for these
        /// two the relay number is 8020 plus the port number. No member names a port 1 flag.
        /// </summary>
        UserCommunicationCancelFlagPort2 = 8022,
        UserCommunicationCancelFlagPort3 = 8023,
        // 8024 is skipped, undefined spec!
        KeepOutputDuringStop = 8025,

        // 8026 is skipped, undefined spec!
        // 8027 is skipped, undefined spec!
        // 8028 is skipped, undefined spec!
        // 8029 is skipped, undefined spec!
        // 8030 is skipped, undefined spec!
        // 8031 is skipped, undefined spec!
        // 8032 is skipped, undefined spec!
        // 8033 is skipped, undefined spec!
        // 8034 is skipped, undefined spec!
        // 8035 is skipped, undefined spec!
        // 8036 is skipped, undefined spec!
        // 8037 is skipped, undefined spec!
        // 8038 is skipped, undefined spec!
        // 8039 is skipped, undefined spec!
        // 8040 is skipped, undefined spec!
        // 8041 is skipped, undefined spec!
        // 8042 is skipped, undefined spec!
        // 8043 is skipped, undefined spec!
        // 8044 is skipped, undefined spec!
        // 8045 is skipped, undefined spec!
        // 8046 is skipped, undefined spec!
        // 8047 is skipped, undefined spec!
        // 8048 is skipped, undefined spec!
        // 8049 is skipped, undefined spec!
        // 8050 is skipped, undefined spec!
        // 8051 is skipped, undefined spec!
        // 8052 is skipped, undefined spec!
        // 8053 is skipped, undefined spec!
        // 8054 is skipped, undefined spec!
        // 8055 is skipped, undefined spec!
        // 8056 is skipped, undefined spec!
        // 8057 is skipped, undefined spec!
        // 8058 is skipped, undefined spec!
        // 8059 is skipped, undefined spec!
        // 8060 is skipped, undefined spec!
        // 8061 is skipped, undefined spec!
        // 8062 is skipped, undefined spec!
        // 8063 is skipped, undefined spec!
        // 8064 is skipped, undefined spec!
        // 8065 is skipped, undefined spec!
        // 8066 is skipped, undefined spec!
        // 8067 is skipped, undefined spec!
        // 8068 is skipped, undefined spec!
        // 8069 is skipped, undefined spec!
        InterruptInputStatusI0 = 8070,
        /// <summary>
        /// The six status relays, 8070 to 8075, cover inputs I0, I2, I3, I5, I6 and I7, with no I1
        /// or I4. The sixth relay belongs to I7, not to a sixth consecutive input number.
        /// </summary>
        InterruptInputStatusI2 = 8071,
        InterruptInputStatusI3 = 8072,
        InterruptInputStatusI5 = 8073,
        InterruptInputStatusI6 = 8074,
        InterruptInputStatusI7 = 8075,
        // 8076 is skipped, undefined spec!
        // 8077 is skipped, undefined spec!
        // 8078 is skipped, undefined spec!
        // 8079 is skipped, undefined spec!
        InterruptInputEdgeI0 = 8080,
        /// <summary>
        /// Each edge relay is its status relay plus 10, in the same input order: I3 status 8072
        /// gives I3 edge 8082, and I7 status 8075 gives I7 edge 8085. Unlike the data register
        /// label numbers, no timer entry sits inside this block.
        /// </summary>
        InterruptInputEdgeI2 = 8081,
        InterruptInputEdgeI3 = 8082,
        InterruptInputEdgeI5 = 8083,
        InterruptInputEdgeI6 = 8084,
        InterruptInputEdgeI7 = 8085,
        // 8086 is skipped, undefined spec!
        // 8087 is skipped, undefined spec!
        // 8088 is skipped, undefined spec!
        // 8089 is skipped, undefined spec!
        // 8090 is skipped, undefined spec!
        // 8091 is skipped, undefined spec!
        // 8092 is skipped, undefined spec!
        // 8093 is skipped, undefined spec!
        // 8094 is skipped, undefined spec!
        // 8095 is skipped, undefined spec!
        // 8096 is skipped, undefined spec!
        // 8097 is skipped, undefined spec!
        // 8098 is skipped, undefined spec!
        // 8099 is skipped, undefined spec!
        // 8100 is skipped, undefined spec!
        // 8101 is skipped, undefined spec!
        // 8102 is skipped, undefined spec!
        // 8103 is skipped, undefined spec!
        InitializePulse = 8120,
        /// <summary>
        /// The pulse and clock relays run 8120 to 8125 with no gaps: InitializePulse 8120,
        /// OneSecClock 8121, Clock100ms 8122, Clock10ms 8123, then the preset change status at 8124
        /// and the in-operation output at 8125.
        /// </summary>
        OneSecClock = 8121,
        Clock100ms = 8122,
        Clock10ms = 8123,
        /// <summary>
        /// 8124 and 8125 follow the clock relays directly, so the whole group can be read as one
        /// range from 8120 to 8125.
        /// </summary>
        TimerCounterPresetValueChangeStatus = 8124,
        InOperationOutput = 8125,
        // 8126 is skipped, undefined spec!
        // 8127 is skipped, undefined spec!
        // 8128 is skipped, undefined spec!
        // 8129 is skipped, undefined spec!
        // 8130 is skipped, undefined spec!
        // 8131 is skipped, undefined spec!
        // 8132 is skipped, undefined spec!
        // 8133 is skipped, undefined spec!
        // 8134 is skipped, undefined spec!
        // 8135 is skipped, undefined spec!
        // 8136 is skipped, undefined spec!
        // 8137 is skipped, undefined spec!
        // 8138 is skipped, undefined spec!
        // 8139 is skipped, undefined spec!
        // 8140 is skipped, undefined spec!
        // 8141 is skipped, undefined spec!
        // 8142 is skipped, undefined spec!
        // 8143 is skipped, undefined spec!
        TimerInterruptStatus = 8144,
        // 8145 is skipped, undefined spec!
        // 8146 is skipped, undefined spec!
        // 8147 is skipped, undefined spec!
        // 8148 is skipped, undefined spec!
        // 8149 is skipped, undefined spec!
        ComparisonOutput1 = 8150,
        /// <summary>
        /// The three comparison outputs are consecutive, 8150 to 8152, so ComparisonOutput n is
        /// 8149 + n.
        /// </summary>
        ComparisonOutput2 = 8151,
        ComparisonOutput3 = 8152,
        /// <summary>
        /// End (8177) is above every other member; the highest relay it names is 8152. Code that
        /// uses End as a bound also covers unnamed numbers such as 8160.
        /// </summary>
        End = 8177
    }


    /// <summary>
    /// Enum Defination representing the type of edges requires for interrupt input
    /// </summary>
    public enum EnumInterEdge
    {
        /// <summary>
        /// Every value has 0x80 set. The low two bits separate the kinds: falling is 1, rising is
        /// 2, and both is 3, which is 0x81 | 0x82 = 0x83. So (value &amp; 0x03) gives 1, 2 or 3. No
        /// member is 0, so a default field of this type has no name.
        /// </summary>
        FallingEdge = 0x00000081,
        RisingEdge = 0x00000082,
        BothEdge = 0x00000083,
    }


    /// <summary>
    /// The first six members take the character codes of their letters.
    /// (char)EnumEmailTextDataType.Word gives 'W', and (int) gives 87. A letter read from text
    /// casts back to a member: (EnumEmailTextDataType)'F' is Float. The later members start at 256,
    /// above every single-byte character code, so no letter can collide with them.
    /// </summary>
    public enum EnumEmailTextDataType
    {
        Word = 'W',
        Integer = 'I',
        Double = 'D',
        Long = 'L',
        Float = 'F',
        String = 'S',
        /// <summary>
        /// DR and the DataType... names form a separate numeric group, 256 to 270. DataTypeWord
        /// (262) and Word (87) are different values, so a comparison against one does not match the
        /// other.
        /// </summary>
        DR = 256,
        DataTypeDouble = 257,
        DataTypeFloat = 258,
        DataTypeInteger = 259,
        DataTypeLong = 260,
        DataTypeString = 261,
        DataTypeWord = 262,
        Decimal = 263,
        IEEE32 = 264,
        IEEE64 = 265,
        IntegerBinary = 266,
        SingleFloat = 267,
        StringASCII = 268,
        Unsigned16Bit = 269,
        W = 270
    }

    /// <summary>
    /// The default of a field of this type is 0, which is Word, not NoDataType (-1) or NotSet
    /// (355). A field meant to start as "no type" must be assigned that member on purpose.
    /// Value-based serializers store these numbers, so changing a member's number changes the data
    /// they write and read back.
    /// </summary>
    [Serializable]
    public enum EnumDataTypes
    {
        /// <summary>
        /// The two negative members come last in Enum.GetValues, because that method orders by
        /// unsigned magnitude: -1 is 0xFFFFFFFF and -2 is 0xFFFFFFFE.
        /// </summary>
        NoDataType = -1,
        /// <summary>
        /// The data type of instruction tag range rows that apply to every data type; its name is
        /// the key in the instruction tag range files.
        /// </summary>
        Default = -2,
        /// <summary>
        /// The first group steps in multiples of 16: Word 0, Integer 16, Double 32, Long 48,
        /// Address 64, Byte 80 and Float 112, with Bit at 255. Declaration order is not value
        /// order: Address and Byte are declared after Float and Bit.
        /// </summary>
        Word = 0,
        Integer = 16,
        Double = 32,
        Long = 48,
        Float = 112,
        Bit = 255,
        Address = 64,
        Byte = 80,
        /// <summary>
        /// DECW to String take 1 to 9, all below 16, so they fall between Word (0) and Integer (16)
        /// without taking a value from the first group. They are not the same numbers as the
        /// DECW-to-BINB names in EnumOperandSettingDataType, where DECW is 0.
        /// </summary>
        DECW = 1,
        DECI = 2,
        DECD = 3,
        DECL = 4,
        DECF = 5,
        HEXW = 6,
        HEXD = 7,
        BINB = 8,
        String = 9,
        /// <summary>
        /// From ASCII on, members take 256 and up, one per name, except for the two below. Every
        /// value in the whole type is distinct.
        /// </summary>
        ASCII = 256,
        AllDataTypeSupportedButNone = 257,
        AllDataTypes = 258,
        Array = 259,
        Array_With_Offset = 260,
        B16BIT = 261,
        BCD = 262,
        BothConstantAndRelayTypes = 263,
        CD = 264,
        CONSTANT = 265,
        D = 266,
        DATA = 267,
        DATATYPE_16BIT = 268,
        DATATYPE_UNSIGNED = 269,
        DATA_TYPE_LINT = 270,
        DATA_TYPE_MAX = 271,
        DBit = 272,
        DD = 273,
        DONT_SPECIFY = 274,
        DT = 275,
        DW = 276,
        DWORDBinary = 277,
        DataTypeShort = 278,
        DataTypeUnknown = 279,
        Decimal = 280,
        DontCare = 281,
        EITHER_INTEGER_AND_DATA_REGISTER = 282,
        ENUMMAX = 283,
        ERR = 284,
        EnumAllNonLabels = 285,
        EnumConstantStatus = 286,
        Enum_None = 287,
        FLOAT_BIT = 288,
        GENERAL = 289,
        INPUT_RELAY_AND_CONTROL_RELAY = 290,
        INT64 = 291,
        INVALID_DATA_TYPE = 292,
        LOGIC = 293,
        LWORDBinary = 294,
        LogBoolWrite = 295,
        LogCPointer = 296,
        LogCounter = 297,
        LogDPointer = 298,
        LogFloatWrite = 299,
        LogHexWrite = 300,
        LogOctWrite = 301,
        LogTimer = 302,
        LogWord = 303,
        NoData = 304,
        NotApplicable = 305,
        R = 306,
        Register = 307,
        S = 308,
        SD = 309,
        SignedBinary = 310,
        TD = 311,
        TIMER = 312,
        UnSignedBinary = 313,
        VARB = 314,
        WordByte = 315,
        WordByteBit = 316,
        X = 317,
        Y = 318,
        Z = 319,
        doubleWordLE = 320,
        LINT = 321,
        AsciiDecimal = 322,
        BCD4 = 323,
        BCD8 = 324,
        BCD_BIN16 = 325,
        BIN16 = 326,
        BIN32 = 327,
        Boolean = 328,
        /// <summary>
        /// DEC is 225 and SYMBOLID is 224, both below Bit (255) and outside the 256-and-up group.
        /// Neither number is used by another member.
        /// </summary>
        DEC = 225,
        DI = 330,
        DWMW = 331,
        Decimal32 = 332,
        Enum_DWORD = 333,
        Enum_INT16 = 334,
        Enum_INT32 = 335,
        Enum_REAL32 = 336,
        HEX = 337,
        SIGNED_BIN16 = 338,
        SIGNED_BIN32 = 339,
        UNSIGNED_BIN16 = 340,
        WMW = 341,
        ByteOrString = 342,
        NOTINITIALIZED = 343,
        DOUBLE_INDEX_MODIFIED = 345,
        DOUBLE_WORD_STATIC = 346,
        ERROR = 348,
        INDEX_MODIFIED = 349,
        INTEGER_STATIC = 350,
        IntegerBinary = 351,
        LONG_STATIC = 352,
        NOT_ASSIGNED = 354,
        NotSet = 355,
        ONE_WORD = 356,
        HEXADECIMAL = 357,
        ModbusCharacter = 358,
        BIN = 359,
        BIN_DEC = 360,
        Binary = 361,
        SYMBOLID = 224,
        T_DWORD_2ND_WORD = 363,
        UNREGISTERED = 364,
        UnUsed = 365,
        SINT = 366,
        DOUB = 367,
        LON = 368,
        NotAllowed = 369,
        TIMERSTRUCT = 370,
        T_OR_C = 371
    }

    /// <summary>
    /// Word is 2 and Byte4 is 3. The eBIT16, eBIT8 and eLINKREG group starts at 256. The default
    /// value 0 is OctalBit.
    /// </summary>
    public enum EnumDeviceType
    {
        OctalBit = 0,
        DecimalBit = 1,
        Word = 2,
        Byte4 = 3,
        eBIT16 = 256,
        eBIT8 = 257,
        eLINKREG = 258
    }

    /// <summary>
    /// UnknownType is -1, but the default of a field is 0, which is BccType. A field that has never
    /// been set therefore reads as BccType, not as unknown. In Enum.GetValues, UnknownType comes
    /// after VariableType because -1 sorts as the largest unsigned value.
    /// </summary>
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

    /// <summary>
    /// Characters is 0 and is the default; DataRegister is 1.
    /// </summary>
    public enum EnumEmailTextBlockType
    {
        Characters = 0,
        DataRegister = 1
    }

    /// <summary>
    /// Little is 0 and is the default. Big (1) and ENDIAN_BIG (256) are different values, as are
    /// Little and ENDIAN_LITTLE, so a switch must list each name it accepts.
    /// </summary>
    public enum EnumEndianType
    {
        Little = 0,
        Big = 1,
        LinkRegister = 2,
        ENDIAN_BIG = 256,
        ENDIAN_LITTLE = 257,
        ENDIAN_LOWWORD = 258
    }

    /// <summary>
    /// Period is 0 and is what an unset field holds; Comma is 1.
    /// </summary>
    public enum EnumEmailDecimalSymbol
    {
        Period = 0,
        Comma = 1,
        /// <summary>
        /// Wave line in place of the decimal point (bit 0 of the e-mail text setting byte).
        /// </summary>
        Waveline = 256
    }

    /// <summary>
    /// Comma is 0 and Semicolon is 1. TabChar and LF start at 256.
    /// </summary>
    public enum EnumEmailSeperator
    {
        Comma = 0,
        Semicolon = 1,
        /// <summary>
        /// Tab and line feed separators.
        /// </summary>
        TabChar = 256,
        LF = 257
    }

    /// <summary>
    /// HEXADECIMAL is 0, so it is the default, and DECIMAL is 1. The other conversions start at
    /// 256.
    /// </summary>
    public enum EnumEmailTextDRConversionType
    {
        HEXADECIMAL = 0,
        DECIMAL = 1,
        BIN = 256,
        DecimalToHexadecimalConversion = 257,
        IDSDECIMAL = 258,
        Signed = 259,
        Unsigned = 260
    }

    /// <summary>
    /// Enum To Represent the State of the PLC
    /// </summary>
    public enum EnumPLCState
    {
        /// <summary>
        /// Stop is 0 even though it is declared third, so an unset field of this type reads as
        /// Stop. Run (1) and PLC_RUN (257) are different values, as are Stop and PLC_STOP (260). A
        /// test against one does not match the other.
        /// </summary>
        Run = 1,
        Off = 2,
        Stop = 0,
        NOT_CONNECTED = 256,
        PLC_RUN = 257,
        PLC_RUNNING = 258,
        PLC_RUN_SUSPENDED = 259,
        PLC_STOP = 260
    }

    /// <summary>
    /// Enum for PLC Details
    /// </summary>
    public enum EnumPLCData
    {
        /// <summary>
        /// The first twelve members have no initializers and take 0 to 11 in order:
        /// ConfirmTimCntChanges 0, StartPLC 4, StopPLC 5, EnableProtect 11. Inserting a member
        /// among them renumbers every member after it. PLC_RUN (261) and StartPLC (4) are separate
        /// values.
        /// </summary>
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

        EnableProtect,
        ALL_DATA_CLEAR = 256,
        CLEAR_TC_HOLD_RESET = 257,
        CONFIRM_TC_HOLD_RESET = 258,
        CancelProtectPassword = 259,
        DATALINK_INITIALIZE = 260,
        PLC_RUN = 261,
        PLC_STOP = 262,
        ProtectPassword = 263,
        RELEASE_USER_PROGRAM_PROTECT = 264,
        SET_USER_PROGRAM_PROTECT_QUESTION = 265,
        WRITE_CALENDAR = 266
    }


    /// <summary>
    /// Undefined is 0. The members after it take 1 upward in order, from RungElementAdd 1 to
    /// RungListReplace 27. A new member appended at the end keeps the existing numbers, while one
    /// inserted in the middle shifts every later member by one.
    /// </summary>
    public enum UndoRedoActionType
    {
        [DescriptionAttribute("Undefined")]
        Undefined = 0,

        /// <summary>
        /// ToString returns the member name (RungElementAdd). The DescriptionAttribute text
        /// ("AddRungElement(s)") can only be obtained by reading the attribute from the field with
        /// reflection.
        /// </summary>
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

    /// <summary>
    /// ToBeDeleted is the only member and its value is -1. The default 0 has no name.
    /// </summary>
    public enum EnumRungElementOperation
    {
        [DescriptionAttribute("Remove RungElement")]
        ToBeDeleted = -1,
    }

    /// <summary>
    /// Undefined is -1, so the default of a field is SelectCoil (0), not Undefined.
    /// </summary>
    public enum EnumSelectionCriteria
    {
        Undefined = -1,
        SelectCoil = 0,
        SelectMultipleCoils = 1,
        SelectRung = 2,
        SelectAll = 3
    }

    /// <summary>
    /// Host is 0 and is the default. The members are numbered 0 to 5 in declaration order.
    /// </summary>
    public enum EnumCpuModuleTypes
    {
        Host = 0,
        Sub = 1,
        CPU = 2,
        PLC = 3,
        CURRENT = 4,
        ECT = 5
    }

    /// <summary>
    /// CPU is 0, so an unset field reads as CPU and not as Unknown (257). The members are numbered
    /// 0 to 9, and SDCard and Unknown begin the 256 group.
    /// </summary>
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
        ETC = 9,
        SDCard = 256,
        Unknown = 257
    }

    /// <summary>
    /// NotSet is 0, which matches the default of an unset field.
    /// </summary>
    public enum ModuleType
    {
        NotSet = 0,
        DigitalIO = 1,
        FunctionalModule = 2
    }

    /// <summary>
    /// Values 0 to 8 are consecutive in declaration order; InputDC is the default.
    /// </summary>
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

    /// <summary>
    /// Network is 0 and Analog is 1.
    /// </summary>
    public enum FunctionalModuleType
    {
        Network = 0,
        Analog = 1
    }

    /// <summary>
    /// The three network kinds come first (0–2), then Other (3), then the analog input and the two
    /// output kinds (4–6).
    /// </summary>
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

    /// <summary>
    /// Keys 0 to 15 follow declaration order with no gaps, so the number of real keys is
    /// COMMUNICATION_CARTRIDGE + 1 = 16. CPU_MODULE is the default.
    /// </summary>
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

    /// <summary>
    /// Values are not in declaration order: PC4 is 12 but is declared after PC3 (17).
    /// Enum.GetValues sorts them as 0, 1, 2, 3, 9, 10, 11, 12, 16, 17 and 255. The default 0 is
    /// FC6A_PJ2A, so a slot with no cartridge must be set to NOT_USED explicitly.
    /// </summary>
    public enum FC6ACartridgeType
    {
        /// <summary>
        /// Each DescriptionAttribute holds the member name without its FC6A_ prefix. The text has
        /// to be read by reflection, because ToString returns the full member name.
        /// </summary>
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
        /// NOT_USED is 0xFF, which is 255 and still fits in one byte.
        /// </summary>
        NOT_USED = 0xFF
    }

    /// <summary>
    /// Members have no initializers after the first, so they take 0 to 4. PN4 is 0 here but 10 in
    /// FC6ACartridgeType, so converting between the two enums has to go by name, not by a numeric
    /// cast.
    /// </summary>
    public enum FC6ADIOCartridgeType
    {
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

    /// <summary>
    /// NON_STANDARD uses only bit 5 (0x20). STANDARD is 0 and is also the default.
    /// </summary>
    public enum FC6AExpansionModuleSamplingTime
    {
        STANDARD = 0x00,
        NON_STANDARD = 0x20,
    }

    /// <summary>
    /// RemovableScrew is 0, so a field that has never been set reads as a screw terminal, not as
    /// NONE (0xFF).
    /// </summary>
    public enum FC6AExpansionModuleTerminalType
    {
        RemovableScrew = 0x00,
        PushIn = 0x01,
        /// <summary>
        /// No terminal type: a module of another family (the expansion module dialog's start value).
        /// </summary>
        NONE = 0xFF,
    }

    /// <summary>
    /// WORD uses only bit 6 (0x40). INTEGER is 0 and is the default.
    /// </summary>
    public enum FC6AExpansionModuleDataType
    {
        INTEGER = 0x00,
        WORD = 0x40,
    }

    /// <summary>
    /// The four values step by 0x20 and use only bits 5 and 6: FAHRENHEIT 0x60 equals
    /// OPTIONAL_RANGE 0x20 | CELSIUS_OHM 0x40. Masking a value with 0x60 leaves it unchanged.
    /// </summary>
    public enum FC6AExpansionModuleSignalDataType
    {
        BINARY_DATA = 0x00,
        OPTIONAL_RANGE = 0x20,
        CELSIUS_OHM = 0x40,
        FAHRENHEIT = 0x60
    }

    /// <summary>
    /// The 24 values run from 0x00 to 0x17 with no gaps, all below 0x20. UNUSED is 0x00 and is the
    /// default.
    /// </summary>
    public enum FC6AExpansionModuleSignalType
    {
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

    /// <summary>
    /// Values are one byte each and not in declaration order. Digital modules take 0x00–0x07,
    /// analog modules 0x20–0x2B, and the HMI and interface modules 0x18, 0x19, 0x1A and 0x2C. The
    /// default 0 is DIGITAL_16INPUT, not NO_MODULE.
    /// </summary>
    public enum FC6AExpansionModuleType
    {
        DIGITAL_16INPUT = 0x00,
        DIGITAL_16OUTPUT = 0x01,
        DIGITAL_32INPUT = 0x02,
        DIGITAL_32OUTPUT = 0x03,
        DIGITAL_8INPUT = 0x04,
        DIGITAL_8OUTPUT = 0x05,
        DIGITAL_4INPUT4OUTPUT = 0x06,
        DIGITAL_16INPUT8OUTPUT = 0x07,
        /// <summary>
        /// The analog block is consecutive from 0x20 (J2Cx) to 0x2B (J4CHxY). 0x2C is
        /// INTERFACE_FC6AEXM1M and 0x2E is the communication module, declared in a different place
        /// in the list.
        /// </summary>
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
        /// <summary>
        /// These four are declared in the order 0x18, 0x19, 0x2C, 0x1A, so code that walks the
        /// members in declaration order does not see ascending values.
        /// </summary>
        HMI_FC6APH1 = 0x18,
        INTERFACE_FC6AEXM2x = 0x19,
        INTERFACE_FC6AEXM1M = 0x2C,
        INTERFACE_FC6AEXM1Sx = 0x1A,
        /// <summary>
        /// The safety relay module is 0x40, above the analog block and below NO_MODULE (0xFF).
        /// </summary>
        SAFETY_RELAY_MODULE_FC6ASAK6x = 0x40,
        NO_MODULE = 0xFF,
        /// <summary>
        /// Kinds that no module name maps to (outside the byte range of a slot's type byte).
        /// </summary>
        EXPANSION_MODULE_ANALOG_PID_1CH = 256,
        EXPANSION_MODULE_ANALOG_PID_2CH = 257,
        aFC6A_F8AM2 = 258,
        iFC6A_PIDA_W8AM4 = 259,
    }

    /// <summary>
    /// Members after the first have no initializers and take 0 to 16 in order: FC6A_N16Bx 1,
    /// FC6A_R08x 4, FC6A_T16Kx 13, FC6A_N08A1x 16. NO_MODULE is 0xFF, while the default 0 is
    /// FC6A_N08Bx.
    /// </summary>
    public enum FC6ADigitalIOModuleType
    {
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

    /// <summary>
    /// None is 10, so an unset field holds BarGraph (0). MenuItemText is 256, outside the 0–10 run.
    /// </summary>
    public enum MSGInstructionParametersType
    {
        BarGraph = 0,
        WordDevice = 1,
        BitDevice = 2,
        CurrentTime = 3,
        CurrentDate = 4,
        ActivatedTime = 5,
        ActivitedDate = 6,
        FormattedText = 7,
        PlainText = 8,
        SpecialCharacter = 9,
        None = 10,
        /// <summary>
        /// Text of a menu item; written like plain text.
        /// </summary>
        MenuItemText = 256
    }

    /// <summary>
    /// These two positions, 2 and 3, hold the same numbers as the matching members of the FT1A
    /// reply enum below.
    /// </summary>
    public enum PLCOperatingStatusReplyOffset
    {
        UserProgramProtection = 0x02,
        CPUModuleType = 0x03
    }

    /// <summary>
    /// Bit 0 is set in the two enabled states (1 and 3), and bit 1 is set in the two states without
    /// NoOpe (2 and 3). Normal_Processing (256) lies outside those two bits.
    /// </summary>
    public enum PLCForceStatus
    {
        SuspendedNoOpe = 0x00,
        EnabledNoOpe = 0x01,
        Suspended = 0x02,
        Enabled = 0x03,
        Normal_Processing = 256
    }

    /// <summary>
    /// The positions are not consecutive: after CRCcode at 4 the next is ConditionOfForce at 12,
    /// then 13 and 17. Code must use each member's value as it is, not assume the next member is
    /// one place further on.
    /// </summary>
    public enum FT1APLCOperatingStatusReplyOffset
    {
        UserProgramProtection = 2,
        CPUModuleType = 3,
        CRCcode = 4,
        ConditionOfForce = 12,
        GeneralErrorCode = 13,
        ExecutionErrorCode = 17
    }

    /// <summary>
    /// UnSupportedType is 0, so an unset field reads as unsupported.
    /// </summary>
    public enum FT1AProgramType
    {
        UnSupportedType = 0x00,
        LadderDiagram = 0x01,
        FunctionBlockDiagram = 0x02,
        /// <summary>
        /// A function block program whose analog blocks the scan runs after the special registers are refreshed.
        /// </summary>
        Analog = 0x03
    }

    /// <summary>
    /// NoForce is 0 and is the default.
    /// </summary>
    public enum ForceStatus
    {
        NoForce = 0,
        ForceON = 1,
        ForceOFF = 2
    }

    /// <summary>
    /// typeNum (2) equals the number of members declared before it, newType and oldType.
    /// </summary>
    public enum EnumPLCListType
    {
        newType = 0,
        oldType = 1,
        typeNum = 2,
    }

    /// <summary>
    /// DECW to BIN1 have explicit values 0 to 10.
    /// </summary>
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
        /// The members from STRING_ASCII to INVALID have no initializers and continue from BIN1:
        /// STRING_ASCII 11, STRING_UTF8 12, STRING_SJIS 13, STRING_ISO2022 14, STRING_GB2312 15,
        /// STRING_ISO8859_1 16, INVALID 17.
        /// </summary>
        STRING_ASCII,
        STRING_UTF8,
        STRING_SJIS,
        STRING_ISO2022,
        STRING_GB2312,
        STRING_ISO8859_1,
        INVALID,
        /// <summary>
        /// The names from 256 up take one number each, except those set equal to an earlier member.
        /// That is why numbers such as 275, 279 and 281 belong to no member of their own.
        /// </summary>
        ASCII = 256,
        Ascii = 257,
        Ascii1Character = 258,
        Ascii2Character = 259,
        B = 260,
        BIN = 261,
        BinDigit = 262,
        Binary = 263,
        BinarySwitch = 264,
        CA = 265,
        CC = 266,
        CCH = 267,
        CH = 268,
        CHANNEL = 269,
        DD = 270,
        DE = 271,
        DEC8Signed = 272,
        DH = 273,
        DL = 274,
        /// <summary>
        /// DOUBLE_BYTE, FLOAT_POSITIVE, LD_BIN_HEX, LD_BIN_SIGNED, LD_BIN_UNSIGNED, SINGLE_BYTE and
        /// WORD_BIN_BIT are the monitor's names of ASCD, DECF, HEXD, DECL, DECD, ASCW and BINW (its
        /// data type table lists them in the order DECW to ASCD).
        /// </summary>
        DOUBLE_BYTE = ASCD,
        DWORD = 276,
        DX = 277,
        Decimal = 278,
        FLOAT_POSITIVE = DECF,
        Hexadecimal = 280,
        LD_BIN_HEX = HEXD,
        LD_BIN_SIGNED = DECL,
        LD_BIN_UNSIGNED = DECD,
        PIDParameters = 284,
        SD = 285,
        SINGLE_BYTE = ASCW,
        STEP = 287,
        SpecialMonitorDataType = 288,
        TEXTString = 289,
        TEXTStringInt8 = 290,
        TYPE_EXTENDED_DATA_REGISTER = 291,
        TYPE_REAL_NO = 292,
        TYPE_SET_DATA = 293,
        WORDBCDDec = 294,
        /// <summary>
        /// Because these alias names share values with ASCD, DECF, HEXD, DECL, DECD, ASCW and BINW,
        /// a switch cannot have case labels for both names of one value (the compiler rejects
        /// duplicate cases). Enum.GetValues lists each shared value twice, and ToString may print
        /// either name.
        /// </summary>
        WORD_BIN_BIT = BINW
    }

    /// <summary>
    /// DirectMonitor is 0 and is the default. The two upper-case names start at 256.
    /// </summary>
    public enum EnumMonitorDialogType
    {
        DirectMonitor = 0,
        PointWrite = 1,
        DirectSetReset = 2,
        BatchMonitor = 3,
        MAIN_MONITOR = 256,
        SET_RESET = 257
    }

    /// <summary>
    /// OK is 0, so a result field that has never been assigned reads as success.
    /// </summary>
    public enum EnumResultInitializePLC
    {
        OK = 0,
        NotSupported = 1,
        ReplyTimeout = 2,
        Failure = 3,
        NOT_CONNECTED = 256,
        OTHER_ERROR = 257,
        PREVIOUS_CODE_TYPE = 258
    }

    /// <summary>
    /// Success to AddressOutOfRange have no initializers and take 0 to 5. OutOfRange (262) and
    /// AddressOutOfRange (5) are different values, so a test for one does not catch the other.
    /// </summary>
    public enum EnumAddressCheckAndChangeResult
    {
        Success,
        Empty,
        NotDeviceAddress,
        InvalidDeviceAddress,
        InvalidOperandType,
        AddressOutOfRange,
        DifferentDeviceType = 256,
        InvalidModel = 257,
        NoExistAddress = 258,
        NotAssigned = 259,
        NotRegistered = 260,
        NotRegisteredTagName = 261,
        OutOfRange = 262
    }

    /// <summary>
    /// Undefined is 0 and is the default. Members are numbered explicitly up to FC6A_C40XXXEJ (26).
    /// </summary>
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
        /// These four have no initializers and follow 26: FC6A_D16XXCEE 27, FC6A_D32XXCEE 28,
        /// FC6B_D16XXC 29, FC6B_D32XXC 30. A member added after FC6A_C40XXXEJ would shift all four.
        /// </summary>
        FC6A_D16XXCEE,
        FC6A_D32XXCEE,
        FC6B_D16XXC,
        FC6B_D32XXC,
        /// <summary>
        /// HG5_4_3G_V is 0x3c (60), HG2G_V is 52, FT2A_TOUCH is 0x90 (144) and FT1J is 0x91 (145).
        /// These values are declared out of order and sit between 30 and 256.
        /// </summary>
        HG5_4_3G_V = 0x3c,
        HG2G_V = 52,
        FT2A_TOUCH = 0x90,
        FT1J = 0x91,
        /// <summary>
        /// From FC4A onward each member has its own number from 256 up. Every value in the type is
        /// distinct, so Enum.GetName returns one name for each.
        /// </summary>
        FC4A = 256,
        FC4A_C24RxTETxTType = 257,
        FC4A_C24RxType = 258,
        FC4A_C24TxType = 259,
        FC4A_C30RxType = 260,
        FC4A_C40RxType = 261,
        FC4A_C40TxType = 262,
        FC4A_D16RK1 = 263,
        FC4A_D16RM = 264,
        FC4A_D20RK1 = 265,
        FC4A_D32K3 = 266,
        FC4A_D32RM = 267,
        FC4A_D40DR = 268,
        FC4A_D40K3 = 269,
        FC4A_D64K3 = 270,
        FC4A_D72K3 = 271,
        FC4A_ETHERNET = 272,
        FC4A_ETHERNET_THIN = 273,
        FC4A_S1 = 274,
        FC4A_S2 = 275,
        FC4A_T32CxType = 276,
        FC4A_TN11 = 277,
        FC5A = 278,
        FC5AT12X = 279,
        FC5AT14X = 280,
        FC5ATR12X2L = 281,
        FC5ATR14X2L = 282,
        FC5A_BOOK_1 = 283,
        FC5A_C24R2C = 284,
        FC5A_C24R2CN = 285,
        FC5A_C24R2S = 286,
        FC5A_CAN = 287,
        FC5A_CID1_AND_AIO = 288,
        FC5A_CID2 = 289,
        FC5A_D12RS = 290,
        FC5A_D16RK1 = 291,
        FC5A_D16RS1 = 292,
        FC5A_D16RS2 = 293,
        FC5A_D16RS3 = 294,
        FC5A_D16RS4 = 295,
        FC5A_D16RS4_C = 296,
        FC5A_D1C = 297,
        FC5A_D1_S1 = 298,
        FC5A_D20RK1 = 299,
        FC5A_D20RS = 300,
        FC5A_D20RS3 = 301,
        FC5A_D20RS4 = 302,
        FC5A_D20RSS1 = 303,
        FC5A_D2S_R2S_S2S = 304,
        FC5A_D2S_R4S_S4S = 305,
        FC5A_D2S_R8S_S8S = 306,
        FC5A_D32K3 = 307,
        FC5A_D32RS3 = 308,
        FC5A_D32RS4 = 309,
        FC5A_D32S3 = 310,
        FC5A_D32S3Type = 311,
        FC5A_D40K3 = 312,
        FC5A_D40RS4 = 313,
        FC5A_D71K3 = 314,
        FC5A_D71K5 = 315,
        FC5A_D71S6E = 316,
        FC5A_D81K3 = 317,
        FC5A_D81K5 = 318,
        FC5A_D81S6E = 319,
        FC5A_ECOM = 320,
        FC5A_F16RTC = 321,
        FC5A_F16RTC_C = 322,
        FC5A_F16S7 = 323,
        FC5A_F16S7E = 324,
        FC5A_MNET = 325,
        FC5A_MicroOne_C24R2 = 326,
        FC5A_ROM = 327,
        FC5A_Standard = 328,
        FC6A = 329,
        FC6A_14POINT = 330,
        FC6A_2 = 331,
        FC6A_24POINT = 332,
        FC6A_3 = 333,
        FC6A_30POINT = 334,
        FC6A_40POINT = 335,
        FC6A_B16TE = 336,
        FC6A_B16TR = 337,
        FC6A_B20RXTT = 338,
        FC6A_B20XYTT = 339,
        FC6A_B40TE = 340,
        FC6A_B40TN = 341,
        FC6A_B40TR = 342,
        FC6A_B_Series_MicroSmart_All_In_One_Module = 343,
        FC6A_Brick_CAN_E = 344,
        FC6A_Brick_CAN_EN = 345,
        FC6A_Brick_MT_D = 346,
        FC6A_Brick_MT_DN = 347,
        FC6A_Brick_MT_E = 348,
        FC6A_Brick_MT_EN = 349,
        FC6A_Brick_MT_EN_2CH = 350,
        FC6A_Brick_MT_EN_2CH_NONE = 351,
        FC6A_Brick_PNP_D = 352,
        FC6A_Brick_PNP_EN_2CH_NONE = 353,
        FC6A_C16R1CE3 = 354,
        FC6A_C16R1CE3T1 = 355,
        FC6A_C16R2 = 356,
        FC6A_C16RE3 = 357,
        FC6A_C16_CUTDOWN = 358,
        FC6A_C16_STANDARD = 359,
        FC6A_C24R1 = 360,
        FC6A_C24R1_1 = 361,
        FC6A_C24R1_2 = 362,
        FC6A_C24R2 = 363,
        FC6A_C24R2C = 364,
        FC6A_C24R2CE3 = 365,
        FC6A_C24R2RRS = 366,
        FC6A_C24R2RTS = 367,
        FC6A_C24R2_1 = 368,
        FC6A_C24R2_2 = 369,
        FC6A_C24RE3 = 370,
        FC6A_C24RMRRS = 371,
        FC6A_C24RMRTS = 372,
        FC6A_C24RxTETxTType = 373,
        FC6A_C24RxType = 374,
        FC6A_C24TxType = 375,
        FC6A_C24_CUTDOWN = 376,
        FC6A_C24_SHRINK_TYPE2 = 377,
        FC6A_C24_STANDARD = 378,
        FC6A_C30RxType = 379,
        FC6A_C40 = 380,
        FC6A_C40P1 = 381,
        FC6A_C40P1_2 = 382,
        FC6A_C40P2CE3 = 383,
        FC6A_C40R2CE3 = 384,
        FC6A_C40RxType = 385,
        FC6A_C40TE = 386,
        FC6A_C40TxType = 387,
        FC6A_C40_CUTDOWN = 388,
        FC6A_C40_STANDARD = 389,
        FC6A_CPU_M16R_AC_C_T = 390,
        FC6A_CPU_M16R_DC_C_T = 391,
        FC6A_CPU_M24R_AC_C_T = 392,
        FC6A_CPU_M24R_DC_C_T = 393,
        FC6A_CPU_M30R_AC_C_C = 394,
        FC6A_CPU_M30R_AC_C_T = 395,
        FC6A_CPU_M30R_AC_T_T = 396,
        FC6A_CPU_M32R_DC_E_C = 397,
        FC6A_CPU_M32R_DC_E_T = 398,
        FC6A_C_Series_MicroSmart_CPU_Module_20 = 399,
        FC6A_C_Series_MicroSmart_CPU_Module_21 = 400,
        FC6A_C_Series_MicroSmart_CPU_Module_22 = 401,
        FC6A_C_Series_MicroSmart_CPU_Module_27 = 402,
        FC6A_C_Series_MicroSmart_CPU_Module_28 = 403,
        FC6A_C_Series_MicroSmart_CPU_Module_29 = 404,
        FC6A_C_Series_MicroSmart_CPU_Module_30 = 405,
        FC6A_D16RE3 = 406,
        FC6A_D40TE = 407,
        FC6A_K1K = 408,
        FC6A_K2K = 409,
        FC6A_MODEL_B1 = 410,
        FC6A_MODEL_B_1_3 = 411,
        FC6A_MODEL_B_1_3_CAN = 412,
        FC6A_MODEL_B_3_2_CAN = 413,
        FC6A_MODEL_D = 414,
        FC6A_MODEL_D_MA = 415,
        FC6A_MODEL_D_PA = 416,
        FC6A_MODEL_D_RA = 417,
        FC6A_MODEL_L_1P = 418,
        FC6A_MODEL_L_1S = 419,
        FC6A_MODEL_L_4S = 420,
        FC6A_N = 421,
        FC6A_Q = 422,
        FC6A_R = 423,
        FC6A_R16C16B16 = 424,
        FC6A_S = 425,
        FC6A_SERIES_FT1A_AC = 426,
        FC6A_SERIES_FT1A_DC = 427,
        FC6A_SERIES_FT1A_MA = 428,
        FC6A_SHRINK_TYPE1 = 429,
        FC6A_T = 430,
        FC6A_T14XM = 431,
        FC6A_T16C16B16 = 432,
        FC6A_T20R4 = 433,
        FC6A_T20R4_Book = 434,
        FC6A_T28R8 = 435,
        FC6A_T28R8_Book = 436,
        FC6A_T28R8_IoT = 437,
        FC6A_T28R8_Optimized = 438,
        FC6A_T32CxType = 439,
        FC6A_T32R10DR_Optimized = 440,
        FC6A_T32R16DR_Optimized = 441,
        FC6A_T32R6_Book = 442,
        FC6A_T32R8_Book = 443,
        FC6A_T32R9_BRICK = 444,
        FC6A_TR14XM = 445,
        FC6B = 446,
        FC6_69K_DA33K = 447,
        FC6_69K_GATEWAY = 448,
        FCU = 449,
        FT1A = 450,
        FT1A12AT = 451,
        FT1A12RA = 452,
        FT1A12SA = 453,
        FT1A12TA = 454,
        FT1A14KA = 455,
        FT1A14RA = 456,
        FT1A14SA = 457,
        FT1A24AT = 458,
        FT1A24RA = 459,
        FT1A24TA = 461,
        FT1A30KA = 462,
        FT1A40KA = 463,
        FT1A_24RM = 464,
        FT1A_24SA = 465,
        FT1A_30 = 466,
        FT1A_48KE = 467,
        FT1A_AE = 468,
        FT1A_HT = 469,
        FT1A_TOUCH_ANALOG = 470,
        IDS_PLCTYPE_COMM = 471,
        PLCT_FC5A = 472,
        enumFC4A = 473,
        enumFC6B = 474,
        EarthRoverPLC = 475,
        FC4A_24AR1 = 476,
        FC5A_32AR1 = 477,
        DUMMY_PLC = 478,
        FC5AD_4BPCEI = 479,
        FC5AD_64K = 480,
        FC5AD_D16REI = 481,
        FC5AD_D32EI = 482,
        FC5AD_T16CEI = 483,
        FC5A_BRICK = 484,
        FC5A_CPU_TYPE_0K_0I_0O = 485,
        FC5A_CPU_TYPE_0K_32I_32P = 486,
        FC5A_CPU_TYPE_40K_24I_16O = 487,
        FC5A_CPU_TYPE_80K_24I_16O = 488,
        FC5A_CPU_TYPE_CPU_512K_MEMORY = 489,
        FC5A_D12_Comm = 490,
        FC5A_D16R_Comm = 491,
        FC5A_D32EI_16CC1 = 492,
        FC5A_D32EI_Comm = 493,
        FC5A_D32_Comm = 494,
        FC5A_TN = 495,
        FC6A_C = 496,
        FC6A_C16XXXC = 497,
        FC6A_C24XXXC = 498,
        FC6A_C40XXXC = 499,
        FC6A_CS = 500,
        FC6A_Mod = 501,
        FC6A_S10 = 502,
        FC6A_S14 = 503,
        FC6A_S16 = 504,
        FP0R = 505,
        FP7 = 506,
        FT1A_10 = 507,
        FT1A_DC = 508,
        FT1A_DCNoRelay = 509,
        FT1A_DCWithoutVol = 510,
        FT1A_DIOModule = 511,
        FT1A_Mod = 512,
        FT1A_USMNoRelay = 513,
        FT1A_USMWithoutVol = 514,
        FX1J = 515,
        FX2J = 516,
        FC3A_CU_1M = 517,
        FC4A_10I_8PNP_2AUIO = 518,
        FC4A_16IO = 519,
        FC4A_T08R1 = 520,
        FC4A_T08R1_NPN = 521,
        FC4A_T08R2 = 522,
        FC5A_20IO = 523,
        FC5A_C081 = 524,
        FC5A_C081_TX2R = 525,
        FC5A_C161 = 526,
        FC5A_C161_TX4R = 527,
        FC5A_D0RS = 528,
        FC5A_D0RS_RX2R = 529,
        FC5A_D0RS_TX2R = 530,
        FC5A_D1S = 531,
        FC5A_D1S_RX2R = 532,
        FC5A_D1S_TX2R = 533,
        FC5A_M16 = 534,
        FC6A_D20R4 = 535,
        FP0 = 536,
        FP0R_C10_REAR_RELAY = 537,
        FP0R_C16_REAR_RELAY = 538,
        FP0_C14_FRONT_COMM = 539,
        FP0_C16_REAR_COMM = 540,
        FP0_C16_REAR_RELAY = 541,
        FP0_C32_FRONT_COMM = 542,
        FPWEB2 = 543,
        FP_SIGMA = 544,
        FP_SIGMA_ADV_HIGH_SPEED_POSITION_CTRL_C30 = 545,
        FP_SIGMA_C14R = 546,
        FP_SIGMA_C30R = 547,
        FP_SIGMA_C30T = 548,
        FP_SIGMA_C60T = 549,
        FP_SIGMA_HIGH_SPEED_C30T = 550,
        FP_SIGMA_POSITION_CTRL_C14_DRV = 551,
        FP_SIGMA_POSITION_CTRL_C30 = 552,
        FP_SIGMA_POSITION_CTRL_C30_DRV = 553,
        FP_SIGMA_POSITION_CTRL_C60 = 554,
        FP_SIGMA_POSITION_CTRL_C60_DRV = 555,
        FP_SIGMA_TEMP_CTRL_C14R = 556,
        FP_SIGMA_TEMP_CTRL_C30R = 557,
        FP_SIGMA_TEMP_CTRL_C30T = 558,
        FP_SIGMA_TEMP_CTRL_C60T = 559,
        FP_SIGMA_TEMP_CTRL_HIGH_SPEED_C30T = 560,
        FP_X0_C30R = 561,
        FP_X_C14_REAR_AVR = 562,
        FP_X_C30R = 563,
        FP_X_C30T = 564,
        FP_X_C60T = 565,
        FT1A_12_AC = 566,
        FT1A_30SERIES_R = 567,
        FT1A_30SERIES_T = 568,
        FC4A_C16RM1 = 569,
        FC4A_C16TM1 = 570,
        FC4A_C24RM1 = 571,
        FC4A_C24TM1 = 572,
        FC4A_D20K3 = 573,
        FC4A_S10RK = 574,
        FC4A_S40RK = 575,
        FC5A_CSS_T = 576,
        FC5A_D2S_D12_A4 = 577,
        FC5A_DL14 = 578,
        FC5A_K10R1E = 579,
        FC5A_K10S1 = 580,
        FC6ABookAC100240V = 581,
        FC6ABookDC24V = 582,
        FC6ABook_MAX_2 = 583,
        FC6ABook_MAX_8 = 584,
        FC6ABrickAC100240V = 585,
        FC6ABrickDC24V = 586,
        FC6A_Book_32IOStandardNetwork_MotionControl = 587,
        FC6A_Book_32IO_MotionControl = 588,
        FC6A_Book_32IO_Relay = 589,
        FC6A_Book_40IO_Relay = 590,
        FC6A_Brick_24IO_CAN_J1939_Relay = 591,
        FC6A_Brick_24IO_Relay = 592,
        FC6A_Brick_32IO_MotionControl = 593,
        FC6A_Brick_40IO_CAN_J1939_RS422 = 594,
        FC6A_Brick_40IO_Standard_RS422 = 595,
        FC6A_C60S = 596,
        FT1A14 = 597,
        FT1A24R = 598,
        FT1A40R = 600,
        FT1A48R = 601,
        FT1AH16 = 602,
        FT1AN40ARA = 603,
        FT1APSS = 604,
        FT1A_Display = 605,
        FT1A_Enhanced = 606,
        FT1A_Primary = 607,
        FT1A_S14 = 608,
        FT1A_S14MAT = 609,
        FT1A_S24 = 610,
        FT1A_S40 = 611,
        FT1A_S40_AC = 612,
        FT1A_Universal = 613,
        HGxG_V = 614,
        Valteren_005 = 615,
        Valteren_005R = 616,
        WindGuardFC7H = 617,
        WindLDR = 618,
        Other = 619,
        ClickBrainBoardPro = 620,
        ClickEBCPU = 621,
        EH_RT10 = 622,
        EM256 = 623,
        EM256L = 624,
        EM256LT = 625,
        EP1F_08_DR_NT_AC = 626,
        EP1F_08_DR_NT_AN = 627,
        EP1F_08_DR_NT_DC = 628,
        EP1F_08_DT_NT_AN = 629,
        EP1F_10_DR_NT_AN = 630,
        EP1F_10_DT_NT_AN = 631,
        EP1F_16_DR_NT_AC = 632,
        EP1F_16_DR_NT_AN = 633,
        EP1F_16_DR_NT_DC = 634,
        EP1F_16_DT_NT_AC = 635,
        EP1F_16_DT_NT_AN = 636,
        EP1F_16_DT_NT_DC = 637,
        FC4AL06T = 638,
        FC4A_D20RKRS = 639,
        FC4A_D20RS = 640,
        FC4A_D30RS = 641,
        FC4A_D40RS = 642,
        FC5AC10C16 = 643,
        FC5AC24 = 644,
        FC5A_24_R1_Ver_05B00_ExtraDR = 645,
        FC5A_24_R1_Ver_06BOO_Logici3 = 646,
        FC5A_BOOK = 647,
        FC5A_C10R2C = 648,
        FC5A_C20R2 = 649,
        FC5A_C24R2_2AD_2DA = 650,
        FC5A_D4RS = 651,
        FC5A_MICRO = 652,
        FC5A_PLCTYPE_C24R2 = 653,
        FC6AT24T24ESPNP = 654,
        FC6AT28NRA_FPWINGRP_AUTO = 655,
        FC6AWHA = 656,
        FC6A_C40A2 = 657,
        FC6A_C40AR1 = 658,
        FC6A_C40P2 = 659,
        FC6A_C40P3 = 660,
        FC6A_C40R2 = 661,
        FC6A_C40RT1 = 662,
        FC6A_C40T2 = 663,
        FC6A_CD2E_BRICK_C = 664,
        FC6A_CD2E_BRICK_C_N = 665,
        FC6A_CD3E_BRICK_C = 666,
        FC6A_CD3E_BRICK_C_N = 667,
        FC6A_D32K3_N40E8_D16R4_BRICK_C = 668,
        FC6A_DR20K16R4_BRICK_S = 669,
        FC6A_DR20K16R4_BRICK_S_N = 670,
        FC6A_M16_AC = 671,
        FC6A_N40_AC = 672,
        FC6A_N40_BRICK_C = 673,
        FC6A_N40_BRICK_C_N = 674,
        FC6A_PLCTYPE_CR4 = 675,
        FC6A_S16_AC = 676,
        FC6A_S20_AC = 677,
        FC6A_S32_AC = 678,
        FC6A_S4_AC = 679,
        FC6A_S8_AC = 680,
        FC6A_SERIAL_16I_16Qr_1 = 681,
        FC6A_SERIAL_8I_8Qr_1 = 682,
        FC6A_T10 = 683,
        FC6A_T16 = 684,
        FC6A_T16K16R = 685,
        FC6A_T16K16RE1 = 686,
        FC6A_T16R14MR = 687,
        FC6A_T16T16 = 688,
        FC6A_T16T16E1 = 689,
        FC6A_T16_BRICK_S = 690,
        FC6A_T16_BRICK_S_N = 691,
        FC6A_T24K14R10V = 692,
        FC6A_T24K24R = 693,
        FC6A_T24K24RE1 = 694,
        FC6A_T24T24 = 695,
        FC6A_T24T24ES = 696,
        FC6A_T3 = 697,
        FC6A_T3E = 698,
        FC6A_T6 = 699,
        FC6A_TYPEH11KR_CPU_MODULE = 700,
        FMA05CTL = 701,
        FMA07CTL = 702,
        FT1A12_HR_D = 703,
        FT1A24_HR_D = 704,
        FT1A30R = 705,
        FT1A40K = 706,
        FT1A40KE = 707,
        FT1A_12ESXT = 708,
        FT1A_12_C14 = 709,
        FT1A_24ESXT = 710,
        FT1A_24_C24 = 711,
        FT1A_40ESXT = 712,
        FT1A_40_C40 = 713,
        FT1A_48ESXT = 714,
        FT1A_512 = 715,
        FT_MODEL_1A3 = 717,
        GLOFA_PLC = 718,
        GX20 = 719,
        GX21 = 720,
        GXLT10 = 721,
        GXLT20 = 722,
        LT30 = 723,
        MICROSMART = 724,
        MICROSMART_28 = 725,
        NanoAT32 = 726,
        NanoT32 = 727,
        NanoT64 = 728,
        NanoT65 = 729,
        PLCTYPE_FC6ABRICK = 730,
        PLCTYPE_MICRO = 731,
        PLC_FC6A_CPU_U32R2 = 732,
        Pico10 = 733,
        R30U = 734,
        SH16F01 = 735,
        SH16ST01 = 736,
        SH24F02 = 737,
        SH32F03 = 738,
        SH32ST03 = 739,
        SlimNV = 740,
        SlimNVRTU = 741,
        Spectra16 = 742,
        Spectra20 = 743,
        Spectra24 = 744,
        Unknown = 745,
        WM24 = 746,
        Windlr_FC5A_D32_K3C12_24_Points = 747,
        Windlr_FC5A_D32_T12_24_Points = 748,
        intelliAT64 = 749,
        intelliAT65 = 750,
        nanoAT48 = 751,
        nanoT48 = 752,
        FT1A_24_MRA1_AT = 753,
        FT1A_24_MRA1_ET = 754,
        FT1_40_MR2C = 755,
        FC4A_CPU_MODULE = 756,
        FC5A_CPU_MODULE = 757,
        FC5A_D1RS = 758,
        FC6A_BOOKPLC_RELAY_L2C2 = 759,
        FC6A_BOOKPLC_RELAY_L2P0 = 760,
        FC6A_BOOKPLC_RELAY_L2P1 = 761,
        FC6A_D16P4T = 762,
        FC6A_D16RS4T = 763,
        FC6A_D32P16T = 764,
        FC6A_D32RS16T = 765,
        FC6A_N16B2MR = 766,
        FC6A_N18B2MR = 767,
        FC6A_N24B8MRSR = 768,
        FC6A_N30B14MRSR = 769,
        FC6A_N30R12MRF = 770,
        FC6A_N32B16MR = 771,
        FC6A_N40R24MRF = 772,
        FC6A_PLC_RELAY_L1C2 = 773,
        FC6A_PLC_RELAY_L1P0 = 774,
        FC6A_PLC_RELAY_L1P1 = 775,
        FC6A_PLC_RELAY_L1PE = 776,
        FC6A_PLC_TRANSISTOR_L1C2 = 777,
        FC6A_PLC_TRANSISTOR_L1PS1 = 778,
        FP0R_C32 = 779,
        FT1A_24_AC = 780,
        FT1A_24_DC = 781,
        PL3000 = 783,
        PLC_FC4AD = 784,
        SmartaxMPU1 = 785,
        SmartaxMPU2 = 786,
        SmartaxMPU3 = 787,
        FC4AH = 788,
        FC4AH_XS = 789,
        FC4AL = 790,
        FC4AL_XS = 791,
        FC4AXS1 = 792,
        FC4A_XH = 793,
        FC4A_XH_XHCB = 794,
        FC5AD_XH = 795,
        FC5AH = 796,
        FC5AH_XH = 797,
        FC5AH_XS = 798,
        FC5AX_XH = 799,
        FT1A_XH = 800,
        FT1A_XH_XHCB = 801,
        FC6A_CLADATO_AX_YXX = 802,
        FC6A_CLADATO_RXX_ = 803,
        FC6A_DIXX_AX_XX = 804,
        FC6A_DIXX_RXX_ = 805,
        FC6A_DIXX_YXX = 806,
        FC6A_MEDULLADONGATO_AX_YXX = 807,
        FC6A_MEDULLADONGATO_RXX_ = 808,
        FC6A_MIDI_DIXX_AX_YXX = 809,
        FC6A_MIDI_DIXX_RXX = 810,
        FC6A_MIDI_DIXX_YXX = 812,
        GL120 = 813,
        GL20R = 814,
        GL30R = 815,
        GL40R = 816,
        GM90 = 817,
        wlAT1A1616 = 818,
        wlAT1A1616E = 819,
        wlAT1A3232E = 820,
        WNV3 = 821,
        FT1A_AH10SX_10DP_EXT_RET = 822,
        FC4A_N16B2 = 823,
        FC5A_D2SR2 = 824,
        FC5A_D2SR2_2 = 825
    }

    /// <summary>
    /// Members have no initializers up to FC6A_F2Mx and take 0 to 18 in order: OTHER_MODULES 0,
    /// IO_MODULES 1, ANALOG_L03A1 2, ANALOG_K4A1 10, FC5A_F2MR2 11, ICL_13A_RR_MM 13, FC6A_F2MRx
    /// 17, FC6A_F2Mx 18. Inserting a name among them renumbers all that follow.
    /// </summary>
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
        FC6A_F2Mx,
        /// <summary>
        /// Block layouts of the temperature modules (TemperatureModuleBlocks) and the FC5A
        /// temperature control kinds that the FC6A conversion sorts into one- and two-channel PID.
        /// </summary>
        FC4A_L02T2AndFC4A_J02RTD2Type = 256,
        FC4A_L06CContentsType = 257,
        FC4A_L06C2Type = 258,
        FC4A_L08T2AndFC4A_J08RTD2Type = 259,
        FC4A_L16CContentsType = 260,
        FC4A_L16C2Type = 261,
        FC6A_L08T2Type = 262,
        FC6A_K08RTD2Type = 263,
        EXPANSION_MODULE_TEMPERATURE_CONTROL_1CH_RELAY_AN_CURRENT_OUT = 264,
        EXPANSION_MODULE_TEMPERATURE_CONTROL_1CH_RELAY_AN_VOLTAGE_OUT = 265,
        EXPANSION_MODULE_TEMPERATURE_CONTROL_1CH_SSR_AN_CURRENT_OUT = 266,
        EXPANSION_MODULE_TEMPERATURE_CONTROL_2CH_RELAY_AN_CURRENT_OUT = 267,
        /// <summary>
        /// Temperature control modules whose blocks 4 and 5 keep byte 46 at zero (010 repair).
        /// </summary>
        THM2W_14 = 268,
        THM2E_14 = 269,
        THM4W_14 = 270,
        /// <summary>
        /// The PID module of the FC6A expansion modules (its parameters are written after a download).
        /// </summary>
        PID_UNIT = 271
    }

    /// <summary>
    /// NO_MODULE is 0x00 and matches the default of an unset field. The named modules take 1 and 2,
    /// and the rest start at 256.
    /// </summary>
    public enum MicroSmartExpansionModuleID
    {
        NO_MODULE = 0x00,
        OTHER_MODULES = 0x01,
        TEMPERATURE_MODULE = 0x02,
        C4A = 256,
        C6A = 257,
        DigitalExpansionModule = 258,
        MA4A = 259,
        Unknown = 260
    }

    /// <summary>
    /// Values are 0 to 3 in order, with All last at 3.
    /// </summary>
    public enum ImportProgramTypes
    {
        MainProgram,
        Subroutine,
        UserDefineMacro,
        All,
    }

    /// <summary>
    /// NoProgram is 0 and is the default. The three importing states are 3, 5 and 6 and are not
    /// adjacent, so a range test such as 3 to 6 would also include Closing (4).
    /// </summary>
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

    /// <summary>
    /// The type has no Flags attribute, so compare members by equality. Numerically
    /// ReadWriteProtected (3) equals WriteProtected | ReadProtected, but PasswordProtected (6) does
    /// not follow any such rule.
    /// </summary>
    public enum ProtectProgramMode
    {
        Unprotected = 0,
        WriteProtected = 1,
        ReadProtected = 2,
        ReadWriteProtected = 3,
        ReadProhibited = 4,
        WriteProtectedReadProhibited = 5,
        PasswordProtected = 6,
        /// <summary>
        /// Protection modes whose password must hold at least one digit and one letter.
        /// </summary>
        OutputBlocked = 256,
        PerformTasksBlocked = 257,
        AllBlocked = 258,
        AccessRcBlocked = 259,
        /// <summary>
        /// The FC4A read protection that older system versions do not know.
        /// </summary>
        ProtectMode1 = 260
    }

    /// <summary>
    /// Bits of the FC4A memory cartridge setting (FAS_FC4A.MemoryCatridgeDownload): 0x80 downloads
    /// the data memory device from the cartridge.
    /// </summary>
    public enum MemoryCartridgeSetting
    {
        /// <summary>
        /// The member is a single bit, so it is tested with a mask: a setting byte of 0x81 gives
        /// (0x81 &amp; 0x80) != 0, which is true, and 0x01 gives false.
        /// </summary>
        dataMemoryDevice = 0x80
    }

    /// <summary>
    /// ProgramTransfer is 0 and is the default. NORMAL, SubroutineRemove and UMacro start at 256.
    /// </summary>
    public enum ProtectionRemovalMode
    {
        ProgramTransfer = 0,
        OnlineEdit = 1,
        VerifyPassword = 2,
        Subroutine = 3,
        SubroutineChangeProtection = 4,
        UserDefineMacro = 5,
        NORMAL = 256,
        SubroutineRemove = 257,
        UMacro = 258
    }

    /// <summary>
    /// DeviceAddress and Constant have no initializers and take 0 and 1.
    /// </summary>
    public enum SymbolCategory
    {
        DeviceAddress,
        Constant,
        DataTypeInstance = 256,
        Variable = 257
    }

    /// <summary>
    /// SymFile is 0 and TagFile is 1. OldSymbolFile is 256.
    /// </summary>
    public enum SymbolFileType
    {
        SymFile = 0,
        TagFile = 1,
        OldSymbolFile = 256
    }

    /// <summary>
    /// Kind of an error log entry. Developer and Exception come first, so their numbers stay 0
    /// and 1; the severities and the application-level kinds follow.
    /// </summary>
    public enum ErrorType
    {
        /// <summary>
        /// The members without initializers take 0 to 7 in order: Error 2, Warning 3, Information
        /// 4, Critical 5, ApplicationError 6, ApplicationLog 7. Putting a new member before
        /// ApplicationLog would change the numbers after it.
        /// </summary>
        Developer,
        Exception,
        Error,
        Warning,
        Information,
        Critical,
        ApplicationError,
        ApplicationLog,
        NOT_USED_IN_INSTRUCTION = 256,
        Operand_Range_Error = 257
    }

    public enum ExcelColumnNum
    {
        /// <summary>
        /// Numbering starts at 1, not 0: NO is 1 and QUANTITY is 7. The default 0 matches no
        /// member.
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
        /// <summary>
        /// Members up to TemporaryDevice have no initializers and take 0 to 52: Timer 6,
        /// DataRegister 8, Constant 20, LinkRegister 22, SpecialDataRegister 27, TimerCurrent 32,
        /// Error 41, AnalogInput 51, TemporaryDevice 52. The explicit TemporaryInternalRelay = 53
        /// depends on that count. Inserting one member above it would make TemporaryDevice 53 as
        /// well.
        /// </summary>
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

        /// <summary>
        /// The four force members take 44 to 47 in the order input status, input setting, output
        /// status, output setting. The alias names further down point to these four values.
        /// </summary>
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
        /// 53 and 54 continue straight on from TemporaryDevice (52), so the implicit and explicit
        /// numbering meet here without a gap.
        /// </summary>
        TemporaryInternalRelay = 53,
        TemporaryOutputRelay = 54,
        /// <summary>
        /// UmacroLocalDevice is the same value as TemporaryDevice (52). The two names cannot both
        /// appear as case labels in one switch.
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
        CONST_TEXT_SCANF_OPERAND_TYPE = 64,
        /// <summary>
        /// From Address the values are explicit and start at 100. Numbers between 64 and 99 belong
        /// to no member.
        /// </summary>
        Address = 100,
        AddressRegister = 101,
        AdvancedAccessDataRegister = 102,
        ArrayData = 103,
        BINARYCONSTANT = 104,
        BIT_ACCESS_DR = 105,
        BIT_M = 106,
        BIT_OF_DWORD = 107,
        BIT_OF_TEMP = 108,
        BIT_REGISTER = 109,
        Bit = 110,
        CC = 111,
        CP = 115,
        C_CURRENT_VALUE = 116,
        ConstantDefinition = 117,
        ContactC = 118,
        ContactT = 119,
        ControlRelay = 120,
        Counter32Bits = 121,
        CounterCoilT = 122,
        CounterContactT = 123,
        CounterContacts = 124,
        Cr = 125,
        DECIMALCONSTANT = 127,
        DEVICE_ADDRESS = 128,
        DOUBLEWORD_TIMER_VALUE_ST = 130,
        DOUBLEWORD_TIMER_VALUE_T = 131,
        DOUBLE_WORD_D = 132,
        DRr = 133,
        DTFPg_Ch = 134,
        DTRFPg_Ch = 135,
        DTSIValueFPG = 136,
        DWord = 137,
        DefIXOX = 138,
        EV = 140,
        EX = 141,
        EXPANSION_RELAY = 142,
        EXTWORD = 143,
        Empty = 144,
        EtherNetIPExtendedRelay = 145,
        EtherNetIPExtendedRelayIn = 146,
        EtherNetIPExtendedRelayOut = 147,
        ExpansionDataRegister = 148,
        FCT_INPUT_VAR = 149,
        FCT_INPUT_VAR_32B = 150,
        FLOATING = 151,
        FLOATINGCONSTANT = 152,
        FilerRegisterD = 154,
        FlashReg = 155,
        FloatingPoint = 156,
        HEXADECIMALCONSTANT = 157,
        HardSDConfig = 158,
        Hexadecimal = 159,
        I = 160,
        INDEX_MODIFIER_CHARACTER = 161,
        INDUSTRIAL = 162,
        INTERRUPT_N = 165,
        INTERRUPT_P = 166,
        IO_RELAY = 167,
        I_DEVICE_ANALOG_CARTRIDGE_NUMBER = 168,
        I_DEVICE_ANALOG_CARTRIDGE_NUMBER_EX = 169,
        I_FPG = 170,
        InputList = 171,
        InputMapRelay = 172,
        InterfaceRegister = 173,
        InternalCoil = 174,
        LINK_RELAY_L = 176,
        LinkRelay = 177,
        LinkRelayOffset = 178,
        MainMemory = 179,
        Message = 180,
        ModbusRegister = 181,
        NET_WORK_RELAY = 184,
        NormalInputRelay = 185,
        NormalOutputRelay = 186,
        OPERAND_TYPE_T_C = 187,
        OTCount = 188,
        OTSystemFlag = 189,
        PULSE = 191,
        PendingExtendedRelay = 192,
        Q_FPG = 193,
        REGISTER = 195,
        REGISTER_DIRECT_DATA = 196,
        RFID_Module = 197,
        RegisterInteger = 198,
        RegularDataRegister = 199,
        Relay = 200,
        RelayOrLinkOrTemporaryRelay = 201,
        RetValue = 202,
        SFC_ACTION = 203,
        SFC_Step = 204,
        SPECIAL_DATA = 207,
        SRr = 209,
        STEP_RELAY = 210,
        ServerModule_INOutputs = 212,
        SignedDecimal = 213,
        SpecialExtendedRelay = 214,
        SpecialRelayRead = 215,
        SysArea = 216,
        System = 217,
        SystemExtendedRelay = 218,
        SystemRelay = 219,
        TAGNAME = 220,
        TC = 221,
        TEMP = 222,
        TEMP_32 = 223,
        TIMERBCD4 = 224,
        TIMERBIN4 = 225,
        TIMERHR4 = 226,
        TIMERHR8 = 227,
        TIMERREAL = 228,
        TIMER_COUNTER_SETTING_CONSTANT = 231,
        TP = 233,
        TR = 234,
        T_CURRENT_VALUE = 235,
        T_LCS = 236,
        TableData = 237,
        TemporaryDataRegister = 238,
        TemporaryTimer = 239,
        TimerCoilT = 240,
        TimerContactT = 241,
        TimerCounter = 242,
        TimerCounterAlloc = 243,
        UDREFERENCE = 244,
        UNIT_MEMORY = 245,
        UNSIGNEDBINARY = 246,
        ValueByte = 247,
        ValueWord = 248,
        WORD_D = 249,
        eBCDRegister = 250,
        eCounter = 251,
        eInternalRelayAuto = 252,
        ePointerLongRegister = 253,
        ePointerShortRegister = 254,
        eRegister = 255,
        eRelay = 256,
        eShiftRegister = 257,
        eSpecialInternalRelaySteadyTime = 258,
        eSystemInputRelays = 259,
        eSystemOutputRelays = 260,
        eTimerCount = 261,
        eTimerValue = 262,
        AllocationDevice = 263,
        DIGIT = 264,
        Parameter = 265,
        Program = 266,
        RealTemporaryStorageData = 267,
        AnalogOutput = 268,
        EM = 269,
        ElapsedCounter = 270,
        ElapsedTimer = 271,
        F = 272,
        FileRegister = 273,
        IN = 274,
        Index = 275,
        IndexForAddress = 276,
        LL1 = 277,
        LL17 = 278,
        Link = 279,
        O = 280,
        OneWordTimer = 281,
        RW = 282,
        RelayInput = 283,
        RelayInternal = 284,
        RelayLink = 285,
        RelayOther = 286,
        RelayOutput = 287,
        SD = 288,
        SF = 289,
        SM = 290,
        SPRegister = 291,
        SR = 292,
        SW = 293,
        /// <summary>
        /// SoftLocation, UniversalInput, UniversalOutput and UniversalInternalRelay (the force bit
        /// writes f, g, h, j) and XW2, XW4, YW2 and YW4 (the force table reads F, G, H, J) are the
        /// protocol's names of ForceInputStatus, ForceInputSetting, ForceOutputStatus and
        /// ForceOutputSetting.
        /// </summary>
        SoftLocation = ForceInputStatus,
        /// <summary>
        /// SpecialRelay is 295 and T_ContactType is 296. The numbers around them, 294 and 297 to
        /// 303, have no member because those names are aliases of 44 to 47.
        /// </summary>
        SpecialRelay = 295,
        T_ContactType = 296,
        UniversalInput = ForceInputSetting,
        UniversalInternalRelay = ForceOutputSetting,
        UniversalOutput = ForceOutputStatus,
        XW2 = ForceInputStatus,
        XW4 = ForceInputSetting,
        YW2 = ForceOutputStatus,
        /// <summary>
        /// In total nine names share the four values 44 to 47. ToString on value 44 may print any
        /// of ForceInputStatus, SoftLocation or XW2, and Enum.GetValues lists each of the four
        /// values three times.
        /// </summary>
        YW4 = ForceOutputSetting,
        AL = 304,
        AlarmFBTemporary = 305,
        BITINPUT = 306,
        BIT_TIMER = 307,
        BOOLEAN = 308,
        BRDBit = 309,
        CNT = 310,
        CS = 312,
        CURRENT_COUNTER_VALUES = 313,
        CURRENT_TIMER_VALUES = 314,
        Cn = 315,
        ConstantHalfWord = 316,
        ConstantValue = 317,
        ContactIO = 318,
        Counter_HIGH_SPEED = 319,
        DDI = 320,
        DDO = 321,
        DESTINATION_OPERAND = 323,
        DESTINATION_OPERAND_STATUS = 324,
        DIR = 325,
        DOR = 326,
        DT = 327,
        Data = 328,
        Decimal = 329,
        DividbleShift_BIT_CONSTANT = 330,
        EXTENSIBLE_FUNCTION_BLOCK = 331,
        EXTENSIBLE_FUNCTION_BLOCK_DATA_CONTACT = 332,
        External = 333,
        ExternalInput = 334,
        ExternalInputRelay = 335,
        FBSStatus = 336,
        FB_TIMER_CONTACT = 337,
        FLOAT = 338,
        FUNCTION_BLOCK_DATA_CONTACT = 339,
        FunctionBlock = 340,
        HIGHSPEEDCONTROL = 341,
        INPUT_IMAGE = 343,
        INT32_OPERAND_MOD = 344,
        IO = 345,
        I_Reference = 346,
        IndirectValue = 347,
        Indirect_Minus = 348,
        Indirect_Normal = 349,
        Indirect_Plus = 350,
        Indirection = 351,
        InputSetting = 352,
        InputStatus = 353,
        IntSpecialInternalRelay = 354,
        Internal = 355,
        InternalBit = 356,
        LD = 357,
        LinkDataRegisterPcToPlc = 359,
        MONITOR_SPECIAL_INTERNAL_RELAY = 360,
        NoOperand = 361,
        NotSet = 362,
        OPERAND_TYPE_BIT_DATA = 363,
        OPERAND_TYPE_COUNTER_CURRENT_VALUE = 364,
        OPERAND_TYPE_DATA = 365,
        OPERAND_TYPE_DOUBLE_WORD_COUNTER = 366,
        OPERAND_TYPE_DOUBLE_WORD_COUNTER_CURRENT_VALUE = 367,
        OPERAND_TYPE_DOUBLE_WORD_DATA = 368,
        OPERAND_TYPE_DOUBLE_WORD_TIMER = 369,
        OPERAND_TYPE_DOUBLE_WORD_TIMER_CURRENT_VALUE = 370,
        OPERAND_TYPE_OUTPUT = 371,
        OPERAND_TYPE_STEP = 372,
        OPERAND_TYPE_TIMER_CURRENT_VALUE = 373,
        OPERAND_TYPE_WORD_DATA = 374,
        OUTPUT_IMAGE = 375,
        O_Reference = 376,
        OnlyRELAY = 377,
        OutputSetting = 378,
        OutputStatus = 379,
        PRESET_COUNTER_VALUES = 380,
        PRESET_TIMER_VALUES = 381,
        PulseOutput = 382,
        ReadTimeFBTemporary = 383,
        RealInputPoint = 384,
        RealOutputPoint = 385,
        SKIP = 386,
        SM_BIT = 387,
        SPECIAL_RELAY_REGISTER = 388,
        STARTER_OPERAND = 389,
        SYS1 = 390,
        SaveRelayOperand = 391,
        Special = 392,
        SpecialD = 393,
        SpecialDataRegisterBit = 394,
        SpecialDataRegisterWord = 395,
        SpecialLinkRegister = 396,
        SpecialU = 397,
        SystemBit = 398,
        TIM = 399,
        TIME_COUNTER_SET_VALUE = 401,
        TIM_CNTWORD = 402,
        TS = 403,
        Temporary = 404,
        TimCnt = 405,
        TimerCouterValue = 406,
        TimerCurrentValue = 407,
        UINT_DEC_CONST = 409,
        UnknownToken = 411,
        VolatileD = 412,
        VolatileS = 413,
        Word = 415,
        WrdExtrDTIn = 416,
        WrdExtrDVIn = 417,
        YX = 418,
        bit_data = 419,
        hbit_data = 421,
        n = 424,
        rBit = 425,
        scrp_call = 426,
        Contact = 429,
        CounterCoil = 430,
        CounterContact = 431,
        CounterPresent = 433,
        DecodeBit = 434,
        FunctionLabel = 435,
        Label = 436,
        Mnemonic = 437,
        Step = 439,
        TimerCoil = 440,
        TimerContact = 441,
        TimerPresent = 443,
        UnKnown = 444,
        FB = 446,
        FBInst = 447,
        FCInst = 448,
        IndirectDevice = 449,
        InternalRelayOfSpecialModule = 450,
        PreciseDataRegister = 451,
        ThousandPoint = 452,
        WL = 454,
        eArgumentParameter = 455,
        eInternalDR = 456,
        eTimerContact = 457,
        A = 458,
        Argument = 459,
        InternalRelays = 460,
        Accumulator = 461,
        AnalogIOUnit = 462,
        AnalogStatusRegister = 463,
        BIT_NO = 464,
        BOOL_ALL = 465,
        COUNTER_LATCHED_OFF = 468,
        COUNTER_LATCHED_ON = 469,
        COUNTER_NO = 470,
        COUNTER_VALUE_BYTE = 471,
        COUNTER_VALUE_WORD = 472,
        COUPLER_DATA_EDDR = 473,
        COUPLER_DATA_EDLR = 474,
        COUPLER_MESSAGE_DATA_EDDR = 475,
        CT = 477,
        ChannelInputMemoryBit_x_Bit = 478,
        CoilRelay = 479,
        CounterCurrentValues = 480,
        CounterElapsedValue = 481,
        CounterSetValues = 482,
        CounterUnit = 483,
        Counter_Completion = 484,
        Counter_Speed = 485,
        Counters = 486,
        DATA_REGISTER_1 = 487,
        DATA_REGISTER_2 = 488,
        DATA_REGISTER_3 = 489,
        DATA_REGISTER_4 = 490,
        DATA_REGISTER_5 = 491,
        DRGeneric = 492,
        DataMemoryBit = 493,
        DataRegisterBCD = 494,
        DataRegisterMemory = 495,
        DataRegistersAsiDevice = 496,
        DataRegistersExpansion = 497,
        DataRegistersExtra = 498,
        DataRegistersSpecial = 499,
        Date_and_Time = 500,
        DefaultOperand = 501,
        DisplayDataRegisterRead = 502,
        DisplayDataRegisterWrite = 503,
        DutyFlagContact = 504,
        EthernetNetworkRegister = 506,
        EthernetNetworkRegisterSys2 = 507,
        ExDataRegister = 508,
        ExtensionDataRegister = 509,
        FindEqualFlag = 511,
        FindResetFlag = 512,
        FindSetFlag = 513,
        ForceInput = 514,
        HighSpeedCounter = 515,
        HighSpeedCounterContacts = 516,
        HighSpeedCounterCurrentValues = 517,
        HighSpeedCounterOutput = 518,
        HighSpeedCounterSetValues = 519,
        HighSpeedCounterUnit = 520,
        HighSpeedTimer = 521,
        INDIRECT_D = 522,
        INDIRECT_L = 523,
        INPUT_POINT = 524,
        INPUT_REAL_TIME = 525,
        INT_ALL = 526,
        IR = 527,
        InputRelays = 528,
        InputSignals = 529,
        Inputs = 531,
        InterRelayTempSetting = 532,
        Internal32BitFloatRegister = 533,
        Internal32BitIntegerRegister = 534,
        LabelUnit = 535,
        LadderStageUnit = 536,
        Links = 537,
        LowSpeedTimer = 538,
        MACRO_CALCULATION_DEVICE = 539,
        MACRO_INSTRUCTION_LOCAL_RELAY = 540,
        MI = 541,
        MR = 542,
        NULL = 543,
        NetworkDataRegister = 544,
        NetworkDataRegisterSys2 = 545,
        NonRetentiveRegister = 546,
        Note = 547,
        NumberCopy = 548,
        OUTPUT_POINT = 549,
        OUTPUT_REAL_TIME = 550,
        OutputPoints = 551,
        OutputSignals = 552,
        OutputUnit = 553,
        PIDUnit = 555,
        PulseOutputUnit = 556,
        REMOTE_HOST_TABLE = 558,
        S = 561,
        SHIFT_BIT_NO = 562,
        SHIFT_REGISTER_NO = 563,
        SHIFT_REGISTRATION = 564,
        SP = 565,
        SP_Digital = 567,
        SV = 568,
        SYSTEM_REGISTER = 569,
        ShiftRegisters = 570,
        SpecialFunctionInputUnit = 571,
        SpecialFunctionOutputUnit = 572,
        StageCounterElapsedValue = 573,
        StageCounterPresetValue = 574,
        StageTimerElapsedValue = 575,
        StageTimerPresetValue = 576,
        TIMER_LATCHED_OFF = 579,
        TIMER_LATCHED_ON = 580,
        TIMER_NO = 581,
        TIME_VALUE = 582,
        TimerContacts = 584,
        TimerCurrentValues = 585,
        TimerElapsedValue = 586,
        TimerSetValues = 587,
        TimerUnit = 588,
        Timer_Completion = 589,
        Timer_Speed = 590,
        Timers = 591,
        TimingPulseRelay = 592,
        UnitMemoryBit = 594,
        UnitMemoryWord = 595,
        UpperCaseDataRegister = 596,
        WORD_NO = 597,
        Word_x_BitDataMemory = 598,
        XD = 599,
        XWRAM = 600,
        ANALOG_ABSOLUTE_DEVICE = 601,
        BitDataTypeCoilRelay = 602,
        BitDataTypeCommDigitalInput = 603,
        BitDataTypeCommOutputRelay = 604,
        BitDataTypeDigitalInput = 605,
        BitDataTypeExpansionInput = 606,
        BitDataTypeExpansionOutput = 607,
        BitDataTypeLinkRelay = 608,
        BitDataTypeOperationMemory = 609,
        BitDataTypeOutputRelay = 610,
        CNST = 611,
        ConstantData = 612,
        CurrentTimerCounter = 613,
        DEVICE_CONSTANT = 614,
        DS = 615,
        LS = 616,
        MS = 617,
        RS = 618,
        RSControl = 619,
        SETSTEPREALY = 620,
        SystemMemory = 621,
        TD = 622,
        TIMERACCUMULATOR = 623,
        TimerCounterContact = 624,
        TimerCounterCurrentValue = 625,
        TimerCounterPreset = 626,
        TimerCounterPresetValue = 627,
        XS = 628,
        YS = 629,
        AIn = 630,
        FunctionBlockOutput = 631,
        InputPort = 632,
        IntermediateRelay = 633,
        OutputPort = 634,
        SpecialIntermediateRelay = 635,
        BitTimerCounter = 636,
        CTH = 637,
        CV = 638,
        CounterCu = 639,
        DEC = 640,
        DISABLE = 641,
        EnumOperandTypes_BOOL = 642,
        HEX = 643,
        IntegerConstant = 644,
        OPERAND_TYPE_DT = 645,
        OPERAND_TYPE_LD = 646,
        OPERAND_TYPE_XD = 647,
        OPERAND_TYPE_YD = 648,
        OperandTypes = 649,
        RealConstant = 650,
        SM_coil = 651,
        SPECIAL_COUNTER = 652,
        StringConstant = 653,
        T_Register = 654,
        TextDisplay = 655,
        VARIABLE = 656,
        WSV = 657,
        WordTimerCounter = 658,
        FBConstant = 659,
        KeyInput = 660,
        I_OPERAND = 661,
        O_OPERAND = 662,
        ANALOG = 663,
        COIL = 664,
        COMMENT = 665,
        COUNTER_CURRENTVALUE = 666,
        COUNTER_DONE = 667,
        CURRENTCYCLESTATE = 668,
        DEVICE_S = 669,
        DISCRETE = 670,
        INPUTBIT = 671,
        INPUT_BCD = 672,
        IllegalOperand = 673,
        InvalidType = 674,
        KNumber = 675,
        MMS = 676,
        M_RELAY = 677,
        OUTPUT_BCD = 678,
        SI = 679,
        SS_OP_CUR_STEP = 680,
        STATUS = 681,
        STEPSTATUS = 682,
        Scan = 683,
        TIMER_DONE = 685,
        TMLine = 686,
        TRandomPulseOutputOffTime = 687,
        T_AND_C = 688,
        USERCOUNTER = 689,
        USERREGISTER = 690,
        USERTIMER = 691,
        K = 692
    }

    /// <summary>
    /// EmptyField is 0 and is the default. The first group runs 0 to 18 without gaps.
    /// </summary>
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
        Invalid = 18,
        /// <summary>
        /// The second group starts at 101 (Blank) and runs to 144. A few numbers in it, such as 118
        /// and 124, have no member.
        /// </summary>
        Blank = 101,
        COMBO_BOX = 102,
        ComboBoxField = 103,
        DATA_AND_PROGRAM_SEGMENTS = 104,
        DEAD = 105,
        Description = 106,
        Device = 107,
        Direct = 108,
        EDIT_WINDOW = 109,
        ED_DATA_REGISTER_ONLY = 110,
        Equals = 111,
        FORBIDDEN = 112,
        FieldDataType = 113,
        FieldNormal = 114,
        INDIRECT_ADDRESS = 115,
        IntelligentReadAccess = 116,
        IntelligentWriteAccess = 117,
        Literal = 119,
        NORMAL = 120,
        NUMBER = 121,
        None = 122,
        Nothing = 123,
        OPERAND_SETTING = 125,
        OPTIONAL = 126,
        Operand = 127,
        OperandField = 128,
        Port = 129,
        READ_ACCESS = 130,
        Range = 131,
        RepeatField = 132,
        SFR = 133,
        SingleField = 134,
        SymbolTag = 135,
        SystemTag = 136,
        TAGNAME = 137,
        Tag = 138,
        Tag_Variable = 139,
        Text = 140,
        Timer_SetPoint_Operand = 141,
        V16 = 142,
        V8 = 143,
        WRITE_ACCESS = 144,
        /// <summary>
        /// The group from Address1 starts at 256 and continues without a break into the explicitly
        /// numbered names up to 426.
        /// </summary>
        Address1 = 256,
        Allocation = 257,
        DESTINATION = 259,
        Data_Register = 260,
        EMPTY = 261,
        EnumOperandFieldConstant = 262,
        EnumOperandFieldDataRegister = 263,
        EnumOperandFieldInputRelay = 264,
        EnumOperandFieldOutputRelay = 265,
        INSTRUCTIONKEYS = 266,
        LOGICAL_AND = 267,
        LOGICAL_OR = 268,
        LOGICAL_XOR = 269,
        MACROCOMMAND_TXDRXD_INITALCONDITION_AND = 270,
        MACROCOMMAND_TXDRXD_INITIALCONDITION_OR = 271,
        MESSAGE_READ = 272,
        MESSAGE_WRITE = 273,
        PIDOperand = 275,
        PIDOperandForTag = 276,
        RASP_READ_MODE = 277,
        RASP_WRITE_MODE = 278,
        RXD_DESTINATION = 279,
        RXD_SOURCE = 280,
        TXT_FILE = 281,
        UNKNOWN_FIELD = 282,
        AddressField = 283,
        AllocationNo = 284,
        AnalogModule = 285,
        BCDDevice = 286,
        Bool = 287,
        BoolCP = 288,
        CHKSMTEXT = 289,
        CommunicationAddress = 290,
        ConstantField = 291,
        D = 292,
        Decimal = 293,
        ECommunication = 294,
        EXECommunication = 295,
        GENERAL = 296,
        InstrAdd = 297,
        InstrSub = 298,
        MacroHighDByte = 299,
        MacroNo = 300,
        MacroProgram = 301,
        NetworkAddress = 302,
        OPERAND_BIT_MEMORY = 303,
        OPERAND_CONSTANT = 304,
        OPERAND_INPUT = 305,
        PIDA = 306,
        PlcWordDevice = 307,
        Read = 308,
        Value = 309,
        WordDevice = 310,
        Write = 311,
        Address = 312,
        INNER = 313,
        MEMORY = 314,
        eDevice = 315,
        eTimingModel = 316,
        eUserSymbols = 317,
        BitClosedValue = 318,
        BitOpenValue = 319,
        BitValue = 320,
        DDT = 321,
        IDENTIFIER = 322,
        INSTRUCTION_DEVICE = 323,
        RealNumber = 324,
        UNSPECIFIED = 325,
        UX_MACROSTART = 326,
        ADD_OPERATION = 327,
        AND_OPERATION = 328,
        BIT = 329,
        BLOCK_SIZE = 330,
        BlockCompareOperator = 331,
        DEVICE_TYPE = 333,
        DISPLAY_OPERATION = 334,
        DR_CONTACT_INSTRUCTION = 335,
        DecimalConstant = 336,
        EditableVariable = 337,
        First = 338,
        Folder = 339,
        HWIO = 340,
        HexConstant = 341,
        INPUT = 342,
        LEVEL_TYPE_INSTRUCTION = 343,
        LadderMonitoring = 345,
        LocalAddressOutput = 346,
        MemberClassID = 347,
        NAME_FIELD = 348,
        NUMERIC = 349,
        NotUsed = 350,
        NumericOperand = 351,
        OR_OPERATION = 352,
        OWNDEVICE = 353,
        Operand1 = 354,
        OperandValue = 355,
        PORT_NUMBER = 356,
        RUNGCOMMENT = 357,
        SOT_TYPE_INSTRUCTION = 358,
        ST_RE_NO = 359,
        Source = 361,
        SpecifiedConst = 362,
        Symbol = 363,
        TAG_OPERAND = 365,
        UNKNOWN = 366,
        UNREGISTERED_ADDRESS = 367,
        VALID = 368,
        VERTICALBAR = 369,
        Valve = 370,
        Variable = 371,
        WORD_READ_INSTRUCTION = 372,
        WORD_WRITE_INSTRUCTION = 373,
        WX = 374,
        XOR_OPERATION = 375,
        unpacking = 376,
        DoublenDataTypeOperandField = 377,
        FirstField = 378,
        HexaDecimalOperandField = 379,
        NormalOnlyDataTypeField = 380,
        SecondField = 381,
        BASIC = 382,
        B_F_FORMAT = 383,
        BranchIfEqual = 384,
        BranchIfNotEqual = 385,
        EnumOperandFieldType_DDD = 386,
        EnumOperandFieldType_DDD_READ = 387,
        EnumOperandFieldType_DDD_WRITE = 388,
        EnumOperandFieldType_EX = 389,
        ForceRegister = 390,
        INSTANT_DRIVEN = 391,
        IndexModifier = 392,
        Integer = 393,
        LABEL = 394,
        Local = 395,
        MODE_ASCII = 396,
        NON_SYMBOL = 397,
        NUMERIC_COUNT = 398,
        OperandRegister = 399,
        PARAMETER = 400,
        RESULT_ANDED_VALUE = 401,
        RESULT_ORED_VALUE = 402,
        ReferenceAddress = 403,
        SharedBit = 404,
        String = 405,
        VARIABLE_DRIVEN_CONTROL = 406,
        VARIABLE_DRIVEN_DATA = 407,
        VCONSTANT = 408,
        VINTEGER = 409,
        VOPERAND = 410,
        VSTRING = 411,
        GhostCoilRung = 412,
        AUTO_GENERATED = 413,
        BLOCK_TAG = 414,
        Block = 415,
        Both = 416,
        COILS = 417,
        CONTACT_GLOBAL = 418,
        DIRECT_CONSTANT = 420,
        LDR = 421,
        LocalVariable = 422,
        PERMANENT = 423,
        SYMBOLIC = 424,
        Software = 425,
        WORD_TYPE = 426
    }

    /// <summary>
    /// DECW to BINB are 0 to 7 here, while in EnumDataTypes DECW is 1 and BINB is 8. A value has to
    /// be converted by name, not by a numeric cast: EnumDataTypes.DECW (1) cast to this type gives
    /// DECI.
    /// </summary>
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
        /// <summary>
        /// EmptyField (8) to STRING (15) continue straight after BINB (7). The macro constant types
        /// run from 10 (WORD) to 14 (FLOAT).
        /// </summary>
        EmptyField = 8,
        UMACRO_NOCONSTANT = 9,
        UMACRO_CONSTANT_WORD = 10,
        UMACRO_CONSTANT_INTEGER = 11,
        UMACRO_CONSTANT_DWORD = 12,
        UMACRO_CONSTANT_LONG = 13,
        UMACRO_CONSTANT_FLOAT = 14,
        STRING = 15,
        ASCII2Digit = 256,
        ASCII4Digit = 257,
        BIT = 258,
        BIT_L = 259,
        BIT_R = 260,
        BIT_S = 261,
        BIT_X = 262,
        BIT_Y = 263,
        BYTE = 264,
        BitChar = 265,
        Both = 266,
        Constant = 267,
        Custom = 268,
        DEC_CD = 269,
        DEC_SD = 270,
        DEC_TD = 271,
        DEC_Z = 272,
        DataTypeBasedBoth_Bool = 273,
        DataTypeBasedBoth_DLetter = 274,
        DataTypeBasedBoth_HexNum = 275,
        DataTypeBasedBoth_Time = 276,
        DataTypeBased_ASTERISK = 277,
        DataTypeBased_FloatNum = 278,
        DataTypeBased_Number = 279,
        DataTypeBased_OctalNum = 280,
        DataTyped_Counter = 281,
        FLOAT = 282,
        HexadecimalNumber = 283,
        INDIRECT = 284,
        INPUT_RELAY = 285,
        INTERNAL_RELAY = 286,
        LINK_REGISTER = 287,
        LIT_NUM = 288,
        LONG = 289,
        LTCUD_T = 290,
        NumberFloat = 291,
        NumberHexaDecimal = 292,
        NumberInteger = 293,
        NumberSingedBinary = 294,
        NumberUnSignedBinary = 295,
        OUTPUT_RELAY = 296,
        RAWData = 297,
        RESULT = 298,
        STATUS = 299,
        SYMBOL = 300,
        T = 301,
        TCUD_T = 302,
        UNKNOWN = 303,
        WORD = 304,
        WORD_CONSTANT = 305,
        WORD_OPERAND = 306,
        WORD_OR_BYTE = 307,
        WordChar = 308,
        XNo = 309,
        YNo = 310
    }

    /// <summary>
    /// Members up to FC6ASafetyRelayModule have no initializers and take 0 to 17: WindLDR 0, FC4A
    /// 3, FT1A 6, FC6AMicroSmart 10, NV4 14, FC6ASafetyRelayModule 17. The later names start at
    /// 256.
    /// </summary>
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
        FC6ASafetyRelayModule,
        Basic = 256,
        CHM_FILE = 257,
        Configuration = 258,
        ConfigurationHelp = 259,
        DividedByWindowsDescAndOperationInstructions = 260,
        EcoStruxureHelpFiles = 261,
        FBD = 262,
        FC5AInstructionReference = 263,
        FC6AIOConfigurator = 264,
        FC6AMasterHelpFile = 265,
        FC6A_MCUM_ENG_HELP = 266,
        FC7_MCUM_ENG_HELP = 267,
        FILE_WINDLDR = 268,
        FT1AMasterHelpFile = 269,
        FunctionAreaHelp = 270,
        H2Series = 271,
        HelpDatabase = 272,
        HelpFile4 = 273,
        HtmlHelp = 274,
        LDRV5ForNX7NX1S2FT2ATouchESSCommon = 275,
        LadderEditorHelp = 276,
        LadderHelp = 277,
        Main = 278,
        ManagingWUPLCProgram = 279,
        Manuals = 280,
        MasterHelpFile = 281,
        MicroDelta_Help = 282,
        Monitor = 283,
        MonitorOld = 284,
        NXHelpFile = 285,
        OnlineHelp = 286,
        OnlyWindowsDesc = 287,
        OperandFC6AEIP = 288,
        OperandPaneltouch = 289,
        PLC_HELP_FILE = 290,
        PROGRAMMER_HELP = 291,
        ProductionDesign = 292,
        QuickReference = 293,
        REF = 294,
        RemoteIOSlaveConfiguration = 295,
        SFC = 296,
        TouchPanelEditorHelp = 297,
        WINLDRUSER = 298,
        WL2 = 299,
        WLETHER = 300,
        WLRNWB_HELP_FILE = 301,
        FT1J = 302,
        WLR = 303,
        WNVCHM = 304
    }

    /// <summary>
    /// Values 0 to 11 are explicit and consecutive, so a new language can be added as 12 without
    /// changing the others. English is the default.
    /// </summary>
    public enum Languages
    {
        English = 0,
        Japanese = 1,
        Spanish = 2,
        German = 3,
        Chinese = 4,
        Korean = 5,
        TraditionalChinese = 6,
        SimplifiedChinese = 7,
        French = 8,
        Italian = 9,
        Greek = 10,
        Russian = 11
    }

    /// <summary>
    /// Members combine as bits: TagName | Comment | Backward gives 0x1 | 0x4 | 0x80 = 0x85, and
    /// HasFlag(Search.Comment) on that value is true. Bits 0x20 and 0x800 belong to no member.
    /// </summary>
    [Flags]
    public enum Search
    {
        /// <summary>
        /// FromTop is bit 0x10, separate from the field bits 0x1 to 0x8, so a start position can be
        /// combined with the fields to search.
        /// </summary>
        [Description("Top")]
        FromTop = 0x10,

        [Description("Current")]
        FromCurrentPos = 0x40,

        /// <summary>
        /// Forward has the same value as FromCurrentPos (0x40). A value that has one set also
        /// reports HasFlag true for the other, and ToString may print either name.
        /// </summary>
        [Description("Next")]
        Forward = 0x40,

        [Description("Previous")]
        Backward = 0x80,

        [Description("All")]
        All = 0x100,

        /// <summary>
        /// The four field bits are 0x1, 0x2, 0x4 and 0x8, so selecting all four gives 0xF.
        /// </summary>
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
        /// <summary>
        /// FIND_DOWN is 0x2000, FIND_FIRST 0x4000 and LADDER_WINDOW_SEARCH 0x8000, each a single
        /// bit above SearchByOperand (0x1000).
        /// </summary>
        FIND_DOWN = 8192,
        FIND_FIRST = 16384,
        LADDER_WINDOW_SEARCH = 32768
    }

    /******************************** Online Edit ***************************/

    public enum OnlineEditConfirmationReply
    {
        /// <summary>
        /// Cancel is 0, so an unset reply reads as a cancel.
        /// </summary>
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
        /// <summary>
        /// NoError is 0 and is the default. The upper-case codes start at 256.
        /// </summary>
        NoError = 0,
        PLCNotResponding = 1,
        UserProgramIsDifferent = 2,
        UnknownError = 3,
        CRC_SUM_CHECK_NOT_MATCHED = 256,
        PROGRAM_COMPLETELY_DIFFERENT = 257
    }

    /// <summary>
    /// Enum to represent online edit modification type
    /// </summary>
    public enum OnlineEditModificationType
    {
        /// <summary>
        /// RuntimeDownloadExceeds600Bytes takes 0, OnlineEditModifiedFC4A is set to 2, and
        /// OnlineEditModifiedFC5A follows it as 3. No member has the value 1.
        /// </summary>
        RuntimeDownloadExceeds600Bytes,
        OnlineEditModifiedFC4A = 2,
        OnlineEditModifiedFC5A
    }

    public enum WindLDROptionsTab
    {
        /// <summary>
        /// Members have no initializers and take 0 to 5 in declaration order.
        /// </summary>
        General,
        Save,
        Resources,
        Customize,
        LadderPreferences,
        FBDPreferences
    }

    /// <summary>
    /// Default is 0. Tabs 0 to 20 are explicit and consecutive, and the rest start at 256.
    /// </summary>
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
        CommGridTab = 256,
        Communication = 257,
        CommunicationSettings = 258,
        HMI_MODURICA_CONNECTION_SETTINGS_TAB = 259,
        HMI_MODURICA_EMAIL_SETTINGS_TAB = 260,
        HMI_MODURICA_LCD_SETTINGS_TAB = 261,
        HMI_MODURICA_NETWORK_SETTINGS_TAB = 262,
        Input = 263,
        MemoryBackupKeepSettings = 264,
        Output = 265,
        ProgramProtection = 266,
        RunStop = 267,
        SocketServer = 268,
        SpecialInputConfiguration = 269,
        WEBSERV_ACS_REFRESH_TAB = 270,
        WEBSERV_FILE_SYS_TAB = 271,
        WEBSERV_SETTINGS_TAB = 272,
        axisOption = 273
    }

    public enum RunTimeDownloadResult
    {
        /// <summary>
        /// Members take 0 to 6 in order, with TestWriteDialogCancel last at 6. PartialWriteCancel
        /// is the default.
        /// </summary>
        PartialWriteCancel,
        PartialWriteCompleted,
        PartialWriteExceeds600Bytes,
        PartialWriteCRCCheckSumError,
        PartialWritePLCRunningError,
        TestWriteCompleted,

        TestWriteDialogCancel
    }

    /// <summary>
    /// Edit is 0 and is the default. In the group from 256, the number 270 has no member.
    /// </summary>
    public enum EnumEditorMode
    {
        Edit = 0,
        Monitor = 1,
        Simulation = 2,
        OnlineEdit = 3,
        CONDITION_MONITOR = 256,
        CONDITION_TEST = 257,
        CONDITION_TEST_MULTIPLECOIL = 258,
        DESIGN_MODE = 259,
        DataMode = 260,
        DebugMode = 261,
        Drawing = 262,
        Import = 263,
        LADDER = 264,
        MODIFY = 265,
        MONITORING_OFFLINE = 266,
        MONITOR_REQUEST = 267,
        MonitorPlus = 268,
        MonitorWri = 269,
        Offline = 271,
        Online_Mode = 272,
        PROG = 273,
        Project = 274,
        REGMONITOR = 275,
        Runtime = 276,
        Verification = 277,
        WatchTableMode = 278,
        monitor_offline = 279
    }

    /// <summary>
    /// Comparing is 0 and Listing is 1.
    /// </summary>
    public enum EnumPrintMode
    {
        Comparing = 0,
        Listing = 1
    }

    /// <summary>
    /// Ascii is 0 and Binary is 1.
    /// </summary>
    public enum UpLoadCommunicationType
    {
        Ascii = 0,
        Binary = 1
    }

    /// <summary>
    /// Each member is one bit, but the type has no Flags attribute, so LSD | RSU gives the value 9
    /// and ToString prints "9" instead of member names. There is no zero member.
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
        /// On is 0x00, so an unset field reads as On. The three names from 256 are separate values
        /// from On, Off and NoSetting.
        /// </summary>
        On = 0x00,
        Off = 0x01,
        NoSetting = 0x02,
        NoStopInput = 256,
        NotStopped = 257,
        Stopped = 258
    }

    public enum EnumResetInput
    {
        /// <summary>
        /// These numbers match EnumStopInput for On, Off and NoSetting (0, 1, 2), but the two are
        /// separate types and need an explicit cast between them.
        /// </summary>
        On = 0x00,
        Off = 0x01,
        NoSetting = 0x02,
        NoReset = 256,
        NoResetInput = 257,
        Reseted = 258
    }


    public enum EnumTimerCounterType
    {
        /// <summary>
        /// Members have no initializers and take 0 to 2: Direct 0, Indirect 1, eDoubleWordValue 2.
        /// </summary>
        Direct,
        Indirect,
        /// <summary>
        /// A 32-bit (double word) preset, which a 16-bit preset write may not change.
        /// </summary>
        eDoubleWordValue
    }

    public enum ListingType
    {
        /// <summary>
        /// Members take 0 to 3: Printing 0, Listing 1, ASCII 2, RL 3.
        /// </summary>
        Printing,
        Listing,
        /// <summary>
        /// Tag name listings as a text file (ASCII) and with each comment on one line (RL).
        /// </summary>
        ASCII,
        RL
    }

    public enum EnumOperation
    {
        /// <summary>
        /// Members after NotDefined take 1 to 8 in order: AND 1, OR 2, BPS 3, BRD 4, BPP 5,
        /// OPENBRACS 6, CLOSEBRACS 7, AUANDXOR 8.
        /// </summary>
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
        /// <summary>
        /// All is 0 and is the default, so an unset field names every dialog, not none. Unknown is
        /// the last member at 13.
        /// </summary>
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
        /// <summary>
        /// FitToRungWidth (0) and FIT_TO_RUNDWIGTH_WIDTH (256) are different values, so each must
        /// be handled as its own case.
        /// </summary>
        FitToRungWidth = 0,
        AdjustTo = 1,
        FIT_TO_RUNDWIGTH_WIDTH = 256
    }

    public enum ZoomSetting
    {
        /// <summary>
        /// Custome (5) and Custom (256) are different values, as are FitToRungWidth (6) and
        /// FitToRung (257).
        /// </summary>
        Zoom200 = 0,
        Zoom100 = 1,
        Zoom75 = 2,
        Zoom50 = 3,
        Zoom25 = 4,
        Custome = 5,
        FitToRungWidth = 6,
        Custom = 256,
        FitToRung = 257
    }

    public enum ZoomPrintSettings
    {
        /// <summary>
        /// These indexes do not match ZoomSetting: Zoom100 is 2 here and 1 there, so converting
        /// between the two must go by name.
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

    /// <summary>
    /// The underlying type is byte, so each value fits in one byte. The four modes are the
    /// character codes '0' to '3', that is 48 to 51.
    /// </summary>
    public enum PartialDownloadLoadingMode : byte
    {
        /// <summary>
        /// EditMode is (byte)'0', which is 48, not 0. The zero byte is None, so a default field
        /// reads as None and never as EditMode.
        /// </summary>
        EditMode = (byte)'0',
        OverWriteMode = (byte)'1',
        DeleteMode = (byte)'2',
        FASMode = (byte)'3',
        /// <summary>
        /// No part chosen yet.
        /// </summary>
        None = 0
    }

    public enum ScriptTableResult
    {
        /// <summary>
        /// OK (0) and Success (257) are different values, so a test against one does not accept the
        /// other. OverflowScriptSize takes 1.
        /// </summary>
        OK,
        OverflowScriptSize,
        ScriptExceedsMaximumSize = 256,
        Success = 257
    }

    public enum EnumMonitorSimulationCoilState
    {
        /// <summary>
        /// On is 0 and Off is 1. An unset field therefore reads as On.
        /// </summary>
        On,
        Off,
        NotSupported,
        /// <summary>
        /// The coil views' names for a coil whose value is 0 (L) and one that is set (LR).
        /// </summary>
        L = Off,
        /// <summary>
        /// L is the same value as Off (1) and LR the same as On (0). A switch cannot list both
        /// names of one value.
        /// </summary>
        LR = On,
        /// <summary>
        /// ON_CONNECTOR_ONLY (263) and SimulationUnsupported (266) are set explicitly, well away
        /// from NotSupported (2).
        /// </summary>
        ON_CONNECTOR_ONLY = 263,
        SimulationUnsupported = 266
    }

    public enum EnumLadderFileFormat
    {
        /// <summary>
        /// NotSet is 0 and matches the default of an unset field. The formats take 1 to 5 in order.
        /// </summary>
        NotSet,
        ClipFormat,
        CubIQ100Format,
        CubIQ200Format,
        FA2SysFormat,
        WindLDRFormat
    }

    public enum ExpansionDataRegDataType
    {
        /// <summary>
        /// Members take 0 to 3, with Invalid last at 3. Decimal is the default.
        /// </summary>
        Decimal,
        Hexadecimal,
        String,
        Invalid
    }

    public enum SpecialInput
    {
        /// <summary>
        /// The eight kinds take 0x00 to 0x07 in a row. The kinds from 256 are kept apart from them,
        /// so a byte read into this type can only produce one of the first eight.
        /// </summary>
        NormalInput = 0x00,
        SinglePhaseHighSpeedCounter = 0x01,
        TwoPhaseHighSpeedCounter = 0x02,
        CatchInput = 0x03,
        InterruptInput = 0x04,
        FrequencyInput = 0x05,
        HscResetInput = 0x06,
        Undefined = 0x07,
        /// <summary>
        /// Special input kinds of the other controller families' settings.
        /// </summary>
        HighSpeedCounterInput = 256,
        Comparison = 257,
        HighSpeed_counter_valid = 258,
        HighSpeed_counter_valid_Z05 = 259,
        Input009B = 260,
        Input009C = 261,
        Input009D = 262
    }

    public enum WSOptions
    {
        /// <summary>
        /// The options are bits (0x1, 0x2, 0x4, 0x8, 0x20; 0x10 is not used), but the type has no
        /// Flags attribute. WSEnable | WSUseSystemPage gives 0xA, which ToString prints as "10".
        /// WSDisable is 0 and is the default.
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
        /// Each member is one bit: 0x1, 0x2, 0x4. There is no zero member, so no bits set has no
        /// name.
        /// </summary>
        SSLTLS = 0x1,
        SaveLocation = 0x2,
        UseEmbeddedSelfSignedCertAndPrivateKey = 0x4
    }

    public enum EnumAnalogCartridgeDataType
    {
        /// <summary>
        /// Members without initializers take 0 to 7: Binary 0, OptionalRange 1, Celsius 2,
        /// Fahrenheit 3, Resistance 4, Integer 5, Word 6, Empty 7. The rest start at 256.
        /// </summary>
        Binary,
        OptionalRange,
        Celsius,
        Fahrenheit,
        Resistance,
        Integer,
        Word,
        Empty,
        BCD = 256,
        BCD2 = 257,
        BCD3 = 258,
        BCD4 = 259,
        Bcd = 260,
        DATATYPE_FLOAT = 261,
        DATATYPE_INT = 262,
        DECIMAL = 263,
        DataType_BCDX1 = 264,
        DataType_BCDX1_Deg_Celcius = 265,
        DataType_BCDX1_Deg_Fahrenheit = 266,
        DoubleWordInDoubleDigits = 267,
        FLOAT = 268,
        FloatingPoint = 269,
        FourDigitBcd = 270,
        INT2 = 271,
        INT4 = 272,
        Int16_32767to32767 = 273,
        Long = 274,
        NA = 275,
        NOCARTRIDGE = 276,
        NotUsed = 277,
        PICArray_Binary = 278,
        PIC_10Bit = 279,
        PIC_12Bit = 280,
        POSITIVEONLYDECIMAL = 281,
        P_20MV = 282,
        RTD = 283,
        RealInDecimals = 284,
        Resolution1_32000 = 285,
        Resolution2_10 = 286,
        SIGNED = 287,
        SIGNEDWORD = 288,
        SV = 289,
        SV_W = 290,
        SignalReadFloat = 291,
        Signed = 292,
        SignedWithDecimal = 293,
        TC_J_K_T = 294,
        TC_J_K_T_F = 295,
        TEMPERATURE_3WIRE = 296,
        TEMPOERATURE_2WIRE = 297,
        TV = 298,
        TWENTY_BIT_BINARY = 299,
        TYPE_CURRENT = 300,
        TYPE_VOLTS = 301,
        Temp1Wire = 302,
        Temperature = 303,
        TemperatureFloat = 304,
        ThermocoupleFloat = 305,
        Thermocouple_J = 306,
        Thermocouple_K = 307,
        TwosComplementSignedBinary = 308,
        Type_1 = 309,
        Type_2 = 310,
        UINT = 311,
        UInt = 312,
        UNUSED = 313,
        UnSignedWord = 314,
        UnassignedAI = 315,
        Unsigned = 316,
        UnsignedWithDecimal = 317,
        V = 318,
        V03 = 319,
        V07 = 320,
        VOLTAGE = 321,
        VOLTAGE_0_10DC = 322,
        WINDLDR_VARIANT_F = 323,
        WINDLDR_VARIANT_REAL = 324,
        WINDLDR_VARIANT_S16 = 325,
        WorkData = 326
    }

    public enum SDCardFormatState
    {
        /// <summary>
        /// Members take 0 to 3, and Success is 256. FormatSucess (2) and Success are different
        /// values.
        /// </summary>
        CommandAccepted,
        FormatingIsInProgress,
        FormatSucess,
        FormatFailed,
        Success = 256
    }

    /// <summary>
    /// Enum For Setting ACC Tab Mmodes
    /// </summary>
    public enum UserAccountSettingAccessManagement
    {
        /// <summary>
        /// The access levels are single bits (0x01, 0x02, 0x04, 0x08), and Disallow is 0.
        /// </summary>
        Disallow = 0x00,
        ReadWrite = 0x01,
        ReadOnly = 0x02,
        ReadWrite_toPLCfromAPP = 0x04,
        ReadOnly_toPLCfromAPP = 0x08,
        /// <summary>
        /// The five upper-case names are aliases: ALLOW_ACCESS_FTP_READ_ONLY is ReadOnly (2),
        /// ALLOW_ACCESS_PLCAPP_READ_WRITE is ReadWrite_toPLCfromAPP (4), and NO_ACCESS is Disallow
        /// (0). ToString on one of these values may print either name.
        /// </summary>
        ALLOW_ACCESS_FTP_READ_ONLY = ReadOnly,
        ALLOW_ACCESS_FTP_READ_WRITE = ReadWrite,
        ALLOW_ACCESS_PLCAPP_READ_ONLY = ReadOnly_toPLCfromAPP,
        ALLOW_ACCESS_PLCAPP_READ_WRITE = ReadWrite_toPLCfromAPP,
        NO_ACCESS = Disallow
    }

    /// <summary>
    /// Enum providing the information that what kind of object is there in <see cref="FTPClient"/> in conjunction with <see cref="Glo.CurrentnetconSetting"/>
    /// variable.
    /// </summary>
    public enum FTPClientSettingCondition
    {
        /// <summary>
        /// Members take 0 to 4 in order, with AllFiles the default. Several later names look like
        /// AllFiles or OnlyLatestFile but have their own numbers from 256, so a test for AllFiles
        /// (0) does not match ALL_FILE (256).
        /// </summary>
        AllFiles,
        OnlyLatestFile,
        FilesUpdatedWithin24hours,
        FilesUpdatedWithin7days,
        FileName,
        ALL_FILE = 256,
        All = 257,
        Eternal_All_File = 258,
        Eternal_Only_Latest_File = 259,
        FILE_UPDATED_WITHIN_A_DAY = 260,
        FILE_UPDATED_WITHIN_A_WEEK = 261,
        FileUpdateWithin24H = 262,
        FileUpdateWithin7D = 263,
        File_Updated_Within_24Hour = 264,
        File_Updated_Within_7Day = 265,
        LATEST_FILE = 266,
        Latest = 267,
        SPECIFIED = 268
    }

    public enum TALVINIAApplications
    {
        /// <summary>
        /// Members have no initializers and take 0 to 21 in declaration order. None is 0 and the
        /// last member is 21.
        /// </summary>
        None,
        WindConfigure,
        AutomationOrganizerUpdater,
        WindOINV2,
        WindOINV4,
        WindOINV4ForFT2ATouch,
        WindOINV4ForFT1J,
        WindLDR,
        Simulator,
        IDE,
        MONITOR,
        WLD_RN_V4,
        NV_WindLDR,
        NV_EDIT,
        NV_MAP,
        NV_MONITOR,
        eProject,
        eNXProject,
        eSupplier,
        eMemoryInterface,
        GXTouchConfigurator,
        VisualTouch
    }

    public enum OperandState
    {
        /// <summary>
        /// BlankOperand is 0, so an unset field reads as blank and not as Default (1).
        /// </summary>
        BlankOperand = 0,
        Default = 1
    }

    public enum TextPart
    {
        /// <summary>
        /// Values 0 to 3 are explicit and consecutive.
        /// </summary>
        DISPLAY_TEXT = 0,
        CURSORNAME_TEXT = 1,
        DATA_TEXT = 2,
        TOOLTIP_TEXT = 3
    }
}

namespace WindLDR.Globals.PLCTypeDependentFunctionalities
{
    /// <summary>
    /// AnalogOutput is 0, so it is what an unset field holds; None (256) is a separate value from
    /// Unknown (2).
    /// </summary>
    public enum EnumAnalogType
    {
        AnalogOutput,
        AnalogInput,
        Unknown,
        None = 256
    }

    public enum EnumAnalogIOLocation
    {
        /// <summary>
        /// The slots take 0 to 4, with CartridgeSlot n equal to n + 1 (CartridgeSlot3 is 4).
        /// CPUBultIn (0) and BuiltIn (256) are different values.
        /// </summary>
        CPUBultIn = 0,
        CartridgeSlotAll = 1,
        CartridgeSlot1 = 2,
        CartridgeSlot2 = 3,
        CartridgeSlot3 = 4,
        BuiltIn = 256,
        OnlyLocal = 257,
        Unit = 258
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
        /// No member is 0, so a field that has never been assigned holds an unnamed value that
        /// ToString prints as "0". Clock1S (1) and Clock1sec (258) are separate values.
        /// </summary>
        Clock1S = 1,
        Clock100Msec = 2,
        Clock10Msec = 3,
        Clock1 = 256,
        Clock1min = 257,
        Clock1sec = 258,
        Clock2 = 259,
        Clock3 = 260,
        ClockPls80ms = 261
    }
    public enum EnumConfigurationValidationOfExpansionModulesTypes
    {
        /// <summary>
        /// Simple is 0 and is the default; Strict is 1 and Disabled is 256.
        /// </summary>
        Simple = 0,
        Strict = 1,
        Disabled = 256
    }
    public enum EnumApplicationFrameWork
    {
        /// <summary>
        /// TagPageClosed is 1000 and there is no zero member.
        /// </summary>
        TagPageClosed = 1000
    }

    public enum EnumConfigurationErrorList
    {
        /// <summary>
        /// Codes run 1000 to 1007 without gaps. They reuse numbers from EnumTagManagerErrorList, so
        /// an int 1000 alone does not say which list it came from.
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
        /// <summary>
        /// Codes 1000 to 1002 here overlap the first three codes of EnumConfigurationErrorList, so
        /// a stored number must be kept with its enum type.
        /// </summary>
        InvalidTagName = 1000,
        InvalidAllocationNumber = 1001,
        DuplicateAllocationNumber = 1002,
    }

    public enum ListType
    {
        /// <summary>
        /// Members take 0 to 3, and None is the last at 3, not 0. An unset field therefore reads as
        /// Compilation.
        /// </summary>
        Compilation = 0,
        FunctionAreaSetting = 1,
        SearchString = 2,
        None = 3,
    }

    /// <summary>
    /// Members combine as bits: TagName | Comment gives 0x2 | 0x8 = 0xA, which ToString prints as
    /// "TagName, Comment". All four properties together give 0xF, and None (0) means no property is
    /// selected.
    /// </summary>
    [Flags]
    public enum SymbolProperty
    {
        None = 0x0,
        ID = 0x1,
        TagName = 0x2,
        AllocationNumber = 0x4,
        Comment = 0x8,
    }
}
