using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using CommonInterfaces;
using WindLDR.CommonInterfaces.CommunicationManager;
using WindLDR.CommonInterfaces.MonitorSimulationManager;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Structures;

namespace WindLDR.CommonInterfaces.DialogManager
{
    /// <summary>
    /// Icon choices for message boxes. Stop is the default value because it is the first member.
    /// </summary>
    public enum MsgBoxIcon
    {
        /// <summary>
        /// Members are numbered by their order, so adding or reordering them changes the value of
        /// any member cast to int.
        /// </summary>
        Stop, Error, Information, Question, Warning, Exclamation
    }
    /// <summary>
    /// Button sets for message boxes. OK is the default value because it is the first member.
    /// </summary>
    public enum MsgBoxButtons
    {
        /// <summary>
        /// Keep the order unchanged if any code stores or compares these values as integers.
        /// </summary>
        OK, OKCancel, YesNo, YesNoCancel
    }

    /// <summary>
    /// Result of a message box. It adds None for no choice and YestoAll for a choice that applies
    /// to all remaining items.
    /// </summary>
    public enum MsgBoxResult
    {
        /// <summary>
        /// OK is the default value of an unassigned MsgBoxResult, not None, so code that checks for
        /// "no answer" must test None explicitly.
        /// </summary>
        OK, Cancel, Yes, No, None, YestoAll
    }

    /// <summary>
    /// A smaller set of button choices than MsgBoxButtons, with no YesNoCancel option.
    /// </summary>
    public enum MessageDialogButtons
    {
        /// <summary>
        /// OK is the default value because it is the first member.
        /// </summary>
        OK, OKCancel, YesNo
    }

    /// <summary>
    /// A smaller set of icons than MsgBoxIcon, with no Exclamation member.
    /// </summary>
    public enum MessageDialogIcon
    {
        /// <summary>
        /// Stop is the default value because it is the first member.
        /// </summary>
        Stop, Error, Information, Question, Warning
    }

    /// <summary>
    /// This delegate changes the focus to the selected coil, by getting active number.
    /// </summary>
    /// <param name="programID">ladder diagram id.</param>
    /// <param name="rungIndex">rung number.</param>
    /// <param name="rungElementPosition">position of the coil in the rung based on number of lines traversed.</param>
    public delegate void DelSelectCoil(int programID, int rungIndex, Point rungElementPosition);

    /// <summary>
    /// Set the modified flag of respective ladder program
    /// </summary>
    /// <param name="ladderDiagramID"></param>
    /// <param name="isModified"></param>
    public delegate void DelSetModifiedFlag(int ladderDiagramID, bool isModified);

    /// <summary>
    /// Moves to the next ladder program
    /// </summary>
    /// <param name="currentProgram"></param>
    public delegate void DelGetNextProgram(ref IProgram currentProgram);

    /// <summary>
    /// Delegate for selecting the next ladder program
    /// </summary>
    /// <param name="ladderDiagramID"></param>
    /// <returns></returns>
    public delegate IProgram DelShowTabPage(int ladderDiagramID);

    /// <summary>
    /// Search data for toolbox and menu option(only find function)
    /// </summary>       
    /// <returns>status</returns>
    public delegate bool DelSearchData(string selectedProgram, Search stringParameter, string searchData, ref int foundRungIndex);

    /// <summary>
    /// Searches for the specified string in program area
    /// </summary>
    /// <param name="selectedProgram">selected program</param>
    /// <param name="searchParameter">search parameter</param>
    /// <param name="searchInstructionName">search instruction name</param>
    /// <param name="tagName">tag name</param>
    /// <param name="matchWholeInstructionName">match case parameter</param>
    /// <returns>returns search result status</returns>
    public delegate bool DelSearchInstructionName(string selectedProgram, Search searchParameter, string searchInstructionName, string tagName, bool matchWholeInstructionName);

    /// <summary>
    /// For Rename Tag and Remove Tag (read and write search data).
    /// (For Get Data).
    /// </summary>
    /// <param name="selectedProgram">selected Program.</param>
    /// <param name="searchData">searchData.</param>
    public delegate void DelSetSearchData(string selectedProgram, string[] searchData, Search searchParameter);

    /// <summary>
    /// Cross reference the selected operand thru Force IO option
    /// </summary>
    /// <param name="operand">selected operand</param>
    public delegate void DelShowCrossReferenceThruForceIO(string operand);

    /// <summary>
    /// Shows the script manager dialog
    /// </summary>
    /// <param name="ShowScriptManagerDialog">show script manager dialog</param>
    /// <returns>count of scripts</returns>
    public delegate int DelShowScriptManagerDialog(int ShowScriptManagerDialog);

    /// <summary>
    /// Edit user defined macro dialog
    /// </summary>
    /// <param name="nowExternalMacroNo"></param>
    /// <param name="afterExternalMacroNo"></param>
    /// <returns></returns>
    public delegate bool DelegateEditUserDefinedMacroArgument(int nowExternalMacroNo, out int afterExternalMacroNo);

    /// <summary>
    /// This delegate is use to convert specific program code to mnemonics.
    /// </summary>
    /// <param name="ladder"></param>
    /// <returns></returns>
    public delegate bool DelLadderToMnemonics(ILadder ladder, ref string codeFileName, bool convertWithComments, bool updateLadderWithCommentSize, bool checkCmtFileSize = false);

