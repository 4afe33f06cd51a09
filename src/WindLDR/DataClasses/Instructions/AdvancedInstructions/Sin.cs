using System.Drawing;

namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
    /// <summary>
    /// The sine instruction (SIN, coil type 1299): a float source S1 and destination D1 like the
    /// other float functions of the Logarithm layout; only coilType differs.
    /// </summary>
    [System.Serializable]
    public class Sin : Logarithm
    {
        public Sin(Point startPosition)
            : base(startPosition)
        {
            coilType = 1299;
            RetrieveMnemonicSymbolNameInfo();
        }
    }
}
