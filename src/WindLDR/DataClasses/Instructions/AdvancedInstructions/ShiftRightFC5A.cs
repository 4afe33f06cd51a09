using System;
using System.Drawing;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.Globals.Structures;

namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
    /// <summary>
    /// Bit shift of the controllers whose SFTR takes the number of bits N_B as an operand of its own
    /// (SFTR, coil type 1313): S1, N_B and the bits to shift follow the command line.
    /// </summary>
    [Serializable]
    public class ShiftRightFC5A : ShiftRight
    {
        public ShiftRightFC5A(Point startPosition)
            : base(startPosition)
        {
            operandList.Add(new OperandStruct());
            endPosition = new Point(GetStartPosition(0).X + GetRungElementSize().Width, GetEndPosition(0).Y);
            coilType = 1313;
            RetrieveMnemonicSymbolNameInfo();
        }

        /// <summary> S1, the number of bits N_B and the bits to shift. </summary>
        public override string GetOperandPrompt(int operandIndex)
        {
            switch (operandIndex)
            {
                case 1: return "S1";
                case 2: return "N_B";
                case 3: return "bits";
                default: return string.Empty;
            }
        }

        public override bool AppendMnemonic(IMnemonicList mnemonicList, string LODInstruction)
        {
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), GetMnemonicSymbol() + GetDataTypeSymbol()));
            for (int i = 1; i < GetNoOfOperands(); i++)
            {
                mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(i).AllocationNumber));
            }
            return true;
        }
    }
}
