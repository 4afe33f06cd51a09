using DevComponents.DotNetBar;
using DevComponents.Editors;
using DevComponents.DotNetBar.Controls;


namespace WindLDR.DialogManager
{
    /// <summary>
    /// This interface is used to define all the control objects to avoid
    /// cross sharing control among different implementing class
    /// </summary>
    public interface IFASLCDSettingsTab
    {

        
        ComboBoxEx CmbMSGCharacterSet
        {
            get;
        }
        ComboBoxEx CmbMSGScrollUnit
        {
            get;
        }
        ComboBoxEx CmbMSGScrollSpeed
        {
            get;
        }
        ComboBoxEx CmbMSGBlinkSpeed
        {
            get;
        }
        ComboBoxEx CmbLCDTabOptions 
        {
            get;
        }
        /// <summary>
        /// The monitor mode check box, its label and its container are exposed separately, so the
        /// ladder monitoring group can be shown or hidden as a unit.
        /// </summary>
        CheckBoxX CheckBoxEnableLadMonitorMode
        {
            get;
        }      
        LabelItem LadderProgramEditingMonitoring
        {
            get;
        }
        ItemContainer LadderProgramEditingMonitoringContainer
        {
            get;
        }
                  
    }
}
