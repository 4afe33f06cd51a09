/*
 * Moves PID settings between the dialog's controls and the pidMacro object, checks the text boxes
 * before they are parsed, and keeps the operand grid, range labels and key filters in step with
 * the selected options. LoadSymbol fills pidMacro's Operand and Setting arrays from the operand
 * list and the communication strings, builds the three-row operand grid and pushes the macro into
 * the controls. SetDialogSettingsToPidInitMacro goes the other way, reading the combo boxes and
 * text boxes back into pidMacro. IsAllValueValid checks the text boxes that the same mode and
 * option choices make SetDialogSettingsToPidInitMacro parse with Convert.ToInt32, which would
 * throw on empty or non-numeric text. MemberVariableToRungElementData and
 * CommunicationDataListToStrings copy the Setting values to and from the rung element as strings.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using WindLDR.Globals.ResourceManagement;
using WindLDR.DataClasses.Instructions.MacroInstructions;
using WindLDR.DataClasses;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals.Structures;
using DevComponents.DotNetBar;
using WindLDR.LadderCompiler;

namespace WindLDR.DialogManager
{
    public partial class PIDSTDialog : Form
    {
        #region "Members"
        /// <summary>
        /// Writes the current control state into pidMacro. Many fields are written only for certain
        /// operation modes or options, so in other modes pidMacro keeps whatever value the field
        /// already had. Every Convert.ToInt32 here throws FormatException or OverflowException on
        /// bad text, so the text boxes must be checked first.
        /// </summary>
        private void SetDialogSettingsToPidInitMacro()
        {
            pidMacro.ModuleType = cmbModuleType.SelectedIndex;
            // The GENERIC module type always stores the WORD data type, whatever cmbDataType
            // shows.
            pidMacro.DataType = (cmbModuleType.SelectedIndex == (int)InitPidMacro.ModuleTypes.GENERIC) ? (int)InitPidMacro.DataTypes.WORD : cmbDataType.SelectedIndex;
            pidMacro.ControlAction = cmbControlAction.SelectedIndex;
            pidMacro.OperationMode = cmbOperationMode.SelectedIndex;

            // An index outside the enum, including -1 when nothing is selected, falls to the
            // default branch and is treated like ENABLE.
            switch ((InitPidMacro.IntegralMethod)cmbIntegralAction.SelectedIndex)
            {
                case InitPidMacro.IntegralMethod.DISABLE:
                    {
                        // Selecting DISABLE stores 0 in this flag, and every other choice stores
                        // 1.
                        pidMacro.IntegralStartCoefficientDisable = 0;
                        if (cmbProportionalStatus.SelectedIndex == (int)InitPidMacro.ProportionalBandStatus.DISABLE ||
                            cmbProportionalStatus.SelectedIndex == (int)InitPidMacro.ProportionalBandStatus.PV_DEVIATION)
                        {
                            pidMacro.IntegralStartCoefficientValue = Convert.ToInt32(txtIntegralActionPercentage.Text);
                        }
                        else
                        {
                            // For proportional band statuses other than DISABLE and PV_DEVIATION,
                            // the percentage is shifted up by 10000 to carry the status in the
                            // same value. For example, "30" is stored as 10030, while with
                            // PV_DEVIATION it stays 30.
                            pidMacro.IntegralStartCoefficientValue = Convert.ToInt32(txtIntegralActionPercentage.Text) + 10000;
                        }
                        break;
                    }
                case InitPidMacro.IntegralMethod.ENABLE:
                default:
                    {
                        pidMacro.IntegralStartCoefficientDisable = 1;
                        break;
                    }
            }

            // The set point is read in NORMAL, NORMAL_TUNE and SET_POINT_ONLY. Sampling and
            // control periods are read in NORMAL and NORMAL_TUNE only, and the gains and times in
            // NORMAL only.
            if (cmbOperationMode.SelectedIndex == (int)InitPidMacro.OperationModes.NORMAL ||
                cmbOperationMode.SelectedIndex == (int)InitPidMacro.OperationModes.NORMAL_TUNE ||
                cmbOperationMode.SelectedIndex == (int)InitPidMacro.OperationModes.SET_POINT_ONLY)
            {
                pidMacro.SetPoint = Convert.ToInt32(txtPidSetPoint.Text);
            }

            if (cmbOperationMode.SelectedIndex == (int)InitPidMacro.OperationModes.NORMAL ||
                cmbOperationMode.SelectedIndex == (int)InitPidMacro.OperationModes.NORMAL_TUNE)
            {
                pidMacro.SamplingPeriod = Convert.ToInt32(txtPidSamplingPeriod.Text);
                pidMacro.ControlPeriod = Convert.ToInt32(txtPidControlPeriod.Text); ;
            }

            if (cmbOperationMode.SelectedIndex == (int)InitPidMacro.OperationModes.NORMAL)
            {
                pidMacro.ProportionalGain = Convert.ToInt32(txtPidProportionalGain.Text);
                // An unchecked integral time box stores 0 instead of reading the text, so the text
                // may hold anything in that case.
                if (chkPidIntegralTime.Checked)
                {
                    pidMacro.IntegralTime = Convert.ToInt32(txtPidIntegralTime.Text);
                }
                else
                {
                    pidMacro.IntegralTime = 0;
                }

                if (chkPidDerivativeTime.Checked)
                {
                    pidMacro.DerivativeTime = Convert.ToInt32(txtPidDerivativeTime.Text);
                }
                else
                {
                    pidMacro.DerivativeTime = 0;
                }
            }

            // The derivative gain is written in every operation mode.
            pidMacro.DerivativeGain = Convert.ToInt32(txtPidDerivativeGain.Text);

            // The tuning modes that combine tuning with normal control write all four auto-tuning
            // values, while plain TUNE writes only the auto-tuning set point.
            if (cmbOperationMode.SelectedIndex == (int)InitPidMacro.OperationModes.TUNE_NORMAL ||
                cmbOperationMode.SelectedIndex == (int)InitPidMacro.OperationModes.NORMAL_TUNE)
            {
                pidMacro.ATSetPoint = Convert.ToInt32(txtAtSetPoint.Text);
                pidMacro.ATSamplingPeriod = Convert.ToInt32(txtAtSamplingPeriod.Text);
                pidMacro.ATControlPeriod = Convert.ToInt32(txtAtControlPeriod.Text);
                pidMacro.ATOutputVariable = Convert.ToInt32(txtAtOutputManipulatedVariable.Text);
            }
            else if (cmbOperationMode.SelectedIndex == (int)InitPidMacro.OperationModes.TUNE)
            {
                pidMacro.ATSetPoint = Convert.ToInt32(this.txtAtSetPoint.Text);

            }

            int linearConvertValue;

            // The stored value combines two choices: the proportional band status (PV_ENABLE or
            // PV_DEVIATION, or anything else) and whether linear conversion is enabled. For
            // example, PV_ENABLE with conversion on gives PVSV_ENABLE_LC, and DISABLE with
            // conversion off gives LC_DISABLE.
            if (cmbProportionalStatus.SelectedIndex == (int)InitPidMacro.ProportionalBandStatus.PV_ENABLE ||
                  cmbProportionalStatus.SelectedIndex == (int)InitPidMacro.ProportionalBandStatus.PV_DEVIATION)
            {
                linearConvertValue = (cmbLinearConversion.SelectedIndex == (int)InitPidMacro.LinearConversion.ENABLE) ? (int)InitPidMacro.LinearConversionValues.PVSV_ENABLE_LC :
                                       (int)InitPidMacro.LinearConversionValues.PV_ENABLE;
            }
            else
            {
                linearConvertValue = (cmbLinearConversion.SelectedIndex == (int)InitPidMacro.LinearConversion.ENABLE) ? (int)InitPidMacro.LinearConversionValues.LC_ENABLE :
                                        (int)InitPidMacro.LinearConversionValues.LC_DISABLE;
            }
            pidMacro.LinearConversionValue = linearConvertValue;

            // The conversion bounds are only written when linear conversion is enabled. Otherwise
            // the stored maximum and minimum keep their earlier values.
            if (cmbLinearConversion.SelectedIndex == (int)InitPidMacro.LinearConversion.ENABLE)
            {
                pidMacro.ConversionMaximumValue = Convert.ToInt32(txtLinearConvMaxValue.Text);
                pidMacro.ConversionMinimumValue = Convert.ToInt32(txtLinearConvMinValue.Text);
            }
            pidMacro.InputFilterCoefficient = Convert.ToInt32(txtInputFilterCoefficient.Text);
            pidMacro.HighAlarmValue = Convert.ToInt32(txtHighAlarmValue.Text);
            pidMacro.LowAlarmValue = Convert.ToInt32(txtLowAlarmValue.Text);
			pidMacro.OutputLimitEnable = cmbManipulatedVariableLimit.SelectedIndex;

            // Every branch of this switch sets OutputLimitEnable again, so the value assigned on
            // the line above is always replaced. Unknown indexes fall through to the disabled
            // case.
            switch ((OutputLimit)cmbManipulatedVariableLimit.SelectedIndex)
            {
                case OutputLimit.DISABLE: // Disable
                default:
                {
                    pidMacro.OutputLimitEnable = (int)InitPidMacro.OutputLimitEnables.LIMIT_DISABLE;
                    break;
                }
                case OutputLimit.ENABLE: // Enable
				{
					pidMacro.OutputLimitEnable = (int)InitPidMacro.OutputLimitEnables.LIMIT_ENABLE;
                    pidMacro.OutputUpperLimit = Convert.ToInt32(txtUpperLimit.Text);
					pidMacro.OutputLowerLimit = Convert.ToInt32(txtLowerLimit.Text);
					break;
				}
				case OutputLimit.ENABLE_PERCENTAGE:
                { // Enable (percentage)
                    pidMacro.OutputLimitEnable = (int)InitPidMacro.OutputLimitEnables.LIMIT_ENABLE_PERCENTAGE;
					// The percentage limit stores only the upper limit, shifted by 10000, so "80"
					// becomes 10080. The lower limit is left unchanged.
					pidMacro.OutputUpperLimit = Convert.ToInt32(txtUpperLimit.Text) + 10000;
					break;
				}
            }
			
			pidMacro.AutoManualMode = cmbAutoMode.SelectedIndex;
			// The manual output value is read only in MANUAL mode.
			if (cmbAutoMode.SelectedIndex == (int)InitPidMacro.AutoManualModes.MANUAL)
			{
				pidMacro.ManualModeValue = Convert.ToInt32(txtManualOutput.Text);
			}

			// The band offset is read only for the PV_ENABLE and PV_DEVIATION statuses, the same
			// pair that selects the PV branch of the linear conversion value above.
			if (cmbProportionalStatus.SelectedIndex == (int)InitPidMacro.ProportionalBandStatus.PV_ENABLE ||
                cmbProportionalStatus.SelectedIndex == (int)InitPidMacro.ProportionalBandStatus.PV_DEVIATION)
			{
				pidMacro.ProportionalBandOffset = Convert.ToInt32(txtProportionalBandOffset.Text);
			}
        }

        /// <summary>
        /// Attaches text-resource key strings to the three operand-grid columns through their Tag
        /// property, found by column name.
        /// </summary>
        private void AssignTagValuesToGridColumns()
        {
            grdViewOperandSetup.Columns["colTagName"].Tag = "TXT=TAG_NAME_0;";
            grdViewOperandSetup.Columns["colAllocationNo"].Tag = "TXT=ALLOCATION_NO_0;";
            grdViewOperandSetup.Columns["colComment"].Tag = "TXT=COMMENT_0;";
        }

        /// <summary>
        /// Loads operands and settings into pidMacro, then refreshes the grid and the controls. A
        /// null or empty operand list returns at once. An empty CommunicationData array also
        /// returns, but a null array only skips the settings step.
        /// </summary>
        public void LoadSymbol(List<OperandStruct> a_OperandStructList, String[] CommunicationData)
        {
            if (a_OperandStructList == null || a_OperandStructList.Count == 0)
            {
                return;
            }

            if (CommunicationData != null && CommunicationData.Length == 0)
            {
                return;
            }

            // Load Operand List
            for (int i = 0; i < 3; i++)
            {
                // Reads list entries 1 to 3 and skips entry 0, so the list must hold at least four
                // items or indexing throws. Each allocation number is turned into a tag name
                // through the symbol table.
                pidMacro.Operand[i] = symbolTable.GetTagName(a_OperandStructList[i + 1].AllocationNumber);
            }

            if (CommunicationData != null)
            {
                for (int i = 0; i < CommunicationData.Length; ++i)
                {
                    // Empty or null strings leave the existing Setting entry unchanged.
                    if (!String.IsNullOrEmpty(CommunicationData[i]))
                    {
                        // Index 7 is clamped into two bands, 1 to 100 and 10001 to 10100.
                        // Examples: "0" gives 1, "55" stays 55, "500" gives 100, "10020" stays
                        // 10020, and "20000" gives 100. This clamping happens after the
                        // conversion, so non-numeric text still throws.
                        if (i == 7)
                        {
                            int offset = Convert.ToInt32(CommunicationData[i]);
                            if (offset < 1)
                            {
                                pidMacro.Setting[7] = 1;
                            }
                            else if (1 <= offset && offset <= 100)
                            {
                                pidMacro.Setting[7] = offset;
                            }
                            else if (100 < offset && offset < 10001)
                            {
                                pidMacro.Setting[7] = 100;
                            }
                            else if (10001 <= offset && offset <= 10100)
                            {
                                pidMacro.Setting[7] = offset;
                            }
                            else
                            {
                                pidMacro.Setting[7] = 100;
                            }
                        }
                        else
                        {
                            // Each other index is parsed as is, so the Setting array must be at
                            // least as long as CommunicationData.
                            pidMacro.Setting[i] = Convert.ToInt32(CommunicationData[i]);
                        }
                    }
                }
            }
            // Load the grid with "S1", "S2", "S3".
            SetOperandGrid();

            // Set Macro data to dialog controls.
            SetPidInitMacroToDialogSettings();
        }

        /// <summary>
        /// Adds the S1 to S3 rows only when the grid is empty, because both the Load handler and
        /// LoadSymbol call this method and a second call would otherwise add duplicate rows.
        /// </summary>
        private void SetOperandGrid()
        {
            if (grdViewOperandSetup.Rows.Count > 0)
                return;

            for (int i = 0; i < 3; i++)
                grdViewOperandSetup.Rows.Add(GetGridRow());

            // Sizes the grid to fit its rows exactly. With the three 18-pixel rows from GetGridRow
            // and a 23-pixel header, the height is 3 × 18 + 23 = 77.
            grdViewOperandSetup.Height = (grdViewOperandSetup.Rows.Count * grdViewOperandSetup.Rows[0].Height) + grdViewOperandSetup.ColumnHeadersHeight;

            // Column 0 of each row carries the fixed operand label.
            grdViewOperandSetup[0, 0].Value = "S1";
            grdViewOperandSetup[0, 1].Value = "S2";
            grdViewOperandSetup[0, 2].Value = "S3";
        }

        /// <summary>
        /// Builds a grid row with a fixed height of 18 that the user cannot resize. If setting
        /// either property throws, a message box shows the error and the row is still returned.
        /// </summary>
        private DataGridViewRow GetGridRow()
        {
            DataGridViewRow dgRow = new DataGridViewRow();
            try
            {
                dgRow.Resizable = DataGridViewTriState.False;
                dgRow.Height = 18;            
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message.ToString());
            }
            return dgRow;
        }

        /// <summary>
        /// Copies Setting entries 0 to 28 into the rung element as decimal strings, so Setting must
        /// hold at least 29 entries.
        /// </summary>
        private void MemberVariableToRungElementData()
        {
            for (int index = 0; index < 29; ++index)
            {
                rungElement.SetCommunicationData(index, pidMacro.Setting[index].ToString());
            }
        }

        /// <summary>
        /// Rebuilds the communicationData field as a fresh array sized by the rung element's item
        /// count, so any earlier array is replaced rather than filled in.
        /// </summary>
        private void CommunicationDataListToStrings()
        {
            int commDataCount = rungElement.GetCommunicationDataItemsInContainer();
            communicationData = new String[commDataCount];
            for (int count = 0; count < commDataCount; count++)
            {
                communicationData[count] = rungElement.GetCommunicationData(count);
            }
        }

        /// <summary>
        /// Returns false after focusing the box, when it can take focus, and showing one error
        /// dialog. An empty box gives the "not assigned" message, and text rejected by
        /// IsDigitString gives the invalid-format message with that text.
        /// </summary>
        private bool IsInputValueValid(TextBox txtEdit)
        {
            if (txtEdit.Text.Length == 0)
            {
                if (txtEdit.CanFocus)
                    txtEdit.Focus();

                string message = xmlResourceManager.GetMLString("IDS_OPERANDERROR_003", "Preset value is not assigned");
                string caption = xmlResourceManager.GetMLString("IDS_Error", "Error");
                MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            // The empty check runs first, so empty text never reaches IsDigitString.
            if (!Globals.Functions.GlobalFunctions.IsDigitString(txtEdit.Text))
            {
                if (txtEdit.CanFocus)
                    txtEdit.Focus();

                string message = string.Format(xmlResourceManager.GetMLString("IDS_CONSTANT_INVALID_FORMAT", "{0} is not valid for constant value."), txtEdit.Text);
                string caption = xmlResourceManager.GetMLString("IDS_Error", "Error");
                MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Checks the text boxes in a fixed order and stops at the first failure. Only one error
        /// dialog is shown, and focus lands on that first bad box.
        /// </summary>
        private bool IsAllValueValid()
        {
            if (!IsInputValueValid(txtIntegralActionPercentage))
            {
                return false;
            }
            // Set point checking covers four modes, including TUNE_NORMAL. The periods are skipped
            // only for SET_POINT_ONLY inside this group.
            if (cmbOperationMode.SelectedIndex == (int)InitPidMacro.OperationModes.NORMAL ||
                    cmbOperationMode.SelectedIndex == (int)InitPidMacro.OperationModes.NORMAL_TUNE ||
                    cmbOperationMode.SelectedIndex == (int)InitPidMacro.OperationModes.TUNE_NORMAL ||
                    cmbOperationMode.SelectedIndex == (int)InitPidMacro.OperationModes.SET_POINT_ONLY)
            {
                if (!IsInputValueValid(txtPidSetPoint))
                {
                    return false;
                }
                if (!(cmbOperationMode.SelectedIndex == (int)InitPidMacro.OperationModes.SET_POINT_ONLY))
                {
                    if (!IsInputValueValid(txtPidSamplingPeriod))
                    {
                        return false;
                    }
                    if (!IsInputValueValid(txtPidControlPeriod))
                    {
                        return false;
                    }
                }
                if (cmbOperationMode.SelectedIndex == (int)InitPidMacro.OperationModes.NORMAL)
                {
                    if (!IsInputValueValid(txtPidProportionalGain))
                    {
                        return false;
                    }
                    // Both time boxes are checked in NORMAL mode whether or not their checkboxes
                    // are ticked.
                    if (!IsInputValueValid(txtPidIntegralTime))
                    {
                        return false;
                    }
                    if (!IsInputValueValid(txtPidDerivativeTime))
                    {
                        return false;
                    }
                }
            }
            // The derivative gain is checked in every mode, just as it is always parsed.
            if (!IsInputValueValid(txtPidDerivativeGain))
            {
                return false;
            }
            if (cmbOperationMode.SelectedIndex == (int)InitPidMacro.OperationModes.TUNE_NORMAL ||
                    cmbOperationMode.SelectedIndex == (int)InitPidMacro.OperationModes.NORMAL_TUNE)
            {
                if (!IsInputValueValid(txtAtSetPoint))
                {
                    return false;
                }
                if (!IsInputValueValid(txtAtSamplingPeriod))
                {
                    return false;
                }
                if (!IsInputValueValid(txtAtControlPeriod))
                {
                    return false;
                }
                if (!IsInputValueValid(txtAtOutputManipulatedVariable))
                {
                    return false;
                }
            }
            else if (cmbOperationMode.SelectedIndex == (int)InitPidMacro.OperationModes.TUNE)
            {
                if (!IsInputValueValid(txtAtSetPoint))
                {
                    return false;
                }

            }
            if (cmbLinearConversion.SelectedIndex == (int)InitPidMacro.LinearConversion.ENABLE)
            {
                if (!IsInputValueValid(txtLinearConvMaxValue))
                {
                    return false;
                }
                if (!IsInputValueValid(txtLinearConvMinValue))
                {
                    return false;
                }
            }
            if (!IsInputValueValid(txtInputFilterCoefficient))
            {
                return false;
            }
            if (!IsInputValueValid(txtHighAlarmValue))
            {
                return false;
            }
            if (!IsInputValueValid(txtLowAlarmValue))
            {
                return false;
            }
            // The upper limit is checked for any limit index other than LIMIT_DISABLE, and the
            // lower limit only for LIMIT_ENABLE. This matches the percentage case, which reads
            // only the upper limit.
            if (cmbManipulatedVariableLimit.SelectedIndex != (int)InitPidMacro.OutputLimitEnables.LIMIT_DISABLE)
            {
                if (!IsInputValueValid(txtUpperLimit))
                {
                    return false;
                }
            }            
            if (cmbManipulatedVariableLimit.SelectedIndex == (int)InitPidMacro.OutputLimitEnables.LIMIT_ENABLE)
            {
                if (!IsInputValueValid(txtLowerLimit))
                {
                    return false;
                }
            }
            if (cmbAutoMode.SelectedIndex == (int)InitPidMacro.AutoManualModes.MANUAL)
            {
                if (!IsInputValueValid(txtManualOutput))
                {
                    return false;
                }
            }            
            // The band offset is checked under the same two statuses that make it get parsed.
            if (cmbProportionalStatus.SelectedIndex == (int)InitPidMacro.ProportionalBandStatus.PV_ENABLE ||
                cmbProportionalStatus.SelectedIndex == (int)InitPidMacro.ProportionalBandStatus.PV_DEVIATION)
            {
                if (!IsInputValueValid(txtProportionalBandOffset))
                {
                    return false;
                }
            }
            return true;
        }

        #endregion

        /// <summary>
        /// Builds one range string and shows it on the set point, alarm and auto-tuning set point
        /// labels. With linear conversion enabled, it uses the min and max text as typed, without
        /// checking it. Otherwise the range starts at 0, and its maximum constant depends on
        /// whether the module type is GENERIC.
        /// </summary>
        private void UpdateLinearConvRange()
        {
            string range;
            if (cmbLinearConversion.SelectedIndex == (int)InitPidMacro.LinearConversion.ENABLE)
            {
                range = string.Format(this.xmlResourceManager.GetMLString("IDS_CONSTANT_RANGE_FORMAT"), txtLinearConvMinValue.Text, txtLinearConvMaxValue.Text);
            }
            else
            {
                if (cmbModuleType.SelectedIndex == (int)InitPidMacro.ModuleTypes.GENERIC)
                {
                    range = string.Format(this.xmlResourceManager.GetMLString("IDS_CONSTANT_RANGE_FORMAT"), 0, LINEAR_CONVERSION_DEFAULT_MAX);
                }
                else
                {
                    range = string.Format(this.xmlResourceManager.GetMLString("IDS_CONSTANT_RANGE_FORMAT"), 0, LINEAR_CONVERSION_DEFAULT_MAX2);
                }
            }
            lblPidSetPointRange.Text = range;
            lblHoghAlarmValueRange.Text = range;
            lblLowAlarmValueRange.Text = range;
            lblAtSetPointRange.Text = range;
        }

        /// <summary>
        /// The grid is built before the macro values are pushed into the controls. The FC6A
        /// relabelling runs last, so it overrides the module type label text.
        /// </summary>
        private void PIDSTDialog_Load(object sender, EventArgs e)
        {
            // Set grid and Operand by default.
            SetOperandGrid();

            // Set Macro data to dialog controls.
            SetPidInitMacroToDialogSettings();
            if (Globals.Functions.GlobalFunctions.IsFC6A(Globals.Functions.GlobalFunctions.PLCType))
            {
                SetPidControlsForFC6ADialog();
            }
        }

        /// <summary>
        /// For FC6A targets, relabels the module type control as an input range and hides its
        /// comment box.
        /// </summary>
        private void SetPidControlsForFC6ADialog()
        {
            lblModuleType.Text = this.xmlResourceManager.GetMLString("PID_INPUT_RANGE_0", "Input Range:");
            txtModuleTypeComment.Visible = false;
        }

        /// <summary>
        /// Makes the seven value boxes use only the signed key filter. Both handlers are removed
        /// first, since removing a handler that is not attached does nothing. That way, repeated
        /// calls or switching between data types never stack handlers or leave both filters active
        /// at once.
        /// </summary>
        private void SetEventsForIntegerDataType()
        {
            txtPidSetPoint.KeyPress -= new KeyPressEventHandler(HandlePositiveInteger_KeyPress);
            txtAtSetPoint.KeyPress -= new KeyPressEventHandler(HandlePositiveInteger_KeyPress);
            txtLinearConvMaxValue.KeyPress -= new KeyPressEventHandler(HandlePositiveInteger_KeyPress);
            txtLinearConvMinValue.KeyPress -= new KeyPressEventHandler(HandlePositiveInteger_KeyPress);
            txtHighAlarmValue.KeyPress -= new KeyPressEventHandler(HandlePositiveInteger_KeyPress);
            txtLowAlarmValue.KeyPress -= new KeyPressEventHandler(HandlePositiveInteger_KeyPress);
            txtProportionalBandOffset.KeyPress -= new KeyPressEventHandler(HandlePositiveInteger_KeyPress);

            txtPidSetPoint.KeyPress -= new KeyPressEventHandler(HandleSignedInteger_KeyPress);
            txtAtSetPoint.KeyPress -= new KeyPressEventHandler(HandleSignedInteger_KeyPress);
            txtLinearConvMaxValue.KeyPress -= new KeyPressEventHandler(HandleSignedInteger_KeyPress);
            txtLinearConvMinValue.KeyPress -= new KeyPressEventHandler(HandleSignedInteger_KeyPress);
            txtHighAlarmValue.KeyPress -= new KeyPressEventHandler(HandleSignedInteger_KeyPress);
            txtLowAlarmValue.KeyPress -= new KeyPressEventHandler(HandleSignedInteger_KeyPress); 
            txtProportionalBandOffset.KeyPress -= new KeyPressEventHandler(HandleSignedInteger_KeyPress);

            txtPidSetPoint.KeyPress += new KeyPressEventHandler(HandleSignedInteger_KeyPress);
            txtAtSetPoint.KeyPress += new KeyPressEventHandler(HandleSignedInteger_KeyPress);
            txtLinearConvMaxValue.KeyPress += new KeyPressEventHandler(HandleSignedInteger_KeyPress);
            txtLinearConvMinValue.KeyPress += new KeyPressEventHandler(HandleSignedInteger_KeyPress);
            txtHighAlarmValue.KeyPress += new KeyPressEventHandler(HandleSignedInteger_KeyPress);
            txtLowAlarmValue.KeyPress += new KeyPressEventHandler(HandleSignedInteger_KeyPress);
            txtProportionalBandOffset.KeyPress += new KeyPressEventHandler(HandleSignedInteger_KeyPress);
        }

        /// <summary>
        /// This mirrors SetEventsForIntegerDataType: it clears both filters from the same seven
        /// boxes and then attaches only the positive-integer filter.
        /// </summary>
        private void SetEventsForWordDataType()
        {
            txtPidSetPoint.KeyPress -= new KeyPressEventHandler(HandleSignedInteger_KeyPress);
            txtAtSetPoint.KeyPress -= new KeyPressEventHandler(HandleSignedInteger_KeyPress);
            txtLinearConvMaxValue.KeyPress -= new KeyPressEventHandler(HandleSignedInteger_KeyPress);
            txtLinearConvMinValue.KeyPress -= new KeyPressEventHandler(HandleSignedInteger_KeyPress);
            txtHighAlarmValue.KeyPress -= new KeyPressEventHandler(HandleSignedInteger_KeyPress);
            txtLowAlarmValue.KeyPress -= new KeyPressEventHandler(HandleSignedInteger_KeyPress);
            txtProportionalBandOffset.KeyPress -= new KeyPressEventHandler(HandleSignedInteger_KeyPress);

            txtPidSetPoint.KeyPress -= new KeyPressEventHandler(HandlePositiveInteger_KeyPress);
            txtAtSetPoint.KeyPress -= new KeyPressEventHandler(HandlePositiveInteger_KeyPress);
            txtLinearConvMaxValue.KeyPress -= new KeyPressEventHandler(HandlePositiveInteger_KeyPress);
            txtLinearConvMinValue.KeyPress -= new KeyPressEventHandler(HandlePositiveInteger_KeyPress);
            txtHighAlarmValue.KeyPress -= new KeyPressEventHandler(HandlePositiveInteger_KeyPress);
            txtLowAlarmValue.KeyPress -= new KeyPressEventHandler(HandlePositiveInteger_KeyPress);
            txtProportionalBandOffset.KeyPress -= new KeyPressEventHandler(HandlePositiveInteger_KeyPress);

            txtPidSetPoint.KeyPress += new KeyPressEventHandler(HandlePositiveInteger_KeyPress);
            txtAtSetPoint.KeyPress += new KeyPressEventHandler(HandlePositiveInteger_KeyPress);
            txtLinearConvMaxValue.KeyPress += new KeyPressEventHandler(HandlePositiveInteger_KeyPress);
            txtLinearConvMinValue.KeyPress += new KeyPressEventHandler(HandlePositiveInteger_KeyPress);
            txtHighAlarmValue.KeyPress += new KeyPressEventHandler(HandlePositiveInteger_KeyPress);
            txtLowAlarmValue.KeyPress += new KeyPressEventHandler(HandlePositiveInteger_KeyPress);
            txtProportionalBandOffset.KeyPress += new KeyPressEventHandler(HandlePositiveInteger_KeyPress);
        }
    }
}
