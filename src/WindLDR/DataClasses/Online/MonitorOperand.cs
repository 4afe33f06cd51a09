/*
 * Holds one operand to be monitored: its text, its parsed type, and its word, bit and index
 * register numbers, plus the last value read, a comment and a read-success flag. The constructors
 * parse the text once through GlobalFunctions. The increment, decrement and word-address methods
 * then rewrite the text and re-derive the numbers so the two stay in step. IsValidOperandRange
 * moves a fresh copy to the last element a data type and offset would reach. It accepts the span
 * when the range check passes and both ends fall in the same area under GetOperandTypeDetail.
 * Other helpers classify timer, counter and indirection operands, split word and bit parts, and
 * compute a monitor number.
 */
using System;
using System.Globalization;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Enums;
using WindLDR.CommonInterfaces;
using WindLDR.TagManager;

namespace WindLDR.DataClasses.Online
{
    /// <summary>
    /// The numeric fields cache what was parsed from the operand text. Setting a property directly
    /// changes just that one field. The increment, decrement and word-address methods rewrite the
    /// text and the numbers together.
    /// </summary>
    public class MonitorOperand : IMonitorOperand
    {
        /// <summary>
        /// Parsed type. It picks the branch that every increment, decrement and range method takes.
        /// isTalviniaOctalFormat is recomputed from it in the constructors and in the OperandType
        /// setter.
        /// </summary>
        private EnumOperandTypes m_eOperandType;
        /// <summary>
        /// Stored and returned unchanged; nothing else in this class reads it, and the one-argument
        /// constructor sets it to 0.
        /// </summary>
        private int monitorType;

        /// <summary>
        /// Word number taken from the operand text; for an indirection device it is the number of
        /// the operand part, not of the index part.
        /// </summary>
        private int m_iAllocationNumber;
        /// <summary>
        /// Decimal digits after the '.' in the operand text, or 0 when there is no '.'.
        /// </summary>
        private int m_iBitNumber;
        /// <summary>
        /// Set only for indirection devices, from the index part; stays 0 for every other operand.
        /// </summary>
        private int m_iIndexRegisterNumber = 0;
        private string m_sOperand;
        /// <summary>
        /// Last value read for this operand, held as a raw 32-bit word and never interpreted in
        /// this class.
        /// </summary>
        private uint m_iOperandCurrentValue;

        /// <summary>
        /// Cached result of GlobalFunctions.ShouldBeInTalviniaOctalFormat for the current type; it
        /// chooses between the Talvinia octal and the plain decimal counting paths when stepping
        /// addresses.
        /// </summary>
        private bool isTalviniaOctalFormat;

        private string deviceComment;

        /// <summary>
        /// Starts true, so a new operand counts as read successfully until a caller sets it false.
        /// </summary>
        private bool isReadSucceeded = true;

        /// <summary>
        /// Parses operandName into type, word, bit and index numbers, with MonitorType 0. Any
        /// exception inside the try is swallowed, so construction does not fail on a bad name.
        /// Fields keep 0 or whatever was assigned before the throw: letters after the '.' leave
        /// BitNumber at 0 while the word number is already set.
        /// </summary>
        public MonitorOperand(string operandName)
        {
            try
            {
                m_eOperandType = GlobalFunctions.GetOperandType(operandName);

                // Constants and empty operands have no address, so only the word number is zeroed;
                // BitNumber keeps its default 0.
                if (m_eOperandType == EnumOperandTypes.Constant || m_eOperandType == EnumOperandTypes.Empty)
                {
                    m_iAllocationNumber = 0;
                }
                else if (m_eOperandType == EnumOperandTypes.IndirectionDevice)
                {
                    string operand_part;
                    string index_part;

                    if (!GlobalFunctions.GetAllocationNumberSplitIndirectionDevice(operandName, out operand_part, out index_part))
                    {
                        m_iAllocationNumber = 0;
                        m_iIndexRegisterNumber = 0;
                    }
                    // Each half of the split is parsed separately with GetAllocationNumberValue;
                    // BitNumber is not set for indirection devices.
                    m_iIndexRegisterNumber = GlobalFunctions.GetAllocationNumberValue(index_part);
                    m_iAllocationNumber = GlobalFunctions.GetAllocationNumberValue(operand_part);
                }
                else if (operandName.IndexOf('.') < 0)
                {
                    m_iAllocationNumber = GlobalFunctions.GetAllocationNumberValue(operandName);
                    m_iBitNumber = 0;
                }
                else
                {
                    m_iAllocationNumber = GlobalFunctions.GetAllocationNumberValue(operandName);
                    // The bit is the decimal text after the first '.', so "D0100.07" gives 7,
                    // while the word number is read from the whole string by
                    // GetAllocationNumberValue.
                    m_iBitNumber = Int32.Parse(operandName.Substring(operandName.IndexOf('.') + 1));
                }
            }
            catch
            {
            }

            // Assigned after the try so that even a name that failed to parse is kept as typed.
            m_sOperand = operandName;

            monitorType = 0;

            // Computed after the try so it reflects whatever type was found; if GetOperandType
            // threw, the type is the enum's default value.
            isTalviniaOctalFormat = GlobalFunctions.ShouldBeInTalviniaOctalFormat(m_eOperandType);
        }

        /// <summary>
        /// Same parsing and the same exception handling as the one-argument constructor; the only
        /// difference is that monitorType is stored as given.
        /// </summary>
        public MonitorOperand(string operandName, int monitorType)
        {
            try
            {
                m_eOperandType = GlobalFunctions.GetOperandType(operandName);

                if (m_eOperandType == EnumOperandTypes.Constant || m_eOperandType == EnumOperandTypes.Empty)
                {
                    m_iAllocationNumber = 0;
                }
                else if (m_eOperandType == EnumOperandTypes.IndirectionDevice)
                {
                    string operand_part;
                    string index_part;

                    if (!GlobalFunctions.GetAllocationNumberSplitIndirectionDevice(operandName, out operand_part, out index_part))
                    {
                        m_iAllocationNumber = 0;
                        m_iIndexRegisterNumber = 0;
                    }
                    m_iIndexRegisterNumber = GlobalFunctions.GetAllocationNumberValue(index_part);
                    m_iAllocationNumber = GlobalFunctions.GetAllocationNumberValue(operand_part);
                }
                else if (operandName.IndexOf('.') < 0)
                {
                    m_iAllocationNumber = GlobalFunctions.GetAllocationNumberValue(operandName);
                    m_iBitNumber = 0;
                }
                else
                {
                    m_iAllocationNumber = GlobalFunctions.GetAllocationNumberValue(operandName);
                    m_iBitNumber = Int32.Parse(operandName.Substring(operandName.IndexOf('.') + 1));
                }
            }
            catch
            {
            }

            m_sOperand = operandName;

            this.monitorType = monitorType;

            isTalviniaOctalFormat = GlobalFunctions.ShouldBeInTalviniaOctalFormat(m_eOperandType);
        }

