/*
 * Builds and maintains the property sheet for an FBRPULS random pulse output block. The sheet
 * holds a time unit and operation mode drop-down, the block number, one expandable group per
 * input, and three parameters: ON Time Maximum, ON Time Minimum and Cycle. CreateProperties
 * defines the properties, SetPropertyDefValuesAndControls fills them and their text-box controls
 * from the block and the symbol table, and UpdateFunctionBlockProperties pushes each edit back
 * through a chain of validators that stops at the first failure. The properties share one
 * numbering scheme: TagName_1 to TagName_3 and DeviceAddress_1 to DeviceAddress_3 map to secondary
 * operands 0 to 2, and in CreateProperties the input rows continue from 4. Operation mode 0 makes
 * Cycle read-only and clears its operand, both at setup and when the mode changes.
 */
using System;
using System.Linq;
using WindLDR.GlobalPropertySheetManager;
using WindLDR.GlobalPropertySheetManager.Controls;
using WindLDR.CommonInterfaces.TagManager;
using System.Collections.Generic;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Structures;
using FBDDataClasses;
using FBD.CommonEnumerations;
using WindLDR.DialogManager;
using WindLDR.Globals;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Functions;
using FBDPropertySheetManager.PropertyClasses.SpecialFunctionBlocks;
namespace FBDPropertySheetManager.PropertyClasses.Timers
{
    /// <summary>
    /// Several methods cast FunctionBlock to FBDDataClasses.FBRPULS, so an instance is only usable
    /// with that block type.
    /// </summary>
    internal class RandomPulseOutputPropertySheet : SpecialFunctionBlockPropertySheet
    {
        public RandomPulseOutputPropertySheet(FBCommonInterfaces.IFunctionBlock element, ITagProvider tagManagerProvider, ISymbolTable symbolTable)
            : base(element, tagManagerProvider, symbolTable)
        {
            noOfEditableOperands = 1;
        }

        public override void SetPropertyCount()
        {
            // The count is fixed at 20, whatever the number of inputs.
            totalProperties = 20;

        }

