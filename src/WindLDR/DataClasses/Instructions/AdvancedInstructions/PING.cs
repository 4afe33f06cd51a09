using System;
using System.Drawing;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Structures;

namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
    /// <summary>
    /// PING (coil type 1351): the remote host number S1 is pinged; D1 gets the status and D2 the completion output.
    /// </summary>
    [Serializable]
    public class PING : AdvancedInstruction
    {
        public PING(Point startPosition)
            : base(startPosition)
        {
            operandList.Clear();
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());
            dataType = EnumDataTypes.NoDataType;
            endPosition = new Point(GetStartPosition(0).X + GetRungElementSize().Width, GetEndPosition(0).Y);
            coilType = 1351;
            RetrieveMnemonicSymbolNameInfo();
        }

        public override string GetOperandPrompt(int operandIndex)
        {
            switch (operandIndex)
            {
                case 1: return "S1";
                case 2: return "D1";
                case 3: return "D2";
                default: return string.Empty;
            }
        }

        /// <summary> The command with its data type, then one line for each operand. </summary>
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
