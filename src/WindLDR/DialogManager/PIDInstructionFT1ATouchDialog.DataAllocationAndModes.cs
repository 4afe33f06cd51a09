/*
 * Builds the address-to-description tables for the PID instruction's data register and internal
 * relay blocks, and keeps the dialog's inputs in step with the chosen modes. The Data Allocation
 * button handler sets the two range flags first. SetDataAllocation reads those flags to fill a
 * 40-entry table starting at the Source 1 address and a 16-entry table starting at the Source 3
 * address. Each table is emptied again if operand validation rejects its address, and both tables
 * are passed to the allocation viewer. The combo box handlers enable or disable tuning inputs for
 * each operation mode, and reset numeric limits and their range labels when the output limit mode
 * or data type changes.
 */
using System;
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Text.RegularExpressions;

using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Structures;
using WindLDR.TagManager;
using DevComponents.DotNetBar.Controls;
using DevComponents.Editors;
using DevComponents.DotNetBar;
using WindLDR.ConfigurationManagement;
using WindLDR.Globals;
using WindLDR.Globals.Functions;
using WindLDR.CommonInterfaces;
using WindLDR.UserControls;

namespace WindLDR.DialogManager {
	public partial class PIDInstructionFT1ATouchDialog : Form {
		/// <summary>
		/// Replaces both ref dictionaries with new empty ones, so after a call they are never null
		/// even when neither flag is set. It relies on isValidRangeDataRegister and
		/// isValidRangeInternalRelay having been set by the caller just before. Each key is an
		/// address built from the start address plus an offset, and each value is the localized
		/// label for that slot.
		/// </summary>
		private void SetDataAllocation(ref Dictionary<string, string> dicDataAllocationRange, ref Dictionary<string, string> dicInterRelayDataAllocationRange) {
			dicDataAllocationRange = new Dictionary<string, string>();
			dicInterRelayDataAllocationRange = new Dictionary<string, string>();
			// These values only act as loop guards. If a value starts negative, its loop adds
			// nothing. Each pass increments it, so it never stops a loop that has already begun.
			int allocationNumberValue = this.txtSource1AllocationNo.Text.GetAllocationNumberValue();
			int allocationNumberValue2 = this.txtSource3AllocationNo.Text.GetAllocationNumberValue();
			string register = string.Empty;
			string relay = string.Empty;
			string description = string.Empty;
			int offset = 0;
			if (this.isValidRangeDataRegister) {
				// Covers offsets 0 to 39, one per word of the 40-register PID data block. This
				// count matches the 40u passed to the range check in btnDataAllocation_Click.
				while (offset < 40 && allocationNumberValue >= 0) {
					switch (offset) {
						case 0:
							description = string.Format(this.xmlResourceManager.GetMLString("PID_CONTROL_ALLOCATION_1"));
							break;
						case 1:
							description = string.Format(this.xmlResourceManager.GetMLString("PID_CONTROL_ALLOCATION_2"));
							break;
						case 2:
							description = string.Format(this.xmlResourceManager.GetMLString("PID_CONTROL_ALLOCATION_3"));
							break;
						case 3:
							description = string.Format(this.xmlResourceManager.GetMLString("PID_ALARM1VALUE_PROCESS_HIGH_0", "Alarm 1 value (process high alarm)"));
							break;
						case 4:
							description = string.Format(this.xmlResourceManager.GetMLString("PID_ALARM2VALUE_PROCESS_LOW_0", "Alarm 2 value (process low alarm)"));
							break;
						case 5:
							description = string.Format(this.xmlResourceManager.GetMLString("SAMPLING_PERIOD_0").Replace(":", ""));
							break;
						case 6:
							description = string.Format(this.xmlResourceManager.GetMLString("PID_CONTROL_MODE_MV"));
							break;
						case 7:
							description = string.Format(this.xmlResourceManager.GetMLString("PID_SET_POINT_2"));
							break;
						case 8:
							description = string.Format(this.xmlResourceManager.GetMLString("PID_PROPORTIONAL_BAND_0"));
							break;
						case 9:
							description = string.Format(this.xmlResourceManager.GetMLString("INTEGRAL_TIME_0").Replace(":", ""));
							break;
						case 10:
							description = string.Format(this.xmlResourceManager.GetMLString("DERIVATIVE_TIME_0").Replace(":", ""));
							break;
						case 11:
							description = string.Format(this.xmlResourceManager.GetMLString("IDS_DERIVATIVE_GAIN"));
							break;
						case 12:
							description = string.Format(this.xmlResourceManager.GetMLString("PID_ARWANTIRESTWINDUP_0"));
							break;
						case 13:
							description = string.Format(this.xmlResourceManager.GetMLString("PID_TABIAS_0"));
							break;
						case 14:
							description = string.Format(this.xmlResourceManager.GetMLString("PID_CONTROL_ALLOCATION_4"));
							break;
						case 15:
							description = string.Format(this.xmlResourceManager.GetMLString("PID_CONTROL_ALLOCATION_8"));
							break;
						case 16:
							description = string.Format(this.xmlResourceManager.GetMLString("PID_OUTPUT_MV_RATE_OF_CHANGE"));
							break;
						case 17:
							description = string.Format(this.xmlResourceManager.GetMLString("PID_MANUAL_MODE_OUTPUT_MV"));
							break;
						case 18:
							description = string.Format(this.xmlResourceManager.GetMLString("PID_OUTPUT_MV"));
							break;
						case 19:
							description = string.Format(this.xmlResourceManager.GetMLString("PID_CONTROL_ALLOCATION_6"));
							break;
						case 20:
							description = string.Format(this.xmlResourceManager.GetMLString("PID_CONTROL_ALLOCATION_7"));
							break;
						case 21:
							description = string.Format(this.xmlResourceManager.GetMLString("CONTROL_PERIOD_0").Replace(":", ""));
							break;
						// Offsets 22 to 37 repeat in groups of four (type, value, hysteresis,
						// delay time) for alarms 3 to 6. For example, offset 29 gives (29-22)/4 =
						// 1, which is alarm 4, and (29-22)%4 = 3, which is delay time, matching
						// the case below.
						case 22:
							description = string.Format(this.xmlResourceManager.GetMLString("PID_ALARM_TYPE_0", "Alarm {0} type"), "3");
							break;
						case 23:
							description = string.Format(this.xmlResourceManager.GetMLString("PID_ALARM_VALUE_0", "Alarm {0} value"), "3");
							break;
						case 24:
							description = string.Format(this.xmlResourceManager.GetMLString("PID_ALARM_HYSTERESIS_0", "Alarm {0} hysteresis"), "3");
							break;
						case 25:
							description = string.Format(this.xmlResourceManager.GetMLString("PID_ALARM_DELAY_TIME_0", "Alarm {0} delay time"), "3");
							break;
						case 26:
							description = string.Format(this.xmlResourceManager.GetMLString("PID_ALARM_TYPE_0", "Alarm {0} type"), "4");
							break;
						case 27:
							description = string.Format(this.xmlResourceManager.GetMLString("PID_ALARM_VALUE_0", "Alarm {0} value"), "4");
							break;
						case 28:
							description = string.Format(this.xmlResourceManager.GetMLString("PID_ALARM_HYSTERESIS_0", "Alarm {0} hysteresis"), "4");
							break;
						case 29:
							description = string.Format(this.xmlResourceManager.GetMLString("PID_ALARM_DELAY_TIME_0", "Alarm {0} delay time"), "4");
							break;
						case 30:
							description = string.Format(this.xmlResourceManager.GetMLString("PID_ALARM_TYPE_0", "Alarm {0} type"), "5");
							break;
						case 31:
							description = string.Format(this.xmlResourceManager.GetMLString("PID_ALARM_VALUE_0", "Alarm {0} value"), "5");
							break;
						case 32:
							description = string.Format(this.xmlResourceManager.GetMLString("PID_ALARM_HYSTERESIS_0", "Alarm {0} hysteresis"), "5");
							break;
						case 33:
							description = string.Format(this.xmlResourceManager.GetMLString("PID_ALARM_DELAY_TIME_0", "Alarm {0} delay time"), "5");
							break;
						case 34:
							description = string.Format(this.xmlResourceManager.GetMLString("PID_ALARM_TYPE_0", "Alarm {0} type"), "6");
							break;
						case 35:
							description = string.Format(this.xmlResourceManager.GetMLString("PID_ALARM_VALUE_0", "Alarm {0} value"), "6");
							break;
						case 36:
							description = string.Format(this.xmlResourceManager.GetMLString("PID_ALARM_HYSTERESIS_0", "Alarm {0} hysteresis"), "6");
							break;
						case 37:
							description = string.Format(this.xmlResourceManager.GetMLString("PID_ALARM_DELAY_TIME_0", "Alarm {0} delay time"), "6");
							break;
						// The last two data words carry the same reserved label.
						case 38:
						case 39:
							description = string.Format(this.xmlResourceManager.GetMLString("PID_RESERVED_1"));
							break;
					}
					// Strips any colon left in the label, including those in the texts that were
					// not already cleaned with Replace.
					description = Regex.Replace(description, ":", "");
					// The key is the trimmed Source 1 text advanced by offset. Dictionary.Add
					// throws ArgumentException if two offsets ever produce the same key.
					register = this.txtSource1AllocationNo.Text.ToString().Trim().IncrementOperand((uint)offset);
					dicDataAllocationRange.Add(register, description);
					offset++;
					allocationNumberValue++;
				}
				// Restarts the offset so the relay loop begins at its own first slot. When the
				// data register block is skipped, offset is still 0 from its initial value.
				offset = 0;
				relay = string.Empty;
				relay = ((this.txtSource3AllocationNo.Text == "") ? "" : this.txtSource3AllocationNo.Text.ToString().Substring(0, 1).ToString());
			}
			if (this.isValidRangeInternalRelay) {
				// Covers offsets 0 to 15, one per relay of the 16-bit block checked with 16u in
				// the click handler.
				while (offset < 16 && allocationNumberValue2 >= 0) {
					switch (offset) {
						case 0:
							description = string.Format(this.xmlResourceManager.GetMLString("CONTROL_ACTION_0").Replace(":", ""));
							break;
						case 1:
							description = string.Format(this.xmlResourceManager.GetMLString("PID_OUTPUT_MANUALMODE_CHANGE"));
							break;
						case 2:
							description = string.Format(this.xmlResourceManager.GetMLString("PID_INTERNAL_RELAY_ALLOCATION_2"));
							break;
						// Alarm outputs 1 and 2 sit at relay offsets 3 and 4. Alarms 3 to 6 follow
						// later at offsets 8 to 11, and offsets 12 to 15 are reserved.
						case 3:
							description = string.Format(this.xmlResourceManager.GetMLString("PID_ALARM_OUTPUT_0", "Alarm {0} output"), "1");
							break;
						case 4:
							description = string.Format(this.xmlResourceManager.GetMLString("PID_ALARM_OUTPUT_0", "Alarm {0} output"), "2");
							break;
						case 5:
							description = string.Format(this.xmlResourceManager.GetMLString("PID_CONTROL_IR_1"));
							break;
						case 6:
							description = string.Format(this.xmlResourceManager.GetMLString("PID_CONTROL_IR_5"));
							break;
						case 7:
							description = string.Format(this.xmlResourceManager.GetMLString("PID_CONTROL_IR_6"));
							break;
						case 8:
							description = string.Format(this.xmlResourceManager.GetMLString("PID_ALARM_OUTPUT_0", "Alarm {0} output"), "3");
							break;
						case 9:
							description = string.Format(this.xmlResourceManager.GetMLString("PID_ALARM_OUTPUT_0", "Alarm {0} output"), "4");
							break;
						case 10:
							description = string.Format(this.xmlResourceManager.GetMLString("PID_ALARM_OUTPUT_0", "Alarm {0} output"), "5");
							break;
						case 11:
							description = string.Format(this.xmlResourceManager.GetMLString("PID_ALARM_OUTPUT_0", "Alarm {0} output"), "6");
							break;
						case 12:
						case 13:
						case 14:
						case 15:
							description = string.Format(this.xmlResourceManager.GetMLString("PID_RESERVED_1"));
							break;
					}
					description = Regex.Replace(description, ":", "");
					// Keys come from the trimmed Source 3 text advanced by the same offset, as for
					// the data registers.
					relay = this.txtSource3AllocationNo.Text.ToString().Trim().IncrementOperand((uint)offset);
					dicInterRelayDataAllocationRange.Add(relay, description);
					offset++;
					allocationNumberValue2++;
				}
			}
		}

