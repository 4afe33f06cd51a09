using System.Drawing;
using WindLDR.DataClasses.Instructions.AdvancedInstructions;

namespace WindLDR.DataClasses.Instructions.MacroInstructions
{
    /// <summary>
    /// Base of the macro instructions (communication and pulse macros), which expand into several
    /// instructions when converted.
    /// </summary>
    public class MacroInstructions : AdvancedInstruction
    {
        public MacroInstructions(Point startPosition)
            : base(startPosition)
        { }
    }
}
