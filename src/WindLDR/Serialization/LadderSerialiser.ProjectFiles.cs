using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;

using global::CommonInterfaces;
using FBCommonInterfaces;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.Serialization;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.DataClasses;
using WindLDR.DataClasses.PLCs.FunctionAreaSettings;
using WindLDR.DataClasses.PrintManagement;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.ScriptManager;
using WindLDR.ScriptManager.Interfaces;

namespace WindLDR.Serialization
{
    /// <summary>
    /// Saves and opens the ladder project: the ladder file (.ldr) holds the header, the function
    /// area settings, the main program and the footer, in the order their readers expect; the tag
    /// table (.tag), bookmarks (.bmk), custom monitors (.cus), print settings and scripts lie
    /// beside it in the working folder, which the project file (.pjw) packs.
    /// </summary>
    public partial class LadderSerialiser : ISerializer
    {
        #region Constants

        /// <summary>
        /// Version written into new ladder files: the header's version text (9.5.0) as
        /// major * 10000 + minor * 100 + patch (the readers test 81200, 82000, 90000, 90201).
        /// </summary>
        public const int CurrentLadderFileVersion = 90500;

        private const string LadderFileExtension = ".ldr";
        private const string TagFileExtension = ".tag";
        private const string CustomMonitorFileExtension = ".cus";
        private const string ProjectFileExtension = ".pjw";
        private const string PrintSettingsFileExtension = ".prt";
        public const string SubroutineFileExtension = ".sub";
        public const string UserDefineMacroFileExtension = ".mcr";
        private const string ScriptFilePattern = "Script*.txt";

        #endregion

        /// <summary>
        /// Check assigned by the main program for protected projects.
        /// </summary>
        public IsUnlockProtection IsUnlockProtection { get; set; }

        #region Ladder file

        /// <summary>
        /// Writes the ladder file of the program: header, function area settings, program, footer.
        /// </summary>
        private void WriteLadderFile(string ladderFilePath, ILadder ladder, ISymbolTable symbolTable)
        {
            using (FileStream stream = new FileStream(ladderFilePath, FileMode.Create, FileAccess.Write))
            {
                new LadderHeaderSerializer(ladder).WriteHeaderToLDRFile(stream, CurrentLadderFileVersion);
                new FunctionAreaSettingSerializer().WriteFunctionAreaSettingToLDRFile(stream, ladder);
                new LadderProgramSerializer(CurrentLadderFileVersion).WriteLadderProgram(stream, ladder, symbolTable);
                new LadderFooterSerializer(CurrentLadderFileVersion).WriteLadderFooter(stream, ladder);
            }

            // Each subroutine goes beside it into a subroutine file named by its number (the
            // footer keeps their numbers and names).
            string folder = Path.GetDirectoryName(ladderFilePath);
            foreach (string oldFile in Directory.GetFiles(folder, "*" + SubroutineFileExtension))
            {
                File.Delete(oldFile);
            }
            foreach (ISubroutine subroutine in ladder.Subroutines)
            {
                WriteSubroutineFile(Path.Combine(folder, subroutine.Number + SubroutineFileExtension), subroutine, symbolTable);
            }

            // Each user macro likewise, in a macro file named by its number (its header keeps its name).
            foreach (string oldFile in Directory.GetFiles(folder, "*" + UserDefineMacroFileExtension))
            {
                File.Delete(oldFile);
            }
            foreach (IUserDefineMacro macro in ladder.UserDefineMacros)
            {
                WriteUserDefineMacroFile(Path.Combine(folder, macro.Number + UserDefineMacroFileExtension), macro, symbolTable);
            }
        }

        /// <summary>
        /// Reads the ladder file into the ladder, in the order WriteLadderFile wrote it.
        /// </summary>
        public bool ReadLadderDiagram(string a_sFilePath, ref ISymbolTable a_symbolTable, ILadder ladder)
        {
            using (FileStream stream = new FileStream(a_sFilePath, FileMode.Open, FileAccess.Read))
            {
                // The section readers (and the repair after opening) ask the current controller
                // type, so it becomes the file's before they run.
                EnumPLCTypes plcType = ReadHeaderStart(stream, out _);
                GlobalFunctions.PLCType = plcType;
                ladder.SetPlc(plcType);

                int ladderFileVersion = 0;
                if (!new LadderHeaderSerializer().ReadHeaderFromLDRFile(stream, ref ladderFileVersion, ref ladder, plcType))
                {
                    return false;
                }

                byte obfuscation;
                byte securityMode;
                byte[] functionArea = new FunctionAreaSettingSerializer().ReadFunctionAreaSettingFromLDRFile(stream, ladderFileVersion, out obfuscation, out securityMode);
                SetFunctionAreaSettings(ladder, functionArea, obfuscation, securityMode);

                // The header names a family of controllers ("MicroSmart" …); the settings name
                // the model, which then takes the settings.
                EnumPLCTypes model = ((FAS)ladder.GetPlc().GetFunctionAreaSettings()).GetPLCTypeAsEnum();
                if (model != plcType && model != EnumPLCTypes.Undefined && LadderHeaderSerializer.GetPLCType(model) == LadderHeaderSerializer.GetPLCType(plcType))
                {
                    plcType = model;
                    GlobalFunctions.PLCType = plcType;
                    ladder.SetPlc(plcType);
                    SetFunctionAreaSettings(ladder, functionArea, obfuscation, securityMode);
                }

                if (!new LadderProgramSerializer(ladderFileVersion).ReadLadderProgram(stream, ref ladder, ref a_symbolTable, true, plcType))
                {
                    return false;
                }

                new LadderFooterSerializer(ladderFileVersion).ReadLadderFooter(stream, ladder, ref a_symbolTable);

                // The subroutines the footer names ("number name"), from their files beside the ladder file.
                foreach (KeyValuePair<int, string> subroutine in ladder.SubroutineInfoList.ToList())
                {
                    string subroutineFile = Path.Combine(Path.GetDirectoryName(a_sFilePath), subroutine.Key + SubroutineFileExtension);
                    if (File.Exists(subroutineFile))
                    {
                        ImportSurbrotine(subroutineFile, subroutine.Value.Substring(subroutine.Value.IndexOf(' ') + 1), subroutine.Key, ref a_symbolTable, ladder, ladderFileVersion);
                    }
                }

                // The user macros, from their files beside the ladder file.
                foreach (string macroFile in Directory.GetFiles(Path.GetDirectoryName(a_sFilePath), "*" + UserDefineMacroFileExtension))
                {
                    bool duplicate = false;
                    ImportUserDefineMacro(macroFile, null, int.Parse(Path.GetFileNameWithoutExtension(macroFile)), ref a_symbolTable, ladder, ladderFileVersion, null, ref duplicate);
                }
            }

            ladder.FileName = a_sFilePath;
            return true;
        }

