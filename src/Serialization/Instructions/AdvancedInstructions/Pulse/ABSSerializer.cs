/*
 * Serializer for this instruction with no members of its own beyond the constructor; every read
 * and write goes through the AdvancedInstructionSerializer base, given the symbol table and ladder
 * file version.
 */
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Serialization.Instructions.AdvancedInstructions;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.Globals.Enums;
using WindLDR.Globals;

namespace Serialization.Instructions.AdvancedInstructions.Pulse
{
    class ABSSerializer: AdvancedInstructionSerializer
    {
        /// <summary>
        /// Constructor of class
        /// </summary>
        /// <param name="symbolTable">reference of symbol table</param>
        public ABSSerializer(ISymbolTable symbolTable, int ladderFileVersion)
            : base(symbolTable, ladderFileVersion)
        {
        }
    }
}
