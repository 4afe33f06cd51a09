using System;
using System.Drawing;

namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
    /// <summary>
    /// Indirect bit move of the controllers with the newer IBMV mode (IBMV, coil type 1273), laid out as IBMV.
    /// </summary>
    [Serializable]
    public class IndirectBitMoveMicroSmart : IndirectBitMove
    {
        public IndirectBitMoveMicroSmart(Point startPosition)
            : base(startPosition)
        {
            coilType = 1273;
            RetrieveMnemonicSymbolNameInfo();
        }
    }
}
