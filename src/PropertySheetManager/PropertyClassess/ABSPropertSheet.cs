/*
 * Builds and applies the property sheet for one rung instruction: a selectable output register
 * plus, for each remaining operand, a tag name, device address and comment row. The base class
 * drives the sequence: category data and the property count come first, then CreateProperties
 * builds the grid rows, and SetPropertyDefValuesAndControls fills them from the rung element's
 * operands and the symbol table. UpdateAddRungElement works the other way: it writes the chosen
 * output and each row's address back into the rung element and the symbol reference list,
 * registering new tag symbols on the way. The classes share state through base-class maps keyed by
 * property name and operand row.
 */
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Forms;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals.ResourceManagement;
using WindLDR.GlobalPropertySheetManager.Controls;
using WindLDR.GlobalPropertySheetManager.GirdProperties;
using WindLDR.GlobalPropertySheetManager.Setting;
using DevComponents.DotNetBar.SuperGrid;
using WindLDR.Globals.Functions;
using WindLDR.CommonClasses;
using PropertySheetManager;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Structures;
using PropertySheetManager.Control;

namespace PropertySheetManager.PropertyClassess
{
    public class ABSPropertSheet : LDRPropertySheetBase
    {
        #region Variable Declarations
        /// <summary>
        /// The only command ID this sheet acts on; every switch below ignores any other ID, so
        /// other commands get no category, no instruction items, no property count and no output
        /// property.
        /// </summary>
        private const int ABSCovertUs = 1407;
        /// <summary>
        /// Total property count reported for this command through SetPropertyCount.
        /// </summary>
        private const int ABSCovertUsProperties = 5;

        XMLResourceManager xmlResourceManager = XMLResourceManager.Default;
        
        List<string> communicationData = new List<string>();
        /// <summary>
        /// One-element array handed on to GetSymbolRefMacroInstruct at the end of
        /// UpdateAddRungElement.
        /// </summary>
        string[] communicationDataArr = new string[1];
        #endregion

        public ABSPropertSheet(IRungElement element, ITagProvider tagManagerProvider, ISymbolTable symbolTable, IProgram currentProgram)
            : base(element, tagManagerProvider, symbolTable, 0, currentProgram)
        {
            // Operand 0 holds the output register, which is edited through the Output drop-down,
            // so only the operands after it get tag/address/comment rows; e.g. 2 operands give 1
            // editable row, indexed 0 but mapped to operand 1.
            int operandCount = RungElement.GetNoOfOperands();
            noOfEditableOperands = operandCount - 1;
        }

        /// <summary>
        /// Set PropertySHeetDispayGroup categories
        /// </summary>
        public override void InitPropertySheetGroupDisplayData()
        {
            switch (commandID)
            {
                // Only category index 0 is filled, and CreateProperties builds rows only for
                // indexes that have a category, so at most the first editable operand gets a row
                // for this command.
                case ABSCovertUs:
                    mapCategory.Add(0, XMLResourceManager.Default.GetMLString("S1_0", "S1"));
                    break;
                
            }
        }

        /// <summary>
        /// To fill data in drop down for instruction name
        /// </summary>
        public override void CreateListOfInstructionDropDownItems()
        {
            switch (commandID)
            {
                case ABSCovertUs:
                    // The instruction drop-down offers this single command and nothing to switch
                    // to.
                    SetDropDownInstructionItems(new int[] { ABSCovertUs });
                    break;
                
            }
        }

        #region Common Overriden Methods

        // When SetProperty is called for the first time on rung element instance
        // it has to create all the properties according to instruction selected ie.,
        // it should create all the editable properties to be displayed in property sheet
        // first it has to set the desired "Total Properties"
        // set the property count based on "Instruction Name"
        // in method "SetPropertyDefValuesAndControls()" it has to create
        // controls and has to set default values and Control styles.
        /// <summary>
        /// Specify number of properties based on selected instruction
        /// </summary>
        public override void SetPropertyCount()
        {          
            switch (commandID)
            {
                case ABSCovertUs:
                    totalProperties = ABSCovertUsProperties;
                    break;
                
            }
        }

