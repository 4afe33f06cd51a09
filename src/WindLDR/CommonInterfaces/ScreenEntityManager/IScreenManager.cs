/*
 * Defines the manager that holds one ladder view per diagram, selected by an integer diagram ID.
 * Views are registered through AddMainScreen or the AddProgramScreen overloads for subroutines and
 * user-defined macros, renumbered through UpdateDiagramID, and removed through DeleteLadderView or
 * the DeleteAll methods. Most editing, drawing, cursor and clipboard calls mirror IProgramView's,
 * with a leading diagram ID and usually without its IStack parameter. Instead, undo and redo
 * stacks are reached per diagram through GetUndoStack and GetRedoStack.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using WindLDR.CommonInterfaces.DialogManager;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Structures;

namespace WindLDR.CommonInterfaces.ScreenEntityManager
{
   public  interface IScreenManager
    {
        /// <summary>
        /// Settable delegate hook of type DelSelectCoil, held by the manager for callers to assign.
        /// </summary>
        DelSelectCoil DelegateSelectCoil { get; set; }

        /// <summary>
        /// Adds the main screen.
        /// </summary>
        /// <param name="graphicsObject">The graphics object.</param>
        /// <param name="cientRectangle">The cient rectangle.</param>
        /// <param name="ladder">The ladder.</param>
        void AddMainScreen(int diagramID, Graphics graphicsObject, Rectangle cientRectangle, ILadder ladder);

        /// <summary>
        /// Adds the program screen.
        /// </summary>
        /// <param name="graphicsObject">The graphics object.</param>
        /// <param name="clientRectangle">The client rectangle.</param>
        /// <param name="subroutine">The subroutine.</param>
        void AddProgramScreen(int diagramID, Graphics graphicsObject, Rectangle clientRectangle, ISubroutine subroutine);
        /// <summary>
        /// Same registration as the subroutine overload, for a user-defined macro's diagram.
        /// </summary>
        void AddProgramScreen(int diagramID, Graphics graphicsObject, Rectangle clientRectangle, IUserDefineMacro userDefineMacro);

        /// <summary>
        /// Unlike AddMainScreen, takes no ladder.
        /// </summary>
        void CreateMainScreen(int diagramID, Graphics graphicsObject, Rectangle clientRectangle);

        void RedrawScreen(int diagramID, Graphics graphicsObject, Rectangle clientRectangle);

        /// <summary>
        /// Takes the old and new IDs and reports the outcome as a bool.
        /// </summary>
        bool UpdateDiagramID(int oldDiagramID, int newDiagramID);

        /// <summary>
        /// Print parameters match IProgramView.Print, with the diagram chosen by ladderDiagramID.
        /// </summary>
        void RePrintScreen(Graphics graphicsObject, Rectangle cropRectangle1, Rectangle clientRectangle, int ladderDiagramID, bool printRungNumbers, int PixelAtWhichRungToBePrinted, int rungIndex);

        /// <summary>
        /// Restores the view.
        /// </summary>
        /// <param name="subroutine">The subroutine.</param>
        /// <param name="graphics">The graphics.</param>
        void RestoreView(ISubroutine subroutine, Graphics graphics);

        /// <summary>
        /// Counterpart of RecreateLadderScreen with no diagram ID argument.
        /// </summary>
        void RecreateAllScreens();

        /// <summary>
        /// Recreates the screen.
        /// </summary>
        void RecreateLadderScreen(int diagramID);

        /// <summary>
        /// Selection, erase and excursion calls from here on drop IProgramView's IStack parameter;
        /// only the diagram ID is added.
        /// </summary>
        void ChangeSelectionArea(int diagramID, Point mousePoint, int cursorID, int selectionCriteria);

        void UpdatePivotPoint(int diagramID, Point selectionStartPoint);

        void DrawEraseLines(int diagramID, Point startMousePoint, Point endMousePoint);

        void DrawEraseLinesWithoutContinuationLines(int diagramID, Point startMousePoint, Point endMousePoint);

        void EraseLines(int diagramID, Point startMousePoint, Point endMousePoint);

        bool DrawExcursion(int diagramID, Graphics graphics, Point startMousePoint, Point endMousePoint);

        bool DrawRedEraseExcursion(int diagramID, Graphics graphics, Point startMousePoint, Point endMousePoint);

        /// <summary>
        /// Four overloads mirroring IProgramView.AddRungElement, keyed by diagram ID and without an
        /// undo stack.
        /// </summary>
        void AddRungElement(int diagramID, Point startPoint, int coilType, int symbolRef, bool isEditCoil);
        void AddRungElement(int diagramID, Point startPoint, int coilType, List<OperandStruct> symbolRefSource, string[] commincationData, bool isEditCoil);
        void AddRungElement(int diagramID, Point startPoint, int coilType, List<OperandStruct> symbolRefSource, global::CommonInterfaces.IRungElementConfiguration rungElementConfigurationData, bool isEditCoil);
        void AddRungElement(int diagramID, Point startPoint, int coilType, List<OperandStruct> symbolRefSource, EnumDataTypes dataType, bool isEditCoil);

        void InsertLadderLine(int diagramID);

        void InsertLadderColumn(int diagramID);

        void InsertRung(int diagramID);

        void AppendLadderLine(int diagramID);

        void AppendLadderColumn(int diagramID);

        void AppendRung(int diagramID);

        void DeleteCoil(int diagramID);

        void DeleteLadderLine(int diagramID);

        void DeleteLadderColumn(int diagramID);

        void DeleteRung(int diagramID);

        void DeleteSelection(int diagramID);

        void SplitRung(int diagramID);

        void JoinRung(int diagramID);

        /// <summary>
        /// Unlike the other editing calls here, this one still takes the undo stack explicitly.
        /// </summary>
        void IncrementDecrementOperands(int diagramID, int incrementValue, IStack currentUndoStack);

        void SwitchRungElement(int diagramID);

        ILadder GetMainProgram();

        IProgram GetProgram(int diagramID);

        void SetMnemonicList(int diagramID, IProgram program);

        void DeleteLadderView(int LadderID);

        /// <summary>
        /// Combines cut, copy and paste in one call: the int picks the menu option, and incremental
        /// paste uses incrementValue.
        /// </summary>
        void PerformCutCopyPaste(int diagramID, int menuButtonOption, bool incrementalPaste, int incrementValue);

        void CopySelection(int diagramID, bool updatePivotPoint);

        bool PasteSelection(int diagramID);

        bool IsInSelectionArea(int diagramID, Point currentMousePosition);

        void SelectNextRung(int diagramID);

        /// <summary>
        /// Modified flags are per diagram and have project-wide counterparts in IsProjectModified
        /// and SetModifiedFlagForAllPrograms.
        /// </summary>
        void SetModifiedFlag(int diagramID, bool isModified);

        bool GetModifiedFlag(int diagramID);

        bool IsProjectModified();

        void SetEditorMode(int diagramID, EnumEditorMode editorMode);

        IRungElement GetSelectedRungElement(int diagramID);

        Rectangle GetClientRectangle(int diagramID);

        List<IRungElement> GetVisibleRungElementList(int diagramID);

        bool IsOnSelectionFrameArea(int diagramID, Graphics graphics, Rectangle clientRectangle, Point currentMousePosition);

        List<OperandStruct> GetSelectedOperands(int diagramID);

        int GetRungIndexForCommentArea(int diagramID, Rectangle clientRectangle, Point mousePoint);

        int GetRungIndexForRungSeperator(int diagramID, Rectangle clientRectangle, Point mousePoint);

        void UpdateSymbolReferences(int diagramID, int oldSymbolID, int newSymbolID);
        /// <summary>
        /// Second delegate hook, of type delUpdateScreen.
        /// </summary>
        delUpdateScreen DelegateEnableUndoMenuItem { get; set; }
        Size CalculateLadderDiagramSize(int diagramID);

        /// <summary>
        /// Bulk removal covers subroutine views, user-defined macro views or all views, while
        /// single views go through DeleteLadderView.
        /// </summary>
        void DeleteAllSubroutineView();
        void DeleteAllUserDefineMacroView();
       
        void DeleteAllViews();
        /// <summary>
        /// Cursor moves mirror IProgramView's, keyed by diagram ID and without an undo stack.
        /// </summary>
        void MoveCursorLeft(int diagramID, Keys keyCombination, bool isEditingMode);

        void MoveCursorRight(int diagramID, Keys keyCombination, bool isEditingMode);
        void MoveCursorDownOneLadderLine(int diagramID, Keys keyCombination);
        void MoveCursorDown(int diagramID, Keys keyCombination);

        void MoveCursorUpOneLadderLine(int diagramID, Keys keyCombination, bool isEditingMode);

        void MoveCursorToNextRung(int diagramID);

        /// <summary>
        /// Undo and redo stacks are held per diagram ID: created together, removed together, and
        /// cleared as a whole list.
        /// </summary>
        IStack GetRedoStack(int diagramID);

        void UndoLastAction(int diagramID);

        void RedoLastUndoAction(int diagramID);

        IStack GetUndoStack(int diagramID);

        void CreateNewUndoAndRedoStack(int diagramID);

        void RemoveUndoAndRedoStack(int diagramID);

        void ClearUndoRedoStackList();

        void SetModifiedFlagForAllPrograms(bool isModified);
    }
}
