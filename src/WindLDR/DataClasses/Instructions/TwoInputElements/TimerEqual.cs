using System;
using System.Drawing;

namespace WindLDR.DataClasses.Instructions.TwoInputElements
{
    /// <summary>
    /// The comparison TC= (coil type 1094): as the counter comparison CC=.
    /// </summary>
    [Serializable()]
    public class TimerEqual : CounterEqual
    {
        public TimerEqual(Point startPosition)
            : base(startPosition)
        {
            this.coilType = 1094;
            RetrieveMnemonicSymbolNameInfo();
        }
    }
}
