using System;
using System.Drawing;
using WindLDR.Globals.Enums;

namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
    /// <summary>
    /// Decode (sets the bit S1 numbers, from D1) (DECO, coil type 1276): the source and the
    /// destination follow the command as its two operand lines, as in the other two-operand
    /// functions.
    /// </summary>
    [Serializable]
    public class Decode : Logarithm
    {
        public Decode(Point startPosition)
            : base(startPosition)
        {
            dataType = EnumDataTypes.Word;
            coilType = 1276;
            RetrieveMnemonicSymbolNameInfo();
        }
    }
}
