/*
 * Binary arithmetic instructions use the base advanced record layout and operand handling
 * unchanged; only a constructor is added.
 */
using WindLDR.CommonInterfaces.TagManager;

namespace WindLDR.Serialization.Instructions.AdvancedInstructions
{
    internal class BinaryArithmeticSerializer : AdvancedInstructionSerializer
    {
        public BinaryArithmeticSerializer( ISymbolTable symbolTable, int ladderFileVersion )
            : base( symbolTable, ladderFileVersion )
        { }
    }
}
