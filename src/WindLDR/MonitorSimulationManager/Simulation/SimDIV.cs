/*
 * Simulates a PLC division instruction. When the top of the calculation register is set, it
 * divides the first source by the second and writes the quotient, plus the remainder for integer
 * types. The repeat count and repeat flags control how many consecutive addresses this covers. The
 * first source comes from the parameter, while the second source and the destination come from the
 * list that AddOperands fills, which must hold at least two entries before Execute runs. Results
 * pass through the MathResult overlay so a 64-bit computation can be written back as 16 or 32
 * bits. Division by zero, out-of-range quotients and invalid floats are reported through the PLC's
 * user program execution error.
 */
using System;
using System.Collections.Generic;
using System.Text;
using WindLDR.DataClasses.Online;

using GlobalFunctions = WindLDR.Globals.Functions.GlobalFunctions;
using Enums = WindLDR.Globals.Enums;



namespace WindLDR.MonitorSimulationManager.Simulation
{
    class SimDIV : InstructionImpl
    {
        /// <summary>
        /// Holds the second source at index 0 and the destination at index 1, in the order
        /// AddOperands receives them.
        /// </summary>
        List<MonitorOperand> m_arrlstOperand = new List<MonitorOperand>();
        public SimDIV()
        {

        }

        public SimDIV(Parameter a_Parameter)
            : base(a_Parameter)
        {
            
        }

