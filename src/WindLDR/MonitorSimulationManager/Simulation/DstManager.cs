/*
 * Simulates daylight-saving changes on the simulated real-time clock. Each ApplyDST call reads the
 * start and end rules from the FT1A function-area settings. It turns each rule (month, n-th or
 * last weekday, hour) into a packed month-day-hour number, moves the given time ahead one second
 * and compares it against that window. A detected start or end sets a pending flag, and once the
 * matching stopwatch has run 500 ms the RTC is moved one hour forward or back. The isDSTOn field,
 * also exposed through IsDSTOn, is shared by the start and end checks so each transition fires
 * once, and currectYear must be set before ConvertToDateTime runs.
 */
using System;
using System.Linq;

namespace WindLDR.MonitorSimulationManager.Simulation
{
    /// <summary>
    /// 시뮬레이션에서 DST를 관리하는 클래스
    /// </summary>
    public class DstManager
    {
        /// <summary>
        /// 월별 마지막 날
        /// </summary>
        private readonly int[] DayByMonth = { 0, 31, 28, 31, 30, 31, 30, 31, 31, 30, 31, 30, 31 };

        /// <summary>
        /// Indexed by year % 4 in GetFirstDayOfWeek and added to the five-days-per-four-years term.
        /// </summary>
        private readonly int[] WeekShift = { 0, 2, 3, 4 };

        /// <summary>
        /// For k from 1 to 6 this holds 7 - k. ConvertDayOfWeekToDay uses it to count forward to a
        /// weekday that comes earlier in the week than the month's first day.
        /// </summary>
        private readonly int[] DOWShift = { 0, 6, 5, 4, 3, 2, 1 };

        /// <summary>
        /// Per-month offset added in GetFirstDayOfWeek, indexed by month number from 1 like
        /// DayByMonth.
        /// </summary>
        private readonly int[] Week = { 0, 0, 3, 3, 6, 1, 4, 6, 2, 5, 0, 3, 5 };

        /// <summary>
        /// Whether DST is currently applied. IsDSTStarted sets it, IsDSTFinished clears it and
        /// IsOnPossible checks it, so a started period blocks another start until it ends.
        /// </summary>
        private bool isDSTOn;

        /// <summary>
        /// Pending start and end flags, set when a transition is detected and cleared once the
        /// delayed clock change has been written.
        /// </summary>
        private bool dstStarted;
        private bool dstEnd;

        /// <summary>
        /// Year used by ConvertToDateTime to build parseable dates; it is overwritten from the year
        /// argument at the start of each ApplyDST call.
        /// </summary>
        private int currectYear = DateTime.Now.Year;

        /// <summary>
        /// These measure the 500 ms delay between detecting a transition and changing the clock;
        /// Stop is called after the change is written.
        /// </summary>
        System.Diagnostics.Stopwatch dstStartStopWatch = new System.Diagnostics.Stopwatch();
        System.Diagnostics.Stopwatch dstEndStopWatch = new System.Diagnostics.Stopwatch();

