/*
 * Builds the property sheet for a family of one-operand ladder instructions and commits it. The
 * layout and the commit rules are chosen from the numeric commandID.
 * InitPropertySheetGroupDisplayData must run before CreateProperties, because the category label
 * it stores is read back there. SetPropertyDefValuesAndControls loads starting values from the
 * rung element into mapPropertyValue and text box controls. UpdateAddRungElement validates the
 * edited values, registers symbols and passes an ordered list of OperandStruct entries, kept in
 * symbolRefSource, to GetSymbolRef. The sheet kinds are HSCRF/FRQRF group selection, EI/DI
 * interrupt check boxes, device operands with a data type, and device operands with an optional
 * bit count.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using WindLDR.ConfigurationManagement;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals.Enums;
using WindLDR.DataClasses;
using WindLDR.DialogManager;
using WindLDR.GlobalPropertySheetManager;
using WindLDR.GlobalPropertySheetManager.Controls;
using WindLDR.GlobalPropertySheetManager.GirdProperties;
using WindLDR.Globals;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Structures;
using WindLDR.Globals.PLCTypeDependentFunctionalities;

namespace PropertySheetManager.PropertyClassess
{
    /// <summary>
    /// This class contains all the functionality related to the Property sheet of the instructions accepting single input
    /// </summary>
    public class SingleInputProperty : LDRPropertySheetBase
    {
        #region Constructors

        /// <summary>
        /// Passes the element, tag provider, symbol table and program to the base together with the
        /// fixed value 1.
        /// </summary>
        public SingleInputProperty(IRungElement element, ITagProvider tagManagerProvider, ISymbolTable symbolTable, IProgram currentProgram)
            : base(element, tagManagerProvider, symbolTable, 1, currentProgram)
        {
        }



        #endregion

        #region Overridden functions

        public override void InitPropertySheetGroupDisplayData()
        {
            // Sets the label of category 0, which CreateProperties reads back as the tag row's
            // category for every ID IsParentRequired accepts. The three branches cover exactly
            // those fourteen IDs, so that lookup always finds a label. Other IDs add nothing.
            if (commandID == 1124L || commandID == 1125L || commandID == 1203L || commandID == 1204L || commandID == 1205L || commandID == 1206L || commandID == 1228L || commandID == 1229L || commandID == 1233L)
            {
                mapCategory.Add(0, XMLResourceManager.Default.GetMLString("S1_0", "S1"));
            }
            else if (commandID == 1190L || commandID == 1191L || commandID == 1198L)
            {
                mapCategory.Add(0, XMLResourceManager.Default.GetMLString("SD_0", "S/D"));
            }
            else if (commandID == 1200L || commandID == 1249L)
            {
                mapCategory.Add(0, XMLResourceManager.Default.GetMLString("D1_0", "D1"));
            }
        }


        public override void SetPropertyCount()
        {
            // Picks totalProperties from commandID, and any ID without a case gets 4.
            switch (commandID)
            {
                case 1250:
                case 1275:
                    totalProperties = 2;
                    break;
                case 1203:
                case 1204:
                case 1205:
                case 1206:
                    totalProperties = 7;
                    break;
                case 1234:
                case 1235:
                    // interrupt masking for DI
                    var suppovtedInterruptItemsForDI = WindLDR.Globals.PLCTypeDependentFunctionalities.PLCTypeDependentFunctionality.Instance.GetPropertiesForSupportedInterruptItemsForDIEI();
                    // For EI/DI the count follows the supported interrupt items, the same list
                    // from which CreateProperties adds one check box row per item.
                    totalProperties = suppovtedInterruptItemsForDI.Count;
                    break;
                case 1124:
                case 1125:
                case 1190:
                case 1191:
                case 1198:
                    totalProperties = 6;
                    break;
                case 1200:
                case 1228:
                case 1229:
                case 1233:
                case 1249:
                    totalProperties = 5;
                    break;
                default:
                    totalProperties = 4;
                    break;
            }
        }


        public override void CreateListOfInstructionDropDownItems()
        {
            // Fills the instruction drop-down with the IDs the user may switch to from the current
            // one. On FP0R_C32, 1198 and 1205/1206 are offered as well. IDs without a case make no
            // call.
            switch (commandID)
            {
                case 1005:
                case 1006:
                    SetDropDownInstructionItems(1005, 1006);
                    break;
                case 1007:
                case 1008:
                case 1009:
                case 1010:
                    SetDropDownInstructionItems(1007, 1008, 1009, 1010);
                    break;
                case 1124:
                case 1125:
                    SetDropDownInstructionItems(1124, 1125);
                    break;
                case 1190:
                case 1191:
                case 1198:
                    if (GlobalFunctions.PLCType == EnumPLCTypes.FP0R_C32)
                        SetDropDownInstructionItems(1190, 1191, 1198);
                    else
                        SetDropDownInstructionItems(1190, 1191);
                    break;
                case 1200:
                    SetDropDownInstructionItems(1200);
                    break;
                case 1228:
                case 1229:
                    SetDropDownInstructionItems(1228, 1229);
                    break;
                case 1231:
                    SetDropDownInstructionItems(1231);
                    break;
                case 1233:
                    SetDropDownInstructionItems(1233);
                    break;
                case 1249:
                    SetDropDownInstructionItems(1249);
                    break;
                case 1203:
                case 1204:
                case 1205:
                case 1206:
                    if (GlobalFunctions.PLCType == EnumPLCTypes.FP0R_C32)
                        SetDropDownInstructionItems(1204, 1203, 1205, 1206);
                    else
                        SetDropDownInstructionItems(1204, 1203);
                    break;
                case 1250:
                case 1275:
                    // Only instructions the PLC type supports are offered, and when neither is
                    // supported no list is set.
                    List<int> supportedInstructions = new List<int>();
                    if (PLCTypeDependentInstructionUtility.SupportsInstruction(1250))
                    {
                        supportedInstructions.Add(1250);
                    }
                    if (PLCTypeDependentInstructionUtility.SupportsInstruction(1275))
                    {
                        supportedInstructions.Add(1275);
                    }

                    if (supportedInstructions.Count > 0)
                    {
                        int[] instructions = supportedInstructions.ToArray();
                        SetDropDownInstructionItems(instructions);
                    }
                    break;
                case 1234:
                case 1235:
                    SetDropDownInstructionItems(1234, 1235);
                    break;
            }
        }


        public override void CreateProperties()
        {
            // Category order starts as basic settings then interrupt, and the HSCRF/FRQRF branch
            // below replaces it with basic settings then device settings.
            SetCategoryDisplayOrder(2, new List<string>() { categoryBasicSetting, categoryInterrupt });
            AddInstTypeProperty();
            // The data type row and the format number row exclude each other, because
            // IsNumberFormat is tested only when CanAddDataTypeProperty returns false.
            if (CanAddDataTypeProperty())
                AddProperty("DataType", "DATATYPE_1", "Data Type", typeof(DataTypeDropDownList));
            else if (IsNumberFormat())
            {
                AddProperty("FormatNumber", "IDS_FORMAT_NUMBER_01", "Format Number", typeof(RepeatResultDropDown));
            }

            if (IsHSCRFandFRQRFInstruction())
            {
                SetCategoryDisplayOrder(2, new List<string>() { categoryBasicSetting, catetgoryDeviceSetting });
                // S1 is a drop-down. The group texts it can offer ("Group 1", "Group 2"…) are
                // written into propertyInfo.ListOfRepeatResult by UpdateGroupItems.
                propertyInfo.Properties.Add(AddProperty("S1", catetgoryDeviceSetting, "S1_0", "S1", typeof(RepeatResultDropDown)));
            }
            else if (IsEIandDIInstruction())
            {
                // Adds one boolean row per supported interrupt item. Item3 becomes the property
                // name, the same key the load and commit steps use in mapPropertyValue.
                var supportedInterruptItemsForDIEI = PLCTypeDependentFunctionality.Instance.GetPropertiesForSupportedInterruptItemsForDIEI();
                foreach (var iItem in supportedInterruptItemsForDIEI)
                {
                    var stInterruptItem = iItem.Value;
                    var property = AddProperty(stInterruptItem.Item3, typeof(bool), categoryInterrupt, stInterruptItem.Item2);
                    propertyInfo.Properties.Add(property);
                }
            }
            else
            {
                // Builds a single operand column with index 0. The names TagName_0,
                // DeviceAddress_0 and Comment_0 built here are the keys
                // SetPropertyDefValuesAndControls and UpdateAddRungElement use.
                int i = 0;
                if (IsParentRequired())
                {
                    string category = string.Empty;
                    mapCategory.TryGetValue(i, out category);

                    // The tag name row is the parent, and the device address and comment rows are
                    // its children under the same category.
                    LDRExpandedProperty newExpandedProperty = new LDRExpandedProperty(propertyInfo);

                    string name = "TagName_" + i.ToString();
                    GridProperty parentProperty = AddTagNameAsParentProperty(name, category, newExpandedProperty, typeof(PropertySheetManager.Control.LDRTextBoxWithButton), catetgoryDeviceSetting);
                    newExpandedProperty.AddParentProperty(parentProperty);

                    name = "DeviceAddress_" + i.ToString();
                    newExpandedProperty.AddChildProperty(AddDeviceAddressProperty(name, category));

                    name = "Comment_" + i.ToString();
                    newExpandedProperty.AddChildProperty(AddCommentProperty(name, category));
                }
                else
                {

                    LDRExpandedProperty newExpandedProperty = new LDRExpandedProperty(propertyInfo);

                    string name = "TagName_" + i.ToString();
                    // Other kinds put the rows under the Device category and pass the extra true
                    // flag to the tag row.
                    GridProperty parentProperty = AddTagNameAsParentProperty(name, Device, newExpandedProperty, typeof(PropertySheetManager.Control.LDRTextBoxWithButton), catetgoryDeviceSetting, true);
                    newExpandedProperty.AddParentProperty(parentProperty);

                    name = "DeviceAddress_" + i.ToString();
                    newExpandedProperty.AddChildProperty(AddDeviceAddressProperty(name, Device));

                    name = "Comment_" + i.ToString();
                    // 1231 is the only kind that passes the extra flag to its comment row as well.
                    if (commandID == 1231)
                        newExpandedProperty.AddChildProperty(AddCommentProperty(name, Device, true));
                    else
                        newExpandedProperty.AddChildProperty(AddCommentProperty(name, Device));
                }
            }


            // 1203–1206 get a Bits text box row after the device rows.
            if (CanAddBitNumbers())
                AddBitCountTextBoxProperty();
        }


        public override void SetPropertyDefValuesAndControls()
        {
            string name, deviceName = string.Empty;

            // Each helper fills its row's choices and selects the stored value, under the same
            // tests CreateProperties used to add those rows.
            if (CanAddDataTypeProperty())
                AddAndSelectDataTypeItem();
            if (IsNumberFormat())
                AddAndSelectNumberFormat();
            if (IsHSCRFandFRQRFInstruction())
                AddAndSelectGroupItem();
            else if (IsEIandDIInstruction())
            {
                // The stored mask is the allocation number text of operand 1, read as a decimal
                // number; an empty text means no item is set. A non-numeric text would make
                // int.Parse throw.
                int interruptItems = 0;
                if(!RungElement.GetOperand(1).AllocationNumber.Equals(string.Empty))
                    interruptItems = int.Parse(RungElement.GetOperand(1).AllocationNumber);
                var supportedInterruptItemsForDIEI = PLCTypeDependentFunctionality.Instance.GetPropertiesForSupportedInterruptItemsForDIEI();
                // Each non-CPU-error item takes the next bit position 1, 2, 3… in dictionary key
                // order, unless its Item1 names a position. Position p maps to
                // interruptBitMasks[p-1], so positions 1–6 give 1, 2, 4, 8, 32 and 64, which
                // leaves 16 for the CPU error item.
                uint by = 1;
                uint[] interruptBitMasks = new uint[] { 1u, 2u, 4u, 8u, 32u, 64u };
                foreach (var key in supportedInterruptItemsForDIEI.Keys)
                {
                    if (key != EnumInterruptItemsForDIEI.CPUErrorInterruptMask)
                    {
                        // by advances for every non-CPU item even when Item1 overrides the
                        // position, so the order-based positions of the other items do not shift.
                        uint shift = by++;

                        // 設定ファイル内でEI/DI(x)命令の割り込み対象箇所が指定されている場合はそこに追加する
                        uint item1;
                        if (!string.IsNullOrEmpty(supportedInterruptItemsForDIEI[key].Item1) && uint.TryParse(supportedInterruptItemsForDIEI[key].Item1, out item1))
                        {
                            shift = item1;
                        }

                        // Positions above 6 get no value. A position of 0 makes shift - 1 wrap
                        // around as uint to its maximum, so that item is skipped too.
                        if (shift - 1 < interruptBitMasks.Length)
                        {
                            // Example: with items at positions 1 and 2 and a stored value of 17,
                            // the first item is checked (17 & 1 = 1) and the second is cleared (17
                            // & 2 = 0).
                            if ((interruptItems & interruptBitMasks[shift - 1]) != 0)
                                mapPropertyValue[supportedInterruptItemsForDIEI[key].Item3] = true;
                            else
                                mapPropertyValue[supportedInterruptItemsForDIEI[key].Item3] = false;
                        }
                    }
                }
                // The CPU error item always reads bit 16, whatever its Item1 holds; with 17 it is
                // checked.
                if (supportedInterruptItemsForDIEI.ContainsKey(EnumInterruptItemsForDIEI.CPUErrorInterruptMask))
                {
                    if ((interruptItems & 16) != 0)
                        mapPropertyValue[supportedInterruptItemsForDIEI[EnumInterruptItemsForDIEI.CPUErrorInterruptMask].Item3] = true;
                    else
                        mapPropertyValue[supportedInterruptItemsForDIEI[EnumInterruptItemsForDIEI.CPUErrorInterruptMask].Item3] = false;
                }
            }
            else
            {
                // Creates a device address, a tag name and a comment text box for each editable
                // operand column, then stores the column's controls in mapColControls under its
                // index.
                for (int i = 0; i < noOfEditableOperands; i++)
                {
                    List<System.Windows.Forms.Control> controlList = new List<System.Windows.Forms.Control>();
                    name = "DeviceAddress_" + i.ToString();
                    deviceName = GetAllocationNumber();
                    // An address starting with U and longer than one character is shown as empty.
                    if (deviceName.Length > 1 && deviceName.Substring(0, 1).Equals("U"))
                        deviceName = string.Empty;
                    CreateTextBoxControlAndSetPropertyValue(name, deviceName, controlList);

                    string tag = SymbolTable.GetTagName(GetAllocationNumber());

                    name = "TagName_" + i.ToString();
                    // With no tag registered for the address, the address itself is shown as the
                    // tag.
                    tag = tag == string.Empty ? deviceName : tag;
                    CreateTextBoxControlAndSetPropertyValue(name, tag, controlList);

                    // The comment is looked up by the tag text just stored, so with no tag it is
                    // the comment of the address.
                    string comment = symbolTable.GetComment(mapPropertyValue[name].ToString());

                    name = "Comment_" + i.ToString();
                    CreateTextBoxControlAndSetPropertyValue(name, comment, controlList);

                    mapColControls.Add(i, controlList);
                }

                // The bit count is read from operand 2.
                if (CanAddBitNumbers())
                    mapPropertyValue["bits"] = RungElement.GetOperand(2).AllocationNumber;
            }
        }

        /// <summary>
        /// Gets the allocation number of the device operand.
        /// If the Device allocation number is U (example: U0) then it makes the device as empty
        /// </summary>
        /// <returns></returns>
        string GetAllocationNumber()
        {
            // The device sits in operand 1 for the fourteen IDs listed here, the same set
            // IsParentRequired accepts. All other IDs read it from operand 0 through
            // GetAllocationNumberFromOperand. For example, "U0" becomes empty, while a lone "U"
            // (length 1) is kept.
            string allocationNumber = string.Empty;

            if (commandID == 1124 ||
                commandID == 1125 ||
                commandID == 1190 ||
                commandID == 1191 ||
                commandID == 1198 ||
                commandID == 1200 ||
                commandID == 1203 ||
                commandID == 1204 ||
                commandID == 1205 ||
                commandID == 1206 ||
                commandID == 1228 ||
                commandID == 1229 ||
                commandID == 1233 ||
                commandID == 1249
            )
            {
                allocationNumber = RungElement.GetOperand(1).AllocationNumber;

                // validation for 'U' detected, then make that device address property empty
                if (allocationNumber.Length > 1 && allocationNumber.Substring(0, 1).Equals("U"))
                {
                    allocationNumber = string.Empty;
                }
            }
            else
            {
                allocationNumber = GlobalFunctions.GetAllocationNumberFromOperand(RungElement.GetOperand(0));

                // validation for 'U' detected, then make that device address property empty
                if (allocationNumber.Length > 1 && allocationNumber.Substring(0, 1).Equals("U"))
                {
                    allocationNumber = string.Empty;
                }
            }
            return allocationNumber;
        }


        /// <summary>
        /// Commits the sheet. It returns false when validation fails or when no interrupt item is
        /// checked, and otherwise returns true after handing the operands to GetSymbolRef if a
        /// handler is set. The branches follow the same tests as CreateProperties: HSCRF/FRQRF,
        /// EI/DI, data type kinds, plain single-input kinds, and the rest, which are 1203–1206 and
        /// any unlisted ID.
        /// </summary>
        public override bool UpdateAddRungElement(int propertyNumber)
        {
            try
            {
                // symbolRefSource is rebuilt on every commit, and each branch adds its entries in
                // a fixed order before passing the list on.
                symbolRefSource.Clear();
                if (IsHSCRFandFRQRFInstruction())
                {
                    OperandStruct operandStruct = new OperandStruct();
                    // The kind comes from the Type text rather than the current commandID, so a
                    // switch made in the drop-down takes effect here. 1309 and 1314 select the
                    // group list the same way UpdateGroupItems does.
                    int instType = mapPropertyValue["Type"].ToString().Contains("HSCRF") ? 1309 : 1314;
                    UpdateGroupItems();

                    // Takes the last character of the S1 text, so "Group 2" gives "2".
                    // GetSelectedGroupNo replaces it with the lowest selectable group when it is
                    // not a number or lies outside the range, and S1 is rewritten as "Group n".
                    var s1 = GetSingleCharacterFromString(mapPropertyValue["S1"].ToString(), mapPropertyValue["S1"].ToString().Length);
                    var groupNoString = GetSelectedGroupNo(s1, instType);
                    mapPropertyValue["S1"] = string.Format("{0} {1}", XMLResourceManager.Default.GetMLString("IDS_GROUP", "Group"), groupNoString);

                    // The group number is registered in the symbol table even when no GetSymbolRef
                    // handler is set.
                    tagManager.GetSymbolTable(symbolTableId).CheckAndAdd(groupNoString);

                    if (GetSymbolRef != null)
                    {
                        // commandID is rewritten to match the Type selection, 1250 for HSCRF and
                        // otherwise 1275, so the handler receives the newly chosen instruction.
                        if (mapPropertyValue["Type"].ToString().Contains("HSCRF"))
                            commandID = 1250;
                        else
                            commandID = 1275;

                        // A single constant entry holding the group number is sent.
                        operandStruct = new OperandStruct(EnumOperandFieldType.ConstantType, false, groupNoString);
                        symbolRefSource.Add(operandStruct);
                        GetSymbolRef(symbolRefSource, commandID, EnumDataTypes.UnUsed);
                    }
                }
                else if (IsEIandDIInstruction())
                {
                    // Rebuilds the mask from the check boxes with the same position rules
                    // SetPropertyDefValuesAndControls uses to read it, so the two steps agree on
                    // each bit. Example: the item at position 1 plus CPU error gives 1 + 16 = 17.
                    var interruptItems = 0;

                    var supportedInterruptItemsForDIEI = PLCTypeDependentFunctionality.Instance.GetPropertiesForSupportedInterruptItemsForDIEI();

                    uint by = 1;
                    uint[] interruptBitMasks = new uint[] { 1u, 2u, 4u, 8u, 32u, 64u };
                    foreach (var key in supportedInterruptItemsForDIEI.Keys)
                    {
                        if (key != EnumInterruptItemsForDIEI.CPUErrorInterruptMask)
                        {
                            uint shift = by++;

                            // 設定ファイル内でEI/DI(x)命令の割り込み対象箇所が指定されている場合はそこに追加する
                            uint item1;
                            if (!string.IsNullOrEmpty(supportedInterruptItemsForDIEI[key].Item1) && uint.TryParse(supportedInterruptItemsForDIEI[key].Item1, out item1))
                            {
                                shift = item1;
                            }

                            // The cast to bool relies on the row holding a bool, as
                            // SetPropertyDefValuesAndControls stores it.
                            if (shift - 1 < interruptBitMasks.Length && (bool)mapPropertyValue[supportedInterruptItemsForDIEI[key].Item3])
                                interruptItems += (int)interruptBitMasks[shift - 1];
                        }
                    }
                    if (supportedInterruptItemsForDIEI.ContainsKey(EnumInterruptItemsForDIEI.CPUErrorInterruptMask)
                        && (bool)mapPropertyValue[supportedInterruptItemsForDIEI[EnumInterruptItemsForDIEI.CPUErrorInterruptMask].Item3])
                    {
                        interruptItems += 16;
                    }

                    // The mask number is registered as a symbol before the zero check.
                    symbolTable.CheckAndAdd(interruptItems.ToString());
                    // A zero mask is refused with a message and a false result, and no operands
                    // are sent.
                    if (interruptItems > 0)
                    {
                        if (GetSymbolRef != null)
                        {
                            // The empty entry comes first, then the mask as a constant.
                            HelperFunctions.AddEmptyOperandStruct(ref symbolRefSource, commandID);
                            OperandStruct operandStruct = new OperandStruct(EnumOperandFieldType.ConstantType, false, interruptItems.ToString());
                            symbolRefSource.Add(operandStruct);
                            GetSymbolRef(symbolRefSource, commandID, EnumDataTypes.UnUsed);
                        }
                    }
                    else
                    {
                        MessageBox.Show(XMLResourceManager.Default.GetMLString("IDS_ValterenFASMessage_007", "No interrupt mask"),
                            XMLResourceManager.Default.GetMLString("IDS_Error", "Error"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return false;
                    }
                }
                else
                {
                    // The three controls of column 0 are fetched by name and cast to TextBoxX;
                    // they hold what the user typed.
                    TextBoxX deviceAddressControl;
                    TextBoxX tagNameControl;
                    TextBoxX deviceCommentControl;
                    // dataType stays UnUsed for every ID the switch below does not name.
                    EnumDataTypes dataType = EnumDataTypes.UnUsed;

                    int i = 0;
                    tagNameControl = (TextBoxX)GetControlForName(i, "TagName_" + i);
                    deviceAddressControl = (TextBoxX)GetControlForName(i, "DeviceAddress_" + i);
                    deviceCommentControl = (TextBoxX)GetControlForName(i, "Comment_" + i);
                    string comment = deviceCommentControl.Text;

                    // 1124 and 1125 always use Word.
                    switch (commandID)
                    {
                        case 1190:
                        case 1191:
                        case 1198:
                        case 1203:
                        case 1204:
                        case 1205:
                        case 1206:
                            // The sheet shows these kinds no Data Type row (CanAddDataTypeProperty): the type the instruction holds.
                            dataType = mapPropertyValue["DataType"] == null ? RungElement.DataType : DataTypeHelperFunctions.GetDataType(mapPropertyValue["DataType"].ToString());
                            break;
                        case 1124:
                        case 1125:
                            dataType = EnumDataTypes.Word;
                            break;
                    }

                    if (IsSingleInputWithDataType())
                    {
                        // An empty format number is stored as "0" before validation and before it
                        // is sent.
                        if (IsNumberFormat() && mapPropertyValue["FormatNumber"].ToString().Equals(string.Empty))
                            mapPropertyValue["FormatNumber"] = "0";
                        // A failed validation returns false before any symbol is touched.
                        if (!InstructionValidator.ValidateSingleInputOperand(tagNameControl, dataType, deviceAddressControl.Text, symbolTable, commandID))
                            return false;

                        // Create an operand for this field
                        string allocationNumber = deviceAddressControl.Text;
                        // The operand position passed is i + 1, which is 1 for the single column.
                        TagOperand operand = HelperFunctions.GetTagOperand(commandID, dataType, symbolTable, i + 1, allocationNumber, false, -1, tagNameControl);
                        EnumOperandTypes operandType = GlobalFunctions.GetOperandType(allocationNumber);

                        // Check if bit/word timer/counter type and convert accordingly if ConfigurationManager says so
                        if (operandType == EnumOperandTypes.BitTimerCounter || operandType == EnumOperandTypes.WordTimerCounter)
                        {
                            if (!(allocationNumber.Length > 1 && allocationNumber.Substring(0, 1) == "U"))
                            {
                                EnumOperandTypes correctType = ((IConfigurationManager)ConfigurationManager.Instance).GetValidTimerCounterType(commandID.ToString(), (i + 2).ToString(), dataType, operandType);
                                if (GlobalFunctions.GetTimerCounterType(allocationNumber) != correctType)
                                {
                                    string prefix = GlobalFunctions.GetOperandTypePrefix(correctType);
                                    int itemNo = GlobalFunctions.GetAllocationNumberValue(allocationNumber);
                                    allocationNumber = GlobalFunctions.ConvertStringIntoAllocationNumberFormat(prefix + itemNo.ToString());
                                    operand.AllocationNumber = tagNameControl.Text = deviceAddressControl.Text = allocationNumber;

                                    mapPropertyValue["DeviceAddress_" + i] = operand.AllocationNumber;
                                    mapPropertyValue["TagName_" + i] = tagNameControl.Text;
                                }
                            }
                        }

                        HelperFunctions.RemoveSymbolReferences(symbolTable, symbolRefSource);
                        // Uses the address text box, which may have just been rewritten above.
                        ISymbol symbol = HelperFunctions.CheckAndAddNewSymbol(symbolTable, tagNameControl.Text, deviceAddressControl.Text, comment, true);
                        if (symbol != null)
                            symbol.SetIsUsed(true);

                        if (GetSymbolRef != null)
                        {
                            // Number format kinds put the format number, as a constant entry,
                            // ahead of the device entry, but only when a symbol came back. Other
                            // kinds put AddEmptyOperandStruct's entry there instead.
                            if (IsNumberFormat())
                            {
                                if (symbol != null)
                                {
                                    OperandStruct operandStruct = new OperandStruct(EnumOperandFieldType.ConstantType, false, mapPropertyValue["FormatNumber"].ToString());
                                    symbolRefSource.Add(operandStruct);
                                    tagManager.AddNewSymbol(symbol.GetSymbolId(), mapPropertyValue["FormatNumber"].ToString(), string.Empty, mapPropertyValue["FormatNumber"].ToString(), true, 2, EnumOperandFieldType.ConstantType);
                                }
                            }
                            else
                                HelperFunctions.AddEmptyOperandStruct(ref symbolRefSource, commandID);
                            OperandStruct newOperandStruct = new OperandStruct();

                            // The field type follows isTagSymbol. An empty address means the
                            // operand was given only by tag name, so its address is taken from the
                            // symbol table and the entry is forced to Device.
                            if (!isTagSymbol)
                                newOperandStruct.EnumOperandFieldType = EnumOperandFieldType.ConstantType;
                            else
                                newOperandStruct.EnumOperandFieldType = EnumOperandFieldType.Device;

                            if (deviceAddressControl.Text.Trim().Equals(string.Empty))
                            {
                                newOperandStruct.AllocationNumber = symbolTable.GetAllocationNumber(tagNameControl.Text.Trim());
                                newOperandStruct.EnumOperandFieldType = EnumOperandFieldType.Device;
                            }
                            else
                                newOperandStruct.AllocationNumber = deviceAddressControl.Text.Trim();
                            symbolRefSource.Add(newOperandStruct);
                            GetSymbolRef(symbolRefSource, commandID, dataType);
                        }
                    }
                    else if (IsSingleInputInstruction())
                    {
                        if (symbolTable == null)
                        {
                            throw new NullReferenceException();
                        }

                        // These kinds validate with UnUsed, the value dataType already holds for
                        // their IDs.
                        if (!InstructionValidator.ValidateSingleInputOperand(tagNameControl, EnumDataTypes.UnUsed, deviceAddressControl.Text, symbolTable, commandID))
                            return false;

                        HelperFunctions.RemoveSymbolReferences(symbolTable, symbolRefSource);

                        // Non-tag input is registered as a constant whose name and value are both
                        // the typed address.
                        if (!isTagSymbol)
                        {
                            tagManager.AddNewSymbol(symbolTable.SymbolTableID, deviceAddressControl.Text.ToString(), string.Empty, deviceAddressControl.Text.ToString(), true, (byte)2, EnumOperandFieldType.ConstantType);
                        }
                        else
                        {
                            ISymbol symbol = HelperFunctions.CheckAndAddNewSymbol(symbolTable, tagNameControl.Text, deviceAddressControl.Text, comment, true);
                            if (symbol != null)
                            {
                                symbol.GetSymbolId();
                                symbol.SetIsUsed(true);
                            }
                        }

                        if (GetSymbolRef != null)
                        {
                            // Same entry layout as above: the empty entry first, then the device
                            // entry, which is set to Device when only a tag name was given.
                            HelperFunctions.AddEmptyOperandStruct(ref symbolRefSource, commandID);
                            OperandStruct op = new OperandStruct();

                            if (isTagSymbol)
                                op.EnumOperandFieldType = EnumOperandFieldType.Device;
                            else
                                op.EnumOperandFieldType = EnumOperandFieldType.ConstantType;

                            if (deviceAddressControl.Text.Trim().Equals(string.Empty))
                            {
                                op.AllocationNumber = symbolTable.GetAllocationNumber(tagNameControl.Text.Trim());
                                op.EnumOperandFieldType = EnumOperandFieldType.Device;
                            }
                            else
                                op.AllocationNumber = deviceAddressControl.Text.Trim();

                            symbolRefSource.Add(op);

                            GetSymbolRef(symbolRefSource, commandID, EnumDataTypes.UnUsed);
                        }
                    }
                    else
                    {
                        // Tag checks run only when a tag name is typed.
                        if (!string.IsNullOrEmpty(tagNameControl.Text))
                        {
                            if (!HelperFunctions.CheckForBlankOperand(tagNameControl))
                                return false;

                            if (!HelperFunctions.CheckforUnregisteredTags(symbolTable, tagNameControl))
                                return false;
                        }

                        if (commandID == 1203 || commandID == 1204 || commandID == 1205 || commandID == 1206)
                        {
                            // A non-empty bit count must parse as an int and is then validated
                            // together with the device operand; an empty count skips this block.
                            if (mapPropertyValue["bits"].ToString().Length > 0)
                            {
                                TextBoxX bitsOperand = new TextBoxX();
                                bitsOperand.Text = mapPropertyValue["bits"].ToString();
                                int result = 0;
                                if (!int.TryParse(bitsOperand.Text, out result))
                                {
                                    MessageBox.Show(XMLResourceManager.Default.GetMLString("IDS_InvalidData", "Invalid Data"),
                                        XMLResourceManager.Default.GetMLString("IDS_ERROR", "Error"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    return false;
                                }
                                TagOperand opr1 = HelperFunctions.GetTagOperand(commandID, dataType, symbolTable, 1, deviceAddressControl.Text, false, 0, deviceAddressControl);
                                TagOperand opr2 = new TagOperand((int)EnumOperandFieldType.ConstantType, bitsOperand.Text, false, 0, bitsOperand);
                                if (!HelperFunctions.ValidateOperands(instructionName, commandID.ToString(), dataType, opr1, opr2))
                                    return false;
                            }
                        }

                        string deviceText = deviceAddressControl.Text;
                        TagOperand operand = HelperFunctions.GetTagOperand(commandID, dataType, symbolTable, i + 1, deviceText, false, -1, tagNameControl);
                        TagOperand operand1 = null;
                        if (CanAddBitNumbers())
                        {
                            operand1 = new TagOperand((int)EnumOperandFieldType.ConstantType, mapPropertyValue["bits"].ToString(), false, 0, null);
                            if (!HelperFunctions.ValidateOperands(instructionName, commandID.ToString(), dataType, operand, operand1))
                                return false;
                        }

                        if (i == 0)
                            HelperFunctions.RemoveSymbolReferences(symbolTable, symbolRefSource);

                        // With no address typed, the address that is registered and sent comes
                        // from the tag's symbol table entry.
                        if (deviceText.Equals(string.Empty))
                            deviceText = symbolTable.GetAllocationNumber(tagNameControl.Text.Trim());

                        if (!isTagSymbol)
                        {
                            // Non-tag input is registered as a constant named by the tag text with
                            // the address as its value.
                            tagManager.AddNewSymbol(-1, tagNameControl.Text, string.Empty, deviceText, true, (byte)2, EnumOperandFieldType.ConstantType);
                        }
                        else
                        {
                            ISymbol symbol = HelperFunctions.CheckAndAddNewSymbol(symbolTable, tagNameControl.Text, deviceText, comment, true);
                            if (symbol != null)
                            {
                                symbol.GetSymbolId();
                                symbol.SetIsUsed(true);
                                symbol.SetComment(comment);
                            }
                        }

                        if (GetSymbolRef != null)
                        {
                            if (i == 0)
                                HelperFunctions.AddEmptyOperandStruct(ref symbolRefSource, commandID);
                            // These instructions have an extra empty operand before the device, so
                            // the device and bit count land in their expected slots. This must use
                            // the same condition as the bit count block below. ROTLC/ROTRC too on every
                            // type, as their dialog (BitShiftRotateInstructionDialog) writes them.
                            if (commandID == 1203 || commandID == 1204
                                || commandID == 1206 || commandID == 1205)
                                symbolRefSource.Add(new OperandStruct());

                            OperandStruct op = new OperandStruct();

                            if (isTagSymbol)
                                op.EnumOperandFieldType = EnumOperandFieldType.Device;
                            else
                                op.EnumOperandFieldType = EnumOperandFieldType.ConstantType;

                            // A U address is always sent as Device, whatever isTagSymbol says.
                            if (deviceText.Length > 1 && deviceText.Substring(0, 1) == "U")
                            {
                                op.EnumOperandFieldType = EnumOperandFieldType.Device;
                            }
                            op.AllocationNumber = deviceText;
                            symbolRefSource.Add(op);

                            if (CanAddBitNumbers())
                            {
                                op = new OperandStruct();
                                op.EnumOperandFieldType = EnumOperandFieldType.ConstantType;
                                // The bit count is written only when the instruction has the extra
                                // slot.
                                if (commandID == 1203 || commandID == 1204
                                    || commandID == 1206 || commandID == 1205)
                                {
                                    // The bit count is registered as a constant symbol in the
                                    // current table and sent as the last entry.
                                    tagManager.AddNewSymbol(symbolTableId, mapPropertyValue["bits"].ToString().Trim(), string.Empty, mapPropertyValue["bits"].ToString(), true, 2, EnumOperandFieldType.ConstantType);
                                    op.AllocationNumber = mapPropertyValue["bits"].ToString();
                                    symbolRefSource.Add(op);
                                }
                            }
                            GetSymbolRef(symbolRefSource, commandID, dataType);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            return true;
        }

        public override void HandleInstructionNameChanged(string selectedDataType)
        {
            // Kinds that carry a data type refresh and reselect the data type list when the
            // instruction changes.
            switch (commandID)
            {
                case 1190:
                case 1191:
                case 1198:
                case 1203:
                case 1204:
                case 1205:
                case 1206:
                    AddAndSelectDataTypeItem();
                    break;
            }
        }

        public override void HandleDataTypeChanged(string propertyValue)
        {
            // Only the five data type kinds write the chosen type back to RungElement.DataType,
            // and other kinds ignore the change here.
            if (IsSingleInputWithDataType())
                RungElement.DataType = DataTypeHelperFunctions.GetDataType(propertyValue);
        }
        #endregion

        #region Functions
        /// <summary>
        /// determines whether to add Bit Count property for the particular instruction.
        /// </summary>
        /// <returns></returns>
        private bool CanAddBitNumbers()
        {
            // The same four IDs receive the extra empty slot and the bit count entry in
            // UpdateAddRungElement.
            return (commandID == 1203 ||
                commandID == 1204 ||
                commandID == 1205 ||
                commandID == 1206
                );
        }


        /// <summary>
        /// getting the list of selectable groups and selecting the current group
        /// </summary>
        private void AddAndSelectGroupItem()
        {
            // Refreshes the group list, then selects "Group n", where n is operand 0's allocation
            // number as corrected by GetSelectedGroupNo.
            UpdateGroupItems();
            string group = XMLResourceManager.Default.GetMLString("IDS_GROUP", "Group");
            var instType = commandID == 1250 ? 1309 : 1314;
            var s1 = GlobalFunctions.GetAllocationNumberFromOperand(RungElement.GetOperand(0));
            string groupText = string.Format("{0} {1}", group, GetSelectedGroupNo(s1, instType));
            mapPropertyValue["S1"] = groupText;
        }

        public void UpdateGroupItems()
        {
            // The list is cleared first, so repeated calls do not duplicate entries.
            propertyInfo.ListOfRepeatResult.Clear();
            string groupText = XMLResourceManager.Default.GetMLString("IDS_GROUP", "Group");
            var instType = commandID == 1250 ? 1309 : 1314;

            var selectableGroups = PLCTypeDependentFunctionality.Instance.GetSelectableGroupsForHSCRForFRQRF(instType);
            foreach (var selectableGroup in selectableGroups)
            {
                propertyInfo.ListOfRepeatResult.Add(string.Format("{0} {1}", groupText, selectableGroup));
            }
        }

        public string GetSelectedGroupNo(string S1AllocationNo, int coilType)
        {
            // Corrects a group number. An empty selectable list gives "1". An empty or non-numeric
            // input, or a number outside the min–max range, gives the lowest group, and any other
            // value is returned as given. With groups {1, 2, 3}, "5" gives "1" and "2" gives "2".
            var groupNo = S1AllocationNo;
            var selectableGroups = PLCTypeDependentFunctionality.Instance.GetSelectableGroupsForHSCRForFRQRF(coilType);
            if (selectableGroups.Count == 0)
            {
                groupNo = "1";
            }
            else
            {
                int checkInt;
                if (string.IsNullOrEmpty(groupNo) || !int.TryParse(groupNo, out checkInt))
                {
                    groupNo = selectableGroups.Min().ToString();
                }
                else
                {
                    if (checkInt < selectableGroups.Min() || selectableGroups.Max() < checkInt)
                    {
                        groupNo = selectableGroups.Min().ToString();
                    }
                }
            }
            return groupNo;
        }
        /// <summary>
        /// Used to add Bits Count Text Box
        /// </summary>
        public void AddBitCountTextBoxProperty()
        {

            // The Bits row is a text box in the device settings category, read back through the
            // "bits" key.
            propertyInfo.Properties.Add(AddProperty("bits", catetgoryDeviceSetting, "BITS_0", "Bits", typeof(TextBoxControl)));

        }

        /// <summary>
        /// This function identifies single input instruction
        /// </summary>
        /// <returns></returns>
        public bool IsSingleInputInstruction()
        {
            // These kinds carry no data type and are committed through the plain single-input
            // branch.
            switch (commandID)
            {
                case 1005:
                case 1006:
                case 1007:
                case 1008:
                case 1009:
                case 1010:
                case 1200:
                case 1228:
                case 1229:
                case 1231:
                case 1233:
                case 1249:
                    return true;
            }
            return false;
        }

        /// <summary>
        /// This function identifies single input instruction with Data Type
        /// </summary>
        /// <returns></returns>
        public bool IsSingleInputWithDataType()
        {
            // These kinds are committed with a data type; 1124 and 1125 among them also take a
            // format number.
            switch (commandID)
            {
                case 1124:
                case 1125:
                case 1190:
                case 1191:
                case 1198:
                    return true;
            }
            return false;
        }

        /// <summary>INC, DEC and NEG (no dialog) take their data type in the sheet's Data Type row (HandleDataTypeChanged).</summary>
        public override bool CanAddDataTypeProperty()
        {
            return commandID == 1190 || commandID == 1191 || commandID == 1198 || base.CanAddDataTypeProperty();
        }
        /// <summary>
        /// This function identifies FT1A controllers other than the FT1A-12 type
        /// </summary>
        /// <returns></returns>
        public bool IsFT1AController_ExceptFT1A_12()
        {
            // True only for the three FT1A types listed.
            if (GlobalFunctions.PLCType == EnumPLCTypes.FT1A_24_AC
                || GlobalFunctions.PLCType == EnumPLCTypes.FT1A_24_DC
                || GlobalFunctions.PLCType == EnumPLCTypes.FT1A24RA)
                return true;
            return false;
        }

        /// <summary>
        /// This function identifies HSCRF and FRQRF instructions
        /// </summary>
        /// <returns></returns>
        public bool IsHSCRFandFRQRFInstruction()
        {
            switch (commandID)
            {
                case 1250:
                case 1275:
                    return true;
            }
            return false;
        }

        /// <summary>
        /// This function identifies EI and DI instructions
        /// </summary>
        /// <returns></returns>
        public bool IsEIandDIInstruction()
        {
            switch (commandID)
            {
                case 1234:
                case 1235:
                    return true;
            }
            return false;
        }

        /// <summary>
        /// This function returns the character at the given position as text
        /// </summary>
        /// <returns></returns>
        public string GetSingleCharacterFromString(string text, int position)
        {
            // position counts from 1, so position = text.Length returns the last character. An
            // empty text or a position past the end gives an empty string, and a position of 0 or
            // below would index before the start and throw.
            if (!text.Equals(string.Empty))
            {
                if (position <= text.Length)
                {
                    return text[position - 1].ToString();
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// This function converts string to boolean[]
        /// </summary>
        /// <returns></returns>
        public bool[] GetBoolArrayOfBinaryData(string binaryData)
        {
            // Each character other than '0' becomes true, so "101" gives true, false, true and "2"
            // also counts as true. An empty string gives an empty array.
            bool[] bArray = new bool[binaryData.Length];
            for (int j = 0; j < binaryData.Length; j++)
            {
                if (binaryData[j] != '0')
                {
                    bArray[j] = true;
                }
            }
            return bArray;
        }
        public bool IsNumberFormat()
        {
            // These kinds get the Format Number row, and their commit sends it as a constant
            // operand.
            switch (commandID)
            {
                case 1124:
                case 1125:
                    return true;
            }
            return false;
        }

        /// <summary>
        /// To know whether the current instruction is Single Input and requires a parent property.
        /// </summary>
        /// <returns>Returns true if Parent Property is required for the current instruction.</returns>
        public bool IsParentRequired()
        {
            // Covers the same fourteen IDs as the operand-1 list in GetAllocationNumber and the
            // labels set in InitPropertySheetGroupDisplayData.
            switch (commandID)
            {
                case 1124:
                case 1125:
                case 1190:
                case 1191:
                case 1198:
                case 1200:
                case 1203:
                case 1204:
                case 1205:
                case 1206:
                case 1228:
                case 1229:
                case 1233:
                case 1249:
                    return true;
                default:
                    return false;
            }
        }
        #endregion
    }
}
