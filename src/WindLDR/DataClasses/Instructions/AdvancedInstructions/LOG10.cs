/*
 * Same Logarithm layout, emission and monitoring under a different coil type, assigned before
 * RetrieveMnemonicSymbolNameInfo runs.
 */
using System.Drawing;

using WindLDR.Globals;
using WindLDR.Globals.Enums;

namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
    [System.Serializable]
    public class LOG10 : Logarithm
    {
        public LOG10(Point startPosition)
            : base(startPosition)
        {
            coilType = 1305;
            RetrieveMnemonicSymbolNameInfo();
        }
    }
}
