using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;

namespace PropertySheetManager.PropertyClassess
{
    /// <summary>
    /// Property sheet of the communication instructions (CDISP, TXD, RXD, ETXD, ERXD and the communication macro): a row for each of their operands; the communication data stays with the instruction dialog.
    /// </summary>
    public class CommunicationInstruction : OperandSettingsPropertySheet
    {
        public CommunicationInstruction(IRungElement element, ITagProvider tagManagerProvider, ISymbolTable symbolTable, ILadder ladder, IProgram currentProgram)
            : base(element, tagManagerProvider, symbolTable, ladder, currentProgram)
        {
        }

        /// <summary>
        /// The grid button of this instruction opens the tag list, so the sheet has no settings
        /// row; its other settings are edited in the instruction dialog.
        /// </summary>
        protected override bool HasSettingsRow
        {
            get { return false; }
        }
    }
}
