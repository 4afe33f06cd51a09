using System;
using System.Drawing;
using WindLDR.Globals.Structures;

namespace WindLDR.DataClasses.Instructions.SingleInputElements
{
    /// <summary>
    /// Base of the one-cell contacts that read a single bit operand (normally open, normally
    /// closed).
    /// </summary>
    [Serializable()]
    public abstract class SingleInputElement : Instruction
    {
        /// <summary>
        /// A contact always has its one operand, empty until it is set.
        /// </summary>
        public SingleInputElement(Point startPosition)
            : base(startPosition, new OperandStruct())
        {
        }

        public SingleInputElement(Point startPosition, OperandStruct firstOperand)
            : base(startPosition, firstOperand)
        {
        }

        /// <summary>
        /// The contact of the opposite kind (normally closed for normally open and back) on the
        /// same cell and operand.
        /// </summary>
        public abstract RungElement GetReverseRungElement();
    }
}
