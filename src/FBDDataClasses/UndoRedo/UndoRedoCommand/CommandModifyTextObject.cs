using FBCommonInterfaces;
using FBCommonInterfaces.EventClasses;
using WindLDR.Globals.Enums;


namespace FBDDataClasses.UndoRedo.UndoRedoCommand
{    
    /// <summary>
    /// Command to modify TextObject
    /// </summary>
    public class CommandModifyTextObject : UndoRedoActionData
    {
        /// <summary>
        /// This flag is only stored and exposed through Transformable; the undo and redo here never
        /// read it.
        /// </summary>
        private bool isTransform;

        /// <summary>
        /// Constructor of CommandModifyTextObject
        /// </summary>
        /// <param name="data">ActionData</param>
        /// <param name="isTransformable">bool</param>
        public CommandModifyTextObject(ActionData data, bool isTransformable)
        {
            UndoRedoData = data;
            isTransform = isTransformable;
        }

        /// <summary>
        /// Call UndoRedoCommandActionType:-Modify and  ActionType:- Normal to Undo the action
        /// </summary>
        public override void ExecuteUndoAction()
        {
            foreach (ITextObject item in UndoRedoData.TextObjectEntityList)
            {
                // Undo passes the stored text object itself, without a clone, while redo clones;
                // whatever the handler does to it changes the snapshot.
                RaiseExcuteCommandEvent(UndoRedoCommandActionType.Update, item, ActionType.UserAction);
            }
        }

        /// <summary>
        /// Call UndoRedoCommandActionType:-Modify and  ActionType:- TextWhenConnectorSelected to redo the action
        /// </summary>
        public override void ExecuteRedoAction()
        {
            // Redo reads ModifiedTextObjectEntityList, while undo reads TextObjectEntityList, so
            // the two lists hold the state after and before the edit.
            foreach (ITextObject item in UndoRedoData.ModifiedTextObjectEntityList)
            {
				RaiseExcuteCommandEvent(UndoRedoCommandActionType.Update, item.DeepClone(), ActionType.TextWhenConnectorSelected);
            }
        }

        /// <summary>
        /// Define transform is present or not
        /// </summary>
        public bool Transformable
        {
            get
            {
                return isTransform;
            }
        }
    }
}
