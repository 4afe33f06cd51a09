/*
 * Recipe table contract: GenerateBinaryCodes works from the symbol table and the ladder, and the
 * recipe bytes and comment bytes are exposed as get-only lists.
 */
using System.Collections.Generic;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals.Structures;

namespace WindLDR.CommonInterfaces.RungManagement
{
    public interface IRecipeTable
    {
        void GenerateBinaryCodes(ISymbolTable symbolTable, ILadder ladder);

        List<byte> RecipeBinaryData { get; }

        List<byte> RecipeCommentData { get; }
        List<UsedDeviceAddress> GetUsedDeviceAddress(ILadder ladder);
    }
}
