/*
 * Builds and handles the property sheet for instruction command 1268: a comm port, a read/write
 * direction, an SOT/Level trigger, four tag/address/comment groups, a Remote DR number and a
 * repeat count, all kept in the rung element's operands. At edit time
 * SetPropertyDefValuesAndControls reads the operands into mapPropertyValue and into per-group text
 * boxes stored in mapColControls. At commit, UpdateAddRungElement clears symbolRefSource and
 * rebuilds it in operand order. Operands 0, 3 and 4 come from the port, repeat-count and Remote DR
 * fields, and operands 1, 2, 5 and 6 come from groups 1, 0, 2 and 3. The direction is kept in
 * operand 2's field type and the trigger in operand 0's, so both are rewritten whenever those
 * operands are rebuilt.
 */
namespace PropertySheetManager.PropertyClassess
{
    #region NameSpaces

    using DevComponents.DotNetBar.Controls;
    using PropertySheetManager.Control;
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using WindLDR.CommonInterfaces.RungManagement;
    using WindLDR.CommonInterfaces.TagManager;
    using WindLDR.DialogManager;
    using WindLDR.GlobalPropertySheetManager;
    using WindLDR.GlobalPropertySheetManager.Controls;
    using WindLDR.GlobalPropertySheetManager.GirdProperties;
    using WindLDR.Globals.Enums;
    using WindLDR.Globals.Functions;
    using WindLDR.Globals.ResourceManagement;
    using WindLDR.Globals.Structures;
    using WindLDR.TagManager;
    #endregion

    /// <summary>
    /// Class CWRDCWWT.
    /// </summary>
    public class CWRDCWWTPropertySheet : LDRPropertySheetBase
    {
        /// <summary>
        /// The resource manager for localized strings.
        /// </summary>
        private XMLResourceManager xmlResourceManager = XMLResourceManager.Default;
        /// <summary>
        /// The tag names already processed during the current update
        /// </summary>
        private List<string> deviceAddressList = new List<string>();

        /// <summary>
        /// Stays -1 unless the property being committed is Comment_N, in which case it holds N, a
        /// group (category) index; UpdateRungByPropertySheet compares it with the group it is
        /// processing.
        /// </summary>
        private int currentOperandNumber = -1;

        public CWRDCWWTPropertySheet(IRungElement element, ITagProvider tagManagerProvider, ISymbolTable symbolTable, ILadder ladder, IProgram currentProgram)
            : base(element, tagManagerProvider, symbolTable, ladder, 7, currentProgram)
        {

        }

        /// <summary>
        /// This method is used to initailize the Category list that are used 
        /// to filll the property sheet while insert time
        /// </summary>
        public override void InitPropertySheetGroupDisplayData()
        {
            // Groups exist only for command 1268; keys 0–3 are group indexes, which
            // SetPropertyDefValuesAndControls maps to operands 2, 1, 5 and 6 and
            // UpdateAddRungElement maps back.
            if (commandID == 1268)
            {
                mapCategory.Add(0, XMLResourceManager.Default.GetMLString("LOCAL_DR_0", "Local DR"));
                mapCategory.Add(1, XMLResourceManager.Default.GetMLString("INPUT_0","Input"));
                mapCategory.Add(2, XMLResourceManager.Default.GetMLString("OUTPUT_0","Output"));
                mapCategory.Add(3, XMLResourceManager.Default.GetMLString("STATUS_DR_0", "Status DR"));
            }
        }

        /// <summary>
        /// Sets the property count.
        /// </summary>
        public override void SetPropertyCount()
        {
            totalProperties = 17;
        }

        /// <summary>
        /// Creates the list of instruction drop down items.
        /// </summary>
        public override void CreateListOfInstructionDropDownItems()
        {
            // The instruction drop-down offers only the current command, so the instruction cannot
            // be switched from this sheet.
            if (commandID == 1268)
                SetDropDownInstructionItems(new int[] { commandID });
        }

