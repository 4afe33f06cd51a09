/*
 * Converts between numbers and runs of ASCII character codes, one character per word, and chooses
 * the direction by the instruction's coil type code. Two cases split a source value into hex or
 * decimal digits and write their character codes from the last destination word back toward the
 * first. Two cases read one character per word from the first operand and build a number from
 * them. The digit count in the second operand is range-checked first, and a failed check raises a
 * user program error and writes nothing. Any exception raised during conversion is caught and
 * reported as error 8.
 */
using System;
using System.Collections.Generic;
using System.Text;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;

namespace WindLDR.MonitorSimulationManager.Simulation
{
    /// <summary>
    /// Class implementing HEX To ASCII (HTOA), ASCII To HEX (ATOH),
    /// BIN To ASCII (BTOA) and ASCII To BIN (ATOB) instructions.
    /// </summary>
    class SimHTOA_ATOH : InstructionImpl
    {
        #region ContantsAndVariables

        /// <summary>
        /// These are the inclusive limits on the hex digit count used by cases 1113 and 1114.
        /// </summary>
        const UInt16 HTOA_S2_MIN = 1;
        const UInt16 HTOA_S2_MAX = 4;
        const UInt16 BTOA_S2_MIN = 1;
        List<WindLDR.DataClasses.Online.MonitorOperand> m_arrlstOperand = new List<WindLDR.DataClasses.Online.MonitorOperand>();
        /// <summary>
        /// These are the upper limits on the decimal digit count in cases 1115 and 1116:
        /// BTOA_S2_MAX applies to Word data and BTOA_DOUBLE_S2_MAX to any other data type.
        /// </summary>
        UInt16 BTOA_S2_MAX = 5;
        UInt16 BTOA_DOUBLE_S2_MAX = 10;
        #endregion ContantsAndVariables

        /// <summary>
        /// Constructor accepting an HTOA, ATOH, BTOA or ATOB instruction.
        /// </summary>
        /// <param name="a_Parameter">Parameter represents the instruction to be
        /// executed.</param>
        public SimHTOA_ATOH(Parameter a_Parameter)
            : base(a_Parameter)
        {
        }