        /// <summary>
        /// Meant to be called repeatedly with the current simulated time. A transition takes effect
        /// over several calls: one call sets a pending flag, and a later call writes the RTC once
        /// 500 ms have passed on the stopwatch.
        /// </summary>
        public void ApplyDST(
          bool isFirstStartUp,
          RealTimeClock rtc,
          WindLDR.CommonInterfaces.RungManagement.IFunctionAreaSettings functionAreaSettings,
          int year,
          UInt16 month,
          UInt16 day,
          UInt16 dayOfWeek,
          UInt16 hour,
          UInt16 minute,
          UInt16 second,
          bool isClockChanged)
        {
            currectYear = year;
            // The settings object must be FAS_FT1A; with another type the as-cast yields null and
            // the DSTSetting access throws.
            int dstStartTime = (functionAreaSettings as WindLDR.DataClasses.PLCs.FunctionAreaSettings.FAS_FT1A).DSTSetting.DstStartTime;
            int dstEndTime = (functionAreaSettings as WindLDR.DataClasses.PLCs.FunctionAreaSettings.FAS_FT1A).DSTSetting.DstEndTime;

            WindLDR.DataClasses.PLCs.FunctionAreaSettings.DSTSettings.DstWeek startWeek = (functionAreaSettings as WindLDR.DataClasses.PLCs.FunctionAreaSettings.FAS_FT1A).DSTSetting.DstStartWeek;
            WindLDR.DataClasses.PLCs.FunctionAreaSettings.DSTSettings.DstWeek endWeek = (functionAreaSettings as WindLDR.DataClasses.PLCs.FunctionAreaSettings.FAS_FT1A).DSTSetting.DstEndWeek;

            WindLDR.DataClasses.PLCs.FunctionAreaSettings.DSTSettings.DstMonth startMonth = (functionAreaSettings as WindLDR.DataClasses.PLCs.FunctionAreaSettings.FAS_FT1A).DSTSetting.DstStartMonth;
            WindLDR.DataClasses.PLCs.FunctionAreaSettings.DSTSettings.DstMonth endMonth = (functionAreaSettings as WindLDR.DataClasses.PLCs.FunctionAreaSettings.FAS_FT1A).DSTSetting.DstEndMonth;

            // Saturday is only the fallback kept when the setting value matches no case in
            // ChangeToDayOfWeekForSimulation.
            DayOfWeekForSimulation startDayOfWeekForSimulation = DayOfWeekForSimulation.Saturday;
            ChangeToDayOfWeekForSimulation((functionAreaSettings as WindLDR.DataClasses.PLCs.FunctionAreaSettings.FAS_FT1A).DSTSetting.DstStartDoW, ref startDayOfWeekForSimulation);

            DayOfWeekForSimulation endDayOfWeekForSimulation = DayOfWeekForSimulation.Saturday;
            ChangeToDayOfWeekForSimulation((functionAreaSettings as WindLDR.DataClasses.PLCs.FunctionAreaSettings.FAS_FT1A).DSTSetting.DstEndDoW, ref endDayOfWeekForSimulation);

            // Both dates use the RTC's current year and are packed as month*10000 + day*100 +
            // hour, so 10 March at 02:00 gives 31002.
            UInt64 DstStartDate = this.convertToLongDate(rtc.GetCurrentDateTime().Year, startMonth, startWeek, startDayOfWeekForSimulation, dstStartTime);
            UInt64 DstEndDate = this.convertToLongDate(rtc.GetCurrentDateTime().Year, endMonth, endWeek, endDayOfWeekForSimulation, dstEndTime);

            // The comparisons use the time one second later, so a transition at 02:00 is found
            // while the given time is still 01:59:59. DateTime handles the roll-over into the next
            // minute, day, month or year.
            DateTime plusOneSecondFromCurrentTime = new DateTime(year, month, day, hour, minute, second);

            year = plusOneSecondFromCurrentTime.AddSeconds(1).Year;
            month = (UInt16)plusOneSecondFromCurrentTime.AddSeconds(1).Month;
            day = (UInt16)plusOneSecondFromCurrentTime.AddSeconds(1).Day;
            hour = (UInt16)plusOneSecondFromCurrentTime.AddSeconds(1).Hour;
            minute = (UInt16)plusOneSecondFromCurrentTime.AddSeconds(1).Minute;
            second = (UInt16)plusOneSecondFromCurrentTime.AddSeconds(1).Second;

            // On first start-up the minute-resolution check only records isDSTOn when the time is
            // already inside the DST window. No pending flag is set, so the clock is not shifted.
            if (isFirstStartUp)
            {
                if (this.IsDSTStarted(DstStartDate, DstEndDate, month, day, hour, minute))
                {
                }
            }
            else
            {
                // Later calls compare at hour resolution, and nothing is detected on a call where
                // isClockChanged is true.
                if (this.IsDSTStarted(DstStartDate, DstEndDate, month, day, hour) && isClockChanged == false)
                {
                    this.dstStarted = true;
                }
                if (this.IsDSTFinished(DstStartDate, DstEndDate, month, day, hour) && isClockChanged == false)
                {
                    this.dstEnd = true;
                }
            }

            //DST START
            if (this.dstStarted)
            {
                if (!this.dstStartStopWatch.IsRunning)
                {
                    this.dstStartStopWatch.Start();
                }

                // After 500 ms the RTC gets the advanced date and hour + 1. The RTC year is year -
                // 2000, so 2024 becomes 24.
                if (this.dstStartStopWatch.ElapsedMilliseconds >= 500)
                {
                    rtc.ChangeCalender((UInt16)(year - 2000), month, day, dayOfWeek);
                    rtc.ChangeClock((UInt16)(hour + 1), minute, second);
                    this.dstStartStopWatch.Stop();
                    this.dstStarted = false;
                }
            }

            //DST END
            if (this.dstEnd)
            {
                if (!this.dstEndStopWatch.IsRunning)
                {
                    this.dstEndStopWatch.Start();
                }

                if (this.dstEndStopWatch.ElapsedMilliseconds >= 500)
                {
                    // After the same delay AdjustClockToOrdinary moves the hour back, including
                    // the case where the end hour is 0.
                    this.AdjustClockToOrdinary(rtc, DstEndDate, year, month, day, dayOfWeek, hour, minute, second);
                    this.dstEndStopWatch.Stop();
                    this.dstEnd = false;
                }
            }
        }

