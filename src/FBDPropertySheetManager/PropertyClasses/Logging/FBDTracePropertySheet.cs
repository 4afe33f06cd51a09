/*
 * Drives the property sheet of a trace function block: it fills a value map and two rows of
 * address, tag-name and comment text boxes from the block's connectors and secondary operands,
 * then writes each edited property back to the block. SetPropertyDefValuesAndControls must run
 * first, because it builds mapPropertyValue and mapColControls, which the edit path and the
 * read-only check read later. An edit enters UpdateFunctionBlockProperties, which records the
 * changed row, runs the basic-settings and folder-name validators and then
 * HandlePropertyValueChanged, stopping at the first that fails. Row 1 mirrors input 0, row 2
 * mirrors secondary operand 2, and operand 1 holds the folder name.
 */
using FBCommonInterfaces;

using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.ConfigurationManagement;
using WindLDR.DialogManager;

using System.Collections.Generic;
using System;
using System.Windows.Forms;

namespace FBDPropertySheetManager.PropertyClasses.Logging
{
    using Control = System.Windows.Forms.Control;

    public class FBDTracePropertySheet : FBDLoggingPropertySheet
    {
        #region ConstructorRegion

        public FBDTracePropertySheet(IFunctionBlock element, WindLDR.CommonInterfaces.TagManager.ITagProvider tagManagerProvider, WindLDR.CommonInterfaces.TagManager.ISymbolTable symbolTable)
            : base(element, tagManagerProvider, symbolTable)
        {
            noOfEditableOperands = 1;
        }

        #endregion ConstructorRegion


        #region MethodRegion

        /// <summary>
        /// Populating PropertyPages with SetPropertySpec and control event argument
        /// </summary>
        public override void SetPropertyDefValuesAndControls()
        {
            string strPropertyName;
            string strDeviceAddress = string.Empty;
            string strViewComment = string.Empty;
            string strTagName = string.Empty;

            // Each input gets two map entries keyed by its index; for example, input 0 gives
            // Input+"0", holding the connected block number, and InputInverted+"0", holding its
            // inversion flag.
            for (int iIndex = 0; iIndex < this.FunctionBlock.Inputs; iIndex++)
            {
                strPropertyName = Input + iIndex.ToString();
                strDeviceAddress = GetBlockNumberForInput(iIndex);
                mapPropertyValue[strPropertyName] = strDeviceAddress;
                strPropertyName = InputInverted + iIndex.ToString();
                mapPropertyValue[strPropertyName] = FunctionBlock.InputConnectors[iIndex].IsInverted ? true : false;
            }
           
            // Only output connector 0 is read, so the sheet maps a single output.
            mapPropertyValue[OutPut] = GetBlockNumberForOutPut(0);
            mapPropertyValue[OutPutInverted] = FunctionBlock.OutputConnectors[0].IsInverted ? true : false;

            FBDDataClasses.BasicDrawing.FunctionalBlocks.BasicBlocks.FBDTRACE FBDTRACE = null;
            // The cast throws InvalidCastException unless the sheet was built for a trace block;
            // the secondary operand list below is read from that type.
            FBDTRACE = (FBDDataClasses.BasicDrawing.FunctionalBlocks.BasicBlocks.FBDTRACE)FunctionBlock;

            // Operand 1 of the secondary list holds the folder name and operand 2 the data-row
            // address; index 0 is not read here.
            operandStructList = FBDTRACE.ListOfSecondryOperands;
            mapPropertyValue[varFolderName] = FBDTRACE.ListOfSecondryOperands[1].AllocationNumber;


            MapControlProperties();

            SetDefaultValuesOfBasicSettingProperties();
            // Builds two rows, keyed 1 and 2 in mapColControls, each with DeviceAddress_n,
            // TagName_n and Comment_n boxes;
            // CheckDeviceAddressForConstantTypeForDialogOperationStatus later finds row 2 by that
            // key.
            for (int iFBDTRACEIndex = 1; iFBDTRACEIndex <= 2; iFBDTRACEIndex++)
            {
                List<Control> listofProperty = new List<Control>();
                //SetPropertyDefValueForDeviceAddress
                strPropertyName = "DeviceAddress_" + iFBDTRACEIndex.ToString();
                // Row 1 shows the address stored for input 0 (key Input+"0"), so it follows the
                // wired input; row 2 shows the allocation of secondary operand 2.
                if (iFBDTRACEIndex == 1)
                {
                    strViewComment = Input + (iFBDTRACEIndex - 1).ToString();
                    strDeviceAddress = mapPropertyValue[strViewComment].ToString();
                }
                else
                {
                    strDeviceAddress = operandStructList[iFBDTRACEIndex].AllocationNumber;
                }

                base.CreateTextBoxControlAndSetPropertyValue(strPropertyName, strDeviceAddress, listofProperty);
                // End of SetPropertyDefValueForDeviceAddress
                //CreateTextBoxControlAndSetPropertyValue for TagName
                strTagName = symbolTable.GetTagName(mapPropertyValue[strPropertyName].ToString());
                // The tag name is looked up from the map entry under DeviceAddress_n; when the
                // symbol table returns an empty string, the raw address is shown in its place.
                strTagName = strTagName == string.Empty ? strDeviceAddress : strTagName;
                strPropertyName = "TagName_" + iFBDTRACEIndex.ToString();
                base.CreateTextBoxControlAndSetPropertyValue(strPropertyName, strTagName, listofProperty);
                //END of CreateTextBoxControlAndSetPropertyValue for TagName
                //CreateTextBoxControlAndSetPropertyValue for ViewComment
                strViewComment = symbolTable.GetComment(mapPropertyValue[strPropertyName].ToString());
                // The comment was looked up with the TagName_n value, which after the fallback
                // above can be the address itself.
                strPropertyName = "Comment_" + iFBDTRACEIndex.ToString();
                base.CreateTextBoxControlAndSetPropertyValue(strPropertyName, strViewComment, listofProperty);
                //END OF CreateTextBoxControlAndSetPropertyValue
                mapColControls.Add(iFBDTRACEIndex, listofProperty);
            }

        }

