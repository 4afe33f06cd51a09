using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using WindLDR.GlobalPropertySheetManager;
using WindLDR.GlobalPropertySheetManager.Controls;
using WindLDR.GlobalPropertySheetManager.GirdProperties;
using System.Windows.Forms;
using System.ComponentModel;
using WindLDR.GlobalPropertySheetManager.PropertyClassess;
using WindLDR.GlobalPropertySheetManager.Control.HelperClassess;
using FBDPropertySheetManager.PropertyClasses;
using FBDPropertySheetManager.GridProperties;
using FBCommonInterfaces;
using FBDDataClasses;
using FBDDataClasses.Wire;
using FBDDataClasses.BasicDrawing.FunctionalBlocks.BasicBlocks;
using FBD.CommonEnumerations;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Enums;
using WindLDR.DialogManager;
using WindLDR.TagManager;
using WindLDR.Globals.Structures;
using WindLDR.CommonInterfaces;
using FBDConfigurationManagement;
using DevComponents.DotNetBar.Controls;
using FBDValidation;
using WindLDR.Globals.ResourceManagement;
using WindLDR.ConfigurationManagement;


using FBDValidationManager = FBDValidation.FBDDeviceValidation;
using DevComponents.DotNetBar;
using System.Drawing;
using FBDPropertySheetManager.Control;

namespace FBDPropertySheetManager.PropertyClassess
{
    /// <summary>
    /// Class represents the Functional Block property sheet base class
    /// </summary>
    public class FBDPropertySheetBase : PropertySheetBase
    {
        // Holds Block Number constant
        protected const string BlockNumber = "BlockNumber_";
        // Holds Input constant
        protected const string Input = "Input_";
        // Holds Output constant
        protected const string OutPut = "Output_";
        // Holds Input Inverted constant.
        protected const string InputInverted = "InputInverted_";
        // Holds Output Inverted constant.
        protected const string OutPutInverted = "OutPutInverted_";
        /// <summary>
        /// The actual function block representd by this element 
        /// </summary>
        protected IFunctionBlock functionBlock;
        /// <summary>
        /// The data structure to hold the tag names.
        /// </summary>
        protected ITagProvider tagManager = new TagProvider();
        /// <summary>
        /// The Symbol Table object.
        /// </summary>
        protected ISymbolTable symbolTable;
        /// <summary>
        /// Variable that holds the input setting category.
        /// </summary>
        protected string categoryInputSet = XMLResourceManager.Default.GetMLString("INPUT_SETTINGS_0", "Input Settings");
        /// <summary>
        /// Variable that holds the output setting category.
        /// </summary>
        protected string categoryOutPutSet = XMLResourceManager.Default.GetMLString("OUTPUT_SETTINGS_0", "Output Settings");
        // Holds Reset Value constant.
        protected const string varResetValue = "resetValue";
        // Variable that holds Present Value
        protected string varPresetValue = "presetValue";
        // Variable that holds Folder Name
        protected string varFolderName = XMLResourceManager.Default.GetMLString("FBD_LOGGING_FOLDERNAME_0", "Folder Name");
        // Variable that holds Execution Status
        protected string varExecutionStatus = XMLResourceManager.Default.GetMLString("FBD_LOGGING_EXECUTIONSTATUS_0", "Execution Status");
        // Variable that holds Data Settings
        protected string varDataSettings = XMLResourceManager.Default.GetMLString("FBD_LOGGING_DATASETTINGS_0", "Data Settings");
        //Holds parameters constant.
        protected const string Parameters = "Parameters_";
        /// <summary>
        /// Variable to hold display name for block number.
        /// </summary>
        protected string displayBlockNumber = XMLResourceManager.Default.GetMLString("BLOCK_NUMBER_0", "Block Number");

        // Operational mode strings for analog reset/preset instruction
        protected string OperationModeRESET = XMLResourceManager.Default.GetMLString("ALT_RESET_PRE_INPUT");
        protected string OperationModeSET = XMLResourceManager.Default.GetMLString("ALT_SET_PRE_INPUT");

        /// <summary>
        /// property sheet base event invoked when 
        /// a property sheet is updated.
        /// </summary>
        public override event EventHandler AfterPropertyUpdationCompleted;
        /// <summary>
        /// Drawing entity updation event
        /// </summary>
        public event EventHandler OnDrawingEntityUpdation;

        /// <summary>
        /// Gets or sets the function block represented by this property sheet.
        /// </summary>
        public IFunctionBlock FunctionBlock
        {
            get
            {
                return functionBlock;
            }
            set
            {
                functionBlock = value;
            }
        }

        public ICircuitDiagram CircuitDiagram { get; set; }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="element">IEntity Interface representing Functional Block.</param>
        /// <param name="tagManagerProvider">Tag Manager.</param>
        /// <param name="symbolTable">Symbol Table.</param>
        public FBDPropertySheetBase(IFunctionBlock element, ITagProvider tagManagerProvider, ISymbolTable symbolTable)
        {
            //Assign the IEntity.
            functionBlock = element;
            // TagManager Instance.
            tagManager = tagManagerProvider;
            // Holds symbol table.
            this.symbolTable = symbolTable;
            // Symbol references of the main operand are kept here so they can be removed before
            // the next commit replaces them.
            symbolRefSource = new List<OperandStruct>();
            // Updating the Command id for the instruction.
            commandID = (int)element.FunctionBlockType;
            // Updateing the name of the instruction.
            instructionName = element.BlockSymbol;
            // Create the grid item for the function block.
            FBDPropertyGridItem gridItem = null;
            // The delegates must be attached before the grid item is registered, so the callbacks
            // are live for the first value change.
            gridItem = new FBDPropertyGridItem(element, tagManager, symbolTable);
            // Specifying delegate for updating the Support circuits.
            gridItem.DelUpdateSpecialInstructionRung = gridItem.DelUpdateSpecialInstructionRung + new PropertyGridItem.delUpdateSpecialInstructionRung(base.UpdateSpecialInstructionRung);
            // Specifying delegate for refreshing the property sheet.
            gridItem.DelRefreshPropertySheet = gridItem.DelRefreshPropertySheet + new PropertyGridItem.delRefreshPropertySheet(RefreshPropertySheet);
            gridItem.DelHandleFBTypeChange = gridItem.DelHandleFBTypeChange + new PropertyGridItem.delHandleFBTypeChange(HandleFBTypeChange);
            base.RegisterPropertyValueChangeEvent(gridItem);
            base.InitializePropertyData();
        }

        /// <summary>
        /// Initialize the display properties.
        /// </summary>
        public override void InitializeDisplayProperties()
        {
            //Create properties.
            CreateProperties();
            // Update type.
            mapPropertyValue["Type"] = functionBlock.FunctionBlockName;
            // Set the default value for properties.
            SetPropertyDefValuesAndControls();
            // Check the device address, its corresponding comment and tag.
            CheckDeviceAddress();
            // To enable/disable save button.
            AfterPropertyUpdationCompleted(this, null);
        }

        public override void RaiseAfterProeprtyUpdationCompleteEvent(object sender, PropertySpecEventArgs e)
        {
            AfterPropertyUpdationCompleted(this, e);
        }

