using System.Drawing;

namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
    /// <summary>
    /// The cosine instruction (COS, coil type 1300): a float source S1 and destination D1 like the
    /// other float functions of the Logarithm layout; only coilType differs.
    /// </summary>
    [System.Serializable]
    public class Cos : Logarithm
    {
        public Cos(Point startPosition)
            : base(startPosition)
        {
            coilType = 1300;
            RetrieveMnemonicSymbolNameInfo();
        }
    }
}
