using System;
using System.Linq;
using System.Windows.Forms;
using System.Collections.Generic;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.Globals.ResourceManagement;
using WindLDR.DataClasses.Instructions.AdvancedInstructions;
using WindLDR.DialogManager;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Structures;
using WLRNV4CommonDialog.Controls.TagControlLib;

namespace WindLDR.DialogManager
{
    public partial class PIDDInstructionForm : Form
    {
        void btnOK_Click(object sender, EventArgs e)
        {
            ISymbolTable symbolTable = tagManager.GetSymbolTable(symbolTableID);
            // The checks run in the order the user would fix them. Each failure shows one message,
            // switches to the relevant tab and stops, so only the first problem is reported.
            if (!HelperFunctions.IsInstructionValidForPLC(commandID))
            {
                string strMessage = xmlResourceManager.GetMLString("INVALID_INSTRUCTION_MESSAGE_0", "Instruction is invalid for this PLC");
                string strTitle = GlobalFunctions.GetMessageBoxTitle();
                MessageBox.Show(strMessage, strTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Setting DialogResult to None keeps the dialog open after an OK click that fails
                // validation.
                this.DialogResult = DialogResult.None;
                return;
            }

            // S1, S2 and S3 are passed together, so one blank or unregistered operand sends the
            // user back to the Devices tab.
            if (!HelperFunctions.CheckForBlankOperand(new TextBox[] { txtSource1TagName, txtSource2TagName, txtSource3TagName }))
            {
                tabControl.SelectedTab = tabPageDevices;
                return;
            }

            if (!HelperFunctions.CheckforUnregisteredTags(symbolTable, new TextBox[] { txtSource1TagName, txtSource2TagName, txtSource3TagName }))
            {
                tabControl.SelectedTab = tabPageDevices;
                return;
            }

            if (rdbAnalogInput.Checked)
            {
                // A selection index of -1 means no item is chosen in the combo box.
                if (cmbModuleType.SelectedIndex == -1 || cmbAnalogInput.SelectedIndex == -1)
                {
                    MessageBox.Show(xmlResourceManager.GetMLString("ERROR_MSG_ANALOG_INPUT_IS_NOT_SELECTED_0", "Analog Input is not selected."), GlobalFunctions.GetMessageBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    cmbAnalogInput.Focus();
                    tabControl.SelectedTab = tabPageController;
                    this.DialogResult = DialogResult.None;
                    return;
                }
            }
            if (rdbAnalogOutput.Checked)
            {
                if (cmbModuleTypeOutput.SelectedIndex == -1 || cmbAnalogOutput.SelectedIndex == -1)
                {
                    MessageBox.Show(xmlResourceManager.GetMLString("ERROR_MSG_ANALOG_OUTPUT_IS_NOT_SELECTED_0", "Analog Output is not selected."), GlobalFunctions.GetMessageBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    cmbAnalogOutput.Focus();
                    tabControl.SelectedTab = tabPageController;
                    this.DialogResult = DialogResult.None;
                    return;
                }
            }

            // An empty PIDD number is caught here, before int.Parse reads the selected item below.
            if (string.IsNullOrEmpty(cmbPIDDnumber.Text))
            {
                MessageBox.Show(xmlResourceManager.GetMLString("ERROR_MSG_PIDD_NUMBER_UNASIGNED_0", "The PIDD number is not assigned."), GlobalFunctions.GetMessageBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.DialogResult = DialogResult.None;
                cmbPIDDnumber.Focus();
                return;
            }

            List<int> piddIDList = ladder.GetPiddNumberList(ladder);
            int selectdPiddID = int.Parse(cmbPIDDnumber.SelectedItem.ToString());
            // Remove drops only one occurrence of the selected number, which is the entry this
            // instruction may itself contribute to the ladder's list. If the number is still
            // present afterwards, another PIDD instruction also uses it.
            piddIDList.Remove(selectdPiddID);
            if (piddIDList.Contains(selectdPiddID))
            {
                MessageBox.Show(xmlResourceManager.GetMLString("ERROR_MSG_PIDD_NUMBER_OF_PIDD_0", "The same PIDD number cannot be used in multiple PIDD instructions."), GlobalFunctions.GetMessageBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.DialogResult = DialogResult.None;
                cmbPIDDnumber.Focus();
                return;
            }
            // ValidateOperand reports its own errors, so nothing else happens here on failure.
            if (!ValidateOperand(symbolTable, commandID, InstructionName, true))
            {
                return;
            }

            // The PV operand must resolve to a data register before its allocation is compared
            // with S1's control block.
            if (rdbDataRegisterInput.Checked)
            {
                if (GlobalFunctions.GetOperandType(txtPVDevice.Text) != EnumOperandTypes.DataRegister)
                {
                    string strMessage = xmlResourceManager.GetMLString("DEVICE_SETTING_ERROR_FOR_PV_DR_DATATYPE_0", "Only data register can be specified as PV (Process Variable).");
                    string strTitle = GlobalFunctions.GetMessageBoxTitle();
                    MessageBox.Show(strMessage, strTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    DialogResult = DialogResult.None;
                    tabControl.SelectedTab = tabPageController;
                    txtSourcePVDataRegister.Focus();
                    return;
                }
                var s1 = txtSource1AllocationNo.Text;
                var pv = txtPVDevice.Text;
                // The overlap test is skipped when either allocation text is empty, because there
                // would be no number to compare.
                if (!String.IsNullOrEmpty(s1) && !String.IsNullOrEmpty(pv))
                {

                    int pvInt = GlobalFunctions.GetAllocationNumberValue(pv);
                    int s1Int = GlobalFunctions.GetAllocationNumberValue(s1);
                    // This rejects any PV register from S1-1 through S1+99. For example, with S1
                    // at 100, PV values 99 to 199 are refused and 200 is accepted.
                    if (s1Int - 1 <= pvInt && pvInt < s1Int + 100)
                    {
                        string strMessage = xmlResourceManager.GetMLString("DEVICE_SETTING_ERROR_FOR_PV_DR_RANGE_0", "The data register for PV (Process Variable) cannnot be duplicated with the control register (S1+0 to S1+99).");
                        string strTitle = GlobalFunctions.GetMessageBoxTitle();
                        MessageBox.Show(strMessage, strTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        DialogResult = DialogResult.None;
                        tabControl.SelectedTab = tabPageController;
                        txtSourcePVDataRegister.Focus();
                        return;
                    }
                }
            }
            // Equal upper and lower values are rejected as well, so the range must have a width
            // greater than zero.
            if (PvUpperRangeValue.Value <= PvLowerRangeValue.Value)
            {
                string strMessage = xmlResourceManager.GetMLString("VALUE_SETTING_ERROR_FOR_URV_AND_LRV_0", "PV Upper Range Value (URV) must be bigger than PV Lower Range Value (LRV).");
                string strTitle = GlobalFunctions.GetMessageBoxTitle();
                MessageBox.Show(strMessage, strTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                DialogResult = DialogResult.None;
                tabControl.SelectedTab = tabPageController;
                PvUpperRangeValue.Focus();
                return;
            }

            if (SpHighLimit.Value <= SpLowLimit.Value)
            {
                string strMessage = xmlResourceManager.GetMLString("VALUE_SETTING_ERROR_FOR_LSP_0", "SP High Limit must be bigger than SP Low Limit.");
                string strTitle = GlobalFunctions.GetMessageBoxTitle();
                MessageBox.Show(strMessage, strTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                DialogResult = DialogResult.None;
                tabControl.SelectedTab = tabPageController;
                SpHighLimit.Focus();
                return;
            }

            if (MvHighLimit.Value <= MvLowLimit.Value)
            {
                string strMessage = xmlResourceManager.GetMLString("VALUE_SETTING_ERROR_FOR_OUTPUT_LIMIT_0", "Output MV High Limit must be bigger than Output MV Low Limit.");
                string strTitle = GlobalFunctions.GetMessageBoxTitle();
                MessageBox.Show(strMessage, strTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                DialogResult = DialogResult.None;
                tabControl.SelectedTab = tabPageController;
                MvHighLimit.Focus();
                return;
            }

            // The SP limits must lie inside the closed PV range [LRV, URV]. Equality with either
            // end is allowed.
            if (PvUpperRangeValue.Value < SpHighLimit.Value || PvLowerRangeValue.Value > SpHighLimit.Value)
            {
                string strMessage = xmlResourceManager.GetMLString("VALUE_SETTING_ERROR_FOR_LSP_HIGH_LIMIT_0", "SP High Limit must be within PV Upper Range Value (URV) and PV Lower Range Value (LRV).");
                string strTitle = GlobalFunctions.GetMessageBoxTitle();
                MessageBox.Show(strMessage, strTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                DialogResult = DialogResult.None;
                tabControl.SelectedTab = tabPageController;
                SpHighLimit.Focus();
                return;
            }

            if (PvUpperRangeValue.Value < SpLowLimit.Value || PvLowerRangeValue.Value > SpLowLimit.Value)
            {
                string strMessage = xmlResourceManager.GetMLString("VALUE_SETTING_ERROR_FOR_LSP_LOW_LIMIT_0", "SP Low Limit must be within PV Upper Range Value (URV) and PV Lower Range Value (LRV).");
                string strTitle = GlobalFunctions.GetMessageBoxTitle();
                MessageBox.Show(strMessage, strTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                DialogResult = DialogResult.None;
                tabControl.SelectedTab = tabPageController;
                SpLowLimit.Focus();
                return;
            }

            // The set point check runs after the SP limits have been validated. It accepts values
            // equal to either limit.
            if (SpHighLimit.Value < SetPoint.Value || SpLowLimit.Value > SetPoint.Value)
            {
                string strMessage = xmlResourceManager.GetMLString("VALUE_SETTING_ERROR_FOR_LSP_VALUE_0", "Set Point must be within SP High Limit and SP Low Limit.");
                string strTitle = GlobalFunctions.GetMessageBoxTitle();
                MessageBox.Show(strMessage, strTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                DialogResult = DialogResult.None;
                tabControl.SelectedTab = tabPageController;
                SetPoint.Focus();
                return;
            }

            // The output minimum/maximum pair matters only when the analog value option and
            // data-register output are both selected.
            if (chkAnalogValue.Checked && rdbDataRegisterOutput.Checked && DataRegisterOutputMinimumValue.Value >= DataRegisterOutputMaximumValue.Value)
            {
                MessageBox.Show(xmlResourceManager.GetMLString("IDS_CONSTANT_MINMAX_INVALID", "Maximum value must be larger than minimum value."), GlobalFunctions.GetMessageBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                DialogResult = DialogResult.None;
                tabControl.SelectedTab = tabPageController;
                DataRegisterOutputMaximumValue.Focus();
                return;
            }

            // The Kp, Ki and Dead Band limits are checked only while auto-tuning is enabled. With
            // it off, out-of-range tuning values are accepted.
            if (chkEnableAutoTuning.Checked)
            {
                // The limit pair is checked before the value inside it, so that the range test
                // below always has a valid high/low order.
                if (KpHighLimit.Value <= KpLowLimit.Value)
                {
                    MessageBox.Show(xmlResourceManager.GetMLString("VALUE_SETTING_ERROR_FOR_KP_HIGH_LOW_VALUE_0", "Kp High Limit must be bigger than Kp Low Limit."), GlobalFunctions.GetMessageBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    DialogResult = DialogResult.None;
                    tabControl.SelectedTab = tabPageTuning;
                    KpHighLimit.Focus();
                    return;
                }

                if (KpHighLimit.Value < PidKp.Value || PidKp.Value < KpLowLimit.Value)
                {
                    MessageBox.Show(xmlResourceManager.GetMLString("VALUE_SETTING_ERROR_FOR_KP_VALUE_0", "Kp (Gain) must be within Kp High Limit and Kp Low Limit."), GlobalFunctions.GetMessageBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    DialogResult = DialogResult.None;
                    tabControl.SelectedTab = tabPageTuning;
                    PidKp.Focus();
                    return;
                }

                if (KiHighLimit.Value <= KiLowLimit.Value)
                {
                    MessageBox.Show(xmlResourceManager.GetMLString("VALUE_SETTING_ERROR_FOR_KI_HIGH_LOW_VALUE_0", "Ki High Limit must be bigger than Ki Low Limit."), GlobalFunctions.GetMessageBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    DialogResult = DialogResult.None;
                    tabControl.SelectedTab = tabPageTuning;
                    KiHighLimit.Focus();
                    return;
                }

                if (KiHighLimit.Value < PidKi.Value || PidKi.Value < KiLowLimit.Value)
                {
                    MessageBox.Show(xmlResourceManager.GetMLString("VALUE_SETTING_ERROR_FOR_KI_VALUE_0", "Ki (Integral) must be within Ki High Limit and Ki Low Limit."), GlobalFunctions.GetMessageBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    DialogResult = DialogResult.None;
                    tabControl.SelectedTab = tabPageTuning;
                    PidKi.Focus();
                    return;
                }

                double dbMax = 0, dbMin = 0;
                CalcDBMinMax(PvLowerRangeValue.Value, PvUpperRangeValue.Value, ref dbMax, ref dbMin);
                // dbMax and dbMin are computed from the PV lower and upper range values before
                // Dead Band is tested against them.
                if (DeadBand.Value < dbMax || DeadBand.Value > dbMin)
                {
                    MessageBox.Show(xmlResourceManager.GetMLString("VALUE_SETTING_ERROR_FOR_DEADBAND_0", "Dead Band must be within the maximum and minimu Dead Band values."), GlobalFunctions.GetMessageBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    DialogResult = DialogResult.None;
                    tabControl.SelectedTab = tabPageTuning;
                    DeadBand.Focus();
                    return;
                }

            }

            // Tags that are not already symbols are created new. Existing symbols are looked up or
            // added, then marked as used.
            if (!s1IsSymbol)
            {
                symbolIdS1 = tagManager.AddNewSymbol(symbolTableID, txtSource1TagName.Text, txtSource1Comment.Text, txtSource1AllocationNo.Text, true, 2, EnumOperandFieldType.OperandValue);
            }
            else
            {
                ISymbol symbol = HelperFunctions.CheckAndAddNewSymbol(symbolTable, this.txtSource1TagName.Text, txtSource1AllocationNo.Text, txtSource1Comment.Text, true);
                // If no symbol comes back, the previous symbol id is kept unchanged.
                if (symbol != null)
                {
                    symbolIdS1 = symbol.GetSymbolId();
                    symbol.SetIsUsed(true);
                }
            }
            if (!s2IsSymbol)
            {
                symbolIdS2 = tagManager.AddNewSymbol(symbolTableID, txtSource2TagName.Text, txtSource2Comment.Text, txtSource2AllocationNo.Text, true, 2, EnumOperandFieldType.OperandValue);
            }
            else
            {
                ISymbol symbol = HelperFunctions.CheckAndAddNewSymbol(symbolTable, this.txtSource2TagName.Text, txtSource2AllocationNo.Text, txtSource2Comment.Text, true);
                if (symbol != null)
                {
                    symbolIdS2 = symbol.GetSymbolId();
                    symbol.SetIsUsed(true);
                }
            }
            // S3 is optional here, so a blank tag name registers nothing for it.
            if (!String.IsNullOrEmpty(txtSource3TagName.Text.Trim()))
            {
                if (!s3IsSymbol)
                {
                    symbolIdS3 = tagManager.AddNewSymbol(symbolTableID, txtSource3TagName.Text, txtSource3Comment.Text, txtSource3AllocationNo.Text, true, 2, EnumOperandFieldType.OperandValue);
                }
                else
                {
                    ISymbol symbol = HelperFunctions.CheckAndAddNewSymbol(symbolTable, this.txtSource3TagName.Text, txtSource3AllocationNo.Text, txtSource3Comment.Text, true);
                    if (symbol != null)
                    {
                        symbolIdS3 = symbol.GetSymbolId();
                        symbol.SetIsUsed(true);
                    }
                }
            }
            // The PV tag is registered without a comment.
            if (!pvIsSymbol)
            {
                symbolIdPV = tagManager.AddNewSymbol(symbolTableID, txtSourcePVDataRegister.Text, null, txtPVDevice.Text, true, 2, EnumOperandFieldType.OperandValue);
            }
            else
            {
                ISymbol symbol = HelperFunctions.CheckAndAddNewSymbol(symbolTable, this.txtSourcePVDataRegister.Text, txtPVDevice.Text, null, true);
                if (symbol != null)
                {
                    symbolIdPV = symbol.GetSymbolId();
                    symbol.SetIsUsed(true);
                }
            }
            // Operand references are built and reported only when a handler is attached. Tag
            // registration above happens either way.
            if (GetSymbolRef != null)
            {
                // The list is cleared first so that repeated confirmations do not append onto the
                // previous operand set.
                symbolRefSource.Clear();
                OperandStruct operand = new OperandStruct();
                operand.AllocationNumber = cmbPIDDnumber.Text;
                symbolRefSource.Add(operand);
                operand = new OperandStruct();
                operand.EnumOperandFieldType = EnumOperandFieldType.OperandValue;
                // When the allocation box is empty, the address is looked up from the tag name in
                // the symbol table instead.
                if (string.IsNullOrEmpty(txtSource1AllocationNo.Text.Trim()))
                {
                    operand.AllocationNumber = symbolTable.GetAllocationNumber(txtSource1TagName.Text.Trim());
                }
                else
                {
                    operand.AllocationNumber = txtSource1AllocationNo.Text;
                }
                symbolRefSource.Add(operand);
                operand = new OperandStruct();
                operand.EnumOperandFieldType = EnumOperandFieldType.OperandValue;
                if (string.IsNullOrEmpty(txtSource2AllocationNo.Text.Trim()))
                {
                    operand.AllocationNumber = symbolTable.GetAllocationNumber(txtSource2TagName.Text.Trim());
                }
                else
                {
                    operand.AllocationNumber = txtSource2AllocationNo.Text;
                }
                symbolRefSource.Add(operand);
                operand = new OperandStruct();
                operand.EnumOperandFieldType = EnumOperandFieldType.OperandValue;
                if (string.IsNullOrEmpty(txtSource3AllocationNo.Text.Trim()))
                {
                    operand.AllocationNumber = symbolTable.GetAllocationNumber(txtSource3TagName.Text.Trim());
                }
                else
                {
                    operand.AllocationNumber = txtSource3AllocationNo.Text;
                }
                symbolRefSource.Add(operand);
                operand = new OperandStruct();
                operand.EnumOperandFieldType = EnumOperandFieldType.OperandValue;
                // From here the operand list has a fixed order that the receiver of GetSymbolRef
                // relies on. The positions are [0] PIDD number, [1] S1, [2] S2, [3] S3, [4] S1
                // offset 2, [5] S1 offset 0, [6] S1 offset 16, [7] PV and [8] cascade register.
                // Index 1 must be S1, so the entries above must not be reordered.
                var operandAllocationNo = GlobalFunctions.IncrementOperand(symbolRefSource[1].AllocationNumber, 2);
                operand.AllocationNumber = operandAllocationNo;
                symbolRefSource.Add(operand);
                operand = new OperandStruct();
                operand.EnumOperandFieldType = EnumOperandFieldType.OperandValue;
                // An offset of 0 adds S1's own allocation again as a separate entry, apart from
                // index 1.
                operandAllocationNo = GlobalFunctions.IncrementOperand(symbolRefSource[1].AllocationNumber, 0);
                operand.AllocationNumber = operandAllocationNo;
                symbolRefSource.Add(operand);
                operand = new OperandStruct();
                operand.EnumOperandFieldType = EnumOperandFieldType.OperandValue;
                operandAllocationNo = GlobalFunctions.IncrementOperand(symbolRefSource[1].AllocationNumber, 16);
                operand.AllocationNumber = operandAllocationNo;
                symbolRefSource.Add(operand);
                operand = new OperandStruct();
                operand.EnumOperandFieldType = EnumOperandFieldType.OperandValue;
                // When PV does not come from a data register, an empty operand is still added so
                // that the cascade entry stays at index 8.
                if (rdbDataRegisterInput.Checked)
                {
                    if (string.IsNullOrEmpty(txtPVDevice.Text.Trim()))
                    {
                        operand.AllocationNumber = symbolTable.GetAllocationNumber(txtPVDevice.Text.Trim());
                    }
                    else
                    {
                        operand.AllocationNumber = txtPVDevice.Text;
                    }
                }
                symbolRefSource.Add(operand);
                // This must run before piddSettings is read below, so the cascade fields reflect
                // the current dialog state.
                UpdatePiddSettings();
                operand = new OperandStruct();
                operand.EnumOperandFieldType = EnumOperandFieldType.OperandValue;
                // The cascade entry is always appended, even when it is left without an allocation
                // number. This keeps the list length and positions the same whether or not cascade
                // control is on.
                if (piddSettings.CascadeControl && piddSettings.CascadePIDDnumber != -1)
                {
                    Dictionary<int, string> operandList = ladder.GetPiddControlRegisterList(ladder);
                    if (operandList.ContainsKey(piddSettings.CascadePIDDnumber))
                    {
                        // The cascade target's control register is found by its PIDD number, and
                        // the reported operand sits at offset 16 from that register.
                        operand.AllocationNumber = GlobalFunctions.IncrementOperand(
                            operandList[piddSettings.CascadePIDDnumber], 16);
                    }
                }
                symbolRefSource.Add(operand);
                GetSymbolRef(symbolRefSource, commandID, EnumDataTypes.AllDataTypes);
            }
            // DialogResult is set to OK before Close so that the closing handler skips the discard
            // prompt.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void PIDDInstruction_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Any close without OK, including Cancel and the window's close button, goes through
            // the prompt.
            if (this.DialogResult != DialogResult.OK)
            {
                // A true result lets the form close with Cancel. Otherwise closing is cancelled
                // and the dialog stays open.
                if (ShowErrorMessageOnClose())
                {
                    this.DialogResult = DialogResult.Cancel;
                    e.Cancel = false;
                }
                else
                {
                    e.Cancel = true;
                }
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Close triggers the FormClosing handler, which decides whether the dialog actually
            // closes.
            this.Close();
        }
    }
}
