/*
 * Builds and updates the property-grid entries for logical-operator function blocks: the
 * AND/NAND/OR/NOR group, XOR/XNOR, NOT and the SOTU/SOTD pair. InitPropertySheetGroupDisplayData
 * fills mapCategory with one localized category per input, and CreateProperties reads it by
 * 0-based index to group each input's tag, device address, comment and invert rows.
 * SetPropertyDefValuesAndControls then fills mapPropertyValue from the block's inputs and the
 * symbol table, and groups each row's text boxes in mapColControls. Edits go through
 * UpdateFunctionBlockProperties, which validates basic settings before HandlePropertyValueChanged
 * writes the value back to the block and the symbol table.
 */
using System;
using System.Collections.Generic;
using WindLDR.GlobalPropertySheetManager;
using System.Drawing.Design;
using System.Windows.Forms;
using WindLDR.Globals.Enums;
using WindLDR.DialogManager;
using FBCommonInterfaces;
using FBDPropertySheetManager.PropertyClassess;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Structures;
using WindLDR.CommonInterfaces.TagManager;

namespace FBDPropertySheetManager.PropertyClasses.LogicalOperators
{
    #region CLASS LogicalOperatorPropetySheet
    /// <summary>
    ///  Represents the entity class that defines @LogicalOperatorPropetySheet
    /// </summary>
    public class LogicalOperatorPropetySheet : FBDPropertySheetBase
    {
        #region CONSTRUCTERS
        /// <summary>
        /// Only one operand of the block is counted as editable; the AND sheet sets the same value
        /// again in its own constructor.
        /// </summary>
        public LogicalOperatorPropetySheet(FBCommonInterfaces.IFunctionBlock element, WindLDR.CommonInterfaces.TagManager.ITagProvider tagManagerProvider, WindLDR.CommonInterfaces.TagManager.ISymbolTable symbolTable) : base(element, tagManagerProvider, symbolTable)
        {
            noOfEditableOperands = 1;
        }
        #endregion CONSTRUCTERS
        #region INHERITEDMETHODS

