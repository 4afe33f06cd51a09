using DevComponents.DotNetBar.Controls;
using PropertySheetManager.Control;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Enums;
using WindLDR.GlobalPropertySheetManager.Interfaces;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.GlobalPropertySheetManager.Controls;
using WindLDR.Globals.Structures;
using WindLDR.GlobalPropertySheetManager;
using WindLDR.TagManager;
using WindLDR.Globals.Constants;
using WindLDR.GlobalPropertySheetManager.GirdProperties;
using WindLDR.DialogManager;
using WLRNV4CommonDialog.Functions;

namespace PropertySheetManager.PropertyClassess
{
    using Control = System.Windows.Forms.Control;

    /// <summary>
    /// Property sheet for the flow counter instruction. Operand rows are indexed from 0 in this
    /// class but map to rung element operands from 1, because operand 0 gets no editable row.
    /// </summary>
    class FLWPPropertySheetBase : LDRPropertySheetBase, IPropertySheet
    {
        #region Member Variables

        private XMLResourceManager xmlResourceManager = XMLResourceManager.Default;
        private List<string> communicationData = new List<string>();
        /// <summary>
        /// Working copy of the five settings slots. CreateCommunicationData rebuilds it, and
        /// UpdateAddRungElement hands it to GetSymbolRefMacroInstruct. It holds one empty slot
        /// until the first rebuild.
        /// </summary>
        private string[] communicationDataArr = new string[1];
        /// <summary>
        /// Static, so it is shared by every instance of this sheet; CreateCommunicationData stores
        /// the current command ID in it.
        /// </summary>
        private static int lastCursorId;

        #endregion

        #region Public Implementation

        /// <summary>
        /// Custructor
        /// </summary>
        /// <param name="element">Rung Element Interface</param>
        /// <param name="tagManagerProvider">Tag Manager Provider Interface</param>
        /// <param name="symbolTable">Symbol Table Interface</param>
        /// <param name="ladder">Ladder Interface</param>
        /// <param name="currentProgram">Ladder Program Interface</param>
        public FLWPPropertySheetBase(IRungElement element, ITagProvider tagManagerProvider,
                                                 ISymbolTable symbolTable, ILadder ladder, IProgram currentProgram)
            : base(element, tagManagerProvider, symbolTable, ladder, 0, currentProgram)
        {
            // GetNoOfOperands includes operand 0, which gets no row. For example, 6 operands give
            // 5 editable rows, which map to operands 1 to 5.
            int totalOperands = RungElement.GetNoOfOperands();
            noOfEditableOperands = totalOperands - 1;
        }

        /// <summary>
        /// Property sheet group display data initialization
        /// </summary>
        public override void InitPropertySheetGroupDisplayData()
        {
            // Keys are editable row indexes, and CreateProperties reads them to label each operand
            // row; a row index with no key gets no row. Key 5 is only reached when there are more
            // than five editable operands.
            mapCategory.Add(0, XMLResourceManager.Default.GetMLString("FLWP_S1_FLOW_COUNTER_0", "S1 (Flow Counter)"));
            mapCategory.Add(1, XMLResourceManager.Default.GetMLString("FLWP_S2_ENABLE_TOTALIZER_INPUT_0", "S2 (Enable Totalizer Input)"));
            mapCategory.Add(2, XMLResourceManager.Default.GetMLString("FLWP_S3_LOG_EXECUTION_INPUT_0", "S3 (Log Execution Input)"));
            mapCategory.Add(3, XMLResourceManager.Default.GetMLString("FLWP_D1_STATUS_0", "D1 (Status)"));
            mapCategory.Add(4, XMLResourceManager.Default.GetMLString("FLWP_D2_LOGGED_DATA_0", "D2 (Logged Data)"));
            mapCategory.Add(5, XMLResourceManager.Default.GetMLString("DATATYPE_1", "Data Type"));
        }

        public override void CreateListOfInstructionDropDownItems()
        {
            // The instruction drop-down is limited to the single item number in this array.
            int[] Array ={ 1406 };
            this.SetDropDownInstructionItems(Array);
        }

        /// <summary>
        /// Property Count Setter
        /// </summary>
        public override void SetPropertyCount()
        {
            // This is a fixed total that does not follow noOfEditableOperands, so changing the
            // rows built in CreateProperties may need this number revisited.
            totalProperties = 18;
        }

