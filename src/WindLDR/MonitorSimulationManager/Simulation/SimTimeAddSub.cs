/*
 * Adds or subtracts times on the simulated PLC when the top of the calc register is on. Operand 0
 * picks the mode, and operands 1, 2 and 3 are S1, S2 and D; each is read or written as a run of
 * consecutive words by stepping the operand forward one word at a time. Mode 0 checks two
 * hour/minute/second triples, carries or borrows between seconds, minutes and hours, wraps the
 * hour into 0..23 and reports the wrap in SpecialU bit 8003. Mode 1 checks a date and time,
 * applies an hour/minute/second offset, rolls whole days across months and years, derives a
 * weekday and writes seven words to D. Any out-of-range input raises error 32 before D is written,
 * and CoilType 1345 selects addition while any other value subtracts.
 */
using WindLDR.DataClasses.Online;
using WindLDR.Globals.Enums;

namespace WindLDR.MonitorSimulationManager.Simulation
{
    /// <summary>
    /// Time addition/subtraction (S1) +/- (S2) = (D).
    /// Mode 0 adds or subtracts two Hr/Min/Sec values.
    /// Mode 1 adds or subtracts a Hr/Min/Sec value to or from a date and time.
    /// </summary>
    internal class SimTimeAddSub : InstructionImpl
    {
        // There are 23 hours
        private const int HOUR_MAX = 23;
        // There are 59 mins/secs
        private const int MIN_SEC_MAX = 59;

        private int formatOption;

        public SimTimeAddSub() : base()
        {
        }

        public SimTimeAddSub(Parameter Parameter) : base(Parameter)
        {

        }

        /// <summary>
        /// Operand 0 is read as a word from the VolatileS area, and only its zero or nonzero value
        /// matters here.
        /// </summary>
        public override void Execute(SimPLC simulatorPLC)
        {
            if (!simulatorPLC.GetCalcRegister().Top())
            {
                return;
            }

            /* ControlWord == 0 means mode 0 Hour:Min:Second
                I            : [mode selection]
                S 1          : [HH]
                S 1 + 1      : [mm]
                S 1 + 2      : [SS]
                S 2          : [HH]
                S 2 + 1      : [mm]
                S 2 + 2      : [SS]
                D            : [HH]
                D + 1        : [mm]
                D + 2        : [SS]
                Otherwise mode 1 Yy/Mm/Day
                I            : [mode selection]
                S 1          : [yy]
                S 1 + 1      : [mm]
                S 1 + 2      : [dd]
                S 2          : [HH]
                S 2 + 1      : [mm]
                S 2 + 2      : [SS]
                D            : [yy]
                D + 1        : [mm]
                D + 2        : [dd]
                D + 3        : [Hmd]
                D + 4        : [HH]
                D + 5        : [mm]
                D + 6        : [SS]
            */
            MonitorOperand ControlWord = m_Parameter.GetOperand(0);
            // Operand 0 selects the mode; any nonzero value runs mode 1.
            if (Get16BitValue(ControlWord, EnumDataTypes.Word, simulatorPLC,
                                EnumOperandTypes.VolatileS) == 0)
            {
                Mode0Execute(simulatorPLC);
            }
            else
            {
                Mode1Execute(simulatorPLC);
            }
        }

