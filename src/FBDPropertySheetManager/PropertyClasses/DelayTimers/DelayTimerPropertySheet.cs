/*
 * Builds and maintains the property grid for the delay-timer function blocks TIMD, TIMOD, TIMU,
 * TIMOU and TIMCU, on top of the inherited FBDPropertySheetBase state (mapCategory,
 * mapPropertyValue, mapColControls and propertyInfo). InitPropertySheetGroupDisplayData fills
 * mapCategory with input captions, which CreateProperties later reads, so it has to run first.
 * CreateListOfInstructionDropDownItems fills propertyInfo.Instrutions, which
 * SetPropertyDefValuesAndControls reads when it loads the block's values into mapPropertyValue and
 * the per-row controls. Each edit goes through UpdateFunctionBlockProperties in this order:
 * address check, base validation, UpdatedParameterData, then HandlePropertyValueChanged. Any stage
 * that fails stops the chain and returns false.
 */
#region NAMESPACE
namespace FBDPropertySheetManager.PropertyClasses.DelayTimers
{
    using FBD.CommonEnumerations;
    using FBDDataClasses.BasicDrawing.FunctionalBlocks;
    using FBDDataClasses.Timers.DelayTimers;
    using FBDPropertySheetManager.PropertyClassess;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;
    using WindLDR.CommonInterfaces.TagManager;
    using WindLDR.DialogManager;
    using WindLDR.GlobalPropertySheetManager;
    using WindLDR.GlobalPropertySheetManager.Controls;
    using WindLDR.Globals.Enums;
    using WindLDR.Globals.Functions;
    using WindLDR.Globals.ResourceManagement;
    using WindLDR.Globals.Structures;
   

    #endregion NAMESPACE

    #region CLASS_NAME : DelayTimerPropertySheet
    /// <summary>
    /// Class for Delay Timer Property Sheet
    /// </summary>
    public class DelayTimerPropertySheet : FBDPropertySheetBase
    {
        #region CONSTRUCTOR
        /// <summary>
        /// Constructor for Delay Timer Property sheet
        /// </summary>
        public DelayTimerPropertySheet(FBCommonInterfaces.IFunctionBlock element, WindLDR.CommonInterfaces.TagManager.ITagProvider tagManagerProvider, WindLDR.CommonInterfaces.TagManager.ISymbolTable symbolTable)
                     : base(element, tagManagerProvider, symbolTable)
        {
            // Sets no of editable operands
            noOfEditableOperands = 1;
        }

       

        #endregion CONSTRUCTOR

        #region PUBLIC METHODS

        #region METHOD: SetPropertyCount
        /// <summary>
        /// Sets Property Count
        /// </summary>
        public override void SetPropertyCount()
        {
            // A fixed count handed to the base sheet; it does not change with the block type or
            // the number of inputs, so adding or removing properties in CreateProperties may
            // require changing it.
            totalProperties = 15;
        }
        #endregion

        #region METHOD: InitPropertySheetGroupDisplayData
        /// <summary>
        /// Initializes the static text thats displayed as the properties category
        /// </summary>
        public override void InitPropertySheetGroupDisplayData()
        {
            // Fills mapCategory with zero-based input index to caption; CreateProperties looks
            // captions up with the same zero-based index.
            string currentMSGKey, defMsg;
            // The first input gets the execution caption; the second gets the reset caption and
            // then the loop breaks, so at most two entries are added and any inputs beyond the
            // second get no caption.
            for (int index = 1; index <= FunctionBlock.Inputs; index++)
            {
                if (index.Equals(2))
                {
                    currentMSGKey = "RESET_INPUT_1";
                    defMsg = "RESET_INPUT_1";
                    mapCategory.Add(index - 1, XMLResourceManager.Default.GetMLString(currentMSGKey, defMsg));
                    break;
                }
                else
                {
                    currentMSGKey = "EXECUTION_INPUT_0";
                    defMsg = "Execution Input";
                    mapCategory.Add(index - 1, XMLResourceManager.Default.GetMLString(currentMSGKey, defMsg));
                }
            }
        }
        #endregion

