/*
 * Builds and maintains the property grid for a dual timer function block: timer number, time unit,
 * operation mode, one row group per input, and three parameter rows for ON time, OFF time and
 * pulse count or time. CreateProperties declares the rows, and SetPropertyDefValuesAndControls
 * fills them from the FBDTIM block and the symbol table. UpdateFunctionBlockProperties passes each
 * edit through a chain of validators and updaters that write the new value back to the block. Rows
 * are tied together by numeric suffixes: 1 to 3 link each parameter's TagName_, DeviceAddress_ and
 * Comment_ entries, and CreateProperties numbers input rows from 4. The operation mode decides
 * whether the third parameter can be edited.
 */
using FBD.CommonEnumerations;
using FBCommonInterfaces;
using FBDDataClasses.BasicDrawing.FunctionalBlocks.BasicBlocks;
using FBDPropertySheetManager.Control;
using FBDPropertySheetManager.PropertyClassess;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.DialogManager;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindLDR.GlobalPropertySheetManager;
using WindLDR.GlobalPropertySheetManager.Controls;

namespace FBDPropertySheetManager.PropertyClasses.Timer_FunctionBlocks
{
    internal class DualTimerPropertySheet : FBDPropertySheetBase
    {
        #region Public methods
        /// <summary>
        /// Sets one editable operand for this sheet; everything else comes from the base
        /// constructor.
        /// </summary>
        public DualTimerPropertySheet(IFunctionBlock element, ITagProvider tagManagerProvider, ISymbolTable symbolTable) : base(element, tagManagerProvider, symbolTable)
        {
            noOfEditableOperands = 1;
        }

        /// <summary>
        /// Fills mapCategory with one localized label per input, keyed by zero-based input index.
        /// CreateProperties reads these keys back with TryGetValue, so an input without an entry
        /// gets a null category.
        /// </summary>
        public override void InitPropertySheetGroupDisplayData()
        {
            string executionInput;
            string resKey;
            for (int i = 1; i <= FunctionBlock.Inputs; i++)
            {
                executionInput = string.Format("EXECUTION_INPUT_0", i.ToString());
                resKey = string.Format("EXECUTION_INPUT_0", i.ToString());
                mapCategory.Add(i - 1, XMLResourceManager.Default.GetMLString(executionInput, resKey));
            }
        }

        /// <summary>
        /// Only the DTIM command ID adds an entry, mapping the block's symbol to its type value;
        /// any other ID leaves the drop-down list as it was.
        /// </summary>
        public override void CreateListOfInstructionDropDownItems()
        {
            switch ((FBType)(commandID))
            {
                case FBType.DTIM:
                    {
                        propertyInfo.Instrutions.Add(FunctionBlock.BlockSymbol, (int)FunctionBlock.FunctionBlockType);
                        break;
                    }
            }
        }

        public override void SetPropertyCount()
        {
            // Fixed at 19, whatever the block's input count.
            totalProperties = 19;
        }