    /// <summary>
    /// Set all program contacts as used
    /// </summary>
    /// <param name="symbolTable"></param>
    public delegate void DelSetAllContactAsUsed(ISymbolTable symbolTable);

    /// <summary>
    /// Inserts an automatic terminal
    /// </summary>
    /// <param name="operand">The operand</param>
    /// <param name="blockNumber">The block number</param>
    /// <param name="propertyNumer">The property number</param>
    public delegate void DelInsertAutoTerminal(string operand, string blockNumber, int propertyNumer);

    /// <summary>
    /// This delegate shows a common dialog to browse and select the save file name. Then it considers every ladder/fbd program in the project and converts to mnemonics and then save to the selected file.
    /// </summary>
    /// <param name="codeFileName">inputs the path to the file name where the mnemonics has to be saved and returns the selected file path to the out variable </param>
    /// <param name="convertWithComments"></param>
    /// <param name="updateLadderWithCommentSize"></param>
    /// <param name="showError">value to show error dialog box or not</param>
    /// <returns>returns true if selected or updated file path to save is valid</returns>
    public delegate bool DelCircuitToCodeFile(ref string codeFileName, bool convertWithComments, bool updateLadderWithCommentSize, bool showError);

    /// <summary>
    /// This delegate saves the program to the mnemonic path provided
    /// </summary>
    /// <param name="program"></param>
    /// <param name="convertWithComments"></param>
    /// <param name="fileName"></param>
    /// <returns></returns>
    public delegate bool DelSpecifiedCircuitToCodeFile(IProgramEditor program, bool convertWithComments, string fileName);

    /// <summary>
    /// send ia request to MPFS2 to convert .mpfs to .c, .h and .bin
    /// </summary>
    /// <param name="sourcePath"></param>
    /// <param name="destinationPath"></param>
    /// <returns></returns>
    public delegate bool DelExtractMPFS2BinFile(string sourcePath, string destinationPath);

    /// <summary>
    /// This delegate converts the scripts to mnemonics
    /// </summary>
    /// <param name="program"></param>
    /// <returns></returns>
    public delegate bool DelConvertScriptsToMnemonics(IProgramEditor program);

    /// <summary>
    /// Delegate that compare HTML file to raise a message 
    /// </summary>
    /// <returns></returns>
    public delegate bool DelCompareCustomHTML();

    /// <summary>
    /// For Sending Make Connection Response
    /// </summary>
    /// <param name="protocol"></param>
    /// <param name="showMessage"></param>
    /// <returns></returns>
    public delegate bool DelMakeConnectionWithPLC(ref IProtocol protocol, bool showMessage = true);

    /// <summary>
    /// Callback that passes custom monitor data to the custom monitor dialog. The data is typed as
    /// object, so the receiver must know its concrete type.
    /// </summary>
    public delegate void UpdateCustomMonitoringData(object customMonitorData);
    /// <summary>
    /// Callback that receives an operand string and starts a cross reference for it.
    /// </summary>
    public delegate void delGetCrossreferenceOperand(string operand);
    /// <summary>
    /// Callback with no arguments that asks the host to refresh the QAT details.
    /// </summary>
    public delegate void delUpdateQATDetails();
    /// <summary>
    /// Callback with no arguments that asks the host to redraw its screen.
    /// </summary>
    public delegate void delUpdateScreen();

    /// <summary>
    /// Defines methods and properties
    /// </summary>
    public interface IDialogManager
    {
        /// <summary>
        /// Shows Configure_PB_Settings_basicadv-PLC_Information_Dialog or PLC list dialog
        /// </summary>
        /// <param name="isPartProtected">bool variable which represent whether program is part protected or not</param>
        /// <returns></returns>
        string ShowPLCList(bool isPartProtected);

        /// <summary>
        /// Shows the dialog to edit the program data
        /// </summary>
        /// <param name="command">command</param>
        /// <param name="symbolTableId">symbol table id</param>
        /// <param name="symbolRefSource">symbol reference </param>
        /// <param name="tagManager">tag manager</param>
        /// <param name="rungElementConfigurationData">Configuration data</param>
        /// <param name="selectedTabIndex">selected tab index</param>
        void ShowInstructionDialog(ref int command, int symbolTableId, ref List<OperandStruct> symbolRefSource, ITagProvider tagManager,
                ref IRungElementConfiguration rungElementConfigurationData, int selectedTabIndex, IProgramEditor ladder);

        /// <summary>
        /// symbol ref of circuit
        /// </summary>
        /// <param name="SymbolRef"></param>
        /// <param name="instructionId"></param>
        void SymbolRef(List<OperandStruct> SymbolRef, int instructionId);

        /// <summary>
        /// Provide operands data, based upon selected operand value
        /// </summary>
        /// <param name="command">Command</param>
        /// <param name="symbolTableId">Symbol table id</param>
        /// <param name="symbolRefSource">Symbol reference source</param>
        /// <param name="tagManager">Tag manager</param>
        /// <param name="dataType">Data type</param>
        /// <param name="currentProgram">Program object</param>
        /// <param name="ladder">Ladder object</param>
        /// <param name="settingTab">setting tab index</param>
        void ShowInstructionDialog(ref int command, int symbolTableId, ref List<OperandStruct> symbolRefSource, ITagProvider tagManager,
            ref EnumDataTypes dataType, IProgram currentProgram, ILadder ladder, params int[] settingTab);

