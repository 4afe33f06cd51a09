using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Structures;

namespace WindLDR.CommonInterfaces.ScreenEntityManager
{
    /// <summary>
    /// Comparable, so views can be sorted, with a DiagramID that ties the view to its program.
    /// </summary>
    public interface IProgramView : IComparable<IProgramView>
    {
        int DiagramID
        {
            get;
            set;
        }

        bool IsModified
        {
            get;
            set;
        }

        Rectangle ClientRectangle
        {
            get;
        }

        /// <summary>
        /// Each AddRungElement overload records the change on the given undo stack.
        /// </summary>
        void AddRungElement(Point startMousePoint, int coilType, int symbolRef, bool isEditCoil, IStack currentUndoStack);
        void AddRungElement(Point startPoint, int coilType, List<OperandStruct> symbolRefSource, EnumDataTypes dataType, bool isEditCoil, IStack currentUndoStack);
        void AddRungElement(Point startPoint, int coilType, List<OperandStruct> symbolRefSource, string[] communicationData, bool isEditCoil, IStack currentUndoStack);
        void AddRungElement(Point startPoint, int coilType, List<OperandStruct> symbolRefSource, global::CommonInterfaces.IRungElementConfiguration rungElementConfigurationData, bool isEditCoil, IStack currentUndoStack);

        /// <summary>
        /// Changes the selection area.
        /// </summary>
        /// <param name="mousePoint">The mouse point.</param>
        /// <param name="cursorID">The cursor ID.</param>
        /// <param name="selectionCriteria">The selection criteria.</param>
        void ChangeSelectionArea(Point mousePoint, int cursorID, int selectionCriteria);

        /// <summary>
        /// Updates the pivot point.
        /// </summary>
        /// <param name="selectionStartPoint">The selection start point.</param>
        void UpdatePivotPoint(Point selectionStartPoint);

        /// <summary>
        /// Draws the erase lines.
        /// </summary>
        /// <param name="startMousePoint">The start mouse point.</param>
        /// <param name="endMousePoint">The end mouse point.</param>
        void DrawEraseLines(Point startMousePoint, Point endMousePoint, IStack currentUndoStack);

        /// <summary>
        /// Draws the erase lines WITHOUT CONTINUATION LINES
        /// </summary>
        /// <param name="startMousePoint">The start mouse point.</param>
        /// <param name="endMousePoint">The end mouse point.</param>
        void DrawEraseLinesWithoutContinuationLines(Point startMousePoint, Point endMousePoint, IStack currentUndoStack);

        /// <summary>
        /// Erases the lines.
        /// </summary>
        /// <param name="startMousePoint">The start mouse point.</param>
        /// <param name="endMousePoint">The end mouse point.</param>
        void EraseLines(Point startMousePoint, Point endMousePoint, IStack currentUndoStack);

        /// <summary>
        /// Draws the specified graphics object.
        /// </summary>
        /// <param name="graphicsObject">the graphics.</param>
        /// <param name="clientRectangle">the drawrect.</param>
        void Draw(Graphics graphicsObject, Rectangle clientRectangle);

        /// <summary>
        /// PixelAtWhichRungToBePrinted and rungIndex let a long diagram be printed one page at a
        /// time.
        /// </summary>
        void Print(Graphics graphicsObject, Rectangle cropRectangle1, Rectangle clientRectangle, bool printRungNumbers, int PixelAtWhichRungToBePrinted, int rungIndex);

        IProgram GetProgram();

        void SetMnemonicList(IProgram program);

        /// <summary>
        /// isEditingMode changes how the cursor moves while an element is being edited.
        /// </summary>
        void MoveCursorLeft(Keys keyCombination, bool isEditingMode, IStack currentUndoStack);

        void MoveCursorRight(Keys keyCombination, bool isEditingMode, IStack currentUndoStack);
        void MoveCursorDownOneLadderLine(Keys keyCombination, IStack currentUndoStack);
        void MoveCursorUpOneLadderLine(Keys keyCombination, bool isEditingMode, IStack currentUndoStack);
        void MoveCursorToNextRung(IStack currentUndoStack);
        void MoveCursorDown(Keys keyCombination, IStack currentUndoStack);

        void SelectNextRung();

        /// <summary>
        /// Inserts the ladder line.
        /// </summary>
        void InsertLadderLine();

        /// <summary>
        /// Inserts the ladder column.
        /// </summary>
        void InsertLadderColumn();

        /// <summary>
        /// Inserts the rung.
        /// </summary>
        void InsertRung();

        /// <summary>
        /// Appends the ladder line.
        /// </summary>
        void AppendLadderLine(IStack currentUndoStack);

        /// <summary>
        /// Appends the ladder column.
        /// </summary>
        void AppendLadderColumn();

        /// <summary>
        /// Appends the rung.
        /// </summary>
        void AppendRung();

        /// <summary>
        /// Deletes the coil.
        /// </summary>
        void DeleteCoil(IStack currentUndoStack);

        /// <summary>
        /// Deletes the ladder line.
        /// </summary>
        void DeleteLadderLine();

        /// <summary>
        /// Deletes the ladder column.
        /// </summary>
        void DeleteLadderColumn();

        /// <summary>
        /// Deletes the rung.
        /// </summary>
        void DeleteRung(IStack currentUndoStack);

        /// <summary>
        /// Draws a preview while dragging, and returns whether anything was drawn.
        /// </summary>
        bool DrawExcursion(Graphics graphics, Point startMousePoint, Point endMousePoint, IStack currentUndoStack);

        bool DrawRedEraseExcursion(Graphics graphics, Point startMousePoint, Point endMousePoint, IStack currentUndoStack);

        void SetEditorMode(EnumEditorMode editorMode);

        IRungElement GetSelectedRungElement();

        /// <summary>
        /// Deletion goes through the undo stack so that it can be reversed.
        /// </summary>
        void DeleteSelection(IStack currentUndoStack);

        bool IsInSelectionArea(Point currentMousePosition);

        void SplitRung();

        void JoinRung();

        void ClearSelection();

        /// <summary>
        /// Fills the clipboard object that is passed in rather than returning a new one.
        /// </summary>
        void CopySelection(IStack currentUndoStack, IClipboardDataObject clipboardDataObject);
        /// <summary>
        /// rungIndexIncrementValue offsets the rung index of each pasted rung.
        /// </summary>
        void PasteRung(IRung rungToPaste, int rungIndexIncrementValue);
        /// <summary>
        /// maxColumnLength limits how far the pasted element may extend to the right.
        /// </summary>
        void PasteRungElement(Point pastePosition, IRungElement rungElementToPaste, bool isEditCoil, IStack currentUndoStack, string[] communicationData, int maxColumnLength);

        bool IsOnSelectionFrameArea(Graphics graphics, Rectangle clientRectangle, Point currentMousePosition);

        List<OperandStruct> GetSelectedOperands();

        void IncrementDecrementOperands(int incrementValue, IStack currentUndoStack);

        /// <summary>
        /// Maps a mouse point to the index of the rung whose comment area contains it.
        /// </summary>
        int GetRungIndexForCommentArea(Rectangle clientRectangle, Point mousePoint);

        int GetRungIndexForRungSeperator(Rectangle clientRectangle, Point mousePoint);

        void SwitchRungElement(IStack currentUndoStack);

        /// <summary>
        /// Called after a symbol is renumbered, so that operands keep pointing at the same tag.
        /// </summary>
        void UpdateSymbolReferences(int oldSymbolID, int newSymbolID);

        /// <summary>
        /// The size is used to set the scroll extents of the view.
        /// </summary>
        Size CalculateLadderDiagramSize();
    }
}