		/// <summary>
		/// Decides which tables to build, builds them, validates each start address, and then shows
		/// the allocation viewer. After OK, it copies the matching labels into the comment boxes.
		/// </summary>
		private void btnDataAllocation_Click(object sender, EventArgs e) {
			// Clears both flags before they are recomputed, so SetDataAllocation never sees values
			// left from an earlier click.
			isValidRangeDataRegister = false;
			isValidRangeInternalRelay = false;
			Dictionary<string, string> dicDataAllocationRange = null;
			Dictionary<string, string> dicInterRelayDataAllocationRange = null;
			TagOperand tagOperand = default(TagOperand);
			ISymbolTable symbolTable = tagManager.GetSymbolTable(symbolTableID);
			TagValidator instance = TagValidator.Instance;
			bool buildTables = false;
			tagOperand.AllocationNumber = txtSource3AllocationNo.Text;
			// The data register table needs a D-prefixed address whose 40-word range passes the
			// range check.
			isValidRangeDataRegister = (this.txtSource1AllocationNo.Text.ToUpperInvariant().StartsWith("D") && instance.OperandRangeCheck(this.txtSource1AllocationNo.Text, WindLDR.Globals.Enums.EnumDataTypes.NoDataType, 40u));
			// Building happens when any one of these holds. A Source 3 address that starts with M
			// is enough even if it fails its range check, so the relay table may then stay empty
			// while the data table is still built.
			buildTables = (this.txtSource3AllocationNo.Text.ToUpperInvariant().StartsWith("M") || isValidRangeDataRegister || instance.OperandRangeCheck(this.txtSource3AllocationNo.Text, WindLDR.Globals.Enums.EnumDataTypes.NoDataType, 16u));
			// The relay table needs an M-prefixed address whose 16-bit range passes the check.
			isValidRangeInternalRelay = (this.txtSource3AllocationNo.Text.ToUpperInvariant().StartsWith("M") && instance.OperandRangeCheck(this.txtSource3AllocationNo.Text, WindLDR.Globals.Enums.EnumDataTypes.NoDataType, 16u));
			if (buildTables) {
				// When buildTables is false, both dictionaries stay null and are passed to the
				// viewer as null.
				SetDataAllocation(ref dicDataAllocationRange, ref dicInterRelayDataAllocationRange);
				tagOperand.OperandNumber = 3;
				// The instruction name is taken from the dialog title up to the first '('. If the
				// title has no '(', IndexOf returns -1 and Substring throws. Operand 3 is
				// validated with the Source 3 address set earlier on tagOperand.
				if (!HelperFunctions.ValidateOperands(base.Text.Substring(0, base.Text.IndexOf('(')), commandID.ToString(), WindLDR.Globals.Enums.EnumDataTypes.NoDataType, false, new TagOperand[] { tagOperand })) {
					dicInterRelayDataAllocationRange.Clear();
				}
				// The same TagOperand is reused for Source 1, so its address and operand number
				// must both be reassigned before the second validation.
				tagOperand.AllocationNumber = this.txtSource1AllocationNo.Text;
				tagOperand.OperandNumber = 1;
				if (!HelperFunctions.ValidateOperands(base.Text.Substring(0, base.Text.IndexOf('(')), commandID.ToString(), WindLDR.Globals.Enums.EnumDataTypes.NoDataType, false, new TagOperand[] { tagOperand })) {
					dicDataAllocationRange.Clear();
				}
			}
			// The viewer receives whichever tables survived validation, which may be empty or
			// null.
			global::DialogManager.DataRegisterAllocation dataRegisterAllocation = new global::DialogManager.DataRegisterAllocation(commandID, symbolTable, dicDataAllocationRange, dicInterRelayDataAllocationRange);
			if (dataRegisterAllocation.ShowDialog() == DialogResult.OK) {
				// The comment fields are filled only after OK. The Source 1 and Source 3 lookups
				// expect the current text box value to be a key in its table, which holds when the
				// address has not changed since the table was built from it.
				txtSource1Comment.Text = ((dicDataAllocationRange == null || dicDataAllocationRange.Count <= 0) ? "" : dicDataAllocationRange[this.txtSource1AllocationNo.Text]);
				txtSource3Comment.Text = ((dicInterRelayDataAllocationRange == null || dicInterRelayDataAllocationRange.Count <= 0) ? "" : dicInterRelayDataAllocationRange[this.txtSource3AllocationNo.Text]);
				// S4 is looked up with ContainsKey, so a tag name outside the data register table
				// just leaves its comment blank rather than throwing.
				txtS4Comment.Text = ((dicDataAllocationRange == null || !dicDataAllocationRange.ContainsKey(this.txtS4TagName.Text)) ? "" : dicDataAllocationRange[this.txtS4TagName.Text]);
			}
		}

