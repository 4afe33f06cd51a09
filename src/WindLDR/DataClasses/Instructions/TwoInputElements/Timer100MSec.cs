using System;
using System.Drawing;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Structures;

namespace WindLDR.DataClasses.Instructions.TwoInputElements
{
    /// <summary>
    /// The 100 ms timer (TIM, coil type 1019): operand 0 is the timer number, written on the
    /// command line, and operand 1 the preset, the next line (as the simulator and the code
    /// generator read a timer). The other timers differ only in coilType.
    /// </summary>
    [Serializable()]
    public class Timer100MSec : Instruction
    {
        public Timer100MSec(Point startPosition)
            : base(startPosition)
        {
            operandList.Clear();
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());

            this.coilType = 1019;
            RetrieveMnemonicSymbolNameInfo();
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

        /// <summary>
        /// A timer may stand at the right power rail or pass its output on to further elements.
        /// </summary>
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
