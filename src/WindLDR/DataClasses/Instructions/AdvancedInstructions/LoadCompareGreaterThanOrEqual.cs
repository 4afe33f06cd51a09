using System;
using System.Drawing;

namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
    /// <summary>
    /// Load compare (LC&gt;=, coil type 1331), laid out as LC=.
    /// </summary>
    [Serializable]
    public class LoadCompareGreaterThanOrEqual : LoadCompareEqual
    {
        public LoadCompareGreaterThanOrEqual(Point startPosition)
            : base(startPosition)
        {
            coilType = 1331;
            RetrieveMnemonicSymbolNameInfo();
        }
    }
}
