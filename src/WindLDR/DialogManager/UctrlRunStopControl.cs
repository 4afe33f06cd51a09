/*
 * Hosts the Run/Stop settings page and checks its two operand boxes, the stop input and the reset
 * input. Each box is enabled by its checkbox and can be filled by typing or through a modal
 * TagNameEditor, which calls ShowSymbol back. The buttonName field tells ShowSymbol which box to
 * fill. ValidateData first turns tag names into allocation numbers, then checks each enabled box
 * in turn. On the first failure it stores a focusing action that callers read through FocusError.
 * Initialize replaces the tag provider that the editor and the name conversions use.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

using WindLDR.Globals;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindLDR.DataClasses;
using WindLDR.DataClasses.Online;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.TagManager;
using PLCTypeDependentFunctionalities = WindLDR.Globals.PLCTypeDependentFunctionalities;
#endregion

namespace WindLDR.DialogManager
{
    public partial class UctrlRunStopControl : UserControl
    {
        /// <summary>
        /// Starts as a no-op so FocusError can be invoked before any validation. ValidateData
        /// overwrites it with a lambda that focuses and selects the failing box, and it keeps that
        /// lambda until the next failure.
        /// </summary>
        private Action _focusErrorCtrl = () => { };

        /// <summary>
        /// Default provider, used until Initialize supplies another one; the editor and both
        /// conversion helpers read whichever is current.
        /// </summary>
        private ITagProvider tagManager = new TagProvider();

        /// <summary>
        /// Passed unchanged to each TagNameEditor; nothing in this class assigns it.
        /// </summary>
        private int symbolTableID = -1;

        /// <summary>
        /// Must match the designer names "btnStopInput" or "btnResetInput" for ShowSymbol to route
        /// the picked tag; any other value makes ShowSymbol ignore the pick.
        /// </summary>
        private string buttonName = System.String.Empty;

        public UctrlRunStopControl()
        {
            InitializeComponent();

            // Returning here avoids querying the PLC-type singleton inside the designer host.
            if (DesignMode)
            {
                return;
            }

            chkStartRunningImmediatelyWhenPowerOn.Visible = PLCTypeDependentFunctionalities.PLCTypeDependentFunctionality.Instance.SupportsStartRunningImmediatelyWhenPowerOn();
        }

        public void Initialize(ITagProvider tagProvider)
        {
            this.tagManager = tagProvider;
        }

        /// <summary>
        /// Hides the inherited DesignMode and treats the control as being in the designer whenever
        /// the current app domain's friendly name is "DefaultDomain".
        /// </summary>
        private bool DesignMode
        {
            get { return AppDomain.CurrentDomain.FriendlyName == "DefaultDomain"; }
        }

        /// <summary>
        /// Read this after ValidateData returns false; it holds the action for the box that failed
        /// last.
        /// </summary>
        public Action FocusError
        {
            get { return _focusErrorCtrl; }
        }

        protected void HideFunctionSwitch()
        {
            // The chained assignment sets both checkboxes hidden, and its value, false, lands in
            // isFalse and then hides the section label. The spacer label after the section is left
            // visible.
            bool isFalse = chkBoxOperationSwitch.Visible = chkBoxPLCWhenOperationSwitch.Visible = false;
            lblOperationSwitch.Visible = isFalse;
        }

        public bool ValidateData()
        {
            // Conversion runs first so the checks see allocation numbers rather than tag names. It
            // rewrites both boxes even when validation then fails.
            CheckAllocationNoAllTextBox();

            // The stop box is checked before the reset box, and the method returns at the first
            // failure, so at most one message box appears per call.
            if (chkBoxUseStopInput.Checked && !IsInputOperandValid(txtStopInput))
            {
                _focusErrorCtrl = () =>
                {
                    txtStopInput.Focus();
                    txtStopInput.SelectAll();
                };
                return false;
            }

            if (chkBoxUseResetInput.Checked && !IsInputOperandValid(txtResetInput))
            {
                _focusErrorCtrl = () =>
                {
                    txtResetInput.Focus();
                    txtResetInput.SelectAll();
                };
                return false;
            }

            return true;
        }

        /// <summary>
        /// Shows exactly one message box before each false return. On success the box text has been
        /// rewritten into the normalized allocation format.
        /// </summary>
        private bool IsInputOperandValid(TextBox txtBox)
        {
            string allocationNumber = txtBox.Text;

            if (allocationNumber.Equals(System.String.Empty))
            {
                MessageBox.Show(XMLResourceManager.Default.GetMLString("IDS_ALLOCATION_NO_IS_NOT_ASSIGNED"), XMLResourceManager.Default.GetMLString("IDS_WINDLDR"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }

            // Bare digits get the localized input prefix, so "12" becomes that prefix followed by
            // "12".
            if (Utility.IsDigitString(allocationNumber))
            {
                allocationNumber = XMLResourceManager.Default.GetMLString("IDS_INPUT_CHARACTER_I") + allocationNumber;
            }

            // A converter result of "0" rejects the text. Decimal-looking text gets the
            // box-specific "must be an input" message, and anything else gets the
            // symbolic-structure message.
            if (GlobalFunctions.ConvertStringIntoAllocationNumberFormat(allocationNumber).Equals("0"))
            {
                if (Utility.IsDecimalString(allocationNumber))
                {
                    if (txtBox == txtResetInput)
                    {
                        MessageBox.Show(XMLResourceManager.Default.GetMLString("IDS_RESET_INPUT_MUST_BE_AN_INPUT"), XMLResourceManager.Default.GetMLString("IDS_WINDLDR"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                    else
                    {
                        MessageBox.Show(XMLResourceManager.Default.GetMLString("IDS_STOP_INPUT_MUST_BE_AN_INPUT"), XMLResourceManager.Default.GetMLString("IDS_WINDLDR"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
                else
                {
                    MessageBox.Show(XMLResourceManager.Default.GetMLString("IDS_SYMBOLIC_STRUCTURE_IS_NOT_CORRECT"), XMLResourceManager.Default.GetMLString("IDS_WINDLDR"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                return false;
            }

            // A result of 1 means valid and 2 selects the octal message; any other value reports
            // the number, which is passed by ref and may have been rewritten by this call.
            int nRet = TagValidator.Instance.ValidateAllocationNumberByPLCRange(GlobalFunctions.CurrentPLC, ref allocationNumber);

            if (nRet != 1)
            {
                if (nRet == 2)
                {
                    MessageBox.Show(XMLResourceManager.Default.GetMLString("IDS_ALLOCATION_NUMBER_MUST_BE_OCTAL"), XMLResourceManager.Default.GetMLString("IDS_WINDLDR"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else
                {
                    MessageBox.Show(String.Format(XMLResourceManager.Default.GetMLString("IDS_ALLOCATION_NUMBER_IS_NOT_VALID_FOR_SELECTED_PLC"), allocationNumber), XMLResourceManager.Default.GetMLString("IDS_WINDLDR"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                return false;
            }

            // The normalized text is written back before the operand type is checked, so even a
            // rejected non-input operand is shown reformatted.
            MonitorOperand monitorOperand = new MonitorOperand(allocationNumber);

            txtBox.Text = GlobalFunctions.ConvertStringIntoAllocationNumberFormat(monitorOperand.OperandString);

            if (monitorOperand.OperandType != Globals.Enums.EnumOperandTypes.InputRelay)
            {
                if (txtBox == txtResetInput)
                {
                    MessageBox.Show(XMLResourceManager.Default.GetMLString("IDS_RESET_INPUT_MUST_BE_AN_INPUT"), XMLResourceManager.Default.GetMLString("IDS_WINDLDR"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else
                {
                    MessageBox.Show(XMLResourceManager.Default.GetMLString("IDS_STOP_INPUT_MUST_BE_AN_INPUT"), XMLResourceManager.Default.GetMLString("IDS_WINDLDR"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                return false;
            }

            // The number must lie in either the IOREF-capable or the non-IOREF CPU input ranges
            // for the current PLC type.
            if (!PLCTypeDependentFunctionalities.PLCTypeDependentFunctionality.Instance.GetInputDeviceRangesForIOREFable().Contains(monitorOperand.AllocationNumber) &&
                !PLCTypeDependentFunctionalities.PLCTypeDependentFunctionality.Instance.GetInputDeviceRangesForNotIOREFable().Contains(monitorOperand.AllocationNumber))
            {
                MessageBox.Show(XMLResourceManager.Default.GetMLString("IDS_STOP_RESET_INPUT_MUST_BE_INPUT_ON_CPU_MODULE"), XMLResourceManager.Default.GetMLString("IDS_WINDLDR"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }

            return true;
        }

        private void UctrlRunStopControl_Load(object sender, EventArgs e)
        {
            if (DesignMode)
            {
                return;
            }

            // The handlers ignore their arguments, so passing nulls just syncs enabled state and
            // text with the loaded checked values. A checked stop or reset box has its text
            // cleared here.
            chkBoxOperationSwitch_CheckedChanged(null, null);
            chkBoxUseStopInput_CheckedChanged(null, null);
            chkBoxUseResetInput_CheckedChanged(null, null);
            // The section header is replaced with a string chosen by PLC type, overriding the
            // designer text.
            lblRunStopSelectionAtKeepDataError.Text = XMLResourceManager.Default.GetMLString(PLCTypeDependentFunctionalities.PLCTypeDependentFunctionality.Instance.GetRunStopSelectionAtKeepDataErrorResourceID());
        }

        private void chkBoxOperationSwitch_CheckedChanged(object sender, CheckBoxChangeEventArgs e)
        {
            if (chkBoxOperationSwitch.Checked)
            {
                chkBoxPLCWhenOperationSwitch.Enabled = true;
            }
            else
            {
                chkBoxPLCWhenOperationSwitch.Enabled = false;
            }
        }

        /// <summary>
        /// The designer wires this handler to both boxes. Ctrl+Backspace is suppressed and replaced
        /// by deleting the selection or the single character before the caret; for "I01" with the
        /// caret at 3, Remove(2,1) gives "I0" and the caret moves to 2.
        /// </summary>
        private void txtStopInput_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Back && e.Modifiers == Keys.Control)
            {
                e.SuppressKeyPress = true;
                int position = ((TextBox)sender).SelectionStart;

                if (!String.IsNullOrEmpty(((TextBox)sender).SelectedText))
                {
                    ((TextBox)sender).SelectedText = "";
                }
                else if (position != 0)
                {
                    ((TextBox)sender).Text = ((TextBox)sender).Text.Remove(position - 1, 1);
                    ((TextBox)sender).SelectionStart = position - 1;
                }
            }
        }

        /// <summary>
        /// Checking clears any previous text for fresh entry. Unchecking shows the localized "none"
        /// text in the control color, so it reads as greyed, and disables both the box and its
        /// "..." button.
        /// </summary>
        private void chkBoxUseStopInput_CheckedChanged(object sender, EventArgs e)
        {
            if (chkBoxUseStopInput.Checked)
            {
                txtStopInput.Text = System.String.Empty;
                txtStopInput.Enabled = true;
                btnStopInput.Enabled = true;
                txtStopInput.ForeColor = System.Drawing.SystemColors.ControlText;
            }
            else
            {
                txtStopInput.Text = XMLResourceManager.Default.GetMLString("IDS_NONE");
                txtStopInput.Enabled = false;
                btnStopInput.Enabled = false;
                txtStopInput.BackColor = Color.White;
                txtStopInput.ForeColor = SystemColors.Control;
            }
        }
        /// <summary>
        /// Mirrors the stop-input handler for the reset box, button and text.
        /// </summary>
        private void chkBoxUseResetInput_CheckedChanged(object sender, EventArgs e)
        {
            if (chkBoxUseResetInput.Checked)
            {
                txtResetInput.Text = System.String.Empty;
                txtResetInput.Enabled = true;
                btnResetInput.Enabled = true;
                txtResetInput.ForeColor = System.Drawing.SystemColors.ControlText;
            }
            else
            {
                txtResetInput.Text = XMLResourceManager.Default.GetMLString("IDS_NONE");
                txtResetInput.Enabled = false;
                btnResetInput.Enabled = false;
                txtResetInput.BackColor = Color.White;
                txtResetInput.ForeColor = SystemColors.Control;
            }

        }
        /// <summary>
        /// A new modal editor is built on each click. buttonName is updated only when the sender is
        /// a ButtonX, and the editor's selectedTag delegate calls ShowSymbol with the chosen tag.
        /// </summary>
        private void btnTagNameEditor_Click(object sender, EventArgs e)
        {
            TagNameEditor frmTagNameEditor = new TagNameEditor(tagManager, symbolTableID);
            if (sender.GetType().Equals(typeof(ButtonX)))
            {
                buttonName = ((ButtonX)sender).Name;
            }

            frmTagNameEditor.selectedTag = new SelectedTag(ShowSymbol);
            frmTagNameEditor.ShowDialog(this);
            return;
        }

        /// <summary>
        /// A null symbol leaves both boxes untouched. Otherwise the tag name from GetTagName(false)
        /// goes into the box chosen by buttonName.
        /// </summary>
        public void ShowSymbol(ISymbol symbol, int a_symbolSourceId)
        {
            if (symbol != null)
            {
                switch (buttonName)
                {
                    case "btnStopInput":
                        txtStopInput.Text = symbol.GetTagName(false);
                        break;
                    case "btnResetInput":
                        txtResetInput.Text = symbol.GetTagName(false);
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Rewrites both boxes, whether enabled or not, through the current tagManager.
        /// </summary>
        private void CheckAllocationNoAllTextBox()
        {
            this.txtStopInput.Text = HelperFunctions.ConvertAllocationNumber(tagManager, this.txtStopInput.Text);
            this.txtResetInput.Text = HelperFunctions.ConvertAllocationNumber(tagManager, this.txtResetInput.Text);
        }

        /// <summary>
        /// Counterpart of CheckAllocationNoAllTextBox that rewrites both boxes back to tag names;
        /// callers use it to show names again.
        /// </summary>
        public void CheckTagNameAllTextBox()
        {
            this.txtStopInput.Text = HelperFunctions.ConvertTagName(tagManager, this.txtStopInput.Text);
            this.txtResetInput.Text = HelperFunctions.ConvertTagName(tagManager, this.txtResetInput.Text);
        }

        /// <summary>
        /// Ctrl+A selects all only in whichever operand box has focus; every other key combination
        /// goes to the base handling.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == (Keys.Control | Keys.A))
            {
                if (txtStopInput.Focused)
                {
                    txtStopInput.SelectAll();
                    return true;
                }
                else if (txtResetInput.Focused)
                {
                    txtResetInput.SelectAll();
                    return true;
                }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Refreshes the tag box using its current width each time it gains focus; the reset box
        /// does the same below.
        /// </summary>
        private void txtStopInput_GotFocus(object sender, EventArgs e)
        {
            txtStopInput.TagTextBox_Refresh(txtStopInput.Width);
        }

        private void txtResetInput_GotFocus(object sender, EventArgs e)
        {
            txtResetInput.TagTextBox_Refresh(txtResetInput.Width);
        }

    }
}
