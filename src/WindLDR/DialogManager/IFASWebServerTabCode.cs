/*
 * Exposes the controls of a web server settings tab through a mix of get-only properties and
 * parameterless methods. It covers enable and SSL flags, port, user name and password, monitoring
 * intervals, account mode, language, redirect target and web page source. Members declared as
 * methods must be implemented as methods, and callers must invoke them with parentheses instead of
 * reading them as properties.
 */
using DevComponents.DotNetBar;
using DevComponents.Editors;
using DevComponents.DotNetBar.Controls;

namespace WindLDR.DialogManager
{
    /// <summary>
    /// This interface is used to define all the control objects to avoid crossing
    /// the control if the implementing class is shared between different
    /// control
    /// </summary>
    public interface IFASWebServerTabCode
    {
        CheckBoxItem ChkEnableWebServer
        {
            get;
        }
        CheckBoxItem ChkEnableSSL
        {
            get;
        }
        IntegerInput NudWebServerPort
        {
            get;
        }
        TextBoxX TxtWebServerUserName
        {
            get;
        }
        /// <summary>
        /// The name keeps a lowercase w.
        /// </summary>
        TextBoxX TxtwebServerPassword
        {
            get;
        }
        /// <summary>
        /// NudMonitoringInterval and NudTrendMonitorInterval are both IntegerInput controls, each
        /// with its own label.
        /// </summary>
        IntegerInput NudMonitoringInterval
        {
            get;
        }
        CheckBoxItem ChkDataRegMonitoring
        {
            get;
        }
        LabelX LblMonitoringInterval 
        {
            get;
        }
        LabelX LblTrendMonitorInterval
        {
            get;
        }
        IntegerInput NudTrendMonitorInterval
        {
            get;
        }
        LabelX LblTrendMonitorIntervalUnit
        {
            get;
        } 
        /// <summary>
        /// ChkAccountModeSingle is declared as a method rather than a property, and so are
        /// ChkAccountModeMulti and BtnSettingMultipleUser below.
        /// </summary>
        CheckBoxItem ChkAccountModeSingle();

        CheckBoxItem ChkAccountModeMulti();

        ButtonX BtnSettingMultipleUser();       

        LabelX LblLanguage
        {
            get;
        }
        
        ComboBoxEx CmbLanguage
        {
            get;
        }
        ComboBoxEx CmbRedirectTarget
        {
            get;
        }
        /// <summary>
        /// This one is a method, while the ChkUseWebPageEditor member after it is a get-only
        /// property.
        /// </summary>
        CheckBoxItem ChkUseSystemWebPage();

        CheckBoxItem ChkUseWebPageEditor
        {
            get;
        }
    }
}
