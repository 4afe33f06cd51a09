using System;
using System.Drawing;

namespace WindLDR.DataClasses.Instructions.TwoInputElements
{
    /// <summary>
    /// The 1 s timer (TML, coil type 1022): as the 100 ms timer.
    /// </summary>
    [Serializable()]
    public class Timer1Sec : Timer100MSec
    {
        public Timer1Sec(Point startPosition)
            : base(startPosition)
        {
            this.coilType = 1022;
            RetrieveMnemonicSymbolNameInfo();
        }
    }
}
