/*
 * Defines the IMOV instruction as a rung element with six operand slots: slot 0 has no prompt, and
 * slots 1 to 5 are S1, S2, D1, D2 and REP. The data type starts as Word and is appended to the
 * command, which is followed by one operand line for each slot from 1 upward, with no repeat
 * marks.
 */
using System;
using System.Drawing;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Structures;

namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
    /// <summary>
    /// Indirect move (IMOV, coil type 1054): S1 moved with the offset S2 into D1 with the offset D2; REP the repeat count.
    /// </summary>
    [Serializable]
    public class IndirectMove : AdvancedInstruction
    {
        public IndirectMove(Point startPosition)
            : base(startPosition)
        {
            // The list is rebuilt from empty so that its six slots, indexes 0 to 5, line up with
            // the prompts.
            operandList.Clear();
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());
            dataType = EnumDataTypes.Word;
            endPosition = new Point(GetStartPosition(0).X + GetRungElementSize().Width, GetEndPosition(0).Y);
            coilType = 1054;
            RetrieveMnemonicSymbolNameInfo();
        }

        public override string GetOperandPrompt(int operandIndex)
        {
            switch (operandIndex)
            {
                case 1: return "S1";
                case 2: return "S2";
                case 3: return "D1";
                case 4: return "D2";
                case 5: return "REP";
                default: return string.Empty;
            }
        }

        /// <summary> The command with its data type, then one line for each operand. </summary>
        public override bool AppendMnemonic(IMnemonicList mnemonicList, string LODInstruction)
        {
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), GetMnemonicSymbol() + GetDataTypeSymbol()));
            // The loop depends only on the operand count, not on repeat flags, so REP is written
            // too; six slots give five lines after the command.
            for (int i = 1; i < GetNoOfOperands(); i++)
            {
                mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(i).AllocationNumber));
            }
            return true;
        }
    }
}
