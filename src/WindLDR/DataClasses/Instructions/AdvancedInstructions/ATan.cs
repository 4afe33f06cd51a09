using System.Drawing;

namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
    /// <summary>
    /// The arc tangent instruction (ATAN, coil type 1304): a float source S1 and destination D1 like the
    /// other float functions of the Logarithm layout; only coilType differs.
    /// </summary>
    [System.Serializable]
    public class ATan : Logarithm
    {
        public ATan(Point startPosition)
            : base(startPosition)
        {
            coilType = 1304;
            RetrieveMnemonicSymbolNameInfo();
        }
    }
}
