using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;

namespace PropertySheetManager.PropertyClassess
{
    /// <summary>
    /// Property sheet of the MSG instruction (cursor 1307): its operands and a settings row; every button of this sheet opens the instruction dialog.
    /// </summary>
    public class MSGPropertySheetBase : OperandSettingsPropertySheet
    {
        public MSGPropertySheetBase(IRungElement element, ITagProvider tagManagerProvider, ISymbolTable symbolTable, ILadder ladder, IProgram currentProgram)
            : base(element, tagManagerProvider, symbolTable, ladder, currentProgram)
        {
        }
    }
}
