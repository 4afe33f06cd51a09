/*
 * Moves the FC6A LCD settings between the book's function area settings object and this tab's
 * controls, in both directions: SetData fills the controls from the settings, and GetData writes
 * the control values back into the same object. The backlight timeout is kept as a byte array, and
 * the always-on mode stores zeroes in it instead.
 */
using System;
using System.Linq;
using System.Text;

namespace WindLDR.DialogManager.FC6ABook
{
    class LCDSettingsTab : UctrlLCDSettings
    {
        #region Data exchange methods
        /// <summary>
        /// To display the data to the Control
        /// </summary>
        /// <param name="objFAS">FC6A Function Area Setting</param>
        /// <returns>true on sucess; else false</returns>
        public Boolean SetData(DataClasses.PLCs.FunctionAreaSettings.FAS_FC6A_Book objFAS)
        {
            if (objFAS.LCDSetting.IsAlwaysOnChecked)
            {
                this.chkAlwaysOn.Checked = true;
            }
            else
            {
                // Only the turn-off option is checked here; its timeout is read as an unsigned
                // 16-bit value from the first two bytes, in the platform's byte order (on
                // little-endian, bytes 0x3C 0x00 give 60).
                this.chkTurnOffIn.Checked = true;
                this.intTurnOffIn.Value = BitConverter.ToUInt16(objFAS.LCDSetting.BackLightSettings, 0);
            }

            this.cmbMSGCharacterSet.SelectedItem = objFAS.LCDSetting.GetMSGCharacterSet();
            this.cmbMSGScrollUnit.SelectedItem = objFAS.LCDSetting.GetMSGScrollUnit();
            this.cmbMSGScrollSpeed.SelectedItem = objFAS.LCDSetting.GetMSGScrollSpeed();
            this.cmbMSGBlinkSpeed.SelectedItem = objFAS.LCDSetting.GetMSGBlinkSpeed();
            this.cmbLCDTabOptions.SelectedItem = objFAS.LCDSetting.GetMenuLanguageOptions();
            return (true);
        }

        /// <summary>
        /// To Get the Data from the Control
        /// </summary>
        /// <param name="objFAS">FC6A Function Area Setting</param>
        /// <returns>true on success; else false</returns>
        public Boolean GetData(DataClasses.PLCs.FunctionAreaSettings.FAS_FC6A_Book objFAS)
        {
            if (this.chkAlwaysOn.Checked)
            {
                objFAS.LCDSetting.IsAlwaysOnChecked = true;
                objFAS.LCDSetting.BackLightSettings = BitConverter.GetBytes(0);
            }
            else
            {
                objFAS.LCDSetting.IsAlwaysOnChecked = false;
                // Casting to ushort stores two bytes, which is what the ToUInt16 read in SetData
                // expects.
                objFAS.LCDSetting.BackLightSettings = BitConverter.GetBytes((ushort)this.intTurnOffIn.Value);
            }

            // Each combo box's selected text goes to the matching setter, so every combo box needs
            // a selection; otherwise SelectedItem is null and ToString throws.
            objFAS.LCDSetting.SetMSGCharacterSet(this.cmbMSGCharacterSet.SelectedItem.ToString());
            objFAS.LCDSetting.SetMSGScrollUnit(this.cmbMSGScrollUnit.SelectedItem.ToString());
            objFAS.LCDSetting.SetMSGScrollSpeed(this.cmbMSGScrollSpeed.SelectedItem.ToString());
            objFAS.LCDSetting.SetMSGBlinkSpeed(this.cmbMSGBlinkSpeed.SelectedItem.ToString());
            objFAS.LCDSetting.SetMenuLanguageOptions(this.cmbLCDTabOptions.SelectedItem.ToString());
            return (true);
        }

        #endregion // Data exchange methods
    }
}
