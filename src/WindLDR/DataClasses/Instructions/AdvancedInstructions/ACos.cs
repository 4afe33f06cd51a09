using System.Drawing;

namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
    /// <summary>
    /// The arc cosine instruction (ACOS, coil type 1303): a float source S1 and destination D1 like the
    /// other float functions of the Logarithm layout; only coilType differs.
    /// </summary>
    [System.Serializable]
    public class ACos : Logarithm
    {
        public ACos(Point startPosition)
            : base(startPosition)
        {
            coilType = 1303;
            RetrieveMnemonicSymbolNameInfo();
        }
    }
}
