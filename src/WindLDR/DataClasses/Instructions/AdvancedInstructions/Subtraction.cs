using System;
using System.Drawing;

namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
    /// <summary>
    /// The subtraction instruction (SUB, coil type 1063): S1, S2 and D1 with repeat, in the layout of the
    /// other binary arithmetic instructions; only coilType differs.
    /// </summary>
    [Serializable()]
    public class Subtraction : BinaryArithmetic
    {
        public Subtraction(Point startPosition)
            : base(startPosition)
        {
            this.coilType = 1063;
            this.RetrieveMnemonicSymbolNameInfo();
        }
    }
}