        #region METHOD: CreateListOfInstructionDropDownItems
        /// <summary>
        /// Method to create list of operands for dropdown
        /// </summary>
        public override void CreateListOfInstructionDropDownItems()
        {
            // commandID carries the block's FBType code, so the dropdown contents depend on which
            // of the five timer variants this sheet was opened for.
            FBType fbType = (FBType)commandID;           
            string supressMaxUp = XMLResourceManager.Default.GetMLString("PULS_ON_DELAY", "On-delay");
            string supressMaxDown = XMLResourceManager.Default.GetMLString("PULS_OFF_DELAY", "Off-delay");
            string upCount = XMLResourceManager.Default.GetMLString("UP_COUNT_0", "Up Count");
            string downCount = XMLResourceManager.Default.GetMLString("DOWN_COUNT_0", "Down Count");
            switch (fbType)
            {
                case FBType.TIMD:
                case FBType.TIMOD:
                case FBType.TIMU:
                case FBType.TIMOU:                    
                    // Both delay captions map to the current block's own type, with the on-delay
                    // caption added first; SetPropertyDefValuesAndControls relies on that order
                    // when it picks First or Last.
                    propertyInfo.Instrutions.Add(supressMaxUp, (int)FunctionBlock.FunctionBlockType);
                    propertyInfo.Instrutions.Add(supressMaxDown, (int)FunctionBlock.FunctionBlockType);
                   
                    // The combined keys join the uppercased delay caption and the uppercased count
                    // caption, and map each pair to its variant. With the default texts,
                    // "ON-DELAY" + "DOWN COUNT" gives TIMOU, On+Up gives TIMU, Off+Down gives
                    // TIMOD and Off+Up gives TIMD. Any lookup has to build its key in the same
                    // uppercase form.
                    propertyInfo.CombineValueForInstrutions.Add(supressMaxUp.ToUpperInvariant() + downCount.ToUpperInvariant(), (int)FBType.TIMOU);
                    propertyInfo.CombineValueForInstrutions.Add(supressMaxUp.ToUpperInvariant() + upCount.ToUpperInvariant(), (int)FBType.TIMU);
                    propertyInfo.CombineValueForInstrutions.Add(supressMaxDown.ToUpperInvariant() + downCount.ToUpperInvariant(), (int)FBType.TIMOD);
                    propertyInfo.CombineValueForInstrutions.Add(supressMaxDown.ToUpperInvariant() + upCount.ToUpperInvariant(), (int)FBType.TIMD);
                    break;

                // TIMCU offers only its own symbol and no combined entries, because it has no
                // count-type choice.
                case FBType.TIMCU:
                    propertyInfo.Instrutions.Add(FunctionBlock.BlockSymbol, (int)FunctionBlock.FunctionBlockType);
                    break;
            }
        }
        #endregion

