/*
 * Routes the main window's search and online menu commands to dialogs and puts their results back
 * on the ladder editor. Search commands build a dialog manager whose delegates search the ladder
 * from the cursor; on a hit, ShowFound moves the cursor and scrolls to it. Online commands run
 * against the simulation manager when one exists. Otherwise they open a monitor over a new PLC
 * connection, which is stopped and closed once the dialog returns. Imports unpack a chosen project
 * into a new temporary folder, let the user pick entries, read each one into the ladder under the
 * next free number and then delete the folder.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.MonitorSimulationManager;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.DialogManager;
using WindLDR.Globals.Constants;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Objects;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.WindLDROptions;
using WindLDR.MonitorSimulationManager;
using WindLDR.PLCCommunication;
using WindLDR.Serialization;

namespace WindLDR
{
    /// <summary>
    /// The main window's search commands (find, find instruction, replace, rung/line jump), its
    /// online dialogs (PLC status, force I/O, execution error history, point write, direct
    /// set/reset, direct monitor, custom monitors) and the import of subroutines and user defined
    /// macros from another project.
    /// </summary>
    public partial class MainForm
    {
        /// <summary>
        /// Searches the ladder starting at rungIndex and position; on true, both refs hold the cell
        /// found, which SearchFromCursor reads back.
        /// </summary>
        private delegate bool LadderSearch(ref int rungIndex, ref Point position);

        /// <summary>
        /// A search dialog of the main program, whose elements found are put under the cursor.
        /// </summary>
        private void ShowSearchDialog(int command)
        {
            // The delegates tie the dialog to this window's ladder: string and instruction
            // searches run from the cursor, a selection from the dialog moves the cursor through
            // ShowFound, and changes and redraws go to the screen manager and the editor.
            dialogManager dialogs = new dialogManager()
            {
                DelegateSearchData = SearchString,
                DelegateSerachInstructionData = (string program, Search search, string name, string tagName, bool matchWhole) =>
                    SearchFromCursor(search, (ref int rungIndex, ref Point position) => ladder.FindInstruction(name, search, ref rungIndex, ref position)),
                DelSelectCoil = (programID, rungIndex, position) => ShowFound(rungIndex, position),
                DelSetModifiedFlag = (programID, modified) => screenManager.SetModifiedFlag(programID, modified),
                UpdateScreen = () => ladderEditor.RefreshDiagram(),
            };
            // Any command other than the three search commands opens the rung/line jump.
            switch (command)
            {
                case MenuButtonOptions.EditFindString:
                    // Find string starts searching downward over allocation numbers and tag names,
                    // with an empty array given for the dialog's strings.
                    dialogs.ShowFindStringDialog(this, Search.AllocationNumber | Search.TagName | Search.FIND_DOWN, new string[0], ProgramFileName, symbolTable);
                    break;
                case MenuButtonOptions.EditFindInstruction:
                    dialogs.ShowFindInstructionDialog(this, tagProvider, Search.FindInstruction | Search.FIND_DOWN, string.Empty, string.Empty, true, symbolTable.SymbolTableID, ProgramFileName);
                    break;
                case MenuButtonOptions.EditReplace:
                    // Replace receives the ladder and the main program's undo stack directly,
                    // while the find dialogs act only through the delegates above.
                    dialogs.ShowReplaceDialog(this, ladder, tagProvider, true, symbolTable.SymbolTableID, screenManager.GetUndoStack(Constant.MainProgramID));
                    break;
                default:
                    JumpToRungOrLine(dialogs);
                    break;
            }
        }

        private bool SearchString(string selectedProgram, Search search, string text, ref int foundRungIndex)
        {
            // A failed search leaves the cursor and foundRungIndex unchanged.
            if (!SearchFromCursor(search, (ref int rungIndex, ref Point position) => ladder.FindString(text, search, symbolTable, ref rungIndex, ref position)))
            {
                return false;
            }
            // ShowFound has already set CurrentRungIndex to the rung found, so it is read back
            // here.
            foundRungIndex = ladder.CurrentRungIndex;
            return true;
        }

        /// <summary>
        /// Searches from the cell after the cursor (before it, searching up), so that the element
        /// under the cursor is not found again, and puts the cursor on the element found.
        /// </summary>
        private bool SearchFromCursor(Search search, LadderSearch find)
        {
            int rungIndex = ladder.CurrentRungIndex;
            Point position = ladder.GetCurrentStartPostion();
            // Starting one column away from the cursor keeps a repeated search from returning the
            // same element; e.g. a cursor at X=3 starts at X=4 when searching down and at X=2 when
            // searching up.
            position.X += (search & Search.Backward) != 0 ? -1 : 1;
            if (!find(ref rungIndex, ref position))
            {
                return false;
            }
            ShowFound(rungIndex, position);
            return true;
        }

        /// <summary>
        /// Puts the cursor (and nothing else selected) on a cell, scrolls the editor to its rung
        /// when the rung is out of view and shows the element's properties.
        /// </summary>
        private void ShowFound(int rungIndex, Point position)
        {
            // Clears every whole-rung and partial selection, so that only the cursor marks the
            // element found.
            foreach (IRung rung in ladder.RungList)
            {
                rung.SetIsRungSelected(false);
                rung.SetIsRungPartSelected(false, Point.Empty, Point.Empty);
            }
            ladder.IsSelectionRungList = false;
            ladder.CurrentRungIndex = rungIndex;
            ladder.SetCurrentStartPostion(position);
            // Start pixels are recomputed before the found rung's position is read, so the
            // visibility test below uses the current layout.
            ladder.RecalculateRungStartPixels();
            IRung found = ladder.GetRung(rungIndex);
            Rectangle view = ladderEditor.LadderClientRectangle;
            // Scrolls only when the rung starts above the visible area or ends below it; a rung
            // already fully in view leaves the scroll position as it is.
            if (found.GetStartPixel() < view.Top || found.GetStartPixel() + found.GetRungSizeInPixels(Constant.MainProgramID) > view.Bottom)
            {
                // AutoScrollPosition reads back negative offsets but is set with positive ones, so
                // X is negated to keep the horizontal scroll. The rung's start pixel is scaled by
                // the zoom to give the vertical scroll; e.g. start pixel 400 at zoom 1.5 scrolls
                // to 600.
                ladderEditor.AutoScrollPosition = new Point(-ladderEditor.AutoScrollPosition.X, (int)(found.GetStartPixel() * WindLDROptionsData.LadderPreferences.ZoomFactor));
            }
            ladderEditor.RefreshDiagram();
            ShowPropertySheet();
        }

        /// <summary>
        /// Rung/Line Jump: the cursor goes to the first cell of the rung, or of the ladder line,
        /// chosen.
        /// </summary>
        private void JumpToRungOrLine(dialogManager dialogs)
        {
            // As in ShowFound, the layout is recalculated before the rung data for the dialog is
            // gathered.
            ladder.RecalculateRungStartPixels();
            TabInformation tab = new TabInformation()
            {
                ProgramName = ProgramFileName,
                StartRungNo = 1,
                EndRungNo = ladder.GetRungCount(),
                CurrentRungNo = ladder.CurrentRungIndex + 1,
                StartLineNo = (int)ladder.GetFirstLineNumber(),
                EndLineNo = (int)ladder.GetLastLineNumber(),
                CurrentLineNo = (int)ladder.GetRung(ladder.CurrentRungIndex).StartLineNumber + ladder.GetCurrentStartPostion().Y,
            };
            bool jumpLadderLine = false;
            string programName = ProgramFileName;
            // Only this program is offered. jumpLadderLine comes back telling whether the number
            // returned is a ladder line or a one-based rung number.
            int number = dialogs.ShowRungLineJumpDialog(this, new Dictionary<string, ITabInformation>() { { ProgramFileName, tab } }, ref jumpLadderLine, ref programName);
            // A negative number jumps nowhere. A rung number is turned back into a zero-based
            // index, and a line number is resolved to the rung holding it; a null rung leaves the
            // cursor where it is.
            IRung rung = number < 0 ? null : jumpLadderLine ? ladder.GetRungFromLadderLine(number) : ladder.GetRung(number - 1);
            if (rung != null)
            {
                ShowFound(rung.RungIndex, new Point(0, jumpLadderLine ? number - (int)rung.StartLineNumber : 0));
            }
        }

        /// <summary>
        /// The rungs and ladder lines of a program the rung/line jump offers.
        /// </summary>
        private class TabInformation : ITabInformation
        {
            public string ProgramName { get; set; }
            public int StartRungNo { get; set; }
            public int EndRungNo { get; set; }
            public int StartLineNo { get; set; }
            public int EndLineNo { get; set; }
            public int CurrentLineNo { get; set; }
            public int CurrentRungNo { get; set; }
            public int SubroutineNo { get; set; }
        }

        /// <summary>
        /// An online dialog: on the simulation while it runs, else on a monitor of the controller
        /// of the communication settings, run for the dialog's time.
        /// </summary>
        private void ShowOnlineDialog(int command)
        {
            // A running simulation serves the dialog directly and is left running afterwards.
            if (simulationManager != null)
            {
                ShowOnlineDialog(command, simulationManager);
                return;
            }
            // Otherwise the connection type and protocol come from the global communication
            // settings and the PLC type.
            IConnectionManager connectionManager = new ConnectionManager();
            IConnection connection = connectionManager.GetConnection(GlobalObjects.CommSettings.SelectedConnectionType);
            IProtocol protocol = connectionManager.GetProtocol(GlobalFunctions.PLCType);
            // If no connection can be made, the command ends without starting a monitor.
            if (!protocol.MakeConnectionWithPLC(false, true))
            {
                return;
            }
            // The monitor runs in Monitor mode on the main program; whether forcing is offered
            // depends on the PLC type.
            MonitorSimulationMgr monitor = new MonitorSimulationMgr(EnumEditorMode.Monitor, Constant.MainProgramID, ladder, symbolTable, protocol,
                GlobalFunctions.IsSupportForceFunction(GlobalFunctions.PLCType));
            monitor.StartMonitorSimulation();
            // The finally block stops the monitor and closes the connection even if the dialog
            // throws, so monitoring lasts only as long as the dialog.
            try
            {
                ShowOnlineDialog(command, monitor);
            }
            finally
            {
                monitor.StopMonitorSimulation();
                connection.Close();
            }
        }

        private void ShowOnlineDialog(int command, IMonitorSimulationManager manager)
        {
            // Custom monitors made in the dialog are added to the ladder's list, which
            // CustomMonitorNames and RenameCustomMonitor read.
            dialogManager dialogs = new dialogManager() { OnUpdateCustomMonitorDialog = data => ladder.CustomMonitorList.AddCustomMonitorData((ICustomMonitorData)data) };
            // The mode is Simulation only when the manager passed is this window's simulation
            // manager; a monitor made for a connection gives Monitor.
            EnumEditorMode mode = manager == simulationManager ? EnumEditorMode.Simulation : EnumEditorMode.Monitor;
            switch (command)
            {
                case MenuButtonOptions.OnlinePLCStatus:
                    dialogs.ShowPLCStatusDialog(this, mode, manager);
                    break;
                case MenuButtonOptions.ForceIO:
                    dialogs.ShowForceIODialog(this, manager, null, tagProvider);
                    break;
                case MenuButtonOptions.OnlineUserProgramExecutionErrorHistory:
                    dialogs.ShowUserProgramExecutionErrorHistoryDialog(this, ladder.GetPlc(), manager);
                    break;
                case MenuButtonOptions.OnlineNewCustomMonitorDialog:
                    List<string> names = CustomMonitorNames();
                    // Picks the lowest default name not yet used among n+1 numbered candidates for
                    // n existing monitors; e.g. existing Custom1 and Custom3 give Custom2.
                    string name = Enumerable.Range(1, names.Count + 1).Select(n => string.Format(XMLResourceManager.Default.GetMLString("IDS_CUSTOM_MONITOR_NAME", "Custom{0}"), n)).First(n => !names.Contains(n));
                    dialogs.ShowOnlineCustomMonitorDialog(this, manager, symbolTable, name, null, names, tagProvider);
                    break;
                default:
                    // Every remaining command opens the direct monitor dialog: point write and
                    // direct set/reset choose their own types, and anything else gets plain direct
                    // monitoring.
                    using (DirectMonitorDialog dialog = new DirectMonitorDialog(manager, command == MenuButtonOptions.OnlinePointWrite ? EnumMonitorDialogType.PointWrite
                        : command == MenuButtonOptions.OnlineDirectSetReset ? EnumMonitorDialogType.DirectSetReset : EnumMonitorDialogType.DirectMonitor))
                    {
                        dialog.ShowDialog(this);
                    }
                    break;
            }
        }

        private List<string> CustomMonitorNames()
        {
            // Names are listed in the list's own order, the order RenameCustomMonitor uses to take
            // the last one.
            return Enumerable.Range(0, ladder.CustomMonitorList.Count).Select(i => ladder.CustomMonitorList[i].CustomName).ToList();
        }

        /// <summary>
        /// Renames the project's last custom monitor (the one made last).
        /// </summary>
        private void RenameCustomMonitor()
        {
            // An empty list leaves nothing to rename.
            if (ladder.CustomMonitorList.Count > 0)
            {
                ICustomMonitorData last = ladder.CustomMonitorList[ladder.CustomMonitorList.Count - 1];
                // The dialog sees all current names, including the one being renamed, and its
                // result replaces that name.
                last.CustomName = new dialogManager().RenameCustomMonitorFile(CustomMonitorNames(), last.CustomName);
            }
        }

        /// <summary>
        /// Imports subroutines or user defined macros of another project: those chosen from the
        /// project's are read into this project's ladder under the next free numbers.
        /// </summary>
        private void ImportFromProject(bool userDefineMacros)
        {
            string project;
            using (OpenFileDialog dialog = new OpenFileDialog() { Filter = XMLResourceManager.Default.GetMLString("IDS_PROJECT_FILTER", "Project (*.pjw)|*.pjw") })
            {
                // Cancelling the file dialog ends the import before any folder is created.
                if (dialog.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                project = dialog.FileName;
            }
            // Outside the project's working folder, whose files the next save packs.
            string folder = Path.Combine(Path.GetTempPath(), "Import" + Guid.NewGuid().ToString("N"));
            // The new GUID gives each import its own empty folder, which is deleted once the
            // entries are read.
            Directory.CreateDirectory(folder);
            LadderSerialiser serialiser = new LadderSerialiser();
            dialogManager dialogs = new dialogManager();
            List<string> names;
            try
            {
                // The serialiser unpacks the project into the folder and returns the names it
                // holds of the kind asked for.
                names = userDefineMacros ? serialiser.GetUserDefineMacroListForImprot(project, folder) : serialiser.GetSubroutineListForImprot(project, folder);
            }
            catch (FileNotFoundException)
            {
                // No project: the file holds no ladder file (as File > Open finds it).
                Directory.Delete(folder, true);
                MessageBox.Show(this, XMLResourceManager.Default.GetMLString("IDS_PROJECT_OPEN_FAILED", "The project could not be opened."));
                return;
            }
            // The chosen names come back as a list; an empty list imports nothing and leaves the
            // modified flag alone.
            List<string> chosen = userDefineMacros ? dialogs.ShowImportUserDefineMacroDialog(names, ladder) : dialogs.ShowImportSubroutineDialog(names, ladder);
            // A local copy of the symbol table is passed by ref, so a table the serialiser hands
            // back replaces only this local and not the symbolTable field.
            ISymbolTable table = symbolTable;
            foreach (string name in chosen)
            {
                // Reset for each entry before the macro import sets it.
                bool duplicate = false;
                // Each file is read from the temporary folder as its name plus the extension for
                // its kind. It is numbered with the ladder's next free number, read again for
                // every entry after the previous import.
                if (!(userDefineMacros
                    ? serialiser.ImportUserDefineMacro(Path.Combine(folder, name + LadderSerialiser.UserDefineMacroFileExtension), name, ladder.NextUserDefineMacroNumber, ref table, ladder, LadderSerialiser.CurrentLadderFileVersion, tagProvider, ref duplicate)
                    : serialiser.ImportSurbrotine(Path.Combine(folder, name + LadderSerialiser.SubroutineFileExtension), name, ladder.NextSubroutineNumber, ref table, ladder, LadderSerialiser.CurrentLadderFileVersion)))
                {
                    // A failure is reported for that entry and the loop goes on with the rest.
                    MessageBox.Show(this, string.Format(XMLResourceManager.Default.GetMLString("IDS_IMPORT_FAILED", "{0} could not be imported."), name));
                }
                else
                {
                    // Each imported subprogram is looked up in the ladder by the name it was
                    // imported under and opened in its editor.
                    ShowSubprogramEditor(userDefineMacros ? (ISubProgram)ladder.GetUserDefineMacro(name) : ladder.GetSubroutine(name));
                }
            }
            Directory.Delete(folder, true);
            if (chosen.Count > 0)
            {
                // The main program is marked modified whenever anything was chosen, even if every
                // chosen import failed.
                screenManager.SetModifiedFlag(Constant.MainProgramID, true);
            }
        }
    }
}