		/// <summary>
		/// Reconfigures the output settings for the selected limit mode. Each case sets the upper
		/// limit's MaxValue and MinValue before Value, so the new default lies inside the new
		/// range. The range label is rebuilt from the resulting bounds.
		/// </summary>
		private void cmbManipulatedVariableLimit_SelectedIndexChanged(object sender, EventArgs e) {
			lblLowerLimitRange.Text = xmlResourceManager.GetMLString("PID_ARW_RANGE_1");
			// Index 0 disables the whole output group with a 0 to 100 upper limit. Index 1 enables
			// the group and the lower-limit controls with the same range.
			switch (cmbManipulatedVariableLimit.SelectedIndex) {
				case 0:
					grpOutputSettings.Enabled = false;
					lblUpperLimit.Text = xmlResourceManager.GetMLString("UPPER_LIMIT_0");
					ipOutputUpperLimit.MaxValue = 100.0;
					ipOutputUpperLimit.MinValue = 0.0;
					ipOutputUpperLimit.Value = 100.0;
					lblUpperLimitRange.Text = string.Format(xmlResourceManager.GetMLString("PID_PERCENTAGE_0"), ipOutputUpperLimit.MinValue, ipOutputUpperLimit.MaxValue);
					break;
				case 1:
					grpOutputSettings.Enabled = true;
					lblLowerLimit.Enabled = true;
					ipOutputLowerLimit.Enabled = true;
					lblLowerLimitRange.Enabled = true;
					lblUpperLimit.Text = xmlResourceManager.GetMLString("UPPER_LIMIT_0");
					ipOutputUpperLimit.MaxValue = 100.0;
					ipOutputUpperLimit.MinValue = 0.0;
					ipOutputUpperLimit.Value = 100.0;
					lblUpperLimitRange.Text = string.Format(xmlResourceManager.GetMLString("PID_PERCENTAGE_0"), ipOutputUpperLimit.MinValue, ipOutputUpperLimit.MaxValue);
					break;
				// Index 2 disables the lower-limit controls, renames the upper limit, and narrows
				// it to 1 to 99 with a default of 99. The label then reads with 1 and 99.
				case 2:
					grpOutputSettings.Enabled = true;
					lblLowerLimit.Enabled = false;
					ipOutputLowerLimit.Enabled = false;
					lblLowerLimitRange.Enabled = false;
					lblUpperLimit.Text = xmlResourceManager.GetMLString("PID_OUTPUT_TAB_UPPERLIMIT_1");
					ipOutputUpperLimit.MaxValue = 99.0;
					ipOutputUpperLimit.MinValue = 1.0;
					ipOutputUpperLimit.Value = 99.0;
					lblUpperLimitRange.Text = string.Format(xmlResourceManager.GetMLString("PID_PERCENTAGE_0"), ipOutputUpperLimit.MinValue, ipOutputUpperLimit.MaxValue);
					break;
			}
		}