        #region Property
        /// <summary>
        /// Setting the type also refreshes the octal-format flag, so later stepping follows the new
        /// type; the word number, bit number and text are not re-parsed.
        /// </summary>
        public EnumOperandTypes OperandType
        {
            get
            {
                return m_eOperandType;
            }
            set
            {
                m_eOperandType = value;
                isTalviniaOctalFormat = GlobalFunctions.ShouldBeInTalviniaOctalFormat(m_eOperandType);
            }
        }

        public int MonitorType
        {
            get
            {
                return this.monitorType;
            }
            set
            {
                this.monitorType = value;
            }
        }

        public int AllocationNumber
        {
            get
            {
                return m_iAllocationNumber;
            }
            set
            {
                m_iAllocationNumber = value;
            }
        }

        public int BitNumber
        {
            get
            {
                return m_iBitNumber;
            }
            set
            {
                m_iBitNumber = value;
            }
        }

        public int IndexRegisterNumber
        {
            get
            {
                return m_iIndexRegisterNumber;
            }
            set
            {
                m_iIndexRegisterNumber = value;
            }
        }

        /// <summary>
        /// Setting this replaces only the text; AllocationNumber, BitNumber and the type keep their
        /// old values until they are set separately.
        /// </summary>
        public string OperandString
        {
            get
            {
                return m_sOperand;
            }
            set
            {
                m_sOperand = value;
            }
        }

        public uint OperandCurrentValue
        {
            get
            {
                return m_iOperandCurrentValue;
            }
            set
            {
                m_iOperandCurrentValue = value;
            }
        }

        public string DeviceComment
        {
            get
            {
                return deviceComment;
            }
            set
            {
                deviceComment = value;
            }
        }

        public bool IsReadSucceeded
        {
            get
            {
                return isReadSucceeded;
            }
            set
            {
                isReadSucceeded = value;
            }
        }
        #endregion

        /// <summary>
        /// Normalises timer and counter operands to one form. With TimerCounter requested, every
        /// timer form maps to TimerCoilT and every counter form to CounterCoilT. With any other
        /// argument they map to TimerContactT and CounterContactT. Other types come back unchanged
        /// as this operand's own type, and so do Timer and Counter outside a TimerCounter request.
        /// </summary>
        public EnumOperandTypes GetTimCntType(EnumOperandTypes tc_type)
        {
            if (tc_type == EnumOperandTypes.TimerCounter)
            {
                switch (m_eOperandType)
                {
                    case EnumOperandTypes.ContactT:
                    case EnumOperandTypes.TimerContactT:
                    case EnumOperandTypes.TimerCoilT:
                        return EnumOperandTypes.TimerCoilT;

                    case EnumOperandTypes.ContactC:
                    case EnumOperandTypes.CounterContactT:
                    case EnumOperandTypes.CounterCoilT:
                        return EnumOperandTypes.CounterCoilT;

                    // A function block's own timer or counter ("T0", "C0") asked for its preset:
                    // the preset table the block's constant preset is downloaded into.
                    case EnumOperandTypes.Timer:
                        return EnumOperandTypes.TimerPreset;
                    case EnumOperandTypes.Counter:
                        return EnumOperandTypes.CounterPreset;

                    default:
                        break;
                }
            }
            else
            {
                switch (m_eOperandType)
                {
                    case EnumOperandTypes.ContactT:
                    case EnumOperandTypes.TimerContactT:
                    case EnumOperandTypes.TimerCoilT:
                        return EnumOperandTypes.TimerContactT;

                    case EnumOperandTypes.ContactC:
                    case EnumOperandTypes.CounterContactT:
                    case EnumOperandTypes.CounterCoilT:
                        return EnumOperandTypes.CounterContactT;

                    default:
                        break;
                }
            }
            return m_eOperandType;
        }

        /// <summary>
        /// Returns the 16-bit value to send for this operand. A '$' prefix means hexadecimal text
        /// and is tested before the data type, so "$1F" gives 31 for any type. Text that TryParse
        /// rejects, including values above FFFF, gives 0 because the out value is 0 on failure.
        /// m_sOperand[0] is read first, so a non-empty operand string is expected.
        /// </summary>
        public ushort Get16bitBinaryConstantData(EnumDataTypes a_eDataType)
        {
            if (m_sOperand[0] == '$')
            {
                ushort data;
                ushort.TryParse(m_sOperand.Substring(1), NumberStyles.HexNumber, null, out data);
                return data;
            }
            switch (a_eDataType)
            {
                // Float has no 16-bit encoding here and returns 0.
                case EnumDataTypes.Float:
                    return 0;
                case EnumDataTypes.Word:
                case EnumDataTypes.Integer:
                case EnumDataTypes.Double:
                case EnumDataTypes.Long:
                default:
                    // The type is re-derived from the text rather than taken from m_eOperandType,
                    // so a changed OperandString is honoured.
                    if (GlobalFunctions.GetOperandType(m_sOperand) == EnumOperandTypes.Constant)
                    {
                        try
                        {
                            // The int is narrowed to 16 bits. Under the default unchecked
                            // conversion -1 becomes 65535 and 70000 becomes 4464. Text that
                            // Convert.ToInt32 cannot parse gives 0 through the catch.
                            return (ushort)Convert.ToInt32(m_sOperand);
                        }
                        catch
                        {
                            return 0;
                        }
                    }
                    // Non-constant operands send their word number, narrowed to 16 bits the same
                    // way.
                    return (ushort)m_iAllocationNumber;
            }
        }

        /// <summary>
        /// 32-bit counterpart. '$' text is parsed as hexadecimal up to FFFFFFFF and gives 0 on
        /// failure. Otherwise the data type picks how a constant is encoded, and a non-constant
        /// returns its word number.
        /// </summary>
        public uint Get32bitBinaryConstantData(EnumDataTypes dataType)
        {
            if (m_sOperand[0] == '$')
            {
                uint data;
                uint.TryParse(m_sOperand.Substring(1), NumberStyles.HexNumber, null, out data);
                return data;
            }
            switch (dataType)
            {
                // Signed types keep the two's-complement bits, so "-1" gives 0xFFFFFFFF.
                case EnumDataTypes.Integer:
                case EnumDataTypes.Long:
                    return (GlobalFunctions.GetOperandType(m_sOperand) == EnumOperandTypes.Constant) ?
                        (uint)Convert.ToInt32(m_sOperand) : (uint)m_iAllocationNumber;
                case EnumDataTypes.Float:
                    // A float constant is parsed with the current culture's separators, and its
                    // IEEE 754 bit pattern is returned as an integer: "1.5" gives 0x3FC00000.
                    // float.Parse sits outside the try, so text it rejects throws to the caller.
                    if (GlobalFunctions.GetOperandType(m_sOperand) == EnumOperandTypes.Constant)
                    {
                        float real = float.Parse(m_sOperand, System.Globalization.NumberStyles.Float, System.Globalization.NumberFormatInfo.CurrentInfo);
                        try
                        {
                            return BitConverter.ToUInt32(BitConverter.GetBytes(real), 0);
                        }
                        catch
                        {
                            return 0;
                        }
                    }
                    else
                        return (uint)m_iAllocationNumber;
                case EnumDataTypes.Word:
                case EnumDataTypes.Double:
                default:
                    // Unsigned types use Convert.ToUInt32, which throws for negative text or
                    // values above 4294967295.
                    return (GlobalFunctions.GetOperandType(m_sOperand) == EnumOperandTypes.Constant) ?
                        Convert.ToUInt32(m_sOperand) : (uint)m_iAllocationNumber;
            }
        }

