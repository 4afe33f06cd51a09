using System;
using System.Drawing;
using WindLDR.Globals.Enums;

namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
    /// <summary>
    /// ASCII to hex conversion (ATOH, coil type 1114): S1, the digit count S2 and D1, as in the
    /// other ASCII conversions.
    /// </summary>
    [Serializable]
    public class AsciiToHex : AsciiToBCD
    {
        public AsciiToHex(Point startPosition)
            : base(startPosition)
        {
            coilType = 1114;
            RetrieveMnemonicSymbolNameInfo();
        }
    }
}
