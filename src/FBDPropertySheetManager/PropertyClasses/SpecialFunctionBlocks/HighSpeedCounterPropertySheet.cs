/*
 * Builds and maintains the property sheet for a high-speed counter function block, whose operand
 * structure at index 3 holds the selected group number. The group list is sized by PLC type and
 * shown as localized "Group n" items, and the digit at the end of the chosen item is what gets
 * stored in that operand. SetPropertyDefValuesAndControls fills mapPropertyValue from the block
 * and the symbol table. Edits return through UpdateFunctionBlockProperties, which validates basic
 * settings before HandlePropertyValueChanged updates inputs, inversion flags, comments or the
 * group. Before every edit other than the group itself, the stored group is checked against the
 * current list and reset to the first item if it is missing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using FBCommonInterfaces;
using FBDPropertySheetManager.Control;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.DialogManager;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindLDR.GlobalPropertySheetManager;
using WindLDR.GlobalPropertySheetManager.Controls;
using WindLDR.GlobalPropertySheetManager.PropertyClassess;

namespace FBDPropertySheetManager.PropertyClasses.SpecialFunctionBlocks
{
    public class HighSpeedCounterPropertySheet : SpecialFunctionBlockPropertySheet
    {       
        public HighSpeedCounterPropertySheet(IFunctionBlock element, WindLDR.CommonInterfaces.TagManager.ITagProvider tagManagerProvider, WindLDR.CommonInterfaces.TagManager.ISymbolTable symbolTable)
            : base(element, tagManagerProvider, symbolTable)
        {
            noOfEditableOperands = 1;
        }

        /// <summary>
        /// Keys are zero-based input indices; CreateProperties only reads entries below
        /// FunctionBlock.Inputs, so index 3 is used only when the block has four inputs.
        /// </summary>
        public override void InitPropertySheetGroupDisplayData()
        {
            string strCategory = XMLResourceManager.Default.GetMLString("GATE_INPUT_0");
            mapCategory.Add(0, strCategory);

            strCategory = XMLResourceManager.Default.GetMLString("RESET_INPUT_2");
            mapCategory.Add(1, strCategory);

            strCategory = XMLResourceManager.Default.GetMLString("CLEAR_INPUT_0");
            mapCategory.Add(2, strCategory);

            strCategory = XMLResourceManager.Default.GetMLString("GROUP_NUMBER");
            mapCategory.Add(3, strCategory);
        }
        /// <summary>
        /// Method to Create Property Sheet Control Displaying Properties of corresponding Functional Block
        /// </summary>
        public override void CreateProperties()
        {
            //Add Instructioon type
            AddInstTypeProperty();

            // Add the Group Number property
            AddAndSelectDataTypeItem();

            // Add the Name and Comment property
            CreateBasicSettingProperties();

            string strCatetgory = string.Empty;
            string strPropName = string.Empty;

            catetgoryDeviceSetting = XMLResourceManager.Default.GetMLString("INPUT_SETTINGS_1", "Input Settings");

            //Add the input property
            for (int iIndex = 0; iIndex < FunctionBlock.Inputs; iIndex++)
            {
                mapCategory.TryGetValue(iIndex, out strCatetgory);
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

            AddOutPutInvertProperty(OutPutInverted, strCatetgory, "INVERTED_0", "Inverted", typeof(bool));
        }

        public override void AddAndSelectDataTypeItem()
        {
            // The property is stored under the name DataType but labelled as the group number; its
            // items are rebuilt from scratch on each call.
            AddProperty("DataType", "GROUP_NUMBER", "Group Number", typeof(DataTypeDropDownList));
            propertyInfo.ListOfDataTypes.Clear();
            string strGroup = XMLResourceManager.Default.GetMLString("IDS_GROUP", "Group");
            int count = 4;
            // Four groups by default. FT1A controllers other than the one excluded type offer six,
            // and FT1A display models offer five. The controller test runs first, so a type
            // matching both tests gets six.
            if (GlobalFunctions.IsFT1AController(GlobalFunctions.PLCType) && (GlobalFunctions.PLCType != EnumPLCTypes.FT1A_AH10SX_10DP_EXT_RET))
            {
                count = 6;
            }
            else if (GlobalFunctions.IsFT1ADisplay(GlobalFunctions.PLCType))
            {
                count = 5;
            }

            // Items are numbered from 1, so with a count of 5 the list runs from Group 1 to Group
            // 5.
            for (int i = 1; i <= count; i++)
            {
                propertyInfo.ListOfDataTypes.Add(strGroup + " " + i);
            }

            //Since default value will be equal to 1, if OperandStruct.AllocationNumber is Empty
            if ((GlobalFunctions.GetAllocationNumberFromOperand(functionBlock.GetOperandStruct(3)).Equals(string.Empty)))
            {
                // The default is written into the block itself, not just the display, so later
                // reads of operand 3 return 1.
                functionBlock.GetOperandStruct(3).AllocationNumber = "1";
                mapPropertyValue["DataType"] = strGroup + " 1";
            }
            else
            {
                string selectedGroupItem = GetSelectedGroupItem(GlobalFunctions.GetAllocationNumberFromOperand(functionBlock.GetOperandStruct(3)));
                mapPropertyValue["DataType"] = selectedGroupItem;
            }
        }

        /// <summary>
        /// Get the Selected Group Item
        /// </summary>
        /// <param name="allocationNumber"></param>
        /// <returns>Returns the Selected Group Text</returns>
        private string GetSelectedGroupItem(string allocationNumber)
        {
            // An allocation of 3 gives "Group 3" (using the localized word), and a null or empty
            // allocation falls back to group 1. The result is not checked against ListOfDataTypes
            // here.
            string strGroup = XMLResourceManager.Default.GetMLString("IDS_GROUP", "Group") + " ";
            string selectedGroup = strGroup + "1";

            if (!String.IsNullOrEmpty(allocationNumber))
            {
                selectedGroup = strGroup + allocationNumber;
            }
            return selectedGroup;
        }

        public override void SetPropertyCount()
        {
            totalProperties = 13;
        }

        public override void SetPropertyDefValuesAndControls()
        {
            mapPropertyValue["Type"] = functionBlock.FunctionBlockName;

            #region Set Group
            // Same default rule as AddAndSelectDataTypeItem: an empty operand 3 is set to 1 in the
            // block and shown as group 1.
            if ((GlobalFunctions.GetAllocationNumberFromOperand(functionBlock.GetOperandStruct(3)).Equals(string.Empty)))
            {
                string strGroup = XMLResourceManager.Default.GetMLString("IDS_GROUP", "Group");
                functionBlock.GetOperandStruct(3).AllocationNumber = "1";
                mapPropertyValue["DataType"] = strGroup + " 1";
            }
            else
            {
                string selectedGroupItem = GetSelectedGroupItem(GlobalFunctions.GetAllocationNumberFromOperand(functionBlock.GetOperandStruct(3)));
                mapPropertyValue["DataType"] = selectedGroupItem;
            }
            #endregion

            SetDefaultValuesOfBasicSettingProperties();

            string strPropName = string.Empty;
            string strExePropVal = string.Empty;

            // The first pass fills tag names and inversion flags for every input. The second pass
            // reads those tag names back, so the passes must stay in this order.
            for (int iLoop = 0; iLoop < FunctionBlock.Inputs; iLoop++)
            {
                //Set the Tag Name
                strPropName = Input + iLoop;

                //string & its AN is symbol-address combination eg: Tag32-TI2.AI6
                strExePropVal = GetBlockNumberForInput(iLoop);
                // Show the symbol's tag name when the address has one; otherwise the raw address
                // is shown and written to the operand.
                string tagName = symbolTable.GetTagName(strExePropVal);
                tagName = (tagName == string.Empty) ? strExePropVal : tagName;
                mapPropertyValue[strPropName] = tagName;

                strPropName = InputInverted + iLoop;
                mapPropertyValue[strPropName] = (FunctionBlock.InputConnectors[iLoop].IsInverted) ? true : false;

                //Set the operand structure value
                functionBlock.SetOperandStructValue(iLoop, tagName);
            }

            // Runs 1-based to match the DeviceAddress_n, BlockNumber n and Comment_n names, while
            // the Input keys it reads use iLoop - 1.
            for (int iLoop = 1; iLoop <= FunctionBlock.Inputs; iLoop++)
            {
                string tagName = string.Empty;
                List<System.Windows.Forms.Control> lstCtrl = new List<System.Windows.Forms.Control>();

                strPropName = "DeviceAddress_" + iLoop;
                //EX: AI3.TI2.AI6  ==> name will be TEMPC10.TI2.AI6
                // to get Deviceaddress "TEMPC10.AI6", we use exeorgianl which is  TEMPC10.TI2.AI6
                strExePropVal = mapPropertyValue[Input + (iLoop - 1)].ToString();

                string deviceAddress = symbolTable.GetAllocationNumber(mapPropertyValue[Input + (iLoop - 1)].ToString());

                CreateTextBoxControlAndSetPropertyValue(strPropName, deviceAddress, lstCtrl);

                // Looks up a tag for the value held under DeviceAddress_n; if none is found, the
                // displayed input value is used for the block-number box.
                tagName = symbolTable.GetTagName(mapPropertyValue[strPropName].ToString());

                strPropName = BlockNumber + iLoop;
                tagName = tagName == string.Empty ? strExePropVal : tagName;

                CreateTextBoxControlAndSetPropertyValue(strPropName, tagName, lstCtrl);

                //Set the Comment
                string comment = symbolTable.GetComment(mapPropertyValue[strPropName].ToString());
                strPropName = "Comment_" + iLoop;
                CreateTextBoxControlAndSetPropertyValue(strPropName, comment, lstCtrl);

                // Controls are keyed by 1-based input number.
                mapColControls.Add(iLoop, lstCtrl);

            }
            
            mapPropertyValue[OutPut] = GetBlockNumberForOutPut(0);

            mapPropertyValue[OutPutInverted] = (FunctionBlock.OutputConnectors[0].IsInverted) ? true : false;
        }

        public override bool UpdateFunctionBlockProperties(PropertySpecEventArgs e)
        {

            // Basic settings are validated first; a failure returns false before any input,
            // comment or group change is applied.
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
            string strPropName = e.Property.Name;
            int iPropNo = 0;

            // The number after the first underscore becomes iPropNo, for example Input-style or
            // Comment_3 names give 3. No suffix leaves 0, and a non-numeric suffix makes
            // Convert.ToInt32 throw.
            string[] inputArray = strPropName.Split('_');
            if (inputArray.Length > 1 && (inputArray[1] != String.Empty))
            {
                iPropNo = Convert.ToInt32(inputArray[1]);
            }

            // For every edit except the group itself, check that the stored group is still in the
            // offered list. If not, take the first item's last character (Group 1 gives 1), store
            // it in operand 3, select that item and ask for all properties to be refreshed.
            if (!(strPropName.StartsWith("DataType")))
            {
                string selectedGroupItem = GetSelectedGroupItem(GlobalFunctions.GetAllocationNumberFromOperand(functionBlock.GetOperandStruct(3)));
                if (!propertyInfo.ListOfDataTypes.Contains(selectedGroupItem))
                {
                    string strnew = GetSingleCharacterFromString(propertyInfo.ListOfDataTypes.First<string>().ToString(), propertyInfo.ListOfDataTypes.First<string>().ToString().Length);
                    functionBlock.SetOperandStructValue(3, strnew);
                    mapPropertyValue["DataType"] = propertyInfo.ListOfDataTypes.First<string>().ToString();
                    CanRefresAllProerties = true;
                }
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
                    EnumOperandTypes operandtype = GlobalFunctions.GetOperandType(strLastEnteredValue);

                    // Accepted only if the shared validation passes and the value is not a CV
                    // operand; otherwise an error is shown and false is returned.
                    if (UpdatedAndValidatedInputOutput(e) && operandtype != EnumOperandTypes.CV)
                    {
                        mapPropertyValue[e.Property.Name] = strLastEnteredValue;
                        functionBlock.SetOperandStructValue(iPropNo, e.Value.ToString());
                        // The first argument is the 1-based index of the edited input.
                        SetBlokNameAndDeviceAddressAndCommentProperty(iPropNo + 1, strLastEnteredValue);
                        bReturn = true;
                    }
                    else
                    {
                        HelperFunctions.ShowError(1, strLastEnteredValue, functionBlock.FunctionBlockName);
                        bReturn = false;
                    }
                }
            }

            else if (strPropName.StartsWith("Comment_"))
            {
                // The suffix text selects the matching address, so Comment_2 attaches the comment
                // to the value stored under DeviceAddress_2.
                string comment = e.Value.ToString();
                mapPropertyValue[e.Property.Name] = comment;
                SetComment(mapPropertyValue["DeviceAddress_" + inputArray[1]].ToString(), comment);
            }
            else if (strPropName.StartsWith("DataType"))
            {
                // Only the last character of the chosen item is stored, so Group 4 gives 4. This
                // works while every group number is a single digit, which holds for the at most
                // six items built above.
                string strVarSize = GetSingleCharacterFromString(e.Value.ToString(), e.Value.ToString().Length);
                functionBlock.SetOperandStructValue(3, strVarSize);
            }
            // Runs after every branch and stores the raw edited value under the property's own
            // name.
            mapPropertyValue[strPropName] = e.Value;

            return bReturn;
        }

        /// <summary>
		/// Get the single character from the string
		/// </summary>
		/// <param name="text"></param>
		/// <param name="position"></param>
		/// <returns></returns>
		private string GetSingleCharacterFromString(string text, int position)
        {
            // Position is 1-based, so a position equal to the length returns the last character.
            // Empty text or a position past the end gives an empty string, and the position must
            // be at least 1, or the index goes negative and throws.
            if (!text.Equals(string.Empty) && position <= text.Length)
            {
                return text[position - 1].ToString();
            }
            return string.Empty;
        }
    }
}
