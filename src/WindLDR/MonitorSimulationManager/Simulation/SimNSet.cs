/*
 * Simulates NSET. The value of each of the first m_RepCnt operands is written into consecutive
 * destinations, starting at the operand that follows them. 16-bit types advance one word per item,
 * while Long, Double and Float advance two words. The destination range for the whole block is
 * checked up front; if it is out of range, error 1 is reported and nothing is written. Float items
 * are validated one by one, and an invalid one stops the run with error 28.
 */
using System;
using System.Text;
using WindLDR.DataClasses;
using WindLDR.Globals.Enums;
using WindLDR.DataClasses.Online;
using WindLDR.Globals.Functions;

namespace WindLDR.MonitorSimulationManager.Simulation
{
    class SimNSet : InstructionImpl
    {
        public SimNSet()
        {
        }
        public SimNSet(Parameter parameter)
            : base(parameter)
        {
        }

         /// <summary>
        /// NSET: (16Bit/32Bit) N1->D , N2->D , .., Nn->D 
        /// </summary>
        public override void Execute(SimPLC simulaterPLC)
        {
            if (!simulaterPLC.GetCalcRegister().Top())
            {
                return;
            }

            // Operand layout: for example, with an m_RepCnt of 3, operands 0 to 2 are the sources
            // and operand 3 is the destination.
            int dataSize = m_Parameter.m_RepCnt;
            MonitorOperand output = m_Parameter.GetOperand(dataSize);
            switch (m_Parameter.DataType)
            {
                case EnumDataTypes.Word:
                case EnumDataTypes.Integer:
                    {
                        // The check with offset dataSize - 1 covers the final item before anything
                        // is written.
                        if (!(output.IsValidOperandRange(EnumDataTypes.Word, dataSize - 1)))
                        {
                            simulaterPLC.UserProgramExecutionEror(1);
                            return;
                        }
                        for (int i = 0; i < dataSize; i++)
                        {
                            MonitorOperand input = m_Parameter.GetOperand(i);
                            ushort value = Get16BitValue(input, m_Parameter.DataType, simulaterPLC, EnumOperandTypes.IndirectValue);
                            Set16BitValue(output, value, simulaterPLC, EnumOperandTypes.IndirectionDevice);
                            output.IncrementWordAddress(1);
                        }
                        break;
                    }
                case EnumDataTypes.Double:
                case EnumDataTypes.Long:
                    {
                        // Long, Double and Float share the two-word range check.
                        if (!(output.IsValidOperandRange(EnumDataTypes.Double, dataSize - 1)))
                        {
                            simulaterPLC.UserProgramExecutionEror(1);
                            return;
                        }
                        for (int i = 0; i < dataSize; i++)
                        {
                            MonitorOperand input = m_Parameter.GetOperand(i);
                            uint value = Get32BitValue(input, m_Parameter.DataType, simulaterPLC, EnumOperandTypes.IndirectValue);
                            Set32BitValue(output, value, simulaterPLC, EnumOperandTypes.IndirectionDevice);
                            output.IncrementWordAddress(2);
                        }
                        break;
                    }
                case EnumDataTypes.Float:
                    {
                        if (!(output.IsValidOperandRange(EnumDataTypes.Double, dataSize - 1)))
                        {
                            simulaterPLC.UserProgramExecutionEror(1);
                            return;
                        }

                        for (int i = 0; i < dataSize; i++)
                        {
                            MonitorOperand input = m_Parameter.GetOperand(i);
                            uint value = Get32BitValue(input, m_Parameter.DataType, simulaterPLC, EnumOperandTypes.IndirectValue);
                            // The bits are reinterpreted as a float through a BitConverter byte
                            // round-trip.
                            if (!GlobalFunctions.IsValidFloatValue(System.BitConverter.ToSingle(System.BitConverter.GetBytes(value), 0)))
                            {
                                // This returns at once, so items written earlier stay written and
                                // later items are skipped.
                                simulaterPLC.UserProgramExecutionEror(28);
                                return;
                            }

                            Set32BitValue(output, value, simulaterPLC, EnumOperandTypes.IndirectionDevice);
                            output.IncrementWordAddress(2);
                        }
                        break;
                    }
            }
        }
    }
}
