/*
 * Builds and maintains the property-grid entries for a pulse-output function block of type PWM or
 * PULS. Setup runs in steps: input categories are mapped, then properties are created under tag
 * names whose numeric suffix is a row number, then default values and per-row controls are filled
 * from the block, its connectors and the symbol table. In CreateProperties, rows 1 and 2 hold the
 * two parameter tag names and input rows start at 3. Edits go through
 * UpdateFunctionBlockProperties. It runs the basic-setting, input-connection and parameter checks
 * in that order, and only then records the value.
 */
namespace FBDPropertySheetManager.PropertyClasses.SpecialFunctionBlocks
{
    #region Using Directives
    using Control;
    using FBCommonInterfaces;
    using FBD.CommonEnumerations;
    using FBDDataClasses.BasicDrawing.FunctionalBlocks.SpecialFunctionBlocks;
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
    #endregion Using Directives

    ///<summary>
    /// It holds the properties of Pulse Output function blocks.
    /// </summary>
    public class PulseOutputPropertySheet : FBDPropertySheetBase
    {
        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="PulseOutputPropertySheet"/> class.
        /// </summary>
        /// <param name="element">An object of PulseOutput.</param>
        /// <param name="tagManagerProvider">provides the tag manager interface.</param>
        public PulseOutputPropertySheet(IFunctionBlock element, ITagProvider tagManagerProvider, ISymbolTable symbolTable)
            : base(element, tagManagerProvider, symbolTable)
        {
            this.noOfEditableOperands = 1;
        }
        #endregion Constructors

        #region Methods
        /// <summary>
        /// Sets the property count.
        /// </summary>
        public override void SetPropertyCount()
        {
            this.totalProperties = 18;
        }

        /// <summary>
        /// Inits the property sheet group display data.
        /// </summary>
        public override void InitPropertySheetGroupDisplayData()
        {
            string resxKey = string.Empty;
            string defMsg = string.Empty;
            int i = 1;

            // Walks the inputs from 1. Input 1 gets the execution-input label under key 0, and
            // input 2 gets the initialization-input label under key 1 and ends the loop. At most
            // two categories are mapped, however many inputs the block has, and none when it has
            // no inputs.
            for (i = 1; i <= this.FunctionBlock.Inputs; i++)
            {
                if (i.Equals(2))
                {
                    // The resource key is also passed as the fallback text to GetMLString.
                    resxKey = string.Format("INITIALIZATION_INPUT_0", i.ToString());
                    defMsg = string.Format("INITIALIZATION_INPUT_0", i.ToString());
                    this.mapCategory.Add(i - 1, XMLResourceManager.Default.GetMLString(resxKey, defMsg));
                    break;
                }
                else
                {
                    resxKey = string.Format("EXECUTION_INPUT_0", i.ToString());
                    defMsg = string.Format("EXECUTION_INPUT_0", i.ToString());
                    this.mapCategory.Add(i - 1, XMLResourceManager.Default.GetMLString(resxKey, defMsg));
                }
            }
        }

        /// <summary>
        /// Creates the list of instruction drop down items.
        /// </summary>
        public override void CreateListOfInstructionDropDownItems()
        {
            // commandID is read as the block type. Only PWM and PULS add an entry, pairing the
            // block's own symbol with its numeric type, so any other type leaves the instruction
            // list unchanged.
            FBType type = (FBType)this.commandID;
            switch (type)
            {
                case FBType.PWM:
                case FBType.PULS:
                    this.propertyInfo.Instrutions.Add(this.FunctionBlock.BlockSymbol, (int)this.FunctionBlock.FunctionBlockType);
                    break;
            }
        }

