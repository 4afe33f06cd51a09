/*
 * Builds the property sheet for the shift-register (SFR) function block: input labels, a tag,
 * address, comment and invert row per input, an output invert flag, and two parameter rows for the
 * start register and the quantity. InitPropertySheetGroupDisplayData fills mapCategory, which
 * CreateProperties reads to label the inputs. SetPropertyDefValuesAndControls then fills
 * mapPropertyValue and mapColControls with the same row numbering. Edits pass through
 * UpdateFunctionBlockProperties, which runs base validation, then UpadateParameterData for the two
 * parameters, then HandlePropertyValueChanged, and stops at the first step that returns false.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using FBDDataClasses.BasicDrawing;
using FBDDataClasses.BasicDrawing.FunctionalBlocks.SpecialFunctionBlocks;
using FBD.CommonEnumerations;
using FBCommonInterfaces;
using FBDPropertySheetManager.Control;
using FBDPropertySheetManager.PropertyClassess;
using WindLDR.GlobalPropertySheetManager;
using WindLDR.GlobalPropertySheetManager.Controls;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.DialogManager;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.GlobalPropertySheetManager.PropertyClassess;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Structures;
using System.Windows.Forms;
using WindLDR.Globals;
using System.Linq;

namespace FBDPropertySheetManager.PropertyClasses.SpecialFunctionBlocks
{
    /// <summary>
    /// Replaces the base special-block input labels, properties, default values and dropdown with
    /// shift-register versions, and adds range checks on the start register and quantity against a
    /// 128-register limit.
    /// </summary>
    public class ShiftRegisterPropertySheet : SpecialFunctionBlockPropertySheet
    {
        #region Constructor
        /// <summary>
        /// Purpose: Constructor of ShiftRegisterPropertySheet
        /// </summary>
        public ShiftRegisterPropertySheet(IFunctionBlock element, ITagProvider tagManagerProvider, ISymbolTable symbolTable)
            : base(element, tagManagerProvider, symbolTable)
        {
            noOfEditableOperands = 1;
        }

        #endregion

        #region Overridden Methods
        /// <summary>
        /// Labels the SFR inputs by position: input 1 execution, 2 reset, 3 data, 4 direction. Keys
        /// in mapCategory are zero-based, so input 1 is stored under 0, and inputs beyond the
        /// fourth get no entry.
        /// </summary>
        public override void InitPropertySheetGroupDisplayData()
        {
            //Category strings are fetched from the resource manager
            for (int j = 1; j <= this.FunctionBlock.Inputs; j++)
            {
                {
                    if (j == 1)
                    {
                        // Neither format string has a placeholder, so the resource key and
                        // fallback are the fixed text shown and the index j plays no part.
                        string resourceName = string.Format("EXECUTION_INPUT_0", j.ToString());

                        string defaultValue = string.Format("EXECUTION_INPUT_0", j.ToString());

                        mapCategory.Add(j - 1, XMLResourceManager.Default.GetMLString(resourceName, defaultValue));
                    }
                    if (j == 2)
                    {
                        string resourceName = string.Format("SFR_RESET_INPUT", j.ToString());

                        string defaultValue = string.Format("SFR_RESET_INPUT", j.ToString());

                        mapCategory.Add(j - 1, XMLResourceManager.Default.GetMLString(resourceName, defaultValue));

                    }
                    if (j == 3)
                    {
                        string resourceName = string.Format("SFR_DATA_INPUT", j.ToString());

                        string defaultValue = string.Format("SFR_DATA_INPUT", j.ToString());

                        mapCategory.Add(j - 1, XMLResourceManager.Default.GetMLString(resourceName, defaultValue));

                    }
                    if (j == 4)
                    {
                        string resourceName = string.Format("SFR_DIRECTION_INPUT", j.ToString());

                        string defaultValue = string.Format("SFR_DIRECTION_INPUT", j.ToString());

                        mapCategory.Add(j - 1, XMLResourceManager.Default.GetMLString(resourceName, defaultValue));

                    }
                }

            }
        }

        /// <summary>
        /// SetPropertyCount:
        /// </summary>
        public override void SetPropertyCount()
        {
            // Fixed total of 20 properties, whatever the number of inputs.
            totalProperties = 20;
        }

        /// <summary>
        /// CreateProperties:
        /// </summary>
        public override void CreateProperties()
        {
            string strCategory = string.Empty;
            string propertyName = string.Empty;
            int expectedValue = 1;
            AddInstTypeProperty();
            //Basic Setting Propertie for Input and output 
            CreateBasicSettingProperties();
            catetgoryDeviceSetting = XMLResourceManager.Default.GetMLString("INPUT_SETTINGS_0", "Input Settings");
            // expectedValue becomes 3 so input rows are numbered after the two parameter rows.
            // Input 0 gets DeviceAddress_3 and Comment_3, input 1 gets DeviceAddress_4, while the
            // tag and invert names stay zero-based (Input plus 0, InputInverted plus 0).
            expectedValue = expectedValue + 2;
            for (int i = 0; i < this.FunctionBlock.Inputs; i++)
            {
                // The label comes from mapCategory, so InitPropertySheetGroupDisplayData has to
                // run first for inputs to be labeled.
                this.mapCategory.TryGetValue(i, out strCategory);
                FBDExpandedProperty basicSettingProperty = new FBDExpandedProperty(propertyInfo);

                //ParentProperty, TagName for input
                propertyName = Input + i.ToString();
                // The tag name is the expandable parent row; the address, comment and invert rows
                // added next hang beneath it.
                basicSettingProperty.AddParentProperty(AddTagNameAsParentProperty(propertyName, strCategory, basicSettingProperty, typeof(FBDTextBoxWithButton), catetgoryDeviceSetting));

                //Device Address for input
                propertyName = "DeviceAddress_" + (i + expectedValue).ToString();
                basicSettingProperty.AddChildProperty(AddDeviceAddressProperty(propertyName, strCategory));

                //Comment for input
                propertyName = "Comment_" + (i + expectedValue).ToString();
                basicSettingProperty.AddChildProperty(AddCommentProperty(propertyName, strCategory));

                //invert input bit
                propertyName = InputInverted + i.ToString();
                basicSettingProperty.AddChildProperty(AddInputInvertProperty(propertyName, strCategory));
            }

            strCategory = XMLResourceManager.Default.GetMLString("OUTPUT_SETTINGS_0", "Output Settings");
            //<!-- Output Inverted  -->
            AddOutPutInvertProperty(OutPutInverted, strCategory, "INVERTED_0", "Inverted", typeof(bool));

            // Numbering restarts at 1 for the parameters. TagName_1 is the start register and
            // TagName_2 the quantity, the two names UpadateParameterData validates.
            expectedValue = 1;

            strCategory = XMLResourceManager.Default.GetMLString("SFR_START_SHIFT_REGISTER", "Start Shift Register");
            CreateCustomProperties(strCategory, "TagName_", expectedValue, categoryParameters);
            expectedValue++;

            strCategory = XMLResourceManager.Default.GetMLString("SFR_PARAMETER_QUANTITY", "Quantity");
            CreateCustomPropertiesForQuantity(strCategory, "TagName_", expectedValue, categoryParameters);



        }

        /// <summary>
        /// SetPropertyDefValuesAndControls:
        /// </summary>
        public override void SetPropertyDefValuesAndControls()
        {
            SetDefaultValuesOfBasicSettingProperties();
            string value = string.Empty;
            string propertyName;
            string blockNumber = string.Empty;

            for (int i = 0; i < FunctionBlock.Inputs; i++)
            {

                propertyName = Input + i.ToString();
                // Each input's tag property holds the block number connected to that input, and
                // its invert flag mirrors the matching input connector.
                blockNumber = GetBlockNumberForInput(i);
                mapPropertyValue[propertyName] = blockNumber;

                propertyName = InputInverted + i.ToString();
                mapPropertyValue[propertyName] = (FunctionBlock.InputConnectors[i].IsInverted) ? true : false;
            }

            // j numbers rows across both loops: secondary operands take rows 1 to N and inputs
            // continue at N+1. With two operands and four inputs, rows 1 and 2 are start and
            // quantity and rows 3 to 6 are the inputs, matching the offset of 3 used in
            // CreateProperties.
            int j = 0;

            FBSFR fbSFR = (FBSFR)FunctionBlock;

            for (int i = 0; i < fbSFR.ListOfSecondryOperands.Count; i++)
            {
                System.Collections.Generic.List<System.Windows.Forms.Control> colControls = new System.Collections.Generic.List<System.Windows.Forms.Control>();

                OperandStruct operandStruct = fbSFR.GetOperandStruct(i);
                j++;

                //////<!-- Device Address text Box control -->
                propertyName = "DeviceAddress_" + j.ToString();
                value = operandStruct.AllocationNumber;
                CreateTextBoxControlAndSetPropertyValue(propertyName, value, colControls);

                // Looks up a tag for the address held under the DeviceAddress name. An empty
                // result makes the tag box show the raw allocation number instead.
                string strAnnotation = symbolTable.GetTagName(mapPropertyValue[propertyName].ToString());

                //////<!-- Block Number text Box control -->
                propertyName = "TagName_" + j.ToString();
                strAnnotation = (strAnnotation == string.Empty) ? value : strAnnotation;
                CreateTextBoxControlAndSetPropertyValue(propertyName, strAnnotation, colControls);

                // The comment is looked up by the value held under the TagName name, which is
                // either the tag or the fallback address.
                string strComment = symbolTable.GetComment(mapPropertyValue[propertyName].ToString());

                // <!-- Comment text Box control -->
                propertyName = "Comment_" + j.ToString();
                CreateTextBoxControlAndSetPropertyValue(propertyName, strComment, colControls);

                // Each row keeps its three controls (address, tag, comment) under its row number.
                mapColControls.Add(j, colControls); // for 1,2,3 column controls 
            }

            for (int i = 1; i <= FunctionBlock.Inputs; i++)
            {
                j++;

                string tagName = string.Empty;

                System.Collections.Generic.List<System.Windows.Forms.Control> colControls = new System.Collections.Generic.List<System.Windows.Forms.Control>();

                //////<!-- Device Address text Box control -->
                propertyName = "DeviceAddress_" + j.ToString();
                // An input row's address column shows the block number stored earlier under Input
                // plus the zero-based index, so row 3 shows Input0's value when there are two
                // operands.
                value = Input + (i - 1).ToString();
                tagName = mapPropertyValue[value].ToString();



                CreateTextBoxControlAndSetPropertyValue(propertyName, tagName, colControls);

                string strAnnotation = symbolTable.GetTagName(mapPropertyValue[propertyName].ToString());

                //////<!-- Block Number text Box control -->
                propertyName = BlockNumber + j.ToString();
                strAnnotation = (strAnnotation == string.Empty) ? tagName : strAnnotation;
                CreateTextBoxControlAndSetPropertyValue(propertyName, strAnnotation, colControls);

                string strComment = symbolTable.GetComment(mapPropertyValue[propertyName].ToString());

                ////<!-- Comment text Box control -->
                propertyName = "Comment_" + j.ToString();
                CreateTextBoxControlAndSetPropertyValue(propertyName, strComment, colControls);

                mapColControls.Add(j, colControls); // for 1,2,3 column controls 
            }

            // The output invert flag is read from the first output connector only.
            mapPropertyValue[OutPutInverted] = (FunctionBlock.OutputConnectors[0].IsInverted) ? true : false;
        }

        /// <summary>
        /// CreateListOfInstructionDropDownItems:
        /// </summary>
        public override void CreateListOfInstructionDropDownItems()
        {
            // Only an SFR command fills the dropdown, and then SFR is the sole choice.
            if ((FBType)commandID == FBType.SFR)
                SetDropDownFunctionBlockItems(new FBType[] { FBType.SFR });
        }

        /// <summary>
        /// HandlePropertyValueChanged:
        /// </summary>
        /// <param name="e"></param>
        public override bool HandlePropertyValueChanged(PropertySpecEventArgs e)
        {
            bool retValue = true;
            string propertyName = e.Property.Name;

            int index = 0;

            // The index is the text after the first underscore: "Comment_3" gives 3. Names with no
            // underscore or an empty suffix keep 0, and a non-numeric suffix makes Convert.ToInt32
            // throw FormatException.
            string[] splitrecord = propertyName.Split('_');

            if (splitrecord.Length > 1 && splitrecord[1] != string.Empty)
            {
                index = Convert.ToInt32(splitrecord[1]);
            }

            // InputInverted is tested before Input, so a name starting with both prefixes is
            // handled as an invert setting.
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
            else if (propertyName.StartsWith(Input) || propertyName.StartsWith("Output"))
            {
                // Names starting with "Output" that are not OutPutInverted get no check here and
                // are stored by the final write.
                if (propertyName.StartsWith(Input))
                {
                    string inputValue = e.Value.ToString();

                    EnumOperandTypes operandType = GlobalFunctions.GetOperandType(inputValue);

                    // An input value is accepted only if base validation passes and its operand
                    // type is legal. Otherwise an error is shown and false returned, which also
                    // skips the final write.
                    if (UpdatedAndValidatedInputOutput(e) && operandType != EnumOperandTypes.IllegalOperand)
                    {
                        mapPropertyValue[e.Property.Name] = inputValue;
                        retValue = true;
                    }
                    else
                    {
                        HelperFunctions.ShowError(WLRNV4CommonDialog.Functions.CommonErrorCodes.INVALID_OPERAND, inputValue, functionBlock.FunctionBlockName);
                        retValue = false;
                    }
                }
            }
            else if (propertyName.StartsWith("Comment_"))
            {
                string tagName = e.Value.ToString();

                mapPropertyValue[e.Property.Name] = tagName;
                // The comment is stored against the address in the DeviceAddress row with the same
                // suffix, so Comment_3 updates the symbol for DeviceAddress_3.
                SetComment(mapPropertyValue["DeviceAddress_" + splitrecord[1]].ToString(), tagName);
            }

            // Unless the value was rejected, the raw new value is written last and overwrites any
            // value stored above under the same name.
            if (retValue)
                mapPropertyValue[propertyName] = e.Value;

            return retValue;
        }

        #endregion

        #region Public/Private Methods
        /// <summary>
        /// Validates and applies the start register (TagName_1) and the quantity (TagName_2), then
        /// syncs comments and symbols for Comment_ and TagName_ rows. It returns false as soon as a
        /// value fails validation or the range check, before any operand is written.
        /// </summary>
        private bool UpadateParameterData(PropertySpecEventArgs e)
        {
            FBSFR SFR = (FBSFR)FunctionBlock;

            int SFRlimit = 128;
            string propertyName = e.Property.Name;
            int index = 0;
            bool retValue = true;

            string[] splitrecord = propertyName.Split('_');

            if (splitrecord.Length > 1 && splitrecord[1] != string.Empty)
            {
                index = Convert.ToInt32(splitrecord[1]);
            }

            EnumDataTypes dataType = EnumDataTypes.NotAllowed;

            List<int> lstIntegerErrorPosition = null;

            if (e.Property.Name.StartsWith("TagName_"))
            {
                switch (e.Property.Name)
                {
                    case "TagName_1":
                        if (!HelperFunctions.ValidateOperands(instructionName, commandID.ToString(), dataType, true, e.Value.ToString(), index + 1, false, -1, ref lstIntegerErrorPosition))
                        {
                            return false;
                        }
                        // For the start register, the allocation number of operand 1 (the
                        // quantity) is added to the new start and sums over 128 are rejected. With
                        // quantity 8, start 120 gives 128 and passes, while start 121 gives 129
                        // and fails.
                        int startAddress = GlobalFunctions.GetAllocationNumberValue(SFR.GetOperandStruct(1).AllocationNumber);
                        int endAddress = GlobalFunctions.GetAllocationNumberValue(e.Value.ToString());
                        int sum = startAddress + endAddress;
                        if (sum > SFRlimit)
                        {
                            string strError = string.Empty;

                            strError = XMLResourceManager.Default.GetMLString("IDS_INVALID_ALLOCATION_NUMBER_BY_PLC", "Allocation number '%s' is not valid for the selected PLC.").Replace("%s", e.Value.ToString());

                            string strErrorTitle = XMLResourceManager.Default.GetMLString("IDS_Error", "Error");

                            System.Windows.Forms.MessageBox.Show(strError, strErrorTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);

                            return false;
                        }
                        // index is 1 here, so operand 0 receives the start, and the tag and
                        // address rows both hold the new value.
                        SFR.SetOperandStructValue(index - 1, e.Value.ToString());
                        mapPropertyValue["TagName_" + index.ToString()] = e.Value;
                        mapPropertyValue["DeviceAddress_" + index.ToString()] = e.Value;
                        this.isTagSymbol = true;

                        UpdateTagNameChangeFlag(index, this.isTagSymbol);

                        break;
                    case "TagName_2":
                        if (!HelperFunctions.ValidateOperands(instructionName, commandID.ToString(), dataType, true, e.Value.ToString(), index + 1, false, -1, ref lstIntegerErrorPosition))
                        {
                            return false;
                        }

                        // For the quantity, the last register used is start plus quantity minus
                        // one, which must stay below 128. Start 120 with quantity 8 reaches 127
                        // and passes; quantity 9 reaches 128 and fails. An empty value skips the
                        // check, and a non-numeric one makes int.Parse throw.
                        int beginAddress = GlobalFunctions.GetAllocationNumberValue(SFR.GetOperandStruct(0).AllocationNumber);

                        if (!string.IsNullOrEmpty(e.Value.ToString()) && ((beginAddress + int.Parse(e.Value.ToString())) - 1) >= SFRlimit)
                        {
                            string strError = string.Empty;

                            // The message names the current start address, not the quantity
                            // entered.
                            strError = XMLResourceManager.Default.GetMLString("IDS_INVALID_ALLOCATION_NUMBER_BY_PLC", "Allocation number '%s' is not valid for the selected PLC.").Replace("%s", SFR.GetOperandStruct(0).AllocationNumber);

                            string strErrorTitle = XMLResourceManager.Default.GetMLString("IDS_Error", "Error");

                            System.Windows.Forms.MessageBox.Show(strError, strErrorTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);

                            return false;
                        }

                        // index is 2 here, so operand 1 receives the quantity.
                        SFR.SetOperandStructValue(index - 1, e.Value.ToString());
                        mapPropertyValue["TagName_" + index.ToString()] = e.Value;
                        mapPropertyValue["DeviceAddress_" + index.ToString()] = e.Value;
                        this.isTagSymbol = true;

                        UpdateTagNameChangeFlag(index, this.isTagSymbol);

                        break;

                }
            }

            // Tests the currentPropertyName field, while index was parsed from e.Property.Name.
            // The block runs only for a positive index.
            if (currentPropertyName.StartsWith("Comment_") || currentPropertyName.StartsWith("TagName_"))
            {
                if (index > 0)
                {
                    mapPropertyValue[currentPropertyName] = e.Value;
                    this.isTagSymbol = true;
                    string commentOnEntry = string.Empty;
                    this.UpdateTagNameChangeFlag(index, this.isTagSymbol);
                    string devAddress = string.Empty;
                    // The address comes from operand index-1 when it exists; otherwise it is read
                    // from the matching DeviceAddress row.
                    OperandStruct operandStruct = SFR.GetOperandStruct(index - 1);
                    if (operandStruct != null)
                    {
                        devAddress = operandStruct.AllocationNumber;
                    }
                    else
                    {
                        devAddress = mapPropertyValue["DeviceAddress_" + index.ToString()].ToString();
                    }
                    if (!this.isTagSymbol)
                    {
                        this.tagManager.AddNewSymbol(-1, devAddress, commentOnEntry, devAddress, true, 2, EnumOperandFieldType.LocalVariable);
                    }
                    this.symbolTable.CheckAndAdd(devAddress);

                    ISymbol symbol = symbolTable.GetSymbolFromTagName(devAddress);

                    // Picks the comment to keep. Editing the tag of a constant symbol takes that
                    // symbol's comment, other tag edits clear it, and comment edits keep the
                    // entered text.
                    commentOnEntry = mapPropertyValue["Comment_" + index.ToString()].ToString();
                    if (symbol != null && symbol.GetSymbolType() == EnumOperandFieldType.ConstantType && currentPropertyName.StartsWith("TagName_"))
                    {
                        commentOnEntry = symbol.GetComment();
                    }
                    else if (!currentPropertyName.StartsWith("Comment_"))
                    {
                        commentOnEntry = String.Empty;
                    }

                    // A symbol is created or updated only when there is a comment or an existing
                    // symbol. It is then marked used and given the chosen comment.
                    if (!String.IsNullOrEmpty(commentOnEntry) || symbol != null)
                    {
                        ISymbol sysbol = HelperFunctions.CheckAndAddNewSymbol(symbolTable, devAddress, devAddress, commentOnEntry, true);
                        if (sysbol != null)
                        {
                            sysbol.GetSymbolId();
                            sysbol.SetIsUsed(true);
                            sysbol.SetComment(commentOnEntry);
                        }
                    }

                    if (currentPropertyName.StartsWith("TagName_"))
                    {
                        symbolTable.CheckAndAdd(devAddress);
                    }

                    // The comment row is overwritten with the comment chosen above, so a tag edit
                    // can clear it.
                    mapPropertyValue["Comment_" + index.ToString()] = commentOnEntry;
                }
            }

            // Names not starting with Input get the raw value; HandlePropertyValueChanged later
            // writes it again.
            if (!propertyName.StartsWith(Input))
                mapPropertyValue[propertyName] = e.Value;
            return retValue;

        }

        /// <summary>
        /// UpdateFunctionBlockProperties:
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        public override bool UpdateFunctionBlockProperties(PropertySpecEventArgs e)
        {
            // Base settings are validated first, then the SFR parameters, then generic handling. A
            // false from any step stops the rest, so a rejected parameter never reaches
            // HandlePropertyValueChanged.
            if (!UpdateAndValidateOperandStructureForBasicSettings(e))
            {
                return false;
            }
            if (!UpadateParameterData(e))
            {
                return false;
            }

            if (!HandlePropertyValueChanged(e))
                return false;

            return true;
        }

        #endregion

    }
}
