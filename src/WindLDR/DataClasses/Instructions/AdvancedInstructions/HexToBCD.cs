using System;
using System.Drawing;
using WindLDR.Globals.Enums;

namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
    /// <summary>
    /// Hex to BCD conversion (HTOB, coil type 1111): the source and the destination follow the
    /// command as its two operand lines, as in the other two-operand functions.
    /// </summary>
    [Serializable]
    public class HexToBCD : Logarithm
    {
        public HexToBCD(Point startPosition)
            : base(startPosition)
        {
            dataType = EnumDataTypes.Word;
            coilType = 1111;
            RetrieveMnemonicSymbolNameInfo();
        }
    }
}