        /// <summary>
        /// Creates the properties.
        /// </summary>
        public override void CreateProperties()
        {
            string parentCategory = string.Empty;
            string tagName = string.Empty;
            int catValue = 1;
            FBType type = (FBType)this.commandID;

            this.categoryBasicSetting = XMLResourceManager.Default.GetMLString("BASIC_SETTING_0", "Basic Setting");

            //// Inst Type Property
            this.AddInstTypeProperty();

            ////Add PropSpec for OperationType
            this.AddProperty("OperationType", "PULSE_OUTPUT_02", "Pulse Output Port Number", typeof(RepeatResultDropDown));
            //// Basic Settings Properties
            this.CreateBasicSettingProperties();
            // catValue becomes 3, the first row number used for input properties; rows 1 and 2 are
            // left for the control-register and operation-status tag names created under
            // Parameters. For example, input 0 gets DeviceAddress_3 and Comment_3, and input 1
            // gets DeviceAddress_4 and Comment_4.
            catValue = catValue + 2;

            #region Input

            this.catetgoryDeviceSetting = XMLResourceManager.Default.GetMLString("INPUT_SETTINGS_0", "Input Settings");
            for (int inputNumber = 0; inputNumber < this.FunctionBlock.Inputs; inputNumber++)
            {
                // Looks up the category label that InitPropertySheetGroupDisplayData mapped for
                // this zero-based input index: 0 is the execution label and 1 is the
                // initialization label.
                this.mapCategory.TryGetValue(inputNumber, out parentCategory);
                FBDExpandedProperty expandablePropertyForInput = new FBDExpandedProperty(this.propertyInfo);
                // The input and inverted tag names use the zero-based input index, while the
                // device address and comment use the offset row number, so one expandable entry
                // mixes both numbering schemes.
                tagName = Input + inputNumber.ToString();
                expandablePropertyForInput.AddParentProperty(this.AddTagNameAsParentProperty(tagName, parentCategory, expandablePropertyForInput, typeof(FBDTextBoxWithButton), this.catetgoryDeviceSetting));
                tagName = "DeviceAddress_" + (inputNumber + catValue).ToString();
                expandablePropertyForInput.AddChildProperty(this.AddDeviceAddressProperty(tagName, parentCategory));
                tagName = "Comment_" + (inputNumber + catValue).ToString();
                expandablePropertyForInput.AddChildProperty(this.AddCommentProperty(tagName, parentCategory));
                tagName = InputInverted + inputNumber.ToString();
                expandablePropertyForInput.AddChildProperty(AddInputInvertProperty(tagName, parentCategory));
            }
            // Reset so the parameter rows below are numbered from 1.
            catValue = 1;
            #endregion Input
            #region Output
            parentCategory = XMLResourceManager.Default.GetMLString("OUTPUT_SETTINGS_0", "Output Settings");
            AddOutPutInvertProperty(OutPutInverted, parentCategory, "INVERTED_0", "Inverted", typeof(bool));
            #endregion Output

            #region Parameters
            this.categoryParameters = XMLResourceManager.Default.GetMLString("PARAMETERS_01", "Parameters");
            string tagParentCategory = XMLResourceManager.Default.GetMLString("CONTROL_REGISTER_01", "Control Register");
            string defCategory = XMLResourceManager.Default.GetMLString("OPERATION_STATUS_01", "Operation Status");

            // Only PWM and PULS get the two parameter rows: TagName_1 under Control Register and
            // TagName_2 under Operation Status. UpdatedParameterData acts only on these two names.
            if (type == FBType.PWM || type == FBType.PULS)
            {
                parentCategory = tagParentCategory;
                this.CreateCustomProperties(parentCategory, "TagName_", catValue, this.categoryParameters);
                catValue++;

                parentCategory = defCategory;
                this.CreateCustomProperties(parentCategory, "TagName_", catValue, this.categoryParameters);
                catValue++;
            }

            // The data-settings entry is added as an expandable parent, with no child properties
            // attached in this method.
            FBDExpandedProperty arrayParameterExpandableProperty = new FBDExpandedProperty(this.propertyInfo);
            tagName = "DataSettings";
            string categorySettings = XMLResourceManager.Default.GetMLString("DATA_SETTINGS_01", "Data Settings");
            arrayParameterExpandableProperty.AddParentProperty(this.AddTagNameAsParentProperty(tagName, categorySettings, arrayParameterExpandableProperty, typeof(FBDTextBoxWithButton), this.categoryParameters));

            #endregion Parameters
        }

