using System.Drawing;

namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
    /// <summary>
    /// The tangent instruction (TAN, coil type 1301): a float source S1 and destination D1 like the
    /// other float functions of the Logarithm layout; only coilType differs.
    /// </summary>
    [System.Serializable]
    public class Tan : Logarithm
    {
        public Tan(Point startPosition)
            : base(startPosition)
        {
            coilType = 1301;
            RetrieveMnemonicSymbolNameInfo();
        }
    }
}