        /// <summary>
        /// Validates both triples before any arithmetic, so on error 32 neither D nor bit 8003 is
        /// changed.
        /// </summary>
        private void Mode0Execute(SimPLC simulatorPLC)
        {
            if (!simulatorPLC.GetCalcRegister().Top())
            {
                return;
            }

            /*
                S 1          : [HH]
                S 1 + 1      : [mm]
                S 1 + 2      : [SS]
                S 2          : [HH]
                S 2 + 1      : [mm]
                S 2 + 2      : [SS]
                D            : [HH]
                D + 1        : [mm]
                D + 2        : [SS]
            */

            // Operand S 1
            MonitorOperand S0hSf = m_Parameter.GetOperand(1);
            // S1hSf holds S2 and D is the result; all three operands are stepped forward in place
            // as each word is read or written.
            MonitorOperand S1hSf = m_Parameter.GetOperand(2);
            MonitorOperand D = m_Parameter.GetOperand(3);

            // Each IncrementWordAddress(1) moves S0hSf to the next word, so the three reads take
            // S1, S1+1 and S1+2 in that order.
            int operand1H = Get16BitValue(S0hSf, EnumDataTypes.Word, simulatorPLC,
                                EnumOperandTypes.VolatileS);
            S0hSf.IncrementWordAddress(1);
            int operand1M = Get16BitValue(S0hSf, EnumDataTypes.Word, simulatorPLC,
                                EnumOperandTypes.VolatileS);
            S0hSf.IncrementWordAddress(1);
            int operand1S = Get16BitValue(S0hSf, EnumDataTypes.Word, simulatorPLC,
                                EnumOperandTypes.VolatileS);
            // Each time must lie in 0..23 h and 0..59 min/s; otherwise error 32 is raised and D is
            // not written.
            if (operand1H < 0 || operand1S < 0 || operand1M < 0 ||
                HOUR_MAX < operand1H || MIN_SEC_MAX < operand1S || MIN_SEC_MAX < operand1M)
            {
                simulatorPLC.UserProgramExecutionEror(32);
                return;
            }

            // Operand S 2
            int operand2H = Get16BitValue(S1hSf, EnumDataTypes.Word, simulatorPLC,
                                EnumOperandTypes.VolatileS);
            S1hSf.IncrementWordAddress(1);
            int operand2M = Get16BitValue(S1hSf, EnumDataTypes.Word, simulatorPLC,
                                EnumOperandTypes.VolatileS);
            S1hSf.IncrementWordAddress(1);
            int operand2S = Get16BitValue(S1hSf, EnumDataTypes.Word, simulatorPLC,
                                EnumOperandTypes.VolatileS);

            // S2 gets the same bounds as S1, so every input lies in 0..23 hours and 0..59 minutes
            // and seconds.
            if (operand2H < 0 || operand2S < 0 || operand2M < 0 ||
                HOUR_MAX < operand2H || MIN_SEC_MAX < operand2S || MIN_SEC_MAX < operand2M)
            {
                simulatorPLC.UserProgramExecutionEror(32);
                return;
            }


            // These start at zero so that a carry of 1 or a borrow of -1 from the lower unit is
            // already in place before the next unit's sum is added to it.
            int resultHour = 0;
            int minute1 = 0;
            int second1 = 0;

            // Addition
            if (m_Parameter.CoilType == 1345)
            {
                // Seconds carry into minutes, then minutes into hours, each by at most one since
                // inputs are at most 59.
                second1 = operand1S + operand2S;
                // For example, 23:59:30 + 00:00:45 gives 75 s, which becomes 15 s with a carry;
                // minutes then reach 60 and become 0 with a carry, and hours reach 24.
                if (second1 >= 60)
                {
                    second1 -= 60;
                    minute1 = 1;
                }

                minute1 += operand1M + operand2M;
                if (minute1 >= 60)
                {
                    minute1 -= 60;
                    resultHour = 1;
                }

                resultHour = resultHour + operand1H + operand2H;
                // Hour out of bounds
                if (resultHour >= 24)
                {
                    resultHour -= 24;
                    // Bit 8003 is set when the hour wraps past 23 and cleared otherwise, so it
                    // reflects only the latest execution; in the example above the result is
                    // 00:00:15 with the bit on.
                    simulatorPLC.WriteOneBitOperand(EnumOperandTypes.SpecialU, 8003, true);
                }
                else
                {
                    simulatorPLC.WriteOneBitOperand(EnumOperandTypes.SpecialU, 8003, false);
                }
            }
            else
            {
                // Mode 0 Subtraction 
                second1 = operand1S - operand2S;
                // For example, 00:00:10 - 00:00:20 gives -10 s, which becomes 50 s with a borrow;
                // minutes become -1, then 59 with a borrow, and hours reach -1.
                if (second1 < 0)
                {
                    second1 += 60;
                    minute1--;
                }

                minute1 += operand1M - operand2M;
                if (minute1 < 0)
                {
                    minute1 += 60;
                    resultHour--;
                }

                // Full 24 hours in subtraction
                resultHour = resultHour + operand1H - operand2H;
                // Hour out of bounds
                if (resultHour < 0)
                {
                    resultHour += 24;
                    // The hour wraps to the previous day, so the example above gives 23:59:50 with
                    // bit 8003 on.
                    simulatorPLC.WriteOneBitOperand(EnumOperandTypes.SpecialU, 8003, true);
                }
                else
                {
                    simulatorPLC.WriteOneBitOperand(EnumOperandTypes.SpecialU, 8003, false);
                }
            }

            // Save result
            Set16BitValue(D, (ushort)resultHour, simulatorPLC, EnumOperandTypes.VolatileD);
            // D, D+1 and D+2 receive the hour, minute and second, all within 0..23 and 0..59, so
            // the ushort casts keep their values.
            D.IncrementWordAddress(1);
            Set16BitValue(D, (ushort)minute1, simulatorPLC, EnumOperandTypes.VolatileD);
            D.IncrementWordAddress(1);
            Set16BitValue(D, (ushort)second1, simulatorPLC, EnumOperandTypes.VolatileD);
        }

