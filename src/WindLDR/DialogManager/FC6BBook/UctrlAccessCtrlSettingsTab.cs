using WindLDR.DataClasses.PLCs.FunctionAreaSettings;
using WindLDR.CommonInterfaces.TagManager;

namespace WindLDR.DialogManager.FC6BBook
{
    /// <summary>Represents Setting UI's Access Control tab.</summary>
    internal class UctrlAccessCtrlSettingsTab : UctrlAccessCtrlSettings
    {
        /// <summary>
        /// Nothing is set up here; SetData loads the only value.
        /// </summary>
        public UctrlAccessCtrlSettingsTab()
        {
        }

        #region - Public Methods -

        /// <summary>Loads Setting.</summary>
        /// <param name="objFAS">FCO including 'SettingValue'.</param>
        /// <returns>True if successfully job has done, Otherwise false.</returns>
        public bool SetData(FAS_FC6A objFAS, bool isHMIModule = false)
        {
            // Only the access-control flag is copied; isHMIModule is not used.
            IsEnableAccessCtrlSetting = objFAS.ISACCESSCTRLSETTING;

            return true;
        }

        /// <summary>Stores Setting.</summary>
        /// <param name="objFAS">objFAS.</param>
        /// <returns>True if successfully get the data, otherwise false.</returns>
        public bool GetData(FAS_FC6A objFAS, bool isHMIModule = false)
        {
            // Copies the flag back, the reverse of SetData.
            objFAS.ISACCESSCTRLSETTING = IsEnableAccessCtrlSetting;

            return true;
        }


        #endregion
    }
}
