/*
 * A weekly timer function block. All its drawing and data come from YearlyWeeklyProgramerBase, and
 * the constructor only passes on the position and block info.
 */
using System;
using System.Drawing;

using FBCommonInterfaces;

namespace FBDDataClasses.BasicDrawing.FunctionalBlocks.SpecialFunctionBlocks
{
    /// <summary>
    /// Weekly timer (FBType.WEEKTIMER).
    /// </summary>
    [Serializable]
    public class FBWeeklyTimer : YearlyWeeklyProgramerBase
    {
        public FBWeeklyTimer(Point startPos, IFunctionBlockInfo fbInfo)
            : base(startPos, fbInfo)
        {
        }
    }
}