        /// <summary>
        /// Shows the script manager dialog
        /// </summary>
        /// <param name="ShowInstructionDialog">script manager dialog value</param>
        /// <returns>count of scripts</returns>
        int ShowScriptManagerDialog(int ShowInstructionDialog);

        /// <summary>
        /// provide communication data
        /// </summary>
        /// <param name="command">Command</param>
        /// <param name="symbolTableId">symbol table id</param>
        /// <param name="symbolRefSource">symbol reference</param>
        /// <param name="tagManager">Tag manager</param>
        /// <param name="dataType">data type</param>
        /// <param name="communicationData">Communication data</param>
        /// <param name="currentProgram">Program object</param>
        /// <param name="settingTab">setting tab index</param>
        void ShowInstructionDialog(ref int command, int symbolTableId, ref List<OperandStruct> symbolRefSource, ITagProvider tagManager,
            ref EnumDataTypes dataType, ref string[] communicationData, IProgramEditor currentProgram, params int[] settingTab);

        /// <summary>
        /// Provides dialog for Tag Editor
        /// </summary>
        void ShowTagEditor(int symbolTableId, ITagProvider tagManager);

        /// <summary>
        ///  Provides dialog for FAS
        /// </summary>
        /// <param name="functionAreaSettings">Function area settings</param>
        /// <param name="selectedTab">seleted tab</param>
        /// <param name="pLCType">plc type</param>
        /// <param name="modbusInfo">modbus information</param>
        /// <param name="remoteHostList">remote host list</param>
        /// <param name="isEmailEditorModified">bool indicates whether email editor modified or not</param>
        /// <param name="tagManager">tag manager</param>
        /// <returns>returns FAS</returns>
        IFunctionAreaSettings ShowFASDialog(IFunctionAreaSettings functionAreaSettings, FASTab selectedTab, string pLCType, Hashtable modbusInfo,
            ref IRemoteHostList remoteHostList, bool isEmailEditorModified, ITagProvider tagManager, IProgramEditor program);

        /// <summary>
        /// Shows the ex data register settings dialog
        /// </summary>
        /// <param name="ladder">Ladder object</param>
        void ShowExDataRegisterSettingsDialog(IProgramEditor ladder);

        /// <summary>
        /// Event to UpdateScreen
        /// </summary>
        delUpdateScreen UpdateScreen { get; set; }

        /// <summary>
        /// BookMarkIndex
        /// </summary>
        int BookMarkIndex { get; }

        /// <summary>
        /// BookMarkComment
        /// </summary>
        string BookMarkComment { get; }

        /// <summary>
        /// Shows the Ladder preferences dialog
        /// </summary>
        /// <param name="selectCustomizeTab">selecte customized tab</param> 
        /// <param name="ladder">Ladder object</param>
        /// <param name="invoker">ide applications</param>
        void ShowLadderPreferences(bool selectCustomizeTab, ILadder ladder, TALVINIAApplications invoker);

        /// <summary>
        /// Shows the monitor instruction dialog 
        /// </summary>
        ///<param name="ownerWindow">owner</param>
        /// <param name="monitorSimulationMgr">Monitor simulation manager</param>
        /// <param name="rungElement">current rung element</param>
        /// <param name="symbolTable">Symbol table object</param>
        void ShowMonitorInstructionDialog(object ownerWindow, IMonitorSimulationManager monitorSimulationMgr,
                IRungElement rungElement, ISymbolTable symbolTable);

        /// <summary>
        /// Shows the communication error dialog
        /// </summary>
        /// <param name="ownerWindow">Owner</param>
        void ShowCommunicationErrorDialog(object ownerWindow);

        /// <summary>
        /// Shows the communication setting dialog
        /// </summary>
        void ShowCommunicationSettingsDialog();

        /// <summary>
        ///Shows the ladder font
        /// </summary>
        /// <param name="ladder">Ladder object</param>
        void ShowLadderFont(ILadder ladder);

        /// <summary>
        /// Shows the remote IO slave configuration dialog
        /// </summary>
        /// <param name="filename"></param>
        void ShowRemoteIOSlaveConfiguration(string filename);

        /// <summary>
        /// Shows the test object test box
        /// </summary>
        /// <param name="location">location</param>
        /// <param name="text">text </param>
        /// <param name="mainForm">main form</param>
        /// <returns>Returns the text in the OK button event</returns>
        DialogResult ShowTextObjectDialog(Point location, ref string text, object mainForm);

        /// <summary>
        /// Shows the PLC status dialog
        /// </summary>
        /// <param name="mainForm">Main form</param>
        /// <param name="enumEditorMode">editor mode</param>
        /// <param name="monitorSimulationManager">Monitor simulation manager</param>
        void ShowPLCStatusDialog(object mainForm, EnumEditorMode enumEditorMode, IMonitorSimulationManager monitorSimulationManager);

        /// <summary>
        /// Shows the user program execution error history dialog
        /// </summary>
        /// <param name="ownerWindow">Owner</param>
        /// <param name="plc">PLC object</param>
        /// <param name="monitorSimulationManager">monitor simulation manager</param> 
        void ShowUserProgramExecutionErrorHistoryDialog(object ownerWindow, IPlc plc, IMonitorSimulationManager monitorSimulationManager);

