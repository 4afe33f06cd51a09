using System;
using System.Drawing;

using FBCommonInterfaces;

namespace FBDDataClasses.BasicDrawing.FunctionalBlocks.BasicBlocks
{
    /// <summary>
    /// Data logging (FBType.DLOG): the folder name and the logged devices in its parameter operands.
    /// </summary>
    [Serializable]
    public class FBDLOG : FunctionBlock
    {
        public FBDLOG(Point startPos, IFunctionBlockInfo fbInfo)
            : base(startPos, fbInfo)
        {
        }
    }
}
