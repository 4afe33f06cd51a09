using System;
using System.Drawing;
using WindLDR.Globals.Enums;

namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
    /// <summary>
    /// Swap of the upper and lower halves (SWAP, coil type 1319): S1 and D1 in the layout of MOV.
    /// </summary>
    [Serializable]
    public class Swap : Move
    {
        public Swap(Point startPosition)
            : base(startPosition)
        {
            coilType = 1319;
            RetrieveMnemonicSymbolNameInfo();
        }
    }
}
