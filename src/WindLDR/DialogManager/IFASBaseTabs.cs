/*
 * Lets code work with a function area settings form's Base tab through its controls and settings
 * data without depending on the concrete form class. It exposes the hosting Form, the stop and
 * reset input controls, clear, keep and range controls for four memory areas, four group combos
 * with change buttons, input filter combos, timer interrupt controls, and raw byte data. Only the
 * four IndexOfGroupNCombo properties can be set through it; every other member is get-only.
 */
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.Editors;
using System.Collections.Generic;
using System.Windows.Forms;
using WindLDR.CommonInterfaces.RungManagement;

namespace WindLDR.DialogManager
{
    /// <summary>
    /// This interface contains all controls on the Base tab page in the FAS
    /// except for the control container for the grid.
    /// </summary>
    public interface IFASBaseTabs
    {
        /// <summary>
        /// Gives access to the implementing form as a Form, for members this interface does not
        /// list.
        /// </summary>
        Form This { get; }
        CheckBoxX ChkBoxUseStopInput { get; }
        TextBoxX TxtStopInput { get; }
        ButtonX BtnStopInput { get; }
        CheckBoxX ChkBoxUseResetInput { get; }
        TextBoxX TxtResetInput { get; }
        ButtonX BtnResetInput { get; }
        CheckBoxX RBtnRun { get; }
        CheckBoxX RBtnStop { get; }
        ItemContainer ContrUseStopInput { get; }
        ItemContainer ContrUseResetInput { get; }
        ItemContainer ContrMemoryBackupError { get; }
        /// <summary>
        /// The relay, shift register, counter and data register areas each follow one pattern:
        /// three CheckBoxX choices, the third picking a range, then start and end text boxes, each
        /// with its own button, joined by a Through label. The third choice is named KeepRange for
        /// relays and shift registers but ClearRange for counters and data registers, so names for
        /// all four areas cannot be built from one shared suffix.
        /// </summary>
        CheckBoxX RBtnInternalRelayClear { get; }
        CheckBoxX RBtnInternalRelayKeep { get; }
        CheckBoxX RBtnInternalRelayKeepRange { get; }
        TextBoxX TxtRelayStartRange { get; }
        ButtonX BtnRelayStartRange { get; }
        LabelX LblThroughRelay { get; }
        TextBoxX TxtRelayEndRange { get; }
        ButtonX BtnRelayEndRange { get; }
        CheckBoxX RBtnShiftRegisterClear { get; }
        CheckBoxX RBtnShiftRegisterKeep { get; }
        CheckBoxX RBtnShiftRegisterKeepRange { get; }
        TextBoxX TxtShiftRegStartRange { get; }
        ButtonX BtnShiftRegStartRange { get; }
        LabelX LblThroughShiftReg { get; }
        TextBoxX TxtShiftRegEndRange { get; }
        ButtonX BtnShiftRegEndRange { get; }
        CheckBoxX RBtnCounterClear { get; }
        CheckBoxX RBtnCounterKeep { get; }
        CheckBoxX RBtnCounterClearRange { get; }
        TextBoxX TxtCounterStartRange { get; }
        ButtonX BtnCounterStartRange { get; }
        LabelX LblThroughCounter { get; }
        TextBoxX TxtCounterEndRange { get; }
        ButtonX BtnCounterEndRange { get; }
        CheckBoxX RBtnDataRegisterClear { get; }
        CheckBoxX RBtnDataRegisterKeep { get; }
        CheckBoxX RBtnDataRegisterClearRange { get; }
        TextBoxX TxtDataRegStartRange { get; }
        ButtonX BtnDataRegStartRange { get; }
        LabelX LblThroughDataReg { get; }
        TextBoxX TxtDataRegEndRange { get; }
        ButtonX BtnDataRegEndRange { get; }

        LabelItem GrpBoxGroup1 { get; }
        LabelItem GrpBoxGroup2 { get; }
        LabelItem GrpBoxGroup3 { get; }
        LabelItem GrpBoxGroup4 { get; }

        ComboBoxEx CmbGroup1 { get; }
        ComboBoxEx CmbGroup2 { get; }
        ComboBoxEx CmbGroup3 { get; }
        ComboBoxEx CmbGroup4 { get; }
        ButtonX BtnChangeGroup1 { get; }
        ButtonX BtnChangeGroup2 { get; }
        ButtonX BtnChangeGroup3 { get; }
        ButtonX BtnChangeGroup4 { get; }

        LabelItem LblGroup1Others { get; }
        LabelItem LblGroup2Others { get; }
        LabelItem LblGroup3Others { get; }
        LabelItem LblGroup4Others { get; }

        ComboBoxEx CmbInputFilterGroup1 { get; }
        ComboBoxEx CmbInputFilterGroup2 { get; }
        ComboBoxEx CmbInputFilterGroup3 { get; }
        ComboBoxEx CmbInputFilterGroup4 { get; }

        ControlContainerItem UseTimerInterruptContainer { get; }
        CheckBoxX ChkUserTimerInterrupt { get; }
        LabelItem LblTimerInterruptHeader { get; }
        LabelItem LblInterval { get; }
        IntegerInput NudTimerInterval { get; }
        ControlContainerItem NudTimerIntervalContainer { get; }

        /// <summary>
        /// Settings data is kept as raw bytes beside the controls; ListHscParameters holds a
        /// separate byte array for each entry.
        /// </summary>
        byte[] ArrFunctionAreaSettings { get; }
        byte[] ArrInputFunction { get; }
        byte[] ArrHscOutput { get; }
        List<byte[]> ListHscParameters { get; }

        /// <summary>
        /// Unlike every member above, these can be set; each holds the selected index of the group
        /// combo with the same number.
        /// </summary>
        int IndexOfGroup1Combo { get; set; }
        int IndexOfGroup2Combo { get; set; }
        int IndexOfGroup3Combo { get; set; }
        int IndexOfGroup4Combo { get; set; }
    }
}
