using System;
using System.Drawing;
using WindLDR.Globals.Enums;

namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
    /// <summary>
    /// Square root (ROOT, coil type 1105): the source and the destination follow the command as its
    /// two operand lines, as in the other two-operand functions.
    /// </summary>
    [Serializable]
    public class Root : Logarithm
    {
        public Root(Point startPosition)
            : base(startPosition)
        {
            dataType = EnumDataTypes.Word;
            coilType = 1105;
            RetrieveMnemonicSymbolNameInfo();
        }
    }
}