        /// <summary>
        /// 현재 DST가 적용된 시간인지의 여부를 나타낸다.
        /// </summary>
        public bool IsDSTOn
        {
            get
            {
                return this.isDSTOn;
            }
            set
            {
                this.isDSTOn = value;
            }
        }


        /// <summary>
        /// Moves the RTC one hour back at DST end. If the packed end date ends in "00" (end hour
        /// 0), going back lands at 23 on the previous day, and the weekday steps back with Sunday
        /// (0) wrapping to 6. On the 1st, the previous month is used (January wraps to 12) and its
        /// last day is found by trying 31, 30, 29 and 28 against IsValidDate; for example, an end
        /// of 1 April 00:00 gives 31 March 23:mm. In every other case the hour is reduced by one.
        /// </summary>
        private void AdjustClockToOrdinary
            (RealTimeClock rtc, UInt64 dstEndDate, int year, UInt16 month, UInt16 day, UInt16 dayOfWeek, UInt16 hour, UInt16 minute, UInt16 second)
        {
            int dateLen = dstEndDate.ToString().Length;

            if (dstEndDate.ToString().Substring(dateLen - 2, 2) == "00")
            {
                int newDayOfWeek = dayOfWeek == 0 ? 6 : dayOfWeek - 1;

                if (day != 1)
                {
                    rtc.ChangeCalender((UInt16)(year - 2000), month, (UInt16)(day - 1), (UInt16)newDayOfWeek);
                    rtc.ChangeClock(23, minute, second);
                }
                else
                {
                    int adjustMonth = 0;

                    if (month != 1)
                    {
                        adjustMonth = (UInt16)(month - 1);
                    }
                    else
                    {
                        adjustMonth = 12;
                    }

                    int adjustDay = 31;

                    // Four tries cover 31 down to 28, the shortest month length.
                    for (int iLoop = 0; iLoop < 4; iLoop++)
                    {
                        if (WindLDR.Globals.Functions.GlobalFunctions.IsValidDate(year, adjustMonth, adjustDay))
                        {
                            break;
                        }

                        adjustDay--;
                    }

                    rtc.ChangeCalender((UInt16)(year - 2000), (UInt16)adjustMonth, (UInt16)adjustDay, (UInt16)newDayOfWeek);
                    rtc.ChangeClock(23, minute, second);
                }
            }
            else
            {
                rtc.ChangeCalender((UInt16)(year - 2000), month, day, dayOfWeek);
                rtc.ChangeClock((UInt16)(hour - 1), minute, second);
            }
        }