        /// <summary>
        /// Reads the function area settings section into the program's settings (with the
        /// obfuscation and security mode bytes where the controller supports them).
        /// </summary>
        private static void ReadFunctionAreaSettings(Stream stream, int ladderFileVersion, IProgramEditor program)
        {
            byte obfuscation;
            byte securityMode;
            byte[] functionArea = new FunctionAreaSettingSerializer().ReadFunctionAreaSettingFromLDRFile(stream, ladderFileVersion, out obfuscation, out securityMode);
            SetFunctionAreaSettings(program, functionArea, obfuscation, securityMode);
        }

        /// <summary>
        /// Puts the settings bytes (and the obfuscation and security mode where the controller
        /// supports them) into the program's function area settings.
        /// </summary>
        private static void SetFunctionAreaSettings(IProgramEditor program, byte[] functionArea, byte obfuscation, byte securityMode)
        {
            IFunctionAreaSettings fas = program.GetPlc().GetFunctionAreaSettings();
            fas.SetFunctionAreaByteArray(functionArea);
            if (fas.IsSupportedObfuscationOfUserPrograms())
            {
                ((FAS)fas).Obfuscation = obfuscation;
                ((FAS)fas).SecurityMode = securityMode;
            }
        }

        /// <summary>
        /// Reads the controller type (and the FT1A program-type byte) from the header and puts the
        /// stream back at its start. Layout: 5 bytes, then Int32-length ASCII strings
        /// "Created With:", the version text, an Int32 file version, "PLC Type:", the controller
        /// name, then for FT1A the program-type byte.
        /// </summary>
        private static EnumPLCTypes ReadHeaderStart(Stream stream, out FT1AProgramType programType)
        {
            long start = stream.Position;
            BinaryReader reader = new BinaryReader(stream);
            reader.ReadBytes(5);
            ReadString(reader, reader.ReadInt32());
            ReadString(reader, reader.ReadInt32());
            reader.ReadInt32();
            ReadString(reader, reader.ReadInt32());
            EnumPLCTypes plcType = GetPLCTypeFromHeaderName(ReadString(reader, reader.ReadInt32()));
            programType = GlobalFunctions.IsFT1A(plcType) ? (FT1AProgramType)reader.ReadByte() : FT1AProgramType.LadderDiagram;
            stream.Position = start;
            return plcType;
        }

        /// <summary>
        /// The controller type of the name in a header: the current type when it is written under
        /// the same name (a name such as "MicroSmart" stands for a family of controllers), else
        /// the first type written under it, else the type of that controller name.
        /// </summary>
        private static EnumPLCTypes GetPLCTypeFromHeaderName(string plcName)
        {
            if (LadderHeaderSerializer.GetPLCType(GlobalFunctions.PLCType) == plcName)
            {
                return GlobalFunctions.PLCType;
            }

            foreach (EnumPLCTypes plcType in Enum.GetValues(typeof(EnumPLCTypes)))
            {
                if (plcName.Length > 0 && LadderHeaderSerializer.GetPLCType(plcType) == plcName)
                {
                    return plcType;
                }
            }

            return GlobalFunctions.GetEnumPLCTypeFromPLCName(plcName);
        }

        /// <summary>
        /// True when the ladder file was written by this or an older version (it can be opened).
        /// </summary>
        public bool CheckWindLDRFileVersion(string fileName)
        {
            int ladderFileVersion = 0;
            using (FileStream stream = new FileStream(fileName, FileMode.Open, FileAccess.Read))
            {
                if (string.IsNullOrEmpty(new LadderHeaderSerializer().GetWindLDRFileVersion(stream, ref ladderFileVersion)))
                {
                    return false;
                }
            }

            return ladderFileVersion <= CurrentLadderFileVersion;
        }

        #endregion

        #region Project

