/*
 * Opens the editing dialog behind a property-grid row's button for a ladder instruction and writes
 * the chosen value into the inherited allocationNumber field. ShowInfoSelectionDialog finds the
 * LDRPropertyGridItem behind the row and seeds allocationNumber from the current operand. It then
 * picks a dialog from the cursor ID of the rung element's coil type and from the row's property
 * name. The tag editor reports its pick through ShowSymbol, and the email, remote host and
 * communication dialogs set allocationNumber directly. The special-instruction path calls the grid
 * item's DelUpdateSpecialInstructionRung delegate, and several paths clear or overwrite
 * allocationNumber, so its value after a call depends on which branch ran.
 */
using System;
using WindLDR.GlobalPropertySheetManager.Controls;
using System.Windows.Forms;
using WindLDR.DialogManager;
using System.ComponentModel;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.CommonInterfaces.TagManager;
using PropertySheetManager.PropertyClassess;
using PropertySheetManager.GirdProperties;
using WindLDR.GlobalPropertySheetManager.PropertyClassess;
using WindLDR.TagManager;
using CommonInterfaces;

namespace PropertySheetManager.Control
{
    /// <summary>
    /// LDR TextBox with button created to launch the dialog box for each instruction available in LDR
    /// </summary>
    public class LDRTextBoxWithButton : TextBoxWithButton
    {
        /// <summary>
        /// Prefix of the property names of tag operand rows; the checks below use StartsWith, so
        /// rows such as "TagName_0" and "TagName_1" both match it.
        /// </summary>
        protected const string TagName = "TagName";

