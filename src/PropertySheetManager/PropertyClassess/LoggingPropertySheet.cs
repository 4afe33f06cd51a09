using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;

namespace PropertySheetManager.PropertyClassess
{
    /// <summary>
    /// Property sheet of the DLOG and TRACE instructions (cursors 1302 and 1303): their operands and a settings row that opens the instruction dialog.
    /// </summary>
    public class LoggingPropertySheet : OperandSettingsPropertySheet
    {
        public LoggingPropertySheet(IRungElement element, ITagProvider tagManagerProvider, ISymbolTable symbolTable, ILadder ladder, IProgram currentProgram)
            : base(element, tagManagerProvider, symbolTable, ladder, currentProgram)
        {
        }
    }
}
