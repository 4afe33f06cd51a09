/*
 * Declares the contract for reading and writing program, symbol, code, custom monitor,
 * print-setting and project files, plus a delegate type that callers can plug in. The interface
 * holds no state apart from the IsUnlockProtection property, and implementers supply all
 * behaviour. Many members report their outcome as a bool. Several can replace a caller's symbol
 * table through ref parameters or hand back produced lists through out parameters, so callers must
 * read those variables again after the call.
 */
using System.Collections.Generic;
using FBCommonInterfaces;
using global::CommonInterfaces;
using System.Collections;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using TCE.ICore.Data;

namespace WindLDR.CommonInterfaces.Serialization
{
    /// <summary>
    /// Callback taking an IProgramEditor and returning a bool; an instance is stored and read
    /// through the IsUnlockProtection property of the interface below.
    /// </summary>
    public delegate bool IsUnlockProtection(IProgramEditor programEditor);
    public interface ISerializer
    {
        /// <summary>
        /// Because symbolTable is passed by ref, an implementation may swap in a different table
        /// object, so the caller's variable must be used afterwards rather than a copy taken
        /// before.
        /// </summary>
        bool ReadLadderDiagram(string a_sFilePath, ref ISymbolTable a_symbolTable, ILadder ladder);
        bool WriteCodeFile(string a_sCodeFileName, ILadder a_Ladder, ISymbolTable symbolTable, bool convertWithComment);
        /// <summary>
        /// The last two parameters are optional and default to false and true, so callers that omit
        /// them get no FBD-from-NV3 handling and do get the firmware version check.
        /// </summary>
        bool ReadCodeFile(string fileName, ISymbolTable symbolTable, int restoreMacro, IProgramEditor ladder, bool isUploadedCodeFile, bool canReadTagFile,
            bool isFBDFromNV3 = false, bool requiresFWVersionCheck = true);
        /// <summary>
        /// Reads from an in-memory DataBuffer instead of a path; filePath is a params array, so
        /// callers may pass zero, one or several strings.
        /// </summary>
        bool ReadCodeFile(DataBuffer codeFileBuffer, ISymbolTable symbolTable, IProgramEditor programEditor, params string[] filePath);
        void ReadSymbolFile(string sFilePath, ISymbolTable symbolTable);
        ICustomMonitorDataList ReadCustomMonitorData(string customFileName, bool isLadderFile);
        void WriteCustomMonitorData(string ladderfilename, ICustomMonitorDataList customMonitorList);
        void ExportCustomMonitor(string csvFilename, ICustomMonitorData customMonitorData);
        void ExportAllCustomMonitorData(string csvFilename, ICustomMonitorDataList customMonitorList);
        ICustomMonitorDataList ImportCustomMonitorData(string csvFileName);
        bool ExportCrossReferenceData(ISymbolTable symbolTable, string filename, List<ICrossReferenceInformation> crossReferenceInfoList);
        void ReadRungParamters();
        void WriteRungParamters();
        void SaveSearchResult(string fileName, IMessageList searchList);
        string GetDialNumberEntryFilePath();
        /// <summary>
        /// Both stringItems and stringValues are out parameters, so every implementation must
        /// assign them before returning, even when nothing is listed.
        /// </summary>
        void ListingFAS(IProgramEditor program, IFunctionAreaSettings fas, Hashtable modbusInfo, out List<string> stringItems, out List<string> stringValues, string fileName);
        bool ListingExpansionDataRegisterSettings(IExpansionDataRegisterSettings exd, out List<string> stringEXDItems, out List<string> stringEXDValues, string fileName);
        /// <summary>
        /// stringTagNameItems is out and must be assigned by every implementation; listingType is
        /// the same enum type brought in by the WindLDR.Globals.Enums using.
        /// </summary>
        bool ListingTagNames(IProgramEditor program, ISymbolTable symbolTable, IPrintSettings printSettings, out List<string> stringTagNameItems, string fileName, WindLDR.Globals.Enums.ListingType listingType, ITagProvider tagManager);
        IPrintSettings ReadPrintSettings(string ladderFileName);
        bool WritePrintSettings(string ladderFileName, IPrintSettings printSettings);
        string GetPCVFilename(string ladderFilename);
        bool SaveProject(string projectName, string saveDirectory, string workingDirectory, ILadder ladderProgram, ISymbolTable symbolTable, ICustomMonitorDataList customMonitorData, bool isAutoBackup, bool isWNV3, ITagProvider tagManager);
        /// <summary>
        /// This overload takes an ICircuitDiagram in place of an ILadder, the tag provider and the
        /// isWNV3 flag, so which overload runs depends on the program kind being saved.
        /// </summary>
        bool SaveProject(string projectName, string saveDirectory, string workingDirectory, ISymbolTable symbolTable, ICustomMonitorDataList customMonitorData, bool isAutoBackup, ICircuitDiagram circuitDiagram);
        bool OpenProject(string projectName, TALVINIAApplications talviniaApplication, string workingDirectory, ref ISymbolTable symbolTable, IProgramEditor ladder, bool isWNV3, ITagProvider tagManager);
        bool CheckWindLDRFileVersion(string fileName);        
        List<DeviceInfoV2> WriteCrossReferenceFile(string filePath, ISymbolTable symbolTable, List<ICrossReferenceInformation> crossReferenceDataInfoList);
        /// <summary>
        /// The property and the delegate type share the name IsUnlockProtection.
        /// </summary>
        IsUnlockProtection IsUnlockProtection { get; set; }
        void WriteSymbolFile(string sFilePath, ISymbolTable SymbolTable);
        /// <summary>
        /// symbolTable is ref here too, so an import may replace the caller's table.
        /// </summary>
        bool ImportSurbrotine(string importSubroutineFilePath, string newSubroutineName, int newSubroutineNo, ref ISymbolTable symbolTable, ILadder ladder, int openingLadderFileVersion);
        List<string> GetSubroutineListForImprot(string projectName, string tempSavePath);
        /// <summary>
        /// isDuplication is ref, so an implementation can read the caller's value and also report
        /// back through the same variable.
        /// </summary>
        bool ImportUserDefineMacro(string importUserDefineMacroFilePath, string newUserDefineMacroName, int newUserDefineMacroNo, ref ISymbolTable symbolTable, ILadder ladder,
            int openingLadderFileVersion, ITagProvider tagManager, ref bool isDuplication);
        List<string> GetUserDefineMacroListForImprot(string projectName, string tempSavePath);
        FT1AProgramType GetProgramTypeFromLadderFile(string projectName, string workingDirectory);
        void SaveScriptFiles(IProgramEditor programEditor, string workingDirectory);
        void ReadFT1AFASAndScriptWithoutFBD(string projectName, TALVINIAApplications invoker, string workingDirectory, ISymbolTable symbolTable, IProgramEditor ladder);
    }
}
