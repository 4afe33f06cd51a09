using System;
using System.Drawing;

namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
    /// <summary>
    /// The data comparison CMP&lt; with a repeat mode (coil type 1336): as the CMP= with a repeat mode.
    /// </summary>
    [Serializable()]
    public class FC5ACompareLessThan : FC5ACompareEqual
    {
        public FC5ACompareLessThan(Point startPosition)
            : base(startPosition)
        {
            this.coilType = 1336;
            this.RetrieveMnemonicSymbolNameInfo();
        }
    }
}
