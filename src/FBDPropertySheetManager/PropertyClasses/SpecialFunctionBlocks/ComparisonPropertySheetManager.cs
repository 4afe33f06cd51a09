/*
 * Builds and drives the property sheet for comparison function blocks. CreateProperties fills the
 * instruction, data type and operator drop-downs, then adds one expandable group per input with
 * address and comment children (plus an invert child on the first input) and an output invert
 * setting. SetPropertyDefValuesAndControls then loads those properties from the block and the
 * symbol table into the shared mapPropertyValue dictionary. Edits go through
 * UpdateFunctionBlockProperties: basic settings are checked first, and HandlePropertyValueChanged
 * then dispatches on the property name prefix and its numeric suffix. The two subclasses differ
 * only in the category labels they put into mapCategory by input index, which CreateProperties
 * looks up for each group.
 */
using System;

namespace FBDPropertySheetManager.PropertyClasses.SpecialFunctionBlocks
{
    #region Necessary using directive
    #region System defined namespaces

    using System.Collections.Generic;
    using System.Drawing;
    using System.Drawing.Design;
    using System.Windows.Forms;
    using System.Drawing.Design;
    //Added for support common forms
    using System.Collections.Generic;
    using System.Windows.Forms.VisualStyles;
    using System.Runtime.InteropServices;
    using Microsoft.Win32;

    #endregion
    #region User defined Namespaces

    using FBD.CommonEnumerations;
    using FBCommonInterfaces;
    using FBDDataClasses.SpecialFunctionBlocks;
    using WindLDR.DialogManager;
    using WindLDR.GlobalPropertySheetManager;
    using WindLDR.Globals;
    using WindLDR.Globals.Constants;
    using WindLDR.Globals.Enums;
    using WindLDR.Globals.Functions;
    using WindLDR.Globals.ResourceManagement;
    using WindLDR.Globals.Structures;
    using WindLDR.CommonInterfaces.TagManager;
    using WindLDR.TagManager;



    #endregion
    #endregion
    /*Special Function Blocks   Instructions             Comparison Functions
           CMP   Compare.
           RCMP  Comparison
    */
    #region Class Comparison property sheet

    public class ComparisonPropertySheet : SpecialFunctionBlockPropertySheet
    {
        /// <summary>
        /// Display strings for the data types are read from the localized resources when each
        /// instance is created. AddAndSelectDataTypeItem offers four of them in the drop-down.
        /// </summary>
        string dataWord = XMLResourceManager.Default.GetMLString("IDS_Word");
        string dataInteger = XMLResourceManager.Default.GetMLString("IDS_Integer");
        string dataDouble = XMLResourceManager.Default.GetMLString("IDS_Double");
        string dataLong = XMLResourceManager.Default.GetMLString("IDS_Long");
        string dataFloat = XMLResourceManager.Default.GetMLString("IDS_Float");

