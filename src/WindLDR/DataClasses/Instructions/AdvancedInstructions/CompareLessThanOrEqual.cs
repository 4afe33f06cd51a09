using System;
using System.Drawing;

namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
    /// <summary>
    /// The data comparison CMP&lt;= (coil type 1060): as CMP=.
    /// </summary>
    [Serializable()]
    public class CompareLessThanOrEqual : CompareEqual
    {
        public CompareLessThanOrEqual(Point startPosition)
            : base(startPosition)
        {
            this.coilType = 1060;
            this.RetrieveMnemonicSymbolNameInfo();
        }
    }
}
