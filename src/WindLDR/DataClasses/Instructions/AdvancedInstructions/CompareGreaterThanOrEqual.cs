using System;
using System.Drawing;

namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
    /// <summary>
    /// The data comparison CMP&gt;= (coil type 1061): as CMP=.
    /// </summary>
    [Serializable()]
    public class CompareGreaterThanOrEqual : CompareEqual
    {
        public CompareGreaterThanOrEqual(Point startPosition)
            : base(startPosition)
        {
            this.coilType = 1061;
            this.RetrieveMnemonicSymbolNameInfo();
        }
    }
}
