/*
 * Controls the special-input and input-configuration parts of a function-area-settings dialog,
 * working through the IFASBaseTabsForFC6A interface it is given. Each of the six group combo boxes
 * sends SelectedIndexChanged through a public wrapper to a virtual handler. On one PLC model that
 * handler first rejects a second frequency-measurement choice; it then sets the group's Change
 * button and raises that group's Change event while the combo's own handler is detached. The
 * catch-input and HSC dialogs return their results as bytes in a specialInputs array, and
 * UpdateSpecialInputComboBox and SetSPInputChangedByHSCSetting use those bytes to relabel or lock
 * the next group's combo and rewrite its byte. SetInputFilters and SetAnalogInputs build the
 * filter and analog grids, and RepeatFlagConnection is shared state among the analog grid's
 * editing handlers.
 */
namespace WindLDR.DialogManager
{
    using CommonInterfaces.RungManagement;
    using CommonInterfaces.TagManager;
    using DataClasses;
    using DataClasses.PLCs;
    using DevComponents.DotNetBar;
    using DevComponents.DotNetBar.Controls;
    using Globals.Constants;
    using Globals.Enums;
    using Globals.Functions;
    using Globals.ResourceManagement;
    using System;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using FunctionAreaSettings = DataClasses.PLCs.FunctionAreaSettings;

    /// <summary>
    /// One delegate type per special-input group, each with the standard EventHandler signature;
    /// each one types the matching OnBtnChangeGroupNClickEvent below.
    /// </summary>
    public delegate void OnBtnChangeGroup1ClickDelegateFC6A(object sender, EventArgs e);
    public delegate void OnBtnChangeGroup2ClickDelegateFC6A(object sender, EventArgs e);
    public delegate void OnBtnChangeGroup3ClickDelegateFC6A(object sender, EventArgs e);
    public delegate void OnBtnChangeGroup4ClickDelegateFC6A(object sender, EventArgs e);
    public delegate void OnBtnChangeGroup5ClickDelegateFC6A(object sender, EventArgs e);
    public delegate void OnBtnChangeGroup6ClickDelegateFC6A(object sender, EventArgs e);

