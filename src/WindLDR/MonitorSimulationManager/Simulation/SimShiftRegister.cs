using WindLDR.DataClasses.Online;
using WindLDR.Globals.Enums;

namespace WindLDR.MonitorSimulationManager.Simulation
{
    /// <summary>
    /// Forward (SFR) and reverse (SFRN) shift register over the N shift register bits from
    /// operand 0 on, N being the preset operand. Inputs are loaded in order reset, pulse, data.
    /// Each rising edge of the pulse moves every bit one place (SFR toward higher numbers, SFRN
    /// toward lower ones) and puts the data input in the freed first (SFR) or last (SFRN) bit.
    /// Reset turns all N bits off.
    /// </summary>
    class SimShiftRegister : BasicInstructionImpl
    {
        private bool m_bLastPulse;

        public SimShiftRegister() : base()
        { }

        public SimShiftRegister(Parameter a_Parameter)
            : base(a_Parameter)
        { }

        public override void Execute(SimPLC a_SimPLC)
        {
            CalcRegister calcRegister = a_SimPLC.GetCalcRegister();
            bool bData = calcRegister.Pop();
            bool bPulse = calcRegister.Pop();
            bool bReset = calcRegister.Top();
            bool bRising = bPulse && !m_bLastPulse;
            m_bLastPulse = bPulse;

            int first = m_Parameter.GetOperand(0).AllocationNumber;
            int count = Get16BitValue(presetOperands[0], EnumDataTypes.Word, a_SimPLC, presetOperands[0].OperandType);

            if (bReset)
            {
                for (int i = 0; i < count; i++)
                {
                    a_SimPLC.WriteOneBitOperand(EnumOperandTypes.ShiftRegister, first + i, false);
                }
                return;
            }
            if (!bRising || count <= 0)
            {
                return;
            }

            if (m_Parameter.CoilType == 1024) // SFR
            {
                for (int i = count - 1; i > 0; i--)
                {
                    a_SimPLC.WriteOneBitOperand(EnumOperandTypes.ShiftRegister, first + i, a_SimPLC.ReadOneBitOperand(EnumOperandTypes.ShiftRegister, first + i - 1));
                }
                a_SimPLC.WriteOneBitOperand(EnumOperandTypes.ShiftRegister, first, bData);
            }
            else // SFRN
            {
                for (int i = 0; i < count - 1; i++)
                {
                    a_SimPLC.WriteOneBitOperand(EnumOperandTypes.ShiftRegister, first + i, a_SimPLC.ReadOneBitOperand(EnumOperandTypes.ShiftRegister, first + i + 1));
                }
                a_SimPLC.WriteOneBitOperand(EnumOperandTypes.ShiftRegister, first + count - 1, bData);
            }
        }
    }
}
