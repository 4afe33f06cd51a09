/*
 * Searches N consecutive values starting at the second operand for the value held in the first
 * operand, when the rung is on, and stores the result in the fourth operand and the word after it.
 * N is read as BCD4 from the third operand; it must be at least 1 and must fit within the second
 * operand's range. Each element is 16 or 32 bits wide according to the data type, and the search
 * value is read again on each pass while its operand stays where it is. The first result word
 * receives the word offset of the first match, or 0xFFFF when there is none, and the next word
 * receives the number of matches.
 */
using System;

using WindLDR.DataClasses.Online;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;

namespace WindLDR.MonitorSimulationManager.Simulation
{
    internal class SimNDataSearch : InstructionImpl
    {
        /// <summary>
        /// Smallest accepted count; a count of 0 reports an execution error and nothing is written.
        /// </summary>
        private const int MINSOURCE3 = 1;

        public SimNDataSearch(Parameter parameter)
            : base(parameter)
        {
        }

        public override void Execute(SimPLC simulatorPLC)
        {
            if (!simulatorPLC.GetCalcRegister().Top())
            {
                return;
            }

            MonitorOperand sourceOperand1 = m_Parameter.GetOperand(0);
            MonitorOperand sourceOperand2 = m_Parameter.GetOperand(1);
            MonitorOperand sourceOperand3 = m_Parameter.GetOperand(2);
            MonitorOperand destinationOperand = m_Parameter.GetOperand(3);

            MonitorOperand destinationOperandSearchStatus = m_Parameter.GetOperand(3);
            // Advanced one word to address the match-count word that follows the result word.
            destinationOperandSearchStatus.IncrementWordAddress(1);

            ushort sourceValueSrcN = Get16BitValue(sourceOperand3, EnumDataTypes.BCD4, simulatorPLC, EnumOperandTypes.DESTINATION_OPERAND);

            if (sourceValueSrcN < MINSOURCE3)
            {
                simulatorPLC.UserProgramExecutionEror(34);
                return;
            }

            // Checks that the N-th element, at offset N-1, still lies inside the operand's range.
            if (!sourceOperand2.IsValidOperandRange(m_Parameter.DataType, sourceValueSrcN - 1))
            {
                simulatorPLC.UserProgramExecutionEror(ScreenCommon.ERROR_CODE_ADDRESS_OUT_OF_RANGE);
                return;
            }

            int linenum = 0;
            int foundAt = 0;

            for (int i = 0; i < sourceValueSrcN; i++)
            {
                uint sourceValueS1 = 0;
                uint sourceValueS2 = 0;
                bool validOperandRange = true;
                int incrementWordOffset = 0;

                switch (m_Parameter.DataType)
                {
                    case EnumDataTypes.WMW:
                    case EnumDataTypes.BCD4:
                        {
                            sourceValueS1 = Get16BitValue(sourceOperand1, m_Parameter.DataType, simulatorPLC, EnumOperandTypes.DESTINATION_OPERAND);
                            sourceValueS2 = Get16BitValue(sourceOperand2, m_Parameter.DataType, simulatorPLC, EnumOperandTypes.DESTINATION_OPERAND);
                            incrementWordOffset = 1;
                            break;
                        }
                    case EnumDataTypes.DWMW:
                    case EnumDataTypes.BCD8:
                        {
                            sourceValueS1 = Get32BitValue(sourceOperand1, m_Parameter.DataType, simulatorPLC, EnumOperandTypes.DESTINATION_OPERAND);
                            sourceValueS2 = Get32BitValue(sourceOperand2, m_Parameter.DataType, simulatorPLC, EnumOperandTypes.DESTINATION_OPERAND);
                            incrementWordOffset = 2;
                            break;
                        }
                    case EnumDataTypes.Float:
                        {
                            sourceValueS1 = Get32BitValue(sourceOperand1, m_Parameter.DataType, simulatorPLC, EnumOperandTypes.DESTINATION_OPERAND);
                            sourceValueS2 = Get32BitValue(sourceOperand2, m_Parameter.DataType, simulatorPLC, EnumOperandTypes.DESTINATION_OPERAND);

                            // Reinterprets the raw 32 bits as floats only so that they can be
                            // validated; the comparison below still uses the raw bits.
                            float srcOp1 = BitConverter.ToSingle(BitConverter.GetBytes(sourceValueS1), 0);
                            float srcOp2 = BitConverter.ToSingle(BitConverter.GetBytes(sourceValueS2), 0);

                            if ((!GlobalFunctions.IsValidFloatValue(srcOp1)) || (!GlobalFunctions.IsValidFloatValue(srcOp2)))
                            {
                                simulatorPLC.UserProgramExecutionEror(ScreenCommon.ERROR_CODE_INVALID_FORMAT);
                                // An invalid float reports a format error and keeps this element
                                // from matching, but the search goes on.
                                validOperandRange = false;
                            }
                            incrementWordOffset = 2;
                            break;
                        }
                }

                // Example with 16-bit data: searching 5, 7, 9, 7 for 7 gives result word 1 and
                // count 2, because linenum stops growing once the first match is found. With
                // 32-bit data the same position gives 2, since the offset counts words.
                if (validOperandRange && (sourceValueS1 == sourceValueS2))
                {
                    foundAt++;
                }
                else if (foundAt == 0)
                {
                    linenum += incrementWordOffset;
                }

                sourceOperand2.IncrementWordAddress(incrementWordOffset);

                // Resets the simulated watchdog every 100 elements, starting with the first, so
                // long searches do not trip it.
                if ((i % 100) == 0)
                {
                    simulatorPLC.ResetWatchDogTimer();
                }
            }

            if (foundAt == 0)
            {
                // 0xFFFF in the result word marks no match; the count word then holds 0.
                linenum = 0xFFFF;
            }

            Set16BitValue(destinationOperand, (ushort)linenum, simulatorPLC, EnumOperandTypes.DESTINATION_OPERAND_STATUS);
            Set16BitValue(destinationOperandSearchStatus, (ushort)foundAt, simulatorPLC, EnumOperandTypes.DESTINATION_OPERAND_STATUS);
        }
    }
}
