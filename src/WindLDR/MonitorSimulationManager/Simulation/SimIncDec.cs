using WindLDR.DataClasses.Online;

namespace WindLDR.MonitorSimulationManager.Simulation
{
    /// <summary>
    /// INC and DEC: while the input is on, add or subtract 1 from operand 0 in every scan. The
    /// value wraps around at the ends of its data type.
    /// </summary>
    class SimIncDec : InstructionImpl
    {
        public SimIncDec()
        { }

        public SimIncDec(Parameter a_Parameter)
            : base(a_Parameter)
        { }

        public override void Execute(SimPLC a_SimPLC)
        {
            if (!a_SimPLC.GetCalcRegister().Top())
            {
                return;
            }
            MonitorOperand operand = m_Parameter.GetOperand(0);
            long value = GetValue(a_SimPLC, m_Parameter.DataType, operand.OperandString);
            value = (m_Parameter.CoilType == 1103) ? value + 1 : value - 1; // 1103 INC, 1104 DEC
            SetOperandValue(a_SimPLC, value, m_Parameter.DataType, operand.OperandString);
        }
    }
}