        /// <summary>
        /// Moves the operand forward by incrementValue, rewrites m_sOperand and re-derives the
        /// numeric fields from the new text. Constants change value instead of address. Link-relay
        /// offsets and data-register bits step through word*16+bit so a bit carry reaches the word.
        /// Indirection devices step only their operand part. All others step the number after their
        /// identifier, in Talvinia octal or decimal as isTalviniaOctalFormat says.
        /// </summary>
        public void IncrementOperand(uint incrementValue)
        {
            string sWorkString = String.Empty;
            TagValidator validator = TagValidator.Instance;

            if (m_sOperand.Length < 1)
            {
                return;
            }

            if (OperandType == EnumOperandTypes.Constant)
            {
                // A hex constant keeps its '$', and the sum is written as at least four upper-case
                // hex digits, so a sum of 256 becomes "$0100".
                if (m_sOperand.StartsWith("$"))
                {
                    long i = GlobalFunctions.HexToInt(m_sOperand.Substring(1)) + incrementValue;
                    sWorkString = String.Format("{0:c}{1:X4}", m_sOperand[0], i);
                }
                else if (GlobalFunctions.IsWholeNumber(m_sOperand))
                {
                    // int plus uint is evaluated as long, so the sum cannot overflow int here;
                    // "100" plus 5 gives "105".
                    sWorkString = String.Format("{0:d}", Convert.ToInt32(m_sOperand) + incrementValue);
                }
                else
                {
                    // Any other constant is read as floating-point text in the current culture and
                    // reformatted by FormatValue after the addition.
                    sWorkString = GlobalFunctions.FormatValue(float.Parse(m_sOperand, System.Globalization.NumberFormatInfo.CurrentInfo) + incrementValue);
                }
                // For constants only the text changes; the result passes through
                // ConvertStringIntoAllocationNumberFormat before it is stored.
                m_sOperand = GlobalFunctions.ConvertStringIntoAllocationNumberFormat(sWorkString);
            }
            else
            {
                // An address needs an identifier and at least one digit, so a one-character
                // operand is left unchanged.
                if (m_sOperand.Length < 2)
                {
                    return;
                }

                if (OperandType == EnumOperandTypes.LinkRelayOffset)
                {
                    if (m_sOperand.IndexOf('.') == -1)
                    {
                        // Without a bit part, the word number plus the increment goes through
                        // TalviniaOctalToInteger, and the result is written after the first
                        // character as at least four hex digits.
                        long inc_num = (int)(GlobalFunctions.TalviniaOctalToInteger((uint)GlobalFunctions.GetAllocationNumberValue(m_sOperand) + incrementValue));
                        sWorkString = String.Format("{0:c}{1:X4}", m_sOperand[0], inc_num);
                    }
                    else
                    {
                        // The word part is converted to a linear count and combined with the bit
                        // as word*16+bit, so bits roll into the next word. Word 10 bit 15 plus 1
                        // renders as word 0011 bit 00.
                        UInt32 work_number = GlobalFunctions.TalviniaOctalToInteger(Convert.ToUInt32(
                            Convert.ToString(m_iAllocationNumber))) * 16 + (UInt32)m_iBitNumber + incrementValue;
                        sWorkString = String.Format(
                            "{0:c}{1:d4}.{2:d2}", m_sOperand[0], GlobalFunctions.IntegerToTalviniaOctal(work_number / 16), (work_number % 16));
                    }
                }
                else if (OperandType == EnumOperandTypes.DataRegisterBit)
                {
                    if (m_sOperand.IndexOf('.') == -1)
                    {
                        // A data-register bit operand without a '.' adds the increment to its word
                        // number and prints the sum as at least four hex digits after the first
                        // character.
                        long inc_num = (GlobalFunctions.GetAllocationNumberValue(m_sOperand) + incrementValue);
                        sWorkString = String.Format("{0:c}{1:X4}", m_sOperand[0], inc_num);
                    }
                    else
                    {
                        // With a bit part, the address is flattened to word*16+bit in decimal.
                        // With AllocationNumber 100 and BitNumber 15, an increment of 1 gives
                        // 1616, which prints as word 0101 bit 00. The word reaches UInt32 through
                        // its decimal text.
                        UInt32 work_number = Convert.ToUInt32(
                            Convert.ToString(m_iAllocationNumber)) * 16 + (UInt32)m_iBitNumber + incrementValue;
                        sWorkString = String.Format(
                            "{0:c}{1:d4}.{2:d2}", m_sOperand[0], (work_number / 16), (work_number % 16));
                    }
                }
                else if (OperandType == EnumOperandTypes.IndirectionDevice)
                {
                    string operand_part;
                    string index_part;

                    // If the operand cannot be split into operand and index parts, nothing
                    // changes.
                    if (!GlobalFunctions.GetAllocationNumberSplitIndirectionDevice(m_sOperand, out operand_part, out index_part))
                    {
                        return;
                    }

                    // Only the operand part moves; the index part is joined back as it was, and
                    // both numeric fields are refreshed from the parts. The early return skips the
                    // '.' parsing at the end, which would otherwise read the joined string.
                    operand_part = GlobalFunctions.IncrementOperand(operand_part, incrementValue);

                    m_sOperand = GlobalFunctions.GetAllocationNumberJoinIndirectionDevice(operand_part, index_part);
                    m_iAllocationNumber = GlobalFunctions.GetAllocationNumberValue(operand_part);
                    m_iIndexRegisterNumber = GlobalFunctions.GetAllocationNumberValue(index_part);

                    return;
                }
                else
                {   // Default
                    int nIdLen = 1;           // Length of operand identifier.
                    string sType = String.Empty;      // Operand identifier.

                    // Timer and counter contact or coil forms use a two-character identifier;
                    // every other operand uses its first character as sType.
                    EnumOperandTypes type = GlobalFunctions.GetTimerCounterType(m_sOperand);
                    switch (type)
                    {
                        case EnumOperandTypes.TimerContactT:
                        case EnumOperandTypes.TimerCoilT:
                        case EnumOperandTypes.CounterContactT:
                        case EnumOperandTypes.CounterCoilT:
                            nIdLen = 2;
                            sType = m_sOperand.Substring(0, 2);
                            break;

                        default:
                            sType = m_sOperand.Substring(0, 1);
                            break;
                    }
                    // Special Relays & Internal Relays.
                    if (m_sOperand[0] == '#')
                        nIdLen = 2;

                    // '#' operands also take two identifier characters, but sType stays one
                    // character, so their text is rebuilt below from m_sOperand[0] and
                    // m_sOperand[1].
                    long inc_num;
                    // Relays, Words, Timers & Counters.
                    if (isTalviniaOctalFormat)
                    {
                        // Octal-format operands count through a linear value: the word number is
                        // converted to an integer, the increment is added, and the sum is
                        // converted back, so the step follows Talvinia octal numbering rather than
                        // decimal digits.
                        inc_num = GlobalFunctions.IntegerToTalviniaOctal(GlobalFunctions.TalviniaOctalToInteger((UInt32)m_iAllocationNumber) + incrementValue);
                    }
                    else
                    {
                        // Decimal operands parse the digits after the identifier instead of
                        // m_iAllocationNumber, so leading zeros in the text do no harm.
                        inc_num = Int32.Parse(m_sOperand.Substring(nIdLen)) + incrementValue;
                    }

                    // Check the happening of the underflow.
                    if (inc_num < 0)
                    {
                        // Underflow, reset it to zero.
                        inc_num = 0;
                    }

                    // '#' operands are written as both identifier characters followed by four
                    // digits.
                    if (m_sOperand.StartsWith("#"))
                    {
                        sWorkString = String.Format("{0:c}{1:c}{2:d4}",
                                                    m_sOperand[0],
                                                    m_sOperand[1],
                                                    inc_num);
                    }
                    else if (m_eOperandType == EnumOperandTypes.ContactC || m_eOperandType == EnumOperandTypes.ShiftRegister)
                    {
                        // Counter contacts and shift registers use three digits, so 12 prints as
                        // 012 where the next branch would print 0012. Both are minimum widths, so
                        // 1000 still prints in full.
                        sWorkString = String.Format("{0}{1:d3}",
                                                    sType,
                                                    inc_num);
                    }
                    else
                    {
                        sWorkString = String.Format("{0}{1:d4}",
                                                    sType,
                                                    inc_num);
                    }
                }

                // The text is stored first because the numeric fields below are parsed from it;
                // this refresh is shared by the link-relay, data-register-bit and default paths.
                m_sOperand = sWorkString;
                if (m_sOperand.IndexOf('.') < 0)
                {
                    m_iAllocationNumber = GlobalFunctions.GetAllocationNumberValue(m_sOperand);
                    m_iBitNumber = 0;
                }
                else
                {
                    m_iAllocationNumber = GlobalFunctions.GetAllocationNumberValue(m_sOperand);
                    // The bit number is the decimal text after the '.', so "D0101.00" gives 0.
                    m_iBitNumber = Convert.ToInt32(m_sOperand.Substring(m_sOperand.IndexOf('.') + 1));
                }
            }
        }

