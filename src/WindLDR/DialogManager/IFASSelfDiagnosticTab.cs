using DevComponents.DotNetBar;
using DevComponents.Editors;
using DevComponents.DotNetBar.Controls;

namespace WindLDR.DialogManager
{
    /// <summary>
    /// This interface is used to define all the control objects to avoid
    /// cross sharing of the controls among different implements
    /// </summary>
    public interface IFASSelfDiagnosticTab
    {
        /// <summary>
        /// The run LED and watchdog groups each expose a header label, a container and a control so
        /// each group can be hidden on its own.
        /// </summary>
        CheckBoxX ChkEnableRunLED
        {
            get;
        }
        ItemContainer ItemContainerEnableRunLED
        {
            get;
        }
        LabelItem LblEnableRunLEDGroup
        {
            get;
        }
        LabelItem LblWatchDogTimerGroup
        {
            get;
        }
        ItemContainer ItemContainerWDT
        {
            get;
        }
        ComboBoxEx CmbWatchdogTimerPreset
        {
            get;
        }            
    }
}