        /// <summary>
        /// Create Properties
        /// </summary>
        public override void CreateProperties()
        {
            // Two categories are ordered: the basic settings first, then the device category that
            // holds the per-operand rows.
            SetCategoryDisplayOrder(2, new List<string> { categoryBasicSetting, catetgoryDeviceSetting });
            //Constant Setup Properties
            String propertyName;
            string operandDesc = string.Empty;

            AddInstTypeProperty();

            //DatatypeDDl
            operandDesc = XMLResourceManager.Default.GetMLString("DATATYPE_1");
            // These property names (DataType, FlowCounterType, FlowRateUnit, Kfactor,
            // MaxQuantityofLogData) are the strings that SetPropertyDefValuesAndControls,
            // HandlePropertyValueChanged and UpdateAddRungElement compare against, so renaming one
            // means changing it in all of them.
            AddProperty("DataType", "FLWPDATATYPE", operandDesc, typeof(DataTypeDropDownList), new bool[] { false, true });

            //FlowCounterTypeDDl
            operandDesc = XMLResourceManager.Default.GetMLString("FLWP_COUNTER_TYPE_0").Replace(":", "");
            // Resource labels have their colon removed by Replace so they read as grid row names.
            AddProperty("FlowCounterType", "FLWPFLOWCOUNTERTYPE", operandDesc, typeof(CounterTypeDropDownList), new bool[] { false, true });

            //FlowRateUnitDDL
            operandDesc = XMLResourceManager.Default.GetMLString("FLWP_FLOW_RATE_UNIT_0").Replace(":", "");
            // The flow rate unit row uses the RepeatResultDropDown editor;
            // SetPropertyDefValuesAndControls stores the four unit names in
            // propertyInfo.ListOfRepeatResult.
            AddProperty("FlowRateUnit", "FLWPFLOWRATEUNIT", operandDesc, typeof(RepeatResultDropDown), new bool[] { false, true });

            //KfactorProperty
            operandDesc = XMLResourceManager.Default.GetMLString("FLWP_K_FACTOR_0").Replace(":", "");
            // The K factor and log quantity rows are free text. Their text is checked in
            // HandlePropertyValueChanged and again in UpdateAddRungElement.
            AddProperty("Kfactor", "KFACTOR", operandDesc, typeof(TextBoxControl), new bool[] { false, false });

            //MaxQuantityofLogDataProperty
            operandDesc = XMLResourceManager.Default.GetMLString("FLWP_MAX_QUANTITY_OF_LOG_DATA_0").Replace(":", "");
            AddProperty("MaxQuantityofLogData", "FLWAFLOWRATEUNIT", operandDesc, typeof(TextBoxControl), new bool[] { false, false });

            //Creating property (TagName, DevAdd, Comment) rows for Binary Operands Only
            for (int i = 0; i < noOfEditableOperands; i++)
            {
                string category = string.Empty;
                // TryGetValue leaves category null when the row index has no key, and the
                // IsNullOrEmpty test then skips that row entirely.
                mapCategory.TryGetValue(i, out category);
                if (!String.IsNullOrEmpty(category))
                {
                    // Each operand becomes one expandable group. The tag name is the parent row,
                    // and the device address and comment are its children. All three names end
                    // with the row index so that later code can find the controls by index.
                    LDRExpandedProperty expandableProperty = new LDRExpandedProperty(propertyInfo);

                    //Tag
                    propertyName = "TagName_" + i.ToString();
                    // The parent row takes the mapCategory label and is placed in the device
                    // settings category.
                    GridProperty parentProperty = AddTagNameAsParentProperty(propertyName, category, expandableProperty, typeof(LDRTextBoxWithButton), catetgoryDeviceSetting);
                    expandableProperty.AddParentProperty(parentProperty);

                    //DeviceAddress
                    propertyName = "DeviceAddress_" + i.ToString();
                    expandableProperty.AddChildProperty(AddDeviceAddressProperty(propertyName, category));

                    //Comments
                    propertyName = "Comment_" + i.ToString();
                    expandableProperty.AddChildProperty(AddCommentProperty(propertyName, category));
                }
            }
        }

