using System;
using System.Drawing;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Structures;

namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
    /// <summary>
    /// Move (MOV): copies source S1 into destination D1, REP times when a repeat flag is set.
    /// </summary>
    [Serializable]
    public class Move : AdvancedInstruction
    {
        public Move(Point startPosition)
            : base(startPosition)
        {
            operandList.Clear();
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());
            dataType = EnumDataTypes.Word;
            endPosition = new Point(GetStartPosition(0).X + GetRungElementSize().Width, GetEndPosition(0).Y);
            coilType = (int)EnumInstructionJumpCode.MOV;
            RetrieveMnemonicSymbolNameInfo();
        }

        public override string GetOperandPrompt(int operandIndex)
        {
            switch (operandIndex)
            {
                case 1:
                    return "S1";
                case 2:
                    return "D1";
                case 3:
                    return "REP";
                default:
                    return string.Empty;
            }
        }

        public override bool HasRepeatFlag(int operandIndex)
        {
            return operandIndex == 1 || operandIndex == 2;
        }

        /// <summary>
        /// S1 and D1 are edited in place; REP only in the dialog (an empty REP is no missing operand).
        /// </summary>
        public override bool CanEditWithoutEditDialog(int operandIndex)
        {
            return operandIndex == 1 || operandIndex == 2;
        }

        /// <summary>
        /// MOV with its data type, S1 and D1 with their repeat marks, and REP only when a repeat
        /// flag is set.
        /// </summary>
        public override bool AppendMnemonic(IMnemonicList mnemonicList, string LODInstruction)
        {
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), GetMnemonicSymbol() + GetDataTypeSymbol()));
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(1).AllocationNumber, GetRepeatFlag(1) ? 'R' : '-'));
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(2).AllocationNumber, GetRepeatFlag(2) ? 'R' : '-'));
            if (GetRepeatFlag(1) || GetRepeatFlag(2))
            {
                mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(3).AllocationNumber));
            }
            return true;
        }

        /// <summary>
        /// S1 and D1 take the instruction's data type; REP has none.
        /// </summary>
        public override EnumDataTypes GetDataTypeOfEachOperand(int operandIndex)
        {
            return (operandIndex == 1 || operandIndex == 2) ? dataType : EnumDataTypes.NoDataType;
        }

        public override int GetNumberOfOcupiedOperands(int operandIndex, ISymbolTable symbolTable)
        {
            return (operandIndex == 1 || operandIndex == 2) ? 1 : 0;
        }
    }
}