        /// <summary>
        /// Creates all the properties based on selected instruction
        /// </summary>
        public override void CreateProperties()
        {
            //If Category is not set in 'InitPropertySheetGroupDisplayData' method, 
            //we need to call the method like below to fix category order
            SetCategoryDisplayOrder(2, new List<string>() { categoryBasicSetting, catetgoryDeviceSetting });

            // The instruction-type property is added before the switch, so it is present whatever
            // the command ID.
            AddInstTypeProperty();

            switch (commandID)
            {

                case ABSCovertUs:
                    // The Output property uses the repeat-result drop-down, whose items are the
                    // ListOfRepeatResult strings filled in SetPropertyDefValuesAndControls and
                    // UpdateAddRungElement.
                    AddProperty(EnumProperty.Output.ToString(), "OUTPUT_0", EnumProperty.Output.ToString(),
                                typeof(RepeatResultDropDown));
                    break;

                
            }

            //Loop based on number of  Set of Tag Name and Address
            for (int i = 0; i < noOfEditableOperands; i++)
            {
                string operandCategory = string.Empty;
                // TryGetValue leaves operandCategory null when the index has no category, and the
                // IsNullOrEmpty check then skips that row entirely.
                mapCategory.TryGetValue(i, out operandCategory);
                if (!string.IsNullOrEmpty(operandCategory))
                {
                    LDRExpandedProperty masterExpandedProperty = new LDRExpandedProperty(propertyInfo);

                    //Adding OperandTagName_ properties
                    string operandTagNameKey = EnumProperty.TagName_.ToString() + i.ToString();
                    // The tag-name property is the parent row; the address and comment below are
                    // added as its children, so they expand under the tag name in the grid.
                    GridProperty operandTagNameProperty = AddTagNameAsParentProperty(operandTagNameKey, operandCategory, masterExpandedProperty, typeof(LDRTextBoxWithButton), catetgoryDeviceSetting);

                    masterExpandedProperty.AddParentProperty(operandTagNameProperty);

                    //Adding  OperandAddress_ properties
                    string operandAddressKey = EnumProperty.DeviceAddress_.ToString() + i.ToString();
                    masterExpandedProperty.AddChildProperty(AddDeviceAddressProperty(operandAddressKey, operandCategory));


                    //Adding OperandComment_ properties
                    string operandCommentKey = EnumProperty.Comment_.ToString() + i.ToString();
                    masterExpandedProperty.AddChildProperty(AddCommentProperty(operandCommentKey, operandCategory));
                }
            }
        }

        /// <summary>
        /// Intializes Default values of properties and Control styles.
        /// </summary>
        public override void SetPropertyDefValuesAndControls()
        {
            string operandKey;
           

            //Get DownloadString Value and FillData in MapPropertyValue()
            string downloadString = string.Empty;
            for (int i = 0; i < noOfEditableOperands; i++)
            {
                // Writes the same key each pass, so after the loop "OperationType" is an empty
                // string whenever there is at least one editable operand.
                mapPropertyValue["OperationType"] = string.Empty;
            }

            switch (commandID)
            {
                case ABSCovertUs:
                    // The output list is cleared and rebuilt on each call so repeated calls do not
                    // duplicate entries.
                    propertyInfo.ListOfRepeatResult.Clear();

                    // A throwaway ComboBox is used only as a container for FillOutputs; its items
                    // are copied as strings into ListOfRepeatResult.
                    ComboBox cmbboxRepeat = new ComboBox();
                    WindLDR.DialogManager.HelperFunctions.FillOutputs(cmbboxRepeat, commandID, true);
                    foreach (object item in cmbboxRepeat.Items)
                    {
                        propertyInfo.ListOfRepeatResult.Add(item.ToString());
                    }
                    // The allocation number of operand 0 is treated as a 1-based position in the
                    // output list; int.Parse throws if it is not numeric.
                    int intRegisterOperand = int.Parse(GlobalFunctions.GetAllocationNumberFromOperand(RungElement.GetOperand(0)));
                    // Example: allocation number 3 with at least 3 items selects Items[2]; with
                    // only 2 items the Output stays empty and UpdateAddRungElement later defaults
                    // it to the first item.
                    if (cmbboxRepeat.Items.Count >= intRegisterOperand)
                    {
                        mapPropertyValue["Output"] = cmbboxRepeat.Items[intRegisterOperand - 1].ToString();
                    }
                    else
                    {
                        mapPropertyValue["Output"] = string.Empty;
                    }

                    break;

               
            }

            //Loop based on number of Set of Tag Name and Address
            for (int i = 0; i < noOfEditableOperands; i++)
            {
                //For New Column of TagName,Address, Comment

                List<System.Windows.Forms.Control> listOfControl = new List<System.Windows.Forms.Control>();

                operandKey = EnumProperty.DeviceAddress_.ToString() + i.ToString();

                // GetOperand(i + 1) skips operand 0, the output register.
                downloadString = RungElement.GetOperand(i + 1).AllocationNumber;
                // An allocation number longer than one character starting with "U" shows an empty
                // address, e.g. "U5" gives ""; a lone "U" has length 1 and is shown as is.
                if (downloadString.Length > 1)
                {
                    if (downloadString.Substring(0, 1).Equals("U"))
                    {
                        downloadString = string.Empty;
                    }
                }
                CreateTextBoxControlAndSetPropertyValue(operandKey, downloadString, listOfControl);

                //Set TagName
                string operandTagNameKey = SymbolTable.GetTagName(RungElement.GetOperand(i + 1).AllocationNumber);
                operandKey = EnumProperty.TagName_.ToString() + i.ToString();
                // When the symbol table has no tag for the operand, the tag-name box falls back to
                // the address text computed above, which may already be blanked.
                operandTagNameKey = (operandTagNameKey == String.Empty ? downloadString : operandTagNameKey);
                CreateTextBoxControlAndSetPropertyValue(operandKey, operandTagNameKey, listOfControl);

                //Set Comment
                string operandCommentKey = symbolTable.GetComment(mapPropertyValue[operandKey].ToString());
                operandKey = EnumProperty.Comment_.ToString() + i.ToString();
                CreateTextBoxControlAndSetPropertyValue(operandKey, operandCommentKey, listOfControl);

                // mapColControls is keyed by row index, and GetControlForName in
                // UpdateAddRungElement finds the text boxes again through that index.
                mapColControls.Add(i, listOfControl);
            }

        }
        #endregion