        /// <summary>
        /// Saves the project: the ladder file and its side files into the working folder, then the
        /// working folder packed into the project file in the save folder.
        /// </summary>
        public bool SaveProject(string projectName, string saveDirectory, string workingDirectory, ILadder ladderProgram, ISymbolTable symbolTable,
            ICustomMonitorDataList customMonitorData, bool isAutoBackup, bool isWNV3, ITagProvider tagManager)
        {
            // The footer keeps the project's certificate folder in the working folder.
            GlobalFunctions.ProjectTemporaryFolderPath = GlobalFunctions.AppendDirectorySeparator(workingDirectory);
            string ladderFilePath = Path.Combine(workingDirectory, projectName + LadderFileExtension);
            try
            {
                WriteLadderFile(ladderFilePath, ladderProgram, symbolTable);
                new BookmarkSerializer().Write(ladderFilePath, ladderProgram);
                SaveScriptFiles(ladderProgram, workingDirectory);
                if (ladderProgram.PrintSettings != null)
                {
                    WritePrintSettingsFile(Path.ChangeExtension(ladderFilePath, PrintSettingsFileExtension), ladderProgram.PrintSettings);
                }

                if (!WriteProjectSideFilesAndPack(projectName, saveDirectory, workingDirectory, symbolTable, customMonitorData))
                {
                    return false;
                }
            }
            catch (Exception)
            {
                // A part of the project that cannot be written fails the save.
                return false;
            }
            return true;
        }

        /// <summary>
        /// Saves a function block diagram project: header, function area settings and the FBD
        /// footer in the ladder file, the side files beside it, all packed into the project file.
        /// </summary>
        public bool SaveProject(string projectName, string saveDirectory, string workingDirectory, ISymbolTable symbolTable,
            ICustomMonitorDataList customMonitorData, bool isAutoBackup, ICircuitDiagram circuitDiagram)
        {
            string ladderFilePath = Path.Combine(workingDirectory, projectName + LadderFileExtension);
            using (FileStream stream = new FileStream(ladderFilePath, FileMode.Create, FileAccess.Write))
            {
                new LadderHeaderSerializer().WriteHeaderToLDRFile(stream, CurrentLadderFileVersion);
                new FunctionAreaSettingSerializer().WriteFBDFunctionAreaSettingToLDRFile(stream, circuitDiagram.GetPlc());
                new LadderFooterSerializer(CurrentLadderFileVersion).WriteFBDFooter(stream, circuitDiagram);
            }

            SaveScriptFiles(circuitDiagram, workingDirectory);
            if (!WriteProjectSideFilesAndPack(projectName, saveDirectory, workingDirectory, symbolTable, customMonitorData))
            {
                return false;
            }

            if (!isAutoBackup)
            {
                circuitDiagram.SetIsModifiedForAllPrograms(false);
            }
            return true;
        }

        /// <summary>
        /// Writes the tag table and the custom monitors into the working folder and packs the
        /// folder into the project file.
        /// </summary>
        private static bool WriteProjectSideFilesAndPack(string projectName, string saveDirectory, string workingDirectory, ISymbolTable symbolTable,
            ICustomMonitorDataList customMonitorData)
        {
            new SymbolSerializerMain(SymbolFileType.TagFile).Write(Path.Combine(workingDirectory, projectName + TagFileExtension), symbolTable);
            if (customMonitorData != null)
            {
                new CustomMonitorSerializer().WriteCustomerMonitorList(Path.Combine(workingDirectory, projectName + CustomMonitorFileExtension), customMonitorData);
            }

            return new ArchiveManager().CompressFolder(workingDirectory, saveDirectory, projectName + ProjectFileExtension) != null;
        }

        /// <summary>
        /// Opens the project: unpacks the project file into the working folder and reads the tag
        /// table, the ladder file and its side files; then repairs settings the controller cannot
        /// accept (WINDLDR.FixProblematicData).
        /// </summary>
        public bool OpenProject(string projectName, TALVINIAApplications talviniaApplication, string workingDirectory, ref ISymbolTable symbolTable,
            IProgramEditor ladder, bool isWNV3, ITagProvider tagManager)
        {
            GlobalFunctions.ProjectTemporaryFolderPath = GlobalFunctions.AppendDirectorySeparator(workingDirectory);
            string ladderFilePath = UnpackProject(projectName, workingDirectory);
            if (!File.Exists(ladderFilePath))
            {
                // Not a project file: it holds no ladder file.
                return false;
            }
            string tagFilePath = Path.ChangeExtension(ladderFilePath, TagFileExtension);
            if (File.Exists(tagFilePath))
            {
                symbolTable = new SymbolSerializerMain(SymbolFileType.TagFile).Read(tagFilePath, symbolTable);
            }

            ILadder ladderProgram = (ILadder)ladder;
            if (!ReadLadderDiagram(ladderFilePath, ref symbolTable, ladderProgram))
            {
                return false;
            }

            // The side files of a project are written in UTF-8 (not in the encoding of an old
            // ladder file), so they are read as such.
            foreach (BookmarkData bookmark in new BookmarkSerializer().Read(ladderFilePath, false))
            {
                ladderProgram.SetBookmarkData(bookmark.BookmarkIndex, bookmark.Comment, bookmark.RungNumber, bookmark.LineNumber);
            }

            ICustomMonitorDataList customMonitorList = ReadCustomMonitorData(ladderFilePath, false);
            if (customMonitorList != null)
            {
                ladderProgram.CustomMonitorList = customMonitorList;
            }

            ladderProgram.PrintSettings = ReadPrintSettingsFile(Path.ChangeExtension(ladderFilePath, PrintSettingsFileExtension));
            ReadScriptFiles(ladderProgram, workingDirectory);
            ladderProgram.FileName = projectName;

            // Settings the hardware cannot accept are repaired on every opened project.
            WINDLDR.FixProblematicData.Fix(ladder);
            return true;
        }

