/*
 * Event data for an undo or redo command, built by one of three constructors. Each constructor
 * sets the command kind and the ActionType but only one payload: an IFBEntity, an ITextObject or
 * an IActionData. The other two payload properties stay null, so a handler has to check which
 * payload is present before using it.
 */
using System;
using WindLDR.Globals.Enums;

namespace FBCommonInterfaces.EventClasses
{
	//added to suport undo and redo
	public class UndoRedoActionArgs : EventArgs
	{
		private UndoRedoCommandActionType executueAction;
		private IFBEntity fbEntity;
		private ActionType undoRedoAction;
		private IActionData actionDataForUndoRedo;
		private ITextObject txtObjEntity;

		public UndoRedoActionArgs(
			UndoRedoCommandActionType action
			, IFBEntity entity
			, ActionType undRedo)
		{
			executueAction = action;
			fbEntity = entity;
			undoRedoAction = undRedo;
		}

		public UndoRedoActionArgs(
			UndoRedoCommandActionType action
			, ITextObject txtobj
			, ActionType undRedo)
		{
			executueAction = action;
			txtObjEntity = txtobj;
			undoRedoAction = undRedo;
		}

		public UndoRedoActionArgs(
			UndoRedoCommandActionType action
			, ActionType undRedo, IActionData actionDataForUndoRedo)
		{
			executueAction = action;
			undoRedoAction = undRedo;
			this.actionDataForUndoRedo = actionDataForUndoRedo;
		}

		public UndoRedoCommandActionType UndoRedoExecuteCommandAction
		{
			get { return executueAction; }
		}

		public IFBEntity FBEntity
		{
			get { return fbEntity; }
		}

		public ActionType UndoRedoActionType
		{
			get { return undoRedoAction; }
		}

		public IActionData ActionDataForUndoRedo
		{
			get { return actionDataForUndoRedo; }
		}

		public ITextObject TextObjEntity
		{
			get { return txtObjEntity; }
		}
	}
	/// <summary>
	/// The kind of editing command being undone or redone, read back through
	/// UndoRedoExecuteCommandAction.
	/// </summary>
	public enum UndoRedoCommandActionType
    {
		Add,
		Delete,
		Update,
		PasteCommand,
		CopyCommand
    }
}
