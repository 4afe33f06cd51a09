/*
 * Moves the LCD backlight, message display and menu language options between an FAS_FC6A's
 * LCDSetting and the controls of UctrlLCDSettings. SetData picks radio buttons and combo items
 * from the stored values. GetData writes them back, turning combo text into settings through
 * LCDSetting's setters.
 */
using System;
using WindLDR.DataClasses.PLCs.FunctionAreaSettings;
using WindLDR.CommonInterfaces.TagManager;

namespace WindLDR.DialogManager.HMI
{
    /// <summary>Represents Setting UI's LCD tab.</summary>
    internal class LCDSettingsTab : UctrlLCDSettings
    {
        #region - Public Methods -

        /// <summary>Loads Setting.</summary>
        /// <param name="objFAS">FCO including 'SettingValue'.</param>
        /// <returns>True if successfully job has done, Otherwise false.</returns>
        public bool SetData(FAS_FC6A objFAS)
        {
            // When always-on is stored, the turn-off box keeps whatever value it already had; only
            // the other branch reads BackLightSettings.
            if (objFAS.LCDSetting.IsAlwaysOnChecked)
            {
                chkAlwaysOn.Checked = true;
            }
            else
            {
                chkTurnOffIn.Checked = true;
                // Decodes the first two bytes in machine byte order. On little-endian hardware the
                // bytes {44, 1} give 300.
                intTurnOffIn.Value = BitConverter.ToUInt16(objFAS.LCDSetting.BackLightSettings, 0);
            }

            cmbMSGCharacterSet.SelectedItem = objFAS.LCDSetting.GetMSGCharacterSet();
            cmbMSGScrollUnit.SelectedItem = objFAS.LCDSetting.GetMSGScrollUnit();
            cmbMSGScrollSpeed.SelectedItem = objFAS.LCDSetting.GetMSGScrollSpeed();
            cmbMSGBlinkSpeed.SelectedItem = objFAS.LCDSetting.GetMSGBlinkSpeed();

            cmbLCDTabOptions.SelectedItem = objFAS.LCDSetting.GetMenuLanguageOptions();
            
            return true;
        }

        /// <summary>Stores Setting.</summary>
        /// <param name="objFAS">objFAS.</param>
        /// <returns>True if successfully get the data, otherwise false.</returns>
        public bool GetData(FAS_FC6A objFAS)
        {
            if (chkAlwaysOn.Checked)
            {
                objFAS.LCDSetting.IsAlwaysOnChecked = true;
                objFAS.LCDSetting.BackLightSettings = BitConverter.GetBytes(0);
            }
            else
            {
                objFAS.LCDSetting.IsAlwaysOnChecked = false;
                // The timeout is cast to ushort, so two bytes are stored. Example: 300 is stored
                // as {44, 1} on little-endian hardware.
                objFAS.LCDSetting.BackLightSettings = BitConverter.GetBytes((ushort)intTurnOffIn.Value);
            }

            // Each combo needs a selection here, since a null SelectedItem makes ToString throw.
            objFAS.LCDSetting.SetMSGCharacterSet(cmbMSGCharacterSet.SelectedItem.ToString());
            objFAS.LCDSetting.SetMSGScrollUnit(cmbMSGScrollUnit.SelectedItem.ToString());
            objFAS.LCDSetting.SetMSGScrollSpeed(cmbMSGScrollSpeed.SelectedItem.ToString());
            objFAS.LCDSetting.SetMSGBlinkSpeed(cmbMSGBlinkSpeed.SelectedItem.ToString());

            objFAS.LCDSetting.SetMenuLanguageOptions(cmbLCDTabOptions.SelectedItem.ToString());
            
            return true;
        }
        #endregion
    }
}
