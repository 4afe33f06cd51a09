/*
 * A WinForms panel for choosing, per PLC memory area, one of three options: keep, clear or keep a
 * start-through-end range. The areas are internal relays (two independent lines), shift registers,
 * counters and two data register blocks. Checking an area's range option shows its start and end
 * text boxes, the "through" label and the tag picker buttons. The picker buttons open a modal tag
 * editor over the tag provider supplied through Initialize. A host calls ValidateData before
 * accepting the settings: it checks each active range box through IsKeepClearOperandValid, shows a
 * message box on the first bad entry, and records a delegate, read back through FocusError, that
 * moves focus to that box.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using WindLDR.Globals.Functions;
using WindLDR.Globals;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Constants;
using WindLDR.Globals.PLCTypeDependentFunctionalities;
using WindLDR.TagManager;
using WindLDR.DataClasses.Online;
using WindLDR.CommonInterfaces.TagManager;

namespace WindLDR.DialogManager
{
    public partial class UctrlMemoryBackup : System.Windows.Forms.UserControl
    {
        #region Control declaration

        #region CheckBoxX control declaration

        /// <summary>
        /// Role-named aliases for the counter and data register option boxes, bound in
        /// ReconfigureRadioButtons. Validation and the CheckedChanged handlers read these aliases
        /// rather than the Pos1/Pos2/Pos3 fields, so a derived class can reorder roles without
        /// touching that logic.
        /// </summary>
        protected DevComponents.DotNetBar.Controls.CheckBoxX rBtnCounterKeep;
        protected DevComponents.DotNetBar.Controls.CheckBoxX rBtnCounterClear;
        protected DevComponents.DotNetBar.Controls.CheckBoxX rBtnCounterRange;
        protected DevComponents.DotNetBar.Controls.CheckBoxX rBtnDataRegister1stKeep;
        protected DevComponents.DotNetBar.Controls.CheckBoxX rBtnDataRegister1stClear;
        protected DevComponents.DotNetBar.Controls.CheckBoxX rBtnDataRegister1stRange;
        protected DevComponents.DotNetBar.Controls.CheckBoxX rBtnDataRegister2ndKeep;
        protected DevComponents.DotNetBar.Controls.CheckBoxX rBtnDataRegister2ndClear;
        protected DevComponents.DotNetBar.Controls.CheckBoxX rBtnDataRegister2ndRange;
		
        #endregion

        /// <summary>
        /// Designer-owned component container filled by InitializeComponent.
        /// </summary>
        private System.ComponentModel.IContainer components;
        #region TabControlPanel control declaration

        private DevComponents.DotNetBar.TabControlPanel tbCtrlPanelKeep;

        #endregion

        #region ItemPanel control declaration

        private DevComponents.DotNetBar.ItemPanel itemPanel8;

        #endregion

        #region ItemContainer control declaration

        private DevComponents.DotNetBar.ItemContainer itemContainer90;
        private DevComponents.DotNetBar.ItemContainer itemContainer1;
        private DevComponents.DotNetBar.ItemContainer itemContainer2;
        private DevComponents.DotNetBar.ItemContainer itemContainer3;
        private DevComponents.DotNetBar.ItemContainer itemContainer4;

        #endregion

        #region Label control declaration

        private DevComponents.DotNetBar.LabelItem labelItem100;
        private DevComponents.DotNetBar.LabelItem labelItem1;
        private DevComponents.DotNetBar.LabelItem InternalRelay;
        private DevComponents.DotNetBar.LabelItem labelItem2;
        private DevComponents.DotNetBar.LabelItem lblShiftRegister;
        private DevComponents.DotNetBar.LabelItem labelItem3;
        private DevComponents.DotNetBar.LabelItem lblCounter;
        private DevComponents.DotNetBar.LabelItem labelItem4;
        private DevComponents.DotNetBar.LabelItem lblDataRegister;

        #endregion

        #region GroupPanel control declaration

        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem2;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel4;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel3;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel2;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem1;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem3;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem4;
        protected DevComponents.DotNetBar.Controls.GroupPanel groupPanel21Container;
        #region GroupPanel declaration for Range Line 1

        protected DevComponents.DotNetBar.LabelX lblRelay1;

        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel5;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel6;
        private DevComponents.DotNetBar.LabelX lblThroughRelay;
        protected DevComponents.DotNetBar.Controls.GroupPanel groupPanel61Container;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel21;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel7;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel8;
        private DevComponents.DotNetBar.LabelX lblThroughShiftReg;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel9;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel10;
        private DevComponents.DotNetBar.LabelX lblThroughCounter;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel11;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel12;
        private DevComponents.DotNetBar.LabelX lblThroughDataReg1st;
        private DevComponents.DotNetBar.LabelX lblThroughDataReg2nd;
        #endregion
        protected DevComponents.DotNetBar.Controls.GroupPanel groupPanel61;
        #region GroupPanel declaration for Range Line 2

        private DevComponents.DotNetBar.LabelX lblThroughRelay1;
        #endregion
        /// <summary>
        /// Public so that a host or derived class can show or hide the second data register row;
        /// HideDataRegister2 turns off three of these four panels.
        /// </summary>
        public DevComponents.DotNetBar.Controls.GroupPanel gpDataRegister2TextBox;
        public DevComponents.DotNetBar.Controls.GroupPanel gpDataRegister2RadioBtn;
        public DevComponents.DotNetBar.Controls.GroupPanel gpDataRegisterLabel1;
        public DevComponents.DotNetBar.Controls.GroupPanel gpDataRegisterLabel2;

        #endregion

        #region CheckBoxX control declaration

        protected DevComponents.DotNetBar.Controls.CheckBoxX rBtnInternalRelayClear;
        protected DevComponents.DotNetBar.Controls.CheckBoxX rBtnInternalRelayKeep;
        protected DevComponents.DotNetBar.Controls.CheckBoxX rBtnInternalRelayKeepRange;
        protected DevComponents.DotNetBar.Controls.CheckBoxX rBtnInternalRelayClear1;
        protected DevComponents.DotNetBar.Controls.CheckBoxX rBtnInternalRelayKeep1;
        protected DevComponents.DotNetBar.Controls.CheckBoxX rBtnInternalRelayKeepRange1;
        protected DevComponents.DotNetBar.Controls.CheckBoxX rBtnShiftRegisterClear;
        protected DevComponents.DotNetBar.Controls.CheckBoxX rBtnShiftRegisterKeep;
        protected DevComponents.DotNetBar.Controls.CheckBoxX rBtnShiftRegisterKeepRange;
        /// <summary>
        /// Position-named option boxes created by the designer; ReconfigureRadioButtons decides
        /// which position plays keep, clear or range.
        /// </summary>
        protected DevComponents.DotNetBar.Controls.CheckBoxX rBtnCounterPos1;
        protected DevComponents.DotNetBar.Controls.CheckBoxX rBtnCounterPos2;
        protected DevComponents.DotNetBar.Controls.CheckBoxX rBtnCounterPos3;
        protected DevComponents.DotNetBar.Controls.CheckBoxX rBtnDataRegister1stPos1;
        protected DevComponents.DotNetBar.Controls.CheckBoxX rBtnDataRegister1stPos2;
        protected DevComponents.DotNetBar.Controls.CheckBoxX rBtnDataRegister1stPos3;
        protected DevComponents.DotNetBar.Controls.CheckBoxX rBtnDataRegister2ndPos1;
        protected DevComponents.DotNetBar.Controls.CheckBoxX rBtnDataRegister2ndPos2;
        protected DevComponents.DotNetBar.Controls.CheckBoxX rBtnDataRegister2ndPos3;

        #endregion

        #region LabelX control declaration

        protected DevComponents.DotNetBar.LabelX lblRelay2;
        protected DevComponents.DotNetBar.LabelX lblDR1;
        protected DevComponents.DotNetBar.LabelX lblDR2;

        #endregion

        #region ButtonX control declaration for internal relay and shift register

        private DevComponents.DotNetBar.ButtonX btnRelayEndRange;
        private DevComponents.DotNetBar.ButtonX btnRelayStartRange;
        /// <summary>
        /// Tag text boxes holding range bounds. IsKeepClearOperandValid may overwrite their Text
        /// with the normalized allocation number once an entry has passed the PLC range checks.
        /// </summary>
        protected WLRNV4CommonDialog.Controls.TagControlLib.TagTextBox txtRelayEndRange;
        protected WLRNV4CommonDialog.Controls.TagControlLib.TagTextBox txtRelayStartRange;
        protected WLRNV4CommonDialog.Controls.TagControlLib.TagTextBox txtShiftRegEndRange;
        protected WLRNV4CommonDialog.Controls.TagControlLib.TagTextBox txtShiftRegStartRange;
        protected WLRNV4CommonDialog.Controls.TagControlLib.TagTextBox txtCounterEndRange;
        protected WLRNV4CommonDialog.Controls.TagControlLib.TagTextBox txtCounterStartRange;
        protected WLRNV4CommonDialog.Controls.TagControlLib.TagTextBox txtDataReg1stEndRange;
        protected WLRNV4CommonDialog.Controls.TagControlLib.TagTextBox txtDataReg1stStartRange;
        protected WLRNV4CommonDialog.Controls.TagControlLib.TagTextBox txtDataReg2ndEndRange;
        protected WLRNV4CommonDialog.Controls.TagControlLib.TagTextBox txtDataReg2ndStartRange;
        protected WLRNV4CommonDialog.Controls.TagControlLib.TagTextBox txtRelayEndRange1;
        protected WLRNV4CommonDialog.Controls.TagControlLib.TagTextBox txtRelayStartRange1;
        private DevComponents.DotNetBar.ButtonX btnRelayEndRange1;
        private DevComponents.DotNetBar.ButtonX btnRelayStartRange1;

        #endregion

        #region ButtonX control declaration for shift register

        private DevComponents.DotNetBar.ButtonX btnShiftRegEndRange;
        private DevComponents.DotNetBar.ButtonX btnShiftRegStartRange;

        #endregion

        #region ButtonX control declaration for counter

        private DevComponents.DotNetBar.ButtonX btnCounterEndRange;
        private DevComponents.DotNetBar.ButtonX btnCounterStartRange;

        #endregion

        #region ButtonX control declaration for datareg1st

        private DevComponents.DotNetBar.ButtonX btnDataReg1stEndRange;
        private DevComponents.DotNetBar.ButtonX btnDataReg1stStartRange;

        #endregion

        #region ButtonX control declaration for datareg2nd

        private DevComponents.DotNetBar.ButtonX btnDataReg2ndEndRange;
        private DevComponents.DotNetBar.ButtonX btnDataReg2ndStartRange;

        #endregion

        #endregion

        #region Variables
        /// <summary>
        /// Supplies GetLastOperandNumberForKeepClear, the upper bound applied to the internal relay
        /// range boxes during validation.
        /// </summary>
        protected Utility utility = new Utility();
        /// <summary>
        /// Starts as an empty delegate so FocusError can be invoked before any failed validation
        /// without a null check; ValidateData replaces it with a focus-and-select action for the
        /// first box that fails.
        /// </summary>
        private Action _focusErrorCtrl = delegate { };
        /// <summary>
        /// Default provider used by the tag editor until Initialize supplies the host's provider.
        /// </summary>
        private WindLDR.CommonInterfaces.TagManager.ITagProvider tagManager = new WindLDR.TagManager.TagProvider();
        /// <summary>
        /// Name of the last ButtonX that opened the tag editor; btnTagNameEditor_Click sets it just
        /// before showing the dialog.
        /// </summary>
        private String buttonName = String.Empty;
        #endregion


        /// <summary>
        /// ReconfigureRadioButtons must run after InitializeComponent, because it copies references
        /// to controls that InitializeComponent creates. Being virtual, a derived override runs
        /// here, before the derived constructor body.
        /// </summary>
        public UctrlMemoryBackup()
        {
            InitializeComponent();
            ReconfigureRadioButtons();
        }

        /// <summary>
        /// Replaces the default tag provider; call it before any tag picker button is clicked so
        /// the editor opens against the host's tags.
        /// </summary>
        public void Initialize(ITagProvider tagProvider)
        {
            tagManager = tagProvider;
        }

        /// <summary>
        /// Assigns the respective Radio buttons based on configuration to adapt the existing code.
        /// This would be used by the child classes which alters rBtn objects with respect to 
        /// the PLC.
        /// </summary>
        protected virtual void ReconfigureRadioButtons()
        {
            // Default mapping: position 1 is keep, 2 is clear and 3 is range. ValidateData and the
            // range CheckedChanged handlers then act on whichever box is mapped to the range role.
            this.rBtnCounterKeep = this.rBtnCounterPos1;
            this.rBtnCounterClear = this.rBtnCounterPos2;
            this.rBtnCounterRange = this.rBtnCounterPos3;
            this.rBtnDataRegister1stKeep = this.rBtnDataRegister1stPos1;
            this.rBtnDataRegister1stClear = this.rBtnDataRegister1stPos2;
            this.rBtnDataRegister1stRange = this.rBtnDataRegister1stPos3;
            this.rBtnDataRegister2ndKeep = this.rBtnDataRegister2ndPos1;
            this.rBtnDataRegister2ndClear = this.rBtnDataRegister2ndPos2;
            this.rBtnDataRegister2ndRange = this.rBtnDataRegister2ndPos3;
        }
        #region External members

        /// <summary>
        /// Invoke after ValidateData returns false to move focus to the rejected text box and
        /// select its text.
        /// </summary>
        public Action FocusError
        {
            get { return _focusErrorCtrl; }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Hides the second data register's option panel and both data register label panels in one
        /// chained assignment.
        /// </summary>
        protected void HideDataRegister2()
        {
            gpDataRegister2RadioBtn.Visible = gpDataRegisterLabel2.Visible = gpDataRegisterLabel1.Visible = false;
        }
        #region Validate Data

        public bool ValidateData()
        {
            // Runs before any range is inspected, ahead of every per-box check below.
            CheckAllocationNoAllTextBox();
            // A range box is validated only while its group's range option is checked; text left
            // in hidden boxes is ignored.
            if (rBtnInternalRelayKeepRange.Checked)
            {
                if (!IsKeepClearOperandValid(this.txtRelayStartRange, EnumOperandTypes.InternalRelay))
                {
                    // The lambda captures this instance's text box, so FocusError can focus it
                    // later, after the message box has closed.
                    this._focusErrorCtrl = delegate { this.txtRelayStartRange.Focus(); this.txtRelayStartRange.SelectAll(); };
                    return false;
                }
                else if (!IsKeepClearOperandValid(this.txtRelayEndRange, EnumOperandTypes.InternalRelay))
                {
                    this._focusErrorCtrl = delegate { this.txtRelayEndRange.Focus(); this.txtRelayEndRange.SelectAll(); };
                    return false;
                }
            }

            if (rBtnInternalRelayKeepRange1.Checked)
            {
                if (!IsKeepClearOperandValid(this.txtRelayStartRange1, EnumOperandTypes.InternalRelay))
                {
                    this._focusErrorCtrl = delegate { this.txtRelayStartRange1.Focus(); this.txtRelayStartRange1.SelectAll(); };
                    return false;
                }
                else if (!IsKeepClearOperandValid(this.txtRelayEndRange1, EnumOperandTypes.InternalRelay))
                {
                    this._focusErrorCtrl = delegate { this.txtRelayEndRange1.Focus(); this.txtRelayEndRange1.SelectAll(); };
                    return false;
                }
            }

            if (rBtnShiftRegisterKeepRange.Checked)
            {
                if (!IsKeepClearOperandValid(this.txtShiftRegStartRange, EnumOperandTypes.ShiftRegister))
                {
                    this._focusErrorCtrl = delegate { this.txtShiftRegStartRange.Focus(); this.txtShiftRegStartRange.SelectAll(); };
                    return false;
                }
                else if (!IsKeepClearOperandValid(this.txtShiftRegEndRange, EnumOperandTypes.ShiftRegister))
                {
                    this._focusErrorCtrl = delegate { this.txtShiftRegEndRange.Focus(); this.txtShiftRegEndRange.SelectAll(); };
                    return false;
                }
            }
            if (rBtnCounterRange.Checked)
            {
                if (!IsKeepClearOperandValid(this.txtCounterStartRange, EnumOperandTypes.Counter))
                {
                    this._focusErrorCtrl = delegate { this.txtCounterStartRange.Focus(); this.txtCounterStartRange.SelectAll(); };
                    return false;
                }
                else if (!IsKeepClearOperandValid(this.txtCounterEndRange, EnumOperandTypes.Counter))
                {
                    this._focusErrorCtrl = delegate { this.txtCounterEndRange.Focus(); this.txtCounterEndRange.SelectAll(); };
                    return false;
                }
            }

            if (rBtnDataRegister1stRange.Checked)
            {
                if (!IsKeepClearOperandValid(this.txtDataReg1stStartRange, EnumOperandTypes.DataRegister))
                {
                    this._focusErrorCtrl = delegate { this.txtDataReg1stStartRange.Focus(); this.txtDataReg1stStartRange.SelectAll(); };
                    return false;
                }
                else if (!IsKeepClearOperandValid(this.txtDataReg1stEndRange, EnumOperandTypes.DataRegister))
                {
                    this._focusErrorCtrl = delegate { this.txtDataReg1stEndRange.Focus(); this.txtDataReg1stEndRange.SelectAll(); };
                    return false;
                }
            }
            // The second data register range is also skipped when its range option is not visible.
            // A WinForms Visible getter reads false whenever the control or any parent is hidden.
            if (rBtnDataRegister2ndRange.Visible && rBtnDataRegister2ndRange.Checked)
            {
                if (!IsKeepClearOperandValid(this.txtDataReg2ndStartRange, EnumOperandTypes.DataRegister))
                {
                    this._focusErrorCtrl = delegate { this.txtDataReg2ndStartRange.Focus(); this.txtDataReg2ndStartRange.SelectAll(); };
                    return false;
                }
                else if (!IsKeepClearOperandValid(this.txtDataReg2ndEndRange, EnumOperandTypes.DataRegister))
                {
                    this._focusErrorCtrl = delegate { this.txtDataReg2ndEndRange.Focus(); this.txtDataReg2ndEndRange.SelectAll(); };
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Validates one range text box against the expected operand type and returns false after
        /// showing exactly one error box. The checks run in order: empty text, a zero allocation
        /// format, the PLC range validator, the MonitorOperand range, the operand type, then the
        /// per-box numeric bounds for relays and data registers.
        /// </summary>
        private bool IsKeepClearOperandValid(DevComponents.DotNetBar.Controls.TextBoxX txtBoxNo, EnumOperandTypes operandType)
        {
            // An empty box is rejected before any conversion is attempted.
            if (txtBoxNo.Text.Equals(String.Empty))
            {
                MessageBox.Show(XMLResourceManager.Default.GetMLString("IDS_ALLOCATION_NO_IS_NOT_ASSIGNED"),
                    XMLResourceManager.Default.GetMLString("IDS_WINDLDR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            string operand = txtBoxNo.Text;
            // A bare number gets the type letter from resources in front of it. For example, "100"
            // typed into a counter box becomes the counter letter followed by "100"; text that
            // already contains letters is passed on unchanged.
            if (Utility.IsDigitString(operand))
            {
                string strOperandTypeChar = string.Empty;
                switch (operandType)
                {
                    case EnumOperandTypes.InternalRelay:
                        strOperandTypeChar = XMLResourceManager.Default.GetMLString("IDS_INTERNAL_RELAY_CHAR_M");
                        break;
                    case EnumOperandTypes.ShiftRegister:
                        strOperandTypeChar = XMLResourceManager.Default.GetMLString("IDS_SHIFT_REGISTER_CHAR_R");
                        break;
                    case EnumOperandTypes.Counter:
                        strOperandTypeChar = XMLResourceManager.Default.GetMLString("IDS_COUNTER_CHAR_C");
                        break;
                    case EnumOperandTypes.DataRegister:
                        strOperandTypeChar = XMLResourceManager.Default.GetMLString("IDS_DATA_REGISTER_CHAR_D");
                        break;
                }
                operand = strOperandTypeChar + operand;
            }

            // A "0" result from the format conversion means the operand could not be turned into
            // an allocation number. The message depends on the cause: a decimal string gets the
            // syntax error, anything else gets the symbolic structure error.
            if (GlobalFunctions.ConvertStringIntoAllocationNumberFormat(operand).Equals("0"))
            {
                if (Utility.IsDecimalString(operand))
                    MessageBox.Show(XMLResourceManager.Default.GetMLString("IDS_UserSyntaxError_051"),
                        XMLResourceManager.Default.GetMLString("IDS_WINDLDR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                else
                    MessageBox.Show(XMLResourceManager.Default.GetMLString("IDS_SYMBOLIC_STRUCTURE_IS_NOT_CORRECT"),
                        XMLResourceManager.Default.GetMLString("IDS_WINDLDR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            // The operand goes in by ref and may be rewritten by the validator. A result of 1 is
            // accepted, 2 produces the octal-required message, and any other value reports the
            // operand as not valid for the current PLC.
            int result = TagValidator.Instance.ValidateAllocationNumberByPLCRange(
                GlobalFunctions.CurrentPLC, ref operand);

            if (result != 1)
            {
                if (result == 2)
                    MessageBox.Show(XMLResourceManager.Default.GetMLString("IDS_ALLOCATION_NUMBER_MUST_BE_OCTAL"),
                        XMLResourceManager.Default.GetMLString("IDS_WINDLDR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                else
                    MessageBox.Show(string.Format(XMLResourceManager.Default.GetMLString("IDS_ALLOCATION_NUMBER_IS_NOT_VALID_FOR_SELECTED_PLC"), operand),
                        XMLResourceManager.Default.GetMLString("IDS_WINDLDR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            // A second range check, done by MonitorOperand with no data type and a zero argument.
            // Its error text substitutes the user's original entry for "%s".
            MonitorOperand mOperand = new MonitorOperand(operand);
            if (!mOperand.IsValidOperandRange(EnumDataTypes.NoDataType, 0))
            {
                MessageBox.Show(XMLResourceManager.Default.GetMLString("IDS_INVALID_ALLOCATION_NUMBER_BY_PLC").Replace("%s", txtBoxNo.Text),
                    XMLResourceManager.Default.GetMLString("IDS_WINDLDR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            // The box is rewritten with the normalized allocation form before the type check
            // below. A wrong-type entry therefore still shows up normalized after its error.
            txtBoxNo.Text = GlobalFunctions.ConvertStringIntoAllocationNumberFormat(mOperand.OperandString);

            // Rejects an operand that parsed correctly but is of another type, for example a data
            // register typed into a counter range box.
            if (mOperand.OperandType != operandType)
            {
                MessageBox.Show(XMLResourceManager.Default.GetMLString("IDS_INVALID_OPERAND"),
                    XMLResourceManager.Default.GetMLString("IDS_WINDLDR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            if (txtBoxNo.Name == txtRelayStartRange.Name || txtBoxNo.Name == txtRelayEndRange.Name
                || txtBoxNo.Name == txtRelayStartRange1.Name || txtBoxNo.Name == txtRelayEndRange1.Name)
            {
                int startAdd = 0;
                if (txtBoxNo.Name == "txtRelayStartRange1" || txtBoxNo.Name == "txtRelayEndRange1")
                {
                    startAdd = 10000;
                }
                if (mOperand.AllocationNumber > utility.GetLastOperandNumberForKeepClear(operandType, startAdd) || mOperand.AllocationNumber < startAdd)
                {
                    MessageBox.Show(XMLResourceManager.Default.GetMLString("IDS_UserSyntaxError_051"),
                                    XMLResourceManager.Default.GetMLString("IDS_WINDLDR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }

            // Data register boxes are limited by a PLC-dependent inclusive range: the first
            // block's boxes use Range1 and the second block's use Range2. For example, if the
            // range were (0, 7999), then 8000 would fail and 7999 would pass.
            if (txtBoxNo.Name == txtDataReg1stStartRange.Name || txtBoxNo.Name == txtDataReg1stEndRange.Name
                || txtBoxNo.Name == txtDataReg2ndStartRange.Name || txtBoxNo.Name == txtDataReg2ndEndRange.Name)
            {
                EnumFASMemoryBackUpRangeType index;
                if (txtBoxNo.Name == txtDataReg1stStartRange.Name || txtBoxNo.Name == txtDataReg1stEndRange.Name)
                    index = EnumFASMemoryBackUpRangeType.Range1;
                else
                    index = EnumFASMemoryBackUpRangeType.Range2;
                Tuple<int, int> addressRange = PLCTypeDependentFunctionality.Instance.GetDataRegisterAddressRangeForMemoryBackup(index);
                if (mOperand.AllocationNumber < addressRange.Item1 || mOperand.AllocationNumber > addressRange.Item2)
                {
                    MessageBox.Show(XMLResourceManager.Default.GetMLString("IDS_UserSyntaxError_051"),
                                    XMLResourceManager.Default.GetMLString("IDS_WINDLDR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            return true;
        }
        #endregion
        /// <summary>
        /// Only Ctrl+Backspace is forwarded to the shared helper; every other key gets the text
        /// box's default handling.
        /// </summary>
        private void TextBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Back && e.Modifiers == Keys.Control)
            {
                HelperFunctions.HandleKeyDownForTextBox((DevComponents.DotNetBar.Controls.TextBoxX)sender, e);
            }
        }

        #region EventHadeling

        /// <summary>
        /// Range controls follow the range option's Checked state, so any change among the group's
        /// options re-evaluates their visibility.
        /// </summary>
        private void rBtnInternalRelay_CheckedChanged(object sender, EventArgs e)
        {
            btnRelayStartRange.Visible = btnRelayEndRange.Visible = txtRelayStartRange.Visible = lblThroughRelay.Visible
                = txtRelayEndRange.Visible = rBtnInternalRelayKeepRange.Checked;
        }

        private void rBtnInternalRelay1_CheckedChanged(object sender, EventArgs e)
        {
            btnRelayStartRange1.Visible = btnRelayEndRange1.Visible = txtRelayStartRange1.Visible
                = lblThroughRelay1.Visible = txtRelayEndRange1.Visible = rBtnInternalRelayKeepRange1.Checked;
        }

        private void rBtnShiftRegister_CheckedChanged(object sender, EventArgs e)
        {
            btnShiftRegStartRange.Visible = btnShiftRegEndRange.Visible = txtShiftRegStartRange.Visible
                = lblThroughShiftReg.Visible = txtShiftRegEndRange.Visible = rBtnShiftRegisterKeepRange.Checked;
        }
        private void rBtnCounter_CheckedChanged(object sender, EventArgs e)
        {
            btnCounterStartRange.Visible = btnCounterEndRange.Visible = txtCounterStartRange.Visible
                = lblThroughCounter.Visible = txtCounterEndRange.Visible = rBtnCounterRange.Checked;
        }
        /// <summary>
        /// The checked state is read once into a local and then applied to every control in the
        /// data register 1 range row.
        /// </summary>
        private void rBtnDataRegister1stRange_CheckedChanged(object sender, EventArgs e)
        {
            bool isChecked = rBtnDataRegister1stRange.Checked;

            btnDataReg1stStartRange.Visible = btnDataReg1stEndRange.Visible = txtDataReg1stStartRange.Visible
                = lblThroughDataReg1st.Visible = txtDataReg1stEndRange.Visible = isChecked;
        }
        /// <summary>
        /// Uses the aliased range box, so a derived mapping from ReconfigureRadioButtons changes
        /// which option shows this row.
        /// </summary>
        private void rBtnDataRegister2ndRange_CheckedChanged(object sender, EventArgs e)
        {
            bool isChecked = rBtnDataRegister2ndRange.Checked;

            btnDataReg2ndStartRange.Visible = btnDataReg2ndEndRange.Visible = txtDataReg2ndStartRange.Visible
                = lblThroughDataReg2nd.Visible = txtDataReg2ndEndRange.Visible = isChecked;
        }

        /// <summary>
        /// Shared click handler for the tag picker buttons. It builds an editor over the current
        /// tag provider, hands it ShowSymbol as the selected-tag callback and shows it modally with
        /// this panel as owner.
        /// </summary>
        private void btnTagNameEditor_Click(object sender, EventArgs e)
        {
            TagNameEditor objTagNameEditor = new TagNameEditor(tagManager, -1);
            // The exact type is compared, so a sender derived from ButtonX leaves buttonName at
            // its previous value.
            if (sender.GetType().Equals(typeof(DevComponents.DotNetBar.ButtonX)))
            {
                this.buttonName = ((DevComponents.DotNetBar.ButtonX)sender).Name;
            }
            objTagNameEditor.selectedTag = new SelectedTag(ShowSymbol);
            objTagNameEditor.ShowDialog(this);
        }
        #endregion
        #endregion
    }
}
