namespace WindLDR.MonitorSimulationManager.Simulation
{
    /// <summary>
    /// Reversible counters. The up/down selection counter CUD loads preset input, pulse input
    /// and selection input (on counts up); the dual pulse counter CDP loads preset input, up
    /// pulse and down pulse (both at once count nothing). The preset input sets the current value
    /// to the preset. Counting up past the preset turns the value over to 0, counting down past
    /// 0 turns it over to the preset; the counter output is on after a turn-over until the next
    /// count.
    /// </summary>
    class SimUpDownCounter : SimCounter
    {
        private bool m_bLastUp;
        private bool m_bLastDown;

        public SimUpDownCounter() : base()
        { }

        public SimUpDownCounter(Parameter a_Parameter)
            : base(a_Parameter)
        { }

        /// <summary>
        /// Takes the two count inputs off the calculation register: whether to count up, and
        /// whether to count down, in this scan.
        /// </summary>
        protected virtual void GetCountInputs(CalcRegister a_CalcRegister, out bool a_bUp, out bool a_bDown)
        {
            bool bSelectUp = a_CalcRegister.Pop();
            bool bPulse = a_CalcRegister.Pop();
            a_bUp = bPulse && bSelectUp;
            a_bDown = bPulse && !bSelectUp;
        }

        public override void Execute(SimPLC a_SimPLC)
        {
            CalcRegister calcRegister = a_SimPLC.GetCalcRegister();
            bool bUp;
            bool bDown;
            GetCountInputs(calcRegister, out bUp, out bDown);
            bool bPreset = calcRegister.Top();
            bool bUpRising = bUp && !m_bLastUp;
            bool bDownRising = bDown && !m_bLastDown;
            m_bLastUp = bUp;
            m_bLastDown = bDown;

            uint preset = GetPreset(a_SimPLC);
            if (bPreset)
            {
                SetCurrent(a_SimPLC, preset);
                SetOutput(a_SimPLC, false);
                return;
            }
            if (bUpRising == bDownRising)
            {
                return;
            }

            uint current = GetCurrent(a_SimPLC);
            bool bTurnOver;
            if (bUpRising)
            {
                bTurnOver = current >= preset;
                current = bTurnOver ? 0 : current + 1;
            }
            else
            {
                bTurnOver = current == 0;
                current = bTurnOver ? preset : current - 1;
            }
            SetCurrent(a_SimPLC, current);
            SetOutput(a_SimPLC, bTurnOver);
        }
    }

    /// <summary>
    /// Dual pulse reversible counter CDP.
    /// </summary>
    class SimDualPulseCounter : SimUpDownCounter
    {
        public SimDualPulseCounter() : base()
        { }

        public SimDualPulseCounter(Parameter a_Parameter)
            : base(a_Parameter)
        { }

        protected override void GetCountInputs(CalcRegister a_CalcRegister, out bool a_bUp, out bool a_bDown)
        {
            a_bDown = a_CalcRegister.Pop();
            a_bUp = a_CalcRegister.Pop();
        }
    }

    /// <summary>
    /// Double-word up/down selection counter.
    /// </summary>
    class SimDoubleWordUpDownCounter : SimUpDownCounter
    {
        public SimDoubleWordUpDownCounter() : base()
        { }

        public SimDoubleWordUpDownCounter(Parameter a_Parameter)
            : base(a_Parameter)
        { }

        protected override bool IsDoubleWord
        {
            get { return true; }
        }
    }

    /// <summary>
    /// Double-word dual pulse reversible counter.
    /// </summary>
    class SimDoubleWordDualPulseCounter : SimDualPulseCounter
    {
        public SimDoubleWordDualPulseCounter() : base()
        { }

        public SimDoubleWordDualPulseCounter(Parameter a_Parameter)
            : base(a_Parameter)
        { }

        protected override bool IsDoubleWord
        {
            get { return true; }
        }
    }
}
