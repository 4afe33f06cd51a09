using System;
using System.Drawing;

namespace WindLDR.DataClasses.Instructions.LineElements
{
    /// <summary>
    /// A horizontal connecting line of a rung (coil type 1016): it joins the node at its start
    /// to the node at its end on the same ladder line and carries no instruction.
    /// </summary>
    [Serializable()]
    public class HorizontalLine : RungElement
    {
        /// <summary> A line one column long. </summary>
        public HorizontalLine(Point startPosition)
            : this(startPosition, 1)
        {
        }

        /// <summary> A line the given number of columns long. </summary>
        public HorizontalLine(Point startPosition, int length)
            : base(startPosition)
        {
            coilType = 1016;
            this.EndPosition = new Point(startPosition.X + length, startPosition.Y);
        }
    }
}
