/*
 * Maps the book's watchdog timer setting to a preset combo index as setting / 2, and back as index
 * * 2.
 */
using System;
using WindLDR.DataClasses.PLCs.FunctionAreaSettings;

namespace WindLDR.DialogManager.FC6ABook
{
    class SelfDiagnosticTab : UctrlSelfDiagnostic
    {
        public bool SetData(FAS_FC6A_Book objFAS)
        {
            int index = objFAS.WatchdogTimerSetting / 2;
            if (index < 0 || cmbWatchdogTimerPreset.Items.Count <= index) index = 0;
            cmbWatchdogTimerPreset.SelectedIndex = index;
            return true;
        }

        public bool GetData(FAS_FC6A_Book objFAS)
        {
            int index = cmbWatchdogTimerPreset.SelectedIndex;
            index *= 2;
            // Index 0 is stored as 1 rather than 0; SetData still loads 1 / 2 as index 0.
            if (index == 0) index = 1;
            objFAS.WatchdogTimerSetting = (byte)index;
            return true;
        }
    }
}