        // Test for leap year
        private bool isLeapYear(int year)
        {
            // Gregorian rule; with two-digit years, 0 counts as a leap year.
            return year % 4 == 0 && year % 100 != 0 || year % 400 == 0;
        }

        /// <summary>
        /// Reads and validates the S1 date and time, then reads and checks S2, so a bad S1 raises
        /// error 32 before S2 is read. The arithmetic works on tmpYear, tmpMonth and resultDay. Bit
        /// 8003 is not written in this mode.
        /// </summary>
        private void Mode1Execute(SimPLC simulatorPLC)
        {
            if (!simulatorPLC.GetCalcRegister().Top())
            {
                return;
            }

            /*
                S 1          : [yy]
                S 1 + 1      : [mm]
                S 1 + 2      : [dd]
                S 1 + 3      : [day of week]
                S 1 + 4      : [HH]
                S 1 + 5      : [mm]
                S 1 + 6      : [SS]
                S 2          : [HH]
                S 2 + 1      : [mm]
                S 2 + 2      : [SS]
                D            : [yy]
                D + 1        : [mm]
                D + 2        : [dd]
                D + 3        : [Hmd]
                D + 4        : [HH]
                D + 5        : [mm]
                D + 6        : [SS]
            */

            int[] days = { 0, 31, 28, 31, 30, 31, 30, 31, 31, 30, 31, 30, 31 };
            // Per-month offsets added to the weekday sum below; their values are taken as they
            // stand.
            int[] firstDayFactors = { 0, 0, 3, 3, 6, 1, 4, 6, 2, 5, 0, 3, 5 };
            // yearFactors is indexed by the year modulo 4, and both month tables use index 0 as a
            // placeholder so the month number indexes them directly.
            int[] yearFactors = { 0, 2, 3, 4 };

            // S2YrMtDay holds S2, which here is an hour/minute/second offset and not a date.
            MonitorOperand S1YrMtDay = m_Parameter.GetOperand(1);
            MonitorOperand S2YrMtDay = m_Parameter.GetOperand(2);
            MonitorOperand D = m_Parameter.GetOperand(3);

            int year1 = Get16BitValue(S1YrMtDay, EnumDataTypes.Word, simulatorPLC,
                                EnumOperandTypes.VolatileS);
            S1YrMtDay.IncrementWordAddress(1);
            int month1 = Get16BitValue(S1YrMtDay, EnumDataTypes.Word, simulatorPLC,
                                EnumOperandTypes.VolatileS);
            S1YrMtDay.IncrementWordAddress(1);
            int day1 = Get16BitValue(S1YrMtDay, EnumDataTypes.Word, simulatorPLC,
                                EnumOperandTypes.VolatileS);

            // Skip the day factor.  It is not used in calculations.
            S1YrMtDay.IncrementWordAddress(2);

            // After the two-word skip, the operand sits on S1+4, so the hour, minute and second
            // come from S1+4..S1+6.
            int hour1 = Get16BitValue(S1YrMtDay, EnumDataTypes.Word, simulatorPLC,
                                EnumOperandTypes.VolatileS);
            S1YrMtDay.IncrementWordAddress(1);
            int minute1 = Get16BitValue(S1YrMtDay, EnumDataTypes.Word, simulatorPLC,
                                EnumOperandTypes.VolatileS);
            S1YrMtDay.IncrementWordAddress(1);
            int second1 = Get16BitValue(S1YrMtDay, EnumDataTypes.Word, simulatorPLC,
                                EnumOperandTypes.VolatileS);
            // The year must be 0..99 and the month 1..12; the day is checked against the month
            // length below.
            if (year1 < 0 || 99 < year1 || month1 < 1 || 12 < month1 || day1 < 1)
            {
                simulatorPLC.UserProgramExecutionEror(32);
                return;
            }

            if (hour1 < 0 || HOUR_MAX < hour1 || minute1 < 0 || MIN_SEC_MAX < minute1 || second1 < 0 || MIN_SEC_MAX < second1)
            {
                simulatorPLC.UserProgramExecutionEror(32);
                return;
            }

            if (month1 != 2)
            {
                // The days table is valid here because month1 was already checked to lie in 1..12.
                if (days[month1] < day1)
                {
                    simulatorPLC.UserProgramExecutionEror(32);
                    return;
                }
            }
            else
            {
                if (isLeapYear(year1))
                {
                    // In a leap year February allows days up to 29; otherwise up to 28.
                    if (30 <= day1)
                    {
                        simulatorPLC.UserProgramExecutionEror(32);
                        return;
                    }
                }
                else
                {
                    if (29 <= day1)
                    {
                        simulatorPLC.UserProgramExecutionEror(32);
                        return;
                    }
                }
            }

            int hour2 = Get16BitValue(S2YrMtDay, EnumDataTypes.Word, simulatorPLC,
                                EnumOperandTypes.VolatileS);
            S2YrMtDay.IncrementWordAddress(1);
            int minute2 = Get16BitValue(S2YrMtDay, EnumDataTypes.Word, simulatorPLC,
                                EnumOperandTypes.VolatileS);
            S2YrMtDay.IncrementWordAddress(1);
            int second2 = Get16BitValue(S2YrMtDay, EnumDataTypes.Word, simulatorPLC,
                                EnumOperandTypes.VolatileS);
            // S2 minutes and seconds are checked, but hours are not bounded, so whole days can be
            // added or removed.
            if (minute2 < 0 || second2 < 0 || MIN_SEC_MAX < second2 || MIN_SEC_MAX < minute2)
            {
                simulatorPLC.UserProgramExecutionEror(32);
                return;
            }

            // Each unit starts at zero so that carries and borrows can be put in before the
            // matching sums are added.
            int resultYear = 0;
            int resultMonth = 0;
            int resultDay = 0;
            int resultWeek = 0;
            int resultHour = 0;
            int resultMinite = 0;
            int resultSecond = 0;

            // tmpYear and tmpMonth start at the S1 date and move as days roll over; they become
            // the stored year and month.
            int tmpYear = year1;
            int tmpMonth = month1;

            // Addition
            if (m_Parameter.CoilType == 1345)
            {
                // Seconds and minutes carry as in mode 0, but the hour is not bounded here,
                // because the full hour sum is turned into whole days below.
                resultSecond = second1 + second2;
                if (resultSecond >= 60)
                {
                    resultSecond -= 60;
                    resultMinite = 1;
                }

                resultMinite += minute1 + minute2;
                if (resultMinite >= 60)
                {
                    resultMinite -= 60;
                    resultHour = 1;
                }

                resultHour += hour1 + hour2;

                // Full 24 hours in addition
                resultDay = resultHour / 24;
                // For example, 10 h + 50 h gives 60 h, which is 2 days and hour 12.
                resultHour = resultHour % 24;

                resultDay += day1;
                int tmpDay;
                // tmpDay is the number of days past the end of the current month; a positive value
                // means the date spills into the next month.
                if (tmpMonth == 2 && isLeapYear(tmpYear))
                {
                    tmpDay = resultDay - 29;
                }
                else
                {
                    tmpDay = resultDay - days[tmpMonth];
                }

                // Rolls surplus days into the following months, crossing year ends, e.g. Jan 30 +
                // 3 days gives Feb 2.
                while (tmpDay > 0)
                {
                    tmpMonth++;
                    if (tmpMonth >= 13)
                    {
                        tmpMonth = 1;
                        tmpYear++;
                    }
                    // What is left after subtracting the month length becomes the day in the next
                    // month, which is then checked against that month's length in turn.
                    resultDay = tmpDay;
                    if (tmpMonth == 2 && isLeapYear(tmpYear))
                    {
                        tmpDay = resultDay - 29;
                    }
                    else
                    {
                        tmpDay = resultDay - days[tmpMonth];
                    }
                }

                // A result past year 99 raises error 32 and nothing is stored.
                if (tmpYear >= 100)
                {
                    simulatorPLC.UserProgramExecutionEror(32);
                    return;
                }
            }
            else
            {
                // Subtraction Mode 1

                resultSecond = second1 - second2;
                // Borrows run down from seconds to minutes to hours; only the hour can go below
                // -23, because hour2 is not bounded.
                if (resultSecond < 0)
                {
                    resultSecond += 60;
                    resultMinite--;
                }

                resultMinite += minute1 - minute2;
                if (resultMinite < 0)
                {
                    resultMinite += 60;
                    resultHour--;
                }

                resultHour += hour1 - hour2;
                if (resultHour < 0)
                {
                    // Borrows whole days for a negative hour, e.g. -25 h gives day -2 and hour 23.
                    resultDay = resultDay + resultHour / 24 - 1;
                    resultHour = 24 + resultHour % 24;
                    // An exact multiple of 24 gives 24 here, which is corrected to hour 0 of the
                    // next day, e.g. -24 h gives day -1 and hour 0.
                    if (resultHour == 24)
                    {
                        resultHour = 0;
                        resultDay++;
                    }
                }
                // The offset in whole days is added to the S1 day, so a result of 0 or less means
                // the date falls in an earlier month.
                resultDay += day1;

                // Borrows the length of each earlier month until the day becomes positive, adding
                // one day for a leap February.
                while (resultDay <= 0)
                {
                    // For example, Mar 1 00:00:00 minus 25 h gives day -2 and hour 23; adding day
                    // 1 gives -1; borrowing from February adds 28, or 29 in a leap year, giving
                    // Feb 27 or Feb 28 at 23:00.
                    tmpMonth--;
                    if (tmpMonth == 0)
                    {
                        tmpYear--;
                        tmpMonth += 12;
                    }
                    resultDay += days[tmpMonth];

                    if (tmpMonth == 2 && isLeapYear(tmpYear))
                    {
                        resultDay++;
                    }
                }

                // A result before year 0 raises error 32 and nothing is stored.
                if (tmpYear < 0)
                {
                    simulatorPLC.UserProgramExecutionEror(32);
                    return;
                }
            }

            // Builds the weekday 0..6 from the year, month and day; the leap-year step below adds
            // one day from March onward.
            resultWeek = 6;
            // (tmpYear / 4) * 5 adds 5 for each full four-year block. For example, year 1, month
            // 3, day 1 gives 6 + 0 + 2 + 3 + 0 = 11, and 11 % 7 = 4; year 0, month 1, day 1 gives
            // 6.
            resultWeek += (tmpYear / 4) * 5 + yearFactors[tmpYear % 4];
            resultWeek += firstDayFactors[tmpMonth];
            resultWeek += resultDay - 1;
            resultWeek %= 7;

            // In a leap year only March onward moves forward a day; January and February keep the
            // value worked out above.
            if (isLeapYear(tmpYear))
            {
                if (3 <= tmpMonth)
                {
                    resultWeek++;
                    resultWeek %= 7;
                }
            }

            // Store results
            Set16BitValue(D, (ushort)tmpYear, simulatorPLC, EnumOperandTypes.VolatileD);
            // The seven words go to D..D+6 in the order year, month, day, weekday, hour, minute
            // and second, matching the layout shown above.
            D.IncrementWordAddress(1);
            Set16BitValue(D, (ushort)tmpMonth, simulatorPLC, EnumOperandTypes.VolatileD);
            D.IncrementWordAddress(1);
            Set16BitValue(D, (ushort)resultDay, simulatorPLC, EnumOperandTypes.VolatileD);
            D.IncrementWordAddress(1);
            Set16BitValue(D, (ushort)resultWeek, simulatorPLC, EnumOperandTypes.VolatileD);
            D.IncrementWordAddress(1);
            Set16BitValue(D, (ushort)resultHour, simulatorPLC, EnumOperandTypes.VolatileD);
            D.IncrementWordAddress(1);
            Set16BitValue(D, (ushort)resultMinite, simulatorPLC, EnumOperandTypes.VolatileD);
            D.IncrementWordAddress(1);
            Set16BitValue(D, (ushort)resultSecond, simulatorPLC, EnumOperandTypes.VolatileD);
            // This last step leaves D one word past D+6.
            D.IncrementWordAddress(1);
        }

        public int FormatOption
        {
            get
            {
                return formatOption;
            }
            set
            {
                formatOption = value;
            }
        }
    }
}
