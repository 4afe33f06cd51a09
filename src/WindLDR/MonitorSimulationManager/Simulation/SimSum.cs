using WindLDR.DataClasses.Online;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;

namespace WindLDR.MonitorSimulationManager.Simulation
{
    /// <summary>
    /// SUM: while the input is on, adds up (ADD) or exclusive-ORs (XOR) the N values from
    /// operand 0 on, N being operand 1, and stores the result in operand 2.
    /// </summary>
    class SimSum : InstructionImpl
    {
        public SimSum()
        { }

        public SimSum(Parameter a_Parameter)
            : base(a_Parameter)
        { }

        /// <summary>True for ADD, false for XOR.</summary>
        public bool IsAddition { get; set; }

        public override void Execute(SimPLC a_SimPLC)
        {
            if (!a_SimPLC.GetCalcRegister().Top())
            {
                return;
            }
            MonitorOperand source = m_Parameter.GetOperand(0);
            long count = GetValue(a_SimPLC, m_Parameter.DataType, m_Parameter.GetOperand(1).OperandString);
            // Double-size types take two registers each.
            uint step = IsDoubleSize() ? 2u : 1u;
            long result = 0;
            for (uint i = 0; i < count; i++)
            {
                string operand = GlobalFunctions.IncrementOperand(source.OperandString, i * step);
                long value = GetValue(a_SimPLC, m_Parameter.DataType, operand);
                result = IsAddition ? result + value : result ^ value;
            }
            SetOperandValue(a_SimPLC, result, m_Parameter.DataType, m_Parameter.GetOperand(2).OperandString);
        }

        private bool IsDoubleSize()
        {
            return m_Parameter.DataType == EnumDataTypes.Double || m_Parameter.DataType == EnumDataTypes.Long;
        }
    }
}