        /// <summary>
        /// Invoked only through UpdateSpecialInstructionRung below, so it must be assigned before
        /// that call, since invoking a null delegate throws NullReferenceException.
        /// ShowSpecialInstructionDialog does not use this field; it calls the grid item's own
        /// delegate instead.
        /// </summary>
        public PropertySheetBase.delUpdateSpecialInstructionRung DelUpdateSpecialInstructionRung;
        /// <summary>
        /// On Button click Show the relative dialogbox
        /// </summary>
        /// <param name="context"></param>
        /// <param name="value"></param>
        public override void ShowInfoSelectionDialog(ITypeDescriptorContext context, object value)
        {
            // Resolves the grid item behind the row: an expanded row carries it in PropertyInfo,
            // and a top-level row is the item itself. Any other instance leaves it null, and the
            // member accesses below then throw NullReferenceException.
            LDRPropertyGridItem selectedPropertySheet = null;
            if (context.Instance is ExpandedProperty)
            {
                ExpandedProperty ldrExpanded = ((ExpandedProperty)context.Instance);
                selectedPropertySheet = (LDRPropertyGridItem)ldrExpanded.PropertyInfo;
            }
            else if (context.Instance is WindLDR.GlobalPropertySheetManager.GirdProperties.PropertyGridItem)
            {
                selectedPropertySheet = (LDRPropertyGridItem)context.Instance;
            }
            // Culture-invariant text of the value, used as the key for the symbol-table lookup
            // below.
            string check = GlobalFunctions.ConvertToCultureInvariantString(value.ToString());
            // Seeds allocationNumber only when the operand is not DISABLE and its text is not
            // found in the symbol table: an empty value gives "0", anything else gives the first
            // child's allocation number. When the symbol is found, allocationNumber keeps whatever
            // it held before.
            if (GlobalFunctions.GetOperandType(value.ToString()) != EnumOperandTypes.DISABLE)
            {
                if (selectedPropertySheet.SymbolTable.Find(check) == null)
                {
                    if (value.Equals(string.Empty))
                    {
                        allocationNumber = "0";
                    }
                    else
                    {
                        LDRExpandedProperty ldrExpanded = ((LDRExpandedProperty)value);
                        // Asks the expanded property for the allocation number stored under the
                        // operand-number property name that GlobalFunctions derives from the first
                        // child's name.
                        allocationNumber = ((LDRExpandedProperty)value).GetAllocationNumber(GlobalFunctions.GetOperandNumberPropertyName(ldrExpanded.ListOfChildProperties[0].Name));
                    }
                }
            }

            // Dispatches on the cursor ID derived from the element's coil type. For most
            // special-instruction IDs, rows whose name starts with TagName open the tag editor,
            // and other rows clear allocationNumber and open the special-instruction dialog. IDs
            // with no case go to the tag editor. Example: for ID 1302, a "TagName_1" row opens the
            // tag editor, while any other row first clears allocationNumber and then opens the
            // special dialog.
            switch (GlobalFunctions.GetCursorIDFromCoilType(selectedPropertySheet.RungElement.GetCoilType()))
            {
                case 1297:
                    ShowPingInstructionDialog(context, value, selectedPropertySheet);
                    break;
                case 1298:
                    ShowEmailInstructionDialog(context, value, selectedPropertySheet);
                    break;
                case 1194:
                case 1224:
                case 1225:
                case 1267:
                case 1299:
                case 1300:
                    {

                        // For these IDs only the CommunicationSource row opens the communication
                        // dialog; every other row of the instruction goes to the tag editor.
                        if (context.PropertyDescriptor.Name == "CommunicationSource")
                        {
                            this.ShowCommunicationInstructionDialogBox(selectedPropertySheet);
                        }
                        else
                        {
                            ShowTagEditorDialog(selectedPropertySheet);
                        }
                        break;
                    }
                case 1241:
                case 1242:
                case 1243:
                case 1244:
                case 1269:
                case 1270:
                case 1271:
                case 1272:
                case 1273:
                case 1274:
                case 1404:
                case 1405:
                case 1408:
                case 1600:
                    // Drops the value seeded above before the special dialog runs, so that dialog
                    // path starts from an empty allocationNumber.
                    if (!context.PropertyDescriptor.Name.StartsWith(LDRTextBoxWithButton.TagName))
                    {
                        allocationNumber = string.Empty;
                        ShowSpecialInstructionDialog(selectedPropertySheet);
                    }
                    else
                    {
                        ShowTagEditorDialog(selectedPropertySheet);
                    }
                    break;
                case 1302:
                case 1303:
                    if (!context.PropertyDescriptor.Name.StartsWith(LDRTextBoxWithButton.TagName))
                    {
                        allocationNumber = string.Empty;
                        ShowSpecialInstructionDialog(selectedPropertySheet);
                    }
                    else
                    {
                        ShowTagEditorDialog(selectedPropertySheet);
                    }
                    break;

                case 1304:
                case 1305:
                    if (!context.PropertyDescriptor.Name.StartsWith(LDRTextBoxWithButton.TagName))
                    {
                        allocationNumber = string.Empty;
                        ShowSpecialInstructionDialog(selectedPropertySheet);
                    }
                    else
                    {
                        // The tag editor opens here only if the first child property of the value
                        // is not read-only, so a read-only operand gets no dialog. The value must
                        // be an LDRExpandedProperty for this cast.
                        if (!((LDRExpandedProperty)value).ListOfChildProperties[0].ProReadOnly)
                        {
                            ShowTagEditorDialog(selectedPropertySheet);
                        }
                    }
                    break;
                case 1306:
                    if (!context.PropertyDescriptor.Name.StartsWith(LDRTextBoxWithButton.TagName))
                    {
                        allocationNumber = string.Empty;
                        ShowSpecialInstructionDialog(selectedPropertySheet);
                    }
                    else
                    {
                        ShowTagEditorDialog(selectedPropertySheet);
                    }
                    break;
                case 1403:
                case 1409:
                case 1410:
                    if (!context.PropertyDescriptor.Name.StartsWith(LDRTextBoxWithButton.TagName))
                    {
                        allocationNumber = string.Empty;
                        ShowSpecialInstructionDialog(selectedPropertySheet);
                    }
                    else
                    {
                        ShowTagEditorDialog(selectedPropertySheet);
                    }
                    break;
                case 1411:
                    // The reverse of the cases above: only rows starting with "TagName_0" open the
                    // special dialog, and allocationNumber is not cleared first.
                    if (context.PropertyDescriptor.Name.StartsWith(LDRTextBoxWithButton.TagName + "_0"))
                    {
                        ShowSpecialInstructionDialog(selectedPropertySheet);
                    }
                    else
                    {
                        ShowTagEditorDialog(selectedPropertySheet);
                    }
                    break;
                case 1176:
                case 1177:
                    // There is no row-name check here: every row opens the tag editor unless its
                    // first child property is read-only.
                    if (!((LDRExpandedProperty)value).ListOfChildProperties[0].ProReadOnly)
                    {
                        ShowTagEditorDialog(selectedPropertySheet);
                    }
                    break;
                case 1307:
                 // Both branches open the special dialog; only rows not starting with TagName
                 // clear allocationNumber first.
                 if (!context.PropertyDescriptor.Name.StartsWith(LDRTextBoxWithButton.TagName))
                    {
                        allocationNumber = string.Empty;
                        ShowSpecialInstructionDialog(selectedPropertySheet);
                    }
                    else
                    {
                        ShowSpecialInstructionDialog(selectedPropertySheet);
                    }
                    break;
                case 1301:
                    // For the first tag row, an empty allocationNumber or one of operand type
                    // DISABLE opens the special dialog, which may store a positive selection back
                    // into allocationNumber. Any other value opens the tag editor, and all other
                    // rows always use the tag editor.
                    if (context.PropertyDescriptor.Name.StartsWith("TagName_0"))
                    {
                        if (string.IsNullOrEmpty(allocationNumber))
                        {
                            ShowSpecialInstructionDialog(selectedPropertySheet);
                            break;
                        }
                        EnumOperandTypes opType = GlobalFunctions.GetOperandType(allocationNumber);
                        if (opType != EnumOperandTypes.VARIABLE && opType == EnumOperandTypes.DISABLE)
                        {
                            ShowSpecialInstructionDialog(selectedPropertySheet);
                            break;
                        }

                        ShowTagEditorDialog(selectedPropertySheet);
                    }
                    else
                    {
                        ShowTagEditorDialog(selectedPropertySheet);
                    }
                    break;
                case 1500:
                    // As with 1411, the first tag row opens the special dialog without clearing
                    // allocationNumber.
                    if (context.PropertyDescriptor.Name.StartsWith(LDRTextBoxWithButton.TagName+"_0"))
                    {
                        ShowSpecialInstructionDialog(selectedPropertySheet);
                    }
                    else
                    {
                        ShowTagEditorDialog(selectedPropertySheet);
                    }
                    break;

                default:
                    ShowTagEditorDialog(selectedPropertySheet);
                    break;
            }
        }

