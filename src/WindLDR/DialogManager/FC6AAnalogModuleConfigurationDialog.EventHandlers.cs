/*
 * Event handlers for an analog module configuration dialog that keep a per-row function table grid
 * in step with two allocation text boxes: a data register start device and a control relay. Text
 * changes, key presses and the tag name editor callback turn what the user typed (a tag name or an
 * allocation number) into an allocation number. They check it against the shared repeat count and
 * then refresh the dependent grid columns and labels through SetDRColumnData and
 * SetControlRelayColumnData. The device allocation button builds a map from allocation addresses
 * to channel labels and shows it in a separate allocation dialog. Fields such as repeat,
 * TagNameIndex, previousIndexOfDataType and dicDataAllocationRange carry state between handlers,
 * so SetRepeatForDRAllocation must run before any range check that reads repeat.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;

using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar.SuperGrid;
using DevComponents.DotNetBar.SuperGrid.Style;
using DevComponents.Editors;

using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindLDR.TagManager;

using WLRNV4CommonDialog.Controls.TagControlLib;

namespace WindLDR.DialogManager
{
    public partial class FC6AAnalogModuleConfigurationDialog : Form
    {
        #region 'Events'

        #region 'ValueChangedEvents'

        /// <summary>
        /// check box value changed.
        /// </summary>
        /// <param name="sender">An object containing the event data.</param>
        /// <param name="e"><see cref="EventArgs"/>The event data.</param>
        private void dataType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Returns when the combo box is not attached to a cell or shows an empty value, so a
            // row with no data type chosen is left as it is.
            if (((GridComboBoxExEditControl)sender).EditorCell == null || string.IsNullOrEmpty(((GridComboBoxExEditControl)sender).EditorValue.ToString()))
            {
                return;
            }

            // When the editor reports no change of value, the row's ranges and cell styles are
            // left untouched.
            if (!((GridComboBoxExEditControl)sender).EditorValueChanged)
            {
                return;
            }

            // The row is taken from the editor cell, so one handler serves the Data Type combo box
            // of every row.
            DevComponents.DotNetBar.SuperGrid.GridRow row = ((GridComboBoxExEditControl)sender).EditorCell.GridRow;

            int rowIndex = row.RowIndex;
            int currentSelectedIndex = ((GridComboBoxExEditControl)sender).SelectedIndex;

            string oldDataTypeInCurrentRow = ((GridRow)functionTableGrid.Rows[row.RowIndex]).Cells[3].Value.ToString();

            // previousIndexOfDataType holds the last applied selection for each row, indexed by
            // row index. The min/max range is recalculated only when the new index differs from it
            // and is not -1 (no selection). Example: row 2 stores 1 and the user picks 3, so the
            // range is recalculated and 3 is stored; picking 3 again skips the recalculation.
            if (previousIndexOfDataType[rowIndex] != currentSelectedIndex &&
                currentSelectedIndex != -1 &&
                Convert.ToInt32(((CustomComboBox)sender).SelectedIndex) != -1)
            {
                string newDataTypeInCurrentRow = ((GridComboBoxExEditControl)sender).EditorValue.ToString();
                // Recording the new index before the calculation means a later event with the same
                // selection is filtered out by the check above.
                previousIndexOfDataType[rowIndex] = currentSelectedIndex;

                // Hands column 3's current value, the newly chosen data type and the row index to
                // CalculateMinMaxValueRange.
                CalculateMinMaxValueRange(((GridRow)functionTableGrid.Rows[row.RowIndex]).Cells[3].Value.ToString(),
                                                newDataTypeInCurrentRow,
                                                row.RowIndex);
            }

            // Set Input Range and Output Range columns default color and editable value according with 'Data Type'
            string columnIndex8 = ((GridComboBoxExEditControl)sender).EditorValue.ToString();

            // Columns 8 and 9 become white and editable only for the three localized "Optional
            // range" entries. Any other data type makes them read-only with the system control
            // color. The comparison uses localized strings, so it follows the current UI language.
            if (columnIndex8 != XMLResourceManager.Default.GetMLString("IDS_ANST_OPTIONAL_RANGE", "Optional range") &&
                columnIndex8 != XMLResourceManager.Default.GetMLString("IDS_ANST_OPTIONAL_RANGE_1", "Optional range (12bit)") &&
                columnIndex8 != XMLResourceManager.Default.GetMLString("IDS_ANST_OPTIONAL_RANGE_16BIT", "Optional range (16bit)"))
            {
                ((GridRow)functionTableGrid.Rows[row.RowIndex]).Cells[8].CellStyles.Default.Background.Color1 = SystemColors.Control;
                ((GridRow)functionTableGrid.Rows[row.RowIndex]).Cells[8].ReadOnly = true;

                ((GridRow)functionTableGrid.Rows[row.RowIndex]).Cells[9].CellStyles.Default.Background.Color1 = SystemColors.Control;
                ((GridRow)functionTableGrid.Rows[row.RowIndex]).Cells[9].ReadOnly = true;
            }
            else
            {
                ((GridRow)functionTableGrid.Rows[row.RowIndex]).Cells[8].CellStyles.Default.Background.Color1 = Color.White;
                ((GridRow)functionTableGrid.Rows[row.RowIndex]).Cells[8].ReadOnly = false;

                ((GridRow)functionTableGrid.Rows[row.RowIndex]).Cells[9].CellStyles.Default.Background.Color1 = Color.White;
                ((GridRow)functionTableGrid.Rows[row.RowIndex]).Cells[9].ReadOnly = false;
            }
        }

        /// <summary>
        /// handle button tag name editor click for Device Allocation (D).
        /// </summary>
        /// <param name="sender">An object containing the event data.</param>
        /// <param name="e"><see cref="EventArgs"/>The event data.</param>
        private void btnTagNameEditor_Click(object sender, EventArgs e)
        {
            // A new editor is created on each click and bound to the current symbol table.
            TagNameEditor tagNameEditor = new TagNameEditor(tagManager, symbolTableID);
            // The button's Tag holds the target number (1 or 2). It is parsed into TagNameIndex,
            // which ShowSymbol reads when a symbol is chosen. A Tag that is not an integer makes
            // int.Parse throw.
            TagNameIndex = int.Parse(((ButtonX)sender).Tag.ToString());
            // The callback must be registered before ShowDialog, because the modal call returns
            // only after the editor closes.
            tagNameEditor.selectedTag = new SelectedTag(ShowSymbol);
            tagNameEditor.ShowDialog(this);
        }

        /// <summary>
        /// Get selected symbol from tag name editor
        /// </summary>
        /// <param name="symbol">Shared symbol information.</param>
        public void ShowSymbol(ISymbol symbol, int a_symbolSourceId)
        {
            // A null symbol is ignored, and both allocation text boxes keep their text.
            if (symbol != null)
            {
                // TagNameIndex selects which text box receives the chosen tag. Any value other
                // than 1 or 2 does nothing.
                switch (TagNameIndex)
                {
                    case 1:
                        // Device Allocation (D)
                        symbolIdS1 = a_symbolSourceId;
                        // The source id is stored in symbolIdS1 alongside the displayed tag name,
                        // and then the data register columns are refreshed.
                        txtDRAllocation.Text = symbol.GetTagName(false);
                        SetDRColumnData();
                        break;

                    case 2:
                        // Control Relay for Write Parameter
                        symbolIdS2 = a_symbolSourceId;
                        txtRelayForWriteParameter.Text = symbol.GetTagName(false);
                        // The control relay columns are filled from the symbol's allocation
                        // number, not from its tag name.
                        SetControlRelayColumnData(symbol.GetAllocationNumber());
                        break;
                }
            }
        }

        /// <summary>
        /// This function will be Called when cell control get focus
        /// </summary>
        /// <param name="sender">An object containing the event data.</param>
        /// <param name="e"><see cref="EventArgs"/>The event data.</param>
        private void textBox_Enter(object sender, EventArgs e)
        {
            ((TextBoxX)sender).SelectAll();
        }

        /// <summary>
        /// This function will be Called when text boxes get focus for FC4A Type plc
        /// </summary>
        /// <param name="sender">An object containing the event data.</param>
        /// <param name="e"><see cref="EventArgs"/>The event data.</param>
        private void textBox_GotFocus(object sender, EventArgs e)
        {
            // For PLC types where IsHGxG_V is true, the IME mode is left as it is.
            if (GlobalFunctions.IsHGxG_V(GlobalFunctions.PLCType))
            {
                return;
            }

            // setting IME from LadderPreference option
            if (WindLDR.Globals.WindLDROptions.WindLDROptionsData.LadderPreferences.IsIMEDisabled)
            {
                (sender as TextBox).ImeMode = ImeMode.Disable;
            }
        }

        /// <summary>
        /// Shared key handler for the two allocation text boxes. The data register box only
        /// refreshes its columns. The control relay box resolves the text to an allocation number,
        /// validates it and refreshes the control relay columns. KeyDown fires before the pressed
        /// key changes the text, so the text read here is the text before the keystroke.
        /// </summary>
        private void txtTagName_KeyDown(object sender, KeyEventArgs e)
        {
            if (sender == txtDRAllocation)
            {
                SetDRColumnData();
            }
            else if (sender == txtRelayForWriteParameter)
            {
                TagValidator tagValidator = TagValidator.Instance;

                // ProcessTagName normalizes the typed text. If the symbol table holds a symbol
                // with that name, the text is replaced by the symbol's formatted allocation
                // number; otherwise the processed text is kept.
                string tagName = HelperFunctions.ProcessTagName(tagManager.GetSymbolTable(symbolTableID), txtRelayForWriteParameter.Text);
                ISymbol symbol = tagManager.GetSymbolTable(symbolTableID).Find(tagName);
                tagName = symbol == null ? tagName : GlobalFunctions.ConvertStringIntoAllocationNumberFormat(symbol.GetAllocationNumber());

                // repeat is recomputed here because the non-compatible range check below reads it.
                SetRepeatForDRAllocation();

                bool isValidRange = false;
                // In FC4A compatible mode, the dedicated check is used instead of checking tagName
                // against repeat.
                if (chkFC4ACompatibleMode.Checked)
                {
                    isValidRange = OperandRangeCheckOnFC4ACompatibleMode();
                }
                else
                {
                    // The resolved allocation number is checked with repeat as the device count.
                    isValidRange = tagValidator.OperandRangeCheck(tagName,
                                                                  EnumDataTypes.NoDataType,
                                                                  (uint)repeat);
                }

                if (isValidRange)
                {
                    // check that, the entered number is a valid alloaction number with
                    // valid operand type (format) and range of device number.
                    isValidRange = GlobalFunctions.IsValidAllocationNumber(tagName);
                }

                // convert Allocation number to cell format.        
                if (isValidRange)
                {
                    // Only a valid number is reformatted. Invalid text is passed on unformatted to
                    // SetControlRelayColumnData.
                    tagName = GlobalFunctions.ConvertStringIntoAllocationNumberFormat(tagName);
                }

                // set control relay range to column
                SetControlRelayColumnData(tagName);
            }
        }

        /// <summary>
        /// This function will be Called when text boxes text has changed
        /// </summary>
        /// <param name="sender">An object containing the event data.</param>
        /// <param name="e"><see cref="EventArgs"/>The event data.</param>
        private void txtTagName_TextChanged(object sender, EventArgs e)
        {
            // Validates the data register text box: it resolves the text to an allocation number,
            // runs the validity and range checks in sequence, and rewrites the box in display form
            // when all of them pass.
            TagValidator tagValidator = TagValidator.Instance;
            ISymbolTable symbolTable = tagManager.GetSymbolTable(symbolTableID);

            // For IsHGxG_V PLCs, an NV4-format number is converted first. A plain allocation
            // number becomes empty, so it fails the validity check below.
            string tagNameInsertableFormat = ConvertFormatFromNV4ToWindLDR(txtDRAllocation.Text);

            // A tag name is resolved to its allocation number. Any other text is kept as
            // processed.
            string tagName = ConvertAllocationNoFromTag(tagNameInsertableFormat);

            bool isValidRange = GlobalFunctions.IsValidAllocationNumber(tagName);

            // repeat must be current before either range check runs.
            SetRepeatForDRAllocation();

            // Each check runs only when the previous one passed, so one failure keeps isValidRange
            // false.
            if (chkFC4ACompatibleMode.Checked)
            {
                isValidRange = isValidRange ? OperandRangeCheckOnFC4ACompatibleMode() : isValidRange;
            }
            else
            {
                isValidRange = isValidRange ? tagValidator.OperandRangeCheck(tagName,
                                                                             EnumDataTypes.NoDataType,
                                                                             (uint)repeat)
                                            : isValidRange;
            }

            if (isValidRange)
            {
                // If ProcessTagName yields an empty string for the typed text, the formatted
                // allocation number is shown. Otherwise ProcessTagName is applied to the resolved
                // allocation number.
                string displayFormatTag = HelperFunctions.ProcessTagName(symbolTable, tagNameInsertableFormat) == string.Empty
                                          ? GlobalFunctions.ConvertStringIntoAllocationNumberFormat(tagName)
                                          : HelperFunctions.ProcessTagName(symbolTable, tagName);

                // IsHGxG_V PLCs show the number converted back to NV4 format, the same format the
                // user typed in.
                if (GlobalFunctions.IsHGxG_V(GlobalFunctions.PLCType))
                {
                    txtDRAllocation.Text = GlobalFunctions.ConvertAllocationNumberToNV4(displayFormatTag);
                }
                else
                {
                    txtDRAllocation.Text = displayFormatTag;
                }
            }

            // The columns are refreshed whether or not the text was valid.
            SetDRColumnData();
        }

        /// <summary>
        /// This function will be Called when text boxes text has changed
        /// </summary>
        /// <param name="sender">An object containing the event data.</param>
        /// <param name="e"><see cref="EventArgs"/>The event data.</param>
        private void txtRelayForWriteParameter_TextChanged(object sender, EventArgs e)
        {
            // Validates the control relay text box, rewrites it in display form when valid, and
            // either fills or clears the three control relay range labels.
            TagValidator tagValidator = TagValidator.Instance;
            ISymbolTable symbolTable = tagManager.GetSymbolTable(symbolTableID);

            string tagName = HelperFunctions.ProcessTagName(symbolTable, txtRelayForWriteParameter.Text);

            ISymbol symbol = tagManager.GetSymbolTable(symbolTableID).Find(tagName);
            // A known tag name is swapped for its formatted allocation number. Unknown text is
            // checked as typed.
            tagName = symbol == null ? tagName : GlobalFunctions.ConvertStringIntoAllocationNumberFormat(symbol.GetAllocationNumber());

            bool isValidRange = GlobalFunctions.IsValidAllocationNumber(tagName);

            // check that, the entered number is a valid alloaction number with
            // valid operand type (format) and range of device number.
            isValidRange = isValidRange ? GlobalFunctions.IsValidAllocationNumber(tagName) : isValidRange;

            // check that, whether the allocation number is within the range of device number.
            isValidRange = isValidRange ? tagValidator.OperandRangeCheck(tagName,
                                                                         EnumDataTypes.NoDataType,
                                                                         3u)
                                        : isValidRange;

            if (isValidRange)
            {
                // Empty processed text shows the formatted allocation number. Otherwise the
                // processed typed text is shown, so a tag name stays a tag name.
                string displayFormatTag = HelperFunctions.ProcessTagName(symbolTable, txtRelayForWriteParameter.Text) == string.Empty
                                         ? GlobalFunctions.ConvertStringIntoAllocationNumberFormat(tagName)
                                         : HelperFunctions.ProcessTagName(symbolTable, txtRelayForWriteParameter.Text);

                txtRelayForWriteParameter.Text = displayFormatTag;

                symbol = tagManager.GetSymbolTable(symbolTableID).GetSymbolFromAllocationNumber(displayFormatTag);

                // The control relay labels are filled from the allocation number, not from the
                // displayed text.
                SetControlRelayColumnData(tagName);
            }
            else
            {
                // Clear control relay range.
                lblIROfWriteParamInAnalogModuleToDR.Text = lblIRStoreInitialParamInDR.Text = lblIRWriteParamInDRToAnalogModule.Text = string.Empty;
            }
        }

        /// <summary>
        /// Repeat is calculated for FC6A Analog I/O.
        /// </summary>
        private void SetRepeatForDRAllocation()
        {
            // repeat starts from two devices per row. Example: 4 rows with invert-with-query
            // unchecked gives 8.
            repeat = 0;
            repeat += noOfRows * 2;

            if (chkInvertWithQuery.Checked)
            {
                if (chkFC4ACompatibleMode.Checked)
                {
                    // The FC4A compatible rule applies only to these two module types; other
                    // modules fall through to the rules below even when the mode is on. Example: 4
                    // rows, 2 inputs, 1 output gives 8 + 8 + 4 = 20.
                    if (selectedModuleType == "FC6A-J2C1" || selectedModuleType == "FC6A-L03CN1")
                    {
                        repeat += (noOfInputChannels * 4) + (noOfOutputChannels * 4);
                        return;
                    }
                }

                if (selectedModuleType == "FC6A-J8CU1")
                {
                    // This module adds eight devices per row in either mode. Example: 8 rows give
                    // 16 + 64 = 80.
                    repeat += noOfRows * 8;
                    return;
                }

                // General case: five devices per input channel and four per output channel.
                // Example: 4 rows, 2 inputs, 2 outputs gives 8 + 10 + 8 = 26.
                repeat += (noOfInputChannels * 5) + (noOfOutputChannels * 4);
            }
        }
        #endregion

        #region 'Structure'

        #region 'Button Click'

        /// <summary>
        /// handle click event of 'Device Allocation (*D)' button
        /// open DataRegisterAllocation dialog box
        /// </summary>
        /// <param name="sender">An object containing the event data.</param>
        /// <param name="e"><see cref="EventArgs"/>The event data.</param>
        private void btnDeviceAllocation_Click(object sender, EventArgs e)
        {
            // Both flags are reset first, so any failed check below leaves them false.
            isValidRangeDataRegister = false;
            isValidRangeInternalRelay = false;
            List<string> lstAllocation = new List<string>();
            Dictionary<string, string> dicDataRegAllocRepeatCompensationRange = new Dictionary<string, string>();
            bool isValidRange = false;

            TagValidator tagValidator = TagValidator.Instance;

            ISymbolTable symbolTable = tagManager.GetSymbolTable(symbolTableID);

            string tagNameInsertableFormat = ConvertFormatFromNV4ToWindLDR(txtDRAllocation.Text);
            string strDeviceAllocation = ConvertAllocationNoFromTag(tagNameInsertableFormat);
            // The control relay text goes through tag resolution only, without the NV4 conversion
            // applied to the data register.
            string strControlRelay = ConvertAllocationNoFromTag(txtRelayForWriteParameter.Text);

            // Repeat is calculated for FC6A Analog I/O.
            SetRepeatForDRAllocation();

            // For PLC= FC6A, 'Device Allocation' can only be of type D
            isValidRange = strDeviceAllocation.ToUpperInvariant().StartsWith("D") ? !GlobalFunctions.IsValidIndirectionAllocationNumber(strDeviceAllocation) : false;

            // check that, the entered number is a valid alloaction number with
            // valid operand type (format) and range of device number.
            if (isValidRange)
            {
                if (chkFC4ACompatibleMode.Checked)
                {
                    isValidRange = OperandRangeCheckOnFC4ACompatibleMode();
                }
                else
                {
                    isValidRange = tagValidator.OperandRangeCheck(strDeviceAllocation,
                                                                  EnumDataTypes.NoDataType,
                                                                  (uint)repeat);
                }
            }

            // check that, whether the allocation number is within the range of device number.
            // 'Device Allocation (*D)' can not be of type IS and QS.
            if (isValidRange)
            {
                // Even after a passed range check, input status and output status operands are
                // rejected.
                EnumOperandTypes operandType = GlobalFunctions.GetOperandTypeFromAllocationNumber(strDeviceAllocation);

                if (operandType == EnumOperandTypes.InputStatus || operandType == EnumOperandTypes.OutputStatus)
                {
                    isValidRange = false;
                }
            }

            // Keeps the data register result for the channel table built below.
            isValidRangeDataRegister = isValidRange;

            // check that, the entered number is a valid alloaction number with
            // valid operand type (format) and range of device number.
            isValidRange = strControlRelay.ToUpperInvariant().StartsWith("M") || isValidRange || tagValidator.OperandRangeCheck(strControlRelay,
                                                                       EnumDataTypes.NoDataType,
                                                                       3u);


            // The internal relay flag needs both the M prefix and a passed range check.
            isValidRangeInternalRelay = strControlRelay.ToUpperInvariant().StartsWith("M") && tagValidator.OperandRangeCheck(strControlRelay,
                                                                       EnumDataTypes.NoDataType,
                                                                       3u);

            // 'Control Relay for Write Parameter' cannot be of type DS(D)
            if (isValidRangeInternalRelay && GlobalFunctions.GetOperandTypeFromAllocationNumber(strControlRelay) == EnumOperandTypes.DataRegister)
            {
                isValidRange = isValidRangeInternalRelay = false;
            }

            // Dictionaries and the list are passed by ref, so SetDataAllocation can fill or
            // replace dicDataAllocationRange, the compensation ranges and lstAllocation.
            if (isValidRange)
            {
                // Take Data register allocation
                SetDataAllocation(ref dicDataAllocationRange, ref dicDataRegAllocRepeatCompensationRange, ref lstAllocation, strDeviceAllocation, strControlRelay);
            }

            Dictionary<string, string> registerAllocation = new Dictionary<string, string>();
            // dicDataAllocationRange can still be null when SetDataAllocation did not run. It is
            // replaced with an empty dictionary so the key copy below works.
            if (dicDataAllocationRange == null)
            {
                dicDataAllocationRange = new Dictionary<string, string>();
            }

            // Keys are copied to a list so the loop can pair the key at position j with
            // lstAllocation[j].
            List<string> valueAllocationRange = new List<string>(dicDataAllocationRange.Keys);
            int channel = 0;

            // The channel table is built only when the data register passed its checks. Otherwise
            // the dialog receives an empty map.
            if (isValidRangeDataRegister)
            {
                int j = 0;
                while (j < dicDataAllocationRange.Count())
                {
                    // The first noOfRows * 2 entries form the base block, with two entries per
                    // channel. Example: 4 rows give j = 0 to 7, labelled CH0 twice, CH1 twice, up
                    // to CH3.
                    if (j < (noOfRows * 2))
                    {
                        for (int i = 0; i < 2; i++)
                        {
                            registerAllocation.Add(valueAllocationRange[j], "CH" + channel + " : " + lstAllocation[j]);
                            j++;
                        }

                        channel++;
                    }
                    else if (chkInvertWithQuery.Checked)
                    {
                        // dvNoIncrement is the number of entries per row in the second block. The
                        // default is 5; J8CU1 uses 8; K2A1 and K4A1 use 4; J2C1 and L03CN1 use 4
                        // only in FC4A compatible mode.
                        int dvNoIncrement = 5;

                        switch (selectedModuleType)
                        {
                            case "FC6A-J8CU1":
                                dvNoIncrement = 8;
                                break;

                            case "FC6A-K2A1":
                                dvNoIncrement = 4;
                                break;

                            case "FC6A-J2C1":
                                if (chkFC4ACompatibleMode.Checked)
                                {
                                    dvNoIncrement = 4;
                                }

                                break;

                            case "FC6A-L03CN1":
                                if (chkFC4ACompatibleMode.Checked)
                                {
                                    dvNoIncrement = 4;
                                }
                                break;

                            case "FC6A-K4A1":
                                dvNoIncrement = 4;
                                break;

                            default:
                                // for J1k 'dvInrement' is '5'. So no changes will occur
                                break;
                        }

                        // After the base block, channel equals noOfRows, so numbering restarts at
                        // CH0 for the second block.
                        if (j == (noOfRows * 2))
                        {
                            channel = 0;
                        }

                        for (int i = 0; i < noOfRows; i++)
                        {
                            for (int k = 0; k < dvNoIncrement; k++)
                            {
                                // The count check stops the inner loops from indexing past the
                                // last key when the dictionary holds fewer entries than rows times
                                // dvNoIncrement.
                                if (j < dicDataAllocationRange.Count())
                                {
                                    // For J8CU1 in FC4A compatible mode, positions 0 to 4 of a row
                                    // get single-channel labels. Positions 5 to 7 are added only
                                    // for rows 0 and 4 and are labelled as a four-channel span.
                                    // Example: row 0 gives five CH0 entries, then three "CH0 -
                                    // CH3" entries; row 1 gives only five CH1 entries.
                                    if (chkFC4ACompatibleMode.Checked && selectedModuleType == "FC6A-J8CU1")
                                    {
                                        if (k > 4)
                                        {
                                            if (i == 0 || i == 4)
                                            {
                                                registerAllocation.Add(valueAllocationRange[j], "CH" + channel + " - CH" + (channel + 3) + " : " + lstAllocation[j]);
                                                j++;
                                            }
                                        }
                                        else
                                        {
                                            registerAllocation.Add(valueAllocationRange[j], "CH" + channel + " : " + lstAllocation[j]);
                                            j++;
                                        }
                                    }
                                    else
                                    {
                                        registerAllocation.Add(valueAllocationRange[j], "CH" + channel + " : " + lstAllocation[j]);
                                        j++;
                                    }
                                }
                            }

                            channel++;
                        }
                    }
                    else
                    {
                        // Entries past the base block are skipped when invert-with-query is
                        // unchecked, so the while loop still ends.
                        j++;
                    }
                }
            }

            // A null or empty allocation list leaves the dialog with an empty map.
            if (lstAllocation == null)
            {
                registerAllocation.Clear();
            }
            else if (lstAllocation.Count() == 0)
            {
                registerAllocation.Clear();
            }

            // Shows the channel map together with the compensation ranges filled by
            // SetDataAllocation.
            global::DialogManager.DataRegisterAllocation form = new global::DialogManager.DataRegisterAllocation(-1, symbolTable, registerAllocation, dicDataRegAllocRepeatCompensationRange);
            form.ShowDialog();
        }

        private void dgvConfigureParameterAnalogCartridges_BeginEdit(object sender, GridEditEventArgs e)
        {
        }

        private void dgvConfigureParameterAnalogCartridges_EndEdit(object sender, GridEditEventArgs e)
        {
            string tempText = e.GridCell.GridRow.Cells[e.GridCell.ColumnIndex].Value.ToString();
        }

        /// <summary>
        /// For the range columns 8 and 9, the entered value is copied into the numeric edit control
        /// (as a decimal), the render control (as a double) and the cell value (as a string), so
        /// all three show the same number.
        /// </summary>
        private void dgvConfigureParameterAnalogCartridges_CellValueChanged(object sender, GridEditEventArgs e)
        {
            // An empty or null editor value leaves the cell unchanged.
            if ((e.EditControl.EditorValue == null) || string.IsNullOrEmpty(e.EditControl.EditorValue.ToString()))
            {
                return;
            }

            string newValue = string.Empty;

            // Update the edit and render controls with the entered value.
            if (e.GridCell.ColumnIndex == 8 || e.GridCell.ColumnIndex == 9)
            {
                newValue = e.EditControl.EditorValue.ToString();
                ((GridNumericUpDownEditControl)((GridRow)functionTableGrid.Rows[e.GridCell.GridRow.Index]).Cells[e.GridCell.ColumnIndex].EditControl).Value = Convert.ToDecimal(newValue);
                ((GridDoubleInputEditControl)((GridRow)functionTableGrid.Rows[e.GridCell.GridRow.Index]).Cells[e.GridCell.ColumnIndex].RenderControl).Value = Convert.ToDouble(newValue);
                ((GridRow)functionTableGrid.Rows[e.GridCell.GridRow.Index]).Cells[e.GridCell.ColumnIndex].Value = newValue;
            }
        }

        /// <summary>
        /// Handle 'F1' key press
        /// </summary>
        /// <param name="msg">Current message.</param>
        /// <param name="keyData">Current keyData.</param>
        /// <returns>boolean value to indicate whether Key was procesed or not</returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // F1 opens help topic 895 of the H2Series help file, except for IsHGxG_V PLCs, where
            // the key goes to the base handler.
            if (keyData == Keys.F1)
            {
                if (GlobalFunctions.IsHGxG_V(GlobalFunctions.PLCType))
                {
                    return base.ProcessCmdKey(ref msg, keyData);
                }

                GlobalFunctions.ShowHelp(this, HelpFileType.H2Series, 895);
                // Returning true marks F1 as handled, so the form does not process it further.
                return true;
            }
            else
            {
                return base.ProcessCmdKey(ref msg, keyData);
            }
        }
        #endregion

        #region 'CheckBox value changed event'

        private void chkFC4ACompatibleMode_CheckedChanged(object sender, EventArgs e)
        {
            // The mode combo box is enabled only while the check box is checked. Both this handler
            // and the combo box handler re-apply the mode through UpdateFC4ACompatibleMode.
            cmbFC4ACompatibleMode.Enabled = chkFC4ACompatibleMode.Checked;
            UpdateFC4ACompatibleMode();
        }

        private void cmbFC4ACompatibleMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateFC4ACompatibleMode();
        }

        #endregion

        #region 'Private Methods'

        /// <summary>
        /// Set DR Column Data for invalid Device
        /// </summary>
        protected void SetDRColumnDataForInvalidDevice()
        {
            // Clears columns 10 and 11 for every row, resets the invert-with-query caption with
            // empty format arguments, and clears the range label.
            for (int row = 0; row < noOfRows; row++)
            {
                ((GridRow)functionTableGrid.Rows[row]).Cells[10].Value = string.Empty;
                ((GridRow)functionTableGrid.Rows[row]).Cells[11].Value = string.Empty;
            }

            // Clearing invert with query column.
            chkInvertWithQuery.Text = string.Format(xmlResourceManager.GetMLString("ANALOG_PARAM_CONFIG_USE_DR_FOR_PARAM_0"), string.Empty, string.Empty);

            lblRangeOfDRAllocation.Text = string.Empty;
        }

        /// <summary>
        /// Check whether the allocation number is valid for NV4
        /// </summary>
        /// <param name="sourceDevice">Source device</param>
        /// <returns>Returns a value indicating that whether the allocation number is valid for NV4 series</returns>
        protected bool IsValidAllocationNumberForNV4(string sourceDevice)
        {
            bool isValidOperator;

            // The order of checks decides the result. An NV4 allocation number is accepted. A
            // plain valid allocation number is rejected. Other text is resolved as a tag and
            // accepted only if it maps to a valid allocation number; anything else is rejected.
            if (GlobalFunctions.IsAllocationNumberForNV4(sourceDevice))
            {
                isValidOperator = true;
            }
            else if (GlobalFunctions.IsValidAllocationNumber(sourceDevice))
            {
                isValidOperator = false;
            }
            else if (GlobalFunctions.IsValidAllocationNumber(ConvertAllocationNoFromTag(sourceDevice)))
            {
                isValidOperator = true;
            }
            else
            {
                isValidOperator = false;
            }

            return isValidOperator;
        }

        /// <summary>
        /// Convert device format from NV4 to WindLDR
        /// </summary>
        /// <param name="deviceFromatNV4">Current device number in NV4 format</param>
        /// <returns>Returns device number in WindLDR format</returns>
        protected string ConvertFormatFromNV4ToWindLDR(string deviceFromatNV4)
        {
            string deviceFormatWindLDR = deviceFromatNV4;

            // For every PLC type other than IsHGxG_V, the text is returned unchanged.
            if (!GlobalFunctions.IsHGxG_V(GlobalFunctions.PLCType))
            {
                return deviceFormatWindLDR;
            }

            // An NV4 number is converted to WindLDR format. A plain valid number becomes an empty
            // string, so it fails later validity checks. Anything else, such as a tag name, passes
            // through unchanged.
            if (GlobalFunctions.IsAllocationNumberForNV4(deviceFromatNV4))
            {
                deviceFormatWindLDR = GlobalFunctions.ConvertAllocationNumberToWindLDR(deviceFromatNV4, false);
            }
            else if (GlobalFunctions.IsValidAllocationNumber(deviceFromatNV4))
            {
                deviceFormatWindLDR = string.Empty;
            }

            return deviceFormatWindLDR;
        }

        /// <summary>
        /// Convert device format from tag to allocation
        /// </summary>
        /// <param name="tagOrAllocNo">tagOrAllocNo</param>
        /// <returns>Returns device number in WindLDR format</returns>
        protected string ConvertAllocationNoFromTag(string tagOrAllocNo)
        {
            // The text is normalized by ProcessTagName and then looked up. A found symbol yields
            // its formatted allocation number; otherwise the processed text is returned.
            string convertFormat = HelperFunctions.ProcessTagName(tagManager.GetSymbolTable(symbolTableID), tagOrAllocNo);

            ISymbol symbol = tagManager.GetSymbolTable(symbolTableID).Find(convertFormat);
            if (symbol != null)
            {
                convertFormat = GlobalFunctions.ConvertStringIntoAllocationNumberFormat(symbol.GetAllocationNumber());
            }

            return convertFormat;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit dispose, before the base form
            // releases its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }
        #endregion

        #endregion

        #endregion
    }
}
