/*
 * Moves the temperature module's control parameters between the dialog's editors and the module's
 * short-word blocks. It also keeps each editor's range, step, display format and enabled state in
 * line with the selected input type, unit, control type and control mode. Most parameters have a
 * BlockToDialog method that reads a word and scales it for display, a DialogToBlock method that
 * does the reverse, and, where needed, an Update…Range or Update…Mask method. CH0 uses Block2 and
 * Block4, CH1 uses Block3 and Block5, set points share Block1, and the external set point words
 * sit in Block5. The Setup methods fill the combo boxes, so they must run before any stored word
 * is pushed into a SelectedIndex. Selection combos, such as the proportional selection, must be
 * loaded before the values whose scaling they decide.
 */
namespace WindLDR.DialogManager
{
    #region Using Directives

    using System;
    using System.Windows.Forms;
    using DevComponents.DotNetBar;
    using DevComponents.DotNetBar.Controls;
    using DevComponents.Editors;
    using WindLDR.CommonClasses;
    using WindLDR.CommonInterfaces;
    using WindLDR.Globals;
    using WindLDR.Globals.Functions;
    using WindLDR.Globals.ResourceManagement;

    #endregion Using Directives

    public partial class TemperatureModuleDialog : System.Windows.Forms.Form
    {
        #region Constants

        /// <summary>
        /// Ceiling of the proportional band when the input is analog or has a decimal point. It is
        /// also the ceiling of the reset setting for analog input.
        /// </summary>
        /// <summary>
        /// Ceiling of the proportional band when the input is an integer temperature.
        /// </summary>
        /// <summary>
        /// Besides being a ceiling, this value is used as the factor 10 between the one-decimal
        /// on-screen values and the integer words stored in the blocks.
        /// </summary>
        /// <summary>
        /// Auto-tuning bias ceiling for Celsius input. Fahrenheit input uses 100 instead.
        /// </summary>

        #endregion Constants

        #region New Setup Function

        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbInputTypeCelsiusCH0;
        /// <summary>
        /// Per-channel editors. CH0 controls read and write Block2 or Block4 words and CH1 controls
        /// read and write Block3 or Block5 words; the only exception is the set points, which both
        /// live in Block1.
        /// </summary>
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbControlModeCH0;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbControlActionCH0;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbPSelectionCH0;
        private DevComponents.Editors.IntegerInput nudITimeCH0;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbPSelectionCH1;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbControlActionCH1;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbControlModeCH1;
        private DevComponents.Editors.IntegerInput nudARWSettingCH1;
        private DevComponents.Editors.IntegerInput nudDTimeCH1;
        private DevComponents.Editors.IntegerInput nudITimeCH1;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbHeatCoolCtrlCH0;
        private DevComponents.Editors.DoubleInput fudResetSettingCH0;
        private DevComponents.Editors.DoubleInput fudResetSettingCH1;
        private DevComponents.Editors.DoubleInput fudSetPointCH0;
        private DevComponents.Editors.DoubleInput fudLinearConvMinCH1;
        private DevComponents.Editors.DoubleInput fudLinearConvMaxCH1;
        private DevComponents.Editors.DoubleInput fudSetPointCH1;
        private DevComponents.Editors.DoubleInput fudSVIncRateCH0;
        private DevComponents.Editors.DoubleInput fudSVDecRateCH1;
        private DevComponents.Editors.DoubleInput fudSVIncRateCH1;
        private DevComponents.Editors.DoubleInput fudSVDecRateCH0;
        private DevComponents.Editors.DoubleInput fudPTermCH0;
        private DevComponents.Editors.DoubleInput fudPTermCH1;
        private DevComponents.Editors.IntegerInput nudDTimeCH0;
        private DevComponents.Editors.DoubleInput fudATBiasCH1;
        private DevComponents.Editors.DoubleInput fudATBiasCH0;
        private DevComponents.Editors.IntegerInput nudARWSettingCH0;
        private DevComponents.Editors.DoubleInput fudExSPBiasCH1;
        private DevComponents.DotNetBar.LabelX lblExSPBiasCH1Unit;
        /// <summary>
        /// There are two extra pairs of CH1 linear conversion limits, one for the external set
        /// point layout and one for the cascade layout; the current CH1 input combination type
        /// decides which pair the external SP words feed.
        /// </summary>
        private DevComponents.Editors.DoubleInput fudLinearConvMinCH1ExSP;
        private DevComponents.Editors.DoubleInput fudLinearConvMaxCH1ExSP;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbInputTypeCH1ExSP;
        private DevComponents.Editors.DoubleInput fudLinearConvMinCH1Cascade;
        private DevComponents.Editors.DoubleInput fudLinearConvMaxCH1Cascade;
        #region External SP Input

