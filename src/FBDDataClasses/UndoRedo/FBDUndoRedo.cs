/*
 * Undo and redo are run by moving recorded action objects between two stacks and then telling the
 * moved object to reverse or reapply itself. FBDUndoRedo owns one UndoRedoStackHandler and
 * forwards every call to it. On undo, the handler moves the newest entry from the undo stack to
 * the redo stack, and redo reverses that move. Recording a new action empties the redo stack.
 * UndoRedoActionData is a base class whose virtual undo and redo methods do nothing; derived
 * classes can use its protected helpers to report entities through OnExecuteCommand.
 */
namespace FBDDataClasses.UndoRedo
{
    using System;
    using System.Collections.Generic;
    using FBCommonInterfaces;
    using FBD.CommonEnumerations;

    public class FBDUndoRedo : IUndoRedo
    {
        /// <summary>
        /// Each FBDUndoRedo instance has its own caretaker, so separate instances keep separate
        /// histories.
        /// </summary>
        UndoRedoStackHandler caretaker = new UndoRedoStackHandler();

        public void UndoAction()
        {
            // The memento is already on the redo stack when ExecuteUndoAction runs. An empty undo
            // stack yields null, so the call then does nothing.
            IUndoRedoActionData memento = null;
            memento = caretaker.GetUndoMemento();
            if (null != memento)
            {
                memento.ExecuteUndoAction();
            }
        }

        public void RedoAction()
        {
            // Mirror of UndoAction: the memento is back on the undo stack before ExecuteRedoAction
            // runs.
            IUndoRedoActionData memento = null;
            memento = caretaker.GetRedoMemento();
            if (null != memento)
            {
                memento.ExecuteRedoAction();
            }
        }

        public void AddAction(IUndoRedoActionData actionData)
        {
            // A null action is ignored by the handler. A non-null one discards every pending redo
            // entry.
            caretaker.InsertMementoForUndoRedo(actionData);
        }
        public void ClearAllActions()
        {
            caretaker.ClearAllMementoForUndoRedo();
        }

        public bool IsUndoPossible()
        {
            return caretaker.IsUndoPossible();
        }

        public bool IsRedoPossible()
        {
            return caretaker.IsRedoPossible();
        }
    }

    public class UndoRedoActionData : IUndoRedoActionData
    {
        #region AttributeDeclaration.

        protected IActionData UndoRedoData;
        #endregion


        #region EventDeclaration
        /// <summary>
        /// The base implementation does nothing, so an instance that is not subclassed is recorded
        /// but has no effect on undo or redo.
        /// </summary>
        public virtual void ExecuteUndoAction()
        {
        }

        public virtual void ExecuteRedoAction()
        {
        }
    
        /// <summary>
        /// The raising helpers invoke this without a null check, so a handler must be attached
        /// before any of them runs.
        /// </summary>
        public event EventHandler<FBCommonInterfaces.EventClasses.UndoRedoActionArgs> OnExecuteCommand;
        #endregion


        #region OperationsDefn.


        protected IWire AddWireEntity(IWire entity)
        {
            // This returns a new Wire built from only the given wire's source and end connectors,
            // not the passed instance.
            IWire wireEntity = new Wire.Wire(entity.SourceConnector, entity.EndConnector);
            return wireEntity;
        }

