using System;
using System.Drawing;

namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
    /// <summary>
    /// Load compare (LC&lt;&gt;, coil type 1328), laid out as LC=.
    /// </summary>
    [Serializable]
    public class LoadCompareNotEqual : LoadCompareEqual
    {
        public LoadCompareNotEqual(Point startPosition)
            : base(startPosition)
        {
            coilType = 1328;
            RetrieveMnemonicSymbolNameInfo();
        }
    }
}
