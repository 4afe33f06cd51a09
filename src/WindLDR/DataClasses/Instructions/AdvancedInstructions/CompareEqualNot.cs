using System;
using System.Drawing;

namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
    /// <summary>
    /// The data comparison CMP&lt;&gt; (coil type 1057): as CMP=.
    /// </summary>
    [Serializable()]
    public class CompareEqualNot : CompareEqual
    {
        public CompareEqualNot(Point startPosition)
            : base(startPosition)
        {
            this.coilType = 1057;
            this.RetrieveMnemonicSymbolNameInfo();
        }
    }
}
