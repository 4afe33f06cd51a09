using System;
using System.Drawing;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Structures;

namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
    /// <summary>
    /// The interval compare instruction (ICMP&gt;=, coil type 1102): D1 turns on while S1 &gt;= S2
    /// &gt;= S3. The command carries the data type; S1, S2, S3 and D1 follow as four operand lines,
    /// as the simulator reads them.
    /// </summary>
    [Serializable()]
    public class IntervalCompareGreaterThanOrEqual : AdvancedInstruction
    {
        public IntervalCompareGreaterThanOrEqual(Point startPosition)
            : base(startPosition)
        {
            operandList.Clear();
            for (int index = 0; index < 5; index++)
            {
                operandList.Add(new OperandStruct());
            }

            dataType = EnumDataTypes.Word;
            endPosition = new Point(GetStartPosition(0).X + GetRungElementSize().Width, GetEndPosition(0).Y);
            this.coilType = 1102;
            RetrieveMnemonicSymbolNameInfo();
        }

        public override string GetOperandPrompt(int operandIndex)
        {
            switch (operandIndex)
            {
                case 1: return "S1";
                case 2: return "S2";
                case 3: return "S3";
                case 4: return "D1";
                default: return string.Empty;
            }
        }

        public override bool AppendMnemonic(IMnemonicList mnemonicList, string LODInstruction)
        {
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), GetMnemonicSymbol() + GetDataTypeSymbol()));
            for (int index = 1; index < 5; index++)
            {
                mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(index).AllocationNumber));
            }
            return true;
        }
    }
}
