using System;
using System.Drawing;

namespace WindLDR.DataClasses.Instructions.TwoInputElements
{
    /// <summary>
    /// The comparison DC= (coil type 1092): as the counter comparison CC=.
    /// </summary>
    [Serializable()]
    public class DataRegisterEqual : CounterEqual
    {
        public DataRegisterEqual(Point startPosition)
            : base(startPosition)
        {
            this.coilType = 1092;
            RetrieveMnemonicSymbolNameInfo();
        }
    }
}