        #region UpdateAddRungElement
        /// <summary>
        /// Returns false, leaving earlier writes in place, when the instruction is not valid for
        /// the PLC, a tag is unregistered, an operand fails validation, or any exception is raised;
        /// returns true after all rows are written.
        /// </summary>
        public override bool UpdateAddRungElement(int propertyNumber)
        {

            try
            {
                if (!WindLDR.DialogManager.HelperFunctions.IsInstructionValidForPLC(commandID))
                {
                    string strTitle = xmlResourceManager.GetMLString("IDS_Error", "Error");
                    System.Windows.Forms.MessageBox.Show(xmlResourceManager.GetMLString("INVALID_INSTRUCTION_MESSAGE_0", "Instruction is invalid for this PLC"), strTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                EnumDataTypes enumScalarDataType = EnumDataTypes.Binary;
                propertyInfo.ListOfRepeatResult.Clear();

                ComboBox cmbboxRepeat = new ComboBox();
                WindLDR.DialogManager.HelperFunctions.FillOutputs(cmbboxRepeat, commandID, true);
                foreach (object item in cmbboxRepeat.Items)
                {
                    propertyInfo.ListOfRepeatResult.Add(item.ToString());
                }
                // The default to the first item must come before MapOperandProperty, which takes
                // Substring(0, 1) of Output and would throw on an empty string.
                if (string.IsNullOrEmpty(mapPropertyValue["Output"].ToString()))
                {
                    mapPropertyValue["Output"] = cmbboxRepeat.Items[0].ToString();
                }
                OperandStruct operandStruct = new OperandStruct();
                
                MapOperandProperty(operandStruct);
                
                //Get Text of Symbol Ref
                symbolRefSource = rungElement.GetOperandList();
                List<string> tagInstList = new List<string>(noOfEditableOperands);
                if (currentPropertyName.Contains(EnumProperty.Comment_.ToString()))
                {
                    int operIndex = int.Parse(currentPropertyName.Substring(EnumProperty.Comment_.ToString().Length));

                }
                //Checking of Valid OperandStyle

                for (int headIndex = 0; headIndex < noOfEditableOperands; headIndex++)
                {
                    TextBoxX txtTagName = null;
                    TextBoxX txtDeviceAddress = null;
                    
                    txtTagName = (TextBoxX)(GetControlForName(headIndex, EnumProperty.TagName_.ToString() + headIndex.ToString()));
                    txtDeviceAddress = (TextBoxX)(GetControlForName(headIndex, EnumProperty.DeviceAddress_.ToString() + headIndex.ToString()));
                    
                    System.Windows.Forms.Control txtComment = (TextBoxX)GetControlForName(headIndex, EnumProperty.Comment_.ToString() + headIndex.ToString());
                    // The comment text is saved before txtTagNameTextChanged and put back after
                    // it, so whatever that call does to the comment box is undone and the saved
                    // text is what gets stored with the symbol.
                    string strComment = txtComment.Text;
                    txtTagNameTextChanged(headIndex);
                    txtComment.Text = strComment;
                    // An empty tag name writes an empty allocation number to the operand and its
                    // symbol reference, without any validation.
                    if (String.IsNullOrEmpty(txtTagName.Text))
                    {
                        rungElement.GetOperand(headIndex + 1).AllocationNumber = txtTagName.Text;
                        symbolRefSource[headIndex + 1].AllocationNumber = txtTagName.Text;
                    }
                    else
                    {
                        //Add New > Element BOX,Tag Name = "aaa", Address =""
                        if (!WindLDR.DialogManager.HelperFunctions.CheckforUnregisteredTags(symbolTable, txtTagName))
                        {
                            return false;
                        }

                        string strOperand1 = txtDeviceAddress.Text;

                        // The tag operand is built from the address text and tag box for this
                        // operand position (headIndex + 1) with the binary data type set above,
                        // and is then validated against the instruction before anything is stored.
                        TagOperand tagoperand = WindLDR.DialogManager.HelperFunctions.GetTagOperand(commandID, enumScalarDataType, symbolTable, headIndex + 1, strOperand1, false, -1, txtTagName);
                        if (!WindLDR.DialogManager.HelperFunctions.ValidateOperands(instructionName, commandID.ToString(), enumScalarDataType, tagoperand))
                        {
                            return false;
                        }
                        // With no address typed, the address comes from the symbol table's
                        // allocation number for the trimmed tag name.
                        if (strOperand1.Equals(string.Empty))
                        { 
                            strOperand1 = symbolTable.GetAllocationNumber(txtTagName.Text.Trim());
                        }

                        // When isTagSymbol is false the tag is added through the tag manager;
                        // otherwise it goes through CheckAndAddNewSymbol, and any symbol returned
                        // is marked used and given the saved comment.
                        if (!isTagSymbol)
                        {
                            tagManager.AddNewSymbol(-1, txtTagName.Text, string.Empty, tagoperand.AllocationNumber, true, 2, EnumOperandFieldType.Literal);
                        }
                        else
                        {
                            tagInstList.Add(txtTagName.Text);
                            ISymbol newSymbol = WindLDR.DialogManager.HelperFunctions.CheckAndAddNewSymbol(symbolTable, txtTagName.Text, tagoperand.AllocationNumber, strComment, true);
                            if (newSymbol != null)
                            {
                                newSymbol.GetSymbolId();
                                newSymbol.SetIsUsed(true);
                                newSymbol.SetComment(strComment);
                            }
                        }
                        // The rung operand and its symbol reference receive the address only when
                        // GetSymbolRef is set, and the same condition controls the final
                        // GetSymbolRefMacroInstruct call.
                        if (GetSymbolRef != null)
                        {
                            rungElement.GetOperand(headIndex + 1).AllocationNumber = strOperand1;
                            symbolRefSource[headIndex + 1].AllocationNumber = strOperand1;
                        }
                    }
                }
                if (GetSymbolRef != null)
                {
                    GetSymbolRefMacroInstruct(symbolRefSource, commandID, communicationDataArr);
                }
                
            }
            catch (Exception )
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Writes the output register into operand 0 for this command; the operandStruct argument
        /// is not read.
        /// </summary>
        private void MapOperandProperty(OperandStruct operandStruct)
        {
           
            switch (commandID)
            {
                case ABSCovertUs:
                    {
                        OperandStruct tempStruct = new OperandStruct();
                        string regValue = mapPropertyValue["Output"].ToString();
                        // Only the first character of the selected Output text is kept, trimmed;
                        // e.g. an Output text starting with "2" stores "2" as operand 0's
                        // allocation number.
                        tempStruct.AllocationNumber = regValue.Substring(0, 1).Trim();
                        tempStruct.EnumOperandFieldType = EnumOperandFieldType.ForceRegister;
                        rungElement.GetOperand(0).AllocationNumber = tempStruct.AllocationNumber;
                        
                    }
                    break;
                    
                                    
            }
        }

        /// <summary>
        /// Builds an operand marked Literal when isNumeric is true and String otherwise, with
        /// RepeatFlag set only when requested.
        /// </summary>
        private OperandStruct FillOperand(bool isNumeric, bool RepeatFlag)
        {
            OperandStruct operandStruct = new OperandStruct();
            if (RepeatFlag)
                operandStruct.RepeatFlag = true;
            operandStruct.EnumOperandFieldType = isNumeric ? EnumOperandFieldType.Literal : EnumOperandFieldType.String;
            
            return operandStruct;
        }
        #endregion

        #region Common
        /// <summary>
        /// Reports the base-class flag that tells whether the sheet may be refreshed after a
        /// comment change.
        /// </summary>
        public override bool CanRefreshPropertySheetForComment()
        {
            return canUpdatePropertySheetForComment;
        }
        #endregion
    }
}