        /// <summary>
        /// year, month, week, dow등 주어진 값으로 월, 일, 시간을 이어 붙인 long형식의 날짜를 만들어 낸다.
        /// </summary>
        private UInt64 convertToLongDate(
            Int32 dstYear, 
            WindLDR.DataClasses.PLCs.FunctionAreaSettings.DSTSettings.DstMonth month, 
            WindLDR.DataClasses.PLCs.FunctionAreaSettings.DSTSettings.DstWeek week, 
            DayOfWeekForSimulation dow, 
            int time)
        {
            WindLDR.DataClasses.PLCs.FunctionAreaSettings.DSTSettings.DstMonth changedMonth = month;
            DayOfWeekForSimulation changedDow = dow;
            int changedTime = time;

            WindLDR.DataClasses.PLCs.FunctionAreaSettings.DSTSettings.DstWeek changedWeek;
            // A Last rule is first turned into Fourth or Fifth, depending on whether the month has
            // five of that weekday.
            if (week == WindLDR.DataClasses.PLCs.FunctionAreaSettings.DSTSettings.DstWeek.Last)
            {
                changedWeek = GetWeekFromLastWeek(dstYear, changedMonth, changedDow);
            }
            else
            {
                changedWeek = week;
            }

            Int32 changedDay = ConvertDayOfWeekToDay(dstYear, changedMonth, changedDow, changedWeek);

            // When the computed day does not exist, such as a Fifth rule in a month with only four
            // such weekdays, the date becomes the 1st of the next month at hour 0. December wraps
            // to January.
            if (!WindLDR.Globals.Functions.GlobalFunctions.IsValidDate(dstYear, (int)changedMonth, changedDay))
            {
                changedMonth = (changedMonth == WindLDR.DataClasses.PLCs.FunctionAreaSettings.DSTSettings.DstMonth.Dec) ? WindLDR.DataClasses.PLCs.FunctionAreaSettings.DSTSettings.DstMonth.Jan : changedMonth + 1;
                changedDay = 1;
                changedTime = 0;
            }

            return ConvertToLongTypeDate((UInt16)changedMonth, (UInt16)changedDay, (UInt16)changedTime);
        }

        /// <summary>
        /// Decides whether the last given weekday of the month is its fourth or fifth occurrence.
        /// When dow is on or after the month's first weekday, the fifth one falls on day 29 + dow -
        /// first, so it exists if dow - first &lt;= lastDay - 29; a 31-day month starting Monday
        /// has a fifth Wednesday (29 + 2 = 31). Otherwise the fifth falls on day 36 - (first -
        /// dow). That fits only for a gap of 5 or more in a 31-day month, or 6 in a 30-day month,
        /// which are the cases checked below.
        /// </summary>
        private WindLDR.DataClasses.PLCs.FunctionAreaSettings.DSTSettings.DstWeek GetWeekFromLastWeek(int year, WindLDR.DataClasses.PLCs.FunctionAreaSettings.DSTSettings.DstMonth month, DayOfWeekForSimulation dow)
        {
            WindLDR.DataClasses.PLCs.FunctionAreaSettings.DSTSettings.DstWeek weekFromLastWeek;

            DayOfWeekForSimulation firstDayOfWeek = GetFirstDayOfWeek(year, month);

            if (firstDayOfWeek <= dow)
            {
                // February gets one extra day in leap years, because DayByMonth alone holds 28.
                int iLastDay = WindLDR.Globals.Functions.GlobalFunctions.isLeapYear(year) &&
                               month == WindLDR.DataClasses.PLCs.FunctionAreaSettings.DSTSettings.DstMonth.Feb ?
                               DayByMonth[(Int32)month] + 1 : DayByMonth[(Int32)month];

                if ((Int32)dow > (Int32)firstDayOfWeek + (iLastDay - 29))
                {
                    weekFromLastWeek = WindLDR.DataClasses.PLCs.FunctionAreaSettings.DSTSettings.DstWeek.Fourth;
                }
                else
                {
                    weekFromLastWeek = WindLDR.DataClasses.PLCs.FunctionAreaSettings.DSTSettings.DstWeek.Fifth;
                }
            }
            else
            {
                weekFromLastWeek = WindLDR.DataClasses.PLCs.FunctionAreaSettings.DSTSettings.DstWeek.Fourth;
                if (firstDayOfWeek == DayOfWeekForSimulation.Friday)
                {
                    if (DayByMonth[(Int32)month] == 31)
                    {
                        if ((Int32)dow == 0/* Sunday */)
                        {
                            weekFromLastWeek = WindLDR.DataClasses.PLCs.FunctionAreaSettings.DSTSettings.DstWeek.Fifth;
                        }
                    }
                }
                else if (firstDayOfWeek == DayOfWeekForSimulation.Saturday)
                {
                    if (DayByMonth[(Int32)month] == 31)
                    {
                        if ((Int32)dow == 0/* Sunday */ || dow == DayOfWeekForSimulation.Monday)
                        {
                            weekFromLastWeek = WindLDR.DataClasses.PLCs.FunctionAreaSettings.DSTSettings.DstWeek.Fifth;
                        }
                    }
                    else if (DayByMonth[(Int32)month] == 30)
                    {
                        if ((Int32)dow == 0/* Sunday */)
                        {
                            weekFromLastWeek = WindLDR.DataClasses.PLCs.FunctionAreaSettings.DSTSettings.DstWeek.Fifth;
                        }
                    }
                }
            }

            return weekFromLastWeek;
        }

