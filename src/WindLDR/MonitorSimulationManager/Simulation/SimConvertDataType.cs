/*
 * Converts values between unsigned word, signed word, unsigned double word, signed double word and
 * float, possibly over several consecutive elements. The source format comes from the
 * instruction's data type, and the destination format comes from ConvertToDataType, which must be
 * set before Execute runs. For each repetition, one source value is read, clamped to the
 * destination range and written. Then the source and destination operands are moved forward by the
 * word width of their formats, but only when the repetition flags ask for it. Float sources that
 * fail the validity check, and integer values that convert to an invalid float, raise error 28 and
 * write nothing for that element.
 */
using System;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using System.Text;

namespace WindLDR.MonitorSimulationManager.Simulation
{
    /// <summary>
    /// Class implementing Data Type Conversion (CVT) instruction.
    /// </summary>
    class SimConvertDataType : InstructionImpl
    {
        #region Public Functions
        /// <summary>
        /// Get and Set methods for ConvertToDataType
        /// </summary>
        public EnumDataTypes ConvertToDataType
        {
            // Execute reads this value to choose the destination format, and no constructor sets
            // it, so callers assign it before Execute runs.
            get { return convertToDataType; }
            set { convertToDataType = value; }
        }

        /// <summary>
        /// Default constructor.
        /// </summary>
        public SimConvertDataType() { }

        /// <summary>
        /// Constructor accepting a Convert Data Type instruction.
        /// </summary>
        /// <param name="parameter">Parameter represents the instruction to be
        /// processed.</param>
        public SimConvertDataType(Parameter parameter) : base(parameter) { }