        /// <summary>
        /// Shows the online custom monitor dialog
        /// </summary>
        /// <param name="mainForm">Main form</param>
        /// <param name="monitorSimulationManager">monitorSimulationManager</param>
        /// <param name="symbolTable">Symbol table</param>
        /// <param name="customFileName">Custom file name</param>
        /// <param name="customMonitorData">Custom monitor data</param>
        /// <param name="availableFileName">Available file name names</param>
        /// <param name="tagManager">TagManager object</param>
        void ShowOnlineCustomMonitorDialog(object mainForm, IMonitorSimulationManager monitorSimulationManager, ISymbolTable symbolTable, string customFileName, object customMonitorData, List<string> availableFileName, ITagProvider tagManager);


        #region Pulse Monitor Dialogs

        /// <summary>
        /// Shows the batch monitor dialog
        /// </summary>
        /// <param name="ownerWindow">Owner</param>
        /// <param name="monitorSimulationManager">Monitor simulation manager </param>
        void ShowBatchMonitor(object ownerWindow, IMonitorSimulationManager monitorSimulationManager);

        /// <summary>
        /// Shows the PID Monitor dialog
        /// </summary>
        /// <param name="ownerWindow"></param>
        /// <param name="monitorSimulationManager"></param>
        /// <param name="pidInstructions"></param>
        /// <param name="tagManager"></param>
        /// <param name="ladder"></param>
        void ShowPIDMonitor(object ownerWindow, IMonitorSimulationManager monitorSimulationManager, Dictionary<string[], IRungElement> pidInstructions, ITagProvider tagManager, IProgramEditor ladder);
        /// <summary>
        /// Shows the FORCE I/O dialog
        /// </summary>
        /// <param name="ownerWindow">Owner</param>
        /// <param name="monitorSimulationManager">monitor simulation manager</param>
        /// <param name="delShowCrossReferenceThruForceIO">delegate, which calls cross-reference method</param>
        /// <param name="tagmanager">ITagProvider</param>
        void ShowForceIODialog(object ownerWindow, IMonitorSimulationManager monitorSimulationManager, DelShowCrossReferenceThruForceIO delShowCrossReferenceThruForceIO, ITagProvider tagmanager);

        /// <summary>
        /// Shows the project recovery dialog
        /// </summary>
        /// <param name="ownerWindow">Owner</param>
        /// <param name="fileList">File list</param>
        /// <returns>Returns the seleted file</returns>
        string ShowProjectRecoveryDialog(object ownerWindow, System.Collections.ArrayList fileList);

        /// <summary>
        ///  Shows the simulation settings dialog
        /// </summary>
        /// <param name="noOfComPorts">No. of comports</param>
        /// <param name="monitorSimulationManager">Monitor simulation manager</param>
        void ShowSimulationSettingsDialog(int noOfComPorts, IMonitorSimulationManager monitorSimulationManager);

        #endregion

        /// <summary>
        /// Shows the PLC program download
        /// </summary>
        /// <param name="connection">Connection</param>
        /// <param name="protocol">Protocol</param>
        /// <param name="informationWindow">Information window</param>
        /// <param name="ownerWindow">Owner Window</param>
        /// <param name="a_sDownloadFileName">File name to be downloaded</param>
        /// <param name="programEditor">Program Editor object</param>
        /// <param name="symbolTable">symbol table</param>
        /// <param name="dialogType">Type of dialog</param>
        /// <param name="isAutoDownload">Determines whether option for auto download needs to be displayed</param>
        /// <returns>Returns whether connection is success</returns>
        bool ShowFormDownLoadProgram(IConnection connection, IProtocol protocol,
            GlobalFunctions.InformationWindow informationWindow, object ownerWindow, string a_sDownloadFileName, IProgramEditor programEditor,
            ISymbolTable symbolTable, DownloadDialogType dialogType, bool isAutoDownload);

        /// <summary>
        /// Shows tthe PLC system download
        /// </summary>
        /// <param name="ownerWindow"></param>
        /// <param name="programEditor"></param>
        /// <param name="isStandAlone">checks whether download form is instantiated from stand alone or zld</param>
        void ShowFormDownLoadSystemProgram(object ownerWindow, IProgramEditor programEditor, bool isStandAlone);

        /// <summary>
        /// Shows the form to upload the programs
        /// </summary>        
        /// <param name="lstOperandDataBackup">list of operand data backup </param>
        /// <returns>Returns whether plc program upload is successful</returns>
        bool ShowFormUploadProgram(ref List<IOperandDataBackup> lstOperandDataBackup);

        /// <summary>
        /// Shows the operand data list dialog
        /// </summary>
        /// <param name="ladder">Program editor object</param>
        /// <param name="fromDownload">true if shown from download</param>
        /// <param name="symbolTable">Symbol table</param>
        /// <returns>Returns the dialog status</returns>
        bool ShowOperandDataListDialog(IProgramEditor ladder, bool fromDownload, ISymbolTable symbolTable);

