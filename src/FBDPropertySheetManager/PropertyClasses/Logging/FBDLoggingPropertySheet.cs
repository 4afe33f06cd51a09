/*
 * Base property sheet for the logging blocks, with DLOG and DTrace as the only types it
 * recognises. It sets up category names keyed by row: 0 for execution inputs, and 1 to 3 for
 * Folder Name, Execution Status and Data Settings. CreateProperties reads these keys back to place
 * each grid row. It also keeps operandStructList, a cloned working copy of the block's secondary
 * operands that subclasses refresh with SetSecondryOperandStructList before reading.
 * UpdateAndValidateFolderName is the folder-name check that subclasses run before applying an
 * edit.
 */
using FBCommonInterfaces;
using FBD.CommonEnumerations;
using FBDDataClasses.BasicDrawing.FunctionalBlocks.BasicBlocks;
using FBDPropertySheetManager.Control;
using FBDPropertySheetManager.PropertyClassess;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Structures;
using WindLDR.GlobalPropertySheetManager;
using WindLDR.GlobalPropertySheetManager.Controls;
using WindLDR.GlobalPropertySheetManager.GirdProperties;
using WindLDR.DialogManager;
using FBDDataClasses.FunctionaBlocks.BasicBlocks;
using System.Text.RegularExpressions;

namespace FBDPropertySheetManager.PropertyClasses.Logging
{
    public class FBDLoggingPropertySheet : FBDPropertySheetBase
    {
        XMLResourceManager xmlResourceManager = XMLResourceManager.Default;

        /// <summary>
        /// Each entry is built by SetSecondryOperandStructList from a Clone() of the block's
        /// secondary operand at the same index. Subclasses push entries back explicitly, for
        /// example through SetOperandStructValue.
        /// </summary>
        protected List<OperandStruct> operandStructList = new List<OperandStruct>();

        public FBDLoggingPropertySheet(IFunctionBlock element, ITagProvider tagManagerProvider, ISymbolTable symbolTable)
           : base(element, tagManagerProvider, symbolTable)
        {
            this.noOfEditableOperands = 1;
        }

        public override void InitPropertySheetGroupDisplayData()
        {
            for (int count = 1; count <= FunctionBlock.Inputs; count++)
            {
                // All inputs share the Execution Input category. With more than one input, key 1
                // and up are overwritten by the parameter rows below.
                mapCategory.Add(count - 1, XMLResourceManager.Default.GetMLString("EXECUTION_INPUT_0", "Execution Input"));
            }

            mapCategory[1] = XMLResourceManager.Default.GetMLString("FBD_LOGGING_FOLDERNAME_0", "Folder Name");
            mapCategory[2] = XMLResourceManager.Default.GetMLString("FBD_LOGGING_EXECUTIONSTATUS_0", "Execution Status");
            mapCategory[3] = XMLResourceManager.Default.GetMLString("FBD_LOGGING_DATASETTINGS_0", "Data Settings");
        }

        public override void CreateListOfInstructionDropDownItems()
        {
            FBType fbType = (FBType)this.commandID;
            // Only DLOG and DTrace add an entry; for any other type the instruction drop-down list
            // stays empty.
            if (fbType == FBType.DLOG || fbType == FBType.DTrace)
            {
                this.propertyInfo.Instrutions.Add(this.FunctionBlock.FunctionBlockName, (int)this.FunctionBlock.FunctionBlockType);
            }
        }

       

        public override void SetPropertyCount()
        {
            totalProperties = 10;
        }

