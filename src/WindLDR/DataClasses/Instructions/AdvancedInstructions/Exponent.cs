/*
 * Reuses Logarithm's float S1-to-D1 layout, emission and monitoring, setting only its own coil
 * type before mnemonic info loads.
 */
using System.Drawing;

using WindLDR.Globals;
using WindLDR.Globals.Enums;

namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
    [System.Serializable]
    public class Exponent : Logarithm
    {
        public Exponent(Point startPosition)
            : base(startPosition)
        {
            coilType = 1306;
            RetrieveMnemonicSymbolNameInfo();
        }
    }
}
