/*
 * Drives the property grid for rung instructions that carry two editable operands, keyed
 * throughout on commandID. InitPropertySheetGroupDisplayData stores the two row labels in
 * mapCategory, and CreateProperties reads them while adding the Type, data type, output and
 * per-operand rows, so the labels must be in place first. SetPropertyDefValuesAndControls copies
 * the rung element's operands into mapPropertyValue and builds each row's controls.
 * UpdateAddRungElement later reads those controls back, validates them, rebuilds symbolRefSource
 * and hands it to GetSymbolRef. HandleDataTypeChanged and HandlePropertyValueChanged adjust
 * commandID, the dropdown lists and stored values between those steps, with selectedItem and
 * incrementCount as shared state.
 */
using WindLDR;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.ConfigurationManagement;
using WindLDR.DataClasses;
using WindLDR.DialogManager;
using WindLDR.GlobalPropertySheetManager;
using WindLDR.GlobalPropertySheetManager.Controls;
using WindLDR.Globals;
using WindLDR.Globals.Functions;
using WindLDR.Globals.PLCTypeDependentFunctionalities;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Structures;
using Enums = WindLDR.Globals.Enums;
using DevComponents.DotNetBar.Controls;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace PropertySheetManager.PropertyClassess
{
    /// <summary>
    /// Every operand loop runs over noOfEditableOperands. The repeat and range checks name rows 0
    /// and 1 directly (RepeatCountCheck_0, RepeatCountCheck_1, TagName_1), alongside the 2 that the
    /// constructor passes to the base.
    /// </summary>
    public class TwoInputPropertySheet : LDRPropertySheetBase
    {
        private const Int32 ON_DELAY = 0;
        private const Int32 OFF_DELAY = 1;
        private const Int32 COUNTER_WORD = 0;
        private const Int32 COUTNER_DOUBLE = 1;
        /// <summary>
        /// Property names for the two 1253 conversion rows. The same strings key mapPropertyValue:
        /// CreateProperties adds the rows, AddAndSelectDataTypeForCVDT fills them and
        /// UpdateAddRungElement reads them back.
        /// </summary>
        private const string ConvertTo = "ConvertTo";
        private const string ConvertFrom = "ConvertFrom";
        /// <summary>
        /// Holds the last delay or data type choice, or for 1097 and 1241–1243 an operand-0
        /// allocation number. AddAndSelectDataTypeItem seeds it. HandleDataTypeChanged compares
        /// each new value against it to skip a repeated pick, and stores the new value after
        /// switching commandID. It starts empty.
        /// </summary>
        private string selectedItem = string.Empty;

        /// <summary>
        /// Localized delay captions. They serve as both the dropdown entries and the values written
        /// to DataType, so HandleDataTypeChanged compares against exactly these strings.
        /// </summary>
        private string onDelay = XMLResourceManager.Default.GetMLString("IDS_ON_DELAY");
        private string offDelay = XMLResourceManager.Default.GetMLString("IDS_OFF_DELAY");
        /// <summary>
        /// Display names of Word, Double and Float from SelectDataType, the same call used when a
        /// stored type is shown. They therefore compare equal to the values
        /// AddAndSelectDataTypeItem writes.
        /// </summary>
        private string dataWord = DataTypeHelperFunctions.SelectDataType(Enums.EnumDataTypes.Word);
        private string dataDouble = DataTypeHelperFunctions.SelectDataType(Enums.EnumDataTypes.Double);
        private string dataFloat = DataTypeHelperFunctions.SelectDataType(Enums.EnumDataTypes.Float);
        private XMLResourceManager xmlResourceManager = XMLResourceManager.Default;

        /// <summary>
        /// Offset added to the row index to form the cell number passed to ValidateOperands.
        /// MapOperandsToPropertySheet resets it on each update, to 2 for 1217 and 1 for every other
        /// command, before the validation loop reads it. For example, row 0 of 1217 validates as
        /// cell 2.
        /// </summary>
        private int incrementCount = 1;

        /// <summary>
        /// Only forwards to the base. commandID, mapCategory, mapPropertyValue, propertyInfo and
        /// symbolRefSource, used throughout this class, are inherited.
        /// </summary>
        public TwoInputPropertySheet(IRungElement element ,ITagProvider tagManagerProvider, ISymbolTable symbolTable, IProgram currentProgram)
            : base(element, tagManagerProvider, symbolTable, 2, currentProgram)
        {
        }
        /// <summary>
        /// This method is here to set the controls on the left side of the PropertyGrid.
        /// </summary>
        public override void InitPropertySheetGroupDisplayData()
        {
            // Keys 0 and 1 become the labels of the first and second operand rows, which
            // CreateProperties reads by index. A commandID with no case adds nothing, and its rows
            // then get a null label from TryGetValue.
            switch (commandID)
            {
                case 1011:
                case 1012:
                    mapCategory.Add(0, XMLResourceManager.Default.GetMLString("IDS_SHIFT_REGISTER_CHAR_R", "R"));
                    mapCategory.Add(1, XMLResourceManager.Default.GetMLString("PROMPT_PRESET", "Preset"));
                    break;

                case 1013:
                case 1014:
                case 1015:
                case 1016:
                case 1278:
                case 1279:
                case 1280:
                case 1281:
                    mapCategory.Add(0, XMLResourceManager.Default.GetMLString("IDS_TIMER_PRESET_CHAR_T", "T"));
                    mapCategory.Add(1, XMLResourceManager.Default.GetMLString("PROMPT_PRESET", "Preset"));
                    break;

                case 1017:
                case 1018:
                case 1019:
                case 1282:
                case 1283:
                case 1284:
                    mapCategory.Add(0, XMLResourceManager.Default.GetMLString("IDS_COUNTER_CHAR_C", "C"));
                    mapCategory.Add(1, XMLResourceManager.Default.GetMLString("PROMPT_PRESET", "Preset"));
                    break;

                case 1207:
                    // The second label depends on ValidateForBCDLSInstruction(1), which is true
                    // only on FC5A. There, row 1 is a digit count labelled digits instead of S2.
                    if (!ValidateForBCDLSInstruction(1))
                    {
                        mapCategory.Add(0, XMLResourceManager.Default.GetMLString("S1_0", "S1"));
                        mapCategory.Add(1, XMLResourceManager.Default.GetMLString("S2_0", "S2"));
                    }
                    else
                    {
                        mapCategory.Add(0, XMLResourceManager.Default.GetMLString("S1_0", "S1"));
                        mapCategory.Add(1, XMLResourceManager.Default.GetMLString("IDS_DIGITS_LOWER", "digits"));
                    }
                    break;

                case 1194:
                case 1226:
                    mapCategory.Add(0, XMLResourceManager.Default.GetMLString("S1_0", "S1"));
                    // For 1194 and 1226 the second label comes from the PLC-dependent output
                    // device symbol rather than a resource string.
                    mapCategory.Add(1, PLCTypeDependentFunctionality.Instance.GetSymbolOfOutputDevice());
                    break;

                case 1097:
                case 1169:
                case 1170:
                case 1192:
                case 1209:
                case 1210:
                case 1215:
                case 1216:
                case 1217:
                case 1218:
                case 1241:
                case 1242:
                case 1243:
                case 1253:
                case 1254:
                case 1255:
                case 1256:
                case 1257:
                case 1258:
                case 1259:
                case 1260:
                case 1261:
                case 1262:
                case 1263:
                case 1264:
                case 1277:
                case 1295:
                case 1296:
                case 1301:
                    // This large group labels its rows S1 and D1. For many of these commands,
                    // SetPropertyDefValuesAndControls reads row i from rung operand i + 1.
                    mapCategory.Add(0, XMLResourceManager.Default.GetMLString("S1_0", "S1"));
                    mapCategory.Add(1, XMLResourceManager.Default.GetMLString("D1_0", "D1"));
                    break;

                case 1219:
                    mapCategory.Add(0, XMLResourceManager.Default.GetMLString("D1_0", "D1"));
                    mapCategory.Add(1, XMLResourceManager.Default.GetMLString("D2_0", "D2"));
                    break;

                case 1230:
                case 1285:
                case 1286:
                case 1287:
                case 1288:
                case 1289:
                case 1290:
                    mapCategory.Add(0, XMLResourceManager.Default.GetMLString("S1_0", "S1"));
                    mapCategory.Add(1, XMLResourceManager.Default.GetMLString("S2_0", "S2"));
                    break;

                case 1020:
                case 1021:
                    // The comparison commands label the second row P. 1020, 1021, 1024 and 1025
                    // also get prefix conversion of row 0 in UpdateAddRungElement.
                    mapCategory.Add(0, XMLResourceManager.Default.GetMLString("IDS_COUNTER_PRESET_CHAR_C", "C"));
                    mapCategory.Add(1, XMLResourceManager.Default.GetMLString("PROMPT_COMPARISON", "P"));
                    break;

                case 1022:
                case 1023:
                    mapCategory.Add(0, XMLResourceManager.Default.GetMLString("D_0", "D"));
                    mapCategory.Add(1, XMLResourceManager.Default.GetMLString("PROMPT_COMPARISON", "P"));
                    break;

                case 1024:
                case 1025:
                    mapCategory.Add(0, XMLResourceManager.Default.GetMLString("IDS_TIMER_PRESET_CHAR_T", "T"));
                    mapCategory.Add(1, XMLResourceManager.Default.GetMLString("PROMPT_COMPARISON", "P"));
                    break;
            }
        }

        /// <summary>
        /// The property count depends on how many extra rows the instruction adds, such as repeat,
        /// Bits, or convert-from/to. All others use 10.
        /// </summary>
        public override void SetPropertyCount()
        {
            // For example, 1253, which adds Convert From, Convert To and the repeat count, gets
            // 12. The repeat commands 1097, 1169, 1170 and 1277 and the digits command 1226 get
            // 11.
            switch (commandID)
            {
                case 1097:
                case 1169:
                case 1170:
                case 1226:
                case 1277:
                    totalProperties = 11;
                    break;

                case 1217:
                    totalProperties = 8;
                    break;

                case 1218:
                    totalProperties = 7;
                    break;

                case 1253:
                    totalProperties = 12;
                    break;

                default:
                    totalProperties = 10;
                    break;
            }
        }

        public override void CreateListOfInstructionDropDownItems()
        {
            // Each case fills the Type dropdown with the group the current command belongs to, so
            // picking a new Type only moves between related commands. Groups such as 1013–1016 and
            // 1278–1281 are listed separately here; HandleDataTypeChanged swaps between them.
            switch (commandID)
            {
                case 1011:
                case 1012:
                    SetDropDownInstructionItems(new Int32[] { 1011, 1012 });
                    break;

                case 1013:
                case 1014:
                case 1015:
                case 1016:
                    SetDropDownInstructionItems(new Int32[] { 1013, 1014, 1015, 1016 });
                    break;

                case 1017:
                case 1018:
                case 1019:
                    SetDropDownInstructionItems(new Int32[] { 1017, 1018, 1019 });
                    break;

                case 1020:
                case 1021:
                    SetDropDownInstructionItems(new Int32[] { 1020, 1021 });
                    break;

                case 1022:
                case 1023:
                    SetDropDownInstructionItems(new Int32[] { 1022, 1023 });
                    break;

                case 1024:
                case 1025:
                    SetDropDownInstructionItems(new Int32[] { 1024, 1025 });
                    break;

                case 1097:
                    SetDropDownInstructionItems(new Int32[] { 1097 });
                    break;

                case 1169:
                case 1170:
                    SetDropDownInstructionItems(new Int32[] { 1169, 1170 });
                    break;

                case 1192:
                    SetDropDownInstructionItems(new Int32[] { 1192 });
                    break;

                case 1207:
                    SetDropDownInstructionItems(new Int32[] { 1207 });
                    break;

                case 1209:
                case 1210:
                case 1215:
                case 1216:
                    SetDropDownInstructionItems(new Int32[] { 1209, 1210, 1216, 1215 });
                    break;

                case 1217:
                case 1218:
                    SetDropDownInstructionItems(new Int32[] { 1217, 1218 });
                    break;

                case 1219:
                    SetDropDownInstructionItems(new Int32[] { 1219 });
                    break;

                case 1226:
                    SetDropDownInstructionItems(new Int32[] { 1226 });
                    break;

                case 1278:
                case 1279:
                case 1280:
                case 1281:
                    SetDropDownInstructionItems(new Int32[] { 1278, 1279, 1280, 1281 });
                    break;

                case 1282:
                case 1283:
                case 1284:
                    SetDropDownInstructionItems(new Int32[] { 1282, 1283, 1284 });
                    break;

                case 1285:
                case 1286:
                case 1287:
                case 1288:
                case 1289:
                case 1290:
                    SetDropDownInstructionItems(new Int32[] { 1285, 1286, 1287, 1288, 1289, 1290 });
                    break;

                case 1254:
                case 1255:
                    SetDropDownInstructionItems(new Int32[] { 1255, 1254 });
                    break;

                case 1256:
                case 1257:
                case 1258:
                case 1259:
                case 1260:
                case 1261:
                    SetDropDownInstructionItems(new Int32[] { 1256, 1257, 1258, 1259, 1260, 1261 });
                    break;

                case 1262:
                case 1263:
                case 1264:
                    SetDropDownInstructionItems(new Int32[] { 1262, 1263, 1264 });
                    break;

                case 1241:
                case 1242:
                case 1243:
                    SetDropDownInstructionItems(new Int32[] { 1241, 1242, 1243 });
                    break;

                case 1230:
                    SetDropDownInstructionItems(new Int32[] { 1230 });
                    break;

                case 1277:
                    SetDropDownInstructionItems(new Int32[] { 1277 });
                    break;

                case 1253:
                    SetDropDownInstructionItems(new Int32[] { 1253 });
                    break;

                case 1295:
                case 1296:
                    SetDropDownInstructionItems(new Int32[] { 1295, 1296 });
                    break;

                case 1301:
                    SetDropDownInstructionItems(new Int32[] { 1301 });
                    break;
          }
        }

        public override void CreateProperties()
        {
            // The three categories are registered in this order before any property is added. The
            // calls below then place each row under one of them.
            SetCategoryDisplayOrder(3, new List<string>() { categoryBasicSetting, catetgoryDeviceSetting, categoryPhase });
            // Type is added first so it heads the grid. Its value is the instruction name that
            // HandleDataTypeChanged rewrites.
            AddProperty("Type", "TYPE_0", "Type", typeof(InstructionDropDownList));

            // This part is added in CreateProperties in order to put the property at the top of Property Grid Control
            if (commandID == 1226)
            {
                LDRExpandedProperty ldrPropertyForExpandedControl = new LDRExpandedProperty(propertyInfo);

                string tempTagName = "Digits";
                // Only the first three characters, the digits mode, are kept for the expanded
                // parent row. The value part is read separately in
                // SetPropertyDefValuesAndControls.
                ldrPropertyForExpandedControl.ExpandedPropertyValue = GlobalFunctions.GetAllocationNumberFromOperand(RungElement.GetOperand(0)).Substring(0, 3);

                // The Digits parent row uses a RepeatResultDropDown. Its choices are the BCD and
                // BIN strings that SetPropertyDefValuesAndControls puts into ListOfRepeatResult.
                WindLDR.GlobalPropertySheetManager.GirdProperties.GridProperty gridProperty = AddTagNameAsParentProperty(tempTagName, xmlResourceManager.GetMLString("DIGITS_0", "Digits"), ldrPropertyForExpandedControl, typeof(RepeatResultDropDown), categoryBasicSetting);
                ldrPropertyForExpandedControl.AddParentProperty(gridProperty);

                tempTagName = "Value";
                // The child Value row holds the numeric part of the digits operand.
                // UpdateAddRungElement checks it against 1 to 5 for BCD and 1 to 4 for BIN.
                ldrPropertyForExpandedControl.AddChildProperty(AddValueTextBoxProperty(tempTagName, "Digits"));

            }

            if (commandID == 1217)
            {
                // Bits is stored under IntegerInput and read from operand 0.
                // MapOperandsToPropertySheet writes it back as the leading Device operand, and
                // HandlePropertyValueChanged removes and re-adds it.
                AddProperty("IntegerInput", "BITS_0", "Bits", typeof(TextBoxControl));
            }

            // The delay row and the data type row share the DataType key. The command lists of the
            // two predicates do not overlap, so at most one of them is added.
            if (IsInstructionsWithDelaySettings())
            {
                AddProperty("DataType", "DELAY_SETTING_0", "Delay Setting", typeof(DataTypeDropDownList));
            }

            if (IsInstructionWithDataType())
            {
                AddProperty("DataType", "DATATYPE_1", "Data Type", typeof(DataTypeDropDownList));
            }

            if (IsInstructionsWithOutput())
            {
                // Output is stored under OperationType. UpdateAddRungElement keeps only its first
                // character as the output operand.
                AddProperty("OperationType", "OUTPUT_0", "Output", typeof(RepeatResultDropDown));
            }

            // These parts is added in CreateProperties in order to put the property just upside of "NumOfRepeat" property.
            if (commandID == 1253)
            {
                AddProperty(ConvertFrom, "CONVERT_FROM_01", "Convert From", typeof(DataTypeDropDownList));
                AddProperty(ConvertTo, "CONVERT_TO_01", "Convert To", typeof(RepeatResultDropDown));
            }

            // One expandable group is built per editable operand. Its rows are named with the row
            // index as suffix, such as TagName_0, DeviceAddress_0 and Comment_0. Those names are
            // how the loading, updating and repeat-check code finds them again.
            for (int i = 0; i < noOfEditableOperands; i++)
            {
                string categoryTagName = string.Empty;
                // When a command has no label for this index, categoryTagName is null, because
                // TryGetValue writes the default value on a miss.
                mapCategory.TryGetValue(i, out categoryTagName);

                LDRExpandedProperty ldrPropertyForExpandedControl = new LDRExpandedProperty(propertyInfo);

                string tempTagName = "TagName_" + i.ToString();

                WindLDR.GlobalPropertySheetManager.GirdProperties.GridProperty gridProperty;

                // For 1207 on FC5A, the second operand is a digit count, so it gets a plain text
                // box instead of a tag box with a browse button.
                if (commandID == 1207 && i == 1 && GlobalFunctions.PLCType == Enums.EnumPLCTypes.FC5A)
                {
                    gridProperty = AddTagNameAsParentProperty(tempTagName, categoryTagName, ldrPropertyForExpandedControl, typeof(TextBoxControl), catetgoryDeviceSetting);
                }
                else
                {
                    gridProperty = AddTagNameAsParentProperty(tempTagName, categoryTagName, ldrPropertyForExpandedControl, typeof(PropertySheetManager.Control.LDRTextBoxWithButton), catetgoryDeviceSetting);
                }
                ldrPropertyForExpandedControl.AddParentProperty(gridProperty);

                // The device address child is added before the optional repeat check and the
                // comment, which fixes their order under the parent row.
                if (!ValidateForBCDLSInstruction(i))
                {
                    tempTagName = "DeviceAddress_" + i.ToString();
                    ldrPropertyForExpandedControl.AddChildProperty(AddDeviceAddressProperty(tempTagName, categoryTagName));

                    if (IsInstructionWithRepeatCount())
                    {
                        tempTagName = "RepeatCountCheck_" + i.ToString();
                        ldrPropertyForExpandedControl.AddChildProperty(AddRepeatCountCheckBoxProperty(tempTagName, categoryTagName));
                    }

                    tempTagName = "Comment_" + i.ToString();
                    ldrPropertyForExpandedControl.AddChildProperty(AddCommentProperty(tempTagName, categoryTagName));
                }
            }


            if (commandID == 1226)
            {
                // LAT and DAT sit in categoryPhase and use the Low/High list that
                // SetPropertyDefValuesAndControls puts into ListOfDataTypes. UpdateAddRungElement
                // packs both choices into one operand.
                AddNewProperty("LAT", "LAT_0", "LAT", typeof(DataTypeDropDownList), categoryPhase);

                AddNewProperty("DAT", "DAT_0", "DAT", typeof(DataTypeDropDownList), categoryPhase);
            }

            if (IsInstructionWithRepeatCount())
            {
                // The repeat count row comes last and is stored under RepeatCountText. Loading
                // unlocks it when a source already repeats, and EnableDisableRepeatCountCheck
                // locks it when neither source is ticked.
                AddRepeatCountTextBoxProperty("NUMOFREPEAT_0", "NumOfRepeat");
            }
        }

        /// <summary>
        /// Loads the current rung element into the sheet in this order: dropdown lists and
        /// selections, then the 1226 and 1217 special values, then address, tag, comment and repeat
        /// controls for each row, and finally the repeat count.
        /// </summary>
        public override void SetPropertyDefValuesAndControls()
        {
            String tagName;

            string operand = string.Empty;

            // 1207 on FC5A calls the base version rather than the override in this class. 1253
            // fills its Convert From/To pair from the operand text.
            if (commandID == 1207 && GlobalFunctions.PLCType == Enums.EnumPLCTypes.FC5A)
            {
                base.AddAndSelectDataTypeItem();
            }
            else if (commandID == 1253)
            {
                AddAndSelectDataTypeForCVDT();
            }
            else
            {
                AddAndSelectDataTypeItem();
            }

            if (commandID == 1226)
            {
                // A throwaway ComboBox collects the BCD and BIN strings, which are then copied
                // into ListOfRepeatResult for the Digits dropdown. The split below needs an
                // allocation number of at least three characters, because Substring(0, 3) throws
                // on a shorter one.
                propertyInfo.ListOfRepeatResult.Clear();
                ComboBox temp = new ComboBox();
                temp.Items.Add(xmlResourceManager.GetMLString("IDS_BCD"));
                temp.Items.Add(xmlResourceManager.GetMLString("IDS_BIN"));
                foreach (var res in temp.Items)
                {
                    propertyInfo.ListOfRepeatResult.Add(res.ToString());
                }

                // The first operand's allocation number is split into a three-character digits
                // mode (BCD/BIN) and the numeric part after it, so "BCD4" gives Digits "BCD" and
                // Value "4". MapOperandsToPropertySheet joins them again in the same order.
                mapPropertyValue["Digits"] = GlobalFunctions.GetAllocationNumberFromOperand(RungElement.GetOperand(0)).Substring(0, 3);

                mapPropertyValue["Value"] = GlobalFunctions.GetAllocationNumberFromOperand(RungElement.GetOperand(0)).Substring(3);

                // ListOfDataTypes is reused as the Low/High list for the LAT and DAT dropdowns,
                // replacing the data types loaded above.
                propertyInfo.ListOfDataTypes.Clear();
                ComboBox dataType = new ComboBox();
                dataType.Items.Add(xmlResourceManager.GetMLString("LOW_0"));
                dataType.Items.Add(xmlResourceManager.GetMLString("HIGH_0"));
                foreach (var res in dataType.Items)
                {
                    propertyInfo.ListOfDataTypes.Add(res.ToString());
                }

                // Operand 3 holds the LAT/DAT string that UpdateAddRungElement writes: the
                // character at index 0 is LAT and the character at index 4 is DAT, and "L" means
                // Low while anything else means High. The operand must be at least five characters
                // long, or the index 4 read throws.
                if (RungElement.GetOperand(3).AllocationNumber[0].ToString().ToUpperInvariant().Equals("L"))
                {
                    mapPropertyValue["LAT"] = xmlResourceManager.GetMLString("LOW_0");
                }
                else
                {
                    mapPropertyValue["LAT"] = xmlResourceManager.GetMLString("HIGH_0");
                }

                if (RungElement.GetOperand(3).AllocationNumber[4].ToString().ToUpperInvariant().Equals("L"))
                {
                    mapPropertyValue["DAT"] = xmlResourceManager.GetMLString("LOW_0");
                }
                else
                {
                    mapPropertyValue["DAT"] = xmlResourceManager.GetMLString("HIGH_0");
                }
            }

            if (commandID == 1217)
            {
                // For 1217, IntegerInput shows operand 0 in full, which is why that command's rows
                // read from operand i + 1 below.
                mapPropertyValue["IntegerInput"] = GlobalFunctions.GetAllocationNumberFromOperand(RungElement.GetOperand(0));
            }

            // Each pass builds a fresh controls list for row i and fills the address, tag name and
            // comment, plus the repeat check when the command repeats. It then stores the list
            // under key i in mapColControls.
            for (int i = 0; i < noOfEditableOperands; i++)
            {
                List<System.Windows.Forms.Control> controls = new List<System.Windows.Forms.Control>();

                tagName = "DeviceAddress_" + i.ToString();

                int index = 0;

                // This branch is checked first. So 1282–1290, which IsInstructionWithDataType also
                // accepts, take it and read operand i with no offset.
                if (IsCounterAndLCInstruction())
                {
                    operand = RungElement.GetOperand(i).AllocationNumber;

                    // An allocation number that starts with "U" is shown as an empty device
                    // address. Single-character values are kept as they are.
                    if (operand.Length > 1 && operand.Substring(0, 1).Equals("U"))
                    {
                        operand = string.Empty;
                    }
                }
                else if ((IsInstructionWithDataType())
                    || IsInstructionsWithOutput()
                    || commandID == 1207
                    || commandID == 1230
                    || commandID == 1226
                    || commandID == 1218
                    || commandID == 1217
                    || commandID == 1253
                    || commandID == 1295
                    || commandID == 1296
                    || commandID == 1301)
                {
                    // These instructions keep an extra operand at index 0, such as the output,
                    // data type or digits, so editable row i maps to rung operand i + 1. `index`
                    // records that shift for the tag lookup below.
                    operand = RungElement.GetOperand(i + 1).AllocationNumber;

                    if (operand.Length > 1 && operand.Substring(0, 1).Equals("U"))
                    {
                        operand = string.Empty;
                    }

                    index = 1;
                }
                else
                {
                    // Commands such as 1011–1016 and 1020–1025 have no leading operand, so they
                    // read operand i directly and index stays 0.
                    operand = RungElement.GetOperand(i).AllocationNumber;

                    if (operand.Length > 1 && operand.Substring(0, 1).Equals("U"))
                    {
                        operand = string.Empty;
                    }
                }

                // The address box gets the operand as adjusted above, so an address longer than
                // one character that begins with U shows empty.
                CreateTextBoxControlAndSetPropertyValue(tagName, operand, controls);

                // The tag name is looked up with the same offset used for the operand. If the
                // symbol table has no tag, the raw operand is shown instead.
                string tempTagName = SymbolTable.GetTagName(RungElement.GetOperand(i + index).AllocationNumber);

                tagName = "TagName_" + i.ToString();
                // For example, an operand with no tag in the symbol table shows its address in
                // both the address box and the tag name box.
                tempTagName = (tempTagName == string.Empty) ? operand : tempTagName;
                CreateTextBoxControlAndSetPropertyValue(tagName, tempTagName, controls);

                // The comment lookup reads the TagName_i entry from mapPropertyValue rather than
                // tempTagName.
                string tempComment = symbolTable.GetComment(mapPropertyValue[tagName].ToString());

                tagName = "Comment_" + i.ToString();
                CreateTextBoxControlAndSetPropertyValue(tagName, tempComment, controls);

                if (IsInstructionWithRepeatCount())
                {
                    // indexFlag starts false. A row whose operand is not flagged keeps its check
                    // clear, and RepeatCountText is left unchanged.
                    bool indexFlag = false;
                    // The repeat check is read from operand i + 1 for every repeat instruction. It
                    // is ticked only when that operand is flagged as repeat and is not a plain
                    // Device field.
                    if (RungElement.GetOperand(i + 1).RepeatFlag)
                    {
                        if (RungElement.GetOperand(i + 1).EnumOperandFieldType != Enums.EnumOperandFieldType.Device)
                        {

                            indexFlag = true;
                            SetPropertiesReadOnly(false, "RepeatCountText");
                        }
                    }

                    // The check control is added to the row's list last, after the address, tag
                    // name and comment.
                    tagName = "RepeatCountCheck_" + i.ToString();
                    CreateCheckBoxkControlAndSetPropertyValue(tagName, indexFlag, controls);
                }

                mapColControls.Add(i, controls);
            }

            // A fourth operand holds the repeat count constant that UpdateAddRungElement appends
            // when a repeat box is ticked.
            if (RungElement.GetOperandList().Count == 4)
            {
                // For example, four operands set RepeatCountText from operand 3. Any other count
                // leaves the entry untouched.
                mapPropertyValue["RepeatCountText"] = RungElement.GetOperand(3).AllocationNumber;
            }
        }

        /// <summary>
        /// For the listed commands, returns operand 1's raw allocation number. For every other
        /// command, returns what GetAllocationNumberFromOperand derives from operand 0.
        /// </summary>
        private string GetAllocationNumber()
        {
            string allocationNumber = string.Empty;

            switch (commandID)
            {
                case 1017:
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

                    allocationNumber = RungElement.GetOperand(1).AllocationNumber;
                    break;

                default:
                    allocationNumber = GlobalFunctions.GetAllocationNumberFromOperand(RungElement.GetOperand(0));
                    break;
            }
            return allocationNumber;
        }

        /// <summary>
        /// Runs when the delay or data type row changes. For the paired families, it switches the
        /// Type dropdown to the counterpart list and moves commandID to the partner of the current
        /// command. Every other command returns at once.
        /// </summary>
        public override void HandleDataTypeChanged(string propertyValue)
        {
            // The configuration manager supplies the instruction names shown in the Type row.
            var configManager = (IConfigurationManager)ConfigurationManager.Instance;
            int[] IDs = null;

            switch (commandID)
            {
                case 1013:
                case 1014:
                case 1015:
                case 1016:

                    // Picking the same delay or data type again returns early. Otherwise the
                    // instruction would swap to its counterpart a second time.
                    if (selectedItem == propertyValue)
                    {
                        return;
                    }

                    // Timers 1013–1016 and 1278–1281, and counters 1017–1019 and 1282–1284, are
                    // paired one to one by ToggleTimerCounter. Changing the delay setting or data
                    // type switches the dropdown to the other family and moves commandID to the
                    // matching instruction.
                    IDs = new int[] { 1278, 1279, 1280, 1281 };
                    break;

                case 1278:
                case 1279:
                case 1280:
                case 1281:

                    if (selectedItem == propertyValue)
                    {
                        return;
                    }

                    IDs = new int[] { 1013, 1014, 1015, 1016 };
                    break;

                case 1017:
                case 1018:
                case 1019:

                    if (selectedItem == propertyValue)
                    {
                        return;
                    }

                    IDs = new int[] { 1282, 1283, 1284 };
                    break;

                case 1282:
                case 1283:
                case 1284:

                    if (selectedItem == propertyValue)
                    {
                        return;
                    }

                    IDs = new int[] { 1017, 1018, 1019 };
                    break;

                case 1169:
                case 1170:

                    if (selectedItem == propertyValue)
                    {
                        return;
                    }

                    // 1169/1170 keep their own list, and ToggleTimerCounter returns them
                    // unchanged, so a data type change only refreshes the Type name.
                    IDs = new int[] { 1169, 1170 };
                    break;

                default:
                    return;
            }

            // The dropdown is refilled with the target list before the Type value is chosen from
            // it.
            SetDropDownInstructionItems(IDs);

            // Worked example: commandID 1014 with On Delay changed to Off Delay gives IDs
            // 1278–1281. ToggleTimerCounter(1014) is 1279, so at 1279 Type takes that name and
            // commandID becomes 1279. At 1280 and 1281, ToggleTimerCounter(1279) is 1014, so
            // nothing else matches.
            foreach (int id in IDs)
            {
                ArrayList list = configManager.GetInstructionName(id);

                // Only the counterpart ID taken from the current commandID is selected. Because
                // commandID changes inside the loop, later IDs are compared against the new value.
                // This works only because each pair maps back and forth exactly once.
                if (list.Count > 0 && id == ToggleTimerCounter(commandID))
                {
                    mapPropertyValue["Type"] = list[0].ToString();
                    commandID = id;
                }
            }
            // Stored only after a switch, so picking the same value again returns early at the
            // top.
            selectedItem = propertyValue;
        }

        /// <returns> true if instruction updated </returns>
        public override bool UpdateAddRungElement(int PropertyNumber)
        {
            // Rebuilds the instruction from the sheet. It checks the command against the PLC,
            // derives dataTypes, range-checks the 1226 digits, and lets MapOperandsToPropertySheet
            // reset symbolRefSource with the leading operands. It then formats, validates and
            // registers each editable row, adds the trailing LAT/DAT and repeat operands, and
            // calls GetSymbolRef. A failed check returns false, and any exception is shown and
            // returns false.
            string operand = string.Empty;

            //Remove all source references of instruction before adding another.
            HelperFunctions.RemoveSymbolReferences(symbolTable, symbolRefSource);

            // type and GetType are the Convert From and Convert To types. They are used only to
            // build the 1253 conversion string.
            Enums.EnumDataTypes type = Enums.EnumDataTypes.NoDataType;

            Enums.EnumDataTypes GetType = Enums.EnumDataTypes.NoDataType;
            String convert = string.Empty;

            if (commandID == 1253)
            {
                type = DataTypeHelperFunctions.GetDataType(mapPropertyValue[ConvertFrom].ToString());
                GetType = DataTypeHelperFunctions.GetDataType(mapPropertyValue[ConvertTo].ToString());
                // The conversion operand is the first letter of each enum name around "TO", so
                // Word to Float gives "WTOF". AddAndSelectDataTypeForCVDT reads these same first
                // and last characters back through GetDataType.
                convert = type.ToString()[0].ToString() + "TO" + GetType.ToString()[0].ToString();
            }

            // hasError is set to false and not changed before MapOperandsToPropertySheet reads it,
            // so the 1226 digits operand is added there.
            bool hasError;

            try
            {
                hasError = false;

                // trap error: "Instruction is invalid for the PLC type"
                if (HelperFunctions.IsInstructionValidForPLC(commandID) == false)
                {
                    // A command not valid for the current PLC shows an error box and returns false
                    // before any operand is rebuilt.
                    string messageText = XMLResourceManager.Default.GetMLString("INVALID_INSTRUCTION_MESSAGE_0", "Instruction is invalid for this PLC");
                    string caption = XMLResourceManager.Default.GetMLString("IDS_Error", "Error");
                    System.Windows.Forms.MessageBox.Show(messageText, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                // dataTypes feeds FormatConstantValue, GetTagOperand, the timer/counter type
                // lookup, ValidateOperands and GetSymbolRef below. It stays NoDataType unless a
                // case sets it.
                Enums.EnumDataTypes dataTypes = Enums.EnumDataTypes.NoDataType;

                switch(commandID)
                {
                    case 1241:
                    case 1242:
                    case 1243:
                    {
                        dataTypes = Enums.EnumDataTypes.NoDataType;

                        string operationType = mapPropertyValue["OperationType"].ToString();

                        // The output list is rebuilt from FillOutputs on every update, so the
                        // default below uses the current items.
                        propertyInfo.ListOfRepeatResult.Clear();
                        ComboBox outputDropdown = new ComboBox();
                        HelperFunctions.FillOutputs(outputDropdown, commandID, true);
                        foreach (var entry in outputDropdown.Items)
                        {
                            propertyInfo.ListOfRepeatResult.Add(entry.ToString());
                        }

                        // An empty output choice defaults to the first output item before the
                        // operands are built.
                        if (string.IsNullOrEmpty(operationType))
                        {
                            mapPropertyValue["OperationType"] = outputDropdown.Items[0].ToString();
                        }

                        if (commandID == 1243 && PLCTypeDependentInstructionUtility.SupportsInstruction(1243))
                        {
                            List<int> instList1;
                            List<int> instList2;

                            PLCTypeDependentFunctionality.Instance.GetSelectableInstructionsListForRAMP(out instList1, out instList2);

                            // Max and Min throw on an empty instList1, and the outer catch shows
                            // that exception.
                            int instMax = instList1.Max();
                            int instMin = instList1.Min();

                            // The first character of the output text is parsed as the output
                            // number. If it is above the largest selectable instruction, or no
                            // output is chosen, the "Output" entry falls back to the first item.
                            if (!string.IsNullOrEmpty(operationType))
                            {
                                Int32.TryParse(operationType[0].ToString(), out instMin);
                            }

                            // For example, if instList1 tops out at 2, an output text starting
                            // with 3 makes instMin 3, which is above 2, so Output falls back to
                            // the first item. A non-digit first character makes TryParse set
                            // instMin to 0.
                            if (string.IsNullOrEmpty(operationType) || instMin > instMax)
                            {
                                mapPropertyValue["Output"] = outputDropdown.Items[0].ToString();
                            }
                        }
                        break;
                    }
                    case 1207:
                    {
                        if (GlobalFunctions.PLCType == Enums.EnumPLCTypes.FC5A)
                        {
                            // Only FC5A reads the data type for 1207. On other PLCs it stays
                            // NoDataType.
                            dataTypes = DataTypeHelperFunctions.GetDataType(mapPropertyValue["DataType"].ToString());
                        }
                        break;
                    }
                    case 1253:
                    {
                        dataTypes = DataTypeHelperFunctions.GetDataType(mapPropertyValue[ConvertTo].ToString());
                        break;
                    }
                    case 1169:
                    case 1170:
                    {
                        // An empty data type for 1169/1170 defaults to the first listed type. For
                        // 1192 this default applies only on FC5A.
                        if (string.IsNullOrEmpty(mapPropertyValue["DataType"].ToString()))
                        {
                            // The default is written back into DataType as well, so the sheet
                            // shows the type that was used.
                            mapPropertyValue["DataType"] = propertyInfo.ListOfDataTypes[0].ToString();
                            dataTypes = DataTypeHelperFunctions.GetDataType(propertyInfo.ListOfDataTypes[0].ToString());
                        }
                        else
                        {
                            dataTypes = DataTypeHelperFunctions.GetDataType(mapPropertyValue["DataType"].ToString());
                        }
                        break;
                    }
                    case 1192:
                    {
                        if (string.IsNullOrEmpty(mapPropertyValue["DataType"].ToString()))
                        {
                            // On other PLCs, an empty 1192 data type stays NoDataType and DataType
                            // remains empty.
                            if (GlobalFunctions.PLCType == Enums.EnumPLCTypes.FC5A)
                            {
                                mapPropertyValue["DataType"] = propertyInfo.ListOfDataTypes[0].ToString();
                                dataTypes = DataTypeHelperFunctions.GetDataType(propertyInfo.ListOfDataTypes[0].ToString());
                            }
                        }
                        else
                        {
                            dataTypes = DataTypeHelperFunctions.GetDataType(mapPropertyValue["DataType"].ToString());
                        }
                        break;
                    }
                    case 1301:
                    {
                        dataTypes = Enums.EnumDataTypes.NoDataType;
                        break;
                    }
                    case 1011:
                    case 1012:
                    case 1013:
                    case 1014:
                    case 1015:
                    case 1016:
                    case 1017:
                    case 1018:
                    case 1019:
                    case 1020:
                    case 1021:
                    case 1022:
                    case 1023:
                    case 1024:
                    case 1025:
                    case 1217:
                    case 1218:
                    case 1226:
                    case 1230:
                    case 1278:
                    case 1279:
                    case 1280:
                    case 1281:
                    case 1282:
                    case 1283:
                    case 1284:
                    case 1295:
                    case 1296:
                    {
                        // These commands carry no data type for validation, so dataTypes stays
                        // NoDataType.
                        break;
                    }
                    // All other instructions not listed above go here.
                    default:
                    {
                        dataTypes = DataTypeHelperFunctions.GetDataType(mapPropertyValue["DataType"].ToString());
                        break;
                    }
                }

                // The 1226 digit count is checked before any operand is rebuilt.
                if (commandID == 1226)
                {
                    operand = mapPropertyValue["Value"].ToString();
                    // Only single-character digit counts are range-checked. BCD accepts 1 to 5 and
                    // BIN accepts 1 to 4. Any longer or empty entry is rejected with the message
                    // for the current mode.
                    if (operand.Length == 1)
                    {
                        // For example, Value 5 passes in BCD mode because it lies within 1 to 5,
                        // but fails in BIN mode, where 5 exceeds 4. Value 0 fails in both modes.
                        if (Regex.IsMatch(mapPropertyValue["Value"].ToString(), @"(^(\+?\-? *[0-9]+)([,0-9 ]*)([0-9 ])*$)|(^ *$)") && !string.IsNullOrEmpty(mapPropertyValue["Value"].ToString()))
                        {
                            int value = Convert.ToInt16(mapPropertyValue["Value"]);

                            // A value outside 1 to 5 fails only in BCD mode. The next check
                            // applies the tighter limit of 1 to 4 to BIN.
                            if (value < 1 || value > 5)
                            {
                                if (mapPropertyValue["Digits"].ToString() == Enums.EnumOperandFieldType.BCD.ToString())
                                {
                                    operand = ShowErrorMSGForBCD(operand);
                                    return false;
                                }
                            }
                            if ((value < 1 || value > 4) && mapPropertyValue["Digits"].ToString() != Enums.EnumOperandFieldType.BCD.ToString())
                            {
                                operand = ShowErrorMSGForBIn(operand);
                                return false;
                            }
                        }
                    }
                    else
                    {
                        // A Value of any length other than one is always rejected. The two
                        // branches differ only in which range appears in the message.
                        if (mapPropertyValue["Digits"].ToString() != Enums.EnumOperandFieldType.BCD.ToString())
                        {
                            operand = ShowErrorMSGForBIn(operand);
                            return false;
                        }

                        if(mapPropertyValue["Digits"].ToString() == Enums.EnumOperandFieldType.BCD.ToString())
                        {
                            operand = ShowErrorMSGForBCD(operand);
                            return false;
                        }
                    }
                }
                OperandStruct a_OperandStruct;
                CheckBoxX chkSource1Repeat;
                CheckBoxX chkSource2Repeat;

                // This must run before the row loop. It clears and rebuilds symbolRefSource with
                // the leading operands, returns the two repeat checks used after the loop, and
                // sets incrementCount for validation.
                MapOperandsToPropertySheet(hasError, out a_OperandStruct, out chkSource1Repeat, out chkSource2Repeat);

                switch(commandID)
                {
                    case 1241:
                    case 1242:
                    case 1243:
                        // The output operand is added as an OperandRegister field, after the
                        // operands MapOperandsToPropertySheet placed and before any editable
                        // operand.
                        OperandStruct outputOperand = new OperandStruct();
                        operand = mapPropertyValue["OperationType"].ToString();
                        if ( operand.Length > 0)
                        {
                            // Only the first character of the chosen output text is stored as the
                            // output operand.
                            outputOperand.AllocationNumber = operand[0].ToString();
                        }
                        else
                        {
                            outputOperand.AllocationNumber = string.Empty;
                        }
                        outputOperand.EnumOperandFieldType = Enums.EnumOperandFieldType.OperandRegister;
                        symbolRefSource.Add(outputOperand);
                        break;

                    case 1253:
                        // The struct returned by MapOperandsToPropertySheet is reused for 1253. It
                        // gets the conversion string, such as WTOF, ahead of the editable
                        // operands.
                        a_OperandStruct.AllocationNumber = convert;
                        symbolRefSource.Add(a_OperandStruct);
                        break;
                }

                // operandsData records the tag names of rows already processed, so a later row
                // with the same tag is recognised by the comment handling below.
                List<string> operandsData = new List<string>(noOfEditableOperands);

                // When the edited property is a comment, its row number is taken from the name
                // suffix; for example, Comment_1 gives 1. Any other property leaves -1, which
                // turns off the duplicate-tag comment logic.
                int currentPropertyNumber = -1;
                if (currentPropertyName.Contains("Comment_"))
                {
                    currentPropertyNumber = int.Parse(currentPropertyName.Substring("Comment_".Length));
                }
                // ValidateOperands may set errCellNumber through its ref parameter. A non-null
                // list triggers ValidateDependentOperand.
                List<int> errCellNumber = null;

                //After validation get all the tag names and put reference in symbol table.
                for (int i = 0; i < noOfEditableOperands; i++)
                {
                    // Each row's controls are fetched by row index and name and cast directly to
                    // DotNetBar types.
                    TextBoxX txtTagName = (TextBoxX)GetControlForName(i, "TagName_" + i.ToString());
                    TextBoxX txtDeviceAddress = (TextBoxX)GetControlForName(i, "DeviceAddress_" + i.ToString());
                    CheckBoxX chkRepeatCount = (CheckBoxX)GetControlForName(i, "RepeatCountCheck_" + i.ToString());
                    TextBoxX txtComment = (TextBoxX)GetControlForName(i, "Comment_" + i.ToString());

                    // Commands without a repeat row get a new unchecked CheckBoxX, so the later
                    // Checked reads see false.
                    if (chkRepeatCount == null)
                    {
                        chkRepeatCount = new CheckBoxX();
                    }

                    string oldComment = txtComment.Text;

                    // due to complicated logic of data refreshing in "txtTagNameTextChanged", comment has to be stored and set again after calling this method
                    // comment data may be lost if there are duplicated tags
                    txtTagNameTextChanged(i);
                    txtComment.Text = oldComment;

                    // An empty tag adds a blank operand through AddBlankOperandProperty.
                    // Formatting, validation and registration are skipped for that row.
                    if (string.IsNullOrEmpty(txtTagName.Text))
                    {
                        AddBlankOperandProperty(ref symbolRefSource);
                    }
                    else
                    {
                        // When editing a comment, a tag already used in an earlier row takes the
                        // symbol's stored comment for rows after the edited one. The edited row
                        // keeps its new text, and the sheet is flagged for a comment refresh.
                        if (currentPropertyNumber != -1 && operandsData.Contains(txtTagName.Text))
                        {
                            if (i > currentPropertyNumber)
                            {
                                ISymbol symbol = symbolTable.GetSymbolFromTagName(txtTagName.Text);
                                oldComment = txtComment.Text = symbol.GetComment();
                            }

                            canUpdatePropertySheetForComment = true;
                        }

                        // The tag is recorded after the duplicate check, so a row never matches
                        // itself.
                        operandsData.Add(txtTagName.Text);



                        // Stops the whole update when the tag is not registered in the symbol
                        // table.
                        if (!HelperFunctions.CheckforUnregisteredTags(symbolTable, txtTagName))
                        {
                            return false;
                        }

                        // Formats the tag and address text for the data type before the address is
                        // read on the next line.
                        HelperFunctions.FormatConstantValue(isTagSymbol, txtTagName, txtDeviceAddress, dataTypes);

                        string operandAllocationNumber = txtDeviceAddress.Text;

                        // The operand number passed is i + 1, so row 0 resolves as operand 1. The
                        // resolved AllocationNumber is compared with the typed address below.
                        TagOperand myTag = HelperFunctions.GetTagOperand(commandID, dataTypes, symbolTable, i + 1, operandAllocationNumber, false, -1, txtTagName);

                        // The operand type comes from the typed address, not the resolved one, and
                        // decides the timer and counter handling below.
                        Enums.EnumOperandTypes myTagType = GlobalFunctions.GetOperandType(operandAllocationNumber);

                        // For timer and counter devices not starting with "U", the address is
                        // rewritten with the prefix that the configuration expects for this
                        // instruction, operand and data type. The allocation number is kept.
                        if (myTagType == Enums.EnumOperandTypes.Timer || myTagType == Enums.EnumOperandTypes.Counter)
                        {
                            if (operandAllocationNumber.Length <= 1 || operandAllocationNumber.Substring(0, 1) != "U")
                            {
                                // The expected type comes from the configuration for this command,
                                // the one-based operand number and the data type.
                                var validtimerCounterType = ((IConfigurationManager)ConfigurationManager.Instance).GetValidTimerCounterType(commandID.ToString(), (i + 1).ToString(), dataTypes, myTagType);
                                if (GlobalFunctions.GetTimerCounterType(operandAllocationNumber) == validtimerCounterType)
                                {
                                    string prefix = GlobalFunctions.GetOperandTypePrefix(validtimerCounterType);
                                    int allocNum = GlobalFunctions.GetAllocationNumberValue(operandAllocationNumber);
                                    operandAllocationNumber = GlobalFunctions.ConvertStringIntoAllocationNumberFormat(prefix + allocNum.ToString());
                                    // The map keeps the resolved address and the typed tag.
                                    // Meanwhile operandAllocationNumber holds the rebuilt address,
                                    // with the expected prefix and the same numeric part.
                                    mapPropertyValue["DeviceAddress_" + i.ToString()] = myTag.AllocationNumber;
                                    mapPropertyValue["TagName_" + i.ToString()] = txtTagName.Text;
                                }
                            }
                        }

                        // When tag resolution produced a different address, the row shows the
                        // resolved address and the comment of the symbol found there.
                        if (!operandAllocationNumber.Equals(myTag.AllocationNumber))
                        {
                            mapPropertyValue["DeviceAddress_" + i.ToString()] = myTag.AllocationNumber;
                            ISymbol symbol = symbolTable.GetSymbolFromTagName(myTag.AllocationNumber);
                            oldComment = txtComment.Text = symbol.GetComment();

                            canUpdatePropertySheetForComment = true;
                        }

                        if (commandID.Equals(1241)
                            || commandID.Equals(1242)
                            || commandID.Equals(1243))
                        {
                            // For the output-type instructions, only the second operand is
                            // validated again and must have a zero first digit. Otherwise error 16
                            // is shown and the tag cell is selected for correction.
                            if (myTag.OperandNumber.Equals(2))
                            {
                                TagOperand myTag1 = HelperFunctions.GetTagOperand(commandID, Enums.EnumDataTypes.NoDataType, symbolTable, i + 1, operandAllocationNumber, false, -1, txtTagName);
                                TagOperand sourceOperand = HelperFunctions.GetTagOperand(commandID, Enums.EnumDataTypes.NoDataType, symbolTable, i + 1, operandAllocationNumber, false, -1, txtTagName);

                                if (!HelperFunctions.ValidateOperands(instructionName, commandID.ToString(), dataTypes, myTag1, sourceOperand))
                                {
                                    return false;
                                }

                                if (GlobalFunctions.IsValidAllocationNumber(operandAllocationNumber) && !GlobalFunctions.IsZeroFirstDigit(myTag))
                                {
                                    HelperFunctions.ShowError(16, string.Empty, string.Empty);
                                    txtTagName.Focus();
                                    txtTagName.SelectAll();
                                    return false;
                                }
                            }
                        }

                        if (commandID.Equals(1253))
                        {
                            // For 1253, the second operand takes the address resolved by
                            // GetTagOperand in place of the typed one.
                            if (myTag.OperandNumber.Equals(2))
                            {
                                operandAllocationNumber = myTag.AllocationNumber;
                            }
                        }

                        // A second round of prefix conversion for particular commands. It applies
                        // only when the tag's symbol table address does not start with U or is one
                        // character or shorter.
                        switch (commandID)
                        {
                            case 1020:
                            case 1021:
                            case 1024:
                            case 1025:
                                {
                                    string curOpAN = symbolTable.GetAllocationNumber(txtTagName.Text);
                                    if (curOpAN.Length <= 1 || curOpAN.Substring(0, 1) != "U")
                                    {
                                        var validtimerCounterType = ((IConfigurationManager)ConfigurationManager.Instance).GetValidTimerCounterType(commandID.ToString(), (i + 1).ToString(), dataTypes, myTagType);
                                        // For 1020/1021/1024/1025, only the first operand is
                                        // converted to the expected timer or counter type. CV, CTH
                                        // and SV devices keep their own type.
                                        if (myTagType != Enums.EnumOperandTypes.CV && myTagType != Enums.EnumOperandTypes.CTH && myTagType != Enums.EnumOperandTypes.SV && i == 0)
                                        {
                                            operandAllocationNumber = GlobalFunctions.ConvertStringIntoAllocationNumberFormat(GlobalFunctions.GetOperandTypePrefix(validtimerCounterType) + GlobalFunctions.GetAllocationNumberValue(operandAllocationNumber).ToString());
                                        }
                                    }
                                    break;
                                }
                            case 1097:
                            case 1169:
                            case 1170:
                                {
                                    string curOpAN = symbolTable.GetAllocationNumber(txtTagName.Text);
                                    if (curOpAN.Length <= 1 || curOpAN.Substring(0, 1) != "U")
                                    {
                                        var validtimerCounterType = ((IConfigurationManager)ConfigurationManager.Instance).GetValidTimerCounterType(commandID.ToString(), (i + 1).ToString(), dataTypes, myTagType);
                                        // Here a row is converted unless its operand is CTH or SV,
                                        // or the configuration returns WSV or None as the expected
                                        // type.
                                        if (myTagType != Enums.EnumOperandTypes.CTH && myTagType != Enums.EnumOperandTypes.SV && validtimerCounterType != Enums.EnumOperandTypes.WSV && validtimerCounterType != Enums.EnumOperandTypes.None)
                                        {
                                            operandAllocationNumber = GlobalFunctions.ConvertStringIntoAllocationNumberFormat(GlobalFunctions.GetOperandTypePrefix(validtimerCounterType) + GlobalFunctions.GetAllocationNumberValue(operandAllocationNumber).ToString());
                                        }
                                    }
                                    break;
                                }
                        }

                        int repeatValue = -1;

                        // RepeatCountText is converted only when it is non-empty. A non-numeric
                        // entry throws here and ends up in the outer catch.
                        if (IsInstructionWithRepeatCount() && !string.IsNullOrEmpty(mapPropertyValue["RepeatCountText"].ToString()))
                        {
                            repeatValue = Convert.ToInt32(mapPropertyValue["RepeatCountText"]);
                        }

                        // A repeat count of 0 or 100 stops the update with error 2. The default of
                        // -1 means no repeat count, and it passes.
                        if (repeatValue.Equals(0) || repeatValue.Equals(100))
                        {
                            ValidateRepeatResult(2);

                            return false;
                        }
                        // Only the row whose index equals PropertyNumber goes through the range
                        // and operand checks. Other rows are still formatted and registered.
                        if (i == PropertyNumber)
                        {
                            if (commandID == 1226 && PropertyNumber == 1)
                            {
                                // For 1226, the second operand's range is checked against four
                                // plus the digit count, so Value 5 checks a span of 9 from the
                                // entered device.
                                repeatValue = 4 + Convert.ToInt32(mapPropertyValue["Value"]);
                                if (!WindLDR.TagManager.TagValidator.Instance.OperandRangeCheck(operandAllocationNumber, Enums.EnumDataTypes.NoDataType, (uint)repeatValue))
                                {
                                    HelperFunctions.ShowError(3, mapPropertyValue["TagName_1"].ToString(), string.Empty);

                                    return false;
                                }
                            }

                            // incrementCount is 2 for 1217 because its Bits operand comes before
                            // the sources. This shifts the cell number passed to validation.
                            if (!HelperFunctions.ValidateOperands(instructionName, commandID.ToString(), dataTypes, true, myTag.AllocationNumber, i + incrementCount, chkRepeatCount.Checked, repeatValue, ref errCellNumber))
                            {
                                return false;
                            }

                            // ValidateDependentOperand is called only when ValidateOperands left a
                            // cell list in errCellNumber.
                            if (errCellNumber != null)
                            {
                                if (!ValidateDependentOperand(instructionName, dataTypes, i, repeatValue, errCellNumber))
                                {
                                    return false;
                                }
                            }
                        }

                        // Restores the comment saved before txtTagNameTextChanged, or the symbol
                        // comment chosen above.
                        txtComment.Text = oldComment;

                        // References are cleared once before the first operand is registered, so
                        // an update that runs again does not leave earlier symbol references
                        // behind.
                        if (i == 0)
                        {
                            HelperFunctions.RemoveSymbolReferences(symbolTable, symbolRefSource);
                        }

                        // An empty address falls back to the address that the symbol table has for
                        // the tag name.
                        if (operandAllocationNumber.Equals(string.Empty))
                        {
                            operandAllocationNumber = symbolTable.GetAllocationNumber(txtTagName.Text.Trim());
                        }

                        // isTagSymbol decides how the row is registered. When it is false, the
                        // typed text is registered through tagManager with the final address as a
                        // Device field. Otherwise the symbol at the resolved address is found or
                        // created, marked used, and given the saved comment.
                        if (!isTagSymbol)
                        {
                            tagManager.AddNewSymbol(-1, txtTagName.Text, string.Empty, operandAllocationNumber, true, (byte)2, Enums.EnumOperandFieldType.Device);
                        }
                        else
                        {
                            ISymbol symbol = HelperFunctions.CheckAndAddNewSymbol(symbolTable, txtTagName.Text, myTag.AllocationNumber, oldComment, true);

                            if (symbol != null)
                            {
                                int SymbolID = symbol.GetSymbolId();
                                symbol.SetIsUsed(true);
                                symbol.SetComment(oldComment);
                            }
                        }

                        // Operands are added only when a GetSymbolRef handler exists. GetSymbolRef
                        // is still called after the loop.
                        if (GetSymbolRef != null)
                        {
                            // FillOperand sets the repeat flag from the row's check. The next line
                            // then sets the field type again from isTagSymbol.
                            a_OperandStruct = FillOperand(!isTagSymbol, chkRepeatCount.Checked);
                            a_OperandStruct.EnumOperandFieldType = isTagSymbol ? Enums.EnumOperandFieldType.Symbol : Enums.EnumOperandFieldType.Device;

                            if (a_OperandStruct.EnumOperandFieldType == Enums.EnumOperandFieldType.Device)
                            {
                                // Device rows write the final address back to DeviceAddress_i, so
                                // the sheet shows any prefix conversion made above.
                                mapPropertyValue["DeviceAddress_" + i.ToString()] = operandAllocationNumber;
                            }

                            // An address starting with "U" is always stored as a Symbol field,
                            // even when the tag was entered as a device.
                            if (operandAllocationNumber.Length > 1 && operandAllocationNumber.Substring(0, 1) == "U")
                            {
                                a_OperandStruct.EnumOperandFieldType = Enums.EnumOperandFieldType.Symbol;
                            }

                            a_OperandStruct.AllocationNumber = operandAllocationNumber;

                            symbolRefSource.Add(a_OperandStruct);
                        }
                    }
                }

                // LAT and DAT properties are expressed not only as dropdown items but also
                // as a string in allocation number.
                if (commandID == 1226)
                {
                    string totalAllocNum;

                    string strLAT;
                    // LAT and DAT are compared against the localized Low string. Any other value,
                    // including empty, becomes H.
                    if (mapPropertyValue["LAT"].ToString().Equals(xmlResourceManager.GetMLString("LOW_0")))
                    {
                        strLAT = "L";
                    }
                    else
                    {
                        strLAT = "H";
                    }

                    string strDAT;
                    if (mapPropertyValue["DAT"].ToString().Equals(xmlResourceManager.GetMLString("LOW_0")))
                    {
                        strDAT = "L";
                    }
                    else
                    {
                        strDAT = "H";
                    }

                    // Builds the LAT/DAT operand as the LAT letter padded to four characters, then
                    // the DAT letter, giving "L   H" for LAT Low and DAT High. This matches the
                    // read side, which takes AllocationNumber[0] as LAT and AllocationNumber[4] as
                    // DAT, so the padding width must not change.
                    totalAllocNum = string.Format("{0,-4}{1}", strLAT, strDAT);

                    a_OperandStruct = new OperandStruct();
                    // The packed string is registered under symbolTableId as an OperandRegister
                    // and appended after the editable operands.
                    tagManager.AddNewSymbol(symbolTableId, totalAllocNum.ToString(), string.Empty, totalAllocNum.ToString(), false, 2, Enums.EnumOperandFieldType.OperandRegister);
                    a_OperandStruct.EnumOperandFieldType = Enums.EnumOperandFieldType.OperandRegister;
                    a_OperandStruct.AllocationNumber = totalAllocNum.ToString();
                    symbolRefSource.Add(a_OperandStruct);
                }

                // repeat count operand added
                if (chkSource1Repeat.Checked || chkSource2Repeat.Checked)
                {
                    // The repeat count is appended last as a constant. For commands without repeat
                    // rows, both checks are new unchecked CheckBoxX objects from
                    // MapOperandsToPropertySheet, so nothing is added.
                    string repeatCountText = mapPropertyValue["RepeatCountText"].ToString();
                    a_OperandStruct = new OperandStruct();
                    tagManager.AddNewSymbol(-1, repeatCountText, string.Empty, repeatCountText, true, 2, Enums.EnumOperandFieldType.ConstantType);
                    a_OperandStruct.EnumOperandFieldType = Enums.EnumOperandFieldType.ConstantType;
                    a_OperandStruct.AllocationNumber = repeatCountText;
                    symbolRefSource.Add(a_OperandStruct);
                }

                // GetSymbolRef receives the full ordered operand list together with commandID and
                // the final dataTypes.
                GetSymbolRef(symbolRefSource, commandID, dataTypes);
            }
            catch (Exception e)
            {
                // Any exception in the steps above, such as a non-numeric repeat count, shows its
                // message and returns false.
                System.Windows.Forms.MessageBox.Show(e.Message);
                return false;
            }

            return true;
        }

        /// <summary>
        /// The argument is replaced by the resource text formatted with 1 and 4. The error box is
        /// shown and the formatted text is returned.
        /// </summary>
        private string ShowErrorMSGForBIn(string messageText)
        {
            messageText = xmlResourceManager.GetMLString("IDS_OPERANDERROR_252", "Digits is out of range: Enter a value between {0} and {1}");
            messageText = string.Format(messageText, 1, 4);
            string caption = xmlResourceManager.GetMLString("IDS_Error", "Error");
            System.Windows.Forms.MessageBox.Show(messageText, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            return messageText;
        }

        /// <summary>
        /// Same as the BIN message, but formatted with 1 and 5, the BCD range.
        /// </summary>
        private string ShowErrorMSGForBCD(string messageText)
        {
            messageText = xmlResourceManager.GetMLString("IDS_OPERANDERROR_252", "Digits is out of range: Enter a value between {0} and {1}");
            messageText = string.Format(messageText, 1, 5);
            string caption = xmlResourceManager.GetMLString("IDS_Error", "Error");
            System.Windows.Forms.MessageBox.Show(messageText, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            return messageText;
        }

        /// <summary>
        /// Reports whether UpdateAddRungElement replaced a row's comment from the symbol table,
        /// through the duplicate-tag or resolved-address branches.
        /// </summary>
        public override bool CanRefreshPropertySheetForComment()
        {
            return canUpdatePropertySheetForComment;
        }

        /// <summary>
        /// True only for 1207 on FC5A for operands after the first. That operand is a digits field
        /// without address, comment or repeat rows.
        /// </summary>
        private bool ValidateForBCDLSInstruction(int index)
        {
            if (commandID == 1207)
            {
                if ((index != 0) && GlobalFunctions.PLCType == Enums.EnumPLCTypes.FC5A)
                {
                    return true;
                }
            }
            return false;
        }

        public override void HandleInstructionNameChanged(string selectedDataType)
        {
            // Only the listed data-type commands rebuild their data type list after a Type change.
            // All other commands keep the current list.
            switch (commandID)
            {
                case 1169:
                case 1170:
                case 1192:
                case 1209:
                case 1210:
                case 1215:
                case 1216:
                {
                    AddAndSelectDataTypeItem();
                    break;
                }
            }
        }

        /// <summary>
        /// Builds ListOfDataTypes and sets DataType, or OperationType for 1241–1243, for the
        /// current command. The first switch seeds selectedItem and marks the delay commands. The
        /// second switch fills the list for each command.
        /// </summary>
        public override void AddAndSelectDataTypeItem()
        {
            // The list is cleared before the switch, so a command with no case is left with an
            // empty list when the default branch returns.
            propertyInfo.ListOfDataTypes.Clear();

            bool isWithDelaySettings = false;

            switch (commandID)
            {
                case 1013:
                case 1014:
                case 1015:
                case 1016:
                    isWithDelaySettings = true;
                    selectedItem = (onDelay);
                    break;

                case 1278:
                case 1279:
                case 1280:
                case 1281:
                    isWithDelaySettings = true;
                    selectedItem = (offDelay);
                    break;

                case 1017:
                case 1018:
                case 1019:
                case 1169:
                case 1170:
                case 1192:
                case 1209:
                case 1210:
                case 1215:
                case 1216:
                case 1219:
                case 1277:
                case 1285:
                case 1286:
                case 1287:
                case 1288:
                case 1289:
                case 1290:
                    // Word is the seed for these commands. For those the FillDataTypes case below
                    // also handles, the value shown comes from the rung element's data type
                    // instead.
                    selectedItem = dataWord;
                    break;

                case 1207:
                case 1282:
                case 1283:
                case 1284:
                    // Double seeds 1207 and 1282–1284. A Double counter therefore shows Double,
                    // and choosing Word moves it back to 1017–1019 through HandleDataTypeChanged.
                    selectedItem = dataDouble;
                    break;

                case 1254:
                case 1255:
                case 1256:
                case 1257:
                case 1258:
                case 1259:
                case 1260:
                case 1261:
                case 1262:
                case 1263:
                case 1264:
                    // The Float-only commands get Float as both the seed and the only list entry.
                    selectedItem = dataFloat;
                    break;

                case 1097:
                case 1241:
                case 1242:
                case 1243:
                    // For these instructions, selectedItem is set to the operand-0 allocation
                    // number rather than a data type name.
                    selectedItem = GlobalFunctions.GetAllocationNumberFromOperand(RungElement.GetOperand(0));
                    break;

                default:
                    return;
            }

            // Timers show only On/Off Delay, defaulting to On for 1013–1016 and Off for 1278–1281.
            // HandleDataTypeChanged uses selectedItem to detect a real change.
            if (isWithDelaySettings)
            {
                propertyInfo.ListOfDataTypes.Add(onDelay);
                propertyInfo.ListOfDataTypes.Add(offDelay);
                mapPropertyValue["DataType"] = selectedItem;
            }

            // selType is set only in the FillDataTypes case, from the rung element's data type
            // symbol.
            Enums.EnumDataTypes selType = Enums.EnumDataTypes.NoDataType;

            switch (commandID)
            {
                case 1017:
                case 1018:
                case 1019:
                case 1282:
                case 1283:
                case 1284:
                    // The counters offer Word and Double and show the seed from the first switch,
                    // for example Word for 1017 and Double for 1282. HandleDataTypeChanged turns a
                    // pick of the other entry into the partner command.
                    propertyInfo.ListOfDataTypes.Add(dataWord);
                    propertyInfo.ListOfDataTypes.Add(dataDouble);
                    mapPropertyValue["DataType"] = selectedItem;
                    break;

                case 1215:
                case 1216:
                    // 1215 and 1216 offer only Word.
                    propertyInfo.ListOfDataTypes.Add(dataWord);
                    mapPropertyValue["DataType"] = selectedItem;
                    break;

                case 1254:
                case 1255:
                case 1256:
                case 1257:
                case 1258:
                case 1259:
                case 1260:
                case 1261:
                case 1262:
                case 1263:
                case 1264:
                    propertyInfo.ListOfDataTypes.Add(dataFloat);
                    mapPropertyValue["DataType"] = selectedItem;
                    break;

                case 1097:
                case 1169:
                case 1170:
                case 1192:
                case 1209:
                case 1210:
                case 1219:
                case 1277:
                case 1285:
                case 1286:
                case 1287:
                case 1288:
                case 1289:
                case 1290:
                {
                    // A temporary ComboBox is filled by FillDataTypes for this command, and its
                    // items are copied into ListOfDataTypes.
                    ComboBox temp = new ComboBox();
                    HelperFunctions.FillDataTypes(temp, commandID);

                    foreach (var a_Entry in temp.Items)
                    {
                        propertyInfo.ListOfDataTypes.Add(a_Entry.ToString());
                    }

                    selType = DataTypeHelperFunctions.GetDataType(RungElement.GetDataTypeSymbol());

                    // A data type that the instruction's list does not offer leaves DataType
                    // empty, and the update then falls back to the first list entry.
                    Enums.EnumDataTypes getSelectedDataType = GetSelectedDataType(selType, temp);

                    if (selType != getSelectedDataType)
                    {
                        mapPropertyValue["DataType"] = string.Empty;
                    }
                    else
                    {
                        mapPropertyValue["DataType"] = DataTypeHelperFunctions.SelectDataType(getSelectedDataType);
                    }
                    break;
                }
                case 1241:
                    // The output list is filled only when the PLC supports the command. Otherwise
                    // OperationType is not set here.
                    if (PLCTypeDependentInstructionUtility.SupportsInstruction(1241))
                    {
                        propertyInfo.ListOfRepeatResult.Clear();
                        ComboBox outputDropdown = new ComboBox();
                        HelperFunctions.FillOutputs(outputDropdown, commandID, true);
                        foreach (var entry in outputDropdown.Items)
                        {
                            propertyInfo.ListOfRepeatResult.Add(entry.ToString());
                        }

                        // Operand 0 holds a one-based output number, so "1" selects the first
                        // output item. A number above the item count leaves OperationType empty. A
                        // non-numeric value throws, and zero indexes out of range.
                        int index = Int32.Parse(RungElement.GetOperand(0).AllocationNumber);
                        if (outputDropdown.Items.Count >= index)
                        {
                            mapPropertyValue["OperationType"] = outputDropdown.Items[index - 1].ToString();
                        }
                        else
                        {
                            mapPropertyValue["OperationType"] = String.Empty;
                        }
                    }
                    break;

                case 1242:
                    // Same handling as 1241, for 1242.
                    if (PLCTypeDependentInstructionUtility.SupportsInstruction(1242))
                    {
                        propertyInfo.ListOfRepeatResult.Clear();
                        ComboBox outputDropdown = new ComboBox();
                        HelperFunctions.FillOutputs(outputDropdown, commandID, true);
                        foreach (var entry in outputDropdown.Items)
                        {
                            propertyInfo.ListOfRepeatResult.Add(entry.ToString());
                        }

                        int index = Int32.Parse(RungElement.GetOperand(0).AllocationNumber);
                        if (outputDropdown.Items.Count >= index)
                        {
                            mapPropertyValue["OperationType"] = outputDropdown.Items[index - 1].ToString();
                        }
                        else
                        {
                            mapPropertyValue["OperationType"] = String.Empty;
                        }
                    }
                    break;
                case 1243:
                    // Same handling as 1241, for 1243.
                    if (PLCTypeDependentInstructionUtility.SupportsInstruction(1243))
                    {
                        propertyInfo.ListOfRepeatResult.Clear();
                        ComboBox outputDropdown = new ComboBox();
                        HelperFunctions.FillOutputs(outputDropdown, commandID, true);
                        foreach (var entry in outputDropdown.Items)
                        {
                            propertyInfo.ListOfRepeatResult.Add(entry.ToString());
                        }

                        int index = Int32.Parse(RungElement.GetOperand(0).AllocationNumber);
                        if (outputDropdown.Items.Count >= index)
                        {
                            mapPropertyValue["OperationType"] = outputDropdown.Items[index - 1].ToString();
                        }
                        else
                        {
                            mapPropertyValue["OperationType"] = String.Empty;
                        }
                    }
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Fills the two 1253 dropdowns from the conversion operand. The first character names the
        /// source type and the last names the target, so WTOF shows Word to Float. Both lists come
        /// from FillDataTypes for 1253.
        /// </summary>
        public void AddAndSelectDataTypeForCVDT()
        {
            // An empty operand 0 makes the character reads below throw.
            String SourceOperand = GlobalFunctions.GetAllocationNumberFromOperand(rungElement.GetOperand(0));

            propertyInfo.ListOfDataTypes.Clear();
            ComboBox box = new ComboBox();
            HelperFunctions.FillDataTypes(box, commandID);

            foreach (var a_Entry in box.Items)
            {
                propertyInfo.ListOfDataTypes.Add(a_Entry.ToString());
            }

            // Logic starts here
            Enums.EnumDataTypes selType = GetDataType(SourceOperand[0]);
            Enums.EnumDataTypes getSelectedDataType = GetSelectedDataType(selType, box);

            // If the stored type is not in the list filled for this instruction, the selection is
            // cleared instead of showing a type the dropdown cannot offer.
            if (selType != getSelectedDataType)
            {
                mapPropertyValue[ConvertFrom] = string.Empty;
            }
            else
            {
                mapPropertyValue[ConvertFrom] = DataTypeHelperFunctions.SelectDataType(getSelectedDataType);
            }

            // Convert To uses ListOfRepeatResult, matching the RepeatResultDropDown that
            // CreateProperties gave it. The box is refilled from FillDataTypes first.
            propertyInfo.ListOfRepeatResult.Clear();
            box.Items.Clear();

            HelperFunctions.FillDataTypes(box, commandID);
            foreach (var a_Entry in box.Items)
            {
                propertyInfo.ListOfRepeatResult.Add(a_Entry.ToString());
            }
            // A letter that GetDataType does not know gives NoDataType.
            selType = GetDataType(SourceOperand[SourceOperand.Length - 1]);
            getSelectedDataType = GetSelectedDataType(selType, box);

            if (selType != getSelectedDataType)
            {
                mapPropertyValue[ConvertTo] = string.Empty;
            }
            else
            {
                mapPropertyValue[ConvertTo] = DataTypeHelperFunctions.SelectDataType(getSelectedDataType);
            }
        }

        /// <summary>
        /// Handles a row edit. It keeps the Bits row current for 1217, sets the refresh flag for
        /// 1217 and 1218, updates the repeat checks, and screens Digits input. It always returns
        /// true.
        /// </summary>
        public override bool HandlePropertyValueChanged(PropertySpecEventArgs e)
        {
            // Bits is removed and added again for 1217 so that it follows the current instruction
            // after a type change.
            propertyInfo.Properties.Remove("IntegerInput");

            switch (commandID)
            {
                case 1217:
                    AddProperty("IntegerInput", "BITS_0", "Bits", typeof(TextBoxControl));
                    mapPropertyValue["IntegerInput"] = GlobalFunctions.GetAllocationNumberFromOperand(RungElement.GetOperand(0));
                    CanRefresAllProerties = true;
                    break;

                case 1218:
                    // 1218 needs only the refresh flag.
                    CanRefresAllProerties = true;
                    break;
            }

            // The new check value is stored before EnableDisableRepeatCountCheck reads both checks
            // from mapPropertyValue.
            if (IsInstructionWithRepeatCount() && e.Property.Name.StartsWith("RepeatCountCheck_"))
            {
                mapPropertyValue[e.Property.Name] = e.Value;
                EnableDisableRepeatCountCheck(e.Property.Name, Convert.ToBoolean(e.Value));
            }

            // A non-numeric digits entry is replaced by the stored Value, which keeps the next
            // validation from parsing text.
            if(e.Property.Category == "Digits")
            {
                var val = e.Value.ToString();

                double limitChkVal;

                // For example, 4 or 4.5 parses and is kept as text, while abc is replaced by the
                // current Value.
                if (double.TryParse(val, out limitChkVal))
                {
                    e.Value = val;
                }
                else
                {
                    e.Value = mapPropertyValue["Value"];
                }
              }


            return true;
        }

        /// <summary>
        /// The row tested is the inherited PropertyNumber, not the one named in propertyName.
        /// </summary>
        public override void EnableDisableRepeatCountCheck(string propertyName, bool cValue)
        {
            // A row with no device address cannot repeat, so its check is cleared. The repeat
            // count text stays editable only while either source is ticked.
            if (string.IsNullOrEmpty(mapPropertyValue["DeviceAddress_" + PropertyNumber.ToString()].ToString()))
            {
                SetRepeatCountCheckControlText(PropertyNumber, false.ToString());
                mapPropertyValue["RepeatCountCheck_" + PropertyNumber.ToString()] = false;
            }

            // Both checks are read back from mapPropertyValue, so the result reflects the values
            // stored before this call.
            bool repeat1 = Convert.ToBoolean(mapPropertyValue["RepeatCountCheck_0"]);
            bool repeat2 = Convert.ToBoolean(mapPropertyValue["RepeatCountCheck_1"]);

            if (repeat1 || repeat2)
            {
                SetPropertiesReadOnly(false, "RepeatCountText");
            }
            else
            {
                SetPropertiesReadOnly(true, "RepeatCountText");
            }
            CanRefresAllProerties = true;
        }

        /// <summary>
        /// Maps 1013–1016 to 1278–1281 and 1017–1019 to 1282–1284 in order, and back again, so
        /// applying it twice returns the input. Any other ID is returned unchanged.
        /// </summary>
        private Int32 ToggleTimerCounter(Int32 timerCounter)
        {
            switch (timerCounter)
            {
                case 1013:
                    {
                        return 1278;
                    }
                case 1014:
                    {
                        return 1279;
                    }
                case 1015:
                    {
                        return 1280;
                    }
                case 1016:
                    {
                        return 1281;
                    }
                case 1278:
                    {
                        return 1013;
                    }
                case 1279:
                    {
                        return 1014;
                    }
                case 1280:
                    {
                        return 1015;
                    }
                case 1281:
                    {
                        return 1016;
                    }
                case 1017:
                    {
                        return 1282;
                    }
                case 1018:
                    {
                        return 1283;
                    }
                case 1019:
                    {
                        return 1284;
                    }
                case 1282:
                    {
                        return 1017;
                    }
                case 1283:
                    {
                        return 1018;
                    }
                case 1284:
                    {
                        return 1019;
                    }
                default:
                    return timerCounter;
            }
        }

        private bool IsInstructionsWithDelaySettings()
        {
            switch (commandID)
            {
                case 1013:
                case 1014:
                case 1015:
                case 1016:
                    {
                        // 1013–1016 show the delay row only when the PLC supports delay settings.
                        // 1278–1281 always show it.
                        return PLCTypeDependentFunctionality.Instance.SupportsDelaySettingForTimerInstructions();
                    }

                case 1278:
                case 1279:
                case 1280:
                case 1281:
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// These commands get per-row repeat checks and the RepeatCountText row.
        /// </summary>
        private bool IsInstructionWithRepeatCount()
        {
            switch (commandID)
            {
                case 1097:
                case 1169:
                case 1170:
                case 1253:
                case 1277:
                    return true;

                default:
                    return false;
            }
        }

        private bool IsInstructionWithDataType()
        {
            // OpenNet and FC4A controllers skip the first group, so those instructions show no
            // data type row there.
            if ("OpenNet" != GlobalFunctions.CurrentPLC && !GlobalFunctions.IsFC4A(GlobalFunctions.PLCType))
            {
                switch (commandID)
                {
                    case 1097:
                    case 1254:
                    case 1255:
                    case 1256:
                    case 1257:
                    case 1258:
                    case 1259:
                    case 1260:
                    case 1261:
                    case 1262:
                    case 1263:
                    case 1264:
                    case 1277:
                    case 1282:
                    case 1283:
                    case 1284:
                    case 1285:
                    case 1286:
                    case 1287:
                    case 1288:
                    case 1289:
                    case 1290:
                        return true;
                }
            }

            // This second switch applies on every PLC.
            switch (commandID)
            {
                case 1017:
                case 1018:
                case 1019:
                    // Counters show a data type row only when the controller offers counter data
                    // types.
                    return 0 < PLCTypeDependentFunctionality.Instance.GetDataTypeForCounterInstruction().Count;
                case 1169:
                case 1170:
                case 1192:
                case 1209:
                case 1210:
                case 1215:
                case 1216:
                case 1219:
                    {
                        return true;
                    }
                // 1207 shows a data type only on FC5A, matching the FC5A-only branches in loading
                // and updating.
                case 1207:
                    {
                        if (GlobalFunctions.PLCType == Enums.EnumPLCTypes.FC5A)
                        {
                            return true;
                        }
                        break;
                    }
            }

            return false;
        }

        /// <summary>
        /// 1241–1243 get the Output row and read their rows from operand i + 1.
        /// </summary>
        private bool IsInstructionsWithOutput()
        {
            switch (commandID)
            {
                case 1241:
                case 1242:
                case 1243:
                    return true;
            }

            return false;
        }

        /// <summary>
        /// These commands read row i from operand i, with no leading operand.
        /// </summary>
        private bool IsCounterAndLCInstruction()
        {
            switch (commandID)
            {
                case 1017:
                case 1018:
                case 1019:
                case 1282:
                case 1283:
                case 1284:
                case 1285:
                case 1286:
                case 1287:
                case 1288:
                case 1289:
                case 1290:
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Resets symbolRefSource to the empty operand layout for the instruction. It then adds the
        /// leading operands that come before the editable ones: digits for 1226, Bits for 1217, and
        /// a fixed reference address "1" for 1218.
        /// </summary>
        private void MapOperandsToPropertySheet(bool hasError, out OperandStruct a_OperandStruct, out CheckBoxX chkSource1Repeat, out CheckBoxX chkSource2Repeat)
        {
            // Starts as an empty struct. It is filled only for 1226 or 1217; for other commands
            // the caller gets it empty.
            a_OperandStruct = new OperandStruct();

            // References are removed before the list is cleared, so the symbol table drops them
            // while the old operands are still listed.
            HelperFunctions.RemoveSymbolReferences(symbolTable, symbolRefSource);

            symbolRefSource.Clear();

            // AddEmptyOperandStruct seeds the list for this command before the leading operands
            // are appended.
            HelperFunctions.AddEmptyOperandStruct(ref symbolRefSource, commandID);

            chkSource1Repeat = new CheckBoxX();
            chkSource2Repeat = new CheckBoxX();
            if (IsInstructionWithRepeatCount())
            {
                // For repeat commands, the real controls of rows 0 and 1 are used, and their
                // Checked state is set from mapPropertyValue.
                chkSource1Repeat = (CheckBoxX)GetControlForName(0, "RepeatCountCheck_0");
                chkSource2Repeat = (CheckBoxX)GetControlForName(1, "RepeatCountCheck_1");

                chkSource1Repeat.Checked = Convert.ToBoolean(mapPropertyValue["RepeatCountCheck_0"]);
                chkSource2Repeat.Checked = Convert.ToBoolean(mapPropertyValue["RepeatCountCheck_1"]);
            }

            if (commandID == 1226)
            {
                if (!hasError)
                {
                    // For example, Digits BCD with Value 4 gives BCD4, registered as a BCD field.
                    // Any Digits text other than BCD gives a Bin field.
                    string tempTagName = mapPropertyValue["Digits"].ToString();
                    tempTagName += mapPropertyValue["Value"].ToString();
                    a_OperandStruct.EnumOperandFieldType = (mapPropertyValue["Digits"].ToString() == Enums.EnumOperandFieldType.BCD.ToString()) ? Enums.EnumOperandFieldType.BCD : Enums.EnumOperandFieldType.Bin;
                    tagManager.AddNewSymbol(-1, tempTagName, string.Empty, tempTagName, true, 1, (mapPropertyValue["Digits"].ToString() == Enums.EnumOperandFieldType.BCD.ToString()) ? Enums.EnumOperandFieldType.BCD : Enums.EnumOperandFieldType.Bin);
                    a_OperandStruct.AllocationNumber = tempTagName;
                    symbolRefSource.Add(a_OperandStruct);
                }
            }

            if (commandID == 1217)
            {
                a_OperandStruct.EnumOperandFieldType = Enums.EnumOperandFieldType.Device;
                // Bits is registered as a Device field, with the IntegerInput text used for both
                // name and address.
                tagManager.AddNewSymbol(-1, mapPropertyValue["IntegerInput"].ToString(), string.Empty, mapPropertyValue["IntegerInput"].ToString(), false, 1, a_OperandStruct.EnumOperandFieldType);
                a_OperandStruct.AllocationNumber = mapPropertyValue["IntegerInput"].ToString();
                symbolRefSource.Add(a_OperandStruct);
                // 1217 has the Bits operand in front, so the editable operand cells are numbered
                // two higher during validation.
                incrementCount = 2;
            }
            else
            {
                incrementCount = 1;
            }

            if (commandID == 1218)
            {
                symbolRefSource.Add(new OperandStruct(Enums.EnumOperandFieldType.ReferenceAddress, false, "1"));
            }
        }

        /// <summary>
        /// Builds an operand with only the repeat flag and field type set, and the caller fills
        /// AllocationNumber. a_isNumeric true gives Device, and false gives Symbol.
        /// </summary>
        private OperandStruct FillOperand(bool a_isNumeric, bool RepeatFlag)
        {
            OperandStruct operandStruct = new OperandStruct();
            if (RepeatFlag)
            {
                operandStruct.RepeatFlag = true;
            }

            if (a_isNumeric)
            {
                operandStruct.EnumOperandFieldType = Enums.EnumOperandFieldType.Device;
            }
            else
            {
                operandStruct.EnumOperandFieldType = Enums.EnumOperandFieldType.Symbol;
            }

            return operandStruct;
        }

        /// <summary>
        /// Maps a type letter to its data type. The letters are the first characters of the enum
        /// names Word, Integer, Double, Long and Float, which is how UpdateAddRungElement builds
        /// the conversion string, so the two stay in step. Any other character gives NoDataType.
        /// </summary>
        private Enums.EnumDataTypes GetDataType(char chData)
        {
            Enums.EnumDataTypes type = Enums.EnumDataTypes.NoDataType;

            switch (chData)
            {
                case 'W':
                    type = Enums.EnumDataTypes.Word;
                    break;

                case 'I':
                    type = Enums.EnumDataTypes.Integer;
                    break;

                case 'D':
                    type = Enums.EnumDataTypes.Double;
                    break;

                case 'L':
                    type = Enums.EnumDataTypes.Long;
                    break;

                case 'F':
                    type = Enums.EnumDataTypes.Float;
                    break;
            }

            return type;
        }
    }
}
