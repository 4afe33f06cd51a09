/*
 * Builds and maintains the property sheet for an alternate-switch function block.
 * InitPropertySheetGroupDisplayData maps each input index to a category name, and CreateProperties
 * reads that map to lay out the rows, so the map must be filled first.
 * SetPropertyDefValuesAndControls then fills mapPropertyValue and the per-input text box lists
 * from the block and the symbol table. Edits come back through UpdateFunctionBlockProperties,
 * which validates the basic settings before HandlePropertyValueChanged writes the change into the
 * block, its operand structures or the symbol table. mapPropertyValue is the store that every
 * stage reads and writes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using FBCommonInterfaces;
using FBDDataClasses.BasicDrawing.FunctionalBlocks.BasicBlocks;
using FBDPropertySheetManager.Control;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.DialogManager;
using WindLDR.Globals.ResourceManagement;
using WindLDR.GlobalPropertySheetManager;
using WindLDR.GlobalPropertySheetManager.Controls;

namespace FBDPropertySheetManager.PropertyClasses.SpecialFunctionBlocks
{
    class AlternateSwitchPropertySheet : SpecialFunctionBlockPropertySheet
    {
        public AlternateSwitchPropertySheet(IFunctionBlock element, WindLDR.CommonInterfaces.TagManager.ITagProvider tagManagerProvider, WindLDR.CommonInterfaces.TagManager.ISymbolTable symbolTable)
            : base(element, tagManagerProvider, symbolTable)
        {
            noOfEditableOperands = 1;
        }

        /// <summary>
        /// Keys are zero-based input indices, and CreateProperties looks up each input's category
        /// by the same index. An input with no entry here gets a null category from TryGetValue.
        /// </summary>
        public override void InitPropertySheetGroupDisplayData()
        {
            string strCategory = XMLResourceManager.Default.GetMLString("EXECUTION_INPUT_0");
            mapCategory.Add(0, strCategory);

            strCategory = XMLResourceManager.Default.GetMLString("SET_INPUT_0");
            mapCategory.Add(1, strCategory);

            strCategory = XMLResourceManager.Default.GetMLString("RESET_INPUT_1");
            mapCategory.Add(2, strCategory);
        }

        /// <summary>
        /// Method to Create Property Sheet Control Displaying Properties of corresponding Functional Block
        /// </summary>
        public override void CreateProperties()
        {
            //Add Instructioon type
            AddInstTypeProperty();

            // Add the Operation Mode property
            AddProperty("Operation Mode", "OPERATION_MODE", "Operation Mode", typeof(RepeatResultDropDown));

            CreateBasicSettingProperties();

            string strCatetgory = string.Empty;
            string strPropName = string.Empty;

            // Kept in a field and also passed as the parent category of each input's tag row
            // below.
            catetgoryDeviceSetting = XMLResourceManager.Default.GetMLString("INPUT_SETTINGS_1", "Input Settings");

            //Add the input property
            for (int iIndex = 0; iIndex < FunctionBlock.Inputs; iIndex++)
            {
                mapCategory.TryGetValue(iIndex, out strCatetgory);
                // Each input becomes one expandable row, with the tag name as parent and device
                // address, comment and inversion flag as children. Device-address and comment
                // names are 1-based (input 0 gives DeviceAddress_1), while tag and inversion names
                // use the zero-based index.
                FBDExpandedProperty expPropTag = new FBDExpandedProperty(propertyInfo);
                strPropName = Input + iIndex;
                expPropTag.AddParentProperty(AddTagNameAsParentProperty(strPropName, strCatetgory, expPropTag, typeof(FBDTextBoxWithButton), catetgoryDeviceSetting));

                strPropName = "DeviceAddress_" + (iIndex + 1);
                expPropTag.AddChildProperty(AddDeviceAddressProperty(strPropName, strCatetgory));

                strPropName = "Comment_" + (iIndex + 1);
                expPropTag.AddChildProperty(AddCommentProperty(strPropName, strCatetgory));

                strPropName = InputInverted + iIndex;
                expPropTag.AddChildProperty(AddInputInvertProperty(strPropName, strCatetgory));
            }

            strCatetgory = XMLResourceManager.Default.GetMLString("OUTPUT_SETTINGS_0", "Output Settings");

            // The block has a single output, so only one inversion property is added after the
            // input rows.
            AddOutPutInvertProperty(OutPutInverted, strCatetgory, "INVERTED_0", "Inverted", typeof(bool));
        }

        public override void SetPropertyCount()
        {
            totalProperties = 13;
        }

        public override void SetPropertyDefValuesAndControls()
        {
            // The cast throws InvalidCastException if the sheet was built for a block that is not
            // an AlternateSwitch.
            AlternateSwitch altSwitch = (AlternateSwitch)FunctionBlock;

            SetDefaultValuesOfBasicSettingProperties();

            string strPropName = string.Empty;
            string strExePropVal = string.Empty;

            // List order fixes the mode encoding: index 0 is RESET and index 1 is SET, matching
            // the 0 or 1 that HandlePropertyValueChanged writes back. OperationMode must therefore
            // be 0 or 1, or the indexer throws.
            propertyInfo.ListOfRepeatResult.Clear();
            propertyInfo.ListOfRepeatResult.Add(OperationModeRESET);
            propertyInfo.ListOfRepeatResult.Add(OperationModeSET);
            mapPropertyValue["Operation Mode"] = propertyInfo.ListOfRepeatResult[altSwitch.OperationMode];

            for (int iLoop = 0; iLoop < FunctionBlock.Inputs; iLoop++)
            {
                //Set the Tag Name
                strPropName = Input + iLoop;

                //string & its AN is symbol-address combination eg: Tag32-TI2.AI6
                strExePropVal = GetBlockNumberForInput(iLoop);
                // Show the symbol's tag name when the input address has one; otherwise the raw
                // address is displayed unchanged.
                string tagName = symbolTable.GetTagName(strExePropVal);
                tagName = (tagName == string.Empty) ? strExePropVal : tagName;
                mapPropertyValue[strPropName] = tagName;

                List<System.Windows.Forms.Control> lstCtrl = new List<System.Windows.Forms.Control>();

                strPropName = "DeviceAddress_" + (iLoop + 1);
                //EX: AI3.TI2.AI6  ==> name will be TEMPC10.TI2.AI6
                // to get Deviceaddress "TEMPC10.AI6", we use exeorgianl which is  TEMPC10.TI2.AI6
                strExePropVal = mapPropertyValue[Input + iLoop].ToString();

                // The device address is derived from the displayed value, which may be either a
                // tag name or a raw address.
                string deviceAddress = symbolTable.GetAllocationNumber(mapPropertyValue[Input + iLoop].ToString());

                CreateTextBoxControlAndSetPropertyValue(strPropName, deviceAddress, lstCtrl);

                // Looks up a tag for the value held under DeviceAddress_n; when none is found, the
                // displayed input value from above is used instead, and this second result is what
                // goes into the operand structure.
                tagName = symbolTable.GetTagName(mapPropertyValue[strPropName].ToString());

                strPropName = BlockNumber + (iLoop + 1);
                tagName = tagName == string.Empty ? strExePropVal : tagName;

                CreateTextBoxControlAndSetPropertyValue(strPropName, tagName, lstCtrl);

                //Set the Comment
                string comment = symbolTable.GetComment(mapPropertyValue[strPropName].ToString());
                strPropName = "Comment_" + (iLoop + 1);
                CreateTextBoxControlAndSetPropertyValue(strPropName, comment, lstCtrl);

                // Controls are keyed by 1-based input number, so the three text boxes of input 0
                // sit under key 1.
                mapColControls.Add(iLoop + 1, lstCtrl);

                strPropName = InputInverted + iLoop;
                mapPropertyValue[strPropName] = (FunctionBlock.InputConnectors[iLoop].IsInverted) ? true : false;

                //Set the operand structure value
                functionBlock.SetOperandStructValue(iLoop, tagName);
            }
            mapPropertyValue[OutPut] = GetBlockNumberForOutPut(0);

            mapPropertyValue[OutPutInverted] = (FunctionBlock.OutputConnectors[0].IsInverted) ? true : false;
        }

        public override bool UpdateFunctionBlockProperties(PropertySpecEventArgs e)
        {

            // Basic settings are validated first; a failure returns false before the change
            // handler runs, so no operand or symbol is touched.
            if (!UpdateAndValidateOperandStructureForBasicSettings(e))
                return false;

            if (!HandlePropertyValueChanged(e))
                return false;

            return true;
        }

        /// <summary>
        /// Event handler called when ever the Property value is changed
        /// </summary>
        /// <param name="e"></param>
        /// <returns> If updation Fails return False</returns>
        public override bool HandlePropertyValueChanged(PropertySpecEventArgs e)
        {
            bool bReturn = true;
            AlternateSwitch altSwitch = (AlternateSwitch)FunctionBlock;
            string strPropName = e.Property.Name;
            int iPropNo = 0;

            // The number after the first underscore becomes iPropNo, for example Comment_2 gives
            // 2. Names without a suffix leave it at 0, and a non-numeric suffix makes
            // Convert.ToInt32 throw.
            string[] inputArray = strPropName.Split('_');
            if (inputArray.Length > 1 && (inputArray[1] != String.Empty))
            {
                iPropNo = Convert.ToInt32(inputArray[1]);
            }

            // The inverted-name prefixes are tested ahead of Input, so a name matching both
            // prefixes goes to the invert branch.
            if (strPropName.StartsWith(InputInverted))
            {
                SetInputInvertForBlock(iPropNo, Convert.ToBoolean(e.Value));
            }
            else if (strPropName.StartsWith(OutPutInverted))
            {
                SetOutPutInvertForBlock(iPropNo, Convert.ToBoolean(e.Value));
            }

            else if (strPropName.StartsWith(Input))
            {
                if (strPropName.StartsWith(Input))
                {
                    string strLastEnteredValue = e.Value.ToString();
                    WindLDR.Globals.Enums.EnumOperandTypes operandtype = WindLDR.Globals.Functions.GlobalFunctions.GetOperandType(strLastEnteredValue);

                    // The value is accepted only if the shared validation passes and it is not a
                    // CV operand; otherwise an error is shown and false is returned.
                    if (UpdatedAndValidatedInputOutput(e) && operandtype != WindLDR.Globals.Enums.EnumOperandTypes.CV)
                    {
                        mapPropertyValue[e.Property.Name] = strLastEnteredValue;
                        functionBlock.SetOperandStructValue(iPropNo, e.Value.ToString());
                        bReturn = true;
                    }
                    else
                    {
                        HelperFunctions.ShowError(1, strLastEnteredValue, functionBlock.FunctionBlockName);
                        bReturn = false;
                    }
                }
            }
            // This test reads currentPropertyName instead of e.Property.Name and starts a new
            // chain, so the Operation Mode branch below runs only when this test fails. Comment_0
            // and unnumbered names are skipped because iPropNo must be positive.
            if (currentPropertyName.StartsWith("Comment_") && iPropNo > 0)
            {
                mapPropertyValue[currentPropertyName] = e.Value;

                if (iPropNo <= 3)
                {
                    string strComment = mapPropertyValue[("Comment_" + iPropNo)].ToString();
                }

                isTagSymbol = true;
                string strCommentValue = string.Empty;

                UpdateTagNameChangeFlag(iPropNo, isTagSymbol);

                string strAddress = string.Empty;
                // Comment_1 takes its address from operand structure 0 of the block; higher
                // numbers use the stored DeviceAddress_n value.
                if (iPropNo < 2)
                {
                    strAddress = altSwitch.GetOperandStruct(iPropNo - 1).AllocationNumber;
                }
                else
                {
                    strAddress = mapPropertyValue["DeviceAddress_" + iPropNo].ToString();
                }
                if (isTagSymbol == false)
                {
                    tagManager.AddNewSymbol(-1, strAddress, string.Empty, strAddress,
                        true, (Byte)2, WindLDR.Globals.Enums.EnumOperandFieldType.COILS);
                }
                ISymbol tempSymbol = symbolTable.GetSymbolFromTagName(strAddress);

                // For comments 1 to 3, the symbol for the address is created if needed, marked as
                // used and given the new comment text.
                if (iPropNo <= 3)
                {
                    strCommentValue = mapPropertyValue[("Comment_" + iPropNo)].ToString();
                    ISymbol symbol = HelperFunctions.CheckAndAddNewSymbol(symbolTable, strAddress, strAddress, strCommentValue, true);
                    if (symbol != null)
                    {
                        symbol.GetSymbolId();
                        symbol.SetIsUsed(true);
                        symbol.SetComment(strCommentValue);
                    }
                    mapPropertyValue[("Comment_" + iPropNo)] = strCommentValue;
                }
            }

            else if (strPropName.StartsWith("Operation Mode"))
            {
                int iOpMode = 0;
                // Only the exact RESET text maps to 0; any other value maps to 1, the SET position
                // in ListOfRepeatResult.
                if (e.Value.ToString().Equals(OperationModeRESET))
                {
                    iOpMode = 0;
                }
                else
                {
                    iOpMode = 1;
                }
                int opMode = Convert.ToInt32(iOpMode, System.Globalization.CultureInfo.InvariantCulture);
                altSwitch.OperationMode = opMode;
            }
            // Runs after every branch and stores the raw edited value under the property's own
            // name.
            mapPropertyValue[strPropName] = e.Value;
            return bReturn;
        }
    }
}
