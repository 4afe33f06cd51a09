/*
 * Simulates the exchange instruction: when the top of the calculation register is on, it reads
 * both operands at the instruction's data type and writes each one's value into the other.
 */
using WindLDR.DataClasses.Online;

namespace WindLDR.MonitorSimulationManager.Simulation
{
    /// <summary>
    /// XCHG: while the input is on, exchanges the values of operands 0 and 1.
    /// </summary>
    class SimXCHG : InstructionImpl
    {
        public SimXCHG()
        { }

        public SimXCHG(Parameter a_Parameter)
            : base(a_Parameter)
        { }

        public override void Execute(SimPLC a_SimPLC)
        {
            if (!a_SimPLC.GetCalcRegister().Top())
            {
                return;
            }
            MonitorOperand operand1 = m_Parameter.GetOperand(0);
            MonitorOperand operand2 = m_Parameter.GetOperand(1);
            // Both values are read before either write, so the second write still uses the first
            // operand's old value; for example, 5 and 9 become 9 and 5.
            long value1 = GetValue(a_SimPLC, m_Parameter.DataType, operand1.OperandString);
            long value2 = GetValue(a_SimPLC, m_Parameter.DataType, operand2.OperandString);
            SetOperandValue(a_SimPLC, value2, m_Parameter.DataType, operand1.OperandString);
            SetOperandValue(a_SimPLC, value1, m_Parameter.DataType, operand2.OperandString);
        }
    }
}
