using System;
using System.Drawing;

using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Structures;

namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
    /// <summary>
    /// The encode instruction (ENCO, coil type 1275): searches N_W bits from S1 for the first ON bit
    /// and stores its position in D1. Operand 0 holds the bit count N_W (written on the command line),
    /// 1 the source S1 and 2 the destination D1, as the encode dialog and the simulator read them.
    /// </summary>
    [Serializable()]
    public class Encode : AdvancedInstruction
    {
        /// <summary>
        /// This constructor creates an encode object.
        /// </summary>
        /// <param name="startPosition">The point where this instruction starts in its rung.</param>
        public Encode(Point startPosition)
            : base(startPosition)
        {
            operandList.Clear();
            operandList.Add(new OperandStruct());   // N_W
            operandList.Add(new OperandStruct());   // S1
            operandList.Add(new OperandStruct());   // D1

            endPosition = new Point(GetStartPosition(0).X + GetRungElementSize().Width, GetEndPosition(0).Y);
            this.coilType = 1275;
            RetrieveMnemonicSymbolNameInfo();
        }

        public override string GetOperandPrompt(int operandIndex)
        {
            switch (operandIndex)
            {
                case 0: return "N_W";
                case 1: return "S1";
                case 2: return "D1";
                default: return string.Empty;
            }
        }

        /// <summary>
        /// The bit count is the operand of the command line; S1 and D1 follow as operand lines.
        /// </summary>
        public override bool AppendMnemonic(IMnemonicList mnemonicList, string LODInstruction)
        {
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), GetMnemonicSymbol(), GetOperand(0).AllocationNumber));
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(1).AllocationNumber));
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(2).AllocationNumber));
            return true;
        }

        public override EnumOperandFieldType GetOperandFieldType(int operandIndex)
        {
            return (operandIndex == 0) ? EnumOperandFieldType.NUMERIC : EnumOperandFieldType.Tag_Variable;
        }
    }
}
