/*
 * Builds and maintains the property sheet for a zero-return function block, which the code casts
 * to FBZRN wherever it needs operand data. InitPropertySheetGroupDisplayData fills mapCategory
 * with one category per input, and CreateProperties reads that map, so it must run first.
 * CreateProperties lays out the rows: instruction type, an operation-type drop-down, per-input
 * tag/address/comment/invert rows, output invert, control register, operation status and data
 * settings. SetPropertyDefValuesAndControls loads the block's current values into
 * mapPropertyValue, propertyInfo.ListOfRepeatResult and the per-row text-box columns in
 * mapColControls, using the same row numbers CreateProperties used. UpdateFunctionBlockProperties
 * runs each edit through basic settings, input connection rules and parameter operands before
 * HandlePropertyValueChanged stores the value.
 */
using FBCommonInterfaces;
using FBDDataClasses.BasicDrawing.FunctionalBlocks.SpecialFunctionBlocks;
using FBDPropertySheetManager.Control;
using FBDPropertySheetManager.PropertyClassess;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.ConfigurationManagement;
using WindLDR.DialogManager;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Structures;
using WindLDR.GlobalPropertySheetManager;
using WindLDR.GlobalPropertySheetManager.Controls;


namespace FBDPropertySheetManager.PropertyClasses.SpecialFunctionBlocks
{
    /// <summary>
    /// Shares base-class state (mapPropertyValue, mapCategory, mapColControls, propertyInfo) across
    /// the build and edit methods below. The FBZRN casts throw InvalidCastException if
    /// FunctionBlock holds any other block type.
    /// </summary>
    class ZeroReturnPropertySheet : FBDPropertySheetBase
    {
        #region Constructor
        public ZeroReturnPropertySheet(IFunctionBlock element, ITagProvider tagManagerProvider,
                                         ISymbolTable symbolTable) : base(element, tagManagerProvider, symbolTable)
        {
            noOfEditableOperands = 1;

        }

        #endregion

        /// <summary>
        /// Used to set the property count for particular function block
        /// </summary>
        public override void SetPropertyCount()
        {
            // A fixed count reported to the base; it does not change with the number of inputs.
            totalProperties = 20;
        }

        /// <summary>
        /// Initialize the Property Sheet Group Display Data 
        /// </summary>
        public override void InitPropertySheetGroupDisplayData()
        {
            string propName = string.Empty;
            string propDescription = string.Empty;
            // variation starts at 1 and is incremented with index, so it always equals index.
            // Inputs 1, 2 and 3 get categories under zero-based keys 0, 1 and 2, and any further
            // input gets no category entry.
            int variation = 1;
            variation = 1;
            for (int index = 1; index <= FunctionBlock.Inputs; index++, variation++)
            {
                switch (variation)
                {
                    case 1:
                        propName = string.Format("EXECUTION_INPUT_0", variation.ToString());
                        propDescription = string.Format("EXECUTION_INPUT_0", variation.ToString());
                        // Looks up the localized category text by key, passing the key text as the
                        // second argument as well.
                        mapCategory.Add(index - 1, XMLResourceManager.Default.GetMLString(propName, propDescription));
                        break;
                    case 2:
                        propName = string.Format("INITIALIZATION_INPUT_0", variation.ToString());
                        propDescription = string.Format("INITIALIZATION_INPUT_0", variation.ToString());
                        mapCategory.Add(index - 1, XMLResourceManager.Default.GetMLString(propName, propDescription));
                        break;
                    case 3:
                        propName = string.Format("DECELERATION_INPUT", variation.ToString());
                        propDescription = string.Format("DECELERATION_INPUT", variation.ToString());
                        mapCategory.Add(index - 1, XMLResourceManager.Default.GetMLString(propName, propDescription));
                        break;
                    default:
                        break;
                }
            }
        }

