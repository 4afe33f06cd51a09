using System;
using System.Drawing;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.Globals.Structures;

namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
    /// <summary>
    /// The alternate output instruction (ALT, coil type 1278): turns its output D1 on and off at
    /// each rising edge of its input; D1 is its only operand line, as the simulator reads it.
    /// </summary>
    [Serializable()]
    public class AlternateOutput : AdvancedInstruction
    {
        public AlternateOutput(Point startPosition)
            : base(startPosition)
        {
            operandList.Clear();
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());

            endPosition = new Point(GetStartPosition(0).X + GetRungElementSize().Width, GetEndPosition(0).Y);
            this.coilType = 1278;
            RetrieveMnemonicSymbolNameInfo();
        }

        public override string GetOperandPrompt(int operandIndex)
        {
            return operandIndex == 1 ? "D1" : string.Empty;
        }

        public override bool AppendMnemonic(IMnemonicList mnemonicList, string LODInstruction)
        {
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), GetMnemonicSymbol()));
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(1).AllocationNumber));
            return true;
        }
    }
}
