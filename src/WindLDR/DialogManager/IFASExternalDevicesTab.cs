/*
 * Exposes, as get-only properties, the controls of an external-devices settings tab, so callers
 * reach them through this contract rather than through a concrete form. The controls fall into
 * three groups, each led by a header LabelItem: clock cartridge, memory cartridge and AS
 * interface. The implementing class decides which control instances are returned, and callers read
 * those controls through these getters.
 */
using DevComponents.DotNetBar;
using DevComponents.Editors;
using DevComponents.DotNetBar.Controls;
using DevComponents.AdvTree;
using System.Windows.Forms;


namespace WindLDR.DialogManager
{
    /// <summary>
    /// This interface is used to define all the control objects to avoid
    /// crossing of the control when the implementing class is shared between
    /// different implements
    /// </summary>
    public interface IFASExternalDevicesTab
    {

        LabelItem LblClockCatridgeHeader
        {
            get;
        }
        ItemContainer UseClockCartridgeContainer
        {
            get;
        }
        CheckBoxX ChkUseClockCartridge
        {
            get;
        }
        CheckBoxX ChkEnableClock
        {
            get;
        }

        LabelItem LblAdjustmentValue
        {
            get;
        }
        /// <summary>
        /// An IntegerInput control, not a plain text box, so the adjustment is entered as an
        /// integer.
        /// </summary>
        IntegerInput NudClockAdjustment
        {
            get;
        }

        LabelItem LblMemoryCartridgeHeader
        {
            get;
        }
        /// <summary>
        /// Despite the Chk prefix, this is an ItemContainer, not a checkbox.
        /// </summary>
        ItemContainer ChkDownloadContainerMain
        {
            get;
        }
        /// <summary>
        /// Also a container, a ControlContainerItem, despite its Chk prefix; ChkDownload below is
        /// the CheckBoxX itself.
        /// </summary>
        ControlContainerItem ChkDownloadContainer
        {
            get;
        }
        CheckBoxX ChkDownload
        {
            get;
        }
        /// <summary>
        /// A LabelItem, not an input control.
        /// </summary>
        LabelItem LblDownloadPadding
        {
            get;
        }

        LabelItem LblASInterfaceHeader
        {
            get;
        }
        CheckBoxX ChkASInterfaceMaster
        {
            get;
        }
        /// <summary>
        /// An ItemContainer, separate from the ChkASInterfaceMaster checkbox above it.
        /// </summary>
        ItemContainer ItemContainerASInterfaceMaster
        {
            get;
        }
 
    }
}