        /// <summary>
        /// Shows the operand data edit dialog
        /// </summary>
        /// <param name="index">index of the operand data</param>
        /// <param name="ladder">Program editor object</param>
        /// <param name="fromDownload">true if shown from download</param>
        /// <param name="symbolTable">Symbol table</param>
        /// <returns>Returns the dialog result</returns>
        DialogResult ShowOperandDataEditDialog(int index, IProgramEditor ladder, bool fromDownload, ISymbolTable symbolTable);

        /// <summary>
        /// Shows the serial port monitor dialog
        /// </summary>
        /// <param name="ownerWindow">Owner</param>
        /// <param name="monitorSimulationMgr">Monitor simulation manager</param>
        void ShowSerialPortMonitorDialog(object ownerWindow, IMonitorSimulationManager monitorSimulationMgr);

        /// <summary>
        /// Updates the custom monitor dialog
        /// </summary>
        UpdateCustomMonitoringData OnUpdateCustomMonitorDialog { get; set; }

        /// <summary>
        /// Gets the cross reference operand
        /// </summary>
        delGetCrossreferenceOperand DelGetCrossreferenceOperand { get; set; }

        /// <summary>
        /// Selects the coil
        /// </summary>
        DelSelectCoil DelSelectCoil { get; set; }

        /// <summary>
        /// Shows the tab page
        /// </summary>
        DelShowTabPage DelShowTabPage { get; set; }

        /// <summary>
        /// Sets the modified flag
        /// </summary>
        DelSetModifiedFlag DelSetModifiedFlag { get; set; }

        /// <summary>
        /// Gets the next program
        /// </summary>
        DelGetNextProgram DelGetNextProgram { get; set; }

        /// <summary>
        /// SearchData - Delegate
        /// </summary>
        DelSearchData DelegateSearchData { get; set; }

        /// <summary>
        /// SetSearchData - Delegate
        /// </summary>
        DelSetSearchData DelegateSetSearchData { get; set; }

        /// <summary>
        /// Cross reference thru Force IO - Delegate
        /// </summary>
        DelShowCrossReferenceThruForceIO DelegateShowCrossReferenceThruForceIO { get; set; }

        /// <summary>
        /// Script manager dialog - Delegate
        /// </summary>
        DelShowScriptManagerDialog DelegateShowScriptManagerDialog { get; set; }

        /// <summary>
        /// Edit user defined macro argument - Delegate
        /// </summary>
        DelegateEditUserDefinedMacroArgument DelegateEditUserDefinedMacroArgument { get; set; }

        /// <summary>
        /// Automatic function block insertion - Delegate
        /// </summary>
        DelInsertAutoTerminal DelegateAutoFBInsertion { get; set; }

        /// <summary>
        /// Selects the coil from the dialog
        /// </summary>
        /// <param name="keyChar">pressed key</param>
        /// <returns>selected coil</returns>
        int SelectCoilFromDialog(char keyChar);

        /// <summary>
        /// Renames the custom monitor file
        /// </summary>
        /// <param name="availableCustomNames">available custom names</param>
        /// <param name="customName">custom name</param>
        /// <returns>Returns the new name</returns>
        string RenameCustomMonitorFile(List<string> availableCustomNames, string customName);

        /// <summary>
        /// Shows the comment download dialog
        /// </summary>
        /// <param name="ladder">Ladder object</param>
        /// <param name="iSymbolTable">Symbol table</param>
        void ShowCommentDownloadDialog(ILadder ladder, ISymbolTable iSymbolTable);

        /// <summary>
        /// Shows the edit bookmark dialog
        /// </summary>        
        /// <param name="mainForm">Main form</param>
        /// <param name="program">Program object </param>
        /// <returns>Returns whether bookmark diaologbox was opened successfully</returns>
        bool ShowEditBookmarkDialog(object mainForm, IProgram program);

        /// <summary>
        /// Shows the edit bookmark dialog
        /// </summary>        
        /// <param name="mainForm">Main form</param>
        /// <param name="program">Program object </param>
        /// <returns>Returns whether bookmark diaologbox was opened successfully</returns>
        bool ShowEditBookmarkDialog(object mainForm, IProgram program, ref int bookmarkIndex, ref string comment, bool isSet, bool isEdit);

        /// <summary>
        /// Sets the selected rung element operand 
        /// </summary>
        /// <param name="ladder">Ladder object</param>
        void SetSelectedRungElementOperands(IProgram ladder);

        /// <summary>
        /// Shows the Part protect dialog
        /// </summary>
        /// <param name="ladder">Ladder object</param>
        void ShowPartProtectDialog(ILadder ladder);

        /// <summary>
        /// Shows the FindString dialog
        /// </summary>
        /// <param name="ownerWindow"></param>
        /// <param name="parameterSetting">The current search setting being used (Rung/Symbol/Instruction search)</param>
        /// <param name="searchData">Set of search data other than the parameter sent</param>
        /// <param name="selectedProgram">ladder name in which the search is taking place</param>
        /// <param name="symbolTable"></param>
        void ShowFindStringDialog(object ownerWindow, Search parameterSetting, string[] searchData, string selectedProgram, ISymbolTable symbolTable);

        /// <summary>
        /// Shows the rung line jump dialog
        /// </summary>
        /// <param name="ownerWindow">Owner</param>
        /// <param name="tabInfoList">Tab information List</param>
        /// <param name="jumpLadderLine">set/verification for updation of rung line</param>
        /// <param name="activeTabName">name of current tab</param>
        int ShowRungLineJumpDialog(object ownerWindow, Dictionary<string, ITabInformation> tabInfoList, ref bool jumpLadderLine, ref string activeTabName);