        protected void RaiseExcuteCommandEvent(FBCommonInterfaces.EventClasses.UndoRedoCommandActionType actionType, IFBEntity entity, WindLDR.Globals.Enums.ActionType undoRedoAction)
        {
            FBCommonInterfaces.EventClasses.UndoRedoActionArgs eve = new FBCommonInterfaces.EventClasses.UndoRedoActionArgs(actionType, entity, undoRedoAction);
            // The single entity or text object is passed as given, unlike the action-data
            // overload, which sends deep clones.
            OnExecuteCommand(this, eve);
        }
        protected void RaiseExcuteCommandEvent(FBCommonInterfaces.EventClasses.UndoRedoCommandActionType actionType, ITextObject txtobj, WindLDR.Globals.Enums.ActionType undoRedoAction)
        {
            FBCommonInterfaces.EventClasses.UndoRedoActionArgs eve = new FBCommonInterfaces.EventClasses.UndoRedoActionArgs(actionType, txtobj, undoRedoAction);
            OnExecuteCommand(this, eve);
        }
        /// <summary>
        /// Raises the command event for the entities and text objects held in the action data.
        /// </summary>
        /// <param name="undoRedoAction"></param>
        protected void RaiseExcuteCommandEvent(FBCommonInterfaces.EventClasses.UndoRedoCommandActionType actionType, WindLDR.Globals.Enums.ActionType undoRedoAction, IActionData actionData)
        {
            // Paste and Update (a block's properties, replaced by its copy from before or after the
            // change) raise a single event carrying the whole action data. Every other type raises
            // one event per entity and one per text object.
            if (actionType == FBCommonInterfaces.EventClasses.UndoRedoCommandActionType.PasteCommand || actionType == FBCommonInterfaces.EventClasses.UndoRedoCommandActionType.Update)
            {
                FBCommonInterfaces.EventClasses.UndoRedoActionArgs eve1 = new FBCommonInterfaces.EventClasses.UndoRedoActionArgs(actionType, undoRedoAction, actionData);
                OnExecuteCommand(this, eve1);
            }
            else
            {
                foreach (IFBEntity entity in actionData.FbEntities)
                {
                    //Do not copy wires connected to a power rail.
                    if (!((actionType == FBCommonInterfaces.EventClasses.UndoRedoCommandActionType.CopyCommand)
                            && entity is IWire
                                && ((entity as IWire).SourceConnector.FunctionBlockType == FBType.LeftPowerRail
                                    || (entity as IWire).EndConnector.FunctionBlockType == FBType.RightPowerRail)))
                    {
                        // Each event carries a DeepClone of the entity rather than the instance
                        // held in the action data.
                        FBCommonInterfaces.EventClasses.UndoRedoActionArgs eve = new FBCommonInterfaces.EventClasses.UndoRedoActionArgs(actionType, entity.DeepClone(), undoRedoAction);
                        OnExecuteCommand(this, eve);
                    }
                }
                //Raises Event with deep Copyed Data.
                foreach (ITextObject txtobj in actionData.TextObjectEntityList)
                {

                    // Text objects are never filtered, not even for CopyCommand.
                    FBCommonInterfaces.EventClasses.UndoRedoActionArgs eve = new FBCommonInterfaces.EventClasses.UndoRedoActionArgs(actionType, txtobj.DeepClone(), undoRedoAction);
                    OnExecuteCommand(this, eve);
                }
            }
        }
        #endregion
    }


    /// <summary>
    /// This is the Caretaker which stores the Memento inside UndoRedoStack
    /// </summary>
    public class UndoRedoStackHandler
    {
        /// <summary>
        /// The top of UndoStack is the most recently recorded action that has not been undone.
        /// </summary>
        Stack<IUndoRedoActionData> UndoStack = new Stack<IUndoRedoActionData>();
        Stack<IUndoRedoActionData> RedoStack = new Stack<IUndoRedoActionData>();


        /// <summary>
        /// Pop Memento from UndoStack and Push Memento to RedoStack.
        /// </summary>
        /// <returns></returns>
        public IUndoRedoActionData GetUndoMemento()
        {
            // This guard is needed because Stack.Pop on an empty stack throws
            // InvalidOperationException.
            if (IsUndoPossible())
            {
                IUndoRedoActionData memento = UndoStack.Pop();
                // Pushing onto RedoStack lets the next redo return this same memento.
                RedoStack.Push(memento);
                return memento;
            }
            return null;
        }

        public IUndoRedoActionData GetRedoMemento()
        {
            if (IsRedoPossible())
            {
                IUndoRedoActionData memento = RedoStack.Pop();
                // Returning the memento to UndoStack lets it be undone again.
                UndoStack.Push(memento);
                return memento;
            }
            return null;
        }

        /// <summary>
        /// Called when any action is performed.
        /// </summary>
        public void InsertMementoForUndoRedo(IUndoRedoActionData entity)
        {
            // A null entity leaves both stacks unchanged, including any pending redo history.
            if (null != entity)
            {
                //1. Push entity to UndoStack
                UndoStack.Push(entity);

                //2. Clear RedoStack.
                RedoStack.Clear();
            }
        }

        public void ClearAllMementoForUndoRedo()
        {
            UndoStack.Clear();
            RedoStack.Clear();
        }
        #region Check if Undo/Redo is possible.

        public bool IsUndoPossible()
        {
            // This is a plain non-empty test, the same condition IsRedoPossible checks for
            // RedoStack.
            if (UndoStack.Count >= 1)
            {
                return true;
            }
            return false;
        }

        public bool IsRedoPossible()
        {
            if (RedoStack.Count == 0)
            {
                return false;
            }
            return true;
        }
        #endregion
    }

}
