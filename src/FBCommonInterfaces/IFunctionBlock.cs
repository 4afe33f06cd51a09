using CommonInterfaces;
using System;
using System.Collections.Generic;
using System.Drawing;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Structures;

namespace FBCommonInterfaces
{
	/// <summary>
	/// A function block on the diagram: operands, connectors, binary encoding for the compiler,
	/// comparison data and validation.
	/// </summary>
	public interface IFunctionBlock : IFBEntity
	{
		//Added to notify the valid block data need to update in Simulation
		bool IsValidParameterInSimulation { get; set; }

		/// <summary>
		/// Secondary operands derived from the main operand; see ProcessSecondaryOperandList.
		/// </summary>
		System.Collections.Generic.List<WindLDR.Globals.Structures.OperandStruct> ListOfSecondryOperands { get; set; }

		EnumOperandFieldType GetOperandFieldType(int operandIndex);

		void SetOperandStructValue(int operandIndex, string value);

		/// <summary>
		/// The operand index and the operand number may not share a base, so use the matching
		/// accessor for each.
		/// </summary>
		OperandStruct GetOperandStruct(int operandIndxe);

		OperandStruct GetOperand(int operandNumber);
		void SetOperand(int operandNumber, OperandStruct value);

		List<OperandStruct> GetOperandList();

		int FunctionBlockHeight { get; set; }

		/******************************************************************
		*  Get the top left Position of the Functionblock
		* 
		*  Method: StartPosition
		*  Purpose: To get the top left Position of the Functionblock 
		*  Input  : NONE
		*  Output : Returns the Point object
		* ****************************************************************/

		Point StartPosition { get; set; }

		int Inputs { get; }
		int Outputs { get; }
		/// <summary>
		/// The length of each array should match Inputs and Outputs; SetInputs and SetOutputs
		/// change those counts.
		/// </summary>
		IFBConnector[] InputConnectors { get; }
		IFBConnector[] OutputConnectors { get; }
		int BlockNumber { get; set; }

		// used to display the Number of function blocks in the Function blocks
		// drag drop toolbox etc
		string BlockSymbol { get; }
		// used to display the Symbol of the Function Block in the toolbar..
		string OperandSymBol { get; }
		/// <summary>
		/// Byte identifier written into the compiled binary; BinaryCodeTotalBytes is the size of
		/// the block in that binary.
		/// </summary>
		byte FunctionBlockID { get; }
		ushort BinaryCodeTotalBytes { get; }

		void SetOutputs(int noOfOutputs);
		/// <summary>
		/// After changing the connector counts, call AllignConnectorPosition to place the
		/// connectors again.
		/// </summary>
		void SetInputs(int noOfInputs);

		// set the correct position of the connectors
		void AllignConnectorPosition();

		int GetNoOfOperands();

		// operand data for each function block, and this is set to function block numbers as the first value.
		OperandStruct OperandStructure { get; set; }

		////used to verify if the functionblock holds the bit on the value.
		bool IsFunctionBlockBitOn { get; }

		// used to display the type option settings in function block.
		string FunctionBlockDisplayText { get; set; }

		Rectangle BlockRectangle { get; set; }
		/// <summary>
		/// Returns the block bounds computed now; BlockRectangle is the stored value.
		/// </summary>
		Rectangle GetBlockRectangle();
		/// <summary>
		/// Gets sets the current value of the variables/operands..
		/// </summary>
		List<uint> CurrentValue { get; set; }

		//data type of the function block..
		EnumDataTypes DataType { get; set; }
		/// <summary>
		/// Operand data type may differ from the data type of the whole block.
		/// </summary>
		EnumDataTypes GetDataTypeOfEachOperand(int operandIndex);

		EnumDataTypes GetOperandFieldDataType(int operandIndex);

		/// <summary>
		/// Number of operand slots taken up starting at operandIndex.
		/// </summary>
		int GetNumberOfOcupiedOperands(int operandIndex);

		// Data type of the whole Function Block shown below...
		string GetDataTypeSymbol();

		// method used to get binary data for type data and option settings..
		byte[] GetBinaryDataForTypeOptionAndBlockNumber();

		//for calculating the size of the binary code for each function blocks
		//contains the type option data and variable data..
		//used to write the binary data to the output device..
		//to be used by the Compiler when the final code is being written..
		byte[] GetBinaryDataForNotConnectedInput(int connectorNumber, bool isInputInverted);
		/// <summary>
		/// Reserved bytes of the block written into the compiled output.
		/// </summary>
		byte[] GetReserveDataForFunctionBlock();

