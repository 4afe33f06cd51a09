/*
 * Builds and keeps one drawable view for each entity of a circuit diagram. It turns mouse and menu
 * actions into edits of that diagram: drawing with hover tooltips and wire junction marks,
 * selection, moving, deleting, aligning, wiring connectors together, and gathering views for
 * printing or monitoring. CreateDrawingViews fills elementViewList from the diagram's FBPElements
 * through a view factory. Most edits change the diagram first, then rebuild that list, raise
 * OnDiagramRefresh and record an undo/redo action on the diagram. Selection is held in each view's
 * IsSelected flag and, for text objects, in the text object view's selected list and each object's
 * IsTextSelected flag. The shared global graphics settings supply the drawing surface and the edit
 * mode, and receive this view's circuit in the constructor.
 */
using FBCommonInterfaces;
using FBCommonInterfaces.EventClasses;
using FBD.CommonEnumerations;
using FBDDataClasses;
using FBDDataClasses.BasicDrawing.FunctionalBlocks.AnalogFunctionBlocks;
using FBDDataClasses.BasicDrawing.FunctionalBlocks.BasicBlocks;
using FBDDataClasses.FunctionaBlocks.BasicBlocks;
using FBDDataClasses.TextObject;
using FBDDataClasses.UndoRedo.UndoRedoCommand;
using FBDDataClasses.Wire;
using FBDScreenManager.Wire;
using Globals.FBD;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.WindLDROptions;

namespace FBDScreenManager
{
    /// <summary>
    /// Entries of elementViewList are drawn in list order, so later entries paint over earlier
    /// ones. The hit-testing loops in ChangeSelectionArea scan from the end, so the entry drawn on
    /// top is the one picked. Every entry is expected to be a DrawingView, since Draw and
    /// ChangeSelectionArea cast to it directly.
    /// </summary>
    [Serializable]
    public class CircuitDiagramView : ICircuitDiagramView
    {
        #region variables

        /// <summary>
        /// Model that owns the function blocks, wires and text objects. This view looks blocks up
        /// in it by allocation number, adds and deletes entities through it, and records undo/redo
        /// actions on it.
        /// </summary>
        ICircuitDiagram circuitDiagram;
        /// <summary>
        /// Cleared and refilled by CreateDrawingViews after most edits, holding whatever views the
        /// factory returns at that time. Draw also reorders it in place, moving selected wires to
        /// the end.
        /// </summary>
        private readonly List<IFBEntityView> elementViewList = new List<IFBEntityView>();
        /// <summary>
        /// Handed to every view created in AddView and to the text object view built in the
        /// constructor.
        /// </summary>
        ISymbolTable symbolTable;
        /// <summary>
        /// Only stored and returned through DiagramID. AllignSelectedEntity takes a parameter of
        /// the same name that hides this field inside that method.
        /// </summary>
        int diagramID;
        /// <summary>
        /// Set by callers through CurrentMousePointer and passed to MoveTo as the second argument
        /// for each entity moved in MoveSelection.
        /// </summary>
        private Point currentMousePointer;
        /// <summary>
        /// Set to true by AddView, by MoveSelection and by text object deletion. Nothing here sets
        /// it back to false; only the IsModified setter can.
        /// </summary>
        private Boolean isFBDprojectModified;
        /// <summary>
        /// Only stored and read through MousePointerAtTheTimeOfCopyOperation.
        /// </summary>
        private Point mousepointerAtTheTimeOfCopy;
        /// <summary>
        /// Gates the state change in ChangeSelectionArea: a simulation-mode click raises
        /// OnFunctionBlockStateChanged only while this is true.
        /// </summary>
        private bool stateChanged;
        /// <summary>
        /// Holds the text object selection that SelectAllControlsInDiagram, AddElementToSelection,
        /// DeleteSelection and AllignSelectedEntity read and change.
        /// </summary>
        private ITextObjectView txtObjectView;
        /// <summary>
        /// Invoked directly with no null check in ChangeSelectionArea and SelectWiredBlock, so a
        /// handler has to be attached before either runs.
        /// </summary>
        public event EventHandler<DrawingElementSelectionChangeEventArgs> OnElementSelectionChange;
        /// <summary>
        /// Raised only from a simulation-mode click, only for the bit-type terminal blocks listed
        /// in RaiseBlockStateChangeEvent, and only when a handler is attached.
        /// </summary>
        public event EventHandler<FunctionBlockStateEventArg> OnFunctionBlockStateChanged;
        /// <summary>
        /// Invoked directly with no null check after rebuilds and on simulation clicks, so a
        /// handler has to be attached before those paths run.
        /// </summary>
        public event EventHandler OnDiagramRefresh;
        /// <summary>
        /// True while CreateConnectionBetweenBlocks is replacing a selected wire. While it is true,
        /// CanFunctionBlockConnect and IsFunctionBlocksConnectionSuported accept an end connector
        /// or operand that is already in use. It keeps its last value between calls.
        /// </summary>
        private bool isWireChanged = false;
        /// <summary>
        /// Only stored and read through IsTextObjectCursor.
        /// </summary>
        private bool isTextObjectCursor;
        #endregion

        #region Constructor
        /// <summary>
        /// No views exist after construction, so CreateDrawingViews has to run before Draw or any
        /// selection method finds anything. The edit mode subscription makes the shared settings
        /// object hold a reference to this instance. Because every constructor assigns the
        /// settings' Circuit, the last instance constructed is the one installed there.
        /// </summary>
        public CircuitDiagramView(ICircuitDiagram circuitDiagram, ISymbolTable symTab)
        {
            this.circuitDiagram = circuitDiagram;
            symbolTable = symTab;
            // Gets the same diagram and symbol table as this view; it can later be replaced
            // through TextObjectViewInstance.
            this.txtObjectView = new TextObjectView(circuitDiagram, symTab);
            // On every edit mode change all views are unselected and block current values are
            // reinitialised; see Settings_OnEditModeChange.
            FBDGraphicsSettings.Settings.OnEditModeChange += Settings_OnEditModeChange;
            FBDGraphicsSettings.Settings.Circuit = this.circuitDiagram;
        }

        #endregion

        #region ICircuitDiagramView Members

        #region Drawing Methods

        /// <summary>
        /// Paints the whole diagram for one frame in four steps: every view with hover detection,
        /// then wire junction marks, then tooltips, then per-view information data. currentPosition
        /// is the mouse location and is used both for drawing and for the hover tests.
        /// </summary>
        public void Draw(Rectangle clientRectangle, Point currentPosition)
        {
            DrawingView functionBlockView = null;
            DrawingView connectorHoveredView = null;
            // Selected wires are taken out and appended to the end of the field itself, not to a
            // copy. The new order therefore stays for later frames and for the backward hit-test
            // scans in ChangeSelectionArea. Two selected wires A and B become the last two
            // entries, still A before B.
            List<IFBEntityView> selectedWire = elementViewList.Where(e => e.IsWire && e.IsSelected).ToList();
            //Selected wires are drawn last so that they appear on top
            if (selectedWire.Count > 0)
            {
                elementViewList.RemoveAll(e => e.IsWire && e.IsSelected);
                elementViewList.AddRange(selectedWire);
            }

            foreach (IFBEntityView view in elementViewList)
            {
                (view as DrawingView).Draw(FBDGraphicsSettings.Settings, clientRectangle, currentPosition);
                //Need to find the function block which is being hovered currently
                if (view.DrawEntity is IWire == false)
                {
                    // Hover detection runs only for non-wire views, and each of these is treated
                    // as a function block through AsFunctionBlock.
                    Point absoluteMousePosition = currentPosition;
                    IFunctionBlock ifb = view.AsFunctionBlock;
                    FBType fbt = ifb.FunctionBlockType;
                    // Terminal-like blocks count as hovered when a rectangle built around the
                    // mouse overlaps the block. All other blocks need the mouse inside their
                    // rectangle.
                    if (fbt == FBType.INPUT || fbt == FBType.OUTPUT || fbt == FBType.FBOneShotInput ||
                         fbt == FBType.ANALOGINPUT || fbt == FBType.SFRT || fbt == FBType.SFRT)
                    {
                        // Example: with the mouse at (100, 50) over a block rectangle of 60 by 40,
                        // the test rectangle is at (94, 67) and measures 49 by 29. The block is
                        // hovered if its rectangle overlaps that one at all, so the margin grows
                        // with the block's own size.
                        Rectangle blockRect = new Rectangle(currentPosition.X - 6, currentPosition.Y + 17, view.AsFunctionBlock.BlockRectangle.Width - 11, view.AsFunctionBlock.BlockRectangle.Height - 11);
                        if (view.AsFunctionBlock.BlockRectangle.IntersectsWith(blockRect))
                        {
                            functionBlockView = view as DrawingView;
                        }
                    }
                    else if (view.AsFunctionBlock.BlockRectangle.Contains(absoluteMousePosition))
                    {
                        // Later matches overwrite earlier ones, so the block kept is the last
                        // hovered one in list order, which is the one drawn on top.
                        functionBlockView = view as DrawingView;
                    }
                    //Need to remember any connector which is being hovered currently
                    if (view.IsAnyConnectorHovered)
                    {
                        // Same rule as for blocks: the last view in list order with a hovered
                        // connector is kept for the connector tooltip.
                        connectorHoveredView = view as DrawingView;
                    }

                    // Connector positions are re-aligned to the block on every frame. This happens
                    // after this view's drawing and hover tests have already used the previous
                    // positions.
                    view.AsFunctionBlock.AllignConnectorPosition();
                }
            }

            #region PlotIntersectionPointOnWire

            // Only wires that are not transparent take part in junction marking; DrawPrintPage
            // repeats the same filter.
            List<IFBEntityView> tempelementViewList = elementViewList.Where(s => s.IsWire == true && s.IsWireTransparent == false).ToList();
            // Groups are formed per source function block, so only wires leaving the same block
            // are compared with each other when junction points are searched.
            IEnumerable<IEnumerable<IFBEntityView>> wiredata = GroupFBWireList(tempelementViewList);
            PlotIntersectionPointOnWire(tempelementViewList, wiredata);

            #endregion

            //Need to draw the tool tip on the bottom so that another drawing doesn't cover tool tip
            if (functionBlockView != null)
            {
                // Tooltips are drawn after every view so that no later view covers them. The block
                // tooltip uses isLeftSideDrawn false; the connector tooltip follows with
                // isLeftSideDrawn true, so it is on top where the two overlap.
                functionBlockView.DrawToolTip(FBDGraphicsSettings.Settings, currentPosition, isLeftSideDrawn: false);
            }

            if (connectorHoveredView != null)
            {
                connectorHoveredView.DrawToolTip(FBDGraphicsSettings.Settings, currentPosition, isLeftSideDrawn: true);
            }

            // Second pass over the same list, run after the tooltips. The loop variable is typed
            // as DrawingView, so every entry must be one or the implicit cast fails.
            foreach (DrawingView drawingView in elementViewList)
            {
                if (!drawingView.IsWire)
                {
                    // PLUG and SOCKET blocks are skipped here; every other block and every wire
                    // draws its information data.
                    if ((drawingView.AsFunctionBlock).FunctionBlockType != FBType.PLUG && (drawingView.AsFunctionBlock).FunctionBlockType != FBType.SOCKET)
                        drawingView.DrawFunctionBlockSpecificIformationData(FBDGraphicsSettings.Settings);
                }
                else
                {
                    drawingView.DrawFunctionBlockSpecificIformationData(FBDGraphicsSettings.Settings);
                }
            }
        }

        private IEnumerable<IEnumerable<IFBEntityView>> GroupFBWireList(List<IFBEntityView> tempelementViewList)
        {
            // The key is the block found for the wire's source connector allocation number, so
            // wires from different output connectors of one block share a group. ToList
            // materialises the grouping once. Distinct inside each group runs lazily whenever that
            // group is enumerated and drops repeated view entries.
            return tempelementViewList.GroupBy(a => circuitDiagram.GetFunctionBlockForDeviceAddress(a.AsWire.SourceConnector.ParentFBAllocationNum)).ToList().Select(t => t.Distinct());
        }