        #region METHOD: CreateProperties
        /// <summary>
        /// Creates the properties and adds the required features like dropdown etc
        /// </summary>
        public override void CreateProperties()
        {
            string propertyName = string.Empty; //local var used to store the temp value of prop name		    
            string propertyLabel = string.Empty;
            int index = 0;
            // Builds the rows in three categories: basic settings, one expandable group per input,
            // and the timer parameters. The row numbers chosen here must match the
            // DeviceAddress_/TagName_/Comment_ numbering in SetPropertyDefValuesAndControls.
            FBType blockType = (FBType)commandID;
            #region BASIC SETTINGS
            categoryBasicSetting = XMLResourceManager.Default.GetMLString("BASIC_SETTING_0", "Basic Setting");
            AddInstTypeProperty();
            propertyName = XMLResourceManager.Default.GetMLString("TIMER_NUMBER_0", "Timer Number");
            // TIMCU has no up/down count choice, so it gets no Count Type row.
            if (!blockType.Equals(FBType.TIMCU))
            {
                AddProperty("DataType", "COUNT_TYPE_0", "Count Type", typeof(DataTypeDropDownList));
            }
            AddProperty("OperationType", "TIME_UNIT_0", "Time Unit", typeof(RepeatResultDropDown));
            // The timer number row takes index 0 in the basic settings category.
            CreateCustomProperties(propertyName, BlockNumber, index, categoryBasicSetting);
            #endregion

            // Offsets the input row numbers past the parameter rows. Other variants end at 2
            // because they have one parameter row (TagName_1). TIMCU ends at 3 because it has two
            // (TagName_1 and TagName_2). For example, the first input of TIMCU is labelled
            // DeviceAddress_3.
            index++;
            if (blockType.Equals(FBType.TIMCU))
            {
                index += 2;
            }
            else
            {
                index += 1;
            }
            #region DEVICE SETTINGS
            catetgoryDeviceSetting = XMLResourceManager.Default.GetMLString("INPUT_SETTINGS_0", "Input Settings");
            for (int inputIndex = 0; inputIndex < FunctionBlock.Inputs; inputIndex++)
            {
                //Input properties
                mapCategory.TryGetValue(inputIndex, out propertyName);               
                FBDExpandedProperty inputProp = new FBDExpandedProperty(propertyInfo);                 
                // The parent tag row and the invert row use the plain zero-based input index,
                // while the address and comment child rows use the offset row number.
                propertyLabel = Input + inputIndex.ToString();
                inputProp.AddParentProperty(AddTagNameAsParentProperty(propertyLabel, propertyName, inputProp, typeof(FBDPropertySheetManager.Control.FBDTextBoxWithButton),catetgoryDeviceSetting));
                
                propertyLabel = "DeviceAddress_" + (inputIndex + index).ToString();                
                inputProp.AddChildProperty(AddDeviceAddressProperty(propertyLabel, propertyName));               
                
                propertyLabel = "Comment_" + (inputIndex + index).ToString();                
                inputProp.AddChildProperty(AddCommentProperty(propertyLabel, propertyName));                
                propertyLabel = InputInverted + inputIndex.ToString();
                inputProp.AddChildProperty(AddInputInvertProperty(propertyLabel, propertyName));               
               
            }
            #endregion

            #region PARAMETERS
            // Parameter rows are numbered from 1, ahead of the input rows that were offset above.
            index = 1;
            categoryParameters = XMLResourceManager.Default.GetMLString("PARAMETERS_01", "Parameters");
            string proOnDelay = XMLResourceManager.Default.GetMLString("ON_DELAY_SETTING", "On-Delay Setting");
            string proOffDelay = XMLResourceManager.Default.GetMLString("OFF_DELAY_SETTING", "Off-Delay Setting");
            string presetValueString = XMLResourceManager.Default.GetMLString("PRESET_VALUE_0", "Preset Value");

            switch (blockType)
            {
                case FBType.TIMU:
                case FBType.TIMOU:
                    // TIMU and TIMOU each have a single preset row, captioned "Preset Value",
                    // under row 1.
                    propertyName = presetValueString;
                    propertyLabel = "On-Delay Setting";
                    CreateCustomProperties(propertyName, "TagName_", index, categoryParameters);

                    break;

                case FBType.TIMD:
                case FBType.TIMOD:
                    propertyName = presetValueString;
                    propertyLabel = "Off-Delay Setting";
                    CreateCustomProperties(propertyName, "TagName_", index, categoryParameters);
                    break;

                case FBType.TIMCU:
                    // TIMCU has two parameter rows: on-delay at row 1 and off-delay at row 2,
                    // which is why the input offset for TIMCU is one larger.
                    propertyName = proOnDelay;
                    propertyLabel = "On-Delay Setting";
                    CreateCustomProperties(propertyName, "TagName_", index, categoryParameters);

                    index ++;
                    propertyName = proOffDelay;
                    propertyLabel = "Off-Delay Setting";
                    CreateCustomProperties(propertyName, "TagName_", index, categoryParameters);
                    break;
            }
            #endregion
        }
        #endregion