        /// <summary>
        /// Fills the external set point input type list with the four localized signal names.
        /// MaxDropDownItems is set to the item count so the whole list opens without scrolling.
        /// </summary>
        private void SetupExternalSPInput()
        {
            string[] arrStrings = { xmlResourceManager.GetMLString("TEMP_MODULE_INPUT_4_20MA"),
                                    xmlResourceManager.GetMLString("TEMP_MODULE_INPUT_0_20MA"),
                                    xmlResourceManager.GetMLString("TEMP_MODULE_INPUT_1_5V"),
                                    xmlResourceManager.GetMLString("TEMP_MODULE_INPUT_0_1V")};
            this.cmbInputTypeCH1ExSP.Items.AddRange(arrStrings);
            this.cmbInputTypeCH1ExSP.MaxDropDownItems = this.cmbInputTypeCH1ExSP.Items.Count;
        }

        /// <summary>
        /// Reads external SP linear conversion words 48 and 49 of Block5 into whichever pair of CH1
        /// editors the combination type shows. Word 48 ends up in the Max editor and word 49 in the
        /// Min editor, which matches ExternalSPInputMaxMinDialogToBlock writing the Max editor to
        /// word 48.
        /// </summary>
        private void ExternalSPInputMaxMinBlockToDialog(ITemperatureModuleBlocks blocks)
        {
            double minValue = blocks.Block5[48];
            double maxValue = blocks.Block5[49];

            // The scaling follows CH0's input format even though the words belong to CH1's
            // external set point; with a decimal CH0 input a stored 1234 shows as 123.4.
            if (this.IsInputWithDecimal(Channel.CH0))
            {
                minValue *= 0.1;
                maxValue *= 0.1;
            }

            if (this.GetInputCombinationType(Channel.CH1) == InputCombinationType.Cascade)
            {
                fudLinearConvMinCH1Cascade.Value = maxValue;
                fudLinearConvMaxCH1Cascade.Value = minValue;
            }
            else
            {
                fudLinearConvMinCH1ExSP.Value = maxValue;
                fudLinearConvMaxCH1ExSP.Value = minValue;
            }
        }

        /// <summary>
        /// Writes the CH1 linear conversion limits back to words 48 and 49 of Block5, taking them
        /// from the Cascade editors, the external SP editors, or the plain CH1 editors depending on
        /// the combination type.
        /// </summary>
        private void ExternalSPInputMaxMinDialogToBlock(ITemperatureModuleBlocks blocks)
        {
            double minValue;
            double maxValue;

            // For any combination type other than Cascade or ExternalSP, the plain CH1 linear
            // conversion editors are written without any decimal scaling.
            if (this.GetInputCombinationType(Channel.CH1) != InputCombinationType.Cascade && this.GetInputCombinationType(Channel.CH1) != InputCombinationType.ExternalSP)
            {
                minValue = fudLinearConvMinCH1.Value;
                maxValue = fudLinearConvMaxCH1.Value;
            }
            else
            {
                if (this.GetInputCombinationType(Channel.CH1) == InputCombinationType.Cascade)
                {
                    minValue = fudLinearConvMinCH1Cascade.Value;
                    maxValue = fudLinearConvMaxCH1Cascade.Value;
                }
                else
                {
                    minValue = fudLinearConvMinCH1ExSP.Value;
                    maxValue = fudLinearConvMaxCH1ExSP.Value;
                }
                // Only the Cascade and external SP values are scaled up here, undoing the 0.1
                // factor applied in ExternalSPInputMaxMinBlockToDialog.
                if (this.IsInputWithDecimal(Channel.CH0))
                {
                    minValue *= CoolingProportionalBandMax;
                    maxValue *= CoolingProportionalBandMax;
                }
            }

            // The cast to short drops any fraction left after scaling rather than rounding it; the
            // Max value goes to word 48 and the Min value to word 49.
            blocks.Block5[48] = (short)maxValue;
            blocks.Block5[49] = (short)minValue;
        }

        /// <summary>
        /// Word 47 of Block5 holds the external set point bias. When CH0 has a decimal input it is
        /// shown in tenths, so a stored -25 appears as -2.5.
        /// </summary>
        private void ExternalSPInputBiasBlockToDialog(ITemperatureModuleBlocks blocks)
        {
            double value = blocks.Block5[47];
            if (this.IsInputWithDecimal(Channel.CH0))
            {
                value *= 0.1;
            }

            fudExSPBiasCH1.Value = value;
        }

        /// <summary>
        /// This is the reverse of ExternalSPInputBiasBlockToDialog: with a decimal CH0 input, -2.5
        /// becomes -25. The short cast truncates toward zero.
        /// </summary>
        private void ExternalSPInputBiasDialogToBlock(ITemperatureModuleBlocks blocks)
        {
            double value = fudExSPBiasCH1.Value;
            if (this.IsInputWithDecimal(Channel.CH0))
            {
                value *= 10;
            }

            blocks.Block5[47] = (short)value;
        }

