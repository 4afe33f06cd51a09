using System;
using System.Drawing;

namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
    /// <summary>
    /// The data comparison CMP&gt;= with a repeat mode (coil type 1339): as the CMP= with a repeat mode.
    /// </summary>
    [Serializable()]
    public class FC5ACompareGreaterThanOrEqual : FC5ACompareEqual
    {
        public FC5ACompareGreaterThanOrEqual(Point startPosition)
            : base(startPosition)
        {
            this.coilType = 1339;
            this.RetrieveMnemonicSymbolNameInfo();
        }
    }
}