        /// <summary>
        /// Declares the rows without values, in a fixed order. The timer number row takes index 0,
        /// input rows take suffixes from 4 upward, and the three parameter rows take TagName_1 to
        /// TagName_3 under the parameters category.
        /// </summary>
        public override void CreateProperties()
        {
            string allocationNumber = string.Empty;
            string category = string.Empty;
            string tagName = string.Empty;
            string deviceAddress = string.Empty;

            //Create Basic Settings Properties
            AddInstTypeProperty();

            //Input Settings Properties Category
            catetgoryDeviceSetting = XMLResourceManager.Default.GetMLString("INPUT_SETTINGS_0", "Input Settings");

            // Both drop-downs are created empty here; their choices are loaded in
            // SetPropertyDefValuesAndControls.
            AddProperty("Time Unit", "DUAL_TIMER_TIME_UNIT", "Time Unit", typeof(DataTypeDropDownList));
            AddProperty("Operation Mode", "DUAL_TIMER_OPERATION_MODE", "Operation Mode", typeof(RepeatResultDropDown));

            int index = 0;
            category = XMLResourceManager.Default.GetMLString("DUAL_TIMER_TIMER_NUMBER", "Timer Number");
            CreateCustomProperties(category, BlockNumber, index, categoryBasicSetting);
            // Index ends at 4, so the first input's DeviceAddress_ and Comment_ rows get suffix 4,
            // after the suffixes 1 to 3 that the parameter rows use.
            index = index + 1;
            index = index + 3;

            catetgoryDeviceSetting = XMLResourceManager.Default.GetMLString("INPUT_SETTINGS_0", "Input Settings");
            for (int i = 0; i < FunctionBlock.Inputs; i++)
            {
                mapCategory.TryGetValue(i, out category);
                // Each input becomes one expandable row, with its tag name as the parent and its
                // device address, comment and invert flag as children. The Input and InputInverted
                // names end in the zero-based input number, while the address and comment names
                // use the shifted suffix; e.g. input 0 pairs Input plus 0 with DeviceAddress_4 and
                // Comment_4.
                FBDExpandedProperty expandedProperty = new FBDExpandedProperty(propertyInfo);
                tagName = Input + i.ToString();
                expandedProperty.AddParentProperty(AddTagNameAsParentProperty(tagName, category, expandedProperty, typeof(FBDTextBoxWithButton), catetgoryDeviceSetting));
                allocationNumber = "DeviceAddress_" + (i + index).ToString();
                expandedProperty.AddChildProperty(AddDeviceAddressProperty(allocationNumber, category));

                tagName = "Comment_" + (i + index).ToString();
                expandedProperty.AddChildProperty(AddCommentProperty(tagName, category));

                tagName = InputInverted + i.ToString();
                expandedProperty.AddChildProperty(AddInputInvertProperty(tagName, category));
            }

            //group "Parameter Name"
            index = 1;
            category = XMLResourceManager.Default.GetMLString("DUAL_TIMER_ON_TIME", "ON Time");
            // Parameter rows get indices 1, 2 and 3, which UpadateParameterData maps to the
            // timer's secondary operands 0, 1 and 2.
            CreateCustomProperties(category, "TagName_", index, categoryParameters);
            index++;
            category = XMLResourceManager.Default.GetMLString("DUAL_TIMER_OFF_TIME", "OFF Time");
            CreateCustomProperties(category, "TagName_", index, categoryParameters);
            index++;
            category = XMLResourceManager.Default.GetMLString("DUAL_TIMER_OUTPUT_DURATION", "Pulse Count/Time");
            CreateCustomProperties(category, "TagName_", index, categoryParameters);
        }

