using System;
using System.Drawing;

namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
    /// <summary>
    /// Indirect move not (IMOVN, coil type 1055), laid out as IMOV; the inverted value is moved.
    /// </summary>
    [Serializable]
    public class IndirectMoveNot : IndirectMove
    {
        public IndirectMoveNot(Point startPosition)
            : base(startPosition)
        {
            coilType = 1055;
            RetrieveMnemonicSymbolNameInfo();
        }
    }
}
