using System;
using System.Drawing;
using WindLDR.CommonInterfaces.LadderCompiler;

namespace WindLDR.DataClasses.Instructions.BoxElements
{
    /// <summary>
    /// The jump box (JMP, coil type 1009): it has no operand, like the label return.
    /// </summary>
    [Serializable()]
    public class Jump : Instruction
    {
        public Jump(Point startPosition)
            : base(startPosition)
        {
            this.coilType = 1009;
            RetrieveMnemonicSymbolNameInfo();
        }

        public override bool AppendMnemonic(IMnemonicList mnemonicList, string LODInstruction)
        {
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), GetMnemonicSymbol()));
            return true;
        }

        public override bool IsOutputEquivalent()
        {
            return true;
        }
    }
}
