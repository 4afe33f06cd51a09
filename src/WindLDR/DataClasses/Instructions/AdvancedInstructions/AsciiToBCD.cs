using System;
using System.Drawing;

using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Structures;

namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
    /// <summary>
    /// The ASCII to BCD instruction (ATOB, coil type 1116): converts S2 ASCII decimal characters
    /// from S1 into a binary value in D1. Operand 0 is the description, 1 to 3 are S1, S2 and D1.
    /// </summary>
    [Serializable()]
    public class AsciiToBCD : AdvancedInstruction
    {
        /// <summary>
        /// This constructor creates an ASCII to BCD object.
        /// </summary>
        /// <param name="startPosition">The point where this instruction starts in its rung.</param>
        public AsciiToBCD(Point startPosition)
            : base(startPosition)
        {
            operandList.Clear();
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());   // S1
            operandList.Add(new OperandStruct());   // S2
            operandList.Add(new OperandStruct());   // D1

            dataType = EnumDataTypes.Word;
            endPosition = new Point(GetStartPosition(0).X + GetRungElementSize().Width, GetEndPosition(0).Y);
            this.coilType = 1116;
            RetrieveMnemonicSymbolNameInfo();
        }

        public override string GetOperandPrompt(int operandIndex)
        {
            switch (operandIndex)
            {
                case 1: return "S1";
                case 2: return "S2";
                case 3: return "D1";
                default: return string.Empty;
            }
        }

        /// <summary>
        /// The command line carries the data type; S1, S2 and D1 follow as operand lines.
        /// </summary>
        public override bool AppendMnemonic(IMnemonicList mnemonicList, string LODInstruction)
        {
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), GetMnemonicSymbol() + GetDataTypeSymbol()));
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(1).AllocationNumber));
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(2).AllocationNumber));
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(3).AllocationNumber));
            return true;
        }
    }
}
