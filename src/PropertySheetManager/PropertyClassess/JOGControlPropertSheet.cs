/*
 * Builds and applies the property sheet for the JOG instruction, so a rung element's settings can
 * be edited in a property grid. InitPropertySheetGroupDisplayData fills mapCategory with row
 * captions, and CreateProperties reads it to add an Output drop-down, a control-register button
 * and one tag, device and comment row per editable operand. SetPropertyDefValuesAndControls loads
 * the element's communication data and operands into mapPropertyValue and builds the row controls
 * in mapColControls. UpdateAddRungElement reads those controls back, validates them and writes the
 * element. Communication slot 0 holds the index of the chosen Output item, operand 0 takes the
 * first character of its label, and operands 1 onward hold device addresses.
 */
using System;
using System.Collections.Generic;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Structures;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using PropertySheetManager.Control;
using DevComponents.DotNetBar.Controls;
using System.Windows.Forms;
using WindLDR.DialogManager;
using WindLDR.GlobalPropertySheetManager.GirdProperties;
using WindLDR.GlobalPropertySheetManager.Controls;
using WindLDR.GlobalPropertySheetManager.Setting;

namespace PropertySheetManager.PropertyClassess
{
    public class JOGControlPropertSheet : LDRPropertySheetBase
    {

        /// <summary>
        /// Static, so it is shared by every JOG sheet: CreateCommunicationData reads the element's
        /// stored data only while this is 0 or equal to the current commandID, and then stores
        /// commandID here.
        /// </summary>
        private static int lastCursorId;
        private WindLDR.Globals.ResourceManagement.XMLResourceManager xmlResourceManager = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default;

        private List<string> communicationData = new List<string>();
        /// <summary>
        /// Working copy of the element's communication data, with slot 0 holding the Output index;
        /// CreateCommunicationData replaces this one-slot array before it is used.
        /// </summary>
        private string[] communicationDataArr = new string[1];

        public JOGControlPropertSheet(WindLDR.CommonInterfaces.RungManagement.IRungElement element, WindLDR.CommonInterfaces.TagManager.ITagProvider tagManagerProvider, WindLDR.CommonInterfaces.TagManager.ISymbolTable symbolTable
            , WindLDR.CommonInterfaces.RungManagement.IProgram currentProgram)
            : base(element, tagManagerProvider, symbolTable, 0, currentProgram)
        {
            // Operand 0 carries the Output value, so every operand after it becomes an editable
            // row; for example five operands give rows 0 to 3, which match the four captions added
            // in InitPropertySheetGroupDisplayData.
            int noOfOperands = rungElement.GetNoOfOperands();
            noOfEditableOperands = noOfOperands - 1;
        }

        public override void InitPropertySheetGroupDisplayData()
        {
            if (commandID == WindLDR.Globals.Constants.CursorTypes.JOG)
            {
                // Captions are keyed by editable row index; CreateProperties adds no row for an
                // index that has no caption here.
                mapCategory.Add(0, WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("S1_0", "S1"));
                mapCategory.Add(1, WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("S2_0", "S2"));
                mapCategory.Add(2, WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("S3_0", "S3"));
                mapCategory.Add(3, WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("D1_0", "D1"));
            }
        }

        /// <summary>
        /// Creates the list of instruction drop down items.
        /// </summary>
        public override void CreateListOfInstructionDropDownItems()
        {
            if (commandID == WindLDR.Globals.Constants.CursorTypes.JOG)
            {
                SetDropDownInstructionItems(new int[] {WindLDR.Globals.Constants.CursorTypes.JOG});
            }
        }

        /// <summary>
        /// Sets the property count.
        /// </summary>
        public override void SetPropertyCount()
        {
            if (commandID == WindLDR.Globals.Constants.CursorTypes.JOG)
            {
                totalProperties = 5;
            }
        }