        /// <summary>
        /// Unpacks the project file into the working folder and returns the path of its ladder
        /// file: the one named after the project, else (a project file renamed after saving) the
        /// one the archive holds.
        /// </summary>
        private static string UnpackProject(string projectName, string workingDirectory)
        {
            ZippedFile[] entries = new ArchiveManager().DecompressFiles(Path.GetDirectoryName(projectName), workingDirectory, Path.GetFileName(projectName)).FileList ?? new ZippedFile[0];
            string ladderFileName = Path.GetFileNameWithoutExtension(projectName) + LadderFileExtension;
            ZippedFile ladderFile = entries.FirstOrDefault(entry => Path.GetFileName(entry.LocalPath) == ladderFileName)
                ?? entries.FirstOrDefault(entry => Path.GetExtension(entry.LocalPath) == LadderFileExtension);
            return ladderFile != null ? ladderFile.LocalPath : Path.Combine(workingDirectory, ladderFileName);
        }

        /// <summary>
        /// The FT1A program type (ladder or function block diagram) of a project; UnSupportedType
        /// for a file that holds no ladder file (no project).
        /// </summary>
        public FT1AProgramType GetProgramTypeFromLadderFile(string projectName, string workingDirectory)
        {
            string ladderFilePath = UnpackProject(projectName, workingDirectory);
            if (!File.Exists(ladderFilePath))
            {
                return FT1AProgramType.UnSupportedType;
            }
            using (FileStream stream = new FileStream(ladderFilePath, FileMode.Open, FileAccess.Read))
            {
                FT1AProgramType programType;
                ReadHeaderStart(stream, out programType);
                return programType;
            }
        }

        /// <summary>
        /// Reads only the function area settings and the scripts of an FT1A project (the
        /// function block diagram itself is read by its editor).
        /// </summary>
        public void ReadFT1AFASAndScriptWithoutFBD(string projectName, TALVINIAApplications invoker, string workingDirectory, ISymbolTable symbolTable, IProgramEditor ladder)
        {
            using (FileStream stream = new FileStream(UnpackProject(projectName, workingDirectory), FileMode.Open, FileAccess.Read))
            {
                int ladderFileVersion = 0;
                if (!new LadderHeaderSerializer().ReadHeaderFromLDRFile(stream, ref ladderFileVersion))
                {
                    return;
                }

                ReadFunctionAreaSettings(stream, ladderFileVersion, ladder);
            }

            ReadScriptFiles(ladder, workingDirectory);
        }

        #endregion

        #region Scripts

        /// <summary>
        /// Writes every script of the program as a script text file (Script&lt;id&gt;.txt) into the
        /// working folder, in place of the script files there.
        /// </summary>
        public void SaveScriptFiles(IProgramEditor programEditor, string workingDirectory)
        {
            if (programEditor.ScriptTable == null)
            {
                return;
            }

            // Files of scripts deleted since the last save must not come back on open.
            foreach (string fileName in Directory.GetFiles(workingDirectory, ScriptFilePattern))
            {
                File.Delete(fileName);
            }

            foreach (IScript script in programEditor.ScriptTable.GetScriptList.Values)
            {
                ScriptHandler.Instance.CreateScriptTxt(script.ScriptData, script.ScriptId.ToString(), script.ScriptName, script.ScriptDataType,
                    Path.Combine(workingDirectory, "Script" + script.ScriptId + ".txt"));
            }
        }

        /// <summary>
        /// Reads the script text files of the working folder into the program's script table.
        /// </summary>
        private static void ReadScriptFiles(IProgramEditor programEditor, string workingDirectory, string pattern = ScriptFilePattern)
        {
            if (programEditor.ScriptTable == null || !Directory.Exists(workingDirectory))
            {
                return;
            }

            foreach (string fileName in Directory.GetFiles(workingDirectory, pattern))
            {
                string scriptText, scriptName, scriptDataType;
                int scriptId;
                ScriptHandler.Instance.ReadScriptTxt(fileName, out scriptText, out scriptId, out scriptName, out scriptDataType);
                IScript script = programEditor.ScriptTable.CreateNewScript();
                script.ScriptId = scriptId;
                script.ScriptName = scriptName;
                script.ScriptData = scriptText;
                script.ScriptDataType = scriptDataType;
                // Its state is its compile result, as the script editor's OK sets it.
                global::ScriptManager.ScriptInterfaces.IScriptCode scriptCode = script.ScriptCode;
                script.Error = ScriptHandler.Instance.CompileScriptString(scriptText, scriptDataType, ScriptManager.Enums.ScriptLauncher.WLR, ref scriptCode, false) == 1 ? "OK" : "NG";
                programEditor.ScriptTable.GetScriptList[scriptId] = script;
            }
        }

        #endregion

        #region Code file

        /// <summary>
        /// Writes the download code file: controller header, function area settings, then the
        /// program's machine code with its tables, padding and check code.
        /// </summary>
        public bool WriteCodeFile(string a_sCodeFileName, ILadder a_Ladder, ISymbolTable symbolTable, bool convertWithComment)
        {
            DataBuffer codeFileBuffer = new DataBuffer();
            new LadderHeaderSerializer().WriteHeaderToCodeFile(codeFileBuffer, a_Ladder);
            new FunctionAreaSettingSerializer().WriteFunctionAreaSettingToCodeFile(codeFileBuffer, a_Ladder);
            if (!new LadderProgramSerializer(CurrentLadderFileVersion).WriteCodeFileData(codeFileBuffer, a_Ladder, symbolTable, convertWithComment))
            {
                return false;
            }

            WriteFile(a_Ladder.GetPlc().GetPLCType(), a_sCodeFileName, codeFileBuffer.GetDataBuffer());
            // Controllers that keep the comments out of the code file get them beside it (.cmt),
            // which the download sends after the program: the data's size (4 bytes, high first),
            // then the data; without comments the 8-byte empty record, its size counting itself.
            if (WindLDR.Globals.PLCTypeDependentFunctionalities.PLCTypeDependentFunctionality.Instance.IsCommentDataSavedAsCMTSeparately())
            {
                ArrayList commentData = a_Ladder.GenerateBinaryDataForCommentDownload(symbolTable, convertWithComment);
                List<byte> commentFile = new List<byte>() { 0, 0, 0, 8, (byte)'I', (byte)'D', (byte)'E', (byte)'D' };
                if (commentData != null)
                {
                    byte[] size = BitConverter.GetBytes(commentData.Count);
                    commentFile = new List<byte>() { size[3], size[2], size[1], size[0] };
                    foreach (object value in commentData)
                    {
                        commentFile.Add(Convert.ToByte(value));
                    }
                }
                WriteFile(a_Ladder.GetPlc().GetPLCType(), Path.ChangeExtension(a_sCodeFileName, WindLDR.Globals.Constants.Extensions.CommentFile), commentFile.ToArray());
            }
            return true;
        }

