using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Structures;
using WindLDR.LadderCompiler;

namespace WindLDR.DialogManager
{
    /// <summary>
    /// The PIDST dialog of the FC4A controllers: the devices S1..S3 and the PID settings of the
    /// three FC4A operation modes; on OK the devices and the 29 settings go back to the caller.
    /// </summary>
    public partial class PIDSTDialogForFC4A : Form
    {
        /// <summary> Integral action list order, as the list is filled at load. </summary>
        private enum IntegralAction { BAND = 0, COEFFICIENT = 1, DISABLE = 2 }

        /// <summary> Manipulated variable limit list order, as the list is filled at load. </summary>
        private enum ManipilatedVariableLimit { DISABLE_OUTPUT_LIMIT = 0, ENABLE_OUTPUT_LIMIT = 1, ENABLE_OUTPUT_RATIO = 2 }

        private const int GRID_TAG = 1;
        private const int GRID_ALLOC = 2;
        private const int GRID_COMMENT = 3;
        private const int LINEAR_CONVERSION_DEFAULT_MAX = 4095;
        private ITagProvider tagManager;
        private int symbolTableID;
        private ISymbolTable symbolTable;
        private InitPidMacro pidMacro;
        private List<OperandStruct> symbolRefSource = new List<OperandStruct>();
        private int currentGridRow;
        public getSymbolRefMacroInstruction GetSymbolRef;
        XMLResourceManager xmlResourceManager = XMLResourceManager.Default;

        /// <summary>
        /// Creates the dialog for a PIDST of the given tag table.
        /// </summary>
        /// <param name="tagManager">global instance of the tag provider</param>
        /// <param name="symbolTableID">symboltableid</param>
        public PIDSTDialogForFC4A(ITagProvider tagManager, int symbolTableID)
        {
            this.tagManager = tagManager;
            this.symbolTableID = symbolTableID;
            symbolTable = tagManager.GetSymbolTable(symbolTableID);
            pidMacro = new InitPidMacro(symbolTable);
            InitializeComponent();
            this.Tag = GlobalFunctions.SetTextPart(this.Tag.ToString(), 1273.ToString(), TextPart.DATA_TEXT);
            MultiLanguage.Default.UpdateStrings(this);
        }

        /// <summary>
        /// Loads the element's devices (list entries 1 to 3) and its stored settings into the macro;
        /// the dialog shows them when it loads.
        /// </summary>
        public void LoadSymbol(List<OperandStruct> a_OperandStructList, String[] CommunicationData)
        {
            for (int i = 0; i < 3; i++)
            {
                pidMacro.Operand[i] = symbolTable.GetTagName(a_OperandStructList[i + 1].AllocationNumber);
            }
            for (int i = 0; CommunicationData != null && i < CommunicationData.Length && i < pidMacro.Setting.Length; i++)
            {
                if (!String.IsNullOrEmpty(CommunicationData[i]))
                {
                    pidMacro.Setting[i] = Convert.ToInt32(CommunicationData[i]);
                }
            }
        }

        /// <summary>
        /// Builds the three operand rows S1..S3 once.
        /// </summary>
        private void SetOperandGrid()
        {
            if (grdViewOperandSetup.Rows.Count > 0)
                return;
            for (int i = 0; i < 3; i++)
            {
                grdViewOperandSetup.Rows.Add();
                grdViewOperandSetup[0, i].Value = "S" + (i + 1);
            }
        }

        /// <summary>
        /// Fills the allocation number and comment of a row from the tag name typed in it.
        /// </summary>
        private void GridEditText(int row)
        {
            string operandName = Convert.ToString(grdViewOperandSetup[GRID_TAG, row].Value);
            ISymbol sym = symbolTable.GetSymbolFromTagName(operandName);
            grdViewOperandSetup[GRID_ALLOC, row].Value = sym != null ? sym.GetAllocationNumber() : operandName;
            grdViewOperandSetup[GRID_COMMENT, row].Value = sym != null ? sym.GetComment().Replace("\r\n", "\\n") : string.Empty;
            grdViewOperandSetup[GRID_COMMENT, row].ReadOnly =
                GlobalFunctions.GetOperandType(Convert.ToString(grdViewOperandSetup[GRID_ALLOC, row].Value)) == EnumOperandTypes.Constant;
        }

