using System.Collections.Generic;
using System;
using System.Drawing;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals.Constants;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Structures;
using System.Windows.Forms;
namespace WindLDR.CommonInterfaces.RungManagement
{
    /// <summary>
    /// One rung: its grid of elements, the comment, selection state and layout in both cells and
    /// pixels.
    /// </summary>
    public interface IRung
    {
        #region Rung info
        string RungComment { get; set; }
        List<IRungElement> RungElementList { get; set; }
        bool IsModified { get; set; }
        int RungIndex { get; set; }
        /// <summary>
        /// Code address of the rung; StartAdressByte below holds the byte form used for inline
        /// edit.
        /// </summary>
        int StartAddress { get; set; }
        int Attributes { get; set; }
        #endregion Rung
        void SetInstruction(int ladderLine, int column, IInstruction instruction);
        bool AddRungElement(IRungElement rungElementToAdd);
        bool AddElement(IRungElement rungElementToAdd);
        /// <summary>
        /// coilType picks which element is removed when more than one sits at the position.
        /// </summary>
        bool DeleteRungElement(Point currentStartPosition, int coilType);
        /// <summary>
        /// The overload with an undo stack records the removal; the other cannot be undone.
        /// </summary>
        bool DeleteVerticalLineAtPosition(Point position, IStack undoStack);
        bool DeleteVerticalLineAtPosition(Point position);
        bool DeleteNonVerticalLineAtPosition(Point position);
        IRungElement GetNonVerticalLineAt(Point location);
        /// <summary>
        /// Covering2 and Covering differ only in the match rule their implementations use; check
        /// those before choosing one.
        /// </summary>
        IRungElement GetNonVerticalLineCovering2(Point position);
        IRungElement GetNonVerticalLineCovering(Point position);
        /// <summary>
        /// Order the elements again after edits, because the Find methods walk the list and depend
        /// on its order.
        /// </summary>
        void SortRungElements();

        #region LoadNSave
        bool IsSelected { get; set; }
        Point RungStartPostion { get; set; }
        int NoOfCommentLines { get; set; }
        #endregion LoadNSave
        Point GetRightPowerRailPosition();
        long GetStartPixel();
        void SetStartPixel(long startPixel);
        Size GetRungSize();
        /// <summary>
        /// Pixel height depends on the program, so the ID is needed.
        /// </summary>
        long GetRungSizeInPixels(int programID);
        int GetOffsetToLadderArea();
        int GetLadderLines();
        void SetLadderLines(int value);
        int GetLadderColumns();
        void SetLadderColumns(int value);
        int GetNumberOfRungCommentLinesToDisplay();
        int GetNumberOfLadderLinesToDisplay();
        int GetNumberOfMnemonicLinesToDisplay();
        /// <summary>
        /// Global ladder line number of this rung's first line, used to map bookmarks and search
        /// hits.
        /// </summary>
        UInt32 StartLineNumber { get; set; }

        #region Rung Part Selection
        Point UpperLeft
        {
            get;
            set;
        }

        Point LowerRight
        {
            get;
            set;
        }

        bool IsRungSelected();
        bool IsRungPartSelected();
        /// <summary>
        /// The corner points are stored only together with the flag, so the part-selection state
        /// stays consistent.
        /// </summary>
        void SetIsRungPartSelected(bool newValue, Point upperLeftPosition, Point lowerRightPosition);
        bool IsRungCommented();
        #endregion Rung Part Selection
        bool IsTimerOutputEquivalent(IRungElement elementToCheck);
        
        /// <summary>
        /// Shrinks to no less than minimumRungWidth and moves current so the cursor stays on a
        /// valid cell.
        /// </summary>
        void RemoveContinuationLines(int minimumRungWidth, ref Point current);
        /// <summary>
        /// op limits which edit triggered the recomputation, as with the ladder-level method.
        /// </summary>
        void RungAddContinuationLines(Size newRungSize, int columns, ref Point current, LadderEditorOperations op);
        bool IsEmpty();
        IRungElement GetRungElement(int rungElementIndex);
        int GetRungElementCount();
        bool IsConnected(string programName, int programID);
        int GetRightPowerRailIndex();
        IMnemonicList GetMnemonicList();
        void SetMnemonicList(IMnemonicList newMnemonicList);
        bool CheckNoVerticalLine(int line);
        IRungElement GetVerticalLineAt(Point location);
        /// <summary>
        /// returns the index of the vertical line ending given point
        /// </summary>
        /// <param name="location"></param>
        /// <returns></returns>
        int FindVerticalLineEndingAt(Point location);

        /// <summary>
        /// returns the index of the element(non-vertical or vertical line), starting at the location
        /// </summary>
        /// <param name="location"></param>
        /// <returns></returns>
        int FindSomethingStartingAt(Point location);

        /// <summary>
        /// returns the index of the non-vertical line starting at the given location
        /// </summary>
        /// <param name="location"></param>
        /// <returns></returns>
        int FindNonVerticalLineStartingAt(Point location);

        /// <summary>
        /// returns the index of the non-vertical line ending at the given location
        /// </summary>
        /// <param name="location"></param>
        /// <returns></returns>
        int FindNonVerticalLineEndingAt(Point location);

        /// <summary>
        /// returns the index of the vertical line starting at the given location
        /// </summary>
        /// <param name="location"></param>
        /// <returns></returns>
        int FindVerticalLineStartingAt(Point location);

        /// <summary>
        /// returns the index of the horizontal line crossing the given location
        /// </summary>
        /// <param name="location"></param>
        /// <returns></returns>
        int FindHorizontalLinePassingThrough(Point location);

