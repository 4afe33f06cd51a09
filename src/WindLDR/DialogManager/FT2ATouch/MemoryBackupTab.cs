/*
 * Three tab controls move function-area settings between a FAS_FTXJ_Base object and the dialog:
 * memory backup keep/clear ranges, run/stop behaviour, and the watchdog timer preset. Each tab has
 * SetData, which fills its controls from the object, and GetData, which writes the controls back
 * and returns false when a text box fails validation. The shared encodings are these:
 * uint.MaxValue in a memory range means Clear, and 255 in a run/stop input means the input is
 * unused. The memory backup tab's SetData and GetData only read the radio-button fields that
 * ReconfigureRadioButtons assigns, so those assignments must be in place before either is called.
 */
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using WLRNV4CommonDialog.Controls.TagControlLib;
using WindLDR.DataClasses;
using WindLDR.DataClasses.Online;
using WindLDR.DataClasses.PLCs;
using WindLDR.DataClasses.PLCs.FunctionAreaSettings;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.PLCTypeDependentFunctionalities;
using WindLDR.TagManager;
using WindLDR.Globals.ResourceManagement;

namespace WindLDR.DialogManager.FT2ATouch
{
    /// <summary>
    /// Memory backup tab for this PLC family; it reuses the base control's layout and turns generic
    /// position buttons into named Clear, Keep and Range choices.
    /// </summary>
    class MemoryBackupTab : UctrlMemoryBackup
    {
        public MemoryBackupTab()
            :base()
        {
            // The handler runs when the control first loads, after construction and the base
            // setup, and only then hides the unused groups.
            this.Load += new System.EventHandler(this.MemoryBackupTab_Load);
        }

        /// <summary>
        /// Points the meaning-specific button fields (Clear, Keep, Range) at the generic Pos1 to
        /// Pos3 buttons, then sets their captions and tags. SetData and GetData check only the
        /// meaning-specific fields.
        /// </summary>
        protected override void ReconfigureRadioButtons()
        {
            // counter
            this.rBtnCounterClear = this.rBtnCounterPos1;
            // The Tag holds the same resource key as the caption.
            this.rBtnCounterClear.Text = XMLResourceManager.Default.GetMLString("CLEAR_ALL_0", "Clear All");
            this.rBtnCounterClear.Tag = "TXT=CLEAR_ALL_0;";
            this.rBtnCounterKeep = this.rBtnCounterPos2;
            this.rBtnCounterKeep.Text = XMLResourceManager.Default.GetMLString("KEEP_ALL_0", "Keep All");
            this.rBtnCounterKeep.Tag = "TXT=KEEP_ALL_0;";
            this.rBtnCounterRange = this.rBtnCounterPos3;
            this.rBtnCounterRange.Text = XMLResourceManager.Default.GetMLString("KEEP_SPECIFIED_RANGE_0", "Keep Specified Range");
            this.rBtnCounterRange.Tag = "TXT=KEEP_SPECIFIED_RANGE_0;";

            // data register zone 1
            //  - using order in XMLDataRange dictionary, not the exact group box order
            CheckBoxX[] temp = { this.rBtnDataRegister1stPos1, this.rBtnDataRegister1stPos2, this.rBtnDataRegister1stPos3 };
            // Counts how many of the three zone-1 buttons have been assigned. Unknown ids are
            // skipped without moving the index, and a fourth recognised id would index past the
            // end of temp.
            int index = 0;
            // The PLC-dependent list decides which button gets which meaning. For example, an
            // order of KEEP_ALL_0, CLEAR_ALL_0, KEEP_SPECIFIED_RANGE_0 makes Pos1 Keep, Pos2 Clear
            // and Pos3 Range. Any meaning missing from the list leaves its field with whatever it
            // held before.
            foreach (string id in PLCTypeDependentFunctionality.Instance.GetDataRegisterItemsForMemoryBackup(EnumFASMemoryBackUpRangeType.Range1))
            {
                switch (id)
                {
                    case "CLEAR_ALL_0": this.rBtnDataRegister1stClear = temp[index++]; break;
                    case "KEEP_ALL_0": this.rBtnDataRegister1stKeep = temp[index++]; break;
                    case "KEEP_SPECIFIED_RANGE_0": this.rBtnDataRegister1stRange = temp[index++]; break;
                }
            }

            // Captions are set after the mapping so that each button shows the text of the meaning
            // it was given, whatever its position.
            this.rBtnDataRegister1stClear.Text = XMLResourceManager.Default.GetMLString("CLEAR_ALL_0", "Clear All");
            this.rBtnDataRegister1stClear.Tag = "TXT=CLEAR_ALL_0;";
            this.rBtnDataRegister1stKeep.Text = XMLResourceManager.Default.GetMLString("KEEP_ALL_0", "Keep All");
            this.rBtnDataRegister1stKeep.Tag = "TXT=KEEP_ALL_0;";
            this.rBtnDataRegister1stRange.Text = XMLResourceManager.Default.GetMLString("KEEP_SPECIFIED_RANGE_0", "Keep Specified Range");
            this.rBtnDataRegister1stRange.Tag = "TXT=KEEP_SPECIFIED_RANGE_0;";
            // data register zone 2
                this.rBtnDataRegister2ndKeep = this.rBtnDataRegister2ndPos1;
                this.rBtnDataRegister2ndClear = this.rBtnDataRegister2ndPos2;
                this.rBtnDataRegister2ndRange = this.rBtnDataRegister2ndPos3;

                this.HideDataRegister2();
        }