        /// <summary>
        /// Shows the macro's devices and settings in the dialog; the reverse of
        /// SetDialogSettingsToPidCInitMacro. A band integral action is kept as coefficient 200.
        /// </summary>
        private void SetPidInitMacroToDialogSettings()
        {
            for (int i = 0; i < 3; i++)
            {
                if (pidMacro.Operand[i] != null)
                {
                    grdViewOperandSetup[GRID_TAG, i].Value = pidMacro.Operand[i];
                }
                GridEditText(i);
            }
            cmbControlAction.SelectedIndex = pidMacro.ControlAction;
            cmbOperationMode.SelectedIndex = pidMacro.OperationMode;
            if (pidMacro.IntegralStartCoefficientDisable != 0)
            {
                cmbIntegralAction.SelectedIndex = (int)IntegralAction.DISABLE;
            }
            else if (pidMacro.IntegralStartCoefficientValue == 200)
            {
                cmbIntegralAction.SelectedIndex = (int)IntegralAction.BAND;
            }
            else
            {
                cmbIntegralAction.SelectedIndex = (int)IntegralAction.COEFFICIENT;
                txtIntegralActionPercentage.Text = pidMacro.IntegralStartCoefficientValue.ToString();
            }
            txtPidSetPoint.Text = pidMacro.SetPoint.ToString();
            txtPidSamplingPeriod.Text = pidMacro.SamplingPeriod.ToString();
            txtPidControlPeriod.Text = pidMacro.ControlPeriod.ToString();
            txtPidProportionalGain.Text = pidMacro.ProportionalGain.ToString();
            // A time of 0 is a disabled term: the box is unchecked and the field holds 1.
            chkPidIntegralTime.Checked = pidMacro.IntegralTime != 0;
            txtPidIntegralTime.Text = pidMacro.IntegralTime == 0 ? "1" : pidMacro.IntegralTime.ToString();
            chkPidDerivativeTime.Checked = pidMacro.DerivativeTime != 0;
            txtPidDerivativeTime.Text = pidMacro.DerivativeTime == 0 ? "1" : pidMacro.DerivativeTime.ToString();
            txtATSetPoint.Text = pidMacro.ATSetPoint.ToString();
            txtATSamplingPeriod.Text = pidMacro.ATSamplingPeriod.ToString();
            txtATControlPeriod.Text = pidMacro.ATControlPeriod.ToString();
            txtATOutputManipulatedVariable.Text = pidMacro.ATOutputVariable.ToString();
            cmbLinearConversion.SelectedIndex = pidMacro.LinearConversionValue == 1 ? 1 : 0;
            if (cmbLinearConversion.SelectedIndex == 1)
            {
                txtLinearConvMaxValue.Text = pidMacro.ConversionMaximumValue.ToString();
                txtLinearConvMinValue.Text = pidMacro.ConversionMinimumValue.ToString();
            }
            UpdateLinearConvRange();
            txtInputFilterCoefficient.Text = pidMacro.InputFilterCoefficient.ToString();
            txtHighAlarmValue.Text = pidMacro.HighAlarmValue.ToString();
            txtLowAlarmValue.Text = pidMacro.LowAlarmValue.ToString();
            cmbManipulatedVariableLimit.SelectedIndex = pidMacro.OutputLimitEnable == 0 ? 0 : 1;
            if (pidMacro.OutputLimitEnable != 0)
            {
                txtUpperLimit.Text = (pidMacro.OutputUpperLimit >= 10000 ? pidMacro.OutputUpperLimit - 10000 : pidMacro.OutputUpperLimit).ToString();
                txtLowerLimit.Text = pidMacro.OutputLowerLimit.ToString();
            }
            cmbAutoMode.SelectedIndex = pidMacro.AutoManualMode;
            if (cmbAutoMode.SelectedIndex == 1)
            {
                txtManualOutput.Text = pidMacro.ManualModeValue.ToString();
            }
        }

