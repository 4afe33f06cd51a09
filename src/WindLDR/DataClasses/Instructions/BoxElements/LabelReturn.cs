using System;
using System.Drawing;
using WindLDR.CommonInterfaces.LadderCompiler;

namespace WindLDR.DataClasses.Instructions.BoxElements
{
    /// <summary>
    /// The label return coil (LRET, coil type 1133): returns from a label call; it has no operand.
    /// </summary>
    [Serializable()]
    public class LabelReturn : Instruction
    {
        public LabelReturn(Point startPosition)
            : base(startPosition)
        {
            this.coilType = 1133;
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
