using FBCommonInterfaces;
using FBCommonInterfaces.EventClasses;
using WindLDR.Globals.Enums;


namespace FBDDataClasses.UndoRedo.UndoRedoCommand
{
    /// <summary>
    /// Command to Add Text object and Funciton Block
    /// </summary>
    class CommandAddTextObjectAndFunctionBlock : UndoRedoActionData
    {
        /// <summary>
        /// Constructor of CommandAddTextObjectAndFunctionBlock
        /// </summary>
        /// <param name="data">ActionData</param>
        public CommandAddTextObjectAndFunctionBlock(ActionData data)
        {
            UndoRedoData = data;
        }

        /// <summary>
        /// Call UndoRedoCommandActionType:Delete to Undo the action
        /// </summary>
        public override void ExecuteUndoAction()
        {
            // Undo raises Delete for the whole ActionData in one event, so the blocks and text
            // objects recorded together are removed together.
            RaiseExcuteCommandEvent(UndoRedoCommandActionType.Delete, ActionType.UserAction, UndoRedoData);
        }

        /// <summary>
        /// Call UndoRedoCommandActionType:Add to redo the action
        /// </summary>
        public override void ExecuteRedoAction()
        {
            // Redo raises Add with ActionType.UserAction and the same ActionData, so undo and redo
            // both work on the stored snapshot.
            RaiseExcuteCommandEvent(UndoRedoCommandActionType.Add, ActionType.UserAction, UndoRedoData);
        }

    }
}
