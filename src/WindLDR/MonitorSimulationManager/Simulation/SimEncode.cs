/*
 * Finds the first ON bit in a run of bits and writes its zero-based position to a word. The run
 * length is taken only from a constant first operand, and the scan starts at the second operand.
 * The result goes to the third operand, and when no bit in the run is ON the marker 65535 is
 * written instead.
 */
using System;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;

namespace WindLDR.MonitorSimulationManager.Simulation
{
    /// <summary>
    /// Class implementing ENCODE (ENCO) instruction.
    /// </summary>
    class SimEncode : InstructionImpl
    {
        #region Variables and Constants

        /// <summary>
        /// Written to the result when no bit in the scanned run is ON, including when the run
        /// length is 0.
        /// </summary>
        private const UInt16 ENCO_DETECT_FAIL = 65535;
        #endregion

        /// <summary>
        /// Default constructor.
        /// </summary>
        public SimEncode() { }

        /// <summary>
        /// Constructor accepting a encode instruction.
        /// </summary>
        /// <param name="parameter">Parameter represents the instruction to be
        /// processed.</param>
        public SimEncode(Parameter parameter) : base(parameter) { }

        /// <summary>
        /// Method to execute  ENCODE Instruction
        /// </summary> 
        /// <param name="simulatorPLC">Simulator PLC on which the instruction 
        /// should be executed.</param> 
        public override void Execute(SimPLC simulatorPLC)
        {
            // The scan runs only when the value at the top of the calculation register is true.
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

            int count = 0;
            // The run length is used only when the first operand is a constant. In any other case
            // count stays 0, the loop is skipped and 65535 is written.
            if ((operand1 != null) && (operand1.OperandType == EnumOperandTypes.Constant))
            {
                count = Convert.ToInt32(operand1.OperandString);
            }
            for (int index = 0; index < count; index++)
            {
                bool isBitSet = false;
                // A bit device is read at its current address and then moved forward by one bit. A
                // word device keeps its start address and is read at bit offset index.
                if (GlobalFunctions.IsBitDevice(operand2.OperandString))
                {
                    isBitSet = simulatorPLC.ReadBitOperand(operand2.OperandType,
                                        operand2.AllocationNumber);
                    operand2.IncrementOperand(1);
                }
                else
                {
                    isBitSet = simulatorPLC.ReadBitOperand(operand2.OperandType,
                        operand2.AllocationNumber, index);
                }

                // The scan stops at the lowest set bit. For example, bits OFF, OFF, ON give index
                // 2, which is written and the method returns.
                if (isBitSet)
                {
                    this.Set16BitValue(operand3, (ushort)index, simulatorPLC,
                        EnumOperandTypes.Indirect_Minus);
                    return;
                }
            }
            // This is reached only when the loop ends without finding a set bit.
            this.Set16BitValue(operand3, ENCO_DETECT_FAIL, simulatorPLC,
                EnumOperandTypes.Indirect_Minus);
        }
    }
}
