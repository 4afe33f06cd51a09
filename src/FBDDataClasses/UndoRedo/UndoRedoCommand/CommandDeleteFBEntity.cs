namespace FBDDataClasses.UndoRedo.UndoRedoCommand
{
    using FBCommonInterfaces.EventClasses;

    using FBD.CommonEnumerations;

    using FBCommonInterfaces;

    using WindLDR.Globals.Enums;

    /// <summary>
    /// The class to delete FB Entity commands
    /// </summary>
    public class CommandDeleteFBEntity : UndoRedoActionData
    {
        /// <summary>
        /// Initializes a new instance of the CommandDeleteFBEntity class
        /// </summary>
        /// <param name="data">Data object</param>
        public CommandDeleteFBEntity(ActionData data)
        {
            UndoRedoData = data;
        }

        #region IUndoRedoActionExecuter

        /// <summary>
        /// Executes the undo action for the command by raising the execute command event
        /// </summary>
        public override void ExecuteUndoAction()
        {
            // Undo of a delete re-adds every recorded entity, wires included; both branches raise
            // the same event with a deep clone.
            foreach (IFBEntity fbEntity in UndoRedoData.FbEntities)
            {
                if (fbEntity.FunctionBlockType == FBType.LINE)
                {
                    RaiseExcuteCommandEvent(
                        UndoRedoCommandActionType.Add,
                        fbEntity.DeepClone(),
                        ActionType.UndoAction);
                }
                else
                {
                    RaiseExcuteCommandEvent(
                        UndoRedoCommandActionType.Add,
                        fbEntity.DeepClone(),
                        ActionType.UndoAction);
                }
            }
        }

        /// <summary>
        /// Executes the redo action for the command by raising the execute command event
        /// </summary>
        public override void ExecuteRedoAction()
        {
            foreach (IFBEntity fbEntity in UndoRedoData.FbEntities)
            {
                // On redo, a wire whose source is an LDC block or whose end is an AI block raises
                // no delete event, while undo re-added it; every other entity is deleted again
                // from a deep clone.
                if (fbEntity is IWire && (((IWire)fbEntity).SourceConnector.FunctionBlockType == FBType.LDC ||
                    ((IWire)fbEntity).EndConnector.FunctionBlockType == FBType.AI))
                {
                    // Do Nothing
                }
                else
                {
                    RaiseExcuteCommandEvent(
                        UndoRedoCommandActionType.Delete,
                        fbEntity.DeepClone(),
                        ActionType.RedoAction);
                }
            }
        }
        #endregion IUndoRedoActionExecuter
    }
}
