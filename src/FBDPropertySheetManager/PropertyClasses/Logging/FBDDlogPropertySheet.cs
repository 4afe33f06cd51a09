/*
 * Drives the property grid for a DLOG function block. SetPropertyDefValuesAndControls fills
 * mapPropertyValue and two rows of text box controls from the block's connectors, its secondary
 * operands and the symbol table. When the user edits a value, UpdateFunctionBlockProperties
 * records which numbered TagName_/Comment_ row changed, runs the basic-setting and folder-name
 * checks, and then passes the edit to HandlePropertyValueChanged. That method writes the value
 * into the map, the block and the symbol table. operandStructList is rebuilt from the block before
 * each step that reads it. Index 1 holds the folder name and index 2 holds the address shown in
 * parameter row 2.
 */
using FBCommonInterfaces;
using FBD.CommonEnumerations;
using FBDDataClasses.BasicDrawing.FunctionalBlocks.BasicBlocks;
using FBDPropertySheetManager.PropertyClassess;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Structures;
using WindLDR.GlobalPropertySheetManager;
using WindLDR.GlobalPropertySheetManager.GirdProperties;
using WindLDR.DialogManager;
using FBDDataClasses.FunctionaBlocks.BasicBlocks;

namespace FBDPropertySheetManager.PropertyClasses.Logging
{
    public class FBDDlogPropertySheet : FBDLoggingPropertySheet
    {
        public FBDDlogPropertySheet(IFunctionBlock element, ITagProvider tagManagerProvider, ISymbolTable symbolTable)
           : base(element, tagManagerProvider, symbolTable)
        {
            this.noOfEditableOperands = 1;
        }

        public override void SetPropertyDefValuesAndControls()
        {

            string propertyName;
            string blockNumber = string.Empty;
            string tagName = string.Empty;
            string newValue = string.Empty;
            // For input
            for (int count = 0; count < FunctionBlock.Inputs; count++)
            {
                // Each input gets two map entries: Input plus the zero-based index holds the
                // connected block number, and InputInverted plus the index holds the connector's
                // inversion flag.
                propertyName = Input + count.ToString();
                blockNumber = GetBlockNumberForInput(count);
                mapPropertyValue[propertyName] = blockNumber;

                propertyName = InputInverted + count.ToString();
                mapPropertyValue[propertyName] = FunctionBlock.InputConnectors[count].IsInverted ? true : false;
            }

            // Only output connector 0 is read; the block is treated as having a single output.
            mapPropertyValue[OutPut] = this.GetBlockNumberForOutPut(0);
            mapPropertyValue[OutPutInverted] = FunctionBlock.OutputConnectors[0].IsInverted ? true : false;

            FBDLOG objFunctionBlock = null;
            objFunctionBlock = (FBDLOG)FunctionBlock;
            this.SetSecondryOperandStructList();
            // The folder name comes straight from the block's secondary operand 1, not from the
            // cloned list.
            mapPropertyValue[varFolderName] = objFunctionBlock.ListOfSecondryOperands[1].AllocationNumber;
            // Resets the "Data Settings" entry to an empty string before the basic settings get
            // their defaults.
            MapControlProperties();
            SetDefaultValuesOfBasicSettingProperties();

            // Builds two parameter rows. Row 1 takes its address from the value already stored
            // under Input + "0". Row 2 takes its address from operandStructList[2].
            for (int count = 1; count <= 2; count++)
            {
                List<System.Windows.Forms.Control> controlList = new List<System.Windows.Forms.Control>();
                propertyName = "DeviceAddress_" + count.ToString();
                if (count == 1)
                {
                    newValue = Input + (count-1).ToString();
                    blockNumber = mapPropertyValue[newValue].ToString();
                }
                else
                {
                    blockNumber = operandStructList[count].AllocationNumber;
                }

                CreateTextBoxControlAndSetPropertyValue(propertyName, blockNumber, controlList);

                // Reads back the address just stored under DeviceAddress_n and looks up its tag
                // name in the symbol table.
                tagName = this.symbolTable.GetTagName(mapPropertyValue[propertyName].ToString());
                propertyName = "TagName_" + count.ToString();
                // When the symbol table has no tag for the address, the address itself is shown as
                // the tag name.
                tagName = tagName == string.Empty ? blockNumber : tagName;
                CreateTextBoxControlAndSetPropertyValue(propertyName, tagName, controlList);

                // The comment is looked up by the TagName_n value rather than by the address,
                // because propertyName still holds the TagName_ key here.
                string comment = this.symbolTable.GetComment(mapPropertyValue[propertyName].ToString());
                propertyName = "Comment_" + count.ToString();
                CreateTextBoxControlAndSetPropertyValue(propertyName, comment, controlList);

                mapColControls.Add(count, controlList);
            }
        }
       
