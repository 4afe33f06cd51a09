/*
 * Builds the address-to-comment lists for the block of 40 addresses counted from the S1 operand
 * and the block of 16 counted from the S3 operand, checks both start operands, and shows the lists
 * in an allocation dialog whose result fills the comment boxes. btnDataAllocation_Click sets the
 * two range flags that SetDataAllocation reads, so the flags must be set before that method runs.
 * The remaining handlers react to combo box changes. They enable tuning inputs for each operation
 * mode, set the upper output limit for each manipulated variable limit choice, and set the shared
 * bounds of the output max/min inputs for each data type.
 */
#region Using Directives

using System;
using System.Data.OleDb;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Collections.Generic;

using WindLDR.Globals;
using WindLDR.TagManager;
using WindLDR.DialogManager;
using WindLDR.CommonClasses;
using WindLDR.CommonInterfaces;
using WindLDR.ConfigurationManagement;
using WindLDR.CommonInterfaces.TagManager;

using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar.SuperGrid;
using DevComponents.DotNetBar.SuperGrid.Style;

using GlobalEnums = WindLDR.Globals.Enums;
using GlobalStructures = WindLDR.Globals.Structures;
using GlobalFunctions = WindLDR.Globals.Functions.GlobalFunctions;
using MonitorSimulationManager;
using WindLDR.CommonInterfaces.MonitorSimulationManager;
using WindLDR.MonitorSimulationManager;

using WindLDR.CommonExceptions;
using WindLDR.Globals.ResourceManagement;
#endregion

namespace WindLDR.DialogManager
{
    /// <summary>
    /// This Class Contains the code for PID-A Instruction Data Entry Dialog
    /// </summary>
    public partial class PIDAInstructionDialog : Form
    {
        #region Methods

