using System;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;

namespace WindLDR.MonitorSimulationManager.Simulation
{
    /// <summary>
    /// Class implementing DECODE (deco) instruction.
    /// </summary>
    class SimDecode : InstructionImpl
    {
        /// <summary>
        /// Highest bit offset accepted, so at most 256 bit positions can be addressed.
        /// </summary>
        private const UInt16 DECO_OFFSET_MAX = 255;

        /// <summary>
        /// Default constructor.
        /// </summary>
        public SimDecode() { }

        /// <summary>
        /// Constructor accepting a decode instruction.
        /// </summary>
        /// <param name="parameter">Parameter represents the instruction to be
        /// processed.</param>
        public SimDecode(Parameter parameter) : base(parameter) { }

        /// <summary>
        /// Method to execute  DECODE Instruction
        /// </summary> 
        /// <param name="simulatorPLC">Simulator PLC on which the instruction 
        /// should be executed.</param> 
        public override void Execute(SimPLC simulatorPLC)
        {
            if (!simulatorPLC.GetCalcRegister().Top())
            {
                return;
            }
            WindLDR.DataClasses.Online.MonitorOperand operand1 =
                           m_Parameter.GetOperand(0);
            WindLDR.DataClasses.Online.MonitorOperand operand2 =
                           m_Parameter.GetOperand(1);
            UInt16 offSet1 = this.Get16BitValue(operand1, EnumDataTypes.Word,
                simulatorPLC, EnumOperandTypes.Indirect_Plus);

            // An offset above 255 raises error 21 and sets nothing.
            if (DECO_OFFSET_MAX < offSet1)
            {
                simulatorPLC.UserProgramExecutionEror(21);
                return;
            }
            // The destination must reach bit offSet1, otherwise error 1.
            if (!operand2.IsValidOperandRange(EnumDataTypes.NoDataType, offSet1))
            {
                simulatorPLC.UserProgramExecutionEror(1);
                return;
            }
            // A bit device moves the operand by offSet1 and sets that bit; a word device passes
            // offSet1 as a bit index into its words. Only that one bit is set.
            if (GlobalFunctions.IsBitDevice(operand2.OperandString))
            {
                operand2.IncrementOperand(offSet1);                
                simulatorPLC.WriteOneBitOperand(operand2.OperandType, operand2.AllocationNumber, true);
            }
            else
            {
                simulatorPLC.WriteOneBitOperand(operand2.OperandType, operand2.AllocationNumber,
                    true, offSet1);
            }
        }
    }
}
