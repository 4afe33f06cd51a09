using System;
using System.Drawing;

namespace WindLDR.DataClasses.Instructions.TwoInputElements
{
    /// <summary>
    /// The comparison DC&gt;= (coil type 1093): as the counter comparison CC=.
    /// </summary>
    [Serializable()]
    public class DataRegisterGreaterThan : CounterEqual
    {
        public DataRegisterGreaterThan(Point startPosition)
            : base(startPosition)
        {
            this.coilType = 1093;
            RetrieveMnemonicSymbolNameInfo();
        }
    }
}
