using System;

namespace WindLDR.MonitorSimulationManager.Simulation
{
    /// <summary>
    /// Calendar and clock of the simulated controller. It runs with the computer clock, shifted
    /// by what the program or the user set. Data indexes 0 to 6 are year (two digits), month,
    /// day, day of week (0 = Sunday), hour, minute and second, as in D8008 to D8014.
    /// </summary>
    public class RealTimeClock
    {
        private TimeSpan offset = TimeSpan.Zero;

        public DateTime GetCurrentDateTime()
        {
            return DateTime.Now + offset;
        }

        private void SetDateTime(DateTime dateTime)
        {
            offset = dateTime - DateTime.Now;
        }

        /// <summary>
        /// Sets the date; the day of week follows from the date. A date that does not exist is
        /// ignored, as the controller does.
        /// </summary>
        public void ChangeCalender(ushort year, ushort month, ushort day, ushort dayOfWeek)
        {
            DateTime now = GetCurrentDateTime();
            try
            {
                SetDateTime(new DateTime(2000 + year, month, day, now.Hour, now.Minute, now.Second, now.Millisecond));
            }
            catch (ArgumentOutOfRangeException)
            {
            }
        }

        /// <summary>
        /// Sets the time of day; a time out of range is ignored.
        /// </summary>
        public void ChangeClock(ushort hour, ushort minute, ushort second)
        {
            if (hour > 23 || minute > 59 || second > 59)
            {
                return;
            }
            DateTime now = GetCurrentDateTime();
            SetDateTime(now.Date + new TimeSpan(hour, minute, second));
        }

        public ushort GetData(int index)
        {
            DateTime now = GetCurrentDateTime();
            switch (index)
            {
                case 0:
                    return (ushort)(now.Year % 100);
                case 1:
                    return (ushort)now.Month;
                case 2:
                    return (ushort)now.Day;
                case 3:
                    return (ushort)now.DayOfWeek;
                case 4:
                    return (ushort)now.Hour;
                case 5:
                    return (ushort)now.Minute;
                case 6:
                    return (ushort)now.Second;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Sets calendar and clock from words written to the DT operands, in GetData order, each
        /// word low byte first; missing trailing words keep their values.
        /// </summary>
        public void WriteRTCData(byte[] data)
        {
            ushort[] values = new ushort[7];
            for (int i = 0; i < 7; i++)
            {
                values[i] = ((i * 2) + 1 < data.Length) ? (ushort)(data[i * 2] | (data[(i * 2) + 1] << 8)) : GetData(i);
            }
            ChangeCalender(values[0], values[1], values[2], values[3]);
            ChangeClock(values[4], values[5], values[6]);
        }
    }
}
