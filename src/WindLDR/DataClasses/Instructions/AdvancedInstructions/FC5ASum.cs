using System;
using System.Drawing;

namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
    /// <summary>
    /// The sum instruction of the controllers other than the first one that had it (SUM, coil type
    /// 1348 as their placement and lists number it): the operands and mnemonics of the block sum.
    /// </summary>
    [Serializable()]
    public class FC5ASum : Sum
    {
        public FC5ASum(Point startPosition)
            : base(startPosition)
        {
            coilType = 1348;
            RetrieveMnemonicSymbolNameInfo();
        }
    }
}
