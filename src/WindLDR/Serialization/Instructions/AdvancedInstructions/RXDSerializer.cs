/*
 * Serializes RXD instructions by reusing TXDSerializer, including its communication-data block,
 * with no changes.
 */
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Structures;
using WindLDR.TagManager;

namespace WindLDR.Serialization.Instructions.AdvancedInstructions
{
    class RXDSerializer : TXDSerializer
    {
        public RXDSerializer(ISymbolTable symbolTable, int ladderFileVersion):base(symbolTable, ladderFileVersion)
        {
        }
    }
}
