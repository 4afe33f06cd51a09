/*
 * Fills the PID monitor's function table grid, one row per PID parameter, using the stored monitor
 * preferences and the selected PID instruction. Each row block does the same steps: it shows or
 * hides the row from its preference flag and counts it if shown, writes a localized label into
 * column 1, and configures the editors in the Setting column (2) and the Current Value column (3).
 * It then writes a device address into column 4 by offsetting an operand's allocation number. Rows
 * up to the alarm block take their address from operand 1, and the rows after it from operand 3.
 * When the PIDD flag is set, the work goes to the PIDD variant instead. The method ends by setting
 * the column headers, resizing the table and repainting.
 */
#region Includes

using System;
using System.Collections.Generic;
using System.Windows.Forms;

using CommonInterfaces;

using DevComponents.DotNetBar.SuperGrid;

using WindLDR.CommonInterfaces.DialogManager;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.DialogManager;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Global.PIDMonitorSettingsPreferences;

#endregion

namespace WindLDR.DialogManager
{
	/// <summary>
	/// PIDA Monitor dialog class.
	/// </summary>
	public partial class PIDAMonitor: System.Windows.Forms.Form, IModelessDialog
	{
		#region Function Table Grid Methods
		/// <summary>
		/// Fills the function table grid with the PID items, their ranges and device addresses.
		/// </summary>
		private void InitializeFunctionTableGrid()
		{
			// The PIDD path returns before any state below is set: no function-area settings, no
			// PV range and no reset of the visible-row counter. The PIDD initializer has to handle
			// all of that itself.
			if(true == isPIDDSelected)
			{
				// The chart's Y-unit label is shown only on this path; the non-PIDD path below
				// never touches it.
				lblChartYUnit.Text = "EU";
				this.lblChartYUnit.Visible = true;
				InitializeFunctionTableGridForPIDD();

				return;
			}

			// Base address for every row up to and including the alarm block. Each row's device
			// address is this allocation number passed through IncrementOperand with an offset.
			// For example, the sampling-period row uses offset 5 and the alarm rows use their own
			// row index as the offset.
			string firstOperandValue = tempPidInstructions[selectedInstruction].GetOperand(1).AllocationNumber;
			GridCell gridCell;
			GridIntegerInputEditControl intValueControl;
			GridNumericUpDownEditControl dblValueControl;

			// This configuration feeds only AssignPVMinMaxValue below, together with the PV data
			// type and signal type.
			IRungElementConfiguration rungElementConfiguration = tempPidInstructions[selectedInstruction].RungElementConfiguration;

			PIDMonitorSettingsPreferences pidMonitorSettingsPrfd = PIDMonitorSettingsPreferences.Instance;

			// The function-area settings are read from the current PLC and stored on the form
			// before the analog input configuration is applied. That way the calls on the next
			// lines see the settings of the PLC the ladder belongs to.
			IPlc currentPLC = ladder.GetPlc();
			this.functionAreaSettings = currentPLC.GetFunctionAreaSettings();
			SetAnalogInputConfigurationSetting(this.functionAreaSettings);

			// Runs before any row that reads dminValue, dmaxValue or
			// pvMinValueData/pvMaxValueData, so the PV, alarm and SP editors below are bounded by
			// what this call and the block below leave behind.
			AssignPVMinMaxValue(pvdataType, signalType, rungElementConfiguration);

			List<string> textString = new List<string>(dataGridViewRowCount);
			// Reset before the row blocks. Each block adds one when its preference makes the row
			// visible, so after the method this equals the number of shown rows rather than
			// accumulating across calls.
			numOfVisibleInFuncTable = 0;

			// SetMonitorType is called with row 0 and this fixed input type of 3. A result of 0
			// selects the unsigned range 0 to 65535 for the PV current-value bounds, and any other
			// result selects -32768 to 32767.
			int analogInputType = 3;
			int monType = SetMonitorType(0, analogInputType);
			// With an empty or null PV data type the PV bounds are left as they were.
			// AssignPVMinMaxValue and earlier calls then decide them.
			if (!string.IsNullOrEmpty(pvdataType))
			{
				if (monType == 0)
				{
					pvMinValueData = 0;
					pvMaxValueData = 65535;
				}
				else
				{
					pvMinValueData = -32768;
					pvMaxValueData = 32767;
				}
			}
			// Same pattern on every row: the counter grows only when the preference shows the row,
			// and the row's Visible flag copies that preference.
			this.numOfVisibleInFuncTable = pidMonitorSettingsPrfd.PIDMonitorPVVisible ? numOfVisibleInFuncTable + 1 : numOfVisibleInFuncTable;
			this.functionTableGrid.Rows[0].Visible = pidMonitorSettingsPrfd.PIDMonitorPVVisible;
			((GridRow)this.functionTableGrid.Rows[0]).Cells[1].Value = xmlResourceManager.GetMLString("PID_MONITOR_SETTINGS_PV_1");
			((GridRow)this.functionTableGrid.Rows[0]).Cells[4].Value = firstOperandValue.IncrementOperand(0);

			// The out parameters hand back the cell and its editor. Assigning MinValue/MaxValue
			// right after the call is what bounds that particular cell, here the PV current value
			// in column 3.
			SetIntegerInputCurrentValue(out gridCell, out intValueControl, 0, 3);
			intValueControl.MinValue = pvMinValueData;
			intValueControl.MaxValue = pvMaxValueData;
			// PV setting in column 2 uses the decimal editor bounded by dminValue and dmaxValue,
			// not by the integer PV range used for the current value.
			this.SetDoubleInputCurrentValue(out gridCell, out dblValueControl, 0, 2, dminValue, dmaxValue);

			this.numOfVisibleInFuncTable = pidMonitorSettingsPrfd.PIDMonitorMVVisible ? numOfVisibleInFuncTable + 1 : numOfVisibleInFuncTable;
			this.functionTableGrid.Rows[1].Visible = pidMonitorSettingsPrfd.PIDMonitorMVVisible;
			((GridRow)this.functionTableGrid.Rows[1]).Cells[1].Value = xmlResourceManager.GetMLString("PID_MONITOR_SETTINGS_MV_1");
			((GridRow)this.functionTableGrid.Rows[1]).Cells[4].Value = firstOperandValue.IncrementOperand(1);

			// MV setting is an integer editor limited to 0 to 100. The second call reassigns
			// intValueControl to the current-value cell, which gets the shared current-value
			// range.
			SetIntegerInputCurrentValue(out gridCell, out intValueControl, 1, 2);
			intValueControl.MinValue = 0;
			intValueControl.MaxValue = 100;
			SetIntegerInputCurrentValue(out gridCell, out intValueControl, 1, 3);
			SetMinMaxRangeForCurrentValueColumn(intValueControl);

			this.numOfVisibleInFuncTable = pidMonitorSettingsPrfd.PIDMonitorOperatingStatusVisible ? numOfVisibleInFuncTable + 1 : numOfVisibleInFuncTable;
			this.functionTableGrid.Rows[2].Visible = pidMonitorSettingsPrfd.PIDMonitorOperatingStatusVisible;
			((GridRow)this.functionTableGrid.Rows[2]).Cells[1].Value = xmlResourceManager.GetMLString("PID_CONTROL_ALLOCATION_3");
			((GridRow)this.functionTableGrid.Rows[2]).Cells[4].Value = firstOperandValue.IncrementOperand(2);

			// Operating status configures only the current-value column; no setting editor is set
			// up here.
			SetIntegerInputCurrentValue(out gridCell, out intValueControl, 2, 3);
			SetMinMaxRangeForCurrentValueColumn(intValueControl);

			this.numOfVisibleInFuncTable = pidMonitorSettingsPrfd.PIDMonitorHighAlarmValueVisible ? numOfVisibleInFuncTable + 1 : numOfVisibleInFuncTable;
			this.functionTableGrid.Rows[3].Visible = pidMonitorSettingsPrfd.PIDMonitorHighAlarmValueVisible;
			((GridRow)this.functionTableGrid.Rows[3]).Cells[1].Value = xmlResourceManager.GetMLString("PID_ALARM1VALUE_PROCESS_HIGH_0");

			// High alarm current value follows the PV bounds. Its setting editor follows dminValue
			// to dmaxValue, with no decimal places.
			SetIntegerInputCurrentValue(out gridCell, out intValueControl, 3, 3);
			intValueControl.MinValue = pvMinValueData;
			intValueControl.MaxValue = pvMaxValueData;
			this.SetDoubleInputCurrentValue(out gridCell, out dblValueControl, 3, 2, dminValue, dmaxValue);
			dblValueControl.DecimalPlaces = 0;
			// Step is 1 when there is no PV/SP symbol and 0.01 when one is set.
			dblValueControl.Increment = string.IsNullOrEmpty(pvSPsymbol) ? 1 : 0.01M;
			// The handler is removed before it is added. When this method runs again on the same
			// editor, this keeps exactly one subscription instead of firing the handler twice.
			dblValueControl.Leave -= new EventHandler(this.doubleInputControl_Leave);
			dblValueControl.Leave += new EventHandler(this.doubleInputControl_Leave);
			((GridRow)this.functionTableGrid.Rows[3]).Cells[4].Value = firstOperandValue.IncrementOperand(3);

			this.numOfVisibleInFuncTable = pidMonitorSettingsPrfd.PIDMonitorLowAlarmValueVisible ? numOfVisibleInFuncTable + 1 : numOfVisibleInFuncTable;
			this.functionTableGrid.Rows[4].Visible = pidMonitorSettingsPrfd.PIDMonitorLowAlarmValueVisible;
			((GridRow)this.functionTableGrid.Rows[4]).Cells[1].Value = xmlResourceManager.GetMLString("PID_ALARM2VALUE_PROCESS_LOW_0");

			SetIntegerInputCurrentValue(out gridCell, out intValueControl, 4, 3);
			intValueControl.MinValue = pvMinValueData;
			intValueControl.MaxValue = pvMaxValueData;
			// Low alarm mirrors the high alarm for bounds, step and Leave handler.
			this.SetDoubleInputCurrentValue(out gridCell, out dblValueControl, 4, 2, dminValue, dmaxValue);
			dblValueControl.Increment = string.IsNullOrEmpty(pvSPsymbol) ? 1 : 0.01M;
			dblValueControl.Leave -= new EventHandler(this.doubleInputControl_Leave);
			dblValueControl.Leave += new EventHandler(this.doubleInputControl_Leave);
			((GridRow)this.functionTableGrid.Rows[4]).Cells[4].Value = firstOperandValue.IncrementOperand(4);

			this.numOfVisibleInFuncTable = pidMonitorSettingsPrfd.PIDMonitorSamplingPeriodVisible ? numOfVisibleInFuncTable + 1 : numOfVisibleInFuncTable;
			this.functionTableGrid.Rows[5].Visible = pidMonitorSettingsPrfd.PIDMonitorSamplingPeriodVisible;
			((GridRow)this.functionTableGrid.Rows[5]).Cells[1].Value = xmlResourceManager.GetMLString("SAMPLING_PERIOD_0").Replace(":", "");

			// Sampling period: the current value uses the shared range. The setting allows 0.01 to
			// 100 in steps of 0.01 with two decimals.
			SetIntegerInputCurrentValue(out gridCell, out intValueControl, 5, 3);
			SetMinMaxRangeForCurrentValueColumn(intValueControl);

			SetDoubleInputCurrentValue(out gridCell, out dblValueControl, 5, 2, new decimal(0.01), new decimal(100));
			dblValueControl.Increment = 0.01M;
			dblValueControl.DecimalPlaces = 2;
			dblValueControl.Leave -= new EventHandler(this.doubleInputControl_Leave);
			dblValueControl.Leave += new EventHandler(this.doubleInputControl_Leave);
			((GridRow)this.functionTableGrid.Rows[5]).Cells[4].Value = firstOperandValue.IncrementOperand(5);

			this.numOfVisibleInFuncTable = pidMonitorSettingsPrfd.PIDMonitorControlModeVisible ? numOfVisibleInFuncTable + 1 : numOfVisibleInFuncTable;
			this.functionTableGrid.Rows[6].Visible = pidMonitorSettingsPrfd.PIDMonitorControlModeVisible;
			((GridRow)this.functionTableGrid.Rows[6]).Cells[1].Value = xmlResourceManager.GetMLString("PID_CONTROL_MODE_MV");
			// Control mode is a combo box filled from controlMode. Its Leave event, wired below,
			// calls controlMode_SelectedIndexChanged.
			SetComboxGridCell(6 , 2 , controlMode);
			SetIntegerInputCurrentValue(out gridCell , out intValueControl , 6 , 3);
			SetMinMaxRangeForCurrentValueColumn(intValueControl);
			((GridRow)this.functionTableGrid.Rows[6]).Cells[4].Value = firstOperandValue.IncrementOperand(6);
			((CustomComboBox)((GridRow)this.functionTableGrid.Rows[6]).Cells[2].EditControl).Leave -= new EventHandler(this.controlMode_SelectedIndexChanged);
			((CustomComboBox)((GridRow)this.functionTableGrid.Rows[6]).Cells[2].EditControl).Leave += new EventHandler(this.controlMode_SelectedIndexChanged);

			this.numOfVisibleInFuncTable = pidMonitorSettingsPrfd.PIDMonitorSPVisible ? numOfVisibleInFuncTable + 1 : numOfVisibleInFuncTable;
			this.functionTableGrid.Rows[7].Visible = pidMonitorSettingsPrfd.PIDMonitorSPVisible;

			// SP current value uses the same integer PV bounds as the PV row.
			SetIntegerInputCurrentValue(out gridCell, out intValueControl, 7, 3);
			intValueControl.MinValue = pvMinValueData;
			intValueControl.MaxValue = pvMaxValueData;

			// intInputSP is a separate control outside the grid. It receives the same
			// dminValue/dmaxValue bounds as the grid's SP setting, converted to double.
			intInputSP.MinValue = (double)dminValue;
			intInputSP.MaxValue = (double)dmaxValue;

			SetDoubleInputCurrentValue(out gridCell, out dblValueControl, 7, 2, dminValue, dmaxValue);
			dblValueControl.DecimalPlaces = 0;
			dblValueControl.Increment = string.IsNullOrEmpty(pvSPsymbol) ? 1 : 0.01M;
			// Only the standalone SP control gets the 0.1 step for Fahrenheit or Celsius. The grid
			// cell above keeps a step of 1 or 0.01 depending on pvSPsymbol.
			if(this.strPVDatatype == xmlResourceManager.GetMLString("TEMP_MODULE_FAHRENHEIT") || this.strPVDatatype == xmlResourceManager.GetMLString("TEMP_MODULE_CELSIUS"))
			{
				this.intInputSP.Increment = 0.1;
			}
			else
			{
				this.intInputSP.Increment = string.IsNullOrEmpty(pvSPsymbol) ? 1.0 : 0.01;
			}
			
			((GridRow)this.functionTableGrid.Rows[7]).Cells[1].Value = xmlResourceManager.GetMLString("PID_MVT_SP");
			((GridRow)this.functionTableGrid.Rows[7]).Cells[4].Value = firstOperandValue.IncrementOperand(7);
			dblValueControl.Leave -= new EventHandler(this.doubleInputControl_Leave);
			dblValueControl.Leave += new EventHandler(this.doubleInputControl_Leave);

			// Proportional band setting: 0.01 to 100, two decimals, step 0.01.
			this.numOfVisibleInFuncTable = pidMonitorSettingsPrfd.PIDMonitorProportionalBandVisible ? numOfVisibleInFuncTable + 1 : numOfVisibleInFuncTable;
			this.functionTableGrid.Rows[8].Visible = pidMonitorSettingsPrfd.PIDMonitorProportionalBandVisible;
			((GridRow)this.functionTableGrid.Rows[8]).Cells[1].Value = xmlResourceManager.GetMLString("PID_MVT_P");
			SetIntegerInputCurrentValue(out gridCell, out intValueControl, 8, 3);
			SetMinMaxRangeForCurrentValueColumn(intValueControl);
			SetDoubleInputCurrentValue(out gridCell, out dblValueControl, 8, 2, new decimal(0.01), new decimal(100));
			dblValueControl.DecimalPlaces = 2;
			dblValueControl.Increment = 0.01M;
			((GridRow)this.functionTableGrid.Rows[8]).Cells[4].Value = firstOperandValue.IncrementOperand(8);
			dblValueControl.Leave -= new EventHandler(this.doubleInputControl_Leave);
			dblValueControl.Leave += new EventHandler(this.doubleInputControl_Leave);

			// Integral time setting: 0.1 to 6553.5 with one decimal and a step of 0.1.
			this.numOfVisibleInFuncTable = pidMonitorSettingsPrfd.PIDMonitorIntegralTimeVisible ? numOfVisibleInFuncTable + 1 : numOfVisibleInFuncTable;
			this.functionTableGrid.Rows[9].Visible = pidMonitorSettingsPrfd.PIDMonitorIntegralTimeVisible;
			((GridRow)this.functionTableGrid.Rows[9]).Cells[1].Value = xmlResourceManager.GetMLString("PID_MVT_I");
			SetIntegerInputCurrentValue(out gridCell, out intValueControl, 9, 3);
			SetMinMaxRangeForCurrentValueColumn(intValueControl);
			SetDoubleInputCurrentValue(out gridCell, out dblValueControl, 9, 2, 0.1M, 6553.5M);
			dblValueControl.DecimalPlaces = 1;
			dblValueControl.Increment = 0.1M;
			((GridRow)this.functionTableGrid.Rows[9]).Cells[4].Value = firstOperandValue.IncrementOperand(9);
			dblValueControl.Leave -= new EventHandler(this.doubleInputControl_Leave);
			dblValueControl.Leave += new EventHandler(this.doubleInputControl_Leave);

			this.numOfVisibleInFuncTable = pidMonitorSettingsPrfd.PIDMonitorDVisible ? numOfVisibleInFuncTable + 1 : numOfVisibleInFuncTable;
			this.functionTableGrid.Rows[10].Visible = pidMonitorSettingsPrfd.PIDMonitorDVisible;
			((GridRow)this.functionTableGrid.Rows[10]).Cells[1].Value = xmlResourceManager.GetMLString("PID_MVT_D");
			// SetDoubleInputCurrentValue hands back only the decimal editor. So intValueControl
			// still points at the current-value cell when its range is set after the setting
			// editor is configured.
			SetIntegerInputCurrentValue(out gridCell, out intValueControl, 10, 3);
			SetDoubleInputCurrentValue(out gridCell, out dblValueControl, 10, 2, new decimal(0.1), new decimal(6553.5));
			dblValueControl.DecimalPlaces = 1;
			dblValueControl.Increment = 0.1M;
			SetMinMaxRangeForCurrentValueColumn(intValueControl);
			((GridRow)this.functionTableGrid.Rows[10]).Cells[4].Value = firstOperandValue.IncrementOperand(10);
			dblValueControl.Leave -= new EventHandler(this.doubleInputControl_Leave);
			dblValueControl.Leave += new EventHandler(this.doubleInputControl_Leave);

			this.numOfVisibleInFuncTable = pidMonitorSettingsPrfd.PIDMonitorDerivativeGainVisible ? numOfVisibleInFuncTable + 1 : numOfVisibleInFuncTable;
			this.functionTableGrid.Rows[11].Visible = pidMonitorSettingsPrfd.PIDMonitorDerivativeGainVisible;
			((GridRow)this.functionTableGrid.Rows[11]).Cells[1].Value = xmlResourceManager.GetMLString("IDS_DERIVATIVE_GAIN");
			// Derivative gain uses an integer setting editor limited to 0 to 100. Leaving it calls
			// integerInputControl_ValueChanged rather than the decimal Leave handler.
			SetIntegerInputCurrentValue(out gridCell, out intValueControl, 11, 3);
			SetMinMaxRangeForCurrentValueColumn(intValueControl);
			SetIntegerInputCurrentValue(out gridCell, out intValueControl, 11, 2);
			intValueControl.MinValue = 0;
			intValueControl.MaxValue = 100;
			intValueControl.Leave -= new EventHandler(this.integerInputControl_ValueChanged);
			intValueControl.Leave += new EventHandler(this.integerInputControl_ValueChanged);
			((GridRow)this.functionTableGrid.Rows[11]).Cells[4].Value = firstOperandValue.IncrementOperand(11);

			this.numOfVisibleInFuncTable = pidMonitorSettingsPrfd.PIDMonitorARWVisible ? numOfVisibleInFuncTable + 1 : numOfVisibleInFuncTable;
			this.functionTableGrid.Rows[12].Visible = pidMonitorSettingsPrfd.PIDMonitorARWVisible;
			((GridRow)this.functionTableGrid.Rows[12]).Cells[1].Value = xmlResourceManager.GetMLString("PID_MONITOR_SETTINGS_ARW_1");
			// Anti-reset windup: the current value is limited to 0 to 65535 and the setting to 0
			// to 100, with the integer Leave handler.
			SetIntegerInputCurrentValue(out gridCell, out intValueControl, 12, 3);
			intValueControl.MinValue = 0;
			intValueControl.MaxValue = 65535;
			SetIntegerInputCurrentValue(out gridCell, out intValueControl, 12, 2);
			intValueControl.MinValue = 0;
			intValueControl.MaxValue = 100;
			intValueControl.Leave -= new EventHandler(this.integerInputControl_ValueChanged);
			intValueControl.Leave += new EventHandler(this.integerInputControl_ValueChanged);
			((GridRow)this.functionTableGrid.Rows[12]).Cells[4].Value = firstOperandValue.IncrementOperand(12);

			this.numOfVisibleInFuncTable = pidMonitorSettingsPrfd.PIDMonitorATBiasVisible ? numOfVisibleInFuncTable + 1 : numOfVisibleInFuncTable;
			this.functionTableGrid.Rows[13].Visible = pidMonitorSettingsPrfd.PIDMonitorATBiasVisible;
			((GridRow)this.functionTableGrid.Rows[13]).Cells[1].Value = xmlResourceManager.GetMLString("PID_TABIAS_0");
			// Auto-tuning bias current value uses atBiasMinValue to atBiasMaxValue. The setting
			// editor's range depends on the PV data type string.
			SetIntegerInputCurrentValue(out gridCell, out intValueControl, 13, 3);
			intValueControl.MinValue = atBiasMinValue;
			intValueControl.MaxValue = atBiasMaxValue;
			// Integer, word, binary data or optional-range types give a setting of 0 to 65535 with
			// whole steps.
			if(this.strPVDatatype == "Interger" || this.strPVDatatype == "Word" || this.strPVDatatype == XMLResourceManager.Default.GetMLString("IDS_ANST_12BIT", "Binary data") || this.strPVDatatype == XMLResourceManager.Default.GetMLString("IDS_ANST_OPTIONAL_RANGE", "Optional range"))
			{
				this.SetDoubleInputCurrentValue(out gridCell, out dblValueControl, 13, 2, 0, 65535);
				dblValueControl.DecimalPlaces = 0;
				dblValueControl.Increment = 1;
			}
			else if(this.strPVDatatype == XMLResourceManager.Default.GetMLString("TEMP_MODULE_CELSIUS", "Celsius") || this.strPVDatatype == XMLResourceManager.Default.GetMLString("TEMP_MODULE_FAHRENHEIT","Fahrenheit"))
			{
				this.SetDoubleInputCurrentValue(out gridCell, out dblValueControl, 13, 2, 0, 6553.5M);
				dblValueControl.DecimalPlaces = 1;
				dblValueControl.Increment = 0.1M;
			}
			else if(this.strPVDatatype == xmlResourceManager.GetMLString("ANALOG_PARAM_CONFIG_R_UNIT_0", "Resistance (Ω)"))
			{
				this.SetDoubleInputCurrentValue(out gridCell, out dblValueControl, 13, 2, 0, 65535);
				dblValueControl.DecimalPlaces = 0;
				dblValueControl.Increment = 1;
			}
			dblValueControl.Leave -= new EventHandler(this.doubleInputControl_Leave);
			dblValueControl.Leave += new EventHandler(this.doubleInputControl_Leave);
			((GridRow)this.functionTableGrid.Rows[13]).Cells[4].Value = firstOperandValue.IncrementOperand(13);

			this.numOfVisibleInFuncTable = pidMonitorSettingsPrfd.PIDMonitorMVUpperLimitVisible ? numOfVisibleInFuncTable + 1 : numOfVisibleInFuncTable;
			this.functionTableGrid.Rows[14].Visible = pidMonitorSettingsPrfd.PIDMonitorMVUpperLimitVisible;
			((GridRow)this.functionTableGrid.Rows[14]).Cells[1].Value = xmlResourceManager.GetMLString("PID_CONTROL_ALLOCATION_4");
			// MV upper limit: shared current-value range, and a setting of 0 to 10099 with no
			// decimals.
			SetIntegerInputCurrentValue(out gridCell, out intValueControl, 14, 3);
			SetMinMaxRangeForCurrentValueColumn(intValueControl);
			SetDoubleInputCurrentValue(out gridCell, out dblValueControl, 14, 2, 0, 10099);
			dblValueControl.DecimalPlaces = 0;
			dblValueControl.Leave -= new EventHandler(this.doubleInputControl_Leave);
			dblValueControl.Leave += new EventHandler(this.doubleInputControl_Leave);
			((GridRow)this.functionTableGrid.Rows[14]).Cells[4].Value = firstOperandValue.IncrementOperand(14);

			this.numOfVisibleInFuncTable = pidMonitorSettingsPrfd.PIDMonitorMVLowerLimitVisible ? numOfVisibleInFuncTable + 1 : numOfVisibleInFuncTable;
			this.functionTableGrid.Rows[15].Visible = pidMonitorSettingsPrfd.PIDMonitorMVLowerLimitVisible;
			((GridRow)this.functionTableGrid.Rows[15]).Cells[1].Value = xmlResourceManager.GetMLString("PID_CONTROL_ALLOCATION_8");
			// The current-value range is applied to the setting editor too. The explicit 0 to 100
			// assigned right after it overrides that.
			SetIntegerInputCurrentValue(out gridCell, out intValueControl, 15, 3);
			SetMinMaxRangeForCurrentValueColumn(intValueControl);
			SetIntegerInputCurrentValue(out gridCell, out intValueControl, 15, 2);
			SetMinMaxRangeForCurrentValueColumn(intValueControl);
			intValueControl.MinValue = 0;
			intValueControl.MaxValue = 100;
			intValueControl.Leave -= new EventHandler(this.integerInputControl_ValueChanged);
			intValueControl.Leave += new EventHandler(this.integerInputControl_ValueChanged);
			((GridRow)this.functionTableGrid.Rows[15]).Cells[4].Value = firstOperandValue.IncrementOperand(15);

			this.numOfVisibleInFuncTable = pidMonitorSettingsPrfd.PIDMonitorMVRateOfChangeVisible ? numOfVisibleInFuncTable + 1 : numOfVisibleInFuncTable;
			this.functionTableGrid.Rows[16].Visible = pidMonitorSettingsPrfd.PIDMonitorMVRateOfChangeVisible;
			((GridRow)this.functionTableGrid.Rows[16]).Cells[1].Value = xmlResourceManager.GetMLString("PID_OUTPUT_MV_RATE_OF_CHANGE");
			// MV rate of change setting: 0 to 100 with no decimals.
			SetIntegerInputCurrentValue(out gridCell, out intValueControl, 16, 3);
			SetMinMaxRangeForCurrentValueColumn(intValueControl);
			SetDoubleInputCurrentValue(out gridCell, out dblValueControl, 16, 2, 0, 100);
			dblValueControl.DecimalPlaces = 0;
			dblValueControl.Leave -= new EventHandler(this.doubleInputControl_Leave);
			dblValueControl.Leave += new EventHandler(this.doubleInputControl_Leave);
			SetMinMaxRangeForCurrentValueColumn(intValueControl);
			((GridRow)this.functionTableGrid.Rows[16]).Cells[4].Value = firstOperandValue.IncrementOperand(16);

			this.numOfVisibleInFuncTable = pidMonitorSettingsPrfd.PIDMonitorManualMVVisible ? numOfVisibleInFuncTable + 1 : numOfVisibleInFuncTable;
			this.functionTableGrid.Rows[17].Visible = pidMonitorSettingsPrfd.PIDMonitorManualMVVisible;
			((GridRow)this.functionTableGrid.Rows[17]).Cells[1].Value = xmlResourceManager.GetMLString("PID_MANUAL_MODE_OUTPUT_MV");
			// Manual-mode MV setting: 0 to 100, two decimals, step 0.01.
			SetIntegerInputCurrentValue(out gridCell, out intValueControl, 17, 3);
			SetMinMaxRangeForCurrentValueColumn(intValueControl);
			SetDoubleInputCurrentValue(out gridCell, out dblValueControl, 17, 2, 0, 100);
			dblValueControl.Leave -= new EventHandler(this.doubleInputControl_Leave);
			dblValueControl.Leave += new EventHandler(this.doubleInputControl_Leave);
			dblValueControl.DecimalPlaces = 2;
			dblValueControl.Increment = 0.01M;
			((GridRow)this.functionTableGrid.Rows[17]).Cells[4].Value = firstOperandValue.IncrementOperand(17);

			this.numOfVisibleInFuncTable = pidMonitorSettingsPrfd.PIDMonitorMVPercentageVisible ? numOfVisibleInFuncTable + 1 : numOfVisibleInFuncTable;
			this.functionTableGrid.Rows[18].Visible = pidMonitorSettingsPrfd.PIDMonitorMVPercentageVisible;
			((GridRow)this.functionTableGrid.Rows[18]).Cells[1].Value = xmlResourceManager.GetMLString("PID_MONITOR_SETTINGS_OUTPUT_MANIPULKATED_1");
			// MV percentage row: both columns allow -32768 to 32767, and no Leave handler is
			// attached to its setting editor here.
			SetIntegerInputCurrentValue(out gridCell, out intValueControl, 18, 3);
			intValueControl.MinValue = -32768;
			intValueControl.MaxValue = 32767;
			this.SetDoubleInputCurrentValue(out gridCell, out dblValueControl, 18, 2, -32768, 32767);
			((GridRow)this.functionTableGrid.Rows[18]).Cells[4].Value = firstOperandValue.IncrementOperand(18);

			this.numOfVisibleInFuncTable = pidMonitorSettingsPrfd.PIDMonitorMVAnalogVisible ? numOfVisibleInFuncTable + 1 : numOfVisibleInFuncTable;
			this.functionTableGrid.Rows[19].Visible = pidMonitorSettingsPrfd.PIDMonitorMVAnalogVisible;
			((GridRow)this.functionTableGrid.Rows[19]).Cells[1].Value = xmlResourceManager.GetMLString("PID_MONITOR_SETTINGS_ANALOG_VALUE_1");
			SetIntegerInputCurrentValue(out gridCell, out intValueControl, 19, 3);
			// The same sign rule as the PV row applies to the MV analog current value: 0 gives 0
			// to 65535, and anything else gives -32768 to 32767.
			var monType2 = SetMonitorType(19, analogInputType);
			if(!string.IsNullOrEmpty(mvDataType))
			{
				if(monType2 == 0)
				{
					intValueControl.MinValue = 0;
					intValueControl.MaxValue = 65535;
				}
				else
				{
					intValueControl.MinValue = -32768;
					intValueControl.MaxValue = 32767;
				}
				// In both branches the setting column is bounded by analogOutputminValue and
				// analogOutputmaxValue. Only the current-value bounds depend on whether an MV data
				// type is set.
				SetIntegerInputCurrentValue(out gridCell, out intValueControl, 19, 2);
				intValueControl.MinValue = analogOutputminValue;
				intValueControl.MaxValue = analogOutputmaxValue;
			}
			else
			{
				// Without an MV data type the current-value editor is pinned to 0 to 0.
				intValueControl.MinValue = 0;
				intValueControl.MaxValue = 0;
				SetIntegerInputCurrentValue(out gridCell, out intValueControl, 19, 2);
				intValueControl.MinValue = analogOutputminValue;
				intValueControl.MaxValue = analogOutputmaxValue;
			}
			((GridRow)this.functionTableGrid.Rows[19]).Cells[4].Value = firstOperandValue.IncrementOperand(19);

			this.numOfVisibleInFuncTable = pidMonitorSettingsPrfd.PIDMonitorPOffsetVisible ? numOfVisibleInFuncTable + 1 : numOfVisibleInFuncTable;
			this.functionTableGrid.Rows[20].Visible = pidMonitorSettingsPrfd.PIDMonitorPOffsetVisible;
			((GridRow)this.functionTableGrid.Rows[20]).Cells[1].Value = xmlResourceManager.GetMLString("PID_CONTROL_ALLOCATION_7");
			// P offset: the current value allows -32768 to 32767 and the setting allows -100 to
			// 100, with the integer Leave handler.
			SetIntegerInputCurrentValue(out gridCell, out intValueControl, 20, 3);
			intValueControl.MinValue = -32768;
			intValueControl.MaxValue = 32767;
			SetIntegerInputCurrentValue(out gridCell, out intValueControl, 20, 2);
			intValueControl.MinValue = -100;
			intValueControl.MaxValue = 100;
			intValueControl.Leave -= new EventHandler(this.integerInputControl_ValueChanged);
			intValueControl.Leave += new EventHandler(this.integerInputControl_ValueChanged);
			((GridRow)this.functionTableGrid.Rows[20]).Cells[4].Value = firstOperandValue.IncrementOperand(20);

			this.numOfVisibleInFuncTable = pidMonitorSettingsPrfd.PIDMonitorControlPeriodVisible ? numOfVisibleInFuncTable + 1 : numOfVisibleInFuncTable;
			// The control-period row is indexed by dataGridViewRowHeight, while its device address
			// uses the fixed offset 21. Its setting allows 0.1 to 50 in steps of 0.1.
			this.functionTableGrid.Rows[dataGridViewRowHeight].Visible = pidMonitorSettingsPrfd.PIDMonitorControlPeriodVisible;
			((GridRow)this.functionTableGrid.Rows[dataGridViewRowHeight]).Cells[1].Value = XMLResourceManager.Default.GetMLString("CONTROL_PERIOD_0").Replace(":", "");
			SetIntegerInputCurrentValue(out gridCell, out intValueControl, dataGridViewRowHeight, 3);
			SetMinMaxRangeForCurrentValueColumn(intValueControl);
			SetDoubleInputCurrentValue(out gridCell, out dblValueControl, dataGridViewRowHeight, 2, new decimal(0.1), new decimal(50));
			dblValueControl.Leave -= new EventHandler(this.doubleInputControl_Leave);
			dblValueControl.Leave += new EventHandler(this.doubleInputControl_Leave);
			dblValueControl.DecimalPlaces = 1;
			dblValueControl.Increment = 0.1M;
			((GridRow)this.functionTableGrid.Rows[dataGridViewRowHeight]).Cells[4].Value = firstOperandValue.IncrementOperand(21);

			// The alarm block starts at row 22. Alarms 3 to 6 each take four consecutive rows
			// (type, value, hysteresis, delay time), which fills rows 22 to 37. Here the device
			// offset equals the row index; for example, alarm 4's value is row 22 + 4 + 1 = 27
			// with offset 27.
			int itemRowIndex = 22;

			for (int alarmNumber = 3 ; alarmNumber < 7 ; ++alarmNumber)
			{
				// The templates are reloaded on every alarm pass because string.Format overwrites
				// these variables. A reused, already-formatted string has no {0} left, so later
				// alarms would keep alarm 3's number.
				string strAlarmType = XMLResourceManager.Default.GetMLString("PID_ALARM_TYPE_0", "Alarm {0} type");
				string strAlarmValue = XMLResourceManager.Default.GetMLString("PID_ALARM_VALUE_0", "Alarm {0} value");
				string strAlarmHysteresis = XMLResourceManager.Default.GetMLString("PID_ALARM_HYSTERESIS_0", "Alarm {0} hysteresis");
				string strdelayTimeStr = XMLResourceManager.Default.GetMLString("PID_ALARM_DELAY_TIME_0", "Alarm {0} delay time");

				// Each case of the switch fills one row and advances itemRowIndex once. The four
				// passes therefore move through type, value, hysteresis and delay time in that
				// order.
				for (int subRowType = 0 ; subRowType < 4 ; ++subRowType)
				{
					switch (subRowType)
					{
						// Alarm type row: a combo box filled from alarmType with the alarmType
						// Leave handler, and a current value limited to 0 to 65535.
						case 0: strAlarmType = string.Format(strAlarmType , alarmNumber);
							switch (alarmNumber)
							{
								// The visibility flag is chosen by alarm number, because each
								// alarm has its own preference for each of the four rows.
								case 3: 
									this.numOfVisibleInFuncTable = pidMonitorSettingsPrfd.PIDMonitorAlarm3TypeVisible ? numOfVisibleInFuncTable + 1 : numOfVisibleInFuncTable;
									this.functionTableGrid.Rows[itemRowIndex].Visible = pidMonitorSettingsPrfd.PIDMonitorAlarm3TypeVisible;
									break;
								case 4: 
									this.numOfVisibleInFuncTable = pidMonitorSettingsPrfd.PIDMonitorAlarm4TypeVisible ? numOfVisibleInFuncTable + 1 : numOfVisibleInFuncTable;
									this.functionTableGrid.Rows[itemRowIndex].Visible = pidMonitorSettingsPrfd.PIDMonitorAlarm4TypeVisible;
									break;
								case 5:
									this.numOfVisibleInFuncTable = pidMonitorSettingsPrfd.PIDMonitorAlarm5TypeVisible ? numOfVisibleInFuncTable + 1 : numOfVisibleInFuncTable;
									this.functionTableGrid.Rows[itemRowIndex].Visible = pidMonitorSettingsPrfd.PIDMonitorAlarm5TypeVisible;
									break;
								case 6: 
									this.numOfVisibleInFuncTable = pidMonitorSettingsPrfd.PIDMonitorAlarm6TypeVisible ? numOfVisibleInFuncTable + 1 : numOfVisibleInFuncTable;
									this.functionTableGrid.Rows[itemRowIndex].Visible = pidMonitorSettingsPrfd.PIDMonitorAlarm6TypeVisible;
									break;

								default: break;
							}
							SetComboxGridCell(itemRowIndex, 2, alarmType);
							((CustomComboBox)((GridRow)this.functionTableGrid.Rows[itemRowIndex]).Cells[2].EditControl).Leave -= new EventHandler(this.alarmType_SelectedIndexChanged);
							((CustomComboBox)((GridRow)this.functionTableGrid.Rows[itemRowIndex]).Cells[2].EditControl).Leave += new EventHandler(this.alarmType_SelectedIndexChanged);
							SetIntegerInputCurrentValue(out gridCell, out intValueControl, itemRowIndex, 3);
							intValueControl.MinValue = 0;
							intValueControl.MaxValue = 65535;
							((GridRow)this.functionTableGrid.Rows[itemRowIndex]).Cells[1].Value = strAlarmType;
							((GridRow)this.functionTableGrid.Rows[itemRowIndex]).Cells[4].Value = firstOperandValue.IncrementOperand((uint)itemRowIndex);
							itemRowIndex++;
							break;
						case 1: ; strAlarmValue = string.Format(strAlarmValue, alarmNumber);
							switch (alarmNumber)
							{
								case 3: 
									this.numOfVisibleInFuncTable = pidMonitorSettingsPrfd.PIDMonitorAlarm3ValueVisible ? numOfVisibleInFuncTable + 1 : numOfVisibleInFuncTable;
									this.functionTableGrid.Rows[itemRowIndex].Visible = pidMonitorSettingsPrfd.PIDMonitorAlarm3ValueVisible;
									break;
								case 4: 
									this.numOfVisibleInFuncTable = pidMonitorSettingsPrfd.PIDMonitorAlarm4ValueVisible ? numOfVisibleInFuncTable + 1 : numOfVisibleInFuncTable;
									this.functionTableGrid.Rows[itemRowIndex].Visible = pidMonitorSettingsPrfd.PIDMonitorAlarm4ValueVisible;
									break;
								case 5: 
									this.numOfVisibleInFuncTable = pidMonitorSettingsPrfd.PIDMonitorAlarm5ValueVisible ? numOfVisibleInFuncTable + 1 : numOfVisibleInFuncTable;
									this.functionTableGrid.Rows[itemRowIndex].Visible = pidMonitorSettingsPrfd.PIDMonitorAlarm5ValueVisible;
									break;
								case 6: 
									this.numOfVisibleInFuncTable = pidMonitorSettingsPrfd.PIDMonitorAlarm6ValueVisible ? numOfVisibleInFuncTable + 1 : numOfVisibleInFuncTable;
									this.functionTableGrid.Rows[itemRowIndex].Visible = pidMonitorSettingsPrfd.PIDMonitorAlarm6ValueVisible;
									break;

								default: break;
							}
							((GridRow)this.functionTableGrid.Rows[itemRowIndex]).Cells[1].Value = strAlarmValue;
							SetIntegerInputCurrentValue(out gridCell, out intValueControl, itemRowIndex, 3);
							// The value editor is created with a 0 to 0 range;
							// SetMinMaxRangeForAlarmSettings then supplies the actual bounds.
							SetDoubleInputCurrentValue(out gridCell, out dblValueControl, itemRowIndex, 2, 0, 0);
							SetMinMaxRangeForAlarmSettings(dblValueControl, 0);
							dblValueControl.Leave -= new EventHandler(this.doubleInputControl_Leave);
							dblValueControl.Leave += new EventHandler(this.doubleInputControl_Leave);
							((GridRow)this.functionTableGrid.Rows[itemRowIndex]).Cells[4].Value = firstOperandValue.IncrementOperand((uint)itemRowIndex);
							itemRowIndex++;
							break;
						case 2: 
							strAlarmHysteresis = string.Format(strAlarmHysteresis, alarmNumber);
							switch (alarmNumber)
							{
								case 3: 
									this.numOfVisibleInFuncTable = pidMonitorSettingsPrfd.PIDMonitorAlarm3HysteresisVisible ? numOfVisibleInFuncTable + 1 : numOfVisibleInFuncTable;
									this.functionTableGrid.Rows[itemRowIndex].Visible = pidMonitorSettingsPrfd.PIDMonitorAlarm3HysteresisVisible;
									break;
								case 4: 
									this.numOfVisibleInFuncTable = pidMonitorSettingsPrfd.PIDMonitorAlarm4HysteresisVisible ? numOfVisibleInFuncTable + 1 : numOfVisibleInFuncTable;
									this.functionTableGrid.Rows[itemRowIndex].Visible = pidMonitorSettingsPrfd.PIDMonitorAlarm4HysteresisVisible;
									break;
								case 5: 
									this.numOfVisibleInFuncTable = pidMonitorSettingsPrfd.PIDMonitorAlarm5HysteresisVisible ? numOfVisibleInFuncTable + 1 : numOfVisibleInFuncTable;
									this.functionTableGrid.Rows[itemRowIndex].Visible = pidMonitorSettingsPrfd.PIDMonitorAlarm5HysteresisVisible;
									break;
								case 6: 
									this.numOfVisibleInFuncTable = pidMonitorSettingsPrfd.PIDMonitorAlarm6HysteresisVisible ? numOfVisibleInFuncTable + 1 : numOfVisibleInFuncTable;
									this.functionTableGrid.Rows[itemRowIndex].Visible = pidMonitorSettingsPrfd.PIDMonitorAlarm6HysteresisVisible;
									break;

								default: break;
							}
							((GridRow)this.functionTableGrid.Rows[itemRowIndex]).Cells[1].Value = strAlarmHysteresis;
							// Hysteresis for temperature PV types allows 0.1 to 6553.5 with one
							// decimal. Any other type allows 1 to 65535 in whole steps, so zero is
							// never accepted.
							if(this.strPVDatatype==xmlResourceManager.GetMLString("TEMP_MODULE_FAHRENHEIT") || this.strPVDatatype == xmlResourceManager.GetMLString("TEMP_MODULE_CELSIUS"))
							{
								this.SetDoubleInputCurrentValue(out gridCell, out dblValueControl, itemRowIndex, 2, 0.1M, 6553.5M);
								dblValueControl.DecimalPlaces = 1;
								dblValueControl.Increment = 0.1M;
							}
							else
							{
								this.SetDoubleInputCurrentValue(out gridCell, out dblValueControl, itemRowIndex, 2, 1, 65535);
								dblValueControl.DecimalPlaces = 0;
								dblValueControl.Increment = 1;
							}
							SetIntegerInputCurrentValue(out gridCell, out intValueControl, itemRowIndex, 3);
							intValueControl.MinValue = 0;
							intValueControl.MaxValue = 65535;
							dblValueControl.Leave -= new EventHandler(this.doubleInputControl_Leave);
							dblValueControl.Leave += new EventHandler(this.doubleInputControl_Leave);
							((GridRow)this.functionTableGrid.Rows[itemRowIndex]).Cells[4].Value = firstOperandValue.IncrementOperand((uint)itemRowIndex);
							itemRowIndex++;
							break;
						case 3: 
							strdelayTimeStr = string.Format(strdelayTimeStr, alarmNumber);
							switch (alarmNumber)
							{
								case 3: 
									this.numOfVisibleInFuncTable = pidMonitorSettingsPrfd.PIDMonitorAlarm3DelayTimeVisible ? numOfVisibleInFuncTable + 1 : numOfVisibleInFuncTable;
									this.functionTableGrid.Rows[itemRowIndex].Visible = pidMonitorSettingsPrfd.PIDMonitorAlarm3DelayTimeVisible;
									break;
								case 4: 
									this.numOfVisibleInFuncTable = pidMonitorSettingsPrfd.PIDMonitorAlarm4DelayTimeVisible ? numOfVisibleInFuncTable + 1 : numOfVisibleInFuncTable;
									this.functionTableGrid.Rows[itemRowIndex].Visible = pidMonitorSettingsPrfd.PIDMonitorAlarm4DelayTimeVisible;
									break;
								case 5: 
									this.numOfVisibleInFuncTable = pidMonitorSettingsPrfd.PIDMonitorAlarm5DelayTimeVisible ? numOfVisibleInFuncTable + 1 : numOfVisibleInFuncTable;
									this.functionTableGrid.Rows[itemRowIndex].Visible = pidMonitorSettingsPrfd.PIDMonitorAlarm5DelayTimeVisible;
									break;
								case 6: 
									this.numOfVisibleInFuncTable = pidMonitorSettingsPrfd.PIDMonitorAlarm6DelayTimeVisible ? numOfVisibleInFuncTable + 1 : numOfVisibleInFuncTable;
									this.functionTableGrid.Rows[itemRowIndex].Visible = pidMonitorSettingsPrfd.PIDMonitorAlarm6DelayTimeVisible;
									break;

								default: break;
							}
							((GridRow)this.functionTableGrid.Rows[itemRowIndex]).Cells[1].Value = strdelayTimeStr;
							SetIntegerInputCurrentValue(out gridCell, out intValueControl, itemRowIndex, 3);
							intValueControl.MinValue = 0;
							intValueControl.MaxValue = 65535;
							// Delay time setting ranges from 0 to MaximumNumberOfPlots in whole
							// steps; the current value allows 0 to 65535.
							SetDoubleInputCurrentValue(out gridCell, out dblValueControl, itemRowIndex, 2, 0, MaximumNumberOfPlots);
							dblValueControl.DecimalPlaces = 0;
							dblValueControl.Increment = 1;
							dblValueControl.Leave -= new EventHandler(this.doubleInputControl_Leave);
							dblValueControl.Leave += new EventHandler(this.doubleInputControl_Leave);
							((GridRow)this.functionTableGrid.Rows[itemRowIndex]).Cells[4].Value = firstOperandValue.IncrementOperand((uint)itemRowIndex);
							itemRowIndex++;
							break;
						default: break;
					}
				}
			}
			// From here the base address switches to operand 3 and offsets restart at 0. Control
			// action at row 38 gets offset 0, auto/manual offset 1, MV limit enable offset 2, and
			// so on up to AT complete output at offset 7.
			firstOperandValue = tempPidInstructions[selectedInstruction].GetOperand(3).AllocationNumber;
			this.numOfVisibleInFuncTable = pidMonitorSettingsPrfd.PIDMonitorControlActionVisible ? numOfVisibleInFuncTable + 1 : numOfVisibleInFuncTable;
			this.functionTableGrid.Rows[itemRowIndex].Visible = pidMonitorSettingsPrfd.PIDMonitorControlActionVisible;
			((GridRow)this.functionTableGrid.Rows[itemRowIndex]).Cells[1].Value = xmlResourceManager.GetMLString("CONTROL_ACTION_0").Replace(":", "");
			SetComboxGridCell(itemRowIndex, 2, controlAction);
			((CustomComboBox)((GridRow)this.functionTableGrid.Rows[itemRowIndex]).Cells[2].EditControl).Leave -= new EventHandler(this.controlAction_SelectedIndexChanged);
			((CustomComboBox)((GridRow)this.functionTableGrid.Rows[itemRowIndex]).Cells[2].EditControl).Leave += new EventHandler(this.controlAction_SelectedIndexChanged);
			SetIntegerInputCurrentValue(out gridCell, out intValueControl, itemRowIndex, 3);
			// These relay-style rows use SetMinMaxRange for their current value instead of the
			// current-value-column range used above.
			SetMinMaxRange(intValueControl);
			((GridRow)this.functionTableGrid.Rows[itemRowIndex]).Cells[4].Value = firstOperandValue.IncrementOperand(0);
			itemRowIndex++;

			this.numOfVisibleInFuncTable = pidMonitorSettingsPrfd.PIDMonitorAutoManualModeVisible ? numOfVisibleInFuncTable + 1 : numOfVisibleInFuncTable;
			this.functionTableGrid.Rows[itemRowIndex].Visible = pidMonitorSettingsPrfd.PIDMonitorAutoManualModeVisible;
			((GridRow)this.functionTableGrid.Rows[itemRowIndex]).Cells[1].Value = xmlResourceManager.GetMLString("PID_OUTPUT_MANUALMODE_CHANGE");
			// Auto/manual mode is a combo box filled from autoMode, with its own Leave handler.
			SetComboxGridCell(itemRowIndex, 2, autoMode);
			((CustomComboBox)((GridRow)this.functionTableGrid.Rows[itemRowIndex]).Cells[2].EditControl).Leave -= new EventHandler(this.autoManualMode_SelectedIndexChanged);
			((CustomComboBox)((GridRow)this.functionTableGrid.Rows[itemRowIndex]).Cells[2].EditControl).Leave += new EventHandler(this.autoManualMode_SelectedIndexChanged);
			SetIntegerInputCurrentValue(out gridCell, out intValueControl, itemRowIndex, 3);
			SetMinMaxRange(intValueControl);
			((GridRow)this.functionTableGrid.Rows[itemRowIndex]).Cells[4].Value = firstOperandValue.IncrementOperand(1);
			itemRowIndex++;

			this.numOfVisibleInFuncTable = pidMonitorSettingsPrfd.PIDMonitorMVLimitEnableVisible ? numOfVisibleInFuncTable + 1 : numOfVisibleInFuncTable;
			this.functionTableGrid.Rows[itemRowIndex].Visible = pidMonitorSettingsPrfd.PIDMonitorMVLimitEnableVisible;
			((GridRow)this.functionTableGrid.Rows[itemRowIndex]).Cells[1].Value = xmlResourceManager.GetMLString("PID_INTERNAL_RELAY_ALLOCATION_2");
			// MV limit enable is a combo box filled from outputManipulatedVariableLimit. Leaving
			// it calls enableDisable_SelectedIndexChanged.
			SetComboxGridCell(itemRowIndex, 2, outputManipulatedVariableLimit);
			((CustomComboBox)((GridRow)this.functionTableGrid.Rows[itemRowIndex]).Cells[2].EditControl).Leave -= new EventHandler(this.enableDisable_SelectedIndexChanged);
			((CustomComboBox)((GridRow)this.functionTableGrid.Rows[itemRowIndex]).Cells[2].EditControl).Leave += new EventHandler(this.enableDisable_SelectedIndexChanged);
			SetIntegerInputCurrentValue(out gridCell, out intValueControl, itemRowIndex, 3);
			SetMinMaxRange(intValueControl);
			((GridRow)this.functionTableGrid.Rows[itemRowIndex]).Cells[4].Value = firstOperandValue.IncrementOperand(2);
			itemRowIndex++;

			this.numOfVisibleInFuncTable = pidMonitorSettingsPrfd.PIDMonitorHighAlarmOutputVisible ? numOfVisibleInFuncTable + 1 : numOfVisibleInFuncTable;
			this.functionTableGrid.Rows[itemRowIndex].Visible = pidMonitorSettingsPrfd.PIDMonitorHighAlarmOutputVisible;
			// High and low alarm outputs reuse the same template, formatted with 1 and 2, at
			// offsets 3 and 4.
			string strAlarmOutput = XMLResourceManager.Default.GetMLString("PID_ALARM_OUTPUT_0", "Alarm {0} Output");
			strAlarmOutput = string.Format(strAlarmOutput , 1);
			((GridRow)this.functionTableGrid.Rows[itemRowIndex]).Cells[1].Value = strAlarmOutput;
			SetIntegerInputCurrentValue(out gridCell, out intValueControl, itemRowIndex, 3);
			SetMinMaxRange(intValueControl);
			((GridRow)this.functionTableGrid.Rows[itemRowIndex]).Cells[4].Value = firstOperandValue.IncrementOperand(3);
			itemRowIndex++;

			this.numOfVisibleInFuncTable = pidMonitorSettingsPrfd.PIDMonitorLowAlarmOutputVisible ? numOfVisibleInFuncTable + 1 : numOfVisibleInFuncTable;
			this.functionTableGrid.Rows[itemRowIndex].Visible = pidMonitorSettingsPrfd.PIDMonitorLowAlarmOutputVisible;
			strAlarmOutput = XMLResourceManager.Default.GetMLString("PID_ALARM_OUTPUT_0" , "Alarm {0} Output");
			strAlarmOutput = string.Format(strAlarmOutput , 2);
			((GridRow)this.functionTableGrid.Rows[itemRowIndex]).Cells[1].Value = strAlarmOutput;
			SetIntegerInputCurrentValue(out gridCell, out intValueControl, itemRowIndex, 3);
			SetMinMaxRange(intValueControl);
			((GridRow)this.functionTableGrid.Rows[itemRowIndex]).Cells[4].Value = firstOperandValue.IncrementOperand(4);
			itemRowIndex++;

			this.numOfVisibleInFuncTable = pidMonitorSettingsPrfd.PIDMonitorControlOutputVisible ? numOfVisibleInFuncTable + 1 : numOfVisibleInFuncTable;
			// Control output shows only a current value and an address; no setting editor is
			// configured.
			this.functionTableGrid.Rows[itemRowIndex].Visible = pidMonitorSettingsPrfd.PIDMonitorControlOutputVisible;
			((GridRow)this.functionTableGrid.Rows[itemRowIndex]).Cells[1].Value = xmlResourceManager.GetMLString("PID_CONTROL_IR_1");
			SetIntegerInputCurrentValue(out gridCell, out intValueControl, itemRowIndex, 3);
			SetMinMaxRange(intValueControl);
			((GridRow)this.functionTableGrid.Rows[itemRowIndex]).Cells[4].Value = firstOperandValue.IncrementOperand(5);
			itemRowIndex++;

			this.numOfVisibleInFuncTable = pidMonitorSettingsPrfd.PIDMonitorATExecutionVisible ? numOfVisibleInFuncTable + 1 : numOfVisibleInFuncTable;
			this.functionTableGrid.Rows[itemRowIndex].Visible = pidMonitorSettingsPrfd.PIDMonitorATExecutionVisible;
			((GridRow)this.functionTableGrid.Rows[itemRowIndex]).Cells[1].Value = xmlResourceManager.GetMLString("PID_CONTROL_IR_5");
			// AT execution is a combo box filled from atExecution, at offset 6.
			SetComboxGridCell(itemRowIndex, 2, atExecution);
			((CustomComboBox)((GridRow)this.functionTableGrid.Rows[itemRowIndex]).Cells[2].EditControl).Leave -= new EventHandler(this.atExecution_SelectedIndexChanged);
			((CustomComboBox)((GridRow)this.functionTableGrid.Rows[itemRowIndex]).Cells[2].EditControl).Leave += new EventHandler(this.atExecution_SelectedIndexChanged);
			SetIntegerInputCurrentValue(out gridCell, out intValueControl, itemRowIndex, 3);
			SetMinMaxRange(intValueControl);
			((GridRow)this.functionTableGrid.Rows[itemRowIndex]).Cells[4].Value = firstOperandValue.IncrementOperand(6);
			itemRowIndex++;

			this.numOfVisibleInFuncTable = pidMonitorSettingsPrfd.PIDMonitorATCompleteOutputVisible ? numOfVisibleInFuncTable + 1 : numOfVisibleInFuncTable;
			this.functionTableGrid.Rows[itemRowIndex].Visible = pidMonitorSettingsPrfd.PIDMonitorATCompleteOutputVisible;
			((GridRow)this.functionTableGrid.Rows[itemRowIndex]).Cells[1].Value = xmlResourceManager.GetMLString("PID_CONTROL_IR_6");
			SetIntegerInputCurrentValue(out gridCell, out intValueControl, itemRowIndex, 3);
			SetMinMaxRange(intValueControl);
			((GridRow)this.functionTableGrid.Rows[itemRowIndex]).Cells[4].Value = firstOperandValue.IncrementOperand(7);
			itemRowIndex++;

			// Offsets continue from 8 after AT complete output's 7. Alarm 3 to 6 outputs land on
			// rows 46 to 49 with offsets 8 to 11.
			uint operandColumn = 8;
			for (int alarmNumber = 3 ; alarmNumber <= 6 ; ++alarmNumber)
			{
				// The template is reloaded each pass for the same reason as in the alarm block:
				// formatting replaces the placeholder.
				string temp = XMLResourceManager.Default.GetMLString("PID_ALARM_OUTPUT_0" , "Alarm {0} Output");
				temp = string.Format(temp , alarmNumber);

				switch (alarmNumber)
				{
					case 3: this.numOfVisibleInFuncTable = pidMonitorSettingsPrfd.PIDMonitorAlarm3OutputVisible ? numOfVisibleInFuncTable + 1 : numOfVisibleInFuncTable;
							this.functionTableGrid.Rows[itemRowIndex].Visible = pidMonitorSettingsPrfd.PIDMonitorAlarm3OutputVisible;
							break;
					case 4: this.numOfVisibleInFuncTable = pidMonitorSettingsPrfd.PIDMonitorAlarm4OutputVisible ? numOfVisibleInFuncTable + 1 : numOfVisibleInFuncTable;
							this.functionTableGrid.Rows[itemRowIndex].Visible = pidMonitorSettingsPrfd.PIDMonitorAlarm4OutputVisible;
							break;
					case 5: this.numOfVisibleInFuncTable = pidMonitorSettingsPrfd.PIDMonitorAlarm5OutputVisible ? numOfVisibleInFuncTable + 1 : numOfVisibleInFuncTable;
							this.functionTableGrid.Rows[itemRowIndex].Visible = pidMonitorSettingsPrfd.PIDMonitorAlarm5OutputVisible;
							break;
					case 6: this.numOfVisibleInFuncTable = pidMonitorSettingsPrfd.PIDMonitorAlarm6OutputVisible ? numOfVisibleInFuncTable + 1 : numOfVisibleInFuncTable;
							this.functionTableGrid.Rows[itemRowIndex].Visible = pidMonitorSettingsPrfd.PIDMonitorAlarm6OutputVisible;
							break;
					default: break;
				} //switch(alarmNumber)

				((GridRow)this.functionTableGrid.Rows[itemRowIndex]).Cells[1].Value = temp;
				((GridRow)this.functionTableGrid.Rows[itemRowIndex]).Cells[4].Value = firstOperandValue.IncrementOperand(operandColumn);
				operandColumn++;
				itemRowIndex++;
			}

			// Headers are localized, with fallback text. Their order confirms the column layout
			// used above: No, Function, Setting, Current Value, Device Address.
			this.functionTableGrid.Columns[0].HeaderText = xmlResourceManager.GetMLString("USER_SETTING_COLUMN_1", "No");
			this.functionTableGrid.Columns[1].HeaderText = xmlResourceManager.GetMLString("FUNCTION_0", "Function");
			this.functionTableGrid.Columns[2].HeaderText = xmlResourceManager.GetMLString("INST_LOGGING_SETTINGTAP", "Setting");
			this.functionTableGrid.Columns[3].HeaderText = xmlResourceManager.GetMLString("CURRENT_VALUE_0", "Current Value");
			this.functionTableGrid.Columns[4].HeaderText = xmlResourceManager.GetMLString("FORCE_GRID_DEVICE", "Device Address");

			// Resizing runs only after every row's visibility and the visible-row count are final.
			// Invalidate then repaints the form with the new layout.
			AdjustSizeForFunctionTable();

			this.Invalidate();
		}
		#endregion Function Table Grid Methods
	} // End of Class
} // End of Namespace
