using CommonInterfaces;
using FBCommonInterfaces.EventClasses;
using FBD.CommonEnumerations;
using System;
using System.Collections.Generic;
using System.Drawing;
using WindLDR.Globals.Enums;

namespace FBCommonInterfaces
{
	/// <summary>
	/// View of one diagram screen: drawing, hit testing, selection and clipboard operations. Each
	/// view is identified by DiagramID.
	/// </summary>
	public interface ICircuitDiagramView
	{
		// updates the list of deleted entities with the entities belonging to the block
		void UpdateDeletedEntityList(ref List<IFBEntity> lstDeletedElements, IFunctionBlock block);

		//Redraws the Screen in the circuit diagram
		void Draw(Rectangle clientRectangle, Point currentPosition);
		//get number of element selected in circuit diagram
		bool GetNumberSelectedElementsInCircuitDiagram();

		//Redraws the Screen in the circuit diagram with added info
		void AddDrawEntity(IFunctionBlockInfo fbInfo, Point location);

		/*********************************************************************
		* 
		*  Method         : ChangeSelectionArea
		* 
		*  Description    : changes the coil selection
		* 
		***********************************************************************/
		void ChangeSelectionArea(Point location, EnumEntitySelectionCriteria coilSelection);

		void SelectWiredBlock(IWire wire);

		/// <summary>
		/// This method checks whether any object is hit in the current mouse position.
		/// </summary>
		/// <param name="currentPosition"></param>
		/// <returns>true if an object is hit, false if not</returns>
		bool IsSomeElementHit(Point currentPosition);

		bool IsSomeElementHovered();
		bool IsWireEndRectConnectorHovered();
		Rectangle GetHoveredRectangleEndWireConnector();

		//adds the selection rectangle containing a collection of diagram views.
		void AddElementToSelection(Rectangle selectionRectangle);

		//Retuns a collection of diagram views which has been selected in the circuit diagram.
		List<IFBEntityView> GetSelectedElements();

		//Moves the selection area to a new location.
		void MoveSelection(Point newLocation);

		/*************************************************************
		 * Method: GetHoveredConnector
		 * Purpose: returns the hovered connector if any one is hovered.
		 * 
		* Input: -
		* Output: IFBConnector
		************************************************************/
		IFBConnector GetHoveredConnector();

		//Returns the highlighted / hovered Rectangle
		Rectangle GetHoveredRectangle();

		//Creates Drawing Views for every interface in the circuit diagram
		//Interface returns an info about the element that is to be drawn in the circuit diagram.
		void CreateDrawingViews();
		/// <summary>
		/// This overload builds views only for the given entities, for example pasted ones, and
		/// returns them.
		/// </summary>
		List<IFBEntityView> CreateDrawingViews(List<IFBEntity> elements);

		void SelectAllControlsInDiagram();

		/// <summary>
		/// These events let the hosting editor refresh toolbars and state.
		/// </summary>
		event EventHandler<FunctionBlockStateEventArg> OnFunctionBlockStateChanged;

		event EventHandler<DrawingElementSelectionChangeEventArgs> OnElementSelectionChange;

		event EventHandler OnDiagramRefresh;

		/// <summary>
		/// Draws the wire selection inidicator that can be used to draw wire connection
		/// when the selection is made in the secondary screen, which is passed as the IConnector
		/// instance as a parameter.
		/// </summary>
		/// <param name="sourceConnector">Inputconnector, OutputConnector instance of previous selected secondary screen</param>
		bool CreateConnectionBetweenBlocks(IFBConnector sourceConnector);

		/// <summary>
		/// Returns whether anything was deleted.
		/// </summary>
		bool DeleteSelection();

		/// <summary>
		/// menuButtonOption selects the alignment kind and is passed straight through.
		/// </summary>
		bool AllignSelectedEntity(int diagramID, int menuButtonOption);

		List<IFBEntityView> GetSelectedElementsForAlligment();

		void ClearSelection();

		int DiagramID { get; set; }

		ICircuitDiagram CircuitDiagram { get; }

		IFBEntityView GetSelectedCircuitElement();

		/// <summary>
		/// Returns the copied entities; text objects are copied separately by
		/// CopySelectionForTextObject.
		/// </summary>
		List<IFBEntity> CopySelection();

		Point CurrentMousePointer { get; set; }

		/// <summary>
		/// Controls whether function block state change handling is enabled.
		/// </summary>
		bool CanFBStateChanged { get; set; }

		bool IsModified { get; set; }
		void DrawPrintPage(List<IFBEntityView> listOfDrawingViews);
		void DrawTextObjectPrintPage(List<ITextObject> listOfDrawingTextObjectViews);
		List<IFBEntityView> GetDrawingViewBetweenPrintArea(Rectangle pagePrintArea);
		List<ITextObject> GetDrawingViewBetweenPrintAreaForTextObject(Rectangle pagePrintArea);

		//added to support remote device monitoring
		//to get function blocks which are currently visible in any of the cd screen
		//it is called within a lock so no need to use one inside the method
		List<IFunctionBlock> GetMonitoringFBsBetweenScreenArea(Rectangle screenArea);

		/// <summary>
		/// Pasted entities are placed relative to this point.
		/// </summary>
		Point MousePointerAtTheTimeOfCopyOperation { get; set; }
		void IsMousePointOnEndBlueRectangle(Point currentPosition);

		ITextObjectView TextObjectViewInstance { get; set; }
		List<ITextObject> CopySelectionForTextObject();
		bool IsTextObjectCursor { get; set; }
	}
}
