/*
 * Simulates a bit move that copies single bits from a source operand to a destination operand,
 * each offset by an index read from another operand; for the NIBR coil type the bit is inverted.
 * Offsets are range-checked before the loop, and again on every pass for operands whose repeat
 * flag adds the pass number to the offset. Bit devices are addressed by building a new operand
 * shifted by the offset, while other devices pass the offset as a bit position to the PLC's read
 * and write calls. Any range failure raises an error and stops the whole instruction, leaving bits
 * written in earlier passes in place.
 */
using System;
using WindLDR.DataClasses.Online;

using GlobalFunctions = WindLDR.Globals.Functions.GlobalFunctions;
using Enums = WindLDR.Globals.Enums;



namespace WindLDR.MonitorSimulationManager.Simulation
{
    class SimIBMV: InstructionImpl
    {
        public SimIBMV()
        {
 
        }

        public SimIBMV(Parameter a_Parameter)
            : base(a_Parameter)
        {
           
        }

        public override void Execute(SimPLC a_SimPLC)
        {
            if( !a_SimPLC.GetCalcRegister().Top()  )
                return;

            MonitorOperand  mopSource1      = m_Parameter.GetOperand(0);
            MonitorOperand  mopSource2      = m_Parameter.GetOperand(1);
            MonitorOperand  mopSource3      = m_Parameter.GetOperand(2);
            MonitorOperand  mopSource4      = m_Parameter.GetOperand(3);

            Int32   iSource2            = 0,
                    iSource4            = 0;

            // Each offset stays 0 when its operand is absent or of the high-speed counter type.
            if( mopSource2.OperandType != Enums.EnumOperandTypes.NoOperand && mopSource2.OperandType != Enums.EnumOperandTypes.Counter_HIGH_SPEED)
                iSource2 =  Get16BitValue(mopSource2, m_Parameter.DataType, a_SimPLC,Enums.EnumOperandTypes.Constant );

            if( mopSource4.OperandType != Enums.EnumOperandTypes.NoOperand && mopSource4.OperandType != Enums.EnumOperandTypes.Counter_HIGH_SPEED )
                iSource4 = Get16BitValue(mopSource4, m_Parameter.DataType, a_SimPLC, Enums.EnumOperandTypes.Constant );

            // A constant source needs no range check, while any other source must accept its
            // starting offset.
            if( mopSource1.OperandType != Enums.EnumOperandTypes.DividbleShift_BIT_CONSTANT && !mopSource1.IsValidOperandRange( Enums.EnumDataTypes.DontCare, iSource2 )) 
            {
                a_SimPLC.UserProgramExecutionEror((int)Enums.EnumATSpecialFunctionErrorCodes.INVALID_OPERAND_RANGE);  
                return;
            }

            if( !mopSource3.IsValidOperandRange( Enums.EnumDataTypes.DontCare, iSource4 )) 
            {
                a_SimPLC.UserProgramExecutionEror((int)Enums.EnumATSpecialFunctionErrorCodes.INVALID_OPERAND_RANGE);  
                return;
            }

            bool bIsSourceOneBitType    = GlobalFunctions.IsBitDevice(mopSource1.OperandString);
            bool bIsDestBitType         = GlobalFunctions.IsBitDevice(mopSource3.OperandString);

            for( int i = 0; i < m_Parameter.m_RepCnt; i++ )
            {
                bool    bVal        = false;
                // Without the source repeat flag, every pass reads at the same offset.
                Int32   iReplaceInc = iSource2;

                if( mopSource1.OperandType != Enums.EnumOperandTypes.DividbleShift_BIT_CONSTANT )
                {

                    if( m_Parameter.m_RepS1 == true )
                    {
                        if( !mopSource1.IsValidOperandRange( Enums.EnumDataTypes.DontCare, iSource2 + i ))
                        {
                            a_SimPLC.UserProgramExecutionEror((int)Enums.EnumATSpecialFunctionErrorCodes.INVALID_OPERAND_RANGE);  
                            return;
                        }

                        // With offset 3 and repeat count 2, the two passes read at offsets 3 and
                        // 4.
                        iReplaceInc = iSource2 + i;
                    }

                    if( bIsSourceOneBitType )
                    {
                        // A fresh operand is shifted, so the stored source address stays the same
                        // for the next pass.
                        MonitorOperand  mopSource1Mod = new MonitorOperand(mopSource1.OperandString );
                        mopSource1Mod.IncrementOperand((UInt32)iReplaceInc);
                        bVal = a_SimPLC.ReadBitOperand(mopSource1Mod.OperandType, mopSource1Mod.AllocationNumber);
                    }
                    else
                        bVal = a_SimPLC.ReadBitOperand(mopSource1.OperandType, mopSource1.AllocationNumber, iReplaceInc);
                }
                else
                    bVal = GetOneBitValue(mopSource1, a_SimPLC); 

                if( m_Parameter.CoilType == PLCHexCodes.NIBR)
                    bVal = !bVal;

                // The destination offset is reset each pass, so only the repeat flag makes it
                // advance.
                iReplaceInc = iSource4;

                if (m_Parameter.m_RepD1 == true)
                {
                    if (!mopSource3.IsValidOperandRange(Enums.EnumDataTypes.DontCare, iSource4 + i))
                    {
                        a_SimPLC.UserProgramExecutionEror((int)Enums.EnumATSpecialFunctionErrorCodes.INVALID_OPERAND_RANGE);
                        return;
                    }
                    iReplaceInc = iSource4 + i;
                }

                if (bIsDestBitType)
                {
                    MonitorOperand mopSource3Mod = new MonitorOperand(mopSource3.OperandString);
                    mopSource3Mod.IncrementOperand((UInt32)iReplaceInc);
                    a_SimPLC.WriteOneBitOperand(mopSource3Mod.OperandType, mopSource3Mod.AllocationNumber, bVal);
                }
                else
                    a_SimPLC.WriteOneBitOperand(mopSource3.OperandType, mopSource3.AllocationNumber, bVal, iReplaceInc);
    
            }
        }
    }
}