		/// <summary>
		/// SetOperationModeMaskCondition handles indexes 1 to 3. Index 0 is handled here and
		/// enables every tuning input. The sender must be a ComboBoxEx for the cast to succeed.
		/// </summary>
		private void cmbOperationMode_SelectedIndexChanged(object sender, EventArgs e) {
			SetOperationModeMaskCondition();
			if (((ComboBoxEx)sender).SelectedIndex == 0) {
				if (!WindLDR.Globals.Functions.GlobalFunctions.IsFC6A(WindLDR.Globals.Functions.GlobalFunctions.PLCType)) {
					lblProportionalBandRange.Enabled = true;
					ipProportionalBand.Enabled = true;
					lblProportionalBandRange.Enabled = true;
					lblIntegralTime.Enabled = true;
					ipIntegralTime.Enabled = true;
					lblPidIntegralTimeRange.Enabled = true;
					lblDerivativeTime.Enabled = true;
					ipDerivativeTime.Enabled = true;
					lblDerivativeTimeRange.Enabled = true;
					lblAntiResetWindup.Enabled = true;
					ipARW.Enabled = true;
					lbAntiResetWindupRange.Enabled = true;
					lblATBais.Enabled = true;
					ipATBais.Enabled = true;
					lblATBaisRange.Enabled = true;
					lblDerivativeGain.Enabled = (ipDerivativeGain.Enabled = (lblDerivativeGainRange.Enabled = true));
				} else {
					lblProportionalBandRange.Enabled = true;
					ipProportionalBand.Enabled = true;
					lblProportionalBandRange.Enabled = true;
					lblIntegralTime.Enabled = true;
					ipIntegralTime.Enabled = true;
					lblPidIntegralTimeRange.Enabled = true;
					lblDerivativeTime.Enabled = true;
					ipDerivativeTime.Enabled = true;
					lblDerivativeTimeRange.Enabled = true;
					lblAntiResetWindup.Enabled = true;
					ipARW.Enabled = true;
					lbAntiResetWindupRange.Enabled = true;
					lblDerivativeGain.Enabled = true;
					ipDerivativeGain.Enabled = true;
					lblDerivativeGainRange.Enabled = true;
				}
			}
			// Mirrors the selected mode's text into the control mode label for every index,
			// including 0.
			lblControlMode.Text = ((ComboBox)cmbOperationMode).SelectedItem.ToString();
		}