        private Int32 ConvertDayOfWeekToDay
            (Int32 year, WindLDR.DataClasses.PLCs.FunctionAreaSettings.DSTSettings.DstMonth month, DayOfWeekForSimulation dow, WindLDR.DataClasses.PLCs.FunctionAreaSettings.DSTSettings.DstWeek week)
        {
            DayOfWeekForSimulation firstDayOfWeek = this.GetFirstDayOfWeek(year, month);

            // Day on which the n-th seven-day block starts, n being the numeric week value; n = 2
            // gives 8.
            int week2Day = 7 * (Int32)week - 6;

            int day;
            // A weekday earlier than the month's first day first occurs in the next calendar week,
            // so DOWShift[first - dow] days are added. In a month starting Wednesday (3), the
            // second Monday (1) is 8 + DOWShift[2] = 8 + 5 = 13.
            if ((Int32)dow < (Int32)firstDayOfWeek)
            {
                day = week2Day + this.DOWShift[(Int32)firstDayOfWeek - (Int32)dow];
            }
            else
            {
                // Otherwise the offset is the plain difference; the second Friday of that month is
                // 8 + 5 - 3 = 10.
                day = week2Day + (Int32)dow - (Int32)firstDayOfWeek /* Diff. starting Day */;
            }

            return day;
        }

        /// <summary>
        /// Computes the month's first weekday with table arithmetic instead of DateTime. It starts
        /// at 6, adds 5 per whole four years plus WeekShift[year % 4], adds the month's Week entry,
        /// and adds 1 from March onward in leap years. Then (x + 6) % 7 maps the sum onto 0
        /// (Sunday) to 6 (Saturday).
        /// </summary>
        private DayOfWeekForSimulation GetFirstDayOfWeek(Int32 year, WindLDR.DataClasses.PLCs.FunctionAreaSettings.DSTSettings.DstMonth month)
        {
            int firstJanDow = 6; // First DOW of Jan. 0(Sun), 1(Mon), 2(Tue), 3(Wed), 4(Thu), 5(Fri), 6(Sat)
            firstJanDow += year / 4 * 5 + this.WeekShift[year % 4]; //년도에 따라
            firstJanDow += this.Week[(Int32)month];                            //월

            if (WindLDR.Globals.Functions.GlobalFunctions.isLeapYear(year) && (Int32)month >= 3 /* Against Feb. */)
            {
                firstJanDow++;
                firstJanDow %= 7;
            }

            return (DayOfWeekForSimulation)((firstJanDow + 6) % 7);
        }

        /// <summary>
        /// 가장 최근의 time 이 DstEndDate가 아니라면 Dst로 적절한지 판단해야 하고
        ///                                       이미 Dst한 상태라면 일단 더이상 Dst가 안된다.
        /// </summary>
        private bool IsDSTStarted(UInt64 dstStartDate, UInt64 dstEndDate, UInt16 month, UInt16 day, UInt16 hour)
        {
            UInt64 now = this.ConvertToLongTypeDate(month, day, hour);
            bool isDSTStarted = false;

            // DST starts only when now is inside the window and IsOnPossible allows it; a detected
            // start also sets isDSTOn.
            if (this.IsDSTPeriod(dstStartDate, dstEndDate, now) && this.IsOnPossible(dstEndDate, now))
            {
                isDSTStarted = true;
                this.isDSTOn = true;
            }
            return isDSTStarted;
        }

