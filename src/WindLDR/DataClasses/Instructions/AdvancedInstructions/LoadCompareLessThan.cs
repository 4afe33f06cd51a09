using System;
using System.Drawing;

namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
    /// <summary>
    /// Load compare (LC&lt;, coil type 1330), laid out as LC=.
    /// </summary>
    [Serializable]
    public class LoadCompareLessThan : LoadCompareEqual
    {
        public LoadCompareLessThan(Point startPosition)
            : base(startPosition)
        {
            coilType = 1330;
            RetrieveMnemonicSymbolNameInfo();
        }
    }
}
