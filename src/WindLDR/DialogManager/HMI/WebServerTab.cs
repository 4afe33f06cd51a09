/*
 * Moves web server settings between an FAS_FC6A object and the controls of UctrlWebServer, with
 * the redirect option hidden from construction on. SetData fills the port, account, monitoring,
 * redirect, language and page options. GetData packs the switches into the EnableWSOptions bit
 * field: bit 0 enables the server, bit 1 selects multiple accounts, bit 2 turns on the web page
 * editor, and bit 3 is set when the system web page is not used. RedirectLocation stores fixed
 * keys for combo indexes 0 and 1, and the item text for any other index.
 */
using System;
using WindLDR.DataClasses.PLCs.FunctionAreaSettings;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Functions;

namespace WindLDR.DialogManager.HMI
{
    /// <summary>Represents Setting UI's Web Server tab.</summary>
    internal class WebServerTab : UctrlWebServer
    {
        public WebServerTab()
        {
            HideOptionRedirect();
        }

        #region - Public Methods -

        /// <summary>Loads Setting.</summary>
        /// <param name="objFAS">FCO including 'SettingValue'.</param>
        /// <returns>True if successfully job has done, Otherwise false.</returns>
        public bool SetData(FAS_FC6A objFAS)
        {
            // The port is two bytes decoded in machine byte order; {80, 0} gives 80 on
            // little-endian hardware.
            this.nudWebServerPort.Value = BitConverter.ToUInt16(objFAS.WebServerPortNumber, 0);
            this.chkAccountModeSingle.Checked = !objFAS.IsWSUserSettings();
            this.txtWebServerUserName.Text = objFAS.GetStringFromByteArray(objFAS.WebServerUserName);
            this.txtwebServerPassword.Text = objFAS.GetStringFromByteArray(objFAS.WebServerPassword);
            this.chkAccountModeMulti.Checked = !this.chkAccountModeSingle.Checked;

            this.chkDataRegMonitoring.Checked = objFAS.EnableDataRegisterMonitoring;
            this.nudMonitoringInterval.Value = objFAS.MonitoringInterval;
            this.nudTrendMonitorInterval.Value = objFAS.TrendMonitorInterval;

            // The two fixed keys are matched through their localized text; any other value is
            // matched as plain item text.
            if (objFAS.RedirectLocation == "DISABLE_REDIRECT" || objFAS.RedirectLocation == "SYSTEM_WEB_TOP_PAGE")
            {
                this.cmbRedirectTarget.SelectedIndex = this.cmbRedirectTarget.Items.IndexOf(XMLResourceManager.Default.GetMLString(objFAS.RedirectLocation));
            }
            else
            {
                this.cmbRedirectTarget.SelectedIndex = this.cmbRedirectTarget.Items.IndexOf(objFAS.RedirectLocation);
                if (this.cmbRedirectTarget.SelectedIndex == -1)
                {
                    // An unknown redirect target falls back to index 1, which GetData saves as
                    // SYSTEM_WEB_TOP_PAGE.
                    this.cmbRedirectTarget.SelectedIndex = 1;
                }
            }

            this.chkUseSystemWebPage.Checked = objFAS.IsSystemWebPageUsed();
            this.cmbLanguage.SelectedIndex = this.cmbLanguage.FindStringExact(objFAS.WebServerSelectedLanguage);
            // A language with no exact match falls back to the first entry.
            if (this.cmbLanguage.SelectedIndex == -1)
            {
                this.cmbLanguage.SelectedIndex = 0;
            }

            this.chkUseWebPageEditor.Checked = objFAS.IsWebPageEditorUsed();

            this.chkEnableWebServer.Checked = objFAS.IsEnableWebServer();
            return true;
        }

        /// <summary>Stores Setting.</summary>
        /// <param name="objFAS">objFAS.</param>
        /// <returns>True if successfully get the data, otherwise false.</returns>
        public bool GetData(FAS_FC6A objFAS)
        {
            byte bChkBit;

            if (this.chkEnableWebServer.Checked)
            {
                // This assignment resets every bit, so bits 2 and 3 must be applied after it,
                // never before.
                objFAS.EnableWSOptions = 1;
                objFAS.EnableWSOptions |= (byte)((!this.chkAccountModeSingle.Checked ? 0x02 : 0)); // Account mode: Multiple
                objFAS.WebServerUserName = GlobalFunctions.GetByteArrayFromString(this.txtWebServerUserName.Text, objFAS.WebServerUserName.Length);
                objFAS.WebServerPassword = GlobalFunctions.GetByteArrayFromString(this.txtwebServerPassword.Text, objFAS.WebServerPassword.Length);
                objFAS.WebServerPortNumber = BitConverter.GetBytes((ushort)this.nudWebServerPort.Value);
            }
            else
            {
                objFAS.EnableWSOptions = 0;
                objFAS.EnableWSOptions |= (byte)((!this.chkAccountModeSingle.Checked ? 0x02 : 0)); // Account mode: Multiple
                // With the server disabled, the entered user name, password and port are replaced
                // with fixed defaults.
                objFAS.WebServerUserName = GlobalFunctions.GetByteArrayFromString("administrator", objFAS.WebServerUserName.Length);
                objFAS.WebServerPassword = GlobalFunctions.GetByteArrayFromString("password", objFAS.WebServerPassword.Length);

                // Port 80 as little-endian bytes.
                objFAS.WebServerPortNumber = new byte[2] { 80, 0 };
            }

            objFAS.EnableDataRegisterMonitoring = this.chkDataRegMonitoring.Checked;
            objFAS.MonitoringInterval = (int)nudMonitoringInterval.Value;
            objFAS.TrendMonitorInterval = (int)nudTrendMonitorInterval.Value;

            // Index 0 and index 1 must stay the disable entry and the system top page entry, since
            // they are saved as fixed keys rather than as text.
            if(this.cmbRedirectTarget.SelectedIndex == 0)
            {
                objFAS.RedirectLocation = "DISABLE_REDIRECT";
            }
            else if(this.cmbRedirectTarget.SelectedIndex == 1)
            {
                objFAS.RedirectLocation = "SYSTEM_WEB_TOP_PAGE";
            }
            else 
            {
                objFAS.RedirectLocation = this.cmbRedirectTarget.SelectedItem.ToString();
            }

            // Bit 3 is inverted: it is set when the system web page is not used. Example: enabled,
            // multiple accounts, no system page and editor on gives 1|2|8|4 = 15.
            bChkBit = 8;
            if (this.chkUseSystemWebPage.Checked)
            {
                objFAS.EnableWSOptions &= (byte)~bChkBit;
            }
            else
            {
                objFAS.EnableWSOptions |= bChkBit;
            }

            // Stores the item text, which SetData finds again with FindStringExact.
            objFAS.WebServerSelectedLanguage = this.cmbLanguage.SelectedItem.ToString();

            bChkBit = 4;
            if (this.chkUseWebPageEditor.Checked)
            {
                objFAS.EnableWSOptions |= bChkBit;
            }
            else
            {
                objFAS.EnableWSOptions &= (byte)~bChkBit;
            }

            return true;
        }
        #endregion
    }
}