        public override void InitPropertySheetGroupDisplayData()
        {
            // Labels are keyed 0 to Inputs - 1 so CreateProperties can read them back per input.
            // The format string has no placeholder, so every input resolves the same key,
            // EXECUTION_INPUT_0. For example, two inputs give entries 0 and 1 with identical text.
            for (int index = 1; index <= FunctionBlock.Inputs; index++)
            {
                string inputfi1OutputRef1Identifier = string.Format("EXECUTION_INPUT_0", index.ToString());
                string xmlstringEN = string.Format("EXECUTION_INPUT_0", index.ToString());
                mapCategory.Add(index - 1, XMLResourceManager.Default.GetMLString((inputfi1OutputRef1Identifier), (xmlstringEN)));
            }
        }
        public override void CreateProperties()
        {
            int counter = 0;

            AddInstTypeProperty();
            // UpadateParameterData matches the selected Time Unit and Operation Mode text exactly,
            // so the item texts built in SetPropertyDefValuesAndControls must stay identical to
            // the texts built there.
            AddProperty("Time Unit", "TIME_UNIT", "Time Unit", typeof(DataTypeDropDownList));
            AddProperty("Operation Mode", "RPULS_OPERATION_MODE", "Operation Mode", typeof(RepeatResultDropDown));


            string funcationBlockNumberForInput1 = XMLResourceManager.Default.GetMLString("SPULS_TIMER_NUMBER");
            // The block number is the basic setting at index 0; counter becomes 1 right after.
            CreateCustomProperties(funcationBlockNumberForInput1, BlockNumber, counter, categoryBasicSetting);
            ++counter;

            /// <Input count is fixed>
            string name = string.Empty;
            string identifier = string.Empty;
            catetgoryDeviceSetting = XMLResourceManager.Default.GetMLString("INPUT_SETTINGS_0", "Input Settings");
            // counter jumps to 4, so input i gets DeviceAddress_ and Comment_ suffix i + 4 (input
            // 0 gets DeviceAddress_4). This leaves suffixes 1 to 3 for the three parameters below.
            counter = counter + 3;
            for (int i = 0; i < FunctionBlock.Inputs; i++)
            {
                // TryGetValue leaves name null when there is no entry for i, so
                // InitPropertySheetGroupDisplayData must run first for the labels to appear.
                mapCategory.TryGetValue(i, out name);
                FBDExpandedProperty expandedProperty = new FBDExpandedProperty(propertyInfo);

                // The parent and invert rows use Input and InputInverted plus the zero-based
                // index, while the address and comment rows use the shifted suffix.
                // HandlePropertyValueChanged picks its branch from these prefixes.
                identifier = Input + i.ToString();
                expandedProperty.AddParentProperty(AddTagNameAsParentProperty(identifier, name, expandedProperty, typeof(FBDPropertySheetManager.Control.FBDTextBoxWithButton), catetgoryDeviceSetting));
                identifier = "DeviceAddress_" + (i + counter).ToString();
                expandedProperty.AddChildProperty(AddDeviceAddressProperty(identifier, name));
                identifier = "Comment_" + (i + counter).ToString();
                expandedProperty.AddChildProperty(AddCommentProperty(identifier, name));
                identifier = InputInverted + i.ToString();
                expandedProperty.AddChildProperty(AddInputInvertProperty(identifier, name));
            }

            //// <Parameters Settings>
            int perameterCounter = 1;

            categoryParameters = XMLResourceManager.Default.GetMLString("PARAMETERS_01", "Parameters");
            string tagname = XMLResourceManager.Default.GetMLString("RPULS_MAXIMUM_TIME_LIMIT", "ON Time Maximum");
            // TagName_1, TagName_2 and TagName_3 are created in this order, and
            // UpadateParameterData writes TagName_n to secondary operand n - 1. Cycle is
            // TagName_3, the row that DisableCycleParameter locks.
            CreateCustomProperties(tagname, "TagName_", perameterCounter, categoryParameters);
            perameterCounter++;
            tagname = XMLResourceManager.Default.GetMLString("RPULS_MINIMUM_TIME_LIMIT", "ON Time Minimum");
            CreateCustomProperties(tagname, "TagName_", perameterCounter, categoryParameters);
            perameterCounter++;
            tagname = XMLResourceManager.Default.GetMLString("RPULS_CYCLE", "Cycle");
            CreateCustomProperties(tagname, "TagName_", perameterCounter, categoryParameters);
        }

