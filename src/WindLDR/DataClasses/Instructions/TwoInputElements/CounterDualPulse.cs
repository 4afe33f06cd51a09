using System;
using System.Drawing;

namespace WindLDR.DataClasses.Instructions.TwoInputElements
{
    /// <summary>
    /// The dual pulse reversible counter (CDP, coil type 1033): inputs preset, up pulse and down pulse; operand 0 the counter, operand 1 the preset.
    /// </summary>
    [Serializable()]
    public class CounterDualPulse : MultipleInputInstruction
    {
        public CounterDualPulse(Point startPosition)
            : base(startPosition, 3)
        {
            this.coilType = 1033;
            RetrieveMnemonicSymbolNameInfo();
        }
    }
}
