using System;
using System.Drawing;

namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
    /// <summary>
    /// The data comparison CMP= (coil type 1056): D1 turns on while S1 equals S2. S1, S2 and D1
    /// with their repeat marks and REP follow the command as in the binary arithmetic
    /// instructions (as the simulator reads a comparison). The other comparisons differ only in
    /// coilType, numbered in the order of their cursors (=, &lt;&gt;, &lt;, &gt;, &lt;=, &gt;=).
    /// </summary>
    [Serializable()]
    public class CompareEqual : BinaryArithmetic
    {
        public CompareEqual(Point startPosition)
            : base(startPosition)
        {
            this.coilType = 1056;
            this.RetrieveMnemonicSymbolNameInfo();
        }
    }
}
