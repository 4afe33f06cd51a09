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

        /// <summary>
        /// It takes no input: it stands alone on its rung, where the rung rebuild starts a new rung at it.
        /// </summary>
        public override bool IsStandAloneCoil()
        {
            return true;
        }
    }
}