        public override bool UpdateFunctionBlockProperties(WindLDR.GlobalPropertySheetManager.PropertySpecEventArgs e)
        {
            ConfigurationManager.UseLDRFile= false;

            if (e.Property.Name.StartsWith("TagName_") || e.Property.Name.StartsWith("Comment_"))
            {
                string strSPropertyIndex = string.Empty;
                if (e.Property.Name.StartsWith("TagName_"))
                {
                    // The row number is the single character after the prefix: "TagName_2" gives
                    // "2", which becomes 2, so only one-digit rows are read.
                    strSPropertyIndex = e.Property.Name.Substring("TagName_".Length, 1);
                }
                else
                {
                    strSPropertyIndex = e.Property.Name.Substring("Comment_".Length, 1);
                }
                indexChangedParamDLOGTRACE = Convert.ToInt32(strSPropertyIndex);
                base.PropertyNumber = indexChangedParamDLOGTRACE;
            }
            else
            {
                // Any property outside the tag-name and comment boxes resets the recorded row to
                // 0.
                indexChangedParamDLOGTRACE = 0;
                base.PropertyNumber = indexChangedParamDLOGTRACE;
            }

            // Reloaded from the block on each edit, so the validators and the handler below work
            // on the block's current operands.
            operandStructList = functionBlock.ListOfSecondryOperands;
            // Basic-setting validation is skipped for the data-settings property and for
            // properties in the execution-input category, whose name comes from the localized
            // string resource.
            if (e.Property.Name != varDataSettings && e.Property.Category.ToString()!= XMLResourceManager.Default.GetMLString("EXECUTION_INPUT_0"))
            {
                if (!UpdateAndValidateOperandStructureForBasicSettings(e))
                    return false;
            }
            // The steps run in order, and the first false return stops the rest, so a rejected
            // basic setting never reaches the folder-name check or the handler.
            if (!UpdateAndValidateFolderName(e.Property.Name,e))
            {
                return false;
            }

            if (!HandlePropertyValueChanged(e))
                return false;
            return true;
        }