        /// <summary>
        /// Sets the property def values and controls.
        /// </summary>
        public override void SetPropertyDefValuesAndControls()
        {
            this.SetDefaultValuesOfBasicSettingProperties();

            FBType type = (FBType)this.commandID;
            string instruction = string.Empty;
            string addresmsg1 = string.Empty;
            string addresmsg2 = string.Empty;
            string addresmsg3 = string.Empty;
            // The list is cleared first so that calling this again does not pile up repeated port
            // entries.
            this.propertyInfo.ListOfRepeatResult.Clear();
            XMLResourceManager resource = XMLResourceManager.Default;
            // The combo box only collects the four port labels; its items are copied into
            // ListOfRepeatResult below.
            ComboBox tempComboBox = new ComboBox();
            switch (type)
            {
                case FBType.PWM:
                    instruction = resource.GetMLString("Cmb_InstType_PWM1");
                    // Keeps the second and third space-separated words of the resource string,
                    // joined by a space. Each of these resource strings needs at least three
                    // words, or the indexing throws.
                    tempComboBox.Items.Add(instruction.Split(new char[] { ' ', ' ' })[1] + " " + instruction.Split(new char[] { ' ', ' ' })[2]);
                    addresmsg1 = resource.GetMLString("Cmb_InstType_PWM2");
                    tempComboBox.Items.Add(addresmsg1.Split(new char[] { ' ', ' ' })[1] + " " + addresmsg1.Split(new char[] { ' ', ' ' })[2]);
                    addresmsg2 = resource.GetMLString("Cmb_InstType_PWM3");
                    tempComboBox.Items.Add(addresmsg2.Split(new char[] { ' ', ' ' })[1] + " " + addresmsg2.Split(new char[] { ' ', ' ' })[2]);
                    addresmsg3 = resource.GetMLString("Cmb_InstType_PWM4");
                    tempComboBox.Items.Add(addresmsg3.Split(new char[] { ' ', ' ' })[1] + " " + addresmsg3.Split(new char[] { ' ', ' ' })[2]);
                    break;

                case FBType.PULS:
                    // Each block type reads the port names of its own resource strings, four of
                    // them.
                    instruction = resource.GetMLString("Cmb_InstType_PULS1");
                    tempComboBox.Items.Add(instruction.Split(new char[] { ' ', ' ' })[1] + " " + instruction.Split(new char[] { ' ', ' ' })[2]);
                    addresmsg1 = resource.GetMLString("Cmb_InstType_PULS2");
                    tempComboBox.Items.Add(addresmsg1.Split(new char[] { ' ', ' ' })[1] + " " + addresmsg1.Split(new char[] { ' ', ' ' })[2]);
                    addresmsg2 = resource.GetMLString("Cmb_InstType_PULS3");
                    tempComboBox.Items.Add(addresmsg2.Split(new char[] { ' ', ' ' })[1] + " " + addresmsg2.Split(new char[] { ' ', ' ' })[2]);
                    addresmsg3 = resource.GetMLString("Cmb_InstType_PULS4");
                    tempComboBox.Items.Add(addresmsg3.Split(new char[] { ' ', ' ' })[1] + " " + addresmsg3.Split(new char[] { ' ', ' ' })[2]);
                    break;
            }

            foreach (var item in tempComboBox.Items)
            {
                this.propertyInfo.ListOfRepeatResult.Add(item.ToString());
            }

            // The first port is the provisional selection, replaced below by the entry that
            // matches the block's own output number. First needs a non-empty list, which only the
            // PWM and PULS cases fill.
            this.mapPropertyValue["OperationType"] = this.propertyInfo.ListOfRepeatResult.First();

            string tagName = string.Empty;
            string blockNo = string.Empty;
            string value = string.Empty;

            // Seeds each input's value with its connected block number and its inverted flag,
            // keyed by the zero-based input index.
            for (int colIndex = 0; colIndex < this.FunctionBlock.Inputs; colIndex++)
            {
                tagName = Input + colIndex.ToString();
                blockNo = this.GetBlockNumberForInput(colIndex);
                this.mapPropertyValue[tagName] = blockNo;
                tagName = InputInverted + colIndex.ToString();
                this.mapPropertyValue[tagName] = this.FunctionBlock.InputConnectors[colIndex].IsInverted ? true : false;
            }

            // Only output connector 0 is read; the block is handled as having a single output.
            this.mapPropertyValue[OutPut] = this.GetBlockNumberForOutPut(0);
            this.mapPropertyValue[OutPutInverted] = this.FunctionBlock.OutputConnectors[0].IsInverted ? true : false;

            FBPulseBase pulseBaseObject = (FBPulseBase)this.FunctionBlock;
            // OutputNumber indexes the four port labels, so it must lie in 0 to 3. For example,
            // OutputNumber 2 selects the label built from the third resource string.
            this.mapPropertyValue["OperationType"] = this.propertyInfo.ListOfRepeatResult[pulseBaseObject.OutputNumber];

            // rowNumber carries across both loops below. Secondary operands take rows 1 to N and
            // the inputs continue from N+1, so with two secondary operands the inputs land on rows
            // 3 and 4, matching the names built in CreateProperties.
            int rowNumber = 0;
            string operandStruct = string.Empty;
            switch (pulseBaseObject.FunctionBlockType)
            {
                case FBType.PWM:
                case FBType.PULS:
                    for (int i = 0; i < pulseBaseObject.ListOfSecondryOperands.Count; i++)
                    {
                        List<Control> columnControlCollection = new List<Control>();
                        OperandStruct secondOperand = pulseBaseObject.GetOperandStruct(i);
                        rowNumber = rowNumber + 1;
                        tagName = "DeviceAddress_" + rowNumber.ToString();
                        operandStruct = secondOperand.AllocationNumber;
                        this.CreateTextBoxControlAndSetPropertyValue(tagName, operandStruct, columnControlCollection);
                        // The tag name is looked up from the device address just stored. When the
                        // symbol table returns empty, the raw allocation number is shown instead.
                        string tempTagName = symbolTable.GetTagName(this.mapPropertyValue[tagName].ToString());
                        tagName = "TagName_" + rowNumber.ToString();
                        tempTagName = tempTagName == string.Empty ? operandStruct : tempTagName;
                        this.CreateTextBoxControlAndSetPropertyValue(tagName, tempTagName, columnControlCollection);

                        // The comment is looked up by the displayed tag name, which may be the
                        // allocation number itself.
                        string comment = symbolTable.GetComment(this.mapPropertyValue[tagName].ToString());
                        tagName = "Comment_" + rowNumber.ToString();
                        this.CreateTextBoxControlAndSetPropertyValue(tagName, comment, columnControlCollection);

                        this.mapColControls.Add(rowNumber, columnControlCollection);
                    }
                    break;
            }

            for (int colIndex = 1; colIndex <= this.FunctionBlock.Inputs; colIndex++)
            {
                rowNumber = rowNumber + 1;
                string allocaNumb = string.Empty;
                List<Control> columnControlCollection = new List<Control>();
                tagName = "DeviceAddress_" + rowNumber.ToString();
                value = Input + (colIndex - 1).ToString();
                // Reuses the block number that the first loop stored under the input's zero-based
                // key, so that loop must run first.
                allocaNumb = this.mapPropertyValue[value].ToString();
                this.CreateTextBoxControlAndSetPropertyValue(tagName, allocaNumb, columnControlCollection);

                string comboTagName = symbolTable.GetTagName(mapPropertyValue[tagName].ToString());
                // Input rows use the BlockNumber prefix for their tag-name column instead of
                // TagName_, so they stay apart from the parameter rows.
                tagName = BlockNumber + rowNumber.ToString();
                comboTagName = comboTagName == string.Empty ? allocaNumb : comboTagName;
                this.CreateTextBoxControlAndSetPropertyValue(tagName, comboTagName, columnControlCollection);


                string comment = symbolTable.GetComment(this.mapPropertyValue[tagName].ToString());
                tagName = "Comment_" + rowNumber.ToString();
                this.CreateTextBoxControlAndSetPropertyValue(tagName, comment, columnControlCollection);

                #region Device Property Controls
                this.mapColControls.Add(rowNumber, columnControlCollection);
                #endregion Device Property Controls
            }
        }


