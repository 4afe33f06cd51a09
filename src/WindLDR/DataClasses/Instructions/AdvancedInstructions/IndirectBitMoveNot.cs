using System;
using System.Drawing;

namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
    /// <summary>
    /// Indirect bit move not (IBMVN, coil type 1100): the inverted bit, in the operand layout of
    /// IBMV.
    /// </summary>
    [Serializable]
    public class IndirectBitMoveNot : IndirectBitMove
    {
        public IndirectBitMoveNot(Point startPosition)
            : base(startPosition)
        {
            coilType = 1100;
            RetrieveMnemonicSymbolNameInfo();
        }
    }
}