        /// <summary>
        /// Checks the three devices and registers their tags; symbolRefSource then holds the
        /// instruction entry and S1..S3.
        /// </summary>
        private bool AddOperands()
        {
            for (int i = 0; i < 3; i++)
            {
                string tag = Convert.ToString(grdViewOperandSetup[GRID_TAG, i].Value);
                if (tag == string.Empty)
                {
                    grdViewOperandSetup[GRID_TAG, i].Selected = true;
                    HelperFunctions.ShowError(WLRNV4CommonDialog.Functions.CommonErrorCodes.OPERANDNOTASSIGNED, string.Empty, string.Empty);
                    return false;
                }
                if (!HelperFunctions.CheckforUnregisteredTags(symbolTable, tag))
                {
                    grdViewOperandSetup[GRID_TAG, i].Selected = true;
                    return false;
                }
                TagOperand operand = HelperFunctions.GetTagOperand(1273, EnumDataTypes.NoDataType, symbolTable, i + 1, Convert.ToString(grdViewOperandSetup[GRID_ALLOC, i].Value), false, -1, null);
                if (!HelperFunctions.ValidateOperands("PIDST", "1273", EnumDataTypes.NoDataType, new TagOperand[] { operand }))
                {
                    grdViewOperandSetup[GRID_TAG, i].Selected = true;
                    return false;
                }
            }
            symbolRefSource.Clear();
            HelperFunctions.AddEmptyOperandStruct(ref this.symbolRefSource, 1273);
            for (int i = 0; i < 3; i++)
            {
                OperandStruct operandInfo = new OperandStruct();
                operandInfo.EnumOperandFieldType = EnumOperandFieldType.First;
                ISymbol newSymbol = HelperFunctions.CheckAndAddNewSymbol(symbolTable, Convert.ToString(grdViewOperandSetup[GRID_TAG, i].Value),
                        Convert.ToString(grdViewOperandSetup[GRID_ALLOC, i].Value), Convert.ToString(grdViewOperandSetup[GRID_COMMENT, i].Value), true);
                if (newSymbol != null)
                {
                    operandInfo.AllocationNumber = newSymbol.GetAllocationNumber();
                }
                symbolRefSource.Add(operandInfo);
            }
            return true;
        }