        /// <summary>
        /// Sets the bias editor's limits symmetric around zero at ±(2 × span /
        /// CoolingProportionalBandMax), where span is CH0's range maximum minus its minimum. An
        /// analog input uses the scaled input range, and temperature inputs use the plain input
        /// range. The step and format follow whether the value carries a tenth.
        /// </summary>
        private void UpdateExternalSPBiasRange()
        {
            short max;
            short min;
            double increment;
            string format;
            string text = string.Empty;

            if (this.IsInputAnalog(Channel.CH0))
            {
                // Both limits are cast to short, which truncates toward zero, so they are whole
                // numbers even when the editor steps in 0.1.
                max = (short)((this.GetScalledInputRangeMax(Channel.CH0) - this.GetScalledInputRangeMin(Channel.CH0)) * 2 / CoolingProportionalBandMax);
                min = (short)-((this.GetScalledInputRangeMax(Channel.CH0) - this.GetScalledInputRangeMin(Channel.CH0)) * 2 / CoolingProportionalBandMax);
                increment = 0.1;
                format = "0.0";
                text = string.Format(xmlResourceManager.GetMLString("TEMP_MODULE_RANGE"), min, max);
            }
            else if (this.IsInputWithDecimal(Channel.CH0))
            {
                max = (short)((this.GetInputRangeMax(Channel.CH0) - this.GetInputRangeMin(Channel.CH0)) * 2 / CoolingProportionalBandMax);
                min = (short)-((this.GetInputRangeMax(Channel.CH0) - this.GetInputRangeMin(Channel.CH0)) * 2 / CoolingProportionalBandMax);
                increment = 0.1;
                format = "0.0";
                // Index 0 of CH0's unit combo picks the C unit label text; any other index picks
                // the F text.
                if (cmbInputTypeCelsiusCH0.SelectedIndex == 0)
                {
                    text = string.Format(xmlResourceManager.GetMLString("TEMP_MODULE_RANGE_C_UNIT"), min, max);
                }
                else
                {
                    text = string.Format(xmlResourceManager.GetMLString("TEMP_MODULE_RANGE_F_UNIT"), min, max);
                }
            }
            else
            {
                max = (short)((this.GetInputRangeMax(Channel.CH0) - this.GetInputRangeMin(Channel.CH0)) * 2 / CoolingProportionalBandMax);
                min = (short)-((this.GetInputRangeMax(Channel.CH0) - this.GetInputRangeMin(Channel.CH0)) * 2 / CoolingProportionalBandMax);
                increment = 1;
                format = "0";
                if (cmbInputTypeCelsiusCH0.SelectedIndex == 0)
                {
                    text = string.Format(xmlResourceManager.GetMLString("TEMP_MODULE_RANGE_C"), min, max);
                }
                else
                {
                    text = string.Format(xmlResourceManager.GetMLString("TEMP_MODULE_RANGE_F"), min, max);
                }
            }

            // MinValue, MaxValue, Increment and DisplayFormat are all assigned before
            // ForceUpdateDoubleInputLooking is called last.
            fudExSPBiasCH1.MinValue = min;
            fudExSPBiasCH1.MaxValue = max;
            fudExSPBiasCH1.Increment = increment;
            fudExSPBiasCH1.DisplayFormat = format;
            lblExSPBiasCH1Unit.Text = text;

            this.ForceUpdateDoubleInputLooking(fudExSPBiasCH1, null);
        }

        #endregion External SP Input

        #region SetPoint

        /// <summary>
        /// The CH0 set point is word 0 of Block1 and the CH1 set point is word 3. The
        /// channel-specific float conversion turns the stored word into the displayed value.
        /// </summary>
        private void SetPointBlockToDialog(ITemperatureModuleBlocks blocks, Channel channel)
        {
            if (channel == Channel.CH0)
            {
                fudSetPointCH0.Value = ProcessFloatValueForBlockToDialogConversion(channel, blocks.Block1[0]);
            }
            else
            {
                fudSetPointCH1.Value = ProcessFloatValueForBlockToDialogConversion(channel, blocks.Block1[3]);
            }
        }

        /// <summary>
        /// Mirrors SetPointBlockToDialog, converting the editor value back to a word through the
        /// channel's float conversion.
        /// </summary>
        private void SetPointDialogToBlock(ITemperatureModuleBlocks blocks, Channel channel)
        {
            if (channel == Channel.CH0)
            {
                blocks.Block1[0] = ProcessFloatValueForDialogToBlockConversion(channel, fudSetPointCH0.Value);
            }
            else
            {
                blocks.Block1[3] = ProcessFloatValueForDialogToBlockConversion(channel, fudSetPointCH1.Value);
            }
        }

        /// <summary>
        /// The set point editor is disabled while the channel's program mode is on. The local named
        /// programMode actually holds the editor's enabled state, which is the opposite of the
        /// mode.
        /// </summary>
        private void UpdateSetPointMask(Channel channel)
        {
            bool programMode = true;
            if (this.IsProgramModeEnabled(channel))
            {
                programMode = false;
            }

            this.GetSetPointInput(channel).Enabled = programMode;
        }

        #endregion

        #region Control Mode

        /// <summary>
        /// Preset is index 0 and Program is index 1. Both channels share the same string array and
        /// start at Preset.
        /// </summary>
        private void SetupControlModeComboBox()
        {
            string[] arrStrings = { xmlResourceManager.GetMLString("TEMP_MODULE_CTRL_MODE_PRESET"),
                                    xmlResourceManager.GetMLString("TEMP_MODULE_CTRL_MODE_PROGRAM")};
            this.cmbControlModeCH0.Items.AddRange(arrStrings);
            this.cmbControlModeCH1.Items.AddRange(arrStrings);
            cmbControlModeCH0.SelectedIndex = 0;
            cmbControlModeCH1.SelectedIndex = 0;
        }

