/*
 * Undoes and redoes a move by writing stored positions back onto the live objects of the
 * ICircuitDiagram given to the constructor, instead of raising command events. Undo reads the
 * before-move snapshots from MapSourceEntities and TextObjectEntityList; redo reads the after-move
 * snapshots from MapDestinationEntities and ModifiedTextObjectEntityList. Each FbEntities entry
 * only identifies what to update: its key is looked up in the map, the matching live wire or block
 * is found in the circuit, and only its position fields are overwritten. Text objects are matched
 * by TextObjectID.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using FBCommonInterfaces;
using FBCommonInterfaces.EventClasses;
using WindLDR.Globals.Enums;


namespace FBDDataClasses.UndoRedo.UndoRedoCommand
{    
    /// <summary>
    /// Command to Move Function Block Text Object
    /// </summary>
    class CommandMoveFunctionBlockTextObject : UndoRedoActionData
    {
        /// <summary>
        /// Circuit whose live wires, blocks and text objects are changed in place; it is set once
        /// in the constructor.
        /// </summary>
        private ICircuitDiagram circuit = null;
        /// <summary>
        /// Flag passed to the constructor and returned by Transformable.
        /// </summary>
        private bool isTransform;

        /// <summary>
        /// Constructor of CommandMoveFunctionBlockTextObject
        /// </summary>
        /// <param name="data">ActionData</param>
        /// <param name="circuitDaigram">ICircuitDiagram</param>
        /// <param name="isTransformable">bool</param>
        public CommandMoveFunctionBlockTextObject(ActionData data, ICircuitDiagram circuitDaigram, bool isTransformable)
        {
            UndoRedoData = data;
            isTransform = isTransformable;
            circuit = circuitDaigram;
        }
       
        /// <summary>
        /// Undo the UndoRedoCommandActionType of Moved to Start point
        /// </summary>
        public override void ExecuteUndoAction()
        {
            foreach (IFBEntity entity in UndoRedoData.FbEntities)
            {
                if (entity is IWire)
                {                    
                    IWire eWire = (entity as IWire);
                    IFBEntity wire;
                    // A wire key is the source connector number and the wire's own
                    // FunctionBlockType joined by a colon, so connector 2 gives "2:" followed by
                    // the type name. TryGetValue leaves wire null when the key is absent.
                    string sourceEntityKey = string.Format("{0}:{1}",
                        eWire.SourceConnector.ConnectorNumber, entity.FunctionBlockType.ToString());                    
                    UndoRedoData.MapSourceEntities.TryGetValue(sourceEntityKey, out wire);

                    // The live source and destination blocks are found by the parent allocation
                    // numbers on the wire's connectors. Their types and block numbers, with the
                    // connector numbers, then locate the live wire between them.
                    IFunctionBlock srcFB = circuit.GetFunctionBlockForDeviceAddress(eWire.SourceConnector.ParentFBAllocationNum);
                    IFunctionBlock destFB = circuit.GetFunctionBlockForDeviceAddress(eWire.EndConnector.ParentFBAllocationNum);

                    IWire wr = circuit.GetWireFromBlockAndConnectorNumber(srcFB.FunctionBlockType, srcFB.BlockNumber, eWire.SourceConnector.ConnectorNumber, destFB.FunctionBlockType, destFB.BlockNumber, eWire.EndConnector.ConnectorNumber);
                    // Only Displacement and DisplacementPoints are copied, and only when both the
                    // live wire and the snapshot exist; otherwise the live wire is left as it is.
                    if (wr != null && wire != null)
                    {
                        wr.Displacement = wire.DeepCloneWireMovement(wire as IWire).Displacement;
                        wr.DisplacementPoints = wire.DeepCloneWireMovement(wire as IWire).DisplacementPoints;
                    }
                }
                else if (entity is IFunctionBlock)
                {
                    IFunctionBlock fb = (entity as IFunctionBlock);
                    IFBEntity blk;
                    // A block key uses the block number instead of a connector number, so block 5
                    // gives "5:" followed by the type name.
                    string entityKey = string.Format("{0}:{1}",
                        fb.BlockNumber, entity.FunctionBlockType.ToString());                                       
                    UndoRedoData.MapSourceEntities.TryGetValue(entityKey, out blk);
                    
                    IFunctionBlock ablk = circuit.GetFunctionBlock(entity.FunctionBlockType, fb.BlockNumber);
                    
                  // When a snapshot exists, the live block's StartPosition is set from a clone of
                  // it, and MoveTo is then called with two zero points. The live block must be
                  // found in the circuit for this to succeed.
                  if(!Equals(blk, null))
                    {
                        ablk.StartPosition = (blk.DeepClone() as IFunctionBlock).StartPosition;
                        ablk.MoveTo(new Point(0, 0), new Point());
                    }
                }

            }

            // Each snapshot text object updates only the first live text object with the same
            // TextObjectID, and it is skipped if none matches. Location, rectangle, size,
            // selection state, length and text are copied from a deep clone of the snapshot.
            foreach (ITextObject txtObj in UndoRedoData.TextObjectEntityList)
            {
                List<ITextObject> txts = circuit.TextObjectElements.Where(s => s.TextObjectID == txtObj.TextObjectID).ToList();
                if (txts.Count > 0)
                {
                    ITextObject txtObject = txtObj.DeepClone();
                    txts[0].Location = txtObject.Location;
                    txts[0].TextObjectRect = txtObject.TextObjectRect;
                    txts[0].Height = txtObject.Height;
                    txts[0].Width = txtObject.Width;
                    txts[0].IsTextSelected = txtObject.IsTextSelected;
                    txts[0].TextLength = txtObject.TextLength;
                    txts[0].Text = txtObject.Text;
                }
            }

        }
        
        /// <summary>
        /// Redo the UndoRedoCommandActionType of Moved to Last Moved Postition
        /// </summary>
        public override void ExecuteRedoAction()
        {
            foreach (IFBEntity entity in UndoRedoData.FbEntities)
            {
                if (entity is IWire)
                {                    
                    IWire eWire = (entity as IWire);
                    IFBEntity wire;
                    string sourceEntityKey = string.Format("{0}:{1}",
                        eWire.SourceConnector.ConnectorNumber, entity.FunctionBlockType.ToString());                    
                    // Redo mirrors undo but looks the same key up in MapDestinationEntities,
                    // restoring the after-move displacement.
                    UndoRedoData.MapDestinationEntities.TryGetValue(sourceEntityKey, out wire);
                    
                    IFunctionBlock srcFB = circuit.GetFunctionBlockForDeviceAddress(eWire.SourceConnector.ParentFBAllocationNum);                    
                    IFunctionBlock destFB = circuit.GetFunctionBlockForDeviceAddress(eWire.EndConnector.ParentFBAllocationNum);

                    IFunctionBlock asrcFB = circuit.GetFunctionBlock(srcFB.FunctionBlockType, srcFB.BlockNumber);
                    IFunctionBlock adestFB = circuit.GetFunctionBlock(destFB.FunctionBlockType, destFB.BlockNumber);

                    IWire wr = circuit.GetWireFromBlockAndConnectorNumber(srcFB.FunctionBlockType, srcFB.BlockNumber, eWire.SourceConnector.ConnectorNumber, destFB.FunctionBlockType, destFB.BlockNumber, eWire.EndConnector.ConnectorNumber);
                    if (wr != null && wire != null)                            
                    {
                        wr.Displacement = wire.DeepCloneWireMovement(wire as IWire).Displacement;
                        wr.DisplacementPoints = wire.DeepCloneWireMovement(wire as IWire).DisplacementPoints;
                    }
                }
                else if (entity is IFunctionBlock)
                {
                    IFunctionBlock fb = (entity as IFunctionBlock);
                    IFBEntity blk;
                    string entityKey = string.Format("{0}:{1}",
                        fb.BlockNumber, entity.FunctionBlockType.ToString());                    
                    // Block keys likewise resolve against MapDestinationEntities to give the
                    // after-move StartPosition.
                    UndoRedoData.MapDestinationEntities.TryGetValue(entityKey, out blk);

                    IFunctionBlock ablk = circuit.GetFunctionBlock(entity.FunctionBlockType, fb.BlockNumber);
                    if (!Equals(blk, null))
                    {
                        ablk.StartPosition = ((blk as IFunctionBlock).DeepClone() as IFunctionBlock).StartPosition;
                        ablk.MoveTo(new Point(0, 0), new Point());
                    }
                }

            }

            // Redo restores text from ModifiedTextObjectEntityList, the after-move state, using
            // the same first-match-by-ID copy.
            foreach (ITextObject txtObj in UndoRedoData.ModifiedTextObjectEntityList)
            {
                List<ITextObject> txts = circuit.TextObjectElements.Where(s => s.TextObjectID == txtObj.TextObjectID).ToList();
                if (txts.Count > 0)
                {
                    ITextObject txtObject = txtObj.DeepClone();
                    txts[0].Location = txtObject.Location;
                    txts[0].TextObjectRect = txtObject.TextObjectRect;
                    txts[0].Height = txtObject.Height;
                    txts[0].Width = txtObject.Width;
                    txts[0].IsTextSelected = txtObject.IsTextSelected;
                    txts[0].TextLength = txtObject.TextLength;
                    txts[0].Text = txtObject.Text;
                }
            }
        }

        /// <summary>
        /// Transformable
        /// </summary>
        public bool Transformable
        {
            // Returns the flag given to the constructor.
            get
            {
                return isTransform;
            }
        }
    }
}