        /// <summary>
        /// The enabled fields that SetDialogSettingsToPidCInitMacro reads must hold integers; the
        /// first that does not gets the focus and an error.
        /// </summary>
        private bool IsAllValueValid()
        {
            foreach (Control box in new Control[] { txtIntegralActionPercentage, txtPidSetPoint, txtPidSamplingPeriod, txtPidControlPeriod,
                txtPidProportionalGain, txtPidIntegralTime, txtPidDerivativeTime, txtATSetPoint, txtATSamplingPeriod, txtATControlPeriod,
                txtATOutputManipulatedVariable, txtLinearConvMaxValue, txtLinearConvMinValue, txtInputFilterCoefficient, txtHighAlarmValue,
                txtLowAlarmValue, txtUpperLimit, txtLowerLimit, txtManualOutput })
            {
                int value;
                if (box.Enabled && !int.TryParse(box.Text, out value))
                {
                    if (box.CanFocus)
                        box.Focus();
                    string message = box.Text.Length == 0 ? xmlResourceManager.GetMLString("IDS_OPERANDERROR_003", "Preset value is not assigned")
                        : string.Format(xmlResourceManager.GetMLString("IDS_CONSTANT_INVALID_FORMAT", "{0} is not valid for constant value."), box.Text);
                    MessageBox.Show(message, xmlResourceManager.GetMLString("IDS_Error", "Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Checks the devices and the settings of the chosen modes (the macro's ranges), stops at
        /// the first refused field with the dialog left open, else hands the devices, the
        /// instruction code and the 29 settings back.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.None;
            if (!AddOperands() || !IsAllValueValid())
            {
                return;
            }
            SetDialogSettingsToPidCInitMacro();
            // The gain and times are edited in PID mode only (with auto-tuning they are locked).
            bool pidOnly = cmbOperationMode.SelectedIndex == 0;
            bool pid = pidOnly || cmbOperationMode.SelectedIndex == 1;
            bool at = cmbOperationMode.SelectedIndex == 1 || cmbOperationMode.SelectedIndex == 2;
            bool limit = cmbManipulatedVariableLimit.SelectedIndex == (int)ManipilatedVariableLimit.ENABLE_OUTPUT_LIMIT;
            var checks = new List<Tuple<bool, InvalidCheck, Control>>
            {
                Tuple.Create<bool, InvalidCheck, Control>(cmbIntegralAction.SelectedIndex == (int)IntegralAction.COEFFICIENT, pidMacro.IsIntegralStartCoefficientValid, txtIntegralActionPercentage),
                Tuple.Create<bool, InvalidCheck, Control>(cmbLinearConversion.SelectedIndex == 1, pidMacro.IsLinearConversionMaxValid, txtLinearConvMaxValue),
                Tuple.Create<bool, InvalidCheck, Control>(cmbLinearConversion.SelectedIndex == 1, pidMacro.IsLinearConversionMinValid, txtLinearConvMinValue),
                Tuple.Create<bool, InvalidCheck, Control>(pid, pidMacro.IsSetPointValid, txtPidSetPoint),
                Tuple.Create<bool, InvalidCheck, Control>(pid, pidMacro.IsSamplingPeriodValid, txtPidSamplingPeriod),
                Tuple.Create<bool, InvalidCheck, Control>(pid, pidMacro.IsControlPeriodValid, txtPidControlPeriod),
                Tuple.Create<bool, InvalidCheck, Control>(pidOnly, pidMacro.IsProportionalGainValid, txtPidProportionalGain),
                Tuple.Create<bool, InvalidCheck, Control>(pidOnly, pidMacro.IsIntegralTimeValid, txtPidIntegralTime),
                Tuple.Create<bool, InvalidCheck, Control>(pidOnly, pidMacro.IsDerivativeTimeValid, txtPidDerivativeTime),
                Tuple.Create<bool, InvalidCheck, Control>(at, pidMacro.IsATSetPointValid, txtATSetPoint),
                Tuple.Create<bool, InvalidCheck, Control>(at, pidMacro.IsATSamplingPeriodValid, txtATSamplingPeriod),
                Tuple.Create<bool, InvalidCheck, Control>(at, pidMacro.IsATControlPeriodValid, txtATControlPeriod),
                Tuple.Create<bool, InvalidCheck, Control>(at, pidMacro.IsATOutputVariableValid, txtATOutputManipulatedVariable),
                Tuple.Create<bool, InvalidCheck, Control>(true, pidMacro.IsInputFilterCoefficientValid, txtInputFilterCoefficient),
                Tuple.Create<bool, InvalidCheck, Control>(true, pidMacro.IsHighAlarmValueValid, txtHighAlarmValue),
                Tuple.Create<bool, InvalidCheck, Control>(true, pidMacro.IsLowAlarmValueValid, txtLowAlarmValue),
                Tuple.Create<bool, InvalidCheck, Control>(limit, pidMacro.IsOutputUpperLimitValid, txtUpperLimit),
                Tuple.Create<bool, InvalidCheck, Control>(limit, pidMacro.IsOutputLowerLimitValid, txtLowerLimit),
                Tuple.Create<bool, InvalidCheck, Control>(cmbAutoMode.SelectedIndex == 1, pidMacro.IsManualModeValueValid, txtManualOutput),
            };
            foreach (var check in checks)
            {
                string invalidNumberMessage = string.Empty;
                if (check.Item1 && !check.Item2(ref invalidNumberMessage))
                {
                    if (check.Item3.CanFocus)
                    {
                        check.Item3.Focus();
                        ((TextBox)check.Item3).SelectAll();
                    }
                    MessageBox.Show(invalidNumberMessage, Text, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }
            }
            GetSymbolRef(symbolRefSource, 1273, pidMacro.Setting.Select(value => value.ToString()).ToArray());
            DialogResult = DialogResult.OK;
        }

        /// <summary> A range check of InitPidMacro. </summary>
        private delegate bool InvalidCheck(ref string message);

        /// <summary>
        /// The set point, alarm and AT set point ranges follow the linear conversion: its minimum
        /// and maximum when it is on, else 0 to 4095.
        /// </summary>
        private void UpdateLinearConvRange()
        {
            bool enabled = cmbLinearConversion.SelectedIndex == 1;
            string range = string.Format(xmlResourceManager.GetMLString("IDS_CONSTANT_RANGE_FORMAT", "({0} to {1})"),
                enabled ? txtLinearConvMinValue.Text : "0", enabled ? txtLinearConvMaxValue.Text : LINEAR_CONVERSION_DEFAULT_MAX.ToString());
            lblPidSetPointRange.Text = range;
            lblHighAlarmValueRange.Text = range;
            lblLowAlarmValueRange.Text = range;
            lblATSetPointRange.Text = range;
        }

        private void cmbOperationMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (cmbOperationMode.SelectedIndex)
            {
                case 0: ChangeDlgToOpeModePID(); break;
                case 1: ChangeDlgToOpeModePIDAT(); break;
                case 2: ChangeDlgToOpeModeAT(); break;
            }
        }

        /// <summary> The percentage is entered only for the integral start coefficient. </summary>
        private void cmbPidIntegralAction_SelectedIndexChanged(object sender, EventArgs e)
        {
            bool coefficient = cmbIntegralAction.SelectedIndex == (int)IntegralAction.COEFFICIENT;
            SetEnabled(coefficient, txtIntegralActionPercentage, lblIntegralActionPercentage);
        }

        private void cmbLinearConversion_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetEnabled(cmbLinearConversion.SelectedIndex == 1, txtLinearConvMaxValue, txtLinearConvMinValue, lblLinearConvMaxValue, lblLinearConvMinValue,
                lblLinearConvMaxValueRange, lblLinearConvMinValueRange);
            UpdateLinearConvRange();
        }

        private void cmbManipulatedVariableLimit_SelectedIndexChanged(object sender, EventArgs e)
        {
            int index = cmbManipulatedVariableLimit.SelectedIndex;
            SetEnabled(index == (int)ManipilatedVariableLimit.ENABLE_OUTPUT_LIMIT || index == (int)ManipilatedVariableLimit.ENABLE_OUTPUT_RATIO,
                txtUpperLimit, lblUpperLimit, lblUpperLimitRange);
            SetEnabled(index == (int)ManipilatedVariableLimit.ENABLE_OUTPUT_LIMIT, txtLowerLimit, lblLowerLimit, lblLowerLimitRange);
        }

        /// <summary> The manual output is edited only in manual mode (index 1). </summary>
        private void cmbAutoMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetEnabled(cmbAutoMode.SelectedIndex == 1, txtManualOutput, lblManualOutput, lblManualOutputRange);
        }

        private void chkPidIntegralTime_CheckedChanged(object sender, EventArgs e)
        {
            SetEnabled(chkPidIntegralTime.Checked && chkPidIntegralTime.Enabled, txtPidIntegralTime, lblPidIntegralTimeRange);
        }

        private void chkPidDerivativeTime_CheckedChanged(object sender, EventArgs e)
        {
            SetEnabled(chkPidDerivativeTime.Checked && chkPidDerivativeTime.Enabled, txtPidDerivativeTime, lblPidDerivativeTimeRange);
        }

        /// <summary> Enables the controls; a disabled text box is shown grey. </summary>
        private static void SetEnabled(bool enabled, params Control[] controls)
        {
            foreach (Control control in controls)
            {
                control.Enabled = enabled;
                if (control is TextBox)
                {
                    control.BackColor = enabled ? SystemColors.Window : SystemColors.ButtonFace;
                }
            }
        }

        private void txtLinearConvMaxValue_Leave(object sender, EventArgs e)
        {
            UpdateLinearConvRange();
        }

        private void txtLinearConvMinValue_Leave(object sender, EventArgs e)
        {
            UpdateLinearConvRange();
        }

        /// <summary> Set point, alarms and conversion limits take signed integers. </summary>
        private void txtPidSetPoint_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = !HelperFunctions.ValidateChar(NumberValidation.SignedInteger, e.KeyChar, (DevComponents.DotNetBar.Controls.TextBoxX)sender);
        }

        /// <summary> Periods, gains, times and percentages take positive integers. </summary>
        private void txtPidSamplingPeriod_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = !HelperFunctions.ValidateChar(NumberValidation.PositiveInteger, e.KeyChar, (DevComponents.DotNetBar.Controls.TextBoxX)sender);
        }