        /// <summary>
        /// Property Default Value Setter
        /// </summary>
        public override void SetPropertyDefValuesAndControls()
        {
            string propertyName;
            string operandName = string.Empty;
            List<Control> listColControls = new List<Control>();
         
            //Create property controls and set default values for Binary Operands Only
            for (int i = 0; i < noOfEditableOperands; i++)
            {
                // Every pass writes the same key, so this only clears OperationType. When there
                // are no editable operands, the key is left untouched.
                mapPropertyValue["OperationType"] = string.Empty;
            }

            // Fewer than two stored items marks an element with no settings yet; in that case
            // CreateCommunicationData supplies the five defaults.
            int length = RungElement.GetCommunicationDataItemsInContainer();
            int j = 0;
            CreateCommunicationData();
            // New element: the defaults go into the mirrored list and onto the rung element, so
            // later GetCommunicationData calls find them. Null slots are skipped for the list but
            // are still written to the element.
            if (length <= 1)
            {
                for (j = 0; j < communicationDataArr.Length; j++)
                {
                    if (communicationDataArr[j] != null)
                    {
                        propertyInfo.communicationDataList.Add(communicationDataArr[j]);
                    }
                    rungElement.SetCommunicationData(j, communicationDataArr[j]);
                }
            }
            else
            {
                // Existing element: the list copies the stored slots in order, so list index n
                // always matches communication slot n, which the edit methods rely on.
                for (j = 0; j < communicationDataArr.Length; j++)
                {
                    propertyInfo.communicationDataList.Add(rungElement.GetCommunicationData(j));
                }
            }

            ComboBox comboBoxDataType = new ComboBox();
            // Only Integer and Long are offered, so slot 4 holds a position in this two-item list.
            DataTypeHelperFunctions.FillDataTypes(comboBoxDataType, false, new EnumDataTypes[] { EnumDataTypes.Integer, EnumDataTypes.Long });
            int selectedIndex = 0;
            // Stored slots are read only when the element has them; a new element shows the first
            // item. Convert.ToInt32 throws on non-numeric slot text, and SelectedIndex throws for
            // an index past the items.
            if
                (RungElement.GetCommunicationDataItemsInContainer() > 1)
            {
                selectedIndex = comboBoxDataType.SelectedIndex = Convert.ToInt32(RungElement.GetCommunicationData(4));
            }
            else
            {
                selectedIndex = 0;
            }
            // The grid shows the item text, not the index. For example, a stored "1" shows the
            // second name that FillDataTypes added.
            if (comboBoxDataType.Items.Count >= selectedIndex)
                mapPropertyValue["DataType"] = comboBoxDataType.Items[selectedIndex].ToString();
            else
                mapPropertyValue["DataType"] = "0";

            // The item order must match CreateFlowCounterType, because slot 0 stores the position:
            // 0 for Free Run and 1 for Differential.
            ComboBox flowCounterTypeCombo = new ComboBox
                                            {
                                                Items =
                                                    {
                                                        XMLResourceManager.Default.GetMLString("FLWP_FLOW_COUNTER_TYPE_FREE_RUN_0","Free Run"),
                                                        XMLResourceManager.Default.GetMLString("FLWP_FLOW_COUNTER_TYPE_DIFFERENTIAL_0","Differential")
                                                    }
                                            };
            if
                (RungElement.GetCommunicationDataItemsInContainer() > 1)
            {
                selectedIndex = flowCounterTypeCombo.SelectedIndex = Convert.ToInt32(RungElement.GetCommunicationData(0));
            }
            else
            {
                selectedIndex = 0;
            }
            if (flowCounterTypeCombo.Items.Count >= selectedIndex)
                mapPropertyValue["FlowCounterType"] = flowCounterTypeCombo.Items[selectedIndex].ToString();
            else
                mapPropertyValue["FlowCounterType"] = "0";

            // The item order must match CreateFlowRateUnitComboBox, because slot 1 stores the
            // position; for example, 2 selects Hour.
            ComboBox flowRateUnitCombo = new ComboBox
                                            {
                                                Items =
                                                    {
                                                        XMLResourceManager.Default.GetMLString("TEMP_MODULE_STEP_TIME_UNIT_SEC", "Second"),
                                                        XMLResourceManager.Default.GetMLString("MINUTE_0","Minute"),
                                                        XMLResourceManager.Default.GetMLString("HOUR_0","Hour"),
                                                        XMLResourceManager.Default.GetMLString("DAY_1","Day")
                                                    }
                                            };

            if
                (RungElement.GetCommunicationDataItemsInContainer() > 1)
            {
                selectedIndex = flowRateUnitCombo.SelectedIndex = Convert.ToInt32(RungElement.GetCommunicationData(1));
            }
            else
            {
                selectedIndex = 0;
            }
            // The K factor and log quantity rows after this show slots 3 and 2 as stored text, or
            // 1 when the element has no stored settings.
            if (flowRateUnitCombo.Items.Count >= selectedIndex)
                mapPropertyValue["FlowRateUnit"] = flowRateUnitCombo.Items[selectedIndex].ToString();
            else
                mapPropertyValue["FlowRateUnit"] = "0";

            //Kfactor
            if (RungElement.GetCommunicationDataItemsInContainer() > 1)
                mapPropertyValue["Kfactor"] = RungElement.GetCommunicationData(3);
            else
                mapPropertyValue["Kfactor"] = 1;

            //MaxQuantityofLogData
            if (RungElement.GetCommunicationDataItemsInContainer() > 1)
                mapPropertyValue["MaxQuantityofLogData"] = RungElement.GetCommunicationData(2);
            else
                mapPropertyValue["MaxQuantityofLogData"] = 1;

            // These propertyInfo lists receive the same item text the combos produced, so each
            // value placed in mapPropertyValue above is one of their entries. The data type loop
            // expects FillDataTypes to have added at least two items.
            List<string> listOfDataTypes = new List<string>();
            for (int k = 0; k < 2; k++)
                listOfDataTypes.Add(comboBoxDataType.Items[k].ToString());
            propertyInfo.ListOfDataTypes = listOfDataTypes;

            List<string> listOfFlowCounterType = new List<string>();
            for (int k = 0; k < 2; k++)
                listOfFlowCounterType.Add(flowCounterTypeCombo.Items[k].ToString());
            propertyInfo.ListOfCounterType = listOfFlowCounterType;

            List<string> listOfFlowRateUnit = new List<string>();
            for (int k = 0; k < 4; k++)
                listOfFlowRateUnit.Add(flowRateUnitCombo.Items[k].ToString());
            // The unit names go into ListOfRepeatResult, the list named for the
            // RepeatResultDropDown editor that CreateProperties uses for FlowRateUnit.
            propertyInfo.ListOfRepeatResult = listOfFlowRateUnit;

            //Create TagManagerWrapper Interface
            for (int i = 0; i < noOfEditableOperands; i++)
            {
                propertyName = "DeviceAddress_" + i.ToString();
                // Row i shows operand i + 1, matching the shift set up in the constructor.
                operandName = RungElement.GetOperand(i + 1).AllocationNumber;

                // An allocation of two or more characters that starts with U is shown as a blank
                // device address; a lone "U" is kept.
                if (operandName.Length > 1 && operandName.Substring(0, 1).Equals("U"))
                {
                    operandName = string.Empty;
                }
                CreateTextBoxControlAndSetPropertyValue(propertyName, operandName, listColControls);

                // tag name change
                string tag = SymbolTable.GetTagName(this.RungElement.GetOperand(i + 1).AllocationNumber);
                propertyName = "TagName_" + i.ToString();
                // When the symbol table has no tag, the tag row falls back to the device address
                // text, including the blank used for U allocations.
                tag = tag == string.Empty ? operandName : tag;
                // The comment lookup that follows reads mapPropertyValue under this TagName_i
                // name, so the comment is fetched by the tag shown (or its fallback), not by the
                // raw allocation.
                CreateTextBoxControlAndSetPropertyValue(propertyName, tag, listColControls);

                //comment
                // Need to do some changes for comment, as the operand which is stored in the symbol table does not represent the operand of the instruction
                // Comment is stored against the actual operand of the instruction and current value of that operand
                string comment = symbolTable.GetComment(mapPropertyValue[propertyName].ToString());
                propertyName = "Comment_" + i.ToString();
                CreateTextBoxControlAndSetPropertyValue(propertyName, comment, listColControls);

                // The same listColControls instance is added for every row, so it collects the
                // controls of all rows, not just those of row i.
                mapColControls.Add(i, listColControls);
            }
        }

