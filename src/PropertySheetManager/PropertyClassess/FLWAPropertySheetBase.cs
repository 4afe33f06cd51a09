/*
 * Builds and checks the property grid for one rung element. Its settings are a rate unit (second,
 * minute, hour or day), a sampling period and a maximum log count, kept in four communication-data
 * slots, plus a tag name, device address and comment for each editable operand. The base-class
 * overrides run in turn: group names are mapped, properties are created per category, then
 * SetPropertyDefValuesAndControls fills values from the rung element or from the defaults built by
 * CreateCommunicationData. HandlePropertyValueChanged checks each edit and writes accepted values
 * to the element and to propertyInfo.communicationDataList, which must already hold at least four
 * entries. UpdateAddRungElement re-checks the edit, validates every operand, registers symbols and
 * commits addresses.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using PropertySheetManager.Control;
using WindLDR.DialogManager;
using WindLDR.Globals.Enums;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Structures;
using WindLDR.GlobalPropertySheetManager.Controls;
using WindLDR.GlobalPropertySheetManager.GirdProperties;
using WindLDR.GlobalPropertySheetManager.Interfaces;
using WindLDR.TagManager;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.GlobalPropertySheetManager;

namespace PropertySheetManager.PropertyClassess
{
    internal class FLWAPropertySheetBase : LDRPropertySheetBase, IPropertySheet
    {
        #region FIELDS

        /// <summary>
        /// Static, so the last commandID recorded by CreateCommunicationData is shared by every
        /// instance of this sheet.
        /// </summary>
        private static int lastCursorId;
        XMLResourceManager xmlResourceManager = XMLResourceManager.Default;
        List<string> communicationData = new List<string>();
        /// <summary>
        /// Working copy of the communication-data slots: slot 0 defaults to an empty string, 1
        /// holds the unit index into the Second/Minute/Hour/Day list, 2 the sampling period with
        /// one decimal, 3 the maximum log count; CreateCommunicationData replaces this one-element
        /// placeholder.
        /// </summary>
        private string[] communicationDataArr = new string[1];

        #endregion FIELDS

        #region CONSTRUCTOR

        public FLWAPropertySheetBase(IRungElement element, ITagProvider tagManagerProvider,
                                    ISymbolTable symbolTable, ILadder ladder, IProgram currentProgram)
            : base(element, tagManagerProvider, symbolTable, ladder, 0, currentProgram)
        {
            // Operand 0 is not edited on the sheet, so the editable count is one less than the
            // operand total and the loops reach operand k+1 for editable index k; six operands
            // give editable indices 0 to 4.
            int noOfEditableOperands = RungElement.GetNoOfOperands();
            this.noOfEditableOperands = noOfEditableOperands - 1;
        }

        #endregion CONSTRUCTOR

        #region LDR Base Control Overrides

        /// <summary>
        /// Sets the Group Categories Display data.
        /// </summary>
        public override void InitPropertySheetGroupDisplayData()
        {
            // Keys 0 to 4 are editable operand indices; CreateProperties creates a tag group only
            // for an index found here, so operands past index 4 get no group.
            mapCategory.Add(0, XMLResourceManager.Default.GetMLString("FLWA_S1_FLOW_RATE_0"));
            mapCategory.Add(1, XMLResourceManager.Default.GetMLString("FLWA_S2_ENABLE_TOTALIZER_INPUT_0"));
            mapCategory.Add(2, XMLResourceManager.Default.GetMLString("FLWA_S3_LOG_EXECUTION_INPUT_0"));
            mapCategory.Add(3, XMLResourceManager.Default.GetMLString("FLWA_D1_STATUS_0"));
            mapCategory.Add(4, XMLResourceManager.Default.GetMLString("FLWA_D2_LOGGED_DATA_0"));
        }

        /// <summary>
        /// Creates the List Of Instruction DropDown Items
        /// </summary>
        public override void CreateListOfInstructionDropDownItems()
        {
            // Offers a single entry, identified by this command number, in the instruction
            // drop-down.
            SetDropDownInstructionItems(new int[] { 1405 });
        }

        /// <summary>
        /// Sets the Processor Message property count
        /// </summary>
        public override void SetPropertyCount()
        {
            totalProperties = 18;
        }

        /// <summary>
        /// Creates the properties.
        /// </summary>
        public override void CreateProperties()
        {
            // The per-operand tag groups created below are placed in the device-setting category,
            // which is shown after the basic settings.
            SetCategoryDisplayOrder(2, new List<string> { categoryBasicSetting, catetgoryDeviceSetting });
            string propertyName;

            string propertyDescription = string.Empty;
            AddInstTypeProperty();

            // Flow Rate Unit
            propertyDescription = xmlResourceManager.GetMLString("FLWA_FLOW_RATE_UNIT_0").Replace(":", string.Empty);
            AddProperty("FlowRateUnit", "FLWAFLOWRATEUNIT", propertyDescription, typeof(DataTypeDropDownList), new bool[] { false, true });

            // Sampling cycle
            propertyDescription = xmlResourceManager.GetMLString("FLWA_SAMPLING_PERIOD_0").Replace(":", string.Empty);
            // The key "Sampling Period", with its space, must match the mapPropertyValue and
            // currentPropertyName keys used by the handlers below.
            AddProperty("Sampling Period", "SAMPLINGPERIOD", propertyDescription, typeof(TextBoxControl), new bool[2]);

            // Maximum quantity of log data
            propertyDescription = xmlResourceManager.GetMLString("FLWA_MAX_QUANTITY_OF_LOG_DATA_0").Replace(":", string.Empty);
            // MaxQuantityofLogData is the name both value handlers test for.
            AddProperty("MaxQuantityofLogData", "FLWAFLOWRATEUNIT", propertyDescription, typeof(TextBoxControl), new bool[2]);

            for (int nParentCategoryCounter = 0; nParentCategoryCounter < noOfEditableOperands; nParentCategoryCounter++)
            {
                string parentCatName = string.Empty;
                // TryGetValue leaves parentCatName null when the index has no category, and the
                // IsNullOrEmpty test then skips that operand.
                mapCategory.TryGetValue(nParentCategoryCounter, out parentCatName);

                if (!string.IsNullOrEmpty(parentCatName))
                {
                    // The tag name is the group's parent row, with device address and comment as
                    // children; the numeric suffix is the editable index that the later methods
                    // use to find the same controls.
                    LDRExpandedProperty property = new LDRExpandedProperty(propertyInfo);
                    propertyName = "TagName_" + nParentCategoryCounter;
                    GridProperty tagNameProperty = AddTagNameAsParentProperty(propertyName, parentCatName, property, typeof(LDRTextBoxWithButton), catetgoryDeviceSetting);
                    property.AddParentProperty(tagNameProperty);

                    propertyName = "DeviceAddress_" + nParentCategoryCounter;
                    property.AddChildProperty(AddDeviceAddressProperty(propertyName, parentCatName));

                    propertyName = "Comment_" + nParentCategoryCounter;
                    property.AddChildProperty(AddCommentProperty(propertyName, parentCatName));
                }
            }
        }

        /// <summary>
        /// Sets the default values and control for properties.
        /// </summary>
        public override void SetPropertyDefValuesAndControls()
        {

            string propertyName;
            string deviceAddress = string.Empty;
            List<System.Windows.Forms.Control> controlCollection = new List<System.Windows.Forms.Control>();

            #region Operand Setting

            for (int i = 0; i < noOfEditableOperands; i++)
            {
                // Clears the OperationType value; the key is the same on every pass.
                mapPropertyValue["OperationType"] = string.Empty;
            }

            #endregion
            #region Initializing CommunicationDataItems

            // Read before CreateCommunicationData runs; zero or one item means the element has no
            // stored settings yet.
            int ItemsInContainer = RungElement.GetCommunicationDataItemsInContainer();

            int iIndex = 0;

            CreateCommunicationData();

            // New element: the four defaults go into both propertyInfo's list and the rung
            // element, so later reads of slots 1 to 3 by index find values.
            if (ItemsInContainer <= 1)
            {
                iIndex = 0;
                for (; iIndex < communicationDataArr.Length; iIndex++)
                {
                    if (communicationDataArr[iIndex] != null)
                        propertyInfo.communicationDataList.Add(communicationDataArr[iIndex]);

                    rungElement.SetCommunicationData(iIndex, communicationDataArr[iIndex]);
                }

            }
            else
            {
                // Existing element: the list is filled from the element itself, one entry per slot
                // copied by CreateCommunicationData.
                iIndex = 0;
                for (; iIndex < communicationDataArr.Length; iIndex++)
                    propertyInfo.communicationDataList.Add(rungElement.GetCommunicationData(iIndex));
            }
            #endregion

            // The order of these four items defines the stored unit index: 0 Second, 1 Minute, 2
            // Hour, 3 Day, the same order as CreateFlowRateUnitComboBox.
            ComboBox combobox = new ComboBox();
            // Addin item to Combobox
            combobox.Items.Add(xmlResourceManager.GetMLString("TEMP_MODULE_STEP_TIME_UNIT_SEC", "Second"));
            combobox.Items.Add(xmlResourceManager.GetMLString("MINUTE_0", "Minute"));
            combobox.Items.Add(xmlResourceManager.GetMLString("HOUR_0", "Hour"));
            combobox.Items.Add(xmlResourceManager.GetMLString("DAY_1", "Day"));
            // Setting Default Value


            int selIndex = 0;

            if (RungElement.GetCommunicationDataItemsInContainer() > 1)
            {
                // Slot 1 holds the index as text; for example "2" selects the hour item, whose
                // localized text becomes the shown value. A non-numeric slot makes Convert.ToInt32
                // throw.
                selIndex = combobox.SelectedIndex = Convert.ToInt32(RungElement.GetCommunicationData(1));
            }
            else
                selIndex = 0;

            if (combobox.Items.Count >= selIndex)
                mapPropertyValue["FlowRateUnit"] = combobox.Items[selIndex].ToString();
            else
                mapPropertyValue["FlowRateUnit"] = "0";

            //Selecting Index from tagManager and placing its value into Controls
            if (RungElement.GetCommunicationDataItemsInContainer() > 1)
            {
                // Slot 2 is shown as stored; without stored settings the default is the double 0.1
                // rather than text.
                mapPropertyValue["Sampling Period"] = RungElement.GetCommunicationData(2);
            }
            else
            {
                mapPropertyValue["Sampling Period"] = (0.1);
            }

            if (RungElement.GetCommunicationDataItemsInContainer() > 1)
            {
                // Slot 3 is the log count; without stored settings it defaults to 1.
                mapPropertyValue["MaxQuantityofLogData"] = RungElement.GetCommunicationData(3);
            }
            else
            {
                mapPropertyValue["MaxQuantityofLogData"] = (1);
            }

            List<string> ListOFDataType = new List<string>();
            // The same four unit names become propertyInfo.ListOfDataTypes.
            for (int iIndex1 = 0; iIndex1 < 4; iIndex1++)
            {
                ListOFDataType.Add(combobox.Items[iIndex1].ToString());
            }
            propertyInfo.ListOfDataTypes = ListOFDataType;

            // Properties Setting for rungElement
            for (int nCounter = 0; nCounter < noOfEditableOperands; nCounter++)
            {
                // Device Address
                propertyName = "DeviceAddress_" + nCounter;
                // Operand nCounter+1 supplies the address; an address longer than one character
                // that begins with U is shown as blank.
                deviceAddress = RungElement.GetOperand(nCounter + 1).AllocationNumber;
                if ((deviceAddress.Length > 1) && deviceAddress.Substring(0, 1).Equals("U"))
                {
                    deviceAddress = string.Empty;
                }

                CreateTextBoxControlAndSetPropertyValue(propertyName, deviceAddress, controlCollection);

                // Tag Name
                string tagName = SymbolTable.GetTagName(RungElement.GetOperand(nCounter + 1).AllocationNumber);

                propertyName = "TagName_" + nCounter;

                // With no tag registered for the address, the tag name box shows the device
                // address itself.
                tagName = tagName == string.Empty ? deviceAddress : tagName;

                CreateTextBoxControlAndSetPropertyValue(propertyName, tagName, controlCollection);

                // Comment
                string commentName = symbolTable.GetComment(mapPropertyValue[propertyName].ToString());

                // The comment above is looked up with the current mapPropertyValue entry for the
                // TagName key, so it follows the tag name or, failing that, the address.
                propertyName = "Comment_" + nCounter;
                CreateTextBoxControlAndSetPropertyValue(propertyName, commentName, controlCollection);

                // The same controlCollection list is registered for each operand index.
                mapColControls.Add(nCounter, controlCollection);

            }
        }

        #endregion

        #region FLWA-specific Functions
        /// <summary>
        /// If No data at RungElement , Default value will be insert into container
        /// else existing Data will be fetched from RungElement container
        /// </summary>
        private void CreateCommunicationData()
        {
            communicationDataArr = new string[1];
            // Copies every stored slot from the rung element into a fresh array of the same
            // length.
            int totalNumberofCommunicationData = RungElement.GetCommunicationDataItemsInContainer();
            communicationDataArr = new string[totalNumberofCommunicationData];
            for (int iIndex = 0; iIndex < totalNumberofCommunicationData; iIndex++)
            {
                communicationDataArr[iIndex] = RungElement.GetCommunicationData(iIndex);
            }

            // Records the current command number in the static field shared by all instances.
            lastCursorId = commandID;
            // Zero or one stored item counts as no settings, and four defaults replace the copy:
            // empty slot 0, unit index 0 (seconds), sampling period 0.1 formatted with one
            // decimal, and log count 1. The element itself is not written here;
            // SetPropertyDefValuesAndControls does that.
            if (communicationDataArr.Length <= 1)
            {
                communicationDataArr = new string[4];
                communicationDataArr[0] = "";
                communicationDataArr[1] = "0";
                communicationDataArr[2] = (0.1).ToString("F1");
                communicationDataArr[3] = "1";

            }

            lastCursorId = commandID;
        }

        /// <summary>
        /// Builds a combo box that is not added to any form, holding the four unit names in
        /// stored-index order; it serves only to map between index and text.
        /// </summary>
        private ComboBox CreateFlowRateUnitComboBox()
        {
            return new ComboBox
            {
                Items =
                {
                    xmlResourceManager.GetMLString("TEMP_MODULE_STEP_TIME_UNIT_SEC", "Second"),
                    xmlResourceManager.GetMLString("MINUTE_0", "Minute"),
                    xmlResourceManager.GetMLString("HOUR_0", "Hour"),
                    xmlResourceManager.GetMLString("DAY_1", "Day")
                }
            };
        }

        #endregion FLWA-specific Functions


        #region IPropertySheet Overrides
        /// <summary>
        /// This function decides whether the control should be updated in the Property Sheet for Comment
        /// </summary>
        /// <returns>bool</returns>
        public override bool CanRefreshPropertySheetForComment()
        {
            return canUpdatePropertySheetForComment;
        }

        /// <summary>
        /// This function is called on value change event
        /// </summary>
        /// <param name="e">PropertySpecEventArgs</param>
        /// <returns>true -  If the Due Data changes are validated finally
        /// false -  if the validation fails finally.</returns>
        public override bool HandlePropertyValueChanged(PropertySpecEventArgs e)
        {
            // The edit is placed in a text box only to read it back as a string for parsing.
            DevComponents.DotNetBar.Controls.TextBoxX textBox = new DevComponents.DotNetBar.Controls.TextBoxX() { Text = e.Value.ToString() };
            int iTemp = 0;
            if (currentPropertyName == "FlowRateUnit")  // Display time unit
            {
                // FindString returns the index of the first item starting with the text, or -1
                // when none does; that index is stored as text in slot 1 of both the element and
                // propertyInfo's list.
                int selIndex = CreateFlowRateUnitComboBox().FindString(e.Value.ToString());

                rungElement.SetCommunicationData(1, selIndex.ToString());
                propertyInfo.communicationDataList[1] = selIndex.ToString();
            }

            if (currentPropertyName == "MaxQuantityofLogData")
            {
                if (!Int32.TryParse(textBox.Text, out iTemp))
                    return false;

                // Accepted counts are 1 to 35; any other count leaves slot 3 unchanged, and the
                // method still returns true.
                int Val = Convert.ToInt32(e.Value);
                int MaxVal = 35;
                int MinVal = 1;
                if (Val <= MaxVal && Val >= MinVal)
                {
                    // When operand list entry 5 is a D address, it must have room for 2 + 6 ×
                    // count operands; 35 logs need 2 + 210 = 212, one log needs 8.
                    if (rungElement.GetOperandList()[5].AllocationNumber.StartsWith("D"))
                    {
                        TagValidator tagValidator = TagValidator.Instance;
                        int noOfLogs = Val;
                        uint numOps = (uint)(2 + 6 * noOfLogs);
                        if (!tagValidator.OperandRangeCheck(rungElement.GetOperandList()[5].AllocationNumber.ToString(), EnumDataTypes.UNREGISTERED, numOps))
                        {
                            return false;
                        }
                    }

                    // Slot 3 is written to the element first and propertyInfo's copy is read back
                    // from it, keeping both equal.
                    rungElement.SetCommunicationData(3, e.Value.ToString());
                    propertyInfo.communicationDataList[3] = rungElement.GetCommunicationData(3);
                }

            }
            //Sampling Rate
            if (currentPropertyName == "Sampling Period")
            {
                double temp = 0;            // For checking value is correct Double
                if (!Double.TryParse(textBox.Text, out temp))
                    return false;
                string sValue;
                // Rounds to one decimal, so 2.46 becomes "2.5". The decimals below are 65535 and 1
                // scaled by one decimal place, that is 6553.5 and 0.1.
                sValue = String.Format("{0:0.0}", temp);
                decimal maxVal = new decimal(65535, 0, 0, false, 1);
                decimal minVal = new decimal(1, 0, 0, false, 1);
                decimal vChange = Convert.ToDecimal(sValue);
                // In range, the rounded text replaces the value in slot 2, the map and the event,
                // so the grid keeps the rounded value; out of range, nothing is stored and true is
                // still returned.
                if (vChange <= maxVal && vChange >= minVal)
                {
                    rungElement.SetCommunicationData(2, sValue);
                    propertyInfo.communicationDataList[2] = rungElement.GetCommunicationData(2);
                    mapPropertyValue[currentPropertyName] = sValue;
                    e.Value = sValue;// Required As Temp Value was changing contineously so it doesn't apply temp value
                }


            }

            return true;
        }

        /// <summary>
        /// Updation to rung faceplate component by checking validated details as per module specification.
        /// </summary>
        /// <param name="propertyNumber">propertyNumber</param>
        /// <returns>Returns bool</returns>
        public override bool UpdateAddRungElement(int propertyNumber)
        {
            // The text checked here is the map value for the property being committed.
            DevComponents.DotNetBar.Controls.TextBoxX textBox = new DevComponents.DotNetBar.Controls.TextBoxX() { Text = mapPropertyValue[currentPropertyName].ToString() };
            double temp = 0;
            int iTemp = 0;
            string value = string.Empty;
            string errorMessage = XMLResourceManager.Default.GetMLString("INVALID_INSTRUCTION_MESSAGE_0", "Instruction is invalid for this PLC");
            string errorTitle = XMLResourceManager.Default.GetMLString("IDS_Error", "Error");

            try
            {
                // Refreshes communicationDataArr from the element when it holds settings, so the
                // array passed to GetSymbolRefMacroInstruct at the end matches the stored slots.
                if (RungElement.GetCommunicationDataItemsInContainer() > 1)
                    CreateCommunicationData();
                if (currentPropertyName == "FlowRateUnit") // Display time unit
                {
                    // Committing the unit only turns slot 1 back into the localized name for
                    // display, and it returns before any operand checks.
                    ComboBox combobox = CreateFlowRateUnitComboBox();
                    combobox.SelectedIndex = Convert.ToInt32(rungElement.GetCommunicationData(1));
                    mapPropertyValue[currentPropertyName] = combobox.SelectedItem.ToString();
                    return true;
                }

                // iTemp starts as the stored log count from slot 3 and is replaced by the typed
                // count only when that count is being committed; the operand range check below
                // uses whichever applies.
                iTemp = Convert.ToInt32(rungElement.GetCommunicationData(3));
                if (currentPropertyName == "MaxQuantityofLogData")
                {

                    if (!Int32.TryParse(textBox.Text, out iTemp))
                    {
                        MessageBox.Show(XMLResourceManager.Default.GetMLString("IDS_InvalidData", "Invalid Data"), XMLResourceManager.Default.GetMLString("IDS_WINDLDR_TITLE", "WindLDR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                    // Same 1 to 35 range as HandlePropertyValueChanged, but a rejected count here
                    // shows an error box and returns false.
                    int maxVal = 35;
                    int minVal = 1;
                    value = String.Format("{0:0}", iTemp);
                    if (iTemp <= maxVal && iTemp >= minVal)
                    {
                        iTemp = Convert.ToInt32(value);

                    }
                    else
                    {
                        MessageBox.Show(XMLResourceManager.Default.GetMLString("IDS_InvalidData", "Invalid Data"), XMLResourceManager.Default.GetMLString("IDS_WINDLDR_TITLE", "WindLDR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }

                }

                if (currentPropertyName == "Sampling Period")
                {

                    if (!Double.TryParse(textBox.Text, out temp))
                    {
                        MessageBox.Show(XMLResourceManager.Default.GetMLString("IDS_InvalidData", "Invalid Data"), XMLResourceManager.Default.GetMLString("IDS_WINDLDR_TITLE", "WindLDR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                    // After rounding to one decimal, the accepted range is 0.1 to 6553.5; 0.04
                    // rounds to 0.0 and is rejected.
                    double minimalValue = 0;
                    double maximalValue = 6553.5;
                    double minimumValue = 0.1;
                    value = String.Format("{0:0.0}", temp);
                    // This parse repeats the one above on the same text, so it succeeds whenever
                    // that one did; minimalValue is only its output.
                    if (Double.TryParse(textBox.Text, out minimalValue))
                    {
                        if (Convert.ToDouble(value) <= maximalValue && Convert.ToDouble(value) >= minimumValue)
                        {
                            mapPropertyValue[currentPropertyName] = value.ToString();
                            rungElement.SetCommunicationData(2, value.ToString());
                            propertyInfo.communicationDataList[2] = rungElement.GetCommunicationData(2);
                        }
                        else
                        {
                            MessageBox.Show(XMLResourceManager.Default.GetMLString("IDS_InvalidData", "Invalid Data"), XMLResourceManager.Default.GetMLString("IDS_WINDLDR_TITLE", "WindLDR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return false;
                        }
                    }

                }

                EnumDataTypes whatOverrideTypeValue = EnumDataTypes.UNREGISTERED;
                // The instruction must be valid for the current PLC before any operand is touched.
                if (!HelperFunctions.IsInstructionValidForPLC(commandID))
                {
                    MessageBox.Show(errorMessage, errorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                // symbolRefSource holds the element's operands; entry k+1 is updated alongside the
                // element below.
                symbolRefSource = rungElement.GetOperandList();

                // for checking whether we have to create new symbol or not
                // when set 'X$' and empty due to using comment, then symbol is added. 
                // In case of other intructions, symbol is also added. This list is passed to Obj.Update() function.

                List<string> listOfAddedSymbols = new List<string>(noOfEditableOperands);

                // Each editable operand is checked in order, and the first failing check returns
                // false with earlier operands already processed.
                for (int nCounter = 0; nCounter < noOfEditableOperands; nCounter++)
                {
                    TextBox txtTagName = null;
                    TextBox txtDeviceAddr = null;

                    txtTagName = (TextBox)GetControlForName(nCounter, "TagName_" + nCounter);
                    txtDeviceAddr = (TextBox)GetControlForName(nCounter, "DeviceAddress_" + nCounter);

                    System.Windows.Forms.Control Comment = GetControlForName(nCounter, "Comment_" + nCounter);
                    // The comment text is saved before txtTagNameTextChanged and written back
                    // after it, so the comment box keeps its text whatever that call does to it.
                    string COMMENT1 = Comment.Text;

                    txtTagNameTextChanged(nCounter);
                    Comment.Text = COMMENT1;
                    // An empty tag name clears the operand's allocation number in both the element
                    // and symbolRefSource, and that operand skips all further checks.
                    if (string.IsNullOrEmpty(txtTagName.Text))
                    {
                        rungElement.GetOperand(nCounter + 1).AllocationNumber = txtTagName.Text;
                        symbolRefSource[nCounter + 1].AllocationNumber = txtTagName.Text;
                        continue;
                    }

                    // Any tag that fails the unregistered-tag check stops the commit.
                    if (!HelperFunctions.CheckforUnregisteredTags(symbolTable, new TextBox[] { txtTagName }))
                    {
                        return false;
                    }

                    string deviceAddress = txtDeviceAddr.Text;
                    TagOperand op = HelperFunctions.GetTagOperand(commandID, whatOverrideTypeValue, symbolTable, nCounter + 1, deviceAddress, false, -1, txtTagName);

                    // To check valid range for LOG table data
                    if (deviceAddress.StartsWith("D") && nCounter == 4)
                    {
                        // Editable index 4 is operand 5, the same operand
                        // HandlePropertyValueChanged checks; a D address needs room for 2 + 6 ×
                        // iTemp operands, so 10 logs need 62.
                        TagValidator tagValidator = TagValidator.Instance;
                        int noOfLogs = iTemp;
                        uint numOps = (uint)(2 + 6 * noOfLogs);
                        if (!tagValidator.OperandRangeCheck(deviceAddress, EnumDataTypes.UNREGISTERED, numOps))
                        {
                            HelperFunctions.ShowError(3, txtTagName.Text, string.Empty);
                            return false;
                        }
                    }

                    // Verify that all ops are valid.
                    if (!HelperFunctions.ValidateOperands(instructionName, commandID.ToString(), whatOverrideTypeValue, op))
                    {
                        return false;
                    }

                    // When only a tag name was typed, the address is taken from the symbol table
                    // for the trimmed name.
                    if (deviceAddress.Equals(string.Empty))
                    {
                        deviceAddress = symbolTable.GetAllocationNumber(txtTagName.Text.Trim());
                    }

                    // isTagSymbol chooses how the symbol is registered: directly through
                    // tagManager with the operand's allocation number, or through
                    // CheckAndAddNewSymbol, after which any returned symbol is marked used and
                    // given the saved comment.
                    if (!isTagSymbol)
                        tagManager.AddNewSymbol(-1, txtTagName.Text, string.Empty, op.AllocationNumber, true, 2, EnumOperandFieldType.BASIC);
                    else
                    {
                        listOfAddedSymbols.Add(txtTagName.Text);
                        ISymbol tag = HelperFunctions.CheckAndAddNewSymbol(symbolTable, txtTagName.Text, op.AllocationNumber, COMMENT1, true);
                        if (tag != null)
                        {
                            int id = tag.GetSymbolId();
                            tag.SetIsUsed(true);
                            tag.SetComment(COMMENT1);
                        }
                    }

                    // Addresses are written to the element and to symbolRefSource only when
                    // GetSymbolRef is set.
                    if (GetSymbolRef != null)
                    {
                        rungElement.GetOperand(nCounter + 1).AllocationNumber = deviceAddress;
                        symbolRefSource[nCounter + 1].AllocationNumber = deviceAddress;
                    }
                }

                // The log count is stored only after every operand has passed, so a failed operand
                // check keeps the previous count; value is the count formatted during the check
                // above.
                if (currentPropertyName == "MaxQuantityofLogData")
                {
                    mapPropertyValue[currentPropertyName] = value.ToString();
                    rungElement.SetCommunicationData(3, value.ToString());
                    propertyInfo.communicationDataList[3] = rungElement.GetCommunicationData(3);
                }

                if (GetSymbolRef != null)
                {
                    // Hands on the updated operands, the command number and the refreshed
                    // communication slots.
                    GetSymbolRefMacroInstruct(symbolRefSource, commandID, communicationDataArr);
                }

            }
            catch (Exception ex)
            {
                // Any exception is shown by its message, and the method then falls through to
                // return true, as on success.
                MessageBox.Show(ex.Message);
            }
            return true;
        }

        /// <summary>
        /// RepeatFlag is set only when requested and otherwise keeps its default; numeric operands
        /// get the BASIC field type, all others GENERAL.
        /// </summary>
        private OperandStruct FillOperand(bool isNumeric, bool RepeatFlag)
        {
            OperandStruct OpStruct = new OperandStruct();
            if (RepeatFlag)
                OpStruct.RepeatFlag = true;
            OpStruct.EnumOperandFieldType = isNumeric ? EnumOperandFieldType.BASIC : EnumOperandFieldType.GENERAL;

            return OpStruct;
        }
        /// <summary>
        /// This function verifies whether the Repeat Count Property has to be generated or not
        /// </summary>
        /// <returns>Always returns false</returns>
        public bool CanAddRepeatCountProperty()
        {
            return false;
        }

        #endregion
    }
}
