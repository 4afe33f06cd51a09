/*
 * Coordinate conversion instructions use the base advanced layout unchanged; AverageSerializer
 * derives from this class to add a trailing block.
 */
using WindLDR.CommonInterfaces.TagManager;

namespace WindLDR.Serialization.Instructions.AdvancedInstructions
{
    internal class CoordinateConversionInstructionSerializer : AdvancedInstructionSerializer
    {
        public CoordinateConversionInstructionSerializer( ISymbolTable symbolTable, int ladderFileVersion )
            : base( symbolTable, ladderFileVersion )
        { }
    }
}
