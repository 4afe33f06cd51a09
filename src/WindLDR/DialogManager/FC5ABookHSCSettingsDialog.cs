/*
 * Edits a 12-byte high-speed counter parameter block for an FC5A book-type PLC. On Load, the form
 * fills its combo boxes, decodes the caller's array into controls through
 * UpdateHSCParameters(false), and then, for groups 1 and 2, locks out the options those counters
 * lack. The selection and checkbox handlers keep the labels, range texts, min/max validation
 * fields and enabled states in step with each other. OK, or Enter caught through KeyPreview,
 * checks each enabled input against those min/max fields and encodes the controls back into the
 * same array before closing with DialogResult.OK.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevComponents.Editors;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Enums;
using WindLDR.TagManager;
using WindLDR.DataClasses.PLCs;
using WindLDR.Globals;
using WindLDR.DataClasses;
namespace WindLDR.DialogManager
{
    #region Comment
    /// <summary>
    /// HSC Parameters Byte 0:
    /// -----------------------
    /// Bit 2 = Use HSC Reset Input
    /// Bit 3 = Disable Maintain Comparison Output Current Value When Its Active
    /// Bit 4 = Operation Mode 0-Single Phase 1-Two Phase
    /// Bit 5 = Enable Comparison 1
    /// Bit 6 = Always 1
    /// Bit 7 = Always 1
    /// HSC Parameters Byte 1:
    /// ----------------------
    /// Always 255
    /// HSC Parameters Byte 2:
    /// ----------------------
    /// Bit 0,1 = Counting Mode 0-1CNT 1-2CUD 2-4CDP
    /// Bit 2 = Comparison Action 0-Output 1-Interrupt
    /// Bit 3 = Enable Comparison Parameters 2
    /// Bit 4 = Disable Maintain Comparison Output 2 Current Value When Its Active
    /// Bit 5 = Enable Comparison Output 2 valid when 1 and Comparison Action is 1
    /// Bit 6 = Enable Comparison Output 2 When Comparison Action is 1 and 0
    /// Bit 7 = Enable Underflow Action valid when 1 and Comparison Action is 0
    /// HSC Parameters Byte 3:
    /// ----------------------
    /// Bit 0 = Enable Underflow Action valid when 1 and Comparison Action is 1
    /// Bit 1 = Enable Overflow Action valid when 1
    /// Bit 2 = Enable Overflow action valid when Comparison Action is 1
    /// HSC Parameters Byte 4 & 5:
    /// --------------------------
    /// Comparison Output 1 When Comparison Action Is 0
    /// Q0.00 - Q0.17
    /// Label Number When Comparison Action Is 1
    /// 65535 when Comparison 1 is disabled
    /// HSC Parameters Byte 6 & 7:
    /// ---------------------------
    /// Comparison Output 2 When Comparison Action Is 0
    /// Label Number When Comparison Action Is 1
    /// 65535 when Comparison 2 is disabled
    /// HSC Parameters Byte 8 & 9:
    /// --------------------------
    /// Underflow Action Output When Comparison Action Is 0
    /// Label Number When Comparison Action Is 1
    /// 65535 when Underflow Action is disabled
    /// HSC Parameters Byte 10 & 11:
    /// ----------------------------
    /// Overflow Action Output When Comparison Action Is 0
    /// Label Number When Comparison Action Is 1
    /// 65535 when Overflow Action is disabled
    /// </summary>
    #endregion Comment
    public partial class FC5ABookHSCSettingsDialog : Form
    {
        #region Member variables
        /// <summary>
        /// Comparison Action combo indexes, which are also the value of bit 2 of byte 2: 0 drives
        /// an output, 1 runs an interrupt program (label).
        /// </summary>
        private const int DF_CMPACT_OUTPUT = 0;
        private const int DF_CMPACT_PROGRAM = 1;
        /// <summary>
        /// Item indexes of the operation mode, counting mode and comparison action combos; they
        /// match the order used when those lists are filled.
        /// </summary>
        private const int CBO_SINGLE_PHASE = 0;
        private const int CBO_TWO_PHASE = 1;
        private const int CBO_CNT_1 = 0;
        private const int CBO_CUD_2 = 1;
        private const int CBO_CDP_4 = 2;
        private const int CBO_OUTPUT = 0;
        private const int CBO_USER_PROG = 1;
        /// <summary>
        /// Highest output numbers allowed per I/O size, written as the integer form of the octal
        /// address (17 stands for Q0017).
        /// </summary>
        private const int Q_MIN = 0;
        private const int Q_MAX_10IO = 3;
        private const int Q_MAX_16IO = 6;
        private const int Q_MAX_24IO = 11;
        private const int Q_MAX_BOOK16IO = 7;
        private const int Q_MAX_BOOK32IO = 17;
        private const int Q_MAX_BOOK12IO = 3;
        private const int Q_MAX_20IO = 7;
        private const int Q_MAX_40IO = 17;

        /// <summary>
        /// Label number bounds for interrupt-program mode; the range label uses 255 for book PLCs
        /// and 127 otherwise, but validation always uses 255.
        /// </summary>
        private const int LABEL_MIN = 0;
        private const int LABEL_MAX_BRICK = 127;
        private const int LABEL_MAX_BOOK = 255;

        /// <summary>
        /// Counter group being edited; 0 and 3 allow every option, while 1 and 2 disable operation
        /// mode, counting mode, comparison 2, overflow, underflow and reset input in Load.
        /// </summary>
        private int groupID;
        /// <summary>
        /// Raised from KeyUp after an Enter key-down so that Enter runs the same validation and
        /// save path as the OK button; it is subscribed in Load.
        /// </summary>
        private event btnOKClickDelegate btnOKClickEvent;
        /// <summary>
        /// The parameter bytes laid out as in the class summary; load reads indexes 0 and 2 to 11,
        /// and save writes indexes 0 to 11.
        /// </summary>
        private byte[] arrHSCParameters;
        /// <summary>
        /// Bounds shown in the four range labels only; they keep their previous values when the PLC
        /// type is Unknown.
        /// </summary>
        private int m_Min;
        private int m_Max;
        /// <summary>
        /// Bounds used when validating and when forwarding value changes to Utility; each is set by
        /// the comparison action handler.
        /// </summary>
        private int minComparisionOutput1;
        private int maxComparisionOutput1;
        private int minComparisionOutput2;
        private int maxComparisionOutput2;
        private int minEnableOverflowAction;
        private int maxEnableOverflowAction;
        private int minEnableUnderflowAction;
        private int maxEnableUnderflowAction;
        /// <summary>
        /// Set on an Enter key-down and cleared on the matching key-up; it is also handed to
        /// Utility.Nud_ValueChanged while it is set.
        /// </summary>
        private bool flagEnterKeyPressed = false;
        private TagValidator tagValidator = TagValidator.Instance;
        /// <summary>
        /// Instance helper for the Nud_ValueChanged and Nud_KeyDown calls; its static members are
        /// called through the type name.
        /// </summary>
        Utility utility = new Utility();
        #endregion Member variables

        #region Constructor
        /// <summary>
        /// Leaves the parameter array null, so ArrHSCParameters must be assigned before the form
        /// loads, because Load indexes it.
        /// </summary>
        public FC5ABookHSCSettingsDialog()
        {
            InitializeComponent();
            MultiLanguage.Default.UpdateStrings(this);
        }
        /// <summary>
        /// Loads the parameters from the given array; the caller then reads the result from the
        /// same array after DialogResult.OK.
        /// </summary>
        public FC5ABookHSCSettingsDialog(byte[] arrhscParameter)
        {        
            InitializeComponent();

            // Group 0 leaves every option available until a caller sets GroupID before the form is
            // shown.
            GroupID = 0;
            arrHSCParameters = new byte[12];
            // Keeps the caller's array itself, so the save path writes straight into it; the array
            // needs at least 12 bytes, since indexes up to 11 are used.
            arrHSCParameters = arrhscParameter;
            MultiLanguage.Default.UpdateStrings(this);
        }
      
        #endregion Constructor

        #region Properties
        /// <summary>
        /// Read in Load and in EnableComparison1, so a change must happen before the form is shown
        /// to take effect.
        /// </summary>
        public int GroupID
        {
            set
            {
                groupID = value;
            }
            get
            {
                return groupID;
            }
        }
        public byte[] ArrHSCParameters
        {
            set
            {
                arrHSCParameters = value;
            }
            get
            {
                return arrHSCParameters;
            }
        }

        #endregion Properties

        #region Methods
        /// <summary>
        /// HSCSettingsDialog_Load
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FC5ABookHSCSettingsDialog_Load(object sender, EventArgs e)
        {
            // Fills the combo lists and selects defaults first, because the load step below sets
            // SelectedIndex values that must exist in those lists.
            InitialiseFormControls(sender, e);
            btnOKClickEvent += new btnOKClickDelegate(btnOK_Click);
            // Widens the ±999999 designer limits to the full int range, so the per-mode min/max
            // fields and CheckForValidRange decide what is accepted.
            nudComparisonOutput1.MinValue = int.MinValue;
            nudComparisonOutput2.MinValue = int.MinValue;
            nudEnableOverFlowAction.MinValue = int.MinValue;
            nudEnableUnderflowAction.MinValue = int.MinValue;
            nudComparisonOutput1.MaxValue = int.MaxValue;
            nudComparisonOutput2.MaxValue = int.MaxValue;
            nudEnableOverFlowAction.MaxValue = int.MaxValue;
            nudEnableUnderflowAction.MaxValue = int.MaxValue;

            // Decodes the array into the controls; this also runs every enable/disable handler
            // once.
            UpdateHSCParameters(false);
            // Runs after the load so these Enabled=false settings override what the handlers
            // enabled; the save path reads the Enabled state of the comparison 2 and underflow
            // checkboxes when setting bits 5–7 of byte 2 and bits 0–2 of byte 3.
            switch (groupID)
            {
                case 1:
                case 2:
                    {
                        cmbOperationMode.Enabled = false;
                        cmbCountingMode.Enabled = false;
                        chkEnableComparison2.Enabled = false;
                        DisableComparison2();
                        chkEnableOverFlowAction.Enabled = false;
                        DisableOverflow();
                        chkEnableUnderflowAction.Enabled = false;
                        DisableUnderflow();
                        chkUseHSCResetInput.Enabled = false;
                        break;
                    }
            } 
        }
        void FC5ABookHSCSettingsDialog_KeyDown(object sender, KeyEventArgs e)
        {
            // With KeyPreview on, the form sees Enter before the focused control does; the press
            // is only noted here, and the action is taken on key-up.
            if (e.KeyValue == (int)Keys.Enter)
            {
                flagEnterKeyPressed = true;
            }
        }
        void FC5ABookHSCSettingsDialog_KeyUp(object sender, KeyEventArgs e)
        {
            // Acts once per Enter press: the flag is cleared before the OK path runs, so a later
            // key-up without a new Enter key-down does nothing.
            if (flagEnterKeyPressed)
            {
                flagEnterKeyPressed = false;
                btnOKClickEvent.Invoke(sender, null);
            }
        }
        /// <summary>
        /// btnOK_Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Each check runs only while every earlier one passed, so at most one error box is
            // shown and focus lands on the first bad input, in the order comparison 1, comparison
            // 2, overflow, underflow.
            bool retValue = true;
            
            if (chkEnableComparison1.Checked)
            {
                retValue = CheckForValidRange(nudComparisonOutput1, minComparisionOutput1, maxComparisionOutput1);
            }
            if (chkEnableComparison2.Checked && retValue)
            {
                retValue = CheckForValidRange(nudComparisonOutput2, minComparisionOutput2, maxComparisionOutput2);
            }
            if (chkEnableOverFlowAction.Checked && retValue)
            {
                retValue = CheckForValidRange(nudEnableOverFlowAction, minEnableOverflowAction, maxEnableOverflowAction);
            }
            if (chkEnableUnderflowAction.Checked && retValue)
            {
                retValue = CheckForValidRange(nudEnableUnderflowAction, minEnableUnderflowAction, maxEnableUnderflowAction);
            }

            // On any failure the dialog stays open and the array is left untouched; only a full
            // pass encodes the controls and closes the form.
            if (retValue)
            {
                UpdateHSCParameters(true);
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }
        /// <summary>
        /// HSCSettingsDialog_SelectedIndexChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbOperationMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The counting index is read before the list is refilled, so the same position can be
            // selected again under the new operation mode's wording.
            int operationType = cmbOperationMode.SelectedIndex;
            int selcountingType = cmbCountingMode.SelectedIndex;

            XMLResourceManager resourceManager = XMLResourceManager.Default;

            // Two-phase (index 1) lists the edge-count options; any other index, including -1,
            // lists the single-phase counter kinds, always three items in both cases.
            if (operationType == 1)
            {
                string itmOne = resourceManager.GetMLString("IDS_1_EDGE_COUNT", "1 Edge Count");
                string itmTwo = resourceManager.GetMLString("IDS_2_EDGE_COUNT", "2 Edge Count");
                string itmFour = resourceManager.GetMLString("IDS_4_EDGE_COUNT", "4 Edge Count");
                string[] strArray = { itmOne, itmTwo, itmFour };
                Utility.AddItemsToComboBox(cmbCountingMode, strArray);
            }
            else
            {
                string itmOne = resourceManager.GetMLString("IDS_ADDING_COUNTER", "Adding Counter");
                string itmTwo = resourceManager.GetMLString("IDS_UP_DOWN_REVERSIBLE_COUNTER", "Up/Down Selection Reversible Counter");
                string itmFour = resourceManager.GetMLString("IDS_DIAL_PULSE_REVERSIBLE_COUNTER", "Dual-Pulse Reversible Counter");
                string[] strArray = { itmOne, itmTwo, itmFour};
                Utility.AddItemsToComboBox(cmbCountingMode, strArray);
            }
            // Keeps the previous position when it is 0 to 2; for example, 2 stays 2, while -1
            // (nothing selected yet) becomes 0.
            if (selcountingType >= 0 && selcountingType <= 2)
            {
                cmbCountingMode.SelectedIndex = selcountingType;
            }
            else
            {
                cmbCountingMode.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// cmbComparisionAction_SelectedIndexChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbComparisionAction_SelectedIndexChanged(object sender, EventArgs e)
        {
            int selectedIndex = cmbComparisonAction.SelectedIndex;
            string coRangeValue;
            XMLResourceManager resManager = XMLResourceManager.Default;
            // Any index other than 1, including -1, is treated as output mode.
            switch (selectedIndex)
            {
                case DF_CMPACT_OUTPUT:
                default:
                    {
                        string display = resManager.GetMLString("COMPARISON_OUTPUT_0", "Comparison Output:");
                        lblComparisonOutput1.Text = display;
                        lblComparisonOutput2.Text = display;
                        lblComparisonOutput3.Text =display;
                        lblComparisonOutput4.Text =display;

                        // For an Unknown PLC type, m_Min and m_Max are not touched, and the range
                        // text uses whatever they last held, starting at 0.
                        if (GlobalFunctions.PLCType != EnumPLCTypes.Unknown)
                        {
                            m_Min = Q_MIN ;
                            // For a PLC that IsFc5aBook rejects, m_Max keeps its previous value
                            // here, while the validation maximum below still becomes 17.
                            if (PLC.IsFc5aBook(GlobalFunctions.PLCType))
                            {
                                switch (GlobalFunctions.PLCType)
                                {
                                    case EnumPLCTypes.Windlr_FC5A_D32_K3C12_24_Points:
                                        {
                                            m_Max = Q_MAX_20IO;
                                            break;
                                        }
                                    case EnumPLCTypes.Windlr_FC5A_D32_T12_24_Points:
                                        {
                                            m_Max = Q_MAX_BOOK12IO;
                                            break;
                                        }
                                    default:
                                        {
                                            m_Max = Q_MAX_BOOK32IO;
                                            break;
                                        }
                                }
                            }
                        }
                        resManager.GetMLString("IDS_OUTPUT_CHARACTER", "Q");
                        // Builds both ends as the output character plus the integer bound, passed
                        // through the allocation number formatter before being joined with the
                        // connector string.
                        string firstcoRangeValue = GlobalFunctions.ConvertStringIntoAllocationNumberFormat(resManager.GetMLString("IDS_OUTPUT_CHARACTER") + m_Min.ToString());
                        string secondcoRangeValue = GlobalFunctions.ConvertStringIntoAllocationNumberFormat(resManager.GetMLString("IDS_OUTPUT_CHARACTER") + m_Max.ToString());             
                        string rangeConnector = resManager.GetMLString("IDS_RANGE_CONNECTOR", " to ");
                        coRangeValue = firstcoRangeValue + rangeConnector + secondcoRangeValue;
                        // Validation bounds are set by PLC type alone, apart from m_Min/m_Max; for
                        // example, the K3C12 model gets 0..7, the T12 model 0..3, and every other
                        // type 0..17.
                        minComparisionOutput1 = Q_MIN;
                        minComparisionOutput2 = Q_MIN;
                        minEnableOverflowAction = Q_MIN;
                        minEnableUnderflowAction = Q_MIN;
                        {
                            if (GlobalFunctions.PLCType == 
                                EnumPLCTypes.Windlr_FC5A_D32_K3C12_24_Points)
                            {
                                maxComparisionOutput1 = Q_MAX_20IO;
                                maxComparisionOutput2 = Q_MAX_20IO;
                                maxEnableOverflowAction = Q_MAX_20IO;
                                maxEnableUnderflowAction = Q_MAX_20IO;
                            }
                            else if (GlobalFunctions.PLCType ==
                                EnumPLCTypes.Windlr_FC5A_D32_T12_24_Points)
                            {
                                maxComparisionOutput1 = Q_MAX_BOOK12IO;
                                maxComparisionOutput2 = Q_MAX_BOOK12IO;
                                maxEnableOverflowAction = Q_MAX_BOOK12IO;
                                maxEnableUnderflowAction = Q_MAX_BOOK12IO;
                            }
                            else
                            {
                                maxComparisionOutput1 = Q_MAX_BOOK32IO;
                                maxComparisionOutput2 = Q_MAX_BOOK32IO;
                                maxEnableOverflowAction = Q_MAX_BOOK32IO;
                                maxEnableUnderflowAction = Q_MAX_BOOK32IO;
                            }
                        }
                        break;
                    }
                // Interrupt-program mode: every value field is a label number instead of an
                // output.
                case DF_CMPACT_PROGRAM:
                    {
                        string display = resManager.GetMLString("IDS_LABEL_NUMBER", "Label Number:");
                        lblComparisonOutput1.Text =display;
                        lblComparisonOutput2.Text =display;
                        lblComparisonOutput3.Text =display;
                        lblComparisonOutput4.Text =display;

                        if (GlobalFunctions.PLCType != EnumPLCTypes.Unknown)
                        {
                            m_Min=LABEL_MIN;
                            // Only the displayed range differs between book and non-book PLCs; for
                            // example, it reads "0 to 255" for a book model.
                            if(PLC.IsFc5aBook(GlobalFunctions.PLCType))
                            {
                                m_Max=LABEL_MAX_BOOK;
                            }
                            else
                            {
                                m_Max=LABEL_MAX_BRICK;
                            }
                        }
                        string rangeConnector = resManager.GetMLString("IDS_RANGE_CONNECTOR", " to ");
                        coRangeValue=m_Min.ToString()+ rangeConnector+m_Max.ToString();
                        {
                            // Label bounds for validation are 0..255 for every PLC type.
                            minComparisionOutput1 = LABEL_MIN;
                            minComparisionOutput2 = LABEL_MIN;
                            minEnableOverflowAction = LABEL_MIN;
                            minEnableUnderflowAction = LABEL_MIN;
                            maxComparisionOutput1 = LABEL_MAX_BOOK;
                            maxComparisionOutput2 = LABEL_MAX_BOOK;
                            maxEnableOverflowAction = LABEL_MAX_BOOK;
                            maxEnableUnderflowAction = LABEL_MAX_BOOK;
                        }
                        break;
                    }                                                                                      
            }
            // All four range labels always show the same text, because the four fields share one
            // mode.
            lblCORange1.Text = coRangeValue;
            lblCORange2.Text = coRangeValue;
            lblEnableOverFlowActionRange.Text = coRangeValue;
            lblEnableUnderflowActionRange.Text=coRangeValue;
        }
        /// <summary>
        /// Each checkbox handler only toggles its group's controls; the handlers are also called
        /// directly, with null arguments, at the end of UpdateHSCParameters.
        /// </summary>
        private void chkEnableComaprison1_CheckedChanged(object sender, EventArgs e)
        {
            if (chkEnableComparison1.Checked)
            {
                EnableComparison1();
            }
            else
            {
                DisableComparison1();
            }
        }
        private void chkEnableComparison2_CheckedChanged(object sender, EventArgs e)
        {
            if (chkEnableComparison2.Checked)
            {
                EnableComparison2();
            }
            else
            {
                DisableComparison2();
            }
        }
        private void chkEnableUnderflowAction_CheckedChanged(object sender, EventArgs e)
        {
            if (chkEnableUnderflowAction.Checked)
            {
                EnableUnderflow();
            }
            else
            {
                DisableUnderflow();
            }
        }
        private void chkEnableOverFlowAction_CheckedChanged(object sender, EventArgs e)
        {
            if (chkEnableOverFlowAction.Checked)
                EnableOverflow();
            else
                DisableOverflow();
        }
        /// <summary>
        /// Passes the current mode's bounds and the Enter flag to the shared Utility handler, so
        /// those bounds must be set before values change, as InitialiseFormControls arranges.
        /// </summary>
        private void nudComparisonOutput1_ValueChanged(object sender, EventArgs e)
        {
            utility.Nud_ValueChanged(nudComparisonOutput1, this.flagEnterKeyPressed, minComparisionOutput1, maxComparisionOutput1);
        }
        private void nudComparisonOutput2_ValueChanged(object sender, EventArgs e)
        {
            utility.Nud_ValueChanged(nudComparisonOutput2, this.flagEnterKeyPressed, minComparisionOutput2, maxComparisionOutput2);
        }
        private void nudEnableOverFlowAction_ValueChanged(object sender, EventArgs e)
        {
            utility.Nud_ValueChanged(nudEnableOverFlowAction, this.flagEnterKeyPressed, minEnableOverflowAction, maxEnableOverflowAction);
        }
        private void nudEnableUnderflowAction_ValueChanged(object sender, EventArgs e)
        {
            utility.Nud_ValueChanged(nudEnableUnderflowAction, this.flagEnterKeyPressed, minEnableUnderflowAction, maxEnableUnderflowAction);
        }

        /// <summary>
        /// All four inputs share the same Utility key handler.
        /// </summary>
        private void nudComparisonOutput1_KeyDown(object sender, KeyEventArgs e)
        {
            utility.Nud_KeyDown(sender, e);
        }
        private void nudComparisonOutput2_KeyDown(object sender, KeyEventArgs e)
        { 
            utility.Nud_KeyDown(sender, e);
        }
        private void nudEnableOverFlowAction_KeyDown(object sender, KeyEventArgs e)
        {
            utility.Nud_KeyDown(sender, e);
        }
        private void nudEnableUnderflowAction_KeyDown(object sender, KeyEventArgs e)
        {
            utility.Nud_KeyDown(sender, e);
        }

        /// <summary>
        /// btnHelp_Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnHelp_Click(object sender, EventArgs e)
        {
            // Opens topic 111 of the FC5A help file; both the title-bar help button and F1 end
            // here, and the arguments are ignored.
            GlobalFunctions.ShowHelp(this, HelpFileType.FC5A, 111);        
        }

        /// <summary>
        /// F1 is handled before any control sees it, and returning true stops further processing of
        /// the key.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.F1)
            {
                this.btnHelp_Click(null, null);

                return true;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// EnableComparison1
        /// </summary>
        private void EnableComparison1()
        {
            lblComparisonOutput1.Enabled = true;
            nudComparisonOutput1.Enabled = true;
            lblCORange1.Enabled = true;
            // The keep-current-value option is offered for groups 0 and 3 only; for any other
            // group value its enabled state is left as it was.
            switch (groupID)
            {
                case 0:
                case 3:
                    {
                        chkKeepCurrentValueCO1.Enabled = true;
                        break;
                    }
                case 1:
                case 2:
                    {
                        chkKeepCurrentValueCO1.Enabled = false;
                        break;
                    }
                default:
                    {
                        break;
                    }
            }
        }
        /// <summary>
        /// DisableComparison1
        /// </summary>
        private void DisableComparison1()
        {
            // Disabling also greys out the keep-current-value box, whatever its checked state; the
            // save path still reads that checked state only while comparison 1 is checked.
            lblComparisonOutput1.Enabled = false;
            nudComparisonOutput1.Enabled = false;
            lblCORange1.Enabled = false;
            chkKeepCurrentValueCO1.Enabled = false;
        }
        /// <summary>
        /// EnableComparison2
        /// </summary>
        private void EnableComparison2()
        {
            // Unlike comparison 1, no group check is made here; groups 1 and 2 are handled by Load
            // calling DisableComparison2 and disabling the checkbox.
            lblComparisonOutput2.Enabled = true;
            nudComparisonOutput2.Enabled = true;
            lblCORange2.Enabled = true;
            chkKeepCurrentValueCO2.Enabled = true;
        }
        /// <summary>
        /// DisableComparison2
        /// </summary>
        private void DisableComparison2()
        {
            lblComparisonOutput2.Enabled = false;
            nudComparisonOutput2.Enabled = false;
            lblCORange2.Enabled = false;
            chkKeepCurrentValueCO2.Enabled = false;
        }
        /// <summary>
        /// EnableOverflow
        /// </summary>
        private void EnableOverflow()
        {
            // Overflow uses the controls numbered 3 and underflow those numbered 4, as laid out in
            // the designer.
            lblComparisonOutput3.Enabled = true;
            nudEnableOverFlowAction.Enabled = true;
            lblEnableOverFlowActionRange.Enabled = true;
        }
        /// <summary>
        /// DisableOverflow
        /// </summary>
        private void DisableOverflow()
        {
            lblComparisonOutput3.Enabled = false;
            nudEnableOverFlowAction.Enabled = false;
            lblEnableOverFlowActionRange.Enabled = false;
        }
        /// <summary>
        /// EnableUnderflow
        /// </summary>
        private void EnableUnderflow()
        {
            lblComparisonOutput4.Enabled = true;
            nudEnableUnderflowAction.Enabled = true;
            lblEnableUnderflowActionRange.Enabled = true;
        }
        /// <summary>
        /// DisableUnderflow
        /// </summary>
        private void DisableUnderflow()
        {
            lblComparisonOutput4.Enabled = false;
            nudEnableUnderflowAction.Enabled = false;
            lblEnableUnderflowActionRange.Enabled =false;

        }
        /// <summary>
        /// UpdateHSCParameters
        /// </summary>
        /// <param name="update"></param>
        private void UpdateHSCParameters(bool update)
        {
            // true encodes the controls into the array; false decodes the array into the controls.
            if (update)
            {
                //HSC Parameters Byte 0.
                // Bit 5 = Enable Comparison 1.
                // Bit 4 = Opertion Mode.
                // Bit 3 = Disable Maintain Comparison Output's Current Value When Its Active.
                // Bit 2 = Use HSC Reset Input.
                byte Byte0 = 0xc0;
                // Byte 0 starts at 0xC0 so bits 6 and 7 are always set; the remaining bits are
                // ORed in below.
                if (chkUseHSCResetInput.Checked == true)
                    Byte0 = (byte)(Byte0 | 0x04);
                // Bit 3 is inverted: it is clear only when comparison 1 is on with keep current
                // value ticked, and set in every other case.
                if (chkEnableComparison1.Checked == false || chkKeepCurrentValueCO1.Checked == false)
                    Byte0 = (byte)(Byte0 | 0x08);
                if (cmbOperationMode.SelectedIndex == CBO_TWO_PHASE)
                    Byte0 = (byte)(Byte0 | 0x10);
                if (chkEnableComparison1.Checked == true)
                    Byte0 = (byte)(Byte0 | 0x20);
                // Example: reset input on, comparison 1 on with keep ticked, single phase gives
                // 0xC0|0x04|0x20 = 0xE4; comparison 1 off, two-phase, no reset gives
                // 0xC0|0x08|0x10 = 0xD8.
                this.arrHSCParameters[0] = Byte0;


                //HSC Parameters Byte 1.
                //Always 255 set in Defualt Parameter.
                this.arrHSCParameters[Q_MIN+1] = 255;

                //HSC Parameters Byte 2.
                //Bit 0,1 = Counting Mode.
                //Bit 2 = Comparison Action.
                //Bit 3 = Enable Comparison 2.
                //Bit 4 = Disable Maintain Comparison Output 2 Current Value When Its Active.
                //Bit 5 = Enable Comparison 2, valid when Comparison 2 is available.
                //Bit 6 = Comparison Action is 1, valid when Comparison 2 is available.
                //Bit 7 = Enable UnderFlow Action.

                byte Byte2 = (byte)cmbCountingMode.SelectedIndex;
                // Byte 2 starts from the counting index (0–2) in bits 0–1; byte 3 starts at zero
                // and only gains bits 0–2.
                byte Byte3 = 0;
                // Bit 2 is set whenever interrupt-program mode is selected, whatever the group.
                if (cmbComparisonAction.SelectedIndex == DF_CMPACT_PROGRAM)
                    Byte2 = (byte)(Byte2 | 0x04);
                if (chkEnableComparison2.Checked == true)
                    Byte2 = (byte)(Byte2 | 0x08);
                // Same inverted rule as byte 0 bit 3, but for comparison 2.
                if (chkEnableComparison2.Checked == false || chkKeepCurrentValueCO2.Checked == false)
                    Byte2 = (byte)(Byte2 | 0x10);
                // Bits 5 and 6 are written only while the comparison 2 checkbox is enabled, so for
                // groups 1 and 2 they stay clear.
                if (chkEnableComparison2.Enabled == true)
                {
                    if (chkEnableComparison2.Checked == true)
                        Byte2 = (byte)(Byte2 | 0x20);
                    if (cmbComparisonAction.SelectedIndex == DF_CMPACT_PROGRAM)
                        Byte2 = (byte)(Byte2 | 0x40);
                }
                // Underflow bit 7 of byte 2 and bit 0 of byte 3 are written only while the
                // underflow checkbox is enabled.
                if (chkEnableUnderflowAction.Enabled == true)
                {
                    if (chkEnableUnderflowAction.Checked == true)
                        Byte2 = (byte)(Byte2 | 0x80);
                    //Bit-Set-Byte-3
                    if (cmbComparisonAction.SelectedIndex == 1)
                        Byte3 = (byte)(Byte3 | 0x01);
                }
                // The overflow bits are also gated on the underflow checkbox's Enabled state; in
                // this class both checkboxes are disabled together, for groups 1 and 2 only.
                if (chkEnableUnderflowAction.Enabled == true)
                {
                    //Enable OverFlow
                    if (chkEnableOverFlowAction.Checked == true)
                        Byte3 = (byte)(Byte3 | 0x02);
                    if (cmbComparisonAction.SelectedIndex == 1)
                        Byte3 = (byte)(Byte3 | 0x04);
                }

                // Example: counting index 2, interrupt program, comparison 2 checked with keep,
                // underflow checked gives 0x02|0x04|0x08|0x20|0x40|0x80 = 0xEE, and with overflow
                // checked byte 3 becomes 0x07.
                this.arrHSCParameters[2] = Byte2;

                // Bytes 4 to 11 follow as four 16-bit slots (comparison 1, comparison 2,
                // underflow, overflow); an unchecked slot gets 65535 and a checked one gets its
                // input's value through Utility.GetBytes.
                this.arrHSCParameters[3] = Byte3;

                //HSC Parameters Byte 4 & 5.
                //Comparison Output When Comparison Action Is 0 Q0.00 - Q0.17.
                //Label Number When Comparison Action Is 1.
                if (chkEnableComparison1.Checked == false)
                    Utility.GetBytes(ref arrHSCParameters[4], ref arrHSCParameters[5], 65535);
                else
                    Utility.GetBytes(ref arrHSCParameters[4], ref arrHSCParameters[5], (decimal)this.nudComparisonOutput1.Value);
                //HSC Parameters Byte 6 & 7.
                if (chkEnableComparison2.Checked == false)
                    Utility.GetBytes(ref arrHSCParameters[6], ref arrHSCParameters[7], 65535);
                else
                    Utility.GetBytes(ref arrHSCParameters[6], ref arrHSCParameters[7], (decimal)this.nudComparisonOutput2.Value);
                //HSC Parameters Byte 8 & 9.
                if (chkEnableUnderflowAction.Checked == false)
                    Utility.GetBytes(ref arrHSCParameters[8], ref arrHSCParameters[9], 65535);
                else
                    Utility.GetBytes(ref arrHSCParameters[8], ref arrHSCParameters[9], (decimal)this.nudEnableUnderflowAction.Value);
                //HSC Parameters Byte 10 & 11.
                if (chkEnableOverFlowAction.Checked == false)
                    Utility.GetBytes(ref arrHSCParameters[10], ref arrHSCParameters[11], 65535);
                else
                    Utility.GetBytes(ref arrHSCParameters[10], ref arrHSCParameters[11], (decimal)this.nudEnableOverFlowAction.Value);
            }
            else
            {
                // Operation mode is set first, because its change handler refills the counting
                // list that the next line selects from.
                cmbOperationMode.SelectedIndex = ((arrHSCParameters[0] & 0x10) != 0) ? CBO_TWO_PHASE : CBO_SINGLE_PHASE;
                // Bits 0–1 can hold 0 to 3, but the counting list has three items.
                cmbCountingMode.SelectedIndex = arrHSCParameters[2] & 0x03;

                // Bit 2 alone decides the mode; any set bit gives interrupt program.
                if ((arrHSCParameters[2] & 0x04) == 0)
                    cmbComparisonAction.SelectedIndex = CBO_OUTPUT;
                else
                    cmbComparisonAction.SelectedIndex = CBO_USER_PROG;

                // Checkboxes are only ever set to true here; a clear bit leaves the box in its
                // current state, which is unchecked in the designer.
                if ((arrHSCParameters[0] & 0x20) != 0)
                {
                    chkEnableComparison1.Checked = true;
                    ushort uNumber;
                    // BitConverter uses the machine's byte order, so on little-endian hosts byte 4
                    // is the low byte: {0x11, 0x00} gives 17.
                    uNumber = System.BitConverter.ToUInt16(new byte[] { arrHSCParameters[4], arrHSCParameters[5] }, 0);
                    this.nudComparisonOutput1.Value = uNumber;
                    // Keep current value is ticked when bit 3 of byte 0 is clear, mirroring the
                    // inverted bit written on save.
                    chkKeepCurrentValueCO1.Checked = ((arrHSCParameters[0] & 0x08) == 0x00);
                }
                // Comparison 2 is read from bit 5 of byte 2, and its keep box from bit 4 below.
                if ((arrHSCParameters[2] & 0x20) != 0)
                {
                    chkEnableComparison2.Checked = true;
                    ushort uNumber;
                    uNumber = System.BitConverter.ToUInt16(new byte[] { arrHSCParameters[6], arrHSCParameters[7] }, 0);
                    this.nudComparisonOutput2.Value = uNumber;
                    chkKeepCurrentValueCO2.Checked = ((arrHSCParameters[2] & 0x10) == 0x00);
                }
                // Underflow enable comes from bit 7 of byte 2, and overflow enable from bit 1 of
                // byte 3 below.
                if ((arrHSCParameters[2] & 0x80) != 0)
                {
                    chkEnableUnderflowAction.Checked = true;
                    ushort uNumber;
                    uNumber = System.BitConverter.ToUInt16(new byte[] { arrHSCParameters[8], arrHSCParameters[9] }, 0);
                    this.nudEnableUnderflowAction.Value = uNumber;
                }
                if ((arrHSCParameters[3] & 0x02) != 0)
                {
                    chkEnableOverFlowAction.Checked = true;
                    ushort uNumber;
                    uNumber = System.BitConverter.ToUInt16(new byte[] { arrHSCParameters[10], arrHSCParameters[11] }, 0);
                    this.nudEnableOverFlowAction.Value = uNumber;
                }
                // Unlike the blocks above, this sets the reset box both on and off from bit 2.
                chkUseHSCResetInput.Checked = (arrHSCParameters[0] & 0x04) != 0;
            }

            // Re-running the handlers makes labels, bounds and enabled states match the final
            // selections even when no change event fired; for example, an unchecked comparison
            // gets its controls disabled, although the designer leaves them enabled.
            cmbOperationMode_SelectedIndexChanged(null, null);
            cmbComparisionAction_SelectedIndexChanged(null, null);
            chkEnableComaprison1_CheckedChanged(null, null);
            chkEnableComparison2_CheckedChanged(null, null);
            chkEnableOverFlowAction_CheckedChanged(null, null);
            chkEnableUnderflowAction_CheckedChanged(null, null);
        }
        /// <summary>
        /// InitialiseFormControls
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void InitialiseFormControls(object sender, EventArgs e)
        {
            //Fill Operation Mode Cobo Box
            FillOperationModeCombo();
            //Fill Comparision Action Combo
            FillComparisonActionCombo();
            // Default Selection.
            this.cmbOperationMode.SelectedIndex = 0;
            // Called directly so the counting list is filled before index 0 is selected on the
            // next line.
            this.cmbOperationMode_SelectedIndexChanged(sender, e);
            this.cmbCountingMode.SelectedIndex = 0;
            // The action is selected before the inputs are zeroed, so its handler has set the
            // min/max fields that the inputs' ValueChanged handlers pass on.
            this.cmbComparisonAction.SelectedIndex = 0;
            //Default Nud Value
            nudComparisonOutput1.Value = 0;
            nudComparisonOutput2.Value = 0;
            nudEnableOverFlowAction.Value = 0;
            nudEnableUnderflowAction.Value = 0;
        }
        /// <summary>
        /// Fill Comparison Action Combo Box
        /// </summary>
        private void FillComparisonActionCombo()
        {
            // Item order must match DF_CMPACT_OUTPUT/CBO_OUTPUT (0) and
            // DF_CMPACT_PROGRAM/CBO_USER_PROG (1), because bit 2 of byte 2 is taken from the
            // index.
            XMLResourceManager resManager = XMLResourceManager.Default;
            string output = resManager.GetMLString("IDS_COMPARISON_OUTPUT", "Comparison Output");
            string program = resManager.GetMLString("IDS_INTERRUPT_PROGRAM", "Interrupt Program");
            string[] strArray = { output, program };
            Utility.AddItemsToComboBox(cmbComparisonAction, strArray);
        }
        /// <summary>
        /// Fill Operation Combo Box
        /// </summary>
        private void FillOperationModeCombo()
        {
            // Item order must match CBO_SINGLE_PHASE (0) and CBO_TWO_PHASE (1), because bit 4 of
            // byte 0 is taken from the index.
            XMLResourceManager resManager = XMLResourceManager.Default;
            string phase = resManager.GetMLString("IDS_SINGLE_PHASE_HIGH_SPEED_COUNTER", "Single-phase High-speed Counter");
            string twoPhase = resManager.GetMLString("IDS_TWO_PHASE_HIGH_SPEED_COUNTER", "Two-phase High-speed Counter");
            string[] strArray = { phase, twoPhase };
            Utility.AddItemsToComboBox(cmbOperationMode, strArray);
        }
        /// <summary>
        /// Check for Valid Range
        /// </summary>
        /// <param name="nud"></param>
        /// <param name="minValue"></param>
        /// <param name="maxValue"></param>
        /// <returns></returns>
        private bool CheckForValidRange(IntegerInput nud, int minValue, int maxValue)
        {

            // In output mode, the value must first pass the octal format check on its integer
            // text; in label mode only the range test applies.
            if (cmbComparisonAction.SelectedIndex == DF_CMPACT_OUTPUT)
            {
                if (!GlobalFunctions.IsInTalviniaOctalFormat(nud.Value.ToString()))
                {
                    XMLResourceManager resourceManager = XMLResourceManager.Default;
                    string message = resourceManager.GetMLString("IDS_ALLOCATION_MUST_OCTAL", "Device address must be octal");
                    string caption = resourceManager.GetMLString("IDS_MESSAGE_102", "Error");
                    // The bounds are formatted into the message, which only shows them if the
                    // resource string has {0} and {1} placeholders.
                    message = string.Format(message, minValue, maxValue);
                    MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    nud.Focus();
                    nud.Select();
                    return false;
                }
            }
            // The bounds compare integer values directly; for example, in label mode 300 fails
            // against 0..255, and in output mode 20 fails against a maximum of 17.
            if (nud.Value < minValue || nud.Value > maxValue || IsDecimalValue((decimal)nud.Value))
            {
                XMLResourceManager resourceManager = XMLResourceManager.Default;
                string message = resourceManager.GetMLString("IDS_PRESET_VALUE_OUT_OF_RANGE", "Preset value is out of range: Enter a value between {0} and {1}");
                string caption = resourceManager.GetMLString("IDS_MESSAGE_102", "Error");
                message = string.Format(message, minValue, maxValue);
                MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                nud.Focus();
                nud.Select();
                return false;
            }           
            return true;
        }

        /// <summary>
        /// Checks whether the given value is of decimal type or not
        /// </summary>
        /// <param name="value">input decimal value</param>
        /// <returns>true-if value is of type decimal, false-if it is not.</returns>
        private bool IsDecimalValue(decimal value)
        {
            // Returns true only when the number's text contains the current culture's decimal
            // separator; for example, 12.5 shows "12.5" under a culture that uses a dot.
            if (value.ToString().Contains(System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator))
                return true;
            else
                return false;
        }

        #endregion Methods

        
    }
}
