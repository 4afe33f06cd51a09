using System;
using System.Drawing;
using WindLDR.Globals.Enums;

namespace WindLDR.DataClasses.Instructions.SingleInputElements
{
    /// <summary>
    /// The OUTN coil. Puts out the inverted state of its input to the bit operand.
    /// </summary>
    [Serializable()]
    public class OutputNot : Output
    {
        public OutputNot(Point startPosition)
            : base(startPosition)
        {
            coilType = EnumCoilTypes.DIFF_NEGATIVECOIL;
            RetrieveMnemonicSymbolNameInfo();
        }

        public override RungElement GetReverseRungElement()
        {
            Output output = new Output(this.StartPosition);
            output.SetOperand(0, this.GetOperand(0));
            return output;
        }
    }
}
