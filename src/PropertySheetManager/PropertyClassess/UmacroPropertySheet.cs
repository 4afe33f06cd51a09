/*
 * Backs the property grid for a user-defined macro call in a ladder rung: column 0 holds the macro
 * number and each further column holds one argument with a tag name, device address and comment.
 * Column N always maps to rung operand N+1. The constructor fixes the column count, and the layout
 * overrides build categories, properties and three text box controls per column.
 * UpdateAddRungElement reads those controls back. When the macro number changes, it resizes the
 * operand list to the macro's argument count, checks each argument against its declared device
 * type, registers symbols, passes the operands to GetSymbolRef and refreshes the sheet.
 */
using DevComponents.DotNetBar.Controls;
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Linq;
using System.Windows.Forms;
using PropertySheetManager.Control;
using WindLDR.ConfigurationManagement;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.CommonInterfaces;
using WindLDR.DialogManager;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Structures;
using WindLDR.GlobalPropertySheetManager;
using WindLDR.GlobalPropertySheetManager.Controls;
using WindLDR.GlobalPropertySheetManager.GirdProperties;

namespace PropertySheetManager.PropertyClassess
{
    internal class UmacroPropertySheet : LDRPropertySheetBase
    {
        /// <summary>
        /// Equals the operand index, 1, at which column 0's macro number is read and written.
        /// </summary>
        private const int UMACRO_NO_INDEX = 1;

        /// <summary>
        /// Source of the registered macro table and of each macro's argument count and argument
        /// device types.
        /// </summary>
        private ILadder ladder;
        /// <summary>
        /// Supplies the localized message and caption texts shown on errors.
        /// </summary>
        private XMLResourceManager xmlResourceManager = XMLResourceManager.Default;
        
        public UmacroPropertySheet(IRungElement element, ITagProvider tagManagerProvider, ISymbolTable symbolTable, ILadder ladder, IProgram currentProgram)
            : base(element, tagManagerProvider, symbolTable, ladder, 0, currentProgram)
        {
            int totalNumOfOperands = this.RungElement.GetNoOfOperands();
            // One column per operand except the first, so an operand count of 4 gives columns 0 to
            // 2: the macro number and two arguments.
            noOfEditableOperands = totalNumOfOperands - 1;
            this.ladder = ladder;
        }
        public override void InitPropertySheetGroupDisplayData()
        {
            if (commandID == WindLDR.Globals.Constants.CursorTypes.UMACRO)
            {
                // Category 0 is the macro number and categories 1 to Count-2 name the arguments,
                // so a five-entry operand list yields S1, A1, A2 and A3; a column without a
                // category gets no properties in CreateProperties.
                this.mapCategory.Add(0, "S1");

                for (int ctr = 1; ctr < RungElement.GetOperandList().Count - 1; ctr++)
                {
                    this.mapCategory.Add(ctr, "A" + ctr + "");
                }
            }
        }

        public override void SetPropertyCount()
        {
            if (commandID == WindLDR.Globals.Constants.CursorTypes.UMACRO)
            {
                // Three properties per column for Count-1 columns: a four-entry operand list gives
                // 3 + 2*3 = 9, matching the three controls made for each of columns 0 to 2.
                this.totalProperties = 3 + (RungElement.GetOperandList().Count - 2) * 3;
            }
        }

        public override void CreateListOfInstructionDropDownItems()
        {
            if (commandID == WindLDR.Globals.Constants.CursorTypes.UMACRO)
            {
                // Only the macro-call instruction is offered in the Type drop-down.
                this.SetDropDownInstructionItems(new int[] { WindLDR.Globals.Constants.CursorTypes.UMACRO });
            }
        }

