/*
 * Builds and checks the property-grid data for one ladder rung element, as an abstract sheet base.
 * The constructor copies the element's command id (mapped from its coil type), mnemonic and
 * program id, creates an LDRPropertyGridItem, wires its callbacks, and only then calls
 * InitializePropertyData. Tag names, allocation numbers and comments are resolved through a symbol
 * table that is fetched from the tag provider by SymbolTableId on every access. The fill methods
 * write choices into propertyInfo lists and the chosen value into mapPropertyValue. The validators
 * parse grid input and check ranges that depend on property name, PLC type and commandID, showing
 * an error box and returning false on failure. SetCurrentInstructionIDandName can change commandID
 * after construction, and every branch on commandID then follows the new value.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using WindLDR.DataClasses.PLCs;
using WindLDR.DialogManager;
using WindLDR.Globals.Constants;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindLDR.GlobalPropertySheetManager.Control.HelperClassess;
using WindLDR.GlobalPropertySheetManager.GirdProperties;
using WindLDR.GlobalPropertySheetManager.PropertyClassess;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Structures;
using WindLDR.TagManager;
using System.Windows.Forms;
using WindLDR.ConfigurationManagement;
using PropertySheetManager.GirdProperties;
using PropertySheetManager.Control;
using WindLDR.CommonInterfaces.RungManagement;
using DevComponents.DotNetBar.Controls;

namespace PropertySheetManager.PropertyClassess
{
    /// <summary>
    /// Holds the rung element, tag provider and program behind one instruction's property sheet.
    /// commandID and instructionName, first set in the constructor, drive the per-instruction
    /// branches below.
    /// </summary>
    public abstract class LDRPropertySheetBase : PropertySheetBase
    {
        // The names this sheet gives to the instruction codes it compares its command id with.
        static class CommandID
        {
            /// <summary>
            /// Each of these must be a compile-time constant, because all of them serve as case
            /// labels in the switches on commandID. The first eight are cast from InstructionList
            /// members and the last five are taken from CursorTypes.
            /// </summary>
            public const int ETHERNET = (int)WindLDR.GlobalPropertySheetManager.PropertyClassess.InstructionList.ETHERNET,
                GP_MODBUS_READ = (int)WindLDR.GlobalPropertySheetManager.PropertyClassess.InstructionList.GP_MODBUS_READ,
                GP_MODBUS_WRITE = (int)WindLDR.GlobalPropertySheetManager.PropertyClassess.InstructionList.GP_MODBUS_WRITE,
                MODBUS_READ = (int)WindLDR.GlobalPropertySheetManager.PropertyClassess.InstructionList.MODBUS_READ,
                MODBUS_WRITE = (int)WindLDR.GlobalPropertySheetManager.PropertyClassess.InstructionList.MODBUS_WRITE,
                MOVZB = (int)WindLDR.GlobalPropertySheetManager.PropertyClassess.InstructionList.MOVZB,
                READH = (int)WindLDR.GlobalPropertySheetManager.PropertyClassess.InstructionList.READH,
                UNIT = (int)WindLDR.GlobalPropertySheetManager.PropertyClassess.InstructionList.UNIT,
                MACRO1176 = WindLDR.Globals.Constants.CursorTypes.IBMV,
                MACRO1177 = WindLDR.Globals.Constants.CursorTypes.IBMVN,
                MACRO1217 = WindLDR.Globals.Constants.CursorTypes.ENCO,
                MACRO1267 = WindLDR.Globals.Constants.CursorTypes.MACRO,
                NSET = WindLDR.Globals.Constants.CursorTypes.NSET;
        }

        /// <summary>
        /// The element being edited. It can be replaced through the RungElement property, and
        /// UpdateRungElement pushes it into a grid item.
        /// </summary>
        protected IRungElement rungElement;        
        /// <summary>
        /// The constructor first assigns a new TagProvider here and then replaces it with the
        /// caller's provider. The symbol table is looked up through whatever this field holds at
        /// the time.
        /// </summary>
        protected ITagProvider tagManager;

        /// <summary>
        /// A grid item created once per sheet; only the longer constructor sets its LadderObject.
        /// </summary>
        private LDRPropertyGridItem propertyGrid;
        /// <summary>
        /// The program passed to tag-name text handling and to the user-defined macro repeat check;
        /// its ID also becomes SymbolTableId.
        /// </summary>
        private IProgram currentProgram;

        /// <summary>
        /// Chains to the other constructor first, so InitializePropertyData has already run before
        /// LadderObject and the start position are set here.
        /// </summary>
        public LDRPropertySheetBase(IRungElement element, ITagProvider tagManagerProvider, ISymbolTable symbolTable, ILadder ladder, int totalCol, IProgram currentProgram)
            : this(element, tagManagerProvider, symbolTable, totalCol, currentProgram)
        {
            this.propertyGrid.LadderObject = ladder;          
            this.currentStartPositionInProgram = element.GetStartPosition(0);            
        }

        /// <summary>
        /// The order of steps matters. The fields are filled before the grid item is built, and
        /// InitializePropertyData runs last, so it can already read commandID, instructionName, the
        /// symbol table and the grid.
        /// </summary>
        public LDRPropertySheetBase(IRungElement element, ITagProvider tagManagerProvider, ISymbolTable symbolTable, int totalCol, IProgram currentProgram)
        {
            tagManager = new TagProvider();
            this.noOfEditableOperands = totalCol;

            rungElement = element;
            this.tagManager = tagManagerProvider;
            // From here on, symbolTable resolves to this program's table. A null currentProgram
            // throws at this line, before any grid item exists.
            this.SymbolTableId = currentProgram.ID;
            this.symbolRefSource = new List<OperandStruct>();
            // commandID holds a cursor id, the same kind of value as the CommandID constants,
            // converted from the element's coil type.
            this.commandID = GlobalFunctions.GetCursorIDFromCoilType(element.GetCoilType());
            this.instructionName = element.GetMnemonicSymbol();
            this.currentProgram = currentProgram;

            this.propertyGrid = new LDRPropertyGridItem(element, tagManagerProvider, symbolTable, currentProgram);
            // Lets the grid call back into this sheet through UpdateSpecialInstructionRung.
            this.propertyGrid.DelUpdateSpecialInstructionRung += new PropertyGridItem.delUpdateSpecialInstructionRung(UpdateSpecialInstructionRung);
            RegisterPropertyValueChangeEvent(this.propertyGrid);

            InitializePropertyData();
        }

        /// <summary>
        /// Normalises the text against the current program's symbol table.
        /// </summary>
        public override string ProcessTagName(string value)
        {
            return HelperFunctions.ProcessTagName(SymbolTable, value);
        }

        /// <summary>
        /// Resolves the name through SymbolTable, which fetches the table from the tag provider
        /// again on each access.
        /// </summary>
        public override string GetAllocationNumber(string tagName)
        {
            return SymbolTable.GetAllocationNumber(tagName);       
        }

        public override string GetComment(string tagName)
        {
            string comment = string.Empty;
            comment =this.SymbolTable.GetComment(tagName);            
            return comment;
        }

        public override string GetInstructionName()
        {
            return rungElement.GetInstructionName();
        }

        /// <summary>
        /// Switches the sheet to the instruction picked by its display name. The name maps to a
        /// coil type in Instrutions (filled by SetDropDownInstructionItems), the configuration
        /// supplies that instruction, and commandID and instructionName are both replaced. An
        /// unknown name, an empty map or a null instruction leaves both fields unchanged.
        /// </summary>
        public override void SetCurrentInstructionIDandName(string instructionName)
        {
            if (PropertyInfo.Instrutions.Count == 0)
                return;

            if (!base.PropertyInfo.Instrutions.ContainsKey(instructionName))
                return;

            int id = PropertyInfo.Instrutions[instructionName];
            InstructionListInstruction instruction = ConfigurationManager.Instance.GetInstruction(id);

            if (instruction != null)
            {
                this.commandID = GlobalFunctions.GetCursorIDFromCoilType(instruction.InstructionId);
                this.instructionName = instruction.MnemonicSymbol;
            }
        }

        public override bool HandleTagNameTextChangeEvent(TextBoxX tagText, TextBoxX deviceAddress, TextBoxX comment)
        {
            return HelperFunctions.HandleTagNameTextChangeEvent(this.symbolTable, tagText, deviceAddress, comment, null,this.currentProgram);
        }

        /// <summary>
        /// Rebuilds the instruction drop-down. Keys are display names and values are coil types
        /// converted from the given cursor ids, the reverse of the conversion that
        /// SetCurrentInstructionIDandName and CheckInstructionValidForPLC apply when reading them
        /// back.
        /// </summary>
        public override void SetDropDownInstructionItems(params int[] currentInstructions)
        {
            propertyInfo.Instrutions.Clear();

            IConfigurationManager configurationManager = ConfigurationManager.Instance;

            foreach (int instructionID in currentInstructions)
            {
                // Only the first entry of the returned list is used as the display name; an
                // instruction the PLC type's set leaves out (an empty list) is not offered.
                ArrayList result = configurationManager.GetInstructionName(instructionID);
                if (result.Count == 0) continue;
                propertyInfo.Instrutions.Add(result[0].ToString(), GlobalFunctions.GetCoilTypeFromCursorID(instructionID));
            }
        }

        /// <summary>
        /// Fills the list of data types and selects the data type
        /// </summary>
        public override void AddAndSelectDataTypeItem()
        {
            // The helpers fill a ComboBox that is created only for this call; its items are then
            // copied as strings into ListOfDataTypes.
            propertyInfo.ListOfDataTypes.Clear();
            ComboBox lstDataTypes = new ComboBox();
            // MOVZB with an XOR operation offers only Bit, ModuleType equal to Constant.ZeroTo4095
            // offers only Float, and anything else gets the command's own list. Convert.ToString
            // turns a null ModuleType into an empty string, so that case falls through to the
            // general list.
            if (commandID == CommandID.MOVZB && mapPropertyValue["OperationType"].ToString().Equals("XOR"))
                DataTypeHelperFunctions.AddDataType(lstDataTypes, EnumDataTypes.Bit);
            else if (Convert.ToString(mapPropertyValue["ModuleType"]) == Constant.ZeroTo4095)
                DataTypeHelperFunctions.AddDataType(lstDataTypes, EnumDataTypes.Float);
            else
                HelperFunctions.FillDataTypes(lstDataTypes, commandID);

            foreach (object name in lstDataTypes.Items)
            {
                propertyInfo.ListOfDataTypes.Add(name.ToString());
            }

            // The data type the element carries now, taken from its data-type symbol.
            EnumDataTypes operandDataType = DataTypeHelperFunctions.GetDataType(RungElement.GetDataTypeSymbol());

            EnumDataTypes selectedDataType = GetSelectedDataType(operandDataType, lstDataTypes);

            // If the element's type is not among those offered, GetSelectedDataType returns a
            // substitute, and DataType is cleared instead of being set to it. For example, a Float
            // element under MOVZB XOR is offered only Bit, so the result is Bit, which differs
            // from Float, and DataType ends up empty.
            if (operandDataType != selectedDataType)
            {
                this.mapPropertyValue["DataType"] = string.Empty;
            }
            else
            {
                this.mapPropertyValue["DataType"] = DataTypeHelperFunctions.SelectDataType(selectedDataType);
            }
        }

        /// <summary>
        /// Returns sDataType when any offered item contains its name, otherwise the first offered
        /// item, otherwise the element's own symbol, and EnumDataTypes.NoDataType when even that is
        /// empty.
        /// </summary>
        public override EnumDataTypes GetSelectedDataType(EnumDataTypes sDataType, ComboBox cmbDataType)
        {
            bool bIsDataTypeMatching = false;
            string dataTypeName = DataTypeHelperFunctions.SelectDataType(sDataType);
            foreach (string dataType in cmbDataType.Items)
            {
                // The match is by substring of each item's text, not by equality.
                if (dataType.Contains(dataTypeName))
                {
                    bIsDataTypeMatching = true;
                    break;
                }
            }

            if (bIsDataTypeMatching == true)
            {
                return sDataType;
            }
            else
            {
                if (cmbDataType.Items.Count > 0)
                {
                    return DataTypeHelperFunctions.GetDataType(cmbDataType.Items[0].ToString());
                }
                else
                {
                    // With no items offered, the element's own symbol is converted through
                    // GlobalFunctions instead of DataTypeHelperFunctions.
                    if (!RungElement.GetDataTypeSymbol().Equals(string.Empty))
                        return GlobalFunctions.GetDataTypeSymbol(RungElement.GetDataTypeSymbol().ToString());
                    else
                        return EnumDataTypes.NoDataType;
                }
            }
        }

        /// <summary>
        /// Reads the allocation number stored on the element's operand at that index, unlike the
        /// tag-name overload, which asks the symbol table.
        /// </summary>
        public override string GetAllocationNumber(int operandNumber)
        {
            return RungElement.GetOperand(operandNumber).AllocationNumber;
        }

        /// <summary>
        /// For ladder sheets a comment change never triggers a sheet refresh.
        /// </summary>
        public override bool CanRefreshPropertySheetForComment()
        {
            return false;
        }

        /// <summary>
        /// Checks the instruction picked in the drop-down when its name is known, and the current
        /// commandID otherwise. Because of the short-circuit,
        /// showMessageForInvalidInstructionForPLC runs only when the PLC check fails, and its
        /// return value then decides the result.
        /// </summary>
        public override bool CheckInstructionValidForPLC(string selectedInstructionName)
        {
            int instructionId = commandID;
            if (propertyInfo.Instrutions.ContainsKey(selectedInstructionName))
            {
                instructionId = GlobalFunctions.GetCursorIDFromCoilType(propertyInfo.Instrutions[selectedInstructionName]);
            }

            return HelperFunctions.IsInstructionValidForPLC(instructionId) || GlobalFunctions.showMessageForInvalidInstructionForPLC();
        }

        /// <summary>
        /// Selects the Num format
        /// </summary>
        public override void AddAndSelectNumberFormat()
        {
            propertyInfo.ListOfRepeatResult.Clear();
            // Offers the digits 0 to 9 as choices.
            for (int i = 0; i < 10; i++)
                propertyInfo.ListOfRepeatResult.Add(i.ToString());

            // An empty allocation on operand 0 is written as "0" on the rung element itself, not
            // just on the sheet, so the element and the selection both read 0 afterwards.
            if (GlobalFunctions.GetAllocationNumberFromOperand(RungElement.GetOperand(0)).Equals(string.Empty))
                RungElement.GetOperand(0).AllocationNumber = "0";

            mapPropertyValue["FormatNumber"] =
                GlobalFunctions.GetAllocationNumberFromOperand(RungElement.GetOperand(0));
        }

        /// <summary>
        /// The tag-name and communication-source properties get LDRTextBoxWithButton as their
        /// editor through this method.
        /// </summary>
        public override Type GetTextBoxEditorType()
        { 
            return typeof(LDRTextBoxWithButton);
        }

        /// <summary>
        /// The sender must be an LDRPropertyGridItem; any other type throws InvalidCastException.
        /// </summary>
        public override void UpdateRungElement(object sender)
        {
            ((LDRPropertyGridItem)sender).RungElement = this.RungElement;
        }

        /// <summary>
        /// Does nothing here. UpdateOperandDataForMacroInstructions calls it first, so an override
        /// can recompute values before TagName_1 is read.
        /// </summary>
        public virtual void CalculateMacroD2()
        {
        }

        //Communication
        #region Validation
        /// <summary>
        /// Validates CommunicationSource with the total numbers of Source
        /// </summary>
        /// <param name="sourceString"></param>
        /// <returns></returns>
        public override bool ValidateCommunicationSourceValue(String sourceString)
        {
            int sourceCount = 0;
            if (!int.TryParse(sourceString, out sourceCount))
            {
                MessageBox.Show(XMLResourceManager.Default.GetMLString("IDS_InvalidData", "Invalid Data"),
                    XMLResourceManager.Default.GetMLString("IDS_ERROR", "Error"),
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            // The count is valid only when it equals the byte total that GetNumberOfBytes computes
            // for the communication data list and the command. For example, "abc" fails parsing,
            // and "4" fails unless that total is 4.
            if (GlobalFunctions.GetNumberOfBytes(propertyInfo.communicationDataList.ToArray(),
                commandID) != sourceCount)
            {
                MessageBox.Show(XMLResourceManager.Default.GetMLString("IDS_InvalidData", "Invalid Data"),
                    XMLResourceManager.Default.GetMLString("IDS_ERROR", "Error"),
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Runs the D2 hook, then normalises TagName_1 through ProcessTagName. It writes the result
        /// into the operand-1 controls and runs txtTagNameTextChanged(1), as if the text had been
        /// typed.
        /// </summary>
        public override void UpdateOperandDataForMacroInstructions()
        {
            CalculateMacroD2();
            string tagName = mapPropertyValue["TagName_1"].ToString();
            tagName = HelperFunctions.ProcessTagName(this.symbolTable, tagName);
            this.SetTagNameAndDeviceAddressAndCommentControlText(1, tagName);
            this.txtTagNameTextChanged(1);
        }

        /// <summary>
        /// Only the IBMV and IBMVN macros react. If the changed property name contains TagName_0
        /// and its value is an integer constant, TagName_1 is made read-only and cleared. Any other
        /// change under those macros makes TagName_1 editable again, and every other command is
        /// ignored. GetPropertyForName must find TagName_1 for these two macros.
        /// </summary>
        public override void EnableDisableCompleteProperty(string propertyName, string propertyValue)
        {
            GridProperty item;

            switch (commandID)
            {
                case CommandID.MACRO1176:
                case CommandID.MACRO1177:
                    item = this.propertyInfo.Properties.GetPropertyForName("TagName_1");
                    if (propertyName.Contains("TagName_0") && GlobalFunctions.GetOperandType(propertyValue) == EnumOperandTypes.IntegerConstant)
                    {
                        item.ProReadOnly = true;
                        this.SetTagNameAndDeviceAddressAndCommentControlText(1, string.Empty);
                        this.txtTagNameTextChanged(1);
                    }
                    else
                    {
                        item.ProReadOnly = false;
                    }
                    break;
            }
        }

        /// <summary>
        /// Parses the value, then checks it against a min..max range chosen by property name, and
        /// for some names by PLC type or commandID. A name not listed keeps 0..0, so only 0 passes.
        /// NumOfSource for a command not listed keeps min 1 and max 0, so no value passes there.
        /// For example, IntegerInput of 5 under a Modbus command is rejected.
        /// </summary>
        public override bool ValidateNumbericControlValues(string currentPropertyName, string value)
        {
            int checkedVal = 0;
            int min = 0;
            int max = 0;
            // Non-integers, including numbers outside the int range, fail here under an "Error"
            // caption; range failures below use a "WindLDR" caption instead.
            if (!int.TryParse(value, out checkedVal))
            {
                MessageBox.Show(XMLResourceManager.Default.GetMLString("IDS_InvalidData", "Invalid Data"),
                    XMLResourceManager.Default.GetMLString("IDS_ERROR", "Error"),
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
           
            switch (currentPropertyName)
            {
                // The upper slot limit depends on the PLC model: 12 or 15 for the FC6A models
                // named, 2 for the FC6A models in the third group, 15 for any other FC6A model
                // (its expansion modules run 1 to 15), 4 for FC4A_D40RS and FC5A_D1S, and 7
                // otherwise.
                case "SlotNumber":
                    min = 1;
                    if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
                    {
                        if (GlobalFunctions.PLCType == EnumPLCTypes.FC6A_N16B2MR || GlobalFunctions.PLCType == EnumPLCTypes.FC6A_N30B14MRSR)
                        {
                            max = 12;
                        }
                        else if (GlobalFunctions.PLCType == EnumPLCTypes.FC6A_N18B2MR || GlobalFunctions.PLCType == EnumPLCTypes.FC6A_N24B8MRSR ||
                                 GlobalFunctions.PLCType == EnumPLCTypes.FC6A_N30R12MRF || GlobalFunctions.PLCType == EnumPLCTypes.FC6A_N32B16MR)
                        {
                            max = 15;
                        }
                        else if (GlobalFunctions.PLCType == EnumPLCTypes.FC6A_D32RS16T || GlobalFunctions.PLCType == EnumPLCTypes.FC6A_D16P4T || GlobalFunctions.PLCType == EnumPLCTypes.FC6A_D32P16T)
                        {
                            max = 2;
                        }
                        else
                        {
                            max = 15;
                        }
                    }
                    else if (PLC.IsFc4a(GlobalFunctions.PLCType) && GlobalFunctions.PLCType == EnumPLCTypes.FC4A_D40RS ||
                        PLC.IsFc5aBrick(GlobalFunctions.PLCType) && GlobalFunctions.PLCType == EnumPLCTypes.FC5A_D1S)
                    {
                        // Reached only for FC4A_D40RS or FC5A_D1S, because && binds tighter than
                        // || in the condition above.
                        max = 4;
                    }
                    else
                    {
                        max = 7;
                    }
                    break;

                case "BlockNumer" :
                    min = 0;
                    max = 63;
                    break;

                case "DataAddress":
                    min = 0;
                    max = 127;
                    break;

                case "DataSize":
                    min = 1;
                    max = 127;
                    break;

                // min 1 is set before the command switch, so NSET and UNIT share it and READH
                // raises it.
                case "NumOfSource":
                    min = 1;
                    switch (commandID)
                    {
                        //For NSET
                        case CommandID.NSET:
                            // NSET takes its limit from the PLC-type dependent functionality
                            // instead of a fixed number.
                            max = WindLDR.Globals.PLCTypeDependentFunctionalities.PLCTypeDependentFunctionality.Instance.GetMaxNumberOfSourceForNSET();
                            break;

                        //For UNIT
                        case CommandID.UNIT:
                            // UNIT allows up to 50 sources on FC5A_D1RS and up to 20 on any other
                            // PLC.
                            if (GlobalFunctions.PLCType == EnumPLCTypes.FC5A_D1RS)
                            {
                                max = 50;
                            }
                            else
                            {
                                max = 20;
                            }
                            break;

                        //For READH
                        case CommandID.READH:
                            min = 2;
                           // READH allows 2 to 5 sources on FC4A and FC5A brick models, and 2 to
                           // 32 otherwise.
                           if (WindLDR.Globals.Functions.GlobalFunctions.IsFC4A(GlobalFunctions.PLCType) || GlobalFunctions.IsFC5ABrick(GlobalFunctions.PLCType))
                           {
                               max = 5;
                           }
                           else
                               max = 32;
                            break;
                    }
                    break;
                
                case "RepeatCountText":
                    min = 1;
                    max = 99;
                    break;

                case "IntegerInput":
                    // The ENCO macro (MACRO1217) takes 1 to 256 and ETHERNET takes 0 to 8999.
                    switch (commandID)
                    {
                        case CommandID.MACRO1217:
                            min = 1;
                            max = 256;
                            break;
                        case CommandID.ETHERNET:
                            min = 0;
                            max = 8999;
                            break;
                    }
                    break;
            }

            // Both bounds are inclusive. For DataAddress, 0 and 127 pass and 128 fails.
            if ((checkedVal < min) || (checkedVal > max))
            {
                MessageBox.Show(XMLResourceManager.Default.GetMLString("IDS_InvalidData", "Invalid Data"),
                    XMLResourceManager.Default.GetMLString("IDS_WINDLDR", "WindLDR"), (MessageBoxButtons.OK), (MessageBoxIcon.Error));

                return false;
            }

            return true;
        }
        #endregion

        /// <summary>
        /// Walks each column's controls in list order and sets each one's read-only state from the
        /// operand type of the column's DeviceAddress_ text. Any control that comes before the
        /// DeviceAddress_ control in the list still sees the initial OperandTypes value and is
        /// unlocked.
        /// </summary>
        public override void CheckDeviceAddress()
        {
            foreach (KeyValuePair<int, List<System.Windows.Forms.Control>> colControls in mapColControls)
            {
                EnumOperandTypes colOperandType = EnumOperandTypes.OperandTypes;
                string deviceAddress = "";
                foreach (System.Windows.Forms.Control control in colControls.Value)
                {
                    if (control.Name.Contains("DeviceAddress_"))
                    {
                        // Empty text counts as an integer constant, so a blank address locks the
                        // comment and repeat controls just as a number would.
                        if (GlobalFunctions.GetOperandType(control.Text) == EnumOperandTypes.IntegerConstant || string.IsNullOrEmpty(control.Text))
                        {
                            colOperandType = EnumOperandTypes.IntegerConstant;
                        }
                        else if (GlobalFunctions.GetOperandType(control.Text) == EnumOperandTypes.RealConstant || string.IsNullOrEmpty(control.Text))
                        {
                            colOperandType = EnumOperandTypes.RealConstant;
                        }
                        else if (GlobalFunctions.GetOperandType(control.Text) == EnumOperandTypes.StringConstant)
                        {
                            colOperandType = EnumOperandTypes.StringConstant;
                        }
                        else if (GlobalFunctions.GetOperandType(control.Text) == EnumOperandTypes.TextDisplay)
                        {
                            colOperandType = EnumOperandTypes.TextDisplay;
                        }

                        // Kept for the macro repeat check made on later controls in the same
                        // column.
                        deviceAddress = control.Text;
                    }
                    else if (control.Name.Contains("Comment_") &&
                        (colOperandType == EnumOperandTypes.IntegerConstant || colOperandType == EnumOperandTypes.TextDisplay ||
                        colOperandType == EnumOperandTypes.StringConstant))
                    {
                        // Comment fields are locked for integer, string and text-display
                        // constants; real constants keep their comments editable.
                        SetPropertiesReadOnly(true, control.Name);
                        continue;
                    }
                    else if (((control.Name.Contains("Repeate") || control.Name.Contains("RepeatCountCheck_")) && (colOperandType == EnumOperandTypes.IntegerConstant))
                        || (control.Name.Contains("RepeatCountCheck_") && (colOperandType == EnumOperandTypes.RealConstant) &&
                        !HelperFunctions.CheckRepeatForUserDefinedMacro(deviceAddress, currentProgram, true)))
                    {
                        // Repeat controls are locked for an integer-constant address. For a
                        // real-constant address only RepeatCountCheck_ is locked, and only when
                        // CheckRepeatForUserDefinedMacro returns false for that address.
                        SetPropertiesReadOnly(true, control.Name);                       
                    }
                    else
                    {
                        if (!control.Name.Contains("DeviceAddress_"))
                        {
                            // Under the MACRO command (MACRO1267), column 1 controls are left in
                            // whatever state they already have instead of being unlocked.
                            if (commandID == CommandID.MACRO1267)
                            {
                                if (colControls.Key.Equals(1))
                                    continue;
                            }

                            // Every remaining control except the address box itself is unlocked.
                            SetPropertiesReadOnly(false, control.Name);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Clears and refills the given list, which is also the list returned, with the ports
        /// FillCommPorts offers for this command. It then picks PortNo: the previous value if it is
        /// still offered, otherwise "&lt;type&gt; &lt;index&gt;" built from a port code, and empty
        /// when that text is not offered.
        /// </summary>
        public List<string> AddAndSelectComPortItem(List<String> listOfResult)
        {
            listOfResult.Clear();
            int index = 0;
            string portTye = string.Empty;
            string initialPortNo = string.Empty;
            // A null PortNo leaves initialPortNo empty, so the previous value is kept only if the
            // list holds an empty entry.
            if (this.mapPropertyValue["PortNo"] != null)
            {
                initialPortNo = this.mapPropertyValue["PortNo"].ToString();
            }

            ComboBox portNumbers = new ComboBox();
            HelperFunctions.FillCommPorts(portNumbers, commandID);
            foreach (object portNumber in portNumbers.Items)
            {
                listOfResult.Add(portNumber.ToString());
            }

            if (listOfResult.Contains(initialPortNo))
            {
                this.mapPropertyValue["PortNo"] = initialPortNo;
            }
            else
            {
                // The tag name of operand 0's allocation is read as a port code. A first character
                // S or C marks Server or Client and the second character is a one-digit index:
                // "S1" gives Server 1 and "C2" gives Client 2.
                string ethernetPortMemoryType = symbolTable.GetTagName(GlobalFunctions.GetAllocationNumberFromOperand(RungElement.GetOperand(0)));
                // Without a tag name, the listed FC6A models default to "1" or "2", FT1A to "1"
                // and other non-FC6A PLCs to "S1". An FC6A model not in either case group keeps
                // the empty string.
                if (string.IsNullOrEmpty(ethernetPortMemoryType))
                {
                    if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
                    {
                        switch (GlobalFunctions.PLCType)
                        {
                            case EnumPLCTypes.FC6A_N16B2MR:
                            case EnumPLCTypes.FC6A_N18B2MR:
                            case EnumPLCTypes.FC6A_N24B8MRSR:
                            case EnumPLCTypes.FC6A_N30B14MRSR:
                            case EnumPLCTypes.FC6A_N32B16MR:
                                ethernetPortMemoryType = "1";
                                break;
                            case EnumPLCTypes.FC6A_D16RS4T:
                            case EnumPLCTypes.FC6A_D32RS16T:
                            case EnumPLCTypes.FC6A_D16P4T:
                            case EnumPLCTypes.FC6A_N30R12MRF:
                            case EnumPLCTypes.FC6A_N40R24MRF:
                            case EnumPLCTypes.FC6A_D32P16T:
                                ethernetPortMemoryType = "2";
                                break;

                            default:
                                break;
                        }
                    }
                    else
                    {
                        ethernetPortMemoryType = GlobalFunctions.IsFT1A(GlobalFunctions.PLCType) ? "1" : "S1";
                    }
                }

                // For GP Modbus read and write, an S or C code gives its type and digit.
                // Otherwise, when operand 0's allocation is not offered and a property is being
                // edited, the type is Server and the index comes from the first entry.
                if (commandID == CommandID.GP_MODBUS_WRITE || commandID == CommandID.GP_MODBUS_READ)
                {
                    if (ethernetPortMemoryType[0] == 'S')
                    {
                        portTye = XMLResourceManager.Default.GetMLString("SERVER_CONNECTION_0", "Server");
                        index = Int32.Parse(ethernetPortMemoryType[1].ToString());
                    }
                    else if (ethernetPortMemoryType[0] == 'C')
                    {
                        portTye = XMLResourceManager.Default.GetMLString("CLIENT_CONNECTION_0", "Client");
                        index = Int32.Parse(ethernetPortMemoryType[1].ToString());
                    }
                    else if (!listOfResult.Contains(GlobalFunctions.GetAllocationNumberFromOperand(RungElement.GetOperand(0))) && currentPropertyName != string.Empty)
                    {
                        portTye = XMLResourceManager.Default.GetMLString("SERVER_CONNECTION_0", "Server");
                        // Only the last character of the first entry is read; for example, an
                        // entry ending in 3 gives index 3.
                        index = Convert.ToInt32((listOfResult[0]).Substring(listOfResult[0].ToString().Length - 1));
                    }
                    // On FT1A the type text becomes the Connection string; an S or C code keeps
                    // its digit, and any other code takes the index from the first entry.
                    if (GlobalFunctions.IsFT1A(GlobalFunctions.PLCType))
                    {
                        portTye = XMLResourceManager.Default.GetMLString("CONNECTION_0", "Connection");
                        if (ethernetPortMemoryType[0] == 'S' || ethernetPortMemoryType[0] == 'C')
                        {
                            this.mapPropertyValue["PortNo"] = string.Empty;
                        }
                        else
                        {
                            // Reads what follows the type text and one space; for example,
                            // "Connection 2" gives 2 when the type text is "Connection".
                            index = Convert.ToInt32((listOfResult[0]).Substring(portTye.Length + 1));
                        }
                    }
                }
                else
                {
                    // Other commands use the IDS_PORT text as the type and operand 0's allocation
                    // as the index. If the allocation is not a number and ports are offered, the
                    // number after the type in the first entry is used; for example, allocation
                    // "2" gives index 2.
                    portTye = XMLResourceManager.Default.GetMLString("IDS_PORT");
                    if (!Int32.TryParse((GlobalFunctions.GetAllocationNumberFromOperand(RungElement.GetOperand(0))), out index) && listOfResult.Count > 0)
                    {
                        index = Convert.ToInt32((listOfResult[0]).Substring(portTye.Length + 1));
                    }

                    // ETHERNET overrides this with the port code. An S or C code gives its digit
                    // as above; any other code is parsed whole as the port number, so "2" gives
                    // the IDS_PORT text and 2.
                    if (commandID == CommandID.ETHERNET)
                    {
                        if (ethernetPortMemoryType[0] == 'S')
                        {
                            portTye = XMLResourceManager.Default.GetMLString("SERVER_CONNECTION_0", "Server");
                            index = Int32.Parse(ethernetPortMemoryType[1].ToString());
                        }
                        else if (ethernetPortMemoryType[0] == 'C')
                        {
                            portTye = XMLResourceManager.Default.GetMLString("CLIENT_CONNECTION_0", "Client");
                            index = Int32.Parse(ethernetPortMemoryType[1].ToString());
                        }
                        else
                        {
                            portTye = XMLResourceManager.Default.GetMLString("IDS_PORT");
                            index = Int32.Parse(ethernetPortMemoryType.ToString());
                        }
                    }
                    else if (!listOfResult.Contains(portTye + " " + (GlobalFunctions.GetAllocationNumberFromOperand(RungElement.GetOperand(0)))) && currentPropertyName != string.Empty)
                    {
                        // A non-ETHERNET command whose "<type> <allocation>" text is not offered
                        // takes the first entry's number while a property is being edited.
                        index = Convert.ToInt32((listOfResult[0]).Substring(portTye.Length + 1));
                    }
                    else if (GlobalFunctions.IsFT1A(GlobalFunctions.PLCType) || GlobalFunctions.IsFC5A(GlobalFunctions.PLCType))
                    {
                        // Otherwise, on FT1A and FC5A, Modbus read and write also switch to the
                        // first entry's number.
                        if (commandID == CommandID.MODBUS_READ || commandID == CommandID.MODBUS_WRITE)
                        {
                            index = Convert.ToInt32((listOfResult[0]).Substring(portTye.Length + 1));
                        }
                    }
                }

                // The composed text must match an offered entry exactly. For example, if the type
                // text is "Port" and the index is 2, "Port 2" is selected only when it is listed;
                // otherwise PortNo is cleared.
                if (listOfResult.Contains(portTye + " " + index.ToString()))
                {
                    mapPropertyValue["PortNo"] = portTye + " " + index.ToString();
                }
                else
                {
                    mapPropertyValue["PortNo"] = string.Empty;              
                }
            }
            return listOfResult;
        }

        public GridProperty AddTagNameProperty(string propertyName, string category, bool readOnly)
        {
            // The display text is the TAG_NAME_0 resource with "Tag Name" as its default, and the
            // category is mapped through GetDisplayNameForCategory.
            return base.AddProperty(propertyName, GetDisplayNameForCategory(category), "TAG_NAME_0", "Tag Name", GetTextBoxEditorType(), readOnly);
        }

        public GridProperty AddCommunicationSourceProperty(string propertyName, string category)
        {
            // Unlike AddTagNameProperty, the category is passed through unmapped; the display text
            // is the S1_0 resource with default S1.
            return base.AddProperty(propertyName, category, "S1_0", "S1", GetTextBoxEditorType());
        }

        /// <summary>
        /// Each AsParent helper takes the next propertyIndex, so the order of calls sets the
        /// display order. Passing any canAdd value, true or false, makes the property read-only,
        /// because only the number of values is checked.
        /// </summary>
        public GridProperty AddTagNameAsParentProperty(string propertyName, string displayName, object obj, Type editor, string category, params bool[] canAdd)
        {
            OrderedDisplayNameAttribute displayNameAttr = new OrderedDisplayNameAttribute(propertyIndex++, totalProperties, string.Empty, displayName);
            Attribute[] arrAttributes = new Attribute[0];
            if (canAdd.Length != 0)
                arrAttributes = new Attribute[] { displayNameAttr, ReadOnlyAttribute.Yes };
            else
                arrAttributes = new Attribute[] { displayNameAttr, ReadOnlyAttribute.No };
            // The property's type is the runtime type of obj, so obj must not be null; obj is also
            // passed as the value argument.
            GridProperty prop = new GridProperty(propertyName, obj.GetType(), GetDisplayNameForCategory(category), string.Empty, obj, editor, typeof(string));
            prop.Attributes = arrAttributes;
            propertyInfo.Properties.Add(prop);
            return prop;
        }

        /// <summary>
        /// Same as the overload above, except that the editor is always LDRTextBoxWithButton.
        /// </summary>
        public GridProperty AddTagNameAsParentProperty(string propertyName, string displayName,
            string catetgory, object obj, params bool[] canAdd)
        {
            OrderedDisplayNameAttribute displayNameAttr = new OrderedDisplayNameAttribute(propertyIndex++, totalProperties, string.Empty, displayName);
            Attribute[] arrAttributes = new Attribute[0];
            if (canAdd.Length != 0)
                arrAttributes = new Attribute[] { displayNameAttr, ReadOnlyAttribute.Yes };
            else
                arrAttributes = new Attribute[] { displayNameAttr, ReadOnlyAttribute.No };
            GridProperty prop = new GridProperty(propertyName, obj.GetType(), GetDisplayNameForCategory(catetgory), string.Empty, obj, typeof(LDRTextBoxWithButton), typeof(string));
            prop.Attributes = arrAttributes;
            propertyInfo.Properties.Add(prop);
            return prop;
        }

        public GridProperty AddCharStringAsParentProperty(string propertyName, string displayName, object obj,
            Type editor, string category, params bool[] canAdd)
        {
            OrderedDisplayNameAttribute displayNameAttr = new OrderedDisplayNameAttribute(propertyIndex++, totalProperties, string.Empty, displayName);
            Attribute[] arrAttributes = new Attribute[0];
            if (canAdd.Length != 0)
                arrAttributes = new Attribute[] { displayNameAttr, ReadOnlyAttribute.Yes };
            else
                arrAttributes = new Attribute[] { displayNameAttr, ReadOnlyAttribute.No };
            // obj supplies only the property's type here; null is passed in place of it as the
            // value argument.
            GridProperty prop = new GridProperty(propertyName, obj.GetType(), GetDisplayNameForCategory(category), string.Empty, null, editor, typeof(string));
            prop.Attributes = arrAttributes;
            propertyInfo.Properties.Add(prop);
            return prop;
        }

        public GridProperty AddPointAsParentProperty(string propertyName, string displayName, object obj,
           Type editor, string category, params bool[] canAdd)
        {
            OrderedDisplayNameAttribute displayNameAttr = new OrderedDisplayNameAttribute(propertyIndex++, totalProperties, string.Empty, displayName);
            Attribute[] arrAttributes = new Attribute[0];
            if (canAdd.Length != 0)
                arrAttributes = new Attribute[] { displayNameAttr, ReadOnlyAttribute.Yes };
            else
                arrAttributes = new Attribute[] { displayNameAttr, ReadOnlyAttribute.No };
            // The category is used as given, without GetDisplayNameForCategory.
            GridProperty prop = new GridProperty(propertyName, obj.GetType(), category, string.Empty, obj, editor, typeof(string));
            prop.Attributes = arrAttributes;
            propertyInfo.Properties.Add(prop);
            return prop;
        }

        /// <summary>
        /// Attributes for new Properties
        /// </summary>
        public void AddNewProperty(string propertyName, string mltKey, string defValue, Type editor, string category, params bool[] ReadOnly)
        {
            OrderedDisplayNameAttribute displayNameAttr = new OrderedDisplayNameAttribute(propertyIndex++, totalProperties,
                mltKey, defValue);
            Attribute[] arrAttributes = new Attribute[0];
            GridProperty prop = null;
            // The property is always typed string, with a null value argument.
            prop = new GridProperty(propertyName, typeof(string), category, string.Empty, null, editor, typeof(string));

            try
            {
                // Flags must come as a pair: ReadOnly[1] sets ProReadOnly and ReadOnly[0] chooses
                // the read-only attribute. With a single flag, ReadOnly[1] throws, the empty catch
                // swallows the exception and the property is never added, although propertyIndex
                // has already advanced.
                if (ReadOnly.Length != 0)
                {
                    if (ReadOnly[1])
                        prop.ProReadOnly = true;
                    if (ReadOnly[0])
                        arrAttributes = new Attribute[] { displayNameAttr, ReadOnlyAttribute.Yes };
                    else
                        arrAttributes = new Attribute[] { displayNameAttr, ReadOnlyAttribute.No };
                }
                else
                {
                    arrAttributes = new Attribute[] { displayNameAttr, ReadOnlyAttribute.No };
                }
                prop.Attributes = arrAttributes;
                propertyInfo.Properties.Add(prop);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Checks the value of RepeatCountText if RepeatCountCheck is checked.
        /// </summary>
        public void ValidateRepeatResult(int RepeatCount)
        {
            // A count of 2 reads checkboxes 0 and 1, and counts 3 and 4 read checkboxes 0 to 2;
            // any other count does nothing. The text is wrapped in a new TextBox that is on no
            // form, only to build a TagOperand numbered 3. Focus and SelectAll act on that box, so
            // an invalid count just ends the check.
            switch (RepeatCount)
            {
                case 2:
                    bool isRepeatChecked1 = (bool)mapPropertyValue["RepeatCountCheck_0"];
                    bool isRepeatChecked2 = (bool)mapPropertyValue["RepeatCountCheck_1"];
                    TextBox txtRepeatCount = new TextBox() { Text = mapPropertyValue["RepeatCountText"].ToString() };
                    TagOperand Operand = new TagOperand(3, txtRepeatCount.Text, false, -1, txtRepeatCount);
                    if (isRepeatChecked1 || isRepeatChecked2)
                    {
                        // Empty text skips the format check and goes straight to ValidateOperands;
                        // non-empty text that fails IsValidRepeatCount returns before it.
                        if (txtRepeatCount.Text != string.Empty && !HelperFunctions.IsValidRepeatCount(txtRepeatCount.Text.Trim()))
                        {
                            txtRepeatCount.Focus();
                            txtRepeatCount.SelectAll();
                            return;
                        }
                        EnumDataTypes eDataType = EnumDataTypes.NoDataType;
                        HelperFunctions.ValidateOperands(instructionName, commandID.ToString(), eDataType, new TagOperand[] { Operand });
                    }
                    break;
                case 3:
                case 4:
                    bool isRepeatChecked3 = (bool)mapPropertyValue["RepeatCountCheck_0"];
                    bool isRepeatChecked4 = (bool)mapPropertyValue["RepeatCountCheck_1"];
                    bool isRepeatChecked5 = (bool)mapPropertyValue["RepeatCountCheck_2"];
                    TextBox txtRepeatCount1 = new TextBox() { Text = mapPropertyValue["RepeatCountText"].ToString() };
                    TagOperand Operand1 = new TagOperand(3, txtRepeatCount1.Text, false, -1, txtRepeatCount1);
                    if (isRepeatChecked3 || isRepeatChecked4 || isRepeatChecked5)
                    {
                        if (txtRepeatCount1.Text != string.Empty && !HelperFunctions.IsValidRepeatCount(txtRepeatCount1.Text.Trim()))
                        {
                            txtRepeatCount1.Focus();
                            txtRepeatCount1.SelectAll();
                            return;
                        }

                        EnumDataTypes eDataType = EnumDataTypes.NoDataType;
                        HelperFunctions.ValidateOperands(instructionName, commandID.ToString(), eDataType, new TagOperand[] { Operand1 });
                       
                    }
                    break;
            }            
        }

        /// <summary>
        /// Appends a Blank-field operand entry with an empty value, marked with Index -1.
        /// </summary>
        public static void AddBlankOperandProperty(ref List<OperandStruct> symbolRefSource)
        {
            symbolRefSource.Add(new OperandStruct((EnumOperandFieldType.Blank), false, string.Empty) { Index = -1 });
        }

        /// <summary>
        /// Validates the dependent Operand
        /// </summary>       
        public virtual bool ValidateDependentOperand(string instructionName, EnumDataTypes eDataType, int sDependent,
            int repeatCount, List<int> dependencyList)
        {
            // Builds the operand in column sDependent, numbered sDependent + 1, and one operand
            // per dependency. Dependencies are 1-based operand numbers whose controls sit at index
            // dependency - 1, and each pair is checked with CheckDependency. An empty dependency
            // list leaves iError at 0 and the method returns true.
            TagValidator _tagValidator = TagValidator.Instance;

            TextBoxX txtTagName = (TextBoxX)GetControlForName(sDependent, "TagName_" + sDependent.ToString());
            TextBoxX txtDeviceAddress = (TextBoxX)GetControlForName(sDependent, "DeviceAddress_" + sDependent.ToString());
            CheckBoxX chkRepeatCount = (CheckBoxX)GetControlForName(sDependent, "RepeatCountCheck_" + sDependent.ToString());

            // A missing repeat checkbox is replaced by a new unchecked one, so repeat defaults to
            // off. The tag-name and address controls must exist, since their Text is read.
            if (chkRepeatCount == null)
                chkRepeatCount = new CheckBoxX();
            TagOperand FirstOperand = HelperFunctions.GetTagOperand(commandID, eDataType, symbolTable, sDependent + 1, txtDeviceAddress.Text, chkRepeatCount.Checked, repeatCount, txtTagName);

            int iError = 0;
            List<TagOperand> Operands = new List<TagOperand>();

            foreach (int dependency in dependencyList)
            {
                TextBoxX tempTagName = (TextBoxX)GetControlForName(dependency - 1, "TagName_" + (dependency - 1).ToString());
                TextBoxX tempDeviceAddress = (TextBoxX)GetControlForName(dependency - 1, "DeviceAddress_" + (dependency - 1).ToString());
                CheckBoxX tempChkRepeatCount = (CheckBoxX)GetControlForName(dependency - 1, "RepeatCountCheck_" + (dependency - 1).ToString());

                if (tempChkRepeatCount == null)
                    tempChkRepeatCount = new CheckBoxX();

                // For ENCO (MACRO1217), the dependency value is the IntegerInput property, placed
                // in one new box used as both tag name and address, and the first operand is
                // renumbered 2.
                if (commandID == CommandID.MACRO1217)
                {
                    tempTagName = tempDeviceAddress = new TextBoxX();
                    tempTagName.Text = tempDeviceAddress.Text = mapPropertyValue["IntegerInput"].ToString();
                    FirstOperand.OperandNumber = 2;
                }

                // A dependency whose tag-name control is not found is skipped, unless MACRO1217
                // has already replaced that control.
                if (tempTagName != null)
                    Operands.Add(HelperFunctions.GetTagOperand(commandID, eDataType, symbolTable, dependency, tempDeviceAddress.Text,
                        tempChkRepeatCount.Checked, repeatCount, tempTagName));
            }

            // The first dependency that fails stops the loop and decides the outcome.
            foreach (TagOperand Operand1 in Operands)
            {
                iError = _tagValidator.CheckDependency(commandID.ToString(), eDataType, FirstOperand.AllocationNumber,
                    Operand1.AllocationNumber, FirstOperand.OperandNumber, Operand1.OperandNumber);
                if (iError != 0)
                    break;
            }

            // When the first operand is number 2 and the instruction supports a preset, any
            // dependency error becomes INVALID_PRESET_VALUE. ShowError then reports the error
            // against the first operand's allocation.
            if (iError != 0)
            {
                if (FirstOperand.OperandNumber == 2)
                {
                    if (HelperFunctions.DoesInstructionSupportPreset(commandID.ToString()))
                    {
                        iError = WLRNV4CommonDialog.Functions.CommonErrorCodes.INVALID_PRESET_VALUE;
                    }
                }

                HelperFunctions.ShowError(iError, FirstOperand.AllocationNumber, instructionName);
                return false;
            }
            return true;
        }


        /// <summary>
        /// A public read-only view of symbolTable, hidden from the property grid.
        /// </summary>
        [Browsable(false)]
        public ISymbolTable SymbolTable
        {
            get { return this.symbolTable; }
        }

        /// <summary>
        /// Not cached: each access asks TagManager for the table with SymbolTableId, so changing
        /// either property switches every lookup in this class.
        /// </summary>
        protected ISymbolTable symbolTable
        {
            get => this.TagManager.GetSymbolTable(this.SymbolTableId);
        }

        /// <summary>
        /// Setting this does not update commandID or instructionName.
        /// </summary>
        [Browsable(false)]
        public IRungElement RungElement
        {
            get { return rungElement; }
            set { rungElement = value; }
        }
        /// <summary>
        /// Set from currentProgram.ID in the constructor.
        /// </summary>
        [Browsable(false)]
        public int SymbolTableId { get; set; }

        [Browsable(false)]
        public ITagProvider TagManager
        {
            get { return tagManager; }
            set { tagManager = value; }
        }
    }
}
