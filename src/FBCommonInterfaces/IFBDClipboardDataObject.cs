using System.Collections.Generic;

namespace FBCommonInterfaces
{
	/// <summary>
	/// Clipboard payload. Entities combines blocks and wires, while text objects are kept in a
	/// separate list.
	/// </summary>
	public interface IFBDClipboardDataObject
	{
		//keep reference of function blocks for current copy operation
		List<IFunctionBlock> FunctionBlocks { get; set; }
		//keep references of wires funcction blocks for current copy operation 
		List<IWire> Wires { get; set; }
		//keep references of text object for current copy operation 
		List<ITextObject> TextObject { get; set; }
		/// <summary>
		/// Get only property to get all diagram entities.
		/// </summary>
		List<IFBEntity> Entities { get; }
	}
}
