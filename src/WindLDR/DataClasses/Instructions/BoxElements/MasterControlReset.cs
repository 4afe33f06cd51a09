using System;
using System.Drawing;
using WindLDR.CommonInterfaces.LadderCompiler;

namespace WindLDR.DataClasses.Instructions.BoxElements
{
    /// <summary>
    /// The master control reset box (MCR, coil type 1006): it has no operand, like the label return.
    /// </summary>
    [Serializable()]
    public class MasterControlReset : Instruction
    {
        public MasterControlReset(Point startPosition)
            : base(startPosition)
        {
            this.coilType = 1006;
            RetrieveMnemonicSymbolNameInfo();
        }

        public override bool AppendMnemonic(IMnemonicList mnemonicList, string LODInstruction)
        {
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), GetMnemonicSymbol()));
            return true;
        }

        public override bool IsStandAloneCoil()
        {
            return true;
        }

        /// <summary>
        /// It stands alone: its output need not lead on to the right power rail.
        /// </summary>
        public override bool OutputMustBeConnected()
        {
            return false;
        }
    }
}
