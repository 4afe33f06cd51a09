using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;
using System.Drawing;
using System.ComponentModel;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar;
using WindLDR.Globals.Constants;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Functions;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.DataClasses.PLCs.FunctionAreaSettings;
using WindLDR.Globals.Enums;
namespace WindLDR.DialogManager
{
    /// <summary>
    /// Each group's change button and the analog/digital grid get their own delegate type with the
    /// standard sender/EventArgs shape; this class raises them through the matching public events
    /// declared below.
    /// </summary>
    public delegate void OnBtnChangeGroup1ClickDelegateFT1A(object sender, EventArgs e);
    public delegate void OnBtnChangeGroup2ClickDelegateFT1A(object sender, EventArgs e);
    public delegate void OnBtnChangeGroup3ClickDelegateFT1A(object sender, EventArgs e);
    public delegate void OnBtnChangeGroup4ClickDelegateFT1A(object sender, EventArgs e);
    public delegate void OnBtnChangeGroup5ClickDelegateFT1A(object sender, EventArgs e);
    public delegate void OnBtnChangeGroup6ClickDelegateFT1A(object sender, EventArgs e);
    public delegate void OnADGridTypeChangeDelegate(object sender, EventArgs e);
    public delegate void OnADGridFilterChangeDelegate(object sender, EventArgs e);
    /// <summary>
    /// Holds no controls of its own: every control it reads or changes is reached through the view
    /// passed to the constructor. Its own state is limited to the per-group rollback indexes, the
    /// frequency measurement owner and the grid forwarding flag.
    /// </summary>
    public class FASBaseTabsCodeForFT1A
    {
        #region Members

        #region Constant Definition

        #region Analog Digital Grid Constants

        /// <summary>
        /// Column indexes of the analog/digital input grid: SetAnalogDigitalInputs fills these same
        /// positions with the address, the digital/analog type combo, the filter value and the
        /// signal type combo.
        /// </summary>
        public const int ColAddress = 0;
        public const int SignalType = 3;
        public const int ColType = 1;
        public const int ColFilter = 2;

        #endregion

        #region DRA Grid Constants

        public const int ColPort = 0;
        public const int ColChannel = 2;
        public const int ColConfigure = 3;
        public const int ColDRAllocation = 4;
        #endregion

        #endregion

        /// <summary>
        /// Shared resource manager that turns resource IDs into the localized strings used for
        /// every caption, header and combo entry here; several comparisons below also match against
        /// these localized texts.
        /// </summary>
        private XMLResourceManager xmlResourceManager = XMLResourceManager.Default;
        /// <summary>
        /// The dialog view. Besides its controls it carries state that this class writes, such as
        /// IndexOfGroupNCombo, SelectedGrid and the HSC parameter list.
        /// </summary>
        private IFASBaseTabsForFT1A fasDialog;
        /// <summary>
        /// Last index each group combo accepted; the group handlers write them after a change, and
        /// IsFrequencyMeasurementSelected writes them back into a combo to roll a refused change
        /// back. All six start at 0.
        /// </summary>
        private int cmb1BeforeIndex;
        private int cmb2BeforeIndex;
        private int cmb3BeforeIndex;
        private int cmb4BeforeIndex;
        private int cmb5BeforeIndex;
        private int cmb6BeforeIndex;
        /// <summary>
        /// The 1-based group number found holding index 4 when exactly one group does. It keeps its
        /// value across calls, so the error raised for a second group names the group recorded
        /// earlier, or 0 if none was ever recorded.
        /// </summary>
        private int groupNumber;

        /// <summary>
        /// Settings object from the two-argument constructor, read as FAS_FT1A for the stored HSC
        /// parameters and special input codes of groups 1 and 3; it stays null with the
        /// one-argument constructor.
        /// </summary>
        private DataClasses.PLCs.FunctionAreaSettings.FAS objFAS;
        /// <summary>
        /// Raised when the group 1 change button is clicked.
        /// </summary>
        public event OnBtnChangeGroup1ClickDelegateFT1A OnBtnChangeGroup1ClickEvent;
        /// <summary>
        /// Raised when the group 2 change button is clicked.
        /// </summary>
        public event OnBtnChangeGroup2ClickDelegateFT1A OnBtnChangeGroup2ClickEvent;
        /// <summary>
        /// Raised when the group 3 change button is clicked.
        /// </summary>
        public event OnBtnChangeGroup3ClickDelegateFT1A OnBtnChangeGroup3ClickEvent;
        /// <summary>
        /// Raised when the group 4 change button is clicked.
        /// </summary>
        public event OnBtnChangeGroup4ClickDelegateFT1A OnBtnChangeGroup4ClickEvent;
        /// <summary>
        /// Raised when the group 5 change button is clicked.
        /// </summary>
        public event OnBtnChangeGroup5ClickDelegateFT1A OnBtnChangeGroup5ClickEvent;
        /// <summary>
        /// Raised when the group 6 change button is clicked.
        /// </summary>
        public event OnBtnChangeGroup6ClickDelegateFT1A OnBtnChangeGroup6ClickEvent;

        /// <summary>
        /// Raised when the type of an analog/digital grid row changes.
        /// </summary>
        public event OnADGridTypeChangeDelegate OnADGridTypeChangeEvent;
        /// <summary>
        /// Raised when the filter of an analog/digital grid row is edited.
        /// </summary>
        public event OnADGridFilterChangeDelegate OnADGridFilterChangeEvent;
        /// <summary>
        /// Gate for forwarding type changes from the analog/digital grid. A cell click sets it
        /// true; opening or closing a type drop-down, or showing the type editor, sets it false.
        /// cmbAnalogDigital_SelectedIndexChanged raises OnADGridTypeChangeEvent only while it is
        /// false.
        /// </summary>
        private bool RepeatFlagConnection = true;

        #endregion
        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        public FASBaseTabsCodeForFT1A(IFASBaseTabsForFT1A objDialog)
        {
            // Only the view is stored and objFAS stays null, so InitialiseFormControls, which
            // casts and reads objFAS, needs the other constructor.
            fasDialog = objDialog;
        }

        public FASBaseTabsCodeForFT1A(IFASBaseTabsForFT1A objDialog, IFunctionAreaSettings functionAreaSettings)
        {
            fasDialog = objDialog;
            // The cast accepts only a FAS_FT1A: any other IFunctionAreaSettings throws
            // InvalidCastException here, while null passes through and leaves objFAS null.
            this.objFAS = (FAS_FT1A)functionAreaSettings;
        }

        #endregion

        #region Control Handlers
        /// <summary>
        /// ChkBoxUseStopInput_CheckedChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void chkBoxUseStopInput_CheckedChanged(object sender, EventArgs e)
        {
            // Forwards to the overridable core. InitialiseFormControls calls the same core
            // directly so the stop input text box matches the check box before any change event
            // fires.
            OnChkBoxUseStopInput_CheckedChanged(sender);
        }

        /// <summary>
        /// ChkBoxUseResetInput_CheckedChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void chkBoxUseResetInput_CheckedChanged(object sender, EventArgs e)
        {
            OnChkBoxUseResetInput_CheckedChanged(sender);
        }

        /// <summary>
        /// chkUserTimerInterrupt_CheckedChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void chkUserTimerInterrupt_CheckedChanged(object sender, EventArgs e)
        {
            // Both arguments pass to the overridable core, which enables or disables the interval
            // label and numeric box.
            OnChkUserTimerInterrupt_CheckedChanged(sender, e);
        }

        /// <summary>
        /// RBtnInternalRelayClear_CheckedChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void rBtnInternalRelayClear_CheckedChanged(object sender, EventArgs e)
        {
            // Clear, Keep and Keep Range all route to one method, because the range controls
            // depend only on whether Keep Range is checked, whichever radio button raised the
            // change.
            rBtnInternalRelayKeepRange_CheckedChanged(sender, e);
        }

        /// <summary>
        /// RBtnInternalRelayKeep_CheckedChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void rBtnInternalRelayKeep_CheckedChanged(object sender, EventArgs e)
        {
            rBtnInternalRelayKeepRange_CheckedChanged(sender, e);
        }

        /// <summary>
        /// RBtnInternalRelayKeepRange_CheckedChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void rBtnInternalRelayKeepRange_CheckedChanged(object sender, EventArgs e)
        {
            // The start and end buttons, the two text boxes and the 'through' label show together
            // only while Keep Range is checked. For example, moving from Keep Range to Clear hides
            // all five, and moving back shows them again.
            fasDialog.BtnRelayStartRange.Visible = fasDialog.RBtnInternalRelayKeepRange.Checked;
            fasDialog.BtnRelayEndRange.Visible = fasDialog.RBtnInternalRelayKeepRange.Checked;
            fasDialog.TxtRelayStartRange.Visible = fasDialog.RBtnInternalRelayKeepRange.Checked;
            fasDialog.LblThroughRelay.Visible = fasDialog.RBtnInternalRelayKeepRange.Checked;
            fasDialog.TxtRelayEndRange.Visible = fasDialog.RBtnInternalRelayKeepRange.Checked;
        }

        /// <summary>
        /// RBtnShiftRegisterClear_CheckedChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void rBtnShiftRegisterClear_CheckedChanged(object sender, EventArgs e)
        {
            // Shift register Clear and Keep reuse the Keep Range method for the same reason as the
            // internal relay buttons.
            rBtnShiftRegisterKeepRange_CheckedChanged(sender, e);
        }

        /// <summary>
        /// RBtnShiftRegisterKeep_CheckedChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void rBtnShiftRegisterKeep_CheckedChanged(object sender, EventArgs e)
        {
            rBtnShiftRegisterKeepRange_CheckedChanged(sender, e);
        }

        /// <summary>
        /// RBtnShiftRegisterKeepRange_CheckedChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void rBtnShiftRegisterKeepRange_CheckedChanged(object sender, EventArgs e)
        {
            // The five shift register range controls follow RBtnShiftRegisterKeepRange.Checked in
            // the same way as the relay range controls.
            fasDialog.BtnShiftRegStartRange.Visible = fasDialog.RBtnShiftRegisterKeepRange.Checked;
            fasDialog.BtnShiftRegEndRange.Visible = fasDialog.RBtnShiftRegisterKeepRange.Checked;
            fasDialog.TxtShiftRegStartRange.Visible = fasDialog.RBtnShiftRegisterKeepRange.Checked;
            fasDialog.LblThroughShiftReg.Visible = fasDialog.RBtnShiftRegisterKeepRange.Checked;
            fasDialog.TxtShiftRegEndRange.Visible = fasDialog.RBtnShiftRegisterKeepRange.Checked;
        }

        /// <summary>
        /// RBtnCounterKeep_CheckedChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void rBtnCounterKeep_CheckedChanged(object sender, EventArgs e)
        {
            // For counters the range controls follow the Clear Range button instead of a Keep
            // Range button, so both Keep and Clear route to the Clear Range method.
            rBtnCounterClearRange_CheckedChanged(sender, e);
        }

        /// <summary>
        /// RBtnCounterClear_CheckedChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void rBtnCounterClear_CheckedChanged(object sender, EventArgs e)
        {
            rBtnCounterClearRange_CheckedChanged(sender, e);
        }

        /// <summary>
        /// RBtnCounterClearRange_CheckedChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void rBtnCounterClearRange_CheckedChanged(object sender, EventArgs e)
        {
            // All five counter range controls are visible only while Clear Range is checked.
            fasDialog.BtnCounterStartRange.Visible = fasDialog.RBtnCounterClearRange.Checked;
            fasDialog.BtnCounterEndRange.Visible = fasDialog.RBtnCounterClearRange.Checked;
            fasDialog.TxtCounterStartRange.Visible = fasDialog.RBtnCounterClearRange.Checked;
            fasDialog.LblThroughCounter.Visible = fasDialog.RBtnCounterClearRange.Checked;
            fasDialog.TxtCounterEndRange.Visible = fasDialog.RBtnCounterClearRange.Checked;
        }

