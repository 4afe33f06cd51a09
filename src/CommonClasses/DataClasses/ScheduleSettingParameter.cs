/*
 * Serializable holders for schedule settings: a weekly on/off schedule given as day-name lists
 * with times, and a yearly or monthly on/off date rule with day-of-week options and an optional
 * on-duration. Each constructor fills in usable defaults. Each type copies itself through its own
 * MemberwiseClone method, which creates a fresh instance and copies every setting into it.
 */
using System;
using System.Collections.Generic;

namespace CommonClasses.DataClasses
{
    /// <summary>
    /// Weekly on/off schedule for one indexed parameter. Days are held as strings and times as
    /// TimeSpan values, which start at zero.
    /// </summary>
    [Serializable]
    public class WeeklyParameter
    {
        public int PropertyIndex { get; set; }
        public string ParameterName { get; set; }

        public List<string> OnSettingDay { get; set; }
        public TimeSpan OnSettingTime { get; set; }

        public List<string> OFFSettingDay { get; set; }
        public TimeSpan OFFSettingTime { get; set; }

        public WeeklyParameter()
        {
            OnSettingDay = new List<string>();
            OnSettingTime = new TimeSpan();

            OFFSettingDay = new List<string>();
            OFFSettingTime = new TimeSpan();

            ParameterName = string.Empty;
            PropertyIndex = 0;
        }


        /// <summary>
        /// MemberwiseCloneはシャローコピー. ディープコピーしたいときには、追加でAddRangeを使用する.
        /// </summary>
        /// <returns></returns>
        public WeeklyParameter MemberwiseClone()
        {
            // Starts from a fresh instance whose day lists are new and empty, then fills them with
            // AddRange. The clone's lists are separate list objects, so adding or removing days on
            // the clone leaves the source untouched, while the day strings themselves are shared.
            var instance = new WeeklyParameter();

            instance.OnSettingDay.AddRange(OnSettingDay);
            instance.OnSettingTime = OnSettingTime;
            instance.OFFSettingDay.AddRange(OFFSettingDay);
            instance.OFFSettingTime = OFFSettingTime;
            instance.ParameterName = ParameterName;
            instance.PropertyIndex = PropertyIndex;
            return instance;
        }

    }

    /// <summary>
    /// Yearly or monthly on/off rule with separate on and off dates, day-of-week settings and day
    /// options. All state lives in private fields behind properties.
    /// </summary>
    [Serializable]
    public class YearParameters
    {
        private bool isYearly, isMonthly;
        private int onYear, onMonth, onDay;
        private int onDayOfWeekNumber, onDayOfWeekString;
        private int offYear, offMonth, offDay;
        private int offDayOfWeekNumber, offDayOfWeekString;
        private int onSettingsDayOption = 1;
        private int offSettingsDayOption = 1;

        //ON時間の指定オプション
        private bool isSpecifyOnDurationChecked;
        private int specifyOnDurationValue;

        /// <summary>
        /// The defaults give a yearly rule. Its on setting is year 2000, month 1, day 1, and its
        /// off setting is year 2099, month 1, day 2. The on-duration option starts unchecked with a
        /// value of 1.
        /// </summary>
        public YearParameters()
        {
            isYearly = true;
            isMonthly = false;
            onYear = 2000;
            onMonth = 1;
            onDay = 1;
            onDayOfWeekString = 0;
            onDayOfWeekNumber = 1;
            onSettingsDayOption = 1;

            //ON時間の指定オプション
            isSpecifyOnDurationChecked = false;
            specifyOnDurationValue = 1;

            offYear = 2099;
            offMonth = 1;
            offDay = 2;
            offDayOfWeekString = 1;
            offDayOfWeekNumber = 1;
            offSettingsDayOption = 1;
        }

        public YearParameters MemberwiseClone()
        {
            // Assigns through the public setters. OnDay, OffMonth and OffDay only ever store
            // values of 1 or more, so their clamps leave the copied values unchanged and the clone
            // matches the source.
            return new YearParameters()
            {
                IsMonthly = IsMonthly,
                IsYearly = IsYearly,
                OnYear = OnYear,
                OnMonth = OnMonth,
                OnDay = OnDay,
                OnDayOfWeekString = OnDayOfWeekString,
                OnDayOfWeekNumber = OnDayOfWeekNumber,
                OnSettingsDayOption = onSettingsDayOption,

                //ON時間の指定オプション
                IsSpecifyOnDurationChecked = IsSpecifyOnDurationChecked,
                SpecifyOnDurationValue = SpecifyOnDurationValue,

                OffYear = OffYear,
                OffMonth = OffMonth,
                OffDay = OffDay,
                OffDayOfWeekNumber = OffDayOfWeekNumber,
                OffDayOfWeekString = OffDayOfWeekString,
                OffSettingsDayOption = offSettingsDayOption
            };
        }

        public bool IsYearly
        {
            get { return isYearly; }
            set { isYearly = value; }
        }

        public bool IsMonthly
        {
            get { return isMonthly; }
            set { isMonthly = value; }
        }

        public int OnYear
        {
            get { return onYear; }
            set { onYear = value; }
        }
        public int OnMonth
        {
            get { return onMonth; }
            set { onMonth = value; }
        }
        public int OnDay
        {
            get { return onDay; }
            // Values of zero or below become 1; for example, 0 or -3 stores 1, while 15 is kept.
            // No upper bound is checked.
            set { onDay = value > 0 ? value : 1; }
        }

        public int OnSettingsDayOption
        {
            get { return onSettingsDayOption; }
            set { onSettingsDayOption = value; }
        }

        public int OffSettingsDayOption
        {
            get { return offSettingsDayOption; }
            set { offSettingsDayOption = value; }
        }

        public int OnDayOfWeekNumber
        {
            get { return onDayOfWeekNumber; }
            set { onDayOfWeekNumber = value; }
        }
        public int OnDayOfWeekString
        {
            get { return onDayOfWeekString; }
            set { onDayOfWeekString = value; }
        }

        public int OffYear
        {
            get { return offYear; }
            set { offYear = value; }
        }
        public int OffMonth
        {
            get { return offMonth; }
            // Same clamp as OnDay: a month of 0 is stored as 1.
            set { offMonth = value > 0 ? value : 1; }
        }
        public int OffDay
        {
            get { return offDay; }
            // Clamped like OnDay, so an off day of -1 is stored as 1.
            set { offDay = value > 0 ? value : 1; }
        }
        public int OffDayOfWeekNumber
        {
            get { return offDayOfWeekNumber; }
            set { offDayOfWeekNumber = value; }
        }
        public int OffDayOfWeekString
        {
            get { return offDayOfWeekString; }
            set { offDayOfWeekString = value; }
        }

        //ON時間の指定オプション
        public bool IsSpecifyOnDurationChecked
        {
            get { return isSpecifyOnDurationChecked; }
            set { isSpecifyOnDurationChecked = value; }
        }

        //ON時間の指定オプション
        public int SpecifyOnDurationValue
        {
            get { return specifyOnDurationValue; }
            set { specifyOnDurationValue = value; }
        }

    }
}
