/*
 * Validates the stop/reset input, keep/clear range and protection entries of a settings dialog for
 * the current PLC, and exposes the dialog's controls and setting buffers through properties for
 * the tab interfaces the form implements. Each tab check walks its enabled fields in a fixed order
 * and returns false at the first bad one. Before it returns false, it switches to the owning tab,
 * focuses the field, shows a localized error and usually selects the field's text. Operand checks
 * turn a symbol name into its allocation number through the symbol table, put a default operand
 * letter in front of bare digits, run PLC range validation, and then build a MonitorOperand to
 * test its range, type and upper limit. Once parsing succeeds, the text box is rewritten in the
 * normalized allocation format. ProcessCmdKey handles F1, Ctrl+A and Enter.
 */
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.Editors;
using MonitorSimulationManager;
using PLCCommunication;
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.ConfigurationManagement;
using WindLDR.DataClasses.Online;
using WindLDR.DataClasses.PLCs;
using WindLDR.DataClasses.PLCs.FunctionAreaSettings;
using WindLDR.DialogManager;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;

namespace WindLDR.DialogManager
{
    /// <summary> 
    /// Summary description for FC5A-C10C16Dialog.
    /// </summary>
    public partial class FC5AC10C16Dialog : System.Windows.Forms.Form, IFASBaseTabs, IFASCommunicationGroupBoxTab, IFASExternalDevicesTab, IFASProtectionTab, IFASDeviceSettingsTab, IFASSelfDiagnosticTab
    {
        //This private method is used to verify the values for stop and reset input
        private bool IsStopResetTabOk()
        {
            // Each input is validated only when its check box is ticked, so an unticked stop or
            // reset field may hold any text. Stop is checked before reset, and the first failure
            // ends the check, so the user sees at most one message.
            if (chkBoxUseStopInput.Checked)
            {
                // IsStopResetInputOperandValid has already shown the message and moved focus, so
                // returning false here is enough.
                if (!IsStopResetInputOperandValid(txtStopInput)) return false;
            }

            if (chkBoxUseResetInput.Checked)
            {
                if (!IsStopResetInputOperandValid(txtResetInput)) return false;
            }

            return true;
        }

        //This private method is used to verify the values for memory backup and error out
        private bool IsKeepTabOk()
        {
            // For every range option that is selected, both its start and end boxes are validated,
            // in the order relay, shift register, counter, data register, and the first failure
            // stops the check. This method only checks that each bound is valid on its own; it
            // never compares the start with the end.
            if (rBtnInternalRelayKeepRange.Checked)
            {
                if (!IsKeepClearOperandValid(txtRelayStartRange, EnumOperandTypes.InternalRelay)) return false;
                if (!IsKeepClearOperandValid(txtRelayEndRange, EnumOperandTypes.InternalRelay)) return false;
            }
            // Range options are tested with separate ifs rather than else-ifs, so several operand
            // types can be validated in one call.
            if (rBtnShiftRegisterKeepRange.Checked)
            {
                if (!IsKeepClearOperandValid(txtShiftRegStartRange, EnumOperandTypes.ShiftRegister)) return false;
                if (!IsKeepClearOperandValid(txtShiftRegEndRange, EnumOperandTypes.ShiftRegister)) return false;
            }
            if (rBtnCounterClearRange.Checked)
            {
                if (!IsKeepClearOperandValid(txtCounterStartRange, EnumOperandTypes.Counter)) return false;
                if (!IsKeepClearOperandValid(txtCounterEndRange, EnumOperandTypes.Counter)) return false;
            }
            if (rBtnDataRegisterClearRange.Checked)
            {
                if (!IsKeepClearOperandValid(txtDataRegStartRange, EnumOperandTypes.DataRegister)) return false;
                if (!IsKeepClearOperandValid(txtDataRegEndRange, EnumOperandTypes.DataRegister)) return false;
            }
            return true;
        }

        //This private method is used to verify special inputs settings data
        private bool IsSpecialInputTabOk()
        {
            // Returns true in every case, so this tab never stops the dialog from being accepted.
            return true;
        }

