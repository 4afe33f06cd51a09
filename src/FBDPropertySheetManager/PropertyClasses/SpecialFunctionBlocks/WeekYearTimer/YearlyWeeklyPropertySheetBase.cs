/*
 * Drives the property sheet of the weekly and yearly timer blocks: execution and initialization
 * inputs, a first data register, data register and pulse output check boxes, and a data settings
 * entry. CreateProperties builds the rows, and SetPropertyDefValuesAndControls fills
 * mapPropertyValue and mapColControls from the block's secondary operands, its inputs and its
 * ITimerConfigurationData. Every edit passes through UpdateFunctionBlockProperties, which chains
 * basic-setting validation, input connection checks and UpdatedParameterData, stops at the first
 * failure, then records the value. The data register check box decides whether Input_1 and
 * TagName_1 are editable, and turning it off clears the first secondary operand's address.
 */
using FBCommonInterfaces;
using System.Collections.Generic;
using System.Windows.Forms;
using WindLDR.GlobalPropertySheetManager;
using System;
using WindLDR.Globals.ResourceManagement;

namespace FBDPropertySheetManager.PropertyClasses.SpecialFunctionBlocks.WeekYearTimer
{
    #region CLASS YearlyWeeklyPropertySheetBase
    /// <summary>
    /// This class provides desired attribute for Yearly Weekly Programmer property sheet  .
    /// </summary>
    /// <CreatedDate> 27/10/2017 </CreatedDate>
    public class YearlyWeeklyPropertySheetBase : SpecialFunctionBlockPropertySheet
    {
        /// <summary>
        /// Parameterized Constructor gives the option to initialize.
        /// element object.
        /// </summary>
        /// <param name="element">Function Block Object</param>
        /// <param name="tagManagerProvider">tag manager object</param>
        /// <param name="symbolTable">symbolTable object</param>
        public YearlyWeeklyPropertySheetBase(IFunctionBlock element, WindLDR.CommonInterfaces.TagManager.ITagProvider tagManagerProvider, WindLDR.CommonInterfaces.TagManager.ISymbolTable symbolTable) : base(element, tagManagerProvider, symbolTable)
        {
            // Only one operand of the block is counted as editable.
            noOfEditableOperands = 1;
        }

        #region INHERITEDMETHODS

        /// <summary>
        /// Set total number of properties for the HMI  Block
        /// </summary>

        public override void SetPropertyCount()
        {
            // Fixed at 16 whatever the number of inputs or secondary operands.
            totalProperties = 16;
        }

