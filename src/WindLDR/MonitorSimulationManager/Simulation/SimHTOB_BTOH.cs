/*
 * Reads a WORD or DWORD from operand 0, converts it with GlobalFunctions.HexToBCD when the coil
 * type is HTOB and with BCDToHex for any other coil type, and writes the result to operand 1.
 * Nothing runs unless the top of the calc register is set. When a conversion returns -1, an error
 * is raised and the method returns before the write.
 */
using System;
using System.Collections.Generic;
using WindLDR.DataClasses.Online;
using Enums = WindLDR.Globals.Enums;
using GlobalFunctions = WindLDR.Globals.Functions.GlobalFunctions;


namespace WindLDR.MonitorSimulationManager.Simulation
{
    /// <summary>
    /// Converts between binary and BCD: HTOB goes from binary to BCD and BTOH goes from BCD to
    /// binary, over 4 digits for WORD and 8 for DWORD.
    /// </summary>
    class SimHTOB_BTOH : InstructionImpl
    {
        List<MonitorOperand> m_arrlstOperand = new List<MonitorOperand>();

        public SimHTOB_BTOH()
        {

        }

        public SimHTOB_BTOH(Parameter a_Parameter)
            : base(a_Parameter)
        {
            
        }

        public override void Execute(SimPLC a_SimPLC)
        {
            // When the top of the calc register is clear, no operand is read or written and no
            // error is raised.
            if( !a_SimPLC.GetCalcRegister().Top()  )
                return;

            MonitorOperand mopSource1 = m_Parameter.GetOperand(0);
            MonitorOperand mopDest1 = m_Parameter.GetOperand(1);

            // Each branch below assigns iOut before it is used. The value -1 is kept as the
            // failure marker, so it is never written.
            int iOut;

            // Only Word and Enum_DWORD are handled. Any other data type falls out of the switch
            // with no read, no write and no error.
            switch( m_Parameter.DataType )
            {
                case Globals.Enums.EnumDataTypes.Word:
                    UInt16 usInSrc1 = Get16BitValue(mopSource1, m_Parameter.DataType, a_SimPLC, Enums.EnumOperandTypes.Constant );

                    // The check is only against HTOB, so every other coil type takes the BCDToHex
                    // path.
                    if (m_Parameter.CoilType == PLCHexCodes.HTOB)
                    {
                        // The digit count of 4 matches the 16-bit width of the WORD source.
                        iOut = GlobalFunctions.HexToBCD(usInSrc1, 4);
                        // A result of -1 means the conversion failed; the error is raised and the
                        // destination is left unchanged.
                        if (iOut == -1)
                        {
                            a_SimPLC.UserProgramExecutionEror((int)Enums.EnumATSpecialFunctionErrorCodes.HEX_TO_BCD_ERROR);
                            // Returning here skips the Set16BitValue call, so the destination
                            // keeps its old value.
                            return;
                        }
                    }
                    else
                    {
                        iOut = GlobalFunctions.BCDToHex(usInSrc1, 4);
                        if (iOut == -1)
                        {
                            a_SimPLC.UserProgramExecutionEror((int)Enums.EnumATSpecialFunctionErrorCodes.BCD_TO_HEX_ERROR);
                            return;
                        }
                    }

                    // The cast keeps only the low 16 bits of iOut, which matches the width that
                    // Set16BitValue writes.
                    UInt16 usOut = (UInt16)iOut;
                    Set16BitValue(mopDest1, usOut, a_SimPLC, Enums.EnumOperandTypes.INT32_OPERAND_MOD); 
                    break;

                case Enums.EnumDataTypes.Enum_DWORD:
                    // The DWORD path reads 32 bits and passes a digit count of 8 to the same
                    // conversion functions.
                    UInt32 uiInSrc1 = Get32BitValue(mopSource1, m_Parameter.DataType, a_SimPLC, Enums.EnumOperandTypes.Constant );

                    if (m_Parameter.CoilType == PLCHexCodes.HTOB)
                    {
                        // The result is returned as an int, so converting it back to UInt32 keeps
                        // the bit pattern for 8-digit values.
                        iOut = GlobalFunctions.HexToBCD(uiInSrc1, 8);
                        if (iOut == -1)
                        {
                            a_SimPLC.UserProgramExecutionEror((int)Enums.EnumATSpecialFunctionErrorCodes.HEX_TO_BCD_ERROR);
                            return;
                        }
                    }
                    else
                    {
                        iOut = GlobalFunctions.BCDToHex(uiInSrc1, 8);
                        if (iOut == -1)
                        {
                            a_SimPLC.UserProgramExecutionEror((int)Enums.EnumATSpecialFunctionErrorCodes.BCD_TO_HEX_ERROR);
                            return;
                        }
                    }

                    UInt32 uiOut = (UInt32)iOut;
                    Set32BitValue(mopDest1, uiOut, a_SimPLC, Enums.EnumOperandTypes.INT32_OPERAND_MOD); 
                    break;
           } 
        }
    }
}