        /// <summary>
        /// The AT set point takes a sign only when the linear conversion is on with a negative limit.
        /// </summary>
        private void txtATSetPoint_KeyPress(object sender, KeyPressEventArgs e)
        {
            int min, max;
            bool signed = cmbLinearConversion.SelectedIndex == 1 && int.TryParse(txtLinearConvMinValue.Text, out min)
                && int.TryParse(txtLinearConvMaxValue.Text, out max) && (min < 0 || max < 0);
            e.Handled = !HelperFunctions.ValidateChar(signed ? NumberValidation.SignedInteger : NumberValidation.PositiveInteger, e.KeyChar,
                (DevComponents.DotNetBar.Controls.TextBoxX)sender);
        }

        private void textBox_Enter(object sender, EventArgs e)
        {
            ((DevComponents.DotNetBar.Controls.TextBoxX)sender).SelectAll();
        }

        private void PIDSTDialogForFC4A_HelpButtonClicked(object sender, CancelEventArgs e)
        {
            HelperFunctions.ShowHelpOnRungElement(1273);
        }

        /// <summary> Closing other than by OK asks first; No keeps the dialog open. </summary>
        private void PIDSTDialogForFC4A_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.DialogResult != DialogResult.OK
                && MessageBox.Show(xmlResourceManager.GetMLString("IDS_ANST_ESCAPE_QUERY", "Changes are not saved. OK to continue?"), "PIDST",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                e.Cancel = true;
            }
        }

