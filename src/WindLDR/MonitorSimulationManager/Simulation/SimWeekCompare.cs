using WindLDR.DataClasses.Online;
using WindLDR.Globals.Enums;

namespace WindLDR.MonitorSimulationManager.Simulation
{
    /// <summary>
    /// WKCMP ON (Option 0) and WKCMP OFF (Option 1): while the input is on, turns D1 on, or off,
    /// when the simulated clock reaches the time S2 (hour × 100 + minute) on a day of week set
    /// in S1 (bit 0 Sunday to bit 6 Saturday). S3 selects the use of the week table as the
    /// WKTIM option does (1 adds its days, 2 skips them). D1 is left alone at other times.
    /// </summary>
    class SimWeekCompare : SimWeekTimer
    {
        public SimWeekCompare()
        { }

        public SimWeekCompare(Parameter a_Parameter)
            : base(a_Parameter)
        { }

        public override void Execute(SimPLC a_SimPLC)
        {
            MonitorOperand output = m_Parameter.GetOperand(3);
            if (!a_SimPLC.GetCalcRegister().Top())
            {
                return;
            }
            ushort days = (ushort)GetValue(a_SimPLC, EnumDataTypes.Word, m_Parameter.GetOperand(0).OperandString);
            int time = (int)GetValue(a_SimPLC, EnumDataTypes.Word, m_Parameter.GetOperand(1).OperandString);
            int tableOption = (int)GetValue(a_SimPLC, EnumDataTypes.Word, m_Parameter.GetOperand(2).OperandString);

            ushort date = (ushort)((ReadClock(a_SimPLC, 8009) * 100) + ReadClock(a_SimPLC, 8010));
            int dayOfWeek = ReadClock(a_SimPLC, 8011) % 7;
            int now = (ReadClock(a_SimPLC, 8012) * 100) + ReadClock(a_SimPLC, 8013);

            if (now == time && IsActiveDay(a_SimPLC, days, dayOfWeek, date, tableOption))
            {
                a_SimPLC.WriteOneBitOperand(output.OperandType, output.AllocationNumber, Option == 0);
            }
        }
    }
}