        /// <summary>
        /// Passes the block, tag provider and symbol table to the base sheet and adds no state of
        /// its own.
        /// </summary>
        public ComparisonPropertySheet(FBCommonInterfaces.IFunctionBlock element, ITagProvider tagManagerProvider,
            ISymbolTable symbolTable)
            : base(element, tagManagerProvider, symbolTable)
        {
        }
        /// <summary>
        /// Registers the DataType property with the drop-down control, then rebuilds the shared
        /// list. Clearing it first keeps repeated calls from piling up duplicate entries. The list
        /// order is Word, Integer, Double, Long.
        /// </summary>
        public override void AddAndSelectDataTypeItem()
        {
            this.AddProperty("DataType", "DATA_TYPE_CMPBLOCKS", "Data Type",
            typeof(WindLDR.GlobalPropertySheetManager.Controls.DataTypeDropDownList));
            propertyInfo.ListOfDataTypes.Clear();
            // The ResourceManager Loads the value based on the env culture. 
            this.propertyInfo.ListOfDataTypes.Add(this.dataWord);
            this.propertyInfo.ListOfDataTypes.Add(this.dataInteger);
            this.propertyInfo.ListOfDataTypes.Add(this.dataDouble);
            this.propertyInfo.ListOfDataTypes.Add(this.dataLong);

        }
        public void AddAndSelectOperationModeProperty()
        {
            // SE and MCAE get no operator property at all. Every other command ID, CMP and RCMP
            // included, gets the six-operator drop-down.
            if ((FBType)this.commandID != FBType.SE && (FBType)this.commandID != FBType.MCAE)
            {
                this.AddProperty("OperationType", "OPERATOR_0", "Operator", typeof(WindLDR.GlobalPropertySheetManager.Controls.RepeatResultDropDown));
                // The list is cleared before refilling, for the same reason as the data type list:
                // so entries are not duplicated if this runs again.
                propertyInfo.ListOfRepeatResult.Clear();
                this.propertyInfo.ListOfRepeatResult.Add("=");
                this.propertyInfo.ListOfRepeatResult.Add("<>");
                this.propertyInfo.ListOfRepeatResult.Add("<");
                this.propertyInfo.ListOfRepeatResult.Add(">");
                this.propertyInfo.ListOfRepeatResult.Add("<=");
                this.propertyInfo.ListOfRepeatResult.Add(">=");
            }
        }
        /// <summary>
        /// Restricts the instruction drop-down to a single entry, the block's own type, so the user
        /// cannot switch to another instruction here. A command ID not listed below sets no items.
        /// </summary>
        public override void CreateListOfInstructionDropDownItems()
        {
            switch ((FBType)this.commandID)
            {
                case FBType.SE:
                    {
                        this.SetDropDownFunctionBlockItems(new FBType[] { FBType.SE });
                        break;
                    }
                case FBType.MCAE:
                    {
                        this.SetDropDownFunctionBlockItems(new FBType[] { FBType.MCAE });
                        break;
                    }
                case FBType.CMP:
                    {
                        this.SetDropDownFunctionBlockItems(new FBType[] { FBType.CMP });
                        break;
                    }
                case FBType.RCMP:
                    {
                        this.SetDropDownFunctionBlockItems(new FBType[] { FBType.RCMP });
                        break;
                    }


            }
        }
        /// <summary>
        /// The order matters for how properties appear on the sheet: instruction type, data type,
        /// operator, basic settings, one group per input, and finally the output invert flag under
        /// its own category.
        /// </summary>
        public override void CreateProperties()
        {
            base.AddInstTypeProperty();                             //Populate Instruction Type DropDown
            AddAndSelectDataTypeItem();                             //Populate DataType DropDown
            AddAndSelectOperationModeProperty();//add to property sheet operator dropdown
            base.CreateBasicSettingProperties();
            string category = string.Empty;
            String blockTagName = String.Empty;
            this.catetgoryDeviceSetting = XMLResourceManager.Default.GetMLString("INPUT_SETTINGS_0", "Input Settings");
            // Each input's category label comes from mapCategory by index. An index with no entry
            // leaves category null because of TryGetValue.
            for (int inputCount = 0; inputCount < this.FunctionBlock.Inputs; inputCount++)
            {
                this.mapCategory.TryGetValue(inputCount, out category);
                // Input 0 is the only input that gets an invert child. It is also the only one
                // whose address and comment keys use the input count as their suffix instead of
                // its own index.
                if (inputCount == 0)
                {

                    FBDExpandedProperty property = new FBDExpandedProperty(this.propertyInfo);
                    blockTagName = Input + inputCount;


                    property.AddParentProperty(AddTagNameAsParentProperty(blockTagName, category, property, typeof(FBDPropertySheetManager.Control.FBDTextBoxWithButton), this.catetgoryDeviceSetting));
                    // Input 0 uses the suffix Inputs. With 3 inputs this gives DeviceAddress_3 and
                    // Comment_3, which does not collide with inputs 1 and 2, whose keys use
                    // suffixes 1 and 2. HandlePropertyValueChanged and
                    // SetPropertyDefValuesAndControls follow the same rule.
                    blockTagName = "DeviceAddress_" + this.FunctionBlock.Inputs.ToString();
                    property.AddChildProperty(this.AddDeviceAddressProperty(blockTagName, category));
                    blockTagName = "Comment_" + this.FunctionBlock.Inputs.ToString();
                    property.AddChildProperty(this.AddCommentProperty(blockTagName, category, true));
                    blockTagName = InputInverted + inputCount;
                    property.AddChildProperty(this.AddInputInvertProperty(blockTagName, category));

                }
                else
                {
                    // Inputs after the first get only address and comment children, suffixed with
                    // their own index, e.g. DeviceAddress_2 for input 2.
                    FBDExpandedProperty property = new FBDExpandedProperty(this.propertyInfo);
                    blockTagName = Input + inputCount;

                    property.AddParentProperty(AddTagNameAsParentProperty(blockTagName, category, property, typeof(FBDPropertySheetManager.Control.FBDTextBoxWithButton), this.catetgoryDeviceSetting));
                    blockTagName = "DeviceAddress_" + inputCount.ToString();
                    property.AddChildProperty(this.AddDeviceAddressProperty(blockTagName, category));
                    blockTagName = "Comment_" + inputCount.ToString();
                    property.AddChildProperty(this.AddCommentProperty(blockTagName, category, true));
                }
            }
            category = XMLResourceManager.Default.GetMLString("OUTPUT_SETTINGS_0", "Output Settings");
            // The output invert flag is a plain Boolean property shown in the Output Settings
            // category.
            AddOutPutInvertProperty(OutPutInverted, category, "INVERTED_0", "Inverted", typeof(System.Boolean));
        }