        /// <summary>
        /// RBtnDataRegisterKeep_CheckedChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void rBtnDataRegisterKeep_CheckedChanged(object sender, EventArgs e)
        {
            // Data registers follow the counter pattern: Keep and Clear both defer to the Clear
            // Range method.
            rBtnDataRegisterClearRange_CheckedChanged(sender, e);
        }

        /// <summary>
        /// RBtnDataRegisterClear_CheckedChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void rBtnDataRegisterClear_CheckedChanged(object sender, EventArgs e)
        {
            rBtnDataRegisterClearRange_CheckedChanged(sender, e);
        }

        /// <summary>
        /// RBtnDataRegisterClearRange_CheckedChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void rBtnDataRegisterClearRange_CheckedChanged(object sender, EventArgs e)
        {
            // The five data register range controls are visible only while Clear Range is checked.
            fasDialog.BtnDataRegStartRange.Visible = fasDialog.RBtnDataRegisterClearRange.Checked;
            fasDialog.BtnDataRegEndRange.Visible = fasDialog.RBtnDataRegisterClearRange.Checked;
            fasDialog.TxtDataRegStartRange.Visible = fasDialog.RBtnDataRegisterClearRange.Checked;
            fasDialog.LblThroughDataReg.Visible = fasDialog.RBtnDataRegisterClearRange.Checked;
            fasDialog.TxtDataRegEndRange.Visible = fasDialog.RBtnDataRegisterClearRange.Checked;
        }

        /// <summary>
        /// btnChangeGroup1_Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void btnChangeGroup1_Click(object sender, EventArgs e)
        {
            // Routes to the overridable core, which returns at once when this group's button is
            // hidden and otherwise raises OnBtnChangeGroup1ClickEvent. The combo handlers also
            // call this after setting the button's Enabled state.
            OnbtnChangeGroup1_Click(sender, e);
        }
        /// <summary>
        /// btnChangeGroup2_Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void btnChangeGroup2_Click(object sender, EventArgs e)
        {
            OnbtnChangeGroup2_Click(sender, e);
        }
        /// <summary>
        /// btnChangeGroup3_Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void btnChangeGroup3_Click(object sender, EventArgs e)
        {
            OnbtnChangeGroup3_Click(sender, e);
        }
        /// <summary>
        /// btnChangeGroup4_Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void btnChangeGroup4_Click(object sender, EventArgs e)
        {
            OnbtnChangeGroup4_Click(sender, e);
        }
        /// <summary>
        /// btnChangeGroup5_Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void btnChangeGroup5_Click(object sender, EventArgs e)
        {

            // Group 5 uses the same route as the other groups: the visibility check, then the
            // event raised with the combo handler detached.
            OnbtnChangeGroup5_Click(sender, e);
        }
        /// <summary>
        /// btnChangeGroup6_Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void btnChangeGroup6_Click(object sender, EventArgs e)
        {

            OnbtnChangeGroup6_Click(sender, e);
        }
        /// <summary>
        /// cmbGroup1_SelectedIndexChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void cmbGroup1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Each group's SelectedIndexChanged entry point forwards to a public virtual core that
            // can be overridden or called directly; the core also runs when code sets
            // SelectedIndex while this handler is attached.
            OnCmbGroup1_SelectedIndexChanged(sender, e);
        }

        /// <summary>
        /// cmbGroup2_SelectedIndexChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void cmbGroup2_SelectedIndexChanged(object sender, EventArgs e)
        {
            OnCmbGroup2_SelectedIndexChanged(sender, e);
        }

        /// <summary>
        /// cmbGroup3_SelectedIndexChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void cmbGroup3_SelectedIndexChanged(object sender, EventArgs e)
        {
            OnCmbGroup3_SelectedIndexChanged(sender, e);
        }

        /// <summary>
        /// cmbGroup4_SelectedIndexChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void cmbGroup4_SelectedIndexChanged(object sender, EventArgs e)
        {
            OnCmbGroup4_SelectedIndexChanged(sender, e);
        }

        /// <summary>
        /// cmbGroup5_SelectedIndexChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void cmbGroup5_SelectedIndexChanged(object sender, EventArgs e)
        {
            OnCmbGroup5_SelectedIndexChanged(sender, e);
        }

        /// <summary>
        /// cmbGroup6_SelectedIndexChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void cmbGroup6_SelectedIndexChanged(object sender, EventArgs e)
        {
            OnCmbGroup6_SelectedIndexChanged(sender, e);
        }

        /// <summary>
        /// DgvAnalogDigital_CellContentClick
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void DgvAnalogDigital_CellContentClick(object sender, EventArgs e)
        {

            // The sender is cast to DataGridViewX, so this handler suits only grids of that type.
            // A click on column 1, 2 or 3 sets the flag true, so later selection changes are held
            // back until a drop-down opens or closes or the type editor is shown.
            var dataGridView = (DataGridViewX)sender;
            if (dataGridView.CurrentCell.ColumnIndex == 1 || dataGridView.CurrentCell.ColumnIndex == 2 || dataGridView.CurrentCell.ColumnIndex == 3)
            {
                RepeatFlagConnection = true;
            }
        }


        public void cmbAnalogDigotal_DropDown(object sender, EventArgs e)
        {

            // Opening the type list clears the flag, so the user's next pick in this list is
            // forwarded as a type change.
            RepeatFlagConnection = false;
            var cb = (ComboBox)sender;
            // to avoid repletion of code
            cb.SelectedIndexChanged -= new EventHandler(cmbAnalogDigital_SelectedIndexChanged);
            // Removing before adding keeps exactly one subscription of each handler, even though
            // this runs on every drop-down and a DataGridView reuses its editing combo across
            // cells.
            cb.SelectedIndexChanged += new EventHandler(cmbAnalogDigital_SelectedIndexChanged);
            cb.DropDownClosed -= new EventHandler(AnalogDigital_DropDownClosed);
            cb.DropDownClosed += new EventHandler(AnalogDigital_DropDownClosed);

        }