        /// <summary>
        /// Creates the basic setting properties for functional block.
        /// </summary>
        public void CreateBasicSettingProperties()
        {
            // Initializing index of the function block.
            int index = 0;
            // Variable to select the internal property name.
            string propertyName;
            // The block number display name is also stored on the block, so other code can name
            // its address property.
            string displayName = displayBlockNumber;
            functionBlock.BlockAddressDisplayPropertyName = displayName;
            //Instantiating and updating the ExpandedProperty with information.
            FBDExpandedProperty expProp = new FBDExpandedProperty(propertyInfo);
            propertyName = BlockNumber + index;
            // Create Tag name(parent property)
            expProp.AddParentProperty(AddTagNameAsParentProperty(propertyName, displayName,
                expProp, typeof(FBDTextBoxWithButton), categoryBasicSetting));

            propertyName = "DeviceAddress_" + index;
            // Create child property for device Address.
            expProp.AddChildProperty(base.AddDeviceAddressProperty(propertyName, displayName));
            propertyName = "Comment_" + index;
            // Create child property for Comment
            expProp.AddChildProperty(base.AddCommentProperty(propertyName, displayName));
        }
        /// <summary>
        /// Refreshes the property sheet.
        /// </summary>
        private void RefreshPropertySheet()
        {
            if (DelRefreshPropertySheet != null)
            {
                DelRefreshPropertySheet();
            }
        }
        /// <summary>
        /// To  Handle the ComboItemChanged event.
        /// </summary>
        /// <param name="fbtype">Updated fbtype</param>
        /// <param name="sender"></param>
        private void HandleFBTypeChange(FBType fbtype,object sender)
        {
            if (DelHandleFBTypeChange != null)
            {
                DelHandleFBTypeChange(fbtype,sender);
            }
        }
        /// <summary>
        /// Creates the custom properties.
        /// </summary>
        /// <param name="displayName">Display name.</param>
        /// <param name="internalPropertyName">Internal property name.</param>
        /// <param name="index">The index.</param>
        /// <param name="displayCategorySetting">Category type.</param>
        public void CreateCustomProperties(string displayName, string internalPropertyName, int index, string displayCategorySetting)
        {
            if (string.IsNullOrEmpty(displayName))
            {
                // Retrieves the string for resource
                displayName = displayBlockNumber;
            }
            // Only the block number at index 0 in the Basic Setting category sets the block's
            // address display name; other custom rows leave it unchanged.
            if (displayCategorySetting.Equals(XMLResourceManager.Default.GetMLString("BASIC_SETTING_0", "Basic Setting")) &&
                internalPropertyName.StartsWith(BlockNumber) && index == 0)
            {
                // Assign the address for the functional block.
                functionBlock.BlockAddressDisplayPropertyName = displayName;
            }
            // Variable to select the internal property name.
            string propertyName;
            //Instantiating and updating the ExpandedProperty with information.
            FBDExpandedProperty expProp = new FBDExpandedProperty(propertyInfo);
            propertyName = internalPropertyName + index;
            // Create Tag name(parent property)
            expProp.AddParentProperty(AddTagNameAsParentProperty(propertyName, displayName,
                expProp, typeof(FBDTextBoxWithButton), displayCategorySetting));
            propertyName = "DeviceAddress_" + index;
            // Create child property for device Address.
            expProp.AddChildProperty(base.AddDeviceAddressProperty(propertyName, displayName));
            propertyName = "Comment_" + index;
            // Create child property for Comment
            expProp.AddChildProperty(base.AddCommentProperty(propertyName, displayName));
        }
        /// <summary>
        /// Sets the defalut value for controls.
        /// </summary>
        public void SetDefaultValuesOfBasicSettingProperties()
        {
            // Variable that holds the internal property name.
            string propertyName = string.Empty;
            // holds allocation number
            string allocationNumber = string.Empty;
            // Clears all the previous releated columns.
            mapColControls.Clear();
            // Adding the set control method to the respective data types.
            for (int blockCount = 0; blockCount < noOfEditableOperands; blockCount++)
            {
                // Holds textbox list.
                List<System.Windows.Forms.Control> ctrlsList = new List<System.Windows.Forms.Control>();
                //Formmating of the property name.
                propertyName = "DeviceAddress_" + blockCount;
                // hold device address in a variable.
                allocationNumber = GetAllocationNumber();
                // Set the correspondning column with address text,edit type textbox.
                base.CreateTextBoxControlAndSetPropertyValue(propertyName, allocationNumber, ctrlsList);
                // Get the tag name
                string tagName = symbolTable.GetTagName(mapPropertyValue[propertyName].ToString());
                propertyName = BlockNumber + blockCount;
                // Assign the tag name or the device address 
                tagName = tagName == string.Empty ? allocationNumber : tagName;
                // Set the correspondning column with block name,edit type textbox.
                base.CreateTextBoxControlAndSetPropertyValue(propertyName, tagName, ctrlsList);
                // Get the Comment
                string commnet = symbolTable.GetComment(mapPropertyValue[propertyName].ToString());
                //Formmating of the property name.
                propertyName = "Comment_" + blockCount;
                // Set the correspondning column with comment,edit type textbox.
                base.CreateTextBoxControlAndSetPropertyValue(propertyName, commnet, ctrlsList);
                // Update the map with corresponding controls.
                mapColControls.Add(blockCount, ctrlsList);
            }
        }
        /// <summary>
        /// On tag name changed update its corresponding address and comment.
        /// </summary>
        /// <param name="index">int representing index.</param>
        /// <param name="tagName">Tag name.</param>
        public void SetBlokNameAndDeviceAddressAndCommentProperty(int index, string tagName)
        {
            // Gets the controls list corresponding to the index.
            List<System.Windows.Forms.Control> ctrls = null;
            // Indexes that have no row of controls are ignored without error.
            mapColControls.TryGetValue(index, out ctrls);
            if (ctrls != null)
            {
                // Get the allocation for tag from symbol table.
                string deviceName = GetAllocationNumber(tagName);
                // Get the device address.
                string deviceAddress = deviceName == string.Empty ? tagName : deviceName;
                // Get the control correspding to devveceAddress
                System.Windows.Forms.Control ctrl = base.GetControlForName("DeviceAddress_" + index, ctrls);
                if (ctrl != null)
                {
                    ctrl.Text = deviceAddress;
                }
                // Get the control correspding to BlockName
                ctrl = base.GetControlForName(BlockNumber + index, ctrls);
                if (ctrl != null)
                {
                    // The stored address is updated only when the block number control exists,
                    // even if the address box was already set above.
                    ctrl.Text = tagName;
                    // Update the map.
                    mapPropertyValue["DeviceAddress_" + index] = deviceAddress;
                }
                // Get the control correspding to comment.
                ctrl = base.GetControlForName("Comment_" + index, ctrls);
                if (ctrl != null)
                {
                    ctrl.Text = GetComment(tagName);
                    // Update the map.
                    mapPropertyValue["Comment_" + index] = GetComment(tagName);
                }
            }
        }
        /// <summary>
        /// Add the external PLC Output property to the property grid
        /// </summary>
        /// <param name="propertyName">Internal Property name</param>
        /// <param name="category">The category name.</param>
        /// <param name="mltKey">The resource string key.</param>
        /// <param name="defValue">Default value.</param>
        /// <param name="editor">The editor for the property.</param>
        public void AddOutPutProperty(string propertyName, string category, string mltKey, string defValue, Type editor)
        {
            // Gets the display order for the property.
            OrderedDisplayNameAttribute ordDispAttrib = new OrderedDisplayNameAttribute(propertyIndex++, totalProperties, mltKey, defValue);
            Attribute[] arrayOfAttributes = new Attribute[0];
            // Assigning the properties.
            arrayOfAttributes = new Attribute[] { ordDispAttrib, ReadOnlyAttribute.No };
            GridProperty gridProperty = null;
            // Create a grid property.
            gridProperty = new GridProperty(propertyName, typeof(string), category, "", null, editor, typeof(string));
            // Specifying teh custom attributes.
            gridProperty.Attributes = arrayOfAttributes;
            // Add the property.
            propertyInfo.Properties.Add(gridProperty);
        }

        /// <summary>
        /// Add the external PLC Output invert property to the property grid
        /// </summary>
        /// <param name="propertyName">Internal Property name</param>
        /// <param name="category">The category name.</param>
        /// <param name="mltKey">The resource string key.</param>
        /// <param name="defValue">Default value.</param>
        /// <param name="type">The type of the property.</param>
        public void AddOutPutInvertProperty(string propertyName, string category, string mltKey, string defValue, Type type)
        {
            // Gets the display order for the property.
            OrderedDisplayNameAttribute ordDispAttrib = new OrderedDisplayNameAttribute(propertyIndex++, totalProperties, mltKey, defValue);
            // Assigning the properties.
            Attribute[] arrayOfAttributes = new Attribute[] { ordDispAttrib, ReadOnlyAttribute.No };
            GridProperty gridProperty = new GridProperty(propertyName, type, category);
            gridProperty.Attributes = arrayOfAttributes;
            // Add the property.
            propertyInfo.Properties.Add(gridProperty);
        }