        /// <summary>
        /// This method is used to create the property added to the property sheet
        /// </summary>
        public override void CreateProperties()
        {
            // The custom port, direction and trigger properties are added before the tag groups,
            // so they sit ahead of the groups in the sheet.
            base.SetCategoryDisplayOrder(2, new List<string> { categoryBasicSetting, catetgoryDeviceSetting });
            CreateCustomProperties();
            
            // Indexes with no category entry are skipped, so with the four categories above only
            // indexes 0–3 get a tag group.
            for (int index = 0; index < noOfEditableOperands; index++)
            {
                string categoryKey = string.Empty;
                mapCategory.TryGetValue(index, out categoryKey);
                if (!string.IsNullOrEmpty(categoryKey))
                {
                    LDRExpandedProperty exProp = new LDRExpandedProperty(this.propertyInfo);
                    string propName = "TagName_" + index.ToString();
                    // The group index is built into each property name; SetPropertyValueByIndex
                    // and UpdateRungByPropertySheet rebuild the same names to reach the group's
                    // controls.
                    GridProperty tagNameProp = this.AddTagNameAsParentProperty(propName, categoryKey, exProp, typeof(LDRTextBoxWithButton), catetgoryDeviceSetting, Array.Empty<bool>());
                    exProp.AddParentProperty(tagNameProp);

                    propName = "DeviceAddress_" + index.ToString();
                    exProp.AddChildProperty(this.AddDeviceAddressProperty(propName, categoryKey));

                    propName = "Comment_" + index.ToString();
                    exProp.AddChildProperty(this.AddCommentProperty(propName, categoryKey));
                }
            }
            
            // The Remote DR number is written to operand 4 by MapOperandsToPropertySheet and read
            // back from operand 4 at edit time.
            propertyInfo.Properties.Add(
                AddProperty(
                    "IntegerInput",
                    catetgoryDeviceSetting,
                    "OBJECT_DR_0",
                    "Remote DR",
                    typeof(TextBoxControl)));


            // The repeat count goes to operand 3; UpdateAddRungElement rejects 0 and values above
            // 46.
            this.AddRepeatCountTextBoxProperty("NUMOFREPEAT_0", "NumOfRepeat", false);
        }

        /// <summary>
        /// Creates the custom properties.
        /// </summary>
        private void CreateCustomProperties()
        {
            // The port list comes from propertyInfo.ListOfDataTypes, which FillComPorts rebuilds.
            this.AddProperty(
                "PortNo",
                "COMM_PORT_0",
                "Comm. Port",
                typeof(DataTypeDropDownList));

            // The direction choices come from propertyInfo.ListOfRepeatResult, which
            // MapControlProperties fills with the localized read and write texts.
            this.AddProperty(
                "OperationType",
                "INSTRUCTION_TYPE_0",
                "Instruction Type",
                typeof(RepeatResultDropDown));

            // The trigger choices come from propertyInfo.Instrutions, which MapControlProperties
            // fills with the localized SOT and Level texts.
            this.AddProperty(
                "Value",
                "INPUT_CONDITION_0",
                "Input Condition",
                typeof(InstructionDropDownList));
        }

        /// <summary>
        /// This method is used to set the PropertySheet value while edit time
        /// </summary>
        public override void SetPropertyDefValuesAndControls()
        {
            string deviceAddress = string.Empty;
            // Must run first, because it fills the drop-down lists and sets OperationType and
            // Value from operands 2 and 0 before the groups are filled.
            MapControlProperties();
            int i = 0;
            int indexForMap = 0;
            while (noOfEditableOperands != i)
            {
                string val = string.Empty;
                this.mapCategory.TryGetValue(i, out val);

                if (!string.IsNullOrEmpty(val))
                {
                    // Each group's category text is matched by prefix against all four category
                    // texts. The checks are not exclusive, so the last match wins. For example,
                    // group 2 (Output) gives operand 5, so TagName_2 shows operand 5's tag.
                    if (val.StartsWith(mapCategory[0].ToString()))
                        indexForMap = 2;
                    if (val.StartsWith(mapCategory[1].ToString()))
                        indexForMap = 1;
                    if (val.StartsWith(mapCategory[2].ToString()))
                        indexForMap = 5;
                    if (val.StartsWith(mapCategory[3].ToString()))
                        indexForMap = 6;
                    this.SetPropertyValueByIndex(ref deviceAddress, i, indexForMap);
                }

                i++;
            }

            // Operands 3 and 4 are read here because MapOperandsToPropertySheet writes the repeat
            // count and the Remote DR number to those positions.
            mapPropertyValue["RepeatCountText"] = rungElement.GetOperand(3).AllocationNumber; //repeat`s count           

            mapPropertyValue["IntegerInput"] = rungElement.GetOperand(4).AllocationNumber; //DR number

        }

