using System;
using System.Drawing;

namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
    /// <summary>
    /// Move not (MOVN, coil type 1053): copies the inverted S1 into D1, in the operand layout of MOV.
    /// </summary>
    [Serializable]
    public class MoveNot : Move
    {
        public MoveNot(Point startPosition)
            : base(startPosition)
        {
            coilType = 1053;
            RetrieveMnemonicSymbolNameInfo();
        }
    }
}
