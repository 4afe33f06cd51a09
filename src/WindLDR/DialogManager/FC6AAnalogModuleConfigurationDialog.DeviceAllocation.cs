/*
 * Handles the device allocation side of the FC6A analog module parameter dialog. It checks the
 * data register start typed by the user and fills grid columns 10 and 11 with per-channel register
 * addresses. It shows the register range labels and the three internal relays used for writing
 * parameters, and builds the dictionaries and label list that pair each register or relay with its
 * meaning. FC4A compatible mode replaces consecutive registers with the fixed offset table in
 * FC4ACompatibleModeDeviceOffset. The shared fields noOfRows, repeat, the input/output channel
 * counts and selectedModuleType drive every range computed here, so they must be current before
 * these methods run.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Linq;
using System.Linq.Expressions;
using Globals = WindLDR.Globals;
using TagGlobals = WindLDR.TagManager;
using System.Text.RegularExpressions;
using System.Drawing;
using WindLDR.Globals;
using DevComponents.DotNetBar.SuperGrid;
using DevComponents.DotNetBar.Controls;
using WindLDR.Globals.Enums;
using WindLDR.TagManager;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindLDR.DataClasses.ExpansionModules;

namespace WindLDR.DialogManager
{
    public partial class FC6AAnalogModuleConfigurationDialog : Form
    {
        #region Private methods

        #region Control Relay Allocation # Related Methods        
        /// <summary>
        /// Fills the three relay labels from a start relay, or clears all three when the start is
        /// rejected. The range check runs on the relay text box with a count of 3, so the whole
        /// block of three relays must fit in the PLC operand range. The start must also begin with
        /// "M", must not be an indirect address, and must not be a duty flag contact.
        /// </summary>
        private void SetControlRelayColumnData(string allocationNumber)
        {
            bool isValidAllocationNumber = false;
            // Numeric part of the entered relay, used below to rebuild the following relay
            // addresses in "M0000" form.
            int allocNumberLongVal = GlobalFunctions.GetAllocationNumberValue(allocationNumber);
            TagValidator objTagValidator = TagValidator.Instance;
            isValidAllocationNumber =
                objTagValidator.OperandRangeCheck(txtRelayForWriteParameter.Text, EnumDataTypes.NoDataType, 3u);
            // Failing the PLC-specific range check overrides the generic range result above.
            if (objTagValidator.ValidateAllocationNumberByPLCRange(GlobalFunctions.CurrentPLC, ref allocationNumber) == 
                (int)EnumAllocationNumberRetVals.E_OUT_OF_PLC_OPERAND_RANGE)
            {
                isValidAllocationNumber = false;
            }
            if (isValidAllocationNumber)
                isValidAllocationNumber = GlobalFunctions.IsValidAllocationNumber(allocationNumber);
            // The prefix and indirection tests run even after earlier failures, so a non-M or
            // indirect entry is always rejected.
            if (!allocationNumber.StartsWith("M") || GlobalFunctions.IsValidIndirectionAllocationNumber(allocationNumber))
                isValidAllocationNumber = false;
            else if (isValidAllocationNumber && GlobalFunctions.GetOperandTypeFromAllocationNumber(allocationNumber) == EnumOperandTypes.DutyFlagContact)
                isValidAllocationNumber = false;
            if (isValidAllocationNumber && !string.IsNullOrEmpty(allocationNumber))
            {
                lblIROfWriteParamInAnalogModuleToDR.Text = allocationNumber;

                // Each later relay is built by formatting the number as four digits under "M" and
                // letting IncrementOperand step it by one, so relay address rules are left to
                // IncrementOperand. For an entry of M0100, the second label is
                // IncrementOperand("M0100", 1) and the third is IncrementOperand("M0101", 1).
                const string M = "M{0}";
                string nextRelayOperand;
                nextRelayOperand = GlobalFunctions.IncrementOperand(string.Format(M, allocNumberLongVal.ToString("0000")), 1);
                lblIRStoreInitialParamInDR.Text = nextRelayOperand;
                allocNumberLongVal++;
                nextRelayOperand = GlobalFunctions.IncrementOperand(string.Format(M, allocNumberLongVal.ToString("0000")), 1);
                lblIRWriteParamInDRToAnalogModule.Text = nextRelayOperand;
            }
            else
            {
                // Invalid input blanks all three labels together so no stale relay stays on
                // screen.
                lblIRStoreInitialParamInDR.Text = lblIRWriteParamInDRToAnalogModule.Text = lblIROfWriteParamInAnalogModuleToDR.Text = string.Empty;
            }
        }

        #endregion

        #region DR Allocation # Related Methods
        /// <summary>
        /// Checks the data register start in txtDRAllocation and writes two register addresses per
        /// channel row into grid columns 10 and 11, or blanks both columns when the start is
        /// rejected. It ends by refreshing the range label and checkbox text.
        /// </summary>
        private void SetDRColumnData()
        {
            if (string.IsNullOrEmpty(txtDRAllocation.Text))
            {
                SetDRColumnDataForInvalidDevice();
                return;
            }

            string allocationNumber = txtDRAllocation.Text;
            // On HG_V panels the text uses the NV4 notation, so it is checked in that form and
            // converted to WindLDR notation before any other check.
            if (GlobalFunctions.IsHGxG_V(GlobalFunctions.PLCType))
            {
                if (!IsValidAllocationNumberForNV4(txtDRAllocation.Text))
                {
                    SetDRColumnDataForInvalidDevice();
                    return;
                }
                else
                {
                    allocationNumber = GlobalFunctions.ConvertAllocationNumberToWindLDR(allocationNumber, false);
                }
            }

            bool isValidAllocationNumber = false;
            string allocationNumberValue = ConvertAllocationNoFromTag(allocationNumber);

            // Updates the repeat field, which sets how many registers the range check must cover.
            SetRepeatForDRAllocation();

            // In FC4A compatible mode the registers are not consecutive, so each offset register
            // is checked on its own instead of checking one contiguous block.
            if (chkFC4ACompatibleMode.Checked)
            {
                isValidAllocationNumber = OperandRangeCheckOnFC4ACompatibleMode();
            }
            else
            {
                isValidAllocationNumber = TagValidator.Instance.OperandRangeCheck(allocationNumberValue, 
                    EnumDataTypes.NoDataType, (uint)repeat);
            }
            if (isValidAllocationNumber)
                isValidAllocationNumber = GlobalFunctions.IsValidAllocationNumber(allocationNumberValue);

            if (isValidAllocationNumber)
                allocationNumber = GlobalFunctions.ConvertStringIntoAllocationNumberFormat(allocationNumberValue);

            // The start must be a data register (prefix "D"), must not be indirect, and must not
            // fall on analog status registers or high speed counters.
            if (!allocationNumber.StartsWith("D") || GlobalFunctions.IsValidIndirectionAllocationNumber(allocationNumber))
                isValidAllocationNumber = false;
            else if (isValidAllocationNumber)
            {
                EnumOperandTypes OperandType = GlobalFunctions.GetOperandTypeFromAllocationNumber(allocationNumber);
                if (OperandType == EnumOperandTypes.AnalogStatusRegister ||
                    OperandType == EnumOperandTypes.HighSpeedCounter)
                    isValidAllocationNumber = false;
            }

            int j = 0;
            if (isValidAllocationNumber)
            {
                // Builds the ordered register dictionary, and the grid reads its keys in order.
                // The loop takes two keys per row, so the dictionary needs at least 2 * noOfRows
                // entries. With 3 rows starting at D0100, rows get D0100/D0101, D0102/D0103 and
                // D0104/D0105.
                SetDataAllocation(ref dicDataAllocationRange, false, allocationNumber);
                keyList = new List<string>(dicDataAllocationRange.Keys);

                for (int i = 0; i < noOfRows; i++)
                {
                    // HG_V panels show the addresses converted back to NV4 notation.
                    if (GlobalFunctions.IsHGxG_V(GlobalFunctions.PLCType))
                    {
                        ((GridRow) functionTableGrid.Rows[i]).Cells[10].Value =
                            GlobalFunctions.ConvertAllocationNumberToNV4(keyList[j]);
                        j++;
                        ((GridRow) functionTableGrid.Rows[i]).Cells[11].Value =
                            GlobalFunctions.ConvertAllocationNumberToNV4(keyList[j]);
                        j++;
                    }
                    else
                    {
                        ((GridRow) functionTableGrid.Rows[i]).Cells[10].Value = keyList[j];
                        j++;
                        ((GridRow) functionTableGrid.Rows[i]).Cells[11].Value = keyList[j];
                        j++;
                    }
                }
            }
            else
            {
                for (int i = 0; i < noOfRows; i++)
                {
                    ((GridRow) functionTableGrid.Rows[i]).Cells[10].Value = string.Empty;
                    j++;
                    ((GridRow) functionTableGrid.Rows[i]).Cells[11].Value = string.Empty;
                    j++;
                }
            }
            // Refreshes the range label and checkbox text from the same entry, so they stay in
            // step with the grid.
            UpdateTangeDRAllocationInfo();
            
        }
        /// <summary>
        /// Refreshes the "DR range" label and the text of chkInvertWithQuery for the current start
        /// register. In FC4A compatible mode the range label is hidden and the checkbox gets a
        /// fixed caption, because the registers are not contiguous.
        /// </summary>
        private void UpdateTangeDRAllocationInfo()
        {
            if (chkFC4ACompatibleMode.Checked)
            {
                lblRangeOfDRAllocation.Visible = false;
                chkInvertWithQuery.Text = xmlResourceManager.GetMLString("ANALOG_PARAM_CONFIG_USE_DR_FOR_PARAM_1", "Use data register for setting parameters");
            }
            else
            {
                lblRangeOfDRAllocation.Visible = true;
                string allocationNumber = txtDRAllocation.Text;
                if (GlobalFunctions.IsHGxG_V(GlobalFunctions.PLCType))
                {
                    // Repeats the NV4 validation and conversion of SetDRColumnData, because this
                    // method is also called on its own.
                    if (!IsValidAllocationNumberForNV4(txtDRAllocation.Text))
                    {
                        SetDRColumnDataForInvalidDevice();
                        return; 
                    }
                    else
                    {
                        allocationNumber = GlobalFunctions.ConvertAllocationNumberToWindLDR(allocationNumber, false);
                    }
                }

                bool isValidAllocationNumber = false;
                string allocationNumberValue = ConvertAllocationNoFromTag(allocationNumber);

                isValidAllocationNumber = GlobalFunctions.IsValidAllocationNumber(allocationNumberValue);

                if (isValidAllocationNumber)
                    allocationNumber = GlobalFunctions.ConvertStringIntoAllocationNumberFormat(allocationNumberValue);

                // Any rejection here blanks the range label and fills the checkbox caption with
                // two empty strings in place of the parameter register range.
                if (!allocationNumber.StartsWith("D") || GlobalFunctions.IsValidIndirectionAllocationNumber(allocationNumber))
                {
                    lblRangeOfDRAllocation.Text = string.Empty;
                    chkInvertWithQuery.Text = string.Format(xmlResourceManager.GetMLString("ANALOG_PARAM_CONFIG_USE_DR_FOR_PARAM_0"), string.Empty, string.Empty);
                    return;
                }

                //set invalid to checkbox text if allcationNumber is not valid to get predict the range
                //DR allocation with range, this allocation is set to the lblRangeOfDRAllocation label
                if (isValidAllocationNumber)
                {
                    EnumOperandTypes OperandType = GlobalFunctions.GetOperandTypeFromAllocationNumber(allocationNumber);
                    if (OperandType == EnumOperandTypes.AnalogStatusRegister ||
                        OperandType == EnumOperandTypes.HighSpeedCounter)
                    {
                        lblRangeOfDRAllocation.Text = string.Empty;
                        chkInvertWithQuery.Text = string.Format(xmlResourceManager.GetMLString("ANALOG_PARAM_CONFIG_USE_DR_FOR_PARAM_0"), string.Empty, string.Empty);
                        return;
                    }
                }
                else
                {
                    lblRangeOfDRAllocation.Text = string.Empty;
                    chkInvertWithQuery.Text = string.Format(xmlResourceManager.GetMLString("ANALOG_PARAM_CONFIG_USE_DR_FOR_PARAM_0"), string.Empty, string.Empty);
                    return;
                }

                //go to if it has a valid allocation and get the predict allocation using range                
                int repeat = 2 * noOfRows;
                isValidAllocationNumber = TagValidator.Instance.OperandRangeCheck(allocationNumber,
                    EnumDataTypes.NoDataType, (uint)repeat);
                if (isValidAllocationNumber)
                {
                    string endAllocationNumber = GlobalFunctions.IncrementOperand(allocationNumber, (uint)(repeat - 1));
                    if (GlobalFunctions.IsHGxG_V(GlobalFunctions.PLCType))
                    {
                        lblRangeOfDRAllocation.Text = string.Format("{0}-{1}",
                            GlobalFunctions.ConvertAllocationNumberToNV4(allocationNumber),
                            GlobalFunctions.ConvertAllocationNumberToNV4(endAllocationNumber));
                    }
                    else
                    {
                        lblRangeOfDRAllocation.Text = allocationNumber + "-" + endAllocationNumber;
                    }
                }
                else
                {
                    lblRangeOfDRAllocation.Text = string.Empty;
                }



                //for invert with query use data regiter
                if (chkInvertWithQuery.Checked)
                {
                    // Counts the whole block when parameters are also kept in data registers. The
                    // J8CU1 module adds 8 registers per row. Other modules add 5 per input channel
                    // and 4 per output channel. For 2 inputs, 2 outputs and 4 rows, that is 8 + 10
                    // + 8 = 26 registers.
                    int range = 2 * noOfRows;
                    if (selectedModuleType == "FC6A-J8CU1")
                    {
                        range += 8 * noOfRows;
                    }
                    else
                    {
                        //input channel takes 5 for each
                        range = range + (noOfInputChannels * 5) + (noOfOutputChannels * 4);
                    }

                    // A failing range check for the full block also clears the data range label,
                    // even though the data part alone passed above.
                    isValidAllocationNumber = TagValidator.Instance.OperandRangeCheck(allocationNumber,
                      EnumDataTypes.NoDataType, (uint)range);
                    if (isValidAllocationNumber)
                    {
                        // The parameter area starts right after the 2 * noOfRows data registers.
                        // In the 26-register example starting at D0100, it runs from the register
                        // 8 past the start to the register 25 past the start.
                        string startDataFormatRegister = GlobalFunctions.IncrementOperand(allocationNumber, (uint)((repeat + 1) - 1));
                        string endDataFormatlt = GlobalFunctions.IncrementOperand(allocationNumber, (uint)(range - 1));
                        chkInvertWithQuery.Text = string.Format(xmlResourceManager.GetMLString("ANALOG_PARAM_CONFIG_USE_DR_FOR_PARAM_0"), startDataFormatRegister, endDataFormatlt);
                    }
                    else
                    {
                        lblRangeOfDRAllocation.Text = string.Empty;
                        chkInvertWithQuery.Text = string.Format(xmlResourceManager.GetMLString("ANALOG_PARAM_CONFIG_USE_DR_FOR_PARAM_0"), string.Empty, string.Empty);
                    }
                }
                else
                {
                    chkInvertWithQuery.Text = string.Format(xmlResourceManager.GetMLString("ANALOG_PARAM_CONFIG_USE_DR_FOR_PARAM_0"), string.Empty, string.Empty);
                }
            }
        }
        #endregion

        #region All allocation with range # Related Methods
        /// <summary>
        /// Fills dicDataAllocationRange with the registers used by the grid and replaces any
        /// dictionary passed in. In FC4A mode the keys are the start register plus each table
        /// offset, and the values are the offset index. In the other mode the keys are repeat
        /// consecutive registers, and the values are their index.
        /// </summary>
        private void SetDataAllocation(ref Dictionary<string, string> dicDataAllocationRange,bool isDeviceAllocation,string allocationNumber)
        {
            dicDataAllocationRange = new Dictionary<string, string>();
            string InitialAllocationNum = allocationNumber;

            string strOper = string.Empty;
            string parameter = string.Empty;
            // The number is first taken from the text box. A result of -1 makes the method fall
            // back to the allocationNumber argument, converted to allocation format.
            int allocNumberLongVal = GlobalFunctions.GetAllocationNumberValue(txtDRAllocation.Text);
            if (allocNumberLongVal == -1)
            {
                InitialAllocationNum = GlobalFunctions.ConvertStringIntoAllocationNumberFormat(allocationNumber);
                allocNumberLongVal = GlobalFunctions.GetAllocationNumberValue(InitialAllocationNum);
            }
            const string DAllocation = "D{0}";
            List<string> parameterList = new List<string>();

            // When the start is not a valid allocation number, the non-FC4A branch stores index
            // placeholders ("0", "1", ...) as keys with empty values instead of register names.
            bool tagName = GlobalFunctions.IsValidAllocationNumber(InitialAllocationNum);            

            if (isDeviceAllocation)
            {
                dicDataAllocationRange.Clear();

                for (int i = 0; i < noOfRows * 2; i++)
                {
                    dicDataAllocationRange.Add(string.Format(DAllocation, allocNumberLongVal.ToString("0000")), parameterList[i]);

                    allocNumberLongVal++;
                }
            }
            else
            {
                if (chkFC4ACompatibleMode.Checked)
                {
                    // The offset table is chosen by the FC4A model selected in the combo box and
                    // is read for repeat entries. Offsets that land on the same register are added
                    // once, so the dictionary can hold fewer than repeat entries.
                    uint[] deviceOffsetArr = FC4ACompatibleModeDeviceOffset[cmbFC4ACompatibleMode.SelectedItem.ToString()];

                    for (int i = 0; i < repeat; i++)
                    {
                        string deviceOperand = GlobalFunctions.IncrementOperand(allocationNumber, deviceOffsetArr[i]);
                        if (!dicDataAllocationRange.Keys.Contains(deviceOperand))
                            dicDataAllocationRange.Add(deviceOperand, i.ToString());
                    }
                }
                else
                {
                    parameter = string.Empty;
                    strOper = string.Format(DAllocation, allocNumberLongVal.ToString("0000"));
                    if (tagName)
                    {
                        dicDataAllocationRange.Add(string.Format(strOper), (0).ToString());
                    }
                    else
                    {
                        dicDataAllocationRange.Add("0", string.Empty);
                    }

                    // Each pass formats the current number and steps it by one before the counter
                    // advances, so the keys run D(n), D(n+1) through D(n+repeat-1). For D0100 and
                    // repeat 4, that is D0100, D0101, D0102 and D0103.
                    for (int i = 1; i < repeat; i++)
                    {
                        if (tagName)
                        {
                            strOper = string.Format(DAllocation, allocNumberLongVal.ToString("0000"));
                            parameter = GlobalFunctions.IncrementOperand(strOper, 1);
                            dicDataAllocationRange.Add(string.Format(parameter), i.ToString());

                        }
                        else
                        {
                            parameter = string.Empty;
                            dicDataAllocationRange.Add(i.ToString(), string.Empty);
                        }
                        allocNumberLongVal++;
                    }
                }
            }


        }

        /// <summary>
        /// Opens the analog parameters configuration topic in the help file when the title bar help
        /// button is used.
        /// </summary>
        private void FC6AAnalogParametersConfigurationDialog_HelpButtonClicked(object sender, CancelEventArgs e)
        {   
            GlobalFunctions.ShowHelp(this, HelpFileType.NXHelpFile, Globals.Constants.HelpTopicID.AnalogParametersConfiguration);
        }

        /// <summary>
        /// Builds the label list that names each data register in order, plus a relay dictionary
        /// that pairs three consecutive relays with their write-operation captions. Both outputs
        /// are recreated on each call. Each half runs only when its validity flag
        /// (isValidRangeDataRegister or isValidRangeInternalRelay) is set.
        /// </summary>
        private void SetDataAllocation(ref Dictionary<string, string> dicDataAllocationRange, ref Dictionary<string, string> dicInterRelayDataAllocationRange, ref List<string> parametersList, 
            string drAllocationNUmer, string relayAllocationNumber)
        {
            dicInterRelayDataAllocationRange = new Dictionary<string, string>();
            parametersList = new List<string>();

            int relayAllocNumberLongVal = GlobalFunctions.GetAllocationNumberValue(relayAllocationNumber);

            string parameter = string.Empty;
            string parametersParam = string.Empty;
            int j = 0;

            // The outer loop advances i only through the counts added inside it and stops once i
            // reaches the size of the register dictionary.
            if (isValidRangeDataRegister)
            {
                //DR allocations for Data format and/Parameters
                for (int i = 0; i < dicDataAllocationRange.Count(); )
                {
                    // The first block holds one Data and one Status label per row, which matches
                    // the 2 * noOfRows data registers.
                    if (i < noOfRows)
                    {
                        //DR allocations for Data format
                        for (int k = 0; k < noOfRows; k++)
                        {
                            parameter = xmlResourceManager.GetMLString("DATA_0", "Data");
                            parametersList.Add(parameter);
                            i++;
                           
                            parameter = xmlResourceManager.GetMLString("FORCE_GRID_STATUS", "Status");
                            parametersList.Add(parameter);
                            i++;
                        }
                    }
                    else if (chkInvertWithQuery.Checked)
                    {
                        //DR allocations for parameters
                        for (int k = 0; k < noOfRows; k++)
                        {
                            for (int j1 = 0; j1 < noOfRows; j1++)
                            {
                                //Signal type
                                parameter = xmlResourceManager.GetMLString("SIGNAL_TYPE_0", "Signal Type");
                                parametersList.Add(parameter);
                                i++;

                                ///DataFormat
                                parameter = xmlResourceManager.GetMLString("DATA_FORMAT_ANALOG_IO_0", "Data Format");
                                parametersList.Add(parameter);
                                i++;

                                ///Min
                                parameter = xmlResourceManager.GetMLString("MIN_0", "Min.");
                                parametersList.Add(parameter);
                                i++;

                                ///Max
                                parameter = xmlResourceManager.GetMLString("MAX_0", "Max.");
                                parametersList.Add(parameter);
                                i++;

                                // Rows whose channel name does not begin with "AQ" get a Filter
                                // label as well. That gives 5 labels per input and 4 per output,
                                // matching the counts in UpdateTangeDRAllocationInfo. The Filter
                                // label is left out in FC4A mode for J2C1 and L03CN1.
                                if (!((GridRow)functionTableGrid.Rows[j1]).Cells[0].Value.ToString().StartsWith("AQ"))
                                {
                                    if(!chkFC4ACompatibleMode.Checked || 
                                        (selectedModuleType != "FC6A-J2C1" &&
                                        selectedModuleType != "FC6A-L03CN1"))
                                    {
                                        ///Filter
                                        parameter = xmlResourceManager.GetMLString("FILTER_0", "Filter (ms)");
                                        parametersList.Add(parameter);
                                        i++;
                                    }
                                }

                                // J8CU1 rows also carry R0, T0 and B labels, giving 8 per row. In
                                // FC4A mode these are added only for rows 0 and 4.
                                if (selectedModuleType == "FC6A-J8CU1")
                                {
                                    if (!chkFC4ACompatibleMode.Checked || (j1 == 0) || (j1 == 4))
                                    {
                                        parameter = "R0";
                                        parametersList.Add(parameter);
                                        i++;

                                        parameter = "T0";
                                        parametersList.Add(parameter);
                                        i++;

                                        parameter = "B";
                                        parametersList.Add(parameter);
                                        i++;
                                    }
                                }
                            }
                        }
                    }
                    else
                        i++;
                }
            }

          
            ////DR allocations for getting control register column values           
            j = 0;
            parameter = string.Empty;
            string strOper1 = relayAllocationNumber == "" ? "" : relayAllocationNumber.ToString().Substring(0, 1).ToString();

            if (isValidRangeInternalRelay)
            {
                // Takes relays at offsets 0, 1 and 2 from the start relay, paired with the
                // write-to-DR, write-initial-to-DR and write-to-module captions in that order,
                // matching the three relay labels.
                while (j < 3)
                {
                    // A negative number (the -1 result for an unreadable relay) stops the loop
                    // before any entry is added.
                    if (relayAllocNumberLongVal < 0)
                        break;

                    switch (j)
                    {
                        case 0:
                            parametersParam = string.Format(xmlResourceManager.GetMLString("ANALOG_PARAM_CONFIG_WRITE_PARAM_TO_DR_0").Replace(":", ""));
                            break;
                        case 1:
                            parametersParam = string.Format(xmlResourceManager.GetMLString("ANALOG_PARAM_CONFIG_WRITE_INITIAL_PARAM_TO_DR_0").Replace(":", ""));
                            break;
                        case 2:
                            parametersParam = string.Format(xmlResourceManager.GetMLString("ANALOG_PARAM_CONFIG_WRITE_PARAM_TO_ANALOG_MODULE_0").Replace(":", ""));
                            break;
                    }
                    // Colons are stripped again with a regex, so a caption with several colons
                    // loses them all.
                    parametersParam = Regex.Replace(parametersParam, ":", "");
                    parameter = GlobalFunctions.IncrementOperand(relayAllocationNumber.ToString().Trim(), (uint)j);
                    dicInterRelayDataAllocationRange.Add(parameter, parametersParam);
                    j++;
                    relayAllocNumberLongVal++;
                }
            }
        }
        #endregion        

        #region FC4A-E Compatible Mode Related Methods

        /// <summary>
        /// Updates the channel count for the selected FC4A emulation and refreshes the register
        /// display. Emulating FC4A-K1A1 forces one output channel and hides grid row 1. Any other
        /// choice restores the module's own output count and shows the row again.
        /// </summary>
        private void UpdateFC4ACompatibleMode()
        {
            if (chkFC4ACompatibleMode.Checked &&
                cmbFC4ACompatibleMode.SelectedItem.ToString() == "FC4A-K1A1")
            {
                noOfOutputChannels = 1;
                functionTableGrid.Rows[1].Visible = false; // hide output row
            }
            else
            {
                noOfOutputChannels =
                FC6AAnalogIOModule.GetNoOfOutputChannelsForCurrentModule(selectedModuleType);
                functionTableGrid.Rows[1].Visible = true; // show output row
            }

            // noOfRows must be updated before SetDRColumnData runs, since every range there is
            // computed from it.
            noOfRows = noOfInputChannels + noOfOutputChannels;

            SetDRColumnData();
            UpdateTangeDRAllocationInfo();
        }

        /// <summary>
        /// Checks each register the FC4A offset table produces from the start register. The check
        /// returns false as soon as one register is neither a data register nor an internal relay
        /// temp setting, or falls outside the PLC's range. It returns true only when all repeat
        /// offsets pass.
        /// </summary>
        private bool OperandRangeCheckOnFC4ACompatibleMode()
        {
            string startOperand = txtDRAllocation.Text;
            if (GlobalFunctions.IsHGxG_V(GlobalFunctions.PLCType))
                startOperand = GlobalFunctions.ConvertAllocationNumberToWindLDR(startOperand, false);
            // The start is converted from NV4 notation on HG_V panels and from a tag name before
            // offsets are applied.
            startOperand = ConvertAllocationNoFromTag(startOperand);
            for (int i = 0; i < repeat; i++)
            {
                string operand = GlobalFunctions.IncrementOperand(startOperand,
                    FC4ACompatibleModeDeviceOffset[cmbFC4ACompatibleMode.SelectedItem.ToString()][i]);

                switch (GlobalFunctions.GetOperandTypeFromAllocationNumber(operand))
                {
                    case EnumOperandTypes.DataRegister:
                    case EnumOperandTypes.InterRelayTempSetting:
                        if (TagValidator.Instance.ValidateAllocationNumberByPLCRange(GlobalFunctions.CurrentPLC, ref operand) !=
                            (int)EnumAllocationNumberRetVals.E_SUCCESS)
                            return false;
                        continue;

                    default:
                        return false;
                }
            }

            return true;
        }
        #endregion

        #endregion

        /// <summary>
        /// For French, the three relay labels are moved to 15 pixels past the right edge of the
        /// write-to-module caption, so longer translated text does not overlap them.
        /// </summary>
        private void FC6AAnalogModuleConfigurationDialog_Load(object sender, EventArgs e)
        {
            if (Globals.WindLDROptions.WindLDROptionsData.Instance.SelectedLanguage == Languages.French.ToString())
            {
                int iLblOffset = lblWriteParamInDRToAnalogModule.Location.X + lblWriteParamInDRToAnalogModule.Size.Width + 15;
                lblIROfWriteParamInAnalogModuleToDR.Location = new System.Drawing.Point(iLblOffset, lblIROfWriteParamInAnalogModuleToDR.Location.Y);
                lblIRStoreInitialParamInDR.Location = new System.Drawing.Point(iLblOffset, lblIRStoreInitialParamInDR.Location.Y);
                lblIRWriteParamInDRToAnalogModule.Location = new System.Drawing.Point(iLblOffset, lblIRWriteParamInDRToAnalogModule.Location.Y);

            }
        }

        /// <summary>
        /// Refreshes the DR columns and range texts for the new checkbox state first, then shows or
        /// hides the relay controls. When checked, the relay labels are filled from the relay text
        /// box. When unchecked, the relay text box is cleared.
        /// </summary>
        private void chkInvertWithQuery_CheckedChanged(object sender, EventArgs e)
        {
            SetDRColumnData();

            SetInternalRelayVisible((sender as CheckBoxX).Checked);
            if ((sender as CheckBoxX).Checked)
            {
                SetControlRelayColumnData(txtRelayForWriteParameter.Text);                
            }
            else
            {
                txtRelayForWriteParameter.Text = string.Empty;                
            }
        }

        /// <summary>
        /// When an edit in column 3 is cancelled, the combo box selection is reset to the value
        /// still stored in the cell.
        /// </summary>
        private void dgvConfigureParameterAnalogCartridges_CancelEdit(object sender, GridEditEventArgs e)
        {
            if (e.GridCell.GridColumn.ColumnIndex == 3)
            {
                string status = ((GridRow)e.GridCell.GridRow).Cells[3].Value.ToString();
                ((ComboBoxEx)e.EditControl).SelectedItem = status;
            }
        }
    }
}
