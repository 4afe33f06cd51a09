namespace FBDDataClasses.UndoRedo.UndoRedoCommand
{
    using FBCommonInterfaces;
    using FBCommonInterfaces.EventClasses;

    using WindLDR.Globals.Enums;

    /// <summary>
    /// The class to Add FB Entity commands
    /// </summary>
    public class CommandAddFBEntity : UndoRedoActionData
    {
        /// <summary>
        /// Initializes a new instance of the CommandAddFBEntity class
        /// </summary>
        /// <param name="data">Data object</param>
        public CommandAddFBEntity(ActionData data)
        {
            UndoRedoData = data;
        }

        #region IUndoRedoActionExecuter

        /// <summary>
        /// Executes the undo action for the command by raising the execute command event
        /// </summary>
        public override void ExecuteUndoAction()
        {
            // Undo of an add deletes every recorded entity; each event gets a deep clone so the
            // handler never holds the objects stored in this command, which keeps later redo calls
            // reusable.
            foreach (IFBEntity fbEntity in UndoRedoData.FbEntities)
            {
                RaiseExcuteCommandEvent(
                    UndoRedoCommandActionType.Delete,
                    fbEntity.DeepClone(),
                    ActionType.UndoAction);
            }
        }

        /// <summary>
        /// Executes the Redo action for the command by raising the execute command event
        /// </summary>
        public override void ExecuteRedoAction()
        {
            foreach (IFBEntity fbEntity in UndoRedoData.FbEntities)
            {
                // Both branches raise the same Add event, so wires and blocks are re-added in the
                // order they appear in the list.
                if (fbEntity.FunctionBlockType == FBD.CommonEnumerations.FBType.LINE)
                {
                    RaiseExcuteCommandEvent(
                        UndoRedoCommandActionType.Add,
                        fbEntity.DeepClone(),
                        ActionType.RedoAction);
                }
                else
                {
                    RaiseExcuteCommandEvent(
                        UndoRedoCommandActionType.Add,
                        fbEntity.DeepClone(),
                        ActionType.RedoAction);
                }
            }
        }
        #endregion IUndoRedoActionExecuter
    }
}
