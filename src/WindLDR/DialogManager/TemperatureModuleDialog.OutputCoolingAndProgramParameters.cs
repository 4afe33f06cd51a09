/*
 * Moves per-channel temperature-module settings between the ITemperatureModuleBlocks word arrays
 * and the dialog's controls. It also keeps those controls' ranges, unit labels and enabled states
 * in step with the input type, unit and control mode. Most settings have a BlockToDialog method
 * that loads a control from a fixed block index and a DialogToBlock method that writes it back:
 * CH0 uses Block2 or Block4 and CH1 uses Block3 or Block5 at the same offsets, while manual output
 * sits in Block1 at index 1 or 4. The Update...Range methods set limits, steps, formats and unit
 * text, and the Update...Mask methods set Enabled. The Setup...ComboBox methods fill the combo
 * boxes whose item index is the stored value, so they must run before those boxes are loaded from
 * blocks.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Windows.Forms.DataVisualization.Charting;
namespace WindLDR.DialogManager
{
    public partial class TemperatureModuleDialog : System.Windows.Forms.Form
    {
        /// <summary>
        /// Gives the set-point rise and fall rate inputs one shared range, chosen from the
        /// channel's input kind. When IsInputAnalog holds, the range is 0 to IntegralDerivativeMax
        /// in whole steps. An input with a decimal point gets 0 to ProgramWaitTimeAnalogMax in 0.1
        /// steps with a "0.0" format. Any other input keeps the whole-step range, labelled in
        /// Celsius or Fahrenheit.
        /// </summary>
        private void UpdateSpRiseRallRageRange(Channel channel)
        {
            double minValue = 0.00;
            double maxValue = IntegralDerivativeMax;
            double inc = 1.0;
            string displayFormat = "0";
            string unitText = string.Empty;
            if (IsInputAnalog(channel))
            {
                // Analog input uses its own range text, without the Celsius/Fahrenheit choice made
                // in the other branches.
                unitText = string.Format(xmlResourceManager.GetMLString("TEMP_MODULE_RANGE_MIN"), minValue, maxValue);
            }
            else if (IsInputWithDecimal(channel))
            {
                maxValue = ProgramWaitTimeAnalogMax;
                inc = 0.1;
                displayFormat = "0.0";

                // Index 0 of the unit combo is treated as Celsius here and in the other range
                // methods; any other index gets the Fahrenheit text.
                if (GetInputUnitComboBox(channel).SelectedIndex == 0)//Celsius
                {
                    unitText = string.Format(xmlResourceManager.GetMLString("TEMP_MODULE_RANGE_C_UNIT_MIN"), minValue, maxValue);
                }
                else
                {
                    unitText = string.Format(xmlResourceManager.GetMLString("TEMP_MODULE_RANGE_F_UNIT_MIN"), minValue, maxValue);
                }
            }
            else
            {
                if (GetInputUnitComboBox(channel).SelectedIndex == 0)//Celsius
                {
                    unitText = string.Format(xmlResourceManager.GetMLString("TEMP_MODULE_RANGE_C_MIN"), minValue, maxValue);
                }
                else
                {
                    unitText = string.Format(xmlResourceManager.GetMLString("TEMP_MODULE_RANGE_F_MIN"), minValue, maxValue);
                }
            }

            GetSPRiseRateUnitLabel(channel).Text = WindLDR.Globals.Functions.GlobalFunctions.ConvertDecimalPoint(unitText);
            GetSPFallRateUnitLabel(channel).Text = WindLDR.Globals.Functions.GlobalFunctions.ConvertDecimalPoint(unitText);

            DevComponents.Editors.DoubleInput spRiseInput = GetSPRiseRateInput(channel);
            DevComponents.Editors.DoubleInput spFallInput = GetSPFallRateInput(channel);

            // Rise and fall inputs always share limits, step and format, so a value valid in one
            // is valid in the other.
            spRiseInput.MinValue = spFallInput.MinValue = minValue;
            spRiseInput.MaxValue = spFallInput.MaxValue = maxValue;
            spRiseInput.Increment = spFallInput.Increment = inc;
            spRiseInput.DisplayFormat = spFallInput.DisplayFormat = displayFormat;

            // Called only after every property is set, so the refresh sees the final format and
            // limits together.
            ForceUpdateDoubleInputLooking(spRiseInput, null);
            ForceUpdateDoubleInputLooking(spFallInput, null);
        }
        /// <summary>
        /// Rise and fall rates are editable except when program mode is enabled for the channel.
        /// </summary>
        private void UpdateSetPointRiseFallRateMask(Channel channel)
        {
            bool enabled = true;
            if (IsProgramModeEnabled(channel))
            {
                enabled = false; //disable if in Program Control mode
            }
            GetSPRiseRateInput(channel).Enabled = enabled;
            GetSPFallRateInput(channel).Enabled = enabled;
        }
        /// <summary>
        /// Loads the manual output value from Block1, index 1 for CH0 and index 4 for CH1. With
        /// external PV selected (index 1) and IsDataTypeCelsiusOrFahrenite true, the word is scaled
        /// by 0.1, so 500 shows as 50.0. When that data type check fails, the word is shown raw.
        /// Without external PV, it is again scaled by 0.1.
        /// </summary>
        private void ManualOutputBlockToDialog(WindLDR.CommonInterfaces.ITemperatureModuleBlocks blocks, Channel channel)
        {
            if (channel == Channel.CH0)
            {
                if (cmbExternalPVCH0.SelectedIndex == 1)
                {
                    if (IsDataTypeCelsiusOrFahrenite(Channel.CH0))
                    {
                        // Input types 5 and 10 with unit index 1 first reread a negative word as
                        // unsigned through CalculatePV2Value, so it is not shown as a negative
                        // number.
                        if (GetInputTypeComboBox(channel).SelectedIndex == 5 || GetInputTypeComboBox(channel).SelectedIndex == 10)
                        {
                            if (GetInputUnitComboBox(channel).SelectedIndex == 1)
                            {
                                double blockDoubleValue = CalculatePV2Value(blocks.Block1[1]);
                                fudManualMVCH0.Value = blockDoubleValue * 0.1;
                                return;
                            }
                        }

                        fudManualMVCH0.Value = blocks.Block1[1] * 0.1;//display with a decimal place
                        return;
                    }
                    else
                    {
                        fudManualMVCH0.Value = blocks.Block1[1];
                    }
                    // Non-temperature data with external PV shows the stored word as is, with no
                    // decimal place.
                    return;
                }

                fudManualMVCH0.Value = blocks.Block1[1] * 0.1;
                return;
            }

            // CH1
            if (cmbExternalPVCH1.SelectedIndex == 1)
            {
                if (IsDataTypeCelsiusOrFahrenite(Channel.CH1))
                {
                    if (GetInputTypeComboBox(channel).SelectedIndex == 5 || GetInputTypeComboBox(channel).SelectedIndex == 10)
                    {
                        if (GetInputUnitComboBox(channel).SelectedIndex == 1)
                        {
                            double blockDoubleValue = CalculatePV2Value(blocks.Block1[4]);
                            fudManualMVCH1.Value = blockDoubleValue * 0.1;
                            return;
                        }
                    }

                    fudManualMVCH1.Value = blocks.Block1[4] * 0.1;//display with a decimal place
                    return;
                }
                else
                {
                    fudManualMVCH1.Value = blocks.Block1[4];
                }
                return;
            }

            fudManualMVCH1.Value = blocks.Block1[4] * 0.1;
        }
        /// <summary>
        /// Treats a negative value as its low 16 bits read unsigned. A negative int's hex text is
        /// always eight digits, so dropping the first four leaves the low word. Example: -100 gives
        /// "FFFFFF9C", then "FF9C", which parses to 65436. Zero and positive values pass through
        /// unchanged.
        /// </summary>
        private double CalculatePV2Value(int blockValue)
        {
            if (blockValue < 0)
            {
                return Convert.ToInt64(blockValue.ToString("X").Substring(4), 16);
            }
            return blockValue;
        }
        /// <summary>
        /// Writes the manual output back to Block1 at index 1 or 4, choosing the branch the same
        /// way as ManualOutputBlockToDialog. The value is either multiplied by
        /// CoolingProportionalBandMax or cast raw, the raw cast applying only when external PV is
        /// selected and the data type check fails. The cast to short drops any fraction.
        /// </summary>
        private void ManualOutputDialogToBlock(WindLDR.CommonInterfaces.ITemperatureModuleBlocks blocks, Channel channel)
        {
            if (channel == Channel.CH0)
            {
                if (cmbExternalPVCH0.SelectedIndex == 1)
                {
                    if (IsDataTypeCelsiusOrFahrenite(Channel.CH0))
                    {
                        blocks.Block1[1] = (short)(fudManualMVCH0.Value * CoolingProportionalBandMax);
                        return;
                    }
                    else
                    {
                        blocks.Block1[1] = (short)fudManualMVCH0.Value;
                    }
                    return;
                }

                blocks.Block1[1] = (short)(fudManualMVCH0.Value * CoolingProportionalBandMax);
                return;
            }

            if (cmbExternalPVCH1.SelectedIndex == 1)
            {
                if (IsDataTypeCelsiusOrFahrenite(Channel.CH1))
                {
                    blocks.Block1[4] = (short)(fudManualMVCH1.Value * CoolingProportionalBandMax);
                    return;
                }
                else
                {
                    blocks.Block1[4] = (short)fudManualMVCH1.Value;
                }
                return;
            }

            blocks.Block1[4] = (short)(fudManualMVCH1.Value * CoolingProportionalBandMax);
        }
        private void UpdateManualOutRange(Channel channel)
        {
            // The output limit inputs must already hold current values before this runs, since
            // they become the manual output bounds.
            DevComponents.Editors.IntegerInput outputHighLimitInput = GetOutputHighLimitInput(channel);
            DevComponents.Editors.IntegerInput outputLowLimitInput = GetOutputLowLimitInput(channel);

            // Without external PV, the manual output is bounded by the output low and high limits
            // and labelled as a percent. With external PV, the bounds come from
            // UpdateMinMaxRangeforMV for the selected input type.
            if (GetInputExtPVModeComboBox(channel).SelectedIndex != 1)
            {
                GetManualOutputUnitLabel(channel).Text = String.Format(xmlResourceManager.GetMLString("TEMP_MODULE_RANGE_PERCENT_UNIT_DECIMAL_PT"), outputLowLimitInput.Value, outputHighLimitInput.Value);
                GetManualOutputUnitLabel(channel).Text = WindLDR.Globals.Functions.GlobalFunctions.ConvertDecimalPoint(GetManualOutputUnitLabel(channel).Text);

                GetManualOutputInput(channel).MinValue = (double)outputLowLimitInput.Value;
                GetManualOutputInput(channel).MaxValue = (double)outputHighLimitInput.Value;
            }
            else
            {
                UpdateMinMaxRangeforMV(GetInputTypeComboBox(channel).SelectedIndex, channel);
            }
        }
        /// <summary>
        /// Hysteresis for CH0 sits at Block4[8] and for CH1 at Block5[8]. Conversion goes through
        /// the analog-aware helpers in both directions.
        /// </summary>
        private void OutputOnOffHysterisisBlockToDialog(WindLDR.CommonInterfaces.ITemperatureModuleBlocks blocks, Channel channel)
        {
            if (channel == Channel.CH0)
            {
                fudOutOnOffFilterCH0.Value = ProcessAnalogFloatValueForBlockToDialogConversion(channel, blocks.Block4[8]);
            }
            else
            {
                fudOutOnOffFilterCH1.Value = ProcessAnalogFloatValueForBlockToDialogConversion(channel, blocks.Block5[8]);
            }
        }
        private void OutputOnOffHysterisisDialogToBlock(WindLDR.CommonInterfaces.ITemperatureModuleBlocks blocks, Channel channel)
        {
            if (channel == Channel.CH0)
            {
                blocks.Block4[8] = ProcessAnalogFloatValueForDialogToBlockConversion(channel, fudOutOnOffFilterCH0.Value);
            }
            else
            {
                blocks.Block5[8] = ProcessAnalogFloatValueForDialogToBlockConversion(channel, fudOutOnOffFilterCH1.Value);
            }
        }
        /// <summary>
        /// Analog input allows whole numbers from 1 to ProgramWaitTimeAnalogMax. Temperature input
        /// allows 0.1 to 100.0 in 0.1 steps, with a Celsius or Fahrenheit label.
        /// </summary>
        private void UpdateOutputOnOffHysterisisRange(Channel channel)
        {
            string unitText = string.Empty;
            string displayFormat;
            double minValue;
            double maxValue;
            double inc;
            if (IsInputAnalog(channel))
            {
                displayFormat = "0";
                minValue = 1.0;
                maxValue = ProgramWaitTimeAnalogMax;
                inc = 1.0;
                unitText = string.Format(xmlResourceManager.GetMLString("IDS_CONSTANT_RANGE_FORMAT"), minValue, maxValue);
            }
            else
            {
                displayFormat = "0.0";
                minValue = 0.1;
                maxValue = 100;
                inc = 0.1;

                if (GetInputUnitComboBox(channel).SelectedIndex == 0)//Celsius
                {
                    unitText = string.Format(xmlResourceManager.GetMLString("TEMP_MODULE_RANGE_C_UNIT"), minValue, maxValue);
                }
                else
                {
                    unitText = string.Format(xmlResourceManager.GetMLString("TEMP_MODULE_RANGE_F_UNIT"), minValue, maxValue);
                }
            }
            GetOutputOnOffHysterisisUnitLabel(channel).Text = WindLDR.Globals.Functions.GlobalFunctions.ConvertDecimalPoint(unitText);

            DevComponents.Editors.DoubleInput input = GetOutputOnOffHysterisisInput(channel);
            input.DisplayFormat = displayFormat;
            input.Increment = inc;
            input.MinValue = minValue;
            input.MaxValue = maxValue;
            ForceUpdateDoubleInputLooking(input, null);

            // The CH0 cooling hysteresis input gets the same unit text, format, step and limits,
            // so both CH0 hystereses share one range.
            if (channel == Channel.CH0)
            {
                lblCoolOutOnOffFilterCH0Unit.Text = WindLDR.Globals.Functions.GlobalFunctions.ConvertDecimalPoint(unitText);
                fudCoolOutOnOffFilterCH0.DisplayFormat = displayFormat;
                fudCoolOutOnOffFilterCH0.Increment = inc;
                fudCoolOutOnOffFilterCH0.MinValue = minValue;
                fudCoolOutOnOffFilterCH0.MaxValue = maxValue;
                ForceUpdateDoubleInputLooking(fudCoolOutOnOffFilterCH0, null);
            }

            // The alarm grid's fourth column header carries the same unit text, so it follows
            // changes of input unit too.
            GetAlarmGrid(channel).Columns[3].HeaderText = xmlResourceManager.GetMLString("TEMP_MODULE_WARNINGS_SUKIMA") + " " + WindLDR.Globals.Functions.GlobalFunctions.ConvertDecimalPoint(unitText);
        }
        /// <summary>
        /// Hysteresis is editable in program mode or when the control type is on/off; otherwise it
        /// stays disabled.
        /// </summary>
        private void UpdateOutputOnOffHysterisisMask(Channel channel)
        {
            bool enabled = false;
            if (IsProgramModeEnabled(channel))
            {
                enabled = true;
            }
            else if (GetControlType(channel) == ControlType.OnOff)
            {
                enabled = true;
            }
            GetOutputOnOffHysterisisInput(channel).Enabled = enabled;
        }
        /// <summary>
        /// Heater disconnection is read as tenths only for TWINLOOP or FFDL module types, so 125
        /// shows as 12.5. Any other module type shows 0.0, whatever the block holds.
        /// </summary>
        private void HeaterAlarmBlockToDialog(WindLDR.CommonInterfaces.ITemperatureModuleBlocks blocks, Channel channel)
        {
            if (channel == Channel.CH0)
            {
                fudHeaterDisconnectionCH0.Value = (cmbModuleType.SelectedIndex == (int)TemperatureControllerModule.eModuleType.TWINLOOP || cmbModuleType.SelectedIndex == (int)TemperatureControllerModule.eModuleType.FFDL) ? (blocks.Block2[19] * 0.1) : 0.0;
            }
            else
            {
                fudHeaterDisconnectionCH1.Value = (cmbModuleType.SelectedIndex == (int)TemperatureControllerModule.eModuleType.TWINLOOP || cmbModuleType.SelectedIndex == (int)TemperatureControllerModule.eModuleType.FFDL) ? (blocks.Block3[19] * 0.1) : 0.0;
            }
        }
        /// <summary>
        /// Writes regardless of module type, so for other types the loaded 0.0 is stored back as 0
        /// unless the user edits it.
        /// </summary>
        private void HeaterAlarmDialogToBlock(WindLDR.CommonInterfaces.ITemperatureModuleBlocks blocks, Channel channel)
        {
            if (channel == Channel.CH0)
            {
                blocks.Block2[19] = (short)(fudHeaterDisconnectionCH0.Value * CoolingProportionalBandMax);
            }
            else
            {
                blocks.Block3[19] = (short)(fudHeaterDisconnectionCH1.Value * CoolingProportionalBandMax);
            }
        }
        /// <summary>
        /// LA alarm width lives at Block2[10] for CH0 and Block3[10] for CH1, converted with the
        /// plain float helpers rather than the analog-aware ones.
        /// </summary>
        private void LAAlarmWidthBlockToDialog(WindLDR.CommonInterfaces.ITemperatureModuleBlocks blocks, Channel channel)
        {
            if (channel == Channel.CH0)
            {
                fudLAWarningSettingCH0.Value = this.ProcessFloatValueForBlockToDialogConversion(channel, blocks.Block2[10]);
            }
            else
            {
                fudLAWarningSettingCH1.Value = this.ProcessFloatValueForBlockToDialogConversion(channel, blocks.Block3[10]);
            }
        }
        private void LAAlarmWidthDialogToBlock(WindLDR.CommonInterfaces.ITemperatureModuleBlocks blocks, Channel channel)
        {
            if (channel == Channel.CH0)
            {
                blocks.Block2[10] = this.ProcessFloatValueForDialogToBlockConversion(channel, fudLAWarningSettingCH0.Value);
            }
            else
            {
                blocks.Block3[10] = this.ProcessFloatValueForDialogToBlockConversion(channel, fudLAWarningSettingCH1.Value);
            }
        }
        /// <summary>
        /// Analog input allows 0 to 1500 in steps of 1. Decimal temperature input allows 0.0 to
        /// 150.0 in steps of 0.1. Other temperature input allows 0 to 150 in steps of 1. The
        /// minimum is 0 in every case.
        /// </summary>
        private void UpdateLaAlarmRange(Channel channel)
        {
            double minValue = 0.00;
            double maxValue;
            double inc;

            string displayFormat;
            string unitText = string.Empty;

            if (IsInputAnalog(channel))
            {
                maxValue = 1500;
                inc = 1.0;
                displayFormat = "0";
                unitText = string.Format(xmlResourceManager.GetMLString("TEMP_MODULE_RANGE"), minValue, maxValue);
            }
            else if (IsInputWithDecimal(channel))
            {
                maxValue = 150.0;
                inc = 0.1;
                displayFormat = "0.0";

                if (GetInputUnitComboBox(channel).SelectedIndex == 0)//Celsius
                {
                    unitText = string.Format(xmlResourceManager.GetMLString("TEMP_MODULE_RANGE_C_UNIT"), minValue, maxValue);
                }
                else
                {
                    unitText = string.Format(xmlResourceManager.GetMLString("TEMP_MODULE_RANGE_F_UNIT"), minValue, maxValue);
                }
            }
            else
            {
                maxValue = 150.0;
                inc = 1.0;
                displayFormat = "0";
                if (GetInputUnitComboBox(channel).SelectedIndex == 0)//Celsius
                {
                    unitText = string.Format(xmlResourceManager.GetMLString("TEMP_MODULE_RANGE_C"), minValue, maxValue);
                }
                else
                {
                    unitText = string.Format(xmlResourceManager.GetMLString("TEMP_MODULE_RANGE_F"), minValue, maxValue);
                }
            }

            GetLAAlarmUnitLabel(channel).Text = WindLDR.Globals.Functions.GlobalFunctions.ConvertDecimalPoint(unitText);

            DevComponents.Editors.DoubleInput input = GetLAAlarmInput(channel);
            input.MinValue = minValue;
            input.MaxValue = maxValue;
            input.Increment = inc;
            input.DisplayFormat = displayFormat;

            ForceUpdateDoubleInputLooking(input, null);
        }
        /// <summary>
        /// LA alarm time is stored unscaled at index 9, beside the width at index 10.
        /// </summary>
        private void LAAlarmTimeBlockToDialog(WindLDR.CommonInterfaces.ITemperatureModuleBlocks blocks, Channel channel)
        {
            if (channel == Channel.CH0)
            {
                this.nudLAWarningTimeCH0.Value = blocks.Block2[9];
            }
            else
            {
                this.nudLAWarningTimeCH1.Value = blocks.Block3[9];
            }
        }
        private void LAAlarmTimeDialogToBlock(WindLDR.CommonInterfaces.ITemperatureModuleBlocks blocks, Channel channel)
        {
            if (channel == Channel.CH0)
            {
                // The numeric value is cast straight to short with no scaling.
                blocks.Block2[9] = (short)this.nudLAWarningTimeCH0.Value;
            }
            else
            {
                blocks.Block3[9] = (short)this.nudLAWarningTimeCH1.Value;
            }
        }
        /// <summary>
        /// Item order must follow eTemperatureCoolingMethod, because the selected index itself is
        /// what goes into Block4[42].
        /// </summary>
        private void SetupCoolingMethodComboBox()
        {
            string[] coolMethodString = new string[]{xmlResourceManager.GetMLString("TEMP_MODULE_COOLING_METHOD_AIR"),
                                                     xmlResourceManager.GetMLString("TEMP_MODULE_COOLING_METHOD_OIL"),
                                                     xmlResourceManager.GetMLString("TEMP_MODULE_COOLING_METHOD_WATER")
                                                    };

            cmbCoolingMethodCH0.Items.AddRange(coolMethodString);
            this.cmbCoolingMethodCH0.SelectedIndex = (int)TemperatureControllerModule.eTemperatureCoolingMethod.Air;
        }
        private void CoolingMethodBlockToDialog(WindLDR.CommonInterfaces.ITemperatureModuleBlocks blocks)
        {
            // A stored value above 2 or below -1 makes this assignment throw, since the combo box
            // holds exactly three items.
            this.cmbCoolingMethodCH0.SelectedIndex = blocks.Block4[42];
        }
        private void CoolingMethodDialogToBlock(WindLDR.CommonInterfaces.ITemperatureModuleBlocks blocks)
        {
            blocks.Block4[42] = (short)this.cmbCoolingMethodCH0.SelectedIndex;
        }
        /// <summary>
        /// The cooling band is CH0-only and stored at Block2[22] in tenths, so 250 shows as 25.0.
        /// </summary>
        private void CoolingProportionalBandBlockToDialog(WindLDR.CommonInterfaces.ITemperatureModuleBlocks blocks)
        {
            this.fudCoolingPBandCH0.Value = blocks.Block2[22] * 0.1;
        }
        private void CoolingProportionalBandDialogToBlock(WindLDR.CommonInterfaces.ITemperatureModuleBlocks blocks)
        {
            blocks.Block2[22] = (short)(fudCoolingPBandCH0.Value * CoolingProportionalBandMax);
        }
        /// <summary>
        /// The checks are tried in order, and the first that applies disables the band: program
        /// mode, heat/cool control off, on/off control type, then a zero P term. The band stays
        /// enabled only when none applies.
        /// </summary>
        private void UpdateCoolingProportionalBandMask()
        {
            bool enabled = true;
            if (IsProgramModeEnabled(Channel.CH0))
            {
                enabled = false; //disable if in Program Control mode
            }
            else if (!IsHeatCoolControlEnabled())
            {
                enabled = false;
            }
            else if (GetControlType(Channel.CH0) == ControlType.OnOff)
            {
                enabled = false;
            }
            else if (0.0 == fudPTermCH0.Value)
            {
                enabled = false;
            }

            this.fudCoolingPBandCH0.Enabled = enabled;
        }
        private void CoolingOutputOnOffHysterisisBlockToDialog(WindLDR.CommonInterfaces.ITemperatureModuleBlocks blocks)
        {
            this.fudCoolOutOnOffFilterCH0.Value = ProcessAnalogFloatValueForBlockToDialogConversion(Channel.CH0, blocks.Block4[11]);
        }
        private void CoolingOutputOnOffHysterisisDialogToBlock(WindLDR.CommonInterfaces.ITemperatureModuleBlocks blocks)
        {
            blocks.Block4[11] = ProcessAnalogFloatValueForDialogToBlockConversion(Channel.CH0, fudCoolOutOnOffFilterCH0.Value);
        }
        /// <summary>
        /// Reads fudCoolingPBandCH0's current value, so call it after the cooling band has been
        /// loaded or edited.
        /// </summary>
        private void UpdateCoolingOutputOnOffHysterisisMask()
        {
            bool enabled = true;
            // Heat/cool control off always disables the input, and program mode enables it.
            // Otherwise it is enabled only when the P term or the cooling band is zero; P 0 with
            // band 25.0 leaves it enabled.
            if (!IsHeatCoolControlEnabled())
            {
                enabled = false; //disable if cooling control is disabled
            }
            else if (IsProgramModeEnabled(Channel.CH0))
            {
                enabled = true;
            }
            else if (0 != fudPTermCH0.Value && 0 != fudCoolingPBandCH0.Value)
            {
                enabled = false;
            }

            fudCoolOutOnOffFilterCH0.Enabled = enabled;
        }
        /// <summary>
        /// Overlap/deadband is CH0-only, at Block2[24], using the analog-aware conversion.
        /// </summary>
        private void OverlapDeadbandBlockToDialog(WindLDR.CommonInterfaces.ITemperatureModuleBlocks blocks)
        {
            this.fudOverlapCH0.Value = ProcessAnalogFloatValueForBlockToDialogConversion(Channel.CH0, blocks.Block2[24]);
        }
        private void OverlapDeadbandDialogToBlock(WindLDR.CommonInterfaces.ITemperatureModuleBlocks blocks)
        {
            blocks.Block2[24] = ProcessAnalogFloatValueForDialogToBlockConversion(Channel.CH0, fudOverlapCH0.Value);
        }
        /// <summary>
        /// Temperature input defaults to -200 up to OverlapDeadbandMax in 0.1 steps. Analog input
        /// switches to OverlapDeadbandAnalogMin through OverlapDeadbandAnalogMax in whole steps.
        /// </summary>
        private void UpdateOverlapDeadbandRange()
        {
            string unitText = string.Empty;
            string displayFormat = "0.0";
            double minValue = -200;
            double maxValue = OverlapDeadbandMax;
            double inc = 0.1;
            if (IsInputAnalog(Channel.CH0))
            {
                displayFormat = "0";
                minValue = OverlapDeadbandAnalogMin;
                maxValue = OverlapDeadbandAnalogMax;
                inc = 1;
                unitText = string.Format(xmlResourceManager.GetMLString("IDS_CONSTANT_RANGE_FORMAT"), minValue, maxValue);
            }
            else
            {
                // The unit is taken from cmbInputTypeCelsiusCH0, index 0 meaning Celsius.
                if (cmbInputTypeCelsiusCH0.SelectedIndex == 0)//Celsius
                {
                    unitText = string.Format(xmlResourceManager.GetMLString("TEMP_MODULE_RANGE_C_UNIT"), minValue, maxValue);
                }
                else
                {
                    unitText = string.Format(xmlResourceManager.GetMLString("TEMP_MODULE_RANGE_F_UNIT"), minValue, maxValue);
                }
            }
            this.lblOverlapCH0Unit.Text = WindLDR.Globals.Functions.GlobalFunctions.ConvertDecimalPoint(unitText);
            this.fudOverlapCH0.DisplayFormat = displayFormat;
            this.fudOverlapCH0.Increment = inc;
            this.fudOverlapCH0.MinValue = minValue;
            this.fudOverlapCH0.MaxValue = maxValue;

            ForceUpdateDoubleInputLooking(this.fudOverlapCH0, null);
        }
        /// <summary>
        /// Overlap/deadband is editable unless program mode is on for CH0.
        /// </summary>
        private void UpdateOverlapDeadbandMask()
        {
            bool enabled = true;
            if (IsProgramModeEnabled(Channel.CH0))
            {
                enabled = false; //disable if in Program Control mode
            }
            fudOverlapCH0.Enabled = enabled;
        }
        /// <summary>
        /// Both channels get the same three items, ordered to match
        /// eTemperatureProgramAtPrgStartAction, and start at PVStart. The index is later stored as
        /// is at index 38 of Block4 or Block5.
        /// </summary>
        private void SetupProgramControlAtStartComboBox()
        {
            string[] startString = new string[]{xmlResourceManager.GetMLString("TEMP_MODULE_PRG_CTRL_PV_START"),
                                                xmlResourceManager.GetMLString("TEMP_MODULE_PRG_CTRL_PVR_START"),
                                                xmlResourceManager.GetMLString("TEMP_MODULE_PRG_CTRL_SP_START")
                                               };
            this.cmbPrgCtrlAtStartCH0.Items.AddRange(startString);
            this.cmbPrgCtrlAtStartCH1.Items.AddRange(startString);
            this.cmbPrgCtrlAtStartCH0.SelectedIndex = this.cmbPrgCtrlAtStartCH1.SelectedIndex = (int)TemperatureControllerModule.eTemperatureProgramAtPrgStartAction.PVStart;
        }
        private void ProgramControlAtStartBlockToDialog(WindLDR.CommonInterfaces.ITemperatureModuleBlocks blocks, Channel channel)
        {
            if (channel == Channel.CH0)
            {
                this.cmbPrgCtrlAtStartCH0.SelectedIndex = (int)blocks.Block4[38];
            }
            else
            {
                this.cmbPrgCtrlAtStartCH1.SelectedIndex = (int)blocks.Block5[38];
            }
        }
        private void ProgramControlAtStartDialogToBlock(WindLDR.CommonInterfaces.ITemperatureModuleBlocks blocks, Channel channel)
        {
            if (channel == Channel.CH0)
            {
                blocks.Block4[38] = (short)this.cmbPrgCtrlAtStartCH0.SelectedIndex;
            }
            else
            {
                blocks.Block5[38] = (short)this.cmbPrgCtrlAtStartCH1.SelectedIndex;
            }
        }
        /// <summary>
        /// Two items, minutes then seconds, match eTemperatureProgramStepTimeUnit, and both
        /// channels default to Min.
        /// </summary>
        private void SetupProgramTimeUnitComboBox()
        {
            string[] unitString = new string[]{xmlResourceManager.GetMLString("TEMP_MODULE_STEP_TIME_UNIT_MIN"),
                                               xmlResourceManager.GetMLString("TEMP_MODULE_STEP_TIME_UNIT_SEC")
                                              };
            this.cmbPrgStepTimeUnitCH0.Items.AddRange(unitString);
            this.cmbPrgStepTimeUnitCH1.Items.AddRange(unitString);

            this.cmbPrgStepTimeUnitCH0.SelectedIndex = this.cmbPrgStepTimeUnitCH1.SelectedIndex = (int)TemperatureControllerModule.eTemperatureProgramStepTimeUnit.Min;

        }
        private void ProgramTimeUnitBlockToDialog(WindLDR.CommonInterfaces.ITemperatureModuleBlocks blocks, Channel channel)
        {
            if (channel == Channel.CH0)
            {
                this.cmbPrgStepTimeUnitCH0.SelectedIndex = blocks.Block4[39];
            }
            else
            {
                this.cmbPrgStepTimeUnitCH1.SelectedIndex = blocks.Block5[39];
            }
        }
        private void ProgramTimeUnitDialogToBlock(WindLDR.CommonInterfaces.ITemperatureModuleBlocks blocks, Channel channel)
        {
            if (channel == Channel.CH0)
            {
                blocks.Block4[39] = (short)this.cmbPrgStepTimeUnitCH0.SelectedIndex;
            }
            else
            {
                blocks.Block5[39] = (short)cmbPrgStepTimeUnitCH1.SelectedIndex;
            }
        }
        /// <summary>
        /// Picks the monitor's remaining-time unit text from the step time unit combo. Min gives
        /// TEMP_MONITOR_TIME, and any other index gives the seconds text.
        /// </summary>
        private string GetRemainingTimeUnitLabelForMonitor(Channel channel)
        {
            string remTimeUnit = string.Empty;
            if (GetProgramStepTimeUnitComboBox(channel).SelectedIndex == (int)TemperatureControllerModule.eTemperatureProgramStepTimeUnit.Min)
            {
                remTimeUnit = xmlResourceManager.GetMLString("TEMP_MONITOR_TIME");
            }
            else
            {
                remTimeUnit = xmlResourceManager.GetMLString("TEMP_MONITOR_TIME_SEC");
            }

            return remTimeUnit;
        }
        /// <summary>
        /// Items follow Temp_End_Action order, and both channels default to Termminate. The
        /// selected index goes to index 40 of Block4 or Block5.
        /// </summary>
        private void SetupProgramEndActionComboBox()
        {
            string[] endActionString = new string[]{xmlResourceManager.GetMLString("TEMP_MODULE_PATTERN_TERMINATE"),
                                                    xmlResourceManager.GetMLString("TEMP_MODULE_PATTERN_CONTINUE"),
                                                    xmlResourceManager.GetMLString("TEMP_MODULE_PATTERN_SUSPEND")
                                                   };
            this.cmbPrgConnectionCH0.Items.AddRange(endActionString);
            this.cmbPrgConnectionCH1.Items.AddRange(endActionString);
            this.cmbPrgConnectionCH0.SelectedIndex = this.cmbPrgConnectionCH1.SelectedIndex = (int)TemperatureControllerModule.Temp_End_Action.Termminate;
        }
        private void ProgramEndActionBlockToDialog(WindLDR.CommonInterfaces.ITemperatureModuleBlocks blocks, Channel channel)
        {
            if (channel == Channel.CH0)
            {
                this.cmbPrgConnectionCH0.SelectedIndex = (int)blocks.Block4[40];
            }
            else
            {
                this.cmbPrgConnectionCH1.SelectedIndex = (int)blocks.Block5[40];
            }
        }
        private void ProgramEndActionDialogToBlock(WindLDR.CommonInterfaces.ITemperatureModuleBlocks blocks, Channel channel)
        {
            if (channel == Channel.CH0)
            {
                blocks.Block4[40] = (short)this.cmbPrgConnectionCH0.SelectedIndex;
            }
            else
            {
                blocks.Block5[40] = (short)this.cmbPrgConnectionCH1.SelectedIndex;
            }
        }
        /// <summary>
        /// The repeat cycle count is stored unscaled at index 44.
        /// </summary>
        private void ProgramRepeatCycleBlockToDialog(WindLDR.CommonInterfaces.ITemperatureModuleBlocks blocks, Channel channel)
        {
            if (channel == Channel.CH0)
            {
                this.nudPrgRepeatCycleCH0.Value = blocks.Block4[44];
            }
            else
            {
                this.nudPrgRepeatCycleCH1.Value = blocks.Block5[44];
            }
        }
        private void ProgramRepeatCycleDialogToBlock(WindLDR.CommonInterfaces.ITemperatureModuleBlocks blocks, Channel channel)
        {
            if (channel == Channel.CH0)
            {
                blocks.Block4[44] = (short)this.nudPrgRepeatCycleCH0.Value;
            }
            else
            {
                blocks.Block5[44] = (short)this.nudPrgRepeatCycleCH1.Value;
            }
        }
        /// <summary>
        /// The set point at program start uses the plain float conversion and lives at index 43 of
        /// Block4 or Block5.
        /// </summary>
        private void SetPointAtProgramStartBlockToDialog(WindLDR.CommonInterfaces.ITemperatureModuleBlocks blocks, Channel channel)
        {
            if (channel == Channel.CH0)
            {
                this.fudPrgSVatStartCH0.Value = this.ProcessFloatValueForBlockToDialogConversion(channel, blocks.Block4[43]);
            }
            else
            {
                this.fudPrgSVatStartCH1.Value = this.ProcessFloatValueForBlockToDialogConversion(channel, blocks.Block5[43]);
            }
        }
        private void SetPointAtProgramStartDialogToBlock(WindLDR.CommonInterfaces.ITemperatureModuleBlocks blocks, Channel channel)
        {
            if (channel == Channel.CH0)
            {
                blocks.Block4[43] = this.ProcessFloatValueForDialogToBlockConversion(channel, fudPrgSVatStartCH0.Value);
            }
            else
            {
                blocks.Block5[43] = this.ProcessFloatValueForDialogToBlockConversion(channel, fudPrgSVatStartCH1.Value);
            }
        }
    }
}
