using System;
using System.Drawing;

namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
    /// <summary>
    /// Indirect bit move not of the controllers with the newer IBMVN mode (IBMVN, coil type 1274), laid out as IBMVN.
    /// </summary>
    [Serializable]
    public class IndirectBitMoveNotMicroSmart : IndirectBitMoveNot
    {
        public IndirectBitMoveNotMicroSmart(Point startPosition)
            : base(startPosition)
        {
            coilType = 1274;
            RetrieveMnemonicSymbolNameInfo();
        }
    }
}
