/*
 * Builds the settings page for the time zone and daylight saving time. The constructor fills the
 * region and UTC offset lists and builds a two-row grid for the start and end rules. The Load
 * handler sizes the grid and applies the initial enabled state. The checkbox and region handlers
 * then keep the grid's enabled state, colors and cell values in step, with presets filled through
 * SetDST. Callers use ValidateData to check that, when daylight saving is on, no grid cell is
 * blank.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using WindLDR.Globals;
using WindLDR.Globals.ResourceManagement;

namespace WindLDR.DialogManager
{
    public partial class UctrlCalendarClock : UserControl
    {
        public UctrlCalendarClock()
        {
            InitializeComponent();

            // Skips every resource lookup below when the control is hosted by the designer, so
            // only the designer-built layout is shown there.
            if (DesignMode) { return; }

            string[] m_strComboBoxItems = new string[4];

            m_strComboBoxItems[0] = XMLResourceManager.Default.GetMLString("CUSTOM_1"); ;
            m_strComboBoxItems[1] = XMLResourceManager.Default.GetMLString("USA_OR_CANADA"); ;
            m_strComboBoxItems[2] = XMLResourceManager.Default.GetMLString("EUROPE"); ;
            m_strComboBoxItems[3] = XMLResourceManager.Default.GetMLString("AUSTRALIA");

            // Region items are the localized strings themselves. The handlers below find the
            // selected region by comparing SelectedItem to these same lookups, so the keys must
            // stay in step.
            Utility.AddItemsToComboBox(cmbRegion, m_strComboBoxItems);

            // Adds offsets from +14 down to +0 and then -1 to -12, which is 27 entries in all,
            // each formatted through the localized UTC_0 pattern.
            for (int k = 14; k >= 0; k--) { cmbTimeZone.Items.Add(String.Format(XMLResourceManager.Default.GetMLString("UTC_0"), ("+" + k.ToString()))); }

            for (int k = 1; k <= 12; k++) { cmbTimeZone.Items.Add(String.Format(XMLResourceManager.Default.GetMLString("UTC_0"), ("-" + k.ToString()))); }

            // Preselects the item that matches the machine's base offset. The "+0;-0;" format
            // gives "+9" for 9 and "-5" for -5, the same text the loops build. TimeSpan.Hours
            // drops minutes, so an offset of +5:30 selects "+5".
            cmbTimeZone.Text = String.Format(XMLResourceManager.Default.GetMLString("UTC_0"), TimeZoneInfo.Local.BaseUtcOffset.Hours.ToString("+0;-0;"));
            
            // Must run after InitializeComponent, because it fills the grid's columns created
            // there.
            InitializeDaylightSavingTime();
        }

        /// <summary>
        /// Hides the Component.DesignMode property and instead treats the "DefaultDomain" app
        /// domain name as the sign of a designer host.
        /// </summary>
        private bool DesignMode
        {
            get
            {
                if (System.AppDomain.CurrentDomain.FriendlyName == "DefaultDomain")
                { return true; }
                else
                { return false; }
            }
        }

        /// <summary>
        /// Hides the time zone heading, the Specify Time Zone checkbox, the label-and-combo row and
        /// the spacer under them, so only the daylight saving section stays visible.
        /// </summary>
        public void HideTimeZone()
        {
            lblTimeZone.Visible = itemContainer1.Visible = itemContainer2.Visible = labelItem1.Visible = false;
        }

        private void InitializeDaylightSavingTime()
        {
            // Row order in each list is the order the combo cells show. SetDST picks values by
            // these same resource keys, so a preset value matches one of these items.
            string[] Weeks = new string[] { XMLResourceManager.Default.GetMLString("DST_FIRST"), 
                                            XMLResourceManager.Default.GetMLString("DST_SECOND"), 
                                            XMLResourceManager.Default.GetMLString("DST_THIRD"), 
                                            XMLResourceManager.Default.GetMLString("DST_FOURTH"), 
                                            XMLResourceManager.Default.GetMLString("DST_FIFTH"), 
                                            XMLResourceManager.Default.GetMLString("DST_LAST") };
            string[] DayOfTheWeeks = new string[] { XMLResourceManager.Default.GetMLString("DST_SUNDAY"), 
                                                    XMLResourceManager.Default.GetMLString("DST_MONDAY"), 
                                                    XMLResourceManager.Default.GetMLString("DST_TUESDAY"), 
                                                    XMLResourceManager.Default.GetMLString("DST_WEDNESDAY"), 
                                                    XMLResourceManager.Default.GetMLString("DST_THURSDAY"), 
                                                    XMLResourceManager.Default.GetMLString("DST_FRIDAY"), 
                                                    XMLResourceManager.Default.GetMLString("DST_SATURDAY") };
            string[] Months = new string[] { XMLResourceManager.Default.GetMLString("MONTH_01"), 
                                             XMLResourceManager.Default.GetMLString("MONTH_02"), 
                                             XMLResourceManager.Default.GetMLString("MONTH_03"), 
                                             XMLResourceManager.Default.GetMLString("MONTH_04"), 
                                             XMLResourceManager.Default.GetMLString("MONTH_05"), 
                                             XMLResourceManager.Default.GetMLString("MONTH_06"), 
                                             XMLResourceManager.Default.GetMLString("MONTH_07"), 
                                             XMLResourceManager.Default.GetMLString("MONTH_08"), 
                                             XMLResourceManager.Default.GetMLString("MONTH_09"), 
                                             XMLResourceManager.Default.GetMLString("MONTH_10"), 
                                             XMLResourceManager.Default.GetMLString("MONTH_11"), 
                                             XMLResourceManager.Default.GetMLString("MONTH_12") };
            // Times are literal hour strings, not localized, and SetDST passes them unchanged, so
            // preset times must be spelled exactly as here, e.g. "2:00".
            string[] Times = new string[] { "0:00",
                                            "1:00",
                                            "2:00",
                                            "3:00",
                                            "4:00",
                                            "5:00",
                                            "6:00",
                                            "7:00",
                                            "8:00",
                                            "9:00",
                                            "10:00",
                                            "11:00",
                                            "12:00",
                                            "13:00",
                                            "14:00",
                                            "15:00",
                                            "16:00",
                                            "17:00",
                                            "18:00",
                                            "19:00",
                                            "20:00",
                                            "21:00",
                                            "22:00",
                                            "23:00" };

            dgvDaylightSavingTime.Rows.Clear();

            // Row 0 holds the start rule and row 1 the end rule. SetDST, ValidateData and the
            // checkbox handler all index rows by these positions.
            for (int k = 0; k < 2; k++) { dgvDaylightSavingTime.Rows.Add(CreateRow(dgvDaylightSavingTime)); }

            dgvDaylightSavingTime.Columns["colStartEndTime"].HeaderText = string.Empty;
            dgvDaylightSavingTime.Columns["colWeek"].HeaderText = XMLResourceManager.Default.GetMLString("WEEK");
            dgvDaylightSavingTime.Columns["colDayOfTheWeek"].HeaderText = XMLResourceManager.Default.GetMLString("DAY_OF_THE_WEEK");
            dgvDaylightSavingTime.Columns["colMonth"].HeaderText = XMLResourceManager.Default.GetMLString("MONTH");
            dgvDaylightSavingTime.Columns["colTime"].HeaderText = XMLResourceManager.Default.GetMLString("TIME");

            // The first column is read-only and only labels the row. The Silver set here is later
            // replaced by Gainsboro in chkEnableDaylightSavingTime_CheckedChanged.
            dgvDaylightSavingTime.Rows[0].Cells["colStartEndTime"].Value = XMLResourceManager.Default.GetMLString("START_TIME") + ":";
            dgvDaylightSavingTime.Rows[0].Cells["colStartEndTime"].Style.BackColor = Color.Silver;
            dgvDaylightSavingTime.Rows[1].Cells["colStartEndTime"].Value = XMLResourceManager.Default.GetMLString("END_TIME") + ":";
            dgvDaylightSavingTime.Rows[1].Cells["colStartEndTime"].Style.BackColor = Color.Silver;
            
            // Items are added per cell rather than per column. MaxDropDownItems equals the list
            // length, so each dropdown shows every choice without scrolling, e.g. all 24 times.
            for (int k = 0; k < dgvDaylightSavingTime.Rows.Count; k++)
            {
                ((DataGridViewComboBoxCell)dgvDaylightSavingTime.Rows[k].Cells["colWeek"]).Items.AddRange(Weeks);
                ((DataGridViewComboBoxCell)dgvDaylightSavingTime.Rows[k].Cells["colWeek"]).MaxDropDownItems = Weeks.Length;

                ((DataGridViewComboBoxCell)dgvDaylightSavingTime.Rows[k].Cells["colDayOfTheWeek"]).Items.AddRange(DayOfTheWeeks);
                ((DataGridViewComboBoxCell)dgvDaylightSavingTime.Rows[k].Cells["colDayOfTheWeek"]).MaxDropDownItems = DayOfTheWeeks.Length;

                ((DataGridViewComboBoxCell)dgvDaylightSavingTime.Rows[k].Cells["colMonth"]).Items.AddRange(Months);
                ((DataGridViewComboBoxCell)dgvDaylightSavingTime.Rows[k].Cells["colMonth"]).MaxDropDownItems = Months.Length;

                ((DataGridViewComboBoxCell)dgvDaylightSavingTime.Rows[k].Cells["colTime"]).Items.AddRange(Times);
                ((DataGridViewComboBoxCell)dgvDaylightSavingTime.Rows[k].Cells["colTime"]).MaxDropDownItems = Times.Length;
            }
        }

        /// <summary>
        /// Builds a row whose selection colors equal its normal colors, so selecting a cell does
        /// not change how it looks, and whose height comes from the grid's row template.
        /// </summary>
        private DataGridViewRow CreateRow(DataGridViewX grid)
        {
            DataGridViewRow row = new DataGridViewRow();

            row.DefaultCellStyle.BackColor = row.DefaultCellStyle.SelectionBackColor = Color.White;
            row.DefaultCellStyle.ForeColor = row.DefaultCellStyle.SelectionForeColor = SystemColors.ControlText;
            row.Resizable = DataGridViewTriState.False;
            row.Height = grid.RowTemplate.Height;

            return row;
        }

        /// <summary>
        /// Returns true at once when daylight saving is off. Otherwise it stops at the first cell
        /// whose text is empty, focuses and selects that cell, shows an error box and returns
        /// false.
        /// </summary>
        public bool ValidateData()
        {
            if (chkEnableDaylightSavingTime.Checked)
            {
                foreach (DataGridViewRow row in dgvDaylightSavingTime.Rows)
                {
                    foreach (DataGridViewCell cell in row.Cells)
                    {
                        // The label column always holds text, so only the four rule columns can
                        // fail here, as they do after the Custom region clears them.
                        if (cell.Value.ToString() == string.Empty)
                        {
                            dgvDaylightSavingTime.Focus();
                            dgvDaylightSavingTime[cell.ColumnIndex, row.Index].Selected = true;
                            MessageBox.Show(XMLResourceManager.Default.GetMLString("DST_ERROR_0", "There is an unconfigured setting."), XMLResourceManager.Default.GetMLString("IDS_WINDLDR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return false;
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Runs after the constructor has added both rows, so the grid can be sized to its content.
        /// It then calls the checkbox handler directly to apply the initial enabled state and
        /// colors.
        /// </summary>
        private void UctrlCalendarClock_Load(object sender, EventArgs e)
        {
            if (DesignMode) { return; }
            AdjustGridSize(dgvDaylightSavingTime);
            chkEnableDaylightSavingTime_CheckedChanged(chkEnableDaylightSavingTime, new EventArgs());
        }

        private void chkEnableDaylightSavingTime_CheckedChanged(object sender, EventArgs e)
        {
            // The region picker is usable only while daylight saving is enabled.
            lblRegion.Enabled = cmbRegion.Enabled = chkEnableDaylightSavingTime.Checked;

            if (chkEnableDaylightSavingTime.Checked)
            {
                // When the region is a preset, the grid is left as the region handler set it,
                // which is disabled. Only Custom makes it editable and moves the current cell to
                // the top-left.
                if (cmbRegion.SelectedItem.Equals(XMLResourceManager.Default.GetMLString("CUSTOM_1")))
                {
                    dgvDaylightSavingTime.Enabled = true;
                    dgvDaylightSavingTime.CurrentCell = dgvDaylightSavingTime["colStartEndTime", 0];
                }
            }
            else
            {
                dgvDaylightSavingTime.Enabled = false;
            }

            // White marks the cells as active and Gainsboro as inactive. The loop paints every
            // cell, including the label column.
            Color backColor = chkEnableDaylightSavingTime.Checked ? Color.White : Color.Gainsboro;

            foreach (DataGridViewRow row in dgvDaylightSavingTime.Rows)
            {
                foreach (DataGridViewCell cell in row.Cells)
                {
                    cell.Style.BackColor = backColor;
                }
            }

            // Repaints both label cells gray after the loop, so they look read-only whether
            // daylight saving is on or off.
            dgvDaylightSavingTime["colStartEndTime", 0].Style.BackColor = dgvDaylightSavingTime["colStartEndTime", 1].Style.BackColor = Color.Gainsboro;
        }

        /// <summary>
        /// Each preset locks the grid and writes both rules, with row 0 for start and row 1 for
        /// end. For example, USA or Canada starts on the second Sunday of March at 2:00 and ends on
        /// the first Sunday of November at 2:00.
        /// </summary>
        private void cmbRegion_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbRegion.SelectedItem.Equals(XMLResourceManager.Default.GetMLString("USA_OR_CANADA")))
            {
                dgvDaylightSavingTime.Enabled = false;

                SetDST("DST_SECOND", "DST_SUNDAY", "MONTH_03", "2:00", 0);
                SetDST("DST_FIRST", "DST_SUNDAY", "MONTH_11", "2:00", 1);
            }
            else if (cmbRegion.SelectedItem.Equals(XMLResourceManager.Default.GetMLString("EUROPE")))
            {
                dgvDaylightSavingTime.Enabled = false;

                SetDST("DST_LAST", "DST_SUNDAY", "MONTH_03", "1:00", 0);
                SetDST("DST_LAST", "DST_SUNDAY", "MONTH_10", "1:00", 1);
            }
            else if (cmbRegion.SelectedItem.Equals(XMLResourceManager.Default.GetMLString("AUSTRALIA")))
            {
                dgvDaylightSavingTime.Enabled = false;

                SetDST("DST_FIRST", "DST_SUNDAY", "MONTH_10", "2:00", 0);
                SetDST("DST_FIRST", "DST_SUNDAY", "MONTH_04", "3:00", 1);
            }
            else
            {
                // Custom unlocks the grid and blanks every rule cell except column 0, which holds
                // the Start and End labels. ValidateData then rejects the page until each blank
                // cell is chosen.
                dgvDaylightSavingTime.Enabled = true;

                foreach (DataGridViewRow row in dgvDaylightSavingTime.Rows)
                {
                    foreach (DataGridViewCell cell in row.Cells)
                    {
                        if (cell.ColumnIndex != 0)
                        { cell.Value = string.Empty; }
                    }
                }
            }
        }

        /// <summary>
        /// The label and the offset combo can be used only while Specify Time Zone is checked.
        /// </summary>
        private void chkSpecifyTimeZone_CheckedChanged(object sender, DevComponents.DotNetBar.CheckBoxChangeEventArgs e)
        {
            lblTimeZone2.Enabled = cmbTimeZone.Enabled = chkSpecifyTimeZone.Checked;
        }

        /// <summary>
        /// Takes resource keys rather than display text for week, day and month, and looks them up
        /// so that they match the combo items. The time is stored as given. The row argument is 0
        /// for start or 1 for end.
        /// </summary>
        private void SetDST(string week, string dayofWeek, string month, string time, int row)
        {
            dgvDaylightSavingTime["colWeek", row].Value = XMLResourceManager.Default.GetMLString(week);
            dgvDaylightSavingTime["colDayOfTheWeek", row].Value = XMLResourceManager.Default.GetMLString(dayofWeek);
            dgvDaylightSavingTime["colMonth", row].Value = XMLResourceManager.Default.GetMLString(month);
            dgvDaylightSavingTime["colTime", row].Value = time;
        }

        /// <summary>
        /// Fits the grid to its content. Width is the sum of the column widths plus 3. Height is
        /// rows times row height, plus the header, plus 2. With 2 rows of 21 and a header of 20,
        /// that gives 2*21+20+2 = 64.
        /// </summary>
        private void AdjustGridSize(DataGridViewX grid)
        {
            int nWidthSize = 0;

            for (int k = 0; k < grid.Columns.Count; k++) { nWidthSize = nWidthSize + grid.Columns[k].Width; }

            grid.Width = nWidthSize + 3;
            grid.Height = (grid.Rows.Count * grid.RowTemplate.Height) + grid.ColumnHeadersHeight + 2;
        }
    }
}
