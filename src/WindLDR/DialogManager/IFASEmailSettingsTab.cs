using DevComponents.DotNetBar;
using DevComponents.Editors;
using DevComponents.DotNetBar.Controls;

namespace WindLDR.DialogManager
{
    /// <summary>
    /// This interface is used to define all the control objects to avoid
    /// crossing of the control when the implementing class is shared between
    /// different implements
    /// </summary>
    public interface IFASEmailSettingsTab
    {
        /// <summary>
        /// Only getters are declared, so callers may change the state of each control but can never
        /// swap in another control instance.
        /// </summary>
        IntegerInput NudSMTPServerPort 
        {
            get;
        }
        /// <summary>
        /// Authentication and the account fields below are exposed separately, so enabling the
        /// account name and password by this check is left to the implementing class.
        /// </summary>
        CheckBoxItem ChkUseAuthentication 
        {
            get;
        }
        CheckBoxItem ChkSSL 
        {
            get;
        }
        LabelX LblAccountName 
        {
            get;
        }
        TextBoxX TxtAccountName 
        {
            get;
        }
        LabelX LblAccountPassword 
        {
            get;
        }
        TextBoxX TxtAccountPassword 
        {
            get;
        }
        ComboBoxEx CmbCharacterSet 
        {
            get;
        }
        ComboBoxEx CmbEncodingType 
        {
            get;
        }
        ComboBoxEx CmbDecimalSymbol 
        {
            get;
        }
        LabelItem LblDataRegisterRangeForEMail 
        {
            get;
        }
        /// <summary>
        /// This text box sits beside a separate range label, so the range shown and the value typed
        /// are kept in step by the implementer.
        /// </summary>
        TextBoxX TxtDataRegisterForEMail 
        {
            get;
        }
        CheckBoxItem ChkDRforConfiguringEmailSettings 
        {
            get;
        }
        ComboBoxEx CmbSeperator
        {
            get;
        }
        
    }
}