        /// <summary>
        /// Creates individual properties for specific drop down item and adds those properties to the property collection.
        /// </summary>
        public override void CreateProperties()
        {
            string categoryName = string.Empty;
            string propertyName = string.Empty;
            // count offsets the input rows' numbering: after the +2 below it is 3, so input 0 uses
            // DeviceAddress_3 and Comment_3, while its parent and invert keys keep the 0-based
            // index.
            int count = 1;
            // The parameters category must be set before the check boxes, the first data register
            // and the data settings rows below use it.
            categoryParameters = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("PARAMETERS_01", "Parameters");

            AddInstTypeProperty();
            CreateBasicSettingProperties();
            count = count + 2;
            // Used as the device-setting group for the tag property of every input row.
            catetgoryDeviceSetting = XMLResourceManager.Default.GetMLString("INPUT_SETTINGS_0", "Input Settings");

            for (int index = 0; index < FunctionBlock.Inputs; index++)
            {
                // InitPropertySheetGroupDisplayData registers categories only for inputs 1 and 2,
                // so any further input gets a null categoryName here.
                mapCategory.TryGetValue(index, out categoryName);
                FBDExpandedProperty exepandedProperty = new FBDExpandedProperty(this.propertyInfo);
                propertyName = Input + index;
                exepandedProperty.AddParentProperty(AddTagNameAsParentProperty
                                                        (propertyName, categoryName, exepandedProperty, typeof(Control.FBDTextBoxWithButton), catetgoryDeviceSetting));
                propertyName = "DeviceAddress_" + (index + count);
                exepandedProperty.AddChildProperty(AddDeviceAddressProperty(propertyName, categoryName));

                propertyName = "Comment_" + (index + count);
                exepandedProperty.AddChildProperty(AddCommentProperty(propertyName, categoryName));

                propertyName = string.Concat(InputInverted, index);
                exepandedProperty.AddChildProperty(AddInputInvertProperty
                             (propertyName, categoryName));
            }
            // count is reset so the first data register's custom properties are numbered from 1,
            // giving TagName_1, the name UpdatedParameterData and DisableProperties look for.
            count = 1;

            // AddOutPutInvertProperty is used here to add a boolean DataRegisterSetting check box
            // under the parameters category.
            AddOutPutInvertProperty("DataRegisterSetting", categoryParameters, "DATA_REGISTER_SETTINGS_01",
                        "Data Register Settings", typeof(bool));

            categoryName = XMLResourceManager.Default.GetMLString("FIRST_DATA_REGISTER_0", "First Data Register");
            CreateCustomProperties(categoryName, "TagName_", count, categoryParameters);

            // Pulse Output is added the same way, as a boolean property.
            AddOutPutInvertProperty("PulseOutput", categoryParameters, "PULSE_OUTPUT_1",
                        "Pulse Output", typeof(bool));


            // DataSettings is a tag-name style property with a text box and button, and it has no
            // child rows.
            FBDExpandedProperty property = new FBDExpandedProperty(this.propertyInfo);
            propertyName = "DataSettings";
            categoryName = XMLResourceManager.Default.GetMLString("DATA_SETTINGS_01", "Data Settings");
            property.AddParentProperty
                (AddTagNameAsParentProperty(propertyName, categoryName,
                property, typeof(Control.FBDTextBoxWithButton), categoryParameters));

        }
        /// <summary>
        /// Creates List Of Instruction DropDown Items.
        /// </summary>
        public override void CreateListOfInstructionDropDownItems()
        {
            // For WEEKTIMER and YEARTIMER only the block's own symbol and type go into the
            // instruction list, so the drop-down offers no alternative; other types add nothing.
            FBD.CommonEnumerations.FBType type = (FBD.CommonEnumerations.FBType)(this.commandID);

            switch (type)
            {

                case FBD.CommonEnumerations.FBType.WEEKTIMER:
                case FBD.CommonEnumerations.FBType.YEARTIMER:

                    propertyInfo.Instrutions.Add(base.FunctionBlock.BlockSymbol, (int)base.FunctionBlock.FunctionBlockType);
                    break;

            }

        }
        /// <summary>
        /// Initializes all property category titles and other relateed data
        /// </summary>
        public override void InitPropertySheetGroupDisplayData()
        {
            string categoryKey = string.Empty;
            string defaultCategoryvalue = string.Empty;

            //Inputs
            int inputLength = 1;

            for (inputLength = 1; inputLength <= base.FunctionBlock.Inputs; inputLength++)
            {
                // Input 1 maps to category key 0 via EXECUTION_INPUT_0 and input 2 to key 1 via
                // INITIALIZATION_INPUT_0; any further input gets no entry.
                switch (inputLength)
                {
                    case 1:
                        // The format string holds no placeholder, so string.Format returns the key
                        // unchanged and the default text equals the key.
                        categoryKey = string.Format("EXECUTION_INPUT_0", inputLength.ToString());
                        defaultCategoryvalue = string.Format("EXECUTION_INPUT_0", inputLength.ToString());
                        mapCategory.Add(inputLength - 1, WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString(categoryKey,
                                                                                                                    defaultCategoryvalue));
                        break;

                    case 2:
                        categoryKey = string.Format("INITIALIZATION_INPUT_0", inputLength.ToString());
                        defaultCategoryvalue = string.Format("INITIALIZATION_INPUT_0", inputLength.ToString());
                        mapCategory.Add(inputLength - 1, WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString(categoryKey,
                                                                                                                    defaultCategoryvalue));
                        break;
                }

            }

        }
        /// <summary>
        /// sets the property values and user control as per property count
        /// </summary>
        public override void SetPropertyDefValuesAndControls()
        {
            string key;
            string allocationNumber = string.Empty;
            string propertyHasValue = string.Empty;
            CommonInterfaces.ITimerConfigurationData iData = null;
            // DataSettings starts empty each time the values are filled.
            mapPropertyValue["DataSettings"] = string.Empty;
            // The timer configuration is optional; when it is absent both check boxes default to
            // unchecked and the data register rows are made read-only below.
            if (this.functionBlock.IElementConfiguration != null)
            {
                iData = (CommonInterfaces.ITimerConfigurationData)this.functionBlock.IElementConfiguration;
            }

            // Fill basic properties detail
            SetDefaultValuesOfBasicSettingProperties();

            string blockNumber = string.Empty;
            //Fill value for the input count mentioned in particular instruction
            for (int pptyCount = 0; pptyCount < FunctionBlock.Inputs; pptyCount++)
            {
                key = string.Concat(Input, pptyCount);
                blockNumber = GetBlockNumberForInput(pptyCount);
                mapPropertyValue[key] = blockNumber;
                //// 3.16 . For  inverted input operands, Input inverted property is set  
                key = string.Concat(InputInverted, pptyCount);
                mapPropertyValue[key] = FunctionBlock.InputConnectors[pptyCount].IsInverted ? true : false;
            }

            // blockno numbers rows across both loops: secondary operands take 1 to k and inputs
            // continue at k + 1, e.g. one secondary operand and two inputs give rows 1, 2 and 3.
            int blockno = 0;
            //Create Operand structure text box control and initlize its property and its value
            List<System.Windows.Forms.Control> listControlForColPaging = new List<System.Windows.Forms.Control>();
            // One list collects the controls of every secondary operand row and later the two
            // check boxes, and that same list is registered under each operand's row number.
            for (int i = 0; i < this.functionBlock.ListOfSecondryOperands.Count; i++)
            {
                WindLDR.Globals.Structures.OperandStruct oprandField = FunctionBlock.GetOperandStruct(i);
                blockno++;
                key = string.Concat("DeviceAddress_", blockno);
                allocationNumber = oprandField.AllocationNumber;
                CreateTextBoxControlAndSetPropertyValue(key, allocationNumber, listControlForColPaging);

                // The tag name is looked up from the device address just stored and falls back to
                // the allocation number when the symbol table returns empty.
                string Tagname = symbolTable.GetTagName(mapPropertyValue[key].ToString());

                key = string.Concat("TagName_", blockno);
                Tagname = Tagname == string.Empty ? allocationNumber : Tagname;
                CreateTextBoxControlAndSetPropertyValue(key, Tagname, listControlForColPaging);
                //Set Comment value to property
                string Comment = symbolTable.GetComment(mapPropertyValue[key].ToString());
                // The comment for this row was looked up from its TagName_ value rather than its
                // device address.
                key = "Comment_" + blockno;
                CreateTextBoxControlAndSetPropertyValue(key, Comment, listControlForColPaging);
                mapColControls.Add(blockno, listControlForColPaging);
            }

            // Each input row gets its own control list, with the device address taken from the
            // block number stored under the 0-based Input key in the first loop.
            for (int pptyCount = 1; pptyCount <= FunctionBlock.Inputs; pptyCount++)
            {
                blockno++;
                string Tagname = string.Empty;
                List<System.Windows.Forms.Control> listControlForInputPaging = new List<System.Windows.Forms.Control>();
                key = string.Concat("DeviceAddress_", blockno);
                propertyHasValue = string.Concat(Input, (pptyCount - 1));
                Tagname = mapPropertyValue[propertyHasValue].ToString();
                CreateTextBoxControlAndSetPropertyValue(key, Tagname, listControlForInputPaging);

                string Symbolname = symbolTable.GetTagName(mapPropertyValue[key].ToString());

                key = string.Concat(BlockNumber, blockno);
                // An empty tag name from the symbol table falls back to the input's block number.
                Symbolname = Symbolname == string.Empty ? Tagname : Symbolname;
                CreateTextBoxControlAndSetPropertyValue(key, Symbolname, listControlForInputPaging);
                string Comment = symbolTable.GetComment(mapPropertyValue[key].ToString());
                key = string.Concat("Comment_", blockno);
                CreateTextBoxControlAndSetPropertyValue(key, Comment, listControlForInputPaging);
                mapColControls.Add(blockno, listControlForInputPaging);
            }

            // Both check boxes are unchecked when the block has no timer configuration.
            CreateCheckBoxkControlAndSetPropertyValue("DataRegisterSetting", (iData != null) ? iData.IsDataRegisterCheck : false, listControlForColPaging);
            CreateCheckBoxkControlAndSetPropertyValue("PulseOutput", (iData != null) ? iData.IsPulseOutChecked : false, listControlForColPaging);

            // A checked data register setting makes the first data register editable; otherwise it
            // is made read-only and its address cleared, and in both cases the whole sheet is
            // flagged for refresh.
            if (iData != null && iData.IsDataRegisterCheck)
            {
                DisableProperties(false);
                base.CanRefresAllProerties = true;
            }
            else
            {
                DisableProperties(true);
                base.CanRefresAllProerties = true;
            }

        }

