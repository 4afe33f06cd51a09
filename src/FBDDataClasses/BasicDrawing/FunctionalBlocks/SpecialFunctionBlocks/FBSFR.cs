using System;
using System.Drawing;

using FBCommonInterfaces;

namespace FBDDataClasses.BasicDrawing.FunctionalBlocks.SpecialFunctionBlocks
{
    /// <summary>
    /// Shift register (FBType.SFR): the first and last bit of the register in its parameter operands.
    /// </summary>
    [Serializable]
    public class FBSFR : FunctionBlock
    {
        public FBSFR(Point startPos, IFunctionBlockInfo fbInfo)
            : base(startPos, fbInfo)
        {
        }
    }
}