        /// <summary>
        /// Hides the second data-register group and the counter group, and shows a fixed relay
        /// range label.
        /// </summary>
        void MemoryBackupTab_Load(object sender, EventArgs e)
        {
            // Hiding the group boxes so that the data registers are shown as a single group
            this.groupPanel21Container.Visible = false;
            this.groupPanel61Container.Visible = false;
            // Only the counter group is hidden here. SetData still checks a counter button and
            // GetData still writes the counter fields from whichever button is checked.
            this.groupPanel61.Visible = false;//Hiding counter
            // The RANGE_0 resource is a two-placeholder format filled with the fixed strings "M0"
            // and "M1227".
            this.lblRelay1.Text = string.Format(XMLResourceManager.Default.GetMLString("RANGE_0", "{0} to {1}"), "M0", "M1227");
            // Hides both data-register labels.
            this.lblDR1.Visible = this.lblDR2.Visible = false;
        }//End of MemoryBackupTab_Load

        /// <summary>
        /// Passes this control to SetCtrlAutoCompListAdd on each of ten range text boxes.
        /// txtRelayStartRange1 and txtRelayEndRange1 are included even though SetData and GetData
        /// never read them.
        /// </summary>
        public void SetOwner()
        {
            this.txtRelayStartRange.SetCtrlAutoCompListAdd(this);
            this.txtRelayEndRange.SetCtrlAutoCompListAdd(this);
            this.txtRelayStartRange1.SetCtrlAutoCompListAdd(this);
            this.txtRelayEndRange1.SetCtrlAutoCompListAdd(this);
            this.txtShiftRegStartRange.SetCtrlAutoCompListAdd(this);
            this.txtShiftRegEndRange.SetCtrlAutoCompListAdd(this);
            this.txtCounterStartRange.SetCtrlAutoCompListAdd(this);
            this.txtCounterEndRange.SetCtrlAutoCompListAdd(this);
            this.txtDataReg1stStartRange.SetCtrlAutoCompListAdd(this);
            this.txtDataReg1stEndRange.SetCtrlAutoCompListAdd(this);
        }