        /// <summary>
        /// Reads a code file into the program; with canReadTagFile the tag file beside it is
        /// read into the symbol table first.
        /// </summary>
        public bool ReadCodeFile(string fileName, ISymbolTable symbolTable, int restoreMacro, IProgramEditor ladder, bool isUploadedCodeFile, bool canReadTagFile,
            bool isFBDFromNV3 = false, bool requiresFWVersionCheck = true)
        {
            string tagFileName = Path.ChangeExtension(fileName, TagFileExtension);
            if (canReadTagFile && File.Exists(tagFileName))
            {
                new SymbolSerializerMain(SymbolFileType.TagFile).Read(tagFileName, symbolTable);
            }

            DataBuffer codeFileBuffer = new DataBuffer();
            codeFileBuffer.Add(ReadFile(fileName));
            return ReadCodeFile(codeFileBuffer, symbolTable, ladder, fileName);
        }

        /// <summary>
        /// Reads a code file held in memory: controller header, function area settings, then the
        /// machine code turned back into mnemonics (a ladder) or the circuit's download data (a
        /// function block diagram). A program without a controller yet gets the current one. The
        /// first path, when given, is the code file or the folder where the side files read with
        /// the code are put.
        /// </summary>
        public bool ReadCodeFile(DataBuffer codeFileBuffer, ISymbolTable symbolTable, IProgramEditor programEditor, params string[] filePath)
        {
            if (programEditor.GetPlc() == null)
            {
                programEditor.SetPlc(GlobalFunctions.PLCType);
            }

            if (filePath.Length > 0 && !string.IsNullOrEmpty(filePath[0]))
            {
                programEditor.FileName = Directory.Exists(filePath[0]) ? Path.Combine(filePath[0], Path.GetFileName(programEditor.FileName ?? string.Empty)) : filePath[0];
            }

            // The comment file the upload puts beside the code file (its size and "IDED", then the data).
            string commentFileName = Path.ChangeExtension(programEditor.FileName ?? string.Empty, WindLDR.Globals.Constants.Extensions.CommentFile);
            if (WindLDR.Globals.PLCTypeDependentFunctionalities.PLCTypeDependentFunctionality.Instance.IsCommentDataSavedAsCMTSeparately() && File.Exists(commentFileName))
            {
                programEditor.SaveCommendDownloadData(File.ReadAllBytes(commentFileName).Skip(8).ToList());
            }
            ILadder ladder = programEditor as ILadder;
            // An FBD code file is read whole by the FBD code file's own reader after its header and
            // function area settings (the number of blocks among them), read from a copy.
            DataBuffer settings = ladder == null ? new DataBuffer() : codeFileBuffer;
            if (ladder == null)
            {
                settings.Add(codeFileBuffer.GetDataBuffer());
            }
            new LadderHeaderSerializer().ReadHeaderFromCodeFile(settings, programEditor.GetPlc());
            new FunctionAreaSettingSerializer().ReadFunctionAreaSettingsFromCodeFile(settings, programEditor);
            if (ladder == null)
            {
                return FBDCompilationDeCompilation.CodeFile.FBDCodeFile.Create((FBCommonInterfaces.ICircuitDiagram)programEditor).ReadCircuitDiagramFromCodeFile(codeFileBuffer);
            }

            string scriptFolder = Path.Combine(Path.GetDirectoryName(programEditor.FileName ?? string.Empty) ?? string.Empty, "Scripts");
            if (!new LadderProgramSerializer(CurrentLadderFileVersion).ReadCodeFileData(codeFileBuffer, ladder, symbolTable))
            {
                return false;
            }
            // The script files the comment data brought back (<id> <name>.sip) are the program's scripts.
            ReadScriptFiles(programEditor, scriptFolder, "*" + WindLDR.Globals.Constants.Extensions.ScriptFileExtension);
            return true;
        }

        #endregion

        #region Side files

        /// <summary>
        /// Reads an old symbol file (.sym) into the symbol table.
        /// </summary>
        public void ReadSymbolFile(string sFilePath, ISymbolTable symbolTable)
        {
            new SymbolSerializerMain(SymbolFileType.SymFile).Read(sFilePath, symbolTable);
        }

        /// <summary>
        /// Writes the symbol table as a tag file.
        /// </summary>
        public void WriteSymbolFile(string sFilePath, ISymbolTable SymbolTable)
        {
            new SymbolSerializerMain(SymbolFileType.TagFile).Write(sFilePath, SymbolTable);
        }

        /// <summary>
        /// Reads the custom monitors (.cus) kept beside the file; null when there are none.
        /// </summary>
        public ICustomMonitorDataList ReadCustomMonitorData(string customFileName, bool isLadderFile)
        {
            return new CustomMonitorSerializer().ReadCustomMonitorData(customFileName, isLadderFile);
        }