        public override void SetPropertyDefValuesAndControls()
        {
            SetDefaultValuesOfBasicSettingProperties();
            string dataLocation = string.Empty;
            string inputAddress = string.Empty;
            string blockNumber = string.Empty;
            string inputField = string.Empty;
            int counter = 0;

            for (int i = 0; i < FunctionBlock.Inputs; i++)
            {
                inputAddress = Input + i.ToString();
                // Each input shows the tag name of its connected block number, or the block number
                // itself when the symbol table returns an empty tag name.
                blockNumber = GetBlockNumberForInput(i);
                string tagName = symbolTable.GetTagName(blockNumber);
                tagName = tagName == string.Empty ? blockNumber : tagName;

                mapPropertyValue[inputAddress] = tagName;
                inputAddress = InputInverted + i.ToString();
                mapPropertyValue[inputAddress] = FunctionBlock.InputConnectors[i].IsInverted == false ? false : true;
            }

            // Output values are taken from connector 0 only.
            mapPropertyValue[OutPut] = GetBlockNumberForOutPut(0);
            mapPropertyValue[OutPutInverted] = FunctionBlock.OutputConnectors[0].IsInverted == false ? false : true;

            // ListOfDataTypes is cleared and rebuilt on each call, and the ComboBox serves only as
            // a temporary item list. Its order (1 sec, 100 ms, 10 ms, 1 ms) is the order that
            // fbRPULS.TimeUnit indexes below.
            propertyInfo.ListOfDataTypes.Clear();
            System.Windows.Forms.ComboBox cmbListType = new System.Windows.Forms.ComboBox();

            cmbListType.Items.Add("1 " + XMLResourceManager.Default.GetMLString("SEC_0"));
            cmbListType.Items.Add("100 " + XMLResourceManager.Default.GetMLString("MS_0"));
            cmbListType.Items.Add("10 " + XMLResourceManager.Default.GetMLString("MS_0"));
            cmbListType.Items.Add("1 " + XMLResourceManager.Default.GetMLString("MS_0"));

            foreach (var item in cmbListType.Items)
            {
                propertyInfo.ListOfDataTypes.Add(item.ToString());
            }

            // This first-item default is overwritten below once the block's stored TimeUnit is
            // read.
            this.mapPropertyValue["Time Unit"] = propertyInfo.ListOfDataTypes.First();
            propertyInfo.ListOfRepeatResult.Clear();

            System.Windows.Forms.ComboBox cmbListOCType = new System.Windows.Forms.ComboBox();
            cmbListOCType.Items.Add(XMLResourceManager.Default.GetMLString("RPULS_PULSE"));
            cmbListOCType.Items.Add(XMLResourceManager.Default.GetMLString("RPULS_CONTINUOUS"));

            foreach (var item in cmbListOCType.Items)
            {
                propertyInfo.ListOfRepeatResult.Add(item.ToString());
            }


            //These are TimerCounter property
            counter = 0;
            FBDDataClasses.FBRPULS fbRPULS = (FBDDataClasses.FBRPULS)FunctionBlock;

            // Both stored values are used as positions in the lists just built, so OperationMode
            // must fall within the two mode items and TimeUnit within the four unit items.
            mapPropertyValue["Operation Mode"] = propertyInfo.ListOfRepeatResult[fbRPULS.OperationMode];
            mapPropertyValue["Time Unit"] = propertyInfo.ListOfDataTypes[fbRPULS.TimeUnit];

            // Secondary operands get counters starting at 1, giving DeviceAddress_n, TagName_n and
            // Comment_n for operand n - 1. Each row's controls are stored in mapColControls under
            // n.
            for (int i = 0; i < fbRPULS.ListOfSecondryOperands.Count; i++)
            {
                List<System.Windows.Forms.Control> mapControls = new List<System.Windows.Forms.Control>();
                OperandStruct opStruct = fbRPULS.GetOperandStruct(i);
                counter++;

                //Control Device Address
                inputAddress = "DeviceAddress_" + counter.ToString();
                inputField = opStruct.AllocationNumber;
                CreateTextBoxControlAndSetPropertyValue(inputAddress, inputField, mapControls);

                //TagName Control
                string tagName = symbolTable.GetTagName(mapPropertyValue[inputAddress].ToString());
                inputAddress = "TagName_" + counter.ToString();
                tagName = tagName == string.Empty ? inputField : tagName;
                CreateTextBoxControlAndSetPropertyValue(inputAddress, tagName, mapControls);

                //Comment Control
                string comment = symbolTable.GetComment(mapPropertyValue[inputAddress].ToString());
                inputAddress = "Comment_" + counter.ToString();
                CreateTextBoxControlAndSetPropertyValue(inputAddress, comment, mapControls);
                mapColControls.Add(counter, mapControls);
            }


            // Input rows continue the same counter, so with three secondary operands the first
            // input gets 4, matching the DeviceAddress_ and Comment_ names from CreateProperties.
            // The tag row here is keyed BlockNumber plus counter, not TagName_.
            for (int counterForInput = 1; counterForInput <= FunctionBlock.Inputs; counterForInput++)
            {
                counter++;
                string inputFieldText = string.Empty;
                List<System.Windows.Forms.Control> mapControlsInput = new List<System.Windows.Forms.Control>();

                //Control Device Address
                inputAddress = "DeviceAddress_" + counter.ToString();
                dataLocation = Input + (counterForInput - 1).ToString();
                inputFieldText = mapPropertyValue[dataLocation].ToString();
                // The input's address is resolved from the tag text stored earlier under Input
                // plus index, and that text is the fallback when the address has no tag name.
                inputField = symbolTable.GetAllocationNumber(mapPropertyValue[dataLocation].ToString());
                CreateTextBoxControlAndSetPropertyValue(inputAddress, inputField, mapControlsInput);

                //Tag Name Control
                var tagName = symbolTable.GetTagName(mapPropertyValue[inputAddress].ToString());
                inputAddress = BlockNumber + counter.ToString();
                tagName = tagName == string.Empty ? inputFieldText : tagName;
                CreateTextBoxControlAndSetPropertyValue(inputAddress, tagName, mapControlsInput);

                //Comment Control
                string comment = symbolTable.GetComment(mapPropertyValue[inputAddress].ToString());
                inputAddress = "Comment_" + counter.ToString();
                CreateTextBoxControlAndSetPropertyValue(inputAddress, comment, mapControlsInput);
                mapColControls.Add(counter, mapControlsInput);
            }

            // Mode 0 locks and clears the Cycle operand, and any other mode makes it editable;
            // both paths set the refresh flag.
            if (fbRPULS.OperationMode == 0)
            {
                DisableCycleParameter(true);
                CanRefresAllProerties = true;
            }
            else
            {
                DisableCycleParameter(false);
                CanRefresAllProerties = true;
            }
        }
        public override bool UpdateFunctionBlockProperties(PropertySpecEventArgs e)
        {
            // Contains, not StartsWith, is used here, so any property name that includes the
            // BlockNumber text triggers the range check. A rejected address returns false before
            // any validator below runs.
            if (e.Property.Name.Contains(BlockNumber))
            {
                //First Update the Device Address used information 
                functionBlock.UpdateDeviceAddressUsedInformation(symbolTable.GetAllocationNumber(e.OldValue.ToString()), false);
                //Check whether the Selected DA range for the block is valid
                if (!functionBlock.IsConsecutiveDeviceAddressIsValidForBlock(symbolTable.GetAllocationNumber(e.Value.ToString())))
                {
                    functionBlock.UpdateDeviceAddressUsedInformation(symbolTable.GetAllocationNumber(e.OldValue.ToString()), true);
                    return false;
                }
                //Revert the device address usage statusas this will allocated again
                functionBlock.UpdateDeviceAddressUsedInformation(symbolTable.GetAllocationNumber(e.OldValue.ToString()), true);
            }
            // The validators run in this order and the first false stops the chain, so a failed
            // basic-setting or input check leaves the parameters and stored values untouched. For
            // an Input property, UpdatedAndValidatedInputOutput runs here and again inside
            // HandlePropertyValueChanged.
            if (!UpdateAndValidateOperandStructureForBasicSettings(e))
            {
                return false;
            }
            if (!UpdatedAndValidatedInputOutput(e))
            {
                return false;
            }
            if (!UpadateParameterData(e))
            {
                return false;
            }
            if (!HandlePropertyValueChanged(e))
            {
                return false;
            }
            return true;
        }