        /// <summary>
        /// Handles the value of the property changed.
        /// </summary>
        /// <param name="e">An object of property spec event arguments.</param>
        ///<returns>True/ False</returns>
        public override bool HandlePropertyValueChanged(PropertySpecEventArgs e)
        {
            string propertyName = e.Property.Name;
            int rowIndex = 0;
            // The row index is the text after the first underscore; for example, Comment_4 gives
            // 4. A name with no underscore gives 0, and a non-numeric suffix makes ToInt32 throw.
            string[] textArr = propertyName.Split(new char[] { '_' });
            if (textArr.Length > 1 && textArr[1] != string.Empty)
            {
                rowIndex = System.Convert.ToInt32(textArr[1]);
            }
            // Inverted flags are pushed to the block's connectors; all other properties are only
            // stored.
            if (propertyName.StartsWith(InputInverted))
            {
                this.SetInputInvertForBlock(rowIndex, (bool)e.Value);
            }
            else if (propertyName.StartsWith(OutPutInverted))
            {
                this.SetOutPutInvertForBlock(rowIndex, (bool)e.Value);
            }

            // Every property, the inverted flags included, is recorded in the value map, and the
            // method always reports success.
            this.mapPropertyValue[propertyName] = e.Value;
            return true;
        }

        /// <summary>
        /// Runs the three checks in order and stops at the first failure. A rejected value
        /// therefore never reaches HandlePropertyValueChanged and is not stored in the value map.
        /// </summary>
        public override bool UpdateFunctionBlockProperties(PropertySpecEventArgs e)
        {
            if (!this.UpdateAndValidateOperandStructureForBasicSettings(e))
            {
                return false;
            }

            if (!IsConnectorAllowedForFunctionBlock(e))
            {
                return false;
            }

            if (!this.UpdatedParameterData(e))
            {
                return false;
            }

            this.HandlePropertyValueChanged(e);
            return true;
        }