        public override void CreateProperties()
        {
            SetCategoryDisplayOrder(2, new List<string>() { this.categoryBasicSetting, this.catetgoryDeviceSetting });
            AddInstTypeProperty();
            string name;

            for (int col = 0; col < this.noOfEditableOperands; col++)
            {
                string str = string.Empty;
                // A column with no category leaves str null or empty, and the column is skipped
                // below.
                this.mapCategory.TryGetValue(col, out str);
                
                if (!string.IsNullOrEmpty(str))
                {
                    LDRExpandedProperty ldrProperty = new LDRExpandedProperty(this.propertyInfo);
                    name = "TagName_" + col.ToString();
                    // The macro number column gets only a tag name entry, with no device address
                    // or comment child.
                    if (col == 0)
                    {
                        GridProperty gridProperty = AddTagNameAsParentProperty(name, str, ldrProperty, typeof(LDRTextBoxWithButton),
                                  this.catetgoryDeviceSetting, new bool[] { });
                        ldrProperty.AddParentProperty(gridProperty);
                    }
                    else
                    {
                        GridProperty gridProperty = AddTagNameAsParentProperty(name, str, ldrProperty, typeof(LDRTextBoxWithButton),
                            this.catetgoryDeviceSetting, new bool[] { });
                        ldrProperty.AddParentProperty(gridProperty);

                        // Argument columns add address and comment children under the tag name
                        // parent; the column index in each name is how UpdateAddRungElement finds
                        // them later.
                        name = "DeviceAddress_" + col.ToString();
                        ldrProperty.AddChildProperty(AddDeviceAddressProperty(name, str));

                        name = "Comment_" + col.ToString();
                        ldrProperty.AddChildProperty(AddCommentProperty(name, str));
                    }

                }
            }
        }

        public override void SetPropertyDefValuesAndControls()
        {
            string name;
            string deviceAddress = string.Empty;
            
            for (int ctr = 0; ctr < this.noOfEditableOperands; ctr++)
            {
                List<System.Windows.Forms.Control> controlList = new List<System.Windows.Forms.Control>();
                name = "DeviceAddress_" + ctr.ToString();
                // Column ctr reads operand ctr+1, because operand 0 has no column.
                deviceAddress = this.RungElement.GetOperand(ctr + 1).AllocationNumber;

                if (ctr == 0)
                {
                    // The stored number is internal and is shown as the external macro number; a
                    // non-numeric value is shown as empty.
                    int argvalue;
                    //VarID
                    if(!int.TryParse(deviceAddress, out argvalue))
                        deviceAddress = string.Empty;
                    else
                        deviceAddress = WindLDR.DataClasses.UserDefineMacro.ConvertToExternalNo(argvalue).ToString();
                }
                else
                {
                    //Device
                    if (deviceAddress.Length > 1)
                    {
                        // An argument address longer than one character that starts with the
                        // UMACRO prefix is shown blank instead of as the raw allocation.
                        if (deviceAddress.Substring(0, 1).Equals(WindLDR.Globals.GlobalConstants.UMACRO))
                        {
                            if (ctr != 0)
                                deviceAddress = string.Empty;
                        }
                    }
                }

                CreateTextBoxControlAndSetPropertyValue(name, deviceAddress, controlList);

                string tagName = string.Empty;
                name = "TagName_" + ctr.ToString();

                if (ctr == 0)
                {
                    // For column 0 the displayed macro number also serves as the tag name.
                    tagName = deviceAddress;
                }
                else
                {
                    tagName = this.SymbolTable.GetTagName(this.RungElement.GetOperand(ctr + 1).AllocationNumber);
                    // Falls back to the address when the symbol table has no tag for it.
                    tagName = (tagName == string.Empty) ? deviceAddress : tagName;
                }
                
                CreateTextBoxControlAndSetPropertyValue(name, tagName, controlList);

                // Looks up the comment by the tag name value just stored for TagName_ctr, so this
                // must come after that control is created.
                string comment = this.symbolTable.GetComment(this.mapPropertyValue[name].ToString());

                name = "Comment_" + ctr.ToString();
                CreateTextBoxControlAndSetPropertyValue(name, comment, controlList);
                // Every column, column 0 included, registers its three controls under its index,
                // which GetControlForName relies on.
                this.mapColControls.Add(ctr, controlList);
            }
        }

