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
            // The FC6A list gives DECO no data type (listed as DECO, as its dialog places it); FC5A's DECO(W).
            dataType = Globals.Functions.GlobalFunctions.IsFC6A(Globals.Functions.GlobalFunctions.PLCType) ? EnumDataTypes.NoDataType : EnumDataTypes.Word;
            coilType = 1276;
            RetrieveMnemonicSymbolNameInfo();
        }
    }
}
