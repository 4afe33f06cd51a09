using System;
using System.Drawing;

using FBCommonInterfaces;

namespace FBDDataClasses.BasicDrawing.FunctionalBlocks.BasicBlocks
{
    /// <summary>
    /// Message (FBType.MSG) shown on the display: the message data in its parameter operands.
    /// </summary>
    [Serializable]
    public class FBMSG : FunctionBlock
    {
        public FBMSG(Point startPos, IFunctionBlockInfo fbInfo)
            : base(startPos, fbInfo)
        {
        }
    }
}