        /// <summary>
        /// Loads the block's current values into mapPropertyValue, builds the text box controls for
        /// every numbered row, and then applies the operation mode's read-only rule. It casts the
        /// block to FBDTIM, so it expects a dual timer.
        /// </summary>
        public override void SetPropertyDefValuesAndControls()
        {
            mapPropertyValue["Type"] = functionBlock.BlockSymbol;
            SetDefaultValuesOfBasicSettingProperties();
            string operandName = string.Empty;
            string propertyName;
            string allocationNumber = string.Empty;
            string deviceAddress = string.Empty;
            //Set Inputs
            for (int i = 0; i < FunctionBlock.Inputs; i++)
            {
                propertyName = Input + i.ToString();
                // Each input's value is whatever GetBlockNumberForInput reports for that
                // zero-based input.
                allocationNumber = GetBlockNumberForInput(i);
                mapPropertyValue[propertyName] = allocationNumber;
                //Set Input Invert
                propertyName = InputInverted + i.ToString();
                mapPropertyValue[propertyName] = FunctionBlock.InputConnectors[i].IsInverted ? true : false;
            }
            //Set OutPut
            mapPropertyValue[OutPut] = GetBlockNumberForOutPut(0);
            //Set Output Invert
            mapPropertyValue[OutPutInverted] = FunctionBlock.OutputConnectors[0].IsInverted ? true : false;

            //Set Time Unit
            propertyInfo.ListOfDataTypes.Clear();
            // The ComboBox serves only as a temporary list. Its items are copied as strings into
            // ListOfDataTypes, and that order (1 s, 100 ms, 10 ms, 1 ms) is the position TimeUnit
            // is read against below.
            var listOfTimerUnit = new ComboBox();
            listOfTimerUnit.Items.Add("1 " + XMLResourceManager.Default.GetMLString("SEC_0"));
            listOfTimerUnit.Items.Add("100 " + XMLResourceManager.Default.GetMLString("MS_0"));
            listOfTimerUnit.Items.Add("10 " + XMLResourceManager.Default.GetMLString("MS_0"));
            listOfTimerUnit.Items.Add("1 " + XMLResourceManager.Default.GetMLString("MS_0"));

            foreach (object item in listOfTimerUnit.Items)
            {
                propertyInfo.ListOfDataTypes.Add(item.ToString());
            }
            // Default selection, replaced a few lines later by the block's stored unit.
            mapPropertyValue["Time Unit"] = propertyInfo.ListOfDataTypes.First();


            //Set Operation Mode
            propertyInfo.ListOfRepeatResult.Clear();
            var listOfOperationMode = new ComboBox();
            listOfOperationMode.Items.Add(XMLResourceManager.Default.GetMLString("DUAL_TIMER_CONTINUOUS_01"));
            listOfOperationMode.Items.Add(XMLResourceManager.Default.GetMLString("DUAL_TIMER_QUANTITY"));
            listOfOperationMode.Items.Add(XMLResourceManager.Default.GetMLString("DUAL_TIMER_OUTPUT_TIME_01"));
            foreach (object item in listOfOperationMode.Items)
            {
                propertyInfo.ListOfRepeatResult.Add(item.ToString());
            }


            int index = 0;
            var tim = (FBDTIM)FunctionBlock;
            // TimeUnit and OperationMode are used as positions in the lists just built; e.g. a
            // TimeUnit of 1 shows the 100 ms entry, and an OperationMode of 0 shows the continuous
            // entry.
            mapPropertyValue["Time Unit"] = propertyInfo.ListOfDataTypes[tim.TimeUnit];
            mapPropertyValue["Operation Mode"] = propertyInfo.ListOfRepeatResult[tim.OperationMode];
            // Builds one control group per secondary operand, numbered from 1. DeviceAddress_n
            // holds the operand's allocation, TagName_n holds its symbol tag name or the address
            // when there is none, and Comment_n holds the symbol comment for that tag.
            for (int i = 0; i < tim.ListOfSecondryOperands.Count; i++)
            {
                var colControles = new List<System.Windows.Forms.Control>();
                var internalAddress = tim.GetOperandStruct(i);
                index = index + 1;
                propertyName = "DeviceAddress_" + index.ToString();
                operandName = internalAddress.AllocationNumber;
                CreateTextBoxControlAndSetPropertyValue(propertyName, operandName, colControles);
                var devAddress = mapPropertyValue[propertyName].ToString();
                deviceAddress = symbolTable.GetTagName(devAddress);
                propertyName = "TagName_" + index.ToString();
                deviceAddress = deviceAddress == string.Empty ? operandName : deviceAddress;
                CreateTextBoxControlAndSetPropertyValue(propertyName, deviceAddress, colControles);
                var comentVal = symbolTable.GetComment(mapPropertyValue[propertyName].ToString());
                propertyName = "Comment_" + index.ToString();
                CreateTextBoxControlAndSetPropertyValue(propertyName, comentVal, colControles);

                mapColControls.Add(index, colControles);
            }

            // Input groups continue the numbering after the operand groups, so their
            // mapColControls keys do not repeat. Each group uses the input value set above, shows
            // its tag name under a BlockNumber-prefixed name, and adds the matching comment.
            for(int i=1;i<=FunctionBlock.Inputs;i++)
            {
                index = index + 1;
                var inputDeviceAddress = string.Empty;
                var colControles = new List<System.Windows.Forms.Control>();
                propertyName = "DeviceAddress_" + index.ToString();
                operandName = Input + (i - 1).ToString();
                inputDeviceAddress = mapPropertyValue[operandName].ToString();
                CreateTextBoxControlAndSetPropertyValue(propertyName, inputDeviceAddress, colControles);
                var devAddress = mapPropertyValue[propertyName].ToString();
                deviceAddress = symbolTable.GetTagName(devAddress);
                propertyName = BlockNumber + index.ToString();
                deviceAddress = deviceAddress == string.Empty ? inputDeviceAddress : deviceAddress;
                CreateTextBoxControlAndSetPropertyValue(propertyName, deviceAddress, colControles);

                var comentVal = symbolTable.GetComment(mapPropertyValue[propertyName].ToString());
                propertyName = "Comment_" + index.ToString();
                CreateTextBoxControlAndSetPropertyValue(propertyName, comentVal, colControles);


                mapColControls.Add(index, colControles);

            }

            // Continuous mode has no output duration, so the third parameter is locked and its
            // operand cleared; the other modes unlock it. In both cases the whole grid is flagged
            // for refresh.
            if (tim.OperationMode == 0)//Continuous
            {
                DisableOutputDuration(true);

                CanRefresAllProerties = true;
            }

            else
            {
                DisableOutputDuration(false);
                CanRefresAllProerties = true;
            }

        }

