using System;
using System.Drawing;
using WindLDR.Globals.Enums;

namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
    /// <summary>
    /// Data divide (a word into two bytes) (DTDV, coil type 1117): the source and the destination
    /// follow the command as its two operand lines, as in the other two-operand functions.
    /// </summary>
    [Serializable]
    public class DataDivide : Logarithm
    {
        public DataDivide(Point startPosition)
            : base(startPosition)
        {
            dataType = EnumDataTypes.Word;
            coilType = 1117;
            RetrieveMnemonicSymbolNameInfo();
        }
    }
}
