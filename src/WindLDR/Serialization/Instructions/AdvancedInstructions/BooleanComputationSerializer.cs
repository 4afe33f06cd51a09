/*
 * Boolean computation instructions keep the base advanced record layout and operand reading; the
 * class only forwards constructor arguments.
 */
using WindLDR.CommonInterfaces.TagManager;

namespace WindLDR.Serialization.Instructions.AdvancedInstructions
{
    internal class BooleanComputationSerializer : AdvancedInstructionSerializer
    {
        public BooleanComputationSerializer( ISymbolTable symbolTable, int ladderFileVersion )
            : base( symbolTable, ladderFileVersion )
        { }
    }
}
