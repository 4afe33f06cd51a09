using FBCommonInterfaces;
using FBCommonInterfaces.EventClasses;
using WindLDR.Globals.Enums;

namespace FBDDataClasses.UndoRedo.UndoRedoCommand
{
    /// <summary>
    /// Command to Add Text object
    /// </summary>
    public class CommandAddTextObjectEntity : UndoRedoActionData
    {
        /// <summary>
        /// Constructor of CommandAddTextObjectEntity
        /// </summary>
        /// <param name="data">ActionData</param>
        public CommandAddTextObjectEntity(ActionData data)
        {
            UndoRedoData = data;
        }

        /// <summary>
        /// Call UndoRedoCommandActionType:Delete to Undo the action
        /// </summary>
        public override void ExecuteUndoAction()
        {
            foreach (ITextObject item in UndoRedoData.TextObjectEntityList)
            {            
                // Each text object is deleted in its own event; an empty TextObjectEntityList
                // raises nothing.
                RaiseExcuteCommandEvent(UndoRedoCommandActionType.Delete, item, ActionType.UserAction);
            }
        }

        /// <summary>
        /// Call UndoRedoCommandActionType:Add to redo the action
        /// </summary>
        public override void ExecuteRedoAction()
        {
            foreach (ITextObject item in UndoRedoData.TextObjectEntityList)
            {
                // Each item is deep-cloned before it is added, so the stored list stays apart from
                // what goes onto the diagram and redo can run again.
                RaiseExcuteCommandEvent(UndoRedoCommandActionType.Add, item.DeepClone(), ActionType.TextWhenConnectorSelected);
            }
        }

    }
}