        /// <summary>
        /// Minute-resolution variant used at first start-up. Start and end are multiplied by 100 to
        /// append minute 00, so 31002 becomes 3100200 and compares with now packed as month*1000000
        /// + day*10000 + hour*100 + minute. IsOnPossible still gets the hour-packed end, and
        /// ConvertToDateTime tells the two formats apart by digit count.
        /// </summary>
        private bool IsDSTStarted(UInt64 dstStartDate, UInt64 dstEndDate, UInt16 month, UInt16 day, UInt16 hour, UInt16 minute)
        {
            UInt64 now = this.ConvertToLongTypeDate(month, day, hour, minute);
            UInt64 comparatorDstStartDate = dstStartDate * 100;
            UInt64 comparatorDstEndDate = dstEndDate * 100;
            bool isDSTStarted = false;

            if (this.IsDSTPeriod(comparatorDstStartDate, comparatorDstEndDate, now) && this.IsOnPossible(dstEndDate, now))
            {
                isDSTStarted = true;
                this.isDSTOn = true;
            }
            return isDSTStarted;
        }


        /// <summary>
        /// True only when now has left the window while isDSTOn is still set; clearing isDSTOn here
        /// makes the end fire once.
        /// </summary>
        private bool IsDSTFinished(UInt64 dstStartDate, UInt64 dstEndDate, UInt16 month, UInt16 day, UInt16 hour)
        {
            UInt64 now = this.ConvertToLongTypeDate(month, day, hour);
            bool isDSTEnd = false;

            if (!this.IsDSTPeriod(dstStartDate, dstEndDate, now) && this.isDSTOn)
            {
                isDSTEnd = true;
                this.isDSTOn = false;
            }
            return isDSTEnd;
        }

        /// <summary>
        /// Blocks a start in three cases: DST is already on, the end lies more than zero and at
        /// most one hour ahead, or either packed value cannot be parsed into a date (the catch).
        /// With an end of 1 April 02:00 and now 1 April 01:00, the difference is exactly 1 hour, so
        /// no start.
        /// </summary>
        private bool IsOnPossible(UInt64 dstEndDate, UInt64 currentDate)
        {
            bool isOnPossible = true;
            DateTime dstEnd;
            DateTime now;
            TimeSpan diff;

            try
            {
                dstEnd = this.ConvertToDateTime(dstEndDate);
                now = this.ConvertToDateTime(currentDate);
                diff = dstEnd - now;

                if ((diff.TotalHours <= 1 && diff.TotalHours > 0) || this.isDSTOn == true)
                {
                    isOnPossible = false;
                }
            }
            catch
            {
                isOnPossible = false;
            }

            return isOnPossible;
        }

        /// <summary>
        /// Window test on packed values: when start &lt;= end the window is [start, end), and when
        /// start &gt; end it wraps across the year end. With start 100102 (1 October 02:00) and end
        /// 40102 (1 April 02:00), December 120100 is inside but June 60100 is not.
        /// </summary>
        private bool IsDSTPeriod(UInt64 startDate, UInt64 endDate, UInt64 currentDate)
        {
            bool isInDSTPeriod = false;

            if (startDate <= endDate)
            {
                if ((startDate <= currentDate) && (currentDate < endDate))
                {
                    isInDSTPeriod = true;
                }
            }
            else
            {
                if (currentDate < endDate || startDate <= currentDate)
                {
                    isInDSTPeriod = true;
                }
            }
            return isInDSTPeriod;
        }

