/*
 * Moves calendar-clock settings between an FAS_FC6A_Book object and the controls of the inherited
 * calendar-clock tab. SetData fills the time-zone check box and combo and the two-row
 * daylight-saving grid, where row 0 is the start and row 1 the end. GetData reads the same
 * controls back into the object. The stored time zone is four times the whole hour count shown,
 * and DST times are whole hours shown as "H:00".
 */
using System;
using System.Windows.Forms;
using WindLDR.Globals;
using WindLDR.Globals.ResourceManagement;
using WindLDR.DataClasses.PLCs;
using WindLDR.DataClasses.PLCs.FunctionAreaSettings;


namespace WindLDR.DialogManager.FC6ABook
{
    internal class CalendarClockTab : UctrlCalendarClock
    {
        public bool SetData(FAS_FC6A_Book objFAS)
        {
            _ = chkSpecifyTimeZone.Checked = objFAS.SpecifyTimeZone;

            if (objFAS.SpecifyTimeZone)
            {
                // Integer division truncates toward zero, so a stored 36 shows as 9 and 38 also
                // shows as 9.
                int iValue = objFAS.TimeZone / 4;

                // Negative hours get their minus sign from ToString, while zero and positive hours
                // get an explicit "+", so 0 displays with "+0".
                if (iValue < 0)
                {
                    _ = cmbTimeZone.Text = string.Format(XMLResourceManager.Default.GetMLString("UTC_0"), (iValue).ToString());
                }
                else
                {
                    _ = cmbTimeZone.Text = string.Format(XMLResourceManager.Default.GetMLString("UTC_0"), "+" + (iValue).ToString());
                }
            }

            chkEnableDaylightSavingTime.Checked = objFAS.DSTSetting.DstEnabled;
            _ = cmbRegion.SelectedItem = objFAS.DSTSetting.GetDSTRegion();
            _ = this.dgvDaylightSavingTime["colWeek", 0].Value = objFAS.DSTSetting.GetDSTStartWeek();
            _ = this.dgvDaylightSavingTime["colWeek", 1].Value = objFAS.DSTSetting.GetDSTEndWeek();
            _ = this.dgvDaylightSavingTime["colMonth", 0].Value = objFAS.DSTSetting.GetDSTStartMonth();
            _ = this.dgvDaylightSavingTime["colMonth", 1].Value = objFAS.DSTSetting.GetDSTEndMonth();
            _ = this.dgvDaylightSavingTime["colDayOfTheWeek", 0].Value = objFAS.DSTSetting.GetDSTStartDayOfWeek();
            _ = this.dgvDaylightSavingTime["colDayOfTheWeek", 1].Value = objFAS.DSTSetting.GetDSTEndDayOfWeek();

            // Only the start time is tested for 24; when it matches, both time cells are left
            // blank.
            if (objFAS.DSTSetting.DstStartTime != 24)
            {
                _ = this.dgvDaylightSavingTime["colTime", 0].Value = objFAS.DSTSetting.DstStartTime.ToString() + ":00";
                _ = this.dgvDaylightSavingTime["colTime", 1].Value = objFAS.DSTSetting.DstEndTime.ToString() + ":00";
            }
            else
            {
                _ = this.dgvDaylightSavingTime["colTime", 0].Value = string.Empty;
                _ = this.dgvDaylightSavingTime["colTime", 1].Value = string.Empty;
            }

            return true;
        }

        public bool GetData(FAS_FC6A_Book objFAS)
        {
            objFAS.SpecifyTimeZone = chkSpecifyTimeZone.Checked;

            if (chkSpecifyTimeZone.Checked == true)
            {
                // Formatting the resource string with an empty argument leaves only its fixed
                // text, which is stripped to leave the signed number. For example, "+9" parses to
                // 9 and is stored as 36, the inverse of SetData's division.
                objFAS.TimeZone = int.Parse(cmbTimeZone.Text.Replace(string.Format(XMLResourceManager.Default.GetMLString("UTC_0"), string.Empty), string.Empty)) * 4;
            }
            else
            {
                objFAS.TimeZone = 0;
            }

            // An unchecked box resets all DST fields through Initialize instead of reading the
            // grid.
            if (chkEnableDaylightSavingTime.Checked == true)
            {
                objFAS.DSTSetting.DstEnabled = true;

                objFAS.DSTSetting.SetDSTRegion(cmbRegion.SelectedItem.ToString());
                objFAS.DSTSetting.SetDSTStartWeek(this.dgvDaylightSavingTime["colWeek", 0].Value.ToString());
                objFAS.DSTSetting.SetDSTEndWeek(this.dgvDaylightSavingTime["colWeek", 1].Value.ToString());
                objFAS.DSTSetting.SetDSTStartMonth(this.dgvDaylightSavingTime["colMonth", 0].Value.ToString());
                objFAS.DSTSetting.SetDSTEndMonth(this.dgvDaylightSavingTime["colMonth", 1].Value.ToString());
                objFAS.DSTSetting.SetDSTStartDayOfWeek(this.dgvDaylightSavingTime["colDayOfTheWeek", 0].Value.ToString());
                objFAS.DSTSetting.SetDSTEndDayOfWeek(this.dgvDaylightSavingTime["colDayOfTheWeek", 1].Value.ToString());

                // Only the hour part before the colon is kept, so "3:00" stores 3 and any minutes
                // are dropped.
                string[] startTime = this.dgvDaylightSavingTime["colTime", 0].Value.ToString().Split(':');
                string[] endTime = this.dgvDaylightSavingTime["colTime", 1].Value.ToString().Split(':');

                objFAS.DSTSetting.DstStartTime = int.Parse(startTime[0]);
                objFAS.DSTSetting.DstEndTime = int.Parse(endTime[0]);
            }
            else
            {
                objFAS.DSTSetting.Initialize();
            }

            // Both methods return true on every path that completes.
            return true;
        }
    }
}
