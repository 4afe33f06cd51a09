/*
 * Serializes ERXD instructions by reusing all of ETXDSerializer's read and write logic unchanged.
 */
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Structures;

namespace WindLDR.Serialization.Instructions.AdvancedInstructions
{
    public class ERXDSerializer : ETXDSerializer
    {
        /// <summary>
        /// Only forwards the symbol table, file version and PLC type to ETXDSerializer.
        /// </summary>
        public ERXDSerializer(ISymbolTable symbolTable, int ladderFileVersion, EnumPLCTypes plcType)
            : base(symbolTable, ladderFileVersion, plcType)
        {
        }
    }
}
