/*
 * Builds and keeps the property sheet for a script function block. CreateProperties declares the
 * rows: basic settings, one expandable group per execution input, and two parameter rows named
 * TagName_1 (script ID) and TagName_2 (execution result). SetPropertyDefValuesAndControls then
 * fills initial values and text box controls from the block's secondary operands and the symbol
 * table. UpdateFunctionBlockProperties writes edits back through basic-setting validation,
 * UpadateParameterData and HandlePropertyValueChanged in turn. All of these share
 * mapPropertyValue, keyed by property name, and mapColControls, which holds each row's controls
 * under its row number.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using FBD.CommonEnumerations;
using FBCommonInterfaces;
using FBDDataClasses.BasicDrawing.FunctionalBlocks;
using FBDDataClasses.BasicDrawing.FunctionalBlocks.SpecialFunctionBlocks;
using FBDPropertySheetManager.Control;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.ConfigurationManagement;
using WindLDR.DialogManager;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Structures;
using WindLDR.GlobalPropertySheetManager;

namespace FBDPropertySheetManager.PropertyClasses.SpecialFunctionBlocks
{
    class ScriptPropertySheet : SpecialFunctionBlockPropertySheet
    {
        /// <summary>
        /// CreateListOfInstructionDropDownItems fills the instruction drop-down only when commandID
        /// equals this value. For any other command the list is left untouched.
        /// </summary>
        private const int ScriptCommandId = 1301;

        #region Constructor
        public ScriptPropertySheet(IFunctionBlock element, ITagProvider tagManagerProvider,
            ISymbolTable symbolTable) : base(element, tagManagerProvider, symbolTable)
        {
            noOfEditableOperands = 1;
        }

        #endregion Constructor

        #region Public Methods
        public override void SetPropertyCount()
        {
            // A fixed count that is not computed from FunctionBlock.Inputs. Adding or removing
            // rows in CreateProperties leaves this number unchanged.
            totalProperties = 12;
        }

        /// <summary>
        /// Restricts the instruction type choices to the single SCRPT block type, and only for the
        /// matching command.
        /// </summary>
        public override void CreateListOfInstructionDropDownItems()
        {
            if (commandID == ScriptCommandId)
            {
                SetDropDownFunctionBlockItems(new FBType[] { FBType.SCRPT });
            }
        }

        /// <summary>
        /// Property names built here are the keys that SetPropertyDefValuesAndControls,
        /// HandlePropertyValueChanged and UpadateParameterData look up later, so renaming one means
        /// changing all of them.
        /// </summary>
        public override void CreateProperties()
        {
            string propName = string.Empty;

            //Input controls Local variables
            string operandSettingName = string.Empty;
            int inputStartIndex = 1;

            //Initialize AddBasicSettingProperties
            AddInstTypeProperty();

            #region Basic Settings
            CreateBasicSettingProperties();
            #endregion Basic Settings
            #region Input Settings

            catetgoryDeviceSetting = XMLResourceManager.Default.GetMLString("INPUT_SETTINGS_0", "Input Settings");
            // Input rows are numbered from 3, because numbers 1 and 2 belong to the two parameter
            // rows. For example, input 0 gets DeviceAddress_3 and Comment_3, and input 1 gets
            // DeviceAddress_4 and Comment_4.
            inputStartIndex = inputStartIndex + 2;

            // The parent row key uses the zero-based counter (Input + 0, Input + 1), while its
            // child rows use the shifted number. The two numbering schemes must stay in step with
            // the same input.
            for (int iCtr = 0; iCtr < FunctionBlock.Inputs; iCtr++)
            {
                //Create Expandable property for group of device address operand and comment property
                FBDExpandedProperty expandableProp = new FBDExpandedProperty(propertyInfo);
                operandSettingName = XMLResourceManager.Default.GetMLString("EXECUTION_INPUT_0");
                propName = Input + iCtr.ToString();
                expandableProp.AddParentProperty(AddTagNameAsParentProperty(propName, operandSettingName, expandableProp,
                    typeof(FBDTextBoxWithButton), catetgoryDeviceSetting));


                //Add Device address 1properties
                propName = "DeviceAddress_" + (iCtr + inputStartIndex).ToString();
                expandableProp.AddChildProperty(AddDeviceAddressProperty(propName, operandSettingName));

                //Add comment property 1
                propName = "Comment_" + (iCtr + inputStartIndex).ToString();
                expandableProp.AddChildProperty(AddCommentProperty(propName, operandSettingName));

                //Invert 1
                propName = InputInverted + iCtr.ToString();
                expandableProp.AddChildProperty(AddInputInvertProperty(propName, operandSettingName));

            }
            // Reset so the parameter rows below are created as TagName_1 and TagName_2, the names
            // UpadateParameterData tests for.
            inputStartIndex = 1;
            #endregion Input Settings

            #region Parameters
            //==========================================
            //  Declare Script as Parameter control
            //==========================================

            propName = XMLResourceManager.Default.GetMLString("IDS_SCRIPTID0", "Script ID");
            // Row 1 takes the script ID, which UpadateParameterData validates and copies into
            // fbScript.ScriptId.
            CreateCustomProperties(propName, "TagName_", inputStartIndex, categoryParameters);
            inputStartIndex = inputStartIndex + 1;

            //==========================================
            //  Declare STATUS as Parameter control
            //==========================================

            propName = XMLResourceManager.Default.GetMLString("EXECUTION_RESULT", "Execution Result");
            // Row 2 takes the execution result, which UpadateParameterData copies into
            // fbScript.Status.
            CreateCustomProperties(propName, "TagName_", inputStartIndex, categoryParameters);

            #endregion Parameters
        }

        /// <summary>
        /// Creates each row's three text boxes (device address, tag name or block number, comment)
        /// and groups them per row in mapColControls. Parameter rows come first, then input rows,
        /// so the row numbers match the ones CreateProperties used when the block has two secondary
        /// operands.
        /// </summary>
        public override void SetPropertyDefValuesAndControls()
        {
            //call fuction to create controls and set default value to basic settings controls
            SetDefaultValuesOfBasicSettingProperties();

            // The cast throws InvalidCastException if the sheet was built for a block that is not
            // an FBSCRIPT.
            FBSCRIPT fbScript = (FBSCRIPT)FunctionBlock;
            int indexofControl = 0;
            string allocValue = string.Empty;
            string propName;
            string instructionNo = string.Empty;

            //For loop to set default values for various input properties
            for (int inputCounter = 0; inputCounter < FunctionBlock.Inputs; inputCounter++)
            {
                propName = Input + inputCounter.ToString();

                instructionNo = GetBlockNumberForInput(inputCounter);
                // The block number feeding each input is stored under the input's zero-based key.
                // The second loop below reads it back as that input row's device address.
                mapPropertyValue[propName] = instructionNo;

                //Invert
                propName = InputInverted + inputCounter.ToString();
                // Stored as a bool, because HandlePropertyValueChanged casts e.Value to bool for
                // keys with this prefix.
                mapPropertyValue[propName] = FunctionBlock.InputConnectors[inputCounter].IsInverted ? true : false;
            }

            //For loop to set default values for various other properties
            for (int paramCounter = 0; paramCounter < fbScript.ListOfSecondryOperands.Count; paramCounter++)
            {
                // Each row gets its own control list, so
                // CheckDeviceAddressForConstantTypeForDialog can find the controls of one row by
                // its number.
                var uniqueControl = new List<System.Windows.Forms.Control>();
                OperandStruct tempOperand = fbScript.GetOperandStruct(paramCounter);
                indexofControl = indexofControl + 1;
                propName = "DeviceAddress_" + indexofControl.ToString();
                allocValue = tempOperand.AllocationNumber;
                CreateTextBoxControlAndSetPropertyValue(propName, allocValue, uniqueControl);

                // The tag name is looked up using the value now held under the DeviceAddress key
                // for this row.
                string instructioNameString = symbolTable.GetTagName(mapPropertyValue[propName].ToString());
                propName = "TagName_" + indexofControl.ToString();
                // When the symbol table has no tag name and returns an empty string, the raw
                // allocation number is shown in the tag name box instead.
                instructioNameString = instructioNameString == string.Empty ? allocValue : instructioNameString;
                CreateTextBoxControlAndSetPropertyValue(propName, instructioNameString, uniqueControl);

                // The comment is looked up by the shown tag name, or by the allocation number when
                // the fallback above was used.
                string instructionCommentString = symbolTable.GetComment(mapPropertyValue[propName].ToString());
                propName = "Comment_" + indexofControl.ToString();
                CreateTextBoxControlAndSetPropertyValue(propName, instructionCommentString, uniqueControl);

                mapColControls.Add(indexofControl, uniqueControl);
            }

            // Row numbers continue after the parameter rows. With two secondary operands and two
            // inputs, rows 3 and 4 read the Input + 0 and Input + 1 values stored by the first
            // loop.
            for (int i = 1; i <= FunctionBlock.Inputs; i++)
            {
                indexofControl = indexofControl + 1;
                string alloc = string.Empty;
                var uniqueControl = new List<System.Windows.Forms.Control>();

                propName = "DeviceAddress_" + indexofControl.ToString();
                var tempPropName = Input + (i - 1).ToString();

                alloc = mapPropertyValue[tempPropName].ToString();
                CreateTextBoxControlAndSetPropertyValue(propName, alloc, uniqueControl);

                string instructioNameString = symbolTable.GetTagName(mapPropertyValue[propName].ToString());
                // For input rows the middle box is keyed with the BlockNumber prefix rather than
                // TagName_, so UpadateParameterData's TagName_ handling does not apply to them.
                propName = BlockNumber + indexofControl.ToString();
                instructioNameString = instructioNameString == string.Empty ? alloc : instructioNameString;
                CreateTextBoxControlAndSetPropertyValue(propName, instructioNameString, uniqueControl);

                string instructionCommentString = symbolTable.GetComment(mapPropertyValue[propName].ToString());
                propName = "Comment_" + indexofControl.ToString();
                CreateTextBoxControlAndSetPropertyValue(propName, instructionCommentString, uniqueControl);

                mapColControls.Add(indexofControl, uniqueControl);
            }
        }

        /// <summary>
        /// The steps run in a fixed order and stop at the first failure. Basic settings are checked
        /// first, then the parameter rows, then invert and input edits.
        /// </summary>
        public override bool UpdateFunctionBlockProperties(PropertySpecEventArgs e)
        {
            bool validationStatus = true;
            ConfigurationManager.UseLDRFile = false;

            //handling for basic settings
            if (!UpdateAndValidateOperandStructureForBasicSettings(e))
                return false;
            if (!UpadateParameterData(e))
            {
                return false;
            }

            if (!HandlePropertyValueChanged(e))
            {
                return false;
            }
            // Only reached when all three steps succeed, so a failed update leaves the dialog flag
            // set for the next call.
            GlobalFunctions.IsValueChangedFromDialog = false;

            return validationStatus;
        }

        /// <summary>
        /// Applies invert flags and input addresses for the edited property. It returns false only
        /// when an input value fails validation.
        /// </summary>
        public override bool HandlePropertyValueChanged(PropertySpecEventArgs e)
        {
            var status = true;
            string propertyName = e.Property.Name;
            int index = 0;
            // The number after the first underscore becomes the index; for example, "Comment_4"
            // gives 4. A name without an underscore leaves the index at 0. A non-numeric part
            // after the underscore makes Convert.ToInt32 throw.
            string[] name = propertyName.Split('_');
            if (name.Length > 1 && name[1] != string.Empty)
            {
                index = Convert.ToInt32(name[1]);
            }

            // The inverted prefixes are tested before Input. A name that matches both is therefore
            // treated as an invert change and not validated as an operand.
            if (propertyName.StartsWith(InputInverted))
            {
                //for Input inverted
                SetInputInvertForBlock(index, (bool)e.Value);
                mapPropertyValue[propertyName] = (bool)e.Value;
            }
            else if (propertyName.StartsWith(OutPutInverted))
            {
                //for Output inverted

                SetOutPutInvertForBlock(index, (bool)e.Value);
                mapPropertyValue[propertyName] = (bool)e.Value;
            }
            else if (propertyName.StartsWith(Input) || propertyName.StartsWith("Output"))
            {
                if (propertyName.StartsWith(Input))
                {
                    string tempOutPutData = e.Value.ToString();
                    EnumOperandTypes outputOperandInData = GlobalFunctions.GetOperandType(tempOutPutData);
                    // The value is accepted only if the input/output update succeeds and
                    // GlobalFunctions classifies the text as a valid operand type. Otherwise an
                    // invalid-operand error naming the block is shown.
                    if (UpdatedAndValidatedInputOutput(e) && (outputOperandInData != EnumOperandTypes.Invalid)) //Device Validation
                    {
                        mapPropertyValue[e.Property.Name] = tempOutPutData;
                        status = true;
                    }
                    else
                    {
                        HelperFunctions.ShowError(WLRNV4CommonDialog.Functions.CommonErrorCodes.INVALID_OPERAND, tempOutPutData,
                            functionBlock.FunctionBlockName);
                        status = false;
                    }
                }
            }
            // This runs on every path, so the map ends up holding e.Value even when validation
            // failed and the method returns false.
            mapPropertyValue[propertyName] = e.Value;
            return status;
        }

        /// <summary>
        /// Makes the Comment_ boxes of row 2 editable when the second secondary operand (the
        /// execution result) has a non-empty, non-constant allocation number. It never sets them
        /// back to read-only.
        /// </summary>
        public void CheckDeviceAddressForConstantTypeForDialog()
        {
            FBSCRIPT fbScript = (FBSCRIPT)FunctionBlock;

            foreach (var mapCols in mapColControls)
            {
                foreach (System.Windows.Forms.Control control in mapCols.Value)
                {
                    if (!GlobalFunctions.GetOperandType(fbScript.
                            GetOperandStruct(1).AllocationNumber)
                            .Equals(EnumOperandTypes.Constant) &&
                            !string.IsNullOrEmpty(fbScript.GetOperandStruct(1).AllocationNumber) &&
                        mapCols.Key == 2 && control.Name.Contains("Comment_"))
                    {
                        SetPropertiesReadOnly(false, control.Name);
                    }
                }
            }
        }

        #endregion Public Methods

        #region Private Methods

        /// <summary>
        /// Handles edits to the parameter rows and comment rows. It writes new operand values into
        /// the block, keeps the TagName_ and DeviceAddress_ map entries in step, refreshes symbol
        /// comments, and then reports the block's operands through GetSymbolRef. It returns false
        /// as soon as HelperFunctions.ValidateOperands rejects a value.
        /// </summary>
        private bool UpadateParameterData(PropertySpecEventArgs e)
        {
            ConfigurationManager.UseLDRFile = false;
            FBSCRIPT fbScript = (FBSCRIPT)FunctionBlock;
            string parameterPropertyName = e.Property.Name;
            int indexNo = 0;
            bool status = true;
            string[] paraName = parameterPropertyName.Split('_');
            if (paraName.Length > 1 && paraName[1] != string.Empty)
            {
                indexNo = Convert.ToInt32(paraName[1]);
            }
            EnumDataTypes dataType = EnumDataTypes.NoDataType;
            List<int> deviceRange = null;

            if (e.Property.Name.StartsWith("TagName_"))
            {
                for (int counter = 0; counter < fbScript.ListOfSecondryOperands.Count; counter++)
                {
                    // Operand position 0 reacts only to an edit of TagName_1. Positions 1 and 2
                    // react to any TagName_ edit, so those branches can run on several passes of
                    // the loop.
                    switch (counter)
                    {
                        case 0:
                            // In the dialog path the new value is already in the operand struct,
                            // so it is read from there. In the other path, e.Value is validated
                            // first and then written into the struct.
                            if (GlobalFunctions.IsValueChangedFromDialog)
                            {
                                if (e.Property.Name == "TagName_" + 1.ToString())
                                {
                                    // The operand position passed for validation is indexNo + 1,
                                    // which is 2 for row 1.
                                    if (!HelperFunctions.ValidateOperands(instructionName, commandID.ToString(), dataType, true,
                                        fbScript.GetOperandStruct(indexNo - 1).AllocationNumber, indexNo + 1, false, -1, ref deviceRange))
                                    {
                                        return false;
                                    }

                                    fbScript.ScriptId = fbScript.GetOperandStruct(indexNo - 1).AllocationNumber;

                                    mapPropertyValue["TagName_" + indexNo] = fbScript.ScriptId;
                                    mapPropertyValue["DeviceAddress_" + indexNo.ToString()] = fbScript.ScriptId;

                                    isTagSymbol = true;
                                    UpdateTagNameChangeFlag(indexNo, isTagSymbol);
                                }
                            }
                            else
                            {
                                if (e.Property.Name == "TagName_" + 1.ToString())
                                {
                                    if (!HelperFunctions.ValidateOperands(instructionName, commandID.ToString(), dataType, true,
                                        e.Value.ToString(), indexNo + 1, false, -1, ref deviceRange))
                                    {
                                        return false;
                                    }

                                    // For an edit of TagName_1, indexNo is 1, so operand struct 0
                                    // receives the script ID.
                                    fbScript.SetOperandStructValue(indexNo - 1, e.Value.ToString());
                                    mapPropertyValue["TagName_" + indexNo] = e.Value;
                                    mapPropertyValue["DeviceAddress_" + indexNo.ToString()] = e.Value;

                                    isTagSymbol = true;
                                    UpdateTagNameChangeFlag(indexNo, isTagSymbol);
                                }
                            }

                            break;

                        case 1:
                        case 2:
                            if (GlobalFunctions.IsValueChangedFromDialog)
                            {
                                if (e.Property.Name.StartsWith("TagName_"))
                                {
                                    // The row number follows the operand position of this pass in
                                    // the dialog path. The struct index and map keys below use
                                    // that row.
                                    int rowNo = counter + 1;
                                    if (!HelperFunctions.ValidateOperands(instructionName, commandID.ToString(), dataType, true,
                                        fbScript.GetOperandStruct(rowNo - 1).AllocationNumber, rowNo + 1, false, -1, ref deviceRange))
                                    {
                                        return false;
                                    }

                                    fbScript.Status = fbScript.GetOperandStruct(rowNo - 1).AllocationNumber;

                                    mapPropertyValue["TagName_" + rowNo] = fbScript.Status;
                                    mapPropertyValue["DeviceAddress_" + rowNo.ToString()] = fbScript.Status;

                                    isTagSymbol = true;
                                    CheckDeviceAddressForConstantTypeForDialog();
                                    UpdateTagNameChangeFlag(rowNo, isTagSymbol);
                                }
                            }
                            else if (e.Property.Name.StartsWith("TagName_"))
                            {
                                // Tracing an edit of TagName_2: indexNo is 2, pass 0 skips it, and
                                // pass 1 validates e.Value at position 3. It then writes operand
                                // struct 1 and sets TagName_2 and DeviceAddress_2 to the new
                                // value.
                                if (!HelperFunctions.ValidateOperands(instructionName, commandID.ToString(), dataType, true,
                                e.Value.ToString(), indexNo + 1, false, -1, ref deviceRange))
                                {
                                    return false;
                                }

                                fbScript.SetOperandStructValue(indexNo - 1, e.Value.ToString());
                                mapPropertyValue["TagName_" + indexNo] = e.Value;
                                mapPropertyValue["DeviceAddress_" + indexNo.ToString()] = e.Value;

                                CheckDeviceAddressForConstantTypeForDialog();
                                UpdateTagNameChangeFlag(indexNo, isTagSymbol);
                            }

                            break;
                    }
                }
            }
            // This tests the currentPropertyName field, not e.Property.Name, so the comment
            // refresh follows whichever property that field currently names.
            if (currentPropertyName.StartsWith("Comment_") || currentPropertyName.StartsWith("TagName_"))
            {
                if (indexNo > 0)
                {
                    mapPropertyValue[currentPropertyName] = e.Value;

                    string previousAddress = mapPropertyValue["Comment_" + indexNo.ToString()].ToString();

                    isTagSymbol = true;
                    string commetData = string.Empty;
                    UpdateTagNameChangeFlag(indexNo, isTagSymbol);

                    string operandString = string.Empty;
                    // The operand struct's allocation number is used first. The DeviceAddress
                    // entry in the map is the fallback when the struct is null.
                    if (fbScript.GetOperandStruct(indexNo - 1) != null)
                    {
                        operandString = fbScript.GetOperandStruct(indexNo - 1).AllocationNumber;
                    }
                    else
                    {
                        operandString = mapPropertyValue["DeviceAddress_" + indexNo.ToString()].ToString();
                    }



                    if (!isTagSymbol)
                    {
                        tagManager.AddNewSymbol(-1, operandString, string.Empty, operandString,
                            true, 2, EnumOperandFieldType.Both);
                    }
                    // The operand is added to the symbol table if needed before the lookup by tag
                    // name below.
                    symbolTable.CheckAndAdd(operandString);

                    ISymbol symbol = symbolTable.GetSymbolFromTagName(operandString);
                    commetData = mapPropertyValue["Comment_" + indexNo.ToString()].ToString();
                    // How the comment is chosen: a tag name edit that resolves to a device symbol
                    // takes that symbol's comment. A Comment_ edit keeps the value just stored in
                    // the map. Any other tag name edit clears the comment to empty.
                    if (symbol != null && symbol.GetSymbolType() == EnumOperandFieldType.eDevice && currentPropertyName.StartsWith("TagName_"))
                    {
                        commetData = symbol.GetComment();
                    }
                    else
                    {
                        if (!currentPropertyName.StartsWith("Comment_"))//when sent from variance window
                        {
                            commetData = string.Empty;
                        }
                    }

                    // A symbol is created or updated only when there is comment text or an
                    // existing symbol. It is then marked as used and given the chosen comment.
                    if (!string.IsNullOrEmpty(commetData) || symbol != null)
                    {
                        ISymbol iSymbol =
                            HelperFunctions.CheckAndAddNewSymbol(symbolTable,
                                operandString, operandString, commetData, true);

                        if (iSymbol != null)
                        {
                            int symbolId = iSymbol.GetSymbolId();
                            iSymbol.SetIsUsed(true);
                            iSymbol.SetComment(commetData);

                        }
                    }
                    if (currentPropertyName.StartsWith("TagName_"))
                    {
                        symbolTable.CheckAndAdd(operandString);
                    }
                    // Stores the chosen comment so the row's comment box reflects any value taken
                    // from the symbol.
                    mapPropertyValue["Comment_" + indexNo.ToString()] = commetData;
                }
            }
            mapPropertyValue[parameterPropertyName] = e.Value;
            // The block's secondary operands are added to symbolRefSource on every call, even when
            // no TagName_ or Comment_ property was edited. The GetSymbolRef callback, if one is
            // attached, receives them with the command ID and NoDataType.
            symbolRefSource.AddRange(fbScript.ListOfSecondryOperands);

            if (GetSymbolRef != null)
            {
                GetSymbolRef(symbolRefSource, commandID, dataType);
            }
            return status;
        }

        #endregion Private Methods
    }
}