        #endregion

        #region Private Implementation

        /// <summary>
        /// Rebuilds communicationDataArr from the rung element. When fewer than two items are
        /// stored, it replaces the array with five defaults, so an element with 0 items gets "0",
        /// "0", "5", 0.01 as text and "1". Nothing is written back to the element here.
        /// </summary>
        private void CreateCommunicationData()
        {
            int communicationDataItemsInContainer = RungElement.GetCommunicationDataItemsInContainer();
            communicationDataArr = new string[communicationDataItemsInContainer];
            for (int i = 0; i < communicationDataItemsInContainer; i++)
            {
                communicationDataArr[i] = RungElement.GetCommunicationData(i);
            }
            lastCursorId = this.commandID;
            // The array is replaced, not padded, so an element holding exactly one item loses that
            // item from the working copy.
            if (communicationDataArr.Length <= 1)
            {
                this.communicationDataArr = new string[5];
                this.communicationDataArr[0] = "0"; // Flow Counter Type -FreeRun
                this.communicationDataArr[1] = "0"; // Flow Rate Unit - Sec
                this.communicationDataArr[2] = "5"; // MaxQuantityofLogData .. Just ramdom
                // F2 formats with the current culture, so this default reads 0.01 or 0,01
                // depending on the decimal separator.
                this.communicationDataArr[3] = (0.01).ToString("F2"); // As per the plc DataSheet
                this.communicationDataArr[4] = "1"; // Data Type
            }
            lastCursorId = this.commandID;
        }

        /// <summary>
        /// Returns the flag held by the base class unchanged.
        /// </summary>
        public override bool CanRefreshPropertySheetForComment()
        {
            return canUpdatePropertySheetForComment;
        }

