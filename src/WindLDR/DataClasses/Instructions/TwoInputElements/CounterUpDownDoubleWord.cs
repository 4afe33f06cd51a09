using System;
using System.Drawing;

namespace WindLDR.DataClasses.Instructions.TwoInputElements
{
    /// <summary>
    /// The double-word up/down selection reversible counter (CUDD, coil type 1326), laid out as CUD.
    /// </summary>
    [Serializable()]
    public class CounterUpDownDoubleWord : MultipleInputInstruction
    {
        public CounterUpDownDoubleWord(Point startPosition)
            : base(startPosition, 3)
        {
            this.coilType = 1326;
            RetrieveMnemonicSymbolNameInfo();
        }
    }
}
