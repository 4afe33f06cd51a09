/*
 * Restores the positions of moved function blocks and wires for undo and redo. Each command holds
 * an ActionData whose FbEntities list names the moved entities. Its two maps hold stored copies:
 * MapSourceEntities is read by undo and MapDestinationEntities by redo. Both actions find each
 * stored copy by a "number:type" key, locate the matching live object in the circuit diagram, and
 * write the stored position onto it. An entity with no stored copy, or a wire with no live match,
 * is left unchanged.
 */
namespace FBDDataClasses.UndoRedo.UndoRedoCommand
{
    using System.Drawing;

    using FBCommonInterfaces;
    
    /// <summary>
    /// The class to Move FB Entity commands
    /// </summary>
    public class CommandMoveFunctionBlocks : UndoRedoActionData
    {
        /// <summary>
        /// Circuit diagram
        /// </summary>
        private ICircuitDiagram circuit;

        /// <summary>
        /// Initializes a new instance of the CommandMoveFunctionBlocks class
        /// </summary>
        /// <param name="data">Data object</param>
        /// <param name="circuitDaigram">Circuit daigram</param>
        public CommandMoveFunctionBlocks(ActionData data, ICircuitDiagram circuitDaigram)
        {
            UndoRedoData = data;
            // The diagram is where live blocks and wires are looked up; the entities in the action
            // data serve only as keys and stored state.
            circuit = circuitDaigram;
        }

        #region IUndoRedoActionExecuter

        /// <summary>
        /// Executes the undo action for the command by raising the execute command event
        /// </summary>
        public override void ExecuteUndoAction()
        {
            Point newStartPos = new Point(0, 0);

            // Wires and function blocks take separate branches; an entity that is neither is
            // skipped.
            foreach (IFBEntity fbEntity in UndoRedoData.FbEntities)
            {
                if (fbEntity is IWire)
                {
                    IWire wire = fbEntity as IWire;

                    IFBEntity oldWire;
                    // Wire keys combine the source connector number with the wire's type name,
                    // e.g. source connector 2 gives "2:" followed by that name. The map must have
                    // been filled with the same format, or the lookup misses.
                    string searchKey = string.Format(
                            "{0}:{1}",
                            wire.SourceConnector.ConnectorNumber,
                            wire.FunctionBlockType.ToString());

                    // TryGetValue leaves oldWire null when the key is absent, which skips the
                    // update below.
                    UndoRedoData.MapSourceEntities.TryGetValue(searchKey, out oldWire);

                    // The wire's connectors name their parent blocks by allocation number. These
                    // are resolved to the live blocks so that their current type and block number
                    // can locate the live wire.
                    IFunctionBlock srcFuncBlock = circuit.GetFunctionBlockForDeviceAddress(
                        wire.SourceConnector.ParentFBAllocationNum);
                    IFunctionBlock destFuncBlock = circuit.GetFunctionBlockForDeviceAddress(
                        wire.EndConnector.ParentFBAllocationNum);
                    IWire actualWire = circuit.GetWireFromBlockAndConnectorNumber(
                        srcFuncBlock.FunctionBlockType,
                        srcFuncBlock.BlockNumber,
                        wire.SourceConnector.ConnectorNumber,
                        destFuncBlock.FunctionBlockType,
                        destFuncBlock.BlockNumber,
                        wire.EndConnector.ConnectorNumber);

                    // The displacement is restored only when both the live wire and its stored
                    // copy were found.
                    if (actualWire != null && oldWire != null)
                    {
                        // Moving the wire displacement and displacement list.
                        actualWire.Displacement = oldWire.DeepCloneWireMovement(
                                (IWire)oldWire).Displacement;

                        // Each property is read from its own DeepCloneWireMovement call on the
                        // stored wire.
                        actualWire.DisplacementPoints = oldWire.DeepCloneWireMovement(
                            (IWire)oldWire).DisplacementPoints;
                    }
                }
                else if (fbEntity is IFunctionBlock)
                {
                    IFunctionBlock beforeModification = fbEntity as IFunctionBlock;
                    IFBEntity oldfunctionBlock;
                    // Block keys use the block number, then the type name, e.g. block 3 of a type
                    // named TIMCU gives "3:TIMCU". The wire branch puts a connector number in that
                    // first place instead.
                    string searchKey = string.Format(
                        "{0}:{1}",
                        beforeModification.BlockNumber,
                        beforeModification.FunctionBlockType.ToString());

                    UndoRedoData.MapSourceEntities.TryGetValue(searchKey, out oldfunctionBlock);
                    // The live block is found by type and number; the stored copy only supplies
                    // the start position.
                    IFunctionBlock actualFuncBlock = circuit.GetFunctionBlock(
                        beforeModification.FunctionBlockType,
                        beforeModification.BlockNumber);

                    if (oldfunctionBlock != null)
                    {
                        actualFuncBlock.StartPosition = ((IFunctionBlock)oldfunctionBlock.DeepClone()).StartPosition;
                        // After the start position is set, MoveTo is called with two zero points.
                        actualFuncBlock.MoveTo(new Point(0, 0), new Point());
                    }
                }
            }
        }

