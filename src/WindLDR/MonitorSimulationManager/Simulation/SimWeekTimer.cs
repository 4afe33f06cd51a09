using WindLDR.DataClasses.Online;
using WindLDR.Globals.Enums;

namespace WindLDR.MonitorSimulationManager.Simulation
{
    /// <summary>
    /// WKTIM: while the input is on, turns D1 on from the start time S2 to the end time S3
    /// (hour × 100 + minute; an end before the start runs past midnight) on the days of week set
    /// in S1 (bit 0 Sunday to bit 6 Saturday), after the simulated calendar (D8009 to D8013).
    /// Option 1 adds the days of the week table, option 2 skips them.
    /// </summary>
    class SimWeekTimer : InstructionImpl
    {
        public SimWeekTimer()
        { }

        public SimWeekTimer(Parameter a_Parameter)
            : base(a_Parameter)
        { }

        public int Option { get; set; }

        protected ushort ReadClock(SimPLC a_SimPLC, int a_iRegister)
        {
            return a_SimPLC.ReadWordOperand(EnumOperandTypes.DataRegister, a_iRegister);
        }

        /// <summary>
        /// Whether the timer runs on the given day of week and date (month × 100 + day), with the
        /// week table used as the option says.
        /// </summary>
        protected bool IsActiveDay(SimPLC a_SimPLC, ushort a_usDays, int a_iDayOfWeek, ushort a_usDate, int a_iOption)
        {
            bool inTable = a_SimPLC.IsWeeKTableExecuted() && a_SimPLC.IsInWeekTable(a_usDate);
            bool isSetDay = (a_usDays & (1 << a_iDayOfWeek)) != 0;
            switch (a_iOption)
            {
                case 1:
                    return isSetDay || inTable;
                case 2:
                    return isSetDay && !inTable;
                default:
                    return isSetDay;
            }
        }

        public override void Execute(SimPLC a_SimPLC)
        {
            MonitorOperand output = m_Parameter.GetOperand(3);
            if (!a_SimPLC.GetCalcRegister().Top())
            {
                return;
            }
            ushort days = (ushort)GetValue(a_SimPLC, EnumDataTypes.Word, m_Parameter.GetOperand(0).OperandString);
            int start = (int)GetValue(a_SimPLC, EnumDataTypes.Word, m_Parameter.GetOperand(1).OperandString);
            int end = (int)GetValue(a_SimPLC, EnumDataTypes.Word, m_Parameter.GetOperand(2).OperandString);

            ushort date = (ushort)((ReadClock(a_SimPLC, 8009) * 100) + ReadClock(a_SimPLC, 8010));
            int dayOfWeek = ReadClock(a_SimPLC, 8011) % 7;
            int now = (ReadClock(a_SimPLC, 8012) * 100) + ReadClock(a_SimPLC, 8013);

            bool on;
            if (start <= end)
            {
                on = (start <= now) && (now < end) && IsActiveDay(a_SimPLC, days, dayOfWeek, date, Option);
            }
            else
            {
                // Past midnight the period belongs to the day it started on; the date of that day
                // is not kept, so the week table is checked against today.
                on = ((now >= start) && IsActiveDay(a_SimPLC, days, dayOfWeek, date, Option))
                    || ((now < end) && IsActiveDay(a_SimPLC, days, (dayOfWeek + 6) % 7, date, Option));
            }
            a_SimPLC.WriteOneBitOperand(output.OperandType, output.AllocationNumber, on);
        }
    }
}