        /// <summary>
        /// Initializes all property category titles and other relateed data
        /// </summary>
        public override void InitPropertySheetGroupDisplayData()
        {
            string categoryKey;
            string defaultCategoryvalue;

            //Inputs
            int inputLength = 1;

            // Maps each 1-based input number to a 0-based category key; a block with 3 inputs adds
            // keys 0, 1 and 2 from resource keys INPUT_1 to INPUT_3, falling back to "Input 1" to
            // "Input 3" when no localized string exists.
            for (inputLength = 1; inputLength <= base.FunctionBlock.Inputs; inputLength++)
            {
                categoryKey = string.Format("INPUT_{0}", inputLength.ToString());
                defaultCategoryvalue = string.Format("Input {0}", inputLength.ToString());
                mapCategory.Add(inputLength - 1, XMLResourceManager.Default.GetMLString(categoryKey, defaultCategoryvalue));
            }


        }
        /// <summary>
        /// Creates List Of Instruction DropDown Items.
        /// </summary>
        public override void CreateListOfInstructionDropDownItems()
        {
            // The block's command ID is read as its FBType so the drop-down lists only the
            // instructions this block can be switched between; most groups also register
            // name-to-value pairs in CombineValueForInstrutions.
            FBD.CommonEnumerations.FBType type = (FBD.CommonEnumerations.FBType)(this.commandID);

            switch (type)
            {

                case FBD.CommonEnumerations.FBType.AND:
                case FBD.CommonEnumerations.FBType.NAND:
                case FBD.CommonEnumerations.FBType.OR:
                case FBD.CommonEnumerations.FBType.NOR:

                    SetDropDownFunctionBlockItems(new FBD.CommonEnumerations.FBType[] { FBD.CommonEnumerations.FBType.AND, FBD.CommonEnumerations.FBType.NAND, FBD.CommonEnumerations.FBType.OR
                        , FBD.CommonEnumerations.FBType.NOR});

                    propertyInfo.CombineValueForInstrutions.Add("AND", (int)FBD.CommonEnumerations.FBType.AND);
                    propertyInfo.CombineValueForInstrutions.Add("NAND", (int)FBD.CommonEnumerations.FBType.NAND);
                    propertyInfo.CombineValueForInstrutions.Add("OR", (int)FBD.CommonEnumerations.FBType.OR);
                    propertyInfo.CombineValueForInstrutions.Add("NOR", (int)FBD.CommonEnumerations.FBType.NOR);

                    break;
                case FBD.CommonEnumerations.FBType.XOR:
                case FBD.CommonEnumerations.FBType.XNOR:
                    SetDropDownFunctionBlockItems(
                        new FBD.CommonEnumerations.FBType[] { FBD.CommonEnumerations.FBType.XOR, FBD.CommonEnumerations.FBType.XNOR });
                    propertyInfo.CombineValueForInstrutions.Add("XOR", (int)FBD.CommonEnumerations.FBType.XOR);
                    propertyInfo.CombineValueForInstrutions.Add("XNOR", (int)FBD.CommonEnumerations.FBType.XNOR);

                    break;
                // NOT has no alternatives: its drop-down holds just NOT and no combine values are
                // registered.
                case FBD.CommonEnumerations.FBType.NOT:
                    SetDropDownFunctionBlockItems(new FBD.CommonEnumerations.FBType[] { FBD.CommonEnumerations.FBType.NOT });
                    break;
                case FBD.CommonEnumerations.FBType.SOTU:
                case FBD.CommonEnumerations.FBType.SOTD:
                    SetDropDownFunctionBlockItems(new FBD.CommonEnumerations.FBType[] { FBD.CommonEnumerations.FBType.SOTU, FBD.CommonEnumerations.FBType.SOTD });
                    propertyInfo.CombineValueForInstrutions.Add("SOTU", (int)FBD.CommonEnumerations.FBType.SOTU);
                    propertyInfo.CombineValueForInstrutions.Add("SOTD", (int)FBD.CommonEnumerations.FBType.SOTD);
                    break;
                // SOF and SPK, like any type not listed, add no drop-down items.
                case FBD.CommonEnumerations.FBType.SOF:
                case FBD.CommonEnumerations.FBType.SPK:
                    break;

            }
        }
        /// <summary>
        /// Creates individual properties for specific drop down item and adds those 
        /// properties to the property collection.
        /// </summary>
        public override void CreateProperties()
        {

            // The instruction type and basic setting rows are added before the input rows, and
            // catetgoryDeviceSetting must be set before any tag-name parent property uses it as
            // its device-setting group.
            AddInstTypeProperty();
            CreateBasicSettingProperties();
            string categoryName = string.Empty;
            string propertyName = string.Empty;
            catetgoryDeviceSetting = XMLResourceManager.Default.GetMLString("INPUT_SETTINGS_1", "Input Settings");

            // NOT and SOTU/SOTD have a single input with a fixed category and return early, so the
            // per-input loop below runs only for the other operators.
            if (FunctionBlock.FunctionBlockType == FBD.CommonEnumerations.FBType.NOT)
            {
                CreateInputSettingsForNOT();
                return;

            }
            else if (FunctionBlock.FunctionBlockType == FBD.CommonEnumerations.FBType.SOTU || FunctionBlock.FunctionBlockType == FBD.CommonEnumerations.FBType.SOTD)
            {
                CreateInputSettingsForSOTD();
                return;
            }

            // Each input becomes one expandable row: the parent tag property and the invert child
            // use the 0-based index, while the device address and comment children use the 1-based
            // index, so input 0 yields DeviceAddress_1 and Comment_1.
            for (int index = 0; index < FunctionBlock.Inputs; index++)
            {
                // If no category was registered for this index, TryGetValue leaves categoryName
                // null.
                mapCategory.TryGetValue(index, out categoryName);
                FBDExpandedProperty exepandedProperty = new FBDExpandedProperty(this.propertyInfo);
                propertyName = string.Concat(Input, index);
                exepandedProperty.AddParentProperty(AddTagNameAsParentProperty
                                        (propertyName, categoryName, exepandedProperty, typeof(Control.FBDTextBoxWithButton), catetgoryDeviceSetting));
                propertyName = "DeviceAddress_" + (index + 1);
                exepandedProperty.AddChildProperty(AddDeviceAddressProperty(propertyName, categoryName));


                propertyName = "Comment_" + (index + 1);
                exepandedProperty.AddChildProperty(AddCommentProperty(propertyName, categoryName));

                // The invert child is keyed by the 0-based index like the parent, matching the
                // keys SetPropertyDefValuesAndControls fills.
                propertyName = string.Concat(InputInverted, index);
                exepandedProperty.AddChildProperty(AddInputInvertProperty
                             (propertyName, categoryName));
            }
        }