		/// <summary>
		/// Masks tuning inputs by operation mode. Index 1 leaves proportional band and AT bias
		/// enabled. Index 2 adds integral time and anti-reset windup. Index 3 adds derivative time
		/// and derivative gain instead. Any other index changes nothing, so controls keep their
		/// previous state.
		/// </summary>
		private void SetOperationModeMaskCondition() {
			if (((ListControl)cmbOperationMode).SelectedIndex == 1) {
				lblProportionalBandRange.Enabled = true;
				ipProportionalBand.Enabled = true;
				lblProportionalBandRange.Enabled = true;
				lblIntegralTime.Enabled = false;
				ipIntegralTime.Enabled = false;
				lblPidIntegralTimeRange.Enabled = false;
				lblDerivativeTime.Enabled = false;
				ipDerivativeTime.Enabled = false;
				lblDerivativeTimeRange.Enabled = false;
				lblAntiResetWindup.Enabled = false;
				ipARW.Enabled = false;
				lbAntiResetWindupRange.Enabled = false;
				lblATBais.Enabled = true;
				ipATBais.Enabled = true;
				lblATBaisRange.Enabled = true;
				lblDerivativeGain.Enabled = false;
				ipDerivativeGain.Enabled = false;
				lblDerivativeGainRange.Enabled = false;
			}
			// Index 2 disables derivative time and derivative gain and enables the rest.
			if (((ListControl)cmbOperationMode).SelectedIndex == 2) {
				lblProportionalBandRange.Enabled = true;
				ipProportionalBand.Enabled = true;
				lblProportionalBandRange.Enabled = true;
				lblIntegralTime.Enabled = true;
				ipIntegralTime.Enabled = true;
				lblPidIntegralTimeRange.Enabled = true;
				lblDerivativeTime.Enabled = false;
				ipDerivativeTime.Enabled = false;
				lblDerivativeTimeRange.Enabled = false;
				lblAntiResetWindup.Enabled = true;
				ipARW.Enabled = true;
				lbAntiResetWindupRange.Enabled = true;
				lblATBais.Enabled = true;
				ipATBais.Enabled = true;
				lblATBaisRange.Enabled = true;
				lblDerivativeGain.Enabled = false;
				ipDerivativeGain.Enabled = false;
				lblDerivativeGainRange.Enabled = false;
			}
			// Index 3 disables integral time and anti-reset windup and enables the rest.
			if (((ListControl)cmbOperationMode).SelectedIndex == 3) {
				lblProportionalBandRange.Enabled = true;
				ipProportionalBand.Enabled = true;
				lblProportionalBandRange.Enabled = true;
				lblIntegralTime.Enabled = false;
				ipIntegralTime.Enabled = false;
				lblPidIntegralTimeRange.Enabled = false;
				lblDerivativeTime.Enabled = true;
				ipDerivativeTime.Enabled = true;
				lblDerivativeTimeRange.Enabled = true;
				lblAntiResetWindup.Enabled = false;
				ipARW.Enabled = false;
				lbAntiResetWindupRange.Enabled = false;
				lblATBais.Enabled = true;
				ipATBais.Enabled = true;
				lblATBaisRange.Enabled = true;
				lblDerivativeGain.Enabled = true;
				ipDerivativeGain.Enabled = true;
				lblDerivativeGainRange.Enabled = true;
			}
		}