    ///  <summary>
    ///  Code for the FASBase and FASBaseTabs dialogs
    ///  </summary>
    [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
    [SuppressMessage("Microsoft.StyleCop.CSharp.MaintainabilityRules", "SA1402:FileMayOnlyContainASingleClass", Justification = "Reviewed. Suppression is OK here.")]
    internal class FASBaseTabsCodeForFC6A
    {
        #region Fields

        /// <summary>
        /// Define columns.
        /// </summary>
        public const int ColAddress = 0;
        /// <summary>
        /// Column indexes as plain integers. Inside SetAnalogInputs a local array named SignalType
        /// hides this constant, so there the name means the local strings and not the value 2.
        /// </summary>
        public const int SignalType = 2;
        public const int ColDataType = 3;
        public const int ColFilter = 1;
        public const int ColMin = 4;
        public const int ColMax = 5;
        public const int ColData = 6;
        public const int ColStatus = 7;

        /// <summary>
        /// The FAS Dialog.
        /// </summary>
        private IFASBaseTabsForFC6A fasDialog;

        /// <summary>
        /// The FAS setting defined by Compiler.
        /// </summary>
        private FunctionAreaSettings.FAS objFAS;

        /// <summary>
        /// The ResouceManager for loading internationalized strings.
        /// </summary>
        private XMLResourceManager xmlResourceManager = XMLResourceManager.Default;

        /// <summary>
        /// Starts true and is shared by the analog grid handlers. It is cleared when a Data Format
        /// editing control is shown, when its list drops down and when that list closes. It is set
        /// by any cell click, and by a content click in the Data Format, Filter or Signal Type
        /// column. While it is false, cmbAnalogDigital_SelectedIndexChanged detaches and
        /// re-attaches itself.
        /// </summary>
        private bool RepeatFlagConnection = true;

        /// <summary>
        /// The list of (6) arrays for holding HSC corresponding to the 3 groups.
        /// </summary>
        private List<byte[]> _listHscParameters = new List<byte[]>(6);

        /// <summary>
        /// Holds pevious index to undo change.
        /// </summary>
        private int cmb1BeforeIndex;
        /// <summary>
        /// Each cmbNBeforeIndex starts at 0 and is updated only at the end of its group handler,
        /// after a change has been accepted. IsFrequencyMeasurementSelected restores a combo from
        /// it when that combo's change is rejected.
        /// </summary>
        private int cmb2BeforeIndex;
        private int cmb3BeforeIndex;
        private int cmb4BeforeIndex;
        private int cmb5BeforeIndex;
        private int cmb6BeforeIndex;
        /// <summary>
        /// The 1-based number of the only group holding frequency measurement, as found by the
        /// latest check that saw exactly one. Checks that find none or several leave it as it was.
        /// Example: indexes [0,0,4,0,0,0] give IndexOf 2, which is stored as 3.
        /// </summary>
        private int groupNumber;
        #endregion Fields

        #region Constructors

        /// <summary>
        /// Initialises a new instance of the FASBaseTabsCodeForFC6A class.
        /// </summary>
        /// <param name="objDialog">objDialog</param>
        public FASBaseTabsCodeForFC6A(IFASBaseTabsForFC6A objDialog)
        {
            // Only the dialog is stored, so objFAS stays null with this constructor.
            this.fasDialog = objDialog;
        }
        public FASBaseTabsCodeForFC6A(IFASBaseTabsForFC6A objDialog, IFunctionAreaSettings functionAreaSettings)
        {
            this.fasDialog = objDialog;
            // The cast throws InvalidCastException when the settings object is not a FAS_FC6A, and
            // gives null when the argument is null.
            this.objFAS = (FunctionAreaSettings.FAS_FC6A)functionAreaSettings;
        }
        #endregion Constructors

        #region Properties
        /// <summary>
        /// Event to get the notification that the Change button for Group1 control has been clicked.
        /// </summary>
        public event OnBtnChangeGroup1ClickDelegateFC6A OnBtnChangeGroup1ClickEvent;

        /// <summary>
        /// Event to get the notification that the Change button for Group2 control has been clicked.
        /// </summary>
        public event OnBtnChangeGroup2ClickDelegateFC6A OnBtnChangeGroup2ClickEvent;

        /// <summary>
        /// Event to get the notification that the Change button for Group3 control has been clicked.
        /// </summary>
        public event OnBtnChangeGroup3ClickDelegateFC6A OnBtnChangeGroup3ClickEvent;

        /// <summary>
        /// Event to get the notification that the Change button for Group4 control has been clicked.
        /// </summary>
        public event OnBtnChangeGroup4ClickDelegateFC6A OnBtnChangeGroup4ClickEvent;

        /// <summary>
        /// Event to get the notification that the Change button for Group5 control has been clicked.
        /// </summary>
        public event OnBtnChangeGroup5ClickDelegateFC6A OnBtnChangeGroup5ClickEvent;

        /// <summary>
        /// Event to get the notification that the Change button for Group6 control has been clicked.
        /// </summary>
        public event OnBtnChangeGroup6ClickDelegateFC6A OnBtnChangeGroup6ClickEvent;
        #endregion Properties

        #region Methods

        /// <summary>
        /// After clicking on the Change button for Group1 the selected function will be executed.
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        public void btnChangeGroup1_Click(object sender, EventArgs e)
        {
            // Goes to the protected virtual OnbtnChangeGroup1_Click, which returns at once while
            // the button is hidden and otherwise raises OnBtnChangeGroup1ClickEvent. The group
            // handler also calls this directly, so a derived override changes both paths.
            OnbtnChangeGroup1_Click(sender, e);
        }

        /// <summary>
        /// After clicking on the Change button for Group2 the selected function will be executed.
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        public void btnChangeGroup2_Click(object sender, EventArgs e)
        {
            // Same route as Group 1, through OnbtnChangeGroup2_Click and
            // OnBtnChangeGroup2ClickEvent.
            OnbtnChangeGroup2_Click(sender, e);
        }

        /// <summary>
        /// After clicking on the Change button for Group3 the selected function will be executed.
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        public void btnChangeGroup3_Click(object sender, EventArgs e)
        {
            OnbtnChangeGroup3_Click(sender, e);
        }

        /// <summary>
        /// After clicking on the Change button for Group4 the selected function will be executed.
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        public void btnChangeGroup4_Click(object sender, EventArgs e)
        {
            OnbtnChangeGroup4_Click(sender, e);
        }

        /// <summary>
        /// After clicking on the Change button for Group5 the selected function will be executed.
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        public void btnChangeGroup5_Click(object sender, EventArgs e)
        {
            OnbtnChangeGroup5_Click(sender, e);
        }

        /// <summary>
        /// After clicking on the Change button for Group6 the selected function will be executed.
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        public void btnChangeGroup6_Click(object sender, EventArgs e)
        {
            OnbtnChangeGroup6_Click(sender, e);
        }

        /// <summary>
        /// Group1 combo box Selected index changed.
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "Reviewed. Suppression is OK here.")]
        public void cmbGroup1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // This wrapper is the method that OnbtnChangeGroup1_Click and
            // UpdateSpecialInputComboBox detach and re-attach. For that suppression to work, the
            // combo must be subscribed through this wrapper and not through the virtual handler.
            OnCmbGroup1_SelectedIndexChanged(sender, e);
        }

        /// <summary>
        /// Group2 combo box Selected index changed.
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "Reviewed. Suppression is OK here.")]
        public void cmbGroup2_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same as the Group 1 wrapper; UpdateSpecialInputComboBox also detaches this one while
            // it rebuilds CmbGroup2.
            OnCmbGroup2_SelectedIndexChanged(sender, e);
        }

        /// <summary>
        /// Group3 combo box Selected index changed.
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "Reviewed. Suppression is OK here.")]
        public void cmbGroup3_SelectedIndexChanged(object sender, EventArgs e)
        {
            OnCmbGroup3_SelectedIndexChanged(sender, e);
        }

        /// <summary>
        /// Group4 combo box Selected index changed.
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        public void cmbGroup4_SelectedIndexChanged(object sender, EventArgs e)
        {
            OnCmbGroup4_SelectedIndexChanged(sender, e);
        }

        /// <summary>
        /// Group5 combo box Selected index changed.
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        public void cmbGroup5_SelectedIndexChanged(object sender, EventArgs e)
        {
            OnCmbGroup5_SelectedIndexChanged(sender, e);
        }

        /// <summary>
        /// Group6 combo box Selected index changed.
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        public void cmbGroup6_SelectedIndexChanged(object sender, EventArgs e)
        {
            OnCmbGroup6_SelectedIndexChanged(sender, e);
        }

        /// <summary>
        /// Group1 combo box Selected index changed.
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "Reviewed. Suppression is OK here.")]
        public virtual void OnCmbGroup1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // When the check rejects the change, it has already shown the error and reverted this
            // combo, so nothing else runs. On every PLC model except the one it tests, the check
            // returns false and the handling below always runs.
            if (!IsFrequencyMeasurementSelected(FC6ADialogParameters.SpecialInputGroupNo.Group1))
            {
                // Every case sets the button's Enabled state and then calls btnChangeGroup1_Click.
                // The routine tests Visible and not Enabled, so the Change event is raised even
                // for Normal Input and frequency measurement whenever the button is shown.
                switch (this.fasDialog.CmbGroup1.SelectedIndex)
                {
                    case (int)FC6ADialogParameters.FunctionSelection.NormalInput:
                        this.fasDialog.BtnChangeGroup1.Enabled = false;
                        btnChangeGroup1_Click(sender, e);
                        break;
                    case (int)FC6ADialogParameters.FunctionSelection.SinglePhaseHSC:
                        this.fasDialog.BtnChangeGroup1.Enabled = true;
                        btnChangeGroup1_Click(sender, e);
                        // The event's subscribers run with this handler detached and may change
                        // the combo's index, as ShowCatchOrInterruptInputDialog does on Cancel.
                        // The button stays enabled only if the index is still one of the three
                        // functions that have settings. For example, a reset to Normal Input
                        // disables it here.
                        if (((ComboBox)sender).SelectedIndex != (int)FC6ADialogParameters.FunctionSelection.SinglePhaseHSC &&
                             ((ComboBox)sender).SelectedIndex != (int)FC6ADialogParameters.FunctionSelection.CatchInput &&
                             ((ComboBox)sender).SelectedIndex != (int)FC6ADialogParameters.FunctionSelection.InterruptInput)
                        {
                            this.fasDialog.BtnChangeGroup1.Enabled = false;
                        }

                        break;
                    case (int)FC6ADialogParameters.FunctionSelection.CatchInput:
                        this.fasDialog.BtnChangeGroup1.Enabled = true;
                        btnChangeGroup1_Click(sender, e);
                        if (((ComboBox)sender).SelectedIndex != (int)FC6ADialogParameters.FunctionSelection.CatchInput &&
                             ((ComboBox)sender).SelectedIndex != (int)FC6ADialogParameters.FunctionSelection.SinglePhaseHSC &&
                             ((ComboBox)sender).SelectedIndex != (int)FC6ADialogParameters.FunctionSelection.InterruptInput)
                        {
                            this.fasDialog.BtnChangeGroup1.Enabled = false;
                        }

                        break;
                    case (int)FC6ADialogParameters.FunctionSelection.InterruptInput:
                        this.fasDialog.BtnChangeGroup1.Enabled = true;
                        btnChangeGroup1_Click(sender, e);
                        break;
                    // Frequency measurement and any index not matched above disable the button,
                    // but they still raise the Change event through the call that follows.
                    case (int)FC6ADialogParameters.FunctionSelection.FrequencyMeasurement:
                    default:
                        this.fasDialog.BtnChangeGroup1.Enabled = false;
                        btnChangeGroup1_Click(sender, e);
                        break;
                }

                // Checked again after the switch because a subscriber may have moved the combo
                // back to Normal Input during the event.
                if (this.fasDialog.CmbGroup1.SelectedIndex == (int)FC6ADialogParameters.FunctionSelection.NormalInput)
                {
                    this.fasDialog.BtnChangeGroup1.Enabled = false;
                }

                // IndexOfGroup1Combo keeps the dialog's copy of the accepted index.
                // cmb1BeforeIndex is the private copy that the frequency-measurement check
                // restores if a later change is rejected.
                this.fasDialog.IndexOfGroup1Combo = this.fasDialog.CmbGroup1.SelectedIndex;
                cmb1BeforeIndex = this.fasDialog.CmbGroup1.SelectedIndex;
            }
        }

        /// <summary>
        /// Group2 combo box Selected index changed.
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "Reviewed. Suppression is OK here.")]
        public virtual void OnCmbGroup2_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same flow as Group 1, using the Group 2 controls and the Group2 check for the
            // frequency-measurement revert.
            if (!IsFrequencyMeasurementSelected(FC6ADialogParameters.SpecialInputGroupNo.Group2))
            {
                switch (this.fasDialog.CmbGroup2.SelectedIndex)
                {
                    case (int)FC6ADialogParameters.FunctionSelection.NormalInput:
                        this.fasDialog.BtnChangeGroup2.Enabled = false;
                        btnChangeGroup2_Click(sender, e);
                        break;
                    case (int)FC6ADialogParameters.FunctionSelection.SinglePhaseHSC:
                        this.fasDialog.BtnChangeGroup2.Enabled = true;
                        btnChangeGroup2_Click(sender, e);
                        if (((ComboBox)sender).SelectedIndex != (int)FC6ADialogParameters.FunctionSelection.SinglePhaseHSC &&
                             ((ComboBox)sender).SelectedIndex != (int)FC6ADialogParameters.FunctionSelection.CatchInput &&
                             ((ComboBox)sender).SelectedIndex != (int)FC6ADialogParameters.FunctionSelection.InterruptInput)
                        {
                            this.fasDialog.BtnChangeGroup2.Enabled = false;
                        }

                        break;
                    case (int)FC6ADialogParameters.FunctionSelection.CatchInput:
                        this.fasDialog.BtnChangeGroup2.Enabled = true;
                        btnChangeGroup2_Click(sender, e);
                        if (((ComboBox)sender).SelectedIndex != (int)FC6ADialogParameters.FunctionSelection.CatchInput &&
                             ((ComboBox)sender).SelectedIndex != (int)FC6ADialogParameters.FunctionSelection.SinglePhaseHSC &&
                             ((ComboBox)sender).SelectedIndex != (int)FC6ADialogParameters.FunctionSelection.InterruptInput)
                        {
                            this.fasDialog.BtnChangeGroup2.Enabled = false;
                        }

                        break;
                    case (int)FC6ADialogParameters.FunctionSelection.InterruptInput:
                        this.fasDialog.BtnChangeGroup2.Enabled = true;
                        btnChangeGroup2_Click(sender, e);
                        break;
                    case (int)FC6ADialogParameters.FunctionSelection.FrequencyMeasurement:
                    default:
                        this.fasDialog.BtnChangeGroup2.Enabled = false;
                        btnChangeGroup2_Click(sender, e);
                        break;
                }

                if (this.fasDialog.CmbGroup2.SelectedIndex == (int)FC6ADialogParameters.FunctionSelection.NormalInput)
                {
                    // CmbGroup2 can be left disabled by UpdateSpecialInputComboBox when group 1
                    // runs as a counter or catch input. Arriving at Normal Input here enables it
                    // again.
                    this.fasDialog.BtnChangeGroup2.Enabled = false;
                    this.fasDialog.CmbGroup2.Enabled = true;
                }

                this.fasDialog.IndexOfGroup2Combo = this.fasDialog.CmbGroup2.SelectedIndex;
                cmb2BeforeIndex = this.fasDialog.CmbGroup2.SelectedIndex;
            }
        }

        /// <summary>
        /// frequency measurment validation.
        /// </summary>
        /// <param name="groupNo">specail input group no.</param>
        /// <returns>True if frequency measurement is selected in more than one group.</returns>
        [SuppressMessage("Microsoft.StyleCop.CSharp.NamingRules", "SA1305:FieldNamesMustNotUseHungarianNotation", Justification = "Reviewed. Suppression is OK here.")]
        private bool IsFrequencyMeasurementSelected(FC6ADialogParameters.SpecialInputGroupNo groupNo)
        {
            bool retVal = false;
            // Only this PLC model is checked. For every other model the method returns false
            // without reading the combos.
            if (GlobalFunctions.PLCType == EnumPLCTypes.EP1F_10_DR_NT_AN)
            {
                // Collects the six current indexes in group order, so list position p holds group
                // p + 1; a combo with no selection contributes -1.
                List<int> lstSelectedItem = new List<int>();
                lstSelectedItem.Add(this.fasDialog.CmbGroup1.SelectedIndex);
                lstSelectedItem.Add(this.fasDialog.CmbGroup2.SelectedIndex);
                lstSelectedItem.Add(this.fasDialog.CmbGroup3.SelectedIndex);
                lstSelectedItem.Add(this.fasDialog.CmbGroup4.SelectedIndex);
                lstSelectedItem.Add(this.fasDialog.CmbGroup5.SelectedIndex);
                lstSelectedItem.Add(this.fasDialog.CmbGroup6.SelectedIndex);
                // Index 4 is the fifth item, which is the frequency-measurement text in every list
                // CreateSpecialInputCombo builds. When exactly one group has it, that group's
                // 1-based number is stored; for example, [0,0,0,4,0,0] stores 4.
                if (lstSelectedItem.Count(cus => cus.Equals(4)) == 1)
                {
                    groupNumber = lstSelectedItem.IndexOf(4) + 1;
                }

                // Two or more groups at index 4: show the error, revert only the group whose
                // change triggered the check, and return true. For [4,0,4,0,0,0] raised by group
                // 3, combo 3 goes back to cmb3BeforeIndex and group 1 keeps its choice.
                if (lstSelectedItem.Count(cus => cus.Equals(4)) > 1)
                {
                    String IDS_ERROR = xmlResourceManager.GetMLString("IDS_ERROR", "Error");
                    // This call found more than one match and did not set groupNumber. The number
                    // in the message is therefore the one stored by an earlier check that found
                    // exactly one.
                    MessageBox.Show(string.Format(xmlResourceManager.GetMLString("IDS_FREQUENCY_MEASUREMENT_ERROR"),groupNumber.ToString()),
                        IDS_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    
                    // If the combo's handler is attached and the stored index differs, assigning
                    // SelectedIndex raises SelectedIndexChanged again. That nested pass normally
                    // sees at most one frequency selection and does the usual handling for the
                    // restored index.
                    switch (groupNo)
                    {
                        case FC6ADialogParameters.SpecialInputGroupNo.Group1:
                            this.fasDialog.CmbGroup1.SelectedIndex = cmb1BeforeIndex;
                            break;
                        case FC6ADialogParameters.SpecialInputGroupNo.Group2:
                            this.fasDialog.CmbGroup2.SelectedIndex = cmb2BeforeIndex;
                            break;
                        case FC6ADialogParameters.SpecialInputGroupNo.Group3:
                            this.fasDialog.CmbGroup3.SelectedIndex = cmb3BeforeIndex;
                            break;
                        case FC6ADialogParameters.SpecialInputGroupNo.Group4:
                            this.fasDialog.CmbGroup4.SelectedIndex = cmb4BeforeIndex;
                            break;
                        case FC6ADialogParameters.SpecialInputGroupNo.Group5:
                            this.fasDialog.CmbGroup5.SelectedIndex = cmb5BeforeIndex;
                            break;
                        case FC6ADialogParameters.SpecialInputGroupNo.Group6:
                            this.fasDialog.CmbGroup6.SelectedIndex = cmb6BeforeIndex;
                            break;
                    }
                    
                    // True tells the calling handler to skip its switch, so the button state and
                    // stored indexes are left to the revert.
                    retVal= true;
                }
                
            }

            return retVal;
        }

        /// <summary>
        /// Group3 combo box Selected index changed.
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "Reviewed. Suppression is OK here.")]
        public virtual void OnCmbGroup3_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same flow as Group 1, with the Group 3 controls and cmb3BeforeIndex.
            if (!IsFrequencyMeasurementSelected(FC6ADialogParameters.SpecialInputGroupNo.Group3))
            {

                switch (this.fasDialog.CmbGroup3.SelectedIndex)
                {
                    case (int)FC6ADialogParameters.FunctionSelection.NormalInput:
                        this.fasDialog.BtnChangeGroup3.Enabled = false;
                        btnChangeGroup3_Click(sender, e);
                        break;
                    case (int)FC6ADialogParameters.FunctionSelection.SinglePhaseHSC:
                        this.fasDialog.BtnChangeGroup3.Enabled = true;
                        btnChangeGroup3_Click(sender, e);
                        if (((ComboBox)sender).SelectedIndex != (int)FC6ADialogParameters.FunctionSelection.SinglePhaseHSC &&
                             ((ComboBox)sender).SelectedIndex != (int)FC6ADialogParameters.FunctionSelection.CatchInput &&
                             ((ComboBox)sender).SelectedIndex != (int)FC6ADialogParameters.FunctionSelection.InterruptInput)
                        {
                            this.fasDialog.BtnChangeGroup3.Enabled = false;
                        }

                        break;
                    case (int)FC6ADialogParameters.FunctionSelection.CatchInput:
                        this.fasDialog.BtnChangeGroup3.Enabled = true;
                        btnChangeGroup3_Click(sender, e);
                        if (((ComboBox)sender).SelectedIndex != (int)FC6ADialogParameters.FunctionSelection.CatchInput &&
                             ((ComboBox)sender).SelectedIndex != (int)FC6ADialogParameters.FunctionSelection.SinglePhaseHSC &&
                             ((ComboBox)sender).SelectedIndex != (int)FC6ADialogParameters.FunctionSelection.InterruptInput)
                        {
                            this.fasDialog.BtnChangeGroup3.Enabled = false;
                        }

                        break;
                    case (int)FC6ADialogParameters.FunctionSelection.InterruptInput:
                        this.fasDialog.BtnChangeGroup3.Enabled = true;
                        btnChangeGroup3_Click(sender, e);
                        break;
                    case (int)FC6ADialogParameters.FunctionSelection.FrequencyMeasurement:
                    default:
                        this.fasDialog.BtnChangeGroup3.Enabled = false;
                        btnChangeGroup3_Click(sender, e);
                        break;
                }

                if (this.fasDialog.CmbGroup3.SelectedIndex == (int)FC6ADialogParameters.FunctionSelection.NormalInput)
                {
                    this.fasDialog.BtnChangeGroup3.Enabled = false;
                }

                this.fasDialog.IndexOfGroup3Combo = this.fasDialog.CmbGroup3.SelectedIndex;
                cmb3BeforeIndex = this.fasDialog.CmbGroup3.SelectedIndex;
            }
        }

        /// <summary>
        /// Group4 combo box Selected index changed.
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "Reviewed. Suppression is OK here.")]
        public virtual void OnCmbGroup4_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same flow as Group 1, with the Group 4 controls and cmb4BeforeIndex.
            if (!IsFrequencyMeasurementSelected(FC6ADialogParameters.SpecialInputGroupNo.Group4))
            {

                switch (this.fasDialog.CmbGroup4.SelectedIndex)
                {
                    case (int)FC6ADialogParameters.FunctionSelection.NormalInput:
                        this.fasDialog.BtnChangeGroup4.Enabled = false;
                        btnChangeGroup4_Click(sender, e);
                        break;
                    case (int)FC6ADialogParameters.FunctionSelection.SinglePhaseHSC:
                        this.fasDialog.BtnChangeGroup4.Enabled = true;
                        btnChangeGroup4_Click(sender, e);
                        if (((ComboBox)sender).SelectedIndex != (int)FC6ADialogParameters.FunctionSelection.SinglePhaseHSC &&
                             ((ComboBox)sender).SelectedIndex != (int)FC6ADialogParameters.FunctionSelection.CatchInput &&
                             ((ComboBox)sender).SelectedIndex != (int)FC6ADialogParameters.FunctionSelection.InterruptInput)
                        {
                            this.fasDialog.BtnChangeGroup4.Enabled = false;
                        }

                        break;
                    case (int)FC6ADialogParameters.FunctionSelection.CatchInput:
                        this.fasDialog.BtnChangeGroup4.Enabled = true;
                        btnChangeGroup4_Click(sender, e);
                        if (((ComboBox)sender).SelectedIndex != (int)FC6ADialogParameters.FunctionSelection.CatchInput &&
                             ((ComboBox)sender).SelectedIndex != (int)FC6ADialogParameters.FunctionSelection.SinglePhaseHSC &&
                             ((ComboBox)sender).SelectedIndex != (int)FC6ADialogParameters.FunctionSelection.InterruptInput)
                        {
                            this.fasDialog.BtnChangeGroup4.Enabled = false;
                        }

                        break;
                    case (int)FC6ADialogParameters.FunctionSelection.InterruptInput:
                        this.fasDialog.BtnChangeGroup4.Enabled = true;
                        btnChangeGroup4_Click(sender, e);
                        break;
                    case (int)FC6ADialogParameters.FunctionSelection.FrequencyMeasurement:
                    default:
                        this.fasDialog.BtnChangeGroup4.Enabled = false;
                        btnChangeGroup4_Click(sender, e);
                        break;
                }

                if (this.fasDialog.CmbGroup4.SelectedIndex == (int)FC6ADialogParameters.FunctionSelection.NormalInput)
                {
                    this.fasDialog.BtnChangeGroup4.Enabled = false;
                }

                this.fasDialog.IndexOfGroup4Combo = this.fasDialog.CmbGroup4.SelectedIndex;
                cmb4BeforeIndex = this.fasDialog.CmbGroup4.SelectedIndex;
            }
        }


        /// <summary>
        /// Group5 combo box Selected index changed.
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "Reviewed. Suppression is OK here.")]
        public virtual void OnCmbGroup5_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same flow as Group 1, with the Group 5 controls. Group 5's HSC settings are what
            // UpdateSpecialInputComboBox uses to lock CmbGroup6.
            if (!IsFrequencyMeasurementSelected(FC6ADialogParameters.SpecialInputGroupNo.Group5))
            {
                switch (this.fasDialog.CmbGroup5.SelectedIndex)
                {
                    case (int)FC6ADialogParameters.FunctionSelection.NormalInput:
                        this.fasDialog.BtnChangeGroup5.Enabled = false;
                        btnChangeGroup5_Click(sender, e);
                        break;
                    case (int)FC6ADialogParameters.FunctionSelection.SinglePhaseHSC:
                        this.fasDialog.BtnChangeGroup5.Enabled = true;
                        btnChangeGroup5_Click(sender, e);
                        if (((ComboBox)sender).SelectedIndex != (int)FC6ADialogParameters.FunctionSelection.SinglePhaseHSC &&
                             ((ComboBox)sender).SelectedIndex != (int)FC6ADialogParameters.FunctionSelection.CatchInput &&
                             ((ComboBox)sender).SelectedIndex != (int)FC6ADialogParameters.FunctionSelection.InterruptInput)
                        {
                            this.fasDialog.BtnChangeGroup5.Enabled = false;
                        }

                        break;
                    case (int)FC6ADialogParameters.FunctionSelection.CatchInput:
                        this.fasDialog.BtnChangeGroup5.Enabled = true;
                        btnChangeGroup5_Click(sender, e);
                        if (((ComboBox)sender).SelectedIndex != (int)FC6ADialogParameters.FunctionSelection.CatchInput &&
                             ((ComboBox)sender).SelectedIndex != (int)FC6ADialogParameters.FunctionSelection.SinglePhaseHSC &&
                             ((ComboBox)sender).SelectedIndex != (int)FC6ADialogParameters.FunctionSelection.InterruptInput)
                        {
                            this.fasDialog.BtnChangeGroup5.Enabled = false;
                        }

                        break;
                    case (int)FC6ADialogParameters.FunctionSelection.InterruptInput:
                        this.fasDialog.BtnChangeGroup5.Enabled = true;
                        btnChangeGroup5_Click(sender, e);
                        break;
                    case (int)FC6ADialogParameters.FunctionSelection.FrequencyMeasurement:
                    default:
                        this.fasDialog.BtnChangeGroup5.Enabled = false;
                        btnChangeGroup5_Click(sender, e);
                        break;
                }

                if (this.fasDialog.CmbGroup5.SelectedIndex == (int)FC6ADialogParameters.FunctionSelection.NormalInput)
                {
                    this.fasDialog.BtnChangeGroup5.Enabled = false;
                }

                this.fasDialog.IndexOfGroup5Combo = this.fasDialog.CmbGroup5.SelectedIndex;
                cmb5BeforeIndex = this.fasDialog.CmbGroup5.SelectedIndex;
            }
        }

        /// <summary>
        /// Group6 combo box Selected index changed.
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "Reviewed. Suppression is OK here.")]
        public virtual void OnCmbGroup6_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same flow as Group 1, with the Group 6 controls and cmb6BeforeIndex.
            if (!IsFrequencyMeasurementSelected(FC6ADialogParameters.SpecialInputGroupNo.Group6))
            {

                switch (this.fasDialog.CmbGroup6.SelectedIndex)
                {
                    case (int)FC6ADialogParameters.FunctionSelection.NormalInput:
                        this.fasDialog.BtnChangeGroup6.Enabled = false;
                        btnChangeGroup6_Click(sender, e);
                        break;
                    case (int)FC6ADialogParameters.FunctionSelection.SinglePhaseHSC:
                        this.fasDialog.BtnChangeGroup6.Enabled = true;
                        btnChangeGroup6_Click(sender, e);
                        if (((ComboBox)sender).SelectedIndex != (int)FC6ADialogParameters.FunctionSelection.SinglePhaseHSC &&
                             ((ComboBox)sender).SelectedIndex != (int)FC6ADialogParameters.FunctionSelection.CatchInput &&
                             ((ComboBox)sender).SelectedIndex != (int)FC6ADialogParameters.FunctionSelection.InterruptInput)
                        {
                            this.fasDialog.BtnChangeGroup6.Enabled = false;
                        }

                        break;
                    case (int)FC6ADialogParameters.FunctionSelection.CatchInput:
                        this.fasDialog.BtnChangeGroup6.Enabled = true;
                        btnChangeGroup6_Click(sender, e);
                        if (((ComboBox)sender).SelectedIndex != (int)FC6ADialogParameters.FunctionSelection.CatchInput &&
                             ((ComboBox)sender).SelectedIndex != (int)FC6ADialogParameters.FunctionSelection.SinglePhaseHSC &&
                             ((ComboBox)sender).SelectedIndex != (int)FC6ADialogParameters.FunctionSelection.InterruptInput)
                        {
                            this.fasDialog.BtnChangeGroup6.Enabled = false;
                        }

                        break;
                    case (int)FC6ADialogParameters.FunctionSelection.InterruptInput:
                        this.fasDialog.BtnChangeGroup6.Enabled = true;
                        btnChangeGroup6_Click(sender, e);
                        break;
                    case (int)FC6ADialogParameters.FunctionSelection.FrequencyMeasurement:
                    default:
                        this.fasDialog.BtnChangeGroup6.Enabled = false;
                        btnChangeGroup6_Click(sender, e);
                        break;
                }

                if (this.fasDialog.CmbGroup6.SelectedIndex == (int)FC6ADialogParameters.FunctionSelection.NormalInput)
                {
                    this.fasDialog.BtnChangeGroup6.Enabled = false;
                    // As for Group 2, Normal Input enables this combo again in case group 5's
                    // settings had disabled it.
                    this.fasDialog.CmbGroup6.Enabled = true;
                }

                this.fasDialog.IndexOfGroup6Combo = this.fasDialog.CmbGroup6.SelectedIndex;
                cmb6BeforeIndex = this.fasDialog.CmbGroup6.SelectedIndex;
            }
        }

        /// <summary>
        /// Shows the error that frequency measurement is already selected in another group.
        /// </summary>
        /// <param name="isSelected">bit pattern of the group that has frequency measurement selected.</param>
        private void showFrequencyMeasurementSelectError(uint isSelected)
        {
            // This local hides the field of the same name, so the method never changes the stored
            // groupNumber.
            int groupNumber;
            // Each listed value maps to one group number; for example, 0x00000100 gives 3 and
            // 0x000000001 equals 1, so it gives 1. Any value not listed, including 0 or a
            // combination of listed values, falls to 6.
            switch (isSelected)
            {
                case 0x00010000:
                    groupNumber = 5;
                    break;
                case 0x00001000:
                    groupNumber = 4;
                    break;
                case 0x00000100:
                    groupNumber = 3;
                    break;
                case 0x00000010:
                    groupNumber = 2;
                    break;
                case 0x000000001:
                    groupNumber = 1;
                    break;
                default:
                    groupNumber = 6;
                    break;
            }
            String IDS_ERROR = xmlResourceManager.GetMLString("IDS_ERROR", "Error");
            // The same resource text as the check above, but the number is passed as an int;
            // string.Format renders it the same way as the string used there.
            MessageBox.Show(string.Format(xmlResourceManager.GetMLString("IDS_FREQUENCY_MEASUREMENT_ERROR"), groupNumber),
                IDS_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// After clicking on the Change button for Group1 the selected function will be executed.
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        protected virtual void OnbtnChangeGroup1_Click(object sender, EventArgs e)
        {
            // A hidden button suppresses the Change event entirely, even when the combo handler
            // calls this; Enabled plays no part here.
            if (!this.fasDialog.BtnChangeGroup1.Visible)
            {
                return;
            }

            // Detaching the combo handler while subscribers run means that any SelectedIndex
            // change they make does not re-enter OnCmbGroup1_SelectedIndexChanged and its
            // frequency check. The handler is re-attached straight after the event returns.
            this.fasDialog.CmbGroup1.SelectedIndexChanged -= cmbGroup1_SelectedIndexChanged;
            this.OnBtnChangeGroup1ClickEvent(sender, e);
            this.fasDialog.CmbGroup1.SelectedIndexChanged += cmbGroup1_SelectedIndexChanged;
        }

        /// <summary>
        /// After clicking on the Change button for Group2 the selected function will be executed.
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        protected virtual void OnbtnChangeGroup2_Click(object sender, EventArgs e)
        {
            if (!this.fasDialog.BtnChangeGroup2.Visible)
            {
                return;
            }

            // Same detach, raise and re-attach pattern as Group 1, for CmbGroup2.
            this.fasDialog.CmbGroup2.SelectedIndexChanged -= cmbGroup2_SelectedIndexChanged;
            this.OnBtnChangeGroup2ClickEvent(sender, e);
            this.fasDialog.CmbGroup2.SelectedIndexChanged += cmbGroup2_SelectedIndexChanged;
        }

        /// <summary>
        /// After clicking on the Change button for Group3 the selected function will be executed.
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        protected virtual void OnbtnChangeGroup3_Click(object sender, EventArgs e)
        {
            if (!this.fasDialog.BtnChangeGroup3.Visible)
            {
                return;
            }

            // Same pattern for CmbGroup3.
            this.fasDialog.CmbGroup3.SelectedIndexChanged -= cmbGroup3_SelectedIndexChanged;
            this.OnBtnChangeGroup3ClickEvent(sender, e);
            this.fasDialog.CmbGroup3.SelectedIndexChanged += cmbGroup3_SelectedIndexChanged;
        }

        /// <summary>
        /// After clicking on the Change button for Group4 the selected function will be executed.
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        protected virtual void OnbtnChangeGroup4_Click(object sender, EventArgs e)
        {
            if (!this.fasDialog.BtnChangeGroup4.Visible)
            {
                return;
            }

            // Same pattern for CmbGroup4.
            this.fasDialog.CmbGroup4.SelectedIndexChanged -= cmbGroup4_SelectedIndexChanged;
            this.OnBtnChangeGroup4ClickEvent(sender, e);
            this.fasDialog.CmbGroup4.SelectedIndexChanged += cmbGroup4_SelectedIndexChanged;
        }

        /// <summary>
        /// After clicking on the Change button for Group5 the selected function will be executed.
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        protected virtual void OnbtnChangeGroup5_Click(object sender, EventArgs e)
        {
            if (!this.fasDialog.BtnChangeGroup5.Visible)
            {
                return;
            }

            // Same pattern for CmbGroup5.
            this.fasDialog.CmbGroup5.SelectedIndexChanged -= cmbGroup5_SelectedIndexChanged;
            this.OnBtnChangeGroup5ClickEvent(sender, e);
            this.fasDialog.CmbGroup5.SelectedIndexChanged += cmbGroup5_SelectedIndexChanged;
        }

        /// <summary>
        /// After clicking on the Change button for Group6 the selected function will be executed.
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        protected virtual void OnbtnChangeGroup6_Click(object sender, EventArgs e)
        {
            if (!this.fasDialog.BtnChangeGroup6.Visible)
            {
                return;
            }

            // Same pattern for CmbGroup6.
            this.fasDialog.CmbGroup6.SelectedIndexChanged -= cmbGroup6_SelectedIndexChanged;
            this.OnBtnChangeGroup6ClickEvent(sender, e);
            this.fasDialog.CmbGroup6.SelectedIndexChanged += cmbGroup6_SelectedIndexChanged;
        }

        /// <summary>
        /// The User Timer Interrupt checkbox checked state has been changed.
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        public void chkUserTimerInterrupt_CheckedChanged(object sender, EventArgs e)
        {
            // Routes through the virtual handler, so a derived class can replace how the interval
            // controls react.
            OnChkUserTimerInterrupt_CheckedChanged(sender, e);
        }


        /// <summary>
        /// The User Timer Interrupt checkbox checked state has been changed.
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        protected virtual void OnChkUserTimerInterrupt_CheckedChanged(object sender, EventArgs e)
        {
            // The interval label and the numeric field follow the checkbox: unchecked disables
            // both and checked enables both. The stored interval value is not changed either way.
            if (!this.fasDialog.ChkUserTimerInterrupt.Checked)
            {
                this.fasDialog.LblInterval.Enabled = false;
                this.fasDialog.NudTimerInterval.Enabled = false;
            }
            else
            {
                this.fasDialog.LblInterval.Enabled = true;
                this.fasDialog.NudTimerInterval.Enabled = true;
            }
        }

        /// <summary>
        /// Set the Special Input Combo box Item.
        /// </summary>
        public virtual void SetSpecialInputComboBoxesAndUserTimerInterrupt()
        {
            // Fills the six group combos in group order. Each gets a fresh five-item list whose
            // positions are the indexes the group handlers and IsFrequencyMeasurementSelected
            // test, so the item order must not change.
            Utility.AddItemsToComboBox(this.fasDialog.CmbGroup1, CreateSpecialInputCombo(FC6ADialogParameters.SpecialInputGroupNo.Group1));
            Utility.AddItemsToComboBox(this.fasDialog.CmbGroup2, CreateSpecialInputCombo(FC6ADialogParameters.SpecialInputGroupNo.Group2));
            Utility.AddItemsToComboBox(this.fasDialog.CmbGroup3, CreateSpecialInputCombo(FC6ADialogParameters.SpecialInputGroupNo.Group3));
            Utility.AddItemsToComboBox(this.fasDialog.CmbGroup4, CreateSpecialInputCombo(FC6ADialogParameters.SpecialInputGroupNo.Group4));
            Utility.AddItemsToComboBox(this.fasDialog.CmbGroup5, CreateSpecialInputCombo(FC6ADialogParameters.SpecialInputGroupNo.Group5));
            Utility.AddItemsToComboBox(this.fasDialog.CmbGroup6, CreateSpecialInputCombo(FC6ADialogParameters.SpecialInputGroupNo.Group6));
        }

        /// <summary>
        /// Create the Special INput Combo Box Item.
        /// </summary>
        /// <param name="group">Special Input Group Type</param>
        /// <returns>Return the string array of the combo box nitems.</returns>
        public string[] CreateSpecialInputCombo(FC6ADialogParameters.SpecialInputGroupNo group)
        {
            // A new array is built on every call, so callers such as UpdateSpecialInputComboBox
            // can clear a combo and refill it with the result.
            string[] arrSPInput = null;
            arrSPInput = new string[5];
            switch (group)
            {
                // Groups 1 and 5 differ from the others only in the text at index 1. Positions 0,
                // 2, 3 and 4 are the same for every group, and index 4 is the entry the frequency
                // check counts.
                case FC6ADialogParameters.SpecialInputGroupNo.Group1:
                case FC6ADialogParameters.SpecialInputGroupNo.Group5:
                    arrSPInput[0] = xmlResourceManager.GetMLString("IDS_NORMAL_INPUT");
                    arrSPInput[1] = xmlResourceManager.GetMLString("IDS_TWO_SINGLE_PHASE_HIGH_SPEED_COUNTER");
                    arrSPInput[2] = xmlResourceManager.GetMLString("IDS_CATCH_INPUT");
                    arrSPInput[3] = xmlResourceManager.GetMLString("IDS_INTERRUPT_INPUT");
                    arrSPInput[4] = xmlResourceManager.GetMLString("IDS_FREQUENCY_MEASUREMENT");
                    break;
                case FC6ADialogParameters.SpecialInputGroupNo.Group2:
                case FC6ADialogParameters.SpecialInputGroupNo.Group3:
                case FC6ADialogParameters.SpecialInputGroupNo.Group4:
                case FC6ADialogParameters.SpecialInputGroupNo.Group6:
                // Any other enum value gets the same list as groups 2, 3, 4 and 6.
                default:
                    arrSPInput[0] = xmlResourceManager.GetMLString("IDS_NORMAL_INPUT");
                    arrSPInput[1] = xmlResourceManager.GetMLString("IDS_SINGLE_PHASE_HIGH_SPEED_COUNTER");
                    arrSPInput[2] = xmlResourceManager.GetMLString("IDS_CATCH_INPUT");
                    arrSPInput[3] = xmlResourceManager.GetMLString("IDS_INTERRUPT_INPUT");
                    arrSPInput[4] = xmlResourceManager.GetMLString("IDS_FREQUENCY_MEASUREMENT");
                    break;
            }

            return arrSPInput;
        }

        /// <summary>
        /// Updating Special input combo
        /// </summary>
        /// <param name="arrHSCSettings">array having the hsc settings for one hsc.</param>
        /// <param name="groupID">number of the hsc channel.</param>
        /// <param name="specialInput">the selected function.</param>
        public void UpdateSpecialInputComboBox(byte[] arrHSCSettings, int groupID, byte specialInput)
        {
            // Only groups 0 and 4 have a next combo to adjust: 0 drives CmbGroup2 and 4 drives
            // CmbGroup6. Any other groupID returns without touching the dialog.
            if (groupID == 0 || groupID == 4)
            {
                ComboBoxEx cmbGroupSPInput = (groupID == 0) ? this.fasDialog.CmbGroup2 : this.fasDialog.CmbGroup6;

                // Only the low four bits choose the branch, so higher flag bits are ignored. A
                // byte of 67, which is 3 plus the 64 ShowFT1AHSCDialog sets for
                // keep-current-value, still counts as 3.
                byte operationMode = (byte)((specialInput) & 15);
                string text = string.Empty;
                string[] arrSPInput = new string[1];
                // Both group handlers are detached whichever combo is the target. Clearing,
                // refilling and restoring the index below therefore do not run the group handlers,
                // their frequency check or their Change events. Both are re-attached at the end.
                this.fasDialog.CmbGroup2.SelectedIndexChanged -= cmbGroup2_SelectedIndexChanged;
                this.fasDialog.CmbGroup6.SelectedIndexChanged -= cmbGroup6_SelectedIndexChanged;

                if (operationMode == 3) //Ring Counter
                {
                    // In ring-counter mode the low two bits of the first HSC byte decide what
                    // happens to the next combo. Values 0 and 3 restore the full list. Values 1
                    // and 2 replace it with one disabled entry naming the input it now serves.
                    switch (arrHSCSettings[0] & 3)
                    {
                        case 0:
                        default:
                            string[] arrSpecialInput = (groupID == 0) ? this.CreateSpecialInputCombo(FC6ADialogParameters.SpecialInputGroupNo.Group2) : this.CreateSpecialInputCombo(FC6ADialogParameters.SpecialInputGroupNo.Group6);
                            // The index is read before Clear and put back after the refill, so the
                            // user's choice survives. After a one-entry state the saved index is
                            // 0, so the refilled combo shows Normal Input; -1 stays no selection.
                            int selecedIndex = cmbGroupSPInput.SelectedIndex;
                            cmbGroupSPInput.Items.Clear();
                            Utility.AddItemsToComboBox(cmbGroupSPInput, arrSpecialInput);  
                            cmbGroupSPInput.Enabled = true;
                            cmbGroupSPInput.SelectedIndex = selecedIndex;
                            break;
                        case 1:
                            cmbGroupSPInput.Items.Clear();
                            // The number in the text is the controlling group, 1 or 5, not the
                            // group whose combo shows it.
                            text = (groupID == 0) ? xmlResourceManager.GetMLString("UP/DOWN_SELECTION_INPUT_FOR_GROUP1", "Up/down Selection Input for Group 1") : xmlResourceManager.GetMLString("UP/DOWN_SELECTION_INPUT_FOR_GROUP5", "Up/down Selection Input for Group 5");
                            arrSPInput[0] = text;
                            Utility.AddItemsToComboBox(cmbGroupSPInput, arrSPInput);
                            cmbGroupSPInput.Enabled = false;
                            break;
                        case 2:
                            cmbGroupSPInput.Items.Clear();
                            text = (groupID == 0) ? xmlResourceManager.GetMLString("PULSE_INPUT_FOR_GROUP1", "Pulse Input for Group 1") : xmlResourceManager.GetMLString("PULSE_INPUT_FOR_GROUP5", "Pulse Input for Group 5");
                            arrSPInput[0] = text;
                            Utility.AddItemsToComboBox(cmbGroupSPInput, arrSPInput);
                            cmbGroupSPInput.Enabled = false;
                            break;
                    }
                }
                else if (operationMode == 2) // catch input
                {
                    // Catch mode always locks the next combo to the single pulse-input entry,
                    // whatever the HSC settings hold.
                    cmbGroupSPInput.Items.Clear();
                    text = (groupID == 0) ? xmlResourceManager.GetMLString("PULSE_INPUT_FOR_GROUP1", "Pulse Input for Group 1") : xmlResourceManager.GetMLString("PULSE_INPUT_FOR_GROUP5", "Pulse Input for Group 5");
                    arrSPInput[0] = text;
                    Utility.AddItemsToComboBox(cmbGroupSPInput, arrSPInput);
                    cmbGroupSPInput.Enabled = false;
                }
                else
                {
                    // Any other mode, including 0, restores the full list and keeps the prior
                    // index, as in the ring-counter case for 0 and 3.
                    string[] arrSpecialInput = (groupID == 0) ? this.CreateSpecialInputCombo(FC6ADialogParameters.SpecialInputGroupNo.Group2) : this.CreateSpecialInputCombo(FC6ADialogParameters.SpecialInputGroupNo.Group6);
                    int selecedIndex = cmbGroupSPInput.SelectedIndex;
                    cmbGroupSPInput.Items.Clear();
                    Utility.AddItemsToComboBox(cmbGroupSPInput, arrSpecialInput);
                    cmbGroupSPInput.Enabled = true;
                    cmbGroupSPInput.SelectedIndex = selecedIndex;
                }
                this.fasDialog.CmbGroup2.SelectedIndexChanged += cmbGroup2_SelectedIndexChanged;
                this.fasDialog.CmbGroup6.SelectedIndexChanged += cmbGroup6_SelectedIndexChanged;
            }
        }

        /// <summary>
        /// Get HSC settings and catch input settings using Catch input dialog and HSC settings dialog .
        /// </summary>
        /// <param name="arrHSCSettings">array having HSC hsc settings for one hsc.</param>
        /// <param name="specialInputs">array having nodes selected by user for Special input functions.</param>
        /// <param name="cmbGroup">Special input combo box.</param>
        /// <param name="indexOfGroupCombo">Index of the Special input combo box.</param>
        /// <param name="groupID">the id of the combo box.</param>
        public void ShowCatchOrInterruptInputDialog(byte[] arrHSCSettings, ref byte[] specialInputs, ComboBox cmbGroup, ref int indexOfGroupCombo, int groupID)
        {
            // The dialog starts from the group's current byte and the combo's index.
            // specialInputs[groupID] must exist, otherwise this line throws.
            CatchInputDialog catchInputDialog = new CatchInputDialog(specialInputs[groupID], cmbGroup.SelectedIndex);
            if (catchInputDialog.ShowDialog() == DialogResult.OK)
            {
                // indexOfGroupCombo moves only on OK, so it stays the value a later Cancel falls
                // back to. The new byte replaces the old one completely.
                indexOfGroupCombo = cmbGroup.SelectedIndex;
                specialInputs[groupID] = catchInputDialog.inputFunction;

                this.UpdateSpecialInputComboBox(arrHSCSettings, groupID, specialInputs[groupID]);
                // For groups 0 and 4 the next group's byte is rewritten too. Counting mode 0 is
                // passed, so a ring-counter result here never writes 7 or 8; it only resets a
                // leftover 2, 7 or 8 to 1.
                if (groupID == 0 || groupID == 4)
                {
                    SetSPInputChangedByHSCSetting(ref specialInputs, groupID, 0);
                }
            }
            else
            {
                // On Cancel the combo returns to the last accepted index and specialInputs is left
                // as it was. If this runs during a Change event, the group handler is detached and
                // is not raised again.
                cmbGroup.SelectedIndex = indexOfGroupCombo;
            }
        }

        /// <summary>
        /// Get HSC settings using HSC settings dialog .
        /// </summary>
        /// <param name="arrHSCSettings">array having HSC hsc settings for one hsc.</param>
        /// <param name="indexOfGroupCombo">Index of the Special input combo box.</param>
        /// <param name="cmbGroup">Special input combo box.</param>
        /// <param name="groupID">the id of the combo box.</param>
        /// <param name="tagManager">instance of the tag manager.</param>
        /// <param name="specialInputs">array having nodes selected by user for Special input functions.</param>
        public void ShowFT1AHSCDialog(byte[] arrHSCSettings, ref int indexOfGroupCombo, ComboBox cmbGroup, int groupID, ITagProvider tagManager, ref byte[] specialInputs)
        {
            // Any exception from building or showing the dialog, or from the updates after OK, is
            // caught and shown in a message box and not passed on.
            try
            {
                // The last argument is fixed at false. The dialog gets the group's current byte
                // and edits its own copy of the HSC parameters.
                FT1AHSCSettingsDialog ft1aHscDialog = new FT1AHSCSettingsDialog(arrHSCSettings, tagManager, groupID, specialInputs[groupID],false);
                if (ft1aHscDialog.ShowDialog() == DialogResult.OK)
                {
                    indexOfGroupCombo = cmbGroup.SelectedIndex;
                    // Operation mode 0 becomes byte 3 and any other mode becomes byte 2, the two
                    // values the update methods test. Bit 6 then carries keep-current-value; for
                    // example, mode 0 with keep set gives 3 | 64 = 67.
                    specialInputs[groupID] = ft1aHscDialog.OperationMode == 0 ? (byte)3 : (byte)2;
                    specialInputs[groupID] |= (byte)(ft1aHscDialog.KeepHscCurrentValue ? 1<<6:0);
                    // The dialog's edited parameters, not the array passed in, feed the combo
                    // update, so the ring-counter branch reads the newly chosen first byte.
                    this.UpdateSpecialInputComboBox(ft1aHscDialog.ArrHSCParameters, groupID, specialInputs[groupID]);
                    if (groupID == 0 || groupID == 4)
                    {
                        // The dialog's counting mode is passed on. With byte 3, a mode of 1 or 2
                        // sets the next group's byte to 7 or 8.
                        SetSPInputChangedByHSCSetting(ref specialInputs, groupID, ft1aHscDialog.CountingMode);
                    }
                }
                else
                {
                    // Cancel restores the combo only; the bytes and parameter arrays stay as they
                    // were.
                    cmbGroup.SelectedIndex = indexOfGroupCombo;
                }
            }
            catch (Exception ex)
            {
                // Only the message text is shown. Values already written before the exception,
                // such as specialInputs[groupID], stay as written.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// InitialiseLists
        /// </summary>
        public void InitialiseLists()
        {
            // Discards whatever the dialog's list held and adds six zero-filled 12-byte arrays,
            // one per HSC, so the list always has exactly six entries afterwards.
            this.fasDialog.ListHscParameters.Clear();
            for (int hscIndex = 0; hscIndex < 6; hscIndex++)
            {
                this.fasDialog.ListHscParameters.Add(new byte[12]);
            }
        }

        /// <summary>
        /// Set the items in the combobox of the input filters grid.
        /// </summary>
        public void SetInputFilters()
        {
            // Fourteen filter texts; this order is the order each combo cell shows. The IDS_3_MS
            // text also serves as the default value below, so it must appear in this array.
            string[] filter = 
            { 
                xmlResourceManager.GetMLString("IDS_0_MS"),
                xmlResourceManager.GetMLString("IDS_3_MS"),                 
                xmlResourceManager.GetMLString("IDS_4_MS"),
                xmlResourceManager.GetMLString("IDS_5_MS"),
                xmlResourceManager.GetMLString("IDS_6_MS"),
                xmlResourceManager.GetMLString("IDS_7_MS"),
                xmlResourceManager.GetMLString("IDS_8_MS"),
                xmlResourceManager.GetMLString("IDS_9_MS"),
                xmlResourceManager.GetMLString("IDS_10_MS"),
                xmlResourceManager.GetMLString("IDS_11_MS"),
                xmlResourceManager.GetMLString("IDS_12_MS"),
                xmlResourceManager.GetMLString("IDS_13_MS"),
                xmlResourceManager.GetMLString("IDS_14_MS"),
                xmlResourceManager.GetMLString("IDS_15_MS")
                };

            // Three rows for the three EP1F_16_DT models and two rows for every other model.
            int rowCount = GlobalFunctions.PLCType == EnumPLCTypes.EP1F_16_DT_NT_AC || GlobalFunctions.PLCType == EnumPLCTypes.EP1F_16_DT_NT_AN || GlobalFunctions.PLCType == EnumPLCTypes.EP1F_16_DT_NT_DC ? 3 : 2;


            for (int index = 0; index < rowCount; index++)
            {
                // Each row is a fresh, non-resizable 21-pixel row from GetGridRow; the height
                // formula below relies on that 21.
                DataGridViewRow Row = GetGridRow();
                fasDialog.InputFilters.Rows.Add(Row);
            }

            String sDefaultValue = xmlResourceManager.GetMLString("IDS_3_MS");
            // Indexed by row number to give each row's address text.
            var deviceAdd = new FT1AInputConfigFilterDevice();
            for (int i = 0; i < fasDialog.InputFilters.Rows.Count; i++)
            {
                fasDialog.InputFilters.Rows[i].Cells[(int)FT1AInputConfigFilterColumns.Address].Value = deviceAdd[i];
                fasDialog.InputFilters.Rows[i].Cells[(int)FT1AInputConfigFilterColumns.Address].Style.BackColor = Color.Silver;
                fasDialog.InputFilters.Rows[i].Cells[(int)FT1AInputConfigFilterColumns.Address].ReadOnly = true;
                fasDialog.InputFilters.Rows[i].Frozen = true;
                // Every column other than Address must hold a DataGridViewComboBoxCell; for any
                // other cell type the as cast gives null and the next call throws.
                for (int j = 0; j < fasDialog.InputFilters.Columns.Count; j++)
                {
                    if (j == (int)FT1AInputConfigFilterColumns.Address)
                    {
                        fasDialog.InputFilters.Rows[i].Cells[j].Style.BackColor = Color.Silver;
                        fasDialog.InputFilters.Rows[i].Cells[j].ReadOnly = true;
                    }
                    else
                    {
                        (fasDialog.InputFilters.Rows[i].Cells[j] as DataGridViewComboBoxCell).Items.AddRange(filter);
                        (fasDialog.InputFilters.Rows[i].Cells[j] as DataGridViewComboBoxCell).Value = sDefaultValue;
                    }
                }
            }

            // On these four models the last row's cells from the SampleTime column onward are
            // blanked, greyed and made read-only. None of these models gets three rows, so this is
            // row 1.
            if (GlobalFunctions.PLCType == EnumPLCTypes.EP1F_08_DR_NT_AN
                || GlobalFunctions.PLCType == EnumPLCTypes.EP1F_08_DR_NT_DC
                || GlobalFunctions.PLCType == EnumPLCTypes.EP1F_08_DR_NT_AC 
                || GlobalFunctions.PLCType == EnumPLCTypes.EP1F_08_DT_NT_AN)
            {
                for (int j = (int)FT1AInputConfigFilterColumns.SampleTime; j < fasDialog.InputFilters.Columns.Count; j++)
                {
                    fasDialog.InputFilters.Rows[rowCount - 1].Cells[j].Style.BackColor = Color.Silver;
                    (fasDialog.InputFilters.Rows[rowCount - 1].Cells[j] as DataGridViewComboBoxCell).DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
                    (fasDialog.InputFilters.Rows[rowCount - 1].Cells[j] as DataGridViewComboBoxCell).Value = string.Empty;
                    (fasDialog.InputFilters.Rows[rowCount - 1].Cells[j] as DataGridViewComboBoxCell).ReadOnly = true;
                }
            }
            else if (GlobalFunctions.PLCType == EnumPLCTypes.EP1F_16_DR_NT_AN 
                || GlobalFunctions.PLCType == EnumPLCTypes.EP1F_16_DR_NT_DC 
                || GlobalFunctions.PLCType == EnumPLCTypes.EP1F_16_DR_NT_AC
                || GlobalFunctions.PLCType == EnumPLCTypes.EP1F_10_DT_NT_AN)
            {
                // For these four models the blanking starts at the ONDelay column instead, again
                // on row 1, since none of them gets three rows either.
                for (int j = (int)FT1AInputConfigFilterColumns.ONDelay; j < fasDialog.InputFilters.Columns.Count; j++)
                {
                    fasDialog.InputFilters.Rows[rowCount - 1].Cells[j].Style.BackColor = Color.Silver;
                    (fasDialog.InputFilters.Rows[rowCount - 1].Cells[j] as DataGridViewComboBoxCell).DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
                    (fasDialog.InputFilters.Rows[rowCount - 1].Cells[j] as DataGridViewComboBoxCell).Value = string.Empty;
                    (fasDialog.InputFilters.Rows[rowCount - 1].Cells[j] as DataGridViewComboBoxCell).ReadOnly = true;
                }
            }

            // The height fits every row without scrolling; for example, two rows with a 25-pixel
            // header give 2 × 21 + 25 = 67.
            fasDialog.InputFilters.Height = (fasDialog.InputFilters.Rows.Count * 21) + fasDialog.InputFilters.ColumnHeadersHeight;
            int width = 0;
            // The width is the sum of the first row's cell widths. The loops above always add at
            // least two rows, so Rows[0] exists.
            for (int i = 0; i < fasDialog.InputFilters.Columns.Count; i++)
            {
                width = width + fasDialog.InputFilters.Rows[0].Cells[i].Size.Width;
            }

            fasDialog.InputFilters.Width = width;
        }

        /// <summary>
        /// Set the items in the combobox of the analog input grid.
        /// </summary>
        public void SetAnalogInputs()
        {
            //Analog Input strings added 
            string[] SignalType = 
            { 
                xmlResourceManager.GetMLString("ANALOG_INPUT_SIGNAL_TYPE_ANALOG_VOLUME"),
                xmlResourceManager.GetMLString("ANALOG_INPUT_SIGNAL_TYPE_0_10VDC")
            };
            // Data Format choices. Index 0, binary, is every row's default, and
            // cmbAnalogDigital_SelectedIndexChanged unlocks Min and Max only for the index equal
            // to optionalRange. Within this method the SignalType array above hides the class
            // constant of the same name.
            string[] DataType = 
            { 
                xmlResourceManager.GetMLString("ANALOG_INPUT_DATA_TYPE_BINARY"),
                xmlResourceManager.GetMLString("ANALOG_INPUT_DATA_TYPE_OPTIONAL_RANGE")
            };

            var deviceAdd = new FC6AAnalogInputDevice();
            // Fixed Data and Status texts for rows 0 and 1, written into read-only cells further
            // down.
            string Data1 = "D8057";
            string Data2 = "D8058";
            string Status1 = "D8059";
            string Status2 = "D8060";

            // Headers are set by enum index, so the grid's column order must match
            // FC6AAddressDataGridView, or texts land on the wrong columns.
            fasDialog.GridViewADInput.Columns[(int)FC6AAddressDataGridView.Address].HeaderText = xmlResourceManager.GetMLString("ANALOG_DIGITAL_ADDRESS_0");
            fasDialog.GridViewADInput.Columns[(int)FC6AAddressDataGridView.Filter].HeaderText = xmlResourceManager.GetMLString("ANALOG_INPUT_FILTER_01");
            fasDialog.GridViewADInput.Columns[(int)FC6AAddressDataGridView.SignalType].HeaderText = xmlResourceManager.GetMLString("SIGNAL_TYPE_0");
            fasDialog.GridViewADInput.Columns[(int)FC6AAddressDataGridView.Data_Type].HeaderText = xmlResourceManager.GetMLString("DATA_FORMAT_ANALOG_IO_0", "Data Format");
            fasDialog.GridViewADInput.Columns[(int)FC6AAddressDataGridView.MinValue].HeaderText = xmlResourceManager.GetMLString("MIN_0");
            fasDialog.GridViewADInput.Columns[(int)FC6AAddressDataGridView.MaxValue].HeaderText = xmlResourceManager.GetMLString("MAX_0");
            fasDialog.GridViewADInput.Columns[(int)FC6AAddressDataGridView.Data].HeaderText = xmlResourceManager.GetMLString("ANALOG_INPUT_DATA");
            fasDialog.GridViewADInput.Columns[(int)FC6AAddressDataGridView.Status].HeaderText = xmlResourceManager.GetMLString("ANALOG_INPUT_STATUS");

            // Always two analog rows, whatever the PLC model.
            int rowCount = 2;

            for (int index = 0; index < rowCount; index++)
            {
                DataGridViewRow Row = GetGridRow();
                fasDialog.GridViewADInput.Rows.Add(Row);
            }
            for (int i = 0; i < fasDialog.GridViewADInput.Rows.Count; i++)
            {
                // deviceAdd is indexed by row for the address text, which is then greyed and made
                // read-only.
                fasDialog.GridViewADInput.Rows[i].Cells[(int)FC6AAddressDataGridView.Address].Value = deviceAdd[i];
                fasDialog.GridViewADInput.Rows[i].Cells[(int)FC6AAddressDataGridView.Address].Style.BackColor = Color.Silver;
                fasDialog.GridViewADInput.Rows[i].Cells[(int)FC6AAddressDataGridView.Address].ReadOnly = true;
                fasDialog.GridViewADInput.Rows[i].Frozen = true;
            }

            for (int i = 0; i < rowCount; i++)
            {
                // Every row's Filter cell starts at 10.
                fasDialog.GridViewADInput.Rows[i].Cells[(int)FC6AAddressDataGridView.Filter].Value = 10;
                fasDialog.GridViewADInput.Rows[i].Frozen = true;
            }

            for (int j = 0; j < rowCount; j++)
            {
                (fasDialog.GridViewADInput.Rows[j].Cells[(int)FC6AAddressDataGridView.SignalType] as DataGridViewComboBoxCell).Items.AddRange(SignalType);
                // Row 0 gets the first signal type and row 1 the second, and both cells are then
                // locked, so each row's signal type is fixed.
                if (j == 0)
                    (fasDialog.GridViewADInput.Rows[j].Cells[(int)FC6AAddressDataGridView.SignalType] as DataGridViewComboBoxCell).Value = SignalType[0];
                else if (j == 1)
                    (fasDialog.GridViewADInput.Rows[j].Cells[(int)FC6AAddressDataGridView.SignalType] as DataGridViewComboBoxCell).Value = SignalType[1];

                fasDialog.GridViewADInput.Rows[j].Frozen = true;
                fasDialog.GridViewADInput.Rows[j].Cells[(int)FC6AAddressDataGridView.SignalType].Style.BackColor = Color.Silver;
                fasDialog.GridViewADInput.Rows[j].Cells[(int)FC6AAddressDataGridView.SignalType].ReadOnly = true;
                fasDialog.GridViewADInput.Rows[j].Frozen = true;
            }

            // Both rows start on the binary data format, index 0 of the array.
            for (int i = 0; i < rowCount; i++)
            {
                (fasDialog.GridViewADInput.Rows[i].Cells[(int)FC6AAddressDataGridView.Data_Type] as DataGridViewComboBoxCell).Items.AddRange(DataType);
                (fasDialog.GridViewADInput.Rows[i].Cells[(int)FC6AAddressDataGridView.Data_Type] as DataGridViewComboBoxCell).Value = DataType[0];
            }

            for (int z = 0; z < rowCount; z++)
            {
                // Every row was set to binary just above, so this test holds for both rows and Min
                // and Max start greyed and read-only. Min is 0 in every row either way.
                if ((fasDialog.GridViewADInput.Rows[z].Cells[(int)FC6AAddressDataGridView.Data_Type] as DataGridViewComboBoxCell).Value.Equals(xmlResourceManager.GetMLString("ANALOG_INPUT_DATA_TYPE_BINARY")))
                {
                    fasDialog.GridViewADInput.Rows[z].Frozen = true;
                    fasDialog.GridViewADInput.Rows[z].Cells[(int)FC6AAddressDataGridView.MinValue].Style.BackColor = Color.Silver; //Color is changed for Condition
                    fasDialog.GridViewADInput.Rows[z].Cells[(int)FC6AAddressDataGridView.MinValue].ReadOnly = true; //Protected
                }
                fasDialog.GridViewADInput.Rows[z].Cells[(int)FC6AAddressDataGridView.MinValue].Value = 0;
            }

            // Same test for Max, which starts at 1000 in every row.
            for (int y = 0; y < rowCount; y++)
            {
                if ((fasDialog.GridViewADInput.Rows[y].Cells[(int)FC6AAddressDataGridView.Data_Type] as DataGridViewComboBoxCell).Value.Equals(xmlResourceManager.GetMLString("ANALOG_INPUT_DATA_TYPE_BINARY")))
                {
                    fasDialog.GridViewADInput.Rows[y].Frozen = true;
                    fasDialog.GridViewADInput.Rows[y].Cells[(int)FC6AAddressDataGridView.MaxValue].Style.BackColor = Color.Silver; //Color is changed for Condition
                    fasDialog.GridViewADInput.Rows[y].Cells[(int)FC6AAddressDataGridView.MaxValue].ReadOnly = true; //Protected
                }
                fasDialog.GridViewADInput.Rows[y].Cells[(int)FC6AAddressDataGridView.MaxValue].Value = 1000;
            }

            // Row 0 gets the first Data and Status texts and row 1 the second, all greyed and
            // read-only.
            for (int i = 0; i < rowCount; i++)
            {
                if (i == 0)
                {
                    fasDialog.GridViewADInput.Rows[i].Cells[(int)FC6AAddressDataGridView.Data].Value = Data1;
                    fasDialog.GridViewADInput.Rows[i].Cells[(int)FC6AAddressDataGridView.Status].Value = Status1;
                }
                else if (i == 1)
                {
                    fasDialog.GridViewADInput.Rows[i].Cells[(int)FC6AAddressDataGridView.Data].Value = Data2;
                    fasDialog.GridViewADInput.Rows[i].Cells[(int)FC6AAddressDataGridView.Status].Value = Status2;
                }
                fasDialog.GridViewADInput.Rows[i].Frozen = true;
                fasDialog.GridViewADInput.Rows[i].Cells[(int)FC6AAddressDataGridView.Data].Style.BackColor = Color.Silver;
                fasDialog.GridViewADInput.Rows[i].Cells[(int)FC6AAddressDataGridView.Data].ReadOnly = true;
                fasDialog.GridViewADInput.Rows[i].Frozen = true;
                fasDialog.GridViewADInput.Rows[i].Cells[(int)FC6AAddressDataGridView.Status].Style.BackColor = Color.Silver;
                fasDialog.GridViewADInput.Rows[i].Cells[(int)FC6AAddressDataGridView.Status].ReadOnly = true;
            }

            // Same sizing as SetInputFilters plus three pixels; two rows with a 25-pixel header
            // give 42 + 25 + 3 = 70.
            fasDialog.GridViewADInput.Height = (fasDialog.GridViewADInput.Rows.Count * 21) + fasDialog.GridViewADInput.ColumnHeadersHeight + 3;
            int width = 0;
            for (int i = 0; i < fasDialog.GridViewADInput.Columns.Count; i++)
            {
                width = width + fasDialog.GridViewADInput.Rows[0].Cells[i].Size.Width;
            }

            fasDialog.GridViewADInput.Width = width;

            // Connects the handler that wires the Data Format editing combo to
            // cmbAnalogDigital_SelectedIndexChanged.
            fasDialog.GridViewADInput.EditingControlShowing += DgvAnalogDigital_EditingControlShowing;
        }

        /// <summary>
        /// Attached in cmbAnalogDigotal_DropDown; closing the drop-down list clears the flag.
        /// </summary>
        private void AnalogDigital_DropDownClosed(object sender, EventArgs e)
        {
            RepeatFlagConnection = false;
        }

        /// <summary>
        /// Set the Boolean flag to determine whether datagrid was clicked.
        /// </summary>
        /// <param name="sender"> DataGridView Object</param>
        /// <param name="e">DataGridView Argument</param>
        public void DgvAnalogDigital_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Any cell click sets the flag, whatever the column.
            RepeatFlagConnection = true;
        }

        /// <summary>
        /// Set the Boolean flag to determine whether datagrid was clicked.
        /// </summary>
        /// <param name="sender"> DataGridView Object</param>
        /// <param name="e">DataGridView Argument</param>
        public void DgvAnalogDigital_CellContentClick(object sender, EventArgs e)
        {
            // Only the Data Format, Filter and Signal Type columns set the flag; a content click
            // in any other column leaves it unchanged. CurrentCell is read without a null test.
            DataGridViewX dataGrid = (DataGridViewX)sender;
            if (dataGrid.CurrentCell.ColumnIndex == (int)FC6AAddressDataGridView.Data_Type ||
                dataGrid.CurrentCell.ColumnIndex == (int)FC6AAddressDataGridView.Filter ||
                dataGrid.CurrentCell.ColumnIndex == (int)FC6AAddressDataGridView.SignalType)
            {
                RepeatFlagConnection = true;
            }
        }

        /// <summary>
        /// Show the editing control for the selected grid node.
        /// </summary>
        /// <param name="sender"> DataGridView Object</param>
        /// <param name="e">DataGridView Argument</param>
        private void DgvAnalogDigital_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // The grid is recorded as the dialog's selected grid for every edited cell, but only
            // the Data Format column gets handlers.
            DataGridViewX dataGrid = (DataGridViewX)sender;
            fasDialog.SelectedGrid = dataGrid;
            if (dataGrid.CurrentCell.ColumnIndex == (int)FC6AAddressDataGridView.Data_Type)
            {
                (e.Control as ComboBox).DropDown -= new EventHandler(cmbAnalogDigotal_DropDown);
                (e.Control as ComboBox).DropDown += new EventHandler(cmbAnalogDigotal_DropDown);
                // The editing combo is cast twice. For both DropDown and SelectedIndexChanged,
                // removing the handler before adding it keeps one subscription, even though
                // DataGridView reuses the same editing control for later edits.
                DataGridViewComboBoxEditingControl combo = (DataGridViewComboBoxEditingControl)e.Control;
                combo.SelectedIndexChanged -= cmbAnalogDigital_SelectedIndexChanged;
                combo.SelectedIndexChanged += new EventHandler(cmbAnalogDigital_SelectedIndexChanged);
                // Cleared so that the selection handler re-attaches itself until a cell click sets
                // the flag again.
                RepeatFlagConnection = false;
            }
        }

        private void cmbAnalogDigital_SelectedIndexChanged(object sender, EventArgs e)
        {
            // While the flag is false the handler removes and re-adds itself, which leaves its
            // number of subscriptions on that control unchanged.
            if (!RepeatFlagConnection)
            {
                (sender as ComboBox).SelectedIndexChanged -= cmbAnalogDigital_SelectedIndexChanged;
                (sender as ComboBox).SelectedIndexChanged += new EventHandler(cmbAnalogDigital_SelectedIndexChanged);
            }


            // The row is taken from CurrentRow, the row being edited. Choosing the optional-range
            // index unfreezes the row and opens Min and Max in white without changing their
            // values.
            if ((sender as ComboBox).SelectedIndex == (int)FC6AInputconfigSettings.FunctionSelection.optionalRange)
            {
                fasDialog.GridViewADInput.Rows[fasDialog.GridViewADInput.CurrentRow.Index].Frozen = false;
                fasDialog.GridViewADInput.Rows[fasDialog.GridViewADInput.CurrentRow.Index].Cells[(int)FC6AAddressDataGridView.MinValue].Style.BackColor = Color.White;
                fasDialog.GridViewADInput.Rows[fasDialog.GridViewADInput.CurrentRow.Index].Cells[(int)FC6AAddressDataGridView.MinValue].ReadOnly = false;
                fasDialog.GridViewADInput.Rows[fasDialog.GridViewADInput.CurrentRow.Index].Cells[(int)FC6AAddressDataGridView.MaxValue].Style.BackColor = Color.White;
                fasDialog.GridViewADInput.Rows[fasDialog.GridViewADInput.CurrentRow.Index].Cells[(int)FC6AAddressDataGridView.MaxValue].ReadOnly = false;
            }
            else
            {
                // Any other choice freezes the row again, locks Min and Max, and resets them to 0
                // and 1000, discarding values typed under optional range.
                fasDialog.GridViewADInput.Rows[fasDialog.GridViewADInput.CurrentRow.Index].Frozen = true;
                fasDialog.GridViewADInput.Rows[fasDialog.GridViewADInput.CurrentRow.Index].Cells[(int)FC6AAddressDataGridView.MinValue].Style.BackColor = Color.Silver;
                fasDialog.GridViewADInput.Rows[fasDialog.GridViewADInput.CurrentRow.Index].Cells[(int)FC6AAddressDataGridView.MinValue].ReadOnly = true;
                fasDialog.GridViewADInput.Rows[fasDialog.GridViewADInput.CurrentRow.Index].Cells[(int)FC6AAddressDataGridView.MaxValue].Style.BackColor = Color.Silver;
                fasDialog.GridViewADInput.Rows[fasDialog.GridViewADInput.CurrentRow.Index].Cells[(int)FC6AAddressDataGridView.MaxValue].ReadOnly = true;
                fasDialog.GridViewADInput.Rows[fasDialog.GridViewADInput.CurrentRow.Index].Cells[(int)FC6AAddressDataGridView.MaxValue].Value = 1000;
                fasDialog.GridViewADInput.Rows[fasDialog.GridViewADInput.CurrentRow.Index].Cells[(int)FC6AAddressDataGridView.MinValue].Value = 0;
            }
        }

        public void cmbAnalogDigotal_DropDown(object sender, EventArgs e)
        {
            // Opening the list clears the flag and makes sure the selection and close handlers are
            // each attached once.
            RepeatFlagConnection = false;
            (sender as ComboBox).SelectedIndexChanged -= cmbAnalogDigital_SelectedIndexChanged;
            (sender as ComboBox).SelectedIndexChanged += new EventHandler(cmbAnalogDigital_SelectedIndexChanged);
            (sender as ComboBox).DropDownClosed -= AnalogDigital_DropDownClosed;
            (sender as ComboBox).DropDownClosed += AnalogDigital_DropDownClosed;
        }

        /// <summary>
        /// Method to create a new row.
        /// </summary>
        /// <returns>Returns a DataGridViewRow</returns>
        private DataGridViewRow GetGridRow()
        {
            // White selection colours make a selected cell look unselected. The height of 21
            // matches the sizing in SetInputFilters and SetAnalogInputs.
            DataGridViewRow Row = new DataGridViewRow()
            {
                DefaultCellStyle = { BackColor = Color.White, ForeColor = SystemColors.ControlText, SelectionBackColor = Color.White, SelectionForeColor = SystemColors.ControlText },
                Resizable = DataGridViewTriState.False,
                Height = 21
            };

            return Row;
        }


        /// <summary>
        /// make Frequency measuremet hsc number No special input function
        /// </summary>
        /// <param name="specialInputs">Special input number</param>
        /// <param name="indexOfSPInputComboBoxes">hsc combo box number</param>
        /// <param name="coutingMode">hsc counting mode</param>
        public static void SetSPInputChangedByHSCSetting(ref byte[] specialInputs, int indexOfSPInputComboBoxes, int coutingMode)
        {
            // Works only on the array. The low nibble of the controlling byte decides what is
            // written to the next byte, at indexOfSPInputComboBoxes + 1, which must lie inside the
            // array. Callers in this class pass 0 or 4, so index 1 or 5 is written.
            var operationMode = (((specialInputs[indexOfSPInputComboBoxes])) & 15);

            if (operationMode == 3)//Ring Counter
            {
                // For a ring counter, counting mode 1 writes 7 and mode 2 writes 8 to the next
                // byte, then the method returns. Any other mode falls through to the reset below.
                switch (coutingMode)
                {
                    case 1:
                        specialInputs[indexOfSPInputComboBoxes + 1] = 7;
                        return;
                    case 2:
                        specialInputs[indexOfSPInputComboBoxes + 1] = 8;
                        return;
                    default:
                        break;
                }
                // Otherwise a next byte whose low nibble is 2, 7 or 8 is replaced by 1, including
                // any higher bits. For example, 8 left by an earlier mode-2 call becomes 1, while
                // 0, 1 or 3 stays.
                var result = ((specialInputs[indexOfSPInputComboBoxes + 1])) & 15;
                if (result == 2 || result == 7 || result == 8)
                {
                    specialInputs[indexOfSPInputComboBoxes + 1] = 1;
                }
            }
            else if(operationMode == 2)//Catch
            {
                // Catch mode always writes 2 to the next byte, whatever it held.
                specialInputs[indexOfSPInputComboBoxes + 1] = 2;
            }
            else
            {
                // Any other mode clears the same values, 2, 7 and 8, back to 1 and leaves every
                // other value unchanged.
                var result = (specialInputs[indexOfSPInputComboBoxes + 1] & 15);
                if (result == 2 || result == 7 || result == 8)
                {
                    specialInputs[indexOfSPInputComboBoxes + 1] = 1;
                }
            }
        }

        #endregion Methods
    }
}
