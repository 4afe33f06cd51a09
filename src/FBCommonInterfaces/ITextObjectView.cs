/*
 * Handles placing, hitting, resizing and selecting text objects with the mouse. Selection is
 * tracked both as a single SelectedTextObject and as SelectedtextObjectList, with
 * UnselectAllTextObject for dropping the selection. Drawing takes a Graphics target, and mouse
 * points map to a Cursor and to a SizableRectThumbs handle.
 */
using FBD.CommonEnumerations;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace FBCommonInterfaces
{
	public interface ITextObjectView
	{

		bool IsTextObjectSelected { get; set; }

		ITextObject SelectedTextObject { get; set; }

		void SetTextOjectRectangleSelected(Point currentPosition);

		void SetTextObjectRectangleMultiSelected(Point currentPosition);

		bool IsTextObjectHit(Point p);

		void DrawTextObjectRectangle(Point Location, Graphics g, params bool[] canShowSelected);

		Cursor ChangeMouseCursor(Point mousePointer);

		void RedrawTextObjectRectangle(Point mouseDownPoint, Point mousePointer, Rectangle rect);

		List<Cursor> UsedCursorList { get; }

		SizableRectThumbs GetSelectedThumb(Point p, params bool[] canSelectThumb);

		List<ITextObject> SelectedtextObjectList { get; }

		void UnselectAllTextObject();

	}
}
