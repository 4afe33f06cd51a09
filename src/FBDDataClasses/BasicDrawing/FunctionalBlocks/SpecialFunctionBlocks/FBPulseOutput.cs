using System;
using System.Drawing;

using FBCommonInterfaces;

namespace FBDDataClasses.BasicDrawing.FunctionalBlocks.SpecialFunctionBlocks
{
    /// <summary>
    /// Pulse output (FBType.PULS): a pulse train on one of the pulse outputs.
    /// </summary>
    [Serializable]
    public class FBPulseOutput : FBPulseBase
    {
        public FBPulseOutput(Point startPos, IFunctionBlockInfo fbInfo)
            : base(startPos, fbInfo)
        {
        }
    }
}