        public SimHTOA_ATOH()
        {            
        }
        #region Public functions
        /// <summary>
        /// Method to execute instruction.
        /// </summary>
        /// <param name="simulatorPLC">Simulator PLC on which the instruction 
        /// should be executed.</param> 
        public override void Execute(SimPLC simulatorPLC)
        {
            // Conversion runs only when the value at the top of the calculation register is true.
            if (!simulatorPLC.GetCalcRegister().Top())
            {
                return;
            }
            System.Console.WriteLine(" override void Execute(SimPLC simulatorPLC)");
            WindLDR.DataClasses.Online.MonitorOperand operand1 =
                           m_Parameter.GetOperand(0);
            WindLDR.DataClasses.Online.MonitorOperand operand2 =
                           m_Parameter.GetOperand(1);
            WindLDR.DataClasses.Online.MonitorOperand operand3 =
                           m_Parameter.GetOperand(2);
            try
            {
                // Only codes 1113 to 1116 are handled, and any other code leaves every operand
                // unchanged.
                switch (m_Parameter.CoilType)
                {
                    case 1113:
                        {
                            ushort nValue = Get16BitValue(operand1, EnumDataTypes.Word,
                                simulatorPLC, EnumOperandTypes.Indirect_Plus);
                            ushort count = Get16BitValue(operand2, EnumDataTypes.Word,
                                simulatorPLC, EnumOperandTypes.Indirect_Plus);
                            // A count outside 1..4 raises error 7 before any range check or write.
                            if ((count < HTOA_S2_MIN) || (HTOA_S2_MAX < count))
                            {
                                simulatorPLC.UserProgramExecutionEror(7);
                                return;
                            }
                            // Checks that the last destination word, count - 1 words after the
                            // start, is inside the device range.
                            if (!operand3.IsValidOperandRange(EnumDataTypes.Word, count - 1))
                            {
                                simulatorPLC.UserProgramExecutionEror(1);
                                return;
                            }
                            // Moves to the last destination word, so the digits, which are
                            // produced least significant first, are laid out with the most
                            // significant digit in the first word.
                            operand3.IncrementWordAddress(count - 1);
                            for (int index = 0; index < count; index++)
                            {
                                System.Text.Encoding textEncoding = System.Text.Encoding.ASCII;
                                // Each pass takes the lowest hex digit of what is left; for 0x1A2B
                                // the remainders taken in turn are 11, 2, 10 and 1. With a count
                                // of 2, only the two lowest digits are written.
                                string str = GlobalFunctions.IntToHex(nValue % 16);
                                // The character is upper-cased, its first ASCII byte is turned
                                // into decimal text and parsed back, so value holds that byte's
                                // character code.
                                ushort value = Convert.ToUInt16(textEncoding.GetBytes(str.ToUpperInvariant())[0].ToString());
                                this.Set16BitValue(operand3, value, simulatorPLC, EnumOperandTypes.Indirect_Minus);
                                nValue = (UInt16)(nValue / 16);
                                // Steps back one word toward the first destination word after each
                                // write.
                                operand3.DecrementOperand(1);
                            }
                        }
                        break;

                    case 1114:
                        {
                            ushort count = Get16BitValue(operand2, EnumDataTypes.Word,
                                simulatorPLC, EnumOperandTypes.Indirect_Plus);
                            if ((count < HTOA_S2_MIN) || (HTOA_S2_MAX < count))
                            {
                                simulatorPLC.UserProgramExecutionEror(7);
                                return;
                            }
                            // Builds the result one hex digit at a time, shifting the previous
                            // digits left by multiplying by 16; for example, the characters '1'
                            // and 'A' give 0x1A, which is 26.
                            UInt16 newVal = 0;
                            for (int index = 0; index < count; index++)
                            {
                                // Each word of the first operand holds one character code. The
                                // operand is moved forward a word after each character.
                                ushort sourceAscii = Get16BitValue(operand1, m_Parameter.DataType,
                                    simulatorPLC, EnumOperandTypes.Indirect_Plus);
                                // Check if the character is in hex range
                                if (!GlobalFunctions.IsHexString(sourceAscii.ToString()))
                                {
                                    simulatorPLC.UserProgramExecutionEror(8);
                                    return;
                                }
                                newVal = (UInt16)(newVal * 16);
                                char c = (char)sourceAscii;
                                // Convert.ToUInt16 with base 16 throws FormatException for a
                                // character that is not a hex digit, and the outer catch reports
                                // it as error 8.
                                newVal = (UInt16)(newVal + Convert.ToUInt16(c.ToString(), 16));
                                operand1.IncrementWordAddress(1);
                            }
                            // A count of at most 4 hex digits always fits in 16 bits, so the cast
                            // loses nothing.
                            this.Set16BitValue(operand3, newVal, simulatorPLC, EnumOperandTypes.Indirect_Minus);
                        }
                        break;

                    case 1115:
                        {
                            ushort sourceParameterWord = Get16BitValue(operand1, m_Parameter.DataType,
                              simulatorPLC, EnumOperandTypes.Indirect_Plus);
                            uint sourceParameterDword = this.Get32BitValue(operand1, m_Parameter.DataType,
                                simulatorPLC, EnumOperandTypes.Indirect_Plus);
                            ushort count = Get16BitValue(operand2, m_Parameter.DataType,
                                simulatorPLC, EnumOperandTypes.Indirect_Plus);
                            // Word data allows up to 5 decimal digits, and any other data type
                            // allows up to 10.
                            if (m_Parameter.DataType == EnumDataTypes.Word)
                            {
                                if ((count < BTOA_S2_MIN) || (BTOA_S2_MAX < count))
                                {
                                    simulatorPLC.UserProgramExecutionEror(7);
                                    return;
                                }
                            }
                            else
                            {
                                if ((count < BTOA_S2_MIN) || (BTOA_DOUBLE_S2_MAX < count))
                                {
                                    simulatorPLC.UserProgramExecutionEror(7);
                                    return;
                                }
                            }
                            // Checks that the last destination word, count - 1 words after the
                            // start, is inside the device range before anything is written.
                            if (!operand3.IsValidOperandRange(EnumDataTypes.Word,
                                count - 1))
                            {
                                simulatorPLC.UserProgramExecutionEror(1);
                                return;
                            }
                            // As in the hex case, the digits are written from the last word back
                            // toward the first.
                            operand3.IncrementWordAddress(count - 1);
                            for (int index = 0; index < count; index++)
                            {
                                if (m_Parameter.DataType == EnumDataTypes.Word)
                                {
                                    // For example, 1234 with a count of 5 gives the remainders 4,
                                    // 3, 2, 1 and 0. These are written as the codes 52, 51, 50, 49
                                    // and 48 from the last word back, so the first word holds '0'.
                                    string s = Convert.ToString(sourceParameterWord % 10);
                                    byte[] temp = Encoding.ASCII.GetBytes(s);
                                    this.Set16BitValue(operand3, Convert.ToUInt16(temp[0].ToString()),
                                        simulatorPLC, EnumOperandTypes.Indirect_Minus);
                                    // Dividing by 10 drops the digit just written. Once the value
                                    // reaches 0, each further position receives the code for '0'.
                                    sourceParameterWord = (ushort)(sourceParameterWord / 10);
                                }
                                else
                                {
                                    string s = Convert.ToString(sourceParameterDword % 10);
                                    byte[] temp = Encoding.ASCII.GetBytes(s);
                                    this.Set16BitValue(operand3, Convert.ToUInt16(temp[0].ToString()),
                                        simulatorPLC, EnumOperandTypes.Indirect_Minus);
                                    sourceParameterDword = sourceParameterDword / 10;
                                }
                                operand3.DecrementOperand(1);
                            }
                        }
                        break;

                    case 1116:
                        {
                            // As in the other decimal case, the count limit depends on whether the
                            // data type is Word.
                            ushort count = Get16BitValue(operand2, m_Parameter.DataType,
                                simulatorPLC, EnumOperandTypes.Indirect_Plus);
                            if (m_Parameter.DataType == EnumDataTypes.Word)
                            {
                                if ((count < BTOA_S2_MIN) || (BTOA_S2_MAX < count))
                                {
                                    simulatorPLC.UserProgramExecutionEror(7);
                                    return;
                                }
                            }
                            else
                            {
                                if ((count < BTOA_S2_MIN) || (BTOA_DOUBLE_S2_MAX < count))
                                {
                                    simulatorPLC.UserProgramExecutionEror(7);
                                    return;
                                }
                            }

                            // Accumulates in 32 bits, so up to 10 decimal digits can be built
                            // before the result is narrowed for Word data.
                            UInt32 newVal = 0;
                            for (int index = 0; index < count; index++)
                            {
                                ushort sourceAscii = Get16BitValue(operand1, m_Parameter.DataType,
                                    simulatorPLC, EnumOperandTypes.Indirect_Plus);
                                // Any character other than a decimal digit stops the conversion
                                // with error 8 before anything is written.
                                if (!GlobalFunctions.IsNumericValue(((char)sourceAscii).ToString()))
                                {
                                    simulatorPLC.UserProgramExecutionEror(8);
                                    return;
                                }
                                // Shifts the previous digits one decimal place; for example, the
                                // characters '4' and '2' give 42.
                                newVal = newVal * 10;
                                char c = (char)sourceAscii;
                                newVal = newVal + Convert.ToUInt16(c.ToString());
                                operand1.IncrementWordAddress(1);
                            }

                            // For Word data, the ushort cast keeps only the low 16 bits of the
                            // accumulated value.
                            if (m_Parameter.DataType == EnumDataTypes.Word)
                            {
                                this.Set16BitValue(operand3, (ushort)newVal, simulatorPLC, EnumOperandTypes.Indirect_Minus);
                            }
                            else
                            {
                                this.Set32BitValue(operand3, newVal, simulatorPLC, EnumOperandTypes.Indirect_Plus);
                            }
                        }
                        break;
                }
            }
            catch
            {
                // Any exception from the parsing or conversion calls in the cases above ends the
                // instruction with error 8. Writes already made before the exception remain in
                // place.
                simulatorPLC.UserProgramExecutionEror(8);
            }
        }
        #endregion public functions
    }
}