        /// <summary>
        /// Moves the operand back by decrementValue, the reverse of IncrementOperand. Where the
        /// arithmetic is unsigned, the code compares before it subtracts and clamps at 0. Signed
        /// results below 0 are also reset to 0. Stepping back past the first address therefore
        /// stops at address 0 instead of wrapping.
        /// </summary>
        public void DecrementOperand(uint decrementValue)
        {
            string sWorkString = String.Empty;
            TagValidator validator = TagValidator.Instance;

            if (m_sOperand.Length < 1)
            {
                return;
            }

            if (OperandType == EnumOperandTypes.Constant)
            {
                if (m_sOperand.ToCharArray()[0] == '$')
                {
                    // The hex value minus decrementValue is written back after the '$' as at least
                    // four hex digits.
                    sWorkString = String.Format("{0:c}{1:X4}", m_sOperand[0],
                        GlobalFunctions.HexToInt(m_sOperand.Substring(1)) - decrementValue);
                }
                else if (GlobalFunctions.IsWholeNumber(m_sOperand))
                {
                    // int minus uint is computed as long, so "3" minus 5 yields "-2" before
                    // ConvertStringIntoAllocationNumberFormat; constants get no clamp.
                    sWorkString = String.Format("{0:d}",
                        Convert.ToInt32(m_sOperand) - decrementValue);
                }
                else
                {
                    sWorkString = GlobalFunctions.FormatValue(float.Parse(m_sOperand, System.Globalization.NumberFormatInfo.CurrentInfo) - decrementValue);
                }
                m_sOperand = GlobalFunctions.ConvertStringIntoAllocationNumberFormat(sWorkString);
            }
            else
            {
                if (m_sOperand.Length < 2)
                {
                    return;
                }

                if (OperandType == EnumOperandTypes.LinkRelayOffset)
                {
                    if (m_sOperand.IndexOf('.') == -1)
                    {
                        // Without a bit part, the word number less the decrement goes through
                        // TalviniaOctalToInteger and is printed as at least four hex digits after
                        // the first character.
                        long dec_num = (int)GlobalFunctions.TalviniaOctalToInteger((uint)GlobalFunctions.GetAllocationNumberValue(m_sOperand) - decrementValue);
                        sWorkString = String.Format("{0:c}{1:X4}", m_sOperand[0], dec_num);
                    }
                    else
                    {
                        UInt32 work_number = GlobalFunctions.TalviniaOctalToInteger(Convert.ToUInt32(
                            Convert.ToString(m_iAllocationNumber))) * 16 + (UInt32)m_iBitNumber;
                        // work_number is unsigned, so subtracting more than it holds would wrap to
                        // a huge value; comparing first clamps the result to word 0 bit 0 instead.
                        if (work_number < decrementValue)
                            work_number = 0;
                        else
                            work_number -= decrementValue;
                        sWorkString = String.Format(
                            "{0:c}{1:d4}.{2:d2}", m_sOperand[0], GlobalFunctions.IntegerToTalviniaOctal(work_number / 16), (work_number % 16));
                    }
                }
                else if (OperandType == EnumOperandTypes.DataRegisterBit)
                {
                    if (m_sOperand.IndexOf('.') == -1)
                    {
                        long dec_num = (GlobalFunctions.GetAllocationNumberValue(m_sOperand) - decrementValue);
                        sWorkString = String.Format("{0:c}{1:X4}", m_sOperand[0], dec_num);
                    }
                    else
                    {
                        // Same flattening as in IncrementOperand: with AllocationNumber 100 and
                        // BitNumber 0, a decrement of 1 gives 1599, which prints as word 0099 bit
                        // 15. A decrement larger than the flat value clamps to 0.
                        UInt32 work_number = Convert.ToUInt32(
                            Convert.ToString(m_iAllocationNumber)) * 16 + (UInt32)m_iBitNumber;
                        if (work_number < decrementValue)
                            work_number = 0;
                        else
                            work_number -= decrementValue;
                        sWorkString = String.Format(
                            "{0:c}{1:d4}.{2:d2}", m_sOperand[0], (work_number / 16), (work_number % 16));
                    }
                }
                else if (OperandType == EnumOperandTypes.IndirectionDevice)
                {
                    string operand_part;
                    string index_part;

                    // An operand that cannot be split is left unchanged; otherwise only the
                    // operand part steps back.
                    if (!GlobalFunctions.GetAllocationNumberSplitIndirectionDevice(m_sOperand, out operand_part, out index_part))
                    {
                        return;
                    }

                    operand_part = GlobalFunctions.DecrementOperand(operand_part, decrementValue);

                    m_sOperand = GlobalFunctions.GetAllocationNumberJoinIndirectionDevice(operand_part, index_part);
                    m_iAllocationNumber = GlobalFunctions.GetAllocationNumberValue(operand_part);
                    m_iIndexRegisterNumber = GlobalFunctions.GetAllocationNumberValue(index_part);

                    return;
                }
                else
                {   // Default
                    int nIdLen = 1;           // Length of operand identifier.
                    string sType = String.Empty;      // Operand identifier.

                    // Identifier length and sType are chosen exactly as in IncrementOperand.
                    EnumOperandTypes type = GlobalFunctions.GetTimerCounterType(m_sOperand);
                    switch (type)
                    {
                        case EnumOperandTypes.TimerContactT:
                        case EnumOperandTypes.TimerCoilT:
                        case EnumOperandTypes.CounterContactT:
                        case EnumOperandTypes.CounterCoilT:
                            nIdLen = 2;
                            sType = m_sOperand.Substring(0, 2);
                            break;

                        default:
                            sType = m_sOperand.Substring(0, 1);
                            break;
                    }
                    // Special Relays & Internal Relays.
                    if (m_sOperand[0] == '#')
                        nIdLen = 2;

                    long number;
                    // Relays, Words, Timers & Counters.
                    if (isTalviniaOctalFormat)
                    {
                        // Unlike the increment path, the octal number is parsed from the text
                        // after the identifier. The linear value is compared with decrementValue
                        // first so the unsigned subtraction cannot wrap.
                        UInt32 linear_number = GlobalFunctions.TalviniaOctalToInteger(UInt32.Parse(m_sOperand.Substring(nIdLen)));
                        if (linear_number < decrementValue)
                            number = 0;
                        else
                            number = GlobalFunctions.IntegerToTalviniaOctal(linear_number - decrementValue);
                    }
                    else
                    {
                        // int minus uint is computed as long, so the decimal result can drop below
                        // zero; 3 minus 5 gives -2, which the check below turns into 0.
                        number = Int32.Parse(m_sOperand.Substring(nIdLen)) - decrementValue;
                    }

                    // Check the happening of the underflow.
                    if (number < 0)
                    {
                        // Underflow, reset it to zero.
                        number = 0;
                    }

                    // Formatting matches IncrementOperand: '#' keeps two identifier characters,
                    // counter contacts and shift registers use three digits, and the rest use
                    // four.
                    if (m_sOperand[0] == '#')
                    {
                        sWorkString = String.Format("{0:c}{1:c}{2:d4}",
                                                    m_sOperand[0],
                                                    m_sOperand[1],
                                                    number);
                    }
                    else if (m_eOperandType == EnumOperandTypes.ContactC || m_eOperandType == EnumOperandTypes.ShiftRegister)
                    {
                        sWorkString = String.Format("{0}{1:d3}",
                                                    sType,
                                                    number);
                    }
                    else
                    {
                        // This result is built from the operand identifier and a four-digit
                        // number.
                        sWorkString = String.Format("{0}{1:d4}",
                                                    sType,
                                                    number);
                    }
                }

                // Stored before the numeric fields because they are parsed back out of it.
                m_sOperand = sWorkString;
                if (m_sOperand.IndexOf('.') < 0)
                {
                    m_iAllocationNumber = GlobalFunctions.GetAllocationNumberValue(m_sOperand);
                    m_iBitNumber = 0;
                }
                else
                {
                    m_iAllocationNumber = GlobalFunctions.GetAllocationNumberValue(m_sOperand);
                    m_iBitNumber = Convert.ToInt32(m_sOperand.Substring(m_sOperand.IndexOf('.') + 1));
                }
            }
        }

