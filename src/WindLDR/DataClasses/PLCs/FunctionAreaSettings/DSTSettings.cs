using System;
using WindLDR.Globals.ResourceManagement;

namespace WindLDR.DataClasses.PLCs.FunctionAreaSettings
{
    /// <summary>
    /// Daylight saving time settings of the calendar and clock. They are held in the 8-byte FAS
    /// block at _addrDaylightSavingTime: byte 0 the enable flag (bit 0) and the region (high
    /// nibble), then for the start and the end rule a month byte, a week (high nibble) and day of
    /// week (low nibble) byte and an hour byte.
    /// </summary>
    public class DSTSettings
    {
        /// <summary>Week of the month; Last is the last one whatever its number.</summary>
        public enum DstWeek { First = 1, Second, Third, Fourth, Fifth, Last }

        /// <summary>Day of the week, Sunday first.</summary>
        public enum DstDoW { Sun, Mon, Tue, Wed, Thu, Fri, Sat }

        /// <summary>Month, January = 1.</summary>
        public enum DstMonth { Jan = 1, Feb, Mar, Apr, May, Jun, Jul, Aug, Sep, Oct, Nov, Dec }

        /// <summary>Preset regions in the order of the region combo box.</summary>
        private static readonly string[] RegionKeys = { "CUSTOM_1", "USA_OR_CANADA", "EUROPE", "AUSTRALIA" };
        private static readonly string[] WeekKeys = { "DST_FIRST", "DST_SECOND", "DST_THIRD", "DST_FOURTH", "DST_FIFTH", "DST_LAST" };
        private static readonly string[] DoWKeys = { "DST_SUNDAY", "DST_MONDAY", "DST_TUESDAY", "DST_WEDNESDAY", "DST_THURSDAY", "DST_FRIDAY", "DST_SATURDAY" };

        /// <summary>Size of the block in the FAS array.</summary>
        public const int BinaryDataSize = 8;

        /// <summary>An hour of 24 means that no time is set.</summary>
        private const int NoTime = 24;

        private int region;

        public bool DstEnabled { get; set; }
        public DstWeek DstStartWeek { get; set; }
        public DstDoW DstStartDoW { get; set; }
        public DstMonth DstStartMonth { get; set; }
        public int DstStartTime { get; set; }
        public DstWeek DstEndWeek { get; set; }
        public DstDoW DstEndDoW { get; set; }
        public DstMonth DstEndMonth { get; set; }
        public int DstEndTime { get; set; }

        public DSTSettings()
        {
            Initialize();
        }

        /// <summary>
        /// Resets to the default: disabled, custom region, no rule times.
        /// </summary>
        public void Initialize()
        {
            DstEnabled = false;
            region = 0;
            DstStartWeek = DstEndWeek = DstWeek.First;
            DstStartDoW = DstEndDoW = DstDoW.Sun;
            DstStartMonth = DstEndMonth = DstMonth.Jan;
            DstStartTime = DstEndTime = NoTime;
        }

        /// <summary>
        /// Returns the 8 bytes stored in the FAS array.
        /// </summary>
        public byte[] GetBinaryData()
        {
            byte[] data = new byte[BinaryDataSize];
            data[0] = (byte)((DstEnabled ? 1 : 0) | (region << 4));
            data[1] = (byte)DstStartMonth;
            data[2] = (byte)(((int)DstStartWeek << 4) | (int)DstStartDoW);
            data[3] = (byte)DstStartTime;
            data[4] = (byte)DstEndMonth;
            data[5] = (byte)(((int)DstEndWeek << 4) | (int)DstEndDoW);
            data[6] = (byte)DstEndTime;
            return data;
        }

        /// <summary>
        /// Reads the 8 bytes of the FAS array back into the settings.
        /// </summary>
        public void SetBinaryData(byte[] data)
        {
            DstEnabled = (data[0] & 0x01) != 0;
            region = data[0] >> 4;
            DstStartMonth = (DstMonth)data[1];
            DstStartWeek = (DstWeek)(data[2] >> 4);
            DstStartDoW = (DstDoW)(data[2] & 0x0F);
            DstStartTime = data[3];
            DstEndMonth = (DstMonth)data[4];
            DstEndWeek = (DstWeek)(data[5] >> 4);
            DstEndDoW = (DstDoW)(data[5] & 0x0F);
            DstEndTime = data[6];
        }

        public string GetDSTRegion() { return Text(RegionKeys, region); }
        public string GetDSTStartWeek() { return Text(WeekKeys, (int)DstStartWeek - 1); }
        public string GetDSTEndWeek() { return Text(WeekKeys, (int)DstEndWeek - 1); }
        public string GetDSTStartDayOfWeek() { return Text(DoWKeys, (int)DstStartDoW); }
        public string GetDSTEndDayOfWeek() { return Text(DoWKeys, (int)DstEndDoW); }
        public string GetDSTStartMonth() { return MonthText(DstStartMonth); }
        public string GetDSTEndMonth() { return MonthText(DstEndMonth); }

        public void SetDSTRegion(string text) { region = Index(RegionKeys, text, region); }
        public void SetDSTStartWeek(string text) { DstStartWeek = (DstWeek)(Index(WeekKeys, text, (int)DstStartWeek - 1) + 1); }
        public void SetDSTEndWeek(string text) { DstEndWeek = (DstWeek)(Index(WeekKeys, text, (int)DstEndWeek - 1) + 1); }
        public void SetDSTStartDayOfWeek(string text) { DstStartDoW = (DstDoW)Index(DoWKeys, text, (int)DstStartDoW); }
        public void SetDSTEndDayOfWeek(string text) { DstEndDoW = (DstDoW)Index(DoWKeys, text, (int)DstEndDoW); }
        public void SetDSTStartMonth(string text) { DstStartMonth = ParseMonth(text, DstStartMonth); }
        public void SetDSTEndMonth(string text) { DstEndMonth = ParseMonth(text, DstEndMonth); }

        /// <summary>
        /// The localised text of keys[index], or an empty string out of range.
        /// </summary>
        private static string Text(string[] keys, int index)
        {
            return (index >= 0 && index < keys.Length) ? XMLResourceManager.Default.GetMLString(keys[index]) : string.Empty;
        }

        /// <summary>
        /// The index of the key whose localised text is text; current when none matches.
        /// </summary>
        private static int Index(string[] keys, string text, int current)
        {
            for (int i = 0; i < keys.Length; i++)
            {
                if (XMLResourceManager.Default.GetMLString(keys[i]) == text)
                {
                    return i;
                }
            }
            return current;
        }

        private static string MonthText(DstMonth month)
        {
            return XMLResourceManager.Default.GetMLString("MONTH_" + ((int)month).ToString("D2"));
        }

        private static DstMonth ParseMonth(string text, DstMonth current)
        {
            for (int m = 1; m <= 12; m++)
            {
                if (XMLResourceManager.Default.GetMLString("MONTH_" + m.ToString("D2")) == text)
                {
                    return (DstMonth)m;
                }
            }
            return current;
        }
    }
}