        /// <summary>
        /// ShowSpecialInstructionDialog - Calling the Special instruction dialog
        /// </summary>
        /// <param name="value"></param>
        private void ShowSpecialInstructionDialog(LDRPropertyGridItem propertySheetObj)
        {
            // Recomputes the cursor ID and calls the grid item's DelUpdateSpecialInstructionRung
            // with 2024 plus an extra argument of 1 or 2 for the two listed groups, or with 2024
            // alone for any other ID. ID 1301 instead calls it with 10012 and uses the returned
            // number.
            int cursorID = GlobalFunctions.GetCursorIDFromCoilType(propertySheetObj.RungElement.GetCoilType());

            switch (cursorID)
            {
                case 1302:
                case 1303:
                case 1304:
                case 1305:
                case 1306:
                    {
                        propertySheetObj.DelUpdateSpecialInstructionRung(2024, 1);
                        break;
                    }
                case 1241:
                case 1242:
                case 1243:
                case 1244:
                case 1404:
                case 1407:
                case 1408:
                case 1600:
                    {
                        propertySheetObj.DelUpdateSpecialInstructionRung(2024, 2);
                        break;
                    }
                case 1301:
                    // The delegate's result is turned into text and back into an integer, and only
                    // a positive result replaces allocationNumber. Example: a return of 3 sets
                    // allocationNumber to "3", while a return of 0 keeps the previous value.
                    string selected = propertySheetObj.DelUpdateSpecialInstructionRung(10012).ToString();
                    if (Convert.ToInt32(selected) > 0)
                    {
                        allocationNumber = selected;
                    }
                    break;
                default:
                    propertySheetObj.DelUpdateSpecialInstructionRung(2024);
                    break;
            }
        }