        public override bool HandlePropertyValueChanged(WindLDR.GlobalPropertySheetManager.PropertySpecEventArgs e)
        {
            bool bResult = true;

            string strPropertyName = e.Property.Name;
            int iIndexVariableVal = 0;

            FBDDataClasses.BasicDrawing.FunctionalBlocks.BasicBlocks.FBDTRACE FBDTRACE = null;
            FBDTRACE = (FBDDataClasses.BasicDrawing.FunctionalBlocks.BasicBlocks.FBDTRACE)FunctionBlock;

            operandStructList = FBDTRACE.ListOfSecondryOperands;
            
            // Properties in the Basic Settings category fall through and return true; only other
            // categories are applied here.
            if (e.Property.Category != "Basic Settings")
            {
                // The index is the part after the first underscore, e.g. "Comment_2" gives 2; a
                // name with no underscore, or nothing after it, keeps 0.
                string[] split = strPropertyName.Split('_');
                if (split.Length > 1 && split[1] != string.Empty)
                {
                    iIndexVariableVal = Convert.ToInt32(split[1]);
                }
                if (strPropertyName.StartsWith(InputInverted))
                {
                    SetInputInvertForBlock(iIndexVariableVal, (bool)e.Value);
                    mapPropertyValue[strPropertyName] = (bool)e.Value;

                }
                else if (strPropertyName.StartsWith(OutPutInverted))
                {
                    SetOutPutInvertForBlock(iIndexVariableVal, (bool)e.Value);
                    mapPropertyValue[strPropertyName] = (bool)e.Value;
                }
                else if (strPropertyName.StartsWith(Input) || strPropertyName.StartsWith("Output"))
                {
                    if (strPropertyName.StartsWith(Input))
                    {
                        string strOperandName = e.Value.ToString();
                        EnumOperandTypes enumOperand = GlobalFunctions.GetOperandType(strOperandName);

                        // An input is accepted only when the validator passes and the operand is
                        // not of Data type; otherwise error 1 is shown with the operand text and
                        // block name, the map is left unchanged, and false is returned.
                        if (UpdatedAndValidatedInputOutput(e) && enumOperand != EnumOperandTypes.Data)
                        {
                            mapPropertyValue[e.Property.Name] = strOperandName;
                            bResult = true;
                        }
                        else
                        {
                            HelperFunctions.ShowError(1, strOperandName, functionBlock.FunctionBlockName);
                            bResult = false;
                        }
                    }
                    else
                    {
                        // Output values are stored in the map without validation.
                        mapPropertyValue[strPropertyName] = e.Value;
                    }
                }
                else if(strPropertyName.StartsWith("Comment_"))
                {
                    string ViewComment = e.Value.ToString();
                    mapPropertyValue[e.Property.Name] = ViewComment;
                    // The comment is attached to the address shown in the same row, found through
                    // the index after the underscore.
                    SetComment(mapPropertyValue["DeviceAddress_" + split[1]].ToString(), ViewComment);
                }


                // A folder-name edit writes operand 1 in the local list and then pushes the same
                // text to the block.
                if (e.Property.Name == varFolderName)
                {
                    mapPropertyValue[strPropertyName] = e.Value;
                    operandStructList[1].AllocationNumber = e.Value.ToString();
                    FBDTRACE.SetOperandStructValue(1, operandStructList[1].AllocationNumber.ToString());
                }
                try
                {
                    if (e.Property.Name == varDataSettings)
                    {

                        // The loop runs at most twice: at i = 0 the folder name is refreshed from
                        // operand 1; at i = 1 row 2's tag name and address are both set to operand
                        // 2's allocation, the block and row 2 are refreshed, and the loop breaks,
                        // so i = 2 is never reached.
                        for (int i = 0; i < 3; i++)
                        {
                            if (i == 1)
                            {
                                mapPropertyValue["TagName_" + (i + 1).ToString()] = this.operandStructList[i + 1].AllocationNumber;
                                mapPropertyValue["DeviceAddress_" + (i + 1).ToString()] = this.operandStructList[i + 1].AllocationNumber;
                                FBDTRACE.SetOperandStructValue(2, operandStructList[2].AllocationNumber.ToString());
                                SetBlokNameAndDeviceAddressAndCommentProperty(2, operandStructList[2].AllocationNumber.ToString());
                                // Runs after row 2 is refreshed, so the comment box is checked
                                // against the new address.
                                CheckDeviceAddressForConstantTypeForDialogOperationStatus();
                                break;
                            }

                            
                            mapPropertyValue[varFolderName] = this.operandStructList[i + 1].AllocationNumber;
                        }

                    }
                    else if ((e.Property.Name.StartsWith("TagName_")) || (e.Property.Name.StartsWith("Comment_")))
                    {
                        
                        // Tag-name and comment edits send operand 2's current allocation to the
                        // block again.
                        FBDTRACE.SetOperandStructValue(2, operandStructList[2].AllocationNumber.ToString());
                    }
                }
                catch (Exception ox)
                {
                    // An exception from the data-settings or operand update is shown in a message
                    // box, and the method still returns bResult.
                    MessageBox.Show(ox.Message);
                }
            }

            return bResult;
        }
          
        public void CheckDeviceAddressForConstantTypeForDialogOperationStatus()
        {
            FBDDataClasses.BasicDrawing.FunctionalBlocks.BasicBlocks.FBDTRACE FBDTRACE = (FBDDataClasses.BasicDrawing.FunctionalBlocks.BasicBlocks.FBDTRACE)FunctionBlock;
            foreach (KeyValuePair<int, List<Control>> item in mapColControls)
            {
                foreach (Control control in item.Value)
                {                    
                    // Only Comment_ controls in row 2 are touched, and only when operand 2's
                    // allocation is non-empty and not a Constant operand; then the box is made
                    // editable. In every other case nothing is changed, so this never makes a box
                    // read-only.
                    if ((GlobalFunctions.GetOperandType(FBDTRACE.GetOperandStruct(2).AllocationNumber.ToString())) !=
                        EnumOperandTypes.Constant &&
                        (!String.IsNullOrEmpty(FBDTRACE.GetOperandStruct(2).AllocationNumber.ToString())) && item.Key ==2 &&
                        (control.Name.Contains("Comment_")))
                    {
                        SetPropertiesReadOnly(false, control.Name);
                    }
                }
            }
          
        }
       


        #endregion MethodRegion
    }
}