        public override void CreateListOfInstructionDropDownItems()
        {
            // The instruction list gets an entry only for the ZRN command ID; the entry maps the
            // block symbol to its block-type value.
            if (commandID == (int)FBD.CommonEnumerations.FBType.ZRN)
            {
                propertyInfo.Instrutions.Add(FunctionBlock.BlockSymbol, (int)FunctionBlock.FunctionBlockType);
            }
        }
        /// <summary>
        /// Create the dynamic properties based on Property Count which need to add for UI
        /// </summary>
        public override void CreateProperties()
        {
            string strCategoryName = string.Empty;
            string propName = string.Empty;
            // count starts at 1 and becomes 3 below, so the first input's DeviceAddress_ and
            // Comment_ suffixes start at 3. Suffixes 1 and 2 stay free for the control register
            // and operation status rows, matching the numbering in
            // SetPropertyDefValuesAndControls.
            int count = NumericConstants.ONE;
            base.AddInstTypeProperty();
            categoryBasicSetting = XMLResourceManager.Default.GetMLString("BASIC_SETTING_0", "Basic Setting");
            // The drop-down's choices come from propertyInfo.ListOfRepeatResult, which
            // SetPropertyDefValuesAndControls fills.
            base.AddProperty("OperationType", "PULSE_OUTPUT_02", "Pulse Output Port Number", typeof(RepeatResultDropDown));
            CreateBasicSettingProperties();
            count = count + 2;
            catetgoryDeviceSetting = XMLResourceManager.Default.GetMLString("INPUT_SETTINGS_0", "Input Settings");
            for (int index = 0; index < this.FunctionBlock.Inputs; index++)
            {
                // The category text comes from InitPropertySheetGroupDisplayData, keyed by the
                // zero-based input index.
                mapCategory.TryGetValue(index, out strCategoryName);
                FBDExpandedProperty expandedProp = new FBDExpandedProperty(propertyInfo);

                // The parent row is named Input plus the zero-based index, while its address and
                // comment children use index + count. Input 0 therefore owns DeviceAddress_3 and
                // Comment_3, input 1 owns DeviceAddress_4 and Comment_4, and so on.
                propName = Input + index.ToString();
                expandedProp.AddParentProperty(AddTagNameAsParentProperty(propName, strCategoryName, expandedProp,
                                                                          typeof(FBDTextBoxWithButton),
                                                                           catetgoryDeviceSetting));

                propName = "DeviceAddress_" + (index + count).ToString();
                expandedProp.AddChildProperty(base.AddDeviceAddressProperty(propName, strCategoryName));

                propName = "Comment_" + (index + count).ToString();
                expandedProp.AddChildProperty(base.AddCommentProperty(propName, strCategoryName));

                propName = InputInverted + index.ToString();
                expandedProp.AddChildProperty(base.AddInputInvertProperty(propName, strCategoryName));
            }
            // Reset to 1 so the control register gets TagName_1 and operation status gets
            // TagName_2; UpdatedParameterData tests for exactly these two names.
            count = 1;
            strCategoryName = XMLResourceManager.Default.GetMLString("OUTPUT_SETTINGS_0", "Output Settings");

            //Other Setting
            AddOutPutInvertProperty(OutPutInverted, strCategoryName, "INVERTED_0", "Inverted", typeof(bool));

            //Parameter
            categoryParameters = XMLResourceManager.Default.GetMLString("PARAMETERS_01", "Parameters");
            strCategoryName = XMLResourceManager.Default.GetMLString("CONTROL_REGISTER_01", "Control Register");
            CreateCustomProperties(strCategoryName, "TagName_", count, categoryParameters);
            count++;
            //Add property to the sheet
            strCategoryName = XMLResourceManager.Default.GetMLString("OPERATION_STATUS_01", "Operation Status");
            CreateCustomProperties(strCategoryName, "TagName_", count, categoryParameters);
            count++;
            // DataSettings gets only a parent property and no children.
            FBDExpandedProperty expandedProp1 = new FBDExpandedProperty(propertyInfo);

            propName = "DataSettings";
            strCategoryName = XMLResourceManager.Default.GetMLString("DATA_SETTINGS_01", "Data Settings");
            expandedProp1.AddParentProperty(AddTagNameAsParentProperty(propName, strCategoryName, expandedProp1,
                typeof(FBDTextBoxWithButton),
                categoryParameters));
        }
 
