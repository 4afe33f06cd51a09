/*
 * Checks the operands typed into the keep/clear range boxes and the stop/reset input boxes of a
 * function-area-settings dialog, and exposes the dialog's controls and setting buffers through
 * properties used by the tab interfaces. Both validators follow the same chain. They resolve a
 * symbol to its allocation number and put an operand character in front of a bare number. Then
 * they normalise the format, check the range for the current PLC, parse the operand and check its
 * type and upper limit. At the first failure they bring the owning tab forward, focus the box,
 * show a message, select the text and return false. The properties return the dialog's own control
 * instances and arrays, so callers working through the interfaces act directly on this dialog's
 * state.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WindLDR.DataClasses.Online;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.CommonInterfaces.TagManager;
using DevComponents.Editors;
using DevComponents.Editors.DateTimeAdv;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar.SuperGrid;
using WindLDR.DataClasses.PLCs.FunctionAreaSettings;
using WindLDR.DataClasses.PLCs;

namespace WindLDR.DialogManager
{
    /// <summary>
    /// Summary description for FASFC4ADialog.
    /// </summary>
    public partial class FASFC4ADialog : System.Windows.Forms.Form, IFASBaseTabs, IFASCommunicationGroupBoxTab,
        IFASExternalDevicesTab, IFASProtectionTab
    {
        #region Overridden Methods

        /// <summary>
        /// Validates one keep/clear allocation box against the operand type it must hold. Returns
        /// true only when every check passes. Any failure switches to the memory-backup keep tab,
        /// focuses the box and explains the problem. As a side effect, once the operand parses, the
        /// box text is replaced by its normalised allocation-number form, even if a later check
        /// then fails.
        /// </summary>
        protected bool IsKeepClearOperandValid(TextBoxX txtBoxNo, EnumOperandTypes operandType)
        {
            new WindLDR.DataClasses.PLCs.PLC(GlobalFunctions.PLCType);

            // An empty box is rejected before any symbol lookup, with the "not assigned" message.
            if (txtBoxNo.Text.Equals(string.Empty))
            {
                SelectTab(btnMemoryBackupKeep, tbpKeep);
                txtBoxNo.Focus();
                MessageBox.Show(xmlResourceManager.GetMLString("IDS_ALLOCATION_NO_IS_NOT_ASSIGNED"),
                    this.xmlResourceManager.GetMLString("IDS_MESSAGE_102"),
                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }

            string strOperand = txtBoxNo.Text;
            // The symbol table is asked whether the text is a tag name. A non-empty answer
            // replaces the typed text, so a tag is validated by the address it stands for rather
            // than by its name.
            string strAllocationNumber = tagManager.GetSymbolTable(symbolTableID).GetAllocationNumber(txtBoxNo.Text);
            if (strAllocationNumber != string.Empty)
                strOperand = strAllocationNumber;


            // A digits-only entry has no operand character, so the one for the expected type is
            // taken from the resources and put in front. For example, "100" checked as a counter
            // becomes the counter character followed by "100". Types not listed in the switch
            // leave the prefix empty, and the number stays bare.
            if (Utility.IsDigitString(strOperand))
            {
                string operandTypeInString = string.Empty;
                switch (operandType)
                {
                    case EnumOperandTypes.InternalRelay:
                        operandTypeInString = xmlResourceManager.GetMLString("IDS_INTERNAL_RELAY_CHAR_M");
                        break;

                    case EnumOperandTypes.ShiftRegister:
                        operandTypeInString = xmlResourceManager.GetMLString("IDS_SHIFT_REGISTER_CHAR_R");
                        break;

                    case EnumOperandTypes.Counter:
                        operandTypeInString = xmlResourceManager.GetMLString("IDS_COUNTER_CHAR_C");
                        break;

                    case EnumOperandTypes.DataRegister:
                        operandTypeInString = xmlResourceManager.GetMLString("IDS_DATA_REGISTER_CHAR_D");
                        break;
                }
                strOperand = operandTypeInString + strOperand;
            }


            // A formatted result of "0" is treated as unparseable input. A decimal-looking string
            // gets the syntax-error message. Anything else is reported as a malformed symbol.
            if (GlobalFunctions.ConvertStringIntoAllocationNumberFormat(strOperand).Equals("0"))
            {
                SelectTab(btnMemoryBackupKeep, tbpKeep);
                txtBoxNo.Focus();

                if (Utility.IsDecimalString(strOperand))
                {
                    MessageBox.Show(xmlResourceManager.GetMLString("IDS_UserSyntaxError_051"),
                        this.xmlResourceManager.GetMLString("IDS_MESSAGE_102"),
                        MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else
                {
                    MessageBox.Show(xmlResourceManager.GetMLString("IDS_SYMBOLIC_STRUCTURE_IS_NOT_CORRECT"),
                        this.xmlResourceManager.GetMLString("IDS_MESSAGE_102"),
                        MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                txtBoxNo.SelectAll();
                return false;
            }

            // Returns 1 when the operand exists on the current PLC. It takes strOperand by
            // reference, so the text it leaves behind is what the later steps and the error
            // message use.
            int retValForAllocation = this.tagValidator.ValidateAllocationNumberByPLCRange(GlobalFunctions.CurrentPLC, ref strOperand);

            if (retValForAllocation != 1)
            {
                SelectTab(btnMemoryBackupKeep, tbpKeep);
                txtBoxNo.Focus();
                // Code 2 means the number is not octal. Every other non-1 code is reported as not
                // valid for the selected PLC, quoting the operand.
                if (retValForAllocation == 2)
                {
                    MessageBox.Show(xmlResourceManager.GetMLString("IDS_ALLOCATION_NUMBER_MUST_BE_OCTAL"),
                        xmlResourceManager.GetMLString("IDS_MESSAGE_102"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else
                {
                    MessageBox.Show(
                        string.Format(
                            xmlResourceManager.GetMLString("IDS_ALLOCATION_NUMBER_IS_NOT_VALID_FOR_SELECTED_PLC"),
                            strOperand), xmlResourceManager.GetMLString("IDS_MESSAGE_102"), MessageBoxButtons.OK,
                        MessageBoxIcon.Hand);
                }
                txtBoxNo.SelectAll();
                return false;
            }

            // The operand string is parsed into its type and allocation number, which the
            // remaining checks compare against.
            MonitorOperand monitorOperand = new MonitorOperand(strOperand);

            // The range check uses all data types and a zero second argument. The error message
            // quotes the user's original box text, not the resolved operand.
            if (!monitorOperand.IsValidOperandRange(EnumDataTypes.AllDataTypes, 0))
            {
                SelectTab(btnMemoryBackupKeep, tbpKeep);
                txtBoxNo.Focus();
                MessageBox.Show(
                    xmlResourceManager.GetMLString("IDS_INVALID_ALLOCATION_NUMBER_BY_PLC").Replace("%s",
                        txtBoxNo.Text), xmlResourceManager.GetMLString("IDS_MESSAGE_102"), MessageBoxButtons.OK,
                    MessageBoxIcon.Hand);
                txtBoxNo.SelectAll();
                return false;
            }

            // The normalised form is written back before the type and limit checks. A box that
            // fails those checks still shows the resolved, formatted operand.
            txtBoxNo.Text = GlobalFunctions.ConvertStringIntoAllocationNumberFormat(monitorOperand.OperandString);

            // A valid operand of the wrong kind is rejected. For example, a data register typed
            // into the internal-relay range box fails here.
            if (monitorOperand.OperandType != operandType)
            {
                SelectTab(btnMemoryBackupKeep, tbpKeep);
                txtBoxNo.Focus();
                MessageBox.Show(xmlResourceManager.GetMLString("IDS_INVALID_OPERAND"),
                    this.xmlResourceManager.GetMLString("IDS_MESSAGE_102"),
                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
                txtBoxNo.SelectAll();
                return false;
            }

            // The last usable number for keep/clear comes from the utility for this operand type.
            // Only numbers strictly greater than it fail. A number equal to the limit is accepted.
            if (monitorOperand.AllocationNumber > utility.GetLastOperandNumberForKeepClear(operandType, 0))
            {
                SelectTab(btnMemoryBackupKeep, tbpKeep);
                txtBoxNo.Focus();
                MessageBox.Show(xmlResourceManager.GetMLString("IDS_UserSyntaxError_051"),
                    this.xmlResourceManager.GetMLString("IDS_MESSAGE_102"),
                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
                txtBoxNo.SelectAll();
                return false;
            }

            return true;
        }

        /// <summary>
        /// Validates the stop or reset input box on the run/stop tab. The input must resolve to an
        /// input relay with an allocation number below 30. Failures switch to the run/stop control
        /// tab. The message for a wrong or non-input operand depends on whether the box's Name is
        /// "txtResetInput"; any other box gets the stop-input wording.
        /// </summary>
        protected bool IsStopResetInputOperandValid(TextBoxX txtBoxItem)
        {
            // The extended text box is handled through its base TextBox reference. Only Text,
            // Name, Focus and SelectAll are used below.
            System.Windows.Forms.TextBox txtBoxNo = txtBoxItem;
            ISymbolTable symbolTable = tagManager.GetSymbolTable(symbolTableID);
            String strOperand = txtBoxNo.Text;
            // Symbol resolution runs before the empty check here. An empty box is still passed to
            // the lookup and is caught just after.
            string strAllocationNumber = symbolTable.GetAllocationNumber(txtBoxNo.Text);
            if (strAllocationNumber != string.Empty)
                strOperand = strAllocationNumber;
            if (strOperand.Equals(string.Empty))
            {
                this.SelectTab(btnRunStopControl, tbpRunStop);
                txtBoxNo.Focus();
                MessageBox.Show(xmlResourceManager.GetMLString("IDS_ALLOCATION_NO_IS_NOT_ASSIGNED"),
                    this.xmlResourceManager.GetMLString("IDS_MESSAGE_102"),
                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
                txtBoxNo.SelectAll();
                return false;
            }

            // A bare number is taken as an input by putting the input character resource in front
            // of it.
            if (Utility.IsDigitString(strOperand))
            {
                strOperand = xmlResourceManager.GetMLString("IDS_INPUT_CHARACTER") + strOperand;
            }

            if (GlobalFunctions.ConvertStringIntoAllocationNumberFormat(strOperand).Equals("0"))
            {
                this.SelectTab(btnRunStopControl, tbpRunStop);
                txtBoxNo.Focus();
                // When the format check fails on a decimal-looking string, the user is told the
                // field must be an input. Other text gets the malformed-symbol message.
                if (Utility.IsDecimalString(strOperand))
                {
                    string strMessage = string.Empty;
                    if (txtBoxNo.Name.Equals("txtResetInput"))
                    {
                        strMessage = xmlResourceManager.GetMLString("IDS_RESET_INPUT_MUST_BE_AN_INPUT");
                    }
                    else
                    {
                        strMessage = xmlResourceManager.GetMLString("IDS_STOP_INPUT_MUST_BE_AN_INPUT");
                    }

                    MessageBox.Show(strMessage,
                        this.xmlResourceManager.GetMLString("IDS_MESSAGE_102"),
                        MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else
                {
                    MessageBox.Show(xmlResourceManager.GetMLString("IDS_SYMBOLIC_STRUCTURE_IS_NOT_CORRECT"),
                        this.xmlResourceManager.GetMLString("IDS_MESSAGE_102"),
                        MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                txtBoxNo.SelectAll();
                return false;
            }

            // The PLC range check is the same as in the keep/clear validator. Code 1 is success, 2
            // is the octal message, and any other value is the not-valid-for-PLC message.
            int retValForAllocation = tagValidator.ValidateAllocationNumberByPLCRange(GlobalFunctions.CurrentPLC, ref strOperand);

            if (retValForAllocation != 1)
            {
                this.SelectTab(btnRunStopControl, tbpRunStop);
                txtBoxNo.Focus();
                if (retValForAllocation == 2)
                {
                    MessageBox.Show(xmlResourceManager.GetMLString("IDS_ALLOCATION_NUMBER_MUST_BE_OCTAL"),
                        xmlResourceManager.GetMLString("IDS_MESSAGE_102"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else
                {
                    MessageBox.Show(
                        string.Format(
                            xmlResourceManager.GetMLString("IDS_ALLOCATION_NUMBER_IS_NOT_VALID_FOR_SELECTED_PLC"),
                            strOperand), xmlResourceManager.GetMLString("IDS_MESSAGE_102"), MessageBoxButtons.OK,
                        MessageBoxIcon.Hand);
                }
                txtBoxNo.SelectAll();
                return false;
            }

            MonitorOperand monitorOperand = new MonitorOperand(strOperand);
            // The box is rewritten with the normalised operand right after parsing, before the
            // type and range checks run.
            txtBoxNo.Text = GlobalFunctions.ConvertStringIntoAllocationNumberFormat(monitorOperand.OperandString);

            // Only input relays are allowed. Any other operand type gets the stop or reset "must
            // be an input" message, chosen by the box name.
            if (monitorOperand.OperandType != EnumOperandTypes.InputRelay)
            {
                string strMessage = string.Empty;
                if (txtBoxNo.Name.Equals("txtResetInput"))
                {
                    strMessage = xmlResourceManager.GetMLString("IDS_RESET_INPUT_MUST_BE_AN_INPUT");
                }
                else
                {
                    strMessage = xmlResourceManager.GetMLString("IDS_STOP_INPUT_MUST_BE_AN_INPUT");
                }
                this.SelectTab(btnRunStopControl, tbpRunStop);
                txtBoxNo.Focus();

                MessageBox.Show(strMessage,
                    this.xmlResourceManager.GetMLString("IDS_MESSAGE_102"),
                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
                txtBoxNo.SelectAll();
                return false;
            }

            // Allocation numbers of 30 and above are rejected with the CPU-module input message.
            // For example, 29 passes and 30 fails.
            if (monitorOperand.AllocationNumber >= 30)
            {
                this.SelectTab(btnRunStopControl, tbpRunStop);
                txtBoxNo.Focus();
                MessageBox.Show(xmlResourceManager.GetMLString("IDS_STOP_RESET_INPUT_MUST_BE_INPUT_ON_CPU_MODULE"),
                    this.xmlResourceManager.GetMLString("IDS_MESSAGE_102"),
                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
                txtBoxNo.SelectAll();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Intercepts keys before the focused control sees them. Returning true marks a key as
        /// handled, so it is not passed on.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            switch (keyData)
            {
                case Keys.F1:
                    {
                        // F1 opens help through the same handler as the title-bar help button.
                        // Null sender and arguments are passed.
                        this.FASFC4ADialog_HelpButtonClicked(null, null);
                        return true;
                    }
                // Ctrl+A selects all text only in the stop and reset input boxes. With focus
                // anywhere else the key goes to normal processing.
                case (Keys.Control | Keys.A):
                    {
                        if (this.txtStopInput.Focused)
                        {
                            this.txtStopInput.SelectAll();
                            return true;
                        }
                        if (this.txtResetInput.Focused)
                        {
                            this.txtResetInput.SelectAll();
                            return true;
                        }
                        return base.ProcessCmdKey(ref msg, keyData);
                    }
                default:
                    {
                        return base.ProcessCmdKey(ref msg, keyData);
                    }
            }
        }

        #endregion
        #region Public Properties

        /// <summary>
        /// Lets code that only holds an interface reference reach this dialog as a Form.
        /// </summary>
        public Form This
        {
            get { return this; }
        }

        /// <summary>
        /// These getters return the dialog's live control instances, so changes made through them,
        /// such as Checked or Text, show up on the form at once.
        /// </summary>
        public CheckBoxX ChkBoxUseStopInput
        {
            get { return chkBoxUseStopInput; }
        }

        public TextBoxX TxtStopInput
        {
            get { return txtStopInput; }
        }

        public ButtonX BtnStopInput
        {
            get { return btnStopInput; }
        }

        public ButtonX BtnResetInput
        {
            get { return btnResetInput; }
        }

        public ButtonX BtnRelayStartRange
        {
            get { return btnRelayStartRange; }
        }

        public ButtonX BtnRelayEndRange
        {
            get { return btnRelayEndRange; }
        }

        public ButtonX BtnShiftRegStartRange
        {
            get { return btnShiftRegStartRange; }
        }

        public ButtonX BtnShiftRegEndRange
        {
            get { return btnShiftRegEndRange; }
        }

        public ButtonX BtnCounterStartRange
        {
            get { return btnCounterStartRange; }
        }

        public ButtonX BtnCounterEndRange
        {
            get { return btnCounterEndRange; }
        }

        public ButtonX BtnDataRegStartRange
        {
            get { return btnDataRegStartRange; }
        }

        public ButtonX BtnDataRegEndRange
        {
            get { return btnDataRegEndRange; }
        }






        #region IFASBaseTabs

        /// <summary>
        /// Controls for the run/stop and keep/clear tabs, exposed to shared tab logic through
        /// IFASBaseTabs.
        /// </summary>
        public CheckBoxX ChkBoxUseResetInput
        {
            get { return chkBoxUseResetInput; }
        }

        public TextBoxX TxtResetInput
        {
            get { return txtResetInput; }
        }

        public CheckBoxX RBtnRun
        {
            get { return rBtnRun; }
        }

        public CheckBoxX RBtnStop
        {
            get { return rbtnStop; }
        }

        public ItemContainer ContrUseStopInput
        {
            get { return contrUseStopInput; }
        }

        public ItemContainer ContrUseResetInput
        {
            get { return contrUseResetInput; }
        }

        public ItemContainer ContrMemoryBackupError
        {
            get { return contrMemoryBackupError; }
        }

        /// <summary>
        /// Each operand kind has a clear option, a keep option and a range option. The range option
        /// is paired with a start box, a "through" label and an end box. The start and end boxes
        /// are the ones checked by IsKeepClearOperandValid.
        /// </summary>
        public CheckBoxX RBtnInternalRelayClear
        {
            get { return rBtnInternalRelayClear; }
        }

        public CheckBoxX RBtnInternalRelayKeep
        {
            get { return rBtnInternalRelayKeep; }
        }

        public CheckBoxX RBtnInternalRelayKeepRange
        {
            get { return rBtnInternalRelayKeepRange; }
        }

        public TextBoxX TxtRelayStartRange
        {
            get { return txtRelayStartRange; }
        }

        public LabelX LblThroughRelay
        {
            get { return lblThroughRelay; }
        }

        public TextBoxX TxtRelayEndRange
        {
            get { return txtRelayEndRange; }
        }

        public CheckBoxX RBtnShiftRegisterClear
        {
            get { return rBtnShiftRegisterClear; }
        }

        public CheckBoxX RBtnShiftRegisterKeep
        {
            get { return rBtnShiftRegisterKeep; }
        }

        public CheckBoxX RBtnShiftRegisterKeepRange
        {
            get { return rBtnShiftRegisterKeepRange; }
        }

        public TextBoxX TxtShiftRegStartRange
        {
            get { return txtShiftRegStartRange; }
        }

        public LabelX LblThroughShiftReg
        {
            get { return lblThroughShiftReg; }
        }

        public TextBoxX TxtShiftRegEndRange
        {
            get { return txtShiftRegEndRange; }
        }

        public CheckBoxX RBtnCounterClear
        {
            get { return rBtnCounterClear; }
        }

        public CheckBoxX RBtnCounterKeep
        {
            get { return rBtnCounterKeep; }
        }

        public CheckBoxX RBtnCounterClearRange
        {
            get { return rBtnCounterClearRange; }
        }

        public TextBoxX TxtCounterStartRange
        {
            get { return txtCounterStartRange; }
        }

        public LabelX LblThroughCounter
        {
            get { return lblThroughCounter; }
        }

        public TextBoxX TxtCounterEndRange
        {
            get { return txtCounterEndRange; }
        }

        public CheckBoxX RBtnDataRegisterClear
        {
            get { return rBtnDataRegisterClear; }
        }

        public CheckBoxX RBtnDataRegisterKeep
        {
            get { return rBtnDataRegisterKeep; }
        }

        public CheckBoxX RBtnDataRegisterClearRange
        {
            get { return rBtnDataRegisterClearRange; }
        }

        public TextBoxX TxtDataRegStartRange
        {
            get { return txtDataRegStartRange; }
        }

        public LabelX LblThroughDataReg
        {
            get { return lblThroughDataReg; }
        }

        public TextBoxX TxtDataRegEndRange
        {
            get { return txtDataRegEndRange; }
        }

        #endregion //IFASBaseTabs
        #region IFASCommunicationGroupBoxTab

        /// <summary>
        /// Controls for the communication, input-filter, timer-interrupt, port, cartridge and
        /// AS-Interface settings, exposed through IFASCommunicationGroupBoxTab.
        /// </summary>
        public LabelItem GrpBoxGroup1
        {
            get { return grpBoxGroup1; }
        }

        public LabelItem GrpBoxGroup2
        {
            get { return grpBoxGroup2; }
        }

        public LabelItem GrpBoxGroup3
        {
            get { return grpBoxGroup3; }
        }

        public LabelItem GrpBoxGroup4
        {
            get { return grpBoxGroup4; }
        }

        public ComboBoxEx CmbGroup1
        {
            get { return cmbGroup1; }
        }

        public ComboBoxEx CmbGroup2
        {
            get { return cmbGroup2; }
        }

        public ComboBoxEx CmbGroup3
        {
            get { return cmbGroup3; }
        }

        public ComboBoxEx CmbGroup4
        {
            get { return cmbGroup4; }
        }

        public ButtonX BtnChangeGroup1
        {
            get { return btnChangeGroup1; }
        }

        public ButtonX BtnChangeGroup2
        {
            get { return btnChangeGroup2; }
        }

        public ButtonX BtnChangeGroup3
        {
            get { return btnChangeGroup3; }
        }

        public ButtonX BtnChangeGroup4
        {
            get { return btnChangeGroup4; }
        }

        public LabelItem LblGroup1Others
        {
            get { return lblGroup1Others; }
        }

        public LabelItem LblGroup2Others
        {
            get { return lblGroup2Others; }
        }

        public LabelItem LblGroup3Others
        {
            get { return lblGroup3Others; }
        }

        public LabelItem LblGroup4Others
        {
            get { return lblGroup4Others; }
        }

        public ComboBoxEx CmbInputFilterGroup1
        {
            get { return cmbInputFilterGroup1; }
        }

        public ComboBoxEx CmbInputFilterGroup2
        {
            get { return cmbInputFilterGroup2; }
        }

        public ComboBoxEx CmbInputFilterGroup3
        {
            get { return cmbInputFilterGroup3; }
        }

        public ComboBoxEx CmbInputFilterGroup4
        {
            get { return cmbInputFilterGroup4; }
        }

        public ControlContainerItem UseTimerInterruptContainer
        {
            get { return useTimerInterruptContainer; }
        }

        public CheckBoxX ChkUserTimerInterrupt
        {
            get { return chkUserTimerInterrupt; }
        }

        public LabelItem LblTimerInterruptHeader
        {
            get { return lblTimerInterruptHeader; }
        }

        public LabelItem LblInterval
        {
            get { return lblInterval; }
        }

        public IntegerInput NudTimerInterval
        {
            get { return nudTimerInterval; }
        }

        public ControlContainerItem NudTimerIntervalContainer
        {
            get { return nudTimerIntervalContainer; }
        }

        public LabelItem LblPort1Header
        {
            get { return lblPort1Header; }
        }

        public ComboBoxEx CmbPort1
        {
            get { return cmbPort1; }
        }

        public ButtonX BtnConfigurePort1
        {
            get { return btnConfigurePort1; }
        }

        public LabelItem LblCommParametersDataPort1
        {
            get { return lblCommParametersDataPort1; }
        }

        public LabelItem LblModeInputDataPort1
        {
            get { return lblModeInputDataPort1; }
        }

        public LabelItem LblDeviceNoDataPort1
        {
            get { return lblDeviceNoDataPort1; }
        }

        public LabelItem LblPort2Header
        {
            get { return lblPort2Header; }
        }

        public ComboBoxEx CmbPort2
        {
            get { return cmbPort2; }
        }

        public ButtonX BtnConfigurePort2
        {
            get { return btnConfigurePort2; }
        }

        public LabelItem LblCommParametersDataPort2
        {
            get { return lblCommParametersDataPort2; }
        }

        public LabelItem LblModeInputDataPort2
        {
            get { return lblModeInputDataPort2; }
        }

        public LabelItem LblDeviceNoDataPort2
        {
            get { return lblDeviceNoDataPort2; }
        }

        public ItemContainer Port1Container1
        {
            get { return port1Container1; }
        }

        public ItemContainer Port1Container2
        {
            get { return port1Container2; }
        }

        public ItemContainer Port1Container3
        {
            get { return port1Container3; }
        }

        public ItemContainer Port1Container4
        {
            get { return port1Container4; }
        }

        public ItemContainer Port2Container1
        {
            get { return port2Container1; }
        }

        public ItemContainer Port2Container2
        {
            get { return port2Container2; }
        }

        public ItemContainer Port2Container3
        {
            get { return port2Container3; }
        }

        public ItemContainer Port2Container4
        {
            get { return port2Container4; }
        }

        public LabelItem LblClockCatridgeHeader
        {
            get { return lblClockCatridgeHeader; }
        }

        public ItemContainer UseClockCartridgeContainer
        {
            get { return useClockCartridgeContainer; }
        }

        public CheckBoxX ChkUseClockCartridge
        {
            get { return chkUseClockCartridge; }
        }

        public CheckBoxX ChkEnableClock
        {
            get { return chkEnableClock; }
        }

        public LabelItem LblAdjustmentValue
        {
            get { return lblAdjustmentValue; }
        }

        public IntegerInput NudClockAdjustment
        {
            get { return nudClockAdjustment; }
        }

        public LabelItem LblMemoryCartridgeHeader
        {
            get { return lblMemoryCartridgeHeader; }
        }

        public ItemContainer ChkDownloadContainerMain
        {
            get { return chkDownloadContainerMain; }
        }

        public ControlContainerItem ChkDownloadContainer
        {
            get { return chkDownloadContainer; }
        }

        public CheckBoxX ChkDownload
        {
            get { return chkDownload; }
        }

        public LabelItem LblDownloadPadding
        {
            get { return lblDownloadPadding; }
        }

        public LabelItem LblASInterfaceHeader
        {
            get { return lblASInterfaceHeader; }
        }

        public CheckBoxX ChkASInterfaceMaster
        {
            get { return chkASInterfaceMaster; }
        }

        /// <summary>
        /// Hands out the field itemContainer38 under the interface's name for the AS-Interface
        /// master container.
        /// </summary>
        public ItemContainer ItemContainerASInterfaceMaster
        {
            get { return itemContainer38; }
        }

        #endregion
        #region IFASProtectionTab
        /// <summary>
        /// Protection-tab controls for the read and write protection choices and for password
        /// entry.
        /// </summary>
        public ComboBoxEx CmbProtectReadProgram
        {
            get { return cmbProtectReadProgram; }
        }

        public ComboBoxEx CmbProtectWriteProgram
        {
            get { return cmbProtectWriteProgram; }
        }

        public TextBoxX TxtNewPassword
        {
            get { return txtNewPassword; }
        }

        public TextBoxX TxtConfirmPassword
        {
            get { return txtConfirmPassword; }
        }

        public ControlContainerItem TxtNewPasswordContainer
        {
            get { return txtNewPasswordContainer; }
        }

        public ControlContainerItem TxtConfirmPasswordContainer
        {
            get { return txtConfirmPasswordContainer; }
        }

        /// <summary>
        /// This dialog returns null for the security level combo, the enhanced protection label and
        /// the data-register check box. Callers using IFASProtectionTab must test for null before
        /// touching them.
        /// </summary>
        public ComboBoxEx CmbSecurityLevel
        {
            get { return null; }
        }

        public LabelX LblEnhancedProtectionMode
        {
            get { return null; }
        }

        public CheckBoxX ChkEnableDataRegisters
        {
            get { return null; }
        }

        #endregion
        /// <summary>
        /// Returns the dialog's FAS object itself, not a copy.
        /// </summary>
        public FAS ObjFAS { get { return objFAS; } }

        /// <summary>
        /// These byte arrays are returned by reference, so a caller that writes into them changes
        /// the buffers this dialog holds.
        /// </summary>
        public byte[] ArrFunctionAreaSettings
        {
            get { return arrFunctionAreaSettings; }
        }

        public byte[] ArrInputFunction
        {
            get { return arrInputFunction; }
        }

        public byte[] ArrHscOutput
        {
            get { return arrHscOutput; }
        }

        public List<byte[]> ListHscParameters
        {
            get { return listHscParameters; }
        }

        /// <summary>
        /// The group combo indexes are plain stored values. The setter does not check them against
        /// the combo's items, so callers must keep them in range.
        /// </summary>
        public int IndexOfGroup1Combo
        {
            get
            {
                return indexOfGroup1Combo;
            }
            set
            {
                indexOfGroup1Combo = value;
            }
        }

        public int IndexOfGroup2Combo
        {
            get
            {
                return indexOfGroup2Combo;
            }
            set
            {
                indexOfGroup2Combo = value;
            }
        }

        public int IndexOfGroup3Combo
        {
            get
            {
                return indexOfGroup3Combo;
            }
            set
            {
                indexOfGroup3Combo = value;
            }
        }

        public int IndexOfGroup4Combo
        {
            get
            {
                return indexOfGroup4Combo;
            }
            set
            {
                indexOfGroup4Combo = value;
            }
        }

        /// <summary>
        /// The setter replaces the list reference outright. Callers that kept the old list will no
        /// longer see the dialog's current one.
        /// </summary>
        public List<ushort> ModbusInfo
        {
            get
            {
                return modbusInfo;
            }
            set
            {
                modbusInfo = value;
            }
        }

        /// <summary>
        /// Stored indexes for the two port combos, read and written without any validation.
        /// </summary>
        public int IndexOfCommPort1Combo
        {
            get
            {
                return indexOfCommPort1Combo;
            }
            set
            {
                indexOfCommPort1Combo = value;
            }
        }

        public int IndexOfCommPort2Combo
        {
            get
            {
                return indexOfCommPort2Combo;
            }
            set
            {
                indexOfCommPort2Combo = value;
            }
        }

        /// <summary>
        /// Communication setting buffers, handed out by reference like the arrays above.
        /// </summary>
        public byte[] ArrCommSelectInput
        {
            get { return arrCommSelectInput; }
        }

        public byte[] ArrCommTimeOver
        {
            get { return arrCommTimeOver; }
        }

        public byte[] ArrCommFormat
        {
            get { return arrCommFormat; }
        }

        public byte[] ArrCommMode
        {
            get { return arrCommMode; }
        }

        public byte[] ArrCommDevice
        {
            get { return arrCommDevice; }
        }

        public byte[] ArrSlaves
        {
            get { return arrSlaves; }
        }

        #endregion

        #region Private Methods
        /// <summary>
        /// Appends the six tab buttons in display order, starting with run/stop control and ending
        /// with protection. The list is not cleared first, so this must run once against an empty
        /// list for each button to appear a single time in tab order.
        /// </summary>
        private void FillFASTabButtonsList()
        {


            listFASTabButtons.Add(btnRunStopControl);
            listFASTabButtons.Add(btnMemoryBackupKeep);
            listFASTabButtons.Add(btnSpecialInputConfiguration);
            listFASTabButtons.Add(btnCommunication);
            listFASTabButtons.Add(btnCatridgeModuleExpansion);
            listFASTabButtons.Add(btnProtection);
        }
        #endregion
    }
}