        /// <summary>
        /// Add the property to the property Grid.
        /// </summary>
        /// <param name="propertyName">Internal Property name</param>
        /// <param name="category">The category name.</param>
        /// <param name="displayValue">The display values to be given.</param>
        /// <param name="editor">The editor for the property.</param>
        public void AddPropertyToCategory(string propertyName, string category, string displayValue, Type editor)
        {
            // Get the order.
            OrderedDisplayNameAttribute ordDispAttrib = new OrderedDisplayNameAttribute(propertyIndex++, totalProperties, displayValue, displayValue);
            Attribute[] arrayOfAttributes = new Attribute[0];
            // Assigning the attributes.
            arrayOfAttributes = new Attribute[] { ordDispAttrib, ReadOnlyAttribute.No };
            GridProperty gridProperty = null;
            gridProperty = new GridProperty(propertyName, typeof(string), category, "", null, editor, typeof(string));
            // Assigning the custom attributes.
            gridProperty.Attributes = arrayOfAttributes;
            // Adding the property.
            propertyInfo.Properties.Add(gridProperty);
        }
        /// <summary>
        /// Adding Tag name as the parent property.
        /// </summary>
        /// <param name="propertyName">Internal Property name</param>
        /// <param name="category">The category name.</param>
        /// <param name="displayName">The display values to be given.</param>
        /// <param name="editor">The editor for the property.</param>
        /// <returns>Grid property created.</returns>
        public GridProperty AddTagNameAsParentProperty(string propertyName, string displayName, object obj,
            Type editor, string category, params bool[] canAdd)
        {
            // Get the index order for teh property.
            OrderedDisplayNameAttribute ordDispAttrib = new OrderedDisplayNameAttribute(propertyIndex++,
                totalProperties, "", displayName);
            Attribute[] arrayOfAttributes = new Attribute[0];
            // Passing any canAdd flag, whatever its value, makes the tag property read-only.
            if (canAdd.Length != 0)
            {
                arrayOfAttributes = new Attribute[] { ordDispAttrib, ReadOnlyAttribute.Yes };
            }
            else
            {
                arrayOfAttributes = new Attribute[] { ordDispAttrib, ReadOnlyAttribute.No };
            }
            GridProperty gridProperty = new GridProperty(propertyName, obj.GetType(), GetDisplayNameForCategory(category), "", obj, editor, typeof(string));
            gridProperty.Attributes = arrayOfAttributes;
            // Adding the property.
            propertyInfo.Properties.Add(gridProperty);
            return gridProperty;
        }

        /// <summary>
        /// Add a Integer editor property.
        /// </summary>
        /// <param name="propertyName">Internal Property name</param>
        /// <param name="category">The category name.</param>
        /// <param name="displayName">Display name.</param>
        public void AddIntegerValueProperty(string propertyName, string category, string displayName)
        {
            // Create the property
            GridProperty gridProperty = base.AddProperty(propertyName, category, displayName,
                displayName, typeof(TextBoxControl));
            // Adding the property.
            propertyInfo.Properties.Add(gridProperty);
        }

        /// <summary>
        /// Removes the IntegerValue Property.
        /// </summary>
        /// <param name="propertyName">Internal Propertyname.</param>
        public void RemoveIntegerValueProperty(string propertyName)
        {
            propertyInfo.Properties.Remove(propertyInfo.Properties.GetPropertyForName(propertyName));
        }

        /// <summary>
        /// Add input block property.
        /// </summary>
        /// <param name="propertyName">The internal property name.</param>
        /// <param name="category">The category to be choosed.</param>
        /// <returns>Gird property created.</returns>
        public GridProperty AddInputBlockProperty(string propertyName, string category)
        {
            // Create Tag name(parent property)
            return base.AddProperty(propertyName, category, "BLOCK_NUMBER_0",
                "Block Number", typeof(TextBoxControl));
        }

        /// <summary>
        /// Sets teh current instruction id and name.
        /// </summary>
        /// <param name="instructionName">Name of the instruction.</param>
        public override void SetCurrentInstructionIDandName(string instructionName)
        {
            //Validate for the property container
            if (propertyInfo.Instrutions.Count == 0)
            {
                // Only checks that the name is known; the id it finds is not stored here.
                return;
            }
            // Validate if grouipId container contains command name passed
            if (!(base.PropertyInfo.Instrutions.ContainsKey(instructionName)))
            {
                return;
            }
            int commandId = propertyInfo.Instrutions[instructionName];
        }
        /// <summary>
        /// Sets the current information from the combine property value.
        /// </summary>
        /// <param name="propertyValue">Array of string.</param>
        public override void SetCurrentInstructionIDandNameFromCombineValue(params string[] propertyValue)
        {
            //Validate for the property container
            if (propertyInfo.CombineValueForInstrutions.Count == 0)
            {
                return;
            }
            // Validate if grouipId container contains command name passed
            if (!(base.PropertyInfo.CombineValueForInstrutions.ContainsKey(propertyValue[0].ToUpperInvariant())))
            {
                return;
            }
            int commandId = propertyInfo.CombineValueForInstrutions[propertyValue[0].ToUpperInvariant()];
            // Update the command id of the instruction.
            this.commandID = commandId;
            FBType fbtype = (FBType)this.commandID;
            // Applying the new id at once raises the type change, which lets the owner rebuild the
            // sheet for the new block type.
            HandleFBTypeChange(fbtype,this);
        }
        /// <summary>
        /// Add input inverted General Code
        /// </summary>
        /// <param name="propertyName"></param>
        /// <returns></returns>
        public GridProperty AddInputInvertProperty(string propertyName, string category)
        {
            return base.AddProperty(propertyName, typeof(bool), category, "INVERTED_0");
        }
        /// <summary>
        /// Gets the allocation for block.
        /// </summary>
        /// <returns>Returns allocation number.</returns>
        private string GetAllocationNumber()
        {
            //The block number to be checked
            string blockNumber = string.Empty;
            blockNumber = functionBlock.OperandStructure.AllocationNumber;

            return blockNumber;
        }

        /// <summary>
        /// Gets the text box equivalent code type.
        /// </summary>
        /// <returns>The Text box editor Type.</returns>
        public override Type GetTextBoxEditorType()
        {
            return typeof(FBDTextBoxWithButton);
        }

        /// <summary>
        /// Update tag name with device address if happens to be tag name
        /// </summary>
        /// <param name="value">Suspected tag name.</param>
        /// <returns>Tag name(if exists) else device address.</returns>
        public override string ProcessTagName(string value)
        {
            // Processing the tag name and returning tag name.
            return HelperFunctions.ProcessTagName(symbolTable, value);
        }

        /// <summary>
        /// Gets the allocation number if tag name found.
        /// </summary>
        /// <param name="tagName">Tag name to be searched for.</param>
        /// <returns>Device address.</returns>
        public override string GetAllocationNumber(string tagName)
        {
            return symbolTable.GetAllocationNumber(tagName);
        }

        /// <summary>
        /// Gets the comment.
        /// </summary>
        /// <param name="tagName">Name of Tag.</param>
        /// <returns>Comment if tag name exists.</returns>
        public override string GetComment(string tagName)
        {
            // Returns comment.
            return symbolTable.GetComment(tagName);
        }

        /// <summary>
        /// Sets the corresponding comment to the tag name
        /// </summary>
        /// <param name="tagName">The Tag name</param>
        /// <param name="comment">The comment.</param>
        public override void SetComment(string tagName, string comment)
        {
            symbolTable.SetComment(tagName, comment);
        }

        /// <summary>
        /// Returns instruction name.
        /// </summary>
        /// <returns>Empty string.</returns>
        public override string GetInstructionName()
        {
            // In normal Function block no instructions are attached.
            return string.Empty;
        }

        /// <summary>
        /// Handle tag name text change. 
        /// </summary>
        /// <param name="tagText">Outer textbox</param>
        /// <param name="deviceAddress">Device address text box</param>
        /// <param name="comment">Comment text box.</param>
        /// <returns>Returns true if tag exists.</returns>
        public override bool HandleTagNameTextChangeEvent(TextBoxX tagText, TextBoxX deviceAddress, TextBoxX comment)
        {
            // Return the boolean.
            return HelperFunctions.HandleTagNameTextChangeEvent(symbolTable, tagText, deviceAddress, comment, null);
        }
        /// <summary>
        /// Checks the for validity of writing into the textbox.
        /// </summary>
        public override void CheckDeviceAddress()
        {
            // Empty or numeric-constant addresses make the later Comment and repeat controls in
            // the same row read-only; in other rows they become editable.
            foreach (KeyValuePair<int, List<System.Windows.Forms.Control>> kvp in mapColControls)
            {
                bool deviceAddressFlag = false;
                foreach (System.Windows.Forms.Control c in kvp.Value)
                {
                    if (c.Name.Contains("DeviceAddress_"))
                    {
                        if (WindLDR.Globals.Functions.GlobalFunctions.GetOperandType(c.Text)
                            == WindLDR.Globals.Enums.EnumOperandTypes.INPUT_BCD || string.IsNullOrEmpty(c.Text))
                        {
                            deviceAddressFlag = true;
                            continue;
                        }
                    }
                    // Finds wheter the device address present or not.
                    if ((c.Name.Contains("Comment_") || 
                        c.Name.Contains("Repeate") || (c.Name.Contains("RepeatCountCheck_"))) && (deviceAddressFlag))
                    {
                        base.SetPropertiesReadOnly(true, c.Name);
                    }
                    else if (!c.Name.Contains("DeviceAddress_"))
                    {
                        // For command id 1267, row 1 keeps whatever read-only state it already
                        // has.
                        if (commandID == 1267 && kvp.Key.Equals(1))
                        {
                            continue;
                        }
                        base.SetPropertiesReadOnly(false, c.Name);
                    }
                }
            }
        }

