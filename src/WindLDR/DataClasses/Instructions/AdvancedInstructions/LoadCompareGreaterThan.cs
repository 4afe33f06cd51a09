using System;
using System.Drawing;

namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
    /// <summary>
    /// Load compare (LC&gt;, coil type 1329), laid out as LC=.
    /// </summary>
    [Serializable]
    public class LoadCompareGreaterThan : LoadCompareEqual
    {
        public LoadCompareGreaterThan(Point startPosition)
            : base(startPosition)
        {
            coilType = 1329;
            RetrieveMnemonicSymbolNameInfo();
        }
    }
}