        /// <summary>
        /// Puts an edit of the control register (TagName_1) or the operation status (TagName_2)
        /// into the block's first or second parameter operand; the operation status must lie on
        /// a multiple of ten. Other properties pass unchanged.
        /// </summary>
        private bool UpdatedParameterData(PropertySpecEventArgs e)
        {
            string propertyName = e.Property.Name;
            if (propertyName != "TagName_1" && propertyName != "TagName_2")
            {
                return true;
            }
            // TagName_1 gives row 1 and TagName_2 gives row 2. The value is validated as a Word
            // operand, with row + 1 passed to the validator.
            int rowIndex = System.Convert.ToInt32(propertyName.Split('_')[1]);
            List<int> repeatedOperands = null;
            if (!HelperFunctions.ValidateOperands(instructionName, commandID.ToString(), EnumDataTypes.Word, true, e.Value.ToString(), rowIndex + 1, false, -1, ref repeatedOperands))
            {
                return false;
            }
            // Only the operation-status row is checked, and an empty value skips the check. For
            // example, an allocation value of 40 passes, while 45 fails with
            // LEAST_ALLOCATION_NUMBER_ZERO.
            if (rowIndex == 2 && e.Value.ToString().Length > 0 && !CheckForPulsPwmLeastDigitAllocationForOperationStatus(e.Value.ToString()))
            {
                HelperFunctions.ShowError(WLRNV4CommonDialog.Functions.CommonErrorCodes.LEAST_ALLOCATION_NUMBER_ZERO, string.Empty, string.Empty);
                return false;
            }
            // Rows are one-based while operand slots are zero-based, so TagName_1 writes operand 0
            // and TagName_2 writes operand 1. The matching DeviceAddress_ entry is updated at the
            // same time.
            this.FunctionBlock.SetOperandStructValue(rowIndex - 1, e.Value.ToString());
            this.mapPropertyValue["DeviceAddress_" + rowIndex.ToString()] = e.Value;
            return true;
        }