        public override bool HandlePropertyValueChanged(PropertySpecEventArgs e)
        {
            bool handled = true;
            string propertyName = e.Property.Name;
            int index = 0;
            // The numeric text after the first underscore becomes index, so Comment_5 gives 5.
            // Names without an underscore, such as Time Unit, keep 0.
            string[] splits = propertyName.Split('_');
            if (splits.Length > 1 && splits[1] != string.Empty)
            {
                index = Convert.ToInt32(splits[1]);
            }

            if (propertyName.StartsWith(InputInverted))
            {
                SetInputInvertForBlock(index, (bool)e.Value);
                this.mapPropertyValue[propertyName] = (bool)e.Value;
            }
            else if (propertyName.StartsWith(OutPutInverted))
            {
                SetOutPutInvertForBlock(index, (bool)e.Value);
                this.mapPropertyValue[propertyName] = (bool)e.Value;
            }
            else if (propertyName.StartsWith(Input))
            {
                // An input may not reference a TRandomPulseOutputOffTime operand. That operand
                // type, or a failed input validation, shows error 1 with the value and block name
                // and returns false before anything is stored.
                var data = GlobalFunctions.GetOperandType(e.Value.ToString());
                if (!UpdatedAndValidatedInputOutput(e) || data == WindLDR.Globals.Enums.EnumOperandTypes.TRandomPulseOutputOffTime)
                {
                    HelperFunctions.ShowError(1, e.Value.ToString(), functionBlock.FunctionBlockName);
                    return false;
                }
            }
            else if (propertyName.StartsWith("Comment_"))
            {
                string comment = e.Value.ToString();
                this.mapPropertyValue[e.Property.Name] = comment;
                // The comment is attached to the address stored under the DeviceAddress key with
                // the same suffix, so Comment_4 uses DeviceAddress_4.
                SetComment(this.mapPropertyValue["DeviceAddress_" + splits[1]].ToString(), comment);
            }
            // Every change that gets this far ends with the raw e.Value stored under its property
            // name. handled is never cleared, so the Input rejection is the only false return.
            this.mapPropertyValue[propertyName] = e.Value;
            return handled;
        }

