using System;
using System.Drawing;

namespace WindLDR.DataClasses.Instructions.TwoInputElements
{
    /// <summary>
    /// The reverse shift register (SFRN, coil type 1025), laid out as SFR.
    /// </summary>
    [Serializable()]
    public class ReverseShiftRegister : ForwardShiftRegister
    {
        public ReverseShiftRegister(Point startPosition)
            : base(startPosition)
        {
            this.coilType = 1025;
            RetrieveMnemonicSymbolNameInfo();
        }
    }
}
