using System;
using System.Drawing;

namespace WindLDR.DataClasses.Instructions.TwoInputElements
{
    /// <summary>
    /// The 10 ms timer (TMH, coil type 1020): as the 100 ms timer.
    /// </summary>
    [Serializable()]
    public class Timer10MSec : Timer100MSec
    {
        public Timer10MSec(Point startPosition)
            : base(startPosition)
        {
            this.coilType = 1020;
            RetrieveMnemonicSymbolNameInfo();
        }
    }
}
