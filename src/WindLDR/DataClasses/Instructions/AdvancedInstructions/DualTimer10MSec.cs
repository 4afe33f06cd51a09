using System;
using System.Drawing;

namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
    /// <summary>
    /// The dual timer of 10 ms (DTMH, coil type 1280): as the 100 ms dual timer.
    /// </summary>
    [Serializable()]
    public class DualTimer10MSec : DualTimer100MSec
    {
        public DualTimer10MSec(Point startPosition)
            : base(startPosition)
        {
            this.coilType = 1280;
            RetrieveMnemonicSymbolNameInfo();
        }
    }
}
