using System;
using System.Drawing;

using FBCommonInterfaces;

namespace FBDDataClasses.BasicDrawing.FunctionalBlocks.BasicBlocks
{
    /// <summary>
    /// Internal relay terminal (FBType.InternalRelay): the block's input drives an internal relay, like an output terminal.
    /// It keeps every behaviour of the base block.
    /// </summary>
    [Serializable]
    public class FBInternalRelay : FunctionBlock
    {
        public FBInternalRelay(Point startPos, IFunctionBlockInfo fbInfo)
            : base(startPos, fbInfo)
        {
        }
    }
}
