/*
 * Reverses and reapplies a wire connection by raising Add or Delete command events for deep clones
 * of each entry in the stored ActionData.FbEntities. Wires and plug-socket pairs are handled
 * differently. An ordinary wire is deleted on undo and re-added on redo. A wire touching a
 * vertical feedback connector is re-added on undo and skipped on redo. A plug-socket entry is
 * rebuilt as a cloned pair whose halves point at each other, then added on undo or deleted on
 * redo.
 */
using FBCommonInterfaces;
using FBCommonInterfaces.EventClasses;
using FBD.CommonEnumerations;
using FBDDataClasses.BasicDrawing.FunctionalBlocks.BasicBlocks;
using FBDDataClasses.Wire;
using WindLDR.Globals.Enums;


namespace FBDDataClasses.UndoRedo.UndoRedoCommand
{
    /// <summary>
    /// Command to Connect Wire
    /// </summary>
    public class CommandConnectWire : UndoRedoActionData
    {
        /// <summary>
        /// Constructor of CommandConnectWire
        /// </summary>
        /// <param name="data">ActionData</param>
        public CommandConnectWire(ActionData data)
        {
            // The same ActionData serves both directions; undo and redo differ only in which event
            // each entry raises and with which ActionType.
            UndoRedoData = data;
        }

        /// <summary>
        /// Call UndoRedoCommandActionType to Undo the action
        /// </summary>
        public override void ExecuteUndoAction()
        {
            foreach (IFBEntity item in UndoRedoData.FbEntities)
            {
                if (item is IWire)
                {
                    // A feedback wire is one whose end connector is a VerticalFeedBackPoint or
                    // whose source connector is a VerticalFeedBackRetreat; for it undo raises Add,
                    // the reverse of the Delete raised for every other wire.
                    if ((((IWire)item).EndConnector).FunctionBlockType.Equals(FBType.VerticalFeedBackPoint) || (((IWire)item).SourceConnector).FunctionBlockType.Equals(FBType.VerticalFeedBackRetreat))
                    {
                        RaiseExcuteCommandEvent(UndoRedoCommandActionType.Add, item.DeepClone(), ActionType.UserAction);
                    }
                    else
                    {
                        RaiseExcuteCommandEvent(UndoRedoCommandActionType.Delete, item.DeepClone(), ActionType.UserAction);
                    }
                }
                else
                {
                    // Any non-wire entry is cast to PlugSocketEntity, so it must be one or the
                    // cast throws. The clone's source and destination blocks are read first so
                    // that the clone and its partner can each be given their own deep copies of
                    // them.
                    IFBEntity addClonedEntity = item.DeepClone();
                    IFunctionBlock tempSrcFBClone = ((PlugSocketEntity)addClonedEntity).SourceFB;
                    // The partner gets its source and destination before it is itself cloned, so
                    // the partner clone is taken after they are set; its PartnerFB is then pointed
                    // back at this clone so each half of the pair refers to the other.
                    IFunctionBlock tempDestFBClone = ((PlugSocketEntity)addClonedEntity).DestinationFB;

                    // Set source function block references
                    ((PlugSocketEntity)addClonedEntity).SourceFB = (IFunctionBlock)tempSrcFBClone.DeepClone();
                    ((PlugSocketEntity)addClonedEntity).DestinationFB = (IFunctionBlock)tempDestFBClone.DeepClone();
                    ((PlugSocketEntity)((PlugSocketEntity)addClonedEntity).PartnerFB).SourceFB = (IFunctionBlock)tempSrcFBClone.DeepClone();
                    ((PlugSocketEntity)((PlugSocketEntity)addClonedEntity).PartnerFB).DestinationFB = (IFunctionBlock)tempDestFBClone.DeepClone();
                    ((PlugSocketEntity)addClonedEntity).PartnerFB = (IFunctionBlock)((PlugSocketEntity)addClonedEntity).PartnerFB.DeepClone();
                    ((PlugSocketEntity)((PlugSocketEntity)addClonedEntity).PartnerFB).PartnerFB = (IFunctionBlock)addClonedEntity;

                    // Raise command
                    RaiseExcuteCommandEvent(UndoRedoCommandActionType.Add, addClonedEntity, ActionType.UserAction);
                }               
            }
        }

        /// <summary>
        /// Call UndoRedoCommandActionType to redo the action
        /// </summary>
        public override void ExecuteRedoAction()
        {
            foreach (IFBEntity item in UndoRedoData.FbEntities)
            {
                if (item is IWire)
                {
                    // Redo skips feedback wires entirely. Only a wire whose end is not a
                    // VerticalFeedBackPoint and whose source is not a VerticalFeedBackRetreat is
                    // re-added, with ActionType.TextWhenConnectorSelected.
                    if (!((IWire)item).EndConnector.FunctionBlockType.Equals(FBType.VerticalFeedBackPoint))
                    {
                        if (!((IWire)item).SourceConnector.FunctionBlockType.Equals(FBType.VerticalFeedBackRetreat))
                        {
                            RaiseExcuteCommandEvent(UndoRedoCommandActionType.Add, item.DeepClone(), ActionType.TextWhenConnectorSelected);
                        }
                    }
                }
                else
                {
                    // The pair is rebuilt the same way as in undo, but here the linked plug-socket
                    // pair is deleted rather than added.
                    IFBEntity clonedEntity = (item.DeepClone());
                    IFunctionBlock tempSrcFBClone = ((PlugSocketEntity)clonedEntity).SourceFB;
                    IFunctionBlock tempDestFBClone = ((PlugSocketEntity)clonedEntity).DestinationFB;

                    // Set source function block references
                    ((PlugSocketEntity)clonedEntity).SourceFB = (IFunctionBlock)tempSrcFBClone.DeepClone();
                    ((PlugSocketEntity)clonedEntity).DestinationFB = (IFunctionBlock)tempDestFBClone.DeepClone();
                    ((PlugSocketEntity)((PlugSocketEntity)clonedEntity).PartnerFB).SourceFB = (IFunctionBlock)tempSrcFBClone.DeepClone();
                    ((PlugSocketEntity)((PlugSocketEntity)clonedEntity).PartnerFB).DestinationFB = (IFunctionBlock)tempDestFBClone.DeepClone();
                    ((PlugSocketEntity)clonedEntity).PartnerFB = (IFunctionBlock)((PlugSocketEntity)clonedEntity).PartnerFB.DeepClone();
                    ((PlugSocketEntity)((PlugSocketEntity)clonedEntity).PartnerFB).PartnerFB = (IFunctionBlock)clonedEntity;

                    // Raise command
                    RaiseExcuteCommandEvent(UndoRedoCommandActionType.Delete, clonedEntity, ActionType.TextWhenConnectorSelected);
                }                
            }
        }

    }
}