        /// <summary>
        /// Handle the text changed event
        /// </summary>
        /// <param name="index">index of the control</param>
        public override void txtBlockNumberTextChanged(int index)
        {
            // Obtains the Block number control.
            TextBoxX blockControl = (TextBoxX)GetControlForName(index, BlockNumber + index);
            // Obtaains the address control.
            TextBoxX addressControl = (TextBoxX)GetControlForName(index, "DeviceAddress_" + index);
            // Obtains the comment control.
            TextBoxX commentControl = (TextBoxX)GetControlForName(index, "Comment_" + index);
            // validate for the existance of the control.
            if (blockControl != null && addressControl != null && commentControl != null)
            {
                // Store if the text is tag.
                isTagSymbol = HandleTagNameTextChangeEvent(blockControl, addressControl, commentControl);
            }
            // Update the tag information into the operand structure.
            UpdateTagNameChangeFlag(index, isTagSymbol);
        }

        /// <summary>
        /// To Handle the change in property sheet value.
        /// </summary>
        /// <param name="sender">sender object.</param>
        /// <param name="e">Sender Argument.</param>
        public override void propertyInfo_SetValue(object sender, PropertySpecEventArgs e)
        {
            // Can update the value of the property only if no
            // msgbox is opened.
            if (!GlobalFunctions.IsMessageBoxWindowOpen)
            {
                // Holds the old value for the current property name.
                string oldValue = string.Empty;
                if (mapPropertyValue[e.Property.Name] != null &&
                    !string.IsNullOrEmpty(mapPropertyValue[e.Property.Name].ToString()))
                {
                    oldValue = mapPropertyValue[e.Property.Name].ToString();
                }
                // Null or empty values are stored as empty strings, so the ToString calls further
                // down never see null.
                if (e.Value == null || e.Value.ToString() == string.Empty)
                {
                    mapPropertyValue[e.Property.Name] = string.Empty;
                    e.Value = string.Empty;
                }
                // OldValue is set before the tag-to-address conversion, so a later rollback
                // restores what the map held and not the converted value.
                e.OldValue = oldValue;
                SetDeviceAddressForTagName(e);
                currentPropertyName = e.Property.Name;
                string db = string.Empty;
                string cm = string.Empty;
                int propertyNo = 0;
                string parameterPropertyName = string.Empty;
                int commandId = commandID;
                string fbInstructionName = mapPropertyValue["Type"].ToString();
                // Does allow updation of propertysheet.
                canUpdatePropertySheetForComment = false;
                ConfigurationManager.UseLDRFile = false;
                if (currentPropertyName == "Type")
                {
                    // Set the command id for the intruction to be opened.
                    SetCurrentInstructionIDandName(e.Value.ToString());
                    // Updating instruction id
                    fbInstructionName = e.Value.ToString();
                    // Assigning the type.
                    instructionName = e.Value.ToString();
                }
                //// To find if the selected instruction valid for PLC.
                if (!CheckInstructionValidForPLC(fbInstructionName))
                {
                    return;
                }
                // Check for valid drop down item.
                if (!checkForValidDropDownItem(e.Value.ToString()))
                {
                    mapPropertyValue[e.Property.Name] = oldValue;
                    return;
                }
                // Clone the functionBlock
                IFBEntity tempFBEntity = functionBlock.DeepClone();
                switch (currentPropertyName)
                {
                    case "Type":
                    case "DataType":
                        FBType type = functionBlock.FunctionBlockType;
                        if (type == FBType.CONTACT || type == FBType.COIL || type == FBType.CTU || type == FBType.CTD || type == FBType.TON || type == FBType.TOFF || type == FBType.CTUD || type == FBType.TONR)
                        {
                            switch (currentPropertyName)
                            {
                                case "Type":                                    
                                    mapPropertyValue["Type"] = e.Value.ToString();
                                    break;

                                case "DataType":
                                    break;
                            }
                            if (currentPropertyName.Equals("Type"))
                            {
                                // For timer, counter, contact and coil blocks, the new Type alone
                                // selects the command id.
                                SetCurrentInstructionIDandNameFromCombineValue(new string[] { mapPropertyValue["Type"].ToString() });
                            }
                        }
                        else if (type == FBType.RALARM || type == FBType.RALARM_HH || type == FBType.RALARM_H || type == FBType.RALARM_L)
                        {
                            switch (currentPropertyName)
                            {
                                case "Type":                                    
                                    mapPropertyValue["Type"] = e.Value.ToString();
                                    break;
                                case "DataType":
                                    mapPropertyValue["DataType"] = e.Value.ToString();
                                    break;
                            }
                            if (currentPropertyName.Equals("Type") || currentPropertyName.Equals("DataType"))
                            {
                                // For the RALARM family, the command id key is Type followed by
                                // DataType, so changing either one switches the block type.
                                SetCurrentInstructionIDandNameFromCombineValue(new string[] { mapPropertyValue["Type"].ToString() + mapPropertyValue["DataType"].ToString() });
                            }
                        }
                        break;

                    default:
                        // The row index comes from the suffix after "_", e.g. "Comment_2" gives 2.
                        // A name without a suffix uses row 0.
                        string[] tmpArr = currentPropertyName.Split('_');
                        if (tmpArr.Length > 1 && tmpArr[1] != string.Empty)
                        {
                            propertyNo = Convert.ToInt32(tmpArr[1]);
                        }
                        else
                        {
                            propertyNo = 0;
                        }
                        if (currentPropertyName.StartsWith(TagName))
                        {
                            // For address hidden/visble we must guarantee that e.Value has the tag name but not the address.
                            long result = 0;
                            // A purely numeric constant is normalised through long, e.g. "007"
                            // becomes "7".
                            if (WindLDR.Globals.Functions.GlobalFunctions.GetOperandType(e.Value.ToString()) == EnumOperandTypes.INPUT_BCD
                                && long.TryParse(e.Value.ToString(), out result))
                            {
                                e.Value = result.ToString();
                            }
                            db = mapPropertyValue["DeviceAddress_" + propertyNo].ToString();
                            cm = mapPropertyValue["Comment_" + propertyNo].ToString();
                            //if the tag is symbol tag it not allow user more than 20 characters tag name except Timer series instructions
                            string valuetrim = e.Value.ToString();
                            // A value longer than 20 characters is cut to 19 when numeric.
                            // Otherwise, leading zeros after the first character are dropped and
                            // the result is cut to 19 only if it is still over 20.
                            if (valuetrim.Length > 20)
                            {
                                if (Regex.IsMatch(e.Value.ToString(), "(^(\\+?\\-? *[0-9]+)([,0-9 ]*)([0-9 ])*$)|(^ *$)"))
                                {
                                    e.Value = valuetrim.Substring(0, 19);
                                }
                                else
                                {
                                    string frstvalue = e.Value.ToString();
                                    frstvalue = frstvalue.Substring(0, 1);
                                    string Secvalue = e.Value.ToString();
                                    Secvalue = Secvalue.Substring(1);
                                    string[] values = Secvalue.Split('0');
                                    foreach (char c in Secvalue.ToCharArray())
                                    {
                                        if (c.Equals('0'))
                                            Secvalue = Secvalue.Substring(1);
                                        else
                                            break;
                                    }
                                    valuetrim = frstvalue + Secvalue;
                                    if (valuetrim.ToString().Length > 20)
                                    {
                                        e.Value = valuetrim.Substring(0, 19);
                                    }
                                }
                            }
                            SetTagNameAndDeviceAddressAndCommentControlText(propertyNo, e.Value.ToString());
                            // Check the tag name and update the device address and comment.
                            txtTagNameTextChanged(propertyNo);
                        }
                        if (e.Property.Name.StartsWith(BlockNumber))
                        {
                            db = mapPropertyValue["DeviceAddress_" + propertyNo].ToString();
                            cm = mapPropertyValue["Comment_" + propertyNo].ToString();
                            e.Value = ProcessTagName(e.Value.ToString());
                            SetBlokNameAndDeviceAddressAndCommentProperty(propertyNo, e.Value.ToString());
                            // Update the device address and comment text.
                            txtBlockNumberTextChanged(propertyNo);
                        }
                        else if (e.Property.Name.StartsWith(InputInverted) || e.Property.Name.StartsWith(OutPutInverted))
                        {
                            // Inverted properties need no processing here.
                        }
                        else
                        {
                            if (e.Property.Name.StartsWith("Output") || e.Property.Name.StartsWith(Input) || e.Property.Name.StartsWith("Input"))
                            {
                                long result = 0;
                                // Input and Output properties use the row one above their own
                                // index, because row 0 holds the block number.
                                db = mapPropertyValue["DeviceAddress_" + (propertyNo + 1)].ToString();
                                cm = mapPropertyValue["Comment_" + (propertyNo + 1)].ToString();
                                if (WindLDR.Globals.Functions.GlobalFunctions.GetOperandType(e.Value.ToString()) == EnumOperandTypes.INPUT_BCD
                                && long.TryParse(e.Value.ToString(), out result))
                                {
                                    e.Value = result.ToString();
                                }
                                txtBlockNumberTextChanged(propertyNo + 1);
                            }
                            else if (currentPropertyName.StartsWith(Comment))
                            {
                                string comment = e.Value.ToString();
                                byte[] commentBytesArray = null;
                                commentBytesArray = UTF8Encoding.UTF8.GetBytes(comment);
                                // Characters are removed from the end until the UTF-8 form is at
                                // most 255 bytes, so multibyte text is never cut in the middle of
                                // a character.
                                if (commentBytesArray.Length > 255)
                                {
                                    while (commentBytesArray.Length > 255)
                                    {
                                        comment = comment.Remove(comment.Length - 1, 1);
                                        commentBytesArray = UTF8Encoding.UTF8.GetBytes(comment);
                                    }
                                    e.Value = comment;
                                }
                                SetCommentControlText(propertyNo, e.Value.ToString());
                                mapPropertyValue[currentPropertyName] = e.Value;
                                isTagSymbol = true;
                                //Remove comment change flag in operand structure.
                                UpdateTagNameChangeFlag(propertyNo, isTagSymbol);
                            }
                            else if (e.Property.Name.StartsWith("Output") || e.Property.Name.StartsWith(Input))
                            {
                                // For address hidden/visble we must guarantee that e.Value has the tag name but not the address.
                                e.Value = ProcessTagName(e.Value.ToString());
                            }
                            else if (currentPropertyName.Equals("DataRegisterSetting") || 
                                     currentPropertyName.Equals("PulseOutput"))
                            {
                                //if property changed in timer series instructions then only below function call will be done
                                UpdateTimerInstructionOperands(currentPropertyName, e.Value);
                            }
                        }
                        break;
                }
                // Comparison blocks skip the read-only refresh of the address rows.
                if (!(this.FunctionBlock is FBDDataClasses.SpecialFunctionBlocks.ComparisonFB))
                {
                    CheckDeviceAddress();
                }
                if (!UpdateFunctionBlockProperties(e))
                {
                    // On failed validation, the tag, address and comment for the row are restored
                    // together from the values saved before the edit, so the three never disagree.
                    if (currentPropertyName.StartsWith(BlockNumber))
                    {
                        mapPropertyValue[BlockNumber + propertyNo] = oldValue;
                        mapPropertyValue["DeviceAddress_" + propertyNo] = db;
                        mapPropertyValue["Comment_" + propertyNo] = cm;
                        SetTagNameAndDeviceAddressAndCommentControlText(propertyNo, oldValue);
                    }
                    else if (currentPropertyName.StartsWith(TagName))
                    {
                        mapPropertyValue["TagName_" + propertyNo] = oldValue;
                        mapPropertyValue["DeviceAddress_" + propertyNo] = db;
                        mapPropertyValue["Comment_" + propertyNo] = cm;
                        SetTagNameAndDeviceAddressAndCommentControlText(propertyNo, oldValue);
                    }
                    else if (currentPropertyName.StartsWith(Comment))
                    {
                        SetCommentControlText(propertyNo, oldValue);
                        mapPropertyValue[e.Property.Name] = oldValue;
                    }
                    else
                    {
                        mapPropertyValue[e.Property.Name] = oldValue;
                        e.Value = oldValue;
                    }
                }
                else
                {
                    // check whether update from DialogBox or not, if yes then dont update Onlinggrid
                    FBDPropertyGridItem gridItem = (FBDPropertyGridItem)sender;
                    // Updates the grid.
                    if (!gridItem.IsUpdateFromDialogBox)
                    {
                        // Edits coming from a dialog do not raise the drawing update; the flag is
                        // reset afterwards whatever the outcome.
                        OnDrawingEntityUpdation(tempFBEntity, e);
                    }

                    if (e.Property.Name.StartsWith(BlockNumber))
                    {
                        // Usage marks move from the old block address to the new one, so the
                        // address-in-use checks stay accurate.
                        functionBlock.UpdateDeviceAddressUsedInformation(symbolTable.GetAllocationNumber(e.OldValue.ToString()), false);
                        functionBlock.UpdateDeviceAddressUsedInformation(symbolTable.GetAllocationNumber(e.Value.ToString()), true);
                    }
                    gridItem.IsUpdateFromDialogBox = false;
                }
                // A full refresh happens only when the flag is set.
                if (canRefresAllProerties)
                {
                    // Update the PropertySheet change.
                    DelRefreshPropertySheet();
                }
                // To enable disable the save button.
                // In FBD we need to ensure all Basicsettings. So placed the method here.
                AfterPropertyUpdationCompleted(this, e);
            }
        }
        /// <summary>
        /// Retrieves the address when tag name is configured into taghelper.
        /// </summary>
        /// <param name="e">The value interprets the changed op data.</param>
        private void SetDeviceAddressForTagName(PropertySpecEventArgs e)
        {
            // Inverted flags are booleans and are never converted to addresses.
            if (!e.Property.Name.StartsWith(InputInverted) && !e.Property.Name.StartsWith(OutPutInverted))
            {
                string tagAddress = string.Empty;
                // Process valid TagName is tag name or allocation or not.
                if (e.Property.Name.StartsWith(TagName) || e.Property.Name.StartsWith(BlockNumber) || e.Property.Name.StartsWith(Input))
                {
                    // For address hidden/visble we must guarantee that e.Value has the tag name but not the address.
                    e.Value = ProcessTagName(e.Value.ToString());
                    // Check whether tagName is valid return allocation 
                    tagAddress = symbolTable.GetAllocationNumber(e.Value.ToString());
                    // Assinging the tag address.
                    if (!string.IsNullOrEmpty(tagAddress))
                    {
                        e.Value = tagAddress;
                    }
                }
                // Switch, demux and encoder blocks run tag resolution on every property, but
                // replace the value with the address only for Input properties.
                if (functionBlock.FunctionBlockType == FBType.EMUXSWITCH || functionBlock.FunctionBlockType == FBType.DEMUXSWITCH || functionBlock.FunctionBlockType == FBType.DEMUXENCODER)
                {
                    e.Value = ProcessTagName(e.Value.ToString());
                    // Check whether tagName is valid return allocation 
                    tagAddress = symbolTable.GetAllocationNumber(e.Value.ToString());
                    if (e.Property.Name.StartsWith(Input) && !string.IsNullOrEmpty(tagAddress))
                    {
                        // Assinging the tag address.
                        e.Value = tagAddress;
                    }
                }
            }
        }
        /// <summary>
        /// Setting all the drop down items to instrction pane
        /// </summary>
        /// <param name="functionBlocks">Array of FBtype.</param>
        public virtual void SetDropDownFunctionBlockItems(params FBType[] functionBlocks)
        {
            // Clears the old instructions.
            propertyInfo.Instrutions.Clear();
            // Obtaint the handler.
            FBConfigurationDataHandler fbConfigurationData =
                FBConfigurationDataHandler.Instance;
            foreach (FBType blk in functionBlocks)
            {
                // Get the details of the individual functionblock.
                IFunctionBlockInfo info = fbConfigurationData.GetInstructionInfo(blk);
                propertyInfo.Instrutions.Add(info.FunctionBlockName, (int)info.FunctionBlockType);
            }
        }