        /// <summary>
        /// Writes the custom monitors (.cus) beside the ladder file.
        /// </summary>
        public void WriteCustomMonitorData(string ladderfilename, ICustomMonitorDataList customMonitorList)
        {
            new CustomMonitorSerializer().WriteCustomerMonitorList(Path.ChangeExtension(ladderfilename, CustomMonitorFileExtension), customMonitorList);
        }

        /// <summary>
        /// Exports one custom monitor as CSV.
        /// </summary>
        public void ExportCustomMonitor(string csvFilename, ICustomMonitorData customMonitorData)
        {
            new CustomMonitorSerializer().ExportCustomMonitor(csvFilename, customMonitorData);
        }

        /// <summary>
        /// Exports all custom monitors as CSV.
        /// </summary>
        public void ExportAllCustomMonitorData(string csvFilename, ICustomMonitorDataList customMonitorList)
        {
            new CustomMonitorSerializer().ExportAllCustomMonitorData(csvFilename, customMonitorList);
        }

        /// <summary>
        /// Imports custom monitors from a CSV file.
        /// </summary>
        public ICustomMonitorDataList ImportCustomMonitorData(string csvFileName)
        {
            return new CustomMonitorSerializer().ImportCustomMonitorData(csvFileName);
        }

        /// <summary>
        /// Exports the cross reference as text.
        /// </summary>
        public bool ExportCrossReferenceData(ISymbolTable symbolTable, string filename, List<ICrossReferenceInformation> crossReferenceInfoList)
        {
            return new CrossReferenceSerializer().ExportCrossReference(symbolTable, filename, crossReferenceInfoList);
        }

        /// <summary>
        /// Writes the cross reference file of the tag table.
        /// </summary>
        public List<TCE.ICore.Data.DeviceInfoV2> WriteCrossReferenceFile(string filePath, ISymbolTable symbolTable, List<ICrossReferenceInformation> crossReferenceDataInfoList)
        {
            return new SymbolSerializerMain(SymbolFileType.TagFile).WriteCrossReferenceFile(filePath, symbolTable, crossReferenceDataInfoList);
        }

        /// <summary>
        /// Display colours of the ladder from the user's WINDLDR.ini.
        /// </summary>
        public void ReadRungParamters()
        {
            new RungParameterSerializer().ReadRungParamters(INIFilePath);
        }

        /// <summary>
        /// Writes the display colours of the ladder into the user's INI file.
        /// </summary>
        public void WriteRungParamters()
        {
            new RungParameterSerializer().WriteRungParamters(INIFilePath);
        }

        /// <summary>
        /// Writes the search results as text, one line a result: rung and message.
        /// </summary>
        public void SaveSearchResult(string fileName, IMessageList searchList)
        {
            using (StreamWriter writer = new StreamWriter(fileName, false, Encoding.UTF8))
            {
                for (int index = 0; index < searchList.Count(); index++)
                {
                    IError message = searchList.GetMessage(index);
                    writer.WriteLine("{0}\t{1}", message.RungIndex, message.ErrorMessage);
                }
            }
        }

        /// <summary>
        /// The user's list of modem dial numbers (in TempFolderPath).
        /// </summary>
        public string GetDialNumberEntryFilePath()
        {
            return Path.Combine(TempFolderPath, "DialNumberEntry.ini");
        }

        /// <summary>
        /// Name of the .pcv file that belongs to the ladder file.
        /// </summary>
        public string GetPCVFilename(string ladderFilename)
        {
            return Path.ChangeExtension(ladderFilename, ".pcv");
        }

        #endregion

        #region Listings

        /// <summary>
        /// Lists the function area settings (items and values, and into the file when named).
        /// </summary>
        public void ListingFAS(IProgramEditor program, IFunctionAreaSettings fas, Hashtable modbusInfo, out List<string> stringItems, out List<string> stringValues, string fileName)
        {
            new FunctionAreaSettingSerializer().ListFASData(program, fas, modbusInfo, out stringItems, out stringValues, fileName);
        }

        /// <summary>
        /// Lists the expansion data register settings.
        /// </summary>
        public bool ListingExpansionDataRegisterSettings(IExpansionDataRegisterSettings exd, out List<string> stringEXDItems, out List<string> stringEXDValues, string fileName)
        {
            return new ExDataRegisterSerializer().ListEXDData(exd, out stringEXDItems, out stringEXDValues, fileName);
        }

        /// <summary>
        /// Lists the tag names of the symbol table as the print settings choose.
        /// </summary>
        public bool ListingTagNames(IProgramEditor program, ISymbolTable symbolTable, IPrintSettings printSettings, out List<string> stringTagNameItems, string fileName,
            ListingType listingType, ITagProvider tagManager)
        {
            return new SymbolSerialiser().ListTagNameData(symbolTable, printSettings, out stringTagNameItems, fileName, listingType);
        }

        #endregion

        #region Print settings

        /// <summary>
        /// Reads the print settings of the project: they are kept in the project's working folder
        /// (GlobalFunctions.ProjectTemporaryFolderPath, else the folder of the file), so that they
        /// are packed with the project.
        /// </summary>
        public IPrintSettings ReadPrintSettings(string ladderFileName)
        {
            return ReadPrintSettingsFile(GetPrintSettingsFilePath(ladderFileName));
        }

        /// <summary>
        /// Writes the print settings into the project's working folder.
        /// </summary>
        public bool WritePrintSettings(string ladderFileName, IPrintSettings printSettings)
        {
            return WritePrintSettingsFile(GetPrintSettingsFilePath(ladderFileName), printSettings);
        }

