using FBCommonInterfaces;
using FBCommonInterfaces.EventClasses;
using WindLDR.Globals.Enums;


namespace FBDDataClasses.UndoRedo.UndoRedoCommand
{
    /// <summary>
    /// Command to Delete Text object and Function Block
    /// </summary>
    class CommandDeleteTextObjectAndFunctionBlock : UndoRedoActionData
    {
        /// <summary>
        /// Constructor of CommandDeleteTextObjectAndFunctionBlock
        /// </summary>
        /// <param name="data">ActionData</param>
        public CommandDeleteTextObjectAndFunctionBlock(ActionData data)
        {
            UndoRedoData = data;
        }

        /// <summary>
        /// Call UndoRedoCommandActionType:Add to Undo the action
        /// </summary>
        public override void ExecuteUndoAction()
        {
            // Undo brings the deleted blocks and text objects back by raising Add for the stored
            // ActionData as one event.
            RaiseExcuteCommandEvent(UndoRedoCommandActionType.Add, ActionType.UserAction, UndoRedoData);
        }

        /// <summary>
        /// Call UndoRedoCommandActionType:Delete to redo the action
        /// </summary>
        public override void ExecuteRedoAction()
        {
            // Redo deletes with ActionType.TextWhenConnectorSelected, while undo adds with
            // ActionType.UserAction.
            RaiseExcuteCommandEvent(UndoRedoCommandActionType.Delete, ActionType.TextWhenConnectorSelected, UndoRedoData);
        }

    }
}
