/*
 * Data conversion instructions use the base advanced record layout unchanged; CVDTSerializer
 * derives from it to treat operand 0 specially.
 */
using WindLDR.CommonInterfaces.TagManager;

namespace WindLDR.Serialization.Instructions.AdvancedInstructions
{
    internal class DataConversionSerializer : AdvancedInstructionSerializer
    {
        public DataConversionSerializer( ISymbolTable symbolTable, int ladderFileVersion )
            : base( symbolTable, ladderFileVersion )
        { }
    }
}
