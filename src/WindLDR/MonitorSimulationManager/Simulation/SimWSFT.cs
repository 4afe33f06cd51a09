/*
 * Simulates a word shift: when the top of the calculation register is set, the N words starting at
 * the destination move up one word and the source value goes into the first destination word. The
 * destination is range-checked first and raises execution error 1 if it does not fit.
 */
using System;

using MonitorSimulationManager.Simulation;
using WindLDR.Globals.Enums;
using WindLDR.DataClasses.Online;

namespace WindLDR.MonitorSimulationManager.Simulation
{
    //
    //  WSFT SIM Class
    //
    #region SimWSFT

    internal class SimWSFT : InstructionImpl
    {
        #region Constructor

        public SimWSFT()
            : base()
        {
        }

        public SimWSFT(Parameter parameter)
            : base(parameter)
        {
        }

        #endregion

        #region Simulator Execution

        public override void Execute(SimPLC simulatorPLC)
        {
            if (!simulatorPLC.GetCalcRegister().Top())
            {
                return;
            }
            //
            // Get Operands
            //
            MonitorOperand operand1 = m_Parameter.GetOperand(0);
            MonitorOperand operand2 = m_Parameter.GetOperand(1);
            MonitorOperand operand3 = m_Parameter.GetOperand(2);

            //
            // Get values of the operands
            //
            UInt16 decValueOfOperand1 = Get16BitValue(operand1, EnumDataTypes.DEC, simulatorPLC, EnumOperandTypes.External);
            UInt16 decValueOfOperand2 = Get16BitValue(operand2, EnumDataTypes.DEC, simulatorPLC, EnumOperandTypes.External);

            // The range check is given N, the offset of the highest word the shift writes, one
            // past the N words being moved.
            if (!operand3.IsValidOperandRange(EnumDataTypes.DEC, decValueOfOperand2))
            {
                simulatorPLC.UserProgramExecutionEror(1); // error code 1: Routine fault error
                return;
            }

            operand3.IncrementWordAddress(decValueOfOperand2);
            UInt16 tmp;
            // Works from the top down so each word is read before it is overwritten. With N=3, D+3
            // takes D+2, D+2 takes D+1 and D+1 takes D, and the old D+3 is lost.
            for (UInt16 i = 0; i < decValueOfOperand2; i++)
            {
                operand3.DecrementWordAddress(1);
                tmp = Get16BitValue(operand3, EnumDataTypes.DEC, simulatorPLC, EnumOperandTypes.External);
                operand3.IncrementWordAddress(1);
                Set16BitValue(operand3, tmp, simulatorPLC, EnumOperandTypes.External);
                // Each pass moves the operand down one word in net, so after the loop it is back
                // at the destination start where the source value is written; with N=0 only that
                // write happens.
                operand3.DecrementWordAddress(1);
            }

            Set16BitValue(operand3, decValueOfOperand1, simulatorPLC, EnumOperandTypes.External);
        }
        #endregion
    }
    #endregion
}