        /// <summary>
        /// Handles Property Value Changed event
        /// </summary>
        /// <param name="e"></param>
        public override bool HandlePropertyValueChanged(PropertySpecEventArgs e)
        {
            string PropertyName = e.Property.Name;
            int blockNum = 0;
            // blockNum is the second underscore-separated part of the name, e.g. Comment_2 gives
            // 2; a name without an underscore keeps 0.
            string[] Propertyinfo = PropertyName.Split(new char[] { '_' });
            if (Propertyinfo.Length > 1 && Propertyinfo[1] != string.Empty)
            {
                blockNum = Convert.ToInt32(Propertyinfo[1]);
            }
            // An invert edit is applied to the block's connector with the boolean value before
            // being stored.
            if (PropertyName.StartsWith(InputInverted))
            {
                SetInputInvertForBlock(blockNum, (bool)e.Value);
                mapPropertyValue[PropertyName] = (bool)e.Value;
            }
            else if (PropertyName.StartsWith(Input))
            {
                mapPropertyValue[PropertyName] = e.Value;
            }

            // Whichever branch ran, the raw value is stored under the property name and true is
            // returned, so this method never rejects an edit.
            mapPropertyValue[PropertyName] = e.Value;
            return true;
        }

        /// <summary>
        /// Updated and Validate Parameter data based on changed property name.
        /// </summary>
        /// <param name="e">It the event argument which holds property value)</param>
        /// <returns></returns>
        private bool UpdatedParameterData(PropertySpecEventArgs e)
        {
            // Clears the ConfigurationManager.UseLDRFile flag before any operand is validated, as
            // UpdateFunctionBlockProperties also does.
            WindLDR.ConfigurationManagement.ConfigurationManager.UseLDRFile = false;
            string PropertyName = e.Property.Name;
            int ID = 0;
            bool result = true;
            // The block is cast to YearlyWeeklyProgramerBase to reach its secondary operand
            // structs; a block of another type would make the cast throw.
            FBDDataClasses.BasicDrawing.FunctionalBlocks.SpecialFunctionBlocks.YearlyWeeklyProgramerBase yearlyWeeklyFB =
                (FBDDataClasses.BasicDrawing.FunctionalBlocks.SpecialFunctionBlocks.YearlyWeeklyProgramerBase)this.functionBlock;

            // ID is the second underscore-separated part of the name, e.g. TagName_1 gives 1 and
            // Comment_2 gives 2.
            string[] Propertyinfo = PropertyName.Split(new char[] { '_' });
            if (Propertyinfo.Length > 1 && Propertyinfo[1] != string.Empty)
            {
                ID = Convert.ToInt32(Propertyinfo[1]);
            }

            WindLDR.Globals.Enums.EnumDataTypes enumDataType = WindLDR.Globals.Enums.EnumDataTypes.TIMERSTRUCT;
            List<int> ValidationErrorRow = null;
            // DataSettings has no numeric part, so its ID of 0 becomes 1, pointing it at the first
            // data register.
            if (e.Property.Name.StartsWith("DataSettings"))
            {
                ID = ID + 1;
            }
            if (e.Property.Name.StartsWith("DataSettings") || e.Property.Name.StartsWith("TagName_"))
            {
                // Only the exact name TagName_1 is validated and written; DataSettings and other
                // TagName_ rows pass the outer test but skip this block.
                if (e.Property.Name == "TagName_" + 1.ToString())
                {
                    // The value is checked as a timer structure operand numbered ID + 1, e.g. 2
                    // for TagName_1; a failed check rejects the edit before anything is written.
                    if (!WindLDR.DialogManager.HelperFunctions.ValidateOperands(this.instructionName, this.commandID.ToString(), enumDataType
                                                                        , true, e.Value.ToString(), (ID + 1), false, -1, ref ValidationErrorRow))
                    {
                        return false;
                    }

                    // The operand at 0-based index ID - 1 receives the new address, and both the
                    // tag name and device address entries of row ID mirror it.
                    yearlyWeeklyFB.SetOperandStructValue((ID - 1), e.Value.ToString());
                    mapPropertyValue["TagName_" + ID.ToString()] = e.Value;
                    mapPropertyValue["DeviceAddress_" + ID.ToString()] = e.Value;

                    this.isTagSymbol = true;
                    UpdateTagNameChangeFlag(ID, isTagSymbol);

                    // Re-evaluates whether the first row's comment can be edited for the new
                    // address.
                    CheckDeviceAddressForConstantTypeOfFirstDR();
                }

            }



            // Check box edits are written into the timer configuration when one exists, but the
            // read-only update for the data register runs either way.
            switch (e.Property.Name)
            {
                //For Parameters

                case "DataRegisterSetting":
                    if (this.functionBlock.IElementConfiguration != null)
                    {
                        ((CommonInterfaces.ITimerConfigurationData)this.functionBlock.IElementConfiguration).IsDataRegisterCheck = Convert.ToBoolean(e.Value);
                    }
                    // Checking the data register setting passes false and makes the rows editable;
                    // unchecking passes true, making them read-only and clearing the first
                    // operand's address.
                    DisableProperties(!(Convert.ToBoolean(e.Value)));
                    base.CanRefresAllProerties = true;
                    break;
                case "PulseOutput":
                    if (this.functionBlock.IElementConfiguration != null)
                    {
                        ((CommonInterfaces.ITimerConfigurationData)this.functionBlock.IElementConfiguration).IsPulseOutChecked = Convert.ToBoolean(e.Value);
                    }
                    break;

            }


            // currentPropertyName, not e.Property.Name, decides whether the tag and comment
            // bookkeeping runs, and only for a row number above 0.
            if (currentPropertyName.StartsWith("Comment_") || currentPropertyName.StartsWith("TagName_"))
            {

                if (ID > 0)
                {
                    mapPropertyValue[currentPropertyName] = e.Value;
                    string deviceAddress = mapPropertyValue["Comment_" + ID.ToString()].ToString();
                    isTagSymbol = true;

                    string comment = string.Empty;
                    UpdateTagNameChangeFlag(ID, isTagSymbol);
                    string address = string.Empty;

                    // The address comes from the operand struct at ID - 1 when one exists,
                    // otherwise from the row's stored DeviceAddress_ value.
                    if (yearlyWeeklyFB.GetOperandStruct(ID - 1) != null)
                    {

                        address = yearlyWeeklyFB.GetOperandStruct(ID - 1).AllocationNumber;

                    }
                    else
                    {
                        address = mapPropertyValue["DeviceAddress_" + ID.ToString()].ToString();

                    }


                    if (!isTagSymbol)
                    {
                        tagManager.AddNewSymbol(-1, address, string.Empty, address, true, (byte)2, WindLDR.Globals.Enums.EnumOperandFieldType.Local);
                    }


                    // The address is registered in the symbol table before its symbol is looked
                    // up.
                    symbolTable.CheckAndAdd(address);

                    WindLDR.CommonInterfaces.TagManager.ISymbol symbol = symbolTable.GetSymbolFromTagName(address);
                    comment = mapPropertyValue["Comment_" + ID.ToString()].ToString();

                    // The comment to keep depends on what changed: a tag name resolving to an LDR
                    // symbol takes that symbol's comment, any other tag name change clears it, and
                    // a comment edit keeps the stored comment.
                    if (symbol != null && symbol.GetSymbolType() == WindLDR.Globals.Enums.EnumOperandFieldType.LDR
                        && currentPropertyName.StartsWith("TagName_"))
                    {
                        comment = symbol.GetComment();
                    }
                    else if (!currentPropertyName.StartsWith("Comment_"))
                    {
                        comment = string.Empty;
                    }


                    // A symbol is created or updated only when there is a comment to keep or the
                    // address already has a symbol; it is then marked used and given the chosen
                    // comment.
                    if (!string.IsNullOrEmpty(comment) || symbol != null)
                    {
                        WindLDR.CommonInterfaces.TagManager.ISymbol newsymbol = WindLDR.DialogManager.HelperFunctions.CheckAndAddNewSymbol(symbolTable, address, address,
                                                                            comment, true);

                        if (newsymbol != null)
                        {
                            int uniqueId = newsymbol.GetSymbolId();
                            newsymbol.SetIsUsed(true);
                            newsymbol.SetComment(comment);
                        }
                    }

                    if (currentPropertyName.StartsWith("TagName_"))
                    {
                        symbolTable.CheckAndAdd(address);

                    }

                    // The chosen comment is written back to the row so the grid shows it.
                    mapPropertyValue["Comment_" + ID.ToString()] = comment;
                }
            }

            mapPropertyValue[PropertyName] = e.Value;
            // The block's secondary operands are appended to symbolRefSource and passed, with the
            // command ID and the timer structure data type, to the GetSymbolRef callback when one
            // is registered.
            symbolRefSource.AddRange(yearlyWeeklyFB.ListOfSecondryOperands);

            // trigger SymbolReferences callback
            if (GetSymbolRef != null)
            {
                GetSymbolRef(symbolRefSource, commandID, enumDataType);
            }
            // Returns true unless the TagName_1 validation failed.
            return result;
        }



