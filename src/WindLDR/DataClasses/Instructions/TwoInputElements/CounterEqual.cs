using System;
using System.Drawing;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.Globals.Structures;

namespace WindLDR.DataClasses.Instructions.TwoInputElements
{
    /// <summary>
    /// The counter comparison CC= (coil type 1026): operand 0 is the counter compared, written on
    /// the command line, and operand 1 the value it is compared with, the next line (as the
    /// simulator reads a comparison). Its result passes on like a timer's. The other counter,
    /// data register and timer comparisons differ only in coilType.
    /// </summary>
    [Serializable()]
    public class CounterEqual : Instruction
    {
        public CounterEqual(Point startPosition)
            : base(startPosition)
        {
            operandList.Clear();
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());

            this.coilType = 1026;
            RetrieveMnemonicSymbolNameInfo();
        }

        public override bool AppendMnemonic(IMnemonicList mnemonicList, string LODInstruction)
        {
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), GetMnemonicSymbol(), GetOperand(0).AllocationNumber));
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(1).AllocationNumber));
            return true;
        }

        /// <summary>
        /// Like a timer, it may end the rung: its output need not lead on to the right power rail.
        /// </summary>
        public override bool OutputMustBeConnected()
        {
            return false;
        }

        public override bool IsTimerEquivalent()
        {
            return true;
        }
    }
}