        #region PID-A Instruction Method
        /// <summary>
        /// Set the data allocation Comment - PID-A
        /// </summary>
        /// <param name="dicDataAllocationRange"> Holds the Data Allocation Device Address and Comment </param>
        /// <param name="dicInterRelayDataAllocationRange"> Holds the Data Allocation device address for internal relay and comments - PID-A</param>
        private void SetDataAllocation(ref Dictionary<string, string> dicDataAllocationRange, ref Dictionary<string, string> dicInterRelayDataAllocationRange)
        {
            // Both lists are replaced with new empty dictionaries, so anything the caller put in
            // them is dropped. A flag that is false leaves its list empty.
            dicDataAllocationRange = new Dictionary<string, string>();
            dicInterRelayDataAllocationRange = new Dictionary<string, string>();
            // Only the sign of these two values is checked below. A negative result makes its loop
            // run to the end without adding any entry.
            int dataAllocationNumber = GlobalFunctions.GetAllocationNumberValue(txtSource1AllocationNo.Text);
            int s3Value = GlobalFunctions.GetAllocationNumberValue(txtSource3AllocationNo.Text);
            string strDataAllocationAdress = string.Empty;
            string strInterRelayAddress = string.Empty;
            string strComments = string.Empty;
            int count = 0;
            // The flag is set by btnDataAllocation_Click when S1 starts with "D" and passes the
            // range check for 40 addresses.
            if (isValidRangeDataRegister)
            {
                // Loop index count is both the offset from the S1 start address and the selector
                // of the comment text. Entry k is therefore the address k places after S1.
                for (; count < 40; count++)
                {
                    // dataAllocationNumber is incremented after each entry, so once it is
                    // non-negative it stays so. The test only decides whether all 40 entries are
                    // added or none.
                    if (dataAllocationNumber >= 0)
                    {
                        // Each offset has a fixed meaning. For example, offset 5 gets the sampling
                        // period text and offset 9 gets the integral time text, each with colons
                        // stripped.
                        switch (count)
                        {
                            case 0:
                                strComments = string.Format(xmlResourceManager.GetMLString("PID_CONTROL_ALLOCATION_1")); break;
                            case 1:
                                strComments = string.Format(xmlResourceManager.GetMLString("PID_CONTROL_ALLOCATION_2")); break;
                            case 2:
                                strComments = string.Format(xmlResourceManager.GetMLString("PID_CONTROL_ALLOCATION_3")); break;
                            case 3:
                                strComments = string.Format(xmlResourceManager.GetMLString("PID_ALARM1VALUE_PROCESS_HIGH_0", "Alarm 1 value (process high alarm)")); break;
                            case 4:
                                strComments = string.Format(xmlResourceManager.GetMLString("PID_ALARM2VALUE_PROCESS_LOW_0", "Alarm 2 value (process low alarm)")); break;
                            case 5:
                                strComments = string.Format(xmlResourceManager.GetMLString("SAMPLING_PERIOD_0").Replace(":", "")); break;
                            case 6:
                                strComments = string.Format(xmlResourceManager.GetMLString("PID_CONTROL_MODE_MV")); break;
                            case 7:
                                strComments = string.Format(xmlResourceManager.GetMLString("PID_SET_POINT_2")); break;
                            case 8:
                                strComments = string.Format(xmlResourceManager.GetMLString("PID_PROPORTIONAL_BAND_0")); break;
                            case 9:
                                strComments = string.Format(xmlResourceManager.GetMLString("INTEGRAL_TIME_0").Replace(":", "")); break;
                            case 10:
                                strComments = string.Format(xmlResourceManager.GetMLString("DERIVATIVE_TIME_0").Replace(":", "")); break;
                            case 11:
                                strComments = string.Format(xmlResourceManager.GetMLString("IDS_DERIVATIVE_GAIN")); break;
                            case 12:
                                strComments = string.Format(xmlResourceManager.GetMLString("PID_ARWANTIRESTWINDUP_0")); break;
                            case 13:
                                strComments = string.Format(xmlResourceManager.GetMLString("PID_TABIAS_0")); break;
                            case 14:
                                strComments = string.Format(xmlResourceManager.GetMLString("PID_CONTROL_ALLOCATION_4")); break;
                            case 15:
                                strComments = string.Format(xmlResourceManager.GetMLString("PID_CONTROL_ALLOCATION_8")); break;
                            case 16:
                                strComments = string.Format(xmlResourceManager.GetMLString("PID_OUTPUT_MV_RATE_OF_CHANGE")); break;
                            case 17:
                                strComments = string.Format(xmlResourceManager.GetMLString("PID_MANUAL_MODE_OUTPUT_MV")); break;
                            case 18:
                                strComments = string.Format(xmlResourceManager.GetMLString("PID_OUTPUT_MV")); break;
                            case 19:
                                strComments = string.Format(xmlResourceManager.GetMLString("PID_CONTROL_ALLOCATION_6")); break;
                            case 20:
                                strComments = string.Format(xmlResourceManager.GetMLString("PID_CONTROL_ALLOCATION_7")); break;
                            case 21:
                                strComments = string.Format(xmlResourceManager.GetMLString("CONTROL_PERIOD_0").Replace(":", "")); break;
                            case 22:
                                // Offsets 22 to 37 form four groups of four (type, value,
                                // hysteresis, delay time) for alarms 3 to 6. For example, offset
                                // 29 falls in the second group at position 3, which gives "Alarm 4
                                // delay time" through the {0} placeholder.
                                strComments = string.Format(xmlResourceManager.GetMLString("PID_ALARM_TYPE_0", "Alarm {0} type"), "3"); break;
                            case 23:
                                strComments = string.Format(xmlResourceManager.GetMLString("PID_ALARM_VALUE_0", "Alarm {0} value"), "3"); break;
                            case 24:
                                strComments = string.Format(xmlResourceManager.GetMLString("PID_ALARM_HYSTERESIS_0", "Alarm {0} hysteresis"), "3"); break;
                            case 25:
                                strComments = string.Format(xmlResourceManager.GetMLString("PID_ALARM_DELAY_TIME_0", "Alarm {0} delay time"), "3"); break;
                            case 26:
                                strComments = string.Format(xmlResourceManager.GetMLString("PID_ALARM_TYPE_0", "Alarm {0} type"), "4"); break;
                            case 27:
                                strComments = string.Format(xmlResourceManager.GetMLString("PID_ALARM_VALUE_0", "Alarm {0} value"), "4"); break;
                            case 28:
                                strComments = string.Format(xmlResourceManager.GetMLString("PID_ALARM_HYSTERESIS_0", "Alarm {0} hysteresis"), "4"); break;
                            case 29:
                                strComments = string.Format(xmlResourceManager.GetMLString("PID_ALARM_DELAY_TIME_0", "Alarm {0} delay time"), "4"); break;
                            case 30:
                                strComments = string.Format(xmlResourceManager.GetMLString("PID_ALARM_TYPE_0", "Alarm {0} type"), "5"); break;
                            case 31:
                                strComments = string.Format(xmlResourceManager.GetMLString("PID_ALARM_VALUE_0", "Alarm {0} value"), "5"); break;
                            case 32:
                                strComments = string.Format(xmlResourceManager.GetMLString("PID_ALARM_HYSTERESIS_0", "Alarm {0} hysteresis"), "5"); break;
                            case 33:
                                strComments = string.Format(xmlResourceManager.GetMLString("PID_ALARM_DELAY_TIME_0", "Alarm {0} delay time"), "5"); break;
                            case 34:
                                strComments = string.Format(xmlResourceManager.GetMLString("PID_ALARM_TYPE_0", "Alarm {0} type"), "6"); break;
                            case 35:
                                strComments = string.Format(xmlResourceManager.GetMLString("PID_ALARM_VALUE_0", "Alarm {0} value"), "6"); break;
                            case 36:
                                strComments = string.Format(xmlResourceManager.GetMLString("PID_ALARM_HYSTERESIS_0", "Alarm {0} hysteresis"), "6"); break;
                            case 37:
                                strComments = string.Format(xmlResourceManager.GetMLString("PID_ALARM_DELAY_TIME_0", "Alarm {0} delay time"), "6"); break;
                            // Offsets 38 and 39 share the same reserved text, so the two keys
                            // differ but their values are equal.
                            case 38: strComments = string.Format(xmlResourceManager.GetMLString("PID_RESERVED_1")); break;
                            case 39: strComments = string.Format(xmlResourceManager.GetMLString("PID_RESERVED_1")); break;
                        }
                        // All colons are removed from whichever text was picked, including the
                        // ones not already cleared with Replace in the case above.
                        strComments = System.Text.RegularExpressions.Regex.Replace(strComments, ":", "");
                        // The key is built from the trimmed S1 text moved forward by count.
                        // Dictionary.Add throws if two offsets ever produced the same key.
                        strDataAllocationAdress = GlobalFunctions.IncrementOperand(txtSource1AllocationNo.Text.ToString().Trim(), (uint)count);

                        dicDataAllocationRange.Add(strDataAllocationAdress, strComments);
                        dataAllocationNumber++;
                    }
                }
                // count is set back to 0 so the relay loop also starts at offset 0.
                count = 0;
                strInterRelayAddress = string.Empty;
                strInterRelayAddress = txtSource3AllocationNo.Text == "" ? "" : txtSource3AllocationNo.Text.ToString().Substring(0, 1).ToString();
            }
            // This flag is set only when S3 starts with "M" and passes the range check for 16
            // addresses. It is tested separately, so the relay list can be filled even when the
            // data register list stays empty.
            if (isValidRangeInternalRelay)
            {
                // There are 16 offsets from the S3 start address, each with its own comment text.
                // Unlike the loop above, this one works alone and does not depend on the first
                // block.
                for (; count < 16; count++)
                {
                    if (s3Value >= 0)
                    {
                        switch (count)
                        {
                            // Offsets 3, 4 and 8 to 11 give the outputs of alarms 1 to 6. For
                            // example, offset 9 gives "Alarm 4 output". Offsets 12 to 15 are
                            // reserved.
                            case 0: strComments = string.Format(xmlResourceManager.GetMLString("CONTROL_ACTION_0").Replace(":", "")); break;
                            case 1: strComments = string.Format(xmlResourceManager.GetMLString("PID_OUTPUT_MANUALMODE_CHANGE")); break;
                            case 2: strComments = string.Format(xmlResourceManager.GetMLString("PID_INTERNAL_RELAY_ALLOCATION_2")); break;
                            case 3: strComments = string.Format(xmlResourceManager.GetMLString("PID_ALARM_OUTPUT_0", "Alarm {0} output"), "1"); break;
                            case 4: strComments = string.Format(xmlResourceManager.GetMLString("PID_ALARM_OUTPUT_0", "Alarm {0} output"), "2"); break;
                            case 5: strComments = string.Format(xmlResourceManager.GetMLString("PID_CONTROL_IR_1")); break;
                            case 6: strComments = string.Format(xmlResourceManager.GetMLString("PID_CONTROL_IR_5")); break;
                            case 7: strComments = string.Format(xmlResourceManager.GetMLString("PID_CONTROL_IR_6")); break;
                            case 8: strComments = string.Format(xmlResourceManager.GetMLString("PID_ALARM_OUTPUT_0", "Alarm {0} output"), "3"); break;
                            case 9: strComments = string.Format(xmlResourceManager.GetMLString("PID_ALARM_OUTPUT_0", "Alarm {0} output"), "4"); break;
                            case 10: strComments = string.Format(xmlResourceManager.GetMLString("PID_ALARM_OUTPUT_0", "Alarm {0} output"), "5"); break;
                            case 11: strComments = string.Format(xmlResourceManager.GetMLString("PID_ALARM_OUTPUT_0", "Alarm {0} output"), "6"); break;
                            case 12: strComments = string.Format(xmlResourceManager.GetMLString("PID_RESERVED_1")); break;
                            case 13: strComments = string.Format(xmlResourceManager.GetMLString("PID_RESERVED_1")); break;
                            case 14: strComments = string.Format(xmlResourceManager.GetMLString("PID_RESERVED_1")); break;
                            case 15: strComments = string.Format(xmlResourceManager.GetMLString("PID_RESERVED_1")); break;
                        }
                        strComments = System.Text.RegularExpressions.Regex.Replace(strComments, ":", "");
                        // The key is the trimmed S3 text advanced by count, matching how the data
                        // register keys are built.
                        strInterRelayAddress = GlobalFunctions.IncrementOperand(txtSource3AllocationNo.Text.ToString().Trim(), (uint)count);
                        dicInterRelayDataAllocationRange.Add(strInterRelayAddress, strComments);
                        s3Value++;
                    }
                }
            }
        }