        /// <summary>
        /// Update Function Block properties based on Property name and property value.
        /// </summary>
        /// <param name="e"></param>

        public override bool UpdateFunctionBlockProperties(PropertySpecEventArgs e)
        {
            // Each stage below can reject the edit, and later stages run only when earlier ones
            // pass: basic settings, then input connections, then parameter data, then the value is
            // recorded.
            WindLDR.ConfigurationManagement.ConfigurationManager.UseLDRFile = false;
            //Update operand sturcute with Device address and Data type value
            //Validate Device address
            //If Device Address is " "  then return true
            if (!UpdateAndValidateOperandStructureForBasicSettings(e))
            {
                return false;
            }

            //Check for whether connector is allowed to add based on device address
            //which are assigned to Input and output
            if (!IsConnectorAllowedForFunctionBlock(e))
            {
                return false;
            }

            if (!UpdatedParameterData(e))
            {
                return false;
            }

            // Its result is not checked, as HandlePropertyValueChanged always returns true.
            HandlePropertyValueChanged(e);
            // 3.89) For index case, instant update is forbidden 
            WindLDR.Globals.Functions.GlobalFunctions.IsValueChangedFromDialog = false;
            return true;
        }

        /// <summary>
        /// Yearly Weekly Programmer : Check the Devise Address of para 4 is of Constant type or not.
        /// If it is constant of heap type then enable Tag Name and Comment.
        /// </summary>
        public void CheckDeviceAddressForConstantTypeOfFirstDR()
        {
            // Relies on the block having an operand struct at index 0, whose address is read for
            // every control visited.
            FBDDataClasses.BasicDrawing.FunctionalBlocks.SpecialFunctionBlocks.YearlyWeeklyProgramerBase UpdatedFB =
                (FBDDataClasses.BasicDrawing.FunctionalBlocks.SpecialFunctionBlocks.YearlyWeeklyProgramerBase)this.functionBlock;

            foreach (var pair in mapColControls)
            {
                foreach (var item in pair.Value)
                {
                    // Only comment controls of row 1 are affected, and only made editable when the
                    // first operand's address is non-empty and not a constant; this method never
                    // sets a control read-only.
                    if ((WindLDR.Globals.Functions.GlobalFunctions.GetOperandType(UpdatedFB.GetOperandStruct(0).AllocationNumber.ToString()) != WindLDR.Globals.Enums.EnumOperandTypes.Constant)
                        && (!string.IsNullOrEmpty(UpdatedFB.GetOperandStruct(0).AllocationNumber.ToString())) && pair.Key == 1 && item.Name.Contains("Comment_"))
                    {
                        SetPropertiesReadOnly(false, item.Name);
                    }
                }
            }
        }


