using CommonInterfaces;
using System.Drawing;
using WindLDR.CommonInterfaces.TagManager;

namespace FBCommonInterfaces
{
	/// <summary>
	/// Drawable wrapper for one entity. The As* accessors give typed access to it, and IsWire and
	/// IsFunctionBlock report which kind it wraps.
	/// </summary>
	public interface IFBEntityView
	{
		// This returns true or false, which will determine of something is selected
		bool IsSelected { get; set; }

		// The entity drawn by the view
		IFBEntity DrawEntity { get; set; }

		/*******************************************************************
		 *  Method: IsHit
		 * 
		 *  Input  : A point represents the mouse pointer location
		 * 
		 *  Output : True, if the mouse pointer is within the region of the view in question
		 *			 In case of a wire, the mouse pointer is hit over the wire path
		 *			 False if not.
		 * 
		 *******************************************************************/

		bool IsHit(Point newPoint);

		/*********************************************************************
		* 
		*  Method         : IsWire
		* 
		*  Description    : Verifies if the view belongs to a wire view
		* 
		*  Output : returns true if the view is a wire view, false if not
		* 
		***********************************************************************/
		bool IsWire { get; }
		bool IsFunctionBlock { get; }
		IWire AsWire { get; }
		IFBConnector AsFBConnector { get; }
		IFunctionBlock AsFunctionBlock { get; }

		/*********************************************************************
		* 
		*  Method         : ToggleSelection
		* 
		*  Description    : Method toggles the selection - unselected -> selected
		*						-> unselected
		* 
		***********************************************************************/
		void ToggleSelection();
		bool IsAnyConnectorHovered { get; set; }	//Added to check wheter any connector is hovered (Input / Output)
		/// <summary>
		/// Hovering over the end rectangle of a wire lets the user drag that end to another
		/// connector.
		/// </summary>
		bool IsWireEndRectConnectorHovered { get; set; }
		Rectangle HoveredRectEndWireConnector { get; set; }
		void IsMousePointOnEndBlueRectangle(Point currentPosition);
		Rectangle GetHoverRectangle();

		/*************************************************************
		 * Method: GetHoveredConnector
		 * Purpose: returns the hovered connector if any one is hovered.
		 * 
		* Input: -
		* Output: IFBConnector
		************************************************************/
		IFBConnector GetHoveredConnector();

		// drawing editor view will keep a instance of the symbol table.
		ISymbolTable SymbolTable { get; set; }
		/// <summary>
		/// Whether the wire is drawn transparent.
		/// </summary>
		bool IsWireTransparent { get; set; }
	}
}
