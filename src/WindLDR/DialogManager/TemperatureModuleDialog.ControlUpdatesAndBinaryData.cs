/*
 * Keeps a two-channel temperature module dialog in step with the module's binary parameter blocks,
 * and decides which of its controls are shown, enabled or range-labelled. BinaryDataToDialog fills
 * the controls from the blocks in a fixed order: the input/output combination, then the input tab,
 * then the control and output tabs for CH0 before CH1, then parameter ranges and the program grid.
 * DialogToBinaryData writes the same controls back into the blocks in nearly the same order.
 * Cooling, overlap/deadband and external set-point items are handled only when the channel is CH0.
 * Visibility depends on CH0's heat/cool selection, CH0's output selection and CH1's input
 * combination type, and range labels are built from localized resource strings.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using WindLDR.Globals.ResourceManagement;

#pragma warning disable 612
#pragma warning disable 1591

namespace WindLDR.DialogManager
{
	public partial class TemperatureModuleDialog : Form
	{
		#region Methods

		#region Update Controls

		/// <summary>
		/// Makes every CH0 and CH1 block visible first, then hides blocks based on the current
		/// selections. Because of this, each call starts from the same visible state whatever was
		/// hidden before. For example, with heat/cool index 0, CH0 output index 1 and CH1 not in
		/// cascade, it hides the CH1 control block, the CH0 output block and the CH1 output combo.
		/// </summary>
		private void UpdateVisibleConditionOfControls()
		{
			//CH0
			lblInputDescCH0.Visible = btnEditInputCH0.Visible = true;
			cmbInputCH0.Visible = true;

			lblControlDescCH0.Visible = btnEditControlCH0.Visible = true;
			lblHeatCoolControlDescCH0.Visible = true;

			cmbOutputCH0.Visible = true;
			ShowOutputBlockCH0(true);

			//CH1
			lblInputDescCH1.Visible = btnEditInputCH1.Visible = true;
			cmbInputCH1.Visible = true;			
			ShowControlBlockCH1(true);

			cmbOutputCH1.Visible = true;
			ShowOutputBlockCH1(true);

			// Index 0 is heating only, which has no heat/cool description. Any other index takes
			// the else branch, which hides both output combos.
			if (0 == cmbHeatCoolCtrlCH0.SelectedIndex)//Heating only
			{
				lblHeatCoolControlDescCH0.Visible = false;
				switch (cmbOutputCH0.SelectedIndex)
				{
					// Hides the CH0 output block as well as CH1's output combo. CH1's control
					// block stays visible only when CH1 is in cascade.
					case 1:
						if (TemperatureModuleDialog.InputCombinationType.Cascade != GetInputCombinationType(TemperatureModuleDialog.Channel.CH1))
						{
							ShowControlBlockCH1(false);
						}
						ShowOutputBlockCH0(false);
						cmbOutputCH1.Visible = false;
						break;
					// Same as case 1 except that the CH0 output block stays visible.
					case 2:
						if (TemperatureModuleDialog.InputCombinationType.Cascade != GetInputCombinationType(TemperatureModuleDialog.Channel.CH1))
						{
							ShowControlBlockCH1(false);
						}
						cmbOutputCH1.Visible = false;
						break;
					// Index 0 and any unlisted index land here. An external set point hides all of
					// CH1's control and output controls. Cascade keeps CH1's control block but
					// hides its output.
					case 0:
					default:
						if (TemperatureModuleDialog.InputCombinationType.ExternalSP == GetInputCombinationType(TemperatureModuleDialog.Channel.CH1))
						{
							ShowControlBlockCH1(false);
							cmbOutputCH1.Visible = false;
							ShowOutputBlockCH1(false);
						}
						else if (TemperatureModuleDialog.InputCombinationType.Cascade == GetInputCombinationType(TemperatureModuleDialog.Channel.CH1))
						{
							cmbOutputCH1.Visible = false;
							ShowOutputBlockCH1(false);
						}
						break;
				}
			}
			else
			{
				// Both output combos are hidden whenever the heat/cool index is non-zero. CH1's
				// control block stays visible only for cascade.
				cmbOutputCH0.Visible = false;
				cmbOutputCH1.Visible = false;
				if (TemperatureModuleDialog.InputCombinationType.Cascade != GetInputCombinationType(TemperatureModuleDialog.Channel.CH1))
				{
					ShowControlBlockCH1(false);
				}
			}
			// Repaints the form so the visibility changes show at once.
			Refresh();
		}

		#endregion

		#region Update Range

		/// <summary>
		/// Picks the pattern by decimal places: 1 and 2 have their own patterns, and any other
		/// count uses the integer one. It then appends a space and the unit text. For example, min
		/// 0, max 100, one decimal and CELSIUS gives the decimal pattern filled with 0 and 100,
		/// then " " and the Celsius unit. NONE, or any unlisted unit, leaves a trailing space with
		/// no unit.
		/// </summary>
		private string FormatRangeString(double min, double max, int decimalPlaces, ValueUnitType unitType)
		{
			string strUnit = string.Empty;
			if (1 == decimalPlaces)
			{
				strUnit = string.Format(xmlResourceManager.GetMLString("TEMP_MODULE_RANGE_DECIMAL_PT"), min, max);
			}
			else if (2 == decimalPlaces)
			{
				strUnit = string.Format(xmlResourceManager.GetMLString("TEMP_MODULE_RANGE_DECIMAL_PT2"), min, max);
			}
			else
			{
				strUnit = string.Format(xmlResourceManager.GetMLString("TEMP_MODULE_RANGE"), min, max);
			}

			string strTempUnitActual = string.Empty;
			switch (unitType)
			{
				#region Input Degree
				case TemperatureModuleDialog.ValueUnitType.CELSIUS:
					strTempUnitActual = xmlResourceManager.GetMLString("TEMP_UNIT_C");
					break;
				case TemperatureModuleDialog.ValueUnitType.FAHRENHEIT:
					strTempUnitActual = xmlResourceManager.GetMLString("TEMP_UNIT_F");
					break;
				#endregion

				#region Output/Control Value
				case TemperatureModuleDialog.ValueUnitType.PERCENT:
					strTempUnitActual = xmlResourceManager.GetMLString("TEMP_UNIT_PERCENT");
					break;
				#endregion

				#region Time Value
				case TemperatureModuleDialog.ValueUnitType.SECOND:
					strTempUnitActual = xmlResourceManager.GetMLString("TEMP_UNIT_SEC");
					break;
				case TemperatureModuleDialog.ValueUnitType.MINUTE:
					strTempUnitActual = xmlResourceManager.GetMLString("TEMP_UNIT_MIN");
					break;
				#endregion

				#region Rise/Fall Rate
				case TemperatureModuleDialog.ValueUnitType.PER_MINUTE:
					strTempUnitActual = xmlResourceManager.GetMLString("TEMP_UNIT_PER_MIN");
					break;
				case TemperatureModuleDialog.ValueUnitType.CELSIUS_PER_MINUTE:
					strTempUnitActual = xmlResourceManager.GetMLString("TEMP_UNIT_C_PER_MIN");
					break;
				case TemperatureModuleDialog.ValueUnitType.FAHRENHEIT_PER_MINUTE:
					strTempUnitActual = xmlResourceManager.GetMLString("TEMP_UNIT_F_PER_MIN");
					break;
				case TemperatureModuleDialog.ValueUnitType.PERCENT_PER_MINUTE:
					strTempUnitActual = xmlResourceManager.GetMLString("TEMP_UNIT_PERCENT_PER_MIN");
					break;
				#endregion

				#region Times
				case TemperatureModuleDialog.ValueUnitType.TIMES:
					strTempUnitActual = xmlResourceManager.GetMLString("TEMP_UNIT_TIMES");
					break;
				#endregion

				default:
					break;
			}

			strUnit += " " + strTempUnitActual;

			return strUnit;
		}

		/// <summary>
		/// Analog inputs keep zero decimals and unit NONE, so their label has no unit. Other inputs
		/// get one decimal when IsInputWithDecimal holds, and Celsius or else Fahrenheit as the
		/// unit.
		/// </summary>
		private string GetAnalogCelsiusFahrenheitRangeString(TemperatureModuleDialog.Channel channel, double min, double max)
		{
			int decimalPlaces = 0;
			ValueUnitType unitType = ValueUnitType.NONE;

			if (false == IsInputAnalog(channel))
			{
				//The unit after the input data type is only displayed with Celsius and Fahrenheit
				//input types. In other cases (like mv input) no unit is displayed.
				if (true == IsInputWithDecimal(channel))
				{
					decimalPlaces = 1;
				}

				if (true == IsInputCelsius(channel))
				{
					unitType = ValueUnitType.CELSIUS;
				}
				else
				{
					unitType = ValueUnitType.FAHRENHEIT;
				}
			}

			return FormatRangeString(min, max, decimalPlaces, unitType);
		}

		/// <summary>
		/// Couples a max/min pair so the max cannot go below the current min and the min cannot go
		/// above the current max, inside the outer bounds. For example, rangeMax 100, rangeMin 0,
		/// min 20 and max 80 let the max accept 20 to 100 and the min 0 to 80. The bounds come from
		/// the values at call time, so they stay current only if this runs again after either value
		/// changes.
		/// </summary>
		private void UpdateMinMaxRange(int rangeMax, int rangeMin,
										 DevComponents.Editors.IntegerInput nudMax,
										 DevComponents.Editors.IntegerInput nudMin,
										 DevComponents.DotNetBar.LabelX lblMax,
										 DevComponents.DotNetBar.LabelX lblMin)
		{
			nudMax.MaxValue = rangeMax;
			nudMax.MinValue = nudMin.Value;
			lblMax.Text = string.Format(xmlResourceManager.GetMLString("TEMP_MODULE_RANGE_PERCENT_UNIT"), nudMax.MinValue, nudMax.MaxValue);

			nudMin.MaxValue = nudMax.Value;
			nudMin.MinValue = rangeMin;
			lblMin.Text = string.Format(xmlResourceManager.GetMLString("TEMP_MODULE_RANGE_PERCENT_UNIT"), nudMin.MinValue, nudMin.MaxValue);
		}

		#endregion

		#region Show Description

		/// <summary>
		/// Returns without touching any label when no input is selected. Otherwise it puts the
		/// input text on the given label and the unit suffix on the channel's unit label. Any
		/// channel other than CH0 writes to the CH1 unit label.
		/// </summary>
		private void ShowInputDescription(Channel channel,
										DevComponents.DotNetBar.LabelX label,
										DevComponents.DotNetBar.Controls.ComboBoxEx cmbInput,
										DevComponents.DotNetBar.Controls.ComboBoxEx cmbCelsius)
		{						
			if (null == cmbInput.SelectedItem)
			{
				return;
			}

			string strDescription = string.Empty;
			string strSelectedInputRange = cmbInput.SelectedItem.ToString();

			label.Text = strSelectedInputRange;

			// Only types up to NTC2021Deg get the degree suffix; others clear the unit label to
			// empty. cmbCelsius must have a selected item here.
			if (cmbInput.SelectedIndex <= (int)ValueType.NTC2021Deg)
			{
				strDescription = "- " + cmbCelsius.SelectedItem.ToString();
			}

			if (TemperatureModuleDialog.Channel.CH0 == channel)
			{
				lblInputDescUnitCH0.Text = strDescription;
			}
			else
			{
				lblInputDescUnitCH1.Text = strDescription;
			}
		}

		/// <summary>
		/// Copies the selected item's text, so cmbControl must have a selection.
		/// </summary>
		private void ShowControlDescription(DevComponents.DotNetBar.LabelX label, DevComponents.DotNetBar.Controls.ComboBoxEx cmbControl)
		{
			label.Text = cmbControl.SelectedItem.ToString();
		}

		/// <summary>
		/// When relay is true, the fixed relay text is shown and the combo is not read. Otherwise
		/// the combo must have a selection.
		/// </summary>
		private void ShowOutputDescription(DevComponents.DotNetBar.LabelX label, DevComponents.DotNetBar.Controls.ComboBoxEx cmbOutput, bool relay)
		{
			string strDescription = string.Empty;
			if (relay)
			{
				strDescription = xmlResourceManager.GetMLString("TEMP_MODULE_OUT_RELAY");
			}
			else
			{
				strDescription = cmbOutput.SelectedItem.ToString();
			}

			label.Text = strDescription;
		}

		#endregion

		#region Update Min Max Range

		/// <summary>
		/// Recomputes the allowed limits of each numeric parameter for the channel.
		/// Overlap/deadband and external set-point bias exist only for CH0, so they are refreshed
		/// only on that call.
		/// </summary>
		private void UpdateRangeOfParameters(Channel channel)
		{
			UpdateInputRange(channel);
			UpdateOutputOnOffHysterisisRange(channel);
			UpdateResetSettingRange(channel);
			UpdatePVCorrectionSettingRange(channel);
			UpdateOutputHighLowLimits(channel);
			UpdateManualOutRange(channel);
			UpdateATBiasRange(channel);
			UpdateProportionalBandRange(channel);
			UpdateSpRiseRallRageRange(channel);
			UpdateLaAlarmRange(channel);
			if (Channel.CH0 == channel)
			{
				UpdateOverlapDeadbandRange();
				UpdateExternalSPBiasRange();
			}
		}

		#endregion

		#region Update Mask

		/// <summary>
		/// Refreshes the input masks of the PID-related fields for the channel. The cooling masks
		/// are updated only when the channel is CH0.
		/// </summary>
		private void UpdateControlsForPID(Channel channel)
		{
			UpdateSetPointMask(channel);
			UpdateProportionalBandMask(channel);
			UpdateIntegralTimeInputMask(channel);
			UpdateDerivativeTimeInputMask(channel);
			UpdateARWInputMask(channel);
			UpdateATBiasMask(channel);
			UpdateResetSettingMask(channel);
			UpdateSetPointRiseFallRateMask(channel);
			UpdateOutputOnOffHysterisisMask(channel);
			UpdateControlPeriodInputMask(channel);
			UpdateOutputHighLowLimitsMask(channel);
			if (Channel.CH0 == channel)
			{
				UpdateCoolingProportionalBandMask();
				UpdateCoolingOutputOnOffHysterisisMask();
				UpdateOverlapDeadbandMask();
				UpdateCoolingControlPeriodMask();
			}
		}

		#endregion

		#region Program 2.0

		/// <summary>
		/// The program group is enabled and its tab shown only while program mode is on for CH0.
		/// The start set-point field is enabled only at the SPStart start action, and the repeat
		/// count only when the end action is Continue.
		/// </summary>
		private void UpdateProgramModeControlsCh0()
		{
			bool enabled = IsProgramModeEnabled(Channel.CH0);
			grpProgramModeCH0.Enabled = enabled;
			tabParamsProgram0.Visible = enabled;
			fudPrgSVatStartCH0.Enabled = ((int)TemperatureControllerModule.eTemperatureProgramAtPrgStartAction.SPStart == cmbPrgCtrlAtStartCH0.SelectedIndex);
			nudPrgRepeatCycleCH0.Enabled = ((int)TemperatureControllerModule.Temp_End_Action.Continue == cmbPrgConnectionCH0.SelectedIndex);
		}

		/// <summary>
		/// Mirrors UpdateProgramModeControlsCh0 using the CH1 controls.
		/// </summary>
		private void UpdateProgramModeControlsCh1()
		{
			bool enabled = IsProgramModeEnabled(Channel.CH1);
			grpProgramModeCH1.Enabled = enabled;
			tabParamsProgram1.Visible = enabled;
			fudPrgSVatStartCH1.Enabled = ((int)TemperatureControllerModule.eTemperatureProgramAtPrgStartAction.SPStart == cmbPrgCtrlAtStartCH1.SelectedIndex);
			nudPrgRepeatCycleCH1.Enabled = ((int)TemperatureControllerModule.Temp_End_Action.Continue == cmbPrgConnectionCH1.SelectedIndex);
		}

		#endregion

		#region Binary data to dialog

		/// <summary>
		/// Block4[2] decides how CH1's input is decoded. Value 0 means a plain input taken from
		/// Block5[3]. Values 1 to 4 mean an external set point whose type index is the value minus
		/// 1. Value 5 means cascade. Any other value leaves CH1's input combo unchanged.
		/// </summary>
		private void InputOutputCombinationBlockToDialog(CommonInterfaces.ITemperatureModuleBlocks blocks)
		{
			cmbInputCH0.SelectedIndex = blocks.Block4[3];

			switch (blocks.Block4[2])
			{
				case 0:
					// Detaches the change handler while loading so
					// cmbInputCH1_SelectedIndexChanged does not run for this assignment, then
					// reattaches it. In the external set-point and cascade cases the handler stays
					// attached and does run.
					cmbInputCH1.SelectedIndexChanged -= cmbInputCH1_SelectedIndexChanged;
					cmbInputCH1.SelectedIndex = blocks.Block5[3];
					cmbInputCH1.SelectedIndexChanged += cmbInputCH1_SelectedIndexChanged;
					break;
				case 1://ExSP Voltage
				case 2://ExSP Current1
				case 3://ExSP Current2
				case 4://ExSP Pulse
					// For example, Block4[2] = 3 selects external set-point type index 2.
					cmbInputTypeCH1ExSP.SelectedIndex = blocks.Block4[2] - 1;
					cmbInputCH1.SelectedIndex = (int)InputCombinationCH1.ExternalSetPoint;
					break;
				case 5:
					cmbInputCH1.SelectedIndex = (int)InputCombinationCH1.CascadeAuto;
					break;
			}

			// Outputs are loaded last, after both input combinations are set.
			cmbOutputCH0.SelectedIndex = blocks.Block4[4];
			cmbOutputCH1.SelectedIndex = blocks.Block5[4];
		}

		/// <summary>
		/// Each channel's type word stores the signal type and the degree unit together. Values up
		/// to NTC2021Deg are Celsius types as-is. Values up to NTC2021Fahr are the same types
		/// shifted by NTC2021Deg + 1, read as Fahrenheit. Higher values are mV/V types with the
		/// same shift, and the degree combo is left untouched. InputTabDialogToBlock adds 15 for
		/// the reverse, so the two agree only while NTC2021Deg + 1 equals 15.
		/// </summary>
		private void InputTabBlockToDialog(CommonInterfaces.ITemperatureModuleBlocks blocks)
		{
			//TC/RTD/mA for Input 0
			int inputTypeCH0 = blocks.Block4[5];
			// The previousSelected fields are set in the same statements, so they match what was
			// just loaded.
			if (inputTypeCH0 <= (int)ValueType.NTC2021Deg)
			{
				//TC/RTD/mA in Celsius
				previousSelectedSignalTypeCH0 = cmbInputTypeCH0.SelectedIndex = inputTypeCH0;
				previousSelectedDataTypeCH0 = cmbInputTypeCelsiusCH0.SelectedIndex = (int)CommonInterfaces.DegreeType.Celsius;
			}
			else if (inputTypeCH0 <= (int)ValueType.NTC2021Fahr)
			{
				//TC/RTD/mA in Fahrenheit
				previousSelectedSignalTypeCH0 = cmbInputTypeCH0.SelectedIndex = inputTypeCH0 - (int)ValueType.NTC2021Deg - 1;
				previousSelectedDataTypeCH0 = cmbInputTypeCelsiusCH0.SelectedIndex = (int)CommonInterfaces.DegreeType.Fahrenheit;
			}
			else
			{
				//mV/V
				previousSelectedSignalTypeCH0 = cmbInputTypeCH0.SelectedIndex = inputTypeCH0 - (int)ValueType.NTC2021Deg - 1;
			}

			//TC/RTD/mA for Input 1
			int inputTypeCH1 = blocks.Block5[5];
			// Same decoding as CH0, applied to Block5[5] and the CH1 controls.
			if (inputTypeCH1 <= (int)ValueType.NTC2021Deg)
			{
				//TC/RTD/mA in Celsius
				previousSelectedSignalTypeCH1 = cmbInputTypeCH1.SelectedIndex = inputTypeCH1;
				previousSelectedDataTypeCH1 = cmbInputTypeCelsiusCH1.SelectedIndex = (int)CommonInterfaces.DegreeType.Celsius;
			}
			else if (inputTypeCH1 <= (int)ValueType.NTC2021Fahr)
			{
				//TC/RTD/mA in Fahrenheit
				previousSelectedSignalTypeCH1 = cmbInputTypeCH1.SelectedIndex = inputTypeCH1 - (int)ValueType.NTC2021Deg - 1;
				previousSelectedDataTypeCH1 = cmbInputTypeCelsiusCH1.SelectedIndex = (int)CommonInterfaces.DegreeType.Fahrenheit;
			}
			else
			{
				//mV/V
				previousSelectedSignalTypeCH1 = cmbInputTypeCH1.SelectedIndex = inputTypeCH1 - (int)ValueType.NTC2021Deg - 1;
			}

			//PV from External
			int externalPV0 = (blocks.Block1[2] >> 8) & 0x0001;
			// The external PV choice is bit 8 of the channel's Block1 word, so it is always 0 or
			// 1. For example, Block1[2] = 0x0100 selects index 1.
			cmbExternalPVCH0.SelectedIndex = externalPV0;
			int externalPV1 = (blocks.Block1[5] >> 8) & 0x0001;
			cmbExternalPVCH1.SelectedIndex = externalPV1;

			// The remaining input settings are loaded per channel, and the alarm grid last.
			LinearConversionBlockToDialog(blocks, Channel.CH0);
			LinearConversionBlockToDialog(blocks, Channel.CH1);
			ExternalSPInputMaxMinBlockToDialog(blocks);
			ExternalSPInputBiasBlockToDialog(blocks);

			PVFilterTimeConstantBlockToDialog(blocks, Channel.CH0);
			PVFilterTimeConstantBlockToDialog(blocks, Channel.CH1);

			PVCorrectionBlockToDialog(blocks, Channel.CH0);
			PVCorrectionBlockToDialog(blocks, Channel.CH1);

			AlarmGridBlockToDialog(blocks);
		}

		/// <summary>
		/// Mode and action are loaded before anything else, then the CH0-only heating and cooling
		/// items, then the settings shared by both channels, and finally the program control
		/// settings.
		/// </summary>
		private void ControlTabBlockToDialog(CommonInterfaces.ITemperatureModuleBlocks blocks, Channel channel)
		{
			ControlModeBlockToDialog(blocks, channel);
			ControlActionBlockToDialog(blocks, channel);

			if (Channel.CH0 == channel)
			{
				HeatingCoolingControlBlockToDialog(blocks);
				CoolingMethodBlockToDialog(blocks);
				CoolingProportionalBandBlockToDialog(blocks);
				CoolingControlPeriodBlockToDialog(blocks);
				OverlapDeadbandBlockToDialog(blocks);
				CoolingOutputOnOffHysterisisBlockToDialog(blocks);
			}

			SetPointBlockToDialog(blocks, channel);

			ProportionalBandSelectionBlockToDialog(blocks, channel);

			ProportionalBandBlockToDialog(blocks, channel);

			IntegralTimeBlockToDialog(blocks, channel);

			DerivativeTimeBlockToDialog(blocks, channel);

			ARWBlockToDialog(blocks, channel);

			ATBiasBlockToDialog(blocks, channel);

			ResetSettingBlockToDialog(blocks, channel);

			SetPointRiseFallRateBlockToDialog(blocks, channel);

			OutputOnOffHysterisisBlockToDialog(blocks, channel);

			ManualOutputBlockToDialog(blocks, channel);

			HeaterAlarmBlockToDialog(blocks, channel);

			LAAlarmWidthBlockToDialog(blocks, channel);
			LAAlarmTimeBlockToDialog(blocks, channel);

			#region Program Control 2.0
			ProgramControlAtStartBlockToDialog(blocks, channel);
			SetPointAtProgramStartBlockToDialog(blocks, channel);
			ProgramTimeUnitBlockToDialog(blocks, channel);
			ProgramEndActionBlockToDialog(blocks, channel);
			ProgramRepeatCycleBlockToDialog(blocks, channel);
			#endregion
		}

		/// <summary>
		/// Reads the control period here, while the write side stores it in
		/// ControlTabDialogToBlock. Cooling output limits are loaded only for CH0.
		/// </summary>
		private void OutputTabBlockToDialog(CommonInterfaces.ITemperatureModuleBlocks blocks, Channel channel)
		{
			OutputTypeBlockToDialog(blocks, channel);
			ControlPeriodBlockToDialog(blocks, channel);
			OutputHighLowLimitsBlockToDialog(blocks, channel);

			if (Channel.CH0 == channel)
			{
				CoolingOutputHighLowLimitsBlockToDialog(blocks);
			}

			ManualOpModeTypeBlockToDialog(blocks, channel);
		}

		/// <summary>
		/// Every tab is loaded for both channels before the parameter ranges are recomputed. The
		/// program grid is loaded before its cell colors are updated.
		/// </summary>
		private void BinaryDataToDialog(CommonInterfaces.ITemperatureModuleBlocks blocks)
		{
			InputOutputCombinationBlockToDialog(blocks);

			#region Input Tab
			InputTabBlockToDialog(blocks);
			#endregion

			#region Control Tab
			ControlTabBlockToDialog(blocks, Channel.CH0);
			ControlTabBlockToDialog(blocks, Channel.CH1);
			#endregion

			#region Output Tab
			OutputTabBlockToDialog(blocks, Channel.CH0);
			OutputTabBlockToDialog(blocks, Channel.CH1);
			#endregion

			UpdateRangeOfParameters(Channel.CH0);
			UpdateRangeOfParameters(Channel.CH1);

			//Program Control 2.0
			ProgramGridBlockToDialog(blocks);
			UpdateColorOfAllCellsInProgramGrid(Channel.CH0);
			UpdateColorOfAllCellsInProgramGrid(Channel.CH1);
		}

		#endregion

		#region Dialog to binary data

		/// <summary>
		/// Inverse of InputOutputCombinationBlockToDialog. For an external set point, type index 2
		/// becomes Block4[2] = 3 and Block5[3] is cleared to 0. Cascade writes 5 and 0. Any other
		/// type writes 0 and stores CH1's input index in Block5[3].
		/// </summary>
		private void InputOutputCombinationDialogToBlock(CommonInterfaces.ITemperatureModuleBlocks blocks)
		{
			blocks.Block4[3] = (short)cmbInputCH0.SelectedIndex;

			switch (GetInputCombinationType(Channel.CH1))
			{
				case InputCombinationType.ExternalSP:
					blocks.Block4[2] = (short)(1 + cmbInputTypeCH1ExSP.SelectedIndex);
					blocks.Block5[3] = 0x00;
					break;
				case InputCombinationType.Cascade:
					blocks.Block4[2] = 5;
					blocks.Block5[3] = 0x00;
					break;
				default:
					blocks.Block4[2] = 0;
					blocks.Block5[3] = (short)cmbInputCH1.SelectedIndex;
					break;
			}

			blocks.Block4[4] = (short)cmbOutputCH0.SelectedIndex;
			blocks.Block5[4] = (short)cmbOutputCH1.SelectedIndex;
		}

		/// <summary>
		/// Combines signal type and degree into one word by adding 15. Indexes of 15 or more (mV/V)
		/// are always shifted. Lower indexes are shifted only when the degree combo is at index 1
		/// (Fahrenheit). For example, index 3 in Fahrenheit stores 18, index 3 in Celsius stores 3,
		/// and index 16 stores 31.
		/// </summary>
		private void InputTabDialogToBlock(CommonInterfaces.ITemperatureModuleBlocks blocks)
		{
			//TC/RTD/mA Select for Input 0
			int inputTypeCH0 = cmbInputTypeCH0.SelectedIndex;
			if (15 <= cmbInputTypeCH0.SelectedIndex)
			{
				inputTypeCH0 += 15;
			}
			else if (1 == cmbInputTypeCelsiusCH0.SelectedIndex)
			{
				inputTypeCH0 += 15;
			}
			blocks.Block4[5] = (short)inputTypeCH0;

			//TC/RTD/mA Select for Input 1
			int inputTypeCH1 = cmbInputTypeCH1.SelectedIndex;
			if (15 <= cmbInputTypeCH1.SelectedIndex)
			{
				inputTypeCH1 += 15;
			}
			else if (1 == cmbInputTypeCelsiusCH1.SelectedIndex)
			{
				inputTypeCH1 += 15;
			}
			blocks.Block5[5] = (short)inputTypeCH1;

			//PV from External
			int variable = 1 == cmbExternalPVCH0.SelectedIndex ? blocks.Block1[2] | Alarm2FlagBit : blocks.Block1[2] & unchecked((short)0xFEFF);
			// Both results fit in a short for Convert.ToInt16: the OR keeps the word's sign, and
			// the mask is a short, so it widens with the same sign as the word.
			blocks.Block1[2] = System.Convert.ToInt16(variable);
			// CH1's external PV choice is written the same way as CH0's. Alarm2FlagBit is ORed in
			// when selected; otherwise the 0xFEFF mask clears bit 8 and keeps the other bits of
			// the word.
			variable = 1 == cmbExternalPVCH1.SelectedIndex ? blocks.Block1[5] | Alarm2FlagBit : blocks.Block1[5] & unchecked((short)0xFEFF);
			blocks.Block1[5] = System.Convert.ToInt16(variable);

			// Each remaining input setting is written into the blocks it shares with the read
			// side.
			LinearConversionDialogToBlock(blocks, Channel.CH0);
			LinearConversionDialogToBlock(blocks, Channel.CH1);
			ExternalSPInputMaxMinDialogToBlock(blocks);
			ExternalSPInputBiasDialogToBlock(blocks);

			PVFilterTimeConstantDialogToBlock(blocks, Channel.CH0);
			PVFilterTimeConstantDialogToBlock(blocks, Channel.CH1);

			PVCorrectionDialogToBlock(blocks, Channel.CH0);
			PVCorrectionDialogToBlock(blocks, Channel.CH1);

			AlarmGridDialogToBlock(blocks);
		}

		/// <summary>
		/// Heating/cooling control and the control period are written through the channel-taking
		/// methods for both channels. The CH0-only cooling items are written after the shared
		/// settings.
		/// </summary>
		private void ControlTabDialogToBlock(CommonInterfaces.ITemperatureModuleBlocks blocks, Channel channel)
		{
			ControlModeDialogToBlock(blocks, channel);
			ControlActionDialogToBlock(blocks, channel);
			ProportionalBandSelectionDialogToBlock(blocks, channel);
			HeatingCoolingControlDialogToBlock(blocks, channel);

			SetPointDialogToBlock(blocks, channel);

			ProportionalBandDialogToBlock(blocks, channel);

			IntegralTimeDialogToBlock(blocks, channel);

			DerivativeTimeDialogToBlock(blocks, channel);

			ARWDialogToBlock(blocks, channel);

			ATBiasDialogToBlock(blocks, channel);

			ResetSettingDialogToBlock(blocks, channel);

			SetPointRiseFallRateDialogToBlock(blocks, channel);

			ControlPeriodDialogToBlock(blocks, channel);

			OutputOnOffHysterisisDialogToBlock(blocks, channel);

			ManualOutputDialogToBlock(blocks, channel);

			HeaterAlarmDialogToBlock(blocks, channel);

			LAAlarmTimeDialogToBlock(blocks, channel);
			LAAlarmWidthDialogToBlock(blocks, channel);

			if (Channel.CH0 == channel)
			{
				CoolingMethodDialogToBlock(blocks);
				CoolingProportionalBandDialogToBlock(blocks);
				CoolingControlPeriodDialogToBlock(blocks);
				OverlapDeadbandDialogToBlock(blocks);
				CoolingOutputOnOffHysterisisDialogToBlock(blocks);
			}

			#region Program Control 2.0
			ProgramControlAtStartDialogToBlock(blocks, channel);
			SetPointAtProgramStartDialogToBlock(blocks, channel);
			ProgramTimeUnitDialogToBlock(blocks, channel);
			ProgramEndActionDialogToBlock(blocks, channel);
			ProgramRepeatCycleDialogToBlock(blocks, channel);
			#endregion
		}

		/// <summary>
		/// The control period is not written here, because ControlTabDialogToBlock already writes
		/// it for each channel.
		/// </summary>
		private void OutputTabDialogToBlock(CommonInterfaces.ITemperatureModuleBlocks blocks, Channel channel)
		{
			OutputTypeDialogToBlock(blocks, channel);
			OutputHighLowLimitsDialogToBlock(blocks, channel);

			if (Channel.CH0 == channel)
			{
				CoolingOutputHighLowLimitsDialogToBlock(blocks);
			}

			ManualOpModeTypeDialogToBlock(blocks, channel);
		}

		/// <summary>
		/// Writes into the given blocks in place. Unlike BinaryDataToDialog, it does not recompute
		/// ranges or grid colors.
		/// </summary>
		private void DialogToBinaryData(CommonInterfaces.ITemperatureModuleBlocks blocks)
		{
			InputOutputCombinationDialogToBlock(blocks);

			#region Input Tab
			InputTabDialogToBlock(blocks);
			#endregion

			#region Control Tab
			ControlTabDialogToBlock(blocks, Channel.CH0);
			ControlTabDialogToBlock(blocks, Channel.CH1);
			#endregion

			#region Output Tab
			OutputTabDialogToBlock(blocks, Channel.CH0);
			OutputTabDialogToBlock(blocks, Channel.CH1);
			#endregion

			//Program Control 2.0
			ProgramGridDialogToBlock(blocks);
		}

		#endregion

		#endregion
	}
}
