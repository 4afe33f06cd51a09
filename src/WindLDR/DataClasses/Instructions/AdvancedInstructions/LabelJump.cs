using System;
using System.Drawing;

namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
    /// <summary>
    /// The label jump instruction (LJMP, coil type 1129): jumps to the label given in its operand;
    /// its operands are those of the label call.
    /// </summary>
    [Serializable()]
    public class LabelJump : LabelCall
    {
        public LabelJump(Point startPosition)
            : base(startPosition)
        {
            this.coilType = 1129;
            RetrieveMnemonicSymbolNameInfo();
        }
    }
}
