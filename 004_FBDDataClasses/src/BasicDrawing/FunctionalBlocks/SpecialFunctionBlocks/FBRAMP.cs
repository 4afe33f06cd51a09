using System;
using System.Drawing;

using FBCommonInterfaces;

namespace FBDDataClasses.BasicDrawing.FunctionalBlocks.SpecialFunctionBlocks
{
    /// <summary>
    /// Trapezoidal control (FBType.RAMP) on one of the pulse outputs.
    /// </summary>
    [Serializable]
    public class FBRAMP : FunctionBlock
    {
        public FBRAMP(Point startPos, IFunctionBlockInfo fbInfo)
            : base(startPos, fbInfo)
        {
        }

        /// <summary>
        /// Pulse output the block drives, counted from 0 (see OutputNumberEnum).
        /// </summary>
        public int OutputNumber { get; set; }
    }
}