        /// <summary>
        /// Reads the cached flag, which the constructors and the OperandType setter keep in step
        /// with the type.
        /// </summary>
        public bool ShouldBeInTalviniaOctalFormat()
        {
            return isTalviniaOctalFormat;
        }

        /// <summary>
        /// Re-derives the type from the base operand of OperandString instead of using
        /// m_eOperandType, so the answer follows the current text.
        /// </summary>
        public bool IsBitTypeOperand()
        {
            return GlobalFunctions.IsBitTypeOperand(GlobalFunctions.GetOperandType(GlobalFunctions.GetBaseOperand(OperandString)));
        }

        /// <summary>
        /// Moves the address by nBit bits through GlobalFunctions.IncrementBitAddress; it is called
        /// here only on the copies built in IsValidOperandRange. For indirection devices, the
        /// operand part advances with a local bit number starting at 0. The text is rebuilt from
        /// the whole string's first character and the new word number in plain decimal. Otherwise
        /// the word and bit fields are updated by reference, and the text becomes the first
        /// character plus the word number with no bit part.
        /// </summary>
        private void IncrementBitAddress(int nBit)
        {
            if (m_eOperandType == EnumOperandTypes.IndirectionDevice)
            {
                string operand_part;
                string index_part;

                if (!GlobalFunctions.GetAllocationNumberSplitIndirectionDevice(m_sOperand, out operand_part, out index_part))
                {
                    return;
                }

                EnumOperandTypes operand_type = GlobalFunctions.GetOperandType(operand_part);
                int operand_bit_number = 0;

                m_iAllocationNumber = GlobalFunctions.GetAllocationNumberValue(operand_part);

                GlobalFunctions.IncrementBitAddress(operand_type, ref m_iAllocationNumber, ref operand_bit_number, nBit);

                m_sOperand = GlobalFunctions.GetAllocationNumberJoinIndirectionDevice(m_sOperand[0].ToString() + m_iAllocationNumber.ToString(), index_part);

                return;
            }

            GlobalFunctions.IncrementBitAddress(m_eOperandType, ref m_iAllocationNumber, ref m_iBitNumber, nBit);
            m_sOperand = m_sOperand[0].ToString() + m_iAllocationNumber.ToString();
        }

        /// <summary>
        /// Both directions share one helper; the GlobalFunctions method passed in decides how nWord
        /// words map to a new word number for the operand type.
        /// </summary>
        public void IncrementWordAddress(int nWord)
        {
            IncrementDecrementWordAddress(nWord, GlobalFunctions.IncrementWordAddress);
        }

