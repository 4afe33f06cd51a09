using WindLDR.Globals.Constants;

namespace WindLDR.MonitorSimulationManager.Simulation
{
    /// <summary>
    /// Control characters of the maintenance protocol frames the simulated controller answers.
    /// </summary>
    public static class ControlCharacter
    {
        public const byte Ack = 0x06;
        public const byte Nak = 0x15;
        public const byte Cr = 0x0D;
    }

    /// <summary>
    /// Value sizes of monitored operands, in the numbering of MonitorTypes: a bit, a word or a
    /// double word.
    /// </summary>
    public static class MonitorDataType
    {
        public const int M_DATA_TYPE_BIT = MonitorTypes.Bit;
        public const int M_DATA_TYPE_WORD_BIN = MonitorTypes.Word;
        public const int M_DATA_TYPE_LD_BIN = MonitorTypes.Long;
    }

    /// <summary>
    /// User program execution error codes (D8006) the instruction simulators raise. Code 1 is the
    /// device range error and 14 the missing label, as the scan code writes them.
    /// </summary>
    public static class ScreenCommon
    {
        public const int ERROR_CODE_ADDRESS_OUT_OF_RANGE = 1;
        public const int ERROR_CODE_INVALID_FORMAT = 5;
        public const int ERROR_CODE_INVALID_OPERAND = 12;
        public const int ERROR_CODE_FIFO_TABLE_NOT_DEFINED = 11;
        public const int ERROR_CODE_HARDWARE_FAULT = 16;
        public const int ERROR_CODE_INVALID_OPERAND_STATUS = 18;
    }

    /// <summary>
    /// Execution error codes of the weekly timer (an invalid BCD value in its data).
    /// </summary>
    public enum ExecutionErrors
    {
        NonFatal_BCDConversionError = 9
    }

    /// <summary>
    /// Error codes of the preset value checks of the timer/counter memory.
    /// </summary>
    public enum SOEErrorCode
    {
        ePresetValueExceedsAllOwableRange = 1
    }

    /// <summary>
    /// Codes of the script mnemonics (ScriptTable.GetBinaryCodeForCommand) that the script
    /// command simulators test for.
    /// </summary>
    public static class SpecialOperandsAndInstructions
    {
        /// <summary>Helper mnemonics that follow a command: an index operand (OFFSET) or a count (CNT).</summary>
        public enum Help
        {
            Operand = 5,
            Constant = 6
        }

        /// <summary>The comparison commands CMP P/EQ, HS, GE, HI, GT and EZ.</summary>
        public enum ComparisonInstructions
        {
            EQUAL = 24,
            GRTE_ASC = 25,
            GRTE_DESC = 26,
            GRTR_ASC = 27,
            GRTR_DESC = 28,
            ZERO = 29
        }

        /// <summary>The conditional branch (BF) and the jump (JMP).</summary>
        public enum JumpInstructions
        {
            IF = 30,
            JMP = 31
        }
    }

    /// <summary>
    /// Instruction IDs (coil types) the simulators test to pick a variant of their instruction.
    /// </summary>
    public static class PLCHexCodes
    {
        /// <summary>MOVN: move inverted (complement).</summary>
        public const int CML = 1053;
        /// <summary>IBMVN: indirect bit move, not.</summary>
        public const int NIBR = 1100;
        public const int HTOB = 1111;
        public const int DTDV = 1117;
        public const int DTCB = 1118;
    }

    /// <summary>
    /// Instruction IDs of the interrupt enable/disable instructions and the inverted indirect move.
    /// </summary>
    public enum OnlineOfflineOperationsConstants
    {
        InvertedMove = 1055,
        DisableInterrupt = 1283,
        EnableInterrupt = 1284
    }

    /// <summary>
    /// Special internal relays that receive the comparison results (M8150 greater, M8151 equal,
    /// M8152 less).
    /// </summary>
    public static class RelayFunctions
    {
        public const int SPECIAL_RELAY_COMPGE_GREATER = 8150;
        public const int SPECIAL_RELAY_COMPGE_EQUAL = 8151;
        public const int SPECIAL_RELAY_COMPGE_NOT_EUQAL = 8152;
    }

    /// <summary>
    /// Number of bits read for one monitored operand.
    /// </summary>
    public enum MonitorReadBit
    {
        READ_DATA_OPERAND_RANGE = 16,
        READ_WORD_BIT_COUNT = 16,
        READ_SINGLE_WORD_BCD_BIN_COUNT = 16,
        READ_DEVICE_BIT_COUNT_PHYSICAL = 1,
        READ_DEVICE_BIT_COUNT_VIRTUAL = 1,
        READ_BIT_COUNT_BETWEEN_WK_AND_LAD = 32,
        READ_BIT_COUNT_BETWEEN_ANY_LAD = 32
    }

    /// <summary>
    /// Shared enumerations of the instruction simulators.
    /// </summary>
    public static class CommonEnumerator
    {
        /// <summary>Number of BCD digits converted.</summary>
        public enum Digits
        {
            FourDigits = 4
        }
    }
}

namespace WindLDR.MonitorSimulationManager.Simulation
{
    /// <summary>
    /// Control codes of the maintenance protocol replies read by the monitor.
    /// </summary>
    public static class OpenNetParameters
    {
        /// <summary>First byte of a reply the controller accepted.</summary>
        public const byte ACK = 0x06;
    }
}

namespace WindLDR.MonitorSimulationManager.Simulation
{
    /// <summary>
    /// Execution error codes of the bit shift instructions.
    /// </summary>
    public enum ErrorCode
    {
        /// <summary>The bit count or shift count is outside its range (invalid data).</summary>
        ShiftRegOperandOutOfRangeError = ScreenCommon.ERROR_CODE_INVALID_OPERAND_STATUS
    }
}

namespace WindLDR.Globals.Enums
{
    /// <summary>
    /// Monitor types of a rung element's operands, in the numbering of MonitorTypes.
    /// </summary>
    public enum EnumMonitorOperandTypes
    {
        NONE = Constants.MonitorTypes.UnknownUnit,
        BIT = Constants.MonitorTypes.Bit,
        NORMAL_16_BIT = Constants.MonitorTypes.Word,
        NORMAL_16_BIT_INT = Constants.MonitorTypes.SNDec2Byte,
        NORMAL_32_BIT = Constants.MonitorTypes.Long,
        TIMER_8_BIT = Constants.MonitorTypes.TimCntOutput,
        TIMER_16_BIT = Constants.MonitorTypes.CurrentValue,
        TIMER_16_BIT_INT = Constants.MonitorTypes.TimCntCurrentSNDEC2Byte,
        TIMER_32_BIT = Constants.MonitorTypes.CurrentValue32Bit,
        TIMER_32_BIT_INT = Constants.MonitorTypes.TimCntCurrentSNDEC4Byte,
        IDU_CONTINUITY = Constants.MonitorTypes.TimCnt,
        EXPR_32_BIT = Constants.MonitorTypes.USDec4Byte,
        EXPR_32_BIT_FLOAT = Constants.MonitorTypes.Float4Byte
    }

    /// <summary>
    /// Operand slots of a timer element: the timer itself (its contact and current value) and the
    /// preset.
    /// </summary>
    public enum ExpandedTimerOperandEnum
    {
        Bit_16Bit = 0,
        Acc_16Bit = 0,
        Preset_16Bit = 1
    }
}
