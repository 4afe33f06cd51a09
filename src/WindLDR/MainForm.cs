/*
 * Builds the program's main MDI window, whose menus are made from integer command codes. Each menu
 * item keeps its code in Tag, and every click goes through ExecuteCommand, which sends the code on
 * to one handler or to a shared handler for a group of codes. The open project is held as a
 * ladder, a symbolTable and a tagProvider that belongs to it, plus a working folder. StartProject
 * replaces all of these together. SaveModifiedProject runs before New, Open, New FBD Program and
 * closing, and any of these stops when it returns false. The tag editor and the cross-reference
 * window exchange data with the project through tag and cross-reference files written into the
 * working folder.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Common.Defines;
using TCE;
using TCE.Controls;
using TCE.ICore.Data;
using System.Collections.Generic;
using CrossReference;
using CrossReference.Controls;
using Data.Core;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.DataClasses;
using WindLDR.Globals.Enums;
using WindLDR.Globals;
using WindLDR.Globals.Constants;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.WindLDROptions;
using WindLDR.ScriptManager;
using WindLDR.ScriptManager.Enums;
using WindLDR.Serialization;
using WindLDR.TagManager;
using WindLDR.CommonInterfaces.TagManager;

namespace WindLDR
{
    /// <summary>
    /// The main window of the program.
    /// </summary>
    public partial class MainForm : Form
    {
        /// <summary>
        /// The name of the program file of the project in the tag editor.
        /// </summary>
        private const string ProgramFileName = "Main";

        /// <summary>
        /// The open project's tag table. The script delegates set in the constructor read this
        /// field each time they are called, so they always use the table of the current project and
        /// not the one that existed at construction.
        /// </summary>
        private SymbolTable symbolTable;
        /// <summary>
        /// Made new for each project and holding only that project's symbolTable. It is also set as
        /// the static Ladder.TagManager, and SaveProject passes it to the serialiser.
        /// </summary>
        private TagProvider tagProvider;
        /// <summary>
        /// The open project's program. An empty FileName marks an untitled project, which makes
        /// ProjectTitle show "Untitled" and makes SaveProject ask for a file.
        /// </summary>
        private Ladder ladder;
        /// <summary>
        /// Null until the web page editor is first opened. StartProject stops its server and clears
        /// it so the next project gets an editor on its own working folder, and FormClosed stops
        /// the server if one was created.
        /// </summary>
        private WebPageEditor.WebPageEditor webPageEditor;

        /// <summary>
        /// Initializes a new instance of the MainForm class.
        /// </summary>
        public MainForm()
        {
            // MDI container, so the editor windows that ShowLadderEditor opens later become
            // children of this form.
            Name = "MainForm";
            ClientSize = new Size(1024, 700);
            IsMdiContainer = true;
            // Sets ladder and symbolTable before anything else, because ProjectTitle reads ladder
            // and the script delegates below read symbolTable.
            NewProject();
            // The script compiler checks the devices of a script against the project's tags and
            // the controller's device ranges.
            ScriptHandler.Instance.delValidateDevice = (device, dataType) => IsValidScriptDevice(device, dataType);
            // A device checked as a plain string is validated as a word device.
            ScriptHandler.Instance.delValidateDeviceString = device => IsValidScriptDevice(device, eDataType.E_DT_WORD);
            // A device that is no tag stays itself in the script, in both directions.
            ScriptHandler.Instance.delGetDeviceAddressFromTagName = device => symbolTable.GetAllocationNumber(device) is string address && address.Length > 0 ? address : device;
            // The reverse mapping, from address to tag name. When GetTagName gives null or an
            // empty string for an address, the address itself is returned, so a device with no tag
            // passes through unchanged.
            ScriptHandler.Instance.delGetTagNameFromDeviceAddress = device => symbolTable.GetTagName(device) is string tag && tag.Length > 0 ? tag : device;
            // The code below finds menus by their position: Items[0] must be File and Items[2]
            // must be View. Changing the order of the Add calls moves these lookups to other
            // menus.
            MenuStrip menu = new MenuStrip();
            // Items of File by index: 0 New, 1 New FBD Program, 2 Open, 3 Save, 4–6 imports, 7
            // Print Preview, 8 Print, 9 Convert, 10 Export Cross Reference. The Print Settings
            // item inserted later at index 7 therefore comes directly before Print Preview.
            menu.Items.Add(CreateMenu("IDS_FILE", "File", MenuButtonOptions.FileNew, MenuButtonOptions.FileNewFBDProgram, MenuButtonOptions.FileOpen, MenuButtonOptions.FileSave, MenuButtonOptions.ImportMainProgram, MenuButtonOptions.ImportSubroutine, MenuButtonOptions.UserDefineMacroImport, MenuButtonOptions.FilePrintPreview, MenuButtonOptions.FilePrint, MenuButtonOptions.ConvertProgram,
                MenuButtonOptions.FileExportCrossReference));
            ToolStripMenuItem edit = CreateMenu("IDS_EDIT", "Edit", MenuButtonOptions.EditUndo, MenuButtonOptions.EditRedo, MenuButtonOptions.EditCut, MenuButtonOptions.EditCopy, MenuButtonOptions.EditPaste,
                MenuButtonOptions.EditIncrementalPaste, MenuButtonOptions.EditIncrementalCopyPaste, MenuButtonOptions.EditDeleteSelection, MenuButtonOptions.EditSelectAll, MenuButtonOptions.EditSelectRung,
                MenuButtonOptions.EditInsertLadderLine, MenuButtonOptions.EditInsertLadderColumn, MenuButtonOptions.EditInsertRung, MenuButtonOptions.EditAppendLadderLine, MenuButtonOptions.EditAppendLadderColumn, MenuButtonOptions.EditAppendRung,
                MenuButtonOptions.EditDeleteLadderLine, MenuButtonOptions.EditDeleteLadderColumn, MenuButtonOptions.EditDeleteRung, MenuButtonOptions.EditSwitchCoil, MenuButtonOptions.IncrementOperand, MenuButtonOptions.DecrementOperand,
                MenuButtonOptions.TagEditor, MenuButtonOptions.CrossReference, MenuButtonOptions.EditFindString, MenuButtonOptions.EditFindInstruction, MenuButtonOptions.EditReplace, MenuButtonOptions.EditRungLineJump,
                MenuButtonOptions.PropertySettings);
            // Submenus are added after PropertySettings, so they appear at the end of Edit. Their
            // items run through ExecuteCommand in the same way as any other item.
            edit.DropDownItems.Add(CreateMenu("IDS_SUBROUTINES_AND_MACROS", "Subroutines and Macros", MenuButtonOptions.NewSubroutine, MenuButtonOptions.DeleteAllSubroutines, MenuButtonOptions.UserDefineMacroNew, MenuButtonOptions.UserDefineMacroAllDelete));
            edit.DropDownItems.Add(CreateMenu("IDS_ALIGN", "Align", MenuButtonOptions.AllignLeft, MenuButtonOptions.AllignRight, MenuButtonOptions.AllignTop, MenuButtonOptions.AllignBottom, MenuButtonOptions.AllignCenter,
                MenuButtonOptions.AllignMiddle, MenuButtonOptions.VerticalSpacing, MenuButtonOptions.HorizontalSpacing));
            menu.Items.Add(edit);
            menu.Items.Add(CreateMenu("IDS_VIEW", "View", MenuButtonOptions.ViewZoom));
            ToolStripMenuItem configuration = CreateMenu("IDS_CONFIGURATION", "Configuration", MenuButtonOptions.ConfigurePLCSelection, MenuButtonOptions.ScriptManager, MenuButtonOptions.WebPageEditor, MenuButtonOptions.ConfigureFAS, MenuButtonOptions.ExpansionModuleConfiguration,
                MenuButtonOptions.HMIModuleConfiguration, MenuButtonOptions.ConfigureSDCard, MenuButtonOptions.ConfigureCommentDownload, MenuButtonOptions.ConfigureExDataRegisterSettings, MenuButtonOptions.EmailAddressBook, MenuButtonOptions.EmailEditor,
                MenuButtonOptions.RemoteIOSlaveConfiguration, MenuButtonOptions.TextManager, MenuButtonOptions.ConfigureLadderPreferrences, MenuButtonOptions.ConfigureFont, MenuButtonOptions.FBDPreferences, MenuButtonOptions.WindLDROptions);
            // In Configuration, index 4 is ExpansionModuleConfiguration. Inserting at 4 places the
            // Function Area Settings pages submenu directly after the ConfigureFAS item, and each
            // page item opens its own page through FasPage.
            configuration.DropDownItems.Insert(4, CreateMenu("IDS_FAS_PAGES", "Function Area Settings Pages", MenuButtonOptions.FASInputs, MenuButtonOptions.FASMemoryBackup, MenuButtonOptions.FASCommunicationPorts, MenuButtonOptions.FASKeyMatrix,
                MenuButtonOptions.FASProtection, MenuButtonOptions.FASSelfDiagnostic, MenuButtonOptions.FASRunStopControl, MenuButtonOptions.FASCartridgesAndModules, MenuButtonOptions.FASDeviceSettings, MenuButtonOptions.FASNetworkSettings,
                MenuButtonOptions.FASEmailSettings, MenuButtonOptions.FASManagement, MenuButtonOptions.FASWebServer, MenuButtonOptions.FASConnections, MenuButtonOptions.FASCalendarClock, MenuButtonOptions.FASLCDSettings,
                MenuButtonOptions.FASEthernetPort1, MenuButtonOptions.FASEthernetPort2, MenuButtonOptions.FASAccessCtrlSettings));
            menu.Items.Add(configuration);
            ToolStripMenuItem online = CreateMenu("IDS_ONLINE", "Online", MenuButtonOptions.ConfigureCommunicationSettings, MenuButtonOptions.OnlineDownloadProgram, MenuButtonOptions.OnlineUploadProgram, MenuButtonOptions.OnlineMonitor, MenuButtonOptions.OnlineSimulation,
                MenuButtonOptions.OnlineVerifyProgram, MenuButtonOptions.OnlineStartPLC, MenuButtonOptions.OnlineStopPLC, MenuButtonOptions.OnlinePIDMonitor, MenuButtonOptions.DeviceData,
                MenuButtonOptions.OnlinePLCStatus, MenuButtonOptions.ForceIO, MenuButtonOptions.OnlineUserProgramExecutionErrorHistory, MenuButtonOptions.OnlinePointWrite, MenuButtonOptions.OnlineDirectSetReset,
                MenuButtonOptions.OnlineDirectMonitor, MenuButtonOptions.DeviceDataEdit, MenuButtonOptions.OnlineConvertDownloadMonitor, MenuButtonOptions.OnlineBatchMonitor, MenuButtonOptions.OnlineClearError, MenuButtonOptions.OnlineClearAllData, MenuButtonOptions.OnInitializePLC,
                MenuButtonOptions.InitializeDataLink, MenuButtonOptions.OnlineConfirmTestProgram, MenuButtonOptions.OnlineCancelTestProgram, MenuButtonOptions.PowerFailure, MenuButtonOptions.PowerOn);
            // The Custom Monitor submenu is added last in Online. Its new and rename items go to
            // ShowOnlineDialog and RenameCustomMonitor, and the other items go to
            // EditCustomMonitors.
            online.DropDownItems.Add(CreateMenu("IDS_CUSTOM_MONITOR", "Custom Monitor", MenuButtonOptions.OnlineNewCustomMonitorDialog, MenuButtonOptions.CustomMonitorRename, MenuButtonOptions.CustomMonitorImport, MenuButtonOptions.CustomMonitorExport, MenuButtonOptions.CustomMonitorExportAll,
                MenuButtonOptions.CustomMonitorDelete, MenuButtonOptions.CustomMonitorDeleteAll));
            menu.Items.Add(online);
            menu.Items.Add(CreateMenu("IDS_HELP", "Help", MenuButtonOptions.MenuVerInfo));
            // Once the menu strip is set, the Print Settings item goes to index 7 of File and Exit
            // is appended as the last item. These two items call their handlers directly and do
            // not go through ExecuteCommand.
            MainMenuStrip = menu;
            // The View menu lists the editor windows (main program, subroutines, macros) to switch between.
            menu.MdiWindowListItem = (ToolStripMenuItem)menu.Items[2];
            ((ToolStripMenuItem)menu.Items[0]).DropDownItems.Insert(7, new ToolStripMenuItem(XMLResourceManager.Default.GetMLString("IDS_PRINT_SETTINGS", "Print Settings..."), null, (s, e) => ShowPrintSettings()));
            ((ToolStripMenuItem)menu.Items[0]).DropDownItems.Add(XMLResourceManager.Default.GetMLString("IDS_EXIT", "Exit"), null, (s, e) => Close());
            Controls.Add(CreateInstructionBar());
            Controls.Add(menu);
            // The ladder editor is shown on Load instead of in the constructor, so it opens only
            // once the window exists.
            Load += (s, e) => ShowLadderEditor();
            // When the user picks Cancel, or chooses Yes but the save does not happen,
            // SaveModifiedProject returns false and closing the window is cancelled.
            FormClosing += (s, e) => e.Cancel = !SaveModifiedProject();
            // The null check covers sessions in which the web page editor was never opened.
            FormClosed += (s, e) => webPageEditor?.ExitHttpIoServer();
            // Runs last so that its string update reaches the menu and the instruction bar added
            // above.
            MultiLanguage.Default.UpdateStrings(this);
        }

        /// <summary>
        /// A top menu whose items carry the command codes of MenuButtonOptions.
        /// </summary>
        private ToolStripMenuItem CreateMenu(string key, string text, params int[] commands)
        {
            // The title is looked up by its resource key, with the English text passed along with
            // it.
            ToolStripMenuItem item = new ToolStripMenuItem(XMLResourceManager.Default.GetMLString(key, text));
            foreach (int command in commands)
            {
                // Items appear in the order the codes are given, which is why the insert positions
                // used in the constructor depend on these lists.
                item.DropDownItems.Add(CommandItem(command));
            }
            // OfferCommands is called with this menu each time its dropdown opens, so anything it
            // sets on the items reflects the project's state at that moment rather than at
            // construction.
            item.DropDownOpening += (s, e) => OfferCommands(item);
            return item;
        }

        /// <summary>
        /// A menu item that carries the command code of MenuButtonOptions.
        /// </summary>
        private ToolStripMenuItem CommandItem(int command)
        {
            // The resource key is "IDS_COMMAND_" followed by the code's decimal value, so a
            // command with code 5 would look up "IDS_COMMAND_5", with CommandText giving the
            // English text.
            ToolStripMenuItem commandItem = new ToolStripMenuItem(XMLResourceManager.Default.GetMLString("IDS_COMMAND_" + command, CommandText(command)));
            commandItem.Tag = command;
            // The code is read back from the sender's Tag when the click happens, not captured
            // here. Tag must therefore remain a boxed int, or the cast throws.
            commandItem.Click += (s, e) => ExecuteCommand((int)((ToolStripItem)s).Tag);
            return commandItem;
        }

        /// <summary>
        /// The English text for the commands listed here, which is also used as the title of the
        /// tag editor and cross-reference windows. Every other code is passed to MoreCommandText.
        /// </summary>
        private static string CommandText(int command)
        {
            switch (command)
            {
                case MenuButtonOptions.FileNew: return "New";
                case MenuButtonOptions.FileOpen: return "Open...";
                case MenuButtonOptions.FileSave: return "Save";
                case MenuButtonOptions.FilePrintPreview: return "Print Preview...";
                case MenuButtonOptions.FilePrint: return "Print...";
                case MenuButtonOptions.ViewZoom: return "Zoom...";
                case MenuButtonOptions.EditUndo: return "Undo";
                case MenuButtonOptions.EditRedo: return "Redo";
                case MenuButtonOptions.EditAppendRung: return "Append Rung";
                case MenuButtonOptions.TagEditor: return "Tag Editor";
                case MenuButtonOptions.CrossReference: return "Cross Reference";
                case MenuButtonOptions.ScriptManager: return "Script Manager";
                case MenuButtonOptions.WebPageEditor: return "Web Page Editor";
                case MenuButtonOptions.ConfigurePLCSelection: return "PLC Selection...";
                case MenuButtonOptions.ConfigureFAS: return "Function Area Settings...";
                case MenuButtonOptions.ExpansionModuleConfiguration: return "Expansion Modules...";
                case MenuButtonOptions.WindLDROptions: return "Options...";
                case MenuButtonOptions.OnlineSimulation: return "Simulation";
                case MenuButtonOptions.FileNewFBDProgram: return "New FBD Program";
                case MenuButtonOptions.ConvertProgram: return "Convert";
                case MenuButtonOptions.ImportMainProgram: return "Import Main Program...";
                case MenuButtonOptions.ConfigureCommunicationSettings: return "Communication Settings...";
                case MenuButtonOptions.OnlineDownloadProgram: return "Download...";
                case MenuButtonOptions.OnlineUploadProgram: return "Upload...";
                case MenuButtonOptions.OnlineMonitor: return "Monitor";
                case MenuButtonOptions.OnlinePIDMonitor: return "PID Monitor...";
                case MenuButtonOptions.OnlineVerifyProgram: return "Verify...";
                case MenuButtonOptions.OnlineStartPLC: return "Start";
                case MenuButtonOptions.OnlineStopPLC: return "Stop";
                case MenuButtonOptions.DeviceData: return "Operand Data...";
                case MenuButtonOptions.EditFindString: return "Find...";
                case MenuButtonOptions.EditFindInstruction: return "Find Instruction...";
                case MenuButtonOptions.EditReplace: return "Replace...";
                case MenuButtonOptions.EditRungLineJump: return "Rung/Line Jump...";
                case MenuButtonOptions.OnlinePLCStatus: return "PLC Status...";
                case MenuButtonOptions.ForceIO: return "Force I/O...";
                case MenuButtonOptions.OnlineUserProgramExecutionErrorHistory: return "User Program Execution Error History...";
                case MenuButtonOptions.OnlinePointWrite: return "Point Write...";
                case MenuButtonOptions.OnlineDirectSetReset: return "Direct Set/Reset...";
                case MenuButtonOptions.OnlineDirectMonitor: return "Direct Monitor...";
                case MenuButtonOptions.OnlineNewCustomMonitorDialog: return "New Custom Monitor...";
                case MenuButtonOptions.CustomMonitorRename: return "Rename Custom Monitor...";
                case MenuButtonOptions.ImportSubroutine: return "Import Subroutine...";
                case MenuButtonOptions.UserDefineMacroImport: return "Import User Defined Macro...";
                // For example, EditCut has no case here, so its text comes from MoreCommandText.
                default: return MoreCommandText(command);
            }
        }

        /// <summary>
        /// Runs the command of a menu item or button.
        /// </summary>
        public void ExecuteCommand(int command)
        {
            // Codes without a case do nothing. Grouped codes call one handler that receives the
            // code again and tells them apart itself.
            switch (command)
            {
                case MenuButtonOptions.FileNew:
                    // If the user cancels, the open project and its windows stay as they are.
                    // Otherwise the FBD program is closed before the ladder project is replaced,
                    // and the ladder editor is shown on the new project.
                    if (!SaveModifiedProject()) break;
                    CloseFbdProgram();
                    NewProject();
                    ShowLadderEditor();
                    break;
                case MenuButtonOptions.FileOpen:
                    if (SaveModifiedProject()) OpenProject();
                    break;
                case MenuButtonOptions.FileSave:
                    // While an FBD editor is open, Save writes the FBD project and the ladder
                    // project is not saved. SaveModifiedProject relies on this choice being made
                    // here.
                    if (fbdEditor != null) { SaveFbdProject(); break; }
                    SaveProject();
                    break;
                case MenuButtonOptions.FilePrintPreview:
                    ShowPrintPreview();
                    break;
                case MenuButtonOptions.FilePrint:
                    PrintProject();
                    break;
                case MenuButtonOptions.ViewZoom:
                    // The zoom dialog works on the ladder and the editor's client area. The
                    // diagram is then redrawn so the new zoom takes effect.
                    new DialogManager.dialogManager().ShowZoomDialog(ladder, this, ladderEditor.ClientRectangle, false);
                    ladderEditor.RefreshDiagram();
                    break;
                case MenuButtonOptions.EditUndo:
                    // true asks the FBD editor for undo and false for redo. In the ladder case,
                    // undo and redo act only on the main program's ID.
                    if (fbdEditor != null) { UndoRedoFbd(true); break; }
                    screenManager.UndoLastAction(Constant.MainProgramID);
                    ladderEditor.RefreshDiagram();
                    break;
                case MenuButtonOptions.EditRedo:
                    if (fbdEditor != null) { UndoRedoFbd(false); break; }
                    screenManager.RedoLastUndoAction(Constant.MainProgramID);
                    ladderEditor.RefreshDiagram();
                    break;
                case MenuButtonOptions.EditAppendRung:
                case MenuButtonOptions.EditInsertLadderLine:
                case MenuButtonOptions.EditInsertLadderColumn:
                case MenuButtonOptions.EditInsertRung:
                case MenuButtonOptions.EditAppendLadderLine:
                case MenuButtonOptions.EditAppendLadderColumn:
                case MenuButtonOptions.EditDeleteSelection:
                case MenuButtonOptions.EditDeleteLadderLine:
                case MenuButtonOptions.EditDeleteLadderColumn:
                case MenuButtonOptions.EditDeleteRung:
                case MenuButtonOptions.EditSelectRung:
                case MenuButtonOptions.EditSwitchCoil:
                case MenuButtonOptions.IncrementOperand:
                case MenuButtonOptions.DecrementOperand:
                case MenuButtonOptions.EditCut:
                case MenuButtonOptions.EditCopy:
                case MenuButtonOptions.EditPaste:
                case MenuButtonOptions.EditIncrementalPaste:
                case MenuButtonOptions.EditIncrementalCopyPaste:
                case MenuButtonOptions.EditSelectAll:
                case MenuButtonOptions.AllignLeft:
                case MenuButtonOptions.AllignRight:
                case MenuButtonOptions.AllignTop:
                case MenuButtonOptions.AllignBottom:
                case MenuButtonOptions.AllignCenter:
                case MenuButtonOptions.AllignMiddle:
                case MenuButtonOptions.VerticalSpacing:
                case MenuButtonOptions.HorizontalSpacing:
                    // All drawing, clipboard, selection and alignment commands share EditProgram,
                    // which receives the code to choose the action.
                    EditProgram(command);
                    break;
                case MenuButtonOptions.NewSubroutine:
                case MenuButtonOptions.DeleteAllSubroutines:
                case MenuButtonOptions.UserDefineMacroNew:
                case MenuButtonOptions.UserDefineMacroAllDelete:
                    EditSubprograms(command);
                    break;
                case MenuButtonOptions.FileExportCrossReference:
                case MenuButtonOptions.CrossReferenceOnContextMenu:
                case MenuButtonOptions.PropertySettings:
                case MenuButtonOptions.ConfigureLadderPreferrences:
                case MenuButtonOptions.ConfigureFont:
                case MenuButtonOptions.FBDPreferences:
                case MenuButtonOptions.ConfigureSDCard:
                case MenuButtonOptions.ConfigureCommentDownload:
                case MenuButtonOptions.ConfigureExDataRegisterSettings:
                case MenuButtonOptions.EmailAddressBook:
                case MenuButtonOptions.EmailEditor:
                case MenuButtonOptions.RemoteIOSlaveConfiguration:
                case MenuButtonOptions.TextManager:
                case MenuButtonOptions.MenuVerInfo:
                    ShowProjectDialog(command);
                    break;
                case MenuButtonOptions.HMIModuleConfiguration:
                case MenuButtonOptions.FASInputs:
                case MenuButtonOptions.FASMemoryBackup:
                case MenuButtonOptions.FASCommunicationPorts:
                case MenuButtonOptions.FASKeyMatrix:
                case MenuButtonOptions.FASProtection:
                case MenuButtonOptions.FASSelfDiagnostic:
                case MenuButtonOptions.FASRunStopControl:
                case MenuButtonOptions.FASCartridgesAndModules:
                case MenuButtonOptions.FASDeviceSettings:
                case MenuButtonOptions.FASNetworkSettings:
                case MenuButtonOptions.FASEmailSettings:
                case MenuButtonOptions.FASManagement:
                case MenuButtonOptions.FASWebServer:
                case MenuButtonOptions.FASConnections:
                case MenuButtonOptions.FASCalendarClock:
                case MenuButtonOptions.FASLCDSettings:
                case MenuButtonOptions.FASEthernetPort1:
                case MenuButtonOptions.FASEthernetPort2:
                case MenuButtonOptions.FASAccessCtrlSettings:
                    // FasPage turns the menu code into the page to open, while ConfigureFAS
                    // further down opens the settings without naming a page.
                    ShowFunctionAreaSettings(FasPage(command));
                    break;
                case MenuButtonOptions.OnlineClearError:
                case MenuButtonOptions.OnlineClearAllData:
                case MenuButtonOptions.OnInitializePLC:
                case MenuButtonOptions.InitializeDataLink:
                case MenuButtonOptions.OnlineConfirmTestProgram:
                case MenuButtonOptions.OnlineCancelTestProgram:
                case MenuButtonOptions.OnlineConvertDownloadMonitor:
                case MenuButtonOptions.DeviceDataEdit:
                case MenuButtonOptions.OnlineBatchMonitor:
                case MenuButtonOptions.PowerFailure:
                case MenuButtonOptions.PowerOn:
                    RunOnlineCommand(command);
                    break;
                case MenuButtonOptions.CustomMonitorDelete:
                case MenuButtonOptions.CustomMonitorDeleteAll:
                case MenuButtonOptions.CustomMonitorExport:
                case MenuButtonOptions.CustomMonitorExportAll:
                case MenuButtonOptions.CustomMonitorImport:
                    EditCustomMonitors(command);
                    break;
                case MenuButtonOptions.TagEditor:
                case MenuButtonOptions.EditShowTagEditor:
                    ShowTagEditor();
                    break;
                case MenuButtonOptions.CrossReference:
                    ShowCrossReference();
                    break;
                case MenuButtonOptions.ScriptManager:
                    ShowScriptManager(0);
                    break;
                case MenuButtonOptions.WebPageEditor:
                    ShowWebPageEditor();
                    break;
                case MenuButtonOptions.ConfigurePLCSelection:
                    SelectPlcType();
                    break;
                case MenuButtonOptions.ConfigureFAS:
                    ShowFunctionAreaSettings();
                    break;
                case MenuButtonOptions.OnlineSimulation:
                    ToggleSimulation();
                    break;
                case MenuButtonOptions.FileNewFBDProgram:
                    if (SaveModifiedProject()) NewFbdProgram();
                    break;
                case MenuButtonOptions.ConvertProgram:
                    // The same Convert command converts either the FBD or the ladder program,
                    // depending on the global program type and not on which editor window is open.
                    if (GlobalFunctions.ProgramType == FT1AProgramType.FunctionBlockDiagram)
                    {
                        ConvertFbdProgram();
                    }
                    else
                    {
                        ConvertProgram();
                    }
                    break;
                case MenuButtonOptions.ConfigureCommunicationSettings:
                    ShowCommunicationSettings();
                    break;
                case MenuButtonOptions.OnlineDownloadProgram:
                    DownloadProgram();
                    break;
                case MenuButtonOptions.OnlineUploadProgram:
                    UploadProgram();
                    break;
                case MenuButtonOptions.OnlineMonitor:
                    ToggleMonitor();
                    break;
                case MenuButtonOptions.OnlinePIDMonitor:
                    ShowPIDMonitor();
                    break;
                case MenuButtonOptions.ExpansionModuleConfiguration:
                    ShowExpansionModuleConfiguration();
                    break;
                case MenuButtonOptions.OnlineVerifyProgram:
                    VerifyProgram();
                    break;
                case MenuButtonOptions.OnlineStartPLC:
                case MenuButtonOptions.OnlineStopPLC:
                    // StartStopSimulation is tried first, and when it returns true the command is
                    // taken as handled and StartStopPLC is never called. true means start and
                    // false means stop.
                    if (StartStopSimulation(command == MenuButtonOptions.OnlineStartPLC)) break;
                    StartStopPLC(command == MenuButtonOptions.OnlineStartPLC);
                    break;
                case MenuButtonOptions.DeviceData:
                    ShowOperandData();
                    break;
                case MenuButtonOptions.ImportMainProgram:
                    ImportMainProgram();
                    break;
                case MenuButtonOptions.EditFindString:
                case MenuButtonOptions.EditFindInstruction:
                case MenuButtonOptions.EditReplace:
                case MenuButtonOptions.EditRungLineJump:
                    ShowSearchDialog(command);
                    break;
                case MenuButtonOptions.OnlinePLCStatus:
                case MenuButtonOptions.ForceIO:
                case MenuButtonOptions.OnlineUserProgramExecutionErrorHistory:
                case MenuButtonOptions.OnlinePointWrite:
                case MenuButtonOptions.OnlineDirectSetReset:
                case MenuButtonOptions.OnlineDirectMonitor:
                case MenuButtonOptions.OnlineNewCustomMonitorDialog:
                    ShowOnlineDialog(command);
                    break;
                case MenuButtonOptions.CustomMonitorRename:
                    RenameCustomMonitor();
                    break;
                case MenuButtonOptions.ImportSubroutine:
                case MenuButtonOptions.UserDefineMacroImport:
                    // true imports a user-defined macro and false imports a subroutine.
                    ImportFromProject(command == MenuButtonOptions.UserDefineMacroImport);
                    break;
                case MenuButtonOptions.WindLDROptions:
                    new DialogManager.dialogManager().ShowWindLDROptionsDialog(false, ladder, TALVINIAApplications.WindLDR);
                    // The ladder editor may not exist, so the redraw after the options dialog is
                    // skipped in that case.
                    ladderEditor?.RefreshDiagram();
                    break;
            }
        }

        /// <summary>
        /// A new project: a ladder program of the current controller type with one empty rung.
        /// </summary>
        private void NewProject()
        {
            // The tag table is made with -1 as it stands. The current global controller type is
            // set on the ladder only after StartProject has made it the project's ladder.
            StartProject(new Ladder(), new SymbolTable(-1));
            ladder.SetPlc(GlobalFunctions.PLCType);
        }

        /// <summary>
        /// Makes the ladder and tag table the open project's, with a working folder of its own
        /// for its tag files, custom web pages and password file; the simulation or monitor of the
        /// project before ends.
        /// </summary>
        private void StartProject(Ladder projectLadder, SymbolTable projectTable)
        {
            // The monitor and a running simulation work on the current ladder, so both end before
            // ladder is replaced.
            StopMonitor();
            if (RunningSimulation != null) ToggleSimulation();
            ladder = projectLadder;
            symbolTable = projectTable;
            // A new provider for the new table. Setting the static Ladder.TagManager makes ladder
            // code resolve tags through this project from now on.
            tagProvider = new TagProvider();
            tagProvider.AddSymbolTable(symbolTable);
            Ladder.TagManager = tagProvider;
            // A new working folder under the system temp path. The trailing separator lets later
            // code append names directly: a folder T becomes T plus a separator, and adding "Main"
            // gives the tag file path inside T.
            GlobalFunctions.ProjectTemporaryFolderPath = GlobalFunctions.AppendDirectorySeparator(
                new ArchiveManager().CreateWorkingDirectory(Path.GetTempPath()));
            GlobalFunctions.SetCustomHTMLFolderPath(GlobalFunctions.ProjectTemporaryFolderPath + ProgramFileName);
            // The old editor's server is stopped and the editor dropped, because it was created on
            // the previous project's folder. ShowWebPageEditor makes a new one when it is next
            // needed.
            webPageEditor?.ExitHttpIoServer();
            webPageEditor = null;
            Text = ProjectTitle;
            // The result of the last conversion belongs to the project it was made of.
            if (convertStatus != null)
            {
                // When convertStatus exists, its text is cleared so the new project starts with no
                // conversion result.
                convertStatus.Text = string.Empty;
            }
        }

        /// <summary>
        /// Opens a project file (.pjw): its ladder, tags and settings become the open project.
        /// </summary>
        private void OpenProject()
        {
            // The project filter comes from resources, so its text follows the selected language.
            using (OpenFileDialog dialog = new OpenFileDialog() { Filter = XMLResourceManager.Default.GetMLString("IDS_PROJECT_FILTER", "Project (*.pjw)|*.pjw") })
            {
                // Cancelling the dialog leaves the open project unchanged.
                if (dialog.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                // When OpenProjectFile returns false, the user is told and a new untitled project
                // is made and shown.
                if (!OpenProjectFile(dialog.FileName))
                {
                    MessageBox.Show(this, XMLResourceManager.Default.GetMLString("IDS_PROJECT_OPEN_FAILED", "The project could not be opened."));
                    NewProject();
                    ShowLadderEditor();
                }
            }
        }

        /// <summary>
        /// Whether the project changed since it was made, opened or saved: an edit of its program
        /// (ladder or FBD) or of its function area settings.
        /// </summary>
        private bool IsProjectModified
        {
            get
            {
                // With an FBD editor open, its screen manager and its diagram's controller
                // settings decide. The ladder's are then not consulted.
                if (fbdEditor != null)
                {
                    return fbdEditor.ScreenManager.IsProjectModified() || fbdEditor.ScreenManager.GetMainCircuitDaigram().GetPlc().GetFunctionAreaSettings().IsModified;
                }
                // A null screenManager counts as unmodified, so in that case only the function
                // area settings flag decides. With both clean, the result is false.
                return screenManager?.IsProjectModified() == true || ladder.GetPlc().GetFunctionAreaSettings().IsModified;
            }
        }

        /// <summary>
        /// Before the project is closed (New, Open, Upload, closing the window): a modified project
        /// asks whether it is saved first; false when the user cancels or the save did not happen.
        /// </summary>
        private bool SaveModifiedProject()
        {
            // An unmodified project needs no question and always lets the caller go on.
            if (!IsProjectModified)
            {
                return true;
            }
            switch (MessageBox.Show(this, string.Format(XMLResourceManager.Default.GetMLString("IDS_SAVE_MODIFIED_PROJECT", "Save changes to {0}?"), fbdEditor?.Text ?? ProjectTitle), GlobalFunctions.GetMessageBoxTitle(), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question))
            {
                case DialogResult.Yes:
                    // Save goes through ExecuteCommand so that FBD and ladder are told apart
                    // there. Modification is then checked again: if the user cancelled the save
                    // dialog, the flags are still set and false is returned, which makes FileNew
                    // stop and closing be cancelled.
                    ExecuteCommand(MenuButtonOptions.FileSave);
                    return !IsProjectModified;
                case DialogResult.No:
                    return true;
                default:
                    // Cancel, or closing the message box, returns false.
                    return false;
            }
        }

        /// <summary>
        /// Saves the project into its project file; a new project asks for the file first.
        /// </summary>
        private void SaveProject()
        {
            // An empty FileName means the project has never been saved, so a file dialog is shown.
            // Cancelling it returns without saving or changing any state.
            string filePath = ladder.FileName;
            if (string.IsNullOrEmpty(filePath))
            {
                using (SaveFileDialog dialog = new SaveFileDialog() { Filter = XMLResourceManager.Default.GetMLString("IDS_PROJECT_FILTER", "Project (*.pjw)|*.pjw") })
                {
                    if (dialog.ShowDialog(this) != DialogResult.OK)
                    {
                        return;
                    }
                    filePath = dialog.FileName;
                }
            }
            // The serialiser is given the file's name without extension and its folder separately,
            // together with the working folder, whose tag files and web pages belong to the
            // project.
            if (new LadderSerialiser().SaveProject(Path.GetFileNameWithoutExtension(filePath), Path.GetDirectoryName(filePath), GlobalFunctions.ProjectTemporaryFolderPath,
                ladder, symbolTable, ladder.CustomMonitorList, false, false, tagProvider))
            {
                // FileName and the cleared modified flags are set only after a successful save. A
                // failed save leaves an untitled project untitled, so the next save asks for a
                // file again.
                ladder.FileName = filePath;
                screenManager.SetModifiedFlagForAllPrograms(false);
                ladder.GetPlc().GetFunctionAreaSettings().IsModified = false;
                Text = ProjectTitle;
                if (editorWindow != null)
                {
                    // The editor window shows the project title too, and is updated when it
                    // exists.
                    editorWindow.Text = ProjectTitle;
                }
            }
            else
            {
                MessageBox.Show(this, XMLResourceManager.Default.GetMLString("IDS_PROJECT_SAVE_FAILED", "The project could not be saved."));
            }
        }

        /// <summary>
        /// The project's name, shown in the title.
        /// </summary>
        private string ProjectTitle
        {
            // The file name without folder or extension, so "Pump.pjw" is shown as "Pump".
            get { return string.IsNullOrEmpty(ladder.FileName) ? XMLResourceManager.Default.GetMLString("IDS_UNTITLED", "Untitled") : Path.GetFileNameWithoutExtension(ladder.FileName); }
        }

        /// <summary>
        /// A script device is a tag of the project or a device address in the controller's range
        /// for the script's data type.
        /// </summary>
        private bool IsValidScriptDevice(string device, eDataType dataType)
        {
            // A tag name is replaced by its allocated address. A device with no allocation, where
            // GetAllocationNumber is null or empty, is checked as written.
            string tagAddress = symbolTable.GetAllocationNumber(device);
            string address = string.IsNullOrEmpty(tagAddress) ? device : tagAddress;
            EnumDataTypes type;
            // Script types map to operand types for the range check. E_DT_FLOAT is checked as
            // Float, and E_DT_WORD or any type not listed is checked as Word.
            switch (dataType)
            {
                case eDataType.E_DT_INTEGER: type = EnumDataTypes.Integer; break;
                case eDataType.E_DT_DOUBLE: type = EnumDataTypes.Double; break;
                case eDataType.E_DT_LONG: type = EnumDataTypes.Long; break;
                case eDataType.E_DT_FLOAT: type = EnumDataTypes.Float; break;
                default: type = EnumDataTypes.Word; break;
            }
            // The address must be well formed and lie in the controller's range for that type, for
            // one element, which is the last argument.
            return GlobalFunctions.IsValidAllocationNumber(address) && TagValidator.Instance.OperandRangeCheck(address, type, 1);
        }

        /// <summary>
        /// Opens the tag/comment editor on the project's tags: the tag table is written to the
        /// project's tag file, which the editor opens anew (as a cross-reference program, with the
        /// uses of its devices in the rungs as their use counts) and saves; the saved file is read
        /// back into the tag table.
        /// </summary>
        private void ShowTagEditor()
        {
            TCEManager tce = TCEManager.Instance;
            // HostPLCName takes the first four characters of the controller type's name, so that
            // name must be at least four characters long or Substring throws.
            ProgramFile programFile = new ProgramFile(ProgramFileName)
            {
                HostPLCName = GlobalFunctions.PLCType.ToString().Substring(0, 4),
                Section = "PLCDEVICE",
                TagFileName = ProgramFileName + ".tag",
                XRefFileName = ProgramFileName + ".xref",
                Type = (uint)CommentType.XREF
            };
            // Any earlier document with this name is removed first, so the one added below is
            // loaded from the file written now.
            if (tce.DocMgr.Documents.ContainsKey(ProgramFileName))
            {
                tce.RemoveProgramFile(programFile);
            }
            // The tag table is written to the tag file before the editor takes the program file,
            // so the editor reads the project's current tags.
            new TagFileSerializer().Write(GlobalFunctions.ProjectTemporaryFolderPath + ProgramFileName, symbolTable);
            // Language, configuration folder and working folder are set before AddProgramFile,
            // because the editor loads the file from the working folder.
            tce.SetLanguage(WindLDROptionsData.Instance.SelectedLanguage);
            tce.SetConfigPath(Path.Combine(Application.StartupPath, "TCE.Config"));
            tce.SetWorkingPath(GlobalFunctions.ProjectTemporaryFolderPath);
            tce.AddProgramFile(programFile);
            // The uses of every device in the ladder are gathered. The cross-reference file is
            // written from them, and the device list it returns refreshes the document's use
            // counts.
            List<ICrossReferenceInformation> uses = new DataClasses.Online.CrossReference().ProcessSymbolAll(ladder, symbolTable);
            tce.DocMgr.Documents[ProgramFileName].RefreshCRW(new TagFileSerializer().WriteCrossReferenceFile(GlobalFunctions.ProjectTemporaryFolderPath + ProgramFileName, symbolTable, uses));
            using (Form form = new Form() { Name = "TagEditor", Text = CommandText(MenuButtonOptions.TagEditor), ClientSize = new Size(800, 500) })
            {
                form.Controls.Add(new TCEContainer() { Dock = DockStyle.Fill });
                // Modal, so the tag table is read back only after the editor window has closed.
                form.ShowDialog(this);
            }
            // Saving must come before the read: reading first would reload the file as it was
            // written above and lose the edits.
            tce.Save();
            new TagFileSerializer().Read(GlobalFunctions.ProjectTemporaryFolderPath + ProgramFileName, symbolTable);
            // Redraws the diagram so tag names changed in the editor appear in the rungs.
            ladderEditor?.RefreshDiagram();
        }

        /// <summary>
        /// Opens the cross-reference window on the project: the uses of its devices in the rungs,
        /// with their tags, starting on the device given (the first used device when none).
        /// </summary>
        private void ShowCrossReference(string device = null)
        {
            // The tag file and the cross-reference file are written again on every call, so the
            // window shows the current ladder and tags.
            string tagFile = GlobalFunctions.ProjectTemporaryFolderPath + ProgramFileName;
            new TagFileSerializer().Write(tagFile, symbolTable);
            List<ICrossReferenceInformation> uses = new DataClasses.Online.CrossReference().ProcessSymbolAll(ladder, symbolTable);
            List<DeviceInfoV2> devices = new TagFileSerializer().WriteCrossReferenceFile(tagFile, symbolTable, uses);
            TCEManager.Instance.SetConfigPath(Path.Combine(Application.StartupPath, "TCE.Config"));
            using (Form form = new Form() { Name = "CrossReference", Text = CommandText(MenuButtonOptions.CrossReference), ClientSize = new Size(800, 500) })
            {
                form.Controls.Add(new CRContainer() { Dock = DockStyle.Fill });
                // The device definitions of a program file are loaded when the tag editor's manager takes it.
                TCEManager.Instance.SetLanguage(WindLDROptionsData.Instance.SelectedLanguage);
                // The header takes the strings when they are loaded after it is shown.
                form.Shown += (s, e) => TCEManager.Instance.SetLanguage(WindLDROptionsData.Instance.SelectedLanguage);
                // Unlike ShowTagEditor, an existing document of this name is kept, and a new one
                // is added only when none exists.
                if (!TCEManager.Instance.DocMgr.Documents.ContainsKey(ProgramFileName))
                    TCEManager.Instance.AddProgramFile(new ProgramFile(ProgramFileName) { HostPLCName = GlobalFunctions.PLCType.ToString().Substring(0, 4), Section = "PLCDEVICE", TagFileName = ProgramFileName + ".tag", XRefFileName = ProgramFileName + ".xref", Type = (uint)CommentType.TAG });
                // The cross-reference manager gets its own program file, of the cross-reference
                // type, after its working path points to the files written above.
                CrossRefManager manager = CrossRefManager.Instance;
                manager.WorkingPath = GlobalFunctions.ProjectTemporaryFolderPath;
                ProgramFiles programFiles = new ProgramFiles();
                programFiles.Add(new ProgramFile(ProgramFileName)
                {
                    HostPLCName = GlobalFunctions.PLCType.ToString().Substring(0, 4),
                    Section = "PLCDEVICE",
                    TagFileName = ProgramFileName + ".tag",
                    XRefFileName = ProgramFileName + ".xref",
                    Type = (uint)CommentType.XREF
                });
                manager.AddProgramFiles(programFiles);
                CRefDocument document = (CRefDocument)manager.DocMgr.Documents[ProgramFileName];
                // Fills the document with the devices returned when the cross-reference file was
                // written, which gives it the use counts of this call.
                document.RefreshCRW(devices);
                // The header starts on the first used device, as the editor's device would be shown
                // (a timer's constant preset is a symbol too, but no device; a device read back with
                // the project keeps another symbol type).
                foreach (Device_CrossREF used in document.Devices.Values)
                    if (used.Used > 0 && (device == null ? symbolTable.GetSymbolFromAllocationNumber(used.AllocationNo)?.GetSymbolType() == EnumOperandFieldType.eDevice || GlobalFunctions.IsValidAllocationNumber(used.AllocationNo) : used.AllocationNo == device)) { manager.RefreshDeviceForPrgFile(new Device_CrossREF(used.AllocationNo) { DeviceType = manager.GetDeviceType(used.AllocationNo) }, ProgramFileName); break; }
                // When no device was asked for, the loop picks the first used entry whose tag's
                // symbol type is a device or whose address is valid. When a device was asked for,
                // it must match exactly and have at least one use. If nothing matches, the window
                // opens with no starting device.
                form.ShowDialog(this);
            }
        }

        /// <summary>
        /// Starts the web server on the ports of the options and opens the web page editor of the
        /// project's custom web pages; the server is stopped when the program closes.
        /// </summary>
        private void ShowWebPageEditor()
        {
            // Created the first time it is needed, on the open project's working folder, and kept
            // until the project changes.
            if (webPageEditor == null)
            {
                webPageEditor = new WebPageEditor.WebPageEditor(GlobalFunctions.ProjectTemporaryFolderPath);
            }
            // The server is started only when it is not running, on the edit and simulation ports
            // from the options. If the start fails, the user is told and the editor is not opened.
            if (!webPageEditor.IsLaunchedServer &&
                webPageEditor.LaunchHttpIoServer(WindLDROptionsData.Instance.EditPortNumber, WindLDROptionsData.Instance.SimulationPortNumber) != WebPageEditor.ResultCode.Success)
            {
                MessageBox.Show(this, XMLResourceManager.Default.GetMLString("IDS_WEBPAGEEDITOR_SERVER_FAILED", "The web server could not be started."));
                return;
            }
            // The editor is opened once the server is running.
            webPageEditor.LaunchWebPageEditor(string.Empty);
        }
    }
}
