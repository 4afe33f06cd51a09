/*
 * Runs the PIDD instruction dialog: it loads PIDDSettings into the controller and tuning tabs,
 * checks and stores them on OK, and keeps dependent controls in step while the user edits.
 * PIDDDialog_Load copies piddSettings into the controls and then calls the state handlers directly
 * so enabled states and labels match the loaded values. btnOK_Click runs a chain of checks, each
 * of which stops at the first failure with a message and the offending tab brought forward. Once
 * every check passes, it registers the S1, S2, S3 and PV symbols, writes the controls back through
 * UpdatePiddSettings and hands a fixed-order operand list to GetSymbolRef. Closing without
 * DialogResult.OK goes through PIDDInstruction_FormClosing, which asks before discarding in edit
 * mode. Node, module and channel lists form a chain where a node change rebuilds modules and
 * channels, and a module change rebuilds channels.
 */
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
using WindLDR.Globals.PLCTypeDependentFunctionalities;
using WLRNV4CommonDialog.Controls.TagControlLib;

namespace WindLDR.DialogManager
{
    public partial class PIDDInstructionForm : Form
    {
        /// <summary>
        /// Accepts the dialog only after every check below passes; each failing check returns
        /// before any symbol is registered, so a rejected OK leaves the symbol table untouched.
        /// </summary>
        void btnOK_Click(object sender, EventArgs e)
        {
            // Fetched once because the tag checks, the operand validation and the symbol
            // registration further down all work on the same table.
            ISymbolTable symbolTable = tagManager.GetSymbolTable(symbolTableID);
            if (!HelperFunctions.IsInstructionValidForPLC(commandID))
            {
                string strMessage = xmlResourceManager.GetMLString("INVALID_INSTRUCTION_MESSAGE_0", "Instruction is invalid for this PLC");
                string strTitle = GlobalFunctions.GetMessageBoxTitle();
                MessageBox.Show(strMessage, strTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Setting DialogResult to None keeps a modal form open after the button click, so
                // the user can correct the input.
                this.DialogResult = DialogResult.None;
                return;
            }

            // Both helper checks cover only the three source boxes; on failure the devices tab is
            // brought forward and DialogResult is left as it is.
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

            // An analog input needs both a module and a channel; SelectedIndex -1 on either means
            // nothing is chosen.
            if (rdbAnalogInput.Checked)
            {
                if (cmbModuleType.SelectedIndex == -1 || cmbAnalogInput.SelectedIndex == -1)
                {
                    MessageBox.Show(xmlResourceManager.GetMLString("ERROR_MSG_ANALOG_INPUT_IS_NOT_SELECTED_0", "Analog Input is not selected."), GlobalFunctions.GetMessageBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    cmbAnalogInput.Focus();
                    tabControl.SelectedTab = tabPageController;
                    this.DialogResult = DialogResult.None;
                    return;
                }
            }
            // Same rule for analog output, checked against the output module and channel lists.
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

            // Tested on the combo's text, so a blank entry is caught before int.Parse below reads
            // the selected item.
            if (string.IsNullOrEmpty(cmbPIDDnumber.Text))
            {
                MessageBox.Show(xmlResourceManager.GetMLString("ERROR_MSG_PIDD_NUMBER_UNASIGNED_0", "The PIDD number is not assigned."), GlobalFunctions.GetMessageBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.DialogResult = DialogResult.None;
                cmbPIDDnumber.Focus();
                return;
            }

            // The ladder's list holds the number of every PIDD instruction, and the same number
            // can appear more than once.
            List<int> piddIDList = ladder.GetPiddNumberList(ladder);
            int selectdPiddID = int.Parse(cmbPIDDnumber.SelectedItem.ToString());
            // List.Remove drops only the first occurrence, so the check below fails only when the
            // number appears at least twice. For example, list {0,3,3} with 3 selected becomes
            // {0,3} and is rejected; with 0 selected it becomes {3,3} and passes.
            piddIDList.Remove(selectdPiddID);
            if (piddIDList.Contains(selectdPiddID))
            {
                MessageBox.Show(xmlResourceManager.GetMLString("ERROR_MSG_PIDD_NUMBER_OF_PIDD_0", "The same PIDD number cannot be used in multiple PIDD instructions."), GlobalFunctions.GetMessageBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.DialogResult = DialogResult.None;
                cmbPIDDnumber.Focus();
                return;
            }
            // ValidateOperand sets DialogResult and the tab itself and shows its own message, so
            // this return needs nothing more.
            if (!ValidateOperand(symbolTable, commandID, InstructionName, true))
            {
                return;
            }

            // The PV register checks apply only when PV comes from a data register rather than an
            // analog input.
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
                // The overlap test runs only when both S1 and PV have an allocation; a blank one
                // skips it.
                if (!String.IsNullOrEmpty(s1) && !String.IsNullOrEmpty(pv))
                {

                    int pvInt = GlobalFunctions.GetAllocationNumberValue(pv);
                    int s1Int = GlobalFunctions.GetAllocationNumberValue(s1);
                    // Rejects PV numbers from one below S1 up to S1+99. With S1 numbered 100, PV
                    // 99 through 199 fail, while 98 and 200 pass.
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
            // The limit checks run in order, so each one can rely on the earlier ones. By the time
            // SP limits are compared with the PV range, URV > LRV is already known.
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

            // SP High must lie in [LRV, URV], bounds included. With LRV 0 and URV 100, an SP High
            // of 120 is rejected and 100 passes.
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

            // SP Low gets the same inclusive [LRV, URV] test as SP High.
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

            // The set point is checked against the SP limits, not the PV range directly; the two
            // checks above already keep those limits inside the PV range.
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

            // The min/max of the data register output matters only when an analog value goes to a
            // data register, so it is skipped otherwise.
            if (chkAnalogValue.Checked && rdbDataRegisterOutput.Checked && DataRegisterOutputMinimumValue.Value >= DataRegisterOutputMaximumValue.Value)
            {
                MessageBox.Show(xmlResourceManager.GetMLString("IDS_CONSTANT_MINMAX_INVALID", "Maximum value must be larger than minimum value."), GlobalFunctions.GetMessageBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                DialogResult = DialogResult.None;
                tabControl.SelectedTab = tabPageController;
                DataRegisterOutputMaximumValue.Focus();
                return;
            }

            // The Kp, Ki and dead band limits are checked only with auto tuning on; with it off,
            // any values in those inputs are stored unchecked.
            if (chkEnableAutoTuning.Checked)
            {
                if (KpHighLimit.Value <= KpLowLimit.Value)
                {
                    MessageBox.Show(xmlResourceManager.GetMLString("VALUE_SETTING_ERROR_FOR_KP_HIGH_LOW_VALUE_0", "Kp High Limit must be bigger than Kp Low Limit."), GlobalFunctions.GetMessageBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    DialogResult = DialogResult.None;
                    tabControl.SelectedTab = tabPageTuning;
                    KpHighLimit.Focus();
                    return;
                }

                // Kp must lie within its limits, bounds included, and the limits themselves were
                // ordered just above.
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

                // CalcDBMinMax writes the smallest allowed dead band into dbMax and the largest
                // into dbMin.
                double dbMax = 0, dbMin = 0;
                CalcDBMinMax(PvLowerRangeValue.Value, PvUpperRangeValue.Value, ref dbMax, ref dbMin);
                // With PV range 0 to 100 the accepted dead band is 0.01 to 20; a value of 25 or
                // 0.005 is rejected.
                if (DeadBand.Value < dbMax || DeadBand.Value > dbMin)
                {
                    MessageBox.Show(xmlResourceManager.GetMLString("VALUE_SETTING_ERROR_FOR_DEADBAND_0", "Dead Band must be within the maximum and minimu Dead Band values."), GlobalFunctions.GetMessageBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    DialogResult = DialogResult.None;
                    tabControl.SelectedTab = tabPageTuning;
                    DeadBand.Focus();
                    return;
                }

            }

            // A source that is not yet a symbol gets a new entry through the tag manager. An
            // existing symbol goes through CheckAndAddNewSymbol, and when that returns one its id
            // is kept and it is marked as used.
            if (!s1IsSymbol)
            {
                symbolIdS1 = tagManager.AddNewSymbol(symbolTableID, txtSource1TagName.Text, txtSource1Comment.Text, txtSource1AllocationNo.Text, true, 2, EnumOperandFieldType.OperandValue);
            }
            else
            {
                ISymbol symbol = HelperFunctions.CheckAndAddNewSymbol(symbolTable, this.txtSource1TagName.Text, txtSource1AllocationNo.Text, txtSource1Comment.Text, true);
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
            // S3 is registered only when its tag name is not blank after trimming, and S1 and S2
            // are registered unconditionally. symbolIdS3 keeps its earlier value otherwise.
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
            // The PV symbol is registered without a comment text; its name comes from the PV tag
            // box and its allocation from the PV device box.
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
            // The operand list is built and passed on only when a GetSymbolRef callback is
            // attached.
            if (GetSymbolRef != null)
            {
                // Cleared first so the list holds only this press's operands. Their order is
                // fixed: PIDD number, S1, S2, S3, three registers from S1, PV, then the cascade
                // master's register.
                symbolRefSource.Clear();
                OperandStruct operand = new OperandStruct();
                operand.AllocationNumber = cmbPIDDnumber.Text;
                symbolRefSource.Add(operand);
                operand = new OperandStruct();
                operand.EnumOperandFieldType = EnumOperandFieldType.OperandValue;
                // A blank allocation box means the operand was given by tag name, so its
                // allocation is looked up in the symbol table.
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
                // Index 1 is the S1 operand added above. The next three entries are offsets 2, 0
                // and 16 from S1's allocation.
                var operandAllocationNo = GlobalFunctions.IncrementOperand(symbolRefSource[1].AllocationNumber, 2);
                operand.AllocationNumber = operandAllocationNo;
                symbolRefSource.Add(operand);
                operand = new OperandStruct();
                operand.EnumOperandFieldType = EnumOperandFieldType.OperandValue;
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
                // With analog input the PV operand is added with no allocation, so the list keeps
                // its length and order either way.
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
                // Called here so piddSettings reflects the current controls, including the cascade
                // mode and master, before the cascade operand is built.
                UpdatePiddSettings();
                operand = new OperandStruct();
                operand.EnumOperandFieldType = EnumOperandFieldType.OperandValue;
                // The cascade operand gets an allocation only in cascade mode with a master
                // chosen. CascadePIDDnumber is -1 otherwise, as UpdatePiddSettings sets it.
                if (piddSettings.CascadeControl && piddSettings.CascadePIDDnumber != -1)
                {
                    // Maps each PIDD number in the ladder to its control register allocation.
                    Dictionary<int, string> operandList = ladder.GetPiddControlRegisterList(ladder);
                    if (operandList.ContainsKey(piddSettings.CascadePIDDnumber))
                    {
                        // Offset 16 from the master's control register, the same offset used for
                        // this instruction's own entry from S1 above.
                        operand.AllocationNumber = GlobalFunctions.IncrementOperand(
                            operandList[piddSettings.CascadePIDDnumber], 16);
                    }
                }
                // Added even without an allocation, so within this block the list always ends with
                // nine entries.
                symbolRefSource.Add(operand);
                GetSymbolRef(symbolRefSource, commandID, EnumDataTypes.AllDataTypes);
            }
            // Setting OK before Close lets PIDDInstruction_FormClosing skip its confirmation.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Every close that does not come from a successful OK passes through here, including
        /// Cancel, the window's close box and Escape if it is mapped to Cancel.
        /// </summary>
        private void PIDDInstruction_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.DialogResult != DialogResult.OK)
            {
                // Outside edit mode this always allows the close; in edit mode only a Yes answer
                // does.
                if (ShowErrorMessageOnClose())
                {
                    this.DialogResult = DialogResult.Cancel;
                    e.Cancel = false;
                }
                else
                {
                    // Cancelling the event keeps the form open with its values untouched.
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Only closes; the confirmation, if any, happens in PIDDInstruction_FormClosing.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    
        #region Loading and storing the settings

        /// <summary>
        /// Number of PIDD numbers offered (0 to PiddNumberCount - 1); the code gives no range, so
        /// it is a plain choice.
        /// </summary>
        private const int PiddNumberCount = 16;

        /// <summary>
        /// Offers the PIDD numbers; the instruction's own number is selected, a new instruction gets
        /// the first number no other PIDD instruction of the ladder uses.
        /// </summary>
        private void FillPIDDNumberComboBox(ILadder ladder, PIDDSettings settings)
        {
            // A null ladder is treated as having no PIDD numbers in use.
            List<int> used = ladder != null ? ladder.GetPiddNumberList(ladder) : new List<int>();
            cmbPIDDnumber.Items.Clear();
            for (int number = 0; number < PiddNumberCount; number++)
            {
                cmbPIDDnumber.Items.Add(number.ToString());
            }
            int selected = settings.PiddNumber;
            // A number outside 0 to 15, such as a new instruction's default, is replaced by the
            // first free one.
            if (selected < 0 || selected >= PiddNumberCount)
            {
                // With numbers {0,1,3} in use this picks 2. When all sixteen are used,
                // FirstOrDefault yields 0.
                selected = Enumerable.Range(0, PiddNumberCount).FirstOrDefault(n => !used.Contains(n));
            }
            // The selected value equals its index because the items are the numbers 0 to 15 in
            // order.
            cmbPIDDnumber.SelectedIndex = selected;
        }

        /// <summary>
        /// The master of a cascade is another PIDD instruction: the numbers the ladder's other PIDD
        /// instructions use, the instruction's own number once less.
        /// </summary>
        private void FillPIDDCascadeComboBox(ILadder ladder, PIDDSettings settings)
        {
            List<int> used = ladder != null ? ladder.GetPiddNumberList(ladder) : new List<int>();
            // Removes only one occurrence, so the instruction's number still appears as a master
            // if another instruction also uses it.
            used.Remove(settings.PiddNumber);
            cmbCascadePIDD.Items.Clear();
            // Negative entries are dropped and duplicates are merged, and the list is sorted, so a
            // master such as 3 appears once however often it is used.
            foreach (int number in used.Where(n => n >= 0).Distinct().OrderBy(n => n))
            {
                cmbCascadePIDD.Items.Add(number.ToString());
            }
            // IndexOf returns -1 for a master not in the list, including the -1 stored when no
            // cascade is set, which leaves nothing selected.
            cmbCascadePIDD.SelectedIndex = cmbCascadePIDD.Items.IndexOf(settings.CascadePIDDnumber.ToString());
        }

        /// <summary>
        /// Control modes in the order of PIDDSettings.CascadeControl: auto, cascade.
        /// </summary>
        private void LoadControlMode()
        {
            cmbControlMode.Items.Clear();
            cmbControlMode.Items.Add(xmlResourceManager.GetMLString("PID_AUTO_MODE", "Auto Mode"));
            cmbControlMode.Items.Add(xmlResourceManager.GetMLString("PIDD_CASCADE_MODE_0", "Cascade Control Mode"));
        }

        /// <summary>
        /// Control actions in the order of PIDDSettings.DirectControl: reverse, direct.
        /// </summary>
        private void LoadControlAction()
        {
            cmbControlAction.Items.Clear();
            cmbControlAction.Items.Add(xmlResourceManager.GetMLString("PID_REVERSE", "Reverse"));
            cmbControlAction.Items.Add(xmlResourceManager.GetMLString("PID_DIRECT", "Direct"));
        }

        /// <summary>
        /// How Kp acts, in the order of PIDDSettings.KpDependent: dependent, independent.
        /// </summary>
        private void LoadcmbOperationMode()
        {
            cmbKpDependent.Items.Clear();
            cmbKpDependent.Items.Add(xmlResourceManager.GetMLString("PIDD_KP_DEPENDENT_0", "Dependent"));
            cmbKpDependent.Items.Add(xmlResourceManager.GetMLString("PIDD_KP_INDEPENDENT_0", "Independent"));
        }

        /// <summary>
        /// Node 0 is the local unit; remote nodes are the further lines of the expansion
        /// configuration, shown only where the PLC lets a PIDD use them.
        /// </summary>
        private void LoadNodes()
        {
            int nodeCount = 1;
            if (isSupportNode && Program != null && Program.AsLadder != null && Program.AsLadder.FC6AExpansionModulesInfo != null)
            {
                // The expansion module list's count sets the number of nodes. An empty list still
                // gives one node, so the local unit is always offered.
                nodeCount = Math.Max(1, Program.AsLadder.FC6AExpansionModulesInfo.FC6AExpansionModuleList.Count);
            }
            foreach (ComboBox comboBox in new ComboBox[] { cmbNode, cmbNodeOutput })
            {
                comboBox.Items.Clear();
                for (int node = 0; node < nodeCount; node++)
                {
                    // Node 0 is shown as the local unit and the others as numbered nodes, so node
                    // n sits at index n.
                    comboBox.Items.Add(node == 0 ? xmlResourceManager.GetMLString("PID_NODE_LOCAL_0", "Local") : string.Format(xmlResourceManager.GetMLString("PID_NODE_0", "Node {0}"), node));
                }
                // Selecting index 0 may raise the node change handlers, which rebuild the module
                // and channel lists for the local unit.
                comboBox.SelectedIndex = 0;
                comboBox.Visible = isSupportNode;
            }
        }

        /// <summary>
        /// Fills a module list for the node: the input or output modules the PLC offers a PIDD, a
        /// remote node without the CPU module; the channel list beside it follows the first module.
        /// </summary>
        private void LoadcmbModuleType(ComboBox moduleCombo, ComboBox channelCombo, int nodeNumber)
        {
            // The combo reference decides the list. cmbModuleType gets the input modules and any
            // other combo gets the output modules.
            List<int> items = moduleCombo == cmbModuleType
                ? PLCTypeDependentFunctionality.Instance.GetSelectableModuleListInAnalogInputForPIDD().Select(i => (int)i).ToList()
                : PLCTypeDependentFunctionality.Instance.GetSelectableModuleListInAnalogOutputForPIDD().Select(i => (int)i).ToList();
            moduleCombo.Items.Clear();
            foreach (int item in items)
            {
                // Entries at or below the CPU/HMI value are skipped for remote nodes, so a remote
                // node's list starts with an expansion slot.
                if (nodeNumber > 0 && item <= (int)EnumModuleItemsOfAnalogInputForPIDD.CPUorHMIModule)
                {
                    continue;
                }
                // The slot number counts from ExpansionModuleSlot01. An entry equal to that value
                // shows as slot 1, and the next as slot 2.
                moduleCombo.Items.Add(item <= (int)EnumModuleItemsOfAnalogInputForPIDD.CPUorHMIModule
                    ? xmlResourceManager.GetMLString("PID_MODULE_CPU_HMI_0", "CPU Module / HMI Module")
                    : string.Format(xmlResourceManager.GetMLString("PID_MODULE_SLOT_0", "Expansion Module (Slot {0})"), item - (int)EnumModuleItemsOfAnalogInputForPIDD.ExpansionModuleSlot01 + 1));
            }
            // An empty list gets -1, so a later check on SelectedIndex reports no module.
            moduleCombo.SelectedIndex = moduleCombo.Items.Count > 0 ? 0 : -1;
            // Emptied after the module is selected, so callers refill the channels afterwards, as
            // both node handlers do.
            channelCombo.Items.Clear();
        }

        /// <summary>
        /// The analog inputs of the chosen node and module: the CPU's own for node 0 and the first
        /// module, an expansion module's channels otherwise.
        /// </summary>
        private void LoadcmbAnalogInput()
        {
            // SelectedIndex <= 0 covers both the first entry and no selection. On a remote node
            // the node index is above 0, so expansion channels are always used there.
            bool cpu = cmbNode.SelectedIndex <= 0 && cmbModuleType.SelectedIndex <= 0;
            FillChannels(cmbAnalogInput, "AI", PLCTypeDependentFunctionality.Instance.GetAnalogInputAddressRange(cpu ? EnumModuleTypesOfAnalogInputForPIDs.CPUorHMIModule : EnumModuleTypesOfAnalogInputForPIDs.FC6AExpansionModule));
        }

        /// <summary>
        /// The analog outputs of the chosen node and module, as for the inputs.
        /// </summary>
        private void LoadcmbAnalogOutput()
        {
            bool cpu = cmbNodeOutput.SelectedIndex <= 0 && cmbModuleTypeOutput.SelectedIndex <= 0;
            FillChannels(cmbAnalogOutput, "AQ", PLCTypeDependentFunctionality.Instance.GetAnalogOutputAddressRange(cpu ? EnumModuleTypesOfAnalogOutputForPIDs.CPUorHMIModule : EnumModuleTypesOfAnalogOutputForPIDs.FC6AExpansionModule));
        }

        /// <summary>
        /// Replaces the items with one name per address and selects the first, or -1 when the list
        /// is empty.
        /// </summary>
        private static void FillChannels(ComboBox comboBox, string prefix, List<int> addresses)
        {
            comboBox.Items.Clear();
            foreach (int address in addresses)
            {
                // The address is padded to three digits after the prefix; address 5 with prefix
                // "AI" gives "AI005".
                comboBox.Items.Add(prefix + address.ToString("000"));
            }
            comboBox.SelectedIndex = comboBox.Items.Count > 0 ? 0 : -1;
        }

        /// <summary>
        /// Selects the channel with the given address number; -1 (no selection) when absent.
        /// </summary>
        private static void SelectChannel(ComboBox comboBox, int address)
        {
            // Starts from no selection so an address not in the list leaves -1.
            comboBox.SelectedIndex = -1;
            for (int i = 0; i < comboBox.Items.Count; i++)
            {
                int number;
                // Substring(2) drops the two-letter prefix, so "AI005" parses as 5. The loop does
                // not stop, so with repeated addresses the last match would win.
                if (int.TryParse(comboBox.Items[i].ToString().Substring(2), out number) && number == address)
                {
                    comboBox.SelectedIndex = i;
                }
            }
        }

        /// <summary>
        /// Returns the address number of the selected channel, or -1 when nothing is selected or
        /// the name does not parse.
        /// </summary>
        private static int SelectedChannel(ComboBox comboBox)
        {
            int number;
            // The && short-circuits, so SelectedItem is read only when something is selected.
            return comboBox.SelectedIndex != -1 && int.TryParse(comboBox.SelectedItem.ToString().Substring(2), out number) ? number : -1;
        }

        /// <summary>
        /// An index outside the item list gives -1 instead of an ArgumentOutOfRangeException.
        /// </summary>
        private static void SetIndex(ComboBox comboBox, int index)
        {
            comboBox.SelectedIndex = index >= 0 && index < comboBox.Items.Count ? index : -1;
        }

        /// <summary>
        /// Shows the instruction's settings on the controller and tuning tabs.
        /// </summary>
        private void PIDDDialog_Load(object sender, EventArgs e)
        {
            // The number and cascade lists are filled here only when new settings are created,
            // with the first free PIDD number preselected.
            if (piddSettings == null)
            {
                piddSettings = new PIDDSettings();
                FillPIDDNumberComboBox(ladder, piddSettings);
                FillPIDDCascadeComboBox(ladder, piddSettings);
            }
            PIDDSettings settings = piddSettings;
            rdbAnalogInput.Checked = settings.AnalogInputEnable;
            rdbDataRegisterInput.Checked = !settings.AnalogInputEnable;
            if (settings.AnalogInputEnable)
            {
                // Node is set before module and module before channel.
                // combNode_SelectedIndexChanged rebuilds the module and channel lists, and
                // cmbModuleType_SelectedIndexChanged rebuilds the channel list, so a later setting
                // survives an earlier one.
                SetIndex(cmbNode, settings.SelectedNodeNumber);
                SetIndex(cmbModuleType, settings.SelectedAnalogInputModule);
                SelectChannel(cmbAnalogInput, settings.SelectedAnalogInput);
            }
            PvLowerRangeValue.Value = settings.PvLowerRangeValue;
            PvUpperRangeValue.Value = settings.PvUpperRangeValue;
            SpLowLimit.Value = settings.SpLowLimit;
            SpHighLimit.Value = settings.SpHighLimit;
            SetPoint.Value = settings.SetPoint;
            // The indexes follow the item order of LoadControlAction, LoadcmbOperationMode and
            // LoadControlMode: Direct is 1, Dependent is 0 and Cascade is 1.
            SetIndex(cmbControlAction, settings.DirectControl ? 1 : 0);
            SetIndex(cmbKpDependent, settings.KpDependent ? 0 : 1);
            SetIndex(cmbControlMode, settings.CascadeControl ? 1 : 0);
            // Needs the cascade list to be filled already; a master not in the list leaves no
            // selection.
            cmbCascadePIDD.SelectedIndex = cmbCascadePIDD.Items.IndexOf(settings.CascadePIDDnumber.ToString());

            rdbAnalogOutput.Checked = settings.AnalogOutputEnable;
            rdbDataRegisterOutput.Checked = !settings.AnalogOutputEnable;
            chkAnalogValue.Checked = settings.AnalogValue;
            chkDigitalValue.Checked = settings.DigitalValue;
            if (settings.AnalogOutputEnable)
            {
                SetIndex(cmbNodeOutput, settings.SelectedAnalogOutputNodeNumber);
                SetIndex(cmbModuleTypeOutput, settings.SelectedAnalogOutputModule);
                SelectChannel(cmbAnalogOutput, settings.SelectedAnalogOutput);
            }
            DataRegisterOutputMaximumValue.Value = settings.DataRegisterOutputMaximumValue;
            DataRegisterOutputMinimumValue.Value = settings.DataRegisterOutputMinimumValue;
            MvLowLimit.Value = settings.MvLowLimit;
            MvHighLimit.Value = settings.MvHighLimit;
            ControlPeriod.Value = settings.ControlPeriod;

            PidKp.Value = settings.Kp;
            PidKi.Value = settings.Ki;
            PidKd.Value = settings.Kd;
            // Both boxes are stored inverted: chkKd checked means DerivativeEnabled false, and
            // chkEnableDecay checked means DecayEnabled false. UpdatePiddSettings inverts them
            // back.
            chkKd.Checked = !settings.DerivativeEnabled;
            chkEnableDecay.Checked = !settings.DecayEnabled;
            chkEnablePvTracking.Checked = settings.PVTrackingEnabled;
            KpHighLimit.Value = settings.KpHighLimit;
            KpLowLimit.Value = settings.KpLowLimit;
            KiHighLimit.Value = settings.KiHighLimit;
            KiLowLimit.Value = settings.KiLowLimit;
            DeadBand.Value = settings.DeadBand;
            STCycle.Value = settings.STCycle;
            STUpdateCycle.Value = settings.STUpdateCycle;
            chkEnableAutoTuning.Checked = settings.EnableAutoTuning;

            // The handlers are called directly so enabled states, visibility and range labels
            // match the loaded values even when setting a control raised no change event.
            UpdateInputControls();
            UpdateOutputControls();
            cmbControlMode_SelectedIndexChanged(cmbControlMode, EventArgs.Empty);
            chkEnableAutoTuning_CheckedChanged(chkEnableAutoTuning, EventArgs.Empty);
            PvRangeValue_ValueChanged(PvUpperRangeValue, EventArgs.Empty);
            UpdateDataRegisterAllocation();
            UpdateInternalRelayAllocation();
        }

        /// <summary>
        /// Reads the tabs into the settings OK hands back.
        /// </summary>
        private void UpdatePiddSettings()
        {
            PIDDSettings settings = piddSettings;
            // Parsed from the selected item, which btnOK_Click has already checked is not blank.
            settings.PiddNumber = int.Parse(cmbPIDDnumber.SelectedItem.ToString());
            settings.AnalogInputEnable = rdbAnalogInput.Checked;
            // Math.Max stores 0 when nothing is selected, the same as the local node or the first
            // module.
            settings.SelectedNodeNumber = Math.Max(0, cmbNode.SelectedIndex);
            settings.SelectedAnalogInputModule = Math.Max(0, cmbModuleType.SelectedIndex);
            // Keeps the stored channel when none is selected, so an empty channel list does not
            // wipe an earlier choice.
            settings.SelectedAnalogInput = SelectedChannel(cmbAnalogInput) != -1 ? SelectedChannel(cmbAnalogInput) : settings.SelectedAnalogInput;
            settings.PvLowerRangeValue = PvLowerRangeValue.Value;
            settings.PvUpperRangeValue = PvUpperRangeValue.Value;
            settings.SpLowLimit = SpLowLimit.Value;
            settings.SpHighLimit = SpHighLimit.Value;
            settings.SetPoint = SetPoint.Value;
            // Inverse of the mapping in PIDDDialog_Load; no selection (-1) gives Reverse,
            // Dependent and Auto.
            settings.DirectControl = cmbControlAction.SelectedIndex == 1;
            settings.KpDependent = cmbKpDependent.SelectedIndex != 1;
            settings.CascadeControl = cmbControlMode.SelectedIndex == 1;
            // Stores -1 unless cascade mode is on with a master selected. btnOK_Click tests for
            // that -1 when building the cascade operand.
            settings.CascadePIDDnumber = settings.CascadeControl && cmbCascadePIDD.SelectedIndex != -1 ? int.Parse(cmbCascadePIDD.SelectedItem.ToString()) : -1;

            settings.AnalogOutputEnable = rdbAnalogOutput.Checked;
            settings.AnalogValue = chkAnalogValue.Checked;
            settings.DigitalValue = chkDigitalValue.Checked;
            settings.SelectedAnalogOutputNodeNumber = Math.Max(0, cmbNodeOutput.SelectedIndex);
            settings.SelectedAnalogOutputModule = Math.Max(0, cmbModuleTypeOutput.SelectedIndex);
            settings.SelectedAnalogOutput = SelectedChannel(cmbAnalogOutput) != -1 ? SelectedChannel(cmbAnalogOutput) : settings.SelectedAnalogOutput;
            settings.DataRegisterOutputMaximumValue = DataRegisterOutputMaximumValue.Value;
            settings.DataRegisterOutputMinimumValue = DataRegisterOutputMinimumValue.Value;
            settings.MvLowLimit = MvLowLimit.Value;
            settings.MvHighLimit = MvHighLimit.Value;
            settings.ControlPeriod = ControlPeriod.Value;

            settings.Kp = PidKp.Value;
            settings.Ki = PidKi.Value;
            settings.Kd = PidKd.Value;
            settings.DerivativeEnabled = !chkKd.Checked;
            settings.DecayEnabled = !chkEnableDecay.Checked;
            settings.PVTrackingEnabled = chkEnablePvTracking.Checked;
            settings.EnableAutoTuning = chkEnableAutoTuning.Checked;
            settings.KpHighLimit = KpHighLimit.Value;
            settings.KpLowLimit = KpLowLimit.Value;
            settings.KiHighLimit = KiHighLimit.Value;
            settings.KiLowLimit = KiLowLimit.Value;
            settings.DeadBand = DeadBand.Value;
            // The cast drops any fractional part of the cycle inputs.
            settings.STCycle = (int)STCycle.Value;
            settings.STUpdateCycle = (int)STUpdateCycle.Value;
        }

        /// <summary>
        /// The dead band allowed for a PV range: from 0.01 to a fifth of the range (the input's own
        /// limits, 0.01 and 19660.6, are those of the widest range). The first reference gets the
        /// smallest value, as the OK check reads it.
        /// </summary>
        private static void CalcDBMinMax(double lowerRangeValue, double upperRangeValue, ref double dbLow, ref double dbHigh)
        {
            dbLow = 0.01;
            // The high bound is a fifth of the range rounded to two places, but never below 0.01.
            // A range of 0 to 100 gives 20, and 0 to 0.03 gives 0.006, which rounds to 0.01.
            dbHigh = Math.Max(dbLow, Math.Round((upperRangeValue - lowerRangeValue) * 0.2, 2));
        }

        /// <summary>
        /// Checks S1 (data registers from S1), S2 and S3 and, with data register input, the PV
        /// register against the instruction's device ranges.
        /// </summary>
        private bool ValidateOperand(ISymbolTable symbolTable, int commandId, string instructionName, bool showErrorMessage)
        {
            // S1, S2 and S3 are always validated as operands 1, 2 and 3, each tied to its tag box.
            List<TagOperand> operands = new List<TagOperand>
            {
                HelperFunctions.GetTagOperand(commandId, EnumDataTypes.NoDataType, symbolTable, 1, txtSource1AllocationNo.Text, false, -1, txtSource1TagName),
                HelperFunctions.GetTagOperand(commandId, EnumDataTypes.NoDataType, symbolTable, 2, txtSource2AllocationNo.Text, false, -1, txtSource2TagName),
                HelperFunctions.GetTagOperand(commandId, EnumDataTypes.NoDataType, symbolTable, 3, txtSource3AllocationNo.Text, false, -1, txtSource3TagName)
            };
            if (rdbDataRegisterInput.Checked)
            {
                // The PV register is validated only with data register input, as operand 7.
                operands.Add(HelperFunctions.GetTagOperand(commandId, EnumDataTypes.NoDataType, symbolTable, 7, txtPVDevice.Text, false, -1, txtSourcePVDataRegister));
            }
            // On failure the devices tab is shown and DialogResult is cleared so the modal form
            // stays open.
            if (!HelperFunctions.ValidateOperands(instructionName, commandId.ToString(), EnumDataTypes.NoDataType, showErrorMessage, operands.ToArray()))
            {
                DialogResult = DialogResult.None;
                tabControl.SelectedTab = tabPageDevices;
                return false;
            }
            return true;
        }

        /// <summary>
        /// True when closing may go ahead: outside edit mode at once, in edit mode on Yes.
        /// </summary>
        private bool ShowErrorMessageOnClose()
        {
            if (!isInEditMode)
            {
                return true;
            }
            // Only Yes allows the close; No or closing the message box keeps the dialog open.
            return DialogResult.Yes == MessageBox.Show(xmlResourceManager.GetMLString("PID_CANCEL_ERROR_1", "When the dialog box is closed, configured or modified settings will be lost. OK to continue?"),
                GlobalFunctions.GetMessageBoxTitle(), MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
        }

        #endregion

        #region Control events

        /// <summary>
        /// Analog input takes node, module and channel; data register input the PV register.
        /// </summary>
        private void UpdateInputControls()
        {
            // The analog controls and the PV register controls are enabled by opposite buttons, so
            // only one input source can be edited.
            cmbNode.Enabled = cmbModuleType.Enabled = cmbAnalogInput.Enabled = rdbAnalogInput.Checked;
            txtSourcePVDataRegister.Enabled = btnSourceTagNameEditorForPV.Enabled = rdbDataRegisterInput.Checked;
        }

        /// <summary>
        /// Analog output takes node, module and channel; data register output its range. The
        /// digital value address shows with the digital value.
        /// </summary>
        private void UpdateOutputControls()
        {
            // The node, module and channel controls need both the analog value and the analog
            // output choice. The output source buttons themselves need only the analog value.
            cmbNodeOutput.Enabled = cmbModuleTypeOutput.Enabled = cmbAnalogOutput.Enabled = chkAnalogValue.Checked && rdbAnalogOutput.Checked;
            rdbAnalogOutput.Enabled = rdbDataRegisterOutput.Enabled = chkAnalogValue.Checked;
            grpDataRegister.Enabled = chkAnalogValue.Checked && rdbDataRegisterOutput.Checked;
            txtDigitalValueDeviceAddress.Visible = labelDigitalValueDeviceAddress.Visible = chkDigitalValue.Checked;
        }

        private void chkAnalogInput_CheckedChanged(object sender, EventArgs e)
        {
            // Keeps the two input buttons opposite. Setting the other button to its current value
            // raises no further CheckedChanged, so the pair settles after one round.
            rdbDataRegisterInput.Checked = !rdbAnalogInput.Checked;
            UpdateInputControls();
        }

        private void chkDataRegisterInput_CheckedChanged(object sender, EventArgs e)
        {
            rdbAnalogInput.Checked = !rdbDataRegisterInput.Checked;
            UpdateInputControls();
        }

        private void combNode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Rebuilds the module list for the chosen node, then the channels, because
            // LoadcmbModuleType leaves the channel list empty.
            LoadcmbModuleType(cmbModuleType, cmbAnalogInput, Math.Max(0, cmbNode.SelectedIndex));
            LoadcmbAnalogInput();
        }

        /// <summary>
        /// A module change affects only the channels, so the module list is left alone.
        /// </summary>
        private void cmbModuleType_SelectedIndexChanged(object sender, EventArgs e)
        {
            LoadcmbAnalogInput();
        }

        private void cmbNodeOutput_SelectedIndexChanged(object sender, EventArgs e)
        {
            LoadcmbModuleType(cmbModuleTypeOutput, cmbAnalogOutput, Math.Max(0, cmbNodeOutput.SelectedIndex));
            LoadcmbAnalogOutput();
        }

        private void cmbModuleTypeOutput_SelectedIndexChanged(object sender, EventArgs e)
        {
            LoadcmbAnalogOutput();
        }

        private void rdbAnalogOutput_CheckedChanged(object sender, EventArgs e)
        {
            // Same pairing as the input buttons, here for the output source.
            rdbDataRegisterOutput.Checked = !rdbAnalogOutput.Checked;
            UpdateOutputControls();
        }

        private void rdbDataRegisterOutput_CheckedChanged(object sender, EventArgs e)
        {
            rdbAnalogOutput.Checked = !rdbDataRegisterOutput.Checked;
            UpdateOutputControls();
        }

        private void chkAnalogValue_CheckedChanged(object sender, EventArgs e)
        {
            UpdateOutputControls();
        }

        private void chkDigitalValue_CheckedChanged(object sender, EventArgs e)
        {
            UpdateOutputControls();
        }

        /// <summary>
        /// The range labels follow the PV range: the set point and SP limits lie inside it, the
        /// dead band within its bounds.
        /// </summary>
        private void PvRangeValue_ValueChanged(object sender, EventArgs e)
        {
            // With LRV 0 and URV 100 the label reads "(0.0 to 100.0) EU", shared by the set point
            // and both SP limit labels.
            string range = string.Format("({0:0.0} " + xmlResourceManager.GetMLString("PID_RANGE_1", "to") + " {1:0.0}) EU", PvLowerRangeValue.Value, PvUpperRangeValue.Value);
            lblPidSetPointRange.Text = labelRSPMaxRange.Text = labelRSPMinRange.Text = range;
            double dbLow = 0, dbHigh = 0;
            CalcDBMinMax(PvLowerRangeValue.Value, PvUpperRangeValue.Value, ref dbLow, ref dbHigh);
            // Uses the same bounds as the OK check; with the range 0 to 100 the label shows "(0.01
            // to 20) EU".
            labelDeadBandUnit.Text = string.Format(xmlResourceManager.GetMLString("PIDD_ST_DEAD_BAND_RANGE_0", "({0} to {1}) EU"), dbLow, dbHigh);
        }

        private void SetPoint_ValueChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// A master PIDD is chosen only in cascade mode; the label then names its MV.
        /// </summary>
        private void cmbControlMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            bool cascade = cmbControlMode.SelectedIndex == 1;
            cmbCascadePIDD.Enabled = labelCascadePIDD.Enabled = cascade;
            // The MV label shows only when cascade mode is on and a master is selected; both this
            // handler and cmbCascadePIDD_SelectedIndexChanged apply that rule.
            labelCascadeMV.Visible = cascade && cmbCascadePIDD.SelectedIndex != -1;
        }

        private void cmbCascadePIDD_SelectedIndexChanged(object sender, EventArgs e)
        {
            labelCascadeMV.Visible = cmbControlMode.SelectedIndex == 1 && cmbCascadePIDD.SelectedIndex != -1;
        }

        private void chkEnableAutoTuning_CheckedChanged(object sender, EventArgs e)
        {
            // Disabling the group blocks edits to the tuning limits, which btnOK_Click also checks
            // only while this box is ticked.
            groupEnableAutoTuning.Enabled = chkEnableAutoTuning.Checked;
        }

        /// <summary>
        /// Puts the self tuning limits back to the inputs' own ranges, the dead band and cycles to
        /// their smallest values.
        /// </summary>
        private void btnDefault_Click(object sender, EventArgs e)
        {
            // The defaults come from each input's own MaxValue and MinValue, so changing those
            // limits changes the defaults too.
            KpHighLimit.Value = KpHighLimit.MaxValue;
            KpLowLimit.Value = KpLowLimit.MinValue;
            KiHighLimit.Value = KiHighLimit.MaxValue;
            KiLowLimit.Value = KiLowLimit.MinValue;
            DeadBand.Value = DeadBand.MinValue;
            STCycle.Value = STCycle.MinValue;
            STUpdateCycle.Value = STUpdateCycle.MinValue;
        }

        /// <summary>
        /// Lists the data registers from S1 and the relays from S3 the instruction occupies, with
        /// what each holds (the labels of the tabs).
        /// </summary>
        private void btnDeviceAllocation_Click(object sender, EventArgs e)
        {
            // Both dictionaries are keyed by the allocation text, so two offsets that gave the
            // same address would keep only the later label.
            Dictionary<string, string> registers = new Dictionary<string, string>();
            Dictionary<string, string> relays = new Dictionary<string, string>();
            string s1 = txtSource1AllocationNo.Text;
            if (!string.IsNullOrEmpty(s1))
            {
                // Pairs of an offset from S1 and its description. The description is a control,
                // whose Text is used, or a ready string. The offsets must stay uint because the
                // loop unboxes them with a uint cast.
                object[] registerBlock = { 0u, labelX1, 2u, labelSetPoint, 6u, xmlResourceManager.GetMLString("PIDD_KP_0", "Kp (Gain)"), 8u, labelKi, 10u, labelKd, 16u, labelCascadeMV, 22u, lblPvLRV, 24u, lblPvURV,
                    26u, labelRSPMin, 28u, labelRSPMax, 30u, labelMvLowerLimit, 32u, labelMvUpperLimit, 52u, labelDeadBand, 54u, labelSTUpdateCycle, 56u, labelKpLowLimit,
                    58u, labelKpHighLimit, 60u, labelKiLowLimit, 62u, labelKiHighLimit, 64u, labelControlPeriod, 66u, labelOutputto, 68u, labelSTCycle };
                for (int i = 0; i < registerBlock.Length; i += 2)
                {
                    // Colons are stripped from label texts; a label reading "Set Point:" is listed
                    // as "Set Point".
                    registers[GlobalFunctions.IncrementOperand(s1, (uint)registerBlock[i])] = ((registerBlock[i + 1] as Control)?.Text ?? registerBlock[i + 1].ToString()).Replace(":", "");
                }
            }
            string s3 = txtSource3AllocationNo.Text;
            if (!string.IsNullOrEmpty(s3))
            {
                // Same layout for the relays counted from S3, with offsets from 0 to 15.
                object[] relayBlock = { 0u, xmlResourceManager.GetMLString("PIDD_CONTROL_ACTION_0", "Control Action"), 7u, chkEnablePvTracking, 8u, xmlResourceManager.GetMLString("PIDD_KP_DEPENDENT_SELECTION_0", "Kp Dependent"), 9u, chkKd, 10u, chkEnableDecay, 14u, chkDigitalValue, 15u, chkEnableAutoTuning };
                for (int i = 0; i < relayBlock.Length; i += 2)
                {
                    relays[GlobalFunctions.IncrementOperand(s3, (uint)relayBlock[i])] = ((relayBlock[i + 1] as Control)?.Text ?? relayBlock[i + 1].ToString()).Replace(":", "");
                }
            }
            // Shown modally over this dialog; the using block disposes it after it closes.
            using (global::DialogManager.DataRegisterAllocation dialog = new global::DialogManager.DataRegisterAllocation(commandID, tagManager.GetSymbolTable(symbolTableID), registers, relays))
            {
                dialog.ShowDialog(this);
            }
        }

        #endregion
    }
}
