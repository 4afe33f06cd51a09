using System;
using System.Drawing;

namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
    /// <summary>
    /// The decrement instruction (DEC, coil type 1104): the operand layout of IncrementDecrement;
    /// only coilType differs from Increment.
    /// </summary>
    [Serializable()]
    public class Decrement : IncrementDecrement
    {
        public Decrement(Point startPosition)
            : base(startPosition)
        {
            this.coilType = 1104;
            this.RetrieveMnemonicSymbolNameInfo();
        }
    }
}