        /// <summary>
        /// Word 37 of Block4 (CH0) or Block5 (CH1) is used directly as the item index, so it must
        /// be 0 or 1 to match the items added by SetupControlModeComboBox.
        /// </summary>
        private void ControlModeBlockToDialog(ITemperatureModuleBlocks blocks, Channel channel)
        {
            if (channel == Channel.CH0)
            {
                cmbControlModeCH0.SelectedIndex = blocks.Block4[37];
            }
            else
            {
                cmbControlModeCH1.SelectedIndex = blocks.Block5[37];
            }
        }

        /// <summary>
        /// Stores the selected index unchanged as word 37 of the channel's block.
        /// </summary>
        private void ControlModeDialogToBlock(ITemperatureModuleBlocks blocks, Channel channel)
        {
            if (channel == Channel.CH0)
            {
                blocks.Block4[37] = (short)cmbControlModeCH0.SelectedIndex;
            }
            else
            {
                blocks.Block5[37] = (short)cmbControlModeCH1.SelectedIndex;
            }
        }

        #endregion Control Mode

        #region Control Action

        /// <summary>
        /// Heat is index 0 and Cool is index 1, and both channels start at Heat.
        /// </summary>
        private void SetupControlActionComboBox()
        {
            string[] arrStrings = { xmlResourceManager.GetMLString("TEMP_MODULE_CTRL_ACTION_HEAT"),
                                    xmlResourceManager.GetMLString("TEMP_MODULE_CTRL_ACTION_COOL")};
            this.cmbControlActionCH0.Items.AddRange(arrStrings);
            this.cmbControlActionCH1.Items.AddRange(arrStrings);
            cmbControlActionCH0.SelectedIndex = 0;
            cmbControlActionCH1.SelectedIndex = 0;
        }

        /// <summary>
        /// Word 0 of Block4 (CH0) or Block5 (CH1) becomes the index directly and must be 0 or 1.
        /// </summary>
        private void ControlActionBlockToDialog(ITemperatureModuleBlocks blocks, Channel channel)
        {
            if (channel == Channel.CH0)
            {
                cmbControlActionCH0.SelectedIndex = blocks.Block4[0];
            }
            else
            {
                cmbControlActionCH1.SelectedIndex = blocks.Block5[0];
            }
        }

        private void ControlActionDialogToBlock(ITemperatureModuleBlocks blocks, Channel channel)
        {
            if (channel == Channel.CH0)
            {
                blocks.Block4[0] = (short)cmbControlActionCH0.SelectedIndex;
            }
            else
            {
                blocks.Block5[0] = (short)cmbControlActionCH1.SelectedIndex;
            }
        }

        #endregion Control Action

        #region Proportional Band

        /// <summary>
        /// Band is index 0 and Gain is index 1. This choice decides how the P term word is scaled
        /// and which range its editor gets.
        /// </summary>
        private void SetupProportionalBandSelectionComboBox()
        {
            string[] arrStrings = { xmlResourceManager.GetMLString("TEMP_MODULE_CTRL_P_BAND"),
                                    xmlResourceManager.GetMLString("TEMP_MODULE_CTRL_P_GAIN")};
            this.cmbPSelectionCH0.Items.AddRange(arrStrings);
            this.cmbPSelectionCH1.Items.AddRange(arrStrings);
            cmbPSelectionCH0.SelectedIndex = 0;
            cmbPSelectionCH1.SelectedIndex = 0;
        }

        /// <summary>
        /// Word 41 of Block4 (CH0) or Block5 (CH1) is used directly as the index. It must be loaded
        /// before ProportionalBandBlockToDialog, which reads this selection.
        /// </summary>
        private void ProportionalBandSelectionBlockToDialog(ITemperatureModuleBlocks blocks, Channel channel)
        {
            if (channel == Channel.CH0)
            {
                cmbPSelectionCH0.SelectedIndex = blocks.Block4[41];
            }
            else
            {
                cmbPSelectionCH1.SelectedIndex = blocks.Block5[41];
            }
        }

        private void ProportionalBandSelectionDialogToBlock(ITemperatureModuleBlocks blocks, Channel channel)
        {
            if (channel == Channel.CH0)
            {
                blocks.Block4[41] = (short)cmbPSelectionCH0.SelectedIndex;
            }
            else
            {
                blocks.Block5[41] = (short)cmbPSelectionCH1.SelectedIndex;
            }
        }

