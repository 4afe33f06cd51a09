using System;
using System.Drawing;

using FBCommonInterfaces;

namespace FBDDataClasses.BasicDrawing.FunctionalBlocks.SpecialFunctionBlocks
{
    /// <summary>
    /// Base of the weekly and yearly timers: the programmed on/off settings in its parameter operands.
    /// </summary>
    [Serializable]
    public abstract class YearlyWeeklyProgramerBase : FunctionBlock
    {
        protected YearlyWeeklyProgramerBase(Point startPos, IFunctionBlockInfo fbInfo)
            : base(startPos, fbInfo)
        {
        }
    }
}
