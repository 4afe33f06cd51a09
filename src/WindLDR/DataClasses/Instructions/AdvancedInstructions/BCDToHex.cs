using System;
using System.Drawing;
using WindLDR.Globals.Enums;

namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
    /// <summary>
    /// BCD to hex conversion (BTOH, coil type 1112): the source and the destination follow the
    /// command as its two operand lines, as in the other two-operand functions.
    /// </summary>
    [Serializable]
    public class BCDToHex : Logarithm
    {
        public BCDToHex(Point startPosition)
            : base(startPosition)
        {
            dataType = EnumDataTypes.Word;
            coilType = 1112;
            RetrieveMnemonicSymbolNameInfo();
        }
    }
}