        /// <summary>
        /// Sets read only property for a given property or multiple properties.
        /// </summary>
        /// <param name="readOnly">Boolean representing read only or not.</param>
        /// <param name="setChildReadOnly">Setting child property read only</param>
        /// <param name="readOnlyPropertyNames">Names of the property.</param>
        public void SetExpandedPropertyReadOnly(bool readOnly, bool setChildReadOnly, params string[] readOnlyPropertyNames)
        {
            foreach (string propertyName in readOnlyPropertyNames)
            {
                GridProperty prop = propertyInfo.Properties.GetPropertyForName(propertyName);
                // The attribute array keeps its length and order; only ReadOnlyAttribute entries
                // are swapped out, and ProReadOnly follows them.
                Attribute[] newAttributes = new Attribute[prop.Attributes.Length];
                int index = 0;
                foreach (Attribute attribute in prop.Attributes)
                {
                    if (attribute is ReadOnlyAttribute)
                    {
                        if (readOnly)
                        {
                            newAttributes.SetValue(ReadOnlyAttribute.Yes, index++);
                            prop.ProReadOnly = true;
                        }
                        else
                        {
                            newAttributes.SetValue(ReadOnlyAttribute.No, index++);
                            prop.ProReadOnly = false;
                        }
                    }
                    else
                    {
                        newAttributes.SetValue(attribute, index++);
                    }
                }
                prop.Attributes = newAttributes;
                if (setChildReadOnly)
                {
                    // Children are reached through the parent's ExpandedProperty default value, so
                    // this needs a property created as a tag parent.
                    foreach (GridProperty childProperty in 
                        ((ExpandedProperty)prop.DefaultValue).ListOfChildProperties)
                    {
                        Attribute[] childAttributes = new Attribute[childProperty.Attributes.Length];
                        index = 0;
                        foreach (Attribute attribute in childProperty.Attributes)
                        {
                            if (attribute is ReadOnlyAttribute)
                            {
                                if (readOnly)
                                {
                                    childAttributes.SetValue(ReadOnlyAttribute.Yes, index++);
                                    childProperty.ProReadOnly = true;
                                }
                                else
                                {
                                    childAttributes.SetValue(ReadOnlyAttribute.No, index++);
                                    childProperty.ProReadOnly = false;
                                }
                            }
                            else
                            {
                                childAttributes.SetValue(attribute, index++);
                            }
                        }
                        childProperty.Attributes = childAttributes;
                    }
                }
            }
        }
        /// <summary>
        /// Gets the Block number of the specified output connected block.
        /// </summary>
        /// <param name="outPutNumber">Output connector number</param>
        /// <returns>Returns the allocation number.</returns>
        protected string GetBlockNumberForOutPut(int outPutNumber)
        {
            IFBConnector connector = functionBlock.OutputConnectors[outPutNumber];
            // Only the first wire of the connector is looked at; an unconnected connector or a
            // missing block gives an empty string.
            if (connector.ConnectedWireList.Count > 0)
            {
                IFunctionBlock block = CircuitDiagram.GetFunctionBlockForDeviceAddress
                    (connector.ConnectedWireList[0].Key);
                if (block != null)
                {
                    return block.OperandStructure.AllocationNumber;
                }
                return String.Empty;
            }
            return String.Empty;
        }

