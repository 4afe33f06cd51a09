using System;

namespace WindLDR.DialogManager.FC6BBook
{
    /// <summary>
    /// Watchdog tab: the stored value is twice the combo index, with 1 standing for index 0.
    /// </summary>
    class SelfDiagnosticTab : UctrlSelfDiagnostic
    {
        /// <summary>
        /// Sets the data.
        /// </summary>
        /// <param name="objFAS">The object FAS.</param>
        /// <returns></returns>
        public bool SetData(
            WindLDR.DataClasses.PLCs.FunctionAreaSettings.FAS_FC6A objFAS    // FAS data object passed by caller
            )
        {
            //	Setting Self Diagnostics information in screen.
            int wdtIndex = objFAS.WatchdogTimerSetting / 2;
            // Out-of-range stored values fall back to the first preset rather than throwing.
            if (0 > wdtIndex || this.cmbWatchdogTimerPreset.Items.Count <= wdtIndex)
            {
                wdtIndex = 0;
            }
            this.cmbWatchdogTimerPreset.SelectedIndex = wdtIndex;

            return true;
        }

        /// <summary>
        /// Gets the data.
        /// </summary>
        /// <param name="objFAS">The object FAS.</param>
        /// <returns></returns>
        public bool GetData(WindLDR.DataClasses.PLCs.FunctionAreaSettings.FAS_FC6A objFAS)
        {
            //	Getting Self Diagnostics information from screen.
            int time = this.cmbWatchdogTimerPreset.SelectedIndex * 2;
            // Index 0 would give 0, so 1 is stored instead; SetData maps 1 back to index 0 because
            // 1 / 2 is 0.
            if (time == 0)
            {
                time = 1;
            }
            objFAS.WatchdogTimerSetting = (byte)time;
            return true;
        }
    }
}