        /// <summary>
        /// Reads the P term from word 0 of Block2 (CH0) or Block3 (CH1), with scaling that depends
        /// on the current selection and input type. A band with a decimal or analog input is in
        /// tenths (250 shows as 25.0), a band with an integer temperature input is shown as is, and
        /// a gain is in hundredths (250 shows as 2.50).
        /// </summary>
        private void ProportionalBandBlockToDialog(ITemperatureModuleBlocks blocks, Channel channel)
        {
            if (channel == Channel.CH0)
            {
                if (cmbPSelectionCH0.SelectedIndex == 0)
                {
                    if (this.IsInputWithDecimal(Channel.CH0) || this.IsInputAnalog(Channel.CH0))
                    {
                        fudPTermCH0.Value = blocks.Block2[0] * 0.1;
                    }
                    else
                    {
                        fudPTermCH0.Value = blocks.Block2[0];
                    }
                }
                else
                {
                    fudPTermCH0.Value = blocks.Block2[0] * 0.01;
                }
            }
            else
            {
                if (cmbPSelectionCH1.SelectedIndex == 0)
                {
                    if (this.IsInputWithDecimal(Channel.CH1) || this.IsInputAnalog(Channel.CH1))
                    {
                        fudPTermCH1.Value = blocks.Block3[0] * 0.1;
                    }
                    else
                    {
                        fudPTermCH1.Value = blocks.Block3[0];
                    }
                }
                else
                {
                    fudPTermCH1.Value = blocks.Block3[0] * 0.01;
                }
            }
        }

        /// <summary>
        /// Reverses ProportionalBandBlockToDialog using the current selection: a gain of 2.50 × 100
        /// is stored as 250, and a decimal or analog band is multiplied by
        /// CoolingProportionalBandMax, the inverse of its 0.1 read factor. Every cast truncates
        /// toward zero.
        /// </summary>
        private void ProportionalBandDialogToBlock(ITemperatureModuleBlocks blocks, Channel channel)
        {
            if (channel == Channel.CH0)
            {
                if (cmbPSelectionCH0.SelectedIndex == 0)
                {
                    if (this.IsInputWithDecimal(Channel.CH0) || this.IsInputAnalog(Channel.CH0))
                    {
                        blocks.Block2[0] = (short)(fudPTermCH0.Value * CoolingProportionalBandMax);
                    }
                    else
                    {
                        blocks.Block2[0] = (short)(fudPTermCH0.Value);
                    }
                }
                else
                {
                    blocks.Block2[0] = (short)(fudPTermCH0.Value * 100);
                }
            }
            else
            {
                if (cmbPSelectionCH1.SelectedIndex == 0)
                {
                    if (this.IsInputWithDecimal(Channel.CH1) || this.IsInputAnalog(Channel.CH1))
                    {
                        blocks.Block3[0] = (short)(fudPTermCH1.Value * CoolingProportionalBandMax);
                    }
                    else
                    {
                        blocks.Block3[0] = (short)(fudPTermCH1.Value);
                    }
                }
                else
                {
                    blocks.Block3[0] = (short)(fudPTermCH1.Value * 100);
                }
            }
        }

        /// <summary>
        /// Sets the P term editor's limits, step, format and unit label. An integer temperature
        /// band runs from 0 to IntegralDerivativeMax in steps of 1, an analog or decimal band runs
        /// to ProgramWaitTimeAnalogMax in steps of 0.1, and a gain overrides both with 0 to 100 in
        /// steps of 0.01. The minimum stays 0 in every case.
        /// </summary>
        private void UpdateProportionalBandRange(Channel channel)
        {
            double min = 0;
            double max = IntegralDerivativeMax;
            double increment = 1;
            string format = "0";
            string text = string.Empty;
            // The analog check comes first, so an analog input gets the percent label even if
            // IsInputWithDecimal would also be true for it.
            if (this.IsInputAnalog(channel))
            {
                max = ProgramWaitTimeAnalogMax;
                increment = 0.1;
                format = "0.0";
                text = string.Format(xmlResourceManager.GetMLString("TEMP_MODULE_RANGE_PERCENT_UNIT_DECIMAL_PT"), min, max);
            }
            else if (this.IsInputWithDecimal(channel))
            {
                max = ProgramWaitTimeAnalogMax;
                increment = 0.1;
                format = "0.0";
                if (this.GetInputUnitComboBox(channel).SelectedIndex == 0)
                {
                    text = string.Format(xmlResourceManager.GetMLString("TEMP_MODULE_RANGE_C_UNIT"), min, max);
                }
                else
                {
                    text = string.Format(xmlResourceManager.GetMLString("TEMP_MODULE_RANGE_F_UNIT"), min, max);
                }
            }
            else
            {
                if (this.GetInputUnitComboBox(channel).SelectedIndex == 0)
                {
                    text = string.Format(xmlResourceManager.GetMLString("TEMP_MODULE_RANGE_C"), min, max);
                }
                else
                {
                    text = string.Format(xmlResourceManager.GetMLString("TEMP_MODULE_RANGE_F"), min, max);
                }
            }
            // There is only one selection case leads to proportional gain.
            // please refer to ProportionalBandBlockToDialog/ProportionalBandDialogToBlock.
            if (this.GetProportionalSelectionComboBox(channel).SelectedIndex != 0)
            {
                max = 100;
                increment = 0.01;
                format = "0.00";
                text = xmlResourceManager.GetMLString("TEMP_MODULE_P_GAIN_UNIT");
            }
            // The label text goes through ConvertDecimalPoint before display, and the editor
            // settings are applied only after the gain override has had its chance to replace
            // them.
            this.GetProportionalBandUnitLabel(channel).Text = GlobalFunctions.ConvertDecimalPoint(text);
            DevComponents.Editors.DoubleInput input = this.GetProportionalBandInput(channel);
            input.MinValue = min;
            input.MaxValue = max;
            input.Increment = increment;
            input.DisplayFormat = format;
            this.ForceUpdateDoubleInputLooking(input, null);
        }