        private bool UpadateParameterData(PropertySpecEventArgs e)
        {
            // The switch acts only on the three parameter names, Time Unit and Operation Mode. Any
            // other name passes straight to the shared comment and tag handling below.
            FBDDataClasses.FBRPULS fbTimerCounter = (FBDDataClasses.FBRPULS)FunctionBlock;
            string propertyName = e.Property.Name;
            int index = 0;
            bool handled = true;
            string[] splits = propertyName.Split('_');
            if (splits.Length > 1 && splits[1] != string.Empty)
            {
                index = Convert.ToInt32(splits[1]);
            }
            int blkCnt = -1;
            WindLDR.Globals.Enums.EnumDataTypes dataType = WindLDR.Globals.Enums.EnumDataTypes.NoDataType;
            List<int> invalidOperandChars = null;
            switch (propertyName)
            {
                // TagName_n is validated as operand position n + 1 with no data type, then written
                // to secondary operand n - 1 and mirrored into both the TagName_ and
                // DeviceAddress_ entries. For example, TagName_2 validates position 3 and sets
                // operand 1.
                case "TagName_1":

                    if (!WindLDR.DialogManager.HelperFunctions.ValidateOperands(instructionName, commandID.ToString(), dataType, true, e.Value.ToString(), index + 1, false, blkCnt, ref invalidOperandChars))
                    {
                        return false;
                    }
                    else
                    {
                        fbTimerCounter.SetOperandStructValue(index - 1, e.Value.ToString());
                        this.mapPropertyValue["TagName_" + index.ToString()] = e.Value;
                        this.mapPropertyValue["DeviceAddress_" + index.ToString()] = e.Value;
                        isTagSymbol = true;
                        UpdateTagNameChangeFlag(index, isTagSymbol);
                    }
                    break;

                case "TagName_2":

                    if (WindLDR.DialogManager.HelperFunctions.ValidateOperands(instructionName, commandID.ToString(), dataType, true, e.Value.ToString(), index + 1, false, blkCnt, ref invalidOperandChars))
                    {
                        fbTimerCounter.SetOperandStructValue(index - 1, e.Value.ToString());
                        this.mapPropertyValue["TagName_" + index.ToString()] = e.Value;
                        this.mapPropertyValue["DeviceAddress_" + index.ToString()] = e.Value;
                        isTagSymbol = true;
                        UpdateTagNameChangeFlag(index, isTagSymbol);
                    }
                    else
                    {
                        return false;
                    }
                    break;

                // Cycle (TagName_3) is written to operand 2, the same operand that
                // DisableCycleParameter clears in mode 0.
                case "TagName_3":
                    if (WindLDR.DialogManager.HelperFunctions.ValidateOperands(instructionName, commandID.ToString(), dataType, true, e.Value.ToString(), index + 1, false, blkCnt, ref invalidOperandChars))
                    {
                        fbTimerCounter.SetOperandStructValue(index - 1, e.Value.ToString());
                        this.mapPropertyValue["TagName_" + index.ToString()] = e.Value;
                        this.mapPropertyValue["DeviceAddress_" + index.ToString()] = e.Value;
                        isTagSymbol = true;
                        UpdateTagNameChangeFlag(index, isTagSymbol);
                    }
                    else
                    {
                        return false;
                    }
                    break;

                case "Time Unit":
                    {
                        // The selected text is compared with the text each TimeUnitEnum member
                        // would display, built exactly as in SetPropertyDefValuesAndControls. For
                        // example, "100" plus the MS_0 text matches _100ms, and that member's
                        // integer is stored. If no text matches, TimeUnit keeps its old value.
                        foreach (var item in Enum.GetValues(typeof(TimeUnitEnum)))
                        {
                            string reference = string.Empty;

                            switch ((TimeUnitEnum)item)
                            {
                                case TimeUnitEnum._1sec:
                                    reference = "1 " + XMLResourceManager.Default.GetMLString("SEC_0");
                                    break;
                                case TimeUnitEnum._100ms:
                                    reference = "100 " + XMLResourceManager.Default.GetMLString("MS_0");
                                    break;
                                case TimeUnitEnum._10ms:
                                    reference = "10 " + XMLResourceManager.Default.GetMLString("MS_0");
                                    break;
                                case TimeUnitEnum._1ms:
                                    reference = "1 " + XMLResourceManager.Default.GetMLString("MS_0");
                                    break;
                                // Members other than the four listed map to the 1 second text, so
                                // they can match only a 1 second selection.
                                default:
                                    reference = "1 " + XMLResourceManager.Default.GetMLString("SEC_0");
                                    break;
                            }

                            if (reference.Equals(e.Value.ToString()))
                            {
                                int TimeUnit = (int)item;
                                fbTimerCounter.TimeUnit = TimeUnit;
                                // This break leaves the foreach, not the switch, so the search
                                // stops at the first member whose text matches.
                                break;
                            }
                        }
                    }

                    break;

                case "Operation Mode":
                    {
                        // The mode uses the same text matching: the matched member's integer
                        // becomes OperationMode, and 0 locks the Cycle row.
                        foreach (var item in Enum.GetValues(typeof(OperationModeEnumForRPULS)))
                        {
                            string reference = string.Empty;

                            switch ((OperationModeEnumForRPULS)item)
                            {
                                case OperationModeEnumForRPULS._OnePulse:
                                    reference = XMLResourceManager.Default.GetMLString("RPULS_PULSE");
                                    break;
                                case OperationModeEnumForRPULS._Continuous:
                                    reference = XMLResourceManager.Default.GetMLString("RPULS_CONTINUOUS");
                                    break;
                                default:
                                    reference = XMLResourceManager.Default.GetMLString("RPULS_PULSE");
                                    break;
                            }

                            if (reference.Equals(e.Value.ToString()))
                            {
                                int disableOperandRepeat = Convert.ToInt32((int)item, System.Globalization.CultureInfo.InvariantCulture);
                                fbTimerCounter.OperationMode = disableOperandRepeat;
                                if (fbTimerCounter.OperationMode == 0)
                                {
                                    DisableCycleParameter(true);
                                    CanRefresAllProerties = true;
                                }
                                else
                                {
                                    DisableCycleParameter(false);
                                    CanRefresAllProerties = true;
                                }

                                break;
                            }
                        }
                    }
                    break;
            }

            // This step tests the currentPropertyName field rather than e.Property.Name, while
            // index still comes from the edited property's suffix.
            if (currentPropertyName.StartsWith("Comment_") || currentPropertyName.StartsWith("TagName_"))
            {
                if (index > 0)
                {
                    this.mapPropertyValue[currentPropertyName] = e.Value;
                    string comment = this.mapPropertyValue["Comment_" + index.ToString()].ToString();
                    isTagSymbol = true;
                    string tagNameToDisplay = string.Empty;
                    UpdateTagNameChangeFlag(index, isTagSymbol);
                    string tagNameValue = string.Empty;
                    // The address comes from secondary operand index - 1 when that struct exists;
                    // otherwise it comes from the DeviceAddress entry with the same suffix.
                    if (fbTimerCounter.GetOperandStruct(index - 1) != null)
                    {
                        tagNameValue = fbTimerCounter.GetOperandStruct(index - 1).AllocationNumber;
                    }
                    else
                    {
                        tagNameValue = this.mapPropertyValue["DeviceAddress_" + index.ToString()].ToString();
                    }

                    if (!isTagSymbol)//user has modified the "Tag name" old tag name should be deleted and a new tag will be assigned
                    {
                        //Remove old Tag name it is not longer used by the tag 
                        tagManager.AddNewSymbol(-1, tagNameValue, string.Empty, tagNameValue, true, 2, EnumOperandFieldType.Block);
                    }

                    ISymbol tagSymbol = symbolTable.GetSymbolFromTagName(tagNameValue);
                    // The displayed comment is the stored Comment_ value by default. It becomes
                    // the symbol's own comment when a TagName_ row is edited and the symbol
                    // exists, and it is empty when no symbol exists and the edit is not a comment.
                    tagNameToDisplay = this.mapPropertyValue["Comment_" + index.ToString()].ToString();//By Default - Display Comment
                    if (tagSymbol != null)
                    {
                        if (currentPropertyName.StartsWith("TagName_"))
                        {
                            tagNameToDisplay = tagSymbol.GetComment();
                        }
                    }
                    else if (!currentPropertyName.StartsWith("Comment_"))
                    {
                        tagNameToDisplay = string.Empty;
                    }

                    if (isTagSymbol || tagSymbol != null)
                    {
                        // The symbol for the address is looked up or created with the address as
                        // its tag name, then marked used and given the chosen comment; the same
                        // comment is written back to Comment_n.
                        ISymbol symbol = HelperFunctions.CheckAndAddNewSymbol(symbolTable, tagNameValue, tagNameValue, tagNameToDisplay, true);
                        if (symbol != null)
                        {
                            symbol.GetSymbolId();
                            symbol.SetIsUsed(true);
                            symbol.SetComment(tagNameToDisplay);
                        }
                    }
                    this.mapPropertyValue["Comment_" + index.ToString()] = tagNameToDisplay;
                }
            }
            // Finally the raw value is stored under the edited property name. handled is never
            // cleared, so false comes only from the three TagName validations.
            this.mapPropertyValue[propertyName] = e.Value;
            return handled;
        }

        #region
        private void DisableCycleParameter(bool readOnly)
        {
            // Locks or unlocks the TagName_3 (Cycle) row; the TagName_3 entry is then read, so
            // mapPropertyValue must already hold it. Locking also clears the allocation of
            // secondary operand 2, which needs at least three secondary operands, while unlocking
            // leaves that operand as it is.
            SetExpandedPropertyReadOnly(readOnly, false, "TagName_3");
            string cycleParam = this.mapPropertyValue["TagName_3"].ToString();
            if (readOnly == true)
            {
                ((FBDDataClasses.FBRPULS)FunctionBlock).ListOfSecondryOperands[2].AllocationNumber = string.Empty;
            }
        }
        #endregion
    }
}
