using FBCommonInterfaces;
using FBCommonInterfaces.EventClasses;
using WindLDR.Globals.Enums;


namespace FBDDataClasses.UndoRedo.UndoRedoCommand
{
    /// <summary>
    /// Command to Delete Text object
    /// </summary>
    public class CommandDeleteTextObjectEntity : UndoRedoActionData
    {
        /// <summary>
        /// Constructor of CommandDeleteTextObjectEntity
        /// </summary>
        /// <param name="data">ActionData</param>
        public CommandDeleteTextObjectEntity(ActionData data)
        {
            UndoRedoData = data;
        }

        /// <summary>
        /// Call UndoRedoCommandActionType:Add to Undo the action
        /// </summary>
        public override void ExecuteUndoAction()
        {
            foreach (ITextObject entity in UndoRedoData.TextObjectEntityList)
            {
                // The object re-added on undo is a deep clone, so the stored entity is never
                // handed to the diagram and later undo or redo runs see it unchanged.
                RaiseExcuteCommandEvent(UndoRedoCommandActionType.Add, entity.DeepClone(), ActionType.UserAction);
                
            }
        }

        /// <summary>
        /// Call UndoRedoCommandActionType:Delete to redo the action
        /// </summary>
        public override void ExecuteRedoAction()
        {
            foreach (ITextObject item in UndoRedoData.TextObjectEntityList)
            {
                // Redo deletes each text object again through a clone, one event per object.
                RaiseExcuteCommandEvent(UndoRedoCommandActionType.Delete, item.DeepClone(), ActionType.TextWhenConnectorSelected);                
            }
            
        }

    }
}
