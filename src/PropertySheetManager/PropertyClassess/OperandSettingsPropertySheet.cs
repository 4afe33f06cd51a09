using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using PropertySheetManager.Control;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.DialogManager;
using WindLDR.GlobalPropertySheetManager.GirdProperties;
using WindLDR.Globals.Enums;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Structures;

namespace PropertySheetManager.PropertyClassess
{
    /// <summary>
    /// Property sheet of an instruction whose settings are edited in its own dialog: the
    /// instruction row, a "Settings" row whose button asks the editor to open that dialog
    /// (DelUpdateSpecialInstructionRung, see LDRTextBoxWithButton), and a tag name row with device
    /// address and comment under it for each operand after operand 0. Row i stands for operand
    /// i + 1 (FirstOperand + i) and takes the operand prompt (S1, D1, ...) as its caption. An edit writes the
    /// operands back through the symbol reference callbacks, with the instruction's settings
    /// object when it has one.
    /// </summary>
    public abstract class OperandSettingsPropertySheet : LDRPropertySheetBase
    {
        /// <summary>
        /// Name of the settings row.
        /// </summary>
        protected const string SettingsProperty = "OperationType";

        protected OperandSettingsPropertySheet(IRungElement element, ITagProvider tagManagerProvider, ISymbolTable symbolTable, ILadder ladder, IProgram currentProgram)
            : base(element, tagManagerProvider, symbolTable, ladder, element.GetNoOfOperands() - 1, currentProgram)
        {
        }

        protected OperandSettingsPropertySheet(IRungElement element, ITagProvider tagManagerProvider, ISymbolTable symbolTable, IProgram currentProgram)
            : base(element, tagManagerProvider, symbolTable, element.GetNoOfOperands() - 1, currentProgram)
        {
        }

        /// <summary>
        /// Whether the sheet shows the settings row; instructions whose settings the grid edits
        /// some other way return false.
        /// </summary>
        protected virtual bool HasSettingsRow
        {
            get { return true; }
        }

        /// <summary>
        /// The operand of the first row (row i stands for this operand + i).
        /// </summary>
        protected virtual int FirstOperand
        {
            get { return 1; }
        }

        public override void InitPropertySheetGroupDisplayData()
        {
            // An operand without a prompt gets no row.
            for (int i = 0; i < this.noOfEditableOperands; i++)
            {
                string prompt = this.RungElement.GetOperandPrompt(i + this.FirstOperand).Trim();
                if (prompt.Length > 0)
                {
                    this.mapCategory.Add(i, XMLResourceManager.Default.GetMLString(prompt + "_0", prompt));
                }
            }
        }

        public override void SetPropertyCount()
        {
            this.totalProperties = 2 + this.noOfEditableOperands * 3;
        }

        public override void CreateListOfInstructionDropDownItems()
        {
            this.SetDropDownInstructionItems(new int[] { this.commandID });
        }

        public override void CreateProperties()
        {
            this.SetCategoryDisplayOrder(2, new List<string> { this.categoryBasicSetting, this.catetgoryDeviceSetting });
            this.AddInstTypeProperty();
            if (this.HasSettingsRow)
            {
                this.AddProperty(SettingsProperty, "BASIC_SETTINGS", "Settings", typeof(LDRTextBoxWithButton), new bool[] { false, true });
            }

            for (int i = 0; i < this.noOfEditableOperands; i++)
            {
                string caption;
                if (this.mapCategory.TryGetValue(i, out caption))
                {
                    LDRExpandedProperty group = new LDRExpandedProperty(this.propertyInfo);
                    group.AddParentProperty(this.AddTagNameAsParentProperty("TagName_" + i, caption, group, typeof(LDRTextBoxWithButton), this.catetgoryDeviceSetting));
                    group.AddChildProperty(this.AddDeviceAddressProperty("DeviceAddress_" + i, this.catetgoryDeviceSetting));
                    group.AddChildProperty(this.AddCommentProperty("Comment_" + i, this.catetgoryDeviceSetting));
                }
            }
        }

