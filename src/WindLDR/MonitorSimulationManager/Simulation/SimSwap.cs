/*
 * Exchanges the halves of a value read from the first operand and writes the result to the second
 * operand, once or repeatedly, when the rung is on. For BCD4 the two bytes of a word are swapped,
 * and for DWMW the two words of a double word are swapped; other data types write nothing. A
 * decimal-constant third operand sets the repeat count. The two entries of repeatFlags decide
 * whether the source and the destination move forward by one element after each repeat.
 */
using System.Collections.Generic;

using WindLDR.DataClasses.Online;
using WindLDR.Globals.Enums;

namespace WindLDR.MonitorSimulationManager.Simulation
{
    public class SimSwap : InstructionImpl
    {
        /// <summary>
        /// Index 0 advances the source and index 1 the destination between repeats. Both start
        /// false, so unless SetRepeatFlag is called, each repeat reuses the same operands.
        /// </summary>
        private List<bool> repeatFlags;

        public SimSwap()
        {
            repeatFlags = new List<bool>();
            repeatFlags.Add(false);
            repeatFlags.Add(false);
        }

        public SimSwap(Parameter parameter)
            : base(parameter)
        {
            repeatFlags = new List<bool>();
            repeatFlags.Add(false);
            repeatFlags.Add(false);
        }

        public override void Execute(SimPLC simulatorPLC)
        {
            if (!simulatorPLC.GetCalcRegister().Top())
            {
                return;
            }

            MonitorOperand sourceOperand1 = m_Parameter.GetOperand(0);
            MonitorOperand destinationOperand1 = m_Parameter.GetOperand(1);
            MonitorOperand sourceOperand2 = m_Parameter.GetOperand(2);

            int repeatNumber = 1;
            if ((sourceOperand2 != null) && (sourceOperand2.OperandType == EnumOperandTypes.DECIMALCONSTANT))
            {
                // Any third operand other than a decimal constant leaves the count at 1.
                repeatNumber = System.Convert.ToInt32(sourceOperand2.OperandString);
            }

            for (int i = 0; i < repeatNumber; i++)
            {
                int incrementWordOffset = 0;
                switch (m_Parameter.DataType)
                {
                    case EnumDataTypes.BCD4:
                        {
                            incrementWordOffset = 1;

                            ushort sourceValueWMW = Get16BitValue(sourceOperand1, m_Parameter.DataType, simulatorPLC, EnumOperandTypes.DESTINATION_OPERAND);

                            // Example: 0x1234 becomes 0x3412. The masks keep the result within 16
                            // bits for the conversion.
                            sourceValueWMW = System.Convert.ToUInt16(((sourceValueWMW << 8) & 0xFF00) |
                                                ((sourceValueWMW >> 8) & 0xFF));

                            Set16BitValue(destinationOperand1, sourceValueWMW, simulatorPLC, EnumOperandTypes.DESTINATION_OPERAND_STATUS);
                            break;
                        }
                    case EnumDataTypes.DWMW:
                        {
                            incrementWordOffset = 2;
                            uint sourceValueDWMW = Get32BitValue(sourceOperand1, m_Parameter.DataType, simulatorPLC, EnumOperandTypes.DESTINATION_OPERAND);

                            // Example: 0x12345678 becomes 0x56781234.
                            sourceValueDWMW = (sourceValueDWMW << 16) & 0xFFFF0000 | (sourceValueDWMW >> 16) & 0xFFFF;

                            Set32BitValue(destinationOperand1, sourceValueDWMW, simulatorPLC, EnumOperandTypes.DESTINATION_OPERAND_STATUS);
                            break;
                        }
                }

                if (repeatFlags[0])
                {
                    sourceOperand1.IncrementOperand((uint)incrementWordOffset);
                }
                if (repeatFlags[1])
                {
                    destinationOperand1.IncrementOperand((uint)incrementWordOffset);
                }
            }
        }

        public void SetRepeatFlag(int operandNumber, bool flag)
        {
            // Indices past the two flags are ignored.
            if (operandNumber < repeatFlags.Count)
            {
                repeatFlags[operandNumber] = flag;
            }
        }
    }
}
