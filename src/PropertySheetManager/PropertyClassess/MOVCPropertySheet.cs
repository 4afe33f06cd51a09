/*
 * Builds and applies the property sheet for the MOVC instruction, which stores a text string into
 * a device. The sheet edits two rows: S1, the literal text in a multiline editor, and D1, a tag or
 * device row, plus a character-set drop-down stored under the DataType key.
 * SetPropertyDefValuesAndControls calls MapControlProperties to load the set list and selection,
 * then builds row controls. UpdateAddRungElement maps the selected label to an index and an
 * encoding name through charSetting, counts the text's bytes and validates D1 against that length.
 * It writes the text to operand 1, D1 to operand 2, the byte count to operand 3 and the set index
 * to operand 0.
 */
using System;
using System.Collections.Generic;
using System.Text;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Structures;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using PropertySheetManager.Control;
using DevComponents.DotNetBar.Controls;
using System.Windows.Forms;
using WindLDR.GlobalPropertySheetManager.Interfaces;
using System.ComponentModel.Design;
using WindLDR.DialogManager;
using WindLDR.GlobalPropertySheetManager.Controls;
using WindLDR.GlobalPropertySheetManager.GirdProperties;
using WindLDR.GlobalPropertySheetManager.Setting;

namespace PropertySheetManager.PropertyClassess
{
    public class MOVCPropertySheet : LDRPropertySheetBase, IPropertySheet
    {
        public ISymbolTable a_SymbolRefSource;

        public bool UpdateRungForDataLog { get; set; }

        private WindLDR.Globals.ResourceManagement.XMLResourceManager xmlResourceManager = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default;

        /// <summary>
        /// Encoding name set by charSetting and passed to Encoding.GetEncoding to count the bytes
        /// of the S1 text.
        /// </summary>
        private String encoding = string.Empty;

        /// <summary>
        /// Operand positions on the rung element. OperandCharSet keeps its default of 0, so the
        /// character-set index lives in operand 0.
        /// </summary>
        private int OperandS1 = 1;
        private int OperandD1 = 2;
        private int OperandCharSize = 3;
        private int OperandCharSet;
        private int charSetIndex;

        public MOVCPropertySheet(IRungElement element, ITagProvider tagManagerProvider, ISymbolTable symbolTable, ILadder ladder, IProgram currentProgram)
            : base(element, tagManagerProvider, symbolTable, ladder, 3, currentProgram)
        {
            // Only the text and the destination are edited; the byte count and the character set
            // are derived from them on update.
            noOfEditableOperands = 2; //S1, D1
        }

        public List<OperandStruct> SymbolReference
        {
            get { return symbolRefSource; }
        }

        public override void InitPropertySheetGroupDisplayData()
        {

            // Row 0 is captioned S1 and row 1 D1, matching the index checks in CreateProperties
            // and UpdateAddRungElement.
            mapCategory.Add(0, WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("S1_0", "S1"));
            mapCategory.Add(1, WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("D1_0", "D1"));
        }

        /// <summary>
        /// Creates the list of instruction drop down items.
        /// </summary>
        public override void CreateListOfInstructionDropDownItems()
        {
            if (commandID.Equals(WindLDR.Globals.Constants.CursorTypes.MOVC))
            {
                SetDropDownInstructionItems(new int[] { WindLDR.Globals.Constants.CursorTypes.MOVC });
            }
        }

        /// <summary>
        /// Sets the property count.
        /// </summary>
        public override void SetPropertyCount()
        {
            totalProperties = 7;
        }

        /// <summary>
        /// Creates the list of properties.
        /// </summary>
        public override void CreateProperties()
        {

            SetCategoryDisplayOrder(2, new List<string>() {categoryBasicSetting, catetgoryDeviceSetting});

            AddInstTypeProperty();
            CreateCustomProperties();

            for (int index = 0; index < noOfEditableOperands; index++)
            {
                string category = string.Empty;
                mapCategory.TryGetValue(index, out category);

                LDRExpandedProperty expandProperty = new LDRExpandedProperty(propertyInfo);
                string tagNameIndex = "TagName_" + index.ToString();
                GridProperty gridTagProperty;

                // S1 is literal text, so its grid entry has no device-address or comment children,
                // unlike D1.
                if (index == 0)
                {
                    gridTagProperty = AddCharStringAsParentProperty(tagNameIndex, category, expandProperty, typeof(MultilineStringEditor), catetgoryDeviceSetting);
                    expandProperty.AddParentProperty(gridTagProperty);
                }
                else
                {
                    gridTagProperty = AddTagNameAsParentProperty(tagNameIndex, category, expandProperty, typeof(LDRTextBoxWithButton), catetgoryDeviceSetting);
                    expandProperty.AddParentProperty(gridTagProperty);

                    //Device 
                    tagNameIndex = "DeviceAddress_" + index.ToString();
                    expandProperty.AddChildProperty(AddDeviceAddressProperty(tagNameIndex, category));

                    //Comment
                    tagNameIndex = "Comment_" + index.ToString();
                    expandProperty.AddChildProperty(AddCommentProperty(tagNameIndex, category));

                }
            }
        }