        /// <summary>
        /// Gets the Block number of the specified input connected block.
        /// </summary>
        /// <param name="inputNumber">Input connector number</param>
        /// <returns>Returns the allocation number.</returns>
        protected string GetBlockNumberForInput(int inputNumber)
        {
            IFBConnector connector = functionBlock.InputConnectors[inputNumber];
            if (connector.ConnectedWireList.Count > 0)
            {
                IFunctionBlock connectedBlock = null;
                IFunctionBlock block = CircuitDiagram.GetFunctionBlockForDeviceAddress
                    (connector.ConnectedWireList[0].Key);
                if (block != null)
                {
                    // A socket on the input is followed back to its source block, so the number
                    // returned is that of the real driver.
                    if (block.FunctionBlockType == FBType.SOCKET)
                    {
                        connectedBlock = ((PlugSocketEntity)block).SourceFB;
                    }
                    else
                    {
                        connectedBlock = block;
                    }
                }
                if (connectedBlock != null)
                {
                    return connectedBlock.OperandStructure.AllocationNumber;
                }
                return String.Empty;
            }
            return String.Empty;
        }
        /// <summary>
        /// Set Input inverted property for the block at the specified input connector number.
        /// </summary>
        /// <param name="number">Input connector number</param>
        /// <param name="inverted">Input of type bool representing whether it is inverted or not.</param>
        protected void SetInputInvertForBlock(int number, bool inverted)
        {
            this.functionBlock.InputConnectors[number].IsInverted = inverted;
        }
        /// <summary>
        /// Set Output inverted property for the block at the specified output connector number.
        /// </summary>
        /// <param name="number">Output connector number</param>
        /// <param name="inverted">Input of type bool representing whether it is inverted or not.</param>
        protected void SetOutPutInvertForBlock(int number, bool inverted)
        {
            this.functionBlock.OutputConnectors[number].IsInverted = inverted;
        }
        /// <summary>
        /// To update and validate operand structure in function block.
        /// </summary>
        /// <param name="e">Argument specifying chnage in property value.</param>
        /// <returns>Returns true if succesfully updated </returns>
        protected bool UpdateAndValidateOperandStructureForBasicSettings(PropertySpecEventArgs e)
        {

            // Commits a Basic Setting operand edit. It runs validation, the wire-recursion check
            // and the in-use check first, and only then changes the symbol table, the operand
            // structure and the connected blocks; any false return leaves those untouched.
            EnumDataTypes m_eDataType = FunctionBlock.DataType;
            // Default index 0 for all FB instrutions
            int Index = 0;
            // A non-zero changed-parameter index moves the edit from the block number at index 0
            // to that secondary operand row.
            if (indexChangedParamDLOGTRACE != 0)
                   Index = indexChangedParamDLOGTRACE;            
            // Holds text box which should be overriden.
            TextBoxX textBox = (TextBoxX)GetControlForName(Index, "TagName_" + Index);
            // Sheets that have no TagName row for this index fall back to the BlockNumber control
            // for the same index.
            if (textBox == null)
            {
                textBox = (TextBoxX)GetControlForName(Index, BlockNumber + Index);
            }
            TextBoxX deviceAddress = (TextBoxX)GetControlForName(Index, "DeviceAddress_" + Index);
            TextBoxX comment = (TextBoxX)GetControlForName(Index, "Comment_" + Index);
            string controlElement = comment.Text;
            if (!string.IsNullOrEmpty(textBox.Text))
            {
                if (!HelperFunctions.CheckForBlankOperand(textBox))
                {
                    // Return false if the value is not validated.
                    return false;
                }
                if (!HelperFunctions.CheckforUnregisteredTags(symbolTable, textBox))
                {
                    return false;
                }
            }
            string allocNo = deviceAddress.Text;
            TagOperand tOpearnd = HelperFunctions.GetTagOperand(commandID, m_eDataType,
                symbolTable, Index + 1, allocNo, false, -1, textBox);
            if (!HelperFunctions.ValidateOperands(instructionName, commandID.ToString(), m_eDataType,
                tOpearnd))
            {
                // Return false if the value is not validated.
                return false;
            }
            // Looks up the block named by the new value so that a wire loop between it and this
            // block can be refused before anything is changed.
            IFunctionBlock tempFB = this.CircuitDiagram.GetFunctionBlock(e.Value.ToString());

            /* If source fb of selected block is connected from the destination fb whose block
             * number property is selected, recursion between that two fbs is occuring.
             * So the selected propertyvalue updation is cancelled.*/
            if (this.functionBlock != null && tempFB != null && this.CircuitDiagram.IsWireRecursionCreated(tempFB,this.functionBlock))
            {
                return false;
            }
            
            // Cancel the updation if the new device address is already used by another block.
            if (e.Property.Name.StartsWith(BlockNumber) && e.Value != e.OldValue && IsBasicOperandInUsed(symbolTable.GetAllocationNumber(e.Value.ToString())))
            {
                return false;
            }

            // Only the main operand at index 0 clears the earlier symbol references; secondary
            // rows keep them and append their own.
            if (Index == 0)
            {
                // Remove the symbol table references.
                HelperFunctions.RemoveSymbolReferences(symbolTable, symbolRefSource);
            }
            // Checks the device address.
            if (allocNo.Equals(string.Empty))
            {
                allocNo = symbolTable.GetAllocationNumber(textBox.Text.Trim());
            }

            // Assigning the symol table value.
            // Update the symbol table with secondary operands.
            if (!isTagSymbol)
            {
                tagManager.AddNewSymbol(-1, textBox.Text, string.Empty, allocNo, true,
                (byte)2, EnumOperandFieldType.Local);
            }
            else
            {
                // Create Symbol for the tag.
                ISymbol symbol = HelperFunctions.CheckAndAddNewSymbol(symbolTable, textBox.Text,
                    allocNo, controlElement, true);
                // Assigning the Symbol value.
                if (symbol != null)
                {
                    int symbolID = symbol.GetSymbolId();
                    symbol.SetIsUsed(true);
                    symbol.SetComment(controlElement);
                }
            }
            // Variable to hold srcAllocation Number.
            string srcAllocationNumber = string.Empty;
            if (GetSymbolRef != null)
            {
                OperandStruct opStruct = new OperandStruct();
                // srcAllocationNumber is captured before the operand structure is replaced,
                // because the rewiring later needs the old number to find stale wire entries.
                if (Index == 0)
                {
                    // Updating the block number.
                    symbolRefSource.Clear();
                    AddSymbolReference(ref opStruct, allocNo);
                    symbolRefSource.Add(opStruct);
                    // Getting the source allocation number.
                    srcAllocationNumber = functionBlock.OperandStructure.AllocationNumber;
                    functionBlock.OperandStructure = opStruct;
                }         
                else if (this.functionBlock.ListOfSecondryOperands.Count != 0)
                {
                    // Updating the block number.
                    AddSymbolReference(ref opStruct, allocNo);
                    symbolRefSource.Add(opStruct);                   
                    // Assinging the slave operand structure.
                    functionBlock.ListOfSecondryOperands[indexChangedParamDLOGTRACE] = opStruct;
                    if (indexChangedParamDLOGTRACE == 0)
                        functionBlock.OperandStructure = opStruct;
                    functionBlock.SetOperandStructValue(indexChangedParamDLOGTRACE, functionBlock.ListOfSecondryOperands[indexChangedParamDLOGTRACE].AllocationNumber);
                }
                // Updating the map.
                if (e.Property.Name.StartsWith(TagName))
                {
                    mapPropertyValue["TagName_" + base.PropertyNumber] = textBox.Text;
                }
                else
                {
                    mapPropertyValue[BlockNumber + base.PropertyNumber] = textBox.Text;
                }
                mapPropertyValue["DeviceAddress_" + base.PropertyNumber] = deviceAddress.Text;
                mapPropertyValue["Comment_" + base.PropertyNumber] = comment.Text;
            }
            // Parameter-category edits do not change the block's own address, so the connected
            // blocks are left as they are.
            if (e.Property.Category != categoryParameters)
            {
                // Update the allocation number in ladder network
                UpdateNewInfoWithConnectedFBs(this.functionBlock, srcAllocationNumber);
            }
            return true;
        }