        /// <summary>
        /// Builds the lone NOT input row with tag, device address and comment, and no invert
        /// property.
        /// </summary>
        private void CreateInputSettingsForNOT()
        {
            string propertyName = string.Empty;
            // The category comes from the INPUT_0 resource with no fallback text.
            string categoryName = XMLResourceManager.Default.GetMLString("INPUT_0");
            int count = 0;
            FBDExpandedProperty exepandedProperty1 = new FBDExpandedProperty(this.propertyInfo);
            propertyName = string.Concat(Input, count);

            exepandedProperty1.AddParentProperty(AddTagNameAsParentProperty
                (propertyName, categoryName, exepandedProperty1, typeof(Control.FBDTextBoxWithButton), catetgoryDeviceSetting));

            propertyName = "DeviceAddress_" + (count + 1);
            exepandedProperty1.AddChildProperty(AddDeviceAddressProperty(propertyName, categoryName));
            propertyName = "Comment_" + (count + 1);
            exepandedProperty1.AddChildProperty(AddCommentProperty(propertyName, categoryName));
        }
        /// <summary>
        /// Builds the single SOTU/SOTD input row the same way as for NOT, plus an input-invert
        /// child keyed by index 0.
        /// </summary>
        private void CreateInputSettingsForSOTD()
        {
            string propertyName = string.Empty;
            string categoryName = XMLResourceManager.Default.GetMLString("INPUT_0");
            int count = 0;
            FBDExpandedProperty exepandedProperty1 = new FBDExpandedProperty(this.propertyInfo);
            propertyName = string.Concat(Input, count);

            exepandedProperty1.AddParentProperty(AddTagNameAsParentProperty
                (propertyName, categoryName, exepandedProperty1, typeof(Control.FBDTextBoxWithButton), catetgoryDeviceSetting));

            propertyName = "DeviceAddress_" + (count + 1);
            exepandedProperty1.AddChildProperty(AddDeviceAddressProperty(propertyName, categoryName));
            propertyName = "Comment_" + (count + 1);
            exepandedProperty1.AddChildProperty(AddCommentProperty(propertyName, categoryName));

            propertyName = string.Concat(InputInverted, count);
            exepandedProperty1.AddChildProperty(AddInputInvertProperty
                         (propertyName, categoryName));
        }
        /// <summary>
        /// Sets total number of properties 
        /// </summary>
        public override void SetPropertyCount()
        {
            // The count is fixed at 10 whatever the number of inputs.
            totalProperties = 10;

        }
        /// <summary>
        ///sets the property values and user control as per 
        ///property count
        /// </summary>
        public override void SetPropertyDefValuesAndControls()
        {
            string key;


            // Fill basic properties detail
            SetDefaultValuesOfBasicSettingProperties();

            string blockNumber = string.Empty;
            //Fill value for the input count mentioned in particular instruction
            for (int pptyCount = 0; pptyCount < FunctionBlock.Inputs; pptyCount++)
            {
                // The first pass stores each input's connected block number and invert flag under
                // 0-based keys; the second loop reads these values, so this pass must come first.
                key = string.Concat(Input, pptyCount);
                blockNumber = GetBlockNumberForInput(pptyCount);
                mapPropertyValue[key] = blockNumber;
                //// 3.16 . For  inverted input operands, Input inverted property is set  
                key = string.Concat(InputInverted, pptyCount);
                mapPropertyValue[key] = FunctionBlock.InputConnectors[pptyCount].IsInverted ? true : false;
            }
            string propertyHasValue = string.Empty;
            // The second pass builds one row of text boxes per input using 1-based keys, so the
            // value stored for input 0 feeds DeviceAddress_1.
            for (int pptyCount = 1; pptyCount <= FunctionBlock.Inputs; pptyCount++)
            {
                string Symbolname = string.Empty;
                List<System.Windows.Forms.Control> listControlForColPaging = new List<System.Windows.Forms.Control>();
                key = string.Concat("DeviceAddress_", pptyCount);
                propertyHasValue = string.Concat(Input, (pptyCount - 1));
                Symbolname = mapPropertyValue[propertyHasValue].ToString();
                CreateTextBoxControlAndSetPropertyValue(key, Symbolname, listControlForColPaging);

                // The tag name is looked up from the device address just stored; an empty result
                // falls back to the address itself, so an unnamed operand shows its address in
                // both boxes.
                string Tagname = symbolTable.GetTagName(mapPropertyValue[key].ToString());
                key = string.Concat(BlockNumber, pptyCount);
                Tagname = Tagname == string.Empty ? Symbolname : Tagname;
                CreateTextBoxControlAndSetPropertyValue(key, Tagname, listControlForColPaging);

                // The comment is also looked up in the symbol table by the row's device address.
                string Comment = symbolTable.GetComment(mapPropertyValue[string.Concat("DeviceAddress_", pptyCount)].ToString());
                key = string.Concat("Comment_", pptyCount);
                CreateTextBoxControlAndSetPropertyValue(key, Comment, listControlForColPaging);

                // All three controls of the row are grouped under the same 1-based number in
                // mapColControls.
                mapColControls.Add(pptyCount, listControlForColPaging);
            }

            //// 3.6)For output: it should display the actual Output ( i.e., last input plus 1) instead of the output address stored in the configuration of the FB.
            ////Though store last configured address for FB instead of this output.
            mapPropertyValue[OutPut] = GetBlockNumberForOutPut(0);
        }