        #endregion INHERITEDMETHODS
        #region PRIVATEMETHODS
        /// <summary>
        /// Sets the read only state of the first data register related properties.
        /// </summary>
        /// <param name="ReadOnly"></param>
        private void DisableProperties(bool ReadOnly)
        {
            // Input_1 is handled as an expanded property and TagName_1 as a plain one, both set to
            // the same read-only state.
            SetExpandedPropertyReadOnly(ReadOnly, true, new string[]
            {
                "Input_1"
            });
            SetExpandedPropertyReadOnly(ReadOnly, false, new string[] {"TagName_1" });

            // 3.67) For output options if we refresh after eddiiinng TAG name to a selcted FB then new address is set for that TAG name in both para 4 and in the ladder.
            if (ReadOnly)
            {
                // When made read-only, the first secondary operand's address is cleared, reaching
                // the operand list through the weekly timer type for WEEKTIMER and the yearly
                // timer type otherwise.
                if (functionBlock.FunctionBlockType == FBD.CommonEnumerations.FBType.WEEKTIMER)
                {
                    FBDDataClasses.BasicDrawing.FunctionalBlocks.SpecialFunctionBlocks.FBWeeklyTimer element = (FBDDataClasses.BasicDrawing.FunctionalBlocks.SpecialFunctionBlocks.FBWeeklyTimer)this.FunctionBlock;
                    if (element.ListOfSecondryOperands.Count > 0)
                    {
                        element.ListOfSecondryOperands[0].AllocationNumber = String.Empty;
                    }
                }
                else
                {
                    FBDDataClasses.BasicDrawing.FunctionalBlocks.SpecialFunctionBlocks.FBYearlyTimer element = (FBDDataClasses.BasicDrawing.FunctionalBlocks.SpecialFunctionBlocks.FBYearlyTimer)this.FunctionBlock;
                    if (element.ListOfSecondryOperands.Count > 0)
                    {
                        element.ListOfSecondryOperands[0].AllocationNumber = String.Empty;
                    }
                }
            }
            // After a clear the address is empty, so this check leaves the row 1 comment
            // unchanged; in the editable case it may unlock that comment.
            CheckDeviceAddressForConstantTypeOfFirstDR();
        }


