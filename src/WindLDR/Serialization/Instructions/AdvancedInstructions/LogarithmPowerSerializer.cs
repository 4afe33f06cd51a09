using System.IO;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.DataClasses.Instructions.AdvancedInstructions;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Structures;

namespace WindLDR.Serialization.Instructions.AdvancedInstructions
{
    /// <summary>
    /// Logarithm Power Serializer.
    /// </summary>
    internal class LogarithmPowerSerializer : AdvancedInstructionSerializer
    {
        /// <summary>
        /// Initializes a new instance of the LogarithmPowerSerializer class.
        /// </summary>
        /// <param name="symbolTable">Symbol Table.</param>
        /// <param name="ladderFileVersion">Ladder File version number.</param>
        public LogarithmPowerSerializer(ISymbolTable symbolTable, int ladderFileVersion)
            : base(symbolTable, ladderFileVersion)
        {
        }
    }
}
