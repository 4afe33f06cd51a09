/*
 * A variant of the Base-tab contract for another form layout. It drops the stop, reset and
 * memory-area controls and the input filter combos, keeps four group labels, offers six group
 * combos with change buttons and six index properties, and adds five grids. It shares member names
 * with IFASBaseTabs but does not inherit from it, so one implementation cannot be passed where the
 * other is expected.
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
    public interface IFASBaseTabsForFC6A
    {
        Form This { get; }

        LabelItem GrpBoxGroup1 { get; }
        LabelItem GrpBoxGroup2 { get; }
        LabelItem GrpBoxGroup3 { get; }
        LabelItem GrpBoxGroup4 { get; }

        /// <summary>
        /// Combos and change buttons go up to 6, while the GrpBoxGroup labels above stop at 4.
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

        DataGridView InputFilters { get; }
        DataGridView GridViewADInput { get; }
        DataGridView GridViewAOuput { get; }
        /// <summary>
        /// Settable, like IndexOfGroup1Combo to IndexOfGroup6Combo below; it is the only grid typed
        /// DataGridViewX, while the other four are plain DataGridView.
        /// </summary>
        DataGridViewX SelectedGrid { get; set; }
        DataGridView GridViewACartridges { get; }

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
