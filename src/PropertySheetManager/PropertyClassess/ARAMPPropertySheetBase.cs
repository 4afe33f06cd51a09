using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;

namespace PropertySheetManager.PropertyClassess
{
    /// <summary>
    /// Property sheet of the ARAMP instruction (cursor 1306): its operands and a settings row that opens the instruction dialog with its ramp settings.
    /// </summary>
    public class ARAMPPropertySheetBase : OperandSettingsPropertySheet
    {
        public ARAMPPropertySheetBase(IRungElement element, ITagProvider tagManagerProvider, ISymbolTable symbolTable, ILadder ladder, IProgram currentProgram)
            : base(element, tagManagerProvider, symbolTable, ladder, currentProgram)
        {
        }
    }
}
