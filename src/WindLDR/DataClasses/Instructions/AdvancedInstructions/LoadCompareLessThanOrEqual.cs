using System;
using System.Drawing;

namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
    /// <summary>
    /// Load compare (LC&lt;=, coil type 1332), laid out as LC=.
    /// </summary>
    [Serializable]
    public class LoadCompareLessThanOrEqual : LoadCompareEqual
    {
        public LoadCompareLessThanOrEqual(Point startPosition)
            : base(startPosition)
        {
            coilType = 1332;
            RetrieveMnemonicSymbolNameInfo();
        }
    }
}
