/*
 * Builds and maintains the property grid for an advanced ramp function block. It registers
 * localized category names for up to three inputs, lays out basic, input, output, parameter and
 * data-setting properties, fills them with values read from the block and the symbol table, and
 * writes edits back to the block. Grid rows are tied together by numeric suffixes: parameter
 * operands are numbered from 1, and inputs continue the numbering after them.
 * InitPropertySheetGroupDisplayData fills mapCategory, which CreateProperties reads, and
 * SetPropertyDefValuesAndControls reads back values it has just stored in mapPropertyValue. Edits
 * go through UpdateFunctionBlockProperties, which validates basic settings, checks input
 * connections, updates parameters and symbols, then applies inversion, stopping at the first
 * failure.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using FBCommonInterfaces;
using FBD.CommonEnumerations;
using FBDDataClasses.BasicDrawing.FunctionalBlocks;
using FBDDataClasses.BasicDrawing.FunctionalBlocks.SpecialFunctionBlocks;
using FBDPropertySheetManager.Control;
using FBDPropertySheetManager.PropertyClassess;
using DevComponents.DotNetBar;
using WindLDR.DataClasses.Instructions.AdvancedInstructions;
using WindLDR.DialogManager;
using WindLDR.GlobalPropertySheetManager;
using WindLDR.GlobalPropertySheetManager.Controls;
using WindLDR.Globals.Enums;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Structures;
using WindLDR.Globals.Functions;
using WindLDR.CommonInterfaces.TagManager;
using System;

namespace FBDPropertySheetManager.PropertyClasses.SpecialFunctionBlocks
{
    /// <summary>
    /// Represents Advanced Ramp property sheet functionality
    /// </summary>
    public class AdvancedRAMPPropertySheet : FBDPropertySheetBase
    {
        /// <summary>
        /// Constructor 
        /// </summary>
        /// <param name="element"></param>
        /// <param name="tagManagerProvider"></param>
        /// <param name="symbolTable"></param>
        public AdvancedRAMPPropertySheet(IFunctionBlock element, ITagProvider tagManagerProvider, ISymbolTable symbolTable)
            : base(element, tagManagerProvider, symbolTable)
        {
            // Fixes the editable operand count for this block at one.
            noOfEditableOperands = 1;
        }

        #region Property
        /// <summary>
        /// Sets the property count
        /// </summary>
        public override void SetPropertyCount()
        {
            // The count is fixed at 23 whatever the value of FunctionBlock.Inputs.
            totalProperties = 23;
        }
        /// <summary>
        /// This function Initialize property of Advanced Ramp function block
        /// </summary>
        public override void InitPropertySheetGroupDisplayData()
        {
            string displayText = "", categoryIndex = "";
            int index = 1;
            index = 1;
            // Only input positions 1 to 3 receive a category. If FunctionBlock.Inputs is larger,
            // the later positions get no entry in mapCategory.
            for (; index <= FunctionBlock.Inputs; index++)
            {
                switch (index)
                {
                    case 1:
                        // The format strings contain no placeholder, so string.Format returns the
                        // resource key unchanged and the index argument has no effect. The entry
                        // is stored at index - 1, so mapCategory is zero-based like the input
                        // loops elsewhere.
                        displayText = string.Format("EXECUTION_INPUT_0", index.ToString());
                        categoryIndex = string.Format("EXECUTION_INPUT_0", index.ToString());
                        mapCategory.Add(index - 1, XMLResourceManager.Default.GetMLString(displayText, categoryIndex));
                        break;
                    case 2:
                        displayText = string.Format("INITIALIZATION_INPUT_0", index.ToString());
                        categoryIndex = string.Format("INITIALIZATION_INPUT_0", index.ToString());
                        mapCategory.Add(index - 1, XMLResourceManager.Default.GetMLString(displayText, categoryIndex));
                        break;
                    case 3:
                        displayText = string.Format("IDS_INTERRUPT_INPUT", index.ToString());
                        categoryIndex = string.Format("IDS_INTERRUPT_INPUT", index.ToString());
                        mapCategory.Add(index - 1, XMLResourceManager.Default.GetMLString(displayText, categoryIndex));
                        break;
                }

            }
          
        }
        /// <summary>
        /// Creates a list of instruction drop down items
        /// </summary>
        public override void CreateListOfInstructionDropDownItems()
        {
            // The block's own symbol is offered, with its block type as the value, only when the
            // sheet was opened for command 1306.
            if (commandID == 1306)
            {
                propertyInfo.Instrutions.Add(FunctionBlock.BlockSymbol, (int)FunctionBlock.FunctionBlockType);
            }
        }
        /// <summary>
        /// AdvRamp Properties:
        /// </summary>
        public override void CreateProperties()
        {
            string categoryHeader = string.Empty;
            string propertyKey = string.Empty;
            int index = 1;
            // commandID doubles as an FBType value. Only the ARAMP value gets the three parameter
            // register rows further down.
            FBType controlAsType = (FBType)commandID;

            //Basic Setting Category
            categoryBasicSetting = XMLResourceManager.Default.GetMLString("BASIC_SETTING_0", "Basic Setting");

            // CreateBasic setting
            base.AddInstTypeProperty();

            // add pulse output port number
            base.AddProperty("OperationType", "PULSE_OUTPUT_02", "Pulse Output Port Number",
                typeof(RepeatResultDropDown));

            // Adds the remaining basic-setting properties from the base class. Their defaults are
            // set by SetDefaultValuesOfBasicSettingProperties.
            CreateBasicSettingProperties();


            // Input Setting
            catetgoryDeviceSetting = XMLResourceManager.Default.GetMLString("INPUT_SETTINGS_0", "Input Settings");

            // index becomes 4, so the first input's DeviceAddress_ and Comment_ keys use suffix 4,
            // leaving suffixes 1 to 3 for the parameter rows. For example, inputs 0, 1 and 2 map
            // to DeviceAddress_4, DeviceAddress_5 and DeviceAddress_6.
            index = index + 3;
            for (int cntInputs = 0; cntInputs < FunctionBlock.Inputs; cntInputs++)
            {
                // When mapCategory has no entry for this input, TryGetValue leaves categoryHeader
                // at its default instead of throwing.
                mapCategory.TryGetValue(cntInputs, out categoryHeader);

                // Each input becomes one expandable row: the tag name is the parent, and the
                // device address, comment and inversion flag are its children.
                FBDExpandedProperty parentProperty = new FBDExpandedProperty(propertyInfo);

                propertyKey = Input + cntInputs.ToString();
                parentProperty.AddParentProperty(AddTagNameAsParentProperty(propertyKey, categoryHeader, parentProperty, typeof(FBDTextBoxWithButton), catetgoryDeviceSetting));

                propertyKey = "DeviceAddress_" + (cntInputs + index).ToString();
                parentProperty.AddChildProperty(base.AddDeviceAddressProperty(propertyKey, categoryHeader));

                propertyKey = "Comment_" + (cntInputs + index).ToString();
                parentProperty.AddChildProperty(base.AddCommentProperty(propertyKey, categoryHeader));

                // The inversion key uses the zero-based input index rather than the offset row
                // number. HandlePropertyValueChanged passes that suffix to SetInputInvertForBlock.
                propertyKey = InputInverted + cntInputs.ToString();
                parentProperty.AddChildProperty(AddInputInvertProperty(propertyKey, categoryHeader));

            }

            // Resets index so the parameter rows below are numbered 1, 2 and 3.
            index = 1;
            //Output Settings:
            categoryHeader = XMLResourceManager.Default.GetMLString("OUTPUT_SETTINGS_0", "Output Settings");
            AddOutPutInvertProperty(OutPutInverted, categoryHeader, "INVERTED_0", "Inverted", typeof(bool));

            //Parameters:
            categoryParameters = XMLResourceManager.Default.GetMLString("PARAMETERS_01", "Parameters");
            string CNTRLREG = XMLResourceManager.Default.GetMLString("CONTROL_REGISTER_01", "Control Register");
            string MNTRREG = XMLResourceManager.Default.GetMLString("MONITOR_REGISTER_01", "Monitor Register");
            string OPRTSTS = XMLResourceManager.Default.GetMLString("OPERATION_STATUS_01", "Operation Status");

            // Control register, monitor register and operation status become TagName_1, TagName_2
            // and TagName_3. UpdatedParameterData applies an extra last-digit check to suffixes
            // above 2, which is the operation status row.
            if (controlAsType == FBType.ARAMP)
            {

                categoryHeader = CNTRLREG;
                CreateCustomProperties(categoryHeader, "TagName_", index, categoryParameters);
                index++;

                categoryHeader = MNTRREG;
                CreateCustomProperties(categoryHeader, "TagName_", index, categoryParameters);
                index++;

                categoryHeader = OPRTSTS;
                CreateCustomProperties(categoryHeader, "TagName_", index, categoryParameters);
                index++;
            }

            // The data settings row is added for every command type and placed under the
            // parameters category.
            FBDExpandedProperty parentProperty1 = new FBDExpandedProperty(propertyInfo);
            propertyKey = "DataSettings";
            categoryHeader = XMLResourceManager.Default.GetMLString("DATA_SETTINGS_01", "Data Settings");
            parentProperty1.AddParentProperty(AddTagNameAsParentProperty(propertyKey, categoryHeader, parentProperty1, typeof(FBDTextBoxWithButton), categoryParameters));
        }
        /// <summary>
        /// Set property default values
        /// </summary>
        public override void SetPropertyDefValuesAndControls()
        {
            string propertyName;
            List<System.Windows.Forms.Control> lstControl;
            // Base-class defaults are filled before the block-specific values below.
            SetDefaultValuesOfBasicSettingProperties();

            //Populate the Property value Map with default values
            propertyInfo.ListOfRepeatResult.Clear();

            // Sets the items for Option Type Drop down list
            System.Windows.Forms.ComboBox cmbOptionType = new System.Windows.Forms.ComboBox();
            // The two pulse output choices are labelled with language-specific forms of Q0014 and
            // Q0015. The combo box only serves to build these two strings and is never placed on a
            // form.
            string Q0014 = GlobalFunctions.ConvertToLanguageSpecificAllocationNumber("Q0014");
            string Q0015 = GlobalFunctions.ConvertToLanguageSpecificAllocationNumber("Q0015");
            DevComponents.DotNetBar.ComboBoxItem cmItemQ0 = new DevComponents.DotNetBar.ComboBoxItem("1", "1 (" + Q0014 + ")");
            DevComponents.DotNetBar.ComboBoxItem cmItemQ1 = new DevComponents.DotNetBar.ComboBoxItem("2", "2 (" + Q0015 + ")");
            cmbOptionType.Items.Add(cmItemQ0);
            cmbOptionType.Items.Add(cmItemQ1);

            // ListOfRepeatResult holds the item strings in order, so position 0 is the first port
            // and position 1 the second. OutputNumber indexes into this list, and
            // UpdatedParameterData maps a chosen string back with IndexOf.
            foreach (object control in cmbOptionType.Items)
            {
                propertyInfo.ListOfRepeatResult.Add(control.ToString());
            }
            // This is a provisional default, replaced a few lines below once the block's stored
            // output number is read.
            mapPropertyValue["OperationType"] = propertyInfo.ListOfRepeatResult.First();

            //Group1 - Input Deatils
            string operandAllocationNumber = string.Empty;
            string inputAllocationNumber = string.Empty;
            for (int index = 0; index < FunctionBlock.Inputs; index++)
            {
                propertyName = Input + index.ToString();
                // The input's value is the block number connected to it, as reported by
                // GetBlockNumberForInput.
                operandAllocationNumber = GetBlockNumberForInput(index);
                mapPropertyValue[propertyName] = operandAllocationNumber;

                propertyName = InputInverted + index.ToString();
                mapPropertyValue[propertyName] = FunctionBlock.InputConnectors[index].IsInverted ? true : false;
            }
            //Group1 Output(Enable/Disable) Details
            mapPropertyValue[OutPut] = GetBlockNumberForOutPut(0);
            mapPropertyValue[OutPutInverted] = FunctionBlock.OutputConnectors[0].IsInverted ? true : false;
            // Throws InvalidCastException unless the block derives from FBPulseBase.
            FBPulseBase fBPulsePWM = (FBPulseBase)FunctionBlock;
            // OutputNumber must be 0 or 1 here. Any other value throws, because the list has
            // exactly two entries.
            mapPropertyValue["OperationType"] = propertyInfo.ListOfRepeatResult[fBPulsePWM.OutputNumber];

            //Group2- Parameter details
            int index1 = 0;
            string operandAllocationNumber1 = string.Empty;
            // Secondary operands become rows 1, 2, 3 and so on. index1 is incremented before use,
            // so numbering starts at 1 and carries on into the input loop.
            for (int listOpCount = 0; listOpCount < fBPulsePWM.ListOfSecondryOperands.Count; listOpCount++)
            {
                lstControl = new List<System.Windows.Forms.Control>();

                OperandStruct secondaryOperandStruc = fBPulsePWM.GetOperandStruct(listOpCount);
                index1++;
                propertyName = "DeviceAddress_" + index1.ToString();
                operandAllocationNumber1 = secondaryOperandStruc.AllocationNumber;
                CreateTextBoxControlAndSetPropertyValue(propertyName, operandAllocationNumber1, lstControl);

                // Reading mapPropertyValue right after the call relies on
                // CreateTextBoxControlAndSetPropertyValue having stored the value under
                // propertyName.
                string tagName = symbolTable.GetTagName(mapPropertyValue[propertyName].ToString());
                propertyName = "TagName_" + index1.ToString();
                // An operand with no tag name shows its allocation number as its tag. For example,
                // an address without a symbol gives a TagName_n equal to that address.
                tagName = tagName == string.Empty ? operandAllocationNumber1 : tagName;
                CreateTextBoxControlAndSetPropertyValue(propertyName, tagName, lstControl);

                // The comment is looked up by the tag name just stored, not by the address.
                string comment = symbolTable.GetComment(mapPropertyValue[propertyName].ToString());
                propertyName = "Comment_" + index1.ToString();
                CreateTextBoxControlAndSetPropertyValue(propertyName, comment, lstControl);

                // The row's three text boxes are grouped under its row number.
                mapColControls.Add(index1, lstControl);
            }

            // Input rows continue the numbering after the secondary operands. With three secondary
            // operands the first input becomes row 4, matching the DeviceAddress_4 key built in
            // CreateProperties.
            for (int inputCount = 1; inputCount <= FunctionBlock.Inputs; inputCount++)
            {
                index1++;

                string inputAllocationNumber1 = string.Empty;

                lstControl = new List<System.Windows.Forms.Control>();
                propertyName = "DeviceAddress_" + index1.ToString();
                // Reuses the block number stored for this input by the first loop, so that loop
                // must run first.
                inputAllocationNumber = Input + (inputCount - 1).ToString();
                inputAllocationNumber1 = mapPropertyValue[inputAllocationNumber].ToString();

                CreateTextBoxControlAndSetPropertyValue(propertyName, inputAllocationNumber1, lstControl);

                string tagName = symbolTable.GetTagName(mapPropertyValue[propertyName].ToString());
                // Input rows store their tag under the BlockNumber prefix with the same row
                // number.
                propertyName = BlockNumber + index1.ToString();
                tagName = tagName == string.Empty ? inputAllocationNumber1 : tagName;
                CreateTextBoxControlAndSetPropertyValue(propertyName, tagName, lstControl);

                string comment = symbolTable.GetComment(mapPropertyValue[propertyName].ToString());
                propertyName = "Comment_" + index1.ToString();
                CreateTextBoxControlAndSetPropertyValue(propertyName, comment, lstControl);

                mapColControls.Add(index1, lstControl);
            }
        }
        /// <summary>
        /// Change the value
        /// </summary>
        /// <param name="e"></param>
        public override bool HandlePropertyValueChanged(PropertySpecEventArgs e)
        {
            string propertyName = e.Property.Name;

            int instanceCount = 0;
            //Split index
            string[] tokens = propertyName.Split('_');

            // The suffix after the first underscore is the instance number, so a name ending in _2
            // gives 2. A name with no underscore or an empty suffix leaves 0, and a non-numeric
            // suffix makes Convert.ToInt32 throw FormatException.
            if (tokens.Length > 1 && tokens[1] != string.Empty)
            {
                instanceCount = Convert.ToInt32(tokens[1]);
            }
           // Inversion values are cast directly to bool, so these properties must carry bool
           // values. InputInverted is tested before OutPutInverted.
           if (propertyName.StartsWith(InputInverted))
            {
                SetInputInvertForBlock(instanceCount, (bool)e.Value);
            }
           else if (propertyName.StartsWith(OutPutInverted))
            {
                SetOutPutInvertForBlock(instanceCount, (bool)e.Value);
            }
            // Every property is recorded in mapPropertyValue, inverted or not, and the method
            // always returns true.
            mapPropertyValue[propertyName] = e.Value;
            return true;
        }
        /// <summary>
        /// Applies a parameter, tag, comment or pulse-output edit to the FBPulseBase block and the
        /// symbol table, then rebuilds the ramp table and notifies GetSymbolRef. It returns false
        /// only when operand validation or the operation-status digit check fails, and both happen
        /// before anything is written.
        /// </summary>
        private bool UpdatedParameterData(PropertySpecEventArgs e)
        {
            string propertyName = e.Property.Name;
            int instanceCount = 0;
            FBPulseBase fBPulse = (FBPulseBase)FunctionBlock;
            //Split index
            string[] tokens = propertyName.Split('_');

            if (tokens.Length > 1 && tokens[1] != string.Empty)
            {
                instanceCount = Convert.ToInt32(tokens[1]);
            }

            EnumDataTypes enumDataType = EnumDataTypes.NoDataType;
            bool isValid = true;
            // The branch is chosen from the currentPropertyName field, while the row number comes
            // from e.Property.Name.
            if (currentPropertyName.StartsWith("TagName_") && instanceCount > 0)
            {
                int operandValueIndex = -1;// true by default search all operands for repeated operands
                List<int> repeatedOperandValueIndex = null;
                if (!HelperFunctions.ValidateOperands(instructionName, commandID.ToString(), enumDataType, true, e.Value.ToString(), instanceCount + 1, false, operandValueIndex, ref repeatedOperandValueIndex))
                {
                    return false;
                }
                // Rows above 2 (the operation status row) accept a non-empty address only if its
                // numeric value ends in 0. An empty value skips this check.
                if (instanceCount > 2 && e.Value.ToString().Length > 0 && !CheckForPulsPwmLeastDigitAllocationForOperationStatus(e.Value.ToString()))
                {
                    HelperFunctions.ShowError(16, string.Empty, string.Empty);
                    return false;
                }
                // Operand structs are zero-based, so row n writes operand n - 1. Both the tag name
                // and the device address take the new value.
                fBPulse.SetOperandStructValue(instanceCount - 1, e.Value.ToString());
                mapPropertyValue["TagName_" + instanceCount] = e.Value;
                mapPropertyValue["DeviceAddress_" + instanceCount] = e.Value;
                isTagSymbol = true;
                UpdateTagNameChangeFlag(instanceCount, isTagSymbol);
            }
            string comment = string.Empty;
            if (currentPropertyName.StartsWith("Comment_") || currentPropertyName.StartsWith("TagName_"))
            {
                if (instanceCount > 0)
                {
                    List<string> operandAllocationValueMap = new List<string>();
                    mapPropertyValue[currentPropertyName] = e.Value;
                    string oldComment = mapPropertyValue["Comment_" + instanceCount].ToString();

                    //If the symbol is a User symbol(isTagSymbol is true value) or a Auto Generated Symbol (isTagSymbol is false value)
                    isTagSymbol = true;

                    string strAllocNumber = string.Empty;
                    UpdateTagNameChangeFlag(instanceCount, isTagSymbol);

                    string operandAllocationValue = string.Empty;
                    // Uses the address held by the block's operand when one exists at that
                    // position, and otherwise falls back to the DeviceAddress_ row value.
                    if (fBPulse.GetOperandStruct(instanceCount - 1) != null)
                    {
                        operandAllocationValue = fBPulse.GetOperandStruct(instanceCount - 1).AllocationNumber;
                    }
                    else
                    {
                        operandAllocationValue = mapPropertyValue["DeviceAddress_" + instanceCount].ToString();
                    }
                    if (!isTagSymbol)
                    {
                        tagManager.AddNewSymbol(-1, operandAllocationValue, string.Empty, operandAllocationValue, true, 2, EnumOperandFieldType.AUTO_GENERATED);
                    }
                    // Registers the address as a symbol name, so GetSymbolFromTagName can find it
                    // on the next line.
                    symbolTable.CheckAndAdd(operandAllocationValue);
                    ISymbol isym = symbolTable.GetSymbolFromTagName(operandAllocationValue);
                    comment = mapPropertyValue["Comment_" + instanceCount].ToString();
                    // When the tag name changed, a permanent symbol's own comment wins, and any
                    // other tag-name edit clears the comment. A comment edit keeps the value just
                    // stored for this row.
                    if (isym != null && isym.GetSymbolType() == EnumOperandFieldType.PERMANENT && currentPropertyName.StartsWith("TagName_"))
                    {
                        comment = isym.GetComment();
                    }
                    else if (!currentPropertyName.StartsWith("Comment_"))
                    {
                        comment = string.Empty;
                    }

                    // The symbol is created or updated only when there is a comment to store or a
                    // symbol already exists. It is then marked used and given the chosen comment.
                    if (!string.IsNullOrEmpty(comment) || isym != null)
                    {
                        ISymbol symbol = HelperFunctions.CheckAndAddNewSymbol(symbolTable, operandAllocationValue, operandAllocationValue, comment, true);
                        if (symbol != null)
                        {
                            int id = symbol.GetSymbolId();
                            symbol.SetIsUsed(true);
                            symbol.SetComment(comment);
                        }
                    }

                    if (currentPropertyName.StartsWith("TagName_"))
                    {
                        symbolTable.CheckAndAdd(operandAllocationValue);
                    }
                    mapPropertyValue["Comment_" + instanceCount] = comment;
                }
            }
            if (e.Property.Name == "OperationType")
            {
                // Maps the chosen label back to its list position. IndexOf gives -1 for a label
                // that is not in the list.
                fBPulse.OutputNumber = propertyInfo.ListOfRepeatResult.IndexOf(e.Value.ToString());
            }
            // The ramp table is resized to the current step count after every edit, not only after
            // step-count edits.
            UpdateTampTableSettingList(fBPulse);
            mapPropertyValue[propertyName] = e.Value;
            // Secondary operands are appended to symbolRefSource on every call, then passed to the
            // GetSymbolRef callback when one is attached.
            symbolRefSource.AddRange(fBPulse.ListOfSecondryOperands);


            if (GetSymbolRef != null)
            {
                GetSymbolRef(symbolRefSource, commandID, enumDataType);
            }
            // isValid is never changed, so reaching this line always returns true.
            return isValid;
        }
        /// <summary>
        /// Adds the ARAMP tamplate table setting list
        /// </summary>
        /// <param name="currentFB"></param>
        private void UpdateTampTableSettingList(IFunctionBlock currentFB)
        {
            // Throws InvalidCastException unless the block is an FBARAMP.
            SortedList<int, RampTableSetting> rampTableSettingList = ((FBARAMP)currentFB).ARAMPConfigurationData.GetRampTableSettingList();
            SortedList<int, RampTableSetting> rampTableSettingList_new = new SortedList<int, RampTableSetting>();
            int maxNoOfSteps = ((FBARAMP)currentFB).ARAMPConfigurationData.NoOfSteps;
            // Rebuilds the table with exactly the keys 1 to NoOfSteps. Existing steps keep their
            // settings, missing steps get a new default RampTableSetting, and keys outside the
            // range are dropped. For example, keys {1, 2, 5} with NoOfSteps 3 give {1, 2, new 3},
            // and NoOfSteps 0 or less gives an empty table.
            for (int stepCnt = 1; stepCnt <= maxNoOfSteps; stepCnt++)
            {
                if (rampTableSettingList.ContainsKey(stepCnt))
                {
                    rampTableSettingList.TryGetValue(stepCnt, out RampTableSetting tampTableSetting);
                    rampTableSettingList_new.Add(stepCnt, tampTableSetting);
                }
                else
                {
                    RampTableSetting rampTableSetting = new RampTableSetting();
                    rampTableSettingList_new.Add(stepCnt, rampTableSetting);
                }
            }
            ((FBARAMP)currentFB).ARAMPConfigurationData.SetRampTableSettingList(rampTableSettingList_new);
        }

        /// <summary>
        /// Update the functionblock object with the grid data
        /// </summary>
        public override bool UpdateFunctionBlockProperties(PropertySpecEventArgs e)
        {
            // The steps run in order: basic settings, then input connection rules, then parameter
            // and symbol data, and only then inversion handling. The first failing step returns
            // false, and later steps do not run.
            if (!UpdateAndValidateOperandStructureForBasicSettings(e))
            {
                return false;
            }
            if (!IsConnectorAllowedForFunctionBlock(e))
                return false;

            // To Handle parameter Data...
            if (!UpdatedParameterData(e))
                return false;
            // Its result is not checked because it always returns true.
            HandlePropertyValueChanged(e);
            return true;
        }
        /// <summary>
        /// CheckForPulsPwmLeastDigitAllocation
        /// </summary>
        /// <param name="allocationNumber"></param>
        /// <returns></returns>
        private bool CheckForPulsPwmLeastDigitAllocationForOperationStatus(string allocationNumber)
        {
            int reminder;
            // Only the first entry, 0, can make the check pass. A remainder of division by 10 lies
            // between -9 and 9, 5 sits at position 1, and the larger entries never match.
            int[] stepSeasonJumpSpan = { 0, 5, 10, 15, 20, 25, 30, 35, 40, 45 };

            // For example, 120 leaves remainder 0, found at position 0, so the check is true. 125
            // leaves 5 at position 1, so it is false, and 123 leaves 3, which is not found (-1),
            // so it is also false. A negative value gives a negative remainder, which is not in
            // the array.
            Math.DivRem(GlobalFunctions.GetAllocationNumberValue(allocationNumber), 10, out reminder);

            return (Array.LastIndexOf(stepSeasonJumpSpan, reminder) == 0);
        }

        /// <summary>
        /// To check functionblock connection allowed or not
        /// </summary>
        /// <returns></returns>
        private bool IsConnectorAllowedForFunctionBlock(PropertySpecEventArgs e)
        {
            string propertyName = e.Property.Name;
            int listIndex = 0;
            //Split index
            string[] tokens = propertyName.Split('_');

            if (tokens.Length > 1 && tokens[1] != string.Empty)
            {
                listIndex = Convert.ToInt32(tokens[1]);
            }
            // Only input properties are checked here; every other property passes.
            if (propertyName.StartsWith(Input))
            {
                string allocationNumber = e.Value.ToString();
                bool blnValue = false;
                // The input with suffix 0, or with no suffix, accepts any operand that passes
                // UpdatedAndValidatedInputOutput, except a comment type. On failure, error 1 is
                // shown with the address and the instruction name.
                if (listIndex == 0)
                {
                    EnumOperandTypes operandType = GlobalFunctions.GetOperandType(allocationNumber);
                    if (UpdatedAndValidatedInputOutput(e) && operandType != EnumOperandTypes.COMMENT)
                    {
                        mapPropertyValue[e.Property.Name] = allocationNumber;
                        blnValue = true;
                    }
                    else
                    {
                        HelperFunctions.ShowError(1, allocationNumber, instructionName);
                        blnValue = false;
                    }
                }
                else if (allocationNumber == string.Empty || IsFunctionBlocksConnectionSuported(e, allocationNumber))
                {
                    blnValue = true;
                }
                if (blnValue)
                {
                    // UpdatedAndValidatedInputOutput runs again for every accepted input, so for
                    // suffix 0 it runs twice.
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
        /// Check function block connecting to valid operand type or not
        /// </summary>
        /// <param name="e"></param>
        /// <param name="allocationNumber"></param>
        /// <returns></returns>
        private bool IsFunctionBlocksConnectionSuported(PropertySpecEventArgs e, string allocationNumber)
        {
            // To Identify the operand type
            EnumOperandTypes tempOperandType = GlobalFunctions.GetOperandType(allocationNumber);
            // The operand type is decided from the address text alone. Suffix 1 accepts input
            // bits, bits and step status, suffix 2 accepts input bits and bits, and any other
            // suffix passes. A rejected type shows error 1 and returns false.
            string propertyName = e.Property.Name;
            int instanceCount = 0;
            //Split index
            string[] tokens = propertyName.Split('_');

            if (tokens.Length > 1 && tokens[1] != string.Empty)
            {
                instanceCount = Convert.ToInt32(tokens[1]);
            }

            if (propertyName.StartsWith(Input))
            {
                switch (instanceCount)
                {
                    case 1:
                        {
                            //Group 1 [EXECUTION_INPUT] allow only b,nothing else
                            if ((tempOperandType == EnumOperandTypes.INPUTBIT) ||
                                (tempOperandType == EnumOperandTypes.Bit) ||
                                (tempOperandType == EnumOperandTypes.STEPSTATUS))
                            {
                                return true;
                            }
                            else
                            {
                                HelperFunctions.ShowError(1, allocationNumber, instructionName);
                                return false;
                            }
                        }
                    // Same rule as suffix 1, except that step status is not accepted.
                    case 2:
                        {
                            if ((tempOperandType == EnumOperandTypes.INPUTBIT) ||
                                (tempOperandType == EnumOperandTypes.Bit))
                            {
                                return true;
                            }
                            else
                            {
                                HelperFunctions.ShowError(1, allocationNumber, instructionName);
                                return false;
                            }
                        }
                    default:
                        return true;
                }
            }
            return true;
        }
        #endregion Property
    }
}
