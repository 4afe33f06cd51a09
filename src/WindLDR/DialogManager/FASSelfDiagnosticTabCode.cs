using DevComponents.AdvTree;
using WindLDR.CommonInterfaces;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;

namespace WindLDR.DialogManager
{
    /// <summary>
    /// class FASSelfDiagnosticTabCode
    /// </summary>
    public class FASSelfDiagnosticTabCode
    {
        /// <summary>
        /// reference of IFASSelfDiagnosticTab for data access
        /// </summary>
        private IFASSelfDiagnosticTab fasDialog;

        /// <summary>
        /// Initializes a new instance of the <see cref="FASSelfDiagnosticTabCode" /> class.
        /// </summary>
        /// <param name="objDialog"> object of type IFASSelfDiagnosticTab</param>
        public FASSelfDiagnosticTabCode(IFASSelfDiagnosticTab objDialog)
        {
            // The tab interface is stored, not copied; every later call reads and changes the
            // dialog's controls through it.
            this.fasDialog = objDialog;
        }

        /// <summary>
        /// Method for setting up the fas self diagnostic tab controls
        /// </summary>
        public void SetSelfDiagnosticTab()
        {
            string[] wdtPresets = null;
            // ClickBrainBoardPro gets a longer preset list, up to 5000 ms; every other model stops
            // at 4000 ms. Both lists start at 100 ms, then rise in 200 ms steps.
            if (GlobalFunctions.PLCType == EnumPLCTypes.ClickBrainBoardPro)
            {
                wdtPresets = new string[] { "100 ms", "200 ms", "400 ms", "600 ms", "800 ms", "1000 ms", "1200 ms", "1400 ms", "1600 ms", "1800 ms", "2000 ms",
                        "2200 ms", "2400 ms", "2600 ms", "2800 ms", "3000 ms", "3200 ms", "3400 ms", "3600 ms", "3800 ms", "4000 ms", "4200 ms","4400 ms",
                        "4600 ms","4800 ms","5000 ms" };
            }
            else
            {
                wdtPresets = new string[] { "100 ms", "200 ms", "400 ms", "600 ms", "800 ms", "1000 ms", "1200 ms", "1400 ms", "1600 ms", "1800 ms", "2000 ms",
                        "2200 ms", "2400 ms", "2600 ms", "2800 ms", "3000 ms", "3200 ms", "3400 ms", "3600 ms", "3800 ms", "4000 ms" };
            }

            // The preset list is filled for every model, even when the watchdog timer controls are
            // hidden below.
            Utility.AddItemsToComboBox(fasDialog.CmbWatchdogTimerPreset, wdtPresets);

            // ClickEBCPU, FT1A and FC6A models show the watchdog timer controls; every other model
            // shows the run-LED controls instead. The two groups are never visible together.
            if (GlobalFunctions.PLCType == EnumPLCTypes.ClickEBCPU ||
                GlobalFunctions.IsFT1A(GlobalFunctions.PLCType) ||
                GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
            {
                ShowWatchdogTimerControls(true);
                ShowRunLEDConrols(false);
            }
            else
            {
                ShowWatchdogTimerControls(false);
                ShowRunLEDConrols(true);
            }
        }

        /// <summary>
        /// Show Watchdog timer controls
        /// </summary>
        /// <param name="visible">true to show the controls</param>
        private void ShowWatchdogTimerControls(bool visible)
        {
            // The group label and its item container are toggled together so no heading is left
            // without controls.
            fasDialog.LblWatchDogTimerGroup.Visible = visible;
            fasDialog.ItemContainerWDT.Visible = visible;
        }

        /// <summary>
        /// Show Run LED controls
        /// </summary>
        /// <param name="visible">true to show the controls</param>
        private void ShowRunLEDConrols(bool visible)
        {
            // The label, check box and container are toggled as one group so the run-LED section
            // shows or hides as a whole.
            fasDialog.LblEnableRunLEDGroup.Visible = visible;
            fasDialog.ChkEnableRunLED.Visible = visible;
            fasDialog.ItemContainerEnableRunLED.Visible = visible;
        }
    }   
}