        /// <summary>
        /// For each of the four operand kinds, checks exactly one button. Clear is chosen if either
        /// bound is uint.MaxValue. Keep is chosen if the bounds equal the full range. Any other
        /// pair is shown as a range in the text boxes. Always returns true.
        /// </summary>
        public bool SetData(FAS_FTXJ_Base objFAS)
        {
            // Either bound being uint.MaxValue means Clear; both do not need to be.
            if (uint.MaxValue == objFAS.InternalRelayFirstOperand || uint.MaxValue == objFAS.InternalRelayLastOperand)
            {
                this.rBtnInternalRelayClear.Checked = true;
            }
            else if (0 == objFAS.InternalRelayFirstOperand &&
                utility.GetLastOperandNumberForKeepClearEx(EnumOperandTypes.InternalRelay, 0) ==
                objFAS.InternalRelayLastOperand)
            {
                // The full relay range runs from 0 to the last operand number returned for
                // InternalRelay, which is the same pair GetData writes for Keep.
                this.rBtnInternalRelayKeep.Checked = true;
            }
            else
            {
                // For example, first 10 and last 20, when that is not the full range, checks Range
                // and sends "M10" and "M20" (with the resource prefix) through
                // ConvertStringIntoAllocationNumberFormat.
                this.rBtnInternalRelayKeepRange.Checked = true;

                // The operand letter comes from the resources, with "M" as the default.
                string prefix = XMLResourceManager.Default.GetMLString("IDS_INTERNAL_RELAY_CHAR_M", "M");
                this.txtRelayStartRange.Text =
                    GlobalFunctions.ConvertStringIntoAllocationNumberFormat
                    (prefix + objFAS.InternalRelayFirstOperand.ToString());
                this.txtRelayEndRange.Text =
                    GlobalFunctions.ConvertStringIntoAllocationNumberFormat
                    (prefix + objFAS.InternalRelayLastOperand.ToString());
            }

            // Shift registers follow the same three-way test as internal relays, with their own
            // last-operand lookup.
            if (uint.MaxValue == objFAS.ShiftRegisterFirstOperand || uint.MaxValue == objFAS.ShiftRegisterLastOperand)
            {
                this.rBtnShiftRegisterClear.Checked = true;
            }
            else if (0 == objFAS.ShiftRegisterFirstOperand &&
                utility.GetLastOperandNumberForKeepClearEx(EnumOperandTypes.ShiftRegister, 0) ==
                objFAS.ShiftRegisterLastOperand)
            {
                this.rBtnShiftRegisterKeep.Checked = true;
            }
            else
            {
                this.rBtnShiftRegisterKeepRange.Checked = true;

                string prefix = XMLResourceManager.Default.GetMLString("IDS_SHIFT_REGISTER_CHAR_R", "R");
                this.txtShiftRegStartRange.Text =
                    GlobalFunctions.ConvertStringIntoAllocationNumberFormat
                    (prefix + objFAS.ShiftRegisterFirstOperand.ToString());
                this.txtShiftRegEndRange.Text =
                    GlobalFunctions.ConvertStringIntoAllocationNumberFormat
                    (prefix + objFAS.ShiftRegisterLastOperand.ToString());
            }

            // Counters use the same test. Their buttons are set here even while the counter group
            // is hidden.
            if (uint.MaxValue == objFAS.CounterFirstOperand || uint.MaxValue == objFAS.CounterLastOperand)
            {
                this.rBtnCounterClear.Checked = true;
            }
            else if (0 == objFAS.CounterFirstOperand &&
                utility.GetLastOperandNumberForKeepClearEx(EnumOperandTypes.Counter, 0) ==
                objFAS.CounterLastOperand)
            {
                this.rBtnCounterKeep.Checked = true;
            }
            else
            {
                this.rBtnCounterRange.Checked = true;

                string prefix = XMLResourceManager.Default.GetMLString("IDS_COUNTER_CHAR_C", "C");
                this.txtCounterStartRange.Text =
                    GlobalFunctions.ConvertStringIntoAllocationNumberFormat
                    (prefix + objFAS.CounterFirstOperand.ToString());
                this.txtCounterEndRange.Text =
                    GlobalFunctions.ConvertStringIntoAllocationNumberFormat
                    (prefix + objFAS.CounterLastOperand.ToString());
            }

            // Data registers do not test from 0. Keep is decided against the PLC-dependent start
            // and end addresses in this tuple.
            Tuple<int, int> addressRange = PLCTypeDependentFunctionality.Instance.GetDataRegisterAddressRangeForMemoryBackup(EnumFASMemoryBackUpRangeType.Range1);
            if (uint.MaxValue == objFAS.DataRegisterFirstOperand || uint.MaxValue == objFAS.DataRegisterLastOperand)
            {
                this.rBtnDataRegister1stClear.Checked = true;
            }
            else if (addressRange.Item1 == objFAS.DataRegisterFirstOperand &&
                addressRange.Item2 == objFAS.DataRegisterLastOperand)
            {
                this.rBtnDataRegister1stKeep.Checked = true;
            }
            else
            {
                this.rBtnDataRegister1stRange.Checked = true;

                string prefix = XMLResourceManager.Default.GetMLString("IDS_DATA_REGISTER_CHAR_D", "D");
                this.txtDataReg1stStartRange.Text =
                    GlobalFunctions.ConvertStringIntoAllocationNumberFormat
                    (prefix + objFAS.DataRegisterFirstOperand.ToString());
                this.txtDataReg1stEndRange.Text =
                    GlobalFunctions.ConvertStringIntoAllocationNumberFormat
                    (prefix + objFAS.DataRegisterLastOperand.ToString());
            }

            // Runs after every text box has been filled, so the check covers the values just
            // loaded.
            this.CheckTagNameAllTextBox();
            return true;
        }