        public override bool UpdateFunctionBlockProperties(PropertySpecEventArgs e)
        {
            // Clears the global UseLDRFile flag on every edit, before any validation runs.
            WindLDR.ConfigurationManagement.ConfigurationManager.UseLDRFile = false;
            if (e.Property.Name.StartsWith("TagName_") || e.Property.Name.StartsWith("Comment_"))
            {
                string indexChanged = string.Empty;
                if (e.Property.Name.StartsWith("TagName_"))
                {
                    // Only the single character after the prefix is read. For example, "Comment_2"
                    // gives "2", so row numbers must stay one digit long.
                    indexChanged = e.Property.Name.Substring("TagName_".Length, 1);
                }
                else
                {
                    indexChanged = e.Property.Name.Substring("Comment_".Length, 1);
                }

                // The changed row number is kept in indexChangedParamDLOGTRACE and mirrored to the
                // base class's PropertyNumber. Edits to any other property reset both to 0.
                this.indexChangedParamDLOGTRACE = Convert.ToInt32(indexChanged);
                base.PropertyNumber = this.indexChangedParamDLOGTRACE;
            }
            else
            {
                this.indexChangedParamDLOGTRACE = 0;
                base.PropertyNumber =  this.indexChangedParamDLOGTRACE;
            }

            this.SetSecondryOperandStructList();
            // The basic-setting check is skipped for the Data Settings property and for anything
            // in the Execution Input category. The three checks run in order, and the first one
            // that fails ends the update with false.
            if (e.Property.Name != varDataSettings && e.Property.Category.ToString() != XMLResourceManager.Default.GetMLString("EXECUTION_INPUT_0") && !UpdateAndValidateOperandStructureForBasicSettings(e))
                return false;
            if (!UpdateAndValidateFolderName(e.Property.Name, e))
                return false;
            if (!HandlePropertyValueChanged(e))
                return false;

            return true;

        }

