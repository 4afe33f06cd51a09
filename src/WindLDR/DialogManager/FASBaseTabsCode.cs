/*
 * Runs the shared tab logic of a function area settings form through an IFASBaseTabs view. The
 * form wires its control events to the public handlers here, which forward to protected virtual
 * methods that set Enabled, Visible and Text on the view's controls. InitialiseFormControls must
 * run from the form's Load before any group combo handler: it creates the four HSC parameter
 * arrays those handlers index when PLC.IsFc5aBook holds, and it fills the combos and labels to
 * match GlobalFunctions.PLCType. A group combo change enables that group's change button and goes
 * through the button click path, which detaches the combo's own handler while it raises the
 * matching OnBtnChangeGroupNClickEvent to a subscriber. The Show*Dialog methods run modal option
 * dialogs, then either store the new combo index in the caller's ref variable or set the combo
 * back to the last accepted one.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using WindLDR.DataClasses.PLCs;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Enums;
using WindLDR.CommonInterfaces.TagManager;

namespace WindLDR.DialogManager
{
    /// <summary>
    /// The four delegate types share the standard (object, EventArgs) shape, and each one types one
    /// of the four group change button events declared below.
    /// </summary>
    public delegate void OnBtnChangeGroup1ClickDelegate(object sender, EventArgs e);
    public delegate void OnBtnChangeGroup2ClickDelegate(object sender, EventArgs e);
    public delegate void OnBtnChangeGroup3ClickDelegate(object sender, EventArgs e);
    public delegate void OnBtnChangeGroup4ClickDelegate(object sender, EventArgs e);
    /// <summary>
    /// Holds the logic behind the shared tabs apart from the form itself, and reaches every control
    /// through the IFASBaseTabs view given to the constructor.
    /// </summary>
    public class FASBaseTabsCode
    {

        #region Class Variables

        /// <summary>
        /// The view whose controls every handler reads and writes. It is set once in the
        /// constructor and used without checks, so it must not be null.
        /// </summary>
        private IFASBaseTabs        fasDialog       = null;
        /// <summary>
        /// Source of every localized string, looked up by key through GetMLString, for example
        /// "IDS_NONE" for a disabled stop or reset input box.
        /// </summary>
        private XMLResourceManager  xmlResourceManager = XMLResourceManager.Default;

        #endregion Class Variables

        #region Event Handlers

        #region Event Declarations
        /// <summary>
        /// Each of these four events is raised by the matching OnbtnChangeGroupN_Click while that
        /// group's combo handler is detached. A subscriber can therefore change the combo selection
        /// without re-entering the selection handler.
        /// </summary>
        public event OnBtnChangeGroup1ClickDelegate     OnBtnChangeGroup1ClickEvent;
        public event OnBtnChangeGroup2ClickDelegate     OnBtnChangeGroup2ClickEvent;
        public event OnBtnChangeGroup3ClickDelegate     OnBtnChangeGroup3ClickEvent;
        public event OnBtnChangeGroup4ClickDelegate     OnBtnChangeGroup4ClickEvent;
        #endregion Event Declarations

        #region Control Event Handlers

        #region Tab 1 Event Handlers
        /// <summary>
        /// The public handlers in this region are what the form wires to its controls. Each one
        /// forwards to a protected virtual method, so a derived class can override the behaviour
        /// without rewiring the controls.
        /// </summary>
        public void chkBoxUseStopInput_CheckedChanged(object sender, EventArgs e)
        {
            OnChkBoxUseStopInput_CheckedChanged(sender);
        }

        public void chkBoxUseResetInput_CheckedChanged(object sender, EventArgs e)
        {
            OnChkBoxUseResetInput_CheckedChanged(sender);
        }

        public void chkUserTimerInterrupt_CheckedChanged(object sender, EventArgs e)
        {
            OnChkUserTimerInterrupt_CheckedChanged(sender, e);
        }
        #endregion Tab 1 Event Handlers

        #region Tab 2 Event Handlers
        /// <summary>
        /// Clear and Keep both go to the KeepRange handler, so any change in the internal relay
        /// radio group checks again which range controls are shown.
        /// </summary>
        public void rBtnInternalRelayClear_CheckedChanged(object sender, EventArgs e)
        {
            rBtnInternalRelayKeepRange_CheckedChanged(sender, e);
        }
        public void rBtnInternalRelayKeep_CheckedChanged(object sender, EventArgs e)
        {
            rBtnInternalRelayKeepRange_CheckedChanged(sender, e);
        }
        /// <summary>
        /// Visibility comes from the KeepRange button alone. Selecting it shows the start and end
        /// boxes, their pick buttons and the "through" label, and selecting Clear or Keep hides all
        /// five.
        /// </summary>
        public void rBtnInternalRelayKeepRange_CheckedChanged(object sender, EventArgs e)
        {
            fasDialog.BtnRelayStartRange.Visible = fasDialog.RBtnInternalRelayKeepRange.Checked;
            fasDialog.BtnRelayEndRange.Visible = fasDialog.RBtnInternalRelayKeepRange.Checked;
            fasDialog.TxtRelayStartRange.Visible = fasDialog.RBtnInternalRelayKeepRange.Checked;
            fasDialog.LblThroughRelay.Visible = fasDialog.RBtnInternalRelayKeepRange.Checked;
            fasDialog.TxtRelayEndRange.Visible = fasDialog.RBtnInternalRelayKeepRange.Checked;
        }

        /// <summary>
        /// Shift registers follow the same pattern: Clear and Keep route to the KeepRange handler,
        /// which owns the range control visibility.
        /// </summary>
        public void rBtnShiftRegisterClear_CheckedChanged(object sender, EventArgs e)
        {
            rBtnShiftRegisterKeepRange_CheckedChanged(sender, e);
        }
        public void rBtnShiftRegisterKeep_CheckedChanged(object sender, EventArgs e)
        {
            rBtnShiftRegisterKeepRange_CheckedChanged(sender, e);
        }
        /// <summary>
        /// The five shift register range controls are shown only while RBtnShiftRegisterKeepRange
        /// is checked.
        /// </summary>
        public void rBtnShiftRegisterKeepRange_CheckedChanged(object sender, EventArgs e)
        {
            fasDialog.BtnShiftRegStartRange.Visible = fasDialog.RBtnShiftRegisterKeepRange.Checked;
            fasDialog.BtnShiftRegEndRange.Visible = fasDialog.RBtnShiftRegisterKeepRange.Checked;
            fasDialog.TxtShiftRegStartRange.Visible = fasDialog.RBtnShiftRegisterKeepRange.Checked;
            fasDialog.LblThroughShiftReg.Visible = fasDialog.RBtnShiftRegisterKeepRange.Checked;
            fasDialog.TxtShiftRegEndRange.Visible = fasDialog.RBtnShiftRegisterKeepRange.Checked;
        }

        /// <summary>
        /// For counters the range option is ClearRange, so Keep and Clear both route to that
        /// handler instead.
        /// </summary>
        public void rBtnCounterKeep_CheckedChanged(object sender, EventArgs e)
        {
            rBtnCounterClearRange_CheckedChanged(sender, e);
        }
        public void rBtnCounterClear_CheckedChanged(object sender, EventArgs e)
        {
            rBtnCounterClearRange_CheckedChanged(sender, e);
        }
        /// <summary>
        /// The counter start and end boxes, their pick buttons and the label between them follow
        /// RBtnCounterClearRange.Checked.
        /// </summary>
        public void rBtnCounterClearRange_CheckedChanged(object sender, EventArgs e)
        {
            fasDialog.BtnCounterStartRange.Visible = fasDialog.RBtnCounterClearRange.Checked;
            fasDialog.BtnCounterEndRange.Visible = fasDialog.RBtnCounterClearRange.Checked;
            fasDialog.TxtCounterStartRange.Visible = fasDialog.RBtnCounterClearRange.Checked;
            fasDialog.LblThroughCounter.Visible = fasDialog.RBtnCounterClearRange.Checked;
            fasDialog.TxtCounterEndRange.Visible = fasDialog.RBtnCounterClearRange.Checked;
        }

        /// <summary>
        /// Data registers use the counter layout: Keep and Clear route to the ClearRange handler.
        /// </summary>
        public void rBtnDataRegisterKeep_CheckedChanged(object sender, EventArgs e)
        {
            rBtnDataRegisterClearRange_CheckedChanged(sender, e);
        }
        public void rBtnDataRegisterClear_CheckedChanged(object sender, EventArgs e)
        {
            rBtnDataRegisterClearRange_CheckedChanged(sender, e);
        }
        /// <summary>
        /// The five data register range controls are visible only while the ClearRange option is
        /// selected.
        /// </summary>
        public void rBtnDataRegisterClearRange_CheckedChanged(object sender, EventArgs e)
        {
            fasDialog.BtnDataRegStartRange.Visible = fasDialog.RBtnDataRegisterClearRange.Checked;
            fasDialog.BtnDataRegEndRange.Visible = fasDialog.RBtnDataRegisterClearRange.Checked;
            fasDialog.TxtDataRegStartRange.Visible = fasDialog.RBtnDataRegisterClearRange.Checked;
            fasDialog.LblThroughDataReg.Visible = fasDialog.RBtnDataRegisterClearRange.Checked;
            fasDialog.TxtDataRegEndRange.Visible = fasDialog.RBtnDataRegisterClearRange.Checked;
        }
        #endregion Tab 2 Event Handlers

        #region Tab 3 Event Handlers
        /// <summary>
        /// Button clicks forward to OnbtnChangeGroupN_Click. The combo selection handlers also
        /// reach that method after a change, through these same public entry points.
        /// </summary>
        public void btnChangeGroup1_Click(object sender, EventArgs e)
        {
            OnbtnChangeGroup1_Click(sender, e);
        }

        public void btnChangeGroup2_Click(object sender, EventArgs e)
        {
            OnbtnChangeGroup2_Click(sender, e);
        }

        public void btnChangeGroup3_Click(object sender, EventArgs e)
        {
            OnbtnChangeGroup3_Click(sender, e);
        }

        public void btnChangeGroup4_Click(object sender, EventArgs e)
        {
            OnbtnChangeGroup4_Click(sender, e);
        }

        /// <summary>
        /// These entry points are what OnbtnChangeGroupN_Click removes and re-adds on the combo's
        /// SelectedIndexChanged. They must stay the methods the form subscribes, or the temporary
        /// detach will not match them.
        /// </summary>
        public void cmbGroup1_SelectedIndexChanged(object sender,System.EventArgs e)
        {
            OnCmbGroup1_SelectedIndexChanged(sender,e);
        }

        public void cmbGroup2_SelectedIndexChanged(object sender,System.EventArgs e)
        {
            OnCmbGroup2_SelectedIndexChanged(sender,e);
        }

        public void cmbGroup3_SelectedIndexChanged(object sender,System.EventArgs e)
        {
            OnCmbGroup3_SelectedIndexChanged(sender,e);
        }

        public void cmbGroup4_SelectedIndexChanged(object sender,System.EventArgs e)
        {
            OnCmbGroup4_SelectedIndexChanged(sender,e);
        }
        #endregion Tab 3 Event Handlers

        #endregion Control Event Handlers

        #region OnEvent Handlers

        #region Tab 1 OnEvent Handlers
        /// <summary>
        /// Sets the Text of the Stop I/P Textbox.
        /// </summary>
        /// <param name="sender"></param>
        protected virtual void OnChkBoxUseStopInput_CheckedChanged(object sender)
        {
            // Checking the box empties the text, so a value typed earlier is lost on each switch
            // from off to on. The checked branch restores ControlText but leaves BackColor as the
            // unchecked branch set it.
            if (fasDialog.ChkBoxUseStopInput.Checked)
            {
                fasDialog.TxtStopInput.Text = string.Empty;
                fasDialog.TxtStopInput.Enabled = true;
                fasDialog.BtnStopInput.Enabled = true;
                fasDialog.TxtStopInput.ForeColor = System.Drawing.SystemColors.ControlText;
            }
            else
            {
                // When unchecked, the box shows the localized "none" text, and both the box and
                // its pick button are disabled. The text takes the Control system colour instead
                // of ControlText on a white background.
                fasDialog.TxtStopInput.Text  = xmlResourceManager.GetMLString("IDS_NONE");
                fasDialog.TxtStopInput.Enabled = false ;
                fasDialog.BtnStopInput.Enabled = false;
                fasDialog.TxtStopInput.BackColor = Color.White;
                fasDialog.TxtStopInput.ForeColor = System.Drawing.SystemColors.Control;
            }
        }

        /// <summary>
        /// Sets the Text of the Reset I/P Textbox.
        /// </summary>
        /// <param name="sender"></param>
        protected virtual void OnChkBoxUseResetInput_CheckedChanged(object sender)
        {
            // Works like the stop input handler for the reset input box and its button, including
            // clearing the text each time the box is checked.
            if (fasDialog.ChkBoxUseResetInput.Checked)
            {
                fasDialog.TxtResetInput.Text = string.Empty;
                fasDialog.TxtResetInput.Enabled = true;
                fasDialog.BtnResetInput.Enabled = true;
                fasDialog.TxtResetInput.ForeColor = System.Drawing.SystemColors.ControlText;
            }
            else
            {
                fasDialog.TxtResetInput.Text = xmlResourceManager.GetMLString("IDS_NONE");
                fasDialog.TxtResetInput.Enabled = false;
                fasDialog.BtnResetInput.Enabled = false;
                fasDialog.TxtResetInput.BackColor = Color.White;
                fasDialog.TxtResetInput.ForeColor = System.Drawing.SystemColors.Control;
            }
        }

        /// <summary>
        /// Event handler for the check box value change.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void OnChkUserTimerInterrupt_CheckedChanged(object sender, EventArgs e)
        {
            // The interval label and the numeric box are enabled only while the timer interrupt
            // box is checked. Their visibility is set separately by ShowTimerInterruptControls, so
            // hidden controls can still be enabled.
            if (!fasDialog.ChkUserTimerInterrupt.Checked)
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
        #endregion Tab 1 OnEvent Handlers

        #region Tab 3 OnEvent Handlers
        /// <summary>
        /// Removing and re-adding the combo handler around the event stops a subscriber's change to
        /// CmbGroup1.SelectedIndex, such as the rollback in the Show*Dialog methods, from running
        /// OnCmbGroup1_SelectedIndexChanged again and calling back into this method. Removal
        /// matches by target and method, so it only takes effect if the form subscribed this
        /// instance's cmbGroup1_SelectedIndexChanged. The event is invoked directly, so a
        /// subscriber must be attached, and if that subscriber throws, the handler is not
        /// reattached.
        /// </summary>
        protected virtual void OnbtnChangeGroup1_Click(object sender, EventArgs e)
        {
            // While the group's change button is hidden, both real clicks and calls made from the
            // combo handler return here without raising any event.
            if (!fasDialog.BtnChangeGroup1.Visible)
                return;

            // Temporarily remove the selectedindexchanged event
            fasDialog.CmbGroup1.SelectedIndexChanged -= new EventHandler(this.cmbGroup1_SelectedIndexChanged);

            // Change the selection when the button is clicked and call the corresponding event handler
            this.OnBtnChangeGroup1ClickEvent(sender, e);

            // Restore the group1 cmb box selectedindexchanged event        
            fasDialog.CmbGroup1.SelectedIndexChanged +=new EventHandler(this.cmbGroup1_SelectedIndexChanged);
        }

        /// <summary>
        /// Uses the same detach, raise and reattach sequence as group 1, applied to CmbGroup2 and
        /// OnBtnChangeGroup2ClickEvent.
        /// </summary>
        protected virtual void OnbtnChangeGroup2_Click(object sender, EventArgs e)
        {
            if (!fasDialog.BtnChangeGroup2.Visible)
                return;

            // Temporarily remove the selectedindexchanged event
            fasDialog.CmbGroup2.SelectedIndexChanged -= new EventHandler(this.cmbGroup2_SelectedIndexChanged);

            // Change the selection when the button is clicked and call the corresponding event handler
            this.OnBtnChangeGroup2ClickEvent(sender, e);

            // Restore the group2 cmb box selectedindexchanged event
            fasDialog.CmbGroup2.SelectedIndexChanged += new EventHandler(this.cmbGroup2_SelectedIndexChanged);
        }

        /// <summary>
        /// Uses the same detach, raise and reattach sequence as group 1, applied to CmbGroup3 and
        /// OnBtnChangeGroup3ClickEvent.
        /// </summary>
        protected virtual void OnbtnChangeGroup3_Click(object sender, EventArgs e)
        {
            if (!fasDialog.BtnChangeGroup3.Visible)
                return;

            // Temporarily remove the selectedindexchanged event
            fasDialog.CmbGroup3.SelectedIndexChanged -= new EventHandler(this.cmbGroup3_SelectedIndexChanged);

            // Change the selection when the button is clicked and call the corresponding event handler
            this.OnBtnChangeGroup3ClickEvent(sender, e);

            // Restore the group3 comboboxes selectedindexchanged event         
            fasDialog.CmbGroup3.SelectedIndexChanged += new EventHandler(this.cmbGroup3_SelectedIndexChanged);
        }

        /// <summary>
        /// Uses the same detach, raise and reattach sequence as group 1, applied to CmbGroup4 and
        /// OnBtnChangeGroup4ClickEvent.
        /// </summary>
        protected virtual void OnbtnChangeGroup4_Click(object sender, EventArgs e)
        {
            if (!fasDialog.BtnChangeGroup4.Visible)
                return;

            // Temporarily remove the selectedindexchanged event
            fasDialog.CmbGroup4.SelectedIndexChanged -= new EventHandler(this.cmbGroup4_SelectedIndexChanged);

            // Change the selection when the button is clicked and call the corresponding event handler
            this.OnBtnChangeGroup4ClickEvent(sender, e);

            // Restore the group4 comboboxes selectedindexchanged event        
            fasDialog.CmbGroup4.SelectedIndexChanged += new EventHandler(this.cmbGroup4_SelectedIndexChanged);
        }

        /// <summary>
        /// ComboBox1 Selection changed EventHandler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public virtual void OnCmbGroup1_SelectedIndexChanged(object sender,System.EventArgs e)
        {
            byte bFunction = 0;

            // On FC5A book PLCs the byte is read from ListHscParameters slot 0. That slot exists
            // only after InitialiseLists has added its four arrays; before that, the index throws.
            // Other PLCs read ArrInputFunction[0] instead.
            if (PLC.IsFc5aBook(GlobalFunctions.PLCType))
            {
                bFunction = fasDialog.ListHscParameters[0][0];
            }
            else
            {
                bFunction = fasDialog.ArrInputFunction[0];
            }

            // Index 0 leaves the change button disabled. Any other index enables the button and
            // runs the click path at once, so the group's change event is raised without the user
            // pressing the button. An index of -1 (no selection) also lands in the default branch.
            switch (fasDialog.CmbGroup1.SelectedIndex)
            {
                case 0://None
                    fasDialog.BtnChangeGroup1.Enabled = false;
                    break;
                case 1: //"Normal" input selected
                    fasDialog.BtnChangeGroup1.Enabled = true;
                    btnChangeGroup1_Click(sender, e);
                    break;
                case 2://  "High Speed Counter"
                    if ((bFunction & 0x03) == 0x00 || ((bFunction & 0x03) == 0x03))
                    {
                        bFunction &= 0xFC;
                        bFunction |= 0x02;
                    }
                    fasDialog.BtnChangeGroup1.Enabled = true;
                    btnChangeGroup1_Click(sender, e);
                    break;
                case 3://"Catch Input" or  "FC5-A Series Book Format" 
                default:
                    if ((bFunction & 0x03) == 0x00) 
                        bFunction |= 0x02;
                    fasDialog.BtnChangeGroup1.Enabled = true;
                    btnChangeGroup1_Click(sender, e);
                    break;

            }
            // Applies the index-0 disable again after the switch. If the subscriber set the combo
            // back to 0 during the click path, the detached handler did not run, so the button
            // state is corrected here.
            if (fasDialog.CmbGroup1.SelectedIndex == 0)
            {
                fasDialog.BtnChangeGroup1.Enabled = false;
            }

            // Stored on the view after the click path has run, so the value reflects any rollback
            // made during the event rather than the index that started this handler.
            fasDialog.IndexOfGroup1Combo = fasDialog.CmbGroup1.SelectedIndex;
        }

        /// <summary>
        /// ComboBox2 Selection changed EventHandler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public virtual void OnCmbGroup2_SelectedIndexChanged(object sender,System.EventArgs e)
        {
            // Group 2 follows the group 1 handler step by step, using slot 1 of the HSC parameter
            // list or of ArrInputFunction.
            byte bFunction = 0;

            if (PLC.IsFc5aBook(GlobalFunctions.PLCType))
            {
                bFunction = fasDialog.ListHscParameters[1][0];
            }
            else
            {
                bFunction = fasDialog.ArrInputFunction[1];
            }

            // Index 0 disables the change button; any other index, including -1, enables it and
            // raises the group 2 event through the click path.
            switch (fasDialog.CmbGroup2.SelectedIndex)
            {
                case 0://None
                    fasDialog.BtnChangeGroup2.Enabled = false;
                    break;
                case 1: //"Normal" input selected
                    bFunction &= 0xEF;					
                    fasDialog.BtnChangeGroup2.Enabled = true;
                    btnChangeGroup2_Click(sender, e);
                    break;
                case 2://  "High Speed Counter"
                    if ((bFunction & 0x03) == 0x00 || ((bFunction & 0x03) == 0x03))
                    {
                        bFunction &= 0xFC;
                        bFunction |= 0x02;
                    }
                    fasDialog.BtnChangeGroup2.Enabled = true;
                    btnChangeGroup2_Click(sender, e);
                    break;

                case 3://"Catch Input" or  "Interrupt Input (Positive Logic)" "Interrupt Input (Negative Logic)"
                default:
                    if ((bFunction & 0x03) == 0x00) 
                        bFunction |= 0x02;
                    fasDialog.BtnChangeGroup2.Enabled = true;
                    btnChangeGroup2_Click(sender, e);
                    break;

            }
            // This disable runs again in case the event subscriber moved CmbGroup2 back to index 0
            // while its handler was detached.
            if (fasDialog.CmbGroup2.SelectedIndex == 0)
            {
                fasDialog.BtnChangeGroup2.Enabled = false;
            }

            fasDialog.IndexOfGroup2Combo = fasDialog.CmbGroup2.SelectedIndex;
        }

        /// <summary>
        /// ComboBox3 Selection changed EventHandler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public virtual void OnCmbGroup3_SelectedIndexChanged(object sender,System.EventArgs e)
        {
            // Group 3 uses slot 2 of the parameter sources and otherwise matches the group 2
            // handler.
            byte bFunction = 0;

            if (PLC.IsFc5aBook(GlobalFunctions.PLCType))
            {
                bFunction = fasDialog.ListHscParameters[2][0];
            }
            else
            {
                bFunction = fasDialog.ArrInputFunction[2];
            }

            // As in the other groups, every index except 0 enables the button and goes through
            // btnChangeGroup3_Click, which does nothing while the button is hidden.
            switch (fasDialog.CmbGroup3.SelectedIndex)
            {
                case 0://None
                    fasDialog.BtnChangeGroup3.Enabled = false;
                    break;
                case 1: //"Normal" input selected
                    bFunction &= 0xEF;
                    fasDialog.BtnChangeGroup3.Enabled = true;
                    btnChangeGroup3_Click(sender, e);
                    break;
                case 2://  "High Speed Counter"
                    if ((bFunction & 0x03) == 0x00 || ((bFunction & 0x03) == 0x03))
                    {
                        bFunction &= 0xFC;
                        bFunction |= 0x02;
                    }
                    fasDialog.BtnChangeGroup3.Enabled = true;
                    btnChangeGroup3_Click(sender, e);
                    break;
                case 3://"Catch Input" or  "Interrupt Input (Positive Logic)" "Interrupt Input (Negative Logic)"
                default:
                    if ((bFunction & 0x03) == 0x00) 
                        bFunction |= 0x02;
                    fasDialog.BtnChangeGroup3.Enabled = true;
                    btnChangeGroup3_Click(sender, e);
                    break;

            }
            if (fasDialog.CmbGroup3.SelectedIndex == 0)
            {
                fasDialog.BtnChangeGroup3.Enabled = false;
            }

            // IndexOfGroup3Combo takes whatever selection remains once the click path has
            // finished.
            fasDialog.IndexOfGroup3Combo = fasDialog.CmbGroup3.SelectedIndex;
        }

        /// <summary>
        /// ComboBox4 Selection changed EventHandler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public virtual void OnCmbGroup4_SelectedIndexChanged(object sender,System.EventArgs e)
        {
            // Group 4 uses slot 3 of the parameter sources. Its combo item list depends on the PLC
            // type chosen in SetSpecialInputComboBoxesAndUserTimerInterrupt.
            byte bFunction = 0;

            if (PLC.IsFc5aBook(GlobalFunctions.PLCType))
            {
                bFunction = fasDialog.ListHscParameters[3][0];
            }
            else
            {
                bFunction = fasDialog.ArrInputFunction[3];
            }

            // The enable and click behaviour per index matches the other three groups.
            switch (fasDialog.CmbGroup4.SelectedIndex)
            {
                case 0://None
                    fasDialog.BtnChangeGroup4.Enabled = false;
                    break;
                case 1: //"Normal" input selected
                    if ((GlobalFunctions.PLCType == EnumPLCTypes.FC5A_C10R2) ||
                        GlobalFunctions.PLCType == EnumPLCTypes.FC5A_C10R2C ||
                        GlobalFunctions.PLCType == EnumPLCTypes.FC5A_C16R2)
                    {
                        bFunction &= 0xEF;
                    }
                    fasDialog.BtnChangeGroup4.Enabled = true;
                    btnChangeGroup4_Click(sender, e);
                    break;
                case 2://  "High Speed Counter"
                    if ((bFunction & 0x03) == 0x00 || ((bFunction & 0x03) == 0x03))
                    {
                        bFunction &= 0xFC;
                        bFunction |= 0x02;
                    }
                    fasDialog.BtnChangeGroup4.Enabled = true;
                    btnChangeGroup4_Click(sender, e);
                    break;
                case 3://"Catch Input" or  "Interrupt Input (Positive Logic)" "Interrupt Input (Negative Logic)"
                default:
                    if ((bFunction & 0x03) == 0x00) 
                        bFunction |= 0x02;
                    fasDialog.BtnChangeGroup4.Enabled = true;
                    btnChangeGroup4_Click(sender, e);
                    break;

            }
            if (fasDialog.CmbGroup4.SelectedIndex == 0)
            {
                fasDialog.BtnChangeGroup4.Enabled = false;
            }

            // Records the final CmbGroup4 index after any change made by the event subscriber.
            fasDialog.IndexOfGroup4Combo = fasDialog.CmbGroup4.SelectedIndex;
        }
        #endregion Tab 3 OnEvent Handlers

        #endregion OnEvent Handlers

        #endregion Event Handlers

        #region Constructor
        /// <summary>
        /// The view is captured as-is and every handler uses it, so the form must pass itself (or
        /// another non-null view) before wiring any events.
        /// </summary>
        public FASBaseTabsCode(IFASBaseTabs objDialog)
        {
            this.fasDialog = objDialog;
        }
        #endregion Constructor

        #region InitializerMethods
        /// <summary>
        /// Called in the form Load event of the FAS form, to initialize the controls with
        /// their initial values.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void InitialiseFormControls(object sender, System.EventArgs e)
        {
            // InitialiseLists runs first so the HSC parameter slots exist before anything can
            // trigger a group combo handler. The title and combos are then set before the
            // checkbox-dependent state and the tab order.
            InitialiseLists();            
            SetFormProperties(sender,e); 
            // Both checkbox handlers are called directly with the current states, so the stop and
            // reset boxes match them before display without waiting for a CheckedChanged event.
            OnChkBoxUseStopInput_CheckedChanged(sender);
            OnChkBoxUseResetInput_CheckedChanged(sender);
            // Fills the group and filter combos and shows or hides the timer interrupt controls
            // for the current PLC type.
            SetSpecialInputComboBoxesAndUserTimerInterrupt(sender, e);
            SetTabOrder();
        }

        /// <summary>
        /// Called from the InitialiseFormControls() method to initialize the lists.
        /// Initializes the ListHscParameters list.
        /// </summary>
        protected virtual void InitialiseLists()
        {
            // Clearing before adding means repeated initialisation still leaves four zeroed
            // 12-byte arrays, indexed 0 to 3 by the four group combo handlers.
            fasDialog.ListHscParameters.Clear();
            for (int nCount = 0; nCount < 4; nCount++)
            { 
                fasDialog.ListHscParameters.Add(new byte[12]); 
            }        
        }       

        /// <summary>
        /// Called from the InitialiseFormControls() method to set the form properties.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void SetFormProperties(object sender, System.EventArgs e)
        {
            // Book PLCs get a fixed localized product name in the title. Other PLCs use the enum
            // name with underscores made into hyphens, so FC5A_D32S3 gives "FC5A-D32S3 " followed
            // by the localized settings text.
            if (PLC.IsFc5aBook(GlobalFunctions.PLCType))
            {
                this.fasDialog.This.Text = xmlResourceManager.GetMLString("IDS_Valteren") + " " + xmlResourceManager.GetMLString("IDS_FunctionAreaSettings");
            }
            else
            {
                this.fasDialog.This.Text = GlobalFunctions.PLCType.ToString().Replace('_','-') + " " + xmlResourceManager.GetMLString("IDS_FunctionAreaSettings");
            }
        }

        /// <summary>
        /// Called from the InitialiseFormControls() method to set the special input comboboxes and 
        /// the user timer interupt related controls in the form.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void SetSpecialInputComboBoxesAndUserTimerInterrupt(object sender, System.EventArgs e)
        { 
            // Group 1's list names a two single-phase high speed counter. Groups 2 and 3 share a
            // list that names a single-phase counter, and group 4 uses one list or the other
            // depending on PLC type below.
            string[] GROUP1_COMBO = {xmlResourceManager.GetMLString("IDS_NORMAL_INPUT"), xmlResourceManager.GetMLString("IDS_TWO_SINGLE_PHASE_HIGH_SPEED_COUNTER"), xmlResourceManager.GetMLString("IDS_CATCH_INPUT"), xmlResourceManager.GetMLString("IDS_INTERRUPT_INPUT")};
            string[] GROUP2_GROUP3_COMBO = {xmlResourceManager.GetMLString("IDS_NORMAL_INPUT"), xmlResourceManager.GetMLString("IDS_SINGLE_PHASE_HIGH_SPEED_COUNTER"), xmlResourceManager.GetMLString("IDS_CATCH_INPUT"), xmlResourceManager.GetMLString("IDS_INTERRUPT_INPUT")}; 
            Utility.AddItemsToComboBox(fasDialog.CmbGroup1, GROUP1_COMBO);
            Utility.AddItemsToComboBox(fasDialog.CmbGroup2, GROUP2_GROUP3_COMBO);
            Utility.AddItemsToComboBox(fasDialog.CmbGroup3, GROUP2_GROUP3_COMBO);

            // One array of fourteen localized filter times, 0 ms and then 3 to 15 ms, is loaded
            // into all four input filter combos.
            string[] GROUP1_INPUT_FILTERS = { xmlResourceManager.GetMLString("IDS_0_MS"),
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
                                             xmlResourceManager.GetMLString("IDS_15_MS")};
            Utility.AddItemsToComboBox(fasDialog.CmbInputFilterGroup1, GROUP1_INPUT_FILTERS);
            Utility.AddItemsToComboBox(fasDialog.CmbInputFilterGroup2, GROUP1_INPUT_FILTERS);
            Utility.AddItemsToComboBox(fasDialog.CmbInputFilterGroup3, GROUP1_INPUT_FILTERS);
            Utility.AddItemsToComboBox(fasDialog.CmbInputFilterGroup4, GROUP1_INPUT_FILTERS);


            // The branches are tested in order, so a type for which IsFc5aBrick is true takes the
            // first branch even if it also equals one of the types named below. Only the first and
            // last branches show the timer interrupt controls.
            if (PLC.IsFc5aBrick(GlobalFunctions.PLCType))
            {
                fasDialog.GrpBoxGroup4.Text = xmlResourceManager.GetMLString("IDS_GROUP_4_I5");
                Utility.AddItemsToComboBox(fasDialog.CmbGroup4, GROUP2_GROUP3_COMBO);
                ShowTimerInterruptControls(true);
            }
            else if (GlobalFunctions.PLCType == EnumPLCTypes.FC5A_C10R2 ||
                GlobalFunctions.PLCType == EnumPLCTypes.FC5A_C10R2C ||
                GlobalFunctions.PLCType == EnumPLCTypes.FC5A_C16R2)

            {
                fasDialog.GrpBoxGroup4.Text = xmlResourceManager.GetMLString("IDS_GROUP_4_I5");
                Utility.AddItemsToComboBox(fasDialog.CmbGroup4, GROUP2_GROUP3_COMBO);
                ShowTimerInterruptControls(false);
            }
            else if (GlobalFunctions.PLCType == EnumPLCTypes.FC5A_D32S3)
            {
                fasDialog.GrpBoxGroup4.Text = xmlResourceManager.GetMLString("IDS_GROUP_4_I5_I7");
                Utility.AddItemsToComboBox(fasDialog.CmbGroup4, GROUP1_COMBO);
                ShowTimerInterruptControls(false);
            }
            else
            {
                // All remaining types get the I5 to I7 label and the group 1 style list, and the
                // timer interrupt controls are shown.
                fasDialog.GrpBoxGroup4.Text = xmlResourceManager.GetMLString("IDS_GROUP_4_I5_I7");
                Utility.AddItemsToComboBox(fasDialog.CmbGroup4, GROUP1_COMBO);
                ShowTimerInterruptControls(true);
            }

            // Only FC5A_C10R2 gets the I4 to I5 text for the other-inputs label; every other type
            // gets I4 to I7.
            if (GlobalFunctions.PLCType == EnumPLCTypes.FC5A_C10R2)
                fasDialog.LblGroup4Others.Text = xmlResourceManager.GetMLString("IDS_GROUP4_I4_I5");                
            else
                fasDialog.LblGroup4Others.Text = xmlResourceManager.GetMLString("IDS_GROUP4_I4_I7");    

        }

        /// <summary>
        /// Sets the visibility of the header, checkbox, interval label and both containers
        /// together. Enabled and Checked are left to OnChkUserTimerInterrupt_CheckedChanged.
        /// </summary>
        private void ShowTimerInterruptControls(bool visible)
        {
            fasDialog.LblTimerInterruptHeader.Visible = visible;
            fasDialog.UseTimerInterruptContainer.Visible = visible;
            fasDialog.ChkUserTimerInterrupt.Visible = visible;
            fasDialog.LblInterval.Visible = visible;
            fasDialog.NudTimerIntervalContainer.Visible = visible;
        }
        #endregion InitializerMethods

        #region Data validation and Input-Output options dialog show functions
        /// <summary>
        /// Shows the Catch Input Dialog.
        /// </summary>
        /// <param name="inputFunction"></param>
        /// <param name="cmbGroup"></param>
        /// <param name="indexOfGroupCombo"></param>
        public void ShowCatchInputInterruptDialog(ref byte inputFunction, ComboBox cmbGroup, ref int indexOfGroupCombo)
        {
            // The dialog starts from the current function byte and the combo's current index. Its
            // result is read back from the dialog's inputFunction after it closes.
            CatchInputDialog objCatchInputOptionDialog = new CatchInputDialog(inputFunction, cmbGroup.SelectedIndex);
            DialogResult eUserSelection = objCatchInputOptionDialog.ShowDialog();

            // Only OK copies the byte back through the ref parameter and accepts the current
            // selection as the group's index. Cancel or closing the dialog in any other way keeps
            // the old byte.
            if (eUserSelection == DialogResult.OK)
            {
                inputFunction = objCatchInputOptionDialog.inputFunction;
                indexOfGroupCombo = cmbGroup.SelectedIndex;
            }
            else
            {
                // Setting SelectedIndex raises the combo's SelectedIndexChanged. This rollback
                // does not re-enter the selection handler only when it runs while
                // OnbtnChangeGroupN_Click has that handler detached.
                cmbGroup.SelectedIndex = indexOfGroupCombo;
            }        
        }

        /// <summary>
        /// Shows the Valteren HSC Dialog.
        /// </summary>
        /// <param name="inputFunction"></param>
        /// <param name="indexOfArrHSCOutput"></param>
        /// <param name="indexOfGroupCombo"></param>
        /// <param name="cmbGroup"></param>
        public void ShowValterenHSCDialog(ref byte inputFunction, int indexOfArrHSCOutput, ref int indexOfGroupCombo, ComboBox cmbGroup, int nSwitch, ITagProvider tagManager)
        {
            // Any exception raised while building, showing or reading the dialog, including an
            // indexOfArrHSCOutput outside ArrHscOutput, is shown in a message box. In that case
            // the combo selection and the ref index stay as they were.
            try
            {
                // The dialog gets the current function byte, the HSC output entry for this group,
                // nSwitch and the tag provider. nSwitch and the tag provider are passed on
                // unchanged.
                HighSpeedCounterSettingsDialog ValterenInputOptionDialog = new HighSpeedCounterSettingsDialog(inputFunction,
                                                                                                             fasDialog.ArrHscOutput[indexOfArrHSCOutput],
                                                                                                             nSwitch,
                                                                                                             tagManager);
                DialogResult eUserSelection = ValterenInputOptionDialog.ShowDialog();

                // On OK, the function byte is written through the ref parameter, and the group's
                // ArrHscOutput entry is replaced with the dialog's hscOutput. The selected index
                // then becomes the accepted one.
                if (eUserSelection == DialogResult.OK)
                {
                    inputFunction = ValterenInputOptionDialog.inputFunction;
                    fasDialog.ArrHscOutput[indexOfArrHSCOutput] = ValterenInputOptionDialog.hscOutput;
                    indexOfGroupCombo = cmbGroup.SelectedIndex;
                }
                else
                {
                    // A non-OK result puts the combo back to the last accepted index, with the
                    // same re-entry condition as in ShowCatchInputInterruptDialog.
                    cmbGroup.SelectedIndex = indexOfGroupCombo;
                }
            }
            catch (Exception objException)
            {
                MessageBox.Show(objException.Message);
            }
        }

        /// <summary>
        /// Shows the FC5A Book HSC Settings Dialog..
        /// </summary>
        /// <param name="arrInputFunction"></param>
        /// <param name="indexOfGroupCombo"></param>
        /// <param name="cmbGroup"></param>
        /// <param name="groupID"></param>
        public void ShowFC5ABookHSCDialog(byte[] arrInputFunction, ref int indexOfGroupCombo, ComboBox cmbGroup, int groupID)
        {
            // Errors from creating or showing the book HSC dialog are reported in a message box
            // and leave the ref index untouched.
            try
            {
                FC5ABookHSCSettingsDialog hscSettingsDialog = new FC5ABookHSCSettingsDialog(arrInputFunction);

                // GroupID is assigned after construction and before ShowDialog, so the dialog sees
                // which input group it is editing when it is displayed.
                hscSettingsDialog.GroupID = groupID;

                DialogResult eUserSelection = hscSettingsDialog.ShowDialog();

                if (eUserSelection == System.Windows.Forms.DialogResult.OK)
                {                    
                    arrInputFunction = hscSettingsDialog.ArrHSCParameters;
                    // On OK the current combo index becomes the accepted one that later cancels
                    // roll back to.
                    indexOfGroupCombo = cmbGroup.SelectedIndex;
                }
                else
                {
                    // Any other result sets the combo back to the last accepted index, which
                    // raises SelectedIndexChanged again unless that handler is detached.
                    cmbGroup.SelectedIndex = indexOfGroupCombo;
                }
            }
            catch (Exception objException)
            {
                MessageBox.Show(objException.Message);
            }
        }

        #endregion Data validation and Input-Output options dialog show functions

        #region SetTabOrder
        private void SetTabOrder()
        {
            // The tab order set here covers the run/stop tab controls.
            SetTabOrderForRunStopTab();

        }
        private void SetTabOrderForRunStopTab()
        {
            // Each checkbox is followed by its own text box: stop input at 0 and 1, reset input at
            // 2 and 3.
            SetTabIndex(fasDialog.ChkBoxUseStopInput, 0);
            SetTabIndex(fasDialog.TxtStopInput, 1);
            SetTabIndex(fasDialog.ChkBoxUseResetInput, 2);
            SetTabIndex(fasDialog.TxtResetInput, 3);
        }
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

        /// <summary>
        /// TabStop is forced on so the control takes part in tabbing. TabIndex orders a control
        /// only among the controls in the same parent container, so indexes on different tabs do
        /// not conflict.
        /// </summary>
        public void SetTabIndex(Control control, int index)
        {
            control.TabStop = true;
            control.TabIndex = index;
        }
        #endregion SetTabOrder
    }
}
