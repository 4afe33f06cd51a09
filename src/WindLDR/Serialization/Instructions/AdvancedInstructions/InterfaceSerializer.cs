using System.IO;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Structures;
using WindLDR.TagManager;

namespace WindLDR.Serialization.Instructions.AdvancedInstructions
{
    /// <summary>
    /// Interface Serializer class.
    /// </summary>
    internal class InterfaceSerializer : AdvancedInstructionSerializer
    {
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the InterfaceSerializer class.
        /// </summary>
        /// <param name="symbolTable">Symbol Table.</param>
        /// <param name="ladderFileVersion">Ladder File version number.</param> 
        public InterfaceSerializer(ISymbolTable symbolTable, int ladderFileVersion)
            : base(symbolTable, ladderFileVersion)
        {
        }

        #endregion

        /// <summary>
        /// Serializes the input coil data to the given DataBuffer.
        /// </summary>
        /// <param name="rungElement">Coil to be serialzed.</param>
        /// <param name="buffer">DataBuffer instance to which the data has to written.</param>
        /// <returns>True or False.</returns>
        public override bool Write(IRungElement rungElement, DataBuffer buffer)
        {
            // Derived readers expect this layout: the base fields, an Int32 of 1, then the
            // communication data. The display and DGRD readers read the last two only for newer
            // file versions, so under an older LadderFileVersion these bytes are left unread.
            base.Write(rungElement, buffer);
            buffer.Add(1); // For file version greater than or equal to 7.0.0.16
            WriteCommunicationData(buffer, rungElement);
            return true;
        }
    }
}
