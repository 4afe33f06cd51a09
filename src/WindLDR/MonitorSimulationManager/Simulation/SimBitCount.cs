/*
 * Counts how many ON bits lie in a run of consecutive bits and writes that count to a word. The
 * run starts at the first operand, and the second operand gives its length, which must be from 1
 * to 256. Before any bit is read, the length and the last bit of the run are checked. If either
 * check fails, a user program error is raised and nothing is written. Bit devices are walked by
 * moving the operand forward one bit at a time. Word devices are read by bit offset from a fixed
 * start.
 */
using System;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;

namespace WindLDR.MonitorSimulationManager.Simulation
{
    /// <summary>
    /// Class implementing BIT Counter(BCNT) instruction.
    /// </summary>
    class SimBitCount : InstructionImpl
    {

        #region constants
        /// <summary>
        /// Inclusive limits for the bit count taken from the second operand; a value outside 1..256
        /// raises error 22 before any bit is read.
        /// </summary>
        private const UInt16 BCNT_S2_MIN = 1;
        private const UInt16 BCNT_S2_MAX = 256;
        #endregion

        #region Public Functions

        /// <summary>
        /// Default constructor.
        /// </summary>
        public SimBitCount() { }

        /// <summary>
        /// Constructor accepting a BitCount instruction.
        /// </summary>
        /// <param name="parameter">Parameter represents the instruction to be
        /// processed.</param>
        public SimBitCount(Parameter parameter) : base(parameter) { }

        /// <summary>
        /// Method to execute BitCount Instruction
        /// </summary> 
        /// <param name="simulatorPLC">Simulator PLC on which the instruction 
        /// should be executed.</param> 
        public override void Execute(SimPLC simulatorPLC)
        {
            // The instruction does nothing unless the value at the top of the calculation register
            // is true.
            if (!simulatorPLC.GetCalcRegister().Top())
            {
                return;
            }

            WindLDR.DataClasses.Online.MonitorOperand operand1 =
                m_Parameter.GetOperand(0);
            WindLDR.DataClasses.Online.MonitorOperand operand2 =
                m_Parameter.GetOperand(1);
            WindLDR.DataClasses.Online.MonitorOperand operand3 =
                m_Parameter.GetOperand(2);

            // The number of bits to examine is read as an unsigned word from the second operand.
            ushort count = this.Get16BitValue(operand2, EnumDataTypes.Word,
                simulatorPLC, EnumOperandTypes.Indirect_Plus);
            if ((count < BCNT_S2_MIN) || (BCNT_S2_MAX < count))
            {
                simulatorPLC.UserProgramExecutionEror(22);
                return;
            }

            // Checks that the last bit of the run, at offset count - 1 from the first operand, is
            // still inside the device range, so the loop never reads past it.
            if (!operand1.IsValidOperandRange(EnumDataTypes.NoDataType, (count - 1)))
            {
                simulatorPLC.UserProgramExecutionEror(1);
                return;
            }

            // For example, with count 3 and bits ON, OFF, ON, the total is 2.
            ushort onCount = 0;
            for (int counter = 0; counter < count; counter++)
            {
                bool bitValue = false;
                // A bit device is read at its current address, and the operand object itself is
                // then moved forward one bit. A word device stays at its start address and is read
                // at bit offset counter instead.
                if (GlobalFunctions.IsBitDevice(operand1.OperandString))
                {
                    bitValue = this.GetOneBitValue(operand1, simulatorPLC);
                    operand1.IncrementOperand(1);
                }
                else
                {
                    bitValue = GetOneBitValueForWordDevice(operand1, simulatorPLC, counter);
                }
                if (bitValue)
                {
                    onCount++;
                }
            }
            // Written once, after all bits have been examined, as a 16-bit value into the third
            // operand.
            this.Set16BitValue(operand3, onCount, simulatorPLC,
                EnumOperandTypes.Indirect_Minus);
        }
        #endregion Public Functions
    }
}
