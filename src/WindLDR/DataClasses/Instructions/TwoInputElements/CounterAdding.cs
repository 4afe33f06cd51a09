using System;
using System.Drawing;

namespace WindLDR.DataClasses.Instructions.TwoInputElements
{
    /// <summary>
    /// The adding counter (CNT, coil type 1023): inputs reset and pulse; operand 0 the counter, operand 1 the preset.
    /// </summary>
    [Serializable()]
    public class CounterAdding : MultipleInputInstruction
    {
        public CounterAdding(Point startPosition)
            : base(startPosition, 2)
        {
            this.coilType = 1023;
            RetrieveMnemonicSymbolNameInfo();
        }
    }
}
