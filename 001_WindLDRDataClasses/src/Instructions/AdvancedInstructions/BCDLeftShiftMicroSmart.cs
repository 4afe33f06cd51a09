using System;
using System.Drawing;

namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
    /// <summary>
    /// BCD left shift with the S2 shift-count operand (BCDLS, coil type 1110), laid out as the FC4A-style BCDLS.
    /// </summary>
    [Serializable]
    public class BCDLeftShiftMicroSmart : BCDLeftShift
    {
        public BCDLeftShiftMicroSmart(Point startPosition)
            : base(startPosition)
        {
            coilType = 1110;
            RetrieveMnemonicSymbolNameInfo();
        }
    }
}
