using System;
using System.Drawing;
using WindLDR.CommonInterfaces.LadderCompiler;

namespace WindLDR.DataClasses.Instructions.BoxElements
{
    /// <summary>
    /// The master control set box (MCS, coil type 1005): it has no operand, like the label return.
    /// </summary>
    [Serializable()]
    public class MasterControlSet : Instruction
    {
        public MasterControlSet(Point startPosition)
            : base(startPosition)
        {
            this.coilType = 1005;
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
