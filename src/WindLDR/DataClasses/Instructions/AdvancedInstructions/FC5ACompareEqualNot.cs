using System;
using System.Drawing;

namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
    /// <summary>
    /// The data comparison CMP&lt;&gt; with a repeat mode (coil type 1335): as the CMP= with a repeat mode.
    /// </summary>
    [Serializable()]
    public class FC5ACompareEqualNot : FC5ACompareEqual
    {
        public FC5ACompareEqualNot(Point startPosition)
            : base(startPosition)
        {
            this.coilType = 1335;
            this.RetrieveMnemonicSymbolNameInfo();
        }
    }
}
