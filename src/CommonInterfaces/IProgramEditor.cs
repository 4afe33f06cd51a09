using System.Collections.Generic;
using System;
using System.Drawing;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Structures;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;

namespace CommonInterfaces
{
    /// <summary>
    /// Defines members to access program editor information.
    /// </summary>
    public interface IProgramEditor
    {
        /// <summary>
        /// Gets/sets the name of the file.
        /// </summary>
        string FileName { get; set; }

        /// <summary>
        /// Gets/sets whether a file is new or not.
        /// </summary>
        bool IsFileNew { get; set; }

        /// <summary>
        /// Gets/sets the location where the file is saved.
        /// </summary>
        string SavedFilePath { get; set; }

        /// <summary>
        /// Sets the plc type of the program.
        /// </summary>
        void SetPlc(EnumPLCTypes plcType);

        /// <summary>
        /// Gets the plc.
        /// </summary>
        IPlc GetPlc();

        /// <summary>
        /// Gets the size of the program editor document.
        /// </summary>
        /// <returns>size of editor document</returns>
        Size GetDocumentSize();

        /// <summary>
        /// Sets the size of the program editor document.
        /// </summary>
        void SetDocumentSize(Size newSize);

        /// <summary>
        /// Gets whether the program is in ladder or FBD program language.
        /// </summary>
        bool IsLadder { get; }

        /// <summary>
        /// Gets whether the program is in FBD program language.
        /// </summary>
        bool IsFBD { get; }

        /// <summary>
        /// Gets/sets print information.
        /// </summary>
        IPrintSettings PrintSettings { get; set; }

        /// <summary>
        /// Gets/sets list of OperandDataBackup.
        /// </summary>
        List<IOperandDataBackup> LstOperandDataBackup { get; set; }

        /// <summary>
        /// Gets/sets all the complier settings.
        /// </summary>
        bool[] Settings { get; set; }

        /// <summary>
        /// Gets/sets program size.
        /// </summary>
        long ProgramSize { get; set; }

        /// <summary>
        /// Gets/sets program size with comment.
        /// </summary>
        long ProgramSizeWithComment { get; set; }

        /// <summary>
        /// Gets the actual program size in bytes.
        /// </summary>
        long ActualProgramSizeInBytes { get; }

        /// <summary>
        /// Gets custom monitor instruction name count.
        /// </summary>
        int GetCustomMonitorNameCount { get; }

        /// <summary>
        /// Increments monitor name count.
        /// </summary>
        void IncrementCustomMonitorNameCount(int count);

        /// <summary>
        /// Gets/sets object to keep extra data register settings.
        /// </summary>
        IExpansionDataRegisterSettings ExDataRegisterSettings { get; set; }

        /// <summary>
        /// Checks whether Special Preset Ranges are used by this program, or not. 
        /// </summary>
        /// <returns>Flag representing whether Special Preset Ranges are used by this program, or not.</returns>
        bool IsPresetRangesUsed();

        /// <summary>
        /// Gets the modbus message connection information.
        /// </summary>
        System.Collections.Hashtable GetModbusInfo();

        /// <summary>
        /// Gets the modbus message connection information to decide the total number of dynamic variables for MsgProtocol code generation
        /// </summary>
        System.Collections.Hashtable GetModbusInfoCode();

        /// <summary>
        /// Sets the modbus message connection information.
        /// </summary>
        void SetModbusInfo(System.Collections.Hashtable modbusInfo);

        /// <summary>
        /// Gets/sets the remote host list.
        /// </summary>
        IRemoteHostList RemoteHostList { get; set; }

        /// <summary>
        /// Gets/sets the recipe block list.
        /// </summary>
        IRecipeTable RecipeBlockList { get; set; }

        /// <summary>
        /// Gets/sets the dataSourceTable
        /// </summary>
        ICustomMonitorDataList CustomMonitorList { get; set; }

        /// <summary>
        /// Gets available List of Custom Monitor Names.
        /// </summary>
        List<string> GetAvailableCustomMonitorNames();

        /// <summary>
        /// Adds the data source table.
        /// </summary>
        void AddCustomMonitorDataList(ICustomMonitorDataList customMonitorDataList, bool enableLimitCheck = false);

        bool IsCommentOverFlow { get; }

        int GetMaximumUserProgramSize();

        /// <summary>
        /// Saves Commend Download Data.
        /// </summary>
        void SaveCommendDownloadData(List<byte> data);

        /// <summary>
        /// Gets the commend download data.
        /// </summary>
        List<byte> GetCommendDownloadData();

        /// <summary>
        /// Retrieves the data from the commend download data.
        /// </summary>
        void RetriveDataFromCommendDownloadData(ISymbolTable symbolTable);

