using System;
using System.Drawing;

namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
    /// <summary>
    /// STPA: accesses an expansion module's data block while the PLC is stopped (operator
    /// 1289); operands and mnemonics as every intelligent module access instruction.
    /// </summary>
    [Serializable]
    public class StopAccess : IntelligentModule
    {
        public StopAccess(Point startPosition)
            : base(startPosition)
        {
            coilType = 1289;
            RetrieveMnemonicSymbolNameInfo();
        }
    }
}
