using System.Drawing;

namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
    /// <summary>
    /// The degree-to-radian instruction (RAD, coil type 1297): a float source S1 and destination D1 like the
    /// other float functions of the Logarithm layout; only coilType differs.
    /// </summary>
    [System.Serializable]
    public class Radian : Logarithm
    {
        public Radian(Point startPosition)
            : base(startPosition)
        {
            coilType = 1297;
            RetrieveMnemonicSymbolNameInfo();
        }
    }
}
