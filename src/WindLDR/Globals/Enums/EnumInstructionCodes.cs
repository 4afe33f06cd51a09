namespace WindLDR.Globals.Enums
{
    /// <summary>
    /// Coil types of elements that the program's paste and bookmark handling name. This instruction set
    /// numbers none of them, so they are numbered from 9501 so that they meet no coil type. Constants,
    /// not enum members, because the callers compare them with int coil types directly.
    /// </summary>
    public static class EnumInstructionSetElements
    {
        public const int BOOKMARK = 9501;
        public const int KEEP = 9502;
        public const int KEEP_SET = 9503;
        public const int AND = 9504;
        public const int AND_LD = 9505;
        public const int OR_ST = 9506;
        public const int ONE_SUCCESSIVE_OR = 9507;
        public const int TIMER_PRESET = 9508;
        public const int COUNTER_PRESET = 9509;
    }

    /// <summary>
    /// Coil types of the pulse counter, timer and message instructions whose operands the program
    /// conversion skips or treats apart. This instruction set numbers none of them (from 9521).
    /// </summary>
    public enum EnumOperatorTypes
    {
        LDPC = 9521,
        ANDPC = 9522,
        ORPC = 9523,
        LDPF = 9524,
        ANDPF = 9525,
        ORPF = 9526,
        LDT = 9527,
        DDD = 9528
    }

    /// <summary>
    /// Cursor ids of the timer and counter elements whose tag index the program conversion moves.
    /// No cursor of this instruction set carries these names (from 9541, meeting no cursor id).
    /// </summary>
    public enum EnumCursorIDs
    {
        IDC_CURSORTIMERCOUNTERS = 9541,
        IDC_TIMERENABLE = 9542,
        IDC_TIMERRESET = 9543,
        IDC_COUNTERRESET = 9544
    }

    /// <summary>
    /// System (firmware) versions, compared with the controller's version as numbers (version x 100).
    /// 1.10 (SP_SP_ROU) and 2.00 (expansion modules) are the numbers the code notes; the D12 line
    /// V1_17..V1_31 reads its version from its name. The other members only keep the order in which
    /// the code file's version codes 0x04..0x0B name them.
    /// </summary>
    public enum EnumSystemVersion
    {
        SYSTEM_FIRST_VERSOIN = 100,
        SYSTEM_SP_SP_ROU = 110,
        SYSTEM_SUPPORT_WITH_V1_17 = 117,
        SYSTEM_SUPPORT_WITH_V1_20 = 120,
        SYSTEM_SUPPORT_WITH_V1_23 = 123,
        SYSTEM_SUPPORT_WITH_V1_31 = 131,
        SYSTEM_SUPPORT_EXPANSION_MODULE = 200,
        SYSTEM_SUPPORT_WITH_HIGH_REGISTER = 210,
        SYSTEM_SUPPORT_WITH_MORE_THAN_256 = 220,
        SYSTEM_SUPPORT_WITH_HIGH_SPEED_COUNTER = 230,
        SYSTEM_SUPPORT_WITH_V17 = 240,
        SYSTEM_SUPPORT_WITH_V20 = 250,
        SYSTEM_SUPPORT_WITH_V23 = 260,
        SYSTEM_SUPPORT_WITH_MODBUS = 270
    }

    /// <summary>
    /// Coil types by which the FT1A code generator numbers and handles instructions, in the numbering
    /// of GlobalFunctions.GetCoilTypeFromCursorID: PULS/PWM/RAMP 1268-1270, ZRN 1287, DLOG 1359,
    /// TRACE 1360, YTIM 1361, WTIM 1362, the PID touch instruction (cursor 1403) 1459. The TXD forms
    /// have no number there (from 9561). The Modbus master request codes are written as one byte each; no code gives
    /// their values, so they take the unused bytes 0xF1..0xF5.
    /// </summary>
    public enum EnumProgramInstruction
    {
        PULS_INSTRUCTION = 1268,
        PWM_INSTRUCTION = 1269,
        RAMP_INSTRUCTION = 1270,
        ZRN_INSTRUCTION = 1287,
        LOGGING_INSTRUCTION = 1359,
        TRACE_INSTRUCTION = 1360,
        YEARLY_INSTRUCTION = 1361,
        WEEKLY_TIMER_INSTRUCTION = 1362,
        TXD_BY_CHANNEL = 9561,
        TXD_BY_DEVICE_NUMBER = 9562,
        PID_TOUCH_INSTUCTION = 1459,
        MODBUS_MASTER_PORT2_REQUEST_VIA_NEXT_PORT_2_3_TAG_ITEM = 0xF1,
        MODBUS_MASTER_PORT3_REQUEST_VIA_NEXT_PORT3_REQUEST_TAG_ITEM = 0xF2,
        MODBUS_MASTER_PORT8_REQUEST_VIA_NEXT_PORT8_REQUEST_TAG_ITEM = 0xF3,
        MODBUS_MASTER_PORT9_REQUEST_VIA_NEXT_PORT9_REQUEST_TAG_ITEM = 0xF4,
        MODBUS_MASTER_PORT10_REQUEST_VIA_NEXT_PORT10_REQUEST_TAG_ITEM = 0xF5
    }

    /// <summary>
    /// How an instruction's operand is read for monitoring. No code fixes the numbers; INVALID_TYPE
    /// is 0 (no monitoring), the others count up.
    /// </summary>
    public enum EnumMonitorType
    {
        INVALID_TYPE = 0,
        BIT_RAW,
        WORD_RAW,
        INTEGER_RAW,
        DOUBLE_WORD_RAW,
        LONG_RAW,
        REGISTER_RAW,
        REGISTER_MODE_MASK,
        NORMAL_INTEGER,
        TIMER_CNTR_RAW,
        TIMER_CNTR_ACCUM_RAW,
        COUNTER_RAW,
        COUNTER_ACCUM_RAW,
        ABSOLUTE_COUNTER_PRESENT_VALUE,
        COIL_TYPE,
        PRESET_TYPE
    }

    /// <summary>
    /// How an instruction's value is shown in online monitoring. No code fixes the numbers;
    /// NoMonitoring is 0, the others count up.
    /// </summary>
    public enum EnumOnlineMonitorStyle
    {
        NoMonitoring = 0,
        WordsUnsig,
        DoubleWordsUnsig,
        DoubleWordSigned,
        DWordsBin,
        EightDigitedSigned,
        EightDigitedUnsigned,
        EightHexDigits,
        TimerCounterAccumulator,
        TCDDResetBit
    }

    /// <summary>
    /// Operand positions of the pulse output instruction: operand 0 is the instruction itself, then
    /// S1 (present counter value), S2 (constant value) and D1 (first destination word), in the order
    /// the instruction writes its mnemonics.
    /// </summary>
    public enum EnumOperandIndex
    {
        OPERA_INSTRUCTION = 0,
        PRESENT_COUNTER_VALUE = 1,
        CONSTANT_VALUE = 2,
        BEGIN_DESTINATION_WORD = 3
    }
}