        /// <summary>
        /// Used to Set and Assign Property Default Values
        /// </summary>
        public override void SetPropertyDefValuesAndControls()
        {
            string valueTop = string.Empty;
            string valueBottom = string.Empty;
            // Basic-setting defaults are set before the operation-type list and operand rows are
            // filled.
            SetDefaultValuesOfBasicSettingProperties();
            // Cleared first so that calling this method again does not append the two entries a
            // second time.
            propertyInfo.ListOfRepeatResult.Clear();
            XMLResourceManager resrcMngr = XMLResourceManager.Default;
            // The ComboBox serves only as a temporary item list. Each resource string is split on
            // spaces and its second and third words are joined; "a b c d" yields "b c". Each
            // string needs at least three space-separated parts, or the indexing throws.
            ComboBox cb = new ComboBox();
            valueTop = resrcMngr.GetMLString("Cmb_InstType_ZRN1");
            cb.Items.Add(valueTop.Split(new char[] { ' ', ' ' })[NumericConstants.ONE] + " " + valueTop.Split(new char[] { ' ', ' ' })[NumericConstants.TWO]);
            valueBottom = resrcMngr.GetMLString("Cmb_InstType_ZRN2");
            cb.Items.Add(valueBottom.Split(new char[] { ' ', ' ' })[NumericConstants.ONE] + " " + valueBottom.Split(new char[] { ' ', ' ' })[NumericConstants.TWO]);

            foreach (object item in cb.Items)
            {
                propertyInfo.ListOfRepeatResult.Add(item.ToString());
            }

            mapPropertyValue["OperationType"] = propertyInfo.ListOfRepeatResult.First();
            var pulse = (FBZRN)FunctionBlock;
            // The entry at OutputNumber is the value that stays in the map. With two entries in
            // the list, OutputNumber must be 0 or 1.
            mapPropertyValue["OperationType"] = propertyInfo.ListOfRepeatResult[pulse.OutputNumber];
            string strInputPropName = string.Empty;
            string allocationNo = string.Empty;
            string strInputName = string.Empty;
            // For each input, stores the connected allocation under Input+n and the connector's
            // inversion flag under InputInverted+n.
            for (int inputIndex = 0; inputIndex < FunctionBlock.Inputs; inputIndex++)
            {

                strInputPropName = Input + inputIndex.ToString();
                allocationNo = GetBlockNumberForInput(inputIndex);
                mapPropertyValue[strInputPropName] = allocationNo;
                strInputPropName = InputInverted + inputIndex.ToString();
                mapPropertyValue[strInputPropName] = FunctionBlock.InputConnectors[inputIndex].IsInverted ? true : false;
            }
            // The block has a single output, read from connector 0.
            mapPropertyValue[OutPut] = GetBlockNumberForOutPut(NumericConstants.ZERO);
            mapPropertyValue[OutPutInverted] = FunctionBlock.OutputConnectors[NumericConstants.ZERO].IsInverted ? true : false;

            // Builds one text-box column per secondary operand, numbered from 1. Row 1 holds the
            // control register and row 2 the operation status, the same numbers CreateProperties
            // gave TagName_1 and TagName_2.
            int commonControlCount = NumericConstants.ZERO; string txtBoxText = string.Empty;
            for (int i = NumericConstants.ZERO; i < pulse.ListOfSecondryOperands.Count; i++)
            {
                List<System.Windows.Forms.Control> column = new List<System.Windows.Forms.Control>();
                OperandStruct operandStruct = pulse.GetOperandStruct(i);

                commonControlCount++;
                strInputPropName = "DeviceAddress_" + commonControlCount.ToString();
                txtBoxText = operandStruct.AllocationNumber;
                CreateTextBoxControlAndSetPropertyValue(strInputPropName, txtBoxText, column);

                // Reads the address back through mapPropertyValue, so the helper call just above
                // must have stored DeviceAddress_n there.
                string tagName = symbolTable.GetTagName(mapPropertyValue[strInputPropName].ToString());
                strInputPropName = "TagName_" + commonControlCount.ToString();
                // An empty tag name from the symbol table falls back to the raw allocation number.
                tagName = tagName == string.Empty ? txtBoxText : tagName;
                CreateTextBoxControlAndSetPropertyValue(strInputPropName, tagName, column);

                // The comment is looked up by the tag-name value just stored, not by the address.
                string symbolComment = symbolTable.GetComment(mapPropertyValue[strInputPropName].ToString());
                strInputPropName = "Comment_" + commonControlCount.ToString();
                CreateTextBoxControlAndSetPropertyValue(strInputPropName, symbolComment, column);

                mapColControls.Add(commonControlCount, column);
            }
            // Input rows continue the numbering after the operand rows. With two operands and
            // three inputs they become rows 3, 4 and 5, matching the index + count suffixes in
            // CreateProperties.
            for (int inIndex = 1; inIndex <= FunctionBlock.Inputs; inIndex++)
            {
                commonControlCount++;
                string allocation = string.Empty;
                List<System.Windows.Forms.Control> inputColumn = new List<System.Windows.Forms.Control>();
                strInputPropName = "DeviceAddress_" + commonControlCount.ToString();
                strInputName = Input + (inIndex - NumericConstants.ONE).ToString();
                allocation = mapPropertyValue[strInputName].ToString();
                CreateTextBoxControlAndSetPropertyValue(strInputPropName, allocation, inputColumn);

                string tagName = symbolTable.GetTagName(mapPropertyValue[strInputPropName].ToString());
                // Input rows store their tag text under BlockNumber+n instead of TagName_+n.
                strInputPropName = BlockNumber + commonControlCount.ToString();
                tagName = tagName == string.Empty ? allocation : tagName;
                CreateTextBoxControlAndSetPropertyValue(strInputPropName, tagName, inputColumn);

                string symbolComment = symbolTable.GetComment(mapPropertyValue[strInputPropName].ToString());
                strInputPropName = "Comment_" + commonControlCount.ToString();
                CreateTextBoxControlAndSetPropertyValue(strInputPropName, symbolComment, inputColumn);

                mapColControls.Add(commonControlCount, inputColumn);
            }

        }
        /// <summary>
        ///Handles the Property Value Changed event.
        ///Always Return True.
        /// </summary>
        /// <param name="e"> PropertySpecEventArgs</param>
        public override bool HandlePropertyValueChanged(PropertySpecEventArgs e)
        {
            string propName = e.Property.Name;
            int propertyIndex = NumericConstants.ZERO;

            // Takes the text after the first underscore as the row index, so "Comment_4" gives 4.
            // A name with no underscore or an empty suffix keeps 0, and a non-numeric suffix makes
            // Convert.ToInt32 throw.
            string[] nameSplit = propName.Split(Constants.cUnderscore);
            if (nameSplit.Length > NumericConstants.ONE && nameSplit[NumericConstants.ONE] != string.Empty)
            {
                propertyIndex = Convert.ToInt32(nameSplit[NumericConstants.ONE]);
            }
            if (propName.StartsWith(InputInverted))
            {
                // e.Value must be a bool here, or the cast throws.
                SetInputInvertForBlock(propertyIndex, (bool)e.Value);
            }
            else if (propName.StartsWith(OutPutInverted))
            {
                SetOutPutInvertForBlock(propertyIndex, (bool)e.Value);
            }
            // The new value is stored for every property name, and the method returns true on
            // every path.
            mapPropertyValue[propName] = e.Value;
            return true;
        }
        private bool UpdatedParameterData(PropertySpecEventArgs e)
        {
            string propName = e.Property.Name;
            int propertyIndex = NumericConstants.ZERO;
            FBZRN functionBlock = (FBZRN)FunctionBlock;
            string[] nameSplit = propName.Split(Constants.cUnderscore);
            if (nameSplit.Length > NumericConstants.ONE && nameSplit[NumericConstants.ONE] != string.Empty)
            {
                propertyIndex = Convert.ToInt32(nameSplit[NumericConstants.ONE]);
            }
            // "DataSettings" has no numeric suffix, so its index goes from 0 to 1. That makes it
            // address operand 0, the control register, just as TagName_1 does.
            if(e.Property.Name.StartsWith("DataSettings"))
            {
                propertyIndex = propertyIndex + NumericConstants.ONE;
            }
            EnumDataTypes dataType = EnumDataTypes.Word;

            bool hadValidData = true;

            // Loops over the secondary operands. Only positions 0 (control register) and 1
            // (operation status) are handled; any further operand is ignored.
            if (e.Property.Name.StartsWith("DataSettings") ||
                e.Property.Name.StartsWith("TagName_"))
            {
                for (int i = NumericConstants.ZERO; i < functionBlock.ListOfSecondryOperands.Count; i++)
                {
                    List<int> arrayIndex = null;
                    switch (i)
                    {
                        case 0: // for control register

                            // A dialog edit has already written the operand struct, so the value
                            // is validated from there rather than from e.Value. It is then copied
                            // into ControlRegister and both map entries.
                            if (GlobalFunctions.IsValueChangedFromDialog)
                            {

                                if (!HelperFunctions.ValidateOperands(instructionName, commandID.ToString(), dataType, true, functionBlock.GetOperandStruct(propertyIndex - NumericConstants.ONE).AllocationNumber,
                                                                      propertyIndex + NumericConstants.ONE, false, NumericConstants.MINUSONE, ref arrayIndex))
                                {
                                    return false;
                                }
                                functionBlock.ControlRegister = functionBlock.GetOperandStruct(propertyIndex - NumericConstants.ONE).AllocationNumber;
                                mapPropertyValue["TagName_" + propertyIndex.ToString()] = functionBlock.ControlRegister;
                                mapPropertyValue["DeviceAddress_" + propertyIndex.ToString()] = functionBlock.ControlRegister;
                                isTagSymbol = true;
                                UpdateTagNameChangeFlag(propertyIndex, isTagSymbol);
                                CheckDeviceAddressForConstantTypeForDialogControlRegister();
                            }
                            else
                            {
                                // A typed edit changes the control register only when TagName_1 is
                                // the edited property; otherwise continue moves on to the
                                // operation-status operand.
                                if (!(e.Property.Name == "TagName_" + NumericConstants.ONE.ToString()))
                                {
                                    continue;
                                }

                                if (!HelperFunctions.ValidateOperands(instructionName, commandID.ToString(), dataType, true, e.Value.ToString(), propertyIndex + 1,
                                                                      false, NumericConstants.MINUSONE, ref arrayIndex))
                                {
                                    return false;
                                }
                                // propertyIndex - 1 turns row 1 into operand 0.
                                functionBlock.SetOperandStructValue(propertyIndex - NumericConstants.ONE, e.Value.ToString());
                                mapPropertyValue["TagName_" + propertyIndex.ToString()] = e.Value;
                                mapPropertyValue["DeviceAddress_" + propertyIndex.ToString()] = e.Value;
                                isTagSymbol = true;
                                UpdateTagNameChangeFlag(propertyIndex, isTagSymbol);
                                CheckDeviceAddressForConstantTypeForDialogControlRegister();
                            }
                            break;
                        case 1: // for Operational Status

                            if (GlobalFunctions.IsValueChangedFromDialog)
                            {
                                // The increment stays in effect for the rest of the method. A
                                // DataSettings dialog edit (index 1) refreshes row 2 from operand
                                // 1, and the comment handling further down then also works on row
                                // 2.
                                ++propertyIndex;
                                functionBlock.OperationStatus = functionBlock.GetOperandStruct(propertyIndex - NumericConstants.ONE).AllocationNumber;
                                mapPropertyValue["TagName_" + propertyIndex.ToString()] = functionBlock.OperationStatus;
                                mapPropertyValue["DeviceAddress_" + propertyIndex.ToString()] = functionBlock.OperationStatus;
                                isTagSymbol = true;
                                UpdateTagNameChangeFlag(propertyIndex, isTagSymbol);
                                CheckDeviceAddressForConstantTypeForDialogOperationStatus();
                            }
                            else if (e.Property.Name == "TagName_" + NumericConstants.TWO.ToString())
                            {
                                if (!HelperFunctions.ValidateOperands(instructionName, commandID.ToString(), dataType, true, e.Value.ToString(), propertyIndex + NumericConstants.ONE,
                                                                      false, NumericConstants.MINUSONE, ref arrayIndex))
                                {
                                    return false;
                                }

                                // For TagName_2 the index is 2, so any non-empty allocation must
                                // have a numeric value that divides evenly by ten; otherwise an
                                // error is shown and the edit is rejected.
                                if (propertyIndex > NumericConstants.ONE && e.Value.ToString().Length > 0 &&
                                       !CheckForPulsPwmLeastDigitAllocationForOperationStatus(e.Value.ToString()))
                                {
                                    HelperFunctions.ShowError(WLRNV4CommonDialog.Functions.CommonErrorCodes.LEAST_ALLOCATION_NUMBER_ZERO, string.Empty, string.Empty);
                                    return false;
                                }
                                functionBlock.SetOperandStructValue(propertyIndex - NumericConstants.ONE, e.Value.ToString());
                                mapPropertyValue["TagName_" + propertyIndex.ToString()] = e.Value;
                                mapPropertyValue["DeviceAddress_" + propertyIndex.ToString()] = e.Value;

                                // Unlike the other branches, this one does not set isTagSymbol
                                // first, so the flag keeps its current value.
                                UpdateTagNameChangeFlag(propertyIndex, isTagSymbol);

                            }

                            break;
                    }
                }
            }
            // After a dialog edit of data settings, the operation-type display is set again from
            // the block's OutputNumber.
            if (e.Property.Name.StartsWith("DataSettings") && GlobalFunctions.IsValueChangedFromDialog)
            {
                int outPutIndex = functionBlock.OutputNumber;

                mapPropertyValue["OperationType"] = propertyInfo.ListOfRepeatResult[outPutIndex];
            }
            // This checks currentPropertyName, the base-class field, rather than e.Property.Name.
            // Only rows with an index above 0 are handled.
            if (currentPropertyName.StartsWith("Comment_") || currentPropertyName.StartsWith("TagName_"))
            {
                if (propertyIndex > NumericConstants.ZERO)
                {
                    mapPropertyValue[currentPropertyName] = e.Value;
                    isTagSymbol = true;
                    string comment = string.Empty;

                    UpdateTagNameChangeFlag(propertyIndex, isTagSymbol);
                    string strDevAddress = string.Empty;
                    // Uses the operand's allocation number when an operand exists for this row,
                    // and otherwise falls back to the stored DeviceAddress_ value.
                    if (functionBlock.GetOperandStruct(propertyIndex - NumericConstants.ONE) != null)
                    {
                        strDevAddress = functionBlock.GetOperandStruct(propertyIndex - NumericConstants.ONE).AllocationNumber;
                    }
                    else
                    {
                        strDevAddress = mapPropertyValue["DeviceAddress_" + propertyIndex.ToString()].ToString();
                    }

                    if (!isTagSymbol)
                    {
                        tagManager.AddNewSymbol(NumericConstants.MINUSONE, strDevAddress, string.Empty, strDevAddress, true,
                                                2, EnumOperandFieldType.Device);

                    }

                    // Makes sure a symbol exists for the address, then fetches it with the address
                    // used as the tag name.
                    symbolTable.CheckAndAdd(strDevAddress);
                    ISymbol symbol = symbolTable.GetSymbolFromTagName(strDevAddress);

                    // On a Comment_ edit, the map already holds the new text from the assignment
                    // above.
                    comment = mapPropertyValue["Comment_" + propertyIndex.ToString()].ToString();
                    // When the symbol's comment differs from the stored one, a TagName_ edit takes
                    // the symbol's comment, a Comment_ edit keeps the typed text, and any other
                    // name clears it. The symbol is then updated with that comment and marked as
                    // used.
                    if (symbol != null && !symbol.GetComment().Equals(comment))
                    {
                        if (currentPropertyName.StartsWith("TagName_"))
                        {
                            comment = symbol.GetComment();
                        }

                        else if (!currentPropertyName.StartsWith("Comment_"))
                        {
                            comment = string.Empty;
                        }
                        if (!string.IsNullOrEmpty(comment) || symbol != null)
                        {
                            ISymbol tempsymbol = HelperFunctions.CheckAndAddNewSymbol(symbolTable, strDevAddress, strDevAddress, comment);
                            if (tempsymbol != null)
                            {
                                tempsymbol.GetSymbolId();
                                tempsymbol.SetIsUsed(true);
                                tempsymbol.SetComment(comment);
                            }
                        }

                        if (currentPropertyName.StartsWith("TagName_"))
                        {
                            symbolTable.CheckAndAdd(strDevAddress);
                        }

                    }

                    // The comment chosen above is written back so the Comment_ row shows it.
                    mapPropertyValue["Comment_" + propertyIndex.ToString()] = comment;



                }
            }
            // OutputNumber becomes the position of the chosen text in the drop-down list. When
            // communication data exists, entries 0 to 4 are reset to fixed values and pushed to
            // the block, which needs at least five entries.
            if (e.Property.Name == "OperationType")
            {
                functionBlock.OutputNumber = propertyInfo.ListOfRepeatResult.IndexOf(e.Value.ToString());
                if (functionBlock.CommunicationData.Count > NumericConstants.ZERO)
                {
                    functionBlock.CommunicationData[NumericConstants.ZERO] = "0";
                    functionBlock.CommunicationData[NumericConstants.ONE] = "100";
                    functionBlock.CommunicationData[NumericConstants.TWO] = "0";
                    functionBlock.CommunicationData[NumericConstants.THREE] = "100";
                    functionBlock.CommunicationData[NumericConstants.FOUR] = string.Empty;
                    functionBlock.SetCommunicationData();
                }

            }

            // Update the property value in the HashMap;            
            mapPropertyValue[propName] = e.Value;
            // Appends the block's operand list to symbolRefSource and passes it, with the command
            // ID and data type, to the GetSymbolRef callback when one is attached.
            symbolRefSource.AddRange(functionBlock.ListOfSecondryOperands);
            if (GetSymbolRef != null)
            { GetSymbolRef(symbolRefSource, commandID, dataType); }

            // hadValidData is never changed, so reaching this line returns true; every rejection
            // returns false earlier.
            return hadValidData;
        }