        /// <summary>
        /// Public entry point that forwards a cursor ID, with no extra arguments, to this control's
        /// own delegate field.
        /// </summary>
        public void UpdateSpecialInstructionRung( int cursorID)
        {
            DelUpdateSpecialInstructionRung(cursorID);
        }

        /// <summary>
        /// ShowTagEditorDialog - Calling the Tageditor dialog box 
        /// </summary>
        /// <param name="value"></param>
        private void ShowTagEditorDialog(LDRPropertyGridItem propertySheetObj)
        {

            // -1 means no program-specific symbol table. The current program's ID is passed
            // instead only when the PLC type enables user-defined macros and that ID is a
            // user-defined macro number.
            int symbolTableProgramNumber = -1;
            if (GlobalFunctions.IsEnableUserDefinedMacro(GlobalFunctions.PLCType))
            {
                int currSymbolTableID = propertySheetObj.CurrentProgram.ID;
                if (GlobalFunctions.IsUserDefineMacroNo(currSymbolTableID))
                {
                    symbolTableProgramNumber = currSymbolTableID;
                }
            }
            TagNameEditor editor = new TagNameEditor(propertySheetObj.TagManager, symbolTableProgramNumber);
            // ShowSymbol is hooked up before ShowDialog, so the editor can report a picked tag
            // while it is open; ShowSymbol then copies that tag's allocation number into
            // allocationNumber.
            SelectedTag showSymbol = new SelectedTag(this.ShowSymbol);
            editor.selectedTag = showSymbol;
            editor.ShowDialog();
        }