        /// <summary>
        /// Creates the list of properties.
        /// </summary>
        public override void CreateProperties()
        {
            // Basic settings are displayed before the device rows, and the three fixed properties
            // are added ahead of the per-operand rows.
            SetCategoryDisplayOrder(2, new List<string>() {categoryBasicSetting, catetgoryDeviceSetting});

            AddInstTypeProperty();
            AddProperty("Output", "OUTPUT_0", "Output", typeof(RepeatResultDropDown));
            AddProperty("OperationType", "CONTROLREGSETTING_01", "Control Register Settings", typeof(LDRTextBoxWithButton), false, true);

            for (int index = 0; index < noOfEditableOperands; index++)
            {
                string category = string.Empty;
                mapCategory.TryGetValue(index, out category);
                if (!string.IsNullOrEmpty(category))
                {
                    // Each row is a tag-name parent with device-address and comment children,
                    // named with the row index (e.g. TagName_2, DeviceAddress_2, Comment_2);
                    // UpdateAddRungElement looks up the controls by these same names.
                    LDRExpandedProperty expandProperty = new LDRExpandedProperty(propertyInfo);
                    string tagNameIndex = "TagName_" + index.ToString();
                    GridProperty gridTagProperty = AddTagNameAsParentProperty(tagNameIndex, category, expandProperty, typeof(LDRTextBoxWithButton), catetgoryDeviceSetting);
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
        /// Sets the default values for the property instance.
        /// </summary>
        public override void SetPropertyDefValuesAndControls()
        {
            
            string deviceAddress = string.Empty;
            int communicationDataCount = 0;

            for (int i = 0; i < noOfEditableOperands; i++)
            {
                mapPropertyValue[EnumPropertySheet.OperationType.ToString()] = string.Empty;
            }

            if (commandID == WindLDR.Globals.Constants.CursorTypes.JOG)
            {

                // The number of items already stored on the element decides whether defaults are
                // written to it or the stored values are read back.
                int commDataCount = rungElement.GetCommunicationDataItemsInContainer();

                communicationDataCount = 0;
                CreateCommunicationData();

                // At most one stored item always ends here with the nine defaults, because
                // CreateCommunicationData replaces any array of one slot or fewer with them; those
                // defaults have no null slot, so all nine are written to the element and added to
                // the list.
                if (commDataCount <= 1)
                {
                    for (communicationDataCount = 0; communicationDataCount < communicationDataArr.Length; communicationDataCount++)
                    {
                        if (communicationDataArr[communicationDataCount] != null)
                        {
                            propertyInfo.communicationDataList.Add(communicationDataArr[communicationDataCount]);
                        }
                        rungElement.SetCommunicationData(communicationDataCount, communicationDataArr[communicationDataCount]);
                    }
                }
                else
                {

                    // The loop count comes from communicationDataArr. That is commDataCount when
                    // CreateCommunicationData read the element, or nine when lastCursorId held
                    // another instruction's ID.
                    for (communicationDataCount = 0; communicationDataCount < communicationDataArr.Length; communicationDataCount++)
                    {
                        propertyInfo.communicationDataList.Add(rungElement.GetCommunicationData(communicationDataCount));
                    }
                }

                propertyInfo.ListOfRepeatResult.Clear();
                // FillOutputs fills a throwaway ComboBox, and its item texts become the Output
                // drop-down list.
                ComboBox CB = new ComboBox();
                HelperFunctions.FillOutputs(CB, commandID, true);
                foreach (Object item in CB.Items)
                {
                    propertyInfo.ListOfRepeatResult.Add(item.ToString());
                }
                // Slot 0 stores the Output choice as a list index; for example "2" selects the
                // third item, and a value outside the list leaves Output blank.
                int arrindex = int.Parse(rungElement.GetCommunicationData(0));
                if (arrindex >= 0 && arrindex < CB.Items.Count)
                {
                    mapPropertyValue[EnumPropertySheet.Output.ToString()] = CB.Items[arrindex].ToString();
                }
                else
                {
                    mapPropertyValue[EnumPropertySheet.Output.ToString()] = string.Empty;
                }
                
            }

            for (int index = 0; index < noOfEditableOperands; index++)
            {
                System.Collections.Generic.List<System.Windows.Forms.Control> listOfControl = new System.Collections.Generic.List<System.Windows.Forms.Control>();

                string propertyName = EnumPropertySheet.DeviceAddress.ToString() + "_" + index.ToString();
                // Row index+1 is read because operand 0 holds the Output value. An address longer
                // than one character that starts with U is displayed blank.
                deviceAddress = rungElement.GetOperand(index + 1).AllocationNumber;
                if ((deviceAddress.Length > 1) &&
                    (deviceAddress.Substring(0, 1).Equals("U") ))
                {
                    deviceAddress = string.Empty;
                }
                CreateTextBoxControlAndSetPropertyValue(propertyName, deviceAddress, listOfControl);

                string TagValue = SymbolTable.GetTagName(rungElement.GetOperand(index + 1).AllocationNumber);
                propertyName = EnumPropertySheet.TagName.ToString() + "_" + index.ToString();
                // When the symbol table has no tag for the address, the address itself is shown as
                // the tag name.
                TagValue = (TagValue == string.Empty) ? deviceAddress : TagValue;

                CreateTextBoxControlAndSetPropertyValue(propertyName, TagValue, listOfControl);

                // The comment is looked up by the tag-name value just stored, so it follows the
                // displayed tag rather than the raw operand.
                string comment = symbolTable.GetComment(mapPropertyValue[propertyName].ToString());
                propertyName = EnumPropertySheet.Comment.ToString() + "_" + index.ToString();

                CreateTextBoxControlAndSetPropertyValue(propertyName, comment, listOfControl);

                // Controls are stored under the row index, and their property names match what
                // UpdateAddRungElement passes to GetControlForName.
                mapColControls.Add(index, listOfControl);                
            }
        }

        private void CreateCommunicationData()
        {
            // Starts from one empty slot, so when lastCursorId belongs to another instruction the
            // length check below switches to the defaults.
            communicationDataArr = new string[1];

            // The element's data is read only when no JOG sheet has recorded an ID yet or the
            // recorded ID is this command's.
            if (lastCursorId == 0 || lastCursorId == commandID)
            {

                int commDataCount = rungElement.GetCommunicationDataItemsInContainer();
                communicationDataArr = new string[commDataCount];

                for (int communicationDataCount = 0; communicationDataCount < commDataCount;
                        communicationDataCount++)
                {
                    communicationDataArr[communicationDataCount] = rungElement.GetCommunicationData(communicationDataCount);
                }

                lastCursorId = commandID;
            }

            // An array of one slot or fewer means nothing usable was read, so nine default values
            // are used, with slot 0 set to "0" to select the first Output item.
            if (communicationDataArr.Length <= 1)
            {

                communicationDataArr = new string[9];
                communicationDataArr[0] = "0";
                communicationDataArr[1] = "100";
                communicationDataArr[2] = "100";
                communicationDataArr[3] = "100";
                communicationDataArr[4] = "100";
                communicationDataArr[5] = "0";
                communicationDataArr[6] = "0";
                communicationDataArr[7] = string.Empty;
                communicationDataArr[8] = string.Empty;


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
                // Rejects the whole update before any element data is touched when the instruction
                // is not valid for the current PLC.
                if(!HelperFunctions.IsInstructionValidForPLC(commandID))
                {
                    string strInvalidInstruction = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("INVALID_INSTRUCTION_MESSAGE_0", "Instruction is invalid for this PLC");
                    string strError = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("IDS_Error", "Error");
                    MessageBox.Show(strInvalidInstruction, strError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                // The Output list is rebuilt so that FindString below searches the same items the
                // drop-down shows.
                propertyInfo.ListOfRepeatResult.Clear();
                ComboBox CB = new ComboBox();
                HelperFunctions.FillOutputs(CB, commandID, true);
                foreach (Object item in CB.Items)
                {
                    propertyInfo.ListOfRepeatResult.Add(item.ToString());
                }

                string repeatResult = mapPropertyValue[EnumPropertySheet.Output.ToString()].ToString();

                // A blank Output writes the index that FillOutputs left selected on the fresh
                // combo box into slot 0.
                if (string.IsNullOrEmpty(repeatResult))
                {
                    rungElement.SetCommunicationData(0, CB.SelectedIndex.ToString());

                }

                // An Output-only change updates slot 0, the property list, the working array and
                // operand 0, then returns without touching the device rows. FindString is a
                // case-insensitive prefix match and gives -1 when no item matches.
                if (currentPropertyName == EnumPropertySheet.Output.ToString())
                {
                    ComboBox CB1 = new ComboBox();
                    HelperFunctions.FillOutputs(CB1, commandID, true);
                    int repeatResultIndex = CB1.FindString(repeatResult);

                    rungElement.SetCommunicationData(0, repeatResultIndex.ToString());

                    propertyInfo.communicationDataList[0] = repeatResultIndex.ToString();

                    OperandStruct operand = new OperandStruct();
                    MapOperandProperty(operand);

                    communicationDataArr[0] = repeatResultIndex.ToString();

                    return true;
                }


                EnumDataTypes dataType = default(EnumDataTypes);

                symbolRefSource = rungElement.GetOperandList();

                List<string> usedSymList = new List<string>(noOfEditableOperands);

                if (currentPropertyName.Contains("Comment_"))
                {
                    int.Parse(currentPropertyName.Substring("Comment_".Length));
                }
                
                // Every row is checked in turn, and the first validation failure returns false, so
                // rows after it are not processed.
                for (int i = 0; i < noOfEditableOperands; i++)
                {
                    TextBoxX txtTagName = null;
                    TextBoxX txtDeviceAddress = null;
                    txtTagName = (TextBoxX)GetControlForName(i, "TagName_" + i);
                    txtDeviceAddress = (TextBoxX)GetControlForName(i, "DeviceAddress_" + i);
                    System.Windows.Forms.Control txtComment = (System.Windows.Forms.Control)((TextBoxX)GetControlForName(i, "Comment_" + i));

                    // The comment text is saved before txtTagNameTextChanged runs and written back
                    // afterwards, so the comment box keeps its earlier text.
                    string txtCommentString = txtComment.Text;
                    txtTagNameTextChanged(i);
                    txtComment.Text = txtCommentString;

                    // A blank tag clears the operand on both the element and the symbol reference
                    // list.
                    if (String.IsNullOrEmpty(txtTagName.Text))
                    {
                        rungElement.GetOperand(i + 1).AllocationNumber = txtTagName.Text;
                        symbolRefSource[i + 1].AllocationNumber = txtTagName.Text;
                    }
                    else
                    {
                        // The tag must be registered and the operand valid for JOG before any
                        // address or symbol is written.
                        if (!HelperFunctions.CheckforUnregisteredTags(symbolTable, new TextBox[] { txtTagName }))
                        {
                            return false;
                        }
                        string allocationNumber = txtDeviceAddress.Text;
                        TagOperand tagOperand = HelperFunctions.GetTagOperand(commandID, dataType, symbolTable, i + 1, allocationNumber, false, -1, txtTagName);
                        if (!HelperFunctions.ValidateOperands(instructionName, commandID.ToString(), dataType, new TagOperand[] { tagOperand }))
                        {
                            return false;

                        }
                        // When the device box is empty, the address is taken from the symbol table
                        // entry for the trimmed tag name.
                        if (allocationNumber.Equals(string.Empty))
                        {
                            allocationNumber = symbolTable.GetAllocationNumber(txtTagName.Text.Trim());
                        }
                        // A non-symbol entry is registered as a constant symbol. A symbol entry is
                        // created if missing, marked used and given the row's comment.
                        if (!isTagSymbol)
                        {
                            tagManager.AddNewSymbol(-1, txtTagName.Text, string.Empty, tagOperand.AllocationNumber,
                                                        true, 2, EnumOperandFieldType.VCONSTANT);
                        }
                        else
                        {
                            usedSymList.Add(txtTagName.Text);

                            ISymbol symbol = HelperFunctions.CheckAndAddNewSymbol(symbolTable, txtTagName.Text, tagOperand.AllocationNumber, txtCommentString, true);
                            
                            if (symbol != null)
                            {
                                symbol.GetSymbolId();
                                symbol.SetIsUsed(true);
                                symbol.SetComment(txtCommentString);
                            }                            
                        }

                        // Operands are written only when a GetSymbolRef handler is set; without
                        // one, rows are still validated and symbols registered.
                        if (GetSymbolRef != null)
                        {
                            rungElement.GetOperand(i + 1).AllocationNumber = allocationNumber;
                            symbolRefSource[i + 1].AllocationNumber = allocationNumber;
                        }
                    }
                }

                if (GetSymbolRef != null)
                {
                    // The handler receives the operand list together with the communication data
                    // array.
                    GetSymbolRefMacroInstruct(symbolRefSource, commandID, communicationDataArr);
                }
            }
            catch (Exception)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Maps the operand property.
        /// </summary>
        /// <param name="operandStruct">The operand struct.</param>
        private void MapOperandProperty(OperandStruct operandStruct)
        {
            if (commandID == WindLDR.Globals.Constants.CursorTypes.JOG)
            {

                OperandStruct Opdstruct = new OperandStruct();
                string RepeatResult = mapPropertyValue[EnumPropertySheet.Output.ToString()].ToString();
                Opdstruct.AllocationNumber = RepeatResult.Substring(0, 1).Trim(); 
                Opdstruct.EnumOperandFieldType = EnumOperandFieldType.VINTEGER;
                rungElement.GetOperand(0).AllocationNumber = Opdstruct.AllocationNumber;

            }
        }

        /// <summary>
        /// Builds an operand marked VCONSTANT when numeric or VOPERAND otherwise, and sets
        /// RepeatFlag only when asked.
        /// </summary>
        private OperandStruct FillOperand(bool isNumeric, bool RepeatFlag)
        {
            OperandStruct operandUpdate = new OperandStruct();

            if (RepeatFlag)
            {
                operandUpdate.RepeatFlag = true;
            }
            operandUpdate.EnumOperandFieldType = isNumeric ? EnumOperandFieldType.VCONSTANT : EnumOperandFieldType.VOPERAND;

            return operandUpdate;
        }


        public override bool CanRefreshPropertySheetForComment()
        {
            return canUpdatePropertySheetForComment;
        }
    }
}
