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
    public interface IFASProtectionTab
    {
        ComboBoxEx CmbProtectReadProgram
        {
            get;
        }
        ComboBoxEx CmbProtectWriteProgram
        {
            get;
        }
        /// <summary>
        /// The new and confirm password boxes also expose their containers, so they can be hidden
        /// without leaving empty space.
        /// </summary>
        TextBoxX TxtNewPassword
        {
            get;
        }
        TextBoxX TxtConfirmPassword 
        {
            get;
        }
        ControlContainerItem TxtNewPasswordContainer
        {
            get;
        }
        ControlContainerItem TxtConfirmPasswordContainer
        {
            get;
        }        
        /// <summary>
        /// The security level and enhanced protection label are exposed so the protection options
        /// can change with the level chosen.
        /// </summary>
        ComboBoxEx CmbSecurityLevel
        {
            get;
        }
        LabelX LblEnhancedProtectionMode
        {
            get;
        }
    }
}
