/*
 * Builds and maintains the property sheet for an hour-meter counter. The sheet has a counter
 * number, Keep Output and Data Register Setting flags, and a first data register (TagName_1). It
 * also has an hour/minute/second preset group (HourProperty_2 to HourProperty_5) and one row per
 * input. CreateProperties lays out the property names. SetPropertyDefValuesAndControls fills
 * mapPropertyValue from the HourMeterCounter and must run after the layout exists. Edits go
 * through UpdateFunctionBlockProperties, which validates the value and then writes it back to the
 * block's operands and the symbol table. DisableProperties switches between data-register mode and
 * fixed-preset mode, clearing the operands that belong to the mode that is off.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Structures;
using WindLDR.Globals.ResourceManagement;
using WindLDR.GlobalPropertySheetManager.Controls;
using WindLDR.GlobalPropertySheetManager.GirdProperties;
using FBCommonInterfaces;
using FBDConfigurationManagement;
using FBDPropertySheetManager.PropertyClassess;
using WindLDR.Globals.Functions;
using WindLDR.DialogManager;
using FBDPropertySheetManager.Control;
using FBDDataClasses.BasicDrawing;
using FBDDataClasses.BasicDrawing.FunctionalBlocks;
using FBDDataClasses.BasicDrawing.FunctionalBlocks.Counters;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.TagManager;
using FBDPropertySheetManager.PropertyClasses;

namespace FBDPropertySheetManager.PropertyClasses.Counters
{
    public class HourMeterPropertySheet : FBDPropertySheetBase
    {
        #region Instance Vars
        private string[] arrayDataRegisterProperties = { "TagName_1" };
        private string[] arrayDataPresetProperties = { "HourProperty_2" };
        #endregion

        #region Constructor
        public HourMeterPropertySheet(FBCommonInterfaces.IFunctionBlock element, ITagProvider tagManagerProvider, ISymbolTable symbolTable)
            : base(element, tagManagerProvider, symbolTable)
        {
            // Only one operand is counted as editable for this block.
            noOfEditableOperands = 1;
        }
        #endregion

        #region Functions
        public override void SetPropertyCount()
        {
            // The count covers the counter number, flags, register, preset group and per-input
            // rows built in CreateProperties.
            totalProperties = 19;
        }
        /// <summary>
        /// This function initialises the property sheet data for displaying proper categories.
        /// </summary>   
        public override void InitPropertySheetGroupDisplayData()
        {
            // Keys 0 and 1 are input connector indexes; CreateProperties reads them with
            // TryGetValue to label each input row.
            mapCategory.Add(0, XMLResourceManager.Default.GetMLString("EXECUTION_INPUT_0", "Execution Input"));
            mapCategory.Add(1, XMLResourceManager.Default.GetMLString("RESET_INPUT_1", "Reset Input"));
        }

        private void CreateCustomPropertiesforHour(string displayName, string internalPropertyName, int index, string displayCategorySetting)
        {
            if (string.IsNullOrEmpty(displayName))
            {
                // Falls back to the block-number text when no localized display name is supplied.
                displayName = displayBlockNumber;
            }

            string propertyName;

            FBDExpandedProperty property = new FBDExpandedProperty(propertyInfo);

            // Create the parent property(first property) here
            propertyName = internalPropertyName + index.ToString();
                // With index 2, as CreateProperties passes, the parent is HourProperty_2, and it
                // starts read-only.
                property.AddParentProperty(AddTagNameAsParentProperty(propertyName, displayName, property, typeof(TextBoxControl), displayCategorySetting));
            // Mark as readonly for first time during initialization.
            SetPropertiesReadOnly(true, propertyName);

            // Create the remaining child propeties here                       
            index++;
            // Children are numbered on from the parent, so index 2 gives HourProperty_3 (hour), 4
            // (minute) and 5 (second), the names DisableProperties and UpadateParametersData rely
            // on.
            propertyName = "HourProperty_" + index.ToString();
            property.AddChildProperty(AddProperty(propertyName, displayCategorySetting, "HOUR_0", "Hour", typeof(TextBoxControl)));

            index++;
            propertyName = "HourProperty_" + index.ToString();
            property.AddChildProperty(AddProperty(propertyName, displayCategorySetting, "MINUTE_0", "Minute", typeof(TextBoxControl)));

            index++;
            propertyName = "HourProperty_" + index.ToString();
            property.AddChildProperty(AddProperty(propertyName, displayCategorySetting, "SECOND_0", "Second", typeof(TextBoxControl)));
        }
        /// <summary>
        /// Creates drop down for various instruction commands
        /// </summary>
        public override void CreateListOfInstructionDropDownItems()
        {
            // Only command 24 adds an entry, the block's own name and type; any other command
            // leaves the instruction list unchanged.
            switch (commandID)
            {
                case 24:
                    propertyInfo.Instrutions.Add(FunctionBlock.FunctionBlockName, (int)FunctionBlock.FunctionBlockType);
                    break;
            }

            return;
        }
        /// <summary>
        /// This function creates properties.
        /// </summary>           
        public override void CreateProperties()
        {
            string displayName = string.Empty;
            string internalPropertyName = string.Empty;
            //Creates Instruction Type Parameter 
            AddInstTypeProperty();

            int index = 0;
            displayName = XMLResourceManager.Default.GetMLString("COUNTER_NUMBER_0", "Counter Number");
            // Index 0 is the counter number row; index is then advanced so the register and preset
            // rows get numbers 1 and 2.
            CreateCustomProperties(displayName, BlockNumber, index, categoryBasicSetting);

            index++;
            AddOutPutInvertProperty("KeepSetting", categoryBasicSetting, "KEEP_OUTPUT_0", "Keep Output", typeof(bool));

            AddOutPutInvertProperty("DataRegisterSetting", categoryBasicSetting, "DATA_REGISTER_SETTINGS_1", "Data Register Setting", typeof(bool));

            displayName = XMLResourceManager.Default.GetMLString("FIRST_DATA_REGISTER_0", "First Data Register");
            // Creates TagName_1, the first data register, which is the block's operand 0.
            CreateCustomProperties(displayName, "TagName_", index, categoryBasicSetting);

            index++;
            displayName = XMLResourceManager.Default.GetMLString("PRESET_VALUE_1", "Preset Value");
            // Index 2 makes the preset group HourProperty_2 to HourProperty_5.
            CreateCustomPropertiesforHour(displayName, "HourProperty_", index, categoryBasicSetting);

            catetgoryDeviceSetting = XMLResourceManager.Default.GetMLString("INPUT_SETTINGS_0", "Input Settings");

            // Each input row reuses index as an offset. Input 0 gets DeviceAddress_2 and
            // Comment_2, and input 1 gets DeviceAddress_3 and Comment_3. This keeps input rows
            // from colliding with the register's DeviceAddress_1 and Comment_1.
            for (int Inputindex = 0; Inputindex < FunctionBlock.Inputs; ++Inputindex)
            {
                // If no category is mapped for this input, TryGetValue sets displayName to null.
                mapCategory.TryGetValue(Inputindex, out displayName);

                // create device address property here
                FBDExpandedProperty property = new FBDExpandedProperty(propertyInfo);
                internalPropertyName = Input + Inputindex.ToString();
                property.AddParentProperty(AddTagNameAsParentProperty(internalPropertyName, displayName, property, typeof(FBDTextBoxWithButton), catetgoryDeviceSetting));

                internalPropertyName = "DeviceAddress_" + (Inputindex + index).ToString();
                property.AddChildProperty(AddDeviceAddressProperty(internalPropertyName, displayName));

                internalPropertyName = "Comment_" + (Inputindex + index).ToString();
                property.AddChildProperty(AddCommentProperty(internalPropertyName, displayName));

                internalPropertyName = InputInverted + Inputindex.ToString();
                property.AddChildProperty(AddInputInvertProperty(internalPropertyName, displayName));
            }
        }
        /// <summary>
        /// Sets the default values of the property controls when the property sheet is invoked.
        /// </summary>
        public override void SetPropertyDefValuesAndControls()
        {
            SetDefaultValuesOfBasicSettingProperties();
            string tableValue;
            string operand;
            string sTagName = string.Empty;
            string scmt = string.Empty;
            string propertyName;

            // Throws InvalidCastException if the bound block is not an HourMeterCounter.
            HourMeterCounter hourMeterCounter = (HourMeterCounter)FunctionBlock;

            mapPropertyValue["KeepSetting"] = (hourMeterCounter.KeepSettings) ? true : false;
            mapPropertyValue["DataRegisterSetting"] = (hourMeterCounter.DataRegisterSetting) ? true : false;

            int i = 1;
            // Device Address
            propertyName = "DeviceAddress_" + i.ToString();

            // Row 1 holds the first data register, whose address is stored as DeviceAddress_1.
            tableValue = hourMeterCounter.FirstDataRegister.ToString();
            mapPropertyValue[propertyName] = tableValue;
            sTagName = symbolTable.GetTagName(mapPropertyValue[propertyName].ToString());

            // TagName
            propertyName = "TagName_" + i.ToString();
            // When the symbol table has no tag for the address, the raw address is shown as the
            // tag name.
            sTagName = (sTagName == string.Empty) ? tableValue : sTagName;
            mapPropertyValue[propertyName] = sTagName;

            // Comment
            scmt = symbolTable.GetComment(mapPropertyValue[propertyName].ToString());
            propertyName = "Comment_" + i.ToString();
            mapPropertyValue[propertyName] = scmt;
            // i jumps from 1 to 3 so the next keys are HourProperty_3 to HourProperty_5, skipping
            // the HourProperty_2 parent.
            i += 2;


            // Operand 0 of the block is kept in step with the first data register text.
            functionBlock.SetOperandStructValue(0, tableValue);
            EnumOperandTypes operandType = GlobalFunctions.GetOperandType(tableValue);

            // Int Registers
            {
                propertyName = "HourProperty_" + i.ToString();
                // Hour, minute and second come from operands 1, 2 and 3, matching the
                // propertyNumber - 2 mapping used when they are edited.
                mapPropertyValue[propertyName] = functionBlock.GetOperandStruct(1).AllocationNumber;
                i++;
                propertyName = "HourProperty_" + i.ToString();
                mapPropertyValue[propertyName] = functionBlock.GetOperandStruct(2).AllocationNumber;
                i++;
                propertyName = "HourProperty_" + i.ToString();
                mapPropertyValue[propertyName] = functionBlock.GetOperandStruct(3).AllocationNumber;
                i++;
            }
            // Both branches request a full refresh; only the read-only layout and the cleared
            // operands differ. DisableProperties reads TagName_1, which was set above.
            if (hourMeterCounter.DataRegisterSetting)
            {
                DisableProperties(true);
                CanRefresAllProerties = true;
            }
            else
            {
                DisableProperties(false);
                CanRefresAllProerties = true;
            }
            for (int j = 0; j < FunctionBlock.Inputs; ++j)
            {
                propertyName = Input + j.ToString();
                // Each input is shown as the block number wired to that connector.
                operand = GetBlockNumberForInput(j);

                mapPropertyValue[propertyName] = operand;
                propertyName = InputInverted + j.ToString();
                mapPropertyValue[propertyName] = (FunctionBlock.InputConnectors[j].IsInverted) ? true : false;
            }

            mapPropertyValue[OutPut] = GetBlockNumberForOutPut(0);
            mapPropertyValue[OutPutInverted] = (FunctionBlock.OutputConnectors[0].IsInverted) ? true : false;

            // Create Instruction
            i = 1;
            // i is incremented before use, so input 1 maps to row 2 and input 2 to row 3, matching
            // the DeviceAddress_ numbering from CreateProperties.
            for (int mapColCtrlCounter = 1; mapColCtrlCounter <= FunctionBlock.Inputs; mapColCtrlCounter++)
            {
                i++;
                string strOS = string.Empty;
                List<System.Windows.Forms.Control> lstCtrlTypes = new List<System.Windows.Forms.Control>();

                propertyName = "DeviceAddress_" + i.ToString();
                operand = Input + (mapColCtrlCounter - 1).ToString();
                strOS = mapPropertyValue[operand].ToString();
                CreateTextBoxControlAndSetPropertyValue(propertyName, strOS, lstCtrlTypes);

                // The tag lookup reads the device-address key in mapPropertyValue; if no tag is
                // found, the operand text itself is used.
                sTagName = symbolTable.GetTagName(mapPropertyValue[propertyName].ToString());
                // Device Address
                propertyName = BlockNumber + i.ToString();
                sTagName = (sTagName == string.Empty) ? strOS : sTagName;
                CreateTextBoxControlAndSetPropertyValue(propertyName, sTagName, lstCtrlTypes);

                // Comment
                scmt = symbolTable.GetComment(mapPropertyValue[propertyName].ToString());

                propertyName = "Comment_" + i.ToString();
                CreateTextBoxControlAndSetPropertyValue(propertyName, scmt, lstCtrlTypes);
                // The three controls for the row are stored under the row number (2, 3, ...).
                mapColControls.Add(i, lstCtrlTypes);
            }
        }
        /// <summary>
        /// This function handles the property value change event of the block properties.
        /// </summary>     
        /// <param name="e">PropertySpecEventArgs parameter.</param>
        public override bool UpdateFunctionBlockProperties(WindLDR.GlobalPropertySheetManager.PropertySpecEventArgs e)
        {
            // The old address is released from the block's used-address record only for the
            // duration of the consecutive-address check. It is marked used again on both the
            // success path and the failure path, so a rejected edit leaves the record unchanged.
            if (e.Property.Name.Contains(BlockNumber))
            {
                functionBlock.UpdateDeviceAddressUsedInformation(symbolTable.GetAllocationNumber(e.OldValue.ToString()), false);

                if (!functionBlock.IsConsecutiveDeviceAddressIsValidForBlock(symbolTable.GetAllocationNumber(e.Value.ToString())))
                {
                    functionBlock.UpdateDeviceAddressUsedInformation(symbolTable.GetAllocationNumber(e.OldValue.ToString()), true);
                    return false;
                }

                functionBlock.UpdateDeviceAddressUsedInformation(symbolTable.GetAllocationNumber(e.OldValue.ToString()), true);
            }

            // The steps run in order and stop at the first one that returns false: operand
            // validation, then parameter update, then value handling.
            if (!UpdateAndValidateOperandStructureForBasicSettings(e))
                return false;

            if (!UpadateParametersData(e))
                return false;

            if (!HandlePropertyValueChanged(e))
                return false;

            return true;
        }
        /// <summary>
        /// This function handles the property value change event of the block properties.
        /// </summary>     
        /// <param name="e">PropertySpecEventArgs parameter.</param>
        public override bool HandlePropertyValueChanged(WindLDR.GlobalPropertySheetManager.PropertySpecEventArgs e)
        {
            bool bretVal = true;
            HourMeterCounter counter = (HourMeterCounter)FunctionBlock;
            string strPropertyName = e.Property.Name;

            int propertyNumber = 0;
            // The number after the underscore selects the row, e.g. Comment_2 gives 2. Names with
            // no number give 0, and a non-numeric suffix would make Convert.ToInt32 throw.
            string[] strArray = strPropertyName.Split('_');

            if (strArray.Length > 1 && strArray[1] != string.Empty)
            {
                propertyNumber = Convert.ToInt32(strArray[1]);
            }

            if (strPropertyName.StartsWith(InputInverted))
            {
                SetInputInvertForBlock(propertyNumber, (bool)e.Value);
            }
            else if (strPropertyName.StartsWith(OutPutInverted))
            {
                SetOutPutInvertForBlock(propertyNumber, (bool)e.Value);
            }
            else if (strPropertyName.StartsWith("DataRegisterSetting"))
            {
                counter.DataRegisterSetting = Convert.ToBoolean(e.Value);
                // The converted value is written back into e.Value so the grid shows the
                // normalized boolean.
                e.Value = counter.DataRegisterSetting;

                if (counter.DataRegisterSetting)
                {
                    DisableProperties(true);
                    CanRefresAllProerties = true;
                }
                else
                {
                    DisableProperties(false);
                    CanRefresAllProerties = true;

                }
            }
            else if (strPropertyName.StartsWith("KeepSetting"))
            {
                counter.KeepSettings = Convert.ToBoolean(e.Value);
                e.Value = counter.KeepSettings;
            }
            else if (strPropertyName.StartsWith(Input) || strPropertyName.StartsWith("Output"))
            {
                if (strPropertyName.StartsWith(Input))
                {
                    string strTemp = e.Value.ToString();
                    EnumOperandTypes operandType = GlobalFunctions.GetOperandType(strTemp);
                    // The input is accepted only if it validates and is not a current-step
                    // operand; otherwise an invalid-operand error is shown and false is returned.
                    if (UpdatedAndValidatedInputOutput(e) && operandType != EnumOperandTypes.SS_OP_CUR_STEP)
                    {
                        mapPropertyValue[e.Property.Name] = strTemp;
                        bretVal = true;
                    }
                    else
                    {
                        HelperFunctions.ShowError(WLRNV4CommonDialog.Functions.CommonErrorCodes.INVALID_OPERAND, strTemp, functionBlock.FunctionBlockName);
                        bretVal = false;
                    }
                }
                else
                {
                    mapPropertyValue[strPropertyName] = e.Value;
                }
            }
            else if (strPropertyName.StartsWith("Comment_"))
            {
                string strComment = e.Value.ToString();
                mapPropertyValue[e.Property.Name] = strComment;
                // The comment is attached to the device address that shares the row number, e.g.
                // Comment_2 goes to the address in DeviceAddress_2.
                SetComment(mapPropertyValue["DeviceAddress_" + strArray[1]].ToString(), strComment);
            }

            // Every path ends by recording e.Value under the edited property's name.
            mapPropertyValue[strPropertyName] = e.Value;
            return bretVal;
        }

        /// <summary>
        /// This function updates the function block
        /// </summary>        
        /// <param name="e">PropertySpecEventArgs parameter.</param>
        private bool UpadateParametersData(WindLDR.GlobalPropertySheetManager.PropertySpecEventArgs e)
        {
            HourMeterCounter hMeterCounter = (HourMeterCounter)FunctionBlock;
            string strPropertyName = e.Property.Name;
            int propertyNumber = 0;
            bool bretVal = true;
            string[] strArray = strPropertyName.Split('_');

            if (strArray.Length > 1 && strArray[1] != string.Empty)
            {
                propertyNumber = Convert.ToInt32(strArray[1]);
            }
            EnumDataTypes dataType = EnumDataTypes.NoDataType;
            List<int> optionalValue = null;
            if (strPropertyName.StartsWith("TagName_"))
            {
                // The operand position passed for validation is one past the row number, so
                // TagName_1 is validated as position 2.
                if (!HelperFunctions.ValidateOperands(instructionName, commandID.ToString(), dataType, true, e.Value.ToString(), propertyNumber + 1, false, -1, ref optionalValue))
                {
                    return false;
                }
                // TagName_N writes operand N - 1, so TagName_1 updates operand 0.
                hMeterCounter.SetOperandStructValue(propertyNumber - 1, e.Value.ToString());

                strPropertyName = "DeviceAddress_" + propertyNumber.ToString();
                string tableValue = e.Value.ToString();
                mapPropertyValue[strPropertyName] = tableValue;
                string sTagName = symbolTable.GetTagName(tableValue);

                strPropertyName = "TagName_" + propertyNumber.ToString();
                sTagName = (sTagName == string.Empty) ? tableValue : sTagName;
                mapPropertyValue[strPropertyName] = sTagName;

                string scmt = symbolTable.GetComment(tableValue);
                strPropertyName = "Comment_" + propertyNumber.ToString();
                mapPropertyValue[strPropertyName] = scmt;

                EnumOperandTypes operandType = GlobalFunctions.GetOperandType(tableValue);
                // The comment is read-only when the register is empty or of SI type, the same rule
                // DisableProperties applies to Comment_1.
                if (tableValue == string.Empty || operandType == EnumOperandTypes.SI)
                {
                    SetPropertiesReadOnly(true, strPropertyName);
                }
                else
                {
                    SetPropertiesReadOnly(false, strPropertyName);
                }
                hMeterCounter.FirstDataRegister = tableValue;

            }
            else if (strPropertyName.StartsWith("HourProperty_"))
            {
                if (!HelperFunctions.ValidateOperands(instructionName, commandID.ToString(), dataType, true, e.Value.ToString(), propertyNumber, false, -1, ref optionalValue))
                {
                    return false;
                }
                // HourProperty_2 is the read-only group parent and stores nothing. HourProperty_3,
                // 4 and 5 write operands 1, 2 and 3.
                if (!strPropertyName.Equals("HourProperty_2"))
                {
                    hMeterCounter.SetOperandStructValue(propertyNumber - 2, e.Value.ToString());
                    mapPropertyValue["HourProperty_" + propertyNumber.ToString()] = e.Value;
                }
            }
            // This test uses the base's currentPropertyName, while propertyNumber comes from the
            // edited property's name.
            if (currentPropertyName.StartsWith("Comment_") && propertyNumber > 0)
            {
                mapPropertyValue[currentPropertyName] = e.Value;

                string strCmtValue = (propertyNumber > 3) ? mapPropertyValue["Comment_" + propertyNumber.ToString()].ToString() : mapPropertyValue["Comment_" + propertyNumber.ToString()].ToString();
                isTagSymbol = true;
                UpdateTagNameChangeFlag(propertyNumber, isTagSymbol);
                string deviceAddress = string.Empty;
                // For row 1, the address is read from operand 0 of the block. Input rows use the
                // DeviceAddress_ value in mapPropertyValue.
                if (propertyNumber < 2)
                {
                    deviceAddress = ((HourMeterCounter)functionBlock).GetOperandStruct(propertyNumber - 1).AllocationNumber.ToString();
                }
                else
                {
                    deviceAddress = mapPropertyValue["DeviceAddress_" + propertyNumber.ToString()].ToString();
                }

                if (!isTagSymbol)
                {
                    tagManager.AddNewSymbol(-1, deviceAddress, string.Empty, deviceAddress, true, 2, EnumOperandFieldType.BIT);

                }

                symbolTable.GetSymbolFromTagName(deviceAddress);

                ISymbol tagNameSymbol;

                // Rows 1 to 3 (the register and two input rows) push their comment into the symbol
                // table. The address is used as the tag name, and the symbol is marked used.
                if (propertyNumber <= 3)
                {
                    strCmtValue = mapPropertyValue["Comment_" + propertyNumber.ToString()].ToString();
                    tagNameSymbol = HelperFunctions.CheckAndAddNewSymbol(symbolTable, deviceAddress, deviceAddress, strCmtValue, true);
                    if (tagNameSymbol != null)
                    {
                        tagNameSymbol.GetSymbolId();
                        tagNameSymbol.SetIsUsed(true);
                        tagNameSymbol.SetComment(strCmtValue);
                    }
                    mapPropertyValue["Comment_" + propertyNumber.ToString()] = strCmtValue;
                }
            }
            return bretVal;
        }

        /// <summary>
        /// The argument selects data-register mode. When true, the hour/minute/second preset fields
        /// are locked and their operands 1 to 3 are cleared, while the register is opened for
        /// editing. When false, the preset fields are editable and the register, its comment,
        /// operand 0 and FirstDataRegister are cleared. The method requires mapPropertyValue to
        /// already hold TagName_1 and ListOfSecondryOperands to have at least four entries.
        /// </summary>
        private void DisableProperties(bool presetReadOnly)
        {
            HourMeterCounter funcationBlock = (HourMeterCounter)FunctionBlock;
            if (presetReadOnly)
            {
                SetPropertiesReadOnly(true, "HourProperty_3");
                SetPropertiesReadOnly(true, "HourProperty_4");
                SetPropertiesReadOnly(true, "HourProperty_5");
                SetPropertiesReadOnly(false, "TagName_1");
                string tagName = mapPropertyValue["TagName_1"].ToString();
                EnumOperandTypes op = GlobalFunctions.GetOperandType(tagName);
                // The register comment is editable only when a non-SI register is set.
                if (op == EnumOperandTypes.SI || string.IsNullOrEmpty(tagName))
                    SetPropertiesReadOnly(true, "Comment_1");
                else
                    SetPropertiesReadOnly(false, "Comment_1");

                funcationBlock.ListOfSecondryOperands[1].AllocationNumber = string.Empty;
                funcationBlock.ListOfSecondryOperands[2].AllocationNumber = string.Empty;
                funcationBlock.ListOfSecondryOperands[3].AllocationNumber = string.Empty;
            }
            else
            {
                SetPropertiesReadOnly(false, "HourProperty_3");
                SetPropertiesReadOnly(false, "HourProperty_4");
                SetPropertiesReadOnly(false, "HourProperty_5");
                SetPropertiesReadOnly(true, "TagName_1");
                SetPropertiesReadOnly(true, "Comment_1");

                funcationBlock.ListOfSecondryOperands[0].AllocationNumber = string.Empty;
                funcationBlock.FirstDataRegister = string.Empty;
            }
        }
        #endregion
    }
}
