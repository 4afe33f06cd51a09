using System;
using System.Drawing;
using WindLDR.Globals.Enums;

namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
    /// <summary>
    /// BCD to ASCII conversion (BTOA, coil type 1115): S1, the digit count S2 and D1, as in the
    /// other ASCII conversions.
    /// </summary>
    [Serializable]
    public class BCDToAscii : AsciiToBCD
    {
        public BCDToAscii(Point startPosition)
            : base(startPosition)
        {
            coilType = 1115;
            RetrieveMnemonicSymbolNameInfo();
        }
    }
}
