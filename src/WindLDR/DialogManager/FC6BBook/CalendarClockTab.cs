/*
 * Moves calendar and clock settings between an FC6A function-area-settings object and the
 * inherited calendar/clock controls. SetData fills the time zone box, the daylight-saving
 * checkbox, the region and the two-row DST grid from the object, and GetData parses those controls
 * back into it. Row 0 of the grid holds the DST start and row 1 the DST end, and both methods
 * depend on that layout and on the grid's column names. The object keeps the time zone as four
 * times the whole-number offset shown in the box.
 */
using System;
using System.Windows.Forms;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;

namespace WindLDR.DialogManager.FC6BBook
{
    class CalendarClockTab : UctrlCalendarClock 
    {
        #region Methods

        /// <summary>
        /// Pass data to this local instance of the control
        /// </summary>
        /// <param name="objFAS">FAS containing data to set</param>
        /// <returns>True if successful, false if otherwise</returns>
        public bool SetData(WindLDR.DataClasses.PLCs.FunctionAreaSettings.FAS_FC6A objFAS)
        {
            this.chkSpecifyTimeZone.Checked = objFAS.SpecifyTimeZone;
            if (objFAS.SpecifyTimeZone)
            {
                // The stored value is divided by 4 with truncation toward zero, so -20 gives -5
                // and 22 gives 5. A negative offset already carries its minus sign, so only
                // non-negative offsets get an explicit "+" below.
                int iTZOffset = objFAS.TimeZone / 4;
                if (iTZOffset < 0)
                    this.cmbTimeZone.Text = String.Format(XMLResourceManager.Default.GetMLString("UTC_0"), iTZOffset);
                else
                    this.cmbTimeZone.Text = String.Format(XMLResourceManager.Default.GetMLString("UTC_0"), "+" + iTZOffset.ToString());
            }

            // Set DST option menus
            this.chkEnableDaylightSavingTime.Checked = objFAS.DSTSetting.DstEnabled;
            this.cmbRegion.SelectedItem = objFAS.DSTSetting.GetDSTRegion();

            // Start DST
            this.dgvDaylightSavingTime["colWeek", 0].Value = objFAS.DSTSetting.GetDSTStartWeek();
            this.dgvDaylightSavingTime["colMonth", 0].Value = objFAS.DSTSetting.GetDSTStartMonth();
            this.dgvDaylightSavingTime["colDayOfTheWeek", 0].Value = objFAS.DSTSetting.GetDSTStartDayOfWeek();

            // End DST
            this.dgvDaylightSavingTime["colWeek", 1].Value = objFAS.DSTSetting.GetDSTEndWeek();
            this.dgvDaylightSavingTime["colMonth", 1].Value = objFAS.DSTSetting.GetDSTEndMonth();
            this.dgvDaylightSavingTime["colDayOfTheWeek", 1].Value = objFAS.DSTSetting.GetDSTEndDayOfWeek();

            // Time
            if (objFAS.DSTSetting.DstStartTime != 24)
            {
                // Only the start time decides this branch, and each hour is shown as "h:00", so 2
                // becomes "2:00".
                this.dgvDaylightSavingTime["colTime", 0].Value = objFAS.DSTSetting.DstStartTime.ToString() + ":00";
                this.dgvDaylightSavingTime["colTime", 1].Value = objFAS.DSTSetting.DstEndTime.ToString() + ":00";
            }
            else
            {
                // A start time of 24 leaves both time cells blank.
                this.dgvDaylightSavingTime["colTime", 0].Value = string.Empty;
                this.dgvDaylightSavingTime["colTime", 1].Value = string.Empty;
            }

            return true;
        }

        /// <summary>
        /// Pass data to this local instance of the control
        /// </summary>
        /// <param name="objFAS"> FAS to get the data into </param>
        /// <returns>True if successful, false if otherwise</returns>
        public bool GetData(WindLDR.DataClasses.PLCs.FunctionAreaSettings.FAS_FC6A objFAS)
        {
            objFAS.SpecifyTimeZone =
                this.chkSpecifyTimeZone.Checked;
            // The box text must match the localized "UTC_0" pattern, or int.Parse throws. The
            // pattern's text, formatted with an empty argument, is stripped out to leave the
            // signed number: "+5" parses to 5 and is stored as 20.
            if (this.chkSpecifyTimeZone.Checked)
                objFAS.TimeZone = int.Parse(this.cmbTimeZone.Text.Replace(String.Format(XMLResourceManager.Default.GetMLString("UTC_0"), string.Empty), string.Empty)) * 4;
            else
                objFAS.TimeZone = 0;

            // Get DST data
            if (this.chkEnableDaylightSavingTime.Checked)
            {
                objFAS.DSTSetting.DstEnabled = true;
                objFAS.DSTSetting.SetDSTRegion(cmbRegion.SelectedItem.ToString());


                // Start DST
                objFAS.DSTSetting.SetDSTStartWeek(this.dgvDaylightSavingTime["colWeek", 0].Value.ToString());
                objFAS.DSTSetting.SetDSTStartMonth(this.dgvDaylightSavingTime["colMonth", 0].Value.ToString());
                objFAS.DSTSetting.SetDSTStartDayOfWeek(this.dgvDaylightSavingTime["colDayOfTheWeek", 0].Value.ToString());
                // End DST
                objFAS.DSTSetting.SetDSTEndWeek(this.dgvDaylightSavingTime["colWeek", 1].Value.ToString());
                objFAS.DSTSetting.SetDSTEndMonth(this.dgvDaylightSavingTime["colMonth", 1].Value.ToString());
                objFAS.DSTSetting.SetDSTEndDayOfWeek(this.dgvDaylightSavingTime["colDayOfTheWeek", 1].Value.ToString());
                // Time
                string[] startTime = this.dgvDaylightSavingTime["colTime", 0].Value.ToString().Split(':');
                string[] endTime = this.dgvDaylightSavingTime["colTime", 1].Value.ToString().Split(':');
                // Only the hour before the colon is kept, so "3:00" stores 3 and the minutes part
                // is ignored.
                objFAS.DSTSetting.DstStartTime = int.Parse(startTime[0]);
                objFAS.DSTSetting.DstEndTime = int.Parse(endTime[0]);


            }
            else
            {
                // With DST off, Initialize is called instead of copying the grid, so values left
                // in the grid are not saved.
                objFAS.DSTSetting.Initialize();
            }

            return true;
        }

        #endregion Methods
    }
}