        /// <summary>
        /// Retrieves the data from the commend download data done by EtherNet/IP
        /// </summary>
        void RetrieveDataFromCommendDownloadDataEx(ISymbolTable symbolTable);
        /// <summary>
        /// Gets data size for comment download.
        /// </summary>
        /// <param name="type">comment type</param>
        /// <returns>size of comment download data</returns>
        int GetDataSizeForCommentDownload(int type);

        /// <summary>
        /// Sets the comment download setting.
        /// </summary>
        /// <param name="commentType">type of comment</param>
        /// <param name="newSetting">new download setting</param>
        void SetCommentDownloadSetting(int commentType, bool newSetting);

        /// <summary>
        /// Gets the comment download setting.
        /// </summary>
        /// <param name="commentType">type of comment</param>
        /// <returns>flag representing whether so or not</returns>
        bool GetCommentDownloadSetting(int commentType);

        /// <summary>
        /// Sets the download comment status.
        /// </summary>
        /// <param name="newSetting">flag representing whether so or not</param>
        void SetDownloadCommentStatus(bool newSetting);

        /// <summary>
        /// Gets the download comment status.
        /// </summary>
        /// <returns>flag representing whether so or not</returns>
        bool GetDownloadCommentStatus();

        /// <summary>
        /// Updates comment download data.
        /// </summary>
        /// <param name="symbolTable">tag list</param>
        /// <param name="isExcludeSDIR">flag representing whether to exclude SD Instruction or not</param>
        void UpdateCommentDownloadData(ISymbolTable symbolTable, bool isExcludeSDIR);

        /// <summary>
        /// Gets binary data for comment download.
        /// </summary>
        /// <param name="symbolTable">symbol table</param>
        /// <param name="convertWithComments">convert with or without comments</param>
        /// <returns>arraylist containing binary data</returns>
        System.Collections.ArrayList GenerateBinaryDataForCommentDownload(ISymbolTable symbolTable, bool convertWithComments);

        /// <summary>
        /// Updates the comment download data for rung.
        /// </summary>
        void UpdateRungCommentDownloadData();

        /// <summary>
        /// Update the comment download data for EtherNet/IP Exchange Instruction
        /// </summary>
        void UpdateEtherNetIPCommentDownloadData();

        /// <summary>
        /// Checks whether the comment has been uploaded.
        /// </summary>
        bool IsCommentUploaded();

        /// <summary>
        /// Checks whether the comment with a particular type has been uploaded or not.
        /// </summary>
        /// <param name="type">type of comment</param>
        /// <returns>flag representing whether has been uploaded or not</returns>
        bool IsCommentUploaded(int type);

        /// <summary>
        /// Sets all FAS-related configuration dialogs to modified.
        /// </summary>
        void SetIsModifiedForFASRelatedInstructions();


        /// <summary>
        /// Sets all All Programs Related data to modified.
        /// </summary>
        void SetIsModifiedForAllPrograms(bool isModified);


        /// <summary>
        /// Sets all RemoteHost-related configuration dialogs to modified.
        /// </summary>
        void SetIsModifiedForRemoteHostRelatedInstructions();

        /// <summary>
        /// Sets all Email-related configuration dialogs to modified.
        /// </summary>
        void SetIsModifiedForEmailRelatedInstructions();

        /// <summary>
        /// Sets all Expansion Module Editor-related configuration dialogs to modified.
        /// </summary>
        void SetIsModifiedForExpansionModuleEditor();

        /// <summary>
        /// Gets/sets part protected rung number.
        /// </summary>
        ushort PartProtectedRung { get; set; }

        /// <summary>
        /// Gets/sets part protected compare information.
        /// </summary>
        uint PartProtectedId { get; set; }

        /// <summary>
        /// Gets the ID.
        /// </summary>
        int ID { get; }

        /// <summary>
        /// Gets representation as ILadder.
        /// </summary>
        ILadder AsLadder { get; }

        /// <summary>
        /// Gets default backup name.
        /// </summary>
        string GetDefaultOperandBackupName();

        /// <summary>
        /// Deletes the operand backup at.
        /// </summary>
        /// <param name="itemIndex">Index of the item.</param>
        void DeleteOperandBackupAt(int itemIndex);

        /// <summary>
        /// Deletes all operand backups.
        /// </summary>
        void DeleteAllOperandBackups();

        /// <summary>
        /// Gets script table.
        /// </summary>
        IScriptTable ScriptTable { get; }

        /// <summary>
        /// Gets/sets object to keep extra text register settings.
        /// </summary>
        ITextTable TextList { get; set; }
    }

}
