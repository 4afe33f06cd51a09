using System.Collections.Generic;
using System.Drawing;

namespace FBCommonInterfaces
{
	/// <summary>
	/// Connects a source output connector to an end input connector.
	/// </summary>
	public interface IWire : IFBEntity
	{
		//Source Connnector from the function block..
		IFBConnector SourceConnector { get; }

		//End Connector that holds one end of the wire..
		IFBConnector EndConnector { get; }

		//Dispacement is TopLeft position of wire..
		//also represents the source connector start position
		Point Displacement { get; set; }

		//data points that create the wire path
		List<Point> DisplacementPoints { get; set; }

		//provides the wire path
		//default dispaly
		List<PointF> WirePath { get; set; }

		//holds the x and y co-ordinates of the four points of each rombus in the wire path
		//invisible to the user..
		//added to support refreshion the Rombus path based on Wire movement..
		List<Point[]> RombusPoint { get; set; }
		/// <summary>
		/// Tests the point against the rhombus hit areas along the wire path.
		/// </summary>
		void CheckCurrentMousePointerWithinRombus(Point p);

		IWire DeepCloneWireMovement(IWire newwire);
	}
}