        public void DecrementWordAddress(int nWord)
        {
            IncrementDecrementWordAddress(nWord, GlobalFunctions.DecrementWordAddress);
        }

        /// <summary>
        /// Replaces the word number with IncrementDecrementFunc(type, word, nWord) and rewrites the
        /// text as the device prefix plus the decimal word number. Leading zeros and any bit part
        /// drop out of the string, while m_iBitNumber keeps its value.
        /// </summary>
        private void IncrementDecrementWordAddress(int nWord, Func<EnumOperandTypes, int, int, int> IncrementDecrementFunc)
        {
            // ContactT and ContactC cover more than one prefix, so their prefix comes from
            // GetTimerCounterType of the operand text; every other type gets the fixed prefix of
            // its type.
            string GetDevicePrefix(string allocationNumber, EnumOperandTypes operandType)
            {
                string device_prefix;
                if (operandType == EnumOperandTypes.ContactT ||
                                operandType == EnumOperandTypes.ContactC)
                {
                    device_prefix = GlobalFunctions.GetOperandTypePrefix(GlobalFunctions.GetTimerCounterType(allocationNumber));
                }
                else
                {
                    device_prefix = GlobalFunctions.GetOperandTypePrefix(operandType);
                }

                return device_prefix;
            }

            // For indirection devices only the operand part moves: m_iAllocationNumber takes its
            // new number, and the index part is joined back unchanged.
            if (m_eOperandType == EnumOperandTypes.IndirectionDevice)
            {
                string operand_part;
                string index_part;

                if (!GlobalFunctions.GetAllocationNumberSplitIndirectionDevice(m_sOperand, out operand_part, out index_part))
                {
                    return;
                }

                EnumOperandTypes operand_type = GlobalFunctions.GetOperandType(operand_part);
                int operand_allocation_number = GlobalFunctions.GetAllocationNumberValue(operand_part);

                this.m_iAllocationNumber = IncrementDecrementFunc(operand_type, operand_allocation_number, nWord);

                string device_prefix = GetDevicePrefix(operand_part, operand_type);

                this.m_sOperand = GlobalFunctions.GetAllocationNumberJoinIndirectionDevice(device_prefix + m_iAllocationNumber.ToString(), index_part);

                return;
            }

            m_iAllocationNumber = IncrementDecrementFunc(m_eOperandType, m_iAllocationNumber, nWord);

            string sWorkString = GetDevicePrefix(m_sOperand, m_eOperandType);
            m_sOperand = sWorkString + m_iAllocationNumber.ToString();
        }