        /// <summary>
        /// Checks output and input connector is allowed for function block.e
        /// </summary>
        /// <param name="e"></param>
        private bool IsConnectorAllowedForFunctionBlock(PropertySpecEventArgs e)
        {
            string PropertyName = e.Property.Name;
            int ID = 0;
            // ID is the second underscore-separated part of the name; properties not starting with
            // Input pass without checks.
            string[] Propertyinfo = PropertyName.Split(new char[] { '_' });
            if (Propertyinfo.Length > 1 && Propertyinfo[1] != string.Empty)
            {
                ID = Convert.ToInt32(Propertyinfo[1]);
            }
            if (PropertyName.StartsWith(Input))
            {
                string inputText = e.Value.ToString();
                bool result = false;
                // Inputs with ID 0 or 2 need a valid operand type and a passing input/output
                // validation; any other ID, such as 1, is allowed when empty or when
                // IsFunctionBlocksConnectionSuported accepts its operand type.
                if (ID == 0 || ID == 2)
                {

                    WindLDR.Globals.Enums.EnumOperandTypes enumOperandType = WindLDR.Globals.Functions.GlobalFunctions.GetOperandType(inputText);
                    if (UpdatedAndValidatedInputOutput(e) && enumOperandType != WindLDR.Globals.Enums.EnumOperandTypes.InvalidType)
                    {
                        mapPropertyValue[e.Property.Name] = inputText;
                        result = true;
                    }
                    else
                    {
                        // Address used is not valid
                        WindLDR.DialogManager.HelperFunctions.ShowError(1, inputText, this.instructionName);
                        result = false;
                    }
                }
                else
                {
                    if (inputText == string.Empty || IsFunctionBlocksConnectionSuported(e, inputText))
                    {
                        result = true;
                    }
                }

                // An accepted input must also pass UpdatedAndValidatedInputOutput here before true
                // is returned; a refused one returns false.
                if (result)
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
        /// <summary>
        /// This function validates input device address for the input connector
        /// </summary>
        /// <param name="e">It holds the property spec event argument object</param>
        /// <param name="allocationNumber">input device address</param>
        /// <returns></returns>
        private bool IsFunctionBlocksConnectionSuported(PropertySpecEventArgs e, string allocationNumber)
        {
            //To check if the connector is allowed to use the particular value entered here or not
            //For example:Suppose output of this function block is  connected to Readfrompc function block where data type is int
            //If we are passing that address here then operation should not be allowed

            WindLDR.Globals.Enums.EnumOperandTypes enumOperandType = WindLDR.Globals.Functions.GlobalFunctions.GetOperandType(allocationNumber);
            // ID is the second underscore-separated part of the property name.
            string PropertyName = e.Property.Name;
            int ID = 0;
            string[] Propertyinfo = PropertyName.Split(new char[] { '_' });
            if (Propertyinfo.Length > 1 && Propertyinfo[1] != string.Empty)
            {
                ID = Convert.ToInt32(Propertyinfo[1]);
            }
            // Only the Input property with ID 1 is restricted: input relay, scan and relay
            // operands are accepted, and anything else shows an error and is refused.
            if (PropertyName.StartsWith(Input) && ID == 1)
            {
                switch (enumOperandType)
                {
                    case WindLDR.Globals.Enums.EnumOperandTypes.InputRelay:
                    case WindLDR.Globals.Enums.EnumOperandTypes.Scan:
                    case WindLDR.Globals.Enums.EnumOperandTypes.Relay:
                        {
                            return true;
                        }
                    default:
                        WindLDR.DialogManager.HelperFunctions.ShowError(1, allocationNumber, instructionName);
                        return false;
                }
            }


            // All other properties and IDs pass.
            return true;
        }
        #endregion PRIVATEMETHODS
    }
    #endregion CLASS YearlyWeeklyPropertySheetBase
}
