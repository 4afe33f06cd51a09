using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

namespace WindLDR.DialogManager
{
    /// <summary>
    /// This interface contains all controls on the tab page in the FAS
    /// </summary>
    public interface IFASDeviceSettingsTab
    {        
        /// <summary>
        /// Data storage selection, with a label for the upper word.
        /// </summary>
        ComboBoxEx CmbDataStorage { get; }
        LabelItem LblUpperWord { get; }
        LabelItem LblExtraDataRegistersHeader { get; }
        CheckBoxX ChkEnableDataRegisters { get; }
        /// <summary>
        /// Item container that holds the data register check box.
        /// </summary>
        ItemContainer ICChkEnableDataRegisters { get; }
        LabelItem LblProgramCapacityGroup { get; }
        /// <summary>
        /// Program capacity selection and its container.
        /// </summary>
        ItemContainer ItemContainerProgramCapacity { get; }
        ComboBoxEx CmbProgramCapacity { get; }
    }
}
