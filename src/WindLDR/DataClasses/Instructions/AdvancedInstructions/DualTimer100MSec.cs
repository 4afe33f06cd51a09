using System;
using System.Drawing;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.Globals.Structures;

namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
    /// <summary>
    /// The dual timer of 100 ms (DTIM, coil type 1279): the ON time S1, the OFF time S2, the output
    /// D1 and the working register D2 follow the command as four operand lines, as the simulator
    /// reads the dual timers. The 10 ms, 1 ms and 1 s timers differ only in coilType.
    /// </summary>
    [Serializable()]
    public class DualTimer100MSec : AdvancedInstruction
    {
        public DualTimer100MSec(Point startPosition)
            : base(startPosition)
        {
            operandList.Clear();
            for (int index = 0; index < 5; index++)
            {
                operandList.Add(new OperandStruct());
            }

            endPosition = new Point(GetStartPosition(0).X + GetRungElementSize().Width, GetEndPosition(0).Y);
            this.coilType = 1279;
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
                default: return string.Empty;
            }
        }

        public override bool AppendMnemonic(IMnemonicList mnemonicList, string LODInstruction)
        {
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), GetMnemonicSymbol()));
            for (int index = 1; index < 5; index++)
            {
                mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(index).AllocationNumber));
            }
            return true;
        }
    }
}
