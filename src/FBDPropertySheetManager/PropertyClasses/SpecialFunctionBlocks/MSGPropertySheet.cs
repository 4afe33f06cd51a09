/*
 * Builds and maintains the property grid for an MSG function block: one execution-input row group
 * per input, output inversion, a priority from 0 to 49, an acknowledgement flag and a
 * data-settings entry. InitPropertySheetGroupDisplayData fills the per-input category map that
 * CreateProperties reads, CreateProperties declares the grid rows, and
 * SetPropertyDefValuesAndControls fills mapPropertyValue and the row controls from the block and
 * the symbol table. Edits arrive through HandlePropertyValueChanged, which writes them into
 * mapPropertyValue, the block's connectors, its second secondary operand or its MSGParameters.
 * UpdateFunctionBlockProperties runs basic-setting validation first and then the same handler.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WindLDR.Globals.ResourceManagement;
using WindLDR.DataClasses.Instructions.AdvancedInstructions;
using FBDDataClasses.BasicDrawing.FunctionalBlocks.BasicBlocks;
using WindLDR.Globals.Functions;
using DevComponents.DotNetBar.SuperGrid;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.DataClasses;
using FBCommonInterfaces;
using FBDPropertySheetManager.Control;
using WindLDR.DialogManager;
using FBDDataClasses.BasicDrawing.FunctionalBlocks;
using WindLDR.Globals.Enums;
using FBDDataClasses.BasicDrawing;
using WindLDR.ConfigurationManagement;
using CommonInterfaces;
using CommonClasses;
using FBDValidation;
using FBDConfigurationManagement;
using FBDPropertySheetManager;
using DevComponents.Editors.DateTimeAdv;
using WindLDR.GlobalPropertySheetManager.Controls;
using WindLDR.GlobalPropertySheetManager;
using WindLDR.GlobalPropertySheetManager.GirdProperties;
using System.Windows.Forms.VisualStyles;

namespace FBDPropertySheetManager.PropertyClasses.SpecialFunctionBlocks
    {
    /// <summary>
    /// Property sheet for an FBMSG block, whose configuration object is cast to MSGParameters
    /// wherever the acknowledgement flag is read or written.
    /// </summary>
    class MSGPropertySheet : SpecialFunctionBlockPropertySheet
        {
        #region Constants
        const int priorityMin = 0;
        /// <summary>
        /// Highest selectable priority; both priority lists are filled with every integer from 0 to
        /// this value, giving 50 entries.
        /// </summary>
        const int priorityMax = 49;
        #endregion
        #region Constructor
        public MSGPropertySheet(IFunctionBlock element, ITagProvider tagManagerProvider, ISymbolTable symbolTable)
            : base(element, tagManagerProvider, symbolTable)
            {
            // Only one operand of this block is editable from the sheet.
            noOfEditableOperands = 1;
            }
        #endregion

        #region Public Methods

        public override void SetPropertyCount()
            {
            totalProperties = 10;
            }

        /// <summary>
        /// This method sets the list of properties for the property sheet.
        /// </summary>
        public override void CreateProperties()
            {
            base.AddInstTypeProperty();
            CreateBasicSettingProperties();
            String category = String.Empty;
            String propertyName = String.Empty;
            String structKey = String.Empty;
            // Input row groups are placed under the "Input Settings" heading, while the per-input
            // category comes from mapCategory.
            catetgoryDeviceSetting = XMLResourceManager.Default.GetMLString("INPUT_SETTINGS_0", "Input Settings");
            for (int i = 0; i < FunctionBlock.Inputs; i++)
                {
                FBDExpandedProperty parentPropertyForInput = new FBDExpandedProperty(propertyInfo);
                // If InitPropertySheetGroupDisplayData has not added index i, TryGetValue sets
                // category to null.
                mapCategory.TryGetValue(i, out category);
                // Input and invert names use the zero-based index i, while DeviceAddress_ and
                // Comment_ use i + 1, so input 0 pairs with DeviceAddress_1 and Comment_1.
                propertyName = Input + i.ToString();
                parentPropertyForInput.AddParentProperty(this.AddTagNameAsParentProperty(propertyName, category, parentPropertyForInput, typeof(FBDTextBoxWithButton), catetgoryDeviceSetting));
                propertyName = "DeviceAddress_" + (i + 1).ToString();
                parentPropertyForInput.AddChildProperty(base.AddDeviceAddressProperty(propertyName, category));
                propertyName = "Comment_" + (i + 1).ToString();
                parentPropertyForInput.AddChildProperty(base.AddCommentProperty(propertyName, category));
                propertyName = InputInverted + i.ToString();
                parentPropertyForInput.AddChildProperty(AddInputInvertProperty(propertyName, category));
                }

            // Add Output Settings
            FBDExpandedProperty parentPropertyForOutput = new FBDExpandedProperty(propertyInfo);
            category = XMLResourceManager.Default.GetMLString("OUTPUT_SETTINGS_0", "Output Settings");
            AddOutPutInvertProperty(OutPutInverted, category, "INVERTED_0", "Inverted", typeof(bool));

            //Add data parameter properties
            this.categoryBasicSetting = this.categoryParameters;
            // From this point categoryBasicSetting refers to the parameters category, so Priority,
            // Acknowledgement and Data Settings are grouped there.
            base.AddProperty("Priority", "PRIORITY_1", "Priority", typeof(DataTypeDropDownList), new bool[] { false, true });

            List<string> lstPriority = new List<string>();
            for (int i = 0; i <= priorityMax; i++)
                {
                lstPriority.Add(i.ToString());
                }
            // The 0 to 49 list is assigned to propertyInfo right after the Priority property is
            // added, giving the Priority drop-down its choices.
            propertyInfo.ListOfDataTypes = lstPriority;

            // Acknowledgement is added through the same helper as the output-invert row, giving it
            // a boolean value.
            AddOutPutInvertProperty("Acknowledgement", categoryBasicSetting, "ACKNOWLEDGMENT_1", "Inverted", typeof(bool));

            string dataSettings = XMLResourceManager.Default.GetMLString("FBD_LOGGING_DATASETTINGS_0", "Data Settings");
            // The data-settings entry is a tag-name parent property whose name equals the
            // localized "Data Settings" text; HandlePropertyValueChanged compares names against
            // varDataSettings to detect it.
            GridProperty propertyBox = this.AddTagNameAsParentProperty(dataSettings, dataSettings, parentPropertyForOutput, typeof(FBDTextBoxWithButton), categoryParameters);
            parentPropertyForOutput.AddParentProperty(propertyBox);
            }

        /// <summary>
        /// Create default values property for the property grid sheet.
        /// </summary>
        public override void SetPropertyDefValuesAndControls()
            {
            SetDefaultValuesOfBasicSettingProperties();
            String property;
            String tempValue = String.Empty;
            String structKey = String.Empty;
            List<System.Windows.Forms.Control> lstControls = new List<System.Windows.Forms.Control>();

            for (int i = 0; i < FunctionBlock.Inputs; i++)
                {
                property = Input + i.ToString();
                // The raw operand of input i is stored first and then replaced by its tag name,
                // falling back to the raw operand when the symbol table returns an empty string.
                tempValue = this.GetBlockNumberForInput(i);
                mapPropertyValue[property] = tempValue;
                string tagName = symbolTable.GetTagName(tempValue);
                tagName = (tagName != string.Empty) ? tagName : tempValue;
                mapPropertyValue[property] = tagName;
                string strDevAddress = string.Empty;
                List<System.Windows.Forms.Control> lstControl = new List<System.Windows.Forms.Control>();
                property = "DeviceAddress_" + (i + 1).ToString();
                strDevAddress = mapPropertyValue[Input + i.ToString()].ToString();
                // The displayed input value, tag name or address, is turned back into an
                // allocation number for the DeviceAddress row.
                string blockTagName = symbolTable.GetAllocationNumber(mapPropertyValue[Input + i.ToString()].ToString());
                base.CreateTextBoxControlAndSetPropertyValue(property, blockTagName, lstControl);
                // Reads back the value stored under the DeviceAddress_ key by the previous call
                // and looks up its tag name.
                tagName = symbolTable.GetTagName(mapPropertyValue[property].ToString());
                property = BlockNumber + (i + 1).ToString();
                // With no tag name, the BlockNumber row shows the input's displayed value instead.
                tagName = (tagName != string.Empty) ? tagName : strDevAddress;
                base.CreateTextBoxControlAndSetPropertyValue(property, tagName, lstControl);
                // The comment is fetched with the value stored for the BlockNumber row as the key.
                string strComnt = symbolTable.GetComment(mapPropertyValue[property].ToString());
                property = "Comment_" + (i + 1).ToString();
                base.CreateTextBoxControlAndSetPropertyValue(property, strComnt, lstControl);
                // The three text-box controls of this row are stored under the 1-based row number.
                this.mapColControls.Add(i + 1, lstControl);

                property = InputInverted + i.ToString();
                // Invert flags are copied from the block's connectors so the check boxes start in
                // the block's current state.
                mapPropertyValue[property] = FunctionBlock.InputConnectors[i].IsInverted ? true : false;
                }
            mapPropertyValue[OutPutInverted] = FunctionBlock.OutputConnectors[0].IsInverted ? true : false;
            // Create priority control
            ComboBox cboPriority = new ComboBox();
            for (int i = 0; i <= priorityMax; i++)
                {
                cboPriority.Items.Add(i);
                }
            int priorityIndex = 0;
            // The priority is read from the second secondary operand; an empty allocation number
            // gives index 0, and "12" gives index 12 and the stored value "12".
            if (functionBlock.ListOfSecondryOperands.Count != 0)
                {
                if (String.IsNullOrEmpty(functionBlock.ListOfSecondryOperands[1].AllocationNumber))
                    priorityIndex = 0;
                else
                    priorityIndex = System.Convert.ToInt32(functionBlock.ListOfSecondryOperands[1].AllocationNumber);
                }
            // When the combo item count is not at least the index, the stored priority falls back
            // to "0".
            if (cboPriority.Items.Count >= priorityIndex)
                {
                mapPropertyValue["Priority"] = cboPriority.Items[priorityIndex].ToString();
                }
            else
                {
                mapPropertyValue["Priority"] = "0";
                }
            lstControls.Add(cboPriority);
            // lstControls collects the priority combo box and then the acknowledgement check box,
            // which starts from the value in MSGParameters.
            base.CreateCheckBoxkControlAndSetPropertyValue("Acknowledgement", ((MSGParameters)functionBlock.IElementConfiguration).Acknowledgement, lstControls);
            }


        /// <summary>
        /// Post OK button click this event will fire. Here we apply all the property changes happen
        /// after last Update in OK case.
        /// </summary>
        /// <param name="e">PropertySpecEventArgs</param>
        /// <returns>Flag</returns>
        public override bool UpdateFunctionBlockProperties(PropertySpecEventArgs e)
            {
            ConfigurationManager.UseLDRFile = false;
            // Each step returns false on failure, so a failed basic-settings check skips the
            // property handler entirely.
            if (!UpdateAndValidateOperandStructureForBasicSettings(e))
                {
                return false;
                }

            if (!HandlePropertyValueChanged(e))
                {
                return false;
                }

            return true;
            }


        /// <summary>
        /// The method handle all the property changes which happens other than Cancel button click.
        /// PropertyValueChanged event raised always on any modification in property.
        /// Here we store all the modified properties in Hashtable and use it in UpdateFunctionBlockProperties Always
        /// and apply the changes in case of OK.
        /// </summary>
        /// <param name="e">PropertySpecEventArgs</param>
        /// <returns>Flag</returns>
        public override bool HandlePropertyValueChanged(PropertySpecEventArgs e)
            {
            bool retStatus = true;
            string propName = e.Property.Name;
            int yPosition = 0;
            FBMSG var = (FBMSG)FunctionBlock;
            // The text after the first underscore gives the row number, so "Comment_2" gives
            // yPosition 2; names without an underscore leave it at 0.
            string[] strArray = propName.Split('_');
            if (strArray.Length > 1 && strArray[1] != string.Empty)
                {
                yPosition = Convert.ToInt32(strArray[1]);
                }

            // Invert names are tested before the generic Input/Output branch, so a name matching
            // both prefixes is handled as an invert change.
            if (propName.StartsWith(InputInverted))
                {
                SetInputInvertForBlock(yPosition, (bool)e.Value);
                mapPropertyValue[propName] = (bool)e.Value;
                }
            else if (propName.StartsWith(OutPutInverted))
                {
                SetOutPutInvertForBlock(yPosition, (bool)e.Value);
                mapPropertyValue[propName] = (bool)e.Value;
                }
            else if (propName.StartsWith(Input) || propName.StartsWith("Output"))
                {
                if (propName.StartsWith(Input))
                    {
                    string alloc = e.Value.ToString();
                    EnumOperandTypes opndtype = GlobalFunctions.GetOperandType(alloc);
                    // UpdatedAndValidatedInputOutput runs before the timer check, so it is called
                    // even for timer operands; a timer or a failed validation both reject the
                    // value.
                    if (UpdatedAndValidatedInputOutput(e) && opndtype != EnumOperandTypes.Timer)
                        {
                        mapPropertyValue[e.Property.Name] = alloc;
                        retStatus = true;
                        }
                    else
                        {
                        // On rejection the error is shown and the stored value is left unchanged.
                        HelperFunctions.ShowError(1, alloc, functionBlock.FunctionBlockName);
                        retStatus = false;
                        }
                    }
                else
                    {
                    mapPropertyValue[propName] = e.Value;
                    }
                }
            else if (propName.StartsWith("Comment_"))
                {
                string strValue = e.Value.ToString();
                mapPropertyValue[e.Property.Name] = strValue;
                // The comment is written to the symbol table under the device address of the same
                // row, so "Comment_2" uses the value of "DeviceAddress_2".
                SetComment(mapPropertyValue["DeviceAddress_" + strArray[1]].ToString(), strValue);
                }
            else if (propName.StartsWith("Acknowledgement"))
                {
                // The flag is stored in the grid map and written straight into the block's
                // MSGParameters.
                mapPropertyValue[propName] = Convert.ToBoolean(e.Value);
                (functionBlock.IElementConfiguration as MSGParameters).Acknowledgement = Convert.ToBoolean(e.Value);
                }
            else if (propName.StartsWith("Priority"))
                {
                int rowIndex = -1;
                List<int> lstErrorRow = null;
                // Only a priority that passes operand validation is stored; otherwise the handler
                // returns false and the operand is left as it was.
                if (HelperFunctions.ValidateOperands(instructionName, commandID.ToString(), functionBlock.DataType, true, e.Value.ToString(), 8, false, rowIndex,ref lstErrorRow))
                    {
                    mapPropertyValue[propName] = e.Value;
                    // Index 1 is the same secondary operand that SetPropertyDefValuesAndControls
                    // reads the priority from.
                    var.SetOperandStructValue(1, e.Value.ToString());
                    retStatus = true;
                    }
                else
                    {
                    retStatus = false;
                    }

                }


            try
                {
                // A data-settings change re-syncs acknowledgement and priority from the block's
                // current configuration and operands.
                if (e.Property.Name == varDataSettings)
                    {
                    IRungElementConfiguration modelFunctionBlockPSObj = functionBlock.GetFBElementConfiguration();
                    if (modelFunctionBlockPSObj == null)
                        {
                        // A fresh MSGParameters is only held in the local variable; the block's
                        // configuration is not modified in this case.
                        modelFunctionBlockPSObj = new MSGParameters();
                        }
                    else
                        {
                        // The acknowledgement is copied from a deep clone of the configuration
                        // into the block's configuration and into the grid map.
                        modelFunctionBlockPSObj = modelFunctionBlockPSObj.DeepClone();
                        (functionBlock.IElementConfiguration as MSGParameters).Acknowledgement = (modelFunctionBlockPSObj as MSGParameters).Acknowledgement;
                        mapPropertyValue["Acknowledgement"] = (functionBlock.IElementConfiguration as MSGParameters).Acknowledgement;
                        (functionBlock.IElementConfiguration as MSGParameters).Acknowledgement = (bool)mapPropertyValue["Acknowledgement"];

                        }

                    // Of the three iterations only i == 1 acts, reloading the priority from the
                    // second secondary operand.
                    for (int i = 0; i < 3; i++)
                        {
                        if (i == 1)
                            {
                            mapPropertyValue["Priority"] = functionBlock.ListOfSecondryOperands[1].AllocationNumber;
                            var.SetOperandStructValue(1, functionBlock.ListOfSecondryOperands[1].AllocationNumber);
                            }
                        }
                    }

                }
            catch (Exception ex)
                {
                // Errors from the data-settings re-sync are shown in a message box and do not
                // change the returned status.
                MessageBox.Show(ex.Message);
                }

            // Property names that match no branch leave the status true.
            return retStatus;
            }

        public override void InitPropertySheetGroupDisplayData()
            {
            for (int i = 1; i <= FunctionBlock.Inputs; i++)
                {
                // Every input, keyed by its zero-based index, gets the "Execution Input" category
                // that CreateProperties looks up.
                mapCategory.Add(i - 1, XMLResourceManager.Default.GetMLString("EXECUTION_INPUT_0", "Execution Input"));
                }
            }
        }
        #endregion

    }
