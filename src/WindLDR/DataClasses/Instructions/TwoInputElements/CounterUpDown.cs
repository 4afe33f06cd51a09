using System;
using System.Drawing;

namespace WindLDR.DataClasses.Instructions.TwoInputElements
{
    /// <summary>
    /// The up/down selection reversible counter (CUD, coil type 1034): inputs preset, up/down selection and pulse; operand 0 the counter, operand 1 the preset.
    /// </summary>
    [Serializable()]
    public class CounterUpDown : MultipleInputInstruction
    {
        public CounterUpDown(Point startPosition)
            : base(startPosition, 3)
        {
            this.coilType = 1034;
            RetrieveMnemonicSymbolNameInfo();
        }
    }
}
