/*
 * Checks, normalizes and displays the start data register and internal relay addresses that the
 * module configuration reserves, and updates which controls are shown when the input, output and
 * input-type selections change. IsStartDRValid and IsStartIRValid validate an address and also
 * store the current block size in offsetForDR and offsetForIR, and the range labels read those
 * fields afterwards, so they must be called first. ValidateDataRegisterAndInternalRelayValues
 * chains the same checks with stricter address rules and stops at the first failure. The selection
 * handlers rebuild control visibility, parameter ranges and default values for the channel they
 * belong to.
 */
using FBDDataClasses;
using System;
using System.Windows.Forms;
using WindLDR.CommonClasses;
using WindLDR.CommonInterfaces;
using WindLDR.ConfigurationManagement;
using WindLDR.DataClasses;
using WindLDR.DataClasses.Online;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.MessageHandler;
using WindLDR.TagManager;
using WindLDR.UserControls;
using WLRNV4CommonDialog;
namespace WindLDR.DialogManager
{
	public partial class TemperatureModuleDialog : Form
	{
		/// <summary>
		/// Runs the checks in a fixed order and stops at the first failure: empty start DR, empty
		/// start IR, wrong operand type or reserved number for each, then the PLC range and
		/// block-fit checks. On failure it shows an error, focuses the offending box, converts both
		/// boxes back to tag-name display and returns false. It returns true only when every check
		/// passes.
		/// </summary>
		private bool ValidateDataRegisterAndInternalRelayValues()
		{
			if (string.IsNullOrEmpty(this.txtStartDr.Text))
			{
				string mLString = this.xmlResourceManager.GetMLString("IDS_OPERAND_NOT_ASSIGNED", "Device is not assigned.");
				string mLString2 = this.xmlResourceManager.GetMLString("IDS_WINDLDR", "WindLDR");
				DialogResult dialogResult = MessageBox.Show(mLString, mLString2, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				this.txtStartDr.Focus();
				// Every failure path converts both text boxes back to tag names, not only the one
				// that gets focus.
				this.txtStartDr.Text = HelperFunctions.ConvertTagName(this.tagManager, this.txtStartDr.Text);
				this.txtStartIr.Text = HelperFunctions.ConvertTagName(this.tagManager, this.txtStartIr.Text);
				return false;
			}
			if (string.IsNullOrEmpty(this.txtStartIr.Text))
			{
				string mLString3 = this.xmlResourceManager.GetMLString("IDS_OPERAND_NOT_ASSIGNED", "Device is not assigned.");
				string mLString4 = this.xmlResourceManager.GetMLString("IDS_WINDLDR", "WindLDR");
				DialogResult dialogResult2 = MessageBox.Show(mLString3, mLString4, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				this.txtStartIr.Focus();
				this.txtStartDr.Text = HelperFunctions.ConvertTagName(this.tagManager, this.txtStartDr.Text);
				this.txtStartIr.Text = HelperFunctions.ConvertTagName(this.tagManager, this.txtStartIr.Text);
				return false;
			}
			EnumOperandTypes operandType = GlobalFunctions.GetOperandType(this.txtStartDr.Text);
			int allocationNumberValue = GlobalFunctions.GetAllocationNumberValue(this.txtStartDr.Text);
			// The DR must be a data register, and allocation numbers 8000 through 9999 are
			// rejected. For example, 7999 and 10000 pass this check but 8000 does not.
			if (operandType != EnumOperandTypes.DataRegister || (allocationNumberValue >= 8000 && allocationNumberValue < 10000))
			{
				string errorMessage = string.Format(this.xmlResourceManager.GetMLString("IDS_WINDLDR_MESSAGE_0004", "{0} has an invalid device address."), this.xmlResourceManager.GetMLString("TEMP_MODULE_CONFIG", "PID Module Configuration"));
				string mLString5 = this.xmlResourceManager.GetMLString("IDS_WINDLDR", "WindLDR");
				DialogResult dialogResult3 = MessageBox.Show(errorMessage, mLString5, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				this.txtStartDr.Focus();
				this.txtStartDr.Text = HelperFunctions.ConvertTagName(this.tagManager, this.txtStartDr.Text);
				this.txtStartIr.Text = HelperFunctions.ConvertTagName(this.tagManager, this.txtStartIr.Text);
				return false;
			}
			EnumOperandTypes operandType2 = GlobalFunctions.GetOperandType(this.txtStartIr.Text);
			allocationNumberValue = GlobalFunctions.GetAllocationNumberValue(this.txtStartIr.Text);
			// The internal relay gets the same two checks: it must be an internal relay, and
			// allocation numbers 8000 through 9999 are rejected.
			if (operandType2 != EnumOperandTypes.InternalRelay || (allocationNumberValue >= 8000 && allocationNumberValue < 10000))
			{
				string errorMessage = string.Format(this.xmlResourceManager.GetMLString("IDS_WINDLDR_MESSAGE_0004", "{0} has an invalid device address."), this.xmlResourceManager.GetMLString("TEMP_MODULE_CONFIG", "PID Module Configuration"));
				string mLString6 = this.xmlResourceManager.GetMLString("IDS_WINDLDR", "WindLDR");
				DialogResult dialogResult4 = MessageBox.Show(errorMessage, mLString6, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				this.txtStartIr.Focus();
				this.txtStartDr.Text = HelperFunctions.ConvertTagName(this.tagManager, this.txtStartDr.Text);
				this.txtStartIr.Text = HelperFunctions.ConvertTagName(this.tagManager, this.txtStartIr.Text);
				return false;
			}
			string allocationNumber = this.txtStartDr.Text;
			// The address check passes only when ValidateAllocationNumberByPLCRange returns 1.
			// IsStartDRValid also refreshes offsetForDR and checks that the whole reserved block
			// fits.
			if (TagValidator.Instance.ValidateAllocationNumberByPLCRange(GlobalFunctions.CurrentPLC, ref allocationNumber) != 1 || !this.IsStartDRValid())
			{
				string invalidAddressFormat = this.xmlResourceManager.GetMLString("IDS_INVALID_ALLOCATION_NUMBER_BY_PLC", "Device address '{0}' is not valid for the selected PLC.");
				// The localized text is filled by replacing its "%s" token with the address as it
				// stands after the ref call.
				string replacedText = invalidAddressFormat.Replace("%s", allocationNumber);
				string mLString7 = this.xmlResourceManager.GetMLString("IDS_WINDLDR", "WindLDR");
				DialogResult dialogResult5 = MessageBox.Show(replacedText, mLString7, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				this.txtStartDr.Focus();
				this.txtStartDr.Text = HelperFunctions.ConvertTagName(this.tagManager, this.txtStartDr.Text);
				this.txtStartIr.Text = HelperFunctions.ConvertTagName(this.tagManager, this.txtStartIr.Text);
				return false;
			}
			string allocationNumber2 = this.txtStartIr.Text;
			if (TagValidator.Instance.ValidateAllocationNumberByPLCRange(GlobalFunctions.CurrentPLC, ref allocationNumber2) != 1 || !this.IsStartIRValid())
			{
				string invalidAddressFormat2 = this.xmlResourceManager.GetMLString("IDS_INVALID_ALLOCATION_NUMBER_BY_PLC", "Device address '{0}' is not valid for the selected PLC.");
				string replacedText2 = invalidAddressFormat2.Replace("%s", allocationNumber2);
				string mLString8 = this.xmlResourceManager.GetMLString("IDS_WINDLDR", "WindLDR");
				DialogResult dialogResult6 = MessageBox.Show(replacedText2, mLString8, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				this.txtStartIr.Focus();
				this.txtStartDr.Text = HelperFunctions.ConvertTagName(this.tagManager, this.txtStartDr.Text);
				this.txtStartIr.Text = HelperFunctions.ConvertTagName(this.tagManager, this.txtStartIr.Text);
				return false;
			}
			return true;
		}
		/// <summary>
		/// Shows the external PV selector and its label only for input combinations that allow it.
		/// When the selector is hidden, any current selection is reset to index 0.
		/// </summary>
		private void ShowHideExternalPVModeControls()
		{
			if (this.cmbExternalPVCH0.SelectedIndex != -1)
			{
				this.cmbExternalPVCH0.SelectedIndex = this.cmbExternalPVCH0.SelectedIndex;
			}
			if (this.cmbExternalPVCH1.SelectedIndex != -1)
			{
				this.cmbExternalPVCH1.SelectedIndex = this.cmbExternalPVCH1.SelectedIndex;
			}
			// On FC6A PLCs the module type selection is ignored and the same rules as module types
			// 0 and 1 apply. CH0 allows external PV only for input index 0, and CH1 for index 0 or
			// 5.
			if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
			{
				if (this.cmbInputCH0.SelectedIndex == 0)
				{
					this.cmbExternalPVCH0.Visible = true;
					this.lblExternalPVCH0.Visible = true;
				}
				else
				{
					if (this.cmbExternalPVCH0.SelectedIndex != -1)
					{
						this.cmbExternalPVCH0.SelectedIndex = 0;
					}
					this.cmbExternalPVCH0.Visible = false;
					this.lblExternalPVCH0.Visible = false;
					// When external PV is unavailable, the allocated PV1 and PV2 labels are hidden
					// as well. They are not shown again here when the selector returns.
					this.lblInputAllocatedDataPV1CH0.Visible = false;
					this.lblInputAllocatedDataPV2CH0.Visible = false;
				}
				if (this.cmbInputCH1.SelectedIndex == 0 || this.cmbInputCH1.SelectedIndex == 5)
				{
					this.cmbExternalPVCH1.Visible = true;
					this.lblExternalPVCH1.Visible = true;
					return;
				}
				if (this.cmbExternalPVCH1.SelectedIndex != -1)
				{
					this.cmbExternalPVCH1.SelectedIndex = 0;
				}
				this.cmbExternalPVCH1.Visible = false;
				this.lblExternalPVCH1.Visible = false;
				this.lblInputAllocatedDataPV1CH1.Visible = false;
				this.lblInputAllocatedDataPV2CH1.Visible = false;
				return;
			}
			switch (this.cmbModuleType.SelectedIndex)
			{
			case 0:
			case 1:
				if (this.cmbInputCH0.SelectedIndex == 0)
				{
					this.cmbExternalPVCH0.Visible = true;
					this.lblExternalPVCH0.Visible = true;
				}
				else
				{
					if (this.cmbExternalPVCH0.SelectedIndex != -1)
					{
						this.cmbExternalPVCH0.SelectedIndex = 0;
					}
					this.cmbExternalPVCH0.Visible = false;
					this.lblExternalPVCH0.Visible = false;
					this.lblInputAllocatedDataPV1CH0.Visible = false;
					this.lblInputAllocatedDataPV2CH0.Visible = false;
				}
				if (this.cmbInputCH1.SelectedIndex == 0 || this.cmbInputCH1.SelectedIndex == 5)
				{
					this.cmbExternalPVCH1.Visible = true;
					this.lblExternalPVCH1.Visible = true;
					return;
				}
				if (this.cmbExternalPVCH1.SelectedIndex != -1)
				{
					this.cmbExternalPVCH1.SelectedIndex = 0;
				}
				this.cmbExternalPVCH1.Visible = false;
				this.lblExternalPVCH1.Visible = false;
				this.lblInputAllocatedDataPV1CH1.Visible = false;
				this.lblInputAllocatedDataPV2CH1.Visible = false;
				return;
			// For module types 2 through 5 and any other index, external PV is hidden on both
			// channels.
			case 2:
			case 3:
			case 4:
			case 5:
				// Both selectors are reset to 0 together, and only when both have a selection. If
				// either is -1, neither is changed.
				if (this.cmbExternalPVCH1.SelectedIndex != -1 && this.cmbExternalPVCH0.SelectedIndex != -1)
				{
					this.cmbExternalPVCH1.SelectedIndex = (this.cmbExternalPVCH0.SelectedIndex = 0);
				}
				this.cmbExternalPVCH0.Visible = (this.lblExternalPVCH0.Visible = false);
				this.cmbExternalPVCH1.Visible = (this.lblExternalPVCH1.Visible = false);
				return;
			default:
				if (this.cmbExternalPVCH1.SelectedIndex != -1 && this.cmbExternalPVCH0.SelectedIndex != -1)
				{
					this.cmbExternalPVCH1.SelectedIndex = (this.cmbExternalPVCH0.SelectedIndex = 0);
				}
				this.cmbExternalPVCH0.Visible = (this.lblExternalPVCH0.Visible = false);
				this.cmbExternalPVCH1.Visible = (this.lblExternalPVCH1.Visible = false);
				return;
			}
		}
		/// <summary>
		/// Converts a tag name to its allocation number and parses it as a MonitorOperand before
		/// validating it. As a side effect it sets offsetForDR to 589 when either channel is in
		/// program mode and to 189 otherwise, so the block spans 590 or 190 registers. It returns
		/// true only if the validator accepts the address, the operand is a data register, and the
		/// integer range check with that offset passes.
		/// </summary>
		private bool IsStartDRValid()
		{
			string operand = this.txtStartDr.Text;
			operand = HelperFunctions.ConvertAllocationNumber(this.tagManager, operand);
			MonitorOperand monitorOperand = new MonitorOperand(operand);
			EnumOperandTypes operandTypeDetail = monitorOperand.GetOperandTypeDetail(monitorOperand.OperandType, monitorOperand.AllocationNumber, GlobalFunctions.PLCType);
			bool result = TagValidator.Instance.ValidateAllocationNumber(operandTypeDetail, monitorOperand.OperandType, monitorOperand.AllocationNumber);
			if (this.IsProgramModeEnabled(TemperatureModuleDialog.Channel.CH0) || this.IsProgramModeEnabled(TemperatureModuleDialog.Channel.CH1))
			{
				this.offsetForDR = 589;
			}
			else
			{
				this.offsetForDR = 189;
			}
			return result && monitorOperand.OperandType == EnumOperandTypes.DataRegister && monitorOperand.IsValidOperandRange(EnumDataTypes.Integer, this.offsetForDR);
		}
		/// <summary>
		/// Works the same way for the internal relay start. offsetForIR is 31 in program mode and 7
		/// otherwise, so the block is 32 or 8 relays, checked as bit devices.
		/// </summary>
		private bool IsStartIRValid()
		{
			string operand = this.txtStartIr.Text;
			operand = HelperFunctions.ConvertAllocationNumber(this.tagManager, operand);
			MonitorOperand monitorOperand = new MonitorOperand(operand);
			EnumOperandTypes operandTypeDetail = monitorOperand.GetOperandTypeDetail(monitorOperand.OperandType, monitorOperand.AllocationNumber, GlobalFunctions.PLCType);
			bool result = TagValidator.Instance.ValidateAllocationNumber(operandTypeDetail, monitorOperand.OperandType, monitorOperand.AllocationNumber);
			if (this.IsProgramModeEnabled(TemperatureModuleDialog.Channel.CH0) || this.IsProgramModeEnabled(TemperatureModuleDialog.Channel.CH1))
			{
				this.offsetForIR = 31;
			}
			else
			{
				this.offsetForIR = 7;
			}
			return result && monitorOperand.OperandType == EnumOperandTypes.InternalRelay && monitorOperand.IsValidOperandRange(EnumDataTypes.Bit, this.offsetForIR);
		}
		/// <summary>
		/// IsStartDRValid runs before offsetForDR is read, so the label always uses the block size
		/// for the current program mode. An invalid address clears the label, and control positions
		/// are then readjusted.
		/// </summary>
		private void UpdateRangeLblDataRegisterRange()
		{
			string rangeText = string.Empty;
			string device = this.txtStartDr.Text;
			device = HelperFunctions.ConvertAllocationNumber(this.tagManager, device);
			if (this.IsStartDRValid())
			{
				// Quantity is offset + 1. For example, outside program mode the quantity is 190,
				// so the label ends 189 devices after the start.
				rangeText = this.GetDeviceRangeString(device, this.offsetForDR + 1);
			}
			this.lblDataRegisterRange.Text = rangeText;
			this.AdjustLocationsOfDRandIRCtrl();
		}
		private void txtStartDr_TextChanged(object sender, EventArgs e)
		{
			this.UpdateRangeLblDataRegisterRange();
		}
		/// <summary>
		/// Works the same way for the relay range label, reading offsetForIR after IsStartIRValid
		/// has refreshed it.
		/// </summary>
		private void UpdateRangeLblInternalRelayRange()
		{
			string rangeText = string.Empty;
			string device = this.txtStartIr.Text;
			device = HelperFunctions.ConvertAllocationNumber(this.tagManager, device);
			if (this.IsStartIRValid())
			{
				rangeText = this.GetDeviceRangeString(device, this.offsetForIR + 1);
			}
			this.lblInternalRelayRange.Text = rangeText;
			this.AdjustLocationsOfDRandIRCtrl();
		}
		private void txtStartIr_TextChanged(object sender, EventArgs e)
		{
			this.UpdateRangeLblInternalRelayRange();
		}
		/// <summary>
		/// On leaving the box, a valid entry is normalized in three steps: tag to allocation
		/// number, then to the standard allocation-number format, then back to a tag name where one
		/// applies. Invalid text is left as typed. Each assignment raises TextChanged, which
		/// recomputes the range label.
		/// </summary>
		private void txtStartDr_Leave(object sender, EventArgs e)
		{
			if (this.IsStartDRValid())
			{
				this.txtStartDr.Text = HelperFunctions.ConvertAllocationNumber(this.tagManager, this.txtStartDr.Text);
				IMonitorOperand monitorOperand = new MonitorOperand(this.txtStartDr.Text);
				this.txtStartDr.Text = GlobalFunctions.ConvertStringIntoAllocationNumberFormat(monitorOperand.OperandString);
				this.txtStartDr.Text = HelperFunctions.ConvertTagName(this.tagManager, this.txtStartDr.Text);
			}
		}
		/// <summary>
		/// Applies the same normalization to the internal relay start.
		/// </summary>
		private void txtStartIr_Leave(object sender, EventArgs e)
		{
			if (this.IsStartIRValid())
			{
				this.txtStartIr.Text = HelperFunctions.ConvertAllocationNumber(this.tagManager, this.txtStartIr.Text);
				IMonitorOperand monitorOperand = new MonitorOperand(this.txtStartIr.Text);
				this.txtStartIr.Text = GlobalFunctions.ConvertStringIntoAllocationNumberFormat(monitorOperand.OperandString);
				this.txtStartIr.Text = HelperFunctions.ConvertTagName(this.tagManager, this.txtStartIr.Text);
			}
		}
		/// <summary>
		/// Only Ctrl+Backspace is passed to the shared helper, and all other keys keep their
		/// default handling. The sender must be a TextBoxX for the cast to succeed.
		/// </summary>
		private void txtStartDr_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Back && e.Modifiers == Keys.Control)
			{
				HelperFunctions.HandleKeyDownForTextBox((DevComponents.DotNetBar.Controls.TextBoxX)sender, e);
			}
		}
		/// <summary>
		/// Builds the "start to end" label text. The operand is advanced by quantity − 1, so the
		/// range includes both ends. Both ends are formatted the same way and placed into the
		/// localized range format.
		/// </summary>
		private string GetDeviceRangeString(string device, int quantity)
		{
			IMonitorOperand mo = new MonitorOperand(device);
			string startDevice = GlobalFunctions.ConvertStringIntoAllocationNumberFormat(mo.OperandString);
			mo.IncrementOperand((uint)(quantity - 1));
			string endDevice = GlobalFunctions.ConvertStringIntoAllocationNumberFormat(mo.OperandString);
			return string.Format(this.xmlResourceManager.GetMLString("IDS_CONSTANT_RANGE_FORMAT"), startDevice, endDevice);
		}
		/// <summary>
		/// The form is repainted before the external PV visibility is re-evaluated.
		/// </summary>
		private void cmbInputCH0_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.Refresh();
			this.ShowHideExternalPVModeControls();
		}
		private void cmbInputCH1_SelectedIndexChanged(object sender, EventArgs e)
		{
			// External SP on CH1 cannot be combined with program mode on CH0. In that case the
			// handler shows an error and restores the last accepted index, which raises this
			// handler again with that index.
			if (this.IsProgramModeEnabled(TemperatureModuleDialog.Channel.CH0) && this.GetInputCombinationType(TemperatureModuleDialog.Channel.CH1) == TemperatureModuleDialog.InputCombinationType.ExternalSP)
			{
				MessageBox.Show(this.xmlResourceManager.GetMLString("TEMP_MODULE_EX_SP_ERR2"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				this.cmbInputCH1.SelectedIndex = this.inputCombinationCh1Index;
				return;
			}
			// Only accepted indexes are stored, so a later revert always returns to one that
			// passed this check when it was chosen.
			this.inputCombinationCh1Index = this.cmbInputCH1.SelectedIndex;
			this.UpdateVisibleConditionOfControls();
			this.ShowHideExternalPVModeControls();
			// CH0's input combination choices are rebuilt after CH1 changes, following the
			// visibility updates.
			this.SetupInputCH0Combination();
			// For External SP, the ExSP controls are moved onto the positions of the normal
			// input-type and linear conversion controls and shown in their place. The range label
			// spans IN_CUR_VOL_MIN to 10000, and alarm types switch to the External SP set.
			if (this.GetInputCombinationType(TemperatureModuleDialog.Channel.CH1) == TemperatureModuleDialog.InputCombinationType.ExternalSP)
			{
				this.cmbInputTypeCH1ExSP.Location = this.cmbInputTypeCH1.Location;
				this.fudLinearConvMaxCH1ExSP.Location = this.fudLinearConvMaxCH1.Location;
				this.fudLinearConvMinCH1ExSP.Location = this.fudLinearConvMinCH1.Location;
				this.lblLinearConvMaxCH1RangeExSP.Location = this.lblLinearConvMaxCH1Range.Location;
				this.lblLinearConvMinCH1RangeExSP.Location = this.lblLinearConvMinCH1Range.Location;
				this.lblInputCH1RangeExSP.Text = string.Format(this.xmlResourceManager.GetMLString("TEMP_MODULE_RANGE"), IN_CUR_VOL_MIN, 10000);
				this.lblInputCH1RangeExSP.Location = this.cmbInputTypeCelsiusCH1.Location;
				this.cmbInputTypeCH1ExSP.Visible = (this.lblInputCH1RangeExSP.Visible = true);
				this.fudLinearConvMaxCH1ExSP.Visible = (this.lblLinearConvMaxCH1RangeExSP.Visible = true);
				this.fudLinearConvMinCH1ExSP.Visible = (this.lblLinearConvMinCH1RangeExSP.Visible = true);
				this.lblExSPBiasCH1.Visible = (this.fudExSPBiasCH1.Visible = (this.lblExSPBiasCH1Unit.Visible = true));
				this.cmbInputTypeCH1.Visible = (this.cmbInputTypeCelsiusCH1.Visible = (this.lblInputCH1Range.Visible = false));
				this.fudLinearConvMaxCH1.Visible = (this.lblLinearConvMaxCH1Range.Visible = false);
				this.fudLinearConvMinCH1.Visible = (this.lblLinearConvMinCH1Range.Visible = false);
				this.SetupAlarmTypesForExternalSPInput();
			}
			else
			{
				// Otherwise the ExSP controls are hidden, the normal controls are restored, and
				// alarm types are set up for normal mode on CH1.
				this.cmbInputTypeCH1ExSP.Visible = (this.lblInputCH1RangeExSP.Visible = false);
				this.fudLinearConvMaxCH1ExSP.Visible = (this.lblLinearConvMaxCH1RangeExSP.Visible = false);
				this.fudLinearConvMinCH1ExSP.Visible = (this.lblLinearConvMinCH1RangeExSP.Visible = false);
				this.lblExSPBiasCH1.Visible = (this.fudExSPBiasCH1.Visible = (this.lblExSPBiasCH1Unit.Visible = false));
				this.cmbInputTypeCH1.Visible = (this.cmbInputTypeCelsiusCH1.Visible = (this.lblInputCH1Range.Visible = true));
				this.fudLinearConvMaxCH1.Visible = (this.lblLinearConvMaxCH1Range.Visible = true);
				this.fudLinearConvMinCH1.Visible = (this.lblLinearConvMinCH1Range.Visible = true);
				this.SetupAlarmTypesForNormalMode(TemperatureModuleDialog.Channel.CH1);
			}
			// Cascade settings can be edited only while CH1 uses the Cascade combination.
			if (this.GetInputCombinationType(TemperatureModuleDialog.Channel.CH1) == TemperatureModuleDialog.InputCombinationType.Cascade)
			{
				this.grpCascadeSettings.Enabled = true;
			}
			else
			{
				this.grpCascadeSettings.Enabled = false;
			}
			// The linear conversion labels and the PV correction range are recalculated for the
			// new combination, and the PV correction value is then reset to 0.
			this.UpdateLinearConversionLabels(TemperatureModuleDialog.Channel.CH1);
			this.UpdatePVCorrectionSettingRange(TemperatureModuleDialog.Channel.CH1);
			this.GetPVCorrectionInput(TemperatureModuleDialog.Channel.CH1).Value = 0.0;
		}
		/// <summary>
		/// A CH0 output change affects only control visibility.
		/// </summary>
		private void cmbOutputCH0_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.UpdateVisibleConditionOfControls();
		}
		/// <summary>
		/// Updates the input controls for the chosen CH0 signal type. Parameter ranges are
		/// recomputed both before and after the set point and linear conversion are reset, and then
		/// the MV limits and PV2 range are updated.
		/// </summary>
		private void cmbInputTypeCH0_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.UpdateInputControls(TemperatureModuleDialog.Channel.CH0, this.cmbInputTypeCH0, this.cmbInputTypeCelsiusCH0, this.lblInputCH0Range, this.lblInputDescCH0);
			this.UpdateRangeOfAllParameters();
			this.ResetSetPointAndLinearConversion(TemperatureModuleDialog.Channel.CH0);
			this.UpdateRangeOfAllParameters();
			this.UpdateMinMaxRangeforMV(this.cmbInputTypeCH0.SelectedIndex, TemperatureModuleDialog.Channel.CH0);
			this.UpdateRangeForPV2Textbox(TemperatureModuleDialog.Channel.CH0);
			// The PV2 value is reset only when external PV mode index 1 is selected and the signal
			// type differs from the last one recorded. A value of -1 means none has been recorded
			// yet, and reselecting the same type keeps the value the user entered.
			if (this.cmbExternalPVCH0.SelectedIndex == 1 && (previousSelectedSignalTypeCH0 == -1 || previousSelectedSignalTypeCH0 != ((ComboBox)sender).SelectedIndex))
			{
				previousSelectedSignalTypeCH0 = ((ComboBox)sender).SelectedIndex;
				this.SetPV2ValueToDefault(TemperatureModuleDialog.Channel.CH0);
			}
		}
		/// <summary>
		/// Writes the default through GetManualOutputInput. Non-analog inputs whose signal type
		/// defaults to 32 and that are not in Celsius get 32.0. Every other case, including every
		/// analog input, gets 0.0.
		/// </summary>
		private void SetPV2ValueToDefault(TemperatureModuleDialog.Channel channel)
		{
			if (!this.IsInputAnalog(channel))
			{
				if (this.SignalTypeDefaultValueIs32(channel) && !this.IsInputCelsius(channel))
				{
					this.GetManualOutputInput(channel).Value = 32.0;
					return;
				}
				this.GetManualOutputInput(channel).Value = 0.0;
				return;
			}
			this.GetManualOutputInput(channel).Value = 0.0;
		}
		/// <summary>
		/// Applies the same sequence to CH1, with its own record of the previous signal type.
		/// </summary>
		private void cmbInputTypeCH1_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.UpdateInputControls(TemperatureModuleDialog.Channel.CH1, this.cmbInputTypeCH1, this.cmbInputTypeCelsiusCH1, this.lblInputCH1Range, this.lblInputDescCH1);
			this.UpdateRangeOfAllParameters();
			this.ResetSetPointAndLinearConversion(TemperatureModuleDialog.Channel.CH1);
			this.UpdateRangeOfAllParameters();
			this.UpdateMinMaxRangeforMV(this.cmbInputTypeCH1.SelectedIndex, TemperatureModuleDialog.Channel.CH1);
			this.UpdateRangeForPV2Textbox(TemperatureModuleDialog.Channel.CH1);
			if (this.cmbExternalPVCH1.SelectedIndex == 1 && (previousSelectedSignalTypeCH1 == -1 || previousSelectedSignalTypeCH1 != ((ComboBox)sender).SelectedIndex))
			{
				previousSelectedSignalTypeCH1 = ((ComboBox)sender).SelectedIndex;
				this.SetPV2ValueToDefault(TemperatureModuleDialog.Channel.CH1);
			}
		}
		/// <summary>
		/// Applies only to CH0. It uses SetInputRange instead of UpdateInputControls and tracks the
		/// previous data type separately from the previous signal type, so a change to either one
		/// can reset PV2.
		/// </summary>
		private void cmbInputTypeCelsius_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.SetInputRange(this.lblInputCH0Range, this.lblInputDescCH0, this.cmbInputTypeCH0, this.cmbInputTypeCelsiusCH0, TemperatureModuleDialog.Channel.CH0);
			this.UpdateRangeOfAllParameters();
			this.ResetSetPointAndLinearConversion(TemperatureModuleDialog.Channel.CH0);
			this.UpdateRangeOfAllParameters();
			this.UpdateMinMaxRangeforMV(this.cmbInputTypeCH0.SelectedIndex, TemperatureModuleDialog.Channel.CH0);
			this.UpdateRangeForPV2Textbox(TemperatureModuleDialog.Channel.CH0);
			if (this.cmbExternalPVCH0.SelectedIndex == 1 && (previousSelectedDataTypeCH0 == -1 || previousSelectedDataTypeCH0 != ((ComboBox)sender).SelectedIndex))
			{
				previousSelectedDataTypeCH0 = ((ComboBox)sender).SelectedIndex;
				this.SetPV2ValueToDefault(TemperatureModuleDialog.Channel.CH0);
			}
		}
	}
}
