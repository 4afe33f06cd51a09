using System;
using System.Drawing;

namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
    /// <summary>
    /// The multiplication instruction (MUL, coil type 1064): S1, S2 and D1 with repeat, in the layout of the
    /// other binary arithmetic instructions; only coilType differs.
    /// </summary>
    [Serializable()]
    public class Multiplication : BinaryArithmetic
    {
        public Multiplication(Point startPosition)
            : base(startPosition)
        {
            this.coilType = 1064;
            this.RetrieveMnemonicSymbolNameInfo();
        }
    }
}
