/*
 * Copies a block of N consecutive words from a source operand to a destination operand when the
 * rung result is on, with N read from the second operand. Both ranges are checked for N words
 * before anything is written, and an out-of-range address stops the instruction with an execution
 * error. When source and destination share an operand type and the destination starts higher, the
 * copy runs from the last word down so that overlapping areas copy correctly.
 */
using WindLDR.DataClasses.Online;
using WindLDR.Globals.Enums;

namespace WindLDR.MonitorSimulationManager.Simulation
{
    internal class SimBlockMove : InstructionImpl
    {
        public SimBlockMove()
        {
        }

        public SimBlockMove(Parameter parameter)
            : base(parameter)
        {
        }

        public override void Execute(SimPLC simulatorPLC)
        {
            // Runs only while the top of the calculation register is true; otherwise every operand
            // is left untouched.
            if (!simulatorPLC.GetCalcRegister().Top())
            {
                return;
            }

            MonitorOperand sourceOperand = m_Parameter.GetOperand(0);
            MonitorOperand numberOfWord = m_Parameter.GetOperand(1);
            MonitorOperand destinationOperand = m_Parameter.GetOperand(2);

            ushort sourceValue = Get16BitValue(numberOfWord, m_Parameter.DataType, simulatorPLC, EnumOperandTypes.DESTINATION_OPERAND);

            // Offset N-1 is the last word of the block, so N=3 starting at D100 checks D102.
            if (!sourceOperand.IsValidOperandRange(EnumDataTypes.BCD4, sourceValue - 1))
            {
                simulatorPLC.UserProgramExecutionEror(ScreenCommon.ERROR_CODE_ADDRESS_OUT_OF_RANGE);
                return;
            }

            if (!destinationOperand.IsValidOperandRange(EnumDataTypes.BCD4, sourceValue - 1))
            {
                simulatorPLC.UserProgramExecutionEror(ScreenCommon.ERROR_CODE_ADDRESS_OUT_OF_RANGE);
                return;
            }

            // Example: N=3, source D0, destination D1. Copying upward would write D0 into D1
            // before D1 is read. Starting at the top instead gives D2→D3, then D1→D2, then D0→D1,
            // so every source word is read before it is overwritten.
            if ((sourceOperand.OperandType == destinationOperand.OperandType) &&
                (sourceOperand.AllocationNumber < destinationOperand.AllocationNumber))
            {
                // Moves both operands to the last word of their blocks before walking down.
                sourceOperand.IncrementWordAddress(sourceValue - 1);
                destinationOperand.IncrementWordAddress(sourceValue - 1);

                for (int i = 0; i < sourceValue; i++)
                {
                    ushort tempData = Get16BitValue(sourceOperand, m_Parameter.DataType, simulatorPLC, EnumOperandTypes.DESTINATION_OPERAND);
                    Set16BitValue(destinationOperand, tempData, simulatorPLC, EnumOperandTypes.DESTINATION_OPERAND_STATUS);

                    sourceOperand.DecrementWordAddress(1);
                    destinationOperand.DecrementWordAddress(1);
                }
            }
            else
            {
                for (int i = 0; i < sourceValue; i++)
                {
                    ushort tempData = Get16BitValue(sourceOperand, m_Parameter.DataType, simulatorPLC, EnumOperandTypes.DESTINATION_OPERAND);
                    Set16BitValue(destinationOperand, tempData, simulatorPLC, EnumOperandTypes.DESTINATION_OPERAND_STATUS);

                    sourceOperand.IncrementWordAddress(1);
                    destinationOperand.IncrementWordAddress(1);
                }
            }
        }
    }
}
