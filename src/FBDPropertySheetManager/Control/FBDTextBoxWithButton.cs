/*
 * Acts as the property-grid editor for function block operands: it works out the allocation number
 * an edited property currently refers to, then opens a tag-name picker or a block-specific dialog.
 * EditValue runs first and sets the inherited allocationNumber, propertyName and
 * internalPropertyName fields from the edited value and the grid item's function block. It then
 * calls ShowInfoSelectionDialog, which may recompute allocationNumber for operands missing from
 * the symbol table and passes control to ShowSpecialInstructionDialog. That method picks the
 * dialog by block type and property name. Whatever allocationNumber holds when this chain returns
 * becomes the edited value, including any tag the picker reports through ShowSymbol.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using DevComponents.DotNetBar;
using WindLDR.GlobalPropertySheetManager.PropertyClassess;
using WindLDR.GlobalPropertySheetManager.Controls;
using WindLDR.CommonClasses;
using WindLDR.GlobalPropertySheetManager.GirdProperties;
using WindLDR.Globals.Functions;
using WindLDR.DialogManager;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals.Enums;

namespace FBDPropertySheetManager.Control
{
    public class FBDTextBoxWithButton : TextBoxWithButton
    {
        /// <summary>
        /// Public slot of the property sheet's delegate type; the dialog calls below go through the
        /// grid item's own DelUpdateSpecialInstructionRung, not this field.
        /// </summary>
        public WindLDR.GlobalPropertySheetManager.PropertyClassess.PropertySheetBase.delUpdateSpecialInstructionRung DelUpdateSpecialInstructionRung;

        /// <summary>
        /// Returns allocationNumber rather than value, so the result is whatever the dialog chain
        /// leaves in that field.
        /// </summary>
        public override object EditValue(System.ComponentModel.ITypeDescriptorContext context, System.IServiceProvider provider, object value)
        {
            if (value == null)
            {
                value = string.Empty;
            }

            // Sets a default result from the raw value; the Block and TagName branches below
            // overwrite it.
            allocationNumber = value.ToString();
            // internalPropertyName keeps the untranslated parent property name; the GX,
            // link-string and SCALE_P11 cases match it against "DataSettings".
            internalPropertyName = ((ExpandedProperty)value).ParentProperty.Name.ToString();
            if (value.Equals((ExpandedProperty)value))
            {
                // Input properties, except on JMP_REL and RTC_RD blocks, are resolved through the
                // wire connected to the input connector rather than through an operand.
                if (context.ToString().Contains("Input")
                    && !((FBDPropertySheetManager.GridProperties.FBDPropertyGridItem)context.Instance).FunctionBlock.FunctionBlockType.Equals(FBD.CommonEnumerations.FBType.JMP_REL)
                    && !((FBDPropertySheetManager.GridProperties.FBDPropertyGridItem)context.Instance).FunctionBlock.FunctionBlockType.Equals(FBD.CommonEnumerations.FBType.RTC_RD))
                {
                    // The number comes from the second token of the name split on space, comma or
                    // underscore, e.g. "Input_3" gives 3, which becomes connector index 2 after
                    // the decrement.
                    int propertyindex = Convert.ToInt16(((ExpandedProperty)value).ParentProperty.Name.ToString().Split(' ', ',', '_')[1]);
                    propertyindex--;
                    // A name ending in 0 would give -1, so it is clamped to the first connector.
                    if (propertyindex < 0)
                    {
                        propertyindex = 0;
                    }
                    // Only the first connected wire's key is used; an unconnected input yields an
                    // empty string.
                    if (((FBDPropertySheetManager.GridProperties.FBDPropertyGridItem)context.Instance).FunctionBlock.InputConnectors[propertyindex].ConnectedWireList.Count > 0)
                    {
                        value = ((FBDPropertySheetManager.GridProperties.FBDPropertyGridItem)context.Instance).FunctionBlock.InputConnectors[propertyindex].ConnectedWireList[0].Key;
                    }
                    else
                    {
                        value = "";
                    }
                }
                else if (((ExpandedProperty)value).ParentProperty.Name.ToString().Contains("Block"))
                {
                    value = ((FBDPropertySheetManager.GridProperties.FBDPropertyGridItem)context.Instance).FunctionBlock.OperandStructure.AllocationNumber;
                    allocationNumber = value.ToString();
                }
                else if (((ExpandedProperty)value).ParentProperty.Name.ToString().Contains("TagName"))
                {
                    // The operand number taken from the name is treated as one-based here, so
                    // operand 2 reads GetOperandStruct(1).
                    int opCount = GlobalFunctions.GetOperandNumberPropertyName(((ExpandedProperty)value).ParentProperty.Name);
                    allocationNumber = ((FBDPropertySheetManager.GridProperties.FBDPropertyGridItem)context.Instance).FunctionBlock.GetOperandStruct(opCount - 1).AllocationNumber;
                }
            }
            // The display name is stored before the dialog so the DAT_LOG, EXP_MONITOR and
            // RUN_SCRIPT cases can compare it with localized captions.
            propertyName = context.PropertyDescriptor.DisplayName;            
            ShowInfoSelectionDialog(context, value);
            return allocationNumber;
        }

        /// <summary>
        /// Recomputes allocationNumber only when the value parses as a valid operand that has no
        /// entry in the symbol table; in every other case the value from EditValue stands.
        /// </summary>
        public override void ShowInfoSelectionDialog(ITypeDescriptorContext context, object value)
        {
            FBDPropertySheetManager.GridProperties.FBDPropertyGridItem propertySheetObj = null;
            // The grid item is either wrapped in an ExpandedProperty's PropertyInfo or is the
            // context instance itself.
            if (context.Instance is ExpandedProperty)
            {
                propertySheetObj = (FBDPropertySheetManager.GridProperties.FBDPropertyGridItem)(object)((ExpandedProperty)context.Instance).PropertyInfo;
            }
            else if (context.Instance is PropertyGridItem)
            {
                propertySheetObj = (FBDPropertySheetManager.GridProperties.FBDPropertyGridItem)(context.Instance);
            }

            propertyName = context.PropertyDescriptor.DisplayName;
            // Symbol lookup uses the culture-invariant form of the operand text, while the type
            // check uses the raw text.
            string operandWithoutExtraSpaces = GlobalFunctions.ConvertToCultureInvariantString(value.ToString());
            
            if (GlobalFunctions.GetOperandType(value.ToString()) != EnumOperandTypes.Invalid && propertySheetObj.SymbolTable.Find(operandWithoutExtraSpaces) == null)
            {
                // An empty value is stored as "0", not left empty.
                if (value.Equals(string.Empty))
                {
                    allocationNumber = "0";
                }
                else if (!(value is ExpandedProperty))
                {
                    allocationNumber = value.ToString();
                }
                else if (((ExpandedProperty)value).ParentProperty.Name.ToString().Contains("TagName"))
                {
                    int opCount = GlobalFunctions.GetOperandNumberPropertyName(((ExpandedProperty)value).ParentProperty.Name);
                    allocationNumber = ((FBDPropertySheetManager.PropertyClasses.FBDExpandedProperty)value).GetAllocationNumber(opCount, "TagName_");
                }
                else if(((ExpandedProperty)value).ParentProperty.Name.ToString().Contains("Input"))
                {
                    // Here propertyName is replaced by the internal name, so later display-name
                    // comparisons use it, e.g. "Input_2" reads GetOperandStruct(2) directly
                    // without the decrement used in EditValue.
                    propertyName = ((ExpandedProperty)value).ParentProperty.Name;
                    string[] propertyArry = propertyName.Split('_');
                    if (propertyArry.Length > 1)
                    {
                        short opCount = Convert.ToInt16(propertyArry[1]);
                        if (((FBDPropertySheetManager.GridProperties.FBDPropertyGridItem)context.Instance).FunctionBlock.GetOperandStruct(opCount) != null)
                        {
                            allocationNumber = ((FBDPropertySheetManager.GridProperties.FBDPropertyGridItem)context.Instance).FunctionBlock.GetOperandStruct(opCount).AllocationNumber;
                        }
                        else
                        {
                            allocationNumber = "";
                        }

                    }
                }
                else
                {
                    // For other expanded properties, the operand number comes from the name of the
                    // first child property.
                    FBDPropertySheetManager.PropertyClasses.FBDExpandedProperty fBDExpandedProperty = (FBDPropertySheetManager.PropertyClasses.FBDExpandedProperty)value;
                    allocationNumber = ((FBDPropertySheetManager.PropertyClasses.FBDExpandedProperty)value).GetAllocationNumber(GlobalFunctions.GetOperandNumberPropertyName(fBDExpandedProperty.ListOfChildProperties[0].Name));
                }
            }

            // The dialog is shown whether or not allocationNumber was recomputed above.
            ShowSpecialInstructionDialog(propertySheetObj, value);
           
        }

        /// <summary>
        /// Displays TagName editor dailog.
        /// </summary>
        private void ShowTagEditorDialog(FBDPropertySheetManager.GridProperties.FBDPropertyGridItem propertySheetObj)
        {
            // The editor is bound to the grid item's tag manager and its symbol table ID.
            TagNameEditor tagNameEditorDlg = new TagNameEditor(propertySheetObj.TagManager, propertySheetObj.SymbolTable.SymbolTableID);
            // ShowSymbol receives the picked symbol and writes its allocation number back into
            // allocationNumber.
            tagNameEditorDlg.selectedTag = new SelectedTag(ShowSymbol);
            // Clearing the flag here undoes the true set in ShowSpecialInstructionDialog, so it
            // stays true only on the delegate branches.
            propertySheetObj.IsUpdateFromDialogBox = false;
            tagNameEditorDlg.ShowDialog();
        }

        /// <summary>
        /// Fetches selected symbol form 'TagName Editor' dailog.
        /// </summary>
        /// <param name="symbol"></param>
        /// <param name="symbolID"></param>
        private void ShowSymbol(ISymbol symbol, int symbolID)
        {
            // A null symbol leaves the current allocationNumber unchanged.
            if (symbol == null)
            {
                return;
            }
            allocationNumber = symbol.GetAllocationNumber();
        }

        /// <summary>
        /// Chooses per block type between the tag-name editor and the grid item's
        /// special-instruction delegate, which is always called with 2024 and 1.
        /// </summary>
        private void ShowSpecialInstructionDialog(FBDPropertySheetManager.GridProperties.FBDPropertyGridItem propertySheetObj, object value)
        {
            FBCommonInterfaces.IFunctionBlock functionBlock = propertySheetObj.FunctionBlock;
            var resourceManager = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default;

            FBD.CommonEnumerations.FBType selectedFB = functionBlock.FunctionBlockType;
            // Set before the switch; ShowTagEditorDialog resets it to false, so it remains true
            // only when the delegate is called.
            propertySheetObj.IsUpdateFromDialogBox = true;
                       
            switch (selectedFB)
            {               
                case FBD.CommonEnumerations.FBType.ADVANCED_TIMER:
                case FBD.CommonEnumerations.FBType.COUNTER:
                case FBD.CommonEnumerations.FBType.J_TIMER:
                case FBD.CommonEnumerations.FBType.S_TIMER:
                    ShowTagEditorDialog(propertySheetObj);
                    break;
                case FBD.CommonEnumerations.FBType.DAT_LOG:
                    // DAT_LOG trims propertyName before comparing it with the DATA_SETTINGS_01
                    // caption, so trailing spaces still match.
                    if (propertyName.Trim() == WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("DATA_SETTINGS_01", "Data Settings"))
                    {
                        propertySheetObj.DelUpdateSpecialInstructionRung(2024, 1);
                    }                   
                    else
                    { 
                        ShowTagEditorDialog(propertySheetObj);
                    }
                    break;

                case FBD.CommonEnumerations.FBType.DAT_LOG_EXT:
                case FBD.CommonEnumerations.FBType.DAT_LOG_TIME:
                    // Compared without trimming, so only an exact match with the
                    // FBD_LOGGING_DATASETTINGS_0 caption takes the delegate path.
                    if (propertyName == WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("FBD_LOGGING_DATASETTINGS_0", "Data Settings"))
                    {
                        propertySheetObj.DelUpdateSpecialInstructionRung(2024, 1);
                    }                   
                    else
                    {                        
                            ShowTagEditorDialog(propertySheetObj);                        
                    }
                    break;
                case FBD.CommonEnumerations.FBType.EXP_MONITOR:
                case FBD.CommonEnumerations.FBType.EXP_MONITOR_EXT:
                    string dataSettingsTemp = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("FBD_LOGGING_DATASETTINGS_0", "Data Settings");
                    // Both sides are trimmed here, unlike the DAT_LOG_EXT comparison.
                    if (propertyName.Trim() == dataSettingsTemp.Trim())
                    {
                        propertySheetObj.DelUpdateSpecialInstructionRung(2024, 1);
                    }                   
                    else
                    {
                        ShowTagEditorDialog(propertySheetObj);
                    }
                    break;
                case FBD.CommonEnumerations.FBType.GX:
                case FBD.CommonEnumerations.FBType.GX_EXT:
                    // Matched on the internal name set in EditValue, so the result does not depend
                    // on the UI language.
                    if (internalPropertyName.Equals("DataSettings"))
                    {
                        propertySheetObj.DelUpdateSpecialInstructionRung(2024, 1);
                    }
                    else
                    {
                        ShowTagEditorDialog(propertySheetObj);
                    }
                    break;
                case FBD.CommonEnumerations.FBType.RUN_SCRIPT:
                    string scriptName = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("IDS_SCRIPTID0", "Script ID");
                    if (propertyName.Trim() == scriptName)
                    {
                        // The delegate is used only while operand 0 is empty or not a valid
                        // operand; once it holds a valid operand, the tag editor opens instead.
                        if (GlobalFunctions.GetOperandType(functionBlock.GetOperandStruct(0).AllocationNumber).Equals(EnumOperandTypes.Invalid) || functionBlock.GetOperandStruct(0).AllocationNumber.Equals(string.Empty))
                        {
                            string selecteddialogData = propertySheetObj.DelUpdateSpecialInstructionRung(2024, 1).ToString();
                            // Rereads operand 0 after the delegate call, so any change the
                            // delegate made to it becomes the returned allocation number.
                            allocationNumber = functionBlock.GetOperandStruct(0).AllocationNumber;
                        }
                        else
                        {
                            ShowTagEditorDialog(propertySheetObj);
                        }                        
                    }
                    else
                    {
                        ShowTagEditorDialog(propertySheetObj);
                    }
                    break;
                case FBD.CommonEnumerations.FBType.SRC_LINK_STRING:
                case FBD.CommonEnumerations.FBType.DEST_LINK_STRING:
                   
                    // Same internal-name rule as GX: only the DataSettings property goes to the
                    // delegate.
                    if (internalPropertyName.Equals("DataSettings"))
                    {
                        propertySheetObj.DelUpdateSpecialInstructionRung(2024, 1);
                    }
                    else
                    {
                        ShowTagEditorDialog(propertySheetObj);
                    }
                    break;
                case FBD.CommonEnumerations.FBType.SCALE_P11:  
                    if (internalPropertyName.Equals("DataSettings"))
                    {
                        propertySheetObj.DelUpdateSpecialInstructionRung(2024, 1);
                    }
                    else
                    {
                        ShowTagEditorDialog(propertySheetObj);
                    }
                    break;                
                // Any block type not listed above always opens the tag-name editor.
                default:
                    ShowTagEditorDialog(propertySheetObj);
                    break;
            }
        }
    }
}
