/*
 * Builds the property-grid sheet for a rung element with five editable operands and writes the
 * user's edits back as operands, for command IDs 1239 and 1240. InitPropertySheetGroupDisplayData
 * supplies one label per operand index. CreateProperties uses those labels to add a tag-name row
 * per operand, with device-address and comment child rows. SetPropertyDefValuesAndControls fills
 * those rows from the element's operands 1–5 and keeps their controls per operand index.
 * UpdateAddRungElement later reads the controls back, validates them, registers symbols and hands
 * the rebuilt operand list to the GetSymbolRef callback, so the fill step must have run first.
 */
namespace PropertySheetManager.PropertyClassess
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;

    using DevComponents.DotNetBar.Controls;

    using WindLDR.CommonInterfaces.RungManagement;
    using WindLDR.CommonInterfaces.TagManager;
    using WindLDR.ConfigurationManagement;
    using WindLDR.DialogManager;
    using WindLDR.Globals.Constants;
    using WindLDR.Globals.Enums;
    using WindLDR.Globals.Functions;
    using WindLDR.Globals.ResourceManagement;
    using WindLDR.Globals.Structures;
    using WindLDR.GlobalPropertySheetManager.Controls;
    using WindLDR.GlobalPropertySheetManager.GirdProperties;

    using PropertySheetManager.Control;
    using PropertySheetManager.GirdProperties;

    public class FiveInputPropertySheet : LDRPropertySheetBase
    {
        /// <summary>
        /// Overwritten in UpdateAddRungElement with the id of each symbol returned by
        /// CheckAndAddNewSymbol, so it holds the id from the most recent operand that produced a
        /// symbol.
        /// </summary>
        int symbolIdS1;

        /// <summary>
        /// Its negation is passed to FillOperand as the numeric flag, so while it is false each
        /// operand is built as NUMERIC.
        /// </summary>
        bool s1IsSymbol;

        /// <summary>
        /// Set by AddAndSelectModuleType; when true, UpdateAddRungElement puts a constant operand
        /// carrying the module type at the front of the operand list instead of an empty one.
        /// </summary>
        bool isModuleTypeRequired;

        /// <summary>
        /// One flag per editable operand, written by UpdateTagNameChangeFlag; each call resets all
        /// five first, so at most one flag is true at a time.
        /// </summary>
        bool[] isSymbol = new bool[5];

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="element">current rung element created</param>
        /// <param name="tagManagerProvider">Instance of Tag manager</param>
        /// <param name="symbolTable">Symbol table corresponding to selected program type</param>
        /// <param name="ladder">Ladder info associated with current rung element</param>
        /// <param name="currentProgram">Current Program information</param>
        public FiveInputPropertySheet(IRungElement element, ITagProvider tagManagerProvider, ISymbolTable symbolTable, ILadder ladder, IProgram currentProgram)
            : base(element, tagManagerProvider, symbolTable, ladder, 5, currentProgram)
        {
        }

        /// <summary>
        /// Maps operand indexes 0–4 to localized row labels. Command 1239 labels four sources and
        /// one destination; command 1240 labels three sources and two destinations. Any other
        /// command leaves the map untouched.
        /// </summary>
        public override void InitPropertySheetGroupDisplayData()
        {
            switch (commandID)
            {
                case 1239:
                    this.mapCategory.Add(0, XMLResourceManager.Default.GetMLString("S1_0", "S1"));
                    this.mapCategory.Add(1, XMLResourceManager.Default.GetMLString("S2_0", "S2"));
                    this.mapCategory.Add(2, XMLResourceManager.Default.GetMLString("S3_0", "S3"));
                    this.mapCategory.Add(3, XMLResourceManager.Default.GetMLString("S4_0", "S4"));
                    this.mapCategory.Add(4, XMLResourceManager.Default.GetMLString("D1_0", "D1"));
                    break;

                case 1240:
                    this.mapCategory.Add(0, XMLResourceManager.Default.GetMLString("S1_0", "S1"));
                    this.mapCategory.Add(1, XMLResourceManager.Default.GetMLString("S2_0", "S2"));
                    this.mapCategory.Add(2, XMLResourceManager.Default.GetMLString("S3_0", "S3"));
                    this.mapCategory.Add(3, XMLResourceManager.Default.GetMLString("D1_0", "D1"));
                    this.mapCategory.Add(4, XMLResourceManager.Default.GetMLString("D2_0", "D2"));
                    break;
            }
        }

        /// <summary>
        /// Sets the total number of grid properties for each command: 23 for 1239 and 22 for 1240.
        /// Any other command leaves totalProperties unchanged.
        /// </summary>
        public override void SetPropertyCount()
        {
            switch (commandID)
            {
                case 1239:
                    this.totalProperties = 23;
                    break;

                case 1240:
                    this.totalProperties = 22;
                    break;
            }
        }

        /// <summary>
        /// The instruction drop-down offers only the current command, so the user cannot switch to
        /// another instruction from this sheet.
        /// </summary>
        public override void CreateListOfInstructionDropDownItems()
        {
            switch (commandID)
            {
                case 1239:
                    this.SetDropDownInstructionItems(new int[] { 1239 });
                    break;
                case 1240:
                    this.SetDropDownInstructionItems(new int[] { 1240 });
                    break;
            }
        }

        /// <summary>
        /// Adds rows in a fixed order: instruction type, then the optional Module Type and Data
        /// Type rows, then three rows per operand.
        /// </summary>
        public override void CreateProperties()
        {
            string categoryName;

            // Category display order
            this.SetCategoryDisplayOrder(2, new List<string> { this.categoryBasicSetting, this.catetgoryDeviceSetting });

            // Adding "Instruction type property"
            this.AddInstTypeProperty();

            // Evaluated once and reused so that both optional rows depend on the same PLC check.
            bool isDataTypeModuleTypeRequired = this.IsDataTypeModuleTypeRequired();

            // Adding "Module Type" in case of SH-FL
            if (commandID == 1239 && isDataTypeModuleTypeRequired)
            {
                // If FC6A, we need "PID Input Range #" InsteadOf "Module Type" as per specification
                if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
                {
                    // Both branches register the property under the same name, "ModuleType", and
                    // differ only in the resource key. Later reads of
                    // mapPropertyValue["ModuleType"] therefore work for either PLC family.
                    this.AddProperty("ModuleType", "PID_INPUT_RANGE_1", "Module Type", typeof(RepeatResultDropDown));
                }
                else
                {
                    this.AddProperty("ModuleType", "MODULE_TYPE_2", "Module Type", typeof(RepeatResultDropDown));
                }
            }

            // Adding "Data Type" in case of Mov(1240) || SH-FL
            if (commandID == 1240 || isDataTypeModuleTypeRequired)
            {
                // Command 1240 always gets a Data Type row. Command 1239 gets one only when the
                // PLC check passes.
                this.AddProperty("DataType", "DATATYPE_1", "Data Type", typeof(DataTypeDropDownList));
            }

            // Generating Display categories and related properties
            for (int j = 0; j < this.noOfEditableOperands; j++)
            {
                string cat = string.Empty;
                this.mapCategory.TryGetValue(j, out cat);

                var parentTagName = new LDRExpandedProperty(this.propertyInfo);

                // Property names carry the operand index as a suffix, for example "TagName_2".
                // GetControlForName and mapPropertyValue later look up these exact strings, so the
                // prefixes must stay in step across methods.
                categoryName = string.Concat("TagName_", j.ToString(System.Globalization.CultureInfo.InvariantCulture));
                var tagNameParentProperty = this.AddTagNameAsParentProperty(categoryName, cat, parentTagName, typeof(LDRTextBoxWithButton), this.catetgoryDeviceSetting);
                // The tag-name row is the expandable parent; the address and comment rows added
                // below become its children.
                parentTagName.AddParentProperty(tagNameParentProperty);

                categoryName = string.Concat("DeviceAddress_", j.ToString(System.Globalization.CultureInfo.InvariantCulture));
                parentTagName.AddChildProperty(this.AddDeviceAddressProperty(categoryName, cat));

                categoryName = string.Concat("Comment_", j.ToString(System.Globalization.CultureInfo.InvariantCulture));
                parentTagName.AddChildProperty(this.AddCommentProperty(categoryName, cat));
            }
        }

        /// <summary>
        /// Fills every operand row from the rung element and records the controls created, which
        /// UpdateAddRungElement later reads back.
        /// </summary>
        public override void SetPropertyDefValuesAndControls()
        {
            string categoryName;
            bool isDataTypeModuleTypeRequired = this.IsDataTypeModuleTypeRequired();

            if (commandID == 1239 && isDataTypeModuleTypeRequired)
            {
                // Module type is applied before data type because HandleModuleTypeChanged rebuilds
                // the data-type list according to the module type.
                this.AddAndSelectModuleType();
            }

            // unlike other instructions, we need "Add and Select" for Mov Instruction,
            // since we have many number of "Data Type" and not simple boolean based options.
            if (commandID == 1240 || isDataTypeModuleTypeRequired)
            {
                this.AddAndSelectDataTypeItem();
            }

            for (int i = 0; i < this.noOfEditableOperands; i++)
            {
                List<Control> controls = new List<Control>();

                // Device Address is pointer, so set this value first
                categoryName = "DeviceAddress_" + i.ToString(System.Globalization.CultureInfo.InvariantCulture);
                // Editable operand i is stored at element operand i+1. Operand 0 is read as the
                // module type in AddAndSelectModuleType.
                string value = this.RungElement.GetOperand(i + 1).AllocationNumber;
                // An address longer than one character that starts with "U" is shown as blank; for
                // example "U5" becomes empty, while a lone "U" is kept.
                if (value.Length > 1 && value.Substring(0, 1).Equals("U"))
                {
                    value = string.Empty;
                }

                this.CreateTextBoxControlAndSetPropertyValue(categoryName, value, controls);

                // The tag is looked up from the raw allocation number, not the possibly blanked
                // value. When no tag exists, the displayed address is used as the tag name.
                string tagName = this.SymbolTable.GetTagName(this.RungElement.GetOperand(i + 1).AllocationNumber);
                categoryName = "TagName_" + i.ToString(System.Globalization.CultureInfo.InvariantCulture);
                tagName = tagName == string.Empty ? value : tagName;
                this.CreateTextBoxControlAndSetPropertyValue(categoryName, tagName, controls);

                // Reads back the tag name just stored under TagName_i and uses it as the key for
                // the comment lookup.
                string comment = this.symbolTable.GetComment(this.mapPropertyValue[categoryName].ToString());
                categoryName = "Comment_" + i.ToString(System.Globalization.CultureInfo.InvariantCulture);
                this.CreateTextBoxControlAndSetPropertyValue(categoryName, comment, controls);
                // The list holds the address, tag-name and comment controls, in that order, keyed
                // by operand index; GetControlForName searches it by operand index and name.
                this.mapColControls.Add(i, controls);
            }
        }

        /// <summary>
        /// Rebuilds the data-type choices for a module-type selection. Constant.ZeroTo4095 forces
        /// Integer as the only data type and stamps it on the rung element. Any other value,
        /// including an empty one, is recorded as Constant.ZeroTo50000, and the full list is
        /// restored through AddAndSelectDataTypeItem.
        /// </summary>
        public override void HandleModuleTypeChanged(string currentModuleType)
        {
            this.propertyInfo.ListOfDataTypes.Clear();
            if (currentModuleType.Equals(Constant.ZeroTo4095))
            {
                this.mapPropertyValue["ModuleType"] = Constant.ZeroTo4095;
                this.propertyInfo.ListOfDataTypes.Add(XMLResourceManager.Default.GetMLString("IDS_Integer"));
                this.mapPropertyValue["DataType"] = XMLResourceManager.Default.GetMLString("IDS_Integer");
                this.RungElement.DataType = EnumDataTypes.Integer;
            }
            else
            {
                this.mapPropertyValue["ModuleType"] = Constant.ZeroTo50000;
                this.AddAndSelectDataTypeItem();
            }
        }

        /// <summary>
        /// Works in phases: resolve the data type, check each operand, then validate all five
        /// operands together and check the instruction count. Only after that does it clear old
        /// symbol references, register symbols, rebuild the operand list and invoke GetSymbolRef.
        /// It returns false at the first failure, before the old references are removed.
        /// </summary>
        public override bool UpdateAddRungElement(int propertyNumber)
        {
            string currentInstructionName;
            int i;

            string[] tagName = new string[noOfEditableOperands];
            string[] deviceAddress = new string[noOfEditableOperands];
            // Stays NoDataType for command 1239 when the PLC check fails, because no Data Type row
            // exists in that case.
            EnumDataTypes dataType = EnumDataTypes.NoDataType;

            switch (this.commandID)
            {
                case 1239:
                    if (this.IsDataTypeModuleTypeRequired())
                    {
                        dataType = DataTypeHelperFunctions.GetDataType(this.mapPropertyValue["DataType"].ToString());
                    }

                    break;

                case 1240:
                    dataType = DataTypeHelperFunctions.GetDataType(this.mapPropertyValue["DataType"].ToString());
                    break;
            }

            if (this.symbolTable == null)
            {
                throw new NullReferenceException();
            }

            var instStruct = ((IConfigurationManager)ConfigurationManager.Instance).GetInstructionName(this.commandID);
            currentInstructionName = string.Empty;
            if (instStruct.Count > 0)
            {
                currentInstructionName = instStruct[0].ToString();
                // Keeps the text before the first '(' as the instruction name; for example
                // "ABC(x)" becomes "ABC".
                currentInstructionName = currentInstructionName.Substring(0, currentInstructionName.IndexOf('('));
            }

            for (i = 0; i < this.noOfEditableOperands; i++)
            {
                DevComponents.DotNetBar.Controls.TextBoxX tagNameControl = (DevComponents.DotNetBar.Controls.TextBoxX)this.GetControlForName(i, "TagName_" + i.ToString(System.Globalization.CultureInfo.InvariantCulture));
                DevComponents.DotNetBar.Controls.TextBoxX deviceAddressControl = (DevComponents.DotNetBar.Controls.TextBoxX)this.GetControlForName(i, "DeviceAddress_" + i.ToString(System.Globalization.CultureInfo.InvariantCulture));

                tagName[i] = tagNameControl.Text;
                deviceAddress[i] = deviceAddressControl.Text;
                // A blank tag name records a blank operand and skips every check for that operand.
                if (string.IsNullOrEmpty(tagNameControl.Text))
                {
                    LDRPropertySheetBase.AddBlankOperandProperty(ref this.symbolRefSource);
                    continue;
                }

                // Any unregistered tag aborts the whole update.
                if (!HelperFunctions.CheckforUnregisteredTags(this.symbolTable, new TextBox[] { tagNameControl }))
                {
                    return false;
                }

                string currentDeviceAddress = deviceAddressControl.Text;
                var op = HelperFunctions.GetTagOperand(this.commandID, dataType, this.symbolTable, i + 1, currentDeviceAddress, false, -1, tagNameControl);

                // Only the operand whose index equals propertyNumber is validated on its own here.
                if (propertyNumber == i && !HelperFunctions.ValidateOperands(currentInstructionName, this.commandID.ToString(), dataType, op))
                {
                    return false;
                }
            }

            // Positions 0–4 hold the addresses for operand numbers 1–5; these local names follow
            // the command 1239 labels.
            string s1 = deviceAddress[0];
            string s2 = deviceAddress[1];
            string s3 = deviceAddress[2].Trim(); // Trim for removing empty space (if auto-populated), since this is single word move instruction..
            string s4 = deviceAddress[3];
            string d1 = deviceAddress[4];

            // GetTextBox wraps the stored tag text in a new, unattached text box because
            // GetTagOperand takes a control rather than a string.
            var operandStruct1 = HelperFunctions.GetTagOperand(this.commandID, dataType, this.symbolTable, 1, s1, false, -1, this.GetTextBox(tagName[0]));
            var operandStruct2 = HelperFunctions.GetTagOperand(this.commandID, dataType, this.symbolTable, 2, s2, false, -1, this.GetTextBox(tagName[1]));

            // For command 1240 with Integer data, operand 3 is resolved as T_DWORD_2ND_WORD
            // instead of the selected data type.
            var operandStruct3 = (this.commandID == 1240 && dataType == EnumDataTypes.Integer) ?
                                    HelperFunctions.GetTagOperand(this.commandID, EnumDataTypes.T_DWORD_2ND_WORD, this.symbolTable, 3, s3, false, -1, this.GetTextBox(tagName[2])) :
                                    HelperFunctions.GetTagOperand(this.commandID, dataType, this.symbolTable, 3, s3, false, -1, this.GetTextBox(tagName[2]));

            var operandStruct4 = HelperFunctions.GetTagOperand(this.commandID, dataType, this.symbolTable, 4, s4, false, -1, this.GetTextBox(tagName[3]));
            var operandStruct5 = HelperFunctions.GetTagOperand(this.commandID, dataType, this.symbolTable, 5, d1, false, -1, this.GetTextBox(tagName[4]));

            // That same case is validated in three groups: operands 1–2 with the data type,
            // operand 3 as T_DWORD_2ND_WORD, and operands 4–5 with the data type. Any failing
            // group aborts the update.
            if (this.commandID == 1240 && dataType == EnumDataTypes.Integer)
            {
                if (!HelperFunctions.ValidateOperands(currentInstructionName, this.commandID.ToString(), dataType, operandStruct1, operandStruct2))
                {
                    return false;
                }

                if (!HelperFunctions.ValidateOperands(currentInstructionName, this.commandID.ToString(), EnumDataTypes.T_DWORD_2ND_WORD, operandStruct3))
                {
                    return false;
                }

                if (!HelperFunctions.ValidateOperands(currentInstructionName, this.commandID.ToString(), dataType, operandStruct4, operandStruct5))
                {
                    return false;
                }
            }
            else
            {
                // After the first loop, i equals noOfEditableOperands (5). This joint check
                // therefore runs only when propertyNumber is 5; values 0–4 skip it.
                if (propertyNumber == i
                     && !HelperFunctions.ValidateOperands(currentInstructionName, this.commandID.ToString(), dataType, operandStruct1, operandStruct2, operandStruct3, operandStruct4, operandStruct5))
                {
                    return false;
                }
            }

            if (!HelperFunctions.CheckInstructionCount(currentInstructionName, this.commandID, ((LDRPropertyGridItem)this.propertyInfo).LadderObject, true))
            {
                return false;
            }

            // From here the reference list is rebuilt from scratch. This also drops the blank
            // entries the first loop added.
            HelperFunctions.RemoveSymbolReferences(this.symbolTable, this.symbolRefSource);
            this.symbolRefSource.Clear();

            var tagNamePropertyList = new List<string>(this.noOfEditableOperands);
            int cStartIndex = -1;
            // When the edited property is a comment, cStartIndex is its operand index; for example
            // "Comment_3" gives 3. Otherwise it stays -1.
            if (this.currentPropertyName.Contains("Comment_"))
            {
                cStartIndex = int.Parse(this.currentPropertyName.Substring("Comment_".Length));
            }

            for (i = 0; i < this.noOfEditableOperands; i++)
            {
                DevComponents.DotNetBar.Controls.TextBoxX tagNameControl = (DevComponents.DotNetBar.Controls.TextBoxX)this.GetControlForName(i, "TagName_" + i.ToString(System.Globalization.CultureInfo.InvariantCulture));
                DevComponents.DotNetBar.Controls.TextBoxX deviceAddressControl = (DevComponents.DotNetBar.Controls.TextBoxX)this.GetControlForName(i, "DeviceAddress_" + i.ToString(System.Globalization.CultureInfo.InvariantCulture));
                DevComponents.DotNetBar.Controls.TextBoxX commentControl = (DevComponents.DotNetBar.Controls.TextBoxX)this.GetControlForName(i, "Comment_" + i.ToString(System.Globalization.CultureInfo.InvariantCulture));

                // Remove empty spaces from property grid
                if (i == 2)
                {
                    // Operand index 2 is trimmed in the grid as well, matching the trimmed s3 used
                    // for validation.
                    tagNameControl.Text = tagNameControl.Text.Trim();
                    deviceAddressControl.Text = deviceAddressControl.Text.Trim();
                }

                // Applies to a tag name that already appeared on an earlier operand while a
                // comment is being edited. Rows after the edited one take the symbol's stored
                // comment, and the flag tells CanRefreshPropertySheetForComment to report a
                // refresh.
                if (cStartIndex != -1 && tagNamePropertyList.Contains(tagNameControl.Text))
                {
                    if (i > cStartIndex)
                    {
                        // In case any changes in comment column, we need to update all comments below which has same combination of property Tagname/Address for global data changes;
                        var symbol = this.symbolTable.GetSymbolFromTagName(tagNameControl.Text);
                        if (symbol != null)
                        {
                            commentControl.Text = symbol.GetComment();
                        }
                    }

                    this.canUpdatePropertySheetForComment = true;
                }

                tagNamePropertyList.Add(tagNameControl.Text);

                // When a symbol comes back it is marked used, and its comment replaces the row's
                // comment value.
                var sm = HelperFunctions.CheckAndAddNewSymbol(this.symbolTable, tagNameControl.Text, deviceAddressControl.Text, commentControl.Text, true);

                if (sm != null)
                {
                    this.symbolIdS1 = sm.GetSymbolId();
                    sm.SetIsUsed(true);

                    this.mapPropertyValue["Comment_" + i.ToString(System.Globalization.CultureInfo.InvariantCulture)] = sm.GetComment();
                }

                // Operand structs are built only when a handler is attached.
                if (this.GetSymbolRef != null)
                {
                    OperandStruct operandStruct = new OperandStruct();

                    // Before operand 0, one leading entry is added. That entry is either a
                    // constant operand holding the module type, which is also registered with the
                    // tag manager, or an empty operand. With a handler attached, the final list
                    // therefore has six entries, and entry 0 lines up with the element's operand
                    // 0.
                    if (i == 0)
                    {
                        if (this.isModuleTypeRequired)
                        {
                            OperandStruct moduleTypeOperandStruct = new OperandStruct();
                            this.tagManager.AddNewSymbol(this.symbolTableId, this.mapPropertyValue["ModuleType"].ToString(), string.Empty, this.mapPropertyValue["ModuleType"].ToString(), false, 1, EnumOperandFieldType.ConstantType);
                            moduleTypeOperandStruct.EnumOperandFieldType = EnumOperandFieldType.ConstantType;
                            moduleTypeOperandStruct.AllocationNumber = this.mapPropertyValue["ModuleType"].ToString();
                            this.symbolRefSource.Add(moduleTypeOperandStruct);
                        }
                        else
                        {
                            HelperFunctions.AddEmptyOperandStruct(ref this.symbolRefSource, this.commandID);
                        }
                    }

                    operandStruct = this.FillOperand(this.symbolIdS1, !this.s1IsSymbol, this.tagManager, this.symbolTableId);

                    // Both branches take the allocation number from the symbol table by tag name.
                    // An empty address also forces the Symbol field type.
                    if (deviceAddressControl.Text.Equals(string.Empty))
                    {
                        operandStruct.AllocationNumber = this.symbolTable.GetAllocationNumber(tagNameControl.Text);
                        operandStruct.EnumOperandFieldType = EnumOperandFieldType.Symbol;
                    }
                    else
                    {
                        operandStruct.AllocationNumber = this.symbolTable.GetAllocationNumber(tagNameControl.Text);
                    }

                    // Writes the resolved address back so the grid shows it.
                    this.mapPropertyValue["DeviceAddress_" + i.ToString(System.Globalization.CultureInfo.InvariantCulture)] = operandStruct.AllocationNumber;

                    this.symbolRefSource.Add(operandStruct);
                }
            }

            if (this.GetSymbolRef != null)
            {
                // Hands the rebuilt operand list, command ID and resolved data type to the
                // handler.
                this.GetSymbolRef(this.symbolRefSource, this.commandID, dataType);
            }

            return true;
        }

        /// <summary>
        /// Clears all five flags and then sets one. Index 0–3 selects its own slot; any other
        /// index, including a negative one, sets slot 4.
        /// </summary>
        public override void UpdateTagNameChangeFlag(int index, bool isTagSymbol)
        {
            this.InitializeIsSysbolValues(false);
            try
            {
                switch (index)
                {
                    case 0:
                        this.isSymbol[0] = isTagSymbol;
                        break;

                    case 1:
                        this.isSymbol[1] = isTagSymbol;
                        break;

                    case 2:
                        this.isSymbol[2] = isTagSymbol;
                        break;

                    case 3:
                        this.isSymbol[3] = isTagSymbol;
                        break;

                    default: this.isSymbol[4] = isTagSymbol;
                        break;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Reports the flag set in UpdateAddRungElement when a comment edit updated repeated tag
        /// names.
        /// </summary>
        public override bool CanRefreshPropertySheetForComment()
        {
            return this.canUpdatePropertySheetForComment;
        }

        void AddAndSelectModuleType()
        {
            // Note that we need to add modules according to the order in !! 'MODULE_TYPE_2' !!
            this.propertyInfo.ListOfRepeatResult.Add(Constant.ZeroTo4095);
            // Both ranges are always offered.
            this.propertyInfo.ListOfRepeatResult.Add(Constant.ZeroTo50000);
            // Setting this makes UpdateAddRungElement emit the module-type constant operand.
            this.isModuleTypeRequired = true;
            // Applies the module type stored in element operand 0, which brings the data-type list
            // in line with it.
            this.HandleModuleTypeChanged(GlobalFunctions.GetAllocationNumberFromOperand(this.RungElement.GetOperand(0)));
        }

        void InitializeIsSysbolValues(bool value)
        {
            for (int i = 0; i < 5; i++)
            {
                this.isSymbol[i] = value;
            }
        }

        /// <summary>
        /// Only a_isNumeric affects the result: it chooses NUMERIC or Symbol as the field type.
        /// Every other field of the returned struct is left at its default, and the caller fills in
        /// the allocation number.
        /// </summary>
        OperandStruct FillOperand(int symbolId, bool a_isNumeric, ITagProvider tagManager, int symbolTableID)
        {
            ISymbolTable symbolTable = tagManager.GetSymbolTable(symbolTableID);

            var OperandStruct = new OperandStruct();
            if (a_isNumeric)
            {
                OperandStruct.EnumOperandFieldType = EnumOperandFieldType.NUMERIC;
            }
            else
            {
                OperandStruct.EnumOperandFieldType = EnumOperandFieldType.Symbol;
            }

            return OperandStruct;
        }

        DevComponents.DotNetBar.Controls.TextBoxX GetTextBox(string textValue)
        {
            // Creates a new unattached control each call; it is used only to carry text into
            // GetTagOperand.
            return new DevComponents.DotNetBar.Controls.TextBoxX { Text = textValue };
        }

        bool IsDataTypeModuleTypeRequired()
        {
            // True for the PL3000 and the three SmartaxMPU PLC types, and for any type that IsFC6A
            // accepts. It decides whether the Module Type and Data Type rows and data-type
            // resolution apply to command 1239.
            return GlobalFunctions.PLCType == EnumPLCTypes.PL3000 || GlobalFunctions.PLCType == EnumPLCTypes.SmartaxMPU1 || GlobalFunctions.PLCType == EnumPLCTypes.SmartaxMPU2 || GlobalFunctions.PLCType == EnumPLCTypes.SmartaxMPU3 || GlobalFunctions.IsFC6A(GlobalFunctions.PLCType);
        }
    }
}
