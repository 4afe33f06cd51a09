/*
 * Uses the generic AdvancedInstructionSerializer read and write handling unchanged for week table
 * instructions.
 */
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;

namespace WindLDR.Serialization.Instructions.AdvancedInstructions
{
    public class WeekTableSerializer : AdvancedInstructionSerializer
    {
        public WeekTableSerializer(ISymbolTable symbolTable, int ladderFileVersion):base(symbolTable, ladderFileVersion)
        {
        }
    }
}