        /// <summary>
        /// This Event will enabled Data Allocation Dialog box - PID-A 
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">EventArgs</param>
        private void btnDataAllocation_Click(object sender, EventArgs e)
        {
            // Both flags are cleared before each check, so a result from an earlier click cannot
            // make SetDataAllocation fill a list.
            isValidRangeDataRegister = false;
            isValidRangeInternalRelay = false;
            Dictionary<string, string> dicDataAllocationRange = new Dictionary<string, string>();
            Dictionary<string, string> dicInterRelayDataAllocationRange = new Dictionary<string, string>();

            bool isValidRange = false;
            TagValidator tagValidator = TagValidator.Instance;
            // This symbol table is passed to the allocation dialog unchanged.
            ISymbolTable dataAllocationSymbolTable = tagManager.GetSymbolTable(symbolTableID);
            GlobalStructures.TagOperand tagOperand = new GlobalStructures.TagOperand();
            // tagOperand is first set up for S3 (operand 3). It is switched to S1 before the
            // second check.
            tagOperand.AllocationNumber = txtSource3AllocationNo.Text;

            // The range check is given 40, the number of addresses SetDataAllocation adds from S1.
            // Both the "D" prefix and the range check must pass.
            isValidRange = (((txtSource1AllocationNo.Text.ToUpperInvariant().StartsWith("D")) && (tagValidator.OperandRangeCheck(txtSource1AllocationNo.Text, GlobalEnums.EnumDataTypes.NoDataType, 40))));
            isValidRangeDataRegister = isValidRange;

            // Operators are joined with ||, so isValidRange becomes true if any one of the checks
            // passes. Each block is still guarded by its own flag inside SetDataAllocation.
            isValidRange = isValidRange || ((txtSource3AllocationNo.Text.ToUpperInvariant().StartsWith("M")) || (tagValidator.OperandRangeCheck(txtSource3AllocationNo.Text, GlobalEnums.EnumDataTypes.NoDataType, 16)));
            // The flag for relays needs both the "M" prefix and the range check for 16 addresses.
            isValidRangeInternalRelay = ((txtSource3AllocationNo.Text.ToUpperInvariant().StartsWith("M")) && (tagValidator.OperandRangeCheck(txtSource3AllocationNo.Text, GlobalEnums.EnumDataTypes.NoDataType, 16)));
            if (isValidRange)
            {
                // Both lists are filled before the checks below, so an operand that fails
                // validation has its list cleared after it was built.
                this.SetDataAllocation(ref dicDataAllocationRange, ref dicInterRelayDataAllocationRange);                
                tagOperand.OperandNumber = 3;
                // The instruction name is the form title up to the first '('. The title must
                // contain '(', because IndexOf returns -1 otherwise and Substring would throw. If
                // S3 fails, only the relay list is emptied.
                if (!HelperFunctions.ValidateOperands(this.Text.Substring(0, this.Text.IndexOf('(')), commandID.ToString(), GlobalEnums.EnumDataTypes.NoDataType, false, tagOperand))
                {
                    dicInterRelayDataAllocationRange.Clear();
                }
                // The same tagOperand is reused, switching its allocation number and operand
                // number from S3 to S1.
                tagOperand.AllocationNumber = txtSource1AllocationNo.Text;
                tagOperand.OperandNumber = 1;
                if (!HelperFunctions.ValidateOperands(this.Text.Substring(0, this.Text.IndexOf('(')), commandID.ToString(), GlobalEnums.EnumDataTypes.NoDataType, false, tagOperand))
                {
                    // If S1 fails, the data register list is emptied and the relay list is kept.
                    dicDataAllocationRange.Clear();
                }
            }

            // The dialog is built and shown even when validation left both lists empty. It
            // receives the same dictionary objects that are read back below.
            global::DialogManager.DataRegisterAllocation dataRegisterAllocation = new global::DialogManager.DataRegisterAllocation(commandID, dataAllocationSymbolTable, dicDataAllocationRange, dicInterRelayDataAllocationRange);

            if (dataRegisterAllocation.ShowDialog() == DialogResult.OK)
            {
                // When a list is non-empty, its comment is looked up by the operand text as the
                // key, which is the entry at offset 0. An empty list gives an empty comment.
                txtSource1Comment.Text = dicDataAllocationRange.Count > 0 ? dicDataAllocationRange[txtSource1AllocationNo.Text] : "";
                txtSource3Comment.Text = dicInterRelayDataAllocationRange.Count > 0 ? dicInterRelayDataAllocationRange[txtSource3AllocationNo.Text] : "";
                // The S4 comment is read from the data-register block. It is left empty when
                // txtS4TagName names none of the 40 words listed there.
                txtS4Comment.Text = dicDataAllocationRange.ContainsKey(txtS4TagName.Text) ? dicDataAllocationRange[txtS4TagName.Text] : "";
            }
        }
        /// <summary>
        /// This Event will enabled the Output limit manipulated varible setting based on selection - PID-A
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">EventArgs</param>
        private void cmbManipulatedVariableLimit_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The lower limit range label is reset on every change, whichever case runs next.
            lblLowerLimitRange.Text = xmlResourceManager.GetMLString("PID_ARW_RANGE_1");
            switch (cmbManipulatedVariableLimit.SelectedIndex)
            {
                // Index 0 disables the whole output settings group. It still resets the upper
                // limit to the range 0 to 100 with value 100.
                case 0:
                    grpOutputSettings.Enabled = false;
                    lblUpperLimit.Text = xmlResourceManager.GetMLString("UPPER_LIMIT_0");
                    ipOutputUpperLimit.MaxValue = 100;
                    ipOutputUpperLimit.MinValue = 0;
                    ipOutputUpperLimit.Value = 100;
                    // The range label is filled from the bounds just set, here 0 and 100.
                    lblUpperLimitRange.Text = string.Format(xmlResourceManager.GetMLString("PID_PERCENTAGE_0"),ipOutputUpperLimit.MinValue,ipOutputUpperLimit.MaxValue);
                    break;
                // Index 1 enables the group and the lower limit controls. The upper limit keeps
                // the range 0 to 100.
                case 1:
                    grpOutputSettings.Enabled = true;
                    lblLowerLimit.Enabled = true;
                    ipOutputLowerLimit.Enabled = true;
                    lblLowerLimitRange.Enabled = true;
                    lblUpperLimit.Text = xmlResourceManager.GetMLString("UPPER_LIMIT_0");
                    ipOutputUpperLimit.MaxValue = 100;
                    ipOutputUpperLimit.MinValue = 0;
                    ipOutputUpperLimit.Value = 100;
                    lblUpperLimitRange.Text = string.Format(xmlResourceManager.GetMLString("PID_PERCENTAGE_0"), ipOutputUpperLimit.MinValue, ipOutputUpperLimit.MaxValue);
                    break;
                // Index 2 disables the lower limit controls. It narrows the upper limit to 1 to
                // 99, changes its label text and sets the value to 99, so the range label shows 1
                // and 99.
                case 2:
                    grpOutputSettings.Enabled = true;
                    lblLowerLimit.Enabled = false;
                    ipOutputLowerLimit.Enabled = false;
                    lblLowerLimitRange.Enabled = false;
                    lblUpperLimit.Text = xmlResourceManager.GetMLString("PID_OUTPUT_TAB_UPPERLIMIT_1");
                    ipOutputUpperLimit.MaxValue = 99;
                    ipOutputUpperLimit.MinValue = 1;
                    ipOutputUpperLimit.Value = 99;
                    lblUpperLimitRange.Text = string.Format(xmlResourceManager.GetMLString("PID_PERCENTAGE_0"), ipOutputUpperLimit.MinValue, ipOutputUpperLimit.MaxValue);
                    break;
            }

        }

