using CommonInterfaces;
using FBCommonInterfaces.EventClasses;
using FBD.CommonEnumerations;
using Globals.FBD;
using System;
using System.Collections.Generic;
using System.Drawing;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals.Enums;

namespace FBCommonInterfaces
{
	/// <summary>
	/// Circuit diagram model: holds blocks, wires and text objects, validates them against the
	/// selected PLC, and owns the undo and redo stack.
	/// </summary>
	public interface ICircuitDiagram : IProgramEditor
	{
		// get the total function block in the circuit diagram
		int GetTotalFunctionalBlocks();

		// Get the total no of wires available in the circuitdiagram
		int GetWireCount();

		/******************************************************************************
		 *  Method         : GetFunctionBlock
		 * 
		 *  Description    : Returns the Function Block using the Function block type
		 * 					and number combination.
		 * 
		 *  Input  : blcktype - enumeration FBType
		 *           blockNumber - Integer representing the block number
		 * 
		 *  Output : instance of the FunctionBlock interface
		 * 
		 ******************************************************************************/
		IFunctionBlock GetFunctionBlock(FBType blockType, int blockNumber);

		/******************************************************************************
		 *  Method         : GetFunctionBlock
		 * 
		 *  Description    : Returns the Function Block using the device address.
		 * 
		 *  Input  : deviceAddress - device address of the function block
		 * 
		 *  Output : instance of the FunctionBlock interface
		 * 
		 ******************************************************************************/
		IFunctionBlock GetFunctionBlock(string deviceAddress);

		// symbol table used by the circuit diagram
		ISymbolTable SymbolTable { get; }

		// indicates if the circuit diagram is the uploaded one used for program comparison
		bool IsUploadedCircuitForProgramCompare { get; set; }

		// keeps the text objects that are expanded to the same network
		List<ITextObject> TextObjectElements
		{
			get;
			set;
		}

		/// <summary>
		/// Kind of the undo or redo command currently being handled.
		/// </summary>
		UndoRedoCommandActionType UndoRedoActionCommand { get; }


		// keeps the list of objects that are in the block list
		List<IFBEntity> FBPElements
		{
			get;
			set;
		}

		/// <summary>
		/// True when adding this entity keeps its block type within the limit of the current PLC.
		/// </summary>
		bool MaxLimitOfFBTYpeForCurrentPLC(IFBEntity fbEntity);

		bool IsFunctionBlockValidForSelectedPlc(FBType fbType);

		bool IsDeviceUsedOnFBD(string device);
		/***********************************************************************************
		 *  Method         :AddEntity
		 * 
		 *  Description    :  Interface method to add a new entity to the function blocklist
		 * 					 the new entity it can either be a function block or a wire
		 * 
		 *  Input  : entity - instance of IEntity
		 * 
		 *  Output : boolean true - if the operation is successful, false if not.
		 *  
		 *  
		 *  Notes  : As the function blocklist keeps both the wire and the function block list
		 *			 the interface methods like addentity / removeEntity takes paramater as 
		 *			 entity based.
		 * 
		 ***********************************************************************************/

		bool AddEntity(IFBEntity entity, EnumEntityAddAction action, params bool[] isAutoFBInsertion);

		/***********************************************************************************
		 *  Method         : RemoveEntity
		 * 
		 *  Description    :  Interface method to remove the entity from the function block list
		 * 					 the entity incase be a wire or a function block.
		 * 
		 *  Input  : entity - instance of type IEntity
		 * 
		 *  Notes  : If a function block is removed all the connecting Wires will be deleted if the
		 *			 entity is a wire it will be removed from the respective connectors.
		 * 
		 ***********************************************************************************/
		void RemoveEntity(IFBEntity entity);


		/// <summary>
		/// Finds a wire from its block type, block number and connector number at both ends. The
		/// source and end parameters must not be swapped.
		/// </summary>
		IWire GetWireFromBlockAndConnectorNumber(FBType sourceBlockType, int sourcBlockNumber, int sourceConnector, FBType endBlockType, int endBlockNumber, int endConnector);

		// added to support Undo Redo
		IUndoRedo UndoRedoObject { get; }