        public override void Execute(SimPLC a_SimPLC)
        {
            if( !a_SimPLC.GetCalcRegister().Top()  )
                return;

            MonitorOperand  mopSource1          = m_Parameter.GetOperand(0);
            // Fresh operands are built from the stored strings, so the per-pass address increments
            // below move these new objects and leave the list entries as they were.
            MonitorOperand  mopSource2          = new MonitorOperand(m_arrlstOperand[0].OperandString);
            MonitorOperand  mopDest1            = new MonitorOperand(m_arrlstOperand[1].OperandString);
            MonitorOperand  mopDest1Mod         = new MonitorOperand(mopDest1.OperandString);

            // With a repeated destination, the remainders go after the whole block of quotients.
            // For example, Word data with repeat count 3 and destination D100 puts quotients in
            // D100 to D102 and remainders in D103 to D105. Without repeat, the remainder goes in
            // the next word, or the next two words for 32-bit types.
            if (m_Parameter.m_RepD1)
            {
                if ( m_Parameter.DataType == Globals.Enums.EnumDataTypes.Word ||  m_Parameter.DataType == Globals.Enums.EnumDataTypes.Integer )
                    mopDest1Mod.IncrementWordAddress(m_Parameter.m_RepCnt); 
                else
                    mopDest1Mod.IncrementWordAddress(m_Parameter.m_RepCnt * 2);
            }
            else
            {
                if ( m_Parameter.DataType == Globals.Enums.EnumDataTypes.Word ||  m_Parameter.DataType == Globals.Enums.EnumDataTypes.Integer )
                    mopDest1Mod.IncrementWordAddress(1);
                else
                    mopDest1Mod.IncrementWordAddress(2);
            }

            // Each pass handles one element, and the increments set inside the switch decide how
            // far each repeated operand moves afterwards.
            for( int i = 0; i< m_Parameter.m_RepCnt; i++)
            {
                int iSrc1Increment = 0,
                    iSrc2Increment = 0,
                    iDst1Increment = 0;

                MathResult  mrResult        = new MathResult(),
                            mrResultRemain  = new MathResult();
            
                switch( m_Parameter.DataType )
                {
                case Globals.Enums.EnumDataTypes.Word:
                case Enums.EnumDataTypes.Integer:
                    iDst1Increment = iSrc2Increment = iSrc1Increment = 1;
                    UInt16 usInSrc1 = Get16BitValue(mopSource1, m_Parameter.DataType, a_SimPLC, Enums.EnumOperandTypes.Constant );
                    UInt16 usInSrc2 = Get16BitValue(mopSource2, m_Parameter.DataType, a_SimPLC, Enums.EnumOperandTypes.Constant );


                    // On a zero divisor the error is raised but both destinations are still
                    // written, with the dividend as quotient and 0 as remainder.
                    if( usInSrc2 == 0 )
                    {
                        a_SimPLC.UserProgramExecutionEror((int)Enums.EnumATSpecialFunctionErrorCodes.DIVISION_BY_ZERO);
                        mrResult.ll64BitValue        = (UInt32)usInSrc1;
                        mrResultRemain.ll64BitValue  = 0;
                    } 

                    else if( m_Parameter.DataType == Enums.EnumDataTypes.Integer )
                    {
                        // The casts reinterpret the raw words as signed, so 0xFFF9 becomes -7, and
                        // C# division truncates toward zero, giving -7 / 2 = -3 remainder -1.
                        Int16 sInSrc1 = (Int16)usInSrc1;
                        Int16 sInSrc2 = (Int16)usInSrc2;

                        mrResult.ll64BitValue = (Int64)sInSrc1 / (Int64)sInSrc2;
                        mrResultRemain.ll64BitValue = (Int64)sInSrc1 % (Int64)sInSrc2;
                        
                        // The only quotient outside the Int16 range is -32768 / -1 = 32768. The
                        // break leaves the switch without writing either destination, but the
                        // repeat increments after the switch still run.
                        if (!GlobalFunctions.WithinValidRange<Int16>(mrResult.ll64BitValue))
                        {
                            a_SimPLC.UserProgramExecutionEror((int)Enums.EnumATSpecialFunctionErrorCodes.DIVISION_OVERFLOW);
                            break;
                        }
                    }
                    else
                    {
                        // Unsigned words are widened before dividing, so for example 65535 / 2 =
                        // 32767 remainder 1.
                        mrResult.ll64BitValue        = (UInt32)usInSrc1 / (Int64)usInSrc2;
                        mrResultRemain.ll64BitValue  = (UInt32)usInSrc1 % (Int64)usInSrc2;
                    }

                    // Only the low 16 bits of the 64-bit result are stored. A quotient of -3, held
                    // as 0xFFFFFFFFFFFFFFFD, stores 0xFFFD, which reads back as -3 as a signed
                    // word.
                    Set16BitValue(mopDest1, mrResult.value16Bit.usLowLow16Bit, a_SimPLC, Enums.EnumOperandTypes.INT32_OPERAND_MOD);
                    Set16BitValue(mopDest1Mod, mrResultRemain.value16Bit.usLowLow16Bit, a_SimPLC, Enums.EnumOperandTypes.INT32_OPERAND_MOD);
                    break;
             
                case Enums.EnumDataTypes.Double:
                case Enums.EnumDataTypes.Long:
                    iDst1Increment = iSrc2Increment = iSrc1Increment = 2;
                    UInt32 uiInSrc1 = Get32BitValue(mopSource1, m_Parameter.DataType, a_SimPLC, Enums.EnumOperandTypes.Constant );
                    UInt32 uiInSrc2 = Get32BitValue(mopSource2, m_Parameter.DataType, a_SimPLC, Enums.EnumOperandTypes.Constant );

                    if( uiInSrc2 == 0 )
                    {
                        a_SimPLC.UserProgramExecutionEror((int)Enums.EnumATSpecialFunctionErrorCodes.DIVISION_BY_ZERO);
                        mrResult.ll64BitValue        = uiInSrc1;
                        mrResultRemain.ll64BitValue  = 0;
                    } 
                    else if( m_Parameter.DataType == Enums.EnumDataTypes.Long ) 
                    {
                        Int32 iInSrc1 = (Int32)uiInSrc1;
                        Int32 iInSrc2 = (Int32)uiInSrc2;

                        mrResult.ll64BitValue = (Int64)iInSrc1 / (Int64)iInSrc2;
                        mrResultRemain.ll64BitValue = (Int64)iInSrc1 % (Int64)iInSrc2;
                        
                        // The only out-of-range case here is Int32.MinValue / -1, and as with
                        // 16-bit data nothing is written for that pass.
                        if (!GlobalFunctions.WithinValidRange<Int32>(mrResult.ll64BitValue))
                        {
                            a_SimPLC.UserProgramExecutionEror((int)Enums.EnumATSpecialFunctionErrorCodes.DIVISION_OVERFLOW);
                            break;
                        }
                    }
                    else
                    {
                        // Unsigned 32-bit values are divided as Int64, so values above
                        // Int32.MaxValue keep their magnitude.
                        mrResult.ll64BitValue        = (uiInSrc1 / (Int64)uiInSrc2);
                        mrResultRemain.ll64BitValue  = (uiInSrc1 % (Int64)uiInSrc2);

                    }


                    Set32BitValue(mopDest1, mrResult.value32Bit.uiLow32Bit, a_SimPLC, Enums.EnumOperandTypes.INT32_OPERAND_MOD);
                    Set32BitValue(mopDest1Mod, mrResultRemain.value32Bit.uiLow32Bit, a_SimPLC, Enums.EnumOperandTypes.INT32_OPERAND_MOD);
                    break;
                
                case Enums.EnumDataTypes.Float:
                    // For Float only the quotient is written; the remainder destination still
                    // advances with the repeat flag but receives nothing.
                    iDst1Increment = iSrc2Increment = iSrc1Increment = 2;

                    UInt32 uiSource1 = Get32BitValue(mopSource1, m_Parameter.DataType, a_SimPLC, Enums.EnumOperandTypes.Constant );
                    UInt32 uiSource2 = Get32BitValue(mopSource2, m_Parameter.DataType, a_SimPLC, Enums.EnumOperandTypes.Constant );

                    // The raw 32-bit pattern is reinterpreted as an IEEE single, not converted
                    // numerically.
                    float flSrc1 = BitConverter.ToSingle(BitConverter.GetBytes(uiSource1),0);
                    float flSrc2 = BitConverter.ToSingle(BitConverter.GetBytes(uiSource2),0);

                    // If either operand fails the validity check, the break skips the division and
                    // leaves the destination unchanged for this pass.
                    if( !GlobalFunctions.IsValidFloatValue(flSrc1) || !GlobalFunctions.IsValidFloatValue(flSrc2))
                    {
                        a_SimPLC.UserProgramExecutionEror((int)Enums.EnumATSpecialFunctionErrorCodes.NOT_A_NUMBER);
                        break;
                    }

                    float flResult = 0.0F;

                    // After raising the real-division error, 0 / 0 yields NaN and any other
                    // dividend, negative ones included, yields positive infinity.
                    if (flSrc2 == 0.0F)
                    {
                        a_SimPLC.UserProgramExecutionEror((int)Enums.EnumATSpecialFunctionErrorCodes.REAL_DIVISION_BY_ZERO);
                        if (flSrc1 == 0.0F)
                        {
                            flResult = float.NaN;
                        }
                        else
                        {
                            flResult = float.PositiveInfinity;
                        }
                    }
                    else
                    {
                        flResult = flSrc1 / flSrc2;
                        flResult = CheckFloatResult(a_SimPLC, flResult);
                    }
                    
                    UInt32 iResult;

                    try
                    {
                        // The float's bits are turned back into the raw word pair for writing, and
                        // if that conversion throws, 0 is written instead.
                        iResult = BitConverter.ToUInt32(BitConverter.GetBytes(flResult),0);
                    }
                    catch
                    {
                        iResult = 0;
                    }

                    Set32BitValue(mopDest1, iResult, a_SimPLC, Enums.EnumOperandTypes.INT32_OPERAND_MOD);
                    break;
                }

                // Each operand advances only when its repeat flag is set; otherwise every pass
                // reuses the same address.
                if( m_Parameter.m_RepS1 == true )
                    mopSource1.IncrementWordAddress(iSrc1Increment);

                if( m_Parameter.m_RepS2 == true )
                    mopSource2.IncrementWordAddress(iSrc2Increment);

                if( m_Parameter.m_RepD1 == true )
                {
                    mopDest1.IncrementWordAddress(iDst1Increment);
                    mopDest1Mod.IncrementWordAddress(iDst1Increment);
                }
            }
        }