        /// <summary>
        /// SearchInstructionData - Delegate 
        /// </summary>
        DelSearchInstructionName DelegateSerachInstructionData { get; set; }

        /// <summary>
        /// SearchInstruction - Delegate
        /// </summary>
        DelSearchInstructionName DelegateCloseSerachInstructionDialog { get; set; }

        /// <summary>
        /// Sends Instruction search result
        /// </summary>
        /// <param name="selectedProgram">selected program</param>
        /// <param name="parameterSetting">search parameter</param>
        /// <param name="searchInstructionName">search instruction name</param>
        /// <param name="allocationNumber">allocation number</param>
        /// <param name="matchWholeInstrcutionName">exact match check box status</param>
        /// <returns>search result status</returns>
        bool SendInstructionSearchParameter(string selectedProgram, Search parameterSetting, string searchInstructionName,
                string allocationNumber, bool matchWholeInstrcutionName);

        /// <summary>
        /// Shows the find instruction dialog
        /// </summary>
        /// <param name="OwnerWindow"></param>
        /// <param name="tagManager"></param>
        /// <param name="parameterSetting">The current search setting being used (Instruction search or set Symbol search)</param>
        /// <param name="searchInstructionName">Search Instruction</param>
        /// <param name="tagname">Tag Name- Rungs from the current ladder where the tag is used.</param>
        /// <param name="matchWholeInstruction">Match whole instruction or not</param>
        /// <param name="symboltableId">Symbol Table ID</param>
        /// <param name="selectedProgram">Program Name in which search should take</param>
        void ShowFindInstructionDialog(object OwnerWindow, ITagProvider tagManager, Search parameterSetting, string searchInstructionName,
                string tagName, bool matchWholeInstruction, int symbolTableId, string selectedProgram);

        /// <summary>
        /// Shows the replace dialog
        /// </summary>
        /// <param name="ownerWindow">Owner</param>
        /// <param name="currentLadder">Current Ladder</param>
        /// <param name="tagManager">Tag Manager</param>
        /// <param name="showReplaceTab">Show Replace Tab</param>
        /// <param name="symbolTableID">Symbol Table ID</param>
        /// <returns>Returns true if dialog opened else returns false</returns>
        bool ShowReplaceDialog(object ownerWindow, IProgram currentLadder, ITagProvider tagManager, bool showReplaceTab, int symbolTableID, IStack currentUndoStack);

        /// <summary>
        /// Shows the ConfigureASInterfaceMasterDialog
        /// </summary>
        /// <param name="monitorSimulationManager">Monitor simulation manager</param>
        /// <returns>Returns the dialog OK button pressed status</returns>
        bool ShowConfigureASInterfaceMasterDialog(IMonitorSimulationManager monitorSimulationManager);

        /// <summary>
        /// Shows the MonitorASInterfaceSlavesDialog
        /// </summary>
        /// <param name="ownerWindow">Owner owner</param>
        /// <param name="monitorSimulationManager">Monitor simulation manager</param>
        /// <returns></returns>
        bool ShowMonitorASInterfaceSlavesDialog(object ownerWindow, IMonitorSimulationManager monitorSimulationManager);

        /// <summary>
        /// Shows the verify program dialog 
        /// </summary>
        /// <param name="ownerWindow">Owner owner</param>
        /// <param name="userProgramEditor">User program editor</param>
        void ShowVerifyProgramDialog(object ownerWindow, IProgramEditor userProgramEditor);

        /// <summary>
        /// circuit to mnemonics
        /// </summary>
        DelLadderToMnemonics DelConvertLadderToMnemonics { get; set; }

        /// <summary>
        /// DelCompareCustomHTML to raise a warning message 
        /// </summary>
        DelCompareCustomHTML CompareCustomHTMLDel { get; set; }

        /// <summary>
        /// Delegate for extracting mpfs file
        /// </summary>
        DelExtractMPFS2BinFile ExtractMPFS2BinFileDel { get; set; }

        /// <summary>
        /// Show Dial Up Dialog
        /// </summary>
        /// <param name="owner"></param>
        void ShowDialUpDialog(object owner);

        /// <summary>
        /// Shows the online edit caution dialog
        /// </summary>
        /// <param name="ownerWindow">Owner</param>
        /// <param name="cautionCode">Caution Code?</param>
        /// <param name="isOptionChecked">Option check box status</param>
        /// <returns>Returns the dialog result</returns>
        DialogResult ShowOnlineEditCautionDialog(object ownerWindow, int cautionCode, ref bool isOptionChecked);

        /// <summary>
        /// Shows the online edit confirmation dialog
        /// </summary>
        /// <param name="ownerWindow">Owner</param>
        /// <param name="dialogType">Type of dialog</param>
        /// <returns>Online Edit Confirmation Reply</returns>
        OnlineEditConfirmationReply ShowOnlineEditConfirmationDialog(object ownerWindow, OnlineEditModificationType dialogType);