        /// <summary>
        /// Checks that a run of data starting at this operand and ending offset units later fits. A
        /// copy built from OperandString is moved to the last element, so this object is not
        /// changed. The range check then receives offset + 1 as the count. The start and end must
        /// also fall in the same area under GetOperandTypeDetail for the current PLC type. A data
        /// register at 7999 whose end lands on 8000 moves from DataRegister to SpecialDataRegister
        /// in the default branch and is rejected.
        /// </summary>
        public bool IsValidOperandRange(EnumDataTypes data_type, int offset)
        {
            MonitorOperand op = new MonitorOperand(this.OperandString);

            // The offset is converted to a step. Word and Integer move offset words, and the
            // 32-bit types move two words per element. Byte moves half a word per element, so
            // offset 5 moves 2 words. Array offsets on word operands count bits, so offset 40
            // moves 2 words. Bit operands move offset bits.
            switch (data_type)
            {
                case EnumDataTypes.Word:
                case EnumDataTypes.Integer:
                    op.IncrementWordAddress(offset); break;
                case EnumDataTypes.Double:
                case EnumDataTypes.Long:
                case EnumDataTypes.Float:
                    op.IncrementWordAddress(offset * 2); break;
                case EnumDataTypes.Byte:
                    op.IncrementWordAddress(offset / 2); break;
                case EnumDataTypes.Array_With_Offset:
                    if (this.IsBitTypeOperand())
                    {
                        op.IncrementBitAddress(offset);
                    }
                    else
                    {
                        op.IncrementWordAddress(offset / 16);
                    }
                    break;
                default:
                    if (this.IsBitTypeOperand())
                    {
                        op.IncrementBitAddress(offset);
                    }
                    else
                    {
                        op.IncrementWordAddress(offset);
                    }
                    break;
            }

            // The range check runs on the original text, not on the moved copy; the area
            // comparison uses this object's OperandType, which the setter may have changed since
            // parsing.
            if (TagValidator.Instance.OperandRangeCheck(this.OperandString, data_type, (uint)offset + 1))
            {
                EnumPLCTypes plc_type = GlobalFunctions.PLCType;
                if (GetOperandTypeDetail(this.OperandType, this.AllocationNumber, plc_type) ==
                    GetOperandTypeDetail(op.OperandType, op.AllocationNumber, plc_type))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Same check with an explicit PLC type. Before any stepping, it rejects relay-type
        /// operands whose word number ends in 8 or 9, so 18 fails while 17 goes on to the range
        /// check.
        /// </summary>
        public bool IsValidOperandRange(EnumDataTypes data_type, int offset, EnumPLCTypes plcType)
        {
            MonitorOperand op = new MonitorOperand(this.OperandString);

            EnumOperandTypes operand_type = op.OperandType;
            if ((operand_type == EnumOperandTypes.InputRelay) ||
                (operand_type == EnumOperandTypes.OutputRelay) ||
                (operand_type == EnumOperandTypes.InternalRelay) ||
                (operand_type == EnumOperandTypes.SpecialInternalRelay) ||
                (operand_type == EnumOperandTypes.LinkRelay) ||
                (operand_type == EnumOperandTypes.SpecialExtendedRelay) ||
                (operand_type == EnumOperandTypes.SystemExtendedRelay) ||
                (operand_type == EnumOperandTypes.EtherNetIPExtendedRelay) ||
                (operand_type == EnumOperandTypes.EtherNetIPExtendedRelayIn) ||
                (operand_type == EnumOperandTypes.EtherNetIPExtendedRelayOut) ||
                (operand_type == EnumOperandTypes.PendingExtendedRelay))
            {
                if ((op.AllocationNumber % 10) > 7)
                {
                    return false;
                }
            }

            // The offset is converted to a step exactly as in the other overload.
            switch (data_type) 
            {
                case EnumDataTypes.Word:
                case EnumDataTypes.Integer:
                    op.IncrementWordAddress(offset); 
                    break;
                case EnumDataTypes.Array_With_Offset:
                    if (this.IsBitTypeOperand())
                    {
                        op.IncrementBitAddress(offset);
                    }
                    else
                    {
                        op.IncrementWordAddress(offset / 16);
                    }
                    break;
                case EnumDataTypes.Byte:
                    op.IncrementWordAddress(offset / 2); 
                    break;
                case EnumDataTypes.Double:
                case EnumDataTypes.Long:
                case EnumDataTypes.Float:
                    op.IncrementWordAddress(offset * 2); 
                   break;
                default:
                    if (this.IsBitTypeOperand())
                    {
                        op.IncrementBitAddress(offset);
                    }
                    else
                    {
                        op.IncrementWordAddress(offset);
                    }
                    break;
            }

            // m_sOperand is the field behind OperandString, so this test differs from the other
            // overload only in the PLC type passed on.
            if (TagValidator.Instance.OperandRangeCheck(this.m_sOperand, data_type, (uint)offset + 1, plcType))
            {
                if (GetOperandTypeDetail(this.OperandType, this.AllocationNumber, plcType) ==
                    GetOperandTypeDetail(op.OperandType, op.AllocationNumber, plcType))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Splits broad operand types into sub-areas by word number and PLC model, so
        /// IsValidOperandRange can tell when a span crosses a boundary. Link relays and their
        /// offset form both map to LinkRelay, and types with no case here return unchanged.
        /// </summary>
        public EnumOperandTypes GetOperandTypeDetail(EnumOperandTypes operandType, int allocationNumber, EnumPLCTypes plcType)
        {
            switch (operandType)
            {
                case EnumOperandTypes.LinkRelay:
                case EnumOperandTypes.LinkRelayOffset:
                    return EnumOperandTypes.LinkRelay;
                case EnumOperandTypes.InternalRelay:
                    // For internal relays, the first model group treats 1300 to 7999 as
                    // SystemRelay and 8000 upward as SpecialInternalRelay with no upper bound. The
                    // other groups cap the special area below 10000, so 10000 maps back to
                    // InternalRelay.
                    switch (plcType)
                    {
                        case EnumPLCTypes.FC4A_D16RK1:
                        case EnumPLCTypes.FC4A_D20RK1:
                        case EnumPLCTypes.FC4A_D32K3:
                        case EnumPLCTypes.FC4A_D40K3:
                        case EnumPLCTypes.FC4A_D64K3:
                        case EnumPLCTypes.FC4A_D72K3:
                            if (8000 <= allocationNumber)
                            {
                                return EnumOperandTypes.SpecialInternalRelay;
                            }
                            else if (1300 <= allocationNumber)
                            {
                                return EnumOperandTypes.SystemRelay;
                            }
                            break;

                        case EnumPLCTypes.FC5A_D71K3:
                        case EnumPLCTypes.FC5A_D71K5:
                        case EnumPLCTypes.FC5A_D71S6E:
                        case EnumPLCTypes.FC5A_D81K3:
                        case EnumPLCTypes.FC5A_D81K5:
                        case EnumPLCTypes.FC5A_D81S6E:
                            if ((8000 <= allocationNumber) && (allocationNumber < 10000))
                            {
                                return EnumOperandTypes.SpecialInternalRelay;
                            }
                            break;

                        default:
                            if ((8000 <= allocationNumber) && (allocationNumber < 10000))
                            {
                                return EnumOperandTypes.SpecialInternalRelay;
                            }
                            break;
                    }
                    return EnumOperandTypes.InternalRelay;
                case EnumOperandTypes.DataRegister:
                case EnumOperandTypes.DataRegisterBit:
                    // Data-register thresholds are tested from the top down, so the first match
                    // wins. In the first group, 1750 gives SpecialRelayRead, 2500
                    // ExpansionDataRegister and 9000 SpecialDataRegister. In the group that also
                    // has an extended range, 10000 to 69999 and anything above 269999 fall through
                    // to DataRegister.
                    switch (plcType)
                    {
                        case EnumPLCTypes.FC4A_D16RK1:
                        case EnumPLCTypes.FC4A_D20RK1:
                        case EnumPLCTypes.FC4A_D32K3:
                        case EnumPLCTypes.FC4A_D40K3:
                        case EnumPLCTypes.FC4A_D64K3:
                        case EnumPLCTypes.FC4A_D72K3:
                            if (8000 <= allocationNumber)
                            {
                                return EnumOperandTypes.SpecialDataRegister;
                            }
                            else if (2000 <= allocationNumber)
                            {
                                return EnumOperandTypes.ExpansionDataRegister;
                            }
                            else if (1700 <= allocationNumber)
                            {
                                return EnumOperandTypes.SpecialRelayRead;
                            }
                            break;

                        case EnumPLCTypes.FC5A_D16RS1:
                        case EnumPLCTypes.FC5A_D16RS2:
                        case EnumPLCTypes.FC5A_D20RS3:
                        case EnumPLCTypes.FC5A_D20RS4:
                        case EnumPLCTypes.FC5A_D32RS3:
                        case EnumPLCTypes.FC5A_D32RS4:
                        case EnumPLCTypes.FC5A_D40RS4:
                            // Here 10000 and above map to InputMapRelay before the 8000 test is
                            // reached.
                            if (10000 <= allocationNumber)
                            {
                                return EnumOperandTypes.InputMapRelay;
                            }
                            else if (8000 <= allocationNumber)
                            {
                                return EnumOperandTypes.SpecialDataRegister;
                            }
                            else if (2000 <= allocationNumber)
                            {
                                return EnumOperandTypes.ExpansionDataRegister;
                            }
                            break;

                        case EnumPLCTypes.FC5A_D16RK1:
                        case EnumPLCTypes.FC5A_D20RK1:
                        case EnumPLCTypes.FC5A_D32K3:
                        case EnumPLCTypes.FC5A_D40K3:
                            if (8000 <= allocationNumber)
                            {
                                return EnumOperandTypes.SpecialDataRegister;
                            }
                            else if (1000 <= allocationNumber)
                            {
                                return EnumOperandTypes.ExtendedDataRegister;
                            }
                            break;

                        case EnumPLCTypes.FC5A_D71K3:
                        case EnumPLCTypes.FC5A_D71K5:
                        case EnumPLCTypes.FC5A_D71S6E:
                        case EnumPLCTypes.FC5A_D81K3:
                        case EnumPLCTypes.FC5A_D81K5:
                        case EnumPLCTypes.FC5A_D81S6E:
                            if ((8000 <= allocationNumber) && (allocationNumber < 10000))
                            {
                                return EnumOperandTypes.SpecialDataRegister;
                            }
                            else if ((70000 <= allocationNumber) && (allocationNumber <= 269999))
                            {
                                return EnumOperandTypes.ExtendedDataRegister;
                            }
                            break;

                        default:
                            if (8000 <= allocationNumber)
                            {
                                return EnumOperandTypes.SpecialDataRegister;
                            }
                            break;
                    }
                    return EnumOperandTypes.DataRegister;
                default:
                    return operandType;
            }
        }

        /// <summary>
        /// Returns the one-letter identifier for the type. Timer and counter contacts return the
        /// operand's own first character, so its case is kept. SpecialInternalRelay, DIGIT and any
        /// unlisted type return a space.
        /// </summary>
        public char GetOperandChar()
        {
            char sign = ' ';

            switch (this.OperandType)
            {
                case EnumOperandTypes.InputRelay: //input relay
                    sign = 'I';
                    break;
                case EnumOperandTypes.OutputRelay: //output relay
                    sign = 'Q';
                    break;
                case EnumOperandTypes.LinkRelay: //Link relay
                    sign = 'L';
                    break;
                case EnumOperandTypes.LinkRelayOffset: //Link relay
                    sign = 'O';
                    break;
                case EnumOperandTypes.InternalRelay: //internal relay
                    sign = 'M';
                    break;
                case EnumOperandTypes.ShiftRegister: //shift register
                    sign = 'R';
                    break;
                case EnumOperandTypes.ContactC:
                    sign = this.OperandString[0];
                    break;
                case EnumOperandTypes.ContactT:
                    sign = this.OperandString[0];
                    break;
                case EnumOperandTypes.DataRegister:
                case EnumOperandTypes.DataRegisterBit:
                    sign = 'D';
                    break;
                case EnumOperandTypes.HardSDConfig:
                    sign = 'H';
                    break;
                case EnumOperandTypes.FlashReg:
                    sign = 'F';
                    break;
                case EnumOperandTypes.SpecialInternalRelay:
                    break;
                case EnumOperandTypes.DIGIT:
                    break;
            }
            return sign;
        }

        /// <summary>
        /// Returns the decimal bit number after the '.', so "D0100.05" gives 5. It returns -1 when
        /// there is no '.' or when the text after it does not parse, including an empty tail, which
        /// Convert.ToInt32 rejects.
        /// </summary>
        public int GetBitAddressOfWordOperand()
        {
            try
            {
                int dot_index = m_sOperand.IndexOf('.');
                if (dot_index < 0 || m_sOperand.Length == dot_index)
                {
                    return -1;
                }

                return Convert.ToInt32(m_sOperand.Substring(dot_index + 1));
            }
            catch
            {
                return -1;
            }
        }

        /// <summary>
        /// Splits the operand at '.' and drops the first character from the word part, so
        /// "D0100.05" gives "0100" and 5. Without a '.', the whole text goes through
        /// ConvertStringIntoAllocationNumberFormat and the bit is -1. If parsing throws, only
        /// bit_address is set to -1. word_address may then already hold the substring, or it keeps
        /// the caller's value.
        /// </summary>
        public void SeparateWordAndBitAddress(ref string word_address, ref int bit_address)
        {
            try
            {
                int dot_index = m_sOperand.IndexOf(".");
                if (dot_index < 0 || m_sOperand.Length == dot_index)
                {
                    word_address = GlobalFunctions.ConvertStringIntoAllocationNumberFormat(m_sOperand);
                    bit_address = -1;
                    return;
                }

                word_address = m_sOperand.Substring(1, dot_index - 1);
                string bit_str = m_sOperand.Substring(dot_index + 1);
                bit_address = Convert.ToInt32(bit_str);
            }
            catch
            {
                bit_address = -1;
            }
        }

        /// <summary>
        /// Returns the number to monitor; any operand other than a link-relay offset uses
        /// AllocationNumber as is. For link-relay offsets, the starting 100 is removed first. The
        /// value is then reduced by 70 per hundred for hundreds up to 6, or by 690 from 7 on.
        /// Finally it is flattened with the bit as linear*16+bit and converted back to Talvinia
        /// octal.
        /// </summary>
        public int GetMonitorNumber()
        {
            if (m_eOperandType == EnumOperandTypes.LinkRelayOffset)
            {
                int bit_number = 0;
                int dot_index = this.m_sOperand.IndexOf(".");
                // A '.' in the first position returns AllocationNumber unchanged.
                if (dot_index == 0)
                {
                    return this.AllocationNumber;
                }
                else if (dot_index > 0 && dot_index != this.m_sOperand.Length)
                {
                    // The bit is the decimal text after the '.'; it stays 0 when there is no '.'.
                    bit_number = Int32.Parse(this.m_sOperand.Substring(dot_index + 1));
                }

                int allocation_number = GlobalFunctions.GetAllocationNumberValue(this.m_sOperand) - 100; // Allocation number starts with "100". 
                // A value of 305 becomes 205 here, its hundreds digit 2 gives 140 below, and 65 is
                // the number converted to a linear count.
                int thousandth_number = allocation_number / 100;

                if (thousandth_number <= 6)
                {
                    thousandth_number *= 70;
                }
                else
                {
                    thousandth_number = 690;
                }

                return (int)GlobalFunctions.IntegerToTalviniaOctal(
                    (uint)(GlobalFunctions.TalviniaOctalToInteger(
                        (uint)(allocation_number - thousandth_number)) * 16 + bit_number));
            }
            else
            {
                return this.AllocationNumber;
            }
        }

        /// <summary>
        /// Resolves the type of an indirection device's operand part. Any other type passed in, or
        /// an operand that cannot be split, comes back unchanged. Timer and counter contacts are
        /// refined by the case of the whole operand's first character. Lower-case 't' or 'c' gives
        /// the contact type, and upper-case 'T' or 'C' gives the coil type. The choice keys on the
        /// type of the whole operand's base, and a DataRegister there replaces the contact type
        /// with DataRegister.
        /// </summary>
        public EnumOperandTypes GetOperandTypesForIndirectionDevice(EnumOperandTypes nowTypes)
        {
            if (nowTypes == EnumOperandTypes.IndirectionDevice)
            {
                string operand_part;
                string index_part;

                if (!GlobalFunctions.GetAllocationNumberSplitIndirectionDevice(m_sOperand, out operand_part, out index_part))
                {
                    return nowTypes;
                }

                EnumOperandTypes operand_type = GlobalFunctions.GetOperandType(GlobalFunctions.GetBaseOperand(operand_part));

                if (operand_type == EnumOperandTypes.ContactT || operand_type == EnumOperandTypes.ContactC)
                {
                    EnumOperandTypes check_type = GlobalFunctions.GetOperandType(GlobalFunctions.GetBaseOperand(m_sOperand));
                    switch (check_type)
                    {
                        case EnumOperandTypes.ContactC:
                            if (m_sOperand[0] == 'c')
                            {
                                operand_type = EnumOperandTypes.CounterContactT;
                                break;
                            }
                            if (m_sOperand[0] == 'C')
                            {
                                operand_type = EnumOperandTypes.CounterCoilT;
                                break;
                            }
                            break;

                        case EnumOperandTypes.ContactT:
                            if (m_sOperand[0] == 't')
                            {
                                operand_type = EnumOperandTypes.TimerContactT;
                                break;
                            }
                            if (m_sOperand[0] == 'T')
                            {
                                operand_type = EnumOperandTypes.TimerCoilT;
                                break;
                            }
                            break;

                        case EnumOperandTypes.DataRegister:
                            operand_type = EnumOperandTypes.DataRegister;
                            break;
                    }
                }

                return operand_type;
            }
            else
            {
                return nowTypes;
            }
        }
    }
}
