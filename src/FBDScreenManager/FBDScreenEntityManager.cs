/*
 * Keeps the circuit-diagram views of the FBD editor in a list keyed by diagram ID and routes
 * editing commands to the matching view: adding blocks, deleting, aligning, cut/copy/paste,
 * undo/redo and modified flags. Copy deep-clones the selected blocks, wires and text objects into
 * a clipboard object and shifts them so the group's top-left corner sits at the origin. Paste
 * clones that data again, positions it from the mouse pointer or from the current selection,
 * rewrites connection references to the new allocation numbers, and rebuilds plug/socket pairs
 * between pasted blocks. It then records one undo entry and selects what was pasted.
 * CreateMainCircuitDiagramView must run before the other methods, because every lookup returns
 * null until a view is registered.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using WindLDR.CommonInterfaces.TagManager;
using FBCommonInterfaces;
using FBCommonInterfaces.EventClasses;
using FBD.CommonEnumerations;
using FBDDataClasses;
using WindLDR.Globals.ResourceManagement;
using System.ComponentModel;
using WindLDR.Globals.Enums;
using System.Linq;
using FBDDataClasses.ClipBoard;
using FBDConfigurationManagement;
using System.Windows.Forms;
using FBDDataClasses.BasicDrawing.FunctionalBlocks.BasicBlocks;
using FBDDataClasses.Wire;
using FBDDataClasses.TextObject;
using WindLDR.Globals;
using FBDDataClasses.UndoRedo.UndoRedoCommand;
using WindLDR.Globals.WindLDROptions;
using WindLDR.Globals.Structures;

using Globals.FBD;

namespace FBDScreenManager
{
    /// <summary>
    /// Each public method looks up its view by ID, and most of them do nothing, or return null or
    /// false, when no view has that ID. The cut, copy and paste paths instead expect the view to
    /// exist and dereference it directly.
    /// </summary>
    public class FBDScreenEntityManager : IFBDScreenManager
    {
        /// <summary>
        /// Supplies a symbol table per diagram ID for view creation and for registering pasted
        /// allocation numbers. Only the second constructor sets it, so after the parameterless
        /// constructor those paths have no provider to call.
        /// </summary>
        private ITagProvider tagManager;

        /// <summary>
        /// Registered views. Within this class only CreateMainCircuitDiagramView adds to the list,
        /// and it clears it first, so the list holds at most one view; DeleteAllViews empties it.
        /// </summary>
        List<ICircuitDiagramView> diagramViews = new List<ICircuitDiagramView>();

        /// <summary>
        /// Leaves tagManager unset, so CreateMainCircuitDiagramView and PasteSelection cannot reach
        /// a symbol table on an instance built this way.
        /// </summary>
        public FBDScreenEntityManager() { }


        public FBDScreenEntityManager(ITagProvider tagManager)
        {
            this.tagManager = tagManager;
        }

        #region IFBDScreenManager Members

        /// <summary>
        /// Replaces any registered view with a single new one for diagramID and returns it. Both
        /// the diagram and the view are bound to the symbol table the tag provider gives for that
        /// ID.
        /// </summary>
        public ICircuitDiagramView CreateMainCircuitDiagramView(int diagramID, ICircuitDiagram diagram)
        {
            // Clearing first means the new view becomes the only one, so IDs of earlier views stop
            // resolving.
            diagramViews.Clear();
            ISymbolTable symboltable = tagManager.GetSymbolTable(diagramID);
            // A null diagram yields a new empty CircuitDiagram on the same symbol table, so
            // callers can start a blank program by passing null.
            if (diagram == null)
            {
                diagram = new CircuitDiagram(symboltable);
            }
            ICircuitDiagramView view = new CircuitDiagramView(diagram, symboltable);
            // GetDiagramView matches on this ID. The undo, redo, align and main-diagram methods
            // look up ID -1, so they find this view only when it was created with -1.
            view.DiagramID = diagramID;
            diagramViews.Add(view);
            return view;
        }

        #region method for AddingFunctionBlock
        /// <summary>
        /// Forwards the block description and drop point to the view. An unknown diagramID is
        /// ignored silently.
        /// </summary>
        public void AddDrawEntity(int diagramID, IFunctionBlockInfo fbInfo, Point location)
        {
            ICircuitDiagramView diagramView = GetDiagramView(diagramID);
            if (diagramView != null)
            {
                diagramView.AddDrawEntity(fbInfo, location);
            }
        }
        #endregion

        #region GetDiagramView
        /// <summary>
        /// Linear scan that returns the first view whose DiagramID matches, or null when none does;
        /// if two views had the same ID, the later one could not be reached.
        /// </summary>
        private ICircuitDiagramView GetDiagramView(int diagramID)
        {
            foreach (ICircuitDiagramView view in diagramViews)
            {
                if (view.DiagramID == diagramID)
                {
                    return view;
                }
            }
            return null;
        }
        #endregion

        #region DeleteSelction"
        /// <summary>
        /// Deletes the selection in the view, then re-applies the diagram's stored selection area
        /// with the Corner criterion so the selection area follows what remains. An unknown ID does
        /// nothing.
        /// </summary>
        public void DeleteSelection(int diagramID)
        {
            ICircuitDiagramView diagramView = GetDiagramView(diagramID);
            if (diagramView != null)
            {
                diagramView.DeleteSelection();
                /*move selection area changes (right / left / whole) after deleting a function block*/
                diagramView.ChangeSelectionArea(diagramView.CircuitDiagram.SelectionArea, EnumEntitySelectionCriteria.Corner);
            }
        }
        #endregion

        #region AllignSelectedFunctionBlock
        /// <summary>
        /// The view is always fetched with ID -1, whatever diagramID is; diagramID and the menu
        /// option are only passed through to AllignSelectedEntity.
        /// </summary>
        public void AllignSelectedFunctionBlock(int diagramID, int menuButtonOption)
        {
            ICircuitDiagramView diagramView = GetDiagramView(-1);//Restricted to only Main View
            if (diagramView != null)
            {
                diagramView.AllignSelectedEntity(diagramID, menuButtonOption);
            }
        }
        #endregion

        #region GetSelectedCircuitElement
        /// <summary>
        /// Returns what the view reports as its selected element, or null when the view is unknown
        /// or nothing is selected.
        /// </summary>
        public IFBEntityView GetSelectedCircuitElement(int diagramID)
        {
            ICircuitDiagramView diagramView = GetDiagramView(diagramID);
            if (diagramView != null)
            {
                return diagramView.GetSelectedCircuitElement();
            }
            return null;
        }
        #endregion

        #region GetMainCircuitDaigram
        /// <summary>
        /// Reads the diagram of the view registered under -1; null when no such view exists.
        /// </summary>
        public ICircuitDiagram GetMainCircuitDaigram()
        {
            ICircuitDiagramView diagramView = GetDiagramView(-1);
            if (diagramView != null)
            {
                return diagramView.CircuitDiagram;
            }
            return null;
        }
        #endregion

        #region GetSelectedView
        public ICircuitDiagramView GetSelectedView(int diagramID)
        {
            return GetDiagramView(diagramID);
        }
        #endregion

        #region GetSelectedFunctionBlock
        /// <summary>
        /// Same lookup as GetSelectedCircuitElement, narrowed to the element's function-block form.
        /// Null on an unknown view or an empty selection.
        /// </summary>
        public IFunctionBlock GetSelectedFunctionBlock(int diagramID)
        {
            ICircuitDiagramView view = GetDiagramView(diagramID);
            if (view != null)
            {
                IFBEntityView element = view.GetSelectedCircuitElement();
                if (element != null)
                    return element.AsFunctionBlock;
                return null;
            }
            return null;
        }
        #endregion

        #region DeleteAllViews
        /// <summary>
        /// This method clears all the diagram views.
        /// </summary>
        public void DeleteAllViews()
        {
            // After this call every lookup returns null until CreateMainCircuitDiagramView
            // registers a view again.
            diagramViews.Clear();
        }
        #endregion

        #region GetModifiedFlag
        /// <summary>
        /// False both when the view is unmodified and when no view has the ID, so callers cannot
        /// tell the two apart.
        /// </summary>
        public bool GetModifiedFlag(int diagramID)
        {
            ICircuitDiagramView view = GetDiagramView(diagramID);
            return ((view != null) && (view.IsModified));
        }
        #endregion

        #region IsProjectModified
        /// <summary>
        /// True as soon as any registered view is modified; with no views it returns false.
        /// </summary>
        public bool IsProjectModified()
        {
            foreach (ICircuitDiagramView view in diagramViews)
            {
                if (view.IsModified)
                    return true;
            }
            return false;
        }
        #endregion

        #region SetModifiedFlag
        /// <summary>
        /// Sets the flag on the matching view only; an unknown ID is ignored.
        /// </summary>
        public void SetModifiedFlag(int diagramID, bool isModified)
        {
            ICircuitDiagramView view = GetDiagramView(diagramID);
            if (view != null)
            {
                view.IsModified = isModified;
            }
        }
        #endregion

        #region SetModifiedFlagForAllPrograms
        /// <summary>
        /// Set the modified flag to all programs.
        /// Use case : - When the option for "Frame location and size" is changed in WindLDR>Options>General tab >Standard FBD/LD preferences,
        /// then the "Modified" flag for all programs also should modified to "Yes".
        /// </summary>
        /// <param name="isModified"></param>
        public void SetModifiedFlagForAllPrograms(bool isModified)
        {
            // Null entries are skipped, although this class never adds null views itself.
            foreach (ICircuitDiagramView view in diagramViews)
            {
                if (view != null)
                {
                    view.IsModified = isModified;
                }
            }
        }
        #endregion

        public FBDScreenEntityManager fbdScreenManager { get; set; }

        #region PerformCutCopyPaste
        /// <summary>
        /// Dispatches the menu option to cut, copy or paste; any other option value does nothing.
        /// Cut and copy read the selection of the view with diagramID and expect it to be
        /// registered.
        /// </summary>
        public void PerformCutCopyPaste(int diagramID, int menuButtonOption)
        {
            ICircuitDiagramView view = GetDiagramView(diagramID);

            try
            {
                switch (menuButtonOption)
                {

                    // Cut copies before deleting, so the clipboard already holds the content when
                    // the selection is removed. When IsProceedWithCopyOperation refuses, nothing
                    // is copied or deleted.
                    case 9006://Cut
                        if (IsProceedWithCopyOperation(diagramID))
                        {

                            #region MyRegion
                            // Deletion happens only if CopySelection reported that something
                            // reached the clipboard, so an empty copy never removes anything.
                            if (CopySelection(diagramID, true))
                            {
                                // Before deleting, this pass narrows the selection: plugs and
                                // sockets stay selected only with their full group, and wires are
                                // always deselected.
                                foreach (IFBEntityView fbEntityView in view.GetSelectedElements())
                                {
                                   

                                    if (fbEntityView.IsFunctionBlock)
                                    {

                                        // A plug or socket is deleted only when its partner and
                                        // its source and destination blocks are all among the
                                        // selected elements and still selected. Otherwise it is
                                        // deselected, so one end of a pair is never cut alone.
                                        if (fbEntityView.AsFunctionBlock.FunctionBlockType == FBType.PLUG || fbEntityView.AsFunctionBlock.FunctionBlockType == FBType.SOCKET)
                                        {
                                            string partnerAllocNumber = ((PlugSocketEntity)fbEntityView.AsFunctionBlock).PartnerFB.OperandStructure.AllocationNumber;
                                            string sourceAllocNumber = ((PlugSocketEntity)fbEntityView.AsFunctionBlock).SourceFB.OperandStructure.AllocationNumber;
                                            string destAllocNumber = ((PlugSocketEntity)fbEntityView.AsFunctionBlock).DestinationFB.OperandStructure.AllocationNumber;

                                            // The related blocks are matched by allocation number
                                            // against the selected elements, not by reference. A
                                            // Find that matches nothing returns null, which sends
                                            // control to the else branch.
                                            IFBEntityView selectedPartnerFB = view.GetSelectedElements().Find(s => s.IsFunctionBlock && s.AsFunctionBlock.OperandStructure.AllocationNumber == partnerAllocNumber);
                                            IFBEntityView selectedSourceFB = view.GetSelectedElements().Find(s => s.IsFunctionBlock && s.AsFunctionBlock.OperandStructure.AllocationNumber == sourceAllocNumber);
                                            IFBEntityView selectedDestinationFB = view.GetSelectedElements().Find(s => s.IsFunctionBlock && s.AsFunctionBlock.OperandStructure.AllocationNumber == destAllocNumber);

                                            if (selectedPartnerFB != null && selectedSourceFB != null && selectedDestinationFB != null)//Null checks prevent a crash
                                            {//Since the PartnerFB is not always selected during select all
                                                //// If any one is not selected, wont perform cut copy paste
                                                if (!selectedPartnerFB.IsSelected || !selectedSourceFB.IsSelected || !selectedDestinationFB.IsSelected)
                                                    fbEntityView.IsSelected = false;
                                            }
                                            else
                                            {
                                                // One of the three related blocks is not in the
                                                // selection, so this plug or socket stays in the
                                                // diagram.
                                                fbEntityView.IsSelected = false;
                                            }
                                        }

                                    }


                                    // Wires are deselected, so DeleteSelection does not remove
                                    // them directly.
                                    if (fbEntityView.IsWire)
                                    {
                                        fbEntityView.IsSelected = false;
                                    }

                                }

                                // Removes whatever is still selected after the filtering above.
                                view.DeleteSelection();

                            }




                            break;
                            #endregion
                        }
                        break;


                    // Copy uses the same gate as cut. The true argument is passed as
                    // CopySelection's updatePivotPoint, which its body does not read.
                    case 9007://Copy
                        if (IsProceedWithCopyOperation(diagramID))
                        {
                            CopySelection(diagramID, true);
                        }
                        break;
                    // Paste runs without a selection check. PasteSelection itself returns false on
                    // an empty or unreadable clipboard, and that result is dropped here.
                    case 9008://Paste
                        PasteSelection(diagramID);
                        break;

                }

            }
            catch (Exception exception)
            {
                throw exception;
            }
        }
        /// <summary>
        /// to check no text object , functionblock (exclude ghost and cutomblock ) and wires should be copied, otherwise do not proceed
        /// </summary>
        /// <param name="diagramID"></param>
        /// <returns></returns>
        ///
        private bool IsProceedWithCopyOperation(int diagramID)
        {
            // True when at least one selected element is neither a plug, a socket nor a wire, or
            // when any text object is selected. The view for diagramID must exist.
            ICircuitDiagramView view = GetDiagramView(diagramID);
            bool toProceedCopy = false;

            foreach (IFBEntityView fbEntityView in view.GetSelectedElements())
            {
                // Plugs, sockets and wires alone never enable a copy. For example, a selection
                // holding only wires gives false unless a text object is also selected.
                if ((!(fbEntityView.AsFunctionBlock is Plug) && !(fbEntityView.AsFunctionBlock is Socket) && !(fbEntityView.IsWire)))
                {
                    toProceedCopy = true;
                    break;
                }
            }

            // Text selection is read from the diagram's text objects, not from the view's selected
            // elements, so selected text alone is enough to proceed.
            foreach (ITextObject txtobj in view.CircuitDiagram.TextObjectElements)
            {
                if (txtobj.IsTextSelected)
                {
                    toProceedCopy = true;
                    break;
                }
            }

            return toProceedCopy;
        }
        #endregion

        /// <summary>
        /// To create deep clone fbentities while performing clipboard operations
        /// </summary>

        private List<IFBEntity> DeepCloneFBEntities(List<IFBEntity> entities)
        {
            // Two passes build the result: first every function block is cloned and each original
            // connector is mapped to its clone, then each wire is rebuilt between the mapped
            // connectors. Entities that are neither blocks nor wires are dropped.
            List<IFBEntity> tempWireandFBList = new List<IFBEntity>();
            // Maps original connector to cloned connector. Add throws ArgumentException if the
            // same block appears twice in the input, because its connectors would be added again.
            Dictionary<IFBConnector, IFBConnector> combineConnectors = new Dictionary<IFBConnector, IFBConnector>();
            foreach (IFBEntity ifbEntity in entities)
            {
                if (ifbEntity is IFunctionBlock)
                {


                    IFunctionBlock shallowfunBlock = ifbEntity as IFunctionBlock;
                    // The clone's connectors are looked up by ConnectorNumber used as an index
                    // into the clone's connector lists, so connector numbers must equal list
                    // positions.
                    IFunctionBlock deepfunBlock = ifbEntity.DeepClone() as IFunctionBlock;


                    foreach (IFBConnector inputConnector in shallowfunBlock.InputConnectors)
                    {
                        IFBConnector deepinputConnector = deepfunBlock.InputConnectors[inputConnector.ConnectorNumber];
                        // The clone's wire list is emptied so it keeps no entries from the
                        // original's wires; the second pass builds new Wire objects between clone
                        // connectors.
                        deepinputConnector.ConnectedWireList.Clear();
                        combineConnectors.Add(inputConnector, deepinputConnector);
                    }
                    foreach (IFBConnector outputConnector in shallowfunBlock.OutputConnectors)
                    {
                        IFBConnector deepinputConnector = deepfunBlock.OutputConnectors[outputConnector.ConnectorNumber];
                        deepinputConnector.ConnectedWireList.Clear();
                        combineConnectors.Add(outputConnector, deepinputConnector);
                    }
                    tempWireandFBList.Add(deepfunBlock);


                }
            }
            // Wires are handled only after every block, so the connector map is complete however
            // blocks and wires are ordered in the input.
            foreach (IFBEntity ifbEntity in entities)
            {
                if (ifbEntity is IWire)
                {
                    IWire shallowWire = ifbEntity as IWire;
                    IFBConnector shallowsrcConnector = shallowWire.SourceConnector;
                    IFBConnector shallowendConnecter = shallowWire.EndConnector;
                    IFBConnector deepSourceConnector = null;
                    IFBConnector deepEndConnecter = null;
                    // TryGetValue leaves the out value null when the original connector belongs to
                    // a block that was not in the input list.
                    combineConnectors.TryGetValue(shallowsrcConnector, out deepSourceConnector);
                    combineConnectors.TryGetValue(shallowendConnecter, out deepEndConnecter);
                    // A wire survives only if both of its ends are on cloned blocks. A wire
                    // running to a block outside the copied set is dropped, so no clone points
                    // back into the live diagram.
                    if(deepSourceConnector!=null &&  deepEndConnecter!=null)
                    {
                        IWire deepwire = new FBDDataClasses.Wire.Wire(deepSourceConnector, deepEndConnecter);

                        // The routing geometry is taken over from the original wire, so the clone
                        // keeps its shape.
                        deepwire.Displacement = shallowWire.Displacement;
                        deepwire.DisplacementPoints = shallowWire.DisplacementPoints;
                        deepwire.RombusPoint = shallowWire.RombusPoint;
                        deepwire.WirePath = shallowWire.WirePath;
                        tempWireandFBList.Add(deepwire);


                    }
                    
                }
            }
            // Blocks come first in input order, then surviving wires. PasteSelection's loop
            // depends on this order when it removes wires from the list during iteration.
            return tempWireandFBList;
        }
        #region CopySelection
        /// <summary>
        /// to copy Selection of items
        /// </summary>
        /// <param name="diagramID">current diagram id</param>
        /// <param name="updatePivotPoint">to update pivetpoint </param>
        /// <returns>returns true if copy sucessful</returns>
        public bool CopySelection(int diagramID, bool updatePivotPoint)
        {
            // Collects deep clones of the selected blocks, wires and text objects, moves them so
            // their common top-left point becomes (0,0), and stores them in the clipboard. It
            // returns false when nothing was collected, but still overwrites the clipboard.
            try
            {


                bool copySuccess = true;
                // The view must be registered; an unknown diagramID ends in an exception that the
                // catch rethrows.
                ICircuitDiagramView view = GetDiagramView(diagramID);
                ICircuitDiagram circuitDiagram = view.CircuitDiagram;

                // A new manager is made on each call; copy and paste exchange data only through
                // its DataObject property.
                FBDClipboardManager clipBoard = new FBDClipboardManager();


                IFBDClipboardDataObject dataObject = new FBDClipboardDataObject();



                // Despite the variable name, these are the deep clones produced by
                // DeepCloneFBEntities, so later edits to the live diagram cannot reach the
                // clipboard.
                List<IFBEntity> shallowCloneIFBEntityList = DeepCloneFBEntities(view.CopySelection());
                // Distinct drops text objects listed more than once, and ordering by TextObjectID
                // fixes their order. PasteSelection later pairs clipboard texts with selected
                // texts by this position.
                List<ITextObject> shallowCloneTxtObjList = view.TextObjectViewInstance
                                                               .SelectedtextObjectList
                                                               .Distinct()
                                                               .ToList()
                                                               .OrderBy(x => x.TextObjectID)
                                                               .ToList(); //Fix for a crash

                // Text objects are cloned too, so the location shift below does not move the text
                // objects on screen.
                List<ITextObject> tempcloneTxtObjList = circuitDiagram.DeepCloneTextObject(shallowCloneTxtObjList);
                /* Here find the top-left entity of selected entities*/
                Point topLeftEntityPoint = new Point(int.MaxValue, int.MaxValue);
                // The top-left point starts at (int.MaxValue, int.MaxValue), so the first item
                // lowers it. X and Y are minimised separately, so the point need not be the corner
                // of any one item.
                foreach (IFBEntity ifbEntity in shallowCloneIFBEntityList)
                {
                    if (ifbEntity is IFunctionBlock)
                    {
                        // Plugs and sockets are kept out of the clipboard and do not affect the
                        // top-left point; paste recreates them from the connection keys of the
                        // copied blocks.
                        if (ifbEntity.FunctionBlockType == FBType.PLUG || ifbEntity.FunctionBlockType == FBType.SOCKET)//Excluding Plug and Socket
                            continue;
                        IFunctionBlock tempFunBlock = ifbEntity as IFunctionBlock;

                        // Example: blocks at (120,80) and (200,40) give a top-left of (120,40) so
                        // far; a text object at (100,300) later lowers X to 100.
                        if (tempFunBlock.StartPosition.X < topLeftEntityPoint.X) topLeftEntityPoint.X = tempFunBlock.StartPosition.X;
                        if (tempFunBlock.StartPosition.Y < topLeftEntityPoint.Y) topLeftEntityPoint.Y = tempFunBlock.StartPosition.Y;

                        dataObject.FunctionBlocks.Add(tempFunBlock);//Functionblock selected
                        continue;
                    }
                    //Wire
                    if (ifbEntity is IWire)
                    {
                        //don't copy if plug socket associated wires
                        if ((ifbEntity as IWire).EndConnector.FunctionBlockType == FBType.PLUG || (ifbEntity as IWire).SourceConnector.FunctionBlockType == FBType.SOCKET)
                        {
                            // Wires that end on a plug or start from a socket are not copied;
                            // paste rebuilds these links with new plug/socket blocks.
                            continue;
                        }


                        // Wire geometry is not shifted by the normalisation below; only blocks and
                        // text objects move.
                        dataObject.Wires.Add(ifbEntity as IWire);//Wire Selected



                    }
                }
                // Text object locations share the same top-left minimum as the blocks, so blocks
                // and text keep their relative layout.
                foreach (ITextObject txtObj in tempcloneTxtObjList)
                {
                    if (txtObj.Location.X < topLeftEntityPoint.X)
                        topLeftEntityPoint.X = txtObj.Location.X;
                    if (txtObj.Location.Y < topLeftEntityPoint.Y)
                        topLeftEntityPoint.Y = txtObj.Location.Y; 
                    dataObject.TextObject.Add(txtObj);//TextBox selected
                }

                /* find displacement  between the actual location and the new location */
                Point tempDisp = new Point(-topLeftEntityPoint.X, -topLeftEntityPoint.Y);
                // Example, continuing the one above: with top-left (100,40), the text at (100,300)
                // moves to (0,260).
                foreach (ITextObject txtObj in dataObject.TextObject)
                {
                    txtObj.Location = new Point(txtObj.Location.X + tempDisp.X, txtObj.Location.Y + tempDisp.Y);
                }

                // Same offset as for text. The blocks at (120,80) and (200,40) become (20,40) and
                // (100,0).
                Point tempDisp1 = new Point(-topLeftEntityPoint.X, -topLeftEntityPoint.Y);

                foreach (IFunctionBlock ifb in dataObject.FunctionBlocks)
                {
                    ifb.StartPosition = new Point(ifb.StartPosition.X + tempDisp1.X, ifb.StartPosition.Y + tempDisp1.Y);
                    // Connector positions are recomputed after every move so they follow the
                    // block's new start position.
                    ifb.AllignConnectorPosition();
                }

                // False only when no block, text object or wire was collected, for example when
                // every selected block was a plug or socket.
                if (dataObject.FunctionBlocks.Count == 0 & dataObject.TextObject.Count == 0 && dataObject.Wires.Count == 0)
                    copySuccess = false;

                // The clipboard is overwritten even when copySuccess is false, which can leave an
                // empty data object there.
                clipBoard.DataObject = dataObject;
                // Paste compares the view's current pointer with this stored pointer to decide
                // whether to snap pasted items to the grid.
                view.MousePointerAtTheTimeOfCopyOperation = view.CurrentMousePointer;
                return copySuccess;

            }
            catch (Exception exception)
            {
                throw exception;
            }
        }
        #endregion

        #region PasteSelection
        /// <summary>
        /// to Paste the selection
        /// </summary>
        /// <param name="diagramID">current diagram id</param>
        /// <returns>return paste is sucessfull or not</returns>
        public bool PasteSelection(int diagramID)
        {
            // Clones the clipboard content into the diagram of diagramID, places and wires it,
            // rebuilds plug/socket pairs, pastes text objects, records one undo entry and selects
            // the result. Returns false without changes on an empty or unreadable clipboard; any
            // later exception is rethrown.
            bool pasteSucess = false;

            FBDClipboardManager clipBoard = new FBDClipboardManager();//Make sure the paste data is correct
            IFBDClipboardDataObject dataObject;
            bool FBLimitExceeds = false;
            try
            {
                // Reading the clipboard can raise InvalidCastException when it holds data of
                // another kind; paste then reports false and changes nothing.
                dataObject = clipBoard.DataObject;
            }
            catch (InvalidCastException)
            {
                return pasteSucess;
            }

            try
            {
                // Wires alone are not pasted; at least one block or text object is needed.
                if (dataObject == null || (dataObject.FunctionBlocks.Count == 0 && dataObject.TextObject.Count == 0))
                    return pasteSucess;
                Dictionary<IFBConnector, IFBConnector> combineConnectors = new Dictionary<IFBConnector, IFBConnector>();
                ICircuitDiagramView view = GetDiagramView(diagramID);
                ICircuitDiagram circuitDiagram = view.CircuitDiagram;

                List<IFBEntity> listOfPastedFBEntity = new List<IFBEntity>();
                List<ITextObject> listOfPastedTextObjectEntity = new List<ITextObject>();


                Point mousePointeraStheTimeofpaste;
                Point diplacementPointsForPasteOperation;
                // The pointer is read once here. Later assignments to CurrentMousePointer during
                // snapping do not change this base displacement.
                mousePointeraStheTimeofpaste = view.CurrentMousePointer;
                diplacementPointsForPasteOperation = new Point(mousePointeraStheTimeofpaste.X, mousePointeraStheTimeofpaste.Y);
                // Text objects use their own displacement, because pairing with selected text
                // later replaces it with half the text size.
                Point textDisplacementForPasteOperation = new Point(mousePointeraStheTimeofpaste.X, mousePointeraStheTimeofpaste.Y);
                // The clipboard data is cloned again, so one clipboard entry can be pasted any
                // number of times. The clone list holds blocks first, then wires.
                List<IFBEntity> entitylistClone = DeepCloneFBEntities(dataObject.Entities);
                // Blocks rejected for the selected PLC. Wires whose ends connect to these blocks
                // are skipped further down.
                List<IFunctionBlock> listOfCopiedFunctionalBlock = new List<IFunctionBlock>();
                // Both dictionaries are keyed by a combined plug/socket string built from
                // connection keys and hold the pasted block. A plug entry and a socket entry with
                // the same key form one pair to recreate.
                Dictionary<string, IFunctionBlock> dictPlugs = new Dictionary<string, IFunctionBlock>();
                Dictionary<string, IFunctionBlock> dictSocket = new Dictionary<string, IFunctionBlock>();

                // The current selection is filtered the same way copy filters, so its count can be
                // compared with the clone list for positional pairing.
                List<IFBEntityView> selectedElements = view.GetSelectedElements();
                List<IFBEntityView> selectedEntites = new List<IFBEntityView>();
               
               
                
                // Keeps blocks other than plugs and sockets, and wires that neither end on a plug
                // nor start from a socket.
                foreach(IFBEntityView itemView in selectedElements)
                {

                    if (itemView.IsFunctionBlock)
                    {
                        if (itemView.AsFunctionBlock.FunctionBlockType != FBType.PLUG && itemView.AsFunctionBlock.FunctionBlockType != FBType.SOCKET)
                        {
                            selectedEntites.Add(itemView);
                            continue;
                        }

                    }


                    else if (itemView.IsWire)
                    {
                        IWire wire = itemView.AsWire;
                        if (wire.EndConnector.FunctionBlockType != FBType.PLUG && wire.SourceConnector.FunctionBlockType != FBType.SOCKET)
                        {
                            selectedEntites.Add(itemView);
                        }
                       
                    }


                }
                // Indexed loop, because wires may be removed from entitylistClone while it runs.
                // Those wires always sit after index i, since every block comes before every wire.
                for (int i = 0; i < entitylistClone.Count; i++)
                {
                    IFBEntity ifbEntity = entitylistClone[i];

                    // Plug and socket clones are skipped here; copy already leaves them out, and
                    // pairs are rebuilt after the loop.
                    if (ifbEntity is IFunctionBlock && ifbEntity.FunctionBlockType != FBType.PLUG && ifbEntity.FunctionBlockType != FBType.SOCKET)
                    {
                        IFunctionBlock tempFbBlock = ifbEntity as IFunctionBlock;

                        // Read before AddEntity, because UpdateInfoOfConnectedFbForPastedFB then
                        // rewrites references from this number to the one the block carries after
                        // being added.
                        string oldAllocationNumber = tempFbBlock.OperandStructure.AllocationNumber;

                        // A block type the selected PLC does not support is not added; it is kept
                        // in listOfCopiedFunctionalBlock so its wires are skipped later.
                        if (!circuitDiagram.IsFunctionBlockValidForSelectedPlc(tempFbBlock.FunctionBlockType))
                        {
                            listOfCopiedFunctionalBlock.Add(tempFbBlock);
                            continue;
                        }

                        // AddEntity returning false is treated as reaching the block limit. The
                        // block is not pasted, references to it are stripped from the other
                        // clones, and a message is shown once after the loop.
                        if (!circuitDiagram.AddEntity(tempFbBlock, EnumEntityAddAction.Paste))
                        {
                            FBLimitExceeds = true;
                            // Walks every clone to remove entries and wires that point to the
                            // block that could not be added.
                            for (int j = 0; j < entitylistClone.Count; j++)
                            {
                                IFBEntity e = entitylistClone[j];
                                if (e is IFunctionBlock)
                                {
                                    // For each input connector, only the first entry of its wire
                                    // list is compared with the block's allocation number.
                                    for (int count = 0; count < (e as IFunctionBlock).InputConnectors.Count(); count++)
                                    {
                                        InputConnector connector = (InputConnector)(e as IFunctionBlock).InputConnectors[count];
                                        if (connector.ConnectedWireList.Count > 0)
                                        {
                                            KeyValuePair<string, int> tempConnectedWire = connector.ConnectedWireList[0];
                                            if (tempConnectedWire.Key == tempFbBlock.OperandStructure.AllocationNumber)
                                            {
                                                connector.ConnectedWireList.Remove(tempConnectedWire);
                                            }
                                        }
                                    }
                                    // Only the first output connector is scanned. Count is stepped
                                    // back after each removal so the entry shifted into that slot
                                    // is checked too.
                                    OutputConnector outputConnector = (OutputConnector)(e as IFunctionBlock).OutputConnectors[0];
                                    for (int count = 0; count < outputConnector.ConnectedWireList.Count; count++)
                                    {
                                        KeyValuePair<string, int> tempConnectedWire = outputConnector.ConnectedWireList[count];
                                        if (tempConnectedWire.Key == tempFbBlock.OperandStructure.AllocationNumber)
                                        {
                                            outputConnector.ConnectedWireList.Remove(tempConnectedWire);
                                            --count;
                                        }
                                    }
                                }
                                else if (e is IWire)
                                {
                                    IWire wire = e as IWire;
                                    // A wire whose source or end belongs to the rejected block is
                                    // removed from the clone list, and j is stepped back so the
                                    // element that moves into slot j is not skipped.
                                    if (wire.SourceConnector.ParentFBAllocationNum == tempFbBlock.OperandStructure.AllocationNumber)
                                    {
                                        entitylistClone.Remove(wire);
                                        j--;

                                    }
                                    else if (wire.EndConnector.ParentFBAllocationNum == tempFbBlock.OperandStructure.AllocationNumber)
                                    {
                                        entitylistClone.Remove(wire);
                                        j--;

                                    }

                                }




                            }
                            // The rejected block gets no position, symbol entry or plug/socket
                            // bookkeeping.
                            continue;
                        }

                        // Other clones still refer to this block by its old allocation number;
                        // they are updated to its current one.
                        UpdateInfoOfConnectedFbForPastedFB(entitylistClone, tempFbBlock, oldAllocationNumber);

                        // Registers the block's allocation number and operand numbers in the
                        // diagram's symbol table.
                        ChecknAddAllocationNumberToSymbolTable(diagramID, tempFbBlock);
                        // Refreshes the display text from a newly made block of the same type.
                        UpdateFBInfoForMultilingual(tempFbBlock);//Added for Multilingual support

                        List<IFBEntityView> selectedFBEntity = view.GetSelectedElements();
                        ChecknAddAllocationNumberToSymbolTable(diagramID, tempFbBlock);

                        Point mousePointeraStheTimeofpaste1 = view.MousePointerAtTheTimeOfCopyOperation;

                        IFBEntityView selectedentity = null;
                        Point currCursorPostn = new Point(0, 0);

                        // Positional pairing: when the filtered selection has exactly as many
                        // items as the clone list, the clone at index i is placed from the
                        // selected item at the same index.
                        if (selectedEntites.Count>0 && entitylistClone.Count == selectedEntites.Count)
                        {
                            selectedentity = selectedEntites.ElementAt(entitylistClone.IndexOf(ifbEntity));
                            // Example: with the pointer at (300,200) and a wire paired first, the
                            // block is set to (300,200). The displacement then becomes (20,25), so
                            // the block ends at (320,225).
                            if (selectedentity.IsWire)
                            {
                                tempFbBlock.StartPosition = new Point(diplacementPointsForPasteOperation.X, diplacementPointsForPasteOperation.Y);
                            }
                            else if (selectedentity.IsFunctionBlock)
                            {
                                tempFbBlock.StartPosition = selectedentity.AsFunctionBlock.StartPosition;
                            }
                            // Once pairing happens, the displacement stays (20,25) for every later
                            // block in this paste.
                            diplacementPointsForPasteOperation = new Point(20, 25);
                        }

                        // The position before the shift is kept for the snap check below.
                        currCursorPostn = new Point(tempFbBlock.StartPosition.X, tempFbBlock.StartPosition.Y);
                        // Without pairing, the normalised clipboard position plus the pointer is
                        // used. Example: (20,40) with the pointer at (300,200) gives (320,240).
                        tempFbBlock.StartPosition = new Point(tempFbBlock.StartPosition.X + diplacementPointsForPasteOperation.X,
                            tempFbBlock.StartPosition.Y + diplacementPointsForPasteOperation.Y);
                        tempFbBlock.AllignConnectorPosition();

                        if (FBDGlobalSettings.Settings.SnapToGrid)
                        {
                            Point desiredLocation = new Point();
                            Point newLocation = new Point();
                           


                            Rectangle rectangle = tempFbBlock.BlockRectangle;
                            // The grid offset is computed from the block rectangle's corner and
                            // added to the start position.
                            UpdateCoOrdinatesForSnapToGrid(rectangle.X, rectangle.Y, ref desiredLocation);
                            newLocation = tempFbBlock.StartPosition;
                            newLocation.X += desiredLocation.X;
                            newLocation.Y += desiredLocation.Y;
                            // Snapping applies only when the pointer has moved since copy and the
                            // snapped spot differs from the pre-shift spot. The pointer is then
                            // reset to the copy-time value, so later blocks in the same paste find
                            // both pointers equal and keep their unsnapped positions.
                            if (view.CurrentMousePointer != view.MousePointerAtTheTimeOfCopyOperation)
                            {
                                if (currCursorPostn != newLocation)//Avoids a hang and a render crash with snap to grid
                                {
                                    tempFbBlock.StartPosition = newLocation;
                                    view.CurrentMousePointer = view.MousePointerAtTheTimeOfCopyOperation;
                                }
                            }

                            // When the snapped spot equals the pre-shift spot, the pointer is
                            // reset the same way without moving the block.
                            if (currCursorPostn == newLocation)
                            {
                                view.CurrentMousePointer = view.MousePointerAtTheTimeOfCopyOperation;
                            }
                            // Connectors are realigned after a possible snap move.
                            tempFbBlock.AllignConnectorPosition();
                        }


                        // Collected for selection and undo at the end of the paste.
                        listOfPastedFBEntity.Add(tempFbBlock);

                        // The clipboard block is looked up by the old allocation number, because
                        // its connection keys were recorded before the clone was renumbered.
                        if (dataObject.FunctionBlocks.Where(s => s.OperandStructure.AllocationNumber == oldAllocationNumber).Count() > 0)
                        {
                            foreach (IFBConnector item in dataObject.FunctionBlocks.Where(s => s.OperandStructure.AllocationNumber == oldAllocationNumber).ToList()[0].OutputConnectors)
                            {
                                foreach (KeyValuePair<string, int> keyValue in item.ConnectedWireList)
                                {
                                    // An output key starting with P and containing S becomes a
                                    // plug entry: the key, "#", then the part from its first S.
                                    // For a key PA1SB2 this gives PA1SB2#SB2; an existing key is
                                    // not added again.
                                    if (keyValue.Key.StartsWith("P") && keyValue.Key.Contains('S'))
                                    {
                                        string tempkeyValue = string.Empty;
                                        tempkeyValue = keyValue.Key + "#" + keyValue.Key.Substring(keyValue.Key.IndexOf('S'));
                                        if (!dictPlugs.ContainsKey(tempkeyValue))
                                            dictPlugs.Add(tempkeyValue, tempFbBlock);
                                    }
                                }
                            }
                            foreach (IFBConnector item in dataObject.FunctionBlocks.Where(s => s.OperandStructure.AllocationNumber == oldAllocationNumber).ToList()[0].InputConnectors)
                            {
                                foreach (KeyValuePair<string, int> keyValue in item.ConnectedWireList)
                                {
                                    // For an input key starting with S, the first clipboard block
                                    // whose first output holds a key containing it is found. The
                                    // socket entry is that output key, "#", then the socket key,
                                    // so it matches the plug entry built for the same pair.
                                    if (keyValue.Key.StartsWith("S"))
                                    {
                                        for (int j = 0; j < dataObject.FunctionBlocks.Count; j++)
                                        {

                                            IFunctionBlock tempFB = dataObject.FunctionBlocks[j];
                                            if (tempFB.OutputConnectors[0].ConnectedWireList.Count > 0)
                                            {


                                                var outputWire = tempFB.OutputConnectors[0].ConnectedWireList.Where(s => s.Key.Contains(keyValue.Key));
                                                if (outputWire.Count() > 0)
                                                {
                                                    string tempkeyValue = string.Empty;
                                                    tempkeyValue = outputWire.ToList()[0].Key + "#" + keyValue.Key;

                                                    // A duplicate socket key is ignored, and the search
                                                    // ends at the first matching block either way.
                                                    if (dictSocket.ContainsKey(tempkeyValue))
                                                        break;
                                                    dictSocket.Add(tempkeyValue, tempFbBlock);
                                                    break;
                                                }
                                            }


                                        }
                                    }
                                }
                            }
                        }
                        continue;
                    }
                    // Wires come after all blocks, so their endpoints have been renumbered and
                    // added by now.
                    if (ifbEntity is IWire)
                    {
                        IWire wire = ifbEntity as IWire;
                        // Both endpoint blocks are fetched from the diagram by their connectors'
                        // parent allocation numbers.
                        IFunctionBlock functionBlockEnd = circuitDiagram.GetFunctionBlockForDeviceAddress(wire.EndConnector.ParentFBAllocationNum);
                        IFunctionBlock funtionBlockSource = circuitDiagram.GetFunctionBlockForDeviceAddress(wire.SourceConnector.ParentFBAllocationNum);

                        // A wire is skipped when the block connected at either end was rejected
                        // for the PLC.
                        if (!listOfCopiedFunctionalBlock.Contains(functionBlockEnd.ConnectedFunctionBlockAtInputConnector(wire.EndConnector, circuitDiagram))
                            && !listOfCopiedFunctionalBlock.Contains(funtionBlockSource.ConnectedFunctionBlockAtOutputConnector(wire.SourceConnector, circuitDiagram)))//To skip the wires connecting to the FB, which got skipped from copying
                        {
                            // Wires are added with the Add action, blocks earlier with Paste.
                            circuitDiagram.AddEntity(wire, EnumEntityAddAction.Add);
                            listOfPastedFBEntity.Add(wire);
                        }
                        continue;
                    }
                }


                // A plug/socket pair is recreated only when the same combined key was collected on
                // both sides. Unmatched entries are ignored, so a pair whose other end was not
                // copied is not rebuilt.
                foreach (KeyValuePair<string, IFunctionBlock> kvpPlug in dictPlugs)
                {
                    string strPartnerBlocks = kvpPlug.Key;
                    if (dictSocket.ContainsKey(strPartnerBlocks))
                    {
                        // The key splits at "#" into the plug part and the socket part.
                        string sourcePlug = strPartnerBlocks.Substring(0, strPartnerBlocks.IndexOf('#'));
                        string destinationSocket = strPartnerBlocks.Substring(strPartnerBlocks.IndexOf('#') + 1);

                        IFunctionBlock pastedSourceFunctionBlock = kvpPlug.Value;
                        IFunctionBlock pastedDestinationFunctionBlock = dictSocket[strPartnerBlocks];

                        // The connector number is the single character just before the first S of
                        // the plug part; Convert.ToInt32 throws FormatException if that character
                        // is not a digit.
                        string sourcePlugProperty = sourcePlug.Substring(0, sourcePlug.IndexOf('S'));
                        int connectorNumberSource = Convert.ToInt32(sourcePlugProperty.Substring(sourcePlugProperty.Length - 1));

                        // The vertical offset depends on the connector number n. For n=0 it stays
                        // 40, for n=1 it is 1*10+10=20, for n=2 it is -(2*5+10)=-20, and for n=3
                        // it is -(3*10+10)=-40.
                        int deviation = 40;//displacement between plug-pasted FB, Pasted FB-Socket
                        if (connectorNumberSource > 0)
                        {
                            deviation = connectorNumberSource > 1
                                ? (connectorNumberSource * (connectorNumberSource > 2 ? 10 : 5) + 10) * -1
                                : connectorNumberSource * 10 + 10;
                        }
                        var plugInstructionInfo = FBConfigurationDataHandler.Instance.GetInstructionInfo(FBType.PLUG);
                        Point locationPlug = pastedSourceFunctionBlock.BlockRectangle.Location;
                        // Example: a source rectangle at (100,200) with n=1 puts the plug at (150,
                        // 200-(15+20)) = (150,165).
                        locationPlug = new Point(locationPlug.X + 50, locationPlug.Y - (15 + deviation));


                        IFunctionBlock plugFB = FBProvider.Instance.GetFBFunctionBlock(FBType.PLUG, locationPlug);
                        WindLDR.Globals.Structures.OperandStruct plugOperandStructure = plugFB.OperandStructure.Clone();

                        // The plug number is "P", the pasted source block's allocation number,
                        // then the connector digit.
                        plugOperandStructure.AllocationNumber = string.Format("{0}{1}{2}", "P",
                                                                                            pastedSourceFunctionBlock.OperandStructure.AllocationNumber,
                                                                                            sourcePlugProperty.Substring(sourcePlugProperty.Length - 1));
                        plugFB.OperandStructure = plugOperandStructure;

                        Plug plugBlock = plugFB as Plug;

                        // The plug records both blocks it joins and the connector number parsed
                        // above.
                        plugBlock.SourceFB = pastedSourceFunctionBlock;
                        plugBlock.DestinationFB = pastedDestinationFunctionBlock;
                        plugBlock.ConnectorNumber = Convert.ToInt32(sourcePlugProperty.Substring(sourcePlugProperty.Length - 1));

                        // UpdateLocation runs before AddEntity, so the new plug is not yet among
                        // the diagram's elements and cannot collide with itself.
                        UpdateLocation(view, plugFB);
                        plugFB.AllignConnectorPosition();


                        var socketInstructionInfo = FBConfigurationDataHandler.Instance.GetInstructionInfo(FBType.SOCKET);
                        Point locationSocket = pastedDestinationFunctionBlock.BlockRectangle.Location;
                        // The socket sits 60 left of the destination block and 10 plus the offset
                        // above it, mirroring the plug.
                        locationSocket = new Point(locationSocket.X - 60, locationSocket.Y - (10 + deviation));


                        IFunctionBlock socketFB = FBProvider.Instance.GetFBFunctionBlock(FBType.SOCKET, locationSocket);
                        plugOperandStructure = socketFB.OperandStructure.Clone();

                        // The socket number is "S", the pasted destination block's allocation
                        // number, then the last character of the socket key.
                        plugOperandStructure.AllocationNumber = string.Format("{0}{1}{2}", "S",
                                                                                            pastedDestinationFunctionBlock.OperandStructure.AllocationNumber,
                                                                                            destinationSocket.Substring(destinationSocket.Length - 1));
                        socketFB.OperandStructure = plugOperandStructure;

                        Socket socketBlock = socketFB as Socket;

                        socketBlock.SourceFB = pastedSourceFunctionBlock;
                        socketBlock.DestinationFB = pastedDestinationFunctionBlock;
                        socketBlock.ConnectorNumber = Convert.ToInt32(destinationSocket.Substring(destinationSocket.Length - 1));

                        UpdateLocation(view, socketFB);
                        socketFB.AllignConnectorPosition();


                        // The socket number is appended to the plug number. The result starts with
                        // P and contains S, the form the key scan above turns into plug entries.
                        plugOperandStructure = plugFB.OperandStructure.Clone();
                        plugOperandStructure.AllocationNumber = plugFB.OperandStructure.AllocationNumber + socketFB.OperandStructure.AllocationNumber;
                        plugFB.OperandStructure = plugOperandStructure;

                        // Both blocks are added only after their positions and numbers are final.
                        view.CircuitDiagram.AddEntity(plugFB, EnumEntityAddAction.Paste);
                        view.CircuitDiagram.AddEntity(socketFB, EnumEntityAddAction.Paste);



                        // Joins the source block's first output to the plug's input 0.
                        IWire sourcewire = AddWireForPlugAndSocket(view.CircuitDiagram, pastedSourceFunctionBlock, plugFB, 0);
                        view.CircuitDiagram.AddEntity(sourcewire, EnumEntityAddAction.Add);

                        // Joins the socket's output to the destination block's input at the
                        // socket's connector number.
                        IWire destwire = AddWireForPlugAndSocket(view.CircuitDiagram, socketFB, pastedDestinationFunctionBlock, socketBlock.ConnectorNumber);
                        view.CircuitDiagram.AddEntity(destwire, EnumEntityAddAction.Add);




                        // The mutual partner links are what cut checks before removing a plug or
                        // socket.
                        plugBlock.PartnerFB = socketBlock;
                        socketBlock.PartnerFB = plugBlock;

                        // All four new entities join the pasted list, so they are selected and
                        // covered by the same undo entry.
                        listOfPastedFBEntity.Add(plugBlock);
                        listOfPastedFBEntity.Add(socketBlock);
                        listOfPastedFBEntity.Add(sourcewire);
                        listOfPastedFBEntity.Add(destwire);
                    }
                }
                #region Text Box Paste

                ITextObject txtObjPasted = null;
                
                List<ITextObject> tPastedItem = new List<ITextObject>();
                // Clipboard texts are cloned so the clipboard copy stays untouched.
                List<ITextObject> lstClonedTextObjData = circuitDiagram.DeepCloneTextObject(dataObject.TextObject);

                // Clearing the text selection first keeps earlier selected text from staying
                // selected next to the pasted text.
                if (lstClonedTextObjData.Count() > 0)
                    view.TextObjectViewInstance.UnselectAllTextObject();

                foreach (ITextObject txtObj in lstClonedTextObjData)
                {
                    ITextObject shallowCloneTxtObj = txtObj;

                    Point mousePointeraStheTimeofpaste1 = view.MousePointerAtTheTimeOfCopyOperation;
                    // The modified flag is set on the view with ID -1, not on diagramID.
                    SetModifiedFlag(-1, true);

                    // The current text selection is read on every iteration and compared in count
                    // with the pasted texts for positional pairing.
                    List<ITextObject> tempPastedItem = view.TextObjectViewInstance.SelectedtextObjectList;
                    Point currCursorPostn = new Point(0, 0);

                    // When the counts match, the text at the same index gives the location, and
                    // the displacement becomes half that text's width and height.
                    if (tempPastedItem.Count > 0 && lstClonedTextObjData.Count == tempPastedItem.Count)
                    {
                        txtObjPasted = tempPastedItem.ElementAt(lstClonedTextObjData.IndexOf(txtObj));
                        shallowCloneTxtObj.Location = txtObjPasted.Location;
                        textDisplacementForPasteOperation = new Point(txtObjPasted.Width / 2, txtObjPasted.Height / 2);
                    }


                    // The position before the shift is kept for the snap check.
                    currCursorPostn = new Point(shallowCloneTxtObj.Location.X, shallowCloneTxtObj.Location.Y);
                    // Without pairing, the pointer is the displacement. Example: a normalised
                    // (0,260) with the pointer at (300,200) becomes (300,460).
                    shallowCloneTxtObj.Location = new Point(shallowCloneTxtObj.Location.X + textDisplacementForPasteOperation.X,
                    shallowCloneTxtObj.Location.Y + textDisplacementForPasteOperation.Y);

                    // Pulls the text back inside the editor area if the shift moved it out.
                    AdjustTextObjectPositionInsideEditor(shallowCloneTxtObj);


                    if (FBDGlobalSettings.Settings.SnapToGrid)
                    {
                        Point desiredLocation = new Point();
                        Point newLocation = new Point();
                        UpdateTextObjectCoOrdinatesForSnapToGrid(shallowCloneTxtObj.Location.X, shallowCloneTxtObj.Location.Y, ref desiredLocation);
                        newLocation = shallowCloneTxtObj.Location;
                        newLocation.X += desiredLocation.X;
                        newLocation.Y += desiredLocation.Y;
                        // Text snapping also applies when no pairing happened, unlike blocks,
                        // which snap only after pointer movement.
                        if (view.CurrentMousePointer != view.MousePointerAtTheTimeOfCopyOperation && currCursorPostn != newLocation || (tempPastedItem.Count <= 0 || lstClonedTextObjData.Count != tempPastedItem.Count))
                        {
                            shallowCloneTxtObj.Location = newLocation;
                            view.CurrentMousePointer = view.MousePointerAtTheTimeOfCopyOperation;
                        }

                        if (currCursorPostn == newLocation)
                        {
                            view.CurrentMousePointer = view.MousePointerAtTheTimeOfCopyOperation;
                        }
                    }


                    // IDs are one more than the current maximum in the diagram, so each text
                    // pasted in the loop gets the next number. Existing IDs 3 and 7 give 8, then
                    // 9; an empty diagram starts at 1.
                    if (circuitDiagram.TextObjectElements.Count > 0)
                    {
                        var Maxvalue = circuitDiagram.TextObjectElements.Max(a => (a.TextObjectID));
                        shallowCloneTxtObj.TextObjectID = Maxvalue + 1;
                    }
                    else
                    {
                        shallowCloneTxtObj.TextObjectID = 1;
                    }

                    // A further deep clone is added, so the diagram and tPastedItem share that
                    // object while shallowCloneTxtObj stays separate.
                    ITextObject newTextObj = shallowCloneTxtObj.DeepClone();
                    circuitDiagram.AddTextObjectEntity(newTextObj, EnumEntityAddAction.Paste);
                    tPastedItem.Add(newTextObj);
                }
                // All text is unselected, then SetIsTextSelectedPropertyTrue restores selection
                // from the clones' flags.
                view.TextObjectViewInstance.UnselectAllTextObject();
                // When both blocks and text were pasted, one combined undo entry covers them.
                if (tPastedItem.Count > 0 && listOfPastedFBEntity.Count > 0)
                {
                    IActionData data1 = new ActionData(listOfPastedFBEntity,circuitDiagram.DeepCloneTextObject(tPastedItem));
                    List<IFBEntity> listofpastedFBlock = new List<IFBEntity>();
                    foreach (IFBEntity pasteddata in listOfPastedFBEntity)
                    {
                        listofpastedFBlock.Add(pasteddata.DeepClone());
                    }
                    view.CircuitDiagram.AddTextObjectAndFBItemForUndoRedoAction(FBDUndoRedoActionType.FBTextObjectAdd, data1);

                    SetIsTextSelectedPropertyTrue(view, tPastedItem, lstClonedTextObjData);
                }
                else if (tPastedItem.Count > 0)
                {
                    // Text-only paste records a text-array undo entry.
                    IActionData data1 = new ActionData(circuitDiagram.DeepCloneTextObject(tPastedItem));
                    view.CircuitDiagram.AddTextObjectItemForUndoRedoAction(FBDUndoRedoActionType.TextObjectEntityArrayAdd, data1);

                    SetIsTextSelectedPropertyTrue(view, tPastedItem, lstClonedTextObjData);
                }

                #endregion

                // The limit message appears once, after the blocks that fit and all text have been
                // pasted.
                if (FBLimitExceeds)
                {
                    string message = XMLResourceManager.Default.GetMLString("NUMBER_OF_FUNCTION_BLOCKS_CAN_0");
                    string caption = XMLResourceManager.Default.GetMLString("PASTE_1");
                    MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }

                // The view's selection is replaced by the drawing views created for the pasted
                // entities.
                view.ClearSelection();
                foreach (IFBEntityView fbEntity in view.CreateDrawingViews(listOfPastedFBEntity))
                {
                    fbEntity.IsSelected = true;
                }

                // This block-only undo entry is recorded only when no text was pasted, so each
                // paste adds at most one undo entry.
                if (listOfPastedFBEntity.Count > 0)
                {
                    if (tPastedItem.Count <= 0 || listOfPastedFBEntity.Count <= 0)
                    {
                        List<IFBEntity> listofpastedFBlock = new List<IFBEntity>();
                        foreach (IFBEntity pasteddata in listOfPastedFBEntity)
                        {
                            listofpastedFBlock.Add(pasteddata.DeepClone());

                            
                        }
                        IActionData data = new ActionData(listofpastedFBlock);
                         view.CircuitDiagram.AddItemForUndoRedoAction(FBDUndoRedoActionType.FBEntityArrayAdd, data);
                       
                    }
                }
                // True even when some blocks were rejected for the PLC or the limit.
                pasteSucess = true;
            }
            catch (Exception exception)
            {
                pasteSucess = false;

                throw exception;
            }
            return pasteSucess;
        }
        #endregion

        /// <summary>
        /// Copies each clone's selection flag to the pasted text at the same index and marks the
        /// text view as having a selection. PasteSelection builds both lists with one entry per
        /// clone, so they have the same length.
        /// </summary>
        private void SetIsTextSelectedPropertyTrue(ICircuitDiagramView view, List<ITextObject> listOfPastedTextObjectEntity, List<ITextObject> listOfCopiedTxtObjItems)
        {
            for (int i = 0; i < listOfPastedTextObjectEntity.Count; i++)
            {
                listOfPastedTextObjectEntity[i].IsTextSelected = listOfCopiedTxtObjItems[i].IsTextSelected;
                if (listOfPastedTextObjectEntity[i].IsTextSelected)
                    view.TextObjectViewInstance.IsTextObjectSelected = true;

            }

        }
        /// <summary>
        /// Rewrites, in every block of the list, connection keys equal to oldAllocationNumber to
        /// the block's current allocation number, keeping the int values.
        /// </summary>
        private void UpdateInfoOfConnectedFbForPastedFB(List<IFBEntity> listOfCopiedItem, IFunctionBlock fb, string oldAllocationNumber)
        {
            for (int i = 0; i < listOfCopiedItem.Count; i++)
            {

                IFBEntity ifbEntity = listOfCopiedItem[i];
                if (ifbEntity is IFunctionBlock)
                {
                    IFunctionBlock tempFbBlock = ifbEntity as IFunctionBlock;
                    foreach (IFBConnector item in tempFbBlock.InputConnectors)
                    {
                        // Only the first entry of each input list is compared; on a match the
                        // whole list is replaced by that single rewritten entry.
                        if (item.ConnectedWireList.Count > 0)
                            if (item.ConnectedWireList[0].Key == oldAllocationNumber)
                            {
                                KeyValuePair<string, int> newAllocationNumber = new KeyValuePair<string, int>(fb.OperandStructure.AllocationNumber,
                                                                                                              item.ConnectedWireList[0].Value);
                                item.ConnectedWireList.Clear();
                                item.ConnectedWireList.Add(newAllocationNumber);
                            }
                    }
                    foreach (IFBConnector item in tempFbBlock.OutputConnectors)
                    {
                        if (item.ConnectedWireList.Count > 0)
                        {
                            // Insert, then Remove: Remove deletes the first equal pair, which sits
                            // at count+1 after the insert. Example: [(A,0),(B,1)] with A renamed
                            // to C becomes [(C,0),(A,0),(B,1)], then [(C,0),(B,1)], keeping the
                            // order.
                            for (int count = 0; count < item.ConnectedWireList.Count; count++)
                            {
                                KeyValuePair<string, int> temp = item.ConnectedWireList[count];
                                if (temp.Key == oldAllocationNumber)
                                {
                                    KeyValuePair<string, int> newAllocationNumber = new KeyValuePair<string, int>(fb.OperandStructure.AllocationNumber, temp.Value);
                                    item.ConnectedWireList.Insert(count, newAllocationNumber);
                                    item.ConnectedWireList.Remove(temp);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Moves a new plug or socket below existing ones that serve the same block, then keeps any
        /// block inside the page area. It steps the position until its rectangle intersects nothing
        /// in the diagram.
        /// </summary>
        private void UpdateLocation(ICircuitDiagramView view, IFunctionBlock fbblock)
        {
            Point locationToPaste = new Point(0, 0);

            int numberOfHorizontalPages = FBDGlobalSettings.Settings.HorizontalPages;
            int numberOfVerticalPages = FBDGlobalSettings.Settings.VerticlePages;
            // Page area bounds. Example: with a print width of 800 on one horizontal page, maxX is
            // 810, and totalWidth is 810 minus two block widths.
            int maxX = FBDGlobalSettings.Settings.PagePrintAreaWidth * numberOfHorizontalPages + 10;
            int maxY = FBDGlobalSettings.Settings.PagePrintAreaHeight * numberOfVerticalPages + 20;
            Size circuitDiagramSize = new Size((int)((maxX * 1.0)), (int)((maxY * 1.0)));
            int totalWidth = circuitDiagramSize.Width - (ScreenConstants.FunctionalBlockWidth * 2);
            int totalHeight = circuitDiagramSize.Height - (ScreenConstants.FunctionBlockHeight * 2);
            bool valueAvailable = false;
            int pasteOffset = 25;
            bool isSamePlugFbAvailable = false;
            List<IFBEntity> allfbs = view.CircuitDiagram.FBPElements;
            // Looks for an existing plug whose source block has the same start position as this
            // plug's source.
            if (fbblock.FunctionBlockType == FBType.PLUG)
            {
                foreach (IFBEntity fb in allfbs)
                {
                    if (fb != null)
                    {
                        if (fb.FunctionBlockType != FBType.GhostOutputCoil && fb.FunctionBlockType == FBType.PLUG)
                        {
                            IFunctionBlock fbSourceBlock = (fbblock as PlugSocketEntity).SourceFB;
                            Plug FbWithIPropertyInfo = fb as Plug;
                            if ((fbblock as Plug).SourceFB.StartPosition == (fb as Plug).SourceFB.StartPosition)
                            {
                                isSamePlugFbAvailable = true;
                                break;
                            }
                        }
                    }
                }
            }
            if (fbblock.FunctionBlockType == FBType.PLUG && isSamePlugFbAvailable)
            {
                isSamePlugFbAvailable = false;
                fbblock.StartPosition = new Point(fbblock.StartPosition.X, fbblock.StartPosition.Y);
                bool isGone = true;
                // The pass repeats only while every element seen in it is a plug; one non-plug
                // element ends it after the current pass.
                while (isGone)
                {
                    allfbs = view.CircuitDiagram.FBPElements;
                    foreach (IFBEntity fb in allfbs)
                    {
                        if (fb != null && fb.FunctionBlockType != FBType.GhostOutputCoil && fb.FunctionBlockType == FBType.PLUG)
                        {
                            IFunctionBlock fbSourceBlock = (fbblock as PlugSocketEntity).SourceFB;
                            Plug FbWithIPropertyInfo = fb as Plug;
                            if ((fbblock as Plug).SourceFB.StartPosition == (fb as Plug).SourceFB.StartPosition)
                            {
                                isSamePlugFbAvailable = true;
                                // Each matching plug moves the new one 25 below it, so the last
                                // matching plug in element order decides the Y value.
                                fbblock.StartPosition = new Point(fbblock.StartPosition.X, pasteOffset + FbWithIPropertyInfo.StartPosition.Y);
                            }
                        }
                        else
                        {
                            isGone = false;
                        }
                    }
                }
            }
            if (fbblock.FunctionBlockType == FBType.PLUG && isSamePlugFbAvailable)
            {
                // Past the bottom edge, the plug goes 25 left of its source block. If that spot
                // intersects something, it moves 25 left of and 25 above the intersecting block.
                if (fbblock.StartPosition.Y > totalHeight)
                {
                    fbblock.StartPosition = new Point((fbblock as Plug).SourceFB.StartPosition.X - pasteOffset, (fbblock as Plug).SourceFB.StartPosition.Y);
                    fbblock.BlockRectangle = new Rectangle(fbblock.StartPosition, new Size(fbblock.BlockRectangle.Width, fbblock.BlockRectangle.Height));
                    IFBEntity overLap = view.CircuitDiagram.GetIntersectedEntityForCoOrdinate(fbblock.BlockRectangle);
                    if (overLap != null)
                    {
                        fbblock.StartPosition = new Point((overLap as IFunctionBlock).StartPosition.X - pasteOffset, (overLap as IFunctionBlock).StartPosition.Y - pasteOffset);
                    }
                }
                // A positive position ends here; otherwise the edge checks below still run.
                if (fbblock.StartPosition.X > 0 && fbblock.StartPosition.Y > 0)
                {
                    return;
                }
            }

            // Sockets follow the same steps, matched by destination block instead of source block.
            if (fbblock.FunctionBlockType == FBType.SOCKET)
            {
                foreach (IFBEntity fb in allfbs)
                {
                    if (fb != null)
                    {
                        if (fb.FunctionBlockType == FBType.SOCKET)
                        {
                            Socket FbWithIPropertyInfo = fb as Socket;
                            if ((fbblock as Socket).DestinationFB.StartPosition == (fb as Socket).DestinationFB.StartPosition)
                            {
                                isSamePlugFbAvailable = true;
                                break;
                            }
                        }
                    }
                }
            }
            if (fbblock.FunctionBlockType == FBType.SOCKET && isSamePlugFbAvailable)
            {
                isSamePlugFbAvailable = false;
                fbblock.StartPosition = new Point(fbblock.StartPosition.X, fbblock.StartPosition.Y);
                bool isGone = true;
                while (isGone)
                {
                    allfbs = view.CircuitDiagram.FBPElements;
                    foreach (IFBEntity fb in allfbs)
                    {
                        if (fb != null && fb.FunctionBlockType == FBType.SOCKET)
                        {
                            Socket FbWithIPropertyInfo = fb as Socket;
                            if ((fbblock as Socket).DestinationFB.StartPosition == (fb as Socket).DestinationFB.StartPosition)
                            {
                                isSamePlugFbAvailable = true;
                                fbblock.StartPosition = new Point(fbblock.StartPosition.X, pasteOffset + FbWithIPropertyInfo.StartPosition.Y);
                            }
                        }
                        else
                        {
                            isGone = false;
                        }
                    }
                }
            }
            if (fbblock.FunctionBlockType == FBType.SOCKET && isSamePlugFbAvailable)
            {
                if (fbblock.StartPosition.Y > totalHeight)
                {
                    // The fallback for sockets is placed from the source block, not the
                    // destination block.
                    fbblock.StartPosition = new Point((fbblock as Socket).SourceFB.StartPosition.X - pasteOffset, (fbblock as Socket).SourceFB.StartPosition.Y);
                    fbblock.BlockRectangle = new Rectangle(fbblock.StartPosition, new Size(fbblock.BlockRectangle.Width, fbblock.BlockRectangle.Height));
                    IFBEntity overLap = view.CircuitDiagram.GetIntersectedEntityForCoOrdinate(fbblock.BlockRectangle);
                    if (overLap != null)
                    {
                        fbblock.StartPosition = new Point((overLap as IFunctionBlock).StartPosition.X - pasteOffset, (overLap as IFunctionBlock).StartPosition.Y - pasteOffset);
                    }
                }
                if (fbblock.StartPosition.X > 0 && fbblock.StartPosition.Y > 0)
                {
                    return;
                }
            }

            // Off the left edge, X is set to 10 and Y steps down by 10 until the rectangle
            // intersects nothing.
            if (fbblock.StartPosition.X < 0)
            {
                valueAvailable = false;
                fbblock.StartPosition = new Point(10, fbblock.StartPosition.Y);
                while (!valueAvailable)
                {
                    fbblock.BlockRectangle = new Rectangle(fbblock.StartPosition, new Size(fbblock.BlockRectangle.Width, fbblock.BlockRectangle.Height));
                    if (view.CircuitDiagram.GetIntersectedEntityForCoOrdinate(fbblock.BlockRectangle) == null)
                    {
                        valueAvailable = true;
                    }
                    else
                    {
                        fbblock.StartPosition = new Point(fbblock.StartPosition.X, fbblock.StartPosition.Y + 10);
                        // Below totalHeight each further step also moves X right by 20, while Y
                        // keeps growing. This case does not return, so the later edge checks also
                        // run.
                        if (fbblock.StartPosition.Y > totalHeight)
                        {
                            fbblock.StartPosition = new Point(fbblock.StartPosition.X + 20, fbblock.StartPosition.Y);
                        }
                    }
                }
            }
            // Above the top edge, Y is set to 10 and X is kept within totalWidth-20, then Y steps
            // down by 10 until free.
            if (fbblock.StartPosition.Y < 0)
            {
                fbblock.StartPosition = new Point(fbblock.StartPosition.X, 10);
                valueAvailable = false;
                while (!valueAvailable)
                {
                    if (fbblock.StartPosition.X > totalWidth)
                    {
                        fbblock.StartPosition = new Point(totalWidth - 20, fbblock.StartPosition.Y);
                    }
                    fbblock.BlockRectangle = new Rectangle(fbblock.StartPosition, new Size(fbblock.BlockRectangle.Width, fbblock.BlockRectangle.Height));
                    if (view.CircuitDiagram.GetIntersectedEntityForCoOrdinate(fbblock.BlockRectangle) == null)
                    {
                        valueAvailable = true;
                    }
                    else
                    {
                        fbblock.StartPosition = new Point(fbblock.StartPosition.X, fbblock.StartPosition.Y + 10);
                    }
                }
                return;
            }
            // Past the right edge, X is set to totalWidth-20 and Y steps down by 10 until free.
            if (fbblock.StartPosition.X > totalWidth)
            {
                fbblock.StartPosition = new Point(totalWidth - 20, fbblock.StartPosition.Y);
                valueAvailable = false;
                while (!valueAvailable)
                {
                    fbblock.BlockRectangle = new Rectangle(fbblock.StartPosition, new Size(fbblock.BlockRectangle.Width, fbblock.BlockRectangle.Height));
                    if (view.CircuitDiagram.GetIntersectedEntityForCoOrdinate(fbblock.BlockRectangle) == null)
                    {
                        valueAvailable = true;
                    }
                    else
                    {
                        fbblock.StartPosition = new Point(fbblock.StartPosition.X, fbblock.StartPosition.Y + 10);
                    }
                }
                return;
            }
            // Past the bottom edge, Y is set to totalHeight-20 and X steps right by 20 until free.
            if (fbblock.StartPosition.Y > totalHeight)
            {
                fbblock.StartPosition = new Point(fbblock.StartPosition.X, totalHeight - 20);
                valueAvailable = false;
                while (!valueAvailable)
                {
                    fbblock.BlockRectangle = new Rectangle(fbblock.StartPosition, new Size(fbblock.BlockRectangle.Width, fbblock.BlockRectangle.Height));
                    if (view.CircuitDiagram.GetIntersectedEntityForCoOrdinate(fbblock.BlockRectangle) == null)
                    {
                        valueAvailable = true;
                    }
                    else
                    {
                        fbblock.StartPosition = new Point(fbblock.StartPosition.X + 20, fbblock.StartPosition.Y);
                    }
                }
            }
        }

        /// <summary>
        /// Builds, but does not add, a wire from the source block's first output to the
        /// destination's input at propertyNumber. It returns null when there is no source block.
        /// </summary>
        private IWire AddWireForPlugAndSocket(ICircuitDiagram circuitDiagram, IFunctionBlock sourceFunctionBlock, IFunctionBlock destFunctionBlock, int
        propertyNumber)
        {
            if (sourceFunctionBlock == null) return null;
            OutputConnector outputConnector = sourceFunctionBlock.OutputConnectors[0] as OutputConnector;
            InputConnector inputConnector = destFunctionBlock.InputConnectors[propertyNumber] as InputConnector;
            return new FBDDataClasses.Wire.Wire(outputConnector, inputConnector);
        }

        /// <summary>
        /// Takes only the display text from a newly made block of the same type, so pasted blocks
        /// show the current language.
        /// </summary>
        private static void UpdateFBInfoForMultilingual(IFunctionBlock fb)
        {
            var fbInfo = FBDDataClasses.FBProvider.Instance.GetFBFunctionBlock(fb.FunctionBlockType, fb.StartPosition);
            if (fbInfo != null)
            {
                fb.FunctionBlockDisplayText = fbInfo.FunctionBlockDisplayText;
            }
        }

        #region Method to add allocation number to the symbol table for paste
        /// <summary>
        /// Passes the block's allocation number and every operand allocation number to the
        /// diagram's symbol table through CheckAndAdd. Empty numbers and operands of the
        /// ghost-coil-rung field type are left out.
        /// </summary>
        private void ChecknAddAllocationNumberToSymbolTable(int diagramID, IFunctionBlock copiedFunctionBlock)
        {
            ISymbolTable tempSymTab = tagManager.GetSymbolTable(diagramID);
            if (!string.IsNullOrEmpty(copiedFunctionBlock.OperandStructure.AllocationNumber))
            {
                tempSymTab.CheckAndAdd(copiedFunctionBlock.OperandStructure.AllocationNumber);
            }

            if (copiedFunctionBlock.GetOperandList().Count > 0)
            {
                for (int count = 0; count < copiedFunctionBlock.GetOperandList().Count; ++count)
                {
                    OperandStruct operandStruct = copiedFunctionBlock.GetOperandStruct(count);
                    if (operandStruct.EnumOperandFieldType != EnumOperandFieldType.GhostCoilRung && !string.IsNullOrEmpty(operandStruct.AllocationNumber))
                    {
                        tempSymTab.CheckAndAdd(operandStruct.AllocationNumber);
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Despite the names, this finds the largest X and Y among the blocks, starting from 0. The
        /// result is tempPoint minus that point, with negative parts raised to 0. Example: blocks
        /// at (40,60) and (100,20) with tempPoint (300,50) give (200,-10), returned as (200,0).
        /// </summary>
        private Point GetDisplacementPoint(List<IFunctionBlock> listOfBlocks, Point tempPoint)
        {
            int XLeftMostPosition = 0;
            int YTopMostPosition = 0;
            foreach (IFunctionBlock fBlock in listOfBlocks)
            {
                if (XLeftMostPosition < fBlock.StartPosition.X)
                {
                    XLeftMostPosition = fBlock.StartPosition.X;
                }
                if (YTopMostPosition < fBlock.StartPosition.Y)
                {
                    YTopMostPosition = fBlock.StartPosition.Y;
                }
            }
            Point tempDisp = new Point(tempPoint.X - XLeftMostPosition, tempPoint.Y - YTopMostPosition);
            if (tempDisp.X < 0)
            {
                tempDisp.X = 0;
            }
            if (tempDisp.Y < 0)
            {
                tempDisp.Y = 0;
            }
            return tempDisp;
        }

        #region ExecuteUndo
        /// <summary>
        /// Based on the Undo message parameter, this function controls the
        /// undo of functionblock, sets the circuit diagram by the undo functionblock
        /// here the application is performing the undo operation from 
        /// hands to mouse command
        /// Here The undo will take the limitation of both the cut and paste command
        /// Previously the cut undo operation was only done for the unselected blocks
        /// now for both hands to mouse command, the function block will also be selected
        /// </summary>

        public void ExecuteUndo()
        {
            // Acts only on the view with ID -1 and only when the undo stack allows it. After
            // restoring the diagram, it rebuilds the drawing views and the selection area from the
            // restored state.
            ICircuitDiagramView view = GetDiagramView(-1);//Restricted to only Main View
            if (view == null)
                return;

            if (view.CircuitDiagram.UndoRedoObject.IsUndoPossible())
            {
                view.CircuitDiagram.CompleteUndoRedo(ActionType.UndoAction);
                // Drawing views are rebuilt because the undo replaced the diagram's entities.
                view.CreateDrawingViews();

                /* code for changing the selection area */
                UpdateSelectionArea(view);
            }
        }
        #endregion

        #region ExecuteRedo
        /// <summary>
        /// Based on the REDO message parameter, this function controls the
        /// redo of functionblock, sets the circuit diagram by the redo functionblock
        /// here the application is performing the redo operation from 
        /// hands to mouse command
        /// Here The redo will take the limitation of both the cut and paste command
        /// Previously the cut redo operation was only done for the unselected blocks
        /// now for both hands to mouse command, the function block will also be selected
        /// </summary>
        public void ExecuteRedo()
        {
            // Same sequence as ExecuteUndo, in the redo direction.
            ICircuitDiagramView view = GetDiagramView(-1);//Restricted to only Main View
            if (view == null)
                return;

            if (view.CircuitDiagram.UndoRedoObject.IsRedoPossible())
            {
                view.CircuitDiagram.CompleteUndoRedo(ActionType.RedoAction);
                view.CreateDrawingViews();

                /* code for changing the selection area */
                UpdateSelectionArea(view);
            }
        }
        #endregion

        #region UpdateSelectionArea
        /// <summary>
        /// Restored deletions re-apply the stored area with the Corner criterion, and additions
        /// with AnyPoint; any other command resets the area to (0,0) with Corner.
        /// </summary>
        private void UpdateSelectionArea(ICircuitDiagramView view)
        {
            switch (view.CircuitDiagram.UndoRedoActionCommand)
            {
                case UndoRedoCommandActionType.Delete:
                    view.ChangeSelectionArea(view.CircuitDiagram.SelectionArea, EnumEntitySelectionCriteria.Corner);
                    break;
                case UndoRedoCommandActionType.Add:
                    view.ChangeSelectionArea(view.CircuitDiagram.SelectionArea, EnumEntitySelectionCriteria.AnyPoint);
                    break;
                default:
                    view.ChangeSelectionArea(new Point(0, 0), EnumEntitySelectionCriteria.Corner);
                    break;
            }

        }
        #endregion

        #region UpdateCoOrdinatesForSnapToGrid
        /// <summary>
        /// Updates the desired co-ordiates for placing the block while snap to grid option is on
        /// </summary>
        /// <param name="iSnapPointX">unmodified X coordinate of the rectangle</param>
        /// <param name="iSnapPointY">unmodified Y coordinate of the rectangle</param>
        /// <param name="location">offset to the desired nearby grid point</param>

        internal static void UpdateCoOrdinatesForSnapToGrid(int iSnapPointX, int iSnapPointY, ref Point location)
        {
            // Writes into location the offset that moves a point onto the grid. Both coordinates
            // are computed before anything is written, so a zero grid size raises
            // DivideByZeroException at the first modulo, the catch swallows it, and location stays
            // unchanged.
            try
            {
                int xMod = iSnapPointX % WindLDROptionsData.FbdPreferences.GridSize.Width;
                int yMod = iSnapPointY % WindLDROptionsData.FbdPreferences.GridSize.Height;
                // Set the writable co-ordinates and size 
                int maxX = Globals.FBD.FBDGlobalSettings.Settings.PagePrintAreaWidth * Globals.FBD.FBDGlobalSettings.Settings.HorizontalPages;
                int maxY = Globals.FBD.FBDGlobalSettings.Settings.PagePrintAreaHeight * Globals.FBD.FBDGlobalSettings.Settings.VerticlePages;
                // The subtraction removes the remainder plus one cell. With a width of 1000 and a
                // grid of 20 this gives 980; with a grid of 30 it gives 1000-(10+30)=960.
                maxX -= maxX % WindLDROptionsData.FbdPreferences.GridSize.Width + WindLDROptionsData.FbdPreferences.GridSize.Width;
                maxY -= maxY % WindLDROptionsData.FbdPreferences.GridSize.Height + WindLDROptionsData.FbdPreferences.GridSize.Height;
                // A point left of the first grid line goes to that line. With grid 20, x=5 gets
                // offset 15.
                if (iSnapPointX < WindLDROptionsData.FbdPreferences.GridSize.Width)
                {
                    location.X = WindLDROptionsData.FbdPreferences.GridSize.Width - iSnapPointX;
                }
                else if (maxX < iSnapPointX)
                {
                    location.X = maxX - iSnapPointX;
                }
                else
                {
                    // Rounds to the nearest grid line, with a tie going up. With grid 20, x=47
                    // gets -7 (to 40), x=55 gets +5 (to 60), and x=50 gets +10.
                    if (xMod >= WindLDROptionsData.FbdPreferences.GridSize.Width / 2)
                        location.X = WindLDROptionsData.FbdPreferences.GridSize.Width - xMod;
                    else
                        location.X = -xMod;
                }
                if (iSnapPointY < WindLDROptionsData.FbdPreferences.GridSize.Height)
                {
                    location.Y = WindLDROptionsData.FbdPreferences.GridSize.Height - iSnapPointY;
                }
                else if (maxY < iSnapPointY)
                {
                    location.Y = maxY - iSnapPointY;
                }
                else
                {
                    if (yMod >= WindLDROptionsData.FbdPreferences.GridSize.Height / 2)
                        location.Y = WindLDROptionsData.FbdPreferences.GridSize.Height - yMod;
                    else
                        location.Y = -yMod;
                }
            }
            catch (Exception)
            { }
        }
        #endregion

        #region AdjustTextObjectPositionInsideEditor
        /// <summary>
        ///This method used to check whether the offset position(top left corner) of ghost text at a particular position exceeds the layout boundary while drawing. 
        ///If so, it fixes towards the layout boundary.
        /// </summary>
        /// <param name="textOject"></param>
        /// <param name="displacement"></param>
        /// <returns></returns>
        public static bool AdjustTextObjectPositionInsideEditor(ITextObject textOject, Point displacement = new Point())
        {
            // Moves the text object back inside the page area and returns false whenever it moved
            // it. The tests use the location plus displacement, while the new coordinates ignore
            // the displacement.
            bool valueAvailable = true;
            int numberOfHorizontalPages = FBDGlobalSettings.Settings.HorizontalPages;
            int numberOfVerticalPages = FBDGlobalSettings.Settings.VerticlePages;
            int maxX = (FBDGlobalSettings.Settings.PagePrintAreaWidth) * numberOfHorizontalPages + 10;
            int maxY = (FBDGlobalSettings.Settings.PagePrintAreaHeight) * numberOfVerticalPages + 20;
            Point location = new Point(textOject.Location.X, textOject.Location.Y);
            Size CircuitDiagramSize = new Size((int)((maxX) * 1.0), (int)((maxY) * 1.0));

            location = new Point(location.X + displacement.X, location.Y + displacement.Y);
            // A negative X is set to 0, and then Y is not checked in this call, because the
            // negative-Y case is an else-if.
            if (location.X < 0)
            {
                textOject.Location = new Point(0, textOject.Location.Y);
                valueAvailable = false;
            }
            else if (location.Y < 0)
            {
                textOject.Location = new Point(textOject.Location.X, 0);
                valueAvailable = false;
            }
            else
            {
                int pasteOffsetX = 20;
                int pasteOffsetY = 20;
                // The right limit leaves room for the text width plus 20. Example: maxX 810 and a
                // width of 100 give 690, so X=700 becomes 690.
                int totalWidth = CircuitDiagramSize.Width - (textOject.Width + pasteOffsetX);
                int totalHeight = CircuitDiagramSize.Height - (textOject.Height + pasteOffsetY);
                if (location.X > totalWidth)
                {
                    textOject.Location = new Point(totalWidth, textOject.Location.Y);
                    valueAvailable = false;
                }
                if (location.Y > totalHeight)
                {
                    textOject.Location = new Point(textOject.Location.X, totalHeight);
                    valueAvailable = false;
                }
            }
            return valueAvailable;
        }
        #endregion

        #region UpdateTextObjectCoOrdinatesForSnapToGrid
        /// <summary>
        /// Updates the desired co-ordiates for placing the Text Object while snap to grid option is on
        /// </summary>
        /// <param name="iSnapPointX">unmodified X coordinate of the Text Object</param>
        /// <param name="iSnapPointY">unmodified Y coordinate of the Text Object</param>
        /// <param name="location">offset to the desired nearby grid point</param>

        public static void UpdateTextObjectCoOrdinatesForSnapToGrid(int iSnapPointX, int iSnapPointY, ref Point location)
        {
            // Same rounding and edge rules as UpdateCoOrdinatesForSnapToGrid, applied to a text
            // object's location rather than a block rectangle.
            try
            {
                int xMod = iSnapPointX % WindLDROptionsData.FbdPreferences.GridSize.Width;
                int yMod = iSnapPointY % WindLDROptionsData.FbdPreferences.GridSize.Height;
                // Set the writable co-ordinates and size 
                int maxX = Globals.FBD.FBDGlobalSettings.Settings.PagePrintAreaWidth * Globals.FBD.FBDGlobalSettings.Settings.HorizontalPages;
                int maxY = Globals.FBD.FBDGlobalSettings.Settings.PagePrintAreaHeight * Globals.FBD.FBDGlobalSettings.Settings.VerticlePages;
                maxX -= maxX % WindLDROptionsData.FbdPreferences.GridSize.Width + WindLDROptionsData.FbdPreferences.GridSize.Width;
                maxY -= maxY % WindLDROptionsData.FbdPreferences.GridSize.Height + WindLDROptionsData.FbdPreferences.GridSize.Height;
                if (iSnapPointX < WindLDROptionsData.FbdPreferences.GridSize.Width)
                {
                    location.X = WindLDROptionsData.FbdPreferences.GridSize.Width - iSnapPointX;
                }
                else if (maxX < iSnapPointX)
                {
                    location.X = maxX - iSnapPointX;
                }
                else
                {
                    if (xMod >= WindLDROptionsData.FbdPreferences.GridSize.Width / 2)
                        location.X = WindLDROptionsData.FbdPreferences.GridSize.Width - xMod;
                    else
                        location.X = -xMod;
                }
                if (iSnapPointY < WindLDROptionsData.FbdPreferences.GridSize.Height)
                {
                    location.Y = WindLDROptionsData.FbdPreferences.GridSize.Height - iSnapPointY;
                }
                else if (maxY < iSnapPointY)
                {
                    location.Y = maxY - iSnapPointY;
                }
                else
                {
                    if (yMod >= WindLDROptionsData.FbdPreferences.GridSize.Height / 2)
                        location.Y = WindLDROptionsData.FbdPreferences.GridSize.Height - yMod;
                    else
                        location.Y = -yMod;
                }
            }
            catch (Exception)
            { }
        }
        #endregion
        #endregion
    }
}
