using System;
using System.Drawing;

namespace WindLDR.DataClasses.Instructions.TwoInputElements
{
    /// <summary>
    /// The forward shift register (SFR, coil type 1024): inputs reset, pulse and data; operand 0 the first bit, operand 1 the number of bits.
    /// </summary>
    [Serializable()]
    public class ForwardShiftRegister : MultipleInputInstruction
    {
        public ForwardShiftRegister(Point startPosition)
            : base(startPosition, 3)
        {
            this.coilType = 1024;
            RetrieveMnemonicSymbolNameInfo();
        }
    }
}
