using DevComponents.DotNetBar;
using WindLDR.Globals.Functions;

namespace WindLDR.DialogManager
{
    /// <summary>
    /// FAS Web server tab in Extended Settings dialog
    /// </summary>
    class FASWebServerTabCode
    {
        #region " Fields "

        private IFASWebServerTabCode fasWebServerTabCode;

        #endregion //Fields

        #region " Constructor "

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="objWebServerTab"></param>
        public FASWebServerTabCode(IFASWebServerTabCode objWebServerTab)
        {
            // All controls and the account mode checkboxes are reached through this interface, so
            // the handlers work against whatever form implements it.
            fasWebServerTabCode = objWebServerTab;
        }

        #endregion //Constructor


        #region " Public Functions "

        /// <summary>
        /// Check box event handler
        /// When check box is not checked, the rest of webserver options are disabled as well.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void chkEnableWebServer_CheckedChanged(object sender, CheckBoxChangeEventArgs e)
        {
            // Web server port number
            fasWebServerTabCode.ChkEnableSSL.Enabled = fasWebServerTabCode.NudWebServerPort.Enabled = fasWebServerTabCode.ChkEnableWebServer.Checked;
            // Controllers other than FC6A only have port, SSL, user name and password to follow
            // the web server switch.
            if (!GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
            {
                fasWebServerTabCode.TxtWebServerUserName.Enabled = fasWebServerTabCode.TxtwebServerPassword.Enabled = fasWebServerTabCode.ChkEnableWebServer.Checked;
            }
            else
            {
                // FC6A branch: turning the server off greys out every web option at once, while
                // turning it on enables each group according to its own checkbox.
                if (!fasWebServerTabCode.ChkEnableWebServer.Checked)
                {
                    //FC6A Web function setting
                    fasWebServerTabCode.TxtWebServerUserName.Enabled = fasWebServerTabCode.TxtwebServerPassword.Enabled = fasWebServerTabCode.ChkAccountModeSingle()
                        .Enabled = fasWebServerTabCode.ChkAccountModeMulti().Enabled = fasWebServerTabCode.BtnSettingMultipleUser().Enabled
                        = fasWebServerTabCode.ChkDataRegMonitoring.Enabled = fasWebServerTabCode.NudMonitoringInterval.Enabled 
                        = fasWebServerTabCode.NudTrendMonitorInterval.Enabled
                        = fasWebServerTabCode.CmbRedirectTarget.Enabled = fasWebServerTabCode.ChkUseSystemWebPage()
                        .Enabled = fasWebServerTabCode.CmbLanguage.Enabled = fasWebServerTabCode.ChkUseWebPageEditor.Enabled = fasWebServerTabCode.ChkEnableWebServer.Checked;
                }
                else
                {
                    //Account mode logic
                    if (fasWebServerTabCode.ChkAccountModeSingle().Checked)
                    {
                        // Single-account mode enables the user name and password but leaves
                        // BtnSettingMultipleUser as it was; multi-account mode does the reverse,
                        // so only the controls of the chosen mode are turned on.
                        fasWebServerTabCode.TxtWebServerUserName.Enabled = fasWebServerTabCode.TxtwebServerPassword.Enabled
                            = fasWebServerTabCode.ChkAccountModeSingle().Enabled = fasWebServerTabCode.ChkAccountModeMulti().Enabled
                            = fasWebServerTabCode.ChkEnableWebServer.Checked;
                    }
                    else
                    {
                        fasWebServerTabCode.ChkAccountModeSingle().Enabled = fasWebServerTabCode.ChkAccountModeMulti().Enabled
                            = fasWebServerTabCode.BtnSettingMultipleUser().Enabled = fasWebServerTabCode.ChkEnableWebServer.Checked;
                    }
                    
                    //DataRegister monitoring setting
                    fasWebServerTabCode.NudMonitoringInterval.Enabled = fasWebServerTabCode.NudTrendMonitorInterval.Enabled
                        = fasWebServerTabCode.ChkDataRegMonitoring.Checked;

                    //Web page setting logic
                    fasWebServerTabCode.CmbLanguage.Enabled = fasWebServerTabCode.ChkUseSystemWebPage().Checked;

                    // ChkDataRegMonitoring is switched on or off together with the web server, but
                    // this runs after the interval fields were set from its checked state, so
                    // those fields can stay enabled while monitoring itself is greyed out.
                    fasWebServerTabCode.ChkDataRegMonitoring.Enabled  = fasWebServerTabCode.ChkUseSystemWebPage().Enabled
                    = fasWebServerTabCode.CmbRedirectTarget.Enabled
                    = fasWebServerTabCode.ChkUseWebPageEditor.Enabled = fasWebServerTabCode.ChkEnableWebServer.Checked;                    
                }
            }
        }

        /// <summary>
        /// Check box event handler
        /// When DataRegister monitoring is not checked, NudMonitoringInterval and LblMonitoringInterval is disabled.
        /// And the trend monitoring function is disabled as well.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void chkDataRegMonitoring_CheckedChanged(object sender, CheckBoxChangeEventArgs e)
        {
            // The monitoring interval and trend interval controls, labels included, follow only
            // the monitoring checkbox, not the web server switch; the server handler sets them
            // again when it runs.
            fasWebServerTabCode.NudMonitoringInterval.Enabled = fasWebServerTabCode.LblMonitoringInterval.Enabled = fasWebServerTabCode.ChkDataRegMonitoring.Checked;
            fasWebServerTabCode.LblTrendMonitorInterval.Enabled = fasWebServerTabCode.NudTrendMonitorInterval.Enabled 
                = fasWebServerTabCode.LblTrendMonitorIntervalUnit.Enabled = fasWebServerTabCode.ChkDataRegMonitoring.Checked;
        }

        /// <summary>
        /// Check box event handler
        /// when user checked use default web page option, the language combo box is enabled, or it's disabled
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void chkUseSystemWebPage_CheckedChanged(object sender, CheckBoxChangeEventArgs e)
        {
            // The language label and combo box follow the standard web page choice alone, as the
            // server handler does for CmbLanguage when the server is on.
            fasWebServerTabCode.LblLanguage.Enabled = fasWebServerTabCode.CmbLanguage.Enabled = fasWebServerTabCode.ChkUseSystemWebPage().Checked;
        }

        #endregion //Public Functions
    }
}
