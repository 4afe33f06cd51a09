/*
 * Builds the property grid for a PIDD instruction and writes edited operands back to its rung
 * element. The constructor treats every operand after operand 0 as editable, and editable row i
 * maps to rung operand i + 1 throughout. CreateProperties makes one tag-name row with
 * device-address and comment children for each row that has a label in mapCategory, so
 * InitPropertySheetGroupDisplayData has to fill that map first. SetPropertyDefValuesAndControls
 * loads those rows from the operands and the symbol table and files each row's text boxes in
 * mapColControls. UpdateAddRungElement finds them there again to validate tags, register symbols
 * and store allocation numbers.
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
    /// Uses the inherited maps mapCategory, mapPropertyValue and mapColControls, and looks up
    /// controls by row index and property name through the base class.
    /// </summary>
    public class PIDDPropertySheet : LDRPropertySheetBase, WindLDR.GlobalPropertySheetManager.Interfaces.IPropertySheet
    {
        #region Attributes
        private XMLResourceManager xmlResourceManager = XMLResourceManager.Default;
        #endregion

        #region Constructor

        public PIDDPropertySheet(WindLDR.CommonInterfaces.RungManagement.IRungElement element, WindLDR.CommonInterfaces.TagManager.ITagProvider tagManagerProvider, WindLDR.CommonInterfaces.TagManager.ISymbolTable symbolTable, WindLDR.CommonInterfaces.RungManagement.ILadder ladder, WindLDR.CommonInterfaces.RungManagement.IProgram currentProgram)
            : base(element, tagManagerProvider, symbolTable, ladder, 0, currentProgram)
        {
            int noOfOperands = this.RungElement.GetNoOfOperands();
            // Operand 0 is left out of editing, so with 4 operands noOfEditableOperands is 3, and
            // rows 0, 1 and 2 read and write operands 1, 2 and 3.
            this.noOfEditableOperands = noOfOperands - 1;
        }
        #endregion

        #region implemented Methods

        public override void InitPropertySheetGroupDisplayData()
        {
            // Keys 0 to 2 give the row labels. CreateProperties skips any row index without a key,
            // so at most three operand rows appear however many operands the element has.
            this.mapCategory.Add(0, XMLResourceManager.Default.GetMLString("S1_0", "S1"));
            this.mapCategory.Add(1, XMLResourceManager.Default.GetMLString("S2_0", "S2"));
            this.mapCategory.Add(2, XMLResourceManager.Default.GetMLString("S3_0", "S3"));
        }
        public override void CreateListOfInstructionDropDownItems()
        {
            base.SetDropDownInstructionItems(new int[] { WindLDR.Globals.Constants.CursorTypes.PIDD});
        }

        public override void SetPropertyCount()
        {
            totalProperties = 18;
        }

        public override void CreateProperties()
        {
            // Basic settings are listed before device settings, and every operand row below goes
            // under the device-settings category.
            base.SetCategoryDisplayOrder(2, new List<string> { categoryBasicSetting, catetgoryDeviceSetting });
            base.AddInstTypeProperty();

            // OperationType is the one basic-settings row added here, next to the instruction-type
            // row from AddInstTypeProperty.
            base.AddProperty("OperationType",
                        "BASIC_SETTINGS",
                        "Settings", typeof(LDRTextBoxWithButton), new bool[] { false, true, });

            for (int i = 0; i < noOfEditableOperands; i++)
            {
                string dataName = string.Empty;
                // A missing key leaves dataName null, which the IsNullOrEmpty test treats the same
                // as an empty label, so that row is skipped.
                this.mapCategory.TryGetValue(i, out dataName);
                if (!string.IsNullOrEmpty(dataName))
                {
                    LDRExpandedProperty propGroup = new LDRExpandedProperty(propertyInfo);

                    string _strproName = "TagName_" + i.ToString();
                    GridProperty gridProp = new GridProperty();
                    // The tag-name row is the parent, and the address and comment rows below are
                    // its children. All three share the suffix i, which is how
                    // GetControlForName(i, ...) later finds them for one operand.
                    gridProp = AddTagNameAsParentProperty(_strproName, dataName, propGroup, typeof(LDRTextBoxWithButton), catetgoryDeviceSetting);
                    {
                        propGroup.AddParentProperty(gridProp);
                    }
                    _strproName = "DeviceAddress_" + i.ToString();
                    propGroup.AddChildProperty(base.AddDeviceAddressProperty(_strproName, catetgoryDeviceSetting));
                    _strproName = "Comment_" + i.ToString();
                    propGroup.AddChildProperty(base.AddCommentProperty(_strproName, catetgoryDeviceSetting));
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

                // Row i shows operand i + 1, the same offset UpdateAddRungElement uses when
                // writing back.
                _strOpNumber = RungElement.GetOperand(i + 1).AllocationNumber; 

                // An allocation number of two or more characters starting with "U" shows an empty
                // address box. For example, "U12" becomes empty, while "U" alone or any value not
                // starting with "U" is shown unchanged.
                if (_strOpNumber.Length > 1 && _strOpNumber.Substring(0, 1).Equals("U"))
                {
                    _strOpNumber = string.Empty;
                }

                base.CreateTextBoxControlAndSetPropertyValue(_strProName, _strOpNumber, lstControls);


                //set the tagname
                string _strTagName = SymbolTable.GetTagName(RungElement.GetOperand(i + 1).AllocationNumber);
                _strProName = ("TagName_" + i.ToString());
                // The tag name was looked up with the raw allocation number. When none exists, the
                // box falls back to the address text, which is already empty for the "U" case, so
                // such rows show blank.
                _strTagName = _strTagName == string.Empty ? _strOpNumber : _strTagName;
                // The comment lookup that follows reads mapPropertyValue under this TagName_ key,
                // so the tag-name row has to be set before it.
                base.CreateTextBoxControlAndSetPropertyValue(_strProName, _strTagName, lstControls);

                //set the Comment
                string _strComment = symbolTable.GetComment(mapPropertyValue[_strProName].ToString());
                // The comment shown is whatever the symbol table returns for the tag-name text,
                // and that text is the address when no tag name was found.
                _strProName = ("Comment_" + i.ToString());
                base.CreateTextBoxControlAndSetPropertyValue(_strProName, _strComment, lstControls);

                // The list handed to the three calls above is filed under row index i.
                // UpdateAddRungElement looks the row's controls up by that same index.
                mapColControls.Add(i, lstControls);
            }
        }

        public override bool CanRefreshPropertySheetForComment()
        {
            return this.canUpdatePropertySheetForComment;
        }

        /// <summary>
        /// Checks and writes go row by row. A false return from a failed check leaves earlier rows
        /// already written to the rung element and symbol table, and later rows untouched.
        /// </summary>
        public override bool UpdateAddRungElement(int propertyNumber)
        {
            EnumDataTypes dataType = EnumDataTypes.NoDataType;
            try
            {

                // The PLC check runs before anything is read or changed, so a rejected instruction
                // leaves the element as it was.
                if (!HelperFunctions.IsInstructionValidForPLC(commandID))
                {
                    string caption = XMLResourceManager.Default.GetMLString("INVALID_INSTRUCTION_MESSAGE_0", "Instruction is invalid for this PLC");
                    string title = XMLResourceManager.Default.GetMLString("IDS_Error", "Error");
                    MessageBox.Show(caption, title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                // symbolRefSource is indexed like the operands, so row i is written to slot i + 1
                // in both it and the rung element.
                symbolRefSource = this.rungElement.GetOperandList();
                if (this.rungElement.RungElementConfiguration == null)
                {
                    // A missing configuration is created as PIDDSettings, so the final
                    // GetSymbolRefConfigurationInstruction call receives a non-null one.
                    this.rungElement.RungElementConfiguration = new PIDDSettings();
                }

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
                    // Every row is reprocessed here, not only the one being edited, so each tag
                    // box goes through txtTagNameTextChanged before validation.
                    this.txtTagNameTextChanged(i);
                    ctrl.Text = comment;
                    // An empty tag box clears the operand. The rung operand and its
                    // symbolRefSource slot both get an empty allocation number, and the row skips
                    // validation and symbol registration.
                    if (string.IsNullOrEmpty(txtTagName.Text))
                    {
                        rungElement.GetOperand(i + 1).AllocationNumber = txtTagName.Text;
                        symbolRefSource[i + 1].AllocationNumber = txtTagName.Text;
                        continue;

                    }
                    else
                    {
                        // A tag that fails CheckforUnregisteredTags stops the whole update with
                        // false.
                        bool isvalid = HelperFunctions.CheckforUnregisteredTags(symbolTable, new TextBox[] { txtTagName });
                        if (isvalid == false)
                        {
                            return false;
                        }

                        //convert the tagname to Allocation numbe
                        string aloc_num = txtTagAddress.Text; //address;
                        // dataType is the NoDataType set above. Operand number i + 1 lets the helper
                        // pick per-operand rules.
                        TagOperand tagOp = HelperFunctions.GetTagOperand(commandID, dataType, symbolTable, i + 1, aloc_num, false, -1, txtTagName);
                        if (!HelperFunctions.ValidateOperands(this.instructionName, commandID.ToString(), dataType, new TagOperand[] { tagOp }))
                        {
                            return false;
                        }

                        // Operand number 3, which is row index 2, has to pass
                        // GlobalFunctions.IsZeroFirstDigit. Otherwise the
                        // LEAST_ALLOCATION_NUMBER_ZERO error is shown and the update stops.
                        if (tagOp.OperandNumber.Equals(3) && !GlobalFunctions.IsZeroFirstDigit(tagOp))
                        {
                            HelperFunctions.ShowError(WLRNV4CommonDialog.Functions.CommonErrorCodes.LEAST_ALLOCATION_NUMBER_ZERO, string.Empty, string.Empty);
                            return false;
                        }
                        // An empty address box means the address is taken from the symbol table by
                        // the trimmed tag name. The validation above still used the empty box
                        // text.
                        if (aloc_num.Equals(string.Empty))
                        {
                            aloc_num = symbolTable.GetAllocationNumber(txtTagName.Text.Trim());
                        }
                        // When isTagSymbol is false, the tag goes to tagManager with an empty
                        // comment. Otherwise the symbol returned by CheckAndAddNewSymbol is marked
                        // used and given the comment saved before txtTagNameTextChanged ran.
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

                        // The allocation number is written back only when GetSymbolRef is
                        // non-null. Otherwise the row is validated and registered, but the operand
                        // keeps its old address.
                        if (this.GetSymbolRef != null)
                        {
                            this.rungElement.GetOperand(i + 1).AllocationNumber = aloc_num;
                            this.symbolRefSource[i + 1].AllocationNumber = aloc_num;
                        }

                    }
                }
                // Runs once, after every row has passed its checks, and hands the updated operand
                // list and the configuration on together.
                this.GetSymbolRefConfigurationInstruction(this.symbolRefSource, commandID, this.rungElement.RungElementConfiguration);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            return true;
        }

        public bool CanAddRepeatCountProperty()
        {
            return false;
        }
        #endregion Implemented Methods
    }
}
