/*
 * Backs the property grid for the XYFS instruction: column 0 is the S1 operand, and each point P
 * adds an X column and a Y column, each with a tag name, address and comment.
 * InitPropertySheetGroupDisplayData derives the point count from the operand list and the PLC's
 * limit, and CreateProperties and SetPropertyDefValuesAndControls build matching grid entries and
 * controls. UpdateAddRungElement validates every column against the chosen data type, then
 * rebuilds symbolRefSource and passes it to GetSymbolRef. UpdateOperandStructure adds or removes
 * two operands per point when NumOfSource changes, and NoOfEditableSource caps the editable count
 * by the PLC limit.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using PropertySheetManager.Control;
using WindLDR.Globals;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.CommonInterfaces;
using WindLDR.ConfigurationManagement;
using WindLDR.DialogManager;
using WindLDR.Globals.Structures;
using WindLDR.Globals.Enums;
using WindLDR.GlobalPropertySheetManager;
using WindLDR.GlobalPropertySheetManager.Controls;
using WindLDR.GlobalPropertySheetManager.GirdProperties;

namespace PropertySheetManager.PropertyClassess
{
  public class XYFSIstruction : LDRPropertySheetBase
    {
        /// <summary>
        /// Bounds on the number of points; maxLimit caps the points read from the operand list and,
        /// in NoOfEditableSource, the editable count.
        /// </summary>
        public struct SourceLimit
        {
            public int minLimit;
            public int maxLimit;
        }
        /// <summary>
        /// Point count currently shown in NumOfSource; UpdateOperandStructure compares a new value
        /// with it to decide how many operand pairs to add or remove.
        /// </summary>
        private int noOfSourceOperands = 0;
        private SourceLimit sourceLimit = new SourceLimit();     

        // constructor
        public XYFSIstruction(IRungElement element, ITagProvider tagManagerProvider, ISymbolTable symbolTable, IProgram currentProgram)
            : base(element, tagManagerProvider, symbolTable, 0, currentProgram)
        {
        }

        public override void InitPropertySheetGroupDisplayData()
        {
            this.sourceLimit.minLimit = 1;//At least 1 Pair of P
            // FC4A and FC5A brick CPU types use a separate point limit constant.
            if (GlobalFunctions.IsFC4A(GlobalFunctions.PLCType) || GlobalFunctions.IsFC5ABrick(GlobalFunctions.PLCType))
                this.sourceLimit.maxLimit = GlobalConstants.XYFS_ARG_LIMIT_CPU_FC4A;
            else
                this.sourceLimit.maxLimit = GlobalConstants.XYFS_ARG_LIMIT;

            // Operands after the first two come in X/Y pairs, so 8 operands give (8-2)/2 = 3
            // points, capped at maxLimit.
            noOfEditableOperands = Math.Min(this.sourceLimit.maxLimit, (this.rungElement.GetNoOfOperands() - 2) / 2);   
            this.mapCategory.Add(0, WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("S1_0", "S1"));
            for (int ctr = 0; ctr < this.noOfEditableOperands; ctr++)
            {
                // Categories 1 to n are named from P0, so a category number is one more than its
                // point number.
                this.mapCategory.Add(ctr + 1, "P" + ctr + "");
            }
        }

        public override void SetPropertyCount()
        {
            // With 3 points this gives 6 + 21 = 27; each point contributes seven properties, its
            // parent plus tag name, address and comment for both X and Y.
            this.totalProperties = 6 + noOfEditableOperands * 7;
        }

        public override void CreateListOfInstructionDropDownItems()
        {
            this.SetDropDownInstructionItems(new int[] { WindLDR.Globals.Constants.CursorTypes.XYFS });
        }

        public override void CreateProperties()
        {
            SetCategoryDisplayOrder(2, new List<string>() { categoryBasicSetting, catetgoryDeviceSetting });
            XMLResourceManager xmlResourceManager = XMLResourceManager.Default;

            string tagNameMLStr = xmlResourceManager.GetMLString("TAG_NAME_0", "Tag Name");
            string addressMLStr = xmlResourceManager.GetMLString("ADDRESS_0", "Address");
            string commentMLStr = xmlResourceManager.GetMLString("COMMENT_0", "Comment");
            string space = " ";
            string temp;
            string name;
            GridProperty propertyParent;

            this.AddProperty("Type", "TYPE_0", "Type",
                     typeof(InstructionDropDownList));
            this.AddProperty("DataType", "DATATYPE_1", "Data Type",
                typeof(DataTypeDropDownList));

            temp = string.Empty;

            // The point count is copied here so the loop below and later resizing work from the
            // same value.
            this.noOfSourceOperands = this.noOfEditableOperands;
            int colNum = 0;
            this.mapCategory.TryGetValue(colNum, out temp);
            LDRExpandedProperty ldrProperty = null;

            // S1 gets a tag name and an address but no comment.
            ldrProperty = new LDRExpandedProperty(this.propertyInfo);
            name = "TagName_" + colNum.ToString();
            propertyParent = AddTagNameAsParentProperty(name, temp, ldrProperty, typeof(LDRTextBoxWithButton), this.catetgoryDeviceSetting,
                    new bool[] { });
            ldrProperty.AddParentProperty(propertyParent);

            name = "DeviceAddress_" + colNum.ToString();
            ldrProperty.AddChildProperty(AddDeviceAddressProperty(name, temp));

            this.propertyInfo.Properties.Add(AddProperty("NumOfSource", this.catetgoryDeviceSetting, "NUM_OF_POINT_01", "Num Of Points",
                      typeof(TextBoxControl), new bool[] { }));
            // Point col uses column 2*col+1 for X and 2*col+2 for Y, so P0 holds columns 1 and 2
            // and P1 holds columns 3 and 4; colNum advances twice per point.
            for (int col = 0; col < this.noOfSourceOperands; col++)
            {
                this.mapCategory.TryGetValue(col + 1, out temp);
                colNum++;
                ldrProperty = new LDRExpandedProperty(this.propertyInfo);
                GridProperty prop1Sub = AddPointAsParentProperty("Point_" + col.ToString(), temp, ldrProperty, typeof(TextBoxControl), 
                                                            this.catetgoryDeviceSetting, new bool[] { });
                ldrProperty.AddParentProperty(prop1Sub);

                string tempName1 = "X" + col;
                //match input                 
                name = "TagName_" + colNum.ToString();
                //Add Tag Value
                ldrProperty.AddChildProperty(AddProperty(name, temp, tempName1 + space + tagNameMLStr, 
                            tempName1 + space + tagNameMLStr, GetTextBoxEditorType()));

                //Match type
                name = "DeviceAddress_" + colNum.ToString();
                ldrProperty.AddChildProperty(AddProperty(name, temp, tempName1 + space + addressMLStr, 
                        tempName1 + space + addressMLStr, typeof(TextBoxControl), new bool[] { true }));

                //Add Comment
                name = "Comment_" + colNum.ToString();
                ldrProperty.AddChildProperty(AddProperty(name, temp, tempName1 + space + commentMLStr, 
                        tempName1 + space + commentMLStr, typeof(System.ComponentModel.Design.MultilineStringEditor)));

                string tempName2 = "Y" + col;
                colNum++;

                //output variable
                name = "TagName_" + colNum.ToString();
                //Add Tag
                ldrProperty.AddChildProperty(AddProperty(name, temp, tempName2 + space + tagNameMLStr, 
                        tempName2 + space + tagNameMLStr, GetTextBoxEditorType()));

                //Match type
                name = "DeviceAddress_" + colNum.ToString();
                //Add Address
                ldrProperty.AddChildProperty(AddProperty(name, temp, tempName2 + space + addressMLStr, 
                        tempName2 + space + addressMLStr, typeof(TextBoxControl), new bool[] { true }));

                //Add Comment
                name = "Comment_" + colNum.ToString();
                ldrProperty.AddChildProperty(AddProperty(name, temp, tempName2 + space + commentMLStr, 
                        tempName2 + space + commentMLStr, typeof(System.ComponentModel.Design.MultilineStringEditor)));
            }
        }

        public override void SetPropertyDefValuesAndControls()
        {
            string name;
            string deviceAddress = string.Empty;
            // Fills the data type drop-down before any column controls are made.
            this.AddAndSelectDataTypeItem();
            int ctr = 0, pctr = 0;
            List<OperandStruct> ladderOpList = RungElement.GetOperandList();
            List<System.Windows.Forms.Control> controlList = null;
            // This fills one control set per operand list entry after the first, reading the entry
            // one past the column index.
            for (; ctr < ladderOpList.Count - 1; ctr++)
            {
                controlList = new List<System.Windows.Forms.Control>();
                name = "DeviceAddress_" + ctr.ToString();
                deviceAddress = this.RungElement.GetOperand(ctr + 1).AllocationNumber;

                //Device
                if (deviceAddress.Length > 1)
                {
                    // An address longer than one character that starts with the UMACRO prefix is
                    // shown blank.
                    if (deviceAddress.Substring(0, 1).Equals(GlobalConstants.UMACRO))
                    {
                        deviceAddress = string.Empty;
                    }
                }
                
                CreateTextBoxControlAndSetPropertyValue(name, deviceAddress, controlList);

                string tagName = this.SymbolTable.GetTagName(this.RungElement.GetOperand(ctr + 1).AllocationNumber);
                name = "TagName_" + ctr.ToString();
                // Falls back to the address when no tag is registered for it.
                tagName = (tagName == string.Empty) ? deviceAddress : tagName;

                CreateTextBoxControlAndSetPropertyValue(name, tagName, controlList);

                // Reads the tag name value just stored for this column, so it must come after the
                // tag name control.
                string comment = this.symbolTable.GetComment(this.mapPropertyValue[name].ToString());

                name = "Comment_" + ctr.ToString();

                // since the first argument is always a direct constant value    
                if (ctr != 0)
                {
                    CreateTextBoxControlAndSetPropertyValue(name, comment, controlList);
                }
                // Column 3 and every third column after it also get a Point control and advance
                // the point counter; with five operands, column 3 takes Point_0.
                if (ctr != 0 && ctr % 3 == 0)
                {
                    name = "Point_" + pctr.ToString();
                    CreateTextBoxControlAndSetPropertyValue(name, string.Empty, controlList);
                    pctr++;
                }
                this.mapColControls.Add(ctr, controlList);
            }
            // After the loop, the next Point control and the NumOfSource box go into the last
            // column's list, which is then stored again under key ctr, one past the last column;
            // for five operands, Point_1 and NumOfSource join column 3's list and that list is
            // also stored under key 4.
            name = "Point_" + pctr.ToString();
            CreateTextBoxControlAndSetPropertyValue(name, string.Empty, controlList);

            CreateTextBoxControlAndSetPropertyValue("NumOfSource", this.noOfSourceOperands.ToString(), controlList);
            this.mapColControls.Add(ctr, controlList);
        }

        //this is for validation and data updation to data structure
        public override bool UpdateAddRungElement(int propertyNumber)
        {
            int colNum = 0;


            DevComponents.DotNetBar.Controls.TextBoxX tagNameCtrl = (DevComponents.DotNetBar.Controls.TextBoxX)this.GetControlForName(colNum, "TagName_" + colNum.ToString());
            DevComponents.DotNetBar.Controls.TextBoxX deviceTextCtrl = (DevComponents.DotNetBar.Controls.TextBoxX)this.GetControlForName(colNum, "DeviceAddress_" + colNum.ToString());

            System.Collections.ArrayList mlNameList = ((IConfigurationManager)ConfigurationManager.Instance).GetInstructionName(this.commandID);
            string instructionName = string.Empty;
            // The instruction name is the first configured name cut before its opening
            // parenthesis; with no names it stays empty.
            if (mlNameList.Count > 0)
            {
                instructionName = mlNameList[0].ToString();
                instructionName = instructionName.Substring(0, instructionName.IndexOf('('));
            }
            // An empty S1 appends a blank operand to symbolRefSource; a non-empty S1 must name a
            // registered tag.
            if (tagNameCtrl.Text.Equals(string.Empty))
            {
                AddBlankOperandProperty(ref this.symbolRefSource);
            }
            else
            {
                if (!HelperFunctions.CheckforUnregisteredTags(this.symbolTable, new TextBox[] { tagNameCtrl }))
                {
                    return false;
                }
            }

            // Every column is formatted and validated with the one data type chosen in the
            // DataType property.
            EnumDataTypes type = DataTypeHelperFunctions.GetDataType(this.mapPropertyValue["DataType"].ToString());
            //Format data
            tagNameCtrl.Text = tagNameCtrl.Text.Trim();
            HelperFunctions.FormatConstantValue(false, tagNameCtrl, deviceTextCtrl, type);
            // S1 is checked as argument index 1 of the instruction.
            TagOperand tagOperand = HelperFunctions.GetTagOperand(this.commandID, type, this.symbolTable, 1, deviceTextCtrl.Text, false, -1, (TextBox)tagNameCtrl);
            //Validate with arg Type base on Inst XYFS
            if (!HelperFunctions.ValidateOperands(instructionName, this.commandID.ToString(), type, new TagOperand[] { tagOperand }))
            {
                return false;
            }

            int argIndex = 2;
            colNum = 1;
            string tagName = string.Empty;

            // Two columns per point plus S1; with 3 points colCount is 7, and columns 1 to 6 are
            // checked.
            int colCount = (this.noOfEditableOperands * 2) + 1;

            for (; colNum < colCount; colNum++)
            {
                DevComponents.DotNetBar.Controls.TextBoxX tCtrl = (DevComponents.DotNetBar.Controls.TextBoxX)this.GetControlForName(colNum, "TagName_" + colNum.ToString());
                tCtrl.Text = tCtrl.Text.Trim();
                deviceTextCtrl = (DevComponents.DotNetBar.Controls.TextBoxX)this.GetControlForName(colNum, "DeviceAddress_" + colNum.ToString());
                this.mapPropertyValue["TagName_" + colNum.ToString()] = tCtrl.Text;
                ISymbol symbol = this.symbolTable.Find(tCtrl.Text);
                // Even columns are Y entries and use argument index 3; odd columns are X entries
                // and use index 2.
                if (colNum % 2 == 0)
                {
                    argIndex = 3;//Input Type
                }
                else
                {
                    argIndex = 2;//Target Type 
                }

                if (!string.IsNullOrEmpty(tCtrl.Text))
                {
                    if (!HelperFunctions.CheckforUnregisteredTags(this.symbolTable, new TextBox[] { tCtrl }))
                    {
                        return false;
                    }
                    // Format value
                    HelperFunctions.FormatConstantValue(false, (TextBox)tCtrl, deviceTextCtrl, type);
                    //Validate operands value with Inst XYFS arg type
                    TagOperand operandValues = HelperFunctions.GetTagOperand(this.commandID, type, this.symbolTable, argIndex, deviceTextCtrl.Text, false, -1, null);

                    // With no allocation, the existing symbol's tag name is used; otherwise the
                    // allocation itself becomes the tag name, which CheckAndAddNewSymbol then
                    // registers.
                    if (string.IsNullOrEmpty(operandValues.AllocationNumber))
                    {
                        tagName = symbol.GetTagName();
                    }
                    else
                    {
                        tagName = operandValues.AllocationNumber;
                    }

                    string tagN = HelperFunctions.CheckAndAddNewSymbol(this.symbolTable, tagName, operandValues.AllocationNumber, null, true).GetTagName();
                    if (operandValues.AllocationNumber.Length > 1)
                    {
                        if (operandValues.AllocationNumber.Substring(0, 1).Equals(GlobalConstants.UMACRO))
                        {
                            operandValues.AllocationNumber = string.Empty;
                        }
                    }

                    if (!HelperFunctions.ValidateOperands(instructionName, this.commandID.ToString(), type, new TagOperand[] { operandValues }))
                    {
                        return false;
                    }
                }
            }
            // Old references are dropped before symbolRefSource is rebuilt below.
            HelperFunctions.RemoveSymbolReferences(this.symbolTable, this.symbolRefSource);

            List<string> tagNames = new List<string>(this.noOfEditableOperands);
            int selectedColControl = -1;
            // While a comment is being edited, selectedColControl holds its column, so repeats of
            // a tag after that column can be brought in line.
            if (this.currentPropertyName.Contains("Comment_"))
            {
                string name = currentPropertyName.Substring("Comment_".Length);
                selectedColControl = Int32.Parse(name);
            }
            if (this.GetSymbolRef != null)
            {
                OperandStruct operand = new OperandStruct();
                // symbolRefSource is rebuilt from scratch, starting with one blank operand at
                // position 0 so that column ctr lands at index ctr+1.
                symbolRefSource.Clear();
                symbolRefSource.Add(operand);
                int ctr = 0;
                for (; ctr < colCount; ctr++)
                {
                    DevComponents.DotNetBar.Controls.TextBoxX tagName1TextCtrl = (DevComponents.DotNetBar.Controls.TextBoxX)this.GetControlForName(ctr, "TagName_" + ctr.ToString());
                    DevComponents.DotNetBar.Controls.TextBoxX deviceAddressTextCtrl = (DevComponents.DotNetBar.Controls.TextBoxX)this.GetControlForName(ctr, "DeviceAddress_" + ctr.ToString());
                    DevComponents.DotNetBar.Controls.TextBoxX commentCtrl = (DevComponents.DotNetBar.Controls.TextBoxX)this.GetControlForName(ctr, "Comment_" + ctr.ToString());
                    // Column 0 has no comment control, so a new empty box is used and its comment
                    // stays empty.
                    if (commentCtrl == null)
                        commentCtrl = new TextBoxX();

                    // txtTagNameTextChanged can overwrite the comment box, so its text is saved
                    // first and put back afterwards.
                    string comment = commentCtrl.Text;
                    txtTagNameTextChanged(ctr);
                    commentCtrl.Text = comment;
                    if (tagName1TextCtrl.Text.Equals(string.Empty))
                    {
                        AddBlankOperandProperty(ref this.symbolRefSource);
                    }
                    else
                    {
                        // A tag that already appeared in an earlier column and comes after the
                        // column whose comment is being edited takes the symbol's stored comment,
                        // so every column shows the same text; for example, editing Comment_1 with
                        // tag T in columns 1 and 3 copies T's comment into column 3, and the flag
                        // lets the sheet refresh for it.
                        if (selectedColControl != -1 && tagNames.Contains(tagName1TextCtrl.Text))
                        {
                            if (ctr > selectedColControl)
                            {
                                ISymbol symbol1 = this.symbolTable.GetSymbolFromTagName(tagName1TextCtrl.Text);
                                comment = commentCtrl.Text = symbol1.GetComment();
                            }
                            canUpdatePropertySheetForComment = true;
                        }
                        tagNames.Add(tagName1TextCtrl.Text);
                        string nameAddress = tagName1TextCtrl.Text;
                        operand = new OperandStruct();
                        ISymbol symb;
                        if (commentCtrl != null)
                            symb = HelperFunctions.CheckAndAddNewSymbol(this.symbolTable, nameAddress, nameAddress, commentCtrl.Text, true);
                        else
                            symb = HelperFunctions.CheckAndAddNewSymbol(this.symbolTable, nameAddress, nameAddress, null, true);
                        // Each operand takes its allocation and field type from the symbol that
                        // was found or created, and that symbol is marked used.
                        operand.AllocationNumber = symb.GetAllocationNumber();
                        operand.EnumOperandFieldType = symb.GetSymbolType();
                        symb.SetIsUsed(true);
                        symbolRefSource.Add(operand);
                    }
                }
                // The rebuilt list is passed on with the selected data type.
                this.GetSymbolRef(symbolRefSource, this.commandID, type);
            }
            return true;
        }

        public override void UpdateOperandStructure(string currentValue)
        {
            List<OperandStruct> ladderOpList = this.rungElement.GetOperandList();
            // int.Parse throws on a non-numeric value before the list is touched.
            int currentPValue = int.Parse(currentValue);
            // Set min set count
            this.noOfSourceOperands = Math.Max(this.noOfSourceOperands, (this.rungElement.GetNoOfOperands() - 2) / 2);
            OperandStruct opStruct = null;
            // Each added point appends two blank operands, X and Y; each removed point takes two
            // from the end and clears the used flag of variable symbols there, so going from 3
            // points to 1 removes four operands.
            if (currentPValue > this.noOfSourceOperands)
            {
                for (int ctr = this.noOfSourceOperands; ctr < currentPValue; ctr++)
                {
                    for (int ctr1 = 0; ctr1 < 2; ctr1++)
                    {
                        opStruct = new OperandStruct();
                        ladderOpList.Add(opStruct);
                    }
                }
            }
            else if (currentPValue < this.noOfSourceOperands)
            {
                for (int ctr = this.noOfSourceOperands; ctr > currentPValue; ctr--)
                {
                    for (int ctr1 = 0; ctr1 < 2; ctr1++)
                    {
                        opStruct = ladderOpList[ladderOpList.Count - 1];
                        ISymbol symbol = this.symbolTable.Find(opStruct.AllocationNumber);
                        if (symbol != null && symbol.GetSymbolType() == EnumOperandFieldType.Variable)
                        {
                            symbol.SetIsUsed(false);
                        }
                        ladderOpList.RemoveAt(ladderOpList.Count - 1);
                    }
                }
            }

            // The resized list is passed on with the Bit data type before the sheet is refreshed.
            this.GetSymbolRef(ladderOpList, this.commandID, EnumDataTypes.Bit);
            this.DelRefreshPropertySheet();
            // Stored last, so the comparisons above use the old count.
            this.noOfSourceOperands = currentPValue;
        }

        public override bool CanRefreshPropertySheetForComment()
        {
            // Returns the flag that UpdateAddRungElement sets when a repeated tag's comment was
            // brought in line.
            return this.canUpdatePropertySheetForComment;
        }

        public int NoOfEditableSource()
        {
            int limit;

            // The MCD command allows one more than maxLimit and any other command allows maxLimit,
            // both capped at Count-1; with maxLimit 10 and 30 operands this returns 10, or 11 for
            // MCD.
            if (this.commandID == (int)WindLDR.GlobalPropertySheetManager.PropertyClassess.InstructionList.MCD)
                limit = Math.Min(this.rungElement.GetOperandList().Count - 1, this.sourceLimit.maxLimit + 1);
            else
                limit = Math.Min(this.rungElement.GetOperandList().Count - 1, this.sourceLimit.maxLimit);

            return limit;
        }
    }
}
