using System;
using System.Drawing;

namespace WindLDR.DataClasses.Instructions.TwoInputElements
{
    /// <summary>
    /// The 1 s off-delay timer (TMLO, coil type 1320): as the 100 ms timer.
    /// </summary>
    [Serializable()]
    public class Timer1SecOffDelay : Timer100MSec
    {
        public Timer1SecOffDelay(Point startPosition)
            : base(startPosition)
        {
            this.coilType = 1320;
            RetrieveMnemonicSymbolNameInfo();
        }
    }
}
