using System;
using System.Drawing;
using WindLDR.Globals.Enums;

namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
    /// <summary>
    /// Data combine (two bytes into a word) (DTCB, coil type 1118): the source and the destination
    /// follow the command as its two operand lines, as in the other two-operand functions.
    /// </summary>
    [Serializable]
    public class DataCombine : Logarithm
    {
        public DataCombine(Point startPosition)
            : base(startPosition)
        {
            dataType = EnumDataTypes.Word;
            coilType = 1118;
            RetrieveMnemonicSymbolNameInfo();
        }
    }
}
