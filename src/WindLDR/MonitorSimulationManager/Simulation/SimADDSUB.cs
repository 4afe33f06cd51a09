/*
 * Simulates a PLC add/subtract instruction. When the top of the calculation register is on, it
 * reads S1 and S2, adds them for coil type 1062 or subtracts them for any other coil type, and
 * writes the result to D1. It raises the SpecialU bit 8003 when an integer result falls outside
 * the range of the data type. S1 comes from the parameter, while S2 and D1 are rebuilt from
 * operand strings stored through AddOperands, so both must be added, in that order, before Execute
 * runs. The work repeats m_RepCnt times, and each operand whose repeat flag is set advances by one
 * or two words per pass. The MathResult overlay lets the 64-bit result be read back as its low 32
 * or low 16 bits.
 */
using System;
using System.Collections.Generic;
using WindLDR.DataClasses.Online;
using WindLDR.Globals.Constants;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;

namespace WindLDR.MonitorSimulationManager.Simulation
{
    /// <summary>
    /// Adds or subtracts S1 and S2 and stores the result in D1.
    /// The coil type selects addition or subtraction.
    /// </summary>
    internal class SimADDSUB : InstructionImpl
    {
        // Copies of the S2 and D1 operands
        private List<MonitorOperand> m_arrlstOperand = new List<MonitorOperand>();

        public SimADDSUB() : base()
        {
        }

        public SimADDSUB(Parameter a_Parameter) : base(a_Parameter)
        {

        }

