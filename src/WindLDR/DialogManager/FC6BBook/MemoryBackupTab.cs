/*
 * Maps the memory-backup areas of an FAS_FC6A object onto this tab's radio buttons and range text
 * boxes, and maps them back. There are five areas: internal relays from 0, internal relays from
 * 10000, shift registers, counters and data registers. Each area holds a first/last operand pair.
 * 65535 marks one mode, a pair running from the area's base to the last operand computed by the
 * utility marks the other mode, and any other pair is a custom range. SetData picks a radio button
 * and fills range text from these pairs, and GetData rebuilds the pairs from the controls,
 * validating typed operands. SetOwner is a separate call that links the twelve range text boxes to
 * this control.
 */
namespace WindLDR.DialogManager.FC6BBook
{
	internal class MemoryBackupTab : UctrlMemoryBackup
	{
		public MemoryBackupTab()
		{
			// lblDR1 is hidden and HideDataRegister2 is called before any data is loaded; SetData
			// and GetData only ever read and write the first data-register controls.
			this.lblDR1.Visible = false;
			this.HideDataRegister2();
		}

		public void SetOwner()
		{
			// Each of the twelve range text boxes, including the second data-register pair that
			// GetData never reads, is passed this control through SetCtrlAutoCompListAdd; the
			// constructor does not do this, so callers must invoke SetOwner themselves.
			this.txtRelayStartRange.SetCtrlAutoCompListAdd(this);
			this.txtRelayEndRange.SetCtrlAutoCompListAdd(this);
			this.txtRelayStartRange1.SetCtrlAutoCompListAdd(this);
			this.txtRelayEndRange1.SetCtrlAutoCompListAdd(this);
			this.txtShiftRegStartRange.SetCtrlAutoCompListAdd(this);
			this.txtShiftRegEndRange.SetCtrlAutoCompListAdd(this);
			this.txtCounterStartRange.SetCtrlAutoCompListAdd(this);
			this.txtCounterEndRange.SetCtrlAutoCompListAdd(this);
			this.txtDataReg1stStartRange.SetCtrlAutoCompListAdd(this);
			this.txtDataReg1stEndRange.SetCtrlAutoCompListAdd(this);
			this.txtDataReg2ndStartRange.SetCtrlAutoCompListAdd(this);
			this.txtDataReg2ndEndRange.SetCtrlAutoCompListAdd(this);
		}

