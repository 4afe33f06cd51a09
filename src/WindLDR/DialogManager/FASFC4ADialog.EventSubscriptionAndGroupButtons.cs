/*
 * Connects the configuration dialog's controls to handlers held by per-tab helper objects, and
 * supplies dialog-level handlers that open a setup dialog for one of four input groups.
 * SubscribeEvents attaches each handler only when its control exists, so a null control is skipped
 * rather than raising an exception, and calling it twice would attach every handler twice. Each
 * group handler reads its combo's selection and passes that group's arrInputFunction slot and
 * stored combo index by reference, so the base-tab helper can update both.
 */
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;

namespace WindLDR.DialogManager
{
	/// <summary>
	/// Dialog Code for the Base Tabs on the Configuration Dialog.
	/// </summary>
	public partial class FASFC4ADialog : Form, IFASBaseTabs, IFASCommunicationGroupBoxTab, IFASExternalDevicesTab, IFASProtectionTab
	{
		#region Methods

		/// <summary>
		/// Subscribe to the controls user interface events.
		/// </summary>
		private void SubscribeEvents()
		{
			// Base Tabs 
			if (ChkBoxUseStopInput != null) ChkBoxUseStopInput.CheckedChanged += fasBaseTabsCode.chkBoxUseStopInput_CheckedChanged;
			if (ChkBoxUseResetInput != null) ChkBoxUseResetInput.CheckedChanged += fasBaseTabsCode.chkBoxUseResetInput_CheckedChanged;
			if (RBtnInternalRelayKeep != null) RBtnInternalRelayKeep.CheckedChanged += fasBaseTabsCode.rBtnInternalRelayKeep_CheckedChanged;
			if (RBtnInternalRelayClear != null) RBtnInternalRelayClear.CheckedChanged += fasBaseTabsCode.rBtnInternalRelayClear_CheckedChanged;
			if (RBtnInternalRelayKeepRange != null) RBtnInternalRelayKeepRange.CheckedChanged += fasBaseTabsCode.rBtnInternalRelayKeepRange_CheckedChanged;
			if (RBtnShiftRegisterKeep != null) RBtnShiftRegisterKeep.CheckedChanged += fasBaseTabsCode.rBtnShiftRegisterKeep_CheckedChanged;
			if (RBtnShiftRegisterClear != null) RBtnShiftRegisterClear.CheckedChanged += fasBaseTabsCode.rBtnShiftRegisterClear_CheckedChanged;
			if (RBtnShiftRegisterKeepRange != null) RBtnShiftRegisterKeepRange.CheckedChanged += fasBaseTabsCode.rBtnShiftRegisterKeepRange_CheckedChanged;
			if (RBtnCounterKeep != null) RBtnCounterKeep.CheckedChanged += fasBaseTabsCode.rBtnCounterKeep_CheckedChanged;
			if (RBtnCounterClear != null) RBtnCounterClear.CheckedChanged += fasBaseTabsCode.rBtnCounterClear_CheckedChanged;
			if (RBtnCounterClearRange != null) RBtnCounterClearRange.CheckedChanged += fasBaseTabsCode.rBtnCounterClearRange_CheckedChanged;
			if (RBtnDataRegisterClear != null) RBtnDataRegisterClear.CheckedChanged += fasBaseTabsCode.rBtnDataRegisterClear_CheckedChanged;
			if (RBtnDataRegisterKeep != null) RBtnDataRegisterKeep.CheckedChanged += fasBaseTabsCode.rBtnDataRegisterKeep_CheckedChanged;
			if (RBtnDataRegisterClearRange != null) RBtnDataRegisterClearRange.CheckedChanged += fasBaseTabsCode.rBtnDataRegisterClearRange_CheckedChanged;
			// The four group combos and their Change buttons are wired in parallel, group N going
			// to the helper's handler with the same number.
			if (CmbGroup1 != null) CmbGroup1.SelectedIndexChanged += fasBaseTabsCode.cmbGroup1_SelectedIndexChanged;
			if (CmbGroup2 != null) CmbGroup2.SelectedIndexChanged += fasBaseTabsCode.cmbGroup2_SelectedIndexChanged;
			if (CmbGroup3 != null) CmbGroup3.SelectedIndexChanged += fasBaseTabsCode.cmbGroup3_SelectedIndexChanged;
			if (CmbGroup4 != null) CmbGroup4.SelectedIndexChanged += fasBaseTabsCode.cmbGroup4_SelectedIndexChanged;
			if (BtnChangeGroup1 != null) BtnChangeGroup1.Click += fasBaseTabsCode.btnChangeGroup1_Click;
			if (BtnChangeGroup2 != null) BtnChangeGroup2.Click += fasBaseTabsCode.btnChangeGroup2_Click;
			if (BtnChangeGroup3 != null) BtnChangeGroup3.Click += fasBaseTabsCode.btnChangeGroup3_Click;
			if (BtnChangeGroup4 != null) BtnChangeGroup4.Click += fasBaseTabsCode.btnChangeGroup4_Click;
			if (ChkUserTimerInterrupt != null) ChkUserTimerInterrupt.CheckedChanged += fasBaseTabsCode.chkUserTimerInterrupt_CheckedChanged;

			// Communications GroupBox Tab
			if (CmbPort1 != null) CmbPort1.SelectedIndexChanged += fasCommunicationGroupBoxTabCode.cmbPort1_SelectedIndexChanged;
			if (CmbPort2 != null) CmbPort2.SelectedIndexChanged += fasCommunicationGroupBoxTabCode.cmbPort2_SelectedIndexChanged;
			if (BtnConfigurePort1 != null) BtnConfigurePort1.Click += fasCommunicationGroupBoxTabCode.btnConfigurePort1_Click;
			if (BtnConfigurePort2 != null) BtnConfigurePort2.Click += fasCommunicationGroupBoxTabCode.btnConfigurePort2_Click;
			
			// External Devices Tab
			if (ChkEnableClock != null) ChkEnableClock.CheckedChanged += fasExternalDevicesTabCode.chkEnableClock_CheckedChanged;

			// Protection Tab
			if (CmbProtectReadProgram != null) CmbProtectReadProgram.SelectedIndexChanged += fasProtectionTabCode.cmbProtectUserProgram_SelectedIndexChanged;
			// Read and write protection combos share a single handler, so a change in either one
			// runs the same code.
			if (CmbProtectWriteProgram != null) CmbProtectWriteProgram.SelectedIndexChanged += fasProtectionTabCode.cmbProtectUserProgram_SelectedIndexChanged;
		}

