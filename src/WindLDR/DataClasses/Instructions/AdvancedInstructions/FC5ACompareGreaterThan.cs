using System;
using System.Drawing;

namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
    /// <summary>
    /// The data comparison CMP&gt; with a repeat mode (coil type 1337): as the CMP= with a repeat mode.
    /// </summary>
    [Serializable()]
    public class FC5ACompareGreaterThan : FC5ACompareEqual
    {
        public FC5ACompareGreaterThan(Point startPosition)
            : base(startPosition)
        {
            this.coilType = 1337;
            this.RetrieveMnemonicSymbolNameInfo();
        }
    }
}
