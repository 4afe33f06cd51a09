/*
 * Declares the whole-project side of a ladder program. On top of the rung editing it inherits from
 * IProgram, it holds the main program, numbered subroutines, user-defined macros and recipe
 * blocks, plus the settings tables kept with the project. Subroutines and user-defined macros
 * share one pattern: lookup by number or name, a Next…Number and an Is…NumberAvailable member for
 * picking a free number, Add, Remove and Rename reporting success as bool, and Added/Removed
 * events for listeners. Several search, symbol and continuation-line members repeat IProgram's
 * signatures, so one public method in an implementing class serves both interfaces.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;

using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.CommonInterfaces.TagManager;

using WindLDR.Globals.Constants;
using WindLDR.Globals.Enums;

using CommonInterfaces;

using WLRNV4CommonDialog.BACNet.Interface;
using WLRNV4CommonDialog.EIP.Interface;
using WLRNV4CommonDialog.MQTT.Interface;

namespace WindLDR.CommonInterfaces.RungManagement
{
    public interface ILadder : IProgram, IProgramEditor
    {

        #region Print Settings
        /// <summary>
        /// Gets or sets the Print Settings.
        /// </summary>
        /// <value>The Print Settings.</value>
        IPrintSettings PrintSettings { get; set; }
        #endregion Print Settings

        #region Duplicate Operand

        /// <summary>
        /// Checks the duplicated operands.
        /// </summary>
        /// <param name="programName">Name of the program.</param>
        /// <param name="programID">The program ID.</param>
        /// <param name="rungIndex">Index of the rung.</param>
        /// <param name="symbolTable">The symbol table.</param>
        void IsDuplicateOperand(string programName, int programID, int rungIndex, ISymbolTable symbolTable);

        #endregion Duplicate Operand

        #region Convert PLC

        /// <summary>
        /// Converts the instructions in a PLC program.
        /// </summary>
        /// <param name="programName">Name of the program.</param>
        /// <param name="ProgramID">The Program ID.</param>
        /// <param name="newPLC">The new PLC.</param>
        /// <param name="oldPLCType">Old type of the PLC.</param>
        /// <param name="symbolTable">The symbol table.</param>
        /// <param name="convertOperands">if set to <c>true</c> [convert operands].</param>
        /// <returns></returns>
        bool ConvertInstructions(string programName, int ProgramID, IPlc newPLC, EnumPLCTypes oldPLCType, ISymbolTable symbolTable, bool convertOperands);

        /// <summary>
        /// Converts the Instruction Operands in a PLC program.
        /// </summary>
        /// <param name="programName">Name of the program.</param>
        /// <param name="ProgramID">The Program ID.</param>
        /// <param name="rungElement">The rung element.</param>
        /// <param name="symbolTable">The symbol table.</param>
        /// <param name="rungIndex">Index of the rung.</param>
        /// <param name="operandsConverted">The operands converted.</param>
        void ConvertTimerCounterOperands(string programName, int ProgramID, IRungElement rungElement,
            ISymbolTable symbolTable, int rungIndex, ref int operandsConverted);

        /// <summary>
        /// Checks the max quantity.
        /// </summary>
        /// <param name="ladderProgram">The ladder program.</param>
        /// <returns></returns>
        bool CheckMaxQuantity(ILadder ladderProgram);

        #endregion Convert PLC

        #region CircuitTableList
        ICircuitTableList CircuitTableList { get; set; }

        #endregion CircuitTableList

        #region email address book
        IEmailAddressBook EmailAddressBook { get; set; }
        #endregion email address book

        #region Emails
        IEmails Emails { get; set; }
        #endregion Emails

        #region ListOfCopiedEmbededDataBlocks
        /// <summary>
        /// A List rather than a read-only collection, so callers can add or remove copied blocks
        /// directly, without going through any member of the ladder.
        /// </summary>
        List<IEmbededDataBlock> ListOfCopiedEmbededDataBlocks { get; set; }
        #endregion ListOfCopiedEmbededDataBlocks

        #region ExpansionModulesInfo

        IExpansionModulesInfo ExpansionModulesInfo { get; set; }
        #endregion ExpansionModulesInfo

        #region ExpansionModulesInfo

        IFC6AExpansionModulesInfo FC6AExpansionModulesInfo { get; set; }
        #endregion ExpansionModulesInfo

        #region PartProtectedRungs

        // To show the part protect icon in the project tree
        int PartProtectedRung { get; set; }

        /// <summary>
        /// Writes the part protect rung to code file.
        /// </summary>
        void WritePartProtectRungToCodeFile();

        /// <summary>
        /// Reads the part Protect Rung from code file.
        /// </summary>
        /// <returns>True if File is readable, else false</returns>
        bool ReadPartProtectRungFromCodeFile();
        #endregion PartProtectedRungs

        #region Ladder Comparer
        /// <summary>
        /// Returns nothing, so the comparison's findings can reach the caller only through the
        /// compareResult object it passes in, or through state on this ladder.
        /// </summary>
        void CompareUploadedLadder(ILadder uploadedLadder, ICompareResult compareResult, bool isHMIConnected);
        #endregion Ladder Comparer

        #region Online Edit

        bool IsTestDownloaded { get; }
        /// <summary>
        /// Takes and returns nothing, like every other member of this region, so each of them works
        /// only on state held by the implementing ladder.
        /// </summary>
        void BackupLadderForOnlineEdit();
        void ResetLadderForOnlineEdit();
        void BackupLadderForOnlineTest();
        void ClearBackupLadderForOnlineTest();
        void BackupLadderAfterConfirmTest();
        #endregion Online Edit

        #region System Version of FC4A

        /// <summary>
        /// Takes the ladder and PLC type as arguments instead of using this instance, so one ladder
        /// can compute the value for another; the result is limited to 16 bits.
        /// </summary>
        ushort CalculateSystemVersionForFC4A(ILadder ladder, EnumPLCTypes plcType);
        #endregion System Version of FC4A

        #region Remove All Duplicate ENDs

        /// <summary>
        /// Acts on the mnemonic list passed in, not on the rungs themselves, so it works on a list
        /// produced elsewhere.
        /// </summary>
        void RemoveDuplicateENDs(IMnemonicList mnemonicList);
        #endregion Remove Duplicate END

        #region CR Update

        bool IsCRDataUpdateRequired { get; set; }
        #endregion CR Update

        #region Symbol Handling

        void UpdateSymbolReferences(int oldSymbolID, int newSymbolID);
        #endregion Symbol Handling

        #region Get Instruction Count

        /// <summary>
        /// coilType is the same integer code that Rung.NewRungElementFromCoilType switches on, for
        /// example 1003 for Output or 1016 for HorizontalLine; IPlc.GetInstructionMaximumNumber
        /// takes the same code and gives the most such instructions a program may hold.
        /// </summary>
        int GetInstructionCountOnLadderDiagram(int coilType);

        #endregion Get Instruction Count

        #region Search Operand/Instruction

        /// <summary>
        /// rungID and logicalPosition are both where the search starts and, on success, where the
        /// match is; Rung.FindString includes the element at the start cell, so to reach the next
        /// match the caller steps past the found cell first.
        /// </summary>
        bool FindString(string stringToFind, Search searchParameters, ISymbolTable symbolTable, ref int rungID, ref Point logicalPosition);
        bool FindInstruction(string instructionName, Search searchParameters, ref int rungID, ref Point logicalPosition);
        /// <summary>
        /// pointToReplace receives the index of the matching operand within the element's operand
        /// list, as Rung.FindStringToReplace sets it; a match found only in a rung comment yields
        /// position (0,0) and leaves pointToReplace unchanged.
        /// </summary>
        bool FindStringToReplace(bool isRungList, int startRungIndex, int endRungIndex, string allocationNumber, Search searchParameter, ISymbolTable symbolTable, ref int rungID, ref Point logicalPosition
            , ref int pointToReplace, bool searchForInvert);

        #endregion Search Operand/Instruction

        #region Continuation Lines

        /// <summary>
        /// The default ORs DeleteOperation and InsertOperation, so a call without an argument
        /// passes both flags together.
        /// </summary>
        void AddContinuationLines(LadderEditorOperations op = LadderEditorOperations.DeleteOperation | LadderEditorOperations.InsertOperation);
        void RemoveContinuationLines();
        /// <summary>
        /// Each Rung keeps a stored start pixel while its height is computed from its comment,
        /// ladder and mnemonic lines, so a change to any of those leaves the stored starts out of
        /// step with the layout.
        /// </summary>
        void RecalculateRungStartPixels();

        #endregion Continuation Lines

        #region RPR Info
        /// <summary>
        /// Rung.SetRPRInfo copies IsRPRFixed, RPRColumnNo and CanShowContinuousRung from the global
        /// ladder preferences into every element, so the values are a snapshot that needs
        /// refreshing after those preferences change.
        /// </summary>
        void SetRPRInfo();
        #endregion RPR Info

        #region Program list
        // Returns all rungs in the ladder, in the appropriate order, as an enumerable.
        IEnumerable<IRung> AllRungs { get; }

        // Returns all rungs in the ladder that don't have comments, as an enumerable.
        IEnumerable<IRung> UncommentedRungs { get; }

        IProgram MainProgram { get; }

        IEnumerable<IProgram> AllPrograms { get; }
        #endregion Program list

        #region Subroutine Handling

        int MaximumSupportedSubroutines { get; }

        /// <summary>
        /// Read-only wrapper: subroutines are added and removed through AddSubroutine and
        /// RemoveSubroutine, and AddSubroutine's remarks say the number is checked for duplicates
        /// there.
        /// </summary>
        ReadOnlyCollection<ISubroutine> Subroutines { get; }

        ISubroutine GetSubroutine(int subroutineNumber);

        ISubroutine GetSubroutine(string subroutineName);

        /// <summary>
        /// Add New subroutine
        /// </summary>
        /// <param name="newSubroutine">new subroutine</param>
        /// <remarks>subroutine number also validated to avoid duplication</remarks>
        /// <returns></returns>
        bool AddSubroutine(ISubroutine newSubroutine);

        bool RemoveSubroutine(ISubroutine subroutine);

        bool RemoveSubroutine(int subroutineNumber);

        bool RemoveAllSubroutines();

        /// <summary>
        /// Changes the number and the name in one call, locating the subroutine by its old number,
        /// and reports success as bool.
        /// </summary>
        bool RenameSubroutine(int oldSubroutineNo, int newSubroutineNumber, string newSubroutineName);

        ISubroutine CreateNewSubroutine(int subroutineNumber);

        ISubroutine CreateNewSubroutine(int number, string name);

        bool IsSubroutineNumberAvailable(int subroutineNumber);

        int NextSubroutineNumber { get; }

        int SubroutineCount { get; }

        /// <summary>
        /// Both events carry SubroutineAddedEventArgs, so a handler can be shared between them but
        /// cannot tell from the argument type which one fired.
        /// </summary>
        event EventHandler<SubroutineAddedEventArgs> SubroutineAdded;

        event EventHandler<SubroutineAddedEventArgs> SubroutineRemoved;

        /// <summary>
        /// Same shape as the subroutineInfoList taken by IPlc.GetProgramEndAddress; as a SortedList
        /// it enumerates in ascending key order and throws on Add of a key already present.
        /// </summary>
        SortedList<int, string> SubroutineInfoList { get; set; }

        #endregion Subroutine Handling

        #region Comment Handling

        /// <summary>
        /// The int.MinValue default matches IProgram.AddRungComment and GetRungComment, so calls
        /// that omit the macro ID pass the same value to all three.
        /// </summary>
        void DeleteCommentFromRungCommentArray(UInt32 address, int umacroID = int.MinValue);
        #endregion Comment Handling

        #region UserDefineMacro Handling

        int MaximumSupportedUserDefineMacros { get; }

        ReadOnlyCollection<IUserDefineMacro> UserDefineMacros { get; }

        IUserDefineMacro GetUserDefineMacro(int userDefineMacroNumber);

        IUserDefineMacro GetUserDefineMacro(string userDefineMacroName);

        /// <summary>
        /// Add New userDefineMacro
        /// </summary>
        /// <param name="newUserDefineMacro">new userDefineMacro</param>
        /// <remarks>userDefineMacro number also validated to avoid duplication</remarks>
        /// <returns></returns>
        bool AddUserDefineMacro(IUserDefineMacro newUserDefineMacro);

        bool RemoveUserDefineMacro(IUserDefineMacro userDefineMacro);

        bool RemoveUserDefineMacro(int userDefineMacroNumber);

        bool RemoveAllUserDefineMacros();

        bool RenameUserDefineMacro(int oldUserDefineMacroNo, int newUserDefineMacroNumber, string newUserDefineMacroName);

        /// <summary>
        /// Unlike subroutines there is no number-only overload, so a name is always supplied.
        /// </summary>
        IUserDefineMacro CreateNewUserDefineMacro(int number, string name);

        bool IsUserDefineMacroNumberAvailable(int userDefineMacroNumber);

        int NextUserDefineMacroNumber { get; }

        int UserDefineMacroCount { get; }

        event EventHandler<UserDefineMacroAddedEventArgs> UserDefineMacroAdded;

        event EventHandler<UserDefineMacroAddedEventArgs> UserDefineMacroRemoved;

        SortedList<int, string> UserDefineMacroInfoList { get; set; }

        #endregion UserDefineMacro Handling

        #region Miscelaneous
        IProgram GetCurrentProgram(int currentID);
        string GetProgramIDName(IProgram program);
        string GetProgramIDName(int id);
        #endregion Miscelaneous

        #region RecipeSetting

        bool RemoveAllRecipeBlock();
        bool RemoveRecipeBlock(int blockNumber);
        IRecipeBlock GetRecipe(int recipeNo);
        /// <summary>
        /// Read-only; recipes enter through AddRecipe, which reports success as bool, and leave
        /// through the Remove members.
        /// </summary>
        ReadOnlyCollection<IRecipeBlock> Recipies { get; }
        bool AddRecipe(IRecipeBlock newRecipe);
        void RemoveRecipe(int recipeNumber);
        IRecipeBlock CreateNewRecipe(int recipeNo);
        int NextRecipeNumber { get; }
        int MaximumRecipeSupported { get; }

        IAutoWriteSettings AutoWriteSettings { get; set; }

        #endregion RecipeSetting

        #region User Account
        IUserAccountSettingTable UserAccountList { get; set; }
        #endregion User Account

        #region WEB Access    
        IWebAccessSettingTable WebAccessList { get; set; }
        #endregion WEB Access

        #region FTP Server List
        IFTPServerListTable FTPServerList { get; set; }

        #endregion FTP Server List

        #region FTP Client Setting
        IFTPClientSettingTable FTPClientSetting { get; set; }

        #endregion

        #region RemoteBluetoothDeviceList
        IRemoteBluetoothDeviceListTable RemoteBluetoothDeviceList { get; set; }
        #endregion

        #region BACNet
        IBACnetIPDataTable BACnetIPDataTableData { get; set; }
        #endregion BACNet

        #region EtherNet
        IEtherNetIPDataTable EtherNetIPDataTableData { get; set; }
        #endregion EtherNet

        #region CSVFileFormat
        ICSVFileFormatTable CSVFileFormatTable { get; set; }
        #endregion CSVFileFormat


        #region MQTT
        IMQTTTable MQTT { get; set; }
        #endregion MQTT

        #region Https
        IHttpsTable HttpsTableData { get; set; }

        #endregion

        #region PIDD

        /// <summary>
        /// Takes the ladder to work on as an argument, as do the two members below, so one instance
        /// can act on another ladder.
        /// </summary>
        void AdjustmentCascadeDevice(ILadder program);
        /// <summary>
        /// Returned as a Dictionary, so each int key appears at most once.
        /// </summary>
        Dictionary<int, string> GetPiddControlRegisterList(ILadder ladder);
        List<int> GetPiddNumberList(ILadder ladder);
        #endregion PIDD

        #region PLCProtocolTableList
        /// <summary>
        /// A plain List, so callers add and remove tables directly; each IPLCProtocolTable pairs
        /// GenerateBinaryCodes with a get-only BinaryData and reads itself back with
        /// ReadFromBinaryCodes.
        /// </summary>
        List<IPLCProtocolTable> PLCProtocolTableList { get; set; }
        #endregion PLCProtocolTableList
    }
}
