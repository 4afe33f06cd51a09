using System;
using System.Drawing;

namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
    /// <summary>
    /// The data comparison CMP&gt; (coil type 1059): as CMP=.
    /// </summary>
    [Serializable()]
    public class CompareGreaterThan : CompareEqual
    {
        public CompareGreaterThan(Point startPosition)
            : base(startPosition)
        {
            this.coilType = 1059;
            this.RetrieveMnemonicSymbolNameInfo();
        }
    }
}
