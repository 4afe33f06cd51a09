namespace WindLDR.MonitorSimulationManager.Simulation
{
    /// <summary>
    /// Program flow: MCS/MCR open and close a master control area, JMP/JEND skip the
    /// instructions between them while the JMP input is on, END ends the scan.
    /// </summary>
    class SimFlowControl : InstructionImpl
    {
        private const int MCS = 1005;
        private const int MCR = 1006;
        private const int JMP = 1009;
        private const int JEND = 1010;
        private const int END = 1014;

        public SimFlowControl()
        { }

        public SimFlowControl(Parameter a_Parameter)
            : base(a_Parameter)
        { }

        public override void Execute(SimPLC a_SimPLC)
        {
            switch (m_Parameter.CoilType)
            {
                case MCS:
                    a_SimPLC.GetCalcRegister().MCS(a_SimPLC.GetCalcRegister().Top());
                    break;
                case MCR:
                    a_SimPLC.GetCalcRegister().MCR();
                    break;
                case JMP:
                    if (a_SimPLC.GetCalcRegister().Top())
                    {
                        a_SimPLC.SetJumpOperation(true);
                    }
                    break;
            }
        }

        /// <summary>
        /// JEND ends a jump here, because the scan skips Execute while a jump is on. END returns
        /// -1 to end the scan.
        /// </summary>
        public override int GetNextMnemonicAddress(SimPLC a_SimPLC, int a_iMnemonicIndex)
        {
            switch (m_Parameter.CoilType)
            {
                case JEND:
                    a_SimPLC.SetJumpOperation(false);
                    break;
                case END:
                    a_SimPLC.SetJumpOperation(false);
                    return -1;
            }
            return a_iMnemonicIndex + 1;
        }
    }
}
