using System;
using System.Drawing;

using FBCommonInterfaces;

namespace FBDDataClasses.BasicDrawing.FunctionalBlocks.BasicBlocks
{
    /// <summary>
    /// Data trace (FBType.DTrace): the folder name and the traced devices in its parameter operands.
    /// </summary>
    [Serializable]
    public class FBDTRACE : FunctionBlock
    {
        public FBDTRACE(Point startPos, IFunctionBlockInfo fbInfo)
            : base(startPos, fbInfo)
        {
        }
    }
}
