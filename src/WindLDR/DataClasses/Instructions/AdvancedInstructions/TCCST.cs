using System;
using System.Drawing;
using WindLDR.Globals.Enums;

namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
    /// <summary>
    /// Timer/counter current value store (TCCST, coil type 1333): S1 and D1 in the layout of MOV.
    /// </summary>
    [Serializable]
    public class TCCST : Move
    {
        public TCCST(Point startPosition)
            : base(startPosition)
        {
            coilType = 1333;
            RetrieveMnemonicSymbolNameInfo();
        }
    }
}
