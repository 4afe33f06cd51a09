/*
 * Presents one ladder program on screen and routes editing commands to per-rung views. Rung
 * geometry comes from the program's recalculated start pixels plus the ladder preferences. HitTest
 * turns client points into a rung index and a logical cell by adding the scroll offset held in
 * clientRectangle, which Draw records, so methods that hit-test depend on an earlier Draw. The
 * cursor's rung and cell live in the program, while the selection pivot lives here and drives both
 * keyboard and mouse selection. Edits save a deep copy of the rung for undo where they handle undo
 * themselves, then mark the view modified and lay the rungs out again.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.ScreenEntityManager;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.DataClasses;
using WindLDR.DataClasses.Instructions.SingleInputElements;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Objects;
using WindLDR.Globals.Structures;
using WindLDR.Globals.WindLDROptions;

namespace WindLDR.ScreenEntityManager
{
    /// <summary>
    /// View of one program (the main program, a subroutine or a user macro): lays its rungs out one
    /// below the other, draws them through their RungViews, keeps the cursor and the selection and
    /// turns screen points into rung/cell positions for the editing commands.
    /// </summary>
    public class ProgramView : IProgramView
    {
        #region Members

        protected IProgram program;
        protected ISymbolTable symbolTable;
        protected ITagProvider tagManager;
        /// <summary>
        /// GetRungView builds views on demand. Draw drops entries whose rung is no longer in the
        /// program, so views of removed rungs stay until the next Draw.
        /// </summary>
        private Dictionary<IRung, RungView> rungViews = new Dictionary<IRung, RungView>();
        private int diagramID;
        private bool isModified;
        /// <summary>
        /// Visible part of the ladder in ladder pixels, set only by Draw. Its Left and Top are the
        /// scroll offsets added to mouse points and subtracted when cells are drawn.
        /// </summary>
        private Rectangle clientRectangle;
        /// <summary>
        /// Given to every new RungView and pushed to existing ones by SetEditorMode.
        /// </summary>
        private EnumEditorMode editorMode = EnumEditorMode.Edit;
        /// <summary>
        /// Anchor of a range selection. The value -1 means there is no pivot yet:
        /// ChangeSelectionArea then ignores the mouse, and a shift-move anchors at the cursor.
        /// </summary>
        private int pivotRungIndex = -1;
        private Point pivotPosition;

        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="program">the program shown</param>
        /// <param name="symbolTable">the symbol table of the project</param>
        /// <param name="tagManager">the tag provider of the project</param>
        public ProgramView(IProgram program, ISymbolTable symbolTable, ITagProvider tagManager)
        {
            this.program = program;
            this.symbolTable = symbolTable;
            this.tagManager = tagManager;
        }

        #region Properties

        public int DiagramID
        {
            get { return diagramID; }
            set { diagramID = value; }
        }

        public bool IsModified
        {
            get { return isModified; }
            set { isModified = value; }
        }

        public Rectangle ClientRectangle
        {
            get { return clientRectangle; }
        }

        private int CurrentRungIndex
        {
            // Clamps the program's index into the valid range; for example, index 7 with 5 rungs
            // gives 4. With no rungs it yields 0, so callers check the rung count first.
            get { return Math.Max(0, Math.Min(program.CurrentRungIndex, program.GetRungCount() - 1)); }
            set { program.CurrentRungIndex = value; }
        }

        private Point CurrentPosition
        {
            get { return program.GetCurrentStartPostion(); }
            set { program.SetCurrentStartPostion(value); }
        }

        private static float CellWidth
        {
            // A cell is one coil width plus one line width wide, and every column calculation here
            // uses it.
            get { return WindLDROptionsData.LadderPreferences.CoilWidth + WindLDROptionsData.LadderPreferences.LadderLineWidth; }
        }

        private float CellHeight
        {
            // Cell height depends on the diagram, so it is read with diagramID.
            get { return WindLDROptionsData.LadderPreferences.GetRungElementHeight(diagramID); }
        }

        #endregion

        #region Geometry

        /// <summary>
        /// Returns the RungView of a rung, made when first asked for.
        /// </summary>
        private RungView GetRungView(IRung rung)
        {
            RungView rungView;
            if (rungViews.TryGetValue(rung, out rungView) == false)
            {
                rungView = new RungView(rung, symbolTable, tagManager, diagramID);
                // A new view takes the current editor mode, because SetEditorMode reaches only
                // views already in the cache.
                rungView.EditorMode = editorMode;
                rungViews[rung] = rungView;
            }
            return rungView;
        }

        /// <summary>
        /// The view of the rung that holds the cursor, or null for an empty program.
        /// </summary>
        private IRungView CurrentRungView
        {
            get { return program.GetRungCount() == 0 ? null : GetRungView(program.GetRung(CurrentRungIndex)); }
        }

        /// <summary>
        /// Turns a point of the client area into a rung index and a logical cell (column, ladder line).
        /// Returns false when the point lies below the last rung.
        /// </summary>
        protected bool HitTest(Point mousePoint, out int rungIndex, out Point logicalPosition)
        {
            rungIndex = -1;
            logicalPosition = Point.Empty;
            // Start pixels are recalculated first, because edits can move rungs after the last
            // layout.
            program.RecalculateRungStartPixels();
            // Mouse points are relative to the client area. Adding its offset gives ladder
            // coordinates that compare with rung start pixels.
            int x = mousePoint.X + clientRectangle.Left;
            int y = mousePoint.Y + clientRectangle.Top;
            for (int index = 0; index < program.GetRungCount(); index++)
            {
                IRung rung = program.GetRung(index);
                long top = rung.GetStartPixel();
                // The rung's bottom edge is exclusive, so a point on the boundary belongs to the
                // next rung.
                if (y < top || y >= top + rung.GetRungSizeInPixels(diagramID))
                {
                    continue;
                }
                long ladderTop = top + rung.GetOffsetToLadderArea();
                // For example, with a reference X of 40 and a cell width of 60, x = 170 gives
                // floor(130 / 60) = 2. Points left of the reference area come out negative and are
                // clamped to column 0 below.
                int column = (int)Math.Floor((x - WindLDROptionsData.LadderPreferences.GetReferenceArea().X) / CellWidth);
                int line = (int)Math.Floor((y - ladderTop) / CellHeight);
                rungIndex = index;
                logicalPosition = new Point(Math.Max(0, Math.Min(column, rung.GetLadderColumns())), Math.Max(0, Math.Min(line, rung.GetLadderLines() - 1)));
                return true;
            }
            return false;
        }

        /// <summary>
        /// The rung and cell at a point, or the cursor's when the point lies outside all rungs.
        /// An empty program gets its first rung.
        /// </summary>
        private void ResolvePosition(Point point, out int rungIndex, out Point logicalPosition)
        {
            if (program.GetRungCount() == 0)
            {
                // Adding a rung here means the element commands that follow always have a rung to
                // work on.
                program.AppendNewRung();
            }
            if (HitTest(point, out rungIndex, out logicalPosition) == false)
            {
                // A point outside every rung falls back to the cursor cell, so a drop below the
                // last rung acts on the cursor.
                rungIndex = CurrentRungIndex;
                logicalPosition = CurrentPosition;
            }
        }

        /// <summary>
        /// Pushes a copy of a rung so that undo can put the rung back as it was.
        /// </summary>
        private void PushRungCopy(IStack currentUndoStack, int rungIndex)
        {
            if (currentUndoStack != null && rungIndex >= 0 && rungIndex < program.GetRungCount())
            {
                // The whole rung is deep-copied, so later edits to the live rung cannot change the
                // saved state. An index outside the program or a null stack pushes nothing.
                currentUndoStack.PushItem(new ActionDataItem(UndoRedoActionType.RungReplace, rungIndex, CurrentPosition, program.GetRung(rungIndex).CreateDeepCopy(), 1));
            }
        }

        /// <summary>
        /// Marks the view changed and lays the rungs out again after an edit.
        /// </summary>
        private void AfterEdit()
        {
            isModified = true;
            program.RecalculateRungStartPixels();
        }

        /// <summary>
        /// Screen rectangle of one cell of a rung, in client coordinates.
        /// </summary>
        private Rectangle GetCellRectangle(IRung rung, Point logicalPosition)
        {
            // Inverse of HitTest: reference X plus column times cell width, and rung start plus
            // ladder offset plus line times cell height, each minus the scroll offset. Fractions
            // are truncated.
            int x = (int)(WindLDROptionsData.LadderPreferences.GetReferenceArea().X + CellWidth * logicalPosition.X) - clientRectangle.Left;
            int y = (int)(rung.GetStartPixel() + rung.GetOffsetToLadderArea() + CellHeight * logicalPosition.Y) - clientRectangle.Top;
            return new Rectangle(x, y, (int)CellWidth, (int)CellHeight);
        }

        #endregion

        #region Drawing

        public void Draw(Graphics graphicsObject, Rectangle clientRectangle)
        {
            // HitTest and the other point methods rely on the rectangle stored here.
            this.clientRectangle = clientRectangle;
            WindLDROptionsData.LadderPreferences.ClientSize = clientRectangle.Size;
            program.RecalculateRungStartPixels();
            using (Brush backBrush = new SolidBrush(GlobalObjects.BackgroundColor))
            {
                graphicsObject.FillRectangle(backBrush, 0, 0, clientRectangle.Width, clientRectangle.Height);
            }

            // All cells of a rung (its columns, its ladder lines) are drawn; only rungs that reach
            // into the client area are drawn.
            HashSet<IRung> rungsShown = new HashSet<IRung>();
            for (int index = 0; index < program.GetRungCount(); index++)
            {
                IRung rung = program.GetRung(index);
                Rectangle drawRectangle = new Rectangle(-1, 0, 100000, rung.GetLadderLines() - 1);
                // Every rung is recorded before the visibility test, so off-screen rungs keep
                // their cached views.
                rungsShown.Add(rung);
                long top = rung.GetStartPixel();
                long bottom = top + rung.GetRungSizeInPixels(diagramID);
                // Rungs wholly above or below the visible range are skipped; a rung that only
                // touches its edge is still drawn.
                if (bottom < clientRectangle.Top || top > clientRectangle.Top + clientRectangle.Height)
                {
                    continue;
                }
                ((IRungView)GetRungView(rung)).Draw(graphicsObject, drawRectangle, clientRectangle);
            }

            // Views of rungs that left the program (deleted, replaced by undo) are dropped.
            foreach (IRung rung in rungViews.Keys.Where(r => rungsShown.Contains(r) == false).ToList())
            {
                // The keys are copied with ToList first, because removing entries while
                // enumerating the dictionary directly would throw.
                rungViews.Remove(rung);
            }

            if (program.GetRungCount() > 0)
            {
                IRung currentRung = program.GetRung(CurrentRungIndex);
                // The cursor frame is hidden while its rung is wholly or partly selected, so the
                // selection shows instead.
                if (currentRung.IsRungSelected() == false && currentRung.IsRungPartSelected() == false)
                {
                    using (Pen cursorPen = new Pen(WindLDROptionsData.LadderPreferences.CursorBorderColor, 2))
                    {
                        graphicsObject.DrawRectangle(cursorPen, GetCellRectangle(currentRung, CurrentPosition));
                    }
                }
            }
        }

        public void Print(Graphics graphicsObject, Rectangle cropRectangle1, Rectangle clientRectangle, bool printRungNumbers, int PixelAtWhichRungToBePrinted, int rungIndex)
        {
            // An index outside the program prints nothing.
            if (rungIndex < 0 || rungIndex >= program.GetRungCount())
            {
                return;
            }
            ((IRungView)GetRungView(program.GetRung(rungIndex))).Print(graphicsObject, cropRectangle1, clientRectangle, clientRectangle.Left, printRungNumbers, PixelAtWhichRungToBePrinted);
        }

        public Size CalculateLadderDiagramSize()
        {
            program.RecalculateRungStartPixels();
            int columns = 0;
            long height = 0;
            foreach (IRung rung in program.RungList)
            {
                columns = Math.Max(columns, rung.GetLadderColumns());
                height = Math.Max(height, rung.GetStartPixel() + rung.GetRungSizeInPixels(diagramID));
            }
            // One extra column is counted beyond the widest rung, matching HitTest's allowance of
            // a column index equal to the column count.
            int width = (int)(WindLDROptionsData.LadderPreferences.GetReferenceArea().X + CellWidth * (columns + 1));
            return new Size(width, (int)height);
        }

        /// <summary>
        /// Returns the elements of the rungs that lie in the client area, for monitoring.
        /// </summary>
        public List<IRungElement> GetVisibleRungElementList()
        {
            List<IRungElement> visibleElements = new List<IRungElement>();
            program.RecalculateRungStartPixels();
            foreach (IRung rung in program.RungList)
            {
                long top = rung.GetStartPixel();
                long bottom = top + rung.GetRungSizeInPixels(diagramID);
                // Uses the same edge test as Draw, so the elements come from exactly the rungs
                // Draw would draw. It relies on the client rectangle from the last Draw.
                if (bottom >= clientRectangle.Top && top <= clientRectangle.Top + clientRectangle.Height)
                {
                    visibleElements.AddRange(rung.RungElementList);
                }
            }
            return visibleElements;
        }

        #endregion

        #region Adding elements

        public void AddRungElement(Point startMousePoint, int coilType, int symbolRef, bool isEditCoil, IStack currentUndoStack)
        {
            int rungIndex;
            Point position;
            ResolvePosition(startMousePoint, out rungIndex, out position);
            // The rung view may move the selected cell through the ref argument. The cursor
            // follows it, and the view is marked modified, only when the add succeeds.
            Point selected = position;
            if (((IRungView)GetRungView(program.GetRung(rungIndex))).AddRungElement(position, coilType, symbolRef, ref selected, isEditCoil, currentUndoStack))
            {
                MoveCursorTo(rungIndex, selected);
            }
        }

        public void AddRungElement(Point startPoint, int coilType, List<OperandStruct> symbolRefSource, EnumDataTypes dataType, bool isEditCoil, IStack currentUndoStack)
        {
            int rungIndex;
            Point position;
            ResolvePosition(startPoint, out rungIndex, out position);
            Point selected = position;
            if (((IRungView)GetRungView(program.GetRung(rungIndex))).AddRungElement(position, coilType, symbolRefSource, dataType, ref selected, isEditCoil, currentUndoStack))
            {
                MoveCursorTo(rungIndex, selected);
            }
        }

        public void AddRungElement(Point startPoint, int coilType, List<OperandStruct> symbolRefSource, string[] communicationData, bool isEditCoil, IStack currentUndoStack)
        {
            int rungIndex;
            Point position;
            ResolvePosition(startPoint, out rungIndex, out position);
            Point selected = position;
            if (((IRungView)GetRungView(program.GetRung(rungIndex))).AddRungElement(position, coilType, symbolRefSource, communicationData, ref selected, isEditCoil, currentUndoStack))
            {
                MoveCursorTo(rungIndex, selected);
            }
        }

        public void AddRungElement(Point startPoint, int coilType, List<OperandStruct> symbolRefSource, global::CommonInterfaces.IRungElementConfiguration rungElementConfigurationData, bool isEditCoil, IStack currentUndoStack)
        {
            int rungIndex;
            Point position;
            ResolvePosition(startPoint, out rungIndex, out position);
            Point selected = position;
            if (((IRungView)GetRungView(program.GetRung(rungIndex))).AddRungElement(position, coilType, symbolRefSource, rungElementConfigurationData, ref selected, isEditCoil, currentUndoStack))
            {
                MoveCursorTo(rungIndex, selected);
            }
        }

        /// <summary>
        /// Puts the cursor on a cell after an edit.
        /// </summary>
        private void MoveCursorTo(int rungIndex, Point position)
        {
            CurrentRungIndex = rungIndex;
            CurrentPosition = position;
            AfterEdit();
        }

        public void PasteRung(IRung rungToPaste, int rungIndexIncrementValue)
        {
            // Pastes after the cursor rung by the given increment, clamped to the end of the
            // program; with increment 1 and the cursor on rung 2 of 5, the copy goes to index 3.
            int rungIndex = Math.Min(program.GetRungCount(), Math.Max(0, program.CurrentRungIndex) + rungIndexIncrementValue);
            // A fresh deep copy is pasted, so the same clipboard rung can be pasted again without
            // sharing elements.
            program.PasteCopiedRung(rungIndex, rungToPaste.CreateDeepCopy());
            AfterEdit();
        }

        public void PasteRungElement(Point pastePosition, IRungElement rungElementToPaste, bool isEditCoil, IStack currentUndoStack, string[] communicationData, int maxColumnLength)
        {
            if (program.GetRungCount() == 0)
            {
                program.AppendNewRung();
            }
            // Unlike AddRungElement, the target is always the cursor rung, and the paste point is
            // handed to the rung view unchanged.
            int rungIndex = CurrentRungIndex;
            Point selected = CurrentPosition;
            if (((IRungView)GetRungView(program.GetRung(rungIndex))).PasteRungElement(pastePosition, rungElementToPaste, ref selected, isEditCoil, currentUndoStack, communicationData, maxColumnLength))
            {
                MoveCursorTo(rungIndex, selected);
            }
        }

        public void SwitchRungElement(IStack currentUndoStack)
        {
            if (program.GetRungCount() == 0)
            {
                return;
            }
            IRung rung = program.GetRung(CurrentRungIndex);
            IRungElement element = rung.GetNonVerticalLineCovering(CurrentPosition);
            IRungElement switched = null;
            // NormallyClosed derives from NormallyOpen, so it is tested first.
            if (element is NormallyClosed)
            {
                switched = new NormallyOpen(element.StartPosition);
            }
            else if (element is NormallyOpen)
            {
                switched = new NormallyClosed(element.StartPosition);
            }
            if (switched == null)
            {
                return;
            }
            // The new contact keeps the old operands. The rung copy is pushed before the delete,
            // so undo restores the original contact.
            switched.SetOperandList(element.GetOperandList());
            PushRungCopy(currentUndoStack, CurrentRungIndex);
            rung.DeleteRungElement(element.StartPosition, element.GetCoilType());
            rung.AddRungElement(switched);
            rung.IsModified = true;
            AfterEdit();
        }

        #endregion

        #region Lines

        public void DrawEraseLines(Point startMousePoint, Point endMousePoint, IStack currentUndoStack)
        {
            LineEdit(startMousePoint, endMousePoint, currentUndoStack, (view, start, end) => view.DrawEraseLines(start, end));
        }

        public void DrawEraseLinesWithoutContinuationLines(Point startMousePoint, Point endMousePoint, IStack currentUndoStack)
        {
            // Lines are drawn inside one rung, so no continuation lines are made here.
            LineEdit(startMousePoint, endMousePoint, currentUndoStack, (view, start, end) => view.DrawEraseLines(start, end));
        }

        public void EraseLines(Point startMousePoint, Point endMousePoint, IStack currentUndoStack)
        {
            LineEdit(startMousePoint, endMousePoint, currentUndoStack, (view, start, end) => view.EraseLines(start, end));
        }

        /// <summary>
        /// Draws or erases lines between two points of one rung; undo gets the rung as it was.
        /// </summary>
        private void LineEdit(Point startMousePoint, Point endMousePoint, IStack currentUndoStack, Func<IRungView, Point, Point, bool> edit)
        {
            int startRung, endRung;
            Point start, end;
            // Both points must lie in rungs, and in the same rung; otherwise nothing changes and
            // nothing is pushed.
            if (HitTest(startMousePoint, out startRung, out start) == false || HitTest(endMousePoint, out endRung, out end) == false || startRung != endRung)
            {
                return;
            }
            PushRungCopy(currentUndoStack, startRung);
            if (edit(GetRungView(program.GetRung(startRung)), start, end))
            {
                program.GetRung(startRung).IsModified = true;
                // The cursor ends on the cell where the drag stopped.
                MoveCursorTo(startRung, end);
            }
            else if (currentUndoStack != null)
            {
                // When the rung view reports no change, the copy pushed above is popped, so undo
                // holds no empty step.
                currentUndoStack.PopItem();
            }
        }

        public bool DrawExcursion(Graphics graphics, Point startMousePoint, Point endMousePoint, IStack currentUndoStack)
        {
            return DrawExcursionLine(graphics, startMousePoint, endMousePoint, WindLDROptionsData.LadderPreferences.CursorBorderColor);
        }

        public bool DrawRedEraseExcursion(Graphics graphics, Point startMousePoint, Point endMousePoint, IStack currentUndoStack)
        {
            return DrawExcursionLine(graphics, startMousePoint, endMousePoint, Color.Red);
        }

        /// <summary>
        /// Shows, while the mouse is dragged, the lines a drag would draw: along the start line to
        /// the end column, then down the end column. Returns false when the points are not in one rung.
        /// </summary>
        private bool DrawExcursionLine(Graphics graphics, Point startMousePoint, Point endMousePoint, Color color)
        {
            int startRung, endRung;
            Point start, end;
            if (HitTest(startMousePoint, out startRung, out start) == false || HitTest(endMousePoint, out endRung, out end) == false || startRung != endRung)
            {
                return false;
            }
            IRung rung = program.GetRung(startRung);
            Rectangle startCell = GetCellRectangle(rung, start);
            Rectangle endCell = GetCellRectangle(rung, end);
            // The preview runs horizontally along the middle of the start cell, then vertically at
            // the end cell's left edge. The pen is at least 2 pixels wide.
            int midY = startCell.Top + startCell.Height / 2;
            using (Pen pen = new Pen(color, Math.Max(2, (int)WindLDROptionsData.LadderPreferences.LadderLineWidth)))
            {
                graphics.DrawLine(pen, startCell.Left, midY, endCell.Left, midY);
                graphics.DrawLine(pen, endCell.Left, midY, endCell.Left, endCell.Top + endCell.Height / 2);
            }
            return true;
        }

        #endregion

        #region Selection

        public void ChangeSelectionArea(Point mousePoint, int cursorID, int selectionCriteria)
        {
            int rungIndex;
            Point position;
            // Without a pivot from UpdatePivotPoint or a cursor move, or with the mouse outside
            // every rung, the selection stays as it is.
            if (pivotRungIndex < 0 || HitTest(mousePoint, out rungIndex, out position) == false)
            {
                return;
            }
            ExtendSelection(rungIndex, position);
        }

        /// <summary>
        /// Selects from the pivot to a cell: cells of one rung, or whole rungs when the two lie in
        /// different rungs.
        /// </summary>
        private void ExtendSelection(int rungIndex, Point position)
        {
            // The old selection is cleared first, so shrinking a drag deselects rungs and cells it
            // no longer covers.
            ClearSelection();
            if (rungIndex == pivotRungIndex)
            {
                program.GetRung(rungIndex).SetIsRungPartSelected(true, pivotPosition, position);
            }
            else
            {
                // The range is ordered whichever way the drag went: a pivot on rung 4 and the
                // mouse on rung 1 select rungs 1 to 4.
                program.SelectedStartRungIndex = Math.Min(rungIndex, pivotRungIndex);
                program.SelectedEndRungIndex = Math.Max(rungIndex, pivotRungIndex);
                program.IsSelectionRungList = true;
                for (int index = program.SelectedStartRungIndex; index <= program.SelectedEndRungIndex; index++)
                {
                    program.GetRung(index).SetIsRungSelected(true);
                }
            }
            // The cursor follows the moving end of the selection while the pivot stays put.
            CurrentRungIndex = rungIndex;
            CurrentPosition = position;
        }

        public void UpdatePivotPoint(Point selectionStartPoint)
        {
            ClearSelection();
            int rungIndex;
            Point position;
            // A point outside every rung clears the selection but leaves the pivot and cursor
            // unchanged.
            if (HitTest(selectionStartPoint, out rungIndex, out position))
            {
                pivotRungIndex = rungIndex;
                pivotPosition = position;
                CurrentRungIndex = rungIndex;
                CurrentPosition = position;
            }
        }

        public void ClearSelection()
        {
            foreach (IRung rung in program.RungList)
            {
                rung.SetIsRungSelected(false);
                rung.SetIsRungPartSelected(false, Point.Empty, Point.Empty);
            }
            // Only the flag is reset, and the start and end indexes keep their values. DeleteRung
            // depends on this, because it reads the start index after clearing.
            program.IsSelectionRungList = false;
        }

        public void SelectNextRung()
        {
            if (program.GetRungCount() == 0)
            {
                return;
            }
            // With a rung selection, the end moves one rung down and stops at the last rung.
            // Without one, selection starts at the cursor rung, which becomes the pivot. For
            // example, a selection of 2..3 with pivot 2 becomes 2..4.
            int next = program.IsSelectionRungList ? Math.Min(program.SelectedEndRungIndex + 1, program.GetRungCount() - 1) : CurrentRungIndex;
            if (program.IsSelectionRungList == false)
            {
                pivotRungIndex = next;
            }
            ClearSelection();
            program.SelectedStartRungIndex = Math.Min(pivotRungIndex < 0 ? next : pivotRungIndex, next);
            program.SelectedEndRungIndex = next;
            program.IsSelectionRungList = true;
            for (int index = program.SelectedStartRungIndex; index <= next; index++)
            {
                program.GetRung(index).SetIsRungSelected(true);
            }
            CurrentRungIndex = next;
        }

        public bool IsInSelectionArea(Point currentMousePosition)
        {
            int rungIndex;
            Point position;
            if (HitTest(currentMousePosition, out rungIndex, out position) == false)
            {
                return false;
            }
            IRung rung = program.GetRung(rungIndex);
            // A whole-rung selection counts anywhere in the rung; a part selection counts only
            // inside the rung view's selected area.
            return rung.IsRungSelected() || (rung.IsRungPartSelected() && GetRungView(rung).GetSelectedRungArea().Contains(position));
        }

        public bool IsOnSelectionFrameArea(Graphics graphics, Rectangle clientRectangle, Point currentMousePosition)
        {
            if (program.GetRungCount() == 0)
            {
                return false;
            }
            // Only the selection frame of the cursor rung is tested.
            Rectangle frame = GetRungView(program.GetRung(CurrentRungIndex)).GetScreenSelectionRectangle(graphics, clientRectangle);
            return frame.Contains(currentMousePosition);
        }

        public IRungElement GetSelectedRungElement()
        {
            IRungView rungView = CurrentRungView;
            return rungView == null ? null : rungView.GetSelectedRungElement(CurrentPosition);
        }

        public List<OperandStruct> GetSelectedOperands()
        {
            IRungView rungView = CurrentRungView;
            return rungView == null ? new List<OperandStruct>() : rungView.GetSelectedOperands();
        }

        public void CopySelection(IStack currentUndoStack, IClipboardDataObject clipboardDataObject)
        {
            if (program.GetRungCount() == 0)
            {
                return;
            }
            // A rung selection, or a selected cursor rung, copies whole rungs; otherwise elements
            // are copied. The unused clipboard list is set to null, so only one kind is present.
            if (program.IsSelectionRungList || program.GetRung(CurrentRungIndex).IsRungSelected())
            {
                if (program.IsSelectionRungList == false)
                {
                    // A single selected rung without the range flag is copied as the range from
                    // the cursor rung to itself.
                    program.SelectedStartRungIndex = program.SelectedEndRungIndex = CurrentRungIndex;
                }
                clipboardDataObject.RungList = program.CopySelectedRungs().Select(r => r.CreateDeepCopy()).ToList();
                clipboardDataObject.RungElementList = null;
                return;
            }
            List<IRungElement> elements = CurrentRungView.CopySelection();
            if (elements == null)
            {
                IRungElement element = GetSelectedRungElement();
                // When the rung view has no selection, the element under the cursor is copied, or
                // an empty list when there is none.
                elements = element == null ? new List<IRungElement>() : new List<IRungElement> { element };
            }
            // Each element is cast to RungElement and cloned, so clipboard items stay independent
            // of the rung.
            clipboardDataObject.RungElementList = elements.Select(e => (IRungElement)((RungElement)e).DeepClone()).ToList();
            clipboardDataObject.RungList = null;
        }

        public void DeleteSelection(IStack currentUndoStack)
        {
            if (program.GetRungCount() == 0)
            {
                return;
            }
            // Deletes by scope: whole rungs first, then the part selection of the cursor rung, and
            // otherwise the element at the cursor.
            if (program.IsSelectionRungList || program.GetRung(CurrentRungIndex).IsRungSelected())
            {
                DeleteRung(currentUndoStack);
            }
            else if (program.GetRung(CurrentRungIndex).IsRungPartSelected())
            {
                CurrentRungView.DeleteSelection(currentUndoStack);
                ClearSelection();
                AfterEdit();
            }
            else
            {
                DeleteCoil(currentUndoStack);
            }
        }

        #endregion

        #region Cursor

        public void MoveCursorLeft(Keys keyCombination, bool isEditingMode, IStack currentUndoStack)
        {
            // MoveCursor takes lines before columns, so (0, -1) moves one column left.
            MoveCursor(keyCombination, 0, -1);
        }

        public void MoveCursorRight(Keys keyCombination, bool isEditingMode, IStack currentUndoStack)
        {
            MoveCursor(keyCombination, 0, 1);
        }

        public void MoveCursorDownOneLadderLine(Keys keyCombination, IStack currentUndoStack)
        {
            MoveCursor(keyCombination, 1, 0);
        }

        public void MoveCursorUpOneLadderLine(Keys keyCombination, bool isEditingMode, IStack currentUndoStack)
        {
            MoveCursor(keyCombination, -1, 0);
        }

        public void MoveCursorDown(Keys keyCombination, IStack currentUndoStack)
        {
            MoveCursor(keyCombination, 1, 0);
        }

        public void MoveCursorToNextRung(IStack currentUndoStack)
        {
            if (program.GetRungCount() == 0)
            {
                return;
            }
            ClearSelection();
            // Stops at the last rung and puts the cursor in the top-left cell.
            CurrentRungIndex = Math.Min(CurrentRungIndex + 1, program.GetRungCount() - 1);
            CurrentPosition = new Point(0, 0);
        }

        /// <summary>
        /// Moves the cursor by lines and columns; up and down cross into the rung above or below.
        /// With Shift the selection grows from the pivot.
        /// </summary>
        private void MoveCursor(Keys keyCombination, int lines, int columns)
        {
            if (program.GetRungCount() == 0)
            {
                return;
            }
            int rungIndex = CurrentRungIndex;
            Point position = CurrentPosition;
            IRung rung = program.GetRung(rungIndex);
            // Columns are clamped from 0 to the column count, which lets the cursor sit one column
            // past the last.
            position.X = Math.Max(0, Math.Min(position.X + columns, rung.GetLadderColumns()));
            position.Y += lines;
            if (position.Y < 0)
            {
                if (rungIndex > 0)
                {
                    rungIndex--;
                    position.Y = program.GetRung(rungIndex).GetLadderLines() - 1;
                }
                else
                {
                    position.Y = 0;
                }
            }
            else if (position.Y >= rung.GetLadderLines())
            {
                if (rungIndex < program.GetRungCount() - 1)
                {
                    rungIndex++;
                    position.Y = 0;
                }
                else
                {
                    position.Y = rung.GetLadderLines() - 1;
                }
            }
            if ((keyCombination & Keys.Shift) == Keys.Shift)
            {
                // With no pivot yet, the cell before the move becomes the anchor.
                if (pivotRungIndex < 0)
                {
                    pivotRungIndex = CurrentRungIndex;
                    pivotPosition = CurrentPosition;
                }
                ExtendSelection(rungIndex, position);
            }
            else
            {
                // A plain move drops the selection and makes the new cell the pivot, so a later
                // shift-move selects from here.
                ClearSelection();
                pivotRungIndex = rungIndex;
                pivotPosition = position;
                CurrentRungIndex = rungIndex;
                CurrentPosition = position;
            }
        }

        #endregion

        #region Lines, columns and rungs

        public void InsertLadderLine()
        {
            if (CurrentRungView == null) return;
            CurrentRungView.AddLadderLine(CurrentPosition);
            AfterEdit();
        }

        public void AppendLadderLine(IStack currentUndoStack)
        {
            if (CurrentRungView == null) return;
            PushRungCopy(currentUndoStack, CurrentRungIndex);
            // The new line goes below the last ladder line, at column 0, after the rung is saved
            // for undo.
            CurrentRungView.AddLadderLine(new Point(0, program.GetRung(CurrentRungIndex).GetLadderLines()));
            AfterEdit();
        }

        public void InsertLadderColumn()
        {
            if (CurrentRungView == null) return;
            CurrentRungView.AddLadderColumn(CurrentPosition);
            AfterEdit();
        }

        public void AppendLadderColumn()
        {
            if (CurrentRungView == null) return;
            CurrentRungView.AddLadderColumn(new Point(program.GetRung(CurrentRungIndex).GetLadderColumns(), 0));
            AfterEdit();
        }

        public void InsertRung()
        {
            // With no rungs, the new rung goes to index 0; otherwise it is inserted at the cursor
            // rung's index, and the cursor moves to the top-left cell.
            program.InsertNewRung(program.GetRungCount() == 0 ? 0 : CurrentRungIndex);
            CurrentPosition = new Point(0, 0);
            AfterEdit();
        }

        public void AppendRung()
        {
            program.AppendNewRung();
            CurrentRungIndex = program.GetRungCount() - 1;
            CurrentPosition = new Point(0, 0);
            AfterEdit();
        }

        public void DeleteCoil(IStack currentUndoStack)
        {
            if (CurrentRungView == null) return;
            CurrentRungView.DeleteCoil(CurrentPosition, currentUndoStack);
            AfterEdit();
        }

        public void DeleteLadderLine()
        {
            if (CurrentRungView == null) return;
            CurrentRungView.DeleteLadderLine(CurrentPosition);
            AfterEdit();
        }

        public void DeleteLadderColumn()
        {
            if (CurrentRungView == null) return;
            CurrentRungView.DeleteLadderColumn(CurrentPosition);
            AfterEdit();
        }

        public void DeleteRung(IStack currentUndoStack)
        {
            if (program.GetRungCount() == 0)
            {
                return;
            }
            if (program.IsSelectionRungList == false)
            {
                // Without a range selection, the cursor rung alone is deleted.
                program.SelectedStartRungIndex = program.SelectedEndRungIndex = CurrentRungIndex;
            }
            program.DeleteSelectedRungs(currentUndoStack);
            ClearSelection();
            // The cursor goes to the rung that moved into the deleted range's place, or to the new
            // last rung. With 5 rungs, deleting 3..4 leaves 3 rungs and puts the cursor on rung 2.
            CurrentRungIndex = Math.Max(0, Math.Min(program.SelectedStartRungIndex, program.GetRungCount() - 1));
            AfterEdit();
        }

        public void SplitRung()
        {
            // The program performs the split and reports whether anything changed; only then is
            // the view marked modified.
            if (program.SplitRung()) AfterEdit();
        }

        public void JoinRung()
        {
            if (program.JoinRung()) AfterEdit();
        }

        #endregion

        #region Other

        public IProgram GetProgram()
        {
            return program;
        }

        public void SetMnemonicList(IProgram program)
        {
            // Mnemonics are copied rung by rung by index, up to the shorter of the two programs.
            // Extra rungs on either side are left untouched.
            this.program.MnemonicList = program.MnemonicList;
            for (int index = 0; index < Math.Min(program.GetRungCount(), this.program.GetRungCount()); index++)
            {
                this.program.GetRung(index).SetMnemonicList(program.GetRung(index).GetMnemonicList());
            }
        }

        public void SetEditorMode(EnumEditorMode editorMode)
        {
            this.editorMode = editorMode;
            // Existing views are updated here; views made later take the mode in GetRungView.
            foreach (RungView rungView in rungViews.Values)
            {
                rungView.SetEditorMode(editorMode);
            }
        }

        public void IncrementDecrementOperands(int incrementValue, IStack currentUndoStack)
        {
            if (CurrentRungView == null) return;
            // The program is passed with an as-cast, so the rung view receives null when the
            // program is not an ILadder.
            CurrentRungView.IncrementDecrementOperands(incrementValue, currentUndoStack, program as ILadder);
            AfterEdit();
        }

        public int GetRungIndexForCommentArea(Rectangle clientRectangle, Point mousePoint)
        {
            return FindRungIndex(clientRectangle, mousePoint, (view, point) => view.GetRungIndexForCommentArea(clientRectangle, point));
        }

        public int GetRungIndexForRungSeperator(Rectangle clientRectangle, Point mousePoint)
        {
            return FindRungIndex(clientRectangle, mousePoint, (view, point) => view.GetRungIndexForRungSeperator(clientRectangle, point));
        }

        /// <summary>
        /// Asks each rung whether a client point (turned into a ladder point) lies in one of its areas.
        /// </summary>
        private int FindRungIndex(Rectangle clientRectangle, Point mousePoint, Func<IRungView, Point, int> test)
        {
            program.RecalculateRungStartPixels();
            // Each rung view tests the point in ladder coordinates. The first rung whose test
            // returns something other than -1 wins, and -1 means no rung matched.
            Point ladderPoint = new Point(mousePoint.X + clientRectangle.Left, mousePoint.Y + clientRectangle.Top);
            foreach (IRung rung in program.RungList)
            {
                int rungIndex = test(GetRungView(rung), ladderPoint);
                if (rungIndex != -1)
                {
                    return rungIndex;
                }
            }
            return -1;
        }

        public void UpdateSymbolReferences(int oldSymbolID, int newSymbolID)
        {
            program.UpdateSymbolReferences(oldSymbolID, newSymbolID);
        }

        public int CompareTo(IProgramView other)
        {
            // Views sort by diagram ID, and any view sorts after null.
            return other == null ? 1 : diagramID.CompareTo(other.DiagramID);
        }

        #endregion
    }
}