        /// <summary>
        /// This Event will enable/disable the controls based on selection - PID-A
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">EventArgs</param>
        private void cmbOperationMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The mode mask is applied first and covers indices 1 to 3. Index 0 is handled right
            // after in this handler.
            SetOperationModeMaskCondition();
           
            // Index 0 enables the proportional band, integral time, derivative time, anti-reset
            // windup and derivative gain controls. It does not change the AT bias controls, which
            // keep whatever state an earlier mode left them in.
            if (((ComboBoxEx)sender).SelectedIndex == 0)
            {
                lblProportionalBandRange.Enabled = ipProportionalBand.Enabled = lblProportionalBandRange.Enabled = lblIntegralTime.Enabled = ipIntegralTime.Enabled = lblPidIntegralTimeRange.Enabled = lblDerivativeTime.Enabled = ipDerivativeTime.Enabled = lblDerivativeTimeRange.Enabled = lblAntiResetWindup.Enabled = ipARW.Enabled = lbAntiResetWindupRange.Enabled = lblDerivativeGain.Enabled = ipDerivativeGain.Enabled = lblDerivativeGainRange.Enabled = true;
                
            }            
            // The control mode label copies the text of the item selected in the combo box.
            lblControlMode.Text = cmbOperationMode.SelectedItem.ToString();
        }
        /// <summary>
        /// Sets which tuning inputs are usable for operation modes 1 to 3. The proportional band
        /// input and the AT bias controls are enabled in all three. Any other index, including 0,
        /// changes nothing here.
        /// </summary>
        private void SetOperationModeMaskCondition()
        {
            // Mode 1 leaves only the proportional band input and the AT bias controls enabled, and
            // disables the integral, derivative, anti-reset windup and derivative gain controls.
            if (cmbOperationMode.SelectedIndex == 1)
            {
                lblProportionalBandRange.Enabled = true; ipProportionalBand.Enabled = true; lblProportionalBandRange.Enabled = true;
                lblIntegralTime.Enabled = false; ipIntegralTime.Enabled = false; lblPidIntegralTimeRange.Enabled = false;
                lblDerivativeTime.Enabled = false; ipDerivativeTime.Enabled = false; lblDerivativeTimeRange.Enabled = false;
                lblAntiResetWindup.Enabled = false; ipARW.Enabled = false; lbAntiResetWindupRange.Enabled = false;
                lblATBais.Enabled = true; ipATBais.Enabled = true; lblATBaisRange.Enabled = true;
                lblDerivativeGain.Enabled = false; ipDerivativeGain.Enabled = false; lblDerivativeGainRange.Enabled = false;
            }
            // Mode 2 also enables the integral time and anti-reset windup controls. The derivative
            // time and derivative gain controls stay disabled.
            if (cmbOperationMode.SelectedIndex == 2)
            {
                lblProportionalBandRange.Enabled = true; ipProportionalBand.Enabled = true; lblProportionalBandRange.Enabled = true;
                lblIntegralTime.Enabled = true; ipIntegralTime.Enabled = true; lblPidIntegralTimeRange.Enabled = true;
                lblDerivativeTime.Enabled = false; ipDerivativeTime.Enabled = false; lblDerivativeTimeRange.Enabled = false;
                lblAntiResetWindup.Enabled = true; ipARW.Enabled = true; lbAntiResetWindupRange.Enabled = true;
                lblATBais.Enabled = true; ipATBais.Enabled = true; lblATBaisRange.Enabled = true;
                lblDerivativeGain.Enabled = false; ipDerivativeGain.Enabled = false; lblDerivativeGainRange.Enabled = false;
            }
            // Mode 3 enables the derivative time and derivative gain controls. The integral time
            // and anti-reset windup controls are disabled.
            if (cmbOperationMode.SelectedIndex == 3)
            {
                lblProportionalBandRange.Enabled = true; ipProportionalBand.Enabled = true; lblProportionalBandRange.Enabled = true;
                lblIntegralTime.Enabled = false; ipIntegralTime.Enabled = false; lblPidIntegralTimeRange.Enabled = false;
                lblDerivativeTime.Enabled = true; ipDerivativeTime.Enabled = true; lblDerivativeTimeRange.Enabled = true;
                lblAntiResetWindup.Enabled = false; ipARW.Enabled = false; lbAntiResetWindupRange.Enabled = false;
                lblATBais.Enabled = true; ipATBais.Enabled = true; lblATBaisRange.Enabled = true;
                lblDerivativeGain.Enabled = true; ipDerivativeGain.Enabled = true; lblDerivativeGainRange.Enabled = true;
            }
        }        
        /// <summary>
        /// Joins the prefix and block number, for example "D" and 100 giving "D100". It passes that
        /// to IncrementOperand with a step of 0, then converts the result to the allocation number
        /// format.
        /// </summary>
        private string GetConsecutiveDeviceAdress(string prefix, int blockNumber)
        {
            return GlobalFunctions.ConvertStringIntoAllocationNumberFormat(
                GlobalFunctions.IncrementOperand(string.Format("{0}{1}", prefix, blockNumber.ToString()), 0));
        }
        /// <summary>
        /// This Event will enabled Output Max/Min Value Tab Based On Data Type - PID-A 
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">EventArgs</param>
        private void cmbDataTypeForOutputTab_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 gives both output inputs the bounds -32768 to 32767, the signed 16-bit
            // range. The min input is then set to the lower bound and the max input to the upper
            // bound.
            if (cmbDataTypeForOutputTab.SelectedIndex == 0)
            {
                ipMaxValueOutput.MaxValue = 32767;
                // Each min input bound is copied from the max input just after it is set, so the
                // two inputs always share the same range.
                ipMinValueOutput.MaxValue = ipMaxValueOutput.MaxValue;
                ipMaxValueOutput.MinValue = -32768;
                ipMinValueOutput.MinValue = ipMaxValueOutput.MinValue;

                ipMinValueOutput.Value = ipMaxValueOutput.MinValue;
                ipMaxValueOutput.Value = ipMaxValueOutput.MaxValue;
            }

            // Index 1 uses 0 to 65535, the unsigned 16-bit range, with the same defaults. Any
            // other index keeps the current bounds and values.
            if (cmbDataTypeForOutputTab.SelectedIndex == 1)
            {
                ipMaxValueOutput.MaxValue = 65535;
                ipMinValueOutput.MaxValue = ipMaxValueOutput.MaxValue;
                ipMaxValueOutput.MinValue = 0;
                ipMinValueOutput.MinValue = ipMaxValueOutput.MinValue;
                
                ipMinValueOutput.Value = ipMaxValueOutput.MinValue;
                ipMaxValueOutput.Value = ipMaxValueOutput.MaxValue;
            }
            // Both range labels are rebuilt for every index from the current bounds. For index 0
            // this gives "(-32768", the PID_RANGE_1 text, "32767)".
            lblMaxValueRangeForMV.Text = "(" + ipMaxValueOutput.MinValue + xmlResourceManager.GetMLString("PID_RANGE_1") + ipMaxValueOutput.MaxValue + ")";
            lblMinValueRangeForMV.Text = "(" + ipMinValueOutput.MinValue + xmlResourceManager.GetMLString("PID_RANGE_1") + ipMinValueOutput.MaxValue + ")";
        }

        #endregion

        #endregion
    }
}
