/*
 * Branching instructions are read and written with the base advanced record layout; the class adds
 * nothing beyond its constructor.
 */
using WindLDR.CommonInterfaces.TagManager;

namespace WindLDR.Serialization.Instructions.AdvancedInstructions
{
    internal class BranchingInstructionSerializer : AdvancedInstructionSerializer
    {
        public BranchingInstructionSerializer( ISymbolTable symbolTable, int ladderFileVersion )
            : base( symbolTable, ladderFileVersion )
        { }
    }
}
