using System;
using System.Drawing;
using WindLDR.Globals.Enums;

namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
    /// <summary>
    /// Hex to ASCII conversion (HTOA, coil type 1113): S1, the digit count S2 and D1, as in the
    /// other ASCII conversions.
    /// </summary>
    [Serializable]
    public class HexToAscii : AsciiToBCD
    {
        public HexToAscii(Point startPosition)
            : base(startPosition)
        {
            coilType = 1113;
            RetrieveMnemonicSymbolNameInfo();
        }
    }
}
