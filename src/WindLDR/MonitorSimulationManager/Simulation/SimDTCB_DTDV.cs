/*
 * Simulates two byte-conversion instructions, chosen by the coil type, when the top of the
 * calculation register is set. DTDV splits one source word into two bytes written to consecutive
 * destination words. DTCB joins the low bytes of two consecutive source words into one destination
 * word. In each case, a particular destination operand type reverses which byte goes where.
 */
using System;
using System.Collections.Generic;

using WindLDR.DataClasses.Online;
using WindLDR.Globals.Functions;
using GlobalFunctions = WindLDR.Globals.Functions.GlobalFunctions;
using Enums = WindLDR.Globals.Enums;


namespace WindLDR.MonitorSimulationManager.Simulation
{
    class SimDTCB_DTDV : InstructionImpl
    {
        List<MonitorOperand> m_arrlstOperand = new List<MonitorOperand>();

        public SimDTCB_DTDV()
        {

        }

        public SimDTCB_DTDV(Parameter a_Parameter)
            : base(a_Parameter)
        {
            
        }

        public override void Execute(SimPLC a_SimPLC)
        {
            if( !a_SimPLC.GetCalcRegister().Top()  )
                return;

            MonitorOperand  mopSource1      = m_Parameter.GetOperand(0);
            MonitorOperand  mopDest1        = m_Parameter.GetOperand(1);

            switch( m_Parameter.CoilType )
            {
            case PLCHexCodes.DTDV:

                UInt16 usInSrc1 = Get16BitValue(mopSource1, Globals.Enums.EnumDataTypes.Word, a_SimPLC, Globals.Enums.EnumOperandTypes.Constant );
                UInt16 usSrcLow, usSrcHigh;

                // For 0x1234 the default writes 0x12 to the destination and 0x34 to the next word;
                // with this operand type the order flips to 0x34 then 0x12.
                if ( mopDest1.OperandType == Enums.EnumOperandTypes.WrdExtrDVIn )
                {
                    usSrcLow    = (UInt16)((usInSrc1 >> 8) & 0xFF);
                    usSrcHigh   = (UInt16)(usInSrc1 & 0xFF);
                }
                else
                {
                    usSrcLow    = (UInt16)(usInSrc1 & 0xFF);
                    usSrcHigh   = (UInt16)((usInSrc1 >> 8) & 0xFF);
                }

                Set16BitValue(mopDest1, usSrcHigh, a_SimPLC, Enums.EnumOperandTypes.INT32_OPERAND_MOD); 
                mopDest1.IncrementWordAddress(1);
                // The destination is advanced before this second write, so the second byte lands
                // one word after the first.
                Set16BitValue(mopDest1, usSrcLow, a_SimPLC, Enums.EnumOperandTypes.INT32_OPERAND_MOD);
                
                break;

            case PLCHexCodes.DTCB:
                // Get high byte value of source
                UInt16 usInSrcHigh = Get16BitValue(mopSource1, Globals.Enums.EnumDataTypes.Word, a_SimPLC, Globals.Enums.EnumOperandTypes.Constant );
                mopSource1.IncrementWordAddress(1);
                // Get lower byte value of source
                UInt16 usInSrcLow = Get16BitValue(mopSource1, Globals.Enums.EnumDataTypes.Word, a_SimPLC, Globals.Enums.EnumOperandTypes.Constant );
                UInt16 usDestLow, usDestHigh;

                // Only the low byte of each source word is used. By default the first word's byte
                // becomes the second MakeWord argument and the second word's byte the first, and
                // this operand type swaps them.
                if (mopDest1.OperandType == Enums.EnumOperandTypes.WrdExtrDTIn)
                {
                    usDestLow = (UInt16)(usInSrcLow & 0xFF);
                    usDestHigh = (UInt16)(usInSrcHigh & 0xFF);
                }
                else
                {
                    usDestLow = (UInt16)(usInSrcHigh & 0xFF);
                    usDestHigh = (UInt16)(usInSrcLow & 0xFF);
                }

                UInt16 usDest = GlobalFunctions.MakeWord((byte)usDestHigh, (byte)usDestLow);

                Set16BitValue(mopDest1, usDest, a_SimPLC, Enums.EnumOperandTypes.INT32_OPERAND_MOD);
                break;
            }

        }
    }
}
