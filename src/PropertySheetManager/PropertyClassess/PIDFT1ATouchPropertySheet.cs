/*
 * Builds the property grid for a PIDTOUCH instruction and writes edited operands back to its rung
 * element. Editable row i stands for rung operand i + 1, since operand 0 is not editable. Up to
 * four rows get labels from mapCategory. Rows 0 to 2 have a tag name with address and comment
 * children, while row 3 shows only a read-only tag name. SetPropertyDefValuesAndControls fills
 * every row's controls and files them in mapColControls by row index. UpdateAddRungElement reads
 * them back to validate each tag, register symbols and store allocation numbers, then hands the
 * operand list and PIDTouchSettings configuration on.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using DevComponents.DotNetBar.Controls;

using WindLDR.DataClasses.Instructions.AdvancedInstructions;
using WindLDR.DialogManager;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Structures;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using PropertySheetManager.Control;
using WindLDR.GlobalPropertySheetManager.GirdProperties;

namespace PropertySheetManager.PropertyClassess
{
    /// <summary>
    /// Relies on the inherited maps mapCategory, mapPropertyValue and mapColControls, and on the
    /// base lookup of controls by row index and property name.
    /// </summary>
    public class PIDFT1ATouchPropertySheet : LDRPropertySheetBase, WindLDR.GlobalPropertySheetManager.Interfaces.IPropertySheet
    {
        #region Attributes
        private XMLResourceManager xmlResourceManager = XMLResourceManager.Default;
        #endregion

        #region Constructor

        public PIDFT1ATouchPropertySheet(WindLDR.CommonInterfaces.RungManagement.IRungElement element, WindLDR.CommonInterfaces.TagManager.ITagProvider tagManagerProvider, WindLDR.CommonInterfaces.TagManager.ISymbolTable symbolTable, WindLDR.CommonInterfaces.RungManagement.ILadder ladder, WindLDR.CommonInterfaces.RungManagement.IProgram currentProgram)
            : base(element, tagManagerProvider, symbolTable, ladder, 0, currentProgram)
        {
            int noOfOperands = this.RungElement.GetNoOfOperands();
            // With 5 operands this gives 4 editable rows, 0 to 3, matching the four labels set up
            // below, and operand 0 stays out of the grid.
            this.noOfEditableOperands = noOfOperands - 1;
        }
        #endregion

        #region implemented Methods

        public override void InitPropertySheetGroupDisplayData()
        {
            this.mapCategory.Add(0, XMLResourceManager.Default.GetMLString("S1_0", "S1"));
            this.mapCategory.Add(1, XMLResourceManager.Default.GetMLString("S2_0", "S2"));
            this.mapCategory.Add(2, XMLResourceManager.Default.GetMLString("S3_0", "S3"));
            // Key 3 labels the fourth row, which CreateProperties shows read-only and without
            // address or comment children. A row index with no key here gets no rows at all.
            this.mapCategory.Add(3, XMLResourceManager.Default.GetMLString("S4_0", "S4"));
        }
        public override void CreateListOfInstructionDropDownItems()
        {
            base.SetDropDownInstructionItems(new int[] { WindLDR.Globals.Constants.CursorTypes.PIDTOUCH});
        }

        public override void SetPropertyCount()
        {
            totalProperties = 18;
        }

        public override void CreateProperties()
        {
            // Basic settings come before device settings, and each operand row below is placed
            // under device settings.
            base.SetCategoryDisplayOrder(2, new List<string> { categoryBasicSetting, catetgoryDeviceSetting });
            base.AddInstTypeProperty();

            base.AddProperty("OperationType",
                        "BASIC_SETTINGS",
                        "Settings", typeof(LDRTextBoxWithButton), new bool[] { false, true, });

            for (int i = 0; i < noOfEditableOperands; i++)
            {
                string dataName = string.Empty;
                // A missing key leaves dataName null, and the IsNullOrEmpty test then skips that
                // row just as it would an empty label.
                this.mapCategory.TryGetValue(i, out dataName);
                if (!string.IsNullOrEmpty(dataName))
                {
                    LDRExpandedProperty propGroup = new LDRExpandedProperty(propertyInfo);                  

                    #region Tag Name
                    string _strproName = "TagName_" + i.ToString();
                    GridProperty gridProp = new GridProperty();
                    gridProp = AddTagNameAsParentProperty(_strproName, dataName, propGroup, typeof(LDRTextBoxWithButton), catetgoryDeviceSetting);
                    // Row 3, rung operand 4, shows only its tag name and cannot be edited in the
                    // grid. Rows 0 to 2 also get device-address and comment rows with the same
                    // suffix, so GetControlForName(i, ...) can find all three.
                    if (i == 3)
                    {
                        gridProp.ProReadOnly = true;
                        propGroup.AddParentProperty(gridProp);
                    }
                    else 
                    {
                        propGroup.AddParentProperty(gridProp);
                        _strproName = "DeviceAddress_" + i.ToString();
                        propGroup.AddChildProperty(base.AddDeviceAddressProperty(_strproName, catetgoryDeviceSetting));

                        _strproName = "Comment_" + i.ToString();
                        propGroup.AddChildProperty(base.AddCommentProperty(_strproName, catetgoryDeviceSetting));
                    
                    }


                    #endregion
                }
            }

        }

        public override void SetPropertyDefValuesAndControls()
        {
            string _strProName;
            string _strOpNumber = string.Empty;
            for (int index = 0; index < this.noOfEditableOperands; index++)
            {
                mapPropertyValue["OperationType"] = "";
            }
            for (int i = 0; i < noOfEditableOperands; i++)
            {
                List<System.Windows.Forms.Control> lstControls = new List<System.Windows.Forms.Control>();

                //set the device address
                _strProName = ("DeviceAddress_" + i.ToString());
                // Row i reads operand i + 1, the offset UpdateAddRungElement also uses when
                // writing.
                _strOpNumber = RungElement.GetOperand(i + 1).AllocationNumber;

                // A value of two or more characters starting with "U" is shown as an empty
                // address, so "U12" becomes empty. Any value not starting with "U", and "U" alone,
                // are kept.
                if (_strOpNumber.Length > 1 && _strOpNumber.Substring(0, 1).Equals("U"))
                {
                    _strOpNumber = string.Empty;
                }

                base.CreateTextBoxControlAndSetPropertyValue(_strProName, _strOpNumber, lstControls);

                //set the tagname
                string _strTagName = SymbolTable.GetTagName(RungElement.GetOperand(i + 1).AllocationNumber);
                _strProName = ("TagName_" + i.ToString());
                // The symbol lookup used the raw allocation number. With no tag name found, the
                // box falls back to the address text, which is already blank for the "U" case.
                _strTagName = _strTagName == string.Empty ? _strOpNumber : _strTagName;
                // The comment lookup below reads this TagName_ entry back from mapPropertyValue,
                // so it has to be set first.
                base.CreateTextBoxControlAndSetPropertyValue(_strProName, _strTagName, lstControls);

                //set the Comment
                string _strComment = symbolTable.GetComment(mapPropertyValue[_strProName].ToString());
                // The comment comes from the symbol table entry for the tag-name text, which is
                // the address when no tag exists.
                _strProName = ("Comment_" + i.ToString());
                base.CreateTextBoxControlAndSetPropertyValue(_strProName, _strComment, lstControls);

                // All three names are set on every row, row 3 included. UpdateAddRungElement looks
                // up all three for each index.
                mapColControls.Add(i, lstControls);
            }
        }

        public override bool CanRefreshPropertySheetForComment()
        {
            return this.canUpdatePropertySheetForComment;
        }

        /// <summary>
        /// Rows are checked and written one at a time. When a check fails and false is returned,
        /// rows before it are already written to the rung element and symbol table, and rows after
        /// it are not.
        /// </summary>
        public override bool UpdateAddRungElement(int propertyNumber)
        {
            EnumDataTypes dataType = EnumDataTypes.NoDataType;
            try
            {
                // Checked before any operand or configuration is touched, so a rejected
                // instruction leaves the element unchanged.
                if (!HelperFunctions.IsInstructionValidForPLC(commandID))
                {
                    string caption = XMLResourceManager.Default.GetMLString("INVALID_INSTRUCTION_MESSAGE_0", "Instruction is invalid for this PLC");
                    string title = XMLResourceManager.Default.GetMLString("IDS_Error", "Error");
                    MessageBox.Show(caption, title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                symbolRefSource = this.rungElement.GetOperandList();
                if (this.rungElement.RungElementConfiguration == null)
                {
                    // A missing configuration is created as PIDTouchSettings. The cast below
                    // throws InvalidCastException when an existing configuration has another type,
                    // and the catch below then shows its message.
                    this.rungElement.RungElementConfiguration = new PIDTouchSettings();
                }
                PIDTouchSettings pidSettings = (PIDTouchSettings)this.rungElement.RungElementConfiguration;
                List<string> _lstControlValue = new List<string>(noOfEditableOperands);

                if (this.currentPropertyName.Contains("Comment_"))
                {
                    int _index = Int32.Parse(this.currentPropertyName.Substring("Comment_".Length));
                }

                for (int i = 0; i < noOfEditableOperands; i++)
                {
                    TextBoxX txtTagName = null;
                    TextBoxX txtTagAddress = null;

                    txtTagName = (TextBoxX)this.GetControlForName(i, "TagName_" + i.ToString());
                    txtTagAddress = (TextBoxX)this.GetControlForName(i, "DeviceAddress_" + i.ToString());
                    System.Windows.Forms.Control ctrl = (System.Windows.Forms.Control)(TextBoxX)this.GetControlForName(i, "Comment_" + i.ToString());
                    //double buffering for the comment becuase comment might have changed in txtTagNameTextChanged
                    var comment = ctrl.Text;
                    // Runs for every row rather than only the edited one. The comment text saved
                    // just above is put back straight after.
                    this.txtTagNameTextChanged(i);
                    ctrl.Text = comment;
                    // An empty tag box clears the operand. The rung operand and symbolRefSource
                    // slot i + 1 both get an empty allocation number, and validation and symbol
                    // registration are skipped for that row.
                    if (string.IsNullOrEmpty(txtTagName.Text))
                    {
                        rungElement.GetOperand(i + 1).AllocationNumber = txtTagName.Text;
                        symbolRefSource[i + 1].AllocationNumber = txtTagName.Text;
                        continue;

                    }
                    else
                    {
                        // Any tag rejected by CheckforUnregisteredTags ends the update with false.
                        bool isvalid = HelperFunctions.CheckforUnregisteredTags(symbolTable, new TextBox[] { txtTagName });
                        if (isvalid == false)
                        {
                            return false;
                        }

                        TagOperand tagOp = null;

                        //convert the tagname to Allocation numbe
                        string aloc_num = txtTagAddress.Text; //address;

                        // The helper gets the operand number i + 1, NoDataType and the address box
                        // text along with the tag box.
                        tagOp = HelperFunctions.GetTagOperand(commandID, dataType, symbolTable, i + 1, aloc_num, false, -1, txtTagName);
                        if (!HelperFunctions.ValidateOperands(this.instructionName, commandID.ToString(), dataType, new TagOperand[] { tagOp }))
                        {
                            return false;
                        }

                        // Operand number 3 (row index 2) has to pass IsZeroFirstDigit unless its
                        // allocation number's type is SM_coil, in which case the test is skipped.
                        // A failure shows LEAST_ALLOCATION_NUMBER_ZERO and stops the update.
                        if (tagOp.OperandNumber.Equals(3) && GlobalFunctions.GetOperandType(tagOp.AllocationNumber) != EnumOperandTypes.SM_coil && !GlobalFunctions.IsZeroFirstDigit(tagOp))
                        {
                            HelperFunctions.ShowError(WLRNV4CommonDialog.Functions.CommonErrorCodes.LEAST_ALLOCATION_NUMBER_ZERO, string.Empty, string.Empty);
                            return false;
                        }
                        // With the address box empty, the address is looked up by the trimmed tag
                        // name. Validation above ran on the empty box text.
                        if (aloc_num.Equals(string.Empty))
                        {
                            aloc_num = symbolTable.GetAllocationNumber(txtTagName.Text.Trim());
                        }
                        // Without isTagSymbol, the tag is added through tagManager with an empty
                        // comment. With it, the symbol from CheckAndAddNewSymbol is marked used
                        // and takes the comment saved before txtTagNameTextChanged.
                        if (!this.isTagSymbol)
                        {
                            this.tagManager.AddNewSymbol(-1, txtTagName.Text, string.Empty, tagOp.AllocationNumber, true, (byte)2, EnumOperandFieldType.ConstantType);
                        }
                        else
                        {
                            ISymbol symbol = HelperFunctions.CheckAndAddNewSymbol(symbolTable, txtTagName.Text, tagOp.AllocationNumber, comment, true);
                            if (symbol != null)
                            {
                                symbol.GetSymbolId();
                                symbol.SetIsUsed(true);
                                symbol.SetComment(comment);
                            }

                        }

                        // The address is stored in the operand only when GetSymbolRef is non-null.
                        // Otherwise the row is checked and registered but keeps its previous
                        // allocation number.
                        if (this.GetSymbolRef != null)
                        {
                            this.rungElement.GetOperand(i + 1).AllocationNumber = aloc_num;
                            this.symbolRefSource[i + 1].AllocationNumber = aloc_num;
                        }
                    }
                }
                // Reached only after every row passed, so the operand list and configuration are
                // handed on once, together.
                this.GetSymbolRefConfigurationInstruction(this.symbolRefSource, commandID, this.rungElement.RungElementConfiguration);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            return true;
        }
        private OperandStruct FillOperand(bool a_isNumeric, bool RepeatFlag)
        {
            OperandStruct _operand = new OperandStruct();
            if (RepeatFlag)
            {
                _operand.RepeatFlag = true;
            }
            if (a_isNumeric)
            {
                _operand.EnumOperandFieldType = EnumOperandFieldType.ConstantType;
            }
            else
            {
                _operand.EnumOperandFieldType = EnumOperandFieldType.Variable;
            }
            return _operand;
        }
        private bool CheckForLeastDigitAllocationForD2(TagOperand destinationTag)
        {
            int quotient = 0; int leastdigit = 0;
            bool IsNotValid = true;

            var alocationNumberType = GlobalFunctions.GetOperandType(destinationTag.AllocationNumber);
            if (alocationNumberType == EnumOperandTypes.T_Register)
            {
                quotient = Math.DivRem(GlobalFunctions.GetAllocationNumberValue(destinationTag.AllocationNumber), 10, out leastdigit);
                if (leastdigit != 0)
                {
                    IsNotValid = false;
                }
            }

            return IsNotValid;
        }
        public bool CanAddRepeatCountProperty()
        {
            return false;
        }
        #endregion Implemented Methods
    }
}
