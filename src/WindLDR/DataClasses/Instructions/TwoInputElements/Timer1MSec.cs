using System;
using System.Drawing;

namespace WindLDR.DataClasses.Instructions.TwoInputElements
{
    /// <summary>
    /// The 1 ms timer (TMS, coil type 1021): as the 100 ms timer.
    /// </summary>
    [Serializable()]
    public class Timer1MSec : Timer100MSec
    {
        public Timer1MSec(Point startPosition)
            : base(startPosition)
        {
            this.coilType = 1021;
            RetrieveMnemonicSymbolNameInfo();
        }
    }
}
