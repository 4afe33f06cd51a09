using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

namespace WindLDR.DialogManager
{
    /// <summary>
    /// This interface contains all controls on the Calendar/Clock tab page in the FAS
    /// </summary>
    public interface IFASCalendarClockTab
    {
        /// <summary>
        /// The region combo box and the daylight saving time grid.
        /// </summary>
        LabelX LblRegion { get; }
        ComboBoxEx CmbRegion { get; }
        DataGridViewX DgvDaylightSavingTime { get; }
        CheckBoxX ChkEnableDaylightSavingTime { get; }
        DataGridViewX SelectedGrid { get; set; }
        /// <summary>
        /// Column indices into the daylight saving time grid.
        /// </summary>
        int ColStartEndTime { get; }
        int ColWeek { get; }
        int ColDayOfTheWeek { get; }
        int ColMonth { get; }
        int ColTime { get; }
    }
}
