/*
 * A yearly timer function block. All its drawing and data come from YearlyWeeklyProgramerBase, and
 * the constructor only passes on the position and block info.
 */
using System;
using System.Drawing;

using FBCommonInterfaces;

namespace FBDDataClasses.BasicDrawing.FunctionalBlocks.SpecialFunctionBlocks
{
    /// <summary>
    /// Yearly timer (FBType.YEARTIMER).
    /// </summary>
    [Serializable]
    public class FBYearlyTimer : YearlyWeeklyProgramerBase
    {
        public FBYearlyTimer(Point startPos, IFunctionBlockInfo fbInfo)
            : base(startPos, fbInfo)
        {
        }
    }
}
