/*
 * Builds and maintains the property grid for a ramp pulse output block (FBRAMP). CreateProperties
 * lays out the basic settings, the output port drop-down, one expandable group per input, the
 * output inversion flag and the Control Register, Operation Status and Data Settings parameters.
 * SetPropertyDefValuesAndControls then fills mapPropertyValue from the block and builds per-row
 * text box controls in mapColControls, numbering secondary operands from 1 and inputs after them.
 * Edits enter through UpdateFunctionBlockProperties, which runs basic-setting validation, input
 * connection checks and UpdatedParameterData in that order, stops at the first failure, then lets
 * HandlePropertyValueChanged apply inversion flags and record the value. Handlers recover the row
 * or connector index from the number after the first underscore in the property name, and dialog
 * edits are signalled through the shared GlobalFunctions.IsValueChangedFromDialog flag, which is
 * cleared only after a fully successful update.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using FBDPropertySheetManager.PropertyClassess;
using FBCommonInterfaces;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.GlobalPropertySheetManager;
using WindLDR.Globals.ResourceManagement;
using WindLDR.DialogManager;
using WindLDR.GlobalPropertySheetManager.Controls;
using WindLDR.Globals.Structures;
using FBDPropertySheetManager.Control;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Enums;
using FBDDataClasses.BasicDrawing.FunctionalBlocks.SpecialFunctionBlocks;
using WindLDR.ConfigurationManagement;

namespace FBDPropertySheetManager.PropertyClasses.SpecialFunctionBlocks
{
    /// <summary>
    /// Property sheet whose FunctionBlock is cast directly to FBRAMP in several methods, so it must
    /// only be given a block of that type; those casts throw otherwise.
    /// </summary>
    class RampPulseOutputPropertySheet : FBDPropertySheetBase
    {/// <summary>
        /// Initializes a new instance of the <see cref="RampPulseOutputPropertySheet"/> class.
        /// </summary>
        /// <param name="element">The element.</param>
        /// <param name="tagManagerProvider">The tag manager provider.</param>
        public RampPulseOutputPropertySheet(IFunctionBlock element, ITagProvider tagManagerProvider, ISymbolTable symbolTable)
            : base(element, tagManagerProvider, symbolTable)
        {
            // Sets the base-class count of editable operands to one when the sheet is constructed.
            noOfEditableOperands = 1;
        }
        #region Abstract members

        public override void SetPropertyCount()
        {
            // Fixed total for this sheet; it is not derived from the number of inputs or operands
            // that CreateProperties actually adds.
            this.totalProperties = 20;
        }

        /// <summary>
        /// Maps zero-based input indexes to localized category titles, which CreateProperties uses
        /// to group each input's rows.
        /// </summary>
        public override void InitPropertySheetGroupDisplayData()
        {
            string tag, dis;
            // Inputs are counted from 1 here but stored under zero-based keys (i - 1); inputs
            // beyond the third get no category entry.
            for (int i = 1; i <= FunctionBlock.Inputs; i++)
            {
                switch (i)
                {
                    case 1:
                        // The format strings contain no placeholder, so string.Format returns the
                        // key unchanged and i is ignored; the same key serves as resource name and
                        // as fallback text.
                        tag = string.Format("EXECUTION_INPUT_0", i.ToString());
                        dis = string.Format("EXECUTION_INPUT_0", i.ToString());
                        this.mapCategory.Add(i - 1, XMLResourceManager.Default.GetMLString(tag, dis));
                        break;

                    case 2:
                        tag = string.Format("INITIALIZATION_INPUT_0", i.ToString());
                        dis = string.Format("INITIALIZATION_INPUT_0", i.ToString());
                        this.mapCategory.Add(i - 1, XMLResourceManager.Default.GetMLString(tag, dis));
                        break;
                    case 3:
                        tag = string.Format("CONTROL_DIRECTION_INPUT", i.ToString());
                        dis = string.Format("CONTROL_DIRECTION_INPUT", i.ToString());
                        this.mapCategory.Add(i - 1, XMLResourceManager.Default.GetMLString(tag, dis));
                        break;
                    default:
                        break;
                }
            }
        }

        public override void CreateListOfInstructionDropDownItems()
        {
            // The instruction entry is added only for command 1243; for any other command the
            // drop-down list is left unchanged.
            if (commandID == 1243)
            {
                this.propertyInfo.Instrutions.Add(this.FunctionBlock.BlockSymbol, (int)this.FunctionBlock.FunctionBlockType);

            }
        }

        /// <summary>
        /// The names built here must match those SetPropertyDefValuesAndControls fills, so input
        /// rows reuse the operand counter i and the parameter rows reset it to 1.
        /// </summary>
        public override void CreateProperties()
        {
            string tagname = string.Empty;
            string displayname = string.Empty;
            // After the += 2 below, i is 3, so input rows continue numbering after the two
            // parameter operands numbered 1 and 2.
            int i = 1;
            //Adding Inst Type
            AddInstTypeProperty();
            //Basic Setting
            categoryBasicSetting = XMLResourceManager.Default.GetMLString("BASIC_SETTING_0", "Basic Setting");
            // The port labels are placed in ListOfRepeatResult by SetPropertyDefValuesAndControls,
            // and UpdatedParameterData maps the chosen text back to an index in that list.
            AddProperty("OperationType", "PULSE_OUTPUT_02", "Pulse Output Port Number", typeof(RepeatResultDropDown));
            CreateBasicSettingProperties();
            i +=2;
            # region Input
            string categoryName = string.Empty;
            catetgoryDeviceSetting = XMLResourceManager.Default.GetMLString("INPUT_SETTINGS_0", "Input Settings");

            for (int inp = 0; inp < FunctionBlock.Inputs; inp++)
            {
                // An input without an entry in mapCategory (the fourth onward) gets no category
                // name from this lookup.
                mapCategory.TryGetValue(inp, out categoryName);
                FBDExpandedProperty expProp = new FBDExpandedProperty(propertyInfo);
                tagname = Input + inp.ToString();
                expProp.AddParentProperty(AddTagNameAsParentProperty(tagname, categoryName,expProp, typeof(FBDTextBoxWithButton), catetgoryDeviceSetting));

                // Worked example: input 0 gets DeviceAddress_3 and Comment_3, input 1 gets
                // DeviceAddress_4, matching the numbering SetPropertyDefValuesAndControls gives
                // inputs after two secondary operands.
                tagname = "DeviceAddress_" + (inp + i).ToString();
                expProp.AddChildProperty(AddDeviceAddressProperty(tagname, categoryName));

                tagname = "Comment_" + (inp + i).ToString();
                expProp.AddChildProperty(AddCommentProperty(tagname, categoryName));
                // The inversion flag is named by the zero-based input index, not the operand
                // number, because HandlePropertyValueChanged passes that parsed index to
                // SetInputInvertForBlock.
                tagname = InputInverted + inp.ToString();
                expProp.AddChildProperty(AddInputInvertProperty(tagname, categoryName));

            }
            # endregion

            #region Output
            // Reset so the parameter rows below are created as operand 1 (Control Register) and
            // operand 2 (Operation Status).
            i = 1;
            categoryName = XMLResourceManager.Default.GetMLString("OUTPUT_SETTINGS_0", "Output Settings");
            AddOutPutInvertProperty(OutPutInverted, categoryName, "INVERTED_0", "Inverted", typeof(bool));

            #endregion

            #region Parameters
            categoryParameters = XMLResourceManager.Default.GetMLString("PARAMETERS_01", "Parameters");
            categoryName = XMLResourceManager.Default.GetMLString("CONTROL_REGISTER_01", "Control Register");
            CreateCustomProperties(categoryName, "TagName_", i, this.categoryParameters);
            i++;
            categoryName = XMLResourceManager.Default.GetMLString("OPERATION_STATUS_01", "Operation Status");
            CreateCustomProperties(categoryName, "TagName_", i, this.categoryParameters);
            i++;
            FBDExpandedProperty parentProp = new FBDExpandedProperty(propertyInfo);
            tagname = "DataSettings";
            displayname = XMLResourceManager.Default.GetMLString("DATA_SETTINGS_01", "Data Settings");
            // DataSettings has no number in its name; UpdatedParameterData turns its parsed index
            // 0 into 1 and then refreshes both parameter operands from the dialog.
            parentProp.AddParentProperty(AddTagNameAsParentProperty(tagname, displayname, parentProp, typeof(FBDTextBoxWithButton), this.categoryParameters));
            #endregion
            
        }

        /// <summary>
        /// Fills mapPropertyValue and mapColControls from the current block; the input region must
        /// come before the final loop because that loop reads the input values stored there.
        /// </summary>
        public override void SetPropertyDefValuesAndControls()
        {
            int operandNumber = 0;
                string ramp = string.Empty, pwmstr = string.Empty;
                SetDefaultValuesOfBasicSettingProperties();
                // Cleared first so repeated calls do not append the two port labels a second time.
                this.propertyInfo.ListOfRepeatResult.Clear();
                XMLResourceManager r = XMLResourceManager.Default;
                // The ComboBox serves only as a temporary list to collect the two labels before
                // they are copied into ListOfRepeatResult.
                ComboBox cmbList = new ComboBox();
                ramp = r.GetMLString("Cmb_InstType_RAMP1");
                // Each resource string must contain at least three space-separated words; only the
                // second and third are kept, and a shorter string makes the index throw.
                cmbList.Items.Add(ramp.Split(' ')[1] + " " + ramp.Split(' ')[2]);
                pwmstr = r.GetMLString("Cmb_InstType_RAMP2");
                cmbList.Items.Add(pwmstr.Split(' ')[1] + " " + pwmstr.Split(' ')[2]);
                foreach (var item in cmbList.Items)
                {
                    this.propertyInfo.ListOfRepeatResult.Add(item.ToString());
                }
                this.mapPropertyValue["OperationType"] = this.propertyInfo.ListOfRepeatResult.First();

            FBRAMP pulse = (FBRAMP)this.FunctionBlock;
            // OutputNumber indexes the two labels, so it must be 0 or 1, the only positions the
            // list holds.
            this.mapPropertyValue["OperationType"] = this.propertyInfo.ListOfRepeatResult[pulse.OutputNumber];
           
            string ctrlName = string.Empty;
            string tag = string.Empty;
            string outputConNum = string.Empty;
            # region Input
            for (int blckno = 0; blckno < this.FunctionBlock.Inputs; blckno++)
            {
                ctrlName = Input + blckno.ToString();
                // The input's property value is the block number connected to that input, as
                // returned by GetBlockNumberForInput.
                outputConNum = GetBlockNumberForInput(blckno);
                this.mapPropertyValue[ctrlName] = outputConNum;

                ctrlName = InputInverted + blckno.ToString();
                this.mapPropertyValue[ctrlName] = (this.FunctionBlock.InputConnectors[blckno].IsInverted) ? true : false;
            }
            #endregion
            #region Output

            this.mapPropertyValue[OutPut] = GetBlockNumberForOutPut(0);

            this.mapPropertyValue[OutPutInverted] = (this.FunctionBlock.OutputConnectors[0].IsInverted) ? true : false;

            #endregion
            #region Parameters
            operandNumber = 0;
            string AllocationNumber = string.Empty;
            // Parameter rows are numbered from 1 in operand order: operand 0 (control register)
            // becomes row 1 and operand 1 (operation status) row 2, each with DeviceAddress_,
            // TagName_ and Comment_ controls.
            for (int i = 0; i < pulse.ListOfSecondryOperands.Count; i++)
            {
                List<System.Windows.Forms.Control> lstControls = new List<System.Windows.Forms.Control>();
                OperandStruct opStruct = pulse.GetOperandStruct(i);
                operandNumber++;
                ctrlName = "DeviceAddress_" + operandNumber.ToString();
                AllocationNumber = opStruct.AllocationNumber;
                CreateTextBoxControlAndSetPropertyValue(ctrlName, AllocationNumber, lstControls);

                string symTag = symbolTable.GetTagName(mapPropertyValue[ctrlName].ToString());
                ctrlName = "TagName_" + operandNumber.ToString();
                // When the symbol table has no tag name for the address, the tag name falls back
                // to the address itself.
                symTag = symTag == string.Empty ? AllocationNumber : symTag;
                CreateTextBoxControlAndSetPropertyValue(ctrlName, symTag, lstControls);//Inital Value = Device Address

                // The comment is looked up using the value now stored under the TagName_ key, not
                // the raw address.
                string comment = symbolTable.GetComment(mapPropertyValue[ctrlName].ToString());
                ctrlName = "Comment_" + operandNumber.ToString();
                CreateTextBoxControlAndSetPropertyValue(ctrlName, comment, lstControls);
                // The row's three controls are kept under its operand number, which the
                // CheckDeviceAddress methods use to find rows 1 and 2.
                mapColControls.Add(operandNumber, lstControls);
            }

            
            // Input rows continue the same counter, so with two secondary operands and three
            // inputs they become rows 3, 4 and 5, matching the names CreateProperties created.
            for (int j = 1; j <= FunctionBlock.Inputs; j++)
            {
                operandNumber++;
                string strCount = string.Empty;
                List<System.Windows.Forms.Control> lstControls = new List<System.Windows.Forms.Control>();
                ctrlName = "DeviceAddress_" + operandNumber.ToString();
                tag = Input + (j - 1).ToString();
                // Reads the block number stored for this input by the input region above.
                strCount = mapPropertyValue[tag].ToString();
                CreateTextBoxControlAndSetPropertyValue(ctrlName, strCount, lstControls);

                string symTag = symbolTable.GetTagName(mapPropertyValue[ctrlName].ToString());
                // Input rows use the BlockNumber prefix instead of TagName_ for their tag control.
                ctrlName = BlockNumber + operandNumber.ToString();
                symTag = symTag == string.Empty ? strCount : symTag;
                CreateTextBoxControlAndSetPropertyValue(ctrlName, symTag, lstControls);//Inital Value = Device Address

                string comment = symbolTable.GetComment(mapPropertyValue[ctrlName].ToString());
                ctrlName = "Comment_" + operandNumber.ToString();
                CreateTextBoxControlAndSetPropertyValue(ctrlName, comment, lstControls);
                mapColControls.Add(operandNumber, lstControls);
            }

            #endregion
        }
        /// <summary>
        /// Handles the property value changed event for the properties in the property sheet.
        /// </summary>
        /// <param name="e">The <see cref="WindLDR.GlobalPropertySheetManager.PropertySpecEventArgs"/> instance containing the event data.</param>
        /// <returns>returns true if the operation is successful.</returns>
        public override bool HandlePropertyValueChanged(WindLDR.GlobalPropertySheetManager.PropertySpecEventArgs e)
        {
            string name = e.Property.Name;
            int i = 0;
            // The index is the text after the first underscore; a non-numeric part there makes
            // Convert.ToInt32 throw FormatException, and a name without an underscore keeps index
            // 0.
            string[] str = name.Split('_');
            if (str.Length > 1)
            {
                if (str[1] != string.Empty)
                {
                    i = Convert.ToInt32(str[1]);
                }
            }
            // For inversion properties the parsed index is the zero-based connector index used
            // when CreateProperties named them.
            if (name.StartsWith(InputInverted))
            {
                SetInputInvertForBlock(i, (bool)e.Value);
            }
            else if (name.StartsWith(OutPutInverted))
            {
                SetOutPutInvertForBlock(i, (bool)e.Value);
            }
            // The new value is recorded for every property, including those with no special
            // handling above.
            mapPropertyValue[name] = e.Value;
            return true;
        }

        /// <summary>
        /// Updates the function block properties.
        /// </summary>
        /// <param name="e">The <see cref="WindLDR.GlobalPropertySheetManager.PropertySpecEventArgs"/> instance containing the event data.</param>
        /// <returns>returns true if function block properties are successfully update</returns>
        private bool UpdatedParameterData(PropertySpecEventArgs e)
        {
            // Applies Data Settings, TagName_, Comment_ and OperationType edits to the FBRAMP
            // block, its secondary operands and the symbol table; returns false only when an
            // operand fails ValidateOperands or the last-digit check.
            string name = e.Property.Name;
            int i = 0;
            FBRAMP ramp = (FBRAMP)this.FunctionBlock;
            string[] str = name.Split('_');
            if (str.Length > 1)
            {
                if (str[1] != string.Empty)
                {
                    i = Convert.ToInt32(str[1]);
                }
            }
            // DataSettings has no index in its name, so i is 0 here and becomes 1, pointing at the
            // Control Register operand.
            if (e.Property.Name.StartsWith("DataSettings"))
            {
                i++;
            }
            WindLDR.Globals.Enums.EnumDataTypes operandType = WindLDR.Globals.Enums.EnumDataTypes.NoDataType;
            var Flag = true;
            // Only the Data Settings button and TagName_ rows update the secondary operands; the
            // switch runs once per operand, case 0 for the control register and case 1 for the
            // operation status.
            if (e.Property.Name.StartsWith("DataSettings") || e.Property.Name.StartsWith("TagName_"))
            {
                for (int j = 0; j < ramp.ListOfSecondryOperands.Count; j++)
                {
                    List<int> invalids = null;
                    switch (j)
                    {
                        case 0:
                            // For a dialog edit, the operand structure already holds the new
                            // address; it is validated and copied into ControlRegister and the
                            // grid rows.
                            if (WindLDR.Globals.Functions.GlobalFunctions.IsValueChangedFromDialog)
                            {
                                // A validation failure returns false at once, so
                                // UpdateFunctionBlockProperties stops and the dialog flag stays
                                // set.
                                if (!HelperFunctions.ValidateOperands(instructionName, commandID.ToString(),
                                                                     operandType, true,
                                                                     ramp.GetOperandStruct(i - 1).AllocationNumber, (i + 1), false, -1, ref invalids))
                                    return false;
                                ramp.ControlRegister = ramp.GetOperandStruct(i - 1).AllocationNumber;
                                this.mapPropertyValue["TagName_" + i.ToString()] = ramp.ControlRegister;
                                this.mapPropertyValue["DeviceAddress_" + i.ToString()] = ramp.ControlRegister;
                                isTagSymbol = true;
                                UpdateTagNameChangeFlag(i, isTagSymbol);
                                // Makes the row 1 comment editable when the control register now
                                // holds a non-constant address.
                                CheckDeviceAddressForConstantTypeForDialogControlRegister();
                            }
                            else if (e.Property.Name == "TagName_" + (1).ToString())
                            {
                                if (!HelperFunctions.ValidateOperands(instructionName, commandID.ToString(),
                      operandType, true,
                      e.Value.ToString(), (i + 1), false, -1, ref invalids))
                                    return false;
                                ramp.SetOperandStructValue(i - 1, e.Value.ToString());
                                this.mapPropertyValue["TagName_" + i.ToString()] = e.Value;
                                this.mapPropertyValue["DeviceAddress_" + i.ToString()] = e.Value;
                                isTagSymbol = true;
                                UpdateTagNameChangeFlag(i, isTagSymbol);
                            }
                            break;
                        case 1:
                            invalids = null;
                            if (WindLDR.Globals.Functions.GlobalFunctions.IsValueChangedFromDialog)
                            {
                                // Worked example: for DataSettings, i became 1 earlier and is
                                // raised to 2 here, so operand index 1 and rows TagName_2 and
                                // DeviceAddress_2 are updated.
                                i++;
                                ramp.OperationStatus = ramp.GetOperandStruct(i - 1).AllocationNumber;
                                this.mapPropertyValue["TagName_" + i.ToString()] = ramp.OperationStatus;
                                this.mapPropertyValue["DeviceAddress_" + i.ToString()] = ramp.OperationStatus;
                                isTagSymbol = true;
                                UpdateTagNameChangeFlag(i, isTagSymbol);
                                CheckDeviceAddressForConstantTypeForDialogOperationStatus();
                            }
                            else if (e.Property.Name == "TagName_" + (2).ToString())
                            {
                                if (!HelperFunctions.ValidateOperands(instructionName, commandID.ToString(),
                                                                    operandType, true,
                                                                    e.Value.ToString(), (i + 1), false, -1, ref invalids))
                                    return false;
                                // The operation status address must have a numeric value whose
                                // last decimal digit is 0; for example 120 passes, while 125 shows
                                // an error and the operand is not written.
                                if (i > 1 && e.Value.ToString().Length > 0 && !CheckForPulsPwmLeastDigitAllocationForOperationStatus(e.Value.ToString()))
                                {
                                    WindLDR.DialogManager.HelperFunctions.ShowError(WLRNV4CommonDialog.Functions.CommonErrorCodes.INVALIDATALLOCATIONTYPE, string.Empty, string.Empty);
                                    return false;
                                }
                                ramp.SetOperandStructValue(i - 1, e.Value.ToString());

                                this.mapPropertyValue["TagName_" + i.ToString()] = e.Value;
                                this.mapPropertyValue["DeviceAddress_" + i.ToString()] = e.Value;
                                UpdateTagNameChangeFlag(i, isTagSymbol);
                            }
                            break;
                    }
                }
            }
            if (e.Property.Name.StartsWith("DataSettings"))
            {
                // After a dialog edit the output number may differ, so the OperationType display
                // is re-read from the block, which must be an FBPulseBase.
                if (WindLDR.Globals.Functions.GlobalFunctions.IsValueChangedFromDialog)
                {
                    var pulseIndex = (this.FunctionBlock as FBPulseBase).OutputNumber;
                    this.mapPropertyValue["OperationType"] = this.propertyInfo.ListOfRepeatResult[pulseIndex];
                }
            }

            // The prefix test and stored value use currentPropertyName, while the row index i was
            // parsed from e.Property.Name.
            if (currentPropertyName.StartsWith("Comment_") || currentPropertyName.StartsWith("TagName_"))
            {
                if (i > 0)
                {
                    mapPropertyValue[currentPropertyName] = e.Value;
                    string comment = mapPropertyValue["Comment_" + i.ToString()].ToString();
                    isTagSymbol = true;
                    UpdateTagNameChangeFlag(i, isTagSymbol);

                    string operandAlloc = string.Empty;

                    // The address comes from the row's operand structure when one exists,
                    // otherwise from the DeviceAddress_ value held in the grid.
                    if ((ramp.GetOperandStruct(i - 1) != null))
                    {
                        operandAlloc = ramp.GetOperandStruct(i - 1).AllocationNumber;
                    }
                    else
                    {
                        operandAlloc = mapPropertyValue["DeviceAddress_" + i.ToString()].ToString();
                    }
                    if (!isTagSymbol)
                    {
                        tagManager.AddNewSymbol(-1, operandAlloc, string.Empty,
                                  operandAlloc, true, (byte)WindLDR.Globals.Enums.EnumDataTypes.Word, WindLDR.Globals.Enums.EnumOperandFieldType.Software);
                    }
                    symbolTable.CheckAndAdd(operandAlloc);
                    ISymbol symbol = symbolTable.GetSymbolFromTagName(operandAlloc);
                    comment = mapPropertyValue["Comment_" + i.ToString()].ToString();
                    // Comment rule: a tag that resolves to a constant-type symbol takes that
                    // symbol's comment, any other tag edit clears the comment, and a Comment_ edit
                    // keeps the text just entered.
                    if ((symbol != null && symbol.GetSymbolType() == EnumOperandFieldType.ConstantType) && currentPropertyName.StartsWith("TagName_"))
                    {
                        comment = symbol.GetComment();
                    }
                    else if (!currentPropertyName.StartsWith("Comment_"))
                    {
                        comment = string.Empty;
                    }
                    // A symbol is created or updated only when there is a comment to store or the
                    // address already resolved to a symbol; the result is marked used and given
                    // the comment.
                    if (!string.IsNullOrEmpty(comment) || symbol != null)
                    {
                        ISymbol symCom = HelperFunctions.CheckAndAddNewSymbol(symbolTable, operandAlloc, operandAlloc,
                                                        comment, true);

                        if (symCom != null)
                        {
                            int id = symCom.GetSymbolId();
                            symCom.SetIsUsed(true);
                            symCom.SetComment(comment);
                        }
                    }

                    if (currentPropertyName.StartsWith("TagName_"))
                    {
                        symbolTable.CheckAndAdd(operandAlloc);
                    }
                    // Writes the resolved comment back so the grid shows the cleared or inherited
                    // text.
                    mapPropertyValue["Comment_" + i.ToString()] = comment;
                }
            }

            if (e.Property.Name == "OperationType")
            {
                // IndexOf maps the chosen label back to its position, the same index
                // SetPropertyDefValuesAndControls uses to display it.
                ramp.OutputNumber = this.propertyInfo.ListOfRepeatResult.IndexOf(e.Value.ToString());
                //Operation Mode,Frequecy,Reversible Control,Control Direction ,Preset Values to its default values
                //on change of Instruction Type properties of Operation Mode,Frequency,Reversible Control,Control Direction,Preset values
                ramp.OperationMode = 0;
                // Changing the output port resets every ramp parameter to fixed defaults and
                // clears both parameter addresses, so settings made for the previous port are not
                // carried over.
                ramp.SteadyPulseFrequency = 100;
                ramp.InitialPulseFrequency = 100;
                ramp.FrequencyChangeTime = 100;
                ramp.ReversibleControlEnable = 0;
                ramp.ControlDirection = false;
                ramp.PresetValue = 100000000;
                ramp.ControlRegister = string.Empty;
                ramp.OperationStatus = string.Empty;
            }
            this.mapPropertyValue[name] = e.Value;
            // Appends the block's secondary operands to symbolRefSource; the GetSymbolRef
            // callback, when one is attached, receives that list with the command ID.
            symbolRefSource.AddRange(ramp.ListOfSecondryOperands);
            if (GetSymbolRef != null)
            {
                GetSymbolRef(symbolRefSource, commandID, operandType);
            }
            // Flag is never changed, so reaching this point always returns true; failures return
            // false earlier.
            return Flag;
        }

        /// <summary>
        /// Clears read-only on the Comment_ control of row 1 when operand 0 holds a non-empty
        /// address that GetOperandType does not classify as a K number; it never sets read-only,
        /// and the address test repeats for every control of every row.
        /// </summary>
        public void CheckDeviceAddressForConstantTypeForDialogControlRegister()
        {
            FBRAMP funObject = (FBRAMP)this.FunctionBlock;
            foreach (KeyValuePair<int, List<System.Windows.Forms.Control>> k in mapColControls)
            {
                foreach (var item in k.Value)
                {
                    if (!GlobalFunctions.GetOperandType(funObject.GetOperandStruct(0).AllocationNumber).Equals(EnumOperandTypes.KNumber) && !string.IsNullOrEmpty(funObject.GetOperandStruct(0).AllocationNumber))
                    {
                        if ((k.Key == 1) && (item.Name.Contains("Comment_")))
                        {
                            this.SetPropertiesReadOnly(false, item.Name);
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Same check for operand 1 (operation status) and the row 2 comment control.
        /// </summary>
        public void CheckDeviceAddressForConstantTypeForDialogOperationStatus()
        {
            FBRAMP funObject = (FBRAMP)this.FunctionBlock;
            foreach (KeyValuePair<int, List<System.Windows.Forms.Control>> k in mapColControls)
            {
                foreach (var item in k.Value)
                {
                    if (!GlobalFunctions.GetOperandType(funObject.GetOperandStruct(1).AllocationNumber).Equals(EnumOperandTypes.KNumber) && !string.IsNullOrEmpty(funObject.GetOperandStruct(1).AllocationNumber))
                    {
                        if ((k.Key == 2) && (item.Name.Contains("Comment_")))
                        {
                            this.SetPropertiesReadOnly(false, item.Name);
                        }
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Runs the update stages in a fixed order and returns false at the first failure, leaving
        /// later stages unrun and GlobalFunctions.IsValueChangedFromDialog unchanged.
        /// </summary>
        public override bool UpdateFunctionBlockProperties(PropertySpecEventArgs e)
        {
            // UseLDRFile is switched off before any validation runs and is not restored here.
            ConfigurationManager.UseLDRFile = false;
            if (!UpdateAndValidateOperandStructureForBasicSettings(e))
                return false;

            if (!IsConnectorAllowedForFunctionBlock(e))
                return false;

            if (!UpdatedParameterData(e))
                return false;
            // Runs after UpdatedParameterData, so inversion flags are applied only once the
            // parameter checks pass; its return value is ignored.
            HandlePropertyValueChanged(e);
            // Clearing the shared flag means a later typed edit is not handled as a dialog edit.
            WindLDR.Globals.Functions.GlobalFunctions.IsValueChangedFromDialog = false;
            return true;
        }      

        /// <summary>
        /// Returns true when the numeric allocation value is divisible by 10: DivRem of 120 by 10
        /// leaves 0 and passes, 125 leaves 5 and fails.
        /// </summary>
        private bool CheckForPulsPwmLeastDigitAllocationForOperationStatus(String allocationNumber)
        {
            int remValue;
            Math.DivRem(WindLDR.Globals.Functions.GlobalFunctions.GetAllocationNumberValue(allocationNumber), 10, out remValue);
            return remValue == 0;
        }

        /// <summary>
        /// Only properties whose names start with Input are checked; any other property passes
        /// straight through as true.
        /// </summary>
        private bool IsConnectorAllowedForFunctionBlock(PropertySpecEventArgs e)
        {
            string name = e.Property.Name;
            int i = 0;
            string[] str = name.Split('_');
            if (str.Length > 1)
            {
                if (str[1] != string.Empty)
                {
                    i = Convert.ToInt32(str[1]);
                }
            }
            if (name.StartsWith(Input))
            {
                string allocNum = e.Value.ToString();
                bool retVal = false;
                // Inputs 0 and 2 accept any address UpdatedAndValidatedInputOutput accepts except
                // a TMLine operand; otherwise an error naming the address and instruction is
                // shown.
                if (i == 0 || i == 2)
                {
                    WindLDR.Globals.Enums.EnumOperandTypes operandType = WindLDR.Globals.Functions.GlobalFunctions.GetOperandType(allocNum);
                    // UpdatedAndValidatedInputOutput runs first; if it fails, the operand type is
                    // not tested and the error is shown. It runs again below when this branch
                    // succeeds.
                    if (UpdatedAndValidatedInputOutput(e) && (operandType != EnumOperandTypes.TMLine))
                    {
                        this.mapPropertyValue[e.Property.Name] = allocNum;
                        retVal = true;
                    }
                    else
                    {
                        WindLDR.DialogManager.HelperFunctions.ShowError(WLRNV4CommonDialog.Functions.CommonErrorCodes.INVALIDATALLOCATIONTYPE,
                            allocNum, instructionName);
                        retVal = false;
                    }
                }
                else
                {
                    // Any other input is accepted when cleared to empty text or when
                    // IsFunctionBlocksConnectionSuported allows its operand type; that method
                    // shows its own error on rejection.
                    if (allocNum == string.Empty || this.IsFunctionBlocksConnectionSuported(e,allocNum))
                    {
                        retVal = true;
                    }
                }
                if (retVal == true)
                {
                    // Every accepted input is passed through UpdatedAndValidatedInputOutput, whose
                    // failure rejects the edit.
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
        /// Restricts input 1 to DataRegister, InputRelay or Bit operands, showing an error for
        /// anything else; every other property name or index passes.
        /// </summary>
        private bool IsFunctionBlocksConnectionSuported(PropertySpecEventArgs e, string allocationNumber)
        {
            WindLDR.Globals.Enums.EnumOperandTypes operandType = WindLDR.Globals.Functions.GlobalFunctions.GetOperandType(allocationNumber);
            string name = e.Property.Name;
            int i = 0;
            string[] str = name.Split('_');
            if (str.Length > 1)
            {
                if (str[1] != string.Empty)
                {
                    i = Convert.ToInt32(str[1]);
                }
            }
            if (name.StartsWith(Input) && i == 1)
            {
                if (operandType == EnumOperandTypes.DataRegister || operandType == EnumOperandTypes.InputRelay || operandType == EnumOperandTypes.Bit)
                {
                    return true;
                }
                else
                {
                    WindLDR.DialogManager.HelperFunctions.ShowError(WLRNV4CommonDialog.Functions.CommonErrorCodes.INVALIDATALLOCATIONTYPE,
                            allocationNumber, instructionName);
                    return false;
                }
            }
            else
            {
                return true;
            }
        }

    }
}