        /// <summary>
        /// Sets the property value by index.
        /// </summary>
        /// <param name="deviceAddress">The device address.</param>
        /// <param name="index">The index.</param>
        /// <returns>System.String.</returns>
        private string SetPropertyValueByIndex(ref string deviceAddress, int index, int mapIndex)
        {
            // The three text boxes made below are collected here and stored in mapColControls
            // under the group index, not the operand index.
            List<Control> controlList = new List<Control>();
            string propertyName = "DeviceAddress_" + index.ToString();

            deviceAddress = rungElement.GetOperand(mapIndex).AllocationNumber;
            // An allocation number such as "U10" (starts with "U", longer than one character) is
            // shown with an empty device address; a lone "U" is kept.
            if (deviceAddress.Length > 1 && deviceAddress.Substring(0, 1).Equals("U"))
                deviceAddress = string.Empty;

            this.CreateTextBoxControlAndSetPropertyValue(propertyName, deviceAddress, controlList);

            // The tag lookup uses the raw allocation number, so a "U" operand can still show its
            // tag even though its address box is blank.
            string tagName = this.SymbolTable.GetTagName(rungElement.GetOperand(mapIndex).AllocationNumber);
            propertyName = "TagName_" + index.ToString();
            // With no tag found, the tag box falls back to the device address, which may itself
            // have been blanked above.
            tagName = tagName == string.Empty ? deviceAddress : tagName;
            this.CreateTextBoxControlAndSetPropertyValue(propertyName, tagName, controlList);

            // The comment is looked up by the value now held under the TagName_i key, so this must
            // stay after the tag box is filled and before propertyName is reassigned.
            string comment = this.symbolTable.GetComment(mapPropertyValue[propertyName].ToString());
            propertyName = "Comment_" + index.ToString();
            this.CreateTextBoxControlAndSetPropertyValue(propertyName, comment, controlList);

            mapColControls.Add(index, controlList);
            return propertyName;
        }

        /// <summary>
        /// Maps the control properties.
        /// </summary>
        private void MapControlProperties()
        {
            this.FillComPorts();

            // Both lists are cleared before refilling, so repeated calls do not duplicate the
            // read/write or SOT/Level entries.
            propertyInfo.ListOfRepeatResult.Clear();

            // The combo box is only a temporary holder for the localized texts; it is never shown.
            ComboBox cmbRepeat = new ComboBox();
            cmbRepeat.Items.Add(xmlResourceManager.GetMLString("WORD_READ_0"));
            cmbRepeat.Items.Add(xmlResourceManager.GetMLString("WORD_WRITE_0"));
            for (int i = 0; i < cmbRepeat.Items.Count; i++)
            {
                propertyInfo.ListOfRepeatResult.Add(cmbRepeat.Items[i].ToString());
            }

            // Operand 2's field type encodes the direction: WORD_READ_INSTRUCTION means read, anything
            // else means write.
            if (rungElement.GetOperand(2).EnumOperandFieldType == EnumOperandFieldType.WORD_READ_INSTRUCTION)
            {
                mapPropertyValue["OperationType"] = xmlResourceManager.GetMLString("WORD_READ_0");
            }
            else
            {
                mapPropertyValue["OperationType"] = xmlResourceManager.GetMLString("WORD_WRITE_0");
            }

            propertyInfo.Instrutions.Clear();
            ComboBox comboBoxTriggerType = new ComboBox();
            comboBoxTriggerType.Items.Add(xmlResourceManager.GetMLString("SOT_0"));
            comboBoxTriggerType.Items.Add(xmlResourceManager.GetMLString("LEVEL_0"));
            for (int i = 0; i < comboBoxTriggerType.Items.Count; i++)
            {
                propertyInfo.Instrutions.Add(comboBoxTriggerType.Items[i].ToString(), 1);
            }

            // Operand 0's field type encodes the trigger: SOT, otherwise Level (the names the CMACRO dialog gives and reads).
            if (rungElement.GetOperand(0).EnumOperandFieldType == EnumOperandFieldType.SOT_TYPE_INSTRUCTION)
            {
                mapPropertyValue["Value"] = xmlResourceManager.GetMLString("SOT_0");
            }
            else
            {
                mapPropertyValue["Value"] = xmlResourceManager.GetMLString("LEVEL_0");
            }
        }

