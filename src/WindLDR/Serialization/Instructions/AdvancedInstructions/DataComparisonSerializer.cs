/*
 * Data comparison instructions use the base advanced record layout unchanged;
 * FC5ACompareSerializer derives from this class to change operand reading.
 */
using WindLDR.CommonInterfaces.TagManager;

namespace WindLDR.Serialization.Instructions.AdvancedInstructions
{
    internal class DataComparisonSerializer : AdvancedInstructionSerializer
    {
        public DataComparisonSerializer( ISymbolTable symbolTable, int ladderFileVersion )
            : base( symbolTable, ladderFileVersion )
        { }
    }
}