		// binary data of an input connector
		byte[] GetBinarydataForInputConnector(int number, bool inverted, byte[] operandData);

		// line widths used to draw the connectors
		float GetDrawingLineWidthOfInputConnector(int conenctor);
		/// <summary>
		/// Output connectors take no index, so every output connector uses the same line width.
		/// </summary>
		float GetDrawingLineWidthOfOutConnenctor();

		/// <summary>
		/// Cross reference data is built from both the symbol table and the diagram.
		/// </summary>
		ICrossReferenceInformation GetCrossReferenceData(ISymbolTable symbolTable, ICircuitDiagram circuitDiagram);

		//Reading the data from the output device - cod File..
		void ReadBinaryDataForOptionAndBlockNumberFromCodFile(byte[] codeFileData);

		string GetConnectortDisplayString(int connectorNumber);
		/// <summary>
		/// Display strings for connectors at the given index.
		/// </summary>
		string GetOutputConnectortDisplayString(int connectorNumber);

		// parameter names of the connectors
		string GetParameterNameForInputConnector(int p);
		string GetParameterNameForOutPutConnector();

		string GetParameterDisplayString(int index);


		/// <summary>
		/// To get the device address stored for the function block.
		/// </summary>
		/// <returns>Device Address stored for the function block.</returns>
		string GetDeviceAddress();
		/// <summary>
		/// isCircut selects circuit level comparison; both circuits are passed so connected
		/// addresses can be resolved.
		/// </summary>
		ICompareResultRow GetProgramComparisonData(IFunctionBlock uplodedBlock, bool isCircut, ICircuitDiagram currentCircuit, ICircuitDiagram uploadedCircuit);

		// fills the comparison column names and data specific to the function block
		void GetParameterDataSpecificToFB(IFunctionBlock functionBlock, ref List<string> compareColumnsNames, ref List<string> compareData);


		/// <summary>
		/// This method returns a ArrayList containing the device address corresponding to
		/// the connector values. The array list will only return the non empty and wired device addresses.
		/// </summary>
		/// <returns>ArrayList containing the assigned device addresses for the connected connectors</returns>
		List<string> DeviceAddressComparisonValuesForInputConnectors(IFunctionBlock uplodedBlock, ICircuitDiagram circuit);

		/// <summary>
		/// Returns the device addresses of the output connectors, used for comparison.
		/// </summary>
		List<string> DeviceAddressComparisonValuesForOutputConnectors(IFunctionBlock functionBlock, ICircuitDiagram circuit);

		/// <summary>
		/// Inversion flags of the input connectors, in connector order.
		/// </summary>
		List<bool> InvertedComparisonValuesForInputConnectors();

		/// <summary>
		/// This method returns a list containing the inversion flags of the output connectors.
		/// </summary>
		/// <returns>List containing the inversion flags of the output connectors</returns>
		List<bool> InvertedComparisonValuesForOutputConnectors();

		/// <summary>
		/// To get the repeat flag of the current operand based on index
		/// </summary>
		/// <param name="operandIndex">Index of the operand</param>
		/// <returns>Repeat flag of the current operand</returns>
		bool GetRepeatFlag(int operandIndex);


		// HelpID for function block type
		int HelpID { get; }


		// CursorID for function block type
		int CursorID { get; }

		// In case of the MGP the cod files are created during the CMZ import only - hence the function block properties
		// manager object will provide the data to the circuit diagram editor.
		int GetBlockMonitorType();



		// The below property is added for the Function block properties
		// like in the MGP we have the property Monitor Type, 
		// this property provides that binary data for the compiler and which also checks the cur-rents 
		// in the Stext, Xm3, Inst files.
		byte[] GetFunctionBlockSpecificBinaryData(params object[] parameters);
		// This method provides facility to read the function block specific data
		//from the cod directory.
		void ReadBinaryDataForFunctionBlockSpecificDataFromCodFile(DataBuffer codeFileData, params object[] addtionalByteArray);

		// The below property is used for the function block search name in the find and replace operations
		string FunctionBlockName { get; }

		// This method initalizes all the current value variables..
		void InitalizeCurrentValueList();

		// To identify the function block is to be considered for 
		// comparing.
		bool CanCompareFunctionBlock { get; set; }

		/// <summary>
		/// Element configuration; it can also be read and set through GetFBElementConfiguration and
		/// SetFBElementConfiguration.
		/// </summary>
		IRungElementConfiguration IElementConfiguration { get; set; }

		IRungElementConfiguration GetFBElementConfiguration();

		void SetFBElementConfiguration(IRungElementConfiguration aIElementConfiguration);