        /// <summary> Tag names get no IME while they are edited, when the options say so. </summary>
        private void grdViewOperandSetup_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            if (WindLDR.Globals.WindLDROptions.WindLDROptionsData.LadderPreferences.IsIMEDisabled && e.ColumnIndex == GRID_TAG)
            {
                grdViewOperandSetup.ImeMode = ImeMode.Disable;
            }
        }

        /// <summary> A typed tag name is completed into its allocation number and comment. </summary>
        private void grdViewOperandSetup_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == GRID_TAG && e.RowIndex != -1)
            {
                DataGridViewCell item = grdViewOperandSetup[e.ColumnIndex, e.RowIndex];
                string tag = Convert.ToString(item.Value).Trim();
                item.Value = tag.Length != 0 ? HelperFunctions.ProcessTagName(this.symbolTable, tag) : string.Empty;
                GridEditText(e.RowIndex);
            }
            grdViewOperandSetup.ImeMode = ImeMode.NoControl;
        }

        /// <summary> The tag name editor offers the known tags. </summary>
        private void grdViewOperandSetup_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            TextBox editor = e.Control as TextBox;
            if (editor != null)
            {
                if (grdViewOperandSetup.CurrentCell.ColumnIndex == GRID_TAG)
                {
                    new WindLDR.TagManager.TagDataGridView().SetAutoCompleteCustomSource(editor);
                }
                else
                {
                    editor.AutoCompleteMode = AutoCompleteMode.None;
                }
            }
        }

        /// <summary> The button cell at the end of a row opens the tag name editor for that row. </summary>
        private void grdViewOperandSetup_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex > -1 && e.ColumnIndex == grdViewOperandSetup.Columns.Count - 1)
            {
                currentGridRow = e.RowIndex;
                TagNameEditor tagNameEditor = new TagNameEditor(this.tagManager, this.symbolTableID);
                tagNameEditor.selectedTag = new SelectedTag(ShowSymbol);
                tagNameEditor.ShowDialog(this);
            }
        }

        /// <summary> Puts the tag chosen in the tag name editor into the current row. </summary>
        public void ShowSymbol(ISymbol symbol, int a_symbolSourceId)
        {
            if (symbol != null)
            {
                grdViewOperandSetup[GRID_TAG, currentGridRow].Value = symbol.GetTagName(false);
                grdViewOperandSetup[GRID_ALLOC, currentGridRow].Value = symbol.GetAllocationNumber();
                grdViewOperandSetup[GRID_COMMENT, currentGridRow].Value = symbol.GetComment();
            }
        }
    }
}