        /// <summary>
        /// Writes each operand pair in a fixed order: relays, shift registers, counters, then data
        /// registers. A validation failure returns false at once, so the pairs already written stay
        /// changed and the later ones keep their old values.
        /// </summary>
        public bool GetData(FAS_FTXJ_Base objFAS)
        {
            UInt32 firstOperand;
            UInt32 lastOperand;
            // Starting each section at uint.MaxValue means a checked Clear button writes the exact
            // pair that SetData reads back as Clear.
            firstOperand = lastOperand = uint.MaxValue;

            if (false == this.rBtnInternalRelayClear.Checked)
            {
                if (true == this.rBtnInternalRelayKeep.Checked)
                {
                    firstOperand = 0;
                    // Keep writes the same 0-to-last pair that SetData compares against, so the
                    // choice survives a round trip.
                    lastOperand = utility.GetLastOperandNumberForKeepClearEx(EnumOperandTypes.InternalRelay, 0);
                }
                else
                {
                    string internalRelay = string.Empty;
                    // ValidateInput must return 1 for success. It fills the string through ref,
                    // and the string is then parsed into a MonitorOperand to get its allocation
                    // number.
                    if (1 != Utility.ValidateInput(TagValidator.Instance, ref internalRelay
                        , this.txtRelayStartRange, "M"))
                    {
                        return false;
                    }
                    MonitorOperand startOperand = new MonitorOperand(internalRelay);
                    firstOperand = (UInt32)startOperand.AllocationNumber;

                    // The same string variable is reused for the end box and overwritten by this
                    // call.
                    if (1 != Utility.ValidateInput(TagValidator.Instance, ref internalRelay
                        , this.txtRelayEndRange, "M"))
                    {
                        return false;
                    }
                    MonitorOperand endOperand = new MonitorOperand(internalRelay);
                    lastOperand = (UInt32)endOperand.AllocationNumber;

                    // Reversed input is put in order. For example, start 50 and end 10 are stored
                    // as 10 and 50.
                    if (firstOperand > lastOperand)
                    {
                        Utility.Swap(ref firstOperand, ref lastOperand);
                    }
                }
            }

            objFAS.InternalRelayFirstOperand = firstOperand;
            objFAS.InternalRelayLastOperand = lastOperand;

            // Reset so that the relay values do not carry into the shift-register section.
            firstOperand = lastOperand = uint.MaxValue;
            if (false == this.rBtnShiftRegisterClear.Checked)
            {
                if (true == this.rBtnShiftRegisterKeep.Checked)
                {
                    firstOperand = 0;
                    lastOperand = utility.GetLastOperandNumberForKeepClearEx(EnumOperandTypes.ShiftRegister, 0);
                }
                else
                {
                    string shiftReg = string.Empty;
                    if (1 != Utility.ValidateInput(TagValidator.Instance, ref shiftReg
                        , this.txtShiftRegStartRange, "R"))
                    {
                        return false;
                    }
                    MonitorOperand startOperand = new MonitorOperand(shiftReg);
                    firstOperand = (UInt32)startOperand.AllocationNumber;

                    // The end text box is validated only after the start has passed.
                    if (1 != Utility.ValidateInput(TagValidator.Instance, ref shiftReg
                        , this.txtShiftRegEndRange, "R"))
                    {
                        return false;
                    }
                    MonitorOperand endOperand = new MonitorOperand(shiftReg);
                    lastOperand = (UInt32)endOperand.AllocationNumber;

                    if (firstOperand > lastOperand)
                    {
                        Utility.Swap(ref firstOperand, ref lastOperand);
                    }
                }
            }

            objFAS.ShiftRegisterFirstOperand = firstOperand;
            objFAS.ShiftRegisterLastOperand = lastOperand;

            // Counters are written from whichever counter button is checked, even though the Load
            // handler hides the counter group.
            firstOperand = lastOperand = uint.MaxValue;
            if (false == this.rBtnCounterClear.Checked)
            {
                if (true == this.rBtnCounterKeep.Checked)
                {
                    firstOperand = 0;
                    lastOperand = utility.GetLastOperandNumberForKeepClearEx(EnumOperandTypes.Counter, 0);
                }
                else
                {
                    string counter = string.Empty;
                    if (1 != Utility.ValidateInput(TagValidator.Instance, ref counter
                        , this.txtCounterStartRange, "C"))
                    {
                        return false;
                    }
                    MonitorOperand startOperand = new MonitorOperand(counter);
                    firstOperand = (UInt32)startOperand.AllocationNumber;

                    if (1 != Utility.ValidateInput(TagValidator.Instance, ref counter
                        , this.txtCounterEndRange, "C"))
                    {
                        return false;
                    }
                    MonitorOperand endOperand = new MonitorOperand(counter);
                    lastOperand = (UInt32)endOperand.AllocationNumber;

                    if (firstOperand > lastOperand)
                    {
                        Utility.Swap(ref firstOperand, ref lastOperand);
                    }
                }
            }

            objFAS.CounterFirstOperand = firstOperand;
            objFAS.CounterLastOperand = lastOperand;

            // Reset before the data-register section, for the same reason as the earlier resets.
            firstOperand = lastOperand = uint.MaxValue;

            if (false == this.rBtnDataRegister1stClear.Checked)
            {
                if (true == this.rBtnDataRegister1stKeep.Checked)
                {
                    // Keep stores the PLC-dependent address range, cast from int to UInt32, which
                    // matches the Keep test in SetData.
                    Tuple<int, int> addressRange = PLCTypeDependentFunctionality.Instance.GetDataRegisterAddressRangeForMemoryBackup(EnumFASMemoryBackUpRangeType.Range1);
                    firstOperand = (UInt32)addressRange.Item1;
                    lastOperand = (UInt32)addressRange.Item2;
                }
                else
                {
                    string dataReg = string.Empty;

                    if (1 != Utility.ValidateInput(TagValidator.Instance, ref dataReg
                        , this.txtDataReg1stStartRange, "D"))
                    {
                        return false;
                    }
                    MonitorOperand startOperand = new MonitorOperand(dataReg);
                    firstOperand = (UInt32)startOperand.AllocationNumber;

                    if (1 != Utility.ValidateInput(TagValidator.Instance, ref dataReg
                        , this.txtDataReg1stEndRange, "D"))
                    {
                        return false;
                    }
                    MonitorOperand endOperand = new MonitorOperand(dataReg);
                    lastOperand = (UInt32)endOperand.AllocationNumber;

                    // The same ordering rule as the other kinds, so the stored first operand is
                    // never above the last.
                    if (firstOperand > lastOperand)
                    {
                        Utility.Swap(ref firstOperand, ref lastOperand);
                    }
                }
            }

            objFAS.DataRegisterFirstOperand = firstOperand;
            objFAS.DataRegisterLastOperand = lastOperand;

            return true;
        }//End of GetData
    }//End of class MemoryBackupTab

