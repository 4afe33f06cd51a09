using System;
using System.Drawing;

namespace WindLDR.DataClasses.Instructions.TwoInputElements
{
    /// <summary>
    /// The double-word adding counter (CNTD, coil type 1324), laid out as CNT.
    /// </summary>
    [Serializable()]
    public class CounterAddingDoubleWord : MultipleInputInstruction
    {
        public CounterAddingDoubleWord(Point startPosition)
            : base(startPosition, 2)
        {
            this.coilType = 1324;
            RetrieveMnemonicSymbolNameInfo();
        }
    }
}
