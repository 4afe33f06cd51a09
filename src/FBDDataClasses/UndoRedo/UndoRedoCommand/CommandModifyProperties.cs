/*
 * Undoes and redoes property changes by raising one Update event per modified entity. Each event
 * carries a fresh ActionData that pairs a clone from FbEntities with the clone at the same index
 * in ModifiedDrawingEntityObj, so the two lists are matched by position.
 */
using System.Collections.Generic;
using FBCommonInterfaces;
using FBCommonInterfaces.EventClasses;
using WindLDR.Globals.Enums;


namespace FBDDataClasses.UndoRedo.UndoRedoCommand
{    
    /// <summary>
    /// Command to modify Properties
    /// </summary>
    public class CommandModifyProperties : UndoRedoActionData
    {
        /// <summary>
        /// Constructor of CommandModifyProperties
        /// </summary>
        /// <param name="data">ActionData</param>
        public CommandModifyProperties(ActionData data)
        {
            UndoRedoData = data;
        }

        /// <summary>
        /// Call UndoRedoCommandActionType:-Modify and  ActionType:- Normal to Undo the action
        /// </summary>
        public override void ExecuteUndoAction()
        {
            // Undo puts the FbEntities clone first and the modified clone second. With two
            // entities, this raises two events, each holding one-element lists.
            // ModifiedDrawingEntityObj must be at least as long as FbEntities, or the indexer
            // throws.
            for (int ind = 0; ind < UndoRedoData.FbEntities.Count; ind++)
            {
                List<IFBEntity> fbEntits = new List<IFBEntity>();
                fbEntits.Add(UndoRedoData.FbEntities[ind].DeepClone());

                List<IFBEntity> modifedObj = new List<IFBEntity>();
                modifedObj.Add(UndoRedoData.ModifiedDrawingEntityObj[ind].DeepClone());

                ActionData data = new ActionData(fbEntits, modifedObj);
                RaiseExcuteCommandEvent(UndoRedoCommandActionType.Update, ActionType.UserAction, data);
            }
        }

        /// <summary>
        /// Call UndoRedoCommandActionType:-Modify and  ActionType:- TextWhenConnectorSelected to redo the action
        /// </summary>
        public override void ExecuteRedoAction()
        {
            // Redo swaps the order, putting the ModifiedDrawingEntityObj clone first, and loops
            // over that list's count, so here FbEntities must be at least as long.
            for (int ind = 0; ind < UndoRedoData.ModifiedDrawingEntityObj.Count; ind++)
            {
                List<IFBEntity> modifedObj = new List<IFBEntity>();
                modifedObj.Add(UndoRedoData.FbEntities[ind].DeepClone());

                ActionData data = new ActionData(new List<IFBEntity>() {UndoRedoData.ModifiedDrawingEntityObj[ind].DeepClone()}, modifedObj);
                RaiseExcuteCommandEvent(UndoRedoCommandActionType.Update, ActionType.TextWhenConnectorSelected, data);
            }
        }

    }
}
