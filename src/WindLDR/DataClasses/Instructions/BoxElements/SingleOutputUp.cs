using System;
using System.Drawing;
using WindLDR.CommonInterfaces.LadderCompiler;

namespace WindLDR.DataClasses.Instructions.BoxElements
{
    /// <summary>
    /// The single output up box (SOTU): turns its output on for one scan at the rising edge of its
    /// input. It has no operand; the SOT number is given by the code generator.
    /// </summary>
    [Serializable()]
    public class SingleOutputUp : Instruction
    {
        public SingleOutputUp(Point startPosition)
            : base(startPosition)
        {
            coilType = 1012;
            RetrieveMnemonicSymbolNameInfo();
        }

        /// <summary>
        /// Appends the box's own mnemonic, which takes no operand.
        /// </summary>
        public override bool AppendMnemonic(IMnemonicList mnemonicList, string LODInstruction)
        {
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), GetMnemonicSymbol()));
            return true;
        }
    }
}
