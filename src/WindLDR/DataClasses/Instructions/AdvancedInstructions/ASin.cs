using System.Drawing;

namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
    /// <summary>
    /// The arc sine instruction (ASIN, coil type 1302): a float source S1 and destination D1 like the
    /// other float functions of the Logarithm layout; only coilType differs.
    /// </summary>
    [System.Serializable]
    public class ASin : Logarithm
    {
        public ASin(Point startPosition)
            : base(startPosition)
        {
            coilType = 1302;
            RetrieveMnemonicSymbolNameInfo();
        }
    }
}
