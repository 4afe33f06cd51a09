namespace WindLDR.MonitorSimulationManager.Simulation
{
    /// <summary>
    /// WKTBL: while the input is on, fills the week table of the simulated controller with the
    /// special days of its operands (month × 100 + day, e.g. 1225), replacing the earlier ones.
    /// </summary>
    class SimWeekTable : InstructionImpl
    {
        public SimWeekTable()
        { }

        public SimWeekTable(Parameter a_Parameter)
            : base(a_Parameter)
        { }

        public override void Execute(SimPLC a_SimPLC)
        {
            if (!a_SimPLC.GetCalcRegister().Top())
            {
                return;
            }
            a_SimPLC.InitializeWeekTable();
            for (int i = 0; i < m_Parameter.OperandCount; i++)
            {
                a_SimPLC.AddNewDateToWeekTable((ushort)GetValue(a_SimPLC, WindLDR.Globals.Enums.EnumDataTypes.Word, m_Parameter.GetOperand(i).OperandString));
            }
        }
    }
}