        /// <summary>
        /// Within each group of wires from one source block, looks for points where the wires
        /// branch and asks a wire view to mark each one. Segments are bucketed by their position
        /// along each path: bucket k holds the k-th segment of every wire in the group. Every mark
        /// is drawn through the first wire view in tempelementViewList, whichever group the point
        /// came from. When that list is empty there are no groups either, so the index is never
        /// reached.
        /// </summary>
        private static void PlotIntersectionPointOnWire(List<IFBEntityView> tempelementViewList, IEnumerable<IEnumerable<IFBEntityView>> wiredata)
        {
            foreach (IEnumerable<IFBEntityView> wiredataloop in wiredata)
            {
                // The key is the segment position along a path, starting at 0. The value holds
                // consecutive start and end point pairs, one pair for each wire that has a segment
                // at that position.
                Dictionary<int, List<PointF>> pointlist = new Dictionary<int, List<PointF>>();

                //generate seperate datastruct for each wire
                List<List<PointF>> wireeachline = wiredataloop.Select(a => a.AsWire.WirePath).ToList();
                //generate points for each wire in a seperate datastruct with a setnumber index
                int eachline = 0;
                for (; wireeachline.Count() > eachline; eachline++)
                {
                    int setno = 0, t = 1;
                    // For a path with more than two points the last segment is left out. Five
                    // points give t = 1, 2, 3 and segments 0-1, 1-2 and 2-3, while 3-4 is not
                    // bucketed. A two-point path keeps its single segment 0-1.
                    int wiresegmentno = wireeachline[eachline].Count() > 2 ? (wireeachline[eachline].Count() - 1) : wireeachline[eachline].Count();
                    while (t < wiresegmentno)
                    {
                        List<PointF> points = new List<PointF>();
                        points.Add(wireeachline[eachline].ElementAt(t - 1));
                        points.Add(wireeachline[eachline].ElementAt(t));
                        // A second wire's segment at the same position is appended to the existing
                        // bucket. Bucket 0 of two wires therefore holds four points: the start and
                        // end of each wire's first segment.
                        if (pointlist.ContainsKey(setno))
                        {
                            pointlist[setno].AddRange(points);
                        }
                        else
                            pointlist.Add(setno, points);
                        setno++;
                        t++;
                    }
                }

                // Collects the junction points found by both tests below; the same point may be
                // added more than once.
                List<PointF> en = new List<PointF>();
                // Starts with the horizontal test for bucket 0 and flips after each bucket, as the
                // comment further down explains.
                bool horizontalPass = true;
                #region ConverttoLineDictionary
                // Rebuilds the buckets as numbered segments. The outer key li starts at 1 for the
                // first bucket, and the inner key starts at 1 within each bucket, so a bucket of
                // four points becomes segments 1 and 2.
                Dictionary<int, Dictionary<int, List<PointF>>> LineDictionary = new Dictionary<int, Dictionary<int, List<PointF>>>();
                int li = 1;
                foreach (List<PointF> plinesegment in pointlist.Values)
                {
                    Dictionary<int, List<PointF>> lines = new Dictionary<int, List<PointF>>();
                    int abc = 1, tr = 0;
                    // Points were added in pairs, so each bucket has an even count and reading tr
                    // and tr + 1 stays inside the list.
                    while (plinesegment.Count() > tr)
                    {
                        List<PointF> linedata = new List<PointF>();
                        linedata.Add(plinesegment[tr]);
                        tr++;
                        linedata.Add(plinesegment[tr]);
                        lines.Add(abc, linedata);
                        tr++;
                        abc++;
                    }
                    LineDictionary.Add(li, lines);
                    li++;
                }
                #endregion
                // This loop and the one above enumerate the same unchanged pointlist, so the
                // running number i here equals the key li that LineDictionary gave the same
                // bucket.
                int i = 0;
                foreach (List<PointF> value in pointlist.Values)
                {
                    i++;
                    List<PointF> temppointval = value.OrderByDescending(z => z.Y).ToList();
                    // Needs at least two segments in the bucket. A point is taken when one column
                    // of equal X, which does not hold every point, has some Y occurring more than
                    // half as often as the bucket has points, counting repeated points. With 6
                    // points, a Y value must appear 4 or more times in that column.
                    if (temppointval.Count() >= 4)
                    {
                        var larger = temppointval.GroupBy(x => x.X);
                        foreach (var arr in larger)
                        {
                            if (arr.GroupBy(n => n.Y).Any(c => c.Count() > (temppointval.Count()) / 2) && arr.Count() < temppointval.Count())
                            {
                                // The first point of that column is taken as the junction.
                                en.Add(arr.First());
                            }
                        }
                    }
                    // Distinct points of the bucket, so a start point shared by several wires
                    // counts once in the range tests below.
                    List<PointF> plval = value.OrderByDescending(z => z.Y).Distinct().ToList();
                    // horizontalPass alternates between sets. Even-numbered passes look for shared Y
                    // values, which are horizontal runs, and odd-numbered passes look for shared X
                    // values, which are vertical runs. This follows the way the segments alternate
                    // along an orthogonal path.
                    if (horizontalPass == true)
                    {
                        // Every point in a group here has the same Y, so the inner check only asks
                        // for more than one distinct point on that row.
                        foreach (var arr in plval.GroupBy(x => x.Y))
                        {
                            if (arr.GroupBy(n => n.Y).Any(c => c.Count() > 1))
                            {
                                float minValue = arr.Select(y => y.X).Min();
                                float MaxValue = arr.Select(y => y.X).Max();
                                // Only points strictly between the leftmost and rightmost X on the
                                // row are candidates. Example: a row at Y 50 with points at X 10,
                                // 40 and 70 gives the single candidate (40, 50).
                                IEnumerable<PointF> pointfs = arr.Where(a => a.X < MaxValue && a.X > minValue).Distinct();
                                if (pointfs.Count() > 0)
                                {
                                    foreach (PointF point in pointfs)
                                    {
                                        // A candidate becomes a junction only when it lies on more
                                        // than one segment of the same bucket, counted through
                                        // CheckPointLayOnSegment with bucket number i.
                                        if (CheckPointLayOnSegment(LineDictionary, i, point) > 1)
                                        {
                                            en.Add(point);
                                        }
                                    }
                                }
                            }
                        }
                        horizontalPass = false;
                    }
                    else
                    {
                        // Same test turned by 90 degrees: points sharing an X form a column, and
                        // candidates lie strictly between its lowest and highest Y.
                        foreach (var arr in plval.GroupBy(x => x.X))
                        {
                            if (arr.GroupBy(n => n.X).Any(c => c.Count() > 1))
                            {
                                float minValue = arr.Select(y => y.Y).Min();
                                float MaxValue = arr.Select(y => y.Y).Max();
                                IEnumerable<PointF> pointfs = arr.Where(a => a.Y < MaxValue && a.Y > minValue).Distinct();
                                if (pointfs.Count() > 0)
                                {
                                    foreach (PointF point in pointfs)
                                    {
                                        if (CheckPointLayOnSegment(LineDictionary, i, point) > 1)
                                        {
                                            en.Add(point);
                                        }
                                    }
                                }
                            }
                        }
                        horizontalPass = true;
                    }
                }
                // Every junction found in this group is passed to the first wire view of the whole
                // filtered list.
                foreach (PointF et in en)
                {
                    (tempelementViewList[0] as WireView).DoLinesIntersect(et);
                }

            }
        }

        /// <summary>
        /// Counts how many segments of one bucket pass the isBetween test for the point. The Where
        /// filter matches at most one key because dictionary keys are unique, so an unknown set
        /// number gives 0.
        /// </summary>
        private static int CheckPointLayOnSegment(Dictionary<int, Dictionary<int, List<PointF>>> lineDictionary, int setNumber, PointF comparePt)
        {
            var val = lineDictionary.Where(a => a.Key.Equals(setNumber));
            int count = 0;
            foreach (var value in val)
            {
                foreach (var valldata in value.Value)
                {
                    if (isBetween(valldata.Value[0], valldata.Value[1], comparePt))
                    {
                        count++;
                    }
                }
            }
            return count;
        }

        /// <summary>
        /// Orders the two segment ends, by Y for a vertical segment whose X equals p.X and by X for
        /// a horizontal segment whose Y equals p.Y. It then tests only whether p.Y lies between
        /// their Y values. Example: segment (40, 10)-(40, 90) with p = (40, 50) gives minp (40, 10)
        /// and maxp (40, 90), and 10 &lt;= 50 &lt;= 90 returns true.
        /// </summary>
        static Boolean isBetween(PointF p1, PointF p2, PointF p)
        {
            PointF maxp = new PointF();
            PointF minp = new PointF();
            bool isVerticalLine = p1.X.Equals(p2.X);
            bool isHorZline = p1.Y.Equals(p2.Y);
            if (isVerticalLine)
            {
                if (p1.X.Equals(p.X))
                {
                    maxp = p1.Y >= p2.Y ? p1 : p2;
                    minp = p1 != maxp ? p1 : p2;
                }
            }
            else if (isHorZline)
            {
                if (p1.Y.Equals(p.Y))
                {
                    maxp = p1.X >= p2.X ? p1 : p2;
                    minp = p1 != maxp ? p1 : p2;
                }
            }
            return (p.Y <= maxp.Y) && (p.Y >= minp.Y);
        }

        #endregion Drawing Methods

        #region Events

        /// <summary>
        /// Moves every selected block by displacement. A selected wire moves only when it is the
        /// only selected item, as noted below. IsModified is set even when nothing was selected.
        /// </summary>
        public void MoveSelection(Point displacement)
        {
            List<IFBEntityView> selectedList = GetSelectedElements();
            foreach (IFBEntityView selectedEntity in selectedList)
            {
                //Don't move wire if there are more than 1 selected entity as wire positon depends upon the selection entities
                if (selectedEntity.IsWire && selectedList.Count <= 1)
                {
                    selectedEntity.DrawEntity.MoveTo(displacement, currentMousePointer);
                }
                else if (!selectedEntity.IsWire)
                {
                    selectedEntity.DrawEntity.MoveTo(displacement, currentMousePointer);
                }
            }
            this.isFBDprojectModified = true;
        }

        /// <summary>
        /// Returns selected views in list order, so after Draw has run any selected wires come
        /// last.
        /// </summary>
        public List<IFBEntityView> GetSelectedElements()
        {
            List<IFBEntityView> selectedList = new List<IFBEntityView>();
            foreach (IFBEntityView block in elementViewList)
            {
                if (block.IsSelected)
                {
                    selectedList.Add(block);
                }
            }
            return selectedList;
        }

        /// <summary>
        /// Like GetSelectedElements, but drops wires and any other view whose IsFunctionBlock is
        /// false.
        /// </summary>
        public List<IFBEntityView> GetSelectedElementsForAlligment()
        {
            List<IFBEntityView> selectedList = new List<IFBEntityView>();
            foreach (IFBEntityView block in elementViewList)
            {
                if (block.IsSelected && block.IsFunctionBlock)
                {
                    selectedList.Add(block);
                }
            }
            return selectedList;
        }

        /// <summary>
        /// Returns the model entities behind the selected views, not the views, in list order. Text
        /// objects are collected separately by CopySelectionForTextObject.
        /// </summary>
        public List<IFBEntity> CopySelection()
        {
            List<IFBEntity> selectedList = new List<IFBEntity>();
            foreach (IFBEntityView block in elementViewList)
            {
                if (block.IsSelected)
                {
                    selectedList.Add(block.DrawEntity);
                }
            }
            return selectedList;
        }

        /// <summary>
        /// First selected view in list order, or null when nothing is selected. With several
        /// selected, this is not necessarily the one picked last.
        /// </summary>
        public IFBEntityView GetSelectedCircuitElement()
        {
            foreach (IFBEntityView block in elementViewList)
            {
                if (block.IsSelected)
                {
                    return block;
                }
            }
            return null;
        }