    /// <summary>
    /// Run/stop tab for this family; the constructor hides the operation-switch controls from the
    /// base layout.
    /// </summary>
    class RunStopControlTab : UctrlRunStopControl
    {
        public RunStopControlTab()
            : base()
        {
            this.lblOperationSwitch.Visible = false;
            this.itemContainer1.Visible = false;
            this.itemContainer2.Visible = false;
            this.lblEmptyLabelAfterOperationSwitch.Visible = false;
        }

        /// <summary>
        /// A stored value of 255 means the stop or reset input is unused, and its checkbox is
        /// cleared. Any other value is shown as the input-device symbol followed by the number.
        /// Always returns true.
        /// </summary>
        public bool SetData(FAS_FTXJ_Base objFAS)
        {
            if (objFAS.StopInput == 255)
            {
                this.chkBoxUseStopInput.Checked = false;
            }
            else
            {
                this.chkBoxUseStopInput.Checked = true;
                // The prefix comes from GetSymbolOfInputDevice rather than a fixed letter, while
                // GetData validates against "I".
                this.txtStopInput.Text
                    = GlobalFunctions.ConvertStringIntoAllocationNumberFormat(
                    PLCTypeDependentFunctionality.Instance.GetSymbolOfInputDevice()
                    + objFAS.StopInput.ToString());
            }

            if (objFAS.ResetInput == 255)
            {
                this.chkBoxUseResetInput.Checked = false;
            }
            else
            {
                this.chkBoxUseResetInput.Checked = true;
                this.txtResetInput.Text
                    = GlobalFunctions.ConvertStringIntoAllocationNumberFormat(
                    PLCTypeDependentFunctionality.Instance.GetSymbolOfInputDevice()
                    + objFAS.ResetInput.ToString());
            }

            // Only 0 selects Run; every other value selects Stop.
            if (0 == objFAS.RunStopSelectionAtError)
            { this.rBtnRun.Checked = true; }
            else
            { this.rbtnStop.Checked = true; }

            // Values 0 and anything unrecognised both fall to Keep Previous State. 1 is Force Run
            // and 2 is Force Stop.
            switch (objFAS.RunStopSelectionAtPowerUp)
            {
                case 0:
                default: this.rbtnKeepPreviousState.Checked = true; break;
                case 1: this.rbtnForceRun.Checked = true; break;
                case 2: this.rbtnForceStop.Checked = true; break;
            }

            // Only 1 checks the box; 0 and any other value clear it.
            switch (objFAS.StartRunningImmediatelyWhenPoweredOn)
            {
                case 0:
                default:
                    {
                        chkStartRunningImmediatelyWhenPowerOn.Checked = false;
                    }
                    break;
                case 1:
                    {
                        chkStartRunningImmediatelyWhenPowerOn.Checked = true;
    }
                    break;
            }

            this.CheckTagNameAllTextBox();
            return true;
        }//End of SetData

