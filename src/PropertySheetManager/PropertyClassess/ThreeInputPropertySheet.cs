/*
 * Builds and validates the property-grid sheet for ladder rung instructions that take three
 * editable operands, with behaviour chosen by commandID throughout. Creation runs in stages.
 * InitPropertySheetGroupDisplayData fills the operand row labels in mapCategory, CreateProperties
 * lays out the grid rows that use those labels, and SetPropertyDefValuesAndControls loads the rung
 * element's operands into mapPropertyValue and into per-row control lists in mapColControls.
 * Checkbox edits flow through HandlePropertyValueChanged and EnableDisableRepeatCountCheck, which
 * keep the shared repeat count box and the AND/OR result row in step. UpdateAddRungElement then
 * validates the edited rows, registers symbols, rebuilds symbolRefSource and hands it to the
 * GetSymbolRef callback.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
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
    /// <summary>
    /// Adds per-command rows and rules on top of LDRPropertySheetBase. All grid values live in the
    /// base class's mapPropertyValue, keyed by property name, and each per-operand name carries the
    /// row index as a suffix, such as TagName_0 or RepeatCountCheck_2.
    /// </summary>
    public class ThreeInputPropertySheet : LDRPropertySheetBase, IPropertySheet
    {
        /// <summary>
        /// These three fields are snapshots of the RepeatCountCheck_0, _1 and _2 values, taken each
        /// time EnableDisableRepeatCountCheck runs. They are read only there.
        /// </summary>
        private bool firstRepeatCount;
        private bool secondRepeatCount;
        private bool thirdRepeatCount;
        /// <summary>
        /// Localized strings for option lists and error messages in several methods come through
        /// this field.
        /// </summary>
        private XMLResourceManager xmlResourceManager = XMLResourceManager.Default;
        #region constructor

        /// <summary>
        /// The 3 passed to the base matches the three operand rows and the three RepeatCountCheck_
        /// keys used throughout this class. Sheet rows 0 to 2 are rung operands 1 to 3, and rung
        /// operand 0 holds an instruction-specific setting.
        /// </summary>
        public ThreeInputPropertySheet(IRungElement element,
            ITagProvider tagManagerProvider,
            ISymbolTable symbolTable,
            ILadder ladder, IProgram currentProgram)
            : base(element, tagManagerProvider,
            symbolTable, ladder, 3, currentProgram)
        {
        }

        #endregion

        #region Functions

        #region function InitPropertySheetGroupDisplayData

        /// <summary>
        /// Stores one localized label under each of the keys 0, 1 and 2. CreateProperties later
        /// looks up each label by operand index to title that operand's row, so this must run
        /// before CreateProperties.
        /// </summary>
        public override void InitPropertySheetGroupDisplayData()
        {
            switch (commandID)
            {
                case 1297:
                case 1298:
                    // Commands 1297 and 1298 label the rows as one source followed by two
                    // destinations.
                    mapCategory.Add(0, XMLResourceManager.Default.GetMLString("S1_0", "S1")); //S1
                    mapCategory.Add(1, XMLResourceManager.Default.GetMLString("D1_0", "D1")); //D1
                    mapCategory.Add(2, XMLResourceManager.Default.GetMLString("D2_0", "D2")); //D2
                    break;
                // Commands 1173 and 1175 use the same three labels but swap the first two, so row
                // 0 is S1 for 1173 and N_W for 1175.
                case 1173:
                    mapCategory.Add(0, XMLResourceManager.Default.GetMLString("S1_0", "S1")); //S1
                    mapCategory.Add(1, XMLResourceManager.Default.GetMLString("N_W_0", "N_W")); //N_W
                    mapCategory.Add(2, XMLResourceManager.Default.GetMLString("D1_0", "D1")); //D1
                    break;
                case 1175:
                    mapCategory.Add(0, XMLResourceManager.Default.GetMLString("N_W_0", "N_W")); //N_W
                    mapCategory.Add(1, XMLResourceManager.Default.GetMLString("S1_0", "S1")); //S1
                    mapCategory.Add(2, XMLResourceManager.Default.GetMLString("D1_0", "D1")); //D1
                    break;
                case 1227:
                    // For 1227 the first two labels come from different resource keys depending on
                    // the PLC family checks. The third row is D1 either way.
                    if (!GlobalFunctions.IsFT1A(GlobalFunctions.PLCType) && !GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
                    {
                        mapCategory.Add(0, XMLResourceManager.Default.GetMLString("IDS_INPUT_CHARACTER", "I"));
                        mapCategory.Add(1, XMLResourceManager.Default.GetMLString("IDS_OUTPUT_CHARACTER", "Q"));
                    }
                    else
                    {
                        mapCategory.Add(0, XMLResourceManager.Default.GetMLString("IDS_INPUT_CHARACTER_I", "I"));
                        mapCategory.Add(1, XMLResourceManager.Default.GetMLString("IDS_OUTPUT_CHARACTER_FT1A", "Q"));
                    }
                    mapCategory.Add(2, XMLResourceManager.Default.GetMLString("D1_0", "D1"));//D1
                    break;
                // Every other command gets two source rows and one destination row.
                default:
                    mapCategory.Add(0, XMLResourceManager.Default.GetMLString("S1_0", "S1")); //S1
                    mapCategory.Add(1, XMLResourceManager.Default.GetMLString("S2_0", "S2")); //S2
                    mapCategory.Add(2, XMLResourceManager.Default.GetMLString("D1_0", "D1")); //D1
                    break;
            }
        }

        #endregion

        #region function SetPropertyCount

        /// <summary>
        /// Allows five grid entries per editable operand plus three more. With three editable
        /// operands that gives 3 + 3 × 5 = 18.
        /// </summary>
        public override void SetPropertyCount()
        {
            totalProperties = 3 + noOfEditableOperands * 5;
        }

        #endregion

        #region function CreateListOfInstructionDropDownItems

        /// <summary>
        /// Function for 3 Input operands
        /// </summary>
        public override void CreateListOfInstructionDropDownItems()
        {
            // Chooses which instructions the instruction drop-down offers. A command in a group
            // offers every member of that group, so the user can switch among them, while
            // single-entry groups offer only themselves. A commandID not listed here makes no
            // SetDropDownInstructionItems call.
            switch (commandID)
            {
                case 1178:
                case 1179:
                case 1180:
                case 1181:
                case 1182:
                case 1183:
                    SetDropDownInstructionItems(new int[] { 1178, 1179, 1180, 1181, 1182, 1183 });
                    break;
                case 1291:
                    SetDropDownInstructionItems(new int[] { 1291 });
                    break;
                case 1193:
                    SetDropDownInstructionItems(new int[] { 1193 });
                    break;
                case 1244:
                    SetDropDownInstructionItems(new int[] { 1244 });
                    break;
                case 1265:
                    SetDropDownInstructionItems(new int[] { 1265 });
                    break;
                case 1237:
                case 1238:
                    SetDropDownInstructionItems(
                        new int[]
                        {
                            1237,
                            1238
                        });
                    break;
                case 1173:
                case 1175:
                    SetDropDownInstructionItems(
                        new int[] { 1173, 1175 });
                    break;
                case 1186:
                case 1187:
                case 1188:
                case 1189:
                    // The array order here (1186, 1188, 1189, 1187) differs from numeric order,
                    // and it is the order handed to SetDropDownInstructionItems.
                    SetDropDownInstructionItems(
                        new int[]
                        {
                            1186,
                            1188,
                            1189,
                            1187
                        });
                    break;
                case 1195:
                case 1196:
                case 1197:
                    SetDropDownInstructionItems(new int[] { 1195, 1196, 1197 });
                    break;
                case 1227:
                    SetDropDownInstructionItems(new int[] { 1227 });
                    break;
                case 1199:
                    SetDropDownInstructionItems(new int[] { 1199 });
                    break;
                case 1208:
                    SetDropDownInstructionItems(new int[] { 1208 });
                    break;
                case 1211:
                case 1212:
                case 1213:
                case 1214:
                    SetDropDownInstructionItems(new int[] { 1211,
                                                        1212,
                                                        1213,
                                                        1214
                                                        });
                    break;
                case 1297:
                    SetDropDownInstructionItems(new int[] { 1297 });
                    break;
                case 1298:
                    SetDropDownInstructionItems(new int[] { 1298 });
                    break;
                case 1292:
                case 1293:
                    SetDropDownInstructionItems(new int[] { 1292, 1293 });
                    break;
            }
        }

        #endregion

        #region function CreateProperties

        /// <summary>
        /// Builds the rows in this order: instruction type, an optional data type row, the
        /// command-specific rows from CreateCustomProperties, one expandable group per editable
        /// operand, and finally the shared repeat count box. HandlePropertyValueChanged and
        /// UpdateAddRungElement depend on the name prefixes and index suffixes built here.
        /// </summary>
        public override void CreateProperties()
        {
            // Add CategoryOrder
            SetCategoryDisplayOrder(2, new List<string> { categoryBasicSetting, catetgoryDeviceSetting });
            AddInstTypeProperty();
            // Check & Add Data Type
            if (CanAddDataTypeProperty() && commandID != 1193)
            {
                AddProperty("DataType", "DATATYPE_1", "Data Type",
                     typeof(DataTypeDropDownList));
            }

            CreateCustomProperties();

            // Each operand i becomes an expanded property whose parent row shows the tag name
            // under the label stored in mapCategory for key i.
            for (int i = 0; i < noOfEditableOperands; i++)
            {
                string temp = string.Empty;
                mapCategory.TryGetValue(i, out temp);
                //Operand1
                LDRExpandedProperty OperandPropertyParent = new LDRExpandedProperty(propertyInfo);

                string PropertyName = "TagName_" + i.ToString();
                GridProperty propParent = AddTagNameAsParentProperty(PropertyName,
                    temp,
                    OperandPropertyParent, typeof(Control.LDRTextBoxWithButton), catetgoryDeviceSetting);
                OperandPropertyParent.AddParentProperty(propParent);

                PropertyName = "DeviceAddress_" + i.ToString();
                // DeviceAddress_i, the optional RepeatCountCheck_i and Comment_i are attached as
                // children of the TagName_i parent, so expanding a tag row reveals them.
                OperandPropertyParent.AddChildProperty(AddDeviceAddressProperty(PropertyName, temp));

                // Repeat checkboxes exist only for commands that CanAddRepeatCountProperty allows.
                // When no such control is found, UpdateAddRungElement substitutes a new CheckBoxX.
                if (CanAddRepeatCountProperty())
                {
                    PropertyName = "RepeatCountCheck_" + i.ToString();
                    OperandPropertyParent.AddChildProperty(AddRepeatCountCheckBoxProperty(PropertyName, temp));
                }
                PropertyName = "Comment_" + i.ToString();
                OperandPropertyParent.AddChildProperty(AddCommentProperty(PropertyName, temp));
            }

            // One repeat count text box serves all three operands. EnableDisableRepeatCountCheck
            // makes it editable only while at least one row's repeat box is ticked.
            if (CanAddRepeatCountProperty())
            {
                AddRepeatCountTextBoxProperty("NUMOFREPEAT_0", "NumOfRepeat");
            }
        }
        /// <summary>
        /// Adds rows that only certain commands need, placed before the per-operand rows. Commands
        /// not listed here add nothing.
        /// </summary>
        private void CreateCustomProperties()
        {
            switch (commandID)
            {
                // Command 1193 gets an operation type selector. It also gets a DataType row unless
                // CurrentPLC equals the one value compared here. MapControlProperties fills the
                // selector with ADD and XOR.
                case 1193:
                    AddProperty("OperationType", "OPERATION_TYPE_0", "Operation Type",
                       typeof(RepeatResultDropDown));
                    if (GlobalFunctions.CurrentPLC != "OpenNet")
                    {
                        AddProperty("DataType", "DATATYPE_1", "Data Type",
                        typeof(DataTypeDropDownList));
                    }
                    break;
                // Command 1227 builds a Digits parent row whose value is the first three
                // characters of operand 0's allocation number, with a Value child row. Operand 0
                // therefore needs at least three characters, or Substring throws.
                case 1227:
                    string category_PROPERTIES_D1 = XMLResourceManager.Default.GetMLString("DIGITS_0", "Digits");
                    string category_PROPERTIES_D4 = XMLResourceManager.Default.GetMLString("Value_1", "Value");
                    string PropertyName;
                    LDRExpandedProperty OperandPropertyParent = new LDRExpandedProperty(propertyInfo);


                    PropertyName = "Digits";
                    OperandPropertyParent.ExpandedPropertyValue = GlobalFunctions.GetAllocationNumberFromOperand(RungElement.GetOperand(0)).Substring(0, 3);
                    GridProperty propParent = AddTagNameAsParentProperty(PropertyName,
                        category_PROPERTIES_D1,
                        OperandPropertyParent, typeof(RepeatResultDropDown), categoryBasicSetting);
                    OperandPropertyParent.AddParentProperty(propParent);

                    PropertyName = "Value";
                    OperandPropertyParent.AddChildProperty(AddValueTextBoxProperty(PropertyName, "Digits"));
                    break;
                case 1244:
                    AddProperty("OperationType", "OUTPUT_0", "Output",
                    typeof(RepeatResultDropDown));
                    break;
                // Commands 1292 and 1293 reuse the DataType key but label it Mode.
                // MapControlProperties fills ListOfDataTypes with the two mode strings, and
                // MapOperandsToPropertySheet turns the chosen mode back into its last character.
                case 1292:
                case 1293:
                    AddProperty("DataType", "MODE_0", "Mode",
                       typeof(DataTypeDropDownList));
                    break;
            }
        }
        #endregion

        #region function SetPropertyDefValuesAndControls

        /// <summary>
        /// Calling base class to set Common Values
        /// and filling remaining values and control
        /// </summary>
        public override void SetPropertyDefValuesAndControls()
        {

            // Rung operands 1 to 3 load into rows 0 to 2. The controls created for each row are
            // collected into a list and stored in mapColControls under that row index.
            string PropertyName;
            string sDeviceAddress = string.Empty;

            // The data type items are selected before MapControlProperties runs. For 1193,
            // MapControlProperties may select them again, depending on CurrentPLC.
            if (CanAddDataTypeProperty() && commandID != 1193)
            {
                AddAndSelectDataTypeItem();
            }
            // Getting Control Infromation
            MapControlProperties();
            for (int itemp = 0; itemp < noOfEditableOperands; itemp++)
            {
                List<System.Windows.Forms.Control> controlList = new List<System.Windows.Forms.Control>();
                PropertyName = "DeviceAddress_" + itemp.ToString();
                sDeviceAddress = RungElement.GetOperand(itemp + 1).AllocationNumber;
                // An address of two or more characters starting with U is shown blank, so that
                // operand displays only its tag name. A one-character U is kept.
                if ((sDeviceAddress.Length > 1) && ((sDeviceAddress.Substring(0, 1)).Equals("U")))
                    sDeviceAddress = string.Empty;
                CreateTextBoxControlAndSetPropertyValue(PropertyName, sDeviceAddress, controlList);

                var operand = SymbolTable.GetTagName(RungElement.GetOperand(itemp + 1).AllocationNumber);
                PropertyName = "TagName_" + itemp.ToString();
                // When the symbol table has no tag name, the row shows the device address as its
                // tag text.
                operand = operand == string.Empty ? sDeviceAddress : operand;
                CreateTextBoxControlAndSetPropertyValue(PropertyName, operand, controlList);

                // The comment is looked up by the TagName_ value now held in mapPropertyValue,
                // whether that value is a symbol or a raw address.
                string comment = symbolTable.GetComment(mapPropertyValue[PropertyName].ToString());
                PropertyName = "Comment_" + itemp.ToString();
                CreateTextBoxControlAndSetPropertyValue(PropertyName, comment, controlList);

                bool repeatChecked = false;
                // A repeat box starts ticked only when the operand's repeat flag is set and it is
                // not a NUMERIC field. Any ticked row also makes the repeat count box editable.
                if (RungElement.GetOperand(itemp + 1).RepeatFlag && RungElement.GetOperand(itemp + 1).EnumOperandFieldType != EnumOperandFieldType.NUMERIC)
                {
                    repeatChecked = true;
                    SetPropertiesReadOnly(false, "RepeatCountText");

                }
                PropertyName = "RepeatCountCheck_" + itemp.ToString();
                CreateCheckBoxkControlAndSetPropertyValue(PropertyName, repeatChecked, controlList);
                // mapColControls is keyed by row index 0 to 2, the same first argument
                // UpdateAddRungElement passes to GetControlForName.
                mapColControls.Add(itemp, controlList);
            }

            // A five-entry operand list carries the repeat count in its last slot, index 4. This
            // matches the NUMERIC_COUNT entry that UpdateAddRungElement appends when any repeat
            // box is ticked.
            if (RungElement.GetOperandList().Count == 5)
                mapPropertyValue["RepeatCountText"] = RungElement.GetOperand(4).AllocationNumber;
            // The AND/OR result row is loaded only for commands 1178 to 1183, and only when the
            // PLC supports repeat mode for those comparisons.
            if (CanAddRepeatResultProperty() && PLCTypeDependentFunctionality.Instance.SupportsRepeatModeForCMPInstructions())
                FillRepeatResult();
        }
        /// <summary>
        /// Fills the option lists and current values for the command-specific rows that
        /// CreateCustomProperties added, reading the values from rung operand 0. Each case builds a
        /// temporary ComboBox, adds the options to its Items, and copies them as strings into the
        /// property info list.
        /// </summary>
        private void MapControlProperties()
        {
            switch (commandID)
            {
                case 1193:
                {
                    // Command 1193 offers ADD and XOR. UpdateAddRungElement treats ADD on its own
                    // and handles any other choice the XOR way.
                    propertyInfo.ListOfRepeatResult.Clear();
                    System.Windows.Forms.ComboBox abc = new System.Windows.Forms.ComboBox();
                    abc.Items.Add("ADD");
                    abc.Items.Add("XOR");

                    foreach (var item in abc.Items)
                    {
                        propertyInfo.ListOfRepeatResult.Add(item.ToString());
                    }

                    //OperationType
                    mapPropertyValue["OperationType"] = GlobalFunctions.GetAllocationNumberFromOperand(RungElement.GetOperand(0));
                    if (GlobalFunctions.CurrentPLC != "OpenNet")
                    {
                        AddAndSelectDataTypeItem();
                    }
                    break;
                }
                case 1227:
                {
                    propertyInfo.ListOfRepeatResult.Clear();
                    System.Windows.Forms.ComboBox abc = new System.Windows.Forms.ComboBox();
                    abc.Items.Add(xmlResourceManager.GetMLString("IDS_BCD"));
                    abc.Items.Add(xmlResourceManager.GetMLString("IDS_BIN"));
                    foreach (var item in abc.Items)
                    {
                        propertyInfo.ListOfRepeatResult.Add(item.ToString());
                    }
                    // Digits and Value split operand 0's allocation number at character 3. For a
                    // text such as abc4, Digits is abc and Value is 4.
                    mapPropertyValue["Digits"] = GlobalFunctions.GetAllocationNumberFromOperand(RungElement.GetOperand(0)).Substring(0, 3);
                    mapPropertyValue["Value"] = GlobalFunctions.GetAllocationNumberFromOperand(RungElement.GetOperand(0)).Substring(3);
                    break;
                }
                case 1244:
                {
                    propertyInfo.ListOfRepeatResult.Clear();
                    System.Windows.Forms.ComboBox abc = new System.Windows.Forms.ComboBox();
                    abc.Items.Add(xmlResourceManager.GetMLString("1"));
                    abc.Items.Add(xmlResourceManager.GetMLString("2"));
                    // A third output choice is offered only when CurrentPLC equals one of the two
                    // model strings compared here.
                    if ("FC5A-D12X1E" == GlobalFunctions.CurrentPLC || "FC5A-D32X3" == GlobalFunctions.CurrentPLC)
                    {
                        abc.Items.Add(xmlResourceManager.GetMLString("3"));
                    }
                    foreach (var item in abc.Items)
                    {
                        propertyInfo.ListOfRepeatResult.Add(item.ToString());
                    }

                    //OperationType
                    mapPropertyValue["OperationType"] = GlobalFunctions.GetAllocationNumberFromOperand(RungElement.GetOperand(0));
                    break;
                }
                case 1292:
                case 1293:
                {
                    propertyInfo.ListOfRepeatResult.Clear();
                    System.Windows.Forms.ComboBox abc = new System.Windows.Forms.ComboBox();
                    abc.Items.Add(xmlResourceManager.GetMLString("IDS_MODE0"));
                    abc.Items.Add(xmlResourceManager.GetMLString("IDS_MODE1"));

                    foreach (var item in abc.Items)
                    {
                        // The mode strings go into ListOfDataTypes, not ListOfRepeatResult,
                        // because these commands show them through the DataType row.
                        propertyInfo.ListOfDataTypes.Add(item.ToString());
                    }

                    // Operand 0's allocation number is used as an index into the two modes, so it
                    // must be 0 or 1. For example, 0 selects the first mode text. Non-numeric text
                    // makes Convert throw, and 2 or more makes the indexer throw.
                    mapPropertyValue["DataType"] = abc.Items[Convert.ToInt32((RungElement.GetOperand(0)).AllocationNumber)];
                    break;
                }
            }
        }
        #endregion

        #region function HandlePropertyValueChanged
        /// <summary>
        /// Reacts only to repeat checkbox edits; any other property change passes through
        /// untouched. The method always returns true. The new checkbox value is stored before
        /// EnableDisableRepeatCountCheck reads all three RepeatCountCheck_ entries, so that read
        /// sees the edit.
        /// </summary>
        public override bool HandlePropertyValueChanged(PropertySpecEventArgs e)
        {
            if (e.Property.Name.StartsWith("RepeatCountCheck_"))
            {
                mapPropertyValue[e.Property.Name] = e.Value;

                EnableDisableRepeatCountCheck(e.Property.Name, Convert.ToBoolean(e.Value.ToString()));

                // For 1178 to 1183, the ResultRepeat row exists only while a source box (row 0 or
                // 1) is ticked and the destination box (row 2) is not. For example, ticking row 0
                // adds the row with AND selected, and ticking row 2 afterwards removes it.
                if (CanAddRepeatResultProperty())
                {
                    if ((Convert.ToBoolean(mapPropertyValue["RepeatCountCheck_0"])
                        || Convert.ToBoolean(mapPropertyValue["RepeatCountCheck_1"]))
                        && !Convert.ToBoolean(mapPropertyValue["RepeatCountCheck_2"]))
                    {
                        // The Contains test keeps a second ResultRepeat row from being added when
                        // both source boxes are ticked one after the other.
                        if (!propertyInfo.Properties.Contains("ResultRepeat") && PLCTypeDependentFunctionality.Instance.SupportsRepeatModeForCMPInstructions())
                        {
                            AddResultRepeatProperty();

                            mapPropertyValue["ResultRepeat"] = XMLResourceManager.Default.GetMLString("IDS_AND");
                        }
                    }
                    else
                    {
                        if (propertyInfo.Properties.Contains("ResultRepeat"))
                            propertyInfo.Properties.Remove("ResultRepeat");
                    }
                }
            }

            // For commands with repeat boxes, this recomputes the read-only state of the repeat
            // count box from the stored checkbox values.
            if (CanAddRepeatCountProperty() && e.Property.Name.StartsWith("RepeatCountCheck_"))
            {
                EnableDisableRepeatCountCheck(e.Property.Name, Convert.ToBoolean(e.Value));
            }

            return true;
        }
        #endregion

        #region function EnableDisableRepeatCountCheck
        /// <summary>
        /// Works on the row given by the base class's PropertyNumber. A row with an empty device
        /// address cannot keep its repeat box ticked, so both the control text and the stored value
        /// are reset to false. RepeatCountText is then unlocked when any of the three boxes is
        /// ticked (for example, only row 2) and locked when none are.
        /// </summary>
        public override void EnableDisableRepeatCountCheck(string propertyName, bool cValue)
        {
            //If there is no DeviceAddress, disable the repeat count check.
            if (string.IsNullOrEmpty(mapPropertyValue["DeviceAddress_" + PropertyNumber.ToString()].ToString()))
            {
                SetRepeatCountCheckControlText(PropertyNumber, "False");
                mapPropertyValue["RepeatCountCheck_" + PropertyNumber.ToString()] = false;
            }

            // All three RepeatCountCheck_ keys must exist in mapPropertyValue before this point,
            // or the lookups fail.
            firstRepeatCount = Convert.ToBoolean(mapPropertyValue["RepeatCountCheck_0"]);
            secondRepeatCount = Convert.ToBoolean(mapPropertyValue["RepeatCountCheck_1"]);
            thirdRepeatCount = Convert.ToBoolean(mapPropertyValue["RepeatCountCheck_2"]);
            if (firstRepeatCount || secondRepeatCount || thirdRepeatCount)
                SetPropertiesReadOnly(false, "RepeatCountText");
            else
                SetPropertiesReadOnly(true, "RepeatCountText");

            //This flag set to make refresh of all the properties in Property sheet after Repeat count check box is modified.
            CanRefresAllProerties = true;
        }
        #endregion

        #region function UpdateAddRungElement
        /// <summary>
        /// Function for validating and updation of
        /// element and symbol table
        /// </summary>
        /// <returns></returns>
        public override bool UpdateAddRungElement(int propertyNumber)
        {
            // Order matters. First the instruction must be valid for the PLC. Then a data type is
            // resolved per command, and MapOperandsToPropertySheet rebuilds symbolRefSource with
            // its leading entries. Next each editable row is checked, formatted, registered as a
            // symbol and appended. Finally the optional repeat count entry is appended and the
            // list is handed to GetSymbolRef. Any failure shows a message and returns false.
            bool sErrorInRow = false;
            // variable to hold data type selected from datatypedropdown
            EnumDataTypes dataType = EnumDataTypes.NoDataType;
            // variable to hold operand type selected from datatypedropdown
            EnumOperandFieldType DataType_operandType = EnumOperandFieldType.VARIABLE_DRIVEN_CONTROL;
            OperandStruct a_OperandStruct;
            CheckBoxX chkSource1Repeat, chkSource2Repeat, chkDestinationRepeat;

            List<string> operandsList;
            int propertyNo = -1;

            TagOperand operand1, operand2, operand3;
            // Rows 0 to 2 are instruction operands 1 to 3, so this offset is added wherever a row
            // index is passed as an operand position.
            const int operandTableOffset = 1;
            List<int> listOfOperand;
            try
            {
                // Stops before anything is rebuilt when the instruction is not valid for the
                // current PLC.
                if (!HelperFunctions.IsInstructionValidForPLC(commandID))
                {
                    string messageText = XMLResourceManager.Default.GetMLString("INVALID_INSTRUCTION_MESSAGE_0", "Instruction is invalid for this PLC");
                    string title = XMLResourceManager.Default.GetMLString("IDS_Error", "Error");
                    MessageBox.Show(messageText, title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }


                switch (commandID)
                {
                    // Comparison commands 1178 to 1183 read the data type from the DataType row.
                    case 1178:
                    case 1179:
                    case 1180:
                    case 1181:
                    case 1182:
                    case 1183:
                        {
                            // Get Selected Item
                            if (string.IsNullOrEmpty(mapPropertyValue["DataType"].ToString()))
                            {
                                //No elemend added and this is Insert action;
                                //Set default Index 0, As text also set in property window
                                mapPropertyValue["DataType"] = propertyInfo.ListOfDataTypes[0].ToString();
                                dataType = DataTypeHelperFunctions.GetDataType(propertyInfo.ListOfDataTypes[0].ToString());
                            }
                            else
                            {
                                dataType = DataTypeHelperFunctions.GetDataType(mapPropertyValue["DataType"].ToString());
                            }
                            break;
                        }
                    // For 1193, ADD keeps the chosen data type with VARIABLE_DRIVEN_CONTROL. Any
                    // other operation switches to VARIABLE_DRIVEN_DATA and forces the first listed
                    // data type. When the IsFC4A check holds for the PLC type, dataType is fixed
                    // to Word instead.
                    case 1193:
                        if (!GlobalFunctions.IsFC4A(GlobalFunctions.PLCType))
                        {
                            if (mapPropertyValue["OperationType"].ToString().Equals("ADD"))
                            {
                                DataType_operandType = EnumOperandFieldType.VARIABLE_DRIVEN_CONTROL;
                                dataType = DataTypeHelperFunctions.GetDataType(mapPropertyValue["DataType"].ToString());
                                AddAndSelectDataTypeItem();
                            }
                            else
                            {
                                DataType_operandType = EnumOperandFieldType.VARIABLE_DRIVEN_DATA;
                                AddAndSelectDataTypeItem();
                                mapPropertyValue["DataType"] = propertyInfo.ListOfDataTypes[0].ToString();
                                dataType = DataTypeHelperFunctions.GetDataType(mapPropertyValue["DataType"].ToString());
                            }
                        }
                        else
                        {
                            dataType = EnumDataTypes.Word;
                        }
                        break;
                    case 1199:
                    case 1208:
                    case 1244:
                    case 1292:
                    case 1293:
                    case 1297:
                    case 1298:
                        // These commands have no DataType row, matching CanAddDataTypeProperty, so
                        // no data type is passed on.
                        dataType = EnumDataTypes.NoDataType;
                        break;
                    case 1211:
                    case 1212:
                    case 1213:
                    case 1214:
                        // Commands 1213 and 1214 take the chosen data type, while 1211 and 1212
                        // are fixed to Word.
                        if (commandID == 1213 || commandID == 1214)
                        {
                            dataType = DataTypeHelperFunctions.GetDataType(mapPropertyValue["DataType"].ToString());
                        }
                        else
                        {
                            dataType = EnumDataTypes.Word;
                        }

                        AddAndSelectDataTypeItem();
                        break;
                    case 1173:
                    case 1175:
                        // Command 1173 is pinned to Word: the data type list is reduced to the
                        // single Word entry, which is then selected. Command 1175 keeps the user's
                        // choice.
                        if (commandID == 1173)
                        {
                            //Get dataType from selection
                            propertyInfo.ListOfDataTypes.Clear();
                            string comboBoxdataType = DataTypeHelperFunctions.SelectDataType(EnumDataTypes.Word);
                            propertyInfo.ListOfDataTypes.Add(comboBoxdataType);
                            mapPropertyValue["DataType"] = comboBoxdataType;
                            dataType = EnumDataTypes.Word;
                        }
                        else
                        {
                            dataType = DataTypeHelperFunctions.GetDataType(mapPropertyValue["DataType"].ToString());
                            AddAndSelectDataTypeItem();
                        }
                        break;
                    case 1227:
                        {
                            string messageValidation = string.Empty;
                            // Value must be a single character. When Digits equals the
                            // ConstantType name, the digit may be 1 to 5; otherwise it may be 1 to
                            // 4. For example, 5 passes with ConstantType but shows the 1-to-4
                            // message otherwise, 0 fails either way, and 12 fails on length. A
                            // single non-numeric character leaves the switch without any message.
                            if (mapPropertyValue["Value"].ToString().Length == 1)
                            {
                                if (!Regex.IsMatch(mapPropertyValue["Value"].ToString(), "(^(\\+?\\-? *[0-9]+)([,0-9 ]*)([0-9 ])*$)|(^ *$)") ||
                                     string.IsNullOrEmpty(mapPropertyValue["Value"].ToString()))
                                {
                                    break;
                                }
                                int value = Convert.ToInt16(mapPropertyValue["Value"]);
                                if (value < 1 || value > 5)
                                {
                                    if (mapPropertyValue["Digits"].ToString() == EnumOperandFieldType.ConstantType.ToString())
                                    {
                                        messageValidation = ShowErrorMSGForBCD(messageValidation);
                                        return false;
                                    }
                                }
                                if (value >= 1 && value <= 4)
                                {
                                    //No Operation
                                }
                                else if (mapPropertyValue["Digits"].ToString() != EnumOperandFieldType.ConstantType.ToString())
                                {
                                    messageValidation = ShowErrorMSGForBIn(messageValidation);
                                    return false;
                                }
                            }
                            else if (mapPropertyValue["Digits"].ToString() != EnumOperandFieldType.ConstantType.ToString())
                            {
                                messageValidation = ShowErrorMSGForBIn(messageValidation);
                                return false;
                            }
                            else if (mapPropertyValue["Digits"].ToString() == EnumOperandFieldType.ConstantType.ToString())
                            {
                                messageValidation = ShowErrorMSGForBCD(messageValidation);
                                return false;
                            }
                            break;
                        }
                    default:
                        {
                            dataType = DataTypeHelperFunctions.GetDataType(mapPropertyValue["DataType"].ToString());
                            break;
                        }
                }

                // Map Control Values to prop
                MapOperandsToPropertySheet(sErrorInRow, out a_OperandStruct,
                    out chkSource1Repeat, out chkSource2Repeat, out chkDestinationRepeat);

                // For 1291, row 0's value must be below row 1's when both are numeric text. A hex
                // string converts through HexToInt after its first character is dropped, and text
                // int.TryParse rejects, such as 1,000, counts as 0. For example, 10 and 5 give 10
                // >= 5 and the message. Two blank rows give 0 and 0 but are let through because
                // both are empty.
                if (commandID == 1291 && mapPropertyValue["TagName_1"] != null
                    && mapPropertyValue["TagName_0"] != null)
                {
                    int s1 = 0, s2 = 0;
                    string strTagName = mapPropertyValue["TagName_0"].ToString();
                    string valueTagName = mapPropertyValue["TagName_1"].ToString();
                    if (Regex.IsMatch(strTagName, "(^(\\+?\\-? *[0-9]+)([,0-9 ]*)([0-9 ])*$)|(^ *$)") && Regex.IsMatch(valueTagName, "(^(\\+?\\-? *[0-9]+)([,0-9 ]*)([0-9 ])*$)|(^ *$)"))
                    {
                        if (GlobalFunctions.IsWindLDRHexString(strTagName))
                        {
                            s1 = GlobalFunctions.HexToInt(strTagName.Substring(1));
                        }
                        else
                        {
                            int.TryParse(strTagName, out s1);
                        }
                        if (GlobalFunctions.IsWindLDRHexString(valueTagName))
                        {
                            s2 = GlobalFunctions.HexToInt(valueTagName.Substring(1));
                        }
                        else
                        {
                            int.TryParse(valueTagName, out s2);
                        }

                        if (s1 >= s2)
                        {
                            if (!valueTagName.Equals(string.Empty) || !strTagName.Equals(string.Empty))
                            {
                                var messageValidation = xmlResourceManager.GetMLString("IDS_S1_S2_Comparison", "S1 value must be smaller than S2 value.");
                                var title = xmlResourceManager.GetMLString("IDS_Error", "Error");
                                MessageBox.Show(messageValidation, title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return false;
                            }
                        }
                    }
                }

                // Collects the tag names seen so far, used to spot a tag repeated in a later row.
                operandsList = new List<string>(noOfEditableOperands);
                // After a comment edit, propertyNo is the number after the prefix, so Comment_1
                // gives 1. Otherwise it stays -1.
                if (currentPropertyName.Contains("Comment_"))
                {
                    propertyNo = Int32.Parse(currentPropertyName.Substring("Comment_".Length));
                }

                operand1 = new TagOperand();
                operand2 = new TagOperand();
                operand3 = new TagOperand();
                listOfOperand = null;

                // Rows are processed in order 0 to 2. An empty tag name adds a blank operand
                // through AddBlankOperandProperty and skips the rest of that row.
                for (int nUpdator = 0; nUpdator < noOfEditableOperands; nUpdator++)
                {
                    TextBoxX currentControl = (TextBoxX)(GetControlForName(nUpdator, "TagName_" + nUpdator.ToString()));
                    TextBoxX DeviceAddress = (TextBoxX)(GetControlForName(nUpdator, "DeviceAddress_" + nUpdator.ToString()));
                    TextBoxX txtComment = (TextBoxX)(GetControlForName(nUpdator, "Comment_" + nUpdator.ToString()));
                    // When no repeat control is found, a new unchecked CheckBoxX stands in, so
                    // chkSource.Checked reads false.
                    CheckBoxX chkSource = ((CheckBoxX)(GetControlForName(nUpdator,
                       "RepeatCountCheck_" + nUpdator.ToString())) ?? new CheckBoxX());
                    // The typed comment is saved before txtTagNameTextChanged and put back after
                    // it, so whatever that call does to the comment box, the user's text remains.
                    string tempComment = txtComment.Text;
                    txtTagNameTextChanged(nUpdator);
                    txtComment.Text = tempComment;
                    if (string.IsNullOrEmpty(currentControl.Text)) // if current tag name is empty
                    {
                        AddBlankOperandProperty(ref symbolRefSource);
                        continue;
                    }
                    // After a comment edit on row propertyNo, a later row naming the same tag
                    // reloads its comment from that symbol, while earlier rows keep theirs. Any
                    // repeat of a tag raises the comment refresh flag.
                    if (propertyNo != -1 && operandsList.Contains(currentControl.Text))
                    {
                        if (nUpdator > propertyNo)
                        {
                            ISymbol symbol = symbolTable.GetSymbolFromTagName(currentControl.Text);
                            // we should get the Allocation number and Tag Name from Symbol File
                            tempComment = txtComment.Text = symbol.GetComment();
                        }

                        //this flag is to make sure that the comments get refreshed in the prop sheet if the above is true.
                        canUpdatePropertySheetForComment = true;
                    }
                    operandsList.Add(currentControl.Text);

                    // Tag names that are not registered end the update here with false.
                    if (!HelperFunctions.CheckforUnregisteredTags(symbolTable, new TextBoxX[] { currentControl }))
                        return false;

                    string operand = DeviceAddress.Text;
                    // tempOperand is the operand resolved for this row's position (row index plus
                    // one). It supplies the allocation number compared and stored below.
                    var tempOperand = HelperFunctions.GetTagOperand(commandID, EnumDataTypes.NoDataType, symbolTable,
                                                    nUpdator + operandTableOffset,
                                                    operand, false, -1, currentControl);
                    EnumOperandTypes operandType = GlobalFunctions.GetOperandType(operand);
                    // Timer and counter preset addresses, except U addresses of two or more
                    // characters, are rebuilt with the prefix for the type ConfigurationManager
                    // returns for this command, operand position and data type, keeping the
                    // numeric part. The rebuild happens only when the address's current
                    // timer/counter type already equals that type.
                    if (operandType == EnumOperandTypes.TimerPreset || operandType == EnumOperandTypes.CounterPreset)
                    {
                        if (!(operand.Length > 1 && (operand.Substring(0, 1)).Equals("U")))
                        {
                            EnumOperandTypes newOperand = ((IConfigurationManager)ConfigurationManager.Instance).
                            GetValidTimerCounterType(commandID.ToString(),
                            (nUpdator + 1).ToString(), dataType, operandType);
                            if (GlobalFunctions.GetTimerCounterType(operand) == newOperand)
                            {

                                string prefix = GlobalFunctions.GetOperandTypePrefix(newOperand);
                                int temp = GlobalFunctions.GetAllocationNumberValue(operand);
                                operand = GlobalFunctions.ConvertStringIntoAllocationNumberFormat(prefix + temp.ToString());

                                mapPropertyValue["DeviceAddress_" + nUpdator.ToString()] = tempOperand.AllocationNumber;
                                mapPropertyValue["TagName_" + nUpdator.ToString()] = currentControl.Text;
                            }
                        }
                    }
                    // When the typed address differs from the resolved allocation number, both the
                    // address row and the tag row are set to the allocation number, and the
                    // comment is reloaded from that symbol.
                    if (!operand.Equals(tempOperand.AllocationNumber))
                    {
                        mapPropertyValue["DeviceAddress_" + nUpdator.ToString()] = tempOperand.AllocationNumber;
                        mapPropertyValue["TagName_" + nUpdator.ToString()] = tempOperand.AllocationNumber;
                        ISymbol symbol = symbolTable.GetSymbolFromTagName(tempOperand.AllocationNumber);
                        // we should get the Allocation number and Tag Name from Symbol File
                        tempComment = txtComment.Text = symbol.GetComment();


                        //this flag is to make sure that the comments get refreshed in the prop sheet if the above is true.
                        canUpdatePropertySheetForComment = true;
                    }
                    // For 1244, a third operand is rejected with error 16 when its text is a valid
                    // allocation number whose first digit is not zero. The text box is then
                    // focused and selected for correction.
                    if (commandID.Equals(1244))
                    {
                        var number = tempOperand.OperandNumber;
                        if (number.Equals(3) && GlobalFunctions.IsValidAllocationNumber(currentControl.Text) &&
                            !GlobalFunctions.IsZeroFirstDigit(tempOperand))
                        {
                            HelperFunctions.ShowError(16, string.Empty, string.Empty);
                            currentControl.Focus();
                            currentControl.SelectAll();
                            return false;
                        }
                    }
                    if (commandID == 1173 ||
                        commandID == 1175)
                    {
                        // For 1173 and 1175, unless the tag's allocation number is a U address,
                        // operands that are neither Timer nor Counter are re-prefixed with the
                        // type ConfigurationManager returns. The exception is when that type is
                        // CounterCu.
                        string ss = symbolTable.GetAllocationNumber(currentControl.Text);
                        if (!(ss.Length > 1 && (ss.Substring(0, 1)).Equals("U")))
                        {
                            EnumOperandTypes newOperand = ((IConfigurationManager)ConfigurationManager.Instance).
                                                          GetValidTimerCounterType(commandID.ToString(),
                                                          (nUpdator + 1).ToString(), dataType, operandType);
                            if (EnumOperandTypes.Timer != operandType &&
                           EnumOperandTypes.Counter != operandType &&
                           EnumOperandTypes.CounterCu != newOperand)
                            {
                                string prefix = GlobalFunctions.GetOperandTypePrefix(newOperand);
                                int temp = GlobalFunctions.GetAllocationNumberValue(operand);
                                operand = GlobalFunctions.ConvertStringIntoAllocationNumberFormat(prefix + temp.ToString());
                            }
                        }
                    }
                    if (commandID == 1175 && nUpdator == 0)
                    {
                        //fixing this as the first operand is always unsigned 16 BIN
                        HelperFunctions.FormatConstantValue(isTagSymbol, currentControl, DeviceAddress, EnumDataTypes.Word);
                    }
                    else if (commandID != 1193 || dataType != EnumDataTypes.Float)
                    {
                        // All other rows format constants with the resolved data type, except 1193
                        // with Float, where the text is left as typed.
                        HelperFunctions.FormatConstantValue(isTagSymbol, currentControl, DeviceAddress, dataType);
                    }
                    // nExceedLimit stays -1 unless the command has repeat boxes and a repeat count
                    // is entered. A count of 0 or 100 stops the update through
                    // ValidateRepeatResult(3), while a count such as 5 goes on to the later
                    // checks.
                    int nExceedLimit = -1;
                    if (CanAddRepeatCountProperty() &&
                        !string.IsNullOrEmpty(mapPropertyValue["RepeatCountText"].ToString()))
                    {
                        nExceedLimit = Convert.ToInt32(mapPropertyValue["RepeatCountText"]);
                    }
                    if (nExceedLimit.Equals(0) || nExceedLimit.Equals(100))
                    {
                        ValidateRepeatResult(3);
                        return false;
                    }

                    // Only the row named by propertyNumber gets the range and operand validation.
                    // The other rows are still formatted, registered and appended.
                    if (propertyNumber == nUpdator)
                    {
                        int DigitsOffSet = 0;
                        // DigitsOffSet of 3 shifts the operand position for 1193 in its non-ADD
                        // mode on PLCs that pass one of the three family checks. For row 0 the
                        // position becomes 0 + 3 + 1 = 4.
                        if (commandID == 1193 && DataType_operandType == EnumOperandFieldType.VARIABLE_DRIVEN_DATA)
                        {
                            if (GlobalFunctions.IsFC5A(GlobalFunctions.PLCType) || GlobalFunctions.IsFT1A(GlobalFunctions.PLCType) || GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
                                DigitsOffSet = 3;

                        }
                        // For 1227 the range limit depends on the base class's PropertyNumber: 4
                        // for row 0, and the Value number for row 1. A failed range check reports
                        // error 3 with the operand.
                        if (commandID == 1227 && PropertyNumber == 0)
                        {
                            nExceedLimit = 4;
                            if (!TagValidator.Instance.OperandRangeCheck(operand, EnumDataTypes.NoDataType, (uint)nExceedLimit))
                            {
                                HelperFunctions.ShowError(3, operand, string.Empty);
                                return false;
                            }
                        }
                        else if (commandID == 1227 && PropertyNumber == 1)
                        {
                            nExceedLimit = Convert.ToInt32(mapPropertyValue["Value"]);
                            if (!TagValidator.Instance.OperandRangeCheck(operand, EnumDataTypes.NoDataType, (uint)nExceedLimit))
                            {
                                HelperFunctions.ShowError(3, operand, string.Empty);
                                return false;
                            }
                        }
                        else if (commandID == 1173
                                 && PropertyNumber == 1 && operandType == EnumOperandTypes.Timer)
                        {
                            // For 1173 with row 1 a Timer, the tag text itself becomes the limit.
                            // DigitsOffSet is 0 here, so DeviceAddress_0 and DeviceAddress_2 are
                            // both checked against it; for example, text 10 checks both addresses
                            // against 10. Non-numeric text throws and reaches the catch block.
                            string operand1sendtotagvalidator = mapPropertyValue["DeviceAddress_" + (DigitsOffSet).ToString()].ToString();
                            nExceedLimit = Convert.ToInt32(currentControl.Text);
                            if (!TagValidator.Instance.OperandRangeCheck(operand1sendtotagvalidator, EnumDataTypes.NoDataType, (uint)nExceedLimit))
                            {
                                HelperFunctions.ShowError(3, operand1sendtotagvalidator, string.Empty);
                                return false;
                            }
                            string operand2sendtotagvalidator = mapPropertyValue["DeviceAddress_" + (DigitsOffSet + 2).ToString()].ToString();
                            if (!TagValidator.Instance.OperandRangeCheck(operand2sendtotagvalidator, EnumDataTypes.NoDataType, (uint)nExceedLimit))
                            {
                                HelperFunctions.ShowError(3, operand2sendtotagvalidator, string.Empty);
                                return false;
                            }
                        }



                        // This check receives the resolved allocation number, the operand position
                        // with both offsets, the row's repeat state and the limit. When it fills
                        // listOfOperand, those entries also go through ValidateDependentOperand.
                        if (!HelperFunctions.ValidateOperands(instructionName, commandID.ToString(),
                            dataType, true, tempOperand.AllocationNumber, nUpdator + DigitsOffSet + operandTableOffset,
                            chkSource.Checked, nExceedLimit, ref listOfOperand))
                        {
                            return false;
                        }

                        if (listOfOperand != null)
                        {
                            if (!ValidateDependentOperand(instructionName, dataType, nUpdator, nExceedLimit, listOfOperand))
                            {
                                return false;
                            }
                        }
                    }

                    // For 1175 with propertyNumber 0, each pass fills the TagOperand for its row
                    // and then validates the set in the order second, third, first. Each row
                    // therefore re-runs this joint check with the operands known so far.
                    if (commandID == 1175 && propertyNumber == 0)
                    {
                        if (nUpdator == 0)
                        {
                            operand1 = HelperFunctions.GetTagOperand(commandID, EnumDataTypes.NoDataType, symbolTable,
                                                               nUpdator + operandTableOffset, operand, false, -1, currentControl);
                        }
                        else if (nUpdator == 1)
                        {
                            operand2 = HelperFunctions.GetTagOperand(commandID, EnumDataTypes.NoDataType, symbolTable,
                                                                     nUpdator + operandTableOffset, operand, false, -1, currentControl);
                        }
                        else if (nUpdator == 2)
                        {
                            operand3 = HelperFunctions.GetTagOperand(commandID, EnumDataTypes.NoDataType, symbolTable,
                                                                     nUpdator + operandTableOffset, operand, false, -1, currentControl);
                        }
                        if (operand1 != null && operand2 != null)
                        {
                            if (!HelperFunctions.ValidateOperands(instructionName, commandID.ToString(), dataType, new TagOperand[] { operand2, operand3, operand1 }))
                            {
                                return false;
                            }
                        }
                    }

                    //For comparison instructions in case symbols been added from the drop down we have set the focus in the textbox if is empty at this point, so the symbol text takes this drop dowm.
                    if (string.IsNullOrEmpty(operand))
                    {
                        operand = symbolTable.GetAllocationNumber(currentControl.Text.Trim());

                    }

                    // Constants go to the tag manager as NUMERIC symbols. Tag names are looked up
                    // or created in the symbol table, then marked used and given the row's
                    // comment.
                    if (!isTagSymbol)
                        tagManager.AddNewSymbol(-1, currentControl.Text, string.Empty, tempOperand.AllocationNumber, true, (byte)2,
                                                                     EnumOperandFieldType.NUMERIC);
                    else
                    {
                        ISymbol tempSymbol = HelperFunctions.CheckAndAddNewSymbol(symbolTable, currentControl.Text, tempOperand.AllocationNumber, tempComment, true);
                        if (tempSymbol != null)
                        {
                            tempSymbol.GetSymbolId();
                            tempSymbol.SetIsUsed(true);
                            tempSymbol.SetComment(tempComment);
                        }
                    }

                    // Each row appends one OperandStruct after the entries
                    // MapOperandsToPropertySheet added. A NUMERIC row writes its final formatted
                    // address back to DeviceAddress_, and a U address of two or more characters is
                    // marked INSTANT_DRIVEN.
                    if (GetSymbolRef != null)
                    {
                        a_OperandStruct = FillOperand(!isTagSymbol, chkSource.Checked);
                        a_OperandStruct.EnumOperandFieldType =
                               isTagSymbol ? EnumOperandFieldType.INSTANT_DRIVEN : EnumOperandFieldType.NUMERIC;
                        if (a_OperandStruct.EnumOperandFieldType == EnumOperandFieldType.NUMERIC)
                            mapPropertyValue["DeviceAddress_" + nUpdator.ToString()] = operand;

                        if (operand.Length > 1 && (operand.Substring(0, 1)).Equals("U"))
                            a_OperandStruct.EnumOperandFieldType = EnumOperandFieldType.INSTANT_DRIVEN;

                        a_OperandStruct.AllocationNumber = operand;
                        symbolRefSource.Add(a_OperandStruct);
                    }
                }
                // When any repeat box is ticked, a NUMERIC_COUNT entry holding the repeat count
                // text is appended last. SetPropertyDefValuesAndControls reads it back from index
                // 4 of a five-entry operand list.
                if (chkDestinationRepeat.Checked ||
                    chkSource2Repeat.Checked ||
                    chkSource1Repeat.Checked)
                {
                    string message = mapPropertyValue["RepeatCountText"].ToString();
                    a_OperandStruct = new OperandStruct();
                    tagManager.AddNewSymbol(-1, message, string.Empty, message, true,
                                               2, EnumOperandFieldType.NUMERIC_COUNT);
                    a_OperandStruct.EnumOperandFieldType = EnumOperandFieldType.NUMERIC_COUNT;
                    a_OperandStruct.AllocationNumber = message;
                    symbolRefSource.Add(a_OperandStruct);
                }

                if (GetSymbolRef != null)
                {
                    // The assembled list, with the leading entries first, is handed over together
                    // with the command and the data type.
                    GetSymbolRef(symbolRefSource, commandID, dataType);
                }
            }
            catch (Exception ex)
            {
                // Any exception during the update, including a failed conversion of typed numbers,
                // is shown in a message box and reported as false.
                MessageBox.Show(ex.Message);
                return false;
            }
            return true;
        }
        #endregion



        public override bool CanRefreshPropertySheetForComment()
        {
            // Reports whether UpdateAddRungElement replaced a row's comment, so the caller knows
            // to refresh the grid.
            return canUpdatePropertySheetForComment;
        }


        #region function MapOperandsToPropertySheet
        /// <summary>
        /// Prepares symbolRefSource for a fresh write-back. Old symbol references are removed, the
        /// list is cleared and AddEmptyOperandStruct adds its entry; then the switch appends the
        /// command-specific entry. It also returns the three repeat checkboxes: synced with
        /// mapPropertyValue when repeat boxes exist, and fresh unchecked ones otherwise.
        /// UpdateAddRungElement passes false for hasError.
        /// </summary>
        private void MapOperandsToPropertySheet(bool hasError, out OperandStruct a_OperandStruct,
            out CheckBoxX chkSource1Repeat,
            out CheckBoxX chkSource2Repeat,
            out CheckBoxX chkDestinationRepeat)
        {
            a_OperandStruct = new OperandStruct();

            // remove symbol reference for earloer operands
            HelperFunctions.RemoveSymbolReferences(symbolTable, symbolRefSource);
            symbolRefSource.Clear();

            // Adding Blank Operand as Tag 3
            HelperFunctions.AddEmptyOperandStruct(ref symbolRefSource, commandID);

            // Comparision Instructions
            chkSource1Repeat = new CheckBoxX();
            chkSource2Repeat = new CheckBoxX();
            chkDestinationRepeat = new CheckBoxX();
            if (CanAddRepeatCountProperty())
            {
                chkSource1Repeat = (CheckBoxX)GetControlForName(0, "RepeatCountCheck_0");
                chkSource2Repeat = (CheckBoxX)GetControlForName(1, "RepeatCountCheck_1");
                chkDestinationRepeat = (CheckBoxX)GetControlForName(2, "RepeatCountCheck_2");

                chkSource1Repeat.Checked = Convert.ToBoolean(mapPropertyValue["RepeatCountCheck_0"]);
                chkSource2Repeat.Checked = Convert.ToBoolean(mapPropertyValue["RepeatCountCheck_1"]);
                chkDestinationRepeat.Checked = Convert.ToBoolean(mapPropertyValue["RepeatCountCheck_2"]);
            }


            switch (commandID)
            {
                case 1178:
                case 1179:
                case 1180:
                case 1181:
                case 1182:
                case 1183:
                    // For comparisons, a result entry built from the ResultRepeat text is added
                    // only when repeat mode is supported, a source box is ticked and the
                    // destination box is not, the same rule that shows that row. Every other
                    // combination adds an empty OperandStruct, so the slot is still filled.
                    if (PLCTypeDependentFunctionality.Instance.SupportsRepeatModeForCMPInstructions())
                    {
                        if (chkSource1Repeat.Checked || chkSource2Repeat.Checked)
                        {
                            if (!chkDestinationRepeat.Checked)
                            {
                                string strRepeat = mapPropertyValue["ResultRepeat"].ToString();
                                // A ResultRepeat text matching neither the AND string nor the OR
                                // string keeps the field type that a new OperandStruct starts
                                // with.
                                if (strRepeat == XMLResourceManager.Default.GetMLString("IDS_AND"))
                                {
                                    a_OperandStruct.EnumOperandFieldType =
                                        EnumOperandFieldType.RESULT_ANDED_VALUE;
                                }
                                else if (strRepeat == XMLResourceManager.Default.GetMLString("IDS_OR"))
                                {
                                    a_OperandStruct.EnumOperandFieldType =
                                        EnumOperandFieldType.RESULT_ORED_VALUE;
                                }

                                tagManager.AddNewSymbol(-1, strRepeat, string.Empty, strRepeat, false,
                                                           1, a_OperandStruct.EnumOperandFieldType);
                                a_OperandStruct.AllocationNumber = strRepeat;
                                symbolRefSource.Add(a_OperandStruct);


                            }
                            else
                                symbolRefSource.Add(new OperandStruct());

                        }
                        else
                            symbolRefSource.Add(new OperandStruct());
                    }
                    else
                        symbolRefSource.Add(new OperandStruct());



                    break;
                case 1193:
                    // Commands 1193 and 1244 store the chosen operation text as both the symbol
                    // name and the allocation number.
                    tagManager.AddNewSymbol(-1, mapPropertyValue["OperationType"].ToString(), string.Empty, mapPropertyValue["OperationType"].ToString(), false,
                                                              1, a_OperandStruct.EnumOperandFieldType);
                    a_OperandStruct.AllocationNumber = mapPropertyValue["OperationType"].ToString();
                    symbolRefSource.Add(a_OperandStruct);

                    break;
                case 1292:
                case 1293:
                    tagManager.AddNewSymbol(-1, mapPropertyValue["DataType"].ToString(), string.Empty, mapPropertyValue["DataType"].ToString(), false,
                                                             1, EnumOperandFieldType.MODE_ASCII);
                    // Only the last character of the mode text is stored, and MapControlProperties
                    // later reads it back as an index into the two modes.
                    a_OperandStruct.AllocationNumber = mapPropertyValue["DataType"].ToString().Substring(mapPropertyValue["DataType"].ToString().Length - 1);
                    symbolRefSource.Add(a_OperandStruct);

                    break;
                case 1227:
                    if (!hasError)
                    {
                        // Command 1227 stores a label followed by the Value text: the BCD label
                        // when Digits equals the ConstantType name, the BIN label otherwise. For
                        // example, Value 4 gives the label followed by 4, with field type
                        // ConstantType or B_F_FORMAT to match.
                        string messageText = mapPropertyValue["Digits"].ToString() == EnumOperandFieldType.ConstantType.ToString() ? xmlResourceManager.GetMLString("IDS_BCD") : xmlResourceManager.GetMLString("IDS_BIN");
                        messageText += mapPropertyValue["Value"].ToString();
                        a_OperandStruct.EnumOperandFieldType = mapPropertyValue["Digits"].ToString() == EnumOperandFieldType.ConstantType.ToString() ? EnumOperandFieldType.ConstantType : EnumOperandFieldType.B_F_FORMAT;
                        tagManager.AddNewSymbol(-1, messageText, string.Empty, messageText, true,
                                                                 1, mapPropertyValue["Digits"].ToString() == EnumOperandFieldType.ConstantType.ToString() ? EnumOperandFieldType.ConstantType : EnumOperandFieldType.B_F_FORMAT);
                        a_OperandStruct.AllocationNumber = messageText;
                        symbolRefSource.Add(a_OperandStruct);
                    }
                    break;
                case 1244:
                    tagManager.AddNewSymbol(-1, mapPropertyValue["OperationType"].ToString(), string.Empty, mapPropertyValue["OperationType"].ToString(), false,
                                                              1, a_OperandStruct.EnumOperandFieldType);
                    a_OperandStruct.AllocationNumber = mapPropertyValue["OperationType"].ToString();
                    symbolRefSource.Add(a_OperandStruct);

                    break;
            }
        }
        #endregion

        #region CreateRepeatResult

        /// <summary>
        /// Function to create Repeat Result
        /// </summary>
        private void FillRepeatResult()
        {
            // Fill combo box list with Items
            propertyInfo.ListOfRepeatResult.Clear();
            // Loads the AND and OR choices. Operand 0's current tag name becomes the selection
            // when the symbol table has one; otherwise the first choice, AND, is selected.
            propertyInfo.ListOfRepeatResult.Add(XMLResourceManager.Default.GetMLString("IDS_AND"));
            propertyInfo.ListOfRepeatResult.Add(XMLResourceManager.Default.GetMLString("IDS_OR"));

            string tag = symbolTable.GetTagName(GlobalFunctions.GetAllocationNumberFromOperand(RungElement.GetOperand(0)));
            if (!string.IsNullOrEmpty(tag))
            {
                mapPropertyValue["ResultRepeat"] = tag;
            }
            else
            {
                //Default Value 
                mapPropertyValue["ResultRepeat"] = propertyInfo.ListOfRepeatResult[0];
            }

            // The ResultRepeat row is added under the same rule HandlePropertyValueChanged
            // applies: a source box ticked and the destination box not.
            bool firstRepeat = Convert.ToBoolean(mapPropertyValue["RepeatCountCheck_0"]);
            bool secondRepeat = Convert.ToBoolean(mapPropertyValue["RepeatCountCheck_1"]);
            bool thirdRepeat = Convert.ToBoolean(mapPropertyValue["RepeatCountCheck_2"]);
            if ((firstRepeat || secondRepeat) && !thirdRepeat)
            {
                AddResultRepeatProperty();
            }
        }

        #endregion CreateRepeatResult

        #region FillOperand
        /// <summary>
        /// Builds a new operand entry, NUMERIC for constants and INSTANT_DRIVEN for tag symbols,
        /// with RepeatFlag set only when requested. UpdateAddRungElement then overrides the field
        /// type and sets the address.
        /// </summary>
        private OperandStruct FillOperand(bool a_isNumeric, bool RepeatFlag)
        {
            OperandStruct temp = new OperandStruct();

            if (RepeatFlag)
                temp.RepeatFlag = true;

            if (a_isNumeric)
            {
                temp.EnumOperandFieldType = EnumOperandFieldType.NUMERIC;
            }
            else
            {
                temp.EnumOperandFieldType = EnumOperandFieldType.INSTANT_DRIVEN;
            }
            return temp;
        }
        #endregion
        /// <summary>
        /// Shows the digit range message with bounds 1 and 4 and returns the formatted text.
        /// ShowErrorMSGForBCD below differs only in using 5 as the upper bound.
        /// </summary>
        private string ShowErrorMSGForBIn(string messageText)
        {
            messageText = xmlResourceManager.GetMLString("IDS_OPERANDERROR_252", "Digits is out of range: Enter a value between {0} and {1}");
            messageText = string.Format(messageText,
                 1, 4);
            string title = xmlResourceManager.GetMLString("IDS_Error", "Error");
            MessageBox.Show(messageText, title, MessageBoxButtons.OK, MessageBoxIcon.Error);
            return messageText;
        }
        private string ShowErrorMSGForBCD(string messageText)
        {
            messageText = xmlResourceManager.GetMLString("IDS_OPERANDERROR_252", "Digits is out of range: Enter a value between {0} and {1}");
            messageText = string.Format(messageText,
                 1, 5);
            string title = xmlResourceManager.GetMLString("IDS_Error", "Error");
            MessageBox.Show(messageText, title, MessageBoxButtons.OK, MessageBoxIcon.Error);
            return messageText;
        }

        #endregion functions

        #region add DataType property if element contains dataType

        /// <summary>
        /// Commands listed here have no DataType row. CreateProperties and
        /// SetPropertyDefValuesAndControls also leave out 1193, whose DataType row
        /// CreateCustomProperties handles.
        /// </summary>
        public override bool CanAddDataTypeProperty()
        {
            switch (commandID)
            {
                case 1199:
                case 1208:
                case 1227:
                case 1244:
                case 1292:
                case 1293:
                case 1297:
                case 1298:
                    return false;
                default: return true;
            }
        }
        #endregion

        /// <summary>
        /// Repeat checkboxes and the repeat count box exist only for commands not listed here; 1178
        /// to 1183 are among those that have them.
        /// </summary>
        public bool CanAddRepeatCountProperty()
        {
            switch (commandID)
            {
                case 1173:
                case 1175:
                case 1193:
                case 1199:
                case 1208:
                case 1211:
                case 1212:
                case 1213:
                case 1214:
                case 1227:
                case 1237:
                case 1238:
                case 1244:
                case 1265:
                case 1291:
                case 1292:
                case 1293:
                case 1297:
                case 1298:
                    return false;
                default: return true;
            }
        }

        /// <summary>
        /// Only comparisons 1178 to 1183 can show the AND/OR result row. All of them also pass
        /// CanAddRepeatCountProperty, so the result row always goes with repeat boxes.
        /// </summary>
        public bool CanAddRepeatResultProperty()
        {
            switch (commandID)
            {
                case 1178:
                case 1179:
                case 1180:
                case 1181:
                case 1182:
                case 1183:
                    return true;
            }
            return false;
        }

    }
}
