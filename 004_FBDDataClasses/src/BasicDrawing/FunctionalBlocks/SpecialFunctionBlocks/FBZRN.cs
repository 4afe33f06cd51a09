using System;
using System.Drawing;

using FBCommonInterfaces;

namespace FBDDataClasses.BasicDrawing.FunctionalBlocks.SpecialFunctionBlocks
{
    /// <summary>
    /// Zero return (FBType.ZRN) on one of the pulse outputs.
    /// </summary>
    [Serializable]
    public class FBZRN : FunctionBlock
    {
        public FBZRN(Point startPos, IFunctionBlockInfo fbInfo)
            : base(startPos, fbInfo)
        {
        }

        /// <summary>
        /// Pulse output the block drives, counted from 0 (see OutputNumberEnum).
        /// </summary>
        public int OutputNumber { get; set; }
    }
}
