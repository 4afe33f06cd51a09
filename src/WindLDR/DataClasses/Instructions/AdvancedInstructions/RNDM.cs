using System;
using System.Drawing;
using WindLDR.Globals.Enums;

namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
    /// <summary>
    /// Random number (RNDM, coil type 1343): three operand lines follow the command, as in POW.
    /// They are the lower and upper limits S1, S2 and D1.
    /// </summary>
    [Serializable]
    public class RNDM : Power
    {
        public RNDM(Point startPosition)
            : base(startPosition)
        {
            dataType = EnumDataTypes.Word;
            coilType = 1343;
            RetrieveMnemonicSymbolNameInfo();
        }
    }
}