        //This private method is used to verify the values for protection tab
        private bool IsProtectionTabOk()
        {
            // result acts as a gate: each later test runs only while result is still true, so at
            // most one message box appears per call.
            bool result = true;

            // When the new password box is disabled, no password rule applies and the method
            // returns true.
            if (txtNewPassword.Enabled == true)
            {
                if (txtNewPassword.Text.Equals(string.Empty))
                {
                    SelectTab(btnProtection, tbpProtection);

                    txtNewPassword.Focus();

                    MessageBox.Show(xmlResourceManager.GetMLString("IDS_SET_SAME_PASSWORD_IN_BOTH_AREA"),
                        xmlResourceManager.GetMLString("IDS_MESSAGE_102"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    result = false;
                }

                // An empty confirmation box gets the same message as a mismatch, and focus goes to
                // the confirmation box.
                if (result == true)
                {
                    if (txtConfirmPassword.Text.Equals(string.Empty))
                    {
                        SelectTab(btnProtection, tbpProtection);

                        txtConfirmPassword.Focus();

                        MessageBox.Show(xmlResourceManager.GetMLString("IDS_PASSWORD_IS_NOT_CORRECT"),
                            xmlResourceManager.GetMLString("IDS_MESSAGE_102"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        result = false;
                    }
                }

                if (result == true)
                {
                    // The comparison is exact and case-sensitive. For example, "abc" against "abd"
                    // or "ABC" fails, and focus goes to the confirmation box.
                    if (txtNewPassword.Text != txtConfirmPassword.Text)
                    {
                        SelectTab(btnProtection, tbpProtection);

                        txtConfirmPassword.Focus();

                        MessageBox.Show(xmlResourceManager.GetMLString("IDS_PASSWORD_IS_NOT_CORRECT"),
                            xmlResourceManager.GetMLString("IDS_MESSAGE_102"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        result = false;
                    }
                }

                if (result == true)
                {
                    // Length counts UTF-16 chars, so eight characters pass and a nine-character
                    // password such as "123456789" is rejected. This test runs only after both
                    // boxes match, so only the new password needs measuring.
                    if (txtNewPassword.Text.Length > 8)
                    {
                        SelectTab(btnProtection, tbpProtection);

                        txtNewPassword.Focus();

                        MessageBox.Show(xmlResourceManager.GetMLString("IDS_PASSWORD_MUST_BE_WITHIN_8_DIGITS"),
                            xmlResourceManager.GetMLString("IDS_MESSAGE_102"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        result = false;
                    }
                }
                if (result == true)
                {
                    //Only ASCII characters can be used
                    string newpassword = this.txtNewPassword.Text;

                    // Every character is checked, and the loop stops at the first one outside the
                    // allowed range.
                    for (int i = 0; i < newpassword.Length; i++)
                    {
                        // Convert.ToInt32 on a char gives its UTF-16 code value, for example 'A'
                        // gives 65.
                        int charvalue = Convert.ToInt32(newpassword[i]);

                        // 32 through 126 is the printable ASCII range, space through '~'. A tab
                        // (9) or an accented letter such as 'é' (233) fails this test.
                        if (charvalue < 32 || charvalue > 126)
                        {
                            SelectTab(btnProtection, tbpProtection);

                            txtNewPassword.Focus();

                            MessageBox.Show(xmlResourceManager.GetMLString("ONLY_ASCII_CHARACTERS_CAN_BE_USED"),
                                xmlResourceManager.GetMLString("IDS_MESSAGE_102"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                            result = false;
                            // The break keeps a password with several bad characters from showing
                            // more than one message.
                            break;
                        }

                    }
                }
            }
            return result;
        }

        //This private method is used to return unsigned int key value from 4 bytes
        private UInt32 ReturnUInt32(byte byte1, byte byte2, byte byte3, byte byte4)
        {
            // BitConverter follows the machine's byte order. On a little-endian machine byte1 is
            // the least significant byte, so the bytes 0x01, 0x00, 0x00, 0x00 give 1 and 0x00,
            // 0x00, 0x00, 0x01 give 16777216.
            return BitConverter.ToUInt32(new byte[] { byte1, byte2, byte3, byte4 }, 0);
        }

        //This private method is used to swap the range
        private void Swap(ref ushort wStart, ref ushort wEnd)
        {
            // The values are exchanged through a temporary, and because both are ref parameters
            // the caller's variables change. For example, a start of 50 and an end of 10 become 10
            // and 50.
            ushort wTemp = wStart;
            wStart = wEnd;
            wEnd = wTemp;
        }

        //This private method is used to show the error message based on the result passed
        private void ShowErrorMessageUsingValidationResult(int validationResult, System.Windows.Forms.TextBox txtBox)
        {
            // Maps a numeric validation result to one localized error box. Codes 0, 2 and 3 show a
            // message, while code 1 and any other value show nothing.
            switch (validationResult)
            {
                // Code 2 fills the %s placeholder with the current PLC name; the text box is not
                // used.
                case 2:
                    MessageBox.Show((xmlResourceManager.GetMLString("IDS_INSTRUCTION_ALLOCATION_NUMBER")).Replace("%s", GlobalFunctions.CurrentPLC), xmlResourceManager.GetMLString("IDS_MESSAGE_102"),
                         MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;

                // Code 3 is the only case that reads txtBox, putting its current text into the %s
                // placeholder.
                case 3:
                    MessageBox.Show((xmlResourceManager.GetMLString("IDS_INVALID_ALLOCATION_NUMBER_BY_PLC")).Replace("%s", txtBox.Text), xmlResourceManager.GetMLString("IDS_MESSAGE_102"),
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;

                // Code 0 shows a fixed out-of-range message with no placeholder.
                case 0:
                    MessageBox.Show(xmlResourceManager.GetMLString("IDS_OUT_OF_RANGE_ALLOCATION_NUMBER"), xmlResourceManager.GetMLString("IDS_MESSAGE_102"),
                         MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;

                // Code 1 is grouped with default, so it shows no message, the same as any unlisted
                // code.
                case 1:
                default:
                    break;
            }
        }

        /// <summary>
        /// Validates one keep or clear range bound, which must be of operandType. Returns false
        /// after showing a message on the Keep tab at the first failed step. On success, and also
        /// when a later step fails, the box text has been rewritten to the normalized operand
        /// format.
        /// </summary>
        protected bool IsKeepClearOperandValid(TextBoxX txtBoxNo, EnumOperandTypes operandType)
        {
            PLC currentPLC = new PLC(GlobalFunctions.PLCType);

            // The empty check runs on the raw text, before any symbol lookup, so a blank box is
            // caught here.
            if (txtBoxNo.Text.Equals(string.Empty))
            {
                SelectTab(btnMemoryBackupKeep, tbpKeep);

                txtBoxNo.Focus();
                MessageBox.Show(xmlResourceManager.GetMLString("IDS_ALLOCATION_NO_IS_NOT_ASSIGNED"),
                         xmlResourceManager.GetMLString("IDS_MESSAGE_102"),
                         MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            string txtAllocationNo = txtBoxNo.Text;
            // If the text is a symbol name in the current symbol table, its allocation number is
            // used for every later step. An empty lookup result means the text is used as typed.
            string symbolAllocationNo = tagManager.GetSymbolTable(symbolTableID).GetAllocationNumber(txtBoxNo.Text);
            if (symbolAllocationNo != string.Empty)
            {
                txtAllocationNo = symbolAllocationNo;
            }

            // Bare digits get the localized letter for the expected operand type in front. For
            // example, with DataRegister the text "100" becomes that letter followed by "100", and
            // text that already has a letter is left as is.
            if (Utility.IsDigitString(txtAllocationNo))
            {
                string operandPrefix = string.Empty;

                switch (operandType)
                {
                    case EnumOperandTypes.InternalRelay: operandPrefix = xmlResourceManager.GetMLString("IDS_INTERNAL_RELAY_CHAR_M"); break;
                    case EnumOperandTypes.ShiftRegister: operandPrefix = xmlResourceManager.GetMLString("IDS_SHIFT_REGISTER_CHAR_R"); break;
                    case EnumOperandTypes.Counter: operandPrefix = xmlResourceManager.GetMLString("IDS_COUNTER_CHAR_C"); break;
                    case EnumOperandTypes.DataRegister: operandPrefix = xmlResourceManager.GetMLString("IDS_DATA_REGISTER_CHAR_D"); break;
                    default: break;
                }
                // For an operand type outside the four cases the prefix stays empty, and the
                // digits go on unchanged.
                txtAllocationNo = operandPrefix + txtAllocationNo;
            }
            //If "0" then not need on CPU Mode.
            if (GlobalFunctions.ConvertStringIntoAllocationNumberFormat(txtAllocationNo).Equals("0"))
            {
                // A formatted result of "0" marks text that could not be read as an allocation
                // number. A decimal-looking string gets the syntax error message, and anything
                // else gets the symbol structure message.
                SelectTab(btnMemoryBackupKeep, tbpKeep);

                txtBoxNo.Focus();

                if (Utility.IsDecimalString(txtAllocationNo))
                {
                    MessageBox.Show(xmlResourceManager.GetMLString("IDS_UserSyntaxError_051"),
                         xmlResourceManager.GetMLString("IDS_MESSAGE_102"),
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show(xmlResourceManager.GetMLString("IDS_SYMBOLIC_STRUCTURE_IS_NOT_CORRECT"),
                         xmlResourceManager.GetMLString("IDS_MESSAGE_102"),
                         MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                txtBoxNo.SelectAll();
                return false;
            }
            //To validate Allocation Number by using PLC Range
            int validationResult = tagValidator.ValidateAllocationNumberByPLCRange(GlobalFunctions.CurrentPLC, ref txtAllocationNo);
            // ValidateAllocationNumberByPLCRange takes txtAllocationNo by ref, so the string used
            // from here on is whatever the validator left in it, and the not-valid message shows
            // that string. A NotOctal result gets its own message.
            if (validationResult != (int)EnumError.NoErrors)
            {
                SelectTab(btnMemoryBackupKeep, tbpKeep);

                txtBoxNo.Focus();

                if (validationResult == (int)EnumError.NotOctal)
                {
                    MessageBox.Show(xmlResourceManager.GetMLString("IDS_ALLOCATION_NUMBER_MUST_BE_OCTAL"),
                        xmlResourceManager.GetMLString("IDS_MESSAGE_102"),
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show(string.Format(xmlResourceManager.GetMLString("IDS_ALLOCATION_NUMBER_IS_NOT_VALID_FOR_SELECTED_PLC"), txtAllocationNo),
                       xmlResourceManager.GetMLString("IDS_MESSAGE_102"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                txtBoxNo.SelectAll();
                return false;
            }

            //Check for Operand Validity
            MonitorOperand operand = new MonitorOperand(txtAllocationNo);


            //Check for Valid Operand Range
            if (operand.IsValidOperandRange(EnumDataTypes.Bit, 0) == false)
            {
                // Gets here when the parsed operand, read as a bit operand at offset 0, lies
                // outside the operand's valid range. The message quotes the box text as the user
                // typed it.
                SelectTab(btnMemoryBackupKeep, tbpKeep);

                txtBoxNo.Focus();
                MessageBox.Show(xmlResourceManager.GetMLString("IDS_INVALID_ALLOCATION_NUMBER_BY_PLC").Replace("%s", txtBoxNo.Text),
                         xmlResourceManager.GetMLString("IDS_MESSAGE_102"),
                         MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtBoxNo.SelectAll();
                return false;
            }

            // The box is rewritten before the type and limit checks, so the normalized text stays
            // in the box even when one of those checks then fails.
            txtBoxNo.Text = GlobalFunctions.ConvertStringIntoAllocationNumberFormat(operand.OperandString);

            //Check Against Operand Type
            if (operand.OperandType != operandType)
            {
                // Reached when the parsed operand's type differs from the one this range needs,
                // for example a counter typed into a data register range.
                SelectTab(btnMemoryBackupKeep, tbpKeep);

                txtBoxNo.Focus();
                MessageBox.Show(xmlResourceManager.GetMLString("IDS_INVALID_OPERAND"),
                         xmlResourceManager.GetMLString("IDS_MESSAGE_102"),
                         MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtBoxNo.SelectAll();
                return false;
            }

            // The upper limit comes from utility.GetLastOperandNumberForKeepClear for this operand
            // type. A number equal to the limit passes, and any larger number is rejected with the
            // syntax error message.
            if (operand.AllocationNumber > utility.GetLastOperandNumberForKeepClear(operandType,0))
            {
                SelectTab(btnMemoryBackupKeep, tbpKeep);

                txtBoxNo.Focus();
                MessageBox.Show(xmlResourceManager.GetMLString("IDS_UserSyntaxError_051"),
                         xmlResourceManager.GetMLString("IDS_MESSAGE_102"),
                         MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtBoxNo.SelectAll();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Validates a stop or reset input box, which must name an input relay of the current PLC.
        /// Each failure switches to the run/stop tab, shows a message and selects the text. The box
        /// name decides whether messages speak of the stop input or the reset input.
        /// </summary>
        protected bool IsStopResetInputOperandValid(DevComponents.DotNetBar.Controls.TextBoxX txtBoxItem)
        {
            // The TextBoxX is handled as a plain WinForms TextBox, because the steps below only
            // need Text, Name, Focus and SelectAll.
            System.Windows.Forms.TextBox txtBoxNo = txtBoxItem as System.Windows.Forms.TextBox;
            ISymbolTable m_CentralizedSymbolTable = tagManager.GetSymbolTable(symbolTableID);
            string txtAllocationNo = txtBoxNo.Text;
            // If the text is a known symbol, its allocation number replaces it for every later
            // step.
            string symbolAllocationNo = m_CentralizedSymbolTable.GetAllocationNumber(txtBoxNo.Text);

            string message = string.Empty;

            if (symbolAllocationNo != string.Empty)
            {
                txtAllocationNo = symbolAllocationNo;
            }

            // Unlike the keep check, the empty test comes after symbol lookup, so it acts on the
            // resolved text.
            if (txtAllocationNo.Equals(string.Empty))
            {
                SelectTab(btnRunStopControl, tbpRunStop);

                txtBoxNo.Focus();
                MessageBox.Show(xmlResourceManager.GetMLString("IDS_ALLOCATION_NO_IS_NOT_ASSIGNED"),
                         xmlResourceManager.GetMLString("IDS_MESSAGE_102"),
                         MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtBoxNo.SelectAll();
                return false;
            }
            // Bare digits get the localized input letter in front, so "5" is treated as that
            // letter followed by "5".
            if (Utility.IsDigitString(txtAllocationNo))
            {
                txtAllocationNo = xmlResourceManager.GetMLString("IDS_INPUT_CHARACTER") + txtAllocationNo;
            }

            // As in the keep check, a formatted value of "0" means the text could not be parsed. A
            // decimal string gets the must-be-an-input message, and anything else gets the symbol
            // structure message.
            if (GlobalFunctions.ConvertStringIntoAllocationNumberFormat(txtAllocationNo).Equals("0"))
            {
                SelectTab(btnRunStopControl, tbpRunStop);
                txtBoxNo.Focus();
                if (Utility.IsDecimalString(txtAllocationNo))
                {
                    // The message depends on the control's Name, so renaming the reset text box
                    // would make reset errors show the stop wording.
                    if (txtBoxNo.Name.Equals("txtResetInput"))
                    {
                        message = xmlResourceManager.GetMLString("IDS_RESET_INPUT_MUST_BE_AN_INPUT");
                    }
                    else
                    {
                        message = xmlResourceManager.GetMLString("IDS_STOP_INPUT_MUST_BE_AN_INPUT");
                    }
                    MessageBox.Show(message, xmlResourceManager.GetMLString("IDS_MESSAGE_102"),
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                else
                {
                    MessageBox.Show(xmlResourceManager.GetMLString("IDS_SYMBOLIC_STRUCTURE_IS_NOT_CORRECT"),
                           xmlResourceManager.GetMLString("IDS_MESSAGE_102"),
                           MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                txtBoxNo.SelectAll();
                return false;
            }
            // txtAllocationNo is passed by ref, so the validator may change it before it is shown
            // in the message or parsed below.
            int validationResult = tagValidator.ValidateAllocationNumberByPLCRange(GlobalFunctions.CurrentPLC, ref txtAllocationNo);
            if (validationResult != (int)EnumError.NoErrors)
            {
                SelectTab(btnRunStopControl, tbpRunStop);
                txtBoxNo.Focus();
                if (validationResult == (int)EnumError.NotOctal)
                {
                    MessageBox.Show(xmlResourceManager.GetMLString("IDS_ALLOCATION_NUMBER_MUST_BE_OCTAL"),
                           xmlResourceManager.GetMLString("IDS_MESSAGE_102"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show(string.Format(xmlResourceManager.GetMLString("IDS_ALLOCATION_NUMBER_IS_NOT_VALID_FOR_SELECTED_PLC"), txtAllocationNo),
                            xmlResourceManager.GetMLString("IDS_MESSAGE_102"), MessageBoxButtons.OK, MessageBoxIcon.Error);

                }
                txtBoxNo.SelectAll();
                return false;
            }

            MonitorOperand operand = new MonitorOperand(txtAllocationNo);
            // The box text is normalized before the type and number checks, so it keeps the
            // normalized form even if those checks fail.
            txtBoxNo.Text = GlobalFunctions.ConvertStringIntoAllocationNumberFormat(operand.OperandString);
            // Any operand type other than InputRelay is rejected, for example an internal relay or
            // a data register.
            if (operand.OperandType != EnumOperandTypes.InputRelay)
            {
                string messageBoxText = string.Empty;
                if (txtBoxNo.Name.Equals("txtResetInput"))
                {
                    messageBoxText = xmlResourceManager.GetMLString("IDS_RESET_INPUT_MUST_BE_AN_INPUT");
                }
                else
                {
                    messageBoxText = xmlResourceManager.GetMLString("IDS_STOP_INPUT_MUST_BE_AN_INPUT");
                }
                SelectTab(btnRunStopControl, tbpRunStop);
                txtBoxNo.Focus();
                MessageBox.Show(messageBoxText, xmlResourceManager.GetMLString("IDS_MESSAGE_102"),
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtBoxNo.SelectAll();
                return false;
            }

            // Allocation numbers of 30 or more are rejected with the message that the input must
            // be on the CPU module; 29 and below pass.
            if (operand.AllocationNumber >= 30)
            {
                SelectTab(btnRunStopControl, tbpRunStop);
                txtBoxNo.Focus();
                MessageBox.Show(xmlResourceManager.GetMLString("IDS_STOP_RESET_INPUT_MUST_BE_INPUT_ON_CPU_MODULE"), xmlResourceManager.GetMLString("IDS_MESSAGE_102"),
                          MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtBoxNo.SelectAll();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Handles dialog-wide keys before the focused control sees them. Returning true marks a
        /// key as consumed, and any other key goes to the base Form handling.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            switch (keyData)
            {
                // F1 opens help through the dialog's help-button handler. Null sender and
                // arguments are passed because no click event exists.
                case Keys.F1:
                    {
                        FC5AC10C16Dialog_HelpButtonClicked(null, null);
                        return true;
                    }
                // Ctrl+A selects all text only in the stop and reset input boxes. In any other
                // control the key goes to the base handler unchanged.
                case (Keys.Control | Keys.A):
                    {
                        if (this.txtStopInput.Focused == true)
                        {
                            this.txtStopInput.SelectAll();
                            return true;
                        }
                        else if (this.txtResetInput.Focused == true)
                        {
                            this.txtResetInput.SelectAll();
                            return true;
                        }
                        else
                        {
                            return base.ProcessCmdKey(ref msg, keyData);
                        }
                    }
                // Enter clicks OK only when tag name autocomplete is turned off in the ladder
                // preferences, so with autocomplete on, Enter is left for the autocomplete list.
                // In both cases the key is then passed to the base handler.
                case Keys.Return:
                    {
                        if (WindLDR.Globals.WindLDROptions.WindLDROptionsData.LadderPreferences.IsTagNameAutoCompleteChecked == false)
                        {
                            this.btnDialogOK.PerformClick();
                        }
                        return base.ProcessCmdKey(ref msg, keyData);
                    }
                default: return base.ProcessCmdKey(ref msg, keyData);
            }
        }

        #region PUBLIC PROPERTIES

        /// <summary>
        /// Returns the form itself, so code that only holds one of the tab interfaces can still
        /// reach Form members.
        /// </summary>
        public System.Windows.Forms.Form This
        {
            get { return this; }
        }

        /// <summary>
        /// The properties below return the dialog's own control instances, not copies. A caller
        /// that changes Checked, Text, Enabled or Items changes what the dialog shows and what its
        /// validation methods read.
        /// </summary>
        public CheckBoxX ChkBoxUseStopInput
        {
            get { return this.chkBoxUseStopInput; }
        }

        public TextBoxX TxtStopInput
        {
            get { return this.txtStopInput; }
        }

        public ButtonX BtnStopInput
        {
            get { return this.btnStopInput; }
        }

        public ButtonX BtnResetInput
        {
            get { return this.btnResetInput; }
        }

        public ButtonX BtnRelayStartRange
        {
            get { return this.btnRelayStartRange; }
        }

        public ButtonX BtnRelayEndRange
        {
            get { return this.btnRelayEndRange; }
        }

        public ButtonX BtnShiftRegStartRange
        {
            get { return this.btnShiftRegStartRange; }
        }

        public ButtonX BtnShiftRegEndRange
        {
            get { return this.btnShiftRegEndRange; }
        }

        public ButtonX BtnCounterStartRange
        {
            get { return this.btnCounterStartRange; }
        }

        public ButtonX BtnCounterEndRange
        {
            get { return this.btnCounterEndRange; }
        }

        public ButtonX BtnDataRegStartRange
        {
            get { return this.btnDataRegStartRange; }
        }

        public ButtonX BtnDataRegEndRange
        {
            get { return this.btnDataRegEndRange; }
        }

        public CheckBoxX ChkBoxUseResetInput
        {
            get { return this.chkBoxUseResetInput; }
        }

        public TextBoxX TxtResetInput
        {
            get { return this.txtResetInput; }
        }

        public CheckBoxX RBtnRun
        {
            get { return this.rBtnRun; }
        }

        /// <summary>
        /// Returns the field rbtnStop, whose casing differs from the property name.
        /// </summary>
        public CheckBoxX RBtnStop
        {
            get { return this.rbtnStop; }
        }

        public ItemContainer ContrUseStopInput
        {
            get { return this.contrUseStopInput; }
        }

        public ItemContainer ContrUseResetInput
        {
            get { return this.contrUseResetInput; }
        }

        public ItemContainer ContrMemoryBackupError
        {
            get { return this.contrMemoryBackupError; }
        }

        public CheckBoxX RBtnInternalRelayClear
        {
            get { return this.rBtnInternalRelayClear; }
        }

        public CheckBoxX RBtnInternalRelayKeep
        {
            get { return this.rBtnInternalRelayKeep; }
        }

        public CheckBoxX RBtnInternalRelayKeepRange
        {
            get { return this.rBtnInternalRelayKeepRange; }
        }

        /// <summary>
        /// Range text boxes exposed here are the same ones IsKeepClearOperandValid reads and
        /// rewrites when the Keep tab is validated.
        /// </summary>
        public TextBoxX TxtRelayStartRange
        {
            get { return this.txtRelayStartRange; }
        }

        public LabelX LblThroughRelay
        {
            get { return this.lblThroughRelay; }
        }

        public TextBoxX TxtRelayEndRange
        {
            get { return this.txtRelayEndRange; }
        }

        public CheckBoxX RBtnShiftRegisterClear
        {
            get { return this.rBtnShiftRegisterClear; }
        }

        public CheckBoxX RBtnShiftRegisterKeep
        {
            get { return this.rBtnShiftRegisterKeep; }
        }

        public CheckBoxX RBtnShiftRegisterKeepRange
        {
            get { return this.rBtnShiftRegisterKeepRange; }
        }

        public TextBoxX TxtShiftRegStartRange
        {
            get { return this.txtShiftRegStartRange; }
        }

        public LabelX LblThroughShiftReg
        {
            get { return this.lblThroughShiftReg; }
        }

        public TextBoxX TxtShiftRegEndRange
        {
            get { return this.txtShiftRegEndRange; }
        }

        public CheckBoxX RBtnCounterClear
        {
            get { return this.rBtnCounterClear; }
        }

        public CheckBoxX RBtnCounterKeep
        {
            get { return this.rBtnCounterKeep; }
        }

        public CheckBoxX RBtnCounterClearRange
        {
            get { return this.rBtnCounterClearRange; }
        }

        public TextBoxX TxtCounterStartRange
        {
            get { return this.txtCounterStartRange; }
        }

        public LabelX LblThroughCounter
        {
            get { return this.lblThroughCounter; }
        }

        public TextBoxX TxtCounterEndRange
        {
            get { return this.txtCounterEndRange; }
        }

        public CheckBoxX RBtnDataRegisterClear
        {
            get { return this.rBtnDataRegisterClear; }
        }

        public CheckBoxX RBtnDataRegisterKeep
        {
            get { return this.rBtnDataRegisterKeep; }
        }

        public CheckBoxX RBtnDataRegisterClearRange
        {
            get { return this.rBtnDataRegisterClearRange; }
        }

        public TextBoxX TxtDataRegStartRange
        {
            get { return this.txtDataRegStartRange; }
        }

        public LabelX LblThroughDataReg
        {
            get { return this.lblThroughDataReg; }
        }

        public TextBoxX TxtDataRegEndRange
        {
            get { return this.txtDataRegEndRange; }
        }

        public LabelItem GrpBoxGroup1
        {
            get { return this.grpBoxGroup1; }
        }

        public LabelItem GrpBoxGroup2
        {
            get { return this.grpBoxGroup2; }
        }

        public LabelItem GrpBoxGroup3
        {
            get { return this.grpBoxGroup3; }
        }

        public LabelItem GrpBoxGroup4
        {
            get { return this.grpBoxGroup4; }
        }

        /// <summary>
        /// The four group combo boxes come with matching change buttons, labels and input filter
        /// combos further down, one set per group.
        /// </summary>
        public ComboBoxEx CmbGroup1
        {
            get { return this.cmbGroup1; }
        }

        public ComboBoxEx CmbGroup2
        {
            get { return this.cmbGroup2; }
        }

        public ComboBoxEx CmbGroup3
        {
            get { return this.cmbGroup3; }
        }

        public ComboBoxEx CmbGroup4
        {
            get { return this.cmbGroup4; }
        }

        public ButtonX BtnChangeGroup1
        {
            get { return this.btnChangeGroup1; }
        }

        public ButtonX BtnChangeGroup2
        {
            get { return this.btnChangeGroup2; }
        }

        public ButtonX BtnChangeGroup3
        {
            get { return this.btnChangeGroup3; }
        }

        public ButtonX BtnChangeGroup4
        {
            get { return this.btnChangeGroup4; }
        }

        public LabelItem LblGroup1Others
        {
            get { return this.lblGroup1Others; }
        }

        public LabelItem LblGroup2Others
        {
            get { return this.lblGroup2Others; }
        }

        public LabelItem LblGroup3Others
        {
            get { return this.lblGroup3Others; }
        }

        public LabelItem LblGroup4Others
        {
            get { return this.lblGroup4Others; }
        }

        public ComboBoxEx CmbInputFilterGroup1
        {
            get { return this.cmbInputFilterGroup1; }
        }

        public ComboBoxEx CmbInputFilterGroup2
        {
            get { return this.cmbInputFilterGroup2; }
        }

        public ComboBoxEx CmbInputFilterGroup3
        {
            get { return this.cmbInputFilterGroup3; }
        }

        public ComboBoxEx CmbInputFilterGroup4
        {
            get { return this.cmbInputFilterGroup4; }
        }

        public ControlContainerItem UseTimerInterruptContainer
        {
            get { return this.useTimerInterruptContainer; }
        }

        public CheckBoxX ChkUserTimerInterrupt
        {
            get { return this.chkUserTimerInterrupt; }
        }

        public LabelItem LblTimerInterruptHeader
        {
            get { return this.lblTimerInterruptHeader; }
        }

        public LabelItem LblInterval
        {
            get { return this.lblInterval; }
        }

        public IntegerInput NudTimerInterval
        {
            get { return this.nudTimerInterval; }
        }

        public ControlContainerItem NudTimerIntervalContainer
        {
            get { return this.nudTimerIntervalContainer; }
        }

        public LabelItem LblPort1Header
        {
            get { return this.lblPort1Header; }
        }

        public ComboBoxEx CmbPort1
        {
            get { return this.cmbPort1; }
        }

        public ButtonX BtnConfigurePort1
        {
            get { return this.btnConfigurePort1; }
        }

        public LabelItem LblCommParametersDataPort1
        {
            get { return this.lblCommParametersDataPort1; }
        }

        public LabelItem LblModeInputDataPort1
        {
            get { return this.lblModeInputDataPort1; }
        }

        public LabelItem LblDeviceNoDataPort1
        {
            get { return this.lblDeviceNoDataPort1; }
        }

        public LabelItem LblPort2Header
        {
            get { return this.lblPort2Header; }
        }

        public ComboBoxEx CmbPort2
        {
            get { return this.cmbPort2; }
        }

        public ButtonX BtnConfigurePort2
        {
            get { return this.btnConfigurePort2; }
        }

        public LabelItem LblCommParametersDataPort2
        {
            get { return this.lblCommParametersDataPort2; }
        }

        public LabelItem LblModeInputDataPort2
        {
            get { return this.lblModeInputDataPort2; }
        }

        /// <summary>
        /// Each byte array property returns the dialog's own array reference. Writing through it
        /// changes the dialog's settings data, with no copy and no validation.
        /// </summary>
        public byte[] ArrFunctionAreaSettings
        {
            get { return this.arrFunctionAreaSettings; }
        }

        public byte[] ArrInputFunction
        {
            get { return this.arrInputFunction; }
        }

        public byte[] ArrHscOutput
        {
            get { return this.arrHscOutput; }
        }

        /// <summary>
        /// Returns the list itself, so callers can add, remove or replace parameter arrays held by
        /// the dialog.
        /// </summary>
        public List<byte[]> ListHscParameters
        {
            get { return this.listHscParameters; }
        }

        /// <summary>
        /// The setter only stores the value. It does not change the combo box's selection or check
        /// the index against the item count.
        /// </summary>
        public int IndexOfGroup1Combo
        {
            get { return this.indexOfGroup1Combo; }
            set { this.indexOfGroup1Combo = value; }
        }

        public int IndexOfGroup2Combo
        {
            get { return this.indexOfGroup2Combo; }
            set { this.indexOfGroup2Combo = value; }
        }

        public int IndexOfGroup3Combo
        {
            get { return this.indexOfGroup3Combo; }
            set { this.indexOfGroup3Combo = value; }
        }

        public int IndexOfGroup4Combo
        {
            get { return this.indexOfGroup4Combo; }
            set { this.indexOfGroup4Combo = value; }
        }

        public LabelItem LblDeviceNoDataPort2
        {
            get { return this.lblDeviceNoDataPort2; }
        }

        public ItemContainer Port1Container1
        {
            get { return this.port1Container1; }
        }

        public ItemContainer Port1Container2
        {
            get { return this.port1Container2; }
        }

        public ItemContainer Port1Container3
        {
            get { return this.port1Container3; }
        }

        public ItemContainer Port1Container4
        {
            get { return this.port1Container4; }
        }

        public ItemContainer Port2Container1
        {
            get { return this.port2Container1; }
        }

        public ItemContainer Port2Container2
        {
            get { return this.port2Container2; }
        }

        public ItemContainer Port2Container3
        {
            get { return this.port2Container3; }
        }

        public ItemContainer Port2Container4
        {
            get { return this.port2Container4; }
        }

        public CheckBoxX ChkEnableDataRegisters
        {
            get { return this.chkEnableDataRegisters; }
        }

        /// <summary>
        /// Returns the settings object held by the dialog, not a copy.
        /// </summary>
        public FAS ObjFAS
        {
            get { return this.objFAS; }
        }

        public int IndexOfCommPort1Combo
        {
            // Like the group indexes, these port indexes are plain stored values with no link to
            // the combo boxes.
            get { return this.indexOfCommPort1Combo; }
            set { this.indexOfCommPort1Combo = value; }
        }

        public int IndexOfCommPort2Combo
        {
            get { return this.indexOfCommPort2Combo; }
            set { this.indexOfCommPort2Combo = value; }
        }

        public byte[] ArrCommSelectInput
        {
            get { return this.arrCommSelectInput; }
        }

        public byte[] ArrCommTimeOver
        {
            get { return this.arrCommTimeOver; }
        }

        public byte[] ArrCommFormat
        {
            get { return this.arrCommFormat; }
        }

        public byte[] ArrCommMode
        {
            get { return this.arrCommMode; }
        }

        public byte[] ArrCommDevice
        {
            get { return this.arrCommDevice; }
        }

        public byte[] ArrSlaves
        {
            get { return this.arrSlaves; }
        }

        /// <summary>
        /// The setter replaces the whole list reference, so any earlier reference a caller holds no
        /// longer matches the dialog's list.
        /// </summary>
        public List<ushort> ModbusInfo
        {
            get { return this.modbusInfo; }
            set { this.modbusInfo = value; }
        }

        public LabelItem LblClockCatridgeHeader
        {
            get { return this.lblClockCatridgeHeader; }
        }

        public ItemContainer UseClockCartridgeContainer
        {
            get { return this.useClockCartridgeContainer; }
        }

        public CheckBoxX ChkUseClockCartridge
        {
            get { return this.chkUseClockCartridge; }
        }

        public CheckBoxX ChkEnableClock
        {
            get { return this.chkEnableClock; }
        }

        public LabelItem LblAdjustmentValue
        {
            get { return this.lblAdjustmentValue; }
        }

        public IntegerInput NudClockAdjustment
        {
            get { return this.nudClockAdjustment; }
        }

        public LabelItem LblMemoryCartridgeHeader
        {
            get { return this.lblMemoryCartridgeHeader; }
        }

        public ItemContainer ChkDownloadContainerMain
        {
            get { return this.chkDownloadContainerMain; }
        }

        public ControlContainerItem ChkDownloadContainer
        {
            get { return this.chkDownloadContainer; }
        }

        public CheckBoxX ChkDownload
        {
            get { return this.chkDownload; }
        }

        public LabelItem LblDownloadPadding
        {
            get { return this.lblDownloadPadding; }
        }

        public LabelItem LblASInterfaceHeader
        {
            get { return this.lblASInterfaceHeader; }
        }

        public CheckBoxX ChkASInterfaceMaster
        {
            get { return this.chkASInterfaceMaster; }
        }

        /// <summary>
        /// Returns the designer field itemContainer38 under this name.
        /// </summary>
        public ItemContainer ItemContainerASInterfaceMaster
        {
            get { return this.itemContainer38; }
        }

        public ComboBoxEx CmbProtectReadProgram
        {
            get { return this.cmbProtectReadProgram; }
        }

        public ComboBoxEx CmbProtectWriteProgram
        {
            get { return this.cmbProtectWriteProgram; }
        }

        /// <summary>
        /// These two boxes are the ones IsProtectionTabOk compares. Its checks run only while the
        /// new password box is enabled.
        /// </summary>
        public TextBoxX TxtNewPassword
        {
            get { return this.txtNewPassword; }
        }

        public TextBoxX TxtConfirmPassword
        {
            get { return this.txtConfirmPassword; }
        }

        public ControlContainerItem TxtNewPasswordContainer
        {
            get { return this.txtNewPasswordContainer; }
        }

        public ControlContainerItem TxtConfirmPasswordContainer
        {
            get { return this.txtConfirmPasswordContainer; }
        }

        /// <summary>
        /// This dialog has no such control: null, which the callers check for.
        /// </summary>
        public ComboBoxEx CmbSecurityLevel
        {
            get { return null; }
        }

        /// <summary>
        /// This dialog has no such control: null, which the callers check for.
        /// </summary>
        public LabelX LblEnhancedProtectionMode
        {
            get { return null; }
        }

        public ComboBoxEx CmbDataStorage
        {
            get { return this.cmbDataStorage; }
        }

        public LabelItem LblUpperWord
        {
            get { return this.lblUpperWord; }
        }

        public LabelItem LblExtraDataRegistersHeader
        {
            get { return this.lblExtraDataRegistersHeader; }
        }

        public ItemContainer ICChkEnableDataRegisters
        {
            get { return this.itemContainerChkEnableDataRegisters; }
        }

        public LabelItem LblProgramCapacityGroup
        {
            get { return this.lblProgramCapacityGroup; }
        }

        public ItemContainer ItemContainerProgramCapacity
        {
            get { return this.itemContainerProgramCapacity; }
        }

        public ComboBoxEx CmbProgramCapacity
        {
            get { return this.cmbProgramCapacity; }
        }

        public CheckBoxX ChkEnableRunLED
        {
            get { return this.chkEnableRunLED; }
        }

        /// <summary>
        /// Returns the designer field itemContainer53 under this name.
        /// </summary>
        public ItemContainer ItemContainerEnableRunLED
        {
            get { return this.itemContainer53; }
        }

        /// <summary>
        /// Returns the designer field labelItem48 under this name.
        /// </summary>
        public LabelItem LblEnableRunLEDGroup
        {
            get { return this.labelItem48; }
        }

        public LabelItem LblWatchDogTimerGroup
        {
            get { return this.lblWatchDogTimerGroup; }
        }

        public ItemContainer ItemContainerWDT
        {
            get { return this.itemContainerWDT; }
        }

        /// <summary>
        /// Like the other properties here, this is read-only and returns the live control, so items
        /// or selection set through it act on the dialog directly.
        /// </summary>
        public ComboBoxEx CmbWatchdogTimerPreset
        {
            get { return this.cmbWatchdogTimerPreset; }
        }

        #endregion
    }
}
