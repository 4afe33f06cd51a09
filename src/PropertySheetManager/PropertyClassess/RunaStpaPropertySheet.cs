/*
 * Builds and checks a property grid for an instruction that reads or writes a number of bytes at a
 * data address in a module at a given slot. The grid has a Read/Write selector, two tag rows shown
 * under the Data and Status categories, and a group holding the slot number, an optional block
 * number, the data address and the data size. The base class drives the calls:
 * InitPropertySheetGroupDisplayData and CreateProperties define the grid, and
 * SetPropertyDefValuesAndControls fills it from the rung element's operands. UpdateAddRungElement
 * then validates the edited values and writes them back as operands into symbolRefSource through
 * SetOperand. UpdateTagNameChangeFlag records beforehand which tag row was entered as a symbol,
 * and the update reads those flags to decide which symbols to register. Property names such as
 * TagName_0, Comment_1 and SlotNumber are the keys shared by creation, filling and lookup, so they
 * must stay identical in all three.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.ConfigurationManagement;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Structures;
using WindLDR.GlobalPropertySheetManager.Controls;
using WindLDR.GlobalPropertySheetManager.GirdProperties;
using WindLDR.DataClasses.Instructions;
using WindLDR.DataClasses.Instructions.MacroInstructions;
using WindLDR.DataClasses.PLCs;
using WindLDR.GlobalPropertySheetManager;
using WindLDR.DialogManager;
using WindLDR.Globals.ResourceManagement;

namespace PropertySheetManager.PropertyClassess
{
    using Control = System.Windows.Forms.Control;

    /// <summary>
    /// Keeps the two tag rows in control groups 0 and 1 and the module settings in group 2, both in
    /// mapColControls and for GetControlForName lookups. The rung element's operand layout differs
    /// by PLC family, so every reader and writer of operands 4 to 6 branches on IsFC6A.
    /// </summary>
    internal class RunaStpaPropertySheet : LDRPropertySheetBase
    {
        /// <summary>
        /// Enumeration to list the Class Operands Type
        /// </summary>
        private enum OperandType
        {
            /// <summary>
            /// The values double as operand indices: 0 holds the READ or WRITE marker, 1 and 2 the
            /// two tags, and 3 the slot. Off FC6A, 4 and 5 hold data address and size. On FC6A the
            /// code uses the literal indices 4, 5 and 6 for block number, data address and size
            /// instead. OPE_READ_WRITE and OPE_PLC_DATA are also reused as the row numbers 0 and 1.
            /// </summary>
            OPE_READ_WRITE = 0,
            OPE_PLC_DATA,
            OPE_STATUS,
            OPE_MODULE_NUM,
            OPE_DATA_ADD,
            OPE_BYTE
        }

        /// <summary>
        /// Holds wheether s1 tag is a symbol
        /// </summary>
        private bool s1IsSymbol;

        /// <summary>
        /// Holds wheether d1 tag is a symbol
        /// </summary>
        private bool d1IsSymbol;
        /// <summary>
        /// const for the Brick Expnasion Slot Number
        /// </summary>
        const int NUM_EX_MODULE_BRICK = 4;

        /// <summary>
        /// const for the Book Expnasion Slot Number
        /// </summary>
        const int NUM_EX_MODULE_BOOK = 7;

        /// <summary>
        /// Tha name of the property
        /// </summary>
        private const string TagProperty = "TagName_0";

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="element">An instance of rungelement</param>
        /// <param name="symbolTable">symbol table</param>
        /// <param name="currentProgram">current program</param>
        public RunaStpaPropertySheet(IRungElement element, ITagProvider tagManagerProvider, ISymbolTable symbolTable, IProgram currentProgram)
            : base(element, tagManagerProvider, symbolTable, 2, currentProgram)
        {

        }

        /// <summary>
        /// To hold the high level strings for Grid and also 
        /// This can be used to define what all categories and in what order to be displayed
        /// </summary>
        public override void InitPropertySheetGroupDisplayData()
        {
            // Keys 0 and 1 match the tag row indices used in CreateProperties, so row 0 is shown
            // under Data and row 1 under Status.
            mapCategory.Add(0, XMLResourceManager.Default.GetMLString("DATA_0", "Data"));
            mapCategory.Add(1, XMLResourceManager.Default.GetMLString("STATUS_0", "Status"));
        }

        /// <summary>
        /// This function is used to set total number of properties to be created
        /// 14 2(Instruction Type,DataType) +  * 4 (notices in the below loop where the DeviceAddress..comments properties are added) +5 (piwnumber,bnum,data add,data size)
        /// </summary>
        public override void SetPropertyCount()
        {
            totalProperties = 14;
        }

        /// <summary>
        /// It Creates the Drop down instructin list based on CommandId of IDR
        /// </summary>
        public override void CreateListOfInstructionDropDownItems()
        {
            // Both command IDs get the same two-entry list, so the user can switch between them;
            // any other ID adds no items.
            switch (commandID)
            {
                case 1251:
                case 1252:
                    {
                        this.SetDropDownInstructionItems(new int[] { 1251, 1252 });
                        break;
                    }
            }
        }

        /// <summary>
        /// This function is used to create the property group objects
        /// </summary>
        public override void CreateProperties()
        {
            // Three categories in this order; the tag rows go under categoryPLC and the module
            // settings under categoryIntelligentModule.
            base.SetCategoryDisplayOrder(3, new List<string>() { this.categoryBasicSetting,
                                                           this.categoryPLC,
                                                           this.categoryIntelligentModule});
            base.AddInstTypeProperty();
            base.AddProperty("InstructionType", "INSTRUCTION_TYPE_0", "Instruction Type", typeof(RepeatResultDropDown));
            base.AddProperty("DataType", "DATA_TYPE_0", "Data Type", typeof(DataTypeDropDownList));


            string categoryStatus = string.Empty;
            string propertyName;
            for (int i = (int)OperandType.OPE_READ_WRITE; i < noOfEditableOperands; i++)
            {
                categoryStatus = string.Empty;
                // TryGetValue sets categoryStatus to null when row i has no entry in mapCategory.
                this.mapCategory.TryGetValue(i, out categoryStatus);

                // Each row becomes one expandable property whose parent is TagName_i; its children
                // are attached in this order: device address, optional repeat checkbox, comment.
                LDRExpandedProperty parentProperty = new LDRExpandedProperty(propertyInfo);

                //Add Parent Property (TagName)
                propertyName = "TagName_" + i.ToString();
                var mainProp = this.AddTagNameAsParentProperty(propertyName, categoryStatus, this.categoryPLC, parentProperty);
                parentProperty.AddParentProperty(mainProp);

                //Add Child Properties (Address/Comment)
                propertyName = "DeviceAddress_" + i.ToString();
                parentProperty.AddChildProperty(base.AddDeviceAddressProperty(propertyName, this.categoryPLC));

                //Add Checkbox Properties
                if (RungElement.GetOperand(i).AllocationNumber.ToString().Equals("Write".ToUpperInvariant()))
                {
                    // The repeat checkbox exists only when operand i's allocation number is
                    // exactly the upper-case WRITE. With a READ marker in operand 0, row 0 gets no
                    // checkbox, and UpdateAddRungElement then finds a null control for it.
                    propertyName = "RepeatCountCheck_" + i.ToString();
                    parentProperty.AddChildProperty(base.AddRepeatCountCheckBoxProperty(propertyName, this.categoryPLC));
                }

                propertyName = "Comment_" + i.ToString();
                parentProperty.AddChildProperty(base.AddCommentProperty(propertyName, this.categoryPLC));
            }

            //For ModuleNum
            propertyInfo.Properties.Add(base.AddProperty("SlotNumber", this.categoryIntelligentModule, "SLOT_NUMBER_1", "Slot Number", typeof(TextBoxControl)));
            // BlockNumer is spelled the same way here, in SetPropertyDefValuesAndControls and in
            // UpdateAddRungElement; all three must match or the control lookup fails.
            if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
            {
                //For BlockNumber,Only FC6A
                propertyInfo.Properties.Add(base.AddProperty("BlockNumer", this.categoryIntelligentModule, "BLOCK_NUMBER_0", "Block Number", typeof(TextBoxControl)));
            }

            //For Data Address
            propertyInfo.Properties.Add(base.AddProperty("DataAddress", this.categoryIntelligentModule, "DATA_ADDRESS_1", "Data Address", typeof(TextBoxControl)));

            //For Data Size
            propertyInfo.Properties.Add(base.AddProperty("DataSize", this.categoryIntelligentModule, "DATA_SIZE_BYTE_1", "Data Size(Byte)", typeof(TextBoxControl)));
        }

        /// <summary>
        /// This will set the values for the properties and also set the Editor type to be displayed
        /// </summary>
        public override void SetPropertyDefValuesAndControls()
        {
            string tagName = string.Empty;
            string deviceAddress = string.Empty;

            //defalult repeat value
            AddAndSelectInstructionTypeItem();

            //Set the datatype
            AddAndSelectDataTypeItem();

            int operandCounter = 0;
            // Row i shows operand i + 1, because operand 0 holds the READ/WRITE marker: row 0
            // takes operand 1 and row 1 takes operand 2.
            for (operandCounter = (int)OperandType.OPE_READ_WRITE; operandCounter < noOfEditableOperands; operandCounter++)
            {
                List<Control> parentColList = new List<Control>();
                //TagName or DeviceAddress
                tagName = "DeviceAddress_" + operandCounter.ToString();
                deviceAddress = this.RungElement.GetOperand(operandCounter + 1).AllocationNumber;

                // An address longer than one character that starts with U is shown as an empty
                // device address, while the tag name below is still looked up from the raw
                // allocation number. Example: U5 with no symbol leaves both boxes empty.
                if (deviceAddress.Length > 1 && deviceAddress.Substring(0, 1).Equals("U"))
                {
                    deviceAddress = string.Empty;
                }

                base.CreateTextBoxControlAndSetPropertyValue(tagName, deviceAddress, parentColList);

                string tagNameString = this.SymbolTable.GetTagName(this.RungElement.GetOperand(operandCounter + 1).AllocationNumber);
                tagName = "TagName_" + operandCounter.ToString();
                // When the symbol table has no name for the address, the tag name falls back to
                // the device address, which may have been blanked above.
                tagNameString = (tagNameString == string.Empty) ? deviceAddress : tagNameString;
                base.CreateTextBoxControlAndSetPropertyValue(tagName, tagNameString, parentColList);

                //Repeat Checkbox
                if (RungElement.GetOperand(operandCounter).AllocationNumber.ToString().Equals("Write".ToUpperInvariant()))
                {
                    // The checkbox state comes from the RepeatFlag of the operand shown in the row
                    // (operand i + 1), while the decision to show the checkbox at all uses operand
                    // i.
                    bool state = false;
                    if (RungElement.GetOperand(operandCounter + 1).RepeatFlag)
                    {
                        state = true;
                    }
                    base.CreateCheckBoxkControlAndSetPropertyValue("RepeatCountCheck_" + operandCounter.ToString(), state, parentColList);
                }

                // At this point tagName is still TagName_i, so the comment is looked up by the
                // value stored under that key in mapPropertyValue, not by the device address.
                string comment = this.symbolTable.GetComment(this.mapPropertyValue[tagName].ToString());
                tagName = "Comment_" + operandCounter.ToString();
                base.CreateTextBoxControlAndSetPropertyValue(tagName, comment, parentColList);

                // Each row's controls are stored under the row index, which is how
                // GetControlForName(i, ...) finds them later.
                this.mapColControls.Add(operandCounter, parentColList);
            }

            List<Control> colControls = new List<Control>();

            // The slot comes from operand 3 on every PLC. On FC6A the block, address and size come
            // from operands 4, 5 and 6; on other PLCs the address and size come from 4 and 5.
            string program_ID = this.RungElement.GetOperand((int)OperandType.OPE_MODULE_NUM).AllocationNumber;
            base.CreateTextBoxControlAndSetPropertyValue("SlotNumber", program_ID, colControls);
            if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
            {
                string blockNumber = this.RungElement.GetOperand(4).AllocationNumber;
                base.CreateTextBoxControlAndSetPropertyValue("BlockNumer", blockNumber, colControls);
                string dataAddress = this.RungElement.GetOperand(5).AllocationNumber;
                base.CreateTextBoxControlAndSetPropertyValue("DataAddress", dataAddress, colControls);
                string dataSize = this.RungElement.GetOperand(6).AllocationNumber;
                base.CreateTextBoxControlAndSetPropertyValue("DataSize", dataSize, colControls);
            }
            else
            {
                var dataAddress = this.RungElement.GetOperand((int)OperandType.OPE_DATA_ADD).AllocationNumber;
                base.CreateTextBoxControlAndSetPropertyValue("DataAddress", dataAddress, colControls);
                var dataSize = this.RungElement.GetOperand((int)OperandType.OPE_BYTE).AllocationNumber;
                base.CreateTextBoxControlAndSetPropertyValue("DataSize", dataSize, colControls);
            }

            // The post-increment stores the group under the loop's end value before raising it.
            // With two tag rows that key is 2, the group UpdateAddRungElement reads the module
            // controls from.
            this.mapColControls.Add(operandCounter++, colControls);
        }

        /// <summary>
        /// to update r the rung
        /// </summary>
        /// <returns>true if updated successfully</returns>
        public override bool UpdateAddRungElement(int propertyNumber)
        {
            //Value check
            int i = 0;
            // These are the row 0 controls: the TagName box holds the tag as typed and the
            // DeviceAddress box holds its address. All three are cast to TextBoxX and assumed
            // present.
            var moduleTextBox = (TextBoxX)GetControlForName(i, "TagName_" + i.ToString());
            var tagTextBox = (TextBoxX)GetControlForName(i, "DeviceAddress_" + i.ToString());
            var commentTextBox = (TextBoxX)GetControlForName(i, "Comment_" + i.ToString());

            //Update Repeat Checkbox
            var repeatCheckBox = (CheckBoxX)this.GetControlForName(i, "RepeatCountCheck_" + i.ToString());
            // The checkbox exists only when row 0 was built with one. Its Checked state is rebuilt
            // from its Text, so TRUE in any case means checked. An empty tag name forces both the
            // checkbox and its stored value to false.
            if (repeatCheckBox != null)
            {
                repeatCheckBox.Checked = repeatCheckBox.Text.ToUpperInvariant() == "TRUE" ? true : false;

                if (string.IsNullOrEmpty(moduleTextBox.Text))
                {
                    repeatCheckBox.Checked = false;
                    this.mapPropertyValue["RepeatCountCheck_" + i.ToString()] = false;
                }
            }

            i = 1;//_onetime
            // These are the row 1 controls, holding the second tag and its comment.
            var moduleTextBox1 = (TextBoxX)GetControlForName(i, "TagName_" + i.ToString());
            var tagTextBox1 = (TextBoxX)GetControlForName(i, "DeviceAddress_" + i.ToString());
            var commentTextBox1 = (TextBoxX)GetControlForName(i, "Comment_" + i.ToString());

            //symbol table check
            if (!string.IsNullOrEmpty(moduleTextBox.Text) && (!HelperFunctions.CheckforUnregisteredTags(this.symbolTable, moduleTextBox)))
            {
                return false;
            }

            // An empty tag name skips the unregistered-tag check for either row; only a non-empty
            // name that fails the check stops the update.
            if ((!string.IsNullOrEmpty(moduleTextBox1.Text)) && (!HelperFunctions.CheckforUnregisteredTags(this.symbolTable, moduleTextBox1)))
            {
                return false;
            }

            // Group 2 holds the slot, block, data address and size controls, as stored at the end
            // of SetPropertyDefValuesAndControls.
            i = 2;

            /////Rest against PLC Type

            const int RANGE = 0;
            // An FC6A model not listed below takes 15, as its expansion modules run 1 to 15.
            int MAX_ALLOWED_SLOT_NUMBER = 0;

            // This sets the highest allowed slot number by PLC type. Examples: FC6A_PLC_RELAY_L1C2
            // gives 2, FC6A_PLC_RELAY_L1P0 gives 12, FC5A_CPU_MODULE gives NUM_EX_MODULE_BRICK
            // (4), and a type matched by no branch gives NUM_EX_MODULE_BOOK (7).
            if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
            {
                if (GlobalFunctions.PLCType == EnumPLCTypes.FC6A_PLC_RELAY_L1P0)
                {
                    MAX_ALLOWED_SLOT_NUMBER = 12;
                }
                else if ((GlobalFunctions.PLCType == EnumPLCTypes.FC6A_PLC_RELAY_L1P1)
                || (GlobalFunctions.PLCType == EnumPLCTypes.FC6A_PLC_RELAY_L1PE)
                || (GlobalFunctions.PLCType == EnumPLCTypes.FC6A_PLC_TRANSISTOR_L1PS1))
                {
                    MAX_ALLOWED_SLOT_NUMBER = 15;
                }
                else if (GlobalFunctions.PLCType == EnumPLCTypes.FC6A_PLC_RELAY_L1C2 || (GlobalFunctions.PLCType == EnumPLCTypes.FC6A_PLC_TRANSISTOR_L1C2))
                {
                    MAX_ALLOWED_SLOT_NUMBER = 2;
                }
                else
                {
                    MAX_ALLOWED_SLOT_NUMBER = 15;
                }
            }
            else if (GlobalFunctions.IsFC6ABook(GlobalFunctions.PLCType))
            {
                // An FC6A Book type other than the three named here keeps the limit at 0. The slot
                // range check further down then rejects every slot with error 2.
                if (GlobalFunctions.PLCType == EnumPLCTypes.FC6A_BOOKPLC_RELAY_L2P0)
                {
                    MAX_ALLOWED_SLOT_NUMBER = 12;
                }
                else if (GlobalFunctions.PLCType == EnumPLCTypes.FC6A_BOOKPLC_RELAY_L2P1)
                {
                    MAX_ALLOWED_SLOT_NUMBER = 15;
                }
                else if (GlobalFunctions.PLCType == EnumPLCTypes.FC6A_BOOKPLC_RELAY_L2C2)
                {
                    MAX_ALLOWED_SLOT_NUMBER = 2;
                }
            }
            else if (PLC.IsFc4a(GlobalFunctions.PLCType) && GlobalFunctions.PLCType == (EnumPLCTypes.FC4A_CPU_MODULE))
            {
                MAX_ALLOWED_SLOT_NUMBER = NUM_EX_MODULE_BRICK;
            }
            else if (PLC.IsFc5aBrick(GlobalFunctions.PLCType) && GlobalFunctions.PLCType == (EnumPLCTypes.FC5A_CPU_MODULE))
            {
                MAX_ALLOWED_SLOT_NUMBER = NUM_EX_MODULE_BRICK;
            }
            else
            {
                MAX_ALLOWED_SLOT_NUMBER = NUM_EX_MODULE_BOOK;
            }

            // A fresh NumericUpDown has Value 0. Off FC6A it is never replaced, and the block
            // operand is not written either.
            NumericUpDown _bnum = new NumericUpDown();
            if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
            {

                TextBoxX _bnumtext = (TextBoxX)GetControlForName(i, "BlockNumer".ToString());
                // The range is 0 to MAX_RANGE_63. The converter widens its range to hold
                // out-of-range text, so this check is what rejects it. Example: text 70 gives
                // Value 70, which is above 63, so error 9 is shown. Non-numeric text makes
                // decimal.Parse throw.
                _bnum = ConvertTextBoxToNumbericUpDownControl((TextBoxX)GetControlForName(i, "BlockNumer"), 0, Constants.MAX_RANGE_63);
                if (_bnum.Value < 0 || _bnum.Value > Constants.MAX_RANGE_63)
                {
                    HelperFunctions.ShowError(9, string.Empty, string.Empty);
                    _bnum.Focus();
                    return false;
                }
            }

            string sSlot_Number = "SlotNumber";
            TextBoxX _slotNumberText = (TextBoxX)GetControlForName(i, sSlot_Number.ToString());
            NumericUpDown _slotNumber = new NumericUpDown();
            // An empty or non-numeric slot (an instruction placed without one) is rejected here
            // with error 9, as a slot of 0 is.
            if (!int.TryParse(_slotNumberText.Text, out int slot) || slot == 0)
            {

                HelperFunctions.ShowError(9, string.Empty, string.Empty);

                _slotNumberText.Focus();
                return false;
            }

            // A slot above the limit skips the conversion and leaves _slotNumber at Value 0, which
            // the range check after operand validation reports with error 2. Example: with limit
            // 4, text 6 gives error 2. Text -1 passes here, converts to -1 through the widened
            // minimum, and is refused there as well.
            if (slot <= MAX_ALLOWED_SLOT_NUMBER)
            {
                // The lower bound is 1, so a zero slot is refused here with error 9.
                _slotNumber = ConvertTextBoxToNumbericUpDownControl((TextBoxX)GetControlForName(i, "SlotNumber"), 1, MAX_ALLOWED_SLOT_NUMBER);

                if (_slotNumber.Value == 0)
                {
                    HelperFunctions.ShowError(9, string.Empty, string.Empty);

                    _slotNumber.Focus();
                    return false;
                }
            }

            // The data address and size are both converted with the range
            // 0..Constants.MAX_RANGE_127; a number outside it is rejected with error 2 further
            // down. A size of 0 is rejected at once with error 9.
            NumericUpDown _dAddr = ConvertTextBoxToNumbericUpDownControl((TextBoxX)GetControlForName(i, "DataAddress"), Constants.MIN_RANGE_0, Constants.MAX_RANGE_127);
            NumericUpDown _byte = ConvertTextBoxToNumbericUpDownControl((TextBoxX)GetControlForName(i, "DataSize"), Constants.MIN_RANGE_0, Constants.MAX_RANGE_127);
            if (_byte.Value == 0)
            {
                HelperFunctions.ShowError(9, string.Empty, string.Empty);
                _byte.Focus();
                return false;
            }
            // The data type is parsed from the string stored for the DataType property.
            EnumDataTypes dataType = DataTypeHelperFunctions.GetDataType((mapPropertyValue["DataType"]).ToString());
            // The instruction name passed to validation is the text before the first '(' of the
            // first configured name. With no configured name it stays empty.
            ArrayList sList = ((IConfigurationManager)ConfigurationManager.Instance).GetInstructionName(commandID);
            string strInstructionName = string.Empty;
            if (sList.Count > 0)
            {
                strInstructionName = sList[0].ToString();
                strInstructionName = strInstructionName.Substring(0, strInstructionName.IndexOf('('));
            }
            // The mode argument is 1 when there is no checkbox or it is checked, and 2 when it is
            // unchecked; the status operand always uses 3. Both operands are validated together. A
            // failure returns before any symbol or operand is changed.
            TagOperand op0 = HelperFunctions.GetTagOperand(commandID, dataType, symbolTable, (repeatCheckBox == null) ? 1 : repeatCheckBox.Checked ? 1 : 2, tagTextBox.Text, false, -1, moduleTextBox);
            TagOperand op1 = HelperFunctions.GetTagOperand(commandID, dataType, symbolTable, 3, tagTextBox1.Text, false, -1, moduleTextBox1);
            if (!HelperFunctions.ValidateOperands(strInstructionName, commandID.ToString(), dataType, new TagOperand[] { op0, op1 }))
            {
                return false;
            }

            // Valid slots run from 1 to the PLC limit. An out-of-range slot shows error 2 here,
            // whereas a zero slot was refused earlier with error 9.
            if (_slotNumber.Value < 1 || _slotNumber.Value > MAX_ALLOWED_SLOT_NUMBER)
            {
                if (_slotNumber.Value < 1 || _slotNumber.Value > MAX_ALLOWED_SLOT_NUMBER)
                {
                    HelperFunctions.ShowError(2, string.Empty, string.Empty);
                    _slotNumber.Focus();
                    return false;
                }
            }
            // The data address accepts 0 through MAX_RANGE_127; an empty box converts to 0 and
            // passes.
            if (_dAddr.Value < RANGE || _dAddr.Value > (Constants.MAX_RANGE_127))
            {
                HelperFunctions.ShowError(2, string.Empty, string.Empty);
                _dAddr.Focus();
                return false;
            }
            // The size must be 1 through MAX_RANGE_127; an empty box converts to 0 and was already
            // refused with error 9.
            if (_byte.Value < 1 || _byte.Value > (Constants.MAX_RANGE_127))
            {
                HelperFunctions.ShowError(2, string.Empty, string.Empty);
                _byte.Focus();
                return false;
            }


            // s1IsSymbol is set by UpdateTagNameChangeFlag for row 0. When it is set, the row 0
            // tag, address and comment are registered or fetched and marked used. Otherwise the
            // device address text is handed to the tag manager with field type DDD.
            if (s1IsSymbol)
            {
                ISymbol s1Symbol = HelperFunctions.CheckAndAddNewSymbol(this.symbolTable, (moduleTextBox.Text), (tagTextBox.Text), (commentTextBox.Text), true);
                if (s1Symbol != null)
                {
                    s1Symbol.GetSymbolId();

                    s1Symbol.SetIsUsed(true);
                }
            }
            else
            {
                this.tagManager.AddNewSymbol(this.symbolTableId, (tagTextBox.Text), string.Empty, (tagTextBox.Text), true,
                                      (byte)2, EnumOperandFieldType.EnumOperandFieldType_DDD);
            }

            // Holds the row of the comment being edited, parsed from the suffix of
            // currentPropertyName (Comment_1 gives 1). It stays -1 when another property is being
            // edited.
            int currentCommentRow = -1;
            if (currentPropertyName.Contains("Comment_"))
                currentCommentRow = int.Parse(currentPropertyName.Substring("Comment_".Length));


            // Runs when row 1 was entered as a symbol, or when both rows name the same tag while a
            // comment is being edited. If the tag is shared and row 0's comment is the one edited,
            // row 1's comment box is overwritten with the symbol's stored comment so both rows
            // agree. In every other case row 1's symbol is registered or fetched from its own
            // boxes.
            if (d1IsSymbol || (moduleTextBox.Text == moduleTextBox1.Text && currentPropertyName.Contains("Comment_")))
            {
                ISymbol d1Symbol = null;
                if (moduleTextBox.Text == moduleTextBox1.Text && currentCommentRow == 0)
                {
                    d1Symbol = symbolTable.GetSymbolFromTagName(moduleTextBox1.Text);
                    commentTextBox1.Text = d1Symbol.GetComment();
                }
                else
                {
                    d1Symbol = HelperFunctions.CheckAndAddNewSymbol(this.symbolTable, (moduleTextBox1.Text), (tagTextBox1.Text), (commentTextBox1.Text), true);
                }

                if (d1Symbol != null)
                {
                    d1Symbol.GetSymbolId();

                    d1Symbol.SetIsUsed(true);
                }

                // A shared tag sets the refresh flag so both rows show the one comment;
                // CanRefreshPropertySheetForComment reports it.
                if (moduleTextBox.Text == moduleTextBox1.Text)
                    this.canUpdatePropertySheetForComment = true;
            }
            OperandStruct tempOpt;

            // Operand 0 is built from the literal READ or WRITE, and the symbol found by its
            // allocation number gets the matching field type. Any InstructionType other than Read
            // counts as Write.
            if (mapPropertyValue["InstructionType"].ToString().ToUpperInvariant().Equals("Read".ToUpperInvariant()))
            {
                tempOpt = ValterenAnalogModule.GetOperandStruct("Read".ToUpperInvariant(), symbolTable);
                tempOpt.EnumOperandFieldType = EnumOperandFieldType.EnumOperandFieldType_DDD_READ;
                this.symbolTable.Find(tempOpt.AllocationNumber).SetSymbolType(EnumOperandFieldType.EnumOperandFieldType_DDD_READ);
            }
            else
            {
                tempOpt = ValterenAnalogModule.GetOperandStruct("Write".ToUpperInvariant(), symbolTable);
                tempOpt.EnumOperandFieldType = EnumOperandFieldType.EnumOperandFieldType_DDD_WRITE;
                this.symbolTable.Find(tempOpt.AllocationNumber).SetSymbolType(EnumOperandFieldType.EnumOperandFieldType_DDD_WRITE);
            }

            this.SetOperand(0, tempOpt);

            // Operand 1 is the row 0 tag. Its allocation number is replaced by the symbol table's
            // and written back as the DeviceAddress_0 value. A BOOL tag gets field type DDD; any
            // other type gets EX.
            tempOpt = ValterenAnalogModule.GetOperandStruct(moduleTextBox.Text, symbolTable);

            tempOpt.AllocationNumber = symbolTable.GetAllocationNumber(moduleTextBox.Text);

            mapPropertyValue["DeviceAddress_" + 0.ToString()] = tempOpt.AllocationNumber;

            if ((GlobalFunctions.GetOperandType(moduleTextBox.Text) == EnumOperandTypes.EnumOperandTypes_BOOL))
            {
                tempOpt.EnumOperandFieldType = EnumOperandFieldType.EnumOperandFieldType_DDD;
            }
            else
            {
                tempOpt.EnumOperandFieldType = EnumOperandFieldType.EnumOperandFieldType_EX;
            }

            // The row 0 comment is saved only when a symbol exists at that allocation number.
            if (this.symbolTable.Find(tempOpt.AllocationNumber) != null)
            {
                this.symbolTable.Find(tempOpt.AllocationNumber).SetComment(commentTextBox.Text);
            }

            /////Updating the Repeat flag with true or false, for operands
            if ((mapPropertyValue["InstructionType"]).ToString().ToUpperInvariant().Equals("Write".ToUpperInvariant()) && repeatCheckBox != null)
            {
                tempOpt.RepeatFlag = (repeatCheckBox.Checked) ? true : false;
            }

            this.SetOperand((int)OperandType.OPE_PLC_DATA, tempOpt);
            /////To verify the unregistered tag which is already present in symboltable
            tempOpt = ValterenAnalogModule.GetOperandStruct(moduleTextBox1.Text, symbolTable);
            tempOpt.AllocationNumber = this.symbolTable.GetAllocationNumber(moduleTextBox1.Text);
            if (this.symbolTable.Find(tempOpt.AllocationNumber) != null)
            {
                this.symbolTable.Find(tempOpt.AllocationNumber).SetComment(commentTextBox1.Text);
            }

            if (GlobalFunctions.GetOperandType(moduleTextBox1.Text) == EnumOperandTypes.EnumOperandTypes_BOOL)
            {
                tempOpt.EnumOperandFieldType = EnumOperandFieldType.EnumOperandFieldType_DDD;
            }
            else
            {
                tempOpt.EnumOperandFieldType = EnumOperandFieldType.EnumOperandFieldType_EX;
            }
            this.SetOperand((int)OperandType.OPE_STATUS, tempOpt);

            // The slot, and below it the block, address and size, are turned back into operand
            // structs from their numeric values and always carry field type DDD. Any symbol found
            // at that allocation number is retyped to DDD too.
            tempOpt = ValterenAnalogModule.GetOperandStruct(_slotNumber.Value.ToString(), symbolTable);
            if (this.symbolTable.Find(tempOpt.AllocationNumber) != null)
            {
                this.symbolTable.Find(tempOpt.AllocationNumber).SetSymbolType(EnumOperandFieldType.EnumOperandFieldType_DDD);
            }

            tempOpt.EnumOperandFieldType = (EnumOperandFieldType.EnumOperandFieldType_DDD);
            this.SetOperand((int)OperandType.OPE_MODULE_NUM, tempOpt);
            // On FC6A the block, address and size go to operands 4, 5 and 6; other PLCs write
            // address and size to 4 and 5. This is the same layout SetPropertyDefValuesAndControls
            // reads.
            if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
            {

                tempOpt = ValterenAnalogModule.GetOperandStruct(_bnum.Value.ToString(), symbolTable);
                if (this.symbolTable.Find(tempOpt.AllocationNumber) != null)
                {
                    this.symbolTable.Find(tempOpt.AllocationNumber).SetSymbolType(EnumOperandFieldType.EnumOperandFieldType_DDD);
                }
                tempOpt.EnumOperandFieldType = (EnumOperandFieldType.EnumOperandFieldType_DDD);
                this.SetOperand(4, tempOpt);

                tempOpt = ValterenAnalogModule.GetOperandStruct(_dAddr.Value.ToString(), symbolTable);
                if (this.symbolTable.Find(tempOpt.AllocationNumber) != null)
                {
                    this.symbolTable.Find(tempOpt.AllocationNumber).SetSymbolType(EnumOperandFieldType.EnumOperandFieldType_DDD);
                }

                tempOpt.EnumOperandFieldType = (EnumOperandFieldType.EnumOperandFieldType_DDD);
                this.SetOperand(5, tempOpt);

                tempOpt = ValterenAnalogModule.GetOperandStruct(_byte.Value.ToString(), symbolTable);
                if (this.symbolTable.Find(tempOpt.AllocationNumber) != null)
                {
                    this.symbolTable.Find(tempOpt.AllocationNumber).SetSymbolType(EnumOperandFieldType.EnumOperandFieldType_DDD);
                }

                tempOpt.EnumOperandFieldType = (EnumOperandFieldType.EnumOperandFieldType_DDD);
                this.SetOperand(6, tempOpt);
            }
            else
            {
                tempOpt = ValterenAnalogModule.GetOperandStruct(_dAddr.Value.ToString(), symbolTable);
                if (this.symbolTable.Find(tempOpt.AllocationNumber) != null)
                {
                    this.symbolTable.Find(tempOpt.AllocationNumber).SetSymbolType(EnumOperandFieldType.EnumOperandFieldType_DDD);
                }

                tempOpt.EnumOperandFieldType = (EnumOperandFieldType.EnumOperandFieldType_DDD);
                this.SetOperand((int)OperandType.OPE_DATA_ADD, tempOpt);

                tempOpt = ValterenAnalogModule.GetOperandStruct(_byte.Value.ToString(), symbolTable);
                if (this.symbolTable.Find(tempOpt.AllocationNumber) != null)
                {
                    this.symbolTable.Find(tempOpt.AllocationNumber).SetSymbolType(EnumOperandFieldType.EnumOperandFieldType_DDD);
                }

                tempOpt.EnumOperandFieldType = (EnumOperandFieldType.EnumOperandFieldType_DDD);
                this.SetOperand((int)OperandType.OPE_BYTE, tempOpt);
            }

            // Once all operands are in symbolRefSource, the list is passed with the command ID and
            // data type to GetSymbolRef.
            GetSymbolRef(symbolRefSource, commandID, dataType);

            return true;
        }

        /// <summary>
        /// Updates the tag name change flag which will be used for updating tagname status symbol
        /// </summary>
        /// <param name="index">row count</param>
        /// <param name="isTagSymbol">true if the tag is symbol</param>
        public override void UpdateTagNameChangeFlag(int index, bool isTagSymbol)
        {
            // Both flags are cleared first, so only the row named by this call stays flagged.
            // Example: calling (0, true) and then (1, true) leaves s1IsSymbol false and d1IsSymbol
            // true. Any index other than 0 or 1 leaves both false.
            InitializeIsSysbolValues(false);

            switch (index)
            {
                case (int)OperandType.OPE_READ_WRITE:
                    s1IsSymbol = isTagSymbol;
                    break;
                case (int)OperandType.OPE_PLC_DATA:
                    d1IsSymbol = isTagSymbol;
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// To Determime whether to refresh the property grid so that the comment in the updated.
        /// </summary>
        /// <returns></returns>
        public override bool CanRefreshPropertySheetForComment()
        {
            // This class only ever sets the flag to true, in UpdateAddRungElement, when both rows
            // name the same tag and the row 1 symbol branch ran.
            return canUpdatePropertySheetForComment;
        }

        /// <summary>
        /// This function is used to enable or disable repeat property based on repeat count check box value
        /// </summary>
        /// <param name="propertyName">name of the changed property</param>
        /// <param name="cValue">value of repeat count check box</param>
        public override void EnableDisableRepeatCountCheck(string propertyName, bool cValue)
        {
            bool _repeatEnable = cValue;

            // RepeatCountText is editable when either the stored RepeatCountCheck_0 value or
            // cValue is true, and read-only only when both are false. The cast expects a bool
            // stored under that key.
            if (((bool)mapPropertyValue["RepeatCountCheck_0"]) || _repeatEnable)
            {
                base.SetPropertiesReadOnly(false, "RepeatCountText");
            }
            else
            {
                base.SetPropertiesReadOnly(true, "RepeatCountText");
            }

            // The flag is set on every call, whichever branch ran.
            base.CanRefresAllProerties = true;
        }

        /// <summary>
        /// Initailize all the tag names to entered properly
        /// </summary>
        /// <param name="value">value</param>
        private void InitializeIsSysbolValues(bool value)
        {
            s1IsSymbol = value;
            d1IsSymbol = value;
        }

        /// <summary>
        /// For adding the readwrite items to the list and select a value
        /// </summary>
        private void AddAndSelectInstructionTypeItem()
        {
            propertyInfo.ListOfRepeatResult.Add("Read");
            propertyInfo.ListOfRepeatResult.Add("Write");

            // Read and Write are the only choices. The selection follows operand 0: READ in any
            // letter case selects Read, and anything else, including an empty value, selects
            // Write.
            if (GlobalFunctions.GetAllocationNumberFromOperand(RungElement.GetOperand(0)).ToUpperInvariant().Equals("Read".ToUpperInvariant()))
            {
                mapPropertyValue["InstructionType"] = "Read";
            }
            else
            {
                mapPropertyValue["InstructionType"] = "Write";
            }
        }

        /// <summary>
        /// Convert a Textbox control to Numberic updn control
        /// </summary>
        /// <param name="numericUpDown">instance of textbox</param>
        /// <param name="minValue">min value for numeric control</param>
        /// <param name="maxValue">Max value for numeric control</param>
        /// <returns>converted control</returns>
        private NumericUpDown ConvertTextBoxToNumbericUpDownControl(TextBoxX numericUpDown, int minValue, int maxValue)
        {
            NumericUpDown uiNumericControl = new NumericUpDown();
            // Minimum and Maximum are set before Value because NumericUpDown throws when Value is
            // outside its range. With empty text, Value keeps its default of 0, raised to Minimum
            // when Minimum is higher: an empty DataSize gives 0, and a minimum of 1 would give 1.
            uiNumericControl.Minimum = minValue;
            uiNumericControl.Maximum = maxValue;
            if (!string.IsNullOrEmpty(numericUpDown.Text))
            {
                // decimal.Parse throws on non-numeric text. A number outside Minimum..Maximum
                // widens them to hold it, so the caller's range checks can reject it.
                decimal value = decimal.Parse(numericUpDown.Text);
                uiNumericControl.Minimum = Math.Min(minValue, value);
                uiNumericControl.Maximum = Math.Max(maxValue, value);
                uiNumericControl.Value = value;
            }

            return uiNumericControl;
        }

        /// <summary>
        /// set the operands to rung element
        /// </summary>
        /// <param name="a_iOperandNumber">opran0 or opran1..</param>
        /// <param name="a_iValue">OperandStrut with values</param>
        private void SetOperand(int a_iOperandNumber, OperandStruct a_iValue)
        {
            // With a null list there is nowhere to store operands, so the call does nothing.
            if (symbolRefSource == null)
            {
                return;
            }
            // An index inside the list replaces that entry, and any other index appends. So on an
            // empty list, operands land at their intended index only when they are set in
            // ascending order, as UpdateAddRungElement does. Example: with two entries,
            // SetOperand(4, x) appends at index 2.
            if (symbolRefSource.Count > 0 && a_iOperandNumber < symbolRefSource.Count)
            {
                symbolRefSource[a_iOperandNumber] = a_iValue;
            }
            else
            {
                symbolRefSource.Add(a_iValue);
            }
        }
    }
}