        /// <summary>
        /// Fills mapPropertyValue under the property names created in CreateProperties. For each
        /// input it also builds a list of text box controls and stores it in mapColControls.
        /// </summary>
        public override void SetPropertyDefValuesAndControls()
        {
            this.SetDefaultValuesOfBasicSettingProperties();
            this.mapPropertyValue["DataType"] = DataTypeHelperFunctions.SelectDataType(this.functionBlock.DataType);
            // Only a CMP block's operator is loaded, and reading it requires the block to be an
            // FBCMP. For other types the OperationType entry keeps whatever value it already had.
            if (FunctionBlock.FunctionBlockType == FBType.CMP)
            {
                this.mapPropertyValue["OperationType"] = ((FBCMP)functionBlock).OperatorMode;
            }
            string controlName;
            string localOperand = string.Empty;
            // count is incremented before it is used, so mapColControls keys run from 1 to Inputs,
            // not from 0.
            int count = 0;
            for (int inputCount = 0; inputCount < this.FunctionBlock.Inputs; inputCount++)
            {

                List<System.Windows.Forms.Control> controlList = new List<System.Windows.Forms.Control>();
                count++;
                if (inputCount == 0)
                {
                    controlName = Input + inputCount.ToString();
                    // Prefers the block number reported for whatever is wired to this input. Only
                    // when that is empty does it fall back to the allocation number stored in the
                    // operand.
                    localOperand = this.GetBlockNumberForInput(inputCount);
                    if (localOperand == string.Empty)
                        localOperand = this.functionBlock.GetOperandStruct(inputCount).AllocationNumber;

                    string sysID = symbolTable.GetTagName(localOperand);

                    // Shows the symbol's tag name when the symbol table has one, otherwise the raw
                    // address. For input 0 this displayed name is also written back into the
                    // operand.
                    sysID = sysID == string.Empty ? localOperand : sysID;
                    this.mapPropertyValue[controlName] = sysID;
                    this.functionBlock.SetOperandStructValue(inputCount, sysID);

                    controlName = "DeviceAddress_" + this.FunctionBlock.Inputs.ToString();
                    this.mapPropertyValue[controlName] = localOperand;
                    this.CreateTextBoxControlAndSetPropertyValue(controlName, localOperand, controlList);

                    // The comment is looked up by the address just stored under the DeviceAddress
                    // key, not by the tag name.
                    string commentName = symbolTable.GetComment(this.mapPropertyValue[controlName].ToString());

                    controlName = "Comment_" + this.FunctionBlock.Inputs.ToString();
                    this.mapPropertyValue[controlName] = commentName;
                    this.CreateTextBoxControlAndSetPropertyValue(controlName, commentName, controlList);
                    controlName = InputInverted + inputCount;
                    // The invert property mirrors the current state of the first input connector.
                    this.mapPropertyValue[controlName] = this.FunctionBlock.InputConnectors[inputCount].IsInverted ? true : false;
                }
                else
                {
                    controlName = Input + inputCount.ToString();
                    localOperand = this.GetBlockNumberForInput(inputCount);
                    if (localOperand == string.Empty)
                        localOperand = this.functionBlock.GetOperandStruct(inputCount).AllocationNumber;
                    // An empty address counts as Undefined without calling GetOperandType. The
                    // result decides below whether the comment can be edited.
                    EnumOperandTypes inputType = localOperand == string.Empty ?
                        EnumOperandTypes.Undefined : GlobalFunctions.GetOperandType(localOperand);
                    this.CreateTextBoxControlAndSetPropertyValue(controlName, localOperand, controlList);

                    string sysID = symbolTable.GetTagName(localOperand);
                    sysID = sysID == string.Empty ? localOperand : sysID;

                    this.mapPropertyValue[controlName] = sysID;
                    // Inputs after the first store the address itself back into the operand,
                    // whereas input 0 stores the displayed name.
                    this.functionBlock.SetOperandStructValue(inputCount, localOperand);

                    controlName = "DeviceAddress_" + inputCount.ToString();
                    this.mapPropertyValue[controlName] = localOperand;
                    this.CreateTextBoxControlAndSetPropertyValue(controlName, localOperand,  controlList);

                    string commentName = symbolTable.GetComment(this.mapPropertyValue[controlName].ToString());

                    controlName = "Comment_" + inputCount.ToString();
                    this.mapPropertyValue[controlName] = commentName;
                    this.CreateTextBoxControlAndSetPropertyValue(controlName, commentName, controlList);

                    // The comment property is locked when there is no address or its type is
                    // unrecognized. Comment edits are saved against the symbol for the input's
                    // address, so there would be nothing to attach them to.
                    if (localOperand == string.Empty || inputType == EnumOperandTypes.Undefined)
                    {
                        SetPropertiesReadOnly(true, controlName);
                    }
                    else
                    {
                        SetPropertiesReadOnly(false, controlName);
                    }
                }
                this.mapColControls.Add(count, controlList);
            }

            // The output invert value comes from the first output connector.
            this.mapPropertyValue[OutPutInverted] = FunctionBlock.OutputConnectors[0].IsInverted ? true : false;

        }
        /// <summary>
        /// Basic settings are validated first. If that fails, HandlePropertyValueChanged is not
        /// called and the edit is rejected.
        /// </summary>
        public override bool UpdateFunctionBlockProperties(WindLDR.GlobalPropertySheetManager.PropertySpecEventArgs e)
        {
            if (!this.UpdateAndValidateOperandStructureForBasicSettings(e))
            {
                return false;
            }
            if (!this.HandlePropertyValueChanged(e))
            {
                return false;
            }
            return true;
        }
        public override bool HandlePropertyValueChanged(WindLDR.GlobalPropertySheetManager.PropertySpecEventArgs e)
        {
            // The index is the numeric part after the first underscore, e.g. DeviceAddress_2 gives
            // 2. A name without an underscore, such as DataType, gives 0. A non-numeric second
            // segment makes Convert.ToInt32 throw.
            string str = e.Property.Name;

            int index = 0;
            string[] strArray = str.Split(new char[] { '_' });
            if (strArray.Length > 1 && strArray[1] != string.Empty)
            {
                index = Convert.ToInt32(strArray[1]);
            }
            if (str.StartsWith("DataType"))
            {
                // The previous type is read from mapPropertyValue before the new value overwrites
                // it at the end of this method. This lets a failed recheck roll the block back.
                EnumDataTypes prevDataType = DataTypeHelperFunctions.GetDataType(this.mapPropertyValue["DataType"].ToString());
                EnumDataTypes dataType = DataTypeHelperFunctions.GetDataType(e.Value.ToString());
                this.functionBlock.DataType = dataType;
                if (prevDataType != dataType)
                {
                    // Starts at 1, so input 0 is never rechecked. Every nonempty operand is
                    // validated against the new type. The first failure restores the previous type
                    // on the block and returns false before the new value is stored, so the sheet
                    // keeps showing the old type.
                    for (int counter = 1; counter < functionBlock.ListOfSecondryOperands.Count; counter++)
                    {
                        OperandStruct operandStruct = functionBlock.GetOperandStruct(counter);
                        if (operandStruct.AllocationNumber != string.Empty)
                        {
                            if (!this.IsValidInputConnectorValues(e, operandStruct.AllocationNumber))
                            {
                                this.functionBlock.DataType = prevDataType;
                                return false;
                            }
                        }
                    }
                }
            }
            else if (str.StartsWith(InputInverted))
            {
                // The InputInverted prefix is checked before the generic Input prefix further
                // down.
                this.SetInputInvertForBlock(index, (bool)e.Value);
            }
            else
            {
                // Switching the operator assumes the block is an FBCMP. The raw operator text is
                // stored, and mapPropertyValue is updated at the end.
                if (str.StartsWith("OperationType"))
                {
                    ((FBCMP)functionBlock).OperatorMode = e.Value.ToString();
                }
                else if (str.StartsWith(OutPutInverted))
                {
                    this.SetOutPutInvertForBlock(index, (bool)e.Value);
                }
                else if (str.StartsWith(Input))
                {
                    // Handles an address typed into any input. The result decides whether the
                    // operand and its address and comment entries are updated.
                    string allocationNumber = e.Value.ToString();

                    bool result = false;
                    if (index == 0)
                    {
                        // Input 0 refuses constants. For it, any validation failure or a constant
                        // shows error 1 and rejects the value.
                        EnumOperandTypes otype = GlobalFunctions.GetOperandType(allocationNumber);
                        if (this.UpdatedAndValidatedInputOutput(e) && otype != EnumOperandTypes.Constant)
                        {
                            this.mapPropertyValue[e.Property.Name] = allocationNumber;
                            result = true;
                        }
                        else
                        {
                            WindLDR.DialogManager.HelperFunctions.ShowError(1, allocationNumber, instructionName);
                            result = false;
                        }
                    }
                    else
                    {

                        // Call only if valid allocation number exists.
                        if (allocationNumber == string.Empty || (this.IsValidInputConnectorValues(e, allocationNumber)))
                        {
                            result = true;
                        }
                    }
                    // For a valid input 0, a temporary block of the matching type is built only to
                    // validate the address once more. An empty address or a COMMENT type skips
                    // this check.
                    if (index == 0 & result)
                    {
                        FBCommonInterfaces.IFunctionBlock tagFunctionBlock = null;

                        EnumOperandTypes type = GlobalFunctions.GetOperandTypeFromAllocationNumber(allocationNumber);
                        if (allocationNumber.Length != 0 && type != EnumOperandTypes.COMMENT)
                        {


                            if (type == EnumOperandTypes.Constant ||
                                type == (EnumOperandTypes.COIL) ||
                                    type == (EnumOperandTypes.REGISTER) ||
                                    type == (EnumOperandTypes.DISCRETE) ||
                                    type == (EnumOperandTypes.ANALOG) ||

                                    type == (EnumOperandTypes.T_AND_C)
                                    )
                            {
                                // blkType starts at 0, but every type admitted by the condition
                                // above sets it in the switch.
                                FBType blkType = 0;
                                switch (type)
                                {
                                    case EnumOperandTypes.Constant:
                                        blkType = FBType.CO;
                                        break;
                                    case EnumOperandTypes.COIL:
                                        blkType = FBType.COIL;
                                        break;
                                    case EnumOperandTypes.REGISTER:
                                        blkType = FBType.REG;
                                        break;
                                    case EnumOperandTypes.DISCRETE:
                                        blkType = FBType.DIS;
                                        break;
                                    case EnumOperandTypes.ANALOG:
                                        blkType = FBType.ANA;
                                        break;

                                    case EnumOperandTypes.T_AND_C:
                                        blkType = FBType.TC;
                                        break;

                                }
                                // The temporary block is placed at the origin and receives the
                                // numeric value of the allocation number as its block number. It
                                // is used for validation only and dropped afterwards.
                                tagFunctionBlock = FBDDataClasses.FBProvider.Instance.GetFBFunctionBlock(blkType, new Point(0, 0));
                                tagFunctionBlock.BlockNumber = GlobalFunctions.GetAllocationNumberValue(allocationNumber); //Assign AN value to output function block.


                                TagOperand operand = new TagOperand();
                                operand.AllocationNumber = allocationNumber;
                                // A single operand numbered 1 is validated with no data type,
                                // using the temporary block's name and type code.
                                operand.OperandNumber = 1;
                                if (!WindLDR.DialogManager.HelperFunctions.ValidateOperands(
                                    tagFunctionBlock.FunctionBlockName,
                                   ((int)tagFunctionBlock.FunctionBlockType).ToString(),
                                   EnumDataTypes.NoDataType, true, new TagOperand[] { operand }))
                                {
                                    result = false;
                                    tagFunctionBlock = null;
                                }
                            }
                        }

                    }
                    // On success the operand is written, the Input, DeviceAddress and Comment
                    // entries are refreshed, and the method returns early. It never reaches the
                    // generic store at the end.
                    if (result)
                    {
                        this.functionBlock.SetOperandStructValue(index, allocationNumber);
                        string sysID = allocationNumber;
                        int inputType = allocationNumber == string.Empty ? (int)EnumOperandTypes.Undefined :
                            (int)GlobalFunctions.GetOperandType(allocationNumber);
                        // The address shown is GetAllocationNumber's result, or the entered text
                        // when that result is empty. The comment is then looked up by that
                        // address.
                        string Tagname = GetAllocationNumber(allocationNumber);
                        string dav = Tagname == string.Empty ? sysID : Tagname;
                        str = Input + index.ToString();
                        this.mapPropertyValue[str] = allocationNumber;
                        // Uses the same suffix rule as CreateProperties: input 0 maps to Inputs,
                        // every other input to its own index.
                        str = "DeviceAddress_" + (index == 0 ? this.FunctionBlock.Inputs : index).ToString();
                        mapPropertyValue[str] = dav;
                        String commentValue1 = symbolTable.GetComment(this.mapPropertyValue[str].ToString());
                        str = "Comment_" + (index == 0 ? this.FunctionBlock.Inputs : index).ToString();
                        mapPropertyValue[str] = commentValue1;

                        // As in SetPropertyDefValuesAndControls, the comment stays read-only while
                        // the address type is Undefined, including when the input was cleared.
                        if (inputType == (int)EnumOperandTypes.Undefined)
                        {
                            SetPropertiesReadOnly(true, str);
                        }
                        else
                        {
                            SetPropertiesReadOnly(false, str);
                        }

                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else if (currentPropertyName.StartsWith("Comment_") && index > 0)
                {
                    mapPropertyValue[this.currentPropertyName] = e.Value;
                    String commentValue = mapPropertyValue["Comment_" + index.ToString()].ToString();
                    this.isTagSymbol = true;
                    String PinString = String.Empty;




                    // isTagSymbol is set to true just before this call. The AddNewSymbol branch
                    // below runs only if the flag is false afterwards.
                    UpdateTagNameChangeFlag(index, isTagSymbol);


                    // The pin address comes from the operand when there is one, otherwise from the
                    // DeviceAddress entry with the same index.
                    if (functionBlock.GetOperandStruct(index) != null)
                        PinString = functionBlock.GetOperandStruct(index).AllocationNumber;

                    else
                        PinString = mapPropertyValue["DeviceAddress_" + index.ToString()].ToString();


                    if (!isTagSymbol)
                    {
                        tagManager.AddNewSymbol(-1, PinString, string.Empty, PinString, true, 2,
                              EnumOperandFieldType.None);
                    }

                    // The comment is re-read from the map after the symbol steps, so it reflects
                    // anything those steps changed.
                    commentValue = mapPropertyValue["Comment_" + index.ToString()].ToString();

                    // Makes sure a symbol exists for the address, marks it as used and sets its
                    // comment to the edited text.
                    ISymbol symbol = WindLDR.DialogManager.HelperFunctions.CheckAndAddNewSymbol(symbolTable, PinString, PinString, commentValue, true);
                    if (symbol != null)
                    {
                        int symID = symbol.GetSymbolId();
                        symbol.SetIsUsed(true);
                        symbol.SetComment(commentValue);

                    }

                }
            }



            // Data type, invert, operator and comment edits all end here, storing the raw value
            // under the property name. Input edits never get here, because they return earlier.
            mapPropertyValue[str] = e.Value;
            return true;
        }

        /// <summary>
        /// Decides whether a wire may take over an input pin. A pin whose current operand is a
        /// constant always accepts. Otherwise the new value is refused when it is undefined, a
        /// constant while the data type is not Word, a user register, or a timer or counter current
        /// value or done bit. For example, a constant on a Word block is allowed, but on a Double
        /// block it is refused.
        /// </summary>
        public override bool CanCreateWireConnectionBetweenBlocks(WindLDR.GlobalPropertySheetManager.PropertySpecEventArgs e)
        {
            String blockProperty = e.Property.Name;
            Int32 blockPropertyIndex = 0;
            String[] blockNameString = blockProperty.Split('_');
            // The pin index is parsed the same way as in HandlePropertyValueChanged, so a name
            // without an underscore checks operand 0.
            if (blockNameString.Length > 1 && blockNameString[1] != string.Empty)
            {
                blockPropertyIndex = Convert.ToInt32(blockNameString[1]);
            }
            
            //This is for all local operands
            EnumOperandTypes selfOperandType = GlobalFunctions.GetOperandType(functionBlock.GetOperandStruct(blockPropertyIndex).AllocationNumber);
            if (selfOperandType == EnumOperandTypes.Constant)
            {
                return true;
            }
            
            //This handles for places where an existing operand is being changed to a new operand.
            EnumOperandTypes globalOperandType = GlobalFunctions.GetOperandType(e.Value.ToString());
            if (globalOperandType == EnumOperandTypes.Undefined)
            {
                return false;
            }
            if ((globalOperandType == EnumOperandTypes.Constant) && this.functionBlock.DataType != EnumDataTypes.Word)
            {
                return false;
            }
            if (globalOperandType == EnumOperandTypes.USERREGISTER)
            {
                return false;
            }
            EnumOperandTypes timerCounterTypes = GlobalFunctions.GetTimerCounterType(e.Value.ToString());
            if (timerCounterTypes == EnumOperandTypes.TimerCurrentValue ||
                timerCounterTypes == EnumOperandTypes.TIMER_DONE ||
                timerCounterTypes == EnumOperandTypes.COUNTER_CURRENTVALUE ||
                timerCounterTypes == EnumOperandTypes.COUNTER_DONE)
            {
                return false;
            }
            return true;
        }


        /// <summary>
        /// Validates one address against the block's current data type, showing at most one error.
        /// Timers and counters pass only in their current value or done forms and within range. A
        /// COMMENT type always fails. An undefined type passes or fails by the constant range check
        /// and returns before any error is shown. User registers need a value of zero or more and a
        /// valid range. Any other type fails with error 1.
        /// </summary>
        private bool IsValidInputConnectorValues(WindLDR.GlobalPropertySheetManager.PropertySpecEventArgs e, string allocationNumber)
        {
            EnumOperandTypes globalOperandType = GlobalFunctions.GetOperandType(allocationNumber);
            bool returnVAl = false;
            bool isConstantRange = false;
            switch (globalOperandType)
            {
                case EnumOperandTypes.USERTIMER:
                case EnumOperandTypes.USERCOUNTER:
                    EnumOperandTypes timerCounterTypes = GlobalFunctions.GetTimerCounterType(allocationNumber);
                    if (timerCounterTypes == EnumOperandTypes.TimerCurrentValue ||
                        timerCounterTypes == EnumOperandTypes.TIMER_DONE ||
                        timerCounterTypes == EnumOperandTypes.COUNTER_CURRENTVALUE ||
                        timerCounterTypes == EnumOperandTypes.COUNTER_DONE)
                    {
                        if (TagValidator.Instance.ValidatedInputDeviceAddressRange(allocationNumber, functionBlock.DataType))
                        {
                            returnVAl = true;
                        }
                    }
                    break;
                case EnumOperandTypes.COMMENT:
                    break;
                case EnumOperandTypes.Undefined:
                    if (GlobalFunctions.IsValidConstantRange(allocationNumber, functionBlock.DataType))
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }

                case EnumOperandTypes.Constant:
                    // A constant first has to pass UpdatedAndValidatedInputOutput. It is then
                    // valid for NoDataType and Word. Bit and T_OR_C show error 23 instead of the
                    // generic one. Any other data type leaves the result false, so error 1 is
                    // shown below.
                    if (UpdatedAndValidatedInputOutput(e))
                    {
                        // Comply to the configuration Managers Incomplete status.
                        switch (functionBlock.DataType)
                        {
                            case EnumDataTypes.NoDataType:
                            case EnumDataTypes.Word:
                                // Always Valid.
                                returnVAl = true;
                                break;
                            case EnumDataTypes.Bit:
                            case EnumDataTypes.T_OR_C:
                                isConstantRange = true;
                                returnVAl = false;
                                WindLDR.DialogManager.HelperFunctions.ShowError(23, allocationNumber, instructionName);
                                break;
                        }

                    }
                    break;

                case EnumOperandTypes.USERREGISTER:
                    // No other exceptions here.
                    if (GlobalFunctions.GetAllocationNumberValue(allocationNumber) >= 0)
                    {

                        if (TagValidator.Instance.ValidatedInputDeviceAddressRange(allocationNumber, functionBlock.DataType))
                        {
                            returnVAl = true;
                        }
                    }
                    else
                    {
                        returnVAl = false;
                    }
                    break;

            }
            // We need to do the below to avoid multiple error messages.
            if (!returnVAl && !isConstantRange)
            {
                WindLDR.DialogManager.HelperFunctions.ShowError(1, allocationNumber, instructionName);
            }
            return returnVAl;
        }

        /// <summary>
        /// Collects one operand per input from the Input entries in mapPropertyValue, resolving
        /// each through GetAllocationNumber. All of them are then validated together with no data
        /// type. Operand numbers are 1-based, and a fresh text box is built for each operand only
        /// to carry the text into GetTagOperand.
        /// </summary>
        protected bool UpdateAndValidateOperandStructureForInputSettings()
        {
            TagOperand[] operands = new TagOperand[this.FunctionBlock.Inputs];
            EnumDataTypes dataType = EnumDataTypes.NoDataType;
            for (int inputCounter = 0; inputCounter < this.FunctionBlock.Inputs; inputCounter++)
            {
                DevComponents.DotNetBar.Controls.TextBoxX tb = new DevComponents.DotNetBar.Controls.TextBoxX();

                string controlName = Input + inputCounter.ToString();
                string allocationNumber = this.mapPropertyValue[controlName].ToString();
                tb.Text = allocationNumber;
                string Tagname = GetAllocationNumber(allocationNumber);
                string dav = Tagname == string.Empty ? tb.Text : Tagname;
                TagOperand operand = WindLDR.DialogManager.HelperFunctions.GetTagOperand(this.commandID, dataType, this.symbolTable, inputCounter + 1, dav, false, -1, tb);
                operands[inputCounter] = operand;
            }
            if (!WindLDR.DialogManager.HelperFunctions.ValidateOperands(
                this.instructionName,
                this.commandID.ToString(),
                dataType,
                operands))
            {
                return false;
            }
            return true;
        }
    }
    #endregion

