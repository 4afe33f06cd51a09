/*
 * A Base-tab contract that combines both other layouts: it has every member of
 * IFASBaseTabsForFC6A, plus the stop input, reset input and memory-area controls from
 * IFASBaseTabs. Unlike IFASBaseTabs, it has no LblGroupNOthers labels and no input filter combos,
 * though it does have an InputFilters grid. No inheritance joins the three interfaces, so
 * implementing this one does not by itself satisfy either of the others, and each member must be
 * declared again.
 */
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.Editors;
using System.Collections.Generic;
using System.Windows.Forms;
using WindLDR.CommonInterfaces.RungManagement;

namespace WindLDR.DialogManager
{
    public interface IFASBaseTabsForFT1A
    {
        /// <summary>
        /// The stop and reset inputs each have a use check box, a text box and a button, with a
        /// matching ItemContainer further down.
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
        /// Each of the four memory areas has three CheckBoxX choices, the third selecting a range,
        /// then start and end text boxes, each with a button, joined by a Through label. The third
        /// choice is KeepRange for relays and shift registers but ClearRange for counters and data
        /// registers.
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

        /// <summary>
        /// Six combos, change buttons and index properties sit against four GrpBoxGroup labels, as
        /// in IFASBaseTabsForFC6A.
        /// </summary>
        ComboBoxEx CmbGroup1 { get; }
        ComboBoxEx CmbGroup2 { get; }
        ComboBoxEx CmbGroup3 { get; }
        ComboBoxEx CmbGroup4 { get; }
        ComboBoxEx CmbGroup5 { get; }
        ComboBoxEx CmbGroup6 { get; }
        ButtonX BtnChangeGroup1 { get; }
        ButtonX BtnChangeGroup2 { get; }
        ButtonX BtnChangeGroup3 { get; }
        ButtonX BtnChangeGroup4 { get; }
        ButtonX BtnChangeGroup5 { get; }
        ButtonX BtnChangeGroup6 { get; }

        ControlContainerItem UseTimerInterruptContainer { get; }
        CheckBoxX ChkUserTimerInterrupt { get; }
        LabelItem LblTimerInterruptHeader { get; }
        LabelItem LblInterval { get; }
        IntegerInput NudTimerInterval { get; }
        ControlContainerItem NudTimerIntervalContainer { get; }

        /// <summary>
        /// There are five grids; SelectedGrid is settable and typed DataGridViewX, while the rest
        /// are get-only DataGridView.
        /// </summary>
        DataGridView InputFilters { get; }
        DataGridView GridViewADInput { get; }
        DataGridView GridViewAOuput { get; }
        DataGridViewX SelectedGrid { get; set; }
        DataGridView GridViewACartridges { get; }

        /// <summary>
        /// These have the same names and types as in the other two Base-tab interfaces.
        /// </summary>
        byte[] ArrFunctionAreaSettings { get; }
        byte[] ArrInputFunction { get; }
        byte[] ArrHscOutput { get; }
        List<byte[]> ListHscParameters { get; }

        int IndexOfGroup1Combo { get; set; }
        int IndexOfGroup2Combo { get; set; }
        int IndexOfGroup3Combo { get; set; }
        int IndexOfGroup4Combo { get; set; }
        int IndexOfGroup5Combo { get; set; }
        int IndexOfGroup6Combo { get; set; }
    }
}    