        /// <summary>
        /// long형식의 Date를 DateTime형식으로 Convert한다.(월, 일, 시간처럼 Long으로 표현된다.)
        /// 1. 현재 시간과의 차이를 구할 수 있음.
        /// </summary>
        private DateTime ConvertToDateTime(UInt64 time)
        {
            UInt64 monthAtLongDateType;
            UInt64 dayAtLongDateType;
            UInt64 hourAtLongDateType;
            UInt64 minuteAtLongDateType;
            string strDateTime = string.Empty;

            // Hour-packed values have at most six digits (123123) and minute-packed ones at least
            // seven (1010000 for 1 January 00:00), so the length tells the formats apart. For
            // example, 3100205 splits into month 3, day 10, hour 2, minute 5.
            if (time.ToString().Length >= 7)
            {
                monthAtLongDateType = time / 1000000;
                dayAtLongDateType = (time - monthAtLongDateType * 1000000) / 10000;
                hourAtLongDateType = (time - (monthAtLongDateType * 1000000 + dayAtLongDateType * 10000)) / 100;
                minuteAtLongDateType = time - (monthAtLongDateType * 1000000 + dayAtLongDateType * 10000 + hourAtLongDateType * 100);
                strDateTime = currectYear   + "/" +
                              monthAtLongDateType  + "/" +
                              dayAtLongDateType    + " " +
                              hourAtLongDateType   + ":" +
                              minuteAtLongDateType + ":00";
            }
            else
            {
                monthAtLongDateType = time / 10000;
                dayAtLongDateType = (time - monthAtLongDateType * 10000) / 100;
                hourAtLongDateType = time - (monthAtLongDateType * 10000 + dayAtLongDateType * 100);
                strDateTime = currectYear  + "/" +
                              monthAtLongDateType + "/" +
                              dayAtLongDateType + " " +
                              hourAtLongDateType + ":00:00";
            }

            // DateTime.Parse reads this year/month/day h:m:s string with the current culture and
            // throws on an impossible date, which IsOnPossible catches.
            return DateTime.Parse(strDateTime);
        }

        /// <summary>
        /// Convert a DateTime type value to a longtype date value.(ex) month + day + hour + ...)
        /// </summary>
        private UInt64 ConvertToLongTypeDate(UInt16 month, UInt16 day, UInt16 hour)
        {
            // Example: month 3, day 10, hour 2 gives 30000 + 1000 + 2 = 31002.
            return (UInt64)month * 10000 + (UInt64)day * 100 + hour;
        }

        private UInt64 ConvertToLongTypeDate(UInt16 month, UInt16 day, UInt16 hour, UInt16 minute)
        {
            // Example: 10 March 02:05 gives 3000000 + 100000 + 200 + 5 = 3100205.
            return (UInt64)month * 1000000 + (UInt64)day * 10000 + (UInt64)hour * 100 + minute;
        }

        /// <summary>
        /// change a enumnator EnumDay to a enumnator DayOfWeek..
        /// </summary>
        private void ChangeToDayOfWeekForSimulation(WindLDR.DataClasses.PLCs.FunctionAreaSettings.DSTSettings.DstDoW dow, ref DayOfWeekForSimulation dowForSimulation)
        {
            // A value matching no case leaves dowForSimulation unchanged, which is why callers
            // preset it.
            switch (dow)
            {
                case WindLDR.DataClasses.PLCs.FunctionAreaSettings.DSTSettings.DstDoW.Sun:
                    dowForSimulation = DayOfWeekForSimulation.Sunday;
                    break;

                case WindLDR.DataClasses.PLCs.FunctionAreaSettings.DSTSettings.DstDoW.Mon:
                    dowForSimulation = DayOfWeekForSimulation.Monday;
                    break;

                case WindLDR.DataClasses.PLCs.FunctionAreaSettings.DSTSettings.DstDoW.Tue:
                    dowForSimulation = DayOfWeekForSimulation.Tuesday;
                    break;

                case WindLDR.DataClasses.PLCs.FunctionAreaSettings.DSTSettings.DstDoW.Wed:
                    dowForSimulation = DayOfWeekForSimulation.Wednesday;
                    break;

                case WindLDR.DataClasses.PLCs.FunctionAreaSettings.DSTSettings.DstDoW.Thu:
                    dowForSimulation = DayOfWeekForSimulation.Thursday;
                    break;

                case WindLDR.DataClasses.PLCs.FunctionAreaSettings.DSTSettings.DstDoW.Fri:
                    dowForSimulation = DayOfWeekForSimulation.Friday;
                    break;

                case WindLDR.DataClasses.PLCs.FunctionAreaSettings.DSTSettings.DstDoW.Sat:
                    dowForSimulation = DayOfWeekForSimulation.Saturday;
                    break;
            }
        }

        /// <summary>
        /// Numbered 0 (Sunday) to 6 (Saturday); the arithmetic in GetFirstDayOfWeek,
        /// ConvertDayOfWeekToDay and GetWeekFromLastWeek relies on these values.
        /// </summary>
        public enum DayOfWeekForSimulation
        {
            Sunday = 0, Monday, Tuesday, Wednesday, Thursday, Friday, Saturday
        }

    }
}
