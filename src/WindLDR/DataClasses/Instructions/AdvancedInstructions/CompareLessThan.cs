using System;
using System.Drawing;

namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
    /// <summary>
    /// The data comparison CMP&lt; (coil type 1058): as CMP=.
    /// </summary>
    [Serializable()]
    public class CompareLessThan : CompareEqual
    {
        public CompareLessThan(Point startPosition)
            : base(startPosition)
        {
            this.coilType = 1058;
            this.RetrieveMnemonicSymbolNameInfo();
        }
    }
}