        /// <summary>
        /// Updated Function Block Object properties based on PropertySpecEventArgs Object
        /// </summary>
        /// <param name="e">It is property spec event argument object which holds Property and property value</param>
        /// <returns></returns>
        public override bool UpdateFunctionBlockProperties(PropertySpecEventArgs e)
        {
            //Update operand sturcute with Device address and Data type value
            //Validate Device address
            //If Device Address is " "  then return true
            if (!UpdateAndValidateOperandStructureForBasicSettings(e))
            {
                // Basic-setting validation runs first; on failure the input-specific handling is
                // skipped and the edit is rejected.
                return false;
            }

            // HandlePropertyValueChanged's result decides the overall outcome, so an invalid input
            // address also rejects the edit.
            if (!HandlePropertyValueChanged(e))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Handles Property ValueChanged 
        /// </summary>
        /// <param name="e">It is the argument which holds Property name and property value</param>
        /// <returns>Boolean value if success return true</returns>
        public override bool HandlePropertyValueChanged(PropertySpecEventArgs e)
        {
            bool result = true;
            string PropertyName = e.Property.Name;
            int ID = 0;
            // The numeric ID is the last underscore-separated part of the property name, e.g.
            // Comment_3 gives 3; names without an underscore keep ID 0, and a non-numeric last
            // part makes Convert.ToInt32 throw.
            string[] Propertyinfo = PropertyName.Split(new char[] { '_' });
            if (Propertyinfo.Length > 1 && Propertyinfo[1] != string.Empty)
            {
                ID = Convert.ToInt32(Propertyinfo[Propertyinfo.Length - 1]);
            }
            // Invert properties carry a boolean value, which is applied to the block's connector
            // and mirrored into mapPropertyValue.
            if (PropertyName.StartsWith(InputInverted))
            {
                SetInputInvertForBlock(ID, (bool)e.Value);
                mapPropertyValue[PropertyName] = (bool)e.Value;
            }
            else if (PropertyName.StartsWith(OutPutInverted))
            {
                SetOutPutInvertForBlock(ID, (bool)e.Value);
                mapPropertyValue[PropertyName] = (bool)e.Value;

            }
            if (PropertyName.StartsWith(Input))
            {
                string inputText = e.Value.ToString();
                // The new text must both pass UpdatedAndValidatedInputOutput and resolve to a
                // known operand type to be accepted.
                EnumOperandTypes enumOperandType = WindLDR.Globals.Functions.GlobalFunctions.GetOperandType(inputText);
                if (UpdatedAndValidatedInputOutput(e) && enumOperandType != EnumOperandTypes.InvalidType)
                {
                    // unchanged value wont update
                    mapPropertyValue[e.Property.Name] = inputText;
                    // Device address rows are 1-based, so ID + 1 selects the row that matches this
                    // input's 0-based ID.
                    SetBlokNameAndDeviceAddressAndCommentProperty(ID + 1, inputText);
                    result = true;
                }
                else
                {
                    // Address used is not valid
                    HelperFunctions.ShowError(1, inputText, this.functionBlock.FunctionBlockName);
                    // An invalid address shows an error and makes this method, and so
                    // UpdateFunctionBlockProperties, return false.
                    result = false;
                }

            }
            if (PropertyName.StartsWith("Comment_"))
            {
                string comment = e.Value.ToString();
                //// 3.26) For Comment property need to have default value as if i change other property then this comment value is set to the address set

                mapPropertyValue[e.Property.Name] = comment;
                // The comment is stored against the device address of the same row, taken from the
                // second part of the property name, e.g. Comment_2 uses DeviceAddress_2.
                SetComment(mapPropertyValue["DeviceAddress_" + Propertyinfo[1]].ToString(), comment);
            }
            return result;
        }
        #endregion INHERITEDMETHODS
    }
    #endregion CLASS LogicalOperatorPropetySheet
}