        /// <summary>
        /// Executes the Redo action for the command by raising the execute command event
        /// </summary>
        public override void ExecuteRedoAction()
        {
            // Redo repeats the undo steps but reads the post-move state from
            // MapDestinationEntities, so the same keys restore the later positions.
            Point newStartPos = new Point(0, 0);

            foreach (IFBEntity fbEntity in UndoRedoData.FbEntities)
            {
                if (fbEntity is IWire)
                {
                    IWire wire = fbEntity as IWire;

                    IFBEntity oldWire;
                    string searchKey = string.Format(
                        "{0}:{1}",
                        wire.SourceConnector.ConnectorNumber,
                        wire.FunctionBlockType.ToString());

                    // The key format matches undo, so one entity resolves to its pre-move copy in
                    // one map and its post-move copy in the other.
                    UndoRedoData.MapDestinationEntities.TryGetValue(searchKey, out oldWire);

                    IFunctionBlock srcFuncBlock = circuit.GetFunctionBlockForDeviceAddress(
                        wire.SourceConnector.ParentFBAllocationNum);

                    IFunctionBlock destFuncBlock = circuit.GetFunctionBlockForDeviceAddress(
                        wire.EndConnector.ParentFBAllocationNum);

                    circuit.GetFunctionBlock(
                        srcFuncBlock.FunctionBlockType,
                        srcFuncBlock.BlockNumber);

                    circuit.GetFunctionBlock(
                        destFuncBlock.FunctionBlockType,
                        destFuncBlock.BlockNumber);

                    // The live wire is matched on both end blocks' types and numbers plus both
                    // connector numbers.
                    IWire actualWire = circuit.GetWireFromBlockAndConnectorNumber(
                       srcFuncBlock.FunctionBlockType,
                       srcFuncBlock.BlockNumber,
                       wire.SourceConnector.ConnectorNumber,
                       destFuncBlock.FunctionBlockType,
                       destFuncBlock.BlockNumber,
                       wire.EndConnector.ConnectorNumber);

                    if (actualWire != null && oldWire != null)
                    {
                        // Moving the wire displacement and displacement list.
                        actualWire.Displacement = oldWire.DeepCloneWireMovement(
                                (IWire)oldWire).Displacement;

                        actualWire.DisplacementPoints = oldWire.DeepCloneWireMovement(
                            (IWire)oldWire).DisplacementPoints;
                    }
                }
                else if (fbEntity is IFunctionBlock)
                {
                    IFunctionBlock parentFb = fbEntity as IFunctionBlock;
                    IFBEntity oldfunctionBlock;
                    string searchKey = string.Format(
                        "{0}:{1}",
                        parentFb.BlockNumber,
                        parentFb.FunctionBlockType.ToString());

                    // A missing key leaves oldfunctionBlock null, so the block keeps its current
                    // position.
                    UndoRedoData.MapDestinationEntities.TryGetValue(searchKey, out oldfunctionBlock);
                    
                    IFunctionBlock actualFuncBlock = circuit.GetFunctionBlock(
                        parentFb.FunctionBlockType,
                        parentFb.BlockNumber);

                    if (oldfunctionBlock != null)
                    {
                        // The stored entity is cast to IFunctionBlock before cloning, and the
                        // clone is cast again to read StartPosition.
                        actualFuncBlock.StartPosition = ((IFunctionBlock)((IFunctionBlock)oldfunctionBlock).DeepClone()).StartPosition;
                        actualFuncBlock.MoveTo(new Point(0, 0), new Point());
                    }
                }
            }
        }
        #endregion IUndoRedoActionExecuter
    }
}
