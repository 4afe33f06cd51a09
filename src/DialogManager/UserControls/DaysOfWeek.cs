/*
 * Plain data holder for one weekday entry: tab index, day index, start flag and tool-tip texts.
 */
namespace DialogManager.UserControls
{
    public class DaysOfWeek
    {
        public int TabIndex { get; set; }
        public bool IsStartON { get; set; }
        public int DayIndex { get; set; }
        public string HoursToolTip { get; set; }
        public string MinutesToolTip { get; set; }
    }
}
