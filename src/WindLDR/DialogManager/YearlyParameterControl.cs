/*
 * Keeps one YearParameters object and a panel of ON and OFF date inputs in step.
 * LoadParameterSetting copies the object's values into the controls while their change handlers
 * are detached, then attaches the handlers. From then on, each handler writes its control's value
 * back into the same object and calls DelUpdatePreviewSetting. Much of the code decides which
 * inputs are enabled, based on the Yearly and Monthly boxes, the Day / Day-of-week / End-of-month
 * radios and the specify-ON-duration box. Day-of-week names are turned into 0–6 keys, and back,
 * through one shared dictionary filled from localized resource strings.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WindLDR.Globals;
using WindLDR.Globals.ResourceManagement;
using CommonClasses.DataClasses;
using DevComponents.DotNetBar.Controls;

namespace WindLDR.DialogManager
{
    public partial class YearlyParameterControl : System.Windows.Forms.UserControl
    {
        #region Variable Declaration

        /// <summary>
        /// Defaults to true. Only InitializeSpecifyOnDuration reads it, so a value set through
        /// IsPulseOutputChecked takes effect only if it is set before LoadParameterSetting.
        /// </summary>
        private bool isPulseOutputChecked = true;
        /// <summary>
        /// Maps position keys 0 to 6 to the localized day names. Only the ON combo initializer
        /// fills it, but both the ON and OFF conversions look names up here.
        /// </summary>
        private Dictionary<int, string> dayOfWeekString = new Dictionary<int, string>();
        // To find the current status of checkbox - checked or not checked 
        private YearParameters paraData;
        /// <summary>
        /// Used while Monthly is toggled to decide whether Yearly should be cleared again when
        /// Monthly is unchecked. It is true when no restore is pending.
        /// </summary>
        private bool isPreviousStatus;

        #endregion Variable Declaration

        #region Delegate Declaration

        /// <summary>
        /// Callback the host assigns. Every change handler invokes it directly, and invoking a null
        /// delegate throws, so it must be set before LoadParameterSetting runs and before any user
        /// edit.
        /// </summary>
        public delegate void delUpdatePreviewSetting();
        public delUpdatePreviewSetting DelUpdatePreviewSetting;

        /// <summary>
        /// Tells EnableDisableRadioButtons which radio raised the change, and so which three inputs
        /// to toggle. On* members act on the ON panel and Off* members on the OFF panel.
        /// </summary>
        private enum RadioButtonType
        {
            OnDay,
            OnDayOfWeek,
            OnEndOfMonth,
            OffDay,
            OffDayOfWeek,
            OffEndOfMonth
        }

        #endregion Delegate Declaration

        #region Constructor

        /// <summary>
        /// Supplies the localized text for the month, week-number and day-name combo items, looked
        /// up by resource key.
        /// </summary>
        private XMLResourceManager xmlResourceManager = XMLResourceManager.Default;

        /// <summary>
        /// The handlers that InitializeComponent attaches write into paraData, a field that stays
        /// null until LoadParameterSetting stores one.
        /// </summary>
        public YearlyParameterControl(YearParameters paraData)
        {            
            InitializeComponent();
            // Detaching here means that filling the combos and later loading values cannot run any
            // handler. Otherwise those handlers would touch the null paraData and the
            // still-unassigned callback.
            UnRegisterControlChangeEvents();
            InitializeControlData();
            MultiLanguage.Default.UpdateControlText(this);
        }

        /// <summary>
        /// Call once the callback is assigned. Calling it again is allowed, because
        /// RegisterControlChangeEvents first removes the existing handlers.
        /// </summary>
        public void LoadParameterSetting(YearParameters paraData)
        {
            this.paraData = paraData;
            // Runs while handlers are still detached, so assigning control values here writes
            // nothing back into paraData.
            InitializeControlCurrentSetting();   
            RegisterControlChangeEvents();
        }

        #endregion Constructor

        #region Utility Functions

        /// <summary>
        /// The ON day-of-week initializer is the one that fills dayOfWeekString, which the OFF
        /// side's text conversions also rely on.
        /// </summary>
        private void InitializeControlData()
        {
            InitializeMonthComboBox(cmbOnSettingMonth);
            InitializeDateOfWeekComboBox(cmbOnDayOfWeekNumber);
            InitializeDayOfWeekComboBoxForONSetting(cmbOnDayOfWeekString);
            InitializeMonthComboBox(cmbOffSettingMonth);
            InitializeDateOfWeekComboBox(cmbOffDayOfWeekNumber);
            InitializeDayOfWeekComboBoxForOFFSetting(cmbOffDayOfWeekString);
        }

        /// <summary>
        /// Item index 0 is month 1. The handlers store SelectedIndex + 1, and loading sets
        /// SelectedIndex to month − 1.
        /// </summary>
        private void InitializeMonthComboBox(ComboBoxEx cmbBox)
        {
            string tempMonth = "MONTH_";
            cmbBox.Items.Clear();

            for (int i = 1; i <= 12; i++)
            {
                // The number is padded to two digits, so i = 3 looks up "MONTH_03" and i = 12
                // looks up "MONTH_12".
                string strMonth = xmlResourceManager.GetMLString(tempMonth + i.ToString("00"));

                cmbBox.Items.Add(strMonth);
            }
        }

        private void InitializeDateOfWeekComboBox(ComboBoxEx cmbBox)
        {
            string tempDayOfWeekNumber = "DATE_OF_WEEK_0";
            cmbBox.Items.Clear();

            // Six entries, keys "DATE_OF_WEEK_01" to "DATE_OF_WEEK_06". The handlers store the
            // selected index + 1, so the stored number ranges from 1 to 6.
            for (int i = 1; i <= 6; i++)
            {
                string strDayOfWeekNumber = xmlResourceManager.GetMLString(tempDayOfWeekNumber + i.ToString());

                cmbBox.Items.Add(strDayOfWeekNumber);
            }
        }

        private void InitializeDayOfWeekComboBoxForONSetting(ComboBoxEx cmbBox)
        {
            string tempDayOfWeekString = "DAY_OF_WEEK_0";
            cmbBox.Items.Clear();
            // Both collections are cleared first. Dictionary.Add throws on a key that is already
            // present, so a second call would fail without this.
            dayOfWeekString.Clear();

            for (int i = 1; i <= 7; i++)
            {
                string strDayOfWeek = xmlResourceManager.GetMLString(tempDayOfWeekString + i.ToString());
                // Key i − 1 goes with resource i; for example, "DAY_OF_WEEK_05" is stored under
                // key 4. Items are added in key order.
                dayOfWeekString.Add(i - 1, strDayOfWeek);
                cmbBox.Items.Add(strDayOfWeek);
            }
        }

        /// <summary>
        /// Same seven names as the ON list, but "DAY_OF_WEEK_01" is moved to the end, and nothing
        /// is added to dayOfWeekString. The OFF value is converted by item text, not by index, so
        /// this order does not change the stored key.
        /// </summary>
        private void InitializeDayOfWeekComboBoxForOFFSetting(ComboBoxEx cmbBox)
        {
            string tempDayOfWeekString = "DAY_OF_WEEK_0";
            cmbBox.Items.Clear();

            for (int i = 2; i <= 7; i++)
            {
                string strDayOfWeek = xmlResourceManager.GetMLString(tempDayOfWeekString + i.ToString());
                cmbBox.Items.Add(strDayOfWeek);
            }

            string tempDayOfWeekStringSun = "DAY_OF_WEEK_0";

            string strDayOfWeekSun = xmlResourceManager.GetMLString(tempDayOfWeekStringSun + "1".ToString());
            cmbBox.Items.Add(strDayOfWeekSun);
        }

        /// <summary>
        /// Handlers are detached during this method, so setting Checked or Value here does not run
        /// them. Enabling rules are therefore applied by direct handler calls and explicit Enabled
        /// assignments.
        /// </summary>
        private void InitializeControlCurrentSetting()
        {
            // To check and uncheck Year and Month CheckBoxes
            chkYear.Checked = paraData.IsYearly;
            chkMonth.Checked = paraData.IsMonthly;
            // declare checkbox existing status as previous status so it can keep track when user switching between yearly and monthly
            // if user originally tick both yearly and monthly, and untick monthly, yearly will be check back
            isPreviousStatus = true;

            // The handler called directly below reads chkSpecifyOnDuration before
            // InitializeSpecifyOnDuration sets it at the end, so it sees that box's prior state.
            // It also invokes DelUpdatePreviewSetting.
            if (paraData.IsMonthly)   // checking monthly checkBox checked or not
            {
                chkYear.Enabled = false;
                // to highlight monthly parameter because of ischecked, and to init value ofr yearly parameter for OFF setting
                chkMonth_CheckedChanged(null, null);
            }
            else
            {
                // if yearly checkbox is checked, enable monthly checkbx, so user can select monthly checkbox
                // or enable both yearly and monthly checbkox as per user selection
                chkYear.Enabled = true;
                // to highlight yearly parameter because of ischecked
                chkYear_CheckedChanged(null, null);
            }

            #region ON Settings
            // To assign value to master duration(ON Setings) - year
            nudOnSettingsYear.Value = int.Parse(paraData.OnYear.ToString());
            // To assign value to master duration(ON Setings) - selected index
            cmbOnSettingMonth.SelectedIndex = paraData.OnMonth - 1;
            // To assign value to master duration(ON Setings) - day, day of week string and day of week number
            nudOnSettingsDay.Value = int.Parse(paraData.OnDay.ToString());
            // The stored number n selects index n − 1; for example, 3 selects the third item. A 0
            // gives −1, which clears the selection. Below −1 or above 6, the ComboBox index setter
            // throws.
            cmbOnDayOfWeekNumber.SelectedIndex = paraData.OnDayOfWeekNumber - 1;
            // Selects the item whose text equals the name for the stored key. The combo is a
            // drop-down list, so a name that matches no item selects nothing.
            cmbOnDayOfWeekString.Text = DayOfWeekConvertToString(paraData.OnDayOfWeekString);


            // To check and uncheck On Setting CheckBoxes
            switch (paraData.OnSettingsDayOption)
            {
                // Option 1 is Day, 2 is Day of week and 3 is End of month. Because the radio
                // handlers are detached, the matching inputs are disabled here by hand. Any other
                // option value leaves the radios and inputs unchanged.
                case 1:
                    rdbOnDay.Checked = true;
                    cmbOnDayOfWeekNumber.Enabled = cmbOnDayOfWeekString.Enabled = false;
                    break;
                case 2:
                    rdbOnDayOfWeek.Checked = true;
                    nudOnSettingsDay.Enabled = false;
                    break;
                case 3:
                    rdbOnEndOfMonth.Checked = true;
                    nudOnSettingsDay.Enabled = false;
                    cmbOnDayOfWeekNumber.Enabled = cmbOnDayOfWeekString.Enabled = false;
                    break;
            }
            #endregion

            #region OFF Setings
            // To assign value to master duration(OFF Setings) - year
            nudOffSettingsYear.Value = int.Parse(paraData.OffYear.ToString());
            // To assign value to master duration(OFF Setings) - day, day of week string and day of week number
            nudOffSettingsDay.Value = int.Parse(paraData.OffDay.ToString());
            // Same mapping as the ON side: month m selects index m − 1, and week number n selects
            // index n − 1.
            cmbOffSettingMonth.SelectedIndex = paraData.OffMonth - 1;
            cmbOffDayOfWeekNumber.SelectedIndex = paraData.OffDayOfWeekNumber - 1;
            cmbOffDayOfWeekString.Text = DayOfWeekConvertToString(paraData.OffDayOfWeekString);

            // To check and uncheck OFF Setting Ocurrence CheckBoxes
            switch (paraData.OffSettingsDayOption)
            {
                // Same option numbering as the ON switch: 1 Day, 2 Day of week, 3 End of month.
                case 1:
                    rdbOffDay.Checked = true;
                    cmbOffDayOfWeekNumber.Enabled = cmbOffDayOfWeekString.Enabled = false;
                    break;
                case 2:
                    rdbOffDayOfWeek.Checked = true;
                    nudOffSettingsDay.Enabled = false;
                    break;
                case 3:
                    rdbOffEndOfMonth.Checked = true;
                    nudOffSettingsDay.Enabled = false;
                    cmbOffDayOfWeekNumber.Enabled = cmbOffDayOfWeekString.Enabled = false;
                    break;
            }
            #endregion

            // Runs last, so its OFF-panel enabling takes precedence over what the Yearly/Monthly
            // handler calls above set earlier.
            InitializeSpecifyOnDuration();
        }

        /// <summary>
        /// Three cases. If pulse output is off, the box is disabled and the OFF month/day group is
        /// locked. If the box is enabled and checked, the duration spinner replaces the OFF
        /// month/day group. If it is unchecked, the OFF group and OFF year are open. In the first
        /// two cases, the OFF year is enabled only when Yearly or Monthly is set.
        /// </summary>
        private void InitializeSpecifyOnDuration()
        {
            chkSpecifyOnDuration.Checked = paraData.IsSpecifyOnDurationChecked ? true : false;
            // The box's availability comes from the pulse-output flag, not from paraData.
            chkSpecifyOnDuration.Enabled = this.isPulseOutputChecked ? true : false;
            nudSpecifyOnDuration.Value = paraData.SpecifyOnDurationValue;

            // With the box disabled, its stored checked state is ignored: neither the spinner nor
            // the OFF month/day group is usable.
            if (!chkSpecifyOnDuration.Enabled)
            {
                nudSpecifyOnDuration.Enabled = false;
                gpOffMonthAndDaySettings.Enabled = false;

                if ((paraData.IsYearly) || (paraData.IsMonthly))
                {
                    nudOffSettingsYear.Enabled = true;    
                }
                else
                {
                    nudOffSettingsYear.Enabled = false;
                }
            }
            else
            {
                if (chkSpecifyOnDuration.Checked && chkSpecifyOnDuration.Enabled)
                {
                    nudSpecifyOnDuration.Enabled = true;
                    gpOffMonthAndDaySettings.Enabled = false;

                    if ((paraData.IsYearly) || (paraData.IsMonthly))
                    {
                        nudOffSettingsYear.Enabled = true;
                    }
                    else
                    {
                        nudOffSettingsYear.Enabled = false;
                    }
                }
                else if ((chkSpecifyOnDuration.Checked && !chkSpecifyOnDuration.Enabled) ||
                         (!chkSpecifyOnDuration.Checked))
                {
                    // Here the OFF end is given as a full date, so the OFF year is always enabled,
                    // whatever Yearly and Monthly say.
                    nudSpecifyOnDuration.Enabled = false;
                    nudOffSettingsYear.Enabled = true;

                    gpOffMonthAndDaySettings.Enabled = true;
                }

            }

        }

        /// <summary>
        /// radioChecked follows the sender's own Checked state. The same call therefore serves both the
        /// checked and the unchecked notification of a radio.
        /// </summary>
        private void EnableDisableRadioButtons(CheckBoxX rdbBox, RadioButtonType rbtType)
        {
            bool radioChecked = false;
            if (rdbBox.Checked)
            {
                radioChecked = true;
            }

            // For example, OnDay checked enables the day spinner and disables both week combos.
            // OnDay unchecked does the reverse. The radio that became checked then applies its own
            // state when its event runs.
            switch (rbtType)
            {
                #region ON SETTINGS
                case RadioButtonType.OnDay:
                    nudOnSettingsDay.Enabled = radioChecked;
                    cmbOnDayOfWeekNumber.Enabled = !radioChecked;
                    cmbOnDayOfWeekString.Enabled = !radioChecked;
                    break;

                case RadioButtonType.OnDayOfWeek:
                    nudOnSettingsDay.Enabled = !radioChecked;
                    cmbOnDayOfWeekNumber.Enabled = radioChecked;
                    cmbOnDayOfWeekString.Enabled = radioChecked;
                    break;

                // When End of month is unchecked, all three inputs become enabled. The newly
                // checked radio's own call then narrows them again.
                case RadioButtonType.OnEndOfMonth:
                    nudOnSettingsDay.Enabled = !radioChecked;
                    cmbOnDayOfWeekNumber.Enabled = !radioChecked;
                    cmbOnDayOfWeekString.Enabled = !radioChecked;
                    break;
                #endregion ON SETTINGS

                #region OFF SETTINGS
                // These cases mirror the ON cases, applied to the OFF panel's day spinner and week
                // combos.
                case RadioButtonType.OffDay:
                    nudOffSettingsDay.Enabled = radioChecked;
                    cmbOffDayOfWeekNumber.Enabled = !radioChecked;
                    cmbOffDayOfWeekString.Enabled = !radioChecked;
                    break;
                case RadioButtonType.OffDayOfWeek:
                    nudOffSettingsDay.Enabled = !radioChecked;
                    cmbOffDayOfWeekNumber.Enabled = radioChecked;
                    cmbOffDayOfWeekString.Enabled = radioChecked;
                    break;
                case RadioButtonType.OffEndOfMonth:
                    nudOffSettingsDay.Enabled = !radioChecked;
                    cmbOffDayOfWeekNumber.Enabled = !radioChecked;
                    cmbOffDayOfWeekString.Enabled = !radioChecked;
                    break;
                default:
                    break;
                #endregion
            }
        }

        #endregion Utility Functions

        #region Control Event Handlers

        /// <summary>
        /// Monthly forces Yearly on and locks it. Unchecking Monthly restores Yearly to the state
        /// it had before Monthly was checked. The handler then updates the ON/OFF month and OFF
        /// year enabling.
        /// </summary>
        private void chkMonth_CheckedChanged(object sender, EventArgs e)
        {
            bool monthlyChecked = chkMonth.Checked ? true : false;
            paraData.IsMonthly = monthlyChecked;

            chkYear.Enabled = !monthlyChecked;      // to disable Yearly CheckBox if Monthly CheckBox is checked

            // Example: Yearly off, Monthly checked. The flag becomes false and Yearly is forced
            // on. Monthly unchecked: Yearly is checked but the flag is false, so the flag stays
            // false, Yearly is cleared and the flag resets to true. If Yearly was on at the start,
            // the flag stays true and Yearly stays on.
            if (chkYear.Checked && isPreviousStatus) // keep track of yearly checkbox
            {
                isPreviousStatus = true;
            }
            else
            {
                isPreviousStatus = false;
            }

            if (chkMonth.Checked)
            {
                chkYear.Checked = true;    // if monthly checkBox = Checked, automatically yearly CheckBox = checked
                chkYear.Enabled = false;   // and disabled the yearly checkBox
            }
            else
            {
                chkYear.Enabled = true;
                if (!isPreviousStatus)
                {
                    chkYear.Checked = false;    // Unchecked the YearlyCheckBox when MonthlyCheckBox is unchecked
                    isPreviousStatus = true;
                }
            }

            cmbOnSettingMonth.Enabled = !monthlyChecked;    // to disable ON Month control if Monthly CheckBox is checked, Month is chosen by Loaction in Monthly

            // This is the same OFF-month rule as chkSpecifyOnDuration_CheckedChanged: a specified
            // ON duration locks the OFF month, and otherwise Monthly locks it.
            if (chkSpecifyOnDuration.Enabled && chkSpecifyOnDuration.Checked)
            {
                cmbOffSettingMonth.Enabled = false;  // to disable Off Month control only when pulse output option is specfiy on duration        
            }
            else
            {
                cmbOffSettingMonth.Enabled = !monthlyChecked;  // else enable OFF Month control 
            }
          

            // to disable OffYear control (Set 1 ) only when Specify On Duration is enable 
            // and check, and not disable this control for Set 2 because Set 2 5ch0 will depened on him.
            // If this control disable, 5ch0 also disable.
            if ((chkSpecifyOnDuration.Enabled && chkSpecifyOnDuration.Checked) || (!chkSpecifyOnDuration.Enabled))
            {
                // With neither Yearly nor Monthly checked, the OFF year is disabled. Outside the
                // enclosing condition, its enabled state is left as it was.
                if (chkMonth.Checked || chkYear.Checked)
                {
                    nudOffSettingsYear.Enabled = true;
                }
                else
                {
                    nudOffSettingsYear.Enabled = false;
                }
            }


            DelUpdatePreviewSetting();
        }

        /// <summary>
        /// Records the Yearly flag and reapplies the OFF-year rule that chkMonth_CheckedChanged
        /// also uses. It is also triggered when chkMonth_CheckedChanged sets chkYear.Checked while
        /// handlers are attached.
        /// </summary>
        private void chkYear_CheckedChanged(object sender, EventArgs e)
        {
            paraData.IsYearly = chkYear.Checked;


            // to disable OffYear control (Set 1 ) only when Specify On Duration is enable 
            // and check, and not disable this control for Set 2 because Set 2 5ch0 will depened on him.
            // If this control disable, 5ch0 also disable.
            if ((chkSpecifyOnDuration.Enabled && chkSpecifyOnDuration.Checked) ||(!chkSpecifyOnDuration.Enabled))
            {
                if (chkMonth.Checked || chkYear.Checked)
                {
                    nudOffSettingsYear.Enabled = true;
                }
                else
                {
                    nudOffSettingsYear.Enabled = false;
                }
            }

            DelUpdatePreviewSetting();
        }

        private void nudOnSettingsYear_ValueChanged(object sender, EventArgs e)
        {
            // The spinner's value is converted through its string form to an int. The designer
            // limits the year to 2000–2099.
            paraData.OnYear = int.Parse(nudOnSettingsYear.Value.ToString());

            DelUpdatePreviewSetting();
        }

        private void cmbOnSettingMonth_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index i is stored as month i + 1. No selection (−1) would store 0.
            paraData.OnMonth = cmbOnSettingMonth.SelectedIndex + 1;

            DelUpdatePreviewSetting();
        }

        private void nudOnSettingsDay_ValueChanged(object sender, EventArgs e)
        {
            paraData.OnDay = int.Parse(nudOnSettingsDay.Value.ToString());

            DelUpdatePreviewSetting();
        }

        private void cmbOnDateOfWeek_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 to 5 is stored as week number 1 to 6.
            paraData.OnDayOfWeekNumber = cmbOnDayOfWeekNumber.SelectedIndex + 1;

            DelUpdatePreviewSetting();
        }

        private void cmbOnDayOfWeek_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Stores the key (0–6) of the selected name. A name not in dayOfWeekString is stored
            // as 0.
            paraData.OnDayOfWeekString = DayOfWeekConvertToInteger(cmbOnDayOfWeekString.Text);
            DelUpdatePreviewSetting();
        }

        private void rdbOnDay_CheckedChanged(object sender, EventArgs e)
        {
            // The option is written whether this radio became checked or unchecked, since the same
            // handler serves both notifications.
            paraData.OnSettingsDayOption = 1;
            EnableDisableRadioButtons((CheckBoxX)sender, RadioButtonType.OnDay);

            DelUpdatePreviewSetting();
        }

        private void rdbOnDayOfWeek_CheckedChanged(object sender, EventArgs e)
        {
            paraData.OnSettingsDayOption = 2;
            EnableDisableRadioButtons((CheckBoxX)sender, RadioButtonType.OnDayOfWeek);

            DelUpdatePreviewSetting();
        }

        private void rdbOnEndOfMonth_CheckedChanged(object sender, EventArgs e)
        {
            paraData.OnSettingsDayOption = 3;
            EnableDisableRadioButtons((CheckBoxX)sender, RadioButtonType.OnEndOfMonth);

            DelUpdatePreviewSetting();
        }

        private void nudSpecifyOnDuration_ValueChanged(object sender, EventArgs e)
        {
            paraData.SpecifyOnDurationValue = int.Parse(nudSpecifyOnDuration.Value.ToString());

            DelUpdatePreviewSetting();
        }

        /// <summary>
        /// Switches the OFF end between a duration count and an explicit month/day. It updates the
        /// enabled state of every OFF input, including the individual radios.
        /// </summary>
        private void chkSpecifyOnDuration_CheckedChanged(object sender, EventArgs e)
        {
            bool onDurationSpecified = chkSpecifyOnDuration.Checked ? true : false;

            paraData.IsSpecifyOnDurationChecked = chkSpecifyOnDuration.Checked;

            nudSpecifyOnDuration.Enabled = chkSpecifyOnDuration.Checked ? true : false;

            gpOffMonthAndDaySettings.Enabled = !chkSpecifyOnDuration.Checked;
        

            // to disable OffYear control (Set 1 ) only when Specify On Duration is enable 
            // and check, and not disable this control for Set 2 because Set 2 5ch0 will depened on him.
            // If this control disable, 5ch0 also disable.

            nudOffSettingsYear.Enabled = ((chkYear.Checked || chkMonth.Checked) ||
                                            (!chkSpecifyOnDuration.Checked));



            // Monthly locks the OFF month whatever the duration box says. Otherwise, the OFF month
            // is locked only while a duration is specified.
            if (chkMonth.Checked)
            {
                cmbOffSettingMonth.Enabled = false;
            }
            else
            {
                cmbOffSettingMonth.Enabled = !onDurationSpecified;
            }
            // These lines switch all three OFF inputs on or off together. The checks below then
            // narrow them back to the selected radio's mode.
            nudOffSettingsDay.Enabled = !onDurationSpecified;
            cmbOffDayOfWeekNumber.Enabled = !onDurationSpecified;
            cmbOffDayOfWeekString.Enabled = !onDurationSpecified;
            rdbOffDay.Enabled = !onDurationSpecified;
            rdbOffDayOfWeek.Enabled = !onDurationSpecified;
            rdbOffEndOfMonth.Enabled = !onDurationSpecified;

            // This only matches when the box is unchecked, because checking it disables all three
            // radios. In that case the OFF inputs stay disabled.
            if (rdbOffDay.Enabled && rdbOffDay.Checked)
            {
                EnableDisableRadioButtons(rdbOffDay, RadioButtonType.OffDay);
            }
            else if (rdbOffDayOfWeek.Enabled && rdbOffDayOfWeek.Checked)
            {
                EnableDisableRadioButtons(rdbOffDayOfWeek, RadioButtonType.OffDayOfWeek);
            }
            else if (rdbOffEndOfMonth.Enabled && rdbOffEndOfMonth.Checked)
            {
                EnableDisableRadioButtons(rdbOffEndOfMonth, RadioButtonType.OffEndOfMonth);
            }

            DelUpdatePreviewSetting();

            // Forces an immediate repaint so the enabled states set above are drawn at once.
            this.Invalidate();
            this.Refresh();
        }

        #region OFF SETTINGS CONTROLS
        private void rdbOffDay_CheckedChanged(object sender, EventArgs e)
        {
            // These OFF radio handlers mirror the ON ones: 1 Day, 3 End of month, 2 Day of week,
            // written on either check notification.
            paraData.OffSettingsDayOption = 1;
            EnableDisableRadioButtons((CheckBoxX)sender, RadioButtonType.OffDay);

            DelUpdatePreviewSetting();
        }

        private void rdbOffEndOfMonth_CheckedChanged(object sender, EventArgs e)
        {
            paraData.OffSettingsDayOption = 3;
            EnableDisableRadioButtons((CheckBoxX)sender, RadioButtonType.OffEndOfMonth);

            DelUpdatePreviewSetting();
        }

        private void rdbOffDayOfWeek_CheckedChanged(object sender, EventArgs e)
        {
            paraData.OffSettingsDayOption = 2;
            EnableDisableRadioButtons((CheckBoxX)sender, RadioButtonType.OffDayOfWeek);

            DelUpdatePreviewSetting();
        }

        private void nudOffSettingsYear_ValueChanged(object sender, EventArgs e)
        {
            // The OFF year goes through the same string round trip as the ON year. It is also
            // limited to 2000–2099 by the designer.
            paraData.OffYear = int.Parse(nudOffSettingsYear.Value.ToString());

            DelUpdatePreviewSetting();
        }

        private void cmbOffSettingMonth_SelectedIndexChanged(object sender, EventArgs e)
        {
            // These OFF month, day and week handlers mirror the ON ones, including the index + 1
            // mapping.
            paraData.OffMonth = cmbOffSettingMonth.SelectedIndex + 1;

            DelUpdatePreviewSetting();
        }

        private void nudOffSettingsDay_ValueChanged(object sender, EventArgs e)
        {
            paraData.OffDay = int.Parse(nudOffSettingsDay.Value.ToString());

            DelUpdatePreviewSetting();
        }

        private void cmbOffDateOfWeek_SelectedIndexChanged(object sender, EventArgs e)
        {
            paraData.OffDayOfWeekNumber = cmbOffDayOfWeekNumber.SelectedIndex + 1;

            DelUpdatePreviewSetting();
        }

        private void cmbOffDayOfWeek_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Unknown text falls back to key 0, just as on the ON side.
            paraData.OffDayOfWeekString = DayOfWeekConvertToInteger(cmbOffDayOfWeekString.Text);

            DelUpdatePreviewSetting();
        }
        #endregion OFF SETTINGS CONTROLS

        /// <summary>
        /// Walks the dictionary's values, counting as it goes, and returns the count at the first
        /// equal name. Because keys were added in order 0–6, that count is the key; for example,
        /// the name stored under key 2 returns 2. If two keys share a name, the lower one wins. A
        /// name that is not found returns 0.
        /// </summary>
        public int DayOfWeekConvertToInteger(string dayOfWeek)
        {
            int key = 0;  // default to sunday

            if(dayOfWeekString.ContainsValue(dayOfWeek))
            {
                foreach (string value in dayOfWeekString.Values)
                {
                    if (value.Equals(dayOfWeek))
                    {
                        return key;
                    }
                    key++;
                }
            }
            return key;
        }

        /// <summary>
        /// Looks up the key directly. A key outside 0–6 returns string.Empty.
        /// </summary>
        public string DayOfWeekConvertToString(int dayOFWeek)
        {
            string outputText = string.Empty;

            if (dayOfWeekString.ContainsKey(dayOFWeek))
            {
                outputText = dayOfWeekString[dayOFWeek];
            }

            return outputText;
        }

        #endregion Control Event Handlers

        #region Properties

        /// <summary>
        /// Only InitializeSpecifyOnDuration reads this, so changing it after LoadParameterSetting
        /// has no effect until the next load.
        /// </summary>
        public bool IsPulseOutputChecked
        {
            get { return isPulseOutputChecked; }
            set { isPulseOutputChecked = value; }
        }
        #endregion Properties

        #region Method Declaration

        /// <summary>
        /// Un-Register all the event handlers associated with control 
        /// </summary>
        private void UnRegisterControlChangeEvents()
        {
            // Removing with a new delegate to the same method detaches the existing subscription.
            // Removing a handler that is not attached does nothing, so this method can run at any
            // time.
            this.chkMonth.CheckedChanged -= new System.EventHandler(this.chkMonth_CheckedChanged);
            this.chkYear.CheckedChanged -= new System.EventHandler(this.chkYear_CheckedChanged);
            this.nudOnSettingsYear.ValueChanged -= new System.EventHandler(this.nudOnSettingsYear_ValueChanged);
            this.cmbOnSettingMonth.SelectedIndexChanged -= new System.EventHandler(this.cmbOnSettingMonth_SelectedIndexChanged);
            this.rdbOnDay.CheckedChanged -= new System.EventHandler(this.rdbOnDay_CheckedChanged);
            this.nudOnSettingsDay.ValueChanged -= new System.EventHandler(this.nudOnSettingsDay_ValueChanged);
            this.rdbOnDayOfWeek.CheckedChanged -= new System.EventHandler(this.rdbOnDayOfWeek_CheckedChanged);
            this.rdbOnEndOfMonth.CheckedChanged -= new System.EventHandler(this.rdbOnEndOfMonth_CheckedChanged);
            this.cmbOnDayOfWeekNumber.SelectedIndexChanged -= new System.EventHandler(this.cmbOnDateOfWeek_SelectedIndexChanged);
            this.cmbOnDayOfWeekString.SelectedIndexChanged -= new System.EventHandler(this.cmbOnDayOfWeek_SelectedIndexChanged);
            this.nudOffSettingsYear.ValueChanged -= new System.EventHandler(this.nudOffSettingsYear_ValueChanged);
            this.cmbOffSettingMonth.SelectedIndexChanged -= new System.EventHandler(this.cmbOffSettingMonth_SelectedIndexChanged);
            this.rdbOffDay.CheckedChanged -= new System.EventHandler(this.rdbOffDay_CheckedChanged);
            this.nudOffSettingsDay.ValueChanged -= new System.EventHandler(this.nudOffSettingsDay_ValueChanged);
            this.rdbOffDayOfWeek.CheckedChanged -= new System.EventHandler(this.rdbOffDayOfWeek_CheckedChanged);
            this.rdbOffEndOfMonth.CheckedChanged -= new System.EventHandler(this.rdbOffEndOfMonth_CheckedChanged);
            this.cmbOffDayOfWeekNumber.SelectedIndexChanged -= new System.EventHandler(this.cmbOffDateOfWeek_SelectedIndexChanged);
            this.cmbOffDayOfWeekString.SelectedIndexChanged -= new System.EventHandler(this.cmbOffDayOfWeek_SelectedIndexChanged);
            this.chkSpecifyOnDuration.CheckedChanged -= new System.EventHandler(this.chkSpecifyOnDuration_CheckedChanged);
            this.nudSpecifyOnDuration.ValueChanged -= new System.EventHandler(this.nudSpecifyOnDuration_ValueChanged);
        }

        /// <summary>
        /// Register all the event handlers associated with control 
        /// </summary>
        private void RegisterControlChangeEvents()
        {
            // Detaching first means repeated loads do not stack duplicate subscriptions, which
            // would make each change write and notify twice.
            UnRegisterControlChangeEvents();
            this.chkMonth.CheckedChanged += new System.EventHandler(this.chkMonth_CheckedChanged);
            this.chkYear.CheckedChanged += new System.EventHandler(this.chkYear_CheckedChanged);
            this.nudOnSettingsYear.ValueChanged += new System.EventHandler(this.nudOnSettingsYear_ValueChanged);
            this.cmbOnSettingMonth.SelectedIndexChanged += new System.EventHandler(this.cmbOnSettingMonth_SelectedIndexChanged);
            this.rdbOnDay.CheckedChanged += new System.EventHandler(this.rdbOnDay_CheckedChanged);
            this.nudOnSettingsDay.ValueChanged += new System.EventHandler(this.nudOnSettingsDay_ValueChanged);
            this.rdbOnDayOfWeek.CheckedChanged += new System.EventHandler(this.rdbOnDayOfWeek_CheckedChanged);
            this.rdbOnEndOfMonth.CheckedChanged += new System.EventHandler(this.rdbOnEndOfMonth_CheckedChanged);
            this.cmbOnDayOfWeekNumber.SelectedIndexChanged += new System.EventHandler(this.cmbOnDateOfWeek_SelectedIndexChanged);
            this.cmbOnDayOfWeekString.SelectedIndexChanged += new System.EventHandler(this.cmbOnDayOfWeek_SelectedIndexChanged);
            this.nudOffSettingsYear.ValueChanged += new System.EventHandler(this.nudOffSettingsYear_ValueChanged);
            this.cmbOffSettingMonth.SelectedIndexChanged += new System.EventHandler(this.cmbOffSettingMonth_SelectedIndexChanged);
            this.rdbOffDay.CheckedChanged += new System.EventHandler(this.rdbOffDay_CheckedChanged);
            this.nudOffSettingsDay.ValueChanged += new System.EventHandler(this.nudOffSettingsDay_ValueChanged);
            this.rdbOffDayOfWeek.CheckedChanged += new System.EventHandler(this.rdbOffDayOfWeek_CheckedChanged);
            this.rdbOffEndOfMonth.CheckedChanged += new System.EventHandler(this.rdbOffEndOfMonth_CheckedChanged);
            this.cmbOffDayOfWeekNumber.SelectedIndexChanged += new System.EventHandler(this.cmbOffDateOfWeek_SelectedIndexChanged);
            this.cmbOffDayOfWeekString.SelectedIndexChanged += new System.EventHandler(this.cmbOffDayOfWeek_SelectedIndexChanged);

            this.chkSpecifyOnDuration.CheckedChanged += new System.EventHandler(this.chkSpecifyOnDuration_CheckedChanged);
            this.nudSpecifyOnDuration.ValueChanged += new System.EventHandler(this.nudSpecifyOnDuration_ValueChanged);
        }

        #endregion Method Declaration

        private void YearlyParameterControl_Load(object sender, EventArgs e)
        {

        }

    }
}