		public bool SetData(WindLDR.DataClasses.PLCs.FunctionAreaSettings.FAS_FC6A objFAS)
		{
			// 65535 in either bound selects Clear, so a pair with only one bound set to 65535
			// still reads as Clear; the range text boxes are left unchanged here and in the
			// full-area case.
			if (objFAS.InternalRelayFirstOperand == 65535 || objFAS.InternalRelayLastOperand == 65535)
			{
				this.rBtnInternalRelayClear.Checked = true;
			}
			else if (objFAS.InternalRelayFirstOperand == 0 && objFAS.InternalRelayLastOperand == this.utility.GetLastOperandNumberForKeepClear(WindLDR.Globals.Enums.EnumOperandTypes.InternalRelay, 0))
			{
				// Reached only when the pair is exactly 0 to the last operand the utility reports
				// for internal relays from base 0, which is the pair GetData writes when Keep is
				// checked.
				this.rBtnInternalRelayKeep.Checked = true;
			}
			else
			{
				// Any other pair is a custom range; each bound is shown as the localized M prefix
				// plus the number, formatted by ConvertStringIntoAllocationNumberFormat, so first
				// 100 and last 200 display as the formatted forms of M100 and M200.
				this.rBtnInternalRelayKeepRange.Checked = true;
				this.txtRelayStartRange.Text = WindLDR.Globals.Functions.GlobalFunctions.ConvertStringIntoAllocationNumberFormat(WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("IDS_INTERNAL_RELAY_CHAR_M") + objFAS.InternalRelayFirstOperand.ToString());
				this.txtRelayEndRange.Text = WindLDR.Globals.Functions.GlobalFunctions.ConvertStringIntoAllocationNumberFormat(WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("IDS_INTERNAL_RELAY_CHAR_M") + objFAS.InternalRelayLastOperand.ToString());
			}
			// The second internal-relay area uses the same rules, except that the Keep check
			// expects a first operand of 10000 and the utility's last operand for base 10000.
			if (objFAS.InternalRelayFirstOperandM10000 == 65535 || objFAS.InternalRelayLastOperandM17497 == 65535)
			{
				this.rBtnInternalRelayClear1.Checked = true;
			}
			else if (objFAS.InternalRelayFirstOperandM10000 == 10000 && objFAS.InternalRelayLastOperandM17497 == this.utility.GetLastOperandNumberForKeepClear(WindLDR.Globals.Enums.EnumOperandTypes.InternalRelay, 10000))
			{
				this.rBtnInternalRelayKeep1.Checked = true;
			}
			else
			{
				this.rBtnInternalRelayKeepRange1.Checked = true;
				this.txtRelayStartRange1.Text = WindLDR.Globals.Functions.GlobalFunctions.ConvertStringIntoAllocationNumberFormat(WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("IDS_INTERNAL_RELAY_CHAR_M") + objFAS.InternalRelayFirstOperandM10000.ToString());
				this.txtRelayEndRange1.Text = WindLDR.Globals.Functions.GlobalFunctions.ConvertStringIntoAllocationNumberFormat(WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("IDS_INTERNAL_RELAY_CHAR_M") + objFAS.InternalRelayLastOperandM17497.ToString());
			}
			// Shift registers follow the first relay area's rules with base 0, using the R prefix
			// for custom ranges.
			if (objFAS.ShiftRegisterFirstOperand == 65535 || objFAS.ShiftRegisterLastOperand == 65535)
			{
				this.rBtnShiftRegisterClear.Checked = true;
			}
			else if (objFAS.ShiftRegisterFirstOperand == 0 && objFAS.ShiftRegisterLastOperand == this.utility.GetLastOperandNumberForKeepClear(WindLDR.Globals.Enums.EnumOperandTypes.ShiftRegister, 0))
			{
				this.rBtnShiftRegisterKeep.Checked = true;
			}
			else
			{
				this.rBtnShiftRegisterKeepRange.Checked = true;
				this.txtShiftRegStartRange.Text = WindLDR.Globals.Functions.GlobalFunctions.ConvertStringIntoAllocationNumberFormat(WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("IDS_SHIFT_REGISTER_CHAR_R") + objFAS.ShiftRegisterFirstOperand.ToString());
				this.txtShiftRegEndRange.Text = WindLDR.Globals.Functions.GlobalFunctions.ConvertStringIntoAllocationNumberFormat(WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("IDS_SHIFT_REGISTER_CHAR_R") + objFAS.ShiftRegisterLastOperand.ToString());
			}
			// For counters the mapping is mirrored: the 65535 sentinel selects Keep and the full
			// 0-to-last pair selects Clear; GetData uses the same mirrored mapping, so the values
			// round-trip.
			if (objFAS.CounterFirstOperand == 65535 || objFAS.CounterLastOperand == 65535)
			{
				this.rBtnCounterKeep.Checked = true;
			}
			else if (objFAS.CounterFirstOperand == 0 && objFAS.CounterLastOperand == this.utility.GetLastOperandNumberForKeepClear(WindLDR.Globals.Enums.EnumOperandTypes.Counter, 0))
			{
				this.rBtnCounterClear.Checked = true;
			}
			else
			{
				this.rBtnCounterRange.Checked = true;
				this.txtCounterStartRange.Text = WindLDR.Globals.Functions.GlobalFunctions.ConvertStringIntoAllocationNumberFormat(WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("IDS_COUNTER_CHAR_C") + objFAS.CounterFirstOperand.ToString());
				this.txtCounterEndRange.Text = WindLDR.Globals.Functions.GlobalFunctions.ConvertStringIntoAllocationNumberFormat(WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("IDS_COUNTER_CHAR_C") + objFAS.CounterLastOperand.ToString());
			}
			// Data registers use the same mirrored mapping as counters, with the D prefix for
			// custom ranges.
			if (objFAS.DataRegisterFirstOperand == 65535 || objFAS.DataRegisterLastOperand == 65535)
			{
				this.rBtnDataRegister1stKeep.Checked = true;
			}
			else if (objFAS.DataRegisterFirstOperand == 0 && objFAS.DataRegisterLastOperand == this.utility.GetLastOperandNumberForKeepClear(WindLDR.Globals.Enums.EnumOperandTypes.DataRegister, 0))
			{
				this.rBtnDataRegister1stClear.Checked = true;
			}
			else
			{
				this.rBtnDataRegister1stRange.Checked = true;
				this.txtDataReg1stStartRange.Text = WindLDR.Globals.Functions.GlobalFunctions.ConvertStringIntoAllocationNumberFormat(WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("IDS_DATA_REGISTER_CHAR_D") + objFAS.DataRegisterFirstOperand.ToString());
				this.txtDataReg1stEndRange.Text = WindLDR.Globals.Functions.GlobalFunctions.ConvertStringIntoAllocationNumberFormat(WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("IDS_DATA_REGISTER_CHAR_D") + objFAS.DataRegisterLastOperand.ToString());
			}
			// Runs once, after every range text box that will be filled has been filled, so the
			// check sees the loaded values.
			this.CheckTagNameAllTextBox();
			return true;
		}

