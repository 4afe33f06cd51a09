/*
 * Maps menu command numbers from MenuButtonOptions to the work they do in the main window. Each
 * handler switches on the number and does one of these: edits the ladder or FBD diagram through
 * the screen manager, opens a project dialog, makes a request to the controller over a connection
 * opened for it, or changes the project's custom monitors. OfferCommands and IsOffered decide
 * which items are shown. They test the same command sets the edit handlers test, so hidden
 * commands match those the handlers skip. Subroutine and macro editors are kept in
 * subprogramEditors by program id, and the edit commands act on whichever of them is in front.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.DataClasses;
using WindLDR.DataClasses.PLCs.FunctionAreaSettings;
using WindLDR.DialogManager;
using WindLDR.Globals.Constants;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Objects;
using WindLDR.Globals.PLCTypeDependentFunctionalities;
using WindLDR.Globals.ResourceManagement;
using WindLDR.MonitorSimulationManager;
using WindLDR.PLCCommunication;
using WindLDR.ScreenEntityManager;
using WindLDR.Serialization;

namespace WindLDR
{
    /// <summary>
    /// The main window's commands that route to code the program holds: ladder and FBD editing,
    /// subroutines and user-defined macros (each in an editor window of its own), the project's
    /// dialogs, the function area settings pages, requests to the controller, the simulated
    /// controller's power, and the custom monitors.
    /// </summary>
    public partial class MainForm
    {
        /// <summary>
        /// Display text of each command, keyed by its MenuButtonOptions number and read by
        /// MoreCommandText. A command missing here is labelled with its decimal number. Texts
        /// ending in "..." open a dialog, and the dots are trimmed where a text becomes a message
        /// or a title.
        /// </summary>
        private static readonly Dictionary<int, string> CommandTexts = new Dictionary<int, string>
        {
            { MenuButtonOptions.FileExportCrossReference, "Export Cross Reference..." },
            { MenuButtonOptions.EditCut, "Cut" },
            { MenuButtonOptions.EditCopy, "Copy" },
            { MenuButtonOptions.EditPaste, "Paste" },
            { MenuButtonOptions.EditIncrementalPaste, "Incremental Paste..." },
            { MenuButtonOptions.EditIncrementalCopyPaste, "Incremental Copy and Paste..." },
            { MenuButtonOptions.EditDeleteSelection, "Delete" },
            { MenuButtonOptions.EditSelectAll, "Select All" },
            { MenuButtonOptions.EditSelectRung, "Select Rung" },
            { MenuButtonOptions.EditInsertLadderLine, "Insert Line" },
            { MenuButtonOptions.EditInsertLadderColumn, "Insert Column" },
            { MenuButtonOptions.EditInsertRung, "Insert Rung" },
            { MenuButtonOptions.EditAppendLadderLine, "Append Line" },
            { MenuButtonOptions.EditAppendLadderColumn, "Append Column" },
            { MenuButtonOptions.EditDeleteLadderLine, "Delete Line" },
            { MenuButtonOptions.EditDeleteLadderColumn, "Delete Column" },
            { MenuButtonOptions.EditDeleteRung, "Delete Rung" },
            { MenuButtonOptions.EditSwitchCoil, "Switch Coil" },
            { MenuButtonOptions.IncrementOperand, "Increment Operand" },
            { MenuButtonOptions.DecrementOperand, "Decrement Operand" },
            { MenuButtonOptions.CrossReferenceOnContextMenu, "Cross Reference" },
            { MenuButtonOptions.PropertySettings, "Project Properties..." },
            { MenuButtonOptions.NewSubroutine, "New Subroutine..." },
            { MenuButtonOptions.DeleteAllSubroutines, "Delete All Subroutines" },
            { MenuButtonOptions.UserDefineMacroNew, "New User-defined Macro..." },
            { MenuButtonOptions.UserDefineMacroAllDelete, "Delete All User-defined Macros" },
            { MenuButtonOptions.AllignLeft, "Align Left" },
            { MenuButtonOptions.AllignRight, "Align Right" },
            { MenuButtonOptions.AllignTop, "Align Top" },
            { MenuButtonOptions.AllignBottom, "Align Bottom" },
            { MenuButtonOptions.AllignCenter, "Align Center" },
            { MenuButtonOptions.AllignMiddle, "Align Middle" },
            { MenuButtonOptions.VerticalSpacing, "Vertical Spacing" },
            { MenuButtonOptions.HorizontalSpacing, "Horizontal Spacing" },
            { MenuButtonOptions.HMIModuleConfiguration, "HMI Module..." },
            { MenuButtonOptions.ConfigureSDCard, "SD Memory Card..." },
            { MenuButtonOptions.ConfigureCommentDownload, "Comment Download..." },
            { MenuButtonOptions.ConfigureExDataRegisterSettings, "Expansion Data Registers..." },
            { MenuButtonOptions.EmailAddressBook, "E-mail Address Book..." },
            { MenuButtonOptions.EmailEditor, "E-mail Editor..." },
            { MenuButtonOptions.RemoteIOSlaveConfiguration, "Remote I/O Slave..." },
            { MenuButtonOptions.TextManager, "Text Manager..." },
            { MenuButtonOptions.ConfigureLadderPreferrences, "Ladder Preferences..." },
            { MenuButtonOptions.ConfigureFont, "Font..." },
            { MenuButtonOptions.FBDPreferences, "FBD Preferences..." },
            { MenuButtonOptions.FASInputs, "Special Inputs..." },
            { MenuButtonOptions.FASMemoryBackup, "Memory Backup..." },
            { MenuButtonOptions.FASCommunicationPorts, "Communication Ports..." },
            { MenuButtonOptions.FASKeyMatrix, "Key Matrix..." },
            { MenuButtonOptions.FASProtection, "Program Protection..." },
            { MenuButtonOptions.FASSelfDiagnostic, "Self Diagnostic..." },
            { MenuButtonOptions.FASRunStopControl, "Run/Stop Control..." },
            { MenuButtonOptions.FASCartridgesAndModules, "Cartridges and Modules..." },
            { MenuButtonOptions.FASDeviceSettings, "Device Settings..." },
            { MenuButtonOptions.FASNetworkSettings, "Network Settings..." },
            { MenuButtonOptions.FASEmailSettings, "E-mail Settings..." },
            { MenuButtonOptions.FASManagement, "Network Management..." },
            { MenuButtonOptions.FASWebServer, "Web Server..." },
            { MenuButtonOptions.FASConnections, "Connections..." },
            { MenuButtonOptions.FASCalendarClock, "Calendar/Clock..." },
            { MenuButtonOptions.FASLCDSettings, "LCD Settings..." },
            { MenuButtonOptions.FASEthernetPort1, "Ethernet Port 1..." },
            { MenuButtonOptions.FASEthernetPort2, "Ethernet Port 2..." },
            { MenuButtonOptions.FASAccessCtrlSettings, "Access Control Settings..." },
            { MenuButtonOptions.DeviceDataEdit, "Operand Data Edit..." },
            { MenuButtonOptions.OnlineConvertDownloadMonitor, "Convert, Download and Monitor" },
            { MenuButtonOptions.OnlineBatchMonitor, "Batch Monitor" },
            { MenuButtonOptions.OnlineClearError, "Clear Error" },
            { MenuButtonOptions.OnlineClearAllData, "Clear All Data" },
            { MenuButtonOptions.OnInitializePLC, "Initialize PLC" },
            { MenuButtonOptions.InitializeDataLink, "Initialize Data Link" },
            { MenuButtonOptions.OnlineConfirmTestProgram, "Confirm Test Program" },
            { MenuButtonOptions.OnlineCancelTestProgram, "Cancel Test Program..." },
            { MenuButtonOptions.PowerFailure, "Power Failure" },
            { MenuButtonOptions.PowerOn, "Power On" },
            { MenuButtonOptions.CustomMonitorImport, "Import..." },
            { MenuButtonOptions.CustomMonitorExport, "Export..." },
            { MenuButtonOptions.CustomMonitorExportAll, "Export All..." },
            { MenuButtonOptions.CustomMonitorDelete, "Delete..." },
            { MenuButtonOptions.CustomMonitorDeleteAll, "Delete All" },
            { MenuButtonOptions.MenuVerInfo, "About..." },
        };

        /// <summary>
        /// Commands of the FBD editor only, and commands of the ladder editor only.
        /// </summary>
        private static readonly int[] FbdCommands = { MenuButtonOptions.EditSelectAll, MenuButtonOptions.AllignLeft, MenuButtonOptions.AllignRight, MenuButtonOptions.AllignTop,
            MenuButtonOptions.AllignBottom, MenuButtonOptions.AllignCenter, MenuButtonOptions.AllignMiddle, MenuButtonOptions.VerticalSpacing, MenuButtonOptions.HorizontalSpacing };
        /// <summary>
        /// IsOffered tests FbdCommands before this list, so a command in both would follow the FBD
        /// rule. EditSelectAll is only in FbdCommands, so the ladder editor neither shows it nor
        /// runs it, because EditProgram returns on FbdCommands.
        /// </summary>
        private static readonly int[] LadderCommands = { MenuButtonOptions.EditInsertLadderLine, MenuButtonOptions.EditInsertLadderColumn, MenuButtonOptions.EditInsertRung,
            MenuButtonOptions.EditAppendLadderLine, MenuButtonOptions.EditAppendLadderColumn, MenuButtonOptions.EditAppendRung, MenuButtonOptions.EditDeleteLadderLine,
            MenuButtonOptions.EditDeleteLadderColumn, MenuButtonOptions.EditDeleteRung, MenuButtonOptions.EditSelectRung, MenuButtonOptions.EditSwitchCoil, MenuButtonOptions.IncrementOperand,
            MenuButtonOptions.DecrementOperand, MenuButtonOptions.EditIncrementalPaste, MenuButtonOptions.EditIncrementalCopyPaste, MenuButtonOptions.NewSubroutine,
            MenuButtonOptions.DeleteAllSubroutines, MenuButtonOptions.UserDefineMacroNew, MenuButtonOptions.UserDefineMacroAllDelete };

        /// <summary>
        /// The editors of the subroutines and macros, by program id.
        /// </summary>
        private readonly Dictionary<int, LadderEditorControl> subprogramEditors = new Dictionary<int, LadderEditorControl>();
        /// <summary>
        /// Step for incremental paste, starting at 1. It is passed by ref to the incremental paste
        /// dialog, so the value the user last entered is offered again next time.
        /// </summary>
        private int pasteIncrement = 1;

        /// <summary>
        /// Falls back to the command's number, so an unlisted command still gets a label instead of
        /// a missing-key exception.
        /// </summary>
        private static string MoreCommandText(int command)
        {
            string text;
            return CommandTexts.TryGetValue(command, out text) ? text : command.ToString();
        }

        /// <summary>
        /// Shows the commands of a menu that the open project offers (a submenu when it offers one
        /// of its commands).
        /// </summary>
        private void OfferCommands(ToolStripMenuItem menu)
        {
            // Works only one level deep. A submenu's own items keep their Visible value, and the
            // submenu itself is shown when at least one of its direct items is offered, so a
            // submenu whose commands are all hidden disappears instead of opening empty.
            foreach (ToolStripItem item in menu.DropDownItems)
            {
                ToolStripMenuItem submenu = item as ToolStripMenuItem;
                // An item without drop-down items, including an empty submenu, is judged on its
                // own tag.
                item.Visible = submenu != null && submenu.HasDropDownItems ? submenu.DropDownItems.Cast<ToolStripItem>().Any(IsOffered) : IsOffered(item);
            }
        }

        /// <summary>
        /// Whether the open project offers the command of a menu item: the FBD editor's or the
        /// ladder editor's, the function area settings pages its host has, the simulated
        /// controller's power while a simulation runs.
        /// </summary>
        private bool IsOffered(ToolStripItem item)
        {
            // An item whose Tag is not an int gets command 0 and goes through the same chain as
            // any other number.
            int command = item.Tag is int ? (int)item.Tag : 0;
            // The tests run in order, and the first set holding the command decides. FBD-only
            // commands need the FBD editor open, and ladder-only ones need it closed. A function
            // area page needs the host to have that page, and the power commands need a running
            // simulation. Anything else is offered. Example: FASKeyMatrix on an FC4A host maps to
            // a page other than Default but is not in the FC4A page list, so it is hidden.
            return FbdCommands.Contains(command) ? fbdEditor != null
                : LadderCommands.Contains(command) ? fbdEditor == null
                : FasPage(command) != FASTab.Default ? FasPages().Contains(command)
                : command == MenuButtonOptions.PowerFailure || command == MenuButtonOptions.PowerOn ? RunningSimulation != null
                : true;
        }

        /// <summary>
        /// The ladder editor of the active editor window: a subroutine's or macro's, else the main program's.
        /// </summary>
        private LadderEditorControl ActiveLadderEditor
        {
            // An editor's Parent is the MDI window ShowSubprogramEditor put it in, so comparing it
            // with ActiveMdiChild finds the subprogram window in front. When the front window
            // holds no subprogram editor, or no child is active, the main ladder editor is used.
            get { return subprogramEditors.Values.FirstOrDefault(editor => editor.Parent == ActiveMdiChild) ?? ladderEditor; }
        }

        /// <summary>
        /// Edit commands: on the FBD editor when it is open, else on the ladder of the active editor.
        /// </summary>
        private void EditProgram(int command)
        {
            // With the FBD editor open, every edit command goes there, ladder-only ones included;
            // EditFbdProgram ignores those.
            if (fbdEditor != null)
            {
                EditFbdProgram(command);
                return;
            }
            // Alignment, spacing and Select All have no ladder meaning. Returning here also skips
            // the redraw at the end.
            if (FbdCommands.Contains(command))
            {
                return;
            }
            // Read once, so every branch below edits the same diagram: the subroutine or macro in
            // front, or the main program.
            int id = ActiveLadderEditor.DiagramID;
            switch (command)
            {
                case MenuButtonOptions.EditInsertLadderLine: screenManager.InsertLadderLine(id); break;
                case MenuButtonOptions.EditInsertLadderColumn: screenManager.InsertLadderColumn(id); break;
                case MenuButtonOptions.EditInsertRung: screenManager.InsertRung(id); break;
                case MenuButtonOptions.EditAppendLadderLine: screenManager.AppendLadderLine(id); break;
                case MenuButtonOptions.EditAppendLadderColumn: screenManager.AppendLadderColumn(id); break;
                case MenuButtonOptions.EditAppendRung: screenManager.AppendRung(id); break;
                case MenuButtonOptions.EditDeleteSelection: screenManager.DeleteSelection(id); break;
                case MenuButtonOptions.EditDeleteLadderLine: screenManager.DeleteLadderLine(id); break;
                case MenuButtonOptions.EditDeleteLadderColumn: screenManager.DeleteLadderColumn(id); break;
                case MenuButtonOptions.EditDeleteRung: screenManager.DeleteRung(id); break;
                case MenuButtonOptions.EditSelectRung: screenManager.SelectNextRung(id); break;
                case MenuButtonOptions.EditSwitchCoil: screenManager.SwitchRungElement(id); break;
                case MenuButtonOptions.IncrementOperand:
                case MenuButtonOptions.DecrementOperand:
                    // The step is +1 or -1, and the diagram's own undo stack is passed so the
                    // change is recorded in that diagram.
                    screenManager.IncrementDecrementOperands(id, command == MenuButtonOptions.IncrementOperand ? 1 : -1, screenManager.GetUndoStack(id));
                    break;
                case MenuButtonOptions.EditIncrementalPaste:
                case MenuButtonOptions.EditIncrementalCopyPaste:
                    bool ok = false;
                    // The dialog sets ok and may change pasteIncrement. On cancel nothing is
                    // pasted, but the diagram is still redrawn below.
                    new DialogManager.dialogManager().ShowIncrementalPasteDialog(ref ok, ref pasteIncrement);
                    if (ok)
                    {
                        // true selects incremental paste, using the step the dialog left in
                        // pasteIncrement.
                        screenManager.PerformCutCopyPaste(id, command, true, pasteIncrement);
                    }
                    break;
                default:
                    // Cut, Copy and Paste reach here. The command number is passed through, with
                    // incremental paste off and a step of 0.
                    screenManager.PerformCutCopyPaste(id, command, false, 0);
                    break;
            }
            // Redraws after every handled command, even a cancelled incremental paste.
            ActiveLadderEditor.RefreshDiagram();
        }

        /// <summary>
        /// Edit commands of the FBD editor on its main diagram: select all, cut, copy, paste,
        /// delete, and the alignment and spacing of the selected blocks.
        /// </summary>
        private void EditFbdProgram(int command)
        {
            // -1 names the FBD editor's main diagram to its screen manager, the one diagram these
            // commands act on.
            const int mainDiagram = -1;
            switch (command)
            {
                case MenuButtonOptions.EditDeleteSelection:
                    fbdEditor.ScreenManager.DeleteSelection(mainDiagram);
                    fbdEditor.RefreshDiagram();
                    break;
                case MenuButtonOptions.EditCut:
                case MenuButtonOptions.EditCopy:
                case MenuButtonOptions.EditPaste:
                    fbdEditor.ScreenManager.PerformCutCopyPaste(mainDiagram, command);
                    fbdEditor.RefreshDiagram();
                    break;
                case MenuButtonOptions.EditSelectAll:
                    // Drawn again, not made anew: new views would drop the selection.
                    fbdEditor.ScreenManager.GetSelectedView(mainDiagram).SelectAllControlsInDiagram();
                    fbdEditor.Invalidate(true);
                    break;
                default:
                    // Commands neither matched above nor in FbdCommands, such as ladder-only
                    // edits, do nothing on the FBD editor.
                    if (FbdCommands.Contains(command))
                    {
                        fbdEditor.ScreenManager.AllignSelectedFunctionBlock(mainDiagram, command);
                        // Like Select All, this only repaints, so the selected blocks stay
                        // selected.
                        fbdEditor.Invalidate(true);
                    }
                    break;
            }
        }

        /// <summary>
        /// New subroutine (its number and name asked for) and new user-defined macro (in the
        /// macro argument dialog), each in an editor window of its own; all subroutines or all
        /// macros deleted.
        /// </summary>
        private void EditSubprograms(int command)
        {
            // Subroutines and macros are handled only for the ladder program. With the FBD editor
            // open nothing happens, and the project is not marked modified.
            if (fbdEditor != null)
            {
                return;
            }
            switch (command)
            {
                case MenuButtonOptions.NewSubroutine:
                    // The next subroutine number is proposed, and the dialog may change it. A
                    // false result from the dialog means cancel.
                    int number = ladder.NextSubroutineNumber;
                    string name = string.Empty, password = string.Empty;
                    bool isProtected = false;
                    if (!new DialogManager.dialogManager().ShowEditSubroutineInfoDialog(this, ladder, ref number, ref name, false, ref isProtected, ref password))
                    {
                        // Returning here skips the modified flag, so a cancelled new subroutine
                        // leaves the project unmarked.
                        return;
                    }
                    // Protection and password are set before AddSubroutine, so the subroutine
                    // enters the ladder complete; then it gets its own editor window.
                    ISubroutine subroutine = ladder.CreateNewSubroutine(number, name);
                    subroutine.IsProtected = isProtected;
                    subroutine.Password = password;
                    ladder.AddSubroutine(subroutine);
                    ShowSubprogramEditor(subroutine);
                    break;
                case MenuButtonOptions.UserDefineMacroNew:
                    using (UserDefineMacroArgumentDialog dialog = new UserDefineMacroArgumentDialog(ladder, tagProvider))
                    {
                        // Create and update both go through SetUserDefineMacro. It tells a new
                        // macro from a changed one by whether the ladder already holds a macro
                        // under the number read back from the dialog.
                        dialog.CreateUserDefinedMacroEvent = (sender, e) => SetUserDefineMacro(sender, e.SelectionInternalMacroNo);
                        dialog.UpdateUserDefinedMacroEvent = (sender, e) => SetUserDefineMacro(sender, e.SelectionInternalMacroNo);
                        // The macro's editor is closed, and its ladder view deleted, before the
                        // macro is removed from the ladder.
                        dialog.DeleteUserDefinedMacroEvent = (sender, e) => { CloseSubprogramEditor(e.SelectionInternalMacroNo); ladder.RemoveUserDefineMacro(e.SelectionInternalMacroNo); };
                        // Only a non-negative next number is preselected. It is converted from the
                        // ladder's internal numbering to the external one the dialog shows.
                        if (ladder.NextUserDefineMacroNumber >= 0)
                        {
                            dialog.SetSelectingMacroNo(UserDefineMacro.ConvertToExternalNo(ladder.NextUserDefineMacroNumber));
                        }
                        // The dialog is modal, and its events change the ladder while it is open.
                        // The project is marked modified below even if the user changes nothing.
                        dialog.ShowDialog(this);
                    }
                    break;
                default:
                    // Every editor is closed first, while the ladder's lists still hold the
                    // programs. The lists are emptied only afterwards, so this loop never walks a
                    // collection that is being cleared.
                    foreach (ISubProgram program in command == MenuButtonOptions.DeleteAllSubroutines ? ladder.Subroutines.Cast<ISubProgram>() : ladder.UserDefineMacros)
                    {
                        CloseSubprogramEditor(program.ID);
                    }
                    if (command == MenuButtonOptions.DeleteAllSubroutines)
                    {
                        ladder.RemoveAllSubroutines();
                    }
                    else
                    {
                        ladder.RemoveAllUserDefineMacros();
                    }
                    break;
            }
            // Reached after every subprogram command except a cancelled new subroutine.
            screenManager.SetModifiedFlag(Constant.MainProgramID, true);
        }

        /// <summary>
        /// A macro of the argument dialog put into the ladder: a new one (with its editor), or the
        /// one the dialog changed (its number, name, protection and argument types).
        /// </summary>
        private void SetUserDefineMacro(UserDefineMacroArgumentDialog dialog, int number)
        {
            int firstNumber, argumentCount;
            string name, password;
            bool isProtected;
            int[] deviceTypes;
            // firstNumber is the number looked up in the ladder and, on a rename, the number
            // renamed from; number is the one renamed to.
            dialog.GetArgumentData(number, out firstNumber, out name, out isProtected, out password, out argumentCount, out deviceTypes);
            IUserDefineMacro macro = ladder.GetUserDefineMacro(firstNumber);
            // No macro under firstNumber means a new macro. CreateNewUserDefineMacro takes the
            // external number, converted from the dialog's internal one.
            if (macro == null)
            {
                macro = ladder.CreateNewUserDefineMacro(UserDefineMacro.ConvertToExternalNo(number), name);
                ladder.AddUserDefineMacro(macro);
                ShowSubprogramEditor(macro);
            }
            else if (firstNumber != number || macro.Name != name)
            {
                CloseSubprogramEditor(firstNumber);
                ladder.RenameUserDefineMacro(firstNumber, number, name);
                ShowSubprogramEditor(macro);
            }
            // These settings apply on every call, new macro or changed.
            macro.IsProtected = isProtected;
            macro.Password = password;
            // Only the first argumentCount device types are kept. With 3 arguments and a longer
            // array, the rest is dropped; Take keeps a shorter array whole.
            macro.ArgumentDeviceType = deviceTypes.Take(argumentCount).ToArray();
        }

        /// <summary>
        /// Shows the project's subroutines and macros each in an editor window, in place of those shown before.
        /// </summary>
        private void ShowSubprogramEditors()
        {
            // Keys are copied with ToList because CloseSubprogramEditor removes entries, which
            // would break enumerating the dictionary directly.
            foreach (int id in subprogramEditors.Keys.ToList())
            {
                CloseSubprogramEditor(id);
            }
            // Subroutines open before macros, and each gets a new editor and program screen.
            foreach (ISubProgram program in ladder.Subroutines.Cast<ISubProgram>().Concat(ladder.UserDefineMacros))
            {
                ShowSubprogramEditor(program);
            }
        }

        /// <summary>
        /// A subroutine or macro in an editor window of its own, on its program id, edited as the
        /// main program's editor is (the instruction bar, the keys, the Edit commands).
        /// </summary>
        private void ShowSubprogramEditor(ISubProgram program)
        {
            int id = program.ID;
            // Each editor gets its own context menu instance from CreateRungContextMenu.
            LadderEditorControl editor = new LadderEditorControl(screenManager, id) { Dock = DockStyle.Fill, BackColor = Color.White, ContextMenuStrip = CreateRungContextMenu() };
            // AddProgramScreen is called with the program's own interface type, subroutine or
            // macro, and sized to the editor's ladder area.
            if (program is ISubroutine)
            {
                screenManager.AddProgramScreen(id, null, editor.LadderClientRectangle, (ISubroutine)program);
            }
            else
            {
                screenManager.AddProgramScreen(id, null, editor.LadderClientRectangle, (IUserDefineMacro)program);
            }
            // A click places an instruction at the click point, through the same PlaceInstruction
            // call.
            editor.MouseClick += (s, e) => PlaceInstruction(e.Location);
            // MdiParent makes the window a child of the main window, so it can become
            // ActiveMdiChild and be found by ActiveLadderEditor.
            Form window = new Form() { Name = "SubprogramEditor", Text = program.DisplayText, MdiParent = this };
            window.Controls.Add(editor);
            // When the user closes the window, only the dictionary entry goes. After
            // CloseSubprogramEditor has removed it already, Remove just returns false.
            window.FormClosed += (s, e) => subprogramEditors.Remove(id);
            // The indexer replaces an entry already under this id instead of throwing.
            subprogramEditors[id] = editor;
            window.Show();
            editor.RefreshDiagram();
        }

        private void CloseSubprogramEditor(int id)
        {
            LadderEditorControl editor;
            // Does nothing for an id without an editor, so callers may pass ids that never had a
            // window.
            if (subprogramEditors.TryGetValue(id, out editor))
            {
                // Removed before Close, so the window's FormClosed handler finds nothing left to
                // remove. The program's ladder view is then deleted from the screen manager.
                subprogramEditors.Remove(id);
                editor.FindForm().Close();
                screenManager.DeleteLadderView(id);
            }
        }

        /// <summary>
        /// The rung area's context menu: the cross reference of the selected operand.
        /// </summary>
        private ContextMenuStrip CreateRungContextMenu()
        {
            ContextMenuStrip menu = new ContextMenuStrip();
            menu.Items.Add(CommandItem(MenuButtonOptions.CrossReferenceOnContextMenu));
            return menu;
        }

        /// <summary>
        /// The project's dialogs: cross reference export, properties, preferences, SD memory card,
        /// comment download, expansion data registers, e-mail, remote I/O slave, text manager, About.
        /// </summary>
        private void ShowProjectDialog(int command)
        {
            DialogManager.dialogManager dialogs = new DialogManager.dialogManager();
            switch (command)
            {
                case MenuButtonOptions.FileExportCrossReference:
                    // A null file name means the user cancelled, and nothing is written.
                    string file = AskFileName(new SaveFileDialog(), "IDS_CROSS_REFERENCE_FILTER", "Cross Reference (*.txt)|*.txt");
                    if (file != null)
                    {
                        // The cross reference of all symbols is worked out first, then written
                        // with the symbol table to the chosen file.
                        new LadderSerialiser().ExportCrossReferenceData(symbolTable, file, new DataClasses.Online.CrossReference().ProcessSymbolAll(ladder, symbolTable));
                    }
                    break;
                case MenuButtonOptions.CrossReferenceOnContextMenu:
                    // Reads the diagram in front, so a subroutine editor's context menu uses that
                    // editor's own selection.
                    IRungElement element = screenManager.GetSelectedRungElement(ActiveLadderEditor.DiagramID);
                    // Only the first operand's allocation number is looked up. With no selected
                    // element, or one without operands, null is passed.
                    ShowCrossReference(element != null && element.GetNoOfOperands() > 0 ? element.GetOperand(0).AllocationNumber : null);
                    break;
                case MenuButtonOptions.PropertySettings: dialogs.ShowPropertySettingsDialog(ladder); break;
                case MenuButtonOptions.ConfigureLadderPreferrences: dialogs.ShowLadderPreferences(false, ladder, TALVINIAApplications.WindLDR); break;
                case MenuButtonOptions.ConfigureFont: dialogs.ShowLadderFont(ladder); break;
                case MenuButtonOptions.FBDPreferences: dialogs.ShowFBDPreferences(false, ladder, TALVINIAApplications.WindLDR); break;
                case MenuButtonOptions.ConfigureSDCard:
                    // The card's program file is made beside the project file: a new project is saved first.
                    if (SaveNewProject())
                    {
                        dialogs.ShowSDMemoryCardConfigurationDialog(ladder, symbolTable, tagProvider);
                    }
                    break;
                case MenuButtonOptions.ConfigureCommentDownload: dialogs.ShowCommentDownloadDialog(ladder, symbolTable); break;
                case MenuButtonOptions.ConfigureExDataRegisterSettings: dialogs.ShowExDataRegisterSettingsDialog(ladder); break;
                case MenuButtonOptions.RemoteIOSlaveConfiguration:
                    // The dialog is given the path of the downloaded-code file in the project's
                    // temporary folder.
                    dialogs.ShowRemoteIOSlaveConfiguration(Path.Combine(GlobalFunctions.ProjectTemporaryFolderPath, Constant.tempDownloadedCodeFileName));
                    break;
                case MenuButtonOptions.EmailAddressBook:
                    using (EmailAddressBookDialog dialog = new EmailAddressBookDialog(ladder.EmailAddressBook, ladder.Emails, tagProvider))
                    {
                        // The address book and e-mails are written back to the ladder only when
                        // the dialog raises its OK event; any other close leaves them as they
                        // were.
                        dialog.OnOkButtonClick += (s, e) => { ladder.EmailAddressBook = e.addressBook; ladder.Emails = e.emails; };
                        dialog.ShowDialog(this);
                    }
                    break;
                default:
                    // Every command not matched above lands here, MenuVerInfo included: E-mail
                    // Editor, then Text Manager, else the About dialog.
                    using (Form dialog = command == MenuButtonOptions.EmailEditor ? new EmailEditorDialog(ladder, 0, tagProvider)
                        : command == MenuButtonOptions.TextManager ? new TextManagerDialog(false, ladder) : (Form)new AboutDialog())
                    {
                        dialog.ShowDialog(this);
                    }
                    break;
            }
            // Redrawn after every dialog, since fonts, preferences and properties may change the
            // diagram's look. The main ladder editor may be null.
            if (fbdEditor != null)
            {
                fbdEditor.RefreshDiagram();
            }
            else
            {
                ladderEditor?.RefreshDiagram();
            }
        }

        /// <summary>
        /// A project not saved yet is saved (its file asked for); whether it has its file now.
        /// </summary>
        private bool SaveNewProject()
        {
            // SaveProject asks for a file. If the user cancels, FileName stays empty and false is
            // returned.
            if (string.IsNullOrEmpty(ladder.FileName))
            {
                SaveProject();
            }
            return !string.IsNullOrEmpty(ladder.FileName);
        }

        private string AskFileName(FileDialog dialog, string filterKey, string filter)
        {
            // The caller's dialog is disposed here, so each call needs a new one.
            using (dialog)
            {
                // The filter is read from the language resources by key, with the given English
                // filter as the fallback.
                dialog.Filter = XMLResourceManager.Default.GetMLString(filterKey, filter);
                return dialog.ShowDialog(this) == DialogResult.OK ? dialog.FileName : null;
            }
        }

        /// <summary>
        /// The page of the function area settings host a command opens; Default for other commands.
        /// </summary>
        private static FASTab FasPage(int command)
        {
            // These five commands are matched by name before the range test below.
            switch (command)
            {
                case MenuButtonOptions.HMIModuleConfiguration: return FASTab.HMIModuleConfiguration;
                case MenuButtonOptions.FASProtection: return FASTab.ProgramProtection;
                case MenuButtonOptions.FASEthernetPort1: return FASTab.EthernetPort1;
                case MenuButtonOptions.FASEthernetPort2: return FASTab.EthernetPort2;
                case MenuButtonOptions.FASAccessCtrlSettings: return FASTab.AccessCtrlSetting;
            }
            // Other commands in the FASInputs to FASLCDSettings run map by offset, so both
            // numberings must keep the same order. Example: FASInputs + 2 gives FASTab.Inputs + 2.
            // Outside the run the result is Default, which IsOffered reads as "not a page
            // command".
            return command >= MenuButtonOptions.FASInputs && command <= MenuButtonOptions.FASLCDSettings ? (FASTab)(command - MenuButtonOptions.FASInputs + (int)FASTab.Inputs) : FASTab.Default;
        }

        /// <summary>
        /// The page commands of the project's function area settings host: the pages its page
        /// selection shows.
        /// </summary>
        private int[] FasPages()
        {
            // IsOffered calls this for every page item, so the host is read from the settings
            // program's controller each time.
            IFunctionAreaSettings settings = SettingsProgram.GetPlc().GetFunctionAreaSettings();
            int[] fc4aPages = { MenuButtonOptions.FASRunStopControl, MenuButtonOptions.FASMemoryBackup, MenuButtonOptions.FASInputs, MenuButtonOptions.FASCommunicationPorts,
                MenuButtonOptions.FASCartridgesAndModules, MenuButtonOptions.FASProtection };
            // The FC5A pages are the FC4A pages plus Device Settings and Self Diagnostic.
            int[] fc5aPages = fc4aPages.Concat(new[] { MenuButtonOptions.FASDeviceSettings, MenuButtonOptions.FASSelfDiagnostic }).ToArray();
            // The type tests run in order, and the first one that matches decides the list.
            if (settings is FAS_FT1A)
            {
                return new[] { MenuButtonOptions.FASInputs, MenuButtonOptions.FASRunStopControl, MenuButtonOptions.FASDeviceSettings, MenuButtonOptions.FASSelfDiagnostic,
                    MenuButtonOptions.FASProtection, MenuButtonOptions.FASCommunicationPorts };
            }
            if (settings is FAS_FC4A)
            {
                return fc4aPages;
            }
            // Must come before the Book/Brick test below: on FC5A_C10R2 and FC5A_C16R2 a brick
            // host gets no Key Matrix page.
            if (settings is FAS_FC5A_Brick && (GlobalFunctions.PLCType == EnumPLCTypes.FC5A_C10R2 || GlobalFunctions.PLCType == EnumPLCTypes.FC5A_C16R2))
            {
                return fc5aPages;
            }
            if (settings is FAS_FC5A_Book || settings is FAS_FC5A_Brick)
            {
                return fc5aPages.Concat(new[] { MenuButtonOptions.FASKeyMatrix }).ToArray();
            }
            // Any other host offers no pages, so IsOffered hides every function area command.
            if (!(settings is FAS_FC6A))
            {
                return new int[0];
            }
            int[] fc6aPages = { MenuButtonOptions.FASInputs, MenuButtonOptions.FASRunStopControl, MenuButtonOptions.FASProtection, MenuButtonOptions.FASSelfDiagnostic,
                MenuButtonOptions.FASCalendarClock, MenuButtonOptions.FASDeviceSettings, MenuButtonOptions.FASAccessCtrlSettings, MenuButtonOptions.HMIModuleConfiguration };
            // Ethernet Port 1, Web Server and Ethernet Port 2 are added only for an FC6A Book host
            // whose controller supports Ethernet Port 1 in these settings.
            return settings is FAS_FC6A_Book && PLCTypeDependentFunctionality.Instance.SupportsEthernetPort1ForFAS()
                ? fc6aPages.Concat(new[] { MenuButtonOptions.FASEthernetPort1, MenuButtonOptions.FASWebServer, MenuButtonOptions.FASEthernetPort2 }).ToArray() : fc6aPages;
        }

        /// <summary>
        /// The simulation running (ladder or FBD), or null.
        /// </summary>
        private MonitorSimulationMgr RunningSimulation
        {
            // The cast gives ?? a common type. The ladder simulation is returned when both are
            // set.
            get { return (MonitorSimulationMgr)simulationManager ?? fbdSimulationManager; }
        }

        /// <summary>
        /// Online commands: requests to the controller (clear error, clear all data, initialize,
        /// data link, test program), convert-download-monitor, operand data edit, the batch
        /// monitor of the simulation or monitor, and the simulated controller's power.
        /// </summary>
        private void RunOnlineCommand(int command)
        {
            switch (command)
            {
                case MenuButtonOptions.OnlineClearError: RequestPLC(protocol => protocol.ClearError(), command); break;
                case MenuButtonOptions.OnlineClearAllData: RequestPLC(protocol => protocol.ClearAllData(), command); break;
                // InitializePLC returns a result code, which counts as success only when it is OK.
                case MenuButtonOptions.OnInitializePLC: RequestPLC(protocol => protocol.InitializePLC() == EnumResultInitializePLC.OK, command); break;
                case MenuButtonOptions.InitializeDataLink: RequestPLC(protocol => protocol.InitializeDataLinkCommunication(), command); break;
                case MenuButtonOptions.OnlineConfirmTestProgram: RequestPLC(protocol => protocol.ConfirmTestProgramWrapper(), command); break;
                // The cancel-test dialog runs on the connected protocol, and its result counts as
                // the request's success.
                case MenuButtonOptions.OnlineCancelTestProgram: RequestPLC(protocol => new DialogManager.dialogManager().ShowCancelTestDialog(this, protocol), command); break;
                case MenuButtonOptions.OnlineConvertDownloadMonitor:
                    // The monitor is started only after a successful download, and only when
                    // monitorTimer shows it is not running already.
                    if (DownloadProgram() && monitorTimer == null)
                    {
                        ToggleMonitor();
                    }
                    break;
                case MenuButtonOptions.DeviceDataEdit:
                    CreateOnlineDialogManager().ShowOperandDataEditDialog(0, ladder, false, symbolTable);
                    break;
                case MenuButtonOptions.OnlineBatchMonitor:
                    ShowBatchMonitor();
                    break;
                default:
                    // Power Failure and Power On are pushed onto the running simulation's write
                    // stack. With no simulation, nothing happens.
                    RunningSimulation?.RegisterItemsToWrite.Push(new PLCDataToWrite(command == MenuButtonOptions.PowerFailure ? EnumPLCData.PowerFailure : EnumPLCData.PowerOn, null));
                    break;
            }
        }

        /// <summary>
        /// Connects to the controller and makes the request on its protocol; a refused request is told.
        /// </summary>
        private void RequestPLC(Func<IProtocol, bool> request, int command)
        {
            // The failure message is built from the command's text with trailing dots trimmed. For
            // a text "Cancel Test Program...", it begins "Cancel Test Program:".
            RequestPLC(request, string.Format(XMLResourceManager.Default.GetMLString("IDS_PLC_REQUEST_FAILED", "{0}: the controller did not carry out the request."), CommandText(command).TrimEnd('.')));
        }

        private void RequestPLC(Func<IProtocol, bool> request, string failure)
        {
            IConnectionManager connectionManager = new ConnectionManager();
            // The connection for the selected connection type is obtained first; it is the one
            // closed once the request ends.
            IConnection connection = connectionManager.GetConnection(GlobalObjects.CommSettings.SelectedConnectionType);
            IProtocol protocol = connectionManager.GetProtocol(GlobalFunctions.PLCType);
            // If connecting fails, nothing is requested and no failure message is shown.
            if (!protocol.MakeConnectionWithPLC(false, true))
            {
                return;
            }
            try
            {
                // A false result shows the failure text. An exception passes up to the caller,
                // after the finally block closes the connection.
                if (!request(protocol))
                {
                    MessageBox.Show(this, failure, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            finally
            {
                connection.Close();
            }
        }

        /// <summary>
        /// The batch monitor of the running simulation, or of the controller while the monitor
        /// runs (on a monitor of its own, ended when the batch monitor closes).
        /// </summary>
        private void ShowBatchMonitor()
        {
            MonitorSimulationMgr manager = RunningSimulation;
            // With no simulation but the controller monitor running (monitorTimer set), a separate
            // Monitor-mode manager for the main program is made and started for the batch monitor.
            if (manager == null && monitorTimer != null)
            {
                IConnectionManager connectionManager = new ConnectionManager();
                connectionManager.GetConnection(GlobalObjects.CommSettings.SelectedConnectionType);
                manager = new MonitorSimulationMgr(EnumEditorMode.Monitor, Constant.MainProgramID, ladder, symbolTable, connectionManager.GetProtocol(GlobalFunctions.PLCType), false);
                manager.StartMonitorSimulation();
            }
            // With neither a simulation nor a monitor, only a message is shown.
            if (manager == null)
            {
                MessageBox.Show(this, XMLResourceManager.Default.GetMLString("IDS_BATCH_MONITOR_NEEDS_MONITOR", "Start the monitor or the simulation to open the batch monitor."));
                return;
            }
            new DialogManager.dialogManager().ShowBatchMonitor(this, manager);
            // A manager made here is not the running simulation. It is stopped when the form this
            // window owns last closes, which is taken to be the batch monitor just opened.
            if (manager != RunningSimulation)
            {
                OwnedForms.Last().FormClosed += (s, e) => manager.StopMonitorSimulation();
            }
        }

        /// <summary>
        /// The project's custom monitors: one picked from the list deleted or exported, all
        /// deleted or exported, more imported from a file.
        /// </summary>
        private void EditCustomMonitors(int command)
        {
            ICustomMonitorDataList monitors = ladder.CustomMonitorList;
            // A name is picked only for Delete and Export. The other commands get an empty name,
            // so they go on to ask for a file.
            string name = command == MenuButtonOptions.CustomMonitorDelete || command == MenuButtonOptions.CustomMonitorExport ? PickCustomMonitor(command) : string.Empty;
            // No file is asked for when the pick was cancelled (null name) or for the delete
            // commands. Import opens a file, and the exports save one. Example: Export with a
            // cancelled pick leaves both null, and nothing is written.
            string file = name == null || command == MenuButtonOptions.CustomMonitorDelete || command == MenuButtonOptions.CustomMonitorDeleteAll ? null
                : AskFileName(command == MenuButtonOptions.CustomMonitorImport ? (FileDialog)new OpenFileDialog() : new SaveFileDialog(), "IDS_CUSTOM_MONITOR_FILTER", "Custom Monitor (*.csv)|*.csv");
            switch (command)
            {
                case MenuButtonOptions.CustomMonitorDelete:
                    if (name != null) monitors.DeleteCustomMonitorData(name);
                    break;
                case MenuButtonOptions.CustomMonitorDeleteAll:
                    monitors.DeleteAllCustomMonitorData();
                    break;
                case MenuButtonOptions.CustomMonitorExport:
                    if (file != null) new LadderSerialiser().ExportCustomMonitor(file, monitors.GetCustomMonitorData(name));
                    // The exports return early, so writing a file leaves the project unmarked.
                    return;
                case MenuButtonOptions.CustomMonitorExportAll:
                    if (file != null) new LadderSerialiser().ExportAllCustomMonitorData(file, monitors);
                    return;
                default:
                    if (file != null) ladder.AddCustomMonitorDataList(new LadderSerialiser().ImportCustomMonitorData(file), true);
                    break;
            }
            // Reached by Delete, Delete All and Import, even when the pick or the file dialog was
            // cancelled.
            screenManager.SetModifiedFlag(Constant.MainProgramID, true);
        }

        /// <summary>
        /// The custom monitor the user picks from the project's list, or null.
        /// </summary>
        private string PickCustomMonitor(int command)
        {
            // The form is built anew on each call, titled with the command's text minus its
            // trailing dots; disposing it disposes its controls.
            using (Form form = new Form() { Name = "PickCustomMonitor", Text = CommandText(command).TrimEnd('.'), ClientSize = new Size(260, 80), FormBorderStyle = FormBorderStyle.FixedDialog, StartPosition = FormStartPosition.CenterParent })
            {
                ComboBox names = new ComboBox() { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(12, 12), Width = 236 };
                names.Items.AddRange(ladder.GetAvailableCustomMonitorNames().ToArray());
                Button ok = new Button() { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(92, 45) };
                Button cancel = new Button() { Text = XMLResourceManager.Default.GetMLString("IDS_CANCEL", "Cancel"), DialogResult = DialogResult.Cancel, Location = new Point(173, 45) };
                form.Controls.AddRange(new Control[] { names, ok, cancel });
                form.AcceptButton = ok;
                form.CancelButton = cancel;
                // An empty list returns null without showing the form, so callers treat it like a
                // cancel.
                if (names.Items.Count == 0)
                {
                    return null;
                }
                // The first name is preselected, so OK always yields a name. Cancel, or closing
                // the form, gives null.
                names.SelectedIndex = 0;
                return form.ShowDialog(this) == DialogResult.OK ? (string)names.SelectedItem : null;
            }
        }
    }
}