        /// <summary>
        /// The P term editor is disabled while the channel's program mode is on, the same rule as
        /// the set point mask.
        /// </summary>
        private void UpdateProportionalBandMask(Channel channel)
        {
            bool programMode = true;
            if (this.IsProgramModeEnabled(channel))
            {
                programMode = false;
            }

            this.GetProportionalBandInput(channel).Enabled = programMode;
        }

        #endregion

        #region Heating/Cooling Control

        /// <summary>
        /// Only CH0 has a heating/cooling control combo: Disable is index 0 and Enable is index 1.
        /// </summary>
        private void SetupHeatingCoolingControl()
        {
            string[] arrString = { xmlResourceManager.GetMLString("IDS_DISABLE"),
                                   xmlResourceManager.GetMLString("IDS_ENABLE")};
            this.cmbHeatCoolCtrlCH0.Items.AddRange(arrString);
        }

        /// <summary>
        /// Word 1 of Block4 is used directly as the index, so it must be 0 or 1.
        /// </summary>
        private void HeatingCoolingControlBlockToDialog(ITemperatureModuleBlocks blocks)
        {
            cmbHeatCoolCtrlCH0.SelectedIndex = blocks.Block4[1];
        }

        /// <summary>
        /// CH1 has no editor for this setting, so a call for CH1 writes 0 to word 1 of Block5.
        /// </summary>
        private void HeatingCoolingControlDialogToBlock(ITemperatureModuleBlocks blocks, Channel channel)
        {
            if (channel == Channel.CH0)
            {
                blocks.Block4[1] = (short)cmbHeatCoolCtrlCH0.SelectedIndex;
            }
            else
            {
                blocks.Block5[1] = 0;
            }
        }

        #endregion

        #region NumericUpDown Setup and ControlRange Conversion

        /// <summary>
        /// Integral time is word 1 of Block2 (CH0) or Block3 (CH1) and is copied without scaling.
        /// </summary>
        private void IntegralTimeBlockToDialog(ITemperatureModuleBlocks blocks, Channel channel)
        {
            if (channel == Channel.CH0)
            {
                nudITimeCH0.Value = blocks.Block2[1];
            }
            else
            {
                nudITimeCH1.Value = blocks.Block3[1];
            }
        }

        /// <summary>
        /// Writes the integer editor value straight to word 1 of the channel's block.
        /// </summary>
        private void IntegralTimeDialogToBlock(ITemperatureModuleBlocks blocks, Channel channel)
        {
            if (channel == Channel.CH0)
            {
                blocks.Block2[1] = (short)nudITimeCH0.Value;
            }
            else
            {
                blocks.Block3[1] = (short)nudITimeCH1.Value;
            }
        }

        /// <summary>
        /// Integral time can be edited only when the channel is not in program mode and its control
        /// type is not OnOff.
        /// </summary>
        private void UpdateIntegralTimeInputMask(Channel channel)
        {
            bool programMode = true;
            if (this.IsProgramModeEnabled(channel))
            {
                programMode = false;
            }
            else if (this.GetControlType(channel) == ControlType.OnOff)
            {
                programMode = false;
            }

            this.GetIntegralTimeInput(channel).Enabled = programMode;
        }

        /// <summary>
        /// Derivative time is word 2 of Block2 (CH0) or Block3 (CH1) and is copied without scaling.
        /// </summary>
        private void DerivativeTimeBlockToDialog(ITemperatureModuleBlocks blocks, Channel channel)
        {
            if (channel == Channel.CH0)
            {
                nudDTimeCH0.Value = blocks.Block2[2];
            }
            else
            {
                nudDTimeCH1.Value = blocks.Block3[2];
            }
        }

        private void DerivativeTimeDialogToBlock(ITemperatureModuleBlocks blocks, Channel channel)
        {
            if (channel == Channel.CH0)
            {
                blocks.Block2[2] = (short)nudDTimeCH0.Value;
            }
            else
            {
                blocks.Block3[2] = (short)nudDTimeCH1.Value;
            }
        }

        /// <summary>
        /// Follows the same rule as the integral time mask: disabled in program mode or under OnOff
        /// control.
        /// </summary>
        private void UpdateDerivativeTimeInputMask(Channel channel)
        {
            bool programMode = true;
            if (this.IsProgramModeEnabled(channel))
            {
                programMode = false;
            }
            else if (this.GetControlType(channel) == ControlType.OnOff)
            {
                programMode = false;
            }

            this.GetDerivativeTimeInput(channel).Enabled = programMode;
        }

        /// <summary>
        /// The ARW setting is word 3 of Block2 (CH0) or Block3 (CH1) and is copied without scaling.
        /// </summary>
        private void ARWBlockToDialog(ITemperatureModuleBlocks blocks, Channel channel)
        {
            if (channel == Channel.CH0)
            {
                nudARWSettingCH0.Value = blocks.Block2[3];
            }
            else
            {
                nudARWSettingCH1.Value = blocks.Block3[3];
            }
        }