		/// <summary>
		/// Reads the function block specific data from the COD.
		/// </summary>
		/// <param name="codeFile"></param>
		/// <param name="block"></param>
		/// <param name="symbolTable"></param>
		void ReadFunctionBlockSpecificBinaryData(DataBuffer codeFile, ref IFunctionBlock block, ISymbolTable symbolTable);

		/// <summary>
		/// This overload also passes the circuit diagram, for blocks whose data depends on other
		/// blocks.
		/// </summary>
		void ReadFunctionBlockSpecificBinaryData(DataBuffer codeFile, ref IFunctionBlock block, ISymbolTable symbolTable, ICircuitDiagram circuitDiagram);

		// Array list of commands required to compile and communicate with the device.
		List<string> CommunicationData { get; set; }

		/// <summary>
		/// This method should be called for every function block in all the circuit diagrams 
		/// before compiling the program. All error checks that are concerned with the
		/// parameters of the function block (device address, wires connected, PLC type, etc.,)
		/// should be checked n this method. The approximate size of the compiled program is
		/// also calcualted in this method
		/// 
		/// </summary>
		bool ValidateFunctionBlockData(ICircuitDiagram circuitDiagram);
		/// <summary>
		/// This method updates the device addresses used by the function blocks. This
		/// information is used by the compiler to check if the device addresses are
		/// compatible with the functions used, warning messages are displayed in the compilation
		/// window
		/// </summary>
		/// <param name="deviceAddress">Device address to be updated in the list</param>
		void UpdateDeviceAddressUsedInformation(string deviceAddress, bool isUsed);

		/// <summary>
		/// Checks the block parameters against the diagram before compiling.
		/// </summary>
		bool ValidateFBParameters(ICircuitDiagram circuitDiagram);

		/// <summary>
		/// This method is used by the functions blocks so validate if the device address (and
		/// subsequent addresses based on number of digits) are in the valid range
		/// </summary>
		/// <param name="deviceAddress">Device address that is to be checked in the ACS</param>
		/// <returns>Boolean indicating the status of the current block</returns>
		bool IsConsecutiveDeviceAddressIsValidForBlock(string deviceAddress);

		/// <summary>
		/// This method is used by the function blocks to validate if all the inputs
		/// have wires connected and if outputs are wired or not
		/// </summary>
		/// <returns>Boolean indicating the status</returns>
		bool ValidateFBConnectors();
		/// <summary>
		/// This method returns the total constecutive device address count for the
		/// current function block
		/// </summary>
		/// <returns></returns>
		int GetConsecutiveDeviceAddressCount();
		/// <summary>
		/// This method returns the actual monitor type from the function block.
		/// The the monitor type will be overridden by other block specific parameters,
		/// that are part of the Monitor type (left, right, up , down)
		/// </summary>
		/// <returns>Monitor type indicating which page is going to be monitered from the
		/// list below</returns>
		int GetActualMonitorTypeForFB();
		/// <summary>
		/// This method returns the monitor type (Two bit enumerations based on the 
		/// operand that is specified)
		/// </summary>
		/// <returns></returns>
		int GetBlockMonitorType(int operandIndex, string allocationNumber);


		/// <summary>
		/// Name of the property used to display the block address.
		/// </summary>
		string BlockAddressDisplayPropertyName { get; set; }

		// This Method checks with the device address used determines the list of consecutive
		// addresses that the block uses 
		List<string> GetConsectiveDeviceAddressList(string deviceAddress);


		// Each function Block overides this method and implements the data processing required
		// to process the instruction.
		void ProcessSecondaryOperandList(ISymbolTable symbolTable);

		// moves the function block horizontally / vertically
		void MoveToLeftAndRigth(Point displacement);
		/// <summary>
		/// Moves only along one axis; the other component of displacement is ignored.
		/// </summary>
		void MoveToTopAndBottom(Point displacement);

		// returns the function block connected at the given connector
		IFunctionBlock ConnectedFunctionBlockAtInputConnector(IFBConnector connector, ICircuitDiagram circuitDiagram);
		/// <summary>
		/// Returns the block wired to this output connector.
		/// </summary>
		IFunctionBlock ConnectedFunctionBlockAtOutputConnector(IFBConnector connector, ICircuitDiagram circuitDiagram);

		/// <summary>
		/// Pairs each block with the connector it is reached at, since one output can drive several
		/// inputs.
		/// </summary>
		List<KeyValuePair<IFunctionBlock, IFBConnector>> GetListOfFunctionBlockConnectedToOutputConnector(IFBConnector conenctor, ICircuitDiagram circuitDiagram);
	}
}
