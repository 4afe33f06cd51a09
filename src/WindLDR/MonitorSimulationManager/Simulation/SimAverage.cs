using WindLDR.DataClasses.Online;
using WindLDR.Globals.Functions;

namespace WindLDR.MonitorSimulationManager.Simulation
{
    /// <summary>
    /// AVRG: while the input is on, samples operand 0 (S1) once a scan. When the number of
    /// samples reaches S3 (0: no limit) or the sampling end input S2 is on, the average, the
    /// maximum and the minimum are stored in D1, D1+1 and D1+2, the completion output D2 turns
    /// on for that scan and sampling starts again.
    /// </summary>
    class SimAverage : InstructionImpl
    {
        private long sum;
        private long count;
        private long maximum;
        private long minimum;

        public SimAverage()
        { }

        public SimAverage(Parameter a_Parameter)
            : base(a_Parameter)
        { }

        public override void Execute(SimPLC a_SimPLC)
        {
            MonitorOperand completionOutput = m_Parameter.GetOperand(4);
            if (!a_SimPLC.GetCalcRegister().Top())
            {
                return;
            }
            a_SimPLC.WriteOneBitOperand(completionOutput.OperandType, completionOutput.AllocationNumber, false);

            long value = GetValue(a_SimPLC, m_Parameter.DataType, m_Parameter.GetOperand(0).OperandString);
            maximum = (count == 0 || value > maximum) ? value : maximum;
            minimum = (count == 0 || value < minimum) ? value : minimum;
            sum += value;
            count++;

            bool bEnd = GetOneBitValue(m_Parameter.GetOperand(1), a_SimPLC);
            long cycles = GetValue(a_SimPLC, WindLDR.Globals.Enums.EnumDataTypes.Word, m_Parameter.GetOperand(2).OperandString);
            if (!bEnd && (cycles == 0 || count < cycles))
            {
                return;
            }

            string result = m_Parameter.GetOperand(3).OperandString;
            SetOperandValue(a_SimPLC, sum / count, m_Parameter.DataType, result);
            uint step = IsDoubleSize() ? 2u : 1u;
            SetOperandValue(a_SimPLC, maximum, m_Parameter.DataType, GlobalFunctions.IncrementOperand(result, step));
            SetOperandValue(a_SimPLC, minimum, m_Parameter.DataType, GlobalFunctions.IncrementOperand(result, step * 2));
            a_SimPLC.WriteOneBitOperand(completionOutput.OperandType, completionOutput.AllocationNumber, true);
            sum = 0;
            count = 0;
        }

        private bool IsDoubleSize()
        {
            return m_Parameter.DataType == WindLDR.Globals.Enums.EnumDataTypes.Double || m_Parameter.DataType == WindLDR.Globals.Enums.EnumDataTypes.Long;
        }
    }
}