        #region METHOD: SetPropertyDefValuesAndControls
        /// <summary>
        /// Sets the Default value and control to the property
        /// </summary>
        public override void SetPropertyDefValuesAndControls()
        {
            // The base class sets its basic-setting defaults first; the code below then overwrites
            // the timer-specific keys.
            SetDefaultValuesOfBasicSettingProperties();

            int instanceValue;
            string dataType, deviceAddress;
            FBDelayTimers timerBlock;
            FBType blockType = (FBType)commandID;
            if (!blockType.Equals(FBType.TIMCU))
            {
                // Rebuilds the count-type list as Up Count then Down Count, so First is the up
                // count and Last is the down count. The ComboBox only collects the strings here.
                propertyInfo.ListOfDataTypes.Clear();
                ComboBox dataCmb = new ComboBox();
                switch (blockType)
                {
                    case FBType.TIMD:
                    case FBType.TIMOD:
                    case FBType.TIMU:
                    case FBType.TIMOU:
                        dataCmb.Items.Add(XMLResourceManager.Default.GetMLString("UP_COUNT_0", "Up Count"));
                        dataCmb.Items.Add(XMLResourceManager.Default.GetMLString("DOWN_COUNT_0", "Down Count"));
                        break;
                }
                foreach (object item in dataCmb.Items)
                {
                    propertyInfo.ListOfDataTypes.Add(item.ToString());
                }
            }
            switch (blockType)
            {
                // Each variant picks its count caption and its delay caption from the two lists.
                // TIMD gives up count and the last Instrutions key (off-delay); TIMOD gives down
                // and off-delay; TIMU gives up and the first key (on-delay); TIMOU gives down and
                // on-delay. This matches the combined keys. First and Last throw if no entry
                // carries this type, so the instruction list must already be built for the same
                // block. TIMCU sets neither value.
                case FBType.TIMD:
                    mapPropertyValue["DataType"] = propertyInfo.ListOfDataTypes.First();
                    mapPropertyValue["Type"] = propertyInfo.Instrutions.Where(p => p.Value == (int)blockType).Select(p => p.Key).Last();
                    break;
                case FBType.TIMOD:
                    mapPropertyValue["DataType"] = propertyInfo.ListOfDataTypes.Last();
                    mapPropertyValue["Type"] = propertyInfo.Instrutions.Where(p => p.Value == (int)blockType).Select(p => p.Key).Last();
                    break;
                case FBType.TIMU:
                     mapPropertyValue["DataType"] = propertyInfo.ListOfDataTypes.First();
                    mapPropertyValue["Type"] = propertyInfo.Instrutions.Where(p => p.Value == (int)blockType).Select(p => p.Key).First(); ;
                    break;
                case FBType.TIMOU:
                     mapPropertyValue["DataType"] = propertyInfo.ListOfDataTypes.Last();
                    mapPropertyValue["Type"] = propertyInfo.Instrutions.Where(p => p.Value == (int)blockType).Select(p => p.Key).First(); ;
                    break;

            }
            // The time-unit captions are added in the order 1 sec, 100 ms, 10 ms, 1 ms. The
            // block's TimeUnit is later used as an index into this list, so it must be between 0
            // and 3. UpdatedParameterData maps captions back through TimeUnitEnum, so this order
            // must match that enum's numeric values for a round trip to work.
            propertyInfo.ListOfRepeatResult.Clear();
            ComboBox repeateCmb = new ComboBox();
            repeateCmb.Items.Add("1 " + XMLResourceManager.Default.GetMLString("SEC_0"));
            repeateCmb.Items.Add("100 " + XMLResourceManager.Default.GetMLString("MS_0"));
            repeateCmb.Items.Add("10 " + XMLResourceManager.Default.GetMLString("MS_0"));
            repeateCmb.Items.Add("1 " + XMLResourceManager.Default.GetMLString("MS_0"));
            foreach (object item in repeateCmb.Items)
            {
                propertyInfo.ListOfRepeatResult.Add(item.ToString());
            }
            // This is only a placeholder; it is overwritten from the block's TimeUnit once the
            // block has been cast.
            mapPropertyValue["OperationType"] = propertyInfo.ListOfRepeatResult.First();


            deviceAddress = string.Empty;
            string value = string.Empty;
            #region INPUT VALUE
            // Stores each input's address and invert flag under Input/InputInverted plus the
            // zero-based index; the input rows further down read these keys back.
            for (int index = 0; index < FunctionBlock.Inputs; index++)
            {
                dataType = Input + index.ToString();
                deviceAddress = GetBlockNumberForInput(index);
                mapPropertyValue[dataType] = deviceAddress;
                dataType = InputInverted + index.ToString();
                mapPropertyValue[dataType] = (FunctionBlock.InputConnectors[index].IsInverted) ? true : false;
            }

            #endregion

            #region OUTPUT VALUE

            // Only the first output connector is shown.
            mapPropertyValue[OutPut] = GetBlockNumberForOutPut(0);
            mapPropertyValue[OutPutInverted] = (FunctionBlock.OutputConnectors[0].IsInverted) ? true : false;

            #endregion

           

            // The cast throws if the block is not an FBDelayTimers.
            timerBlock = (FBDelayTimers)FunctionBlock;

            //Repeat Result
            mapPropertyValue["OperationType"] = propertyInfo.ListOfRepeatResult[timerBlock.TimeUnit];

            #region BASIC SETTINGS
            // GET OPERAND INFORMATION FROM FBD BLOCK 
            instanceValue = 0;
            value = string.Empty;
            List<Control> propControl;
            // Only the five timer types build operand rows; for any other type the input rows
            // below start at row 1.
            switch (timerBlock.FunctionBlockType)
            {
                case FBType.TIMD:
                case FBType.TIMOD:
                case FBType.TIMU:
                case FBType.TIMOU:
                case FBType.TIMCU:
                    // Each secondary operand becomes a row numbered from 1, with DeviceAddress_n,
                    // TagName_n and Comment_n controls grouped in mapColControls under n.
                    for (int index = 0; index < timerBlock.ListOfSecondryOperands.Count; index++)
                    {
                        int timerIndex = index;
                        OperandStruct opStruct;
                        propControl = new List<Control>();
                        // Set operand to corresponding controls set in Map
                        dataType = "DeviceAddress_" + (instanceValue + 1).ToString();
                        opStruct = timerBlock.GetOperandStruct(timerIndex);
                        deviceAddress = opStruct.AllocationNumber;

                        CreateTextBoxControlAndSetPropertyValue(dataType, deviceAddress, propControl);

                        // Looks up the tag name by the address just stored. When the symbol table
                        // returns an empty string, the address itself is shown as the tag.
                        value = (symbolTable.GetTagName(mapPropertyValue[dataType].ToString()));

                        dataType = "TagName_" + (instanceValue + 1).ToString();
                        value = (value == string.Empty) ? deviceAddress : value;
                        CreateTextBoxControlAndSetPropertyValue(dataType, value, propControl);

                        // The comment is looked up by the tag-name value stored just before, not
                        // by the address.
                        string comment = symbolTable.GetComment(mapPropertyValue[dataType].ToString());                      
                        dataType = "Comment_" + (instanceValue + 1).ToString();
                        CreateTextBoxControlAndSetPropertyValue(dataType, comment, propControl);

                        // The pre-increment makes the first operand row key 1, and leaves
                        // instanceValue ready for the input rows to continue the numbering.
                        mapColControls.Add(++instanceValue, propControl);
                    }
                    break;
            }
            #region Inputs


            // Input rows continue the numbering after the operand rows. With one operand and one
            // input, input 0 becomes row 2, giving DeviceAddress_2, the BlockNumber-prefixed row
            // 2, and Comment_2.
            for (int index = 1; index <= FunctionBlock.Inputs; index++)
            {
                instanceValue += 1;
                string dataTypeValue = string.Empty;
                propControl = new List<Control>();

                dataType = "DeviceAddress_" + instanceValue.ToString();
                value = Input + (index - 1).ToString();
                dataTypeValue = mapPropertyValue[value].ToString();
                CreateTextBoxControlAndSetPropertyValue(dataType, dataTypeValue, propControl);

                value = symbolTable.GetTagName(mapPropertyValue[dataType].ToString());
                // Input rows use the BlockNumber prefix for their tag control, not TagName_.
                dataType = BlockNumber + (instanceValue).ToString();
                value = (value == string.Empty) ? (dataTypeValue) : value;
                CreateTextBoxControlAndSetPropertyValue(dataType, value, propControl);

                string comment = symbolTable.GetComment(mapPropertyValue[dataType].ToString());                
                dataType = "Comment_" + instanceValue.ToString();
                CreateTextBoxControlAndSetPropertyValue(dataType, comment, propControl);
                mapColControls.Add(instanceValue, propControl);
            }
            #endregion
            #endregion
        }

