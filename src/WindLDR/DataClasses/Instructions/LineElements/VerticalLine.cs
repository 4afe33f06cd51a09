using System;
using System.Drawing;

namespace WindLDR.DataClasses.Instructions.LineElements
{
    /// <summary>
    /// A vertical connecting line of a rung (coil type 1035): it joins the node at its start to
    /// the node the given number of ladder lines below, in the same column.
    /// </summary>
    [Serializable()]
    public class VerticalLine : RungElement
    {
        public VerticalLine(Point startPosition, int length)
            : base(startPosition)
        {
            coilType = 1035;
            this.EndPosition = new Point(startPosition.X, startPosition.Y + length);
        }

        /// <summary>
        /// A vertical line keeps its length down the column; it is not re-formed to a cell's width.
        /// </summary>
        public override bool ReformElement()
        {
            return false;
        }
    }
}