        /// <summary>
        /// Updates the properties to the rung element.
        /// </summary>
        /// <returns>true - if update is success false - error in updating</returns>
        public override bool UpdateAddRungElement(int propertyNumber)
        {
            try
            {
                if (!HelperFunctions.IsInstructionValidForPLC(commandID))
                {
                    string strInvalidInstruction = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("INVALID_INSTRUCTION_MESSAGE_0", "Instruction is invalid for this PLC");
                    string strError = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("IDS_Error", "Error");
                    MessageBox.Show(strInvalidInstruction, strError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                EnumDataTypes dataType = WindLDR.Globals.Enums.EnumDataTypes.INVALID_DATA_TYPE;

                symbolRefSource = rungElement.GetOperandList();

                // The selected label is compared with each localized set name to get an index 0 to
                // 5 in the same order MapControlProperties lists them.
                if (mapPropertyValue[EnumPropertySheet.DataType.ToString()].ToString()
                  == xmlResourceManager.GetMLString("MOVC_CHAR_SET_ASCII"))
                {
                    charSetIndex = 0;
                }
                else if (mapPropertyValue[EnumPropertySheet.DataType.ToString()].ToString()
                        == xmlResourceManager.GetMLString("MOVC_CHAR_SET_UNICODE"))
                {
                    charSetIndex = 1;
                }
                else if (mapPropertyValue[EnumPropertySheet.DataType.ToString()].ToString()
                        == xmlResourceManager.GetMLString("MOVC_CHAR_SET_JAPANESE_1"))
                {
                    charSetIndex = 2;
                }
                else if (mapPropertyValue[EnumPropertySheet.DataType.ToString()].ToString()
                        == xmlResourceManager.GetMLString("MOVC_CHAR_SET_JAPANESE_2"))
                {
                    charSetIndex = 3;
                }
                else if (mapPropertyValue[EnumPropertySheet.DataType.ToString()].ToString()
                        == xmlResourceManager.GetMLString("MOVC_CHAR_SET_CHINESE"))
                {
                    charSetIndex = 4;
                }
                else if (mapPropertyValue[EnumPropertySheet.DataType.ToString()].ToString()
                        == xmlResourceManager.GetMLString("MOVC_CHAR_SET_EUROPEAN"))
                {
                    charSetIndex = 5;
                }
                else
                {
                    // A label that matches none of the set names falls back to index 0, the ASCII
                    // set.
                    charSetIndex = 0;
                }

                for (int i = 0; i < noOfEditableOperands; i++)
                {
                    if (i == 0)
                    {
                        TextBoxX txtTagName = (TextBoxX)GetControlForName(i, "TagName_" + i);
                        TextBoxX txtDeviceAddress = (TextBoxX)GetControlForName(i, "DeviceAddress_" + i);
                        TextBoxX txtComment = (TextBoxX)GetControlForName(i, "Comment_" + i);

                        // The encoding must be chosen before counting, because the byte count
                        // depends on it.
                        charSetting(charSetIndex);

                        // One byte is added to the encoded length; for example "AB" in ASCII gives
                        // 2+1 = 3. Any total above 1024 is rejected.
                        int byteCount = (Encoding.GetEncoding(encoding)).GetByteCount(txtTagName.Text) + 1 ;

                        if (byteCount > 1024)
                        {
                            string strMsgToUser = xmlResourceManager.GetMLString("MOVC_INPUT_CHARACTER_SETTING_ERROR", "The length of input characters exceed 1024 bytes. Please check input characters.");
                            string strError = xmlResourceManager.GetMLString("IDS_Error", "Error");
                            MessageBox.Show(strMsgToUser, strError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return false;
                        }

                        // The text goes into operand 1 and the byte count into operand 3, both
                        // marked VSTRING in the symbol reference list.
                        rungElement.GetOperand(OperandS1).AllocationNumber = txtTagName.Text;
                        symbolRefSource[OperandS1].AllocationNumber = txtTagName.Text;
                        symbolRefSource[OperandS1].EnumOperandFieldType = EnumOperandFieldType.VSTRING;

                        rungElement.GetOperand(OperandCharSize).AllocationNumber = byteCount.ToString();
                        symbolRefSource[OperandCharSize].AllocationNumber = byteCount.ToString();
                        symbolRefSource[OperandCharSize].EnumOperandFieldType = EnumOperandFieldType.VSTRING;

                    }
                    else if (i == 1)
                    {
                        TextBoxX txtTagName = (TextBoxX)GetControlForName(i, "TagName_" + i);
                        TextBoxX txtDeviceAddress = (TextBoxX)GetControlForName(i, "DeviceAddress_" + i);
                        TextBoxX txtComment = (TextBoxX)GetControlForName(i, "Comment_" + i);

                        // A blank destination clears operand 2 instead of validating it.
                        if (String.IsNullOrEmpty(txtTagName.Text))
                        {
                            rungElement.GetOperand(OperandD1).AllocationNumber = txtTagName.Text;
                            symbolRefSource[OperandD1].AllocationNumber = txtTagName.Text;
                            symbolRefSource[OperandD1].EnumOperandFieldType = EnumOperandFieldType.VSTRING;
                        }
                        else
                        {
                            if (!HelperFunctions.CheckforUnregisteredTags(symbolTable, new TextBox[] { txtTagName }))
                            {
                                return false;
                            }

                            // The tag box is formatted before the device box is read, so
                            // allocationNumber reflects that formatting.
                            HelperFunctions.FormatConstantValue(isTagSymbol, txtTagName, txtDeviceAddress, dataType);
                            string allocationNumber = txtDeviceAddress.Text;

                            TagOperand tagOperand = HelperFunctions.GetTagOperand(commandID, dataType, symbolTable, i+1,
                                               allocationNumber, false, -1, txtTagName);
                            if (!HelperFunctions.ValidateOperands(instructionName, commandID.ToString(), dataType,
                                                            new TagOperand[] { tagOperand }))
                            {
                                return false;

                            }

                            // For XD, YD, DT and LD addresses, the last device the text reaches
                            // must also be valid, counting two bytes per device. Byte count 3
                            // gives 3/2-1 = 0, plus 1 for the odd count = 1. Byte count 4 gives 1,
                            // and 5 gives 2. IncrementOperand moves the address by that offset.
                            EnumOperandTypes operandTypes = GlobalFunctions.GetOperandTypeFromAllocationNumber(allocationNumber);
                            if (operandTypes == EnumOperandTypes.OPERAND_TYPE_XD || operandTypes == EnumOperandTypes.OPERAND_TYPE_YD 
                                || operandTypes == EnumOperandTypes.OPERAND_TYPE_DT || operandTypes == EnumOperandTypes.OPERAND_TYPE_LD)
                            {
                                uint devices = 0;
                                String tempDevice = allocationNumber;
                                devices = (Convert.ToUInt32(rungElement.GetOperand(OperandCharSize).AllocationNumber) / 2) -1;
                                if ((Convert.ToInt32(rungElement.GetOperand(OperandCharSize).AllocationNumber) % 2) == 1)
                                {
                                    devices = devices+1;
                                }
                                String operand5 = GlobalFunctions.IncrementOperand(tempDevice, devices);
                                tagOperand = HelperFunctions.GetTagOperand(commandID, dataType, symbolTable, i+1, operand5, false, -1, null);
                                if (!HelperFunctions.ValidateOperands(instructionName, commandID.ToString(), dataType, false, new TagOperand[] { tagOperand }))
                                {
                                    string strMsgToUser = xmlResourceManager.GetMLString("MOVC_DEVICE_RANGE_ERROR", "Device address storing Input Character is out of range. Enter the valid device address.");
                                    string strError = xmlResourceManager.GetMLString("IDS_Error", "Error");
                                    MessageBox.Show(strMsgToUser, strError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    return false;
                                }
                            }

                            // The character-set index is written to operand 0 here, after D1 has
                            // passed validation.
                            rungElement.GetOperand(OperandCharSet).AllocationNumber = charSetIndex.ToString();
                            symbolRefSource[OperandCharSet].AllocationNumber = charSetIndex.ToString();

                            // When the device box is empty, the address is taken from the symbol
                            // table entry for the trimmed tag name.
                            if (allocationNumber.Equals(string.Empty))
                            {
                                allocationNumber = symbolTable.GetAllocationNumber(txtTagName.Text.Trim());
                            }
                            if (!isTagSymbol)
                            {
                                tagManager.AddNewSymbol(-1, txtTagName.Text, string.Empty, allocationNumber,
                                                            true, 2, EnumOperandFieldType.VCONSTANT);
                            }
                            else
                            {
                                ISymbol symbol = HelperFunctions.CheckAndAddNewSymbol(symbolTable, txtTagName.Text, allocationNumber, txtComment.Text, true);

                                if (symbol != null)
                                {
                                    symbol.GetSymbolId();
                                    symbol.SetIsUsed(true);
                                    symbol.SetComment(txtComment.Text);

                                    // With a handler set, D1's field type in the reference list is
                                    // taken from the symbol's own type.
                                    if (GetSymbolRef != null)
                                    {
                                        symbolRefSource[OperandD1].EnumOperandFieldType = symbol.GetSymbolType();
                                    }
                                }
                            }
                            // Operand 2 and its reference entry take the resolved address only
                            // when a GetSymbolRef handler is set.
                            if (GetSymbolRef != null)
                            {
                                rungElement.GetOperand(OperandD1).AllocationNumber = allocationNumber;
                                symbolRefSource[OperandD1].AllocationNumber = allocationNumber;
                            }
                        }
                    }
                }
                GetSymbolRef(symbolRefSource, commandID, EnumDataTypes.INVALID_DATA_TYPE);
            }
            catch (Exception ex)
            {
                // Unlike the JOG sheet, an exception is shown to the user before the update
                // returns false.
                MessageBox.Show(ex.Message);
                return false;
            }

            return true;

        }

        /// <summary>
        /// Sets the default values for the property instance.
        /// </summary>
        public override void SetPropertyDefValuesAndControls()
        {

            string deviceAddress = string.Empty;
            // Runs first so the DataType value exists before the rows are built.
            MapControlProperties();

            for (int i = 0; i < noOfEditableOperands; i++)
            {
                System.Collections.Generic.List<System.Windows.Forms.Control> listOfControl = new System.Collections.Generic.List<System.Windows.Forms.Control>();

                string propertyName = EnumPropertySheet.DeviceAddress.ToString() + "_" + i.ToString();
                // Row i reads operand i+1, so row 0 is the text and row 1 is the destination.
                deviceAddress = rungElement.GetOperand(i + 1).AllocationNumber;
                // The U-prefix blanking applies only to D1; S1 text starting with U is kept
                // because it is literal text.
                if ((deviceAddress.Length > 1) &&
                    (deviceAddress.Substring(0, 1).Equals("U") && i != 0))
                {
                    deviceAddress = string.Empty;
                }
                CreateTextBoxControlAndSetPropertyValue(propertyName, deviceAddress, listOfControl);
                string TagValue = SymbolTable.GetTagName(rungElement.GetOperand(i + 1).AllocationNumber);
                propertyName = EnumPropertySheet.TagName.ToString() + "_" + i.ToString();
                TagValue = (TagValue == string.Empty) ? deviceAddress : TagValue;

                // S1 always shows its stored text, even when the symbol table has a tag for that
                // string.
                if (i == 0)
                {
                    TagValue = deviceAddress;
                }
                CreateTextBoxControlAndSetPropertyValue(propertyName, TagValue, listOfControl);

                string comment = symbolTable.GetComment(mapPropertyValue[propertyName].ToString());
                propertyName = EnumPropertySheet.Comment.ToString() + "_" + i.ToString();

                CreateTextBoxControlAndSetPropertyValue(propertyName, comment, listOfControl);

                bool repeatCountAvailable = false;

                // The repeat check box is ticked only for a repeated operand that is not a
                // constant, and that case also makes RepeatCountText editable.
                if (rungElement.GetOperand(i + 1).RepeatFlag && rungElement.GetOperand(i + 1).EnumOperandFieldType != EnumOperandFieldType.VCONSTANT)
                {
                    repeatCountAvailable = true;
                    SetPropertiesReadOnly(false, new string[] { EnumPropertySheet.RepeatCountText.ToString() });

                }
                propertyName = EnumPropertySheet.RepeatCountCheck.ToString() + "_" + i.ToString();
                CreateCheckBoxkControlAndSetPropertyValue(propertyName, repeatCountAvailable, listOfControl);

                // Controls are stored under the row index, and their names match the lookups in
                // UpdateAddRungElement.
                mapColControls.Add(i, listOfControl);
            }
        }
        private void CreateCustomProperties()
        {
            // The character-set drop-down reuses the DataType property key, which is why
            // UpdateAddRungElement reads the set label from DataType.
            AddProperty(EnumPropertySheet.DataType.ToString(), "INST_MOVC_PROPERTYSHEET", "Character Settings",
                          typeof(DataTypeDropDownList), false, true);
        }

        /// <summary>
        /// Validates the repeat result.
        /// </summary>
        /// <param name="chkRepeatSetting">if set to <c>true</c> [CHK repeat setting].</param>
        /// <returns>true if result available false otherwise.</returns>
        private bool ValidateRepeatResult(bool chkRepeatSetting)
        {
            return false;
        }

        /// <summary>
        /// Lists the six sets in the same index order used by UpdateAddRungElement and charSetting.
        /// The stored index in operand 0 reselects its label, for example "4" selects the Chinese
        /// entry, and an empty operand selects index 0.
        /// </summary>
        private void MapControlProperties()
        {
            propertyInfo.ListOfDataTypes.Clear();
            ComboBox CB = new ComboBox();
            CB.Items.Add(xmlResourceManager.GetMLString("MOVC_CHAR_SET_ASCII"));
            CB.Items.Add(xmlResourceManager.GetMLString("MOVC_CHAR_SET_UNICODE"));
            CB.Items.Add(xmlResourceManager.GetMLString("MOVC_CHAR_SET_JAPANESE_1"));
            CB.Items.Add(xmlResourceManager.GetMLString("MOVC_CHAR_SET_JAPANESE_2"));
            CB.Items.Add(xmlResourceManager.GetMLString("MOVC_CHAR_SET_CHINESE"));
            CB.Items.Add(xmlResourceManager.GetMLString("MOVC_CHAR_SET_EUROPEAN"));
            foreach (Object item in CB.Items)
            {
                propertyInfo.ListOfDataTypes.Add(item.ToString());
            }

            if (rungElement.GetOperand(OperandCharSet).AllocationNumber != string.Empty)
            {
                CB.SelectedIndex = Convert.ToInt32(rungElement.GetOperand(OperandCharSet).AllocationNumber);
            }
            else
            {
                CB.SelectedIndex = 0;
            }
            mapPropertyValue[EnumPropertySheet.DataType.ToString()] = CB.SelectedItem.ToString();
        }
        /// <summary>
        /// Maps a set index to a .NET encoding name for GetByteCount; indexes outside 0 to 5 fall
        /// back to ASCII.
        /// </summary>
        private void charSetting(int charSet)
        {
            switch (charSet)
            {
                case 0:
                    // ASCII  
                    encoding = "ASCII";
                    break;
                case 1:
                    // Unicode  
                    encoding = "utf-8";
                    break;
                case 2:
                    // Japanese Industrial Standard(JIS)   
                    encoding = "iso-2022-jp";
                    break;
                case 3:
                    // ShiftJIS   
                    encoding = "shift-jis";
                    break;
                case 4:
                    // GB2312
                    encoding = "gb2312";
                    break;
                case 5:
                    // European    
                    encoding = "iso-8859-1";
                    break;
                default:
                    // ASCII  
                    encoding = "ASCII";
                    break;
            }
        }

        /// <summary>
        /// MOVC returns false here, because its DataType key carries the character-set drop-down
        /// instead.
        /// </summary>
        public override bool CanAddDataTypeProperty()
        {
            if (commandID == WindLDR.Globals.Constants.CursorTypes.MOVC)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// MOVC exposes no repeat-count property.
        /// </summary>
        public bool CanAddRepeatCountProperty()
        {
            return false;
        }

        /// <summary>
        /// MOVC exposes no repeat-result property.
        /// </summary>
        public bool CanAddRepeatResultProperty()
        {
            return false;
        }

    }
}
