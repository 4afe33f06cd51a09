/*
 * Opens the editor's dialogs for the main window and turns each dialog's outcome into a return
 * value or into ref arguments. Most dialogs are built, given their inputs, shown modally with
 * ShowDialog, and disposed by a using block after their result is read. The batch monitor, the PID
 * monitors and the verify window are shown modelessly and stay open after the method returns.
 * Instruction editing starts in the ShowInstructionDialog overloads, which switch on the
 * instruction code to an Open helper. Each helper builds the type buttons, loads any existing
 * operands and shows the dialog through one of four shared helpers that install a capturing
 * callback.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using CommonInterfaces;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.CommunicationManager;
using WindLDR.CommonInterfaces.DialogManager;
using WindLDR.CommonInterfaces.MonitorSimulationManager;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.DataClasses.Instructions.AdvancedInstructions;
using WindLDR.Globals.Constants;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Structures;

namespace WindLDR.DialogManager
{
    /// <summary>
    /// The program's way to its dialogs: each method opens the dialog named for it with the arguments
    /// it is given and hands the dialog's result back. The main window sets the callback properties,
    /// which the dialogs call back through.
    /// </summary>
    public partial class dialogManager : IDialogManager
    {
        /// <summary>
        /// Number of comment kinds a program keeps sizes for; the last slot is the overall
        /// "download comments" flag and holds no size.
        /// </summary>
        private const int CommentKindCount = 14;

        /// <summary>
        /// Pages of the options dialog, as its tab index chooses them.
        /// </summary>
        private const int GeneralTab = 1;
        /// <summary>
        /// ShowLadderPreferences, ShowFBDPreferences and ShowWindLDROptionsDialog each pass one of
        /// these pages to ShowOptions. Whenever the caller asks for the Customize page, that page
        /// is opened instead of the page the method would otherwise choose.
        /// </summary>
        private const int CustomizeTab = 2;
        private const int LadderPreferencesTab = 4;
        private const int FBDPreferencesTab = 5;

        /// <summary>
        /// The program's configuration manager (PLC data, tag ranges) for the dialogs that need it.
        /// </summary>
        public static WindLDR.ConfigurationManagement.ConfigurationManager GlobalConfigurationManager
        {
            // Reads ConfigurationManager.Instance on every access instead of keeping a reference.
            // The dialogs and InstructionName therefore always see whichever instance is current
            // at the moment of the call.
            get { return WindLDR.ConfigurationManagement.ConfigurationManager.Instance; }
        }

        /// <summary>
        /// Backing fields for BookMarkIndex and BookMarkComment. The comment starts as an empty
        /// string, not null.
        /// </summary>
        private int bookMarkIndex;
        private string bookMarkComment = string.Empty;

        #region Callbacks set by the main window

        /// <summary>
        /// Each callback stays null until the main window assigns it. The dialog methods below copy
        /// these references into their dialogs when the dialogs are opened, so a dialog that is
        /// already showing does not see a callback assigned later.
        /// </summary>
        public delUpdateScreen UpdateScreen { get; set; }
        public UpdateCustomMonitoringData OnUpdateCustomMonitorDialog { get; set; }
        public delGetCrossreferenceOperand DelGetCrossreferenceOperand { get; set; }
        public DelSelectCoil DelSelectCoil { get; set; }
        public DelShowTabPage DelShowTabPage { get; set; }
        public DelSetModifiedFlag DelSetModifiedFlag { get; set; }
        public DelGetNextProgram DelGetNextProgram { get; set; }
        public DelSearchData DelegateSearchData { get; set; }
        public DelSetSearchData DelegateSetSearchData { get; set; }
        public DelShowCrossReferenceThruForceIO DelegateShowCrossReferenceThruForceIO { get; set; }
        public DelShowScriptManagerDialog DelegateShowScriptManagerDialog { get; set; }
        public DelegateEditUserDefinedMacroArgument DelegateEditUserDefinedMacroArgument { get; set; }
        public DelInsertAutoTerminal DelegateAutoFBInsertion { get; set; }
        public DelSearchInstructionName DelegateSerachInstructionData { get; set; }
        public DelSearchInstructionName DelegateCloseSerachInstructionDialog { get; set; }
        public DelLadderToMnemonics DelConvertLadderToMnemonics { get; set; }
        public DelCompareCustomHTML CompareCustomHTMLDel { get; set; }
        public DelExtractMPFS2BinFile ExtractMPFS2BinFileDel { get; set; }
        public delUpdateQATDetails UpdateQATDetails { get; set; }
        public DelCircuitToCodeFile DelConvertCircuitToCodeFile { get; set; }
        public DelSpecifiedCircuitToCodeFile DelConvertSpecifiedCircuitToCodeFile { get; set; }
        public DelConvertScriptsToMnemonics DelConvertScriptsToMnemonics { get; set; }
        public Action<ushort, byte, byte, ulong> SelectCoilFromAddress { get; set; }
        /// <summary>
        /// ShowOperandDataEditDialog hands both of these to the operand data edit dialog; neither
        /// is called in this class.
        /// </summary>
        public DelMakeConnectionWithPLC MainControllerMakeConnectionWithPLC { get; set; }
        public Func<bool> MainControllerCloseConnectionWithPLC { get; set; }

        /// <summary>
        /// Index of the bookmark chosen in the last bookmark dialog.
        /// </summary>
        public int BookMarkIndex
        {
            get { return bookMarkIndex; }
        }

        /// <summary>
        /// Comment of the bookmark chosen in the last bookmark dialog.
        /// </summary>
        public string BookMarkComment
        {
            get { return bookMarkComment; }
        }

        #endregion

        #region Comment sizes (download dialog)

        /// <summary>
        /// Total size in bytes of the comments the ladder program downloads: the sizes of the comment
        /// kinds whose download setting is on.
        /// </summary>
        public int GetTotalCommentSizeForLadder(ILadder ladder, ISymbolTable symbolTable)
        {
            // The ladder reaches the shared sum as an IProgramEditor. The total comes only from
            // the program's own per-kind download settings and sizes.
            return GetTotalCommentSize(ladder);
        }

        /// <summary>
        /// Total size in bytes of the comments the FBD program downloads: the sizes of the comment
        /// kinds whose download setting is on.
        /// </summary>
        public int GetTotalCommentSizeForFBD(IProgramEditor circuitDiagram, ISymbolTable symbolTable)
        {
            // Same sum as for a ladder: the circuit diagram answers the same two per-kind queries.
            return GetTotalCommentSize(circuitDiagram);
        }

        /// <summary>
        /// Adds up the download size of each comment kind whose download setting is on; a kind
        /// whose setting is off adds nothing even if it has a size. Example: kinds 0 and 3 are on
        /// with 120 and 40 bytes and all others are off, so the result is 160. With every setting
        /// off the result is 0.
        /// </summary>
        private static int GetTotalCommentSize(IProgramEditor program)
        {
            int total = 0;
            // Kinds are queried by index from 0 up to CommentKindCount - 1. The program's settings
            // must answer for each index in that range.
            for (int kind = 0; kind < CommentKindCount; kind++)
            {
                if (program.GetCommentDownloadSetting(kind))
                {
                    total += program.GetDataSizeForCommentDownload(kind);
                }
            }
            return total;
        }

        #endregion

        #region Dialogs of this part

        public void ShowExDataRegisterSettingsDialog(IProgramEditor ladder)
        {
            using (ExDataRegisterSettingsDialog dialog = new ExDataRegisterSettingsDialog(ladder))
            {
                dialog.ShowDialog();
            }
        }

        /// <summary>
        /// Example: selectCustomizeTab true opens page 2 (Customize); false opens page 4, the
        /// ladder preferences.
        /// </summary>
        public void ShowLadderPreferences(bool selectCustomizeTab, ILadder ladder, TALVINIAApplications invoker)
        {
            ShowOptions(selectCustomizeTab ? CustomizeTab : LadderPreferencesTab, ladder, invoker);
        }

        /// <summary>
        /// Same choice as for the ladder, except that false opens page 5, the FBD preferences.
        /// </summary>
        public void ShowFBDPreferences(bool selectCustomizeTab, ILadder ladder, TALVINIAApplications invoker)
        {
            ShowOptions(selectCustomizeTab ? CustomizeTab : FBDPreferencesTab, ladder, invoker);
        }

        /// <summary>
        /// False opens page 1, the general page. The ladder and the invoker go straight through to
        /// the options dialog.
        /// </summary>
        public void ShowWindLDROptionsDialog(bool selectCustomizeTab, ILadder ladder, TALVINIAApplications invoker)
        {
            ShowOptions(selectCustomizeTab ? CustomizeTab : GeneralTab, ladder, invoker);
        }

        /// <summary>
        /// The ladder font, chosen in the font dialog, kept with the ladder preferences in
        /// WINDLDR.ini ([Font]) and read again at the next start.
        /// </summary>
        public void ShowLadderFont(ILadder ladder)
        {
            // The font dialog starts on the current rung font, so pressing OK without changing
            // anything keeps the same font.
            using (FontDialog dialog = new FontDialog { Font = WindLDR.Globals.WindLDROptions.WindLDROptionsData.LadderPreferences.RungFont })
            {
                // Only OK updates the shared ladder preferences and writes the rung parameters.
                // Cancel leaves both the font in memory and the stored settings as they were.
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    WindLDR.Globals.WindLDROptions.WindLDROptionsData.LadderPreferences.RungFont = dialog.Font;
                    new WindLDR.Serialization.LadderSerialiser().WriteRungParamters();
                }
            }
        }

        /// <summary>
        /// Opens the options dialog on the given page; it writes the choices to WINDLDR.ini.
        /// </summary>
        private void ShowOptions(int tabIndex, ILadder ladder, TALVINIAApplications invoker)
        {
            // The using block disposes the options dialog once ShowDialog returns. Nothing is read
            // back from it, so callers see its choices only through what the dialog itself stored.
            using (WindLDROptions dialog = new WindLDROptions(tabIndex, ladder, invoker))
            {
                dialog.ShowDialog();
            }
        }

        public void ShowCommunicationSettingsDialog()
        {
            using (CommunicationSettingsDialog dialog = new CommunicationSettingsDialog())
            {
                dialog.ShowDialog();
            }
        }

        public void ShowRemoteIOSlaveConfiguration(string filename)
        {
            using (RemoteIOSlaveConfiguration dialog = new RemoteIOSlaveConfiguration(filename))
            {
                dialog.ShowDialog();
            }
        }

        public void ShowBatchMonitor(object ownerWindow, IMonitorSimulationManager monitorSimulationManager)
        {
            // The batch monitor is modeless and is not disposed here, so it lives on after this
            // method returns. An ownerWindow that is not an IWin32Window becomes null through the
            // as cast.
            AdvancedBatchMonitor monitor = new AdvancedBatchMonitor(monitorSimulationManager);
            monitor.Show(ownerWindow as IWin32Window);
        }

        public void ShowPIDMonitor(object ownerWindow, IMonitorSimulationManager monitorSimulationManager, Dictionary<string[], IRungElement> pidInstructions, ITagProvider tagManager, IProgramEditor ladder)
        {
            // True only when there is at least one PID instruction and every one of them is a
            // PIDTouch coil; the &= in the loop turns it false at the first other kind. Example:
            // two PIDTouch entries give true and open the PID monitor. One PIDTouch plus one other
            // kind, or an empty dictionary, give false and open the PIDA monitor.
            bool onlyPIDTouch = pidInstructions.Count > 0;
            foreach (IRungElement instruction in pidInstructions.Values)
            {
                onlyPIDTouch &= instruction.GetCoilType() == (int)GENERIC_INSTRUCTION_PROPERTIES.PIDTouch;
            }
            // The PID monitor is modeless: it stays open beside the ladder while monitoring runs.
            Form monitor = onlyPIDTouch
                ? (Form)new global::DialogManager.PIDMonitor(monitorSimulationManager, pidInstructions, tagManager, ladder)
                : new PIDAMonitor(monitorSimulationManager, pidInstructions, tagManager, ladder);
            // Like the batch monitor, the chosen monitor is not disposed here, and a non-window
            // owner becomes null through the as cast.
            monitor.Show(ownerWindow as IWin32Window);
        }

        public bool ShowFormDownLoadProgram(IConnection connection, IProtocol protocol,
            GlobalFunctions.InformationWindow informationWindow, object ownerWindow, string a_sDownloadFileName, IProgramEditor programEditor,
            ISymbolTable symbolTable, DownloadDialogType dialogType, bool isAutoDownload)
        {
            using (DownloadDialog dialog = new DownloadDialog(informationWindow, a_sDownloadFileName, programEditor, symbolTable, dialogType))
            {
                // Connection, protocol, the auto-download flag and the conversion callback are set
                // before ShowDialog. ShowDialog blocks until the dialog closes, so anything set
                // afterwards would come too late for the download the dialog runs.
                dialog.Connection = connection;
                dialog.Protocol = protocol;
                dialog.isAutoDownload = isAutoDownload;
                dialog.DelConvertCircuitToCodeFile = DelConvertCircuitToCodeFile;
                dialog.ShowDialog(ownerWindow as IWin32Window);
                // Read inside the using block, before the dialog is disposed. A download that is
                // cancelled or fails returns false.
                return dialog.IsDownloadSuccessful;
            }
        }

        public void ShowFormDownLoadSystemProgram(object ownerWindow, IProgramEditor programEditor, bool isStandAlone)
        {
            using (DownloadSystemProgramDialog dialog = new DownloadSystemProgramDialog(programEditor, isStandAlone))
            {
                dialog.ShowDialog(ownerWindow as IWin32Window);
            }
        }

        public DialogResult ShowOperandDataEditDialog(int index, IProgramEditor ladder, bool fromDownload, ISymbolTable symbolTable)
        {
            using (OperandDataEditDialog dialog = new OperandDataEditDialog(string.Empty, index, ladder, fromDownload, symbolTable, true))
            {
                // Both PLC connection callbacks are copied from this manager before the dialog
                // opens, so the main window must have set them for the dialog to use them. The
                // DialogResult is returned exactly as the dialog reports it.
                dialog.MainControllerMakeConnectionWithPLC = MainControllerMakeConnectionWithPLC;
                dialog.MainControllerCloseConnectionWithPLC = MainControllerCloseConnectionWithPLC;
                return dialog.ShowDialog();
            }
        }

        public void ShowVerifyProgramDialog(object ownerWindow, IProgramEditor userProgramEditor)
        {
            // Not wrapped in using, because the verify window is modeless and must outlive this
            // method. It is disposed here only on the path where it is never shown.
            ProgramVerify dialog = new ProgramVerify();
            // All conversion and comparison callbacks are copied in before the first upload and
            // compare below, which run inside this method.
            dialog.DelConvertLadderToMnemonics = DelConvertLadderToMnemonics;
            dialog.DelConvertCircuitToCodeFile = DelConvertCircuitToCodeFile;
            dialog.DelConvertSpecifiedCircuitToCodeFile = DelConvertSpecifiedCircuitToCodeFile;
            dialog.DelConvertScriptsToMnemonics = DelConvertScriptsToMnemonics;
            dialog.CompareCustomHTMLDelegate = CompareCustomHTMLDel;
            dialog.ExtractMPFS2BinFileDelegate = ExtractMPFS2BinFileDel;
            // A circuit diagram goes to the circuit side. Any other editor is cast with as to
            // ILadder, which leaves UserProgramLadder null if the editor is not a ladder.
            if (userProgramEditor is FBCommonInterfaces.ICircuitDiagram)
            {
                dialog.WindLDRCircuit = (FBCommonInterfaces.ICircuitDiagram)userProgramEditor;
            }
            else
            {
                dialog.UserProgramLadder = userProgramEditor as ILadder;
            }
            // The dialog opens on a first upload and compare (as Upload & Verify); Re-verify compares
            // again with that upload, so without it the dialog is not shown.
            bool fbd = GlobalFunctions.IsFBDProgram();
            // The pair of loads is chosen by GlobalFunctions.IsFBDProgram, not by the editor's
            // runtime type. && stops at the first false, so the PLC side is not loaded when the
            // user-program side fails, and either failure ends the method here.
            if (!(fbd ? dialog.UpdateWindLDRCircuit() && dialog.UpdatePlcCircuit() : dialog.UpdateUserLadder() && dialog.UpdatePlcLadder()))
            {
                // Disposed here because it will never be shown. A window opened with Show is not
                // disposed by this method.
                dialog.Dispose();
                return;
            }
            if (fbd)
            {
                // The compare runs before Show, so the window opens with its results already in
                // place.
                dialog.CompareAndUpdateCircuitDiagram();
            }
            else
            {
                dialog.CompareAndUpdate();
            }
            dialog.Show(ownerWindow as IWin32Window);
        }

        public RunTimeDownloadResult ShowProgramPartWriteDialog(object ownerWindow, IConnection connection, IProtocol protocol, ILadder ladder,
            ISymbolTable symbolTable, string codeFile, PartWriteInformation downloadInfo,
            GlobalFunctions.InformationWindow refreshInformation)
        {
            using (ProgramPartWrite dialog = new ProgramPartWrite(connection, protocol, ladder, symbolTable, codeFile, downloadInfo, refreshInformation))
            {
                dialog.ShowDialog(ownerWindow as IWin32Window);
                // The dialog's success flag maps to the two partial-write results. A write that
                // does not succeed, however the dialog closed, gives PartialWriteCancel.
                return dialog.IsDownloadSuccessful ? RunTimeDownloadResult.PartialWriteCompleted : RunTimeDownloadResult.PartialWriteCancel;
            }
        }

        public bool ShowCancelTestDialog(object ownerWindow, IProtocol protocol)
        {
            using (TestCancelDialog dialog = new TestCancelDialog(protocol))
            {
                dialog.ShowDialog(ownerWindow as IWin32Window);
                // The result comes from the dialog's own cancel flag, not from how the dialog was
                // closed.
                return dialog.CancelSuccessful;
            }
        }

        public DialogResult ShowOperandInputDialog(ILadder ladder, IRungElement rungElement, OperandStruct operand,
            Point dialogLocation, ITagProvider tagManager, int symbolTableID, char key, IStack currentUndoStack)
        {
            using (OperandInputDialog dialog = new OperandInputDialog(rungElement, operand, tagManager, symbolTableID, ladder))
            {
                // Location only takes effect when StartPosition is Manual; otherwise the dialog
                // would ignore dialogLocation and place itself.
                dialog.StartPosition = FormStartPosition.Manual;
                dialog.Location = dialogLocation;
                dialog.KeyEntered = key;
                // SetUpDialog is called last, after the position and the key that opened the
                // dialog are in place.
                dialog.SetUpDialog();
                return dialog.ShowDialog();
            }
        }

        public bool ShowPrintSettingsDialog(ILadder ladder)
        {
            using (PrintSettingsDialog dialog = new PrintSettingsDialog(ladder))
            {
                // True only for OK; any other way of closing gives false.
                return dialog.ShowDialog() == DialogResult.OK;
            }
        }

        public bool ShowTagNamePrintSettingsDialog(IProgramEditor program)
        {
            // A program without print settings first gets a new settings object, so the dialog
            // always receives one. That object stays on the program whether the dialog ends with
            // OK or not.
            if (program.PrintSettings == null)
            {
                program.PrintSettings = new WindLDR.DataClasses.PrintManagement.PrintSettings();
            }
            using (TagNamePrintSettingsDialog dialog = new TagNamePrintSettingsDialog(program.PrintSettings, false))
            {
                return dialog.ShowDialog() == DialogResult.OK;
            }
        }

        public bool ShowProtectErrorDialog(object ownerWindow, ProtectionRemovalMode mode, string password, int number)
        {
            using (ProtectErrorDialog dialog = new ProtectErrorDialog(mode, password, number))
            {
                // Owner is set only when ownerWindow is a Form; otherwise the as cast leaves it
                // null. The result comes from InvokeDialog, not from ShowDialog.
                dialog.Owner = ownerWindow as Form;
                return dialog.InvokeDialog() == DialogResult.OK;
            }
        }

        public void ShowCommentDownloadDialog(ILadder ladder, ISymbolTable iSymbolTable)
        {
            using (CommentDownloadDialog dialog = new CommentDownloadDialog(ladder, iSymbolTable))
            {
                dialog.ShowDialog();
            }
        }

        public bool ShowPrintSettingsDialogInFBD(IProgramEditor circuitDiagram)
        {
            using (global::DialogManager.PrintDialogs.PrintSettingDialogFBD dialog = new global::DialogManager.PrintDialogs.PrintSettingDialogFBD(circuitDiagram))
            {
                return dialog.ShowDialog() == DialogResult.OK;
            }
        }

        public ZoomSetting ShowZoomDialog(IProgramEditor editorProgram, object ownerForm, Rectangle editorTabPageRectangle, bool isZoomModConfEditor)
        {
            // The module configuration editor gets its own zoom kind; every other editor uses
            // OTHER.
            ZoomDialog.ZOOM_KIND kind = isZoomModConfEditor ? ZoomDialog.ZOOM_KIND.MODULE_CONFIGURATION_EDITOR : ZoomDialog.ZOOM_KIND.OTHER;
            using (ZoomDialog dialog = new ZoomDialog(editorProgram, editorTabPageRectangle, kind))
            {
                dialog.ShowDialog(ownerForm as IWin32Window);
                // Read inside the using block and returned however the dialog was closed, so the
                // caller gets whatever ZoomSetting the dialog holds at that point.
                return dialog.ZoomSetting;
            }
        }

        public void ShowPropertySettingsDialog(IProgramEditor programEditor)
        {
            using (PropertySettingsDialog dialog = new PropertySettingsDialog(programEditor))
            {
                dialog.ShowDialog();
            }
        }

        public void ShowPartProtectDialog(ILadder ladder)
        {
            using (PartProtectDialog dialog = new PartProtectDialog(ladder))
            {
                dialog.ShowDialog();
            }
        }

        public bool ShowEditSubroutineInfoDialog(Form mainForm, ILadder ladder, ref int subroutineNo, ref string name, bool isDialogForRename, ref bool isProtected, ref string password)
        {
            // A new subroutine gets its number chosen in the dialog; a rename keeps the number.
            using (EditSubroutineName dialog = new EditSubroutineName(ladder, subroutineNo, name, !isDialogForRename, isDialogForRename, isProtected, password))
            {
                // On any result but OK, the ref arguments are left exactly as given and false is
                // returned.
                if (dialog.ShowDialog(mainForm) != DialogResult.OK)
                {
                    return false;
                }
                // All four ref values are written together and only on OK, so a caller never sees
                // a partly updated set.
                subroutineNo = dialog.Number;
                name = dialog.SubroutineName;
                isProtected = dialog.IsPasswordProtected;
                password = dialog.NewPassword;
                return true;
            }
        }

        public bool ShowPLCProgramConfiguration(IProgramEditor iProgramEditor, ISymbolTable iSymbolTable)
        {
            using (global::DialogManager.PLCProgramConfiguration dialog = new global::DialogManager.PLCProgramConfiguration(iProgramEditor, iSymbolTable))
            {
                return dialog.ShowDialog() == DialogResult.OK;
            }
        }

        public bool ShowSDMemoryCardConfigurationDialog(IProgramEditor iProgramEditor, ISymbolTable iSymbolTable, ITagProvider tagManager, Func<bool> verify = null)
        {
            // The dialog opens in Program mode with the application's start-up folder. verify
            // defaults to null and is passed through as given.
            using (SDMemoryCardConfigurationDialog dialog = new SDMemoryCardConfigurationDialog(iProgramEditor, iSymbolTable, tagManager,
                Application.StartupPath, SDMemoryCardConfigurationDialog.OperatingMode.Program, verify))
            {
                return dialog.ShowDialog() == DialogResult.OK;
            }
        }

        #endregion

        #region Instruction dialogs, settings hosts and the other dialogs

        /// <summary>
        /// The PLC list; the chosen type's name on OK, empty on Cancel.
        /// </summary>
        public string ShowPLCList(bool isPartProtected)
        {
            using (PLCListDialog dialog = new PLCListDialog())
            {
                return dialog.ShowDialog() == DialogResult.OK ? dialog.SelectedPLCName : string.Empty;
            }
        }

        public void ShowInstructionDialog(ref int command, int symbolTableId, ref List<OperandStruct> symbolRefSource, ITagProvider tagManager,
                ref IRungElementConfiguration rungElementConfigurationData, int selectedTabIndex, IProgramEditor ladder)
        {
            // Instructions whose settings travel as a configuration object besides their operands.
            switch (command)
            {
                case CursorTypes.PIDTOUCH:
                    // Each case forwards the ref arguments, so whatever the Open helper hands back
                    // on OK reaches the caller. The command itself is never changed on these
                    // paths.
                    OpenPIDTouch(ref command, symbolTableId, ref symbolRefSource, tagManager, ref rungElementConfigurationData, ladder);
                    break;
                case CursorTypes.PIDA:
                    OpenPIDA(ref command, symbolTableId, ref symbolRefSource, tagManager, ref rungElementConfigurationData, ladder);
                    break;
                case CursorTypes.ARAMP:
                    OpenARAMP(ref command, symbolTableId, ref symbolRefSource, tagManager, ref rungElementConfigurationData, selectedTabIndex);
                    break;
                case CursorTypes.PIDD:
                    OpenPIDD(ref command, symbolTableId, ref symbolRefSource, tagManager, ref rungElementConfigurationData, ladder);
                    break;
                case CursorTypes.WEEKLYTIMER:
                case CursorTypes.YEARLY:
                    OpenWeekYear(ref command, symbolTableId, ref symbolRefSource, tagManager, ref rungElementConfigurationData);
                    break;
                // Any instruction code without a case throws NotImplementedException before a
                // dialog opens.
                default:
                    throw NotInProject("instruction " + command);
            }
        }

        /// <summary>
        /// Opens the PID dialog of the touch panel and FC6A controllers; on OK the operands and the
        /// edited settings come back through the ref arguments.
        /// </summary>
        private void OpenPIDTouch(ref int command, int symbolTableId, ref List<OperandStruct> symbolRefSource, ITagProvider tagManager,
            ref IRungElementConfiguration rungElementConfigurationData, IProgramEditor ladder)
        {
            // The PIDTouch dialog edits a deep clone, so changes made before a Cancel never reach
            // the caller's configuration. A null configuration stays null and the dialog gets
            // none.
            IRungElementConfiguration settings = rungElementConfigurationData != null ? rungElementConfigurationData.DeepClone() : null;
            using (PIDInstructionFT1ATouchDialog dialog = new PIDInstructionFT1ATouchDialog(command, tagManager, symbolTableId, ladder, true))
            {
                dialog.LoadSymbol(symbolRefSource, settings);
                // On OK, the caller's configuration is replaced by PIDTouchConfigurationData. That
                // value is read after the dialog closes but before the using block disposes it.
                ShowConfigurationInstructionDialog(dialog, handler => dialog.GetSymbolRef = handler, () => dialog.PIDTouchConfigurationData, ref symbolRefSource, ref rungElementConfigurationData);
            }
        }

        /// <summary>
        /// Opens the ARAMP dialog on the instruction's operands and a copy of its configuration;
        /// on OK both are handed back.
        /// </summary>
        private void OpenARAMP(ref int command, int symbolTableId, ref List<OperandStruct> symbolRefSource, ITagProvider tagManager,
            ref IRungElementConfiguration rungElementConfigurationData, int selectedTabIndex)
        {
            using (ARAMPDialog dialog = new ARAMPDialog(tagManager, symbolTableId))
            {
                // An instruction whose operands are all empty is loaded as a new one (a null
                // list), and a missing configuration is replaced by a fresh ARAMPConfiguration so
                // the dialog always has one. The object passed is the caller's own configuration,
                // not a clone.
                dialog.LoadSymbol(HoldsOperands(symbolRefSource) ? symbolRefSource : null, rungElementConfigurationData ?? new ARAMPConfiguration());
                // The tab is chosen before the dialog is shown, so it opens on the caller's page.
                dialog.SelectedTabIndex = selectedTabIndex;
                ShowConfigurationInstructionDialog(dialog, handler => dialog.GetSymbolRef = handler, () => dialog.ARampConfigurationData, ref symbolRefSource, ref rungElementConfigurationData);
            }
        }

        /// <summary>
        /// Opens the PID dialog of the FC6A-type controllers (PIDA) on the instruction's operands
        /// and a copy of its settings; on OK both are handed back.
        /// </summary>
        private void OpenPIDA(ref int command, int symbolTableId, ref List<OperandStruct> symbolRefSource, ITagProvider tagManager,
            ref IRungElementConfiguration rungElementConfigurationData, IProgramEditor ladder)
        {
            // As for PIDTouch, the dialog edits a deep clone, so a Cancel leaves the caller's
            // settings untouched.
            IRungElementConfiguration settings = rungElementConfigurationData != null ? rungElementConfigurationData.DeepClone() : null;
            using (PIDAInstructionDialog dialog = new PIDAInstructionDialog(command, tagManager, symbolTableId, ladder, true))
            {
                dialog.LoadSymbol(symbolRefSource, settings);
                // On OK, the PIDA settings replace the caller's; command is passed by reference
                // but this path never changes it.
                ShowConfigurationInstructionDialog(dialog, handler => dialog.GetSymbolRef = handler, () => dialog.PIDAConfigurationData, ref symbolRefSource, ref rungElementConfigurationData);
            }
        }

        /// <summary>
        /// Opens the PIDD dialog on the instruction's operands and a copy of its settings; on OK
        /// both are handed back.
        /// </summary>
        private void OpenPIDD(ref int command, int symbolTableId, ref List<OperandStruct> symbolRefSource, ITagProvider tagManager,
            ref IRungElementConfiguration rungElementConfigurationData, IProgramEditor ladder)
        {
            using (PIDDInstructionForm dialog = new PIDDInstructionForm(command, tagManager, symbolTableId, ladder, true))
            {
                // A copy of the list is padded with empty operands until it holds nine, then
                // loaded; the caller's list is not touched. Example: four operands get five empty
                // ones appended, and a list of nine or more is loaded as copied. A null list
                // throws here, because the List constructor needs a source.
                List<OperandStruct> source = new List<OperandStruct>(symbolRefSource);
                while (source.Count < 9)
                {
                    source.Add(new OperandStruct { AllocationNumber = string.Empty });
                }
                dialog.LoadSymbol(source, rungElementConfigurationData);
                // The padded copy is only used for loading. On OK, the operands the dialog hands
                // back replace the caller's list, together with PiddSettings.
                ShowConfigurationInstructionDialog(dialog, handler => dialog.GetSymbolRef = handler, () => dialog.PiddSettings, ref symbolRefSource, ref rungElementConfigurationData);
            }
        }

        /// <summary>
        /// Opens the dialog of the weekly or yearly timer on the instruction's operands and a copy
        /// of its settings; on OK both are handed back.
        /// </summary>
        private void OpenWeekYear(ref int command, int symbolTableId, ref List<OperandStruct> symbolRefSource, ITagProvider tagManager,
            ref IRungElementConfiguration rungElementConfigurationData)
        {
            using (TimerParameterDialog dialog = new TimerParameterDialog(command, tagManager, symbolTableId))
            {
                // The caller's list and configuration are loaded as given, with no check for empty
                // or null. Both are replaced only on OK.
                dialog.LoadSymbol(symbolRefSource, rungElementConfigurationData);
                ShowConfigurationInstructionDialog(dialog, handler => dialog.GetSymbolRef = handler, () => dialog.Configuration, ref symbolRefSource, ref rungElementConfigurationData);
            }
        }

        public void SymbolRef(List<OperandStruct> SymbolRef, int instructionId) { throw NotInProject("instruction (command to dialog map)"); }

        public void ShowInstructionDialog(ref int command, int symbolTableId, ref List<OperandStruct> symbolRefSource, ITagProvider tagManager,
            ref EnumDataTypes dataType, IProgram currentProgram, ILadder ladder, params int[] settingTab)
        {
            // The operands, the instruction chosen in the dialog and its data type come back through
            // the ref arguments on OK.
            switch (command)
            {
                case CursorTypes.ENCO:
                case CursorTypes.DECO:
                    OpenEncode(ref command, symbolTableId, ref symbolRefSource, tagManager, ref dataType);
                    break;
                case CursorTypes.SFTL:
                case CursorTypes.SFTR:
                case CursorTypes.ROTL:
                case CursorTypes.ROTR:
                case CursorTypes.ROTLC:
                case CursorTypes.ROTRC:
                case CursorTypes.BCDLS:
                    OpenBitShiftRotate(ref command, symbolTableId, ref symbolRefSource, tagManager, ref dataType);
                    break;
                case CursorTypes.XYFS:
                    OpenXYFS(ref command, symbolTableId, ref symbolRefSource, tagManager, ref dataType);
                    break;
                case CursorTypes.HSCRF:
                case CursorTypes.FRQRF:
                    OpenHSCRF(ref command, symbolTableId, ref symbolRefSource, tagManager);
                    break;
                case CursorTypes.DLOG:
                    // DLOG here has no option settings. Null communication data makes OpenDLOG
                    // install only the plain callback, and the settings it hands back are dropped
                    // along with this local.
                    string[] noOptions = null;
                    OpenDLOG(ref command, symbolTableId, ref symbolRefSource, tagManager, ref noOptions);
                    break;
                case CursorTypes.EI:
                case CursorTypes.DI:
                    OpenEIDI(ref command, symbolTableId, ref symbolRefSource, tagManager);
                    break;
                case CursorTypes.CMACRO:
                    OpenCommunicationMacro(ref command, symbolTableId, ref symbolRefSource, tagManager, ref dataType);
                    break;
                case CursorTypes.UMACRO:
                    OpenUmacro(ref command, symbolTableId, ref symbolRefSource, tagManager, ref dataType, ladder);
                    break;
                case CursorTypes.MOV:
                case CursorTypes.MOVN:
                case CursorTypes.HTOB:
                case CursorTypes.BTOH:
                case CursorTypes.DTDV:
                case CursorTypes.DTCB:
                case CursorTypes.ROOT:
                case CursorTypes.XCHG:
                case CursorTypes.RAD:
                case CursorTypes.DEG:
                case CursorTypes.SIN:
                case CursorTypes.COS:
                case CursorTypes.TAN:
                case CursorTypes.ASIN:
                case CursorTypes.ACOS:
                case CursorTypes.ATAN:
                case CursorTypes.LOG10:
                case CursorTypes.LOGE:
                case CursorTypes.EXP:
                case CursorTypes.PULS:
                case CursorTypes.PWM:
                case CursorTypes.RAMP:
                case CursorTypes.DJNZ:
                case CursorTypes.SWAP:
                case CursorTypes.TCCST:
                case CursorTypes.HTOS:
                case CursorTypes.STOH:
                    // TwoInputs gets a single type button for the code being edited, so these
                    // instructions cannot be switched to one another inside the dialog.
                    OpenTwoInputs(ref command, symbolTableId, ref symbolRefSource, tagManager, ref dataType, currentProgram);
                    break;
                case CursorTypes.ADD:
                case CursorTypes.SUB:
                case CursorTypes.MUL:
                case CursorTypes.DIV:
                    // The group lists, in order, the instructions the dialog offers as type
                    // buttons. Editing SUB shows ADD, SUB, MUL and DIV with SUB checked, and the
                    // last two of the six buttons are hidden.
                    OpenThreeInputs(ref command, symbolTableId, ref symbolRefSource, tagManager, ref dataType, currentProgram, ladder, CursorTypes.ADD, CursorTypes.SUB, CursorTypes.MUL, CursorTypes.DIV);
                    break;
                case CursorTypes.ANDW:
                case CursorTypes.ORW:
                case CursorTypes.XORW:
                    OpenThreeInputs(ref command, symbolTableId, ref symbolRefSource, tagManager, ref dataType, currentProgram, ladder, CursorTypes.ANDW, CursorTypes.ORW, CursorTypes.XORW);
                    break;
                case CursorTypes.CMP_E:
                case CursorTypes.CMP_NE:
                case CursorTypes.CMP_L:
                case CursorTypes.CMP_G:
                case CursorTypes.CMP_LE:
                case CursorTypes.CMP_GE:
                    OpenThreeInputs(ref command, symbolTableId, ref symbolRefSource, tagManager, ref dataType, currentProgram, ladder,
                        CursorTypes.CMP_E, CursorTypes.CMP_NE, CursorTypes.CMP_L, CursorTypes.CMP_G, CursorTypes.CMP_LE, CursorTypes.CMP_GE);
                    break;
                case CursorTypes.CVXTY:
                case CursorTypes.CVYTX:
                    OpenThreeInputs(ref command, symbolTableId, ref symbolRefSource, tagManager, ref dataType, currentProgram, ladder, CursorTypes.CVXTY, CursorTypes.CVYTX);
                    break;
                case CursorTypes.TADD:
                case CursorTypes.TSUB:
                    OpenThreeInputs(ref command, symbolTableId, ref symbolRefSource, tagManager, ref dataType, currentProgram, ladder, CursorTypes.TADD, CursorTypes.TSUB);
                    break;
                case CursorTypes.BMOV:
                case CursorTypes.NRS:
                case CursorTypes.SUM:
                case CursorTypes.BCNT:
                case CursorTypes.WSFT:
                case CursorTypes.HTOA:
                case CursorTypes.ATOH:
                case CursorTypes.BTOA:
                case CursorTypes.ATOB:
                case CursorTypes.POW:
                case CursorTypes.RNDM:
                    // Each of these instructions is its own group: one visible, checked button, so
                    // the dialog cannot switch to another instruction.
                    OpenThreeInputs(ref command, symbolTableId, ref symbolRefSource, tagManager, ref dataType, currentProgram, ladder, command);
                    break;
                case CursorTypes.SCRPT:
                    // SCRPT opens the Script Manager instead of an instruction dialog; command and
                    // dataType are left as they are.
                    OpenSCRPT(symbolTableId, ref symbolRefSource, tagManager);
                    break;
                default:
                    // Codes without a case, such as the configuration-based PID kinds that the
                    // other overload handles, throw NotImplementedException.
                    throw NotInProject("instruction " + command);
            }
        }

        private void OpenEncode(ref int command, int symbolTableId, ref List<OperandStruct> symbolRefSource, ITagProvider tagManager, ref EnumDataTypes dataType)
        {
            using (Encode dialog = new Encode(command, symbolTableId, tagManager))
            {
                // Two button slots, ENCO and DECO, with the one being edited checked.
                foreach (RadioButton button in InstructionTypeButtons(command, 2, CursorTypes.ENCO, CursorTypes.DECO))
                {
                    dialog.SetInstructionType(button);
                }
                // An operand list that exists but holds only empty operands is not loaded, so the
                // dialog opens as it does for a new instruction.
                if (HoldsOperands(symbolRefSource))
                {
                    dialog.LoadSymbol(symbolRefSource, dataType);
                }
                // The instruction code the dialog hands back replaces command, so the caller can
                // get a different code from the one it passed in.
                ShowDataTypeInstructionDialog(dialog, handler => dialog.GetSymbolRef = handler, ref command, ref symbolRefSource, ref dataType);
            }
        }

        private void OpenBitShiftRotate(ref int command, int symbolTableId, ref List<OperandStruct> symbolRefSource, ITagProvider tagManager, ref EnumDataTypes dataType)
        {
            using (BitShiftRotateInstructionDialog dialog = new BitShiftRotateInstructionDialog(symbolTableId, tagManager))
            {
                // Seven slots for seven instructions, so every button is visible, and the edited
                // one is checked if it is among them.
                foreach (RadioButton button in InstructionTypeButtons(command, 7, CursorTypes.SFTL, CursorTypes.SFTR, CursorTypes.ROTL, CursorTypes.ROTR, CursorTypes.ROTLC, CursorTypes.ROTRC, CursorTypes.BCDLS))
                {
                    dialog.SetInstructionType(button);
                }
                // Any non-empty list is loaded here, even one whose operands are all empty; this
                // differs from the HoldsOperands check used by Encode.
                if (symbolRefSource != null && symbolRefSource.Count > 0)
                {
                    dialog.LoadSymbol(symbolRefSource, dataType);
                }
                ShowDataTypeInstructionDialog(dialog, handler => dialog.GetSymbolRef = handler, ref command, ref symbolRefSource, ref dataType);
            }
        }

        private void OpenXYFS(ref int command, int symbolTableId, ref List<OperandStruct> symbolRefSource, ITagProvider tagManager, ref EnumDataTypes dataType)
        {
            using (XYFS dialog = new XYFS(command, symbolTableId, tagManager))
            {
                // A single slot holds the one XYFS button.
                foreach (RadioButton button in InstructionTypeButtons(command, 1, CursorTypes.XYFS))
                {
                    dialog.SetInstructionType(button);
                }
                if (symbolRefSource != null && symbolRefSource.Count > 0)
                {
                    dialog.LoadSymbol(symbolRefSource, dataType);
                }
                ShowDataTypeInstructionDialog(dialog, handler => dialog.GetSymbolRef = handler, ref command, ref symbolRefSource, ref dataType);
            }
        }

        private void OpenHSCRF(ref int command, int symbolTableId, ref List<OperandStruct> symbolRefSource, ITagProvider tagManager)
        {
            using (HSCRF dialog = new HSCRF(tagManager, symbolTableId))
            {
                // HSCRF and FRQRF share this dialog. It hands back operands and code but no data
                // type.
                foreach (RadioButton button in InstructionTypeButtons(command, 2, CursorTypes.HSCRF, CursorTypes.FRQRF))
                {
                    dialog.SetInstructionType(button);
                }
                if (symbolRefSource != null && symbolRefSource.Count > 0)
                {
                    dialog.LoadSymbol(symbolRefSource);
                }
                ShowOperandInstructionDialog(dialog, handler => dialog.GetSymbolRef = handler, ref command, ref symbolRefSource);
            }
        }

        private void OpenEIDI(ref int command, int symbolTableId, ref List<OperandStruct> symbolRefSource, ITagProvider tagManager)
        {
            using (EI_DI_Inputs dialog = new EI_DI_Inputs(tagManager, symbolTableId))
            {
                foreach (RadioButton button in InstructionTypeButtons(command, 2, CursorTypes.EI, CursorTypes.DI))
                {
                    dialog.SetInstructionType(button);
                }
                // Same load rule as above: a non-empty list is loaded, while an empty or null one
                // leaves the dialog blank.
                if (symbolRefSource != null && symbolRefSource.Count > 0)
                {
                    dialog.LoadSymbol(symbolRefSource);
                }
                ShowOperandInstructionDialog(dialog, handler => dialog.GetSymbolRef = handler, ref command, ref symbolRefSource);
            }
        }

        private void OpenCommunicationMacro(ref int command, int symbolTableId, ref List<OperandStruct> symbolRefSource, ITagProvider tagManager, ref EnumDataTypes dataType)
        {
            using (CommunicationMacro dialog = new CommunicationMacro(command, symbolTableId, tagManager))
            {
                // The dialog reads the instruction code from its Tag; its own title names the two
                // instructions its OK picks from (CWRD/CWWT).
                dialog.Tag = GlobalFunctions.SetTextPart(string.Empty, command.ToString(), TextPart.DATA_TEXT);
                // Loaded only when some operand has an allocation number; otherwise the dialog
                // opens empty.
                if (HoldsOperands(symbolRefSource))
                {
                    dialog.LoadSymbol(symbolRefSource, dataType);
                }
                ShowDataTypeInstructionDialog(dialog, handler => dialog.GetSymbolRef = handler, ref command, ref symbolRefSource, ref dataType);
            }
        }

        private void OpenUmacro(ref int command, int symbolTableId, ref List<OperandStruct> symbolRefSource, ITagProvider tagManager, ref EnumDataTypes dataType, ILadder ladder)
        {
            using (UmacroInstructionDialog dialog = new UmacroInstructionDialog(tagManager, symbolTableId, ladder))
            {
                // The dialog reads the instruction code from its Tag and shows its name as title.
                dialog.Tag = GlobalFunctions.SetTextPart(string.Empty, command.ToString(), TextPart.DATA_TEXT);
                // The title is the caption from InstructionName; an empty caption leaves the form
                // without a title.
                dialog.Text = InstructionName(command);
                if (HoldsOperands(symbolRefSource))
                {
                    dialog.LoadSymbol(symbolRefSource, dataType);
                }
                // Only operands and code come back. The data type is loaded into the dialog but
                // never handed back to the caller.
                ShowOperandInstructionDialog(dialog, handler => dialog.GetSymbolRef = (list, id) => handler(list, id), ref command, ref symbolRefSource);
            }
        }

        private void OpenTwoInputs(ref int command, int symbolTableId, ref List<OperandStruct> symbolRefSource, ITagProvider tagManager, ref EnumDataTypes dataType, IProgram currentProgram)
        {
            using (TwoInputs dialog = new TwoInputs(command, symbolTableId, tagManager, currentProgram))
            {
                // Repeat only for a kind whose element takes it (MOV, MOVN), as the operand dialog asks the element.
                dialog.SetShowRepeat(WindLDR.DataClasses.Rung.NewRungElementFromCoilType(GlobalFunctions.GetCoilTypeFromCursorID(command), Point.Empty, null).HasRepeatFlag(1));
                foreach (RadioButton button in InstructionTypeButtons(command, 6, command))
                {
                    dialog.SetInstructionType(button);
                }
                if (symbolRefSource != null && symbolRefSource.Count > 0)
                {
                    dialog.LoadSymbol(symbolRefSource, dataType);
                }
                ShowDataTypeInstructionDialog(dialog, handler => dialog.GetSymbolRef = handler, ref command, ref symbolRefSource, ref dataType);
            }
        }

        private void OpenThreeInputs(ref int command, int symbolTableId, ref List<OperandStruct> symbolRefSource, ITagProvider tagManager, ref EnumDataTypes dataType,
            IProgram currentProgram, ILadder ladder, params int[] group)
        {
            using (ThreeInputs dialog = new ThreeInputs(symbolTableId, tagManager, ladder, currentProgram))
            {
                // Six button slots: the group's members fill them in order and the rest are
                // hidden.
                foreach (RadioButton button in InstructionTypeButtons(command, 6, group))
                {
                    dialog.SetInstructionType(button);
                }
                if (symbolRefSource != null && symbolRefSource.Count > 0)
                {
                    dialog.LoadSymbol(symbolRefSource, dataType);
                }
                ShowDataTypeInstructionDialog(dialog, handler => dialog.GetSymbolRef = handler, ref command, ref symbolRefSource, ref dataType);
            }
        }

        /// <summary>
        /// SCRPT: the Script Manager picks the script the instruction runs (the one it runs now is
        /// selected); its number becomes S1 (operand 1), the other operands stay.
        /// </summary>
        private void OpenSCRPT(int symbolTableId, ref List<OperandStruct> symbolRefSource, ITagProvider tagManager)
        {
            // scriptId stays 0 when operand 1 is not a number, because TryParse sets its out value
            // to 0 on failure. The list must hold at least two operands, or the index throws.
            int scriptId;
            int.TryParse(symbolRefSource[1].AllocationNumber, out scriptId);
            // The current script number is passed in so the Script Manager can preselect it, and
            // the value returned replaces it. DelegateShowScriptManagerDialog must be set for this
            // call.
            scriptId = ShowScriptManagerDialog(scriptId);
            // Only a positive result changes anything; 0 or a negative value leaves the operands
            // and the symbol table as they were. Example: operand 1 is "3" and the user picks
            // script 5, so symbol "5" is added and operand 1 becomes NUMERIC "5".
            if (scriptId > 0)
            {
                // The change is made on a copy that is then assigned to the ref argument, so the
                // list object the caller passed in stays unchanged.
                List<OperandStruct> operands = new List<OperandStruct>(symbolRefSource);
                // A constant is registered as the instruction dialogs do: NUMERIC under its own value.
                tagManager.AddNewSymbol(symbolTableId, scriptId.ToString(), string.Empty, scriptId.ToString(), true, 2, EnumOperandFieldType.NUMERIC);
                operands[1] = new OperandStruct(EnumOperandFieldType.NUMERIC, false, scriptId.ToString());
                symbolRefSource = operands;
            }
        }

        /// <summary>
        /// Whether the instruction holds operands to load into its dialog: a new one holds only
        /// empty operands, which the dialogs that read them by position take as no list (a new
        /// instruction).
        /// </summary>
        private static bool HoldsOperands(List<OperandStruct> operands)
        {
            // Example: null or an empty list gives false; three operands with empty allocation
            // numbers give false; one filled operand among empty ones gives true.
            return operands != null && operands.Exists(operand => !string.IsNullOrEmpty(operand.AllocationNumber));
        }

        /// <summary>
        /// The instruction type buttons an instruction dialog offers, numbered from 1 as its
        /// SetInstructionType expects: one per instruction of the group, titled with the
        /// instruction's name and tagged with its code, the one being edited checked; the
        /// dialog's remaining buttons are hidden.
        /// </summary>
        private static RadioButton[] InstructionTypeButtons(int command, int buttonCount, params int[] group)
        {
            // Example: command SUB, six slots, group ADD, SUB, MUL, DIV. The buttons are named "1"
            // to "6"; 1 to 4 carry the four codes and captions with 2 checked, and 5 and 6 get
            // code 0, an empty caption and Tag, and are hidden. A command outside the group leaves
            // no button checked, and a buttonCount smaller than the group drops the later members.
            RadioButton[] buttons = new RadioButton[buttonCount];
            for (int i = 0; i < buttonCount; i++)
            {
                // Slots past the end of the group get code 0, which InstructionName turns into an
                // empty caption.
                int code = i < group.Length ? group[i] : 0;
                // The object cast in Tag gives the conditional a single type, because its two
                // branches are an int and a string.
                buttons[i] = new RadioButton
                {
                    Name = (i + 1).ToString(),
                    Text = InstructionName(code),
                    Tag = i < group.Length ? (object)code : string.Empty,
                    Visible = i < group.Length,
                    Checked = i < group.Length && code == command
                };
            }
            return buttons;
        }

        /// <summary>
        /// The instruction's caption "MNEMONIC (name)" from the PLC's instruction list; an
        /// instruction the list lacks is named by its CursorTypes name. Code 0 (no instruction)
        /// has no caption.
        /// </summary>
        private static string InstructionName(int code)
        {
            // Code 0 returns early, so filler slots never reach the configuration manager.
            if (code == 0)
            {
                return string.Empty;
            }
            // The PLC's instruction list comes first, and its first entry is used as the caption.
            ArrayList names = GlobalConfigurationManager.GetInstructionName(code);
            if (names != null && names.Count > 0)
            {
                return names[0].ToString();
            }
            // Fallback: the public constant fields of CursorTypes are searched for one whose value
            // equals the code, and the first match names the instruction, giving "ADD (ADD)" for
            // the constant ADD. A code that matches no constant gives an empty string.
            foreach (System.Reflection.FieldInfo field in typeof(CursorTypes).GetFields())
            {
                if (field.IsLiteral && (int)field.GetRawConstantValue() == code)
                {
                    return field.Name + " (" + field.Name + ")";
                }
            }
            return string.Empty;
        }

        public int ShowScriptManagerDialog(int ShowInstructionDialog)
        {
            // OpenSCRPT passes the current script number in the ShowInstructionDialog argument.
            // The callback's result is returned unchanged, and if the callback is unset the call
            // throws NullReferenceException.
            return DelegateShowScriptManagerDialog(ShowInstructionDialog);
        }

        public void ShowInstructionDialog(ref int command, int symbolTableId, ref List<OperandStruct> symbolRefSource, ITagProvider tagManager,
            ref EnumDataTypes dataType, ref string[] communicationData, IProgramEditor currentProgram, params int[] settingTab)
        {
            // Instructions whose settings travel as communication data besides their operands.
            switch (command)
            {
                case CursorTypes.ANST:
                    OpenANST(ref command, symbolTableId, ref symbolRefSource, tagManager, ref communicationData);
                    break;
                case CursorTypes.ZRN:
                    OpenZRN(ref command, symbolTableId, ref symbolRefSource, tagManager, ref communicationData);
                    break;
                // PWM and RAMP also have cases in the data-type overload, where they open
                // TwoInputs. Here, with communication data, they open their own PWM and RAMP
                // dialogs.
                case CursorTypes.PWM:
                    OpenPWM(ref command, symbolTableId, ref symbolRefSource, tagManager, ref communicationData);
                    break;
                case CursorTypes.RAMP:
                    OpenRAMP(ref command, symbolTableId, ref symbolRefSource, tagManager, ref communicationData);
                    break;
                case CursorTypes.PIDST:
                    OpenPIDST(ref command, symbolTableId, ref symbolRefSource, tagManager, ref communicationData);
                    break;
                case CursorTypes.DLOG:
                    OpenDLOG(ref command, symbolTableId, ref symbolRefSource, tagManager, ref communicationData);
                    break;
                // Any other code throws NotImplementedException.
                default:
                    throw NotInProject("instruction " + command);
            }
        }

        private void OpenANST(ref int command, int symbolTableId, ref List<OperandStruct> symbolRefSource, ITagProvider tagManager, ref string[] communicationData)
        {
            using (ANSTMainDialog dialog = new ANSTMainDialog(tagManager, symbolTableId))
            {
                // A new ANST (no data yet) is loaded with a null first entry, which LoadSymbol takes for a new one: the controller's name and slots.
                dialog.LoadSymbol(symbolRefSource ?? new List<OperandStruct>(), communicationData != null && communicationData.Length > 0 ? communicationData : new string[1]);
                // A null operand list is replaced only for loading. The caller's ref stays null
                // unless the dialog hands back operands.
                ShowMacroInstructionDialog(dialog, handler => dialog.GetSymbolRef = handler, ref command, ref symbolRefSource, ref communicationData);
            }
        }

        private void OpenZRN(ref int command, int symbolTableId, ref List<OperandStruct> symbolRefSource, ITagProvider tagManager, ref string[] communicationData)
        {
            using (ZRNDialog dialog = new ZRNDialog(tagManager, symbolTableId))
            {
                // Without operands the dialog opens blank and the existing communication data is
                // not loaded either. That data stays with the caller unless the dialog hands back
                // new data.
                if (symbolRefSource != null && symbolRefSource.Count > 0)
                {
                    dialog.LoadSymbol(symbolRefSource, communicationData);
                }
                ShowMacroInstructionDialog(dialog, handler => dialog.GetSymbolRef = handler, ref command, ref symbolRefSource, ref communicationData);
            }
        }

        private void OpenPWM(ref int command, int symbolTableId, ref List<OperandStruct> symbolRefSource, ITagProvider tagManager, ref string[] communicationData)
        {
            using (PWMDialog dialog = new PWMDialog(tagManager, symbolTableId))
            {
                if (symbolRefSource != null && symbolRefSource.Count > 0)
                {
                    dialog.LoadSymbol(symbolRefSource, communicationData);
                }
                ShowMacroInstructionDialog(dialog, handler => dialog.GetSymbolRef = handler, ref command, ref symbolRefSource, ref communicationData);
            }
        }

        private void OpenRAMP(ref int command, int symbolTableId, ref List<OperandStruct> symbolRefSource, ITagProvider tagManager, ref string[] communicationData)
        {
            using (RAMPDialog dialog = new RAMPDialog(tagManager, symbolTableId))
            {
                if (symbolRefSource != null && symbolRefSource.Count > 0)
                {
                    dialog.LoadSymbol(symbolRefSource, communicationData);
                }
                ShowMacroInstructionDialog(dialog, handler => dialog.GetSymbolRef = handler, ref command, ref symbolRefSource, ref communicationData);
            }
        }

        /// <summary>
        /// PIDST: the dialog shows the element's devices S1..S3 (operands 1 to 3) and its 29
        /// settings; on OK they come back with the instruction code.
        /// </summary>
        private void OpenPIDST(ref int command, int symbolTableId, ref List<OperandStruct> symbolRefSource, ITagProvider tagManager, ref string[] communicationData)
        {
            // The FC4A controllers have their own PIDST dialog (three operation modes, no module type).
            if (GlobalFunctions.IsFC4A(GlobalFunctions.PLCType))
            {
                using (PIDSTDialogForFC4A dialog = new PIDSTDialogForFC4A(tagManager, symbolTableId))
                {
                    // More than three operands are required so that indexes 1 to 3 (S1 to S3) all
                    // exist. A shorter list opens the dialog without loading, and the
                    // communication data is then not loaded either.
                    if (symbolRefSource != null && symbolRefSource.Count > 3)
                    {
                        dialog.LoadSymbol(symbolRefSource, communicationData);
                    }
                    ShowMacroInstructionDialog(dialog, handler => dialog.GetSymbolRef = handler, ref command, ref symbolRefSource, ref communicationData);
                }
                return;
            }
            using (PIDSTDialog dialog = new PIDSTDialog(tagManager, symbolTableId))
            {
                // The other controllers' PIDST dialog uses the same load rule and the same
                // hand-back.
                if (symbolRefSource != null && symbolRefSource.Count > 3)
                {
                    dialog.LoadSymbol(symbolRefSource, communicationData);
                }
                ShowMacroInstructionDialog(dialog, handler => dialog.GetSymbolRef = handler, ref command, ref symbolRefSource, ref communicationData);
            }
        }

        /// <summary>
        /// DLOG: the dialog shows the element's folder, source, destination and logged devices and
        /// its option settings; on OK they come back with the instruction code.
        /// </summary>
        private void OpenDLOG(ref int command, int symbolTableId, ref List<OperandStruct> symbolRefSource, ITagProvider tagManager, ref string[] communicationData)
        {
            using (DLOGDialog dialog = new DLOGDialog(tagManager, symbolTableId, command))
            {
                // Loaded without a check, so a null list or null settings reach the dialog as they
                // are.
                dialog.LoadSymbol(symbolRefSource, communicationData);
                List<OperandStruct> operands = null;
                // settings starts as the given data, so a hand-back through the plain callback
                // keeps that data unchanged.
                string[] settings = communicationData;
                int code = command;
                // OK checks and hands back only when GetSymbolRef is set; with option settings the
                // result comes through GetSymbolRefMacroInstruction instead.
                dialog.GetSymbolRef = (list, id, dataType) => { operands = new List<OperandStruct>(list); code = id; };
                if (communicationData != null)
                {
                    dialog.GetSymbolRefMacroInstruction = (list, id, data) => { operands = new List<OperandStruct>(list); code = id; settings = data; };
                }
                dialog.ShowDialog();
                // operands is set only when one of the callbacks ran. A dialog closed without
                // handing anything back leaves all three ref arguments as given.
                if (operands != null)
                {
                    symbolRefSource = operands;
                    command = code;
                    communicationData = settings;
                }
            }
        }

        public void ShowTagEditor(int symbolTableId, ITagProvider tagManager) { throw NotInProject("tag editor"); }

        /// <summary>
        /// Opens the function area settings host of the settings' controller family on the given
        /// page; on OK the host writes the pages into functionAreaSettings, which is returned.
        /// </summary>
        public IFunctionAreaSettings ShowFASDialog(IFunctionAreaSettings functionAreaSettings, FASTab selectedTab, string pLCType, Hashtable modbusInfo,
            ref IRemoteHostList remoteHostList, bool isEmailEditorModified, ITagProvider tagManager, IProgramEditor program)
        {
            // The checks run in this order and the first match wins. The C10R2 and C16R2 brick
            // models must stay ahead of the general FC5A branch, or they would reach
            // RestFC5ADialog. For FT1A, the reference the method received is returned.
            if (functionAreaSettings is WindLDR.DataClasses.PLCs.FunctionAreaSettings.FAS_FT1A)
            {
                using (FT1ADialog dialog = new FT1ADialog(functionAreaSettings, selectedTab, modbusInfo, tagManager, program))
                {
                    dialog.ShowDialog();
                }
                return functionAreaSettings;
            }
            if (functionAreaSettings is WindLDR.DataClasses.PLCs.FunctionAreaSettings.FAS_FC4A)
            {
                // The FC4A host edits the Modbus list of port 2 (key 2) in place.
                if (!(modbusInfo[2] is List<ushort>))
                {
                    modbusInfo[2] = new List<ushort>();
                }
                using (FASFC4ADialog dialog = new FASFC4ADialog(functionAreaSettings, selectedTab, (List<ushort>)modbusInfo[2], tagManager))
                {
                    // Subscribed before ShowDialog, so a settings object passed through the event
                    // during the dialog replaces the one returned. If the event never fires, the
                    // given object is returned.
                    dialog.GetFC4AFASEvent += settings => functionAreaSettings = settings;
                    dialog.ShowDialog();
                }
                return functionAreaSettings;
            }
            // Only these two brick models use this host; other brick models fall through to the
            // next branch.
            if (functionAreaSettings is WindLDR.DataClasses.PLCs.FunctionAreaSettings.FAS_FC5A_Brick
                && (GlobalFunctions.PLCType == EnumPLCTypes.FC5A_C10R2 || GlobalFunctions.PLCType == EnumPLCTypes.FC5A_C16R2))
            {
                using (FC5AC10C16Dialog dialog = new FC5AC10C16Dialog(functionAreaSettings, selectedTab, modbusInfo, tagManager))
                {
                    dialog.ShowDialog();
                }
                return functionAreaSettings;
            }
            // The book models and FC5A-C24R2 (the brick model not handled above) share this host.
            if (functionAreaSettings is WindLDR.DataClasses.PLCs.FunctionAreaSettings.FAS_FC5A_Book
                || functionAreaSettings is WindLDR.DataClasses.PLCs.FunctionAreaSettings.FAS_FC5A_Brick)
            {
                using (RestFC5ADialog dialog = new RestFC5ADialog(functionAreaSettings, selectedTab, modbusInfo, ref remoteHostList, isEmailEditorModified, tagManager, program))
                {
                    // As with FC4A, the event can hand back a different settings object, which
                    // then becomes the result.
                    dialog.GetFC5ABookFASEvent += settings => functionAreaSettings = settings;
                    dialog.ShowDialog();
                }
                return functionAreaSettings;
            }
            if (functionAreaSettings is WindLDR.DataClasses.PLCs.FunctionAreaSettings.FAS_FTXJ_Base)
            {
                // Inside the FTXJ family, FT1J settings open FT1JDialog and every other kind opens
                // FT2ATouchDialog. Because of the declared variable type, FT1JDialog must convert
                // to FT2ATouchDialog.
                using (FT2ATouchDialog dialog = functionAreaSettings is WindLDR.DataClasses.PLCs.FunctionAreaSettings.FAS_FT1J
                    ? new FT1JDialog(functionAreaSettings, selectedTab, tagManager) : new FT2ATouchDialog(functionAreaSettings, selectedTab, tagManager))
                {
                    dialog.ShowDialog();
                }
                return functionAreaSettings;
            }
            // The repository has no pages for the HMI controllers' settings.
            if (functionAreaSettings is WindLDR.DataClasses.PLCs.FunctionAreaSettings.FAS_HGxG)
            {
                MessageBox.Show(WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("IDS_FAS_NOT_AVAILABLE",
                    "The function area settings of this PLC type cannot be edited here."), GlobalFunctions.GetMessageBoxTitle());
                // Returned unchanged, so the caller keeps its settings after the message.
                return functionAreaSettings;
            }
            // A settings type that matches none of the branches above and is not FC6A throws
            // NotImplementedException.
            if (!(functionAreaSettings is WindLDR.DataClasses.PLCs.FunctionAreaSettings.FAS_FC6A))
            {
                throw NotInProject("function area settings host for this PLC family");
            }
            // The settings of the FC6A's HMI module: its LCD, network, e-mail, connection and web
            // server pages.
            if (selectedTab == FASTab.HMIModuleConfiguration || selectedTab == FASTab.HMI_MODURICA_CONNECTION_SETTINGS_TAB || selectedTab == FASTab.HMI_MODURICA_EMAIL_SETTINGS_TAB
                || selectedTab == FASTab.HMI_MODURICA_LCD_SETTINGS_TAB || selectedTab == FASTab.HMI_MODURICA_NETWORK_SETTINGS_TAB)
            {
                // Any of the five HMI pages routes to the HMI module host, which can replace the
                // settings through its event. Every other FC6A page opens FC6ADialog below, and
                // the reference received is returned.
                using (HMIModuleDialog dialog = new HMIModuleDialog(functionAreaSettings, selectedTab, modbusInfo, ref remoteHostList, tagManager, program, isEmailEditorModified))
                {
                    dialog.GetFC6AFASEvent += settings => functionAreaSettings = settings;
                    dialog.ShowDialog();
                }
                return functionAreaSettings;
            }
            using (FC6ADialog dialog = new FC6ADialog(functionAreaSettings, selectedTab, modbusInfo, ref remoteHostList, tagManager, program, isEmailEditorModified))
            {
                dialog.ShowDialog();
            }
            return functionAreaSettings;
        }

        public void ShowMonitorInstructionDialog(object ownerWindow, IMonitorSimulationManager monitorSimulationMgr,
                IRungElement rungElement, ISymbolTable symbolTable)
        { throw NotInProject("monitor instruction"); }

        public void ShowCommunicationErrorDialog(object ownerWindow) { throw NotInProject("communication error"); }
        public DialogResult ShowTextObjectDialog(Point location, ref string text, object mainForm) { throw NotInProject("text object"); }
        public string ShowProjectRecoveryDialog(object ownerWindow, System.Collections.ArrayList fileList) { throw NotInProject("project recovery"); }
        public void ShowSimulationSettingsDialog(int noOfComPorts, IMonitorSimulationManager monitorSimulationManager) { throw NotInProject("simulation settings"); }
        public bool ShowFormUploadProgram(ref List<IOperandDataBackup> lstOperandDataBackup) { throw NotInProject("upload (operand backup hand-back)"); }
        public bool ShowOperandDataListDialog(IProgramEditor ladder, bool fromDownload, ISymbolTable symbolTable)
        {
            // The manager gives itself to the dialog as Opener; the result is true only for OK.
            using (OperandDataListDialog dialog = new OperandDataListDialog(ladder, fromDownload, symbolTable) { Opener = this })
            {
                return dialog.ShowDialog() == DialogResult.OK;
            }
        }
        public void ShowSerialPortMonitorDialog(object ownerWindow, IMonitorSimulationManager monitorSimulationMgr) { throw NotInProject("serial port monitor"); }
        public int SelectCoilFromDialog(char keyChar) { throw NotInProject("select coil"); }
        public bool ShowEditBookmarkDialog(object mainForm, IProgram program) { throw NotInProject("bookmark"); }
        public bool ShowEditBookmarkDialog(object mainForm, IProgram program, ref int bookmarkIndex, ref string comment, bool isSet, bool isEdit) { throw NotInProject("bookmark"); }
        public void SetSelectedRungElementOperands(IProgram ladder) { throw NotInProject("find/replace"); }
        public bool ShowConfigureASInterfaceMasterDialog(IMonitorSimulationManager monitorSimulationManager) { throw NotInProject("AS-Interface master"); }
        public bool ShowMonitorASInterfaceSlavesDialog(object ownerWindow, IMonitorSimulationManager monitorSimulationManager) { throw NotInProject("AS-Interface slaves"); }
        public void ShowDialUpDialog(object owner) { throw NotInProject("dial-up"); }
        public DialogResult ShowOnlineEditCautionDialog(object ownerWindow, int cautionCode, ref bool isOptionChecked) { throw NotInProject("online edit caution"); }
        public OnlineEditConfirmationReply ShowOnlineEditConfirmationDialog(object ownerWindow, OnlineEditModificationType dialogType) { throw NotInProject("online edit confirmation"); }
        public bool ShowProtectErrorDialog(object ownerWindow, IConnection connection, IProtocol protocol, IPlc plc, ProtectionRemovalMode mode)
        {
            // Same flow as the password overload: Owner is set only when the window is a Form, and
            // the result comes from InvokeDialog.
            using (ProtectErrorDialog dialog = new ProtectErrorDialog(connection, protocol, plc, mode))
            {
                dialog.Owner = ownerWindow as Form;
                return dialog.InvokeDialog() == DialogResult.OK;
            }
        }
        public void ShowIncrementalPasteDialog(ref bool okStatus, ref int incrementValue)
        {
            using (IncrementalPasteDialog dialog = new IncrementalPasteDialog(incrementValue))
            {
                // Example: called with 1, the user enters 5 and presses OK, so okStatus is true
                // and incrementValue is 5. On Cancel, okStatus is false and incrementValue stays
                // 1.
                okStatus = dialog.ShowDialog() == DialogResult.OK;
                incrementValue = okStatus ? dialog.IncrementValue : incrementValue;
            }
        }
        public void ShowCommunicationMonitor(object ownerWindow, IMonitorSimulationManager monitorSimulationManager, IProtocol protocol, ILadder ladder, bool checkProgram) { throw NotInProject("communication monitor"); }
        public void ShowPulseMonitor(object ownerWindow, IMonitorSimulationManager monitorSimulationManager, IProtocol protocol) { throw NotInProject("pulse monitor"); }
        public bool ShowRungCommentDialog(IProgram program, object ownerForm, int rungIndex) { throw NotInProject("rung comment"); }
        public void ShowMemoryCartridgeUploadDialog(IProgramEditor programEditor, ISymbolTable symbolTable) { throw NotInProject("memory cartridge upload"); }
        public bool ShowCreateFolderInCustomHTMLDailog(Form mainForm, string dirPath, ref string name, bool isDialogForRename) { throw NotInProject("custom HTML folder"); }
        public void ShowPLCFactoryResetDialog() { throw NotInProject("PLC factory reset"); }

        /// <summary>
        /// Shows the dialog of a macro instruction; when it hands back its operands (OK), they,
        /// the instruction code and the settings replace those given.
        /// </summary>
        private static void ShowMacroInstructionDialog(Form dialog, Action<getSymbolRefMacroInstruction> setGetSymbolRef,
            ref int command, ref List<OperandStruct> symbolRefSource, ref string[] communicationData)
        {
            // operands stays null unless the dialog calls the callback. This null check, not the
            // DialogResult, decides whether anything is handed back.
            List<OperandStruct> operands = null;
            string[] settings = communicationData;
            int code = command;
            // The callback copies the list, so later changes to the dialog's own list do not reach
            // the caller's result.
            setGetSymbolRef((list, id, data) => { operands = new List<OperandStruct>(list); code = id; settings = data; });
            dialog.ShowDialog();
            // All three values are replaced together. settings is the data the callback passed,
            // which may differ from what was given.
            if (operands != null)
            {
                symbolRefSource = operands;
                command = code;
                communicationData = settings;
            }
        }

        /// <summary>
        /// Shows an instruction dialog whose settings travel as a configuration object; on OK its
        /// operands and the configuration it gives back replace those given.
        /// </summary>
        private static void ShowConfigurationInstructionDialog(Form dialog, Action<getSymbolReferences> setGetSymbolRef,
            Func<IRungElementConfiguration> configuration, ref List<OperandStruct> symbolRefSource, ref IRungElementConfiguration rungElementConfigurationData)
        {
            // Unlike the other helpers, this one requires both OK and a callback; a callback
            // followed by Cancel changes nothing.
            List<OperandStruct> operands = null;
            // Only operands are captured. The instruction code and data type the dialog passes are
            // ignored, and the configuration is read separately.
            setGetSymbolRef((list, id, dataType) => { operands = new List<OperandStruct>(list); });
            if (dialog.ShowDialog() == DialogResult.OK && operands != null)
            {
                symbolRefSource = operands;
                // Read through the getter after ShowDialog returns. The callers run this inside
                // their using block, so the dialog is not yet disposed.
                rungElementConfigurationData = configuration();
            }
        }

        /// <summary>
        /// Shows an instruction dialog; when it hands back its operands (OK), they, the instruction
        /// code and the data type replace those given.
        /// </summary>
        private static void ShowDataTypeInstructionDialog(Form dialog, Action<getSymbolReferences> setGetSymbolRef,
            ref int command, ref List<OperandStruct> symbolRefSource, ref EnumDataTypes dataType)
        {
            List<OperandStruct> operands = null;
            int code = command;
            // Each value starts as the caller's, so if the dialog never calls back, all three stay
            // as given.
            EnumDataTypes type = dataType;
            setGetSymbolRef((list, id, dt) => { operands = new List<OperandStruct>(list); code = id; type = dt; });
            // The DialogResult is not checked; a callback that ran is enough for the hand-back
            // below.
            dialog.ShowDialog();
            if (operands != null)
            {
                symbolRefSource = operands;
                command = code;
                dataType = type;
            }
        }

        /// <summary>
        /// Shows an instruction dialog; when it hands back its operands (OK), they and the
        /// instruction code replace those given.
        /// </summary>
        private static void ShowOperandInstructionDialog(Form dialog, Action<getSymbolRef> setGetSymbolRef,
            ref int command, ref List<OperandStruct> symbolRefSource)
        {
            List<OperandStruct> operands = null;
            int code = command;
            // This variant is for dialogs whose callback passes only operands and code; the list
            // is copied as in the other helpers.
            setGetSymbolRef((list, id) => { operands = new List<OperandStruct>(list); code = id; });
            dialog.ShowDialog();
            if (operands != null)
            {
                symbolRefSource = operands;
                command = code;
            }
        }

        /// <summary>
        /// The error for a dialog whose class is not in the project yet.
        /// </summary>
        private static NotImplementedException NotInProject(string dialog)
        {
            return new NotImplementedException("The " + dialog + " dialog is not in the project yet.");
        }

        #endregion
    }
}