        /// <summary>
        /// Writes the inputs first. If either fails validation, the method returns false before the
        /// run/stop selections are written.
        /// </summary>
        public bool GetData(FAS_FTXJ_Base objFAS)
        {
            if (this.chkBoxUseStopInput.Checked)
            {
                string stopInput = string.Empty;
                if (1 != Utility.ValidateInput(TagValidator.Instance, ref stopInput
                    , this.txtStopInput, "I"))
                {
                    return false;
                }
                MonitorOperand Operand = new MonitorOperand(stopInput);
                // The allocation number is cast to byte for storage. A stored 255 would later be
                // read back by SetData as an unused input.
                objFAS.StopInput = (byte)Operand.AllocationNumber;
            }
            else
            {
                // 255 is the marker SetData treats as an unused input.
                objFAS.StopInput = 255;
            }

            if (this.chkBoxUseResetInput.Checked)
            {
                string resetInput = string.Empty;
                if (1 != Utility.ValidateInput(TagValidator.Instance, ref resetInput
                    , this.txtResetInput, "I"))
                {
                    return false;
                }
                MonitorOperand Operand = new MonitorOperand(resetInput);
                objFAS.ResetInput = (byte)Operand.AllocationNumber;
            }
            else
            {
                objFAS.ResetInput = 255;
            }

            // Writes 0 for Run and 1 otherwise, the reverse of the test in SetData.
            if (this.rBtnRun.Checked)
            { objFAS.RunStopSelectionAtError = 0; }
            else
            {
                objFAS.RunStopSelectionAtError = 1;
            }
            // If none of the three power-up buttons is checked, RunStopSelectionAtPowerUp keeps
            // its previous value.
            if (this.rbtnKeepPreviousState.Checked)
            {
                objFAS.RunStopSelectionAtPowerUp = 0;
            }
            else if (this.rbtnForceRun.Checked)
            {
                objFAS.RunStopSelectionAtPowerUp = 1;
            }
            else if (this.rbtnForceStop.Checked)
            {
                objFAS.RunStopSelectionAtPowerUp = 2;
            }
            // Writes 1 or 0, the two values SetData recognises for this setting.
            if (this.chkStartRunningImmediatelyWhenPowerOn.Checked)
            {
                objFAS.StartRunningImmediatelyWhenPoweredOn = 1;
            }
            else
            {
                objFAS.StartRunningImmediatelyWhenPoweredOn = 0;
            }
            return true;
        }//End of GetData
    }//End of class RunStopControlTab

