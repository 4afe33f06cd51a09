using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals.DataTypes;
using WindLDR.Serialization.RungSerializer.RungFactory;

namespace WindLDR.Serialization.Instructions.AdvancedInstructions
{
    /// <summary>
    /// Uses the base advanced-instruction layout with no week-table-specific data.
    /// </summary>
    public class WeekTableSerializer : AdvancedInstructionSerializer
    {
        public WeekTableSerializer(ISymbolTable symbolTable, int ladderFileVersion):base(symbolTable, ladderFileVersion)
        {
        }
    }
}
