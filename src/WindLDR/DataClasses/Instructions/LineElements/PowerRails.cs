using System;
using System.Drawing;
using WindLDR.Globals.Enums;

namespace WindLDR.DataClasses.Instructions.LineElements
{
    /// <summary>
    /// The left power rail of a rung (coil type 1036), a vertical line over the rung's ladder lines.
    /// </summary>
    [Serializable()]
    public class LeftPowerRail : VerticalLine
    {
        public LeftPowerRail(Point startPosition, int length)
            : base(startPosition, length)
        {
            coilType = 1036;
        }
    }

    /// <summary>
    /// The right power rail of a rung (coil type 1037), a vertical line over the rung's ladder lines.
    /// </summary>
    [Serializable()]
    public class RightPowerRail : VerticalLine
    {
        public RightPowerRail(Point startPosition, int length)
            : base(startPosition, length)
        {
            coilType = 1037;
        }
    }

    /// <summary>
    /// The end of a ladder line continued on the next line of a rung wider than the screen.
    /// </summary>
    [Serializable()]
    public class ContinuationLineNext : HorizontalLine
    {
        public ContinuationLineNext(Point startPosition)
            : base(startPosition)
        {
            coilType = EnumCoilTypes.DIFF_CONTLINENEXT;
        }
    }

    /// <summary>
    /// The start of a ladder line continued from the line above of a rung wider than the screen.
    /// </summary>
    [Serializable()]
    public class ContinuationLinePrev : HorizontalLine
    {
        public ContinuationLinePrev(Point startPosition)
            : base(startPosition)
        {
            coilType = EnumCoilTypes.DIFF_CONTLINEPREV;
        }
    }
}
