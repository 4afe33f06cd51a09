using System;
using System.Drawing;

namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
    /// <summary>
    /// RUNA: accesses an expansion module's data block while the PLC runs (operator 1288).
    /// </summary>
    [Serializable]
    public class RunAccess : AdvancedInstruction
    {
        public RunAccess(Point startPosition)
            : base(startPosition)
        {
            coilType = 1288;
            RetrieveMnemonicSymbolNameInfo();
        }
    }
}
