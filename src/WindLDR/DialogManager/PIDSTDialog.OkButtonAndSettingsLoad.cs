/*
 * Moves a PID instruction's settings between the stored macro object `pidMacro` and this dialog's
 * operand grid, combo boxes and text boxes. `SetPidInitMacroToDialogSettings` fills the controls
 * from `pidMacro`. For each of the three operand rows it calls `GridEditText` so the
 * allocation-number and comment columns match the symbol table. `btnOK_Click` goes the other way:
 * it checks that the PLC supports the instruction, commits the grid operands, writes the controls
 * back into `pidMacro`, then runs range checks picked by the current combo selections. The first
 * failing check shows its message, focuses the offending box and sets `DialogResult` to None,
 * which keeps the form open. Only when every check passes does it mark the macro, push the data to
 * the rung element and symbol references, and close with OK.
 */
using System;
using System.Windows.Forms;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.DataClasses.Instructions.MacroInstructions;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Structures;

namespace WindLDR.DialogManager
{
	public partial class PIDSTDialog : Form
    {
        #region Dialog Events

        /// <summary>
        /// Checks run in a fixed order and the handler stops at the first failure, so the user sees
        /// one message at a time, starting with the earliest failing field.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            string invalidNumberMessage;
            // The instruction code is the data-text part of the form's `Tag`, converted to an int.
            // The same code is used again at the end for the symbol references.
            if (!HelperFunctions.IsInstructionValidForPLC(Convert.ToInt32(GlobalFunctions.GetTextPart(this.Tag.ToString(),
                TextPart.DATA_TEXT))))
            {
                string messageText = xmlResourceManager.GetMLString("INVALID_INSTRUCTION_MESSAGE_0", "Instruction is invalid for this PLC");
                string messageCaption = xmlResourceManager.GetMLString("IDS_Error", "Error");
                MessageBox.Show(messageText, messageCaption, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                // Setting None on a modal form cancels the close that the OK click would otherwise
                // cause, so the user can correct the input.
                DialogResult = DialogResult.None;
                return;
            }
            // Clears selection on column 1 of the three operand rows before `AddOperands` reads
            // them.
            for (int k = 0; k < 3; k++)
            {
                var c = this.grdViewOperandSetup[1, k];
                c.Selected = false;

            }

            // Unlike the checks that follow, this early return does not reset `DialogResult` here.
            if(!AddOperands())
            {
                return;
            }

            //validate value to be set
            if (!IsAllValueValid())
            {
                DialogResult = DialogResult.None;
                return;
            }

            // The `Is...Valid` checks below take no dialog values and are called on `pidMacro`.
            // They therefore test what this call has just stored, so it must run before them.
            SetDialogSettingsToPidInitMacro();

            // One message string is shared by every check. A failing check fills it through the
            // ref parameter, and that text is what the message box shows.
            invalidNumberMessage = String.Empty;
            if (!pidMacro.IsIntegralStartCoefficientValid(ref invalidNumberMessage))
            {
                // The `CanFocus` guard skips select and focus when the box is hidden or disabled,
                // but the error is still shown and the close is still cancelled.
                if (txtIntegralActionPercentage.CanFocus)
                {
                    txtIntegralActionPercentage.SelectAll();
                    txtIntegralActionPercentage.Focus();
                }
                MessageBox.Show(invalidNumberMessage, Text,
                    MessageBoxButtons.OK, MessageBoxIcon.Stop);
                DialogResult = DialogResult.None;
                return;
            }

            // Conversion max and min are validated only when linear conversion is set to index 1.
            // With index 0 their boxes are ignored.
            if (cmbLinearConversion.SelectedIndex == 1)
            {
                if (!pidMacro.IsLinearConversionMaxValid(ref invalidNumberMessage))
                {
                    if (txtLinearConvMaxValue.CanFocus)
                    {
                        txtLinearConvMaxValue.SelectAll();
                        txtLinearConvMaxValue.Focus();
                    }
                    MessageBox.Show(invalidNumberMessage, Text,
                        MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    DialogResult = DialogResult.None;
                    return;
                }

                if (!pidMacro.IsLinearConversionMinValid(ref invalidNumberMessage))
                {
                    if (txtLinearConvMinValue.CanFocus)
                    {
                        txtLinearConvMinValue.SelectAll();
                        txtLinearConvMinValue.Focus();
                    }
                    MessageBox.Show(invalidNumberMessage, Text,
                        MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    DialogResult = DialogResult.None;
                    return;
                }
            }

            // Operation modes 0, 1 and 3 validate the PID set point. Modes 0 and 1 also validate
            // sampling and control periods, and only mode 0 validates gain, integral time and
            // derivative time. These boxes are focused without a `CanFocus` check.
            if ((cmbOperationMode.SelectedIndex == 0) ||
                (cmbOperationMode.SelectedIndex == 1) ||
                (cmbOperationMode.SelectedIndex == 3))
            {
                if (!pidMacro.IsSetPointValid(ref invalidNumberMessage))
                {
                    txtPidSetPoint.SelectAll();
                    txtPidSetPoint.Focus();
                    MessageBox.Show(invalidNumberMessage, Text,
                        MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    DialogResult = DialogResult.None;
                    return;
                }

                if (cmbOperationMode.SelectedIndex != 3)
                {
                    if (!pidMacro.IsSamplingPeriodValid(ref invalidNumberMessage))
                    {
                        txtPidSamplingPeriod.SelectAll();
                        txtPidSamplingPeriod.Focus();
                        MessageBox.Show(invalidNumberMessage, Text,
                            MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        DialogResult = DialogResult.None;
                        return;
                    }

                    if (!pidMacro.IsControlPeriodValid(ref invalidNumberMessage))
                    {
                        txtPidControlPeriod.SelectAll();
                        txtPidControlPeriod.Focus();
                        MessageBox.Show(invalidNumberMessage, Text,
                            MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        DialogResult = DialogResult.None;
                        return;
                    }
                }

                if (cmbOperationMode.SelectedIndex == 0)
                {
                    if (!pidMacro.IsProportionalGainValid(ref invalidNumberMessage))
                    {
                        txtPidProportionalGain.SelectAll();
                        txtPidProportionalGain.Focus();
                        MessageBox.Show(invalidNumberMessage, Text,
                            MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        DialogResult = DialogResult.None;
                        return;
                    }

                    if (!pidMacro.IsIntegralTimeValid(ref invalidNumberMessage))
                    {
                        if (txtPidIntegralTime.CanFocus)
                        {
                            txtPidIntegralTime.SelectAll();
                            txtPidIntegralTime.Focus();
                        }
                        MessageBox.Show(invalidNumberMessage, Text,
                            MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        DialogResult = DialogResult.None;
                        return;
                    }

                    if (!pidMacro.IsDerivativeTimeValid(ref invalidNumberMessage))
                    {
                        if (txtPidDerivativeTime.CanFocus)
                        {
                            txtPidDerivativeTime.SelectAll();
                            txtPidDerivativeTime.Focus();
                        }
                        MessageBox.Show(invalidNumberMessage, Text,
                            MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        DialogResult = DialogResult.None;
                        return;
                    }
                }
            }

            // Derivative gain is validated whatever the operation mode.
            if (!pidMacro.IsDerivativeGainValid(ref invalidNumberMessage))
            {
                if (txtPidDerivativeGain.CanFocus)
                {
                    txtPidDerivativeGain.SelectAll();
                    txtPidDerivativeGain.Focus();
                }
                MessageBox.Show(invalidNumberMessage, Text,
                    MessageBoxButtons.OK, MessageBoxIcon.Stop);
                DialogResult = DialogResult.None;
                return;
            }

            // Modes 1 and 2 validate all four auto-tuning fields, mode 4 validates only the AT set
            // point, and mode 3 repairs an invalid AT set point instead of rejecting it.
            if ((cmbOperationMode.SelectedIndex == 2) || (cmbOperationMode.SelectedIndex == 1))
            {
                if (!pidMacro.IsATSetPointValid(ref invalidNumberMessage))
                {
                    if (txtAtSetPoint.CanFocus)
                    {
                        txtAtSetPoint.SelectAll();
                        txtAtSetPoint.Focus();
                    }
                    MessageBox.Show(invalidNumberMessage, Text,
                        MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    DialogResult = DialogResult.None;
                    return;
                }

                if (!pidMacro.IsATSamplingPeriodValid(ref invalidNumberMessage))
                {
                    if (txtAtSamplingPeriod.CanFocus)
                    {
                        txtAtSamplingPeriod.SelectAll();
                        txtAtSamplingPeriod.Focus();
                    }
                    MessageBox.Show(invalidNumberMessage, Text,
                        MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    DialogResult = DialogResult.None;
                    return;
                }

                if (!pidMacro.IsATControlPeriodValid(ref invalidNumberMessage))
                {
                    if (txtAtControlPeriod.CanFocus)
                    {
                        txtAtControlPeriod.SelectAll();
                        txtAtControlPeriod.Focus();
                    }
                    MessageBox.Show(invalidNumberMessage, Text,
                        MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    DialogResult = DialogResult.None;
                    return;
                }

                if (!pidMacro.IsATOutputVariableValid(ref invalidNumberMessage))
                {
                    if (txtAtOutputManipulatedVariable.CanFocus)
                    {
                        txtAtOutputManipulatedVariable.SelectAll();
                        txtAtOutputManipulatedVariable.Focus();
                    }
                    MessageBox.Show(invalidNumberMessage, Text,
                        MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    DialogResult = DialogResult.None;
                    return;
                }
            }
            else if (cmbOperationMode.SelectedIndex == 4)
            {
                if (!pidMacro.IsATSetPointValid(ref invalidNumberMessage))
                {
                    if (txtAtSetPoint.CanFocus)
                    {
                        txtAtSetPoint.SelectAll();
                        txtAtSetPoint.Focus();
                    }
                    MessageBox.Show(invalidNumberMessage, Text,
                        MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    DialogResult = DialogResult.None;
                    return;
                }
            }
            else if (cmbOperationMode.SelectedIndex == 3)
            {
                // In mode 3 a failing AT set point is replaced rather than reported. With linear
                // conversion on it takes the conversion max text, otherwise the default set-point
                // constant. No message is shown and checking continues.
                if (!pidMacro.IsATSetPointValid(ref invalidNumberMessage))
                {
                    if (cmbLinearConversion.SelectedIndex == 1)
                    {
                        pidMacro.ATSetPoint = int.Parse(txtLinearConvMaxValue.Text);
                    }
                    else
                    {
                        pidMacro.ATSetPoint = int.Parse(SET_POINT_DEFAULT_VALUE);
                    }
                }
            }

            // The input filter coefficient and the high and low alarm values are checked in every
            // configuration.
            if (!pidMacro.IsInputFilterCoefficientValid(ref invalidNumberMessage))
            {
                if (txtInputFilterCoefficient.CanFocus)
                {
                    txtInputFilterCoefficient.SelectAll();
                    txtInputFilterCoefficient.Focus();
                }
                MessageBox.Show(invalidNumberMessage, Text,
                    MessageBoxButtons.OK, MessageBoxIcon.Stop);
                DialogResult = DialogResult.None;
                return;
            }

            if (!pidMacro.IsHighAlarmValueValid(ref invalidNumberMessage))
            {
                if (txtHighAlarmValue.CanFocus)
                {
                    txtHighAlarmValue.SelectAll();
                    txtHighAlarmValue.Focus();
                }
                MessageBox.Show(invalidNumberMessage, Text,
                    MessageBoxButtons.OK, MessageBoxIcon.Stop);
                DialogResult = DialogResult.None;
                return;
            }

            if (!pidMacro.IsLowAlarmValueValid(ref invalidNumberMessage))
            {
                if (txtLowAlarmValue.CanFocus)
                {
                    txtLowAlarmValue.SelectAll();
                    txtLowAlarmValue.Focus();
                }
                MessageBox.Show(invalidNumberMessage, Text,
                    MessageBoxButtons.OK, MessageBoxIcon.Stop);
                DialogResult = DialogResult.None;
                return;
            }

            // Limit indices 1 and 2 both validate the upper limit, but only index 1 validates the
            // lower limit. This matches the loader, which shows both limits for enable value 1 and
            // only the upper for 2.
            if (cmbManipulatedVariableLimit.SelectedIndex != 0)
            {
                if (!pidMacro.IsOutputUpperLimitValid(ref invalidNumberMessage))
                {
                    if (txtUpperLimit.CanFocus)
                    {
                        txtUpperLimit.SelectAll();
                        txtUpperLimit.Focus();
                    }
                    MessageBox.Show(invalidNumberMessage, Text,
                        MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    DialogResult = DialogResult.None;
                    return;
                }
            }

            if (cmbManipulatedVariableLimit.SelectedIndex == 1)
            {
                if (!pidMacro.IsOutputLowerLimitValid(ref invalidNumberMessage))
                {
                    if (txtLowerLimit.CanFocus)
                    {
                        txtLowerLimit.SelectAll();
                        txtLowerLimit.Focus();
                    }
                    MessageBox.Show(invalidNumberMessage, Text,
                        MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    DialogResult = DialogResult.None;
                    return;
                }
            }

            // Manual output is validated only when auto/manual mode index 1 is selected.
            if (cmbAutoMode.SelectedIndex == 1)
            {
                if (!pidMacro.IsManualModeValueValid(ref invalidNumberMessage))
                {
                    if (txtManualOutput.CanFocus)
                    {
                        txtManualOutput.SelectAll();
                        txtManualOutput.Focus();
                    }
                    MessageBox.Show(invalidNumberMessage, Text,
                        MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    DialogResult = DialogResult.None;
                    return;
                }
            }

            // The proportional band offset is validated only for proportional status 1 or 2.
            if ((cmbProportionalStatus.SelectedIndex == 1) ||
                (cmbProportionalStatus.SelectedIndex == 2))
            {
                if (!pidMacro.IsProportionalBandOffsetValid(ref invalidNumberMessage))
                {
                    if (txtProportionalBandOffset.CanFocus)
                    {
                        txtProportionalBandOffset.SelectAll();
                        txtProportionalBandOffset.Focus();
                    }
                    MessageBox.Show(invalidNumberMessage, Text,
                        MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    DialogResult = DialogResult.None;
                    return;
                }
            }

            // Reached only after every check has passed, so the macro is flagged and the data
            // committed only for a fully valid configuration. The three calls then copy member
            // values into the rung element data, turn the communication data list into strings,
            // and record symbol references for this instruction code.
            pidMacro.Fc5a = true;
            MemberVariableToRungElementData();
            CommunicationDataListToStrings();
            GetSymbolRef(symbolRefSource, Convert.ToInt32(GlobalFunctions.GetTextPart(this.Tag.ToString(),
                TextPart.DATA_TEXT)), communicationData);
            DialogResult = DialogResult.OK;
        }

        //############################################################
        /// Dialog Handling methods
        //Handling of Grid Events
        //############################################################

        private void GridEditText(int col, int row, string text)
        {
            // Only column 1 (operand name) of the first three rows drives the update. Column 2
            // receives the allocation number and column 3 the comment.
            if (col == 1)
            {
                if ((row == 0) || (row == 1) || (row == 2))
                {
                    // An empty or null name cell is looked up as an empty string.
                    string operandName = string.Empty;
                    if (grdViewOperandSetup.Rows[row].Cells[col].Value != null)
                    {
                        operandName = grdViewOperandSetup.Rows[row].Cells[col].Value.ToString();
                    }

                    // When the name is a known tag, its allocation number goes in column 2. If
                    // that number is longer than one character and starts with "U", column 2 is
                    // left blank instead.
                    ISymbol sym = symbolTable.GetSymbolFromTagName(operandName);
                    if (sym != null)
                    {
                        if ((sym.GetAllocationNumber().Length > 1) &&
                            sym.GetAllocationNumber().Substring(0, 1).Equals("U"))
                        {
                            grdViewOperandSetup.Rows[row].Cells[2].Value = string.Empty;
                        }
                        else
                        {
                            grdViewOperandSetup.Rows[row].Cells[2].Value = sym.GetAllocationNumber();
                        }
                        // Line breaks become a literal backslash-n so the comment fits one grid
                        // line, e.g. "Line1\r\nLine2" shows as "Line1\nLine2".
                        grdViewOperandSetup.Rows[row].Cells[3].Value = sym.GetComment().Replace("\r\n", "\\n");
                    }
                    else
                    {
                        // An unknown name is treated as the operand itself, such as a direct
                        // address or constant, so the typed text is copied to column 2 and the
                        // comment is cleared.
                        grdViewOperandSetup.Rows[row].Cells[2].Value = operandName;
                        grdViewOperandSetup.Rows[row].Cells[3].Value = string.Empty;
                    }

                    // Both branches above give column 2 a non-null value, so `ToString` has
                    // something to classify. Constant operands get a read-only comment cell.
                    if (GlobalFunctions.GetOperandType(this.grdViewOperandSetup.Rows[row].Cells[2].Value.ToString()) ==
                        EnumOperandTypes.Constant)
                    {
                        this.grdViewOperandSetup.Rows[row].Cells[3].ReadOnly = true;
                    }
                }
            }
        }

        #endregion

        #region Helper Functions which are called internally

        //############################################################
        //Helper Functions which are called internally
        //############################################################

        private void SetPidInitMacroToDialogSettings()
        {
            // Each of the three operands is written to column 1 only when non-null. `GridEditText`
            // then refreshes columns 2 and 3 from whatever column 1 holds, even for a null
            // operand.
            for (int operandIndex = 0; operandIndex < 3; operandIndex++)
            {
                if (pidMacro.Operand[operandIndex] != null)
                {
                    this.grdViewOperandSetup.Rows[operandIndex].Cells[1].Value = pidMacro.Operand[operandIndex];
                }

                GridEditText(1, operandIndex, string.Empty);
            }

            cmbModuleType.SelectedIndex = pidMacro.ModuleType;
            // Records the module type just loaded as the starting previous index.
            prevModuleTypeIndex = cmbModuleType.SelectedIndex;
            // For module type 0 the data type list is refilled with integer types and forced to
            // its first entry. Other module types keep the list and select the stored `DataType`.
            if (cmbModuleType.SelectedIndex == 0)
            {
                DataTypeHelperFunctions.FillDataTypes((ComboBox) cmbDataType, true, EnumDataTypes.Integer);
                cmbDataType.SelectedIndex = 0;
            }

            if (cmbModuleType.SelectedIndex == 0)
            {
                cmbDataType.SelectedIndex = 0;
                txtModuleTypeComment.Text = xmlResourceManager.GetMLString("IDS_FC5A_PIDST_MODULE_COMMENT0");
            }
            else
            {
                cmbDataType.SelectedIndex = pidMacro.DataType;
                txtModuleTypeComment.Text = xmlResourceManager.GetMLString("IDS_FC5A_PIDST_MODULE_COMMENT1");
            }

            cmbControlAction.SelectedIndex = pidMacro.ControlAction;
            cmbOperationMode.SelectedIndex = pidMacro.OperationMode;
            // A disable value of 0 means the integral start coefficient is in use. Stored values
            // above 10000 carry an extra flag, and the box shows the remainder, e.g. 10050 shows
            // "50". Exactly 10000 is shown unchanged.
            if (pidMacro.IntegralStartCoefficientDisable == 0)
            {
                cmbIntegralAction.SelectedIndex = 0;
                if (pidMacro.IntegralStartCoefficientValue > 10000)
                {
                    txtIntegralActionPercentage.Text = (pidMacro.IntegralStartCoefficientValue - 10000).ToString();
                }
                else
                {
                    txtIntegralActionPercentage.Text = pidMacro.IntegralStartCoefficientValue.ToString();
                }
            }
            else
            {
                cmbIntegralAction.SelectedIndex = 1;
            }

            txtPidSetPoint.Text = pidMacro.SetPoint.ToString();
            txtPidSamplingPeriod.Text = pidMacro.SamplingPeriod.ToString();
            txtPidControlPeriod.Text = pidMacro.ControlPeriod.ToString();
            txtPidProportionalGain.Text = pidMacro.ProportionalGain.ToString();
            // An integral time of 0 means the option is off. The checkbox is cleared and the box
            // shows "1" as a starting value. Derivative time below follows the same rule.
            if (pidMacro.IntegralTime == 0)
            {
                chkPidIntegralTime.Checked = false;
                txtPidIntegralTime.Text = "1";
            }
            else
            {
                chkPidIntegralTime.Checked = true;
                txtPidIntegralTime.Text = pidMacro.IntegralTime.ToString();
            }

            if (pidMacro.DerivativeTime == 0)
            {
                chkPidDerivativeTime.Checked = false;
                txtPidDerivativeTime.Text = "1";
            }
            else
            {
                chkPidDerivativeTime.Checked = true;
                txtPidDerivativeTime.Text = pidMacro.DerivativeTime.ToString();
            }

            txtPidDerivativeGain.Text = pidMacro.DerivativeGain.ToString();
            txtAtSetPoint.Text = pidMacro.ATSetPoint.ToString();
            txtAtSamplingPeriod.Text = pidMacro.ATSamplingPeriod.ToString();
            txtAtControlPeriod.Text = pidMacro.ATControlPeriod.ToString();
            txtAtOutputManipulatedVariable.Text = pidMacro.ATOutputVariable.ToString();
            // `LinearConversionValue` packs two choices. Values 1 and 3 turn linear conversion on,
            // and values 2 and 3 enable proportional status. There the status is 2 if the integral
            // start coefficient exceeds 10000, otherwise 1, e.g. 3 with coefficient 10025 gives
            // conversion 1 and status 2. Any other value resets both to 0.
            switch (pidMacro.LinearConversionValue)
            {
                case 0:
                    cmbLinearConversion.SelectedIndex = 0;
                    cmbProportionalStatus.SelectedIndex = 0;
                    break;

                case 1:
                    cmbLinearConversion.SelectedIndex = 1;
                    cmbProportionalStatus.SelectedIndex = 0;
                    break;

                case 2:
                    cmbLinearConversion.SelectedIndex = 0;
                    if (pidMacro.IntegralStartCoefficientValue > 10000)
                    {
                        cmbProportionalStatus.SelectedIndex = 2;
                    }
                    else
                    {
                        cmbProportionalStatus.SelectedIndex = 1;
                    }
                    break;

                case 3:
                    cmbLinearConversion.SelectedIndex = 1;
                    if (pidMacro.IntegralStartCoefficientValue > 10000)
                    {
                        cmbProportionalStatus.SelectedIndex = 2;
                    }
                    else
                    {
                        cmbProportionalStatus.SelectedIndex = 1;
                    }
                    break;

                default:
                    cmbLinearConversion.SelectedIndex = 0;
                    cmbProportionalStatus.SelectedIndex = 0;
                    break;
            }

            // Conversion limits are loaded only when linear conversion is on. Otherwise their
            // boxes keep their previous text.
            if (cmbLinearConversion.SelectedIndex == 1)
            {
                txtLinearConvMaxValue.Text = pidMacro.ConversionMaximumValue.ToString();
                txtLinearConvMinValue.Text = pidMacro.ConversionMinimumValue.ToString();
            }

            txtInputFilterCoefficient.Text = pidMacro.InputFilterCoefficient.ToString();
            txtHighAlarmValue.Text = pidMacro.HighAlarmValue.ToString();
            txtLowAlarmValue.Text = pidMacro.LowAlarmValue.ToString();
            // Enable 1 selects limit index 1 and removes a 10000 offset from the upper limit when
            // it is at least 10000, e.g. 10080 shows "80" and 9000 stays "9000". The lower limit
            // is shown as stored.
            if (pidMacro.OutputLimitEnable == 1)
            {
                int nTemp = 0;
                cmbManipulatedVariableLimit.SelectedIndex = 1;
                nTemp = pidMacro.OutputUpperLimit;
                if (nTemp >= 10000)
                {
                    nTemp = nTemp - 10000;
                }

                txtUpperLimit.Text = nTemp.ToString();
                txtLowerLimit.Text = pidMacro.OutputLowerLimit.ToString();
            }
            else if (pidMacro.OutputLimitEnable == 2)
            {
                int nTemp = 0;
                cmbManipulatedVariableLimit.SelectedIndex = 2;
                nTemp = pidMacro.OutputUpperLimit - 10000;
                txtUpperLimit.Text = nTemp.ToString();
            }
            else
            {
                cmbManipulatedVariableLimit.SelectedIndex = 0;
            }

            // Manual output is loaded only in auto/manual mode index 1, matching the OK-time
            // check.
            cmbAutoMode.SelectedIndex = pidMacro.AutoManualMode;
            if (cmbAutoMode.SelectedIndex == 1)
            {
                txtManualOutput.Text = pidMacro.ManualModeValue.ToString();
            }

            // The band offset is loaded regardless of proportional status, so its box holds the
            // stored value even when status is 0.
            txtProportionalBandOffset.Text = pidMacro.ProportionalBandOffset.ToString();
        }

        #endregion
    }
}