        /// <summary>
        /// Method to execute Convert Data Type Instruction
        /// </summary> 
        /// <param name="simulatorPLC">Simulator PLC on which the instruction 
        /// should be executed.</param> 
        public override void Execute(SimPLC simulatorPLC)
        {
            // The conversion runs only when the value at the top of the calculation register is
            // true.
            if (!simulatorPLC.GetCalcRegister().Top())
            {
                return;
            }
            // The first operand is the source and the second is the destination. Both objects are
            // moved by IncrementWordAddress at the end of each repetition, so each repetition sees
            // the address that the previous one left behind.
            WindLDR.DataClasses.Online.MonitorOperand operand1 =
                m_Parameter.GetOperand(0);
            WindLDR.DataClasses.Online.MonitorOperand operand2 =
                m_Parameter.GetOperand(1);

            // Runs m_RepCnt times. A count of zero reads and writes nothing.
            for (int cnt = 0; cnt < m_Parameter.m_RepCnt; cnt++)
            {
                // These are word widths: 1 for 16-bit formats and 2 for 32-bit formats. They stay
                // 0 when no case matches, so an operand that is flagged for repetition does not
                // move in that case.
                int s1_offset = 0;
                int d1_offset = 0;
                switch (m_Parameter.DataType)
                {
                    // S1 - Decimal Unsigned Word, D1 - ?
                    case EnumDataTypes.Word:
                        {
                        // An unsigned word source takes one word.
                        s1_offset = 1;
                        ushort sourceParameter1 = this.Get16BitValue(operand1,
                            m_Parameter.DataType, simulatorPLC, EnumOperandTypes.Indirect_Plus);

                        // Each inner case sets d1_offset to the width of the destination format,
                        // which can differ from the source width.
                        switch (convertToDataType)
                        {
                            // S1 - Decimal Unsigned Word, D1 - Decimal Unsigned Word
                            case EnumDataTypes.Word:
                                d1_offset = 1;
                                // Word to word copies the 16 bits unchanged.
                                this.Set16BitValue(operand2, sourceParameter1, simulatorPLC,
                                    EnumOperandTypes.Indirect_Minus);
                                break;

                            // S1 - Decimal Unsigned Word, D1 - Decimal Signed Word
                            case EnumDataTypes.Integer:
                                // Caps the value at the largest signed word; for example, 40000
                                // becomes 32767. Values up to 32767 already have the same bit
                                // pattern in both formats.
                                if (sourceParameter1 > 32767)
                                {
                                    sourceParameter1 = 32767;
                                }
                                d1_offset = 1;
                                this.Set16BitValue(operand2, sourceParameter1, simulatorPLC,
                                    EnumOperandTypes.Indirect_Minus);
                                break;

                            // S1 - Decimal Unsigned Word, D1 - Decimal Unsigned Dword
                            case EnumDataTypes.Double:
                                // The unsigned word is widened to a double word with zero
                                // extension, so 65535 stays 65535.
                                d1_offset = 2;
                                this.Set32BitValue(operand2, sourceParameter1, simulatorPLC,
                                    EnumOperandTypes.Indirect_Minus);
                                break;

                            // S1 - Decimal Unsigned Word, D1 - Decimal Signed Dword
                            case EnumDataTypes.Long:
                                // Every unsigned word value fits in a signed double word, so
                                // widening keeps the number unchanged.
                                d1_offset = 2;
                                this.Set32BitValue(operand2, sourceParameter1, simulatorPLC,
                                    EnumOperandTypes.Indirect_Minus);
                                break;

                            // S1 - Decimal Unsigned Word, D1 - Floating Point
                            case EnumDataTypes.Float:
                                {
                                    d1_offset = 2;
                                    // Every 16-bit unsigned value is exactly representable as a
                                    // float. The float is then checked by IsValidFloatValue before
                                    // it is stored.
                                    float source = Convert.ToSingle(sourceParameter1);
                                    if (!GlobalFunctions.IsValidFloatValue(source))
                                    {
                                        // On the error path the loop is not left, so any remaining
                                        // repetitions are still processed.
                                        simulatorPLC.UserProgramExecutionEror(28);
                                    }
                                    else
                                    {
                                        uint floatParameter;
                                        try
                                        {
                                            // Stores the IEEE 754 bit pattern of the float, not
                                            // its numeric value; for example, 1.0f is written as
                                            // 0x3F800000 across the two destination words.
                                            floatParameter = BitConverter.ToUInt32(
                                                BitConverter.GetBytes(source), 0);
                                        }
                                        catch
                                        {
                                            floatParameter = 0;
                                        }
                                        this.Set32BitValue(operand2, floatParameter,
                                            simulatorPLC, EnumOperandTypes.Indirect_Minus);
                                    }
                                }
                                break;
                        }
                        break;
                        }

                    // S1 - Decimal Signed Word, D1 - ?
                    case EnumDataTypes.Integer:
                        {
                            s1_offset = 1;
                            // Casting the raw word to short reinterprets its bits, so 0xFFFF
                            // becomes -1.
                            short sSourceParameter1 = (short)this.Get16BitValue(operand1,
                                m_Parameter.DataType, simulatorPLC, EnumOperandTypes.Indirect_Plus);

                            switch (convertToDataType)
                            {
                                // S1 - Decimal Signed Word, D1 - Decimal Unsigned Word
                                case EnumDataTypes.Word:
                                    // Negative values are clamped to 0 because an unsigned word
                                    // cannot hold them; for example, -5 becomes 0.
                                    if (sSourceParameter1 < 0)
                                    {
                                        sSourceParameter1 = 0;
                                    }
                                    d1_offset = 1;
                                    this.Set16BitValue(operand2, (ushort)sSourceParameter1,
                                        simulatorPLC, EnumOperandTypes.Indirect_Minus);
                                    break;

                                // S1 - Decimal Signed Word, D1 - Decimal Signed Word
                                case EnumDataTypes.Integer:
                                    d1_offset = 1;
                                    // Signed word to signed word writes the same 16 bits back
                                    // through a ushort cast, so -1 is stored as 0xFFFF.
                                    this.Set16BitValue(operand2, (ushort)sSourceParameter1,
                                        simulatorPLC, EnumOperandTypes.Indirect_Minus);
                                    break;

                                // S1 - Decimal Signed Word, D1 - Decimal Unsigned Dword
                                case EnumDataTypes.Double:
                                    // Negatives are clamped to 0 first, so the widening to an
                                    // unsigned double word never produces a sign-extended large
                                    // number.
                                    if (sSourceParameter1 < 0)
                                    {
                                        sSourceParameter1 = 0;
                                    }
                                    d1_offset = 2;
                                    this.Set32BitValue(operand2, (uint)sSourceParameter1, 
                                        simulatorPLC, EnumOperandTypes.Indirect_Minus);
                                    break;

                                // S1 - Decimal Signed Word, D1 - Decimal Signed Dword
                                case EnumDataTypes.Long:
                                    d1_offset = 2;
                                    // Casting a negative short to uint sign-extends it, so -1
                                    // becomes 0xFFFFFFFF and the signed double word keeps the
                                    // value -1.
                                    this.Set32BitValue(operand2, (uint)sSourceParameter1, 
                                        simulatorPLC, EnumOperandTypes.Indirect_Minus);
                                    break;

                                // S1 - Decimal Signed Word, D1 - Floating Point
                                case EnumDataTypes.Float:
                                    {
                                        d1_offset = 2;
                                        // Every 16-bit signed value is exactly representable as a
                                        // float.
                                        float source = Convert.ToSingle(sSourceParameter1);
                                        if (!GlobalFunctions.IsValidFloatValue(source))
                                        {
                                            simulatorPLC.UserProgramExecutionEror(28);
                                        }
                                        else
                                        {
                                            uint floatParameter;
                                            try
                                            {
                                                floatParameter = BitConverter.ToUInt32(
                                                    BitConverter.GetBytes(source), 0);
                                            }
                                            catch
                                            {
                                                floatParameter = 0;
                                            }
                                            this.Set32BitValue(operand2, floatParameter,
                                                simulatorPLC, EnumOperandTypes.Indirect_Minus);
                                        }
                                    }
                                    break;
                            }
                        }
                        break;

                    // S1 - Decimal Unsigned Dword, D1 - ?
                    case EnumDataTypes.Double:
                        {
                            // An unsigned double word source spans two words.
                            s1_offset = 2;
                            uint sourceParameter1 = this.Get32BitValue(operand1,
                                m_Parameter.DataType, simulatorPLC, EnumOperandTypes.Indirect_Plus);

                            switch (convertToDataType)
                            {
                                // S1 - Decimal Unsigned Dword, D1 - Decimal Unsigned Word
                                case EnumDataTypes.Word:
                                    // Caps the value at 65535 so the ushort cast keeps the number;
                                    // for example, 70000 becomes 65535.
                                    if (sourceParameter1 > 65535)
                                    {
                                        sourceParameter1 = 65535;
                                    }
                                    d1_offset = 1;
                                    this.Set16BitValue(operand2, (ushort)sourceParameter1, 
                                        simulatorPLC, EnumOperandTypes.Indirect_Minus);
                                    break;

                                // S1 - Decimal Unsigned Dword, D1 - Decimal Signed Word
                                case EnumDataTypes.Integer:
                                    // Caps the value at 32767, the largest signed word. An
                                    // unsigned source needs no lower bound.
                                    if (sourceParameter1 > 32767)
                                    {
                                        sourceParameter1 = 32767;
                                    }
                                    d1_offset = 1;
                                    this.Set16BitValue(operand2, (ushort)sourceParameter1,
                                        simulatorPLC, EnumOperandTypes.Indirect_Minus);
                                    break;

                                // S1 - Decimal Unsigned Dword, D1 - Decimal Unsigned Dword
                                case EnumDataTypes.Double:
                                    d1_offset = 2;
                                    this.Set32BitValue(operand2, sourceParameter1, 
                                        simulatorPLC, EnumOperandTypes.Indirect_Minus);
                                    break;

                                // S1 - Decimal Unsigned Dword, D1 - Decimal Signed Dword
                                case EnumDataTypes.Long:
                                    // The value is clamped before Convert.ToInt32, which throws
                                    // OverflowException above Int32.MaxValue; for example,
                                    // 3000000000 becomes 2147483647.
                                    if (sourceParameter1 > Int32.MaxValue)
                                    {
                                        sourceParameter1 = Int32.MaxValue;
                                    }
                                    d1_offset = 2;
                                    this.Set32BitValue(operand2, (uint)Convert.ToInt32(sourceParameter1), 
                                        simulatorPLC, EnumOperandTypes.Indirect_Minus);
                                    break;

                                // S1 - Decimal Unsigned Dword, D1 - Floating Point
                                case EnumDataTypes.Float:
                                    {
                                        d1_offset = 2;
                                        // A float has a 24-bit mantissa, so large double words can
                                        // round; for example, 16777217 becomes 16777216.
                                        float source = Convert.ToSingle(sourceParameter1);
                                        if (!GlobalFunctions.IsValidFloatValue(source))
                                        {
                                            simulatorPLC.UserProgramExecutionEror(28);
                                        }
                                        else
                                        {
                                            uint floatParameter;
                                            try
                                            {
                                                floatParameter = BitConverter.ToUInt32(
                                                    BitConverter.GetBytes(source), 0);
                                            }
                                            catch
                                            {
                                                floatParameter = 0;
                                            }
                                            this.Set32BitValue(operand2, floatParameter,
                                                simulatorPLC, EnumOperandTypes.Indirect_Minus);
                                        }
                                    }
                                    break;
                            }
                        }
                        break;

                    // S1 - Decimal Signed Dword, D1 - ?
                    case EnumDataTypes.Long:
                        {
                            s1_offset = 2;
                            // Casting the raw 32 bits to int reinterprets them, so 0xFFFFFFFF
                            // becomes -1.
                            int sDwordSource = (int)this.Get32BitValue(operand1,
                                m_Parameter.DataType, simulatorPLC, EnumOperandTypes.Indirect_Plus);

                            switch (convertToDataType)
                            {
                                // S1 - Decimal Signed Dword, D1 - Decimal Unsigned Word
                                case EnumDataTypes.Word:
                                    // Clamps on both sides to 0..65535; for example, -10 becomes 0
                                    // and 70000 becomes 65535.
                                    if (sDwordSource < 0)
                                    {
                                        sDwordSource = 0;
                                    }
                                    else if (sDwordSource > 65535)
                                    {
                                        sDwordSource = 65535;
                                    }
                                    d1_offset = 1;
                                    this.Set16BitValue(operand2, (ushort)sDwordSource,
                                        simulatorPLC, EnumOperandTypes.Indirect_Minus);
                                    break;

                                // S1 - Decimal Signed Dword, D1 - Decimal Signed Word
                                case EnumDataTypes.Integer:
                                    // Clamps to -32768..32767 so that Convert.ToInt16 stays in
                                    // range. The ushort cast then keeps the 16-bit pattern, so -1
                                    // is stored as 0xFFFF.
                                    if (sDwordSource < -32768)
                                    {
                                        sDwordSource = -32768;
                                    }
                                    else if (sDwordSource > 32767)
                                    {
                                        sDwordSource = 32767;
                                    }
                                    d1_offset = 1;
                                    this.Set16BitValue(operand2, (ushort)Convert.ToInt16(sDwordSource),
                                        simulatorPLC, EnumOperandTypes.Indirect_Minus);
                                    break;

                                // S1 - Decimal Signed Dword, D1 - Decimal Unsigned Dword
                                case EnumDataTypes.Double:
                                    // Only negatives need clamping, because every non-negative int
                                    // fits in an unsigned double word.
                                    if (sDwordSource < 0)
                                    {
                                        sDwordSource = 0;
                                    }
                                    d1_offset = 2;
                                    this.Set32BitValue(operand2, (uint)sDwordSource,
                                        simulatorPLC, EnumOperandTypes.Indirect_Minus);
                                    break;

                                // S1 - Decimal Signed Dword, D1 - Decimal Signed Dword
                                case EnumDataTypes.Long:
                                    d1_offset = 2;
                                    // Signed double word to signed double word writes the same 32
                                    // bits back through a uint cast.
                                    this.Set32BitValue(operand2, (uint)sDwordSource,
                                        simulatorPLC, EnumOperandTypes.Indirect_Minus);
                                    break;

                                // S1 - Decimal Signed Dword, D1 - Floating Point
                                case EnumDataTypes.Float:
                                    {
                                        d1_offset = 2;
                                        // Ints with magnitude above 2^24 may round when converted
                                        // to float, in the same way as the unsigned double word
                                        // case.
                                        float source = Convert.ToSingle(sDwordSource);
                                        if (!GlobalFunctions.IsValidFloatValue(source))
                                        {
                                            simulatorPLC.UserProgramExecutionEror(28);
                                        }
                                        else
                                        {
                                            uint floatParameter;
                                            try
                                            {
                                                floatParameter = BitConverter.ToUInt32(
                                                    BitConverter.GetBytes(source), 0);
                                            }
                                            catch
                                            {
                                                floatParameter = 0;
                                            }
                                            this.Set32BitValue(operand2, floatParameter,
                                                simulatorPLC, EnumOperandTypes.Indirect_Minus);
                                        }
                                    }
                                    break;
                            }
                        }
                        break;

                    // S1 - Floating point, D1 - ?
                    case EnumDataTypes.Float:
                        {
                            s1_offset = 2;
                            // The raw 32 bits are kept in floatSource so the float-to-float case
                            // can copy them without any conversion.
                            uint floatSource = this.Get32BitValue(operand1,
                                m_Parameter.DataType, simulatorPLC, EnumOperandTypes.Indirect_Plus);
                            // Reinterprets the two source words as an IEEE 754 single.
                            float floatParameter = BitConverter.ToSingle(
                                BitConverter.GetBytes(floatSource), 0);

                            // Validity is checked once, before any destination format is chosen.
                            // If the check fails, error 28 is raised and no destination is written
                            // for this element.
                            if (!GlobalFunctions.IsValidFloatValue(floatParameter))
                            {
                                simulatorPLC.UserProgramExecutionEror(28);
                            }
                            else
                            {
                                switch (convertToDataType)
                                {
                                    // S1 - Floating point, D1 - Decimal Unsigned Word
                                    case EnumDataTypes.Word:
                                        {
                                            ushort source;
                                            // Out-of-range values saturate at 0 or 65535. In-range
                                            // values are truncated toward zero by the cast; for
                                            // example, 12.7 becomes 12.
                                            if (floatParameter < 0f)
                                            {
                                                source = 0;
                                            }
                                            else if (floatParameter > 65535f)
                                            {
                                                source = 65535;
                                            }
                                            else
                                            {
                                                source = (ushort)floatParameter;
                                            }
                                            d1_offset = 1;
                                            this.Set16BitValue(operand2, source, simulatorPLC,
                                                EnumOperandTypes.Indirect_Minus);
                                        }
                                        break;

                                    // S1 - Floating point, D1 - Decimal Signed Word
                                    case EnumDataTypes.Integer:
                                        {
                                            short source;
                                            // Values saturate at -32768 or 32767. The cast
                                            // truncates toward zero, so -3.9 becomes -3.
                                            if (floatParameter < -32768f)
                                            {
                                                source = -32768;
                                            }
                                            else if (floatParameter > 32767f)
                                            {
                                                source = 32767;
                                            }
                                            else
                                            {
                                                source = (short)floatParameter;
                                            }
                                            d1_offset = 1;
                                            this.Set16BitValue(operand2, (ushort)source, simulatorPLC,
                                                EnumOperandTypes.Indirect_Minus);
                                        }
                                        break;

                                    // S1 - Floating point, D1 - Decimal Unsigned Dword
                                    case EnumDataTypes.Double:
                                        {
                                            uint source;
                                            // Values above the uint maximum saturate to
                                            // 4294967295; negative values saturate to 0.
                                            if (floatParameter < 0f)
                                            {
                                                source = 0;
                                            }
                                            else if (floatParameter > 4294967295.0)
                                            {
                                                source = 4294967295;
                                            }
                                            else
                                            {
                                                // In range, the fraction is dropped by truncation;
                                                // for example, 3.99 becomes 3.
                                                source = (uint)floatParameter;
                                            }
                                            d1_offset = 2;
                                            this.Set32BitValue(operand2, source, simulatorPLC,
                                                EnumOperandTypes.Indirect_Minus);
                                        }
                                        break;

                                    // S1 - Floating point, D1 - Decimal Signed Dword
                                    case EnumDataTypes.Long:
                                        {
                                            int source;
                                            // Values saturate to the int range, and values inside
                                            // it are truncated toward zero before being stored as
                                            // a 32-bit pattern; for example, -7.6 becomes -7.
                                            if (floatParameter < -2147483648.0)
                                            {
                                                source = -2147483648;
                                            }
                                            else if (floatParameter > 2147483647.0)
                                            {
                                                source = 2147483647;
                                            }
                                            else
                                            {
                                                source = (int)floatParameter;
                                            }
                                            d1_offset = 2;
                                            this.Set32BitValue(operand2, (uint)source, simulatorPLC,
                                                EnumOperandTypes.Indirect_Minus);
                                        }
                                        break;

                                    // S1 - Floating point, D1 - Floating point
                                    case EnumDataTypes.Float:
                                        d1_offset = 2;
                                        // The original raw bits are written back, so the
                                        // destination is an exact copy of the source words.
                                        this.Set32BitValue(operand2, floatSource, simulatorPLC,
                                            EnumOperandTypes.Indirect_Minus);
                                        break;
                                }
                            }
                        }
                        break;
                }
                // Moves the source forward by the width of its own format, so a word source with
                // three repetitions is read at offsets 0, 1 and 2. Without the flag, the same
                // source is read every time.
                if (m_Parameter.m_RepS1)
                {
                    operand1.IncrementWordAddress(s1_offset);
                }
                // Moves the destination by the width of the destination format; for example, a
                // word-to-float conversion advances the source by 1 word and the destination by 2
                // words per repetition.
                if (m_Parameter.m_RepD1)
                {
                    operand2.IncrementWordAddress(d1_offset);
                }
            }
        }
        #endregion Public Functions

        #region Local declarations
        /// <summary>
        /// Holds the destination format. It is set only through ConvertToDataType, and Execute
        /// switches on it.
        /// </summary>
        EnumDataTypes convertToDataType;
        #endregion Local declarations
    }
}