        /// <summary>
        /// Validates and writes back every column in order and returns false at the first failing
        /// check or on any exception; columns already written by then keep their new values.
        /// </summary>
        public override bool UpdateAddRungElement(int propertyNumber)
        {
            try
            {
                bool isPropertyTagNamerElement = false;
                // Property 0 marks an edit of the first property; in that case a failed argument
                // device type check shows its error but does not stop the update, so a new macro
                // number can be applied even when older arguments no longer fit.
                if (propertyNumber == 0)
                {
                    isPropertyTagNamerElement = true;
                }
                if (!HelperFunctions.IsInstructionValidForPLC(this.commandID))
                {
                    string message = xmlResourceManager.GetMLString("INVALID_INSTRUCTION_MESSAGE_0", "Instruction is invalid for this PLC");
                    string caption = xmlResourceManager.GetMLString("IDS_Error", "Error");
                    MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                EnumDataTypes dataType = EnumDataTypes.NotSet;
                this.propertyInfo.ListOfRepeatResult.Clear();
                OperandStruct operandInfo = new OperandStruct();
                MapOperandProperty(operandInfo);
                symbolRefSource = this.rungElement.GetOperandList();
                List<string> tagNames = new List<string>(this.noOfEditableOperands);
                if (this.currentPropertyName.Contains("Comment_"))
                {
                    string name = currentPropertyName.Substring("Comment_".Length);
                    int selectedColControl = Int32.Parse(name);
                }
                int userDefineMacroNo = -1;
              
                // noOfEditableOperands can change inside this loop when column 0 applies a new
                // macro, so the loop then runs over the new macro's argument count.
                for (int ctr = 0; ctr < this.noOfEditableOperands; ctr++)
                {
                    DevComponents.DotNetBar.Controls.TextBoxX tagNameCtrl = null;
                    DevComponents.DotNetBar.Controls.TextBoxX deviceTextCtrl = null;
                    TextBoxX commentCtrl = null;
                    tagNameCtrl = (DevComponents.DotNetBar.Controls.TextBoxX)this.GetControlForName(ctr, "TagName_" + ctr.ToString());
                    deviceTextCtrl = (DevComponents.DotNetBar.Controls.TextBoxX)this.GetControlForName(ctr, "DeviceAddress_" + ctr.ToString());
                    commentCtrl = (DevComponents.DotNetBar.Controls.TextBoxX)this.GetControlForName(ctr, "Comment_" + ctr.ToString());
                    // Columns without a tag name control are skipped.
                    if (tagNameCtrl == null)
                        continue;

                    // this function will change when ever the tag or address value changed
                    // and overwrites the comment within tagmanager
                    // so keeping a copy of the comment is needed
                    string comment = string.Empty;

                    if (commentCtrl != null)
                    {
                        comment = commentCtrl.Text;
                        txtTagNameTextChanged(ctr);

                        //a nasty workaround to ensure that comment
                        // stays when a user modifies a tag name or address
                        commentCtrl.Text = comment;
                    }

                    if (tagNameCtrl != null && string.IsNullOrEmpty(tagNameCtrl.Text))
                    {
                        // An empty macro number rejects the whole update, while an empty argument
                        // just clears that operand's allocation in both the rung element and
                        // symbolRefSource.
                        if (ctr == 0)
                            return false;

                        //add blank operand when tag name is empty
                        //same as normal operands
                        rungElement.GetOperand(ctr + 1).AllocationNumber = tagNameCtrl.Text;
                        symbolRefSource[ctr + 1].AllocationNumber = tagNameCtrl.Text;
                    }
                    else
                    {
                        if (ctr == 0)
                        {
                            // The text is an external macro number; ConvertToInternalNo gives the
                            // key used by the ladder's macro table.
                            int macroNum;
                            if (!int.TryParse(tagNameCtrl.Text, out macroNum))
                                return false;

                            userDefineMacroNo = WindLDR.DataClasses.UserDefineMacro.ConvertToInternalNo(macroNum);
                            //check if new UMACRO was defined yet
                            if (!this.ladder.UserDefineMacroInfoList.ContainsKey(userDefineMacroNo))
                            {
                                MessageBox.Show(string.Format(xmlResourceManager.GetMLString("UMACRO_USER_DEFINED_MACRO_NOT_REGISTERED_0", "User-defined Macro '{0}' is not registered."), macroNum), "WindLDR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return false;
                            }

                            List<OperandStruct> ladderList = this.rungElement.GetOperandList();
                            int newArguNum = this.ladder.GetUserDefineMacro(userDefineMacroNo).ArgumentNum;
                            // Operand 0 and the macro number operand are not arguments, so Count-2
                            // is the current argument count.
                            int loopActArg = ladderList.Count - 2;

                            // Growing appends blank operands; for example, one argument held and
                            // three expected adds two.
                            if (loopActArg < newArguNum)
                            {
                                for (int i = loopActArg; i < newArguNum; i++)
                                {
                                    OperandStruct operand = new OperandStruct();
                                    ladderList.Add(operand);
                                }
                            }
                            else if(loopActArg > newArguNum)
                            {
                                // Shrinking removes from the end and first clears the used flag of
                                // any variable symbol there; with five operands (three arguments)
                                // and a one-argument macro, indices 4 and then 3 are removed,
                                // leaving three operands.
                                for (int i = loopActArg - 1; i >= newArguNum; i--)
                                {
                                    OperandStruct operand = ladderList[2 + i];
                                    ISymbol symbol = symbolTable.Find(operand.AllocationNumber);
                                    if(symbol != null && symbol.GetSymbolType() == EnumOperandFieldType.Variable)
                                    {
                                        symbol.SetIsUsed(false);
                                    }
                                    ladderList.RemoveAt(ladderList.Count - 1);
                                }
                            }

                            // One extra column for the macro number itself.
                            this.noOfEditableOperands = newArguNum + 1;
                            
                            if (this.GetSymbolRef != null)
                            {
                                // The internal number, not the displayed external one, is stored
                                // in the operand.
                                rungElement.GetOperand(ctr + 1).AllocationNumber = userDefineMacroNo.ToString();
                                symbolRefSource[ctr + 1].AllocationNumber = userDefineMacroNo.ToString();
                                this.GetSymbolRef(symbolRefSource,this.commandID,EnumDataTypes.NotSet);
                            }
                        }
                        else
                        {
                            if (!HelperFunctions.CheckforUnregisteredTags(this.symbolTable, new TextBox[] { tagNameCtrl }))
                            {
                                return false;
                            }

                            string alloc = deviceTextCtrl.Text;

                            //By default, all arguments are changed to ADR tag
                            //Modify Arg to Device Type base on UMACRO
                            int [] argDeviceType = ladder.GetUserDefineMacro(userDefineMacroNo).ArgumentDeviceType;
                            // Column ctr is argument ctr-1 in the macro's device type array; an
                            // unmatched code leaves dataType as an earlier column set it, or
                            // NotSet.
                            switch (argDeviceType[ctr - 1])
                            {
                                case GlobalConstants.UMACRO_SET_BIT_0:
                                    dataType = EnumDataTypes.Bit;       /* B Bit */
                                    break;
                                case GlobalConstants.UMACRO_SET_WORD_0:
                                    dataType = EnumDataTypes.Word;      /* W Word */
                                    break;
                                case GlobalConstants.UMACRO_SET_DWORD_0:
                                    dataType = EnumDataTypes.Double;     /* DW Long */
                                    break;
                                case GlobalConstants.UMACRO_SET_FLOAT_0:
                                    dataType = EnumDataTypes.Float;     /* D */
                                    break;
                                case GlobalConstants.UMACRO_SET_BCD_0:
                                    dataType = EnumDataTypes.BCD;       	/* BCD */
                                    break;
                                case GlobalConstants.UMACRO_SET_ADR_0:
                                    dataType = EnumDataTypes.AllDataTypes;       /* ADR */
                                    break;
                                default:
                                    break;
                            }

                            // Operand index ctr+1 matches this column's position in the operand
                            // list.
                            TagOperand tagOperand = HelperFunctions.GetTagOperand(this.commandID, dataType, this.symbolTable, ctr + 1, alloc, false, -1, tagNameCtrl as TextBox);

                            //Based on the modified UMarco Operand, get the new tag index
                            GlobalFunctions.GetOperandType(alloc);
                            // The operand number is remapped to the macro instruction's tag index
                            // before validation.
                            tagOperand.OperandNumber = GlobalFunctions.GetTagIndexFromOperandIndex(
                                WindLDR.Globals.Constants.CursorTypes.UMACRO, tagOperand.OperandNumber, 0);
                           
                            if (!HelperFunctions.ValidateOperands(this.instructionName, this.commandID.ToString(), dataType, new TagOperand[] { tagOperand }))
                            {
                                return false;
                            }

                            // userDefineMacroNo is set only when column 0 is handled in this same
                            // pass.
                            if (userDefineMacroNo == -1)
                                return false;

                            int errVal = HelperFunctions.ValidateArgDeviceTypeForUMACRO(ladder, userDefineMacroNo, alloc, ctr);
                            if (errVal != WLRNV4CommonDialog.Functions.CommonErrorCodes.NONE)
                            {
                                HelperFunctions.ShowError(errVal, alloc, string.Empty);
                                if (isPropertyTagNamerElement == false)
                                {
                                    return false;
                                }
                            }
                       
                            // An empty address is resolved from the tag name through the symbol
                            // table.
                            if (alloc.Equals(string.Empty))
                            {
                                alloc = this.symbolTable.GetAllocationNumber(tagNameCtrl.Text.Trim());
                            }
                            
                            // When isTagSymbol is false the text is added as a device symbol
                            // through the tag manager; otherwise the symbol is found or created
                            // with the saved comment and marked used.
                            if (!this.isTagSymbol)
                            {
                                this.tagManager.AddNewSymbol((int)EnumDataTypes.NotSet, tagNameCtrl.Text, string.Empty, 
                                    tagOperand.AllocationNumber, true, (byte)2, EnumOperandFieldType.eDevice);
                            }
                            else
                            {
                                tagNames.Add(tagNameCtrl.Text);
                                ISymbol symbol =
                                  HelperFunctions.CheckAndAddNewSymbol(this.symbolTable, tagNameCtrl.Text,
                                                                       tagOperand.AllocationNumber, comment, true);
                                if (symbol != null)
                                {
                                    symbol.GetSymbolId();
                                    symbol.SetIsUsed(true);
                                    symbol.SetComment(comment);
                                }
                            }

                            if (this.GetSymbolRef != null)
                            {
                                // Each argument is written to both the rung element and
                                // symbolRefSource before GetSymbolRef, in the same way as column
                                // 0.
                                rungElement.GetOperand(ctr + 1).AllocationNumber = alloc;
                                symbolRefSource[ctr + 1].AllocationNumber = alloc;
                                this.GetSymbolRef(symbolRefSource, this.commandID, EnumDataTypes.NotSet);
                            }
                        }
                    }
                }
                // Refreshes the sheet once, after all columns have been applied.
                this.DelRefreshPropertySheet();
            }
            catch (Exception ex)
            {
                // Any exception ends the update with false; changes already made to earlier
                // columns stay in place.
                return false;
            }
            return true;
        }

        public override bool CanRefreshPropertySheetForComment()
        {
            // Returns the inherited flag as it is; this class does not set it.
            return this.canUpdatePropertySheetForComment;
        }

        private void MapOperandProperty(OperandStruct operandStruct)
        {
            // The switch has no cases, so the call at the start of UpdateAddRungElement leaves the
            // new OperandStruct as it was created.
            switch (this.commandID)
            {    
            }
        }
    }
}
