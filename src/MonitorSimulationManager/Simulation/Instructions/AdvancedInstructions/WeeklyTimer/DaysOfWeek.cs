/*
 * Holds one weekly-timer day entry as plain settable properties, with no logic or checks of its
 * own.
 */
using CommonClasses;
using System;

namespace MonitorSimulationManager.Simulation.Instructions.AdvancedInstructions.WeeklyTimer
{
    public class DaysOfWeek
    {
        public int TabIndex
        {
            get;
            set;
        }

        public bool IsStartON
        {
            get;
            set;
        }

        /// <summary>
        /// False: Small, True: Larger/Equal
        /// </summary>
        public bool IsONTimeGreater
        {
            get;
            set;
        }
        
        /// <summary>
        /// A double, unlike CurrentDayIndex; the two are set independently.
        /// </summary>
        public double DayIndex
        {
            get;
            set;
        }

        /// <summary>
        /// This Index(0 to 6) Reused by 'EnumWeekDays'
        /// </summary>
        public int CurrentDayIndex
        {
            get;
            set;
        }

        public double TotalMins
        {
            get;
            set;
        }

        public double TotalSec
        {
            get;
            set;
        }

        /// <summary>
        /// Stored apart from TotalMins and TotalSec; nothing in this class keeps the three in
        /// agreement.
        /// </summary>
        public TimeSpan ON_OFF_SettingTime
        {
            get;
            set;
        }
    }
}
