/*
 * Builds and keeps in step the property grid for a timer-style function block whose settings are
 * one preset operand, a time unit, an operation mode and one tag row per block input.
 * CreateProperties lays out the property names, and SetPropertyDefValuesAndControls fills their
 * starting values from the block and the symbol table. Edits come back through
 * UpdateFunctionBlockProperties, which runs the basic-setting, input/output, parameter and generic
 * change handlers in turn and stops at the first one that fails. All steps share mapPropertyValue,
 * keyed by names whose numeric suffix ties a device address, tag name and comment to one operand:
 * suffix 1 is the preset value and the inputs follow from 2.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

using WindLDR.GlobalPropertySheetManager;
using WindLDR.Globals;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals.Enums;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Structures;
using WindLDR.DialogManager;
using WindLDR.Globals.Functions;
using WindLDR.GlobalPropertySheetManager.Controls;

using FBCommonInterfaces;
using FBDDataClasses.BasicDrawing;
using FBDDataClasses.BasicDrawing.FunctionalBlocks.BasicBlocks;
using FBD.CommonEnumerations;

namespace FBDPropertySheetManager.PropertyClasses.SpecialFunctionBlocks
{
    class SingleShotPulsePropertySheet : SpecialFunctionBlockPropertySheet
    {
        #region Construction
        public SingleShotPulsePropertySheet(IFunctionBlock element, ITagProvider tagManagerProvider, ISymbolTable symbolTable)
            : base(element, tagManagerProvider, symbolTable)
        {
            // Only the preset value is an editable operand here; the inputs are edited through
            // their own tag properties.
            noOfEditableOperands = 1;
        }
        #endregion Construction

        #region IPropertySheet members
        public override void SetPropertyCount()
        {
            // Fixed count of grid entries for this block type.
            this.totalProperties = 15;
        }
        

        /// <summary>
        /// The keys are input positions: CreateProperties looks up input 0 and input 1 here to
        /// label each input row, and any input without a key gets an empty label.
        /// </summary>
        public override void InitPropertySheetGroupDisplayData()
        {
            string strInput0 = XMLResourceManager.Default.GetMLString("EXECUTION_INPUT_0", "Execution Input");
            mapCategory.Add(0, strInput0);
            strInput0 = XMLResourceManager.Default.GetMLString("RESET_INPUT", "Reset Input");
            mapCategory.Add(1, strInput0);
        }

        /// <summary>
        /// Suffix numbering matters: the preset value is created with sequence 1, and input i gets
        /// DeviceAddress_ and Comment_ suffixes of i + 2, matching the propCount values assigned in
        /// SetPropertyDefValuesAndControls.
        /// </summary>
        public override void CreateProperties()
        {
            int intSequenceNo = 0;
            //Basic settings control

            AddInstTypeProperty();  // FB name

            // The drop-down entries for this property are filled later from
            // propertyInfo.ListOfDataTypes in SetPropertyDefValuesAndControls.
            AddProperty("Time Unit", // property name
                                       "TIME_UNIT",//resource ID
                                       "Time Unit",//Category
                                      typeof(DataTypeDropDownList)
                                      );
            AddProperty("Operation Mode", // property name
                                                     "OPERATION_MODE",//resource ID
                                                     "Operation Mode",//Category
                                                    typeof(RepeatResultDropDown)
                                                    );
            string strPropName = XMLResourceManager.Default.GetMLString("SPULS_TIMER_NUMBER");
            // The block number sits in the basic settings with sequence 0, ahead of the operand
            // rows.
            CreateCustomProperties(strPropName, BlockNumber, intSequenceNo, categoryBasicSetting); //FB Number

            ++intSequenceNo;

            // Inputs

            string strInputForMap = string.Empty;
            string strPropertyName = string.Empty;
            // After two increments intSequenceNo is 2, so with two inputs the rows use suffixes 2
            // and 3, leaving 1 free for the preset value.
            ++intSequenceNo;
            catetgoryDeviceSetting = XMLResourceManager.Default.GetMLString("INPUT_SETTINGS_1", "Input Settings");
            for (int i = 0; i < FunctionBlock.Inputs; i++)
            {
                // TryGetValue leaves strInputForMap null when the input position has no category
                // label.
                mapCategory.TryGetValue(i, out strInputForMap);
                FBDExpandedProperty parentProperty = new FBDExpandedProperty(this.propertyInfo);
                strPropertyName = Input + i.ToString();
                // The tag-name entry is the parent, and address, comment and invert flag are
                // nested under it in the grid.
                parentProperty.AddParentProperty(AddTagNameAsParentProperty(strPropertyName, strInputForMap, parentProperty, typeof(Control.FBDTextBoxWithButton), catetgoryDeviceSetting));

                strPropertyName = "DeviceAddress_" + (i + intSequenceNo).ToString();
                parentProperty.AddChildProperty(AddDeviceAddressProperty(strPropertyName, strInputForMap));

                strPropertyName = "Comment_" + (i + intSequenceNo).ToString();
                parentProperty.AddChildProperty(AddCommentProperty(strPropertyName, strInputForMap));

                strPropertyName = InputInverted + i.ToString();
                parentProperty.AddChildProperty(AddInputInvertProperty(strPropertyName, strInputForMap));

            }
            // Reset so the preset value gets suffix 1 and becomes the TagName_1 handled in
            // UpadateParameterData.
            intSequenceNo = 1;
            //Parameter Data
            
            categoryParameters = XMLResourceManager.Default.GetMLString("PARAMETERS_01", "Parameters");
            strInputForMap = XMLResourceManager.Default.GetMLString("PRESET_VALUE_0", "Preset Value");
            CreateCustomProperties(strInputForMap, "TagName_", intSequenceNo, categoryParameters); // Parameter Data
            
        }

        /// <summary>
        /// Filling order matters: the input tag values are stored first because the later
        /// timer-value loop reads them back from mapPropertyValue.
        /// </summary>
        public override void SetPropertyDefValuesAndControls()
        {

            SetDefaultValuesOfBasicSettingProperties();
            #region INPUT
            string strAddress = string.Empty;
            string strPropertyName;
            string strBlockNumber = string.Empty;
            string strPropValue = string.Empty;
            for (int inputs = 0; inputs < FunctionBlock.Inputs; inputs++)
            {
                strPropertyName = Input + inputs.ToString();

                strBlockNumber = GetBlockNumberForInput(inputs);
                string tagName = symbolTable.GetTagName(strBlockNumber);
                // Falls back to the raw block number when the symbol table has no tag for it.
                tagName = (tagName == string.Empty) ? strBlockNumber : tagName;
                mapPropertyValue[strPropertyName] = tagName;
                strPropertyName = InputInverted + inputs.ToString();
                // Stores the connector's invert state as a boolean for the check-box entry.
                mapPropertyValue[strPropertyName] = (FunctionBlock.InputConnectors[inputs].IsInverted) ? true : false;

            }
            // Output value and invert state are kept in the map even though no output row is built
            // in CreateProperties.
            mapPropertyValue[OutPut] = GetBlockNumberForOutPut(0);
            mapPropertyValue[OutPutInverted] = (FunctionBlock.OutputConnectors[0].IsInverted) ? true : false;
            #endregion INPUT
            #region Time Unit
            // A ComboBox is used only as a temporary holder; its items are copied as strings into
            // ListOfDataTypes, whose order must match the enum-to-text mapping in
            // UpadateParameterData.
            propertyInfo.ListOfDataTypes.Clear();
            System.Windows.Forms.ComboBox dtInputList = new ComboBox();
            //1 sec
            dtInputList.Items.Add("1 " + XMLResourceManager.Default.GetMLString("SEC_0"));
            //100 msec
            dtInputList.Items.Add("100 " + XMLResourceManager.Default.GetMLString("MS_0"));
            //10 msec
            dtInputList.Items.Add("10 " + XMLResourceManager.Default.GetMLString("MS_0"));
            //1 msec
            dtInputList.Items.Add("1 " + XMLResourceManager.Default.GetMLString("MS_0"));
            foreach (object item in dtInputList.Items)
            {
                propertyInfo.ListOfDataTypes.Add(item.ToString());
            }
            // Provisional default; it is overwritten below once the block's stored time unit is
            // read.
            mapPropertyValue["Time Unit"] = propertyInfo.ListOfDataTypes.First();
            #endregion Time Unit
            #region Operation Mode 
            // Same pattern as the time unit: two localized entries whose order is the index the
            // block stores.
            propertyInfo.ListOfRepeatResult.Clear();
            System.Windows.Forms.ComboBox RepeatResult = new ComboBox();
            RepeatResult.Items.Add(XMLResourceManager.Default.GetMLString("RPULS_INPUT_PRECEDENCE"));
            RepeatResult.Items.Add(XMLResourceManager.Default.GetMLString("RPULS_TIME_PRECEDENCE"));
            foreach (object item in RepeatResult.Items)
            {
                propertyInfo.ListOfRepeatResult.Add(item.ToString());
            }
            #endregion Operation Mode

       
            #region Parameter Data
            int propCount = 0;
            FBSPULS fbSpuls = (FBSPULS)this.FunctionBlock;
            
            // The block's stored integers are used directly as list positions, so a value outside
            // 0..Count-1 makes the indexer throw ArgumentOutOfRangeException.
            mapPropertyValue["Operation Mode"] = propertyInfo.ListOfRepeatResult[fbSpuls.OperationMode];
            mapPropertyValue["Time Unit"] = propertyInfo.ListOfDataTypes[fbSpuls.TimeUnit];
            // One row per secondary operand; with a single preset operand this gives propCount 1.
            int OperandCount = fbSpuls.ListOfSecondryOperands.Count;

            //**************  Set Timer Values  ***************
            for (int i = 0; i < OperandCount; i++)
            {
                List<System.Windows.Forms.Control> mapValue = new List<System.Windows.Forms.Control>();
                // Reads the operand at position 0 on each pass.
                OperandStruct operand = fbSpuls.GetOperandStruct(0);

                ++propCount;


                //addresss
                strPropertyName = "DeviceAddress_" + (propCount).ToString();
                // The address text box is filled first because the tag-name lookup below reads it
                // back from mapPropertyValue.
                strAddress = operand.AllocationNumber;
                CreateTextBoxControlAndSetPropertyValue(strPropertyName, strAddress, mapValue);
                //tag name
                string strTagName = symbolTable.GetTagName(mapPropertyValue[strPropertyName].ToString());
                strPropertyName = "TagName_" + (propCount).ToString();
                // With no symbol for the address, the address itself is shown as the tag name.
                strTagName = (strTagName == string.Empty) ? strAddress : strTagName;
                CreateTextBoxControlAndSetPropertyValue(strPropertyName, strTagName, mapValue);

                // Comment
                string strComment = symbolTable.GetComment(mapPropertyValue[strPropertyName].ToString());
                // The comment was looked up from the tag-name value stored just before, so a tag
                // with no symbol yields whatever the symbol table returns for the bare address.
                strPropertyName = "Comment_" + propCount.ToString();
                CreateTextBoxControlAndSetPropertyValue(strPropertyName, strComment, mapValue);

                // mapColControls is keyed by propCount, so each suffix may be added only once per
                // fill.
                mapColControls.Add(propCount, mapValue);
            }
            // Counts from 1 but reads input inputs - 1, and propCount carries on after the preset
            // rows, so with one preset and two inputs the rows get suffixes 2 and 3.
            for (int inputs = 1; inputs <= FunctionBlock.Inputs; inputs++)
            {
                string strTimer = string.Empty;
                List<System.Windows.Forms.Control> mapValue = new List<System.Windows.Forms.Control>();

                ++propCount;

                strPropertyName = "DeviceAddress_" + (propCount).ToString();
                strPropValue = Input + (inputs - 1).ToString();
 
                // This is the tag or block number stored for the input in the first loop of this
                // method.
                strTimer = mapPropertyValue[strPropValue].ToString(); 
                // The input value may be a tag name, so it is resolved to its allocation number
                // for the address column.
                string strAllocationNumber = symbolTable.GetAllocationNumber(mapPropertyValue[strPropValue].ToString());
                CreateTextBoxControlAndSetPropertyValue(strPropertyName, strAllocationNumber, mapValue);

                string strTagName = symbolTable.GetTagName(mapPropertyValue[strPropertyName].ToString());
                // This entry is keyed by BlockNumber plus the suffix, not by TagName_ as in the
                // preset row.
                strPropertyName = BlockNumber + propCount.ToString();
                // If the address has no tag, the input value stored earlier is shown instead.
                strTagName = (strTagName == string.Empty) ? strTimer : strTagName;
                CreateTextBoxControlAndSetPropertyValue(strPropertyName, strTagName, mapValue);

                string strComment = symbolTable.GetComment(mapPropertyValue[strPropertyName].ToString());
                strPropertyName = "Comment_" + propCount.ToString();
                CreateTextBoxControlAndSetPropertyValue(strPropertyName, strComment, mapValue);
                mapColControls.Add(propCount, mapValue);
            }

            #endregion End Timer Values
        }

        #endregion IPropertySheet members
        #region IPropertySheet Members

       
		public override void InitializeDisplayProperties()
        {
            base.InitializeDisplayProperties();
            // Runs after the base setup so the block's own name replaces whatever the base put
            // under Type.
            mapPropertyValue["Type"] = functionBlock.FunctionBlockName;
        }

        public override bool UpdateFunctionBlockProperties(WindLDR.GlobalPropertySheetManager.PropertySpecEventArgs e)
        {
            // Each handler runs only if the one before it succeeded, so a rejected basic setting
            // leaves the input, parameter and generic changes unapplied.
            if (UpdateAndValidateOperandStructureForBasicSettings(e)==false)
            {
                return false;
            }
            if (UpdatedAndValidatedInputOutput(e) == false)
            {
                return false;
            }
            if (UpadateParameterData(e) == false)
            {
                return false;
            }
            if(HandlePropertyValueChanged(e) == false)
            {
                return false;
            }
            return true;
        }

        public override bool HandlePropertyValueChanged(WindLDR.GlobalPropertySheetManager.PropertySpecEventArgs e)
        {
            bool IsSuccess = true;
            string strPropertyName = e.Property.Name;
			int index = 0;
			// Suffix after the first underscore becomes the index: "Comment_3" gives 3, a name
			// with no underscore gives 0, and a non-numeric suffix makes Convert.ToInt32 throw
			// FormatException.
			string[] tokenStringArray = strPropertyName.Split('_');
			if (tokenStringArray.Length > 1 && tokenStringArray[1] != string.Empty)
			{
				index = Convert.ToInt32(tokenStringArray[1]);
			}
            // Invert prefixes are tested before the plain Input prefix; if an invert name shares
            // that prefix, this order keeps invert edits out of operand validation.
            if (strPropertyName.StartsWith(InputInverted))
            {
                SetInputInvertForBlock(index, (bool)e.Value);
				mapPropertyValue[strPropertyName] = (bool)e.Value;
            }
            else if (strPropertyName.StartsWith(OutPutInverted))
            {
                SetOutPutInvertForBlock(index, (bool)e.Value);
				mapPropertyValue[strPropertyName] = (bool)e.Value;
            }
            else if (strPropertyName.StartsWith(Input))
            {

                EnumOperandTypes operand = GlobalFunctions.GetOperandType(e.Value.ToString());
                // The value is checked both by the shared input/output update and by operand-type
                // parsing; either failure shows an error and returns before the value reaches the
                // map.
                if (UpdatedAndValidatedInputOutput(e) == false || operand == EnumOperandTypes.Invalid)
                {
                    HelperFunctions.ShowError(WLRNV4CommonDialog.Functions.CommonErrorCodes.INVALID_OPERAND, e.Value.ToString(), functionBlock.FunctionBlockName);
                    return false;
                }
            }
            else if (strPropertyName.StartsWith("Comment_"))
            {
                string newComment = e.Value.ToString();
                mapPropertyValue[e.Property.Name] = newComment;
                // The comment is attached to the device address with the same suffix, so the
                // DeviceAddress_ entry must already be in the map.
                SetComment(mapPropertyValue["DeviceAddress_" + tokenStringArray[1]].ToString(), newComment);
            }
			// Every accepted change, including names matched by no branch, is written back under
			// its own property name.
			mapPropertyValue[strPropertyName] = e.Value;
			return IsSuccess;
        }

        private bool UpadateParameterData(PropertySpecEventArgs e)
        {

            FBSPULS fbSpuls = (FBSPULS)this.FunctionBlock;
            string strPropertyName = e.Property.Name;
            int index = 0;
            bool IsSuccess = true;
            string[] tokenStringArray = strPropertyName.Split('_');
            if (tokenStringArray.Length > 1 && tokenStringArray[1] != string.Empty)
            {
                index = Convert.ToInt32(tokenStringArray[1]);
            }
            EnumDataTypes dataType = EnumDataTypes.NoDataType;
            List<int> ListOfUnsupportedOperands = null;
            // Only TagName_1, Time Unit and Operation Mode change the block here; other names pass
            // straight to the tag and comment handling below.
            switch (e.Property.Name)
            {
                case "TagName_1":
                    {

                        // Validation uses operand position index + 1, so for TagName_1 it checks
                        // position 2 of the instruction.
                        if (HelperFunctions.ValidateOperands(instructionName,//Instruction Name
                                commandID.ToString(),
                                dataType,
                                true, // always true since we can not show timer types
                                e.Value.ToString(),
                                index + 1,
                                false,
                                -1,
                                ref ListOfUnsupportedOperands) == false)
                        {
                            return false;
                        }


                        // Suffix 1 maps to operand slot 0 of the block.
                        fbSpuls.SetOperandStructValue(index - 1, e.Value.ToString());
                        mapPropertyValue["TagName_" + index.ToString()] = e.Value;
                        // The entered text is stored as both tag name and device address for the
                        // preset value.
                        mapPropertyValue["DeviceAddress_" + index.ToString()] = e.Value;
                        isTagSymbol = true;
                        UpdateTagNameChangeFlag(index, isTagSymbol);

                    }
                    break;
                
                case "Time Unit":
                    {
                        // Rebuilds each enum value's display text the same way
                        // SetPropertyDefValuesAndControls did and stops at the first match; text
                        // that matches none leaves TimeUnit unchanged.
                        foreach (object name in Enum.GetValues(typeof(TimeUnitEnum)))
                        {
                            string strValue = string.Empty;
                            switch((TimeUnitEnum) name)
                            {
                                case TimeUnitEnum._1sec: 
                                     strValue = "1 " + XMLResourceManager.Default.GetMLString("SEC_0");
                                    break;
                                case TimeUnitEnum._100ms:
                                     strValue = "100 " + XMLResourceManager.Default.GetMLString("MS_0");
                                    break;
                                case TimeUnitEnum._10ms:
                                     strValue = "10 " + XMLResourceManager.Default.GetMLString("MS_0");
                                    break;
                                case TimeUnitEnum._1ms:
                                     strValue = "1 " + XMLResourceManager.Default.GetMLString("MS_0");
                                    break;
                                default:
                                     strValue = "1 " + XMLResourceManager.Default.GetMLString("SEC_0");
                                    break;
                             }
                            if(strValue.Equals(e.Value.ToString()))
                            {
                                    // The enum's integer value is stored, and it is read back
                                    // later as the position in ListOfDataTypes.
                                    int ind = Convert.ToInt32(name);
                                    fbSpuls.TimeUnit = ind;
                                    break;
                            }
                        }
                    }
                    break;
				case "Operation Mode":
                    {
                        foreach (object name in Enum.GetValues(typeof(OperationModeEnum)))
                        {
                                string strMLOperationMode = string.Empty;
                                switch((OperationModeEnum) name)
                                {
                                      case OperationModeEnum._Input: 
                                                strMLOperationMode = XMLResourceManager.Default.GetMLString("RPULS_INPUT_PRECEDENCE");
                                                break;
                                      case OperationModeEnum._Time:
                                                strMLOperationMode = XMLResourceManager.Default.GetMLString("RPULS_TIME_PRECEDENCE");
                                                break;
                                      default:
                                             strMLOperationMode = XMLResourceManager.Default.GetMLString("RPULS_INPUT_PRECEDENCE");
                                             break;
                                }
                                if(strMLOperationMode.Equals(e.Value.ToString()))
                                {
                                        // Same scheme as the time unit: the matched enum's integer
                                        // is the index used to select the drop-down entry on the
                                        // next fill.
                                        int operationMode = Convert.ToInt32(name, System.Globalization.CultureInfo.InvariantCulture);
                                        fbSpuls.OperationMode = operationMode;
                                        break;
                                }
                        }
                    }
                    break;
            }
            // This test uses currentPropertyName while index comes from e.Property.Name, so the
            // two must refer to the same property for the suffix to line up.
            if (currentPropertyName.StartsWith("Comment_") || currentPropertyName.StartsWith("TagName_"))
            {
                // A zero index means the name had no numeric suffix, so there is no operand row to
                // update.
                if (index > 0)
                {
                    mapPropertyValue[currentPropertyName] = e.Value;
                    string tagName = mapPropertyValue["Comment_" + index.ToString()].ToString();
                    isTagSymbol = true;
                    string comment = string.Empty;
                    UpdateTagNameChangeFlag(index, isTagSymbol);
                    string alloactionNumber = string.Empty;
                    // The allocation number comes from the block's operand when it exists,
                    // otherwise from the address held in the map.
                    if (fbSpuls.GetOperandStruct(index - 1) != null)
                    {
                        alloactionNumber = fbSpuls.GetOperandStruct(index - 1).AllocationNumber;
                    }
                    else
                    {
                        alloactionNumber = mapPropertyValue["DeviceAddress_" + index.ToString()].ToString();
                    }
                    if (!isTagSymbol)
                    {
                        tagManager.AddNewSymbol(-1, alloactionNumber, string.Empty, alloactionNumber, true, 2, EnumOperandFieldType.BLOCK_TAG);
                    }
                    // The allocation number is looked up as a tag name, since the preset value's
                    // tag and address are stored as the same text.
                    ISymbol symbol = symbolTable.GetSymbolFromTagName(alloactionNumber);
                    comment = mapPropertyValue[("Comment_" + index.ToString())].ToString();
                    // A tag edit takes the symbol's own comment, a comment edit keeps the text
                    // just entered, and any other property clears it.
                    if (symbol != null && currentPropertyName.StartsWith("TagName_"))
                    {
                        comment = symbol.GetComment();
                    }
                    else if (!currentPropertyName.StartsWith("Comment_"))
                    {
                        comment = string.Empty;
                    }
                    // A symbol is created or updated only when there is a comment to store or one
                    // already exists, so an empty comment on a new address adds nothing.
                    if (!string.IsNullOrEmpty(comment) || symbol != null)
                    {
                        ISymbol isymbol = HelperFunctions.CheckAndAddNewSymbol(symbolTable, alloactionNumber, alloactionNumber, comment, true);
                        if (isymbol != null)
                        {
                            long symbolId = isymbol.GetSymbolId();
                            isymbol.SetIsUsed(true);
                            isymbol.SetComment(comment);
                        }
                    }
                    // Writes the chosen comment back so the grid shows the same text as the
                    // symbol.
                    mapPropertyValue["Comment_" + index.ToString()] = comment;
                }
            }

            // Runs for every property name, so even a name matched by no case ends up stored in
            // the map.
            mapPropertyValue[strPropertyName] = e.Value;
            return IsSuccess;

        }

        #endregion IPropertySheet Members

    }
}
