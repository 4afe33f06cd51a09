using WindLDR.DataClasses.Online;
using WindLDR.Globals.Enums;

namespace WindLDR.MonitorSimulationManager.Simulation
{
    /// <summary>
    /// Counter and data register comparisons (CC=, CC>=, DC=, DC>=): while the input is on, the
    /// result is on when the current value of operand 0 equals, or is at least, the compare value
    /// held as preset operand.
    /// </summary>
    class SimComparison : BasicInstructionImpl
    {
        public SimComparison() : base()
        { }

        public SimComparison(Parameter a_Parameter)
            : base(a_Parameter)
        { }

        private uint GetCurrentValue(SimPLC a_SimPLC)
        {
            MonitorOperand operand = m_Parameter.GetOperand(0);
            switch (operand.OperandType)
            {
                case EnumOperandTypes.Counter:
                    return a_SimPLC.ReadWordOperand(EnumOperandTypes.CounterCurrent, operand.AllocationNumber);
                case EnumOperandTypes.Timer:
                    return a_SimPLC.ReadWordOperand(EnumOperandTypes.TimerCurrent, operand.AllocationNumber);
                default:
                    return Get16BitValue(operand, EnumDataTypes.Word, a_SimPLC, operand.OperandType);
            }
        }

        public override void Execute(SimPLC a_SimPLC)
        {
            uint current = GetCurrentValue(a_SimPLC);
            uint value = Get16BitValue(presetOperands[0], EnumDataTypes.Word, a_SimPLC, presetOperands[0].OperandType);
            bool bResult;

            switch (m_Parameter.CoilType)
            {
                case 1026: // CC=
                case 1092: // DC=
                case 1094:
                    bResult = current == value;
                    break;
                default: // CC>=, DC>=
                    bResult = current >= value;
                    break;
            }
            a_SimPLC.GetCalcRegister().AND(bResult);
        }
    }
}