        public override void CreateProperties()
        {
            this.AddInstTypeProperty();
            this.CreateBasicSettingProperties();

            // Input settings
            string category = string.Empty;
            string newProperty = string.Empty;
            catetgoryDeviceSetting = XMLResourceManager.Default.GetMLString("INPUT_SETTINGS_0", "Input Settings");
            for (int count = 0; count <FunctionBlock.Inputs; count++)
            {
                // Every input row uses category key 0, whatever the value of count.
                mapCategory.TryGetValue(0, out category);
                FBDExpandedProperty expandedProperty = new FBDExpandedProperty(this.propertyInfo);
                newProperty = Input + count.ToString();
                expandedProperty.AddParentProperty(this.AddTagNameAsParentProperty(newProperty, category, expandedProperty, typeof(FBDPropertySheetManager.Control.FBDTextBoxWithButton), catetgoryDeviceSetting, new bool[]{}));
                // The device address and comment children are numbered from 1, while the parent
                // Input and InputInverted names are numbered from 0. For example, Input + "0"
                // pairs with DeviceAddress_1 and Comment_1.
                newProperty = "DeviceAddress_" + (count + 1).ToString();
                expandedProperty.AddChildProperty(this.AddDeviceAddressProperty(newProperty, category));

                newProperty = "Comment_" + (count + 1).ToString();
                expandedProperty.AddChildProperty(this.AddCommentProperty(newProperty, category));

                newProperty = InputInverted + count.ToString();
                 expandedProperty.AddChildProperty(this.AddInputInvertProperty(newProperty, category));
            }

            // Parameters
            catetgoryDeviceSetting = XMLResourceManager.Default.GetMLString("PARAMETERS_2", "Parameters");
            

            if (this.FunctionBlock.FunctionBlockType == FBType.DLOG || this.FunctionBlock.FunctionBlockType == FBType.DTrace)
            {
                // The three parameter rows use category keys 1 to 3. Row 1 is a plain text box,
                // row 2 gets the custom TagName_2 properties, and row 3 is a Data Settings parent
                // row with a button.
                for (int count = 1; count <= 3; count++)
                {
                    mapCategory.TryGetValue(count, out category);
                    FBDExpandedProperty expandedProperty = new FBDExpandedProperty(this.propertyInfo);
                    newProperty = "TagName_" + count.ToString();

                        if (count == 1)
                        {
                            // The Folder Name property is named by its localized text, so its key
                            // follows the resource string.
                            newProperty = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("FBD_LOGGING_FOLDERNAME_0", "Folder Name");
                            this.AddPropertyToCategory(newProperty, catetgoryDeviceSetting, newProperty, typeof(TextBoxControl));
                        }
                        else if (count == 2)
                        {
                            this.CreateCustomProperties(category, "TagName_", count, catetgoryDeviceSetting);
                        }
                        else if (count == 3)
                        {
                            newProperty = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("FBD_LOGGING_DATASETTINGS_0", "Data Settings");
                            GridProperty parentProperty = this.AddTagNameAsParentProperty(newProperty, category, expandedProperty, typeof(FBDTextBoxWithButton), catetgoryDeviceSetting, new bool[]{ });
                            expandedProperty.AddParentProperty(parentProperty);
                        }
                   
                }
            }
        }
        public void MapControlProperties()
        {
            mapPropertyValue["Data Settings"] = string.Empty;
        }
        protected bool UpdateAndValidateFolderName(string foldername, PropertySpecEventArgs e)
        {
            // Only the folder-name property is checked; every other property passes straight
            // through with true.
            if (foldername == varFolderName)
            {
                string folderName = e.Value.ToString().Trim();
                XMLResourceManager xmlresourcemanager = XMLResourceManager.Default;
                // An empty or all-blank name clears operand 1 in both the block and the clone, and
                // sets its field type to None.
                if (string.IsNullOrEmpty(folderName))
                {
                    functionBlock.GetOperand(1).AllocationNumber = folderName;
                    operandStructList[1].AllocationNumber = folderName;
                    functionBlock.GetOperand(1).EnumOperandFieldType = EnumOperandFieldType.None;
                }
                else
                {
                    // Rejects path-reserved characters, runs of two or more dots, and a leading or
                    // trailing dot. For example, "a..b" and ".log" both fail.
                    System.Text.RegularExpressions.Regex alphaNumSpecialChars = new System.Text.RegularExpressions.Regex(@"[/\\:*?""<>|#{}%&~]|\.{2,}|\.$|^\.");
                    if (alphaNumSpecialChars.IsMatch(folderName))
                    {
                        HelperFunctions.ShowError(WLRNV4CommonDialog.Functions.CommonErrorCodes.INVALID_FOLDER_NAME, string.Empty, string.Empty);
                        return false;

                    }

                    // Names longer than 8 bytes, as counted by GlobalFunctions.StringToByteArray,
                    // are rejected.
                    if (GlobalFunctions.StringToByteArray(folderName).Length > 8)
                    {
                        string caption = xmlresourcemanager.GetMLString("IDS_ERROR");
                        MessageBox.Show(xmlresourcemanager.GetMLString("FOLDER_NAME_RANGE"), caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                    else
                    {
                        // The pattern allows only letters, digits, space and the printable ASCII
                        // punctuation ranges. A name with any other character, such as an accented
                        // letter, fails.
                        System.Text.RegularExpressions.Regex alphaNumSpecialCharsnew = new System.Text.RegularExpressions.Regex("^[a-zA-Z0-9 !-/:-@[-`{-~]+$");
                        if (!alphaNumSpecialCharsnew.IsMatch(folderName))
                        {
                            string caption = xmlresourcemanager.GetMLString("IDS_ERROR");
                            MessageBox.Show(xmlresourcemanager.GetMLString("ALPHA_NUMERIC_ONLY"), caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return false;
                        }
                        else
                        {
                            // The trimmed name is written back into e.Value, so later handlers
                            // store it without surrounding blanks. Storing a non-empty name is
                            // left to those handlers.
                            e.Value = folderName;
                        }
                    }
                }
            }

            return true;
        }
        protected void SetSecondryOperandStructList()
        {
            // Clearing first keeps each clone at the same index as its source operand and drops
            // any stale entries.
            this.operandStructList.Clear();
            foreach (OperandStruct item in functionBlock.ListOfSecondryOperands)
            {
                this.operandStructList.Add(item.Clone());
            }
        }
    }
}
