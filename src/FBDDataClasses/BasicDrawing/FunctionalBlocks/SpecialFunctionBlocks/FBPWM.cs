using System;
using System.Drawing;

using FBCommonInterfaces;

namespace FBDDataClasses.BasicDrawing.FunctionalBlocks.SpecialFunctionBlocks
{
    /// <summary>
    /// Pulse width modulation output (FBType.PWM) on one of the pulse outputs.
    /// </summary>
    [Serializable]
    public class FBPWM : FBPulseBase
    {
        public FBPWM(Point startPos, IFunctionBlockInfo fbInfo)
            : base(startPos, fbInfo)
        {
        }
    }
}