		/// <summary>
		/// Checks whether wiring would form a loop back from fbToCheck to startFB, so a cycle can
		/// be rejected before the wire is added.
		/// </summary>
		bool IsWireRecursionCreated(IFunctionBlock fbToCheck, IFunctionBlock startFB);


		/// <summary>
		/// Writes the differences to compareResult rather than returning them.
		/// </summary>
		void CompareUploadedCircuit(ICircuitDiagram uploadedCircuit, ICompareResult compareResult);

		List<IFunctionBlock> GetFunctionBlocksForProgramComparison(ICircuitDiagram uploadedCircuit);

		// Previously pressed undo wont be enabled.
		void CompleteUndoRedo(ActionType undoRedoAction);

		/// <summary>
		/// The overloads record a step from action data, a single entity or a single text object.
		/// The text object variants keep text objects on the same stack as blocks.
		/// </summary>
		void AddItemForUndoRedoAction(FBDUndoRedoActionType actionTYpe, IActionData data);

		void AddItemForUndoRedoAction(FBDUndoRedoActionType dataActionType, IFBEntity entity);
		void AddTextObjectAndFBItemForUndoRedoAction(FBDUndoRedoActionType dataActionType, IActionData data);

		void ClearAllUndoRedoActions();
		/// <summary>
		/// The params flag is optional, so callers may leave it out.
		/// </summary>
		void DeleteSelectedEntity(IFBEntity entity, params bool[] canBlockDeletion);
		bool FunctionBlockEntityIsTerminal(IFBEntity fbEntity);

		IFBEntity GetEntityForCoOrdinate(Rectangle blockRect);

		// returns the function block that contains the device address passed as the argument.
		IFunctionBlock GetFunctionBlockForDeviceAddress(string deviceAddress);

		/// <summary>
		/// Looks the device address up in the given circuit, for example the uploaded one during
		/// comparison.
		/// </summary>
		IFunctionBlock GetFunctionBlockForDeviceAddressForCompare(string deviceAddress, ICircuitDiagram circuit);

		/// <summary>
		/// This methods returns a boolean indicating if the device address passed as a parameter is used in the
		/// circuit diagram all over.
		/// Used By : Function blocks for validation wile entering device addresses
		/// </summary>
		/// <param name="currentFB">Instance of the function block being validated</param>
		/// <param name="deviceAddress">The device address being validated.</param>
		/// <returns>boolean indicating if the current device address is used in the circuit diagram</returns>
		bool IsBasicOperandDeviceAddressInUsed(IFunctionBlock currentFB, string deviceAddress);

		// Updates the wire created for any connection made
		void UpdateConnectorWireInformation(IFBEntity entity);

		//Gets the selection area.
		Point SelectionArea { get; set; }
		IWire GetWireFromConnectors(IFBConnector inputConnector, IFBConnector outputConnector);

		//Gets Function Block Execution Order List for PC Simulator
		List<IFunctionBlock> FunctionBlockExecutionOrder { get; set; }
		/// <summary>
		/// Recomputes resource allocation after blocks change.
		/// </summary>
		void UpdateResourceAllocationInformations();

		event EventHandler OnUndoRedoActioneRfreshButtons;
		/// <summary>
		/// Builds a text object from its text, screen and geometry.
		/// </summary>
		ITextObject GetTextObject(int textLength, string text, int screenID, Point location, int width, int height);

		bool AddTextObjectEntity(ITextObject entity, EnumEntityAddAction action);

		void RemoveTextObjectEntity(ITextObject entity);

		void AddItemForUndoRedoAction(FBDUndoRedoActionType dataActionType, ITextObject txtobj);
		void AddTextObjectItemForUndoRedoAction(FBDUndoRedoActionType dataActionType, IActionData data);
		void SetTextObjectIsSelected();
		List<ITextObject> DeepCloneTextObject(List<ITextObject> textObjList);
		/// <summary>
		/// Unlike GetEntityForCoOrdinate, this looks for an entity that intersects the rectangle.
		/// </summary>
		IFBEntity GetIntersectedEntityForCoOrdinate(Rectangle blockRect);
	}
}
