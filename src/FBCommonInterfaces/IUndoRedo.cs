namespace FBCommonInterfaces
{
	//Interface implements the Command Pattern
	public interface IUndoRedoActionData
	{
		//Command interface
		void ExecuteUndoAction();

		/// <summary>
		/// Raises OnExecuteCommand so the circuit diagram applies the change.
		/// </summary>
		void ExecuteRedoAction();

		// added to support Undo and Redo. This object is published by the 
		// circuit Diagram which consumes the Undo/Redo Action Data.
		// An Event will passed as a message to the consumer with the action 
		//type based on undo or redo

		event System.EventHandler<FBCommonInterfaces.EventClasses.UndoRedoActionArgs> OnExecuteCommand;

	}

	//Used by the circuit diagram and implements the 
	//Command Pattern - provides neccessary methods
	//to add undo and redo actions to the stack..
	public interface IUndoRedo
	{
		/// <summary>
		/// Callers should check IsUndoPossible or IsRedoPossible before calling these.
		/// </summary>
		void UndoAction();

		void RedoAction();

		/// <summary>
		/// Pushes a new step onto the undo stack.
		/// </summary>
		void AddAction(IUndoRedoActionData actionData);

		void ClearAllActions();

		bool IsUndoPossible();
		bool IsRedoPossible();
	}
}
