using System;
using System.Drawing;

namespace WindLDR.DataClasses.Instructions.TwoInputElements
{
    /// <summary>
    /// The 10 ms off-delay timer (TMHO, coil type 1322): as the 100 ms timer.
    /// </summary>
    [Serializable()]
    public class Timer10MSecOffDelay : Timer100MSec
    {
        public Timer10MSecOffDelay(Point startPosition)
            : base(startPosition)
        {
            this.coilType = 1322;
            RetrieveMnemonicSymbolNameInfo();
        }
    }
}
