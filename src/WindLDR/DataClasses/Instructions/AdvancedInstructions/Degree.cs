using System.Drawing;

namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
    /// <summary>
    /// The radian-to-degree instruction (DEG, coil type 1298): a float source S1 and destination D1 like the
    /// other float functions of the Logarithm layout; only coilType differs.
    /// </summary>
    [System.Serializable]
    public class Degree : Logarithm
    {
        public Degree(Point startPosition)
            : base(startPosition)
        {
            coilType = 1298;
            RetrieveMnemonicSymbolNameInfo();
        }
    }
}