    #region Class CMP  property sheet

    /// <summary>
    /// Property sheet for CMP: one editable operand and three input categories (execution input and
    /// two comparison values).
    /// </summary>
    public class CMPPropertySheet : ComparisonPropertySheet
    {
        public CMPPropertySheet(FBCommonInterfaces.IFunctionBlock element, ITagProvider tagManagerProvider,
            ISymbolTable symbolTable)
            : base(element, tagManagerProvider, symbolTable)
        {
            this.noOfEditableOperands = 1; //store no of operand of CMP
        }

        public override void SetPropertyCount()
        {
            // The fixed property total that the base sheet uses for CMP.
            this.totalProperties = 21;
        }

        public override void InitPropertySheetGroupDisplayData()
        {
            string strOutPutSettings = XMLResourceManager.Default.GetMLString("EXECUTION_INPUT_0", "Execution Input");
            // Keys 0 to 2 match the input indices that CreateProperties looks up, so each input's
            // group gets the right label.
            this.mapCategory.Add(0, strOutPutSettings);
            strOutPutSettings = XMLResourceManager.Default.GetMLString("DATA_TO_COMPARE_1_0", "Comparison Value 1");
            this.mapCategory.Add(1, strOutPutSettings);
            strOutPutSettings = XMLResourceManager.Default.GetMLString("DATA_TO_COMPARE_2_0", "Comparison Value 2");
            this.mapCategory.Add(2, strOutPutSettings);
        }
    }

