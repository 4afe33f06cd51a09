/*
 * Keeps one program view for each ladder diagram, keyed by diagram ID, together with that
 * diagram's undo and redo stacks, and routes each editor command to the right view. Edits go
 * through Edit. Edit detects a change either from the view's modified flag or from growth of the
 * undo stack; on a change it clears the redo stack and calls the undo menu delegate. Edits that
 * push no undo item of their own go through EditWithProgramCopy, which first saves a deep copy of
 * the whole program. Undo and redo both go through TakeBack: it pops a group of items, applies
 * each with ApplyUndoItem, and pushes a whole-program copy onto the opposite stack. One clipboard
 * object is shared by all diagrams, so a copy taken in one diagram can be pasted into another.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using WindLDR.CommonInterfaces.DialogManager;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.ScreenEntityManager;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.DataClasses;
using WindLDR.Globals.Constants;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Structures;

namespace WindLDR.ScreenEntityManager
{
    /// <summary>
    /// Holds one program view per ladder diagram (the main program, each open subroutine and user
    /// macro, each by its diagram ID) with its undo and redo stacks, and passes the editor's
    /// drawing, mouse and keyboard commands to the view of the diagram named.
    /// </summary>
    public class ScreenManager : IScreenManager
    {
        #region Members

        /// <summary>
        /// Maps diagram IDs to views. The undo and redo dictionaries below use the same IDs but can
        /// hold entries for an ID that has no view, because GetUndoStack and GetRedoStack create
        /// stacks on demand.
        /// </summary>
        private readonly Dictionary<int, IProgramView> programViews = new Dictionary<int, IProgramView>();
        private readonly Dictionary<int, IStack> undoStacks = new Dictionary<int, IStack>();
        private readonly Dictionary<int, IStack> redoStacks = new Dictionary<int, IStack>();
        /// <summary>
        /// One clipboard serves every diagram that this manager holds. CopySelection fills it, and
        /// PasteSelection reads it for whichever diagram ID it is given.
        /// </summary>
        private readonly IClipboardDataObject clipboardDataObject = new ClipboardDataObject();
        private readonly ISymbolTable symbolTable;
        private readonly ITagProvider tagManager;
        /// <summary>
        /// Set only by AddMainScreen. CreateMainScreen reuses it and GetMainProgram returns it, and
        /// both see null until AddMainScreen has run.
        /// </summary>
        private ILadder mainLadder;

        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="symbolTable">the symbol table of the project</param>
        /// <param name="tagManager">the tag provider of the project</param>
        public ScreenManager(ISymbolTable symbolTable, ITagProvider tagManager)
        {
            // Both are passed to every view built here, including the ones that NewView rebuilds,
            // so all views share one symbol table and one tag provider.
            this.symbolTable = symbolTable;
            this.tagManager = tagManager;
        }

        public DelSelectCoil DelegateSelectCoil { get; set; }

        public delUpdateScreen DelegateEnableUndoMenuItem { get; set; }

        #region Views

        /// <summary>
        /// The view of a diagram, or null when no view has that ID.
        /// </summary>
        private IProgramView GetView(int diagramID)
        {
            IProgramView programView;
            // TryGetValue leaves programView null when the ID is missing. That is why nearly every
            // public method checks for null and then does nothing, or returns an empty or default
            // value.
            programViews.TryGetValue(diagramID, out programView);
            return programView;
        }

        /// <summary>
        /// Registers a view under its diagram ID, with new undo and redo stacks.
        /// </summary>
        private void AddView(int diagramID, IProgramView programView, Graphics graphicsObject, Rectangle clientRectangle)
        {
            // A view already stored under this ID is replaced. Its undo and redo stacks are kept,
            // because new stacks are created only when no undo stack exists for the ID yet.
            programView.DiagramID = diagramID;
            programViews[diagramID] = programView;
            if (undoStacks.ContainsKey(diagramID) == false)
            {
                CreateNewUndoAndRedoStack(diagramID);
            }
            // A null Graphics means the view is registered without being drawn;
            // RecreateLadderScreen relies on this.
            if (graphicsObject != null)
            {
                programView.Draw(graphicsObject, clientRectangle);
            }
        }

        /// <summary>
        /// A new view of the same program, as the given one was made.
        /// </summary>
        private IProgramView NewView(IProgramView programView)
        {
            // The interfaces are tested before falling back to ProgramView, so a rebuilt view has
            // the same kind as the old one. The new view is built over the same program object
            // that the old view shows.
            if (programView is ISubroutineView)
            {
                return new SubroutineView(((ISubroutineView)programView).GetSubroutineProgram(), symbolTable, tagManager);
            }
            if (programView is IUserDefineMacroView)
            {
                return new UserDefineMacroView(((IUserDefineMacroView)programView).GetUserDefineMacroProgram(), symbolTable, tagManager);
            }
            return new ProgramView(programView.GetProgram(), symbolTable, tagManager);
        }

        public void AddMainScreen(int diagramID, Graphics graphicsObject, Rectangle cientRectangle, ILadder ladder)
        {
            mainLadder = ladder;
            AddView(diagramID, new ProgramView(ladder, symbolTable, tagManager), graphicsObject, cientRectangle);
        }

        public void AddProgramScreen(int diagramID, Graphics graphicsObject, Rectangle clientRectangle, ISubroutine subroutine)
        {
            AddView(diagramID, new SubroutineView(subroutine, symbolTable, tagManager), graphicsObject, clientRectangle);
        }

        public void AddProgramScreen(int diagramID, Graphics graphicsObject, Rectangle clientRectangle, IUserDefineMacro userDefineMacro)
        {
            AddView(diagramID, new UserDefineMacroView(userDefineMacro, symbolTable, tagManager), graphicsObject, clientRectangle);
        }

        public void CreateMainScreen(int diagramID, Graphics graphicsObject, Rectangle clientRectangle)
        {
            if (mainLadder != null)
            {
                AddView(diagramID, new ProgramView(mainLadder, symbolTable, tagManager), graphicsObject, clientRectangle);
            }
        }

        public void RedrawScreen(int diagramID, Graphics graphicsObject, Rectangle clientRectangle)
        {
            IProgramView programView = GetView(diagramID);
            if (programView != null)
            {
                programView.Draw(graphicsObject, clientRectangle);
            }
        }

        public bool UpdateDiagramID(int oldDiagramID, int newDiagramID)
        {
            IProgramView programView = GetView(oldDiagramID);
            // The move is refused when the new ID is already taken, so a view is never overwritten
            // this way. When the move goes ahead, both stacks follow the view and their
            // LadderDiagramID is updated to match.
            if (programView == null || programViews.ContainsKey(newDiagramID))
            {
                return false;
            }
            programViews.Remove(oldDiagramID);
            programView.DiagramID = newDiagramID;
            programViews[newDiagramID] = programView;
            MoveStack(undoStacks, oldDiagramID, newDiagramID);
            MoveStack(redoStacks, oldDiagramID, newDiagramID);
            return true;
        }

        private static void MoveStack(Dictionary<int, IStack> stacks, int oldDiagramID, int newDiagramID)
        {
            IStack stack;
            // A missing stack is skipped. An ID that has a view but no stacks can still be moved,
            // and it gets fresh stacks on the next GetUndoStack call.
            if (stacks.TryGetValue(oldDiagramID, out stack))
            {
                stacks.Remove(oldDiagramID);
                stack.LadderDiagramID = newDiagramID;
                stacks[newDiagramID] = stack;
            }
        }

        public void RePrintScreen(Graphics graphicsObject, Rectangle cropRectangle1, Rectangle clientRectangle, int ladderDiagramID, bool printRungNumbers, int PixelAtWhichRungToBePrinted, int rungIndex)
        {
            IProgramView programView = GetView(ladderDiagramID);
            if (programView != null)
            {
                programView.Print(graphicsObject, cropRectangle1, clientRectangle, printRungNumbers, PixelAtWhichRungToBePrinted, rungIndex);
            }
        }

        public void RestoreView(ISubroutine subroutine, Graphics graphics)
        {
            // The loop runs over a copy of the pairs because AddView writes into the dictionary,
            // and writing during a live enumeration would stop the loop. The rebuilt view is drawn
            // with the given graphics, and its modified flag is not carried over from the old
            // view.
            foreach (KeyValuePair<int, IProgramView> pair in programViews.ToList())
            {
                if (pair.Value is ISubroutineView && ((ISubroutineView)pair.Value).GetSubroutineProgram() == subroutine)
                {
                    AddView(pair.Key, NewView(pair.Value), graphics, pair.Value.ClientRectangle);
                }
            }
        }

        public void RecreateAllScreens()
        {
            foreach (int diagramID in programViews.Keys.ToList())
            {
                RecreateLadderScreen(diagramID);
            }
        }

        public void RecreateLadderScreen(int diagramID)
        {
            IProgramView programView = GetView(diagramID);
            if (programView != null)
            {
                IProgramView newView = NewView(programView);
                // The modified flag is copied by hand because NewView builds a view with its own
                // flag. Without this line, rebuilding would hide unsaved changes from
                // IsProjectModified.
                newView.IsModified = programView.IsModified;
                AddView(diagramID, newView, null, programView.ClientRectangle);
            }
        }

        public void DeleteLadderView(int LadderID)
        {
            programViews.Remove(LadderID);
            RemoveUndoAndRedoStack(LadderID);
        }

        public void DeleteAllSubroutineView()
        {
            // The IDs are collected first because DeleteLadderView removes entries from the
            // dictionary being queried.
            foreach (int diagramID in programViews.Where(p => p.Value is ISubroutineView).Select(p => p.Key).ToList())
            {
                DeleteLadderView(diagramID);
            }
        }

        public void DeleteAllUserDefineMacroView()
        {
            foreach (int diagramID in programViews.Where(p => p.Value is IUserDefineMacroView).Select(p => p.Key).ToList())
            {
                DeleteLadderView(diagramID);
            }
        }

        public void DeleteAllViews()
        {
            // All stacks are cleared, including stacks for IDs that never had a view.
            programViews.Clear();
            ClearUndoRedoStackList();
        }

        #endregion

        #region Editing

        /// <summary>
        /// Runs an edit on the view of a diagram with its undo stack. A change clears the redo
        /// stack and tells the main window that undo may now be possible.
        /// </summary>
        private void Edit(int diagramID, Action<IProgramView, IStack> edit)
        {
            IProgramView programView = GetView(diagramID);
            if (programView == null)
            {
                return;
            }
            // The undo stack is created here if it is missing. Its size before the edit is the
            // second sign of change, for edits that push an undo item without setting the view's
            // flag.
            IStack undoStack = GetUndoStack(diagramID);
            int undoSize = undoStack.GetSizeOfStack();
            bool wasModified = programView.IsModified;
            // The flag is reset so that it reflects only this edit. For example, a view that was
            // already modified and whose edit changes nothing gets its true flag back, and its
            // redo stack is left alone.
            programView.IsModified = false;
            edit(programView, undoStack);
            if (programView.IsModified || undoStack.GetSizeOfStack() != undoSize)
            {
                programView.IsModified = true;
                // Any change empties the redo stack, so a redo never applies after a fresh edit.
                GetRedoStack(diagramID).ClearStack();
                if (DelegateEnableUndoMenuItem != null)
                {
                    DelegateEnableUndoMenuItem();
                }
            }
            else
            {
                programView.IsModified = wasModified;
            }
        }

        public void ChangeSelectionArea(int diagramID, Point mousePoint, int cursorID, int selectionCriteria)
        {
            IProgramView programView = GetView(diagramID);
            if (programView != null) programView.ChangeSelectionArea(mousePoint, cursorID, selectionCriteria);
        }

        public void UpdatePivotPoint(int diagramID, Point selectionStartPoint)
        {
            IProgramView programView = GetView(diagramID);
            if (programView == null)
            {
                return;
            }
            programView.UpdatePivotPoint(selectionStartPoint);
            NotifySelectCoil(diagramID);
        }

        /// <summary>
        /// Tells the main window which cell the cursor is on.
        /// </summary>
        private void NotifySelectCoil(int diagramID)
        {
            IProgramView programView = GetView(diagramID);
            if (DelegateSelectCoil != null && programView != null)
            {
                IProgram program = programView.GetProgram();
                // Sends the diagram ID, the program's current rung index and the cursor's start
                // position. Both UpdatePivotPoint and Move call this after the cursor may have
                // moved.
                DelegateSelectCoil(diagramID, program.CurrentRungIndex, program.GetCurrentStartPostion());
            }
        }

        public void DrawEraseLines(int diagramID, Point startMousePoint, Point endMousePoint)
        {
            Edit(diagramID, (view, undo) => view.DrawEraseLines(startMousePoint, endMousePoint, undo));
        }

        public void DrawEraseLinesWithoutContinuationLines(int diagramID, Point startMousePoint, Point endMousePoint)
        {
            Edit(diagramID, (view, undo) => view.DrawEraseLinesWithoutContinuationLines(startMousePoint, endMousePoint, undo));
        }

        public void EraseLines(int diagramID, Point startMousePoint, Point endMousePoint)
        {
            Edit(diagramID, (view, undo) => view.EraseLines(startMousePoint, endMousePoint, undo));
        }

        /// <summary>
        /// Excursion drawing gets the undo stack but runs outside Edit. Whatever it pushes does not
        /// clear redo and does not set the modified flag here.
        /// </summary>
        public bool DrawExcursion(int diagramID, Graphics graphics, Point startMousePoint, Point endMousePoint)
        {
            IProgramView programView = GetView(diagramID);
            return programView != null && programView.DrawExcursion(graphics, startMousePoint, endMousePoint, GetUndoStack(diagramID));
        }

        public bool DrawRedEraseExcursion(int diagramID, Graphics graphics, Point startMousePoint, Point endMousePoint)
        {
            IProgramView programView = GetView(diagramID);
            return programView != null && programView.DrawRedEraseExcursion(graphics, startMousePoint, endMousePoint, GetUndoStack(diagramID));
        }

        public void AddRungElement(int diagramID, Point startPoint, int coilType, int symbolRef, bool isEditCoil)
        {
            Edit(diagramID, (view, undo) => view.AddRungElement(startPoint, coilType, symbolRef, isEditCoil, undo));
        }

        public void AddRungElement(int diagramID, Point startPoint, int coilType, List<OperandStruct> symbolRefSource, string[] commincationData, bool isEditCoil)
        {
            Edit(diagramID, (view, undo) => view.AddRungElement(startPoint, coilType, symbolRefSource, commincationData, isEditCoil, undo));
        }

        public void AddRungElement(int diagramID, Point startPoint, int coilType, List<OperandStruct> symbolRefSource, global::CommonInterfaces.IRungElementConfiguration rungElementConfigurationData, bool isEditCoil)
        {
            Edit(diagramID, (view, undo) => view.AddRungElement(startPoint, coilType, symbolRefSource, rungElementConfigurationData, isEditCoil, undo));
        }

        public void AddRungElement(int diagramID, Point startPoint, int coilType, List<OperandStruct> symbolRefSource, EnumDataTypes dataType, bool isEditCoil)
        {
            Edit(diagramID, (view, undo) => view.AddRungElement(startPoint, coilType, symbolRefSource, dataType, isEditCoil, undo));
        }

        /// <summary>
        /// Runs an edit that pushes no undo item itself: a copy of the whole program is pushed
        /// first, and taken back when nothing changed.
        /// </summary>
        private void EditWithProgramCopy(int diagramID, Action<IProgramView> edit)
        {
            // The copy is pushed before the edit runs, so it holds the program as it was. When the
            // view reports no change, the copy is popped again, the stack size comes back to where
            // it started, and Edit treats the call as no change.
            Edit(diagramID, (view, undo) =>
            {
                undo.PushItem(CopyOfProgram(view.GetProgram()));
                edit(view);
                if (view.IsModified == false)
                {
                    undo.PopItem();
                }
            });
        }

        public void InsertLadderLine(int diagramID)
        {
            EditWithProgramCopy(diagramID, view => view.InsertLadderLine());
        }

        public void InsertLadderColumn(int diagramID)
        {
            EditWithProgramCopy(diagramID, view => view.InsertLadderColumn());
        }

        public void InsertRung(int diagramID)
        {
            EditWithProgramCopy(diagramID, view => view.InsertRung());
        }

        public void AppendLadderLine(int diagramID)
        {
            // AppendLadderLine pushes its own undo item, so it goes through Edit directly, unlike
            // the other append commands.
            Edit(diagramID, (view, undo) => view.AppendLadderLine(undo));
        }

        public void AppendLadderColumn(int diagramID)
        {
            EditWithProgramCopy(diagramID, view => view.AppendLadderColumn());
        }

        public void AppendRung(int diagramID)
        {
            EditWithProgramCopy(diagramID, view => view.AppendRung());
        }

        public void DeleteCoil(int diagramID)
        {
            Edit(diagramID, (view, undo) => view.DeleteCoil(undo));
        }

        public void DeleteLadderLine(int diagramID)
        {
            EditWithProgramCopy(diagramID, view => view.DeleteLadderLine());
        }

        public void DeleteLadderColumn(int diagramID)
        {
            EditWithProgramCopy(diagramID, view => view.DeleteLadderColumn());
        }

        public void DeleteRung(int diagramID)
        {
            Edit(diagramID, (view, undo) => view.DeleteRung(undo));
        }

        public void DeleteSelection(int diagramID)
        {
            Edit(diagramID, (view, undo) => view.DeleteSelection(undo));
        }

        public void SplitRung(int diagramID)
        {
            EditWithProgramCopy(diagramID, view => view.SplitRung());
        }

        public void JoinRung(int diagramID)
        {
            EditWithProgramCopy(diagramID, view => view.JoinRung());
        }

        /// <summary>
        /// The given stack is used directly, outside Edit. This manager neither clears the redo
        /// stack nor sets the modified flag for these changes.
        /// </summary>
        public void IncrementDecrementOperands(int diagramID, int incrementValue, IStack currentUndoStack)
        {
            IProgramView programView = GetView(diagramID);
            if (programView != null)
            {
                programView.IncrementDecrementOperands(incrementValue, currentUndoStack);
            }
        }

        public void SwitchRungElement(int diagramID)
        {
            Edit(diagramID, (view, undo) => view.SwitchRungElement(undo));
        }

        public void UpdateSymbolReferences(int diagramID, int oldSymbolID, int newSymbolID)
        {
            IProgramView programView = GetView(diagramID);
            if (programView != null) programView.UpdateSymbolReferences(oldSymbolID, newSymbolID);
        }

        #endregion

        #region Cut, copy and paste

        public void PerformCutCopyPaste(int diagramID, int menuButtonOption, bool incrementalPaste, int incrementValue)
        {
            switch (menuButtonOption)
            {
                case MenuButtonOptions.EditCut:
                    // A cut copies first and then deletes through DeleteSelection, so the deletion
                    // is an undoable edit while the copy is not.
                    CopySelection(diagramID, true);
                    DeleteSelection(diagramID);
                    break;
                case MenuButtonOptions.EditCopy:
                    CopySelection(diagramID, true);
                    break;
                case MenuButtonOptions.EditIncrementalCopyPaste:
                    CopySelection(diagramID, true);
                    IProgram program = GetProgram(diagramID);
                    // Only a rung copy moves the paste point. For example, copied rungs 2 to 4
                    // give a current rung of 5. An element copy leaves the cursor's rung
                    // unchanged.
                    if (clipboardDataObject.RungList != null)
                    {
                        // The copy goes in below the copied rungs.
                        program.CurrentRungIndex = Math.Max(program.SelectedStartRungIndex, program.SelectedEndRungIndex) + 1;
                    }
                    goto case MenuButtonOptions.EditPaste;
                case MenuButtonOptions.EditPaste:
                case MenuButtonOptions.EditIncrementalPaste:
                    if (PasteSelection(diagramID) && incrementalPaste)
                    {
                        // Every pasted rung is raised; they follow the current rung, the first of them.
                        IProgram pasteProgram = GetProgram(diagramID);
                        // The loop runs from the last pasted rung back to the first. For example,
                        // three rungs pasted at rung 5 are raised in the order 7, 6, 5. The loop
                        // ends with the current rung back at 5. An element paste counts as one
                        // rung, so only the current rung is raised.
                        int firstRung = Math.Max(0, pasteProgram.CurrentRungIndex);
                        int pastedRungs = clipboardDataObject.RungList != null && clipboardDataObject.RungList.Count > 0 ? clipboardDataObject.RungList.Count : 1;
                        for (int index = pastedRungs - 1; index >= 0; index--)
                        {
                            pasteProgram.CurrentRungIndex = firstRung + index;
                            IncrementDecrementOperands(diagramID, incrementValue, GetUndoStack(diagramID));
                        }
                    }
                    break;
            }
        }

        public void CopySelection(int diagramID, bool updatePivotPoint)
        {
            IProgramView programView = GetView(diagramID);
            if (programView != null)
            {
                programView.CopySelection(GetUndoStack(diagramID), clipboardDataObject);
            }
        }

        public bool PasteSelection(int diagramID)
        {
            bool pasted = false;
            // A rung list on the clipboard takes precedence. The element list is used only when
            // there are no rungs to paste.
            if (clipboardDataObject.RungList != null && clipboardDataObject.RungList.Count > 0)
            {
                EditWithProgramCopy(diagramID, view =>
                {
                    // The index is passed with each rung so the view can place the rungs in order.
                    // The rungs push no undo items, so the whole-program copy is what undoes them.
                    for (int index = 0; index < clipboardDataObject.RungList.Count; index++)
                    {
                        view.PasteRung(clipboardDataObject.RungList[index], index);
                    }
                });
                pasted = true;
            }
            else if (clipboardDataObject.RungElementList != null && clipboardDataObject.RungElementList.Count > 0)
            {
                Edit(diagramID, (view, undo) =>
                {
                    // The elements keep their places relative to the top left one, which goes to
                    // the cursor.
                    Point cursor = view.GetProgram().GetCurrentStartPostion();
                    int left = clipboardDataObject.RungElementList.Min(e => e.StartPosition.X);
                    int top = clipboardDataObject.RungElementList.Min(e => e.StartPosition.Y);
                    // Zero is passed as the column limit when the program has no rungs; otherwise
                    // the current rung's column count is used.
                    int maxColumnLength = view.GetProgram().GetRungCount() == 0 ? 0 : view.GetProgram().GetRung(view.GetProgram().CurrentRungIndex).GetLadderColumns();
                    foreach (IRungElement rungElement in clipboardDataObject.RungElementList)
                    {
                        // Elements keep their offsets from the top left corner of the copied
                        // block. For example, elements at (3,1) and (5,2) pasted with the cursor
                        // at (0,4) land at (0,4) and (2,5).
                        Point pastePosition = new Point(cursor.X + rungElement.StartPosition.X - left, cursor.Y + rungElement.StartPosition.Y - top);
                        view.PasteRungElement(pastePosition, rungElement, false, undo, rungElement.GetCommunicationData(), maxColumnLength);
                    }
                    // The pasted cells stay selected, so that an incremental paste raises their operands.
                    view.GetProgram().GetRung(view.GetProgram().CurrentRungIndex).SetIsRungPartSelected(true, cursor,
                        new Point(cursor.X + clipboardDataObject.RungElementList.Max(e => e.StartPosition.X) - left, cursor.Y + clipboardDataObject.RungElementList.Max(e => e.StartPosition.Y) - top));
                });
                pasted = true;
            }
            return pasted;
        }

        public bool IsInSelectionArea(int diagramID, Point currentMousePosition)
        {
            IProgramView programView = GetView(diagramID);
            return programView != null && programView.IsInSelectionArea(currentMousePosition);
        }

        public void SelectNextRung(int diagramID)
        {
            IProgramView programView = GetView(diagramID);
            if (programView != null) programView.SelectNextRung();
        }

        public bool IsOnSelectionFrameArea(int diagramID, Graphics graphics, Rectangle clientRectangle, Point currentMousePosition)
        {
            IProgramView programView = GetView(diagramID);
            return programView != null && programView.IsOnSelectionFrameArea(graphics, clientRectangle, currentMousePosition);
        }

        public List<OperandStruct> GetSelectedOperands(int diagramID)
        {
            IProgramView programView = GetView(diagramID);
            return programView == null ? new List<OperandStruct>() : programView.GetSelectedOperands();
        }

        public IRungElement GetSelectedRungElement(int diagramID)
        {
            IProgramView programView = GetView(diagramID);
            return programView == null ? null : programView.GetSelectedRungElement();
        }

        public List<IRungElement> GetVisibleRungElementList(int diagramID)
        {
            // Only a plain ProgramView can list its visible elements. Views of other kinds, like
            // missing IDs, yield an empty list.
            ProgramView programView = GetView(diagramID) as ProgramView;
            return programView == null ? new List<IRungElement>() : programView.GetVisibleRungElementList();
        }

        #endregion

        #region Programs and flags

        public ILadder GetMainProgram()
        {
            return mainLadder;
        }

        public IProgram GetProgram(int diagramID)
        {
            IProgramView programView = GetView(diagramID);
            return programView == null ? null : programView.GetProgram();
        }

        public void SetMnemonicList(int diagramID, IProgram program)
        {
            IProgramView programView = GetView(diagramID);
            if (programView != null) programView.SetMnemonicList(program);
        }

        public void SetModifiedFlag(int diagramID, bool isModified)
        {
            IProgramView programView = GetView(diagramID);
            if (programView != null) programView.IsModified = isModified;
        }

        public bool GetModifiedFlag(int diagramID)
        {
            IProgramView programView = GetView(diagramID);
            return programView != null && programView.IsModified;
        }

        public bool IsProjectModified()
        {
            // The project counts as modified as soon as any one view is. Views that were deleted
            // no longer count.
            return programViews.Values.Any(v => v.IsModified);
        }

        public void SetModifiedFlagForAllPrograms(bool isModified)
        {
            foreach (IProgramView programView in programViews.Values)
            {
                programView.IsModified = isModified;
            }
        }

        public void SetEditorMode(int diagramID, EnumEditorMode editorMode)
        {
            IProgramView programView = GetView(diagramID);
            if (programView != null) programView.SetEditorMode(editorMode);
        }

        public Rectangle GetClientRectangle(int diagramID)
        {
            IProgramView programView = GetView(diagramID);
            return programView == null ? Rectangle.Empty : programView.ClientRectangle;
        }

        public int GetRungIndexForCommentArea(int diagramID, Rectangle clientRectangle, Point mousePoint)
        {
            IProgramView programView = GetView(diagramID);
            return programView == null ? -1 : programView.GetRungIndexForCommentArea(clientRectangle, mousePoint);
        }

        public int GetRungIndexForRungSeperator(int diagramID, Rectangle clientRectangle, Point mousePoint)
        {
            IProgramView programView = GetView(diagramID);
            return programView == null ? -1 : programView.GetRungIndexForRungSeperator(clientRectangle, mousePoint);
        }

        public Size CalculateLadderDiagramSize(int diagramID)
        {
            IProgramView programView = GetView(diagramID);
            return programView == null ? Size.Empty : programView.CalculateLadderDiagramSize();
        }

        #endregion

        #region Cursor

        public void MoveCursorLeft(int diagramID, Keys keyCombination, bool isEditingMode)
        {
            Move(diagramID, (view, undo) => view.MoveCursorLeft(keyCombination, isEditingMode, undo));
        }

        public void MoveCursorRight(int diagramID, Keys keyCombination, bool isEditingMode)
        {
            Move(diagramID, (view, undo) => view.MoveCursorRight(keyCombination, isEditingMode, undo));
        }

        public void MoveCursorDownOneLadderLine(int diagramID, Keys keyCombination)
        {
            Move(diagramID, (view, undo) => view.MoveCursorDownOneLadderLine(keyCombination, undo));
        }

        public void MoveCursorDown(int diagramID, Keys keyCombination)
        {
            Move(diagramID, (view, undo) => view.MoveCursorDown(keyCombination, undo));
        }

        public void MoveCursorUpOneLadderLine(int diagramID, Keys keyCombination, bool isEditingMode)
        {
            Move(diagramID, (view, undo) => view.MoveCursorUpOneLadderLine(keyCombination, isEditingMode, undo));
        }

        public void MoveCursorToNextRung(int diagramID)
        {
            Move(diagramID, (view, undo) => view.MoveCursorToNextRung(undo));
        }

        /// <summary>
        /// Cursor moves get the undo stack but skip Edit. A move never clears the redo stack or
        /// changes the modified flag, and the main window is told the new cell afterwards.
        /// </summary>
        private void Move(int diagramID, Action<IProgramView, IStack> move)
        {
            IProgramView programView = GetView(diagramID);
            if (programView != null)
            {
                move(programView, GetUndoStack(diagramID));
                NotifySelectCoil(diagramID);
            }
        }

        #endregion

        #region Undo and redo

        public IStack GetUndoStack(int diagramID)
        {
            // Stacks are created on first use for any ID, whether or not a view exists for it.
            if (undoStacks.ContainsKey(diagramID) == false)
            {
                CreateNewUndoAndRedoStack(diagramID);
            }
            return undoStacks[diagramID];
        }

        public IStack GetRedoStack(int diagramID)
        {
            if (redoStacks.ContainsKey(diagramID) == false)
            {
                CreateNewUndoAndRedoStack(diagramID);
            }
            return redoStacks[diagramID];
        }

        public void CreateNewUndoAndRedoStack(int diagramID)
        {
            // Both stacks are always replaced together. Calling this for an ID that already has
            // stacks discards all of their items.
            undoStacks[diagramID] = new ActionStack(diagramID);
            redoStacks[diagramID] = new ActionStack(diagramID);
        }

        public void RemoveUndoAndRedoStack(int diagramID)
        {
            undoStacks.Remove(diagramID);
            redoStacks.Remove(diagramID);
        }

        public void ClearUndoRedoStackList()
        {
            undoStacks.Clear();
            redoStacks.Clear();
        }

        public void UndoLastAction(int diagramID)
        {
            // Undo and redo are the same operation with the stacks swapped. Each takes items from
            // one stack and leaves a restorable copy on the other.
            TakeBack(diagramID, GetUndoStack(diagramID), GetRedoStack(diagramID));
        }

        public void RedoLastUndoAction(int diagramID)
        {
            TakeBack(diagramID, GetRedoStack(diagramID), GetUndoStack(diagramID));
        }

        /// <summary>
        /// Takes back the last group of actions on one stack (its top item tells how many items the
        /// group has) and pushes a copy of the program as it was onto the other stack, so that
        /// redo (or undo again) can bring it back.
        /// </summary>
        private void TakeBack(int diagramID, IStack fromStack, IStack toStack)
        {
            IProgramView programView = GetView(diagramID);
            // The method does nothing when there is no view or nothing to take back, and in that
            // case the undo menu delegate is not called either.
            if (programView == null || fromStack.GetSizeOfStack() == 0)
            {
                return;
            }
            IProgram program = programView.GetProgram();
            // The copy is taken before any item is applied. It is the state that the opposite
            // stack must restore.
            IActionDataItem copyOfProgram = CopyOfProgram(program);
            // The top item tells how many items belong to its group, and a value below 1 is
            // treated as 1. The loop also stops when the stack runs out. For example, a top item
            // claiming 3 with only 2 items on the stack pops 2.
            int count = Math.Max(1, fromStack.PeekItem().NumberOfUndo);
            for (int index = 0; index < count && fromStack.GetSizeOfStack() > 0; index++)
            {
                ApplyUndoItem(program, fromStack.PopItem());
            }
            toStack.PushItem(copyOfProgram);
            programView.ClearSelection();
            // Rung positions on screen are recalculated after the rungs have been restored, then
            // the selection is cleared and the view is marked modified.
            program.RecalculateRungStartPixels();
            programView.IsModified = true;
            if (DelegateEnableUndoMenuItem != null)
            {
                DelegateEnableUndoMenuItem();
            }
        }

        /// <summary>
        /// An undo item that holds copies of all rungs of a program (rung ID -1).
        /// </summary>
        private static IActionDataItem CopyOfProgram(IProgram program)
        {
            // Each rung is deep-copied so that later edits to the live rungs cannot change the
            // saved state. The rung ID of -1 is what ApplyUndoItem uses to recognise a
            // whole-program copy.
            List<IRung> rungs = program.RungList.Select(r => r.CreateDeepCopy()).ToList();
            return new ActionDataItem(UndoRedoActionType.RungReplace, -1, program.GetCurrentStartPostion(), rungs);
        }

        /// <summary>
        /// Puts a program back as it was before one undo item's action.
        /// </summary>
        private static void ApplyUndoItem(IProgram program, IActionDataItem item)
        {
            // A whole-program copy replaces every rung. The rungs are deleted from index 0 until
            // none are left, then fresh deep copies are added and renumbered in order.
            if (item.RungId == -1 && item.RungArray != null)
            {
                // Copy of the whole program.
                int currentRungIndex = program.CurrentRungIndex;
                while (program.GetRungCount() > 0)
                {
                    program.DeleteRung(0);
                }
                foreach (IRung rung in item.RungArray)
                {
                    // The item's rungs are copied again so that the program never shares rung
                    // objects with the item.
                    IRung copy = rung.CreateDeepCopy();
                    copy.RungIndex = program.GetRungCount();
                    program.AddNewRung(copy);
                }
                // The current rung is clamped to the restored rung count. For example, a current
                // index of 7 with 5 restored rungs gives 4, and 0 restored rungs give Max(0, -1),
                // which is 0.
                program.CurrentRungIndex = Math.Max(0, Math.Min(currentRungIndex, program.GetRungCount() - 1));
                program.SetCurrentStartPostion(item.LogicalPosition);
                return;
            }
            if (item.RungArray != null)
            {
                // Deleted rungs go back where they were.
                for (int index = 0; index < item.RungArray.Count; index++)
                {
                    // Rungs go back in order starting at RungId. For example, RungId 3 with two
                    // rungs restores them at 3 and 4. This branch returns without moving the
                    // current rung.
                    program.AddNewRungAt(item.RungId + index, item.RungArray[index]);
                }
                return;
            }
            // Items that name a single rung outside the current range are skipped, and the current
            // rung is not changed.
            if (item.RungId < 0 || item.RungId >= program.GetRungCount())
            {
                return;
            }
            IRung currentRung = program.GetRung(item.RungId);
            // The branches are tested in order. A stored rung copy wins over any element data in
            // the same item.
            if (item.Rung != null)
            {
                // Copy of one rung.
                IRung copy = item.Rung.CreateDeepCopy();
                copy.RungIndex = item.RungId;
                program.DeleteRung(item.RungId);
                program.AddNewRungAt(item.RungId, copy);
            }
            else if (item.UndoRedoActionType == UndoRedoActionType.RungElementAdd)
            {
                // The added element goes, the element it replaced comes back.
                IRungElement added = item.CoilTypeCode == EnumCoilTypes.DIFF_VERTICALLINE ? currentRung.GetVerticalLineAt(item.LogicalPosition) : currentRung.GetNonVerticalLineCovering(item.LogicalPosition);
                if (added != null)
                {
                    currentRung.DeleteRungElement(added.StartPosition, added.GetCoilType());
                }
                if (item.RungElement != null)
                {
                    currentRung.AddRungElement(item.RungElement);
                }
                currentRung.IsModified = true;
            }
            else if (item.RungElement != null)
            {
                // A deleted element comes back.
                currentRung.AddRungElement(item.RungElement);
                currentRung.IsModified = true;
            }
            else if (item.RungElementList != null)
            {
                foreach (IRungElement rungElement in item.RungElementList)
                {
                    currentRung.AddRungElement(rungElement);
                }
                currentRung.IsModified = true;
            }
            // Applying a single-rung item leaves the cursor on that rung.
            program.CurrentRungIndex = item.RungId;
        }

        #endregion
    }
}