        /// <summary>
        /// Makes TagName_3 read-only or editable. Locking also empties the timer's third secondary
        /// operand, so its pulse count or time is gone once continuous mode is chosen; unlocking
        /// restores nothing.
        /// </summary>
        private void DisableOutputDuration(bool readOnly)
        {
            SetExpandedPropertyReadOnly(readOnly, false, "TagName_3");
            var deviceAddr = mapPropertyValue["DeviceAddress_3"].ToString();
            if (readOnly)
            {
                ((FBDTIM)FunctionBlock).ListOfSecondryOperands[2].AllocationNumber = string.Empty;
            }
        }

        /// <summary>
        /// Applies one grid edit in a fixed order: block-number change, basic-setting operands,
        /// inputs and outputs, timer parameters, then general changes. The first step that rejects
        /// the value returns false, and the later steps do not run.
        /// </summary>
        public override bool UpdateFunctionBlockProperties(PropertySpecEventArgs e)
        {
            //For Update Block Number
            if (e.Property.Name.Contains(BlockNumber))
            {
                // The old address is marked unused only while the new one is checked, so the
                // block's own current range is not counted as a conflict. Both paths below mark it
                // used again before continuing.
                functionBlock.UpdateDeviceAddressUsedInformation(symbolTable.GetAllocationNumber(e.OldValue.ToString()), false);
                if (!functionBlock.IsConsecutiveDeviceAddressIsValidForBlock(symbolTable.GetAllocationNumber(e.Value.ToString())))
                {
                    //The device usage of the old value is restored after the validation.
                    functionBlock.UpdateDeviceAddressUsedInformation(symbolTable.GetAllocationNumber(e.OldValue.ToString()), true);
                    return false;
                }
                //The device usage of the old value is restored after the validation.
                functionBlock.UpdateDeviceAddressUsedInformation(symbolTable.GetAllocationNumber(e.OldValue.ToString()), true);
            }
            //For Common Operand Property in BasicSetting
            if (!UpdateAndValidateOperandStructureForBasicSettings(e))
            {
                return false;
            }

            //For Update Input out put
            if (!UpdatedAndValidatedInputOutput(e))
            {
                return false;
            }
            //For Update Other Property
            if (!UpadateParameterData(e))
            {
                return false;
            }
            //For Update The Instruction Diff common Property
            if (!HandlePropertyValueChanged(e))
            {
                return false;
            }
            return true;
        }
        #endregion

        #region Member Functions

        /// <summary>
        /// Handles invert flags, inputs and comments by the prefix of the property name. The number
        /// after the first underscore is parsed as the index: Comment_5 gives 5, and a name with no
        /// underscore keeps 0. InputInverted is tested before Input, so a name that starts with
        /// both takes the invert branch.
        /// </summary>
        public override bool HandlePropertyValueChanged(PropertySpecEventArgs e)
        {
            bool success = true;
            string propertyName = e.Property.Name;
            int index = 0;
            string[] columns = propertyName.Split('_');
            if (columns.Length > 1 && columns[1] != String.Empty)
            {
                index = Convert.ToInt32(columns[1]);
            }
            if (propertyName.StartsWith(InputInverted))
            {
                SetInputInvertForBlock(index, (bool)e.Value);
                mapPropertyValue[propertyName] = (bool)e.Value;
            }
            else if (propertyName.StartsWith(OutPutInverted))
            {
                SetOutPutInvertForBlock(index, (bool)e.Value);
                mapPropertyValue[propertyName] = (bool)e.Value;
            }
            else if (propertyName.StartsWith(Input))
            {
                // An input is rejected if the shared validator refuses it or its text is not a
                // recognized operand. In that case an error is shown and the stored value is left
                // unchanged.
                EnumOperandTypes type = GlobalFunctions.GetOperandType(e.Value.ToString());
                if (!UpdatedAndValidatedInputOutput(e) || type == EnumOperandTypes.Invalid)
                {
                    HelperFunctions.ShowError(1, e.Value.ToString(), functionBlock.FunctionBlockName);
                    return false;
                }
            }
            else if (propertyName.StartsWith("Comment_"))
            {
                var comment = e.Value.ToString();
                mapPropertyValue[e.Property.Name] = comment;
                // The comment is also written to the symbol table for the address held in the
                // matching DeviceAddress_ row.
                SetComment(mapPropertyValue["DeviceAddress_" + columns[1]].ToString(), comment);
            }
            // Every accepted edit, including names no branch handles, is stored under its own
            // name.
            mapPropertyValue[propertyName] = e.Value;
            return success;
        }