        private void ARWDialogToBlock(ITemperatureModuleBlocks blocks, Channel channel)
        {
            if (channel == Channel.CH0)
            {
                blocks.Block2[3] = (short)nudARWSettingCH0.Value;
            }
            else
            {
                blocks.Block3[3] = (short)nudARWSettingCH1.Value;
            }
        }

        /// <summary>
        /// ARW can be edited only outside program mode and only for control types other than OnOff,
        /// P and PD, so it is left enabled for PI, PID and any other type.
        /// </summary>
        private void UpdateARWInputMask(Channel channel)
        {
            bool programMode;
            if (this.IsProgramModeEnabled(channel))
            {
                programMode = false;
            }
            else
            {
                ControlType controlType  = this.GetControlType(channel);
                if(controlType == ControlType.OnOff || controlType == ControlType.P || controlType == ControlType.PD)
                {
                    programMode = false;
                }
                else
                {
                    programMode = true;
                }
            }

            this.GetARWInput(channel).Enabled = programMode;
        }

        /// <summary>
        /// AT bias is word 36 of Block4 (CH0) or Block5 (CH1), converted with the channel's float
        /// conversion.
        /// </summary>
        private void ATBiasBlockToDialog(ITemperatureModuleBlocks blocks, Channel channel)
        {
            if (channel == Channel.CH0)
            {
                fudATBiasCH0.Value = ProcessFloatValueForBlockToDialogConversion(channel, blocks.Block4[36]);
            }
            else
            {
                fudATBiasCH1.Value = ProcessFloatValueForBlockToDialogConversion(channel, blocks.Block5[36]);
            }
        }

        private void ATBiasDialogToBlock(ITemperatureModuleBlocks blocks, Channel channel)
        {
            if (channel == Channel.CH0)
            {
                blocks.Block4[36] = ProcessFloatValueForDialogToBlockConversion(channel, fudATBiasCH0.Value);
            }
            else
            {
                blocks.Block5[36] = ProcessFloatValueForDialogToBlockConversion(channel, fudATBiasCH1.Value);
            }
        }

        /// <summary>
        /// Sets the AT bias maximum and step from the channel's format and unit: the maximum is
        /// HeaterAlarmMax for unit index 0 and 100 otherwise, and the step is 0.1 with a decimal
        /// input or 1 without. The local min of 0 only feeds the label text, because the editor's
        /// MinValue is not assigned here.
        /// </summary>
        private void UpdateATBiasRange(Channel channel)
        {
            string text;
            string format;
            double max;
            double increment;
            double min = 0;
            if (this.IsInputWithDecimal(channel))
            {
                increment = 0.1;
                format = "0.0";
                if (this.GetInputUnitComboBox(channel).SelectedIndex == 0)
                {
                    max = HeaterAlarmMax;
                    text = string.Format(xmlResourceManager.GetMLString("TEMP_MODULE_RANGE_C_UNIT"), min, max);
                }
                else
                {
                    max = 100;
                    text = string.Format(xmlResourceManager.GetMLString("TEMP_MODULE_RANGE_F_UNIT"), min, max);
                }
            }
            else
            {
                increment = 1;
                format = "0";
                if (this.GetInputUnitComboBox(channel).SelectedIndex == 0)
                {
                    max = HeaterAlarmMax;
                    text = string.Format(xmlResourceManager.GetMLString("TEMP_MODULE_RANGE_C"), min, max);
                }
                else
                {
                    max = 100;
                    text = string.Format(xmlResourceManager.GetMLString("TEMP_MODULE_RANGE_F"), min, max);
                }
            }

            this.GetATBiasUnitLabel(channel).Text = GlobalFunctions.ConvertDecimalPoint(text);
            DevComponents.Editors.DoubleInput input = this.GetATBiasInput(channel);
            input.Increment = increment;
            input.DisplayFormat = format;
            input.MaxValue = max;
            this.ForceUpdateDoubleInputLooking(input, null);
        }

        /// <summary>
        /// AT bias can be edited only outside program mode, with a non-analog input, and with a
        /// control type other than OnOff, PD, P and PI.
        /// </summary>
        private void UpdateATBiasMask(Channel channel)
        {
            bool programMode;
            if (this.IsProgramModeEnabled(channel) || this.IsInputAnalog(channel))
            {
                programMode = false;
            }
            else
            {
                ControlType controlType = this.GetControlType(channel);
                if (controlType == ControlType.OnOff || controlType == ControlType.PD || controlType == ControlType.P || controlType == ControlType.PI)
                {
                    programMode = false;
                }
                else
                {
                    programMode = true;
                }
            }

            this.GetATBiasInput(channel).Enabled = programMode;
        }

        /// <summary>
        /// The reset setting is word 5 of Block2 (CH0) or Block3 (CH1), converted with the
        /// analog-specific conversion rather than the plain float one.
        /// </summary>
        private void ResetSettingBlockToDialog(ITemperatureModuleBlocks blocks, Channel channel)
        {
            if (channel == Channel.CH0)
            {
                fudResetSettingCH0.Value = this.ProcessAnalogFloatValueForBlockToDialogConversion(channel, blocks.Block2[5]);
            }
            else
            {
                fudResetSettingCH1.Value = this.ProcessAnalogFloatValueForBlockToDialogConversion(channel, blocks.Block3[5]);
            }
        }

