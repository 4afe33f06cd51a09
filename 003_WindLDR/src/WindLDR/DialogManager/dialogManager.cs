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
        private const int CustomizeTab = 2;
        private const int LadderPreferencesTab = 4;
        private const int FBDPreferencesTab = 5;

        /// <summary>
        /// The program's configuration manager (PLC data, tag ranges) for the dialogs that need it.
        /// </summary>
        public static WindLDR.ConfigurationManagement.ConfigurationManager GlobalConfigurationManager
        {
            get { return WindLDR.ConfigurationManagement.ConfigurationManager.Instance; }
        }

        private int bookMarkIndex;
        private string bookMarkComment = string.Empty;

        #region Callbacks set by the main window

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
            return GetTotalCommentSize(ladder);
        }

        /// <summary>
        /// Total size in bytes of the comments the FBD program downloads: the sizes of the comment
        /// kinds whose download setting is on.
        /// </summary>
        public int GetTotalCommentSizeForFBD(IProgramEditor circuitDiagram, ISymbolTable symbolTable)
        {
            return GetTotalCommentSize(circuitDiagram);
        }

        private static int GetTotalCommentSize(IProgramEditor program)
        {
            int total = 0;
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
            bool shown = false;
            OpenExDataRegisterSettings(ladder, ref shown);
            if (!shown)
            {
                throw NotInProject("expansion data register settings");
            }
        }

        partial void OpenExDataRegisterSettings(IProgramEditor ladder, ref bool shown);

        public void ShowLadderPreferences(bool selectCustomizeTab, ILadder ladder, TALVINIAApplications invoker)
        {
            ShowOptions(selectCustomizeTab ? CustomizeTab : LadderPreferencesTab, ladder, invoker);
        }

        public void ShowFBDPreferences(bool selectCustomizeTab, ILadder ladder, TALVINIAApplications invoker)
        {
            ShowOptions(selectCustomizeTab ? CustomizeTab : FBDPreferencesTab, ladder, invoker);
        }

        public void ShowWindLDROptionsDialog(bool selectCustomizeTab, ILadder ladder, TALVINIAApplications invoker)
        {
            ShowOptions(selectCustomizeTab ? CustomizeTab : GeneralTab, ladder, invoker);
        }

        public void ShowLadderFont(ILadder ladder)
        {
            // The ladder font is set on the ladder preferences page of the options dialog.
            ShowOptions(LadderPreferencesTab, ladder, TALVINIAApplications.WindLDR);
        }

        /// <summary>
        /// Opens the options dialog on the given page; it writes the choices to WINDLDR.ini.
        /// </summary>
        private void ShowOptions(int tabIndex, ILadder ladder, TALVINIAApplications invoker)
        {
            bool shown = false;
            OpenOptions(tabIndex, ladder, invoker, ref shown);
            if (!shown)
            {
                throw NotInProject("options");
            }
        }

        partial void OpenOptions(int tabIndex, ILadder ladder, TALVINIAApplications invoker, ref bool shown);

        public void ShowCommunicationSettingsDialog()
        {
            bool shown = false;
            OpenCommunicationSettings(ref shown);
            if (!shown)
            {
                throw NotInProject("communication settings");
            }
        }

        partial void OpenCommunicationSettings(ref bool shown);

        public void ShowRemoteIOSlaveConfiguration(string filename)
        {
            bool shown = false;
            OpenRemoteIOSlave(filename, ref shown);
            if (!shown)
            {
                throw NotInProject("remote I/O slave configuration");
            }
        }

        partial void OpenRemoteIOSlave(string filename, ref bool shown);

        public void ShowBatchMonitor(object ownerWindow, IMonitorSimulationManager monitorSimulationManager)
        {
            bool shown = false;
            OpenBatchMonitor(ownerWindow, monitorSimulationManager, ref shown);
            if (!shown)
            {
                throw NotInProject("batch monitor");
            }
        }

        partial void OpenBatchMonitor(object ownerWindow, IMonitorSimulationManager monitorSimulationManager, ref bool shown);

        public void ShowPIDMonitor(object ownerWindow, IMonitorSimulationManager monitorSimulationManager, Dictionary<string[], IRungElement> pidInstructions, ITagProvider tagManager, IProgramEditor ladder)
        {
            bool shown = false;
            OpenPIDMonitor(ownerWindow, monitorSimulationManager, pidInstructions, tagManager, ladder, ref shown);
            if (!shown)
            {
                throw NotInProject("PID monitor");
            }
        }

        partial void OpenPIDMonitor(object ownerWindow, IMonitorSimulationManager monitorSimulationManager, Dictionary<string[], IRungElement> pidInstructions, ITagProvider tagManager, IProgramEditor ladder, ref bool shown);

        public bool ShowFormDownLoadProgram(IConnection connection, IProtocol protocol,
            GlobalFunctions.InformationWindow informationWindow, object ownerWindow, string a_sDownloadFileName, IProgramEditor programEditor,
            ISymbolTable symbolTable, DownloadDialogType dialogType, bool isAutoDownload)
        {
            bool shown = false;
            bool result = default(bool);
            OpenDownload(connection, protocol, informationWindow, ownerWindow, a_sDownloadFileName, programEditor, symbolTable, dialogType, isAutoDownload, ref shown, ref result);
            if (!shown)
            {
                throw NotInProject("download");
            }
            return result;
        }

        partial void OpenDownload(IConnection connection, IProtocol protocol,
            GlobalFunctions.InformationWindow informationWindow, object ownerWindow, string a_sDownloadFileName, IProgramEditor programEditor,
            ISymbolTable symbolTable, DownloadDialogType dialogType, bool isAutoDownload, ref bool shown, ref bool result);

        public void ShowFormDownLoadSystemProgram(object ownerWindow, IProgramEditor programEditor, bool isStandAlone)
        {
            bool shown = false;
            OpenDownloadSystemProgram(ownerWindow, programEditor, isStandAlone, ref shown);
            if (!shown)
            {
                throw NotInProject("system program download");
            }
        }

        partial void OpenDownloadSystemProgram(object ownerWindow, IProgramEditor programEditor, bool isStandAlone, ref bool shown);

        public DialogResult ShowOperandDataEditDialog(int index, IProgramEditor ladder, bool fromDownload, ISymbolTable symbolTable)
        {
            bool shown = false;
            DialogResult result = default(DialogResult);
            OpenOperandDataEdit(index, ladder, fromDownload, symbolTable, ref shown, ref result);
            if (!shown)
            {
                throw NotInProject("operand data edit");
            }
            return result;
        }

        partial void OpenOperandDataEdit(int index, IProgramEditor ladder, bool fromDownload, ISymbolTable symbolTable, ref bool shown, ref DialogResult result);

        public void ShowVerifyProgramDialog(object ownerWindow, IProgramEditor userProgramEditor)
        {
            bool shown = false;
            OpenVerify(ownerWindow, userProgramEditor, ref shown);
            if (!shown)
            {
                throw NotInProject("verify");
            }
        }

        partial void OpenVerify(object ownerWindow, IProgramEditor userProgramEditor, ref bool shown);

        public RunTimeDownloadResult ShowProgramPartWriteDialog(object ownerWindow, IConnection connection, IProtocol protocol, ILadder ladder,
            ISymbolTable symbolTable, string codeFile, PartWriteInformation downloadInfo,
            GlobalFunctions.InformationWindow refreshInformation)
        {
            bool shown = false;
            RunTimeDownloadResult result = default(RunTimeDownloadResult);
            OpenPartWrite(ownerWindow, connection, protocol, ladder, symbolTable, codeFile, downloadInfo, refreshInformation, ref shown, ref result);
            if (!shown)
            {
                throw NotInProject("program part write");
            }
            return result;
        }

        partial void OpenPartWrite(object ownerWindow, IConnection connection, IProtocol protocol, ILadder ladder,
            ISymbolTable symbolTable, string codeFile, PartWriteInformation downloadInfo,
            GlobalFunctions.InformationWindow refreshInformation, ref bool shown, ref RunTimeDownloadResult result);

        public bool ShowCancelTestDialog(object ownerWindow, IProtocol protocol)
        {
            bool shown = false;
            bool result = default(bool);
            OpenTestCancel(ownerWindow, protocol, ref shown, ref result);
            if (!shown)
            {
                throw NotInProject("test cancel");
            }
            return result;
        }

        partial void OpenTestCancel(object ownerWindow, IProtocol protocol, ref bool shown, ref bool result);

        public DialogResult ShowOperandInputDialog(ILadder ladder, IRungElement rungElement, OperandStruct operand,
            Point dialogLocation, ITagProvider tagManager, int symbolTableID, char key, IStack currentUndoStack)
        {
            bool shown = false;
            DialogResult result = default(DialogResult);
            OpenOperandInput(ladder, rungElement, operand, dialogLocation, tagManager, symbolTableID, key, currentUndoStack, ref shown, ref result);
            if (!shown)
            {
                throw NotInProject("operand input");
            }
            return result;
        }

        partial void OpenOperandInput(ILadder ladder, IRungElement rungElement, OperandStruct operand,
            Point dialogLocation, ITagProvider tagManager, int symbolTableID, char key, IStack currentUndoStack, ref bool shown, ref DialogResult result);

        public bool ShowPrintSettingsDialog(ILadder ladder)
        {
            bool shown = false;
            bool result = default(bool);
            OpenPrintSettings(ladder, ref shown, ref result);
            if (!shown)
            {
                throw NotInProject("print settings");
            }
            return result;
        }

        partial void OpenPrintSettings(ILadder ladder, ref bool shown, ref bool result);

        public bool ShowTagNamePrintSettingsDialog(IProgramEditor program)
        {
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
            bool shown = false;
            bool result = default(bool);
            OpenPrintSettingsFBD(circuitDiagram, ref shown, ref result);
            if (!shown)
            {
                throw NotInProject("FBD print settings");
            }
            return result;
        }

        partial void OpenPrintSettingsFBD(IProgramEditor circuitDiagram, ref bool shown, ref bool result);

        public ZoomSetting ShowZoomDialog(IProgramEditor editorProgram, object ownerForm, Rectangle editorTabPageRectangle, bool isZoomModConfEditor)
        {
            ZoomDialog.ZOOM_KIND kind = isZoomModConfEditor ? ZoomDialog.ZOOM_KIND.MODULE_CONFIGURATION_EDITOR : ZoomDialog.ZOOM_KIND.OTHER;
            using (ZoomDialog dialog = new ZoomDialog(editorProgram, editorTabPageRectangle, kind))
            {
                dialog.ShowDialog(ownerForm as IWin32Window);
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
            bool shown = false;
            bool result = default(bool);
            OpenEditSubroutine(mainForm, ladder, ref subroutineNo, ref name, isDialogForRename, ref isProtected, ref password, ref shown, ref result);
            if (!shown)
            {
                throw NotInProject("subroutine name");
            }
            return result;
        }

        partial void OpenEditSubroutine(Form mainForm, ILadder ladder, ref int subroutineNo, ref string name, bool isDialogForRename, ref bool isProtected, ref string password, ref bool shown, ref bool result);

        public bool ShowPLCProgramConfiguration(IProgramEditor iProgramEditor, ISymbolTable iSymbolTable)
        {
            bool shown = false;
            bool result = default(bool);
            OpenPLCProgramConfiguration(iProgramEditor, iSymbolTable, ref shown, ref result);
            if (!shown)
            {
                throw NotInProject("PLC program configuration");
            }
            return result;
        }

        partial void OpenPLCProgramConfiguration(IProgramEditor iProgramEditor, ISymbolTable iSymbolTable, ref bool shown, ref bool result);

        public bool ShowSDMemoryCardConfigurationDialog(IProgramEditor iProgramEditor, ISymbolTable iSymbolTable, ITagProvider tagManager, Func<bool> verify = null)
        {
            bool shown = false;
            bool result = default(bool);
            OpenSDMemoryCard(iProgramEditor, iSymbolTable, tagManager, verify, ref shown, ref result);
            if (!shown)
            {
                throw NotInProject("SD memory card configuration");
            }
            return result;
        }

        partial void OpenSDMemoryCard(IProgramEditor iProgramEditor, ISymbolTable iSymbolTable, ITagProvider tagManager, Func<bool> verify, ref bool shown, ref bool result);

        #endregion

        #region Dialogs not in the project yet

        public string ShowPLCList(bool isPartProtected) { throw NotInProject("PLC list"); }

        public void ShowInstructionDialog(ref int command, int symbolTableId, ref List<OperandStruct> symbolRefSource, ITagProvider tagManager,
                ref IRungElementConfiguration rungElementConfigurationData, int selectedTabIndex, IProgramEditor ladder)
        {
            // Instructions whose settings travel as a configuration object besides their operands.
            bool shown = false;
            switch (command)
            {
                case CursorTypes.PIDTOUCH:
                    OpenPIDTouch(ref command, symbolTableId, ref symbolRefSource, tagManager, ref rungElementConfigurationData, ladder, ref shown);
                    break;
                case CursorTypes.PIDA:
                    OpenPIDA(ref command, symbolTableId, ref symbolRefSource, tagManager, ref rungElementConfigurationData, ladder, ref shown);
                    break;
                case CursorTypes.ARAMP:
                    OpenARAMP(ref command, symbolTableId, ref symbolRefSource, tagManager, ref rungElementConfigurationData, selectedTabIndex, ref shown);
                    break;
                case CursorTypes.PIDD:
                    OpenPIDD(ref command, symbolTableId, ref symbolRefSource, tagManager, ref rungElementConfigurationData, ladder, ref shown);
                    break;
            }
            if (!shown)
            {
                throw NotInProject("instruction " + command);
            }
        }

        partial void OpenPIDTouch(ref int command, int symbolTableId, ref List<OperandStruct> symbolRefSource, ITagProvider tagManager,
            ref IRungElementConfiguration rungElementConfigurationData, IProgramEditor ladder, ref bool shown);
        partial void OpenARAMP(ref int command, int symbolTableId, ref List<OperandStruct> symbolRefSource, ITagProvider tagManager,
            ref IRungElementConfiguration rungElementConfigurationData, int selectedTabIndex, ref bool shown);
        partial void OpenPIDA(ref int command, int symbolTableId, ref List<OperandStruct> symbolRefSource, ITagProvider tagManager,
            ref IRungElementConfiguration rungElementConfigurationData, IProgramEditor ladder, ref bool shown);
        partial void OpenPIDD(ref int command, int symbolTableId, ref List<OperandStruct> symbolRefSource, ITagProvider tagManager,
            ref IRungElementConfiguration rungElementConfigurationData, IProgramEditor ladder, ref bool shown);

        public void SymbolRef(List<OperandStruct> SymbolRef, int instructionId) { throw NotInProject("instruction (command to dialog map)"); }

        public void ShowInstructionDialog(ref int command, int symbolTableId, ref List<OperandStruct> symbolRefSource, ITagProvider tagManager,
            ref EnumDataTypes dataType, IProgram currentProgram, ILadder ladder, params int[] settingTab)
        {
            // Each opener sets shown when its dialog is in the build; the operands, the instruction
            // chosen in the dialog and its data type come back through the ref arguments on OK.
            bool shown = false;
            switch (command)
            {
                case CursorTypes.ENCO:
                case CursorTypes.DECO:
                    OpenEncode(ref command, symbolTableId, ref symbolRefSource, tagManager, ref dataType, ref shown);
                    break;
                case CursorTypes.SFTL:
                case CursorTypes.SFTR:
                case CursorTypes.ROTL:
                case CursorTypes.ROTR:
                case CursorTypes.ROTLC:
                case CursorTypes.ROTRC:
                case CursorTypes.BCDLS:
                    OpenBitShiftRotate(ref command, symbolTableId, ref symbolRefSource, tagManager, ref dataType, ref shown);
                    break;
                case CursorTypes.XYFS:
                    OpenXYFS(ref command, symbolTableId, ref symbolRefSource, tagManager, ref dataType, ref shown);
                    break;
                case CursorTypes.HSCRF:
                case CursorTypes.FRQRF:
                    OpenHSCRF(ref command, symbolTableId, ref symbolRefSource, tagManager, ref shown);
                    break;
                case CursorTypes.DLOG:
                    string[] noOptions = null;
                    OpenDLOG(ref command, symbolTableId, ref symbolRefSource, tagManager, ref noOptions, ref shown);
                    break;
                case CursorTypes.EI:
                case CursorTypes.DI:
                    OpenEIDI(ref command, symbolTableId, ref symbolRefSource, tagManager, ref shown);
                    break;
                case CursorTypes.CMACRO:
                    OpenCommunicationMacro(ref command, symbolTableId, ref symbolRefSource, tagManager, ref dataType, ref shown);
                    break;
                case CursorTypes.UMACRO:
                    OpenUmacro(ref command, symbolTableId, ref symbolRefSource, tagManager, ref dataType, ladder, ref shown);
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
                    OpenTwoInputs(ref command, symbolTableId, ref symbolRefSource, tagManager, ref dataType, currentProgram, ref shown);
                    break;
            }
            if (!shown)
            {
                throw NotInProject("instruction " + command);
            }
        }

        partial void OpenEncode(ref int command, int symbolTableId, ref List<OperandStruct> symbolRefSource, ITagProvider tagManager, ref EnumDataTypes dataType, ref bool shown);
        partial void OpenBitShiftRotate(ref int command, int symbolTableId, ref List<OperandStruct> symbolRefSource, ITagProvider tagManager, ref EnumDataTypes dataType, ref bool shown);
        partial void OpenXYFS(ref int command, int symbolTableId, ref List<OperandStruct> symbolRefSource, ITagProvider tagManager, ref EnumDataTypes dataType, ref bool shown);
        partial void OpenHSCRF(ref int command, int symbolTableId, ref List<OperandStruct> symbolRefSource, ITagProvider tagManager, ref bool shown);
        partial void OpenEIDI(ref int command, int symbolTableId, ref List<OperandStruct> symbolRefSource, ITagProvider tagManager, ref bool shown);
        partial void OpenCommunicationMacro(ref int command, int symbolTableId, ref List<OperandStruct> symbolRefSource, ITagProvider tagManager, ref EnumDataTypes dataType, ref bool shown);
        partial void OpenUmacro(ref int command, int symbolTableId, ref List<OperandStruct> symbolRefSource, ITagProvider tagManager, ref EnumDataTypes dataType, ILadder ladder, ref bool shown);
        partial void OpenTwoInputs(ref int command, int symbolTableId, ref List<OperandStruct> symbolRefSource, ITagProvider tagManager, ref EnumDataTypes dataType, IProgram currentProgram, ref bool shown);

        /// <summary>
        /// The instruction type buttons an instruction dialog offers, numbered from 1 as its
        /// SetInstructionType expects: one per instruction of the group, titled with the
        /// instruction's name and tagged with its code, the one being edited checked; the
        /// dialog's remaining buttons are hidden.
        /// </summary>
        private static RadioButton[] InstructionTypeButtons(int command, int buttonCount, params int[] group)
        {
            RadioButton[] buttons = new RadioButton[buttonCount];
            for (int i = 0; i < buttonCount; i++)
            {
                int code = i < group.Length ? group[i] : 0;
                buttons[i] = new RadioButton
                {
                    Name = (i + 1).ToString(),
                    Text = InstructionName(code),
                    Tag = i < group.Length ? code.ToString() : string.Empty,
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
            if (code == 0)
            {
                return string.Empty;
            }
            ArrayList names = GlobalConfigurationManager.GetInstructionName(code);
            if (names != null && names.Count > 0)
            {
                return names[0].ToString();
            }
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
            return DelegateShowScriptManagerDialog(ShowInstructionDialog);
        }

        public void ShowInstructionDialog(ref int command, int symbolTableId, ref List<OperandStruct> symbolRefSource, ITagProvider tagManager,
            ref EnumDataTypes dataType, ref string[] communicationData, IProgramEditor currentProgram, params int[] settingTab)
        {
            // Instructions whose settings travel as communication data besides their operands.
            bool shown = false;
            switch (command)
            {
                case CursorTypes.ANST:
                    OpenANST(ref command, symbolTableId, ref symbolRefSource, tagManager, ref communicationData, ref shown);
                    break;
                case CursorTypes.ZRN:
                    OpenZRN(ref command, symbolTableId, ref symbolRefSource, tagManager, ref communicationData, ref shown);
                    break;
                case CursorTypes.PWM:
                    OpenPWM(ref command, symbolTableId, ref symbolRefSource, tagManager, ref communicationData, ref shown);
                    break;
                case CursorTypes.RAMP:
                    OpenRAMP(ref command, symbolTableId, ref symbolRefSource, tagManager, ref communicationData, ref shown);
                    break;
                case CursorTypes.PIDST:
                    OpenPIDST(ref command, symbolTableId, ref symbolRefSource, tagManager, ref communicationData, ref shown);
                    break;
                case CursorTypes.DLOG:
                    OpenDLOG(ref command, symbolTableId, ref symbolRefSource, tagManager, ref communicationData, ref shown);
                    break;
            }
            if (!shown)
            {
                throw NotInProject("instruction " + command);
            }
        }

        partial void OpenANST(ref int command, int symbolTableId, ref List<OperandStruct> symbolRefSource, ITagProvider tagManager, ref string[] communicationData, ref bool shown);
        partial void OpenZRN(ref int command, int symbolTableId, ref List<OperandStruct> symbolRefSource, ITagProvider tagManager, ref string[] communicationData, ref bool shown);
        partial void OpenPWM(ref int command, int symbolTableId, ref List<OperandStruct> symbolRefSource, ITagProvider tagManager, ref string[] communicationData, ref bool shown);
        partial void OpenRAMP(ref int command, int symbolTableId, ref List<OperandStruct> symbolRefSource, ITagProvider tagManager, ref string[] communicationData, ref bool shown);
        partial void OpenPIDST(ref int command, int symbolTableId, ref List<OperandStruct> symbolRefSource, ITagProvider tagManager, ref string[] communicationData, ref bool shown);
        partial void OpenDLOG(ref int command, int symbolTableId, ref List<OperandStruct> symbolRefSource, ITagProvider tagManager, ref string[] communicationData, ref bool shown);

        public void ShowTagEditor(int symbolTableId, ITagProvider tagManager) { throw NotInProject("tag editor"); }

        /// <summary>
        /// Opens the function area settings host of the settings' controller family on the given
        /// page; on OK the host writes the pages into functionAreaSettings, which is returned.
        /// </summary>
        public IFunctionAreaSettings ShowFASDialog(IFunctionAreaSettings functionAreaSettings, FASTab selectedTab, string pLCType, Hashtable modbusInfo,
            ref IRemoteHostList remoteHostList, bool isEmailEditorModified, ITagProvider tagManager, IProgramEditor program)
        {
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
                    dialog.GetFC4AFASEvent += settings => functionAreaSettings = settings;
                    dialog.ShowDialog();
                }
                return functionAreaSettings;
            }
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
                    dialog.GetFC5ABookFASEvent += settings => functionAreaSettings = settings;
                    dialog.ShowDialog();
                }
                return functionAreaSettings;
            }
            if (!(functionAreaSettings is WindLDR.DataClasses.PLCs.FunctionAreaSettings.FAS_FC6A))
            {
                throw NotInProject("function area settings host for this PLC family");
            }
            // The settings of the FC6A's HMI module: its LCD, network, e-mail, connection and web
            // server pages.
            if (selectedTab == FASTab.HMIModuleConfiguration || selectedTab == FASTab.HMI_MODURICA_CONNECTION_SETTINGS_TAB || selectedTab == FASTab.HMI_MODURICA_EMAIL_SETTINGS_TAB
                || selectedTab == FASTab.HMI_MODURICA_LCD_SETTINGS_TAB || selectedTab == FASTab.HMI_MODURICA_NETWORK_SETTINGS_TAB)
            {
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
        public void ShowPLCStatusDialog(object mainForm, EnumEditorMode enumEditorMode, IMonitorSimulationManager monitorSimulationManager) { throw NotInProject("PLC status"); }
        public void ShowUserProgramExecutionErrorHistoryDialog(object ownerWindow, IPlc plc, IMonitorSimulationManager monitorSimulationManager) { throw NotInProject("execution error history"); }
        public void ShowOnlineCustomMonitorDialog(object mainForm, IMonitorSimulationManager monitorSimulationManager, ISymbolTable symbolTable, string customFileName, object customMonitorData, List<string> availableFileName, ITagProvider tagManager) { throw NotInProject("custom monitor"); }
        public void ShowForceIODialog(object ownerWindow, IMonitorSimulationManager monitorSimulationManager, DelShowCrossReferenceThruForceIO delShowCrossReferenceThruForceIO, ITagProvider tagmanager) { throw NotInProject("force I/O"); }
        public string ShowProjectRecoveryDialog(object ownerWindow, System.Collections.ArrayList fileList) { throw NotInProject("project recovery"); }
        public void ShowSimulationSettingsDialog(int noOfComPorts, IMonitorSimulationManager monitorSimulationManager) { throw NotInProject("simulation settings"); }
        public bool ShowFormUploadProgram(ref List<IOperandDataBackup> lstOperandDataBackup) { throw NotInProject("upload (operand backup hand-back)"); }
        public bool ShowOperandDataListDialog(IProgramEditor ladder, bool fromDownload, ISymbolTable symbolTable)
        {
            using (OperandDataListDialog dialog = new OperandDataListDialog(ladder, fromDownload, symbolTable) { Opener = this })
            {
                return dialog.ShowDialog() == DialogResult.OK;
            }
        }
        public void ShowSerialPortMonitorDialog(object ownerWindow, IMonitorSimulationManager monitorSimulationMgr) { throw NotInProject("serial port monitor"); }
        public int SelectCoilFromDialog(char keyChar) { throw NotInProject("select coil"); }
        public string RenameCustomMonitorFile(List<string> availableCustomNames, string customName) { throw NotInProject("rename custom monitor"); }
        public bool ShowEditBookmarkDialog(object mainForm, IProgram program) { throw NotInProject("bookmark"); }
        public bool ShowEditBookmarkDialog(object mainForm, IProgram program, ref int bookmarkIndex, ref string comment, bool isSet, bool isEdit) { throw NotInProject("bookmark"); }
        public void SetSelectedRungElementOperands(IProgram ladder) { throw NotInProject("find/replace"); }
        public void ShowFindStringDialog(object ownerWindow, Search parameterSetting, string[] searchData, string selectedProgram, ISymbolTable symbolTable) { throw NotInProject("find"); }
        public int ShowRungLineJumpDialog(object ownerWindow, Dictionary<string, ITabInformation> tabInfoList, ref bool jumpLadderLine, ref string activeTabName) { throw NotInProject("rung jump"); }
        public bool SendInstructionSearchParameter(string selectedProgram, Search parameterSetting, string searchInstructionName,
                string allocationNumber, bool matchWholeInstrcutionName)
        { throw NotInProject("find instruction"); }
        public void ShowFindInstructionDialog(object OwnerWindow, ITagProvider tagManager, Search parameterSetting, string searchInstructionName,
                string tagName, bool matchWholeInstruction, int symbolTableId, string selectedProgram)
        { throw NotInProject("find instruction"); }
        public bool ShowReplaceDialog(object ownerWindow, IProgram currentLadder, ITagProvider tagManager, bool showReplaceTab, int symbolTableID, IStack currentUndoStack) { throw NotInProject("replace"); }
        public bool ShowConfigureASInterfaceMasterDialog(IMonitorSimulationManager monitorSimulationManager) { throw NotInProject("AS-Interface master"); }
        public bool ShowMonitorASInterfaceSlavesDialog(object ownerWindow, IMonitorSimulationManager monitorSimulationManager) { throw NotInProject("AS-Interface slaves"); }
        public void ShowDialUpDialog(object owner) { throw NotInProject("dial-up"); }
        public DialogResult ShowOnlineEditCautionDialog(object ownerWindow, int cautionCode, ref bool isOptionChecked) { throw NotInProject("online edit caution"); }
        public OnlineEditConfirmationReply ShowOnlineEditConfirmationDialog(object ownerWindow, OnlineEditModificationType dialogType) { throw NotInProject("online edit confirmation"); }
        public bool ShowProtectErrorDialog(object ownerWindow, IConnection connection, IProtocol protocol, IPlc plc, ProtectionRemovalMode mode)
        {
            using (ProtectErrorDialog dialog = new ProtectErrorDialog(connection, protocol, plc, mode))
            {
                dialog.Owner = ownerWindow as Form;
                return dialog.InvokeDialog() == DialogResult.OK;
            }
        }
        public void ShowIncrementalPasteDialog(ref bool okStatus, ref int incrementValue) { throw NotInProject("incremental paste"); }
        public void ShowCommunicationMonitor(object ownerWindow, IMonitorSimulationManager monitorSimulationManager, IProtocol protocol, ILadder ladder, bool checkProgram) { throw NotInProject("communication monitor"); }
        public void ShowPulseMonitor(object ownerWindow, IMonitorSimulationManager monitorSimulationManager, IProtocol protocol) { throw NotInProject("pulse monitor"); }
        public bool ShowRungCommentDialog(IProgram program, object ownerForm, int rungIndex) { throw NotInProject("rung comment"); }
        public void ShowMemoryCartridgeUploadDialog(IProgramEditor programEditor, ISymbolTable symbolTable) { throw NotInProject("memory cartridge upload"); }
        public List<string> ShowImportSubroutineDialog(List<string> listOfSubroutine, ILadder ladder) { throw NotInProject("import subroutine"); }
        public bool ShowCreateFolderInCustomHTMLDailog(Form mainForm, string dirPath, ref string name, bool isDialogForRename) { throw NotInProject("custom HTML folder"); }
        public List<string> ShowImportUserDefineMacroDialog(List<string> listOfUserDefineMacro, ILadder ladder) { throw NotInProject("import user defined macro"); }
        public void ShowPLCFactoryResetDialog() { throw NotInProject("PLC factory reset"); }

        /// <summary>
        /// Shows the dialog of a macro instruction; when it hands back its operands (OK), they,
        /// the instruction code and the settings replace those given.
        /// </summary>
        private static void ShowMacroInstructionDialog(Form dialog, Action<getSymbolRefMacroInstruction> setGetSymbolRef,
            ref int command, ref List<OperandStruct> symbolRefSource, ref string[] communicationData)
        {
            List<OperandStruct> operands = null;
            string[] settings = communicationData;
            int code = command;
            setGetSymbolRef((list, id, data) => { operands = new List<OperandStruct>(list); code = id; settings = data; });
            dialog.ShowDialog();
            if (operands != null)
            {
                symbolRefSource = operands;
                command = code;
                communicationData = settings;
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
