using System;
using System.Drawing;

namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
    /// <summary>
    /// The data comparison CMP&lt;= with a repeat mode (coil type 1338): as the CMP= with a repeat mode.
    /// </summary>
    [Serializable()]
    public class FC5ACompareLessThanOrEqual : FC5ACompareEqual
    {
        public FC5ACompareLessThanOrEqual(Point startPosition)
            : base(startPosition)
        {
            this.coilType = 1338;
            this.RetrieveMnemonicSymbolNameInfo();
        }
    }
}