        /// <summary>
        /// Check for least digit in allocation number while entering Operator status
        /// </summary>
        /// <param name="allocationNumber"></param>
        /// <returns>True / False</returns>
        private bool CheckForPulsPwmLeastDigitAllocationForOperationStatus(string allocationNumber)
        {
            // DivRem returns the remainder through the out variable, named result here, and the
            // quotient is discarded. For example, 120 leaves remainder 0 and returns true, while
            // 125 leaves 5 and returns false.
            Math.DivRem(allocationNumber.GetAllocationNumberValue(), 10, out int result);
            return result == 0;
        }

        /// <summary>
        /// Applies only to input properties; other names pass unchanged. Input 0 must validate and
        /// must not be a constant. Other inputs accept an empty value or an operand type that
        /// IsFunctionBlocksConnectionSuported allows. An accepted value then goes through
        /// UpdatedAndValidatedInputOutput before the method returns true.
        /// </summary>
        private bool IsConnectorAllowedForFunctionBlock(PropertySpecEventArgs e)
        {
            string propertyName = e.Property.Name;
            int rowIndex = 0;
            string[] textArr = propertyName.Split(new char[] { '_' });
            if (textArr.Length > 1 && textArr[1] != string.Empty)
            {
                rowIndex = System.Convert.ToInt32(textArr[1]);
            }
            if (propertyName.StartsWith(Input))
            {
                string allocationNumber = e.Value.ToString();
                bool result = false;


                // For input 0 the error is shown here on rejection; for other inputs, any error
                // comes from IsFunctionBlocksConnectionSuported.
                if (rowIndex == 0)
                {
                    EnumOperandTypes operandType = allocationNumber.GetOperandType();
                    if (this.UpdatedAndValidatedInputOutput(e) && operandType != EnumOperandTypes.Constant)
                    {
                        this.mapPropertyValue[e.Property.Name] = allocationNumber;
                        result = true;
                    }
                    else
                    {
                        HelperFunctions.ShowError(1, allocationNumber, this.instructionName);
                        result = false;
                    }
                }
                else
                {
                    // An empty value is accepted for inputs other than 0, so those inputs can be
                    // cleared.
                    if (allocationNumber == string.Empty || this.IsFunctionBlocksConnectionSuported(e, allocationNumber))
                    {
                        result = true;
                    }
                }

                if (result)
                {
                    if (!this.UpdatedAndValidatedInputOutput(e))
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
        /// Only input index 1 is restricted, to InputRelay, M_RELAY and CURRENTCYCLESTATE operands.
        /// Any other operand type there shows an error and is refused, and every other property or
        /// index is allowed.
        /// </summary>
        private bool IsFunctionBlocksConnectionSuported(PropertySpecEventArgs e, string allocationNumber)
        {
            EnumOperandTypes operandType = allocationNumber.GetOperandType();

            string propertyName = e.Property.Name;
            int rowIndex = 0;
            string[] textArr = propertyName.Split(new char[] { '_' });
            if (textArr.Length > 1 && textArr[1] != string.Empty)
            {
                rowIndex = System.Convert.ToInt32(textArr[1]);
            }

            if (propertyName.StartsWith(Input) && rowIndex == 1)
            {
                switch (operandType)
                {
                    case EnumOperandTypes.InputRelay:
                    case EnumOperandTypes.M_RELAY:
                    case EnumOperandTypes.CURRENTCYCLESTATE:
                        return true;

                    default:
                        HelperFunctions.ShowError(1, allocationNumber, this.instructionName);
                        return false;
                }
            }
            return true;
        }

        #endregion Methods
    }
}