        /// <summary>
        /// Makes the Comment_ controls in row 1 editable when operand 0 has a non-empty allocation
        /// that is not a constant.
        /// </summary>
        public void CheckDeviceAddressForConstantTypeForDialogControlRegister()
        {
            FBZRN functionBlock = (FBZRN)FunctionBlock;
            foreach (KeyValuePair<int, List<System.Windows.Forms.Control>> pair in mapColControls)
            {
                foreach (System.Windows.Forms.Control ctrl in pair.Value)
                {
                    if (!GlobalFunctions.GetOperandType(functionBlock.GetOperandStruct(NumericConstants.ZERO).AllocationNumber.ToString()).Equals(EnumOperandTypes.Constant)
                        && !string.IsNullOrEmpty(functionBlock.GetOperandStruct(NumericConstants.ZERO).AllocationNumber.ToString()) && pair.Key == NumericConstants.ONE)
                    {
                        if (ctrl.Name.Contains("Comment_"))
                        {
                            base.SetPropertiesReadOnly(false, ctrl.Name);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Same check as above for row 2, using operand 1, the operation status.
        /// </summary>
        public void CheckDeviceAddressForConstantTypeForDialogOperationStatus()
        {
            FBZRN functionBlock = (FBZRN)FunctionBlock;
            foreach (KeyValuePair<int, List<System.Windows.Forms.Control>> pair in mapColControls)
            {
                foreach (System.Windows.Forms.Control ctrl in pair.Value)
                {
                    if (!GlobalFunctions.GetOperandType(functionBlock.GetOperandStruct(NumericConstants.ONE).AllocationNumber.ToString()).Equals(EnumOperandTypes.Constant)
                        && !string.IsNullOrEmpty(functionBlock.GetOperandStruct(NumericConstants.ONE).AllocationNumber.ToString()) && pair.Key == NumericConstants.TWO)
                    {
                        if (ctrl.Name.Contains("Comment_"))
                        {
                            base.SetPropertiesReadOnly(false, ctrl.Name);
                        }
                    }
                }
            }
        }

        /// <summary>
        ///Update the passed property value to the FBD UDT
        ///Always return True
        /// </summary>
        /// <param name="e"> PropertySpecEventArgs</param>
        public override bool UpdateFunctionBlockProperties(PropertySpecEventArgs e)
        {
            ConfigurationManager.UseLDRFile = false;

            // The order matters: basic settings first, then connection rules, then parameter
            // operands. The first failure stops the update before HandlePropertyValueChanged
            // writes the value; the dialog flag is reset on every return, so the next edit is
            // treated as typed input.
            if (!UpdateAndValidateOperandStructureForBasicSettings(e))
            { GlobalFunctions.IsValueChangedFromDialog = false; return false; }

            if (!IsConnectorAllowedForFunctionBlock(e))
            {
                GlobalFunctions.IsValueChangedFromDialog = false;
                return false;
            }
            if (!UpdatedParameterData(e))
            {
                GlobalFunctions.IsValueChangedFromDialog = false;
                return false;
            }

            HandlePropertyValueChanged(e);
            GlobalFunctions.IsValueChangedFromDialog = false;
            return true;
        }

        /// <summary>
        /// Divides the allocation's numeric value by ten and accepts only a zero remainder: 120
        /// gives 12 remainder 0 and is accepted, while 125 leaves 5 and is rejected.
        /// </summary>
        private bool CheckForPulsPwmLeastDigitAllocationForOperationStatus(string allocationNumber)
        {
            int quotient;
            int remainder;
            quotient = Math.DivRem(GlobalFunctions.GetAllocationNumberValue(allocationNumber), NumericConstants.TEN, out remainder);
            if (remainder == NumericConstants.ZERO)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// check whether connection is allowed for function block
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        private bool IsConnectorAllowedForFunctionBlock(PropertySpecEventArgs e)
        {
            // Only properties whose names start with Input are checked here; every other property
            // passes.
            string propName = e.Property.Name;
            int propertyIndex = NumericConstants.ZERO;

            string[] nameSplit = propName.Split(Constants.cUnderscore);
            if (nameSplit.Length > NumericConstants.ONE && nameSplit[NumericConstants.ONE] != string.Empty)
            {
                propertyIndex = Convert.ToInt32(nameSplit[NumericConstants.ONE]);
            }

            bool output = false;
            if (propName.StartsWith(Input))
            {
                string allocationNumber = e.Value.ToString();
                // The first input must pass UpdatedAndValidatedInputOutput and must not be a
                // timer; otherwise an invalid-type error is shown and the edit is rejected.
                if (propertyIndex == NumericConstants.ZERO)
                {
                    EnumOperandTypes operandType = GlobalFunctions.GetOperandType(allocationNumber);
                    if (UpdatedAndValidatedInputOutput(e) && operandType != EnumOperandTypes.Timer)
                    {
                        mapPropertyValue[e.Property.Name] = allocationNumber;
                        output = true;
                    }
                    else
                    {
                        HelperFunctions.ShowError(WLRNV4CommonDialog.Functions.CommonErrorCodes.INVALIDATALLOCATIONTYPE, allocationNumber, instructionName);
                        output = false;
                    }
                }
                else
                {
                    // For other inputs, an empty value (no connection) is allowed, and anything
                    // else must pass the per-input type rules.
                    if (allocationNumber == string.Empty || IsFunctionBlocksConnectionSuported(e, allocationNumber))
                    {
                        output = true;
                    }
                }
                // Once the edit is accepted, the input is updated through
                // UpdatedAndValidatedInputOutput, and a failure there also rejects the edit.
                if (output)
                {
                    if (!UpdatedAndValidatedInputOutput(e))
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            return true;
        }

        private bool IsFunctionBlocksConnectionSuported(PropertySpecEventArgs e, string allocationNumber)
        {
            EnumOperandTypes operandType = GlobalFunctions.GetOperandType(allocationNumber);

            string propName = e.Property.Name;
            int propertyIndex = NumericConstants.ZERO;

            string[] nameSplit = propName.Split(Constants.cUnderscore);
            if (nameSplit.Length > NumericConstants.ONE && nameSplit[NumericConstants.ONE] != string.Empty)
            {
                propertyIndex = Convert.ToInt32(nameSplit[NumericConstants.ONE]);
            }
            if (propName.StartsWith(Input))
            {
                // Input 1 accepts input relays, relays and counters; input 2 accepts only input
                // relays and relays. Any other index passes, and input 0 never gets here because
                // the caller handles it separately.
                switch (propertyIndex)
                {
                    case NumericConstants.ONE:
                        if (operandType == EnumOperandTypes.InputRelay || operandType == EnumOperandTypes.Relay ||
                                   operandType == EnumOperandTypes.Counter)
                        {
                            return true;
                        }
                        else
                        {
                            HelperFunctions.ShowError(WLRNV4CommonDialog.Functions.CommonErrorCodes.INVALIDATALLOCATIONTYPE, allocationNumber, instructionName);
                            return false;
                        }
                    case NumericConstants.TWO:
                        if (operandType == EnumOperandTypes.InputRelay || operandType == EnumOperandTypes.Relay)
                        {
                            return true;
                        }
                        HelperFunctions.ShowError(WLRNV4CommonDialog.Functions.CommonErrorCodes.INVALIDATALLOCATIONTYPE, allocationNumber, instructionName);
                        return false;
                }
            }
            return true;
        }
    }
}
