using System;
using System.Drawing;

namespace WindLDR.DataClasses.Instructions.TwoInputElements
{
    /// <summary>
    /// The comparison TC&gt;= (coil type 1095): as the counter comparison CC=.
    /// </summary>
    [Serializable()]
    public class TimerGreaterThan : CounterEqual
    {
        public TimerGreaterThan(Point startPosition)
            : base(startPosition)
        {
            this.coilType = 1095;
            RetrieveMnemonicSymbolNameInfo();
        }
    }
}
