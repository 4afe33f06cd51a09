using System;
using System.Drawing;

namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
    /// <summary>
    /// The dual timer of 1 ms (DTMS, coil type 1281): as the 100 ms dual timer.
    /// </summary>
    [Serializable()]
    public class DualTimer1MSec : DualTimer100MSec
    {
        public DualTimer1MSec(Point startPosition)
            : base(startPosition)
        {
            this.coilType = 1281;
            RetrieveMnemonicSymbolNameInfo();
        }
    }
}