        /// <summary>
        /// 1) Disables or protect the PLC.(To remove Password)
        /// 2) Only Set or Change Password
        /// </summary>
        /// <param name="ownerWindow"></param>
        /// <param name="connection"></param>
        /// <param name="protocol"></param>
        /// <param name="plc"></param>
        /// <param name="mode"></param>
        /// <returns></returns>
        bool ShowProtectErrorDialog(object ownerWindow, IConnection connection, IProtocol protocol, IPlc plc, ProtectionRemovalMode mode);

        /// <summary>
        /// for use in setting and changing password, the parent is not on a screen, hence passing seperately
        /// becoz it is not clean to pass rung elements everywhere 4 password setting when we have 
        /// strong caller available..sometimes theat is used in Options too.
        /// </summary>
        /// <param name="ownerWindow"></param>
        /// <param name="mode"></param>
        /// <param name="password"></param>
        /// <param name="number"></param>
        /// <returns></returns>
        bool ShowProtectErrorDialog(object ownerWindow, ProtectionRemovalMode mode, string password, int number);

        /// <summary>
        /// Shows the WindLDR Options Dialog
        /// </summary>
        /// <param name="selectCustomizeTab">selecte customized tab</param> 
        /// <param name="ladder">Ladder object</param>
        /// <param name="invoker">ide applications</param>
        void ShowWindLDROptionsDialog(bool selectCustomizeTab, ILadder ladder, TALVINIAApplications invoker);

        /// <summary>
        /// Shows the paste inc dialog
        /// </summary>
        /// <param name="okStatus">Ok status</param>
        /// <param name="incrementValue">Increment value</param>
        void ShowIncrementalPasteDialog(ref bool okStatus, ref int incrementValue);

        /// <summary>
        /// Shows the communication monitor. It takes the monitor simulation manager, protocol and
        /// ladder, and checkProgram is passed through as a flag.
        /// </summary>
        void ShowCommunicationMonitor(object ownerWindow, IMonitorSimulationManager monitorSimulationManager, IProtocol protocol, ILadder ladder, bool checkProgram);

        /// <summary>
        /// Shows the pulse monitor dialog
        /// </summary>
        /// <param name="ownerWindow">Owner</param>
        /// <param name="monitorSimulationManager">Monitor simulation manager </param>
        /// <param name="protocol">Protocol</param>
        void ShowPulseMonitor(object ownerWindow, IMonitorSimulationManager monitorSimulationManager, IProtocol protocol);

        /// <summary>
        /// Update the QAT details
        /// </summary>
        delUpdateQATDetails UpdateQATDetails { get; set; }

        /// <summary>
        /// To shows the Run time download dialog to perform PLC Write operations
        /// </summary>
        /// <param name="ownerWindow">Owner</param>
        /// <param name="connection">Connection Object</param>
        /// <param name="protocol">Protocol Object</param>
        /// <param name="ladder">Ladder Object</param>
        /// <param name="symbolTable">Symbol Table Object</param>
        /// <param name="codeFile">CodeFile Object</param>
        /// <param name="downloadInfo">To Specify what data need to be downloaded</param>
        /// <param name="refreshInformation"></param>
        /// <returns>returns the downlaod result</returns>
        RunTimeDownloadResult ShowProgramPartWriteDialog(object ownerWindow, IConnection connection, IProtocol protocol, ILadder ladder,
            ISymbolTable symbolTable, string codeFile, PartWriteInformation downloadInfo,
            GlobalFunctions.InformationWindow refreshInformation);

        /// <summary>
        /// To display Cancel Test dialog
        /// </summary>
        /// <param name="ownerWindow">Owner</param>
        /// <param name="protocol">Protocol Object</param>
        /// <returns>returns whether the cancel is successful or not</returns>
        bool ShowCancelTestDialog(object ownerWindow, IProtocol protocol);

        /// <summary>
        /// Shows the operand input dialog
        /// </summary>
        /// <param name="ladder">Ladder object</param>
        /// <param name="rungElement">Rung element</param>
        /// <param name="operand">Operand</param>
        /// <param name="dialogLocation">dialog location</param>
        /// <param name="tagManager">Tagmanager object</param>
        /// <param name="symbolTableID">Symbol table id</param>
        /// <param name="key">key</param>
        /// <returns></returns>
        DialogResult ShowOperandInputDialog(ILadder ladder, IRungElement rungElement, OperandStruct operand,
            Point dialogLocation, ITagProvider tagManager, int symbolTableID, char key, IStack currentUndoStack);

        /// <summary>
        /// Shows the print settings dialog
        /// </summary>
        /// <param name="ladder">Ladder object</param>
        /// <returns>Returns whether the print settings dialog displayed successfully</returns>
        bool ShowPrintSettingsDialog(ILadder ladder);

        /// <summary>
        /// Show print settings dialog box in FBD
        /// </summary>
        /// <param name="circuitDiagram">circuit diagram</param>
        /// <returns>Return dialog result</returns>
        bool ShowPrintSettingsDialogInFBD(IProgramEditor circuitDiagram);

        /// <summary>
        /// Shows the tag name print settings dialog
        /// </summary>
        /// <param name="program">Program object</param>
        /// <returns>Returns whether dialogresult value is "OK"</returns>
        bool ShowTagNamePrintSettingsDialog(IProgramEditor program);

