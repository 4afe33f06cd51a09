using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;

namespace PropertySheetManager.PropertyClassess.FourInput
{
    /// <summary>
    /// Property sheet of the yearly and weekly timer instructions (cursors 1304 and 1305): their operands and a settings row that opens the instruction dialog with the timer settings.
    /// </summary>
    public class TimerInstructionPropertySheet : OperandSettingsPropertySheet
    {
        public TimerInstructionPropertySheet(IRungElement element, ITagProvider tagManagerProvider, ISymbolTable symbolTable, IProgram currentProgram)
            : base(element, tagManagerProvider, symbolTable, currentProgram)
        {
        }
    }
}