        public override void Execute(SimPLC a_SimPLC)
        {
            // Nothing is read or written while the top of the calculation register is off, and the
            // carry bit is not cleared either.
            if (!a_SimPLC.GetCalcRegister().Top())
            {
                return;
            }

            MonitorOperand S1 = m_Parameter.GetOperand(0);
            // S2 and D1 are new operands built from the stored strings. The word-address
            // increments at the end of each pass move these copies and not the entries kept in
            // m_arrlstOperand, so every call starts from the same S2 and D1 addresses.
            MonitorOperand S2 = new MonitorOperand(m_arrlstOperand[0].OperandString);
            MonitorOperand D1 = new MonitorOperand(m_arrlstOperand[1].OperandString);

            //Turn off carry flag
            a_SimPLC.WriteOneBitOperand(EnumOperandTypes.SpecialU, 8003, false);

            // The carry is cleared once before the loop and only set inside it. After several
            // repetitions it therefore stays on if any single pass overflowed.
            for (int nCoilCount = 0; nCoilCount < m_Parameter.m_RepCnt; ++nCoilCount)
            {
                int nSourceWordInc = 0;
                int nSource2WordInc = 0;
                int nDestWordInc = 0;
                EnumDataTypes eDataType = m_Parameter.DataType;
                switch (eDataType)
                {
                    // Unsigned 16-bit case: both sources are widened to long before the operation
                    // so that overflow can be detected. For example, 65535 + 1 gives 65536, which
                    // sets the carry and writes 0 (the low 16 bits). Likewise 3 - 5 gives -2,
                    // which sets the carry and writes 65534.
                    case EnumDataTypes.Word:
                        {
                            // Number of word locations to inc. for each coil repetition.
                            nSourceWordInc = nSource2WordInc = nDestWordInc = 1;

                            // Retrieve the first value
                            ushort usSourceValue =
                                Get16BitValue(S1, m_Parameter.DataType, a_SimPLC, EnumOperandTypes.VolatileS);

                            // Retrieve the 2nd value
                            ushort usSource2Value =
                                Get16BitValue(S2, m_Parameter.DataType, a_SimPLC, EnumOperandTypes.VolatileS);

                            // Get to add or subtract
                            MathResult resultValue = new MathResult();

                            // Coil can be ADD16
                            if (m_Parameter.CoilType == 1062)
                            {
                                resultValue.ll64BitValue = (long)usSourceValue + (long)usSource2Value;
                            }
                            else
                            {
                                resultValue.ll64BitValue = (long)usSourceValue - (long)usSource2Value;
                            }

                            // Set Carry flag
                            if (!GlobalFunctions.WithinValidRange<ushort>(resultValue.ll64BitValue))
                            {
                                a_SimPLC.WriteOneBitOperand(EnumOperandTypes.SpecialU, 8003, true);
                            }

                            // Set the sum 
                            Set16BitValue(D1, resultValue.value16Bit.usLowLow16Bit, a_SimPLC, EnumOperandTypes.VolatileD);
                            break;

                        }

                    // Signed 16-bit case: the raw word is reinterpreted as short, so 0xFFFF reads
                    // as -1. On overflow the carry is set and the result is moved 32768 toward
                    // zero before its low 16 bits are written. For example, 30000 + 10000 = 40000
                    // becomes 7232, and -30000 - 10000 = -40000 becomes -7232, which is written as
                    // 58304.
                    case EnumDataTypes.Integer:
                        {
                            // Number of word locations to inc. for each coil repetition.
                            nSourceWordInc = nSource2WordInc = nDestWordInc = 1;

                            // Retrieve the first value
                            short usSourceValue = (short)Get16BitValue(S1, m_Parameter.DataType, a_SimPLC, EnumOperandTypes.VolatileS);

                            // Retrieve the 2nd value
                            short usSource2Value = (short)Get16BitValue(S2, m_Parameter.DataType, a_SimPLC, EnumOperandTypes.VolatileS);

                            // Get to add or subtract
                            MathResult resultValue = new MathResult();

                            // Coil can be ADD16
                            if (m_Parameter.CoilType == 1062)
                            {
                                resultValue.ll64BitValue = (long)usSourceValue + (long)usSource2Value;
                            }
                            else
                            {
                                resultValue.ll64BitValue = (long)usSourceValue - (long)usSource2Value;
                            }

                            // Set Carry flag
                            if (!GlobalFunctions.WithinValidRange<short>(resultValue.ll64BitValue))
                            {
                                a_SimPLC.WriteOneBitOperand(EnumOperandTypes.SpecialU, 8003, true);
                                if (resultValue.ll64BitValue < 0)
                                {
                                    resultValue.ll64BitValue += Int16.MaxValue + 1;
                                }
                                else
                                {
                                    resultValue.ll64BitValue -= Int16.MaxValue + 1;
                                }
                            }

                            // Set the sum 
                            Set16BitValue(D1, resultValue.value16Bit.usLowLow16Bit, a_SimPLC, EnumOperandTypes.VolatileD);
                            break;

                        }

                    // Unsigned 32-bit case over a register pair. For example, 4000000000 +
                    // 500000000 = 4500000000 exceeds uint, so the carry is set and the low 32
                    // bits, 205032704, are written. A negative difference also sets the carry and
                    // writes its two's-complement low 32 bits.
                    case EnumDataTypes.Double:
                        {
                            // Number of word locations to inc. for each coil repetition.
                            nSourceWordInc = nSource2WordInc = nDestWordInc = 2;

                            uint uiSourceValue =
                                Get32BitValue(S1, m_Parameter.DataType, a_SimPLC, EnumOperandTypes.VolatileS);

                            uint ui2Source2Value =
                                Get32BitValue(S2, m_Parameter.DataType, a_SimPLC, EnumOperandTypes.VolatileS);

                            // Get to add or subtract
                            MathResult resultValue = new MathResult();

                            // Coil can be ADD16
                            if (m_Parameter.CoilType == 1062)
                            {
                                resultValue.ll64BitValue = (long)uiSourceValue + (long)ui2Source2Value;
                            }
                            else
                            {
                                resultValue.ll64BitValue = (long)uiSourceValue - (long)ui2Source2Value;
                            }

                            // Set Carry flag
                            if (!GlobalFunctions.WithinValidRange<uint>(resultValue.ll64BitValue))
                            {
                                a_SimPLC.WriteOneBitOperand(EnumOperandTypes.SpecialU, 8003, true);
                            }

                            // Set the sum 
                            Set32BitValue(D1, resultValue.value32Bit.uiLow32Bit, a_SimPLC,
                                 EnumOperandTypes.VolatileD);
                            break;

                        }

                    // Signed 32-bit case: an out-of-range result sets the carry and is moved
                    // 2147483648 toward zero before the low 32 bits are written. For example,
                    // 2147483647 + 1 = 2147483648 becomes 0.
                    case EnumDataTypes.Long:
                        {
                            // Number of word locations to inc. for each coil repetition.
                            // Special data registers advance one word, others two.
                            nSourceWordInc = S1.OperandType == EnumOperandTypes.SpecialD ? 1 : 2;
                            nSource2WordInc = S2.OperandType == EnumOperandTypes.SpecialD ? 1 : 2;
                            nDestWordInc = D1.OperandType == EnumOperandTypes.SpecialD ? 1 : 2;

                            // Retrieve the first value
                            Int32 iSourceValue = (int)Get32BitValue(S1, m_Parameter.DataType, a_SimPLC,
                                EnumOperandTypes.VolatileS);

                            // Retrieve the 2nd value
                            Int32 i2Source2Value = (int)Get32BitValue(S2, m_Parameter.DataType, a_SimPLC,
                                EnumOperandTypes.VolatileS);

                            // Get to add or subtract
                            MathResult resultValue = new MathResult();

                            // Coil can be ADD16
                            if (m_Parameter.CoilType == 1062)
                            {
                                resultValue.ll64BitValue = (long)iSourceValue + (long)i2Source2Value;
                            }
                            else
                            {
                                resultValue.ll64BitValue = (long)iSourceValue - (long)i2Source2Value;
                            }

                            // Set Carry flag
                            if (!GlobalFunctions.WithinValidRange<int>(resultValue.ll64BitValue))
                            {
                                a_SimPLC.WriteOneBitOperand(EnumOperandTypes.SpecialU, 8003, true);
                                if (resultValue.ll64BitValue < 0)
                                {
                                    resultValue.ll64BitValue += (long)Int32.MaxValue + 1;
                                }
                                else
                                {
                                    resultValue.ll64BitValue -= (long)Int32.MaxValue + 1;
                                }
                            }

                            // Set the sum 
                            Set32BitValue(D1, resultValue.value32Bit.uiLow32Bit, a_SimPLC,
                                 EnumOperandTypes.VolatileD);
                            break;
                        }

                    case EnumDataTypes.Float:
                        {
                            // Float operands use register pair
                            nSource2WordInc = nSourceWordInc = nDestWordInc = 2;

                            uint uiS1Value = Get32BitValue(S1, m_Parameter.DataType, a_SimPLC, EnumOperandTypes.VolatileS);
                            uint uiS2Value = Get32BitValue(S2, m_Parameter.DataType, a_SimPLC, EnumOperandTypes.VolatileS);

                            // The 32-bit patterns are reinterpreted as IEEE singles, not converted
                            // numerically, so the bits 0x3F800000 read as 1.0.
                            float fSourceValue = BitConverter.ToSingle(BitConverter.GetBytes(uiS1Value), 0);
                            float fSource2Value = BitConverter.ToSingle(BitConverter.GetBytes(uiS2Value), 0);

                            // If either source fails IsValidFloatValue, error 28 is raised. The
                            // break leaves only the switch, so D1 is not written for this pass,
                            // but the repeat increments below still run and the loop continues
                            // with the next repetition.
                            if (!(GlobalFunctions.IsValidFloatValue(fSourceValue) && GlobalFunctions.IsValidFloatValue(fSource2Value)))
                            {
                                a_SimPLC.UserProgramExecutionEror(28); // Illegal floating-point data
                                break;
                            }

                            float fResultValue = 0;

                            if (m_Parameter.CoilType == 1062)
                            {
                                fResultValue = fSourceValue + fSource2Value;
                            }
                            else
                            {
                                fResultValue = fSourceValue - fSource2Value;
                            }

                            fResultValue = CheckFloatResult(a_SimPLC, fResultValue);
                            uint ulResult;
                            try
                            {
                                // The float's bits are copied unchanged into a uint for the
                                // two-word store. If this conversion throws, zero is written
                                // instead.
                                ulResult = BitConverter.ToUInt32(BitConverter.GetBytes(fResultValue), 0);
                            }
                            catch
                            {
                                ulResult = 0;
                            }

                            Set32BitValue(D1, ulResult, a_SimPLC, EnumOperandTypes.VolatileD);
                            break;
                        }
                }

                // Use Reps for those applicable
                if (m_Parameter.m_RepS1)
                {
                    // These increments run after every pass, including a float pass that stopped
                    // on error 28. An operand without its repeat flag is used at the same address
                    // on every repetition.
                    S1.IncrementWordAddress(nSourceWordInc);
                }
                if (m_Parameter.m_RepS2)
                {
                    S2.IncrementWordAddress(nSource2WordInc);
                }
                if (m_Parameter.m_RepD1)
                {
                    D1.IncrementWordAddress(nDestWordInc);
                }
            }
        }
        // Use to copy S2/D1 operands after decoding
        public void AddOperands(MonitorOperand a_MonitorOperand)
        {
            // The list is positional: Execute uses the first operand added as S2 and the second as
            // D1, and it ignores any further entries.
            m_arrlstOperand.Add(a_MonitorOperand);
        }

