/*
 * A settings dialog that builds its controls in code and loads the current trace and Y-range
 * choices from one of two preference singletons. Which singleton is used depends on PiddSelected.
 * On OK it validates the range, copies the choices back into that singleton and writes them to the
 * shared INI file. The PiddSelected setter is the only place that fills the controls. The
 * constructor sets it to false at the end, so the PID preferences show by default, and setting it
 * to true afterwards reloads the controls from the PIDD preferences.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using WindLDR.Global.PIDDMonitorSettingsPreferences;
using WindLDR.Global.PIDMonitorSettingsPreferences;
using WindLDR.Globals.Constants;
using WindLDR.Globals.INIFileHandler;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Serialization;

namespace WindLDR.DialogManager
{
    /// <summary>
    /// The PID monitor's settings dialog: which traces the chart draws, and the Y-axis range
    /// (automatic, or a fixed minimum and maximum). OK stores them in the monitor preferences
    /// (PIDD ones when a PIDD instruction is monitored) and in WINDLDR.ini.
    /// </summary>
    public class PIDMonitorSettings : Form
    {
        private readonly CheckBox chkPV = new CheckBox();
        private readonly CheckBox chkSP = new CheckBox();
        private readonly CheckBox chkMV = new CheckBox();
        private readonly CheckBox chkHighAlarm = new CheckBox();
        private readonly CheckBox chkLowAlarm = new CheckBox();
        private readonly CheckBox chkAutoScaling = new CheckBox();
        private readonly NumericUpDown numMinimum = new NumericUpDown();
        private readonly NumericUpDown numMaximum = new NumericUpDown();
        /// <summary>
        /// Backing field that btnOK_Click reads to pick the preference set and INI section. It
        /// therefore always matches the set the setter last loaded.
        /// </summary>
        private bool piddSelected;

        /// <summary>
        /// Initializes a new instance of the PIDMonitorSettings class.
        /// </summary>
        public PIDMonitorSettings()
        {
            XMLResourceManager resources = XMLResourceManager.Default;
            Name = "PIDMonitorSettings";
            Text = resources.GetMLString("PID_MONITOR_SETTINGS_0", "PID Monitor Settings");
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(300, 250);
            // Running top coordinate. Each check box is 22 px tall with a 2 px gap, so the six
            // boxes sit at 10, 34 and so on up to 130. y ends at 154, where the minimum/maximum
            // row is placed.
            int y = 10;
            foreach (CheckBox box in new[] { chkPV, chkSP, chkMV, chkHighAlarm, chkLowAlarm, chkAutoScaling })
            {
                box.SetBounds(15, y, 270, 22);
                Controls.Add(box);
                y += 24;
            }
            chkPV.Text = resources.GetMLString("PID_MONITOR_SETTINGS_PV_1", "PV");
            chkSP.Text = resources.GetMLString("PID_MVT_SP", "SP");
            chkMV.Text = resources.GetMLString("PID_MONITOR_SETTINGS_MV_1", "MV");
            chkHighAlarm.Text = resources.GetMLString("PID_ALARM1VALUE_PROCESS_HIGH_0", "High alarm");
            chkLowAlarm.Text = resources.GetMLString("PID_ALARM2VALUE_PROCESS_LOW_0", "Low alarm");
            chkAutoScaling.Text = resources.GetMLString("PID_MONITOR_AUTO_SCALING_0", "Auto scaling");
            // A fixed range is editable only while auto scaling is off.
            chkAutoScaling.CheckedChanged += (s, e) => numMinimum.Enabled = numMaximum.Enabled = !chkAutoScaling.Checked;
            foreach (NumericUpDown number in new[] { numMinimum, numMaximum })
            {
                // These limits bound every value ShowRange can assign. With one decimal place, a
                // stored value with more digits is displayed rounded to one decimal.
                number.Minimum = -3276800;
                number.Maximum = 3276700;
                number.DecimalPlaces = 1;
            }
            Controls.Add(new Label() { Text = resources.GetMLString("MINIMUM_VALUE_0", "Minimum"), Bounds = new Rectangle(15, y + 2, 70, 20) });
            numMinimum.SetBounds(85, y, 60, 22);
            Controls.Add(new Label() { Text = resources.GetMLString("MAXIMUM_VALUE_0", "Maximum"), Bounds = new Rectangle(155, y + 2, 70, 20) });
            numMaximum.SetBounds(225, y, 60, 22);
            Controls.Add(numMinimum);
            Controls.Add(numMaximum);
            // OK has no DialogResult of its own, so the dialog closes only when btnOK_Click sets
            // one after validation passes. Cancel closes through its preset DialogResult.
            Button ok = new Button() { Name = "btnOK", Text = resources.GetMLString("IDS_OK", "OK"), Bounds = new Rectangle(125, 215, 75, 25) };
            Button cancel = new Button() { Name = "btnCancel", Text = resources.GetMLString("IDS_CANCEL", "Cancel"), Bounds = new Rectangle(210, 215, 75, 25), DialogResult = DialogResult.Cancel };
            ok.Click += (s, e) => btnOK_Click();
            Controls.Add(ok);
            Controls.Add(cancel);
            // Enter runs the same validation as clicking OK, and Esc closes with Cancel.
            AcceptButton = ok;
            CancelButton = cancel;
            // Assigning the property rather than the field runs the setter, which loads the PID
            // preferences into the controls. Without it, the boxes would stay unchecked and both
            // numbers would stay at zero.
            PiddSelected = false;
        }

        /// <summary>
        /// True when the monitored instruction is a PIDD: the PIDD preferences are shown and
        /// stored, and the alarm traces (which PIDD has not) are hidden.
        /// </summary>
        public bool PiddSelected
        {
            get
            {
                return piddSelected;
            }
            set
            {
                piddSelected = value;
                // In PIDD mode the alarm boxes are hidden, and their state is neither loaded nor
                // saved. They keep whatever the PID branch last put in them.
                chkHighAlarm.Visible = chkLowAlarm.Visible = !value;
                if (value)
                {
                    PIDDMonitorSettingsPreferences preferences = PIDDMonitorSettingsPreferences.Instance;
                    chkPV.Checked = preferences.PIDDMonitorPVChart;
                    chkSP.Checked = preferences.PIDDMonitorSPChart;
                    chkMV.Checked = preferences.PIDDMonitorMVChart;
                    ShowRange(preferences.PIDDMonitorAutoScalling, preferences.PIDDMonitorMinimumValue, preferences.PIDDMonitorMaximumValue);
                }
                else
                {
                    PIDMonitorSettingsPreferences preferences = PIDMonitorSettingsPreferences.Instance;
                    chkPV.Checked = preferences.PIDMonitorPVChart;
                    chkSP.Checked = preferences.PIDMonitorSPChart;
                    chkMV.Checked = preferences.PIDMonitorMVChart;
                    chkHighAlarm.Checked = preferences.PIDMonitorHighAlarmChart;
                    chkLowAlarm.Checked = preferences.PIDMonitorLowAlarmChart;
                    ShowRange(preferences.PIDMonitorAutoScalling, preferences.PIDMonitorMinimumValue, preferences.PIDMonitorMaximumValue);
                }
            }
        }

        /// <summary>
        /// Each stored double is clamped into the control's range before assignment, because
        /// NumericUpDown.Value throws outside Minimum..Maximum. For example, a stored maximum of
        /// 5000000 is shown as 3276700 and saved as that value on the next OK.
        /// </summary>
        private void ShowRange(bool autoScaling, double minimum, double maximum)
        {
            numMinimum.Value = Math.Max(numMinimum.Minimum, Math.Min(numMinimum.Maximum, (decimal)minimum));
            numMaximum.Value = Math.Max(numMaximum.Minimum, Math.Min(numMaximum.Maximum, (decimal)maximum));
            chkAutoScaling.Checked = autoScaling;
            // Enabled is set directly because assigning Checked its current value raises no
            // CheckedChanged, so the handler would not update the inputs.
            numMinimum.Enabled = numMaximum.Enabled = !autoScaling;
        }

        /// <summary>
        /// A fixed range needs its minimum below its maximum; the settings are then stored.
        /// </summary>
        private void btnOK_Click()
        {
            // Only a fixed range is checked, and equal bounds are rejected too. For example, 10.0
            // and 10.0 shows the message and leaves the dialog open. With auto scaling on,
            // whatever minimum and maximum are shown are stored unchecked.
            if (!chkAutoScaling.Checked && numMinimum.Value >= numMaximum.Value)
            {
                MessageBox.Show(this, XMLResourceManager.Default.GetMLString("PID_MONITOR_RANGE_ERROR_0", "The minimum value must be less than the maximum value."));
                return;
            }
            // All values go to the one INI file registered under the ladder serialiser's path.
            INIFile iniFile = INICollection.Instance.GetINIFile(LadderSerialiser.INIFilePath);
            // The decimal control values are converted once and used for both the singleton and
            // the INI text, so the two hold the same numbers.
            double minimum = (double)numMinimum.Value;
            double maximum = (double)numMaximum.Value;
            if (piddSelected)
            {
                // PIDD settings live in their own INI section, so PID and PIDD choices never
                // overwrite each other.
                const string section = "PIDDMonitorSettingsPreferences";
                PIDDMonitorSettingsPreferences preferences = PIDDMonitorSettingsPreferences.Instance;
                preferences.PIDDMonitorPVChart = chkPV.Checked;
                preferences.PIDDMonitorSPChart = chkSP.Checked;
                preferences.PIDDMonitorMVChart = chkMV.Checked;
                preferences.PIDDMonitorAutoScalling = chkAutoScaling.Checked;
                preferences.PIDDMonitorMinimumValue = minimum;
                preferences.PIDDMonitorMaximumValue = maximum;
                // Booleans are written with bool.ToString, giving "True" or "False". Numbers use
                // the invariant culture, so 12.5 is written as "12.5" even where the user's locale
                // would give "12,5".
                iniFile.WriteValue(section, INIContants.PIDDMonitorPVChart, chkPV.Checked.ToString());
                iniFile.WriteValue(section, INIContants.PIDDMonitorSPChart, chkSP.Checked.ToString());
                iniFile.WriteValue(section, INIContants.PIDDMonitorMVChart, chkMV.Checked.ToString());
                iniFile.WriteValue(section, INIContants.PIDDMonitorAutoScalling, chkAutoScaling.Checked.ToString());
                iniFile.WriteValue(section, INIContants.PIDDMonitorMinimumValue, minimum.ToString(CultureInfo.InvariantCulture));
                iniFile.WriteValue(section, INIContants.PIDDMonitorMaximumValue, maximum.ToString(CultureInfo.InvariantCulture));
            }
            else
            {
                // The PID branch also persists the two alarm traces, which the PIDD branch leaves
                // out.
                const string section = "PIDMonitorSettingsPreferences";
                PIDMonitorSettingsPreferences preferences = PIDMonitorSettingsPreferences.Instance;
                preferences.PIDMonitorPVChart = chkPV.Checked;
                preferences.PIDMonitorSPChart = chkSP.Checked;
                preferences.PIDMonitorMVChart = chkMV.Checked;
                preferences.PIDMonitorHighAlarmChart = chkHighAlarm.Checked;
                preferences.PIDMonitorLowAlarmChart = chkLowAlarm.Checked;
                preferences.PIDMonitorAutoScalling = chkAutoScaling.Checked;
                preferences.PIDMonitorMinimumValue = minimum;
                preferences.PIDMonitorMaximumValue = maximum;
                iniFile.WriteValue(section, INIContants.PIDMonitorPVChart, chkPV.Checked.ToString());
                iniFile.WriteValue(section, INIContants.PIDMonitorSPChart, chkSP.Checked.ToString());
                iniFile.WriteValue(section, INIContants.PIDMonitorMVChart, chkMV.Checked.ToString());
                iniFile.WriteValue(section, INIContants.PIDMonitorHighAlarmChart, chkHighAlarm.Checked.ToString());
                iniFile.WriteValue(section, INIContants.PIDMonitorLowAlarmChart, chkLowAlarm.Checked.ToString());
                iniFile.WriteValue(section, INIContants.PIDMonitorAutoScalling, chkAutoScaling.Checked.ToString());
                iniFile.WriteValue(section, INIContants.PIDMonitorMinimumValue, minimum.ToString(CultureInfo.InvariantCulture));
                iniFile.WriteValue(section, INIContants.PIDMonitorMaximumValue, maximum.ToString(CultureInfo.InvariantCulture));
            }
            // Reached only after the range check passes. Setting DialogResult closes the modal
            // dialog and reports OK to the caller.
            DialogResult = DialogResult.OK;
        }
    }
}
