using WindLDR.DataClasses.Online;
using WindLDR.Globals.Enums;

namespace WindLDR.MonitorSimulationManager.Simulation
{
    /// <summary>
    /// Adding counter CNT. Its two inputs are loaded in order reset, then pulse. Each rising edge
    /// of the pulse input while reset is off adds 1 to the current value, up to the preset; at
    /// the preset the counter output turns on. Reset clears the current value and the output.
    /// The reversible counters derive from it and share its value helpers; the double-word
    /// counters keep 32-bit current and preset values in two consecutive counters.
    /// </summary>
    class SimCounter : BasicInstructionImpl
    {
        private bool m_bLastPulse;

        public SimCounter() : base()
        { }

        public SimCounter(Parameter a_Parameter)
            : base(a_Parameter)
        { }

        protected virtual bool IsDoubleWord
        {
            get { return false; }
        }

        protected int CounterNumber
        {
            get { return m_Parameter.GetOperand(0).AllocationNumber; }
        }

        /// <summary>
        /// A data-register preset is read on every scan; a constant one from the preset memory.
        /// </summary>
        protected uint GetPreset(SimPLC a_SimPLC)
        {
            MonitorOperand presetOperand = presetOperands[0];
            if (presetOperand.OperandType == EnumOperandTypes.DataRegister)
            {
                return IsDoubleWord ? Get32BitValue(presetOperand, EnumDataTypes.Double, a_SimPLC, EnumOperandTypes.DataRegister)
                                    : Get16BitValue(presetOperand, EnumDataTypes.Word, a_SimPLC, EnumOperandTypes.DataRegister);
            }
            return IsDoubleWord ? a_SimPLC.ReadDoubleWordOperand(EnumOperandTypes.CounterPreset, CounterNumber)
                                : a_SimPLC.ReadWordOperand(EnumOperandTypes.CounterPreset, CounterNumber);
        }

        protected uint GetCurrent(SimPLC a_SimPLC)
        {
            return IsDoubleWord ? a_SimPLC.ReadDoubleWordOperand(EnumOperandTypes.CounterCurrent, CounterNumber)
                                : a_SimPLC.ReadWordOperand(EnumOperandTypes.CounterCurrent, CounterNumber);
        }

        protected void SetCurrent(SimPLC a_SimPLC, uint a_uiValue)
        {
            if (IsDoubleWord)
            {
                a_SimPLC.WriteDoubleWordOperand(EnumOperandTypes.CounterCurrent, CounterNumber, a_uiValue);
            }
            else
            {
                a_SimPLC.WriteWordOperand(EnumOperandTypes.CounterCurrent, CounterNumber, (ushort)a_uiValue);
            }
        }

        protected void SetOutput(SimPLC a_SimPLC, bool a_bValue)
        {
            a_SimPLC.WriteOneBitOperand(EnumOperandTypes.Counter, CounterNumber, a_bValue);
        }

        public override void Execute(SimPLC a_SimPLC)
        {
            CalcRegister calcRegister = a_SimPLC.GetCalcRegister();
            bool bPulse = calcRegister.Pop();
            bool bReset = calcRegister.Top();
            bool bRising = bPulse && !m_bLastPulse;
            m_bLastPulse = bPulse;

            if (bReset)
            {
                SetCurrent(a_SimPLC, 0);
                SetOutput(a_SimPLC, false);
                return;
            }

            uint preset = GetPreset(a_SimPLC);
            uint current = GetCurrent(a_SimPLC);
            if (bRising && current < preset)
            {
                current++;
                SetCurrent(a_SimPLC, current);
            }
            SetOutput(a_SimPLC, current >= preset);
        }
    }

    /// <summary>
    /// Double-word adding counter.
    /// </summary>
    class SimDoubleWordCounter : SimCounter
    {
        public SimDoubleWordCounter() : base()
        { }

        public SimDoubleWordCounter(Parameter a_Parameter)
            : base(a_Parameter)
        { }

        protected override bool IsDoubleWord
        {
            get { return true; }
        }
    }
}