        /// <summary>
        /// Shows the rung comment dialog
        /// </summary>
        /// <param name="program">Program object</param>
        /// <param name="ownerForm">Owner form</param>
        /// <param name="rungIndex">Rung Index</param>
        /// <returns>Returns whether rung comment diaolg opened successfully or not</returns>
        bool ShowRungCommentDialog(IProgram program, object ownerForm, int rungIndex);

        /// <summary>
        /// Show Memory cartridge upload dialog
        /// </summary>
        /// <param name="programEditor">Program Editor object</param>
        /// <param name="symbolTable">Symbol Table object</param>
        void ShowMemoryCartridgeUploadDialog(IProgramEditor programEditor, ISymbolTable symbolTable);

        /// <summary>
        /// Show zoom settings dialog
        /// </summary>
        /// <param name="editorProgram">Program Editor object</param>
        /// <returns>Returns ZoomSetting</returns>
        ZoomSetting ShowZoomDialog(IProgramEditor editorProgram, object ownerForm, Rectangle editorTabPageRectangle, bool isZoomModConfEditor);

        /// <summary>
        /// Shows the Property settings dialog
        /// </summary>
        void ShowPropertySettingsDialog(IProgramEditor programEditor);

        /// <summary>
        /// circuit to code delegate instance
        /// </summary>
        DelCircuitToCodeFile DelConvertCircuitToCodeFile { get; set; }

        /// <summary>
        /// To save the program without checking user application invoked or not
        /// </summary>
        DelSpecifiedCircuitToCodeFile DelConvertSpecifiedCircuitToCodeFile { get; set; }

        /// <summary>
        /// Scripts to Mnemonics converting delegate instance
        /// </summary>
        DelConvertScriptsToMnemonics DelConvertScriptsToMnemonics { get; set; }

        /// <summary>
        /// Shows the edit subroutine information Dialog
        /// </summary>      
        /// <param name="mainForm">Main Form</param>
        /// <param name="ladder">Ladder object</param>
        /// <param name="subroutineNo">subroutine number</param>
        /// <param name="name">sub-routine name text box</param>
        /// <param name="isDialogForRename">true if dialog is for rename</param>
        /// <param name="isProtected">true, if on login sub-routine is protected</param>
        /// <param name="password">password textbox</param>
        /// <returns>Returns whether dialog result was "OK"</returns>
        bool ShowEditSubroutineInfoDialog(Form mainForm, ILadder ladder, ref int subroutineNo, ref string name, bool isDialogForRename, ref bool isProtected, ref string password);

        /// <summary>
        /// Shows the import subroutine dialog
        /// </summary>      
        /// <param name="ladder">Ladder object</param>
        List<string> ShowImportSubroutineDialog(List<string> listOfSubroutine, ILadder ladder);

        /// <summary>
        /// Shows the create folder dialog
        /// </summary>
        bool ShowCreateFolderInCustomHTMLDailog(Form mainForm, string dirPath, ref string name, bool isDialogForRename);

        /// <summary>
        /// Shows the import userDefineMacro dialog
        /// </summary>      
        /// <param name="ladder">Ladder object</param>
        List<string> ShowImportUserDefineMacroDialog(List<string> listOfUserDefineMacro, ILadder ladder);

        /// <summary>
        /// Shows the Circuit preferences dialog
        /// </summary>
        /// <param name="selectCustomizeTab">selecte customized tab</param> 
        /// <param name="ladder">Ladder object</param>
        /// <param name="invoker">ide applications</param>
        void ShowFBDPreferences(bool selectCustomizeTab, ILadder ladder, TALVINIAApplications invoker);

        /// <summary>
        /// Shows the PLC Program Configuration
        /// </summary>
        /// <param name="iProgramEditor">current program</param>
        /// <param name="iSymbolTable">current symbol table</param>
        /// <returns>ok result</returns>
        bool ShowPLCProgramConfiguration(IProgramEditor iProgramEditor, ISymbolTable iSymbolTable);

        /// <summary>
        /// Shows the SD Memory Card Configuration Dialog
        /// </summary>
        /// <param name="iProgramEditor">current program</param>
        /// <param name="iSymbolTable">current symbol table</param>
        /// <param name="tagManager">current tag manager. This has to be used from the copy symbol table as changes has to be delayed, until ok click </param>
        /// <returns>ok result</returns>
        bool ShowSDMemoryCardConfigurationDialog(IProgramEditor iProgramEditor, ISymbolTable iSymbolTable, ITagProvider tagManager, Func<bool> verify = null);

        /// <summary>
        /// delegate for cross reference coil instance
        /// </summary>
        Action<ushort, byte, byte, ulong> SelectCoilFromAddress { get; set; }

        /// <summary>
        /// Make a communication connection with PLC.
        /// </summary>
        DelMakeConnectionWithPLC MainControllerMakeConnectionWithPLC { get; set; }

        /// <summary>
        /// Close Connection with PLC after using Make Connection with PLC Function in Main Controller
        /// Do not call this method directly instead call continuation method after the call to Make Connection with PLC.
        /// </summary>
        Func<bool> MainControllerCloseConnectionWithPLC { get; set; }

        /// <summary>
        /// Shows the PLC factory reset dialog. It takes no arguments, so any connection or program
        /// it uses must come from state the implementation already holds.
        /// </summary>
        void ShowPLCFactoryResetDialog();
    }
}