        /// <summary>
        /// Calls must supply the second source first and the destination second, before Execute
        /// indexes the list.
        /// </summary>
        public void AddOperands(MonitorOperand a_MonitorOperand)
        {
            m_arrlstOperand.Add(a_MonitorOperand);

        }


        /// <summary>
        /// Overlays a 64-bit value with two 32-bit and four 16-bit views that share the same eight
        /// bytes. On little-endian hardware the low 32-bit and low-low 16-bit fields therefore read
        /// the least significant bits of ll64BitValue.
        /// </summary>
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit)]
        public struct MathResult
        {
            [System.Runtime.InteropServices.FieldOffset(0)]
            public Int64 ll64BitValue;
            [System.Runtime.InteropServices.FieldOffset(0)]
            public Values32Bit value32Bit;
            [System.Runtime.InteropServices.FieldOffset(0)]
            public Values16Bit value16Bit;

            /// <summary>
            /// Because every field overlaps, the later 16-bit writes overwrite the earlier ones, so
            /// the struct ends up holding data16 in all four 16-bit lanes regardless of data64 and
            /// data32.
            /// </summary>
            public MathResult(Int64 data64, UInt32 data32, UInt16 data16)
            {
                ll64BitValue = data64;
                value32Bit.uiHigh32Bit = data32;
                value32Bit.uiLow32Bit = data32;

                value16Bit.usHighHigh16Bit = data16;
                value16Bit.usHighLow16Bit = data16;
                value16Bit.usLowHigh16Bit = data16;
                value16Bit.usLowLow16Bit = data16;

            }
        }

        /// <summary>
        /// The fields are sequential, so usLowLow16Bit sits at offset 0 of the overlay.
        /// </summary>
        public struct Values16Bit
        {
            public UInt16 usLowLow16Bit;
            public UInt16 usLowHigh16Bit;
            public UInt16 usHighLow16Bit;
            public UInt16 usHighHigh16Bit;
        }

        public struct Values32Bit
        {
            public UInt32 uiLow32Bit;
            public UInt32 uiHigh32Bit;
        }
    }
}
