using System;
using System.Drawing;

namespace WindLDR.DataClasses.Instructions.MacroInstructions
{
    /// <summary>
    /// Zero return (ZRN, coil type 1287): control register S1; the settings are the communication data.
    /// </summary>
    [Serializable]
    public class ZeroReturn : PulseMacro
    {
        public ZeroReturn(Point startPosition)
            : base(startPosition)
        {
            coilType = 1287;
            RetrieveMnemonicSymbolNameInfo();
        }
    }
}
