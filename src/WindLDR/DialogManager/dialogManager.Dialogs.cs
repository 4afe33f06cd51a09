/*
 * These methods build and show the main window's search dialogs and its online dialogs. Find, Find
 * Instruction and Replace each open a modeless FindReplaceDialog and give it lambdas. The lambdas
 * capture local variables, such as the rung index, position and element found, and those variables
 * live for as long as the dialog does. In Replace, the replace lambda works only after a find has
 * succeeded, because it uses the element and operand index that the last match stored. The other
 * dialogs are modal and are disposed after they close.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.DialogManager;
using WindLDR.CommonInterfaces.MonitorSimulationManager;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.DataClasses;
using WindLDR.Globals.Constants;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Structures;

namespace WindLDR.DialogManager
{
    /// <summary>
    /// The search dialogs (find, find instruction, replace, rung/line jump) and the online
    /// dialogs of the main window's commands.
    /// </summary>
    public partial class dialogManager
    {
        /// <summary>
        /// Find: Find Next searches through the main window's search (DelegateSearchData).
        /// </summary>
        public void ShowFindStringDialog(object ownerWindow, Search parameterSetting, string[] searchData, string selectedProgram, ISymbolTable symbolTable)
        {
            // The lambda captures this variable and passes it by ref, so whatever
            // DelegateSearchData writes to it carries over to the next Find Next while the dialog
            // stays open.
            int foundRungIndex = -1;
            // Show makes the dialog modeless, so this method returns at once; the null last
            // argument means the dialog has no replace action.
            new FindReplaceDialog("FindStringDialog", "IDS_FIND", "Find", parameterSetting, searchData, true,
                (search, text) => DelegateSearchData(selectedProgram, search, text, ref foundRungIndex), null).Show(ownerWindow as IWin32Window);
        }

        public bool SendInstructionSearchParameter(string selectedProgram, Search parameterSetting, string searchInstructionName,
                string allocationNumber, bool matchWholeInstrcutionName)
        {
            return DelegateSerachInstructionData(selectedProgram, parameterSetting, searchInstructionName, allocationNumber, matchWholeInstrcutionName);
        }

        /// <summary>
        /// Find Instruction: the names of the controller's instructions (as the rung elements give
        /// theirs) are offered; Find Next sends the name to the main window's search.
        /// </summary>
        public void ShowFindInstructionDialog(object OwnerWindow, ITagProvider tagManager, Search parameterSetting, string searchInstructionName,
                string tagName, bool matchWholeInstruction, int symbolTableId, string selectedProgram)
        {
            WindLDR.ConfigurationManagement.ConfigurationManager configuration = GlobalConfigurationManager;
            // Each instruction's cursor id maps to a list of names, and lists that are empty are
            // dropped. Only the first name of each is kept, and Distinct removes repeats, so two
            // instructions whose first name is "X" give one item.
            IEnumerable<string> names = configuration.GetInstructionsList(GlobalFunctions.CurrentPLC).Instruction
                .Select(instruction => configuration.GetInstructionName(instruction.CursorId)).Where(name => name.Count > 0).Select(name => name[0].ToString()).Distinct();
            // The current search name goes ahead of the instruction names and is not removed if it
            // also appears among them.
            new FindReplaceDialog("FindInstructionDialog", "IDS_FIND_INSTRUCTION", "Find Instruction", parameterSetting, new[] { searchInstructionName }.Concat(names).ToArray(), false,
                (search, text) => SendInstructionSearchParameter(selectedProgram, search, text, tagName, matchWholeInstruction), null).Show(OwnerWindow as IWin32Window);
        }

        /// <summary>
        /// Replace: finds the device in the program's operands (Program.FindStringToReplace) and
        /// selects the element found (DelSelectCoil); Replace puts the new device into the
        /// operand found, after a copy of its rung on the undo stack.
        /// </summary>
        public bool ShowReplaceDialog(object ownerWindow, IProgram currentLadder, ITagProvider tagManager, bool showReplaceTab, int symbolTableID, IStack currentUndoStack)
        {
            ISymbolTable symbolTable = tagManager.GetSymbolTable(symbolTableID);
            // The find and replace lambdas share rungIndex, position, operandIndex and found. The
            // first three are passed by ref to FindStringToReplace, so together they hold the
            // place of the last match.
            int rungIndex = -1;
            int operandIndex = 0;
            Point position = Point.Empty;
            IRungElement found = null;
            Func<Search, string, bool> find = (search, text) =>
            {
                // The next search starts after the element found last.
                position.X += found == null ? 0 : 1;
                // Found is cleared before each search, so a failed search leaves nothing for
                // replace to change, and replace then returns false.
                found = null;
                if (!currentLadder.FindStringToReplace(false, 0, 0, text, search, symbolTable, ref rungIndex, ref position, ref operandIndex, false))
                {
                    return false;
                }
                // The element at the matched position of that rung is kept as the target of a
                // later replace.
                found = currentLadder.GetRung(rungIndex).GetNonVerticalLineAt(position);
                DelSelectCoil?.Invoke(Constant.MainProgramID, rungIndex, position);
                return true;
            };
            Func<string, bool> replace = device =>
            {
                // A replace needs a prior successful find and a device text that
                // IsValidAllocationNumber accepts; otherwise nothing is changed.
                if (found == null || !GlobalFunctions.IsValidAllocationNumber(device))
                {
                    return false;
                }
                // A deep copy of the rung goes on the undo stack before its operand changes, so
                // undo can bring back the old rung; with no undo stack the change is not recorded.
                currentUndoStack?.PushItem(new ActionDataItem(UndoRedoActionType.RungReplace, rungIndex, position, currentLadder.GetRung(rungIndex).CreateDeepCopy(), 1));
                // The operand is edited as a clone and written back with SetOperand, not edited in
                // place.
                OperandStruct operand = found.GetOperand(operandIndex).Clone();
                // CheckAndAdd of the symbol table gives the allocation number stored for the typed
                // device.
                operand.AllocationNumber = symbolTable.CheckAndAdd(device);
                found.SetOperand(operandIndex, operand);
                DelSetModifiedFlag?.Invoke(Constant.MainProgramID, true);
                UpdateScreen?.Invoke();
                return true;
            };
            // The search mode is fixed to allocation number, and no list of earlier search texts
            // is offered.
            new FindReplaceDialog("ReplaceDialog", "IDS_REPLACE", "Replace", Search.AllocationNumber, null, true, find, replace).Show(ownerWindow as IWin32Window);
            // The result is true even before the user acts, since the dialog is modeless.
            return true;
        }

        /// <summary>
        /// Rung/Line Jump: the number of the rung or ladder line chosen, -1 when cancelled.
        /// </summary>
        public int ShowRungLineJumpDialog(object ownerWindow, Dictionary<string, ITabInformation> tabInfoList, ref bool jumpLadderLine, ref string activeTabName)
        {
            using (RungLineJumpDialog dialog = new RungLineJumpDialog(tabInfoList, jumpLadderLine, activeTabName))
            {
                if (dialog.ShowDialog(ownerWindow as IWin32Window) != DialogResult.OK)
                {
                    // On cancel the ref arguments keep the values the caller passed.
                    return -1;
                }
                // The ref arguments are updated only when the dialog closes with OK.
                jumpLadderLine = dialog.JumpLadderLine;
                activeTabName = dialog.ProgramName;
                return dialog.Number;
            }
        }

        public void ShowPLCStatusDialog(object mainForm, EnumEditorMode enumEditorMode, IMonitorSimulationManager monitorSimulationManager)
        {
            ShowOnlineDialog(new PLCStatusDialog(monitorSimulationManager), mainForm);
        }

        public void ShowUserProgramExecutionErrorHistoryDialog(object ownerWindow, IPlc plc, IMonitorSimulationManager monitorSimulationManager)
        {
            ShowOnlineDialog(new UserProgramExecutionErrorHistoryDialog(monitorSimulationManager), ownerWindow);
        }

        public void ShowForceIODialog(object ownerWindow, IMonitorSimulationManager monitorSimulationManager, DelShowCrossReferenceThruForceIO delShowCrossReferenceThruForceIO, ITagProvider tagmanager)
        {
            ShowOnlineDialog(new ForceIODialog(monitorSimulationManager), ownerWindow);
        }

        /// <summary>
        /// A custom monitor (customMonitorData, or a new one named customFileName); its records
        /// go back to the main window (OnUpdateCustomMonitorDialog) when it closes.
        /// </summary>
        public void ShowOnlineCustomMonitorDialog(object mainForm, IMonitorSimulationManager monitorSimulationManager, ISymbolTable symbolTable, string customFileName, object customMonitorData, List<string> availableFileName, ITagProvider tagManager)
        {
            // Any value that is not ICustomMonitorData, null included, is replaced by a new
            // CustomMonitorData named customFileName.
            ICustomMonitorData data = customMonitorData as ICustomMonitorData ?? new CustomMonitorData { CustomName = customFileName };
            ShowOnlineDialog(new CustomMonitorDialog(monitorSimulationManager, data), mainForm);
            // This runs only after the modal dialog has closed, and it passes the same data object
            // the dialog edited.
            OnUpdateCustomMonitorDialog?.Invoke(data);
        }

        /// <summary>
        /// The new name of the custom monitor, its old one when the rename is cancelled.
        /// </summary>
        public string RenameCustomMonitorFile(List<string> availableCustomNames, string customName)
        {
            using (NameDialog dialog = new NameDialog(availableCustomNames, customName))
            {
                // The dialog is shown with no owner, and a cancel returns the name unchanged.
                return dialog.ShowDialog() == DialogResult.OK ? dialog.NewName : customName;
            }
        }

        public List<string> ShowImportSubroutineDialog(List<string> listOfSubroutine, ILadder ladder)
        {
            using (ImportListDialog dialog = new ImportListDialog("ImportSubroutineDialog", "IDS_IMPORT_SUBROUTINE", "Import Subroutine", listOfSubroutine))
            {
                // The list ShowForImport returns is passed back after the dialog has been
                // disposed.
                return dialog.ShowForImport();
            }
        }

        public List<string> ShowImportUserDefineMacroDialog(List<string> listOfUserDefineMacro, ILadder ladder)
        {
            using (ImportListDialog dialog = new ImportListDialog("ImportUserDefineMacroDialog", "IDS_IMPORT_USER_DEFINED_MACRO", "Import User Defined Macro", listOfUserDefineMacro))
            {
                return dialog.ShowForImport();
            }
        }

        /// <summary>
        /// This method takes ownership of the dialog and disposes it after it closes, so each
        /// caller passes a new instance; an owner that is not an IWin32Window becomes null.
        /// </summary>
        private static void ShowOnlineDialog(Form dialog, object owner)
        {
            using (dialog)
            {
                dialog.ShowDialog(owner as IWin32Window);
            }
        }
    }
}