        /// <summary>
        /// ShowEmailInstructionDialog
        /// </summary>
        /// <param name="value"></param>
        private void ShowEmailInstructionDialog(ITypeDescriptorContext context, object value, LDRPropertyGridItem propertySheetObj)
        {
            // Only the "TagName_0" row opens the email dialog, and only when allocationNumber's
            // operand type is VARIABLE or DISABLE; every other case uses the tag editor. A
            // non-empty allocationNumber is preselected through Convert.ToUInt16, so it must then
            // be a whole number from 0 to 65535, or a FormatException or OverflowException is
            // thrown.
            if (context.PropertyDescriptor.Name == "TagName_0")
            {
                EmailEditorDialog emailEditor = new EmailEditorDialog(propertySheetObj.LadderObject, 0, propertySheetObj.TagManager);
                EnumOperandTypes opType = GlobalFunctions.GetOperandType(allocationNumber);
                if (opType == EnumOperandTypes.VARIABLE || opType == EnumOperandTypes.DISABLE)
                {
                    if (!string.IsNullOrEmpty(allocationNumber))
                    {
                        emailEditor.SelectEmailEditButton = Convert.ToUInt16(allocationNumber);
                    }
                    if (emailEditor.ShowDialog() == DialogResult.OK)
                    {
                        // On OK, a selected number above 0 replaces allocationNumber; a selection
                        // of 0, or a cancel, keeps the old value.
                        allocationNumber = emailEditor.SelectedEmailEditorNumber > 0 ? emailEditor.SelectedEmailEditorNumber.ToString() : allocationNumber;
                    }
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
        }

        /// <summary>
        /// ShowPingInstructionDialog
        /// </summary>
        /// <param name="value"></param>
        private void ShowPingInstructionDialog(ITypeDescriptorContext context, object value, LDRPropertyGridItem propertySheetObj)
        {
            // Uses the same row and operand-type checks as the email dialog, and passes the symbol
            // table's ID to the remote host list.
            if (context.PropertyDescriptor.Name == "TagName_0")
            {
                RemoteHostListDialog remoteHostListDialog = new RemoteHostListDialog(propertySheetObj.LadderObject, propertySheetObj.TagManager, propertySheetObj.SymbolTable.SymbolTableID);
                EnumOperandTypes opType = GlobalFunctions.GetOperandType(allocationNumber);
                if (opType == EnumOperandTypes.VARIABLE || opType == EnumOperandTypes.DISABLE)
                {
                    if (!string.IsNullOrEmpty(allocationNumber))
                    {
                        remoteHostListDialog.SelectedRow = Convert.ToUInt16(allocationNumber);
                    }
                    // The dialog result is not checked: after any close, a selected host number
                    // above 0 replaces allocationNumber, and otherwise the old value stays.
                    remoteHostListDialog.ShowDialog();
                    allocationNumber = remoteHostListDialog.SelectedRemoteHostNumber > 0 ? remoteHostListDialog.SelectedRemoteHostNumber.ToString() : allocationNumber;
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

        }

        private void ShowCommunicationInstructionDialogBox(LDRPropertyGridItem propertySheetObj)
        {
            // The list box is only handed to the Source dialog's constructor; this method does not
            // display it itself.
            ListBox guiRichEdit = new ListBox();
            propertySheetObj.RungElement.GetOperandList();
            DialogManager.Source communicationInstructionDlg = new DialogManager.Source(guiRichEdit, propertySheetObj.RungElement.GetCursorType(), propertySheetObj.TagManager, propertySheetObj.SymbolTable.SymbolTableID);
            // Operand 1's allocation number holds the byte count: an empty value gives 0, and
            // anything else goes through int.Parse, which throws on non-numeric text.
            if ((propertySheetObj.RungElement.GetOperand(1).AllocationNumber).Equals(string.Empty))
            {
                communicationInstructionDlg.numberOfbytes = 0;
            }
            else
            {
                communicationInstructionDlg.numberOfbytes = int.Parse(propertySheetObj.RungElement.GetOperand(1).AllocationNumber);
            }
            // The dialog starts from the grid item's stored communication data list.
            communicationInstructionDlg.LoadSymbol(propertySheetObj.communicationDataList);
            communicationInstructionDlg.StartPosition = FormStartPosition.CenterScreen;
            communicationInstructionDlg.Text = propertySheetObj.RungElement.GetInstructionName();

            if (DialogResult.OK == communicationInstructionDlg.ShowDialog())
            {
                // On OK, the byte count is written back into operand 1, and the stored list is
                // cleared and refilled in order with the dialog's selected strings, so items the
                // user removed do not remain.
                propertySheetObj.RungElement.GetOperand(1).AllocationNumber = Convert.ToString(communicationInstructionDlg.numberOfbytes);

                propertySheetObj.communicationDataList.Clear();
                foreach (string selectedString in communicationInstructionDlg.listOfSelectedString)
                {
                    propertySheetObj.communicationDataList.Add(selectedString);
                }
                // The grid commits no value equal to the row's: items changed at the same count are committed here.
                if (allocationNumber == propertySheetObj.RungElement.GetOperand(1).AllocationNumber)
                {
                    // Example: if allocationNumber is "4" and the user only changed items while
                    // keeping 4 bytes, the values are equal, so CommunicationSource is set
                    // explicitly through its property descriptor.
                    TypeDescriptor.GetProperties(propertySheetObj)["CommunicationSource"].SetValue(propertySheetObj, allocationNumber);
                }
            }
            // This runs after OK and after cancel alike, so allocationNumber always ends as
            // operand 1's current text.
            allocationNumber = propertySheetObj.RungElement.GetOperand(1).AllocationNumber;
        }


        /// <summary>
        /// ShowSymbol 
        /// </summary>
        /// <param name="symbol"></param>
        /// <param name="symbolID"></param>
        private void ShowSymbol(ISymbol symbol, int symbolID)
        {
            // A null symbol leaves allocationNumber unchanged.
            if (symbol == null)
            {
                return;
            }
            allocationNumber = symbol.GetAllocationNumber();
        }
    }
}