        /// <summary>
        /// Stages the edited value that UpdateAddRungElement later commits, and returns false for
        /// input it refuses. Drop-down edits store the matched index in the mirrored list; the K
        /// factor and log quantity are checked. Any other property passes with true.
        /// </summary>
        public override bool HandlePropertyValueChanged(WindLDR.GlobalPropertySheetManager.PropertySpecEventArgs e)
        {
            // Txt only carries the new value as text for the integer parse in the log quantity
            // branch.
            TextBoxX Txt = new TextBoxX();
            Txt.Text = e.Value.ToString();
            if (currentPropertyName == "DataType")
            {

                // FindString does a case-insensitive prefix match over a freshly built combo and
                // returns -1 when nothing matches. The index goes only into the mirrored list;
                // UpdateAddRungElement later writes it to slot 4.
                int findStrOfDataType = CreateDataType().FindString(e.Value.ToString());

                //Creating Required DataStructure for Save in LDR
                this.propertyInfo.communicationDataList[4] = findStrOfDataType.ToString();
            }

            if (currentPropertyName == "FlowCounterType")
            {
                // Like the data type, the counter type index is staged only in list slot 0 until
                // UpdateAddRungElement writes it to the element.
                int findStrOfFlowCounterTypeCombo = CreateFlowCounterType().FindString(e.Value.ToString());

                //Creating Required DataStructure for Save in LDR
                this.propertyInfo.communicationDataList[0] = findStrOfFlowCounterTypeCombo.ToString();
            }
            if (currentPropertyName == "FlowRateUnit")
            {
                // Unlike the other two drop-downs, the unit index is written to the rung element
                // immediately as well as to the list.
                int findStrOfFlowRateUnitCombo = CreateFlowRateUnitComboBox().FindString(e.Value.ToString());

                //Creating Required DataStructure for Save in LDR
                this.RungElement.SetCommunicationData(1, findStrOfFlowRateUnitCombo.ToString());
                this.propertyInfo.communicationDataList[1] = findStrOfFlowRateUnitCombo.ToString();
            }

            if (currentPropertyName == "Kfactor")
            {
                string currentDecimalSeperator = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
                string invariantDecSeperator = System.Globalization.NumberFormatInfo.InvariantInfo.NumberDecimalSeparator;
                // When the culture's decimal separator is not a period, any period in the text is
                // refused. For example, under a comma culture "1.5" returns false and "1,5" goes
                // on to be parsed.
                if (currentDecimalSeperator != invariantDecSeperator && e.Value.ToString().Contains(invariantDecSeperator))
                {
                    return false;
                }
                // Text that IsFloatingPointValue refuses skips this block, and the method returns
                // true without changing the stored K factor.
                if (CommonGlobalFunctions.IsFloatingPointValue(e.Value.ToString()))
                {
                    // Parsing uses the current culture, the byte round trip gives back the same
                    // float, and FormatValue turns it into the text that is stored.
                    Byte[] value = BitConverter.GetBytes(float.Parse(e.Value.ToString(), System.Globalization.NumberStyles.Float,
                    System.Globalization.NumberFormatInfo.CurrentInfo));
                    float valueSingle = BitConverter.ToSingle(value, 0);
                    string Kfactor = GlobalFunctions.FormatValue(valueSingle);
                    // Only positive values are kept: 0 and -2.5 return false here, while 0.5 goes
                    // on to be stored.
                    if (valueSingle < float.MinValue || valueSingle > float.MaxValue)
                    {
                        Kfactor = "1";
                        return false;
                    }
                    else if (valueSingle < 0 || valueSingle == 0)
                    {
                        return false;
                    }
                        // An accepted value goes into the display map, slot 3 of the element and
                        // the mirrored list. e.Value is replaced so that the grid shows the
                        // formatted text.
                        this.mapPropertyValue[currentPropertyName] = Kfactor;
                        this.RungElement.SetCommunicationData(3, Kfactor);
                        this.propertyInfo.communicationDataList[3] = this.RungElement.GetCommunicationData(3);
                        e.Value = Kfactor;
                        this.propertyInfo.communicationDataList[3] = this.RungElement.GetCommunicationData(3);

                }

            }

            if (currentPropertyName == "MaxQuantityofLogData")
            {
                int data = 0;
                // The text must parse as an int before Convert.ToInt32 runs, so the conversion
                // does not meet non-numeric input.
                if (!(int.TryParse(Txt.Text, out data)))
                {
                    return false;
                }
                int MaxQuntyofLogData = Convert.ToInt32(e.Value);
                // Only values from 1 to 35 are checked and stored; anything outside that range
                // falls through to true without being stored, and UpdateAddRungElement checks the
                // same range with an error message.
                if (MaxQuntyofLogData <= 35 && MaxQuntyofLogData >= 1)
                {
                    // When operand 5 (row 4, the logged data row) is a D address,
                    // OperandRangeCheck is given a size of 2 + 6 × n from its start; for example,
                    // 35 entries need 212 and 5 need 32.
                    if (this.RungElement.GetOperandList()[5].AllocationNumber.StartsWith("D") && TagValidator.Instance.OperandRangeCheck(this.RungElement.GetOperandList()[5].AllocationNumber.ToString(), EnumDataTypes.NoDataType, (uint)(2 + (6 * MaxQuntyofLogData))) == false)
                    {
                        return false;
                    }

                    // The typed text is stored in slot 2 of the element and in the mirrored list.
                    this.RungElement.SetCommunicationData(2, e.Value.ToString());
                    this.propertyInfo.communicationDataList[2] = this.RungElement.GetCommunicationData(2);
                }
            }
            return true;
        }

        /// <summary>
        /// Must list the units in the same order as SetPropertyDefValuesAndControls, because the
        /// stored indexes depend on that order. A new combo is built on every call and is never
        /// shown.
        /// </summary>
        private ComboBox CreateFlowRateUnitComboBox()
        {
            ComboBox comboBoxFlowRateUnit = new ComboBox
            {
                Items =
                                                    {
                                                        XMLResourceManager.Default.GetMLString("TEMP_MODULE_STEP_TIME_UNIT_SEC", "Second"),
                                                        XMLResourceManager.Default.GetMLString("MINUTE_0","Minute"),
                                                        XMLResourceManager.Default.GetMLString("HOUR_0","Hour"),
                                                        XMLResourceManager.Default.GetMLString("DAY_1","Day")
                                                    }
            };

            return comboBoxFlowRateUnit;
        }

        /// <summary>
        /// Has the same items in the same order as the counter type combo in
        /// SetPropertyDefValuesAndControls; 0 and 1 are the values slot 0 stores.
        /// </summary>
        private ComboBox CreateFlowCounterType()
        {
            ComboBox flowCounterTypeCombo = new ComboBox()
            {
                Items =
                                                    {
                                                        XMLResourceManager.Default.GetMLString("FLWP_FLOW_COUNTER_TYPE_FREE_RUN_0","Free Run"),
                                                        XMLResourceManager.Default.GetMLString("FLWP_FLOW_COUNTER_TYPE_DIFFERENTIAL_0","Differential")
                                                    }
            };
            return flowCounterTypeCombo;
        }

