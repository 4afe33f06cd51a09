using System.Collections.Generic;
using System.Drawing;

namespace FBCommonInterfaces
{
	/// <summary>
	/// Defines the structural details of a connector in a, functionBlock.
	/// An Fbconnector can occur as both input or output, indicated by the IsInputConnector method.
	/// Only one connector is allowed per input.
	/// Multiple connector is possible for an input.
	/// </summary> 
	public interface IFBConnector : IFBEntity
	{
		/// <summary>
		/// A connector keeps its own copy of the wire geometry so the wire can be redrawn when the
		/// block moves.
		/// </summary>
		List<Point> WireDisplacementPoints { get; set; }
		Point WireDisplacement { get; set; }
		/// <summary>
		/// Allocation number of the owning block; connected blocks are listed as pairs of
		/// allocation number and connector number.
		/// </summary>
		string ParentFBAllocationNum { get; set; }
		int ConnectorNumber { get; }
		Rectangle ConnectorRectangle { get; set; }

		// Start position : Top left position of line
		// End Position   : Bottom right position of the line
		Point StartPosition { get; set; }
		Point EndPosition { get; set; }
		bool IsInputConnector { get; }
		bool IsOutPutConnector { get; }
		bool IsConnectedToBlock { get; }
		bool IsInverted { get; set; }
		bool IsInversionPossible { get; set; }
		List<KeyValuePair<string, int>> ConnectedWireList { get; }
		string ConnectedFBAllocNum();
		List<KeyValuePair<string, int>> GetListOfFunctionBlockConnectedToOutputConnector();
	}
}
