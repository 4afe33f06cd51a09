/*
 * Builds and runs the property grid for rung instructions with up to four operands, with most
 * behaviour chosen by commandID. The command decides which operand groups appear, along with the
 * data type row, an extra parameter dropdown, the repeat fields and the instructions the type
 * dropdown offers. InitPropertySheetGroupDisplayData must fill mapCategory before CreateProperties
 * runs, because an operand index with no label there gets no fields.
 * SetPropertyDefValuesAndControls loads the stored rung operands into mapPropertyValue and into
 * per-operand controls kept in mapColControls, and HandlePropertyValueChanged reacts to grid
 * edits. UpdateAddRungElement validates the edited values, registers symbols and rebuilds
 * symbolRefSource, passing it to GetSymbolRef only when every step succeeds.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using PropertySheetManager.Control;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.ConfigurationManagement;
using WindLDR.DialogManager;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.PLCTypeDependentFunctionalities;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Structures;
using WindLDR.GlobalPropertySheetManager;
using WindLDR.GlobalPropertySheetManager.Controls;
using WindLDR.GlobalPropertySheetManager.GirdProperties;
using WindLDR.GlobalPropertySheetManager.Interfaces;
using WindLDR.TagManager;

namespace PropertySheetManager.PropertyClassess
{
    #region FourInputPropertySheet

    /// <summary>
    /// Commands are matched by commandID in several switches. An ID that a switch does not list
    /// takes that switch's default, but CreateListOfInstructionDropDownItems has no default, so an
    /// unlisted ID gets no dropdown list from it.
    /// </summary>
    public class FourInputPropertySheet : LDRPropertySheetBase, IPropertySheet
    {
        // The names this sheet gives to the instruction codes it compares its command id with.
        static class CommandConstants
        {
            public const int CMPR_ADD = (int)WindLDR.GlobalPropertySheetManager.PropertyClassess.InstructionList.CMPR_ADD,
                CMPR_ADDC = (int)WindLDR.GlobalPropertySheetManager.PropertyClassess.InstructionList.CMPR_ADDC,
                CMPRF_ADD = (int)WindLDR.GlobalPropertySheetManager.PropertyClassess.InstructionList.CMPRF_ADD,
                CMPRF_ADDC = (int)WindLDR.GlobalPropertySheetManager.PropertyClassess.InstructionList.CMPRF_ADDC,
                SHA256 = (int)WindLDR.GlobalPropertySheetManager.PropertyClassess.InstructionList.SHA256,
                SHA512 = (int)WindLDR.GlobalPropertySheetManager.PropertyClassess.InstructionList.SHA512,
                SRCALL = (int)WindLDR.GlobalPropertySheetManager.PropertyClassess.InstructionList.SRCALL,
                SRCREM = (int)WindLDR.GlobalPropertySheetManager.PropertyClassess.InstructionList.SRCREM,
                SRCWR = (int)WindLDR.GlobalPropertySheetManager.PropertyClassess.InstructionList.SRCWR,
                SRCWRP = (int)WindLDR.GlobalPropertySheetManager.PropertyClassess.InstructionList.SRCWRP;
        }

        /// <summary>
        /// Last state of the S1 repeat box (RepeatCountCheck_0) as read by
        /// EnableDisableRepeatCountCheck. Together with thirdRepeatCount it decides whether the
        /// shared repeat count field is editable.
        /// </summary>
        private bool firstRepeatCount;
        /// <summary>
        /// Used for the WKTIM labels and some error texts. It holds the value
        /// XMLResourceManager.Default had when the sheet was created, while other lookups in this
        /// class call XMLResourceManager.Default directly.
        /// </summary>
        private XMLResourceManager xmlResourceManager = XMLResourceManager.Default;
        /// <summary>
        /// Last state of the S3 repeat box (RepeatCountCheck_2), set alongside firstRepeatCount; S1
        /// and S3 are the two operand indexes that can get repeat boxes.
        /// </summary>
        private bool thirdRepeatCount;

        /// <summary>
        /// All arguments go to the base class, with Constants.C_FOUR as the fourth. The members
        /// used below, such as commandID, noOfEditableOperands and mapPropertyValue, come from that
        /// base.
        /// </summary>
        public FourInputPropertySheet(IRungElement element, ITagProvider tagManagerProvider, ISymbolTable symbolTable, IProgram currentProgram)
            : base(element, tagManagerProvider, symbolTable, Constants.C_FOUR, currentProgram)
        {
        }

        /// <summary>
        /// Maps each operand index to the label of its grid group. CreateProperties looks these up
        /// by index, so an index without an entry gets no fields even when it is below
        /// noOfEditableOperands.
        /// </summary>
        public override void InitPropertySheetGroupDisplayData()
        {
            switch (commandID)
            {
                    
                case 1201:
                case 1202:
                    // ValidateForShiftInstruction(1) is true only on the controller types it
                    // lists. There these two commands get two groups, S1 at index 0 and Bits at
                    // index 1. Elsewhere they get four groups, with N_B at index 2 and Bits at
                    // index 3.
                    if (!ValidateForShiftInstruction(1))
                    {
                        mapCategory.Add(0, XMLResourceManager.Default.GetMLString("S1_0", "S1"));
                        mapCategory.Add(1, XMLResourceManager.Default.GetMLString("S2_0", "S2"));
                        mapCategory.Add(2, XMLResourceManager.Default.GetMLString("N_B_0", "N_B"));
                        mapCategory.Add(3, XMLResourceManager.Default.GetMLString("BITS_0", "Bits"));
                    }
                    else
                    {
                        // Indexes 2 and 3 get no entry here, so CreateProperties builds fields
                        // only for S1 and Bits. UpdateAddRungElement later cuts
                        // noOfEditableOperands to 2 for the same controller types.
                        mapCategory.Add(0, XMLResourceManager.Default.GetMLString("S1_0", "S1"));
                        mapCategory.Add(1, XMLResourceManager.Default.GetMLString("BITS_0", "Bits"));
                    }

                    break;

                    
                // These four commands label their operands S1, S2, S3 and D1 in index order, so S3
                // sits at index 2, the second index that can carry a repeat box.
                case 1120:
                case 1185:
                case 1222:
                case 1223:
                    mapCategory.Add(0, XMLResourceManager.Default.GetMLString("S1_0", "S1"));
                    mapCategory.Add(1, XMLResourceManager.Default.GetMLString("S2_0", "S2"));
                    mapCategory.Add(2, XMLResourceManager.Default.GetMLString("S3_0", "S3"));
                    mapCategory.Add(3, XMLResourceManager.Default.GetMLString("D1_0", "D1"));
                    break;

                // Command 1294 is labelled S1, then D1 to D3. CanAddRepeatCountProperty returns
                // false for it, so neither index 0 nor index 2 gets a repeat box.
                case 1294:
                    mapCategory.Add(0, XMLResourceManager.Default.GetMLString("S1_0", "S1"));
                    mapCategory.Add(1, XMLResourceManager.Default.GetMLString("D1_0", "D1"));
                    mapCategory.Add(2, XMLResourceManager.Default.GetMLString("D2_0", "D2"));
                    mapCategory.Add(3, XMLResourceManager.Default.GetMLString("D3_0", "D3"));
                    break;

                // Only indexes 0 to 2 are labelled, so the fourth operand index has no group and
                // the grid shows three operand groups for the SHA commands.
                case CommandConstants.SHA256:
                case CommandConstants.SHA512:
                    mapCategory.Add(0, XMLResourceManager.Default.GetMLString("S1_FIRST_DR_01", "S1(First DR)"));
                    mapCategory.Add(1, XMLResourceManager.Default.GetMLString("S2_INITIALIZATION_INPUT_01", "S2 (Initialization Input)"));
                    mapCategory.Add(2, XMLResourceManager.Default.GetMLString("D1_OUTPUT_01", "D1(Output)"));
                    break;

                default:
                    // Every other command, including the CMPR, CMPRF and SRC commands and 1123, is
                    // labelled S1, S2, D1 and D2 in index order.
                    mapCategory.Add(0, XMLResourceManager.Default.GetMLString("S1_0", "S1"));
                    mapCategory.Add(1, XMLResourceManager.Default.GetMLString("S2_0", "S2"));
                    mapCategory.Add(2, XMLResourceManager.Default.GetMLString("D1_0", "D1"));
                    mapCategory.Add(3, XMLResourceManager.Default.GetMLString("D2_0", "D2"));
                    break;
            }
        }

        public override void SetPropertyCount()
        {
            switch (commandID)
            {
                
                case CommandConstants.SHA256:
                case CommandConstants.SHA512:
                    // The SHA instructions have one operand fewer and no repeat fields, so they
                    // use fewer property rows.
                    totalProperties = 13;
                    break;

                default:
                    // Twenty-one rows for every command other than the two SHA commands, whether
                    // or not it shows repeat or parameter rows.
                    totalProperties = 21;
                    break;
            }
        }


        /// <summary>
        /// Fills the instruction type dropdown with the commands this element may be switched to.
        /// Every list here contains the current command, so the selection can stay on it.
        /// </summary>
        public override void CreateListOfInstructionDropDownItems()
        {
            switch (commandID)
            {

                case CommandConstants.CMPR_ADD:
                case CommandConstants.CMPR_ADDC:
                    // On every controller type except EnumPLCTypes.PLC_FC4AD, the four CMPR and
                    // CMPRF commands are offered together, so either pair can switch to the other.
                    // On that type only the current pair is offered.
                    if (GlobalFunctions.PLCType != EnumPLCTypes.PLC_FC4AD)
                    {
                        SetDropDownInstructionItems(new int[]
                                                    { CommandConstants.CMPR_ADD, CommandConstants.CMPR_ADDC, CommandConstants.CMPRF_ADD, CommandConstants.CMPRF_ADDC });
                    }
                    else
                    {
                        SetDropDownInstructionItems(new int[]
                                                    {CommandConstants.CMPR_ADD, CommandConstants.CMPR_ADDC});
                    }
                    break;
                case CommandConstants.CMPRF_ADD:
                case CommandConstants.CMPRF_ADDC:
                    if (GlobalFunctions.PLCType != EnumPLCTypes.PLC_FC4AD)
                    {
                        SetDropDownInstructionItems(new int[]
                                                    { CommandConstants.CMPR_ADD, CommandConstants.CMPR_ADDC, CommandConstants.CMPRF_ADD, CommandConstants.CMPRF_ADDC });
                    }
                    else
                    {
                        SetDropDownInstructionItems(new int[]
                                                    {CommandConstants.CMPRF_ADD, CommandConstants.CMPRF_ADDC});
                    }
                    break;

                // Commands 1223, 1222, 1120, 1294, 1123 and 1185 each get a one-item list, so
                // their type dropdown offers no other instruction.
                case 1223:
                    SetDropDownInstructionItems(new int[]
                                                {1223});
                    break;

                case 1222:
                    SetDropDownInstructionItems(new int[]
                                                {1222});
                    break;

                case CommandConstants.SRCALL:
                case CommandConstants.SRCREM:
                case CommandConstants.SRCWR:
                case CommandConstants.SRCWRP:
                    // All four SRC commands share one list whatever the current one is. SRCWRP is
                    // first because the order here is the order handed to
                    // SetDropDownInstructionItems.
                    SetDropDownInstructionItems(new int[]
                                                {CommandConstants.SRCWRP, CommandConstants.SRCALL, CommandConstants.SRCREM, CommandConstants.SRCWR});
                    break;

                case 1120:
                    SetDropDownInstructionItems(new int[]
                                                {1120});
                    break;

                case 1294:
                    SetDropDownInstructionItems(new int[]
                        {1294});
                    break;

                case 1201:
                case 1202:
                    // These two commands can switch to each other on every controller type, unlike
                    // the CMPR and CMPRF pairs.
                    SetDropDownInstructionItems(new int[]
                                                {1201, 1202});
                    break;

                case 1123:
                    SetDropDownInstructionItems(new int[]
                                                {1123});
                    break;

                case 1185:
                    SetDropDownInstructionItems(new int[]
                                                {1185});
                    break;

                case CommandConstants.SHA256:
                case CommandConstants.SHA512:
                    // The two SHA commands can be swapped for each other. Both use the three-group
                    // layout and 13 rows, so switching between them keeps the same grid shape.
                    SetDropDownInstructionItems(new int[]
                                                {CommandConstants.SHA256, CommandConstants.SHA512});
                    break;

            }
        }

        /// <summary>
        /// Builds the grid rows in this order: the instruction type row, an optional data type row
        /// and an optional parameter dropdown. Then come one expandable group per labelled operand
        /// and finally the shared repeat count row.
        /// </summary>
        public override void CreateProperties()
        {
            // Basic settings are ordered before device settings; the operand groups below are all
            // placed in the device settings category.
            SetCategoryDisplayOrder(2, new List<string>
                                       {
                                           categoryBasicSetting,
                                           catetgoryDeviceSetting
                                       });

            AddInstTypeProperty();
            // Command 1223 always gets a data type row, starting at NoDataType.
            // MapControlProperties later fills its list with ON and OFF and its value from the
            // stored operand 0.
            if (commandID == 1223)
            {
                AddProperty("DataType", "DATATYPE_1", "Data Type", typeof(DataTypeDropDownList));
                mapPropertyValue["DataType"] = EnumDataTypes.NoDataType;
            }
            else if (CanAddDataTypeProperty())
            {
                // Other commands get the row only when CanAddDataTypeProperty allows it, and no
                // initial value is set here.
                AddProperty("DataType", "DATATYPE_1", "Data Type", typeof(DataTypeDropDownList));
            }

            // Adds the OperationType dropdown for commands 1123 and 1222; other commands get
            // nothing from this call.
            CreateCustomProperties();

            string propertyName;
            // Runs over noOfEditableOperands indexes. Where commands 1201 and 1202 show two
            // groups, mapCategory has entries only for 0 and 1, so higher indexes are skipped by
            // the category check.
            for (int i = 0; i < noOfEditableOperands; i++)
            {
                string category = string.Empty;
                // An operand index with no category mapped gets no fields; for the SHA
                // instructions only three of the four are mapped.
                mapCategory.TryGetValue(i, out category);
                if (!string.IsNullOrEmpty(category))
                {
                    // Each operand gets its own expandable group. The tag name is the parent row,
                    // and the device address, repeat box and comment are its children.
                    LDRExpandedProperty expandedProperty = new LDRExpandedProperty(propertyInfo);
                    propertyName = "TagName_" + i;
                    GridProperty parentProperty = null;
                    if (ValidateForShiftInstruction(i))
                    {
                        parentProperty = AddTagNameAsParentProperty(propertyName, category, expandedProperty, typeof(TextBoxControl), catetgoryDeviceSetting);
                    }
                    else
                    {
                        parentProperty = AddTagNameAsParentProperty(propertyName, category, expandedProperty, typeof(LDRTextBoxWithButton), catetgoryDeviceSetting);
                    }
                    expandedProperty.AddParentProperty(parentProperty);
                    if (!ValidateForShiftInstruction(i))
                    {
                        // Child property names carry the operand index as a suffix, e.g.
                        // DeviceAddress_2 for index 2. The load, change and update code rebuilds
                        // these keys the same way, so the suffix must match the index.
                        propertyName = "DeviceAddress_" + i;
                        expandedProperty.AddChildProperty(
                            AddDeviceAddressProperty(propertyName, category));

                        // Only S1 and S3 can carry a repeat flag; their two checkboxes share one
                        // repeat count field.
                        if (i == 0 || i == 2)
                        {
                            if (CanAddRepeatCountProperty())
                            {
                                propertyName = "RepeatCountCheck_" + i;
                                expandedProperty.AddChildProperty(
                                    AddRepeatCountCheckBoxProperty(propertyName, category));
                            }
                        }

                        // The comment row is added for every operand that has child rows, whether
                        // or not it got a repeat box.
                        propertyName = "Comment_" + i;
                        expandedProperty.AddChildProperty(
                            AddCommentProperty(propertyName, category));
                    }
                }
            }

            // One repeat count row serves both repeat boxes and is added once, after all operand
            // groups. Later code reads it and switches it between editable and read-only under the
            // key RepeatCountText.
            if (CanAddRepeatCountProperty())
            {
                AddRepeatCountTextBoxProperty("NUMOFREPEAT_0", "NumOfRepeat");
            }
        }



        /// <summary>
        /// Also called with index 1 by InitPropertySheetGroupDisplayData to choose the two-group
        /// layout, so the layout and the per-operand fields agree on the same controller types.
        /// </summary>
        private bool ValidateForShiftInstruction(int index)
        {
            // True only for the shift instructions on the listed controller models and only for
            // operands other than S1; those operands then get a plain text box with no device
            // address, repeat or comment fields.
            return (1201 == commandID || 1202 == commandID) && (index != 0 && (GlobalFunctions.PLCType == EnumPLCTypes.PLC_FC4AD || GlobalFunctions.IsFC4ABook(GlobalFunctions.PLCType) || GlobalFunctions.IsFC4ABrick(GlobalFunctions.PLCType)));
        }

        /// <summary>
        /// Adds the single extra parameter row for commands 1123 and 1222. Both store it under
        /// OperationType, which MapControlProperties fills and UpdateAddRungElement writes back as
        /// the first operand after the empty slot.
        /// </summary>
        private void CreateCustomProperties()
        {
            switch (commandID)
            {
                case 1123:

                    // The Format Number choices are the numbers 0 to 9 as text, put into
                    // ListOfRepeatResult by MapControlProperties.
                    AddProperty("OperationType", "IDS_FORMAT_NUMBER_01", "Format Number", typeof(RepeatResultDropDown));

                    break;
                case 1222:

                    // The Special Date choices are the three IDS_WKTIM resource texts; the
                    // selected text is what gets stored, not its index.
                    AddProperty("OperationType", "IDS_SPECIAL_DATE", "Special Date", typeof(RepeatResultDropDown));
                    break;
            }
        }

        /// <summary>
        /// Copies the stored operands into the grid. For each operand it sets the device address,
        /// tag name, comment and repeat box values and collects the created controls, then it sets
        /// the shared repeat count.
        /// </summary>
        public override void SetPropertyDefValuesAndControls()
        {
            string propertyName;
            string value = string.Empty;

            // The data type list is filled and selected before MapControlProperties, which for
            // command 1223 clears ListOfDataTypes and refills it with ON and OFF.
            if (CanAddDataTypeProperty())
            {
                AddAndSelectDataTypeItem();
            }

            MapControlProperties();
            for (int i = 0; i < noOfEditableOperands; i++)
            {
                // The controls created for operand i are collected here and stored under key i in
                // mapColControls. UpdateAddRungElement later fetches them through
                // GetControlForName with the same operand index.
                List<System.Windows.Forms.Control> controls = new List<System.Windows.Forms.Control>();
                propertyName = "DeviceAddress_" + i;
                // Editable operand i is stored as rung operand i + 1. Rung operand 0 is what
                // MapControlProperties reads for OperationType or DataType, and operand 5 holds
                // the repeat count.
                value = RungElement.GetOperand(i + 1).AllocationNumber;
                // An allocation beginning with "U" and longer than one character is shown as an
                // empty device address; the tag name field then shows the symbol's tag name.
                if (value.Length > 1)
                {
                    // Example: an allocation "U7" shows an empty device address, while a
                    // one-character "U" is kept as it is.
                    if (value.Substring(0, 1).Equals("U"))
                    {
                        value = string.Empty;
                    }
                }
                CreateTextBoxControlAndSetPropertyValue(propertyName, value, controls);

                string tagName = SymbolTable.GetTagName(RungElement.GetOperand(i + 1).AllocationNumber);
                propertyName = "TagName_" + i;
                // With no tag name registered for the allocation, the tag name field falls back to
                // the device address shown above.
                tagName = tagName == string.Empty ? value : tagName;
                // The lookup above uses the raw allocation, but the fallback uses the blanked
                // value. Example: an allocation "U7" with no registered tag name leaves both the
                // tag name and the device address fields empty.
                CreateTextBoxControlAndSetPropertyValue(propertyName, tagName, controls);

                // The comment is looked up by the value stored under this operand's TagName key,
                // so this step has to follow the tag name step.
                value = symbolTable.GetComment(mapPropertyValue["TagName_" + i].ToString());
                propertyName = "Comment_" + i;
                CreateTextBoxControlAndSetPropertyValue(propertyName, value, controls);

                bool checkValue = false;
                // The repeat box starts checked only when the stored operand carries the repeat
                // flag, is not a constant, and the instruction allows repeat.
                if (RungElement.GetOperand(i + 1).RepeatFlag)
                {
                    if (RungElement.GetOperand(i + 1).EnumOperandFieldType != EnumOperandFieldType.ConstantType)
                    {
                        if (CanAddRepeatCountProperty())
                        {
                            checkValue = true;
                            // A repeat box that starts checked makes the shared count field
                            // editable right away.
                            SetPropertiesReadOnly(false, "RepeatCountText");
                        }
                    }
                }
                propertyName = "RepeatCountCheck_" + i;
                CreateCheckBoxkControlAndSetPropertyValue(propertyName, checkValue, controls);

                // One entry per loop pass, keyed by operand index.
                mapColControls.Add(i, controls);
            }

            // For the CMPRF pair, the stored S1 tag name is passed to
            // EnableDisableCompleteProperty after all operand controls exist.
            if (commandID == CommandConstants.CMPRF_ADDC || commandID == CommandConstants.CMPRF_ADD)
            {
                string tempPropertyName = "TagName_0";
                EnableDisableCompleteProperty(tempPropertyName, mapPropertyValue["TagName_0"].ToString());
            }

            // Operand 5 holds the repeat count, after the four instruction operands.
            mapPropertyValue["RepeatCountText"] = symbolTable.GetTagName(RungElement.GetOperand(5).AllocationNumber);
        }

        /// <summary>
        /// This method maps the data and controls based on the operands
        /// </summary>
        private void MapControlProperties()
        {
            // Commands other than 1222, 1123 and 1223 leave the lists and values unchanged.
            switch (commandID)
            {
                // Example: a stored operand 0 allocation of "1" selects the IDS_WKTIM_1 text, and
                // UpdateAddRungElement maps that text back to "1" when saving.
                case 1222:
                    propertyInfo.ListOfRepeatResult.Clear();
                    // The ComboBox is not added to any form here. It only collects the three
                    // localized texts, which are copied as strings into ListOfRepeatResult.
                    ComboBox drodDowncLoadResult = new ComboBox();
                    drodDowncLoadResult.Items.Add(xmlResourceManager.GetMLString("IDS_WKTIM_0"));
                    drodDowncLoadResult.Items.Add(xmlResourceManager.GetMLString("IDS_WKTIM_1"));
                    drodDowncLoadResult.Items.Add(xmlResourceManager.GetMLString("IDS_WKTIM_2"));

                    foreach (object objItem in drodDowncLoadResult.Items)
                    {
                        propertyInfo.ListOfRepeatResult.Add(objItem.ToString());
                    }

                    // The stored allocation of operand 0 is the index into the three WKTIM
                    // entries, so it must lie in 0 to 2 or the lookup throws.
                    mapPropertyValue["OperationType"] = drodDowncLoadResult.Items[
                        Convert.ToInt32(GlobalFunctions.GetAllocationNumberFromOperand(RungElement.GetOperand(0)))
                        ];

                    break;
                case 1123:
                    propertyInfo.ListOfRepeatResult.Clear();
                    ComboBox drodDownFormatResult = new ComboBox();
                    // The format list holds the numbers 0 to 9 as text. The selection is operand
                    // 0's stored allocation taken as is, with no range check here.
                    for (int formatNumber = 0; formatNumber < 10; formatNumber++)
                    {
                        drodDownFormatResult.Items.Add(formatNumber);
                    }
                    foreach (object objItem in drodDownFormatResult.Items)
                    {
                        propertyInfo.ListOfRepeatResult.Add(objItem.ToString());
                    }
                    mapPropertyValue["OperationType"] = GlobalFunctions.GetAllocationNumberFromOperand(RungElement.GetOperand(0));
                    break;
                case 1223:
                    // For 1223 the data type list is replaced by ON and OFF, and the selected
                    // value is operand 0's allocation number as stored. UpdateAddRungElement saves
                    // the selected text back as a parameter operand.
                    propertyInfo.ListOfDataTypes.Clear();
                    ComboBox drodDowncDateResult = new ComboBox();
                    drodDowncDateResult.Items.Add("ON");
                    drodDowncDateResult.Items.Add("OFF");
                    foreach (object objItem in drodDowncDateResult.Items)
                    {
                        propertyInfo.ListOfDataTypes.Add(objItem.ToString());
                    }
                    mapPropertyValue["DataType"] = GlobalFunctions.GetAllocationNumberFromOperand(RungElement.GetOperand(0));
                    break;
            }
        }

        #region Handle Property Changeed Events

        /// <summary>
        /// Called after a grid edit. It re-decides the data type row, then handles a repeat box
        /// change, and every path returns true.
        /// </summary>
        public override bool HandlePropertyValueChanged(PropertySpecEventArgs e)
        {
            // The DataType property is dropped on every change and re-added below only for
            // instructions whose data type still applies, so a change of instruction or operand
            // can hide or restore it.
            propertyInfo.Properties.Remove("DataType");

            // Commands with no case here lose the data type row on every edit and request no
            // refresh; these include 1222, 1123, 1294 and the SRC and SHA commands.
            switch (commandID)
            {
                // The CMPRF pair does not get the data type row back, only a full refresh, so
                // after any edit the row is gone for these commands.
                case CommandConstants.CMPRF_ADD:
                case CommandConstants.CMPRF_ADDC:
                    CanRefresAllProerties = true;
                    break;
                case CommandConstants.CMPR_ADD:
                case CommandConstants.CMPR_ADDC:
                    // The CMPR pair gets the row back after every edit, with its list rebuilt and
                    // reselected.
                    AddProperty("DataType", "DATATYPE_1", "Data Type:", typeof(DataTypeDropDownList));
                    AddAndSelectDataTypeItem();
                    CanRefresAllProerties = true;
                    break;
                case 1120:
                case 1185:
                case 1201:
                case 1202:
                    // These four commands get the row back only while CanAddDataTypeProperty
                    // allows it, and they request a full refresh only in that case.
                    if (CanAddDataTypeProperty())
                    {
                        AddProperty("DataType", "DATATYPE_1", "Data Type:", typeof(DataTypeDropDownList));
                        AddAndSelectDataTypeItem();
                        CanRefresAllProerties = true;
                    }
                    break;
                case 1223:
                    AddProperty("DataType", "DATATYPE_1", "Data Type:", typeof(DataTypeDropDownList));
                    // For 1223, MapControlProperties reloads ON and OFF and sets the DataType
                    // value back to operand 0's stored allocation.
                    MapControlProperties();
                    break;
            }

            // Repeat boxes are handled only when the command allows repeat. The new box value is
            // stored first because EnableDisableRepeatCountCheck reads both boxes from
            // mapPropertyValue.
            if (CanAddRepeatCountProperty())
            {
                if (e.Property.Name.StartsWith("RepeatCountCheck_"))
                {
                    mapPropertyValue[e.Property.Name] = e.Value;
                    Convert.ToBoolean(e.Value);
                    EnableDisableRepeatCountCheck(e.Property.Name, Convert.ToBoolean(e.Value));
                }
            }
            return true;
        }

        /// <summary>
        /// The operand whose device address is checked is the one PropertyNumber names.
        /// </summary>
        public override void EnableDisableRepeatCountCheck(string propertyName, bool cValue)
        {
            // A repeat box on an operand with no device address is cleared and forced off.
            if (string.IsNullOrEmpty(mapPropertyValue["DeviceAddress_" + PropertyNumber].ToString()))
            {
                // Example: with PropertyNumber 0 and DeviceAddress_0 empty, RepeatCountCheck_0 is
                // stored as false, so S1 counts as unchecked in the test below.
                SetRepeatCountCheckControlText(PropertyNumber, false.ToString());
                mapPropertyValue["RepeatCountCheck_" + PropertyNumber] = false;
            }
            // The repeat count field stays editable while either the S1 or the S3 repeat box is
            // checked.
            firstRepeatCount = Convert.ToBoolean(mapPropertyValue["RepeatCountCheck_0"]);
            thirdRepeatCount = Convert.ToBoolean(mapPropertyValue["RepeatCountCheck_2"]);

            // Example: S1 unchecked and S3 checked keeps the count field editable; clearing S3 as
            // well makes it read-only.
            if (firstRepeatCount || thirdRepeatCount)
            {
                SetPropertiesReadOnly(false, "RepeatCountText");
            }
            else
            {
                SetPropertiesReadOnly(true, "RepeatCountText");
            }
            // A full refresh is requested on every call, whether or not anything changed.
            CanRefresAllProerties = true;
        }

        #endregion Handle Property Changeed Events

        #region Validation Logic

        /// <summary>
        ///This method updates the property changes to the Add Instruction
        /// </summary>
        /// <returns></returns>
        public override bool UpdateAddRungElement(int propertyNumber)
        {
            // Validates the edited sheet and turns it into the operand list for the rung element.
            // It returns false on any failed check or exception, and true only after GetSymbolRef
            // has been called.
            EnumDataTypes enmValueType;
            OperandStruct operand;
            CheckBoxX chkS1Repeat, chkS3Repeat;
            int commentRowIndex;
            int index;
            List<int> alTempInBits;
            int indexValue = 1;
            try
            {
                // Stops before anything is changed when the command is not valid for the current
                // controller type.
                if (HelperFunctions.IsInstructionValidForPLC(commandID) == false)
                {
                    string errorMessage = XMLResourceManager.Default.GetMLString("INVALID_INSTRUCTION_MESSAGE_0", "Instruction is invalid for this PLC");
                    string errorCaption = XMLResourceManager.Default.GetMLString("IDS_Error", "Error");

                    MessageBox.Show(errorMessage, errorCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);

                    return false;
                }
                enmValueType = EnumDataTypes.NoDataType;
                // Chooses enmValueType, the data type used for operand resolution and validation
                // and passed to GetSymbolRef for every operand.
                switch (commandID)
                {
                    case CommandConstants.CMPR_ADD:
                    case CommandConstants.CMPR_ADDC:
                        // With BIN_DEC selected, CMPR_ADDC on a controller type for which the
                        // IsFC6A check is false has its data type list rebuilt and reselected
                        // before the type is read.
                        if (EnumDataTypes.BIN_DEC == DataTypeHelperFunctions.GetDataType(mapPropertyValue["DataType"].ToString()))
                        {
                            if (commandID == CommandConstants.CMPR_ADDC && !GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
                            {
                                AddAndSelectDataTypeItem();
                            }
                        }
                        // enmValueType is read here, before the rebuild below, and is read again
                        // only when the selection is empty.
                        enmValueType = DataTypeHelperFunctions.GetDataType(mapPropertyValue["DataType"].ToString());

                        // On models other than those listed the data type list is rebuilt and
                        // reselected before use; an empty selection then falls back to the first
                        // list entry.
                        if (GlobalFunctions.PLCType != EnumPLCTypes.PLC_FC4AD && !GlobalFunctions.IsFC4ABook(GlobalFunctions.PLCType) && !GlobalFunctions.IsFC4ABrick(GlobalFunctions.PLCType))
                        {
                            AddAndSelectDataTypeItem();

                        }
                        if (string.IsNullOrEmpty(mapPropertyValue["DataType"].ToString()))
                        {
                            // An empty ListOfDataTypes makes this index throw; the catch below
                            // then shows the message and returns false.
                            mapPropertyValue["DataType"] = propertyInfo.ListOfDataTypes[0].ToString();
                            enmValueType = DataTypeHelperFunctions.GetDataType(propertyInfo.ListOfDataTypes[0].ToString());
                        }

                        break;
                    case CommandConstants.CMPRF_ADD:
                    case CommandConstants.CMPRF_ADDC:
                    case 1222:
                    case 1223:
                    case 1245:
                    case 1246:
                    case 1247:
                    case 1248:
                    case CommandConstants.SRCALL:
                    case CommandConstants.SRCREM:
                    case CommandConstants.SRCWR:
                    case CommandConstants.SRCWRP:
                    case 1294:
                        // These commands resolve their operands with no data type. The IDs 1245 to
                        // 1248 appear only in this switch.
                        enmValueType = EnumDataTypes.NoDataType;
                        break;
                    case 1123:
                        // Command 1123 resolves its operands as BIN.
                        enmValueType = EnumDataTypes.BIN;
                        break;
                    case 1201:
                    case 1202:
                        // On the controller types listed in ValidateForShiftInstruction, a data
                        // type is taken from the selection, falling back to the first list entry.
                        // Elsewhere enmValueType stays NoDataType.
                        if (ValidateForShiftInstruction(1))
                        {

                            if (string.IsNullOrEmpty(mapPropertyValue["DataType"].ToString()))
                            {
                                mapPropertyValue["DataType"] = PropertyInfo.ListOfDataTypes[0];
                            }
                            enmValueType = DataTypeHelperFunctions.GetDataType(mapPropertyValue["DataType"].ToString());
                        }
						/*N_B is not bigger than or equal to Bits - SFT*/
						if (PLCTypeDependentFunctionality.Instance.SupportsS2_NB_BitsOperandForSFTandSFTR())
						{
                            // For the shift instructions N_B must be at least Bits; the check runs
                            // only when both are filled in as decimal constants and N_B is not
                            // itself a device.
                            if (!string.IsNullOrEmpty(mapPropertyValue["DeviceAddress_" + 2.ToString()].ToString()))
                            {
                                if (!string.IsNullOrEmpty(mapPropertyValue["DeviceAddress_" + 3.ToString()].ToString()))
                                {
                                    if (!GlobalFunctions.IsValidAllocationNumber(mapPropertyValue["DeviceAddress_" + 2.ToString()].ToString()))
                                    {
                                        string bitsValue = mapPropertyValue["DeviceAddress_" + 3.ToString()].ToString();
                                        string nbValue = mapPropertyValue["DeviceAddress_" + 2.ToString()].ToString();
                                        // Each value is classified first; only when both are DEC
                                        // constants are they parsed with Convert.ToInt32 and
                                        // compared.
                                        EnumOperandTypes bitsType = GlobalFunctions.GetOperandType(bitsValue);
                                        EnumOperandTypes nbType = GlobalFunctions.GetOperandType(nbValue);
                                        if (EnumOperandTypes.DEC == nbType && EnumOperandTypes.DEC == bitsType)
                                        {
                                            int s2Value = Convert.ToInt32(mapPropertyValue["DeviceAddress_" + 2.ToString()].ToString());
                                            int s3Value = Convert.ToInt32(mapPropertyValue["DeviceAddress_" + 3.ToString()].ToString());

                                            // Example: N_B "8" with Bits "16" fails with the range
                                            // message; "16" with "8", or two equal values, pass.
                                            if (s2Value < s3Value)
                                            {
                                                string errMsg = xmlResourceManager.GetMLString("Range_Validation", "N_B has to be bigger than or equal to Bits");
                                                string ERROR_CAPTION = xmlResourceManager.GetMLString("IDS_Error", "Error");

                                                MessageBox.Show(errMsg, ERROR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);

                                                return false;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        break;
                    default:
                        // Commands with no case here use the selected data type, or the rung
                        // element's own type when the DataType value is null.
                        enmValueType = mapPropertyValue["DataType"] == null ? RungElement.DataType : DataTypeHelperFunctions.GetDataType(mapPropertyValue["DataType"].ToString());
                        break;
                }

                // operand is reassigned for each entry appended to symbolRefSource below.
                operand = new OperandStruct();

                // Earlier symbol references of this rung element are released and the list is
                // reset before rebuilding, so a failed update leaves no stale references.
                HelperFunctions.RemoveSymbolReferences(symbolTable, symbolRefSource);
                symbolRefSource.Clear();
                // The list starts with an empty operand slot for the instruction itself; the
                // operands added below follow it in operand order.
                HelperFunctions.AddEmptyOperandStruct(ref symbolRefSource, commandID);
                // When the command has no repeat, these stay new unchecked boxes, so the repeat
                // count operand at the end is never appended. Otherwise the grid's boxes are
                // fetched and set from mapPropertyValue.
                chkS1Repeat = new CheckBoxX();
                chkS3Repeat = new CheckBoxX();
                if (CanAddRepeatCountProperty())
                {
                    // GetControlForName takes the operand index, 0 for S1 and Constants.C_TWO for
                    // S3, together with the property name.
                    chkS1Repeat = (CheckBoxX)GetControlForName(0, "RepeatCountCheck_0");
                    chkS3Repeat = (CheckBoxX)GetControlForName(Constants.C_TWO, "RepeatCountCheck_2");
                    chkS1Repeat.Checked = Convert.ToBoolean(mapPropertyValue["RepeatCountCheck_0"]);
                    chkS3Repeat.Checked = Convert.ToBoolean(mapPropertyValue["RepeatCountCheck_2"]);
                }
                // The validators get operand positions counted from 1, so operand index i is
                // reported as i + 1.
                commentRowIndex = 1;

                #region 4 input check

                // Commands 1223, 1222 and 1123 append their parameter operand here, right after
                // the empty slot and before the editable operands.
                switch (commandID)
                {
                    case 1223:
                        // For 1223 the ON or OFF text is both registered as a PARAMETER symbol and
                        // stored as the allocation.
                        tagManager.AddNewSymbol(-1, mapPropertyValue["DataType"].ToString(), string.Empty, mapPropertyValue["DataType"].ToString(), false, 1, EnumOperandFieldType.PARAMETER);
                        operand.EnumOperandFieldType = EnumOperandFieldType.PARAMETER;
                        operand.AllocationNumber = mapPropertyValue["DataType"].ToString();
                        symbolRefSource.Add(operand);
                        break;
                    case 1222:
                        operand.EnumOperandFieldType = EnumOperandFieldType.PARAMETER;
                        // The selected text is registered as a PARAMETER symbol before it is
                        // turned into its index.
                        tagManager.AddNewSymbol(-1, mapPropertyValue["OperationType"].ToString(), string.Empty, mapPropertyValue["OperationType"].ToString(), false, 1, operand.EnumOperandFieldType);
                        // The selected text is matched back to its list position: entries 0 and 1
                        // by text, and any other value becomes "2".
                        if (xmlResourceManager.GetMLString("IDS_WKTIM_0").Equals(mapPropertyValue["OperationType"]))
                        {
                            operand.AllocationNumber = "0";
                        }
                        else if (xmlResourceManager.GetMLString("IDS_WKTIM_1").Equals(mapPropertyValue["OperationType"]))
                        {
                            operand.AllocationNumber = "1";
                        }
                        else
                        {
                            operand.AllocationNumber = "2";
                        }
                        symbolRefSource.Add(operand);
                        break;
                    case 1123:
                        operand.EnumOperandFieldType = EnumOperandFieldType.ConstantType;
                        // For 1123 the selected format number is stored as a constant operand,
                        // with its text, e.g. "3", as the allocation.
                        tagManager.AddNewSymbol(-1, mapPropertyValue["OperationType"].ToString(), string.Empty, mapPropertyValue["OperationType"].ToString(), false, 1, operand.EnumOperandFieldType);
                        operand.AllocationNumber = mapPropertyValue["OperationType"].ToString();
                        symbolRefSource.Add(operand);
                        break;
                    case 1201:
                    case 1202:
                        if (GlobalFunctions.PLCType == EnumPLCTypes.PLC_FC4AD || GlobalFunctions.IsFC4ABrick(GlobalFunctions.PLCType) || GlobalFunctions.IsFC4ABook(GlobalFunctions.PLCType))
                        {
                            // On these controller models only S1 and Bits are editable for the
                            // shift instructions, so the operand loop below is cut to two operands
                            // before it runs.
                            noOfEditableOperands = 2;
                        }
                        break;
                    default:
                        break;
                }

                // Holds the tag names of operands already processed, so the same tag name can be
                // spotted in a later operand.
                var tagNames = new List<string>(noOfEditableOperands);
                index = -1;
                if (currentPropertyName.Contains("Comment_"))
                {
                    // The operand index is parsed from the suffix of the edited property name,
                    // e.g. "Comment_2" gives 2. It stays -1 unless a comment was being edited, and
                    // that disables the duplicate-tag comment sync below.
                    index = int.Parse(currentPropertyName.Substring("Comment_".Length));
                }
                // alTempInBits starts null; ValidateOperands may fill it, and only then is
                // ValidateDependentOperand run.
                alTempInBits = null;

                // Each pass reads the operand's controls, resolves and checks its tag, registers
                // the symbol and builds its operand, returning false on the first failure.
                for (var i = 0; i < noOfEditableOperands; i++)
                {
                    var tagNameTextBox = (TextBoxX)GetControlForName(i, "TagName_" + i);
                    var deviceAddressTextBox = (TextBoxX)GetControlForName(i, "DeviceAddress_" + i);
                    var commentTextBox = (TextBoxX)GetControlForName(i, "Comment_" + i);
                    // Operands without a repeat box get a new unchecked box, so the Checked reads
                    // below are false.
                    var operandRepeatCount = (CheckBoxX)GetControlForName(i, "RepeatCountCheck_" + i);
                    if (operandRepeatCount == null)
                    {
                        operandRepeatCount = new CheckBoxX();
                    }
                    var comment = commentTextBox.Text;

                    // This handler may overwrite the comment box, so the comment typed by the user
                    // is saved first and restored right after.
                    txtTagNameTextChanged(i);
                    commentTextBox.Text = comment;
                    // An empty tag name goes to AddBlankOperandProperty instead of the checks
                    // below, so blank operands are not validated.
                    if (string.IsNullOrEmpty(tagNameTextBox.Text))
                    {
                        AddBlankOperandProperty(ref symbolRefSource);
                    }
                    else
                    {
                        if (index != -1)
                        {
                            // When the same tag name appears in more than one operand, each later
                            // operand takes its comment from the symbol table, so every duplicate
                            // shows one shared comment.
                            if (tagNames.Contains(tagNameTextBox.Text))
                            {
                                // Example: while Comment_0 is edited, a tag name used in operands
                                // 0 and 2 makes operand 2 take the symbol's comment, and operand 0
                                // keeps the typed one.
                                if (i > index)
                                {
                                    ISymbol duplicateSymbol = symbolTable.GetSymbolFromTagName(tagNameTextBox.Text);
                                    comment = commentTextBox.Text = duplicateSymbol.GetComment();
                                }
                                canUpdatePropertySheetForComment = true;
                            }
                        }

                        tagNames.Add(tagNameTextBox.Text);

                        // A tag name the symbol table does not accept stops the update here.
                        if (HelperFunctions.CheckforUnregisteredTags(symbolTable, tagNameTextBox) == false)
                        {
                            return false;
                        }

                        string deviceAddress = deviceAddressTextBox.Text;
                        // Resolves the tag for operand position i + 1 with the chosen data type.
                        // Its AllocationNumber is compared with the typed address below.
                        var tagOperand = HelperFunctions.GetTagOperand(commandID, enmValueType, symbolTable, i + 1, deviceAddress, false, -1, tagNameTextBox);
                        var operandType = GlobalFunctions.GetOperandType(deviceAddress);

                        if (operandType == EnumOperandTypes.Counter || operandType == EnumOperandTypes.Timer)
                        {
                            // Device addresses that begin with "U" followed by more characters are
                            // skipped here, the same prefix that is blanked when the sheet loads.
                            if (!(deviceAddress.Length > Constants.C_ONE && deviceAddress.Substring(0, 1) == "U"))
                            {

                                // The valid timer or counter type depends on the command, the
                                // operand position and the data type. Only an address already of
                                // that type is rebuilt from its prefix and number into the
                                // standard allocation format.
                                EnumOperandTypes type = ((IConfigurationManager)ConfigurationManager.Instance).GetValidTimerCounterType(commandID.ToString(), (i + 1).ToString(), enmValueType, operandType);
                                if (GlobalFunctions.GetTimerCounterType(deviceAddress) == type)
                                {
                                    string prefix = GlobalFunctions.GetOperandTypePrefix(type);
                                    indexValue = GlobalFunctions.GetAllocationNumberValue(deviceAddress);
                                    deviceAddress = GlobalFunctions.ConvertStringIntoAllocationNumberFormat(prefix + indexValue);
                                    mapPropertyValue["DeviceAddress_" + i] = tagOperand.AllocationNumber;
                                    mapPropertyValue["TagName_" + i] = tagNameTextBox.Text;
                                }
                            }
                        }
                        // When the resolved allocation differs from what was typed, the stored
                        // device address and comment are replaced with those of the resolved
                        // symbol, and the sheet is flagged to refresh its comments.
                        if (deviceAddress != tagOperand.AllocationNumber)
                        {
                            mapPropertyValue["DeviceAddress_" + i] = tagOperand.AllocationNumber;
                            ISymbol symbol = symbolTable.GetSymbolFromTagName(tagOperand.AllocationNumber);
                            comment = commentTextBox.Text = symbol.GetComment();
                            canUpdatePropertySheetForComment = true;
                        }

                        // isTagSymbol decides below whether a constant or a tag symbol is
                        // registered, and which field type the operand gets.
                        HelperFunctions.FormatConstantValue(isTagSymbol, tagNameTextBox, deviceAddressTextBox, enmValueType);

                        var repeatCount = -1;

                        // A count that is not a number makes Convert.ToInt32 throw, and the catch
                        // below shows the exception message.
                        if (CanAddRepeatCountProperty() && !string.IsNullOrEmpty(mapPropertyValue["RepeatCountText"].ToString()))
                        {
                            repeatCount = Convert.ToInt32(mapPropertyValue["RepeatCountText"]);
                        }
                        // Only a parsed repeat count of exactly 0 or 100 is rejected here; -1
                        // means no repeat count was entered or the instruction has none, and it
                        // passes through to the operand validators.
                        if (repeatCount.Equals(0) || repeatCount.Equals(100))
                        {
                            ValidateRepeatResult(3);
                            return false;
                        }
                        // Command 1222 checks every operand with the WKTIM validator on
                        // deviceAddress. Other commands check only the operand whose index equals
                        // propertyNumber, and they use the resolved allocation.
                        if (commandID == 1222)
                        {
                            if (
                                !HelperFunctions.ValidateOperandsForWKTIM(instructionName, commandID.ToString(),
                                                                          enmValueType, true, deviceAddress, i + commentRowIndex,
                                                                          operandRepeatCount.Checked, repeatCount)
                                )
                            {
                                return false;
                            }
                        }
                        else if (propertyNumber == i)
                        {
                            if (
                                !HelperFunctions.ValidateOperands(instructionName, commandID.ToString(), enmValueType, true,
                                                                  tagOperand.AllocationNumber, i + commentRowIndex, operandRepeatCount.Checked,
                                                                  repeatCount, ref alTempInBits))
                            {
                                return false;
                            }
                            else
                            {
                                // A non-null alTempInBits after validation triggers the dependent
                                // operand check.
                                if (alTempInBits != null)
                                {
                                    if (ValidateDependentOperand(instructionName, enmValueType, i, repeatCount, alTempInBits) == false)
                                        return false;
                                }
                            }

                            // FC6A's FIFOF may take registers for S1/S2: the limit is counted only from constants
                            // (Convert.ToInt32 of a register threw and the catch below refused every edit in the sheet).
                            if (commandID == 1123 && int.TryParse(mapPropertyValue["DeviceAddress_0"].ToString(), out int words) && int.TryParse(mapPropertyValue["DeviceAddress_1"].ToString(), out int records))
                            {
                                // The range limit for this operand is DeviceAddress_0 times
                                // DeviceAddress_1 plus 2, e.g. 3 and 4 give 14. The product is
                                // cast to uint unchecked, so a negative or overflowing product
                                // wraps to a large limit instead of throwing.
                                var tempTotalRows = words * records + 2;
                                if (!TagValidator.Instance.OperandRangeCheck(deviceAddress, EnumDataTypes.Word,
                                                                             unchecked((uint)tempTotalRows)))
                                {
                                    HelperFunctions.ShowError(3, deviceAddress, instructionName);
                                    tagNameTextBox.Focus();
                                    return false;
                                }
                            }
                        }

                        if (commandID == CommandConstants.CMPR_ADD || commandID == CommandConstants.CMPR_ADDC)
                        {
                            // For the CMPR pair the address is rebuilt with the prefix of the
                            // valid timer or counter type. This is skipped when the tag's
                            // allocation starts with "U", when the typed value is a DEC or HEX
                            // constant, or when the type is SPECIAL_COUNTER.
                            var alloc = symbolTable.GetAllocationNumber(tagNameTextBox.Text);
                            if (!(alloc.Length > Constants.C_ONE && alloc.Substring(0, 1) == "U"))
                            {
                                EnumOperandTypes type = ((IConfigurationManager)ConfigurationManager.Instance).GetValidTimerCounterType(commandID.ToString(), (i + 1).ToString(), enmValueType, operandType);
                                if (EnumOperandTypes.DEC != operandType && EnumOperandTypes.HEX != operandType && EnumOperandTypes.SPECIAL_COUNTER != type)
                                {
                                    deviceAddress = GlobalFunctions.ConvertStringIntoAllocationNumberFormat(GlobalFunctions.GetOperandTypePrefix(type) + GlobalFunctions.GetAllocationNumberValue(deviceAddress).ToString());
                                }
                            }
                        }

                        // With no typed address, the allocation registered for the trimmed tag
                        // name is used.
                        if (deviceAddress.Equals(string.Empty))
                        {
                            deviceAddress = symbolTable.GetAllocationNumber(tagNameTextBox.Text.Trim());
                        }
                        // Constants are registered through tagManager at the primary level. Tag
                        // symbols go through CheckAndAddNewSymbol, and a symbol it returns is
                        // marked used and given the current comment.
                        if (!isTagSymbol)
                        {
                            tagManager.AddNewSymbol(-1, tagNameTextBox.Text, string.Empty, deviceAddress, true, Constants.PRIMARY_LEVEL, EnumOperandFieldType.ConstantType);
                        }
                        else
                        {
                            var newLoadSymbol = HelperFunctions.CheckAndAddNewSymbol(symbolTable, tagNameTextBox.Text, tagOperand.AllocationNumber, comment, true);
                            if (newLoadSymbol != null)
                            {
                                newLoadSymbol.GetSymbolId();
                                newLoadSymbol.SetIsUsed(true);
                                newLoadSymbol.SetComment(comment);
                            }
                        }

                        // The operand is built only when GetSymbolRef is set; otherwise nothing is
                        // appended for this operand.
                        if (GetSymbolRef != null)
                        {
                            operand = FillOperand(isTagSymbol == false, operandRepeatCount.Checked);
                            operand.EnumOperandFieldType = (isTagSymbol == true) ? EnumOperandFieldType.LABEL : EnumOperandFieldType.ConstantType;
                            // For a constant operand, the stored device address is replaced with
                            // the resolved allocation.
                            if (operand.EnumOperandFieldType == EnumOperandFieldType.ConstantType)
                            {
                                mapPropertyValue["DeviceAddress_" + i] = tagOperand.AllocationNumber;
                            }
                            // An address that begins with "U" is always stored as a label operand,
                            // whatever FillOperand set.
                            if (deviceAddress.Length > Constants.C_ONE && deviceAddress.Substring(0, 1) == "U")
                            {
                                operand.EnumOperandFieldType = EnumOperandFieldType.LABEL;
                            }
                            // The stored allocation is deviceAddress after the timer, counter and
                            // CMPR rewrites above, not the resolved tagOperand value.
                            operand.AllocationNumber = deviceAddress;
                            symbolRefSource.Add(operand);
                        }
                    }
                }

                // The repeat count is appended as a trailing text operand only when S1 or S3
                // repeat is checked, so with repeat off the operand list has no count entry.
                if (chkS3Repeat.Checked || chkS1Repeat.Checked)
                {
                    // repeatControl holds the text of the count field, e.g. "5", which becomes the
                    // last entry of symbolRefSource.
                    string repeatControl = mapPropertyValue["RepeatCountText"].ToString();

                    operand = new OperandStruct();

                    // The count text is registered as a Text symbol at the primary level and
                    // stored verbatim as the operand's allocation.
                    tagManager.AddNewSymbol(-1, repeatControl, string.Empty, repeatControl, true, Constants.PRIMARY_LEVEL, EnumOperandFieldType.Text);

                    operand.EnumOperandFieldType = EnumOperandFieldType.Text;
                    operand.AllocationNumber = repeatControl;
                    symbolRefSource.Add(operand);
                }

                #endregion 4 input check

                // Hands the rebuilt list, the command and the data type to GetSymbolRef; this line
                // is reached only after every operand has passed.
                GetSymbolRef(symbolRefSource, commandID, enmValueType);
            }
            catch (Exception ex)
            {
                // Any exception, such as a non-numeric repeat count or comment suffix, is shown as
                // its message and turned into a false result.
                MessageBox.Show(ex.Message);
                return false;
            }
            return true;
        }

        public override bool CanRefreshPropertySheetForComment()
        {
            // Returns the flag UpdateAddRungElement sets when it replaces a comment; this class
            // only ever sets it to true.
            return canUpdatePropertySheetForComment;
        }

        /// <summary>
        /// Returns an operand that holds only its field type and repeat flag; the caller sets the
        /// allocation.
        /// </summary>
        private OperandStruct FillOperand(bool a_isNumeric, bool RepeatFlag)
        {
            // The caller passes isTagSymbol == false as a_isNumeric, so a non-tag entry becomes
            // ConstantType and a tag entry becomes LABEL.
            OperandStruct enmOp = new OperandStruct();
            if (RepeatFlag)
            {
                enmOp.RepeatFlag = true;
            }
            if (a_isNumeric)
            {
                enmOp.EnumOperandFieldType = EnumOperandFieldType.ConstantType;
            }
            else
            {
                enmOp.EnumOperandFieldType = EnumOperandFieldType.LABEL;
            }
            return enmOp;
        }

        #endregion VAlidation Logic
        
        /// <summary>
        /// Helper method to check if the repeat count property should be displayed for the
        /// command ID.
        /// </summary>
        /// <returns>true if it can add repeat count property</returns>
        public bool CanAddRepeatCountProperty()
        {
            // Repeat is allowed by default, so any command not listed below, such as the CMPR
            // pair, gets repeat fields.
            bool result = true;
            switch (commandID)
            {
                // The CMPRF pair allows repeat except on EnumPLCTypes.PLC_FC4AD.
                case CommandConstants.CMPRF_ADD:
                case CommandConstants.CMPRF_ADDC:
                    if (GlobalFunctions.PLCType == EnumPLCTypes.PLC_FC4AD)
                    {
                        // Turning repeat off here also marks the whole sheet for refresh, so the
                        // repeat fields disappear from the grid.
                        CanRefresAllProerties = true;
                        result = false;
                    }
                    break;
                // These commands get no repeat fields on any controller type.
                case 1120:
                case 1123:
                case 1185:
                case 1201:
                case 1202:
                case 1222:
                case 1223:
                case CommandConstants.SRCALL:
                case CommandConstants.SRCREM:
                case CommandConstants.SRCWR:
                case CommandConstants.SRCWRP:
                case 1294:
                case CommandConstants.SHA256:
                case CommandConstants.SHA512:
                    result = false;
                    break;

            }
            return result;
        }


    }

    #endregion FourInputPropertySheet
}
