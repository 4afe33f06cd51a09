using System;
using System.Drawing;

namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
    /// <summary>
    /// The FIFO first-in execution instruction (FIEX, coil type 1341): the format option on the command
    /// line and one operand line, in the layout of FIFOF.
    /// </summary>
    [Serializable()]
    public class FC5AFirstInExecution : FC5AFirstInFirstOutFormat
    {
        public FC5AFirstInExecution(Point startPosition)
            : base(startPosition, 1341, 2)
        {
        }
    }
}
