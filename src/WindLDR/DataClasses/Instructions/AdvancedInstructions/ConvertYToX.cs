using System;
using System.Drawing;

namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
    /// <summary>
    /// The convert Y to X instruction (CVYTX, coil type 1136): the reverse of CVXTY, with its
    /// operands and mnemonics; only coilType differs.
    /// </summary>
    [Serializable()]
    public class ConvertYToX : ConvertXToY
    {
        public ConvertYToX(Point startPosition)
            : base(startPosition)
        {
            this.coilType = 1136;
            RetrieveMnemonicSymbolNameInfo();
        }
    }
}
