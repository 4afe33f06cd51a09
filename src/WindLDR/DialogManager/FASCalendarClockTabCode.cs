/*
 * Sets up and drives the daylight saving time part of a calendar/clock settings tab, reached
 * through the IFASCalendarClockTab interface held in fasDialog. SetCalendarClockTab runs first: it
 * loads the region combo and builds a two-row grid (start row 0, end row 1) whose Week, Day, Month
 * and Time combo cells get localized item lists. The region handler then fills both rows from a
 * preset or clears them for custom entry. The enable checkbox handler switches the label, combo
 * and grid on or off and recolours the cells. The preset values are looked up from the same
 * resource keys as the item lists, so they match entries the combo cells already hold.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using WindLDR.Globals.ResourceManagement;

#pragma warning disable 0436
namespace WindLDR.DialogManager
{
    public class FASCalendarClockTabCode
    {
        #region Private Members

        /// <summary>
        /// Dialog whose controls and column indexes this class reads and writes; set once in the
        /// constructor.
        /// </summary>
        private IFASCalendarClockTab fasDialog;

        /// <summary>
        /// Shared resource manager that turns keys such as "DST_SUNDAY" into display strings, both
        /// for the item lists and for the preset values, so the two agree.
        /// </summary>
        private XMLResourceManager xmlResourceManager = XMLResourceManager.Default;

        // Time
        private const string TimeZeroSt = "0:00";
        /// <summary>
        /// The twenty-four whole hours "0:00" to "23:00" feed the Time combo cells, and the presets
        /// write the same strings, so preset values are always items of that list.
        /// </summary>
        private const string TimeOneSt = "1:00";
        private const string TimeTwoSt = "2:00";
        private const string TimeThreeSt = "3:00";
        private const string TimeFourSt = "4:00";
        private const string TimeFiveSt = "5:00";
        private const string TimeSixSt = "6:00";
        private const string TimeSevenSt = "7:00";
        private const string TimeEightSt = "8:00";
        private const string TimeNineSt = "9:00";
        private const string TimeTenSt = "10:00";
        private const string TimeElevenSt = "11:00";
        private const string TimeTwelveSt = "12:00";
        private const string TimeThirteenSt = "13:00";
        private const string TimeFourteenSt = "14:00";
        private const string TimeFifteenSt = "15:00";
        private const string TimeSixteenSt = "16:00";
        private const string TimeSeventeenSt = "17:00";
        private const string TimeEighteenSt = "18:00";
        private const string TimeNineteenSt = "19:00";
        private const string TimeTwentySt = "20:00";
        private const string TimeTwentyoneSt = "21:00";
        private const string TimeTwentytwoSt = "22:00";
        private const string TimeTwentythreeSt = "23:00";

        // Region
        private const int RegionIndexCustom = 0;
        /// <summary>
        /// These indexes must follow the order of regionItems in SetCalendarClockTab: Custom 0,
        /// USA/Canada 1, Europe 2, Australia 3.
        /// </summary>
        private const int RegionIndexUsaCanada = 1;
        private const int RegionIndexEurope = 2;
        private const int RegionIndexAustralia = 3;

        #endregion Private Members

        public FASCalendarClockTabCode(IFASCalendarClockTab objDialog)
        {
            fasDialog = objDialog;
        }

        /// <summary>
        /// Turns the whole DST section on or off from the checkbox and repaints the grid to match.
        /// </summary>
        public void chkEnableDaylightSavingTime_CheckedChanged(Object sender, EventArgs e)
        {
            // Moves the current cell to the read-only "Start" label cell, so no editable combo
            // cell stays active while the grid changes state.
            fasDialog.DgvDaylightSavingTime.CurrentCell = fasDialog.DgvDaylightSavingTime["colStartEndTime", 0];
            fasDialog.LblRegion.Enabled = fasDialog.ChkEnableDaylightSavingTime.Checked;
            fasDialog.CmbRegion.Enabled = fasDialog.ChkEnableDaylightSavingTime.Checked;
            // When the box is ticked, the grid is enabled only for the Custom region; for a preset
            // region it stays disabled as cmbRegion_SelectedIndexChanged left it.
            if (fasDialog.ChkEnableDaylightSavingTime.Checked)
            {
                if (fasDialog.CmbRegion.SelectedIndex == RegionIndexCustom)
                {
                    fasDialog.DgvDaylightSavingTime.Enabled = fasDialog.ChkEnableDaylightSavingTime.Checked;
                }
            }
            else
            {
                fasDialog.DgvDaylightSavingTime.Enabled = fasDialog.ChkEnableDaylightSavingTime.Checked;
            }

            // Cells are painted by hand, white when enabled and Gainsboro when disabled, so the
            // grid does not fall back to its default grey disabled look.
            Color enableColour = fasDialog.ChkEnableDaylightSavingTime.Checked ? Color.White : Color.Gainsboro;
            // Setting the colours of the cells such that there is no grey
            foreach (DataGridViewRow row in fasDialog.DgvDaylightSavingTime.Rows)
            {
                foreach (DataGridViewCell cell in row.Cells)
                {
                    cell.Style.BackColor = enableColour;
                }
            }

            // Both label cells in the start/end column stay Gainsboro in either state; after the
            // first toggle this replaces the Silver set in SetDSTSettingGridColumns.
            fasDialog.DgvDaylightSavingTime["colStartEndTime", 0].Style.BackColor = fasDialog.DgvDaylightSavingTime["colStartEndTime", 1].Style.BackColor = Color.Gainsboro;
        }

        /// <summary>
        /// Fills the start and end rows for the chosen region and locks the grid, or unlocks and
        /// clears it for custom entry.
        /// </summary>
        public void cmbRegion_SelectedIndexChanged(Object sender, EventArgs e)
        {
            // For example USA/Canada writes row 0 as DST_SECOND, DST_SUNDAY, MONTH_03 at 2:00 and
            // row 1 as DST_FIRST, DST_SUNDAY, MONTH_11 at 2:00.
            if (fasDialog.CmbRegion.SelectedIndex == RegionIndexUsaCanada) // USA or Canada
            {
                fasDialog.DgvDaylightSavingTime.Enabled = false;
                ConfigureDST("DST_SECOND", "DST_SUNDAY", "MONTH_03", TimeTwoSt, 0);
                ConfigureDST("DST_FIRST", "DST_SUNDAY", "MONTH_11", TimeTwoSt, 1);
                fasDialog.DgvDaylightSavingTime.CurrentCell = fasDialog.DgvDaylightSavingTime["colStartEndTime", 0];
            }
            else if (fasDialog.CmbRegion.SelectedIndex == RegionIndexEurope) // Europe
            {
                fasDialog.DgvDaylightSavingTime.Enabled = false;
                ConfigureDST("DST_LAST", "DST_SUNDAY", "MONTH_03", TimeOneSt, 0);
                ConfigureDST("DST_LAST", "DST_SUNDAY", "MONTH_10", TimeOneSt, 1);
                fasDialog.DgvDaylightSavingTime.CurrentCell = fasDialog.DgvDaylightSavingTime["colStartEndTime", 0];
            }
            else if (fasDialog.CmbRegion.SelectedIndex == RegionIndexAustralia)// Australia
            {
                fasDialog.DgvDaylightSavingTime.Enabled = false;
                ConfigureDST("DST_FIRST", "DST_SUNDAY", "MONTH_10", TimeTwoSt, 0);
                ConfigureDST("DST_FIRST", "DST_SUNDAY", "MONTH_04", TimeThreeSt, 1);
                fasDialog.DgvDaylightSavingTime.CurrentCell = fasDialog.DgvDaylightSavingTime["colStartEndTime", 0];
            }
            else
            {
                // Any index other than 1 to 3 lands here, Custom (0) and also -1 when nothing is
                // selected.
                fasDialog.DgvDaylightSavingTime.Enabled = true;
                foreach (DataGridViewRow row in fasDialog.DgvDaylightSavingTime.Rows)
                {
                    foreach (DataGridViewCell cell in row.Cells)
                    {
                        // Column 0 holds the Start/End labels, so only the four value columns are
                        // cleared.
                        if (cell.ColumnIndex != 0)
                        {
                            cell.Value = string.Empty;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Must run before the event handlers are used, because they index rows 0 and 1 that only
        /// exist after this call.
        /// </summary>
        public void SetCalendarClockTab()
        {
            // Set Region items
            string[] regionItems =
            {
                xmlResourceManager.GetMLString("CUSTOM_1"),
                xmlResourceManager.GetMLString("USA_OR_CANADA"),
                xmlResourceManager.GetMLString("EUROPE"),
                xmlResourceManager.GetMLString("AUSTRALIA"),
            };
            // The order of these items sets the meaning of every RegionIndex constant. No item is
            // selected here, so the combo starts with no region.
            Utility.AddItemsToComboBox(fasDialog.CmbRegion, regionItems);

            // Set DST column items
            SetDSTSettingGridColumns();
        }

        /// <summary>
        /// Makes one fixed-height, non-resizable row whose selection colours equal its normal
        /// colours, so a selected cell shows no highlight.
        /// </summary>
        private DataGridViewRow GetGridRow(DevComponents.DotNetBar.Controls.DataGridViewX grid)
        {
            DataGridViewRow row = new DataGridViewRow
            {
                DefaultCellStyle =
                {
                    BackColor = Color.White,
                    ForeColor = SystemColors.ControlText,
                    SelectionBackColor = Color.White,
                    SelectionForeColor = SystemColors.ControlText
                },
                Resizable = DataGridViewTriState.False,
                Height = grid.RowTemplate.Height
            };

            return row;
        }

        /// <summary>
        /// Replaces all rows with rowCount fresh rows and sizes the grid to fit them exactly.
        /// </summary>
        private void InitialiseDaylightSavingTimeGrid(DevComponents.DotNetBar.Controls.DataGridViewX grid, int rowCount)
        {
            grid.Rows.Clear();

            // Add rows for the DST settings grid
            for (int i = 0; i < rowCount; i++)
            {
                DataGridViewRow row = GetGridRow(grid);
                grid.Rows.Add(row);
            }

            // Sizes the grid to fit its rows exactly. Example: 2 rows with a template height of 22
            // and a header of 23 give 2*22 + 23 + 2 = 69 pixels.
            grid.Height = grid.Rows.Count * grid.RowTemplate.Height + grid.ColumnHeadersHeight + 2; // Two is added to cater for the bottom border

            // The start/end label column has no header; the other four headers are localized.
            grid.Columns[fasDialog.ColStartEndTime].HeaderText = string.Empty;
            grid.Columns[fasDialog.ColWeek].HeaderText = xmlResourceManager.GetMLString("WEEK");
            grid.Columns[fasDialog.ColDayOfTheWeek].HeaderText = xmlResourceManager.GetMLString("DAY_OF_THE_WEEK");
            grid.Columns[fasDialog.ColMonth].HeaderText = xmlResourceManager.GetMLString("MONTH");
            grid.Columns[fasDialog.ColTime].HeaderText = xmlResourceManager.GetMLString("TIME");
        }

        /// <summary>
        /// Builds the two DST rows and gives each value cell its own item list.
        /// </summary>
        private void SetDSTSettingGridColumns()
        {
            string[] week =
            {
                xmlResourceManager.GetMLString("DST_FIRST"),
                xmlResourceManager.GetMLString("DST_SECOND"),
                xmlResourceManager.GetMLString("DST_THIRD"),
                xmlResourceManager.GetMLString("DST_FOURTH"),
                xmlResourceManager.GetMLString("DST_FIFTH"),
                xmlResourceManager.GetMLString("DST_LAST"),
            };

            string[] dayOfTheWeek =
            {
                xmlResourceManager.GetMLString("DST_SUNDAY"),
                xmlResourceManager.GetMLString("DST_MONDAY"),
                xmlResourceManager.GetMLString("DST_TUESDAY"),
                xmlResourceManager.GetMLString("DST_WEDNESDAY"),
                xmlResourceManager.GetMLString("DST_THURSDAY"),
                xmlResourceManager.GetMLString("DST_FRIDAY"),
                xmlResourceManager.GetMLString("DST_SATURDAY"),
            };

            string[] month =
            {
                xmlResourceManager.GetMLString("MONTH_01"),
                xmlResourceManager.GetMLString("MONTH_02"),
                xmlResourceManager.GetMLString("MONTH_03"),
                xmlResourceManager.GetMLString("MONTH_04"),
                xmlResourceManager.GetMLString("MONTH_05"),
                xmlResourceManager.GetMLString("MONTH_06"),
                xmlResourceManager.GetMLString("MONTH_07"),
                xmlResourceManager.GetMLString("MONTH_08"),
                xmlResourceManager.GetMLString("MONTH_09"),
                xmlResourceManager.GetMLString("MONTH_10"),
                xmlResourceManager.GetMLString("MONTH_11"),
                xmlResourceManager.GetMLString("MONTH_12"),
            };

            string[] time =
            {
                TimeZeroSt,
                TimeOneSt,
                TimeTwoSt,
                TimeThreeSt,
                TimeFourSt,
                TimeFiveSt,
                TimeSixSt,
                TimeSevenSt,
                TimeEightSt,
                TimeNineSt,
                TimeTenSt,
                TimeElevenSt,
                TimeTwelveSt,
                TimeThirteenSt,
                TimeFourteenSt,
                TimeFifteenSt,
                TimeSixteenSt,
                TimeSeventeenSt,
                TimeEighteenSt,
                TimeNineteenSt,
                TimeTwentySt,
                TimeTwentyoneSt,
                TimeTwentytwoSt,
                TimeTwentythreeSt,
            };

            DevComponents.DotNetBar.Controls.DataGridViewX grid = fasDialog.DgvDaylightSavingTime;
            // Two rows only: row 0 is the start rule and row 1 the end rule, the indexes
            // ConfigureDST and both handlers use.
            InitialiseDaylightSavingTimeGrid(grid, 2);

            grid.Rows[0].Cells[fasDialog.ColStartEndTime].Value = xmlResourceManager.GetMLString("START_TIME") + ":";
            grid.Rows[0].Cells[fasDialog.ColStartEndTime].Style.BackColor = Color.Silver;

            grid.Rows[1].Cells[fasDialog.ColStartEndTime].Value = xmlResourceManager.GetMLString("END_TIME") + ":";
            grid.Rows[1].Cells[fasDialog.ColStartEndTime].Style.BackColor = Color.Silver;

            // The item lists go on each cell, not on the column, because
            // InitialiseDaylightSavingTimeGrid has just created the rows. The casts need these
            // four columns to be combo box columns. MaxDropDownItems is set to the list length so
            // every entry shows without scrolling (6, 7, 12 and 24).
            for (int rowIndex = 0; rowIndex < grid.Rows.Count; rowIndex++)
            {
                ((DataGridViewComboBoxCell)grid.Rows[rowIndex].Cells[fasDialog.ColWeek]).Items.AddRange(week);
                ((DataGridViewComboBoxCell)grid.Rows[rowIndex].Cells[fasDialog.ColWeek]).MaxDropDownItems = week.Length;

                ((DataGridViewComboBoxCell)grid.Rows[rowIndex].Cells[fasDialog.ColDayOfTheWeek]).Items.AddRange(dayOfTheWeek);
                ((DataGridViewComboBoxCell)grid.Rows[rowIndex].Cells[fasDialog.ColDayOfTheWeek]).MaxDropDownItems = dayOfTheWeek.Length;
                
                ((DataGridViewComboBoxCell)grid.Rows[rowIndex].Cells[fasDialog.ColMonth]).Items.AddRange(month);
                ((DataGridViewComboBoxCell)grid.Rows[rowIndex].Cells[fasDialog.ColMonth]).MaxDropDownItems = month.Length;
                
                ((DataGridViewComboBoxCell)grid.Rows[rowIndex].Cells[fasDialog.ColTime]).Items.AddRange(time);
                ((DataGridViewComboBoxCell)grid.Rows[rowIndex].Cells[fasDialog.ColTime]).MaxDropDownItems = time.Length;
            }
        }

        /// <summary>
        /// Writes one row of a preset. The value columns are looked up by name here, so these names
        /// must stay the names of the columns behind ColWeek, ColDayOfTheWeek, ColMonth and
        /// ColTime.
        /// </summary>
        private void ConfigureDST(string week, string dayofWeek, string month, string time, int row)
        {
            fasDialog.DgvDaylightSavingTime["colWeek", row].Value = xmlResourceManager.GetMLString(week);
            fasDialog.DgvDaylightSavingTime["colDayOfTheWeek", row].Value = xmlResourceManager.GetMLString(dayofWeek);
            fasDialog.DgvDaylightSavingTime["colMonth", row].Value = xmlResourceManager.GetMLString(month);
            // The time goes in as given, without a resource lookup, because the Time items are the
            // literal time constants.
            fasDialog.DgvDaylightSavingTime["colTime", row].Value = time;
        }
    }
}
