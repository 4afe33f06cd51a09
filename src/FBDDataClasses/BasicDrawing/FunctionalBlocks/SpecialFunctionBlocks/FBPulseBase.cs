using System;
using System.Drawing;

using FBCommonInterfaces;

namespace FBDDataClasses.BasicDrawing.FunctionalBlocks.SpecialFunctionBlocks
{
    /// <summary>
    /// Base of the blocks that drive one of the pulse outputs (PULS, PWM, RAMP, ZRN, ARAMP).
    /// </summary>
    [Serializable]
    public abstract class FBPulseBase : FunctionBlock
    {
        protected FBPulseBase(Point startPos, IFunctionBlockInfo fbInfo)
            : base(startPos, fbInfo)
        {
        }

        /// <summary>
        /// Pulse output the block drives, counted from 0 (see OutputNumberEnum).
        /// </summary>
        public int OutputNumber { get; set; }
    }
}
