/*
 * Draws one ladder rung to the screen and to the printer, and carries out the editing commands
 * that change that rung. Every edit works on the wrapped IRung. An element insert goes through
 * Add, which calls PreAddRungElement, then AdjustRungElementPosition, then
 * rungObject.AddRungElement, then PostAddRungElement. Add pushes ActionDataItem records onto the
 * caller's undo stack and finishes with CreateRungView. Screen drawing stacks three bands from the
 * rung's start pixel: comment, ladder (sized by OffsetToLadderArea) and mnemonics; the Print path
 * repeats that layout. The methods share the clientRectangle field, the needUndo flag and the
 * global LadderPreferences, whose RungCommentFlag is switched on only while a commented rung's
 * ladder is being drawn.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using CommonInterfaces;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.ScreenEntityManager;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.DataClasses;
using WindLDR.DataClasses.Instructions;
using WindLDR.DataClasses.Instructions.AdvancedInstructions;
using WindLDR.DataClasses.Instructions.LineElements;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Objects;
using WindLDR.Globals.PLCTypeDependentFunctionalities;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Structures;
using WindLDR.Globals.WindLDROptions;
using WindLDR.ScreenEntityManager.InstructionsView;
using WindLDR.UserControls;
using System.Text.RegularExpressions;

namespace WindLDR.ScreenEntityManager
{
    /// <summary>
    /// This is the concrete implemetation of RungView.
    /// </summary>
    public partial class RungView : IRungView
    {
        #region IRungView Members

        /// <summary>
        /// The rung model that every method here reads and edits. The parameterless constructor
        /// creates a fresh Rung(0); the other constructor takes the caller's rung, so edits made
        /// here are visible to whoever else holds that rung.
        /// </summary>
        private IRung rungObject;
        /// <summary>
        /// This function Displays the rung on teh ladder diagram screen
        /// when the application is in Idle State.
        /// </summary>
        /// <param name="graphicsObject">the graphics object to be used for drawing</param>
        /// <param name="drawRectangle">the rectancle to be drawn</param>
        void IRungView.Draw(Graphics graphicsObject, Rectangle drawRectangle, Rectangle clientRectangle)
        {
            // RungCommentFlag is a shared global preference. It is first cleared and then set only
            // if this rung is commented, so the value left by the previously drawn rung never
            // leaks into this one. It is cleared again once the ladder band is done.
            WindLDROptionsData.LadderPreferences.RungCommentFlag = false;
            if (rungObject.IsRungCommented() == true) WindLDROptionsData.LadderPreferences.RungCommentFlag = true;

            // Kept so that ShouldDrawRungElment, which has no rectangle parameter, can test
            // visibility against the area last drawn.
            this.clientRectangle = clientRectangle;
            // The client rectangle's Left and Top are the current horizontal and vertical scroll
            // offsets in ladder pixel space.
            long draw_XScrollPos = clientRectangle.Left;
            long draw_YScrollPos = clientRectangle.Top;

            // Converts the rung's absolute start pixel into a screen pixel. Example: a rung
            // starting at 1200 with the view scrolled to Top 1000 is drawn from y = 200.
            int currentStartPixel = (int)(rungObject.GetStartPixel() - draw_YScrollPos);

            // The comment is drawn first at the very top of the rung. The ladder then starts
            // OffsetToLadderArea pixels lower, and that offset is zero when comments are hidden.
            DrawRungComment(graphicsObject , currentStartPixel, draw_XScrollPos, 0 , rungObject.GetNumberOfRungCommentLinesToDisplay());

            // Each drawing phase runs while holding simulationLock, so any other code that locks
            // the same object cannot run between the steps of a phase.
            lock (simulationLock)
            {
                // isMonitoring is passed as false, so DisplayRung never takes its monitoring early
                // return on this path.
                DisplayRung(graphicsObject, currentStartPixel + OffsetToLadderArea(), false , drawRectangle , draw_XScrollPos );
            }

            // Cleared before the mnemonic band, which selects its own colour from IsRungCommented
            // instead of the flag.
            WindLDROptionsData.LadderPreferences.RungCommentFlag = false;
            lock (simulationLock)
            {
                if (WindLDROptionsData.LadderPreferences.CanDisplayMnemonics == true)
                {
                    // The mnemonic band starts below the comment band and all displayed ladder
                    // lines. Each ladder line is CoilHeight tall plus (comment lines per coil +
                    // symbol lines per coil + separator) text lines. Example: 2 lines, CoilHeight
                    // 20, 1 + 1 + 1 text lines of height 10 gives 2·20 + 2·3·10 = 100 pixels below
                    // the comment band.
                    currentStartPixel += (int)(OffsetToLadderArea() + rungObject.GetNumberOfLadderLinesToDisplay() * WindLDROptionsData.LadderPreferences.CoilHeight +
                        rungObject.GetNumberOfLadderLinesToDisplay() * (WindLDROptionsData.LadderPreferences.GetCommentLinesPerCoil(programID) + WindLDROptionsData.LadderPreferences.GetSymbolLinesPerCoil(programID) + WindLDROptionsData.LadderPreferences.LadderLineSeperator) * WindLDROptionsData.LadderPreferences.AvrageCharacterHeight);
                    DisplayMnemonics(graphicsObject, currentStartPixel, 0, rungObject.GetNumberOfMnemonicLinesToDisplay());
                }
            }
            lock (simulationLock)
            {
                // The selection frame is drawn last, on top of the comment, ladder and mnemonics,
                // and only for a rung selected as a whole.
                if (rungObject.IsRungSelected()) DrawRungSelectionFrame(graphicsObject , clientRectangle);
            }
        }

        /// <summary>
        /// This function flags continous lines (-) from the current position.
        /// </summary>
        /// <param name="logicalStartDrawPosition">the logical start position for drawing</param>
        /// <param name="logicalEndDrawPosition">the logical end position for drawing</param>
        bool IRungView.DrawEraseLines(Point logicalStartDrawPosition, Point logicalEndDrawPosition)
        {
            // Orders the two drag corners so a drag in any direction covers the same cells, and
            // clamps negatives to 0. Example: start (5,2), end (1,4) gives columns 1..5 and rows
            // 2..4.
            int drawStartPositionX = Math.Max(0, Math.Min(logicalStartDrawPosition.X, logicalEndDrawPosition.X));
            int drawEndPositionX = Math.Max(0, Math.Max(logicalStartDrawPosition.X, logicalEndDrawPosition.X));
            int drawStartPositionY = Math.Max(0, Math.Min(logicalStartDrawPosition.Y, logicalEndDrawPosition.Y));
            int drawEndPositionY = Math.Max(0, Math.Max(logicalStartDrawPosition.Y, logicalEndDrawPosition.Y));

            // Becomes true as soon as any single line element is accepted. Rejected cells, such as
            // occupied ones, are skipped silently.
            bool shouldDraw = false;

            // Horizontal lines go on the drag's starting row, not the normalized top row. The end
            // column is exclusive. With columns 1..5, cells 1, 2, 3 and 4 receive a horizontal
            // line.
            for (int currentPositionX = drawStartPositionX; currentPositionX < drawEndPositionX; currentPositionX++)
            {
                // Each cell gets its own one-cell element built through the same factory that the
                // other insert paths use.
                IRungElement newRungElement = Rung.NewRungElementFromCoilType(EnumCoilTypes.DIFF_HORIZONTALLINE, new Point(currentPositionX, logicalStartDrawPosition.Y), symbolTable);
                if (rungObject.AddRungElement(newRungElement))
                {
                    shouldDraw = true;
                }
            }

            // The vertical segment is placed on the end column and is skipped when that column
            // equals the rung's column count, i.e. when the drag ends at the right rail.
            if (rungObject.GetLadderColumns() != logicalEndDrawPosition.X)
            {
                for (int currentPositionY = drawStartPositionY; currentPositionY < drawEndPositionY; currentPositionY++)
                {
                    // Vertical lines span the normalized rows with the bottom row exclusive. Rows
                    // 2..4 produce vertical lines at rows 2 and 3.
                    IRungElement newRungElement = Rung.NewRungElementFromCoilType(EnumCoilTypes.DIFF_VERTICALLINE, new Point(logicalEndDrawPosition.X, currentPositionY), symbolTable);
                    if (rungObject.AddRungElement(newRungElement))
                    {
                        shouldDraw = true;
                        // The element views are rebuilt after each accepted vertical line. The
                        // horizontal loop leaves that to the caller's repaint.
                        CreateRungView();
                    }
                }
            }

            // The caller uses this to decide whether a repaint is needed. No undo records are
            // pushed by this method.
            return shouldDraw;
        }

        /// <summary>
        /// This function removes continuos lines (-) from the layout window
        /// </summary>
        /// <param name="logicalStartDrawPosition">the logical start position from where the coil to be removed</param>
        /// <param name="logicalEndDrawPosition">the logical end position from where the coil to be removed</param>
        bool IRungView.EraseLines(Point logicalStartDrawPosition, Point logicalEndDrawPosition)
        {
            // Same corner normalization as DrawEraseLines, so erasing a drag clears exactly the
            // cells that drawing the same drag would have filled.
            int drawStartPositionX = Math.Max(0, Math.Min(logicalStartDrawPosition.X, logicalEndDrawPosition.X));
            int drawEndPositionX = Math.Max(0, Math.Max(logicalStartDrawPosition.X, logicalEndDrawPosition.X));
            int drawStartPositionY = Math.Max(0, Math.Min(logicalStartDrawPosition.Y, logicalEndDrawPosition.Y));
            int drawEndPositionY = Math.Max(0, Math.Max(logicalStartDrawPosition.Y, logicalEndDrawPosition.Y));

            bool shouldDraw = false;

            for (int currentPositionX = drawStartPositionX; currentPositionX < drawEndPositionX; currentPositionX++)
            {
                Point currentStartPosition = new Point(currentPositionX, logicalStartDrawPosition.Y);
                // DeleteRungElement is told the coil type, so only horizontal lines are removed
                // from these cells and contacts or boxes there stay in place.
                if (rungObject.DeleteRungElement(currentStartPosition, EnumCoilTypes.DIFF_HORIZONTALLINE))
                {
                    shouldDraw = true;
                }
            }

            // As with drawing, the vertical part is skipped when the drag ends on the right-rail
            // column.
            if (rungObject.GetLadderColumns() != logicalEndDrawPosition.X)
            {
                for (int currentPositionY = drawStartPositionY; currentPositionY < drawEndPositionY; currentPositionY++)
                {
                    Point currentStartPosition = new Point(logicalEndDrawPosition.X, currentPositionY);
                    // Only vertical lines on the end column are removed, one per row in the
                    // normalized range with the bottom row excluded.
                    if (rungObject.DeleteRungElement(currentStartPosition, EnumCoilTypes.DIFF_VERTICALLINE))
                    {
                        shouldDraw = true;
                        CreateRungView();
                    }
                }
            }
            // True when at least one line was removed. Like DrawEraseLines, this method records
            // nothing for undo.
            return shouldDraw;
        }

        /// <summary>
        /// Add new Rung element to the Rung Object. Wrapper function to call a helper function
        /// at the puppeteer level
        /// </summary>
        /// <param name="logicalPosition">the starting position of teh element to be added</param>
        /// <param name="coilType">the type of the coil</param>
        /// <param name="symbolRef">the reference to the symbol at teh time of adding a new operand</param>
        public bool AddRungElement(Point logicalPosition, int coilType, int symbolRef, ref Point currentSelPosition, bool isEditCoil, IStack currentUndoStack)
        {
            // The element is built from the coil type alone, with no operands, and Add then places
            // it, records undo and refreshes the views.
            IRungElement newRungElement = Rung.NewRungElementFromCoilType(coilType, logicalPosition, symbolTable);
            return Add(newRungElement, logicalPosition, ref currentSelPosition, isEditCoil, currentUndoStack);
        }

        /// <summary>
        /// This function deletes the rung element from the given start position on the basis
        /// of the coil type
        /// </summary>
        /// <param name="currentStartPosition">the start position of the element to be removed</param>
        /// <param name="coilType">the type of the coil that has to be removed</param>
        bool IRungView.DeleteRungElement(Point currentStartPosition, int coilType, IStack currentUndoStack)
        {
            // The element is looked up before deletion because the undo record must hold the
            // removed instance. Vertical lines are found by a separate lookup from all other
            // elements, matching how DeleteRungElement distinguishes them by coil type.
            bool shouldDraw = false;
            IRungElement originalElement = null;
            if (coilType == EnumCoilTypes.DIFF_VERTICALLINE)
            {
                originalElement = rungObject.GetVerticalLineAt(currentStartPosition);
            }
            else
            {
                originalElement = rungObject.GetNonVerticalLineAt(currentStartPosition);
            }

            // Undo is recorded only after the rung confirms the deletion, so a failed delete
            // leaves the undo stack unchanged.
            if (rungObject.DeleteRungElement(currentStartPosition, coilType) == true)
            {
                // With no undo stack, or no element found at the position, the deletion still
                // happens but cannot be undone.
                if (currentUndoStack != null && originalElement != null)
                {
                    // The record stores the rung index, cell, removed element and its coil type,
                    // which is enough to put the same element back at the same place.
                    IActionDataItem newAction = new ActionDataItem(UndoRedoActionType.RungElementDelete, rungObject.RungIndex, currentStartPosition, originalElement, originalElement.GetCoilType(), 0);
                    currentUndoStack.PushItem(newAction);
                }

                shouldDraw = true;
                CreateRungView();
            }
            // IsModified mirrors the outcome of this call: true after a deletion, false when
            // nothing was removed.
            rungObject.IsModified = shouldDraw;
            return shouldDraw;
        }

        #endregion

        #region Member functions
        /// <summary>
        /// This function add the rung element to the rung object
        /// </summary>
        /// <param name="newRungElement">the new rung element to add</param>
        /// <param name="startPosition">the start position of the element to add</param>
        private bool Add(IRungElement newRungElement, Point startPosition, ref Point currentSelectedPosition, bool isEditCoil, IStack currentUndoStack)
        {

            // Result of the insert; it only becomes true after every placement and undo step has
            // succeeded.
            bool shouldDraw = false;
            bool shouldPushCopyOfOrginalRung = false;
            int noOfUndoOperation = 0;

            // The line count is captured before anything changes, so growth caused by wrapping or
            // by tall elements can be detected later and recorded as a RungSizeChange.
            int originalLines = rungObject.GetLadderLines();

            newRungElement.ReformElement();
            // If the target cell lies inside a wider element, the insert snaps to that element's
            // first cell. Example: a 3-wide box starting at (4,1) clicked at (5,1) makes the start
            // position (4,1).
            IRungElement coveringLine = rungObject.GetNonVerticalLineCovering(startPosition);
            if (coveringLine != null)
            {
                startPosition = coveringLine.StartPosition;
            }
            // A cell that a box covers below its first line takes nothing: it is the box's input.
            for (int i = 0; i < rungObject.GetRungElementCount(); i++)
            {
                // A box with several inputs covers the rows below its first input down to its last
                // input row. Example: a box from column 3 up to end column 6, starting on row 1
                // with its last input on row 3, rejects cells (4,2) and (4,3) but not (4,1).
                IRungElement box = rungObject.GetRungElement(i);
                if (box.GetNoOfInputPositions() > 1 && box.StartPosition.X <= startPosition.X && startPosition.X < box.EndPosition.X
                    && box.StartPosition.Y < startPosition.Y && startPosition.Y <= box.GetStartPosition(box.GetNoOfInputPositions() - 1).Y)
                {
                    // Rejected before any snapshot, undo entry or rung change is made, so the
                    // caller sees no side effects.
                    return false;
                }
            }

            // A whole-rung snapshot is taken for outputs that must connect and for elements wider
            // or taller than one cell. These are the cases where later steps may add filler lines,
            // ladder lines or continuation markers, which an undo of a single element could not
            // reverse.
            if (((newRungElement.IsOutputEquivalent() == true && newRungElement.OutputMustBeConnected() == true) || newRungElement.GetRungElementSize().Width > 1 || newRungElement.GetRungElementSize().Height > 1) == true)
            {
                if (currentUndoStack != null)
                {
                    // CreateDeepCopy is called before any change, so RungReplace restores the rung
                    // exactly as it was before this insert.
                    IRung copyOfOriginalRung = rungObject.CreateDeepCopy();
                    noOfUndoOperation++;
                    copyOfOriginalRung.DeleteAllBookmarks();
                    IActionDataItem newAction = new ActionDataItem(UndoRedoActionType.RungReplace, copyOfOriginalRung.RungIndex, currentSelectedPosition, copyOfOriginalRung, 0);
                    currentUndoStack.PushItem(newAction);
                    // Remembered so that a failed insert can pop this entry again and the
                    // single-element undo branch further down is skipped.
                    shouldPushCopyOfOrginalRung = true;
                }
            }

            IRungElement originalRungElement = null;
            // Clears whatever line or element sits under the target. originalRungElement returns
            // the one element displaced, which is needed both for undo and for putting it back if
            // the insert fails.
            PreAddRungElement(newRungElement, ref originalRungElement, startPosition, isEditCoil);
            // needUndo is a field, so it is reset here for every insert. AdjustRungElementPosition
            // sets it when it wraps the element to a new line, and PostAddRungElement reads it for
            // outputs.
            needUndo = false;
            // This snapshot is taken after the target was cleared but before any repositioning. It
            // becomes the RungSizeChange undo state when the insert changes the line count.
            IRung copyOfOriginalRung1 = rungObject.CreateDeepCopy();
            // Coils and the other listed outputs are always right-aligned toward the rail. Other
            // elements are right-aligned only when they ask for it and the call is not an edit of
            // an existing coil.
            if (((isEditCoil == false && newRungElement.ShouldPlaceNextToRPR() == true) || newRungElement.GetCoilType() == EnumCoilTypes.DIFF_PLAINCOIL
                || newRungElement.GetCoilType() == EnumCoilTypes.DIFF_NEGATIVECOIL || newRungElement.GetCoilType() == EnumCoilTypes.DIFF_SETCOIL || newRungElement.GetCoilType() == EnumCoilTypes.DIFF_RESETCOIL
                || newRungElement.GetCoilType() == EnumCoilTypes.DIFF_OUTPUT || newRungElement.GetCoilType() == EnumCoilTypes.DIFF_MCWR
                || newRungElement.GetCoilType() == EnumCoilTypes.DIFF_INSTSET || newRungElement.GetCoilType() == EnumCoilTypes.DIFF_INSTRST || newRungElement.GetCoilType() == EnumCoilTypes.DIFF_OUTIMM) == true)
            {
                // This may move the element, add filler lines and continuation markers, and change
                // the rung's size, all before the element itself is inserted.
                AdjustRungElementPosition(newRungElement, newRungElement.StartPosition, ref needUndo);
            }
            // Taken just before insertion and passed to PostAddRungElement as the undo state for
            // column growth.
            IRung originalRungBeforeAddingRungElement = rungObject.CreateDeepCopy();
            // If the rung refuses the element, the RungReplace entry pushed earlier is popped and
            // the displaced element is put back.
            if (rungObject.AddRungElement(newRungElement) == false)
            {
                if (shouldPushCopyOfOrginalRung == true && currentUndoStack != null) currentUndoStack.PopItem();
                rungObject.AddRungElement(originalRungElement);
                return false;
            }

            // When the line count has changed, two records are pushed: the size change with the
            // pre-adjust snapshot, and the element add. The second is marked with NumberOfUndo 2
            // to match the pair pushed for this step.
            if (originalLines != rungObject.GetLadderLines())
            {
                if (currentUndoStack != null)
                {
                    noOfUndoOperation++;
                    IActionDataItem newAction = new ActionDataItem(UndoRedoActionType.RungSizeChange, rungObject.RungIndex, currentSelectedPosition, copyOfOriginalRung1, 0);
                    currentUndoStack.PushItem(newAction);

                    noOfUndoOperation++;
                    // The add record carries the original line count so the rung's former height
                    // is known alongside the element.
                    newAction = new ActionDataItem(UndoRedoActionType.RungElementAdd, rungObject.RungIndex, newRungElement.StartPosition, originalRungElement, newRungElement.GetCoilType(), originalLines);
                    newAction.NumberOfUndo = 2;
                    currentUndoStack.PushItem(newAction);
                }
            }
            else if (shouldPushCopyOfOrginalRung == false)
            {
                // Reached only when no whole-rung snapshot was pushed. A single record is enough
                // here because only one cell changed.
                if (currentUndoStack != null)
                {
                    IActionDataItem newAction = null;

                    // If an element was replaced, the record holds it at the selection position.
                    // Otherwise it holds null at the insert position, which marks a pure addition.
                    if (originalRungElement != null)
                    {
                        noOfUndoOperation++;
                        newAction = new ActionDataItem(UndoRedoActionType.RungElementAdd, rungObject.RungIndex, currentSelectedPosition, originalRungElement, originalRungElement.GetCoilType(), 0);
                        currentUndoStack.PushItem(newAction);
                    }
                    else
                    {
                        noOfUndoOperation++;
                        newAction = new ActionDataItem(UndoRedoActionType.RungElementAdd, rungObject.RungIndex, startPosition, originalRungElement, newRungElement.GetCoilType(), 0);
                        currentUndoStack.PushItem(newAction);
                    }
                }
            }

            // Handles the case where the inserted element sticks out past the rung's columns,
            // either by wrapping it to a new line or by widening the rung.
            PostAddRungElement(newRungElement, startPosition, currentSelectedPosition, originalRungBeforeAddingRungElement, currentUndoStack, noOfUndoOperation);

            // The selection follows the element's first input, which can differ from the requested
            // cell after right-alignment or wrapping. It is returned to the caller through the ref
            // parameter.
            currentSelectedPosition = newRungElement.GetStartPosition(0);
            shouldDraw = true;

            CreateRungView();
            // IsModified is set to true here, since this point is reached only after a successful
            // insert.
            rungObject.IsModified = shouldDraw;
            return shouldDraw;
        }

        /// <summary>
        /// Resolves overflow after insertion. With a fixed right rail the element is wrapped onto a
        /// new ladder line joined by continuation markers; otherwise the column count grows. There
        /// are two checks: the rung's width exceeding the columns, and the element's end column
        /// reaching them. Both can run for the same element.
        /// </summary>
        private void PostAddRungElement(IRungElement newRungElement, Point startPosition, Point currentSelectedPosition, IRung copyOfOriginalRung, IStack currentUndoStack, int noOfUndoOperation)
        {
            Point rightPowerRailPosition = rungObject.GetRightPowerRailPosition();
            // GetRungSize reflects the rung after the element was added, so a value above the
            // column count means something now extends past the rail.
            int currentColumnLength = rungObject.GetRungSize().Width;
            if (currentColumnLength > rungObject.GetLadderColumns())
            {
                // A fixed rail means the column count may not change, so the overflow has to be
                // moved onto a new line instead.
                if (WindLDROptionsData.LadderPreferences.IsRPRFixed == true)
                {
                    int originalColumnLength = rungObject.GetLadderColumns();
                    int yStartPosition = newRungElement.StartPosition.Y;
                    // span is the element's original column; the original row is filled with
                    // horizontal lines from here to the rail.
                    int span = newRungElement.StartPosition.X;

                    //Undo Information Collection
                    if (currentUndoStack != null)
                    {
                        noOfUndoOperation++;
                        // The snapshot is taken after the element was inserted but before
                        // wrapping, and noOfUndoOperation tells the record how many entries belong
                        // to this insert.
                        currentUndoStack.PushItem(new ActionDataItem(UndoRedoActionType.RungSizeChange, rungObject.RungIndex, currentSelectedPosition, rungObject.CreateDeepCopy(), noOfUndoOperation));
                    }

                    // The original row is kept for the filler and the continuation marker. The
                    // loop below then moves down row by row until CheckNoVerticalLine returns
                    // true, and the wrapped element goes on the row after that. Example: element
                    // on row 1, rows 1 and 2 fail the check, row 3 passes, so the element lands on
                    // row 4.
                    int yStartPositionForContinousLineNext = yStartPosition;
                    //Getting the yStartPosition of next line which is the start position the new ladder line
                    while (rungObject.CheckNoVerticalLine(yStartPosition) == false)
                    {
                        yStartPosition++;
                    }

                    //Getting the NonVerticalLine that covers the next position of the new ladder line
                    IRungElement continousLineNext = rungObject.GetNonVerticalLineCovering(new Point(0, yStartPosition + 1));
                    if (continousLineNext != null)
                    {
                        //Adding the new ladder line
                        for (int i = 0; i < newRungElement.GetRungElementSize().Height; ++i)
                        {
                            // One line is inserted per row of the element's height, each at the
                            // same position, pushing the existing content further down.
                            int result = rungObject.AddLadderLine(new Point(0, yStartPosition + 1));
                            rungObject.SetLadderLines(result);
                        }
                    }

                    Point newPosition = new Point();
                    // A right-aligned element gets horizontal lines from column 1 up to its left
                    // edge. Example: 10 columns and width 1 give filler on columns 1..8 and the
                    // element on column 9.
                    if (newRungElement.ShouldPlaceNextToRPR() == true)
                    {
                        for (int i = 0; i < originalColumnLength - newRungElement.GetRungElementSize().Width - 1; ++i)
                        {
                            IRungElement lineElement = new HorizontalLine(new Point(1 + i, yStartPosition + 1), 1);
                            rungObject.AddRungElement(lineElement);
                        }
                        newPosition = new Point(originalColumnLength - newRungElement.GetRungElementSize().Width, yStartPosition + 1);
                        newRungElement.SetStartPosition(0, newPosition);
                    }
                    else
                    {
                        // Column 0 of the new row is reserved for the ContinuationLinePrev marker,
                        // so a left-aligned element starts at column 1.
                        newPosition = new Point(1, yStartPosition + 1);
                        newRungElement.SetStartPosition(0, newPosition);
                    }

                    // The original row is filled from the element's old column up to the column
                    // before the rail. Example: span 6 with 10 columns fills columns 6, 7 and 8,
                    // leaving column 9 for the ContinuationLineNext marker.
                    for (int i = span; i < originalColumnLength - 1; i++)
                    {
                        IRungElement lineElement = new HorizontalLine(new Point(i, yStartPositionForContinousLineNext), 1);
                        rungObject.AddRungElement(lineElement);
                    }

                    // One Next marker per input, on consecutive original rows in the last column.
                    // The matching Prev markers go in column 0 of the new rows. No continuation
                    // numbers are assigned to them here.
                    for (int i = 0; i < newRungElement.GetNoOfInputPositions(); i++)
                    {
                        IRungElement next = new ContinuationLineNext(new Point(originalColumnLength - 1, yStartPositionForContinousLineNext + i));
                        rungObject.AddRungElement(next);
                    }
                    for (int i = 0; i < newRungElement.GetNoOfInputPositions(); i++)
                    {
                        IRungElement prev = new ContinuationLinePrev(new Point(0, yStartPosition + 1 + i));
                        rungObject.AddRungElement(prev);
                    }

                    // Tall elements need rows below their start. Example: start row 4, height 3, 6
                    // lines: 6 ≤ 7, so the count becomes 8.
                    if (newRungElement.GetRungElementSize().Height > 1)
                    {
                        if (rungObject.GetLadderLines() <= yStartPosition + newRungElement.GetRungElementSize().Height)
                        {
                            rungObject.SetLadderLines(yStartPosition + newRungElement.GetRungElementSize().Height + 1);
                        }
                    }
                    // For a multi-input element or a vertical line, the count is raised to end row
                    // plus height when that exceeds it. Otherwise an element at least as tall as
                    // the rung makes the count its end row plus 1.
                    if ((newRungElement.GetNoOfInputPositions() > 1 || newRungElement.GetCoilType() == EnumCoilTypes.DIFF_VERTICALLINE)
                        && newRungElement.GetEndPosition(0).Y + newRungElement.GetRungElementSize().Height > rungObject.GetLadderLines())
                    {
                        rungObject.SetLadderLines(newRungElement.GetEndPosition(0).Y + newRungElement.GetRungElementSize().Height);
                    }
                    else if (newRungElement.GetRungElementSize().Height >= rungObject.GetLadderLines())
                    {
                        rungObject.SetLadderLines(newRungElement.GetEndPosition(0).Y + 1);
                    }
                }
                else
                {
                    // Without a fixed rail the rung simply widens to the measured width, and the
                    // element stays where it is.
                    rungObject.SetLadderColumns(currentColumnLength);
                }
            }

            // This check is on the element's own end column and is independent of the width check
            // above, so it also runs after a wrap.
            if (newRungElement.EndPosition.X >= rungObject.GetLadderColumns())
            {
                // The condition reduces to: LOD-equivalent, or not output-equivalent. Outputs that
                // are not LOD-equivalent go to the final branch instead, where the rail is aligned
                // to them.
                if (newRungElement.IsLODEquivalent() == true || (newRungElement.IsLODEquivalent() == false && newRungElement.IsOutputEquivalent() == false))
                {
                    if (WindLDROptionsData.LadderPreferences.IsRPRFixed == true)
                    {
                        int originalColumnLength = rungObject.GetLadderColumns();
                        int yStartPosition = newRungElement.StartPosition.Y;
                        int span = newRungElement.StartPosition.X;

                        //Undo Information Collection
                        noOfUndoOperation++;
                        // Unlike the width branch, noOfUndoOperation has already been counted even
                        // when there is no undo stack; it is only used as the value stored in the
                        // record.
                        if (currentUndoStack != null)
                        {
                            currentUndoStack.PushItem(new ActionDataItem(UndoRedoActionType.RungSizeChange, rungObject.RungIndex, currentSelectedPosition, rungObject.CreateDeepCopy(), noOfUndoOperation));
                        }

                        // From here the wrap is the same as in the width branch: scan for the row,
                        // optionally insert lines, place the element, fill the old row and add one
                        // continuation pair per input.
                        int yStartPositionForContinousLineNext = yStartPosition;
                        //Getting the yStartPosition of next line which is the start position the new ladder line
                        while (rungObject.CheckNoVerticalLine(yStartPosition) == false)
                        {
                            yStartPosition++;
                        }

                        //Getting the NonVerticalLine that covers the next position of the new ladder line
                        IRungElement continousLineNext = rungObject.GetNonVerticalLineCovering(new Point(0, yStartPosition + 1));

                        // New lines are inserted only when column 0 of the target row is occupied,
                        // one per row of the element's height.
                        if (continousLineNext != null)
                        {
                            //Adding the new ladder line
                            for (int i = 0; i < newRungElement.GetRungElementSize().Height; ++i)
                            {
                                int result = rungObject.AddLadderLine(new Point(0, yStartPosition + 1));
                                rungObject.SetLadderLines(result);
                            }
                        }
                        // The element's start is replaced, so all of its later geometry (end
                        // position, inputs) follows the new row.
                        Point newPosition = new Point();
                        if (newRungElement.ShouldPlaceNextToRPR())
                        {
                            // Right-aligned filler from column 1; the element ends exactly at the
                            // last column before the rail.
                            for (int i = 0; i < originalColumnLength - newRungElement.GetRungElementSize().Width - 1; i++)
                            {
                                IRungElement lineElement = new HorizontalLine(new Point(1 + i, yStartPosition + 1), 1);
                                rungObject.AddRungElement(lineElement);
                            }
                            newPosition = new Point(originalColumnLength - newRungElement.GetRungElementSize().Width, yStartPosition + 1);
                            newRungElement.SetStartPosition(0, newPosition);
                        }
                        else
                        {
                            newPosition = new Point(1, yStartPosition + 1);
                            newRungElement.SetStartPosition(0, newPosition);
                        }

                        // Original row filler from the element's old column up to the column
                        // before the rail, where the Next marker goes.
                        for (int i = span; i < originalColumnLength - 1; i++)
                        {
                            IRungElement lineElement = new HorizontalLine(new Point(i, yStartPositionForContinousLineNext), 1);
                            rungObject.AddRungElement(lineElement);
                        }

                        // Each input gets a Next marker on its own original row and a Prev marker
                        // on the matching new row, so the continuation carries every input across.
                        for (int i = 0; i < newRungElement.GetNoOfInputPositions(); i++)
                        {
                            IRungElement next = new ContinuationLineNext(new Point(originalColumnLength - 1, yStartPositionForContinousLineNext + i));
                            rungObject.AddRungElement(next);
                        }
                        for (int i = 0; i < newRungElement.GetNoOfInputPositions(); i++)
                        {
                            IRungElement prev = new ContinuationLinePrev(new Point(0, yStartPosition + 1 + i));
                            rungObject.AddRungElement(prev);
                        }
                        // Extends the line count so the whole height of the wrapped element fits
                        // below its new row.
                        if (newRungElement.GetRungElementSize().Height > 1)
                        {
                            if (rungObject.GetLadderLines() <= yStartPosition + newRungElement.GetRungElementSize().Height)
                            {
                                rungObject.SetLadderLines(yStartPosition + newRungElement.GetRungElementSize().Height + 1);
                            }
                        }
                        // Same final height adjustment as in the width branch, using the element's
                        // end row after the move.
                        if ((newRungElement.GetNoOfInputPositions() > 1 || newRungElement.GetCoilType() == EnumCoilTypes.DIFF_VERTICALLINE)
                            && newRungElement.GetEndPosition(0).Y + newRungElement.GetRungElementSize().Height > rungObject.GetLadderLines())
                        {
                            rungObject.SetLadderLines(newRungElement.GetEndPosition(0).Y + newRungElement.GetRungElementSize().Height);
                        }
                        else if (newRungElement.GetRungElementSize().Height >= rungObject.GetLadderLines())
                        {
                            rungObject.SetLadderLines(newRungElement.GetEndPosition(0).Y + 1);
                        }
                    }
                    else
                    {
                        // The rung grows so one column remains after the element. Example: an
                        // element ending at column 9 makes the rung 10 columns wide.
                        rungObject.SetLadderColumns(newRungElement.EndPosition.X + 1);
                        // Recorded with the snapshot Add took just before insertion, so undo
                        // restores the narrower rung.
                        if (currentUndoStack != null)
                        {
                            noOfUndoOperation++;
                            currentUndoStack.PushItem(new ActionDataItem(UndoRedoActionType.RungSizeChange, rungObject.RungIndex, currentSelectedPosition, copyOfOriginalRung, noOfUndoOperation));
                        }
                    }
                }
                else
                {
                    // Outputs set the column count to their end column, so the right rail lines up
                    // with the output.
                    rungObject.SetLadderColumns(newRungElement.EndPosition.X);

                    // An undo entry is pushed only when AdjustRungElementPosition wrapped the
                    // element; a plain right-aligned output already has its undo from Add.
                    if (needUndo == true)
                    {
                        //Undo
                        if (currentUndoStack != null)
                        {
                            noOfUndoOperation++;
                            currentUndoStack.PushItem(new ActionDataItem(UndoRedoActionType.RungSizeChange, rungObject.RungIndex, currentSelectedPosition, copyOfOriginalRung, noOfUndoOperation));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Addes a rung element with given symbol reference and type at given start position
        /// </summary>
        /// <param name="startPoint">the starting position of the element</param>
        /// <param name="coilType">the coil type</param>
        /// <param name="symbolRef">the reference to the symbol</param>
        public bool AddRungElement(Point startPoint, int coilType, List<OperandStruct> symbolRefSource, EnumDataTypes dataType,
            ref Point currentSelPosition, bool isEditCoil, IStack currentUndoStack)
        {
            // This overload also applies operands, macro flags and a data type before handing the
            // element to the shared Add path.
            IRungElement newRungElement = null;
            newRungElement = Rung.NewRungElementFromCoilType(coilType, startPoint, symbolTable);

            // Operands are applied by list index. An empty list leaves the element with the
            // operands it was created with.
            for (int index = 0; index < symbolRefSource.Count; index++)
            {
                newRungElement.SetOperand(index, symbolRefSource[index]);
                // Only these four field types set a macro flag. Other operand types leave
                // MacroReadWrite and MacroStartingType as the factory created them.
                switch (symbolRefSource[index].EnumOperandFieldType)
                {
                    case EnumOperandFieldType.DDT:
                    case EnumOperandFieldType.WORD_WRITE_INSTRUCTION: // the communication macro dialog's Word Write
                        newRungElement.MacroReadWrite = 1;
                        break;
                    case EnumOperandFieldType.UX_MACROSTART:
                    case EnumOperandFieldType.LEVEL_TYPE_INSTRUCTION: // its LEVEL start
                        newRungElement.MacroStartingType = 1;
                        break;
                }
            }

            // The cast requires an AdvancedInstruction. Callers must pass NOTINITIALIZED for any
            // other element type, or the cast throws InvalidCastException.
            if (dataType != EnumDataTypes.NOTINITIALIZED)
            {
                ((AdvancedInstruction)newRungElement).SetDataType(dataType);
            }

            // Placement, undo and view refresh are identical to the other overloads, because all
            // of them end in Add.
            return Add(newRungElement, startPoint, ref currentSelPosition, isEditCoil, currentUndoStack);
        }

        /// <summary>
        /// Addes a rung element with given symbol reference and type at given start position
        /// </summary>
        /// <param name="startPoint">the starting position of the element</param>
        /// <param name="coilType">the coil type</param>
        /// <param name="symbolRef">the reference to the symbol</param>
        /// <param name="communicationData">An array of strings representing the communication data</param>
        public bool AddRungElement(Point startPoint, int coilType, List<OperandStruct> symbolRefSource, string[] communicationData,
            ref Point ptCurrentSelPosition, bool bIsEditCoil, IStack currentUndoStack)
        {
            // Variant for elements that carry communication settings as strings. The communication
            // data is attached before Add places the element.
            IRungElement newRungElement = null;
            newRungElement = Rung.NewRungElementFromCoilType(coilType, startPoint, symbolTable);

            for (int index = 0; index < symbolRefSource.Count; index++)
            {
                newRungElement.SetOperand(index, symbolRefSource[index]);
                // Only the DDT field type sets MacroReadWrite in this overload; no macro start
                // flag is set here.
                if (symbolRefSource[index].EnumOperandFieldType == EnumOperandFieldType.DDT)
                {
                    newRungElement.MacroReadWrite = 1;
                }
            }

            // The data array must not be null, since Length is read unconditionally. An empty
            // array leaves the element's communication data as created.
            if (communicationData.Length != 0)
            {
                // The size is set first, so the indexed writes that follow stay inside the
                // element's communication data.
                newRungElement.SetCommunicationDataSize(communicationData.Length);
                for (int index = 0; index < communicationData.Length; index++)
                {
                    newRungElement.SetCommunicationData(index, communicationData[index]);
                }
            }

            return Add(newRungElement, startPoint, ref ptCurrentSelPosition, bIsEditCoil, currentUndoStack);
        }

        ///<summary>
        /// Adds a rung element with its operands and its communication
        /// setting configuration.
        /// </summary>
        public bool AddRungElement(Point startPoint, int coilType, List<OperandStruct> symbolRefSource, IRungElementConfiguration rungElementConfigurationData,
           ref Point ptCurrentSelPosition, bool bIsEditCoil, IStack currentUndoStack)
        {
            // Variant that attaches a configuration object to the element after its operands are
            // set.
            IRungElement newRungElement = null;
            newRungElement = Rung.NewRungElementFromCoilType(coilType, startPoint, symbolTable);

            // Operands are set in list order, as in the other overloads.
            for (int index = 0; index < symbolRefSource.Count; index++)
            {
                newRungElement.SetOperand(index, symbolRefSource[index]);
            }

            // The configuration is assigned before Add, so the element placed and recorded for
            // undo already carries it.
            newRungElement.RungElementConfiguration = rungElementConfigurationData;
            
            // Shares the placement and undo logic of the other overloads.
            return Add(newRungElement, startPoint, ref ptCurrentSelPosition, bIsEditCoil, currentUndoStack);
        }

        /// <summary>
        /// This function removes the vertical line and link only elements
        /// before a rung element can be added
        /// </summary>
        /// <param name="rungElement">the rung element to the added</param>
        /// <param name="originalRungElement">the rung element that collides with the rung element to be added</param>
        /// <param name="currentStartPosition">the starting position of the rung element to add</param>
        public void PreAddRungElement(IRungElement rungElement, ref IRungElement originalRungElement, Point currentStartPosition, bool isEditCoil)
        {
            // Vertical lines only ever replace a vertical line at the same cell; horizontal
            // elements in that cell are left alone.
            if (EnumCoilTypes.DIFF_VERTICALLINE == rungElement.GetCoilType())
            {
                // The removed vertical line is returned through originalRungElement, so Add can
                // record it and restore it on failure.
                originalRungElement = rungObject.GetVerticalLineAt(currentStartPosition);
                if (originalRungElement != null)
                {
                    rungObject.DeleteVerticalLineAtPosition(currentStartPosition);
                }
            }
            else
            {
                // A wide element clears every cell it will cover, from right to left. Any element
                // overlapping one of those cells is removed whole through its own start position.
                if (rungElement.GetRungElementSize().Width > 1)
                {
                    IRungElement nonVerticalLineCovering = null;
                    // originalRungElement stays null for wide elements. They are always covered by
                    // Add's whole-rung snapshot, because width greater than 1 triggers it.
                    for (int i = rungElement.GetRungElementSize().Width; i > 0; i--)
                    {
                        Point p = new Point(currentStartPosition.X + (i - 1), currentStartPosition.Y);
                        nonVerticalLineCovering = rungObject.GetNonVerticalLineCovering(p);
                        if (nonVerticalLineCovering != null)
                        {
                            rungObject.DeleteNonVerticalLineAtPosition(nonVerticalLineCovering.GetStartPosition(0));
                        }
                    }
                }
                else
                {
                    // A one-cell element replaces whatever covers its cell. Deleting by the
                    // covering element's start removes a wider element whole, not just the one
                    // cell.
                    originalRungElement = rungObject.GetNonVerticalLineCovering(currentStartPosition);
                    if (originalRungElement != null)
                    {
                        rungObject.DeleteNonVerticalLineAtPosition(originalRungElement.StartPosition);
                    }
                }
            }
        }
        /// <summary>
        /// This function adjusts the rung element position before adding a new Rung element to the Rung object
        /// </summary>
        /// <param name="rungElementToAdd">the Rung element to add</param>
        /// <param name="currentSelPosition">The current position that is being selected</param>
        /// <param name="needUndo">a Fag to controle oerations with the undo stack</param>
        public void AdjustRungElementPosition(IRungElement rungElementToAdd, Point currentSelPosition, ref bool needUndo)
        {
            // Right-aligns a coil or rail-side element on its row. With a fixed rail and no room,
            // the element is moved to a new line joined by one pair of continuation markers.
            int originalColumnLength = rungObject.GetLadderColumns();
            int rungIndex = rungObject.RungIndex;

            // Whatever covers the last column of the element's row is removed, so the
            // right-aligned element can take that cell.
            IRungElement coveredElement = rungObject.GetNonVerticalLineCovering(new Point(originalColumnLength - 1, rungElementToAdd.StartPosition.Y));        //To delete the link only element at (RPR-1) pos.
            if (coveredElement != null)
            {
                rungObject.DeleteNonVerticalLineAtPosition(coveredElement.GetStartPosition(0));
            }

            // Overflow test: the element does not fit between the selected column and the rail.
            // Example: 10 columns, selected column 8, width 3 gives 11 > 10.
            if (currentSelPosition.X + rungElementToAdd.GetRungElementSize().Width > originalColumnLength)
            {
                if (WindLDROptionsData.LadderPreferences.IsRPRFixed == true)
                {
                    // originalLadderLine holds GetLadderColumns(), the same value as
                    // originalColumnLength.
                    int originalLadderLine = rungObject.GetLadderColumns();
                    int yStartPosition = rungElementToAdd.GetStartPosition(0).Y;
                    int span = rungElementToAdd.GetStartPosition(0).X;
                    int originalYStartPosition = yStartPosition;
                    IRungElement AdditionalRungElement = null;

                    // The same downward scan as in PostAddRungElement: the element goes on the row
                    // after the first row for which CheckNoVerticalLine returns true.
                    while (rungObject.CheckNoVerticalLine(yStartPosition) == false)
                    {
                        yStartPosition++;
                    }
                    // New lines are inserted only if column 0 of the row below is occupied, one
                    // per row of the element's height, at rows yStartPosition+1 and below.
                    AdditionalRungElement = rungObject.GetNonVerticalLineCovering(new Point(0, yStartPosition + 1));
                    if (AdditionalRungElement != null)
                    {
                        int height = rungElementToAdd.GetRungElementSize().Height;
                        for (int i = 1; i <= height; i++)
                        {
                            rungObject.SetLadderLines(rungObject.AddLadderLine(new Point(0, yStartPosition + i)));
                        }
                    }
                    // Right-aligned placement on the new row, with horizontal lines from column 1
                    // up to the element.
                    if (rungElementToAdd.ShouldPlaceNextToRPR() == true)
                    {
                        for (int i = 0; i < originalColumnLength - rungElementToAdd.GetRungElementSize().Width - 1; ++i)
                        {
                            IRungElement lineElement = new HorizontalLine(new Point(1 + i, yStartPosition + 1), 1);
                            rungObject.AddRungElement(lineElement);
                        }
                        rungElementToAdd.SetStartPosition(0, new Point(originalColumnLength - rungElementToAdd.GetRungElementSize().Width, yStartPosition + 1));
                    }
                    else
                    {
                        // Column 0 is left free for the ContinuationLinePrev marker.
                        rungElementToAdd.SetStartPosition(0, new Point(1, yStartPosition + 1));
                    }
                    // Fills the original row with horizontal lines from the element's old column
                    // up to the column before the rail.
                    for (int i = span; i < originalLadderLine - 1; i++)
                    {
                        IRungElement lineElement = Rung.NewRungElementFromCoilType(EnumCoilTypes.DIFF_HORIZONTALLINE, new Point(i, originalYStartPosition), symbolTable);
                        rungObject.AddRungElement(lineElement);
                    }

                    // One Next and one Prev marker share a new number, so the pair can be matched.
                    // Only one pair is created here, whatever the number of inputs.
                    IRungElement element = Rung.NewRungElementFromCoilType(EnumCoilTypes.DIFF_CONTLINENEXT, new Point(originalLadderLine - 1, originalYStartPosition), symbolTable);
                    // continuationLineNo is per RungView instance and is only ever incremented, so
                    // each pair made by this view gets a distinct number.
                    continuationLineNo++;
                    element.NextContinuationNo = element.PrevContinuationNo = continuationLineNo;
                    rungObject.AddRungElement(element);

                    // The Prev marker goes at column 0 of the new row, where the wrapped element's
                    // line starts.
                    element = Rung.NewRungElementFromCoilType(EnumCoilTypes.DIFF_CONTLINEPREV, new Point(0, yStartPosition + 1), symbolTable);
                    element.NextContinuationNo = element.PrevContinuationNo = continuationLineNo;
                    rungObject.AddRungElement(element);

                    // For wide elements the line count is raised so rows down to yStartPosition +
                    // height exist.
                    if (rungElementToAdd.GetRungElementSize().Width > 1)
                    {
                        if (rungObject.GetLadderLines() <= yStartPosition + rungElementToAdd.GetRungElementSize().Height)
                        {
                            rungObject.SetLadderLines(yStartPosition + rungElementToAdd.GetRungElementSize().Height + 1);
                        }
                    }

                    // Tells Add and PostAddRungElement that the rung's size changed here, so an
                    // output insert also records a RungSizeChange.
                    needUndo = true;
                }
                else
                {
                    // Without a fixed rail the rung widens to fit. Example: column 8 plus width 3
                    // makes 11 columns.
                    rungObject.SetLadderColumns(currentSelPosition.X + rungElementToAdd.GetRungElementSize().Width);
                }
            }
            else
            {
                // When the element fits, the gap between the selected column and the element's
                // final column is filled. Example: 10 columns, selected column 2, width 1 gives
                // lines on columns 2..8, with the element on 9.
                for (int i = 0; i < originalColumnLength - currentSelPosition.X - rungElementToAdd.GetRungElementSize().Width; i++)                       //Fills Horizontal lines at the end of rung
                {
                    IRungElement lineElement = new HorizontalLine(new Point(currentSelPosition.X + i, rungElementToAdd.GetStartPosition(0).Y), 1);
                    rungObject.AddRungElement(lineElement);
                }

                if (rungElementToAdd.GetRungElementSize().Height > 1)
                {
                    // Searches the rows under the start row, offsets 1 up to height − 1, for the
                    // first row with anything in it. Insertion starts at that offset, so the tall
                    // element does not overlap content below it.
                    IRungElement lastElement = null;
                    int i = 1;
                    // Example: height 3, offset 1 empty, offset 2 occupied. The loop ends with i =
                    // 3, it is decremented back to 2, and one line is inserted at start row + 2.
                    while (lastElement == null && i < rungElementToAdd.GetRungElementSize().Height)
                    {
                        for (int j = 0; lastElement == null && j < rungObject.GetLadderColumns(); j++)
                        {
                            lastElement = rungObject.GetNonVerticalLineCovering(new Point(j, rungElementToAdd.StartPosition.Y + i));
                        }
                        i++;
                    }
                    // Nothing occupied below means the rows can be reused as they are.
                    if (lastElement != null)
                    {
                        i--;
                        for (int j = i; j < rungElementToAdd.GetRungElementSize().Height; j++)
                        {
                            int result = rungObject.AddLadderLine(new Point(0, rungElementToAdd.StartPosition.Y + j));
                            rungObject.SetLadderLines(result);
                        }
                    }
                }

                // If the element would reach past the last line, height − 1 lines are added below
                // its start row. Example: start row 2, height 3, 4 lines: 5 > 4, so lines are
                // added at rows 3 and 4.
                if (rungElementToAdd.GetRungElementSize().Height > 1)
                {
                    if (rungElementToAdd.GetRungElementSize().Height + rungElementToAdd.GetStartPosition(0).Y > rungObject.GetLadderLines())
                    {
                        for (int i = 1; i < rungElementToAdd.GetRungElementSize().Height; i++)
                        {
                            int result = rungObject.AddLadderLine(new Point(0, rungElementToAdd.GetStartPosition(0).Y + i));
                            rungObject.SetLadderLines(result);
                        }
                    }
                }
                // Final right-alignment: the start column becomes columns − width, with the row
                // unchanged.
                rungElementToAdd.SetStartPosition(0, new Point(originalColumnLength - rungElementToAdd.GetRungElementSize().Width, rungElementToAdd.GetStartPosition(0).Y));
            }
        }
       
        /// <summary>
        /// This function returns rung index if the mouse pointer is located in the rung comment area.
        /// If the mouse pointer is not located in the comment area then returns -1.
        /// </summary>
        /// <param name="clientRectangle">Size of the client area to draw rung.</param>
        /// <param name="mousePoint">Mouse pointer position.</param>
        public int GetRungIndexForCommentArea(Rectangle clientRectangle, Point mousePoint)
        {
            // Returns -1 unless the point is inside this rung's comment band.
            int rungIndex = -1;
            // This uses the unscrolled start pixel, so mousePoint must be given in the same ladder
            // coordinates as GetStartPixel.
            int currentStartPixel = (int)rungObject.GetStartPixel();

            // With comments hidden there is no comment band to hit.
            if (WindLDROptionsData.LadderPreferences.CanDisplayRungComment == false)
                return rungIndex;

            // The band starts 2 pixels right of the reference area, where the rung number column
            // ends, and runs to the client width.
            int x = WindLDROptionsData.LadderPreferences.GetReferenceArea().X + 2;//to leave the some space for boundary beside indicator rectangle
            int y = currentStartPixel;
            int width = WindLDROptionsData.LadderPreferences.ClientSize.Width - x;

            //To leave some space for boundary beside indicator rectangle
            int height = currentStartPixel + OffsetToLadderArea() - y;

            // Its height works out to OffsetToLadderArea(), the comment band height, since y
            // cancels out of the height expression.
            Rectangle commentAreaDisplayRectangle = new Rectangle(x, y, width, height);

            // Contains treats the right and bottom edges as outside, so a point on the ladder's
            // first pixel row is not a comment hit.
            if (commentAreaDisplayRectangle.Contains(mousePoint) == true)
            {
                rungIndex = rungObject.RungIndex;
            }

            return rungIndex;
        }

        /// <summary>
        /// This function returns rung index if the mouse pointer is located in the rung seperator area.
        /// If the mouse pointer is not located in the seperator area then returns -1.
        /// </summary>
        /// <param name="clientRectangle">Size of the client area to draw rung.</param>
        /// <param name="mousePoint">Mouse pointer position.</param>
        public int GetRungIndexForRungSeperator(Rectangle clientRectangle, Point mousePoint)
        {
            // Hit test for the separator below this rung. A hit returns the index of the next
            // rung, i.e. the position where a rung would be inserted.
            int rungIndex = -1;

            // The separator begins where this rung's full pixel height ends.
            int currentStartPixel = (int)(rungObject.GetStartPixel() + rungObject.GetRungSizeInPixels(programID));

            // The separator area is only active while rung comments are displayed.
            if (WindLDROptionsData.LadderPreferences.CanDisplayRungComment == false)
                return rungIndex;

            // Same horizontal extent as the comment band.
            int x = WindLDROptionsData.LadderPreferences.GetReferenceArea().X + 2;//to leave the some space for boundary beside indicator rectangle
            int y = currentStartPixel;
            int width = WindLDROptionsData.LadderPreferences.ClientSize.Width - x;

            //Rung seperator is placed after the rung i.e. resides in the region of the next rung to this rung.
            //Thats is why with the limit of the rung seperator that it picks the rung seperator limit of the rung but with the height of the rung with comment.
            //this height is same as the rung with comment to pick the mouse pointer if it within limit.
            //To leave some space for boundary beside indicator rectangle
            int height = (int)(WindLDROptionsData.LadderPreferences.RungSeperatorHeight * WindLDROptionsData.LadderPreferences.AvrageCharacterHeight) + currentStartPixel + OffsetToLadderArea() - y;

            // Height is the separator height in text lines times the character height, plus this
            // rung's comment offset.
            Rectangle rungSeperator = new Rectangle(x, y, width, height);

            if (rungSeperator.Contains(mousePoint) == true)
            {
                // Example: a hit below rung index 3 returns 4.
                rungIndex = rungObject.RungIndex + 1;
            }

            return rungIndex;
        }

        /// <summary>
        /// This function draws the rung comment.
        /// </summary>
        /// <param name="graphics">Graphic object to draw.</param>
        /// <param name="startPixel">Start Pixel .</param>
        /// <param name="scrollpos">Scroll position.</param>
        /// <param name="startLineNumber">Starting line number for comment.</param>
        /// <param name="noOfCommentLines">Number of comment lines.</param>
        private void DrawRungComment(Graphics graphics, int startPixel, long scrollPos, int startLineNumber, int noOfCommentLines)
        {
            //Set the default parameter for the HtmlRichtextBox used to draw the RungComment.
            HtmlRichTextBox htmlRichTextBox = new HtmlRichTextBox();
            // The rich text box is created before the try, so the finally block disposes it on
            // every path, including the early return.
            Rectangle layoutRectangle;

            try
            {
                // Nothing is drawn, not even the highlight, while comments are hidden.
                if (WindLDROptionsData.LadderPreferences.CanDisplayRungComment == false)
                    return;

                // A selected rung's comment band is filled with the cursor background colour
                // across the whole width, from x 0.
                if (rungObject.IsRungSelected() == true)
                {
                    //Bounding rectangle for selected rung area
                    int devicedBoundingRect_x = (int)(scrollPos * GetDPIRatio(graphics));
                    // Logical pixels are scaled by DpiX/DpiY, so a device with non-square pixels
                    // keeps the same proportions.
                    int devicedBoundingRect_y = (int)(startPixel * GetDPIRatio(graphics));
                    int devicedBoundingRect_width = (int)((scrollPos + (WindLDROptionsData.LadderPreferences.ClientSize.Width) * GetDPIRatio(graphics)) - devicedBoundingRect_x);
                    // Height covers all displayed comment lines plus one pixel, measured from the
                    // band's top.
                    int devicedBoundingRect_height = (int)(((startPixel + NumberOfRungCommentLinesToDisplay() * WindLDROptionsData.LadderPreferences.AvrageCharacterHeight + 1d) * GetDPIRatio(graphics)) - devicedBoundingRect_y);

                    // Starts at x 0, so the highlight also covers the reference area.
                    Rectangle bounding_RungCommentArea_Rect = new Rectangle(0, devicedBoundingRect_y, devicedBoundingRect_width, devicedBoundingRect_height);
                    using (Brush cursorBackBrush = new SolidBrush(WindLDROptionsData.LadderPreferences.CursorBackColor))
                    {
                        graphics.FillRectangle(cursorBackBrush, bounding_RungCommentArea_Rect);
                    }
                }

                // The text layout rectangle starts at the reference area and is scaled by the DPI
                // ratio and the page scale, rounded up. Example: reference X 60, ratio 1, page
                // scale 1 gives 60.
                int dLeft = (int)Math.Ceiling(WindLDROptionsData.LadderPreferences.GetReferenceArea().X * GetDPIRatio(graphics) * graphics.PageScale);
                int dTop = (int)Math.Ceiling(startPixel * GetDPIRatio(graphics) * graphics.PageScale);
                int dWidth = (int)Math.Ceiling((WindLDROptionsData.LadderPreferences.ClientSize.Width - dLeft) * GetDPIRatio(graphics) * graphics.PageScale);
                // Height is the comment offset scaled by the DPI ratio, plus the comment line
                // count, all times the page scale.
                int dHeight = (int)Math.Ceiling((OffsetToLadderArea() * GetDPIRatio(graphics) + NumberOfRungCommentLinesToDisplay()) * graphics.PageScale);

                //Layout rectangle
                layoutRectangle = new Rectangle(dLeft, dTop, dWidth, dHeight);

                // The zoomed rung font provides the family and size; only the style may change.
                Font font = WindLDROptionsData.LadderPreferences.ZoomRungFont;
                // The style check is made on the family, so a font without a regular face still
                // gets a style it supports.
                FontFamily fontFamily = new FontFamily(font.Name);
                FontStyle fontStyle = FontStyle.Regular;
                //Check availability and assign on of style
                if (fontFamily.IsStyleAvailable(FontStyle.Regular))
                {
                    // Order of preference is Regular, Bold, Italic. If none is available the
                    // Regular default is kept.
                    fontStyle = FontStyle.Regular;
                }
                else if (fontFamily.IsStyleAvailable(FontStyle.Bold))
                {
                    fontStyle = FontStyle.Bold;
                }
                else if (fontFamily.IsStyleAvailable(FontStyle.Italic))
                {
                    fontStyle = FontStyle.Italic;
                }

                // The rich text box takes its base font from this derived font.
                Font zoomRungFont = new Font(font, fontStyle);
                htmlRichTextBox.Font = zoomRungFont;

                // The comment is stored as HTML. The rich text box converts it, and its Rtf
                // property provides the text that is then drawn.
                htmlRichTextBox.AddHTML(rungObject.RungComment);
                // A commented-out rung draws its comment in the comment colour. Otherwise the
                // HTML's own colours and the box default apply.
                if (rungObject.IsRungCommented() == true)
                {
                    htmlRichTextBox.ForeColor = WindLDROptionsData.LadderPreferences.CommentRungColor;
                }

                String htmlRichTextBoxRTFText = htmlRichTextBox.Rtf;
                Graphics_DrawRtfText.SetBackColor(GlobalObjects.BackgroundColor);
                // The RTF is drawn onto the target graphics over the global background colour
                // inside the layout rectangle.
                Graphics_DrawRtfText.DrawRtfText(graphics, htmlRichTextBoxRTFText, layoutRectangle);
            }
            catch (Exception excep)
            {
                throw excep;
            }
            finally
            {
                // Disposed on every path, because a new box is created for each draw.
                htmlRichTextBox.Dispose();
                htmlRichTextBox = null;
            }
        }
        /// <summary>
        /// This function draws the logic/ladder diagram.
        /// </summary>
        /// <param name="graphicsObject">Graphic object to draw.</param>
        /// <param name="startPixel">Start Pixel .</param>
        /// <param name="IsMonitoring">Whether in monitoring mode or not.</param>
        /// <param name="drawRectangle">The drawing rectangle.</param>
        /// <param name="scrollPos">scroll position</param>
        private void DisplayRung(Graphics graphicsObject, int startPixel, bool isMonitoring, Rectangle drawRectangle, long scrollPos)
        {
            // A hidden ladder diagram skips everything, including the rung number column.
            if (WindLDROptionsData.LadderPreferences.CanDisplayLadderDiagram == false)
            {
                return;
            }

            // The monitoring path returns right away; Draw passes false here.
            if (isMonitoring == true)
            {
                return;
            }

            // Selection highlighting depends on the global DrawAll flag, which PrintRung sets to
            // true.
            if (GlobalObjects.DrawAll == true)
            {
                // A partial selection highlights only the selected cells; a whole-rung selection
                // fills the full ladder band.
                if (rungObject.IsRungSelected() || rungObject.IsRungPartSelected())
                {
                    Rectangle borderRect;
                    /// If part of the rung is selected then highlight that particular rectangle on the screen
                    /// instead of the whole rung to indicate to the usre that only part of the rung is selected
                    if (rungObject.IsRungPartSelected() == true)
                    {
                        // Selection corners are ordered, because the selection can be dragged in
                        // any direction.
                        int upperLeftY = Math.Min(rungObject.UpperLeft.Y, rungObject.LowerRight.Y);
                        int lowerRightY = Math.Max(rungObject.UpperLeft.Y, rungObject.LowerRight.Y);
                        int upperLeftX = Math.Min(rungObject.UpperLeft.X, rungObject.LowerRight.X);
                        int lowerRightX = Math.Max(rungObject.UpperLeft.X, rungObject.LowerRight.X);

                        int x = (int)(-scrollPos + WindLDROptionsData.LadderPreferences.GetReferenceArea().X + ((WindLDROptionsData.LadderPreferences.CoilWidth + WindLDROptionsData.LadderPreferences.LadderLineWidth) * upperLeftX) * GetDPIRatio(graphicsObject));
                        int y = (int)(startPixel + (WindLDROptionsData.LadderPreferences.GetRungElementHeight(programID) * upperLeftY) * GetDPIRatio(graphicsObject));
                        // Width reaches the right edge of the last selected column, i.e. the start
                        // of column lowerRightX + 1.
                        int w = (int)(-scrollPos + WindLDROptionsData.LadderPreferences.GetReferenceArea().X + (WindLDROptionsData.LadderPreferences.CoilWidth + WindLDROptionsData.LadderPreferences.LadderLineWidth) * (lowerRightX + 1) * GetDPIRatio(graphicsObject)) - x;
                        // Height reaches the bottom of the last selected row plus one pixel.
                        int h = (int)((startPixel + (WindLDROptionsData.LadderPreferences.GetRungElementHeight(programID) * (lowerRightY + 1) + 1)) * GetDPIRatio(graphicsObject)) - y;

                        // The border rectangle is filled fully first, and the inner fill below
                        // then leaves only a frame of border colour.
                        borderRect = new Rectangle(x, y, w, h);

                        Rectangle fillRect = new Rectangle(x, y, w, h);
                        // Shrinking by 6 on each side leaves a 6-pixel border around the cursor
                        // background.
                        fillRect.Inflate(-6, -6);

                        using (Brush cursorBorderBrush = new SolidBrush(WindLDROptionsData.LadderPreferences.CursorBorderColor))
                        {
                            graphicsObject.FillRectangle(cursorBorderBrush, borderRect);
                        }
                        using (Brush cursorBackBrush = new SolidBrush(WindLDROptionsData.LadderPreferences.CursorBackColor))
                        {
                            graphicsObject.FillRectangle(cursorBackBrush, fillRect);
                        }
                    }
                    else
                    {
                        // Whole-rung selection fills from x 0 across the client width, as tall as
                        // all ladder lines plus one pixel.
                        int fillX = 0;
                        int fillY = (int)(startPixel * GetDPIRatio(graphicsObject));

                        Size size = WindLDROptionsData.LadderPreferences.ClientSize;
                        int fillWidth = (int)(size.Width * GetDPIRatio(graphicsObject) - fillX);
                        int fillHeight = (int)((startPixel + WindLDROptionsData.LadderPreferences.GetRungElementHeight(programID) * rungObject.GetLadderLines() + 1) * GetDPIRatio(graphicsObject) - fillY);

                        Rectangle fillRect = new Rectangle(fillX, fillY, fillWidth, fillHeight);
                        using (Brush cursorBackBrush = new SolidBrush(WindLDROptionsData.LadderPreferences.CursorBackColor))
                        {
                            graphicsObject.FillRectangle(cursorBackBrush, fillRect);
                        }
                    }
                }
            }

            // Rung number and line numbers are drawn before the elements, in the reference column.
            DisplayRungIndex(graphicsObject, startPixel, scrollPos, drawRectangle);
            // CreateRungView is called before iterating rungElementViews, so the views reflect the
            // rung's current elements.
            CreateRungView();
            for (int index = 0; index < rungElementViews.Count; index++)
            {
                // Each element view gets the negative horizontal scroll and the ladder band's
                // start pixel as its drawing origin.
                Point scrollPosition = new Point((int)(-scrollPos), startPixel);
                RungElementView rungElementView = rungElementViews[index];
                if (rungElementView != null)
                {
                    // The symbol table and tag manager are handed over on every draw, so views
                    // always use this rung view's current providers.
                    rungElementView.SymbolTable = symbolTable;
                    rungElementView.TagManager = tagManager;
                    int coiltype = rungElementView.RungElement.GetCoilType();
                    Point startPosition = rungElementView.RungElement.StartPosition;
                    Point endPosition = rungElementView.RungElement.EndPosition;
                    Size rungElementSize = rungElementView.RungElement.GetRungElementSize();


                    // Macro start/end and continuation markers are always drawn. Other elements
                    // are drawn only if their columns and rows, with height counted from the end
                    // row, overlap drawRectangle.
                    if (coiltype == EnumCoilTypes.DIFF_MACROSTART || coiltype == EnumCoilTypes.DIFF_MACROEND
                        || coiltype == EnumCoilTypes.DIFF_CONTLINENEXT || coiltype == EnumCoilTypes.DIFF_CONTLINEPREV || (endPosition.X > drawRectangle.Left && startPosition.X <= drawRectangle.Right && endPosition.Y + rungElementSize.Height - 1 >= drawRectangle.Top && startPosition.Y <= drawRectangle.Bottom))
                    {
                        // Each element is told the comment and mnemonic line counts before
                        // drawing; a missing or empty mnemonic list counts as 0.
                        rungElementView.RungElement.RungCommentLineCount = rungObject.GetNumberOfRungCommentLinesToDisplay();

                        IMnemonicList mnemonicList = rungObject.GetMnemonicList();
                        if ((mnemonicList != null) && (mnemonicList.GetMnemonicCount() > 0))
                        {
                            rungElementView.RungElement.RungMnemonicLineCount = mnemonicList.GetMnemonicCount();
                        }
                        else
                        {
                            rungElementView.RungElement.RungMnemonicLineCount = 0;
                        }

                        // The commented state is passed so the element can draw in the commented
                        // style.
                        rungElementView.Draw(graphicsObject, scrollPosition, rungObject.IsRungCommented());
                        // The element's modified flag is cleared once it has been drawn.
                        rungElementView.RungElement.IsModified = false;
                    }
                }
            }
            
        }

        /// <summary>
        /// Draws selection frame around the rung.
        /// </summary>
        /// <param name="graphicsObject">The graphic object of the windows</param>
        /// <param name="clientRectangle">The client rectangle</param>
        private void DrawRungSelectionFrame(Graphics graphicsObject,  Rectangle clientRectangle)
        {
            // The rectangle comes from GetScreenSelectionRectangle, so the frame matches the area
            // used elsewhere for selection.
            Rectangle selectionRect = GetScreenSelectionRectangle( graphicsObject, clientRectangle);
            using (Brush cursorBorderBrush = new SolidBrush(WindLDROptionsData.LadderPreferences.CursorBorderColor))
            {
                // A 6-pixel pen centred on the rectangle's edge (the GDI+ default alignment) puts
                // half of the stroke outside the rectangle.
                using (Pen cursorBorderPen = new Pen(cursorBorderBrush, 6))
                {
                    graphicsObject.DrawRectangle(cursorBorderPen, selectionRect);
                }
            }
        }

       /// <summary>
        /// This function verifies if the rung element should be drawn or not
        /// </summary>
        /// <param name="rungElement">the instruction to be verified</param>
        public bool ShouldDrawRungElment(IRungElement rungElement)
        {
            // Null elements and macro markers are always reported as drawable.
            if (rungElement == null || rungElement.GetCoilType() == EnumCoilTypes.DIFF_MACROEND || rungElement.GetCoilType() == EnumCoilTypes.DIFF_MACROSTART) return true;
            // Logical cells are converted to screen points and then into ladder-area points
            // relative to the stored client rectangle.
            Point upperLeft = CoordinatesConverstion.GetScreenPointFromLogicalPoint(rungObject, rungElement.StartPosition, programID);
            Point lowerRight = CoordinatesConverstion.GetScreenPointFromLogicalPoint(rungObject, rungElement.EndPosition, programID);
            Point up_LeftLocal = CoordinatesConverstion.ScreenPointToLadderPoint(upperLeft, clientRectangle);
            Point low_RightLocal = CoordinatesConverstion.ScreenPointToLadderPoint(lowerRight, clientRectangle);

            // Visible if either corner lies inside the client rectangle.
            if (clientRectangle.Contains(up_LeftLocal) == true || clientRectangle.Contains(low_RightLocal) == true)
            {
                return true;
            }
            else
                if ((upperLeft.Y < clientRectangle.Top) && (lowerRight.Y > clientRectangle.Bottom))
            {
                // Also visible when the element spans the whole client height, with both corners
                // outside.
                return true;
            }
            else
                if ((upperLeft.X < clientRectangle.Left) && (lowerRight.X > clientRectangle.Right))
            {
                // Likewise when it spans the whole client width.
                return true;
            }
            else
            {
                return false;
            }

        }

        /// <summary>
        /// Lists the rung's compiled mnemonics as text lines, one per visible mnemonic, from
        /// startLine up to endLine. Each line shows the running program address, and user macro
        /// bodies and option lines get special treatment.
        /// </summary>
        public void DisplayMnemonics(Graphics graphicsObject, int startPixel, int startLine, int endLine)
        {
            int lineToDisplay = 0;
            int mnemonicListCount = 0;
            // The list may be null before the rung has been compiled; that case draws nothing.
            IMnemonicList mnemonicList = rungObject.GetMnemonicList();

            if (mnemonicList != null)
            {
                mnemonicListCount = mnemonicList.GetMnemonicCount();
            }

            // A band starting below the client area is skipped completely.
            if (WindLDROptionsData.LadderPreferences.CanDisplayMnemonics == false || mnemonicList == null || mnemonicListCount <= 0 ||
                startPixel > WindLDROptionsData.LadderPreferences.ClientSize.Height)
            {
                return;
            }

            // A selected rung's mnemonic band is filled with the cursor background colour, one
            // character height per displayed line.
            if (rungObject.IsRungSelected())
            {
                int x = 0;
                int y = (int)(startPixel * GetDPIRatio(graphicsObject));

                int clientSizeWidth = (int)(WindLDROptionsData.LadderPreferences.ClientSize.Width * GetDPIRatio(graphicsObject));
                int clientSizeHeight = (int)(rungObject.GetNumberOfMnemonicLinesToDisplay() * WindLDROptionsData.LadderPreferences.AvrageCharacterHeight * GetDPIRatio(graphicsObject));

                Rectangle fillRect = new Rectangle(x, y, clientSizeWidth, clientSizeHeight);
                using (Brush cursorBackBrush = new SolidBrush(WindLDROptionsData.LadderPreferences.CursorBackColor))
                {
                    graphicsObject.FillRectangle(cursorBackBrush, fillRect);
                }
            }

            // Addresses start at the rung's first code byte and advance per mnemonic. They are
            // shown in words or bytes depending on the PLC type.
            int address = 0;
            address = CalculateMnemonicsAddress();

            LadderPreferences ladderPreferences = WindLDROptionsData.LadderPreferences;

            String mnemonicsString = String.Empty;

            int optionLineCount = -1;         // counts the lines following DLOG / TRACE
            bool umsFlag = false;           // flag used during UMSTART UMEND
            bool umsWithArguFlag = false;       // flag used during UMSTART UMEND
            int umsArguNum = 0;       // variable storing a number of UMSTART umacro arguments

            // The loop index counts mnemonics; lineToDisplay counts drawn lines, and skipped
            // mnemonics do not advance it.
            for (int i = 0; i < mnemonicListCount; i++)
            {
                StringBuilder mnemonicDisplay = new StringBuilder();
                IMnemonic mnemonic = mnemonicList.GetMnemonic(i);
                bool isOptionLine = false;

                // A null mnemonic ends the listing at that point.
                if (mnemonic == null)
                {
                    return;
                }

                // User macro handling only applies to PLC types that enable user-defined macros.
                if (GlobalFunctions.IsEnableUserDefinedMacro(GlobalFunctions.PLCType))
                {
                    // The state before this mnemonic is kept, so the UMSTART line itself is still
                    // shown and the UMEND line is treated as inside the block.
                    bool umsDrawedFlag = umsFlag;
                    // In non-inline mode, UMSTART opens a block whose body lines are hidden.
                    if (mnemonic.MnemonicCommand.Equals("UMSTART"))
                    {
                        if (!GlobalFunctions.IsInlineExpansionMode)     // DDU Mode
                        {
                            umsFlag = true;
                        }

                        // Argument lines right after UMSTART stay visible. Their count comes from
                        // GetUmacroArgNum, and zero arguments means none are shown.
                        umsWithArguFlag = true;
                        umsArguNum = GetUmacroArgNum(mnemonicList, i);
                        if (umsArguNum == 0)
                        {
                            umsWithArguFlag = false;
                        }
                    }
                    else if (mnemonic.MnemonicCommand.Equals("UMEND"))
                    {
                        // UMEND closes the hidden block in non-inline mode.
                        if (!GlobalFunctions.IsInlineExpansionMode)     // DDU Mode
                        {
                            umsFlag = false;
                        }
                    }

                    if (umsDrawedFlag)
                    {
                        // Inside a block, once the arguments are used up, body lines are not
                        // drawn. Visible ones still advance the address, so the addresses after
                        // the block stay correct.
                        if (umsFlag && (!umsWithArguFlag))
                        {
                            if (!mnemonic.IsMnemonicVisible)
                            {
                                continue;
                            }
                            address += mnemonic.MachineCodeBytes;
                            continue;
                        }
                    }
                }

                if (mnemonic.IsMnemonicVisible == true)
                {
                    // A visible UMEND is never drawn as a line; it only advances the address.
                    if (mnemonic.MnemonicCommand.Equals("UMEND"))
                    {
                        address += mnemonic.MachineCodeBytes;
                    }
                    else
                    {
                        mnemonicsString = String.Empty;

                        if (ladderPreferences.CanShowTagName == true)
                        {
                            // Outside design mode the tag-name string is built in monitoring form.
                            bool bMonitoring = EditorMode != EnumEditorMode.DESIGN_MODE;

                            mnemonicsString = mnemonic.GetMnemonicString(tagManager, programID, bMonitoring);

                            // A UMSTART is shown as "UMACRO " followed by its instance and macro
                            // numbers, appended by OutputInstansNoAndMacroNo.
                            if (GlobalFunctions.IsEnableUserDefinedMacro(GlobalFunctions.PLCType) && mnemonic.MnemonicCommand.Equals("UMSTART"))
                            {
                                mnemonicsString = "UMACRO ";
                            }

                            //To show the symbol name depending upon the data size.
                            for (int requiredOperandNo = 0; requiredOperandNo < mnemonic.SpecialCharacterBytes.Length - 1; requiredOperandNo++)
                            {
                                // For each adjacent pair of special-character bytes that
                                // IsSpecialCharacter accepts, one character of the string is
                                // replaced by '.'. This only happens when the string is long
                                // enough and a '.' is not already at the checked position.
                                if (GlobalFunctions.IsSpecialCharacter(mnemonic.SpecialCharacterBytes[requiredOperandNo + 1],
                                    mnemonic.SpecialCharacterBytes[requiredOperandNo]))
                                {
                                    int OperandStringPosition = 15;
                                    if (mnemonicsString.Length > (requiredOperandNo + OperandStringPosition) &&
                                        mnemonicsString[requiredOperandNo + 8] != '.')
                                    {
                                        mnemonicsString = mnemonicsString.Remove(requiredOperandNo + OperandStringPosition, 1);
                                        mnemonicsString = mnemonicsString.Insert(requiredOperandNo + OperandStringPosition, ".");
                                    }
                                }
                            }

                            //Trailing option lines of DLOG and TRACE
                            if (mnemonic.MnemonicCommand.Equals("DLOG") ||
                                mnemonic.MnemonicCommand.Equals("TRACE"))
                            {
                                // DLOG and TRACE start a counter, which is incremented to 1 on the
                                // same line.
                                optionLineCount = 0;
                            }

                            if (optionLineCount > -1)
                                optionLineCount++;
                            // The next visible line reaches 2 and is drawn as 7 spaces plus its
                            // operand, marked as an option line, and the counter is switched off.
                            // Only that one line is affected.
                            if (optionLineCount == 2)
                            {
                                mnemonicsString = String.Empty.PadLeft(7, ' ') + mnemonic.Operand;
                                isOptionLine = true;
                                optionLineCount = -1;
                            }
                            mnemonicsString = OutputInstansNoAndMacroNo(mnemonic, mnemonicsString);
                        }
                        else
                        {
                            // In allocation-number mode the address is shown outside design mode.
                            bool showAddress = EditorMode != EnumEditorMode.DESIGN_MODE;
                            mnemonicsString = mnemonic.GetMnemonicStringWithAllocationNumber(symbolTable, showAddress);

                            if (GlobalFunctions.IsEnableUserDefinedMacro(GlobalFunctions.PLCType) && mnemonic.MnemonicCommand.Equals("UMSTART"))
                            {
                                mnemonicsString = "UMACRO ";
                            }

                            mnemonicsString = OutputInstansNoAndMacroNo(mnemonic, mnemonicsString);
                        }

                        //Restores the culture specific separators that were replaced by '-'
                        string tempMnemonicsString = mnemonicsString.Replace('-', ' ').Trim();
                        // Only the text between the '-' separators, stripped of spaces, is
                        // converted to its culture-specific form; a string of only separators or
                        // blanks is left unchanged.
                        if (!string.IsNullOrEmpty(tempMnemonicsString))
                        {
                            mnemonicsString = mnemonicsString.Replace(tempMnemonicsString, GlobalFunctions.ConvertToCultureSpecificString(tempMnemonicsString));
                        }

                        // Only the left and top of this rectangle are used later, as the text
                        // origin.
                        Rectangle lineRectangle = new Rectangle(ladderPreferences.GetReferenceArea().X + 2, (int)(startPixel + lineToDisplay * ladderPreferences.AvrageCharacterHeight),
                            ladderPreferences.ClientSize.Width, (int)(startPixel + (lineToDisplay + 1) * ladderPreferences.AvrageCharacterHeight));

                        if (ladderPreferences.CanShowTagName == true)
                        {
                            // Command lines show a 5-digit address and the text padded to 14
                            // characters. Example: address 12 with "LOD" becomes "00012 LOD"
                            // followed by padding.
                            if (mnemonic.MnemonicCommand.Length != 0 && isOptionLine == false)
                            {
                                mnemonicDisplay.Append(address.ToString().PadLeft(5, '0') + " " +
                                    mnemonicsString.PadRight(14, ' '));
                            }
                            else if ((((Mnemonic)mnemonic).OperandSettingDataType == EnumOperandSettingDataType.SYMBOL) || umsWithArguFlag)
                            {
                                // Symbol operands and user macro arguments are shown without an
                                // address.
                                mnemonicDisplay.Append(mnemonicsString.PadRight(14, ' '));
                            }
                            else
                            {
                                /// The purpose is to display data type like - BIN(0), DEC(W) 298 in ladder diagram
                                IMnemonic numberOfSetting = mnemonicList.GetMnemonic(i + 1);
                                // Other operand lines add a data-type label and the operand of the
                                // following mnemonic, so a following mnemonic must exist.
                                AppendDataTypeToMnemonics(mnemonicDisplay, mnemonic, numberOfSetting, mnemonicsString);
                            }
                        }
                        else if (mnemonic.MnemonicCommand.Length != 0)
                        {
                            mnemonicDisplay.Append(address.ToString().PadLeft(5, '0') + " " +
                                mnemonicsString.PadRight(14, ' '));
                        }
                        else
                        {
                            mnemonicDisplay.Append(mnemonicsString.PadRight(14, ' '));
                        }

                        //Mnemonics address unit depends on the PLC type (16 bit or 8 bit).
                        if ((int)PLCTypeDependentFunctionality.Instance.GetMnemonicsAddressUnit() == (int)EnumMnemonicsAddressUnit.Word)
                        {
                            // Word-addressed PLC types count in words. Example: a 6-byte mnemonic
                            // advances the address by 3, and by 6 on byte-addressed types.
                            address += mnemonic.MachineCodeBytes / 2;
                        }
                        else
                        {
                            address += mnemonic.MachineCodeBytes;
                        }

                        // In debug mode the machine code is appended in pairs of two hex bytes; an
                        // odd last byte is shown with "--" in place of its partner.
                        if (GlobalFunctions.IsInDebugMode && ladderPreferences.CanDisplayMachineCode)
                        {
                            for (int codeIndex = 0; codeIndex < mnemonic.MachineCodeBytes; codeIndex += 2)
                            {
                                if ((codeIndex + 1) < mnemonic.MachineCodeBytes)
                                {
                                    mnemonicDisplay.Append(" (" + GlobalFunctions.IntToHex(mnemonic.GetMachineCode(codeIndex)).ToString().PadLeft(2, '0'));
                                    mnemonicDisplay.Append(", " + GlobalFunctions.IntToHex(mnemonic.GetMachineCode(codeIndex + 1)).ToString().PadLeft(2, '0') + ")");
                                }
                                else
                                {
                                    mnemonicDisplay.Append(" (" + GlobalFunctions.IntToHex(mnemonic.GetMachineCode(codeIndex)).ToString().PadLeft(2, '0'));
                                    mnemonicDisplay.Append(", --" + ")");
                                }
                            }
                        }

                        if (GlobalFunctions.IsEnableUserDefinedMacro(GlobalFunctions.PLCType))
                        {
                            // Each line shown after UMSTART uses up one argument. At zero the
                            // block's remaining body lines are hidden again.
                            if (umsWithArguFlag)
                            {
                                if (!mnemonic.MnemonicCommand.Equals("UMSTART"))
                                {
                                    umsArguNum--;
                                    if (umsArguNum == 0)
                                    {
                                        umsWithArguFlag = false;
                                    }
                                }
                            }
                        }

                        // Lines before startLine are counted but not drawn. This happens after the
                        // address has advanced, so the first drawn line still shows its real
                        // address.
                        if (startLine > lineToDisplay)
                        {
                            lineToDisplay++;
                            continue;
                        }

                        // Drawing stops once endLine lines have been reached.
                        if (endLine <= lineToDisplay)
                        {
                            return;
                        }

                        bool isRungCommented = rungObject.IsRungCommented();

                        // Operand-only lines are indented by about half a character. Example: a
                        // character width of 9 gives 5 pixels.
                        int space = 0;
                        if (mnemonic.MnemonicCommand.Length == 0)
                        {
                            space = (int)(ladderPreferences.AvrageCharacterWidth / 1.8);
                        }

                        Point lineNumberStartPoint = new Point(lineRectangle.Left + space, lineRectangle.Top);

                        // Lines above the top edge are counted but not drawn.
                        if (lineNumberStartPoint.Y < 0 || lineNumberStartPoint.Y < 0)
                        {
                            lineToDisplay++;
                            continue;
                        }

                        // A commented rung is drawn in a single colour, without escape handling.
                        if (isRungCommented == true)
                        {
                            using (Brush commentRungColor = new SolidBrush(ladderPreferences.CommentRungColor))
                            {
                                graphicsObject.DrawString(mnemonicDisplay.ToString(), WindLDROptionsData.LadderPreferences.ZoomRungFont, commentRungColor, lineNumberStartPoint);
                            }
                        }
                        else
                        {
                            using (Brush coilNameColor = new SolidBrush(ladderPreferences.CoilNameColor))
                            {
                                using (Brush userDefinedMacroColor = new SolidBrush(ladderPreferences.UserDefinedMacroColor))
                                {
                                    // Index 0 is the coil name colour and index 1 the user macro
                                    // colour, matching the two values the escape regex accepts.
                                    List<Brush> brushes = new List<Brush>() { coilNameColor, userDefinedMacroColor };
                                    // Escape codes inside the text switch between these two
                                    // brushes along the line.
                                    DrawStringWithEscSequence(graphicsObject, mnemonicDisplay.ToString(), WindLDROptionsData.LadderPreferences.ZoomRungFont, brushes, lineNumberStartPoint);
                                }
                            }
                        }

                        lineToDisplay++;
                    }
                }
            }
        }

        /// <summary>
        /// Draws text in pieces, switching brushes at each ESC[0m or ESC[1m sequence.
        /// </summary>
        protected void DrawStringWithEscSequence(Graphics graphicsObj, String dispStr, Font dispFont, List<Brush> brushs, Point drawPoint)
        {
            // Text before the first escape code uses brush 0.
            int drawColorIndex = 0;
            // The regex accepts only the digits 0 and 1, so the brush index never leaves the
            // two-brush list passed by DisplayMnemonics.
            Match matchResult = regexEscSequence.Match(dispStr);

            while (matchResult.Success)
            {
                // The text before the code is drawn at the current point with the current brush.
                String tempStr = dispStr.Substring(0, matchResult.Index);

                graphicsObj.DrawString(tempStr, dispFont, brushs[drawColorIndex], drawPoint);

                SizeF SizeOfDrawnString = graphicsObj.MeasureString(tempStr, dispFont);

                // The next piece starts after the measured width, rounded up. Example: a
                // 37.2-pixel piece moves the point 38 pixels right.
                drawPoint.X += (int)Math.Ceiling(SizeOfDrawnString.Width);

                int escOpNum;
                // The digit from the code selects the brush for the following text.
                if (matchResult.Groups["optionValue"].Success && int.TryParse(matchResult.Groups["optionValue"].Value, out escOpNum))
                {
                    drawColorIndex = escOpNum;
                }
                else
                {
                    drawColorIndex = 0;
                }

                // Each code is exactly four characters (ESC, '[', digit, 'm'), so the rest of the
                // text starts four characters after the match.
                dispStr = dispStr.Substring(matchResult.Index + 4);

                matchResult = regexEscSequence.Match(dispStr);
            }

            // The remaining text after the last code is drawn with the brush chosen last.
            graphicsObj.DrawString(dispStr, dispFont, brushs[drawColorIndex], drawPoint);
        }

        /// <summary>
        /// UMACRO Argument Number Get Function
        /// </summary>
        /// <param name="mnemonicList"></param>
        /// <param name="startIndex"></param>
        /// <returns>the number of UMACRO Arguments</returns>
        private int GetUmacroArgNum(IMnemonicList mnemonicList, int startIndex)
        {
            // Works out how many argument lines follow a UMSTART mnemonic.
            int umsArguNum = 0; // variable storing a number of UMSTART umacro arguments
            IMnemonic umacroMnemonic = mnemonicList.GetMnemonic(startIndex);
            // if the argument is written before MOV (the arguments can be written after UMSTART)
            bool bIsCommandFirst = false;
            // If the first two machine code values match this fixed pair, the count is read
            // directly from the UMSTART's own code.
            int[] targetMachineCode = new int[] { 176, 0 };
            for (int count = 0; count < targetMachineCode.Length; count++)
            {
                if (umacroMnemonic.GetMachineCode(count) != targetMachineCode[count])
                {
                    bIsCommandFirst = true;
                    break;
                }
            }
            if (!bIsCommandFirst)           // if arguments is before the MOV machine code
            {
                // The count is read from machine code index 8.
                umsArguNum = umacroMnemonic.GetMachineCode(8);      // get the argument num
            }
            else
            {
                // Otherwise it counts the mnemonics with an empty command from startIndex + 4 on,
                // stopping at the first one with a command.
                for (int count = startIndex + 4; count < mnemonicList.GetMnemonicCount(); count++)
                {
                    if (mnemonicList.GetMnemonic(count).MnemonicCommand != string.Empty)
                    {
                        break;
                    }
                    umsArguNum++;
                }
            }

            // Returns 0 when no argument lines are found, which switches argument display off in
            // the callers.
            return umsArguNum;
        }

        /// <summary>
        /// UMACRO Instans No and Macro No Output Add Method
        /// </summary>
        /// <param name="mnemonic"></param>
        /// <param name="mnemonicString"></param>
        /// <returns>Code Added String</returns>
        private string OutputInstansNoAndMacroNo(IMnemonic mnemonic, string mnemonicString)
        {
            // Only PLC types with user-defined macros get the extra numbers.
            if (GlobalFunctions.IsEnableUserDefinedMacro(GlobalFunctions.PLCType))
            {
                if (mnemonic.MnemonicCommand.Equals("UMSTART") ||
                    mnemonic.MnemonicCommand.Equals("UMEND"))
                {
                    // The instance number and macro number are read from machine code indexes 4
                    // and 6.
                    int isNo = mnemonic.GetMachineCode(4);
                    int macroNo = mnemonic.GetMachineCode(6);
                    // Appended after the existing text. Example: "UMACRO " with values 3 and 12
                    // becomes "UMACRO 3 12".
                    mnemonicString += string.Format("{0} {1}", isNo, macroNo);
                }
            }

            return mnemonicString;
        }

        private int CalculateMnemonicsAddress()
        {
            // The rung's starting address is converted into the PLC type's address unit. Example:
            // byte 200 is shown as 100 on word-addressed types.
            if ((int)PLCTypeDependentFunctionality.Instance.GetMnemonicsAddressUnit() == (int)EnumMnemonicsAddressUnit.Word)
            {
                return rungObject.StartAdressByte / 2;
            }
            else
            {
                return rungObject.StartAdressByte;
            }
        }

        /// <summary>
        /// It appends "DEC(W)" , "BIN(W)" etc with mnemonics string
        /// </summary>
        /// <param name="mnemonicDisplay"></param>
        /// <param name="mnemonic"></param>
        /// <param name="numberOfSetting"></param>
        /// <param name="mnemonicString"></param>
        private static void AppendDataTypeToMnemonics(StringBuilder mnemonicDisplay, IMnemonic mnemonic, IMnemonic numberOfSetting, String mnemonicString)
        {
            XMLResourceManager xmlResourceManager = XMLResourceManager.Default;

            string settingType = string.Empty;

            // The label depends on the mnemonic's operand setting type; types not listed give an
            // empty label.
            switch (((Mnemonic)mnemonic).OperandSettingDataType)
            {
                case EnumOperandSettingDataType.DECI:
                    settingType = "DEC(W)";
                    break;
                case EnumOperandSettingDataType.DECW:
                    settingType = "DEC(I)";
                    break;
                case EnumOperandSettingDataType.DECL:
                    settingType = "DEC(D)";
                    break;
                case EnumOperandSettingDataType.DECD:
                    settingType = "DEC(L)";
                    break;
                case EnumOperandSettingDataType.DECF:
                    settingType = "DEC(F)";
                    break;
                case EnumOperandSettingDataType.HEXW:
                    settingType = "HEX(W)";
                    break;
                case EnumOperandSettingDataType.HEXD:
                    settingType = "HEX(D)";
                    break;
                case EnumOperandSettingDataType.BINB:
                    settingType = "BIN(B)";
                    break;
                case EnumOperandSettingDataType.STRING:
                    settingType = "String(S)";
                    break;
            }

            // Text padded to 12, label padded to 7, then the next mnemonic's operand. An empty
            // label still takes 7 spaces, so the columns stay aligned.
            mnemonicDisplay.Append(mnemonicString.PadRight(12, ' ') + settingType.PadRight(7, ' ') + numberOfSetting.Operand.ToString());
        }
        /// <summary>
        /// This function returns the starting pixel for the rung objec  displayed 
        /// after offsetting the size of the comments
        /// </summary>
        /// <returns>the rung starting pixel</returns>
        private int OffsetToLadderArea()
        {
            // The character height is truncated before multiplying. Example: 13.6 with 2 lines
            // gives 26. The result is 0 when comments are hidden.
            return (int)(WindLDROptionsData.LadderPreferences.AvrageCharacterHeight) * NumberOfRungCommentLinesToDisplay();
        }
        #endregion

        #region Public Member functions
        /// <summary>
        /// This function returns the number of comments lines to be displayed for the rung comment
        /// </summary>
        /// <returns>the number of lines for comments to be displayed</returns>
        public int NumberOfRungCommentLinesToDisplay()
        {
            // Returning 0 here collapses the comment band everywhere, because OffsetToLadderArea
            // depends on this value.
            if (WindLDROptionsData.LadderPreferences.CanDisplayRungComment == false)
            {
                return 0;
            }

            // The rung's own stored count is used without any limit.
            int numberOfLinesDisplayed = rungObject.NoOfCommentLines;
            return numberOfLinesDisplayed;
        }

        /// <summary>
        /// This function add a new ladder line at the given position in the rung object
        /// </summary>
        /// <param name="currentStartPostion">the position where a new ladder line has to be added</param>
        public void AddLadderLine(Point currentStartPostion)
        {
            // The rung returns the new line count, which is stored straight back.
            rungObject.SetLadderLines(rungObject.AddLadderLine(currentStartPostion));
            rungObject.IsModified = true;
        }

        /// <summary>
        /// This function add a new ladder column at the given position in the rung object
        /// </summary>
        /// <param name="currentStartPostion">the position where a new ladder column has to be added</param>
        public void AddLadderColumn(Point currentStartPostion)
        {
            // The column is inserted first and the count is then raised by one, since this rung
            // call does not update the count itself.
            rungObject.AddLadderColumn(currentStartPostion);
            rungObject.SetLadderColumns(rungObject.GetLadderColumns() + 1);
            rungObject.IsModified = true;
        }

        /// <summary>
        /// This function deletes the coil and checks the linking result after the deletion
        /// </summary>
        /// <param name="currentStartPostion">the starting position of teh coil to be removed</param>
        public void DeleteCoil(Point currentStartPostion, IStack currentUndoStack)
        {
            // Undo recording for the deletion is left to the rung, which receives the stack.
            rungObject.DeleteCoil(currentStartPostion, currentUndoStack);
            rungObject.IsModified = true;
        }

        /// <summary>
        /// This function deletes a ladder line at the given position
        /// </summary>
        /// <param name="currentStartPostion">the position where the ladder line has to be idenetified and deleted</param>
        public void DeleteLadderLine(Point currentStartPostion)
        {
            rungObject.DeleteLadderLine(currentStartPostion);
            rungObject.IsModified = true;
        }

        /// <summary>
        /// This function deletes the ladder column at theg iven position
        /// </summary>
        /// <param name="currentStartPostion">the positon where the colum has to be idenitifed and deleted</param>
        public void DeleteLadderColumn(Point currentStartPostion)
        {
            // The column is removed and the stored count reduced by one.
            rungObject.DeteteLadderColumn(currentStartPostion);
            rungObject.SetLadderColumns(rungObject.GetLadderColumns()-1);
            rungObject.IsModified = true;
        }

        /// <summary>
        /// This function returns the rung element covering the given position
        /// </summary>
        /// <param name="currentStartPostion">the position to look at</param>
        public IRungElement GetSelectedRungElement(Point currentStartPostion)
        {
            // Vertical lines are never returned, since only non-vertical elements are searched.
            return rungObject.GetNonVerticalLineCovering(currentStartPostion);
        }

        /// <summary>
        /// This function deletes the rung selection i.e. the rung elements in the rung selction area
        /// </summary>
        public void DeleteSelection(IStack currentUndoStack)
        {
            // Only a partial selection is deleted; a whole-rung selection is not handled here.
            if (rungObject.IsRungPartSelected() == true)
            {
                rungObject.DeleteSelection(currentUndoStack);
                rungObject.IsModified = true;
            }
        }

        /// <summary>
        /// This function copies the selection of rung elements in the Rung
        /// </summary>
        /// <returns>the selection as pointer to Rung Elements</returns>
        public List<IRungElement> CopySelection()
        {
            // Returns null when no partial selection exists, so callers must check the result.
            if (rungObject.IsRungPartSelected() == true)
            {
                return rungObject.CopySelection();
            }
            return null;
        }

        /// <summary>
        /// This function get the area of the rung element
        /// </summary>
        /// <returns>the area containing all rung elements in the rung selection</returns>
        public Rectangle GetSelectedRungArea()
        {
            return rungObject.GetSelectedRungArea();
        }

        /// <summary>
        /// This function paste a single rung element at the specified cursor position
        /// </summary>
        /// <param name="pastePosition">the positon to paste the element to</param>
        /// <param name="rungElementToPaste">the rung element to be pasted</param>        
        /// <param name="currentUndoStack">teh undo stack associated with the current rung</param>
        /// <returns> true if the element is added</returns>
        public bool PasteRungElement(Point pastePosition, IRungElement rungElementToPaste, ref Point currentStartPosition, bool isEditCoil, IStack currentUndoStack, string[] communicationData, int maxColumnLength)
        {
            // DeepClone's result is inserted, so the element passed in is never itself placed in
            // the rung.
            IRungElement clone = ((RungElement)(rungElementToPaste)).DeepClone();

            // Modified for handling the RPR when continous rung is being checked on or off
            if (WindLDROptionsData.LadderPreferences.IsRPRFixed == true)
            {
                // With a fixed rail the clone takes the configured rail column and continuous-rung
                // setting.
                clone.SetRPRInfo(WindLDROptionsData.LadderPreferences.IsRPRFixed, WindLDROptionsData.LadderPreferences.RPRColumnNo, WindLDROptionsData.LadderPreferences.CanShowContinuousRung);
            }
            else
            {
                clone.SetRPRInfo(WindLDROptionsData.LadderPreferences.IsRPRFixed, clone.GetNoOfOperands(), WindLDROptionsData.LadderPreferences.CanShowContinuousRung);
            }

            // The clone's first input is moved to the paste cell.
            clone.SetStartPosition(0, pastePosition);
            int nInput = clone.GetNoOfInputPositions();
            for (int index = 1; index < nInput; index++)
            {
                if (clone.GetStartPosition(index).Y >= pastePosition.Y)
                {
                    clone.SetStartPosition(index, new Point(clone.GetStartPosition(index).X, clone.GetStartPosition(index).Y));
                }
            }
            IsRungElementToPaste = true;
            // communicationData must not be null. When it is non-empty, slot 0 is cleared for the
            // listed communication, timer and macro types.
            if (communicationData.Length != 0)
            {
                switch (clone.GetCoilType())
                {
                    case EnumCoilTypes.DIFF_TIMER_UP:
                    case EnumCoilTypes.DIFF_TIMER_DOWN:
                    case EnumCoilTypes.DIFF_XF_RECEIVE:
                    case EnumCoilTypes.DIFF_XF_SEND:
                    case EnumCoilTypes.DIFF_LEGACY_XF_RECEIVE_BACKWARD_COMPATIBLE:
                    case EnumCoilTypes.DIFF_FUNC_USER_MACRO_START:
                    case EnumCoilTypes.DIFF_COMMUNICATION_RECEIVE:
                    case EnumCoilTypes.DIFF_COMMUNICATION_SEND:
                        {
                            clone.SetCommunicationData(0, string.Empty);
                            break;
                        }
                    default:
                        break;

                }
            }
            // No undo stack is passed, so this path records no undo entries itself; isEditCoil is
            // false, so right-aligned elements are aligned.
            if (Add(clone, clone.StartPosition, ref currentStartPosition, false, null))
            {
                // The clone's position after placement is returned, since alignment or wrapping
                // may have moved it.
                currentStartPosition = clone.StartPosition;
                rungObject.IsModified = true;
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Gets the area of the screen covering the rung element exuding the comment area.
        /// </summary>
        /// <param name="graphics">The graphic object</param>
        /// <returns>The selection Rectangle</returns>
        public Rectangle GetScreenSelectionRectangle(Graphics graphics, Rectangle clientRectangle)
        {
            // Returns the screen rectangle of the current selection: selected cells for a partial
            // selection, the full rung bands for a whole selection, and an empty rectangle
            // otherwise.
            if (rungObject.IsRungPartSelected() == true)
            {
                // Corners are ordered, as in DisplayRung.
                int upperLeftY = Math.Min(rungObject.UpperLeft.Y, rungObject.LowerRight.Y);
                int lowerRightY = Math.Max(rungObject.UpperLeft.Y, rungObject.LowerRight.Y);
                int upperLeftX = Math.Min(rungObject.UpperLeft.X, rungObject.LowerRight.X);
                int lowerRightX = Math.Max(rungObject.UpperLeft.X, rungObject.LowerRight.X);

                // startScreenX is the screen y where the ladder band starts: rung start minus
                // vertical scroll plus the comment offset.
                int startScreenX = (int)(rungObject.GetStartPixel() - clientRectangle.Top) + OffsetToLadderArea();

                // The same cell geometry as DisplayRung's partial highlight, using the client
                // rectangle's Left as the scroll.
                int x = (int)(-clientRectangle.Left + WindLDROptionsData.LadderPreferences.GetReferenceArea().X + (WindLDROptionsData.LadderPreferences.CoilWidth + WindLDROptionsData.LadderPreferences.LadderLineWidth) * upperLeftX * GetDPIRatio(graphics));
                int y = (int)(startScreenX + (WindLDROptionsData.LadderPreferences.GetRungElementHeight(programID) * upperLeftY) * GetDPIRatio(graphics));
                int w = (int)(-clientRectangle.Left + WindLDROptionsData.LadderPreferences.GetReferenceArea().X + (WindLDROptionsData.LadderPreferences.CoilWidth + WindLDROptionsData.LadderPreferences.LadderLineWidth) * (lowerRightX + 1) * GetDPIRatio(graphics)) - x;
                // Bottom of the last selected row plus one pixel, relative to y.
                int h = (int)((startScreenX + (WindLDROptionsData.LadderPreferences.GetRungElementHeight(programID) * (lowerRightY + 1) + 1)) * GetDPIRatio(graphics)) - y;

                Rectangle borderRect = new Rectangle(x, y, w, h);
                return borderRect;
            }
            else if (rungObject.IsRungSelected() == true)
            {

                // Also updates the stored client rectangle as a side effect.
                this.clientRectangle = clientRectangle;
                long draw_XScrollPos = clientRectangle.Left;
                long draw_YScrollPos = clientRectangle.Top;
                int startPixel = (int)(rungObject.GetStartPixel() - draw_YScrollPos);
                int Offset_ForComment = 0;
                int Offset_Mnemonic = 0;
                int Height_MnemonicArea = 0;
                int Offset_XPos = 0;
                // A whole-rung selection starts at the rung's comment band.
                int selectionRectYCordinateScreen = (int)(startPixel * GetDPIRatio(graphics));
                // Width spans the client width scaled by the DPI ratio, plus the horizontal
                // scroll.
                int selectionRectWidth = (int)((draw_XScrollPos + WindLDROptionsData.LadderPreferences.ClientSize.Width * GetDPIRatio(graphics)) - Offset_XPos);
                // The comment band is included only while comments are displayed.
                if (WindLDROptionsData.LadderPreferences.CanDisplayRungComment == true)
                {
                    Offset_ForComment = (int)(OffsetToLadderArea() * GetDPIRatio(graphics));
                }
                // Ladder height is the rung element height times the line count.
                int Height_LadderArea = (int)((WindLDROptionsData.LadderPreferences.GetRungElementHeight(programID)) * (rungObject.GetLadderLines()) * GetDPIRatio(graphics));

                if (WindLDROptionsData.LadderPreferences.CanDisplayMnemonics == true)
                {
                    // Computes where the mnemonic band starts, the same way Draw does.
                    int Offset_ForMnemonics = (startPixel + (int)(OffsetToLadderArea() + rungObject.GetNumberOfLadderLinesToDisplay() * WindLDROptionsData.LadderPreferences.CoilHeight +
                        rungObject.GetNumberOfLadderLinesToDisplay() * (WindLDROptionsData.LadderPreferences.GetCommentLinesPerCoil(programID) + WindLDROptionsData.LadderPreferences.GetSymbolLinesPerCoil(programID) + WindLDROptionsData.LadderPreferences.LadderLineSeperator) * WindLDROptionsData.LadderPreferences.AvrageCharacterHeight));

                    int lineToDisplay = 0;
                    IMnemonicList mnemonicList = rungObject.GetMnemonicList();
                    if (mnemonicList != null)
                    {
                        lineToDisplay = rungObject.GetNumberOfMnemonicLinesToDisplay();
                    }

                    if ((mnemonicList != null) && (lineToDisplay > 0))
                    {
                        // The mnemonic height counts only if the band starts within the client
                        // height, matching DisplayMnemonics, which draws nothing below it.
                        if (Offset_ForMnemonics <= WindLDROptionsData.LadderPreferences.ClientSize.Height)
                        {
                            Height_MnemonicArea = (int)(((lineToDisplay) * WindLDROptionsData.LadderPreferences.AvrageCharacterHeight) * GetDPIRatio(graphics));
                        }
                    }
                }
                // The height stacks comment, ladder and mnemonic bands, and the rectangle starts
                // at x 0.
                Rectangle rungSelectionRect = new Rectangle(Offset_XPos, selectionRectYCordinateScreen, selectionRectWidth, (Offset_ForComment + Height_LadderArea + Height_MnemonicArea));

                return rungSelectionRect;
            }
            else
            {
                // No selection gives an empty rectangle at the origin.
                return new Rectangle(0, 0, 0, 0);
            }
        }

        /// <summary>
        /// This function returns the selected operands
        /// </summary>
        /// <returns></returns>
        public List<OperandStruct> GetSelectedOperands()
        {
            return rungObject.GetSelectedOperands();
        }
        #endregion
        #region IRungView Members
        /// <summary>
        /// This function display the rung index on the left side of the ladder diagram screen
        /// </summary>
        /// <param name="graphicsObject">the graphics object to be used for drawing</param>        
        /// <param name="a_DrawRect">the rectangle that needs to be displayed</param>
        private void DisplayRungIndex(Graphics graphicsObject, int startPixel, long xScrollPos, Rectangle a_DrawRect)
        {
            // The label rectangle starts at the left scroll position and the rung's ladder start
            // pixel.
            Rectangle rungNoRect = new Rectangle((int)-xScrollPos, startPixel, (int)(WindLDROptionsData.LadderPreferences.GetReferenceArea().X - -xScrollPos), (int)(-xScrollPos + (startPixel * WindLDROptionsData.LadderPreferences.AvrageCharacterHeight)) - startPixel);

            Color dispColorForRungIndex;

            // A commented rung draws its number in the comment colour.
            if (rungObject.IsRungCommented() == true)
            {
                dispColorForRungIndex = WindLDROptionsData.LadderPreferences.CommentRungColor;
            }
            else
            {
                dispColorForRungIndex = WindLDROptionsData.LadderPreferences.RungIndexColor;
            }

            // Only the text origin is used, scaled by the DPI ratio.
            Point pt = new Point((int)(rungNoRect.Left * GetDPIRatio(graphicsObject)), (int)(rungNoRect.Top * GetDPIRatio(graphicsObject)));

            using (Brush backColor = new SolidBrush(dispColorForRungIndex))
            {
                // The localized word for "Rung" (key RUNG_0, default "Rung") goes on the first
                // line.
                string word = XMLResourceManager.Default.GetMLString(@"RUNG_0", @"Rung");

                graphicsObject.DrawString(word, WindLDROptionsData.LadderPreferences.ZoomRungFont, backColor, pt);

                Rectangle rungNoRectTmp = rungNoRect;
                // The number goes one character height lower.
                rungNoRectTmp.Y += (int)WindLDROptionsData.LadderPreferences.AvrageCharacterHeight;

                pt = new Point((int)(rungNoRectTmp.Left * GetDPIRatio(graphicsObject)), (int)(rungNoRectTmp.Top * GetDPIRatio(graphicsObject)));
                // The number is 1-based. Example: index 0 shows "1".
                graphicsObject.DrawString(Convert.ToString(rungObject.RungIndex + 1), WindLDROptionsData.LadderPreferences.ZoomRungFont, backColor, pt);
            }

            LadderPreferences ladderPreferences = WindLDROptionsData.LadderPreferences;

            // One number per line, from the draw rectangle's top up to and including its height.
            for (int currentLine = a_DrawRect.Top; currentLine <= a_DrawRect.Height; ++currentLine)
            {
                // Line numbers are drawn only for rungs that are not commented.
                if (rungObject.IsRungCommented() == false)
                {
                    int xPos = (int)(-xScrollPos);
                    // Each line sits one rung element height below the previous one.
                    int yPos = (int)(startPixel + currentLine * WindLDROptionsData.LadderPreferences.GetRungElementHeight(programID));
                    // The right edge lies one pixel left of the reference area.
                    rungNoRect = new Rectangle(xPos, yPos, (int)((-xScrollPos) + ladderPreferences.GetReferenceArea().X - 1) - xPos, (int)(startPixel + WindLDROptionsData.LadderPreferences.GetCommentLinesPerCoil(programID) * ladderPreferences.AvrageCharacterHeight + Math.Ceiling((double)(ladderPreferences.CoilHeight / 2)) + currentLine * WindLDROptionsData.LadderPreferences.GetRungElementHeight(programID) + ladderPreferences.AvrageCharacterHeight) - yPos);
                    Color dispColor;

                    if (rungObject.IsRungCommented() == true)
                    {
                        dispColor = ladderPreferences.CommentRungColor;
                    }
                    else
                    {
                        dispColor = ladderPreferences.LineNumberColor;
                    }

                    // Numbers continue from the rung's first line number. Example: a start of 10
                    // gives 10, 11, 12…
                    String ladderLineString = (currentLine + rungObject.StartLineNumber).ToString();
                    // Right-aligned: the measured text width plus 2 pixels is taken from the right
                    // edge.
                    pt = new Point((int)(rungNoRect.Right * GetDPIRatio(graphicsObject) - graphicsObject.MeasureString(ladderLineString, WindLDROptionsData.LadderPreferences.ZoomRungFont).Width - 2), (int)(rungNoRect.Top * GetDPIRatio(graphicsObject)));
                    // Lines above the top edge are not drawn.
                    if (pt.Y < 0 || pt.Y < 0)
                        continue;

                    using (Brush backColor = new SolidBrush(dispColor))
                    {
                        graphicsObject.DrawString(ladderLineString, WindLDROptionsData.LadderPreferences.ZoomRungFont, backColor, pt);
                    }
                }
            }
        }

        /// <summary>
        /// Unlike the EditorMode setter, this also passes the mode to each existing element view.
        /// </summary>
        public void SetEditorMode(EnumEditorMode tempEditorMode)
        {
            editorMode = tempEditorMode;
            for (int index = 0; index < rungElementViews.Count; index++)
            {
                rungElementViews[index].EditorMode = tempEditorMode;
            }
        }

        /// <summary>
        /// This function increments the operands of the rung element selected by the incrementValue
        /// </summary>
        /// <param name="incrementValue">the increment value</param>
        public void IncrementDecrementOperands(int incrementValue, IStack currentUndoStack, ILadder ladder)
        {
            // Captured first. A rung can be both wholly and partly selected, in which case both
            // branches run.
            bool isSelected = rungObject.IsRungSelected();

            // A partial selection changes the operands under each selected cell and is recorded as
            // one whole-rung undo.
            if (rungObject.IsRungPartSelected())
            {
                //Undo
                IRung copyOfOriginalRung = rungObject.CreateDeepCopy();
                // The undo stack must not be null here, since it is used without a check.
                copyOfOriginalRung.DeleteAllBookmarks();
                IActionDataItem newAction = new ActionDataItem(UndoRedoActionType.RungReplace, rungObject.RungIndex, rungObject.UpperLeft, copyOfOriginalRung, 0);
                currentUndoStack.PushItem(newAction);

                // Both ranges are inclusive and run between the ordered selection corners.
                for (int currentPositionX = Math.Min(rungObject.UpperLeft.X, rungObject.LowerRight.X); currentPositionX <= Math.Max(rungObject.UpperLeft.X, rungObject.LowerRight.X); currentPositionX++)
                {
                    // Both ranges run inclusively between the ordered selection corners.
                    for (int currentPositionY = Math.Min(rungObject.UpperLeft.Y, rungObject.LowerRight.Y); currentPositionY <= Math.Max(rungObject.UpperLeft.Y, rungObject.LowerRight.Y); currentPositionY++)
                    {
                        Point currentStartPosition = new Point(currentPositionX, currentPositionY);
                        IRungElement rungElement = rungObject.GetNonVerticalLineCovering(currentStartPosition);
                        if (rungElement != null)
                        {
                            // Only the operand under this cell is changed, found from the cell
                            // position.
                            OperandStruct selectedOperand = rungElement.GetSelectedOperand(currentStartPosition);
                            if (selectedOperand != null)
                            {
                                rungElement.IncrementDecrementOperands(selectedOperand.Index, incrementValue, symbolTable,false,ladder);
                            }
                        }
                    }
                }
                rungObject.IsModified = true;
            }

            // A whole-rung selection changes every element's operands.
            if (isSelected)
            {
                // Tracks the last start position seen, so consecutive entries at the same cell are
                // processed once.
                Point coilPosition = new Point(-1, -1);
                int numberOfCoilsInCurrentRung = rungObject.GetRungElementCount();
                for (int indexOfCoil = 0; indexOfCoil < numberOfCoilsInCurrentRung; indexOfCoil++)
                {
                    IRungElement rungElement = rungObject.GetRungElement(indexOfCoil);
                    // Text comments have no operands to change.
                    if (rungElement.GetCoilType() != EnumCoilTypes.DIFF_TEXTCOMMENT)
                    {
                        Point startPosition = rungElement.GetStartPosition(0);
                        if (!startPosition.Equals(coilPosition))
                        {
                            coilPosition = startPosition;
                            IRungElement nonVerticalLine = rungObject.GetNonVerticalLineCovering(startPosition);
                            if (nonVerticalLine != null && rungObject.IsRungSelected())
                            {
                                // Passes true for the whole-element change, where the partial
                                // branch passes false with a chosen operand index.
                                nonVerticalLine.IncrementDecrementOperands(incrementValue, symbolTable, true, ladder);
                            }
                        }
                    }
                }
                rungObject.IsModified = true;
            }

        }
        #endregion
        #region IRungView Members

        /// <summary>
        /// This function renders the rung object as a ladder diagram for printing purposes
        /// </summary>
        /// <param name="graphicsObject">the graphics object to be used for drawing</param>
        /// <param name="drawRectangle">the rectancle to be drawn</param>
        void IRungView.Print(Graphics graphicsObject, Rectangle drawRectangle, Rectangle clientRectangle, int xPos, bool printRungNumbers, int PixelAtWhichRungToBePrinted)
        {

            // Prints the rung at a given page pixel instead of at its on-screen position, with the
            // same band stacking as Draw. There is no lock and no selection frame.
            this.clientRectangle = clientRectangle;
            // xPos acts as the horizontal scroll for printing.
            long draw_XScrollPos = xPos;
            long draw_YScrollPos = clientRectangle.Top;

            int currentStartPixel = PixelAtWhichRungToBePrinted;

            // Comment first, then the ladder offset by the comment band, matching Draw.
            PrintRungComment(graphicsObject, currentStartPixel, draw_XScrollPos, 0, rungObject.GetNumberOfRungCommentLinesToDisplay());
            PrintRung(graphicsObject, currentStartPixel + OffsetToLadderArea(), false, drawRectangle, draw_XScrollPos, printRungNumbers);

            if (WindLDROptionsData.LadderPreferences.CanDisplayMnemonics == true)
            {
                // Same mnemonic start computation as Draw, from the printed start pixel.
                currentStartPixel += (int)(OffsetToLadderArea() + rungObject.GetNumberOfLadderLinesToDisplay() * WindLDROptionsData.LadderPreferences.CoilHeight +
                    rungObject.GetNumberOfLadderLinesToDisplay() * (WindLDROptionsData.LadderPreferences.GetCommentLinesPerCoil(programID) + WindLDROptionsData.LadderPreferences.GetSymbolLinesPerCoil(programID) + WindLDROptionsData.LadderPreferences.LadderLineSeperator) * WindLDROptionsData.LadderPreferences.AvrageCharacterHeight);
                PrintMnemonics(graphicsObject, currentStartPixel, 0, rungObject.GetNumberOfMnemonicLinesToDisplay(), draw_XScrollPos);
            }
        }

        /// <summary>
        /// This function Renders the rung comment for printing purposes
        /// This function do not see a screen window but present all data on a buffer.
        /// Since the origin point is the same, this function should be kept in sync with
        /// DrawRungComment.
        /// </summary>
        /// <param name="graphics">the graphics object to be used for printing</param>
        /// <param name="startPixel">the starting pixel for the rung comment</param>
        /// <param name="scrollpos">the current horizontal scroll position</param>
        /// <param name="noOfCommentLines">the number of rung comment lines to renderer</param>
        private void PrintRungComment(Graphics graphics, int startPixel, long scrollPos, int startLineNumber, int noOfCommentLines)
        {
            //Set the default parameter for the HtmlRichtextBox used to draw the RungComment.
            HtmlRichTextBox htmlRichTextBox = new HtmlRichTextBox();

            // The box is created before the try, so the finally block disposes it on every path.
            try
            {
                if (WindLDROptionsData.LadderPreferences.CanDisplayRungComment == false)
                    return;

                //Set the layout parameters for the html rich text box used to draw the Comment.
                int dLeft = (int)Math.Ceiling(WindLDROptionsData.LadderPreferences.GetReferenceArea().X * GetDPIRatio(graphics) * graphics.PageScale);
                // The same device-unit computation as DrawRungComment, scaled by the DPI ratio and
                // page scale.
                int dTop = (int)Math.Ceiling(startPixel * GetDPIRatio(graphics) * graphics.PageScale);
                int dWidth = (int)Math.Ceiling((WindLDROptionsData.LadderPreferences.ClientSize.Width - dLeft) * GetDPIRatio(graphics) * graphics.PageScale);
                int dHeight = (int)Math.Ceiling((OffsetToLadderArea() * GetDPIRatio(graphics) + NumberOfRungCommentLinesToDisplay()) * graphics.PageScale);

                //Layout rectangle
                Rectangle layoutRectangle = new Rectangle(dLeft - (int)scrollPos, 0, dWidth, dHeight);

                // The bitmap is only created when the comment band has height.
                if (dHeight > 0)
                {
                    // The comment is drawn into a separate white bitmap and then copied onto the
                    // page.
                    Bitmap tmpBitmap = new Bitmap(dWidth, dHeight);
                    Graphics tmpGrpahicsObject = Graphics.FromImage(tmpBitmap);
                    tmpGrpahicsObject.Clear(System.Drawing.Color.White);

                    // The print font is scaled by the page scale, so text keeps its proportions at
                    // the print resolution.
                    htmlRichTextBox.Font = new System.Drawing.Font(WindLDROptionsData.LadderPreferences.RungFont.FontFamily, WindLDROptionsData.LadderPreferences.RungFont.Size * (float)graphics.PageScale, WindLDROptionsData.LadderPreferences.RungFont.Style);
                    htmlRichTextBox.AddHTML(rungObject.RungComment);

                    // A commented rung prints in the comment colour.
                    if (rungObject.IsRungCommented() == true)
                    {
                        htmlRichTextBox.ForeColor = WindLDROptionsData.LadderPreferences.CommentRungColor;
                    }
                    else if (WindLDROptionsData.LadderPreferences.UseDefaultColor == true)
                    {
                        htmlRichTextBox.ForeColor = Color.Blue;
                        htmlRichTextBox.ForeColor = Color.Black;
                    }

                    String htmlRichTextBoxRTFText = htmlRichTextBox.Rtf;
                    // White background, for paper.
                    Graphics_DrawRtfText.SetBackColor(Color.White);
                    // The layout rectangle starts at y 0 inside the bitmap and is shifted left by
                    // the scroll.
                    Graphics_DrawRtfText.DrawRtfText(tmpGrpahicsObject, htmlRichTextBoxRTFText, layoutRectangle);

                    // When scrolled, the bitmap goes at the reference area's left; otherwise at x
                    // 0.
                    if (scrollPos > 0)
                    {
                        graphics.DrawImage(tmpBitmap, new Point(dLeft, dTop));
                    }
                    else
                    {
                        graphics.DrawImage(tmpBitmap, new Point(0, dTop));
                    }
                    // The bitmap is disposed once copied.
                    tmpBitmap.Dispose();
                }                
            }
            catch (Exception excep)
            {
                throw excep;
            }
            finally
            {
                htmlRichTextBox.Dispose();
                htmlRichTextBox = null;
            }
        }

        /// <summary>
        /// This function Renders the rung for printing purposes
        /// This function do not see a screen window but present all data on a buffer.
        /// Since the origin point is the same, this function should be kept in sync with
        /// DisplayRung. Also pay attention to disable undesired side effects of the bounding box
        /// for rung coloring using global variables
        /// </summary>
        /// <param name="graphicsObject">the graphic object to use for printing</param>
        /// <param name="startPixel">the starting pixel for the rung</param>
        /// <param name="isMonitoring">whther print is being done in monitoring mode</param>
        /// <param name="drawRectangle">teh rectangle to print</param>
        /// <param name="xScrollPos">the current horizontal scroll position</param>
        private void PrintRung(Graphics graphicsObject, int startPixel, bool IsMonitoring, Rectangle drawRectangle, long xScrollPos, bool printRungNumbers)
        {
            // A hidden ladder diagram prints nothing, including numbers.
            if (WindLDROptionsData.LadderPreferences.CanDisplayLadderDiagram == false)
                return;

            if (IsMonitoring == true)
                return;

            // The global DrawAll flag that DisplayRung checks before painting selection highlights
            // is set here.
            GlobalObjects.DrawAll = true;

            CreateRungView();
            // RungCommentFlag is set only while the elements are drawn and cleared afterwards.
            WindLDROptionsData.LadderPreferences.RungCommentFlag = false;
            if (rungObject.IsRungCommented() == true)
            {
                WindLDROptionsData.LadderPreferences.RungCommentFlag = true;
            }

            Point scrollPosition;

            if (xScrollPos == 0)
                scrollPosition = new Point(0, startPixel);
            else
            {
                int position = (int)-xScrollPos + (int)(WindLDROptionsData.LadderPreferences.CoilWidth - (int)WindLDROptionsData.LadderPreferences.LadderLineWidth);
                scrollPosition = new Point(position, startPixel);
            }

            for (int index = 0; index < rungElementViews.Count; index++)
            {
                RungElementView rungElementView = rungElementViews[index];

                if (rungElementView != null)
                {
                    int coilType = rungElementView.RungElement.GetCoilType();
                    Point startPosition = rungElementView.RungElement.StartPosition;
                    Point endPosition = rungElementView.RungElement.EndPosition;
                    Size rungElementSize = rungElementView.RungElement.GetRungElementSize();

                    // The same culling as DisplayRung, but without the bottom-row test.
                    if (coilType == EnumCoilTypes.DIFF_MACROSTART || coilType == EnumCoilTypes.DIFF_MACROEND
                        || coilType == EnumCoilTypes.DIFF_CONTLINENEXT || coilType == EnumCoilTypes.DIFF_CONTLINEPREV 
                        || (endPosition.X > drawRectangle.Left && startPosition.X <= drawRectangle.Right && endPosition.Y + rungElementSize.Height - 1 >= drawRectangle.Top))
                    {
                        rungElementView.RungElement.RungCommentLineCount = rungObject.GetNumberOfRungCommentLinesToDisplay();

                        IMnemonicList mnemonicList = rungObject.GetMnemonicList();
                        if ((mnemonicList != null) && (mnemonicList.GetMnemonicCount() > 0))
                        {
                            rungElementView.RungElement.RungMnemonicLineCount = mnemonicList.GetMnemonicCount();
                        }
                        else
                        {
                            rungElementView.RungElement.RungMnemonicLineCount = 0;
                        }

                        rungElementView.Draw(graphicsObject, scrollPosition, rungObject.IsRungCommented());
                        // Each element's drawing is flushed and completed before the next one
                        // starts.
                        graphicsObject.Flush(System.Drawing.Drawing2D.FlushIntention.Sync);
                        rungElementView.RungElement.IsModified = false;
                    }
                }
            }

            WindLDROptionsData.LadderPreferences.RungCommentFlag = false;
            // The reference column is painted white over the full clip height, covering anything
            // scrolled elements drew there, before the numbers are printed.
            Rectangle rungNoRect = new Rectangle(0, 0, WindLDROptionsData.LadderPreferences.GetReferenceArea().X, (int)graphicsObject.VisibleClipBounds.Height);
            graphicsObject.FillRectangle(System.Drawing.Brushes.White, rungNoRect);
            // Numbers are printed with zero scroll, so they stay in the left column.
            PrintRungIndex(graphicsObject, startPixel, 0, drawRectangle, printRungNumbers);
        }

        /// <summary>
        /// This function renders the rung object as a ladder diagram with Mnemonics for printing purposes
        /// </summary>
        /// <param name="graphicsObject">the graphics object to be used for drawing</param>
        /// <param name="startPixel">the starting pixel for Mnemonics</param>
        /// <param name="startLine">the starting line</param>
        /// <param name="endLine">the ending line</param>
        public void PrintMnemonics(Graphics graphicsObject, int startPixel, int startLine, int endLine, long scrollPos)
        {
            // Print version of DisplayMnemonics. It has no client-height cut-off, no highlight, no
            // DLOG/TRACE option lines and no escape colouring.
            int lineToDisplay = 0;
            int mnemonicListCount = 0;
            IMnemonicList mnemonicList = rungObject.GetMnemonicList();

            if (mnemonicList != null)
            {
                mnemonicListCount = mnemonicList.GetMnemonicCount();
            }

            // A missing or empty mnemonic list prints nothing.
            if (WindLDROptionsData.LadderPreferences.CanDisplayMnemonics == false || mnemonicList == null || mnemonicListCount <= 0)
            {
                return;
            }


            // Same starting address as on screen.
            int address = 0;
            address = CalculateMnemonicsAddress();

            LadderPreferences ladderPreferences = WindLDROptionsData.LadderPreferences;

            String mnemonicsString = String.Empty;

            bool umsFlag = false;           // flag used during UMSTART UMEND
            bool umsWithArguFlag = false;       // flag used during UMSTART UMEND
            int umsArguNum = 0;       // variable storing a number of UMSTART umacro arguments

            // The user macro block rules below match DisplayMnemonics.
            for (int i = 0; i < mnemonicListCount; i++)
            {
                StringBuilder mnemonicDisplay = new StringBuilder();
                IMnemonic mnemonic = mnemonicList.GetMnemonic(i);

                if (mnemonic == null)
                {
                    return;
                }

                if (GlobalFunctions.IsEnableUserDefinedMacro(GlobalFunctions.PLCType))
                {
                    bool umsDrawedFlag = umsFlag;
                    if (mnemonic.MnemonicCommand.Equals("UMSTART"))
                    {
                        if (!GlobalFunctions.IsInlineExpansionMode)     // DDU Mode
                        {
                            umsFlag = true;
                        }

                        umsWithArguFlag = true;
                        umsArguNum = GetUmacroArgNum(mnemonicList, i);
                        if (umsArguNum == 0)
                        {
                            umsWithArguFlag = false;
                        }
                    }
                    else if (mnemonic.MnemonicCommand.Equals("UMEND"))
                    {
                        if (!GlobalFunctions.IsInlineExpansionMode)     // DDU Mode
                        {
                            umsFlag = false;
                        }
                    }

                    if (umsDrawedFlag)
                    {
                        if (umsFlag && (!umsWithArguFlag))
                        {
                            if (!mnemonic.IsMnemonicVisible)
                            {
                                continue;
                            }
                            address += mnemonic.MachineCodeBytes;
                            continue;
                        }
                    }
                }

                if (mnemonic.IsMnemonicVisible == true)
                {
                    // UMEND advances the address and is not printed.
                    if (mnemonic.MnemonicCommand.Equals("UMEND"))
                    {
                        address += mnemonic.MachineCodeBytes;
                    }
                    else
                    {
                        if (ladderPreferences.CanShowTagName == true)
                        {
                            // This variant takes the symbol table, not the tag manager used on
                            // screen.
                            mnemonicsString = mnemonic.GetMnemonicString(symbolTable);

                            if (GlobalFunctions.IsEnableUserDefinedMacro(GlobalFunctions.PLCType) && mnemonic.MnemonicCommand.Equals("UMSTART"))
                            {
                                mnemonicsString = "UMACRO ";
                            }

                            //Restores the culture specific separators that were replaced by '-'
                            string tempMnemonicsString = mnemonicsString.Replace('-', ' ').Trim();
                            if (!string.IsNullOrEmpty(tempMnemonicsString))
                            {
                                mnemonicsString = mnemonicsString.Replace(tempMnemonicsString, GlobalFunctions.ConvertToCultureSpecificString(tempMnemonicsString));
                            }

                            mnemonicsString = OutputInstansNoAndMacroNo(mnemonic, mnemonicsString);

                            // Command lines carry the address.
                            if (mnemonic.MnemonicCommand.Length != 0)
                            {
                                mnemonicDisplay.Append(address.ToString().PadLeft(5, '0') + " " +
                                    mnemonicsString.PadRight(14, ' '));
                            }
                            else
                            {
                                // Operand lines are indented by six spaces of text, matching the
                                // width of the address column.
                                mnemonicDisplay.Append(string.Empty.PadRight(6, ' ') + mnemonicsString.PadRight(14, ' '));
                            }
                        }
                        else
                        {
                            bool showAddress = EditorMode != EnumEditorMode.DESIGN_MODE;
                            mnemonicsString = mnemonic.GetMnemonicStringWithAllocationNumber(symbolTable, showAddress);
                            if (GlobalFunctions.IsEnableUserDefinedMacro(GlobalFunctions.PLCType) && mnemonic.MnemonicCommand.Equals("UMSTART"))
                            {
                                mnemonicsString = "UMACRO ";
                            }

                            //Restores the culture specific separators that were replaced by '-'
                            string tempMnemonicsString = mnemonicsString.Replace('-', ' ').Trim();
                            if (!string.IsNullOrEmpty(tempMnemonicsString))
                            {                                
                                mnemonicsString = mnemonicsString.Replace(tempMnemonicsString, GlobalFunctions.ConvertToCultureSpecificString(tempMnemonicsString));
                            }

                            mnemonicsString = OutputInstansNoAndMacroNo(mnemonic, mnemonicsString);

                            if (mnemonic.MnemonicCommand.Length != 0)
                            {
                                mnemonicDisplay.Append(address.ToString().PadLeft(5, '0') + " " +
                                    mnemonicsString.PadRight(14, ' '));
                            }
                            else
                            {
                                mnemonicDisplay.Append(string.Empty.PadRight(6, ' ') + mnemonicsString.PadRight(14, ' '));
                            }
                        }
                        // Address unit rules are the same as on screen.
                        if ((int)PLCTypeDependentFunctionality.Instance.GetMnemonicsAddressUnit() == (int)EnumMnemonicsAddressUnit.Word)
                        {
                            address += mnemonic.MachineCodeBytes / 2;
                        }
                        else
                        {
                            address += mnemonic.MachineCodeBytes;
                        }

                        // Debug machine code is appended in the same format as on screen.
                        if (GlobalFunctions.IsInDebugMode && ladderPreferences.CanDisplayMachineCode)
                        {
                            for (int codeIndex = 0; codeIndex < mnemonic.MachineCodeBytes; codeIndex += 2)
                            {
                                if ((codeIndex + 1) < mnemonic.MachineCodeBytes)
                                {
                                    mnemonicDisplay.Append(" (" + GlobalFunctions.IntToHex(mnemonic.GetMachineCode(codeIndex)).ToString().PadLeft(2, '0'));
                                    mnemonicDisplay.Append(", " + GlobalFunctions.IntToHex(mnemonic.GetMachineCode(codeIndex + 1)).ToString().PadLeft(2, '0') + ")");
                                }
                                else
                                {
                                    mnemonicDisplay.Append(" (" + GlobalFunctions.IntToHex(mnemonic.GetMachineCode(codeIndex)).ToString().PadLeft(2, '0'));
                                    mnemonicDisplay.Append(", --" + ")");
                                }
                            }
                        }

                        if (GlobalFunctions.IsEnableUserDefinedMacro(GlobalFunctions.PLCType))
                        {
                            if (umsWithArguFlag)
                            {
                                if (!mnemonic.MnemonicCommand.Equals("UMSTART"))
                                {
                                    umsArguNum--;
                                    if (umsArguNum == 0)
                                    {
                                        umsWithArguFlag = false;
                                    }
                                }
                            }
                        }

                        // Lines before startLine are counted, not printed, after the address has
                        // advanced.
                        if (startLine > lineToDisplay)
                        {
                            lineToDisplay++;
                            continue;
                        }

                        // Printing stops once endLine lines have been reached.
                        if (endLine <= lineToDisplay)
                        {
                            return;
                        }

                        bool isRungCommented = rungObject.IsRungCommented();

                        int space = 0;
                        if (mnemonic.MnemonicCommand.Length == 0)
                        {
                            space = (int)(ladderPreferences.AvrageCharacterWidth / 1.8);
                        }

                        // The origin is inside the per-line bitmap, so y is 0.
                        Point lineNumberStartPoint = new Point(space, 0);

                        if (lineNumberStartPoint.Y < 0 || lineNumberStartPoint.Y < 0)
                        {
                            continue;
                        }

                        // The print font is scaled by the page scale.
                        using (Font tempFont = new Font(WindLDROptionsData.LadderPreferences.RungFont.FontFamily, WindLDROptionsData.LadderPreferences.RungFont.Size * graphicsObject.PageScale, WindLDROptionsData.LadderPreferences.RungFont.Style))
                        {
                            // The bitmap is sized to the measured text.
                            Size s = System.Windows.Forms.TextRenderer.MeasureText(mnemonicDisplay.ToString(), tempFont);
                            using (Bitmap b = new Bitmap(s.Width, s.Height))
                            {
                                Graphics gTemp = Graphics.FromImage(b);
                                // White background, for paper.
                                gTemp.Clear(System.Drawing.Color.White);

                                if (isRungCommented == true)
                                {
                                    using (Brush commentRungColor = new SolidBrush(ladderPreferences.CommentRungColor))
                                    {
                                        gTemp.DrawString(mnemonicDisplay.ToString(), tempFont, commentRungColor, lineNumberStartPoint);
                                    }
                                }
                                else
                                {
                                    using (Brush coilNameColor = new SolidBrush(ladderPreferences.CoilNameColor))
                                    {
                                        gTemp.DrawString(mnemonicDisplay.ToString(), tempFont, coilNameColor, lineNumberStartPoint);
                                    }
                                }
                                // Lines start 2 pixels right of the reference area.
                                int x = ladderPreferences.GetReferenceArea().X + 2;
                                Point DisplayPoint;

                                // With horizontal scroll, a line is printed only if part of it
                                // lies right of the scroll.
                                if (scrollPos > 0)
                                {
                                    if (b.Width + (ladderPreferences.GetReferenceArea().X + 2) > scrollPos)
                                    {
                                        // Crops the left part hidden by the scroll. Example: x 62,
                                        // scroll 100, width 200: 38 pixels are cropped and the
                                        // remaining 162 are drawn at x 62.
                                        int clipX = Math.Max(0, (int)scrollPos - x);
                                        Rectangle clipRect = new Rectangle(clipX, 0, b.Width - clipX, b.Height);
                                        Bitmap resultImage = b.Clone(clipRect, b.PixelFormat);
                                        // Each line goes one truncated character height below the
                                        // previous one.
                                        graphicsObject.DrawImage(resultImage, new Point(x, lineToDisplay * (int)ladderPreferences.AvrageCharacterHeight + startPixel));
                                        resultImage.Dispose();
                                    }
                                }
                                else
                                {
                                    DisplayPoint = new Point(x, lineToDisplay * (int)ladderPreferences.AvrageCharacterHeight + startPixel);
                                    // Without scroll, a line that reaches the page clip width is
                                    // cropped.
                                    if (b.Width + (ladderPreferences.GetReferenceArea().X + 2) >= graphicsObject.VisibleClipBounds.Width)
                                    {
                                        //printing will have a problem if width of a rectangle exceeds page width
                                        Rectangle clipRect = new Rectangle(0, 0, (int)graphicsObject.VisibleClipBounds.Width - (ladderPreferences.GetReferenceArea().X + 2) - 5, b.Height);
                                        // Cropped to the page width minus the left offset minus 5
                                        // pixels.
                                        Bitmap resultImage = b.Clone(clipRect, b.PixelFormat);
                                        graphicsObject.DrawImage(resultImage, DisplayPoint);
                                        resultImage.Dispose();
                                    }
                                    else
                                    {
                                        graphicsObject.DrawImage(b, DisplayPoint);
                                    }

                                }
                            }

                        }

                        // Counted only for lines that reached the printing stage.
                        lineToDisplay++;
                    }
                }
            }
        }

        /// <summary>
        /// This function renders the rung and row number in the rung area for printing purposes
        /// </summary>
        /// <param name="graphicsObject">the graphics object to be used for drawing</param>
        /// <param name="startPixel">the starting pixel</param>
        /// <param name="xScrollPos">the horizontal scroll position</param>
        /// <param name="a_DrawRect">the rectangle for the display</param>        
        private void PrintRungIndex(Graphics graphicsObject, int startPixel, long xScrollPos, Rectangle a_DrawRect, bool printRungNumbers)
        {
            // Same rectangle layout as DisplayRungIndex.
            Rectangle rungNoRect = new Rectangle((int)-xScrollPos, startPixel, (int)(WindLDROptionsData.LadderPreferences.GetReferenceArea().X - -xScrollPos), (int)(-xScrollPos + (startPixel * WindLDROptionsData.LadderPreferences.AvrageCharacterHeight)) - startPixel);

            Color dispColorForRungIndex;

            if (rungObject.IsRungCommented() == true)
            {
                dispColorForRungIndex = WindLDROptionsData.LadderPreferences.CommentRungColor;
            }
            else
            {
                dispColorForRungIndex = WindLDROptionsData.LadderPreferences.RungIndexColor;
            }

            using (Brush backColor = new SolidBrush(dispColorForRungIndex))
            {
                // The print font is scaled by the page scale.
                using (Font tempFont = new Font(WindLDROptionsData.LadderPreferences.RungFont.FontFamily, WindLDROptionsData.LadderPreferences.RungFont.Size * graphicsObject.PageScale, WindLDROptionsData.LadderPreferences.RungFont.Style))
                {
                    Point pt = new Point((int)(rungNoRect.Left * GetDPIRatio(graphicsObject)), (int)(rungNoRect.Top * GetDPIRatio(graphicsObject)));
                    // The label and rung number are optional; line numbers are always printed.
                    if (printRungNumbers == true)
                    {
                        string word = XMLResourceManager.Default.GetMLString(@"RUNG_0", @"Rung");

                        graphicsObject.DrawString(word, tempFont, backColor, pt);

                        Rectangle rungNoRectTmp = rungNoRect;
                        rungNoRectTmp.Y += (int)WindLDROptionsData.LadderPreferences.AvrageCharacterHeight;

                        pt = new Point((int)(rungNoRectTmp.Left * GetDPIRatio(graphicsObject)), (int)(rungNoRectTmp.Top * GetDPIRatio(graphicsObject)));
                        // 1-based rung number.
                        graphicsObject.DrawString(Convert.ToString(rungObject.RungIndex + 1), tempFont, backColor, pt);
                    }

                    //xScrollPos of this line is always zero. Hence no need to compensate for horizontal coordinate while drawing.
                    int count = (int)rungObject.StartLineNumber;
                    // One number per ladder line, starting at the rung's first line number.
                    for (int currentLine = 0; currentLine < rungObject.GetLadderLines(); currentLine++)
                    {
                        int xPos = (int)(-xScrollPos);
                        // Each line is one rung element height lower.
                        int yPos = (int)(startPixel + currentLine * WindLDROptionsData.LadderPreferences.GetRungElementHeight(programID));
                        rungNoRect = new Rectangle(xPos, yPos, WindLDROptionsData.LadderPreferences.GetReferenceArea().X - 1, (int)(startPixel + WindLDROptionsData.LadderPreferences.GetCommentLinesPerCoil(programID) * WindLDROptionsData.LadderPreferences.AvrageCharacterHeight + WindLDROptionsData.LadderPreferences.CoilHeight / 2 + currentLine * WindLDROptionsData.LadderPreferences.GetRungElementHeight(programID) + WindLDROptionsData.LadderPreferences.AvrageCharacterHeight));
                        Color dispColor;
                        if (rungObject.IsRungCommented() == true)
                        {
                            dispColor = WindLDROptionsData.LadderPreferences.CommentRungColor;
                        }
                        else
                        {
                            dispColor = WindLDROptionsData.LadderPreferences.LineNumberColor;
                        }

                        String ladderLineString = (count).ToString();
                        // Right-aligned with a 2-pixel gap.
                        pt = new Point((int)(rungNoRect.Right * GetDPIRatio(graphicsObject) - graphicsObject.MeasureString(ladderLineString, tempFont).Width - 2), (int)(rungNoRect.Top * GetDPIRatio(graphicsObject)));
                        using (Brush ladderBackColor = new SolidBrush(dispColor))
                        {
                            graphicsObject.DrawString(ladderLineString, tempFont, ladderBackColor, pt);
                        }
                        count++;
                    }
                }
            }
        }

        /// <summary>
        /// the function returns the height of the rung comment area
        /// this function uses the UTILTY functions and the local number of lines to decide the display area
        /// </summary>
        /// <returns>the height of the comment area</returns>
        public int GetRungCommentHeight()
        {
            // Pixel height of the comment band; 0 when comments are hidden.
            return OffsetToLadderArea();
        }

        /// <summary>
        /// the function returns the height of the mnemonics area
        /// </summary>
        /// <returns>the height of the mnemonics area</returns>
        public int GetMnemonicsHeight()
        {
            // Character height truncated before multiplying by the mnemonic line count.
            return (int)WindLDROptionsData.LadderPreferences.AvrageCharacterHeight * rungObject.GetNumberOfMnemonicLinesToDisplay();
        }

        #endregion

        /// <summary>
        /// Used for tag-name mnemonics and given to every element view before drawing.
        /// </summary>
        protected ITagProvider tagManager;
        /// <summary>
        /// Used by the element factory, operand increments and mnemonic text.
        /// </summary>
        private ISymbolTable symbolTable;
        /// <summary>
        /// Filled through CreateRungView and iterated by DisplayRung, PrintRung and SetEditorMode.
        /// </summary>
        private List<RungElementView> rungElementViews;
        //Count of unique continuation lines added by AdjustRungElementPosition
        private int continuationLineNo;
        /// <summary>
        /// Last client rectangle given to Draw or GetScreenSelectionRectangle; ShouldDrawRungElment
        /// tests against it.
        /// </summary>
        private Rectangle clientRectangle;
        private EnumEditorMode editorMode;
        /// <summary>
        /// Set by AdjustRungElementPosition when it wraps an element; read by PostAddRungElement.
        /// Reset by Add for each insert.
        /// </summary>
        private bool needUndo;
        /// <summary>
        /// Selects the per-program layout values such as rung element height and comment lines per
        /// coil.
        /// </summary>
        protected int programID;
        /// <summary>
        /// Matches ESC, '[', one digit 0 or 1, and 'm', four characters in all.
        /// </summary>
        private Regex regexEscSequence = new Regex("\u001B\\[(?<optionValue>[0-1])m");
        /// <summary>
        /// The lock that Draw holds for each drawing phase.
        /// </summary>
        private object simulationLock = new object();

        /// <summary>
        /// The setter changes only this view's mode; SetEditorMode also updates the element views.
        /// </summary>
        public EnumEditorMode EditorMode
        {
            get
            {
                return editorMode;
            }
            set
            {
                editorMode = value;
            }
        }
        private bool isRungElementToPaste;

        private bool IsRungElementToPaste
        {
            get
            {
                return isRungElementToPaste;
            }
            set
            {
                isRungElementToPaste = value;
            }
        }

        /// <summary>
        /// No symbol table, tag manager or element views are set up, and programID stays 0.
        /// </summary>
        public RungView()
		{
			rungObject=new WindLDR.DataClasses.Rung(0);
			rungElementViews=new List<RungElementView>();
		}


		/// <summary>
		/// Binds the view to an existing rung and builds its element views at once.
		/// </summary>
		public RungView(IRung rung,ISymbolTable tempSymbolTable,ITagProvider argTagManager , int programID)
		{
            rungObject = rung;            
            symbolTable = tempSymbolTable;
            tagManager = argTagManager;
            this.programID = programID;
            rungElementViews = new List<RungElementView>();
            // Builds the element views right away.
            CreateRungView();
        }

        /// <summary>
        /// Returns the ratio if graphics object can not support horizontal resuolution
        /// </summary>
        /// <param name="graphicsObject"></param>
        /// <returns></returns>
        private float GetDPIRatio(Graphics graphicsObject)
        {
            // Ratio of horizontal to vertical DPI. Example: 600 × 300 gives 2, while square pixels
            // give 1.
            return (graphicsObject.DpiX / graphicsObject.DpiY);
        }
    }
}