        #endregion

        #region METHOD: HandlePropertyValueChanged
        /// <summary>
        /// Handles the event for PropertyValueChanged
        /// </summary>
        public override bool HandlePropertyValueChanged(PropertySpecEventArgs e)
        {
            bool bRetvalue = true;
            string key = e.Property.Name;        
            int inputIndex = 0;
            // The row number comes from the text after the first underscore: "Comment_3" gives 3,
            // and a name without an underscore leaves 0. Convert.ToInt32 throws if that text is
            // not numeric.
            string[] inputText = key.Split('_');            
            if (inputText.Length > 1 && !inputText[1].Equals(string.Empty))
            {
                inputIndex = Convert.ToInt32(inputText[1]);               
            }
            // The prefixes are checked in this order and the first match wins, so a name matching
            // both InputInverted and Input is treated as an invert flag.
            if (key.StartsWith(InputInverted))
            {
                SetInputInvertForBlock(inputIndex, (bool)e.Value);
            }
            else if (key.StartsWith(OutPutInverted))
            {
                SetOutPutInvertForBlock(inputIndex, (bool)e.Value);
            }
            else if (key.StartsWith(Input))
            {
                string inputValue = e.Value.ToString();
                EnumOperandTypes operandType = GlobalFunctions.GetOperandType(inputValue);
                // A value that fails validation or is an input-relay operand is rejected.
                // Returning here skips the store at the end, so mapPropertyValue keeps its old
                // value.
                if (!UpdatedAndValidatedInputOutput(e) || operandType == EnumOperandTypes.InputRelay) 
                {
                    HelperFunctions.ShowError(1, e.Value.ToString(), functionBlock.FunctionBlockName);
                    return false;
                }
               
            }
            else if (key.StartsWith("Comment_"))
            {
                string commentValue = e.Value.ToString();
                mapPropertyValue[e.Property.Name] = commentValue;
                // The comment is written against the address in the DeviceAddress_ row with the
                // same number.
                SetComment(mapPropertyValue["DeviceAddress_" + inputText[1]].ToString(), commentValue);
            }

            // Every path that does not return early records the new value under its own key.
            mapPropertyValue[key] = e.Value;
            return bRetvalue;
        }
        #endregion

