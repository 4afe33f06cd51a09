using System;
using System.Drawing;

namespace WindLDR.DataClasses.Instructions.TwoInputElements
{
    /// <summary>
    /// The comparison CC&gt;= (coil type 1027): as the counter comparison CC=.
    /// </summary>
    [Serializable()]
    public class CounterGreaterThan : CounterEqual
    {
        public CounterGreaterThan(Point startPosition)
            : base(startPosition)
        {
            this.coilType = 1027;
            RetrieveMnemonicSymbolNameInfo();
        }
    }
}
