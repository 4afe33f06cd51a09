using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;

namespace PropertySheetManager.PropertyClassess
{
    /// <summary>
    /// Property sheet of the NSET and WKTBL instructions (cursors 1174 and 1221): a row for each of their operands.
    /// </summary>
    public class NSET : OperandSettingsPropertySheet
    {
        public NSET(IRungElement element, ITagProvider tagManagerProvider, ISymbolTable symbolTable, IProgram currentProgram)
            : base(element, tagManagerProvider, symbolTable, currentProgram)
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
