using System;
using System.Drawing;

namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
    /// <summary>
    /// RUNA: accesses an expansion module's data block while the PLC runs (operator 1288);
    /// operands and mnemonics as every intelligent module access instruction.
    /// </summary>
    [Serializable]
    public class RunAccess : IntelligentModule
    {
        public RunAccess(Point startPosition)
            : base(startPosition)
        {
            coilType = 1288;
            RetrieveMnemonicSymbolNameInfo();
        }
    }
}
