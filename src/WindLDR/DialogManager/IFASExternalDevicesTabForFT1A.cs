using DevComponents.DotNetBar;
using DevComponents.Editors;
using DevComponents.DotNetBar.Controls;
using DevComponents.AdvTree;

namespace WindLDR.DialogManager
{
    /// <summary>
    /// This interface is used to define all the control objects used
    /// for FHA FT1A in FAS Dialog
    /// </summary>
    public interface IFASExternalDevicesTabForFT1A
    {        
        /// <summary>
        /// These two combo boxes repeat names used on the e-mail tab, so FT1A code reaches them
        /// through this interface and not through the general tab.
        /// </summary>
        ComboBoxEx CmbSeparatingCharacter
        {
            get;
        }
        ComboBoxEx CmbDecimalSymbol
        {
            get;
        }
    }
}