		#endregion

		#region Event Methods

		/// <summary>
		/// Chooses the dialog by the combo's selected index. Index 1 opens the HSC dialog, and any
		/// other index, including -1 when nothing is selected, opens the catch input interrupt
		/// dialog. Group 1 works on element 0 of arrInputFunction and on indexOfGroup1Combo.
		/// </summary>
		private void OnBtnChangeGroup1ClickMethod(object sender, EventArgs e)
		{
			// For group 1 the fifth argument is fixed at 1. Groups 2 and 3 pass 0, and group 4
			// picks it from the PLC type.
			if (cmbGroup1.SelectedIndex == 1)
			{
				// Valteren HSC Counter
				fasBaseTabsCode.ShowValterenHSCDialog(ref arrInputFunction[0], 0, ref indexOfGroup1Combo, cmbGroup1, 1, tagManager);
			}
			else
			{
				fasBaseTabsCode.ShowCatchInputInterruptDialog(ref arrInputFunction[0], cmbGroup1, ref indexOfGroup1Combo);
			}
		}

		/// <summary>
		/// Same pattern as group 1 with slot and index 1, but passes 0 as the fifth argument.
		/// </summary>
		private void OnBtnChangeGroup2ClickMethod(object sender, EventArgs e)
		{
			if (cmbGroup2.SelectedIndex == 1)
			{
				// Valteren HSC Counter
				fasBaseTabsCode.ShowValterenHSCDialog(ref arrInputFunction[1], 1, ref indexOfGroup2Combo, cmbGroup2, 0, tagManager);
			}
			else
			{
				fasBaseTabsCode.ShowCatchInputInterruptDialog(ref arrInputFunction[1], cmbGroup2, ref indexOfGroup2Combo);
			}
		}

		/// <summary>
		/// Group 3 uses slot and index 2 and, like group 2, passes 0 as the fifth argument.
		/// </summary>
		private void OnBtnChangeGroup3ClickMethod(object sender, EventArgs e)
		{
			if (cmbGroup3.SelectedIndex == 1)
			{
				// Valteren HSC Counter
				fasBaseTabsCode.ShowValterenHSCDialog(ref arrInputFunction[2], 2, ref indexOfGroup3Combo, cmbGroup3, 0, tagManager);
			}
			else
			{
				fasBaseTabsCode.ShowCatchInputInterruptDialog(ref arrInputFunction[2], cmbGroup3, ref indexOfGroup3Combo);
			}
		}

		private void OnBtnChangeGroup4ClickMethod(object sender, EventArgs e)
		{
			// The fifth argument is 1 only when PLCType lies between FMA05CTL and FMA07CTL
			// inclusive in the enum's numeric order. For example, FMA05CTL gives 1, while a type
			// declared after FMA07CTL gives 0, so inserting enum members between those two changes
			// the result.
			if (cmbGroup4.SelectedIndex == 1)
			{
				// Valteren HSC Counter
				fasBaseTabsCode.ShowValterenHSCDialog(ref arrInputFunction[3], 3, ref indexOfGroup4Combo, cmbGroup4, GlobalFunctions.PLCType >= EnumPLCTypes.FMA05CTL && GlobalFunctions.PLCType <= EnumPLCTypes.FMA07CTL ? 1 : 0, tagManager);
			}
			else
			{
				// Every selection other than 1 reaches this branch, so a new combo entry for group
				// 4 would open the catch input interrupt dialog unless it is handled above.
				fasBaseTabsCode.ShowCatchInputInterruptDialog(ref arrInputFunction[3], cmbGroup4, ref indexOfGroup4Combo);
			}
		}

		#endregion
	}
}
