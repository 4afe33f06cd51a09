using System;
using System.Drawing;

namespace WindLDR.DataClasses.Instructions.TwoInputElements
{
    /// <summary>
    /// The 1 ms off-delay timer (TMSO, coil type 1323): as the 100 ms timer.
    /// </summary>
    [Serializable()]
    public class Timer1MSecOffDelay : Timer100MSec
    {
        public Timer1MSecOffDelay(Point startPosition)
            : base(startPosition)
        {
            this.coilType = 1323;
            RetrieveMnemonicSymbolNameInfo();
        }
    }
}
