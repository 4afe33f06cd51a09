/*
 * Base for the one-operand increment and decrement boxes. The constructor replaces the inherited
 * operand list with two slots, of which only index 1, the S/D word, gets a prompt and occupies an
 * operand. AppendMnemonic writes the box as a command line followed by an operand line.
 */
using System;
using System.Drawing;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Structures;

namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
    /// <summary>
    /// Base of the increment and decrement instructions: one word operand (S/D) that is read,
    /// changed by one and written back.
    /// </summary>
    [Serializable]
    public class IncrementDecrement : AdvancedInstruction
    {
        public IncrementDecrement(Point startPosition)
            : base(startPosition)
        {
            // The list is rebuilt so only indexes 0 and 1 exist, whatever the base constructor
            // added.
            operandList.Clear();
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());
            dataType = EnumDataTypes.Word;
            // The end point lies one element width to the right of the start, on the base end row.
            endPosition = new Point(this.GetStartPosition(0).X + this.GetRungElementSize().Width,
                this.GetEndPosition(0).Y);
        }

        public override string GetOperandPrompt(int operandIndex)
        {
            return operandIndex == 1 ? "S/D" : string.Empty;
        }

        public override Boolean AppendMnemonic(IMnemonicList mnemonicList, String LODInstruction)
        {
            mnemonicList.AddMnemonic(new Mnemonic(this.GetStartPosition(0),
                this.GetMnemonicSymbol() + this.GetDataTypeSymbol()));
            mnemonicList.AddMnemonic(new Mnemonic(this.GetStartPosition(0),
                string.Empty, this.GetOperand(1).AllocationNumber, this.GetRepeatFlag(1) ? 'R' : '-'));
            return true;
        }

        public override int GetNumberOfOcupiedOperands(int operandIndex, ISymbolTable symbolTable)
        {
            // Only S/D occupies an operand slot; every other index occupies none.
            return operandIndex == 1 ? 1 : 0;
        }
    }
}
