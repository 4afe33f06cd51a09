using System;
using System.Drawing;

namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
    /// <summary>
    /// Base of the expansion-module block access instructions (RUNA, STPA): operand 0 selects
    /// read or write access, the others name the data, status, slot, block and size.
    /// </summary>
    [Serializable]
    public class BlockInstruction : AdvancedInstruction
    {
        /// <summary>
        /// Instruction mode: read from the expansion module.
        /// </summary>
        public const int ACCESS_READ = 0;

        /// <summary>
        /// Instruction mode: write to the expansion module.
        /// </summary>
        public const int ACCESS_WRITE = 1;

        public BlockInstruction(Point startPosition)
            : base(startPosition)
        { }
    }
}
