using System;
using System.Drawing;

using FBCommonInterfaces;

namespace FBDDataClasses.BasicDrawing.FunctionalBlocks.BasicBlocks
{
    /// <summary>
    /// Dual timer (FBType.DTIM): on time, off time and count in its three parameter operands, on three consecutive timers.
    /// </summary>
    [Serializable]
    public class FBDTIM : FunctionBlock
    {
        public FBDTIM(Point startPos, IFunctionBlockInfo fbInfo)
            : base(startPos, fbInfo)
        {
        }

        /// <summary>
        /// Time unit of the on and off times, a TimeUnitEnum value.
        /// </summary>
        public int TimeUnit { get; set; }

        /// <summary>
        /// Interval mode of the timer, an OperationMode1 value.
        /// </summary>
        public int OperationMode { get; set; }
    }
}
