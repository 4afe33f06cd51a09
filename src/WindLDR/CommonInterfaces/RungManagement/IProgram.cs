using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals.Constants;
using WindLDR.Globals.Enums;
using CommonInterfaces;

namespace WindLDR.CommonInterfaces.RungManagement
{
    /// <summary>
    /// One editable program: the main ladder, a subroutine or a macro, with its rungs, comments and
    /// bookmarks.
    /// </summary>
    public interface IProgram : IProgramEditor
    {
        #region Rung Handling

        /// <summary>
        /// Gets the current index of the rung.
        /// </summary>
        /// <value>The index of the current rung.</value>
        int CurrentRungIndex { get; set; }

        /// <summary>
        /// Gets the rung list.
        /// </summary>
        /// <value>The rung list.</value>
        List<IRung> RungList { get; }

        /// <summary>
        /// Gets the rung.
        /// </summary>
        /// <param name="index">The index.</param>
        /// <returns></returns>
        IRung GetRung(int index);

        int GetRungCount();

        void AddNewRung(IRung rung);

        /// <summary>
        /// Inserts at index, shifting later rungs so their RungIndex values change.
        /// </summary>
        void AddNewRungAt(int index, IRung rung);

        /// <summary>
        /// Variant used when rungs are inserted one after another in a loop; finish with
        /// AddNewRungAtForEndOfLoop so deferred layout updates run once.
        /// </summary>
        void AddNewRungAtInLoop(int index, IRung rung);

        void AddNewRungAtForEndOfLoop();

        void AppendNewRung();

        void DeleteRung(IRung rung);

        void DeleteRung(int rungIndex);

        /// <summary>
        /// Records the deletion on the given undo stack so it can be undone.
        /// </summary>
        void DeleteSelectedRungs(IStack currentUndoStack);

        void AddNewRung(IRung rungObject, int startYPostion);

        void SetCurrentStartPostion(Point position);

        Point GetCurrentStartPostion();

        void InsertNewRung(int rungIndex);
        /// <summary>
        /// Counts only within this program, unlike the ladder-wide count.
        /// </summary>
        int GetInstructionCountOnLadderDiagram(int coilType);
        void SetRPRInfo();

        /// <summary>
        /// Split Rung by Vertical position
        /// </summary>
        /// <returns></returns>
        bool SplitRung();

        /// <summary>
        /// joins two rungs,
        /// adjacent to current rung
        /// </summary>
        /// <returns></returns>
        bool JoinRung();

        /// <summary>
        /// check current point is valid position for split rung
        /// if point is on LI,RI ,success
        /// cursor also LADDERCURSOR
        /// </summary>
        /// <returns></returns>
        bool IsValidSplitPosition();

        /// <summary>
        /// check upper driagram and lower diagram is same
        /// </summary>
        /// <returns></returns>
        bool IsValidJoinPosition();

        /// <summary>
        /// Rung numbers are continuous across programs, so this program's first rung number is
        /// offset by the rungs that come before it.
        /// </summary>
        int GetStartRungNumber();

        uint GetFirstLineNumber();

        uint GetLastLineNumber();

        /// <summary>
        /// Maps a global ladder line number to the rung containing it, using StartLineNumber of
        /// each rung.
        /// </summary>
        IRung GetRungFromLadderLine(int ladderLineNumber);

        #endregion Rung Handling

        #region Symbol Handling

        void UpdateSymbolReferences(int oldSymbolID, int newSymbolID);

        #endregion Symbol Handling

        #region Selected Operations
        int SelectedStartRungIndex { get; set; }
        /// <summary>
        /// The start and end indices only mean a range while IsSelectionRungList is true.
        /// </summary>
        int SelectedEndRungIndex { get; set; }
        bool IsSelectionRungList { get; set; }

        /// <summary>
        /// Gets all selected rung elements from all rungs sequentially
        /// </summary>
        /// <remarks>added for multiple rung selected</remarks>
        /// <returns></returns>
        IEnumerable<IRungElement> GetSelectedRungElemets();