		/// <summary>
		/// Joins prefix and block number, for example "D" and 5 into "D5". It then passes the
		/// result through IncrementOperand with offset zero and through the allocation-number
		/// formatter.
		/// </summary>
		private string GetConsecutiveDeviceAdress(string prefix, int blockNumber) {
			return string.Format("{0}{1}", prefix, blockNumber.ToString()).IncrementOperand(0u).ConvertStringIntoAllocationNumberFormat();
		}

		/// <summary>
		/// Gives both the minimum and maximum output inputs the same numeric range for the chosen
		/// data type. It then sets the minimum input to the range's lower bound and the maximum
		/// input to its upper bound. Indexes other than 0 and 1 leave the ranges unchanged.
		/// </summary>
		private void cmbDataTypeForOutputTab_SelectedIndexChanged(object sender, EventArgs e) {
			if (this.cmbDataTypeForOutputTab.SelectedIndex == 0) {
				// Index 0 selects the signed 16-bit range, -32768 to 32767. Index 1 below selects
				// the unsigned 16-bit range, 0 to 65535.
				this.ipMinValueOutput.MaxValue = (this.ipMaxValueOutput.MaxValue = 32767.0);
				this.ipMinValueOutput.MinValue = (this.ipMaxValueOutput.MinValue = -32768.0);
				this.ipMinValueOutput.Value = this.ipMaxValueOutput.MinValue;
				this.ipMaxValueOutput.Value = this.ipMaxValueOutput.MaxValue;
			}
			if (this.cmbDataTypeForOutputTab.SelectedIndex == 1) {
				this.ipMinValueOutput.MaxValue = (this.ipMaxValueOutput.MaxValue = 65535.0);
				this.ipMinValueOutput.MinValue = (this.ipMaxValueOutput.MinValue = 0.0);
				this.ipMinValueOutput.Value = this.ipMaxValueOutput.MinValue;
				this.ipMaxValueOutput.Value = this.ipMaxValueOutput.MaxValue;
			}
			// Both labels are rebuilt for any index from the current bounds, as "(" + minimum +
			// the localized range separator + maximum + ")".
			this.lblMaxValueRangeForMV.Text = "(" + this.ipMaxValueOutput.MinValue + this.xmlResourceManager.GetMLString("PID_RANGE_1") + this.ipMaxValueOutput.MaxValue + ")";
			this.lblMinValueRangeForMV.Text = "(" + this.ipMinValueOutput.MinValue + this.xmlResourceManager.GetMLString("PID_RANGE_1") + this.ipMinValueOutput.MaxValue + ")";
		}
	}
}