        private void AnalogDigital_DropDownClosed(object sender, EventArgs e)
        {
            // Closing the list leaves the flag false as well, so further selection changes in the
            // same editor are still forwarded until the next cell click.
            RepeatFlagConnection = false;
        }
        private void cmbAnalogDigital_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Changes that arrive while the flag is true, after a cell click and before any
            // drop-down or editor showing, are ignored and raise nothing.
            if (!RepeatFlagConnection)
            {
                var cb = (ComboBox)sender;
                // The handler detaches itself while OnADGridTypeChangeEvent runs, so an index the
                // subscriber sets on this combo does not raise the event again; it is reattached
                // afterwards. The event is invoked with no null check, so a subscriber must be
                // attached by then.
                cb.SelectedIndexChanged -= new EventHandler(cmbAnalogDigital_SelectedIndexChanged);
                OnADGridTypeChangeEvent(sender, e);
                cb.SelectedIndexChanged += new EventHandler(cmbAnalogDigital_SelectedIndexChanged);
            }
        }
        /// <summary>
        /// DgvAnalogDigital_CellClick
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void DgvAnalogDigital_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Any cell click sets the flag true, whatever the column. The content-click handler
            // checks for columns 1 to 3 instead.
            RepeatFlagConnection = true;
        }


        /// <summary>
        /// DgvAnalogDigital_KeyPress
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void DgvAnalogDigital_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        /// <summary>
        /// DgvAnalogDigital_KeyDown
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void DgvAnalogDigital_KeyDown(object sender, KeyEventArgs e)
        {

        }

        /// <summary>
        /// DgvInputFilters_CellContentClick
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void DgvInputFilters_CellContentClick(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// DgvInputFilters_CellClick
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void DgvInputFilters_CellClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        /// <summary>
        /// DgvInputFilters_KeyPress
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void DgvInputFilters_KeyPress(object sender, KeyPressEventArgs e)
        {

        }

        /// <summary>
        /// DgvInputFilters_KeyDown
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void DgvInputFilters_KeyDown(object sender, KeyEventArgs e)
        {

        }

        #endregion Control Handlers
        #region Core Handlers

        #region Control Sets

        /// <summary>
        /// ChkBoxUseStopInput_CheckedChanged
        /// </summary>
        /// <param name="sender"></param>
        protected virtual void OnChkBoxUseStopInput_CheckedChanged(object sender)
        {
            // Checking the box clears the text so a stop input can be entered and enables the
            // field and its button. Unchecking puts in the localized 'none' text, disables both,
            // and greys the text with SystemColors.Control on white. Either transition discards
            // whatever text was there.
            if (fasDialog.ChkBoxUseStopInput.Checked == true)
            {
                fasDialog.TxtStopInput.Text = string.Empty;
                fasDialog.TxtStopInput.Enabled = true;
                fasDialog.BtnStopInput.Enabled = true;
                fasDialog.TxtStopInput.ForeColor = SystemColors.ControlText;
            }
            else
            {
                fasDialog.TxtStopInput.Text = xmlResourceManager.GetMLString("IDS_NONE");
                fasDialog.TxtStopInput.Enabled = false;
                fasDialog.BtnStopInput.Enabled = false;
                fasDialog.TxtStopInput.BackColor = Color.White;
                fasDialog.TxtStopInput.ForeColor = SystemColors.Control;
            }
        }

        /// <summary>
        /// ChkBoxUseReset_InputCheckedChanged
        /// </summary>
        /// <param name="sender"></param>
        protected virtual void OnChkBoxUseResetInput_CheckedChanged(object sender)
        {
            // Same rules as the stop input, applied to the reset input text box and its button.
            if (fasDialog.ChkBoxUseResetInput.Checked == true)
            {
                fasDialog.TxtResetInput.Text = string.Empty;
                fasDialog.TxtResetInput.Enabled = true;
                fasDialog.BtnResetInput.Enabled = true;
                fasDialog.TxtResetInput.ForeColor = SystemColors.ControlText;
            }
            else
            {
                fasDialog.TxtResetInput.Text = xmlResourceManager.GetMLString("IDS_NONE");
                fasDialog.TxtResetInput.Enabled = false;
                fasDialog.BtnResetInput.Enabled = false;
                fasDialog.TxtResetInput.BackColor = Color.White;
                fasDialog.TxtResetInput.ForeColor = SystemColors.Control;
            }
        }

        /// <summary>
        /// chkUserTimerInterrupt_CheckedChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void OnChkUserTimerInterrupt_CheckedChanged(object sender, EventArgs e)
        {
            // The interval label and numeric box are enabled exactly when the timer interrupt box
            // is checked. Whether they are visible at all is set separately by
            // ShowTimerInterruptControls, based on the program type.
            if (fasDialog.ChkUserTimerInterrupt.Checked == false)
            {           
                    fasDialog.LblInterval.Enabled = false;
                    fasDialog.NudTimerInterval.Enabled = false;                
            }
            else
            {
                    fasDialog.LblInterval.Enabled = true;
                    fasDialog.NudTimerInterval.Enabled = true;             
            }
        }
        #endregion Control Sets

        #region Button Control Events
        /// <summary>
        /// Core of the group 1 change button, shared by the button click and the combo handler; the
        /// other five groups repeat it on their own controls.
        /// </summary>
        protected virtual void OnbtnChangeGroup1_Click(object sender, EventArgs e)
        {
            // Only visibility is tested. A visible but disabled button still raises the event when
            // the combo handler calls this, for example right after index 0 disabled it.
            if (fasDialog.BtnChangeGroup1.Visible == false)
            {
                return;
            }
            // The combo's change handler is detached while subscribers run, so they can set
            // CmbGroup1.SelectedIndex without re-entering OnCmbGroup1_SelectedIndexChanged.
            // Removing a handler that is not attached does nothing. If a subscriber throws, the
            // reattach line is not reached.
            fasDialog.CmbGroup1.SelectedIndexChanged -= new EventHandler(cmbGroup1_SelectedIndexChanged);
            OnBtnChangeGroup1ClickEvent(sender, e);
            fasDialog.CmbGroup1.SelectedIndexChanged += new EventHandler(cmbGroup1_SelectedIndexChanged);
        }

        protected virtual void OnbtnChangeGroup2_Click(object sender, EventArgs e)
        {
            if (fasDialog.BtnChangeGroup2.Visible == false)
            {
                return;
            }
            fasDialog.CmbGroup2.SelectedIndexChanged -= new EventHandler(cmbGroup2_SelectedIndexChanged);
            // Raised with the same detach and reattach around it as group 1; the event is invoked
            // directly, so group 2 also needs a subscriber.
            OnBtnChangeGroup2ClickEvent(sender, e);
            fasDialog.CmbGroup2.SelectedIndexChanged += new EventHandler(cmbGroup2_SelectedIndexChanged);
        }

        protected virtual void OnbtnChangeGroup3_Click(object sender, EventArgs e)
        {
            if (fasDialog.BtnChangeGroup3.Visible == false)
            {
                return;
            }
            fasDialog.CmbGroup3.SelectedIndexChanged -= new EventHandler(cmbGroup3_SelectedIndexChanged);
            OnBtnChangeGroup3ClickEvent(sender, e);
            fasDialog.CmbGroup3.SelectedIndexChanged += new EventHandler(cmbGroup3_SelectedIndexChanged);
        }

        protected virtual void OnbtnChangeGroup4_Click(object sender, EventArgs e)
        {
            if (fasDialog.BtnChangeGroup4.Visible == false)
            {
                return;
            }
            fasDialog.CmbGroup4.SelectedIndexChanged -= new EventHandler(cmbGroup4_SelectedIndexChanged);
            // Group 4 repeats the group 1 sequence on BtnChangeGroup4, CmbGroup4 and its event.
            OnBtnChangeGroup4ClickEvent(sender, e);
            fasDialog.CmbGroup4.SelectedIndexChanged += new EventHandler(cmbGroup4_SelectedIndexChanged);
        }

        protected virtual void OnbtnChangeGroup5_Click(object sender, EventArgs e)
        {
            if (fasDialog.BtnChangeGroup5.Visible == false)
            {
                return;
            }
            fasDialog.CmbGroup5.SelectedIndexChanged -= new EventHandler(cmbGroup5_SelectedIndexChanged);
            OnBtnChangeGroup5ClickEvent(sender, e);
            fasDialog.CmbGroup5.SelectedIndexChanged += new EventHandler(cmbGroup5_SelectedIndexChanged);
        }

        protected virtual void OnbtnChangeGroup6_Click(object sender, EventArgs e)
        {
            if (fasDialog.BtnChangeGroup6.Visible == false)
            {
                return;
            }
            fasDialog.CmbGroup6.SelectedIndexChanged -= new EventHandler(cmbGroup6_SelectedIndexChanged);
            // Group 6 repeats the group 1 sequence on BtnChangeGroup6, CmbGroup6 and its event.
            OnBtnChangeGroup6ClickEvent(sender, e);
            fasDialog.CmbGroup6.SelectedIndexChanged += new EventHandler(cmbGroup6_SelectedIndexChanged);
        }
        #endregion

        #region Combo Box Control Events

        /// <summary>
        /// Group 1 logic: unless the FC6A frequency check refuses the change, decide whether the
        /// change button may be used for the new index, raise the button's event, then record the
        /// index. Index 0, 4 and -1 disable the button. Indexes 1 and 2 enable it. Index 3 enables
        /// it except in FBD programs.
        /// </summary>
        public virtual void OnCmbGroup1_SelectedIndexChanged(object sender, EventArgs e)
        {
            
            // On FC6A, a second group at index 4 makes the check roll this combo back and return
            // true. The rest is then skipped and neither recorded index is updated.
            if (!IsFrequencyMeasurementSelected(FT1ADialogParameters.SpecialInputGroupNo.Group1))
            {
                switch (fasDialog.CmbGroup1.SelectedIndex)
                {
                    case 0:
                        // The button is disabled before the click path runs, yet the event is
                        // still raised, because OnbtnChangeGroup1_Click tests only Visible.
                        fasDialog.BtnChangeGroup1.Enabled = false;
                        btnChangeGroup1_Click(sender, e);
                        break;
                    case 1:
                        fasDialog.BtnChangeGroup1.Enabled = true;
                        btnChangeGroup1_Click(sender, e);
                        if (!GlobalFunctions.IsFBDProgram())
                        {
                            // The sender's index is read after the event has run, so a subscriber
                            // that moved the combo back, for example to 0 after a cancelled
                            // dialog, leaves the button disabled. Indexes 1 to 3 keep it enabled,
                            // or only 1 and 2 in an FBD program. The cast throws if the sender is
                            // not a ComboBox.
                            if ((((ComboBox)sender).SelectedIndex != 1) && (((ComboBox)sender).SelectedIndex != 2) && (((ComboBox)sender).SelectedIndex != 3))
                            {
                                fasDialog.BtnChangeGroup1.Enabled = false;
                            }
                        }
                        else
                        {
                            if ((((ComboBox)sender).SelectedIndex != 1) && (((ComboBox)sender).SelectedIndex != 2))
                            {
                                fasDialog.BtnChangeGroup1.Enabled = false;
                            }
                        }
                        break;

                    case 2:
                        fasDialog.BtnChangeGroup1.Enabled = true;
                        btnChangeGroup1_Click(sender, e);
                        // For index 2 the same post-event re-check accepts 1, 2 or 3 whatever the
                        // program type.
                        if ((((ComboBox)sender).SelectedIndex != 2) && (((ComboBox)sender).SelectedIndex != 1) && (((ComboBox)sender).SelectedIndex != 3))
                        {
                            fasDialog.BtnChangeGroup1.Enabled = false;
                        }
                        break;

                    case 3:
                        {
                            // Index 3 gets no usable button in an FBD program, but does in any
                            // other program. In the five-entry lists index 3 is the interrupt
                            // input entry; in the four-entry ladder lists it is frequency
                            // measurement.
                            if (GlobalFunctions.IsFBDProgram())
                            {
                                fasDialog.BtnChangeGroup1.Enabled = false;
                                btnChangeGroup1_Click(sender, e);
                            }
                            else
                            {
                                fasDialog.BtnChangeGroup1.Enabled = true;
                                btnChangeGroup1_Click(sender, e);
                            }
                        }
                        break;
                    case 4:
                    // Index 4, -1 (no selection) and any higher index all disable the button
                    // before raising the event.
                    default:
                        fasDialog.BtnChangeGroup1.Enabled = false;
                        btnChangeGroup1_Click(sender, e);
                        break;
                }

                // Index 0 is forced off again after the switch, overriding any Enabled value the
                // event's subscribers set.
                if (fasDialog.CmbGroup1.SelectedIndex == 0)
                {
                    fasDialog.BtnChangeGroup1.Enabled = false;
                }
                // The accepted index is shared with the dialog, where the catch input and HSC
                // dialogs use it as the index to revert to, and is kept locally as the frequency
                // check's rollback point.
                fasDialog.IndexOfGroup1Combo = fasDialog.CmbGroup1.SelectedIndex;
                cmb1BeforeIndex = fasDialog.CmbGroup1.SelectedIndex;
            }
        }

        /// <summary>
        /// Group 2 follows the group 1 rules exactly, on CmbGroup2, BtnChangeGroup2,
        /// IndexOfGroup2Combo and cmb2BeforeIndex.
        /// </summary>
        public virtual void OnCmbGroup2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!IsFrequencyMeasurementSelected(FT1ADialogParameters.SpecialInputGroupNo.Group2))
            {
                switch (fasDialog.CmbGroup2.SelectedIndex)
                {
                    case 0:
                        fasDialog.BtnChangeGroup2.Enabled = false;
                        btnChangeGroup2_Click(sender, e);
                        break;
                    case 1:
                        fasDialog.BtnChangeGroup2.Enabled = true;
                        btnChangeGroup2_Click(sender, e);
                        if (!GlobalFunctions.IsFBDProgram())
                        {
                            if ((((ComboBox)sender).SelectedIndex != 1) && (((ComboBox)sender).SelectedIndex != 2) && (((ComboBox)sender).SelectedIndex != 3))
                            {
                                fasDialog.BtnChangeGroup2.Enabled = false;
                            }
                        }
                        else
                        {
                            if ((((ComboBox)sender).SelectedIndex != 1) && (((ComboBox)sender).SelectedIndex != 2))
                            {
                                fasDialog.BtnChangeGroup2.Enabled = false;
                            }
                        }                        
                        break;

                    case 2:
                        fasDialog.BtnChangeGroup2.Enabled = true;
                        btnChangeGroup2_Click(sender, e);
                        if ((((ComboBox)sender).SelectedIndex != 2) && (((ComboBox)sender).SelectedIndex != 1) && (((ComboBox)sender).SelectedIndex != 3))
                        {
                            fasDialog.BtnChangeGroup2.Enabled = false;
                        }
                        break;
                    case 3:
                        {
                            if (GlobalFunctions.IsFBDProgram())
                            {
                                fasDialog.BtnChangeGroup2.Enabled = false;
                                btnChangeGroup2_Click(sender, e);
                            }
                            else
                            {
                                fasDialog.BtnChangeGroup2.Enabled = true;
                                btnChangeGroup2_Click(sender, e);
                            }
                        }
                        break;
                    case 4:
                    default:
                        fasDialog.BtnChangeGroup2.Enabled = false;
                        btnChangeGroup2_Click(sender, e);
                        break;
                }

                if (fasDialog.CmbGroup2.SelectedIndex == 0)
                {
                    fasDialog.BtnChangeGroup2.Enabled = false;
                }
                fasDialog.IndexOfGroup2Combo = fasDialog.CmbGroup2.SelectedIndex;
                cmb2BeforeIndex = fasDialog.CmbGroup2.SelectedIndex;
            }
        }

        /// <summary>
        /// Returns true only when the change must be refused: on FC6A, two or more groups hold
        /// index 4. In the five-entry lists that index is frequency measurement. A refusal first
        /// shows an error and then restores the changed group's combo.
        /// </summary>
        private bool IsFrequencyMeasurementSelected(FT1ADialogParameters.SpecialInputGroupNo groupNo)
        {
            bool isSelected;
            isSelected = false;
            // The check applies only to FC6A models. For any other PLC type it returns false at
            // once and groupNumber is left untouched.
            if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
            {
                // Current indexes of all six combos in group order, so list position plus one is
                // the group number.
                List<Int32> listSelectedIndex = new List<Int32>();
                listSelectedIndex.Add(fasDialog.CmbGroup1.SelectedIndex);
                listSelectedIndex.Add(fasDialog.CmbGroup2.SelectedIndex);
                listSelectedIndex.Add(fasDialog.CmbGroup3.SelectedIndex);
                listSelectedIndex.Add(fasDialog.CmbGroup4.SelectedIndex);
                listSelectedIndex.Add(fasDialog.CmbGroup5.SelectedIndex);
                listSelectedIndex.Add(fasDialog.CmbGroup6.SelectedIndex);
                // Exactly one group at index 4 becomes the recorded owner. For example, indexes
                // {0,4,0,1,0,0} give groupNumber 2.
                if (listSelectedIndex.Count(cus => cus.Equals(4)) == 1)
                {
                    groupNumber = listSelectedIndex.IndexOf(4) + 1;
                }
                // Two or more at index 4 are refused. For example, group 5 changed to 4 while
                // group 2 holds it gives {0,4,0,1,4,0}; the error names the recorded group 2, and
                // CmbGroup5 goes back to cmb5BeforeIndex.
                if (listSelectedIndex.Count(cus => cus.Equals(4)) > 1)
                {
                    string errorMessage = xmlResourceManager.GetMLString("IDS_ERROR", "Error");
                    MessageBox.Show(string.Format(xmlResourceManager.GetMLString("IDS_FREQUENCY_MEASUREMENT_ERROR"), groupNumber.ToString()), errorMessage, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // Setting SelectedIndex raises SelectedIndexChanged again when the value
                    // actually changes. If the group handler is attached it runs once more with
                    // the restored index, and there the check normally finds a single owner.
                    switch (groupNo)
                    {
                        case FT1ADialogParameters.SpecialInputGroupNo.Group1:
                            fasDialog.CmbGroup1.SelectedIndex = cmb1BeforeIndex;
                            break;
                        case FT1ADialogParameters.SpecialInputGroupNo.Group2:
                            fasDialog.CmbGroup2.SelectedIndex = cmb2BeforeIndex;
                            break;
                        case FT1ADialogParameters.SpecialInputGroupNo.Group3:
                            fasDialog.CmbGroup3.SelectedIndex = cmb3BeforeIndex;
                            break;
                        case FT1ADialogParameters.SpecialInputGroupNo.Group4:
                            fasDialog.CmbGroup4.SelectedIndex = cmb4BeforeIndex;
                            break;
                        case FT1ADialogParameters.SpecialInputGroupNo.Group5:
                            fasDialog.CmbGroup5.SelectedIndex = cmb5BeforeIndex;
                            break;
                        case FT1ADialogParameters.SpecialInputGroupNo.Group6:
                            fasDialog.CmbGroup6.SelectedIndex = cmb6BeforeIndex;
                            break;
                    }
                    // True tells the calling handler to skip its button logic and leave the shared
                    // and rollback indexes unchanged.
                    isSelected = true;
                }
            }
            return isSelected;
        }

        /// <summary>
        /// Group 3 follows the group 1 rules exactly on its own combo, button, shared index and
        /// rollback field.
        /// </summary>
        public virtual void OnCmbGroup3_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!IsFrequencyMeasurementSelected(FT1ADialogParameters.SpecialInputGroupNo.Group3))
            {
                switch (fasDialog.CmbGroup3.SelectedIndex)
                {
                    case 0:
                        fasDialog.BtnChangeGroup3.Enabled = false;
                        btnChangeGroup3_Click(sender, e);
                        break;
                    case 1:
                        fasDialog.BtnChangeGroup3.Enabled = true;
                        btnChangeGroup3_Click(sender, e);
                        if (!GlobalFunctions.IsFBDProgram())
                        {
                            if ((((ComboBox)sender).SelectedIndex != 1) && (((ComboBox)sender).SelectedIndex != 2) && (((ComboBox)sender).SelectedIndex != 3))
                            {
                                fasDialog.BtnChangeGroup3.Enabled = false;
                            }
                        }
                        else
                        {
                            if ((((ComboBox)sender).SelectedIndex != 1) && (((ComboBox)sender).SelectedIndex != 2))
                            {
                                fasDialog.BtnChangeGroup3.Enabled = false;
                            }
                        }                        
                        break;

                    case 2:
                        fasDialog.BtnChangeGroup3.Enabled = true;
                        btnChangeGroup3_Click(sender, e);
                        if ((((ComboBox)sender).SelectedIndex != 2) && (((ComboBox)sender).SelectedIndex != 1) && (((ComboBox)sender).SelectedIndex != 3))
                        {
                            fasDialog.BtnChangeGroup3.Enabled = false;
                        }
                        break;
                    case 3:
                        {
                            if (GlobalFunctions.IsFBDProgram())
                            {
                                fasDialog.BtnChangeGroup3.Enabled = false;
                                btnChangeGroup3_Click(sender, e);
                            }
                            else
                            {
                                fasDialog.BtnChangeGroup3.Enabled = true;
                                btnChangeGroup3_Click(sender, e);
                            }
                        }
                        break;
                    case 4:
                    default:
                        fasDialog.BtnChangeGroup3.Enabled = false;
                        btnChangeGroup3_Click(sender, e);
                        break;
                }
                if (fasDialog.CmbGroup3.SelectedIndex == 0)
                {
                    fasDialog.BtnChangeGroup3.Enabled = false;
                }
                fasDialog.IndexOfGroup3Combo = fasDialog.CmbGroup3.SelectedIndex;
                cmb3BeforeIndex = fasDialog.CmbGroup3.SelectedIndex;
            }
        }

        /// <summary>
        /// Group 4 follows the group 1 rules exactly; CmbGroup4's list can also be rebuilt or
        /// locked by UpdateSpecialInputComboBox for group 3.
        /// </summary>
        public virtual void OnCmbGroup4_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!IsFrequencyMeasurementSelected(FT1ADialogParameters.SpecialInputGroupNo.Group4))
            {
                switch (fasDialog.CmbGroup4.SelectedIndex)
                {
                    case 0:
                        fasDialog.BtnChangeGroup4.Enabled = false;
                        btnChangeGroup4_Click(sender, e);
                        break;

                    case 1:
                        fasDialog.BtnChangeGroup4.Enabled = true;
                        btnChangeGroup4_Click(sender, e);
                        if (!GlobalFunctions.IsFBDProgram())
                        {
                            if ((((ComboBox)sender).SelectedIndex != 1) && (((ComboBox)sender).SelectedIndex != 2) && (((ComboBox)sender).SelectedIndex != 3))
                            {
                                fasDialog.BtnChangeGroup4.Enabled = false;
                            }
                        }
                        else
                        {
                            if ((((ComboBox)sender).SelectedIndex != 1) && (((ComboBox)sender).SelectedIndex != 2))
                            {
                                fasDialog.BtnChangeGroup4.Enabled = false;
                            }
                        }                        
                        break;

                    case 2:
                        fasDialog.BtnChangeGroup4.Enabled = true;
                        btnChangeGroup4_Click(sender, e);
                        if ((((ComboBox)sender).SelectedIndex != 2) && (((ComboBox)sender).SelectedIndex != 1) && (((ComboBox)sender).SelectedIndex != 3))
                        {
                            fasDialog.BtnChangeGroup4.Enabled = false;
                        }
                        break;
                    case 3:
                        {
                            if (GlobalFunctions.IsFBDProgram())
                            {
                                fasDialog.BtnChangeGroup4.Enabled = false;
                                btnChangeGroup4_Click(sender, e);
                            }
                            else
                            {
                                fasDialog.BtnChangeGroup4.Enabled = true;
                                btnChangeGroup4_Click(sender, e);
                            }
                        }
                        break;
                    case 4:
                    default:
                        fasDialog.BtnChangeGroup4.Enabled = false;
                        btnChangeGroup4_Click(sender, e);
                        break;
                }

                if (fasDialog.CmbGroup4.SelectedIndex == 0)
                {
                    fasDialog.BtnChangeGroup4.Enabled = false;
                }
                fasDialog.IndexOfGroup4Combo = fasDialog.CmbGroup4.SelectedIndex;
                cmb4BeforeIndex = fasDialog.CmbGroup4.SelectedIndex;
            }
        }

        /// <summary>
        /// Group 5 follows the group 1 rules exactly on CmbGroup5, BtnChangeGroup5,
        /// IndexOfGroup5Combo and cmb5BeforeIndex.
        /// </summary>
        public virtual void OnCmbGroup5_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!IsFrequencyMeasurementSelected(FT1ADialogParameters.SpecialInputGroupNo.Group5))
            {
                switch (fasDialog.CmbGroup5.SelectedIndex)
                {
                    case 0:
                        fasDialog.BtnChangeGroup5.Enabled = false;
                        btnChangeGroup5_Click(sender, e);
                        break;
                    case 1:
                        fasDialog.BtnChangeGroup5.Enabled = true;
                        btnChangeGroup5_Click(sender, e);
                        if (!GlobalFunctions.IsFBDProgram())
                        {
                            if ((((ComboBox)sender).SelectedIndex != 1) && (((ComboBox)sender).SelectedIndex != 2) && (((ComboBox)sender).SelectedIndex != 3))
                            {
                                fasDialog.BtnChangeGroup5.Enabled = false;
                            }
                        }
                        else
                        {
                            if ((((ComboBox)sender).SelectedIndex != 1) && (((ComboBox)sender).SelectedIndex != 2))
                            {
                                fasDialog.BtnChangeGroup5.Enabled = false;
                            }
                        }                        
                        break;

                    case 2:
                        fasDialog.BtnChangeGroup5.Enabled = true;
                        btnChangeGroup5_Click(sender, e);
                        if ((((ComboBox)sender).SelectedIndex != 2) && (((ComboBox)sender).SelectedIndex != 1) && (((ComboBox)sender).SelectedIndex != 3))
                        {
                            fasDialog.BtnChangeGroup5.Enabled = false;
                        }
                        break;
                    case 3:
                        {
                            if (GlobalFunctions.IsFBDProgram())
                            {
                                fasDialog.BtnChangeGroup5.Enabled = false;
                                btnChangeGroup5_Click(sender, e);
                            }
                            else
                            {
                                fasDialog.BtnChangeGroup5.Enabled = true;
                                btnChangeGroup5_Click(sender, e);
                            }
                        }
                        break;
                    case 4:
                    default:
                        fasDialog.BtnChangeGroup5.Enabled = false;
                        btnChangeGroup5_Click(sender, e);
                        break;
                }

                if (fasDialog.CmbGroup5.SelectedIndex == 0)
                {
                    fasDialog.BtnChangeGroup5.Enabled = false;
                }
                fasDialog.IndexOfGroup5Combo = fasDialog.CmbGroup5.SelectedIndex;
                cmb5BeforeIndex = fasDialog.CmbGroup5.SelectedIndex;
            }
        }

        /// <summary>
        /// Group 6 follows the group 1 rules exactly on CmbGroup6, BtnChangeGroup6,
        /// IndexOfGroup6Combo and cmb6BeforeIndex.
        /// </summary>
        public virtual void OnCmbGroup6_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!IsFrequencyMeasurementSelected(FT1ADialogParameters.SpecialInputGroupNo.Group6))
            {
                switch (fasDialog.CmbGroup6.SelectedIndex)
                {
                    case 0:
                        fasDialog.BtnChangeGroup6.Enabled = false;
                        btnChangeGroup6_Click(sender, e);
                        break;
                    case 1:
                        fasDialog.BtnChangeGroup6.Enabled = true;
                        btnChangeGroup6_Click(sender, e);
                        if (!GlobalFunctions.IsFBDProgram())
                        {
                            if ((((ComboBox)sender).SelectedIndex != 1) && (((ComboBox)sender).SelectedIndex != 2) && (((ComboBox)sender).SelectedIndex != 3))
                            {
                                fasDialog.BtnChangeGroup6.Enabled = false;
                            }
                        }
                        else
                        {
                            if ((((ComboBox)sender).SelectedIndex != 1) && (((ComboBox)sender).SelectedIndex != 2))
                            {
                                fasDialog.BtnChangeGroup6.Enabled = false;
                            }
                        }

                        break;

                    case 2:
                        fasDialog.BtnChangeGroup6.Enabled = true;
                        btnChangeGroup6_Click(sender, e);
                        if ((((ComboBox)sender).SelectedIndex != 2) && (((ComboBox)sender).SelectedIndex != 1) && (((ComboBox)sender).SelectedIndex != 3))
                        {
                            fasDialog.BtnChangeGroup6.Enabled = false;
                        }
                        break;
                    case 3:
                        {
                            if (GlobalFunctions.IsFBDProgram())
                            {
                                fasDialog.BtnChangeGroup6.Enabled = false;
                                btnChangeGroup6_Click(sender, e);
                            }
                            else
                            {
                                fasDialog.BtnChangeGroup6.Enabled = true;
                                btnChangeGroup6_Click(sender, e);
                            }
                        }
                        break;
                    case 4:
                    default:
                        fasDialog.BtnChangeGroup6.Enabled = false;
                        btnChangeGroup6_Click(sender, e);
                        break;
                }
                if (fasDialog.CmbGroup6.SelectedIndex == 0)
                {
                    fasDialog.BtnChangeGroup6.Enabled = false;
                }

                fasDialog.IndexOfGroup6Combo = fasDialog.CmbGroup6.SelectedIndex;
                cmb6BeforeIndex = fasDialog.CmbGroup6.SelectedIndex;
            }

        }

        /// <summary>
        /// Maps a single code value to a group number for the frequency measurement error: 1 gives
        /// group 1, 16 group 2, 256 group 3, 4096 group 4 and 65536 group 5. Any other value,
        /// including 0, gives group 6. The same localized error text as in
        /// IsFrequencyMeasurementSelected is then shown.
        /// </summary>
        private void showFrequencyMeasurementSelectError(uint isSelected)
        {
            int groupNo;
            switch (isSelected)
            {
                case 65536:
                    groupNo = 5;
                    break;
                case 4096:
                    groupNo = 4;
                    break;
                case 256:
                    groupNo = 3;
                    break;
                case 16:
                    groupNo = 2;
                    break;
                case 1:
                    groupNo = 1;
                    break;
                default:
                    groupNo = 6;
                    break;
            }
            string errorMessage = xmlResourceManager.GetMLString("IDS_ERROR", "Error");
            MessageBox.Show(string.Format(xmlResourceManager.GetMLString("IDS_FREQUENCY_MEASUREMENT_ERROR"), groupNo), errorMessage, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        #endregion
        #region Initializations Events

        /// <summary>
        /// Builds the dialog in a fixed order: the HSC byte lists, the title, stop and reset text
        /// boxes synced to their check boxes, group combos and timer interrupt controls, input
        /// filters, analog/digital inputs, the extra grids for the enhanced touch analog option,
        /// then tab order. Grids get rows appended without clearing, so a second call adds a second
        /// set of rows.
        /// </summary>
        public void InitialiseFormControls(object sender, EventArgs e)
        {
            InitialiseLists();
            SetFormProperties(sender, e);
            // Called directly rather than through the check box events, so the text boxes reflect
            // the check boxes' current state even when no change event fires.
            OnChkBoxUseStopInput_CheckedChanged(sender);
            OnChkBoxUseResetInput_CheckedChanged(sender);

            SetSpecialInputComboBoxesAndUserTimerInterrupt(sender, e);
            SetInputFilters(sender, e);
            SetAnalogDigitalInputs(sender, e);
            // The output and cartridge grids are filled only for the enhanced touch analog option,
            // matching the extra signal type column in SetAnalogDigitalInputs.
            if (GlobalFunctions.IsEnhancedFT1ATouchAnalogSelected)
            {
                SetAnalogOutputs(sender, e);
                SetAnalogDigitalCartridges(sender, e);
            }
            SetTabOrder();

            //Show the previously configured HSC setting in the combo boxes.
            UpdateSpecialInputComboBox(((FAS_FT1A)objFAS).ListHSCParametersGroup1, 0, ((FAS_FT1A)objFAS).SpecialInputGroup1);
            // Only groups 1 and 3 have partner combos, groups 2 and 4. Their saved special input
            // codes decide whether the partner shows the single reset input entry and is locked.
            // This reads objFAS, so the two-argument constructor is required.
            UpdateSpecialInputComboBox(((FAS_FT1A)objFAS).ListHSCParametersGroup3, 2, ((FAS_FT1A)objFAS).SpecialInputGroup3);
        }

        /// <summary>
        /// Fills the two-slot cartridge grid. It adds two rows labelled 1 and 2, gives each row's
        /// type combo the cartridge list starting on the unused entry, and leaves the channel,
        /// settings button and allocation cells empty and silver. The column 3 header is left as it
        /// is.
        /// </summary>
        private void SetAnalogDigitalCartridges(object sender, EventArgs e)
        {
            _ = fasDialog.GridViewACartridges.Columns.Count;
            // Two fixed rows, one per cartridge slot.
            int rowCount = 2;

            #region Analog Digital
            fasDialog.GridViewACartridges.Columns[0].HeaderText = xmlResourceManager.GetMLString("SLOT");
            fasDialog.GridViewACartridges.Columns[1].HeaderText = xmlResourceManager.GetMLString("TYPE_0");
            fasDialog.GridViewACartridges.Columns[2].HeaderText = xmlResourceManager.GetMLString("CARTRIDGES_CHANNEL_TERMINAL_NO");            
            fasDialog.GridViewACartridges.Columns[4].HeaderText = xmlResourceManager.GetMLString("CARTRIDGES_DEVICE_ALLOCATION");

            for (int i = 0; i < rowCount; i++)
            {
                DataGridViewRow row = GetGridRow();

                fasDialog.GridViewACartridges.Rows.Add(row);
                // Row resizing is switched on only while each row's height is changed and then off
                // again. Each row ends 5 pixels taller than GetGridRow's 21, at 26.
                fasDialog.GridViewACartridges.AllowUserToResizeRows = true;
                fasDialog.GridViewACartridges.Rows[i].Height += 5;
                fasDialog.GridViewACartridges.AllowUserToResizeRows = false;
            }
            fasDialog.GridViewACartridges.Rows[0].Cells[0].Value = @"1";
            fasDialog.GridViewACartridges.Rows[0].Cells[0].Style.BackColor = Color.Silver;
            fasDialog.GridViewACartridges.Rows[1].Cells[0].Value = @"2";
            fasDialog.GridViewACartridges.Rows[1].Cells[0].Style.BackColor = Color.Silver;

            // The first entry is the localized 'unused' text, and every slot starts on it. The
            // remaining part numbers are shown untranslated.
            string[] cartridgesArray = new string[]
            {
                xmlResourceManager.GetMLString("CARTRIDGE_UNUSE_0"),"FC6A-PJ2A", "FC6A-PJ2CP", "FC6A-PK2AV", "FC6A-PK2AW",  "FC6A-PN4", "FC6A-PTK4", "FC6A-PTS4"
            };

            for (int i = 0; i < rowCount; i++)
            {
                ((DataGridViewComboBoxCell)fasDialog.GridViewACartridges.Rows[i].Cells[1]).Items.AddRange(cartridgesArray);
                ((DataGridViewComboBoxCell)fasDialog.GridViewACartridges.Rows[i].Cells[1]).Value = cartridgesArray[0];
            }
            // Silver is the colour used across these grids for cells the user does not pick from;
            // the cells here start empty.
            fasDialog.GridViewACartridges.Rows[0].Cells[2].Value = "";
            fasDialog.GridViewACartridges.Rows[0].Cells[2].Style.BackColor = Color.Silver;
            fasDialog.GridViewACartridges.Rows[1].Cells[4].Value = "";
            fasDialog.GridViewACartridges.Rows[1].Cells[2].Style.BackColor = Color.Silver;
            //set settings and channel Terminal no background color

            ((DataGridViewButtonCell)fasDialog.GridViewACartridges.Rows[0].Cells[3]).Style.BackColor = Color.Silver;
            ((DataGridViewButtonCell)fasDialog.GridViewACartridges.Rows[0].Cells[3]).FlatStyle = FlatStyle.Flat;
            ((DataGridViewButtonCell)fasDialog.GridViewACartridges.Rows[0].Cells[3]).Value = string.Empty;
            ((DataGridViewButtonCell)fasDialog.GridViewACartridges.Rows[1].Cells[3]).Style.BackColor = Color.Silver;
            ((DataGridViewButtonCell)fasDialog.GridViewACartridges.Rows[1].Cells[3]).FlatStyle = FlatStyle.Flat;
            ((DataGridViewButtonCell)fasDialog.GridViewACartridges.Rows[1].Cells[3]).Value = string.Empty;
            // The allocation column starts empty and silver in both slots.
            fasDialog.GridViewACartridges.Rows[0].Cells[4].Value = "";
            fasDialog.GridViewACartridges.Rows[0].Cells[4].Style.BackColor =  Color.Silver;
            fasDialog.GridViewACartridges.Rows[1].Cells[4].Value = "";
            fasDialog.GridViewACartridges.Rows[1].Cells[4].Style.BackColor = Color.Silver;

            #endregion
        }

        /// <summary>
        /// Resets the dialog's HSC parameter list to six zero-filled 12-byte arrays, one per
        /// special input group in group order. Clearing first means repeated calls still leave
        /// exactly six.
        /// </summary>
        protected virtual void InitialiseLists()
        {
            fasDialog.ListHscParameters.Clear();
            for (int i = 0; i < 6; i++)
            {
                fasDialog.ListHscParameters.Add(new byte[12]);
            }
        }

        protected virtual void SetFormProperties(object sender, EventArgs e)
        {
            // The window title comes from the localized function area settings string.
            fasDialog.This.Text = xmlResourceManager.GetMLString("IDS_FunctionAreaSettings");
        }

        /// <summary>
        /// Fills each of the six group combos with the list CreateSpecialInputCombo builds for that
        /// group. Those lists depend on the PLC model and program type current at this point.
        /// </summary>
        protected virtual void SetSpecialInputComboBoxesAndUserTimerInterrupt(object sender, EventArgs e)
        {
            // First update group 1
            Utility.AddItemsToComboBox(fasDialog.CmbGroup1, CreateSpecialInputCombo(FT1ADialogParameters.SpecialInputGroupNo.Group1));
            Utility.AddItemsToComboBox(fasDialog.CmbGroup2, CreateSpecialInputCombo(FT1ADialogParameters.SpecialInputGroupNo.Group2));
            Utility.AddItemsToComboBox(fasDialog.CmbGroup3, CreateSpecialInputCombo(FT1ADialogParameters.SpecialInputGroupNo.Group3));
            Utility.AddItemsToComboBox(fasDialog.CmbGroup4, CreateSpecialInputCombo(FT1ADialogParameters.SpecialInputGroupNo.Group4));
            Utility.AddItemsToComboBox(fasDialog.CmbGroup5, CreateSpecialInputCombo(FT1ADialogParameters.SpecialInputGroupNo.Group5));
            Utility.AddItemsToComboBox(fasDialog.CmbGroup6, CreateSpecialInputCombo(FT1ADialogParameters.SpecialInputGroupNo.Group6));

            // The timer interrupt controls are hidden in FBD programs and shown otherwise; whether
            // they are enabled is set by OnChkUserTimerInterrupt_CheckedChanged.
            if (GlobalFunctions.IsFBDProgram())
            {
                ShowTimerInterruptControls(false);
            }
            else
            {
                ShowTimerInterruptControls(true);
            }
        }

        /// <summary>
        /// Builds the input filter grid. The row count comes from the PLC model. Column 0 is a
        /// read-only address cell and every other column is a filter time combo defaulting to the 3
        /// ms entry. The grid is then sized to show all rows and columns without scrolling.
        /// </summary>
        private void SetInputFilters(object sender, EventArgs e)
        {
            // Fourteen localized filter times; every editable cell gets the full list.
            string[] filterArray = new string[] 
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
                xmlResourceManager.GetMLString("IDS_15_MS"),
            };

            int noOfCellFilter = fasDialog.InputFilters.Columns.Count;

            // Row count by model: FT1A_12ESXT or any FC6A gives 1, FT1A_24ESXT 2, FT1A_40ESXT 3,
            // FT1A_48ESXT 4, and any other type 1.
            int noOfRowsFilter = GlobalFunctions.PLCType == EnumPLCTypes.FT1A_12ESXT || GlobalFunctions.IsFC6A(GlobalFunctions.PLCType) ? 1 : GlobalFunctions.PLCType == EnumPLCTypes.FT1A_24ESXT ? 2 : GlobalFunctions.PLCType == EnumPLCTypes.FT1A_40ESXT ? 3 : GlobalFunctions.PLCType == EnumPLCTypes.FT1A_48ESXT ? 4 : 1;

            for (int i = 0; i < noOfRowsFilter; i++)
            {
                DataGridViewRow row = GetGridRow();

                fasDialog.InputFilters.Rows.Add(row);
            }

            string textDefaultInputFilter = xmlResourceManager.GetMLString("IDS_3_MS");
            // Column 0 of row i shows the address from this type's indexer at position i.
            FT1AInputConfigFilterDevice address = new FT1AInputConfigFilterDevice();
            
            for (int i = 0; i < fasDialog.InputFilters.Rows.Count; i++)
            {
                fasDialog.InputFilters.Rows[i].Cells[0].Value = address[i];
                fasDialog.InputFilters.Rows[i].Cells[0].Style.BackColor = Color.Silver;
                fasDialog.InputFilters.Rows[i].Cells[0].ReadOnly = true;
                fasDialog.InputFilters.Rows[i].Frozen = true;

                // Column 0 is read-only silver. Every other column is cast to a combo cell, which
                // throws if it is not one, and set to the 3 ms entry's text.
                for (int j = 0; j < fasDialog.InputFilters.Columns.Count; j++)
                {
                    if (j == 0)
                    {
                        fasDialog.InputFilters.Rows[i].Cells[j].Style.BackColor = Color.Silver;
                        fasDialog.InputFilters.Rows[i].Cells[j].ReadOnly = true;
                    }
                    else
                    {
                        ((DataGridViewComboBoxCell)fasDialog.InputFilters.Rows[i].Cells[j]).Items.AddRange(filterArray);
                        ((DataGridViewComboBoxCell)fasDialog.InputFilters.Rows[i].Cells[j]).Value = textDefaultInputFilter;
                    }
                }
            }



            // On FT1A_48ESXT the last two cells of the fourth row are blanked, made read-only and
            // drawn without a drop-down, so that row offers fewer filter cells than the others.
            if (GlobalFunctions.PLCType == EnumPLCTypes.FT1A_48ESXT)
            {
                fasDialog.InputFilters.Rows[noOfRowsFilter - 1].Cells[noOfCellFilter - 1].Style.BackColor = Color.Silver;
                ((DataGridViewComboBoxCell)fasDialog.InputFilters.Rows[noOfRowsFilter - 1].Cells[noOfCellFilter - 1]).DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
                ((DataGridViewComboBoxCell)fasDialog.InputFilters.Rows[noOfRowsFilter - 1].Cells[noOfCellFilter - 1]).Value = string.Empty;
                ((DataGridViewComboBoxCell)fasDialog.InputFilters.Rows[noOfRowsFilter - 1].Cells[noOfCellFilter - 1]).ReadOnly = true;
                fasDialog.InputFilters.Rows[noOfRowsFilter - 1].Cells[noOfCellFilter - 2].Style.BackColor = Color.Silver;
                ((DataGridViewComboBoxCell)fasDialog.InputFilters.Rows[noOfRowsFilter - 1].Cells[noOfCellFilter - 2]).DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
                ((DataGridViewComboBoxCell)fasDialog.InputFilters.Rows[noOfRowsFilter - 1].Cells[noOfCellFilter - 2]).Value = string.Empty;
                ((DataGridViewComboBoxCell)fasDialog.InputFilters.Rows[noOfRowsFilter - 1].Cells[noOfCellFilter - 2]).ReadOnly = true;
            }




            #region Grid Height & Width for 6A
            // The height fits every row without scrolling: rows times 21 plus the header height.
            // For example, 4 rows add 84 to the header.
            fasDialog.InputFilters.Height = (fasDialog.InputFilters.Rows.Count) * 21 + fasDialog.InputFilters.ColumnHeadersHeight;
            int gridWidthFilter = 0;
            for (int i = 0; i < fasDialog.InputFilters.Columns.Count; i++)
            {
                // The width is the sum of row 0's cell widths, so at least one row must exist,
                // which the row count above always provides.
                gridWidthFilter += fasDialog.InputFilters.Rows[0].Cells[i].Size.Width;
            }
            fasDialog.InputFilters.Width = gridWidthFilter;
            #endregion
        }

        /// <summary>
        /// Returns a fresh, non-resizable row 21 pixels high whose selection colours equal its
        /// normal colours, so selecting a cell does not highlight it. The grid height formulas
        /// multiply by this 21.
        /// </summary>
        private DataGridViewRow GetGridRow()
        {
            DataGridViewRow row = new DataGridViewRow()
            {
                DefaultCellStyle =
                {
                    BackColor = Color.White,
                    ForeColor = SystemColors.ControlText,
                    SelectionBackColor = Color.White,
                    SelectionForeColor = SystemColors.ControlText
                },
                Resizable = DataGridViewTriState.False,
                Height = 21
            };
            return row;
        }

        /// <summary>
        /// Builds the analog output grid from the touch output address list: one silver address
        /// cell and one signal type combo per address. It then sizes the grid to fit all rows and
        /// columns.
        /// </summary>
        private void SetAnalogOutputs(object sender, EventArgs e)
        {
            FT1ATouchOutputConfigADaddress address = new FT1ATouchOutputConfigADaddress();
            // The width loop below reads row 0, so this list must hold at least one address.
            string[] arrAddress = address.GetAddressList();

            int colCount = fasDialog.GridViewAOuput.Columns.Count;
            int rowCount = arrAddress.Length;

            #region Analog Digital
            fasDialog.GridViewAOuput.Columns[0].HeaderText = xmlResourceManager.GetMLString("ANALOG_DIGITAL_ADDRESS_0");
            fasDialog.GridViewAOuput.Columns[1].HeaderText = xmlResourceManager.GetMLString("SIGNAL_TYPE_0");

            // Rows are added first and filled afterwards, so row indexes 0 to rowCount-1 line up
            // with arrAddress.
            for (int i = 0; i < rowCount; i++)
            {
                DataGridViewRow row = GetGridRow();

                fasDialog.GridViewAOuput.Rows.Add(row);
            }

            for (int i = 0; i < rowCount; i++)
            {
                fasDialog.GridViewAOuput.Rows[i].Cells[0].Value = arrAddress[i];
                fasDialog.GridViewAOuput.Rows[i].Cells[0].Style.BackColor = Color.Silver;
            }
            fasDialog.GridViewAOuput.Height = (fasDialog.GridViewAOuput.Rows.Count) * 21 + fasDialog.GridViewAOuput.ColumnHeadersHeight;
            int gridWidthWatchList = 0;
            for (int i = 0; i < fasDialog.GridViewAOuput.Columns.Count; i++)
            {
                gridWidthWatchList += fasDialog.GridViewAOuput.Rows[0].Cells[i].Size.Width;
            }
            fasDialog.GridViewAOuput.Width = gridWidthWatchList;
            #endregion

            // Three output choices; every row starts on the first.
            string[] outputSignalType = new string[]
            {
                xmlResourceManager.GetMLString("SIGNALTYPE_0"),
                xmlResourceManager.GetMLString("SIGNALTYPE_1"),
                xmlResourceManager.GetMLString("IDS_UNUSED_1")
            };

            for (int i = 0; i < rowCount; i++)
            {
                ((DataGridViewComboBoxCell)fasDialog.GridViewAOuput.Rows[i].Cells[1]).Items.AddRange(outputSignalType);
                ((DataGridViewComboBoxCell)fasDialog.GridViewAOuput.Rows[i].Cells[1]).Value = outputSignalType[0];
            }
        }

        /// <summary>
        /// Builds the analog/digital input grid. It picks the address list by model, shows the
        /// signal type column only for the enhanced touch analog option, and defaults every row to
        /// analog with filter 10. It sizes the grid and hooks the editing handler that forwards
        /// type and filter edits.
        /// </summary>
        private void SetAnalogDigitalInputs(object sender, EventArgs e)
        {
            FT1AInputConfigADaddressX12 addressX12 = new FT1AInputConfigADaddressX12();
            FT1AInputConfigADaddressX24 addressX24 = new FT1AInputConfigADaddressX24();
            FT1AInputConfigADaddressX40 addressX40 = new FT1AInputConfigADaddressX40();
            FT1AInputConfigADaddressX48 addressX48 = new FT1AInputConfigADaddressX48();
            FT1ATouchInputConfigADaddress addressTouch = new FT1ATouchInputConfigADaddress();

            // Address list by model: each of the four FT1A ESXT types has its own, and any other
            // type uses the touch list.
            string[] arrAddress = GlobalFunctions.PLCType == EnumPLCTypes.FT1A_12ESXT ? addressX12.GetAddressList() : GlobalFunctions.PLCType == EnumPLCTypes.FT1A_24ESXT ? addressX24.GetAddressList() : GlobalFunctions.PLCType == EnumPLCTypes.FT1A_40ESXT ? addressX40.GetAddressList() : GlobalFunctions.PLCType == EnumPLCTypes.FT1A_48ESXT ? addressX48.GetAddressList() : addressTouch.GetAddressList();
            
            int colCount = fasDialog.GridViewADInput.Columns.Count;
            int rowCount = arrAddress.Length;

            #region Analog Digital
            fasDialog.GridViewADInput.Columns[0].HeaderText = xmlResourceManager.GetMLString("ANALOG_DIGITAL_ADDRESS_0");
            fasDialog.GridViewADInput.Columns[1].HeaderText = xmlResourceManager.GetMLString("ANALOG_DIGITAL_TYPE_0");
            fasDialog.GridViewADInput.Columns[2].HeaderText = xmlResourceManager.GetMLString("INPUT_SETTING_FILTER_01") + " (" + xmlResourceManager.GetMLString("INPUT_SETTING_TIMES_01") + ")";
            // Column 3 (signal type) is shown only for the enhanced touch analog option and hidden
            // otherwise.
            if (GlobalFunctions.IsEnhancedFT1ATouchAnalogSelected)
            {
                fasDialog.GridViewADInput.Columns[3].Visible = true;
                fasDialog.GridViewADInput.Columns[3].HeaderText = xmlResourceManager.GetMLString("SIGNAL_TYPE_0");
            }
            else
            {
                fasDialog.GridViewADInput.Columns[3].Visible = false;
            }

            for (int i = 0; i < rowCount; i++)
            {
                DataGridViewRow row = GetGridRow();

                fasDialog.GridViewADInput.Rows.Add(row);
            }

            for (int i = 0; i < rowCount; i++)
            {
                // With that option each address also shows its analog input number from the row
                // index; row 2, for example, reads the address followed by ' (AI2) '.
                fasDialog.GridViewADInput.Rows[i].Cells[0].Value = GlobalFunctions.IsEnhancedFT1ATouchAnalogSelected ? (arrAddress[i] + " (AI" + i + ") ") : arrAddress[i];
                fasDialog.GridViewADInput.Rows[i].Cells[0].Style.BackColor = Color.Silver;
            }

            string[] digitalAnalogArrayInput = new string[]
            {
                xmlResourceManager.GetMLString("INPUT_SETTING_DIGITAL_01"),
                xmlResourceManager.GetMLString("INPUT_SETTING_ANALOG_01")
            };

            // Every row starts as analog, entry 1 of the digital/analog pair.
            for (int i = 0; i < rowCount; i++)
            {
                ((DataGridViewComboBoxCell)fasDialog.GridViewADInput.Rows[i].Cells[1]).Items.AddRange(digitalAnalogArrayInput);
                ((DataGridViewComboBoxCell)fasDialog.GridViewADInput.Rows[i].Cells[1]).Value = digitalAnalogArrayInput[1];
            }
            fasDialog.GridViewADInput.Height = (fasDialog.GridViewADInput.Rows.Count) * 21 + fasDialog.GridViewADInput.ColumnHeadersHeight;
            int gridWidthWatchList = 0;
            // When column 3 is hidden, the width loop stops one column short of Columns.Count and
            // leaves the last column out of the width.
            int width = fasDialog.GridViewADInput.Columns[3].Visible ? fasDialog.GridViewADInput.Columns.Count : fasDialog.GridViewADInput.Columns.Count - 1;
            for (int i = 0; i < width; i++)
            {
                gridWidthWatchList += fasDialog.GridViewADInput.Rows[0].Cells[i].Size.Width;
            }
            fasDialog.GridViewADInput.Width = gridWidthWatchList;
            for (int i = 0; i < rowCount; i++)
            {
                // The filter cell starts at 10, the same value UpdateFilterValueToDefault gives a
                // row that is not digital.
                fasDialog.GridViewADInput.Rows[i].Cells[2].Value = 10;
                fasDialog.GridViewADInput.Rows[i].Frozen = true;
            }

            if (GlobalFunctions.IsEnhancedFT1ATouchAnalogSelected)
            {
                string[] outputSignalType = new string[]
                {
                    xmlResourceManager.GetMLString("SIGNALTYPE_0"),
                    xmlResourceManager.GetMLString("SIGNALTYPE_1"),
                };

                // The signal type starts on the second entry here, whereas
                // UpdateSignalTypeValueToDefault puts in the first after a type change.
                for (int i = 0; i < rowCount; i++)
                {
                    ((DataGridViewComboBoxCell)fasDialog.GridViewADInput.Rows[i].Cells[3]).Items.AddRange(outputSignalType);
                    ((DataGridViewComboBoxCell)fasDialog.GridViewADInput.Rows[i].Cells[3]).Value = outputSignalType[1];
                }
            }

            #endregion

            // The handler is added without being removed first, so each call of this method adds
            // one more subscription.
            fasDialog.GridViewADInput.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(DgvAnalogDigital_EditingControlShowing);

        }


        /// <summary>
        /// Records the grid as the dialog's selected grid. For the type column it hooks the
        /// drop-down and selection handlers to the editing combo and clears the flag so the next
        /// selection is forwarded. For the filter column it raises OnADGridFilterChangeEvent at
        /// once with the editing-control arguments; other columns do nothing more.
        /// </summary>
        private void DgvAnalogDigital_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            var dataGridView = (DataGridViewX)sender;
            fasDialog.SelectedGrid = dataGridView;
            if (dataGridView.CurrentCell.ColumnIndex == 1)
            {
                ((ComboBox)e.Control).DropDown -= new EventHandler(cmbAnalogDigotal_DropDown);
                ((ComboBox)e.Control).DropDown += new EventHandler(cmbAnalogDigotal_DropDown);

                DataGridViewComboBoxEditingControl dataGridViewComboBoxEditingControl =
                    (DataGridViewComboBoxEditingControl)e.Control;
                dataGridViewComboBoxEditingControl.SelectedIndexChanged -= new EventHandler(cmbAnalogDigital_SelectedIndexChanged);
                dataGridViewComboBoxEditingControl.SelectedIndexChanged += new EventHandler(cmbAnalogDigital_SelectedIndexChanged);
                // Clearing the flag here means a selection change in a freshly shown type editor
                // is forwarded even before its list is opened.
                RepeatFlagConnection = false;
                
            }
            else if (dataGridView.CurrentCell.ColumnIndex == 2)
            {
                OnADGridFilterChangeEvent(sender, e);
            }
        }
        

        /// <summary>
        /// Shows or hides the timer interrupt header, container, check box, interval label and
        /// numeric box as one set.
        /// </summary>
        private void ShowTimerInterruptControls(bool visible)
        {
            fasDialog.LblTimerInterruptHeader.Visible = visible;
            fasDialog.UseTimerInterruptContainer.Visible = visible;
            fasDialog.ChkUserTimerInterrupt.Visible = visible;
            fasDialog.LblInterval.Visible = visible;
            fasDialog.NudTimerIntervalContainer.Visible = visible;
        }
        #endregion Initializations Events
        #endregion Core Handlers

        #region Dialog and Functional Features

        /// <summary>
        /// Show CatchInputDialog 
        /// </summary>
        public void ShowCatchInputInterruptDialog(ref byte inputFunction, ComboBox cmbGroup, ref int indexOfGroupCombo, int group)
        {

            // Opens the catch input dialog with the current code and combo index. On OK the result
            // is written back through the ref parameters, and for groups 0 and 2 the partner combo
            // is refreshed. On cancel the group's button may be disabled. The combo always ends on
            // the remembered index.
            CatchInputDialog catchInputDialogCL = new CatchInputDialog(inputFunction, cmbGroup.SelectedIndex);
            if (catchInputDialogCL.ShowDialog() == DialogResult.OK)
            {
                // On OK the caller's code takes the dialog's result and the remembered index takes
                // the combo's current index.
                inputFunction = catchInputDialogCL.inputFunction;
                indexOfGroupCombo = cmbGroup.SelectedIndex;
                // Groups 0 and 2, shown as groups 1 and 3, refresh their partner combo using the
                // stored HSC parameters and the new code.
                if (group == 0)
                {
                    UpdateSpecialInputComboBox(((FAS_FT1A)objFAS).ListHSCParametersGroup1, 0, inputFunction);
                }
                if (group == 2)
                {
                    UpdateSpecialInputComboBox(((FAS_FT1A)objFAS).ListHSCParametersGroup3, 2, inputFunction);
                }
            }
            else
            {
                // On cancel, when the remembered index is 0 or 4 (0 or 3 in an FBD program), the
                // button of the given 0-based group is disabled; any other remembered index leaves
                // the button as it is.
                if (!GlobalFunctions.IsFBDProgram())
                {
                    if (indexOfGroupCombo == 0 || indexOfGroupCombo == 4)
                    {
                        switch (@group)
                        {
                            case 0:
                                fasDialog.BtnChangeGroup1.Enabled = false;
                                break;
                            case 1:
                                fasDialog.BtnChangeGroup2.Enabled = false;
                                break;
                            case 2:
                                fasDialog.BtnChangeGroup3.Enabled = false;
                                break;
                            case 3:
                                fasDialog.BtnChangeGroup4.Enabled = false;
                                break;
                            case 4:
                                fasDialog.BtnChangeGroup5.Enabled = false;
                                break;
                            case 5:
                                fasDialog.BtnChangeGroup6.Enabled = false;
                                break;
                        }
                    }
                }
                else
                {
                    if (GlobalFunctions.IsFBDProgram())
                    {
                        if (indexOfGroupCombo == 0 || indexOfGroupCombo == 3)
                        {
                            switch (@group)
                            {
                                case 0:
                                    fasDialog.BtnChangeGroup1.Enabled = false;
                                    break;
                                case 1:
                                    fasDialog.BtnChangeGroup2.Enabled = false;
                                    break;
                                case 2:
                                    fasDialog.BtnChangeGroup3.Enabled = false;
                                    break;
                                case 3:
                                    fasDialog.BtnChangeGroup4.Enabled = false;
                                    break;
                                case 4:
                                    fasDialog.BtnChangeGroup5.Enabled = false;
                                    break;
                                case 5:
                                    fasDialog.BtnChangeGroup6.Enabled = false;
                                    break;
                            }
                        }
                    }
                }
            }
            // Always reapplies the remembered index. On OK this is the index already shown; on
            // cancel it moves the combo back to its previous choice.
            cmbGroup.SelectedIndex = indexOfGroupCombo;
        }

        /// <summary>
        /// Show FT1AHSCDialog
        /// </summary>
        public void ShowFT1AHSCDialog(byte[] arrInputFunction, ref int indexOfGroupCombo, ComboBox cmbGroup, int groupID, ITagProvider tagManager, ref byte specialInput)
        {
            // Opens the HSC settings dialog for the group. On OK it records the combo index,
            // builds the special input code from the chosen mode and refreshes the partner combo.
            // On cancel it reverts the combo.
            try
            {
                FT1AHSCSettingsDialog ft1AHscSettingsDialog = new FT1AHSCSettingsDialog(arrInputFunction, tagManager, groupID, specialInput, false);
                if (ft1AHscSettingsDialog.ShowDialog() == DialogResult.OK)
                {
                    indexOfGroupCombo = cmbGroup.SelectedIndex;
                    // OperationMode 0 gives code 0x03 and any other mode 0x02. Display models also
                    // set 0x40 when the current value is kept: mode 1 with keep gives 0x42, whose
                    // low four bits, 0x02, still count as HSC in UpdateSpecialInputComboBox.
                    specialInput = ft1AHscSettingsDialog.OperationMode == 0 ? (byte)0x03 : (byte)0x02;
                    if (GlobalFunctions.IsFT1ADisplay(GlobalFunctions.PLCType))
                    {
                        specialInput |= (byte)(ft1AHscSettingsDialog.KeepHscCurrentValue ? 0x40 : 0x00);
                    }
                    // The parameter array returned by the dialog, not the stored one, decides
                    // whether the partner combo is locked.
                    this.UpdateSpecialInputComboBox(ft1AHscSettingsDialog.ArrHSCParameters, groupID, specialInput);
                }
                else
                {
                    // Cancel moves the combo back to the remembered index and leaves specialInput
                    // unchanged.
                    cmbGroup.SelectedIndex = indexOfGroupCombo;
                }
            }
            catch (Exception ex)
            {
                // Any exception from creating or showing the dialog is reported by its message
                // only, and the combo is not reverted.
                MessageBox.Show(ex.Message);
            }
        }
        #endregion

        #region Tab Widgets Focus Control
        /// <summary>
        /// Only the run/stop tab gets an explicit order: stop check box, stop text, reset check
        /// box, reset text, at indexes 0 to 3.
        /// </summary>
        private void SetTabOrder()
        {
            SetTabOrderForRunStopTab();
        }

        private void SetTabOrderForRunStopTab()
        {
            SetTabIndex(fasDialog.ChkBoxUseStopInput, 0);
            SetTabIndex(fasDialog.TxtStopInput, 1);
            SetTabIndex(fasDialog.ChkBoxUseResetInput, 2);
            SetTabIndex(fasDialog.TxtResetInput, 3);
        }

        /// <summary>
        /// Keep tab order: the three radio buttons of each device type in turn, with the relay
        /// range text boxes between the relay and shift register buttons, at indexes 0 to 13.
        /// </summary>
        private void SetTabOrderForKeepTab()
        {
            SetTabIndex(fasDialog.RBtnInternalRelayClear, 0);
            SetTabIndex(fasDialog.RBtnInternalRelayKeep, 1);
            SetTabIndex(fasDialog.RBtnInternalRelayKeepRange, 2);
            SetTabIndex(fasDialog.TxtRelayStartRange, 3);
            SetTabIndex(fasDialog.TxtRelayEndRange, 4);

            SetTabIndex(fasDialog.RBtnShiftRegisterClear, 5);
            SetTabIndex(fasDialog.RBtnShiftRegisterKeep, 6);
            SetTabIndex(fasDialog.RBtnShiftRegisterKeepRange, 7);

            SetTabIndex(fasDialog.RBtnCounterKeep, 8);
            SetTabIndex(fasDialog.RBtnCounterClear, 9);
            SetTabIndex(fasDialog.RBtnCounterClearRange, 10);

            SetTabIndex(fasDialog.RBtnDataRegisterClear, 11);
            SetTabIndex(fasDialog.RBtnDataRegisterKeep, 12);
            SetTabIndex(fasDialog.RBtnDataRegisterClearRange, 13);
        }
        #endregion
        /// <summary>
        /// Builds the localized entries for one group's combo. The count and wording depend on
        /// whether the model has a display, on the program type and on the group. Both branches
        /// assign a list on every path, so the result is never null.
        /// </summary>
        private string[] CreateSpecialInputCombo(FT1ADialogParameters.SpecialInputGroupNo group)
        {
            string[] specialInputList = null;

            // Display models: group 1 offers only normal input and two-phase HSC. Every other
            // group, group 6 included through the default case, gets four entries in ladder
            // programs or five otherwise, with interrupt input before frequency measurement.
            if (GlobalFunctions.IsFT1ADisplay(GlobalFunctions.PLCType))
            {
                switch (group)
                {
                    case FT1ADialogParameters.SpecialInputGroupNo.Group1:
                        {
                            specialInputList = new string[2];
                            specialInputList[0] = xmlResourceManager.GetMLString("IDS_NORMAL_INPUT");
                            specialInputList[1] = xmlResourceManager.GetMLString("IDS_TWO_PHASE_HIGH_SPEED_COUNTER");
                        }
                        break;

                    case FT1ADialogParameters.SpecialInputGroupNo.Group2:
                    case FT1ADialogParameters.SpecialInputGroupNo.Group3:
                    case FT1ADialogParameters.SpecialInputGroupNo.Group4:
                    case FT1ADialogParameters.SpecialInputGroupNo.Group5:
                    default:
                        if (GlobalFunctions.ProgramType == FT1AProgramType.LadderDiagram)
                        {
                            specialInputList = new string[4];
                            specialInputList[0] = xmlResourceManager.GetMLString("IDS_NORMAL_INPUT");
                            specialInputList[1] = xmlResourceManager.GetMLString("IDS_SINGLE_PHASE_HIGH_SPEED_COUNTER");
                            specialInputList[2] = xmlResourceManager.GetMLString("IDS_CATCH_INPUT");
                            specialInputList[3] = xmlResourceManager.GetMLString("IDS_FREQUENCY_MEASUREMENT");
                        }
                        else
                        {
                            specialInputList = new string[5];
                            specialInputList[0] = xmlResourceManager.GetMLString("IDS_NORMAL_INPUT");
                            specialInputList[1] = xmlResourceManager.GetMLString("IDS_SINGLE_PHASE_HIGH_SPEED_COUNTER");
                            specialInputList[2] = xmlResourceManager.GetMLString("IDS_CATCH_INPUT");
                            specialInputList[3] = xmlResourceManager.GetMLString("IDS_INTERRUPT_INPUT");
                            specialInputList[4] = xmlResourceManager.GetMLString("IDS_FREQUENCY_MEASUREMENT");
                        }
                        break;
                }
            }
            else
            {
                // Other models size the array first: four entries for ladder and five otherwise,
                // so frequency measurement sits at index 3 or 4.
                specialInputList = GlobalFunctions.ProgramType == FT1AProgramType.LadderDiagram ? new string[4] : new string[5];
                switch (group)
                {
                    // Groups 1 and 3, and any unlisted value, show the two/single-phase HSC text
                    // at index 1; groups 2, 4, 5 and 6 show single-phase.
                    case FT1ADialogParameters.SpecialInputGroupNo.Group1:
                    case FT1ADialogParameters.SpecialInputGroupNo.Group3:
                    default:
                        specialInputList[0] = xmlResourceManager.GetMLString("IDS_NORMAL_INPUT");
                        specialInputList[1] = xmlResourceManager.GetMLString("IDS_TWO_SINGLE_PHASE_HIGH_SPEED_COUNTER");
                        specialInputList[2] = xmlResourceManager.GetMLString("IDS_CATCH_INPUT");
                        if (GlobalFunctions.ProgramType == FT1AProgramType.LadderDiagram)
                        {
                            specialInputList[3] = xmlResourceManager.GetMLString("IDS_FREQUENCY_MEASUREMENT");
                        }
                        else
                        {
                            specialInputList[3] = xmlResourceManager.GetMLString("IDS_INTERRUPT_INPUT");
                            specialInputList[4] = xmlResourceManager.GetMLString("IDS_FREQUENCY_MEASUREMENT");
                        }
                        break;

                    case FT1ADialogParameters.SpecialInputGroupNo.Group2:
                    case FT1ADialogParameters.SpecialInputGroupNo.Group4:
                    case FT1ADialogParameters.SpecialInputGroupNo.Group5:
                    case FT1ADialogParameters.SpecialInputGroupNo.Group6:
                        specialInputList[0] = xmlResourceManager.GetMLString("IDS_NORMAL_INPUT");
                        specialInputList[1] = xmlResourceManager.GetMLString("IDS_SINGLE_PHASE_HIGH_SPEED_COUNTER");
                        specialInputList[2] = xmlResourceManager.GetMLString("IDS_CATCH_INPUT");
                        if (GlobalFunctions.ProgramType == FT1AProgramType.LadderDiagram)
                        {
                            specialInputList[3] = xmlResourceManager.GetMLString("IDS_FREQUENCY_MEASUREMENT");
                        }
                        else
                        {
                            specialInputList[3] = xmlResourceManager.GetMLString("IDS_INTERRUPT_INPUT");
                            specialInputList[4] = xmlResourceManager.GetMLString("IDS_FREQUENCY_MEASUREMENT");
                        }
                        break;
                }
            }

            return specialInputList;
        }

        /// <summary>
        /// Keeps a partner combo in step with the special input code of group 0 or 2. Other group
        /// IDs match no case and change nothing. An HSC code with the reset bit set locks the
        /// partner to one entry. A clear reset bit unlocks it, and any other code rebuilds its list
        /// in place.
        /// </summary>
        public void UpdateSpecialInputComboBox(byte[] arrInputFunction, int groupID, int specialInput)
        {
            switch (groupID)
            {
                case 0:
                case 2:
                    string[] arrSpecialInputCombo = new string[1];
                    // The partner's list is always built from group 2's entries, for both
                    // CmbGroup2 and CmbGroup4.
                    string[] arrSpecialInputCombo2 = CreateSpecialInputCombo(FT1ADialogParameters.SpecialInputGroupNo.Group2);

                    // Group 0 drives CmbGroup2 and group 2 drives CmbGroup4.
                    ComboBoxEx cmbGroup = (groupID == 0) ? fasDialog.CmbGroup2 : fasDialog.CmbGroup4;
                    
                    // Low four bits 0x02 or 0x03 are the codes ShowFT1AHSCDialog writes for HSC;
                    // the mask ignores the 0x40 flag. Only this branch reads arrInputFunction[0].
                    if ((specialInput & 0x0f) == 0x02 || (specialInput & 0x0f) == 0x03)
                    {
                        if ((arrInputFunction[0] & 0x80) == 0x80)   //Reset input is to use
                        {
                            // The partner is reduced to one entry naming the owning group as
                            // groupID + 1, for example 1 for group 0, and disabled so it cannot be
                            // changed.
                            cmbGroup.Items.Clear();
                            string resetInputMessage = string.Format(xmlResourceManager.GetMLString("IDS_RESET_INPUT_FOR_GROUP"), (groupID + 1).ToString());
                            arrSpecialInputCombo[0] = resetInputMessage;
                            Utility.AddItemsToComboBox(cmbGroup, arrSpecialInputCombo);
                            cmbGroup.Enabled = false;
                        }
                        else if ((arrInputFunction[0] & 0x80) == 0x00 && cmbGroup.Enabled == false)
                        {
                            // Only a partner that is still locked is rebuilt and enabled, and its
                            // previous selection is not put back. An enabled partner is left
                            // untouched.
                            cmbGroup.Items.Clear();
                            Utility.AddItemsToComboBox(cmbGroup, arrSpecialInputCombo2);
                            cmbGroup.Enabled = true;
                        }
                    }
                    else
                    {
                        if (groupID == 0)
                        {                            
                            // For any other code the partner's list is rebuilt with its index
                            // restored. Its change handler is detached meanwhile, so clearing and
                            // restoring do not run the group 2 or group 4 logic.
                            fasDialog.CmbGroup2.SelectedIndexChanged -= new EventHandler(cmbGroup2_SelectedIndexChanged);
                        }
                        else if(groupID == 2)
                        {                           
                            fasDialog.CmbGroup4.SelectedIndexChanged -= new EventHandler(cmbGroup4_SelectedIndexChanged);
                        }
                        int selectedIndex = cmbGroup.SelectedIndex;
                        cmbGroup.Items.Clear();
                        Utility.AddItemsToComboBox(cmbGroup, arrSpecialInputCombo2);
                        cmbGroup.Enabled = true;
                        // The saved index is restored after the rebuild; -1 leaves no selection.
                        cmbGroup.SelectedIndex = selectedIndex;
                        if (groupID == 0)
                        {
                            fasDialog.CmbGroup2.SelectedIndexChanged += new EventHandler(cmbGroup2_SelectedIndexChanged);
                        }
                        else if (groupID == 2)
                        {
                            fasDialog.CmbGroup4.SelectedIndexChanged += new EventHandler(cmbGroup4_SelectedIndexChanged);
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Update Filter Value to Default
        /// </summary>
        /// <param name="index"></param>
        /// <param name="nextValue"></param>
        public void UpdateFilterValueToDefault(int index, String nextValue)
        {
            // A row switched to the digital entry gets filter 3 and any other type gets 10. The
            // comparison is against the localized text, so nextValue must be the displayed string.
            string resourceString = xmlResourceManager.GetMLString("INPUT_SETTING_DIGITAL_01");
            fasDialog.GridViewADInput.Rows[index].Cells[2].Value = ((nextValue == resourceString) ? 3 : 10);
        }

        /// <summary>
        /// Update SignalType Value to Default
        /// </summary>
        /// <param name="index"></param>
        /// <param name="nextValue"></param>
        public void UpdateSignalTypeValueToDefault(int index, String nextValue)
        {
            // Digital clears the signal type cell to an empty string; any other type sets the
            // first signal type entry.
            string whichtype = xmlResourceManager.GetMLString("INPUT_SETTING_DIGITAL_01");
            fasDialog.GridViewADInput.Rows[index].Cells[3].Value = (nextValue == whichtype ? "" : xmlResourceManager.GetMLString("SIGNALTYPE_0"));
        }

        /// <summary>
        /// Reloads the signal type choices of one row when isEditable is set. A cell already
        /// holding exactly two items is left alone. Otherwise its items are replaced by the two
        /// signal types with the value on the first, and any empty entries are then removed.
        /// </summary>
        public void FillSignalTypeData(bool isEditable, int rownumber)
        {
            if (isEditable)
            {
                // Any exception, such as a row number out of range or a cell that is not a combo,
                // is swallowed, and the cell stays in whatever state it had reached.
                try
                {
                    // The item count is read before the refresh and reload and decides whether the
                    // cell is touched at all.
                    int itemcount = ((DataGridViewComboBoxCell)fasDialog.GridViewADInput.Rows[rownumber].Cells[3]).Items.Count;
                    fasDialog.GridViewADInput.Refresh();
                    string[] arraySignalType = new string[]
                    {
                        xmlResourceManager.GetMLString("SIGNALTYPE_0"),
                        xmlResourceManager.GetMLString("SIGNALTYPE_1"),
                    };
                    // The items are cleared and reloaded only when the cell did not already hold
                    // exactly two; otherwise the existing items and value are kept.
                    if(itemcount!=2)
                    {
                        ((DataGridViewComboBoxCell)fasDialog.GridViewADInput.Rows[rownumber].Cells[3]).Items.Clear();
                        // This loop runs exactly once: it adds the two entries and sets the value
                        // to the first.
                        for (int i = 0; i < 1; i++)
                        {
                            ((DataGridViewComboBoxCell)fasDialog.GridViewADInput.Rows[rownumber].Cells[3]).Items.AddRange(arraySignalType);
                            ((DataGridViewComboBoxCell)fasDialog.GridViewADInput.Rows[rownumber].Cells[3]).Value = arraySignalType[0];
                        }

                        // The count is read again after the reload, and any entry whose text is
                        // empty is then removed.
                        itemcount = ((DataGridViewComboBoxCell)fasDialog.GridViewADInput.Rows[rownumber].Cells[3]).Items.Count;
                        for (int i = 0; i < itemcount; i++)
                        {
                            if (Convert.ToString(((DataGridViewComboBoxCell)fasDialog.GridViewADInput.Rows[rownumber].Cells[3]).Items[i]) == string.Empty)
                            {
                                ((DataGridViewComboBoxCell)fasDialog.GridViewADInput.Rows[rownumber].Cells[3]).Items.RemoveAt(i);
                            }
                        }
                    }
                }
                catch
                {

                }
            }
        }
        
        /// <summary>
        /// Makes the control a tab stop as well as setting its position, so controls that were not
        /// tab stops join the order.
        /// </summary>
        public void SetTabIndex(Control control, int index)
        {
            control.TabStop = true;
            control.TabIndex = index;
        }
    }
}