        /// <summary>
        /// Update FB's allocation number connected to input and output of the block
        /// </summary>
        /// <param name="block">The IFunctionBlock</param>
        /// <param name="oldAllocationNumber">The source FB's allocation number</param>
        private void UpdateNewInfoWithConnectedFBs(IFunctionBlock block, string oldAllocationNumber)
        {
            // Rewires every block linked to this one after its allocation number changed, so that
            // wire keys on both ends name the new number; inputs are handled first, then outputs.
            foreach (IFBConnector connectorInput in block.InputConnectors)
            {
                InputConnector inputConn = (InputConnector)connectorInput;
                if (inputConn.ConnectedWireList.Count > 0)
                {
                    IFunctionBlock sourceFB = this.CircuitDiagram.GetFunctionBlockForDeviceAddress(inputConn.ConnectedWireList[0].Key);
                    // A socket feeding this input is renamed "S" + this block's number + the input
                    // connector number, e.g. block "F12" on connector 3 gives "S123", so its key
                    // follows the block it feeds.
                    if (sourceFB.FunctionBlockType == FBType.SOCKET)
                    {
                        //Update plugblock in FBBase class.
                        OperandStruct tempopStruct0 = sourceFB.OperandStructure.Clone();
                        tempopStruct0.AllocationNumber = "S" + block.OperandStructure.AllocationNumber + inputConn.ConnectorNumber;
                        sourceFB.OperandStructure = tempopStruct0;
                        // The input's wire list is rebuilt so its only entry points at the renamed
                        // socket on pin 0; the old key would no longer resolve.
                        inputConn.ConnectedWireList.Clear();
                        inputConn.ConnectedWireList.Add(new KeyValuePair<string, int>
                                (sourceFB.OperandStructure.AllocationNumber, 0));

                        // The partner plug is looked up by the partner's current number before it
                        // is renamed, so the old value can still be found in the partner source's
                        // output list.
                        IFunctionBlock plugFB = CircuitDiagram.GetFunctionBlockForDeviceAddress
                                (((PlugSocketEntity)sourceFB).PartnerFB.OperandStructure.AllocationNumber);
                        string oldAllocation = plugFB.OperandStructure.AllocationNumber;
                        //opstruct Update
                        OperandStruct tempopStruct = plugFB.OperandStructure.Clone();
                        // The partner plug is renamed "P" + its source block's number + its
                        // connector number + the new socket number, which ties the name to both
                        // ends of the pair.
                        tempopStruct.AllocationNumber = "P" + ((PlugSocketEntity)sourceFB).SourceFB.OperandStructure.AllocationNumber +
                                ((PlugSocketEntity)plugFB).ConnectorNumber + sourceFB.OperandStructure.AllocationNumber;
                        plugFB.OperandStructure = tempopStruct;


                        //Sourcefb is updated whereas sourcefb2 is not updated. Lets update source fb 2
                        IFunctionBlock srcFB = CircuitDiagram.GetFunctionBlockForDeviceAddress
                                (((PlugSocketEntity)sourceFB).SourceFB.OperandStructure.AllocationNumber);

                        int dstOutputPinIndex = 0;

                        KeyValuePair<string, int> SrcFbPair = new KeyValuePair<string, int>(oldAllocation, dstOutputPinIndex);
                        // The old plug key is replaced in place at the same index, which keeps the
                        // order of the source's output wires unchanged.
                        if (srcFB.OutputConnectors[0].ConnectedWireList.Contains(SrcFbPair))
                        {
                            int index = srcFB.OutputConnectors[0].ConnectedWireList.IndexOf(SrcFbPair);
                            KeyValuePair<string, int> newKeyvALUE = new KeyValuePair<string, int>(plugFB.OperandStructure.AllocationNumber, dstOutputPinIndex);
                            srcFB.OutputConnectors[0].ConnectedWireList.Insert(index, newKeyvALUE);
                            srcFB.OutputConnectors[0].ConnectedWireList.Remove(SrcFbPair);
                        }

                        ((PlugSocketEntity)plugFB).PartnerFB = sourceFB;
                        //Update the source FB and dest FB proerly.The srouce and dest gets reersed
                        ((PlugSocketEntity)plugFB).DestinationFB = block;
                        ((PlugSocketEntity)plugFB).SourceFB = srcFB;

                        ((PlugSocketEntity)sourceFB).PartnerFB = plugFB;
                        //Update the source FB and dest FB proerly.The srouce and dest gets reersed
                        ((PlugSocketEntity)sourceFB).DestinationFB = block;
                        ((PlugSocketEntity)sourceFB).SourceFB = srcFB;
                    }
                    // Every source block, socket or not, drops the wire entry keyed by the old
                    // number and gets one keyed by the new number for the same connector. If no
                    // old entry exists, the remove does nothing and only the add takes effect.
                    KeyValuePair<string, int> newWireInfo = new KeyValuePair<string, int>
                        (block.OperandStructure.AllocationNumber, inputConn.ConnectorNumber);
                    KeyValuePair<string, int> oldWireInfo = new KeyValuePair<string, int>
                        (oldAllocationNumber, inputConn.ConnectorNumber);
                    sourceFB.OutputConnectors[0].ConnectedWireList.Remove(oldWireInfo);
                    sourceFB.OutputConnectors[0].ConnectedWireList.Add(newWireInfo);
                }
            }

            foreach (IFBConnector connectorOutput in block.OutputConnectors)
            {
                OutputConnector outputConn = (OutputConnector)connectorOutput;
                if (outputConn.ConnectedWireList.Count > 0)
                {
                    // Entries are replaced by index with RemoveAt and Insert, so the list length
                    // stays the same while the loop walks it.
                    for (int i = 0; i < outputConn.ConnectedWireList.Count; i++)
                    {
                        KeyValuePair<string, int> pair = outputConn.ConnectedWireList[i];
                        IFunctionBlock destinationblock = CircuitDiagram.GetFunctionBlockForDeviceAddress(pair.Key);
                        //if block is plug,update plug FB in FBBase class
                        if (destinationblock.FunctionBlockType == FBType.PLUG)
                        {
                            OperandStruct tempopStruct = destinationblock.OperandStructure.Clone();
                            // A plug fed by this block is renamed "P" + the new block number + its
                            // connector number + its partner's number, the same pattern used for
                            // plugs on the input side.
                            tempopStruct.AllocationNumber = "P" + block.OperandStructure.AllocationNumber +
                                   ((PlugSocketEntity)destinationblock).ConnectorNumber + ((PlugSocketEntity)destinationblock).PartnerFB.OperandStructure.AllocationNumber;
                            destinationblock.OperandStructure = tempopStruct;

                            outputConn.ConnectedWireList.RemoveAt(i);
                            outputConn.ConnectedWireList.Insert(i, new KeyValuePair<string, int>
                                    (destinationblock.OperandStructure.AllocationNumber, pair.Value));

                            IFunctionBlock someFB = CircuitDiagram.GetFunctionBlockForDeviceAddress(((PlugSocketEntity)destinationblock).PartnerFB.OperandStructure.AllocationNumber);
                            ((PlugSocketEntity)someFB).PartnerFB = destinationblock;
                            ((PlugSocketEntity)destinationblock).SourceFB = block;
                            ((PlugSocketEntity)someFB).SourceFB = block;
                        }
                        // The destination input keeps the value of its first existing wire entry
                        // and only takes the new source key. It assumes that input already holds
                        // at least one entry.
                        KeyValuePair<string, int> newInputWireInfo = new KeyValuePair<string, int>
                            (block.OperandStructure.AllocationNumber, destinationblock.InputConnectors[pair.Value].ConnectedWireList[0].Value);
                        destinationblock.InputConnectors[pair.Value].ConnectedWireList.Clear();
                        destinationblock.InputConnectors[pair.Value].ConnectedWireList.Add(newInputWireInfo);
                    }
                }
            }
        }

