/*
 * Undoes and redoes the division of a wire by raising Add or Delete command events for deep clones
 * of each entry in the stored ActionData.FbEntities, mirroring CommandConnectWire with the roles
 * swapped. On undo, ordinary wires are re-added, feedback wires raise nothing and plug-socket
 * pairs are deleted. On redo, ordinary wires are deleted, feedback wires are added and plug-socket
 * pairs are added. Plug-socket entries are first rebuilt as a cloned pair linked to each other.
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
    /// Command to Divide Wire
    /// </summary>
    public class CommandDivideWire : UndoRedoActionData
    {
        /// <summary>
        /// Constructor of CommandDivideWire
        /// </summary>
        /// <param name="data">ActionData</param>
        public CommandDivideWire(ActionData data)
        {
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
                    // A wire is re-added on undo only if its end connector is not a
                    // VerticalFeedBackPoint and its source connector is not a
                    // VerticalFeedBackRetreat; feedback wires raise no event here.
                    if ((!(((IWire)item).EndConnector).FunctionBlockType.Equals(FBType.VerticalFeedBackPoint)) && !(((IWire)item).SourceConnector).FunctionBlockType.Equals(FBType.VerticalFeedBackRetreat))
                    {
                        RaiseExcuteCommandEvent(UndoRedoCommandActionType.Add, item.DeepClone(), ActionType.UserAction);
                    }                    
                }
                else
                {
                    // Non-wire entries must be PlugSocketEntity instances or the casts below
                    // throw. The clone and its partner each get their own deep copies of the
                    // source and destination blocks, and the cloned partner is linked back to this
                    // clone before the pair is deleted.
                    IFBEntity clonedEntity = item.DeepClone();
                    IFunctionBlock tempSrcFBClone = ((PlugSocketEntity)clonedEntity).SourceFB;
                    IFunctionBlock tempDestFBClone = ((PlugSocketEntity)clonedEntity).DestinationFB;

                    // Set source function block references
                    ((PlugSocketEntity)clonedEntity).SourceFB = (IFunctionBlock)tempSrcFBClone.DeepClone();
                    ((PlugSocketEntity)clonedEntity).DestinationFB = (IFunctionBlock)tempDestFBClone.DeepClone();
                    ((PlugSocketEntity)((PlugSocketEntity)clonedEntity).PartnerFB).SourceFB = (IFunctionBlock)tempSrcFBClone.DeepClone();
                    ((PlugSocketEntity)((PlugSocketEntity)clonedEntity).PartnerFB).DestinationFB = (IFunctionBlock)tempDestFBClone.DeepClone();
                    ((PlugSocketEntity)clonedEntity).PartnerFB = (IFunctionBlock)((PlugSocketEntity)clonedEntity).PartnerFB.DeepClone();
                    ((PlugSocketEntity)((PlugSocketEntity)clonedEntity).PartnerFB).PartnerFB = (IFunctionBlock)clonedEntity;

                    RaiseExcuteCommandEvent(UndoRedoCommandActionType.Delete, clonedEntity, ActionType.UserAction);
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
                    // In redo the feedback test is inverted. A wire with a VerticalFeedBackPoint
                    // end or a VerticalFeedBackRetreat source is added with UserAction, and any
                    // other wire is deleted with TextWhenConnectorSelected.
                    if ((((IWire)item).EndConnector).FunctionBlockType.Equals(FBType.VerticalFeedBackPoint) || (((IWire)item).SourceConnector).FunctionBlockType.Equals(FBType.VerticalFeedBackRetreat))
                    {
                        // The entry is cast to the concrete Wire.Wire type before cloning, so a
                        // feedback entry that implements IWire but is not a Wire.Wire throws here.
                        RaiseExcuteCommandEvent(UndoRedoCommandActionType.Add, ((Wire.Wire)item).DeepClone(), ActionType.UserAction);
                    }
                    else
                    {
                        RaiseExcuteCommandEvent(UndoRedoCommandActionType.Delete, item.DeepClone(), ActionType.TextWhenConnectorSelected);
                    }
                }
                else
                {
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

                    // The rebuilt pair is added back with TextWhenConnectorSelected, reversing the
                    // Delete raised by undo.
                    RaiseExcuteCommandEvent(UndoRedoCommandActionType.Add, clonedEntity, ActionType.TextWhenConnectorSelected);
                }
            }
        }
    }
}
