using WindLDR.DataClasses.PLCs.FunctionAreaSettings;

namespace WindLDR.DialogManager.FC6ABook
{
    /// <summary>
    /// Access control tab: copies only the access control enable flag to and from the settings
    /// object.
    /// </summary>
    class UctrlAccessCtrlSettingsTab : UctrlAccessCtrlSettings
    {

        /// <summary>
        /// UctrlAccessCtrlSettingsTab Constructor
        /// </summary>
        public UctrlAccessCtrlSettingsTab()
        {
     
        }

        /// <summary>
        /// Setdata 
        /// </summary>
        /// <param name="objFAS">object of FAS_FC6A_Book</param>
        /// <returns>bool</returns>
        public bool SetData(FAS_FC6A_Book objFAS)
        {
            this.IsEnableAccessCtrlSetting = objFAS.ISACCESSCTRLSETTING;
            return true;
        }

        /// <summary>
        /// Getdata 
        /// </summary>
        /// <param name="objFAS">object of FAS_FC6A_Book</param>
        /// <returns>bool</returns>
        public bool GetData(FAS_FC6A_Book objFAS)
        {
            objFAS.ISACCESSCTRLSETTING = this.IsEnableAccessCtrlSetting;
            return true;
        }
    }
}