		/// <summary>
		/// Writes the areas back in the same order SetData reads them and returns false at the
		/// first typed bound that fails validation; areas handled before the failing one have
		/// already been written to objFAS.
		/// </summary>
		public bool GetData(WindLDR.DataClasses.PLCs.FunctionAreaSettings.FAS_FC6A objFAS)
		{
			// Both bounds default to 65535, which stays in place when the sentinel button (Clear
			// for relays) is checked.
			ushort noRange = 65535;
			ushort lastOperand = noRange;
			ushort firstOperand = noRange;
			if (!this.rBtnInternalRelayClear.Checked)
			{
				if (this.rBtnInternalRelayKeep.Checked)
				{
					firstOperand = 0;
					lastOperand = this.utility.GetLastOperandNumberForKeepClear(WindLDR.Globals.Enums.EnumOperandTypes.InternalRelay, 0);
				}
				else
				{
					string tagName = string.Empty;
					// ValidateInput checks the text box against operand type M and, when it
					// returns Valid, leaves the validated name in tagName; that name's
					// MonitorOperand allocation number, cast to ushort, becomes the bound.
					int tagFieldValidationErrorCode = Utility.ValidateInput(WindLDR.TagManager.TagValidator.Instance, ref tagName, this.txtRelayStartRange, "M");
					if ((int)ValidationResult.Valid != tagFieldValidationErrorCode)
					{
						return false;
					}
					firstOperand = (ushort)new WindLDR.DataClasses.Online.MonitorOperand(tagName).AllocationNumber;
					tagFieldValidationErrorCode = Utility.ValidateInput(WindLDR.TagManager.TagValidator.Instance, ref tagName, this.txtRelayEndRange, "M");
					if ((int)ValidationResult.Valid != tagFieldValidationErrorCode)
					{
						return false;
					}
					lastOperand = (ushort)new WindLDR.DataClasses.Online.MonitorOperand(tagName).AllocationNumber;
					// Reversed bounds are stored in ascending order, so typing M200 as start and
					// M100 as end stores 100 to 200.
					if (firstOperand > lastOperand)
					{
						Utility.Swap(ref firstOperand, ref lastOperand);
					}
				}
			}
			objFAS.InternalRelayFirstOperand = firstOperand;
			objFAS.InternalRelayLastOperand = lastOperand;
			// The sentinel is reset before each area because the previous area left firstOperand
			// and lastOperand holding its own values.
			noRange = 65535;
			lastOperand = noRange;
			firstOperand = noRange;
			if (!this.rBtnInternalRelayClear1.Checked)
			{
				if (this.rBtnInternalRelayKeep1.Checked)
				{
					// Keep for the second relay area is stored as 10000 to the utility's last
					// operand for base 10000, the exact pair SetData tests for.
					firstOperand = 10000;
					lastOperand = this.utility.GetLastOperandNumberForKeepClear(WindLDR.Globals.Enums.EnumOperandTypes.InternalRelay, 10000);
				}
				else
				{
					string tagName = string.Empty;
					int tagFieldValidationErrorCode = Utility.ValidateInput(WindLDR.TagManager.TagValidator.Instance, ref tagName, this.txtRelayStartRange1, "M");
					if ((int)ValidationResult.Valid != tagFieldValidationErrorCode)
					{
						return false;
					}
					firstOperand = (ushort)new WindLDR.DataClasses.Online.MonitorOperand(tagName).AllocationNumber;
					tagFieldValidationErrorCode = Utility.ValidateInput(WindLDR.TagManager.TagValidator.Instance, ref tagName, this.txtRelayEndRange1, "M");
					if ((int)ValidationResult.Valid != tagFieldValidationErrorCode)
					{
						return false;
					}
					lastOperand = (ushort)new WindLDR.DataClasses.Online.MonitorOperand(tagName).AllocationNumber;
					if (firstOperand > lastOperand)
					{
						Utility.Swap(ref firstOperand, ref lastOperand);
					}
				}
			}
			objFAS.InternalRelayFirstOperandM10000 = firstOperand;
			objFAS.InternalRelayLastOperandM17497 = lastOperand;
			noRange = 65535;
			lastOperand = noRange;
			firstOperand = noRange;
			if (!this.rBtnShiftRegisterClear.Checked)
			{
				if (this.rBtnShiftRegisterKeep.Checked)
				{
					firstOperand = 0;
					lastOperand = this.utility.GetLastOperandNumberForKeepClear(WindLDR.Globals.Enums.EnumOperandTypes.ShiftRegister, 0);
				}
				else
				{
					string tagName = string.Empty;
					// Shift-register bounds are validated as R operands and follow the same swap
					// rule as the relays.
					int tagFieldValidationErrorCode = Utility.ValidateInput(WindLDR.TagManager.TagValidator.Instance, ref tagName, this.txtShiftRegStartRange, "R");
					if ((int)ValidationResult.Valid != tagFieldValidationErrorCode)
					{
						return false;
					}
					firstOperand = (ushort)new WindLDR.DataClasses.Online.MonitorOperand(tagName).AllocationNumber;
					tagFieldValidationErrorCode = Utility.ValidateInput(WindLDR.TagManager.TagValidator.Instance, ref tagName, this.txtShiftRegEndRange, "R");
					if ((int)ValidationResult.Valid != tagFieldValidationErrorCode)
					{
						return false;
					}
					lastOperand = (ushort)new WindLDR.DataClasses.Online.MonitorOperand(tagName).AllocationNumber;
					if (firstOperand > lastOperand)
					{
						Utility.Swap(ref firstOperand, ref lastOperand);
					}
				}
			}
			objFAS.ShiftRegisterFirstOperand = firstOperand;
			objFAS.ShiftRegisterLastOperand = lastOperand;
			noRange = 65535;
			lastOperand = noRange;
			firstOperand = noRange;
			// Here the sentinel belongs to Keep and the full range to Clear, the inverse of the
			// relay and shift-register sections, matching SetData.
			if (!this.rBtnCounterKeep.Checked)
			{
				if (this.rBtnCounterClear.Checked)
				{
					firstOperand = 0;
					lastOperand = this.utility.GetLastOperandNumberForKeepClear(WindLDR.Globals.Enums.EnumOperandTypes.Counter, 0);
				}
				else
				{
					string tagName = string.Empty;
					int tagFieldValidationErrorCode = Utility.ValidateInput(WindLDR.TagManager.TagValidator.Instance, ref tagName, this.txtCounterStartRange, "C");
					if ((int)ValidationResult.Valid != tagFieldValidationErrorCode)
					{
						return false;
					}
					firstOperand = (ushort)new WindLDR.DataClasses.Online.MonitorOperand(tagName).AllocationNumber;
					tagFieldValidationErrorCode = Utility.ValidateInput(WindLDR.TagManager.TagValidator.Instance, ref tagName, this.txtCounterEndRange, "C");
					if ((int)ValidationResult.Valid != tagFieldValidationErrorCode)
					{
						return false;
					}
					lastOperand = (ushort)new WindLDR.DataClasses.Online.MonitorOperand(tagName).AllocationNumber;
					if (firstOperand > lastOperand)
					{
						Utility.Swap(ref firstOperand, ref lastOperand);
					}
				}
			}
			objFAS.CounterFirstOperand = firstOperand;
			objFAS.CounterLastOperand = lastOperand;
			noRange = 65535;
			lastOperand = noRange;
			firstOperand = noRange;
			// Data registers use the counters' inverted mapping, and their typed bounds are
			// validated as D operands.
			if (!this.rBtnDataRegister1stKeep.Checked)
			{
				if (this.rBtnDataRegister1stClear.Checked)
				{
					firstOperand = 0;
					lastOperand = this.utility.GetLastOperandNumberForKeepClear(WindLDR.Globals.Enums.EnumOperandTypes.DataRegister, 0);
				}
				else
				{
					string tagName = string.Empty;
					int tagFieldValidationErrorCode = Utility.ValidateInput(WindLDR.TagManager.TagValidator.Instance, ref tagName, this.txtDataReg1stStartRange, "D");
					if ((int)ValidationResult.Valid != tagFieldValidationErrorCode)
					{
						return false;
					}
					firstOperand = (ushort)new WindLDR.DataClasses.Online.MonitorOperand(tagName).AllocationNumber;
					tagFieldValidationErrorCode = Utility.ValidateInput(WindLDR.TagManager.TagValidator.Instance, ref tagName, this.txtDataReg1stEndRange, "D");
					if ((int)ValidationResult.Valid != tagFieldValidationErrorCode)
					{
						return false;
					}
					lastOperand = (ushort)new WindLDR.DataClasses.Online.MonitorOperand(tagName).AllocationNumber;
					if (firstOperand > lastOperand)
					{
						Utility.Swap(ref firstOperand, ref lastOperand);
					}
				}
			}
			objFAS.DataRegisterFirstOperand = firstOperand;
			objFAS.DataRegisterLastOperand = lastOperand;
			return true;
		}
	}
}