        /// <summary>
        /// finds the index of the horizontal line connected on the right hand side of the group represented by the indexList
        /// </summary>
        /// <param name="indexList"></param>
        /// <returns></returns>
        int FindHorizontalLineOnRHS(IIndexList indexList);

        /// <summary>
        /// returns the index of the vertical line which is closest to the bottom of the group and above the given position
        /// </summary>
        /// <param name="position"></param>
        /// <returns></returns>
        int TraceVerticalLineUpFrom(Point position);
        /// <summary>
        /// Copies the adjacency entry between element indices; both must be valid in the element
        /// list.
        /// </summary>
        void CopyAdjListEntryFromTo(int fromIndex, int toIndex);
        /// <summary>
        /// Returns the number of lines removed.
        /// </summary>
        int RemoveHorizontalLines();
        /// <summary>
        /// Removes at most one line and moves current like RemoveContinuationLines.
        /// </summary>
        bool RemoveHorizontalLine(int minimumRungWidth, ref Point current);
        void ReplaceIndexWithIndexList(IRungElement rungElement, int indexToReplace);


        /// <summary>
        /// Adds a new ladder line after the given ladderLine and returns its index
        /// </summary>
        /// <param name="currentStartPostion"></param>
        /// <returns></returns>
        int AddLadderLine(Point currentStartPostion);

        /// <summary>
        /// Adds a new ladder column
        /// </summary>
        void AddLadderColumn(Point currentStartPostion);
        /// <summary>
        /// Deletes the selected coil provide it is not the only element in this rung
        /// </summary>
        /// <param name="currentUndoStack">The undo stack.</param>
        void DeleteCoil(Point currentStartPostion, IStack currentUndoStack);

        void DeleteLadderLine(Point currentStartPostion);

        /// <summary>
        /// Counterpart of DeleteLadderLine for a column.
        /// </summary>
        void DeteteLadderColumn(Point currentStartPostion);

        bool IsDisableParallel(string programName, int programID, IRungElement rungElement);
        bool IsTimerPlacedBetweenVerticalLine(string programName, int programID, IRungElement rungElement);
        bool IsEndEquivalentProper(string programName, int programID, IRungElement rungElement);
        bool IsOutputEquivalentStrict(string programName, int programID, IRungElement rungElement);
        void SetRPRInfo();
        void AddPowerRails(Size newRungSize);
        void DeletePowerRails();
        void AddConnectingLines(IRung newRungElementList);
        void IncreaseLadderWidth(int columns, Point rprPosition);
        /// <summary>
        /// isRecursive also follows members further to the left, not just direct neighbours.
        /// </summary>
        bool HasMemberOnLeft(IIndexList indexList, int member, bool isRecursive = false);
        /// <summary>
        /// Returns whether anything was changed.
        /// </summary>
        bool CleanupRung();

        #region Relocation
        /// <summary>
        /// Run after structural edits so element positions match the grid again.
        /// </summary>
        void RelocateElements();
        #endregion

        #region Inline Edit

        int StartAdressByte { get; set; }
        /// <summary>
        /// Checks each element against the PLC system version before an inline edit is downloaded.
        /// </summary>
        bool CheckPlcSystemVersion(IPlc plc, ISymbolTable symbolTable, int systemVersion);

        #endregion Inline Edit
        Size RungSize { get; set; }
        IEnumerable<IRungElement> GetSelectedRungElements();
        List<IRungElement> GetSelectedRungElementsList();
        /// <summary>
        /// The overload with a rectangle selects by that area rather than by the stored selection.
        /// </summary>
        List<IRungElement> GetSelectedRungElementsList(Rectangle selectedRungArea);
        void SetIsRungCommented(bool newValue);

        #region Search Operand/Instruction
        bool FindString(string stringToFind, Search searchParameters, ISymbolTable symbolTable, ref Point logicalPosition);
        bool FindInstruction(string instructionName, Search searchParameters, ref Point logicalPosition);
        /// <summary>
        /// pointToReplace and logicalPosition carry the search position between calls, so repeated
        /// calls move on.
        /// </summary>
        bool FindStringToReplace(string stringToFind, Search searchParameter, ISymbolTable symbolTable, ref Point logicalPosition, ref int pointToReplace,
            bool searchForInvert);

        #endregion Search Operand/Instruction
        #region Bookmarks
        void CreateBookmark(uint bookmarkIndex, Point xyPosition);
        void DeleteBookmark(uint bookmarkIndex);
        /// <summary>
        /// Bookmarks can be removed by index or by cell position; both refer to the same element
        /// flag.
        /// </summary>
        void DeleteBookmark(Point xyPosition);
        void DeleteAllBookmarks();
        IRungElement FindBookmark(uint bookmarkIndex);
        IRungElement FindBookmark(Point xyPosition);
        int GetBookmarkCount();
        #endregion Bookmarks

        void SetIsRungSelected(bool newValue);
        void DeleteSelection(IStack undoStack);
        Rectangle GetSelectedRungArea();

        #region Copy & Paste
        /// <summary>
        /// Copy selection done on the rung
        /// </summary>
        /// <returns>list of rung elements of the selected area</returns>
        List<IRungElement> CopySelection();
        /// <summary>
        /// Retrives the selected rung elements for cut operation
        /// </summary>
        /// <returns>list of rung elements having selected</returns>
        List<IRungElement> RetriveSelectedRungElements();
        /// <summary>
        /// Copies the elements too, so pasting and undo do not share state with the source rung.
        /// </summary>
        IRung CreateDeepCopy();
        #endregion Copy & Paste

        List<OperandStruct> GetSelectedOperands();
    }
}