        #region METHOD: UpdatedParameterData

        /// <summary>
        /// Handles the parameter rows (TagName_/Comment_) and the time unit. It is called from
        /// UpdateFunctionBlockProperties after base validation and before
        /// HandlePropertyValueChanged.
        /// </summary>
        private bool UpdatedParameterData(PropertySpecEventArgs e)
        {
            string key = e.Property.Name;
            int instanceValue = 0;
            FBDelayTimers timerBlock = (FBDelayTimers)FunctionBlock;
            string[] instanceText = key.Split('_');
            if (instanceText.Length > 1 && !instanceText[1].Equals(string.Empty))
            {
                instanceValue = Convert.ToInt32(instanceText[1]);
            }

            // NoDataType (-1) is passed as the device type.
            EnumDataTypes validDevice = EnumDataTypes.NoDataType;
            bool result = true;


            #region Update operand information
            // Tests the inherited currentPropertyName while the row number is parsed from
            // e.Property.Name, so both must refer to the same property.
            if (currentPropertyName.StartsWith("TagName_"))
            {
                if (instanceValue > 0)
                {
                    int operandIndex = -1;
                    List<int> invalidOperands = null;
                    // Leaves the block unchanged and returns false when
                    // HelperFunctions.ValidateOperands rejects the entered operand.
                    if (!HelperFunctions.ValidateOperands(instructionName, commandID.ToString(), validDevice, true, e.Value.ToString(), instanceValue + 1, false, operandIndex, ref invalidOperands))
                    {
                        return false;
                    }
                    // Every variant does the same thing. Row n writes operand n-1 (TagName_1 maps
                    // to operand 0), and both the TagName_ and DeviceAddress_ keys take the
                    // entered text.
                    switch (timerBlock.FunctionBlockType)
                    {
                        case FBType.TIMD:
                        case FBType.TIMOD:
                            timerBlock.SetOperandStructValue(instanceValue - 1, (e.Value.ToString()));
                            mapPropertyValue["TagName_" + instanceValue.ToString()] = (e.Value);
                            mapPropertyValue["DeviceAddress_" + instanceValue.ToString()] = (e.Value);
                            isTagSymbol = true;
                            UpdateTagNameChangeFlag(instanceValue, isTagSymbol);
                            break;
                        case FBType.TIMU:
                        case FBType.TIMOU:
                            timerBlock.SetOperandStructValue(instanceValue - 1, (e.Value.ToString()));
                            mapPropertyValue["TagName_" + instanceValue.ToString()] = (e.Value);
                            mapPropertyValue["DeviceAddress_" + instanceValue.ToString()] = (e.Value);
                            isTagSymbol = true;
                            UpdateTagNameChangeFlag(instanceValue, isTagSymbol);
                            break;
                        case FBType.TIMCU:
                            timerBlock.SetOperandStructValue(instanceValue - 1, (e.Value.ToString()));
                            mapPropertyValue["TagName_" + instanceValue.ToString()] = (e.Value);
                            mapPropertyValue["DeviceAddress_" + instanceValue.ToString()] = (e.Value);
                            isTagSymbol = true;
                            UpdateTagNameChangeFlag(instanceValue, isTagSymbol);
                            break;
                    }
                }
            }
            // Second pass for tag and comment rows: works out which comment belongs with the row
            // and writes it to the symbol.
            if (currentPropertyName.StartsWith("Comment_") ||currentPropertyName.StartsWith("TagName_") )
            {
                if (instanceValue > 0)
                {
                    mapPropertyValue[currentPropertyName] = (e.Value);
                    mapPropertyValue["Comment_" + instanceValue.ToString()].ToString();
                    isTagSymbol = true;
                    string comment = string.Empty;
                    UpdateTagNameChangeFlag(instanceValue, isTagSymbol);
                    string allocationNo = string.Empty;
                    // Takes the address from the block's operand, and falls back to the row's
                    // DeviceAddress_ value when there is no operand.
                    if (timerBlock.GetOperandStruct(instanceValue - 1) != null)
                    {
                        allocationNo = timerBlock.GetOperandStruct(instanceValue - 1).AllocationNumber;
                    }
                    else
                    {
                        allocationNo = mapPropertyValue["DeviceAddress_" + instanceValue.ToString()].ToString();
                    }
                    if (!isTagSymbol)
                    {
                        tagManager.AddNewSymbol(-1, allocationNo, string.Empty, allocationNo, true, 2, EnumOperandFieldType.Device);
                    }
                    //Get Comments from Symbol Table
                    ISymbol sym = symbolTable.GetSymbolFromTagName(allocationNo);
                    // Chooses the comment. A tag edit with an existing symbol takes that symbol's
                    // comment. A comment edit keeps the typed text, already stored above. A tag
                    // edit without a symbol clears the comment.
                    comment = mapPropertyValue["Comment_" + instanceValue.ToString()].ToString();
                    if (sym != null && currentPropertyName.StartsWith("TagName_"))
                    {                    
                        comment = sym.GetComment();
                    }
                    else if(!currentPropertyName.StartsWith("Comment_"))
                    {
                        comment = string.Empty;
                    }

                    // Update Comment as both tag and comment are in the same row
                    if (!string.IsNullOrEmpty(comment) || sym != null)
                    {
                        ISymbol symbol = HelperFunctions.CheckAndAddNewSymbol(symbolTable, allocationNo, allocationNo, comment, true);
                        if (symbol != null)
                        {
                            symbol.SetIsUsed(true);
                            symbol.SetComment(comment);
                        }
                    }
                    // Writes the chosen comment back so the row shows what the symbol now holds.
                    mapPropertyValue["Comment_" + instanceValue.ToString()] = comment;
                }
            }

            #endregion
            // Applies non-row parameters to the block. The reset value is converted to an int, and
            // the time-unit caption is converted back to the enum.
            switch (e.Property.Name)
            {
                case varResetValue:
                    timerBlock.Reset = Convert.ToInt32(e.Value);
                    break;
                case "OperationType":
                    // Rebuilds each enum member's caption in the same form used when the list was
                    // filled, and stores the first member whose caption matches. For example, "100
                    // " plus the ms text stores _100ms. If nothing matches, TimeUnit is left
                    // unchanged.
                    foreach (object timeEnum in Enum.GetValues(typeof(TimeUnitEnum)))
                    {
                        string downCount = string.Empty;
                        switch ((TimeUnitEnum)timeEnum)
                        {
                            case TimeUnitEnum._1sec:
                                downCount = "1 " + XMLResourceManager.Default.GetMLString("SEC_0");
                                break;
                            case TimeUnitEnum._100ms:
                                downCount = "100 " + XMLResourceManager.Default.GetMLString("MS_0");
                                break;
                            case TimeUnitEnum._10ms:
                                downCount = "10 " + XMLResourceManager.Default.GetMLString("MS_0");
                                break;
                            case TimeUnitEnum._1ms:
                                downCount = "1 " + XMLResourceManager.Default.GetMLString("MS_0");
                                break;
                            // Any enum member not listed gets the 1 sec caption, so it can only
                            // match when the 1 sec caption is chosen.
                            default:
                                downCount = "1 " + XMLResourceManager.Default.GetMLString("SEC_0");
                                break;
                        }
                        if (downCount.Equals(e.Value.ToString()))
                        {
                            int timeTypeEnum = (int)timeEnum;
                            timerBlock.TimeUnit = timeTypeEnum;
                            break;
                        }
                    }
                    break;
            }

            // Records the value even when no branch above applied.
            mapPropertyValue[key] = e.Value;
            return result;
        }


