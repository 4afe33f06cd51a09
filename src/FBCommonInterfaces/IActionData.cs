/*
 * Describes the entity lists, text object lists and string-keyed entity maps that one undo or redo
 * action keeps; each collection is exposed through a getter only.
 */
using System.Collections.Generic;

namespace FBCommonInterfaces
{
	// data kept for an undo / redo action
	public interface IActionData
	{
		List<IFBEntity> FbEntities { get; }
		Dictionary<string, IFBEntity> MapSourceEntities { get; }
		Dictionary<string, IFBEntity> MapDestinationEntities { get; }
		List<IFBEntity> ModifiedDrawingEntityObj { get; }
		List<ITextObject> TextObjectEntityList { get; }
		List<ITextObject> ModifiedTextObjectEntityList { get; }
	}
}
