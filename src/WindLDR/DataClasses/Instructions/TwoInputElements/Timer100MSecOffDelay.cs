using System;
using System.Drawing;

namespace WindLDR.DataClasses.Instructions.TwoInputElements
{
    /// <summary>
    /// The 100 ms off-delay timer (TIMO, coil type 1321): as the 100 ms timer.
    /// </summary>
    [Serializable()]
    public class Timer100MSecOffDelay : Timer100MSec
    {
        public Timer100MSecOffDelay(Point startPosition)
            : base(startPosition)
        {
            this.coilType = 1321;
            RetrieveMnemonicSymbolNameInfo();
        }
    }
}
