/*
 * Negates a value: when the top of the calc register is on, operand 0 is read as the instruction's
 * data type and written back with its sign flipped.
 */
using WindLDR.DataClasses.Online;

namespace WindLDR.MonitorSimulationManager.Simulation
{
    /// <summary>
    /// NEG: while the input is on, replaces operand 0 by its two's complement.
    /// </summary>
    class SimNeg : InstructionImpl
    {
        public SimNeg()
        { }

        public SimNeg(Parameter a_Parameter)
            : base(a_Parameter)
        { }

        public override void Execute(SimPLC a_SimPLC)
        {
            // When the input is off, the instruction does nothing and operand 0 keeps its value.
            if (!a_SimPLC.GetCalcRegister().Top())
            {
                return;
            }
            MonitorOperand operand = m_Parameter.GetOperand(0);
            long value = GetValue(a_SimPLC, m_Parameter.DataType, operand.OperandString);
            // For example, 5 is written back as -5.
            SetOperandValue(a_SimPLC, -value, m_Parameter.DataType, operand.OperandString);
        }
    }
}