    #endregion
    #region Class RCMP property sheet
    /// <summary>
    /// Property sheet for RCMP: one editable operand and four input categories (execution input,
    /// comparison value, upper limit, lower limit).
    /// </summary>
    public class RCMPPropertySheet : ComparisonPropertySheet
    {
        public RCMPPropertySheet(FBCommonInterfaces.IFunctionBlock element, ITagProvider tagManagerProvider,
            ISymbolTable symbolTable)
            : base(element, tagManagerProvider, symbolTable)
        {
            this.noOfEditableOperands = 1;
        }


        public override void SetPropertyCount()
        {
            // RCMP uses the same property total as CMP even though it has one more category.
            this.totalProperties = 21;
        }

        public override void InitPropertySheetGroupDisplayData()
        {
            string strOutPutSettings = XMLResourceManager.Default.GetMLString("EXECUTION_INPUT_0", "Execution Input");
            // Keys 0 to 3 line up with the input indices, so input 2 is shown as the upper limit
            // and input 3 as the lower limit.
            this.mapCategory.Add(0, strOutPutSettings);
            strOutPutSettings = XMLResourceManager.Default.GetMLString("COMPARISON_VALUE", "Comparison Value");
            this.mapCategory.Add(1, strOutPutSettings);
            strOutPutSettings = XMLResourceManager.Default.GetMLString("UPPER_LIMIT_2", "Upper Limit");
            this.mapCategory.Add(2, strOutPutSettings);
            strOutPutSettings = XMLResourceManager.Default.GetMLString("LOWER_LIMIT_2", "Lower Limit");
            this.mapCategory.Add(3, strOutPutSettings);
        }

    }
    #endregion
}
