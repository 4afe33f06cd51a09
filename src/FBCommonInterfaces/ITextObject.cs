/*
 * A text note on a screen with its text, location, size, selection state and ID; DeepClone copies
 * it and CompareTo tests it against another note.
 */
using System.Drawing;

namespace FBCommonInterfaces
{
	public interface ITextObject
	{
		int TextLength { get; set; }
		string Text { get; set; }
		int ScreenID { get; set; }
		Point Location { get; set; }
		int Width { get; set; }
		int Height { get; set; }
		bool IsTextSelected { get; set; }
		int TextObjectID { get; set; }
		Rectangle TextObjectRect { get; set; }
		ITextObject DeepClone();
		bool CompareTo(ITextObject otherTextObject);
	}

}