        private static string GetPrintSettingsFilePath(string ladderFileName)
        {
            string folder = string.IsNullOrEmpty(GlobalFunctions.ProjectTemporaryFolderPath) ? Path.GetDirectoryName(ladderFileName) : GlobalFunctions.ProjectTemporaryFolderPath;
            return Path.Combine(folder, Path.GetFileNameWithoutExtension(ladderFileName) + PrintSettingsFileExtension);
        }

        /// <summary>
        /// Reads a print settings file (one "Section.Property=value" line a setting); settings not
        /// in the file keep their defaults.
        /// </summary>
        private static IPrintSettings ReadPrintSettingsFile(string path)
        {
            IPrintSettings printSettings = new PrintSettings();
            if (!File.Exists(path))
            {
                return printSettings;
            }

            Dictionary<string, string> values = new Dictionary<string, string>();
            foreach (string line in File.ReadAllLines(path, Encoding.UTF8))
            {
                int separator = line.IndexOf('=');
                if (separator > 0)
                {
                    values[line.Substring(0, separator)] = line.Substring(separator + 1);
                }
            }

            VisitSettings(printSettings, string.Empty, 0, (key, property, owner) =>
            {
                string value;
                if (values.TryGetValue(key, out value) && property.CanWrite)
                {
                    property.SetValue(owner, TypeDescriptor.GetConverter(property.PropertyType).ConvertFromInvariantString(value), null);
                }
            });
            return printSettings;
        }

        private static bool WritePrintSettingsFile(string path, IPrintSettings printSettings)
        {
            List<string> lines = new List<string>();
            VisitSettings(printSettings, string.Empty, 0, (key, property, owner) =>
            {
                lines.Add(key + "=" + TypeDescriptor.GetConverter(property.PropertyType).ConvertToInvariantString(property.GetValue(owner, null)));
            });
            File.WriteAllLines(path, lines.ToArray(), Encoding.UTF8);
            return true;
        }

        /// <summary>
        /// Calls visit for every setting (text, number, flag, enumeration, colour, font …) of the
        /// settings object and of the setting groups it holds, keyed by the property path.
        /// </summary>
        private static void VisitSettings(object settings, string prefix, int depth, Action<string, PropertyInfo, object> visit)
        {
            foreach (PropertyInfo property in settings.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (!property.CanRead || property.GetIndexParameters().Length > 0)
                {
                    continue;
                }

                Type type = property.PropertyType;
                string key = prefix + property.Name;
                if (type == typeof(string) || type.IsValueType || type == typeof(System.Drawing.Font))
                {
                    TypeConverter converter = TypeDescriptor.GetConverter(type);
                    if (property.CanWrite && converter.CanConvertFrom(typeof(string)) && converter.CanConvertTo(typeof(string)))
                    {
                        try
                        {
                            visit(key, property, settings);
                        }
                        catch (Exception exception) when (exception is NotSupportedException || exception is FormatException || exception is ArgumentException)
                        {
                            // A value its converter cannot read back keeps its default.
                        }
                    }
                }
                else if (depth < 4 && !typeof(IEnumerable).IsAssignableFrom(type))
                {
                    object group = property.GetValue(settings, null);
                    if (group != null)
                    {
                        VisitSettings(group, key + ".", depth + 1, visit);
                    }
                }
            }
        }

        #endregion

        #region Subroutine and user macro import

        /// <summary>
        /// Unpacks the project into tempSavePath and writes each of its subroutines there as a
        /// subroutine file (&lt;name&gt;.sub) for ImportSurbrotine; returns their names.
        /// </summary>
        public List<string> GetSubroutineListForImprot(string projectName, string tempSavePath)
        {
            List<string> names = new List<string>();
            ISymbolTable symbolTable;
            EnumPLCTypes plcType = GlobalFunctions.PLCType;
            ILadder project = ReadProjectForImport(projectName, tempSavePath, out symbolTable);
            foreach (ISubroutine subroutine in project.Subroutines)
            {
                WriteSubroutineFile(Path.Combine(tempSavePath, subroutine.Name + SubroutineFileExtension), subroutine, symbolTable);
                names.Add(subroutine.Name);
            }
            // Reading the other project made its type the current one (for its files' headers); this project keeps its own.
            GlobalFunctions.PLCType = plcType;

            return names;
        }

        /// <summary>
        /// Writes a subroutine file: header (name, protection), program, footer.
        /// </summary>
        private static void WriteSubroutineFile(string filePath, ISubroutine subroutine, ISymbolTable symbolTable)
        {
            using (FileStream stream = new FileStream(filePath, FileMode.Create, FileAccess.Write))
            {
                SubroutineHeaderSerializer header = new SubroutineHeaderSerializer();
                header.SubroutineInfo = subroutine.Name;
                header.IsProtected = subroutine.IsProtected;
                header.Password = subroutine.Password;
                header.WriteHeaderToSubroutineFile(stream);
                new SubroutineProgramSerializer(CurrentLadderFileVersion).WriteSubroutineProgram(stream, subroutine, symbolTable);
                new SubroutineFooterSerializer().WriteSubroutineFooter(stream);
            }
        }

