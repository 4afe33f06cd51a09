using System;
using System.Drawing;

namespace WindLDR.DataClasses.Instructions.TwoInputElements
{
    /// <summary>
    /// The double-word dual pulse reversible counter (CDPD, coil type 1325), laid out as CDP.
    /// </summary>
    [Serializable()]
    public class CounterDualPulseDoubleWord : MultipleInputInstruction
    {
        public CounterDualPulseDoubleWord(Point startPosition)
            : base(startPosition, 3)
        {
            this.coilType = 1325;
            RetrieveMnemonicSymbolNameInfo();
        }
    }
}
