using System;
using System.Drawing;

namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
    /// <summary>
    /// The FIFO first-out execution instruction (FOEX, coil type 1342): the format option on the command
    /// line and one operand line, in the layout of FIFOF.
    /// </summary>
    [Serializable()]
    public class FC5AFirstOutExecution : FC5AFirstInFirstOutFormat
    {
        public FC5AFirstOutExecution(Point startPosition)
            : base(startPosition, 1342, 2)
        {
        }
    }
}