        #endregion

        #region METHOD: UpdateFunctionBlockProperties
        /// <summary>
        /// Updates the function block properties
        /// </summary>
        public override bool UpdateFunctionBlockProperties(PropertySpecEventArgs e)
        {
            // update the secondary operand details to the symbol table.            

            if (e.Property.Name.Contains(BlockNumber))
            {
                // Briefly marks the old address as unused so the block's own current range does
                // not count against the new address. It then checks the new consecutive range, and
                // marks the old address used again whether the check passes or fails. e.OldValue
                // must not be null here.
                functionBlock.UpdateDeviceAddressUsedInformation(symbolTable.GetAllocationNumber(e.OldValue.ToString()), false);
                if (!functionBlock.IsConsecutiveDeviceAddressIsValidForBlock(symbolTable.GetAllocationNumber(e.Value.ToString())))
                {
                    functionBlock.UpdateDeviceAddressUsedInformation(symbolTable.GetAllocationNumber(e.OldValue.ToString()), true);
                    return false;
                }
                functionBlock.UpdateDeviceAddressUsedInformation(symbolTable.GetAllocationNumber(e.OldValue.ToString()), true);

            }
            #region BASIC SETTINGS
            // The stages run in a fixed order and any failure stops the chain. Because of this, a
            // value rejected by UpdatedParameterData never reaches HandlePropertyValueChanged.
            if (!UpdateAndValidateOperandStructureForBasicSettings(e))
            {
                return false;
            }

            #endregion

            #region PARAMETERS
            if (!UpdatedParameterData(e))
            {
                return false;
            }

            #endregion
            // Runs last so its input validation and invert handling see a value already accepted
            // by the earlier stages; both this method and UpdatedParameterData store e.Value under
            // the same key.
            if (!HandlePropertyValueChanged(e))
            {
                return false;
            }
            return true;
        }
        #endregion

        #endregion METHODS
    }
    #endregion
}