        public override void SetPropertyDefValuesAndControls()
        {
            this.mapPropertyValue[SettingsProperty] = string.Empty;
            for (int i = 0; i < this.noOfEditableOperands; i++)
            {
                List<System.Windows.Forms.Control> controls = new List<System.Windows.Forms.Control>();
                string address = this.RungElement.GetOperand(i + this.FirstOperand).AllocationNumber;
                // An unallocated "U" address is shown empty, as the other sheets show it.
                if (address.Length > 1 && address.Substring(0, 1).Equals("U"))
                {
                    address = string.Empty;
                }
                this.CreateTextBoxControlAndSetPropertyValue("DeviceAddress_" + i, address, controls);

                string tagName = this.SymbolTable.GetTagName(this.RungElement.GetOperand(i + this.FirstOperand).AllocationNumber);
                this.CreateTextBoxControlAndSetPropertyValue("TagName_" + i, tagName == string.Empty ? address : tagName, controls);
                this.CreateTextBoxControlAndSetPropertyValue("Comment_" + i, this.symbolTable.GetComment(this.mapPropertyValue["TagName_" + i].ToString()), controls);
                this.mapColControls.Add(i, controls);
            }
        }

        public override bool CanRefreshPropertySheetForComment()
        {
            return this.canUpdatePropertySheetForComment;
        }

        /// <summary>
        /// Validates each operand row and hands the operands to the editor. Returns false on the
        /// first operand that fails.
        /// </summary>
        public override bool UpdateAddRungElement(int propertyNumber)
        {
            if (!HelperFunctions.IsInstructionValidForPLC(this.commandID))
            {
                MessageBox.Show(XMLResourceManager.Default.GetMLString("INVALID_INSTRUCTION_MESSAGE_0", "Instruction is invalid for this PLC"),
                    XMLResourceManager.Default.GetMLString("IDS_Error", "Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            this.symbolRefSource = new List<OperandStruct>();
            foreach (OperandStruct operand in this.rungElement.GetOperandList())
            {
                this.symbolRefSource.Add(new OperandStruct(operand.EnumOperandFieldType, operand.RepeatFlag, operand.AllocationNumber) { Index = operand.Index });
            }

            for (int i = 0; i < this.noOfEditableOperands; i++)
            {
                if (!this.mapCategory.ContainsKey(i))
                {
                    continue;
                }

                TextBoxX txtTagName = (TextBoxX)this.GetControlForName(i, "TagName_" + i);
                TextBoxX txtAddress = (TextBoxX)this.GetControlForName(i, "DeviceAddress_" + i);
                TextBoxX txtComment = (TextBoxX)this.GetControlForName(i, "Comment_" + i);
                // The tag change refreshes the comment box, so the typed comment is kept aside.
                string comment = txtComment.Text;
                this.txtTagNameTextChanged(i);
                txtComment.Text = comment;

                if (string.IsNullOrEmpty(txtTagName.Text))
                {
                    this.symbolRefSource[i + this.FirstOperand].AllocationNumber = string.Empty;
                    continue;
                }

                if (!HelperFunctions.CheckforUnregisteredTags(this.symbolTable, new TextBox[] { txtTagName }))
                {
                    return false;
                }

                EnumDataTypes dataType = this.rungElement.GetDataTypeOfEachOperand(i + this.FirstOperand);
                TagOperand tagOperand = HelperFunctions.GetTagOperand(this.commandID, dataType, this.symbolTable, i + this.FirstOperand, txtAddress.Text, false, -1, txtTagName);
                if (!HelperFunctions.ValidateOperands(this.instructionName, this.commandID.ToString(), dataType, new TagOperand[] { tagOperand }))
                {
                    return false;
                }

                string address = txtAddress.Text.Trim().Length == 0 ? this.symbolTable.GetAllocationNumber(txtTagName.Text.Trim()) : tagOperand.AllocationNumber;
                if (!this.isTagSymbol)
                {
                    this.tagManager.AddNewSymbol(-1, txtTagName.Text, string.Empty, address, true, (byte)2, EnumOperandFieldType.ConstantType);
                }
                else
                {
                    ISymbol symbol = HelperFunctions.CheckAndAddNewSymbol(this.symbolTable, txtTagName.Text, address, comment, true);
                    if (symbol != null)
                    {
                        symbol.SetIsUsed(true);
                        symbol.SetComment(comment);
                    }
                }
                this.symbolRefSource[i + this.FirstOperand].AllocationNumber = address;
            }

            if (this.rungElement.RungElementConfiguration != null)
            {
                this.GetSymbolRefConfigurationInstruction(this.symbolRefSource, this.commandID, this.rungElement.RungElementConfiguration);
            }
            else
            {
                this.GetSymbolRef(this.symbolRefSource, this.commandID, this.rungElement.DataType);
            }
            return true;
        }
    }
}
