using FBD.CommonEnumerations;

namespace FBCommonInterfaces
{
	/// <summary>
	/// Holds across the basic static details about a function block.
	/// Helps onject generation by the factory object.
	/// An implementing class that represents a specific function block, 
	/// provides all the static details for the function block to work,
	/// including what fbd.CommonEnumerations.FBType it is.
	/// </summary>
	public interface IFunctionBlockInfo
	{
		// Basic information about a function block
		FBType FunctionBlockType { get; }
		/// <summary>
		/// Static information the factory uses to create a block of this type.
		/// </summary>
		string FunctionBlockName { get; set; }
		string FunctionBlockDisplayText { get; }
		int TotalInputs { get; }
		int TotalOutputs { get; }
		string BlockSymbol { get; }
		string MainCategory { get; set; }
		/// <summary>
		/// Must match IFunctionBlock.FunctionBlockID for the same block type.
		/// </summary>
		byte FunctionBlockID { get; }

		ushort BinaryCodeTotalBytes { get; }

		// HelpID for functionblock type
		int HelpID { get; }

		// CursorID for functionblock type
		int CursorID { get; }

		// To identify the function block is to be considered for 
		// comparing.
		bool CanCompareFunctionBlock { get; set; }
	}
}