        /// <summary>
        /// Mirrors ResetSettingBlockToDialog through
        /// ProcessAnalogFloatValueForDialogToBlockConversion.
        /// </summary>
        private void ResetSettingDialogToBlock(ITemperatureModuleBlocks blocks, Channel channel)
        {
            if (channel == Channel.CH0)
            {
                blocks.Block2[5] = this.ProcessAnalogFloatValueForDialogToBlockConversion(channel, fudResetSettingCH0.Value);
            }
            else
            {
                blocks.Block3[5] = this.ProcessAnalogFloatValueForDialogToBlockConversion(channel, fudResetSettingCH1.Value);
            }
        }

        /// <summary>
        /// An analog input gets whole numbers from -1000 to ProgramWaitTimeAnalogMax. Every other
        /// input, whether decimal or integer temperature, gets -100 to 100 in steps of 0.1, with
        /// the unit label chosen by the unit combo.
        /// </summary>
        private void UpdateResetSettingRange(Channel channel)
        {
            string text;
            string format;
            double min;
            double max;
            double increment;

            if (this.IsInputAnalog(channel))
            {
                format = "0";
                min = -1000;
                max = ProgramWaitTimeAnalogMax;
                increment = 1.0f;
                text = string.Format(xmlResourceManager.GetMLString("IDS_CONSTANT_RANGE_FORMAT"), min, max);
            }
            else
            {
                format = "0.0";
                min = -100;
                max = 100;
                increment = 0.1;
                if (this.GetInputUnitComboBox(channel).SelectedIndex == 0)
                {
                    text = string.Format(xmlResourceManager.GetMLString("TEMP_MODULE_RANGE_C_UNIT"), min, max);
                }
                else
                {
                    text = string.Format(xmlResourceManager.GetMLString("TEMP_MODULE_RANGE_F_UNIT"), min, max);
                }
            }

            this.GetResetSettingUnitLabel(channel).Text = GlobalFunctions.ConvertDecimalPoint(text);
            DevComponents.Editors.DoubleInput input = this.GetResetSettingInput(channel);
            input.DisplayFormat = format;
            input.Increment = increment;
            input.MinValue = min;
            input.MaxValue = max;
            this.ForceUpdateDoubleInputLooking(input, null);
        }

        /// <summary>
        /// Unlike the other masks, program mode leaves the reset setting enabled. Outside program
        /// mode it is disabled for OnOff, PI and PID, and enabled for P, PD and any other type.
        /// </summary>
        private void UpdateResetSettingMask(Channel channel)
        {
            bool programMode;
            if (this.IsProgramModeEnabled(channel))
            {
                programMode = true;
            }
            else
            {
                switch (this.GetControlType(channel))
                {
                    case ControlType.OnOff:
                    case ControlType.PI:
                    case ControlType.PID:
                        programMode = false;
                        break;
                    default:
					    programMode = true;
                        break;
                }
            }

            this.GetResetSettingInput(channel).Enabled = programMode;
        }

        /// <summary>
        /// The set point rise rate is word 7 and the fall rate is word 8 of Block2 (CH0) or Block3
        /// (CH1), both converted with the channel's float conversion.
        /// </summary>
        private void SetPointRiseFallRateBlockToDialog(ITemperatureModuleBlocks blocks, Channel channel)
        {
            if (channel == Channel.CH0)
            {
                fudSVIncRateCH0.Value = this.ProcessFloatValueForBlockToDialogConversion(channel, blocks.Block2[7]);
                fudSVDecRateCH0.Value = this.ProcessFloatValueForBlockToDialogConversion(channel, blocks.Block2[8]);
            }
            else
            {
                fudSVIncRateCH1.Value = this.ProcessFloatValueForBlockToDialogConversion(channel, blocks.Block3[7]);
                fudSVDecRateCH1.Value = this.ProcessFloatValueForBlockToDialogConversion(channel, blocks.Block3[8]);
            }
        }

        /// <summary>
        /// Writes the rise and fall rates back to words 7 and 8 through the same channel conversion
        /// used when reading them.
        /// </summary>
        private void SetPointRiseFallRateDialogToBlock(ITemperatureModuleBlocks blocks, Channel channel)
        {
            if (channel == Channel.CH0)
            {
                blocks.Block2[7] = this.ProcessFloatValueForDialogToBlockConversion(channel, fudSVIncRateCH0.Value);
                blocks.Block2[8] = this.ProcessFloatValueForDialogToBlockConversion(channel, fudSVDecRateCH0.Value);
            }
            else
            {
                blocks.Block3[7] = this.ProcessFloatValueForDialogToBlockConversion(channel, fudSVIncRateCH1.Value);
                blocks.Block3[8] = this.ProcessFloatValueForDialogToBlockConversion(channel, fudSVDecRateCH1.Value);
            }
        }

        #endregion

        #endregion
    }
}
