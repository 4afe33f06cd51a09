using System;
using System.Drawing;

namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
    /// <summary>
    /// The dual timer of 1 s (DTML, coil type 1282): as the 100 ms dual timer.
    /// </summary>
    [Serializable()]
    public class DualTimer1Sec : DualTimer100MSec
    {
        public DualTimer1Sec(Point startPosition)
            : base(startPosition)
        {
            this.coilType = 1282;
            RetrieveMnemonicSymbolNameInfo();
        }
    }
}