    /// <summary>
    /// Watchdog tab. The stored setting and the preset combo index are linked by a factor of two.
    /// </summary>
    class SelfDiagnosticTab : UctrlSelfDiagnostic
    {
        public bool SetData(FAS_FTXJ_Base objFAS)
        {
            // Integer division maps the setting to a combo index. For example, 6 gives index 3 and
            // 7 also gives 3.
            int timerSetting = objFAS.WatchdogTimerSetting / 2;
            // An index outside the combo's items falls back to the first preset instead of raising
            // an error on SelectedIndex.
            if (0 > timerSetting || cmbWatchdogTimerPreset.Items.Count <= timerSetting)
            {
                timerSetting = 0;
            }
            this.cmbWatchdogTimerPreset.SelectedIndex = timerSetting;
            return true;
        }

        public bool GetData(FAS_FTXJ_Base objFAS)
        {
            // Index times two is the stored setting. For example, index 2 stores 4.
            int timerSetting = this.cmbWatchdogTimerPreset.SelectedIndex * 2;
            // Index 0 stores 1 instead of 0. SetData maps 1 back to index 0, since 1 / 2 is 0, so
            // the first preset still round-trips.
            if (0 == timerSetting)
            {
                timerSetting = 1;
            }

            objFAS.WatchdogTimerSetting = (byte)timerSetting;
            return true;
        }
    }//End of class SelfDiagnosticTab
}//End of namespace WindLDR.DialogManager.FT2ATouch
