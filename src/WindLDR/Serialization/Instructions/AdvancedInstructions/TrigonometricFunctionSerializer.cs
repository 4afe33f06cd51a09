/*
 * Uses the generic AdvancedInstructionSerializer handling unchanged for trigonometric
 * instructions.
 */
using WindLDR.CommonInterfaces.TagManager;

namespace WindLDR.Serialization.Instructions.AdvancedInstructions
{
    class TrigonometricFunctionSerializer : AdvancedInstructionSerializer
    { 
        public TrigonometricFunctionSerializer(ISymbolTable symbolTable, int ladderFileVersion) : base(symbolTable, ladderFileVersion)
        {
        }
    }
}