        /// <summary>
        /// All three fields start at byte 0 and view the same eight bytes. On a little-endian
        /// machine, value32Bit.uiLow32Bit and value16Bit.usLowLow16Bit are therefore the low 32 and
        /// low 16 bits of ll64BitValue, which is how Execute truncates its results.
        /// </summary>
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit)]
        public struct MathResult
        {
            // 64-bit value
            [System.Runtime.InteropServices.FieldOffset(0)]
            public long ll64BitValue;

            // 32-bit value
            [System.Runtime.InteropServices.FieldOffset(0)]
            public Values32Bit value32Bit;

            // 16-bit value
            [System.Runtime.InteropServices.FieldOffset(0)]
            public Values16Bit value16Bit;

            /// <summary>
            /// Because the fields share storage, each assignment overwrites the one before it. The
            /// finished struct holds data16 in all four 16-bit slots, and the data64 and data32
            /// values do not survive.
            /// </summary>
            public MathResult(long data64, uint data32, UInt16 data16)
            {
                this.ll64BitValue = data64;
                this.value32Bit.uiHigh32Bit = this.value32Bit.uiLow32Bit = data32;
                this.value16Bit.usHighHigh16Bit = this.value16Bit.usHighLow16Bit
                    = this.value16Bit.usLowHigh16Bit = this.value16Bit.usLowLow16Bit = data16;
            }
        }

        // 16-bit value
        public struct Values16Bit
        {
            /// <summary>
            /// The fields are declared lowest first, so inside MathResult their order matches
            /// rising byte offsets 0, 2, 4 and 6.
            /// </summary>
            public ushort usLowLow16Bit;
            public ushort usLowHigh16Bit;
            public ushort usHighLow16Bit;
            public ushort usHighHigh16Bit;
        }

        // 32-bit variables
        public struct Values32Bit
        {
            /// <summary>
            /// Inside MathResult, uiLow32Bit occupies bytes 0 to 3 and uiHigh32Bit occupies bytes 4
            /// to 7.
            /// </summary>
            public uint uiLow32Bit;
            public uint uiHigh32Bit;
        }

    }
}
