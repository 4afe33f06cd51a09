namespace WindLDR.MonitorSimulationManager.Simulation
{
    /// <summary>
    /// Single output up (SOTU) and down (SOTD): the result is on for one scan when the input
    /// rises (SOTU) or falls (SOTD), and off otherwise. Each instruction keeps its own last input.
    /// </summary>
    class SimSOT : BasicInstructionImpl
    {
        private bool m_bLastInput;

        public SimSOT() : base()
        { }

        public SimSOT(Parameter a_Parameter)
            : base(a_Parameter)
        { }

        public override void Execute(SimPLC a_SimPLC)
        {
            CalcRegister calcRegister = a_SimPLC.GetCalcRegister();
            bool bInput = calcRegister.Top();
            bool bPulse;

            if (m_Parameter.CoilType == 1012) // SOTU
            {
                bPulse = bInput && !m_bLastInput;
            }
            else // SOTD
            {
                bPulse = !bInput && m_bLastInput;
            }
            m_bLastInput = bInput;
            calcRegister.Pop();
            calcRegister.LOD(bPulse);
        }
    }
}
