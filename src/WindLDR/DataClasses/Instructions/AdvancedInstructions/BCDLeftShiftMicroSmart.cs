using System;
using System.Drawing;

namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
    /// <summary>
    /// BCD left shift with the S2 shift-count operand (BCDLS, coil type 1286 as the FC4A-style placement and the lists number it).
    /// </summary>
    [Serializable]
    public class BCDLeftShiftMicroSmart : BCDLeftShift
    {
        public BCDLeftShiftMicroSmart(Point startPosition)
            : base(startPosition)
        {
            coilType = 1286;
            RetrieveMnemonicSymbolNameInfo();
        }
    }
}