        /// <summary>
        /// WLOADER Add Port Items
        /// </summary>
        private void FillComPorts()
        {
            // The port list is rebuilt on every call through AddAndSelectComPortItem, both at edit
            // time and on every value change.
            this.propertyInfo.ListOfDataTypes = this.AddAndSelectComPortItem(this.propertyInfo.ListOfDataTypes);

            // On FC6A, the selected port text is written straight into operand 0, dropping the
            // port label and one separator character. For example, label "Port" and selection
            // "Port 2" give Substring(5) = "2".
            if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
            {
                string port = XMLResourceManager.Default.GetMLString("IDS_PORT");
                if (!string.IsNullOrEmpty(mapPropertyValue["PortNo"].ToString()))
                {
                    rungElement.GetOperand(0).AllocationNumber = mapPropertyValue["PortNo"].ToString().Substring(port.Length + 1);
                }
            }
        }

        /// <summary>
        /// This method is used to update the property spec value in handle change value event handler
        /// </summary>
        /// <param name="e">The PropertySpec arg which provide value</param>
        /// <returns>is value is updated or not</returns>
        public override bool HandlePropertyValueChanged(PropertySpecEventArgs e)
        {
            // The port list is refreshed first so that an empty PortNo can default to the first
            // entry; the method always reports the change as handled.
            this.FillComPorts();

            if (string.IsNullOrEmpty(mapPropertyValue["PortNo"].ToString()))
            {
                mapPropertyValue["PortNo"] = propertyInfo.ListOfDataTypes[0];
            }
            return true;
        }