        public override bool HandlePropertyValueChanged(PropertySpecEventArgs e)
        {
            bool canUpdate = true;
            string toUpdatePropName = e.Property.Name;
            int number = 0;
            FBDLOG objFunctionBlock = null;
            objFunctionBlock = (FBDLOG)this.FunctionBlock;
            this.SetSecondryOperandStructList();
            // Properties in the literal "Basic Settings" category fall straight through and report
            // success here; they are handled by the basic-setting validation instead.
            if (e.Property.Category != "Basic Settings")
            {
                string[] result = toUpdatePropName.Split(new char[] { '_' });

                //Below code is added to get the number associated with each property name eg. IN1_, IN10_ etc 
                if (result.Length > 1 && result[1] != string.Empty)
                {
                    // A suffix that is not numeric makes Convert.ToInt32 throw at this point,
                    // outside the try block below.
                    number = Convert.ToInt32(result[1]);
                }

                if (toUpdatePropName.StartsWith(InputInverted))
                {
                    this.SetInputInvertForBlock(number, (bool)e.Value);
                    mapPropertyValue[toUpdatePropName] = (bool)e.Value;
                }
                else if (toUpdatePropName.StartsWith(OutPutInverted))
                {
                    this.SetOutPutInvertForBlock(number, (bool)e.Value);
                    mapPropertyValue[toUpdatePropName] = (bool)e.Value;
                }
                else if (toUpdatePropName.StartsWith(Input) || toUpdatePropName.StartsWith("Output"))
                {
                    if (toUpdatePropName.StartsWith(Input))
                    {
                        string value = e.Value.ToString();
                        // MMS operands are rejected even when the general input validation passes.
                        // Both kinds of failure show error 1 with the value and the block name.
                        EnumOperandTypes enumOperand = GlobalFunctions.GetOperandType(value);
                        if (UpdatedAndValidatedInputOutput(e) && enumOperand != EnumOperandTypes.MMS)
                        {
                            mapPropertyValue[e.Property.Name] = value;

                            canUpdate = true;
                        }
                        else
                        {
                            HelperFunctions.ShowError(1, value, this.functionBlock.FunctionBlockName);
                            canUpdate = false;
                        }

                    }
                    else
                    {
                        // Names starting with "Output" are stored as given, without validation.
                        mapPropertyValue[toUpdatePropName] = e.Value;
                    }
                }
                else if (toUpdatePropName.StartsWith("Comment_"))
                {
                    string comment = e.Value.ToString();
                    mapPropertyValue[e.Property.Name] = comment;
                    // The comment is written to the symbol table under the address of the same
                    // row. For example, Comment_2 is stored against the value of DeviceAddress_2.
                    this.SetComment(mapPropertyValue["DeviceAddress_" + result[1]].ToString(), comment);
                }

                // This check sits outside the preceding if/else chain. It updates clone operand 1
                // and the block's operand 1 so they match the map.
                if (e.Property.Name == varFolderName)
                {
                    mapPropertyValue[toUpdatePropName] = e.Value;
                    operandStructList[1].AllocationNumber = (e.Value).ToString();
                    objFunctionBlock.SetOperandStructValue(1, operandStructList[1].AllocationNumber.ToString());
                }
                try
                {
                    if (e.Property.Name == varDataSettings)
                    {
                        // For count 0, the folder name is taken from operand 1. For count 1,
                        // operand 2 is copied into TagName_2 and DeviceAddress_2, pushed to the
                        // block, row 2 is refreshed, and the loop breaks. count 2 is never
                        // reached.
                        for (int count = 0; count < 3; count++)
                        {
                            if (count == 1)
                            {
                                mapPropertyValue["TagName_" + (count + 1).ToString()] = operandStructList[count + 1].AllocationNumber;
                                mapPropertyValue["DeviceAddress_" + (count + 1).ToString()] = operandStructList[count + 1].AllocationNumber;
                                objFunctionBlock.SetOperandStructValue(2, operandStructList[2].AllocationNumber.ToString());
                                this.SetBlokNameAndDeviceAddressAndCommentProperty(2, operandStructList[2].AllocationNumber.ToString());
                                this.CheckDeviceAddressForConstantTypeForDialogOperationStatus();
                                break;
                            }
                            mapPropertyValue[varFolderName] = operandStructList[count + 1].AllocationNumber;
                        }

                    }
                    else if (e.Property.Name.StartsWith("TagName_") || e.Property.Name.StartsWith("Comment_"))
                    {
                        // A tag name or comment edit pushes the current clone of operand 2 back
                        // into the block.
                        objFunctionBlock.SetOperandStructValue(2, operandStructList[2].AllocationNumber.ToString());
                    }
                }
                catch (Exception ex)
                {
                    // Any exception in this block is only shown to the user; canUpdate keeps its
                    // earlier value.
                    MessageBox.Show(ex.Message);
                }
            }

            return canUpdate;
        }

        /// <summary>
        /// Makes the row-2 Comment_ control editable when operand 2 holds a non-empty address that
        /// is not a Constant. This method never sets anything back to read-only.
        /// </summary>
        public void CheckDeviceAddressForConstantTypeForDialogOperationStatus()
        {
            FBDLOG objFunctionBlock = (FBDLOG)this.FunctionBlock;

            foreach (KeyValuePair<int, List<System.Windows.Forms.Control>> item in mapColControls)
            {
                foreach (var control in item.Value)
                {
                    if (!(GlobalFunctions.GetOperandType(objFunctionBlock.GetOperandStruct(2).AllocationNumber.ToString()).Equals(EnumOperandTypes.Constant)) && !String.IsNullOrEmpty(objFunctionBlock.GetOperandStruct(2).AllocationNumber.ToString()))
                    {
                        if (item.Key == 2 && control.Name.Contains("Comment_"))
                        {
                            this.SetPropertiesReadOnly(false, new string[] { control.Name });
                        }
                    }
                }

            }
        }


    }

}
