using System;
using System.Collections.Generic;
using System.Drawing;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Structures;

namespace WindLDR.DataClasses.Instructions.TwoInputElements
{
    /// <summary>
    /// An instruction with several inputs, one a row (counters and shift registers): input 0 is
    /// the element's start position, input i lies i rows below it unless placed otherwise. Operand
    /// 0 (the counter or first bit) is written on the command line and operand 1 (preset or number
    /// of bits) on the next one, as the code generator reads them.
    /// </summary>
    [Serializable()]
    public class MultipleInputInstruction : Instruction
    {
        private List<int> inputRows = new List<int>();

        public MultipleInputInstruction(Point startPosition, int noOfInputs)
            : base(startPosition)
        {
            operandList.Clear();
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());
            for (int i = 0; i < noOfInputs; i++)
            {
                inputRows.Add(i);
            }
        }

        public override int GetNoOfInputPositions()
        {
            return inputRows.Count;
        }

        public override Point GetStartPosition(int operandNumber)
        {
            Point start = base.GetStartPosition(0);
            if (operandNumber <= 0 || operandNumber >= inputRows.Count)
            {
                return start;
            }
            return new Point(start.X, start.Y + inputRows[operandNumber]);
        }

        public override void SetStartPosition(int operandNumber, Point newPosition)
        {
            if (operandNumber <= 0)
            {
                base.SetStartPosition(0, newPosition);
            }
            else if (operandNumber < inputRows.Count)
            {
                inputRows[operandNumber] = newPosition.Y - base.GetStartPosition(0).Y;
            }
        }

        public override bool AppendMnemonic(IMnemonicList mnemonicList, string LODInstruction)
        {
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), GetMnemonicSymbol(), GetOperand(0).AllocationNumber));
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(1).AllocationNumber));
            return true;
        }

        /// <summary>
        /// Like an instruction box, it may end the rung: its output need not lead on to the right power rail.
        /// </summary>
        public override bool OutputMustBeConnected()
        {
            return false;
        }

        public override bool IsTimerEquivalent()
        {
            return true;
        }

        /// <summary>
        /// Both slots report the 16-bit integer type that LADMonitorSimulationManager refines for a
        /// timer-equivalent element: slot 0 to the current value, slot 1 to the output bit.
        /// </summary>
        public override int GetRawMonitorType(int operandIndex, string allocationNumber)
        {
            return (int)EnumMonitorOperandTypes.NORMAL_16_BIT_INT;
        }
    }
}