        #endregion Selected Operations

        #region Search Operand/Instruction
        bool FindString(string stringToFind, Search searchParameters, ISymbolTable symbolTable, ref int rungID, ref Point logicalPosition);
        bool FindInstruction(string instructionName, Search searchParameters, ref int rungID, ref Point logicalPosition);
        bool FindStringToReplace(bool isRungList, int startRungIndex, int endRungIndex, string allocationNumber, Search searchParameter, ISymbolTable symbolTable, ref int rungID, ref Point logicalPosition
            , ref int pointToReplace, bool searchForInvert);

        #endregion Search Operand/Instruction

        #region Copy & Paste
        /// <summary>
        /// Copys the selected rungs.
        /// </summary>
        /// <returns>list of copies rungs</returns>
        List<IRung> CopySelectedRungs();

        /// <summary>
        /// Pastes the copied rung.
        /// </summary>
        /// <param name="rungIndex">Index of the rung.</param>
        /// <param name="rungToPaste">The rung to paste.</param>
        void PasteCopiedRung(int rungIndex, IRung rungToPaste);
        #endregion Copy & Paste

        #region RungComments

        bool IsRungCommentsNull { get; }
        /// <summary>
        /// int.MinValue as umacroID means no macro, matching the ladder-level delete.
        /// </summary>
        void AddRungComment(UInt32 address, string comment, int umacroID = int.MinValue);
        int RungCommentsCount { get; }

        string GetRungComment(UInt32 address, int umacroID = int.MinValue);
        #endregion RungComments

        #region Bookmark
        /// <summary>
        /// Index identifies a bookmark slot; rungNumber and lineNumber locate it. Returns false if
        /// it could not be set.
        /// </summary>
        bool SetBookmarkData(UInt32 index, string comment, uint rungNumber, uint lineNumber);
        void DeleteBookmarkData(UInt32 index);
        void DeleteBookmarkData(uint rungNumber, uint lineNumber);
        bool GetBookmarkStatus(UInt32 index);
        bool SetBookmarkComment(UInt32 index, string comment);
        string GetBookmarkComment(UInt32 index);
        int GetBookmarkRungNumber(UInt32 index);
        Point GetBookmarkXYPosition(UInt32 index);
        /// <summary>
        /// Set when bookmarks change, so views know they must refresh.
        /// </summary>
        bool BookmarksUpdated { get; set; }
        int BookmarkCount { get; }
        #endregion Bookmark

        #region Continuation Lines

        void AddContinuationLines(LadderEditorOperations op = LadderEditorOperations.DeleteOperation | LadderEditorOperations.InsertOperation);
        void RemoveContinuationLines();
        void RecalculateRungStartPixels();
        #endregion Continuation Lines

        #region Convert PLC

        bool ConvertInstructions(string programName, int ProgramID, IPlc newPLC, EnumPLCTypes oldPLCType,
            ISymbolTable symbolTable, bool convertOperands);
        void ConvertTimerCounterOperands(string programName, int ProgramID, IRungElement rungElement,
            ISymbolTable symbolTable, int rungIndex, ref int operandsConverted);

        #endregion Convert PLC

        IMnemonicList MnemonicList { get; set; }
        /// <summary>
        /// Byte address where this program's code starts inside the code file.
        /// </summary>
        long ProgramStartAddressByte { get; set; }
        bool IsCRDataUpdateRequired { get; set; }
        int SavedRungIndex { get; set; }
        Point SavedPosition { get; set; }
        Point CurrentStartPosition { get; set; }
        // Returns all rungs in the ladder, in the appropriate order, as an enumerable.
        IEnumerable<IRung> AllRungs { get; }

        // Returns all rungs in the ladder that don't have comments, as an enumerable.
        IEnumerable<IRung> UncommentedRungs { get; }
    }
}