        /// <summary>
        /// Reads a subroutine file into a new subroutine of the ladder with the given number and name.
        /// </summary>
        public bool ImportSurbrotine(string importSubroutineFilePath, string newSubroutineName, int newSubroutineNo, ref ISymbolTable symbolTable, ILadder ladder,
            int openingLadderFileVersion)
        {
            using (FileStream stream = new FileStream(importSubroutineFilePath, FileMode.Open, FileAccess.Read))
            {
                SubroutineHeaderSerializer header = new SubroutineHeaderSerializer();
                header.ReadHeaderFromSubroutineFile(stream);
                ISubroutine subroutine = ladder.CreateNewSubroutine(newSubroutineNo, newSubroutineName);
                if (!new SubroutineProgramSerializer(openingLadderFileVersion).ReadSubroutineProgram(stream, ref subroutine, ref symbolTable, true,
                    openingLadderFileVersion, header.PLCType))
                {
                    return false;
                }

                new SubroutineFooterSerializer().ReadSubroutineFooter(stream);
                subroutine.IsProtected = header.IsProtected;
                subroutine.Password = header.Password;
                return ladder.AddSubroutine(subroutine);
            }
        }

        /// <summary>
        /// Unpacks the project into tempSavePath and writes each of its user macros there as a
        /// macro file (&lt;name&gt;.mcr) for ImportUserDefineMacro; returns their names.
        /// </summary>
        public List<string> GetUserDefineMacroListForImprot(string projectName, string tempSavePath)
        {
            List<string> names = new List<string>();
            ISymbolTable symbolTable;
            EnumPLCTypes plcType = GlobalFunctions.PLCType;
            ILadder project = ReadProjectForImport(projectName, tempSavePath, out symbolTable);
            foreach (IUserDefineMacro macro in project.UserDefineMacros)
            {
                WriteUserDefineMacroFile(Path.Combine(tempSavePath, macro.Name + UserDefineMacroFileExtension), macro, symbolTable);
                names.Add(macro.Name);
            }
            // Reading the other project made its type the current one (for its files' headers); this project keeps its own.
            GlobalFunctions.PLCType = plcType;

            return names;
        }

        /// <summary>
        /// Writes a macro file: header (name, protection, argument types), program, footer.
        /// </summary>
        private static void WriteUserDefineMacroFile(string filePath, IUserDefineMacro macro, ISymbolTable symbolTable)
        {
            using (FileStream stream = new FileStream(filePath, FileMode.Create, FileAccess.Write))
            {
                UserDefineMacroHeaderSerializer header = new UserDefineMacroHeaderSerializer();
                header.UserDefineMacroInfo = macro.Name;
                header.IsProtected = macro.IsProtected;
                header.Password = macro.Password;
                header.ArgumentDeviceType = macro.ArgumentDeviceType ?? new int[0];
                // The macro keeps no comments or tag names of its arguments: the header's are empty, one an argument.
                header.ArgumentCommentData = header.ArgumentTAGNameData = Enumerable.Repeat(string.Empty, header.ArgumentDeviceType.Length).ToArray();
                header.WriteHeaderToUserDefineMacroFile(stream);
                new UserDefineMacroProgramSerializer(CurrentLadderFileVersion).WriteUserDefineMacroProgram(stream, macro, symbolTable);
                new UserDefineMacroFooterSerializer().WriteUserDefineMacroFooter(stream);
            }
        }

        /// <summary>
        /// Reads a macro file into a new user macro of the ladder; isDuplication tells that the
        /// number or name is taken already (nothing is imported then).
        /// </summary>
        public bool ImportUserDefineMacro(string importUserDefineMacroFilePath, string newUserDefineMacroName, int newUserDefineMacroNo, ref ISymbolTable symbolTable,
            ILadder ladder, int openingLadderFileVersion, ITagProvider tagManager, ref bool isDuplication)
        {
            isDuplication = !ladder.IsUserDefineMacroNumberAvailable(newUserDefineMacroNo) || ladder.GetUserDefineMacro(newUserDefineMacroName) != null;
            if (isDuplication)
            {
                return false;
            }

            using (FileStream stream = new FileStream(importUserDefineMacroFilePath, FileMode.Open, FileAccess.Read))
            {
                UserDefineMacroHeaderSerializer header = new UserDefineMacroHeaderSerializer();
                header.ReadHeaderFromUserDefineMacroFile(stream);
                // Without a name given (a project's own macro), the macro keeps the one its file holds.
                IUserDefineMacro macro = ladder.CreateNewUserDefineMacro(UserDefineMacro.ConvertToExternalNo(newUserDefineMacroNo), newUserDefineMacroName ?? header.UserDefineMacroInfo);
                if (!new UserDefineMacroProgramSerializer(openingLadderFileVersion).ReadUserDefineMacroProgram(stream, ref macro, ref symbolTable, true,
                    openingLadderFileVersion, header.PLCType))
                {
                    return false;
                }

                new UserDefineMacroFooterSerializer().ReadUserDefineMacroFooter(stream);
                macro.IsProtected = header.IsProtected;
                macro.Password = header.Password;
                macro.ArgumentDeviceType = header.ArgumentDeviceType;
                return ladder.AddUserDefineMacro(macro);
            }
        }

        /// <summary>
        /// Unpacks a project into the folder and reads its ladder file and tag table.
        /// </summary>
        private ILadder ReadProjectForImport(string projectName, string tempSavePath, out ISymbolTable symbolTable)
        {
            string ladderFilePath = UnpackProject(projectName, tempSavePath);
            symbolTable = new WindLDR.TagManager.SymbolTable(0);
            string tagFilePath = Path.ChangeExtension(ladderFilePath, TagFileExtension);
            if (File.Exists(tagFilePath))
            {
                symbolTable = new SymbolSerializerMain(SymbolFileType.TagFile).Read(tagFilePath, symbolTable);
            }

            ILadder project = new WindLDR.DataClasses.Ladder();
            ReadLadderDiagram(ladderFilePath, ref symbolTable, project);
            return project;
        }

        #endregion
    }
}