        /// <summary>
        /// Writes timer parameters, time unit and operation mode back to the FBDTIM block. It then
        /// keeps the tag names and comments of numbered rows in step with the symbol table.
        /// </summary>
        private bool UpadateParameterData(PropertySpecEventArgs e)
        {
            var tim = (FBDTIM)FunctionBlock;

            string propertyName = e.Property.Name;
            int index = 0;
            bool success = true;
            string[] columns = propertyName.Split('_');
            if (columns.Length > 1 && columns[1] != String.Empty)
            {
                index = Convert.ToInt32(columns[1]);
            }
            EnumDataTypes type = EnumDataTypes.NoDataType;
            List<int> list = null;
            switch (e.Property.Name)
            {
                case "TagName_1":
                case "TagName_2":
                case "TagName_3":
                    {
                        // The operand is validated with position index + 1, so TagName_1 is
                        // checked as position 2; a rejected value leaves the block untouched.
                        if (!HelperFunctions.ValidateOperands(instructionName, commandID.ToString(), type, true, e.Value.ToString(), index + 1, false, -1, ref list))
                        {
                            return false;
                        }
                        // Parameter rows are one-based and secondary operands are zero-based, so
                        // TagName_2 writes operand 1. The entered text becomes both the shown tag
                        // name and the shown device address.
                        tim.SetOperandStructValue(index - 1, e.Value.ToString());
                        mapPropertyValue["TagName_" + index.ToString()] = e.Value;
                        mapPropertyValue["DeviceAddress_" + index.ToString()] = e.Value;
                        isTagSymbol = true;
                        UpdateTagNameChangeFlag(index, isTagSymbol);
                        break;
                    }
                case "Time Unit":
                    {
                        // The chosen text is matched against the same labels the drop-down was
                        // built from, and the matching enum value is stored as an integer. If no
                        // label matches, TimeUnit keeps its old value.
                        foreach (TimeUnit1 timeUnit in Enum.GetValues(typeof(TimeUnit1)))
                        {
                            string timeUnitString = string.Empty;
                            switch (timeUnit)
                            {
                                case TimeUnit1._1sec:
                                    timeUnitString = "1 " + XMLResourceManager.Default.GetMLString("SEC_0");
                                    break;
                                case TimeUnit1._100msec:
                                    timeUnitString = "100 " + XMLResourceManager.Default.GetMLString("MS_0");
                                    break;
                                case TimeUnit1._10msec:
                                    timeUnitString = "10 " + XMLResourceManager.Default.GetMLString("MS_0");
                                    break;
                                case TimeUnit1._1msec:
                                    timeUnitString = "1 " + XMLResourceManager.Default.GetMLString("MS_0");
                                    break;
                                default:
                                    timeUnitString = "1 " + XMLResourceManager.Default.GetMLString("SEC_0");
                                    break;
                            }
                            if (timeUnitString.Equals(e.Value.ToString()))
                            {
                                int integerValue = (int)timeUnit;
                                tim.TimeUnit = integerValue;
                                break;
                            }
                            else
                            {
                                continue;
                            }
                        }
                        break;
                    }
                case "Operation Mode":
                    {
                        // Matches the same way as the time unit; a match also locks or unlocks the
                        // third parameter through DisableOutputDuration.
                        foreach (OperationMode1 operationMode in Enum.GetValues(typeof(OperationMode1)))
                        {
                            string operationModeString = string.Empty;
                            switch (operationMode)
                            {
                                case OperationMode1._Continuous:
                                    operationModeString = XMLResourceManager.Default.GetMLString("DUAL_TIMER_CONTINUOUS_01");
                                    break;
                                case OperationMode1._Quantity:
                                    operationModeString = XMLResourceManager.Default.GetMLString("DUAL_TIMER_QUANTITY");
                                    break;
                                case OperationMode1._Time:
                                    operationModeString = XMLResourceManager.Default.GetMLString("DUAL_TIMER_OUTPUT_TIME_01");
                                    break;
                                default:
                                    operationModeString = XMLResourceManager.Default.GetMLString("DUAL_TIMER_CONTINUOUS_01");
                                    break;
                            }

                            if (operationModeString.Equals(e.Value.ToString()))
                            {
                                int integerValue = Convert.ToInt32(operationMode, CultureInfo.InvariantCulture);
                                tim.OperationMode = integerValue;
                                if (tim.OperationMode == (int)OperationMode1._Continuous)//Continuous
                                {
                                    DisableOutputDuration(true);
                                    CanRefresAllProerties = true;
                                }

                                else
                                {
                                    DisableOutputDuration(false);
                                    CanRefresAllProerties = true;
                                }
                                break;
                            }
                        }
                        break;
                    }
            }

            // This step tests currentPropertyName, the name held by the sheet, and runs only for
            // numbered rows whose index is above 0.
            if (currentPropertyName.StartsWith("Comment_") || currentPropertyName.StartsWith("TagName_"))
            {
                if (index > 0)
                {
                    mapPropertyValue[currentPropertyName] = e.Value;
                    var devAddre = mapPropertyValue["Comment_" + index.ToString()].ToString();
                    isTagSymbol = true;

                    string tagName = string.Empty;


                    UpdateTagNameChangeFlag(index, isTagSymbol);

                    string address = string.Empty;
                    // The address comes from the zero-based operand behind the row, or from the
                    // DeviceAddress_ row when the block has no such operand.
                    if (tim.GetOperandStruct(index - 1) != null)
                    {
                        address = tim.GetOperandStruct(index - 1).AllocationNumber;
                    }
                    else
                    {
                        address = mapPropertyValue["DeviceAddress_" + index.ToString()].ToString();
                    }
                    if (!isTagSymbol)
                    {
                        //Default apply to global functions
                        tagManager.AddNewSymbol(-1, address, string.Empty, address, true, (byte)EnumDataTypes.Bit, EnumOperandFieldType.CONTACT_GLOBAL);
                    }

                    // Chooses which comment to keep. A TagName_ edit with a symbol found keeps
                    // that symbol's comment, and a Comment_ edit keeps the text now stored in its
                    // Comment_ row. Any other case gives an empty comment.
                    ISymbol symbol = symbolTable.GetSymbolFromTagName(address);
                    if (symbol != null && (((currentPropertyName.StartsWith("TagName_")))))
                    {
                        tagName = symbol.GetComment();
                    }
                    else if (!currentPropertyName.StartsWith("Comment_"))
                    {
                        tagName = string.Empty;
                    }
                    else
                    {
                        tagName = mapPropertyValue["Comment_" + index.ToString()].ToString();
                    }

                    // A symbol is created or reused only when there is a comment or an existing
                    // symbol; it is then marked used and given that comment.
                    if (!string.IsNullOrEmpty(tagName) || symbol != null)
                    {
                        var newSymbol = HelperFunctions.CheckAndAddNewSymbol(symbolTable, address, address,
                            tagName, true);

                        if (newSymbol != null)
                        {
                            var symbolID = newSymbol.GetSymbolId();

                            newSymbol.SetIsUsed(true);
                            newSymbol.SetComment(tagName);
                        }
                    }
                    // The Comment_ row is overwritten with the chosen comment, so a TagName_ edit
                    // with no symbol found clears it.
                    mapPropertyValue["Comment_" + index.ToString()] = tagName;
                }
            }
            // At the end the raw edited value is stored under the edited name, even for names no
            // case above handled.
            mapPropertyValue[propertyName] = e.Value;
            return success;
        }
        #endregion
    }
}