        /// <summary>
        /// Filled exactly like the data type combo in SetPropertyDefValuesAndControls, so
        /// FindString indexes agree with the values stored in slot 4.
        /// </summary>
        private ComboBox CreateDataType()
        {
            System.Windows.Forms.ComboBox comboBoxDataType = new System.Windows.Forms.ComboBox();
            DataTypeHelperFunctions.FillDataTypes(comboBoxDataType, false, new EnumDataTypes[] { EnumDataTypes.Integer, EnumDataTypes.Long });
            return comboBoxDataType;
        }

        /// <summary>
        /// Method to update property values into Rung element
        /// </summary>
        /// <param name="propertyNumber">Property Number</param>
        /// <returns>Result</returns>
        public override bool UpdateAddRungElement(int propertyNumber)
        {
            // Commits the current property. Unit and K factor edits return before the operand
            // loop, and counter type and data type edits return after it; log quantity and other
            // edits finish with GetSymbolRefMacroInstruct. The loop validates each row, registers
            // symbols and updates operand allocations. An exception is shown in a message box, and
            // the method still returns true.
            TextBoxX Txt = new TextBoxX();
            String prg_Name = XMLResourceManager.Default.GetMLString("IDS_WINDLDR_TITLE", "WindLDR");
            // Txt holds the current display value of the edited property for the parses that
            // follow.
            Txt.Text = mapPropertyValue[currentPropertyName].ToString();
            try
            {
                // When the element already has settings, communicationDataArr is refreshed from
                // it; a new element keeps the array already held.
                if (this.RungElement.GetCommunicationDataItemsInContainer() > 1)
                {
                    CreateCommunicationData();
                }

                // These two selections on throwaway combos only act as checks on the staged index:
                // a non-numeric value or an index past the items throws and lands in the catch,
                // while -1 is accepted.
                if (currentPropertyName == "DataType")
                {
                    CreateDataType().SelectedIndex = Convert.ToInt32(this.propertyInfo.communicationDataList[4]);
                }

                if (currentPropertyName == "FlowCounterType")
                {
                    CreateFlowCounterType().SelectedIndex = Convert.ToInt32(this.propertyInfo.communicationDataList[0]);
                }

                // HandlePropertyValueChanged already wrote the unit to slot 1, so this only turns
                // it back into display text and returns before the operand loop.
                if (currentPropertyName == "FlowRateUnit")
                {
                    ComboBox flowRateUnitComboBox = CreateFlowRateUnitComboBox();
                    flowRateUnitComboBox.SelectedIndex = Convert.ToInt32(this.RungElement.GetCommunicationData(1));
                    mapPropertyValue[currentPropertyName] = flowRateUnitComboBox.SelectedItem.ToString();
                    return true;
                }
                if (currentPropertyName == "Kfactor")
                {
                    float data = 0;
                    string headerText = XMLResourceManager.Default.GetMLString("IDS_WINDLDR_TITLE", "WindLDR");
                    // float.TryParse here uses the current culture, like the parse below; on
                    // failure Invalid Data is shown.
                    if (!(float.TryParse(Txt.Text, out data)))
                    {
                        MessageBox.Show(XMLResourceManager.Default.GetMLString("IDS_InvalidData", "Invalid Data"), headerText, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                    if (CommonGlobalFunctions.IsFloatingPointValue(Txt.Text))
                    {
                        Byte[] value = BitConverter.GetBytes(float.Parse(Txt.Text, System.Globalization.NumberStyles.Float,
                        System.Globalization.NumberFormatInfo.CurrentInfo));
                        float valueSingle = BitConverter.ToSingle(value, 0);
                        string Kfactor = GlobalFunctions.FormatValue(valueSingle);
                        // These are the same rules as in HandlePropertyValueChanged, except that
                        // zero or negative also shows Invalid Data. For example, "0" is refused
                        // with a message.
                        if (valueSingle < float.MinValue || valueSingle > float.MaxValue)
                        {
                            return false;
                        }
                        else if (valueSingle < 0 || valueSingle == 0)
                        {
                            MessageBox.Show(XMLResourceManager.Default.GetMLString("IDS_InvalidData", "Invalid Data"), headerText, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return false;
                        }
                        // Writes slot 3 and returns before the operand loop, so a K factor edit
                        // does not revalidate the operands.
                        mapPropertyValue[currentPropertyName] = Kfactor;
                        this.RungElement.SetCommunicationData(3, Kfactor);
                        this.propertyInfo.communicationDataList[3] = this.RungElement.GetCommunicationData(3);
                        return true;
                    }
                    else
                    {
                        MessageBox.Show(XMLResourceManager.Default.GetMLString("IDS_InvalidData", "Invalid Data"), headerText, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                }
                int data1 = 0;
                // data1 starts as the stored log quantity, so the logged data row check in the
                // loop uses it even when another property is being committed. Non-numeric text in
                // slot 2 throws here and lands in the catch.
                data1 = Convert.ToInt32(this.RungElement.GetCommunicationData(2));
                // For a log quantity edit, data1 takes the new value: "10" passes, while "0" or
                // "36" shows Invalid Data.
                if (currentPropertyName == "MaxQuantityofLogData")
                {
                    if (!(int.TryParse(Txt.Text, out data1)))
                    {
                        MessageBox.Show(XMLResourceManager.Default.GetMLString("IDS_InvalidData", "Invalid Data"), prg_Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                    int setMax = 35;
                    int setMin = 1;
                    if (data1 <= setMax && data1 >= setMin)
                    {
                        data1 = Convert.ToInt32(data1);
                    }
                    else
                    {
                        MessageBox.Show(XMLResourceManager.Default.GetMLString("IDS_InvalidData", "Invalid Data"), prg_Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                }

                // Every operand row is validated and registered as Integer.
                EnumDataTypes operandType = EnumDataTypes.Integer;
                //Check with Connectivity Manager
                if (!HelperFunctions.IsInstructionValidForPLC(this.commandID))
                {
                    string errorMessage = XMLResourceManager.Default.GetMLString("INVALID_INSTRUCTION_MESSAGE_0", "Instruction is invalid for this PLC");
                    string caption = XMLResourceManager.Default.GetMLString("IDS_Error", "Error");
                    MessageBox.Show(errorMessage, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);

                    return false;
                }
                // symbolRefSource is the element's operand list, indexed from 1 like GetOperand;
                // it is passed to GetSymbolRefMacroInstruct at the end.
                symbolRefSource = RungElement.GetOperandList();
                List<string> symbolList = new List<string>(noOfEditableOperands);
                if (currentPropertyName.Contains("Comment_"))
                {
                    int indexComment = Int32.Parse(currentPropertyName.Substring(("Comment_").Length));
                }
                //Create TagManagerWrapper Interface
                for (int i = 0; i < noOfEditableOperands; i++)
                {
                    TextBoxX tagNameTextBox = null;
                    TextBoxX devAdressTextBox = null;

                    //Get Each Property Values and Construct TagOperand Structure 
                    tagNameTextBox = (TextBoxX)GetControlForName(i, "TagName_" + i.ToString());
                    devAdressTextBox = (TextBoxX)GetControlForName(i, "DeviceAddress_" + i.ToString());
                    Control Comment_Text = (TextBoxX)GetControlForName(i, "Comment_" + i.ToString());
                    // The comment text is captured before txtTagNameTextChanged and written back
                    // after it, so the user's comment survives whatever that call does to the
                    // comment box.
                    string comment = Comment_Text.Text;
                    // this function re-renames tag so that we get updated values after saving tags.
                    txtTagNameTextChanged(i);
                    Comment_Text.Text = comment;
                    //Reset/Set Device Name
                    if (String.IsNullOrEmpty(tagNameTextBox.Text))
                    {
                        // An empty tag clears the operand's allocation in both the element and
                        // symbolRefSource, without any validation.
                        this.RungElement.GetOperand(i + 1).AllocationNumber = tagNameTextBox.Text;
                        symbolRefSource[i + 1].AllocationNumber = tagNameTextBox.Text;
                    }
                    else
                    {
                        //Check for Unregistered Symbols
                        if (!HelperFunctions.CheckforUnregisteredTags(symbolTable, new TextBox[] { tagNameTextBox }))
                            return false;

                        string deviceAddress = devAdressTextBox.Text;
                        // The TagOperand is built from the device address text, which may still be
                        // empty here; the symbol table lookup for an empty address happens only
                        // after validation.
                        TagOperand operand = HelperFunctions.GetTagOperand(this.commandID, operandType, symbolTable, i + 1, deviceAddress, false, -1, tagNameTextBox);
                        // For row 0 with a D address, the index in list slot 0 picks Integer when
                        // it is 0 and Long otherwise, and the same index is the size passed to
                        // OperandRangeCheck.
                        if ((deviceAddress.StartsWith("D")) && (i == 0))
                        {
                            int selectedData = Convert.ToInt32(this.propertyInfo.communicationDataList[0]);
                            EnumDataTypes totalSize = selectedData == 0 ? EnumDataTypes.Integer : EnumDataTypes.Long;
                            if (TagValidator.Instance.OperandRangeCheck(deviceAddress, totalSize,
                                            (uint)selectedData) == false)
                            {
                                HelperFunctions.ShowError(3, tagNameTextBox.Text, string.Empty);
                                return false;
                            }
                        }

                        // Row 4 is operand 5, the operand HandlePropertyValueChanged also checks.
                        // The size is 2 + 6 × data1, so 10 entries give 62.
                        if (deviceAddress.StartsWith("D") && i == 4)
                        {
                            int selectedOption = data1;
                            uint totalSize = (uint)(2 + (6 * (selectedOption)));
                            if (TagValidator.Instance.OperandRangeCheck(deviceAddress, (EnumDataTypes.NoDataType), totalSize) == false)
                            {
                                HelperFunctions.ShowError(3, tagNameTextBox.Text, string.Empty);
                                return false;
                            }
                        }

                        //Validate the Operand(s)
                        if (!HelperFunctions.ValidateOperands(this.instructionName, this.commandID.ToString(), operandType, new TagOperand[] { operand }))
                            return false;

                        // A tag typed without a device address takes the allocation registered for
                        // that tag.
                        if (deviceAddress.Equals(string.Empty))
                            deviceAddress = symbolTable.GetAllocationNumber(tagNameTextBox.Text.Trim());

                        //Check with Tag Manager for VALID SYMBOLS and Add/Update New Symbols
                        if (!isTagSymbol)
                        {
                            //Normal Device
                            this.tagManager.AddNewSymbol(-1, tagNameTextBox.Text, string.Empty, operand.AllocationNumber, true, (byte)EnumDataTypes.SYMBOLID, EnumOperandFieldType.NUMERIC);
                        }
                        else
                        {
                            // When isTagSymbol is set, the name is collected and the symbol is
                            // created or fetched with the saved comment; a non-null result is
                            // marked as used and given the comment. Otherwise the text is added as
                            // a normal device symbol.
                            symbolList.Add(tagNameTextBox.Text);
                            //To save the Comment added for TagName 
                            ISymbol Symbol = HelperFunctions.CheckAndAddNewSymbol(symbolTable, tagNameTextBox.Text, operand.AllocationNumber, comment, true);
                            if (Symbol != null)
                            {
                                Symbol.GetSymbolId();
                                Symbol.SetIsUsed(true);
                                Symbol.SetComment(comment);
                            }
                        }
                        // Operand allocations change only when a GetSymbolRef handler is set;
                        // otherwise the element keeps its old addresses.
                        if (GetSymbolRef != null)
                        {
                            this.RungElement.GetOperand(i + 1).AllocationNumber = deviceAddress;
                            symbolRefSource[i + 1].AllocationNumber = deviceAddress;
                        }
                    }
                }

                // The log quantity is stored only after every operand row has passed, so a failing
                // row leaves slot 2 unchanged.
                if (currentPropertyName == "MaxQuantityofLogData")
                {
                    mapPropertyValue[currentPropertyName] = data1.ToString();
                    this.RungElement.SetCommunicationData(2, data1.ToString());
                    this.propertyInfo.communicationDataList[2] = this.RungElement.GetCommunicationData(2);
                }
                if (currentPropertyName == "FlowCounterType")
                {
                    // Copies the staged counter type index from the list to slot 0, shows its item
                    // text, and rewrites the list entry from SelectedIndex. It returns before
                    // GetSymbolRefMacroInstruct.
                    ComboBox flowCounterType = CreateFlowCounterType();
                    this.RungElement.SetCommunicationData(0, this.propertyInfo.communicationDataList[0]);
                    flowCounterType.SelectedIndex = Convert.ToInt32(this.RungElement.GetCommunicationData(0));
                    mapPropertyValue[currentPropertyName] = flowCounterType.SelectedItem.ToString();
                    this.propertyInfo.communicationDataList[0] = flowCounterType.SelectedIndex.ToString();
                    return true;
                }
                if (currentPropertyName == "DataType")
                {
                    // Does the same for the data type in slot 4, also returning before
                    // GetSymbolRefMacroInstruct.
                    System.Windows.Forms.ComboBox comboBoxDataType = CreateDataType();
                    this.RungElement.SetCommunicationData(4, this.propertyInfo.communicationDataList[4]);
                    comboBoxDataType.SelectedIndex = Convert.ToInt32(this.RungElement.GetCommunicationData(4));
                    mapPropertyValue[currentPropertyName] = comboBoxDataType.SelectedItem.ToString();
                    this.propertyInfo.communicationDataList[4] = comboBoxDataType.SelectedIndex.ToString();
                    return true;
                }
                //Call GetSymbolRef
                if (GetSymbolRef != null)
                {
                    // Passes the operand list, the command ID and the communicationDataArr loaded
                    // at the start of this method.
                    GetSymbolRefMacroInstruct(symbolRefSource, this.commandID, communicationDataArr);
                }
            }
            catch (Exception exe)
            {
                // Any exception is only shown; execution then continues to return true.
                MessageBox.Show(exe.Message);
            }

            return true;
        }

        /// <summary>
        /// Fill Operand
        /// </summary>
        /// <param name="isNumeric">Numeric Operand</param>
        /// <param name="RepeatFlag">Repeat Flag</param>
        /// <returns>Operand</returns>
        private OperandStruct FillOperand(bool isNumeric, bool RepeatFlag)
        {
            // Builds an operand description with a numeric or bit field type, setting RepeatFlag
            // only when asked to.
            OperandStruct OutputOperand = new OperandStruct();
            if (RepeatFlag)
                OutputOperand.RepeatFlag = true;
            OutputOperand.EnumOperandFieldType = isNumeric ? EnumOperandFieldType.NUMERIC : EnumOperandFieldType.BIT;
            return OutputOperand;
        }

        /// <summary>
        /// Method gives info regarding multi device address property need to be added
        /// </summary>
        /// <returns>
        /// False for PropertySheets for which additional device address need not be displayed
        /// </returns>
        public bool CanAddRepeatCountProperty()
        {
            return false;
        }

        #endregion

    }
}