        /// <summary>
        /// Scans from the start of the list and stops at the first view that reports a hit.
        /// </summary>
        public bool IsSomeElementHit(Point currentPosition)
        {
            foreach (IFBEntityView block in elementViewList)
            {
                if (block.IsHit(new Point(currentPosition.X, currentPosition.Y)))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Clears view flags only; selected text objects keep their state.
        /// </summary>
        public void ClearSelection()
        {
            foreach (IFBEntityView block in elementViewList)
            {
                block.IsSelected = false;
            }
        }

        /// <summary>
        /// Marks every view selected, then clears the text selection through the text object view.
        /// Each text object of the diagram is then added to its selected list with its flag set.
        /// IsTextObjectSelected is set only when the diagram has at least one text object.
        /// </summary>
        public void SelectAllControlsInDiagram()
        {
            foreach (IFBEntityView block in elementViewList)
            {
                block.IsSelected = true;
            }

            this.TextObjectViewInstance.UnselectAllTextObject();

            foreach (ITextObject txtObject in this.circuitDiagram.TextObjectElements)
            {
                this.TextObjectViewInstance.SelectedtextObjectList.Add(txtObject);
                txtObject.IsTextSelected = true;
                this.TextObjectViewInstance.IsTextObjectSelected = true;
            }
        }

        /// <summary>
        /// Applies one click to the selection according to selectionCriteria, then raises
        /// OnElementSelectionChange with that criteria whichever branch ran. The backward loops
        /// test the last list entry first, which is the view drawn on top.
        /// </summary>
        public void ChangeSelectionArea(Point location, EnumEntitySelectionCriteria selectionCriteria)
        {
            switch (selectionCriteria)
            {
                // These two criteria clear the selection and select the topmost function block
                // whose block rectangle starts exactly at location. A click anywhere else inside
                // the block does not match, and wires are never picked here.
                case EnumEntitySelectionCriteria.SelectAll_CandAltA_:
                case EnumEntitySelectionCriteria.unselectAll:
                    ClearSelection();
                    for (int i = elementViewList.Count - 1; i >= 0; i--)
                    {
                        var fbView = (DrawingView)elementViewList[i];
                        if (fbView.IsFunctionBlock)
                        {
                            if (location == fbView.AsFunctionBlock.GetBlockRectangle().Location)
                            {
                                fbView.ToggleSelection();
                                // SelectionArea is updated only when a block matched; otherwise it
                                // keeps its previous value.
                                circuitDiagram.SelectionArea = location;
                                break;
                            }
                        }
                    }
                    break;
                // Clears the selection and selects the topmost view hit at location, whether wire
                // or block. SelectionArea is set to location afterwards even when nothing was hit.
                case EnumEntitySelectionCriteria.EnsureSelect:
                case EnumEntitySelectionCriteria.SelectAll:
                    ClearSelection();
                    for (int i = elementViewList.Count - 1; i >= 0; i--)
                    {
                        var fbView = (DrawingView)elementViewList[i];
                        // In simulation mode a hit also requests a state change of that block when
                        // allowed, and forces a redraw before the selection toggle. The break
                        // means the next if is not reached for that view.
                        if (fbView.IsHit(location.X, location.Y) && FBDGraphicsSettings.Settings.EditMode == EnumEditorMode.Simulation)
                        {
                            if (CanFBStateChanged == true)
                            {
                                RaiseBlockStateChangeEvent(fbView);
                            }
                            OnDiagramRefresh(this, null);
                            fbView.ToggleSelection();
                            circuitDiagram.SelectionArea = location;
                            break;
                        }
                        if (fbView.IsHit(location.X, location.Y))
                        {
                            fbView.ToggleSelection();
                            circuitDiagram.SelectionArea = location;
                            break;
                        }
                    }
                    circuitDiagram.SelectionArea = location;
                    break;
                // Adds to the current selection without clearing it. Because the view is toggled,
                // a click on an already selected view unselects it. SelectionArea is left
                // unchanged.
                case EnumEntitySelectionCriteria.SelectMultiple:
                    for (int i = elementViewList.Count - 1; i >= 0; i--)
                    {
                        var fbView = (DrawingView)elementViewList[i];
                        if (fbView.IsHit(new Point(location.X, location.Y)))
                        {
                            fbView.ToggleSelection();
                            break;
                        }
                    }
                    break;
                // Any other criteria clears the selection and resets SelectionArea to (0, 0).
                default:
                    ClearSelection();
                    circuitDiagram.SelectionArea = new Point(0, 0);
                    break;
            }
            OnElementSelectionChange(this, new DrawingElementSelectionChangeEventArgs(selectionCriteria));
        }
        #endregion

        #region Common Functionality

        //If a connected wire is clicked, all connected function blocks are also selected.
        public void SelectWiredBlock(IWire wire)
        {
            // Finds the blocks at both ends of the wire by matching each block's operand
            // allocation number against the allocation numbers stored on the wire's two
            // connectors. Views without a function block are skipped.
            List<IFBEntityView> elementViewsToBeFlashed = elementViewList.FindAll(block => block.AsFunctionBlock != null && (block.AsFunctionBlock.OperandStructure.AllocationNumber == wire.SourceConnector.ParentFBAllocationNum || block.AsFunctionBlock.OperandStructure.AllocationNumber == wire.EndConnector.ParentFBAllocationNum));
            bool isSelectionChanged = false;

            foreach (IFBEntityView blockToBeFlashed in elementViewsToBeFlashed)
            {
                // Only blocks not yet selected are toggled, so both ends end up selected whatever
                // their earlier state. The event fires only when at least one of them changed.
                if (!blockToBeFlashed.IsSelected)
                {
                    blockToBeFlashed.ToggleSelection();
                    isSelectionChanged = true;
                }
            }
            if (isSelectionChanged)
            {
                OnElementSelectionChange(this, new DrawingElementSelectionChangeEventArgs(EnumEntitySelectionCriteria.EnsureSelect));
            }
        }

        /// <summary>
        /// Raises OnFunctionBlockStateChanged only for the listed bit-type terminal blocks; analog
        /// inputs and other types are ignored. The event argument carries the opposite of the
        /// block's current bit, so a block whose bit is on asks to be switched off.
        /// </summary>
        private void RaiseBlockStateChangeEvent(DrawingView view)
        {
            if (view is FunctionalBlockView)
            {
                FunctionalBlockView blockview = view as FunctionalBlockView;
                {
                    IFunctionBlock block = blockview.FunctionBlock;
                    if (block.FunctionBlockType == FBType.INPUT || block.FunctionBlockType == FBType.FBOneShotInput ||
                        block.FunctionBlockType == FBType.OUTPUT ||
                        block.FunctionBlockType == FBType.SFRT || block.FunctionBlockType == FBType.SFRT)
                    {
                        var arg = new FunctionBlockStateEventArg(block, !block.IsFunctionBlockBitOn);
                        if (OnFunctionBlockStateChanged != null)
                        {
                            OnFunctionBlockStateChanged(this, arg);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Applies a rubber-band rectangle. Each block or wire fully inside it has its selection
        /// toggled, not set, so items already selected inside the band become unselected. The text
        /// selection, by contrast, is rebuilt from scratch from the text objects inside the band.
        /// </summary>
        public void AddElementToSelection(Rectangle selectionRectangle)
        {
            foreach (IFBEntityView elementView in elementViewList)
            {
                if (elementView.IsFunctionBlock && elementView.IsFunctionBlock)
                {
                    Rectangle blockRectangle = elementView.AsFunctionBlock.BlockRectangle;
                    FBType fBType = elementView.AsFunctionBlock.FunctionBlockType;
                    if (fBType == FBType.INPUT || fBType == FBType.FBOneShotInput || fBType == FBType.OUTPUT || fBType == FBType.ANALOGINPUT || fBType == FBType.SFRT || fBType == FBType.SFRT)
                    {
                        // Terminal-like blocks only need the upper third of their rectangle inside
                        // the band. A block 90 high is tested as 30 high, and integer division
                        // turns 100 into 33.
                        blockRectangle.Height = blockRectangle.Height / 3;
                    }

                    if (selectionRectangle.Contains(blockRectangle))
                    {
                        elementView.IsSelected = !elementView.IsSelected;
                    }
                }
                if (elementView.IsWire)
                {
                    IWire tempwire = elementView.AsWire;
                    // A wire counts as inside when its source connector's end position and its end
                    // connector's start position are both inside; the path between them is not
                    // checked.
                    if (selectionRectangle.Contains(tempwire.SourceConnector.EndPosition) && selectionRectangle.Contains(tempwire.EndConnector.StartPosition))
                    {
                        elementView.IsSelected = !elementView.IsSelected;
                    }
                }
            }
            // The text selection list is emptied before the band is applied, so text objects
            // outside the band drop out of it.
            TextObjectViewInstance.SelectedtextObjectList.Clear();
            TextObjectViewInstance.UnselectAllTextObject();

            foreach (ITextObject textObj in this.circuitDiagram.TextObjectElements)
            {
                if (selectionRectangle.Contains(textObj.TextObjectRect))
                {
                    TextObjectViewInstance.SelectedtextObjectList.Add(textObj);
                    // Toggled rather than set, while the object is added to the selected list
                    // either way.
                    textObj.IsTextSelected = !textObj.IsTextSelected;
                    TextObjectViewInstance.IsTextObjectSelected = true;   
                }
            }
        }

        /// <summary>
        /// True as soon as any view reports a hovered connector. The hover flags are reset by
        /// ClearHoveredSelection after a connection is made.
        /// </summary>
        public bool IsSomeElementHovered()
        {
            foreach (IFBEntityView element in elementViewList)
            {
                if (element.IsAnyConnectorHovered)
                {
                    return true;
                }
            }
            return false;
        }

        public bool IsWireEndRectConnectorHovered()
        {
            foreach (IFBEntityView view in elementViewList)
            {
                if (view.IsWireEndRectConnectorHovered)
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Returns an empty rectangle when nothing is hovered, which callers cannot tell apart from
        /// a hovered rectangle that is itself empty.
        /// </summary>
        public Rectangle GetHoveredRectangle()
        {
            foreach (IFBEntityView element in elementViewList)
            {
                if (element.IsAnyConnectorHovered)
                {
                    return element.GetHoverRectangle();
                }
            }
            return new Rectangle();
        }

        /// <summary>
        /// Returns the hovered connector of the first view in list order that has one, or null.
        /// CreateConnectionBetweenBlocks uses it as the far end of a new wire.
        /// </summary>
        public IFBConnector GetHoveredConnector()
        {
            foreach (IFBEntityView view in elementViewList)
            {
                if (view.IsAnyConnectorHovered)
                {
                    return view.GetHoveredConnector();
                }
            }
            return null;
        }
        /// <summary>
        /// Returns an empty rectangle when no wire end rectangle is hovered.
        /// </summary>
        public Rectangle GetHoveredRectangleEndWireConnector()
        {
            foreach (IFBEntityView view in elementViewList)
            {
                if (view.IsWireEndRectConnectorHovered)
                {
                    return view.HoveredRectEndWireConnector;
                }
            }
            return new Rectangle();
        }

        #endregion

        #region Other Public Methods

        /// <summary>
        /// Discards all views and creates new ones from the diagram's entities in their stored
        /// order. AddView sets the modified flag for each view it creates, so any rebuild of a
        /// non-empty diagram marks the project as modified.
        /// </summary>
        public void CreateDrawingViews()
        {
            elementViewList.Clear();
            foreach (IFBEntity element in circuitDiagram.FBPElements)
            {
                AddView(element);
            }
        }

        private IFBEntityView AddView(IFBEntity element)
        {
            // The factory picks the view from the entity's ActiveDrawingEntity. A null result
            // leaves the entity without a view, so it is neither drawn nor hit-tested.
            IFBEntityView fbEntityView = FBDScreenManager.Factories.ViewCreator.Instance.GetViewInstance(element.ActiveDrawingEntity);
            if (fbEntityView != null)
            {
                fbEntityView.SymbolTable = symbolTable;
                elementViewList.Add(fbEntityView);
                isFBDprojectModified = true;
            }
            return fbEntityView;
        }

        /// <summary>
        /// Appends views for the given entities to the existing list without clearing it. Returns
        /// only the views that were created, in input order.
        /// </summary>
        public List<IFBEntityView> CreateDrawingViews(List<IFBEntity> elements)
        {
            List<IFBEntityView> selectedelementViewList = new List<IFBEntityView>();

            foreach (IFBEntity element in elements)
            {
                IFBEntityView fbEntityView = AddView(element);
                if (fbEntityView != null)
                {
                    selectedelementViewList.Add(fbEntityView);
                }
            }
            return selectedelementViewList;
        }

        private void CreateDrawingView(IFBEntity element)
        {
            AddView(element);
        }

        /// <summary>
        /// Resets the connector hover flags on every view; called after a connection attempt
        /// succeeds.
        /// </summary>
        private void ClearHoveredSelection()
        {
            foreach (IFBEntityView element in elementViewList)
            {
                element.IsAnyConnectorHovered = false;
            }
        }

        /// <summary>
        /// Refreshes the diagram; nothing in this class subscribes it to an event.
        /// </summary>
        private void block_OnStateChangeInSimulationMode(object sender, EventArgs e)
        {
            OnDiagramRefresh(this, null);
        }

        /// <summary>
        /// Runs on every edit mode change. It unselects all views, reinitialises the current value
        /// list of each block, then calls the diagram's SetTextObjectIsSelected.
        /// </summary>
        private void Settings_OnEditModeChange(object sender, EventArgs e)
        {
            foreach (IFBEntityView element in elementViewList)
            {
                element.IsSelected = false;

                if (!element.IsWire)
                {
                    element.AsFunctionBlock.InitalizeCurrentValueList();
                }
            }
            this.circuitDiagram.SetTextObjectIsSelected();
        }

        /// <summary>
        /// Deletes the selected views and selected text objects, together with every wire attached
        /// to a deleted block. For plug and socket blocks it also deletes the partner block and
        /// that block's wires. Entities are removed from the diagram as they are found; the views
        /// are rebuilt afterwards and one undo entry is recorded. An exception returns false before
        /// any undo entry is made, even though some entities may already be gone from the diagram.
        /// </summary>
        public bool DeleteSelection()
        {
            // Threshold for the non-empty checks that choose the undo entry below.
            const int count = 0;
            List<IFBEntity> selectedBlockList = new List<IFBEntity>();
            List<ITextObject> selectedTextObjectList = new List<ITextObject>();
            try
            {
                // Deletions change the diagram but not elementViewList, which is only rebuilt
                // after this loop, so the enumeration is not disturbed.
                foreach (IFBEntityView selectedElement in elementViewList)
                {
                    // Stops scanning once the diagram has no entities left.
                    if (circuitDiagram.FBPElements.Count == 0)
                        break;
                    if (selectedElement.IsSelected)
                    {
                        // Every selected non-wire entity goes into the deletion list first; wires
                        // are handled in the branch below.
                        if (!selectedElement.IsWire)
                        {
                            selectedBlockList.Add(selectedElement.DrawEntity);
                        }
                        //If only wire is selected in circuit then add to delete
                        if (selectedElement.IsFunctionBlock)
                        {
                            // A plug or socket is deleted together with its partner, found through
                            // PartnerFB's allocation number, and with the wires of both. The
                            // partner is removed from the diagram here straight away.
                            if (selectedElement.AsFunctionBlock.FunctionBlockType == FBType.PLUG || selectedElement.AsFunctionBlock.FunctionBlockType == FBType.SOCKET)
                            {
                                IFunctionBlock socketBlock = circuitDiagram.GetFunctionBlockForDeviceAddress((selectedElement.DrawEntity as PlugSocketEntity).PartnerFB.OperandStructure.AllocationNumber);
                                if (socketBlock != null)
                                {
                                    if (selectedElement.AsFunctionBlock.FunctionBlockType == FBType.PLUG || selectedElement.AsFunctionBlock.FunctionBlockType == FBType.SOCKET)
                                    {
                                        selectedBlockList.Add(socketBlock);
                                    }
                                    UpdateDeletedEntityList(ref selectedBlockList, selectedElement.AsFunctionBlock);
                                    if (selectedElement.AsFunctionBlock.FunctionBlockType == FBType.PLUG || selectedElement.AsFunctionBlock.FunctionBlockType == FBType.SOCKET)
                                    {
                                        UpdateDeletedEntityList(ref selectedBlockList, socketBlock);
                                    }
                                    if (selectedElement.AsFunctionBlock.FunctionBlockType == FBType.PLUG || selectedElement.AsFunctionBlock.FunctionBlockType == FBType.SOCKET)
                                    {
                                        circuitDiagram.DeleteSelectedEntity(socketBlock);
                                    }
                                }
                            }
                            else
                            {
                                // For any other block, its own wires are collected first, then
                                // every input wire is checked for a PLUG source.
                                UpdateDeletedEntityList(ref selectedBlockList, selectedElement.AsFunctionBlock);
                                foreach (InputConnector inputConn in selectedElement.AsFunctionBlock.InputConnectors)
                                {
                                    foreach (var wiredata in inputConn.ConnectedWireList)
                                    {
                                        // ConnectedWireList pairs the allocation number of the
                                        // block at the other end (Key) with that block's connector
                                        // number (Value). Both values are used to find the wire in
                                        // the diagram.
                                        IFunctionBlock inputFunctionBlock = circuitDiagram.GetFunctionBlockForDeviceAddress(wiredata.Key);
                                        IWire wireTobeDeleted = circuitDiagram.GetWireFromBlockAndConnectorNumber(inputFunctionBlock.FunctionBlockType, inputFunctionBlock.BlockNumber, wiredata.Value, selectedElement.AsFunctionBlock.FunctionBlockType, selectedElement.AsFunctionBlock.BlockNumber, inputConn.ConnectorNumber);
                                        FBType sourceFBType = wireTobeDeleted.SourceConnector.FunctionBlockType;
                                        // When an input is fed through a plug, the plug, its
                                        // partner and the wires of both are deleted too, so no
                                        // half of the pair remains.
                                        if (sourceFBType.Equals(FBType.PLUG))
                                        {
                                            IFunctionBlock plugBlock = circuitDiagram.GetFunctionBlockForDeviceAddress(wireTobeDeleted.SourceConnector.ParentFBAllocationNum);
                                            if (plugBlock != null)
                                            {
                                                selectedBlockList.Add(plugBlock as PlugSocketEntity);
                                                UpdateDeletedEntityList(ref selectedBlockList, plugBlock);
                                                selectedBlockList.Add(circuitDiagram.GetFunctionBlockForDeviceAddress((plugBlock as PlugSocketEntity).PartnerFB.OperandStructure.AllocationNumber));
                                                UpdateDeletedEntityList(ref selectedBlockList, circuitDiagram.GetFunctionBlockForDeviceAddress((plugBlock as PlugSocketEntity).PartnerFB.OperandStructure.AllocationNumber));
                                            }
                                        }

                                    }
                                }
                                // Mirrors the input case: an output that feeds a SOCKET pulls that
                                // socket, its partner and the wires of both into the deletion
                                // list.
                                foreach (IFBConnector outConnector in selectedElement.AsFunctionBlock.OutputConnectors)
                                {
                                    foreach (var wiredata in (outConnector as OutputConnector).ConnectedWireList)
                                    {
                                        IFunctionBlock outputFunctionBlock = circuitDiagram.GetFunctionBlockForDeviceAddress(wiredata.Key);
                                        if (outputFunctionBlock != null)
                                        {
                                            FBType destFBType = outputFunctionBlock.FunctionBlockType;
                                            if (destFBType.Equals(FBType.SOCKET))
                                            {
                                                selectedBlockList.Add(outputFunctionBlock as PlugSocketEntity);
                                                UpdateDeletedEntityList(ref selectedBlockList, outputFunctionBlock);
                                                IFunctionBlock socketBlock = circuitDiagram.GetFunctionBlockForDeviceAddress((outputFunctionBlock as PlugSocketEntity).PartnerFB.OperandStructure.AllocationNumber);
                                                selectedBlockList.Add(socketBlock);
                                                UpdateDeletedEntityList(ref selectedBlockList, socketBlock);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        else if (selectedElement.IsWire)
                        {
                            // A wire from a PLUG or into a SOCKET is not deleted on its own.
                            // Instead, the plug or socket block at that end and its partner are
                            // deleted with their wires. Any other wire is deleted by itself in the
                            // else branch.
                            bool isSourceFBPlugBlock = (selectedElement.DrawEntity as IWire).SourceConnector.FunctionBlockType == FBType.PLUG ? true : false;
                            IFunctionBlock plugBlock = null;
                            IFunctionBlock partnerFB = null;
                            IFunctionBlock socketBlock = null;
                            bool isDestFBSocketBlock = (selectedElement.DrawEntity as IWire).EndConnector.FunctionBlockType == FBType.SOCKET ? true : false;
                            if (isSourceFBPlugBlock || isDestFBSocketBlock)
                            {
                                IFunctionBlock cableBlock = null;
                                if (isSourceFBPlugBlock)
                                {
                                    cableBlock = circuitDiagram.GetFunctionBlockForDeviceAddress((selectedElement.DrawEntity as IWire).SourceConnector.ParentFBAllocationNum);
                                }
                                else if (isDestFBSocketBlock)
                                {
                                    cableBlock = circuitDiagram.GetFunctionBlockForDeviceAddress((selectedElement.DrawEntity as IWire).EndConnector.ParentFBAllocationNum);
                                }

                                if (cableBlock != null)
                                {
                                    // From here on, cableBlock, socketBlock and plugBlock all
                                    // refer to the same block, and its partner is looked up
                                    // through PartnerFB.
                                    socketBlock = cableBlock;
                                    IFunctionBlock sourceBlock = (cableBlock as PlugSocketEntity).SourceFB;
                                    IFunctionBlock destinationBlock = (cableBlock as PlugSocketEntity).DestinationFB;
                                    plugBlock = socketBlock;
                                    partnerFB = circuitDiagram.GetFunctionBlockForDeviceAddress((plugBlock as PlugSocketEntity).PartnerFB.OperandStructure.AllocationNumber);

                                    if (plugBlock != null)
                                    {
                                        selectedBlockList.Add(plugBlock);
                                        UpdateDeletedEntityList(ref selectedBlockList, plugBlock);
                                    }
                                    if (partnerFB != null)
                                    {
                                        selectedBlockList.Add(partnerFB);
                                        UpdateDeletedEntityList(ref selectedBlockList, partnerFB);
                                    }
                                }
                            }
                            else
                            {
                                selectedBlockList.Add(selectedElement.DrawEntity);
                            }
                        }

                        // The list grows across the outer loop and is never cleared. Entities
                        // collected for an earlier selected view are therefore passed to
                        // DeleteSelectedEntity again for each later one.
                        foreach (IFBEntity entity in selectedBlockList)
                        {
                            circuitDiagram.DeleteSelectedEntity(entity);
                        }
                    }
                }

                List<ITextObject> textObjList = new List<ITextObject>();
                textObjList.AddRange(circuitDiagram.TextObjectElements);

                // Walks the text view's own selected list, so removing objects from the diagram's
                // collection does not disturb the loop. The selected list itself is not emptied
                // here.
                foreach (ITextObject selectedTextObject in this.TextObjectViewInstance.SelectedtextObjectList)
                {
                    selectedTextObjectList.Add(selectedTextObject);
                    circuitDiagram.TextObjectElements.Remove(selectedTextObject);
                    this.IsModified = true;
                }

                // Rebuilt only after all deletions, so views for every deleted entity disappear at
                // once.
                CreateDrawingViews();
                OnDiagramRefresh(this, null);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                return false;
            }

            // Drops repeated entries gathered by the steps above, then moves FBTextDisplay blocks
            // to the end. The relative order inside both parts is kept.
            List<IFBEntity> tempEntityDummyList = selectedBlockList.Distinct().ToList();

            List<IFBEntity> orderedEntityList = new List<IFBEntity>();

            foreach (IFBEntity tempEntityDummy in tempEntityDummyList)
            {
                if (tempEntityDummy.FunctionBlockType != FBType.FBTextDisplay)
                    orderedEntityList.Add(tempEntityDummy);
            }
            foreach (IFBEntity tempEntityDummy in tempEntityDummyList)
            {
                if (tempEntityDummy.FunctionBlockType == FBType.FBTextDisplay)
                    orderedEntityList.Add(tempEntityDummy);
            }
            selectedBlockList = orderedEntityList;
            // When both blocks and text were deleted, one combined undo entry holds both lists;
            // otherwise blocks and text get separate entries. Only the block-only entry stores
            // deep clones of the deleted entities.
            if (selectedBlockList.Count > count && selectedTextObjectList.Count > count)
            {
                IActionData circuitEntity = new ActionData(selectedBlockList, selectedTextObjectList);
                circuitDiagram.AddTextObjectAndFBItemForUndoRedoAction(FBDUndoRedoActionType.FbTextObjectDelete, circuitEntity);
            }
            else
            {
                if (selectedBlockList.Count > count)
                {
                    List<IFBEntity> blkWireList = new List<IFBEntity>();

                    foreach (IFBEntity block in selectedBlockList)
                    {
                        blkWireList.Add(block.DeepClone());
                    }

                    IActionData circuitEntity = new ActionData(blkWireList);
                    circuitDiagram.AddItemForUndoRedoAction(FBDUndoRedoActionType.FBEntityDelete, circuitEntity);
                }
                if (selectedTextObjectList.Count > count)
                {
                    IActionData circuitEntity = new ActionData(selectedTextObjectList);
                    circuitDiagram.AddTextObjectItemForUndoRedoAction(FBDUndoRedoActionType.TextObjectEntityDelete, circuitEntity);
                }
            }
            return true;
        }

        /// <summary>
        /// Aligns or spaces the selected blocks and text objects by a menu command code, then
        /// rebuilds the views and records the moves for undo. Start points of selected blocks, then
        /// locations of selected text objects, are gathered into tempPointList in that order, and
        /// each case finds its reference item among them. Nothing moves unless at least two items
        /// are selected, but the rebuild and undo bookkeeping still run. Exceptions are caught and
        /// return false.
        /// </summary>
        public bool AllignSelectedEntity(int diagramID, int menuButtonOption)
        {
            int buttonOption = menuButtonOption;
            ///List of selected entity
            List<IFBEntityView> tempelementViewList = this.GetSelectedElements();
            // This is the text object view's live selected list, not a copy, so text objects are
            // moved in place.
            List<ITextObject> tempTextObjList = this.TextObjectViewInstance.SelectedtextObjectList;
            List<IFBEntity> tempEntityList = new List<IFBEntity>();
            List<Point> tempPointList = new List<Point>();
            // Hides the field of the same name inside this method. The spacing cases use it only
            // to gather the items lying between the two outer ones.
            List<IFBEntityView> elementViewList = new List<IFBEntityView>();
            List<ITextObject> textObjectList = new List<ITextObject>();
            Dictionary<string, IFBEntity> listFunctionBlocks = new Dictionary<string, IFBEntity>();
            Dictionary<string, IFBEntity> listOfOldFunctionBlocks = new Dictionary<string, IFBEntity>();
            Point temp = new Point(0, 0);
            // Maps each collected point to the first item found at it. A second item at an
            // identical point is left out of the map, though its point stays in tempPointList.
            Dictionary<Point, object> selectedEntityDictionary = new Dictionary<Point, object>();
            List<ITextObject> dummytempTextObjList = new List<ITextObject>();
            List<ITextObject> newDummytempTextObjList = new List<ITextObject>();
            ActionData undoMessage = null;
            try
            {
                // if list contains more than 2 text obj and functionblock
                if (tempelementViewList.Count + tempTextObjList.Count > 1)
                {
                    foreach (IFBEntityView tempFBEntityView in tempelementViewList)
                    {
                        IFunctionBlock tempFBentity = tempFBEntityView.DrawEntity as IFunctionBlock;
                        if (tempFBentity != null)
                        {
                            Point tempPoint = new Point(tempFBentity.StartPosition.X, tempFBentity.StartPosition.Y);
                            tempPointList.Add(tempPoint);
                            if (!selectedEntityDictionary.Keys.Contains(tempPoint))
                            {
                                selectedEntityDictionary.Add(tempPoint, tempFBentity);
                            }
                        }
                    }
                    foreach (ITextObject tempFBEntityView in tempTextObjList)
                    {
                        // A deep copy taken before anything moves, so text object moves can be
                        // detected and undone at the end.
                        ITextObject oldTextobject = tempFBEntityView.DeepClone();
                        dummytempTextObjList.Add(oldTextobject);

                        Point tempPoint = new Point(((TextObjectInfo)tempFBEntityView).Location.X
                               , ((TextObjectInfo)tempFBEntityView).Location.Y);
                        tempPointList.Add(tempPoint);
                        if (!selectedEntityDictionary.Keys.Contains(tempPoint))
                        {
                            selectedEntityDictionary.Add(tempPoint, tempFBEntityView);
                        }

                    }
                    temp = new Point(0, 0);
                    // Seed for the searches below. Ties keep the earliest item, and blocks come
                    // before text objects.
                    temp = tempPointList[0];
                    switch (buttonOption)
                    {
                        case 10017: //LeftAllign
                            // to get the point having least x-coordinate
                            for (int t = 0; t < tempPointList.Count - 1; t++)
                            {
                                // The comparison is strict, so among items sharing the smallest X
                                // the first one in collection order becomes the reference.
                                if (temp.X > tempPointList[t + 1].X)
                                {
                                    temp = tempPointList[t + 1];
                                }
                            }
                            // The reference decides the offsets. If it is a block, blocks go to
                            // its X and text objects to X + 7; if it is a text object, text
                            // objects go to its X and blocks to X - 7. Example: a leftmost block
                            // at (120, 40) sends blocks to X 120 and text objects to X 127.
                            var selEntityPair = selectedEntityDictionary.Where(a => a.Key == temp).First();
                            Point option1 = new Point(0, 0);
                            Point textBoxAllignOption1 = new Point(0, 0);

                            //Added for Left Align for TextObjects
                            if (selEntityPair.Value is IFunctionBlock)
                            {
                                textBoxAllignOption1 = new Point(temp.X + 7, temp.Y);
                                option1 = temp;
                            }
                            else
                            {
                                option1 = new Point(temp.X - 7, temp.Y);
                                textBoxAllignOption1 = temp;
                            }

                            foreach (IFBEntityView tempFBEntityView in tempelementViewList)
                            {
                                IFunctionBlock tempFBEntity = tempFBEntityView.DrawEntity as IFunctionBlock;
                                if (tempFBEntityView.IsFunctionBlock)
                                {
                                    tempFBEntity.MoveToLeftAndRigth(option1);
                                    // Each moved block is snapped to the grid when snapping is on,
                                    // which can shift it away from the exact aligned X.
                                    UpdateSnapToGridAfterAllignment(tempFBEntity);
                                }
                            }
                            foreach (ITextObject tempFBEntityView in tempTextObjList)
                            {
                                TextObjectInfo txObj1 = tempFBEntityView as TextObjectInfo;
                                txObj1.MoveToLeftAndRight(textBoxAllignOption1);
                                UpdateTextObjectLocationForSnapToGrid(txObj1);
                            }

                            // Clears the selection flag of every text object that took part; the
                            // selected list itself is kept.
                            SetTextObjectIsSelected(tempTextObjList);
                            break;
                        case 10018: //Right Align
                            {
                                List<Point> tempPointListRightAlign = new List<Point>();
                                foreach (IFBEntityView tempFBEntityView in tempelementViewList)
                                {
                                    IFunctionBlock tempFBEntity = tempFBEntityView.DrawEntity as IFunctionBlock;
                                    if (tempFBEntity != null)
                                    {
                                        // Right edges are a block's start X plus its rectangle
                                        // width, and for text objects X - 7 + width with Y - 17,
                                        // so both kinds are compared on the same footing.
                                        Point tempPoint = new Point(tempFBEntity.StartPosition.X + tempFBEntity.BlockRectangle.Width, tempFBEntity.StartPosition.Y);
                                        tempPointListRightAlign.Add(tempPoint);
                                    }
                                }
                                foreach (ITextObject tempFBEntityView in tempTextObjList)
                                {
                                    Point tempPoint = new Point(((TextObjectInfo)tempFBEntityView).Location.X - 7 + ((TextObjectInfo)tempFBEntityView).Width,
                                            ((TextObjectInfo)tempFBEntityView).Location.Y - 17);
                                    tempPointListRightAlign.Add(tempPoint);
                                }

                                temp = tempPointListRightAlign[0];
                                int i1 = 0;
                                bool firstIsRightmost = true;
                                int i = 0;
                                int offset1;
                                // When every right edge already has the same X, nothing moves.
                                if (tempPointListRightAlign.GroupBy(o => (o.X)).Count() != 1)
                                {
                                    for (i1 = 0; i1 < tempPointListRightAlign.Count - 1; i1++)
                                    {
                                        if (temp.X < tempPointListRightAlign[i1 + 1].X)
                                        {
                                            temp = tempPointListRightAlign[i1 + 1];
                                            firstIsRightmost = false;
                                            i = i1 + 1;
                                        }
                                    }
                                    // The right-edge list is built in the same order and with the
                                    // same filter as tempPointList, so index i points at the same
                                    // item's start point there.
                                    if (firstIsRightmost)
                                    {
                                        temp = tempPointList[0];
                                    }
                                    else
                                    {
                                        temp = tempPointList[i];
                                    }
                                    var selEntityPair1 = selectedEntityDictionary.Where(a => a.Key == temp).First();
                                    IFunctionBlock entity = (selEntityPair1.Value as IFunctionBlock);
                                    if (entity == null)
                                    {
                                        offset1 = (selEntityPair1.Value as TextObjectInfo).Width;
                                        option1 = new Point(temp.X - 7, temp.Y);
                                        textBoxAllignOption1 = temp;
                                    }
                                    else
                                    {
                                        textBoxAllignOption1 = new Point(temp.X + 7, temp.Y);
                                        option1 = temp;
                                        offset1 = entity.BlockRectangle.Width;
                                    }
                                    foreach (IFBEntityView tempFBEntityView in tempelementViewList)
                                    {
                                        IFunctionBlock tempFBEntity = tempFBEntityView.DrawEntity as IFunctionBlock;
                                        if (tempFBEntityView.IsFunctionBlock)
                                        {
                                            Point newLocation = new Point(option1.X, option1.Y);
                                            // Each block is placed so its right edge meets the
                                            // reference's. Example: a reference block at X 200
                                            // with width 60 ends at 260; a block 40 wide goes to
                                            // 200 + (60 - 40) = 220 and also ends at 260.
                                            newLocation.X = option1.X + (offset1 - tempFBEntity.BlockRectangle.Width);
                                            tempFBEntity.MoveToLeftAndRigth(newLocation);
                                            UpdateSnapToGridAfterAllignment(tempFBEntity);
                                        }
                                    }
                                    foreach (ITextObject tempFBEntityView in tempTextObjList)
                                    {
                                        TextObjectInfo txObj1 = tempFBEntityView as TextObjectInfo;
                                        Point newLocation = new Point(textBoxAllignOption1.X, textBoxAllignOption1.Y);
                                        // Same rule for text objects, offset from the text anchor
                                        // instead of the block anchor.
                                        newLocation.X = textBoxAllignOption1.X + (offset1 - txObj1.Width);
                                        txObj1.MoveToLeftAndRight(newLocation);
                                        UpdateTextObjectLocationForSnapToGrid(txObj1);
                                    }
                                }
                                SetTextObjectIsSelected(tempTextObjList);
                                break;
                            }
                        case 10019: //Top Allign
                            // Finds the topmost item by Y; ties keep the earliest.
                            for (int t = 0; t < tempPointList.Count - 1; t++)
                            {
                                if (temp.Y > tempPointList[t + 1].Y)
                                {
                                    temp = tempPointList[t + 1];
                                }
                            }
                            var selEntityPair2 = selectedEntityDictionary.Where(a => a.Key == temp).First();
                            Point option2 = new Point(0, 0);
                            Point optionText2 = new Point(0, 0);
                            // A block reference puts text objects 17 below its Y, or 18 with snap
                            // to grid; a text reference puts blocks 17 above it. Example: a
                            // topmost block at Y 40 sends blocks to Y 40 and text objects to Y 57,
                            // or 58 with snapping.
                            if (selEntityPair2.Value is IFunctionBlock)
                            {
                                int objectHeight = 17;
                                //For Singal Click Texl Object Location change if Snap to Grid Enabled
                                if (FBDGlobalSettings.Settings.SnapToGrid)
                                {
                                    objectHeight = 18;
                                }
                                optionText2 = new Point(temp.X, temp.Y + objectHeight);
                                option2 = temp;
                            }
                            else
                            {
                                option2 = new Point(temp.X, temp.Y - 17);
                                optionText2 = temp;
                            }

                            foreach (IFBEntityView tempFBEntityView in tempelementViewList)
                            {
                                IFunctionBlock tempFBEntity = tempFBEntityView.DrawEntity as IFunctionBlock;
                                if (tempFBEntityView.IsFunctionBlock)
                                {
                                    tempFBEntity.MoveToTopAndBottom(option2);
                                    UpdateSnapToGridAfterAllignment(tempFBEntity);
                                }
                            }
                            foreach (ITextObject tempFBEntityView in tempTextObjList)
                            {
                                TextObjectInfo txObj2 = tempFBEntityView as TextObjectInfo;
                                txObj2.MoveToTopAndBottom(optionText2);
                                UpdateTextObjectLocationForSnapToGrid(txObj2);
                            }
                            SetTextObjectIsSelected(tempTextObjList);
                            break;
                        case 10020: //Bottom
                            {
                                List<Point> tempPointListBottom = new List<Point>();
                                foreach (IFBEntityView tempFBEntityView in tempelementViewList)
                                {
                                    IFunctionBlock tempFBEntity = tempFBEntityView.DrawEntity as IFunctionBlock;
                                    if (tempFBEntity != null)
                                    {
                                        // Bottom edges are a block's start Y plus
                                        // FunctionBlockHeight, and a text object's Y - 17 +
                                        // height.
                                        Point tempPoint = new Point(tempFBEntity.StartPosition.X, tempFBEntity.StartPosition.Y + tempFBEntity.FunctionBlockHeight);
                                        tempPointListBottom.Add(tempPoint);
                                    }
                                }
                                foreach (ITextObject tempFBEntityView in tempTextObjList)
                                {
                                    Point tempPoint = new Point(((TextObjectInfo)tempFBEntityView).Location.X, ((TextObjectInfo)tempFBEntityView).Location.Y - 17 + ((TextObjectInfo)tempFBEntityView).Height);
                                    tempPointListBottom.Add(tempPoint);
                                }
                                temp = tempPointListBottom[0];

                                int i1 = 0;
                                bool firstIsLowest = true;
                                int i = 0;
                                // When all bottom edges are level, nothing moves.
                                if (tempPointListBottom.GroupBy(o => (o.Y)).Count() != 1)
                                {
                                    for (i1 = 0; i1 < tempPointListBottom.Count - 1; i1++)
                                    {
                                        if (temp.Y < tempPointListBottom[i1 + 1].Y)
                                        {
                                            temp = tempPointListBottom[i1 + 1];
                                            firstIsLowest = false;
                                            i = i1 + 1;
                                        }
                                    }
                                    if (firstIsLowest)
                                    {
                                        temp = tempPointList[0];
                                    }
                                    else
                                    {
                                        temp = tempPointList[i];
                                    }
                                    var selEntityPair3 = selectedEntityDictionary.Where(a => a.Key == temp).First();
                                    IFunctionBlock entity = (selEntityPair3.Value as IFunctionBlock);
                                    Point localPoint, outputLocalPoint;
                                    int offset;
                                    if (entity == null)
                                    {
                                        localPoint = new Point(temp.X, temp.Y - 17);
                                        outputLocalPoint = temp;
                                        offset = (selEntityPair3.Value as TextObjectInfo).Height;
                                    }
                                    else
                                    {
                                        int objectHeight = 17;
                                        if (FBDGlobalSettings.Settings.SnapToGrid)
                                        {
                                            objectHeight = 18;
                                        }
                                        outputLocalPoint = new Point(temp.X, temp.Y + objectHeight);
                                        localPoint = temp;
                                        offset = entity.FunctionBlockHeight;
                                    }
                                    foreach (IFBEntityView tempFBEntityView in tempelementViewList)
                                    {
                                        IFunctionBlock tempFBEntity = tempFBEntityView.DrawEntity as IFunctionBlock;
                                        if (tempFBEntityView.IsFunctionBlock)
                                        {
                                            Point newLocation = new Point(localPoint.X, localPoint.Y);
                                            // Each block is placed so its bottom meets the
                                            // reference's. Example: a reference block at Y 100
                                            // that is 80 high ends at 180; a block 50 high goes to
                                            // Y 100 + 30 = 130 and also ends at 180.
                                            newLocation.Y = localPoint.Y + (offset - tempFBEntity.FunctionBlockHeight);
                                            tempFBEntity.MoveToTopAndBottom(newLocation);
                                            UpdateSnapToGridAfterAllignment(tempFBEntity);
                                        }
                                    }
                                    foreach (ITextObject tempFBEntityView in tempTextObjList)
                                    {
                                        TextObjectInfo txObj3 = tempFBEntityView as TextObjectInfo;
                                        Point newLocation = new Point(outputLocalPoint.X, outputLocalPoint.Y);
                                        newLocation.Y = outputLocalPoint.Y + (offset - txObj3.Height);
                                        txObj3.MoveToTopAndBottom(newLocation);
                                        UpdateTextObjectLocationForSnapToGrid(txObj3);
                                    }
                                }
                                SetTextObjectIsSelected(tempTextObjList);
                                break;
                            }
                        case 10021: //Horizontal
                            {
                                List<Point> tempAlingLocation = new List<Point>();
                                foreach (IFBEntityView tempFBEntityView in tempelementViewList)
                                {
                                    IFunctionBlock tempFBEntity = tempFBEntityView.DrawEntity as IFunctionBlock;
                                    if (tempFBEntity != null)
                                    {
                                        Point tempPoint = new Point(tempFBEntity.StartPosition.X, tempFBEntity.StartPosition.Y);
                                        tempAlingLocation.Add(tempPoint);
                                    }
                                }
                                foreach (ITextObject tempFBEntityView in tempTextObjList)
                                {
                                    Point tempPoint = new Point(((TextObjectInfo)tempFBEntityView).Location.X - 7,
                                            ((TextObjectInfo)tempFBEntityView).Location.Y);
                                    tempAlingLocation.Add(tempPoint);
                                }
                                // When the start X values differ, every item goes to the integer
                                // average of the distinct X values in tempPointList. Example:
                                // blocks at X 100 and 160 and a text object at X 100 give the
                                // distinct values 100 and 160, so blocks move to 130 and text
                                // objects to 137. Distinct values 101 and 102 give 101, because
                                // the division truncates.
                                if (tempAlingLocation.GroupBy(o => (o.X)).Count() != 1)
                                {
                                    int totalValue = 0;
                                    List<int> lstAllignLocation = tempPointList.Select(a => a.X).Distinct().ToList();
                                    for (int i = 0; i < lstAllignLocation.Count(); i++)
                                    {
                                        totalValue += lstAllignLocation[i];
                                    }
                                    // Only X is computed here; Y stays 0 in the point handed to
                                    // the move calls.
                                    Point newOption = new Point(totalValue / lstAllignLocation.Count(), 0);
                                    foreach (IFBEntityView tempFBEntityView in tempelementViewList)
                                    {
                                        IFunctionBlock tempFBEntity = tempFBEntityView.DrawEntity as IFunctionBlock;
                                        if (tempFBEntityView.IsFunctionBlock)
                                        {
                                            tempFBEntity.MoveToLeftAndRigth(newOption);
                                            UpdateSnapToGridAfterAllignment(tempFBEntity);
                                        }
                                    }
                                    newOption.X = newOption.X + 7;
                                    foreach (ITextObject tempFBEntityView in tempTextObjList)
                                    {
                                        TextObjectInfo txObj4 = tempFBEntityView as TextObjectInfo;
                                        txObj4.MoveToLeftAndRight(newOption);
                                        UpdateTextObjectLocationForSnapToGrid(txObj4);

                                    }
                                }
                                SetTextObjectIsSelected(tempTextObjList);
                                break;
                            }
                        case 10022: //Vertical
                            {
                                List<Point> tempAlingLocation = new List<Point>();
                                foreach (IFBEntityView tempFBEntityView in tempelementViewList)
                                {
                                    IFunctionBlock tempFBEntity = tempFBEntityView.DrawEntity as IFunctionBlock;
                                    if (tempFBEntity != null)
                                    {
                                        Point tempPoint = new Point(tempFBEntity.StartPosition.X, tempFBEntity.StartPosition.Y);
                                        tempAlingLocation.Add(tempPoint);
                                    }
                                }
                                foreach (ITextObject tempFBEntityView in tempTextObjList)
                                {
                                    Point tempPoint = new Point(((TextObjectInfo)tempFBEntityView).Location.X,
                                            ((TextObjectInfo)tempFBEntityView).Location.Y - 17);
                                    tempAlingLocation.Add(tempPoint);
                                }
                                // Same as the horizontal case but on Y. Everything goes to the
                                // integer average of the distinct start Y values, and text objects
                                // go 17 below it, or 18 with snap to grid.
                                if (tempAlingLocation.GroupBy(o => (o.Y)).Count() != 1)
                                {
                                    int totalValue = 0;
                                    List<int> lstAllignLocation = tempPointList.Select(a => a.Y).Distinct().ToList();
                                    for (int i = 0; i < lstAllignLocation.Count(); i++)
                                    {
                                        totalValue += lstAllignLocation[i];
                                    }
                                    Point newOption = new Point(0, totalValue / lstAllignLocation.Count());
                                    foreach (IFBEntityView tempFBEntityView in tempelementViewList)
                                    {
                                        IFunctionBlock tempFBEntity = tempFBEntityView.DrawEntity as IFunctionBlock;
                                        if (tempFBEntityView.IsFunctionBlock)
                                        {
                                            tempFBEntity.MoveToTopAndBottom(newOption);
                                            UpdateSnapToGridAfterAllignment(tempFBEntity);
                                        }
                                    }
                                    int objectHeight = 17;
                                    if (FBDGlobalSettings.Settings.SnapToGrid)
                                    {
                                        objectHeight = 18;
                                    }
                                    newOption.Y = newOption.Y + objectHeight;

                                    foreach (ITextObject tempFBEntityView in tempTextObjList)
                                    {
                                        TextObjectInfo txObj5 = tempFBEntityView as TextObjectInfo;
                                        txObj5.MoveToTopAndBottom(newOption);
                                        UpdateTextObjectLocationForSnapToGrid(txObj5);
                                    }

                                }
                                SetTextObjectIsSelected(tempTextObjList);
                                break;
                            }
                        // Spaces items evenly by Y between the topmost and bottommost collected
                        // points. The two outer items stay where they are; only the items between
                        // them move.
                        case 10023: // HSpaceEquelly
                            {
                                Point temOption1 = tempPointList[0];
                                // Finds the topmost point here and the bottommost in the next
                                // loop; ties keep the earliest.
                                for (int t = 0; t < tempPointList.Count - 1; t++)
                                {
                                    if (temOption1.Y > tempPointList[t + 1].Y)
                                    {
                                        temOption1 = tempPointList[t + 1];
                                    }
                                }
                                Point temOption2 = tempPointList[0];
                                for (int t = 0; t < tempPointList.Count - 1; t++)
                                {
                                    if (temOption2.Y < tempPointList[t + 1].Y)
                                    {
                                        temOption2 = tempPointList[t + 1];
                                    }
                                }
                                int distance = temOption2.Y - temOption1.Y;
                                int totalEntity = tempelementViewList.Count + tempTextObjList.Where(e => e.IsTextSelected).Count();

                                int height = distance / (totalEntity - 2);
                                temp.Y = height;

                                //Dummy added as 2 or less than 2 wont space equally
                                if (tempelementViewList.Count + tempTextObjList.Where(e => e.IsTextSelected).Count() > 2)
                                {
                                    for (int t = 0; t < tempelementViewList.Count; t++)
                                    {
                                        // An item stays in place only when its start position
                                        // equals one of the outer points in both X and Y. An item
                                        // level with the topmost one but at another X still counts
                                        // as a middle item and moves.
                                        if (!tempelementViewList[t].IsWire && tempelementViewList[t].AsFunctionBlock.StartPosition != temOption2 && tempelementViewList[t].AsFunctionBlock.StartPosition != temOption1)
                                        {
                                            elementViewList.Add(tempelementViewList[t]);
                                        }
                                    }
                                }
                                if (tempelementViewList.Count + tempTextObjList.Where(e => e.IsTextSelected).Count() > 2)
                                {
                                    for (int t = 0; t < tempTextObjList.Count; t++)
                                    {
                                        if (tempTextObjList[t].Location != temOption2 && tempTextObjList[t].Location != temOption1)
                                        {
                                            textObjectList.Add(tempTextObjList[t]);
                                        }
                                    }
                                }

                                // Middle items ordered by Y; Distinct drops a view added twice.
                                List<IFBEntityView> temporaryList = elementViewList.OrderBy(x => x.AsFunctionBlock.StartPosition.Y).Distinct().ToList();

                                List<ITextObject> temporaryTxObjList = textObjectList.OrderBy(x => x.Location.Y).Distinct().ToList();

                                int entityCount = tempelementViewList.Where(a => a.IsFunctionBlock).Count() + tempTextObjList.Where(a => a.IsTextSelected).Count();
                                // Step between neighbours, counting the two outer items. Example:
                                // top at Y 0, bottom at Y 300 and four items in all give a step of
                                // 100. The two middle items move to 100 and 200, keeping their
                                // earlier Y order.
                                int currentHeight = distance / (entityCount - 1);
                                int count = 1;
                                Dictionary<object, Point> selectedElemDict = new Dictionary<object, Point>();
                                foreach (IFBEntityView tempFBEntityView in temporaryList)
                                {
                                    IFunctionBlock tempFBEntity = tempFBEntityView.DrawEntity as IFunctionBlock;
                                    selectedElemDict.Add(tempFBEntity, tempFBEntity.StartPosition);
                                }
                                foreach (ITextObject tempFBEntityView in temporaryTxObjList)
                                {
                                    selectedElemDict.Add(tempFBEntityView, tempFBEntityView.Location);
                                }
                                // Blocks and text objects are merged and sorted by their current
                                // Y, so they share one sequence of slots.
                                foreach (var temporaryEntity in selectedElemDict.OrderBy(x => x.Value.Y).Distinct().ToList())
                                {
                                    IFunctionBlock fb = temporaryEntity.Key as IFunctionBlock;
                                    if (fb != null)
                                    {
                                        // count starts at 1, so the first middle item lands one
                                        // step below the topmost point.
                                        temp.Y = temOption1.Y + (currentHeight * count);
                                        fb.MoveToTopAndBottom(temp);
                                        UpdateSnapToGridAfterAllignment(fb);
                                        count = count + 1;
                                    }
                                    if (fb == null)
                                    {
                                        TextObjectInfo txtObj = temporaryEntity.Key as TextObjectInfo;
                                        temp.Y = temOption1.Y + (currentHeight * count);
                                        txtObj.MoveToTopAndBottom(temp);
                                        UpdateTextObjectLocationForSnapToGrid(txtObj);
                                        count = count + 1;
                                    }
                                }
                                //To Unselect the text object selection.
                                foreach (ITextObject textObj in tempTextObjList)
                                {
                                    // Clears the selection flag of every text object in the
                                    // selected list, including outer ones that did not move.
                                    textObj.IsTextSelected = false;
                                }
                                break;
                            }
                        // Spaces items evenly by X between the leftmost and rightmost collected
                        // points, as the previous case does by Y. The outer two stay and the rest
                        // move.
                        case 10024: //WSpaceEquelly  

                            Point temOption = tempPointList[0];
                            for (int t = 0; t < tempPointList.Count - 1; t++)
                            {
                                if (temOption.X > tempPointList[t + 1].X)
                                {
                                    temOption = tempPointList[t + 1];
                                }
                            }
                            Point temOption3 = tempPointList[0];
                            for (int t = 0; t < tempPointList.Count - 1; t++)
                            {
                                if (temOption3.X < tempPointList[t + 1].X)
                                {
                                    temOption3 = tempPointList[t + 1];
                                }
                            }
                            int distanceInX = temOption3.X - temOption.X;
                            int totalEntityInX = tempelementViewList.Count + tempTextObjList.Where(e => e.IsTextSelected).Count();
                            int widthinX = distanceInX / (totalEntityInX - 2);
                            temp.X = widthinX;
                            if (totalEntityInX > 2)
                            {
                                for (int t = 0; t < tempelementViewList.Count; t++)
                                {
                                    if (!tempelementViewList[t].IsWire && tempelementViewList[t].AsFunctionBlock.StartPosition != temOption && tempelementViewList[t].AsFunctionBlock.StartPosition != temOption3)
                                    {
                                        elementViewList.Add(tempelementViewList[t]);
                                    }
                                }
                            }
                            if (tempelementViewList.Count + tempTextObjList.Where(e => e.IsTextSelected).Count() > 2)
                            {
                                for (int t = 0; t < tempTextObjList.Count; t++)
                                {
                                    if (tempTextObjList[t].Location != temOption && tempTextObjList[t].Location != temOption3)
                                    {
                                        textObjectList.Add(tempTextObjList[t]);
                                    }
                                }
                            }

                            var allElements = elementViewList.OrderBy(x => x.AsFunctionBlock.StartPosition.X).Distinct().ToList();

                            var txtList = textObjectList.OrderBy(x => x.Location.X).Distinct().ToList();

                            int totalNoOfEntity = tempelementViewList.Where(a => a.IsFunctionBlock).Count() + tempTextObjList.Where(a => a.IsTextSelected).Count();
                            // Example: leftmost at X 0, rightmost at X 240 and four items in all
                            // give a step of 80, so the two middle items go to 80 and 160.
                            int currentWidth = distanceInX / (totalNoOfEntity - 1);

                            int cnt = 1;
                            Dictionary<object, Point> selectedEntityDict = new Dictionary<object, Point>();
                            foreach (IFBEntityView tempFBEntityView in allElements)
                            {
                                IFunctionBlock tempFBEntity = tempFBEntityView.DrawEntity as IFunctionBlock;
                                selectedEntityDict.Add(tempFBEntity, tempFBEntity.StartPosition);
                            }
                            foreach (ITextObject tempFBEntityView in txtList)
                            {
                                selectedEntityDict.Add(tempFBEntityView, tempFBEntityView.Location);
                            }

                            foreach (var selectedEntity in selectedEntityDict.OrderBy(x => x.Value.X).Distinct().ToList())
                            {
                                IFunctionBlock fb = selectedEntity.Key as IFunctionBlock;
                                if (fb != null)
                                {
                                    temp.X = temOption.X + (currentWidth * cnt);
                                    fb.MoveToLeftAndRigth(temp);
                                    UpdateSnapToGridAfterAllignment(fb);
                                    cnt = cnt + 1;
                                }
                                if (fb == null)
                                {
                                    TextObjectInfo txtObj = selectedEntity.Key as TextObjectInfo;
                                    temp.X = temOption.X + (currentWidth * cnt);
                                    txtObj.MoveToLeftAndRight(temp);
                                    UpdateTextObjectLocationForSnapToGrid(txtObj);
                                    cnt = cnt + 1;
                                }
                            }
                            //To Unselect the text object selection.
                            SetTextObjectIsSelected(tempTextObjList);
                            break;
                    }

                }
                // Runs even when nothing moved, so a single selected item still causes a rebuild
                // and refresh.
                CreateDrawingViews();
                OnDiagramRefresh(this, null);

                int moveFBCount = 0;
                // Builds the undo data from the positions saved in tempPointList. moveFBCount
                // counts only blocks, which matches tempPointList, where block points come first.
                foreach (IFBEntityView fbView in tempelementViewList)
                {
                    tempEntityList.Add(fbView.DrawEntity.DeepClone());
                    if (fbView.IsFunctionBlock)
                    {
                        IFunctionBlock tempFb = fbView.AsFunctionBlock;

                        // The key is the block number and type name; for example, block 3 of type
                        // INPUT gives "3:INPUT". Two selected blocks with the same key throw on
                        // Add, land in the catch and return false.
                        string tempfunctionBlockAdd = string.Format("{0}:{1}", tempFb.BlockNumber, tempFb.FunctionBlockType.ToString());
                        tempFb = (IFunctionBlock)fbView.AsFunctionBlock.DeepClone();

                        Point newPoint = new Point(tempPointList[moveFBCount].X, tempPointList[moveFBCount].Y);
                        // Only moved blocks are recorded. listFunctionBlocks receives a copy set
                        // back to the recorded start point, and listOfOldFunctionBlocks a copy at
                        // the block's current position.
                        if (newPoint.X != tempFb.StartPosition.X || newPoint.Y != tempFb.StartPosition.Y)
                        {
                            tempFb.StartPosition = newPoint;
                            listFunctionBlocks.Add(tempfunctionBlockAdd, tempFb.DeepClone());

                            tempFb = (IFunctionBlock)fbView.AsFunctionBlock.DeepClone();
                            listOfOldFunctionBlocks.Add(tempfunctionBlockAdd, tempFb.DeepClone());
                        }
                        moveFBCount++;
                    }
                }
                for (int i = 0; i < tempTextObjList.Count; i++)
                {
                    ITextObject newObject = tempTextObjList[i].DeepClone();
                    // Text objects are matched to their pre-move copies by TextObjectID. Moved
                    // ones are added to newDummytempTextObjList and unmoved ones are removed from
                    // dummytempTextObjList, so both lists end up holding only objects that moved.
                    ITextObject oldtxtObj = dummytempTextObjList.Find(s => s.TextObjectID == newObject.TextObjectID);
                    if (oldtxtObj != null)
                    {
                        if (oldtxtObj.Location.X != newObject.Location.X || oldtxtObj.Location.Y != newObject.Location.Y)
                        {
                            newDummytempTextObjList.Add(newObject);
                        }
                        else
                        {
                            if (oldtxtObj.Location.X == newObject.Location.X && oldtxtObj.Location.Y == newObject.Location.Y)
                            {
                                dummytempTextObjList.Remove(oldtxtObj);
                            }
                        }
                    }
                }

                // One combined undo entry is recorded when both blocks and text objects moved.
                // Otherwise each kind that moved gets its own entry, and nothing is recorded when
                // nothing moved.
                if (listOfOldFunctionBlocks.Count > 0 && listFunctionBlocks.Count > 0 && dummytempTextObjList.Count > 0 && newDummytempTextObjList.Count > 0)
                {
                    undoMessage = new ActionData(tempEntityList, listFunctionBlocks, listOfOldFunctionBlocks, CircuitDiagram.DeepCloneTextObject(dummytempTextObjList), CircuitDiagram.DeepCloneTextObject(newDummytempTextObjList));

                    CircuitDiagram.AddTextObjectAndFBItemForUndoRedoAction(FBDUndoRedoActionType.FBTextObjectMoved, undoMessage);
                }
                else
                {
                    if (listOfOldFunctionBlocks.Count > 0 && listFunctionBlocks.Count > 0)
                    {
                        undoMessage = new ActionData(tempEntityList, listFunctionBlocks, listOfOldFunctionBlocks);

                        circuitDiagram.AddItemForUndoRedoAction(FBDUndoRedoActionType.FBMoved, undoMessage);
                    }
                    if (dummytempTextObjList.Count > 0 && newDummytempTextObjList.Count > 0)
                    {
                        ActionData undoMessage1 = new ActionData(circuitDiagram.DeepCloneTextObject(dummytempTextObjList), circuitDiagram.DeepCloneTextObject(newDummytempTextObjList));

                        circuitDiagram.AddTextObjectItemForUndoRedoAction(FBDUndoRedoActionType.TextObjectMoved, undoMessage1);
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Unselects each text object in the list; every entry has to be a TextObjectInfo for the
        /// cast to work.
        /// </summary>
        private static void SetTextObjectIsSelected(List<ITextObject> textObject)
        {
            //To Unselect the text object selection.
            foreach (ITextObject textObj in textObject)
            {
                (textObj as TextObjectInfo).IsTextSelected = false;
            }
        }

        //Snap the function block to the grid after alignment
        private static void UpdateSnapToGridAfterAllignment(IFunctionBlock fb)
        {
            // Does nothing unless snap to grid is on. The correction is computed from the block
            // rectangle's corner but added to StartPosition, and the connectors are re-aligned to
            // the new position afterwards.
            if (FBDGlobalSettings.Settings.SnapToGrid)
            {
                Point snapResult = new Point();
                Point newLocation = new Point();
                FBDScreenEntityManager.UpdateCoOrdinatesForSnapToGrid(fb.BlockRectangle.X, fb.BlockRectangle.Y, ref snapResult);
                newLocation = fb.StartPosition;
                newLocation.X = newLocation.X + snapResult.X;
                newLocation.Y = newLocation.Y + snapResult.Y;
                fb.StartPosition = newLocation;

                fb.AllignConnectorPosition();
            }
        }
        //Snap the text object to the grid
        private static void UpdateTextObjectLocationForSnapToGrid(ITextObject textObject)
        {
            // Same as the block version, but the correction is computed from and applied to the
            // text object's Location.
            if (FBDGlobalSettings.Settings.SnapToGrid)
            {
                Point snapResult = new Point();
                Point newLocation = new Point();
                FBDScreenEntityManager.UpdateTextObjectCoOrdinatesForSnapToGrid(textObject.Location.X, textObject.Location.Y, ref snapResult);
                newLocation = textObject.Location;
                newLocation.X = newLocation.X + snapResult.X;
                newLocation.Y = newLocation.Y + snapResult.Y;
                textObject.Location = newLocation;
            }
        }

        /// <summary>
        /// Adds the wires attached to block to lstDeletedElements. Wires from a PLUG and wires into
        /// a SOCKET are left out; DeleteSelection removes those with the plug or socket block
        /// through its partner handling.
        /// </summary>
        public void UpdateDeletedEntityList(ref List<IFBEntity> lstDeletedElements, IFunctionBlock block)
        {
            if (block.Inputs > 0)
            {
                foreach (IFBConnector inpConnector in block.InputConnectors)
                {
                    if (inpConnector.ConnectedWireList.Count > 0)
                    {
                        // Only the first wire listed on each input connector is taken.
                        IFunctionBlock block1 = circuitDiagram.GetFunctionBlockForDeviceAddress(inpConnector.ConnectedWireList[0].Key);
                        if (block1 != null)
                        {
                            IWire deleteWire = circuitDiagram.GetWireFromBlockAndConnectorNumber(block1.FunctionBlockType, (block1).BlockNumber,
                                inpConnector.ConnectedWireList[0].Value, block.FunctionBlockType,
                                block.BlockNumber, inpConnector.ConnectorNumber);
                            if (deleteWire != null)
                            {
                                if (!deleteWire.SourceConnector.FunctionBlockType.Equals(FBType.PLUG))
                                {
                                    lstDeletedElements.Add(deleteWire);
                                }
                            }
                        }
                    }
                }
            }
            if (block.Outputs > 0)
            {
                // Only the first output connector is examined, and only when it reports a
                // connection, but every wire on it is taken.
                IFBConnector outConnecter = block.OutputConnectors[0];
                if (outConnecter.IsConnectedToBlock)
                {
                    foreach (var wiredata in (outConnecter).ConnectedWireList)
                    {
                        IFunctionBlock block1 = circuitDiagram.GetFunctionBlockForDeviceAddress(wiredata.Key);
                        if (block1 != null)
                        {
                            IWire deleteWire = circuitDiagram.GetWireFromBlockAndConnectorNumber((block.FunctionBlockType), block.BlockNumber, outConnecter.ConnectorNumber,
                                block1.FunctionBlockType, block1.BlockNumber, wiredata.Value);
                            if (deleteWire != null)
                            {
                                if (!deleteWire.EndConnector.FunctionBlockType.Equals(FBType.SOCKET))
                                {
                                    lstDeletedElements.Add(deleteWire);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Creates a block from the given description at location and adds it to the diagram. On
        /// success the addition is recorded for undo and the views are rebuilt. The block is then
        /// selected through an EnsureSelect click at its rectangle's top-left corner, which first
        /// clears the selection. When the diagram refuses the block, a localised message box is
        /// shown and nothing else changes.
        /// </summary>
        public void AddDrawEntity(IFunctionBlockInfo fbInfo, Point location)
        {
            IFunctionBlock dd = FBProvider.Instance.GetFBFunctionBlock(fbInfo, location);
            if (dd != null)
            {
                if (circuitDiagram.AddEntity(dd, EnumEntityAddAction.none))
                {
                    circuitDiagram.AddItemForUndoRedoAction(FBDUndoRedoActionType.FBEntityAdd, dd);

                    CreateDrawingViews();
                    OnDiagramRefresh(this, null);
                    ChangeSelectionArea(new Point(dd.BlockRectangle.X, dd.BlockRectangle.Y), EnumEntitySelectionCriteria.EnsureSelect);
                }
                else
                {
                    String message = XMLResourceManager.Default.GetMLString("NUMBER_OF_FUNCTION_BLOCKS_CAN_0");
                    String caption = XMLResourceManager.Default.GetMLString("IDS_MESSAGE_102");
                    System.Windows.Forms.MessageBox.Show(message, caption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                }
            }
        }

        /// <summary>
        /// Creates a wire between sourceConnector, where the drag began, and the hovered connector,
        /// or reroutes the selected wire when one of its ends is being moved. Returns false when
        /// the connection is refused or an exception occurs. Otherwise returns true, including when
        /// nothing was added.
        /// </summary>
        public bool CreateConnectionBetweenBlocks(IFBConnector sourceConnector)
        {
            try
            {
                IFBConnector endConnector = GetHoveredConnector();

                // If sourceConnector is an output it becomes the source and the hovered connector
                // the end; if it is an input, the roles swap.
                IFBConnector tempSourceConnector = sourceConnector.IsOutPutConnector
                                              ? sourceConnector
                                              : endConnector;
                IFBConnector tempEndConnector = sourceConnector.IsInputConnector
                                              ? sourceConnector
                                              : endConnector;
                //Don't add the same output input connections
                if (tempSourceConnector != null && tempEndConnector != null && tempSourceConnector.ParentFBAllocationNum == tempEndConnector.ParentFBAllocationNum
                                && tempSourceConnector.ConnectorNumber == tempEndConnector.ConnectorNumber)
                {
                    // Dropping a connector onto itself does nothing but still reports success.
                    return true;
                }

                IWire oldWire = null;
                List<IFBEntity> absoleteBlockList = new List<IFBEntity>();
                IFBEntity oldBlock = null;

                //Set the  Source and Dest connectors
                IFBEntityView selectedEntity = GetSelectedCircuitElement();
                if (IsSomeElementHovered() && tempSourceConnector != null && tempEndConnector != null)
                {
                    // The selected wire's source connector becomes the new source, and the
                    // connector held as source so far becomes the new end. For example, a drag
                    // from an input that has a wire onto a free input moves the selected wire's
                    // end there. The blocks at both connectors are deep-copied first for undo,
                    // once if they are the same block.
                    if (endConnector.IsInputConnector && selectedEntity != null && selectedEntity.DrawEntity is IWire
                        && tempSourceConnector.ConnectedWireList.Count == 0 && tempEndConnector.ConnectedWireList.Count > 0)
                    {
                        oldBlock = circuitDiagram.GetFunctionBlock(tempEndConnector.ParentFBAllocationNum).DeepClone();
                        absoleteBlockList.Add(oldBlock);
                        if (circuitDiagram.GetFunctionBlock(tempSourceConnector.ParentFBAllocationNum) != circuitDiagram.GetFunctionBlock(tempEndConnector.ParentFBAllocationNum))
                        {
                            absoleteBlockList.Add(circuitDiagram.GetFunctionBlock(tempSourceConnector.ParentFBAllocationNum).DeepClone());
                        }
                        IFBConnector tempConnector = (selectedEntity.DrawEntity as FBDDataClasses.Wire.Wire).SourceConnector;

                        IFBConnector connector = tempSourceConnector;
                        oldWire = selectedEntity.DrawEntity as FBDDataClasses.Wire.Wire;
                        tempSourceConnector = tempConnector;
                        tempEndConnector = connector;
                    }
                    // The connector held as end becomes the new source, and the selected wire's
                    // end connector stays its end. For example, a drag from an output that has
                    // wires onto a free output moves the selected wire's start there. Again, the
                    // blocks are copied first.
                    if (endConnector.IsOutPutConnector && selectedEntity != null && selectedEntity.DrawEntity is IWire
                        && tempSourceConnector.ConnectedWireList.Count > 0 && tempEndConnector.ConnectedWireList.Count == 0)
                    {
                        oldBlock = circuitDiagram.GetFunctionBlock(tempSourceConnector.ParentFBAllocationNum).DeepClone();
                        absoleteBlockList.Add(oldBlock);
                        if (circuitDiagram.GetFunctionBlock(tempSourceConnector.ParentFBAllocationNum) != circuitDiagram.GetFunctionBlock(tempEndConnector.ParentFBAllocationNum))
                        {
                            absoleteBlockList.Add(circuitDiagram.GetFunctionBlock(tempEndConnector.ParentFBAllocationNum).DeepClone());
                        }
                        IFBConnector connector = tempEndConnector;
                        IFBConnector tempConnector = (selectedEntity.DrawEntity as FBDDataClasses.Wire.Wire).EndConnector;

                        oldWire = selectedEntity.DrawEntity as FBDDataClasses.Wire.Wire;
                        tempSourceConnector = connector;
                        tempEndConnector = tempConnector;
                    }
                    else if (endConnector.IsOutPutConnector && selectedEntity != null && selectedEntity.DrawEntity is IWire
                        && tempSourceConnector.ConnectedWireList.Count > 0 && tempEndConnector.ConnectedWireList.Count > 0)
                    {
                        // Same swap when the hovered output already has wires of its own.
                        oldBlock = circuitDiagram.GetFunctionBlock(tempSourceConnector.ParentFBAllocationNum).DeepClone();
                        absoleteBlockList.Add(oldBlock);
                        if (circuitDiagram.GetFunctionBlock(tempSourceConnector.ParentFBAllocationNum) != circuitDiagram.GetFunctionBlock(tempEndConnector.ParentFBAllocationNum))
                        {
                            absoleteBlockList.Add(circuitDiagram.GetFunctionBlock(tempEndConnector.ParentFBAllocationNum).DeepClone());
                        }
                        IFBConnector connector = tempEndConnector;
                        IFBConnector tempConnector = (selectedEntity.DrawEntity as FBDDataClasses.Wire.Wire).EndConnector;
                        oldWire = selectedEntity.DrawEntity as FBDDataClasses.Wire.Wire;
                        tempSourceConnector = connector;
                        tempEndConnector = tempConnector;
                    }
                }
                // Must be set before the checks below, which read it to allow a reroute onto a
                // connector already in use.
                isWireChanged = oldWire != null;
                //Check the source and end connectors
                if (!CanFunctionBlockConnect(tempSourceConnector, tempEndConnector))
                {
                    return false;
                }

                // Refused when the diagram reports that the new wire would create recursion
                // between the two blocks.
                if (circuitDiagram.IsWireRecursionCreated(circuitDiagram.GetFunctionBlock(tempSourceConnector.ParentFBAllocationNum), circuitDiagram.GetFunctionBlock(tempEndConnector.ParentFBAllocationNum)))
                {
                    return false;
                }
                //Update the existing connector wire
                if (oldWire != null)
                {
                    // The old wire is removed before its replacement is added, so the diagram
                    // never holds both.
                    circuitDiagram.DeleteSelectedEntity(oldWire);
                }

                if (oldWire != null)
                {
                    List<IFBEntity> absoleteBlockCopyList = new List<IFBEntity>();

                    IWire wireEntityNew = new FBDDataClasses.Wire.Wire(tempSourceConnector, tempEndConnector);
                    circuitDiagram.AddEntity(wireEntityNew, EnumEntityAddAction.none);

                    CreateDrawingViews();
                    OnDiagramRefresh(this, null);
                    // Once the replacement is in place, each block copied earlier is looked up
                    // again by allocation number and copied in its new state. The undo entry holds
                    // the before and after copies.
                    foreach (IFBEntity absoluteBlock in absoleteBlockList)
                    {
                        IFBEntity tempNewBlock = circuitDiagram.GetFunctionBlock((absoluteBlock as IFunctionBlock).OperandStructure.AllocationNumber);
                        absoleteBlockCopyList.Add(tempNewBlock.DeepClone());
                    }

                    IActionData circuitEntity = new ActionData(absoleteBlockList, absoleteBlockCopyList);

                    circuitDiagram.AddItemForUndoRedoAction(FBDUndoRedoActionType.WireEntityConnect, circuitEntity);
                }
                else
                {
                    // A plain new wire is added only when no wire is selected or the selected
                    // wire's end rectangle is not hovered. Otherwise nothing is added and the
                    // method still returns true.
                    if (selectedEntity == null || !(selectedEntity.DrawEntity is IWire && selectedEntity.IsWireEndRectConnectorHovered))
                    {
                        //Add Undo/ Redo message
                        IWire newEntity = new FBDDataClasses.Wire.Wire(tempSourceConnector, tempEndConnector);
                        circuitDiagram.AddEntity(newEntity, EnumEntityAddAction.none);

                        circuitDiagram.AddItemForUndoRedoAction(FBDUndoRedoActionType.FBEntityAdd, newEntity);
                    }
                }
                ClearHoveredSelection();
                CreateDrawingViews();
                OnDiagramRefresh(this, null);
                return true;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Source + ": " + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Returns true only when exactly one qualifying block is selected. A qualifying block is a
        /// selected Input, Output, AnalogInput, shift register terminal or special internal relay
        /// input terminal, or a selected internal relay whose first input has no wire. Example: one
        /// selected Input plus one selected unwired internal relay counts 2 and gives false;
        /// nothing qualifying also gives false.
        /// </summary>
        public bool GetNumberSelectedElementsInCircuitDiagram()
        {
            int nselectedElements = 0;
            foreach (IFBEntityView selectedElement in elementViewList)
            {
                if (((selectedElement.AsFunctionBlock) is Input) ||
                ((selectedElement.AsFunctionBlock) is Output) ||
                ((selectedElement.AsFunctionBlock) is AnalogInput) ||
                ((selectedElement.AsFunctionBlock) is FBShiftRegisterTerminal) ||
                    ((selectedElement.AsFunctionBlock) is FBSpecialInternalRelayInputTerminal))
                {
                    if (selectedElement.IsSelected == true)
                        ++nselectedElements;
                }

                if (((selectedElement.AsFunctionBlock) is FBInternalRelay))
                {
                    if (selectedElement.IsSelected == true && (selectedElement.AsFunctionBlock).InputConnectors[0].ConnectedWireList.Count == 0)
                        ++nselectedElements;
                }
            }
            if (nselectedElements > 1 || nselectedElements == 0)
                return false;
            return true;
        }

        #endregion

        #endregion ICircuitDiagramView Members

        #region ICircuitDiagramView Properties

        public bool IsModified
        {
            get
            {
                return isFBDprojectModified;
            }
            set
            {
                isFBDprojectModified = value;
            }
        }

        public int DiagramID
        {
            set
            {
                diagramID = value;
            }
            get
            {
                return diagramID;
            }
        }

        public ICircuitDiagram CircuitDiagram
        {
            get
            {
                return circuitDiagram;
            }
        }

        public Point CurrentMousePointer
        {
            set
            {
                currentMousePointer = value;
            }
            get
            {
                return currentMousePointer;
            }
        }

        public Point MousePointerAtTheTimeOfCopyOperation
        {
            get
            {
                return mousepointerAtTheTimeOfCopy;
            }
            set
            {
                mousepointerAtTheTimeOfCopy = value;
            }
        }

        /// <summary>
        /// Read on simulation-mode clicks; while it is false, clicking a bit block only selects it.
        /// </summary>
        public bool CanFBStateChanged
        {
            set
            {
                stateChanged = value;
            }
            get
            {
                return stateChanged;
            }
        }
        /// <summary>
        /// Replacing the instance changes which selected list the selection, deletion and alignment
        /// methods work on.
        /// </summary>
        public ITextObjectView TextObjectViewInstance
        {
            set
            {
                txtObjectView = value;
            }
            get
            {
                return txtObjectView;
            }
        }

        public bool IsTextObjectCursor
        {
            get
            {
                return isTextObjectCursor;
            }
            set
            {
                isTextObjectCursor = value;
            }
        }

        /// <summary>
        /// Reads each text object's IsTextSelected flag in the diagram, not the text view's
        /// selected list. It therefore reflects objects that the alignment code has already
        /// unselected.
        /// </summary>
        public List<ITextObject> CopySelectionForTextObject()
        {
            List<ITextObject> selectedList = new List<ITextObject>();
            foreach (ITextObject diagramTextObject in this.circuitDiagram.TextObjectElements)
            {
                if (diagramTextObject.IsTextSelected)
                {
                    selectedList.Add(diagramTextObject);
                }
            }
            return selectedList;
        }

        
        /// <summary>
        /// Draws the given views onto the print graphics. Selected wires are moved last in the
        /// caller's list, and the global zoom factor is forced to 1 while drawing and put back
        /// afterwards. Wire junctions are then marked. Each view's selection is cleared before it
        /// is drawn and stays cleared after printing.
        /// </summary>
        public void DrawPrintPage(List<IFBEntityView> listOfDrawingViews)
        {
            List<IFBEntityView> selectedWire = listOfDrawingViews.Where(e => e.IsWire && e.IsSelected).ToList();
            //Selected wires are drawn last so that they appear on top
            if (selectedWire.Count > 0)
            {
                listOfDrawingViews.RemoveAll(e => e.IsWire && e.IsSelected);
                listOfDrawingViews.AddRange(selectedWire);
            }
            // Saved before being forced to 1, and restored after the drawing loop but before the
            // junction marks are drawn.
            float zoomFactorForPrint = WindLDROptionsData.LadderPreferences.ZoomFactor;
            WindLDROptionsData.LadderPreferences.ZoomFactor = 1;

            foreach (IFBEntityView view in listOfDrawingViews)
            {
                // Drawn with an empty client rectangle and the mouse at (0, 0).
                view.IsSelected = false;
                ((DrawingView)view).Draw(FBDGraphicsSettings.Settings, new Rectangle(), new Point(0, 0));
            }
            WindLDROptionsData.LadderPreferences.ZoomFactor = zoomFactorForPrint;
            #region PlotIntersectionPointOnWire
            List<IFBEntityView> tempelementViewList = listOfDrawingViews.Where(s => s.IsWire == true && s.IsWireTransparent == false).ToList();
            IEnumerable<IEnumerable<IFBEntityView>> wiredata = GroupFBWireList(tempelementViewList);
            PlotIntersectionPointOnWire(tempelementViewList, wiredata);
            #endregion
        }

        /// <summary>
        /// Draws each text object in black inside its rectangle with near alignment on both axes. A
        /// new font is built for each one from the settings font's family, size and unit.
        /// </summary>
        public void DrawTextObjectPrintPage(List<ITextObject> listOfDrawingViews)
        {
            foreach (ITextObject textObject in listOfDrawingViews)
            {
                Font font = FBDGraphicsSettings.Settings.FBDFont;
                StringFormat format = FBDGraphicsSettings.Settings.GetStringFormat();

                font = new Font(font.FontFamily, font.Size, font.Unit);
                // These flags are set on the object returned by GetStringFormat, once for each
                // text object, before it is drawn.
                format.FormatFlags = StringFormatFlags.FitBlackBox;
                format.Alignment = StringAlignment.Near;
                format.LineAlignment = StringAlignment.Near;

                FBDGraphicsSettings.Settings.Graphics.DrawString(textObject.Text, font, Brushes.Black, textObject.TextObjectRect, format);
            }
        }

        /// <summary>
        /// A wire counts as inside when its path is contained in area, and a block when its
        /// rectangle is. For printing, terminal blocks use FunctionBlockHeight as their height
        /// instead of the rectangle's own height.
        /// </summary>
        private bool IsFBEntityInsideSpecifiedArea(IFBEntityView entityView, Rectangle area, bool isForPrint)
        {
            bool isContained = false;
            if (entityView.IsWire)
            {
                WireView wireView = (WireView)entityView;
                if (GlobalFunctions.IsWireContained(area, wireView.GetWirePath))
                {
                    isContained = true;
                }
            }
            else
            {
                Rectangle entityViewArea = entityView.AsFunctionBlock.BlockRectangle;
                if (isForPrint && circuitDiagram.FunctionBlockEntityIsTerminal(entityView.AsFunctionBlock))
                {
                    entityViewArea = new Rectangle(entityViewArea.X, entityViewArea.Y, entityViewArea.Width, entityView.AsFunctionBlock.FunctionBlockHeight);
                }
                if (GlobalFunctions.IsFunctionBlockContained(area, entityViewArea))
                {
                    isContained = true;
                }
            }
            return isContained;
        }

        /// <summary>
        /// Views to print on one page, in list order; terminal blocks are tested with their print
        /// height.
        /// </summary>
        public List<IFBEntityView> GetDrawingViewBetweenPrintArea(Rectangle pagePrintArea)
        {
            List<IFBEntityView> listOfFBEntityView = new List<IFBEntityView>();
            foreach (IFBEntityView item in elementViewList)
            {
                if (IsFBEntityInsideSpecifiedArea(item, pagePrintArea, true))
                {
                    listOfFBEntityView.Add(item);
                }
            }
            return listOfFBEntityView;
        }

        //Text objects inside the print area
        public List<ITextObject> GetDrawingViewBetweenPrintAreaForTextObject(Rectangle pagePrintArea)
        {
            // Text objects whose rectangle lies inside the page area, tested with the same
            // containment helper used for blocks.
            List<ITextObject> listOfFBEntityView = new List<ITextObject>();
            foreach (ITextObject item in this.circuitDiagram.TextObjectElements)
            {
                if (GlobalFunctions.IsFunctionBlockContained(pagePrintArea, item.TextObjectRect))
                {
                    listOfFBEntityView.Add(item);
                }
            }
            return listOfFBEntityView;
        }

        /// <summary>
        /// Collects the blocks whose values need monitoring for a screen area. These are the blocks
        /// inside the area, except PLUG and SOCKET blocks and those without valid simulation
        /// parameters. The source block of each visible wire is added too, even when that block is
        /// off screen. Each block appears once.
        /// </summary>
        public List<IFunctionBlock> GetMonitoringFBsBetweenScreenArea(Rectangle screenArea)
        {
            List<IFunctionBlock> listOfFunctionBlocks = new List<IFunctionBlock>();
            foreach (IFBEntityView item in elementViewList)
            {
                if (IsFBEntityInsideSpecifiedArea(item, screenArea, false))
                {

                    if (item.IsFunctionBlock)
                    {
                        if (item.AsFunctionBlock.FunctionBlockType != FBType.PLUG && item.AsFunctionBlock.FunctionBlockType != FBType.SOCKET && !listOfFunctionBlocks.Contains(item.AsFunctionBlock) && item.AsFunctionBlock.IsValidParameterInSimulation)
                        {
                            listOfFunctionBlocks.Add(item.AsFunctionBlock);
                        }

                    }
                    else if (item.IsWire)
                    {
                        IFunctionBlock sourceFunctionBlock = circuitDiagram.GetFunctionBlockForDeviceAddress(item.AsWire.SourceConnector.ParentFBAllocationNum);
                        // A wire that starts at a plug or socket is traced to that block's
                        // SourceFB, so the block feeding the pair is monitored instead.
                        if (sourceFunctionBlock.FunctionBlockType == FBType.PLUG || sourceFunctionBlock.FunctionBlockType == FBType.SOCKET)
                        {
                            sourceFunctionBlock = ((PlugSocketEntity)circuitDiagram.GetFunctionBlockForDeviceAddress(item.AsWire.SourceConnector.ParentFBAllocationNum)).SourceFB;
                        }
                        if (sourceFunctionBlock != null && !listOfFunctionBlocks.Contains(sourceFunctionBlock) && sourceFunctionBlock.IsValidParameterInSimulation)
                        {
                            listOfFunctionBlocks.Add(sourceFunctionBlock);
                        }
                    }

                }
            }
            return listOfFunctionBlocks;
        }
        #endregion ICircuitDiagramView Properties

        #region Private Methods

        /// <summary>
        /// Decides whether a wire may run from sourceConnect to endConnector; the first rule that
        /// fails returns false. The rules are checked in this order: same block (equal number and
        /// type), two inputs, two outputs, the type rules in IsFunctionBlocksConnectionSuported,
        /// then the analog input rules. For other sources, an end connector that is already wired
        /// is refused unless a wire is being rerouted.
        /// </summary>
        private bool CanFunctionBlockConnect(IFBConnector sourceConnect, IFBConnector endConnector)
        {
            bool isConnectingFunctionBlock = true;
            IFunctionBlock sourceEntity = circuitDiagram.GetFunctionBlockForDeviceAddress(sourceConnect.ParentFBAllocationNum);
            IFunctionBlock destinationEntity = circuitDiagram.GetFunctionBlockForDeviceAddress(endConnector.ParentFBAllocationNum);
            if (sourceEntity.BlockNumber == destinationEntity.BlockNumber)
            {
                if (sourceEntity.FunctionBlockType.Equals(destinationEntity.FunctionBlockType))
                {
                    isConnectingFunctionBlock = false;
                    return isConnectingFunctionBlock;
                }
            }
            if (sourceConnect.IsInputConnector && endConnector.IsInputConnector)
            {
                isConnectingFunctionBlock = false;
                return isConnectingFunctionBlock;
            }
            else if (sourceConnect.IsOutPutConnector && endConnector.IsOutPutConnector)
            {
                isConnectingFunctionBlock = false;
                return isConnectingFunctionBlock;
            }
            else if (!IsFunctionBlocksConnectionSuported(sourceConnect, endConnector))
            {
                isConnectingFunctionBlock = false;
                return isConnectingFunctionBlock;
            }
            else if (sourceEntity is AnalogInput)
            {
                // An analog input may feed only an InternalRelay, set output or reset output
                // block, on a connector above 0, and only when that block's data type is SINT or
                // none. An end connector that is already wired is refused here too unless a wire
                // is being rerouted.
                if (endConnector.IsConnectedToBlock && !isWireChanged)
                {
                    isConnectingFunctionBlock = false;
                    return isConnectingFunctionBlock;
                }
                if (destinationEntity.FunctionBlockType != FBType.InternalRelay && destinationEntity.FunctionBlockType != FBType.FBSetOutput && destinationEntity.FunctionBlockType != FBType.FBResetOutput)
                {
                    isConnectingFunctionBlock = false;
                    return isConnectingFunctionBlock;
                }
                else if (endConnector.ConnectorNumber > 0 && destinationEntity.DataType != EnumDataTypes.SINT && destinationEntity.DataType != EnumDataTypes.NoDataType)
                {
                    isConnectingFunctionBlock = false;
                    return isConnectingFunctionBlock;
                }
                else if (endConnector.ConnectorNumber == 0)
                {
                    isConnectingFunctionBlock = false;
                    return isConnectingFunctionBlock;
                }
            }
            else if (endConnector.IsConnectedToBlock && !isWireChanged)
            {
                isConnectingFunctionBlock = false;
                return isConnectingFunctionBlock;
            }

            return isConnectingFunctionBlock;
        }

        /// <summary>
        /// Applies IsConnectorAllowedForFB first. Destinations other than InternalRelay, set output
        /// and reset output pass, and so does connector 0 of those three. Their other connectors
        /// accept only an ANALOGINPUT source, and only when the destination's data type is SINT or
        /// none and, unless rerouting, the operand on that connector has no allocation number yet.
        /// Example: an Input wired to connector 1 of an InternalRelay is refused, while connector 0
        /// is accepted.
        /// </summary>
        private bool IsFunctionBlocksConnectionSuported(IFBConnector outputConnector, IFBConnector inputConnector)
        {
            IFunctionBlock tempSourceEntity = circuitDiagram.GetFunctionBlockForDeviceAddress(outputConnector.ParentFBAllocationNum);
            IFunctionBlock tempDestEntity = circuitDiagram.GetFunctionBlockForDeviceAddress(inputConnector.ParentFBAllocationNum);
            bool isconnectionAvailable = IsConnectorAllowedForFB(outputConnector, inputConnector);
            if (!isconnectionAvailable)
            {
                return isconnectionAvailable;
            }
            if (tempDestEntity.FunctionBlockType != FBType.InternalRelay && tempDestEntity.FunctionBlockType != FBType.FBSetOutput && tempDestEntity.FunctionBlockType != FBType.FBResetOutput)
            {
                return true;
            }
            if (inputConnector.ConnectorNumber == 0)
            {
                return true;
            }
            bool isDataTypeValid = false;
            if (tempSourceEntity.FunctionBlockType == FBType.ANALOGINPUT)
            {
                if (tempDestEntity.FunctionBlockType == FBType.InternalRelay || tempDestEntity.FunctionBlockType == FBType.FBSetOutput || tempDestEntity.FunctionBlockType == FBType.FBResetOutput)
                {
                    if (tempDestEntity.DataType != EnumDataTypes.SINT && tempDestEntity.DataType != EnumDataTypes.NoDataType
                              || inputConnector.ConnectorNumber == 0)
                    {
                        isDataTypeValid = false;
                    }
                    else
                    {
                        if (tempDestEntity.GetOperandStruct(inputConnector.ConnectorNumber).AllocationNumber != string.Empty && !isWireChanged)
                        {
                            return false;
                        }
                        isDataTypeValid = true;
                    }
                }
                else
                {
                    isDataTypeValid = true;
                }
            }
            else
            {
                isDataTypeValid = false;
            }
            return isDataTypeValid;
        }

        /// <summary>
        /// Adds rules for the listed destination types. INPUT, one-shot input and SFRT sources are
        /// always allowed. Other sources need operand symbol "B" on connector 1 and, for the first
        /// two types, "I" or "M" on connector 2. Every other destination is allowed.
        /// </summary>
        private bool IsConnectorAllowedForFB(IFBConnector outputConnector, IFBConnector inputConnector)
        {
            IFunctionBlock tempSourceEntity = circuitDiagram.GetFunctionBlockForDeviceAddress(outputConnector.ParentFBAllocationNum);
            IFunctionBlock tempDestEntity = circuitDiagram.GetFunctionBlockForDeviceAddress(inputConnector.ParentFBAllocationNum);

            bool isDataTypeValid = true;
            switch (tempDestEntity.FunctionBlockType)
            {
                case FBType.FBAddressOffsetBlock:
                case FBType.FBActuatorBlinkBlock:
                    if (tempSourceEntity.FunctionBlockType == FBType.INPUT || tempSourceEntity.FunctionBlockType == FBType.FBOneShotInput || tempSourceEntity.FunctionBlockType == FBType.SFRT)
                    {
                        return true;
                    }
                    if (inputConnector.ConnectorNumber == 1 && tempSourceEntity.OperandSymBol != "B")
                    {
                        return false;
                    }
                    else if (inputConnector.ConnectorNumber == 2 && (tempSourceEntity.OperandSymBol != "I" && tempSourceEntity.OperandSymBol != "M"))
                    {
                        return false;
                    }
                    break;
                case FBType.FBMessageDisplayBlock:
                case FBType.FBScrollMessageBlock:
                case FBType.FBFlashMessageBlock:
                case FBType.FBSensorBlinkBlock:
                case FBType.FBMotionPulseBlock:
                    if (tempSourceEntity.FunctionBlockType == FBType.INPUT || tempSourceEntity.FunctionBlockType == FBType.FBOneShotInput || tempSourceEntity.FunctionBlockType == FBType.SFRT)
                    {
                        return true;
                    }
                    if (inputConnector.ConnectorNumber == 1 && tempSourceEntity.OperandSymBol != "B")
                    {
                        return false;
                    }
                    break;
                default:
                    break;
            }
            return isDataTypeValid;
        }

        /// <summary>
        /// Forwards to the first selected view, which has to exist and be a DrawingView.
        /// </summary>
        public void IsMousePointOnEndBlueRectangle(Point currentPosition)
        {
            (GetSelectedCircuitElement() as DrawingView).IsMousePointOnEndBlueRectangle(currentPosition);
        }


        #endregion

        /// <summary>
        /// Walks downstream from the destination block's first output connector. Returns true when
        /// the destination, or any block reached after it, has the source block's type and the
        /// number sourceBlockNumber. Returns false at once when the source is an OUTPUT or one-shot
        /// input, or when a block's first output has no wire. Each connected branch is followed
        /// recursively, and the walk returns on the first branch that finds a match.
        /// </summary>
        private bool IswireRecursionCreated(IFBConnector outputConnector, IFBConnector inputConnector, int sourceBlockNumber)
        {
            IFunctionBlock tempSourceEntity = circuitDiagram.GetFunctionBlockForDeviceAddress(outputConnector.ParentFBAllocationNum);
            IFunctionBlock tempDestEntity = circuitDiagram.GetFunctionBlockForDeviceAddress(inputConnector.ParentFBAllocationNum);
            IFBConnector newOutputConnector = tempDestEntity.OutputConnectors[0];
            if (tempSourceEntity.FunctionBlockType == FBType.OUTPUT || tempSourceEntity.FunctionBlockType == FBType.FBOneShotInput)
            {
                return false;
            }

            if (circuitDiagram.GetFunctionBlockForDeviceAddress(newOutputConnector.ParentFBAllocationNum).FunctionBlockType == tempSourceEntity.FunctionBlockType &&
                circuitDiagram.GetFunctionBlockForDeviceAddress(newOutputConnector.ParentFBAllocationNum).BlockNumber == sourceBlockNumber)
            {
                return true;
            }
            else
            {
                if (newOutputConnector.IsConnectedToBlock)
                {
                    List<KeyValuePair<IFunctionBlock, IFBConnector>> listtest = tempDestEntity.GetListOfFunctionBlockConnectedToOutputConnector(tempDestEntity.OutputConnectors[0], circuitDiagram);
                    foreach (KeyValuePair<IFunctionBlock, IFBConnector> item in listtest)
                    {
                        bool bisrecreated = IswireRecursionCreated(newOutputConnector, item.Value, sourceBlockNumber);
                        if (bisrecreated == true)
                        {
                            return bisrecreated;
                        }
                    }
                }
                else
                {
                    return false;
                }
            }
            return false;
        }
    }
}