        /// <summary>
        /// Check whether the device address is used by the block itself.
        /// </summary>
        /// <param name="deviceAddress">Device address to be checked</param>
        private bool IsDeviceAddressUsedBySelf(string deviceAddress)
        {
            // An address inside this block's own consecutive address range is not a conflict, so
            // re-entering its own address is allowed.
            if (this.functionBlock.GetConsectiveDeviceAddressList(this.functionBlock.OperandStructure.AllocationNumber).Contains(deviceAddress))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Checks whether the device address is already used at any point in the project.
        /// </summary>
        /// <param name="deviceAddress">Device address to be checked.</param>
        /// <returns>True if the device address is used by another block. else return False.</returns>
        private bool IsBasicOperandInUsed(string deviceAddress)
        {
            // Falg returned.
            bool addressInUse = false;
            if (IsDeviceAddressUsedBySelf(deviceAddress))
            {
                return false;
            }
            // Shows the error box here itself, so callers only need to cancel the update on true.
            if(FBDValidationManager.Instance.IsDeviceAddressInUsed(deviceAddress))
            {
                string strCaption = XMLResourceManager.Default.GetMLString("IDS_Error", "Error");
                MessageBox.Show(string.Format(XMLResourceManager.Default.GetMLString("DEVICEADDRESS_ALREADY_USED_ERROR"), 
                    deviceAddress), strCaption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                addressInUse = true;
            }
            return addressInUse;
        }

        /// <summary>
        /// To Add Symbol reference
        /// </summary>
        /// <param name="operandStruct">The operand structure.</param>
        /// <param name="allocationnumber">Device address</param>
        private void AddSymbolReference(ref OperandStruct operandStruct, string allocationnumber)
        {
            string allocStr = allocationnumber;
            // Tag symbols are SYMBOLIC and others are DIRECT_CONSTANT, except that an address
            // starting with "U" and longer than one character is always SYMBOLIC.
            operandStruct.EnumOperandFieldType = isTagSymbol == true ? EnumOperandFieldType.SYMBOLIC : EnumOperandFieldType.DIRECT_CONSTANT;
            if (allocStr.Length > 1 && allocStr.Substring(0, 1) == "U")
            {
                operandStruct.EnumOperandFieldType = EnumOperandFieldType.SYMBOLIC;
            }
            operandStruct.AllocationNumber = allocStr;
        }

        /// <summary>
        /// Validate whether if the value exists in inputs and  outputs
        /// </summary>
        /// <returns>If it exists in Input Output then return true else false </returns>        
        protected bool UpdatedAndValidatedInputOutput(PropertySpecEventArgs e)
        {
            // Only Input and Output properties are checked; every other property passes as valid
            // without changes.
            bool isValid = false;
            TextBox tempTextBox = new TextBox();
            if (e.Property.Name.StartsWith(Input) || e.Property.Name.StartsWith("Output"))
            {
                string tagAddress = symbolTable.GetAllocationNumber(e.Value.ToString());
                if (string.IsNullOrEmpty(tagAddress))
                {
                    tagAddress = e.Value.ToString();
                }
                tempTextBox.Text = tagAddress;
                // An empty address is accepted at once and skips the range and blank checks.
                if (tagAddress.Equals(string.Empty))
                    return true;
                #region "Operand range validation"
                IFunctionBlock tempFB = null;
                // For status, input, BCD output, timer, counter and output operands, a temporary
                // block of the matching type is built so that the shared operand validator can
                // check the range. COIL operands are skipped.
                if (GlobalFunctions.IsValidAllocationNumber(tagAddress))
                {
                    EnumOperandTypes operandType = GlobalFunctions.GetOperandTypeFromAllocationNumber(tagAddress);
                    if (tagAddress.Length != 0 && operandType != EnumOperandTypes.COIL)
                    {
                        if (operandType == EnumOperandTypes.STATUS ||
                            operandType == EnumOperandTypes.InputRelay ||
                            operandType == EnumOperandTypes.OUTPUT_BCD ||
                            operandType == EnumOperandTypes.Timer ||
                            operandType == EnumOperandTypes.Counter ||
                            operandType == EnumOperandTypes.OutputRelay)
                        {
                            FBType tempFBType = FBType.SUBFUNCTION;
                            switch (operandType)
                            {
                                case EnumOperandTypes.InputRelay:
                                    tempFBType = FBType.INPUT;
                                    break;
                                case EnumOperandTypes.OutputRelay:
                                    tempFBType = FBType.OUTPUT;
                                    break;
                                case EnumOperandTypes.OUTPUT_BCD:
                                    tempFBType = FBType.VARIABLE;
                                    break;
                                case EnumOperandTypes.Timer:
                                    tempFBType = FBType.TIMER;
                                    break;
                                case EnumOperandTypes.Counter:
                                    tempFBType = FBType.COUNTER;
                                    break;
                                case EnumOperandTypes.STATUS:
                                    tempFBType = FBType.STATUS;
                                    break;
                                default:
                                    tempFBType = FBType.SUBFUNCTION;
                                    break;
                            }
                            tempFB = FBProvider.Instance.GetFBFunctionBlock(tempFBType, new Point(0, 0));
                            // Updating the block number.
                            tempFB.BlockNumber = GlobalFunctions.GetAllocationNumberValue(tagAddress);
                            TagOperand tag = new TagOperand();
                            tag.AllocationNumber = tagAddress;
                            tag.OperandNumber = 1;
                            /* If device address is invalid,"Value is out of the operand range." message is displayed 
                        *  and cancel the selected property value updation due to the message box confirmation actions.
                        *  Eg: select tagname/BlockNumber property, input B device address and select yes.*/
                            if (!HelperFunctions.ValidateOperands(tempFB.FunctionBlockName, ((int)tempFB.FunctionBlockType).ToString(), EnumDataTypes.NoDataType, false, tag))
                            {
                                return false;
                            }

                        }
                    }
                }
                #endregion
                // De not allow blank for the operands.
                if (!string.IsNullOrEmpty(tagAddress))
                {
                    if (!HelperFunctions.CheckForBlankOperand(tempTextBox))
                    {
                        // Return false if the value is not validated.
                        return false;
                    }
                    // Check for unregistered tags.
                    if (!HelperFunctions.CheckforUnregisteredTags(symbolTable, tempTextBox))
                    {
                        return false;
                    }
                }
                // Pointing an input or output at this block's own address is rejected; the map is
                // updated only when the range check passes.
                if (this.FunctionBlock.GetDeviceAddress().Equals(tagAddress))
                {
                    isValid = false;
                }
                else if (TagValidator.Instance.ValidatedInputDeviceAddressRange(tagAddress, EnumDataTypes.NoDataType))
                {
                    mapPropertyValue[e.Property.Name] = e.Value;
                    isValid = true;
                }
            }
            else
            {
                isValid = true;
            }
            return isValid;
        }        

        /// <summary>
        /// Creates the custom properties.
        /// </summary>
        /// <param name="displayName">Display name.</param>
        /// <param name="internalPropertyName">Internal property name.</param>
        /// <param name="index">The index.</param>
        /// <param name="displayCategorySetting">Category type.</param>
        public void CreateCustomPropertiesForQuantity(string displayName, string internalPropertyName, int index, string displayCategorySetting)
        {
            if (string.IsNullOrEmpty(displayName))
            {
                // Retrieves the string for resource
                displayName = displayBlockNumber;
            }
            // Variable to select the internal property name.
            string propertyName;
            //Instantiating and updating the ExpandedProperty with information.
            FBDExpandedProperty expProp = new FBDExpandedProperty(propertyInfo);
            propertyName = internalPropertyName + index;
            // Create Tag name(parent property)
            expProp.AddParentProperty(AddTagNameAsParentProperty(propertyName, displayName,
                expProp, typeof(TextBoxControl), displayCategorySetting));
        }
    }
}