        /// <summary>
        /// This method is used to add or update rung element by the input property value
        /// </summary>
        /// <param name="propertyNumber">The property number.</param>
        /// <returns>Is Added or updated</returns>
        public override bool UpdateAddRungElement(int propertyNumber)
        {
            try
            {
                // The PLC check runs before any symbol reference is removed, so a rejected
                // instruction leaves the rung untouched.
                if (!HelperFunctions.IsInstructionValidForPLC(commandID))
                {
                    string errorMessage = XMLResourceManager.Default.GetMLString("INVALID_INSTRUCTION_MESSAGE_0", "Instruction is invalid for this PLC");
                    string caption = XMLResourceManager.Default.GetMLString("IDS_Error", "Error");
                    MessageBox.Show(errorMessage, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                EnumDataTypes eDataType = EnumDataTypes.NoDataType;

                // Old references are dropped and the list is cleared because the loop below
                // appends exactly one operand per index, so list positions equal operand numbers.
                HelperFunctions.RemoveSymbolReferences(symbolTable, symbolRefSource);
                symbolRefSource.Clear();

                currentOperandNumber = -1;
                // For example, "Comment_2" gives 2; a name that does not end in digits makes
                // int.Parse throw, which the catch below reports.
                if (currentPropertyName.Contains("Comment_"))
                {
                    currentOperandNumber = int.Parse(currentPropertyName.Substring("Comment_".Length));
                }

                int index = 0;
                for (int i = 0; i < noOfEditableOperands; i++)
                {
                    index = i;
                    // Operands 0, 3 and 4 are filled from the sheet's own fields; every other
                    // index falls through to its tag group.
                    if (!MapOperandsToPropertySheet(index))
                    {
                        // This maps an operand to its group: operand 2 gives group 0, 5 gives 2
                        // and 6 gives 3, while operand 1 keeps group 1. This is the reverse of the
                        // mapping in SetPropertyDefValuesAndControls.
                        switch (i)
                        {
                            case 2:
                                index = 0;
                                break;
                            case 5:
                                index = 2;
                                break;
                            case 6:
                                index = 3;
                                break;
                        }
                        if (!UpdateRungByPropertySheet(index, eDataType, propertyNumber, i))
                        {
                            return false;
                        }
                    }
                }

                // Empty text leaves -1, which passes the check below. "0" and "47" show error 2,
                // and "46" passes. Non-numeric text makes Convert.ToInt32 throw, which the catch
                // reports.
                int repeatCount = -1;
                if (!string.IsNullOrEmpty(mapPropertyValue["RepeatCountText"].ToString()))
                {
                    repeatCount = Convert.ToInt32(mapPropertyValue["RepeatCountText"]);
                }
                if (repeatCount.Equals(0) || repeatCount > 46)
                {
                    HelperFunctions.ShowError(2, String.Empty, String.Empty);
                    return false;
                }

                // The rebuilt operand list is handed to GetSymbolRef together with the command ID.
                this.GetSymbolRef(symbolRefSource, this.commandID, eDataType);
                // The macro fields and the mnemonic are refreshed only when the trigger or the
                // direction was the property just edited. SOT or read gives 0, anything else gives
                // 1.
                if (currentPropertyName == "Value")
                {
                    rungElement.MacroStartingType = (mapPropertyValue["Value"].ToString() == xmlResourceManager.GetMLString("SOT_0") ? 0 : 1);
                    instructionName = rungElement.GetMnemonicSymbol();
                }
                else if (currentPropertyName == "OperationType")
                {
                    rungElement.MacroReadWrite = (mapPropertyValue["OperationType"].ToString().StartsWith(xmlResourceManager.GetMLString("WORD_READ_0")) ? 0 : 1);
                    instructionName = rungElement.GetMnemonicSymbol();
                }
            }
            catch (Exception ex)
            {
                // Exceptions are shown to the user and the method returns false, so the caller
                // treats the update as failed.
                MessageBox.Show(ex.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Updates the rung by property sheet.
        /// </summary>
        /// <param name="index">The index.</param>
        /// <param name="eDataType">Type of the data type.</param>
        /// <param name="propertyNumber">The property number.</param>
        /// <returns>System.Boolean.</returns>
        private bool UpdateRungByPropertySheet(int index, EnumDataTypes eDataType, int propertyNumber, int originalIndex)
        {
            // Controls are fetched by group index; these casts assume SetPropertyValueByIndex
            // created text boxes under these names for this group.
            TextBoxX txtTagName = (TextBoxX)GetControlForName(index, "TagName_" + index.ToString());
            TextBoxX txtDeviceAdd = (TextBoxX)GetControlForName(index, "DeviceAddress_" + index.ToString());
            TextBoxX txtComment = (TextBoxX)GetControlForName(index, "Comment_" + index.ToString());
            CheckBoxX chkBoxRepeat = (CheckBoxX)GetControlForName(index, "RepeatCountCheck_" + index.ToString());

            // While a comment is being committed, a tag name already met in an earlier group makes
            // each later group take the symbol's stored comment. This keeps shared tags showing
            // one comment, and the flag lets CanRefreshPropertySheetForComment request a sheet
            // refresh.
            if (currentOperandNumber != -1 && deviceAddressList.Contains(txtTagName.Text))
            {
                if (index > currentOperandNumber)
                {
                    // We are changing comment for a deviceaddress that was already changed
                    ISymbol symbol = symbolTable.GetSymbolFromTagName(txtTagName.Text);

                    if (symbol != null)
                    {
                        // Update the symbol comment
                        txtComment.Text = symbol.GetComment();
                    }
                }

                canUpdatePropertySheetForComment = true;
            }
            // Tag names are appended on every call, so later groups and later commits can detect a
            // repeated tag.
            deviceAddressList.Add(txtTagName.Text);

            // The saved text is also the comment passed to UpdateOperandTable for the symbol.
            string comment = txtComment.Text;

            txtTagNameTextChanged(index);

            // We dont want clear the comment that user edited
            txtComment.Text = comment;


            if (string.IsNullOrEmpty(txtTagName.Text))
            {
                // Operand 2 (category 0) is added even when blank, because its field type carries
                // read (WORD_READ_INSTRUCTION) or write (WORD_WRITE_INSTRUCTION). The other blank operands get a
                // plain blank placeholder.
                if (index == 0)
                {
                    symbolRefSource.Add(this.mapPropertyValue["OperationType"].ToString().StartsWith(xmlResourceManager.GetMLString("WORD_READ_0")) ? new OperandStruct(EnumOperandFieldType.WORD_READ_INSTRUCTION, false, string.Empty) : new OperandStruct(EnumOperandFieldType.WORD_WRITE_INSTRUCTION, false, string.Empty));
                }
                else
                {
                    LDRPropertySheetBase.AddBlankOperandProperty(ref symbolRefSource);
                }
            }
            else
            {
                // Every path below either appends one operand through UpdateOperandTable or
                // returns false, which aborts the whole commit.
                if (!HelperFunctions.CheckforUnregisteredTags(symbolTable, txtTagName))
                    return false;

                // Support for numeric entry in tag name, if user inputs 111, it will be interpreted as K111
                HelperFunctions.FormatConstantValue(isTagSymbol, txtTagName, txtDeviceAdd, eDataType);

                string allocationNum = txtDeviceAdd.Text;
                TagOperand tagOperand = HelperFunctions.GetTagOperand(commandID, eDataType, symbolTable, index + 1, allocationNum, false, -1, txtTagName);
                // Full operand validation runs only for the group whose index equals
                // propertyNumber, so other groups are not re-validated on each commit.
                if ((propertyNumber == index) && !(HelperFunctions.ValidateOperands(this.instructionName, commandID.ToString(), eDataType, tagOperand)))
                    return false;
                // Group 2 (operand 5) gets a range check only under the Level trigger. Group 0
                // (operand 2) is range-checked against the repeat count, for example
                // OperandRangeCheck(address, type, 10) for a count of 10.
                if (index == 2 && this.mapPropertyValue["Value"].ToString() == xmlResourceManager.GetMLString("LEVEL_0") && !TagValidator.Instance.OperandRangeCheck(allocationNum, eDataType, 3))
                {
                    string caption = XMLResourceManager.Default.GetMLString("IDS_WINDLDR", "WindLDR");
                    MessageBox.Show(xmlResourceManager.GetMLString("IDS_INVALID_ALLOCATION_NUMBER_BY_PLC", "Allocation number '%s' is not valid for the selected PLC.").Replace("%s", allocationNum), caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                if (index == 0 && !string.IsNullOrEmpty(this.mapPropertyValue["RepeatCountText"].ToString()) && !TagValidator.Instance.OperandRangeCheck(allocationNum, eDataType, (uint)Convert.ToInt32(this.mapPropertyValue["RepeatCountText"])))
                {
                    string caption = XMLResourceManager.Default.GetMLString("IDS_WINDLDR", "WindLDR");
                    MessageBox.Show(xmlResourceManager.GetMLString("IDS_INVALID_ALLOCATION_NUMBER_BY_PLC", "Allocation number '%s' is not valid for the selected PLC.").Replace("%s", allocationNum), caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                // The address may be filled in by UpdateOperandTable, hence the ref.
                if (!UpdateOperandTable(txtTagName, comment, ref allocationNum, index))
                    return false;
            }

            return true;
        }

        /// <summary>
        /// This method is used to update Operand Table
        /// </summary>
        /// <param name="txtTagName">The TXT tag name.</param>
        /// <param name="comment">The comment.</param>
        /// <param name="allocationNum">The allocation number.</param>
        /// <param name="index">The index.</param>
        /// <returns>returns false if error found</returns>
        private bool UpdateOperandTable(TextBoxX txtTagName, string comment, ref string allocationNum, int index)
        {
            OperandStruct currOperand;
            bool isOperandAdded = false;
            // An empty address is resolved from the symbol table by the trimmed tag name, so a tag
            // typed without an address still gets its allocation.
            if (allocationNum.Equals(String.Empty))
                allocationNum = symbolTable.GetAllocationNumber(txtTagName.Text.Trim());

            // Input that is not a tag symbol is registered through tagManager as a Local symbol.
            // Otherwise the symbol is created or reused, marked used and given the edited comment.
            if (!isTagSymbol)
            {
                tagManager.AddNewSymbol(-1, txtTagName.Text, string.Empty, allocationNum, true, (byte)2, EnumOperandFieldType.Local);
            }
            else
            {
                ISymbol symbol = HelperFunctions.CheckAndAddNewSymbol(symbolTable, txtTagName.Text, allocationNum, comment, true);
                if (symbol != null)
                {
                    symbol.GetSymbolId();
                    symbol.SetIsUsed(true);
                    symbol.SetComment(comment);
                }

            }

            // Without a GetSymbolRef handler no operand is appended and false is returned, which
            // fails UpdateRungByPropertySheet and the commit.
            if (GetSymbolRef != null)
            {
                // The field type is decided in order, each step overriding the last: Local or
                // SharedBit by symbol kind, SharedBit for a "U" address, then read/write for group
                // 0. For example, group 0 with read selected and address "U5" ends as
                // WORD_READ_INSTRUCTION.
                currOperand = FillOperand(!isTagSymbol, false);
                currOperand.EnumOperandFieldType = isTagSymbol ? EnumOperandFieldType.SharedBit : EnumOperandFieldType.Local;
                if (allocationNum.Length > 1 && allocationNum.Substring(0, 1) == "U")
                {
                    currOperand.EnumOperandFieldType = EnumOperandFieldType.SharedBit;
                }
                if (index == 0)
                {
                    currOperand.EnumOperandFieldType = this.mapPropertyValue["OperationType"].ToString().StartsWith(xmlResourceManager.GetMLString("WORD_READ_0")) ? EnumOperandFieldType.WORD_READ_INSTRUCTION : EnumOperandFieldType.WORD_WRITE_INSTRUCTION;
                }
                currOperand.AllocationNumber = allocationNum;
                symbolRefSource.Add(currOperand);
                isOperandAdded = true;
            }

            return isOperandAdded;

        }

        /// <summary>
        /// This method is used to map Operands to Property Sheet
        /// </summary>
        /// <param name="index">The index.</param>
        /// <returns>true if it is mapped</returns>
        private bool MapOperandsToPropertySheet(int index)
        {
            OperandStruct curOperand = new OperandStruct();
            bool isMapped = false;

            // Only operands 0, 3 and 4 are produced here; any other index returns false so the
            // caller builds it from a tag group.
            switch (index)
            {
                case 0:
                    // The text is kept as is unless it starts with a known label. The port label
                    // plus one separator is dropped, and Server or Client text becomes "S" or "C"
                    // plus its last character only, so "Server 3" gives "S3".
                    string port = this.mapPropertyValue["PortNo"].ToString();
                    if (this.mapPropertyValue["PortNo"].ToString().StartsWith(XMLResourceManager.Default.GetMLString("IDS_PORT")))
                    {
                        string portDisplayText = XMLResourceManager.Default.GetMLString("IDS_PORT");
                        port = this.mapPropertyValue["PortNo"].ToString().Substring(portDisplayText.Length + 1);
                    }
                    if (this.mapPropertyValue["PortNo"].ToString().StartsWith(WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("SERVER_CONNECTION_0", "Server"))) //Server
                    {
                        port = "S" + this.mapPropertyValue["PortNo"].ToString().Substring(this.mapPropertyValue["PortNo"].ToString().Length - 1);
                    }
                    if (this.mapPropertyValue["PortNo"].ToString().StartsWith(WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("CLIENT_CONNECTION_0", "Client"))) //client
                    {
                        port = "C" + this.mapPropertyValue["PortNo"].ToString().Substring(this.mapPropertyValue["PortNo"].ToString().Length - 1);
                    }
                    // The port is registered as a Port symbol under this sheet's symbol table ID.
                    // The trigger is stored in operand 0's field type, which MapControlProperties
                    // reads back.
                    tagManager.AddNewSymbol(this.symbolTableId, port, string.Empty, port, true, 1, EnumOperandFieldType.Port);
                    curOperand.EnumOperandFieldType = this.mapPropertyValue["Value"].ToString().Equals(xmlResourceManager.GetMLString("SOT_0")) ? EnumOperandFieldType.SOT_TYPE_INSTRUCTION : EnumOperandFieldType.LEVEL_TYPE_INSTRUCTION;
                    curOperand.AllocationNumber = port;
                    symbolRefSource.Add(curOperand);
                    isMapped = true;
                    break;
                case 3:
                    // The repeat-count text, even if empty, serves as both symbol name and
                    // allocation number and is registered as an Integer symbol.
                    string repeatCount = this.mapPropertyValue["RepeatCountText"].ToString();
                    curOperand = new OperandStruct();
                    tagManager.AddNewSymbol(-1, repeatCount, string.Empty, repeatCount, true, 2, EnumOperandFieldType.Integer);
                    curOperand.EnumOperandFieldType = EnumOperandFieldType.Local;
                    curOperand.AllocationNumber = repeatCount;
                    symbolRefSource.Add(curOperand);
                    isMapped = true;
                    break;
                case 4:
                    curOperand.EnumOperandFieldType = EnumOperandFieldType.Local;

                    // The Remote DR text likewise serves as both name and allocation; operand 4 is
                    // always Local.
                    tagManager.AddNewSymbol(-1, this.mapPropertyValue["IntegerInput"].ToString(), string.Empty, this.mapPropertyValue["IntegerInput"].ToString(), false, 1, curOperand.EnumOperandFieldType);
                    curOperand.AllocationNumber = this.mapPropertyValue["IntegerInput"].ToString();
                    symbolRefSource.Add(curOperand);
                    isMapped = true;
                    break;
            }
            return isMapped;
        }

        /// <summary>
        /// /// Fills the operand.
        /// </summary>
        /// <param name="isNumeric">if set to <c>true</c> [is numeric].</param>
        /// <param name="repeatFlag">if set to <c>true</c> [repeat flag].</param>
        /// <returns>OperandStruct.</returns>
        private OperandStruct FillOperand(bool isNumeric, bool repeatFlag)
        {
            // A numeric operand is Local and any other is SharedBit; RepeatFlag is set only when
            // requested and otherwise keeps its default.
            OperandStruct currOperand = new OperandStruct
            {
                EnumOperandFieldType = isNumeric ? EnumOperandFieldType.Local : EnumOperandFieldType.SharedBit
            };
            if (repeatFlag)
            {
                currOperand.RepeatFlag = true;
            }
            return currOperand;
        }

        /// <summary>
        /// Determines whether this instance [can refresh property sheet for comment].
        /// </summary>
        /// <returns>bool.</returns>
        public override bool CanRefreshPropertySheetForComment()
        {
            // Set in UpdateRungByPropertySheet when a comment commit meets a tag seen earlier;
            // nothing in this class resets it.
            return canUpdatePropertySheetForComment;
        }
    }
}
